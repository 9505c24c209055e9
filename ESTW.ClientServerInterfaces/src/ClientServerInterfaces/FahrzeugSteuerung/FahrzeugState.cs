/*
 * Serializable states numbered by position from 0 to 4, so an unset field reads as
 * NichtFahrbereit.
 */
using System;

using System.Runtime.ConstrainedExecution;
using System.Runtime.Serialization.Formatters.Binary;

namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
    [Serializable()]
    public enum FahrzeugState
    {
        NichtFahrbereit = 0,
        Fahrbereit,
        Faehrt,
        NichtAufAnlage,
        EditorAenderungLaeuft
    }
}
