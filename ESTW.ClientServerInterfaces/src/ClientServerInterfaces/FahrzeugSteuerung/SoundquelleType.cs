/*
 * Serializable sound source choice; Sounddekoder is value 0, the default.
 */
namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
  using System;

  [Serializable]
  public enum SoundquelleType
  {
    Sounddekoder,
    PC,

  }
}
