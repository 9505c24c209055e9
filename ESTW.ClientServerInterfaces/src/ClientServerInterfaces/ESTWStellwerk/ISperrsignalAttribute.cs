/*
 * Cloneable attribute with the changeable state of a Sperrsignal: shown SignalSign,
 * SperrsignalStoerung, lock, Mittelweichen flag, selection display and HideBerueSignal. Every
 * member also appears with the same name and type on IHauptsperrsignalAttribute.
 */
using System;

namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    public interface ISperrsignalAttribute : IObjektAttribut, ICloneable
    {
        bool IsMittelweichenStartStellbar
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
