/*
 * Configures a Relaisblock element with integer placement, an Erlaubnisfeld display flag, support
 * flags for Anfangsfeld and Endfeld, and its own ErlaubnisRichtung.
 */
namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    public interface IRelaisblockDataprovider : IDataProvider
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

        bool ShowErlaubnisfeld
        {
            get;
            set;
        }

        bool SupportAnfangsfeld
        {
            get;
            set;
        }

        bool SupportEndfeld
        {
            get;
            set;
        }

        ErlaubnisRichtung OwnErlaubnisRichtung
        {
            get;
            set;
        }
    }
}
