/*
 * Supplies a signal's placement and identity data: position, Winkel, names, Stellbefehl,
 * Signaltype and which side of the track it stands on. One instance serves the signal,
 * Zusatzanzeiger and Vorsignal data-provider interfaces through a single set of fields. A value
 * set through one interface is therefore read back unchanged through the others.
 */
using System;

namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    #region public SignalDataprovider
    [Serializable]
    public sealed class SignalDataProvider : ISignalDataProvider, IZusatzanzeigerDataprovider, IVorsignalDataprovider
    {
        #region IZusatzanzeigerdataProvider Members
        private string m_strEstwStellbefehl;		// Pendant-Name im ESTW
        private string m_strName;
        /// <summary>
        /// XPos, YPos and Winkel are stored as given with no range check, and they start at zero.
        /// </summary>
        private int m_xPos;
        private int m_yPos;
        private int m_Winkel;
        private SignalType m_Signaltype;
        private string m_Stellbefehl;
        /// <summary>
        /// IsLinksVomGleis reads false until a caller sets it.
        /// </summary>
        private bool m_bIsLinksVomGleis;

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
            get { return m_Stellbefehl; }
            set { m_Stellbefehl = value; }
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

        public SignalType Signaltype
        {
            get
            {
                return m_Signaltype;
            }

            set
            {
                m_Signaltype = value;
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

        public bool IsLinksVomGleis
        {
            get
            {
                return m_bIsLinksVomGleis;
            }

            set
            {
                m_bIsLinksVomGleis = value;
            }
        }
        #endregion
    }
    #endregion
}
