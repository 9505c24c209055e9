/*
 * A named, cloneable set of eight HandsteuerungsFunktionsType slots. The slots are the separate
 * properties Funktion0 to Funktion7, not an array, so code that picks a slot by its number must
 * branch over all eight.
 */
using System;

namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
    public interface IRichtungsblockParameter : ICloneable
    {
        string Name { get; set; }

        HandsteuerungsFunktionsType Funktion0 { get; set; }
        HandsteuerungsFunktionsType Funktion1 { get; set; }
        HandsteuerungsFunktionsType Funktion2 { get; set; }
        HandsteuerungsFunktionsType Funktion3 { get; set; }
        HandsteuerungsFunktionsType Funktion4 { get; set; }
        HandsteuerungsFunktionsType Funktion5 { get; set; }
        HandsteuerungsFunktionsType Funktion6 { get; set; }
        HandsteuerungsFunktionsType Funktion7 { get; set; }
    }
}
