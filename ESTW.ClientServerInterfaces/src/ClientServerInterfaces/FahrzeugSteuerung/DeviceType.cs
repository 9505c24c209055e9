/*
 * Serializable input device kinds numbered 0 to 4; Unknown is last, so the default is Key.
 */
using System;

using System.Runtime.ConstrainedExecution;
using System.Runtime.Serialization.Formatters.Binary;

namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
    [Serializable()]
    public enum DeviceType{Key, Mouse, Oem, Hid, Unknown}
}
