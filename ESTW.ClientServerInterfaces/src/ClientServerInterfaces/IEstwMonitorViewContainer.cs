/*
 * Contracts around collections of monitor pictures. IEstwMonitorViewContainer holds
 * IEstwMonitorBild entries and reaches them by index through GetCount and GetEstwMonitorView(int),
 * or by session, ESTW, Stellbefehl and type. It adds and removes entries with trace output, and
 * claims a picture for a user through UseEstwMonitorView. IMultipleEstwPerViewMessage carries the
 * ESTWs of one view. IEstwMonitorbild is the window-side contract for commands and train and
 * signal box searches.
 */
using System;
using ESTW.ClientServerInterfaces.FahrzeugSteuerung;

namespace ESTW.ClientServerInterfaces
{
    /// <summary>
    /// represents a monitor image
    /// </summary>
    public interface IEstwMonitorViewContainer : IClientServerMessage, ICloneable
    {
        /// <summary>
        /// Returns the container's lock so a caller can hold it across several calls, such as
        /// GetCount followed by a GetEstwMonitorView(int) loop.
        /// </summary>
        System.Threading.ReaderWriterLockSlim GetReaderWriterLock();

        int GetCount();

        IEstwMonitorBild GetEstwMonitorView(int offset);

        IEstwMonitorBild GetEstwMonitorView(Guid remotingId, Guid eStw, string strEstwMonitorViewStellbefehl, MonitorBildType eStwMonitorBildType);

        /// <summary>
        /// check if already existing
        /// then add
        /// </summary>
        void AddEstwMonitorView(IEstwMonitorBild ifcEstwMonitorBild, bool bTrace, Guid estw, TraceFile.ITraceFile ifcTraceFile);

        void AddEstwMonitorViewContainer(IEstwMonitorViewContainer ifcEstwMonitorViewContainer, bool bTrace, TraceFile.ITraceFile ifcTraceFile);

        void RemoveEstwMonitorView(Guid estwGuid, TraceFile.ITraceFile ifcTraceFile);

        void RemoveEstwMonitorView(Guid estwGuid, TraceFile.ITraceFile ifcTraceFile, MonitorBildType estwMonitorBildType);

        /// <summary>
        /// Claims a picture for a user. The bFdl flag and the nickname come with the user and
        /// session IDs, and the result is a FailureReason, whose values include
        /// MonitorbildUsedByOtherUser and MonitorbildBereitsAufgeschaltet.
        /// </summary>
        ESTW.ClientServerInterfaces.ESTWServer.FailureReason UseEstwMonitorView(Guid userId, Guid remotingId, Guid eStw, string stellbefehl, MonitorBildType type, bool bFdl, string nickName, TraceFile.ITraceFile ifcTraceFile);

        Guid[] GetAllExistingUserId();

        void Clear(TraceFile.ITraceFile ifcTraceFile);


        /// <summary>
        /// The call passes in retvalues and returns only a FailureReason, so any ESTW list for the
        /// view comes back through that object.
        /// </summary>
        ESTW.ClientServerInterfaces.ESTWServer.FailureReason GetMultipleEstwPerView(
            IMultipleEstwPerViewMessage retvalues,
            Guid eStw,
            string strMonitorbildStellbefehl,
            MonitorBildType eStwMonitorBildType,
            TraceFile.ITraceFile ifcTraceFile);


    }
    public interface IMultipleEstwPerViewMessage : IClientServerMessage, ICloneable
    {
        Guid Estw1 { get; set; }
        System.Collections.Generic.List<Guid> Estws { get; set; }        // List for index 2 Estw, 0 For Estw1, ...
        System.Collections.Generic.List<string> EstwNumbers { get; set; }     // EstwNumbers for index 2 Estw, 0 For Estw1, ...
    }
    public interface IEstwMonitorbild
    {

        int MonitorbildIndex { get; }
        bool IsTopLevelWindow();

        void LupeEingabefeld_AktualizeKFGrey(object o, EventArgs empty);
        /// <summary>
        /// Starts a train position search. Results come back through del as
        /// UpdateZugPositionSuchenDelegate batches, and StopZugPositionSuche ends the search.
        /// </summary>
        void ZugPositionSuchen(
            UpdateZugPositionSuchenDelegate del,
            Zuggattung[] zuggattungen,
            StandortType[] standorte,
            string[] stellwerke,
            EpocheType[] epochen,
            ZugType[] zugtypen,
            StellwerksucheType stwsuche,
            string zugNr,
            ZugNummernSucheType zugNrSuche,
            string tfzBezeichnung,
            string wagenBezeichnung);
        void StopZugPositionSuche();
        void AlleStellwerkeSuchen(UpdateStellwerkeSuchenDelegate updateStellwerkeSuchenDelegate);

        MonitorBildType MonitorBildType { get; }
        void CmdSetzen(string kommando);
    }
}
