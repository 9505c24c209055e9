using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;

namespace ESTW.Loksteuerung
{  
    /************************************************************************************************************************
    * ACHTUNG!: Aenderungen in diesem Bereich muessen immer auch in der Methode "public override object Clone()" nachgezogen werden! *
    *************************************************************************************************************************/
    [Serializable]
    public sealed partial class Wagen : AFahrzeug, ESTW.ClientServerInterfaces.FahrzeugSteuerung.IWagen
    {

        #region Membervariablem
        /// <summary>
        /// Gibt an ob ein Wagen unterworfen ist, d.h. wenn ja, dann kann dieser Wagen nicht selbstaendig sondern nur ueber spezielle Agzu (Ablaufzug) bewegt werden
        /// </summary>
        private bool m_Ablaufverbot;

        /// <summary>
        /// zeigt die Art des Wagens an (Personenwagen, Güterwagen, ...)
        /// </summary>
        private ESTW.ClientServerInterfaces.FahrzeugSteuerung.WagenGattungType m_WagenGattung;
        private int m_MaxGesamtgewicht_kg;
        private int m_ActGesamtgewicht_kg;
        private ESTW.ClientServerInterfaces.FahrzeugSteuerung.LademassUeberschreitungType m_LademassUeberschreitung;
        private ESTW.ClientServerInterfaces.FahrzeugSteuerung.LastwechselType m_Lastwechsel;
        private ESTW.ClientServerInterfaces.FahrzeugSteuerung.LastwechselType[] m_LastwechselTypen;
   
        #region Bremssystem
      
        /// <summary>
        /// Bremsgewicht des Wagens in Stufe G (beladen)
        /// </summary>
        private int m_Bremsgewicht_G_Beladen;
        /// <summary>
        /// Bremsgewicht des Wagens in Stufe G (teilbeladen 1)
        /// </summary>
        private int m_Bremsgewicht_G_Teilbeladen1;
        /// <summary>
        /// Bremsgewicht des Wagens in Stufe G (teilbeladen 2)
        /// </summary>
        private int m_Bremsgewicht_G_Teilbeladen2;
        /// <summary>
        /// Bremsgewicht des Wagens in Stufe P (beladen)
        /// </summary>
        private int m_Bremsgewicht_P_Beladen;
        /// <summary>
        /// Bremsgewicht des Wagens in Stufe P (teilbeladen 1)
        /// </summary>
        private int m_Bremsgewicht_P_Teilbeladen1;
        /// <summary>
        /// Bremsgewicht des Wagens in Stufe P (teilbeladen 2)
        /// </summary>
        private int m_Bremsgewicht_P_Teilbeladen2;
        /// <summary>
        /// Bremsgewicht des Wagens in Stufe R (beladen)
        /// </summary>
        private int m_Bremsgewicht_R_Beladen;
        /// <summary>
        /// Bremsgewicht des Wagens in Stufe R (teilbeladen 1)
        /// </summary>
        private int m_Bremsgewicht_R_Teilbeladen1;
        /// <summary>
        /// Bremsgewicht des Wagens in Stufe R (teilbeladen 2)
        /// </summary>
        private int m_Bremsgewicht_R_Teilbeladen2;
        /// <summary>
        /// Bremsgewicht des Wagens in Stufe P2 (beladen)
        /// </summary>
        private int m_Bremsgewicht_P2_Beladen;
        /// <summary>
        /// Bremsgewicht des Wagens in Stufe P2 (teilbeladen 1)
        /// </summary>
        private int m_Bremsgewicht_P2_Teilbeladen1;
        /// <summary>
        /// Bremsgewicht des Wagens in Stufe P2 (teilbeladen 2)
        /// </summary>
        private int m_Bremsgewicht_P2_Teilbeladen2;
        /// <summary>
        /// Bremsgewicht des Wagens in Stufe RSEV (beladen)
        /// </summary>
        private int m_Bremsgewicht_RSEV_Beladen;
        /// <summary>
        /// Bremsgewicht des Wagens in Stufe RSEV (teilbeladen 1)
        /// </summary>
        private int m_Bremsgewicht_RSEV_Teilbeladen1;
        /// <summary>
        /// Bremsgewicht des Wagens in Stufe RSEV (teilbeladen 2)
        /// </summary>
        private int m_Bremsgewicht_RSEV_Teilbeladen2;
       
        #endregion

        private bool m_showBremser;
        /// <summary>
        /// Gibt den Dateinamen des Bremser-Symbols an.
        /// </summary>
        private string m_bremserFileName;
        /// <summary>
        /// Bremserposition
        /// </summary>
        private Point m_bremserOffset = new Point(0,0);

        /// <summary>
        /// Beladungseben Top-OffsetWert
        /// </summary>
        private int[] m_beladungsEbenenTopOffset = new int[0];
        private ESTW.ClientServerInterfaces.FahrzeugSteuerung.ITransportObjekt[] m_transportObjekte;
        
        /// <summary>
        /// Erlaubte Transportobjekttypen
        /// </summary>
        private ESTW.ClientServerInterfaces.FahrzeugSteuerung.TransportObjektTyp[] m_erlaubteTransportObjektTypen;

        /// <summary>
        /// Beladung Breite
        /// </summary>
        private int m_beladungsBreite;

        /// <summary>
        /// OffsetwertLinks Beladung
        /// </summary>
        private int m_beladungsOffsetLinks;
        /// <summary>
        /// Gibt an, ob die Transportobjekte nicht sichtbar sind
        /// </summary>
        private bool m_nichtSichtbareTransportObjekte;
      
        #endregion
        
        #region Konstruktoren

        /// <summary>
        /// Parameterless constructor for serialization and cloning. Both arrays start empty rather
        /// than null, so the count-and-compare setters and AddTransportObjekte can use them right
        /// away.
        /// </summary>
        public Wagen() 
        {
            this.m_transportObjekte = new ESTW.ClientServerInterfaces.FahrzeugSteuerung.TransportObjekt[0];
            this.m_erlaubteTransportObjektTypen = new ESTW.ClientServerInterfaces.FahrzeugSteuerung.TransportObjektTyp[0];
        }
       
        /// <summary>
        /// Full constructor. The shared vehicle data goes to the base class; only the
        /// wagon-specific flags and the brakeman symbol data are stored here. Load, brake, axle,
        /// coupling and lighting data are filled in later through the Add... methods.
        /// </summary>
        public Wagen(string strId, string strName, int iLength, int wartungsintervallBetriebsstunden, double letzteWartungBeiBetriebsstunde, ESTW.ClientServerInterfaces.FahrzeugSteuerung.EpocheType epocheType, string eigentuemer,
            string serienNr, ESTW.ClientServerInterfaces.FahrzeugSteuerung.SpurbreiteType spurbreite, ESTW.ClientServerInterfaces.FahrzeugSteuerung.StandortType standortType, bool bSimulation, int baujahr, int ausserdienststellungsjahr,
            string erstelltDurch, ulong aenderungsNr, string heimatBetriebswerk, string symbolFileNameLinks, string symbolFileNameRechts, bool defekt, bool ablaufverbot, ESTW.ClientServerInterfaces.FahrzeugSteuerung.WagenGattungType wagenGattung,
            double betriebsstundenSeitLetzterWartung, bool isSymbolWithOberleitung, 
            bool showBremser, string bremserFileName, System.Drawing.Point bremserOffset, ESTW.ClientServerInterfaces.FahrzeugSteuerung.FahrzeugRichtungType fahrzeugRichtung, bool bNichtSichtbareTransportObjekte, int showSymbolFile, System.Guid estwGuid)
            : base(strId, strName, iLength, wartungsintervallBetriebsstunden, letzteWartungBeiBetriebsstunde, epocheType, eigentuemer, serienNr, spurbreite, standortType, bSimulation, baujahr, ausserdienststellungsjahr, erstelltDurch, aenderungsNr, heimatBetriebswerk, symbolFileNameLinks, symbolFileNameRechts, defekt,
            betriebsstundenSeitLetzterWartung, isSymbolWithOberleitung, fahrzeugRichtung, showSymbolFile, estwGuid)
        {
            // Start with empty arrays, not null. AddTransportObjekte passes m_transportObjekte
            // straight to AddRange, which needs a non-null array.
            this.m_transportObjekte = new ESTW.ClientServerInterfaces.FahrzeugSteuerung.TransportObjekt[0];
            this.m_erlaubteTransportObjektTypen = new ESTW.ClientServerInterfaces.FahrzeugSteuerung.TransportObjektTyp[0];

            m_Ablaufverbot = ablaufverbot;
            m_WagenGattung = wagenGattung;
            m_showBremser = showBremser;
            m_bremserFileName = bremserFileName;
            m_bremserOffset = bremserOffset;
            m_nichtSichtbareTransportObjekte = bNichtSichtbareTransportObjekte;
        }

