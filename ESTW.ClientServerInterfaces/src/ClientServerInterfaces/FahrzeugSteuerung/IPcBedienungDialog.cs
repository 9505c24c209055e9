/*
 * Contract for a dialog that holds one train's composition and control settings. It takes server
 * data as IRcvDynParameter through ActualizeDynamicParameters and InfotexteAktualisieren, and it
 * builds an ISndDynParameter with CreateSndDynParameter from joystick, keyboard and dialog input.
 * The composition is split into Triebfahrzeuge1, Triebfahrzeuge2 and Wagen, and AktuellerTfzIndex
 * is a plain int. Many members repeat fields of both parameter interfaces, such as FbrV, EBremse,
 * VSoll, Fahrprofil and Zugkraft0Grund.
 */
using ESTW.ClientServerInterfaces.ESTWClient;

namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
    public interface IPcBedienungDialog : IActualizeKmh, IZugdatenChange
    {
        int AktuellerTfzIndex { get; set; }

        void CheckHandsteuerungsVerbindungsZustand();
        bool IsShown { get; }
        string HandsteuerungId { get; set; }
        string DeviceId { get; set; }
        string TfzFuehrerName { get; set; }
        Darstellungsart DarstellungsArt { get; set; }
        IPcBedienung PcBedienung { get; set; }

        bool BremseGekuppelt { get; set; }

        void AddHauptdialog(ITfzSteuerungHauptDialog tfzSteuerungHauptDialog);
        string NickName { get; set; }

        IZugdaten Zugdaten { get; set; }
        string ZugNrId { get; set; }
        string ZugNr { get; set; }
        ITriebfahrzeug[] Triebfahrzeuge1 { get; set; }
        ITriebfahrzeug[] Triebfahrzeuge2 { get; set; }
        /// <summary>
        /// This property is get-only, unlike Triebfahrzeuge1 and Triebfahrzeuge2, so it cannot be
        /// assigned through this interface.
        /// </summary>
        ITriebfahrzeug[] Triebfahrzeuge { get; }
        IWagen[] Wagen { get; set; }

       Zugkraft0Grund Zugkraft0Grund { get; set; }
       
        void ActualizeDynamicParameters(IRcvDynParameter rcvParameter);
        void InfotexteAktualisieren(IRcvDynParameter rcvParameter);

        BewegungsUeberwachungsType BewegungsUeberwachung { get; set; }
        BremsenStellung FbrV { get; set; }
        BremsenStellung EBremse { get; set; }
        bool Feststellbremse { get; set; }
        int Zusatzbremse { get; set; }
        FahrprofilType Fahrprofil { get; set; }
        GeschwindigkeitsregelungType Geschwindigkeitsregelung { get; set; }
        Zuggattung Zuggattung { get; set; }
        int ZugkraftSollProzent { get; set; }


        int VSoll { get; set; }

        CalculatedZugdaten CalculatedZugdaten { get; set; }
        bool IsHauptschalterEin();
        bool IsMotorEin();
        bool IsStromabnehmer1Oben();
        bool IsStromabnehmer2Oben();

        void JoystickValueChangedVerarbeitung(IExtGeraetNotifyObjekt ifcExtGeraetNotifyObjekt);
        /// <summary>
        /// The optional flag is false when omitted, and ISndDynParameter has a bool
        /// IsExtGeraetParameter property with the same name root.
        /// </summary>
        ISndDynParameter CreateSndDynParameter(bool isExGeraetParameter = false);
        void KeyboardValueChangedVerarbeitung(RawStuff.MyKeyboardEventArgs e);


        /// <summary>
        /// Neither this nor EndUpdateAllFahrzeuge takes arguments, so any state kept between the
        /// two calls lives in the implementation.
        /// </summary>
        void StartUpdateAllFahrzeuge();

        void EndUpdateAllFahrzeuge();
        void ShowKeineZugdaten();
        int Richtungsinfo { get; set; }
        
        void ActualizeEinmessenresults(Einmessen.IEinmessenActionResults einmessenActionResults);

        void CloseWindow();
    }
}
