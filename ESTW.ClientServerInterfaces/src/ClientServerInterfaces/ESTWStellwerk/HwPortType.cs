/*
 * Port direction choices valued 0 to 2, with Undef as the zero default.
 */
namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    public enum HwPortType
    {
        Undef,
        Eingang,
        Ausgang
    }
}
