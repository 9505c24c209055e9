using System;

namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
    /// <summary>
    /// Group of wagons; the copy constructors read it through its IZugdaten members.
    /// </summary>
    public interface IWagenGruppe : IZugdaten, ICloneable
    {
    }
}
