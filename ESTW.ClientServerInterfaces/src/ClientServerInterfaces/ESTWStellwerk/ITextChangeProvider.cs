/*
 * Supplies a placed text with settable Text, TextColor, X, Y, Winkel and SupportBhfMenu, plus a
 * read-only Id and IsTextChanged. It spells Id where the platform and picture providers spell ID.
 */
namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    public interface ITextChangeProvider : IDataProvider
    {
        string Text
        {
            get;
            set;
        }

        bool IsTextChanged
        {
            get;
        }

        string Id
        {
            get;
        }

        EstwColor TextColor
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

        bool SupportBhfMenu
        {
            get;
            set;
        }
    }
}
