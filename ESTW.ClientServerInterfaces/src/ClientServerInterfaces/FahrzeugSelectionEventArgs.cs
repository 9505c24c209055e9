using System;

namespace ESTW.ClientServerInterfaces
{
    /// <summary>
    /// Event data of a change in the vehicle selection.
    /// </summary>
    public class FahrzeugSelectionEventArgs : EventArgs
    {
    }
}
