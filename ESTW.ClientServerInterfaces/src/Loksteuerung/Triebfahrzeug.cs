using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using ESTW.ClientServerInterfaces;
using ESTW.ClientServerInterfaces.FahrzeugSteuerung;

namespace ESTW.Loksteuerung
{
    [Serializable]
    public sealed class Triebfahrzeug : AFahrzeug, ITriebfahrzeug
    {
        TfzType m_TfzType;
        bool m_Eingemessen;
        int m_MinKmh;
        int m_WarmKmhSchneller;
        int m_MaxZuglaenge_cm;
        int m_VorsignalAbstand_cm;
        int m_MaxAnhaengeLast_kg;
        int m_SummeAchsgewichtAlleAntriebsachsen_kg;
        int m_SummeAchsgewichtAlleNichtAntriebsachsen_kg;
        bool m_AnhaengeLastBeruecksichtigen;
        bool m_MotorLaeuft;
        int m_KraftstoffBehaelterVolumen;
        double m_KraftstoffBehaelterIststand;
        double m_SandBehaelterIststand;
        int m_SandBehaelterVolumen;
        int m_SandVerbrauchProMin;
        int m_WasserBehaelterVolumen;
        double m_WasserBehaelterIststand;
        int m_WasserBedarfMin_pro_100km;
        int m_WasserBedarfMax_pro_100km;
        int m_KraftstoffBedarf_Leerlauf;
        int m_KraftstoffBedarfMin_pro_100km;
        int m_KraftstoffBedarfMax_pro_100km;
        int m_MaxTreibachszugkraft_kN;
        double m_WirkungsgradMax;
        double m_WirkungsgradMin;
        bool m_AutomatischerZugkraftreglerAfbVorhanden;
        FahrtRichtung m_AktFahrtrichtung;
        double m_Getriebekonstante;
        int m_SchaltMinDrehzahl;
        int m_SchaltMaxDrehzahl;
        int m_LeerlaufDrehzahl;
        int m_Schaltverzoegerung100Ms;
        int[] m_GetriebeStufen;
        bool m_MehrloesigeBremse;
        NotbremsverhaltenType m_Notbremsverhalten = NotbremsverhaltenType.Bremskurve_Nach_0_Kmh;
        bool m_BremszylinderZeitenBeruecksichtigen;
        int m_AntriebsAchsen;
        int m_GewichtEinerAntriebsachseKg;
        int m_DurchmesserAntriebsachsenCm;
        TuerenZustandType m_TuerenZustand;
        bool m_bPzbPruefen;
        bool m_bSifaPruefen;
        bool m_PzbFreiQuittieren;
        bool m_IndusiBremskurvenUeberwachung;
        bool m_SifaHaltRequest;
        uint m_AntriebsdekoderAdresse;
        IFahrzeugDekoder m_Antriebsdekoder;
        readonly Dictionary<string, IDekoderFunktion> m_htAntriebsDekoderFunktionen =
            new Dictionary<string, IDekoderFunktion>();
        int[][] m_Einmessung1;
        int[][] m_Einmessung2;
        bool m_SupportHalbeGeschwindigkeit;
        int m_tfz1Tfz2 = 1;
        double m_ZeitFaktor = 1;
        double m_vIst;
        [NonSerialized]
        MassStab m_MassStab;
        int m_KompressorLeistungLiterProMin;
        int m_HauptluftBehaelterVolumenLiter;
        /// <summary>
        /// Wait in ms of one lock attempt, as AFahrzeug and Wagen use it.
        /// </summary>
        const int LockTimeOut = 10;

        public Triebfahrzeug()
        {
        }

        /// <summary>
        /// Copy constructor: parts, sounds and decoder functions are cloned and re-pointed to the
        /// new vehicle; the drive decoder is shared.
        /// </summary>
        public Triebfahrzeug(ITriebfahrzeug copyObject)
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
            m_BremszylinderGroesse = copyObject.BremszylinderGroesse;
            m_Bremsstellung = copyObject.Bremsstellung;
            m_HauptluftBehaelterVolumenLiter = copyObject.HauptluftBehaelterVolumenLiter;
            m_KompressorLeistungLiterProMin = copyObject.KompressorLeistungLiterProMin;
            m_ZeitFaktor = copyObject.ZeitFaktor;
            m_VorsignalAbstand_cm = copyObject.VorsignalAbstandCm;
            m_vIst = copyObject.GetVIst(GeschwindigkeitEinheit.Kmh);
            m_maxkmh = copyObject.Maxkmh;
            m_Leergewicht_kg = copyObject.LeergewichtKg;
            m_AbstandPuffer1_ErsteGfmAchse_cm = copyObject.AbstandPuffer1ErsteGfmAchseCm;
            m_AbstandPuffer2_LetzteGfmAchse_cm = copyObject.AbstandPuffer2LetzteGfmAchseCm;
            m_TfzType = copyObject.TfzTyp;
            m_tfz1Tfz2 = copyObject.Tfz1Tfz2;
            m_Eingemessen = copyObject.Eingemessen;
            m_MinKmh = copyObject.MinKmh;
            m_WarmKmhSchneller = copyObject.WarmKmhSchneller;
            m_MaxZuglaenge_cm = copyObject.MaxZuglaengeCm;
            m_MaxAnhaengeLast_kg = copyObject.MaxAnhaengeLastKg;
            m_SummeAchsgewichtAlleAntriebsachsen_kg = copyObject.SummeAchsgewichtAlleAntriebsachsenKg;
            m_SummeAchsgewichtAlleNichtAntriebsachsen_kg = copyObject.SummeAchsgewichtAlleNichtAntriebsachsenKg;
            m_AnhaengeLastBeruecksichtigen = copyObject.AnhaengeLastBeruecksichtigen;
            m_MotorLaeuft = copyObject.MotorLaeuft;
            m_MaxTreibachszugkraft_kN = copyObject.MaxTreibachszugkraftKn;
            m_AutomatischerZugkraftreglerAfbVorhanden = copyObject.AutomatischerZugkraftreglerAfbVorhanden;
            m_AktFahrtrichtung = copyObject.AktFahrtrichtung;
            m_SupportHalbeGeschwindigkeit = copyObject.SupportHalbeGeschwindigkeit;
            m_KraftstoffBehaelterVolumen = copyObject.KraftstoffBehaelterVolumen;
            m_KraftstoffBedarf_Leerlauf = copyObject.KraftstoffBedarfLeerlauf;
            m_KraftstoffBedarfMin_pro_100km = copyObject.KraftstoffBedarfMinPro100Km;
            m_KraftstoffBedarfMax_pro_100km = copyObject.KraftstoffBedarfMaxPro100Km;
            m_KraftstoffBehaelterIststand = copyObject.KraftstoffBehaelterIststand;
            m_SandBehaelterIststand = copyObject.SandBehaelterIststand;
            m_SandBehaelterVolumen = copyObject.SandBehaelterVolumen;
            m_SandVerbrauchProMin = copyObject.SandVerbrauchProMin;
            m_WasserBehaelterVolumen = copyObject.WasserBehaelterVolumen;
            m_WasserBehaelterIststand = copyObject.WasserBehaelterIststand;
            m_WasserBedarfMin_pro_100km = copyObject.WasserBedarfMinPro100Km;
            m_WasserBedarfMax_pro_100km = copyObject.WasserBedarfMaxPro100Km;
            m_WirkungsgradMin = copyObject.WirkungsgradMin;
            m_WirkungsgradMax = copyObject.WirkungsgradMax;
            m_Getriebekonstante = copyObject.Getriebekonstante;
            m_SchaltMinDrehzahl = copyObject.SchaltMinDrehzahl;
            m_SchaltMaxDrehzahl = copyObject.SchaltMaxDrehzahl;
            m_LeerlaufDrehzahl = copyObject.LeerlaufDrehzahl;
            m_Schaltverzoegerung100Ms = copyObject.Schaltverzoegerung100Ms;
            // The cloned arrays keep the copy independent of later element changes in the source's
            // arrays; null stays null.
            m_GetriebeStufen = (int[])copyObject.GetriebeStufen?.Clone();
            m_Notbremsverhalten = copyObject.Notbremsverhalten;
            m_BremszylinderZeitenBeruecksichtigen = copyObject.BremszylinderZeitenBeruecksichtigen;
            m_Bremsstellungen = (BremsstellungType[])copyObject.Bremsstellungen?.Clone();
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
            m_PneumatischebremseHlMaxBremsleistungLeer_kN = copyObject.PneumatischebremseHlMaxBremsleistungLeerKn;
            m_ElektropneumatischebremseEpId = copyObject.ElektropneumatischebremseEpId;
            m_ElektropneumatischebremseEpMaxBremsleistungBeladen_kN = copyObject.ElektropneumatischebremseEpMaxBremsleistungBeladenKn;
            m_ElektropneumatischebremseEpMaxBremsleistungTeilbeladen1_kN = copyObject.ElektropneumatischebremseEpMaxBremsleistungTeilbeladen1Kn;
            m_ElektropneumatischebremseEpMaxBremsleistungLeer_kN = copyObject.ElektropneumatischebremseEpMaxBremsleistungLeerKn;
            m_NichtAntriebsAchsen = copyObject.NichtAntriebsAchsen;
            m_GewichtEinerNichtAntriebsachseKg = copyObject.GewichtEinerNichtAntriebsachseKg;
            m_DurchmesserNichtAntriebsachsenCm = copyObject.DurchmesserNichtAntriebsachsenCm;
            m_AntriebsAchsen = copyObject.AntriebsAchsen;
            m_GewichtEinerAntriebsachseKg = copyObject.GewichtEinerAntriebsachseKg;
            m_DurchmesserAntriebsachsenCm = copyObject.DurchmesserAntriebsachsenCm;
            m_Kupplung1 = (IKupplung)copyObject.Kupplung1?.Clone();
            m_Kupplung2 = (IKupplung)copyObject.Kupplung2?.Clone();
            m_HeizungZustand = copyObject.HeizungZustand;
            m_HeizungLeistung = copyObject.HeizungLeistung;
            m_Meshdatei = copyObject.Meshdatei;
            m_Stromaufnahme = copyObject.Stromaufnahme;
            m_Stromsystem = copyObject.Stromsystem;
            m_Stromabnehmer1 = (IStromabnehmer)copyObject.Stromabnehmer1?.Clone();
            m_Stromabnehmer2 = (IStromabnehmer)copyObject.Stromabnehmer2?.Clone();
            m_Innenbeleuchtung = (IBeleuchtung)copyObject.Innenbeleuchtung?.Clone();
            m_HelligkeitInnenbeleuchtung = copyObject.HelligkeitInnenbeleuchtung;
            m_ZugschlussBeleuchtung1 = (IBeleuchtung)copyObject.ZugschlussBeleuchtung1?.Clone();
            m_ZugschlussBeleuchtung2 = (IBeleuchtung)copyObject.ZugschlussBeleuchtung2?.Clone();
            m_BeleuchtungZustand1 = copyObject.BeleuchtungZustand1;
            m_BeleuchtungZustand2 = copyObject.BeleuchtungZustand2;
            m_Abblendlicht1 = (IBeleuchtung)copyObject.Abblendlicht1?.Clone();
            m_Abblendlicht2 = (IBeleuchtung)copyObject.Abblendlicht2?.Clone();
            m_Fernlicht1 = (IBeleuchtung)copyObject.Fernlicht1?.Clone();
            m_Fernlicht2 = (IBeleuchtung)copyObject.Fernlicht2?.Clone();
            m_Parklicht1 = (IBeleuchtung)copyObject.Parklicht1?.Clone();
            m_Parklicht2 = (IBeleuchtung)copyObject.Parklicht2?.Clone();
            m_TuerenZustand = copyObject.TuerenZustand;
            m_bPzbPruefen = copyObject.PzbPruefen;
            m_bSifaPruefen = copyObject.SifaPruefen;
            m_PzbFreiQuittieren = copyObject.PzbFreiQuittieren;
            m_IndusiBremskurvenUeberwachung = copyObject.IndusiBremskurvenUeberwachung;
            m_SifaHaltRequest = copyObject.SifaHaltRequest;
            m_AntriebsdekoderAdresse = copyObject.AntriebsdekoderAdresse;
            // The decoder object is shared with the source, not cloned.
            m_Antriebsdekoder = copyObject.Antriebsdekoder;
            // Array.Clone is shallow: the copy gets a new outer array, but the inner rows are
            // shared with the source.
            if (copyObject.Einmessung1 != null) m_Einmessung1 = (int[][])copyObject.Einmessung1.Clone();
            if (copyObject.Einmessung2 != null) m_Einmessung2 = (int[][])copyObject.Einmessung2.Clone();
            m_SounddekoderAdresse = copyObject.SounddekoderAdresse;
            m_SounddekoderId = copyObject.SounddekoderId;

