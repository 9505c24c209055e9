/*
 * Serializable data holder for one result of a train position search. It carries ids, the train
 * number, interlocking, position, location, train category, epochs, icon file names and decoder
 * addresses. Each property is a plain get/set over its field with no validation, so null or empty
 * values are stored as given.
 */
using System;

namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
    [Serializable]
    public class ZugPositionSuchergebnis
    {
        /// <summary>
        /// ZugnummerId and Zugnummer are separate strings that are set independently; nothing here
        /// keeps them consistent.
        /// </summary>
        private string m_ZugnummerId;
        private string m_Zugnummer;
        private string m_Stellwerk;
        private string m_positionId;
        private string m_Standort;
        private string m_ZugGattung;
        private string m_Epochen;
        /// <summary>
        /// Icon file names are kept as a single string for traction units and another for cars;
        /// this class does not split or check them.
        /// </summary>
        private string m_TfzIconFilenames;
        private string m_WagenIconFilenames;
        /// <summary>
        /// Decoder addresses as unsigned integers. The property returns and stores this array by
        /// reference, so changes made through a returned array show up in this object.
        /// </summary>
        private uint[] m_FahrdekoderAdressen;
        public string ZugnummerId
        {
            get
            {
                return m_ZugnummerId;
            }
            set
            {
                m_ZugnummerId = value;
            }
        }

        public string Zugnummer
        {
            get
            {
                return m_Zugnummer;
            }
            set
            {
                m_Zugnummer = value;
            }
        }

        public string Stellwerk
        {
            get
            {
                return m_Stellwerk;
            }
            set
            {
                m_Stellwerk = value;
            }
        }

        public string PositionId
        {
            get
            {
                return m_positionId;
            }
            set
            {
                m_positionId = value;
            }
        }

        public string Standort
        {
            get
            {
                return m_Standort;
            }
            set
            {
                m_Standort = value;
            }
        }

        public string ZugGattung
        {
            get
            {
                return m_ZugGattung;
            }
            set
            {
                m_ZugGattung = value;
            }
        }

        public string TfzIconFilenames
        {
            get
            {
                return m_TfzIconFilenames;
            }
            set
            {
                m_TfzIconFilenames = value;
            }
        }

        public string WagenIconFilenames
        {
            get
            {
                return m_WagenIconFilenames;
            }
            set
            {
                m_WagenIconFilenames = value;
            }
        }

        public string Epochen
        {
            get
            {
                return m_Epochen;
            }
            set
            {
                m_Epochen = value;
            }
        }

        public uint[] FahrdekoderAdressen
        {
            get
            {
                return m_FahrdekoderAdressen;
            }
            set
            {
                m_FahrdekoderAdressen = value;
            }
        }
    }
}
