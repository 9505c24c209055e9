using System;

namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
    /// <summary>
    /// Serializable result of a vehicle search, sent between server and client.
    /// </summary>
    [Serializable]
    public class FahrzeugSuchergebnis
    {
    }
}
