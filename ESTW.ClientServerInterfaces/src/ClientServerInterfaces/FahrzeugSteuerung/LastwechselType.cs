/*
 * Serializable load-change setting; KeinLastwechsel is value 0, the default.
 */
namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
  using System;

  [Serializable]
  public enum LastwechselType
  {
    KeinLastwechsel,
    Leer,
    Beladen,
    Teilbeladen1,
    Teilbeladen2,
    Automatisch,
  }
}
