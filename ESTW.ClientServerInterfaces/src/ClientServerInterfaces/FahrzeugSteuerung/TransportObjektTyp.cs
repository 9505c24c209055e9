/*
 * Serializable cargo kinds; Schuettgut is value 0 and Spezial, the last, is 10.
 */
namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
  using System;

  [Serializable]
  public enum TransportObjektTyp
  {
    Schuettgut,
    Container,
    Fahrzeug,
    Trafo,
    Schachtel,
    Tank,
    Tiere,
    Holz,
    Stahl,
    Rolle,
    Spezial,

  }
}
