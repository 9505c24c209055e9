/*
 * Runtime state of one traction vehicle on top of IFahrzeugInstanz and brake, drive and energy
 * management: safety-system flags, brake cylinder and main reservoir pressures, function keys and
 * speed step. The pressure methods take the full lists of traction vehicles and wagons plus the
 * current ISndDynParameter, so one vehicle's result can depend on the whole train.
 */
using System;
using System.Collections.Generic;

namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
    public interface ITriebfahrzeugInstanz : IFahrzeugInstanz, ICloneable, IBremsenManagement, IAntriebsManagement
        , IEnergietraegerManagement
    {
        PzbMelderFlags PzbMelder { get; set; }
        bool PzbBefehlPressed { get; set; }
        bool SifaButtonState { get; set; }
        bool Sifa10SekWarnung { get; set; }

        void BremsprobeDurchfuehren();

        void PzbFreiPressed();
        void PzbWachsamPressed();

        // Wird von Server verändert.
        double LokBremszylinder1Druck { get; set; }
        double LokBremszylinder2Druck { get; set; }
        double HauptluftBehaelterDruck { get; set; }
        void HauptluftBehaelterDruckRegelung(List<ITriebfahrzeug> triebfahrzeuge, List<IWagen> wagen, ISndDynParameter sndParameter,
            ITriebfahrzeug triebfahrzeug);
        void FunktionstasteAusfuehren(int funktionstaste, IZugdaten zugdaten);

        void BremsZylinderDruckBerechnung(List<ITriebfahrzeug> triebfahrzeuge, List<IWagen> wagen, ISndDynParameter sndParameter,
            ITriebfahrzeug triebfahrzeug, FahrtRichtung fahrtrichtung,
            bool bTfz1FahrzeugExistiert, bool bTfz2FahrzeugExistiert, IZugdaten zugdaten);
        void AktualisiereFlags(bool bKompressorLaeuft, bool bAngleicherAktiv, bool bDruckUeberhoehungErlaubt);

        int FtWerte { get; set; }

        // wie SetFahrstufe nur das Fahrstufen kleiner 0 erlaubt sind 
        void SetFahrstufe(int fahrstufe, int maxFahrstufe, bool isEinmessen = false);
        int AktuelleFahrstufe { get; }
        /// <summary>
        /// These two form an inverse pair, and both take the maximum step: one maps a step to a
        /// double speed, the other maps a speed back to an int step.
        /// </summary>
        double CalculateVIstFromFahrstufe(int fahrstufe, int maxfahrstufe);
        int CalculateFahrstufeFromVIst(double value, int maxfahrstufe);
    }
}
