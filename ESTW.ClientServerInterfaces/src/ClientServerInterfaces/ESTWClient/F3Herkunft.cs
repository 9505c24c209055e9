/*
 * Enum with two values, F3Button (0) and ExtGeraet (1), marking where an F3 input came from.
 */
namespace ESTW.ClientServerInterfaces.ESTWClient
{
    public enum F3Herkunft
    {
        F3Button = 0, ExtGeraet = 1
    }
}
