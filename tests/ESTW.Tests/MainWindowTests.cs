/*
 * Runs the editor's main window against a temp plan file. The constructor writes Plan with the GFM
 * marker removed, creates Form1, registers it in Program.m_mainForm and shows it; Dispose clears
 * the static EstwChanged flag, disposes the form and deletes the file. Tests open the file through
 * Form1's Oeffnen via Call, then drive the tree by node key, the edit panel that is the second
 * child of panelEdit, and the context menus through Kontextmenue. Modal message boxes and error
 * dialogs are answered by WithDialog, whose timer keeps ticking inside the modal loop.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ESTWSpurplanEditor;
using Xunit;

namespace ESTW.Tests
{
    /// <summary>The editor's main window as Program creates it: plan file, tree, panels, context menus, validation marks.</summary>
    public class MainWindowTests : IDisposable
    {
        /// <summary>PB001 - G001 - W001 - PB002.</summary>
        private const string Plan = @"<?xml version=""1.0"" encoding=""utf-8""?>
<ESTWRoot Name=""Musterbahnhof"" Kurzbezeichnung=""MBF"" Stellbefehl=""1"" GUID=""6f1c2b1e-1111-4a2b-9c3d-0123456789ab""
          ESTWSimulation=""true"" OberleitungExist=""true"" SupportSelbstStellbetrieb=""false"" SupportZuglenkung=""false"">
  <AllPrellbockGruppen>
    <Prellbockgruppe ID=""PB001"" Name=""PB1"" Einbaurichtung=""Pos1"">
      <NextGruppe1 VerbindungMit=""CP1""><GleisgruppeREF>G001</GleisgruppeREF></NextGruppe1></Prellbockgruppe>
    <Prellbockgruppe ID=""PB002"" Name=""PB2"" Einbaurichtung=""Pos2"">
      <NextGruppe1 VerbindungMit=""CP2""><WeichengruppeREF>W001</WeichengruppeREF></NextGruppe1></Prellbockgruppe>
  </AllPrellbockGruppen>
  <AllGleisgruppen>
    <Gleisgruppe ID=""G001"" Name=""Gleis 1"" Stellbefehl=""11"" Einbaurichtung=""1nach2"">GFM
      <Gleislaenge>100</Gleislaenge><KmhMaxGerade>40</KmhMaxGerade><LOKSteuerung Spurbreite=""SpurH0""/>
      <NextGruppe1 VerbindungMit=""CP1""><PrellbockREF>PB001</PrellbockREF></NextGruppe1>
      <NextGruppe2 VerbindungMit=""CP1""><WeichengruppeREF>W001</WeichengruppeREF></NextGruppe2></Gleisgruppe>
  </AllGleisgruppen>
  <AllWeichengruppen>
    <Weichengruppe ID=""W001"" Name=""W1"" Stellbefehl=""21"" Type=""Weiche""><LOKSteuerung Spurbreite=""SpurH0""/>
      <NextGruppe1 VerbindungMit=""CP2""><GleisgruppeREF>G001</GleisgruppeREF></NextGruppe1>
      <NextGruppe2 VerbindungMit=""CP1""><PrellbockREF>PB002</PrellbockREF></NextGruppe2></Weichengruppe>
  </AllWeichengruppen>
</ESTWRoot>";

        private readonly Form1 m_form;
        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets its own temp file.
        /// </summary>
        private readonly string m_strDatei = Path.GetTempFileName();

        public MainWindowTests()
        {
            // GFM is a marker inside G001's element; it is removed here, so G001 carries nothing
            // extra.
            File.WriteAllText(m_strDatei, Plan.Replace("GFM", ""));
            m_form = new Form1();
            // Program.m_mainForm is a static field set by reflection, so code that reaches the
            // main window through Program finds this form.
            typeof(Form1).Assembly.GetType("ESTWSpurplanEditor.Program").GetField("m_mainForm").SetValue(null, m_form);
            // Showing the form creates its handles, so tree selection and panel events run as they
            // do in the application.
            m_form.Show();
        }

        public void Dispose()
        {
            // EstwChanged is static, so it is reset to keep one test's edits from leaving the flag
            // set for the next test.
            Form1.EstwChanged = false;
            m_form.Dispose();
            File.Delete(m_strDatei);
        }

        private object Call(string strMethod, params object[] args)
        {
            // GetMethod finds the name among public and non-public instance members; an overloaded
            // name would throw AmbiguousMatchException, and exceptions from the method arrive
            // wrapped in TargetInvocationException.
            return typeof(Form1).GetMethod(strMethod, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(m_form, args);
        }

        private static T Find<T>(Control parent, string strName) where T : Control
        {
            return (T)parent.Controls.Find(strName, true)[0];
        }

        private TreeView Tree { get { return Find<TreeView>(m_form, "treeView"); } }

        /// <summary>
        /// The edit panel for the current node is the control at index 1 of panelEdit.
        /// </summary>
        private Control Panel { get { return Find<Panel>(m_form, "panelEdit").Controls[1]; } }

        private TreeNode Node(string strKey)
        {
            // Node keys are the Name values, searched through every level, e.g. Prellbockgruppen1
            // is the node whose text is [PB002] PB2.
            return Tree.Nodes.Find(strKey, true)[0];
        }

        /// <summary>Runs action; the first modal form that match finds is passed to inspect and closed with result.</summary>
        private static void WithDialog(Func<Form, bool> match, DialogResult result, Action action, Action<Form> inspect = null)
        {
            // A Windows Forms timer ticks on the UI thread; the modal dialog's own message loop
            // keeps it ticking while action is blocked inside ShowDialog.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form frm in Application.OpenForms)
                {
                    if (match(frm))
                    {
                        // The timer is stopped first so that the same or a later dialog is not
                        // answered twice.
                        timer.Stop();
                        if (inspect != null) inspect(frm);
                        // Setting DialogResult on a modal form closes it, and ShowDialog returns
                        // result.
                        frm.DialogResult = result;
                        break;
                    }
                }
            };
            timer.Start();
            action();
            // Stopped again in case no matching dialog ever appeared.
            timer.Stop();
        }

        private static bool IsMessageBox(Form frm)
        {
            // Matches by the type's name alone, whatever its namespace.
            return frm.GetType().Name == "MessageBoxForm";
        }

        /// <summary>Right-clicks the node and clicks the named entry of the context menu that opens.</summary>
        private void Kontextmenue(string strKey, string strEintrag)
        {
            // Calls the tree's click handler directly with the right button; it opens either the
            // form held in m_frmKontextMenue or the contextMenuKategorie strip.
            Call("treeView_NodeMouseClick", Tree, new TreeNodeMouseClickEventArgs(Node(strKey), MouseButtons.Right, 1, 0, 0));
            Form frm = (Form)Field("m_frmKontextMenue");
            // When that form exists, its first control is taken as the menu strip.
            ToolStrip menu = frm != null ? (ToolStrip)frm.Controls[0] : (ToolStrip)Field("contextMenuKategorie");
            foreach (ToolStripMenuItem item in menu.Items)
            {
                // Entries with a dropdown are searched one level down, others are matched
                // themselves; the first Name match is clicked. With no match nothing happens, and
                // a top-level item that is not a ToolStripMenuItem throws InvalidCastException in
                // the cast of the outer loop.
                foreach (ToolStripItem itemAktion in item.DropDownItems.Count > 0 ? (IEnumerable)item.DropDownItems : new[] { item })
                {
                    if (itemAktion.Name == strEintrag)
                    {
                        itemAktion.PerformClick();
                        return;
                    }
                }
            }
        }

        private object Field(string strName)
        {
            return typeof(Form1).GetField(strName, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(m_form);
        }

        // Jobs

        [Fact]
        public void Open_PlanFile_ShowsItsGroupsInTheTree()
        {
            // Oeffnen returns whether loading succeeded; node texts have the form [ID] Name.
            Assert.True((bool)Call("Oeffnen", m_strDatei));

            Assert.Equal("G001", ((ESTWRootGleisgruppe)Node("Gleis0").Tag).ID);
            Assert.Equal("[PB002] PB2", Node("Prellbockgruppen1").Text);
            Assert.Equal("[W001] W1", Node("Weiche0").Text);
            // Loading a file does not count as a change.
            Assert.False(Form1.EstwChanged);
        }

        [Fact]
        public void SelectGleisgruppe_ShowsTheGleisgruppePanelWithItsName()
        {
            Call("Oeffnen", m_strDatei);

            // Setting SelectedNode raises the selection events that swap the edit panel and set
            // m_objCurrentEditObj.
            Tree.SelectedNode = Node("Gleis0");

            Assert.IsType<Gleisgruppe>(Panel);
            Assert.Equal("Gleis 1", Find<TextBox>(Panel, "textBoxName").Text);
            Assert.Same(Form1.m_estwRoot.AllGleisgruppen[0], Form1.m_objCurrentEditObj);
            Assert.True(m_form.spurGruppenAnsicht.Visible);
        }

        [Fact]
        public void ChangedValue_SavedAndReopened_IsKept()
        {
            Call("Oeffnen", m_strDatei);
            Tree.SelectedNode = Node("Gleis0");
            Find<TextBox>(Panel, "textBoxName").Text = "Gleis 7";
            // Typing alone leaves the model unchanged; buttonApply writes the panel's values into
            // the group.
            Find<Button>(Panel, "buttonApply").PerformClick();

            // Reopening rebuilds the tree, so the new node text proves the name was read back from
            // the file.
            Assert.True((bool)Call("Speichern", m_strDatei));
            Assert.False(Form1.EstwChanged);
            Call("Oeffnen", m_strDatei);

            Assert.Equal("Gleis 7", Form1.m_estwRoot.AllGleisgruppen[0].Name);
            Assert.Equal("[G001] Gleis 7", Node("Gleis0").Text);
        }

        [Fact]
        public void New_GivesAnEmptyPlan()
        {
            // The handler is called directly with a null sender.
            Call("menuItemNeu_Click", null, EventArgs.Empty);

            Assert.Empty(Form1.m_estwRoot.AllGleisgruppen);
            Assert.Empty(Node("Gleis").Nodes);
            Assert.Equal("ESTW", Tree.SelectedNode.Name);
            Assert.IsType<EstwMetadaten>(Panel);
        }

        [Fact]
        public void ContextMenu_NewKreuzung_GetsTheNextFreeWeichenId()
        {
            Call("Oeffnen", m_strDatei);

            // W001 already exists, so the new Kreuzung gets W002 and is appended as the second
            // entry.
            Kontextmenue("Weiche", "toolStripMenuItemKreuzungNeu");

            ESTWRootWeichengruppe weiche = Form1.m_estwRoot.AllWeichengruppen[1];
            Assert.Equal("W002", weiche.ID);
            Assert.Equal(ESTWRootWeichengruppeType.Kreuzung, weiche.Type);
            Assert.Same(weiche, Tree.SelectedNode.Tag);
        }

        [Fact]
        public void ContextMenu_DeleteWeiche_ReleasesItsNeighbours()
        {
            Call("Oeffnen", m_strDatei);

            // Deleting W001 clears the two links that pointed at it, G001's NextGruppe2 and
            // PB002's NextGruppe1, while G001's link to PB001 stays.
            Kontextmenue("Weiche0", "toolStripMenuItemWeicheLoeschen");

            Assert.Empty(Form1.m_estwRoot.AllWeichengruppen);
            Assert.Null(Form1.m_estwRoot.AllGleisgruppen[0].NextGruppe2);
            Assert.Null(Form1.m_estwRoot.AllPrellbockGruppen[1].NextGruppe1);
            Assert.NotNull(Form1.m_estwRoot.AllGleisgruppen[0].NextGruppe1);
        }

        [Fact]
        public void ContextMenu_NewZugstrasse_IsAddedWithItsFirstPartialRelease()
        {
            Call("Oeffnen", m_strDatei);

            // The plan has no routes, so numbering starts at Z0001 and the first partial release
            // at TA0001.
            Kontextmenue("Zugstrassen", "toolStripMenuItemZugstrasseNeu");

            ESTWRootZugstrasse zs = Form1.m_estwRoot.AllZugstrassen[0];
            Assert.Equal("Z0001", zs.ID);
            Assert.Equal("TA0001", zs.Fahrwegaufloesung[0].ID);
            Assert.Equal("D0", zs.AllDWege.Durchrutschweg0.Name);
            Assert.Equal("Zugstrassen0", Tree.SelectedNode.Name);
            Assert.IsType<Fahrstrasse>(Panel);
        }

        /// <summary>A shunting route and a middle-switch partial route of the plan have no partial releases yet.</summary>
        [Theory]
        [InlineData("Rangierstrassen", "toolStripMenuItemRangierstrasseNeu")]
        [InlineData("MWTF", "toolStripMenuItemMWTeilfahrstrasseNeu")]
        [InlineData("Zugstrassen", "toolStripMenuItemZugstrasseNeu")]
        public void ContextMenu_NewRoute_BesideRoutesWithoutPartialReleases_GetsTheFirstPartialReleaseId(string strKey, string strEintrag)
        {
            // The closing tag is replaced so that both route lists are appended inside the root;
            // GFM is emptied as in the constructor.
            File.WriteAllText(m_strDatei, Plan.Replace("GFM", "").Replace("</ESTWRoot>",
                "<AllRangierstrassen><Rangierstrasse ID=\"R0001\" Name=\"R0001\"/></AllRangierstrassen>"
                + "<AllMittelweichenTeilFahrstrassen><MittelweichenTeilFahrstrasse ID=\"M001\" Name=\"M001\"/></AllMittelweichenTeilFahrstrassen></ESTWRoot>"));
            Call("Oeffnen", m_strDatei);

            Kontextmenue(strKey, strEintrag);

            // The selected node's Tag is the new route; IFahrstrasse and IAufloesung give one view
            // across all three route kinds.
            IFahrstrasse fs = (IFahrstrasse)Tree.SelectedNode.Tag;
            Assert.Equal("TA0001", ((IAufloesung)fs.FahrwegaufloesungProperty[0]).ID);
        }

        [Fact]
        public void DanglingReference_MarksOnlyThatNode()
        {
            // G001 gets a Gleisfreimeldung B999 that matches nothing in the plan.
            File.WriteAllText(m_strDatei, Plan.Replace("GFM", "<Gleisfreimeldung>B999</Gleisfreimeldung>"));

            Call("Oeffnen", m_strDatei);

            // The mark is image index 51; the buffer stops linked to G001 keep their own images.
            Assert.Equal(51, Node("Gleis0").ImageIndex);
            Assert.NotEqual(51, Node("Prellbockgruppen0").ImageIndex);
            Assert.NotEqual(51, Node("Prellbockgruppen1").ImageIndex);
        }

        // Rules

        [Theory]
        [InlineData(DialogResult.Yes, "Gleis 7")]
        [InlineData(DialogResult.No, "Gleis 1")]
        public void LeavingANode_WithUnappliedValues_WritesThemOnlyIfTheUserSaysSo(DialogResult answer, string strName)
        {
            Call("Oeffnen", m_strDatei);
            Tree.SelectedNode = Node("Gleis0");
            Find<TextBox>(Panel, "textBoxName").Text = "Gleis 7";

            // Leaving a node with unapplied text raises a message box: Yes applies the text before
            // the move, No drops it, and in both cases the selection moves on.
            WithDialog(IsMessageBox, answer, () => Tree.SelectedNode = Node("Prellbockgruppen0"));

            Assert.Equal(strName, Form1.m_estwRoot.AllGleisgruppen[0].Name);
            Assert.Equal("Prellbockgruppen0", Tree.SelectedNode.Name);
        }

        [Fact]
        public void BrokenFile_IsReportedInFehlermeldungsdialog_AndThePlanStays()
        {
            Call("Oeffnen", m_strDatei);
            ESTWRoot root = Form1.m_estwRoot;
            // The file is overwritten with Einbaurichtung quer, a value the model does not accept,
            // so reading fails.
            File.WriteAllText(m_strDatei, "<ESTWRoot><AllGleisgruppen><Gleisgruppe ID=\"G001\" Einbaurichtung=\"quer\"/></AllGleisgruppen></ESTWRoot>");
            string[] arrZeilen = null;

            // The error dialog is modal, so WithDialog answers it while Oeffnen waits and reads
            // its text box lines first.
            WithDialog(frm => frm is Fehlermeldungsdialog, DialogResult.OK, () => Assert.False((bool)Call("Oeffnen", m_strDatei)),
                frm => arrZeilen = Find<TextBox>(frm, "textBox1").Lines);

            // The first line names the file, another line names the bad value, and the earlier
            // root object stays loaded.
            Assert.Equal(m_strDatei, arrZeilen[0]);
            Assert.Contains(arrZeilen, z => z.Contains("quer"));
            Assert.Same(root, Form1.m_estwRoot);
        }

        [Fact]
        public void WizardRoute_TakesAPartialReleaseIdOutsideItsIgnoreList()
        {
            Call("Oeffnen", m_strDatei);

            // The numbers 1 and 2 in the list are skipped, so the first partial release gets
            // TA0003, and the route becomes the plan's first Zugstrasse.
            ESTWRootZugstrasse zs = m_form.AddNewZugstrasse(false, new[] { 1, 2 });

            Assert.Equal("TA0003", zs.Fahrwegaufloesung[0].ID);
            Assert.Same(zs, Form1.m_estwRoot.AllZugstrassen[0]);
        }
    }
}
