/*
 * Holds the decoder settings for a vehicle's lighting: output, address, decoder and function. Each
 * setter for these settings raises the owning vehicle's change number, so Fahrzeug must be
 * assigned before any of them is used. The constructors write the fields directly and do not raise
 * it. The vehicle link is left out of serialization, so a deserialized object has no vehicle until
 * Fahrzeug is set again.
 */
using System;

namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
    [Serializable()]
    public class Beleuchtung : IBeleuchtung, ICloneable
    {
        #region Member

        private int m_DekoderAusgang;
        private int m_DekoderAdresse;
        private string m_Dekoder;
        private string m_DekoderFkt;

        [NonSerialized()]
        private IFahrzeug m_ifcFahrzeug;
        #endregion

        #region Konstruktoren

        public Beleuchtung()
        {
        }

        public Beleuchtung(IBeleuchtung copyObject)
        {
            m_DekoderAusgang = copyObject.DekoderAusgang;
            m_DekoderAdresse = copyObject.DekoderAdresse;
            m_Dekoder = copyObject.Dekoder;
            m_DekoderFkt = copyObject.DekoderFkt;

            m_ifcFahrzeug = copyObject.Fahrzeug;
        }

        /// <summary>
        /// This constructor leaves the vehicle unset.
        /// </summary>
        public Beleuchtung(int iDekoderAusgang, int iDekoderAdresse, string strDekoder, string strDekoderFkt)
        {
            m_DekoderAusgang = iDekoderAusgang;
            m_DekoderAdresse = iDekoderAdresse;
            m_Dekoder = strDekoder;
            m_DekoderFkt = strDekoderFkt;
        }
        #endregion

        public object Clone()
        {
            // Goes through the copy constructor, so the clone gets the same settings and whatever
            // vehicle this object's Fahrzeug returns.
            Beleuchtung oRet = new Beleuchtung(this);

            return oRet;
        }

        public int DekoderAusgang
        {
            get { return m_DekoderAusgang; }
            set
            {
                m_DekoderAusgang = value;
                // Raised on every assignment, even when the value is unchanged.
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

        public string Dekoder
        {
            get { return m_Dekoder; }
            set
            {
                m_Dekoder = value;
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

        public IFahrzeug Fahrzeug
        {
            get { return m_ifcFahrzeug; }
            set
            {
                // Setting the vehicle does not raise any change number.
                m_ifcFahrzeug = value;
            }
        }
    }
}
