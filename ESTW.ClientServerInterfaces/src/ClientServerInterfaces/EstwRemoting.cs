/*
 * Byte limits for remoting transfers: 15000 when sending, 8000 when receiving.
 */
namespace ESTW.ClientServerInterfaces
{
	public static class EstwRemoting
	{
		public const int MAX_REMOTING_SND_TRANSFER_BYTES = 15000;

		public const int MAX_REMOTING_RCV_TRANSFER_BYTES = 8000;
	}
}
