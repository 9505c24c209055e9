// One short example of the element-control library ESTW in operation, doing the part of the interlocking
// client that is not in this repository: a LayerControl with a switch, a main signal, a level crossing and a
// text and their ESTW.ClientServerInterfaces data providers; an EstwGuiStateProvider whose command line is a LupeBerueEingabefeld;
// the vehicle-server stand-in (stubs/VehicleServer) behind the train search, which opens beside the window.
using System;
using System.Drawing;
using System.Windows.Forms;
using ESTW;
using ESTW.ClientServerInterfaces.ESTWStellwerk;
using ESTW.ClientServerInterfaces.FahrzeugSteuerung;
using ESTW.Stellwerk;
using ESTW.Stubs;

namespace ElementDemo
{
    public class DemoForm : Form
    {
        public readonly LayerControl Layer;
        public readonly LupeBerueEingabefeld Eingabefeld = new LupeBerueEingabefeld();
        public readonly EstwGuiStateProvider StateProvider = new EstwGuiStateProvider();
        public readonly FahrzeugServerStandIn Server = new FahrzeugServerStandIn();
        public readonly WeichenGruppe Weiche = new WeichenGruppe();
        public readonly HLsignal Signal = new HLsignal();
        public readonly Bahnuebergang1Gleisig Bue = new Bahnuebergang1Gleisig();
        public readonly Textfeld Bahnhof = new Textfeld();

        public DemoForm()
        {
            Text = "ElementDemo";
            LayerControl.m_screenSize = new Size(1030, 433);   // the LayerControl is 1024 x 300
            Layer = new LayerControl { Location = new Point(0, 0) };
            Eingabefeld.Location = new Point(0, 300);
            // The layer fills the top 300 pixels of the 1024 x 525 client area, and the input
            // field starts directly below it at y = 300.
            ClientSize = new Size(1024, 525);
            Controls.Add(Layer);
            Controls.Add(Eingabefeld);

            // The first train has number 4711 at Adorf. The second has an empty number at Bstadt,
            // so a search for trains without a number matches only the second one.
            Server.Stellwerke.AddRange(new[] { "Adorf", "Bstadt" });
            Server.Zugpositionen.Add(new ZugPositionSuchergebnis { ZugnummerId = "TFZWGN00001", Zugnummer = "4711", Stellwerk = "Adorf", PositionId = "12G1",
                Standort = "Auf_der_Anlage_fahrbereit", ZugGattung = "RegionalExpress_RE", Epochen = "Epoche5,Epoche6", TfzIconFilenames = "br218.png" });
            Server.Zugpositionen.Add(new ZugPositionSuchergebnis { ZugnummerId = "TFZGRP00002", Zugnummer = "", Stellwerk = "Bstadt", PositionId = "13G4",
                Standort = "Vitrine", ZugGattung = "Keine", Epochen = "Epoche3" });

            StateProvider.CmdTextBox = Eingabefeld.CmdLine;
            StateProvider.ZnTextBox = Eingabefeld.textBoxZugnummer;
            StateProvider.Monitorbild = Server;
            // Each of the three input-field buttons drives the provider. The command button reads
            // InputLine and hands it to Server.CmdSetzen, which only stores it in Kommandos. The
            // line is cleared only after that.
            Eingabefeld.EventRuecknehmenClick += (s, e) => StateProvider.RemoveLastInput();
            Eingabefeld.EventAbbrechenClick += (s, e) => StateProvider.RemoveAllInput(true);
            Eingabefeld.EventCmdClick += (s, e) => { Server.CmdSetzen(StateProvider.InputLine); StateProvider.RemoveAllInput(true); };

            // The switch's tip point (390, 140) is the same coordinate as the level crossing's
            // ConnectionPoints1.
            Place(Weiche, new Point(60, 40), new WeichenDataprovider { Name = "W1", EstwStellbefehl = "12", Stellbefehl = "W1",
                WeichenVorspitze = new[] { new PointF(390, 140) }, WeichenVorSchenkelLinks = new[] { new PointF(80, 140) } });
            Place(Signal, new Point(300, 40), new HauptsperrsignalDataprovider { Name = "A", EstwStellbefehl = "12", Stellbefehl = "A" });
            Place(Bue, new Point(540, 40), new BueDataprovider { Name = "BUE1", EstwStellbefehl = "12", Stellbefehl = "BUE1", StellbefehlGleis1 = "G1",
                ConnectionPoints1 = new[] { new PointF(390, 140) }, ConnectionPoints2 = new[] { new PointF(760, 140) } });
            Place(Bahnhof, new Point(780, 40), new TextDataprovider { Text = "Adorf", TextColor = EstwColor.WhiteColor });

            // The search dialog uses the same Server and is given track 12G1, which is the
            // PositionId of the first train. The text the dialog passes to OKDatenUebernahme
            // becomes the command line through InputLine.
            Layer.ZugSuchenUndAuswaehlenDlg = new ZugSuchenUndAuswaehlen { Monitorbild = Server, GleisStellbefehl = "12G1" };
            Layer.ZugSuchenUndAuswaehlenDlg.OKDatenUebernahme = kommando => StateProvider.InputLine = kommando;
            // The dialog is shown as a modeless window owned by the form once the form has
            // appeared.
            Shown += (s, e) => Layer.ZugSuchenUndAuswaehlenDlg.Show(this);
        }

        /// <summary>Places an element the way the Monitorbild editor does, with the desk's state provider.</summary>
        private void Place(UiBase element, Point location, IDataProvider provider)
        {
            // Every setting falls between BeginInit and EndInit. The element is joined to the
            // layer before DataProvider and StateProvider are assigned. Text takes provider.Name,
            // for example "W1" for the switch.
            element.BeginInit();
            element.Location = location;
            element.Text = provider.Name;
            element.Layercontrol = Layer;
            Layer.AddControl(element);
            element.DataProvider = provider;
            element.StateProvider = StateProvider;
            element.EndInit();
        }
    }

    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            // Run shows DemoForm and returns when it closes. The STAThread attribute on Main gives
            // the thread the single-threaded apartment that Windows Forms expects.
            Application.Run(new DemoForm());
        }
    }
}
