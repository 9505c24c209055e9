/*
 * Runtime state of a train: its IZugdaten, three group views, validity with warnings and errors,
 * state checks, and speed. The train totals, such as length, trailing load, axles and coupling
 * force, each take a string array of uncoupled vehicle ids. CheckState tests a single ZugState and
 * CheckStates tests an array of them.
 */
using System;

namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
    public interface IZugInstanz : ICloneable
    {
        IZugdaten ZugDaten { get; set; }
        ITfzWagenGruppe TfzWagenGruppe { get; }
        ITfzGruppe TfzGruppe { get; }
        IWagenGruppe WagenGruppe { get; }
        bool IsValid { get; set; }
        bool CheckContentsIsValid();
        string[] InstanzWarnings { get; set; }
        string[] InstanzErrors { get; set; }
        bool FahrbewegungErlaubt { get; set; }
        bool CheckState(ZugState state);
        bool CheckStates(ZugState[] zugStates);
        void StateOfFahrzeugChanged();
        void ActualizeFahrzeugInstanzen(IFahrzeug[] fahrzeuge, int vorsignalAbstand);
        ZugState State { get; }

        /// <summary>
        /// VIst has no setter, so this interface changes speed only through this method, which
        /// returns a ZugFaehrtHinderungsgrund. The callback receives the IZugdaten and a unit but
        /// no speed value.
        /// </summary>
        ZugFaehrtHinderungsgrund SetVIst(double value, IZugdatenVerschieben zugdatenVerschieben, Action<IZugdaten, GeschwindigkeitEinheit> changeVIstOfAllTfz,
            GeschwindigkeitEinheit einheit);
        double VIst { get; }

        int VSoll { get; set; }

        bool AbkupplungsvorgangBeendet { get; set; }

        bool IsFahrbereitState { get; }

        int GetZuglange(string[] abgekuppelteFahrzeuge);
        int GetMaxAnhaengelast(string[] abgekuppelteFahrzeuge);
        int GetAktuelleAnhaengelast(string[] abgekuppelteFahrzeuge);
        int GetAchsenImZug(string[] abgekuppelteFahrzeuge);
        int GetMaxKupplung_kn(string[] abgekuppelteFahrzeuge);
        FahrzeugRichtungType GetFahrzeugRichtung(string fahrzeugId);
        void SetFahrzeugRichtung(string fahrzeugId, FahrzeugRichtungType fahrzeugRichtung);
        void RefreshZugState();
        void AlleFahrzeugeSymbolChange();

        FahrprofilType OldFahrprofil { get; set; }
    }
}
