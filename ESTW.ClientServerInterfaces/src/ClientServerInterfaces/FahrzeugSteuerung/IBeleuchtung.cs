/*
 * Describes one vehicle light: the decoder, address and output that switch it, and its vehicle.
 */
using System;

namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
    public interface IBeleuchtung : ICloneable
    {
        int DekoderAusgang { get; set; }
        int DekoderAdresse { get; set; }
        string Dekoder { get; set; }
        string DekoderFkt { get; set; }
        IFahrzeug Fahrzeug { get; set; }
    }
}
