/*
 * Two serializable emergency-brake modes; Sofort_0_Kmh is value 0, the default.
 */
namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
  using System;

  [Serializable]
  public enum NotbremsverhaltenType
  {
    Sofort_0_Kmh,
    Bremskurve_Nach_0_Kmh,
  }
}
