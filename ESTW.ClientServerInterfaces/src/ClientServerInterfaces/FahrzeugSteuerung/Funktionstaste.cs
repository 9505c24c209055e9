/*
 * Encodes function keys F1 to F30 as bit flags, where F_N equals 2^(N−1), so several keys combine
 * into one int; for example, F1 | F3 is 5.
 */
using System;

using System.Runtime.ConstrainedExecution;
using System.Runtime.Serialization.Formatters.Binary;

namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
    [Serializable()]
    [Flags()]
    public enum Funktionstaste
    {
        Keine = 0,
        F1 = 1,
        F2 = 2,
        F3 = 4,
        F4 = 8,
        F5 = 16,
        F6 = 32,
        F7 = 64,
        F8 = 128,
        F9 = 256,
        F10 = 512,
        F11 = 1024,
        F12 = 2048,
        F13 = 4096,
        F14 = 8192,
        F15 = 16384,
        F16 = 32768,
        F17 = 65536,
        F18 = 131072,
        F19 = 262144,
        F20 = 524288,
        F21 = 1048576,
        F22 = 2097152,
        F23 = 4194304,
        F24 = 8388608,
        F25 = 16777216,
        F26 = 33554432,
        F27 = 67108864,
        F28 = 134217728,
        F29 = 268435456,
        /// <summary>
        /// F30 = 536870912 is bit 29, the highest bit used, and Keine = 0 means no key is set.
        /// </summary>
        F30 = 536870912
    }
}
