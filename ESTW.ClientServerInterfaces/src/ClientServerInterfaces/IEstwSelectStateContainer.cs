/*
 * List of running ESTW entries (IEstwSelection) that can be reached by index or by ESTW GUID. It
 * exposes a ReaderWriterLockSlim for callers and takes a trace file through SetTraceFile. It
 * offers add, replace, remove and whole-container merge operations, some of them with a trace
 * flag.
 */
using System;
using ESTW.ClientServerInterfaces.TraceFile;

namespace ESTW.ClientServerInterfaces
{
    /// <summary>
    /// Represents a list of Running Estw processes
    /// </summary>
    public interface IEstwSelectStateContainer : IClientServerMessage, ICloneable
    {
        void SetTraceFile(ITraceFile ifcTraceFile);

        System.Threading.ReaderWriterLockSlim GetReaderWriterLock();

        int GetCount();

        void ReplaceEstw(IEstwSelection ifcOldEstwSelection, IEstwSelection ifcNewEstwSelection);
        IEstwSelection GetEstw(int offset);

        void AddEstw(IEstwSelection ifcEstwSelection, bool bTrace);

        void AddEstwContainer(IEstwSelectStateContainer ifcEstwSelectStateContainer, bool bTrace);

        void RemoveEstw(IEstwSelection ifcEstwSelection, Boolean trace);

        void RemoveEstw(Guid estwGuid);

        void Clear();

        Boolean DoesEstwExist(Guid estwGuid);

        IEstwSelection GetEstw(Guid estwGuid);
    }
}
