using System;

namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
	/// <summary>
	/// Diese Klasse enthält Situationsinformation über die Fehler- und Störungsmeldungen von Railcab.
	/// </summary>
    [Serializable]
    public sealed class EstwFehlerStoerung
    {
        /// <summary>
        /// The parameterless constructor leaves the time at DateTime.MinValue, the number at 0 and
        /// both strings at null.
        /// </summary>
        public EstwFehlerStoerung()
        {
        }

        /// <summary>
        /// Zeitpunkt der Störmeldung
        /// </summary>
        private DateTime m_datetime;

        /// <summary>
        /// Nummer der Fehlermeldung
        /// </summary>
        private int m_iErrorNumber;

        /// <summary>
        /// Auftretende Stelleinheit
        /// </summary>
        private string m_strBahnhof;

        /// <summary>
        /// Anzeigetext (ebenfalls ein Puffer, der dynamisch ersetzt wird.
        /// </summary>
        private string m_strErrorText;

        /// <summary>
        /// Konstruktor. Initialisiert alle benötigten Variablen.
        /// </summary>
        /// <param name="datetime">Zeitpunkt der Störung.</param>
        /// <param name="iErrorNumber">Fehlernummer</param>
        /// <param name="strBahnhof">Auftretende Stelleinheit</param>
        /// <param name="strErrorText">Dynamischer Fehlertext.</param>
        public EstwFehlerStoerung(DateTime datetime, int iErrorNumber, string strBahnhof, string strErrorText)
        {
            // The values are stored without any check, so null strings are kept as null.
            m_datetime = datetime;
            m_iErrorNumber = iErrorNumber;
            m_strBahnhof = strBahnhof;
            m_strErrorText = strErrorText;
        }
    }
}
