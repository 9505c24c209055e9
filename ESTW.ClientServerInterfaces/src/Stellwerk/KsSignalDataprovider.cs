/*
 * Holds the configuration of one signal as independent fields behind read/write properties that
 * only store and return them. Its members match those of HauptsperrsignalDataprovider, except that
 * ColoredTextfield, Signaltype and SupportSperrsignal are absent. No field has an initialiser, so
 * a new instance is all false, 0 and null until each property is assigned.
 */
using System;
using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace ESTW.Stellwerk
{
    /// <summary>
    /// Serializable and sealed. The private fields are what formatter-based serialization writes,
    /// so their names and types must stay stable to read existing data.
    /// </summary>
    [Serializable]
    public sealed class KsSignalDataprovider : IKsSignalDataprovider
    {
        /// <summary>
        /// Stellbefehl and EstwStellbefehl are separate strings; neither is derived from the other,
        /// and both are null until set.
        /// </summary>
        private string m_Stellbefehl;
        /// <summary>
        /// The Support… flags are all false on a new instance, and none is switched on as a side
        /// effect of setting another flag.
        /// </summary>
        private bool m_bSupportZl;
        private bool m_bSupportSb;
        private bool m_bSupportErsatzsignal;
        private bool m_bSupportErsatzsignalBlinkend;
        private bool m_bSupportVorsichtsignal;
        private bool m_bIsZentralBlocksignal;
        private bool m_bIsSelbstBlocksignal;
        private bool m_bIsZugstrasseZielAllowed;
        private bool m_bIsMittelweichenStart;
        private bool m_bIsGruppenAusfahrt;
        /// <summary>
        /// IsHauptsperrsignal is only a stored flag here: it does not change which other members
        /// exist or what they return.
        /// </summary>
        private bool m_bIsElokSchutz;
        private bool m_bIsHauptsperrsignal;
        private bool m_bSupportKennlicht;

        private string m_strEstwStellbefehl;
        /// <summary>
        /// Stored unchecked, so negative or out-of-range values come back exactly as given.
        /// </summary>
        private int m_xPos;
        private int m_yPos;
        private int m_Winkel;

        private string m_strName;
        private bool m_bIsLinksVomGleis;
        private bool m_bUseBhaCmd;
        /// <summary>
        /// Starts false and is not derived from any other member, so whoever fills the object must
        /// set it.
        /// </summary>
        private bool m_WeichenImFahrwegExist;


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

        public string EstwStellbefehl
        {
            get { return m_strEstwStellbefehl; }
            set { m_strEstwStellbefehl = value; }
        }

        public bool SupportZl
        {
            get { return m_bSupportZl; }
            set { m_bSupportZl = value; }
        }

        public bool SupportSb
        {
            get { return m_bSupportSb; }
            set { m_bSupportSb = value; }
        }

        public bool SupportErsatzsignal
        {
            get { return m_bSupportErsatzsignal; }
            set { m_bSupportErsatzsignal = value; }
        }

        public bool SupportErsatzsignalBlinkend
        {
            get { return m_bSupportErsatzsignalBlinkend; }
            set { m_bSupportErsatzsignalBlinkend = value; }
        }

        public bool SupportVorsichtsignal
        {
            get { return m_bSupportVorsichtsignal; }
            set { m_bSupportVorsichtsignal = value; }
        }

        public bool IsZentralBlocksignal
        {
            get { return m_bIsZentralBlocksignal; }
            set { m_bIsZentralBlocksignal = value; }
        }

        public bool IsSelbstBlocksignal
        {
            get { return m_bIsSelbstBlocksignal; }
            set { m_bIsSelbstBlocksignal = value; }
        }

        public bool IsZugstrasseZielAllowed
        {
            get { return m_bIsZugstrasseZielAllowed; }
            set { m_bIsZugstrasseZielAllowed = value; }
        }

        public bool IsMittelweichenStart
        {
            get { return m_bIsMittelweichenStart; }
            set { m_bIsMittelweichenStart = value; }
        }

        public bool IsGruppenAusfahrt
        {
            get { return m_bIsGruppenAusfahrt; }
            set { m_bIsGruppenAusfahrt = value; }
        }

        public bool IsElokSchutz
        {
            get { return m_bIsElokSchutz; }
            set { m_bIsElokSchutz = value; }
        }

        public bool IsHauptsperrsignal
        {
            get { return m_bIsHauptsperrsignal; }
            set { m_bIsHauptsperrsignal = value; }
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

        public bool UseBhaCmd
        {
            get { return m_bUseBhaCmd; }
            set { m_bUseBhaCmd = value; }
        }

        public bool WeichenImFahrwegExist
        {
            get { return m_WeichenImFahrwegExist; }
            set { m_WeichenImFahrwegExist = value; }
        }
    }
}
