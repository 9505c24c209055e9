/*
 * Holds the configuration of one signal with a smaller set of members than the other signal
 * providers: position values, two command strings, a Name, a SignalType and a few flags. Each is a
 * plain field behind a pass-through property. Among the providers shown, it alone carries
 * IsZugdeckungssignal. Of the Support… and block flags in HauptsperrsignalDataprovider, it keeps
 * only SupportKennlicht.
 */
using System;
using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace ESTW.Stellwerk
{
    /// <summary>
    /// Serializable and sealed. The field set below is the serialized shape, so changing field
    /// names or types breaks reading older data.
    /// </summary>
    [Serializable]
    public sealed class SperrsignalDataprovider : ISperrsignalDataprovider
    {
        /// <summary>
        /// Null by default, like EstwStellbefehl and Name; there is no fallback from one string to
        /// another.
        /// </summary>
        private string m_Stellbefehl;
        private bool m_bIsZugstrasseZielAllowed;
        private bool m_bIsGruppenAusfahrt;
        private bool m_bIsElokSchutz;
        /// <summary>
        /// Only stored; setting it changes no other member.
        /// </summary>
        private bool m_bIsZugdeckungssignal;
        private bool m_bIsMittelweichenStart;
        private bool m_bColoredTextfield;
        private bool m_bSupportKennlicht;

        /// <summary>
        /// Unchecked ints, 0 by default and returned exactly as set.
        /// </summary>
        private int m_xPos;
        private int m_yPos;
        private int m_Winkel;
        private string m_strEstwStellbefehl;

        private string m_strName;
        private bool m_bIsLinksVomGleis;
        /// <summary>
        /// Has no initialiser, so Signaltype reads as the enum's zero value until assigned.
        /// </summary>
        private SignalType m_Signaltype;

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

        public string EstwStellbefehl
        {
            get { return m_strEstwStellbefehl; }
            set { m_strEstwStellbefehl = value; }
        }

        public string Name
        {
            get { return m_strName; }
            set { m_strName = value; }
        }

        public string Stellbefehl
        {
            get { return m_Stellbefehl; }
            set { m_Stellbefehl = value; }
        }

        public bool IsZugstrasseZielAllowed
        {
            get { return m_bIsZugstrasseZielAllowed; }
            set { m_bIsZugstrasseZielAllowed = value; }
        }

        public bool IsGruppenAusfahrt
        {
            get { return m_bIsGruppenAusfahrt; }
            set { m_bIsGruppenAusfahrt = value; }
        }

        public bool IsMittelweichenStart
        {
            get { return m_bIsMittelweichenStart; }
            set { m_bIsMittelweichenStart = value; }
        }

        public bool IsElokSchutz
        {
            get { return m_bIsElokSchutz; }
            set { m_bIsElokSchutz = value; }
        }

        public bool IsZugdeckungssignal
        {
            get { return m_bIsZugdeckungssignal; }
            set { m_bIsZugdeckungssignal = value; }
        }

        public bool ColoredTextfield
        {
            get { return m_bColoredTextfield; }
            set { m_bColoredTextfield = value; }
        }

        public bool SupportKennlicht
        {
            get { return m_bSupportKennlicht; }
            set { m_bSupportKennlicht = value; }
        }

        public bool IsLinksVomGleis
        {
            get { return m_bIsLinksVomGleis; }
            set { m_bIsLinksVomGleis = value; }
        }

        public SignalType Signaltype
        {
            get { return m_Signaltype; }
            set { m_Signaltype = value; }
        }
    }
}
