using System;
using System.Collections.Generic;
using System.Security;
using ESTW.ClientServerInterfaces.TraceFile;

namespace ESTW.ClientServerInterfaces
{
    /// <summary>
    /// represents the front end of the application.
    /// </summary>
    public interface IEstwFrontEnd
    {
        /// <summary>
        /// Check liveness of server.
        /// </summary>
        long LifeCheck();

        /// <summary>
        /// sends a command to the server
        /// </summary>
        /// <param name="strCmd">strCmd (i.e. commandline)</param>
        /// <param name="eStw"> the ESTW process in the server for this command</param>
        /// <param name="strEstwName"> the ESTW process in the server for this command</param>
        /// <returns>returns an IEstwKommandoAntwort object</returns>
        IEstwKommandoAntwort ProcessCmd(Guid remotingId, Guid eStw, string strCmd, string strEstwName);

        /// <summary>
        /// Reads an ESTW file on the server by path and returns its raw bytes. The admin password
        /// travels as a SecureString, not a plain string.
        /// </summary>
        byte[] ReceiveEstwFromFile(string strPathName, SecureString admin);

        /// <summary>
        /// save the trace file, create a new one, write it to the server
        /// </summary>
        bool SnapshotTracefile(Guid remotingId);

        /// <summary>
        /// returns all bytes of the specified Tracefile
        /// </summary>
        byte[] ReceiveTracefileBytes(int offset, Guid remotingId);

        /// <summary>
        /// Loads the ESTW file at the given path and swaps it in for the running one. The result is
        /// a status text, like SendEstwFileBytes.
        /// </summary>
        string LoadAndExchangeEstwFromFile(string strPathName, SecureString admin);

        /// <summary>
        /// transfer bytes of a new ESTW file to the server. the offset is the array position of the first byte sent.
        ///
        /// the server checks whether the estw corresponding to the new file name is already in the list of the managed estws.
        /// if yes, its removed in the EstwList2 and an new estw entry is added with the new file name and the new path.
        /// returns with ErrorNr.Success if all worked correct.
        /// </summary>
        string SendEstwFileBytes(byte[] bytes, int offset, Guid remotingId);

        /// <summary>
        /// Send the name of the ESTW file only, if the file already exists at the server.
        /// The Server compares the filename with the existing ones and returns with an error if it doesnt exist.
        /// returns with ErrorNr.Success if all worked correct.
        /// </summary>
        string SendEstwFile(string strPathName, Guid userId, Guid remotingId);

        /// <summary>
        /// Lists all ESTW file names on the server
        /// </summary>
        /// <param name="admin">admin password</param>
        string[] ListEstwFiles(SecureString admin);

        /// <summary>
        ///  returns an object of IClientServerDataproviderMessage that describes all Gleis objects
        /// </summary>
        IClientServerDataproviderMessage GetAllGleisDataprovider(
            Guid remotingId,
            Guid eStw,
            string strEstwMonitorViewStellbefehl,
            MonitorBildType eStwMonitorBildType,
            string nickname);

        /// <summary>
        /// Every GetAll...Dataprovider call names its monitor view by the same four values:
        /// remotingId, eStw, Stellbefehl and MonitorBildType. Keep them consistent across calls, or
        /// the server resolves a different view.
        /// </summary>
        IClientServerDataproviderMessage GetAllWeichenDataprovider(
            Guid remotingId,
            Guid eStw,
            string strEstwMonitorViewStellbefehl,
            MonitorBildType eStwMonitorBildType);

        IClientServerDataproviderMessage GetAllKreuzungDataprovider(
            Guid remotingId,
            Guid eStw,
            string strEstwMonitorViewStellbefehl,
            MonitorBildType eStwMonitorBildType);

        IClientServerDataproviderMessage GetAllGsDataprovider(
            Guid remotingId,
            Guid eStw,
            string strEstwMonitorViewStellbefehl,
            MonitorBildType eStwMonitorBildType);

        IClientServerDataproviderMessage GetAllPrellbockDataprovider(
            Guid remotingId,
            Guid eStw,
            string strEstwMonitorViewStellbefehl,
            MonitorBildType eStwMonitorBildType);

        IClientServerDataproviderMessage GetAllTextDataprovider(
            Guid remotingId,
            Guid eStw,
            string strEstwMonitorViewStellbefehl,
            MonitorBildType eStwMonitorBildType);

        IClientServerDataproviderMessage GetAllHvHauptsignalDataprovider(
            Guid remotingId,
            Guid eStw,
            string strEstwMonitorViewStellbefehl,
            MonitorBildType eStwMonitorBildType);

        IClientServerDataproviderMessage GetAllSperrsignalDataprovider(
            Guid remotingId,
            Guid eStw,
            string strEstwMonitorViewStellbefehl,
            MonitorBildType eStwMonitorBildType);

        IClientServerDataproviderMessage GetAllZugstrassenStartDataprovider(
            Guid remotingId,
            Guid eStw,
            string strEstwMonitorViewStellbefehl,
            MonitorBildType eStwMonitorBildType);

