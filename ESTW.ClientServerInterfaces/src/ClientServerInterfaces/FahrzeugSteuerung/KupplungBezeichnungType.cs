/*
 * Serializable list of coupler kinds, named by maker, model or scale; each member takes its
 * position, counting from zero, as its value.
 */
namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
  using System;

  [Serializable]
  public enum KupplungBezeichnungType
  {
    /// <summary>
    /// Unbekannt is 0, so a field of this type that was never set reads as Unbekannt.
    /// </summary>
    Unbekannt,
    /// <summary>
    /// Märklin, H0 Wechselstrom
    /// </summary>
    Maerklin_Buegel_Kupplung,
    /// <summary>
    /// Relex Kupplung Märklin Best.-Nr. 72060, H0
    /// </summary>
    Maerklin_Relex_Kupplung_72060,
    /// <summary>
    /// Fallhakenkupplung, Fleischmann, H0
    /// </summary>
    Fleischmann_Fallhaken_Kupplung,
    /// <summary>
    /// Bügelkupplung,alt Fleischmann, H0
    /// </summary>
    Fleischmann_Buegel_Kupplung,
    /// <summary>
    /// Lima, H0.
    /// </summary>
    Lima_Buegel_Kupplung,
    Roewa_Buegelkupplung,

    Roewa_Hakenkupplung,
    Roewa_Buegelkupplung_TrixExpress,

    /// <summary>
    /// Kadee_Kupplung is the tenth member and so has value 9; inserting a member anywhere above it
    /// shifts this value and every later one.
    /// </summary>
    Kadee_Kupplung,
    Krois_Kupplung,
    TrixExpress_H0_Buegel_Kupplung,
    TrixExpress_Drahtbuegel_Kupplung,
    Roco_KK,
    Fleischmann_Profi_KK_H0,
    /// <summary>
    /// Normschacht
    /// </summary>
    Fleischmann_Profi_KK_H0_Normschacht,
    Maerklin_KK,
    Fleischmann_KK,
    Ade_KK,

    /// <summary>
    /// Each _unecht member is a value of its own, so a test for Maerklin_KK does not match
    /// Maerklin_KK_unecht.
    /// </summary>
    Maerklin_KK_unecht,
    Maerklin_KK_Normschacht_unecht,
    Roco_Universal_KK_H0_40397_unecht,

    Roco_Universal_KK_H0_40352_unecht,
    Roco_Universal_KK_H0_40351_unecht,
    /// <summary>
    /// RTS_Kupplung_Strom through Maerklin_7319_Strom form one unbroken run of values, 24 to 41.
    /// </summary>
    RTS_Kupplung_Strom,
    TAMs_Kupplung_SK_0_Strom,
    TAMs_Kupplung_SK_1_Strom,
    TAMs_Kupplung_SK_2_Strom,
    TAMs_Kupplung_SK_4_Strom,
    TAMs_Kupplung_SK_114_Strom,
    TAMs_Kupplung_SK_214_Strom,
    TAMs_Kupplung_SK_116_Strom,
    TAMs_Kupplung_SK_216_Strom,
    TAMs_Kupplung_SK_117_Strom,
    TAMs_Kupplung_SK_217_Strom,
    TAMs_Kupplung_SK_170_Strom,
    TAMs_Kupplung_SK_270_Strom,
    Viessmann_Kupplung_5048_Strom,
    Fleischmann_Kupplung_Strom,
    Roco_Kupplung_40345_Strom,
    Roco_Kupplung_40410_Strom,
    Maerklin_7319_Strom,

    Krois_Telex_Kupplung_MK,
    Krois_Telex_Kupplung_MKh,
    Krois_Telex_Kupplung_MK1,
    Krois_Telex_Kupplung_MK1b,
    Krois_Telex_Kupplung_MK1h,
    Krois_Telex_Kupplung_MK2,
    Krois_Telex_Kupplung_MK2h,
    Maerklin_Telex,
    PehoClipskupplung,
    /// <summary>
    /// Spur 9
    /// </summary>
    SpurNeun_KK,


    Eichhorn_Kupplung,
    Hammerschmid_Kupplung,
    Hammerschmid_KK,
    Fleischmann_Kuppelstange,
    Tillig_TT_Steifkupplung,
    Tillig_TT_Kupplung,
    Tillig_TT_Starkupplung,
    Scharfenberg_Kupplung,
    Schiffer_Design_Haken_Kupplung,

    Roko_KK,
    Maerklin_Spur1,
    /// <summary>
    /// "andere Krois" für LGB
    /// </summary>
    Krois_LGB,
    /// <summary>
    /// T4T_Kupplung is the last of 65 members, so its value is 64.
    /// </summary>
    T4T_Kupplung



  }
}
