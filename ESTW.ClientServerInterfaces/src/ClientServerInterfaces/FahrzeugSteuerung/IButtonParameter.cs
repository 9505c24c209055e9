using System;

namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
    /// <summary>
    /// Binds one physical button number to one function.
    /// </summary>
    public interface IButtonParameter:ICloneable
    {
        int Nr { get; set; } // Button physical Button-Nr.
        HandsteuerungsFunktionsType Funktion { get; set; } // Button Function
        string Name { get; set; } // Button Name

    }
}