        /// <summary>
        /// Copy constructor used by Clone, built like the one of Triebfahrzeug: parts, transport
        /// objects, sounds and decoder functions are cloned and re-pointed to the new wagon.
        /// </summary>
        public Wagen(ESTW.ClientServerInterfaces.FahrzeugSteuerung.IWagen copyObject)
            : base(copyObject.Id,
                copyObject.Name,
                copyObject.Length,
                copyObject.WartungsintervallBetriebsstunden,
                copyObject.LetzteWartungBeiBetriebsstunde,
                copyObject.Epoche,
                copyObject.Eigentuemer,
                copyObject.SerienNr,
                copyObject.Spurbreite,
                copyObject.Standort,
                copyObject.Simulation,
                copyObject.Baujahr,
                copyObject.Ausserdienststellungsjahr,
                copyObject.ErstelltDurch,
                copyObject.AenderungsNr(),
                copyObject.HeimatBetriebswerk,
                copyObject.SymbolFileNameLinks,
                copyObject.SymbolFileNameRechts,
                copyObject.Defekt,
                copyObject.BetriebsstundenSeitLetzterWartung,
                copyObject.IsSymbolWithOberleitung,
                copyObject.FahrzeugRichtung,
                copyObject.ShowSymbolFile,
                copyObject.Estwguid)
        {
            m_Ablaufverbot = copyObject.Ablaufverbot;
            m_WagenGattung = copyObject.WagenGattung;
            m_MaxGesamtgewicht_kg = copyObject.MaxGesamtgewichtKg;
            m_ActGesamtgewicht_kg = copyObject.ActGesamtgewichtKg;
            m_LademassUeberschreitung = copyObject.LademassUeberschreitung;
            m_Lastwechsel = copyObject.Lastwechsel;
            m_LastwechselTypen = (ESTW.ClientServerInterfaces.FahrzeugSteuerung.LastwechselType[])copyObject.LastwechselTypen?.Clone();
            m_Bremsgewicht_G_Beladen = copyObject.BremsgewichtGBeladen;
            m_Bremsgewicht_G_Teilbeladen1 = copyObject.BremsgewichtGTeilbeladen1;
            m_Bremsgewicht_G_Teilbeladen2 = copyObject.BremsgewichtGTeilbeladen2;
            m_Bremsgewicht_P_Beladen = copyObject.BremsgewichtPBeladen;
            m_Bremsgewicht_P_Teilbeladen1 = copyObject.BremsgewichtPTeilbeladen1;
            m_Bremsgewicht_P_Teilbeladen2 = copyObject.BremsgewichtPTeilbeladen2;
            m_Bremsgewicht_R_Beladen = copyObject.BremsgewichtRBeladen;
            m_Bremsgewicht_R_Teilbeladen1 = copyObject.BremsgewichtRTeilbeladen1;
            m_Bremsgewicht_R_Teilbeladen2 = copyObject.BremsgewichtRTeilbeladen2;
            m_Bremsgewicht_P2_Beladen = copyObject.BremsgewichtP2Beladen;
            m_Bremsgewicht_P2_Teilbeladen1 = copyObject.BremsgewichtP2Teilbeladen1;
            m_Bremsgewicht_P2_Teilbeladen2 = copyObject.BremsgewichtP2Teilbeladen2;
            m_Bremsgewicht_RSEV_Beladen = copyObject.BremsgewichtRsevBeladen;
            m_Bremsgewicht_RSEV_Teilbeladen1 = copyObject.BremsgewichtRsevTeilbeladen1;
            m_Bremsgewicht_RSEV_Teilbeladen2 = copyObject.BremsgewichtRsevTeilbeladen2;
            m_showBremser = copyObject.ShowBremser;
            m_bremserFileName = copyObject.BremserFileName;
            m_bremserOffset = copyObject.BremserOffset;
            m_beladungsEbenenTopOffset = (int[])copyObject.BeladungsEbenenTopOffset?.Clone();
            m_transportObjekte = copyObject.TransportObjekte?.Select(transportObjekt => (ESTW.ClientServerInterfaces.FahrzeugSteuerung.ITransportObjekt)transportObjekt.Clone()).ToArray();
            m_erlaubteTransportObjektTypen = (ESTW.ClientServerInterfaces.FahrzeugSteuerung.TransportObjektTyp[])copyObject.ErlaubteTransportObjektTypen?.Clone();
            m_beladungsBreite = copyObject.BeladungsBreite;
            m_beladungsOffsetLinks = copyObject.BeladungsOffsetLinks;
            m_nichtSichtbareTransportObjekte = copyObject.NichtSichtbareTransportObjekte;

            m_BremszylinderGroesse = copyObject.BremszylinderGroesse;
            m_Bremsstellung = copyObject.Bremsstellung;
            m_Bremsstellungen = (ESTW.ClientServerInterfaces.FahrzeugSteuerung.BremsstellungType[])copyObject.Bremsstellungen?.Clone();
            m_MaxBremsZylinderDruck = copyObject.MaxBremsZylinderDruck;
            m_maxkmh = copyObject.Maxkmh;
            m_Leergewicht_kg = copyObject.LeergewichtKg;
            m_AbstandPuffer1_ErsteGfmAchse_cm = copyObject.AbstandPuffer1ErsteGfmAchseCm;
            m_AbstandPuffer2_LetzteGfmAchse_cm = copyObject.AbstandPuffer2LetzteGfmAchseCm;
            m_BremszylinderFuellzeitG = copyObject.BremszylinderFuellzeitG;
            m_BremszylinderLoesezeitG = copyObject.BremszylinderLoesezeitG;
            m_BremszylinderFuellzeitP = copyObject.BremszylinderFuellzeitP;
            m_BremszylinderLoesezeitP = copyObject.BremszylinderLoesezeitP;
            m_BremszylinderFuellzeitP2 = copyObject.BremszylinderFuellzeitP2;
            m_BremszylinderLoesezeitP2 = copyObject.BremszylinderLoesezeitP2;
            m_BremszylinderFuellzeitR = copyObject.BremszylinderFuellzeitR;
            m_BremszylinderLoesezeitR = copyObject.BremszylinderLoesezeitR;
            m_BremszylinderFuellzeitRsev = copyObject.BremszylinderFuellzeitRsev;
            m_BremszylinderLoesezeitRsev = copyObject.BremszylinderLoesezeitRsev;
            m_MagnetschienenbremseMgId = copyObject.MagnetschienenbremseMgId;
            m_MagnetschienenbremseMgMaxBremsleistung_kN = copyObject.MagnetschienenbremseMgMaxBremsleistungKn;
            m_WirbelstrombremseWbId = copyObject.WirbelstrombremseWbId;
            m_WirbelstrombremseWbMaxBremsleistung_kN = copyObject.WirbelstrombremseWbMaxBremsleistungKn;
            m_ElektrodynamischebremseEdId = copyObject.ElektrodynamischebremseEdId;
            m_ElektrodynamischebremseEdMaxBremsleistung_kN = copyObject.ElektrodynamischebremseEdMaxBremsleistungKn;
            m_PneumatischebremseHlId = copyObject.PneumatischebremseHlId;
            m_PneumatischebremseHlMaxBremsleistungBeladen_kN = copyObject.PneumatischebremseHlMaxBremsleistungBeladenKn;
            m_PneumatischebremseHlMaxBremsleistungTeilbeladen1_kN = copyObject.PneumatischebremseHlMaxBremsleistungTeilbeladen1Kn;
            m_PneumatischebremseHlMaxBremsleistungTeilbeladen2_kN = copyObject.PneumatischebremseHlMaxBremsleistungTeilbeladen2Kn;
            m_PneumatischebremseHlMaxBremsleistungLeer_kN = copyObject.PneumatischebremseHlMaxBremsleistungLeerKn;
            m_ElektropneumatischebremseEpId = copyObject.ElektropneumatischebremseEpId;
            m_ElektropneumatischebremseEpMaxBremsleistungBeladen_kN = copyObject.ElektropneumatischebremseEpMaxBremsleistungBeladenKn;
            m_ElektropneumatischebremseEpMaxBremsleistungTeilbeladen1_kN = copyObject.ElektropneumatischebremseEpMaxBremsleistungTeilbeladen1Kn;
            m_ElektropneumatischebremseEpMaxBremsleistungTeilbeladen2_kN = copyObject.ElektropneumatischebremseEpMaxBremsleistungTeilbeladen2Kn;
            m_ElektropneumatischebremseEpMaxBremsleistungLeer_kN = copyObject.ElektropneumatischebremseEpMaxBremsleistungLeerKn;
            m_NichtAntriebsAchsen = copyObject.NichtAntriebsAchsen;
            m_GewichtEinerNichtAntriebsachseKg = copyObject.GewichtEinerNichtAntriebsachseKg;
            m_DurchmesserNichtAntriebsachsenCm = copyObject.DurchmesserNichtAntriebsachsenCm;
            m_Kupplung1 = (ESTW.ClientServerInterfaces.FahrzeugSteuerung.IKupplung)copyObject.Kupplung1?.Clone();
            m_Kupplung2 = (ESTW.ClientServerInterfaces.FahrzeugSteuerung.IKupplung)copyObject.Kupplung2?.Clone();
            m_HeizungZustand = copyObject.HeizungZustand;
            m_HeizungLeistung = copyObject.HeizungLeistung;
            m_Meshdatei = copyObject.Meshdatei;
            m_Stromaufnahme = copyObject.Stromaufnahme;
            m_Stromsystem = copyObject.Stromsystem;
            m_Stromabnehmer1 = (ESTW.ClientServerInterfaces.FahrzeugSteuerung.IStromabnehmer)copyObject.Stromabnehmer1?.Clone();
            m_Stromabnehmer2 = (ESTW.ClientServerInterfaces.FahrzeugSteuerung.IStromabnehmer)copyObject.Stromabnehmer2?.Clone();
            m_Innenbeleuchtung = (ESTW.ClientServerInterfaces.FahrzeugSteuerung.IBeleuchtung)copyObject.Innenbeleuchtung?.Clone();
            m_HelligkeitInnenbeleuchtung = copyObject.HelligkeitInnenbeleuchtung;
            m_ZugschlussBeleuchtung1 = (ESTW.ClientServerInterfaces.FahrzeugSteuerung.IBeleuchtung)copyObject.ZugschlussBeleuchtung1?.Clone();
            m_ZugschlussBeleuchtung2 = (ESTW.ClientServerInterfaces.FahrzeugSteuerung.IBeleuchtung)copyObject.ZugschlussBeleuchtung2?.Clone();
            m_BeleuchtungZustand1 = copyObject.BeleuchtungZustand1;
            m_BeleuchtungZustand2 = copyObject.BeleuchtungZustand2;
            m_Abblendlicht1 = (ESTW.ClientServerInterfaces.FahrzeugSteuerung.IBeleuchtung)copyObject.Abblendlicht1?.Clone();
            m_Abblendlicht2 = (ESTW.ClientServerInterfaces.FahrzeugSteuerung.IBeleuchtung)copyObject.Abblendlicht2?.Clone();
            m_Fernlicht1 = (ESTW.ClientServerInterfaces.FahrzeugSteuerung.IBeleuchtung)copyObject.Fernlicht1?.Clone();
            m_Fernlicht2 = (ESTW.ClientServerInterfaces.FahrzeugSteuerung.IBeleuchtung)copyObject.Fernlicht2?.Clone();
            m_Parklicht1 = (ESTW.ClientServerInterfaces.FahrzeugSteuerung.IBeleuchtung)copyObject.Parklicht1?.Clone();
            m_Parklicht2 = (ESTW.ClientServerInterfaces.FahrzeugSteuerung.IBeleuchtung)copyObject.Parklicht2?.Clone();
            m_SounddekoderAdresse = copyObject.SounddekoderAdresse;
            m_SounddekoderId = copyObject.SounddekoderId;
            foreach (var durchsage in copyObject.GetAlleDurchsagen())
            {
                AddDurchsage((ESTW.ClientServerInterfaces.FahrzeugSteuerung.ISound)durchsage.Clone());
            }
            foreach (var geraeusch in copyObject.GetAlleGeraeusche())
            {
                AddGeraeusch((ESTW.ClientServerInterfaces.FahrzeugSteuerung.ISound)geraeusch.Clone());
            }
            m_FunktionsdekoderAdresse = copyObject.FunktionsdekoderAdresse;
            m_FunktionsdekoderId = copyObject.FunktionsdekoderId;
            foreach (var funktion in copyObject.GetAlleDekoderFunktionen())
            {
                AddDekoderFunktion((ESTW.ClientServerInterfaces.FahrzeugSteuerung.IDekoderFunktion)funktion.Clone());
            }
            m_Bremsgewicht_G_Leer = copyObject.BremsgewichtGLeer;
            m_Bremsgewicht_P_Leer = copyObject.BremsgewichtPLeer;
            m_Bremsgewicht_R_Leer = copyObject.BremsgewichtRLeer;
            m_Bremsgewicht_P2_Leer = copyObject.BremsgewichtP2Leer;
            m_Bremsgewicht_RSEV_Leer = copyObject.BremsgewichtRsevLeer;
            m_BremsgewichtMg = copyObject.BremsgewichtMg;
            m_BremsgewichtWb = copyObject.BremsgewichtWb;
            m_BremsgewichtEd = copyObject.BremsgewichtEd;
            if (copyObject.Instanz != null) Instanz = copyObject.Instanz.Clone() as ESTW.ClientServerInterfaces.FahrzeugSteuerung.IFahrzeugInstanz;
            ActualizeInternalReferences();
            // The Add calls above may raise the counter; the copy ends with the source's number.
            SetAenderungsNr(copyObject.AenderungsNr());
        }

