namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
  using System;

  /// <summary>
  /// Values are explicit and persisted, so never renumber them. New places take the next free
  /// number, which is 17.
  /// </summary>
  [Serializable]
  public enum StandortType
  {
    /// <summary>
    /// Rücklesen wichtig, Einstufige Freigabe verbieten lt Statusliste, WATSTATUS_LOKSTANDORT_ANLAGE_WARTUNG (44, "Auf Anlage Wartung oder defekt"),
    /// </summary>
    Auf_der_Anlage_Wartung_oder_defekt = 0,
    /// <summary>
    /// Rücklesen wichtig, Einstufige Freigabe verbieten lt Statusliste, WATSTATUS_LOKSTANDORT_ANLAGE_FAHRBEREIT (45, "Auf Anlage fahrbereit"),
    /// </summary>
    Auf_der_Anlage_fahrbereit = 1,
    /// <summary>
    /// Rücklesen im Sinne der Abhängigkeit wichtig. Einstufige Freigabe verbieten lt Statusliste, WATSTATUS_LOKSTANDORT_ANLAGE_FAEHRT (46, "Auf Anlage fährt"),
    /// </summary>
    Faehrt_auf_der_Anlage = 2,
    /// <summary>
    /// Rücklesen im Sinne der Abhängigkeit wichtig. Einstufige Freigabe verbieten lt Statusliste, WATSTATUS_LOKSTANDORT_EDITOR_AENDERUNG (50, "Editor Änderung läuft"),
    /// </summary>
    Editor_Aenderung_laeuft = 3,
    /// <summary>
    /// The values from Schachtel to Fahrzeugpool (4 to 10) are places off the layout.
    /// </summary>
    Schachtel = 4,
    Verliehen = 5,
    Vitrine = 6,
    Reparatur_Eigen = 7,
    Reparatur_Hersteller = 8,
    Paternoster = 9,
    Fahrzeugpool = 10,
    /// <summary>
    /// Rücklesen wichtig. (WATSTATUS_LOKSTANDORT_ANLAGE_STREIK (47, "Auf Anlage Streik"))
    /// </summary>
    Auf_der_Anlage_Streik = 11,
    /// <summary>
    /// The values from 12 to 16 are further on-layout states, added after Auf_der_Anlage_Streik.
    /// </summary>
    Auf_der_Anlage_Wagenuntersuchung = 12,
    Auf_der_Anlage_Tanken = 13,
    Auf_der_Anlage_Beladen = 14,
    Auf_der_Anlage_Entladen = 15,
    Auf_der_Anlage_Akku_Laden = 16,

  }
}
