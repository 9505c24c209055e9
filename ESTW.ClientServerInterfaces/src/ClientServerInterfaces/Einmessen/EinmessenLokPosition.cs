/*
 * Byte-backed and serializable, so values 0 to 5 fit in one byte; KeinGfmBelegt = 0 is the
 * default.
 */
using System;

namespace ESTW.ClientServerInterfaces.Einmessen
{
    [Serializable()]
    public enum EinmessenLokPosition : byte
    {
        KeinGfmBelegt,
        HaltAbschnitt1,
        BremsBeschleunigungsAbschnitt1,
        MessAbschnitt,
        BremsBeschleunigungsAbschnitt2,
        HaltAbschnitt2
    }
}
