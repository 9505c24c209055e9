/*
 * Holds the data of one coupling: its state, decoder references, address and output, its kind, T4T
 * id, maker and hook type. Every setter except Fahrzeug stores the new value and then calls
 * IncAenderungsNr on the owning vehicle. The vehicle link is not serialized, and the field-wise
 * constructor does not set it. It therefore has to be assigned through Fahrzeug before any other
 * setter runs, including after deserialization. IsT4TKupplung and IsElektrischeKupplung classify
 * the coupling by its Bezeichnung alone.
 */
using System;

namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
    /// <summary>
    /// One coupling at a vehicle end; like Beleuchtung, the vehicle link is excluded from
    /// serialization, and each change raises the vehicle's change counter.
    /// </summary>
    [Serializable()]
    public class Kupplung : IKupplung, ICloneable
    {
        #region Member

        private KupplungZustandType m_Zustand;
        private string m_DekoderT4T;
        private string m_DekoderFkt;
        private string m_Dekoder;
        private int m_DekoderAdresse;
        private int m_DekoderAusgang;
        private KupplungBezeichnungType m_Bezeichnung;
        private int m_T4TId;
        private string m_Hersteller;
        private ZughakenType m_ZughakenTyp;

        /// <summary>
        /// Null after deserialization, since the field is skipped, until the owner sets Fahrzeug
        /// again.
        /// </summary>
        [NonSerialized()]
        private IFahrzeug m_ifcFahrzeug;
        #endregion

        #region Konstruktoren

        /// <summary>
        /// Used by Clone. It copies all eleven fields, and the copy keeps the same vehicle
        /// reference, so its writes count on that same vehicle.
        /// </summary>
        public Kupplung(IKupplung copyObject)
        {
            m_Zustand = copyObject.Zustand;
            m_DekoderT4T = copyObject.DekoderT4T;
            m_DekoderFkt = copyObject.DekoderFkt;
            m_Dekoder = copyObject.Dekoder;
            m_DekoderAdresse = copyObject.DekoderAdresse;
            m_DekoderAusgang = copyObject.DekoderAusgang;
            m_Bezeichnung = copyObject.Bezeichnung;
            m_T4TId = copyObject.T4TId;
            m_Hersteller = copyObject.Hersteller;
            m_ZughakenTyp = copyObject.ZughakenTyp;
            m_ifcFahrzeug = copyObject.Fahrzeug;
        }

        /// <summary>
        /// Field-wise constructor. It leaves the vehicle link null, so Fahrzeug has to be assigned
        /// before the first property write.
        /// </summary>
        public Kupplung(KupplungZustandType kupplungZustand, string strDekoderRefT4T, string strDekoderRefFkt, string strDekoderRef,
            int iDekoderAdresse, int iDekoderAusgang, KupplungBezeichnungType kupplungBezeichnung, int iT4TId, string strHersteller,
            ZughakenType zughakenTyp)
        {
            m_Zustand = kupplungZustand;
            m_DekoderT4T = strDekoderRefT4T;
            m_DekoderFkt = strDekoderRefFkt;
            m_Dekoder = strDekoderRef;
            m_DekoderAdresse = iDekoderAdresse;
            m_DekoderAusgang = iDekoderAusgang;
            m_Bezeichnung = kupplungBezeichnung;
            m_T4TId = iT4TId;
            m_Hersteller = strHersteller;
            m_ZughakenTyp = zughakenTyp;
        }
        #endregion

        /// <summary>
        /// Returns a Kupplung tied to the same vehicle with its own copies of the values; later
        /// writes to either one leave the other's fields unchanged.
        /// </summary>
        public object Clone()
        {
            return new Kupplung(this);
        }

        /// <summary>
        /// A T4T coupling is the one whose Bezeichnung is T4T_Kupplung.
        /// </summary>
        public bool IsT4TKupplung()
        {
            // Compares the Bezeichnung only, so T4TId and DekoderT4T play no part in the answer.
            return m_Bezeichnung == KupplungBezeichnungType.T4T_Kupplung;
        }

        /// <summary>
        /// Remotely operable couplings: the Telex couplings and the T4T coupling.
        /// </summary>
        public bool IsElektrischeKupplung()
        {
            // Only the listed Telex kinds and T4T_Kupplung count as electric; every other
            // Bezeichnung falls through to false. A T4T coupling is therefore both T4T and
            // electric.
            switch (m_Bezeichnung)
            {
                case KupplungBezeichnungType.Krois_Telex_Kupplung_MK:
                case KupplungBezeichnungType.Krois_Telex_Kupplung_MKh:
                case KupplungBezeichnungType.Krois_Telex_Kupplung_MK1:
                case KupplungBezeichnungType.Krois_Telex_Kupplung_MK1b:
                case KupplungBezeichnungType.Krois_Telex_Kupplung_MK1h:
                case KupplungBezeichnungType.Krois_Telex_Kupplung_MK2:
                case KupplungBezeichnungType.Krois_Telex_Kupplung_MK2h:
                case KupplungBezeichnungType.Maerklin_Telex:
                case KupplungBezeichnungType.T4T_Kupplung:
                    return true;
            }
            return false;
        }

        public KupplungZustandType Zustand
        {
            get { return m_Zustand; }
            set
            {
                // The counter rises on every write, with no comparison to the old value, so
                // writing the same state twice counts twice.
                m_Zustand = value;
                m_ifcFahrzeug.IncAenderungsNr();
            }
        }

        public string DekoderT4T
        {
            get { return m_DekoderT4T; }
            set
            {
                m_DekoderT4T = value;
                m_ifcFahrzeug.IncAenderungsNr();
            }
        }

        public string DekoderFkt
        {
            get { return m_DekoderFkt; }
            set
            {
                m_DekoderFkt = value;
                m_ifcFahrzeug.IncAenderungsNr();
            }
        }

        public string Dekoder
        {
            get { return m_Dekoder; }
            set
            {
                m_Dekoder = value;
                m_ifcFahrzeug.IncAenderungsNr();
            }
        }

        public int DekoderAdresse
        {
            get { return m_DekoderAdresse; }
            set
            {
                m_DekoderAdresse = value;
                m_ifcFahrzeug.IncAenderungsNr();
            }
        }

        public int DekoderAusgang
        {
            get { return m_DekoderAusgang; }
            set
            {
                m_DekoderAusgang = value;
                m_ifcFahrzeug.IncAenderungsNr();
            }
        }

        public KupplungBezeichnungType Bezeichnung
        {
            get { return m_Bezeichnung; }
            set
            {
                // Changing the Bezeichnung changes what IsT4TKupplung and IsElektrischeKupplung
                // return.
                m_Bezeichnung = value;
                m_ifcFahrzeug.IncAenderungsNr();
            }
        }

        public int T4TId
        {
            get { return m_T4TId; }
            set
            {
                m_T4TId = value;
                m_ifcFahrzeug.IncAenderungsNr();
            }
        }

        public string Hersteller
        {
            get { return m_Hersteller; }
            set
            {
                m_Hersteller = value;
                m_ifcFahrzeug.IncAenderungsNr();
            }
        }

        public ZughakenType ZughakenTyp
        {
            get { return m_ZughakenTyp; }
            set
            {
                m_ZughakenTyp = value;
                m_ifcFahrzeug.IncAenderungsNr();
            }
        }

        /// <summary>
        /// Setting the link does not raise the change number; only the data properties do.
        /// </summary>
        public IFahrzeug Fahrzeug
        {
            get { return m_ifcFahrzeug; }
            set { m_ifcFahrzeug = value; }
        }
    }
}