            var durchsagen = copyObject.GetAlleDurchsagen();
            foreach (var durchsage in durchsagen)
            {
                AddDurchsage((ISound)durchsage.Clone());
            }

            var geraeusche = copyObject.GetAlleGeraeusche();
            foreach (var geraeusch in geraeusche)
            {
                AddGeraeusch((ISound)geraeusch.Clone());
            }
            m_MehrloesigeBremse = copyObject.MehrloesigeBremse;
            m_FunktionsdekoderAdresse = copyObject.FunktionsdekoderAdresse;
            m_FunktionsdekoderId = copyObject.FunktionsdekoderId;
            var funktionen = copyObject.GetAlleDekoderFunktionen();
            foreach (var funktion in funktionen)
            {
                AddDekoderFunktion((IDekoderFunktion)funktion.Clone());
            }
            m_Bremsgewicht_G_Leer = copyObject.BremsgewichtGLeer;
            m_Bremsgewicht_P_Leer = copyObject.BremsgewichtPLeer;
            m_Bremsgewicht_R_Leer = copyObject.BremsgewichtRLeer;
            m_Bremsgewicht_P2_Leer = copyObject.BremsgewichtP2Leer;
            m_Bremsgewicht_RSEV_Leer = copyObject.BremsgewichtRsevLeer;
            m_BremsgewichtMg = copyObject.BremsgewichtMg;
            m_BremsgewichtWb = copyObject.BremsgewichtWb;
            m_BremsgewichtEd = copyObject.BremsgewichtEd;

            foreach (var funktion in copyObject.GetAlleAntriebsDekoderFunktionen())
            {
                var clone = (funktion.Clone() as IDekoderFunktion);
                // Add throws on a duplicate KeyId; the source dictionary guarantees unique keys.
                m_htAntriebsDekoderFunktionen.Add(clone.KeyId,clone);
            }
            if(copyObject.Instanz != null) Instanz = copyObject.Instanz.Clone() as IFahrzeugInstanz;
            // The cloned parts still point at the source vehicle until they are re-pointed to this
            // copy here.
            ActualizeInternalReferences();
            // Runs last because the Add calls above may raise the counter; the copy ends with the
            // source's change number.
            SetAenderungsNr(copyObject.AenderungsNr());
        }

        public Triebfahrzeug(
            string strId,
            string strName,
            int iLength,
            int wartungsintervallBetriebsstunden,
            double letzteWartungBeiBetriebsstunde,
            EpocheType epocheType,
            string eigentuemer,
            string serienNr,
            SpurbreiteType spurbreite,
            StandortType standortType,
            bool bSimulation,
            int baujahr,
            int ausserdienststellungsjahr,
            string erstelltDurch,
            ulong aenderungsNr,
            string heimatBetriebswerk,
            string symbolFileNameLinks,
            string symbolFileNameRechts,
            bool defekt,
            TfzType tfzTyp,
            bool eingemessen,
            double betriebsstundenSeitLetzterWartung,
            FahrzeugRichtungType fahrzeugRichtung,
            int vIst,
            bool isSymbolWithOberleitung,
            double zeitFaktor,
            int showSymbolFile,
            Guid estwGuid)
            : base(strId, strName, iLength, wartungsintervallBetriebsstunden,
                letzteWartungBeiBetriebsstunde, epocheType,
                eigentuemer, serienNr, spurbreite, standortType, bSimulation,
                baujahr, ausserdienststellungsjahr, erstelltDurch,
                aenderungsNr, heimatBetriebswerk, symbolFileNameLinks, symbolFileNameRechts,
                defekt, betriebsstundenSeitLetzterWartung, isSymbolWithOberleitung, fahrzeugRichtung, showSymbolFile,estwGuid)
        {
            m_TfzType = tfzTyp;
            m_Eingemessen = eingemessen;
            m_vIst = vIst;
            m_ZeitFaktor = zeitFaktor;
        }

