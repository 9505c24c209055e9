/*
 * Represents a group of cars without traction units as a train data object. It keeps an ordered
 * list of vehicle positions inherited from AZugdaten and guards that list with a
 * ReaderWriterLockSlim. Each accessor creates the lock if it is null, then retries TryEnter with a
 * 10 ms timeout until it holds the lock, and releases it in a finally block. AddWagen adds
 * vehicles; the traction-unit add methods throw, and the query methods select vehicles by the id
 * prefixes "WGN" and "TFZ". Clone produces a deep copy of the vehicle positions.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;

namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
    [Serializable]
    public class WagenGruppe : AZugdaten, IWagenGruppe
    {
        public WagenGruppe(string strZugNummerId, Guid estwGuid, string strPositionId, int iGleisPosition, FahrtRichtung fahrtRichtung, string strKommunikationskanal, ulong iAenderungsNr, string strZugNr, Zuggattung zugGattung, FahrprofilType fahrprofil, StandortType standortType, int richtungsinfo)
            : base(strZugNummerId, estwGuid, strPositionId, iGleisPosition, fahrtRichtung, strKommunikationskanal, iAenderungsNr, strZugNr, zugGattung, fahrprofil, standortType, richtungsinfo)
        {
        }

        /// <summary>
        /// Copy constructor used by Clone. Each vehicle position is cloned, so the copy's list can
        /// change without touching the source, while the other fields are assigned directly. The
        /// copy gets its own lock if none exists, and the recursion policy lets one thread re-enter
        /// it.
        /// </summary>
        public WagenGruppe(IWagenGruppe copyObject)
        {
            if (m_rwl == null)
            {
                m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
            }
            // A fresh list, filled below with clones of each source position in the same order.
            m_arrFahrzeugPosition = new List<IFahrzeugPosition>();
            m_zugNummerId = copyObject.Id;
            m_estwGuid = copyObject.Estwguid;
            m_positionId = copyObject.PositionId;
            m_iGleisPosition = copyObject.GleisPosition;
            m_fahrtRichtung = copyObject.FahrtRichtung;
            m_kommunikationskanal = copyObject.Kommunikationskanal;
            int iMax = copyObject.FahrzeugCount();
            for (int i = 0; i < iMax; i++)
            {
                m_arrFahrzeugPosition.Add(copyObject.GetFahrzeugPositionsdaten(i).Clone() as IFahrzeugPosition);
            }
            m_zugNr = copyObject.ZugNr;
            m_zugGattung = copyObject.ZugGattung;
            m_oldBeschleunigungsBremsfaktor = copyObject.OldBeschleunigungsBremsfaktor;
            m_nextEstwGleisPosition = copyObject.NextEstwGleisPosition;
            m_nextEstwPositionId = copyObject.NextEstwPositionId;
            m_nextEstwguid = copyObject.NextEstwguid;
            m_lastClientParameterTransfer = copyObject.LastClientParameterTransfer;
            m_bewegungsUeberwachung = copyObject.BewegungsUeberwachung;
            m_freierFahrweg = copyObject.FreierFahrweg;
            m_geschwindigkeitsregelung = copyObject.Geschwindigkeitsregelung;
            m_vMax = copyObject.VMax;
            m_standortType = copyObject.Standort;
            m_fahrprofil = copyObject.Fahrprofil;
            m_richtungsinfo = copyObject.Richtungsinfo;
            m_WeiteresZugObjektImGleichenGleisTfz1 = copyObject.WeiteresZugObjektImGleichenGleisTfz1;
            m_WeiteresZugObjektImGleichenGleisTfz2 = copyObject.WeiteresZugObjektImGleichenGleisTfz2;
            // The change number is copied as it is, so the clone starts at the same revision as
            // its source.
            m_aenderungsNr = copyObject.AenderungsNr;
        }

        /// <summary>
        /// Adds one car under the write lock. An id already in the group throws ArgumentException
        /// naming wagenId, and the finally block still releases the lock. By default the car goes
        /// to the front (index 0); with bAddSequencial it is appended. For example, for group [W1],
        /// AddWagen("W2") gives [W2, W1], and with bAddSequencial true it gives [W1, W2]. Each
        /// successful add increments the change number.
        /// </summary>
        public override void AddWagen(string wagenId, Guid estWguid, string strPositionId, int iGleisPosition, FahrzeugRichtungType fahrzeugRichtung, bool bAddSequencial = false)
        {
            try
            {
                bool lockTaken = false;
                // Retries in 10 ms attempts until the write lock is held; there is no overall
                // timeout, so while another thread holds the lock, this thread keeps looping.
                do
                {
                    if (m_rwl == null)
                    {
                        m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                    }
                    if (m_rwl.TryEnterWriteLock(10))
                    {
                        lockTaken = true;
                    }
                }
                while (!lockTaken);
                IFahrzeugPosition it;
                // A linear duplicate check on FahrzeugId runs before anything is changed, so a
                // rejected call leaves both the list and the change number untouched.
                foreach (IFahrzeugPosition item in this.m_arrFahrzeugPosition)
                {
                    it = item;
                    if (it.FahrzeugId == wagenId)
                    {
                        string message = string.Format(CultureInfo.InvariantCulture, "Wagen {0} ist schon in der Fahrzeuggruppe.", wagenId);
                        throw new ArgumentException(message, "wagenId");
                    }
                }
                it = new FahrzeugPosition();
                it.FahrzeugId = wagenId;
                it.EstWguid = estWguid;
                it.PositionId = strPositionId;
                it.GleisPosition = iGleisPosition;
                it.FahrzeugRichtung = fahrzeugRichtung;
                if (bAddSequencial)
                {
                    this.m_arrFahrzeugPosition.Add(it);
                }
                else
                {
                    this.m_arrFahrzeugPosition.Insert(0, it);
                }
                this.m_aenderungsNr++;
            }
            finally
            {
                this.m_rwl.ExitWriteLock();
            }
        }

        /// <summary>
        /// Traction units cannot be added to a car group; both Tfz add methods throw
        /// NotSupportedException.
        /// </summary>
        public override void AddTfzAmZuganfang(string tfzId, Guid estWguid, string strPositionId, int iTrackPosition, FahrzeugRichtungType fahrzeugRichtung, bool bAddSequencial = false)
        {
            throw new NotSupportedException("WagenGruppe erlaubt kein Tfz Hinzufügen");
        }

        public override void AddTfzAmZugende(string tfzId, Guid estWguid, string strPositionId, int iTrackPosition, FahrzeugRichtungType fahrzeugRichtung, bool bAddSequencial = false)
        {
            throw new NotSupportedException("WagenGruppe erlaubt kein Tfz Hinzufügen");
        }

        /// <summary>
        /// Takes the read lock only to return an empty array: a car group reports no traction-unit
        /// ids.
        /// </summary>
        public override string[] GetAllTfzIds()
        {
            try
            {
                bool lockTaken = false;
                if (m_rwl == null)
                {
                    m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                }
                do
                {
                    if (m_rwl.TryEnterReadLock(10))
                    {
                        lockTaken = true;
                    }
                }
                while (!lockTaken);
                return new string[0];
            }
            finally
            {
                m_rwl.ExitReadLock();
            }
        }

        /// <summary>
        /// Returns the ids that start with "WGN", in list order. ToArray runs inside the try, so
        /// the query is evaluated while the read lock is held and the caller gets a snapshot. A
        /// lazy query returned instead would read the list after the lock is released.
        /// </summary>
        public override string[] GetAllWagenIds()
        {
            try
            {
                bool lockTaken = false;
                if (m_rwl == null)
                {
                    m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                }
                do
                {
                    if (m_rwl.TryEnterReadLock(10))
                    {
                        lockTaken = true;
                    }
                }
                while (!lockTaken);
                return (from ifcFahrzeugPosition in m_arrFahrzeugPosition
                        where ifcFahrzeugPosition.FahrzeugId.StartsWith("WGN")
                        select ifcFahrzeugPosition.FahrzeugId).ToArray();
            }
            finally
            {
                m_rwl.ExitReadLock();
            }
        }

        /// <summary>
        /// Collects directions in list order, filtered by id prefix: "TFZ" ids when
        /// retvalueEnthaeltTfz is set and "WGN" ids when retvalueEnthaeltWagen is set; ids with
        /// other prefixes are never included. For example, [WGN1, TFZ1] with (true, false) yields
        /// only TFZ1's direction, and with both flags false the result is empty. The
        /// non-short-circuit &amp; evaluates StartsWith even when the flag is false.
        /// </summary>
        public override FahrzeugRichtungType[] GetAllFahrzeugRichtungen(bool retvalueEnthaeltTfz, bool retvalueEnthaeltWagen)
        {
            try
            {
                bool lockTaken = false;
                if (m_rwl == null)
                {
                    m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                }
                do
                {
                    if (m_rwl.TryEnterReadLock(10))
                    {
                        lockTaken = true;
                    }
                }
                while (!lockTaken);
                List<FahrzeugRichtungType> retValue = new List<FahrzeugRichtungType>();
                foreach (IFahrzeugPosition fzgPos in m_arrFahrzeugPosition)
                {
                    if (fzgPos.FahrzeugId.StartsWith("TFZ") & retvalueEnthaeltTfz)
                    {
                        retValue.Add(fzgPos.FahrzeugRichtung);
                    }
                    if (fzgPos.FahrzeugId.StartsWith("WGN") & retvalueEnthaeltWagen)
                    {
                        retValue.Add(fzgPos.FahrzeugRichtung);
                    }
                }
                return retValue.ToArray();
            }
            finally
            {
                m_rwl.ExitReadLock();
            }
        }

        /// <summary>
        /// Returns 0.0 for any input.
        /// </summary>
        public override double CalculateZugWiderstandskraft(ITriebfahrzeug[] triebfahrzeuge, List<IWagen> wagen, double v)
        {
            return 0.0;
        }

        /// <summary>
        /// Returns all ids regardless of prefix, front of the list first, and materialises them
        /// inside the lock as GetAllWagenIds does.
        /// </summary>
        public override string[] GetAllFahrzeugIds()
        {
            try
            {
                bool lockTaken = false;
                if (m_rwl == null)
                {
                    m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                }
                do
                {
                    if (m_rwl.TryEnterReadLock(10))
                    {
                        lockTaken = true;
                    }
                }
                while (!lockTaken);
                return (from ifcFahrzeugPosition in m_arrFahrzeugPosition
                        select ifcFahrzeugPosition.FahrzeugId).ToArray();
            }
            finally
            {
                m_rwl.ExitReadLock();
            }
        }

        /// <summary>
        /// Makes a deep copy through the copy constructor.
        /// </summary>
        public override object Clone()
        {
            return new WagenGruppe((IWagenGruppe)this);
        }

        /// <summary>
        /// All four permission checks return true without inspecting the group.
        /// </summary>
        public override bool IsAddTfzHintenErlaubt()
        {
            return true;
        }

        public override bool IsAddTfzVorneErlaubt()
        {
            return true;
        }

        public override bool IsAddWagenHintenErlaubt()
        {
            return true;
        }

        public override bool IsAddWagenVorneErlaubt()
        {
            return true;
        }
    }
}
