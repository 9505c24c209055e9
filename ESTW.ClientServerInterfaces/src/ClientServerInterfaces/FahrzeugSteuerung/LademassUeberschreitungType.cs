namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
  using System;

  /// <summary>
  /// Kennzeichnung auf weissem Rechteck im international gültigen Blau (RAL 5015 – Himmelsblau)
  /// </summary>
  [Serializable]
  public enum LademassUeberschreitungType
  {
    /// <summary>
    /// Default value, 0. Keep it first so unset fields mean no overrun. Append new kinds at the
    /// end.
    /// </summary>
    Keine_Ueberschreitung,
    /// <summary>
    /// S
    /// </summary>
    Schwerwagen,
    /// <summary>
    /// Ü
    /// </summary>
    Lademass_Ueberschreitung_A,
    /// <summary>
    /// Ü
    /// </summary>
    Lademass_Ueberschreitung_B,
    /// <summary>
    /// Ü
    /// </summary>
    Lademass_Ueberschreitung_C,
    /// <summary>
    /// Ü
    /// </summary>
    Lademass_Ueberschreitung_D,


    /// <summary>
    /// Besondere betriebliche Bedingungen
    /// </summary>
    Besondere_Betriebl_Bedingungen

  }
}
