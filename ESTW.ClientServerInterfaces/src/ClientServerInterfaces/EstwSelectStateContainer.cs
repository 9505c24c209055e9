using ESTW.ClientServerInterfaces.ESTWServer;
using ESTW.ClientServerInterfaces.TraceFile;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;

namespace ESTW.ClientServerInterfaces {
    /// <summary>
    /// Container zum Speichern des Auswahlstaates eines ESTW Regelmoduls.Diese Form wird auch für die Serialisierung auf eine Datei
    /// und Deserialisierung von einer Datei verwendet.
    /// </summary>
    [Serializable]
    public sealed class EstwSelectStateContainer : IEstwSelectStateContainer {
        private readonly ConcurrentList<IEstwSelection> m_estwContainer;
        /// <summary>
        /// Last change stamp. The Timestamp setter keeps it strictly increasing, so a reader can
        /// detect any change by comparing two values.
        /// </summary>
        private long m_nTicksSince1970;

        public EstwSelectStateContainer() {
            m_estwContainer = new ConcurrentList<IEstwSelection>();
            // Guards the case where the field initializer has not supplied a lock. The recursive
            // policy lets a thread that already holds the lock enter it again.
            if (this.m_rwl == null) {
                this.m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
            }
        }
        /// <summary>
        /// Kopier-Konstruktor für interne und Remote-Member-Clone()-Methode.
        /// </summary>
        /// <param name="copyObject">Zu kopierendes Container-Objekt.</param>
        internal EstwSelectStateContainer(IEstwSelectStateContainer copyObject) {
            this.m_estwContainer = new ConcurrentList<IEstwSelection>();
            // The source stamp is set before the entries are added. Each AddEstw then raises it
            // again, so the clone's stamp is never below the source's. For example, a source at
            // 1000 with three entries ends at 1003 or higher.
            this.Timestamp = copyObject.Timestamp;
            for (int i = 0; i < copyObject.GetCount(); i++) {
                IEstwSelection ifcEstwSelection = copyObject.GetEstw(i);
                if (ifcEstwSelection != null) {
                    // Each entry is cloned so that the copy shares no selection objects with the
                    // source. If Clone does not yield an IEstwSelection, the as yields null and
                    // AddEstw throws ArgumentNullException.
                    IEstwSelection ifcCloneEstwSelection = ifcEstwSelection.Clone() as IEstwSelection;
                    // Passes false so that copying writes no trace line per entry.
                    AddEstw(ifcCloneEstwSelection, false);
                }
            }
        }
        #region Variablen
        
        private FailureReason m_SuccessState = FailureReason.Success;
        /// <summary>
        /// The lock is not serialized and is null after deserialization. That is why
        /// GetReaderWriterLock and Timestamp create it when it is missing.
        /// </summary>
        [NonSerialized]
        private ReaderWriterLockSlim m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
        /// <summary>
        /// Static, so it is shared by every container. SetTraceFile on any instance switches
        /// tracing for all of them.
        /// </summary>
        [NonSerialized]
        static public ITraceFile ms_ifcTraceFile;
        #endregion
        #region IEstwSelectStateContainer Members
        public FailureReason SuccessState { 
            get {
                return this.m_SuccessState;
            } 
            set {
                this.m_SuccessState = value;
            } 
        }



