/*
 * Cloneable pantograph record holding supported current systems, position, decoder address, output
 * and names, and the owning IFahrzeug. HauptschalterZustand is kept for each pantograph.
 */
using System;

namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
    public interface IStromabnehmer : ICloneable
    {
        StromsystemType[] Stromsysteme { get; set; }

        StromabnehmerStellungType StromabnehmerStellung { get; set; }

        bool HauptschalterZustand { get; set; }

        int DekoderAusgang { get; set; }
        int DekoderAdresse { get; set; }

        string Dekoder { get; set; }
        string DekoderFkt { get; set; }

        IFahrzeug Fahrzeug { get; set; }
    }
}
