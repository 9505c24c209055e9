using System;

namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    /// <summary>
    /// Jedes Objekt, das auf einem Objektzeigefeld dargestellt wird, haben eine spezifische Zugnummer und ob sie angenommen wurden oder nicht.
    /// ein Zug kann entweder von einer Strecke ablaufen, od von einem Bahnhof abgesetzt werden, od der erste Fahrweg einer N-Taste kein HP-Signal haben,
    /// dann wird auch ein IZnAttribute in das nachste Signal gesetzt.
    /// Eventuell weitere Anwendungen
    /// </summary>
    public interface IZnAttribute : IObjektAttribut, ICloneable
    {
        /// <summary>
        /// Train number shown at this object; the attribute is ICloneable so copies can be placed
        /// at further signals.
        /// </summary>
        string Zugnummer { get; set; }
        /// <summary>
        /// True once the offered train number has been accepted.
        /// </summary>
        bool IsAngenommen { get; set; }
        /// <summary>
        /// Marks the side that offers the train number, as opposed to the side that accepts it.
        /// </summary>
        bool IsAnbieter { get; set; }
    }
}
