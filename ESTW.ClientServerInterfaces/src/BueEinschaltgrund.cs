/*
 * Byte-sized flag set with one bit per switch-on reason, so several reasons combine; Aus (zero)
 * means none is set.
 */
using System;

[Flags, Serializable]
public enum BueEinschaltgrund : byte
{
   Aus = 0x00,
   EinschaltungKontaktGleis1 = 0x01,
   EinschaltungKontaktGleis2 = 0x02,
   UeKommandoGleis1 = 0x04,
   UeKommandoGleis2 = 0x08,
   FahrstrasseGleis1 = 0x10,
   FahrstrasseGleis2 = 0x20,
   DauerEinschaltung = 0x40,
   NotEinschaltung = 0x80,
}
