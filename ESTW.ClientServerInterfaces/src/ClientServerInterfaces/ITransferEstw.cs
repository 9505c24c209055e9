/*
 * Server calls a client uses to find and occupy ESTWs and monitor pictures. GetAllAvailableEstw
 * and GetAllAvailableMonitorViews list what exists. UseEstwMonitorView claims a picture and
 * RemoveEstwMonitorViewUsage releases it; both are keyed by user, session, ESTW and ESTW list,
 * Stellbefehl and picture type. CmdProcessed takes only the session ID.
 */
using System;
using System.Collections.Generic;

namespace ESTW.ClientServerInterfaces
{
    public interface ITransferEstw
    {
        IMultipleEstwPerViewMessage GetMultipleEstwPerView(
            Guid eStw,
            string strMonitorbildStellbefehl,
            MonitorBildType eStwMonitorBildType);

        IClientServerMessage UseEstwMonitorView(Guid userId, Guid remotingId, Guid eStw, List<Guid> eStws, string strEstwMonitorViewStellbefehl, MonitorBildType eStwMonitorBildType, Boolean bFdl, string nickname);

        IClientServerMessage RemoveEstwMonitorViewUsage(
            Guid userId,
            Guid remotingId,
            Guid eStw,
            List<Guid> eStws,
            string strEstwMonitorViewStellbefehl,
            MonitorBildType eStwMonitorBildType,
            Boolean bFdl);

        IEstwSelectStateContainer GetAllAvailableEstw(Guid userId, Guid remotingId, Boolean bUsedForModifyEstw);

        IEstwMonitorViewContainer GetAllAvailableMonitorViews(Guid userId, Guid remotingId, Guid eStw, MonitorBildType estwMonitorBildType);

        IClientServerMessage CmdProcessed(Guid remotingId);
    }
}
