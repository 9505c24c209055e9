/*
 * Braking target at a platform; Ende_Bahnsteig is value 0, the default.
 */
namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
  public enum ZielbremsungBahnsteigType
  {
    Ende_Bahnsteig,
    Mitte_Bahnsteig,
    Anfang_Bahnsteig,
    Halt_Am_Signal,

  }
}
