namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
  using System;

  /// <summary>
  /// Serializable: Unten is the default at 0, so an unset pantograph reads as lowered.
  /// </summary>
  [Serializable]
  public enum StromabnehmerStellungType
  {
    /// <summary>
    /// unten
    /// </summary>
    Unten,
    /// <summary>
    /// oben
    /// </summary>
    Oben,

  }
}
