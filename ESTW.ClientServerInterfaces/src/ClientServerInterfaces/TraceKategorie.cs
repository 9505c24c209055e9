using System;

namespace ESTW.ClientServerInterfaces
{
    /// <summary>
    /// definition of categories in a Bitmask for specifying different information in the trace file.
    /// </summary>
    [Flags]
    public enum TraceKategorie : ulong
    {
        /// <summary>
        /// Keine is zero, so HasFlag(Keine) is true for every value. Test with a real category
        /// instead.
        /// </summary>
        Keine = 0,
        Zugnummer = 1 << 0,
        Monitorbilder = 1 << 1,
        Gleisfreimeldung = 1 << 2,
        RemoteKommunikation = 1 << 3,
        Stellbefehle = 1 << 4,
        Fahrstrassen = 1 << 5,
        Loksteuerung = 1 << 6,
        Zugverfolgung = 1 << 7,
        Plugin = 1 << 8,
        Einmessen = 1 << 9,
        Simulation = 1 << 10,
        FahrstrAuflösung = 1 << 11,
        JoystickKeyboard = 1 << 12,
        Chat = 1 << 13,
        /// <summary>
        /// Immer has all 64 bits set, so it matches every category, including ones not defined yet.
        /// </summary>
        Immer = 0xFFFFFFFFFFFFFFFF,
    }
}
