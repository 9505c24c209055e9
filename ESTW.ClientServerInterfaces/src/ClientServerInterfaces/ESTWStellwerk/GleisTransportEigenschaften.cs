using System;

namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    /// <summary>
    /// Dynamische Gleiseigenschaften
    /// </summary>
    [Serializable]
    public class GleisTransportEigenschaften : IGleisTransportEigenschaften
    {
        /// <summary>
        /// Dynamische Zugnummer
        /// </summary>
        private string m_ZugnummerId;

        /// <summary>
        /// Dynamische Verfuegbarkeitshinweis
        /// </summary>
        private string m_Verfuegbarkeitshinweis;

        /// <summary>
        /// Gleis Stellbefehl
        /// </summary>
        private string m_Stellbefehl;

        /// <summary>
        /// Zeigt ob mindestens ein im Konfiguration verferenziertes Gleis besetzt ist bzw nicht mehr besetzt
        /// </summary>
        private bool m_BesetztStatus;

        /// <summary>
        /// Enthält die Guid von Absender-Estw. Nach diese Id wird einzig das Routing an den Fdl-Stelle abgearbeitet.
        /// </summary>
        private System.Guid m_absenderEstw;

        /// <summary>
        /// Standardkonstruktor.
        /// </summary>
        public GleisTransportEigenschaften()
        {
        }

        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="zugnummerId">Dynamische Zugnummer</param>
        /// <param name="verfuegbarkeitshinweis">Dynamische Verfuegbarkeitshinweis</param>
        /// <param name="stellbefehl">Gleis Stellbefehl</param>
        /// <param name="besetztStatus">Zeigt ob mindestens ein im Konfiguration verferenziertes Gleis besetzt ist bzw nicht mehr besetzt</param>
        /// <param name="absenderEstw">Enthält die Guid von Absender-Estw. Nach diese Id wird einzig das Routing an den Fdl-Stelle abgearbeitet.</param>
        public GleisTransportEigenschaften(string zugnummerId, string verfuegbarkeitshinweis, string stellbefehl, bool besetztStatus, System.Guid absenderEstw)
        {
            // The arguments are stored unchecked, so null strings and Guid.Empty are accepted.
            m_ZugnummerId = zugnummerId;
            m_Verfuegbarkeitshinweis = verfuegbarkeitshinweis;
            m_Stellbefehl = stellbefehl;
            m_BesetztStatus = besetztStatus;
            m_absenderEstw = absenderEstw;
        }

        /// <summary>
        /// Dynamische Zugnummer
        /// </summary>
        public string ZugnummerId
        {
            get { return m_ZugnummerId; }
            set { m_ZugnummerId = value; }

        }

        /// <summary>
        /// Dynamische Verfuegbarkeitshinweis
        /// </summary>
        public string Verfuegbarkeitshinweis
        {
            get { return m_Verfuegbarkeitshinweis; }
            set { m_Verfuegbarkeitshinweis = value; }

        }

        /// <summary>
        /// Gleis Stellbefehl
        /// </summary>
        public string Stellbefehl
        {
            get { return m_Stellbefehl; }
            set { m_Stellbefehl = value; }

        }

        /// <summary>
        /// Zeigt ob mindestens ein im Konfiguration verferenziertes Gleis besetzt ist bzw nicht mehr besetzt
        /// </summary>
        public bool BesetztStatus
        {
            // A plain bool is used here, unlike the byte-backed flags in the attribute classes.
            get { return m_BesetztStatus; }
            set { m_BesetztStatus = value; }

        }

        /// <summary>
        /// Enthält die Guid von Absender-Estw. Nach diese Id wird einzig das Routing an den Fdl-Stelle abgearbeitet.
        /// </summary>
        public System.Guid AbsenderEstw
        {
            // With the parameterless constructor this stays Guid.Empty until it is set.
            get { return m_absenderEstw; }
            set { m_absenderEstw = value; }

        }


        /// <summary>
        /// Liefert eine schnelle Repräsentation in Textform der Klasse- nur für Debug gedacht.
        /// </summary>
        /// <returns>Textdarstellung der Gleiseigenschaften</returns>
        public override string ToString()
        {
            // Null strings join here as empty text, so this never throws for unset fields; the
            // Guid is written in its default text format.
            return "GleisTransportEigenschaften Stellbefehl: " + Stellbefehl + " BesetztStatus: " + BesetztStatus.ToString() + " ZugnummerId: " + ZugnummerId + " Verfuegbarkeitshinweis: " + Verfuegbarkeitshinweis + " AbsenderESTW: " + AbsenderEstw;
        }
    }
}
