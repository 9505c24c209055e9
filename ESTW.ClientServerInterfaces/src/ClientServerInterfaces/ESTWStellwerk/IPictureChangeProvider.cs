/*
 * Supplies a placed picture: settable text, file path, raw PictureBytes and integer X and Y, plus
 * a read-only ID and IsPictureChanged. Unlike the text and platform providers, it has no Winkel.
 */
namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    public interface IPictureChangeProvider : IDataProvider
    {
        string Text
        {
            get;
            set;
        }

        bool IsPictureChanged
        {
            get;
        }

        string ID
        {
            get;
        }

        string PathFileName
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

        byte[] PictureBytes
        {
            get;
            set;
        }
    }
}
