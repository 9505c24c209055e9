using System;

namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
    /// <summary>
    /// Serializable train data calculated by the server for one train number.
    /// </summary>
    [Serializable]
    public class CalculatedZugdaten
    {
    }
}
