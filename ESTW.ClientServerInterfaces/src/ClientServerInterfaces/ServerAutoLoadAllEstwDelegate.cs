/*
 * Handler signature for automatically loading all ESTWs on the server, returning a bool.
 */
namespace ESTW.ClientServerInterfaces
{
    public delegate bool ServerAutoLoadAllEstwDelegate(
            object sender,
            ServerAutoLoadAllEstwEventArgs args);
}
