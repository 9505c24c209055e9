/*
 * Joins the ESTW calls and the locomotive picture call with client timeout checks, logout, and
 * cluster server URL management and reconnection.
 */
using System;
using ESTW.ClientServerInterfaces.TraceFile;

namespace ESTW.ClientServerInterfaces
{
    public interface ITransferEstwLok : ITransferLok, ITransferEstw
    {
        Boolean IsClientTimeout(Guid remotingId);
        void AddClusterServerUrl(string strClusterServerUrl);
        void RemoveClusterServerUrl(string strClusterServerUrl);
        void ReconnectClusterServer();
        void LogoutClient(Guid remotingId);
    }
}
