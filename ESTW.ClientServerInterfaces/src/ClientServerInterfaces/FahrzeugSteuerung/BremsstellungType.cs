using System;

using System.Runtime.ConstrainedExecution;
using System.Runtime.Serialization.Formatters.Binary;

namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
    /// <summary>
    /// Member order defines the serialized value; G is 0.
    /// </summary>
    [Serializable()]
    public enum BremsstellungType
    {
        /// <summary>
        /// G-Bremsstellung
        /// </summary>
        G,
        P,
        R,
        /// <summary>
        /// P-Stellung erhöht für Züge mit Neigetechnik
        /// </summary>
        P2,
        /// <summary>
        /// Betriebsbremsstellung RSEV
        /// </summary>
        RSEV
    }
}
