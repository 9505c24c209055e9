/*
 * Two- or three-conductor current pickup; ZweiLeiter is value 0, the default.
 */
namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
  using System;
  [Serializable]
  public enum StromaufnahmeType
  {
    ZweiLeiter,
    DreiLeiter,

  }
}
