/*
 * Drives the element controls through their menus, input line and dialogs. DemoForm supplies a
 * wired layer, switch, input line and state provider, while NewMainSignal builds a lone
 * Hauptsperrsignal on its own LayerControl. Private menus and handlers (m_menu, ShowContextMenue,
 * OnFahrwegZusatzmenueClick) are reached by reflection, so renaming them breaks these tests at run
 * time, not at compile time. Results are read from the text the state provider or Eingabefeld ends
 * up holding, or from pixels and invalidated rectangles; asynchronous work is awaited with
 * PumpUntil.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ElementDemo;
using ESTW.ClientServerInterfaces.ESTWStellwerk;
using ESTW.Stellwerk;
using Xunit;

namespace ESTW.Tests
{
    /// <summary>The element controls in operation, joined as examples/ElementDemo joins them.</summary>
    public class ElementOperationTests
    {
        private static T Find<T>(Control parent, string name) where T : Control
        {
            // Find searches all descendants by Name and takes the first match; an empty result
            // throws IndexOutOfRangeException, so a renamed control fails here.
            return (T)parent.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Keeps window messages flowing so that work posted to the UI thread can run; after ten
        /// seconds it gives up silently and leaves the report to the caller's assertion.
        /// </summary>
        private static void PumpUntil(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                // Sleeping 10 ms between passes avoids a busy spin.
                System.Threading.Thread.Sleep(10);
            }
        }

        [Fact]
        public void SwitchContextMenu_EntryWritesItsCommand_RemoveLastInputTakesItBack()
        {
            using (DemoForm form = new DemoForm())
            {
                // a right click on the switch's track lead (LayerControl coordinates) opens the switch's menu
                form.Layer.OnMouseDown(form.Layer, new MouseEventArgs(MouseButtons.Right, 1, 300, 140, 0));
                // m_menu is private on WeichenGruppe; reflection fetches the menu that the right
                // click filled.
                var menu = (ContextMenuStrip)typeof(WeichenGruppe).GetField("m_menu", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form.Weiche);
                Assert.True(form.StateProvider.ContextMenuVisible);

                foreach (ToolStripItem item in menu.Items)
                {
                    // Every item labelled WU is clicked; the resulting text is the entry text, a
                    // comma, then 12W1.
                    if (item.Text == "WU") item.PerformClick();
                }
                menu.Close();

                Assert.Equal("WU,12W1", form.Eingabefeld.CmdLine.Text);
                // RemoveLastInput returns the text it took back and leaves the command line empty.
                Assert.Equal("WU,12W1", form.StateProvider.RemoveLastInput());
                Assert.Equal("", form.Eingabefeld.CmdLine.Text);
            }
        }

        /// <summary>A main signal with caution signal support on its own LayerControl, its command line a plain text box.</summary>
        private static Hauptsperrsignal NewMainSignal(LayerControl layer)
        {
            Hauptsperrsignal signal = new Hauptsperrsignal();
            // The properties are set between BeginInit and EndInit, so the signal completes its
            // setup only once both providers are in place.
            signal.BeginInit();
            signal.Layercontrol = layer;
            layer.AddControl(signal);
            // SupportVorsichtsignal is what adds the VE entries; EstwStellbefehl 12 followed by
            // Stellbefehl A gives the 12A that the commands end with.
            signal.DataProvider = new HauptsperrsignalDataprovider { Name = "A", EstwStellbefehl = "12", Stellbefehl = "A", SupportVorsichtsignal = true };
            // A bare TextBox serves as the command line, so InputLine can be read without any
            // Eingabefeld.
            signal.StateProvider = new EstwGuiStateProvider { CmdTextBox = new TextBox() };
            signal.EndInit();
            return signal;
        }

        [Fact]
        public void MainSignalMenu_CautionSignalEntry_WritesItsVeCommand()
        {
            // m_screenSize is static and shared by every LayerControl, so it is set before this
            // one is created.
            LayerControl.m_screenSize = new Size(406, 333);
            using (LayerControl layer = new LayerControl())
            {
                Hauptsperrsignal signal = NewMainSignal(layer);
                // The private menu builder is invoked directly at (0,0) instead of simulating a
                // click.
                typeof(Hauptsperrsignal).GetMethod("ShowContextMenue", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(signal, new object[] { new Point(0, 0) });
                var menu = (ContextMenuStrip)typeof(Hauptsperrsignal).GetField("m_menu", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(signal);
                var stellen = (ToolStripMenuItem)menu.Items.Cast<ToolStripItem>().Single(i => i.Text == "Stellen");
                // With caution signal support, the Stellen submenu holds exactly VE1 and VE2, in
                // that order.
                Assert.Equal(new[] { "VE1", "VE2" }, stellen.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));

                stellen.DropDownItems[0].PerformClick();
                menu.Close();

                // The result is the clicked entry's text, a comma and 12A.
                Assert.Equal("VE1,12A", signal.StateProvider.InputLine);
            }
        }

        [Fact]
        public void MainSignalRouteOption_ReplacesTheFsOption()
        {
            LayerControl.m_screenSize = new Size(406, 333);
            using (LayerControl layer = new LayerControl())
            {
                Hauptsperrsignal signal = NewMainSignal(layer);
                signal.StateProvider.InputLine = "FS,12A";

                // The handler takes its option from the clicked item's Text: S replaces the
                // leading FS and keeps the rest, giving S,12A from FS,12A.
                typeof(Hauptsperrsignal).GetMethod("OnFahrwegZusatzmenueClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(signal, new object[] { new ToolStripMenuItem("S"), EventArgs.Empty });

                Assert.Equal("S,12A", signal.StateProvider.InputLine);
            }
        }

        [Fact]
        public void InputLine_Abbrechen_TellsItsHandlerThenEmptiesVq()
        {
            using (DemoForm form = new DemoForm())
            {
                form.Show();
                TextBox vq = Find<TextBox>(form.Eingabefeld, "VQ");
                vq.Lines = new[] { "WU,12W1" };
                string seen = null;
                // The handler records VQ as it sees it; seen still holding the entry proves the
                // handler ran before VQ was emptied.
                form.Eingabefeld.EventAbbrechenClick += (s, e) => seen = vq.Text;

                Find<Button>(form.Eingabefeld, "buttonAbbrechen").PerformClick();

                Assert.Equal("WU,12W1", seen);
                Assert.Equal("", vq.Text);
            }
        }

        [Fact]
        public void SwitchPositionChanged_RepaintsTheOtherLeg()
        {
            using (DemoForm form = new DemoForm())
            {
                // the switch's fix point is (160,140): its straight leg runs left along y = 140, the diverging one up-left
                Point straight = new Point(150, 140), diverging = new Point(153, 125);
                var invalidated = new List<Rectangle>();
                // Collects every rectangle the layer is asked to repaint; Invalidated is raised
                // inside Invalidate, so no message pumping is needed.
                form.Layer.Invalidated += (s, e) => invalidated.Add(e.InvalidRect);
                using (Bitmap before = new Bitmap(form.Layer.Width, form.Layer.Height))
                using (Bitmap after = new Bitmap(form.Layer.Width, form.Layer.Height))
                {
                    form.Layer.DrawToBitmap(before, form.Layer.ClientRectangle);
                    // The setter must invalidate and redraw both legs, and DrawToBitmap then
                    // renders the new state.
                    form.Weiche.Switchposition = Weichenlage.Linkslage;
                    form.Layer.DrawToBitmap(after, form.Layer.ClientRectangle);

                    Assert.Contains(invalidated, r => r.Contains(form.Weiche.GetInvalidateRectangle()));
                    // Before the change the straight-leg sample is black and the diverging one is
                    // not; after Linkslage the two swap, so both legs were repainted.
                    Assert.Equal(Color.Black.ToArgb(), before.GetPixel(straight.X, straight.Y).ToArgb());
                    Assert.NotEqual(Color.Black.ToArgb(), after.GetPixel(straight.X, straight.Y).ToArgb());
                    Assert.NotEqual(Color.Black.ToArgb(), before.GetPixel(diverging.X, diverging.Y).ToArgb());
                    Assert.Equal(Color.Black.ToArgb(), after.GetPixel(diverging.X, diverging.Y).ToArgb());
                }
            }
        }

        [Fact]
        public void ZugnummerEingeben_OK_HandsOnTheNumber()
        {
            using (ZugnummerEingeben dialog = new ZugnummerEingeben())
            {
                dialog.Show();
                Find<TextBox>(dialog, "textBoxZugnummer").Text = "4711";
                // The OK click sets DialogResult, and Zugnummer hands back the typed text.
                Find<Button>(dialog, "buttonOK").PerformClick();

                Assert.Equal(DialogResult.OK, dialog.DialogResult);
                Assert.Equal("4711", dialog.Zugnummer);
            }
        }

        [Fact]
        public void TrainSearch_ListsWhatTheServerHolds_OkHandsOnTheZposSetCommand()
        {
            using (DemoForm form = new DemoForm())
            {
                form.Show();
                // The search dialog belongs to the layer and fills its lists from the server
                // asynchronously, so each step below waits with PumpUntil.
                ZugSuchenUndAuswaehlen dialog = form.Layer.ZugSuchenUndAuswaehlenDlg;
                CheckedListBox stellwerke = Find<CheckedListBox>(dialog, "checkedListBoxStellwerke");
                ListView list = Find<ListView>(dialog, "listView");
                PumpUntil(() => stellwerke.Items.Count == 2);
                // Two Stellwerke arrive, Adorf and Bstadt, in that order.
                Assert.Equal(new object[] { "Adorf", "Bstadt" }, stellwerke.Items.Cast<object>());

                Find<Button>(dialog, "buttonSuchen").PerformClick();
                PumpUntil(() => list.Items.Count == 2);
                Assert.Equal("TFZWGN00001", list.Items[0].Text);
                Assert.Equal("TFZGRP00002", list.Items[1].Text);

                list.Items[0].Selected = true;
                // Selecting a row sets ZugnummernId only once its data has come in, hence a third
                // wait before OK.
                PumpUntil(() => dialog.ZugnummernId != null);
                Find<Button>(dialog, "buttonOK").PerformClick();

                // OK writes a ZPOS,SET command whose third field is the id of the selected train.
                Assert.Equal("ZPOS,SET,TFZWGN00001,12G1,Auf_der_Anlage_fahrbereit,1", form.StateProvider.InputLine);
            }
        }
    }
}
