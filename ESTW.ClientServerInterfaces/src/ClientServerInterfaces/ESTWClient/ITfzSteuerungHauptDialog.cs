/*
 * Main vehicle control dialog contract. It extends IFahrzeugSuchen, so the same object also runs
 * the vehicle search. It adds and removes PC operation dialogs, links them to and unlinks them
 * from external devices, looks them up by driver name, and maps a train number ID to an ESTW
 * communication string.
 */
using System;
using ESTW.ClientServerInterfaces.FahrzeugSteuerung;

namespace ESTW.ClientServerInterfaces.ESTWClient
{
    public interface ITfzSteuerungHauptDialog : IFahrzeugSuchen
    {
        void SetAktuelleGeschwindigkeit(
            double kmh);

        Boolean DerivedDialogsCurrentFocus { get; set; }
        /// <summary>
        /// The three ref arguments let the call hand back the driver name, whether that name is
        /// new, and the all-flag, alongside the Boolean result.
        /// </summary>
        Boolean TfzFuehrerNameAuswaehlenAendern(ref string strTfzFuehrerName, ref Boolean newTfzName, string handsteuerungId, ref Boolean bAlle);
        void AddPcBedienungsDialog(IPcBedienungDialog pcBedienungDialog);
        void RemovePcBedienungsDialog(IPcBedienungDialog pcBedienungDialog);
        IPcBedienungDialog[] GetAllPcBedienungFromTfzFuehrerName(string strTfzFuehrerName);
        Boolean RemovePcBedienung(IPcBedienung pcBedienung);
        string GetEstwKommunikationFromZugnummerId(string currentZugNrId);
        void ConnectPcBedienungWithExtGeraete(IPcBedienungDialog pcBedienungDialog);
        void DisconnectPcBedienungWithExtGeraete(IPcBedienungDialog pcBedienungDialog);
        Guid UserId { get; }
        Guid RemotingId { get; }
    }
}
