/*
 * Describes one coupler of a vehicle: state, designation, hook type, maker and the decoder that
 * switches it, plus T4T id and decoder data. IsT4TKupplung and IsElektrischeKupplung report its
 * kind.
 */
using System;

namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
    public interface IKupplung : ICloneable
    {
        KupplungZustandType Zustand { get; set; }
        string DekoderT4T { get; set; }
        string DekoderFkt { get; set; }
        string Dekoder { get; set; }
        int DekoderAdresse { get; set; }
        int DekoderAusgang { get; set; }
        KupplungBezeichnungType Bezeichnung { get; set; }
        int T4TId { get; set; }
        string Hersteller { get; set; }
        IFahrzeug Fahrzeug { get; set; }
        ZughakenType ZughakenTyp { get; set; }
        bool IsT4TKupplung();
        bool IsElektrischeKupplung();
    }
}
