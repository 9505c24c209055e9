/*
 * Holds a thread-safe collection of monitor views (IEstwMonitorBild), together with a success
 * state and a version counter. Each view is stored under a text key made of its Stellbefehl, one
 * unit GUID and its MonitorBildType. Views enter one at a time through AddEstwMonitorView, which
 * files a view only under the slot GUID that equals the given unit. They also enter in bulk
 * through AddEstwMonitorViewContainer and the copy constructor, which both use each view's
 * OriginalGuid. Lookups, removals, user claims through UseEstwMonitorView and the multi-unit query
 * all scan entries or rebuild keys in that same format. Every add, Clear and every removal that
 * gets past its empty-GUID check raises Timestamp, and a ReaderWriterLockSlim that is not
 * serialized and is recreated on demand guards Timestamp and the claim logic.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using ESTW.ClientServerInterfaces.ESTWServer;
using ESTW.ClientServerInterfaces.TraceFile;

namespace ESTW.ClientServerInterfaces
{
    /// <summary>
    /// MessageObjekt für den Datenaustausch der Monitorbilder-Ansichten
    /// </summary>
    [Serializable]
    public sealed class EstwMonitorViewContainer :
        IEstwMonitorViewContainer
    {
        /// <summary>
        /// Maps a key built as Stellbefehl + unit GUID + MonitorBildType to the view object itself.
        /// String.Concat writes the GUID in its hyphenated text form and the type as its member
        /// name. One object can sit under several keys only if it was added for several units.
        /// Every lookup and removal in this class must rebuild keys in exactly this order and
        /// format.
        /// </summary>
        private readonly ConcurrentDictionary<string, IEstwMonitorBild> m_htEstwMonitorView;
        /// <summary>
        /// Version value behind Timestamp. The class writes it only through the Timestamp setter,
        /// fed with DateTime.Now.Ticks or with the source's value when copying, and each write
        /// raises it by at least one.
        /// </summary>
        private long m_nTicksSince1970;
        /// <summary>
        /// Status carried along with the container. It starts as Success and changes only through
        /// SuccessState or when the copy constructor copies it.
        /// </summary>
        private FailureReason m_successState = FailureReason.Success;

        /// <summary>
        /// Marked NonSerialized, so a deserialized container arrives with this field null, because
        /// binary deserialization runs neither constructors nor field initializers. For that reason
        /// every member that uses the lock creates a new one first when the field is null.
        /// SupportsRecursion lets a thread that already holds the write lock, for example through
        /// GetReaderWriterLock, still call Timestamp.
        /// </summary>
        [NonSerialized] private ReaderWriterLockSlim m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);

        /// <summary>
        /// Konstruktor
        /// </summary>
        public EstwMonitorViewContainer()
        {
            // Starts empty; views enter only through the add methods and the copy constructor.
            m_htEstwMonitorView = new ConcurrentDictionary<string, IEstwMonitorBild>();
            if (null == m_rwl)
            {
                m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
            }
        }

        /// <summary>
        /// Copy constructor used by Clone. It copies SuccessState and Timestamp, then clones each
        /// view of the source by offset and files each clone under its own OriginalGuid. A view
        /// whose slots do not include its OriginalGuid is therefore not carried over.
        /// </summary>
        internal EstwMonitorViewContainer(IEstwMonitorViewContainer copyObject)
        {
            m_htEstwMonitorView = new ConcurrentDictionary<string, IEstwMonitorBild>();
            if (null == m_rwl)
            {
                m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
            }
            m_successState = copyObject.SuccessState;
            // Goes through the setter against a zero field: a positive source value is taken as
            // is, while zero or a negative value gives 1. Each AddEstwMonitorView call below
            // writes Timestamp again with the current ticks. Once any view is copied, the result
            // is at least the current tick count and above the copied value, not an exact copy.
            Timestamp = copyObject.Timestamp;
            // The count is read once and the loop then fetches views by offset. If the source is
            // this class, each GetEstwMonitorView(int) call walks the source from its start, so
            // copying n views takes on the order of n squared steps.
            int nCount = copyObject.GetCount();
            for (int i = 0; i < nCount; ++i)
            {
                IEstwMonitorBild ifc = copyObject.GetEstwMonitorView(i);
                // A null at an offset is skipped rather than filed.
                if (null != ifc)
                {
                    IEstwMonitorBild newFdlView = (IEstwMonitorBild)ifc.Clone();
                    // Passing false and no trace file keeps the copy silent. OriginalGuid decides
                    // which slot key the clone is filed under.
                    AddEstwMonitorView(newFdlView, false, newFdlView.OriginalGuid);
                }
            }
        }

        /// <summary>
        /// Hält den Erfolgszustand zurück
        /// </summary>
        public FailureReason SuccessState
        {
            get { return m_successState; }
            set { m_successState = value; }
        }

        /// <summary>
        /// Eine Art Versionsnummer des Containers
        /// </summary>
        public long Timestamp
        {
            get
            {
                long retVal;
                try
                {
                    if (null == m_rwl)
                    {
                        m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                    }
                    // Polls in 10 ms attempts until the read lock is granted and never gives up. A
                    // thread that keeps the write lock for long therefore stalls every reader
                    // here.
                    bool bLock;
                    do
                    {
                        bLock = m_rwl.TryEnterReadLock(10);
                    } while (!bLock);
                    retVal = m_nTicksSince1970;
                }
                finally
                {
                    // Released in finally, so an exception after the lock was taken still frees
                    // it.
                    m_rwl.ExitReadLock();
                }
                return retVal;
            }
            set
            {
                try
                {
                    if (null == m_rwl)
                    {
                        m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                    }
                    bool bLock;
                    // Same unbounded 10 ms polling, here for the write lock.
                    do
                    {
                        bLock = m_rwl.TryEnterWriteLock(10);
                    } while (!bLock);
                    // Each write moves the value forward: a value not above the current one only
                    // bumps it by one, and a larger value is taken as is. Example: with 500
                    // stored, setting 400 or 500 gives 501, and setting 600 gives 600. Two writes
                    // within the same clock tick therefore still give two different values, so a
                    // reader comparing timestamps sees every change.
                    if (value <= m_nTicksSince1970)
                    {
                        ++m_nTicksSince1970;
                    }
                    else
                    {
                        m_nTicksSince1970 = value;
                    }
                }
                finally
                {
                    m_rwl.ExitWriteLock();
                }
            }
        }

        /// <summary>
        /// Fügt eine Monitorbild Ansicht zum Container hinzu
        /// </summary>
        /// <param name="ifcEstwMonitorBild">das hinzugefügte Monitorbild</param>
        /// <param name="bTrace">Wird in den Tracelogger geschrieben</param>
        /// <param name="estw">Zieleinheit, für das Monitorbild</param>
        public void AddEstwMonitorView(IEstwMonitorBild ifcEstwMonitorBild
            , bool bTrace, Guid estw
            , ITraceFile ifcTraceFile = null
            )
        {
            // A null view is rejected before anything is traced or stored.
            if (null == ifcEstwMonitorBild)
            {
                throw new ArgumentNullException("ifcEstwMonitorBild", strings.ArgumentNullException_Errortext);
            }
            // Tracing needs both a trace file and bTrace; if either is missing it is skipped, and
            // the view is stored either way.
            if (null != ifcTraceFile)
            {
                if (bTrace)
                {
                    // The message names the view's Id, Name, Stellbefehl and type, but not the
                    // estw argument.
                    string strMsg = String.Format("AddESTWMonitorView ID: {0} called. Name: {1} Stellbefehl: {2} ViewType: {3}", ifcEstwMonitorBild.Id, ifcEstwMonitorBild.Name, ifcEstwMonitorBild.Stellbefehl, ifcEstwMonitorBild.MonitorBildType);
                    ifcTraceFile.TraceToFile(TraceKategorie.Monitorbilder, TraceLevel.Information, DateTime.Now
    , "ESTWMonitorViewContainer", strMsg);
                }
            }
            // Each of the fifty slots Estw1 to Estw50 is checked the same way: empty slots are
            // skipped, and a slot equal to estw files the view under Stellbefehl + that GUID +
            // MonitorBildType. So estw chooses which of the view's units it is registered for. If
            // estw is Guid.Empty or appears in no slot, nothing is stored, though Timestamp still
            // advances at the end.
            if (!ifcEstwMonitorBild.Estw1.Equals(Guid.Empty))
            {
                if (estw.Equals(ifcEstwMonitorBild.Estw1))
                {
                    // Example of the key: Stellbefehl "W1", a slot GUID and a type member T
                    // concatenate to "W1", then the GUID's hyphenated text, then "T".
                    // GetEstwMonitorView(Guid, Guid, string, MonitorBildType) rebuilds this exact
                    // string.
                    string strTmp = String.Concat(ifcEstwMonitorBild.Stellbefehl, ifcEstwMonitorBild.Estw1, ifcEstwMonitorBild.MonitorBildType);
                    // TryAdd never overwrites, so an existing entry under the key is removed
                    // first. The newest view for a key replaces the old one.
                    if (m_htEstwMonitorView.ContainsKey(strTmp))
                    {
                        m_htEstwMonitorView.TryRemove(strTmp, out _);
                    }
                    m_htEstwMonitorView.TryAdd(strTmp, ifcEstwMonitorBild);
                }
            }
            // Slot 2 repeats the pattern. A slot only matches when it equals estw, so every
            // matching slot gives the same key. A view that lists estw in several slots is
            // therefore still stored once, with the later slots merely replacing it with itself.
            if (!ifcEstwMonitorBild.Estw2.Equals(Guid.Empty))
            {
                if (estw.Equals(ifcEstwMonitorBild.Estw2))
                {
                    string strTmp = String.Concat(ifcEstwMonitorBild.Stellbefehl, ifcEstwMonitorBild.Estw2, ifcEstwMonitorBild.MonitorBildType);
                    if (m_htEstwMonitorView.ContainsKey(strTmp))
                    {
                        m_htEstwMonitorView.TryRemove(strTmp, out _);
                    }
                    m_htEstwMonitorView.TryAdd(strTmp, ifcEstwMonitorBild);
                }
            }
            if (!ifcEstwMonitorBild.Estw3.Equals(Guid.Empty))
            {
                if (estw.Equals(ifcEstwMonitorBild.Estw3))
                {
                    string strTmp = String.Concat(ifcEstwMonitorBild.Stellbefehl, ifcEstwMonitorBild.Estw3, ifcEstwMonitorBild.MonitorBildType);
                    if (m_htEstwMonitorView.ContainsKey(strTmp))
                    {
                        m_htEstwMonitorView.TryRemove(strTmp, out _);
                    }
                    m_htEstwMonitorView.TryAdd(strTmp, ifcEstwMonitorBild);
                }
            }
            if (!ifcEstwMonitorBild.Estw4.Equals(Guid.Empty))
            {
                if (estw.Equals(ifcEstwMonitorBild.Estw4))
                {
                    string strTmp = String.Concat(ifcEstwMonitorBild.Stellbefehl, ifcEstwMonitorBild.Estw4, ifcEstwMonitorBild.MonitorBildType);
                    if (m_htEstwMonitorView.ContainsKey(strTmp))
                    {
                        m_htEstwMonitorView.TryRemove(strTmp, out _);
                    }
                    m_htEstwMonitorView.TryAdd(strTmp, ifcEstwMonitorBild);
                }
            }
            if (!ifcEstwMonitorBild.Estw5.Equals(Guid.Empty))
            {
                if (estw.Equals(ifcEstwMonitorBild.Estw5))
                {
                    string strTmp = String.Concat(ifcEstwMonitorBild.Stellbefehl, ifcEstwMonitorBild.Estw5, ifcEstwMonitorBild.MonitorBildType);
                    if (m_htEstwMonitorView.ContainsKey(strTmp))
                    {
                        m_htEstwMonitorView.TryRemove(strTmp, out _);
                    }
                    m_htEstwMonitorView.TryAdd(strTmp, ifcEstwMonitorBild);
                }
            }
            if (!ifcEstwMonitorBild.Estw6.Equals(Guid.Empty))
            {
                if (estw.Equals(ifcEstwMonitorBild.Estw6))
                {
                    string strTmp = String.Concat(ifcEstwMonitorBild.Stellbefehl, ifcEstwMonitorBild.Estw6, ifcEstwMonitorBild.MonitorBildType);
                    if (m_htEstwMonitorView.ContainsKey(strTmp))
                    {
                        m_htEstwMonitorView.TryRemove(strTmp, out _);
                    }
                    m_htEstwMonitorView.TryAdd(strTmp, ifcEstwMonitorBild);
                }
            }
            if (!ifcEstwMonitorBild.Estw7.Equals(Guid.Empty))
            {
                if (estw.Equals(ifcEstwMonitorBild.Estw7))
                {
                    string strTmp = String.Concat(ifcEstwMonitorBild.Stellbefehl, ifcEstwMonitorBild.Estw7, ifcEstwMonitorBild.MonitorBildType);
                    if (m_htEstwMonitorView.ContainsKey(strTmp))
                    {
                        m_htEstwMonitorView.TryRemove(strTmp, out _);
                    }
                    m_htEstwMonitorView.TryAdd(strTmp, ifcEstwMonitorBild);
                }
            }
            if (!ifcEstwMonitorBild.Estw8.Equals(Guid.Empty))
            {
                if (estw.Equals(ifcEstwMonitorBild.Estw8))
                {
                    string strTmp = String.Concat(ifcEstwMonitorBild.Stellbefehl, ifcEstwMonitorBild.Estw8, ifcEstwMonitorBild.MonitorBildType);
                    if (m_htEstwMonitorView.ContainsKey(strTmp))
                    {
                        m_htEstwMonitorView.TryRemove(strTmp, out _);
                    }
                    m_htEstwMonitorView.TryAdd(strTmp, ifcEstwMonitorBild);
                }
            }
            if (!ifcEstwMonitorBild.Estw9.Equals(Guid.Empty))
            {
                if (estw.Equals(ifcEstwMonitorBild.Estw9))
                {
                    string strTmp = String.Concat(ifcEstwMonitorBild.Stellbefehl, ifcEstwMonitorBild.Estw9, ifcEstwMonitorBild.MonitorBildType);
                    if (m_htEstwMonitorView.ContainsKey(strTmp))
                    {
                        m_htEstwMonitorView.TryRemove(strTmp, out _);
                    }
                    m_htEstwMonitorView.TryAdd(strTmp, ifcEstwMonitorBild);
                }
            }
            if (!ifcEstwMonitorBild.Estw10.Equals(Guid.Empty))
            {
                if (estw.Equals(ifcEstwMonitorBild.Estw10))
                {
                    string strTmp = String.Concat(ifcEstwMonitorBild.Stellbefehl, ifcEstwMonitorBild.Estw10, ifcEstwMonitorBild.MonitorBildType);
                    if (m_htEstwMonitorView.ContainsKey(strTmp))
                    {
                        m_htEstwMonitorView.TryRemove(strTmp, out _);
                    }
                    m_htEstwMonitorView.TryAdd(strTmp, ifcEstwMonitorBild);
                }
            }
            if (!ifcEstwMonitorBild.Estw11.Equals(Guid.Empty))
            {
                if (estw.Equals(ifcEstwMonitorBild.Estw11))
                {
                    string strTmp = String.Concat(ifcEstwMonitorBild.Stellbefehl, ifcEstwMonitorBild.Estw11, ifcEstwMonitorBild.MonitorBildType);
                    if (m_htEstwMonitorView.ContainsKey(strTmp))
                    {
                        m_htEstwMonitorView.TryRemove(strTmp, out _);
                    }
                    m_htEstwMonitorView.TryAdd(strTmp, ifcEstwMonitorBild);
                }
            }
            if (!ifcEstwMonitorBild.Estw12.Equals(Guid.Empty))
            {
                if (estw.Equals(ifcEstwMonitorBild.Estw12))
                {
                    string strTmp = String.Concat(ifcEstwMonitorBild.Stellbefehl, ifcEstwMonitorBild.Estw12, ifcEstwMonitorBild.MonitorBildType);
                    if (m_htEstwMonitorView.ContainsKey(strTmp))
                    {
                        m_htEstwMonitorView.TryRemove(strTmp, out _);
                    }
                    m_htEstwMonitorView.TryAdd(strTmp, ifcEstwMonitorBild);
                }
            }
            if (!ifcEstwMonitorBild.Estw13.Equals(Guid.Empty))
            {
                if (estw.Equals(ifcEstwMonitorBild.Estw13))
                {
                    string strTmp = String.Concat(ifcEstwMonitorBild.Stellbefehl, ifcEstwMonitorBild.Estw13, ifcEstwMonitorBild.MonitorBildType);
                    if (m_htEstwMonitorView.ContainsKey(strTmp))
                    {
                        m_htEstwMonitorView.TryRemove(strTmp, out _);
                    }
                    m_htEstwMonitorView.TryAdd(strTmp, ifcEstwMonitorBild);
                }
            }
            if (!ifcEstwMonitorBild.Estw14.Equals(Guid.Empty))
            {
                if (estw.Equals(ifcEstwMonitorBild.Estw14))
                {
                    string strTmp = String.Concat(ifcEstwMonitorBild.Stellbefehl, ifcEstwMonitorBild.Estw14, ifcEstwMonitorBild.MonitorBildType);
                    if (m_htEstwMonitorView.ContainsKey(strTmp))
                    {
                        m_htEstwMonitorView.TryRemove(strTmp, out _);
                    }
                    m_htEstwMonitorView.TryAdd(strTmp, ifcEstwMonitorBild);
                }
            }
            if (!ifcEstwMonitorBild.Estw15.Equals(Guid.Empty))
            {
                if (estw.Equals(ifcEstwMonitorBild.Estw15))
                {
                    string strTmp = String.Concat(ifcEstwMonitorBild.Stellbefehl, ifcEstwMonitorBild.Estw15, ifcEstwMonitorBild.MonitorBildType);
                    if (m_htEstwMonitorView.ContainsKey(strTmp))
                    {
                        m_htEstwMonitorView.TryRemove(strTmp, out _);
                    }
                    m_htEstwMonitorView.TryAdd(strTmp, ifcEstwMonitorBild);
                }
            }
            if (!ifcEstwMonitorBild.Estw16.Equals(Guid.Empty))
            {
                if (estw.Equals(ifcEstwMonitorBild.Estw16))
                {
                    string strTmp = String.Concat(ifcEstwMonitorBild.Stellbefehl, ifcEstwMonitorBild.Estw16, ifcEstwMonitorBild.MonitorBildType);
                    if (m_htEstwMonitorView.ContainsKey(strTmp))
                    {
                        m_htEstwMonitorView.TryRemove(strTmp, out _);
                    }
                    m_htEstwMonitorView.TryAdd(strTmp, ifcEstwMonitorBild);
                }
            }
            if (!ifcEstwMonitorBild.Estw17.Equals(Guid.Empty))
            {
                if (estw.Equals(ifcEstwMonitorBild.Estw17))
                {
                    string strTmp = String.Concat(ifcEstwMonitorBild.Stellbefehl, ifcEstwMonitorBild.Estw17, ifcEstwMonitorBild.MonitorBildType);
                    if (m_htEstwMonitorView.ContainsKey(strTmp))
                    {
                        m_htEstwMonitorView.TryRemove(strTmp, out _);
                    }
                    m_htEstwMonitorView.TryAdd(strTmp, ifcEstwMonitorBild);
                }
            }
            if (!ifcEstwMonitorBild.Estw18.Equals(Guid.Empty))
            {
                if (estw.Equals(ifcEstwMonitorBild.Estw18))
                {
                    string strTmp = String.Concat(ifcEstwMonitorBild.Stellbefehl, ifcEstwMonitorBild.Estw18, ifcEstwMonitorBild.MonitorBildType);
                    if (m_htEstwMonitorView.ContainsKey(strTmp))
                    {
                        m_htEstwMonitorView.TryRemove(strTmp, out _);
                    }
                    m_htEstwMonitorView.TryAdd(strTmp, ifcEstwMonitorBild);
                }
            }
            if (!ifcEstwMonitorBild.Estw19.Equals(Guid.Empty))
            {
                if (estw.Equals(ifcEstwMonitorBild.Estw19))
                {
                    string strTmp = String.Concat(ifcEstwMonitorBild.Stellbefehl, ifcEstwMonitorBild.Estw19, ifcEstwMonitorBild.MonitorBildType);
                    if (m_htEstwMonitorView.ContainsKey(strTmp))
                    {
                        m_htEstwMonitorView.TryRemove(strTmp, out _);
                    }
                    m_htEstwMonitorView.TryAdd(strTmp, ifcEstwMonitorBild);
                }
            }
            if (!ifcEstwMonitorBild.Estw20.Equals(Guid.Empty))
            {
                if (estw.Equals(ifcEstwMonitorBild.Estw20))
                {
                    string strTmp = String.Concat(ifcEstwMonitorBild.Stellbefehl, ifcEstwMonitorBild.Estw20, ifcEstwMonitorBild.MonitorBildType);
                    if (m_htEstwMonitorView.ContainsKey(strTmp))
                    {
                        m_htEstwMonitorView.TryRemove(strTmp, out _);
                    }
                    m_htEstwMonitorView.TryAdd(strTmp, ifcEstwMonitorBild);
                }
            }
            if (!ifcEstwMonitorBild.Estw21.Equals(Guid.Empty))
            {
                if (estw.Equals(ifcEstwMonitorBild.Estw21))
                {
                    string strTmp = String.Concat(ifcEstwMonitorBild.Stellbefehl, ifcEstwMonitorBild.Estw21, ifcEstwMonitorBild.MonitorBildType);
                    if (m_htEstwMonitorView.ContainsKey(strTmp))
                    {
                        m_htEstwMonitorView.TryRemove(strTmp, out _);
                    }
                    m_htEstwMonitorView.TryAdd(strTmp, ifcEstwMonitorBild);
                }
            }
            if (!ifcEstwMonitorBild.Estw22.Equals(Guid.Empty))
            {
                if (estw.Equals(ifcEstwMonitorBild.Estw22))
                {
                    string strTmp = String.Concat(ifcEstwMonitorBild.Stellbefehl, ifcEstwMonitorBild.Estw22, ifcEstwMonitorBild.MonitorBildType);
                    if (m_htEstwMonitorView.ContainsKey(strTmp))
                    {
                        m_htEstwMonitorView.TryRemove(strTmp, out _);
                    }
                    m_htEstwMonitorView.TryAdd(strTmp, ifcEstwMonitorBild);
                }
            }
            if (!ifcEstwMonitorBild.Estw23.Equals(Guid.Empty))
            {
                if (estw.Equals(ifcEstwMonitorBild.Estw23))
                {
                    string strTmp = String.Concat(ifcEstwMonitorBild.Stellbefehl, ifcEstwMonitorBild.Estw23, ifcEstwMonitorBild.MonitorBildType);
                    if (m_htEstwMonitorView.ContainsKey(strTmp))
                    {
                        m_htEstwMonitorView.TryRemove(strTmp, out _);
                    }
                    m_htEstwMonitorView.TryAdd(strTmp, ifcEstwMonitorBild);
                }
            }
            if (!ifcEstwMonitorBild.Estw24.Equals(Guid.Empty))
            {
                if (estw.Equals(ifcEstwMonitorBild.Estw24))
                {
                    string strTmp = String.Concat(ifcEstwMonitorBild.Stellbefehl, ifcEstwMonitorBild.Estw24, ifcEstwMonitorBild.MonitorBildType);
                    if (m_htEstwMonitorView.ContainsKey(strTmp))
                    {
                        m_htEstwMonitorView.TryRemove(strTmp, out _);
                    }
                    m_htEstwMonitorView.TryAdd(strTmp, ifcEstwMonitorBild);
                }
            }
            if (!ifcEstwMonitorBild.Estw25.Equals(Guid.Empty))
            {
                if (estw.Equals(ifcEstwMonitorBild.Estw25))
                {
                    string strTmp = String.Concat(ifcEstwMonitorBild.Stellbefehl, ifcEstwMonitorBild.Estw25, ifcEstwMonitorBild.MonitorBildType);
                    if (m_htEstwMonitorView.ContainsKey(strTmp))
                    {
                        m_htEstwMonitorView.TryRemove(strTmp, out _);
                    }
                    m_htEstwMonitorView.TryAdd(strTmp, ifcEstwMonitorBild);
                }
            }
            if (!ifcEstwMonitorBild.Estw26.Equals(Guid.Empty))
            {
                if (estw.Equals(ifcEstwMonitorBild.Estw26))
                {
                    string strTmp = String.Concat(ifcEstwMonitorBild.Stellbefehl, ifcEstwMonitorBild.Estw26, ifcEstwMonitorBild.MonitorBildType);
                    if (m_htEstwMonitorView.ContainsKey(strTmp))
                    {
                        m_htEstwMonitorView.TryRemove(strTmp, out _);
                    }
                    m_htEstwMonitorView.TryAdd(strTmp, ifcEstwMonitorBild);
                }
            }
            if (!ifcEstwMonitorBild.Estw27.Equals(Guid.Empty))
            {
                if (estw.Equals(ifcEstwMonitorBild.Estw27))
                {
                    string strTmp = String.Concat(ifcEstwMonitorBild.Stellbefehl, ifcEstwMonitorBild.Estw27, ifcEstwMonitorBild.MonitorBildType);
                    if (m_htEstwMonitorView.ContainsKey(strTmp))
                    {
                        m_htEstwMonitorView.TryRemove(strTmp, out _);
                    }
                    m_htEstwMonitorView.TryAdd(strTmp, ifcEstwMonitorBild);
                }
            }
            if (!ifcEstwMonitorBild.Estw28.Equals(Guid.Empty))
            {
                if (estw.Equals(ifcEstwMonitorBild.Estw28))
                {
                    string strTmp = String.Concat(ifcEstwMonitorBild.Stellbefehl, ifcEstwMonitorBild.Estw28, ifcEstwMonitorBild.MonitorBildType);
                    if (m_htEstwMonitorView.ContainsKey(strTmp))
                    {
                        m_htEstwMonitorView.TryRemove(strTmp, out _);
                    }
                    m_htEstwMonitorView.TryAdd(strTmp, ifcEstwMonitorBild);
                }
            }
            if (!ifcEstwMonitorBild.Estw29.Equals(Guid.Empty))
            {
                if (estw.Equals(ifcEstwMonitorBild.Estw29))
                {
                    string strTmp = String.Concat(ifcEstwMonitorBild.Stellbefehl, ifcEstwMonitorBild.Estw29, ifcEstwMonitorBild.MonitorBildType);
                    if (m_htEstwMonitorView.ContainsKey(strTmp))
                    {
                        m_htEstwMonitorView.TryRemove(strTmp, out _);
                    }
                    m_htEstwMonitorView.TryAdd(strTmp, ifcEstwMonitorBild);
                }
            }
            if (!ifcEstwMonitorBild.Estw30.Equals(Guid.Empty))
            {
                if (estw.Equals(ifcEstwMonitorBild.Estw30))
                {
                    string strTmp = String.Concat(ifcEstwMonitorBild.Stellbefehl, ifcEstwMonitorBild.Estw30, ifcEstwMonitorBild.MonitorBildType);
                    if (m_htEstwMonitorView.ContainsKey(strTmp))
                    {
                        m_htEstwMonitorView.TryRemove(strTmp, out _);
                    }
                    m_htEstwMonitorView.TryAdd(strTmp, ifcEstwMonitorBild);
                }
            }
            if (!ifcEstwMonitorBild.Estw31.Equals(Guid.Empty))
            {
                if (estw.Equals(ifcEstwMonitorBild.Estw31))
                {
                    string strTmp = String.Concat(ifcEstwMonitorBild.Stellbefehl, ifcEstwMonitorBild.Estw31, ifcEstwMonitorBild.MonitorBildType);
                    if (m_htEstwMonitorView.ContainsKey(strTmp))
                    {
                        m_htEstwMonitorView.TryRemove(strTmp, out _);
                    }
                    m_htEstwMonitorView.TryAdd(strTmp, ifcEstwMonitorBild);
                }
            }
            if (!ifcEstwMonitorBild.Estw32.Equals(Guid.Empty))
            {
                if (estw.Equals(ifcEstwMonitorBild.Estw32))
                {
                    string strTmp = String.Concat(ifcEstwMonitorBild.Stellbefehl, ifcEstwMonitorBild.Estw32, ifcEstwMonitorBild.MonitorBildType);
                    if (m_htEstwMonitorView.ContainsKey(strTmp))
                    {
                        m_htEstwMonitorView.TryRemove(strTmp, out _);
                    }
                    m_htEstwMonitorView.TryAdd(strTmp, ifcEstwMonitorBild);
                }
            }
            if (!ifcEstwMonitorBild.Estw33.Equals(Guid.Empty))
            {
                if (estw.Equals(ifcEstwMonitorBild.Estw33))
                {
                    string strTmp = String.Concat(ifcEstwMonitorBild.Stellbefehl, ifcEstwMonitorBild.Estw33, ifcEstwMonitorBild.MonitorBildType);
                    if (m_htEstwMonitorView.ContainsKey(strTmp))
                    {
                        m_htEstwMonitorView.TryRemove(strTmp, out _);
                    }
                    m_htEstwMonitorView.TryAdd(strTmp, ifcEstwMonitorBild);
                }
            }
            if (!ifcEstwMonitorBild.Estw34.Equals(Guid.Empty))
            {
                if (estw.Equals(ifcEstwMonitorBild.Estw34))
                {
                    string strTmp = String.Concat(ifcEstwMonitorBild.Stellbefehl, ifcEstwMonitorBild.Estw34, ifcEstwMonitorBild.MonitorBildType);
                    if (m_htEstwMonitorView.ContainsKey(strTmp))
                    {
                        m_htEstwMonitorView.TryRemove(strTmp, out _);
                    }
                    m_htEstwMonitorView.TryAdd(strTmp, ifcEstwMonitorBild);
                }
            }
            if (!ifcEstwMonitorBild.Estw35.Equals(Guid.Empty))
            {
                if (estw.Equals(ifcEstwMonitorBild.Estw35))
                {
                    string strTmp = String.Concat(ifcEstwMonitorBild.Stellbefehl, ifcEstwMonitorBild.Estw35, ifcEstwMonitorBild.MonitorBildType);
                    if (m_htEstwMonitorView.ContainsKey(strTmp))
                    {
                        m_htEstwMonitorView.TryRemove(strTmp, out _);
                    }
                    m_htEstwMonitorView.TryAdd(strTmp, ifcEstwMonitorBild);
                }
            }
            if (!ifcEstwMonitorBild.Estw36.Equals(Guid.Empty))
            {
                if (estw.Equals(ifcEstwMonitorBild.Estw36))
                {
                    string strTmp = String.Concat(ifcEstwMonitorBild.Stellbefehl, ifcEstwMonitorBild.Estw36, ifcEstwMonitorBild.MonitorBildType);
                    if (m_htEstwMonitorView.ContainsKey(strTmp))
                    {
                        m_htEstwMonitorView.TryRemove(strTmp, out _);
                    }
                    m_htEstwMonitorView.TryAdd(strTmp, ifcEstwMonitorBild);
                }
            }
            if (!ifcEstwMonitorBild.Estw37.Equals(Guid.Empty))
            {
                if (estw.Equals(ifcEstwMonitorBild.Estw37))
                {
                    string strTmp = String.Concat(ifcEstwMonitorBild.Stellbefehl, ifcEstwMonitorBild.Estw37, ifcEstwMonitorBild.MonitorBildType);
                    if (m_htEstwMonitorView.ContainsKey(strTmp))
                    {
                        m_htEstwMonitorView.TryRemove(strTmp, out _);
                    }
                    m_htEstwMonitorView.TryAdd(strTmp, ifcEstwMonitorBild);
                }
            }
            if (!ifcEstwMonitorBild.Estw38.Equals(Guid.Empty))
            {
                if (estw.Equals(ifcEstwMonitorBild.Estw38))
                {
                    string strTmp = String.Concat(ifcEstwMonitorBild.Stellbefehl, ifcEstwMonitorBild.Estw38, ifcEstwMonitorBild.MonitorBildType);
                    if (m_htEstwMonitorView.ContainsKey(strTmp))
                    {
                        m_htEstwMonitorView.TryRemove(strTmp, out _);
                    }
                    m_htEstwMonitorView.TryAdd(strTmp, ifcEstwMonitorBild);
                }
            }
            if (!ifcEstwMonitorBild.Estw39.Equals(Guid.Empty))
            {
                if (estw.Equals(ifcEstwMonitorBild.Estw39))
                {
                    string strTmp = String.Concat(ifcEstwMonitorBild.Stellbefehl, ifcEstwMonitorBild.Estw39, ifcEstwMonitorBild.MonitorBildType);
                    if (m_htEstwMonitorView.ContainsKey(strTmp))
                    {
                        m_htEstwMonitorView.TryRemove(strTmp, out _);
                    }
                    m_htEstwMonitorView.TryAdd(strTmp, ifcEstwMonitorBild);
                }
            }
            if (!ifcEstwMonitorBild.Estw40.Equals(Guid.Empty))
            {
                if (estw.Equals(ifcEstwMonitorBild.Estw40))
                {
                    string strTmp = String.Concat(ifcEstwMonitorBild.Stellbefehl, ifcEstwMonitorBild.Estw40, ifcEstwMonitorBild.MonitorBildType);
                    if (m_htEstwMonitorView.ContainsKey(strTmp))
                    {
                        m_htEstwMonitorView.TryRemove(strTmp, out _);
                    }
                    m_htEstwMonitorView.TryAdd(strTmp, ifcEstwMonitorBild);
                }
            }
            if (!ifcEstwMonitorBild.Estw41.Equals(Guid.Empty))
            {
                if (estw.Equals(ifcEstwMonitorBild.Estw41))
                {
                    string strTmp = String.Concat(ifcEstwMonitorBild.Stellbefehl, ifcEstwMonitorBild.Estw41, ifcEstwMonitorBild.MonitorBildType);
                    if (m_htEstwMonitorView.ContainsKey(strTmp))
                    {
                        m_htEstwMonitorView.TryRemove(strTmp, out _);
                    }
                    m_htEstwMonitorView.TryAdd(strTmp, ifcEstwMonitorBild);
                }
            }
            if (!ifcEstwMonitorBild.Estw42.Equals(Guid.Empty))
            {
                if (estw.Equals(ifcEstwMonitorBild.Estw42))
                {
                    string strTmp = String.Concat(ifcEstwMonitorBild.Stellbefehl, ifcEstwMonitorBild.Estw42, ifcEstwMonitorBild.MonitorBildType);
                    if (m_htEstwMonitorView.ContainsKey(strTmp))
                    {
                        m_htEstwMonitorView.TryRemove(strTmp, out _);
                    }
                    m_htEstwMonitorView.TryAdd(strTmp, ifcEstwMonitorBild);
                }
            }
            if (!ifcEstwMonitorBild.Estw43.Equals(Guid.Empty))
            {
                if (estw.Equals(ifcEstwMonitorBild.Estw43))
                {
                    string strTmp = String.Concat(ifcEstwMonitorBild.Stellbefehl, ifcEstwMonitorBild.Estw43, ifcEstwMonitorBild.MonitorBildType);
                    if (m_htEstwMonitorView.ContainsKey(strTmp))
                    {
                        m_htEstwMonitorView.TryRemove(strTmp, out _);
                    }
                    m_htEstwMonitorView.TryAdd(strTmp, ifcEstwMonitorBild);
                }
            }
            if (!ifcEstwMonitorBild.Estw44.Equals(Guid.Empty))
            {
                if (estw.Equals(ifcEstwMonitorBild.Estw44))
                {
                    string strTmp = String.Concat(ifcEstwMonitorBild.Stellbefehl, ifcEstwMonitorBild.Estw44, ifcEstwMonitorBild.MonitorBildType);
                    if (m_htEstwMonitorView.ContainsKey(strTmp))
                    {
                        m_htEstwMonitorView.TryRemove(strTmp, out _);
                    }
                    m_htEstwMonitorView.TryAdd(strTmp, ifcEstwMonitorBild);
                }
            }
            if (!ifcEstwMonitorBild.Estw45.Equals(Guid.Empty))
            {
                if (estw.Equals(ifcEstwMonitorBild.Estw45))
                {
                    string strTmp = String.Concat(ifcEstwMonitorBild.Stellbefehl, ifcEstwMonitorBild.Estw45, ifcEstwMonitorBild.MonitorBildType);
                    if (m_htEstwMonitorView.ContainsKey(strTmp))
                    {
                        m_htEstwMonitorView.TryRemove(strTmp, out _);
                    }
                    m_htEstwMonitorView.TryAdd(strTmp, ifcEstwMonitorBild);
                }
            }
            if (!ifcEstwMonitorBild.Estw46.Equals(Guid.Empty))
            {
                if (estw.Equals(ifcEstwMonitorBild.Estw46))
                {
                    string strTmp = String.Concat(ifcEstwMonitorBild.Stellbefehl, ifcEstwMonitorBild.Estw46, ifcEstwMonitorBild.MonitorBildType);
                    if (m_htEstwMonitorView.ContainsKey(strTmp))
                    {
                        m_htEstwMonitorView.TryRemove(strTmp, out _);
                    }
                    m_htEstwMonitorView.TryAdd(strTmp, ifcEstwMonitorBild);
                }
            }
            if (!ifcEstwMonitorBild.Estw47.Equals(Guid.Empty))
            {
                if (estw.Equals(ifcEstwMonitorBild.Estw47))
                {
                    string strTmp = String.Concat(ifcEstwMonitorBild.Stellbefehl, ifcEstwMonitorBild.Estw47, ifcEstwMonitorBild.MonitorBildType);
                    if (m_htEstwMonitorView.ContainsKey(strTmp))
                    {
                        m_htEstwMonitorView.TryRemove(strTmp, out _);
                    }
                    m_htEstwMonitorView.TryAdd(strTmp, ifcEstwMonitorBild);
                }
            }
            if (!ifcEstwMonitorBild.Estw48.Equals(Guid.Empty))
            {
                if (estw.Equals(ifcEstwMonitorBild.Estw48))
                {
                    string strTmp = String.Concat(ifcEstwMonitorBild.Stellbefehl, ifcEstwMonitorBild.Estw48, ifcEstwMonitorBild.MonitorBildType);
                    if (m_htEstwMonitorView.ContainsKey(strTmp))
                    {
                        m_htEstwMonitorView.TryRemove(strTmp, out _);
                    }
                    m_htEstwMonitorView.TryAdd(strTmp, ifcEstwMonitorBild);
                }
            }
            if (!ifcEstwMonitorBild.Estw49.Equals(Guid.Empty))
            {
                if (estw.Equals(ifcEstwMonitorBild.Estw49))
                {
                    string strTmp = String.Concat(ifcEstwMonitorBild.Stellbefehl, ifcEstwMonitorBild.Estw49, ifcEstwMonitorBild.MonitorBildType);
                    if (m_htEstwMonitorView.ContainsKey(strTmp))
                    {
                        m_htEstwMonitorView.TryRemove(strTmp, out _);
                    }
                    m_htEstwMonitorView.TryAdd(strTmp, ifcEstwMonitorBild);
                }
            }
            // Estw50 is the last slot examined. Keys are built only from these named slot
            // properties, not from the Estws list that the removal, claim and query methods
            // search.
            if (!ifcEstwMonitorBild.Estw50.Equals(Guid.Empty))
            {
                if (estw.Equals(ifcEstwMonitorBild.Estw50))
                {
                    string strTmp = String.Concat(ifcEstwMonitorBild.Stellbefehl, ifcEstwMonitorBild.Estw50, ifcEstwMonitorBild.MonitorBildType);
                    if (m_htEstwMonitorView.ContainsKey(strTmp))
                    {
                        m_htEstwMonitorView.TryRemove(strTmp, out _);
                    }
                    m_htEstwMonitorView.TryAdd(strTmp, ifcEstwMonitorBild);
                }
            }
            // Advances the version once per call, whether or not any slot matched, so callers
            // watching Timestamp see a change even for a call that stored nothing.
            Timestamp = DateTime.Now.Ticks;
        }

        /// <summary>
        /// Fügt einen Monitorbild Container zum Container hinzu
        /// </summary>
        /// <param name="ifcEstwMonitorViewContainer">das hinzugefügte Monitorbild</param>
        /// <param name="bTrace">Wird in den Tracelogger geschrieben</param>
        /// <param name="ifcTraceFile">the tracelogger object</param>
        public void AddEstwMonitorViewContainer(IEstwMonitorViewContainer ifcEstwMonitorViewContainer,
            bool bTrace, ITraceFile ifcTraceFile = null)
        {
            if (null == ifcEstwMonitorViewContainer)
            {
                throw new ArgumentNullException("ifcEstwMonitorViewContainer", strings.ArgumentNullException_Errortext);
            }
            // Unlike in AddEstwMonitorView, this message needs only bTrace, and a null trace file
            // is absorbed by the null-conditional call. The same bTrace and trace file are passed
            // on, so each merged view gets its own trace line as well.
            if (bTrace)
            {
                ifcTraceFile?.TraceToFile(TraceKategorie.Monitorbilder, TraceLevel.Information, DateTime.Now
                    , "ESTWMonitorViewContainer", "AddESTWMonitorViewContainer().");
            }
            // Iterates over a Clone of the argument rather than the argument itself, so the
            // offsets read below refer to a local copy. With this class as the source, that clone
            // already holds cloned views.
            IEstwMonitorViewContainer tmp = (IEstwMonitorViewContainer)ifcEstwMonitorViewContainer.Clone();
            int nCount = tmp.GetCount();
            for (int i = 0; i < nCount; ++i)
            {
                IEstwMonitorBild ifc = tmp.GetEstwMonitorView(i);
                if (null != ifc)
                {
                    // Each view is filed under its own OriginalGuid and merged into the existing
                    // entries: entries with the same key are replaced and all other entries stay.
                    // A view whose OriginalGuid is not one of its slots is dropped.
                    AddEstwMonitorView(ifc, bTrace, ifc.OriginalGuid, ifcTraceFile);
                }
            }
            // One more bump after the per-view ones; with an empty source this is the only change
            // the call makes.
            Timestamp = DateTime.Now.Ticks;
        }

        /// <summary>
        /// Entfernt alle Monitorbild Ansichten, die sich auf eine bestimmte Eseinheit beziehen.
        /// </summary>
        /// <param name="estwGuid">zum Entfernen der Monitorbild Ansichten verwendete Eseinheit</param>
        /// <param name="ifcTraceFile">the tracelogger object</param>
        public void RemoveEstwMonitorView(Guid estwGuid, ITraceFile ifcTraceFile = null)
        {
            // Guid.Empty returns at once, without tracing and without advancing Timestamp.
            if (estwGuid.Equals(Guid.Empty))
            {
                return;
            }
            if (null != ifcTraceFile)
            {
                string strMsg = String.Format("RemoveEstwMonitorView(Guid) {0}.", estwGuid);
                ifcTraceFile.TraceToFile(TraceKategorie.Monitorbilder, TraceLevel.Information, DateTime.Now
                    , "ESTWMonitorViewContainer", strMsg);
            }
            // Candidates are gathered first and removed in a second pass, so the scan does not
            // delete from the dictionary while walking it.
            List<IEstwMonitorBild> alRemoveItems = new List<IEstwMonitorBild>();
            IEnumerator divEnumerator = m_htEstwMonitorView.GetEnumerator();
            while (divEnumerator.MoveNext())
            {
                IEstwMonitorBild ifc = ((KeyValuePair<string, IEstwMonitorBild>)divEnumerator.Current).Value;
                // Only views tied to exactly this one unit are removed: Estws must hold a single
                // entry equal to estwGuid, and OriginalGuid must match as well. A view shared with
                // other units is kept, and so is one that lists only estwGuid but has a different
                // OriginalGuid.
                if (1 == ifc.Estws.Count) if (ifc.Estws[0].Equals(estwGuid))
                    {
                        if (ifc.OriginalGuid.Equals(estwGuid))
                        {
                            alRemoveItems.Add(ifc);
                        }
                    }
            }

            int nTmp = alRemoveItems.Count;
            for (int i = 0; i < nTmp; ++i)
            {
                IEstwMonitorBild ifc = alRemoveItems[i];
                // The key is rebuilt from OriginalGuid, which equals estwGuid for every candidate.
                // It therefore matches the key AddEstwMonitorView used when the view was filed
                // under that unit.
                string divHashKey = String.Concat(ifc.Stellbefehl, ifc.OriginalGuid, ifc.MonitorBildType);
                m_htEstwMonitorView.TryRemove(divHashKey, out _);
            }

            // Advances even when nothing matched.
            Timestamp = DateTime.Now.Ticks;
        }

        /// <summary>
        /// Entfernt alle Monitorbild Ansichten, die sich nicht auf eine bestimmte Eseinheit und einen bestimmten
        /// Monitorbild-Typ beziehen.
        /// </summary>
        /// <param name="estwGuid">zum Entfernen der Monitorbild Ansichten verwendete Eseinheit</param>
        public void RemoveEstwMonitorView(Guid estwGuid, ITraceFile ifcTraceFile, MonitorBildType estwMonitorBildType)
        {
            // As in the other overload, Guid.Empty leaves both the container and Timestamp
            // untouched.
            if (estwGuid.Equals(Guid.Empty))
            {
                return;
            }
            if (null != ifcTraceFile)
            {
                // Logs the same text as the other overload, so the type argument does not appear
                // in the trace.
                string strMsg = String.Format("RemoveEstwMonitorView(Guid) {0}.", estwGuid);
                ifcTraceFile.TraceToFile(TraceKategorie.Monitorbilder, TraceLevel.Information, DateTime.Now
                    , "ESTWMonitorViewContainer", strMsg);
            }
            List<IEstwMonitorBild> alRemoveItems = new List<IEstwMonitorBild>();
            IEnumerator divEnumerator = m_htEstwMonitorView.GetEnumerator();
            while (divEnumerator.MoveNext())
            {
                IEstwMonitorBild ifc = ((KeyValuePair<string, IEstwMonitorBild>)divEnumerator.Current).Value;

                // This keeps rather than removes: a view stays only if its Estws includes estwGuid
                // and its type equals the given one, and every other view is collected. Example:
                // for unit A and type T, a view of type T listing A and B stays, while a view of
                // another type listing A is removed.
                if (!ifc.Estws.Contains(estwGuid) || ifc.MonitorBildType != estwMonitorBildType)
                {
                    alRemoveItems.Add(ifc);
                }
            }

            int nTmp = alRemoveItems.Count;
            for (int i = 0; i < nTmp; ++i)
            {
                IEstwMonitorBild ifc = alRemoveItems[i];
                // The key uses OriginalGuid, so it finds entries filed under their OriginalGuid,
                // which is how the copy constructor and AddEstwMonitorViewContainer file them.
                // TryRemove on a key that is not present changes nothing.
                string divHashKey = String.Concat(ifc.Stellbefehl, ifc.OriginalGuid, ifc.MonitorBildType);
                m_htEstwMonitorView.TryRemove(divHashKey, out _);
            }

            Timestamp = DateTime.Now.Ticks;
        }

        /// <summary>
        /// Hinzufügen einer Monitorbild Ansicht
        /// </summary>
        /// <param name="userId">die UserId des Monitorbild Nutzers, von welchem die Monitorbild Ansicht benutzt wird. (kann auch
        /// via Aktivierung des FDL beauftragt werden.</param>
        /// <param name="eStw">Die Eselle</param>
        /// <param name="stellbefehl">der Stellbefehl</param>
        /// <param name="bFdl">Benutzung des Monitorbilds ist im FDL-Modus.</param>
        /// <param name="ifcTraceFile">die Referenz zum Tracelogger</param>
        public FailureReason UseEstwMonitorView(Guid userId, Guid remotingId
            , Guid eStw, string stellbefehl, MonitorBildType type, bool bFdl, string nickName
            , ITraceFile ifcTraceFile = null)
        {
            // Starts as Success. It changes to EstwNotExist when no view matches, or to
            // MonitorbildUsedByOtherUser when the claim is refused; claiming again a view one
            // already holds also returns Success.
            FailureReason retVal = FailureReason.Success;
            try
            {
                if (null == m_rwl)
                {
                    m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                }
                bool bLock;
                do
                {
                    // The write lock serializes claims, so two callers cannot both see the same
                    // free user or remoting slot and take it. The add and remove methods change
                    // the dictionary outside this lock; only their Timestamp update takes it.
                    bLock = m_rwl.TryEnterWriteLock(10);
                } while (!bLock);

                // Scans entries in dictionary order and acts on the first view whose type and
                // Stellbefehl match (ordinal string comparison) and whose Estws contains eStw.
                // Later matches are never touched.
                IEnumerator divEnumerator = m_htEstwMonitorView.GetEnumerator();
                bool bFound = false;
                while (divEnumerator.MoveNext())
                {
                    // The entries are the stored objects, so the assignments below change the view
                    // itself. Any other key that holds the same object sees the claim too.
                    IEstwMonitorBild ifcView = ((KeyValuePair<string, IEstwMonitorBild>)divEnumerator.Current).Value;
                    if (ifcView.MonitorBildType == type)
                    {
                        if (ifcView.Stellbefehl == stellbefehl)
                        {
                            if (ifcView.Estws.Contains(eStw))
                            {
                                bFound = true;
                                // FDL mode has one exclusive owner per view, recorded in UserId,
                                // RemotingId and Nickname.
                                if (bFdl)
                                {
                                    // The claim goes ahead when the view has no user yet or
                                    // already belongs to this user. The values are written only
                                    // while RemotingId is still empty, so once a remoting id is
                                    // set, a repeat call leaves the stored values alone and still
                                    // succeeds. A view held by another user gives
                                    // MonitorbildUsedByOtherUser.
                                    if (ifcView.UserId.Equals(Guid.Empty) || ifcView.UserId.Equals(userId))
                                    {
                                        if (ifcView.RemotingId.Equals(Guid.Empty))
                                        {
                                            ifcView.UserId = userId;
                                            ifcView.RemotingId = remotingId;
                                            ifcView.Nickname = nickName;
                                        }
                                    }
                                    else
                                    {
                                        retVal = FailureReason.MonitorbildUsedByOtherUser;
                                    }
                                }
                                else
                                {
                                    // Non-FDL mode shares a view among up to five remoting ids. A
                                    // remotingId that already sits in any of the five slots is
                                    // left as is, and the call succeeds.
                                    if (!(ifcView.RemotingId1.Equals(remotingId) || ifcView.RemotingId2.Equals(remotingId) || ifcView.RemotingId3.Equals(remotingId) || ifcView.RemotingId4.Equals(remotingId) || ifcView.RemotingId5.Equals(remotingId)))
                                    {
                                        // Otherwise the first empty slot from 1 to 5 takes the id
                                        // and the nickname. Example: with slots 1 and 2 taken and
                                        // slot 3 empty, the caller lands in slot 3; with all five
                                        // taken, the claim is refused.
                                        if (ifcView.RemotingId1.Equals(Guid.Empty))
                                        {
                                            ifcView.RemotingId1 = remotingId;
                                            ifcView.Nickname1 = nickName;
                                        }
                                        else if (ifcView.RemotingId2.Equals(Guid.Empty))
                                        {
                                            ifcView.RemotingId2 = remotingId;
                                            ifcView.Nickname2 = nickName;
                                        }
                                        else if (ifcView.RemotingId3.Equals(Guid.Empty))
                                        {
                                            ifcView.RemotingId3 = remotingId;
                                            ifcView.Nickname3 = nickName;
                                        }
                                        else if (ifcView.RemotingId4.Equals(Guid.Empty))
                                        {
                                            ifcView.RemotingId4 = remotingId;
                                            ifcView.Nickname4 = nickName;
                                        }
                                        else if (ifcView.RemotingId5.Equals(Guid.Empty))
                                        {
                                            ifcView.RemotingId5 = remotingId;
                                            ifcView.Nickname5 = nickName;
                                        }
                                        else
                                        {
                                            retVal = FailureReason.MonitorbildUsedByOtherUser;
                                        }
                                    }
                                }
                                // Stops after the first matching view, whatever the outcome.
                                break;
                            }
                        }
                    }
                }
                // No view matched at all; bFound stays false only when none of the branches above
                // ran.
                if (!bFound)
                {
                    retVal = FailureReason.EstwNotExist;
                }
            }
            finally
            {
                // Released in finally, so an exception during the scan does not leave the write
                // lock held.
                m_rwl.ExitWriteLock();
            }
            // Traced after the lock is released, with the outcome included. Claims change views in
            // place and do not advance Timestamp.
            if (null != ifcTraceFile)
            {
                ifcTraceFile.TraceToFile(TraceKategorie.Monitorbilder, TraceLevel.Information, DateTime.Now
                    , "ESTWMonitorViewContainer", "UseESTWMonitorView UserID: " + userId + " RemotingID: " + remotingId + " ESTW: " + eStw + " ESTWViewType: "
                                                  + type + " Fdl: " + bFdl + " Stellbefehl: " + stellbefehl + " Success: " + retVal);
            }
            return retVal;
        }

        /// <summary>
        /// Erzeugt eine Liste mit allen existierenden UserIDs.
        /// </summary>
        /// <returns>Eine Liste mit allen existierenden UserIDs</returns>
        public Guid[] GetAllExistingUserId()
        {
            // Collects the UserId of every view that has one, in dictionary order. A user who owns
            // several views appears once per view, and a container with no claimed views gives an
            // empty array. No lock is taken, so claims running at the same time may or may not be
            // included.
            List<Guid> curList = new List<Guid>();
            IEnumerator divEnumerator = m_htEstwMonitorView.GetEnumerator();
            while (divEnumerator.MoveNext())
            {
                IEstwMonitorBild ifcView = ((KeyValuePair<string, IEstwMonitorBild>)divEnumerator.Current).Value;
                if (!ifcView.UserId.Equals(Guid.Empty))
                {
                    curList.Add(ifcView.UserId);
                }
            }
            return curList.ToArray();
        }

        /// <summary>
        /// löscht alle Monitorbild Ansichten
        /// </summary>
        /// <param name="ifcTraceFile">the tracelogger object</param>
        public void Clear(ITraceFile ifcTraceFile = null)
        {
            // Traced only when a trace file is given.
            ifcTraceFile?.TraceToFile(TraceKategorie.Monitorbilder, TraceLevel.Information, DateTime.Now
                , "ESTWMonitorViewContainer", "Clear().");
            // Empties the dictionary and then advances Timestamp, so even an empty container
            // reports a new version.
            m_htEstwMonitorView.Clear();
            Timestamp = DateTime.Now.Ticks;
        }

        /// <summary>
        /// Liefert die EstwGuids einer Ansicht anhand der Parameter.
        /// </summary>
        public FailureReason GetMultipleEstwPerView(IMultipleEstwPerViewMessage retvalues, Guid eStw
            , string strMonitorbildStellbefehl, MonitorBildType eStwMonitorBildType
            , ITraceFile ifcTraceFile = null)
        {
            // Uses the same match as UseEstwMonitorView (type, Stellbefehl, Estws containing
            // eStw), but only reads and takes no lock.
            FailureReason retVal = FailureReason.Success;
            IEnumerator divEnumerator = m_htEstwMonitorView.GetEnumerator();
            bool bFound = false;
            while (divEnumerator.MoveNext())
            {
                IEstwMonitorBild ifcView = ((KeyValuePair<string, IEstwMonitorBild>)divEnumerator.Current).Value;
                if (ifcView.MonitorBildType == eStwMonitorBildType)
                {
                    if (ifcView.Stellbefehl == strMonitorbildStellbefehl)
                    {
                        if (ifcView.Estws.Contains(eStw))
                        {
                            bFound = true;
                            // Results go into the caller's message object: the view's Estw1 slot
                            // and its Estws2 list, not the Estws list used for matching.
                            retvalues.Estw1 = ifcView.Estw1;
                            retvalues.Estws = ifcView.Estws2;
                            break;
                        }
                    }
                }
            }
            // On a miss the message is reset to Guid.Empty and a new empty list, so it never keeps
            // values from an earlier use.
            if (!bFound)
            {
                retVal = FailureReason.EstwNotExist;
                retvalues.Estw1 = Guid.Empty;
                retvalues.Estws = new List<Guid>();
            }
            // Traced on a miss as well, with the outcome in the message.
            ifcTraceFile?.TraceToFile(TraceKategorie.Monitorbilder, TraceLevel.Information, DateTime.Now
                , "ESTWMonitorViewContainer", "GetMultipleESTWPerView() " + eStw + " " + strMonitorbildStellbefehl + " " + eStwMonitorBildType + " Success: " + retVal);
            return retVal;
        }

        /// <summary>
        /// Hands out the container's lock, creating it if needed, so callers can group several
        /// calls under it. Because the policy is recursive, a thread holding the write lock may
        /// still call Timestamp or UseEstwMonitorView. A thread holding only the read lock must not
        /// call anything that writes Timestamp, because entering the write lock from a read lock
        /// throws LockRecursionException.
        /// </summary>
        public ReaderWriterLockSlim GetReaderWriterLock()
        {
            if (null == m_rwl)
            {
                m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
            }
            return m_rwl;
        }

        /// <summary>
        /// Anzahl der darin enthaltenden Monitorbild Ansichten
        /// </summary>
        public int GetCount()
        {
            // Counts keys, which can be more than the number of distinct view objects when one
            // view was added for several units.
            return m_htEstwMonitorView.Count;
        }

        /// <summary>
        /// Liefert die Monitorbild Ansicht zu einer Eseinheit, einem Stellbefehl und einem Monitorbild-Typ.
        /// </summary>
        /// <param name="eStwMonitorBildType">Einlesen, FDL, Anzeige</param>
        public IEstwMonitorBild GetEstwMonitorView(Guid remotingId, Guid eStw
            , string strEstwMonitorViewStellbefehl, MonitorBildType eStwMonitorBildType)
        {
            IEstwMonitorBild ifcRetVal = null;
            // Builds the key exactly as AddEstwMonitorView does, so Stellbefehl, unit GUID and
            // type must all match the filing. A view is found only under a unit it was added for.
            string strTmp = String.Concat(strEstwMonitorViewStellbefehl, eStw, eStwMonitorBildType);
            // Returns null instead of throwing when nothing is filed under the key.
            if (m_htEstwMonitorView.ContainsKey(strTmp))
            {
                ifcRetVal = m_htEstwMonitorView[strTmp];
            }
            return ifcRetVal;
        }

        /// <summary>
        /// Liefert die MonitorbildAnsicht an einem bestimmten Offset
        /// </summary>
        /// <param name="offset">der Index in der Monitorbild Ansichten Liste</param>
        /// <returns>ein Monitorbild</returns>
        public IEstwMonitorBild GetEstwMonitorView(int offset)
        {
            IEstwMonitorBild ifcRetVal = null;
            if (null == m_rwl)
            {
                m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
            }
            // The valid range is 0 to GetCount() - 1. Anything else, including any offset on an
            // empty container, throws ArgumentOutOfRangeException built from a resource text
            // filled with the parameter name and the count.
            if (offset >= 0 && offset < GetCount())
            {
                // Walks the enumerator up to the offset, so the cost grows with the offset. The
                // order is the dictionary's own, so an offset names a particular view only while
                // the container is not changed. If entries disappear between the range check and
                // the walk, the loop can end early and null is returned.
                IEnumerator divEnumerator = m_htEstwMonitorView.GetEnumerator();
                int nCount = 0;
                while (divEnumerator.MoveNext())
                {
                    if (nCount == offset)
                    {
                        ifcRetVal = ((KeyValuePair<string, IEstwMonitorBild>)divEnumerator.Current).Value;
                        break;
                    }
                    ++nCount;
                }
            }
            else
            {
                string strTmp = string.Format(CultureInfo.InvariantCulture,
                    strings.ArgumentOutOfRangeException_offset,
                    "offset", GetCount());
                throw new ArgumentOutOfRangeException(strTmp);
            }
            return ifcRetVal;
        }

        public object Clone()
        {
            // Returns a new container built by the copy constructor, holding clones of the views
            // filed under their OriginalGuid.
            return new EstwMonitorViewContainer(this);
        }

        /// <summary>
        /// Disposes the lock. The field is then still non-null, so no member creates a new lock.
        /// Calling Timestamp, UseEstwMonitorView or any mutator that writes Timestamp after Dispose
        /// raises ObjectDisposedException.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            // With disposing false nothing happens; the only resource released is the managed
            // lock.
            if (disposing)
            {
                m_rwl?.Dispose();
            }
        }
    }
}
