/*
 * Cloneable attribute that holds one SignalSign and a VorsignalStoerung fault state.
 */
using System;

namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    public interface IVorsignalAttribute : IObjektAttribut, ICloneable
    {
        SignalSign Signalsign
        {
            get;
            set;
        }

        SignalstoerungState VorsignalStoerung
        {
            get;
            set;
        }
    }
}
