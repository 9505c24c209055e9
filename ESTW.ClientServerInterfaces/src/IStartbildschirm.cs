using System;
using System.Security;
using ESTW.Client.Interfaces.CmdLineMgr;
using ESTW.ClientServerInterfaces;
using ESTW.ClientServerInterfaces.ESTWClient;
using ESTW.ClientServerInterfaces.ESTWServer;
using ESTW.ClientServerInterfaces.FahrzeugSteuerung;

namespace ESTW {
   /// <summary>
   /// Extends IReadSymbolfile with login, user and remoting ids, a proxy cache, command-line
   /// settings, message boxes and opening the Tfz control dialog.
   /// </summary>
   public interface IStartbildschirm : IReadSymbolfile {
      void DeleteConnectionData();
      Guid GetRemotingId();
      Guid GetUserId();
      TransferEstwLokProxy GetTransferEstwLok();
      bool GetServerLogonExist();
      /// <summary>
      /// RegisterType, StoreProxy, GetStoredProxy and RemoveProxy all key on the same pair of
      /// server type and ESTW URL.
      /// </summary>
      void RegisterType(Type serverType, string estwUrl);
      object GetStoredProxy(Type serverType, string estwUrl);
      void StoreProxy(Type serverType, string estwUrl, object proxy);
      void ShowMessageBox(string strTitle, string strMessage);
      void RemoveProxy(Type serverType, string estwUrl);
      /// <summary>
      /// Reports success as bool; the reason is delivered through the out FailureReason parameter.
      /// </summary>
      bool Login(out FailureReason failure);
      ICmdLineMgr GetCmdLineMgr();
      UserLogonLogoffProxy GetUserLogonLogoff();
      string GetNickName();
      void TfzSteuerungHauptDialogAnzeigen(F3Herkunft f3Herkunft, string strDevideId);
   }
}
