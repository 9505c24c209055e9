using System;
using System.Globalization;

namespace ESTW.ClientServerInterfaces {

    /// <summary>
    /// Klasse um eine Kommandoantwort an den Client zu uebertragen
    /// </summary>
	[Serializable()]
	public sealed class EstwCmdResponse : IEstwKommandoAntwort {

        /// <summary>
        /// Invariant: the three return strings are never null. They start as empty strings, and
        /// every constructor and setter rejects null.
        /// </summary>
        EstwKommandoFehlernr m_estwKommandoFehlernr;
        string m_RetPar1;
        string m_RetPar2;
        string m_RetPar3;

        /// <summary>
        /// Default-Konstruktor
        /// </summary>
        public EstwCmdResponse() {
            // KommandoMax marks an unset result. Only the default constructor can produce it,
            // because every other constructor and the Retcode setter accept only codes below it.
            m_estwKommandoFehlernr = EstwKommandoFehlernr.KommandoMax; //ungueltiger wert
			m_RetPar1 = "";
			m_RetPar2 = "";
			m_RetPar3 = "";
		}

		/// <summary>
        /// Kontruktor fuer eine Kommandoantwort ohne Parameter 
        /// </summary>
		/// <param name="retcode">Ergebniscode des Kommandos</param>
		public EstwCmdResponse(EstwKommandoFehlernr retcode) {
            // Valid codes are strictly below KommandoMax. KommandoMax itself or anything above
            // throws ArgumentOutOfRangeException, and the message carries the code and the integer
            // value of KommandoMax.
            if ( retcode < EstwKommandoFehlernr.KommandoMax ) {
                m_estwKommandoFehlernr = retcode;
                m_RetPar1 = "";
                m_RetPar2 = "";
                m_RetPar3 = "";
            } else {
                string strError = string.Format(CultureInfo.InvariantCulture, strings.ArgumentOutOfRangeException_CmdRetcode_maxvalue, retcode, (int)EstwKommandoFehlernr.KommandoMax);
                throw new System.ArgumentOutOfRangeException("retcode", strError);
            }

        }

		/// <summary>
        /// Kontruktor fuer eine Kommandoantwort mit einem Parameter
        /// </summary>
		/// <param name="retcode">Ergebniscode des Kommandos</param>
		/// <param name="retPar1">Parameter 1</param>
		public EstwCmdResponse(EstwKommandoFehlernr retcode, string retPar1) {
            if ( retcode < EstwKommandoFehlernr.KommandoMax ) {
				m_estwKommandoFehlernr = retcode;
				// The code is already stored when this throws, but a constructor that throws
				// returns no object, so no half-built response reaches the caller.
				if (retPar1 == null) {
					throw new System.ArgumentNullException("retPar1", strings.ArgumentNullException_Errortext);
				}
				m_RetPar1 = retPar1;
                // Unused return strings are empty rather than null, so readers need no null check.
                m_RetPar2 = "";
                m_RetPar3 = "";
            } else {
                string strError = string.Format(strings.ArgumentOutOfRangeException_CmdRetcode_maxvalue, retcode, (int)EstwKommandoFehlernr.KommandoMax);
                throw new System.ArgumentOutOfRangeException("retcode", strError);
            }

        }

        /// <summary>
        /// Kontruktor fuer eine Kommandoantwort mit zwei Parametern
        /// </summary>
		/// <param name="retcode">Ergebniscode des Kommandos</param>
		/// <param name="retPar1">Parameter 1</param>
		/// <param name="retPar2">Parameter 2</param>
		public EstwCmdResponse(EstwKommandoFehlernr retcode, string retPar1, string retPar2) {
            if ( retcode < EstwKommandoFehlernr.KommandoMax) {
				m_estwKommandoFehlernr = retcode;
				if (retPar1 == null) {
					throw new System.ArgumentNullException("retPar1", strings.ArgumentNullException_Errortext);
				}
				m_RetPar1 = retPar1;
				if (retPar2 == null) {
					throw new System.ArgumentNullException("retPar2", strings.ArgumentNullException_Errortext);
				}
				m_RetPar2 = retPar2;
                m_RetPar3 = "";
            } else {
                string strError = string.Format(CultureInfo.InvariantCulture, strings.ArgumentOutOfRangeException_CmdRetcode_maxvalue, retcode, (int)EstwKommandoFehlernr.KommandoMax);
                throw new System.ArgumentOutOfRangeException("retcode", strError);
            }

        }

