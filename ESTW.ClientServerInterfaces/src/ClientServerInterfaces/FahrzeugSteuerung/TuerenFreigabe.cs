/*
 * Door release sides; LinksRechts = 3 equals Links (1) plus Rechts (2).
 */
namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
  using System;

  [Serializable]
  public enum TuerenFreigabe
  {
    Keine = 0,
    Links = 1,
    Rechts = 2,
    LinksRechts = 3,
  }
}
