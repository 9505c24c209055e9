/*
 * Drives the editor's main window and its dialogs the way a user would, and checks the loaded plan
 * afterwards. The constructor writes the XML plan to a temporary file, creates Form1, stores it in
 * Program's static m_mainForm field, shows it and loads the file through the Oeffnen method found
 * by reflection. Each test selects a tree node to build an edit panel, sets its controls, clicks a
 * button and reads the result from the static Form1.m_estwRoot. Modal dialogs are answered by a
 * WinForms Timer that polls Application.OpenForms every 50 ms while the triggering call is
 * blocked. Dispose resets the static EstwChanged flag, disposes the form and deletes the file.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ESTW.ClientServerInterfaces.ESTWStellwerk;
using ESTW.ClientServerInterfaces.FahrzeugSteuerung;
using ESTWSpurplanEditor;
using Xunit;

namespace ESTW.Tests
{
    /// <summary>The panels and the track view in the main window as Program creates it.</summary>
    public class EditorUiTests : IDisposable
    {
        /// <summary>The Intellibox driver DLL001 without channels, the main signal S001 and the level crossing BUE1, each linked to the gone S009 and to the distant signal S002 or the monitoring signal S003, G001 with a free left side, the three-way switch W001 and the route group F001.</summary>
        private const string Plan = @"<?xml version=""1.0"" encoding=""utf-8""?>
<ESTWRoot Name=""Musterbahnhof"" Kurzbezeichnung=""MBF"" Stellbefehl=""1"" GUID=""6f1c2b1e-1111-4a2b-9c3d-0123456789ab""
          ESTWSimulation=""true"" OberleitungExist=""true"" SupportSelbstStellbetrieb=""false"" SupportZuglenkung=""false"">
  <AllHWDLLs><HWDLL ID=""DLL001"" Name=""Intellibox"" Type=""HWIntellibox""/></AllHWDLLs>
  <AllSignalgruppen>
    <Signalgruppe Type=""Hauptsignal"" ID=""S001"" Name=""A"" Stellbefehl=""41""><TransmitSignalbegriff>S009</TransmitSignalbegriff><TransmitSignalbegriff>S002</TransmitSignalbegriff></Signalgruppe>
    <Signalgruppe Type=""Vorsignal_alleinstehend"" ID=""S002"" Name=""a"" Stellbefehl=""42""/>
    <Signalgruppe Type=""BUEUeberwachungssignal"" ID=""S003"" Name=""Bue"" Stellbefehl=""43""/>
  </AllSignalgruppen>
  <AllBahnuebergangsgruppen>
    <Bahnuebergangsgruppe ID=""BUE1"" Name=""BUE 1"" Stellbefehl=""51""><BueType2nach1>UES</BueType2nach1><TransmitSignalbegriff>S009</TransmitSignalbegriff><TransmitSignalbegriff>S003</TransmitSignalbegriff>
      <LOKSteuerungGleis1 Spurbreite=""SpurH0""/><LOKSteuerungGleis2 Spurbreite=""SpurH0""/></Bahnuebergangsgruppe>
  </AllBahnuebergangsgruppen>
  <AllGleisgruppen>
    <Gleisgruppe ID=""G001"" Name=""Gleis 1"" Stellbefehl=""11"" Einbaurichtung=""1nach2"">
      <Gleislaenge>100</Gleislaenge><KmhMaxGerade>40</KmhMaxGerade><LOKSteuerung Spurbreite=""SpurH0""/></Gleisgruppe>
  </AllGleisgruppen>
  <AllWeichengruppen>
    <Weichengruppe ID=""W001"" Name=""W1"" Stellbefehl=""21"" Type=""Dreiwegeweiche"" Einbaurichtung=""3rechtsoben""><LOKSteuerung Spurbreite=""SpurH0""/></Weichengruppe>
  </AllWeichengruppen>
  <AllFahrstrassengruppen>
    <Fahrstrassengruppe ID=""F001"" Name=""FS1"" Stellbefehl=""31"" Type=""Zugstrasse""/>
  </AllFahrstrassengruppen>
</ESTWRoot>";

        private readonly Form1 m_form;
        /// <summary>
        /// GetTempFileName already creates an empty file on disk, so the constructor only
        /// overwrites it and Dispose must delete it.
        /// </summary>
        private readonly string m_strDatei = Path.GetTempFileName();

        public EditorUiTests()
        {
            File.WriteAllText(m_strDatei, Plan);
            m_form = new Form1();
            // Sets Program's static m_mainForm field to this instance, as it is when Program
            // creates the window.
            typeof(Form1).Assembly.GetType("ESTWSpurplanEditor.Program").GetField("m_mainForm").SetValue(null, m_form);
            // The window is shown before the plan is opened, so the plan loads into a window that
            // is already up, as at startup.
            m_form.Show();
            // Both public and non-public instance members are searched, so Oeffnen is found
            // whatever its access level; the file path is its single argument.
            typeof(Form1).GetMethod("Oeffnen", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(m_form, new object[] { m_strDatei });
        }

        public void Dispose()
        {
            // EstwChanged is static and a test that applies a change sets it, so it is reset here
            // before the next test's form is created.
            Form1.EstwChanged = false;
            m_form.Dispose();
            File.Delete(m_strDatei);
        }

        private static T Find<T>(Control parent, string strName) where T : Control
        {
            // Searches all nested children by Name. If no control has that name, indexing [0]
            // throws IndexOutOfRangeException, and a control of another type makes the cast fail.
            return (T)parent.Controls.Find(strName, true)[0];
        }

        private Control Select(string strKey)
        {
            TreeView tree = Find<TreeView>(m_form, "treeView");
            // Nodes.Find matches node keys at every depth. Setting SelectedNode is what makes the
            // editor fill panelEdit for that element.
            tree.SelectedNode = tree.Nodes.Find(strKey, true)[0];
            // The edit panel is taken as the second child of panelEdit.
            return Find<Panel>(m_form, "panelEdit").Controls[1];
        }

        [Fact]
        public void HelpDialog_ShowsTheTextOfItsPanelAndField()
        {
            using (HelpDialog dlg = new HelpDialog(typeof(ESTWSpurplanEditor.Fahrstrassengruppe), "ExtFahrstrGrpID"))
            {
                string text = dlg.Controls["labelHilfeText"].Text;
                // Both fragments must occur in the label text chosen for that panel type and field
                // name.
                Assert.Contains("Fnnn", text);
                Assert.Contains("Eingabewert fehlt", text);
            }
        }

        /// <summary>The left box offers points 2 and 3: the one chosen, or the first offered when OK alone answers.</summary>
        [Theory]
        [InlineData("radioButtonCP3", ConnectionPoint.CP3)]
        [InlineData(null, ConnectionPoint.CP2)]
        public void TrackView_DropOfASwitchOnTheLeftBox_LinksBothSidesAtTheAnsweredPoint(string strRadioButton, ConnectionPoint cp)
        {
            // Selecting track G001 puts it into the track view, whose left box then receives the
            // switch drop.
            Select("Gleis0");
            ESTWRootWeichengruppe weiche = Form1.m_estwRoot.AllWeichengruppen[0];
            Timer timer = new Timer { Interval = 50 };
            // Tick runs on the UI thread. The drop handler below blocks inside the dialog's modal
            // loop, which still dispatches timer messages.
            timer.Tick += delegate
            {
                foreach (Form frm in Application.OpenForms)
                {
                    // The dialog is matched by its type name rather than by its type.
                    if (frm.GetType().Name == "VerbindungspunktNachfrageDialog")
                    {
                        timer.Stop();
                        // With no radio button given, the dialog's preselected point stands; the
                        // null case expects CP2.
                        if (strRadioButton != null)
                        {
                            Find<RadioButton>(frm, strRadioButton).Checked = true;
                        }
                        // Setting DialogResult on a modal form closes it and lets the blocked drop
                        // handler continue.
                        frm.DialogResult = DialogResult.OK;
                        break;
                    }
                }
            };
            timer.Start();
            // Calls the private DragDrop handler directly with a null sender and a data object
            // carrying the switch, instead of simulating a real mouse drag.
            typeof(SpurGruppenAnsicht).GetMethod("pictureBoxLinks_DragDrop", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(m_form.spurGruppenAnsicht,
                new object[] { null, new DragEventArgs(new DataObject(weiche), 0, 0, 0, DragDropEffects.Link, DragDropEffects.Link) });
            // Stops the timer even if no dialog ever appeared, so it cannot fire in a later test.
            timer.Stop();

            ESTWRootGleisgruppe gleis = Form1.m_estwRoot.AllGleisgruppen[0];
            Assert.Equal("W001", gleis.NextGruppe1.Item);
            Assert.Equal(cp, gleis.NextGruppe1.VerbindungMit);
            // Worked case: null answers CP2, so the switch's NextGruppe2 must point back to G001
            // at its point CP1; "radioButtonCP3" checks NextGruppe3 instead.
            NextGruppeType next = (cp == ConnectionPoint.CP3) ? weiche.NextGruppe3 : weiche.NextGruppe2;
            Assert.Equal("G001", next.Item);
            Assert.Equal(ConnectionPoint.CP1, next.VerbindungMit);
        }

        /// <summary>A track dropped on a lower carriage box of a turntable joins at its end on that box's side.</summary>
        [Theory]
        [InlineData("pictureBoxLinksUnten_DragDrop", ConnectionPoint.CPSchlitten1)]
        [InlineData("pictureBoxRechtsUnten_DragDrop", ConnectionPoint.CPSchlitten2)]
        public void TrackView_DropOfATrackOnALowerBoxOfATurntable_LinksTheTrackEndOfThatSide(string strHandler, ConnectionPoint cp)
        {
            ESTWRootWeichengruppe weiche = Form1.m_estwRoot.AllWeichengruppen[0];
            // The type is changed in the model before the node is selected, so the view built by
            // Select shows the turntable's lower carriage boxes.
            weiche.Type = ESTWRootWeichengruppeType.Drehscheibe;
            Select("Weiche0");
            ESTWRootGleisgruppe gleis = Form1.m_estwRoot.AllGleisgruppen[0];
            typeof(SpurGruppenAnsicht).GetMethod(strHandler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(m_form.spurGruppenAnsicht,
                new object[] { null, new DragEventArgs(new DataObject(gleis), 0, 0, 0, DragDropEffects.Link, DragDropEffects.Link) });

            // The left lower box (CPSchlitten1) is expected on the track's NextGruppe2 and the
            // right one (CPSchlitten2) on NextGruppe1, for G001 laid in direction 1nach2.
            NextGruppeType next = (cp == ConnectionPoint.CPSchlitten1) ? gleis.NextGruppe2 : gleis.NextGruppe1;
            Assert.Equal("W001", next.Item);
            Assert.Equal(cp, next.VerbindungMit);
        }

        [Fact]
        public void WeichengruppePanel_Apply_WritesTheGauge()
        {
            Control panel = Select("Weiche0");
            // The plan holds SpurH0, so after Apply the stored gauge must change to SpurN.
            Find<RadioButton>(panel, "radioButtonSpurN").Checked = true;
            Find<Button>(panel, "buttonApply").PerformClick();

            Assert.Equal(SpurbreiteType.SpurN, Form1.m_estwRoot.AllWeichengruppen[0].LOKSteuerung.Spurbreite);
        }

        [Fact]
        public void FahrstrassengruppePanel_Apply_WritesNameAndStellbefehl()
        {
            Control panel = Select("Fahrstrassenelement0");
            Find<TextBox>(panel, "textBoxName").Text = "FS 9";
            Find<TextBox>(panel, "textBoxStellbefehl").Text = "39";
            Find<Button>(panel, "buttonApply").PerformClick();

            ESTWRootFahrstrassengruppe fsg = Form1.m_estwRoot.AllFahrstrassengruppen[0];
            Assert.Equal("FS 9", fsg.Name);
            // Stellbefehl is stored as text, so "39" is compared as a string.
            Assert.Equal("39", fsg.Stellbefehl);
            // Apply marks the plan as changed; Dispose clears this flag again.
            Assert.True(Form1.EstwChanged);
        }

        [Fact]
        public void HwdllPanel_AddChannels_GivesEachSerialChannelTheNextComPort()
        {
            // DLL001 has no channels in the plan, so the two added channels must get COM1 and then
            // COM2.
            Control panel = Select("HWDLL0");
            Find<Button>(panel, "buttonAddChannel").PerformClick();
            Find<Button>(panel, "buttonAddChannel").PerformClick();
            Find<Button>(panel, "buttonApply").PerformClick();

            ESTWRootHWDLLChannel[] channels = Form1.m_estwRoot.AllHWDLLs[0].Channels;
            Assert.Equal(PCChannelType.COM1, channels[0].PCChannel);
            Assert.Equal(PCChannelType.COM2, channels[1].PCChannel);
        }

        [Fact]
        public void HwPortStateMapping_MechCheckbox_WithAStateThatIsNoSignalAspect_SetsTheNewDefaults()
        {
            ESTWRootSignalgruppe sg = new ESTWRootSignalgruppe { Type = ESTWRootSignalgruppeType.Hauptsignal };
            using (HwPortStateMapping dlg = new HwPortStateMapping())
            {
                // Wertebereich takes the enum member's name as a string.
                dlg.Wertebereich = HWPortWertebereich.Statisch_Ausgaenge_2.ToString();
                dlg.RefObject = sg;
                // The fourth state name is not a signal aspect name like the first three, which is
                // the case this test covers.
                dlg.StateNames = new[] { "HP_0", "HP_1", "HP_2", "Zustand 4" };
                dlg.Show();
                CheckBox mech = Find<CheckBox>(dlg, "checkBoxMech");

                // Toggling the checkbox must refill the state panels with the defaults for the new
                // value, whichever value the dialog started with.
                mech.Checked = !mech.Checked;
                // The second child of tableLayoutPanel is taken as the state panel whose value is
                // compared with default index 1.
                HwPortStatePanel panel = (HwPortStatePanel)Find<TableLayoutPanel>(dlg, "tableLayoutPanel").Controls[1];
                Assert.Equal(sg.GetDefaultValues(mech.Checked)[1], panel.Value);
                mech.Checked = !mech.Checked;
            }
        }

        [Theory]
        [InlineData("Signale0", "S002")]
        [InlineData("Bahnuebergang0", "S003")]
        public void SignalOrLevelCrossingPanel_Apply_WithOneLinkedSignalGone_KeepsTheOtherLink(string strKey, string strSignal)
        {
            // S001 links to S009, which is absent from the plan, and to S002; BUE1 links to S009
            // and S003. After Apply only the existing signal may remain, e.g. { "S002" } for
            // Signale0.
            Control panel = Select(strKey);
            Find<TextBox>(panel, "textBoxName").Text = "A1";
            Find<Button>(panel, "buttonApply").PerformClick();

            Assert.Equal(new[] { strSignal }, strKey == "Signale0" ? Form1.m_estwRoot.AllSignalgruppen[0].TransmitSignalbegriff
                : Form1.m_estwRoot.AllBahnuebergangsgruppen[0].TransmitSignalbegriff);
        }

        [Fact]
        public void HwdllPanel_ModifyChannelThenCancel_KeepsTheChannelOfThePlan()
        {
            Control panel = Select("HWDLL0");
            // Add and Apply first, so that the plan itself holds one channel before it is
            // modified.
            Find<Button>(panel, "buttonAddChannel").PerformClick();
            Find<Button>(panel, "buttonApply").PerformClick();
            Find<ListBox>(panel, "listBoxChannel").SelectedIndex = 0;
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form frm in Application.OpenForms)
                {
                    if (frm is HwdllChannelParameterDlg)
                    {
                        timer.Stop();
                        // The dialog unchecks the Tfz communication flag of the selected channel.
                        Find<CheckBox>(frm, "checkBoxTfzKommunikation").Checked = false;
                        frm.DialogResult = DialogResult.OK;
                        break;
                    }
                }
            };
            timer.Start();
            Find<Button>(panel, "buttonModifyChannel").PerformClick();
            timer.Stop();
            // Cancel must discard the modified channel, so the plan still holds the value the
            // added channel had after the first Apply.
            Find<Button>(panel, "buttonCancel").PerformClick();

            Assert.True(Form1.m_estwRoot.AllHWDLLs[0].Channels[0].IsTfzKommunikation);
        }
    }
}
