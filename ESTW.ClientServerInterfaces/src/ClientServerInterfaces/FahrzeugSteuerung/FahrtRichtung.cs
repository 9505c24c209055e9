/*
 * Serializable directions: the two directions are 0 and 1 and neutral is 2, and each direction's
 * half-speed variant follows as 3 and 4.
 */
using System;

using System.Runtime.ConstrainedExecution;
using System.Runtime.Serialization.Formatters.Binary;

namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
    [Serializable()]
    public enum FahrtRichtung
    {
        FahrtRichtung1 = 0,
        FahrtRichtung2 = 1,
        FahrtRichtungNeutral = 2,
        FahrtRichtung1HalbeGeschwindigkeit = 3,
        FahrtRichtung2HalbeGeschwindigkeit = 4
    }
}
