/*
 * Supplies the configured layout of a level crossing. It holds per-track block, command, GFM and
 * context-menu flags, the barrier type, kilometre text, four direction types, four connection
 * point arrays and on-screen placement. Every member has a setter, and Gleis2 members sit beside a
 * separate IsZweigleisig flag that the type does not link to them.
 */
using System.Drawing;

namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    public interface IBueDataprovider : IDataProvider
    {
        bool IsSelbstblockGleis1
        {
            get;
            set;
        }

        bool IsSelbstblockGleis2
        {
            get;
            set;
        }

        SchrankenType SchrankenTyp
        {
            get;
            set;
        }

        string StellbefehlGleis1
        {
            get;
            set;
        }

        string StellbefehlGleis2
        {
            get;
            set;
        }

        string KmText
        {
            get;
            set;
        }

        /// <summary>
        /// Four BueType values, one for each ordered pair, 1 to 2, 2 to 1, 3 to 4 and 4 to 3, each
        /// set on its own.
        /// </summary>
        BueType BueType1Nach2
        {
            get;
            set;
        }

        BueType BueType2Nach1
        {
            get;
            set;
        }

        BueType BueType3Nach4
        {
            get;
            set;
        }

        BueType BueType4Nach3
        {
            get;
            set;
        }

        bool SupportGfmGleis1
        {
            get;
            set;
        }

        bool SupportGfmGleis2
        {
            get;
            set;
        }

        /// <summary>
        /// Four PointF arrays in System.Drawing float coordinates, one for each numbered
        /// connection. The type itself allows a null or empty array.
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

        PointF[] ConnectionPoints3
        {
            get;
            set;
        }

        PointF[] ConnectionPoints4
        {
            get;
            set;
        }

        bool IsZweigleisig
        {
            get;
            set;
        }

        /// <summary>
        /// Integer X, Y and Winkel, as used by the other placed providers.
        /// </summary>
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

        /// <summary>
        /// IsEstwSimulation and IsStrecke also appear with the same type on the track, switch and
        /// Kreuzung providers.
        /// </summary>
        bool IsEstwSimulation
        {
            get;
            set;
        }

        bool IsStrecke
        {
            get;
            set;
        }

        bool AutomatischFreimelden
        {
            get;
            set;
        }

        bool FahrstrassenKontextMenueGleis1
        {
            get;
            set;
        }

        bool FahrstrassenKontextMenueGleis2
        {
            get;
            set;
        }
    }
}
