/*
 * Describes a configured Kreuzung element. It holds four VorSchenkel point arrays with matching
 * GFM symbol flags, four SupportGfmStrang flags, DriveCount, crossing-switch and EKW types, text
 * side, mount direction, placement, and block, route and simulation flags. IsKreuzungsweiche,
 * CrossingSwitchtype and EkwTyp are separate setters, so the interface alone does not keep them
 * consistent.
 */
using System.Drawing;

namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    public interface IKreuzungsDataprovider : IDataProvider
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

        /// <summary>
        /// The arrays and the ShowWeichenVorSchenkel flags are numbered 1 to 4 alike, while the
        /// SupportGfm flags are named Strang1 to Strang4.
        /// </summary>
        PointF[] KreuzungVorSchenkel1
        {
            get;
            set;
        }

        PointF[] KreuzungVorSchenkel2
        {
            get;
            set;
        }

        PointF[] KreuzungVorSchenkel3
        {
            get;
            set;
        }

        PointF[] KreuzungVorSchenkel4
        {
            get;
            set;
        }

        bool ShowWeichenVorSchenkel1GfmSymbol
        {
            get;
            set;
        }

        bool ShowWeichenVorSchenkel2GfmSymbol
        {
            get;
            set;
        }

        bool ShowWeichenVorSchenkel3GfmSymbol
        {
            get;
            set;
        }

        bool ShowWeichenVorSchenkel4GfmSymbol
        {
            get;
            set;
        }

        bool IsKreuzungsweiche
        {
            get;
            set;
        }

        /// <summary>
        /// A plain int with no range attached, so the type allows zero or negative values.
        /// </summary>
        int DriveCount
        {
            get;
            set;
        }

        KreuzungsweichenTyp CrossingSwitchtype
        {
            get;
            set;
        }

        bool ShowTextOnRightSide
        {
            get;
            set;
        }

        EkwType EkwTyp
        {
            get;
            set;
        }

        bool SupportGfmStrang1
        {
            get;
            set;
        }

        bool SupportGfmStrang2
        {
            get;
            set;
        }

        bool SupportGfmStrang3
        {
            get;
            set;
        }

        bool SupportGfmStrang4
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
    }
}
