/*
 * Keeps a train made of powered vehicles and wagons as the inherited ordered list of vehicle
 * positions, plus brake-test and shuttle-service state. Every method that touches shared state
 * creates the ReaderWriterLockSlim if it is still null, then spins on 10 ms tries until it holds
 * the lock. Writers hold the write lock and readers hold the read lock. Each add and most property
 * writes increment the change number m_aenderungsNr. Vehicle kind is read only from the id prefix
 * "TFZ" or "WGN". The coupling checks depend on list order: powered vehicles form a block at the
 * front and/or the back, with wagons between.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Globalization;



namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
  /// <summary>
  /// Triebfahrzeug mit Wagengruppe
  /// </summary>
  [Serializable]
  public class TfzWagenGruppe : AZugdaten, ITfzWagenGruppe
  {
    /// <summary>
    /// Brake-test state, written through BremsprobeZustand, which raises the change number only
    /// when the value actually differs.
    /// </summary>
    BremsprobeZustandType m_bremsprobeZustand;
    /// <summary>
    /// Brake-test monitoring flag; its setter raises the change number on every write, even with an
    /// unchanged value.
    /// </summary>
    bool m_bBremsprobezustandUeberwachung;
    /// <summary>
    /// Shuttle-service flag, set directly by the constructors or through Pendelverkehr.
    /// </summary>
    bool m_bPendelverkehr;
    /// <summary>
    /// Train number used for shuttle service; the ITfzGruppe and IWagenGruppe copy constructors set
    /// it to an empty string.
    /// </summary>
    string m_ZugNummerPendelverkehr;  

    /// <summary>
    /// Konstruktor
    /// </summary>
    /// <param name="strZugNummerId">Eindeutige Nummer des Zuges</param>
    /// <param name="estwGuid">Guid des Estw, auf dem der Zug steht</param>
    /// <param name="strPositionId">Streckenposition, auf der sich der Zug befindet</param>
    /// <param name="iGleisPosition">Gleisposition, auf der sich der Zug befindet</param>
    /// <param name="fahrtRichtung">Fahrtrichtung des Zuges</param>
    /// <param name="strKommunikationskanal">Kommikationskanal des Estw, circuit-ID</param>
    /// <param name="iAenderungsNr">Aenderungsnummer, incr at each status change</param>
    /// <param name="bewegungsUeberwachung">Welche Bewegungsueberwachung aktiv ist</param>
    /// <param name="bremsprobeZustand">Bremsprobezustand</param>
    /// <param name="bBremsprobezustandUeberwachung">Ist Bremsprobezustand ueberwachung aktiv</param>
    /// <param name="bPendelverkehr">Ist der Zug ein Pendelverkehrzug</param>
    /// <param name="strZugNummerPendelverkehr">Zugnummer für Pendelverkehr</param>
    /// <param name="strZugNr">Zugnummer, per IF von Fahrplan gesendet</param>
    /// <param name="zugGattung">Zuggattung</param>
    /// <param name="fahrprofil">Fahrprofil, gesetzt durch SignAnl</param>
    /// <param name="standortType">Standort (Bahnsteig, Gleis, ...)</param>
    /// <param name="richtungsinfo">Richtungsinformation</param>
    public TfzWagenGruppe(string strZugNummerId, Guid estwGuid, string strPositionId, int iGleisPosition, FahrtRichtung fahrtRichtung, string strKommunikationskanal, UInt64 iAenderungsNr, 
                          BewegungsUeberwachungsType bewegungsUeberwachung, BremsprobeZustandType bremsprobeZustand, bool bBremsprobezustandUeberwachung, bool bPendelverkehr, string strZugNummerPendelverkehr,
                          string strZugNr, Zuggattung zugGattung, FahrprofilType fahrprofil, StandortType standortType, int richtungsinfo)
      : base(strZugNummerId, estwGuid, strPositionId, iGleisPosition, fahrtRichtung, strKommunikationskanal, iAenderungsNr, strZugNr, zugGattung, fahrprofil, standortType, richtungsinfo)
    {
      // The base constructor takes no movement-monitoring argument, so this base field is set here
      // alongside this class's own fields.
      m_bewegungsUeberwachung = bewegungsUeberwachung;
      m_bremsprobeZustand = bremsprobeZustand;
      m_bBremsprobezustandUeberwachung = bBremsprobezustandUeberwachung;
      m_bPendelverkehr = bPendelverkehr;
      m_ZugNummerPendelverkehr = strZugNummerPendelverkehr;
    }

    /// <summary>
    /// Copy-Konstruktor
    /// </summary>
    /// <param name="copyObject">Objekt, von dem kopiert wird</param>
    public TfzWagenGruppe(ITfzWagenGruppe copyObject)
    {
      // This constructor chains to the parameterless base constructor, so the lock is created here
      // only if that left it null; SupportsRecursion lets the same thread re-enter the lock.
      if (m_rwl == null)
      {
        m_rwl = new System.Threading.ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
      }

      // A fresh list, so the copy never shares its position list with the source object.
      m_arrFahrzeugPosition = new List<IFahrzeugPosition>();

      m_zugNummerId = copyObject.Id;
      m_estwGuid = copyObject.Estwguid;
      m_positionId = copyObject.PositionId;
      m_iGleisPosition = copyObject.GleisPosition;
      m_fahrtRichtung = copyObject.FahrtRichtung;
      m_kommunikationskanal = copyObject.Kommunikationskanal;

      // Unlike the ITfzGruppe and IWagenGruppe copy constructors, the brake-test and shuttle
      // fields are taken from the source, so Clone keeps them.
      m_bewegungsUeberwachung = copyObject.BewegungsUeberwachung;
      m_bremsprobeZustand = copyObject.BremsprobeZustand;
      m_bBremsprobezustandUeberwachung = copyObject.BremsprobezustandUeberwachung;
      m_bPendelverkehr = copyObject.Pendelverkehr;
      m_ZugNummerPendelverkehr = copyObject.ZugNummerPendelverkehr;

      // Each position is cloned, so later changes to a copied position do not reach the source,
      // and the other way round.
      for (int i = 0; i < copyObject.FahrzeugCount(); i++)
      {
        m_arrFahrzeugPosition.Add(copyObject.GetFahrzeugPositionsdaten(i).Clone() as IFahrzeugPosition);
      }

      m_zugNr = copyObject.ZugNr;
      m_zugGattung = copyObject.ZugGattung;
      // Runtime state that the main constructor never receives is copied too, such as the next
      // interlocking target, speed control and free path.
      m_oldBeschleunigungsBremsfaktor = copyObject.OldBeschleunigungsBremsfaktor;
      m_nextEstwGleisPosition = copyObject.NextEstwGleisPosition;
      m_nextEstwPositionId = copyObject.NextEstwPositionId;
      m_nextEstwguid = copyObject.NextEstwguid;
      m_lastClientParameterTransfer = copyObject.LastClientParameterTransfer;
      m_freierFahrweg = copyObject.FreierFahrweg;
      m_geschwindigkeitsregelung = copyObject.Geschwindigkeitsregelung;
      m_vMax = copyObject.VMax;
      m_standortType = copyObject.Standort;
      m_fahrprofil = copyObject.Fahrprofil;
      m_richtungsinfo = copyObject.Richtungsinfo;
      m_WeiteresZugObjektImGleichenGleisTfz1 = copyObject.WeiteresZugObjektImGleichenGleisTfz1;
      m_WeiteresZugObjektImGleichenGleisTfz2 = copyObject.WeiteresZugObjektImGleichenGleisTfz2;
      // The change number is copied as is, so a fresh copy reports the same change number as its
      // source.
      m_aenderungsNr = copyObject.AenderungsNr;
    }

    /// <summary>
    /// Copy-Konstruktor
    /// </summary>
    /// <param name="copyObject">Objekt, von dem kopiert wird</param>
    public TfzWagenGruppe(ITfzGruppe copyObject)
    {
      if (m_rwl == null)
      {
        m_rwl = new System.Threading.ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
      }

      m_arrFahrzeugPosition = new List<IFahrzeugPosition>();

      m_zugNummerId = copyObject.Id;
      m_estwGuid = copyObject.Estwguid;
      m_positionId = copyObject.PositionId;
      m_iGleisPosition = copyObject.GleisPosition;
      m_fahrtRichtung = copyObject.FahrtRichtung;
      m_kommunikationskanal = copyObject.Kommunikationskanal;

      m_bewegungsUeberwachung = copyObject.BewegungsUeberwachung;
      // ITfzGruppe carries no brake-test or shuttle data, so defaults apply: brake test not
      // successful, monitoring on, no shuttle service, empty shuttle number.
      m_bremsprobeZustand = BremsprobeZustandType.NichtErfolgreich;
      m_bBremsprobezustandUeberwachung = true;
      m_bPendelverkehr = false;
      m_ZugNummerPendelverkehr = "";

      for (int i = 0; i < copyObject.FahrzeugCount(); i++)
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
      m_freierFahrweg = copyObject.FreierFahrweg;
      m_geschwindigkeitsregelung = copyObject.Geschwindigkeitsregelung;
      m_vMax = copyObject.VMax;
      m_standortType = copyObject.Standort;
      m_fahrprofil = copyObject.Fahrprofil;
      m_richtungsinfo = copyObject.Richtungsinfo;
      m_WeiteresZugObjektImGleichenGleisTfz1 = copyObject.WeiteresZugObjektImGleichenGleisTfz1;
      m_WeiteresZugObjektImGleichenGleisTfz2 = copyObject.WeiteresZugObjektImGleichenGleisTfz2;
      m_aenderungsNr = copyObject.AenderungsNr;
    }

    /// <summary>
    /// Copy-Konstruktor
    /// </summary>
    /// <param name="copyObject">Objekt, von dem kopiert wird</param>
    public TfzWagenGruppe(IWagenGruppe copyObject)
    {
      if (m_rwl == null)
      {
        m_rwl = new System.Threading.ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
      }

      m_arrFahrzeugPosition = new List<IFahrzeugPosition>();

      m_zugNummerId = copyObject.Id;
      m_estwGuid = copyObject.Estwguid;
      m_positionId = copyObject.PositionId;
      m_iGleisPosition = copyObject.GleisPosition;
      m_fahrtRichtung = copyObject.FahrtRichtung;
      m_kommunikationskanal = copyObject.Kommunikationskanal;

      m_bewegungsUeberwachung = copyObject.BewegungsUeberwachung;
      // Same defaults as the ITfzGruppe copy constructor, because IWagenGruppe also carries no
      // brake-test or shuttle data.
      m_bremsprobeZustand = BremsprobeZustandType.NichtErfolgreich;
      m_bBremsprobezustandUeberwachung = true;
      m_bPendelverkehr = false;
      m_ZugNummerPendelverkehr = "";

      for (int i = 0; i < copyObject.FahrzeugCount(); i++)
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
      m_freierFahrweg = copyObject.FreierFahrweg;
      m_geschwindigkeitsregelung = copyObject.Geschwindigkeitsregelung;
      m_vMax = copyObject.VMax;
      m_standortType = copyObject.Standort;
      m_fahrprofil = copyObject.Fahrprofil;
      m_richtungsinfo = copyObject.Richtungsinfo;
      m_WeiteresZugObjektImGleichenGleisTfz1 = copyObject.WeiteresZugObjektImGleichenGleisTfz1;
      m_WeiteresZugObjektImGleichenGleisTfz2 = copyObject.WeiteresZugObjektImGleichenGleisTfz2;
      m_aenderungsNr = copyObject.AenderungsNr;
    }

		#region IZugdaten implementation

		/// <summary>
		/// Wagen hinzufuegen
		/// </summary>
		/// <param name="wagenId">Wagennummer</param>
		/// <param name="estWguid">Guid des Estw, dort steht der Wagen</param>
		/// <param name="strPositionId">Streckenposition des Wagens</param>
		/// <param name="iGleisPosition">Gleisposition des Wagens</param>
		/// <param name="fahrzeugRichtung">Orientierung des Wagens im Zug</param>
    /// <param name="bAddSequencial">Anhängen</param>
		public override void AddWagen(string wagenId, Guid estWguid, string strPositionId, int iGleisPosition, FahrzeugRichtungType fahrzeugRichtung, bool bAddSequencial = false)
    {
      try
      {
        if (m_rwl == null)
        {
          m_rwl = new System.Threading.ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
        }

        // Retrying TryEnterWriteLock with a 10 ms timeout acts as a blocking wait; the loop only
        // ends once the write lock is held.
        bool lockTaken = false;
        do
        {
          lockTaken = m_rwl.TryEnterWriteLock(10);
        } while (!lockTaken);

        // The duplicate check compares the id against every entry, powered vehicles included, so a
        // wagon and a powered vehicle can never share an id.
        foreach (IFahrzeugPosition objFzg in m_arrFahrzeugPosition)
        {
          if (objFzg.FahrzeugId == wagenId)
          {
            // bereits vorhanden
            string strMsg = string.Format(CultureInfo.InvariantCulture, "Wagen {0} ist schon in der Fahrzeuggruppe.", wagenId);
            // Throwing leaves the list and change number untouched; the finally block still
            // releases the write lock.
            throw new System.ArgumentException(strMsg, "wagenId");
          }
        }

        IFahrzeugPosition objFahrzeugPosition = new FahrzeugPosition();
        objFahrzeugPosition.FahrzeugId = wagenId;
        objFahrzeugPosition.EstWguid = estWguid;
        objFahrzeugPosition.PositionId = strPositionId;
        objFahrzeugPosition.GleisPosition = iGleisPosition;
        objFahrzeugPosition.FahrzeugRichtung = fahrzeugRichtung;

        // The default false inserts at index 0, and true appends. Example: with [A, B], adding C
        // gives [C, A, B] by default and [A, B, C] when appending.
        if (bAddSequencial)
        {
          m_arrFahrzeugPosition.Add(objFahrzeugPosition);
        }
        else
        {
          m_arrFahrzeugPosition.Insert(0, objFahrzeugPosition);
        }

        // The change number rises by exactly one per successful add, which lets readers of
        // AenderungsNr notice the change.
        m_aenderungsNr++;
      }
      finally
      {
        // Runs on both the normal and the exception path, so a duplicate id never leaves the write
        // lock held.
        m_rwl.ExitWriteLock();
      }
    }

		/// <summary>
		/// Triebfahrzeug am Zuganfang hinzufuegen
		/// </summary>
		/// <param name="tfzId">Triebfahrzeugnummer</param>
		/// <param name="estWguid">Guid des Estw, dort steht das Triebfahrzeug</param>
		/// <param name="strPositionId">Streckenposition des Triebfahrzeuges</param>
		/// <param name="iTrackPosition">Gleisposition des Triebfahrzeuges</param>
		/// <param name="fahrzeugRichtung">Orientierung des Triebfahrzeuges im Zug</param>
    /// <param name="bAddSequencial">Anhängen</param>
    public override void AddTfzAmZuganfang(string tfzId, Guid estWguid, string strPositionId, int iTrackPosition, FahrzeugRichtungType fahrzeugRichtung, bool bAddSequencial = false)
    {
      // Same steps as AddWagen; where the entry lands is decided only by bAddSequencial, not by
      // the method name.
      try
      {
        if (m_rwl == null)
        {
          m_rwl = new System.Threading.ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
        }

        bool lockTaken = false;
        do
        {
          lockTaken = m_rwl.TryEnterWriteLock(10);
        } while (!lockTaken);

        foreach (IFahrzeugPosition objFzg in m_arrFahrzeugPosition)
        {
          if (objFzg.FahrzeugId == tfzId)
          {
            // bereits vorhanden
            string strMsg = string.Format(CultureInfo.InvariantCulture, "Triebfahrzeug {0} ist schon in der Fahrzeuggruppe.", tfzId);
            throw new System.ArgumentException(strMsg, "tfzId");
          }
        }

        IFahrzeugPosition objTriebfahrzeugPosition = new FahrzeugPosition();
        objTriebfahrzeugPosition.FahrzeugId = tfzId;
        objTriebfahrzeugPosition.EstWguid = estWguid;
        objTriebfahrzeugPosition.PositionId = strPositionId;
        objTriebfahrzeugPosition.GleisPosition = iTrackPosition;
        objTriebfahrzeugPosition.FahrzeugRichtung = fahrzeugRichtung;

        // Default false puts the powered vehicle at index 0, the same slot GetAllTfzIdsRichtung1
        // reads first.
        if (bAddSequencial)
        {
          m_arrFahrzeugPosition.Add(objTriebfahrzeugPosition);
        }
        else
        {
          m_arrFahrzeugPosition.Insert(0, objTriebfahrzeugPosition);
        }

        m_aenderungsNr++;
      }
      finally
      {
        m_rwl.ExitWriteLock();
      }
    }
    
    /// <summary>
		/// Triebfahrzeug am Zugende hinzufuegen
		/// </summary>
		/// <param name="tfzId">Triebfahrzeugnummer</param>
		/// <param name="estWguid">Guid des Estw, dort steht das Triebfahrzeug</param>
		/// <param name="strPositionId">Streckenposition des Triebfahrzeuges</param>
		/// <param name="iTrackPosition">Gleisposition des Triebfahrzeuges</param>
		/// <param name="fahrzeugRichtung">Orientierung des Triebfahrzeuges im Zug</param>
    /// <param name="bAddSequencial">Anhängen</param>
    public override void AddTfzAmZugende(string tfzId, Guid estWguid, string strPositionId, int iTrackPosition, FahrzeugRichtungType fahrzeugRichtung, bool bAddSequencial = false)
    {
      // The body matches AddTfzAmZuganfang: without bAddSequencial the entry still goes to index
      // 0, and it goes to the list end only when appending.
      try
      {
        if (m_rwl == null)
        {
          m_rwl = new System.Threading.ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
        }

        bool lockTaken = false;
        do
        {
          lockTaken = m_rwl.TryEnterWriteLock(10);
        } while (!lockTaken);

        foreach (IFahrzeugPosition objFzg in m_arrFahrzeugPosition)
        {
          if (objFzg.FahrzeugId == tfzId)
          {
            // bereits vorhanden
            string strMsg = string.Format(CultureInfo.InvariantCulture, "Triebfahrzeug {0} ist schon in der Fahrzeuggruppe.", tfzId);
            throw new System.ArgumentException(strMsg, "tfzId");
          }
        }

        IFahrzeugPosition objTriebfahrzeugPosition = new FahrzeugPosition();
        objTriebfahrzeugPosition.FahrzeugId = tfzId;
        objTriebfahrzeugPosition.EstWguid = estWguid;
        objTriebfahrzeugPosition.PositionId = strPositionId;
        objTriebfahrzeugPosition.GleisPosition = iTrackPosition;
        objTriebfahrzeugPosition.FahrzeugRichtung = fahrzeugRichtung;

        // To build a rear block that GetAllTfzIdsRichtung2 can find, the caller must pass true so
        // the entry follows the wagons.
        if (bAddSequencial)
        {
          m_arrFahrzeugPosition.Add(objTriebfahrzeugPosition);
        }
        else
        {
          m_arrFahrzeugPosition.Insert(0, objTriebfahrzeugPosition);
        }

        m_aenderungsNr++;
      }
      finally
      {
        m_rwl.ExitWriteLock();

      }
    }
		#endregion

		/// <summary>
		/// Liste aller Id's
		/// </summary>
		/// <returns>Array mit der Ider der Wagen und Triebfahrzeuge</returns>
		public override string[] GetAllTfzIds()
    {
      try
      {
        if (m_rwl == null)
        {
          m_rwl = new System.Threading.ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
        }
        // Only a read lock is needed, so several queries can run at once, while adds and property
        // writes are held off.
        bool lockTaken = false;
        do
        {
          lockTaken = m_rwl.TryEnterReadLock(10);
        } while (!lockTaken);

        // Keeps list order and returns a new array, so the caller cannot change the internal list
        // through the result.
        return (from ifcFahrzeugPosition in m_arrFahrzeugPosition where ifcFahrzeugPosition.FahrzeugId.StartsWith("TFZ") select ifcFahrzeugPosition.FahrzeugId).ToArray<string>();
      }
      finally
      {
        m_rwl.ExitReadLock();
      }
    }

		/// <summary>
		/// Liste alles Fahrzeugrichten
		/// </summary>
    /// <param name="retvalueEnthaeltTfz">rueckgabewert enthaelt Triebfahrzeuge</param>
    /// <param name="retvalueEnthaeltWagen">rueckgabewert enthaelt Wagen</param>
		/// <returns>Array mit den Richtungen der Fahrzeuge.</returns>
		public override FahrzeugRichtungType[] GetAllFahrzeugRichtungen(bool retvalueEnthaeltTfz, bool retvalueEnthaeltWagen)
    {
      try
      {
        if (m_rwl == null)
        {
          m_rwl = new System.Threading.ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
        }

        // Same spin-wait as the other readers; the read lock is released in the finally block.
        bool lockTaken = false;
        do
        {
          lockTaken = m_rwl.TryEnterReadLock(10);
        } while (!lockTaken);

        List<FahrzeugRichtungType> arrFahrzeugRichtung = new List<FahrzeugRichtungType>();
        foreach (IFahrzeugPosition objFahrzeugPosition in m_arrFahrzeugPosition)
        {
          // The non-short-circuit & still evaluates StartsWith when the flag is false. An id with
          // neither prefix adds nothing, and with both flags false the result is empty.
          if (objFahrzeugPosition.FahrzeugId.StartsWith("TFZ") & (retvalueEnthaeltTfz))
          {
            arrFahrzeugRichtung.Add(objFahrzeugPosition.FahrzeugRichtung);
          }
          if (objFahrzeugPosition.FahrzeugId.StartsWith("WGN") & (retvalueEnthaeltWagen))
          {
            arrFahrzeugRichtung.Add(objFahrzeugPosition.FahrzeugRichtung);
          }
        }
        // Directions come back in list order, interleaving powered vehicles and wagons exactly as
        // they stand in the list.
        return arrFahrzeugRichtung.ToArray();
      }
      finally
      {
        m_rwl.ExitReadLock();
      }
    }

		/// <summary>
		/// Berechnet die Widerstandskraefte des Zuges
		/// </summary>
		/// <param name="triebfahrzeuge">Array der Triebfahrzeuge</param>
		/// <param name="wagen">Array der Wagen</param>
		/// <param name="v">momentane Geschwindigkeit</param>
		/// <returns></returns>
		public override double CalculateZugWiderstandskraft(ITriebfahrzeug[] triebfahrzeuge, List<IWagen> wagen, double v)
    {
      return 20;
    }

    /// <summary>
    /// Liste aller Id's
    /// </summary>
    /// <returns>Array mit der Ider der Wagen und Triebfahrzeuge</returns>
    public override string[] GetAllFahrzeugIds()
    {
      try
      {
        if (m_rwl == null)
        {
          m_rwl = new System.Threading.ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
        }
        bool lockTaken = false;
        do
        {
          lockTaken = m_rwl.TryEnterReadLock(10);
        } while (!lockTaken);

        // No prefix filter here, so the result holds every id in list order, including any with
        // neither prefix.
        return (from ifcFahrzeugPosition in m_arrFahrzeugPosition select ifcFahrzeugPosition.FahrzeugId).ToArray<string>();
      }
      finally
      {
        m_rwl.ExitReadLock();
      }
    }

    /// <summary>
    /// Objekt klonen
    /// </summary>
    /// <returns>Objektkopie</returns>
    public override object Clone()
    {
      // The cast picks the ITfzWagenGruppe copy constructor, which keeps brake-test and shuttle
      // fields and clones each position.
      return new TfzWagenGruppe(this as ITfzWagenGruppe);
    }

    /// <summary>
    /// Liste aller Wagen Id's
    /// </summary>
    /// <returns>Array mit der Ider der Wagen</returns>
    public override string[] GetAllWagenIds()
    {
      try
      {
        if (m_rwl == null)
        {
          m_rwl = new System.Threading.ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
        }
        bool lockTaken = false;
        do
        {
          lockTaken = m_rwl.TryEnterReadLock(10);
        } while (!lockTaken);

        // Wagons are recognised only by the "WGN" prefix; ids with other prefixes are left out.
        return (from ifcFahrzeugPosition in m_arrFahrzeugPosition where ifcFahrzeugPosition.FahrzeugId.StartsWith("WGN") select ifcFahrzeugPosition.FahrzeugId).ToArray<string>();
      }
      finally
      {
        m_rwl.ExitReadLock();
      }
    }

    /// <summary>
    /// Bremsprobezustand (Zug gebremst)
    /// </summary>
    public BremsprobeZustandType BremsprobeZustand
    {
      // The getter reads the field without taking the lock.
      get { return m_bremsprobeZustand; }
      set
      {
        try
        {
          bool lockTaken = false;
          do
          {
            // The null check sits inside the retry loop, so the lock exists before each try.
            if (m_rwl == null)
            {
              m_rwl = new System.Threading.ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
            }
            lockTaken = m_rwl.TryEnterWriteLock(10);
          } while (!lockTaken);

          // The change number rises only on a real change. Setting NichtErfolgreich twice in a row
          // raises it once.
          if (m_bremsprobeZustand != value)
          {
            m_bremsprobeZustand = value;
            m_aenderungsNr++;
          }
        }
        finally
        {
          m_rwl.ExitWriteLock();
        }
      }
    }

    /// <summary>
    /// Bremsprobezustand ueberwachung
    /// </summary>
    public bool BremsprobezustandUeberwachung
    {
      get { return m_bBremsprobezustandUeberwachung; }
      set
      {
        try
        {
          bool lockTaken = false;
          do
          {
            if (m_rwl == null)
            {
              m_rwl = new System.Threading.ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
            }
            lockTaken = m_rwl.TryEnterWriteLock(10);
          } while (!lockTaken);

          // No equality check, so writing the same value again still raises the change number.
          m_bBremsprobezustandUeberwachung = value;
          m_aenderungsNr++;
        }
        finally
        {
          m_rwl.ExitWriteLock();
        }
      }
    }

    /// <summary>
    /// Shuttle-service flag; each write raises the change number under the write lock, whether or
    /// not the value changed.
    /// </summary>
    public bool Pendelverkehr
    {
      get { return m_bPendelverkehr; }
      set
      {
        try
        {
          bool lockTaken = false;
          do
          {
            if (m_rwl == null)
            {
              m_rwl = new System.Threading.ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
            }
            lockTaken = m_rwl.TryEnterWriteLock(10);
          } while (!lockTaken);

          m_bPendelverkehr = value;
          m_aenderungsNr++;
        }
        finally
        {
          m_rwl.ExitWriteLock();
        }
      }
    }

    /// <summary>
    /// Shuttle train number; each write raises the change number, and the getter reads without the
    /// lock.
    /// </summary>
    public string ZugNummerPendelverkehr
    {
      get { return m_ZugNummerPendelverkehr; }
      set
      {
        try
        {
          bool lockTaken = false;
          do
          {
            if (m_rwl == null)
            {
              m_rwl = new System.Threading.ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
            }
            lockTaken = m_rwl.TryEnterWriteLock(10);
          } while (!lockTaken);

          m_ZugNummerPendelverkehr = value;
          m_aenderungsNr++;
        }
        finally
        {
          m_rwl.ExitWriteLock();
        }
      }
    }

    /// <summary>
    /// Test ob noch ein weiteres Triebfahrzeug am Zug angekoppelt werden kann.
    /// </summary>
    /// <returns>True, falls noch ein Triebfahrzeug angekoppelt werden kann.</returns>
    public override bool IsAddTfzHintenErlaubt()
    {
      // Counts powered vehicles anywhere in the list, not only at the rear. With 4 the answer is
      // true, with 5 it is false.
      return GetAllTfzIds().Length < 5;
    }

    /// <summary>
    /// Test ob noch ein weiteres Triebfahrzeug am Zug angekoppelt werden kann.
    /// </summary>
    /// <returns>True, falls noch ein Triebfahrzeug angekoppelt werden kann.</returns>
    public override bool IsAddTfzVorneErlaubt()
    {
      // Same count as IsAddTfzHintenErlaubt, so front and rear share one limit of fewer than five
      // powered vehicles.
      return GetAllTfzIds().Length < 5;
    }

    /// <summary>
    /// Test ob am Zuganfang noch ein Wagen am Zug angekoppelt werden kann.
    /// </summary>
    /// <returns>True, falls am Zuganfang noch ein Wagen angekoppelt werden kann.</returns>
    public override bool IsAddWagenHintenErlaubt()
    {
      // A rear wagon is allowed only while no powered-vehicle block sits behind the wagons. A
      // group with no wagons always passes, because GetAllTfzIdsRichtung2 then returns empty.
      return GetAllTfzIdsRichtung2().Length == 0;
    }

    /// <summary>
    /// Test ob am Zugende noch ein Wagen am Zug angekoppelt werden kann.
    /// </summary>
    /// <returns>True, falls am Zugende noch ein Wagen angekoppelt werden kann.</returns>
    public override bool IsAddWagenVorneErlaubt()
    {
      // With [TFZ1, WGN1] the leading block is [TFZ1] and there is one wagon, giving false. With
      // [TFZ1] alone there are no wagons, giving true.
      return GetAllTfzIdsRichtung1().Length == 0 || GetAllWagenIds().Length == 0;
    }

    /// <summary>
    /// Liste alles Triebfahrzeug_Ids am Zugende
    /// </summary>
    /// <returns>Liste mit Ids</returns>
    public string[] GetAllTfzIdsRichtung1()
    {
      // Reads the leading block from index 0 onward. Each call to it takes and releases its own
      // read lock.
      try
      {
        if (m_rwl == null)
        {
          m_rwl = new System.Threading.ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
        }
        bool lockTaken = false;
        do
        {
          lockTaken = m_rwl.TryEnterReadLock(10);
        } while (!lockTaken);

        // Example: [TFZ1, TFZ2, WGN1, TFZ3] yields [TFZ1, TFZ2]. A list of only powered vehicles
        // yields all of them, and an empty list yields an empty array.
        List<string> arrTfz = new List<string>();
        foreach (IFahrzeugPosition ifcFahrzeugPosition in m_arrFahrzeugPosition)
        {
          // break anstatt continue, da sobald ein Wagen kommt, nur noch Wagen im Zug sind
          if (ifcFahrzeugPosition.FahrzeugId.StartsWith("TFZ"))
          {
            arrTfz.Add(ifcFahrzeugPosition.FahrzeugId);
          }
          else
          {
            break;
          }
        }

        return arrTfz.ToArray();
      }
      finally
      {
        // Released even if an id is null and StartsWith throws, so the read lock is never left
        // held.
        m_rwl.ExitReadLock();
      }
    }

    /// <summary>
    /// Liste alles Triebfahrzeug_Ids am Zuganfang
    /// </summary>
    /// <returns>Liste mit Ids</returns>
    public string[] GetAllTfzIdsRichtung2()
    {
      try
      {
        if (m_rwl == null)
        {
          m_rwl = new System.Threading.ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
        }
        bool lockTaken = false;
        do
        {
          lockTaken = m_rwl.TryEnterReadLock(10);
        } while (!lockTaken);

        List<string> arrTfz = new List<string>();
        // Wagons are counted first. With none, the result stays empty, so a group of only powered
        // vehicles counts as a front block and not also as a rear block.
        int iCntWagen = (from ifcFahrzeugPosition in m_arrFahrzeugPosition where ifcFahrzeugPosition.FahrzeugId.StartsWith("WGN") select ifcFahrzeugPosition).Count<IFahrzeugPosition>();
        if (iCntWagen > 0)
        {
          // Walks back from the last entry and stops at the first id without the "TFZ" prefix.
          // Example: [TFZ1, WGN1, TFZ2, TFZ3] visits TFZ3 and TFZ2, stops at WGN1, and returns
          // [TFZ2, TFZ3].
          for (int i = m_arrFahrzeugPosition.Count - 1; i >= 0; i--)
          {
            IFahrzeugPosition ifcFahrzeugPosition = m_arrFahrzeugPosition[i];

            // break anstatt continue, da sobald ein Wagen kommt, nur noch Wagen im Zug sind
            if (ifcFahrzeugPosition.FahrzeugId.StartsWith("TFZ"))
            {
              // Triebfahrzeuge vorne einfügen -> steht in der richtigen Reihenfolge im Array
              arrTfz.Insert(0, ifcFahrzeugPosition.FahrzeugId);
            }
            else
            {
              break;
            }
          }
        }
        // Because the loop inserts at index 0, the array is in forward list order, not in the
        // order the loop visited entries.
        return arrTfz.ToArray();
      }
      finally
      {
        m_rwl.ExitReadLock();
      }
    }
  }
}
