/*
 * Train makeup; values start at 1, so the default 0 matches no member.
 */
namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
  public enum ZugType
  {
    TfzGruppe = 1,
    WagenGruppe,
    TfzWagenGruppe,

  }
}