        #endregion

        #region Properties
        #region Zusaetzlich

        /// <summary>
        /// Setter pattern used throughout this class: take the write lock, store the value only if
        /// it differs, and bump the change counter only on a real change. Setting the same value
        /// twice leaves AenderungsNr unchanged. The getter reads the field without a lock.
        /// </summary>
        public bool Ablaufverbot
        {

            get
            {
                return m_Ablaufverbot;
            }
            set
            {
                try
                {
                    // Retry in 10 ms slices until the write lock is obtained. The loop has no
                    // overall timeout, so the setter blocks for as long as another thread holds
                    // the lock.
                    bool bCouldLock = false;
                    do
                    {
                        // The lock is created on first use when it is still null, so this setter
                        // also works on an instance whose m_rwl has not been set yet.
                        if (this.m_rwl == null)
                        {
                            // SupportsRecursion lets a thread that already holds the lock take it
                            // again, for example through a property call made while a write lock
                            // is held, without throwing.
                            this.m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
                        }
                        if (this.m_rwl.TryEnterWriteLock(10))
                        {
                            bCouldLock = true;
                        }
                    } while (!bCouldLock);
                    // The counter moves only on a real change, so AenderungsNr counts changes and
                    // not setter calls.
                    if (this.m_Ablaufverbot != value)
                    {
                        this.m_Ablaufverbot = value;
                        IncAenderungsNr();
                    }
                }
                finally
                {
                    // The lock is released in finally, so it is freed even if IncAenderungsNr
                    // throws.
                    this.m_rwl.ExitWriteLock();
                }
                
            }
        }

        public ESTW.ClientServerInterfaces.FahrzeugSteuerung.WagenGattungType WagenGattung
        {

            get
            {
                return m_WagenGattung;
            }
            set
            {
                try
                {
                    bool bCouldLock = false;
                    do
                    {
                        if (this.m_rwl == null)
                        {
                            this.m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
                        }
                        if (this.m_rwl.TryEnterWriteLock(10))
                        {
                            bCouldLock = true;
                        }
                    } while (!bCouldLock);
                    if (this.m_WagenGattung != value)
                    {
                        this.m_WagenGattung = value;
                        IncAenderungsNr();
                    }
                }
                finally
                {
                    this.m_rwl.ExitWriteLock();
                }
            }
        }

        public int MaxGesamtgewichtKg
        {

            get
            {
                return m_MaxGesamtgewicht_kg;
            }
            set
            {
                try
                {
                    bool bCouldLock = false;
                    do
                    {
                        if (this.m_rwl == null)
                        {
                            this.m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
                        }
                        if (this.m_rwl.TryEnterWriteLock(10))
                        {
                            bCouldLock = true;
                        }
                    } while (!bCouldLock);
                    if (this.m_MaxGesamtgewicht_kg != value)
                    {
                        this.m_MaxGesamtgewicht_kg = value;
                        IncAenderungsNr();
                    }
                }
                finally
                {
                    this.m_rwl.ExitWriteLock();
                }
            }
        }

        public int ActGesamtgewichtKg
        {

            get
            {
                return m_ActGesamtgewicht_kg;
            }
            set
            {
                try
                {
                    bool bCouldLock = false;
                    do
                    {
                        if (this.m_rwl == null)
                        {
                            this.m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
                        }
                        if (this.m_rwl.TryEnterWriteLock(10))
                        {
                            bCouldLock = true;
                        }
                    } while (!bCouldLock);
                    if (this.m_ActGesamtgewicht_kg != value)
                    {
                        this.m_ActGesamtgewicht_kg = value;
                        IncAenderungsNr();
                    }
                }
                finally
                {
                    this.m_rwl.ExitWriteLock();
                }
            }
        }

        /// <summary>
        /// The getter reports no clearance-gauge overrun for an empty wagon. For example, with
        /// LeergewichtKg 20000 and ActGesamtgewichtKg 20000 it returns Keine_Ueberschreitung
        /// whatever value is stored. Once the actual weight differs, for example 35000, the stored
        /// value is returned.
        /// </summary>
        public ESTW.ClientServerInterfaces.FahrzeugSteuerung.LademassUeberschreitungType LademassUeberschreitung
        {

            get
            {
                // ActGesamtgewichtKg and LeergewichtKg are each read once here. This comparison
                // decides whether the stored value is used at all.
                if (this.ActGesamtgewichtKg == this.LeergewichtKg)
                {
                    return ESTW.ClientServerInterfaces.FahrzeugSteuerung.LademassUeberschreitungType.Keine_Ueberschreitung;
                }
                return m_LademassUeberschreitung;
            }
            set
            {
                try
                {
                    bool bCouldLock = false;
                    do
                    {
                        if (this.m_rwl == null)
                        {
                            this.m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
                        }
                        if (this.m_rwl.TryEnterWriteLock(10))
                        {
                            bCouldLock = true;
                        }
                    } while (!bCouldLock);
                    if (this.m_LademassUeberschreitung != value)
                    {
                        this.m_LademassUeberschreitung = value;
                        IncAenderungsNr();
                    }
                }
                finally
                {
                    this.m_rwl.ExitWriteLock();
                }
            }
        }

        public ESTW.ClientServerInterfaces.FahrzeugSteuerung.LastwechselType Lastwechsel
        {

            get
            {
                return m_Lastwechsel;
            }
            set
            {
                try
                {
                    bool bCouldLock = false;
                    do
                    {
                        if (this.m_rwl == null)
                        {
                            this.m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
                        }
                        if (this.m_rwl.TryEnterWriteLock(10))
                        {
                            bCouldLock = true;
                        }
                    } while (!bCouldLock);
                    if (this.m_Lastwechsel != value)
                    {
                        this.m_Lastwechsel = value;
                        IncAenderungsNr();
                    }
                }
                finally
                {
                    this.m_rwl.ExitWriteLock();
                }
            }
        }

        /// <summary>
        /// The getter holds a read lock and returns the stored array itself, not a copy. Changes a
        /// caller makes to the elements are not tracked by the change counter.
        /// </summary>
        public ESTW.ClientServerInterfaces.FahrzeugSteuerung.LastwechselType[] LastwechselTypen
        {

            get
            {
                try
                {
                    if (this.m_rwl == null)
                    {
                        this.m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
                    }

                    bool bCouldLock = false;
                    do
                    {
                        if (this.m_rwl.TryEnterReadLock(10))
                        {
                            bCouldLock = true;
                        }
                    } while (!bCouldLock);
                    return m_LastwechselTypen;
                }
                finally
                {
                    this.m_rwl.ExitReadLock();
                }
            }
            set 
            {
                try
                {
                    bool bCouldLock = false;
                    do
                    {
                        if (this.m_rwl == null)
                        {
                            this.m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
                        }
                        if (this.m_rwl.TryEnterWriteLock(10))
                        {
                            bCouldLock = true;
                        }
                    } while (!bCouldLock);
                    
                    // Nulls and array lengths decide the path. Null on exactly one side, or
                    // different lengths, store the new array and bump the counter.
                    // Example: a stored array of 2 entries and a new one of 3 entries counts as a
                    // change.
                    if ((this.m_LastwechselTypen == null) != (value == null) ||
                        m_LastwechselTypen != null && value != null &&
                        this.m_LastwechselTypen.Count() != value.Count())
                    {
                        this.m_LastwechselTypen = value;
                        IncAenderungsNr();
                    }
                    else if (this.m_LastwechselTypen != null && value != null &&
                       this.m_LastwechselTypen.Count() == value.Count())
                    {
                        // For equal lengths, elements are compared by position. [A, B] against [B,
                        // A] counts as a change, while an equal copy leaves the counter alone.
                        bool bAllesGleich = !this.m_LastwechselTypen.Where((t, i) => t != value[i]).Any();
                        if (!bAllesGleich)
                        {
                            this.m_LastwechselTypen = value;
                            IncAenderungsNr();
                        }
                    }
                }
                finally
                {
                    this.m_rwl.ExitWriteLock();
                }
            }
        }
        #region Bremssystem

