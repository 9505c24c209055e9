/*
 * Carries the user GUID and remoting session GUID that identify a caller.
 */
using System;
namespace ESTW.ClientServerInterfaces
{
    public interface IServerCall
    {
        Guid UserId { get; set; }

        Guid RemotingId { get; set; }
    }
}
