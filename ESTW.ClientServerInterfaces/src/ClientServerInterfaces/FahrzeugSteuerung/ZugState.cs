/*
 * Serializable train operating states; NichtFahrbereit is value 0, so a state that was never set
 * reads as not ready to run.
 */
namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
  using System;

  [Serializable]
  public enum ZugState
  {
    NichtFahrbereit,
    Fahrbereit,
    FaehrtMitHandsteuerung,
    FaehrtMitServerSteuerung,
    BremsprobeLaeuft,
    EinmessenLaeuft,
    AnAbkuppelnLaeuft,
    PzbFreiQuittierenLaeuft,
    WagenGruppeOhneTfz,
    EditorAendernLaeuft,

  }
}
