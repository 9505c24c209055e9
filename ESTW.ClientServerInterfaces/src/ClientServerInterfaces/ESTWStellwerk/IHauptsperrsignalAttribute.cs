/*
 * Carries the changeable state of a Hauptsperrsignal as a cloneable attribute. It holds four
 * SignalSign values (main, Ersatzsignal, Vorsichtsignal and VorsignalAmMast) and three
 * SignalstoerungState values (Hauptsignal, Sperrsignal and Vorsignal). Lock, self-positioning,
 * Mittelweichen, selection and HideBerueSignal settings complete it.
 */
using System;

namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    public interface IHauptsperrsignalAttribute : IObjektAttribut, ICloneable
    {
        SignalSign Ersatzsignal
        {
            get;
            set;
        }

        SignalstoerungState HauptsignalStoerung
        {
            get;
            set;
        }

        bool IsMittelweichenStartStellbar
        {
            get;
            set;
        }

        SelfPositioningServiceState SelfPositioningService
        {
            get;
            set;
        }

        bool SignalLock
        {
            get;
            set;
        }

        SignalSign Signalsign
        {
            get;
            set;
        }

        SignalstoerungState SperrsignalStoerung
        {
            get;
            set;
        }

        SignalSign Vorsichtsignal
        {
            get;
            set;
        }

        /// <summary>
        /// VorsignalAmMast and VorsignalStoerung are the two members this type has beyond
        /// IKsSignalAttribute.
        /// </summary>
        SignalSign VorsignalAmMast
        {
            get;
            set;
        }

        SignalstoerungState VorsignalStoerung
        {
            get;
            set;
        }

        SelectStateBrushType SelectStateBrush
        {
            get;
            set;
        }

        bool ShowSelectState
        {
            get;
            set;
        }

        bool HideBerueSignal
        {
            get;
            set;
        }
    }
}
