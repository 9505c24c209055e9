/*
 * Serializable track gauge choice; SpurH0 is value 0, the default.
 */
namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
  using System;

  [Serializable]
  public enum SpurbreiteType
  {
    SpurH0,
    SpurN,
    SpurZ,
    SpurTT,
    SpurEins,
    SpurNull,
  }
}
