using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;

namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
    /// <summary>
    /// Klasse, um die Eigenschaften einer Fahrzeuggruppe (Triebfahrzeug mit Wagen) im TfzServer zu halten.
    /// </summary>
    [Serializable()]
    public class TfzGruppe : AZugdaten, ITfzGruppe
    {
        #region Konstruktoren

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="strZugNummerId">Die Id des Zugobjektes</param>
        /// <param name="estwGuid">Die Guid des Estw in dem sich die Fahrzeuggruppe befindet</param>
        /// <param name="strPositionId">Die Positions-Id in dem Estw, in dem sich die Fahrzeuggruppe befindet</param>
        /// <param name="iGleisPosition">Die Gleisposition innerhalb der Positions-Id mit der der Wagen im Estw liegt</param>
        /// <param name="fahrtRichtung">Die Fahrtrichtung in der Position</param>
        /// <param name="strKommunikationskanal">Der Kommunikationskanal für die Betriebstelle</param>
        /// <param name="iAenderungsNr">Die aktuelle Änderungsnummer des Zugobjektes</param>
        /// <param name="bewegungsUeberwachung">beschreibt die Bewegungsüberwachung wenn Wagenkraft verwendet wird</param>
        /// <param name="strZugNr">die Zugnummer des Zuges</param>
        /// <param name="zugGattung">die Zuggattung des Zuges</param>
        /// <param name="fahrprofil">das Fahrprofil des Zuges</param>
        /// <param name="standortType">der Standort des Fahrzeuges</param>
        /// <param name="richtungsinfo">die Richtungsinformation des Fahrzeuges</param>
        public TfzGruppe(string strZugNummerId, Guid estwGuid, string strPositionId, int iGleisPosition, FahrtRichtung fahrtRichtung,
            string strKommunikationskanal, UInt64 iAenderungsNr, BewegungsUeberwachungsType bewegungsUeberwachung, string strZugNr, Zuggattung zugGattung, FahrprofilType fahrprofil, StandortType standortType, int richtungsinfo)
            : base(strZugNummerId, estwGuid, strPositionId, iGleisPosition, fahrtRichtung, strKommunikationskanal, iAenderungsNr, strZugNr, zugGattung, fahrprofil, standortType, richtungsinfo)
        {
            // The remaining state is set by the base constructor. Only the movement-monitoring
            // type is kept here.
            this.m_bewegungsUeberwachung = bewegungsUeberwachung;
        }

        /// <summary>
        /// Konstruktor zum anlegen einer exakten Kopie der Fahrzeuggruppe
        /// </summary>
        /// <param name="copyObject">Die Fahrzeuggruppe welche kopiert werden soll</param>
        public TfzGruppe(ITfzGruppe copyObject)
        {
            // The copy gets its own lock instance and shares none with the source.
            if (this.m_rwl == null)
            {
                this.m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
            }

            // Starts with an empty list, which is then filled in the same order as the source.
            this.m_arrFahrzeugPosition = new List<IFahrzeugPosition>();
            this.m_zugNummerId = copyObject.Id;
            this.m_estwGuid = copyObject.Estwguid;
            this.m_positionId = copyObject.PositionId;
            this.m_iGleisPosition = copyObject.GleisPosition;
            this.m_fahrtRichtung = copyObject.FahrtRichtung;
            this.m_bewegungsUeberwachung = copyObject.BewegungsUeberwachung;
            int iCountTfzIds = copyObject.FahrzeugCount();
            for (int i = 0; i < iCountTfzIds; i++)
            {
                // Each position is cloned, so later changes to the copy's positions do not reach
                // the source.
                this.m_arrFahrzeugPosition.Add(copyObject.GetFahrzeugPositionsdaten(i).Clone() as IFahrzeugPosition);
            }
            this.m_zugNr = copyObject.ZugNr;
            this.m_zugGattung = copyObject.ZugGattung;
            this.m_oldBeschleunigungsBremsfaktor = copyObject.OldBeschleunigungsBremsfaktor;
            this.m_nextEstwGleisPosition = copyObject.NextEstwGleisPosition;
            this.m_nextEstwPositionId = copyObject.NextEstwPositionId;
            this.m_nextEstwguid = copyObject.NextEstwguid;
            this.m_lastClientParameterTransfer = copyObject.LastClientParameterTransfer;
            this.m_freierFahrweg = copyObject.FreierFahrweg;
            this.m_geschwindigkeitsregelung = copyObject.Geschwindigkeitsregelung;
            this.m_vMax = copyObject.VMax;
            this.m_kommunikationskanal = copyObject.Kommunikationskanal;
            this.m_standortType = copyObject.Standort;
            this.m_fahrprofil = copyObject.Fahrprofil;
            this.m_richtungsinfo = copyObject.Richtungsinfo;
            this.m_WeiteresZugObjektImGleichenGleisTfz1 = copyObject.WeiteresZugObjektImGleichenGleisTfz1;
            this.m_WeiteresZugObjektImGleichenGleisTfz2 = copyObject.WeiteresZugObjektImGleichenGleisTfz2;
            // The copy carries the same change number as the source at the moment of copying.
            this.m_aenderungsNr = copyObject.AenderungsNr;
        }

        #endregion

        #region public Funktionen

        /// <summary>
        /// Hier wird ein Wagen in der FAhrzeuggruppe hinten im Zug angehängt. Dies wird aber bei der Fahrzeuggruppe nicht unterstützt.
        /// Eine Fahrzeuggruppe dürfen nur Triebfahrzeuge angehängt oder elementweise entfernt werden.
        /// </summary>
        /// <param name="wagenId">Die ID des einzufügenden Fahrzeuges</param>
        /// <param name="estWguid">Die GUI des Estws</param>
        /// <param name="strPositionId">Die Position in dem das Wagen stehen soll</param>
        /// <param name="iTrackPosition">Die Gleisseite (1 oder 2)</param>
        /// <param name="fahrzeugRichtung">Legt fest ob das Fahrzeug mit der gleichen oder entgegen gesetzt Richtung des Zuges fährt</param>
        /// <param name="bAddSequencial">Legt fest ob das Wagen mit dem gleichen Abstand an das bisherige letzte überhaupt im Zug hängenden letzte Fahrzeug angehängt wird, oder in einem standard Abstand hinten an die letzte Position im Zug.</param>
        public override void AddWagen(string wagenId, Guid estWguid, string strPositionId, int iTrackPosition, FahrzeugRichtungType fahrzeugRichtung,
            bool bAddSequencial = false)
        {
            // Always throws, so callers must not rely on adding wagons to a locomotive group.
            throw new NotSupportedException("TfzGruppe erlaubt kein Wagen Hinzufügen");
        }

        /// <summary>
        /// Hier kann zum vorderen Ende der Fahrzeuggruppe ein Triebfahrzeug hinzugefügt werden.
        /// </summary>
        /// <param name="tfzId">Die ID des einzufügenden Fahrzeuges</param>
        /// <param name="estWguid">Die GUI des Estws</param>
        /// <param name="strPositionId">Die Position in dem das Triebfahrzeug stehen soll</param>
        /// <param name="iTrackPosition">Die Gleisseite (1 oder 2)</param>
        /// <param name="fahrzeugRichtung">Legt fest ob das Fahrzeug mit der gleichen oder entgegen gesetzt Richtung des Zuges fährt</param>
        /// <param name="bAddSequencial">Legt fest ob das Triebfahrzeug mit dem gleichen Abstand an das bisherige vorderste überhaupt im Zug hängenden vorderste Fahrzeug angehängt wird, oder in einem standard Abstand hinten vom Zugende gemessen an die vorderste Position im Zug.</param>
        public override void AddTfzAmZuganfang(string tfzId, Guid estWguid, string strPositionId, int iTrackPosition, FahrzeugRichtungType fahrzeugRichtung,
            bool bAddSequencial = false)
        {
            try
            {
                // The lock is created before the first write if it is still missing.
                if (this.m_rwl == null)
                {
                    this.m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                }
                bool loop = false;
                do
                {
                    // Spins in 10 ms steps until the write lock is taken, with no upper bound on
                    // the wait. The recursive lock policy lets a thread that already holds the
                    // lock enter again.
                    if (this.m_rwl.TryEnterWriteLock(10))
                    {
                        loop = true;
                    }
                } while (!loop);

                // Fahrzeugname in der Liste checken
                foreach (IFahrzeugPosition ifahrzeugPosition in this.m_arrFahrzeugPosition)
                {
                    if (ifahrzeugPosition.FahrzeugId == tfzId)
                    {
                        // A duplicate id throws while the lock is held. The finally block releases
                        // it, and the list and change number stay unchanged.
                        throw new ArgumentException(String.Format(CultureInfo.InvariantCulture, "Triebfahrzeug {0} ist schon in der Fahrzeuggruppe.", tfzId), "tfzId");
                    }
                }

                // Wagenobjekt bauen
                IFahrzeugPosition wagenposition = new FahrzeugPosition();
                wagenposition.FahrzeugId = tfzId;
                wagenposition.EstWguid = estWguid;
                wagenposition.PositionId = strPositionId;
                wagenposition.GleisPosition = iTrackPosition;
                wagenposition.FahrzeugRichtung = fahrzeugRichtung;

                // With bAddSequencial the vehicle goes to index 0, the front of the group.
                // Otherwise it is appended at the end of the list.
                if (bAddSequencial)
                {
                    this.m_arrFahrzeugPosition.Insert(0, wagenposition);
                }
                else
                {
                    this.m_arrFahrzeugPosition.Add(wagenposition);
                }

                // The change number is raised only after a vehicle has actually been inserted,
                // never on a rejected duplicate.
                this.m_aenderungsNr++;
            }
            finally
            {
                // Runs on both the normal and the exception path, so the write lock taken in the
                // loop above is always released.
                this.m_rwl.ExitWriteLock();
            }
        }

        /// <summary>
        /// Hier kann zum hinteren Ende der Fahrzeuggruppe ein Triebfahrzeug hinzugefügt werden.
        /// </summary>
        /// <param name="tfzId">Die ID des einzufügenden Fahrzeuges</param>
        /// <param name="estWguid">Die GUI des Estws</param>
        /// <param name="strPositionId">Die Position in dem das Triebfahrzeug stehen soll</param>
        /// <param name="iTrackPosition">Die Gleisseite (1 oder 2)</param>
        /// <param name="fahrzeugRichtung">Legt fest ob das Fahrzeug mit der gleichen oder entgegen gesetzt Richtung des Zuges fährt</param>
        /// <param name="bAddSequencial">Legt fest ob das Triebfahrzeug mit dem gleichen Abstand an das bisherige hinterste überhaupt im Zug hängenden hinterste Fahrzeug angehängt wird, oder in einem standard Abstand hinten vom Zugende gemessen an die hinterste Position im Zug.</param>
        public override void AddTfzAmZugende(string tfzId, Guid estWguid, string strPositionId, int iTrackPosition, FahrzeugRichtungType fahrzeugRichtung,
            bool bAddSequencial = false)
        {
            try
            {
                if (this.m_rwl == null)
                {
                    this.m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                }
                bool loop = false;
                do
                {
                    // Spins in 10 ms steps until the write lock is taken, with no upper bound on
                    // the wait.
                    if (this.m_rwl.TryEnterWriteLock(10))
                    {
                        loop = true;
                    }
                } while (!loop);

                // Fahrzeugname in der Liste checken
                foreach (IFahrzeugPosition ifahrzeugPosition in this.m_arrFahrzeugPosition)
                {
                    if (ifahrzeugPosition.FahrzeugId == tfzId)
                    {
                        // A duplicate id throws while the lock is held. The finally block releases
                        // it, and nothing is changed.
                        throw new ArgumentException(String.Format(CultureInfo.InvariantCulture, "Triebfahrzeug {0} ist schon in der Fahrzeuggruppe.", tfzId), "tfzId");
                    }
                }

                // Wagenobjekt bauen
                IFahrzeugPosition wagenposition = new FahrzeugPosition();
                wagenposition.FahrzeugId = tfzId;
                wagenposition.EstWguid = estWguid;
                wagenposition.PositionId = strPositionId;
                wagenposition.GleisPosition = iTrackPosition;
                wagenposition.FahrzeugRichtung = fahrzeugRichtung;

                // This placement is the reverse of AddTfzAmZuganfang. With bAddSequencial the
                // vehicle is appended at the end of the list, otherwise it is inserted at index 0.
                if (bAddSequencial)
                {
                    this.m_arrFahrzeugPosition.Add(wagenposition);
                }
                else
                {
                    this.m_arrFahrzeugPosition.Insert(0, wagenposition);
                }

                // The change number is raised only on a successful insert.
                this.m_aenderungsNr++;
            }
            finally
            {
                this.m_rwl.ExitWriteLock();
            }
        }

        /// <summary>
        /// Hier werden alle im Zugobjekt befindlichen Triebfahrzeuge elemetweise zurückgeliefert.
        /// </summary>
        /// <returns>Es wird eine Liste der Ids aller im Zug befindlichen Triebfahrzeuge zurückgeliefert.</returns>
        public override string[] GetAllTfzIds()
        {
            try
            {
                if (this.m_rwl == null)
                {
                    this.m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                }
                bool loop = false;
                do
                {
                    if (this.m_rwl.TryEnterReadLock(10))
                    {
                        loop = true;
                    }
                } while (!loop);

                // Only ids starting with "TFZ" count as locomotives. The result keeps list order.
                return this.m_arrFahrzeugPosition.Where(ifcFahrzeugPosition => ifcFahrzeugPosition.FahrzeugId.StartsWith("TFZ")).Select(ifcFahrzeugPosition => ifcFahrzeugPosition.FahrzeugId).ToArray();
            }
            finally
            {
                this.m_rwl.ExitReadLock();
            }
        }

        /// <summary>
        /// Hier werden alle im Zugobjekt befindlichen Wagen elemetweise zurückgeliefert.
        /// </summary>
        /// <returns>Es wird eine Liste der Ids aller im Zug befindlichen Wagen zurückgeliefert.</returns>
        public override string[] GetAllWagenIds()
        {
            // A locomotive group holds no wagons, so this is always an empty array.
            return new string[] { };
        }

        /// <summary>
        /// Hier werden alle Richtungen der Fahrzeuge als Array zurückgeliefert.
        /// </summary>
        /// <param name="retvalueEnthaeltTfz">Der Rückgabewert soll die Triebfahrzeugrichtungen enthalten.</param>
        /// <param name="retvalueEnthaeltWagen">Der Rückgabewert soll die Wagenrichtungen enthalten.</param>
        /// <returns>Es wird ein Array der Ids aller Richtungen der im Zug befindlichen Triebfahrzeuge zurückgeliefert.</returns>
        public override FahrzeugRichtungType[] GetAllFahrzeugRichtungen(bool retvalueEnthaeltTfz, bool retvalueEnthaeltWagen)
        {
            try
            {
                bool loop = false;
                do
                {
                    // The lock is created before the first use if it is still missing.
                    if (this.m_rwl == null)
                    {
                        this.m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                    }
                    if (this.m_rwl.TryEnterReadLock(10))
                    {
                        loop = true;
                    }
                } while (!loop);

                List<FahrzeugRichtungType> retValue = new List<FahrzeugRichtungType>();
                foreach (IFahrzeugPosition positionInTfzGruppe in this.m_arrFahrzeugPosition)
                {
                    // Uses the non-short-circuit & operator, so StartsWith is evaluated even when
                    // the flag is false. Ids with neither prefix add nothing, so the array can be
                    // shorter than the vehicle list.
                    if (positionInTfzGruppe.FahrzeugId.StartsWith("TFZ") & retvalueEnthaeltTfz)
                    {
                        retValue.Add(positionInTfzGruppe.FahrzeugRichtung);
                    }

                    // A vehicle id cannot start with both prefixes, so each vehicle is added at
                    // most once.
                    if (positionInTfzGruppe.FahrzeugId.StartsWith("WGN") & retvalueEnthaeltWagen)
                    {
                        retValue.Add(positionInTfzGruppe.FahrzeugRichtung);
                    }
                }

                return retValue.ToArray();
            }
            finally
            {
                this.m_rwl.ExitReadLock();
            }
        }

        /// <summary>
        /// Hier kann die Widerstandskraft des Zuges berechnet werden.
        /// </summary>
        /// <param name="triebfahrzeuge">Die Triebfahrzeuge im Zug</param>
        /// <param name="wagen">Die Wagen im Zug</param>
        /// <param name="v">Die Geschwindigkeit in kmh</param>
        /// <returns>Es wird die Widerstandskraft des Zuges in Newton berrechnet.</returns>
        public override double CalculateZugWiderstandskraft(ITriebfahrzeug[] triebfahrzeuge, List<IWagen> wagen, double v)
        {
            // A locomotive group has no running resistance, so this is 0.0 for any input and
            // speed.
            return 0.0;
        }

        /// <summary>
        /// Hier werden alle im Zugobjekt befindlichen Fahrzeuge elemetweise zurückgeliefert.
        /// </summary>
        /// <returns>Es wird eine Liste der Ids aller im Zug befindlichen Fahrzeuge zurückgeliefert.</returns>
        public override string[] GetAllFahrzeugIds()
        {
            try
            {
                if (this.m_rwl == null)
                {
                    this.m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                }
                bool loop = false;
                do
                {
                    if (this.m_rwl.TryEnterReadLock(10))
                    {
                        loop = true;
                    }
                } while (!loop);

                // Returns every id regardless of prefix, in list order from front to rear.
                return this.m_arrFahrzeugPosition.Select(ifcFahrzeugPosition => ifcFahrzeugPosition.FahrzeugId).ToArray();
            }
            finally
            {
                this.m_rwl.ExitReadLock();
            }
        }

        /// <summary>
        /// Zum clonen des Objektes
        /// </summary>
        /// <returns>Es wird der neue Object Pointer zurückgegeben.</returns>
        public override object Clone()
        {
            // The cast selects the copy constructor, which yields a separate group with cloned
            // positions.
            return new TfzGruppe((ITfzGruppe)this);
        }

        /// <summary>
        /// Hier kann abgefragt werden, ob das Anhängen von hinteren Triebfahrzeugen erlaubt ist.
        /// </summary>
        /// <returns>Falls das Anhängen von hinteren Triebfahrzeugen erlaubt ist, wird true zurückgegeben, sonst false.</returns>
        public override bool IsAddTfzHintenErlaubt()
        {
            // Five is the upper limit. With five or more "TFZ" ids, no further locomotive may be
            // added at the rear. The read lock taken inside GetAllTfzIds may be entered again by a
            // thread that already holds it.
            return GetAllTfzIds().Length < 5;
        }

        /// <summary>
        /// Hier kann abgefragt werden, ob das Anhängen von vorderen Triebfahrzeugen erlaubt ist.
        /// </summary>
        /// <returns>Falls das anhängen von vorderen Triebfahrzeugen erlaubt ist, wird true zurückgegeben, sonst false.</returns>
        public override bool IsAddTfzVorneErlaubt()
        {
            // The same five-locomotive limit applies at the front.
            return GetAllTfzIds().Length < 5;
        }

        /// <summary>
        /// Hier kann abgefragt werden, ob das Anhängen von hinteren Wagen erlaubt ist.
        /// </summary>
        /// <returns>Falls das Anhängen von hinteren Wagen erlaubt ist, wird true zurückgegeben, sonst false.</returns>
        public override bool IsAddWagenHintenErlaubt()
        {
            // True only when no locomotive follows the last wagon, or when there are no wagons at
            // all.
            return GetAllTfzIdsRichtung2().Length == 0;
        }

        /// <summary>
        /// Hier kann abgefragt werden, ob das Anhängen von vorderen Wagen erlaubt ist.
        /// </summary>
        /// <returns>Falls das Anhängen von vorderen Wagen erlaubt ist, wird true zurückgegeben, sonst false.</returns>
        public override bool IsAddWagenVorneErlaubt()
        {
            // GetAllWagenIds always returns an empty array here, so the second operand is always
            // true and this method always returns true.
            return GetAllTfzIdsRichtung1().Length == 0 || GetAllWagenIds().Length == 0;
        }

        /// <summary>
        /// Hier werden alle im Zugobjekt befindlichen Triebfahrzeuge der Richtung 1 elementweise zurückgeliefert.
        /// </summary>
        /// <returns>Es wird eine Liste der Ids aller im Zug befindlichen Triebfahrzeuge der Richtung 1 zurückgeliefert.</returns>
        public string[] GetAllTfzIdsRichtung1()
        {
            try
            {
                if (this.m_rwl == null)
                {
                    this.m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                }
                bool loop = false;
                do
                {
                    if (this.m_rwl.TryEnterReadLock(10))
                    {
                        loop = true;
                    }
                } while (!loop);

                // Selects every "TFZ" id in the list, in list order.
                return this.m_arrFahrzeugPosition.Where(ifcFahrzeugPosition => ifcFahrzeugPosition.FahrzeugId.StartsWith("TFZ")).Select(ifcFahrzeugPosition => ifcFahrzeugPosition.FahrzeugId).ToArray();
            }
            finally
            {
                this.m_rwl.ExitReadLock();
            }
        }

        /// <summary>
        /// Hier werden alle im Zugobjekt befindlichen Triebfahrzeuge der Richtung 2 elementweise zurückgeliefert.
        /// </summary>
        /// <returns>Es wird eine Liste der Ids aller im Zug befindlichen Triebfahrzeuge der Richtung 2 zurückgeliefert.</returns>
        public string[] GetAllTfzIdsRichtung2()
        {
            try
            {
                if (this.m_rwl == null)
                {
                    this.m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                }
                bool loop = false;
                do
                {
                    if (this.m_rwl.TryEnterReadLock(10))
                    {
                        loop = true;
                    }
                } while (!loop);
                List<string> retList = new List<string>();
                // Trailing locomotives are only looked for when at least one wagon ("WGN") is
                // present. A group without wagons always yields an empty array.
                int anzWagen = this.m_arrFahrzeugPosition.Count(x => x.FahrzeugId.StartsWith("WGN"));
                if (anzWagen > 0)
                {
                    // Suche Triebfahrzeuge direkt hinter den Wagen
                    for (int i = this.m_arrFahrzeugPosition.Count - 1; i >= 0; i--)
                    {
                        // Walks from the list end and stops at the first vehicle that is not a
                        // locomotive. Example: [TFZ1, WGN1, TFZ2, TFZ3] gives [TFZ2, TFZ3].
                        // Insert(0) keeps the original list order.
                        IFahrzeugPosition fp = this.m_arrFahrzeugPosition[i];
                        if (fp.FahrzeugId.StartsWith("TFZ"))
                        {
                            retList.Insert(0, fp.FahrzeugId);
                        }
                        else
                        {
                            break;
                        }
                    }
                }
                return retList.ToArray();
            }
            finally
            {
                this.m_rwl.ExitReadLock();
            }
        }

        #endregion
    }
}
