/*
 * Adds only integer X, Y and Winkel placement to IDataProvider's name and command strings.
 */
namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    public interface IPrellbockDataprovider : IDataProvider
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
    }
}