        /// <summary>
        /// Every owned part and sound must point back to this vehicle. Call this after replacing or
        /// cloning any of them.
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
            if (m_Kupplung1 != null) m_Kupplung1.Fahrzeug = this;
            if (m_Kupplung2 != null) m_Kupplung2.Fahrzeug = this;
            foreach (var sound in m_htGeraeusche)
            {
                sound.Value.Fahrzeug = this;
            }
            foreach (var sound in m_htDurchsagen)
            {
                sound.Value.Fahrzeug = this;
            }
            foreach (var funktion in m_htAntriebsDekoderFunktionen)
            {
                funktion.Value.Fahrzeug = this;
            }
            foreach (var funktion in m_htFunktionen)
            {
                funktion.Value.Fahrzeug = this;
            }
        }

        public override bool ShowBremser
        {
            // A traction vehicle never shows a brakeman; the setter discards the value.
            get { return false; }
            set { }
        }

        public override string BremserFileName
        {
            get { return ""; }
            set { }
        }

        public override Point BremserOffset
        {
            get { return new Point(0, 0); }
            set { }
        }

        public override Object Clone()
        {
            // Cloning goes through the copy constructor, which deep-copies the parts and sounds.
            return new Triebfahrzeug(this);
        }

        public TfzType TfzTyp
        {
            get { return m_TfzType; }
            set
            {
                try
                {
                    bool bIsSet = false;
                    // Retries after each LockTimeOut until the write lock is obtained, so the
                    // setter waits indefinitely rather than failing.
                    do
                    {
                        // The lock is created on demand when it is still null.
                        if (m_rwl == null)
                        {
                            m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                        }

                        if (m_rwl.TryEnterWriteLock(LockTimeOut))
                            bIsSet = true;
                    } while (!bIsSet);

                    // The early return still releases the lock in finally, and an unchanged value
                    // never raises the change number.
                    if (m_TfzType == value) return;

                    m_TfzType = value;
                    IncAenderungsNr();
                }
                finally
                {
                    m_rwl.ExitWriteLock();
                }
            }
        }

        public bool Eingemessen
        {
            get { return m_Eingemessen; }
            set
            {
                try
                {
                    bool bIsSet = false;
                    do
                    {
                        if (m_rwl == null)
                        {
                            m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                        }

                        if (m_rwl.TryEnterWriteLock(LockTimeOut))
                            bIsSet = true;
                    } while (!bIsSet);
                    if (m_Eingemessen == value) return;

                    m_Eingemessen = value;
                    IncAenderungsNr();
                }
                finally
                {
                    m_rwl.ExitWriteLock();
                }
            }
        }

        public int MinKmh
        {
            get { return m_MinKmh; }
            set
            {
                try
                {
                    bool bIsSet = false;
                    do
                    {
                        if (m_rwl == null)
                        {
                            m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                        }

                        if (m_rwl.TryEnterWriteLock(LockTimeOut))
                            bIsSet = true;
                    } while (!bIsSet);
                    if (m_MinKmh == value) return;

                    m_MinKmh = value;
                    IncAenderungsNr();
                }
                finally
                {
                    m_rwl.ExitWriteLock();
                }
            }
        }

        public int WarmKmhSchneller
        {
            get { return m_WarmKmhSchneller; }
            set
            {
                try
                {

                    bool bIsSet = false;
                    do
                    {
                        if (m_rwl == null)
                        {
                            m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                        }

                        if (m_rwl.TryEnterWriteLock(LockTimeOut))
                            bIsSet = true;
                    } while (!bIsSet);
                    if (m_WarmKmhSchneller == value) return;

                    m_WarmKmhSchneller = value;
                    IncAenderungsNr();
                }
                finally
                {
                    m_rwl.ExitWriteLock();
                }
            }
        }

        public int MaxZuglaengeCm
        {
            get { return m_MaxZuglaenge_cm; }
            set
            {
                try
                {
                    bool bIsSet = false;
                    do
                    {
                        if (m_rwl == null)
                        {
                            m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                        }

                        if (m_rwl.TryEnterWriteLock(LockTimeOut))
                            bIsSet = true;
                    } while (!bIsSet);
                    if (m_MaxZuglaenge_cm == value) return;

                    m_MaxZuglaenge_cm = value;
                    IncAenderungsNr();
                }
                finally
                {
                    m_rwl.ExitWriteLock();
                }
            }
        }

        /// <summary>
        /// max. 55t für EBuLa 10 Wagen
        /// </summary>
        public int MaxAnhaengeLastKg
        {
            get { return m_MaxAnhaengeLast_kg; }
            set
            {
                try
                {
                    bool bIsSet = false;
                    do
                    {
                        if (m_rwl == null)
                        {
                            m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                        }

                        if (m_rwl.TryEnterWriteLock(LockTimeOut))
                            bIsSet = true;
                    } while (!bIsSet);
                    if (m_MaxAnhaengeLast_kg == value) return;

                    m_MaxAnhaengeLast_kg = value;
                    IncAenderungsNr();
                }
                finally
                {
                    m_rwl.ExitWriteLock();
                }
            }
        }

        public int SummeAchsgewichtAlleAntriebsachsenKg
        {
            get { return m_SummeAchsgewichtAlleAntriebsachsen_kg; }
            set
            {
                try
                {
                    bool bIsSet = false;
                    do
                    {
                        if (m_rwl == null)
                        {
                            m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                        }

                        if (m_rwl.TryEnterWriteLock(LockTimeOut))
                            bIsSet = true;
                    } while (!bIsSet);
                    if (m_SummeAchsgewichtAlleAntriebsachsen_kg == value) return;

                    m_SummeAchsgewichtAlleAntriebsachsen_kg = value;
                    IncAenderungsNr();
                }
                finally
                {
                    m_rwl.ExitWriteLock();
                }
            }
        }

        public int SummeAchsgewichtAlleNichtAntriebsachsenKg
        {
            get { return m_SummeAchsgewichtAlleNichtAntriebsachsen_kg; }
            set
            {
                try
                {
                    bool bIsSet = false;
                    do
                    {
                        if (m_rwl == null)
                        {
                            m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                        }

                        if (m_rwl.TryEnterWriteLock(LockTimeOut))
                            bIsSet = true;
                    } while (!bIsSet);
                    if (m_SummeAchsgewichtAlleNichtAntriebsachsen_kg == value) return;

                    m_SummeAchsgewichtAlleNichtAntriebsachsen_kg = value;
                    IncAenderungsNr();
                }
                finally
                {
                    m_rwl.ExitWriteLock();
                }
            }
        }

        public bool AnhaengeLastBeruecksichtigen
        {
            get { return m_AnhaengeLastBeruecksichtigen; }
            set
            {
                try
                {
                    bool bIsSet = false;
                    do
                    {
                        if (m_rwl == null)
                        {
                            m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                        }

                        if (m_rwl.TryEnterWriteLock(LockTimeOut))
                            bIsSet = true;
                    } while (!bIsSet);
                    if (m_AnhaengeLastBeruecksichtigen == value) return;

                    m_AnhaengeLastBeruecksichtigen = value;
                    IncAenderungsNr();
                }
                finally
                {
                    m_rwl.ExitWriteLock();
                }
            }
        }

        public bool MotorLaeuft
        {
            get { return m_MotorLaeuft; }
            set
            {
                try
                {
                    bool bIsSet = false;
                    do
                    {
                        if (m_rwl == null)
                        {
                            m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                        }

                        if (m_rwl.TryEnterWriteLock(LockTimeOut))
                            bIsSet = true;
                    } while (!bIsSet);
                    if (m_MotorLaeuft == value) return;

                    m_MotorLaeuft = value;
                    IncAenderungsNr();
                }
                finally
                {
                    m_rwl.ExitWriteLock();
                }
            }
        }

        public int KraftstoffBehaelterVolumen
        {
            get { return m_KraftstoffBehaelterVolumen; }
            set
            {
                try
                {

                    bool bIsSet = false;
                    do
                    {
                        if (m_rwl == null)
                        {
                            m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                        }

                        if (m_rwl.TryEnterWriteLock(LockTimeOut))
                            bIsSet = true;
                    } while (!bIsSet);
                    if (m_KraftstoffBehaelterVolumen == value) return;

                    m_KraftstoffBehaelterVolumen = value;
                    IncAenderungsNr();
                }
                finally { m_rwl.ExitWriteLock(); }
            }
        }

        public double KraftstoffBehaelterIststand
        {
            get
            {
                try
                {
                    if (m_rwl == null)
                    {
                        m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                    }

                    bool bIsSet = false;
                    do
                    {
                        // The read lock gives a consistent read of the double, which other threads
                        // may write.
                        if (m_rwl.TryEnterReadLock(LockTimeOut))
                            bIsSet = true;
                    } while (!bIsSet);

                    return m_KraftstoffBehaelterIststand;
                }
                finally { m_rwl.ExitReadLock(); }
            }
            set
            {
                try
                {

                    bool bIsSet = false;
                    do
                    {
                        if (m_rwl == null)
                        {
                            m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                        }

                        if (m_rwl.TryEnterWriteLock(LockTimeOut))
                            bIsSet = true;
                    } while (!bIsSet);
                    // double.Equals treats NaN as equal to NaN, so setting NaN twice counts one
                    // change.
                    if (m_KraftstoffBehaelterIststand.Equals(value)) return;

                    m_KraftstoffBehaelterIststand = value;
                    IncAenderungsNr();
                }
                finally { m_rwl.ExitWriteLock(); }
            }
        }

        /// <summary>
        /// Kraftstoffbedarf im Leerlauf in
        /// l [Liter]pro h [Stunde]
        /// siehe https://de.wikipedia.org/wiki/Baureihe_V_200 "Eigenschaften" "Verbrauch"
        /// </summary>
        public int KraftstoffBedarfLeerlauf
        {
            get { return m_KraftstoffBedarf_Leerlauf; }
            set
            {
                try
                {

                    bool bIsSet = false;
                    do
                    {
                        if (m_rwl == null)
                        {
                            m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                        }

                        if (m_rwl.TryEnterWriteLock(LockTimeOut))
                            bIsSet = true;
                    } while (!bIsSet);
                    if (m_KraftstoffBedarf_Leerlauf == value) return;

                    m_KraftstoffBedarf_Leerlauf = value;
                    IncAenderungsNr();
                }
                finally { m_rwl.ExitWriteLock(); }
            }
        }

        /// <summary>
        /// Kraftstoffbedarf in
        /// l [Liter] pro 100 km [Kilometer]
        /// siehe https://de.wikipedia.org/wiki/Baureihe_V_200 "Eigenschaften" "Verbrauch"
        /// </summary>
        public int KraftstoffBedarfMinPro100Km
        {
            get { return m_KraftstoffBedarfMin_pro_100km; }
            set
            {
                try
                {

                    bool bIsSet = false;
                    do
                    {
                        if (m_rwl == null)
                        {
                            m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                        }

                        if (m_rwl.TryEnterWriteLock(LockTimeOut))
                            bIsSet = true;
                    } while (!bIsSet);
                    if (m_KraftstoffBedarfMin_pro_100km == value) return;

                    m_KraftstoffBedarfMin_pro_100km = value;
                    IncAenderungsNr();
                }
                finally { m_rwl.ExitWriteLock(); }
            }
        }

        /// <summary>
        /// Kraftstoffbedarf in
        /// l [Liter] pro 100 km [Kilometer]
        /// siehe https://de.wikipedia.org/wiki/Baureihe_V_200 "Eigenschaften" "Verbrauch"
        /// </summary>
        public int KraftstoffBedarfMaxPro100Km
        {
            get { return m_KraftstoffBedarfMax_pro_100km; }
            set
            {
                try
                {

                    bool bIsSet = false;
                    do
                    {
                        if (m_rwl == null)
                        {
                            m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                        }

                        if (m_rwl.TryEnterWriteLock(LockTimeOut))
                            bIsSet = true;
                    } while (!bIsSet);
                    if (m_KraftstoffBedarfMax_pro_100km == value) return;

                    m_KraftstoffBedarfMax_pro_100km = value;
                    IncAenderungsNr();
                }
                finally { m_rwl.ExitWriteLock(); }
            }
        }

        public double SandBehaelterIststand
        {
            get
            {
                try
                {
                    if (m_rwl == null)
                    {
                        m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                    }

                    bool bIsSet = false;
                    do
                    {
                        if (m_rwl.TryEnterReadLock(LockTimeOut))
                            bIsSet = true;
                    } while (!bIsSet);

                    return m_SandBehaelterIststand;
                }
                finally { m_rwl.ExitReadLock(); }
            }
            set
            {
                try
                {

                    bool bIsSet = false;
                    do
                    {
                        if (m_rwl == null)
                        {
                            m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                        }

                        if (m_rwl.TryEnterWriteLock(LockTimeOut))
                            bIsSet = true;
                    } while (!bIsSet);
                    if (m_SandBehaelterIststand.Equals(value)) return;

                    m_SandBehaelterIststand = value;
                    IncAenderungsNr();
                }
                finally { m_rwl.ExitWriteLock(); }
            }
        }

        /// <summary>
        /// Sandbehältervolumen in
        /// kg [kilogramm]
        /// </summary>
        public int SandBehaelterVolumen
        {
            get { return m_SandBehaelterVolumen; }
            set
            {
                try
                {
                    if (m_rwl == null)
                    {
                        m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                    }

                    bool bIsSet = false;
                    do
                    {
                        if (m_rwl.TryEnterWriteLock(LockTimeOut))
                            bIsSet = true;
                    } while (!bIsSet);
                    if (m_SandBehaelterVolumen == value) return;

                    m_SandBehaelterVolumen = value;
                    IncAenderungsNr();
                }
                finally { m_rwl.ExitWriteLock(); }
            }
        }

        /// <summary>
        /// Einheit: g (Gramm)
        /// </summary>
        public int SandVerbrauchProMin
        {
            get { return m_SandVerbrauchProMin; }
            set
            {
                try
                {
                    if (m_rwl == null)
                    {
                        m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                    }

                    bool bIsSet = false;
                    do
                    {
                        if (m_rwl.TryEnterWriteLock(LockTimeOut))
                            bIsSet = true;
                    } while (!bIsSet);
                    if (m_SandVerbrauchProMin == value) return;

                    m_SandVerbrauchProMin = value;
                    IncAenderungsNr();
                }
                finally { m_rwl.ExitWriteLock(); }
            }
        }

        public int WasserBehaelterVolumen
        {
            get { return m_WasserBehaelterVolumen; }
            set
            {
                try
                {
                    if (m_rwl == null)
                    {
                        m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                    }

                    bool bIsSet = false;
                    do
                    {
                        if (m_rwl.TryEnterWriteLock(LockTimeOut))
                            bIsSet = true;
                    } while (!bIsSet);
                    if (m_WasserBehaelterVolumen == value) return;

                    m_WasserBehaelterVolumen = value;
                    IncAenderungsNr();
                }
                finally { m_rwl.ExitWriteLock(); }
            }
        }

        /// <summary>
        /// Wasserbedarf in
        /// l [Liter] pro 100 km [Kilometer]
        /// siehe https://de.wikipedia.org/wiki/Dampfspeicherlok
        /// DRG-Baureihe 41 - https://de.wikipedia.org/wiki/Dampflokomotive
        /// DRG-Baureihe 50 - https://de.wikipedia.org/wiki/Dampflokomotive
        /// </summary>
        public int WasserBedarfMinPro100Km
        {
            get { return m_WasserBedarfMin_pro_100km; }
            set
            {
                try
                {
                    if (m_rwl == null)
                    {
                        m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                    }

                    bool bIsSet = false;
                    do
                    {
                        if (m_rwl.TryEnterWriteLock(LockTimeOut))
                            bIsSet = true;
                    } while (!bIsSet);
                    if (m_WasserBedarfMin_pro_100km == value) return;

                    m_WasserBedarfMin_pro_100km = value;
                    IncAenderungsNr();
                }
                finally { m_rwl.ExitWriteLock(); }
            }
        }

        /// <summary>
        /// Wasserbedarf in
        /// l [Liter] pro 100 km [Kilometer]
        /// siehe https://de.wikipedia.org/wiki/Dampflokomotive
        /// DRG-Baureihe 41 - https://de.wikipedia.org/wiki/Dampflokomotive
        /// DRG-Baureihe 50 - https://de.wikipedia.org/wiki/Dampflokomotive
        /// </summary>
        public int WasserBedarfMaxPro100Km
        {
            get { return m_WasserBedarfMax_pro_100km; }
            set
            {
                try
                {
                    if (m_rwl == null)
                    {
                        m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                    }

                    bool bIsSet = false;
                    do
                    {
                        if (m_rwl.TryEnterWriteLock(LockTimeOut))
                            bIsSet = true;
                    } while (!bIsSet);
                    if (m_WasserBedarfMax_pro_100km == value) return;

                    m_WasserBedarfMax_pro_100km = value;
                    IncAenderungsNr();
                }
                finally { m_rwl.ExitWriteLock(); }
            }
        }

        public double WasserBehaelterIststand
        {
            get
            {
                try
                {
                    if (m_rwl == null)
                    {
                        m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                    }

                    bool bIsSet = false;
                    do
                    {
                        if (m_rwl.TryEnterReadLock(LockTimeOut))
                            bIsSet = true;
                    } while (!bIsSet);

                    return m_WasserBehaelterIststand;
                }
                finally { m_rwl.ExitReadLock(); }
            }
            set
            {
                try
                {
                    if (m_rwl == null)
                    {
                        m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                    }

                    bool bIsSet = false;
                    do
                    {
                        if (m_rwl.TryEnterWriteLock(LockTimeOut))
                            bIsSet = true;
                    } while (!bIsSet);
                    if (m_WasserBehaelterIststand.Equals(value)) return;

                    m_WasserBehaelterIststand = value;
                    IncAenderungsNr();
                }
                finally { m_rwl.ExitWriteLock(); }
            }
        }

        /// <summary>
        /// Zugkraft in kN (Kili-Newton)
        /// </summary>
        public int MaxTreibachszugkraftKn
        {
            get { return m_MaxTreibachszugkraft_kN; }
            set
            {
                try
                {
                    if (m_rwl == null)
                    {
                        m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                    }

                    bool bIsSet = false;
                    do
                    {
                        if (m_rwl.TryEnterWriteLock(LockTimeOut))
                            bIsSet = true;
                    } while (!bIsSet);
                    if (m_MaxTreibachszugkraft_kN == value) return;

                    m_MaxTreibachszugkraft_kN = value;
                    IncAenderungsNr();
                }
                finally { m_rwl.ExitWriteLock(); }

            }
        }

        /// <summary>
        /// Wirkungsgrad im Maximum
        /// </summary>
        public double WirkungsgradMax
        {
            get
            {
                try
                {
                    if (m_rwl == null)
                    {
                        m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                    }

                    bool bIsSet = false;
                    do
                    {
                        if (m_rwl.TryEnterReadLock(LockTimeOut))
                            bIsSet = true;
                    } while (!bIsSet);

                    return m_WirkungsgradMax;
                }
                finally { m_rwl.ExitReadLock(); }
            }
            set
            {
                try
                {
                    if (m_rwl == null)
                    {
                        m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                    }

                    bool bIsSet = false;
                    do
                    {
                        if (m_rwl.TryEnterWriteLock(LockTimeOut))
                            bIsSet = true;
                    } while (!bIsSet);
                    if (m_WirkungsgradMax.Equals(value)) return;

                    m_WirkungsgradMax = value;
                    IncAenderungsNr();
                }
                finally { m_rwl.ExitWriteLock(); }
            }

        }

        /// <summary>
        /// Wirkungsgrad im Minimum
        /// </summary>
        public double WirkungsgradMin
        {
            get
            {
                try
                {
                    if (m_rwl == null)
                    {
                        m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                    }

                    bool bIsSet = false;
                    do
                    {
                        if (m_rwl.TryEnterReadLock(LockTimeOut))
                            bIsSet = true;
                    } while (!bIsSet);

                    return m_WirkungsgradMin;
                }
                finally { m_rwl.ExitReadLock(); }
            }
            set
            {
                try
                {
                    if (m_rwl == null)
                    {
                        m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                    }

                    bool bIsSet = false;
                    do
                    {
                        if (m_rwl.TryEnterWriteLock(LockTimeOut))
                            bIsSet = true;
                    } while (!bIsSet);
                    if (m_WirkungsgradMin.Equals(value)) return;

                    m_WirkungsgradMin = value;
                    IncAenderungsNr();
                }
                finally { m_rwl.ExitWriteLock(); }
            }
        }

        public bool AutomatischerZugkraftreglerAfbVorhanden
        {
            get { return m_AutomatischerZugkraftreglerAfbVorhanden; }
            set
            {
                try
                {
                    if (m_rwl == null)
                    {
                        m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                    }

                    bool bIsSet = false;
                    do
                    {
                        if (m_rwl.TryEnterWriteLock(LockTimeOut))
                            bIsSet = true;
                    } while (!bIsSet);
                    if (m_AutomatischerZugkraftreglerAfbVorhanden == value) return;

                    m_AutomatischerZugkraftreglerAfbVorhanden = value;
                    IncAenderungsNr();
                }
                finally { m_rwl.ExitWriteLock(); }
            }
        }



        /// <summary>
        /// Stores the direction and forwards it to the decoder instance, mirrored when the vehicle
        /// sits reversed in the train.
        /// </summary>
        public void SetAktFahrtrichtung(FahrtRichtung value, IZugdaten zugdaten, bool force = false)
        {
            IFahrzeugInstanz lokInstanz = null;
            try
            {
                if (m_rwl == null)
                {
                    m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                }

                bool bIsSet = false;
                do
                {
                    if (m_rwl.TryEnterWriteLock(LockTimeOut))
                        bIsSet = true;
                } while (!bIsSet);
                // Non-short-circuit OR; force re-sends the current direction even when it is
                // unchanged.
                if ((m_AktFahrtrichtung != value) | force)
                {
                    m_AktFahrtrichtung = value;
                    // Only a real change, or a forced re-send, records the instance, so an
                    // unchanged direction without force sends nothing to the decoder.
                    IncAenderungsNr();
                    lokInstanz = Instanz;
                }
            }
            finally { m_rwl.ExitWriteLock(); }
            // The decoder is notified after the write lock is released, so the instance callback
            // never runs while this vehicle is locked. Simulated vehicles only keep the stored
            // value.
            if (lokInstanz != null && !Simulation)
            {
                var zugfz = zugdaten.GetFahrzeugRichtung(Id);
                // The decoder gets the direction as given only when the vehicle's orientation in
                // the train matches the train's direction info (1 with Kupplung1nach2, 2 with
                // Kupplung2nach1). Otherwise it gets the mirrored direction, so a vehicle coupled
                // backwards still runs with the train.
                if ((zugdaten.Richtungsinfo == 1 && zugfz == FahrzeugRichtungType.Kupplung1nach2) ||
                    (zugdaten.Richtungsinfo == 2 && zugfz == FahrzeugRichtungType.Kupplung2nach1))
                {
                    lokInstanz.FahrtrichtungChanged(value);
                }
                else
                {
                    lokInstanz.FahrtrichtungChanged(InverseFahrtrichtung(value));
                }
            }
        }

        public FahrtRichtung AktFahrtrichtung
        {
            get
            {
                return m_AktFahrtrichtung;
            }
        }

        /// <summary>
        /// Setzt die Ist-Geschwindigkeit des Fahrzeugs.
        /// Wird eine Fahrstufe übergeben, wird der Wert in km/h umgerechnet und die Fahrstufe an der Instanz gesetzt.
        /// </summary>
        /// <param name="value">v-Ist in der angegebenen Einheit</param>
        /// <param name="einheit">Einheit des zu übergebenden Wertes (v), also wie der übergebene v-Wert spezifiziert werden soll</param>
        public void SetVIst(double value, GeschwindigkeitEinheit einheit)
        {
            bool bChanged = false;
            double oldValue;
            IFahrzeugInstanz instanz;
            try
            {
                if (m_rwl == null)
                {
                    m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                }

                bool bIsSet = false;
                do
                {
                    if (m_rwl.TryEnterWriteLock(LockTimeOut))
                        bIsSet = true;
                } while (!bIsSet);
                oldValue = m_vIst;
                if (einheit == GeschwindigkeitEinheit.GeschwindigkeitStufe)
                {
                    // A step value is stored as km/h, converted with the decoder's own maximum
                    // step count. This needs Antriebsdekoder to be set.
                    var dCalculatedModelSpeed = TriebfahrzeugInstanz.CalculateVIstFromFahrstufe((int)value, Antriebsdekoder.MaxFahrstufen);
                    bChanged = !m_vIst.Equals(dCalculatedModelSpeed);
                    m_vIst = dCalculatedModelSpeed;
                }
                else
                {
                    bChanged = !m_vIst.Equals(value);
                    m_vIst = value;
                }
                instanz = Instanz;
            }
            finally { m_rwl.ExitWriteLock(); }

            // The step is passed on outside the lock, as the raw step and not the converted km/h.
            if (einheit == GeschwindigkeitEinheit.GeschwindigkeitStufe)
            {
                TriebfahrzeugInstanz.SetFahrstufe((int)value, Antriebsdekoder.MaxFahrstufen, true);
            }

            // Trace and notification happen only when the stored km/h actually changed. The old
            // value was captured under the lock for the trace text.
            if (TriebfahrzeugInstanz?.Tracefile != null & bChanged)
            {
                TriebfahrzeugInstanz?.Tracefile.TraceToFile(
                    TraceKategorie.Loksteuerung,
                    ESTW.ClientServerInterfaces.TraceFile.TraceLevel.Information,
                    DateTime.Now,
                    "Triebfahrzeug " + Name + " Dec-Adr: " + AntriebsdekoderAdresse,
                    "VIst: " + oldValue + " -> " + m_vIst + " " + einheit);
            }

            if (instanz != null & bChanged)
            {
                // Listeners get the value in the unit the caller used, not the stored km/h.
                instanz.VIstChanged(value, einheit);
            }
        }

        public double GetVIst(GeschwindigkeitEinheit einheit)
        {
            try
            {
                if (m_rwl == null)
                {
                    m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                }

                bool bIsSet = false;
                do
                {
                    if (m_rwl.TryEnterReadLock(LockTimeOut))
                        bIsSet = true;
                } while (!bIsSet);
                // Only km/h is returned as stored. Any other unit is converted from km/h with the
                // decoder's MaxFahrstufen, or 127 when no decoder is set.
                if (einheit == GeschwindigkeitEinheit.Kmh)
                {
                    return m_vIst;
                }

                // Umrechnung von km/h in Fahrstufen
                return TriebfahrzeugInstanz.CalculateFahrstufeFromVIst(m_vIst, m_Antriebsdekoder?.MaxFahrstufen ?? 127);
            }
            finally { m_rwl.ExitReadLock(); }
        }

        /// <summary>
        /// Swaps direction 1 and 2 and keeps the half-speed flag. Neutral and any other value map
        /// to neutral.
        /// </summary>
        private FahrtRichtung InverseFahrtrichtung(FahrtRichtung aktFahrtrichtung)
        {
            if (aktFahrtrichtung == FahrtRichtung.FahrtRichtung1) return FahrtRichtung.FahrtRichtung2;
            if (aktFahrtrichtung == FahrtRichtung.FahrtRichtung2) return FahrtRichtung.FahrtRichtung1;
            if (aktFahrtrichtung == FahrtRichtung.FahrtRichtung1HalbeGeschwindigkeit) return FahrtRichtung.FahrtRichtung2HalbeGeschwindigkeit;
            if (aktFahrtrichtung == FahrtRichtung.FahrtRichtung2HalbeGeschwindigkeit) return FahrtRichtung.FahrtRichtung1HalbeGeschwindigkeit;
            else return FahrtRichtung.FahrtRichtungNeutral;
        }

        public double Getriebekonstante
        {
            get
            {
                try
                {
                    if (m_rwl == null)
                    {
                        m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                    }

                    bool bIsSet = false;
                    do
                    {
                        if (m_rwl.TryEnterReadLock(LockTimeOut))
                            bIsSet = true;
                    } while (!bIsSet);

                    return m_Getriebekonstante;
                }
                finally { m_rwl.ExitReadLock(); }
            }
            set
            {
                try
                {
                    if (m_rwl == null)
                    {
                        m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                    }

                    bool bIsSet = false;
                    do
                    {
                        if (m_rwl.TryEnterWriteLock(LockTimeOut))
                            bIsSet = true;
                    } while (!bIsSet);
                    if (m_Getriebekonstante.Equals(value)) return;

                    m_Getriebekonstante = value;
                    IncAenderungsNr();
                }
                finally { m_rwl.ExitWriteLock(); }
            }
        }

        public int SchaltMinDrehzahl
        {
            get { return m_SchaltMinDrehzahl; }
            set
            {
                try
                {
                    if (m_rwl == null)
                    {
                        m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                    }

                    bool bIsSet = false;
                    do
                    {
                        if (m_rwl.TryEnterWriteLock(LockTimeOut))
                            bIsSet = true;
                    } while (!bIsSet);
                    if (m_SchaltMinDrehzahl == value) return;

                    m_SchaltMinDrehzahl = value;
                    IncAenderungsNr();
                }
                finally { m_rwl.ExitWriteLock(); }
            }
        }

        public int SchaltMaxDrehzahl
        {
            get { return m_SchaltMaxDrehzahl; }
            set
            {
                try
                {
                    if (m_rwl == null)
                    {
                        m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                    }

                    bool bIsSet = false;
                    do
                    {
                        if (m_rwl.TryEnterWriteLock(LockTimeOut))
                            bIsSet = true;
                    } while (!bIsSet);
                    if (m_SchaltMaxDrehzahl == value) return;

                    m_SchaltMaxDrehzahl = value;
                    IncAenderungsNr();
                }
                finally { m_rwl.ExitWriteLock(); }
            }
        }

        public int LeerlaufDrehzahl
        {
            get { return m_LeerlaufDrehzahl; }
            set
            {
                try
                {
                    if (m_rwl == null)
                    {
                        m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                    }

                    bool bIsSet = false;
                    do
                    {
                        if (m_rwl.TryEnterWriteLock(LockTimeOut))
                            bIsSet = true;
                    } while (!bIsSet);
                    if (m_LeerlaufDrehzahl == value) return;

                    m_LeerlaufDrehzahl = value;
                    IncAenderungsNr();
                }
                finally { m_rwl.ExitWriteLock(); }
            }
        }

        public int Schaltverzoegerung100Ms
        {
            get { return m_Schaltverzoegerung100Ms; }
            set
            {
                try
                {
                    if (m_rwl == null)
                    {
                        m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                    }

                    bool bIsSet = false;
                    do
                    {
                        if (m_rwl.TryEnterWriteLock(LockTimeOut))
                            bIsSet = true;
                    } while (!bIsSet);
                    if (m_Schaltverzoegerung100Ms == value) return;

                    m_Schaltverzoegerung100Ms = value;
                    IncAenderungsNr();
                }
                finally { m_rwl.ExitWriteLock(); }
            }
        }

        public int[] GetriebeStufen
        {
            get
            {
                try
                {
                    if (m_rwl == null)
                    {
                        m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                    }

                    bool bIsSet = false;
                    do
                    {
                        if (m_rwl.TryEnterReadLock(LockTimeOut))
                            bIsSet = true;
                    } while (!bIsSet);

                    return m_GetriebeStufen;
                }
                finally { m_rwl.ExitReadLock(); }
            }
            set
            {
                try
                {
                    if (m_rwl == null)
                    {
                        m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                    }

                    bool bIsSet = false;
                    do
                    {
                        if (m_rwl.TryEnterWriteLock(LockTimeOut))
                            bIsSet = true;
                    } while (!bIsSet);

                    // A change is counted when exactly one side is null or the lengths differ.
                    // Equal lengths fall through to an element-wise comparison.
                    if ((m_GetriebeStufen == null && value != null) ||
                        (m_GetriebeStufen != null && value == null) ||
                        (m_GetriebeStufen != null &&
                         value != null &&
                         m_GetriebeStufen.Count() != value.Count()))
                    {
                        m_GetriebeStufen = value;
                        IncAenderungsNr();
                    }
                    else if (m_GetriebeStufen != null &&
                             value != null &&
                             m_GetriebeStufen.Count() == value.Count())
                    {
                        // b is true when every element matches. For example, [1,2,3] replaced by
                        // [1,2,4] stores the new array and counts one change; an equal copy of
                        // [1,2,3] counts nothing. The reference is stored, not copied.
                        var b = !m_GetriebeStufen.Where((t, i) => t != value[i]).Any();
                        if (!b)
                        {
                            m_GetriebeStufen = value;
                            IncAenderungsNr();
                        }
                    }
                }
                finally { m_rwl.ExitWriteLock(); }
            }
        }

        public NotbremsverhaltenType Notbremsverhalten
        {
            get
            {
                return m_Notbremsverhalten;
            }
            set
            {
                try
                {

                    if (m_rwl == null)
                    {
                        m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                    }

                    bool bIsSet = false;
                    do
                    {
                        if (m_rwl.TryEnterWriteLock(LockTimeOut))
                            bIsSet = true;
                    } while (!bIsSet);
                    if (m_Notbremsverhalten == value) return;

                    m_Notbremsverhalten = value;
                    IncAenderungsNr();
                }
                finally { m_rwl.ExitWriteLock(); }
            }
        }

        public bool BremszylinderZeitenBeruecksichtigen
        {
            get { return m_BremszylinderZeitenBeruecksichtigen; }
            set
            {
                try
                {
                    if (m_rwl == null)
                    {
                        m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                    }

                    bool bIsSet = false;
                    do
                    {
                        if (m_rwl.TryEnterWriteLock(LockTimeOut))
                            bIsSet = true;
                    } while (!bIsSet);
                    if (m_BremszylinderZeitenBeruecksichtigen == value) return;

                    m_BremszylinderZeitenBeruecksichtigen = value;
                    IncAenderungsNr();
                }
                finally { m_rwl.ExitWriteLock(); }
            }
        }

        public int AntriebsAchsen
        {
            get { return m_AntriebsAchsen; }
            set
            {
                try
                {
                    if (m_rwl == null)
                    {
                        m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                    }

                    bool bIsSet = false;
                    do
                    {
                        if (m_rwl.TryEnterWriteLock(LockTimeOut))
                            bIsSet = true;
                    } while (!bIsSet);
                    if (m_AntriebsAchsen == value) return;

                    m_AntriebsAchsen = value;
                    IncAenderungsNr();
                }
                finally { m_rwl.ExitWriteLock(); }
            }
        }

        public int GewichtEinerAntriebsachseKg
        {
            get { return m_GewichtEinerAntriebsachseKg; }
            set
            {
                try
                {
                    if (m_rwl == null)
                    {
                        m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                    }

                    bool bIsSet = false;
                    do
                    {
                        if (m_rwl.TryEnterWriteLock(LockTimeOut))
                            bIsSet = true;
                    } while (!bIsSet);
                    if (m_GewichtEinerAntriebsachseKg == value) return;

                    m_GewichtEinerAntriebsachseKg = value;
                    IncAenderungsNr();
                }
                finally { m_rwl.ExitWriteLock(); }
            }
        }

        public int DurchmesserAntriebsachsenCm
        {
            get { return m_DurchmesserAntriebsachsenCm; }
            set
            {
                try
                {
                    if (m_rwl == null)
                    {
                        m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                    }

                    bool bIsSet = false;
                    do
                    {
                        if (m_rwl.TryEnterWriteLock(LockTimeOut))
                            bIsSet = true;
                    } while (!bIsSet);
                    if (m_DurchmesserAntriebsachsenCm == value) return;

                    m_DurchmesserAntriebsachsenCm = value;
                    IncAenderungsNr();
                }
                finally { m_rwl.ExitWriteLock(); }
            }
        }

        public TuerenZustandType TuerenZustand
        {
            get { return m_TuerenZustand; }
            set
            {
                try
                {
                    if (m_rwl == null)
                    {
                        m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                    }

                    bool bIsSet = false;
                    do
                    {
                        if (m_rwl.TryEnterWriteLock(LockTimeOut))
                            bIsSet = true;
                    } while (!bIsSet);
                    if (m_TuerenZustand == value) return;

                    m_TuerenZustand = value;
                    IncAenderungsNr();
                }
                finally
                {
                    m_rwl.ExitWriteLock();
                }

            }
        }

        public bool PzbPruefen
        {
            get { return m_bPzbPruefen; }
            set
            {
                try
                {
                    if (m_rwl == null)
                    {
                        m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                    }

                    bool bIsSet = false;
                    do
                    {
                        if (m_rwl.TryEnterWriteLock(LockTimeOut))
                            bIsSet = true;
                    } while (!bIsSet);
                    if (m_bPzbPruefen == value) return;

                    m_bPzbPruefen = value;
                    IncAenderungsNr();
                }
                finally { m_rwl.ExitWriteLock(); }
            }
        }

        public bool SifaPruefen
        {
            get { return m_bSifaPruefen; }
            set
            {
                try
                {
                    if (m_rwl == null)
                    {
                        m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                    }

                    bool bIsSet = false;
                    do
                    {
                        if (m_rwl.TryEnterWriteLock(LockTimeOut))
                            bIsSet = true;
                    } while (!bIsSet);
                    if (m_bSifaPruefen == value) return;

                    m_bSifaPruefen = value;
                    IncAenderungsNr();
                }
                finally { m_rwl.ExitWriteLock(); }
            }
        }

        public bool PzbFreiQuittieren
        {
            get { return m_PzbFreiQuittieren; }
            set
            {
                try
                {
                    if (m_rwl == null)
                    {
                        m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                    }

                    bool bIsSet = false;
                    do
                    {
                        if (m_rwl.TryEnterWriteLock(LockTimeOut))
                            bIsSet = true;
                    } while (!bIsSet);
                    if (m_PzbFreiQuittieren == value) return;

                    m_PzbFreiQuittieren = value;
                    IncAenderungsNr();
                }
                finally { m_rwl.ExitWriteLock(); }
            }
        }

        public bool IndusiBremskurvenUeberwachung
        {
            get { return m_IndusiBremskurvenUeberwachung; }
            set
            {
                try
                {
                    if (m_rwl == null)
                    {
                        m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                    }

                    bool bIsSet = false;
                    do
                    {
                        if (m_rwl.TryEnterWriteLock(LockTimeOut))
                            bIsSet = true;
                    } while (!bIsSet);
                    if (m_IndusiBremskurvenUeberwachung == value) return;

                    m_IndusiBremskurvenUeberwachung = value;
                    IncAenderungsNr();
                }
                finally { m_rwl.ExitWriteLock(); }
            }
        }

        public bool SifaHaltRequest
        {
            get { return m_SifaHaltRequest; }
            set
            {
                try
                {
                    if (m_rwl == null)
                    {
                        m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                    }

                    bool bIsSet = false;
                    do
                    {
                        if (m_rwl.TryEnterWriteLock(LockTimeOut))
                            bIsSet = true;
                    } while (!bIsSet);
                    if (m_SifaHaltRequest == value) return;

                    m_SifaHaltRequest = value;
                    IncAenderungsNr();
                }
                finally { m_rwl.ExitWriteLock(); }
            }
        }

        public uint AntriebsdekoderAdresse
        {
            get { return m_AntriebsdekoderAdresse; }
            set
            {
                try
                {
                    if (m_rwl == null)
                    {
                        m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                    }

                    bool bIsSet = false;
                    do
                    {
                        if (m_rwl.TryEnterWriteLock(LockTimeOut))
                            bIsSet = true;
                    } while (!bIsSet);
                    if (m_AntriebsdekoderAdresse == value) return;

                    m_AntriebsdekoderAdresse = value;
                    IncAenderungsNr();
                }
                finally { m_rwl.ExitWriteLock(); }
            }
        }

        public IFahrzeugDekoder Antriebsdekoder
        {
            get
            {
                return m_Antriebsdekoder;
            }
            set
            {
                try
                {
                    if (m_rwl == null)
                    {
                        m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                    }

                    bool bIsSet = false;
                    do
                    {
                        if (m_rwl.TryEnterWriteLock(LockTimeOut))
                            bIsSet = true;
                    } while (!bIsSet);
                    // A null decoder is ignored, and so is a decoder with the same DekoderId, even
                    // if it is a different object.
                    if ((value != null) && (m_Antriebsdekoder == null || m_Antriebsdekoder.DekoderId != value.DekoderId))
                    {
                        m_Antriebsdekoder = value;
                        IncAenderungsNr();
                    }
                }
                finally { m_rwl.ExitWriteLock(); }
            }
        }

        public int[][] Einmessung1
        {
            get
            {
                try
                {
                    if (m_rwl == null)
                    {
                        m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                    }

                    bool bIsSet = false;
                    do
                    {
                        if (m_rwl.TryEnterReadLock(LockTimeOut))
                            bIsSet = true;
                    } while (!bIsSet);

                    return m_Einmessung1;
                }
                finally { m_rwl.ExitReadLock(); }

            }
            set
            {
                try
                {
                    if (m_rwl == null)
                    {
                        m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                    }

                    bool bIsSet = false;
                    do
                    {
                        if (m_rwl.TryEnterWriteLock(LockTimeOut))
                            bIsSet = true;
                    } while (!bIsSet);

                    // Unlike the other setters, this always counts a change, even for an equal or
                    // identical array.
                    m_Einmessung1 = value;
                    IncAenderungsNr();
                }
                finally
                {
                    m_rwl.ExitWriteLock();
                }
            }
        }

        public int[][] Einmessung2
        {
            get
            {
                try
                {
                    if (m_rwl == null)
                    {
                        m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                    }

                    bool bIsSet = false;
                    do
                    {
                        if (m_rwl.TryEnterReadLock(LockTimeOut))
                            bIsSet = true;
                    } while (!bIsSet);

                    return m_Einmessung2;
                }
                finally { m_rwl.ExitReadLock(); }
            }
            set
            {
                try
                {
                    if (m_rwl == null)
                    {
                        m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                    }

                    bool bIsSet = false;
                    do
                    {
                        if (m_rwl.TryEnterWriteLock(LockTimeOut))
                            bIsSet = true;
                    } while (!bIsSet);

                    // Always counts a change, like Einmessung1.
                    m_Einmessung2 = value;
                    IncAenderungsNr();
                }
                finally { m_rwl.ExitWriteLock(); }
            }
        }

        public bool MehrloesigeBremse
        {
            get { return m_MehrloesigeBremse; }
            set
            {
                try
                {
                    if (m_rwl == null)
                    {
                        m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                    }

                    bool bIsSet = false;
                    do
                    {
                        if (m_rwl.TryEnterWriteLock(LockTimeOut))
                            bIsSet = true;
                    } while (!bIsSet);
                    if (m_MehrloesigeBremse == value) return;

                    m_MehrloesigeBremse = value;
                    IncAenderungsNr();
                }
                finally { m_rwl.ExitWriteLock(); }
            }
        }

        public bool IsElektroTraktion
        {
            get
            {
                // Types not listed, and every non-electric type, return false.
                switch (TfzTyp)
                {
                    case TfzType.IceTriebkopf:
                    case TfzType.ElektroTfz:
                    case TfzType.ElektroTriebwagen:
                    case TfzType.UBahn:
                    case TfzType.SBahn:
                    case TfzType.Tram:
                    case TfzType.AkkuTfz:
                    case TfzType.Ice3StromrichterAntrieb:
                    case TfzType.IceTStromrichterAntrieb:
                        return true;
                    case TfzType.DieselTfz:
                    case TfzType.DampfTfz:
                    case TfzType.GasturbineTfz:
                    case TfzType.DieselTriebwagen:
                    case TfzType.Turmdrehwagen:
                    case TfzType.IndusiPruefwagen:
                    case TfzType.SchwerKleinwagen:
                    case TfzType.Kleinwagen:
                    case TfzType.Draisine:
                    case TfzType.Schienenbus:
                    case TfzType.SchleifTfz:
                    case TfzType.ZweiWegeBagger:
                    case TfzType.Unimog:
                    case TfzType.Gleisstopfmaschine:
                    case TfzType.UnkrautVernichtungsTfz:
                    case TfzType.SchneepflugTfz:
                    case TfzType.DampfSpeicherTfz:
                    case TfzType.Lokotraktor:
                    case TfzType.Fera:
                        return false;
                    default:
                        return false;
                }
            }
        }

        public bool IsDieselTraktion
        {
            get
            {
                // Steam, electric and Draisine return false; only the listed combustion types
                // return true.
                switch (TfzTyp)
                {
                    case TfzType.DieselTfz:
                    case TfzType.GasturbineTfz:
                    case TfzType.DieselTriebwagen:
                    case TfzType.Turmdrehwagen:
                    case TfzType.IndusiPruefwagen:
                    case TfzType.SchwerKleinwagen:
                    case TfzType.Kleinwagen:
                    case TfzType.Schienenbus:
                    case TfzType.SchleifTfz:
                    case TfzType.ZweiWegeBagger:
                    case TfzType.Unimog:
                    case TfzType.Gleisstopfmaschine:
                    case TfzType.UnkrautVernichtungsTfz:
                    case TfzType.SchneepflugTfz:
                    case TfzType.Lokotraktor:
                    case TfzType.Fera:
                        return true;
                    case TfzType.IceTriebkopf:
                    case TfzType.ElektroTfz:
                    case TfzType.DampfTfz:
                    case TfzType.ElektroTriebwagen:
                    case TfzType.UBahn:
                    case TfzType.SBahn:
                    case TfzType.Draisine:
                    case TfzType.Tram:
                    case TfzType.DampfSpeicherTfz:
                    case TfzType.AkkuTfz:
                    case TfzType.Ice3StromrichterAntrieb:
                    case TfzType.IceTStromrichterAntrieb:
                        return false;
                    default:
                        return false;
                }
            }
        }

        public bool IsDampfTraktion
        {
            get
            {
                // Only steam and steam-accumulator types count as steam traction.
                switch (TfzTyp)
                {
                    case TfzType.DampfTfz:
                    case TfzType.DampfSpeicherTfz:
                        return true;
                    case TfzType.IceTriebkopf:
                    case TfzType.ElektroTfz:
                    case TfzType.DieselTfz:
                    case TfzType.GasturbineTfz:
                    case TfzType.ElektroTriebwagen:
                    case TfzType.DieselTriebwagen:
                    case TfzType.UBahn:
                    case TfzType.SBahn:
                    case TfzType.Turmdrehwagen:
                    case TfzType.IndusiPruefwagen:
                    case TfzType.SchwerKleinwagen:
                    case TfzType.Kleinwagen:
                    case TfzType.Draisine:
                    case TfzType.Schienenbus:
                    case TfzType.SchleifTfz:
                    case TfzType.Tram:
                    case TfzType.ZweiWegeBagger:
                    case TfzType.Unimog:
                    case TfzType.Gleisstopfmaschine:
                    case TfzType.UnkrautVernichtungsTfz:
                    case TfzType.SchneepflugTfz:
                    case TfzType.AkkuTfz:
                    case TfzType.Ice3StromrichterAntrieb:
                    case TfzType.IceTStromrichterAntrieb:
                    case TfzType.Lokotraktor:
                    case TfzType.Fera:
                        return false;
                    default:
                        return false;
                }
            }
        }

        public bool SupportHalbeGeschwindigkeit
        {
            get { return m_SupportHalbeGeschwindigkeit; }
            set
            {
                try
                {
                    if (m_rwl == null)
                    {
                        m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                    }

                    bool bIsSet = false;
                    do
                    {
                        if (m_rwl.TryEnterWriteLock(LockTimeOut))
                            bIsSet = true;
                    } while (!bIsSet);
                    if (m_SupportHalbeGeschwindigkeit == value) return;

                    m_SupportHalbeGeschwindigkeit = value;
                    IncAenderungsNr();
                }
                finally { m_rwl.ExitWriteLock(); }
            }
        }

        /// <summary>
        /// fügt die Daten des Antriebes hinzu
        /// </summary>
        public void AddAntriebsdaten(
            int iMaxkmh,
            int iLeergewichtKg,
            int iAbstandPuffer1ErsteGfmAchseCm,
            int iAbstandPuffer2LetzteGfmAchseCm,
            int iMinKmh,
            int iWarmKmhSchneller,
            int iMaxZuglaengeCm,
            int iMaxAnhaengeLastKg,
            int iSummeAchsgewichtAlleAntriebsachsenKg,
            int iSummeAchsgewichtAlleNichtAntriebsachsenKg,
            bool bAnhaengeLastBeruecksichtigen,
            bool bMotorLaeuft,
            int iKraftstoffBehaelterVolumen,
            int iKraftstoffBedarfLeerlauf,
            int iKraftstoffBedarfMinPro100Km,
            int iKraftstoffBedarfMaxPro100Km,
            int iMaxTreibachszugkraftKn,
            double dWirkungsgradMax,
            double dWirkungsgradMin,
            bool bAutomatischerZugkraftreglerAfbVorhanden,
            FahrtRichtung aktFahrtrichtung,
            TuerenZustandType tuerenzustand,
            bool supportHalbeGeschwindigkeit,
            int iKraftstoffBehaelterIststand,
            int iSandBehaelterIststand,
            int iSandBehaelterVolumen,
            int iWasserBehaelterVolumen,
            int iWasserBehaelterIststand,
            int iWasserBedarfMinPro100Km,
            int iWasserBedarfMaxPro100Km,
            int iSandVerbrauchProMin)
        {
            try
            {
                if (m_rwl == null)
                {
                    m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                }

                bool bIsSet = false;
                do
                {
                    if (m_rwl.TryEnterWriteLock(LockTimeOut))
                        bIsSet = true;
                } while (!bIsSet);

                // The bulk Add methods overwrite fields without calling IncAenderungsNr, so
                // loading data does not count as a change.
                m_maxkmh = iMaxkmh;
                m_Leergewicht_kg = iLeergewichtKg;
                m_AbstandPuffer1_ErsteGfmAchse_cm = iAbstandPuffer1ErsteGfmAchseCm;
                m_AbstandPuffer2_LetzteGfmAchse_cm = iAbstandPuffer2LetzteGfmAchseCm;
                m_MinKmh = iMinKmh;
                m_WarmKmhSchneller = iWarmKmhSchneller;
                m_MaxZuglaenge_cm = iMaxZuglaengeCm;
                m_MaxAnhaengeLast_kg = iMaxAnhaengeLastKg;
                m_SummeAchsgewichtAlleAntriebsachsen_kg = iSummeAchsgewichtAlleAntriebsachsenKg;
                m_SummeAchsgewichtAlleNichtAntriebsachsen_kg = iSummeAchsgewichtAlleNichtAntriebsachsenKg;
                m_AnhaengeLastBeruecksichtigen = bAnhaengeLastBeruecksichtigen;
                m_MotorLaeuft = bMotorLaeuft;
                m_KraftstoffBehaelterVolumen = iKraftstoffBehaelterVolumen;
                m_KraftstoffBedarf_Leerlauf = iKraftstoffBedarfLeerlauf;
                m_KraftstoffBedarfMin_pro_100km = iKraftstoffBedarfMinPro100Km;
                m_KraftstoffBedarfMax_pro_100km = iKraftstoffBedarfMaxPro100Km;
                m_MaxTreibachszugkraft_kN = iMaxTreibachszugkraftKn;
                m_WirkungsgradMax = dWirkungsgradMax;
                m_WirkungsgradMin = dWirkungsgradMin;
                m_AutomatischerZugkraftreglerAfbVorhanden = bAutomatischerZugkraftreglerAfbVorhanden;
                m_AktFahrtrichtung = aktFahrtrichtung;
                m_TuerenZustand = tuerenzustand;
                m_SupportHalbeGeschwindigkeit = supportHalbeGeschwindigkeit;
                m_KraftstoffBehaelterIststand = iKraftstoffBehaelterIststand;
                m_SandBehaelterIststand = iSandBehaelterIststand;
                m_SandBehaelterVolumen = iSandBehaelterVolumen;
                m_WasserBehaelterVolumen = iWasserBehaelterVolumen;
                m_WasserBehaelterIststand = iWasserBehaelterIststand;
                m_WasserBedarfMin_pro_100km = iWasserBedarfMinPro100Km;
                m_WasserBedarfMax_pro_100km = iWasserBedarfMaxPro100Km;
                m_SandVerbrauchProMin = iSandVerbrauchProMin;
            }
            finally { m_rwl.ExitWriteLock(); }
        }

        /// <summary>
        /// Getriebedaten hinzufügen
        /// </summary>
        public void AddGetriebedaten(double dGetriebekonstante, int iSchaltMinDrehzahl, int iSchaltMaxDrehzahl, int iLeerlaufDrehzahl, int iSchaltverzoegerung100Ms, int[] stufen)
        {
            try
            {
                if (m_rwl == null)
                {
                    m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                }

                bool bIsSet = false;
                do
                {
                    if (m_rwl.TryEnterWriteLock(LockTimeOut))
                        bIsSet = true;
                } while (!bIsSet);

                m_Getriebekonstante = dGetriebekonstante;
                m_SchaltMinDrehzahl = iSchaltMinDrehzahl;
                m_SchaltMaxDrehzahl = iSchaltMaxDrehzahl;
                m_LeerlaufDrehzahl = iLeerlaufDrehzahl;
                m_Schaltverzoegerung100Ms = iSchaltverzoegerung100Ms;
                m_GetriebeStufen = stufen;
            }
            finally { m_rwl.ExitWriteLock(); }
        }

        /// <summary>
        /// Bremsendaten hinzufügen
        /// </summary>
        public void AddBremsenDaten(
            bool bMehrloesigeBremse,
            NotbremsverhaltenType notbremsverhalten,
            bool bBremszylinderZeitenBeruecksichtigen,
            BremsstellungType bremsstellung,BremsstellungType[] bremsstellungen,
            int iBremszylinderFuellzeitG,
            int iBremszylinderLoesezeitG,
            int iBremszylinderFuellzeitP,
            int iBremszylinderLoesezeitP,
            int iBremszylinderFuellzeitP2,
            int iBremszylinderLoesezeitP2,
            int iBremszylinderFuellzeitR,
            int iBremszylinderLoesezeitR,
            int iBremszylinderFuellzeitRsev,
            int iBremszylinderLoesezeitRsev,
            string strMagnetschienenbremseMgId,
            int iMagnetschienenbremseMgMaxBremsleistungKn,
            string strWirbelstrombremseWbId,
            int iWirbelstrombremseWbMaxBremsleistungKn,
            string strElektrodynamischebremseEdId,
            int iElektrodynamischebremseEdMaxBremsleistungKn,
            string strPneumatischebremseHlId,
            int iPneumatischebremseHlMaxBremsleistungLeerKn,
            string strElektropneumatischebremseEpId,
            int iElektropneumatischebremseEpMaxBremsleistungLeerKn,
            int iBremsgewichtGLeer,
            int iBremsgewichtPLeer,
            int iBremsgewichtRLeer,
            int iBremsgewichtP2Leer,
            int iBremsgewichtRsevLeer,
            int iBremsgewichtMg,
            int iBremsgewichtWb,
            int iBremsgewichtEd,
            int iKompressorLeistungLiterProMin,
            int iHauptluftBehaelterVolumenLiter,
            int iBremszylinderGroesse)
        {
            try
            {
                if (m_rwl == null)
                {
                    m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                }

                bool bIsSet = false;
                do
                {
                    if (m_rwl.TryEnterWriteLock(LockTimeOut))
                        bIsSet = true;
                } while (!bIsSet);

                m_MehrloesigeBremse = bMehrloesigeBremse;
                m_Notbremsverhalten = notbremsverhalten;
                m_BremszylinderZeitenBeruecksichtigen = bBremszylinderZeitenBeruecksichtigen;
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
                m_PneumatischebremseHlMaxBremsleistungLeer_kN = iPneumatischebremseHlMaxBremsleistungLeerKn;
                m_ElektropneumatischebremseEpId = strElektropneumatischebremseEpId;
                m_ElektropneumatischebremseEpMaxBremsleistungLeer_kN = iElektropneumatischebremseEpMaxBremsleistungLeerKn;
                m_Bremsgewicht_G_Leer = iBremsgewichtGLeer;
                m_Bremsgewicht_P_Leer = iBremsgewichtPLeer;
                m_Bremsgewicht_R_Leer = iBremsgewichtRLeer;
                m_Bremsgewicht_P2_Leer = iBremsgewichtP2Leer;
                m_Bremsgewicht_RSEV_Leer = iBremsgewichtRsevLeer;
                m_BremsgewichtMg = iBremsgewichtMg;
                m_BremsgewichtWb = iBremsgewichtWb;
                m_BremsgewichtEd = iBremsgewichtEd;
                m_KompressorLeistungLiterProMin = iKompressorLeistungLiterProMin;
                m_HauptluftBehaelterVolumenLiter = iHauptluftBehaelterVolumenLiter;
                m_BremszylinderGroesse = iBremszylinderGroesse;
                m_Bremsstellung = bremsstellung;
            }
            finally { m_rwl.ExitWriteLock(); }
        }

        /// <summary>
        /// Achsdaten hinzufügen
        /// </summary>
        public void AddAchsdaten(
            int iNichtAntriebsAchsen,
            int iGewichtEinerNichtAntriebsachseKg,
            int iDurchmesserNichtAntriebsachsenCm,
            int iAntriebsAchsen,
            int iGewichtEinerAntriebsachseKg,
            int iDurchmesserAntriebsachsenCm)
        {
            try
            {
                if (m_rwl == null)
                {
                    m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                }

                bool bIsSet = false;
                do
                {
                    if (m_rwl.TryEnterWriteLock(LockTimeOut))
                        bIsSet = true;
                } while (!bIsSet);

                m_NichtAntriebsAchsen = iNichtAntriebsAchsen;
                m_GewichtEinerNichtAntriebsachseKg = iGewichtEinerNichtAntriebsachseKg;
                m_DurchmesserNichtAntriebsachsenCm = iDurchmesserNichtAntriebsachsenCm;
                m_AntriebsAchsen = iAntriebsAchsen;
                m_GewichtEinerAntriebsachseKg = iGewichtEinerAntriebsachseKg;
                m_DurchmesserAntriebsachsenCm = iDurchmesserAntriebsachsenCm;
            }
            finally { m_rwl.ExitWriteLock(); }
        }

        /// <summary>
        /// Kupplungsdaten hinzufügen
        /// </summary>
        public void AddKupplungsdaten(
            int iKupplungNr,
            KupplungZustandType kupplungZustand,
            string strDekoderRefT4T,
            string strDekoderRefFkt,
            string strDekoderRef,
            int iDekoderAdresse,
            int iDekoderAusgang,
            KupplungBezeichnungType kupplungBezeichnung,
            int iT4TId,
            string strHersteller,
            ZughakenType zughakenTyp)
        {
            try
            {
                if (m_rwl == null)
                {
                    m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                }

                bool bIsSet = false;
                do
                {
                    if (m_rwl.TryEnterWriteLock(LockTimeOut))
                        bIsSet = true;
                } while (!bIsSet);

                // Coupling numbers other than 1 and 2 are ignored without error.
                if (iKupplungNr == 1)
                {
                    m_Kupplung1 = new Kupplung(kupplungZustand, strDekoderRefT4T, strDekoderRefFkt, strDekoderRef, iDekoderAdresse, iDekoderAusgang, kupplungBezeichnung, iT4TId, strHersteller, zughakenTyp);
                    m_Kupplung1.Fahrzeug = this;
                }
                else if (iKupplungNr == 2)
                {
                    m_Kupplung2 = new Kupplung(kupplungZustand, strDekoderRefT4T, strDekoderRefFkt, strDekoderRef, iDekoderAdresse, iDekoderAusgang, kupplungBezeichnung, iT4TId, strHersteller, zughakenTyp);
                    m_Kupplung2.Fahrzeug = this;
                }
            }
            finally { m_rwl.ExitWriteLock(); }
        }

        /// <summary>
        /// Heizungsdaten hinzufügen
        /// </summary>
        public void AddHeizung(bool bHeizungZustand, int iHeizungLeistung)
        {
            try
            {
                if (m_rwl == null)
                {
                    m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                }

                bool bIsSet = false;
                do
                {
                    if (m_rwl.TryEnterWriteLock(LockTimeOut))
                        bIsSet = true;
                } while (!bIsSet);

                m_HeizungZustand = bHeizungZustand;
                m_HeizungLeistung = iHeizungLeistung;
            }
            finally { m_rwl.ExitWriteLock(); }
        }

        /// <summary>
        /// 3D-Darstellung hinzufügen
        /// </summary>
        public void AddDarstellung(string strMeshdatei)
        {
            try
            {
                if (m_rwl == null)
                {
                    m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                }

                bool bIsSet = false;
                do
                {
                    if (m_rwl.TryEnterWriteLock(LockTimeOut))
                        bIsSet = true;
                } while (!bIsSet);

                m_Meshdatei = strMeshdatei;
            }
            finally { m_rwl.ExitWriteLock(); }
        }

        /// <summary>
        /// fügt die Daten des 1. oder 2. Stromabnehmers hinzu
        /// </summary>
        public override void AddStromabnehmer(
            int iNr,
            StromaufnahmeType stromaufnahme,
            StromsystemType stromsystem,
            StromsystemType[] stromsysteme,
            StromabnehmerStellungType stromabnehmerStellung,
            bool bHauptschalterZustand,
            int iDekoderAusgang,
            int iDekoderAdresse,
            string strDekoder,
            string strDekoderFkt)
        {
            try
            {
                if (m_rwl == null)
                {
                    m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                }

                bool bIsSet = false;
                do
                {
                    if (m_rwl.TryEnterWriteLock(LockTimeOut))
                        bIsSet = true;
                } while (!bIsSet);

                // The current collection and system are set even when iNr is neither 1 nor 2.
                if (iNr == 1)
                {
                    m_Stromabnehmer1 = new Stromabnehmer(stromsysteme,
                        stromabnehmerStellung,
                        bHauptschalterZustand,
                        iDekoderAusgang,
                        iDekoderAdresse,
                        strDekoder,
                        strDekoderFkt);
                    m_Stromabnehmer1.Fahrzeug = this;
                }
                else if (iNr == 2)
                {
                    m_Stromabnehmer2 = new Stromabnehmer(stromsysteme,
                        stromabnehmerStellung,
                        bHauptschalterZustand,
                        iDekoderAusgang,
                        iDekoderAdresse,
                        strDekoder,
                        strDekoderFkt);
                    m_Stromabnehmer2.Fahrzeug = this;
                }

                m_Stromaufnahme = stromaufnahme;
                m_Stromsystem = stromsystem;
            }
            finally { m_rwl.ExitWriteLock(); }
        }



        /// <summary>
        /// fügt die Beleuchtungsdaten hinzu
        /// </summary>
        public void AddBeleuchtung(

            IBeleuchtung innenbeleuchtung,
            IBeleuchtung zugschluss1,
            IBeleuchtung zugschluss2,
            IBeleuchtung abblendlicht1,
            IBeleuchtung abblendlicht2,
            IBeleuchtung fernlicht1,
            IBeleuchtung fernlicht2,
            IBeleuchtung parklicht1,
            IBeleuchtung parklicht2,
            LichtZustandType beleuchtungZustand1,
            LichtZustandType beleuchtungZustand2,
            int iHelligkeitInnenbeleuchtung)
        {
            try
            {

                bool bIsSet = false;
                do
                {
                    if (m_rwl == null)
                    {
                        m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                    }

                    if (m_rwl.TryEnterWriteLock(LockTimeOut))
                        bIsSet = true;
                } while (!bIsSet);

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

                // Re-points all newly assigned parts to this vehicle. The recursive lock lets this
                // run while the write lock is held.
                ActualizeInternalReferences();
            }
            finally { m_rwl.ExitWriteLock(); }
        }

        public void AddPzb(bool bPzbPruefen, bool bPzbFreiQuittieren, bool bBremskurvenUeberwachung, bool bSifaPruefen)
        {
            try
            {

                bool bIsSet = false;
                do
                {
                    if (m_rwl == null)
                    {
                        m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                    }

                    if (m_rwl.TryEnterWriteLock(LockTimeOut))
                        bIsSet = true;
                } while (!bIsSet);

                m_bPzbPruefen = bPzbPruefen;
                m_bSifaPruefen = bSifaPruefen;
                m_PzbFreiQuittieren = bPzbFreiQuittieren;
                m_IndusiBremskurvenUeberwachung = bBremskurvenUeberwachung;
            }
            finally { m_rwl.ExitWriteLock(); }
        }

        public void AddAntriebsdekoder(uint iDekoderAdresse, IFahrzeugDekoder dekoder, int[][] einmessung1, int[][] einmessung2)
        {
            try
            {

                bool bIsSet = false;
                do
                {
                    if (m_rwl == null)
                    {
                        m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                    }

                    if (m_rwl.TryEnterWriteLock(LockTimeOut))
                        bIsSet = true;
                } while (!bIsSet);

                m_AntriebsdekoderAdresse = iDekoderAdresse;
                m_Antriebsdekoder = dekoder;
                // The outer arrays are copied shallowly; a null argument clears the calibration.
                if (einmessung1 != null) m_Einmessung1 = (int[][])einmessung1.Clone();
                else m_Einmessung1 = null;
                if (einmessung2 != null) m_Einmessung2 = (int[][])einmessung2.Clone();
                else m_Einmessung2 = null;
            }
            finally { m_rwl.ExitWriteLock(); }
        }

        public int Tfz1Tfz2
        {
            get { return m_tfz1Tfz2; }
            // Set without the lock and without counting a change.
            set
            {
                m_tfz1Tfz2 = value;
            }
        }

        public int VorsignalAbstandCm
        {
            get { return m_VorsignalAbstand_cm; }
            // Set without the lock and without counting a change. A MassStab that is already built
            // keeps the old distance.
            set
            {
                m_VorsignalAbstand_cm = value;
            }
        }

        public double ZeitFaktor
        {
            get
            {
                // The getter creates the lock when it is still null, so this property can be read
                // before any setter has run.
                if (m_rwl == null)
                {
                    m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                }

                try
                {
                    bool bIsSet = false;
                    do
                    {
                        if (m_rwl.TryEnterReadLock(LockTimeOut))
                            bIsSet = true;
                    } while (!bIsSet);

                    return m_ZeitFaktor;
                }
                finally { m_rwl.ExitReadLock(); }
            }
            set
            {
                if (m_rwl == null)
                {
                    m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                }

                try
                {

                    bool bIsSet = false;
                    do
                    {
                        if (m_rwl.TryEnterWriteLock(LockTimeOut))
                            bIsSet = true;
                    } while (!bIsSet);
                    if (m_ZeitFaktor.Equals(value)) return;

                    m_ZeitFaktor = value;
                    IncAenderungsNr();
                }
                finally { m_rwl.ExitWriteLock(); }
            }
        }

        /// <summary>
        /// Luftkompressorleistung in Liter pro Minute
        /// </summary>
        public int KompressorLeistungLiterProMin
        {
            get { return m_KompressorLeistungLiterProMin; }
            set
            {
                try
                {

                    bool bIsSet = false;
                    do
                    {
                        if (m_rwl == null)
                        {
                            m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                        }

                        if (m_rwl.TryEnterWriteLock(LockTimeOut))
                            bIsSet = true;
                    } while (!bIsSet);

                    if (m_KompressorLeistungLiterProMin.Equals(value)) return;

                    m_KompressorLeistungLiterProMin = value;
                    IncAenderungsNr();
                }
                finally { m_rwl.ExitWriteLock(); }
            }
        }

        /// <summary>
        /// Haptluftbehälter in Liter
        /// </summary>
        public int HauptluftBehaelterVolumenLiter
        {
            get { return m_HauptluftBehaelterVolumenLiter; }
            set
            {
                try
                {
                    bool bIsSet = false;
                    do
                    {
                        if (m_rwl == null)
                        {
                            m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                        }
                        if (m_rwl.TryEnterWriteLock(LockTimeOut))
                            bIsSet = true;
                    } while (!bIsSet);

                    if (m_HauptluftBehaelterVolumenLiter.Equals(value)) return;

                    m_HauptluftBehaelterVolumenLiter = value;
                    IncAenderungsNr();
                }
                finally { m_rwl.ExitWriteLock(); }
            }
        }

        public MassStab MassStab
        {
            get
            {
                // Built lazily on first access from the track gauge and the advance-signal
                // distance of that moment. Later changes to VorsignalAbstandCm do not rebuild it.
                // The field is not serialized, so it is rebuilt after deserialization.
                if (m_MassStab == null) m_MassStab = new MassStab(m_spurbreiteType, m_VorsignalAbstand_cm);
                return m_MassStab;
            }
        }

        public void AddAntriebsDekoderFunktion(IDekoderFunktion dekoderFunktion)
        {
            try
            {

                bool bIsSet = false;
                do
                {
                    if (m_rwl == null)
                    {
                        m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                    }

                    if (m_rwl.TryEnterWriteLock(LockTimeOut))
                        bIsSet = true;
                } while (!bIsSet);

                // The function is re-owned by this vehicle before it is stored.
                dekoderFunktion.Fahrzeug = this;
                // Remove before Add makes this a replace: a function with an existing KeyId
                // overwrites the old one instead of throwing.
                m_htAntriebsDekoderFunktionen.Remove(dekoderFunktion.KeyId);
                m_htAntriebsDekoderFunktionen.Add(dekoderFunktion.KeyId, dekoderFunktion);
            }
            finally { m_rwl.ExitWriteLock(); }
        }

        public IDekoderFunktion[] GetAlleAntriebsDekoderFunktionen()
        {
            try
            {
                if (m_rwl == null)
                {
                    m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                }

                bool bIsSet = false;
                do
                {
                    if (m_rwl.TryEnterReadLock(LockTimeOut))
                        bIsSet = true;
                } while (!bIsSet);

                // Returns a snapshot array, so callers can enumerate it without holding the lock.
                var htReturn = new List<IDekoderFunktion>();
                foreach (var element in m_htAntriebsDekoderFunktionen)
                    htReturn.Add(element.Value);
                return htReturn.ToArray();
            }
            finally { m_rwl.ExitReadLock(); }
        }
        public IDekoderFunktion GetAntriebsDekoderFunktion(int funktionsTaste)
        {
            if (m_rwl == null)
            {
                m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
            }

            try
            {
                bool bIsSet = false;
                do
                {
                    if (m_rwl.TryEnterReadLock(LockTimeOut))
                        bIsSet = true;
                } while (!bIsSet);

                foreach (var dekoderFunktion in m_htAntriebsDekoderFunktionen)
                {
                    var df = dekoderFunktion.Value;
                    // Returns the first function with this key in dictionary order; null when none
                    // matches.
                    if (df != null && df.Funktionstaste == funktionsTaste) return df;
                }
                return null;
            }
            finally { m_rwl.ExitReadLock(); }
        }

        /// <summary>
        /// Prüfung, ob der Antriebsdekoder über eine Zugschluss-Funktion bzw. -Dekoderfunktion verfügt
        /// </summary>
        public bool ZugschlussFunktionExist
        {
            get
            {
                if (m_rwl == null)
                {
                    m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                }

                try
                {
                    bool bIsSet = false;
                    do
                    {
                        if (m_rwl.TryEnterReadLock(LockTimeOut))
                            bIsSet = true;
                    } while (!bIsSet);

                    foreach (var dekoderFunktion in m_htAntriebsDekoderFunktionen)
                    {
                        var df = dekoderFunktion.Value;
                        // True if either tail-light function exists. The first match is enough.
                        if (df != null && (df.Funktion == DekoderFunktionsType.Zugschluss1 ||
                                           df.Funktion == DekoderFunktionsType.Zugschluss2))
                            return true; // jeweils hier return, wenn für Zustand 2 ebenfalls eine Zugschlussfunktion vorhanden ist
                    }
                    return false;
                }
                finally { m_rwl.ExitReadLock(); }
            }
        }

        /// <summary>
        /// Der Wert der Funktionstaste in der Dekderkommunikation wird geprüft und entsprechend gesetzt
        /// </summary>
        public void SetzeZuschlussFunktionFtWerte()
        {
            if (m_rwl == null)
            {
                m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
            }

            try
            {
                bool bIsSet = false;
                do
                {
                    if (m_rwl.TryEnterReadLock(LockTimeOut))
                        bIsSet = true;
                } while (!bIsSet);

                // Runs under the read lock only, because it changes the instance's FtWerte and not
                // this vehicle's fields.
                foreach (var dekoderFunktion in m_htAntriebsDekoderFunktionen)
                {
                    var df = dekoderFunktion.Value;
                    if (df != null && df.Funktion == DekoderFunktionsType.Zugschluss1)
                    {
                        if (BeleuchtungZustand1 == LichtZustandType.Zugschluss)
                        {
                            // Each function key owns one bit of FtWerte. For example, key 3 gives
                            // mask 8 (binary 1000), which is OR-ed in here. C# uses only the low
                            // five bits of an int shift count, so key 32 would hit bit 0.
                            int i = (1 << df.Funktionstaste);
                            // den einzelnen Wert hinzufügen
                            TriebfahrzeugInstanz.FtWerte = TriebfahrzeugInstanz.FtWerte | i;
                        }
                        else
                        {
                            // Clears only this key's bit. For key 3, ~8 keeps every other bit
                            // unchanged.
                            int i = ~(1 << df.Funktionstaste);
                            // den einzelnen Wert entfernen
                            TriebfahrzeugInstanz.FtWerte = TriebfahrzeugInstanz.FtWerte & i;
                        }
                    }

                    if (df != null && df.Funktion == DekoderFunktionsType.Zugschluss2)
                    {
                        // das gilt für den Zugschlusszustand 2
                        if (BeleuchtungZustand2 == LichtZustandType.Zugschluss)
                        {
                            int i = (1 << df.Funktionstaste);
                            // den einzelnen Wert hinzufügen
                            TriebfahrzeugInstanz.FtWerte = TriebfahrzeugInstanz.FtWerte | i;
                        }
                        else
                        {
                            int i = ~(1 << df.Funktionstaste);
                            // den einzelnen Wert entfernen
                            TriebfahrzeugInstanz.FtWerte = TriebfahrzeugInstanz.FtWerte & i;
                        }
                    }
                }
            }
            finally { m_rwl.ExitReadLock(); }
        }

        /// <summary>
        /// setzt die Fahrstufe entsprechend der maximalen Fahrstufe
        /// </summary>
        /// <param name="fahrstufe">die einzustellende Fahrstufe</param>
        public void SetFahrstufe(int fahrstufe)
        {
            // Passes false where SetVIst passes true for the same call. Antriebsdekoder must be
            // set.
            TriebfahrzeugInstanz.SetFahrstufe(fahrstufe, Antriebsdekoder.MaxFahrstufen, false);
        }

        /// <summary>
        /// liefert die im Fahrzeug eingestellte Fahrgeschwindigkeit zurück
        /// </summary>
        /// <returns>Instanzwert des der Fahrgeschwindigkeit entsprechenden Decoderwertes</returns>
        public int AktuelleFahrstufe
        {
            get
            {
                return TriebfahrzeugInstanz.AktuelleFahrstufe;
            }
        }

        /// <summary>
        /// Geräusch zu DekoderFunktionsTaste holen
        /// </summary>
        /// <param name="funktionsTaste">Funktionstaste</param>
        /// <returns>null; wenn nicht gefunden</returns>
        public ISound GetSoundDekoderFunktion(int funktionsTaste)
        {
            try
            {
                if (m_rwl == null)
                {
                    m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                }

                bool bIsSet = false;
                do
                {
                    if (m_rwl.TryEnterReadLock(LockTimeOut))
                        bIsSet = true;
                } while (!bIsSet);

                // Announcements are searched before noises; the first sound with the key wins.
                foreach (var sound in m_htDurchsagen)
                {
                    ISound durchsage = sound.Value;
                    if (durchsage.Funktionstaste == funktionsTaste) return durchsage;
                }
                foreach (var sounds in m_htGeraeusche)
                {
                    ISound durchsage = sounds.Value;
                    if (durchsage.Funktionstaste == funktionsTaste) return durchsage;
                }
                return null;
            }
            finally { m_rwl.ExitReadLock(); }
        }

        public double GetMassStabZeit(out double minValue, out double maxValue)
        {
            if (Simulation)
            {
                // The time per logical km is the inverse of ZeitFaktor and is clamped to the scale
                // limits. For example, ZeitFaktor 4 gives 0.25, then it is raised to minValue if
                // below it or cut to maxValue if above it. ZeitFaktor 0 gives +Infinity, which
                // clamps to maxValue.
                double dZeitProKm = 1d / ZeitFaktor; // 1 logischer Km / (X/ZeitFaktor Minuten)
                minValue = MassStab.MassStabSpurbreite;
                maxValue = MassStab.MassStabWeg;
                dZeitProKm = dZeitProKm < minValue ? minValue : dZeitProKm;
                dZeitProKm = dZeitProKm > maxValue ? maxValue : dZeitProKm;
                return dZeitProKm;
            }
            else
            {
                // Outside simulation the scale time is fixed, so min and max equal the returned
                // value.
                double dZeitProKm = MassStab.MassStabZeit;
                minValue = dZeitProKm;
                maxValue = dZeitProKm;
                return dZeitProKm;
            }
        }
    }
}