        public int BremsgewichtGBeladen
        {

            get
            {
                return m_Bremsgewicht_G_Beladen;
            }
            set
            {
                try
                {
                    bool bCouldLock = false;
                    do
                    {
                        if (this.m_rwl == null)
                        {
                            this.m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
                        }
                        if (this.m_rwl.TryEnterWriteLock(10))
                        {
                            bCouldLock = true;
                        }
                    } while (!bCouldLock);
                    if (this.m_Bremsgewicht_G_Beladen != value)
                    {
                        this.m_Bremsgewicht_G_Beladen = value;
                        IncAenderungsNr();
                    }
                }
                finally
                {
                    this.m_rwl.ExitWriteLock();
                }
            }
        }

        public int BremsgewichtGTeilbeladen1
        {

            get
            {
                return m_Bremsgewicht_G_Teilbeladen1;
            }
            set
            {
                try
                {
                    bool bCouldLock = false;
                    do
                    {
                        if (this.m_rwl == null)
                        {
                            this.m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
                        }
                        if (this.m_rwl.TryEnterWriteLock(10))
                        {
                            bCouldLock = true;
                        }
                    } while (!bCouldLock);
                    if (this.m_Bremsgewicht_G_Teilbeladen1 != value)
                    {
                        this.m_Bremsgewicht_G_Teilbeladen1 = value;
                        IncAenderungsNr();
                    }
                }
                finally
                {
                    this.m_rwl.ExitWriteLock();
                }
            }
        }

        public int BremsgewichtGTeilbeladen2
        {

            get
            {
                return m_Bremsgewicht_G_Teilbeladen2;
            }
            set
            {
                try
                {
                    bool bCouldLock = false;
                    do
                    {
                        if (this.m_rwl == null)
                        {
                            this.m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
                        }
                        if (this.m_rwl.TryEnterWriteLock(10))
                        {
                            bCouldLock = true;
                        }
                    } while (!bCouldLock);
                    if (this.m_Bremsgewicht_G_Teilbeladen2 != value)
                    {
                        this.m_Bremsgewicht_G_Teilbeladen2 = value;
                        IncAenderungsNr();
                    }
                }
                finally
                {
                    this.m_rwl.ExitWriteLock();
                }
            }
        }

        public int BremsgewichtPBeladen
        {

            get
            {
                return m_Bremsgewicht_P_Beladen;
            }
            set
            {
                try
                {
                    bool bCouldLock = false;
                    do
                    {
                        if (this.m_rwl == null)
                        {
                            this.m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
                        }
                        if (this.m_rwl.TryEnterWriteLock(10))
                        {
                            bCouldLock = true;
                        }
                    } while (!bCouldLock);
                    if (this.m_Bremsgewicht_P_Beladen != value)
                    {
                        this.m_Bremsgewicht_P_Beladen = value;
                        IncAenderungsNr();
                    }
                }
                finally
                {
                    this.m_rwl.ExitWriteLock();
                }
            }
        }

        public int BremsgewichtPTeilbeladen1
        {

            get
            {
                return m_Bremsgewicht_P_Teilbeladen1;
            }
            set
            {
                try
                {
                    bool bCouldLock = false;
                    do
                    {
                        if (this.m_rwl == null)
                        {
                            this.m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
                        }
                        if (this.m_rwl.TryEnterWriteLock(10))
                        {
                            bCouldLock = true;
                        }
                    } while (!bCouldLock);
                    if (this.m_Bremsgewicht_P_Teilbeladen1 != value)
                    {
                        this.m_Bremsgewicht_P_Teilbeladen1 = value;
                        IncAenderungsNr();
                    }
                }
                finally
                {
                    this.m_rwl.ExitWriteLock();
                }
            }
        }

        public int BremsgewichtPTeilbeladen2
        {

            get
            {
                return m_Bremsgewicht_P_Teilbeladen2;
            }
            set
            {
                try
                {
                    bool bCouldLock = false;
                    do
                    {
                        if (this.m_rwl == null)
                        {
                            this.m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
                        }
                        if (this.m_rwl.TryEnterWriteLock(10))
                        {
                            bCouldLock = true;
                        }
                    } while (!bCouldLock);
                    if (this.m_Bremsgewicht_P_Teilbeladen2 != value)
                    {
                        this.m_Bremsgewicht_P_Teilbeladen2 = value;
                        IncAenderungsNr();
                    }
                }
                finally
                {
                    this.m_rwl.ExitWriteLock();
                }
            }
        }

        public int BremsgewichtRBeladen
        {

            get
            {
                return m_Bremsgewicht_R_Beladen;
            }
            set
            {
                try
                {
                    bool bCouldLock = false;
                    do
                    {
                        if (this.m_rwl == null)
                        {
                            this.m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
                        }
                        if (this.m_rwl.TryEnterWriteLock(10))
                        {
                            bCouldLock = true;
                        }
                    } while (!bCouldLock);
                    if (this.m_Bremsgewicht_R_Beladen != value)
                    {
                        this.m_Bremsgewicht_R_Beladen = value;
                        IncAenderungsNr();
                    }
                }
                finally
                {
                    this.m_rwl.ExitWriteLock();
                }
            }
        }

        public int BremsgewichtRTeilbeladen1
        {

            get
            {
                return m_Bremsgewicht_R_Teilbeladen1;
            }
            set
            {
                try
                {
                    bool bCouldLock = false;
                    do
                    {
                        if (this.m_rwl == null)
                        {
                            this.m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
                        }
                        if (this.m_rwl.TryEnterWriteLock(10))
                        {
                            bCouldLock = true;
                        }
                    } while (!bCouldLock);
                    if (this.m_Bremsgewicht_R_Teilbeladen1 != value)
                    {
                        this.m_Bremsgewicht_R_Teilbeladen1 = value;
                        IncAenderungsNr();
                    }
                }
                finally
                {
                    this.m_rwl.ExitWriteLock();
                }
            }
        }

        public int BremsgewichtRTeilbeladen2
        {

            get
            {
                return m_Bremsgewicht_R_Teilbeladen2;
            }
            set
            {
                try
                {
                    bool bCouldLock = false;
                    do
                    {
                        if (this.m_rwl == null)
                        {
                            this.m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
                        }
                        if (this.m_rwl.TryEnterWriteLock(10))
                        {
                            bCouldLock = true;
                        }
                    } while (!bCouldLock);
                    if (this.m_Bremsgewicht_R_Teilbeladen2 != value)
                    {
                        this.m_Bremsgewicht_R_Teilbeladen2 = value;
                        IncAenderungsNr();
                    }
                }
                finally
                {
                    this.m_rwl.ExitWriteLock();
                }
            }
        }

        public int BremsgewichtP2Beladen
        {

            get
            {
                return m_Bremsgewicht_P2_Beladen;
            }
            set
            {
                try
                {
                    bool bCouldLock = false;
                    do
                    {
                        if (this.m_rwl == null)
                        {
                            this.m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
                        }
                        if (this.m_rwl.TryEnterWriteLock(10))
                        {
                            bCouldLock = true;
                        }
                    } while (!bCouldLock);
                    if (this.m_Bremsgewicht_P2_Beladen != value)
                    {
                        this.m_Bremsgewicht_P2_Beladen = value;
                        IncAenderungsNr();
                    }
                }
                finally
                {
                    this.m_rwl.ExitWriteLock();
                }
            }
        }

        public int BremsgewichtP2Teilbeladen1
        {

            get
            {
                return m_Bremsgewicht_P2_Teilbeladen1;
            }
            set
            {
                try
                {
                    bool bCouldLock = false;
                    do
                    {
                        if (this.m_rwl == null)
                        {
                            this.m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
                        }
                        if (this.m_rwl.TryEnterWriteLock(10))
                        {
                            bCouldLock = true;
                        }
                    } while (!bCouldLock);
                    if (this.m_Bremsgewicht_P2_Teilbeladen1 != value)
                    {
                        this.m_Bremsgewicht_P2_Teilbeladen1 = value;
                        IncAenderungsNr();
                    }
                }
                finally
                {
                    this.m_rwl.ExitWriteLock();
                }
            }
        }

        public int BremsgewichtP2Teilbeladen2
        {

            get
            {
                return m_Bremsgewicht_P2_Teilbeladen2;
            }
            set
            {
                try
                {
                    bool bCouldLock = false;
                    do
                    {
                        if (this.m_rwl == null)
                        {
                            this.m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
                        }
                        if (this.m_rwl.TryEnterWriteLock(10))
                        {
                            bCouldLock = true;
                        }
                    } while (!bCouldLock);
                    if (this.m_Bremsgewicht_P2_Teilbeladen2 != value)
                    {
                        this.m_Bremsgewicht_P2_Teilbeladen2 = value;
                        IncAenderungsNr();
                    }
                }
                finally
                {
                    this.m_rwl.ExitWriteLock();
                }
            }
        }

        public int BremsgewichtRsevBeladen
        {

            get
            {
                return m_Bremsgewicht_RSEV_Beladen;
            }
            set
            {
                try
                {
                    bool bCouldLock = false;
                    do
                    {
                        if (this.m_rwl == null)
                        {
                            this.m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
                        }
                        if (this.m_rwl.TryEnterWriteLock(10))
                        {
                            bCouldLock = true;
                        }
                    } while (!bCouldLock);
                    if (this.m_Bremsgewicht_RSEV_Beladen != value)
                    {
                        this.m_Bremsgewicht_RSEV_Beladen = value;
                        IncAenderungsNr();
                    }
                }
                finally
                {
                    this.m_rwl.ExitWriteLock();
                }
            }
        }

        public int BremsgewichtRsevTeilbeladen1
        {

            get
            {
                return m_Bremsgewicht_RSEV_Teilbeladen1;
            }
            set
            {
                try
                {
                    bool bCouldLock = false;
                    do
                    {
                        if (this.m_rwl == null)
                        {
                            this.m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
                        }
                        if (this.m_rwl.TryEnterWriteLock(10))
                        {
                            bCouldLock = true;
                        }
                    } while (!bCouldLock);
                    if (this.m_Bremsgewicht_RSEV_Teilbeladen1 != value)
                    {
                        this.m_Bremsgewicht_RSEV_Teilbeladen1 = value;
                        IncAenderungsNr();
                    }
                }
                finally
                {
                    this.m_rwl.ExitWriteLock();
                }
            }
        }

