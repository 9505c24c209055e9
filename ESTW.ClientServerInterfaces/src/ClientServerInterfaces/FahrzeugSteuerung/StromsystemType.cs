/*
 * Serializable list of traction power systems: AC systems by voltage and frequency, then DC
 * systems by voltage.
 */
namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
  using System;

  /// <remarks>
  /// Quellen:
  ///   https://de.wikipedia.org/wiki/Bahnstromsysteme_in_Deutschland
  ///   https://de.wikipedia.org/wiki/Bahnstrom
  /// </remarks>
  [Serializable]
  public enum StromsystemType
  {
    /// <summary>
    /// As the first member, 15 kV AC is value 0 and the default.
    /// </summary>
    Strom_15kV_16_Zweidrittel_Hz_AC,
    Strom_50kV_60_Hz_AC,
    Strom_25kV_50_Hz_AC,
    Strom_20kV_50_Hz_AC,
    Strom_3000V_DC,
    Strom_1500V_DC,
    Strom_750V_DC,

  }
}
