/*
 * Display state of a signal: SignalSign aspects, fault states for the main and shunting signal, a
 * self-positioning service state, a brush type and four on/off flags kept as 1/0 bytes behind bool
 * properties. Unlike HauptsperrsignalAttribute it has no distant-signal fields, only
 * Vorsichtsignal. Clone goes through the private constructor, which passes the base values to
 * SetValues and then copies each field.
 */
using System;

namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    [Serializable()]
    public sealed class KsSignalAttribute : ObjectAttribute, IKsSignalAttribute
    {
        private SelectStateBrushType m_SelectStateBrush;
        /// <summary>
        /// Each byte holds 1 for true and 0 for false. Only the bool setters write them, and the
        /// getters compare against 1.
        /// </summary>
        byte m_ShowSelectState;
        byte m_IsMittelweichenStartStellbar;
        byte m_SignalLock;
        byte m_HideBerueSignal;

        private SignalSign m_Signalsign;
        private SignalstoerungState m_SperrsignalStoerung;
        private SignalSign m_Ersatzsignal;
        private SignalstoerungState m_HauptsignalStoerung;

        private SelfPositioningServiceState m_SelfPositioningService;

        private SignalSign m_Vorsichtsignal;

        public KsSignalAttribute()
        { }

        /// <summary>
        /// Enum fields are copied directly, and the flags through the bool properties, so each flag
        /// in the copy ends up as 1 or 0.
        /// </summary>
        private KsSignalAttribute(IKsSignalAttribute copyObject)
        {
            SetValues(copyObject.EstwStellbefehl, copyObject.Stellbefehl, copyObject.ObjType);
            m_SelectStateBrush = copyObject.SelectStateBrush;
            ShowSelectState = copyObject.ShowSelectState;
            IsMittelweichenStartStellbar = copyObject.IsMittelweichenStartStellbar;
            SignalLock = copyObject.SignalLock;

            m_Signalsign = copyObject.Signalsign;
            m_SperrsignalStoerung = copyObject.SperrsignalStoerung;
            m_Ersatzsignal = copyObject.Ersatzsignal;
            m_HauptsignalStoerung = copyObject.HauptsignalStoerung;
            m_SelfPositioningService = copyObject.SelfPositioningService;
            m_Vorsichtsignal = copyObject.Vorsichtsignal;
            HideBerueSignal = copyObject.HideBerueSignal;
        }

        public SignalSign Ersatzsignal
        {
            get { return m_Ersatzsignal; }
            set { m_Ersatzsignal = value; }
        }

        public SignalstoerungState HauptsignalStoerung
        {
            get { return m_HauptsignalStoerung; }
            set { m_HauptsignalStoerung = value; }
        }

        public bool IsMittelweichenStartStellbar
        {
            get { return m_IsMittelweichenStartStellbar == 1; }
            set { if (value) { m_IsMittelweichenStartStellbar = 1; } else { m_IsMittelweichenStartStellbar = 0; } }
        }

        public SelfPositioningServiceState SelfPositioningService
        {
            get { return m_SelfPositioningService; }
            set { m_SelfPositioningService = value; }
        }

        /// <summary>
        /// Example: SignalLock = true stores 1 and SignalLock = false stores 0; reading returns
        /// whether the byte equals 1.
        /// </summary>
        public bool SignalLock
        {
            get { return m_SignalLock == 1; }
            set { if (value) { m_SignalLock = 1; } else { m_SignalLock = 0; } }
        }

        public SignalSign Signalsign
        {
            get { return m_Signalsign; }
            set { m_Signalsign = value; }
        }

        public SignalstoerungState SperrsignalStoerung
        {
            get { return m_SperrsignalStoerung; }
            set { m_SperrsignalStoerung = value; }
        }

        public SignalSign Vorsichtsignal
        {
            get { return m_Vorsichtsignal; }
            set { m_Vorsichtsignal = value; }
        }

        public SelectStateBrushType SelectStateBrush
        {
            get { return m_SelectStateBrush; }
            set { m_SelectStateBrush = value; }
        }

        public bool ShowSelectState
        {
            get { return m_ShowSelectState == 1; }
            set { if (value) { m_ShowSelectState = 1; } else { m_ShowSelectState = 0; } }
        }

        /// <summary>
        /// Uses the same encoding and is the last value the copy constructor assigns.
        /// </summary>
        public bool HideBerueSignal
        {
            get { return m_HideBerueSignal == 1; }
            set { if (value) { m_HideBerueSignal = 1; } else { m_HideBerueSignal = 0; } }
        }

        public override object Clone()
        {
            return new KsSignalAttribute(this);
        }
    }
}