        public int BremsgewichtRsevTeilbeladen2
        {

            get
            {
                return m_Bremsgewicht_RSEV_Teilbeladen2;
            }
            set
            {
                try
                {
                    bool bCouldLock = false;
                    do
                    {
                        if (this.m_rwl == null)
                        {
                            this.m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
                        }
                        if (this.m_rwl.TryEnterWriteLock(10))
                        {
                            bCouldLock = true;
                        }
                    } while (!bCouldLock);
                    if (this.m_Bremsgewicht_RSEV_Teilbeladen2 != value)
                    {
                        this.m_Bremsgewicht_RSEV_Teilbeladen2 = value;
                        IncAenderungsNr();
                    }
                }
                finally
                {
                    this.m_rwl.ExitWriteLock();
                }
            }
        }
        #endregion

        #endregion
        #endregion

        #region Methoden

        /// <summary>
        /// Bulk loading of speed, weights, gauge-overrun state and buffer-to-axle distances. Fields
        /// are written directly, without comparison and without bumping the change counter. The
        /// whole group changes under one write lock, so no reader sees half of it.
        /// </summary>
        public void AddAntriebsdaten(int iMaxkmh, int iLeergewichtKg, int iMaxGesamtgewichtKg, int iActGesamtgewichtKg, ESTW.ClientServerInterfaces.FahrzeugSteuerung.LademassUeberschreitungType lademassUeberschreitung, int iAbstandPuffer1ErsteGfmAchseCm, int iAbstandPuffer2LetzteGfmAchseCm)
        {
            try
            {
                bool bCouldLock = false;
                do
                {
                    if (this.m_rwl == null)
                    {
                        this.m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
                    }
                    if (this.m_rwl.TryEnterWriteLock(10))
                    {
                        bCouldLock = true;
                    }
                } while (!bCouldLock);
                m_maxkmh = iMaxkmh;
                m_Leergewicht_kg = iLeergewichtKg;
                m_MaxGesamtgewicht_kg = iMaxGesamtgewichtKg;
                m_ActGesamtgewicht_kg = iActGesamtgewichtKg;
                // Stored directly. The LademassUeberschreitung getter still reports no overrun
                // while the actual weight equals the empty weight.
                m_LademassUeberschreitung = lademassUeberschreitung;
                m_AbstandPuffer1_ErsteGfmAchse_cm = iAbstandPuffer1ErsteGfmAchseCm;
                m_AbstandPuffer2_LetzteGfmAchse_cm = iAbstandPuffer2LetzteGfmAchseCm;
            }
            finally
            {
                this.m_rwl.ExitWriteLock();
            }
        }

        /// <summary>
        /// Bulk loading of all brake data: brake settings, cylinder fill and release times per
        /// setting, the additional brakes with their maximum forces, and the brake weights for
        /// empty, partly loaded and loaded. Like the other Add... methods, it neither compares
        /// values nor bumps the counter.
        /// </summary>
        public void AddBremsenDaten(ESTW.ClientServerInterfaces.FahrzeugSteuerung.LastwechselType lastwechsel, ESTW.ClientServerInterfaces.FahrzeugSteuerung.LastwechselType[] lastwechselTypen, ESTW.ClientServerInterfaces.FahrzeugSteuerung.BremsstellungType bremsstellung, 
                ESTW.ClientServerInterfaces.FahrzeugSteuerung.BremsstellungType[] bremsstellungen, int iBremszylinderFuellzeitG, int iBremszylinderLoesezeitG, 
                int iBremszylinderFuellzeitP, int iBremszylinderLoesezeitP, int iBremszylinderFuellzeitP2, int iBremszylinderLoesezeitP2,
                int iBremszylinderFuellzeitR, int iBremszylinderLoesezeitR, 
                int iBremszylinderFuellzeitRsev, int iBremszylinderLoesezeitRsev, 
                string strMagnetschienenbremseMgId, int iMagnetschienenbremseMgMaxBremsleistungKn, string strWirbelstrombremseWbId, int iWirbelstrombremseWbMaxBremsleistungKn, 
                string strElektrodynamischebremseEdId, int iElektrodynamischebremseEdMaxBremsleistungKn, string strPneumatischebremseHlId, 
                int iPneumatischebremseHlMaxBremsleistungBeladenKn, int iPneumatischebremseHlMaxBremsleistungTeilbeladen1Kn, int iPneumatischebremseHlMaxBremsleistungTeilbeladen2Kn, int iPneumatischebremseHlMaxBremsleistungLeerKn, 
                string strElektropneumatischebremseEpId, 
                int iElektropneumatischebremseEpMaxBremsleistungBeladenKn, int iElektropneumatischebremseEpMaxBremsleistungTeilbeladen1Kn, int iElektropneumatischebremseEpMaxBremsleistungTeilbeladen2Kn, int iElektropneumatischebremseEpMaxBremsleistungLeerKn,
                int iBremsgewichtMg, int iBremsgewichtWb, int iBremsgewichtEd, int iBremsgewichtGLeer, int iBremsgewichtPLeer, int iBremsgewichtRLeer, int iBremsgewichtP2Leer, int iBremsgewichtRsevLeer,
                int iBremsgewichtGBeladen, int iBremsgewichtGTeilbeladen1, int iBremsgewichtGTeilbeladen2, int iBremsgewichtPBeladen, int iBremsgewichtPTeilbeladen1, int iBremsgewichtPTeilbeladen2, int iBremsgewichtRBeladen, int iBremsgewichtRTeilbeladen1, int iBremsgewichtRTeilbeladen2,
                int iBremsgewichtP2Beladen, int iBremsgewichtP2Teilbeladen1, int iBremsgewichtP2Teilbeladen2, int iBremsgewichtRsevBeladen, int iBremsgewichtRsevTeilbeladen1, int iBremsgewichtRsevTeilbeladen2, int iBremszylinderGroesse)
        {
            try
            {
                bool bCouldLock = false;
                do
                {
                    if (this.m_rwl == null)
                    {
                        this.m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
                    }
                    if (this.m_rwl.TryEnterWriteLock(10))
                    {
                        bCouldLock = true;
                    }
                } while (!bCouldLock);
                m_BremszylinderGroesse = iBremszylinderGroesse;
                m_Lastwechsel = lastwechsel;
                // The arrays are taken over as references. Later changes by the caller to the
                // passed arrays show up here.
                m_LastwechselTypen = lastwechselTypen;
                m_Bremsstellung = bremsstellung;
                m_Bremsstellungen = bremsstellungen;
                m_BremszylinderFuellzeitG = iBremszylinderFuellzeitG;
                m_BremszylinderLoesezeitG = iBremszylinderLoesezeitG;
                m_BremszylinderFuellzeitP = iBremszylinderFuellzeitP;
                m_BremszylinderLoesezeitP = iBremszylinderLoesezeitP;
                m_BremszylinderFuellzeitP2 = iBremszylinderFuellzeitP2;
                m_BremszylinderLoesezeitP2 = iBremszylinderLoesezeitP2;
                m_BremszylinderFuellzeitR = iBremszylinderFuellzeitR;
                m_BremszylinderLoesezeitR = iBremszylinderLoesezeitR;
                m_BremszylinderFuellzeitRsev = iBremszylinderFuellzeitRsev;
                m_BremszylinderLoesezeitRsev = iBremszylinderLoesezeitRsev;
                m_MagnetschienenbremseMgId = strMagnetschienenbremseMgId;
                m_MagnetschienenbremseMgMaxBremsleistung_kN = iMagnetschienenbremseMgMaxBremsleistungKn;
                m_WirbelstrombremseWbId = strWirbelstrombremseWbId;
                m_WirbelstrombremseWbMaxBremsleistung_kN = iWirbelstrombremseWbMaxBremsleistungKn;
                m_ElektrodynamischebremseEdId = strElektrodynamischebremseEdId;
                m_ElektrodynamischebremseEdMaxBremsleistung_kN = iElektrodynamischebremseEdMaxBremsleistungKn;
                m_PneumatischebremseHlId = strPneumatischebremseHlId;
                m_PneumatischebremseHlMaxBremsleistungBeladen_kN = iPneumatischebremseHlMaxBremsleistungBeladenKn;
                m_PneumatischebremseHlMaxBremsleistungTeilbeladen1_kN = iPneumatischebremseHlMaxBremsleistungTeilbeladen1Kn;
                m_PneumatischebremseHlMaxBremsleistungTeilbeladen2_kN = iPneumatischebremseHlMaxBremsleistungTeilbeladen2Kn;
                m_PneumatischebremseHlMaxBremsleistungLeer_kN = iPneumatischebremseHlMaxBremsleistungLeerKn;
                m_ElektropneumatischebremseEpId = strElektropneumatischebremseEpId;
                m_ElektropneumatischebremseEpMaxBremsleistungBeladen_kN = iElektropneumatischebremseEpMaxBremsleistungBeladenKn;
                m_ElektropneumatischebremseEpMaxBremsleistungTeilbeladen1_kN = iElektropneumatischebremseEpMaxBremsleistungTeilbeladen1Kn;
                m_ElektropneumatischebremseEpMaxBremsleistungTeilbeladen2_kN = iElektropneumatischebremseEpMaxBremsleistungTeilbeladen2Kn;
                m_ElektropneumatischebremseEpMaxBremsleistungLeer_kN = iElektropneumatischebremseEpMaxBremsleistungLeerKn;

                // Brake weights are written in one step under the write lock, so the values for
                // one setting (G, P, P2, R, RSEV) are never seen half-updated.
                m_BremsgewichtMg = iBremsgewichtMg;
                m_BremsgewichtWb = iBremsgewichtWb;
                m_BremsgewichtEd = iBremsgewichtEd;
                m_Bremsgewicht_G_Leer = iBremsgewichtGLeer;
                m_Bremsgewicht_P_Leer = iBremsgewichtPLeer;
                m_Bremsgewicht_R_Leer = iBremsgewichtRLeer;
                m_Bremsgewicht_P2_Leer = iBremsgewichtP2Leer;
                m_Bremsgewicht_RSEV_Leer = iBremsgewichtRsevLeer;
                m_Bremsgewicht_G_Beladen = iBremsgewichtGBeladen;
                m_Bremsgewicht_G_Teilbeladen1 = iBremsgewichtGTeilbeladen1;
                m_Bremsgewicht_G_Teilbeladen2 = iBremsgewichtGTeilbeladen2;
                m_Bremsgewicht_P_Beladen = iBremsgewichtPBeladen;
                m_Bremsgewicht_P_Teilbeladen1 = iBremsgewichtPTeilbeladen1;
                m_Bremsgewicht_P_Teilbeladen2 = iBremsgewichtPTeilbeladen2;
                m_Bremsgewicht_R_Beladen = iBremsgewichtRBeladen;
                m_Bremsgewicht_R_Teilbeladen1 = iBremsgewichtRTeilbeladen1;
                m_Bremsgewicht_R_Teilbeladen2 = iBremsgewichtRTeilbeladen2;
                m_Bremsgewicht_P2_Beladen = iBremsgewichtP2Beladen;
                m_Bremsgewicht_P2_Teilbeladen1 = iBremsgewichtP2Teilbeladen1;
                m_Bremsgewicht_P2_Teilbeladen2 = iBremsgewichtP2Teilbeladen2;
                m_Bremsgewicht_RSEV_Beladen = iBremsgewichtRsevBeladen;
                m_Bremsgewicht_RSEV_Teilbeladen1 = iBremsgewichtRsevTeilbeladen1;
                m_Bremsgewicht_RSEV_Teilbeladen2 = iBremsgewichtRsevTeilbeladen2;
            }
            finally
            {
                this.m_rwl.ExitWriteLock();
            }
        }

