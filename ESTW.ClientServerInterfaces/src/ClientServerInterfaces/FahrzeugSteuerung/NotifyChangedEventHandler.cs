/*
 * Callback type that receives only the change event arguments, without a sender.
 */
namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
  public delegate void NotifyChangedEventHandler(ChangedFahrzeugEventArgs e);
}
