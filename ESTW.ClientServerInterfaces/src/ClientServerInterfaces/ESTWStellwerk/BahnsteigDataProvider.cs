/*
 * Holds the position, angle, name, text and display settings of a platform element, and records
 * when its text or display settings change. The Text, Darstellung and Feldanzahl setters set
 * IsBahnsteigChanged under their own rules, while the other properties only store values. The flag
 * is cleared only by setting IsBahnsteigChanged directly.
 */
using System;

namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    [Serializable]
    public sealed class BahnsteigDataProvider : IBahnsteigChangeProvider, IDataProvider
    {
        private int m_xPos;

        private int m_yPos;

        private int m_Winkel;

        private string m_strEstwStellbefehl;

        private string m_strName;

        private bool m_bIsBahnsteigChanged;

        /// <summary>
        /// The defaults here (ZweiBahnsteigkanten and 10 fields) are what the Darstellung and
        /// Feldanzahl setters compare new values with when deciding whether a change counts.
        /// </summary>
        private BahnsteigDarstellung m_Darstellung = BahnsteigDarstellung.ZweiBahnsteigkanten;

        private int m_iFeldanzahl = 10;

        private string m_Id;

        private string m_Text;

        public int XPos
        {
            get
            {
                return m_xPos;
            }
            set
            {
                m_xPos = value;
            }
        }

        public int YPos
        {
            get
            {
                return m_yPos;
            }
            set
            {
                m_yPos = value;
            }
        }

        public int Winkel
        {
            get
            {
                return m_Winkel;
            }
            set
            {
                m_Winkel = value;
            }
        }

        /// <summary>
        /// Not backed by a field: reads return null and writes are discarded. The command text is
        /// kept in EstwStellbefehl.
        /// </summary>
        public string Stellbefehl
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public string EstwStellbefehl
        {
            get
            {
                return m_strEstwStellbefehl;
            }
            set
            {
                m_strEstwStellbefehl = value;
            }
        }

        public string Name
        {
            get
            {
                return m_strName;
            }
            set
            {
                m_strName = value;
            }
        }

        /// <summary>
        /// Returns true unconditionally.
        /// </summary>
        public bool IsUniqueId()
        {
            return true;
        }

        public string Text
        {
            get
            {
                return m_Text;
            }
            // Setting the text for the first time, when the old value is null or empty, does not
            // flag a change; replacing existing text does. For example, null to "A" leaves the
            // flag alone, while "A" to "B" sets it.
            set
            {
                if (m_Text != value)
                {
                    if (!string.IsNullOrEmpty(m_Text))
                    {
                        IsBahnsteigChanged = true;
                    }
                    m_Text = value;
                }
            }
        }

        public bool IsBahnsteigChanged
        {
            get
            {
                return m_bIsBahnsteigChanged;
            }
            set
            {
                m_bIsBahnsteigChanged = value;
            }
        }

        public string ID
        {
            get
            {
                return m_Id;
            }
            set
            {
                m_Id = value;
            }
        }

        public BahnsteigDarstellung Darstellung
        {
            get
            {
                return m_Darstellung;
            }
            // The flag is set only when the value actually changes to something other than the
            // enum's zero value; switching to zero stores the value without flagging.
            set
            {
                if (m_Darstellung != value)
                {
                    if (value != 0)
                    {
                        IsBahnsteigChanged = true;
                    }
                    m_Darstellung = value;
                }
            }
        }

        public int Feldanzahl
        {
            get
            {
                return m_iFeldanzahl;
            }
            // A change to any count other than the default 10 flags the platform. For example, 10
            // to 12 sets the flag, while 12 to 10 only stores the value; the flag is never cleared
            // here.
            set
            {
                if (m_iFeldanzahl != value)
                {
                    if (value != 10)
                    {
                        IsBahnsteigChanged = true;
                    }
                    m_iFeldanzahl = value;
                }
            }
        }
    }
}
