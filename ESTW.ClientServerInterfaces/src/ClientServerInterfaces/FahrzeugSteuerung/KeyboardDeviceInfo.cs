using System;

namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
    /// <summary>
    /// Current state of a keyboard used as an external control device.
    /// </summary>
    [Serializable]
    public class KeyboardDeviceInfo
    {
    }
}
