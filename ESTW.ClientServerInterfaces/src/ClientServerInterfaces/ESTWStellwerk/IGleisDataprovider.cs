/*
 * Describes the configured form of a track element. It holds block, AzGfm, Strecke, train-number,
 * GFM and simulation flags, two connection point arrays each with a GFM symbol flag, left and
 * right lock symbol flags, and integer placement. Every member has a setter.
 */
using System.Drawing;

namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    public interface IGleisDataprovider : IDataProvider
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

        bool SupportZugnummer
        {
            get;
            set;
        }

        bool SupportGfm
        {
            get;
            set;
        }

        /// <summary>
        /// ConnectionPoints1 goes with ShowGfmSymbol1 and ConnectionPoints2 with ShowGfmSymbol2 by
        /// their numbers, while a single SupportGfm flag serves both.
        /// </summary>
        PointF[] ConnectionPoints1
        {
            get;
            set;
        }

        PointF[] ConnectionPoints2
        {
            get;
            set;
        }

        bool ShowGfmSymbol1
        {
            get;
            set;
        }

        bool ShowGfmSymbol2
        {
            get;
            set;
        }

        bool ShowVerschlussSymbolLinks
        {
            get;
            set;
        }

        bool ShowVerschlussSymbolRechts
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

        bool IsEstwSimulation
        {
            get;
            set;
        }

        bool IsForeignEstw
        {
            get;
            set;
        }

        /// <summary>
        /// OnlyShowZn also appears on ITrackAttribute as a settable value.
        /// </summary>
        bool OnlyShowZn
        {
            get;
            set;
        }
    }
}