        /// <summary>
        /// Setzen des Tracefiles.
        /// </summary>
        /// <param name="ifcTraceFile">Interface des internen Tracefiles.</param>
        public void SetTraceFile(ITraceFile ifcTraceFile) {
            ms_ifcTraceFile = ifcTraceFile;
        }
        /// <summary>
        /// Reader-Writer-Lock abrufen.
        /// </summary>
        /// <returns></returns>
        public ReaderWriterLockSlim GetReaderWriterLock() {
            if (this.m_rwl == null) {
                this.m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
            }
            return this.m_rwl;
        }
        /// <summary>
        /// Access: Zeitstempel des letzten Änderns des Contents.
        /// </summary>
        public long Timestamp {
            get {
                try {
                    if (this.m_rwl == null) {
                        this.m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                    }
                    bool bSignal = false;
                    // Retries in 10 ms steps and never gives up. The code below runs only once the
                    // read lock is held, which the finally relies on.
                    do {
                        if (this.m_rwl.TryEnterReadLock(10)) {
                            bSignal = true;
                        }
                    } while (!bSignal);
                    return this.m_nTicksSince1970;
                }
                finally {
                    this.m_rwl.ExitReadLock();
                }
            }
            set {
                try {
                    if (this.m_rwl == null) {
                        this.m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                    }
                    bool bSignal = false;
                    // Retries in 10 ms steps until the write lock is held, so the compare-and-set
                    // below cannot interleave with another writer.
                    do {
                        if (this.m_rwl.TryEnterWriteLock(10)) {
                            bSignal = true;
                        }
                    } while (!bSignal);
                    // Worked example: if the stored value is 500 and a caller passes 500 or 480,
                    // the result is 501. Only a larger value such as 650 is taken as given.
                    if (value <= this.m_nTicksSince1970) {
                        // Schnelle Abfolgen möglich. Falls der vom Aufrufer vergebene Wert kleiner ist als der bereits gesetzte Wert
                        // soll er erhöht werden. Diese Situation kann eintreten falls zwei Tasks sehr schnell nacheinander versuchen den Wert
                        // zu setzen und zwischen dem vor Eintritt in den ReaderWriter-Lock abgefragten Ticks-Wert schon der neue Wert getriggert wurde.
                        this.m_nTicksSince1970 = this.m_nTicksSince1970 + 1;
                    } else {
                        this.m_nTicksSince1970 = value;
                    }
                }
                finally {
                    this.m_rwl.ExitWriteLock();
                }
            }
        }
        /// <summary>
        /// Zugriff: Anzahl der ESTW-Steuerungen in Container.
        /// </summary>
        public int GetCount() {
            // Counts distinct EstwGuid values, not list entries. For example, entries with guids
            // A, B, A give 2. This equals the list length while each guid occurs once, which
            // AddEstw maintains.
            Dictionary<Guid,string> sbEstwGuidList = new Dictionary<Guid, string>();
            for (int i = 0, count = this.m_estwContainer.Count; i < count; i++) {
                IEstwSelection ifcEstwSel = this.m_estwContainer[i];
                if (!sbEstwGuidList.ContainsKey(ifcEstwSel.EstwGuid)) {
                    sbEstwGuidList.Add(ifcEstwSel.EstwGuid, null);
                }
            }
            return sbEstwGuidList.Count;
        }
        /// <summary>
        /// Ersetzen eines in Container vorhandenen ESTW und Setzung auf aktiv.
        /// </summary>
        /// <param name="ifcOldEstwSelection">Bisherige ESTW-Identifizierung in Container.</param>
        /// <param name="ifcNewEstwSelection">Neue ESTW-Identifizierung.</param>
        /// <exception cref="ArgumentNullException">Parameter enthält null.</exception>
        public void ReplaceEstw(IEstwSelection ifcOldEstwSelection, IEstwSelection ifcNewEstwSelection) {
            if (ifcOldEstwSelection == null) {
                throw new ArgumentNullException("ifcOldEstwSelection", strings.ArgumentNullException_Errortext);
            }
            if (ifcNewEstwSelection == null) {
                throw new ArgumentNullException("ifcNewEstwSelection", strings.ArgumentNullException_Errortext);
            }
            if (ms_ifcTraceFile != null) {
                string sMsg = string.Format("ReplaceESTW {0} mit {1}.", ifcOldEstwSelection.Name, ifcNewEstwSelection.Name);
                ms_ifcTraceFile.TraceToFile(TraceKategorie.Immer, TraceLevel.Information, DateTime.Now, "ESTWSelectStateContainer",sMsg);
            }
            for (int i=0; i < this.m_estwContainer.Count;i++) {
                IEstwSelection estwSel = this.m_estwContainer[i];
                // Matches by the selection's Equals, not by guid. Only the first match is
                // replaced, and it keeps its position. If nothing matches, neither the list nor
                // the timestamp changes.
                if (estwSel.Equals(ifcOldEstwSelection)) {
                    this.m_estwContainer[i] = ifcNewEstwSelection;
                    this.Timestamp = DateTime.Now.Ticks;
                    break;
                }
            }
        }
        /// <summary>
        /// Abrufen des ESTW an Stelle "offset".
        /// </summary>
        /// <param name="offset">Offset in Container nach ESTW.</param>
        /// <returns>Interface des ESTW.</returns>
        /// <exception cref="ArgumentOutOfRangeException">Offset-Parameter ist außerhalb gültigem Index-Bereich für Container.</exception>
        public IEstwSelection GetEstw(int offset) {
            // Valid offsets are bounded by the distinct-guid count from GetCount.
            if (offset >= 0 && offset < GetCount()) {
                return this.m_estwContainer[offset];
            }
            
            string strMsg = string.Format(CultureInfo.InvariantCulture, strings.ArgumentOutOfRangeException_offset, "offset", this.GetCount());
            throw new ArgumentOutOfRangeException(strMsg);
        }
        /// <summary>
        /// Hinzufügen einer ESTW-Identifizierugn für einen aktiv geschalteten ESTW.
        /// </summary>
        /// <param name="ifcEstwSelection">ESTW-Identifizierung.</param>
        /// <exception cref="ArgumentNullException">ifcEstwSelection-Parameter enthält null.</exception>
        public void AddEstw(IEstwSelection ifcEstwSelection, bool bTrace) {
            if (ifcEstwSelection == null) {
                throw new ArgumentNullException("ifcEstwSelection", strings.ArgumentNullException_Errortext);
            }
            if (ms_ifcTraceFile != null & bTrace) {
                string sMsg = string.Format("AddESTW {0}. Guid: {1} ESTWServerURL: {2}", ifcEstwSelection.Name, ifcEstwSelection.EstwGuid, ifcEstwSelection.EstwServer);
                ms_ifcTraceFile.TraceToFile(TraceKategorie.Immer, TraceLevel.Information, DateTime.Now, "ESTWSelectStateContainer", sMsg);
            }
            // Ein vorhandener Eintrag mit gleicher EstwGuid wird entfernt und anschließend
            // durch den neuen Eintrag ersetzt.
            int nCount = this.m_estwContainer.Count;
            // Removes at most one entry with the same guid, then appends. A re-added guid
            // therefore moves to the end, and the offsets of entries behind it shift down by one.
            for (int i = 0; i < nCount; i++) {
                IEstwSelection estwSel = this.m_estwContainer[i];
                if (ifcEstwSelection.EstwGuid.Equals(estwSel.EstwGuid)) {
                    this.m_estwContainer.RemoveAt(i);
                    break;
                }
            }
            this.m_estwContainer.Add(ifcEstwSelection);
            this.Timestamp = DateTime.Now.Ticks;
        }
        /// <summary>
        /// Hinzufügen eines ESTW-Containers mit vorher an ESTW-Server übergebenen Container.
        /// </summary>
        /// <param name="ifcEstwSelectStateContainer">Container.</param>
        /// <exception cref="ArgumentNullException">Parameter korrupt.</exception>
        public void AddEstwContainer(IEstwSelectStateContainer ifcEstwSelectStateContainer, bool bTrace) {
            if (ifcEstwSelectStateContainer == null) {
                throw new ArgumentNullException("ifcEstwSelectStateContainer", strings.ArgumentNullException_Errortext);
            }
            if (ms_ifcTraceFile != null & bTrace) {
                ms_ifcTraceFile.TraceToFile(TraceKategorie.Immer, TraceLevel.Information, DateTime.Now, "ESTWSelectStateContainer", "AddESTWContainer().");
            }
            // Works on a clone, so the loop sees a fixed snapshot. The entries stored here are
            // copies, not the caller's objects.
            IEstwSelectStateContainer estwSelCon = (IEstwSelectStateContainer)ifcEstwSelectStateContainer.Clone();
            int nCount = estwSelCon.GetCount();
            for (int i = 0; i < nCount; i++) {
                IEstwSelection estwSel = estwSelCon.GetEstw(i);
                if (estwSel != null) {
                    // Goes through AddEstw, so entries whose guid already exists here are replaced
                    // rather than duplicated.
                    AddEstw(estwSel, bTrace);
                }
            }
            // Raised once more after the loop, even when the source was empty.
            this.Timestamp = DateTime.Now.Ticks;
        }
        /// <summary>
        /// Entfernen einer ESTW-Identifizierung für einen abgeschalteten ESTW.
        /// </summary>
        /// <param name="ifcEstwSelection">ESTW-Identifizierung.</param>
        /// <exception cref="ArgumentNullException">ifcEstwSelection-Parameter enthält null</exception>
        public void RemoveEstw(IEstwSelection ifcEstwSelection, bool trace) {
            if (ifcEstwSelection == null) {
                throw new ArgumentNullException("ifcEstwSelection", strings.ArgumentNullException_Errortext);
            }
            if (trace && ms_ifcTraceFile != null) {
                string sMsg = string.Format("RemoveESTW(Selection) {0}.", ifcEstwSelection.Name);
                ms_ifcTraceFile.TraceToFile(TraceKategorie.Immer, TraceLevel.Information, DateTime.Now, "ESTWSelectStateContainer", sMsg);
            }
            // Removal uses the list's equality for the given object. The timestamp is raised even
            // if nothing was removed.
            this.m_estwContainer.Remove(ifcEstwSelection);
            this.Timestamp = DateTime.Now.Ticks;
        }
        /// <summary>
        /// Prüfen ob ein ESTW im Container existiert.
        /// </summary>
        /// <param name="estwGuid">Schlüssel für ESTW.</param>
        /// <returns>true=ESTW in Container vorhanden, false=ESTW wurde nicht gefunden.</returns>
        public bool DoesEstwExist(Guid estwGuid) {
            return this.m_estwContainer.Any(ifcEstwSelection => ifcEstwSelection.EstwGuid.Equals(estwGuid));
        }
        /// <summary>
        /// Abrufen einer ESTW-Identifizierung.
        /// </summary>
        /// <param name="estwGuid">Schlüssel für ESTW.</param>
        /// <returns>ESTW-Identifizierung.</returns>
        public IEstwSelection GetEstw(Guid estwGuid) {
            foreach (IEstwSelection ifcEstwSelection in this.m_estwContainer) {
                if (ifcEstwSelection.EstwGuid.Equals(estwGuid)) {
                    return ifcEstwSelection;
                }
            }
            return null;
        }
        /// <summary>
        /// Löschen einer ESTW-Identifizierung.
        /// </summary>
        /// <param name="estwGuid">Schlüssel für ESTW.</param>
        public void RemoveEstw(Guid estwGuid) {
            if (ms_ifcTraceFile != null) {
                string sMsg = string.Format("RemoveESTW(Guid) {0}.", estwGuid);
                ms_ifcTraceFile.TraceToFile(TraceKategorie.Immer, TraceLevel.Information, DateTime.Now, "ESTWSelectStateContainer", sMsg);
            }
            IEstwSelection remove = null;
            // Keeps the last entry with this guid. At most one entry is removed.
            foreach (IEstwSelection ifcEstwSelection in this.m_estwContainer) {
                if (ifcEstwSelection.EstwGuid.Equals(estwGuid)) {
                    remove = ifcEstwSelection;
                }
            }
            if (remove != null) {
                m_estwContainer.Remove(remove);
            }
            // Raised even when no entry with this guid existed.
            this.Timestamp = DateTime.Now.Ticks;
        }

        #endregion
        #region ICloneable Members
        /// <summary>
        /// Kopieren des Containers.
        /// </summary>
        /// <returns>Objekt.</returns>
        public object Clone() {
            return new EstwSelectStateContainer(this);
        }

        #endregion
        #region Implementation of IDisposable
        /// <summary>
        /// Löschen aller ESTW-Identifizierungen des Containers.
        /// </summary>
        public void Clear() {
            if (ms_ifcTraceFile != null) {
                ms_ifcTraceFile.TraceToFile(TraceKategorie.Immer, TraceLevel.Information, DateTime.Now, "ESTWSelectStateContainer", "Clear().");
            }
            this.m_estwContainer.Clear();
            // Raised even if the container was already empty, so every Clear call is visible as a
            // change.
            this.Timestamp = DateTime.Now.Ticks;
        }
        /// <summary>
        /// Dispose und Suppress-Finalize-Aufruf.
        /// </summary>
        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Disposes only the lock. The stored selections are left untouched.
        /// </summary>
        private void Dispose(bool disposing) {
            if (disposing) {
                if (this.m_rwl != null) {
                    this.m_rwl.Dispose();
                }
            }
        }
        #endregion
    }
}
