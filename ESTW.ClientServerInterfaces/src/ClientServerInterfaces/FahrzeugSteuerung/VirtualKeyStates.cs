using System;

namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
    /// <summary>
    /// Virtual key of a keyboard key bound to a cab function.
    /// </summary>
    [Serializable]
    public enum VirtualKeyStates
    {
    }
}
