/*
 * Serializable fault states: OFF = 0 is the default, and the signaled and receipted states follow
 * as 1 to 4.
 */
using System;

using System.Runtime.ConstrainedExecution;
using System.Runtime.Serialization.Formatters.Binary;

namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    [Serializable()]
    public enum SignalstoerungState
    {
        OFF = 0,
        ERROR_SIGNALED,
        ERROR_RECEIPTED,
        MISTAKE_SIGNALED,
        MISTAKE_RECEIPTED
    }
}
