/*
 * Holds a text label's placement, text, color, name and a bool for the Bhf menu. It keeps no
 * Stellbefehl and never reports a text change. Id is just the Name, so two instances with the same
 * Name share an Id.
 */
using System;

namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    #region public TextDataprovider
    [Serializable]
    public sealed class TextDataprovider : ITextChangeProvider
    {
        #region IZusatzanzeigerdataProvider Members
        private string m_strEstwStellbefehl;		// Pendant-Name im ESTW
        private string m_strName;
        private int m_xPos;
        private int m_yPos;
        private int m_Winkel;
        /// <summary>
        /// Starts as an empty string, so Text is non-null unless a caller sets it to null.
        /// </summary>
        private string m_strText = "";
        private EstwColor m_Farbe;
        private bool m_bSupportBhfMenu = false;

        public int XPos
		{
			get { return m_xPos; }
			set { m_xPos = value; }
		}

		public int YPos
		{
			get { return m_yPos; }
			set { m_yPos = value; }
		}

		public int Winkel
		{
			get { return m_Winkel; }
			set { m_Winkel = value; }
		}

        public string Stellbefehl
        {
            // Always returns null, and the setter discards its value, so a Stellbefehl cannot be
            // stored on this provider.
            get { return null; }
            set { ;  }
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

        public string Text
        {
            get
            {
                return m_strText;
            }
            set
            {
                m_strText = value;
            }
        }

        public bool IsTextChanged
        {
            // A constant false. Setting Text does not change it.
            get { return false; }
        }

        public string Id
        {
            get
            {
                // Returns Name unchanged, so Id stays null until Name is set.
                return Name;
            }
        }

        public EstwColor TextColor
        {
            get
            {
                return m_Farbe;
            }
            set
            {
                m_Farbe = value;
            }
        }

        public bool SupportBhfMenu
        {
            get
            {
                return m_bSupportBhfMenu;
            }
            set
            {
                m_bSupportBhfMenu = value;
            }
        }
        #endregion
    }
    #endregion
}
