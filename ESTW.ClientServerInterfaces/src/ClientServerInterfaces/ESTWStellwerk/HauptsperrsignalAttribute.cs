/*
 * Display state of a signal: several SignalSign aspects, fault states for the main, shunting and
 * distant signal, a self-positioning service state, a brush type and four on/off flags. The flags
 * live in byte fields that hold 1 or 0 and are exposed as bool properties. Because of that, the
 * copy constructor assigns them through the properties and the other fields directly. Clone
 * returns a copy made by that private constructor, which first hands the three base values to
 * SetValues.
 */
using System;

namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    [Serializable()]
    public sealed class HauptsperrsignalAttribute : ObjectAttribute, IHauptsperrsignalAttribute
    {
        private SelectStateBrushType m_SelectStateBrush;
        /// <summary>
        /// These four bytes are written only by their bool setters, always as 1 or 0. A getter
        /// treats 1 as true and any other value as false, and a new instance reads false because
        /// bytes start at 0.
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
        private SignalSign m_VorsignalAmMast;
        private SignalstoerungState m_VorsignalStoerung;

        public HauptsperrsignalAttribute()
        {}

        /// <summary>
        /// Copies every field of this class. The flags are set from the source's bool properties,
        /// so the copy stores them as 1 or 0.
        /// </summary>
        private HauptsperrsignalAttribute(IHauptsperrsignalAttribute copyObject)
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
            m_VorsignalAmMast = copyObject.VorsignalAmMast;
            m_VorsignalStoerung = copyObject.VorsignalStoerung;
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

        /// <summary>
        /// Example: setting true stores 1 and reads back true; setting false stores 0 and reads
        /// back false.
        /// </summary>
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

        public SignalSign VorsignalAmMast
        {
            get { return m_VorsignalAmMast; }
            set { m_VorsignalAmMast = value; }
        }

        public SignalstoerungState VorsignalStoerung
        {
            get { return m_VorsignalStoerung; }
            set { m_VorsignalStoerung = value; }
        }

        /// <summary>
        /// SelectStateBrush is a plain enum field and is copied directly, not through the property.
        /// </summary>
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
        /// Uses the same 1/0 encoding as the other flags and is the last value the copy constructor
        /// assigns.
        /// </summary>
        public bool HideBerueSignal
        {
            get { return m_HideBerueSignal == 1; }
            set { if (value) { m_HideBerueSignal = 1; } else { m_HideBerueSignal = 0; } }
        }

        public override object Clone()
        {
            return new HauptsperrsignalAttribute(this);
        }
    }
}
