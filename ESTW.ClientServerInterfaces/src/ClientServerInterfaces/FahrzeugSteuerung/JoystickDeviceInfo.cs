using System;

namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
    /// <summary>
    /// Current state of a joystick used as an external control device.
    /// </summary>
    [Serializable]
    public class JoystickDeviceInfo
    {
    }
}
