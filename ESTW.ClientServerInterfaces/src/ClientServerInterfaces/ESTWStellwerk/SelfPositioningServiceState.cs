/*
 * Serializable states numbered OFF = 0, ON = 1, INITIOATION = 2 and DISPOHALT = 3; OFF is the
 * default.
 */
using System;


using System.Runtime.ConstrainedExecution;
using System.Runtime.Serialization.Formatters.Binary;

namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    [Serializable()]
    public enum SelfPositioningServiceState
    {
        OFF = 0,
        ON,
        INITIOATION,
        DISPOHALT
    }
}
