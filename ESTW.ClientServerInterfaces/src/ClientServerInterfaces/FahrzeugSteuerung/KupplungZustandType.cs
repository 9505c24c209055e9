namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
  using System;

  /// <summary>
  /// Serializable: ordinals persist, so append new states rather than inserting them.
  /// </summary>
  [Serializable]
  public enum KupplungZustandType
  {
    /// <summary>
    /// verbunden
    /// </summary>
    Verbunden,
    /// <summary>
    /// nicht verbunden
    /// </summary>
    NichtVerbunden,
    /// <summary>
    /// zum entkuppeln vorentkoppeln
    /// </summary>
    VorEntkuppelt,
    /// <summary>
    /// ankuppeln läuft
    /// </summary>
    AnkuppelnLaeuft,
    /// <summary>
    /// abkuppeln läuft
    /// </summary>
    AbkuppelnLaeuft,

  }
}
