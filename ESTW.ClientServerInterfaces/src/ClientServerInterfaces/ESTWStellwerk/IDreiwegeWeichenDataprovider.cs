/*
 * Extends the switch provider with another leg: a VorMittellage point array plus its own GFM
 * support and symbol flags.
 */
using System.Drawing;

namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    public interface IDreiwegeWeichenDataprovider : IWeichenDataprovider, IDataProvider
    {
        bool SupportGfmWeichenVorMittellage
        {
            get;
            set;
        }

        bool ShowWeichenVorMittellageGfmSymbol
        {
            get;
            set;
        }

        PointF[] WeichenVorMittellage
        {
            get;
            set;
        }
    }
}
