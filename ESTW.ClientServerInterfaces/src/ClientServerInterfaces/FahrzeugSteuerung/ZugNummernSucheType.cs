/*
 * Four train-number search modes; ZugNrIgnorieren is value 0, the default.
 */
namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
  public enum ZugNummernSucheType
  {
    ZugNrIgnorieren,
    KeineZugNrZugewiesen,
    IrgendEineZugNrZugewiesen,
    ZugNrBekannt,
  }
}
