/*
 * The values are explicit, so Rangierbetrieb_Real = 0 is the default even though it is listed
 * second.
 */
using System;

namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
    [Serializable()]
    public enum FahrprofilType { Rangierbetrieb_Direkt = 1, Rangierbetrieb_Real = 0, Zugbetrieb_Direkt = 2, Zugbetrieb_Real = 3, Einmessen = 4 }
}