        /// <summary>
        /// Sets the number, weight and diameter of the non-driven axles under one write lock, with
        /// no change count.
        /// </summary>
        public void AddAchsdaten(int iNichtAntriebsAchsen, int iGewichtEinerNichtAntriebsachseKg, int iDurchmesserNichtAntriebsachsenCm)
        {
            try
            {
                bool bCouldLock = false;
                do
                {
                    if (this.m_rwl == null)
                    {
                        this.m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
                    }
                    if (this.m_rwl.TryEnterWriteLock(10))
                    {
                        bCouldLock = true;
                    }
                } while (!bCouldLock);
                m_NichtAntriebsAchsen = iNichtAntriebsAchsen;
                m_GewichtEinerNichtAntriebsachseKg = iGewichtEinerNichtAntriebsachseKg;
                m_DurchmesserNichtAntriebsachsenCm = iDurchmesserNichtAntriebsachsenCm;
            }
            finally
            {
                this.m_rwl.ExitWriteLock();
            }
        }
        
        /// <summary>
        /// erfasst die KUPPLUNGSDATEN
        /// </summary>
        /// <param name="iKupplungNr">1 für 1.KUPPLUNG, 2 für 2.KUPPLUNG</param>
        /// <param name="kupplungZustand">TRIEBFAHRZEUGE: gibt an in welcher Kupplungsstellung der 1./2. Kupplung sich das Triebfahrzeug gerade befindet 
        ///   (Information für das Stellwerk), 
        ///   NICHT-TRIEBFAHRZEUGE: gibt an in welcher Kupplungsstellung der 1./2. Kupplung sich das Fahrzeug gerade befindet (Information für das Stellwerk)</param>
        /// <param name="strDekoderRefT4T">T4T-Decoder-Referenz</param>
        /// <param name="strDekoderRefFkt">F-Decoder-Referenz</param>
        /// <param name="strDekoderRef">Decoder-Referenz</param>
        /// <param name="iDekoderAdresse">Decoder-Adresse</param>
        /// <param name="iDekoderAusgang">Ausgang das Decoders der betroffen ist</param>
        /// <param name="kupplungBezeichnung">Bezeichnung der 1./2. Kupplung am Fahrzeug</param>
        /// <param name="iT4TId">Identifikator Kupplung "T4T, Type 1", (KupplungNr am Fahrzeug, einer 1. Kupplung wird immer 1 zugewiesen, einer 2. Kupplung immer 2)</param>
        /// <param name="strHersteller">Bezeichnung des Zughaken-Herstellers</param>
        public void AddKupplungsdaten(int iKupplungNr, ESTW.ClientServerInterfaces.FahrzeugSteuerung.KupplungZustandType kupplungZustand, string strDekoderRefT4T, string strDekoderRefFkt, string strDekoderRef, int iDekoderAdresse, int iDekoderAusgang,
            ESTW.ClientServerInterfaces.FahrzeugSteuerung.KupplungBezeichnungType kupplungBezeichnung, int iT4TId, string strHersteller, ESTW.ClientServerInterfaces.FahrzeugSteuerung.ZughakenType zughakenTyp)
        {
            try
            {
                bool bCouldLock = false;
                do
                {
                    if (this.m_rwl == null)
                    {
                        this.m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
                    }
                    if (this.m_rwl.TryEnterWriteLock(10))
                    {
                        bCouldLock = true;
                    }
                } while (!bCouldLock);
                // Only 1 and 2 are valid coupling numbers. Any other value leaves both couplings
                // unchanged, and the method returns without an error.
                if (iKupplungNr == 1)
                {
                    // A new coupling object replaces the previous one. Its Fahrzeug back-reference
                    // is set straight away so it points to this wagon.
                    m_Kupplung1 = new ESTW.ClientServerInterfaces.FahrzeugSteuerung.Kupplung(kupplungZustand, strDekoderRefT4T, strDekoderRefFkt, strDekoderRef, iDekoderAdresse, iDekoderAusgang, kupplungBezeichnung, iT4TId, strHersteller, zughakenTyp);
                    m_Kupplung1.Fahrzeug = this;
                }
                else if (iKupplungNr == 2)
                {
                    m_Kupplung2 = new ESTW.ClientServerInterfaces.FahrzeugSteuerung.Kupplung(kupplungZustand, strDekoderRefT4T, strDekoderRefFkt, strDekoderRef, iDekoderAdresse, iDekoderAusgang, kupplungBezeichnung, iT4TId, strHersteller, zughakenTyp);
                    m_Kupplung2.Fahrzeug = this;
                }
            }
            finally
            {
                this.m_rwl.ExitWriteLock();
            }
        }

        /// <summary>
        /// Sets heating state and power together, with no change count.
        /// </summary>
        public void AddHeizung(bool bHeizungZustand, int iHeizungLeistung)
        {
            try
            {
                bool bCouldLock = false;
                do
                {
                    if (this.m_rwl == null)
                    {
                        this.m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
                    }
                    if (this.m_rwl.TryEnterWriteLock(10))
                    {
                        bCouldLock = true;
                    }
                } while (!bCouldLock);
                m_HeizungZustand = bHeizungZustand;
                m_HeizungLeistung = iHeizungLeistung;
            }
            finally
            {
                this.m_rwl.ExitWriteLock();
            }
        }

        /// <summary>
        /// Stores the mesh file name for display, with no change count.
        /// </summary>
        public void AddDarstellung(string strMeshdatei)
        {
            try
            {
                bool bCouldLock = false;
                do
                {
                    if (this.m_rwl == null)
                    {
                        this.m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
                    }
                    if (this.m_rwl.TryEnterWriteLock(10))
                    {
                        bCouldLock = true;
                    }
                } while (!bCouldLock);
                m_Meshdatei = strMeshdatei;
            }
            finally
            {
                this.m_rwl.ExitWriteLock();
            }
        }

        /// <summary>
        /// Only pantograph number 1 is created here. For any other number, only current collection
        /// and current system are updated, and m_Stromabnehmer1 stays as it was.
        /// </summary>
        public override void AddStromabnehmer(int iNr, ESTW.ClientServerInterfaces.FahrzeugSteuerung.StromaufnahmeType stromaufnahme, ESTW.ClientServerInterfaces.FahrzeugSteuerung.StromsystemType stromsystem, ESTW.ClientServerInterfaces.FahrzeugSteuerung.StromsystemType[] stromsysteme, ESTW.ClientServerInterfaces.FahrzeugSteuerung.StromabnehmerStellungType stromabnehmerStellung, 
            bool bHauptschalterZustand, int iDekoderAusgang, int iDekoderAdresse, string strDekoder, string strDekoderFkt)
        {
            try
            {
                bool bCouldLock = false;
                do
                {
                    if (this.m_rwl == null)
                    {
                        this.m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
                    }
                    if (this.m_rwl.TryEnterWriteLock(10))
                    {
                        bCouldLock = true;
                    }
                } while (!bCouldLock);
                if (iNr == 1)
                {
                    m_Stromabnehmer1 = new ESTW.ClientServerInterfaces.FahrzeugSteuerung.Stromabnehmer(stromsysteme, stromabnehmerStellung, bHauptschalterZustand, iDekoderAusgang, iDekoderAdresse, strDekoder, strDekoderFkt);
                    m_Stromabnehmer1.Fahrzeug = this;
                }
                // These two fields are written on every call, whatever the value of iNr.
                m_Stromaufnahme = stromaufnahme;
                m_Stromsystem = stromsystem;
            }
            finally
            {
                this.m_rwl.ExitWriteLock();
            }
        }

        /// <summary>
        /// Takes all lighting objects and states together. The passed objects are stored as
        /// references, not copies.
        /// </summary>
        public void AddBeleuchtung(ESTW.ClientServerInterfaces.FahrzeugSteuerung.IBeleuchtung innenbeleuchtung, ESTW.ClientServerInterfaces.FahrzeugSteuerung.IBeleuchtung zugschluss1, ESTW.ClientServerInterfaces.FahrzeugSteuerung.IBeleuchtung zugschluss2, ESTW.ClientServerInterfaces.FahrzeugSteuerung.IBeleuchtung abblendlicht1, ESTW.ClientServerInterfaces.FahrzeugSteuerung.IBeleuchtung abblendlicht2, ESTW.ClientServerInterfaces.FahrzeugSteuerung.IBeleuchtung fernlicht1, ESTW.ClientServerInterfaces.FahrzeugSteuerung.IBeleuchtung fernlicht2, ESTW.ClientServerInterfaces.FahrzeugSteuerung.IBeleuchtung parklicht1, ESTW.ClientServerInterfaces.FahrzeugSteuerung.IBeleuchtung parklicht2, ESTW.ClientServerInterfaces.FahrzeugSteuerung.LichtZustandType beleuchtungZustand1, ESTW.ClientServerInterfaces.FahrzeugSteuerung.LichtZustandType beleuchtungZustand2, int iHelligkeitInnenbeleuchtung)
        {
            try
            {
                bool bCouldLock = false;
                do
                {
                    if (this.m_rwl == null)
                    {
                        this.m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
                    }
                    if (this.m_rwl.TryEnterWriteLock(10))
                    {
                        bCouldLock = true;
                    }
                } while (!bCouldLock);
                m_Innenbeleuchtung = innenbeleuchtung;
                m_ZugschlussBeleuchtung1 = zugschluss1;
                m_ZugschlussBeleuchtung2 = zugschluss2;
                m_Abblendlicht1 = abblendlicht1;
                m_Abblendlicht2 = abblendlicht2;
                m_Fernlicht1 = fernlicht1;
                m_Fernlicht2 = fernlicht2;
                m_Parklicht1 = parklicht1;
                m_Parklicht2 = parklicht2;
                m_BeleuchtungZustand1 = beleuchtungZustand1;
                m_BeleuchtungZustand2 = beleuchtungZustand2;
                m_HelligkeitInnenbeleuchtung = iHelligkeitInnenbeleuchtung;
                // After the new light objects are stored, their Fahrzeug back-references are set
                // to this wagon. This is done still inside the write lock, so no reader sees a
                // light that points to another vehicle.
                ActualizeInternalReferences();
            }
            finally
            {
                this.m_rwl.ExitWriteLock();
            }
        }

