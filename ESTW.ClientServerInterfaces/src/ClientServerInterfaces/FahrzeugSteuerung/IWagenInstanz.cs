/*
 * Runtime wagon state with brake management and a read-only link to its IWagen.
 */
using System;

namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
    public interface IWagenInstanz : IFahrzeugInstanz, ICloneable, IBremsenManagement
    {
        IWagen Wagen { get; }
    }
}
