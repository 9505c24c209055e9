/*
 * Cloneable sound record holding a type, source, file, decoder output and value, repeat and on
 * state, and an owning IFahrzeug. Its int Funktionstaste is the same kind of key that
 * ITriebfahrzeug.GetSoundDekoderFunktion takes.
 */
using System;

namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
    public interface ISound : ICloneable
    {
        GeraeuschType GeraeuschTyp { get; set; }
        SoundquelleType Soundquelle { get; set; }
        string Sounddatei { get; set; }
        int DekoderAusgang { get; set; }
        int DekoderWert { get; set; }
        bool AutoRepeat { get; set; }
        bool Zustand { get; set; }
        IFahrzeug Fahrzeug { get; set; }

        int Funktionstaste { get; set; }
    }
}