        /// <summary>
        /// The setter compares array references, not contents. A new array with the same numbers
        /// still counts as a change. Changing elements of the stored array in place does not bump
        /// the counter.
        /// </summary>
        public int[] BeladungsEbenenTopOffset
        {

            get
            {
                try
                {
                    if (this.m_rwl == null)
                    {
                        this.m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
                    }

                    bool bCouldLock = false;
                    do
                    {
                        if (this.m_rwl.TryEnterReadLock(10))
                        {
                            bCouldLock = true;
                        }
                    } while (!bCouldLock);
                    return m_beladungsEbenenTopOffset;
                }
                finally
                {
                    this.m_rwl.ExitReadLock();
                }
            }
            set
            {
                try
                {
                    bool bCouldLock = false;
                    do
                    {
                        if (this.m_rwl == null)
                        {
                            this.m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
                        }
                        if (this.m_rwl.TryEnterWriteLock(10))
                        {
                            bCouldLock = true;
                        }
                    } while (!bCouldLock);
                    // Reference comparison: passing the same array instance back never counts as a
                    // change.
                    if (this.m_beladungsEbenenTopOffset != value)
                    {
                        this.m_beladungsEbenenTopOffset = value;
                        IncAenderungsNr();
                    }
                }
                finally
                {
                    this.m_rwl.ExitWriteLock();
                }
            }
        }

        /// <summary>
        /// The getter creates the lock if it is missing, so it can be read before any setter has
        /// run. It returns the stored array itself.
        /// </summary>
        public ESTW.ClientServerInterfaces.FahrzeugSteuerung.ITransportObjekt[] TransportObjekte
        {

            get
            {
                try
                {
                    if (this.m_rwl == null)
                    {
                        this.m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
                    }
                    bool bCouldLock = false;
                    do
                    {
                        if (this.m_rwl.TryEnterReadLock(10))
                        {
                            bCouldLock = true;
                        }
                    } while (!bCouldLock);
                    return m_transportObjekte;
                }
                finally
                {
                    this.m_rwl.ExitReadLock();
                }
            }
            set
            {
                try
                {
                    bool bCouldLock = false;
                    do
                    {
                        if (this.m_rwl == null)
                        {
                            this.m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
                        }
                        if (this.m_rwl.TryEnterWriteLock(10))
                        {
                            bCouldLock = true;
                        }
                    } while (!bCouldLock);
                    // Null on exactly one side, or different lengths, replace the array and bump
                    // the counter.
                    if ((this.m_transportObjekte == null) != (value == null) ||
                       this.m_transportObjekte != null && value != null &&
                       this.m_transportObjekte.Count() != value.Count())
                    {
                       this.m_transportObjekte = value;
                       IncAenderungsNr();
                    }
                    else if (this.m_transportObjekte != null && value != null &&
                       this.m_transportObjekte.Count() == value.Count())
                    {
                        bool bAllesGleich = true;
                        for (int i = 0; i < this.m_transportObjekte.Count(); i++)
                        {
                            // Equal length: elements are compared with Equals, in order. The first
                            // difference ends the loop and triggers the replacement.
                            // m_transportObjekte[i] must not be null here, because Equals is
                            // called on it.
                            if (!this.m_transportObjekte[i].Equals(value[i]))
                            {
                                bAllesGleich = false;
                                break;
                            }
                        }
                        if (!bAllesGleich)
                        {
                            this.m_transportObjekte = value;
                            IncAenderungsNr();
                        }
                    }
                }
                finally
                {
                    this.m_rwl.ExitWriteLock();
                }
            }
        }

        /// <summary>
        /// Same rules as LastwechselTypen: different length replaces the array, equal length is
        /// compared element by element, and equal contents leave the counter alone.
        /// </summary>
        public ESTW.ClientServerInterfaces.FahrzeugSteuerung.TransportObjektTyp[] ErlaubteTransportObjektTypen
        {

            get
            {
                try
                {
                    if (this.m_rwl == null)
                    {
                        this.m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
                    }

                    bool bCouldLock = false;
                    do
                    {
                        if (this.m_rwl.TryEnterReadLock(10))
                        {
                            bCouldLock = true;
                        }
                    } while (!bCouldLock);
                    return m_erlaubteTransportObjektTypen;
                }
                finally
                {
                    this.m_rwl.ExitReadLock();
                }
            }
            set
            {
                try
                {
                    bool bCouldLock = false;
                    do
                    {
                        if (this.m_rwl == null)
                        {
                            this.m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
                        }
                        if (this.m_rwl.TryEnterWriteLock(10))
                        {
                            bCouldLock = true;
                        }
                    } while (!bCouldLock);
                    if ((this.m_erlaubteTransportObjektTypen == null) != (value == null) ||
                       this.m_erlaubteTransportObjektTypen != null && value != null &&
                       this.m_erlaubteTransportObjektTypen.Count() != value.Count())
                    {
                        this.m_erlaubteTransportObjektTypen = value;
                        IncAenderungsNr();
                    }
                    else if (this.m_erlaubteTransportObjektTypen != null && value != null &&
                       this.m_erlaubteTransportObjektTypen.Count() == value.Count())
                    {
                        bool bAllesGleich = true;
                        for (int i = 0; i < this.m_erlaubteTransportObjektTypen.Count(); i++)
                        {
                            // The enum values are compared by position, so the same set in a
                            // different order counts as a change.
                            if (this.m_erlaubteTransportObjektTypen[i] != value[i])
                            {
                                bAllesGleich = false;
                                break;
                            }
                        }
                        if (!bAllesGleich)
                        {
                            this.m_erlaubteTransportObjektTypen = value;
                            IncAenderungsNr();
                        }
                    }
                }
                finally
                {
                    this.m_rwl.ExitWriteLock();
                }
            }
        }

        /// <summary>
        /// The getter reads without a lock; only the setter synchronizes.
        /// </summary>
        public int BeladungsBreite
        {
            get
            {
                return this.m_beladungsBreite;
            }
            set
            {
                try
                {
                    bool bCouldLock = false;
                    do
                    {
                        if (this.m_rwl == null)
                        {
                            this.m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
                        }
                        if (this.m_rwl.TryEnterWriteLock(10))
                        {
                            bCouldLock = true;
                        }
                    } while (!bCouldLock);
                    if (this.m_beladungsBreite != value)
                    {
                        this.m_beladungsBreite = value;
                        IncAenderungsNr();
                    }
                }
                finally
                {
                    this.m_rwl.ExitWriteLock();
                }
            }

        }

        public int BeladungsOffsetLinks
        {
            get
            {
                return this.m_beladungsOffsetLinks;
            }
            set
            {
                try
                {
                    bool bCouldLock = false;
                    do
                    {
                        if (this.m_rwl == null)
                        {
                            this.m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
                        }
                        if (this.m_rwl.TryEnterWriteLock(10))
                        {
                            bCouldLock = true;
                        }
                    } while (!bCouldLock);
                    if (this.m_beladungsOffsetLinks != value)
                    {
                        this.m_beladungsOffsetLinks = value;
                        IncAenderungsNr();
                    }
                }
                finally
                {
                    this.m_rwl.ExitWriteLock();
                }
            }

        }

