/*
 * One settable flag switches the select-state display of the single track.
 */
namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    public interface IBahnuebergang1Gleisig
    {
        bool ShowGleisSelectState
        {
            get;
            set;
        }
    }
}
