/*
 * Two handler signatures of the same shape, one for a server restart and one for a cluster server
 * restart, each returning an EstwServerErrorNr.
 */
namespace ESTW.ClientServerInterfaces
{
    public delegate EstwServerErrorNr RestartServerDelegate(
            object sender,
            RestartServerEventArgs args);

    public delegate EstwServerErrorNr RestartClusterServerDelegate(
            object sender,
            RestartServerEventArgs args);

}
