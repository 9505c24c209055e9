/*
 * Cloneable binding of a modifier combination and a virtual key to one
 * HandsteuerungsFunktionsType.
 */
using System;

namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
    public interface ITastenParameter : ICloneable
    {
        ShiftStrgAltType ShiftStrgAlt { get; set; }
        VirtualKeyStates KeyState { get; set; }
        HandsteuerungsFunktionsType Funktion { get; set; }
    }
}
