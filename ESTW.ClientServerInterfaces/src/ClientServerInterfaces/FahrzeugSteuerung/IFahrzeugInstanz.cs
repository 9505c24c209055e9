/*
 * Runtime side of a vehicle, linked back to its IFahrzeug data and its train. It holds main pipe
 * pressure, current speed, a validity flag with warning and error lists, and a FahrzeugState read
 * through GetState and CheckState. It also keeps a channel to the digital command station. Speed
 * and direction changes come in through VIstChanged and FahrtrichtungChanged.
 */
using System;
using ESTW.ClientServerInterfaces.TraceFile;

namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
    public interface IFahrzeugInstanz : ICloneable, IBremsenManagement
    {
        IFahrzeug Fahrzeug { get; set; }
        double HauptluftleitungDruck { get; set; }

        ITriebfahrzeug Triebfahrzeug { get; }

        bool IsValid { get; set; }
        bool CheckContentsIsValid();
        string[] InstanzWarnings { get; set; }
        string[] InstanzErrors { get; set; }
        void SetFahrzeugCommunicationChannel(IDigitalzentraleDatenkanal ifcDigitalzentraleDatenkanal);
        void FahrtrichtungChanged(FahrtRichtung aktFahrtrichtung);
        void VIstChanged(double value, GeschwindigkeitEinheit einheit);
        double VIst { get; }
        IZugInstanz Zug { get; set; }
        void TryChangeStateToFahrbereit();
        bool CheckState(FahrzeugState fahrzeugState);
        FahrzeugState GetState();
        IDigitalzentraleDatenkanal DigitalzentraleDatenkanal { get; set; }
        int VorsignalAbstand { get; set; }
        ITraceFile Tracefile { get; set; }

    }
}
