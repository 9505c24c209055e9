/*
 * Adds an IsBhfBlock flag and integer X, Y and Winkel placement to IDataProvider.
 */
namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    public interface IErlaubnisfeldDataprovider : IDataProvider
    {
        bool IsBhfBlock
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
    }
}
