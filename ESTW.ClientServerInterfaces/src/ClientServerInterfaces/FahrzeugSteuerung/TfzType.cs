/*
 * Serializable kinds of traction unit, from locomotives by power source to track machines; each
 * member's value is its position, counting from zero.
 */
namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
  using System;

  [Serializable]
  public enum TfzType
  {
    /// <summary>
    /// IceTriebkopf is 0, so an unset type reads as this member.
    /// </summary>
    IceTriebkopf,
    ElektroTfz,
    DieselTfz,
    DampfTfz,
    GasturbineTfz,
    ElektroTriebwagen,
    DieselTriebwagen,
    UBahn,
    SBahn,
    Turmdrehwagen,
    IndusiPruefwagen,
    SchwerKleinwagen,
    Kleinwagen,
    Draisine,
    Schienenbus,
    SchleifTfz,
    Tram,
    ZweiWegeBagger,
    Unimog,
    Gleisstopfmaschine,
    UnkrautVernichtungsTfz,
    SchneepflugTfz,
    DampfSpeicherTfz,
    AkkuTfz,
    Ice3StromrichterAntrieb,

    IceTStromrichterAntrieb,

    Lokotraktor,
    Fera,

  }
}
