/*
 * Bundles an external device, its latest joystick or keyboard reading, and the PC control and
 * dialog involved.
 */
namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
    public interface IExtGeraetNotifyObjekt
    {
        IExtGeraetBedienung ExtGeraetBedienung { get; set; }
        JoystickDeviceInfo AktuellerJoystickWert { get; set; }
        IPcBedienungDialog PcBedienungDialog { get; set; }
        KeyboardDeviceInfo AktuellerTastaturWert { get; set; }
        IPcBedienung PcBedienung { get; set; }
    }
}
