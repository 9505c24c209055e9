/*
 * Settable record that IPcBedienungDialog.CreateSndDynParameter returns and that the pressure
 * methods of ITriebfahrzeugInstanz take. It carries traction, brake positions, target speed,
 * switch states, direction, button presses and tank checks. TfzIndex and SelectedFahrzeugIndex are
 * plain ints, and no range is stated for them here.
 */
namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
    public interface ISndDynParameter
    {
        int TfzIndex { get; set; }
        string ZugNrId { get; set; }
        int Zugkraft { get; set; }
        BremsenStellung FbrV { get; set; }
        BremsenStellung EBremse { get; set; }
        int VSoll { get; set; }
        bool Feststellbremse { get; set; }
        int Zusatzbremse { get; set; }
        int Funktionstasten { get; set; }

        bool ChangeToNextFahrtrichtungState { get; set; } // Schalter in der Ausserbetriebfahrberechtigungsansicht

        bool Notaus { get; set; }
        bool NotStop { get; set; }
        BewegungsUeberwachungsType BewegungsUeberwachung { get; set; }
        bool HauptschalterEin { get; set; }
        bool Stromabnehmer1Oben { get; set; }
        bool Stromabnehmer2Oben { get; set; }
        bool MotorVorwaermen { get; set; }
        bool MotorEin { get; set; }
        TuerenFreigabe Tuerenfreigabe { get; set; }
        GeschwindigkeitsregelungType Geschwindigkeitsregelung { get; set; }
        FahrprofilType Fahrprofil { get; set; }
        bool IsExtGeraetParameter { get; set; }
        bool IsEmpty { get; set; }

        Zuggattung ZugGattung { get; set; }
        FahrtRichtung Fahrtrichtung { get; set; }
        /// <summary>
        /// This sits beside Fahrtrichtung and ChangeToNextFahrtrichtungState, so three separate
        /// members here deal with direction.
        /// </summary>
        bool FahrtrichtungJoystickWertUebernehmen { get; set; }


        bool PzbBefehlPressed { get; set; }

        /// <summary>
        /// This is a bool here, whereas ITriebfahrzeugInstanz has PzbFreiPressed and
        /// PzbWachsamPressed as methods.
        /// </summary>
        bool PzbFreiPressed { get; set; }

        bool PzbWachsamPressed { get; set; }
        bool SifaButtonState { get; set; }
        bool PzbPruefungAktiv { get; set; }
        bool SifaPruefungAktiv { get; set; }
        bool BremsprobeDurchfuehrenPressed { get; set; }
        bool Sifa10SekWarnung { get; set; }
        int SelectedFahrzeugIndex { get; set; }
        bool DieseltankPruefen { get; set; }
        bool WassertankPruefen { get; set; }
        bool KohlemengePruefen { get; set; }
        EinmessenStop EinmessenStopFahrbewegung { get; set; }
    }
}
