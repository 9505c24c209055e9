/*
 * Cluster server operations: updating an ESTW from another cluster URL, checking update permission
 * and existing logins, reporting its own URL, and passing on changed train data. The last method
 * also requires a SecureString admin argument.
 */
using System;
using ESTW.ClientServerInterfaces.ESTWStellwerk;
using ESTW.ClientServerInterfaces.ESTWServer;
using ESTW.ClientServerInterfaces.FahrzeugSteuerung;
using System.Security;

namespace ESTW.ClientServerInterfaces {
   public interface IClusterEstwServer {
     string UpdateEstwFromClusterServer(IEstwSelectStateContainer ifcEstwSelectStateContainer, IEstwMonitorViewContainer ifcEstwMonitorViewContainer, string strClusterUrl, bool removeClusterServerPermanentTillNextProgramstart);
     bool IsEstwUpdateAllowed(Guid userId, string strPathName);
     bool CheckUserLoginExist(Guid estwGuid);
     string GetUrl();
     void SendChangedZugdaten(IZugdaten zugdaten);
     bool ClusterServerUpdateZugdatenToServerThread(IZugdaten zugdaten, SecureString admin);
   }
}
