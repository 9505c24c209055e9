/*
 * Declares plugin callbacks for connection, startup completion, beginning shutdown and
 * disconnection, plus an interface version query. OnConnection receives a Windows Forms main form.
 */
using System;
using ESTW.ClientServerInterfaces.ESTWStellwerk;
using ESTW.Server.Interfaces.CmdLineMgr;

using System.Windows.Forms;

namespace ESTW.Plugin
{
    public interface IPlugin
    {
        string GetInterfaceVersion();
        void OnConnection(IInterfaceContainer interfaceContainer, System.Windows.Forms.Form mainform);
        void OnStartupComplete(IServerDispatch serverDispatch, Guid individualGuid);
        void OnBeginShutdown(bool notStop);
        void OnDisconnection();
    }
}
