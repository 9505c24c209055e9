/*
 * Three interlocking search modes; StellwerkIgnorieren is value 0, the default.
 */
namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
  public enum StellwerksucheType
  {
    StellwerkIgnorieren,
    KeinStellwerkZugewiesen,
    StellwerkInListe,
  }
}
