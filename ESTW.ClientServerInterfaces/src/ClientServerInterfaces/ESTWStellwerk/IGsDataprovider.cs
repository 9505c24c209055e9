/*
 * Configures a Gs element with integer placement, a mount direction, simulation and AzGfm flags,
 * and two point arrays, GsVorspitze and GsVorSchenkelGerade. Each array has its own GFM support
 * and symbol flags.
 */
using System.Drawing;

namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    public interface IGsDataprovider : IDataProvider
    {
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

        bool IsAzGfm
        {
            get;
            set;
        }

        /// <summary>
        /// Each point array has a ShowGfmSymbol flag and a SupportGfm flag with the matching
        /// suffix, so adding a leg means adding all three.
        /// </summary>
        PointF[] GsVorspitze
        {
            get;
            set;
        }

        PointF[] GsVorSchenkelGerade
        {
            get;
            set;
        }

        bool ShowGsVorspitzeGfmSymbol
        {
            get;
            set;
        }

        bool ShowGsVorSchenkelGeradeGfmSymbol
        {
            get;
            set;
        }

        bool SupportGfmGsSpitze
        {
            get;
            set;
        }

        bool SupportGfmGsVorSchenkelGerade
        {
            get;
            set;
        }

        MountDirection GsMountDirection
        {
            get;
            set;
        }

        bool IsEstwSimulation
        {
            get;
            set;
        }
    }
}
