/*
 * Cloneable attribute with the changeable state of a track. It holds Merker and its select
 * display, text and Zn display, overlay and select state, occupancy, route use and protection,
 * lock, Zuglenkung state and train number data. A single Zugnummer, its blink flag and
 * ZugSymbolName sit beside the ZugnummernIds and ZugSymbolNames arrays. The type ties neither the
 * arrays' lengths nor their contents to each other or to the single values.
 */
using System;

namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    public interface ITrackAttribute : IObjektAttribut, ICloneable
    {
        string Merker
        {
            get;
            set;
        }

        bool ShowMerkerSelectState
        {
            get;
            set;
        }

        bool OnlyShowZn
        {
            get;
            set;
        }

        bool ShowText
        {
            get;
            set;
        }

        SelectStateBrushType SelectStateBrush
        {
            get;
            set;
        }

        EstwColor OverlayColor
        {
            get;
            set;
        }

        bool OccupyStatus
        {
            get;
            set;
        }

        bool RoadProtection
        {
            get;
            set;
        }

        bool ShowOverlay
        {
            get;
            set;
        }

        bool ShowSelectState
        {
            get;
            set;
        }

        bool ShowWeichenlaufkette
        {
            get;
            set;
        }

        bool UsedByArrangeRailway
        {
            get;
            set;
        }

        bool UsedByCompleteRailway
        {
            get;
            set;
        }

        bool Verschluss
        {
            get;
            set;
        }

        ZuglenkungState Zuglenkungstate
        {
            get;
            set;
        }

        string Zugnummer
        {
            get;
            set;
        }

        bool ZugnummerBlinkend
        {
            get;
            set;
        }

        string ZugSymbolName
        {
            get;
            set;
        }

        /// <summary>
        /// C# arrays cannot grow, so adding an entry means building and assigning a new array.
        /// </summary>
        string[] ZugnummernIds
        {
            get;
            set;
        }

        string[] ZugSymbolNames
        {
            get;
            set;
        }
    }
}