		/// <summary>
        /// Kontruktor fuer eine Kommandoantwort mit drei Parametern
        /// </summary>
		/// <param name="retcode">Ergebniscode des Kommandos</param>
		/// <param name="retPar1">Parameter 1</param>
		/// <param name="retPar2">Parameter 2</param>
		/// <param name="retPar3">Parameter 3</param>
		public EstwCmdResponse(EstwKommandoFehlernr retcode, string retPar1, string retPar2, string retPar3) {
            if (retcode < EstwKommandoFehlernr.KommandoMax) {
				m_estwKommandoFehlernr = retcode;
				if (retPar1 == null) {
					throw new System.ArgumentNullException("retPar1", strings.ArgumentNullException_Errortext);
				}
				m_RetPar1 = retPar1;
				if (retPar2 == null) {
					throw new System.ArgumentNullException("retPar2", strings.ArgumentNullException_Errortext);
				}
				m_RetPar2 = retPar2;
				if (retPar3 == null) {
					throw new System.ArgumentNullException("retPar3", strings.ArgumentNullException_Errortext);
				}
				m_RetPar3 = retPar3;
            } else {
                string strError = string.Format(CultureInfo.InvariantCulture, strings.ArgumentOutOfRangeException_CmdRetcode_maxvalue, retcode, (int)EstwKommandoFehlernr.KommandoMax);
                throw new System.ArgumentOutOfRangeException("retcode", strError);
            }

        }

        /// <summary>
        /// Property Retcode, setzt den Fehlerwert des Kommandos
        /// </summary>
        public EstwKommandoFehlernr Retcode {
            get {
                return (m_estwKommandoFehlernr);
            }
            set {
                // This is the same bound the constructors use, so a response that has left the
                // default state cannot be set back to KommandoMax.
                if ( value < EstwKommandoFehlernr.KommandoMax) {
                    m_estwKommandoFehlernr = value;
                } else {
                    string strError = string.Format(CultureInfo.InvariantCulture, strings.ArgumentOutOfRangeException_value_maxvalue, value, (int)EstwKommandoFehlernr.KommandoMax);
                    throw new System.ArgumentOutOfRangeException("value", strError);
                }
            }
        }

        /// <summary>
        /// Property RetPar1, setzt den Return-String 1 des Kommandos
        /// </summary>
        public string RetPar1 {
            get {
                return (m_RetPar1);
            }
            set {
                // Null is rejected rather than turned into an empty string, which keeps the
                // never-null rule. To clear a value, assign an empty string.
                if (value == null) {
                    throw new System.ArgumentNullException("value", strings.ArgumentNullException_Errortext);
                }
                m_RetPar1 = value;
            }
        }

        /// <summary>
        /// Property RetPar2, setzt den Return-String 2 des Kommandos
        /// </summary>
        public string RetPar2 {
            get {
                return (m_RetPar2);
            }
            set {
                if (value == null) {
                    throw new System.ArgumentNullException("value", strings.ArgumentNullException_Errortext);
                }
                m_RetPar2 = value;
            }
        }

        /// <summary>
        /// Property RetPar3, setzt den Return-String 3 des Kommandos
        /// </summary>
        public string RetPar3 {
            get {
                return (m_RetPar3);
            }
            set {
                if (value == null) {
                    throw new System.ArgumentNullException("value", strings.ArgumentNullException_Errortext);
                }
                m_RetPar3 = value;
            }
        }

        /// <summary>
        /// Liefert den formatierten Datenwert des Kommandos als String
        /// </summary>
        public override string ToString() {
            // Because the fields are never null, unused parameters print as empty text. The code
            // prints through the enum's ToString.
            return "ESTWCmdResponse ESTWKommandoFehlernr: " + m_estwKommandoFehlernr + " RetPar1: " + m_RetPar1 + " RetPar2: " + m_RetPar2 + " RetPar3: " + m_RetPar3;
        }

    }
}
