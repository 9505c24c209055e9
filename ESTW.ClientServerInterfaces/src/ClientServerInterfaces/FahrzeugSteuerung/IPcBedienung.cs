 /*
  * Combines hand-control and locomotive-control data for a PC control. It holds the current
  * driver's cab, a reference to a linked external device, connection state, train class, ESTW id
  * and name, track position, and a list of key functions.
  */
 using System;

namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{

    public interface IPcBedienung : IHandBedienung, ICloneable, ISteuerungsObjekt, ILokSteuerungsObjekt
    {
        int AktuellerFuehrerstand { get; set; }
        string ExtGeraetBedienungRef { get; set; }
        HandsteuerungsVerbindungsZustandType VerbindungsZustand { get; set; }
        Zuggattung ZugGattung { get; set; }
        string EstwGuid { get; set; }
        string EstwName { get; set; }
        string GleisPositionId { get; set; }

        void AddTastenFunktion(ITastenParameter ifcTastenParameter);
        ITastenParameter[] GetAllTasten();
        void ResetInitDone();
    }

}