        IClientServerDataproviderMessage GetAllRangierstrassenStartDataprovider(
            Guid remotingId,
            Guid eStw,
            string strEstwMonitorViewStellbefehl,
            MonitorBildType eStwMonitorBildType);

        IClientServerDataproviderMessage GetAllSchaltmittelDataprovider(
            Guid remotingId,
            Guid eStw,
            string strEstwMonitorViewStellbefehl,
            MonitorBildType eStwMonitorBildType);

        IClientServerDataproviderMessage GetAllRelaisblockDataprovider(
            Guid remotingId,
            Guid eStw,
            string strEstwMonitorViewStellbefehl,
            MonitorBildType eStwMonitorBildType);

        IClientServerDataproviderMessage GetAllErlaubnisDataprovider(
            Guid remotingId,
            Guid eStw,
            string strEstwMonitorViewStellbefehl,
            MonitorBildType eStwMonitorBildType);

        IClientServerDataproviderMessage GetAllZnDataProvider(
            Guid remotingId,
            Guid eStw,
            string strEstwMonitorViewStellbefehl,
            MonitorBildType eStwMonitorBildType);

        IClientServerDataproviderMessage GetAllBahnsteigDataprovider(
            Guid remotingId,
            Guid eStw,
            string strEstwMonitorViewStellbefehl,
            MonitorBildType eStwMonitorBildType);

        IClientServerDataproviderMessage GetAllBahnuebergangDataprovider(
            Guid remotingId,
            Guid eStw,
            string strEstwMonitorViewStellbefehl,
            MonitorBildType eStwMonitorBildType);

        IClientServerDataproviderMessage GetAllFuemDataprovider(
            Guid remotingId,
            Guid eStw,
            string strEstwMonitorViewStellbefehl,
            MonitorBildType eStwMonitorBildType);

        IClientServerDataproviderMessage GetAllZfmDataprovider(
            Guid remotingId,
            Guid eStw,
            string strEstwMonitorViewStellbefehl,
            MonitorBildType eStwMonitorBildType);

        /// <summary>
        /// Pictures come in chunks. iStartOffset is where the next request continues, so a client
        /// loops until the server has no more data.
        /// </summary>
        IClientServerDataproviderMessage GetAllPictureDataprovider(
            Guid remotingId,
            Guid eStw,
            string strEstwMonitorViewStellbefehl,
            MonitorBildType eStwMonitorBildType,
            int iStartOffset);

        IClientServerDataproviderMessage GetAllSignalDataprovider(
            Guid remotingId,
            Guid eStw,
            string strEstwMonitorViewStellbefehl,
            MonitorBildType eStwMonitorBildType);

        IClientServerDataproviderMessage GetAllKsSignalDataprovider(
            Guid remotingId,
            Guid eStw,
            string strEstwMonitorViewStellbefehl,
            MonitorBildType eStwMonitorBildType);

        /// <summary>
        /// This is the only provider call without a view key, because it describes the connection
        /// and not a monitor view.
        /// </summary>
        IClientServerDataproviderMessage GetServerConnection();

        /// <summary>
        /// Routes are paged by iStartOffset in the same way as pictures.
        /// </summary>
        IClientServerDataproviderMessage GetAllFahrwegDataprovider(
            Guid remotingId,
            Guid eStw,
            string strEstwMonitorViewStellbefehl,
            MonitorBildType eStwMonitorBildType,
            int iStartOffset);

        /// <summary>
        /// eStws lists all interlockings shown in the view, and eStw is only the primary one.
        /// requestCounter ties a reply to the request that caused it, so the caller can drop late
        /// answers.
        /// </summary>
        ESTW.ClientServerInterfaces.ESTWStellwerk.ObjectAttributes GetObjectAttributes(
            Guid remotingId,
            Guid eStw,
            List<Guid> eStws,
            string strEstwMonitorViewStellbefehl,
            MonitorBildType eStwMonitorBildType,
            long requestCounter);

        /// <summary>
        /// strCmdLine is the command text for which the selectable route elements are wanted.
        /// </summary>
        ESTW.ClientServerInterfaces.ESTWStellwerk.IFahrwegSelectionAttribute[] GetFahrwegSelection(
            Guid remotingId,
            Guid eStw,
            List<Guid> eStws,
            string strCmdLine);

        /// <summary>
        /// Used when one monitor view is opened more than once. The server copies the existing
        /// object attributes to the new remotingId instead of building them again.
        /// </summary>
        void CopyAllObjectAttributesToRemotingId(
            Guid remotingId,
            Guid eStw,
            List<Guid> eStws,
            string strEstwMonitorViewStellbefehl,
            MonitorBildType eStwMonitorBildType);

        /// <summary>
        /// Ends the server updates for the view named by these four key values. After this call, no
        /// further updates should be expected for it.
        /// </summary>
        void StopActualization(Guid remotingId, Guid eStw, string strEstwMonitorViewStellbefehl, MonitorBildType eStwMonitorBildType);
    }
}
