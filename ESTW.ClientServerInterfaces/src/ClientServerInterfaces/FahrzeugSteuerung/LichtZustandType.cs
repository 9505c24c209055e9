/*
 * Serializable light state; Aus is value 0, so unset fields read Aus.
 */
namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
  using System;

  [Serializable]
  public enum LichtZustandType
  {
    Aus,
    Zugschluss,
    Abblendlicht,
    Fernlicht,
    Parklicht,
  }
}
