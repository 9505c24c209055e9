/*
 * Serializable states numbered 0 to 3; NichtErfolgreich is the default.
 */
using System;

namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
    [Serializable()]
    public enum BremsprobeZustandType { NichtErfolgreich, DurchfuehrungLaeuft, Erfolgreich, NichtNotwendig }
}
