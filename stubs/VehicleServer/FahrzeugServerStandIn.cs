// STAND-IN, not part of the program: the vehicle server ("Triebfahrzeug Server") as the client's monitor
// picture reaches it through IEstwMonitorbild. The real server runs on another machine, commands the layout's
// vehicles and is not in this repository. This stand-in holds a list of interlockings and of train positions
// and answers AlleStellwerkeSuchen and ZugPositionSuchen from them on a worker thread, one train per callback,
// as the real one sends its partial results; StopZugPositionSuche drops the rest of a running search.
// Vehicle designations (tfzBezeichnung, wagenBezeichnung) are not held and not searched. Commands handed to
// CmdSetzen are only kept in Kommandos. Compiled by examples/ElementDemo.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using ESTW.ClientServerInterfaces;
using ESTW.ClientServerInterfaces.FahrzeugSteuerung;

namespace ESTW.Stubs
{
    public class FahrzeugServerStandIn : IEstwMonitorbild
    {
        /// <summary>Interlockings the trains are entered in.</summary>
        public readonly List<string> Stellwerke = new List<string>();

        /// <summary>Train positions; ZugGattung, Standort and Epochen hold the enum names.</summary>
        public readonly List<ZugPositionSuchergebnis> Zugpositionen = new List<ZugPositionSuchergebnis>();

        /// <summary>Commands handed to CmdSetzen, oldest first.</summary>
        public readonly List<string> Kommandos = new List<string>();

        private int m_iSuche;

        public int MonitorbildIndex { get { return 0; } }

        public MonitorBildType MonitorBildType { get { return MonitorBildType.MagnifyDisplay; } }

        public bool IsTopLevelWindow() { return true; }

        public void LupeEingabefeld_AktualizeKFGrey(object o, EventArgs empty) { }

        public void CmdSetzen(string kommando)
        {
            lock (Kommandos) Kommandos.Add(kommando);
        }

        public void AlleStellwerkeSuchen(UpdateStellwerkeSuchenDelegate updateStellwerkeSuchenDelegate)
        {
            string[] result = Stellwerke.ToArray();
            new Thread(() => updateStellwerkeSuchenDelegate(result, false)) { IsBackground = true }.Start();
        }

        public void ZugPositionSuchen(UpdateZugPositionSuchenDelegate del, Zuggattung[] zuggattungen, StandortType[] standorte,
            string[] stellwerke, EpocheType[] epochen, ZugType[] zugtypen, StellwerksucheType stwsuche, string zugNr,
            ZugNummernSucheType zugNrSuche, string tfzBezeichnung, string wagenBezeichnung)
        {
            int iSuche = Interlocked.Increment(ref m_iSuche);
            ZugPositionSuchergebnis[] found = Zugpositionen.Where(z =>
                zuggattungen.Any(g => g.ToString() == z.ZugGattung)
                && standorte.Any(s => s.ToString() == z.Standort)
                && epochen.Any(e => z.Epochen.Split(',').Contains(e.ToString()))
                && zugtypen.Any(t => t == ZugTypVonId(z.ZugnummerId))
                && (stwsuche == StellwerksucheType.StellwerkIgnorieren
                    || (stwsuche == StellwerksucheType.KeinStellwerkZugewiesen && string.IsNullOrEmpty(z.Stellwerk))
                    || (stwsuche == StellwerksucheType.StellwerkInListe && stellwerke.Contains(z.Stellwerk)))
                && (zugNrSuche == ZugNummernSucheType.ZugNrIgnorieren
                    || (zugNrSuche == ZugNummernSucheType.KeineZugNrZugewiesen && string.IsNullOrEmpty(z.Zugnummer))
                    || (zugNrSuche == ZugNummernSucheType.IrgendEineZugNrZugewiesen && !string.IsNullOrEmpty(z.Zugnummer))
                    || (zugNrSuche == ZugNummernSucheType.ZugNrBekannt && z.Zugnummer == zugNr))).ToArray();

            new Thread(() =>
            {
                foreach (ZugPositionSuchergebnis z in found)
                {
                    if (iSuche != m_iSuche) return;   // stopped or superseded by a newer search
                    del(new[] { z }, false);
                }
            }) { IsBackground = true }.Start();
        }

        public void StopZugPositionSuche()
        {
            Interlocked.Increment(ref m_iSuche);
        }

        /// <summary>The id's prefix names what the train is made of (TFZWGN00001: vehicles and wagons).</summary>
        private static ZugType ZugTypVonId(string id)
        {
            if (id.StartsWith("TFZGRP")) return ZugType.TfzGruppe;
            if (id.StartsWith("WGNGRP")) return ZugType.WagenGruppe;
            return ZugType.TfzWagenGruppe;
        }
    }
}
