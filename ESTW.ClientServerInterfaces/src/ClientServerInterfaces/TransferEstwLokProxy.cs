/*
 * Gives each ITransferEstwLok member a virtual default that does nothing: queries return null or
 * false, and commands have empty bodies. A derived server class can therefore override only the
 * calls it serves, while callers of a query that is not overridden get null back. As a
 * MarshalByRefObject it is reached by reference across remoting, and its lifetime lease is
 * switched off below.
 */
using System;
using System.Collections.Generic;
using System.Security.Permissions;

namespace ESTW.ClientServerInterfaces
{
    /// <summary>
    /// Default base for the transfer remoting interface, like EstwFrontEndProxy: every member is
    /// virtual and returns a neutral value, so a server overrides only what it supports.
    /// </summary>
    [Serializable]
    public class TransferEstwLokProxy : MarshalByRefObject, ITransferEstwLok
    {
        #region ITransferLok members
        public virtual byte[] GetLokPicture(string strLokName)
        {
            // Null stands for "no picture for strLokName", so callers have to check for it before
            // using the bytes.
            return null;
        }
        #endregion

        #region ITransferEstw members
        public virtual IMultipleEstwPerViewMessage GetMultipleEstwPerView(Guid eStw, string strMonitorbildStellbefehl, MonitorBildType eStwMonitorBildType)
        {
            return null;
        }

        public virtual IClientServerMessage UseEstwMonitorView(Guid userId, Guid remotingId, Guid eStw, List<Guid> eStws, string strEstwMonitorViewStellbefehl, MonitorBildType eStwMonitorBildType, Boolean bFdl, string nickname)
        {
            return null;
        }

        public virtual IClientServerMessage RemoveEstwMonitorViewUsage(Guid userId, Guid remotingId, Guid eStw, List<Guid> eStws, string strEstwMonitorViewStellbefehl, MonitorBildType eStwMonitorBildType, Boolean bFdl)
        {
            return null;
        }

        public virtual IEstwSelectStateContainer GetAllAvailableEstw(Guid userId, Guid remotingId, Boolean bUsedForModifyEstw)
        {
            return null;
        }

        public virtual IEstwMonitorViewContainer GetAllAvailableMonitorViews(Guid userId, Guid remotingId, Guid eStw, MonitorBildType estwMonitorBildType)
        {
            return null;
        }

        public virtual IClientServerMessage CmdProcessed(Guid remotingId)
        {
            return null;
        }
        #endregion

        #region ITransferEstwLok members
        public virtual Boolean IsClientTimeout(Guid remotingId)
        {
            // False reports the client as still connected, so this default never lets a client
            // time out.
            return false;
        }

        public virtual void AddClusterServerUrl(string strClusterServerUrl)
        {
        }

        public virtual void RemoveClusterServerUrl(string strClusterServerUrl)
        {
        }

        public virtual void ReconnectClusterServer()
        {
        }

        public virtual void LogoutClient(Guid remotingId)
        {
        }
        #endregion

        #region MarshalByRefObject overrides
        /// <summary>
        /// Returning null from InitializeLifetimeService gives the remote object an infinite lease,
        /// so it stays reachable however long clients leave it idle. The LinkDemand limits direct
        /// callers to code granted the infrastructure permission.
        /// </summary>
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.Infrastructure)]
        public override object InitializeLifetimeService()
        {
            return null;
        }
        #endregion
    }
}
