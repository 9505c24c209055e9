/*
 * Holds the shared state of one train: a list of per-vehicle position records plus train-level
 * identifiers, location, route and driving settings, and an optional runtime instance that answers
 * the length, load, axle and coupling questions. A single recursive ReaderWriterLockSlim guards
 * the vehicle list and many of the fields, and many setters raise a change counter so that readers
 * can tell that the train changed. Setters that raise the counter call IncAenderungsNr while
 * already holding the write lock, which relies on the lock's recursion support. Because the lock
 * and the instance are not serialized, nearly every locked member recreates the lock on demand
 * before use. Concrete subclasses supply the vehicle-adding logic, id lists and resistance
 * calculation, and two static helpers compute coupling strength and a starting mass limit.
 */
using ESTW.ClientServerInterfaces.ESTWStellwerk;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
    /// <summary>
    /// With formatter-based serialization the fields marked NonSerialized below come back null
    /// after deserialization, and field initializers do not rerun, which is why the locked members
    /// recreate m_rwl before using it.
    /// </summary>
    [Serializable]
    public abstract class AZugdaten : IZugdaten, ICloneable
    {
        /// <summary>
        /// Per-vehicle records (id, ESTW guid, position id, track position, direction); every
        /// lookup below matches on FahrzeugId and uses the first matching entry, so a duplicated id
        /// hides its later entries.
        /// </summary>
        protected List<IFahrzeugPosition> m_arrFahrzeugPosition;
        protected string m_zugNummerId;
        protected string m_kommunikationskanal;
        protected string m_positionId;
        protected int m_iGleisPosition;
        protected FahrtRichtung m_fahrtRichtung;
        /// <summary>
        /// Change counter read by AenderungsNr; it is raised by SetStandort, RemoveFahrzeug, ZugNr
        /// and several setters, and reset to 0 when Id is assigned.
        /// </summary>
        protected ulong m_aenderungsNr;
        protected string m_zugNr;
        protected Zuggattung m_zugGattung;
        protected string m_estwName;
        protected Guid m_nextEstwguid;
        protected string m_nextEstwPositionId;
        protected int m_nextEstwGleisPosition;
        protected long m_lastClientParameterTransfer;
        protected double m_oldBeschleunigungsBremsfaktor;
        protected ulong m_freierFahrweg;
        protected GeschwindigkeitsregelungType m_geschwindigkeitsregelung;
        protected int m_vMax;
        [NonSerialized]
        private IZugInstanz m_instanz = null;
        protected BewegungsUeberwachungsType m_bewegungsUeberwachung = BewegungsUeberwachungsType.Automatik;
        protected Guid m_estwGuid = Guid.Empty;
        [NonSerialized]
        protected ReaderWriterLockSlim m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
        protected FahrprofilType m_fahrprofil = FahrprofilType.Zugbetrieb_Real;
        protected StandortType m_standortType;
        protected int m_richtungsinfo = 0;
        protected string m_WeiteresZugObjektImGleichenGleisTfz1 = null;
        protected string m_WeiteresZugObjektImGleichenGleisTfz2 = null;
        protected MountDirection m_FahrstrassenGruppeStartMountDirection;

        /// <summary>
        /// Used by GetKupplung_kn as the return value for the three 1000 kN coupling types; its
        /// value is 1000.
        /// </summary>
        public const int VMAX_BEGRENZUNG = 1000;
        
        /// <summary>
        /// Main constructor: creates an empty vehicle list and copies the identity, location and
        /// profile values; the change counter starts at iAenderungsNr as given.
        /// </summary>
        protected AZugdaten(string strZugNummerId, Guid estwGuid, string strPositionId, int iGleisPosition, 
            FahrtRichtung fahrtRichtung, string strKommunikationskanal, ulong iAenderungsNr, string strZugNr, Zuggattung zugGattung,
            FahrprofilType fahrprofil, StandortType standortType, int richtungsinfo)
        {
            if (m_rwl == null)
            {
                m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
            }
            m_arrFahrzeugPosition = new List<IFahrzeugPosition>();
            m_zugNummerId = strZugNummerId;
            m_estwGuid = estwGuid;
            m_positionId = strPositionId;
            m_iGleisPosition = iGleisPosition;
            m_fahrtRichtung = fahrtRichtung;
            m_aenderungsNr = iAenderungsNr;
            m_zugNr = strZugNr;
            m_zugGattung = zugGattung;
            m_fahrprofil = fahrprofil;
            m_kommunikationskanal = strKommunikationskanal;
            m_standortType = standortType;
            m_richtungsinfo = richtungsinfo;
        }
        /// <summary>
        /// Creates neither the vehicle list nor any field values besides the initializers, so a
        /// subclass using this constructor must assign m_arrFahrzeugPosition before any vehicle
        /// lookup, count or removal runs.
        /// </summary>
        protected AZugdaten()
        {
            if (m_rwl == null)
            {
                m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
            }
        }
        public string Kommunikationskanal 
        {
            get
            {
                return m_kommunikationskanal;
            }
            set
            {
                m_kommunikationskanal = value;
            } 
        }


        /// <summary>
        /// The as-cast yields null when the concrete subclass does not implement ITfzWagenGruppe,
        /// so callers must check the result.
        /// </summary>
        public ITfzWagenGruppe TfzWagenGruppe
        {
            get
            {
                return this as ITfzWagenGruppe;
            }
        }


        /// <summary>
        /// Same pattern as TfzWagenGruppe: null unless the runtime type implements ITfzGruppe.
        /// </summary>
        public ITfzGruppe TfzGruppe 
        {
            get
            {
                return this as ITfzGruppe;
            }
        }

        public StandortType Standort
        {
            get
            {
                return m_standortType;
            }
        }

        public int Richtungsinfo 
        {
            get
            {
                return m_richtungsinfo;
            }
            set
            {
                m_richtungsinfo = value;
            }
        }

        public string WeiteresZugObjektImGleichenGleisTfz1 
        {
            get
            {
                return m_WeiteresZugObjektImGleichenGleisTfz1;
            }
            set
            {
                m_WeiteresZugObjektImGleichenGleisTfz1 = value;
            }
        }

        public string WeiteresZugObjektImGleichenGleisTfz2
        {
            get
            {
                return m_WeiteresZugObjektImGleichenGleisTfz2;
            }
            set
            {
                m_WeiteresZugObjektImGleichenGleisTfz2 = value;
            }
        }

        /// <summary>
        /// True for every location except the seven storage, loan and repair locations listed, so
        /// any StandortType not named here counts as being on the layout.
        /// </summary>
        public bool IsAufAnlage
        {
            get
            {
                return (this.Standort != StandortType.Fahrzeugpool &&
                        this.Standort != StandortType.Schachtel &&
                        this.Standort != StandortType.Vitrine &&
                        this.Standort != StandortType.Verliehen &&
                        this.Standort != StandortType.Paternoster &&
                        this.Standort != StandortType.Reparatur_Eigen &&
                        this.Standort != StandortType.Reparatur_Hersteller
                        );
            }
        }

        public MountDirection FahrstrassenGruppeStartMountDirection
        {
            get
            {
                return m_FahrstrassenGruppeStartMountDirection;
            }
            set
            {
                m_FahrstrassenGruppeStartMountDirection = value;
            }
        }

        /// <summary>
        /// Both conditions must hold. Without an instance the train is not ready.
        /// </summary>
        public bool IsFahrbereit
        {
            get
            {
                // The && chain evaluates left to right, so Instanz is null-checked before
                // IsFahrbereitState is read; an off-layout train is reported not ready without
                // touching the instance.
                return (IsAufAnlage && Instanz != null && Instanz.IsFahrbereitState);
            }
        }

        /// <summary>
        /// Forwards to the instance with the list of uncoupled vehicles unchanged; with no instance
        /// the result is 0, the same fallback used by the four getters below.
        /// </summary>
        public int GetZuglaenge(string[] abgekuppelteFahrzeuge)
        {
            if (Instanz != null)
            {
                return Instanz.GetZuglange(abgekuppelteFahrzeuge);
            }
            return 0;
        }

        public int GetMaxAnhaengelast(string[] abgekuppelteFahrzeuge)
        {
            if (Instanz != null)
            {
                return Instanz.GetMaxAnhaengelast(abgekuppelteFahrzeuge);
            }
            return 0;
        }

        public int GetAktuelleAnhaengelast(string[] abgekuppelteFahrzeuge)
        {
            if (Instanz != null)
            {
                return Instanz.GetAktuelleAnhaengelast(abgekuppelteFahrzeuge);
            }
            return 0;
        }

        public int GetAchsenImZug(string[] abgekuppelteFahrzeuge)
        {
            if (Instanz != null)
            {
                return Instanz.GetAchsenImZug(abgekuppelteFahrzeuge);
            }
            return 0;
        }

        public int GetMaxKupplung_kn(string[] abgekuppelteFahrzeuge)
        {
            if (Instanz != null)
            {
                return Instanz.GetMaxKupplung_kn(abgekuppelteFahrzeuge);
            }
            return 0;
        }

        
        /// <summary>
        /// Changes the location under the write lock and raises the change counter only for a real
        /// change outside the on-layout pair of states.
        /// </summary>
        public void SetStandort(StandortType value)
        {
            try
            {
                bool bWriteLockMgt = false;
                // Retries the write lock with a 10 ms timeout until it is obtained, so the call
                // waits as long as other threads hold the lock; the null check inside the loop
                // recreates the lock after deserialization.
                do
                {
                    if (m_rwl == null)
                    {
                        m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                    }
                    if (m_rwl.TryEnterWriteLock(10))
                    {
                        bWriteLockMgt = true;
                    }
                } while (bWriteLockMgt == false);
                // The previous value is needed both for the on-layout test and for the equality
                // test below.
                StandortType oldStandort = m_standortType;
                m_standortType = value;

                // Example: Auf_der_Anlage_fahrbereit to Faehrt_auf_der_Anlage leaves the counter
                // alone, Fahrzeugpool to Auf_der_Anlage_fahrbereit raises it by one, and setting
                // the current value again raises nothing.
                if ((oldStandort == StandortType.Auf_der_Anlage_fahrbereit || oldStandort == StandortType.Faehrt_auf_der_Anlage)
                    && (value == StandortType.Auf_der_Anlage_fahrbereit || value == StandortType.Faehrt_auf_der_Anlage))
                {
                    // AenderungsNr hier nicht erhöhen, das löst meist für denselben Client unzählige Updates mit denselben Parametern aus
                }
                else
                {
                    if (oldStandort != value)
                    {
                        // Called while this thread holds the write lock; the recursive lock policy
                        // lets IncAenderungsNr enter it a second time.
                        IncAenderungsNr();
                    }
                }
            }
            finally
            {
                m_rwl.ExitWriteLock();
            }
        }

        /// <summary>
        /// Abstract Methoden
        /// </summary>

        public abstract void AddWagen(string wagenId, Guid estWguid, string strPositionId, int iTrackPosition, FahrzeugRichtungType fahrzeugRichtung, bool bAddSequencial = false);
        /// <summary>
        /// Abstract like AddWagen above; the bAddSequencial flag and the effect on
        /// m_arrFahrzeugPosition are defined by the subclass.
        /// </summary>
        public abstract void AddTfzAmZuganfang(string tfzId, Guid estWguid, string strPositionId, int iTrackPosition, FahrzeugRichtungType fahrzeugRichtung, bool bAddSequencial = false);
        public abstract void AddTfzAmZugende(string tfzId, Guid estWguid, string strPositionId, int iTrackPosition, FahrzeugRichtungType fahrzeugRichtung, bool bAddSequencial = false);

        /// <summary>
        /// Does nothing here; subclasses may override it to recompute the train position.
        /// </summary>
        public virtual void ActualizeZugPosition()
        {
        }
        public string Id
        {
            get
            {
                return m_zugNummerId;
            }
            set
            {
                // The null check runs before the lock is taken, so a null id throws without
                // touching the lock or the counter.
                if (value == null)
                {
                    throw new ArgumentNullException("value", "Zugdaten.Id darf nicht null sein.");
                }
                try
                {
                    if (m_rwl == null)
                    {
                        m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                    }
                    bool bWriteLockMgt = false;
                    do
                    {
                        if (m_rwl.TryEnterWriteLock(10))
                        {
                            bWriteLockMgt = true;
                        }
                    } while (bWriteLockMgt == false);
                    m_zugNummerId = value;
                    // A new id restarts the change counter at 0 rather than incrementing it.
                    m_aenderungsNr = 0;
                }
                finally
                {
                    m_rwl?.ExitWriteLock();
                }
            }
        }


        /// <summary>
        /// Linear search for the first vehicle with this id under the read lock; returns Guid.Empty
        /// when no vehicle matches.
        /// </summary>
        public Guid GetEstwguid(string id)
        {
            try
            {
                bool bReadLockMgt = false;
                do
                {
                    if (m_rwl == null)
                    {
                        m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                    }
                    if (m_rwl.TryEnterReadLock(10))
                    {
                        bReadLockMgt = true;
                    }
                } while (bReadLockMgt == false);
                Guid estWguid = Guid.Empty;
                // The break stops at the first match, so for duplicated ids the earliest entry
                // wins.
                foreach (IFahrzeugPosition ifcFahrzeugPosition in m_arrFahrzeugPosition)
                {
                    if (ifcFahrzeugPosition.FahrzeugId == id)
                    {
                        estWguid = ifcFahrzeugPosition.EstWguid;
                        break;
                    }
                }
                return estWguid;
            }
            finally
            {
                m_rwl.ExitReadLock();
            }
        }
        /// <summary>
        /// Returns the position id of the first matching vehicle, or null when none matches,
        /// because FirstOrDefault of a string sequence yields null.
        /// </summary>
        public string GetPositionId(string fahrzeugId)
        {
            try
            {
                bool bReadLockMgt = false;
                do
                {
                    if (m_rwl == null)
                    {
                        m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                    }
                    if (m_rwl.TryEnterReadLock(10))
                    {
                        bReadLockMgt = true;
                    }
                } while (bReadLockMgt == false);
                string positionId = m_arrFahrzeugPosition.Where((IFahrzeugPosition ifcFahrzeugPosition) => ifcFahrzeugPosition.FahrzeugId == fahrzeugId).Select((IFahrzeugPosition ifcFahrzeugPosition) => ifcFahrzeugPosition.PositionId).FirstOrDefault();
                return positionId;
            }
            finally
            {
                m_rwl.ExitReadLock();
            }
        }
        /// <summary>
        /// Returns 0 when no vehicle matches, which cannot be told apart from a vehicle that really
        /// sits at track position 0.
        /// </summary>
        public int GetTrackPosition(string id)
        {
            try
            {
                bool bReadLockMgt = false;
                do
                {
                    if (m_rwl == null)
                    {
                        m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                    }
                    if (m_rwl.TryEnterReadLock(10))
                    {
                        bReadLockMgt = true;
                    }
                } while (bReadLockMgt == false);
                int trackPosition = m_arrFahrzeugPosition.Where((IFahrzeugPosition ifcFahrzeugPosition) => ifcFahrzeugPosition.FahrzeugId == id).Select((IFahrzeugPosition ifcFahrzeugPosition) => ifcFahrzeugPosition.GleisPosition).FirstOrDefault();
                return trackPosition;
            }
            finally
            {
                m_rwl.ExitReadLock();
            }
        }

        /// <summary>
        /// Returns the enum's default (zero-valued) member when no vehicle matches, since
        /// FirstOrDefault yields default(FahrzeugRichtungType).
        /// </summary>
        public FahrzeugRichtungType GetFahrzeugRichtung(string id)
        {
            try
            {
                bool bReadLockMgt = false;
                do
                {
                    if (m_rwl == null)
                    {
                        m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                    }
                    if (m_rwl.TryEnterReadLock(10))
                    {
                        bReadLockMgt = true;
                    }
                } while (bReadLockMgt == false);
                FahrzeugRichtungType fzgRichtung = m_arrFahrzeugPosition.Where((IFahrzeugPosition ifcFahrzeugPosition) => ifcFahrzeugPosition.FahrzeugId == id).Select((IFahrzeugPosition ifcFahrzeugPosition) => ifcFahrzeugPosition.FahrzeugRichtung).FirstOrDefault();
                return fzgRichtung;
            }
            finally
            {
                m_rwl.ExitReadLock();
            }
        }
        /// <summary>
        /// Sets the direction of the first vehicle with this id under the write lock; an unknown id
        /// changes nothing and the change counter is never raised here.
        /// </summary>
        public void SetFahrzeugRichtung(string fahrzeugId, FahrzeugRichtungType fahrzeugRichtung)
        {
            try
            {
                bool bWriteLockMgt = false;
                do
                {
                    if (m_rwl == null)
                    {
                        m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                    }
                    if (m_rwl.TryEnterWriteLock(10))
                    {
                        bWriteLockMgt = true;
                    }
                } while (bWriteLockMgt == false);
                foreach (IFahrzeugPosition ifcFahrzeugPosition in m_arrFahrzeugPosition)
                {
                    if (ifcFahrzeugPosition.FahrzeugId == fahrzeugId)
                    {
                        ifcFahrzeugPosition.FahrzeugRichtung = fahrzeugRichtung;
                        break;
                    }
                }
            }
            finally
            {
                m_rwl.ExitWriteLock();
            }
        }
        
        /// <summary>
        /// Pairs directions with ids by index in the order GetAllFahrzeugIds returns them, stopping
        /// at the shorter array: with 3 ids and 2 directions only the first two vehicles change.
        /// </summary>
        public void ActualizeFahrzeugRichtungen(FahrzeugRichtungType[] fahrzeugRichtungen)
        {
            string[] fahrzeugIds = GetAllFahrzeugIds();
            for (int i = 0; i < fahrzeugIds.Length && i < fahrzeugRichtungen.Length; i++)
            {
                // Each call takes and releases its own write lock, so other threads can observe
                // the directions half updated between iterations.
                SetFahrzeugRichtung(fahrzeugIds[i], fahrzeugRichtungen[i]);
            }
        }
        /// <summary>
        /// Forwards to the instance and is silently skipped when no instance is attached.
        /// </summary>
        public void AlleFahrzeugeSymbolChange()
        {
            if (Instanz != null)
            {
                Instanz.AlleFahrzeugeSymbolChange();
            }
        }

        /// <summary>
        /// Looks up the direction stored for the given vehicle by its Id; a null existingFahrzeug
        /// throws NullReferenceException inside the locked section.
        /// </summary>
        public FahrzeugRichtungType GetFahrzeugRichtungsType(IFahrzeug existingFahrzeug)
        {
            try
            {
                bool bReadLockMgt = false;
                do
                {
                    if (m_rwl == null)
                    {
                        m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                    }
                    if (m_rwl.TryEnterReadLock(10))
                    {
                        bReadLockMgt = true;
                    }
                } while (bReadLockMgt == false);
                foreach (IFahrzeugPosition ifcFahrzeugPosition in m_arrFahrzeugPosition)
                {
                    if (ifcFahrzeugPosition.FahrzeugId == existingFahrzeug.Id)
                    {
                        // Returning from inside the try still runs the finally block, so the read
                        // lock is released on this path too.
                        return ifcFahrzeugPosition.FahrzeugRichtung;
                    }
                }
            }
            finally
            {
                m_rwl.ExitReadLock();
            }
            // Fallback when the vehicle is not in the list, reached after the finally has already
            // released the read lock.
            return FahrzeugRichtungType.Kupplung1nach2;
        }

        /// <summary>
        /// These four checks default to false here; subclasses that allow adding vehicles at the
        /// front or back override them.
        /// </summary>
        public virtual bool IsAddTfzVorneErlaubt() {
            return false;
        }
        public virtual bool IsAddWagenVorneErlaubt() {
            return false;
        }
        public virtual bool IsAddTfzHintenErlaubt() {
            return false;
        }
        public virtual bool IsAddWagenHintenErlaubt() { 
            return false;
        }

        /// <summary>
        /// Removes the first vehicle with this id and returns null on success or an error text
        /// naming the id when it was not found.
        /// </summary>
        public virtual string RemoveFahrzeug(string fahrzeugId)
        {
            string errText = "Fahrzeug mit FahrzeugId=" + fahrzeugId + " nicht gefunden.";
            try
            {
                if (m_rwl == null)
                {
                    m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                }
                bool bWriteLockMgt = false;
                do
                {
                    if (m_rwl.TryEnterWriteLock(10))
                    {
                        bWriteLockMgt = true;
                    }
                } while (bWriteLockMgt == false);
                foreach (IFahrzeugPosition ifcFahrzeugPosition in m_arrFahrzeugPosition)
                {
                    if (ifcFahrzeugPosition.FahrzeugId == fahrzeugId)
                    {
                        // The break directly after Remove is required: continuing a foreach over a
                        // List that was just modified would throw InvalidOperationException.
                        m_arrFahrzeugPosition.Remove(ifcFahrzeugPosition);
                        errText = null;
                        break;
                    }
                }
                // Raised even when no vehicle was removed, so a failed removal still signals a
                // change to readers of AenderungsNr.
                m_aenderungsNr++;
            }
            finally
            {
                m_rwl.ExitWriteLock();
            }
            return errText;
        }

        /// <summary>
        /// Returns 0 for every position id; it reads neither m_freierFahrweg nor the vehicle list.
        /// </summary>
        public ulong GetFreierFahrwegLaenge(string positionId)
        {
            return 0;
        }

        


        /// <summary>
        /// Read-only here and without locking; it changes only through SetFahrtRichtung.
        /// </summary>
        public FahrtRichtung FahrtRichtung
        {
            get
            {
                return m_fahrtRichtung;
            }
        }
        /// <summary>
        /// Both accessors take the lock; setting raises the change counter on every assignment,
        /// even with the same guid.
        /// </summary>
        public Guid Estwguid
        {
            get
            {
                try
                {
                    bool bReadLockMgt = false;
                    do
                    {
                        if (m_rwl == null)
                        {
                            m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                        }
                        if (m_rwl.TryEnterReadLock(10))
                        {
                            bReadLockMgt = true;
                        }
                    } while (bReadLockMgt == false);
                    return m_estwGuid;
                }
                finally
                {
                    m_rwl.ExitReadLock();
                }
            }
            set
            {
                try
                {
                    bool bWriteLockMgt = false;
                    do
                    {
                        if (m_rwl == null)
                        {
                            m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                        }
                        if (m_rwl.TryEnterWriteLock(10))
                        {
                            bWriteLockMgt = true;
                        }
                    } while (bWriteLockMgt == false);
                    m_estwGuid = value;
                    IncAenderungsNr();
                }
                finally
                {
                    m_rwl.ExitWriteLock();
                }
            }
        }
        /// <summary>
        /// Same locking and counter behavior as Estwguid, for the guid of the next ESTW.
        /// </summary>
        public Guid NextEstwguid
        {
            get
            {
                try
                {
                    bool bReadLockMgt = false;
                    do
                    {
                        if (m_rwl == null)
                        {
                            m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                        }
                        if (m_rwl.TryEnterReadLock(10))
                        {
                            bReadLockMgt = true;
                        }
                    } while (bReadLockMgt == false);
                    return m_nextEstwguid;
                }
                finally
                {
                    m_rwl.ExitReadLock();
                }
            }
            set
            {
                try
                {
                    bool bWriteLockMgt = false;
                    do
                    {
                        if (m_rwl == null)
                        {
                            m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                        }
                        if (m_rwl.TryEnterWriteLock(10))
                        {
                            bWriteLockMgt = true;
                        }
                    } while (bWriteLockMgt == false);
                    m_nextEstwguid = value;
                    IncAenderungsNr();
                }
                finally
                {
                    m_rwl.ExitWriteLock();
                }
            }
        }
        /// <summary>
        /// The getter reads without the lock; the setter raises the change counter on every
        /// assignment, unlike ZugGattung, which only counts real changes.
        /// </summary>
        public string PositionId
        {
            get
            {
                return m_positionId;
            }
            set
            {
                try
                {
                    bool bWriteLockMgt = false;
                    do
                    {
                        if (m_rwl == null)
                        {
                            m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                        }
                        if (m_rwl.TryEnterWriteLock(10))
                        {
                            bWriteLockMgt = true;
                        }
                    } while (bWriteLockMgt == false);
                    m_positionId = value;
                    IncAenderungsNr();
                }
                finally
                {
                    m_rwl.ExitWriteLock();
                }
            }
        }
        /// <summary>
        /// Same pattern as PositionId: unlocked read, locked write with a counter increment on
        /// every assignment.
        /// </summary>
        public string NextEstwPositionId
        {
            get
            {
                return m_nextEstwPositionId;
            }
            set
            {
                try
                {
                    bool bWriteLockMgt = false;
                    do
                    {
                        if (m_rwl == null)
                        {
                            m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                        }
                        if (m_rwl.TryEnterWriteLock(10))
                        {
                            bWriteLockMgt = true;
                        }
                    } while (bWriteLockMgt == false);
                    m_nextEstwPositionId = value;
                    IncAenderungsNr();
                }
                finally
                {
                    m_rwl.ExitWriteLock();
                }
            }
        }
        /// <summary>
        /// Same pattern as PositionId: unlocked read, locked write with a counter increment on
        /// every assignment.
        /// </summary>
        public int GleisPosition
        {
            get
            {
                return m_iGleisPosition;
            }
            set
            {
                try
                {
                    bool bWriteLockMgt = false;
                    do
                    {
                        if (m_rwl == null)
                        {
                            m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                        }
                        if (m_rwl.TryEnterWriteLock(10))
                        {
                            bWriteLockMgt = true;
                        }
                    } while (bWriteLockMgt == false);
                    m_iGleisPosition = value;
                    IncAenderungsNr();
                }
                finally
                {
                    m_rwl.ExitWriteLock();
                }
            }
        }
        /// <summary>
        /// Same pattern as PositionId, for the track position in the next ESTW.
        /// </summary>
        public int NextEstwGleisPosition
        {
            get
            {
                return m_nextEstwGleisPosition;
            }
            set
            {
                try
                {
                    bool bWriteLockMgt = false;
                    do
                    {
                        if (m_rwl == null)
                        {
                            m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                        }
                        if (m_rwl.TryEnterWriteLock(10))
                        {
                            bWriteLockMgt = true;
                        }
                    } while (bWriteLockMgt == false);
                    m_nextEstwGleisPosition = value;
                    IncAenderungsNr();
                }
                finally
                {
                    m_rwl.ExitWriteLock();
                }
            }
        }

        /// <summary>
        /// Both accessors lock; the setter overwrites the counter directly without any further
        /// check.
        /// </summary>
        public ulong AenderungsNr
        {
            get
            {
                if (m_rwl == null)
                {
                    m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                }
                try
                {
                    bool bReadLockMgt = false;
                    do
                    {
                        if (m_rwl.TryEnterReadLock(10))
                        {
                            bReadLockMgt = true;
                        }
                    } while (bReadLockMgt == false);
                    return m_aenderungsNr;
                }
                finally
                {
                    m_rwl.ExitReadLock();
                }
            }
            set
            {
                if (m_rwl == null)
                {
                    m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                }
                try
                {
                    bool bWriteLockMgt = false;
                    do
                    {
                        if (m_rwl.TryEnterWriteLock(10))
                        {
                            bWriteLockMgt = true;
                        }
                    } while (bWriteLockMgt == false);
                    m_aenderungsNr = value;
                }
                finally
                {
                    m_rwl.ExitWriteLock();
                }
            }
        }

        /// <summary>
        /// Usable standalone or nested inside another write-locked member; the ++ on a ulong runs
        /// unchecked by default, so at ulong.MaxValue it wraps to 0.
        /// </summary>
        public void IncAenderungsNr()
        {
            try
            {
                if (m_rwl == null)
                {
                    m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                }
                bool bWriteLockMgt = false;
                do
                {
                    if (m_rwl.TryEnterWriteLock(10))
                    {
                        bWriteLockMgt = true;
                    }
                } while (bWriteLockMgt == false);
                m_aenderungsNr++;
            }
            finally
            {
                m_rwl?.ExitWriteLock();
            }
        }
        /// <summary>
        /// Raises the counter through the field directly while holding the write lock, which has
        /// the same effect as calling IncAenderungsNr here; every assignment counts, including an
        /// unchanged number.
        /// </summary>
        public string ZugNr
        {
            get
            {
                return m_zugNr;
            }
            set
            {
                if (m_rwl == null)
                {
                    m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                }
                try
                {
                    bool bWriteLockMgt = false;
                    do
                    {
                        if (m_rwl.TryEnterWriteLock(10))
                        {
                            bWriteLockMgt = true;
                        }
                    } while (bWriteLockMgt == false);
                    m_zugNr = value;
                    m_aenderungsNr++;
                }
                finally
                {
                    m_rwl.ExitWriteLock();
                }
            }
        }
        /// <summary>
        /// Count of vehicle records read under the read lock; the value can already be stale when
        /// the caller uses it as an index bound.
        /// </summary>
        public int FahrzeugCount()
        {
            if (m_rwl == null)
            {
                m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
            }
            try
            {
                bool bReadLockMgt = false;
                do
                {
                    if (m_rwl.TryEnterReadLock(10))
                    {
                        bReadLockMgt = true;
                    }
                } while (bReadLockMgt == false);
                return m_arrFahrzeugPosition.Count;
            }
            finally
            {
                m_rwl.ExitReadLock();
            }
        }
        /// <summary>
        /// Returns null for an index at or past the end, for example index 3 with 3 vehicles; a
        /// negative index passes the check and makes the List indexer throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public IFahrzeugPosition GetFahrzeugPositionsdaten(int iIndex)
        {
            try
            {
                bool bReadLockMgt = false;
                do
                {
                    if (m_rwl == null)
                    {
                        m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                    }
                    if (m_rwl.TryEnterReadLock(10))
                    {
                        bReadLockMgt = true;
                    }
                } while (bReadLockMgt == false);
                if (iIndex < m_arrFahrzeugPosition.Count)
                {
                    return m_arrFahrzeugPosition[iIndex];
                }
                return null;
            }
            finally
            {
                m_rwl.ExitReadLock();
            }
        }
        /// <summary>
        /// The counter rises only when the category actually differs from the current one.
        /// </summary>
        public Zuggattung ZugGattung
        {
            get
            {
                return m_zugGattung;
            }
            set
            {
                try
                {
                    bool bWriteLockMgt = false;
                    do
                    {
                        if (m_rwl == null)
                        {
                            m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                        }
                        if (m_rwl.TryEnterWriteLock(10))
                        {
                            bWriteLockMgt = true;
                        }
                    } while (bWriteLockMgt == false);
                    if (m_zugGattung != value)
                    {
                        m_zugGattung = value;
                        IncAenderungsNr();
                    }
                }
                finally
                {
                    m_rwl.ExitWriteLock();
                }
            }
        }

        /// <summary>
        /// Raises the change counter on every assignment under the write lock.
        /// </summary>
        public string EstwName
        {
            get
            {
                return m_estwName;
            }
            set
            {
                try
                {
                    bool bWriteLockMgt = false;
                    do
                    {
                        if (m_rwl == null)
                        {
                            m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                        }
                        if (m_rwl.TryEnterWriteLock(10))
                        {
                            bWriteLockMgt = true;
                        }
                    } while (bWriteLockMgt == false);
                    m_estwName = value;
                    IncAenderungsNr();
                }
                finally
                {
                    m_rwl.ExitWriteLock();
                }
            }
        }

        /// <summary>
        /// The getter reads without the lock; the setter stores the instance and, when it is not
        /// null, sets the instance's IsValid flag from its own content check.
        /// </summary>
        public IZugInstanz Instanz
        {
            get
            {
                return m_instanz;
            }
            set
            {
                try
                {
                    bool bWriteLockMgt = false;
                    do
                    {
                        if (m_rwl == null)
                        {
                            m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                        }
                        if (m_rwl.TryEnterWriteLock(10))
                        {
                            bWriteLockMgt = true;
                        }
                    } while (bWriteLockMgt == false);
                    m_instanz = value;
                    if (m_instanz != null)
                    {
                        // Validity is computed once on assignment; later changes inside the
                        // instance do not update IsValid through this setter.
                        m_instanz.IsValid = m_instanz.CheckContentsIsValid();
                    }
                }
                finally
                {
                    m_rwl.ExitWriteLock();
                }
            }
        }

        /// <summary>
        /// Exposes the internal lock so callers can group several operations. A thread holding only
        /// its read lock must not call a member that takes the write lock, because
        /// ReaderWriterLockSlim throws LockRecursionException on a read-to-write upgrade even with
        /// recursion enabled.
        /// </summary>
        public ReaderWriterLockSlim SyncObj
        {
            get
            {
                if (m_rwl == null)
                {
                    m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                }
                return m_rwl;
            }
        }

        /// <summary>
        /// Checks whether the train is still in one of four active states. With bNotStop it only
        /// sets bRequireTrainStop and still returns true; otherwise it returns false with an error
        /// text. Without an instance it returns true and leaves both ref values unchanged.
        /// </summary>
        public bool CheckServerEnding(bool bNotStop, ref string strTrainErrorText, ref bool bRequireTrainStop)
        {
            bool bRet = true;

            if (bNotStop)
            {
                if (this.Instanz != null)
                {
                    if (this.Instanz.CheckStates(new ZugState[] { ZugState.AnAbkuppelnLaeuft, ZugState.FaehrtMitHandsteuerung
                   , ZugState.FaehrtMitServerSteuerung, ZugState.EinmessenLaeuft}))
                    {
                        // Only ever set to true, never reset to false here, so callers must
                        // initialize the flag before the call.
                        bRequireTrainStop = true;
                    }
                }
            }
            else
            {
                if (this.Instanz != null)
                {
                    if (this.Instanz.CheckStates(new ZugState[] { ZugState.AnAbkuppelnLaeuft, ZugState.FaehrtMitHandsteuerung 
                        , ZugState.FaehrtMitServerSteuerung, ZugState.EinmessenLaeuft }))
                    {
                        bRet = false;
                        // Overwrites any earlier text; example result: " Zug befindet sich noch in
                        // Bewegung. Zustand = " followed by the instance's State.
                        strTrainErrorText = " Zug befindet sich noch in Bewegung. Zustand = " + this.Instanz.State;
                    }

                }
            }
            return bRet;
        }

        /// <summary>
        /// Locked on both read and write; assignments do not raise the change counter.
        /// </summary>
        public double OldBeschleunigungsBremsfaktor
        {
            get
            {
                try
                {
                    bool bReadLockMgt = false;
                    do
                    {
                        if (m_rwl == null)
                        {
                            m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                        }
                        if (m_rwl.TryEnterReadLock(10))
                        {
                            bReadLockMgt = true;
                        }
                    } while (bReadLockMgt == false);
                    return m_oldBeschleunigungsBremsfaktor;
                }
                finally
                {
                    m_rwl.ExitReadLock();
                }
            }
            set
            {
                try
                {
                    bool bWriteLockMgt = false;
                    do
                    {
                        if (m_rwl == null)
                        {
                            m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                        }
                        if (m_rwl.TryEnterWriteLock(10))
                        {
                            bWriteLockMgt = true;
                        }
                    } while (bWriteLockMgt == false);
                    m_oldBeschleunigungsBremsfaktor = value;
                }
                finally
                {
                    m_rwl.ExitWriteLock();
                }
            }
        }
        /// <summary>
        /// Writes without the lock and without raising the change counter, so clients polling
        /// AenderungsNr will not see a direction change made only through this method.
        /// </summary>
        public void SetFahrtRichtung(FahrtRichtung neueFahrtRichtung)
        {
            m_fahrtRichtung = neueFahrtRichtung;
        }


        /// <summary>
        /// Locked on both read and write; assignments do not raise the change counter.
        /// </summary>
        public long LastClientParameterTransfer
        {
            get
            {
                try
                {
                    bool bReadLockMgt = false;
                    do
                    {
                        if (m_rwl == null)
                        {
                            m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                        }
                        if (m_rwl.TryEnterReadLock(10))
                        {
                            bReadLockMgt = true;
                        }
                    } while (bReadLockMgt == false);
                    return m_lastClientParameterTransfer;
                }
                finally
                {
                    m_rwl.ExitReadLock();
                }
            }
            set
            {
                try
                {
                    bool bWriteLockMgt = false;
                    do
                    {
                        if (m_rwl == null)
                        {
                            m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                        }
                        if (m_rwl.TryEnterWriteLock(10))
                        {
                            bWriteLockMgt = true;
                        }
                    } while (bWriteLockMgt == false);
                    m_lastClientParameterTransfer = value;
                }
                finally
                {
                    m_rwl.ExitWriteLock();
                }
            }
        }
        /// <summary>
        /// The getter reads without the lock; the counter rises only when the supervision type
        /// really changes.
        /// </summary>
        public BewegungsUeberwachungsType BewegungsUeberwachung
        {
            get
            {
                return m_bewegungsUeberwachung;
            }
            set
            {
                try
                {
                    bool bWriteLockMgt = false;
                    do
                    {
                        if (m_rwl == null)
                        {
                            m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                        }
                        if (m_rwl.TryEnterWriteLock(10))
                        {
                            bWriteLockMgt = true;
                        }
                    } while (bWriteLockMgt == false);

                    if (m_bewegungsUeberwachung != value)
                    {
                        m_bewegungsUeberwachung = value;
                        this.IncAenderungsNr();
                    }
                }
                finally
                {
                    m_rwl.ExitWriteLock();
                }
            }
        }

        /// <summary>
        /// Locked on both read and write; assignments do not raise the change counter.
        /// </summary>
        public ulong FreierFahrweg
        {
            get
            {
                try
                {
                    if (m_rwl == null)
                    {
                        m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                    }
                    bool bReadLockMgt = false;
                    do
                    {
                        if (m_rwl.TryEnterReadLock(10))
                        {
                            bReadLockMgt = true;
                        }
                    } while (bReadLockMgt == false);
                    return m_freierFahrweg;
                }
                finally
                {
                    m_rwl.ExitReadLock();
                }
            }
            set
            {
                try
                {
                    if (m_rwl == null)
                    {
                        m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                    }
                    bool bWriteLockMgt = false;
                    do
                    {
                        if (m_rwl.TryEnterWriteLock(10))
                        {
                            bWriteLockMgt = true;
                        }
                    } while (bWriteLockMgt == false);
                    m_freierFahrweg = value;
                }
                finally
                {
                    m_rwl.ExitWriteLock();
                }
            }
        }
        /// <summary>
        /// Written under the lock but without raising the change counter.
        /// </summary>
        public GeschwindigkeitsregelungType Geschwindigkeitsregelung
        {
            get
            {
                return m_geschwindigkeitsregelung;
            }
            set
            {
                try
                {
                    bool bWriteLockMgt = false;
                    do
                    {
                        if (m_rwl == null)
                        {
                            m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                        }
                        if (m_rwl.TryEnterWriteLock(10))
                        {
                            bWriteLockMgt = true;
                        }
                    } while (bWriteLockMgt == false);
                    m_geschwindigkeitsregelung = value;
                }
                finally
                {
                    m_rwl.ExitWriteLock();
                }
            }
        }
        /// <summary>
        /// Stored as given under the lock; the setter neither clamps the value nor raises the
        /// change counter.
        /// </summary>
        public int VMax
        {
            get
            {
                return m_vMax;
            }
            set
            {
                try
                {
                    bool bWriteLockMgt = false;
                    do
                    {
                        if (m_rwl == null)
                        {
                            m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                        }
                        if (m_rwl.TryEnterWriteLock(10))
                        {
                            bWriteLockMgt = true;
                        }
                    } while (bWriteLockMgt == false);
                    m_vMax = value;
                }
                finally
                {
                    m_rwl.ExitWriteLock();
                }
            }
        }

        /// <summary>
        /// Switching profiles records the previous profile on the instance when calibration starts
        /// and refreshes the train state for any other target profile; the change counter is not
        /// raised.
        /// </summary>
        public FahrprofilType Fahrprofil 
        {
            get
            {
                return m_fahrprofil;
            }
            set
            {
                try
                {
                    bool bWriteLockMgt = false;
                    do
                    {
                        if (m_rwl == null)
                        {
                            m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                        }
                        if (m_rwl.TryEnterWriteLock(10))
                        {
                            bWriteLockMgt = true;
                        }
                    } while (bWriteLockMgt == false);
                    if (m_fahrprofil != value)
                    {
                        // Keeps the profile active before entering Einmessen, so the instance can
                        // return to it later; switching from Einmessen to Einmessen never gets
                        // this far because of the outer inequality check.
                        if (Instanz != null && value == FahrprofilType.Einmessen && m_fahrprofil != FahrprofilType.Einmessen)
                        {
                            this.Instanz.OldFahrprofil = m_fahrprofil;
                        }
                        m_fahrprofil = value;
                        // Refresh happens after m_fahrprofil is updated, so the instance sees the
                        // new profile; a switch into Einmessen does not refresh.
                        if (m_fahrprofil != FahrprofilType.Einmessen)
                        {
                            Instanz?.RefreshZugState();
                        }
                    }
                }
                finally
                {
                    m_rwl.ExitWriteLock();
                }
                
            }
        }

        /// <summary>
        /// Maps a coupling type to its rated force in kN, for example Schraubenkupplung_450kN to
        /// 450 and SA3_Kupplung_2500kN to 2500.
        /// </summary>
        public static int GetKupplung_kn(ZughakenType zughakenType) {
            switch (zughakenType) {
                case ZughakenType.Schraubenkupplung_450kN:
                        return   450;
                case ZughakenType.AK69e_Kupplung_800kN:
                        return   800;
                case ZughakenType.C_AKv_Kupplung_1000kN:
                        // VMAX_BEGRENZUNG equals 1000, so this type, like the two other 1000 kN
                        // types, yields 1000.
                        return  VMAX_BEGRENZUNG;
                case ZughakenType.GZK_Kupplung_700kN:
                        return   700;
                case ZughakenType.ScharfenbergTyp10_1000kN:
                        return VMAX_BEGRENZUNG;
                case ZughakenType.ScharfenbergTyp35_850kN:
                        return   850;
                case ZughakenType.ScharfenbergTyp140_1500kN:
                        return  1500;
                case ZughakenType.ScharfenbergTyp330_600kN:
                        return   600;
                case ZughakenType.ScharfenbergTyp430_530_300kN:
                        return   300;
                case ZughakenType.Z_AK_Kupplung_500kN:
                        return   500;
                case ZughakenType.SA3_Kupplung_2500kN:
                        return  2500;
                case ZughakenType.GF_Kupplung_1000kN:
                        return VMAX_BEGRENZUNG;
                case ZughakenType.Strassenbahn_Kupplung:
                        return   100;
                default:
                    // Any type not listed, including Strassenbahn-like values added later, yields
                    // 0 kN.
                    return 0;
            }
        }

        /// <summary>
        /// Subclasses supply the id lists; ActualizeFahrzeugRichtungen depends on GetAllFahrzeugIds
        /// returning ids in the same order as the direction array it receives.
        /// </summary>
        public abstract string[] GetAllTfzIds();

        public abstract string[] GetAllWagenIds();

        public abstract FahrzeugRichtungType[] GetAllFahrzeugRichtungen(bool retvalueEnthaeltTfz, bool retvalueEnthaeltWagen);
        public abstract double CalculateZugWiderstandskraft(ITriebfahrzeug[] triebfahrzeuge, List<IWagen> wagen, double v);
        public abstract string[] GetAllFahrzeugIds();
        /// <summary>
        /// Clone is left to subclasses, which decide how deeply the vehicle list and the instance
        /// are copied.
        /// </summary>
        public abstract object Clone();

        /// <summary>
        /// Computes an integer starting mass limit from traction force, train mass, train kind,
        /// gradient and curve resistance.
        /// </summary>
        public static int Anfahrgrenzmasse(double zugkraft_kn, double masse_kg, bool isPersonenzug = false, bool isLeerwagenzug = false, double laengsneigung = 0, double bogenwiderstandszahl = 0)
        {
            // Leerwagenzug selects the higher specific resistance; every other train uses the
            // lower one.
            double q = isLeerwagenzug ? 0.002 : 0.0016; //Leerwagenzug 0,0020 N/kg, alles andere 0,0016 N/kg
            // Passenger trains use a running resistance of 0.2 here, all others 0.1; it enters the
            // mean resistance term below.
            double bahnwiderstand_nach_masse = isPersonenzug ? 0.2 : 0.1;

            double virt_zugkraft_pro_m = 0;
            // Guards the division: with masse_kg of 0 or less the force term stays 0, so the
            // result is driven by the resistance term alone.
            if (masse_kg > 0)
            {
                virt_zugkraft_pro_m = zugkraft_kn / masse_kg * 100;
            }

            // For a positive mass the mass cancels out, so this equals zugkraft_kn * 0.981;
            // example: 300 kN gives 294.3.
            double zgkr_newton = virt_zugkraft_pro_m * 9.81 * masse_kg / 1000;
            double zgkr_mittel = (laengsneigung + bogenwiderstandszahl + bahnwiderstand_nach_masse) / 10.398600000000002;
            // Example with 300 kN, 100000 kg, freight, no gradient or curve: zgkr_mittel is about
            // 0.0096, the numerator is about 294.3 - 9.43 = 284.87, the denominator about 0.1100,
            // giving roughly 2588850.
            double anfahrgrenzmasse = (zgkr_newton - zgkr_mittel * 9.81 * masse_kg / 1000) / ((q + zgkr_mittel) * 9.81) * 1000;
            // The cast truncates toward zero, so fractions are dropped and a negative result, from
            // low force against high resistance, stays negative.
            return (int)anfahrgrenzmasse;
        }
    }
}
