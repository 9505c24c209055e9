/*
 * Describes a wagon on top of IFahrzeug: weights, loading gauge, load-change setting, brake
 * weights by position and load state, axles, couplings, heating, lighting and cargo layout. Bulk
 * data arrives through Add methods that resemble those of ITriebfahrzeug where both kinds of
 * vehicle have the same data. Cargo is held as an ITransportObjekt array.
 */
using System;

namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
    public interface IWagen : IFahrzeug, ICloneable
    {
        bool Ablaufverbot { get; set; }

        WagenGattungType WagenGattung { get; set; }

        int MaxGesamtgewichtKg { get; set; }

        int ActGesamtgewichtKg { get; set; }


        LademassUeberschreitungType LademassUeberschreitung { get; set; }


        /// <summary>
        /// A single current value plus an array of the same enum, which is the same shape as the
        /// bremsstellung and bremsstellungen arguments of AddBremsenDaten.
        /// </summary>
        LastwechselType Lastwechsel { get; set; }
        LastwechselType[] LastwechselTypen { get; set; }

        /// <summary>
        /// There are fifteen ints: five positions G, P, R, P2 and Rsev, each with Beladen,
        /// Teilbeladen1 and Teilbeladen2. No Leer brake weights are declared on this interface.
        /// </summary>
        int BremsgewichtGBeladen { get; set; }
        int BremsgewichtGTeilbeladen1 { get; set; }
        int BremsgewichtGTeilbeladen2 { get; set; }
        int BremsgewichtPBeladen { get; set; }
        int BremsgewichtPTeilbeladen1 { get; set; }
        int BremsgewichtPTeilbeladen2 { get; set; }
        int BremsgewichtRBeladen { get; set; }
        int BremsgewichtRTeilbeladen1 { get; set; }
        int BremsgewichtRTeilbeladen2 { get; set; }
        int BremsgewichtP2Beladen { get; set; }
        int BremsgewichtP2Teilbeladen1 { get; set; }
        int BremsgewichtP2Teilbeladen2 { get; set; }
        int BremsgewichtRsevBeladen { get; set; }
        int BremsgewichtRsevTeilbeladen1 { get; set; }
        int BremsgewichtRsevTeilbeladen2 { get; set; }

        /// <summary>
        /// After the first two arguments this differs from ITriebfahrzeug.AddAntriebsdaten: it
        /// takes the maximum and current total weight and the loading-gauge setting, and it ends
        /// with the two buffer-to-axle distances.
        /// </summary>
        void AddAntriebsdaten(
            int iMaxkmh, int iLeergewichtKg, int iMaxGesamtgewichtKg, int iActGesamtgewichtKg,
            LademassUeberschreitungType lademassUeberschreitung,
            int iAbstandPuffer1ErsteGfmAchseCm, int iAbstandPuffer2LetzteGfmAchseCm);
        /// <summary>
        /// Fill and release times use the order G, P, P2, R, Rsev, but brake weights use G, P, R,
        /// P2, Rsev. Unlike the traction version, the Mg, Wb and Ed weights come before the Leer
        /// weights. Hl and Ep each take four maxima: Beladen, Teilbeladen1, Teilbeladen2 and Leer.
        /// Because these are all ints, mixing up the two orders compiles silently.
        /// </summary>
        void AddBremsenDaten(
            LastwechselType lastwechsel, LastwechselType[] lastwechselTypen,
            BremsstellungType bremsstellung, BremsstellungType[] bremsstellungen,
            int iBremszylinderFuellzeitG, int iBremszylinderLoesezeitG, int iBremszylinderFuellzeitP, int iBremszylinderLoesezeitP, int iBremszylinderFuellzeitP2,
            int iBremszylinderLoesezeitP2, int iBremszylinderFuellzeitR, int iBremszylinderLoesezeitR,
            int iBremszylinderFuellzeitRsev, int iBremszylinderLoesezeitRsev,
            string strMagnetschienenbremseMgId, int iMagnetschienenbremseMgMaxBremsleistungKn,
            string strWirbelstrombremseWbId, int iWirbelstrombremseWbMaxBremsleistungKn,
            string strElektrodynamischebremseEdId, int iElektrodynamischebremseEdMaxBremsleistungKn,
            string strPneumatischebremseHlId, int iPneumatischebremseHlMaxBremsleistungBeladenKn, int iPneumatischebremseHlMaxBremsleistungTeilbeladen1Kn, int iPneumatischebremseHlMaxBremsleistungTeilbeladen2Kn, int iPneumatischebremseHlMaxBremsleistungLeerKn,
            string strElektropneumatischebremseEpId, int iElektropneumatischebremseEpMaxBremsleistungBeladenKn, int iElektropneumatischebremseEpMaxBremsleistungTeilbeladen1Kn, int iElektropneumatischebremseEpMaxBremsleistungTeilbeladen2Kn, int iElektropneumatischebremseEpMaxBremsleistungLeerKn,
            int iBremsgewichtMg, int iBremsgewichtWb, int iBremsgewichtEd,
            int iBremsgewichtGLeer, int iBremsgewichtPLeer, int iBremsgewichtRLeer, int iBremsgewichtP2Leer, int iBremsgewichtRsevLeer,
            int iBremsgewichtGBeladen, int iBremsgewichtGTeilbeladen1, int iBremsgewichtGTeilbeladen2, int iBremsgewichtPBeladen, int iBremsgewichtPTeilbeladen1, int iBremsgewichtPTeilbeladen2, int iBremsgewichtRBeladen, int iBremsgewichtRTeilbeladen1, int iBremsgewichtRTeilbeladen2, int iBremsgewichtP2Beladen, int iBremsgewichtP2Teilbeladen1, int iBremsgewichtP2Teilbeladen2, int iBremsgewichtRsevBeladen, int iBremsgewichtRsevTeilbeladen1, int iBremsgewichtRsevTeilbeladen2, int iBremszylinderGroesse);
        void AddAchsdaten(int iNichtAntriebsAchsen, int iGewichtEinerNichtAntriebsachseKg,
            int iDurchmesserNichtAntriebsachsenCm);
        void AddKupplungsdaten(int iKupplungNr, KupplungZustandType kupplungZustand,
            string strDekoderRefT4T, string strDekoderRefFkt, string strDekoderRef, int iDekoderAdresse, int iDekoderAusgang,
            KupplungBezeichnungType kupplungBezeichnung, int iT4TId, string strHersteller, ZughakenType zughakenTyp);

        void AddHeizung(bool bHeizungZustand, int iHeizungLeistung);
        void AddDarstellung(string strMeshdatei);
        void AddBeleuchtung(IBeleuchtung innenbeleuchtung,
            IBeleuchtung zugschluss1, IBeleuchtung zugschluss2,
            IBeleuchtung abblendlicht1, IBeleuchtung abblendlicht2,
            IBeleuchtung fernlicht1, IBeleuchtung fernlicht2,
            IBeleuchtung parklicht1, IBeleuchtung parklicht2,
            LichtZustandType beleuchtungZustand1, LichtZustandType beleuchtungZustand2,
            int iHelligkeitInnenbeleuchtung);
        /// <summary>
        /// The three Beladung values are ints while ITransportObjekt widths and gaps are doubles,
        /// so arithmetic that combines them promotes the ints to double.
        /// </summary>
        int[] BeladungsEbenenTopOffset { get; set; }
        ITransportObjekt[] TransportObjekte { get; set; }


        TransportObjektTyp[] ErlaubteTransportObjektTypen { get; set; }
        int BeladungsBreite { get; set; }
        int BeladungsOffsetLinks { get; set; }

        bool NichtSichtbareTransportObjekte { get; set; }
        bool IsReisezugwagen { get; }

        /// <summary>
        /// Takes the same array type as the TransportObjekte setter.
        /// </summary>
        void AddTransportObjekte(ITransportObjekt[] transportObjekte);
    }
}