        public bool NichtSichtbareTransportObjekte
        {
            get
            {
                return this.m_nichtSichtbareTransportObjekte;
            }
            set
            {
                try
                {
                    bool bCouldLock = false;
                    do
                    {
                        if (this.m_rwl == null)
                        {
                            this.m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
                        }
                        if (this.m_rwl.TryEnterWriteLock(10))
                        {
                            bCouldLock = true;
                        }
                    } while (!bCouldLock);
                    if (this.m_nichtSichtbareTransportObjekte != value)
                    {
                        this.m_nichtSichtbareTransportObjekte = value;
                        IncAenderungsNr();
                    }
                }
                finally
                {
                    this.m_rwl.ExitWriteLock();
                }
            }
        }
        /// <summary>
        /// True only for the passenger-coach types listed here, such as ICE, IC, IR, regional,
        /// S-Bahn, sleeping, dining and special coaches. Every other WagenGattungType, including
        /// any value added to the enum later, yields false until it is added to this list.
        /// </summary>
        public bool IsReisezugwagen
        {
            get
            {
                // Reads WagenGattung once through the property, so there is no lock here.
                switch (WagenGattung)
                {
                    case ESTW.ClientServerInterfaces.FahrzeugSteuerung.WagenGattungType.Ice1_Wagen_1_Klasse:
                    case ESTW.ClientServerInterfaces.FahrzeugSteuerung.WagenGattungType.Ice1_Wagen_2_Klasse:
                    case ESTW.ClientServerInterfaces.FahrzeugSteuerung.WagenGattungType.Intercity_Wagen_1_Klasse:
                    case ESTW.ClientServerInterfaces.FahrzeugSteuerung.WagenGattungType.Intercity_Wagen_2_Klasse:
                    case ESTW.ClientServerInterfaces.FahrzeugSteuerung.WagenGattungType.Interregio_Wagen_1_Klasse:
                    case ESTW.ClientServerInterfaces.FahrzeugSteuerung.WagenGattungType.Interregio_Wagen_2_Klasse:
                    case ESTW.ClientServerInterfaces.FahrzeugSteuerung.WagenGattungType.Interregio_Doppelstockwagen_1_Klasse:
                    case ESTW.ClientServerInterfaces.FahrzeugSteuerung.WagenGattungType.Interregio_Doppelstockwagen_2_Klasse:
                    case ESTW.ClientServerInterfaces.FahrzeugSteuerung.WagenGattungType.Interregio_Fahrradtransport_Wagen:
                    case ESTW.ClientServerInterfaces.FahrzeugSteuerung.WagenGattungType.Interregio_Steuerwagen:
                    case ESTW.ClientServerInterfaces.FahrzeugSteuerung.WagenGattungType.Regional_Wagen_1_Klasse:
                    case ESTW.ClientServerInterfaces.FahrzeugSteuerung.WagenGattungType.Regional_Wagen_2_Klasse:
                    case ESTW.ClientServerInterfaces.FahrzeugSteuerung.WagenGattungType.Regional_Doppelstockwagen_1_Klasse:
                    case ESTW.ClientServerInterfaces.FahrzeugSteuerung.WagenGattungType.Regional_Doppelstockwagen_2_Klasse:
                    case ESTW.ClientServerInterfaces.FahrzeugSteuerung.WagenGattungType.Regional_Steuerwagen:
                    case ESTW.ClientServerInterfaces.FahrzeugSteuerung.WagenGattungType.Ice_Speisewagen:
                    case ESTW.ClientServerInterfaces.FahrzeugSteuerung.WagenGattungType.Intercity_Speisewagen:
                    case ESTW.ClientServerInterfaces.FahrzeugSteuerung.WagenGattungType.Schlafwagen_1_Klasse:
                    case ESTW.ClientServerInterfaces.FahrzeugSteuerung.WagenGattungType.Schlafwagen_2_Klasse:
                    case ESTW.ClientServerInterfaces.FahrzeugSteuerung.WagenGattungType.S_Bahn_Wagen_1_Klasse:
                    case ESTW.ClientServerInterfaces.FahrzeugSteuerung.WagenGattungType.S_Bahn_Wagen_2_Klasse:
                    case ESTW.ClientServerInterfaces.FahrzeugSteuerung.WagenGattungType.U_Bahn_Wagen:
                    case ESTW.ClientServerInterfaces.FahrzeugSteuerung.WagenGattungType.Triebwagen:
                    case ESTW.ClientServerInterfaces.FahrzeugSteuerung.WagenGattungType.Steuerwagen:
                    case ESTW.ClientServerInterfaces.FahrzeugSteuerung.WagenGattungType.Salonwagen:
                    case ESTW.ClientServerInterfaces.FahrzeugSteuerung.WagenGattungType.Gesellschaftswagen:
                    case ESTW.ClientServerInterfaces.FahrzeugSteuerung.WagenGattungType.Aussichtswagen:
                    case ESTW.ClientServerInterfaces.FahrzeugSteuerung.WagenGattungType.Pressewagen:
                    case ESTW.ClientServerInterfaces.FahrzeugSteuerung.WagenGattungType.Fahrradwagen:
                    case ESTW.ClientServerInterfaces.FahrzeugSteuerung.WagenGattungType.Ice2_Wagen_1_Klasse:
                    case ESTW.ClientServerInterfaces.FahrzeugSteuerung.WagenGattungType.Ice2_Wagen_2_Klasse:
                    case ESTW.ClientServerInterfaces.FahrzeugSteuerung.WagenGattungType.Ice3_Wagen_1_Klasse:
                    case ESTW.ClientServerInterfaces.FahrzeugSteuerung.WagenGattungType.Ice3_Wagen_2_Klasse:
                    case ESTW.ClientServerInterfaces.FahrzeugSteuerung.WagenGattungType.IceT_Wagen_1_Klasse:
                    case ESTW.ClientServerInterfaces.FahrzeugSteuerung.WagenGattungType.IceT_Wagen_2_Klasse:
                      return true;
                    default:
                      return false;
                }
            }
           
        }
        #endregion

        /// <summary>
        /// Appends to the existing transport objects instead of replacing them. For example, 2
        /// stored objects plus 3 passed objects gives 5. Duplicates are not filtered, and the
        /// change counter is not bumped.
        /// </summary>
        public void AddTransportObjekte(ESTW.ClientServerInterfaces.FahrzeugSteuerung.ITransportObjekt[] transportObjekte)
        {
            try
            {
                bool bCouldLock = false;
                do
                {
                    if (this.m_rwl == null)
                    {
                        this.m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
                    }
                    if (this.m_rwl.TryEnterWriteLock(10))
                    {
                        bCouldLock = true;
                    }
                } while (!bCouldLock);
                // Building a new array, rather than changing the old one, means a reference a
                // caller got earlier from TransportObjekte stays unchanged.
                List<ESTW.ClientServerInterfaces.FahrzeugSteuerung.ITransportObjekt> tmpList = new List<ClientServerInterfaces.FahrzeugSteuerung.ITransportObjekt>();
                // Existing objects come first and new ones after, so the order of earlier loads is
                // kept.
                tmpList.AddRange(this.m_transportObjekte);
                tmpList.AddRange(transportObjekte);
                m_transportObjekte = tmpList.ToArray();
            }
            finally
            {
                this.m_rwl.ExitWriteLock();
            }
        }

        /// <summary>
        /// Overrides the base-class value with this wagon's own field. The setter counts a change
        /// only when the value really differs.
        /// </summary>
        public override bool ShowBremser
        {
            get
            {
                return m_showBremser;
            }
            set
            {
                try
                {
                    bool bCouldLock = false;
                    do
                    {
                        if (this.m_rwl == null)
                        {
                            this.m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
                        }
                        if (this.m_rwl.TryEnterWriteLock(10))
                        {
                            bCouldLock = true;
                        }
                    } while (!bCouldLock);
                    if (this.m_showBremser != value)
                    {
                        this.m_showBremser = value;
                        IncAenderungsNr();
                    }
                }
                finally
                {
                    this.m_rwl.ExitWriteLock();
                }
            }
        }

        public override string BremserFileName
        {
            get
            {
                return m_bremserFileName;
            }
            set
            {
                try
                {
                    bool bCouldLock = false;
                    do
                    {
                        if (this.m_rwl == null)
                        {
                            this.m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
                        }
                        if (this.m_rwl.TryEnterWriteLock(10))
                        {
                            bCouldLock = true;
                        }
                    } while (!bCouldLock);
                    // String comparison by value: the same name in a new string instance does not
                    // count as a change.
                    if (m_bremserFileName != value)
                    {
                        m_bremserFileName = value;
                        IncAenderungsNr();
                    }
                }
                finally
                {
                    this.m_rwl.ExitWriteLock();
                }
            }
        }

        /// <summary>
        /// Point is a value type, so the getter returns a copy. Changing X or Y on the result does
        /// not affect the wagon; set the whole property instead.
        /// </summary>
        public override Point BremserOffset
        {
            get
            {
                try
                {
                    // The getter creates the lock itself if it is missing, the same as
                    // TransportObjekte.
                    if (this.m_rwl == null)
                    {
                        this.m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
                    }
                    bool bCouldLock = false;
                    do
                    {
                        if (this.m_rwl.TryEnterReadLock(10))
                        {
                            bCouldLock = true;
                        }
                    } while (!bCouldLock);
                    return m_bremserOffset;
                }
                finally
                {
                    this.m_rwl.ExitReadLock();
                }
            }
            set
            {
                try
                {
                    bool bCouldLock = false;
                    do
                    {
                        if (this.m_rwl == null)
                        {
                            this.m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
                        }
                        if (this.m_rwl.TryEnterWriteLock(10))
                        {
                            bCouldLock = true;
                        }
                    } while (!bCouldLock);
                    // Points are compared by X and Y. Only a different position counts as a
                    // change.
                    if (m_bremserOffset != value)
                    {
                        m_bremserOffset = value;
                        IncAenderungsNr();
                    }
                }
                finally
                {
                    this.m_rwl.ExitWriteLock();
                }
            }
        }

        /// <summary>
        /// Points the Fahrzeug back-reference of each attached part to this instance. This is
        /// needed after cloning or loading, so that lights, pantograph and couplings refer to the
        /// current object. Null entries are skipped. This method takes no lock itself;
        /// AddBeleuchtung calls it while already holding the write lock.
        /// </summary>
        public override void ActualizeInternalReferences()
        {
            if (m_Innenbeleuchtung != null) m_Innenbeleuchtung.Fahrzeug = this;
            if (m_ZugschlussBeleuchtung1 != null) m_ZugschlussBeleuchtung1.Fahrzeug = this;
            if (m_ZugschlussBeleuchtung2 != null) m_ZugschlussBeleuchtung2.Fahrzeug = this;
            if (m_Abblendlicht1 != null) m_Abblendlicht1.Fahrzeug = this;
            if (m_Abblendlicht2 != null) m_Abblendlicht2.Fahrzeug = this;
            if (m_Fernlicht1 != null) m_Fernlicht1.Fahrzeug = this;
            if (m_Fernlicht2 != null) m_Fernlicht2.Fahrzeug = this;
            if (m_Parklicht1 != null) m_Parklicht1.Fahrzeug = this;
            if (m_Parklicht2 != null) m_Parklicht2.Fahrzeug = this;
            if (m_Stromabnehmer1 != null) m_Stromabnehmer1.Fahrzeug = this;
            if (m_Stromabnehmer2 != null) m_Stromabnehmer2.Fahrzeug = this;
            // Couplings and pantograph are also set in their Add... methods. Setting them again
            // here keeps copied instances correct.
            if (m_Kupplung1 != null) m_Kupplung1.Fahrzeug = this;
            if (m_Kupplung2 != null) m_Kupplung2.Fahrzeug = this;

        }

        // Clonable Interface
        public override Object Clone()
        {

            // The copy is made by the constructor that takes an IWagen. Per the note above the
            // class, every new field must also be carried over there, or the clone loses it.
            return new Wagen((ESTW.ClientServerInterfaces.FahrzeugSteuerung.IWagen)this);
        }


    }
}
