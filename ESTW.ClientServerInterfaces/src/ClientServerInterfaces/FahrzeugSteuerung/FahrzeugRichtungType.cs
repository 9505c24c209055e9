/*
 * KupplungUndefined = 0 is the default, with the two coupling directions as 1 and 2.
 */
using System;

namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
    [Serializable()]
    public enum FahrzeugRichtungType { KupplungUndefined = 0, Kupplung1nach2 = 1, Kupplung2nach1 = 2  }
}
