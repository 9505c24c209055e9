/*
 * Adds a SchaltmittelType and integer X, Y and Winkel placement to the base name and command
 * strings.
 */
namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    public interface ISchaltmittelgruppeDataprovider : IDataProvider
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

        SchaltmittelType SchaltmittelType
        {
            get;
            set;
        }
    }
}
