/*
 * Callback taking a sender and event args, returning an IEstwSelectStateContainer.
 */
using ESTW.ClientServerInterfaces.ESTWServer;

namespace ESTW.ClientServerInterfaces
{
	public delegate IEstwSelectStateContainer GetAllAvailableEstwDelegate(object sender, GetAllAvailableEstwEventArgs args);
}
