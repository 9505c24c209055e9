/*
 * Modifier key flags; combine with bitwise OR, for example Shift | Alt = 5.
 */
namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
  using System;
  [Flags]
  public enum ShiftStrgAltType
  {
    None = 0,
    Shift = 1,
    Strg = 2,
    Alt = 4,

  }
}
