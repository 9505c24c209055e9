/*
 * Packs PZB lamp and message states into one int with one bit per member, so several can be set at
 * once with bitwise OR and tested with HasFlag or a mask.
 */
namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
  using System;

  /// <summary>gefunden in GFT. GFT verwendet die tatsächliche Position im Bit.
  /// </summary>
  [Serializable]
  [Flags]
  public enum PzbMelderFlags
  {
    /// <summary>nichts ist an </summary>
    Keine = 0,
    /// <summary>
    /// Lamps 55 to 1000Hz each take two adjacent bits, Ein then Blinkend; for example Melder70Ein |
    /// Melder70Blinkend is 4 | 8 = 12.
    /// </summary>
    Melder55Ein = 1 << 0,
    Melder55Blinkend = 1 << 1,
    Melder70Ein = 1 << 2,
    Melder70Blinkend = 1 << 3,
    Melder85Ein = 1 << 4,
    Melder85Blinkend = 1 << 5,
    Melder500HzEin = 1 << 6,
    Melder500HzBlinkend = 1 << 7,
    Melder1000HzEin = 1 << 8,
    Melder1000HzBlinkend = 1 << 9,
    MelderSEin = 1 << 10,
    MelderBefehl40Ein = 1 << 11,
    MelderGBlinkend = 1 << 12,
    /// <summary>
    /// Message texts run from bit 13 to bit 25; the highest, 1 &lt;&lt; 25, still fits in a signed
    /// int.
    /// </summary>
    MeldetextZwangsbremsung = 1 << 13,
    MeldetextV25 = 1 << 14,
    MeldetextV35 = 1 << 15,

    MeldetextV40 = 1 << 16,
    MeldetextV45 = 1 << 17,
    MeldetextV55 = 1 << 18,
    MeldetextV70 = 1 << 19,
    MeldetextV85 = 1 << 20,

    MeldetextV100 = 1 << 21,
    MeldetextVUeberschreitung = 1 << 22,
    MeldetextUnberechtBefr = 1 << 23,
    MeldetextWtNichtZeitger = 1 << 24,
    Meldetext2000HzBeinfl = 1 << 25
  }
}
