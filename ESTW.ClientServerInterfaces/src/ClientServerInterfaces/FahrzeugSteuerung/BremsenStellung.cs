/*
 * Serializable brake positions whose values rise by 10 in declaration order, from Schnellbremsung
 * = 0 to Fuellen = 110, so numeric comparisons follow that order. NoValue = -1 lies below every
 * real position.
 */
using System;

using System.Runtime.ConstrainedExecution;
using System.Runtime.Serialization.Formatters.Binary;

namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
    [Serializable()]
    public enum BremsenStellung
    {
        NoValue = -1,
        Schnellbremsung = 0,
        Vollbremsung = 10,
        Bremsstufe7 = 20,
        Bremsstufe6 = 30,
        Bremsstufe5 = 40,
        Bremsstufe4 = 50,
        Bremsstufe3 = 60,
        Bremsstufe2 = 70,
        Bremsstufe1B = 80,
        Bremsstufe1A = 90,
        Fahren = 100,
        Fuellen = 110
    }
}
