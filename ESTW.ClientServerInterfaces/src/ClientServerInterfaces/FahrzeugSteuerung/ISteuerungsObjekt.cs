/*
 * Names a control object by string id and keeps a ulong change number, which can be set directly
 * or stepped with IncAenderungsNr.
 */
namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
    public interface ISteuerungsObjekt
    {

        string SteuerungId { get; set; }
        ulong AenderungsNr { get; set; }
        void IncAenderungsNr();
        void SetInitDone();
    }

}
