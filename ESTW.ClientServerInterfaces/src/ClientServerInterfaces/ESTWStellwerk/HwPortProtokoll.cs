/*
 * Lists port protocols with implicit values 0 to 5; Unbekannt is 0 and so the default.
 */
namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    public enum HwPortProtokoll
    {
        Unbekannt,
        DCC,
        S88,
        Zimo,
        RS,
        Selectrix,
    }
}
