/*
 * Describes one rail vehicle: fixed data such as dimensions, era, owner, maintenance hours, brake
 * systems and weights, axles, couplers, pantographs, lights, sounds and decoder functions, plus
 * links to its runtime instance. NotifyChanged lets observers follow changes. A ulong change
 * number is set, incremented and read through three methods. SyncObj provides a reader/writer lock
 * for shared access. Sounds, announcements, decoder functions and pantographs are added one at a
 * time through Add methods, while the lists come back as arrays.
 */
using System;
using System.Drawing;
using System.Threading;
using ESTW.ClientServerInterfaces.TraceFile;

namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
    public interface IFahrzeug : ICloneable
    {
        event NotifyChangedEventHandler NotifyChanged;
        string Id { get; }
        string Name { get; set; }
        int Length { get; set; }
        int WartungsintervallBetriebsstunden { get; set; }
        double LetzteWartungBeiBetriebsstunde { get; set; }
        EpocheType Epoche { get; set; }
        string Eigentuemer { get; set; }
        string SerienNr { get; set; }
        SpurbreiteType Spurbreite { get; set; }

        /// <summary>
        /// Standort has only a getter in this interface; callers change it through SetStandort, and
        /// ActalizeStandortFromZugdaten also takes the location from train data.
        /// </summary>
        StandortType Standort { get; }
         void SetStandort(StandortType value);
      
        bool Simulation { get; set; }
        int Baujahr { get; set; }
        int Ausserdienststellungsjahr { get; set; }
        string ErstelltDurch { get; set; }
        /// <summary>
        /// The change number is handled by three calls rather than a property: SetAenderungsNr
        /// overwrites it, IncAenderungsNr increments it and AenderungsNr reads it.
        /// </summary>
        void SetAenderungsNr(ulong value);
        void IncAenderungsNr();
        ulong AenderungsNr();
        string HeimatBetriebswerk { get; set; }

        string SymbolFileNameLinks { get; set; }
        string SymbolFileNameRechts { get; set; }
        int ShowSymbolFile { get; set; }  // abhängig von StandortType

        double BetriebsstundenSeitLetzterWartung { get; set; }

        bool Defekt { get; set; }
        int Maxkmh { get; set; }

        int LeergewichtKg { get; set; }

        /// <summary>
        /// Distance from buffer 1 to the first GfmAchse and from buffer 2 to the last one, both in
        /// centimetres.
        /// </summary>
        int AbstandPuffer1ErsteGfmAchseCm { get; set; }
        int AbstandPuffer2LetzteGfmAchseCm { get; set; }

        BremsstellungType[] Bremsstellungen { get; set; }
        /// <summary>
        /// Cylinder fill and release times come in one pair per brake setting: G, P, P2, R and
        /// Rsev.
        /// </summary>
        int BremszylinderFuellzeitG { get; set; }
        int BremszylinderLoesezeitG { get; set; }
        int BremszylinderFuellzeitP { get; set; }
        int BremszylinderLoesezeitP { get; set; }
        int BremszylinderFuellzeitP2 { get; set; }
        int BremszylinderLoesezeitP2 { get; set; }

        int BremszylinderFuellzeitR { get; set; }
        int BremszylinderLoesezeitR { get; set; }
        int BremszylinderFuellzeitRsev { get; set; }
        int BremszylinderLoesezeitRsev { get; set; }

        /// <summary>
        /// Each brake system has a string id and a maximum braking force in kN. The pneumatic Hl
        /// and electro-pneumatic Ep brakes list four forces: loaded, two part-loaded stages and
        /// empty.
        /// </summary>
        string MagnetschienenbremseMgId { get; set; }
        int MagnetschienenbremseMgMaxBremsleistungKn { get; set; }
        string WirbelstrombremseWbId { get; set; }
        int WirbelstrombremseWbMaxBremsleistungKn { get; set; }
        string ElektrodynamischebremseEdId { get; set; }
        int ElektrodynamischebremseEdMaxBremsleistungKn { get; set; }
        string PneumatischebremseHlId { get; set; }
        int PneumatischebremseHlMaxBremsleistungBeladenKn { get; set; }
        int PneumatischebremseHlMaxBremsleistungTeilbeladen1Kn { get; set; }
        int PneumatischebremseHlMaxBremsleistungTeilbeladen2Kn { get; set; }
        int PneumatischebremseHlMaxBremsleistungLeerKn { get; set; }
        string ElektropneumatischebremseEpId { get; set; }
        int ElektropneumatischebremseEpMaxBremsleistungBeladenKn { get; set; }
        int ElektropneumatischebremseEpMaxBremsleistungTeilbeladen1Kn { get; set; }
        int ElektropneumatischebremseEpMaxBremsleistungTeilbeladen2Kn { get; set; }
        int ElektropneumatischebremseEpMaxBremsleistungLeerKn { get; set; }

        /// <summary>
        /// Non-driven axles are given by count, weight per axle in kg and diameter in cm.
        /// </summary>
        int NichtAntriebsAchsen { get; set; }
        int GewichtEinerNichtAntriebsachseKg { get; set; }
        int DurchmesserNichtAntriebsachsenCm { get; set; }

        IKupplung Kupplung1 { get; set; }
        IKupplung Kupplung2 { get; set; }
        bool HeizungZustand { get; set; }

        int HeizungLeistung { get; set; }

        string Meshdatei { get; set; }
        IStromabnehmer Stromabnehmer1 { get; set; }
        IStromabnehmer Stromabnehmer2 { get; set; }
        StromaufnahmeType Stromaufnahme { get; set; }

        StromsystemType Stromsystem { get; set; }

        IBeleuchtung Innenbeleuchtung { get; set; }
        int HelligkeitInnenbeleuchtung { get; set; }
        IBeleuchtung ZugschlussBeleuchtung1 { get; set; }
        IBeleuchtung ZugschlussBeleuchtung2 { get; set; }

        LichtZustandType BeleuchtungZustand1 { get; set; }
        LichtZustandType BeleuchtungZustand2 { get; set; }

        IBeleuchtung Abblendlicht1 { get; set; }
        IBeleuchtung Abblendlicht2 { get; set; }
        IBeleuchtung Fernlicht1 { get; set; }
        IBeleuchtung Fernlicht2 { get; set; }
        IBeleuchtung Parklicht1 { get; set; }
        IBeleuchtung Parklicht2 { get; set; }

        /// <summary>
        /// Exposes a ReaderWriterLockSlim for shared access, allowing many readers or one writer at
        /// a time; each lock must be released on the thread that took it.
        /// </summary>
        ReaderWriterLockSlim SyncObj { get; }

        // Sounds
        void AddGeraeusch(ISound sound);
        /// <summary>
        /// Noises and announcements are kept apart: AddGeraeusch pairs with GetAlleGeraeusche, and
        /// AddDurchsage pairs with GetAlleDurchsagen.
        /// </summary>
        void AddDurchsage(ISound sound);

        /// <summary>
        /// GetSound picks one noise by its GeraeuschType.
        /// </summary>
        ISound GetSound(GeraeuschType typ);
        ISound[] GetAlleGeraeusche();
        ISound[] GetAlleDurchsagen();

        /// <summary>
        /// Takes a decoder id string and address, the same kinds of values SounddekoderId and
        /// SounddekoderAdresse hold.
        /// </summary>
        void AddSoundDaten(string strDekoder, int iDekoderAdresse);
        int SounddekoderAdresse { get; set; }
        string SounddekoderId { get; set; }

        int SoundAnzahl { get; }

        void AddFunktionsdekoder(string strDekoder, int iDekoderAdresse);

        /// <summary>
        /// A pantograph is added in one call with its number and collection type, the active
        /// current system and the array of supported systems, its position, the main switch state,
        /// and the decoder output, address, id and function that switch it.
        /// </summary>
        void AddStromabnehmer(int iNr, StromaufnahmeType stromaufnahme, StromsystemType stromsystem,
            StromsystemType[] stromsysteme, StromabnehmerStellungType stromabnehmerStellung, bool bHauptschalterZustand,
            int iDekoderAusgang, int iDekoderAdresse, string strDekoder, string strDekoderFkt);

        int FunktionsdekoderAdresse { get; set; }
        string FunktionsdekoderId { get; set; }

        void AddDekoderFunktion(IDekoderFunktion dekoderFunktion);
        IDekoderFunktion[] GetAlleDekoderFunktionen();
        /// <summary>
        /// Finds a decoder function by function key number, the value IDekoderFunktion keeps in
        /// Funktionstaste, where -1 means no key.
        /// </summary>
        IDekoderFunktion GetDekoderFunktion(int funktionsTaste);

        /// <summary>
        /// Empty-vehicle brake weights per setting G, P, R, P2 and Rsev come first, then single
        /// brake weights for the Mg, Wb and Ed brakes listed above.
        /// </summary>
        int BremsgewichtGLeer { get; set; }
        int BremsgewichtPLeer { get; set; }
        int BremsgewichtRLeer { get; set; }
        int BremsgewichtP2Leer { get; set; }
        int BremsgewichtRsevLeer { get; set; }

        int BremsgewichtMg { get; set; }
        int BremsgewichtWb { get; set; }
        int BremsgewichtEd { get; set; }

        /// <summary>
        /// Instanz can be replaced, while TriebfahrzeugInstanz and WagenInstanz are read-only
        /// accessors beside it.
        /// </summary>
        IFahrzeugInstanz Instanz { get; set; }
        ITriebfahrzeugInstanz TriebfahrzeugInstanz { get; }
        IWagenInstanz WagenInstanz { get; }
        void ActualizeInternalReferences();

        bool ShowBremser { get; set; }
        string BremserFileName { get; set; }
        Point BremserOffset { get; set; }

        bool IsSymbolWithOberleitung { get; set; }

        FahrzeugRichtungType FahrzeugRichtung { get; set; }
        int BremszylinderGroesse { get; set; }

        BremsstellungType Bremsstellung { get; set; }
        double MaxBremsZylinderDruck { get; set; }

        Guid Estwguid { get; set; }
        bool IsAufAnlage { get; }
        void UpdateBeleuchtung();
        void LichtUmschalten(FahrtRichtung neueFahrtRichtung);
        void ActalizeStandortFromZugdaten(IZugdaten zugdaten, bool allowRemoveFromAnlage);
    }
}
