/*
 * Callback taking a sender and event args, returning an EstwServerErrorNr status.
 */
using ESTW.ClientServerInterfaces.ESTWServer;

namespace ESTW.ClientServerInterfaces
{
   public delegate EstwServerErrorNr GetAllClusterServerUrlsDelegate(object sender, GetAllClusterServerUrlsEventArgs args);
}
