/*
 * Joins IZusatzanzeigerDataprovider, IDataProvider and IVorsignalDataprovider into one contract
 * and adds placement, SignalType and IsLinksVomGleis.
 */
namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    public interface ISignalDataProvider : IZusatzanzeigerDataprovider, IDataProvider, IVorsignalDataprovider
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

        SignalType Signaltype
        {
            get;
            set;
        }

        bool IsLinksVomGleis
        {
            get;
            set;
        }
    }
}
