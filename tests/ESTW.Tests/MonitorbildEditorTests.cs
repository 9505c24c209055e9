/*
 * Drives the Monitorbild editor of ESTWSpurplanEditor end to end through its real forms. Each test
 * writes a plan XML to a temporary file and loads it through Form1's non-public Oeffnen, called by
 * reflection. It then opens the editor from the tree's context menu. Assertions cover the controls
 * on the editor's LayerControl and the values written back into the static Form1.m_estwRoot. They
 * also cover the static Form1.EstwChanged flag and the rendered pixels. The constructor shows a
 * fresh Form1, and Dispose closes every editor, resets the flag and deletes the file. Because that
 * state is static, tests in the assembly run one after another.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ESTW.ClientServerInterfaces.ESTWStellwerk;
using ESTWSpurplanEditor;
using Xunit;

// A new LayerControl takes over the static PaintObject factory (LayerControl.CreatePaintObject) and
// m_screenSize is static: test classes that draw on LayerControls must not run side by side.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ESTW.Tests
{
    /// <summary>The Monitorbild editor as the main window opens it from a Monitorbild node of the tree.</summary>
    public class MonitorbildEditorTests : IDisposable
    {
        /// <summary>
        /// Lupenbild LB01 holds the switch W001 at (300, 200) and the Ks signal S001 at (500, 200); Lupenbild LB02 the track
        /// G001 at (0, 0), whose path to its neighbour runs from its right end (130, 100) to (260, 100), the buffer stop PB001
        /// at (180, 0), whose end it meets, and the Sperrsignal S002 at (380, 0).
        /// </summary>
        private const string Plan = @"<?xml version=""1.0"" encoding=""utf-8""?>
<ESTWRoot Name=""Musterbahnhof"" Kurzbezeichnung=""MBF"" Stellbefehl=""1"" GUID=""6f1c2b1e-1111-4a2b-9c3d-0123456789ab""
          ESTWSimulation=""true"" OberleitungExist=""true"" SupportSelbstStellbetrieb=""false"" SupportZuglenkung=""false"">
  <AllSignalgruppen><Signalgruppe Type=""KSsignal"" ID=""S001"" Name=""A"" Stellbefehl=""31"" />
    <Signalgruppe Type=""Lichtsperrsignal"" ID=""S002"" Name=""Ls1"" Stellbefehl=""32"" /></AllSignalgruppen>
  <AllPrellbockGruppen><Prellbockgruppe ID=""PB001"" Name=""PB1"" Einbaurichtung=""Pos1""/></AllPrellbockGruppen>
  <AllGleisfreimeldegruppen><Gleisfreimeldegruppe ID=""GFM001"" Name=""GFM1"" Type=""Dauerueberwachung""/></AllGleisfreimeldegruppen>
  <AllGleisgruppen><Gleisgruppe ID=""G001"" Name=""G1"" Stellbefehl=""11"" Einbaurichtung=""1nach2"">
    <Gleisfreimeldung>GFM001</Gleisfreimeldung><LOKSteuerung Spurbreite=""SpurH0""/></Gleisgruppe></AllGleisgruppen>
  <AllWeichengruppen>
    <Weichengruppe Type=""Weiche"" ID=""W001"" Name=""W1"" Stellbefehl=""21"" Einbaurichtung=""3linksoben""><LOKSteuerung Spurbreite=""SpurH0""/></Weichengruppe>
  </AllWeichengruppen>
  <AllMonitorbilder>
    <Monitorbild Name=""Lupe 1"" Stellbefehl=""L1"" ID=""LB01"">
      <Weichengruppen><Weichenelement Ref=""W001""><X>300</X><Y>200</Y><Winkel>0</Winkel><Weichendarstellung>3linksoben</Weichendarstellung></Weichenelement></Weichengruppen>
      <Signalgruppen><Signal Ref=""S001""><X>500</X><Y>200</Y><Winkel>0</Winkel><Signaldarstellung>1nach2</Signaldarstellung></Signal></Signalgruppen>
    </Monitorbild>
    <Monitorbild Name=""Lupe 2"" Stellbefehl=""L2"" ID=""LB02"">
      <Gleisgruppen><Gleis Ref=""G001""><X>0</X><Y>0</Y><Winkel>0</Winkel><ConnectionPoint2><CP1 xPos=""260"" yPos=""100""/></ConnectionPoint2></Gleis></Gleisgruppen>
      <Signalgruppen><Signal Ref=""S002""><X>380</X><Y>0</Y><Winkel>0</Winkel></Signal></Signalgruppen>
      <Prellbockgruppen><Prellbock Ref=""PB001""><X>180</X><Y>0</Y><Winkel>0</Winkel></Prellbock></Prellbockgruppen>
    </Monitorbild>
  </AllMonitorbilder>
</ESTWRoot>";

        private readonly Form1 m_form;
        /// <summary>
        /// xUnit builds a new instance per test, so each test gets its own temporary file from
        /// GetTempFileName.
        /// </summary>
        private readonly string m_strDatei = Path.GetTempFileName();

        public MonitorbildEditorTests()
        {
            // Written before the form exists; a test may overwrite it with a changed plan before
            // loading.
            File.WriteAllText(m_strDatei, Plan);
            m_form = new Form1();
            // Program is reached by name through the assembly; GetField without flags finds only
            // public fields, and SetValue with a null target sets it as a static field.
            typeof(Form1).Assembly.GetType("ESTWSpurplanEditor.Program").GetField("m_mainForm").SetValue(null, m_form);
            m_form.Show();
        }

        public void Dispose()
        {
            // ToArray takes a snapshot first, because disposing a form removes it from
            // Application.OpenForms during the loop.
            foreach (Form frm in Application.OpenForms.OfType<MonitorbildEditor>().ToArray())
            {
                frm.Dispose();
            }
            // The flag is static and outlives the form; resetting it lets the next test start from
            // false.
            Form1.EstwChanged = false;
            m_form.Dispose();
            File.Delete(m_strDatei);
        }

        /// <summary>
        /// Invokes a public or non-public instance method by name; an overloaded name throws an
        /// ambiguity error, and a missing one fails with a null reference.
        /// </summary>
        private static object Call(object obj, string strMethod, params object[] args)
        {
            return obj.GetType().GetMethod(strMethod, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(obj, args);
        }

        private static T Find<T>(Control parent, string strName) where T : Control
        {
            // Searches all nested controls and takes the first match; a missing name throws
            // instead of returning null.
            return (T)parent.Controls.Find(strName, true)[0];
        }

        /// <summary>Right-clicks the Monitorbild node iMonitorbild and clicks "Monitorbild-Editor" in its menu.</summary>
        private MonitorbildEditor OpenEditor(int iMonitorbild = 0)
        {
            TreeView tree = Find<TreeView>(m_form, "treeView");
            // Calls the tree's non-public click handler directly with a right click on the node
            // named Monitorbild plus the index, which prepares the category menu.
            Call(m_form, "treeView_NodeMouseClick", tree, new TreeNodeMouseClickEventArgs(tree.Nodes.Find("Monitorbild" + iMonitorbild, true)[0], MouseButtons.Right, 1, 0, 0));
            ContextMenuStrip menu = (ContextMenuStrip)typeof(Form1).GetField("contextMenuKategorie", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(m_form);
            menu.Items["toolStripMenuItemMonitorbildEditor"].PerformClick();
            // Lets pending window messages run so the editor opened by the click is created and
            // listed in OpenForms.
            Application.DoEvents();
            // Single requires exactly one editor to be open.
            return Application.OpenForms.OfType<MonitorbildEditor>().Single();
        }

        private static UiBase Element(MonitorbildEditor editor, string strId)
        {
            LayerControl layer = editor.Controls.OfType<LayerControl>().Single();
            // Walks every layered control by index; SingleOrDefault gives null for an absent id
            // and throws if the id occurs twice.
            return Enumerable.Range(0, layer.LayerControlCount).Select(layer.GetLayeredControl).SingleOrDefault(c => c.Name == strId);
        }

        [Fact]
        public void Lupenbild_OpensWithItsElements_TakesAnArrowKeyMove_AndARemovalIntoThePlan()
        {
            Call(m_form, "Oeffnen", m_strDatei);
            // Index 0 is Lupenbild LB01, holding W001 and S001.
            ESTWRootMonitorbild monitorbild = Form1.m_estwRoot.AllMonitorbilder[0];

            MonitorbildEditor editor = OpenEditor();

            UiBase weiche = Element(editor, "W001");
            Assert.IsType<WeichenGruppe>(weiche);
            Assert.Equal(new System.Drawing.Point(300, 200), weiche.Location);
            Assert.IsType<KsSignal>(Element(editor, "S001"));
            Assert.Equal(new System.Drawing.Point(500, 200), Element(editor, "S001").Location);
            // Loading the plan and opening the editor must not mark the plan as changed.
            Assert.False(Form1.EstwChanged);

            editor.ChangeSelection(null, new Control[] { weiche });
            // Shift+Right moves the selection 10 pixels: the switch goes from x 300 to 310 with y
            // unchanged.
            Call(editor, "OnKeyDown", new KeyEventArgs(Keys.Right | Keys.Shift));

            // The move is written back into the plan as strings and marks the plan changed.
            Assert.Equal("310", monitorbild.Weichengruppen[0].X);
            Assert.Equal("200", monitorbild.Weichengruppen[0].Y);
            Assert.Equal(310, weiche.Location.X);
            Assert.True(Form1.EstwChanged);

            Toolbox toolbox = Application.OpenForms.OfType<Toolbox>().Single();
            // Selects the placed switch W1 under Weichengruppen in the toolbox and moves it off
            // the Lupenbild.
            Find<TabControl>(toolbox, "tabControl").SelectedTab = Find<TabPage>(toolbox, "tabPageVerfuegbareElemente");
            Find<ListBox>(toolbox, "listBoxObjektAuswahl").SelectedItem = "Weichengruppen";
            Find<CheckedListBox>(toolbox, "checkedListBoxPlatzierteElemente").SelectedItem = "W1";
            Find<Button>(toolbox, "buttonMoveFrom").PerformClick();

            // The plan's list may be null once emptied, so null counts as empty.
            Assert.Empty(monitorbild.Weichengruppen ?? new ESTWRootMonitorbildWeichenelement[0]);
            Assert.Null(Element(editor, "W001"));
            // Only the switch is removed; the signal stays in the plan.
            Assert.Single(monitorbild.Signalgruppen);
        }

        [Fact]
        public void Lupenbild_WithAnEmptyEkwTypeOnItsSwitch_StillOpensWithIt()
        {
            // Adds an empty EKWType attribute to the switch group; the replaced text occurs only
            // in the Weichengruppe element, not in the Lupenbild's Weichendarstellung.
            File.WriteAllText(m_strDatei, Plan.Replace(@"Einbaurichtung=""3linksoben""><", @"Einbaurichtung=""3linksoben"" EKWType=""""><"));
            Call(m_form, "Oeffnen", m_strDatei);

            MonitorbildEditor editor = OpenEditor();

            Assert.IsType<WeichenGruppe>(Element(editor, "W001"));
        }

        [Fact]
        public void AltF1_OnTheLupenbildItself_KeepsTheSwitch()
        {
            Call(m_form, "Oeffnen", m_strDatei);
            ESTWRootMonitorbild monitorbild = Form1.m_estwRoot.AllMonitorbilder[0];
            MonitorbildEditor editor = OpenEditor();
            editor.ChangeSelection(null, new Control[] { Element(editor, "W001") });

            // F1 names the first Lupenbild, which is this one
            Call(editor, "CopyMoveToMonitorbild", true, Keys.F1);

            // The copy or move targets the Lupenbild already open, so the switch must remain
            // exactly once in the plan and on the layer.
            Assert.Single(monitorbild.Weichengruppen ?? new ESTWRootMonitorbildWeichenelement[0]);
            Assert.NotNull(Element(editor, "W001"));
        }

        /// <summary>A track lock and points added to the Lupenbild carry their commands.</summary>
        [Theory]
        [InlineData(ESTWRootSchaltmittelType.Impulsausgabe)]
        [InlineData(ESTWRootSchaltmittelType.Umschalter)]
        public void Schaltmittel_AddedToALupenbild_GetsItsCommands(ESTWRootSchaltmittelType smType)
        {
            Call(m_form, "Oeffnen", m_strDatei);
            MonitorbildEditor editor = OpenEditor();

            // The two command strings "41" and "1" must come back on the new element's data
            // provider.
            Call(editor, "AddLupeSchaltmittel", "SM001", 100, 100, 0, "SM1", smType, "41", "1");

            var provider = Assert.IsAssignableFrom<ISchaltmittelgruppeDataprovider>(Element(editor, "SM001").DataProvider);
            Assert.Equal("41", provider.Stellbefehl);
            Assert.Equal("1", provider.EstwStellbefehl);
        }

        [Fact]
        public void TrackBufferStopAndSperrsignal_OnALupenbild_EachShownAsItsControlInsideItsRectangle()
        {
            Call(m_form, "Oeffnen", m_strDatei);
            // Index 1 opens Lupenbild LB02 with the track, buffer stop and Sperrsignal.
            MonitorbildEditor editor = OpenEditor(1);
            LayerControl layer = editor.Controls.OfType<LayerControl>().Single();

            UiBase gleis = Assert.IsType<Gleis>(Element(editor, "G001"));
            UiBase prellbock = Assert.IsType<Prellbock>(Element(editor, "PB001"));
            UiBase sperrsignal = Assert.IsType<Sperrsignal>(Element(editor, "S002"));
            Assert.Equal(new Point(180, 0), prellbock.Location);
            Assert.Equal(new Point(380, 0), sperrsignal.Location);

            using (Bitmap bmp = new Bitmap(layer.Width, layer.Height))
            {
                layer.DrawToBitmap(bmp, new Rectangle(0, 0, layer.Width, layer.Height));

                // inside the editor's white frame; the grid lines are light gray, the path to the neighbour is drawn 3 wide
                // around y = 100
                var rects = new List<Rectangle> { gleis.GetInvalidateRectangle(), prellbock.GetInvalidateRectangle(),
                    sperrsignal.GetInvalidateRectangle(), Rectangle.FromLTRB(128, 97, 262, 103) };
                // Counts the painted pixels that fall into each rectangle, in the order of the
                // list.
                int[] inside = new int[rects.Count];
                // Skips the outer pixels of the frame: two at the left, right and top, one at the
                // bottom.
                for (int x = 2; x < bmp.Width - 2; x++)
                {
                    for (int y = 2; y < bmp.Height - 1; y++)
                    {
                        int argb = bmp.GetPixel(x, y).ToArgb();
                        // Black and light-gray pixels are background and grid; any other colour
                        // counts as painted.
                        if (argb == Color.Black.ToArgb() || argb == Color.LightGray.ToArgb()) continue;
                        // Where rectangles overlap, a pixel is counted for the first one in the
                        // list.
                        int hit = rects.FindIndex(r => r.Contains(x, y));
                        Assert.True(hit >= 0, $"pixel ({x},{y}) painted outside the element rectangles");
                        inside[hit]++;
                    }
                }
                Assert.True(inside[0] > 0, "track painted nothing");
                Assert.True(inside[1] > 0, "buffer stop painted nothing");
                Assert.True(inside[2] > 0, "Sperrsignal painted nothing");
                // The point (200, 100) lies on the path from (130, 100) to (260, 100), so it must
                // be drawn yellow.
                Assert.Equal(EstwColor.YellowColor.ArgBvalue, bmp.GetPixel(200, 100).ToArgb());
            }
        }

        [Fact]
        public void TrackPathPointMoved_InTheEditor_KeepsOnlyTheNewPath()
        {
            Call(m_form, "Oeffnen", m_strDatei);
            MonitorbildEditor editor = OpenEditor(1);
            LayerControl layer = editor.Controls.OfType<LayerControl>().Single();

            // the editor deletes the point and stores the new one in the plan, then sets the track's provider again
            Call(editor, "ChangeConnectionPoint", "G001", 1, true, PointF.Empty);
            // The new point (130, 180) leads the path straight down from the track's right end at
            // (130, 100).
            Call(editor, "ChangeConnectionPoint", "G001", 1, false, new PointF(130, 180));

            // The plan stores the new y position as the string "180".
            Assert.Equal("180", Form1.m_estwRoot.AllMonitorbilder[1].Gleisgruppen[0].ConnectionPoint2.CP1.yPos);
            // no track is left on the old path, where a right click would still open the track's menu
            Assert.Null(layer.GetPaintObjectsFromScreenRectangle(new Rectangle(190, 95, 20, 10)));
            using (Bitmap bmp = new Bitmap(layer.Width, layer.Height))
            {
                layer.DrawToBitmap(bmp, new Rectangle(0, 0, layer.Width, layer.Height));
                // (130, 160) lies on the new vertical path between y 100 and 180, so it must be
                // yellow.
                Assert.Equal(EstwColor.YellowColor.ArgBvalue, bmp.GetPixel(130, 160).ToArgb());
            }
        }

        /// <summary>A platform loaded as BahnsteigOben with 12 fields and set back to a default is written into the plan on close.</summary>
        [Theory]
        [InlineData("Darstellung", BahnsteigDarstellung.ZweiBahnsteigkanten, "ZweiBahnsteigkanten")]
        [InlineData("Feldanzahl", 10, "10")]
        public void Bahnsteig_SetBackToTheDefault_IsWrittenIntoThePlanOnClose(string strProperty, object value, string strExpected)
        {
            // This text ends only LB01's signal entry, since LB02's signal has no
            // Signaldarstellung; the platform is therefore inserted into the first Lupenbild.
            const string strSignale = "</Signaldarstellung></Signal></Signalgruppen>";
            File.WriteAllText(m_strDatei, Plan.Replace(strSignale, strSignale + "<Bahnsteige><Bahnsteig Ref=\"BS01\"><X>100</X><Y>400</Y><Winkel>0</Winkel>"
                + "<Bahnsteigdarstellung>1</Bahnsteigdarstellung><Feldanzahl>12</Feldanzahl><Text>Bstg 1</Text></Bahnsteig></Bahnsteige>"));
            Call(m_form, "Oeffnen", m_strDatei);
            MonitorbildEditor editor = OpenEditor();

            // Sets the chosen property on the platform control by reflection, with the value boxed
            // from InlineData.
            typeof(Bahnsteig).GetProperty(strProperty).SetValue(Element(editor, "BS01"), value);
            // Calls the editor's close handler directly, which must write the platform back into
            // the plan.
            Call(editor, "lupeEingabefeld1_EventClose", null, EventArgs.Empty);

            ESTWRootMonitorbildBahnsteig bahnsteig = Form1.m_estwRoot.AllMonitorbilder[0].Bahnsteige[0];
            // Picks the plan field that matches the changed property and compares its string form.
            Assert.Equal(strExpected, strProperty == "Darstellung" ? bahnsteig.Bahnsteigdarstellung : bahnsteig.Feldanzahl);
        }
    }
}
