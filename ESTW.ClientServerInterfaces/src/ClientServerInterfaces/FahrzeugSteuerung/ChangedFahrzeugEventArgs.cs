using System;

namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
    /// <summary>
    /// Names the vehicle that changed, since NotifyChangedEventHandler passes no sender.
    /// </summary>
    public class ChangedFahrzeugEventArgs : EventArgs
    {
        private readonly IFahrzeug m_Fahrzeug;

        public ChangedFahrzeugEventArgs(IFahrzeug fahrzeug)
        {
            m_Fahrzeug = fahrzeug;
        }

        public IFahrzeug Fahrzeug
        {
            get { return m_Fahrzeug; }
        }
    }
}
