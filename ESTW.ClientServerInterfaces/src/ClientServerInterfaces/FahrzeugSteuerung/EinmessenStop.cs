/*
 * Kein = 0 is the default, followed by Abbrechen = 1 and HaltAmMessende = 2.
 */
namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
   public enum EinmessenStop
    {
        Kein,
        Abbrechen,
        HaltAmMessende
    }
}
