/*
 * Two-track form of the single-track interface: select-state and overlay flags come as independent
 * Gleis1 and Gleis2 pairs, each settable on its own.
 */
namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    public interface IBahnuebergang2Gleisig
    {
        bool ShowGleis1SelectState
        {
            get;
            set;
        }

        bool ShowGleis2SelectState
        {
            get;
            set;
        }

        bool ShowOverlayGleis1
        {
            get;
            set;
        }

        bool ShowOverlayGleis2
        {
            get;
            set;
        }
    }
}
