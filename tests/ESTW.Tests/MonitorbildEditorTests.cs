using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ESTWSpurplanEditor;
using Xunit;

namespace ESTW.Tests
{
    /// <summary>The Monitorbild editor (005) as the main window opens it from a Monitorbild node of the tree.</summary>
    public class MonitorbildEditorTests : IDisposable
    {
        /// <summary>Lupenbild LB01 holds the switch W001 at (300, 200) and the Ks signal S001 at (500, 200).</summary>
        private const string Plan = @"<?xml version=""1.0"" encoding=""utf-8""?>
<ESTWRoot Name=""Musterbahnhof"" Kurzbezeichnung=""MBF"" Stellbefehl=""1"" GUID=""6f1c2b1e-1111-4a2b-9c3d-0123456789ab""
          ESTWSimulation=""true"" OberleitungExist=""true"" SupportSelbstStellbetrieb=""false"" SupportZuglenkung=""false"">
  <AllSignalgruppen><Signalgruppe Type=""KSsignal"" ID=""S001"" Name=""A"" Stellbefehl=""31"" /></AllSignalgruppen>
  <AllWeichengruppen>
    <Weichengruppe Type=""Weiche"" ID=""W001"" Name=""W1"" Stellbefehl=""21"" Einbaurichtung=""3linksoben""><LOKSteuerung Spurbreite=""SpurH0""/></Weichengruppe>
  </AllWeichengruppen>
  <AllMonitorbilder>
    <Monitorbild Name=""Lupe 1"" Stellbefehl=""L1"" ID=""LB01"">
      <Weichengruppen><Weichenelement Ref=""W001""><X>300</X><Y>200</Y><Winkel>0</Winkel><Weichendarstellung>3linksoben</Weichendarstellung></Weichenelement></Weichengruppen>
      <Signalgruppen><Signal Ref=""S001""><X>500</X><Y>200</Y><Winkel>0</Winkel><Signaldarstellung>1nach2</Signaldarstellung></Signal></Signalgruppen>
    </Monitorbild>
  </AllMonitorbilder>
</ESTWRoot>";

        private readonly Form1 m_form;
        private readonly string m_strDatei = Path.GetTempFileName();

        public MonitorbildEditorTests()
        {
            File.WriteAllText(m_strDatei, Plan);
            m_form = new Form1();
            typeof(Form1).Assembly.GetType("ESTWSpurplanEditor.Program").GetField("m_mainForm").SetValue(null, m_form);
            m_form.Show();
        }

        public void Dispose()
        {
            foreach (Form frm in Application.OpenForms.OfType<MonitorbildEditor>().ToArray())
            {
                frm.Dispose();
            }
            Form1.EstwChanged = false;
            m_form.Dispose();
            File.Delete(m_strDatei);
        }

        private static object Call(object obj, string strMethod, params object[] args)
        {
            return obj.GetType().GetMethod(strMethod, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(obj, args);
        }

        private static T Find<T>(Control parent, string strName) where T : Control
        {
            return (T)parent.Controls.Find(strName, true)[0];
        }

        /// <summary>Right-clicks the first Monitorbild node and clicks "Monitorbild-Editor" in its menu.</summary>
        private MonitorbildEditor OpenEditor()
        {
            TreeView tree = Find<TreeView>(m_form, "treeView");
            Call(m_form, "treeView_NodeMouseClick", tree, new TreeNodeMouseClickEventArgs(tree.Nodes.Find("Monitorbild0", true)[0], MouseButtons.Right, 1, 0, 0));
            ContextMenuStrip menu = (ContextMenuStrip)typeof(Form1).GetField("contextMenuKategorie", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(m_form);
            menu.Items["toolStripMenuItemMonitorbildEditor"].PerformClick();
            Application.DoEvents();
            return Application.OpenForms.OfType<MonitorbildEditor>().Single();
        }

        private static UiBase Element(MonitorbildEditor editor, string strId)
        {
            LayerControl layer = editor.Controls.OfType<LayerControl>().Single();
            return Enumerable.Range(0, layer.LayerControlCount).Select(layer.GetLayeredControl).SingleOrDefault(c => c.Name == strId);
        }

        [Fact]
        public void Lupenbild_OpensWithItsElements_TakesAnArrowKeyMove_AndARemovalIntoThePlan()
        {
            Call(m_form, "Oeffnen", m_strDatei);
            ESTWRootMonitorbild monitorbild = Form1.m_estwRoot.AllMonitorbilder[0];

            MonitorbildEditor editor = OpenEditor();

            UiBase weiche = Element(editor, "W001");
            Assert.IsType<WeichenGruppe>(weiche);
            Assert.Equal(new System.Drawing.Point(300, 200), weiche.Location);
            Assert.IsType<KsSignal>(Element(editor, "S001"));
            Assert.Equal(new System.Drawing.Point(500, 200), Element(editor, "S001").Location);
            Assert.False(Form1.EstwChanged);

            editor.ChangeSelection(null, new Control[] { weiche });
            Call(editor, "OnKeyDown", new KeyEventArgs(Keys.Right | Keys.Shift));

            Assert.Equal("310", monitorbild.Weichengruppen[0].X);
            Assert.Equal("200", monitorbild.Weichengruppen[0].Y);
            Assert.Equal(310, weiche.Location.X);
            Assert.True(Form1.EstwChanged);

            Toolbox toolbox = Application.OpenForms.OfType<Toolbox>().Single();
            Find<TabControl>(toolbox, "tabControl").SelectedTab = Find<TabPage>(toolbox, "tabPageVerfuegbareElemente");
            Find<ListBox>(toolbox, "listBoxObjektAuswahl").SelectedItem = "Weichengruppen";
            Find<CheckedListBox>(toolbox, "checkedListBoxPlatzierteElemente").SelectedItem = "W1";
            Find<Button>(toolbox, "buttonMoveFrom").PerformClick();

            Assert.Empty(monitorbild.Weichengruppen ?? new ESTWRootMonitorbildWeichenelement[0]);
            Assert.Null(Element(editor, "W001"));
            Assert.Single(monitorbild.Signalgruppen);
        }
    }
}
