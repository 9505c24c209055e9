/*
 * Callback taking a sender and GetCurrentVersionEventArgs, returning a string.
 */
namespace ESTW.ClientServerInterfaces
{
   public delegate string GetCurrentVersionDelegate(object sender, GetCurrentVersionEventArgs args);

}
