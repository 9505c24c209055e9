/*
 * Holds the configuration of one signal as a flat record of flags, strings, position values and a
 * SignalType. Each value sits behind a read/write property that only stores and returns its
 * backing field. No property reads or changes another, so every value is independent and the order
 * of assignment never matters. Nothing is validated, so whoever fills the object decides what is
 * consistent. Unset members keep their language defaults: false, 0, null strings and the zero
 * value of SignalType.
 */
using System;
using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace ESTW.Stellwerk
{
    /// <summary>
    /// Marked serializable and sealed. With formatter-based serialization the private fields below
    /// are the serialized shape, so renaming, removing or retyping one breaks reading data written
    /// with the earlier fields.
    /// </summary>
    [Serializable]
    public sealed class HauptsperrsignalDataprovider : IHauptsperrsignalDataprovider
    {
        /// <summary>
        /// Stellbefehl and EstwStellbefehl are kept in separate fields. Setting one never fills the
        /// other, and both start as null.
        /// </summary>
        private string m_Stellbefehl;
        private bool m_bSupportZl;
        private bool m_bSupportSb;
        private bool m_bSupportErsatzsignal;
        private bool m_bSupportVorsichtsignal;
        private bool m_bSupportErsatzsignalBlinkend;
        private bool m_bIsZentralBlocksignal;
        private bool m_bIsSelbstBlocksignal;
        private bool m_bIsZugstrasseZielAllowed;

        /// <summary>
        /// Compared with KsSignalDataprovider, this class also carries ColoredTextfield, Signaltype
        /// and SupportSperrsignal. Every other member has the same name there, so code copying
        /// between the two must handle these three on its own.
        /// </summary>
        private bool m_bIsElokSchutz;
        private bool m_bIsHauptsperrsignal;
        private bool m_bIsGruppenAusfahrt;
        private bool m_bIsMittelweichenStart;
        private bool m_bColoredTextfield;
        private bool m_bSupportKennlicht;

        /// <summary>
        /// Stored exactly as given, with no range check or normalisation, so negative or very large
        /// values come back unchanged.
        /// </summary>
        private int m_xPos;
        private int m_yPos;
        private int m_Winkel;

        private string m_strEstwStellbefehl;
        private string m_strName;
        private bool m_bIsLinksVomGleis;
        private bool m_bUseBhaCmd;
        /// <summary>
        /// Left without an initialiser, so a fresh instance reports default(SignalType), the enum's
        /// zero value, until Signaltype is set.
        /// </summary>
        private SignalType m_Signaltype;

        private bool m_WeichenImFahrwegExist;
        /// <summary>
        /// IsHauptsperrsignal and SupportSperrsignal are separate flags, and neither property sets
        /// or reads the other. Both must be assigned explicitly if both matter.
        /// </summary>
        private bool m_SupportSperrsignal;

        public string Stellbefehl
        {
            get { return m_Stellbefehl; }
            set { m_Stellbefehl = value; }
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

        public bool SupportVorsichtsignal
        {
            get { return m_bSupportVorsichtsignal; }
            set { m_bSupportVorsichtsignal = value; }
        }

        public bool SupportErsatzsignalBlinkend
        {
            get { return m_bSupportErsatzsignalBlinkend; }
            set { m_bSupportErsatzsignalBlinkend = value; }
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

        public bool IsGruppenAusfahrt
        {
            get { return m_bIsGruppenAusfahrt; }
            set { m_bIsGruppenAusfahrt = value; }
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

        /// <summary>
        /// Name is null until set, so callers that use it as a key or as display text must allow
        /// for that.
        /// </summary>
        public string Name
        {
            get { return m_strName; }
            set { m_strName = value; }
        }

        public SignalType Signaltype
        {
            get { return m_Signaltype; }
            set { m_Signaltype = value; }
        }

        public bool WeichenImFahrwegExist
        {
            get { return m_WeichenImFahrwegExist; }
            set { m_WeichenImFahrwegExist = value; }
        }

        public bool SupportSperrsignal
        {
            get { return m_SupportSperrsignal; }
            set { m_SupportSperrsignal = value; }
        }
    }
}
