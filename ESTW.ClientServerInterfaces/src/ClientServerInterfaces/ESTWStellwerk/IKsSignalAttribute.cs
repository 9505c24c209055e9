/*
 * Cloneable attribute with the changeable state of a Ks signal. It holds the main, Ersatzsignal
 * and Vorsichtsignal SignalSign values, main and Sperrsignal fault states, lock, self-positioning,
 * Mittelweichen and selection display. It matches IHauptsperrsignalAttribute without
 * VorsignalAmMast and VorsignalStoerung, and the two share no base beyond IObjektAttribut, so
 * neither can stand in for the other.
 */
using System;

namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    public interface IKsSignalAttribute : IObjektAttribut, ICloneable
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
