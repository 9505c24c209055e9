/*
 * Settable data record that IPcBedienungDialog.ActualizeDynamicParameters and
 * InfotexteAktualisieren accept. It carries speeds, brake pressures, brake positions, train and
 * vehicle states and signalling flags, and it shares FbrV, EBremse, VSoll, Fahrprofil,
 * EinmessenStopFahrbewegung and IsEmpty with ISndDynParameter.
 */
namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
    public interface IRcvDynParameter
    {
        bool IsEmpty { get; set; }
        /// <summary>
        /// This value is unsigned, so a distance here can never be negative.
        /// </summary>
        ulong AbstandZumNaechstenHaltzeigendenSignal { get; set; }
        int AktuelleGeschwindigkeit { get; set; }
        /// <summary>
        /// Pressures are float here but double on ITriebfahrzeugInstanz, so copying a value from an
        /// instance needs an explicit cast that drops precision.
        /// </summary>
        float LokBremszylinder1Druck { get; set; }
        float LokBremszylinder2Druck { get; set; }
        float HauptluftleitungDruck { get; set; }
        float HauptluftBehaelterDruck { get; set; }
        int VZiel { get; set; }
        double VIst { get; set; }
        int ZugBremskraftTriebkopf1 { get; set; }
        int ZugBremskraftTriebkopf2 { get; set; }
        FahrtRichtung Fahrtrichtung { get; set; }
        string Hinweistext { get; set; }

        Zugkraft0Grund Zugkraft0Grund { get; set; }

        int VSoll { get; set; }
        int ZugkraftSollProzent { get; set; }
        float ZugkraftIst { get; set; }

        BremsenStellung FbrV { get; set; }
        BremsenStellung EBremse { get; set; }
        ZugState ZugState { get; set; }
        FahrzeugState[] FahrzeugStates { get; set; }
        BremsprobeZustandType BremsprobeState { get; set; }
        PzbMelderFlags PzbMelder { get; set; }
        ulong HashValueFahrzeugeAenderungsNr { get; set; }

        int FtWerte { get; set; }
        string WeiteresZugObjektImGleichenGleisTfz1 { get; set; }
        string WeiteresZugObjektImGleichenGleisTfz2 { get; set; }
        int RichtungsInfo { get; set; }
        EinmessenStop EinmessenStopFahrbewegung { get; set; }
        FahrprofilType Fahrprofil { get; set; }
    }
}
