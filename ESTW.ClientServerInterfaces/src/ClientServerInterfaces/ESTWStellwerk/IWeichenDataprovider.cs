/*
 * Describes a configured switch element. It has three point arrays, Vorspitze, VorSchenkelLinks
 * and VorSchenkelRechts, each with its own GFM symbol and support flags. Integer placement, mount
 * direction, block, route and simulation flags, AvailablePositions, IsDrehscheibe and
 * IsSchiebebuehne complete it. IDreiwegeWeichenDataprovider builds on it with a VorMittellage
 * array.
 */
using System.Drawing;

namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    public interface IWeichenDataprovider : IDataProvider
    {
        bool IsSelbstblock
        {
            get;
            set;
        }

        bool IsAzGfm
        {
            get;
            set;
        }

        bool IsStrecke
        {
            get;
            set;
        }

        PointF[] WeichenVorspitze
        {
            get;
            set;
        }

        PointF[] WeichenVorSchenkelLinks
        {
            get;
            set;
        }

        PointF[] WeichenVorSchenkelRechts
        {
            get;
            set;
        }

        bool ShowWeichenVorspitzeGfmSymbol
        {
            get;
            set;
        }

        bool ShowWeichenVorSchenkelRechtsGfmSymbol
        {
            get;
            set;
        }

        bool ShowWeichenVorSchenkelLinksGfmSymbol
        {
            get;
            set;
        }

        bool SupportGfmWeichenSpitze
        {
            get;
            set;
        }

        bool SupportGfmWeichenVorSchenkelLinks
        {
            get;
            set;
        }

        bool SupportGfmWeichenVorSchenkelRechts
        {
            get;
            set;
        }

        int XPos
        {
            get;
            set;
        }

        int YPos
        {
            get;
            set;
        }

        int Winkel
        {
            get;
            set;
        }

        MountDirection WeicheMountDirection
        {
            get;
            set;
        }

        bool IsEstwSimulation
        {
            get;
            set;
        }

        /// <summary>
        /// Held as a ulong, so any value from 0 to 2^64 − 1 fits.
        /// </summary>
        ulong AvailablePositions
        {
            get;
            set;
        }

        /// <summary>
        /// IsDrehscheibe and IsSchiebebuehne are separate flags, and nothing here stops both from
        /// being true.
        /// </summary>
        bool IsDrehscheibe
        {
            get;
            set;
        }

        bool IsSchiebebuehne
        {
            get;
            set;
        }
    }
}
