/*
 * ITfzGruppe adds lists of ids for each direction to IZugdaten. ITfzWagenGruppe joins it with
 * IWagenGruppe and adds brake-test state and shuttle-service settings. IZugInstanz has a getter
 * for each of the three views.
 */
using System;

namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
    public interface ITfzGruppe : IZugdaten, ICloneable
    {
        string[] GetAllTfzIdsRichtung1();
        string[] GetAllTfzIdsRichtung2();
    }

    public interface ITfzWagenGruppe : ITfzGruppe, IZugdaten, ICloneable, IWagenGruppe
    {
        BremsprobeZustandType BremsprobeZustand { get; set; }
        bool BremsprobezustandUeberwachung { get; set; }
        bool Pendelverkehr { get; set; }
        string ZugNummerPendelverkehr { get; set; }
    }
}
