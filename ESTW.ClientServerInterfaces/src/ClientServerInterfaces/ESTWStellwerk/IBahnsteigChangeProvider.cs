/*
 * Describes a placed platform element with editable Text, Darstellung, Feldanzahl and integer
 * position and angle, plus a read-only ID and change flag, on top of IDataProvider's name and
 * command strings.
 */
namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    public interface IBahnsteigChangeProvider : IDataProvider
    {
        string Text
        {
            get;
            set;
        }

        /// <summary>
        /// Read-only here, so callers can observe the changed state but cannot clear it through
        /// this interface.
        /// </summary>
        bool IsBahnsteigChanged
        {
            get;
        }

        string ID
        {
            get;
        }

        BahnsteigDarstellung Darstellung
        {
            get;
            set;
        }

        int Feldanzahl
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
