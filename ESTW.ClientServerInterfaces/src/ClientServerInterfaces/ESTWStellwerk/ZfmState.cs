/*
 * Serializable, with AUS = 0 as the default, then BLINKLICHT = 1 and DAUERLICHT = 2.
 */
using System;

namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    [Serializable()]
    public enum ZfmState { AUS, BLINKLICHT, DAUERLICHT }
}
