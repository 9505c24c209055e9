using System;

namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
    /// <summary>
    /// One switchable decoder function, keyed by its function key.
    /// </summary>
    public interface IDekoderFunktion : ICloneable
    {
        IFahrzeug Fahrzeug { get; set; }
        /// <summary>
        /// How Zustand is read depends on Funktion.
        /// </summary>
        int Zustand { get; set; } // Aus/An oder 0-7 (Sound-Nr) oder Helligkeit von 0-100 % zustand
        int DekoderAusgang { get; set; } // Dekoderausgang
        DekoderFunktionsType Funktion { get; set; }          // Die zu schaltende Funktion
        int DekoderWert { get; set; }  // decoder value  1  oder Delay  oder ...
        /// <summary>
        /// -1 means no function key is assigned.
        /// </summary>
        int Funktionstaste { get; set; } // für f0 f1  -1 wenn nicht aktiv
        string KeyId { get; }
    }
}
