/*
 * Adds integer X, Y and Winkel placement and an IsAusfahrSperrmelder flag to IDataProvider's name
 * and command strings.
 */
namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    public interface IFuemDataProvider : IDataProvider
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

        bool IsAusfahrSperrmelder
        {
            get;
            set;
        }
    }
}
