/*
 * Adds a station number and Zl and Sb support flags to ITextChangeProvider, which already brings
 * text, colour, Id and placement.
 */
namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    public interface IBfDataprovider : ITextChangeProvider, IDataProvider
    {
        string BhfNr
        {
            get;
            set;
        }

        bool SupportZl
        {
            get;
            set;
        }

        bool SupportSb
        {
            get;
            set;
        }
    }
}
