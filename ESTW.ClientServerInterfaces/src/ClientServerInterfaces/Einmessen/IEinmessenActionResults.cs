namespace ESTW.ClientServerInterfaces.Einmessen
{
    /// <summary>
    /// Status sent back to the UI during a calibration run.
    /// </summary>
    public interface IEinmessenActionResults
    {
        string StatusText { get; set; }
        EinmessenLokPosition LokPosition { get; set; }
        /// <summary>
        /// Byte, so at most 255 measured values.
        /// </summary>
        byte AnzahlMesswerte { get; set; }
        bool EnableStartEinmessenButton { get; set; }
        bool PauseAmMessEndeAktiv { get; set; }
        /// <summary>
        /// Progress percentage of the current speed step, expected in the range 0 to 100.
        /// </summary>
        byte MessungFahrstufeProzentFertig { get; set; }
        bool MessergebnisseAnzeigenButtonEnabled { get; set; }
        //Message als Bytearray in kA mit welchen Fahrstufen die Class mit Daten füllen kann
        byte[] FehlendeMessungen { get; set; }
        /// <summary>
        /// Selected measurement, kept as an int while the counts are bytes.
        /// </summary>
        int SelectedMesssung { get; set; }
        //Nur ein Hinweiß ob für das TFZ Daten da sind die nicht gespeichert wurden, true darf nie auf false gesetzt
        //werden
        bool MesswerteFehlen { get; set; }
        bool AlleMesswerteVorhanden { get; set; }
        /// <summary>
        /// Remaining seconds before the run times out.
        /// </summary>
        int SekundenBisTimeout { get; set; }
    }
}
