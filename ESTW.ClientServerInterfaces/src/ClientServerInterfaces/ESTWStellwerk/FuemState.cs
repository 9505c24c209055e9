/*
 * Three display states, Aus, Blinklicht and Dauerlicht, with implicit values 0, 1 and 2, so Aus is
 * the zero default.
 */
using System;

namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    [Serializable()]
    public enum FuemState
    {
        Aus,
        Blinklicht,
        Dauerlicht,
    }
}
