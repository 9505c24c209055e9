/*
 * Control data for driving a train: train number and its id, and arrays of motive-power symbol
 * files, labels and ids. It also holds the chosen movement monitoring, driving profile, platform
 * target braking and speed control modes.
 */
using System;

namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
    public interface ILokSteuerungsObjekt : ISteuerungsObjekt,ICloneable
    {
        string[] TfzSymbolFileNames { get; set; }
        string Zugnummer { get; set; }
        string ZugnummerId { get; set; }
        string[] TfzBezeichnungen { get; set; }
        string[] TfzIds { get; set; }
        BewegungsUeberwachungsType BewegungsUeberwachung { get; set; }
        FahrprofilType Fahrprofil { get; set; }
        ZielbremsungBahnsteigType ZielbremsungBahnsteig { get; set; }
        GeschwindigkeitsregelungType Geschwindigkeitsregelung { get; set; }
    }
}
