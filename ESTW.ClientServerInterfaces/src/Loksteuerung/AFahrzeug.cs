/*
 * Abstract, serializable base that holds the master and state data of one rail vehicle, from
 * maintenance hours and brake figures to couplings, pantographs, lights, sounds and decoder
 * functions, each behind a property guarded by one recursive reader/writer lock. Most setters take
 * the write lock, compare, store and call IncAenderungsNr, which raises a change counter and fires
 * NotifyChanged, so one counter records each edit made through them. SetStandort and the Instanz
 * setter also revalidate an attached instance. LichtUmschalten derives both end lights from the
 * direction of travel through the BeleuchtungZustand setters. Subclasses supply pantograph
 * creation, cloning, reference updates and the Bremser display members.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;

namespace ESTW.Loksteuerung
{
    #region usings ...

    #endregion

	/// <summary>
	/// Serializable, but the lock field is NonSerialized and deserialization runs no constructor,
	/// so m_rwl is null afterwards. That is why the setters and the Add methods recreate the lock
	/// on first use instead of relying on the field initializer.
	/// </summary>
	[Serializable]
	public abstract class AFahrzeug : ESTW.ClientServerInterfaces.FahrzeugSteuerung.IFahrzeug, ICloneable
	{
		#region to implement declarations ...
		/// <summary>
		/// When a setter changes a value, it raises this event from inside IncAenderungsNr while
		/// the setter still holds the write lock. Handlers therefore run under that lock. A handler
		/// that waits on another thread which needs this vehicle's lock would block both threads
		/// forever.
		/// </summary>
		public event ESTW.ClientServerInterfaces.FahrzeugSteuerung.NotifyChangedEventHandler NotifyChanged;
		#endregion

		#region fields ...
		/// <summary>
		/// Readonly, so only a constructor can set it. The full constructor copies strId, and the
		/// parameterless one leaves it null. Id exposes it without a setter, and the
		/// BeleuchtungZustand traces append it to the shortened type name.
		/// </summary>
		protected readonly string m_strId;
		protected string m_strName;
		protected int m_wartungsintervallBetriebsstunden;
		protected double m_betriebsstundenSeitLetzterWartung;
		protected double m_letzteWartungBeiBetriebsstunde;
		/// <summary>
		/// The initializer value survives only when the parameterless constructor runs, because the
		/// full constructor overwrites it with epocheType. Later changes go through Epoche, which
		/// raises the counter.
		/// </summary>
		protected ESTW.ClientServerInterfaces.FahrzeugSteuerung.EpocheType m_epocheType = ESTW.ClientServerInterfaces.FahrzeugSteuerung.EpocheType.Epoche6;
		protected string m_eigentuemer;
		protected string m_serienNr;
		protected ESTW.ClientServerInterfaces.FahrzeugSteuerung.SpurbreiteType m_spurbreiteType;
		protected int m_iLength;
		/// <summary>
		/// The full constructor compares against this starting value when it calls SetStandort.
		/// Passing Auf_der_Anlage_Wartung_oder_defekt leaves the counter untouched, and any other
		/// value raises it once. This value is not in the IsAufAnlage exclusion list, so a vehicle
		/// built with the parameterless constructor counts as being on the layout.
		/// </summary>
		protected ESTW.ClientServerInterfaces.FahrzeugSteuerung.StandortType m_standortType = ESTW.ClientServerInterfaces.FahrzeugSteuerung.StandortType.Auf_der_Anlage_Wartung_oder_defekt;
		protected bool m_iSimulation;
		protected int m_baujahr;
		protected int m_ausserdienststellungsjahr;
		protected string m_erstelltDurch;
		/// <summary>
		/// Change counter. IncAenderungsNr adds one, SetAenderungsNr overwrites it with an absolute
		/// value, and AenderungsNr() reads it under the read lock. Listeners use NotifyChanged
		/// together with this number to detect edits.
		/// </summary>
		protected ulong m_aenderungsNr;
		protected string m_heimatBetriebswerk;
		protected string m_symbolFileNameLinks;
		protected string m_symbolFileNameRechts;
		protected bool m_defekt;
		protected int m_maxkmh;
		protected int m_AbstandPuffer1_ErsteGfmAchse_cm;
		protected int m_AbstandPuffer2_LetzteGfmAchse_cm;
		protected int m_Leergewicht_kg;
		protected int m_BremszylinderFuellzeitG;
		protected int m_BremszylinderLoesezeitG;
		protected int m_BremszylinderFuellzeitP;
		protected int m_BremszylinderLoesezeitP;
		protected int m_BremszylinderFuellzeitP2;
		protected int m_BremszylinderLoesezeitP2;
		protected int m_BremszylinderFuellzeitR;
		protected int m_BremszylinderLoesezeitR;
		protected int m_BremszylinderFuellzeitRsev;
		protected int m_BremszylinderLoesezeitRsev;
		protected string m_MagnetschienenbremseMgId;
		protected int m_MagnetschienenbremseMgMaxBremsleistung_kN;
		protected string m_WirbelstrombremseWbId;
		protected int m_WirbelstrombremseWbMaxBremsleistung_kN;
		protected string m_ElektrodynamischebremseEdId;
		protected int m_ElektrodynamischebremseEdMaxBremsleistung_kN;
		protected string m_PneumatischebremseHlId;
		protected int m_PneumatischebremseHlMaxBremsleistungBeladen_kN;
		protected int m_PneumatischebremseHlMaxBremsleistungTeilbeladen1_kN;
		protected int m_PneumatischebremseHlMaxBremsleistungTeilbeladen2_kN;
		protected int m_PneumatischebremseHlMaxBremsleistungLeer_kN;
		protected string m_ElektropneumatischebremseEpId;
		protected int m_ElektropneumatischebremseEpMaxBremsleistungBeladen_kN;
		protected int m_ElektropneumatischebremseEpMaxBremsleistungTeilbeladen1_kN;
		protected int m_ElektropneumatischebremseEpMaxBremsleistungTeilbeladen2_kN;
		protected int m_ElektropneumatischebremseEpMaxBremsleistungLeer_kN;
		protected int m_NichtAntriebsAchsen;
		protected int m_GewichtEinerNichtAntriebsachseKg;
		protected int m_DurchmesserNichtAntriebsachsenCm;
		protected ESTW.ClientServerInterfaces.FahrzeugSteuerung.IKupplung m_Kupplung1;
		protected ESTW.ClientServerInterfaces.FahrzeugSteuerung.IKupplung m_Kupplung2;
		protected bool m_HeizungZustand;
		protected int m_HeizungLeistung;
		protected string m_Meshdatei;
		protected ESTW.ClientServerInterfaces.FahrzeugSteuerung.IStromabnehmer m_Stromabnehmer1;
		protected ESTW.ClientServerInterfaces.FahrzeugSteuerung.IStromabnehmer m_Stromabnehmer2;
		protected ESTW.ClientServerInterfaces.FahrzeugSteuerung.StromaufnahmeType m_Stromaufnahme;
		protected ESTW.ClientServerInterfaces.FahrzeugSteuerung.StromsystemType m_Stromsystem;
		protected ESTW.ClientServerInterfaces.FahrzeugSteuerung.IBeleuchtung m_Innenbeleuchtung;
		protected int m_HelligkeitInnenbeleuchtung;
		protected ESTW.ClientServerInterfaces.FahrzeugSteuerung.IBeleuchtung m_ZugschlussBeleuchtung1;
		protected ESTW.ClientServerInterfaces.FahrzeugSteuerung.IBeleuchtung m_ZugschlussBeleuchtung2;
		protected ESTW.ClientServerInterfaces.FahrzeugSteuerung.LichtZustandType m_BeleuchtungZustand1;
		protected ESTW.ClientServerInterfaces.FahrzeugSteuerung.LichtZustandType m_BeleuchtungZustand2;
		protected ESTW.ClientServerInterfaces.FahrzeugSteuerung.IBeleuchtung m_Abblendlicht1;
		protected ESTW.ClientServerInterfaces.FahrzeugSteuerung.IBeleuchtung m_Abblendlicht2;
		protected ESTW.ClientServerInterfaces.FahrzeugSteuerung.IBeleuchtung m_Fernlicht1;
		protected ESTW.ClientServerInterfaces.FahrzeugSteuerung.IBeleuchtung m_Fernlicht2;
		protected ESTW.ClientServerInterfaces.FahrzeugSteuerung.IBeleuchtung m_Parklicht1;
		protected ESTW.ClientServerInterfaces.FahrzeugSteuerung.IBeleuchtung m_Parklicht2;
		/// <summary>
		/// Announcement table, keyed by GeraeuschType with at most one sound per key. AddDurchsage
		/// fills it, GetSound and GetAlleDurchsagen read it, and SoundAnzahl counts it together
		/// with m_htGeraeusche. Dictionary does no locking of its own, so every access in this
		/// class goes through m_rwl.
		/// </summary>
		protected readonly Dictionary<ESTW.ClientServerInterfaces.FahrzeugSteuerung.GeraeuschType, ESTW.ClientServerInterfaces.FahrzeugSteuerung.ISound> m_htDurchsagen = new Dictionary<ESTW.ClientServerInterfaces.FahrzeugSteuerung.GeraeuschType, ESTW.ClientServerInterfaces.FahrzeugSteuerung.ISound>();
		/// <summary>
		/// Sound table with the same one-per-key rule as the announcements. AddGeraeusch is the
		/// only method here that writes it, and only GetAlleGeraeusche and SoundAnzahl read it.
		/// GetSound never looks into this table.
		/// </summary>
		protected readonly Dictionary<ESTW.ClientServerInterfaces.FahrzeugSteuerung.GeraeuschType, ESTW.ClientServerInterfaces.FahrzeugSteuerung.ISound> m_htGeraeusche = new Dictionary<ESTW.ClientServerInterfaces.FahrzeugSteuerung.GeraeuschType, ESTW.ClientServerInterfaces.FahrzeugSteuerung.ISound>();
		protected int m_SounddekoderAdresse;
		protected string m_SounddekoderId;
		/// <summary>
		/// Decoder functions keyed by their Funktion type, so two functions of the same type cannot
		/// coexist. GetDekoderFunktion does not use this key and instead scans the values for a
		/// matching Funktionstaste.
		/// </summary>
		protected readonly Dictionary<ESTW.ClientServerInterfaces.FahrzeugSteuerung.DekoderFunktionsType, ESTW.ClientServerInterfaces.FahrzeugSteuerung.IDekoderFunktion> m_htFunktionen = new Dictionary<ESTW.ClientServerInterfaces.FahrzeugSteuerung.DekoderFunktionsType, ESTW.ClientServerInterfaces.FahrzeugSteuerung.IDekoderFunktion>();
		protected int m_FunktionsdekoderAdresse;
		protected string m_FunktionsdekoderId;
	
		protected int m_Bremsgewicht_G_Leer;
		protected int m_Bremsgewicht_P_Leer;
		protected int m_Bremsgewicht_R_Leer;
		protected int m_Bremsgewicht_P2_Leer;
		protected int m_Bremsgewicht_RSEV_Leer;
		protected int m_BremsgewichtMg ;
		protected int m_BremsgewichtWb;
		protected int m_BremsgewichtEd;

		protected bool m_isSymbolWithOberleitung;

		/// <summary>
		/// Private unlike its neighbours, so derived classes reach it only through ShowSymbolFile,
		/// whose setter raises the counter. The full constructor writes it directly and raises
		/// nothing.
		/// </summary>
		private int m_showSymbolFile;

		protected ESTW.ClientServerInterfaces.FahrzeugSteuerung.FahrzeugRichtungType m_FahrzeugRichtung = ESTW.ClientServerInterfaces.FahrzeugSteuerung.FahrzeugRichtungType.KupplungUndefined;


		protected int m_BremszylinderGroesse;
		protected ESTW.ClientServerInterfaces.FahrzeugSteuerung.BremsstellungType m_Bremsstellung;
		/// <summary>
		/// Each new vehicle starts with G and P as its available positions, whichever constructor
		/// runs, because neither constructor touches this array. The Bremsstellungen setter
		/// replaces this reference instead of copying elements into it.
		/// </summary>
		protected ESTW.ClientServerInterfaces.FahrzeugSteuerung.BremsstellungType[] m_Bremsstellungen = new ESTW.ClientServerInterfaces.FahrzeugSteuerung.BremsstellungType[]
			{
				    ESTW.ClientServerInterfaces.FahrzeugSteuerung.BremsstellungType.G,
					ESTW.ClientServerInterfaces.FahrzeugSteuerung.BremsstellungType.P
			};
		protected double m_MaxBremsZylinderDruck;
        /// <summary>
        /// Not serialized, so a deserialized vehicle has no instance until Instanz is assigned.
        /// Until then SetStandort skips revalidation, UpdateBeleuchtung does nothing and the
        /// BeleuchtungZustand setters write no trace.
        /// </summary>
        [NonSerialized]
        private ESTW.ClientServerInterfaces.FahrzeugSteuerung.IFahrzeugInstanz m_instanz;
        /// <summary>
        /// SupportsRecursion is needed because each setter holds the write lock when it calls
        /// IncAenderungsNr, which enters the write lock again on the same thread. With NoRecursion
        /// that inner entry would throw LockRecursionException. Every Enter is paired with one Exit
        /// in a finally block, so the nesting depth returns to zero once the outermost call ends.
        /// </summary>
        [NonSerialized]
        protected System.Threading.ReaderWriterLockSlim m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
        /// <summary>
        /// Set by the full constructor and by the Estwguid setter, which
        /// ActalizeStandortFromZugdaten uses to copy it from train data. None of these paths raises
        /// the change counter.
        /// </summary>
        private Guid m_estwguid;

        /// <summary>
        /// The abstract members from here on have no body in this class. Each subclass defines how
        /// a pantograph is created from these values, how internal references are re-established,
        /// how the vehicle is cloned, and the Bremser display settings.
        /// </summary>
        public abstract void AddStromabnehmer(int iNr, ESTW.ClientServerInterfaces.FahrzeugSteuerung.StromaufnahmeType stromaufnahme, ESTW.ClientServerInterfaces.FahrzeugSteuerung.StromsystemType stromsystem, ESTW.ClientServerInterfaces.FahrzeugSteuerung.StromsystemType[] stromsysteme, ESTW.ClientServerInterfaces.FahrzeugSteuerung.StromabnehmerStellungType stromabnehmerStellung, bool bHauptschalterZustand, int iDekoderAusgang, int iDekoderAdresse, string strDekoder, string strDekoderFkt);
		public abstract void ActualizeInternalReferences();
        public abstract bool ShowBremser { get; set; }
        public abstract string BremserFileName { get; set; }
        public abstract System.Drawing.Point BremserOffset { get; set; }
        public abstract object Clone();
        #endregion

        #region Konstruktoren und Destruktoren ...
        /// <summary>
        /// Standort is applied through SetStandort, so the constructor already raises the counter
        /// and fires NotifyChanged when the location differs from the field default. Listeners
        /// cannot be attached yet at that point. The aenderungsNr passed in may therefore end up
        /// one higher.
        /// </summary>
        protected AFahrzeug
		(
        string strId,
		string strName
		, int iLength
		, int wartungsintervallBetriebsstunden
		, double letzteWartungBeiBetriebsstunde
		, ESTW.ClientServerInterfaces.FahrzeugSteuerung.EpocheType epocheType
		, string eigentuemer
		, string serienNr
		, ESTW.ClientServerInterfaces.FahrzeugSteuerung.SpurbreiteType spurbreite
		, ESTW.ClientServerInterfaces.FahrzeugSteuerung.StandortType standortType
		, bool bSimulation
		, int baujahr
		, int ausserdienststellungsjahr
		, string erstelltDurch
		, ulong aenderungsNr
		, string heimatBetriebswerk
		, string symbolFileNameLinks
		, string symbolFileNameRechts
		, bool defekt
		, double betriebsstundenSeitLetzterWartung
		, bool isSymbolWithOberleitung
	,ESTW.ClientServerInterfaces.FahrzeugSteuerung.FahrzeugRichtungType fahrzeugRichtung
		, int showSymbolFile
        , Guid estwGuid
		)
		{
			// The field initializer has already run here. The check only matters for the
			// lazy-creation pattern shared with the other members.
			if (m_rwl == null)
			{
                m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
			}

			// These assignments write fields directly instead of going through the setters, so
			// none of them raises the counter or fires NotifyChanged. Couplings, pantographs,
			// lights, brake data and decoder data are not set here and keep their defaults until a
			// setter or Add method fills them.
			m_spurbreiteType = spurbreite;
			m_strName = strName;
			m_strId = strId;
			m_iLength = iLength;
			m_wartungsintervallBetriebsstunden = wartungsintervallBetriebsstunden;
			m_letzteWartungBeiBetriebsstunde = letzteWartungBeiBetriebsstunde;
			m_epocheType = epocheType;
			m_eigentuemer = eigentuemer;
			m_serienNr = serienNr;
			// SetStandort runs with the lock while m_instanz is still null, so only the field and
			// the counter change. Example: standortType Fahrzeugpool differs from the initial
			// Auf_der_Anlage_Wartung_oder_defekt, so the counter goes from 0 to 1. NotifyChanged
			// has no subscribers yet, so nothing is raised.
			SetStandort(standortType);
			m_iSimulation = bSimulation;
			m_baujahr = baujahr;
			m_ausserdienststellungsjahr = ausserdienststellungsjahr;
			m_erstelltDurch = erstelltDurch;
			// This assignment comes after SetStandort, so any increment made there is overwritten.
			// Example: SetStandort left the counter at 1 and aenderungsNr is 7, so the vehicle
			// leaves construction with 7.
			m_aenderungsNr = aenderungsNr;
			m_heimatBetriebswerk = heimatBetriebswerk;
			m_symbolFileNameLinks = symbolFileNameLinks;
			m_symbolFileNameRechts = symbolFileNameRechts;
			m_betriebsstundenSeitLetzterWartung = betriebsstundenSeitLetzterWartung;
			m_defekt = defekt;
			m_isSymbolWithOberleitung = isSymbolWithOberleitung;
            m_FahrzeugRichtung = fahrzeugRichtung;
			m_showSymbolFile = showSymbolFile;
            m_estwguid = estwGuid;
        }

		/// <summary>
		/// Every field keeps its initializer or default value: Id, Name and the other strings are
		/// null, the counter is 0, Standort is Auf_der_Anlage_Wartung_oder_defekt, Epoche is
		/// Epoche6, Bremsstellungen holds G and P, the direction is KupplungUndefined and the guid
		/// is empty.
		/// </summary>
		protected AFahrzeug()
		{
			if (m_rwl == null)
			{
				m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
			}
		}


		#endregion
		#region Eigenschaften ...
        /// <summary>
        /// The currently selected brake position. The setter accepts any enum value and does not
        /// check that it is one of the entries in Bremsstellungen.
        /// </summary>
        public ESTW.ClientServerInterfaces.FahrzeugSteuerung.BremsstellungType Bremsstellung
		{
			get
			{
				return m_Bremsstellung;
			}
			set
			{
				try
				{
					if (m_rwl == null)
					{
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					// This is the lock pattern used throughout the class. It retries in 10 ms
					// slices until the lock is taken, so it never gives up and never times out.
					// The loop only ends once the lock is held, which keeps the Exit call in
					// finally balanced.
					bool lockTaken = false;
					do
					{
						// TryEnterWriteLock returns false after waiting 10 ms while another thread
						// holds the lock in any mode. It returns true at once when this thread
						// already holds the write lock, because recursion is supported. A thread
						// that holds only the read lock gets LockRecursionException here instead
						// of a false result.
						if (m_rwl.TryEnterWriteLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
					// The counter is raised and listeners are notified only on a real change.
					// Assigning the same value again produces no notification.
					if (m_Bremsstellung != value)
					{
						m_Bremsstellung = value;
						IncAenderungsNr();
					}

				}
				finally
				{
					// This releases one recursion level only. When the setter was called by code
					// that already held the write lock, for example through SyncObj or from a
					// NotifyChanged handler on the same thread, that caller still holds the lock
					// afterwards.
					m_rwl.ExitWriteLock();
				}
			}
		}

		/// <summary>
		/// The getter takes the read lock, so a reader on another thread waits while any setter on
		/// this vehicle holds the write lock, including the time its NotifyChanged handlers run.
		/// </summary>
		public double MaxBremsZylinderDruck
		{
			get
			{
				try
				{
					if (m_rwl == null)
					{
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterReadLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
					return m_MaxBremsZylinderDruck;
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
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterWriteLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
					// Unlike most setters, this one does not call IncAenderungsNr, so a change
					// here raises no counter and fires no NotifyChanged.
					if (!m_MaxBremsZylinderDruck.Equals(value))
					{
						m_MaxBremsZylinderDruck = value;
					}
				}
				finally
				{
					m_rwl.ExitWriteLock();
				}
			}
		}



		/// <summary>
		/// ActalizeStandortFromZugdaten compares against this value and copies it. A read from
		/// inside a setter or NotifyChanged handler on the same thread succeeds, because a thread
		/// holding the write lock may also enter read mode under the recursion policy.
		/// </summary>
		public Guid Estwguid
		{
			get
			{
				try
				{
					if (m_rwl == null)
					{
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterReadLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
					return m_estwguid;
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
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterWriteLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
                    // This assignment happens unconditionally and without IncAenderungsNr, so
                    // changing the guid notifies no listener.
                    m_estwguid = value;
                }
				finally
				{
					m_rwl.ExitWriteLock();
				}
			}
		}



        /// <summary>
        /// A vehicle counts as on the layout for every Standort except the seven listed storage,
        /// loan and repair locations. A newly added StandortType value is therefore treated as on
        /// the layout unless it is added here.
        /// </summary>
        public bool IsAufAnlage
        {
            get
            {
                // Example: Schachtel or Vitrine gives false. Auf_der_Anlage_Wartung_oder_defekt,
                // Auf_der_Anlage_fahrbereit and Faehrt_auf_der_Anlage give true because none of
                // them is listed.
                return
                Standort != ESTW.ClientServerInterfaces.FahrzeugSteuerung.StandortType.Fahrzeugpool &&
                Standort != ESTW.ClientServerInterfaces.FahrzeugSteuerung.StandortType.Schachtel &&
                Standort != ESTW.ClientServerInterfaces.FahrzeugSteuerung.StandortType.Vitrine &&
                Standort != ESTW.ClientServerInterfaces.FahrzeugSteuerung.StandortType.Verliehen &&
                Standort != ESTW.ClientServerInterfaces.FahrzeugSteuerung.StandortType.Paternoster &&
                Standort != ESTW.ClientServerInterfaces.FahrzeugSteuerung.StandortType.Reparatur_Eigen &&
                Standort != ESTW.ClientServerInterfaces.FahrzeugSteuerung.StandortType.Reparatur_Hersteller;
            }
        }

        /// <summary>
        /// Without an instance or a train there is no direction to take, so the lights are left
        /// unchanged.
        /// </summary>
        public void UpdateBeleuchtung()
        {
            // Both links are checked because the train is reached only through the attached
            // instance, and LichtUmschalten needs the FahrtRichtung held in that train's ZugDaten.
            if (this.Instanz != null && this.Instanz.Zug != null)
            {
                // Each BeleuchtungZustand assignment inside LichtUmschalten compares before
                // storing, so one call raises the counter and fires NotifyChanged zero, one or two
                // times, depending on how many ends actually change.
                LichtUmschalten(this.Instanz.Zug.ZugDaten.FahrtRichtung);
            }
        }

        /// <summary>
        /// This sets both end lights from the direction of travel. The end facing forward gets
        /// Abblendlicht, and the other end gets Zugschluss. An end only lights when its coupling is
        /// absent or NichtVerbunden, so ends coupled to another vehicle stay dark. If both ends are
        /// already Aus, both stay Aus, which means this method only re-aims lights that are already
        /// on and never switches them on.
        /// </summary>
        public void LichtUmschalten(ESTW.ClientServerInterfaces.FahrzeugSteuerung.FahrtRichtung neueFahrtRichtung)
        {
            // FahrtRichtungNeutral is handled like FahrtRichtung1. When stopped, end 1 shows
            // Abblendlicht and end 2 shows Zugschluss.
            if ((neueFahrtRichtung == ESTW.ClientServerInterfaces.FahrzeugSteuerung.FahrtRichtung.FahrtRichtung1 ||
                neueFahrtRichtung == ESTW.ClientServerInterfaces.FahrzeugSteuerung.FahrtRichtung.FahrtRichtung1HalbeGeschwindigkeit ||
                neueFahrtRichtung == ESTW.ClientServerInterfaces.FahrzeugSteuerung.FahrtRichtung.FahrtRichtungNeutral)
                && (Kupplung1 == null || Kupplung1.Zustand == ESTW.ClientServerInterfaces.FahrzeugSteuerung.KupplungZustandType.NichtVerbunden) && Abblendlicht1 != null && (BeleuchtungZustand1 != ESTW.ClientServerInterfaces.FahrzeugSteuerung.LichtZustandType.Aus || BeleuchtungZustand2 != ESTW.ClientServerInterfaces.FahrzeugSteuerung.LichtZustandType.Aus))
            {
                // A further condition is that the end has an Abblendlicht at all. Without one,
                // this end falls through to the Zugschluss check or to Aus.
                this.BeleuchtungZustand1 = ESTW.ClientServerInterfaces.FahrzeugSteuerung.LichtZustandType.Abblendlicht;
            }
            else
            {
                // Reached for FahrtRichtung2 and its half-speed variant, where end 1 trails. It
                // needs a free or missing coupling 1, an existing ZugschlussBeleuchtung1 and at
                // least one end not Aus. Example: both ends Aus, direction 2 and free couplings
                // means this condition fails, so end 1 stays Aus.
                if ((neueFahrtRichtung == ESTW.ClientServerInterfaces.FahrzeugSteuerung.FahrtRichtung.FahrtRichtung2 || neueFahrtRichtung == ESTW.ClientServerInterfaces.FahrzeugSteuerung.FahrtRichtung.FahrtRichtung2HalbeGeschwindigkeit) && (Kupplung1 == null || Kupplung1.Zustand == ESTW.ClientServerInterfaces.FahrzeugSteuerung.KupplungZustandType.NichtVerbunden) && ZugschlussBeleuchtung1 != null && (BeleuchtungZustand1 != ESTW.ClientServerInterfaces.FahrzeugSteuerung.LichtZustandType.Aus || BeleuchtungZustand2 != ESTW.ClientServerInterfaces.FahrzeugSteuerung.LichtZustandType.Aus))
                {
                    this.BeleuchtungZustand1 = ESTW.ClientServerInterfaces.FahrzeugSteuerung.LichtZustandType.Zugschluss;
                }
                else
                {
                    // This branch is also reached when end 1 is lit but coupled. Example:
                    // direction 1, Kupplung1 in any state other than NichtVerbunden and end 1
                    // showing Abblendlicht means end 1 goes to Aus, even though the vehicle has
                    // lights fitted.
                    this.BeleuchtungZustand1 = ESTW.ClientServerInterfaces.FahrzeugSteuerung.LichtZustandType.Aus;
                }
            }
            // End 1 has already been updated when this condition runs, so it reads the new
            // BeleuchtungZustand1. Example: both ends lit, direction 2, coupling 1 connected. End
            // 1 becomes Aus, but end 2 still sees its own non-Aus state and becomes Abblendlicht.
            // Reordering the two blocks can change this result.
            if ((neueFahrtRichtung == ESTW.ClientServerInterfaces.FahrzeugSteuerung.FahrtRichtung.FahrtRichtung2 || neueFahrtRichtung == ESTW.ClientServerInterfaces.FahrzeugSteuerung.FahrtRichtung.FahrtRichtung2HalbeGeschwindigkeit) && (Kupplung2 == null || Kupplung2.Zustand == ESTW.ClientServerInterfaces.FahrzeugSteuerung.KupplungZustandType.NichtVerbunden) && Abblendlicht2 != null && (BeleuchtungZustand1 != ESTW.ClientServerInterfaces.FahrzeugSteuerung.LichtZustandType.Aus || BeleuchtungZustand2 != ESTW.ClientServerInterfaces.FahrzeugSteuerung.LichtZustandType.Aus))
            {
                // For FahrtRichtung2 and its half-speed variant end 2 leads. Example: only end 1
                // lit, direction 2, coupling 1 connected and coupling 2 free. End 1 has just
                // become Aus, so both ends now read Aus, the condition fails and end 2 also ends
                // up Aus, leaving the vehicle dark.
                this.BeleuchtungZustand2 = ESTW.ClientServerInterfaces.FahrzeugSteuerung.LichtZustandType.Abblendlicht;
            }
            else
            {
                // Example: direction 1, both couplings free, both light objects present, end 1 Aus
                // and end 2 Zugschluss. End 1 becomes Abblendlicht because end 2 was not Aus. End
                // 2 stays Zugschluss, and its setter sees no change, so only one notification
                // results.
                if ((neueFahrtRichtung == ESTW.ClientServerInterfaces.FahrzeugSteuerung.FahrtRichtung.FahrtRichtung1 ||
                    neueFahrtRichtung == ESTW.ClientServerInterfaces.FahrzeugSteuerung.FahrtRichtung.FahrtRichtung1HalbeGeschwindigkeit ||
                    neueFahrtRichtung == ESTW.ClientServerInterfaces.FahrzeugSteuerung.FahrtRichtung.FahrtRichtungNeutral)
                    && (Kupplung2 == null || Kupplung2.Zustand == ESTW.ClientServerInterfaces.FahrzeugSteuerung.KupplungZustandType.NichtVerbunden) && ZugschlussBeleuchtung2 != null && (BeleuchtungZustand1 != ESTW.ClientServerInterfaces.FahrzeugSteuerung.LichtZustandType.Aus || BeleuchtungZustand2 != ESTW.ClientServerInterfaces.FahrzeugSteuerung.LichtZustandType.Aus))
                {
                    this.BeleuchtungZustand2 = ESTW.ClientServerInterfaces.FahrzeugSteuerung.LichtZustandType.Zugschluss;
                }
                else
                {
                    // Reached whenever the end is coupled, lacks the needed light object, or
                    // everything was already Aus. Any FahrtRichtung value not named in these
                    // conditions also ends here for both ends.
                    this.BeleuchtungZustand2 = ESTW.ClientServerInterfaces.FahrzeugSteuerung.LichtZustandType.Aus;
                }
            }
        }

		/// <summary>
		/// The guid is always taken over from the train data. The location is taken over only when
		/// it differs and allowRemoveFromAnlage is true. With false, no Standort change of any kind
		/// is applied, not only removal from the layout.
		/// </summary>
		public void ActalizeStandortFromZugdaten(ESTW.ClientServerInterfaces.FahrzeugSteuerung.IZugdaten zugdaten, bool allowRemoveFromAnlage = true)
		{
			// The field is compared directly and then written through the Estwguid setter, which
			// takes the write lock and assigns unconditionally. This comparison saves the lock
			// round when the guids already match.
			if (!m_estwguid.Equals(zugdaten.Estwguid))
			{
				this.Estwguid = zugdaten.Estwguid;
			}

			// The non-short-circuit & gives the same result as && for two bools. Both sides are
			// always evaluated.
			if (m_standortType != zugdaten.Standort & allowRemoveFromAnlage)
			{
				// This goes through SetStandort, so an attached instance is revalidated and the
				// fahrbereit/faehrt exemption applies. Example: the vehicle is
				// Faehrt_auf_der_Anlage and the train data says Auf_der_Anlage_fahrbereit, so the
				// field changes without a counter increase.
				SetStandort(zugdaten.Standort);
			}
		}
		#region ...from IFahrzeug
		/// <summary>
		/// The usual property shape from here on is this: the getter returns the field directly,
		/// and the setter takes the write lock, stores only a differing value and then calls
		/// IncAenderungsNr. Properties that deviate, such as MaxBremsZylinderDruck, Estwguid,
		/// Instanz and FahrzeugRichtung, show it in their own code.
		/// </summary>
		public int WartungsintervallBetriebsstunden
		{
			get
			{
				return m_wartungsintervallBetriebsstunden;
			}
			set
			{
				try
				{
					if (m_rwl == null)
					{
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterWriteLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
					if (m_wartungsintervallBetriebsstunden != value)
					{
						m_wartungsintervallBetriebsstunden = value;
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
		/// One of the getters that takes the read lock. A reader here waits for a setter on another
		/// thread to finish, including that setter's NotifyChanged handlers.
		/// </summary>
		public double LetzteWartungBeiBetriebsstunde
		{
			get
			{
				try
				{
					if (m_rwl == null)
					{
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterReadLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
					return m_letzteWartungBeiBetriebsstunde;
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
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterWriteLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
					// double.Equals is used instead of !=, so assigning NaN over a stored NaN
					// counts as "no change". For example, NaN.Equals(NaN) is true while NaN != NaN
					// is also true.
					if (!m_letzteWartungBeiBetriebsstunde.Equals(value))
					{
						m_letzteWartungBeiBetriebsstunde = value;
						IncAenderungsNr();
					}
				}
				finally
				{
					m_rwl.ExitWriteLock();
				}
			}
		}
		public ESTW.ClientServerInterfaces.FahrzeugSteuerung.EpocheType Epoche
		{
			get
			{
				return m_epocheType;
			}
			set
			{
				try
				{
					if (m_rwl == null)
					{
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterWriteLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
					if (m_epocheType != value)
					{
						m_epocheType = value;
						IncAenderungsNr();
					}
				}
				finally
				{
					m_rwl.ExitWriteLock();
				}
			}
		}
		public string Eigentuemer
		{
			get
			{
				return m_eigentuemer;
			}
			set
			{
				try
				{
					if (m_rwl == null)
					{
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterWriteLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
					// String != compares contents, not references. Example: replacing "abc" with a
					// separately built "abc" is no change, while going from null to "" counts as a
					// change and raises the counter.
					if (m_eigentuemer != value)
					{
						m_eigentuemer = value;
						IncAenderungsNr();
					}
				}
				finally
				{
					m_rwl.ExitWriteLock();
				}
			}
		}
		public string SerienNr
		{
			get
			{
				return m_serienNr;
			}
			set
			{
				try
				{
					if (m_rwl == null)
					{
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterWriteLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
					if (m_serienNr != value)
					{
						m_serienNr = value;
						IncAenderungsNr();
					}
				}
				finally
				{
					m_rwl.ExitWriteLock();
				}
			}
		}
		public ESTW.ClientServerInterfaces.FahrzeugSteuerung.SpurbreiteType Spurbreite
		{
			get
			{
				return m_spurbreiteType;
			}
			set
			{
				try
				{
					if (m_rwl == null)
					{
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterWriteLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
					if (m_spurbreiteType != value)
					{
						m_spurbreiteType = value;
						IncAenderungsNr();
					}
				}
				finally
				{
					m_rwl.ExitWriteLock();
				}
			}
		}

		public ESTW.ClientServerInterfaces.FahrzeugSteuerung.StandortType Standort
		{
			// There is no setter here. After construction, SetStandort is the only way to change
			// the location, so every location change passes through its instance revalidation and
			// counter rules.
			get { return m_standortType; }
		}
		/// <summary>
		/// This method is also called from the constructor, before any instance is attached. In
		/// that case m_instanz is null and only the field and the counter are affected.
		/// </summary>
		public void SetStandort(ESTW.ClientServerInterfaces.FahrzeugSteuerung.StandortType value)
		{
			try
			{
				if (m_rwl == null)
				{
					m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
				}

				bool lockTaken = false;
				do
				{
					if (m_rwl.TryEnterWriteLock(10))
					{
						lockTaken = true;
					}
				}
				while (!lockTaken);
				ESTW.ClientServerInterfaces.FahrzeugSteuerung.StandortType alterStandort = m_standortType;
				// The value is stored even when it equals the old one, so a repeated call still
				// runs the instance revalidation below but raises no counter.
				m_standortType = value;
				// The instance is revalidated before the counter is raised, so listeners notified
				// below already see the new validity and state.
				if (m_instanz != null)
				{
					// IsValid is recomputed from CheckContentsIsValid on every call, and only then
					// is TryChangeStateToFahrbereit called. Both run under this vehicle's write
					// lock, so they can still read this vehicle's properties on the same thread.
					m_instanz.IsValid = m_instanz.CheckContentsIsValid();
					m_instanz.TryChangeStateToFahrbereit();
				}

				// Switching between Auf_der_Anlage_fahrbereit and Faehrt_auf_der_Anlage changes
				// the field but deliberately raises no counter. Presumably this keeps every start
				// and stop of the vehicle from counting as a master-data change. Any other real
				// change does count.
				if ((alterStandort == ESTW.ClientServerInterfaces.FahrzeugSteuerung.StandortType.Auf_der_Anlage_fahrbereit || alterStandort == ESTW.ClientServerInterfaces.FahrzeugSteuerung.StandortType.Faehrt_auf_der_Anlage)
					&& (value == ESTW.ClientServerInterfaces.FahrzeugSteuerung.StandortType.Auf_der_Anlage_fahrbereit || value == ESTW.ClientServerInterfaces.FahrzeugSteuerung.StandortType.Faehrt_auf_der_Anlage))
				{
					//do nothing
				}
				else if (alterStandort != value)
				{
					// Example: going from Auf_der_Anlage_fahrbereit to Schachtel raises the
					// counter by one. Going from Faehrt_auf_der_Anlage to
					// Auf_der_Anlage_fahrbereit raises nothing, and Schachtel to Schachtel raises
					// nothing.
					IncAenderungsNr();
				}

			}
			finally
			{
				m_rwl.ExitWriteLock();
			}

		}
		public bool Simulation
		{
			get
			{
				return m_iSimulation;
			}
			set
			{
				try
				{
					if (m_rwl == null)
					{
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterWriteLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
					if (m_iSimulation != value)
					{
						m_iSimulation = value;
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
		/// Baujahr and Ausserdienststellungsjahr are stored independently. Neither setter compares
		/// one year with the other, so any pair of ints is accepted.
		/// </summary>
		public int Baujahr
		{
			get
			{
				return m_baujahr;
			}
			set
			{
				try
				{
					if (m_rwl == null)
					{
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterWriteLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
					if (m_baujahr != value)
					{
						m_baujahr = value;
						IncAenderungsNr();
					}
				}
				finally
				{
					m_rwl.ExitWriteLock();
				}
			}
		}
		public int Ausserdienststellungsjahr
		{
			get
			{
				return m_ausserdienststellungsjahr;
			}
			set
			{
				try
				{
					if (m_rwl == null)
					{
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterWriteLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
					if (m_ausserdienststellungsjahr != value)
					{
						m_ausserdienststellungsjahr = value;
						IncAenderungsNr();
					}
				}
				finally
				{
					m_rwl.ExitWriteLock();
				}
			}
		}
		public string ErstelltDurch
		{
			get
			{
				return m_erstelltDurch;
			}
			set
			{
				try
				{
					if (m_rwl == null)
					{
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterWriteLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
					if (m_erstelltDurch != value)
					{
						m_erstelltDurch = value;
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
		/// This sets the counter to an absolute value instead of incrementing it. The event fires
		/// only when the value actually differs, so setting the current value again notifies
		/// nobody.
		/// </summary>
		public void SetAenderungsNr(ulong value)
		{
			// This flag is set inside the locked section so that the decision to raise the event
			// can be made after the lock level has been released.
			bool bChanged = false;
			try
			{
				if (m_rwl == null)
				{
					m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
				}

				bool lockTaken = false;
				do
				{
					if (m_rwl.TryEnterWriteLock(10))
					{
						lockTaken = true;
					}
				}
				while (!lockTaken);
				// Example: with the counter at 5, a value of 5 raises no event. A value of 3
				// stores 3 and fires NotifyChanged, so through this method the counter can also
				// move backwards.
				if (m_aenderungsNr != value)
				{
					m_aenderungsNr = value;
					bChanged = true;
				}
			}
			finally
			{
				if (m_rwl != null) m_rwl.ExitWriteLock();
			}
			// The event is raised after the finally block, so listeners run without this method's
			// own lock level held.
			if (bChanged && NotifyChanged != null)
			{
				this.NotifyChanged(new ESTW.ClientServerInterfaces.FahrzeugSteuerung.ChangedFahrzeugEventArgs(this));
			}
		}

		/// <summary>
		/// Erhöht die AenderungsNr um 1 und löst das NotifyChanged Event aus
		/// </summary>
		public void IncAenderungsNr()
        {
            try
            {
                if (m_rwl == null)
                {
                    m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
                }

                bool lockTaken = false;
                do
                {
                    if (m_rwl.TryEnterWriteLock(10))
                    {
                        lockTaken = true;
                    }
                }
                while (!lockTaken);
                // The counter is incremented without any comparison, so every call counts. Every
                // caller in this class invokes this only after its own check has found a real
                // change.
                ++m_aenderungsNr;
            }
            finally
            {
                if (m_rwl != null) m_rwl.ExitWriteLock();
            }
			// The event argument carries this vehicle, so a single handler attached to many
			// vehicles can tell which one changed. With no subscriber nothing is raised.
			if (this.NotifyChanged != null)
			{
				this.NotifyChanged(new ESTW.ClientServerInterfaces.FahrzeugSteuerung.ChangedFahrzeugEventArgs(this));
			}
        }
		/// <summary>
		/// This is a method, not a property. Under the read lock the 64-bit value cannot be read
		/// halfway through an increment made by another thread.
		/// </summary>
		public ulong AenderungsNr()
		{
			try
			{
				if (m_rwl == null)
				{
					m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
				}

				bool lockTaken = false;
				do
				{
					if (m_rwl.TryEnterReadLock(10))
					{
						lockTaken = true;
					}
				}
				while (!lockTaken);
				return m_aenderungsNr;
			}
			finally
			{
				if (m_rwl != null) m_rwl.ExitReadLock();
			}
		}
		public string HeimatBetriebswerk
		{
			get
			{
				return m_heimatBetriebswerk;
			}
			set
			{
				try
				{
					if (m_rwl == null)
					{
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterWriteLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
					if (m_heimatBetriebswerk != value)
					{
						m_heimatBetriebswerk = value;
						IncAenderungsNr();
					}
				}
				finally
				{
					m_rwl.ExitWriteLock();
				}
			}
		}
		public string SymbolFileNameLinks
		{
			get
			{
				return m_symbolFileNameLinks;
			}
			set
			{
				try
				{
					if (m_rwl == null)
					{
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterWriteLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
					if (m_symbolFileNameLinks != value)
					{
						m_symbolFileNameLinks = value;
						IncAenderungsNr();
					}
				}
				finally
				{
					m_rwl.ExitWriteLock();
				}
			}
		}
		public string SymbolFileNameRechts
		{
			get
			{
				return m_symbolFileNameRechts;
			}
			set
			{
				try
				{
					if (m_rwl == null)
					{
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterWriteLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
					if (m_symbolFileNameRechts != value)
					{
						m_symbolFileNameRechts = value;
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
		/// The full constructor writes the backing field directly. Only later changes made through
		/// this setter raise the counter.
		/// </summary>
		public int ShowSymbolFile
		{
			get
			{
				return m_showSymbolFile;
			}
			set
			{
				try
				{
					if (m_rwl == null)
					{
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterWriteLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
					if (m_showSymbolFile != value)
					{
						m_showSymbolFile = value;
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
		/// The setter uses Equals, so 0.0 replacing -0.0 counts as no change because the two are
		/// equal. NaN replacing NaN is also treated as no change.
		/// </summary>
		public double BetriebsstundenSeitLetzterWartung
		{
			get
			{
				try
				{
					if (m_rwl == null)
					{
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterReadLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
					return m_betriebsstundenSeitLetzterWartung;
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
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterWriteLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
					if (!m_betriebsstundenSeitLetzterWartung.Equals(value))
					{
						m_betriebsstundenSeitLetzterWartung = value;
						IncAenderungsNr();
					}
				}
				finally
				{
					m_rwl.ExitWriteLock();
				}
			}
		}
		public bool Defekt
		{
			get
			{
				return m_defekt;
			}
			set
			{
				try
				{
					if (m_rwl == null)
					{
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterWriteLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
					// Defekt is stored apart from Standort. Toggling it leaves m_standortType
					// unchanged, has no effect on IsAufAnlage and does not revalidate the
					// instance. The train is told only after the counter has been raised, so
					// StateOfFahrzeugChanged already sees the new number.
					if (m_defekt != value)
					{
						m_defekt = value;
						IncAenderungsNr();
						// The notification happens while this setter still holds the write lock,
						// so StateOfFahrzeugChanged runs under it.
						if (this.Instanz != null && this.Instanz.Zug != null)
						{
							// Informiere den Zug, damit aus dem Zug eine Defektmeldung gesendet wird
							this.Instanz.Zug.StateOfFahrzeugChanged();
						}
					}
				}
				finally
				{
					m_rwl.ExitWriteLock();
				}
			}
		}

		public int Maxkmh
		{
			get
			{
				return m_maxkmh;
			}
			set
			{
				try
				{
					if (m_rwl == null)
					{
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterWriteLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
					if (m_maxkmh != value)
					{
						m_maxkmh = value;
						IncAenderungsNr();
					}
				}
				finally
				{
					m_rwl.ExitWriteLock();
				}
			}
		}

		public int LeergewichtKg
		{
			get
			{
				return m_Leergewicht_kg;
			}
			set
			{
				try
				{
					if (m_rwl == null)
					{
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterWriteLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
					if (m_Leergewicht_kg != value)
					{
						m_Leergewicht_kg = value;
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
		/// Both buffer distances are stored as given, in cm. Neither setter relates them to Length
		/// or to each other.
		/// </summary>
		public int AbstandPuffer1ErsteGfmAchseCm
		{
			get
			{
				return m_AbstandPuffer1_ErsteGfmAchse_cm;
			}
			set
			{
				try
				{
					if (m_rwl == null)
					{
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterWriteLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
					if (m_AbstandPuffer1_ErsteGfmAchse_cm != value)
					{
						m_AbstandPuffer1_ErsteGfmAchse_cm = value;
						IncAenderungsNr();
					}
				}
				finally
				{
					m_rwl.ExitWriteLock();
				}
			}
		}
		public int AbstandPuffer2LetzteGfmAchseCm
		{
			get
			{
				return m_AbstandPuffer2_LetzteGfmAchse_cm;
			}
			set
			{
				try
				{
					if (m_rwl == null)
					{
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterWriteLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
					if (m_AbstandPuffer2_LetzteGfmAchse_cm != value)
					{
						m_AbstandPuffer2_LetzteGfmAchse_cm = value;
						IncAenderungsNr();
					}
				}
				finally
				{
					m_rwl.ExitWriteLock();
				}
			}
		}

        public string Id
        {
            get { return m_strId; }
        }
        public string Name
        {
            get { return m_strName; }
            set
            {
				try
				{
					if (m_rwl == null)
					{
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterWriteLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
                    if (m_strName != value)
                    {
                        m_strName = value;
                        IncAenderungsNr();
                    }
				}
				finally
				{
					m_rwl.ExitWriteLock();
				}
            }
        }
		public int Length
		{
			get { return m_iLength; }
			set
			{
				try
				{
					if (m_rwl == null)
					{
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterWriteLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
					if (m_iLength != value)
					{
						m_iLength = value;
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
		/// The getter hands out the internal array itself, and the setter stores the caller's array
		/// reference. Later element writes through either reference bypass the comparison below and
		/// raise no counter.
		/// </summary>
		public ESTW.ClientServerInterfaces.FahrzeugSteuerung.BremsstellungType[] Bremsstellungen
		{
			get
			{
				try
				{
					if (m_rwl == null)
					{
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterReadLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
					return m_Bremsstellungen;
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
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}
					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterWriteLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
					// The array is treated as changed when exactly one side is null or when the
					// lengths differ. Two nulls, or equal lengths with equal elements, count as
					// unchanged. Example: {G,P} replaced by {G,P} gives no change, {G,P} by {P,G}
					// gives a change, and {G,P} by {G} gives a change.
					if (m_Bremsstellungen != null && value == null || m_Bremsstellungen == null && value != null ||
						m_Bremsstellungen != null && value != null && m_Bremsstellungen.Count() != value.Count()
						)
					{
						m_Bremsstellungen = value;
						IncAenderungsNr();
					}
					else if (m_Bremsstellungen != null && value != null && m_Bremsstellungen.Count() == value.Count())
					{
						// bEqual starts as true, so when two empty arrays are compared the loop
						// body never runs and the replacement counts as no change.
						bool bEqual = true;
						// This is an ordered, element-by-element comparison. The same positions in
						// a different order count as a change.
						for (int i = 0; i < m_Bremsstellungen.Count(); i++)
						{
							if (m_Bremsstellungen[i] != value[i])
							{
								bEqual = false;
								break;
							}
						}
						if (!bEqual)
						{
							m_Bremsstellungen = value;
							IncAenderungsNr();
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
		/// This is the first of ten cylinder fill and release times, one pair each for G, P, P2, R
		/// and Rsev. Each value is stored independently, and nothing here links them to
		/// Bremsstellung, to Bremsstellungen or to each other.
		/// </summary>
		public int BremszylinderFuellzeitG
		{
			get
			{
				return m_BremszylinderFuellzeitG;
			}
			set
			{
				try
				{
					if (m_rwl == null)
					{
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterWriteLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
					if (m_BremszylinderFuellzeitG != value)
					{
						m_BremszylinderFuellzeitG = value;
						IncAenderungsNr();
					}
				}
				finally
				{
					m_rwl.ExitWriteLock();
				}
			}
		}
		public int BremszylinderLoesezeitG
		{
			get
			{
				return m_BremszylinderLoesezeitG;
			}
			set
			{
				try
				{
					if (m_rwl == null)
					{
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterWriteLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
					if (m_BremszylinderLoesezeitG != value)
					{
						m_BremszylinderLoesezeitG = value;
						IncAenderungsNr();
					}
				}
				finally
				{
					m_rwl.ExitWriteLock();
				}
			}
		}
		public int BremszylinderFuellzeitP
		{
			get
			{
				return m_BremszylinderFuellzeitP;
			}
			set
			{
				try
				{
					if (m_rwl == null)
					{
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterWriteLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
					if (m_BremszylinderFuellzeitP != value)
					{
						m_BremszylinderFuellzeitP = value;
						IncAenderungsNr();
					}
				}
				finally
				{
					m_rwl.ExitWriteLock();
				}
			}
		}
		public int BremszylinderLoesezeitP
		{
			get
			{
				return m_BremszylinderLoesezeitP;
			}
			set
			{
				try
				{
					if (m_rwl == null)
					{
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterWriteLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
					if (m_BremszylinderLoesezeitP != value)
					{
						m_BremszylinderLoesezeitP = value;
						IncAenderungsNr();
					}
				}
				finally
				{
					m_rwl.ExitWriteLock();
				}
			}
		}
		public int BremszylinderFuellzeitP2
		{
			get
			{
				return m_BremszylinderFuellzeitP2;
			}
			set
			{
				try
				{
					if (m_rwl == null)
					{
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterWriteLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
					if (m_BremszylinderFuellzeitP2 != value)
					{
						m_BremszylinderFuellzeitP2 = value;
						IncAenderungsNr();
					}
				}
				finally
				{
					m_rwl.ExitWriteLock();
				}
			}
		}
		public int BremszylinderLoesezeitP2
		{
			get
			{
				return m_BremszylinderLoesezeitP2;
			}
			set
			{
				try
				{
					if (m_rwl == null)
					{
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterWriteLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
					if (m_BremszylinderLoesezeitP2 != value)
					{
						m_BremszylinderLoesezeitP2 = value;
						IncAenderungsNr();
					}
				}
				finally
				{
					m_rwl.ExitWriteLock();
				}
			}
		}
		public int BremszylinderFuellzeitR
		{
			get
			{
				return m_BremszylinderFuellzeitR;
			}
			set
			{
				try
				{
					if (m_rwl == null)
					{
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterWriteLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
					if (m_BremszylinderFuellzeitR != value)
					{
						m_BremszylinderFuellzeitR = value;
						IncAenderungsNr();
					}
				}
				finally
				{
					m_rwl.ExitWriteLock();
				}
			}
		}
		public int BremszylinderLoesezeitR
		{
			get
			{
				return m_BremszylinderLoesezeitR;
			}
			set
			{
				try
				{
					if (m_rwl == null)
					{
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterWriteLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
					if (m_BremszylinderLoesezeitR != value)
					{
						m_BremszylinderLoesezeitR = value;
						IncAenderungsNr();
					}
				}
				finally
				{
					m_rwl.ExitWriteLock();
				}
			}
		}

		public int BremszylinderFuellzeitRsev
		{
			get
			{
				return m_BremszylinderFuellzeitRsev;
			}
			set
			{
				try
				{
					if (m_rwl == null)
					{
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterWriteLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
					if (m_BremszylinderFuellzeitRsev != value)
					{
						m_BremszylinderFuellzeitRsev = value;
						IncAenderungsNr();
					}
				}
				finally
				{
					m_rwl.ExitWriteLock();
				}
			}
		}
		public int BremszylinderLoesezeitRsev
		{
			get
			{
				return m_BremszylinderLoesezeitRsev;
			}
			set
			{
				try
				{
					if (m_rwl == null)
					{
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterWriteLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
					if (m_BremszylinderLoesezeitRsev != value)
					{
						m_BremszylinderLoesezeitRsev = value;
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
		/// The Mg, Wb, Ed, Hl and Ep brakes each keep an Id string and maximum forces in kN, with
		/// four load states each for Hl and Ep. The Id and the force values are separate setters,
		/// so changing or nulling an Id leaves the forces as they were.
		/// </summary>
		public string MagnetschienenbremseMgId
		{
			get
			{
				return m_MagnetschienenbremseMgId;
			}
			set
			{
				try
				{
					if (m_rwl == null)
					{
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterWriteLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
					if (m_MagnetschienenbremseMgId != value)
					{
						m_MagnetschienenbremseMgId = value;
						IncAenderungsNr();
					}
				}
				finally
				{
					m_rwl.ExitWriteLock();
				}
			}
		}

		public int MagnetschienenbremseMgMaxBremsleistungKn
		{
			get
			{
				return m_MagnetschienenbremseMgMaxBremsleistung_kN;
			}
			set
			{
				try
				{
					if (m_rwl == null)
					{
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterWriteLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
					if (m_MagnetschienenbremseMgMaxBremsleistung_kN != value)
					{
						m_MagnetschienenbremseMgMaxBremsleistung_kN = value;
						IncAenderungsNr();
					}
				}
				finally
				{
					m_rwl.ExitWriteLock();
				}
			}
		}
		public string WirbelstrombremseWbId
		{
			get
			{
				return m_WirbelstrombremseWbId;
			}
			set
			{
				try
				{
					if (m_rwl == null)
					{
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterWriteLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
					if (m_WirbelstrombremseWbId != value)
					{
						m_WirbelstrombremseWbId = value;
						IncAenderungsNr();
					}
				}
				finally
				{
					m_rwl.ExitWriteLock();
				}
			}
		}
		public int WirbelstrombremseWbMaxBremsleistungKn
		{
			get
			{
				return m_WirbelstrombremseWbMaxBremsleistung_kN;
			}
			set
			{
				try
				{
					if (m_rwl == null)
					{
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterWriteLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
					if (m_WirbelstrombremseWbMaxBremsleistung_kN != value)
					{
						m_WirbelstrombremseWbMaxBremsleistung_kN = value;
						IncAenderungsNr();
					}
				}
				finally
				{
					m_rwl.ExitWriteLock();
				}
			}
		}
		public string ElektrodynamischebremseEdId
		{
			get
			{
				return m_ElektrodynamischebremseEdId;
			}
			set
			{
				try
				{
					if (m_rwl == null)
					{
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterWriteLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
					if (m_ElektrodynamischebremseEdId != value)
					{
						m_ElektrodynamischebremseEdId = value;
						IncAenderungsNr();
					}
				}
				finally
				{
					m_rwl.ExitWriteLock();
				}
			}
		}

		public int ElektrodynamischebremseEdMaxBremsleistungKn
		{
			get
			{
				return m_ElektrodynamischebremseEdMaxBremsleistung_kN;
			}
			set
			{
				try
				{
					if (m_rwl == null)
					{
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterWriteLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
					if (m_ElektrodynamischebremseEdMaxBremsleistung_kN != value)
					{
						m_ElektrodynamischebremseEdMaxBremsleistung_kN = value;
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
		/// Four load levels follow, from Beladen down to Leer. Each has its own setter and its own
		/// increment, so filling all four raises the counter by up to four and fires up to four
		/// events.
		/// </summary>
		public string PneumatischebremseHlId
		{
			get
			{
				return m_PneumatischebremseHlId;
			}
			set
			{
				try
				{
					if (m_rwl == null)
					{
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterWriteLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
					if (m_PneumatischebremseHlId != value)
					{
						m_PneumatischebremseHlId = value;
						IncAenderungsNr();
					}
				}
				finally
				{
					m_rwl.ExitWriteLock();
				}
			}
		}
		public int PneumatischebremseHlMaxBremsleistungBeladenKn
		{
			get
			{
				return m_PneumatischebremseHlMaxBremsleistungBeladen_kN;
			}
			set
			{
				try
				{
					if (m_rwl == null)
					{
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterWriteLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
					if (m_PneumatischebremseHlMaxBremsleistungBeladen_kN != value)
					{
						m_PneumatischebremseHlMaxBremsleistungBeladen_kN = value;
						IncAenderungsNr();
					}
				}
				finally
				{
					m_rwl.ExitWriteLock();
				}
			}
		}
		public int PneumatischebremseHlMaxBremsleistungTeilbeladen1Kn
		{
			get
			{
				return m_PneumatischebremseHlMaxBremsleistungTeilbeladen1_kN;
			}
			set
			{
				try
				{
					if (m_rwl == null)
					{
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterWriteLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
					if (m_PneumatischebremseHlMaxBremsleistungTeilbeladen1_kN != value)
					{
						m_PneumatischebremseHlMaxBremsleistungTeilbeladen1_kN = value;
						IncAenderungsNr();
					}
				}
				finally
				{
					m_rwl.ExitWriteLock();
				}
			}
		}
		public int PneumatischebremseHlMaxBremsleistungTeilbeladen2Kn
		{
			get
			{
				return m_PneumatischebremseHlMaxBremsleistungTeilbeladen2_kN;
			}
			set
			{
				try
				{
					if (m_rwl == null)
					{
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterWriteLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
					if (m_PneumatischebremseHlMaxBremsleistungTeilbeladen2_kN != value)
					{
						m_PneumatischebremseHlMaxBremsleistungTeilbeladen2_kN = value;
						IncAenderungsNr();
					}
				}
				finally
				{
					m_rwl.ExitWriteLock();
				}
			}
		}
		public int PneumatischebremseHlMaxBremsleistungLeerKn
		{
			get
			{
				return m_PneumatischebremseHlMaxBremsleistungLeer_kN;
			}
			set
			{
				try
				{
					if (m_rwl == null)
					{
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterWriteLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
					if (m_PneumatischebremseHlMaxBremsleistungLeer_kN != value)
					{
						m_PneumatischebremseHlMaxBremsleistungLeer_kN = value;
						IncAenderungsNr();
					}
				}
				finally
				{
					m_rwl.ExitWriteLock();
				}
			}
		}
		public string ElektropneumatischebremseEpId
		{
			get
			{
				return m_ElektropneumatischebremseEpId;
			}
			set
			{
				try
				{
					if (m_rwl == null)
					{
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterWriteLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
					if (m_ElektropneumatischebremseEpId != value)
					{
						m_ElektropneumatischebremseEpId = value;
						IncAenderungsNr();
					}
				}
				finally
				{
					m_rwl.ExitWriteLock();
				}
			}
		}
		public int ElektropneumatischebremseEpMaxBremsleistungBeladenKn
		{
			get
			{
				return m_ElektropneumatischebremseEpMaxBremsleistungBeladen_kN;
			}
			set
			{
				try
				{
					if (m_rwl == null)
					{
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterWriteLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
					if (m_ElektropneumatischebremseEpMaxBremsleistungBeladen_kN != value)
					{
						m_ElektropneumatischebremseEpMaxBremsleistungBeladen_kN = value;
						IncAenderungsNr();
					}
				}
				finally
				{
					m_rwl.ExitWriteLock();
				}
			}
		}
		public int ElektropneumatischebremseEpMaxBremsleistungTeilbeladen1Kn
		{
			get
			{
				return m_ElektropneumatischebremseEpMaxBremsleistungTeilbeladen1_kN;
			}
			set
			{
				try
				{
					if (m_rwl == null)
					{
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterWriteLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
					if (m_ElektropneumatischebremseEpMaxBremsleistungTeilbeladen1_kN != value)
					{
						m_ElektropneumatischebremseEpMaxBremsleistungTeilbeladen1_kN = value;
						IncAenderungsNr();
					}
				}
				finally
				{
					m_rwl.ExitWriteLock();
				}
			}
		}
		public int ElektropneumatischebremseEpMaxBremsleistungTeilbeladen2Kn
		{
			get
			{
				return m_ElektropneumatischebremseEpMaxBremsleistungTeilbeladen2_kN;
			}
			set
			{
				try
				{
					if (m_rwl == null)
					{
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterWriteLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
					if (m_ElektropneumatischebremseEpMaxBremsleistungTeilbeladen2_kN != value)
					{
						m_ElektropneumatischebremseEpMaxBremsleistungTeilbeladen2_kN = value;
						IncAenderungsNr();
					}
				}
				finally
				{
					m_rwl.ExitWriteLock();
				}
			}
		}
		public int ElektropneumatischebremseEpMaxBremsleistungLeerKn
		{
			get
			{
				return m_ElektropneumatischebremseEpMaxBremsleistungLeer_kN;
			}
			set
			{
				try
				{
					if (m_rwl == null)
					{
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterWriteLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
					if (m_ElektropneumatischebremseEpMaxBremsleistungLeer_kN != value)
					{
						m_ElektropneumatischebremseEpMaxBremsleistungLeer_kN = value;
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
		/// Axle count, weight per axle and diameter are stored separately. Nothing here derives a
		/// total from them or updates LeergewichtKg when they change.
		/// </summary>
		public int NichtAntriebsAchsen
		{
			get
			{
				return m_NichtAntriebsAchsen;
			}
			set
			{
				try
				{
					if (m_rwl == null)
					{
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterWriteLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
					if (m_NichtAntriebsAchsen != value)
					{
						m_NichtAntriebsAchsen = value;
						IncAenderungsNr();
					}
				}
				finally
				{
					m_rwl.ExitWriteLock();
				}
			}
		}
		public int GewichtEinerNichtAntriebsachseKg	
		{
			get
			{
				return m_GewichtEinerNichtAntriebsachseKg;
			}
			set
			{
				try
				{
					if (m_rwl == null)
					{
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterWriteLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
					if (m_GewichtEinerNichtAntriebsachseKg != value)
					{
						m_GewichtEinerNichtAntriebsachseKg = value;
						IncAenderungsNr();
					}
				}
				finally
				{
					m_rwl.ExitWriteLock();
				}
			}
		}
		public int DurchmesserNichtAntriebsachsenCm
		{
			get
			{
				return m_DurchmesserNichtAntriebsachsenCm;
			}
			set
			{
				try
				{
					if (m_rwl == null)
					{
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterWriteLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
					if (m_DurchmesserNichtAntriebsachsenCm != value)
					{
						m_DurchmesserNichtAntriebsachsenCm = value;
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
		/// LichtUmschalten reads this coupling's Zustand, and a null coupling counts as free there.
		/// An end without a coupling object can therefore still receive Abblendlicht or Zugschluss.
		/// </summary>
		public ESTW.ClientServerInterfaces.FahrzeugSteuerung.IKupplung Kupplung1
		{
			get
			{
				return m_Kupplung1;
			}
			set
			{
				try
				{
					if (m_rwl == null)
					{
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterWriteLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
					// Reference comparison: only a different object counts as a change.
					if (m_Kupplung1 != value)
					{
						m_Kupplung1 = value;
						// The new coupling is pointed back at this vehicle. A previously assigned
						// coupling keeps its own Fahrzeug reference, and null simply detaches it.
						if (m_Kupplung1 != null)
						{
							m_Kupplung1.Fahrzeug = this;
						}
						IncAenderungsNr();
					}
				}
				finally
				{
					m_rwl.ExitWriteLock();
				}
			}
		}
		public ESTW.ClientServerInterfaces.FahrzeugSteuerung.IKupplung Kupplung2
		{
			get
			{
				return m_Kupplung2;
			}
			set
			{
				try
				{
					if (m_rwl == null)
					{
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterWriteLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
					if (m_Kupplung2 != value)
					{
						m_Kupplung2 = value;
						if (m_Kupplung2 != null)
						{
							m_Kupplung2.Fahrzeug = this;
						}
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
		/// The heating state and HeizungLeistung are independent properties. Switching the heating
		/// off does not reset the stored power.
		/// </summary>
		public bool HeizungZustand
		{
			get
			{
				return m_HeizungZustand;
			}
			set
			{
				try
				{
					if (m_rwl == null)
					{
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterWriteLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
					if (m_HeizungZustand != value)
					{
						m_HeizungZustand = value;
						IncAenderungsNr();
					}
				}
				finally
				{
					m_rwl.ExitWriteLock();
				}
			}
		}
		public int HeizungLeistung
		{
			get
			{
				return m_HeizungLeistung;
			}
			set
			{
				try
				{
					if (m_rwl == null)
					{
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterWriteLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
					if (m_HeizungLeistung != value)
					{
						m_HeizungLeistung = value;
						IncAenderungsNr();
					}
				}
				finally
				{
					m_rwl.ExitWriteLock();
				}
			}
		}
		public string Meshdatei
		{
			get
			{
				return m_Meshdatei;
			}
			set
			{
				try
				{
					if (m_rwl == null)
					{
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterWriteLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
					if (m_Meshdatei != value)
					{
						m_Meshdatei = value;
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
		/// The back-reference rule is the same as for the couplings. The new pantograph gets
		/// Fahrzeug set to this vehicle, and the old one is left untouched.
		/// </summary>
		public ESTW.ClientServerInterfaces.FahrzeugSteuerung.IStromabnehmer Stromabnehmer1
		{
			get
			{
				return m_Stromabnehmer1;
			}
			set
			{
				try
				{
					if (m_rwl == null)
					{
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterWriteLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
					if (m_Stromabnehmer1 != value)
					{
						m_Stromabnehmer1 = value;
						if (m_Stromabnehmer1 != null)
						{
							m_Stromabnehmer1.Fahrzeug = this;
						}
						IncAenderungsNr();
					}
				}
				finally
				{
					m_rwl.ExitWriteLock();
				}
			}
		}
		public ESTW.ClientServerInterfaces.FahrzeugSteuerung.IStromabnehmer Stromabnehmer2
		{
			get
			{
				return m_Stromabnehmer2;
			}
			set
			{
				try
				{
					if (m_rwl == null)
					{
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterWriteLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
					if (m_Stromabnehmer2 != value)
					{
						m_Stromabnehmer2 = value;
						if (m_Stromabnehmer2 != null)
						{
							m_Stromabnehmer2.Fahrzeug = this;
						}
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
		/// Stromaufnahme and Stromsystem are plain values kept apart from the pantograph objects.
		/// Setting them does not touch Stromabnehmer1 or Stromabnehmer2, and AddStromabnehmer takes
		/// its own values for both.
		/// </summary>
		public ESTW.ClientServerInterfaces.FahrzeugSteuerung.StromaufnahmeType Stromaufnahme
		{
			get
			{
				return m_Stromaufnahme;
			}
			set
			{
				try
				{
					if (m_rwl == null)
					{
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterWriteLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
					if (m_Stromaufnahme != value)
					{
						m_Stromaufnahme = value;
						IncAenderungsNr();
					}
				}
				finally
				{
					m_rwl.ExitWriteLock();
				}
			}
		}
		public ESTW.ClientServerInterfaces.FahrzeugSteuerung.StromsystemType Stromsystem
		{
			get
			{
				return m_Stromsystem;
			}
			set
			{
				try
				{
					if (m_rwl == null)
					{
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterWriteLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
					if (m_Stromsystem != value)
					{
						m_Stromsystem = value;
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
		/// All light setters follow the same rule. The new object gets its Fahrzeug set to this
		/// vehicle, and the replaced object keeps its old reference.
		/// </summary>
		public ESTW.ClientServerInterfaces.FahrzeugSteuerung.IBeleuchtung Innenbeleuchtung
		{
			get
			{
				return m_Innenbeleuchtung;
			}
			set
			{
				try
				{
					if (m_rwl == null)
					{
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterWriteLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
					if (m_Innenbeleuchtung != value)
					{
						m_Innenbeleuchtung = value;
						if (m_Innenbeleuchtung != null)
						{
							m_Innenbeleuchtung.Fahrzeug = this;
						}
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
		/// The brightness is independent of the Innenbeleuchtung object. It can be set while no
		/// interior light is assigned, and replacing the light object leaves it unchanged.
		/// </summary>
		public int HelligkeitInnenbeleuchtung
		{
			get
			{
				return m_HelligkeitInnenbeleuchtung;
			}
			set
			{
				try
				{
					if (m_rwl == null)
					{
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterWriteLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
					if (m_HelligkeitInnenbeleuchtung != value)
					{
						m_HelligkeitInnenbeleuchtung = value;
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
		/// LichtUmschalten requires this object for end 1 to show Zugschluss. Setting it to null
		/// makes end 1 fall to Aus on the next update when it trails.
		/// </summary>
		public ESTW.ClientServerInterfaces.FahrzeugSteuerung.IBeleuchtung ZugschlussBeleuchtung1
		{
			get
			{
				return m_ZugschlussBeleuchtung1;
			}
			set
			{
				try
				{
					if (m_rwl == null)
					{
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterWriteLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
					if (m_ZugschlussBeleuchtung1 != value)
					{
						m_ZugschlussBeleuchtung1 = value;
						if (m_ZugschlussBeleuchtung1 != null)
						{
							m_ZugschlussBeleuchtung1.Fahrzeug = this;
						}
						IncAenderungsNr();
					}
				}
				finally
				{
					m_rwl.ExitWriteLock();
				}
			}
		}
		public ESTW.ClientServerInterfaces.FahrzeugSteuerung.IBeleuchtung ZugschlussBeleuchtung2
		{
			get
			{
				return m_ZugschlussBeleuchtung2;
			}
			set
			{
				try
				{
					if (m_rwl == null)
					{
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterWriteLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
					if (m_ZugschlussBeleuchtung2 != value)
					{
						m_ZugschlussBeleuchtung2 = value;
						if (m_ZugschlussBeleuchtung2 != null)
						{
							m_ZugschlussBeleuchtung2.Fahrzeug = this;
						}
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
		/// Holds the state that LichtUmschalten computes for end 1. A direct write also works, but
		/// the next LichtUmschalten call overwrites it. The setter never touches Abblendlicht1 or
		/// ZugschlussBeleuchtung1, and the trace is written only after IncAenderungsNr, so handlers
		/// run before the trace line.
		/// </summary>
		public ESTW.ClientServerInterfaces.FahrzeugSteuerung.LichtZustandType BeleuchtungZustand1
		{
			get
			{
				return m_BeleuchtungZustand1;
			}
			set
			{
				try
				{
					if (m_rwl == null)
					{
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterWriteLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
					if (m_BeleuchtungZustand1 != value)
					{
						m_BeleuchtungZustand1 = value;
						IncAenderungsNr();
						// The trace is written only on a real change and only when an instance
						// with a trace file exists. The source is the type name with the
						// ESTW.Loksteuerung. prefix removed, followed by the Id.
						if (m_instanz != null && m_instanz.Tracefile != null)
						{
							m_instanz.Tracefile.TraceToFile(ESTW.ClientServerInterfaces.TraceKategorie.Loksteuerung, ESTW.ClientServerInterfaces.TraceFile.TraceLevel.Information, DateTime.Now, this.GetType().ToString().Replace("ESTW.Loksteuerung.", "") + " " + this.Id, "BeleuchtungsZustand1 = " + m_BeleuchtungZustand1);
						}
					}
				}
				finally
				{
					m_rwl.ExitWriteLock();
				}
			}
		}
		public ESTW.ClientServerInterfaces.FahrzeugSteuerung.LichtZustandType BeleuchtungZustand2
		{
			get
			{
				return m_BeleuchtungZustand2;
			}
			set
			{
				try
				{
					if (m_rwl == null)
					{
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterWriteLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
					if (m_BeleuchtungZustand2 != value)
					{
						m_BeleuchtungZustand2 = value;
						IncAenderungsNr();
						if (m_instanz != null && m_instanz.Tracefile != null)
						{
							m_instanz.Tracefile.TraceToFile(ESTW.ClientServerInterfaces.TraceKategorie.Loksteuerung, ESTW.ClientServerInterfaces.TraceFile.TraceLevel.Information, DateTime.Now, this.GetType().ToString().Replace("ESTW.Loksteuerung.", "") + " " + this.Id, "BeleuchtungsZustand2 = " + m_BeleuchtungZustand2);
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
		/// LichtUmschalten only checks that this object exists and never reads its own state. With
		/// null here, end 1 cannot be given Abblendlicht.
		/// </summary>
		public ESTW.ClientServerInterfaces.FahrzeugSteuerung.IBeleuchtung Abblendlicht1
		{
			get
			{
				return m_Abblendlicht1;
			}
			set
			{
				try
				{
					if (m_rwl == null)
					{
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterWriteLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
					if (m_Abblendlicht1 != value)
					{
						m_Abblendlicht1 = value;
						if (m_Abblendlicht1 != null)
						{
							m_Abblendlicht1.Fahrzeug = this;
						}
						IncAenderungsNr();
					}
				}
				finally
				{
					m_rwl.ExitWriteLock();
				}
			}
		}
		public ESTW.ClientServerInterfaces.FahrzeugSteuerung.IBeleuchtung Abblendlicht2
		{
			get
			{
				return m_Abblendlicht2;
			}
			set
			{
				try
				{
					if (m_rwl == null)
					{
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterWriteLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
					if (m_Abblendlicht2 != value)
					{
						m_Abblendlicht2 = value;
						if (m_Abblendlicht2 != null)
						{
							m_Abblendlicht2.Fahrzeug = this;
						}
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
		/// Fernlicht and Parklicht objects are stored and linked back like the other lights, but
		/// LichtUmschalten never selects them, so no state for them is derived from the direction
		/// of travel.
		/// </summary>
		public ESTW.ClientServerInterfaces.FahrzeugSteuerung.IBeleuchtung Fernlicht1
		{
			get
			{
				return m_Fernlicht1;
			}
			set
			{
				try
				{
					if (m_rwl == null)
					{
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterWriteLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
					if (m_Fernlicht1 != value)
					{
						m_Fernlicht1 = value;
						if (m_Fernlicht1 != null)
						{
							m_Fernlicht1.Fahrzeug = this;
						}
						IncAenderungsNr();
					}
				}
				finally
				{
					m_rwl.ExitWriteLock();
				}
			}
		}
		public ESTW.ClientServerInterfaces.FahrzeugSteuerung.IBeleuchtung Fernlicht2
		{
			get
			{
				return m_Fernlicht2;
			}
			set
			{
				try
				{
					if (m_rwl == null)
					{
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterWriteLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
					if (m_Fernlicht2 != value)
					{
						m_Fernlicht2 = value;
						if (m_Fernlicht2 != null)
						{
							m_Fernlicht2.Fahrzeug = this;
						}
						IncAenderungsNr();
					}
				}
				finally
				{
					m_rwl.ExitWriteLock();
				}
			}
		}
		public ESTW.ClientServerInterfaces.FahrzeugSteuerung.IBeleuchtung Parklicht1
		{
			get
			{
				return m_Parklicht1;
			}
			set
			{
				try
				{
					if (m_rwl == null)
					{
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterWriteLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
					if (m_Parklicht1 != value)
					{
						m_Parklicht1 = value;
						if (m_Parklicht1 != null)
						{
							m_Parklicht1.Fahrzeug = this;
						}
						IncAenderungsNr();
					}
				}
				finally
				{
					m_rwl.ExitWriteLock();
				}
			}
		}
		public ESTW.ClientServerInterfaces.FahrzeugSteuerung.IBeleuchtung Parklicht2
		{
			get
			{
				return m_Parklicht2;
			}
			set
			{
				try
				{
					if (m_rwl == null)
					{
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterWriteLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
					if (m_Parklicht2 != value)
					{
						m_Parklicht2 = value;
						if (m_Parklicht2 != null)
						{
							m_Parklicht2.Fahrzeug = this;
						}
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
		/// This exposes the same lock the class uses internally, so callers can group several
		/// accesses. Because the lock supports recursion, a caller holding it can still use the
		/// setters. It is recreated here too when deserialization left it null.
		/// </summary>
		public ReaderWriterLockSlim SyncObj
		{
			get
			{
				if (m_rwl == null)
				{
					m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
				}

				// Callers holding this lock in write mode can still use the setters. A caller
				// holding it only in read mode must not call a setter or Add method, because
				// entering write mode from read mode throws LockRecursionException.
				return m_rwl;
			}
		}

		/// <summary>
		/// Holds at most one sound per GeraeuschTyp: Remove followed by Add replaces an existing
		/// entry instead of throwing on a duplicate key. Adding a sound raises no counter and fires
		/// no NotifyChanged.
		/// </summary>
		public void AddGeraeusch(ESTW.ClientServerInterfaces.FahrzeugSteuerung.ISound sound)
		{
			try
			{
				if (m_rwl == null)
				{
					m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
				}

				bool lockTaken = false;
				do
				{
					if (m_rwl.TryEnterWriteLock(10))
					{
						lockTaken = true;
					}
				}
				while (!lockTaken);
				// A null sound throws NullReferenceException here, before either table is touched.
				// The finally block still releases the lock.
				sound.Fahrzeug = this;
				// Remove returns false when the key is absent. The following Add cannot then hit a
				// duplicate key, because both calls run under the same write lock.
				this.m_htGeraeusche.Remove(sound.GeraeuschTyp);
				this.m_htGeraeusche.Add(sound.GeraeuschTyp, sound);
			}
			finally
			{
				m_rwl.ExitWriteLock();
			}
		}
		/// <summary>
		/// The replace-per-type rule is the same as for AddGeraeusch, but for the announcement
		/// table. No counter is raised.
		/// </summary>
		public void AddDurchsage(ESTW.ClientServerInterfaces.FahrzeugSteuerung.ISound sound)
		{
			try
			{
				if (m_rwl == null)
				{
					m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
				}

				bool lockTaken = false;
				do
				{
					if (m_rwl.TryEnterWriteLock(10))
					{
						lockTaken = true;
					}
				}
				while (!lockTaken);
				sound.Fahrzeug = this;
				this.m_htDurchsagen.Remove(sound.GeraeuschTyp);
				this.m_htDurchsagen.Add(sound.GeraeuschTyp, sound);
			}
			finally
			{
				m_rwl.ExitWriteLock();
			}
		}
		/// <summary>
		/// Only the announcement table is searched. A type registered solely through AddGeraeusch
		/// returns null here.
		/// </summary>
		public ESTW.ClientServerInterfaces.FahrzeugSteuerung.ISound GetSound(ESTW.ClientServerInterfaces.FahrzeugSteuerung.GeraeuschType typ)
		{
			try
			{
				if (m_rwl == null)
				{
					m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
				}

				bool lockTaken = false;
				do
				{
					if (m_rwl.TryEnterReadLock(10))
					{
						lockTaken = true;
					}
				}
				while (!lockTaken);
				// ContainsKey and the indexer run under the same read lock, so no AddDurchsage
				// from another thread can remove the entry between the check and the read.
				if (this.m_htDurchsagen.ContainsKey(typ))
				{
					return this.m_htDurchsagen[typ];
				}
				else
				{
					return null;
				}
			}
			finally
			{
				m_rwl.ExitReadLock();
			}
		}
		/// <summary>
		/// Returns a new array built under the read lock. The order follows the dictionary's
		/// enumeration and is not defined.
		/// </summary>
		public ESTW.ClientServerInterfaces.FahrzeugSteuerung.ISound[] GetAlleGeraeusche()
		{
			try
			{
				if (m_rwl == null)
				{
					m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
				}

				bool lockTaken = false;
				do
				{
					if (m_rwl.TryEnterReadLock(10))
					{
						lockTaken = true;
					}
				}
				while (!lockTaken);
				// A new list is built on every call. The returned array can be modified without
				// affecting the table, but the ISound objects inside it are the same ones the
				// vehicle holds.
				List<ESTW.ClientServerInterfaces.FahrzeugSteuerung.ISound> sounds = new List<ESTW.ClientServerInterfaces.FahrzeugSteuerung.ISound>();
				foreach (KeyValuePair<ESTW.ClientServerInterfaces.FahrzeugSteuerung.GeraeuschType, ESTW.ClientServerInterfaces.FahrzeugSteuerung.ISound> kvp in this.m_htGeraeusche) sounds.Add(kvp.Value);
				return sounds.ToArray();
			}
			finally
			{
				m_rwl.ExitReadLock();
			}
		}
		public ESTW.ClientServerInterfaces.FahrzeugSteuerung.ISound[] GetAlleDurchsagen()
		{
			try
			{
				if (m_rwl == null)
				{
					m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
				}

				bool lockTaken = false;
				do
				{
					if (m_rwl.TryEnterReadLock(10))
					{
						lockTaken = true;
					}
				}
				while (!lockTaken);
				List<ESTW.ClientServerInterfaces.FahrzeugSteuerung.ISound> sounds = new List<ESTW.ClientServerInterfaces.FahrzeugSteuerung.ISound>();
				foreach (KeyValuePair<ESTW.ClientServerInterfaces.FahrzeugSteuerung.GeraeuschType, ESTW.ClientServerInterfaces.FahrzeugSteuerung.ISound> pair in this.m_htDurchsagen) sounds.Add(pair.Value);
				return sounds.ToArray();
			}
			finally
			{
				m_rwl.ExitReadLock();
			}
		}
		/// <summary>
		/// This sets both decoder fields directly, without comparison, counter or event, unlike the
		/// SounddekoderAdresse and SounddekoderId setters.
		/// </summary>
		public void AddSoundDaten(string strDekoder, int iDekoderAdresse)
		{
			try
			{
				if (m_rwl == null)
				{
					m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
				}

				bool lockTaken = false;
				do
				{
					if (m_rwl.TryEnterWriteLock(10))
					{
						lockTaken = true;
					}
				}
				while (!lockTaken);
				// Example: with the counter at 10, AddSoundDaten with a new address and Id leaves
				// it at 10. Setting the same two values through SounddekoderAdresse and
				// SounddekoderId would bring it to 12.
				m_SounddekoderAdresse = iDekoderAdresse;
				m_SounddekoderId = strDekoder;
			}
			finally
			{
				m_rwl.ExitWriteLock();
			}
		}
		public int SounddekoderAdresse
		{
			get
			{
				return m_SounddekoderAdresse;
			}
			set
			{
				try
				{
					if (m_rwl == null)
					{
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterWriteLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
					if (m_SounddekoderAdresse != value)
					{
						m_SounddekoderAdresse = value;
						IncAenderungsNr();
					}
				}
				finally
				{
					m_rwl.ExitWriteLock();
				}
			}
		}
		public string SounddekoderId
		{
			get
			{
				return m_SounddekoderId;
			}
			set
			{
				try
				{
					if (m_rwl == null)
					{
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterWriteLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
					if (m_SounddekoderId != value)
					{
						m_SounddekoderId = value;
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
		/// This counts entries of both tables together. A type present in both is counted twice.
		/// </summary>
		public int SoundAnzahl
		{
			get
			{
				try
				{
					if (m_rwl == null)
					{
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterReadLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
					if (m_htDurchsagen != null && m_htGeraeusche != null)
					{
						// Example: 2 announcements and 3 sounds give 5, even when both tables hold
						// an entry for the same GeraeuschType. Empty tables give 0.
						return m_htDurchsagen.Count + m_htGeraeusche.Count;
					}
					else
					{
						return 0;
					}
				}
				finally
				{
					m_rwl.ExitReadLock();
				}
			}
		}
		/// <summary>
		/// As with AddSoundDaten, both fields are set without counter or event.
		/// </summary>
		public void AddFunktionsdekoder(string strDekoder, int iDekoderAdresse)
		{
			try
			{
				if (m_rwl == null)
				{
					m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
				}

				bool lockTaken = false;
				do
				{
					if (m_rwl.TryEnterWriteLock(10))
					{
						lockTaken = true;
					}
				}
				while (!lockTaken);
				// Both values are overwritten without comparison, so a repeated call with the same
				// arguments is harmless and still raises no counter.
				m_FunktionsdekoderAdresse = iDekoderAdresse;
				m_FunktionsdekoderId = strDekoder;
			}
			finally
			{
				m_rwl.ExitWriteLock();
			}
		}
		public int FunktionsdekoderAdresse
		{
			get
			{
				return m_FunktionsdekoderAdresse;
			}
			set
			{
				try
				{
					if (m_rwl == null)
					{
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterWriteLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
					if (m_FunktionsdekoderAdresse != value)
					{
						m_FunktionsdekoderAdresse = value;
						IncAenderungsNr();
					}
				}
				finally
				{
					m_rwl.ExitWriteLock();
				}
			}
		}
		public string FunktionsdekoderId
		{
			get
			{
				return m_FunktionsdekoderId;
			}
			set
			{
				try
				{
					if (m_rwl == null)
					{
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterWriteLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
					if (m_FunktionsdekoderId != value)
					{
						m_FunktionsdekoderId = value;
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
		/// Holds one function per DekoderFunktionsType. Adding one with an existing type replaces
		/// it, and no counter is raised.
		/// </summary>
		public void AddDekoderFunktion(ESTW.ClientServerInterfaces.FahrzeugSteuerung.IDekoderFunktion dekoderFunktion)
		{
			try
			{
				if (m_rwl == null)
				{
					m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
				}

				bool lockTaken = false;
				do
				{
					if (m_rwl.TryEnterWriteLock(10))
					{
						lockTaken = true;
					}
				}
				while (!lockTaken);
				// A null function throws NullReferenceException here, before the table changes.
				// Replacing an entry of the same Funktion type drops the old object from the
				// table, but that object keeps its Fahrzeug reference.
				dekoderFunktion.Fahrzeug = this;
				m_htFunktionen.Remove(dekoderFunktion.Funktion);
				m_htFunktionen.Add(dekoderFunktion.Funktion, dekoderFunktion);
			}
			finally
			{
				m_rwl.ExitWriteLock();
			}
		}
		public ESTW.ClientServerInterfaces.FahrzeugSteuerung.IDekoderFunktion[] GetAlleDekoderFunktionen()
		{
			try
			{
				if (m_rwl == null)
				{
					m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
				}

				bool lockTaken = false;
				do
				{
					if (m_rwl.TryEnterReadLock(10))
					{
						lockTaken = true;
					}
				}
				while (!lockTaken);
				// This is a snapshot built under the read lock. Functions added later do not
				// appear in it, and the order follows the dictionary's enumeration.
				List<ESTW.ClientServerInterfaces.FahrzeugSteuerung.IDekoderFunktion> functionen = new List<ESTW.ClientServerInterfaces.FahrzeugSteuerung.IDekoderFunktion>();
				foreach (KeyValuePair<ESTW.ClientServerInterfaces.FahrzeugSteuerung.DekoderFunktionsType, ESTW.ClientServerInterfaces.FahrzeugSteuerung.IDekoderFunktion> kvp in this.m_htFunktionen)
				{
					functionen.Add(kvp.Value);
				}
				return functionen.ToArray();
			}
			finally
			{
				m_rwl.ExitReadLock();
			}
		}
		/// <summary>
		/// This searches by function key rather than by type. If several functions share the key,
		/// the first one found in dictionary order is returned, and that order is not defined. It
		/// returns null when none matches.
		/// </summary>
		public ESTW.ClientServerInterfaces.FahrzeugSteuerung.IDekoderFunktion GetDekoderFunktion(int funktionsTaste)
		{
			try
			{
				if (m_rwl == null)
				{
					m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
				}

				bool lockTaken = false;
				do
				{
					if (m_rwl.TryEnterReadLock(10))
					{
						lockTaken = true;
					}
				}
				while (!lockTaken);
				foreach (KeyValuePair<ESTW.ClientServerInterfaces.FahrzeugSteuerung.DekoderFunktionsType, ESTW.ClientServerInterfaces.FahrzeugSteuerung.IDekoderFunktion> kvp in this.m_htFunktionen)
				{
					// Returning from inside the foreach still runs the finally block, so the read
					// lock is released on the found path as well as after a full scan that returns
					// null.
					ESTW.ClientServerInterfaces.FahrzeugSteuerung.IDekoderFunktion df = kvp.Value as ESTW.ClientServerInterfaces.FahrzeugSteuerung.IDekoderFunktion;
					if (df.Funktionstaste == funktionsTaste)
					{
						return df;
					}
				}
				return null;
			}
			finally
			{
				m_rwl.ExitReadLock();
			}
		}
		/// <summary>
		/// Empty-load brake weights per position G, P, R, P2 and Rsev follow, then one weight each
		/// for Mg, Wb and Ed. All are independent ints with the usual compare-and-count setter.
		/// None is derived from the brake forces, LeergewichtKg or the current Bremsstellung.
		/// </summary>
		public int BremsgewichtGLeer
		{
			get
			{
				return m_Bremsgewicht_G_Leer;
			}
			set
			{
				try
				{
					if (m_rwl == null)
					{
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterWriteLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
					if (m_Bremsgewicht_G_Leer != value)
					{
						m_Bremsgewicht_G_Leer = value;
						IncAenderungsNr();
					}
				}
				finally
				{
					m_rwl.ExitWriteLock();
				}
			}
		}
		public int BremsgewichtPLeer
		{
			get
			{
				return m_Bremsgewicht_P_Leer;
			}
			set
			{
				try
				{
					if (m_rwl == null)
					{
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterWriteLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
					if (m_Bremsgewicht_P_Leer != value)
					{
						m_Bremsgewicht_P_Leer = value;
						IncAenderungsNr();
					}
				}
				finally
				{
					m_rwl.ExitWriteLock();
				}
			}
		}
		public int BremsgewichtRLeer
		{
			get
			{
				return m_Bremsgewicht_R_Leer;
			}
			set
			{
				try
				{
					if (m_rwl == null)
					{
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterWriteLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
					if (m_Bremsgewicht_R_Leer != value)
					{
						m_Bremsgewicht_R_Leer = value;
						IncAenderungsNr();
					}
				}
				finally
				{
					m_rwl.ExitWriteLock();
				}
			}
		}
		public int BremsgewichtP2Leer
		{
			get
			{
				return m_Bremsgewicht_P2_Leer;
			}
			set
			{
				try
				{
					if (m_rwl == null)
					{
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterWriteLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
					if (m_Bremsgewicht_P2_Leer != value)
					{
						m_Bremsgewicht_P2_Leer = value;
						IncAenderungsNr();
					}
				}
				finally
				{
					m_rwl.ExitWriteLock();
				}
			}
		}
		public int BremsgewichtRsevLeer
		{
			get
			{
				return m_Bremsgewicht_RSEV_Leer;
			}
			set
			{
				try
				{
					if (m_rwl == null)
					{
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterWriteLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
					if (m_Bremsgewicht_RSEV_Leer != value)
					{
						m_Bremsgewicht_RSEV_Leer = value;
						IncAenderungsNr();
					}
				}
				finally
				{
					m_rwl.ExitWriteLock();
				}
			}
		}
		public int BremsgewichtMg
		{
			get
			{
				return m_BremsgewichtMg;
			}
			set
			{
				try
				{
					if (m_rwl == null)
					{
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterWriteLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
					if (m_BremsgewichtMg != value)
					{
						m_BremsgewichtMg = value;
						IncAenderungsNr();
					}
				}
				finally
				{
					m_rwl.ExitWriteLock();
				}
			}

		}
		public int BremsgewichtWb
		{
			get
			{
				return m_BremsgewichtWb;
			}
			set
			{
				try
				{
					if (m_rwl == null)
					{
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterWriteLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
					if (m_BremsgewichtWb != value)
					{
						m_BremsgewichtWb = value;
						IncAenderungsNr();
					}
				}
				finally
				{
					m_rwl.ExitWriteLock();
				}
			}
		}
		public int BremsgewichtEd
		{
			get
			{
				return m_BremsgewichtEd;
			}
			set
			{
				try
				{
					if (m_rwl == null)
					{
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterWriteLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
					if (m_BremsgewichtEd != value)
					{
						m_BremsgewichtEd = value;
						IncAenderungsNr();
					}
				}
				finally
				{
					m_rwl.ExitWriteLock();
				}
			}
		}
		public ESTW.ClientServerInterfaces.FahrzeugSteuerung.IFahrzeugInstanz Instanz
		{
			get
			{
				return m_instanz;
			}
			// Assigning an instance raises no counter. A non-null instance is linked back to this
			// vehicle, revalidated and asked to become fahrbereit while the write lock is held.
			set
			{
				try
				{
					if (m_rwl == null)
					{
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterWriteLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
					// The value is stored without comparison, so assigning the same instance again
					// repeats the back-link, revalidation and fahrbereit attempt. Assigning null
					// clears the link here, while the previous instance keeps its own Fahrzeug
					// reference.
					m_instanz = value;
					if (m_instanz != null)
					{
						// This class implements IFahrzeug, so the cast cannot fail. The instance
						// is linked back before CheckContentsIsValid runs, so that check can
						// already reach this vehicle.
						m_instanz.Fahrzeug = (ESTW.ClientServerInterfaces.FahrzeugSteuerung.IFahrzeug)this;
						m_instanz.IsValid = m_instanz.CheckContentsIsValid();
						m_instanz.TryChangeStateToFahrbereit();
					}

				}
				finally
				{
					m_rwl.ExitWriteLock();
				}
			}
		}
		/// <summary>
		/// This is null when there is no instance or when the instance is not a traction-vehicle
		/// instance.
		/// </summary>
		public ESTW.ClientServerInterfaces.FahrzeugSteuerung.ITriebfahrzeugInstanz TriebfahrzeugInstanz
		{
			get
			{
				// TriebfahrzeugInstanz and WagenInstanz are two casts of the current Instanz,
				// evaluated on each read. An instance implementing both interfaces shows up in
				// both, and one implementing neither gives null in both.
				return Instanz as ESTW.ClientServerInterfaces.FahrzeugSteuerung.ITriebfahrzeugInstanz;
			}
		}
		public ESTW.ClientServerInterfaces.FahrzeugSteuerung.IWagenInstanz WagenInstanz
		{
			get
			{
				return Instanz as ESTW.ClientServerInterfaces.FahrzeugSteuerung.IWagenInstanz;
			}
		}
		public bool IsSymbolWithOberleitung
		{
			get
			{
				return m_isSymbolWithOberleitung;
			}
			set
			{
				try
				{
					if (m_rwl == null)
					{
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterWriteLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
					if (m_isSymbolWithOberleitung != value)
					{
						m_isSymbolWithOberleitung = value;
						IncAenderungsNr();
					}
				}
				finally
				{
					m_rwl.ExitWriteLock();
				}
			}
		}
		public ESTW.ClientServerInterfaces.FahrzeugSteuerung.FahrzeugRichtungType FahrzeugRichtung
		{
			get
			{
				return m_FahrzeugRichtung;
			}
			// This one is written without the lock and without raising the counter, so a direction
			// change notifies no listener.
			set
			{
				m_FahrzeugRichtung = value;
			}
		}

		/// <summary>
		/// BremszylinderGroesse is independent of MaxBremsZylinderDruck. Unlike that property, a
		/// change here raises the counter and fires NotifyChanged.
		/// </summary>
		public int BremszylinderGroesse
		{
			get
			{
				return m_BremszylinderGroesse;
			}
			set
			{
				try
				{
					if (m_rwl == null)
					{
						m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
					}

					bool lockTaken = false;
					do
					{
						if (m_rwl.TryEnterWriteLock(10))
						{
							lockTaken = true;
						}
					}
					while (!lockTaken);
					if (m_BremszylinderGroesse != value)
					{
						m_BremszylinderGroesse = value;
						IncAenderungsNr();
					}
				}
				finally
				{
					m_rwl.ExitWriteLock();
				}
			}
		}
		#endregion
		#endregion

	}
}
