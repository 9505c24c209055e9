/*
 * Tests of the route wizard, run on a small track plan that the constructor installs into the
 * editor's main form. Private members are reached through reflection. Each test gets a new form
 * and wizard, preset on page 2 to a new Zugstrasse with the copy-new option, and Dispose tears
 * both down. Search sets start, target and an optional bypass element on the wizard, clicks page
 * 7's start button and pumps the message loop until the search ends. The other tests then either
 * drive the later pages and Finish by calling their store methods directly, or open the wizard
 * through the main form's menu.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ESTW.ClientServerInterfaces.ESTWStellwerk;
using ESTWSpurplanEditor;
using Wizard;
using Xunit;

namespace ESTW.Tests
{
    /// <summary>The route wizard: its path search over the track plan and the route it writes on Finish.</summary>
    public class WizardTests : IDisposable
    {
        /// <summary>
        /// The editor window that holds the plan; the tests read the plan back through the static
        /// Form1.m_estwRoot.
        /// </summary>
        private readonly Form1 m_form;
        /// <summary>
        /// The wizard under test, opened directly rather than through the menu.
        /// </summary>
        private readonly FahrstrWizard m_wizard;

        public WizardTests()
        {
            m_form = new Form1();
            // The form is stored in the static Program.m_mainForm before it is shown and before
            // the plan is set.
            typeof(Form1).Assembly.GetType("ESTWSpurplanEditor.Program").GetField("m_mainForm").SetValue(null, m_form);
            m_form.Show();
            // The plan is handed over through the private SetEstw, so the tests depend on that
            // method's name and signature.
            typeof(Form1).GetMethod("SetEstw", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(m_form, new object[] { Plan() });
            m_wizard = new FahrstrWizard();
            m_wizard.Show();
            // The pages are set up directly instead of being reached through Next, so
            // StorePageContents is called to pass the checked options on to the wizard.
            GesamtfunktionsauswahlPage2 page2 = Page<GesamtfunktionsauswahlPage2>("m_GesamtfunktionsauswahlPage2");
            ((RadioButton)page2.Controls.Find("radioButtonNeueZugstr", true)[0]).Checked = true;
            ((RadioButton)page2.Controls.Find("radioButtonCopyNeu", true)[0]).Checked = true;
            page2.StorePageContents();
        }

        public void Dispose()
        {
            // The wizard is disposed before the form it was shown next to.
            m_wizard.Dispose();
            // EstwChanged is static and would otherwise carry over into the next test's form.
            Form1.EstwChanged = false;
            m_form.Dispose();
        }

        private static NextGruppeType Link(ItemChoiceType kind, string id, ConnectionPoint cp)
        {
            // VerbindungMit names the neighbour's own connection point, so every link in Plan has
            // a matching link back. For example, G001 reaches F001 at CP2, and F001's second
            // neighbour is G001 at CP1.
            return new NextGruppeType { ItemElementName = kind, Item = id, VerbindungMit = cp };
        }

        private static ESTWRootFahrstrassengruppe Signal(string id, string stellbefehl, NextGruppeType cp1, NextGruppeType cp2)
        {
            // Every signal may serve both as a route start and as a route target. Its name is "S"
            // plus its Stellbefehl, and a null neighbour leaves that side open.
            return new ESTWRootFahrstrassengruppe { ID = id, Name = "S" + stellbefehl, Stellbefehl = stellbefehl, Type = ESTWRootFahrstrassengruppeType.Zugstrasse, ZugStart = true, ZugZiel = true, NextGruppe1 = cp1, NextGruppe2 = cp2 };
        }

        /// <summary>
        /// Start signal F001 - track G001 - tip of W001 (its branch leg CP3 to the right). Leg CP2 leads
        /// over G002 to W002's leg CP2, leg CP3 to target F003 and on over G003 to W002's leg CP3;
        /// W002's tip leads to target F002. F009 is connected to nothing.
        /// </summary>
        private static ESTWRoot Plan()
        {
            ESTWRoot root = new ESTWRoot();
            // F009 has no neighbours, and nothing in the plan links to it.
            root.AllFahrstrassengruppen = new[]
            {
                Signal("F001", "11", null, Link(ItemChoiceType.GleisgruppeREF, "G001", ConnectionPoint.CP1)),
                Signal("F002", "12", Link(ItemChoiceType.WeichengruppeREF, "W002", ConnectionPoint.CP1), null),
                Signal("F003", "13", Link(ItemChoiceType.WeichengruppeREF, "W001", ConnectionPoint.CP3), Link(ItemChoiceType.GleisgruppeREF, "G003", ConnectionPoint.CP1)),
                Signal("F009", "19", null, null),
            };
            // Each track joins exactly two neighbours, one through each of its two links.
            root.AllGleisgruppen = new[]
            {
                new ESTWRootGleisgruppe { ID = "G001", Name = "G1", NextGruppe1 = Link(ItemChoiceType.FahrstrassengruppeREF, "F001", ConnectionPoint.CP2), NextGruppe2 = Link(ItemChoiceType.WeichengruppeREF, "W001", ConnectionPoint.CP1) },
                new ESTWRootGleisgruppe { ID = "G002", Name = "G2", NextGruppe1 = Link(ItemChoiceType.WeichengruppeREF, "W001", ConnectionPoint.CP2), NextGruppe2 = Link(ItemChoiceType.WeichengruppeREF, "W002", ConnectionPoint.CP2) },
                new ESTWRootGleisgruppe { ID = "G003", Name = "G3", NextGruppe1 = Link(ItemChoiceType.FahrstrassengruppeREF, "F003", ConnectionPoint.CP2), NextGruppe2 = Link(ItemChoiceType.WeichengruppeREF, "W002", ConnectionPoint.CP3) },
            };
            // Both switches are built the same way, with the tip on NextGruppe1 and the legs on
            // NextGruppe2 and NextGruppe3.
            root.AllWeichengruppen = new[]
            {
                new ESTWRootWeichengruppe { ID = "W001", Name = "W1", Stellbefehl = "21", Type = ESTWRootWeichengruppeType.Weiche, Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item3rechtsoben,
                    NextGruppe1 = Link(ItemChoiceType.GleisgruppeREF, "G001", ConnectionPoint.CP2), NextGruppe2 = Link(ItemChoiceType.GleisgruppeREF, "G002", ConnectionPoint.CP1), NextGruppe3 = Link(ItemChoiceType.FahrstrassengruppeREF, "F003", ConnectionPoint.CP1) },
                new ESTWRootWeichengruppe { ID = "W002", Name = "W2", Stellbefehl = "22", Type = ESTWRootWeichengruppeType.Weiche, Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item3rechtsoben,
                    NextGruppe1 = Link(ItemChoiceType.FahrstrassengruppeREF, "F002", ConnectionPoint.CP1), NextGruppe2 = Link(ItemChoiceType.GleisgruppeREF, "G002", ConnectionPoint.CP2), NextGruppe3 = Link(ItemChoiceType.GleisgruppeREF, "G003", ConnectionPoint.CP2) },
            };
            return root;
        }

        private T Page<T>(string strField)
        {
            // The page is read by field name; a misspelt name makes GetField return null and this
            // line throw.
            return (T)typeof(FahrstrWizard).GetField(strField, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(m_wizard);
        }

        /// <summary>Page 7's start button, waited for until the search has ended; returns the listed paths.</summary>
        private IList Search(string strZiel, string strUmfahrelement = null)
        {
            // The start is always F001. Its Stellbefehl 11 appears again in the expected route and
            // start list.
            m_wizard.StartPunkt = (IFahrstrassengruppe)Form1.m_estwRoot.GetObjFRomId("F001");
            m_wizard.ZielPunkt = (IFahrstrassengruppe)Form1.m_estwRoot.GetObjFRomId(strZiel);
            // Umfahrweg is switched on only when a bypass element is given, so leaving the
            // argument out searches without one.
            m_wizard.Umfahrweg = strUmfahrelement != null;
            m_wizard.Umfahrelement = strUmfahrelement == null ? null : (IUniqueID)Form1.m_estwRoot.GetObjFRomId(strUmfahrelement);
            FahrwegsuchePage7 page7 = Page<FahrwegsuchePage7>("m_FahrwegsuchePage7");
            // Shown as the wizard shows its current page, so that the start button can be clicked.
            page7.Visible = true;
            page7.BringToFront();
            Button start = (Button)page7.Controls.Find("buttonStart", true)[0];
            start.PerformClick();
            // If the search has not ended within 20 seconds, the list is returned as it stands and
            // the test's own assertions fail.
            DateTime end = DateTime.Now.AddSeconds(20);
            while (start.Text == "Stop" && DateTime.Now < end)
            {
                // DoEvents lets the form process its queued messages, such as button clicks and
                // list updates, while this thread waits.
                Application.DoEvents();
                Thread.Sleep(10);
            }
            // The list's live Items collection is returned, so a later search on the same page
            // changes what an earlier call returned.
            return ((CheckedListBox)page7.Controls.Find("checkedListBoxFahrwege", true)[0]).Items;
        }

        [Fact]
        public void Fahrwegsuche_FindsThePathOverTheRightLeg_AndFinishShowsTheZugstrasseInTheTree()
        {
            IList paths = Search("F003");

            string path = Assert.Single(paths).ToString();
            // F003 sits on W001's leg CP3, the branch leg, so the only path needs the switch set
            // to its right position.
            Assert.Contains("[W001] 21<Rechtslage>", path);
            Assert.EndsWith("[F003] 13<ZugGrp:Fahrrichtung>}", path);

            FahrwegsuchePage7 page7 = Page<FahrwegsuchePage7>("m_FahrwegsuchePage7");
            // Index 0 selects the single listed path, as if the user had chosen it.
            typeof(FahrwegsuchePage7).GetField("m_iCurrentSelection", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(page7, 0);
            page7.StorePageContents();
            // Pages 7 and 8 store their contents in order before Finish is called on page 13.
            Page<TeilaufloesungWaehlenPage8>("m_TeilaufloesungWaehlenPage8").StorePageContents();
            ErgebnisseUebernehmenPage13 page13 = Page<ErgebnisseUebernehmenPage13>("m_ErgebnisseUebernehmenPage13");
            bool finished = (bool)typeof(ErgebnisseUebernehmenPage13).GetMethod("OnWizardFinish", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page13, null);

            Assert.True(finished);
            ESTWRootZugstrasse zugstrasse = Assert.Single(Form1.m_estwRoot.AllZugstrassen);
            Assert.Equal("F001", zugstrasse.Start);
            Assert.Equal("F003", zugstrasse.Ziel);
            // The expected command is built from the start's Stellbefehl 11 and the target's 13.
            Assert.Equal("9911.9913", zugstrasse.Stellbefehl);
            // The path lists start, track, switch and target in travel order, matching the one
            // listed path.
            Assert.Equal(new[] { "F001", "G001", "W001", "F003" }, Array.ConvertAll(zugstrasse.Fahrweg, o => ((IFahrwegelement)o).Value));
            ESTWRootZugstrasseWeichenelement weiche = Assert.IsType<ESTWRootZugstrasseWeichenelement>(zugstrasse.Fahrweg[2]);
            Assert.Equal("Rechtslage", weiche.RequiredState);
            // The switch is entered at its tip CP1 and left at leg CP3.
            Assert.Equal("Item1nach3", weiche.VerwendungsrichtungProperty);
            // The tree node key holds the route's index 0; its four children stand for the four
            // path elements, in path order.
            TreeNode nodeFahrweg = ((TreeView)m_form.Controls.Find("treeView", true)[0]).Nodes.Find("Zugstrassen0Fahrweg", true)[0];
            Assert.Same(zugstrasse, nodeFahrweg.Parent.Tag);
            Assert.Equal(4, nodeFahrweg.Nodes.Count);
            Assert.Same(weiche, nodeFahrweg.Nodes[2].Tag);
        }

        [Fact]
        public void Fahrwegsuche_RestoreWithoutStoredSelection_ChecksNoPath()
        {
            Assert.Single(Search("F003"));
            FahrwegsuchePage7 page7 = Page<FahrwegsuchePage7>("m_FahrwegsuchePage7");

            // RestoreContents runs without StorePageContents having been called first, so no
            // selection has been stored.
            page7.RestoreContents();

            Assert.Empty(((CheckedListBox)page7.Controls.Find("checkedListBoxFahrwege", true)[0]).CheckedItems);
            Assert.Null(m_wizard.Fahrweg);
        }

        [Fact]
        public void CopyObjectAuswahl_WithoutTemplate_StoresNoCopyObject()
        {
            CopyObjectAuswahlPage3 page3 = Page<CopyObjectAuswahlPage3>("m_CopyObjectAuswahlPage3");
            // After ResetContents, no template has been chosen.
            page3.ResetContents();

            page3.StorePageContents();

            Assert.False(((ListBox)page3.Controls.Find("listBox", true)[0]).Enabled);
            Assert.Null(m_wizard.CopyObject);
        }

        [Fact]
        public void MenuEntry_OpensTheWizardOnThePlan_AndItsNextButtonLeadsToTheStartPoints()
        {
            ToolStripMenuItem item = (ToolStripMenuItem)typeof(Form1).GetField("menuItemFahrstrassenAssistent", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(m_form);
            Form owner = null;
            IList starts = null;
            // The asserts after PerformClick rely on this timer firing during the click. The click
            // therefore has to run a message loop until the opened wizard is closed.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form frm in Application.OpenForms)
                {
                    // The test's own wizard is open as well, so it is skipped.
                    if (frm is FahrstrWizard && frm != m_wizard && frm.Visible)
                    {
                        timer.Stop();
                        owner = frm.Owner;
                        Button next = (Button)typeof(FahrstrWizardLibrary.Windows.Forms.FahrstrWizardForm).GetField("m_nextButton", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(frm);
                        // The first Next leads to page 2. After its options are checked, the
                        // second Next leads to the start points.
                        next.PerformClick();
                        ((RadioButton)frm.Controls.Find("radioButtonNeueZugstr", true)[0]).Checked = true;
                        ((RadioButton)frm.Controls.Find("radioButtonCopyNeu", true)[0]).Checked = true;
                        next.PerformClick();
                        // The items are copied before Close so they can still be checked
                        // afterwards.
                        starts = new ArrayList(((ListBox)frm.Controls.Find("listBoxStartpunkt", true)[0]).Items);
                        frm.Close();
                        break;
                    }
                }
            };
            timer.Start();

            Assert.True(item.Enabled);
            item.PerformClick();

            Assert.Same(m_form, owner);
            // All four signals accept a route start, F009 included, even though it is connected to
            // nothing.
            Assert.Equal(4, starts.Count);
            Assert.Equal("[F001] Stellbefehl: 11", starts[0]);
        }

        [Fact]
        public void GetNextCPs_SwitchesLeaveByTheirLegsAndACrossingSwitchByItsSlip()
        {
            ESTWRootWeichengruppe weiche = Form1.m_estwRoot.AllWeichengruppen[0];
            ESTWRootWeichengruppe ekw = new ESTWRootWeichengruppe { ID = "W009", Type = ESTWRootWeichengruppeType.Kreuzungsweiche,
                CrossingSwitchtype = KreuzungsweichenTyp.EKW.ToString(), EKWType = EkwType.AbzweigA.ToString() };

            // A plain switch entered at its tip may leave by either leg, but when entered at a leg
            // it can only leave by the tip.
            Assert.Equal(new[] { ConnectionPoint.CP2, ConnectionPoint.CP3 }, FahrwegsuchePage7.GetNextCPs(weiche, ConnectionPoint.CP1));
            Assert.Equal(new[] { ConnectionPoint.CP1 }, FahrwegsuchePage7.GetNextCPs(weiche, ConnectionPoint.CP3));
            Assert.Equal(new[] { ConnectionPoint.CP2, ConnectionPoint.CP3 }, FahrwegsuchePage7.GetNextCPs(ekw, ConnectionPoint.CP1));
            // For this EKW, entry at CP3 may lead to CP4 or CP1, while entry at CP2 leads only to
            // CP1.
            Assert.Equal(new[] { ConnectionPoint.CP4, ConnectionPoint.CP1 }, FahrwegsuchePage7.GetNextCPs(ekw, ConnectionPoint.CP3));
            Assert.Equal(new[] { ConnectionPoint.CP1 }, FahrwegsuchePage7.GetNextCPs(ekw, ConnectionPoint.CP2));
        }

        [Fact]
        public void Fahrwegsuche_BypassElementKeepsOnlyThePathOverIt()
        {
            // Without a bypass there are two paths from W001 to W002's tip and on to F002. One
            // runs over leg CP2 and G002. The other runs over leg CP3, F003 and G003.
            Assert.Equal(2, Search("F002").Count);

            // With G002 as the bypass element, only the path over W001's leg CP2 is kept.
            string path = Assert.Single(Search("F002", "G002")).ToString();

            Assert.Contains("[G002]", path);
            Assert.DoesNotContain("[G003]", path);
        }

        [Fact]
        public void Fahrwegsuche_UnreachableTarget_ListsNoPath()
        {
            // F009 has no links, so the search finds nothing from F001.
            Assert.Empty(Search("F009"));
        }
    }
}
