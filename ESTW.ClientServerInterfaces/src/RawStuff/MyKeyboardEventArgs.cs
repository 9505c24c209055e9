/*
 * Event data that passes a KeyboardDeviceInfo and a DeviceType to event handlers. The
 * parameterless constructor leaves both at their default values, so they can be filled afterwards
 * through the settable properties. Handlers can also overwrite either value, because both
 * properties have public setters.
 */
using System;
using System.Reflection.Emit;
using ESTW.ClientServerInterfaces.FahrzeugSteuerung;

namespace RawStuff
{
    public class MyKeyboardEventArgs : EventArgs
    {
        private KeyboardDeviceInfo m_KeyboardDeviceInfo;
        private DeviceType m_device;

        public MyKeyboardEventArgs(KeyboardDeviceInfo dInfo, DeviceType device)
        {
            m_KeyboardDeviceInfo = dInfo;
            m_device = device;
        }

        public MyKeyboardEventArgs()
        {
        }


        public KeyboardDeviceInfo Keyboard
        {
            get
            {
                return m_KeyboardDeviceInfo;
            }

            set
            {
                m_KeyboardDeviceInfo = value;
            }
        }

        public DeviceType Device
        {
            get
            {
                return m_device;
            }

            set
            {
                m_device = value;
            }
        }
    }
}
