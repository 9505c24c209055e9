/*
 * Common base for manual control devices: names, device id and label, communication kind,
 * autorepeat delay and interval, and the tick count of last use.
 */
using System;

namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
  
    public interface IHandBedienung : ICloneable, ISteuerungsObjekt
    {
        string Name { get; set; }
        string GeraeteId { get; set; }
        string GeraeteBezeichnung { get; set; }
        HandsteuerungsKommunikationsType Kommunikation { get; set; }
        string NickName { get; set; }
        int AutorepeatVerzoegerung { get; set; }
        int AutorepeatZeit { get; set; }
        ulong LetzteVerwendungTicks { get; set; }
    }
}
