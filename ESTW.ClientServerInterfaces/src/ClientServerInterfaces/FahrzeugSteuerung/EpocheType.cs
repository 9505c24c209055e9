/*
 * Values run explicitly from 1 to 6 with no zero member, so default(EpocheType) is 0 and has no
 * name.
 */
using System;

namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
    [Serializable()]
    public enum EpocheType { Epoche1 = 1, Epoche2 = 2, Epoche3 = 3, Epoche4 = 4, Epoche5 = 5, Epoche6 = 6 }
}
