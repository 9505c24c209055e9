/*
 * Describes a traction vehicle on top of IFahrzeug: drive, gearbox, brake, axle, coupling,
 * lighting, tank and decoder-calibration data, plus current direction, speed and step. Bulk data
 * arrives through the Add methods, whose parameter names match many of the properties.
 * AktFahrtrichtung, MassStab and AktuelleFahrstufe are read-only, and direction is set through
 * SetAktFahrtrichtung.
 */
using System;

namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
    public interface ITriebfahrzeug : IFahrzeug, ICloneable
    {
        TfzType TfzTyp { get; set; }

        bool Eingemessen { get; set; }

        int MinKmh { get; set; }
        int WarmKmhSchneller { get; set; }
        int MaxZuglaengeCm { get; set; }
        int MaxAnhaengeLastKg { get; set; }
        int SummeAchsgewichtAlleAntriebsachsenKg { get; set; }
        int SummeAchsgewichtAlleNichtAntriebsachsenKg { get; set; }
        bool AnhaengeLastBeruecksichtigen { get; set; }

        bool MotorLaeuft { get; set; }

        int KraftstoffBehaelterVolumen { get; set; }
        double KraftstoffBehaelterIststand { get; set; }
        int KraftstoffBedarfLeerlauf { get; set; }
        int KraftstoffBedarfMinPro100Km { get; set; } // bei Vmax*0.7
        int KraftstoffBedarfMaxPro100Km { get; set; } // bei Vmax*1.0

        double SandBehaelterIststand { get; set; }
        int SandBehaelterVolumen { get; set; }
        int SandVerbrauchProMin { get; set; }

        int WasserBehaelterVolumen { get; set; }
        int WasserBedarfMinPro100Km { get; set; } // bei Vmax*0.7
        int WasserBedarfMaxPro100Km { get; set; } // bei Vmax*1.0
        double WasserBehaelterIststand { get; set; }

        int MaxTreibachszugkraftKn { get; set; }
        double WirkungsgradMax { get; set; }
        double WirkungsgradMin { get; set; }


        bool AutomatischerZugkraftreglerAfbVorhanden { get; set; }
        /// <summary>
        /// force is false when omitted. This method and AddAntriebsdaten are the only members of
        /// this interface that accept a FahrtRichtung.
        /// </summary>
        void SetAktFahrtrichtung(FahrtRichtung value, IZugdaten zugdaten, bool force = false);

        FahrtRichtung AktFahrtrichtung { get; }

        double Getriebekonstante { get; set; }
        int SchaltMinDrehzahl { get; set; }
        int SchaltMaxDrehzahl { get; set; }
        int LeerlaufDrehzahl { get; set; }
        int Schaltverzoegerung100Ms { get; set; }
        int[] GetriebeStufen { get; set; }

        NotbremsverhaltenType Notbremsverhalten { get; set; }
        bool BremszylinderZeitenBeruecksichtigen { get; set; }

        int AntriebsAchsen { get; set; }
        int GewichtEinerAntriebsachseKg { get; set; }
        int DurchmesserAntriebsachsenCm { get; set; }


        TuerenZustandType TuerenZustand { get; set; }

        bool PzbPruefen { get; set; }
        bool PzbFreiQuittieren { get; set; }
        bool IndusiBremskurvenUeberwachung { get; set; }


        bool SifaHaltRequest { get; set; }

        uint AntriebsdekoderAdresse { get; set; }
        IFahrzeugDekoder Antriebsdekoder { get; set; }

        /// <summary>
        /// These are jagged arrays, so each inner array may have its own length. AddAntriebsdekoder
        /// takes a uint, an IFahrzeugDekoder and two arrays of this type, which matches the types
        /// of AntriebsdekoderAdresse, Antriebsdekoder, Einmessung1 and Einmessung2.
        /// </summary>
        int[][] Einmessung1 { get; set; }
        int[][] Einmessung2 { get; set; }
        bool MehrloesigeBremse { get; set; }

        bool IsElektroTraktion { get; }
        bool IsDieselTraktion { get; }
        bool IsDampfTraktion { get; }
        bool SupportHalbeGeschwindigkeit { get; set; }

        /// <summary>
        /// Both speed calls take an explicit GeschwindigkeitEinheit, so callers give the unit every
        /// time.
        /// </summary>
        void SetVIst(double value, GeschwindigkeitEinheit einheit);
        double GetVIst(GeschwindigkeitEinheit einheit);

        /// <summary>
        /// Takes 31 positional parameters with long runs of adjacent ints, so swapping two of them
        /// still compiles. The prefixes i, d and b match int, double and bool. The three Iststand
        /// parameters are int while the Iststand properties are double. Sand passes Iststand before
        /// Volumen, but water passes Volumen before Iststand.
        /// </summary>
        void AddAntriebsdaten(int iMaxkmh, int iLeergewichtKg, int iAbstandPuffer1ErsteGfmAchseCm, int iAbstandPuffer2LetzteGfmAchseCm,
            int iMinKmh, int iWarmKmhSchneller, int iMaxZuglaengeCm, int iMaxAnhaengeLastKg, int iSummeAchsgewichtAlleAntriebsachsenKg, int iSummeAchsgewichtAlleNichtAntriebsachsenKg,
            bool bAnhaengeLastBeruecksichtigen, bool bMotorLaeuft, int iKraftstoffBehaelterVolumen,
            int iKraftstoffBedarfLeerlauf, int iKraftstoffBedarfMinPro100Km, int iKraftstoffBedarfMaxPro100Km, int iMaxTreibachszugkraftKn,
            double dWirkungsgradMax, double dWirkungsgradMin, bool bAutomatischerZugkraftreglerAfbVorhanden,
             FahrtRichtung aktFahrtrichtung,
            TuerenZustandType tuerenzustand, bool supportHalbeGeschwindigkeit,
            int iKraftstoffBehaelterIststand, int iSandBehaelterIststand, int iSandBehaelterVolumen,
            int iWasserBehaelterVolumen, int iWasserBehaelterIststand, int iWasserBedarfMinPro100Km, int iWasserBedarfMaxPro100Km, int iSandVerbrauchProMin);
        void AddGetriebedaten(double dGetriebekonstante, int iSchaltMinDrehzahl, int iSchaltMaxDrehzahl, int iLeerlaufDrehzahl,
            int iSchaltverzoegerung100Ms, int[] stufen);
        /// <summary>
        /// Fill and release times come in pairs, in the order G, P, P2, R, Rsev, but the five empty
        /// brake weights use the order G, P, R, P2, Rsev. Each of Mg, Wb, Ed, Hl and Ep gets a
        /// string id followed by an int maximum, and Hl and Ep take only a Leer value here. Since
        /// these are nearly all ints, a wrong order compiles silently.
        /// </summary>
        void AddBremsenDaten(bool bMehrloesigeBremse, NotbremsverhaltenType notbremsverhalten, bool bBremszylinderZeitenBeruecksichtigen,
            BremsstellungType bremsstellung, BremsstellungType[] bremsstellungen, int iBremszylinderFuellzeitG, int iBremszylinderLoesezeitG, int iBremszylinderFuellzeitP, int iBremszylinderLoesezeitP, int iBremszylinderFuellzeitP2, int iBremszylinderLoesezeitP2,
            int iBremszylinderFuellzeitR, int iBremszylinderLoesezeitR, int iBremszylinderFuellzeitRsev, int iBremszylinderLoesezeitRsev,
            string strMagnetschienenbremseMgId, int iMagnetschienenbremseMgMaxBremsleistungKn, string strWirbelstrombremseWbId, int iWirbelstrombremseWbMaxBremsleistungKn, string strElektrodynamischebremseEdId, int iElektrodynamischebremseEdMaxBremsleistungKn, string strPneumatischebremseHlId, int iPneumatischebremseHlMaxBremsleistungLeerKn, string strElektropneumatischebremseEpId, int iElektropneumatischebremseEpMaxBremsleistungLeerKn,
            int iBremsgewichtGLeer, int iBremsgewichtPLeer, int iBremsgewichtRLeer, int iBremsgewichtP2Leer, int iBremsgewichtRsevLeer,
            int iBremsgewichtMg, int iBremsgewichtWb, int iBremsgewichtEd,
            int iKompressorLeistungLiterProMin, int iHauptluftBehaelterVolumenLiter,
            int iBremszylinderGroesse);

        /// <summary>
        /// IWagen.AddAchsdaten takes only the three non-drive values, while this method also takes
        /// the drive-axle count, weight and diameter.
        /// </summary>
        void AddAchsdaten(int iNichtAntriebsAchsen, int iGewichtEinerNichtAntriebsachseKg, int iDurchmesserNichtAntriebsachsenCm,
            int iAntriebsAchsen, int iGewichtEinerAntriebsachseKg, int iDurchmesserAntriebsachsenCm);
        void AddKupplungsdaten(int iKupplungNr, KupplungZustandType kupplungZustand,
            string strDekoderRefT4T, string strDekoderRefFkt, string strDekoderRef, int iDekoderAdresse, int iDekoderAusgang, KupplungBezeichnungType kupplungBezeichnung, int iT4TId, string strHersteller, ZughakenType zughakenTyp);

        void AddHeizung(bool bHeizungZustand, int iHeizungLeistung);
        void AddDarstellung(string strMeshdatei);
        void AddBeleuchtung(IBeleuchtung innenbeleuchtung,
            IBeleuchtung zugschluss1, IBeleuchtung zugschluss2,
            IBeleuchtung abblendlicht1, IBeleuchtung abblendlicht2,
            IBeleuchtung fernlicht1, IBeleuchtung fernlicht2,
            IBeleuchtung parklicht1, IBeleuchtung parklicht2,
            LichtZustandType beleuchtungZustand1, LichtZustandType beleuchtungZustand2, int iHelligkeitInnenbeleuchtung);
        void AddPzb(bool bWachsam, bool bPzbFreiQuittieren, bool bBremskurvenUeberwachung, bool bSifa);

        void AddAntriebsdekoder(uint iDekoderAdresse, IFahrzeugDekoder dekoder, int[][] einmessung1, int[][] einmessung2);

        int Tfz1Tfz2 { get; set; }
        bool SifaPruefen { get; set; }
        int VorsignalAbstandCm { get; set; }

        double ZeitFaktor { get; set; }
        int KompressorLeistungLiterProMin { get; set; }
        int HauptluftBehaelterVolumenLiter { get; set; }

        /// <summary>
        /// Returns a double and also fills minValue and maxValue through out parameters, so callers
        /// must declare both even when they need only the return value.
        /// </summary>
        double GetMassStabZeit(out double minValue, out double maxValue);
        MassStab MassStab { get; }

        void AddAntriebsDekoderFunktion(IDekoderFunktion dekoderFunktion);
        IDekoderFunktion[] GetAlleAntriebsDekoderFunktionen();

        /// <summary>
        /// Both lookups take an int function key, and ISound has the same kind of key in its
        /// Funktionstaste property.
        /// </summary>
        IDekoderFunktion GetAntriebsDekoderFunktion(int funktionsTaste);
        ISound GetSoundDekoderFunktion(int funktionsTaste);

        bool ZugschlussFunktionExist { get; }
        void SetzeZuschlussFunktionFtWerte();

        /// <summary>
        /// ITriebfahrzeugInstanz declares a SetFahrstufe that also takes a maximum and a
        /// calibration flag. AktuelleFahrstufe is read-only in both interfaces.
        /// </summary>
        void SetFahrstufe(int fahrstufe);
        int AktuelleFahrstufe { get; }
    }
}
