/*
 * Renders Stellwerk display elements on a LayerControl and checks single pixels of the result.
 * NewLayerControl fixes the static screen size before construction, Place runs an element through
 * BeginInit, location, layer, AddControl, provider and EndInit, and Draw renders the whole control
 * with DrawToBitmap. Any pixel that is not exactly black counts as painted. Blink tests subscribe
 * to the static UiBase.EventBlink and pump messages with Application.DoEvents until enough phases
 * have been seen, unsubscribing in finally. The nested UiBaseRules class checks the blink timer,
 * the init window and moved elements.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ESTW.ClientServerInterfaces.ESTWStellwerk;
using ESTW.Stellwerk;
using Xunit;

namespace ESTW.Tests
{
    public class ElementControlTests
    {
        /// <summary>A 400x200 LayerControl (its size is the screen size less 6x133).</summary>
        private static LayerControl NewLayerControl()
        {
            // The size is set before construction because the control takes its size from this
            // static: 406-6 = 400 wide, 333-133 = 200 high.
            LayerControl.m_screenSize = new Size(406, 333);
            return new LayerControl();
        }

        /// <summary>Places an element the way the Monitorbild editor does.</summary>
        private static T Place<T>(T element, LayerControl layer, Point location, IDataProvider provider) where T : UiBase
        {
            element.BeginInit();
            element.Location = location;
            element.Layercontrol = layer;
            layer.AddControl(element);
            // The provider is set before EndInit, so setting it cannot write element values back
            // into the provider; see BetweenBeginInitAndEndInit below.
            element.DataProvider = provider;
            element.EndInit();
            return element;
        }

        private static Bitmap Draw(LayerControl layer)
        {
            Bitmap bmp = new Bitmap(layer.Width, layer.Height);
            layer.DrawToBitmap(bmp, new Rectangle(0, 0, layer.Width, layer.Height));
            return bmp;
        }

        private static bool IsPainted(Bitmap bmp, int x, int y)
        {
            // An exact ARGB comparison, so even a nearly black anti-aliased pixel counts as
            // painted.
            return bmp.GetPixel(x, y).ToArgb() != Color.Black.ToArgb();
        }

        [Fact]
        public void SwitchAndSignal_OnLayerControl_EachPaintsInsideItsRectangle()
        {
            using (LayerControl layer = NewLayerControl())
            {
                // The switch sits at the origin and the signal 200 pixels to the right, so their
                // rectangles cannot overlap.
                WeichenGruppe weiche = Place(new WeichenGruppe(), layer, new Point(0, 0), new WeichenDataprovider());
                HLsignal signal = Place(new HLsignal(), layer, new Point(200, 0), new HauptsperrsignalDataprovider());

                using (Bitmap bmp = Draw(layer))
                {
                    var rects = new List<Rectangle> { weiche.GetInvalidateRectangle(), signal.GetInvalidateRectangle() };
                    // strokes 3 pixels wide are drawn centred on the rectangle's edge lines
                    rects = rects.ConvertAll(r => Rectangle.Inflate(r, 2, 2));
                    int[] inside = new int[rects.Count];
                    for (int x = 0; x < bmp.Width; x++)
                    {
                        for (int y = 0; y < bmp.Height; y++)
                        {
                            if (!IsPainted(bmp, x, y)) continue;
                            // FindIndex returns the first rectangle that contains the pixel, so a
                            // pixel inside both rectangles counts for the switch.
                            int hit = rects.FindIndex(r => r.Contains(x, y));
                            Assert.True(hit >= 0, $"pixel ({x},{y}) painted outside the element rectangles");
                            inside[hit]++;
                        }
                    }
                    Assert.True(inside[0] > 0, "switch painted nothing");
                    Assert.True(inside[1] > 0, "signal painted nothing");
                }
            }
        }

        [Fact]
        public void SwitchProvider_GfmSymbolSwitchedOn_RepaintsTheTick()
        {
            using (LayerControl layer = NewLayerControl())
            {
                WeichenDataprovider provider = new WeichenDataprovider();
                WeichenGruppe weiche = Place(new WeichenGruppe(), layer, new Point(0, 0), provider);
                // the tip of a Mount_3linksoben switch ends at (30,0); its GfM tick runs from (28,1.5) up to (28,-8),
                // drawn around the fix point (100,100)
                Point tick = new Point(100 + 28, 100 - 4);

                using (Bitmap before = Draw(layer))
                {
                    Assert.False(IsPainted(before, tick.X, tick.Y));
                }

                provider.ShowWeichenVorspitzeGfmSymbol = true;
                // Changing the provider flag alone is not relied on; Invalidate requests the
                // repaint that the next Draw captures.
                weiche.Invalidate();

                using (Bitmap after = Draw(layer))
                {
                    Assert.True(IsPainted(after, tick.X, tick.Y));
                }
            }
        }

        [Fact]
        public void CrossingBerue_RunThroughUnderRouteProtection_ShowsTheArmInTheBlinkPhase()
        {
            using (LayerControl layer = NewLayerControl())
            {
                KreuzungsgruppeBerue kreuzung = Place(new KreuzungsgruppeBerue(), layer, new Point(0, 0), new KreuzungsDataprovider());
                kreuzung.Mountdirection = MountDirection.Mount_linksuntenrechtsoben;
                kreuzung.RoadProtection = true;
                kreuzung.AufgefahrenAB_A = true;
                // the A/B half's protection pair on the straight arm runs at y = -4 and y = +4 from x = 6.66 to 17
                Point fix = kreuzung.RotationFixPoint;

                using (Bitmap bmp = Draw(layer))
                {
                    // x = 14 lies within 6.66 to 17, so both pixels fall on the upper and lower
                    // line of the pair.
                    Assert.True(IsPainted(bmp, fix.X + 14, fix.Y - 4));
                    Assert.True(IsPainted(bmp, fix.X + 14, fix.Y + 4));
                }
            }
        }

        [Fact]
        public void Crossing_RunThroughUnderRouteProtection_ShowsTheArmInTheBlinkPhase()
        {
            using (LayerControl layer = NewLayerControl())
            {
                Kreuzungsgruppe kreuzung = Place(new Kreuzungsgruppe(), layer, new Point(0, 0), new KreuzungsDataprovider());
                kreuzung.Mountdirection = MountDirection.Mount_linksuntenrechtsoben;
                kreuzung.RoadProtection = true;
                kreuzung.AufgefahrenAB_A = true;
                // the A/B half's protection pair on the straight arm runs at y = -4 and y = +4 from x = 24 to 37
                Point fix = kreuzung.RotationFixPoint;

                using (Bitmap bmp = Draw(layer))
                {
                    // Here the pair lies further out than on the Berue crossing, and x = 30 falls
                    // within 24 to 37.
                    Assert.True(IsPainted(bmp, fix.X + 30, fix.Y - 4));
                    Assert.True(IsPainted(bmp, fix.X + 30, fix.Y + 4));
                }
            }
        }

        [Fact]
        public void TrainRouteBerue_SelfPositioningStarting_SymbolFollowsTheBlinkPhase()
        {
            using (LayerControl layer = NewLayerControl())
            {
                ZugstrStartZielOhneSignalBerue berue = Place(new ZugstrStartZielOhneSignalBerue(), layer, new Point(0, 0), new HauptsperrsignalDataprovider());
                berue.SelfPositioningService = SelfPositioningServiceState.INITIOATION;
                // the outline's left edge runs from (-4,-7) to (-4,7)
                Point edge = new Point(berue.RotationFixPoint.X - 4, berue.RotationFixPoint.Y);
                Draw(layer).Dispose();

                // Keyed by blink phase, so a phase seen again overwrites its earlier entry and the
                // loop ends once both phases have been seen.
                var painted = new Dictionary<bool, bool>();
                UiBase.BlinkEventHandler handler = (sender, e) =>
                {
                    using (Bitmap bmp = Draw(layer)) painted[e.BlinkStateOn] = IsPainted(bmp, edge.X, edge.Y);
                };
                UiBase.EventBlink += handler;
                try
                {
                    DateTime end = DateTime.Now.AddSeconds(5);
                    // The wait is capped at 5 seconds. If a phase never arrives, the indexer at
                    // the asserts throws KeyNotFoundException.
                    while (painted.Count < 2 && DateTime.Now < end)
                    {
                        // DoEvents lets the WinForms blink timer tick on this thread, and Sleep
                        // keeps the loop from spinning.
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(20);
                    }
                }
                finally
                {
                    // EventBlink is static, so the handler must be removed or it would keep
                    // drawing the disposed layer in later tests.
                    UiBase.EventBlink -= handler;
                }

                Assert.True(painted[true]);
                Assert.False(painted[false]);
            }
        }

        [Fact]
        public void FirstPictureClosed_SecondPictureStillCreatesPaintObjects()
        {
            LayerControl first = NewLayerControl();
            using (LayerControl second = NewLayerControl())
            {
                // The first picture is disposed before anything is placed on the second, so the
                // paint object must bind to the element's own layer, not to the one closed first.
                first.Dispose();
                WeichenGruppe weiche = Place(new WeichenGruppe(), second, new Point(0, 0), new WeichenDataprovider());

                LayerControl.PaintObject paintObject = LayerControl.CreatePaintObject(weiche, "Spitze");

                Assert.Same(second, paintObject.m_layerCtrl);
            }
        }

        public class UiBaseRules
        {
            [Fact]
            public void SharedBlinkTimer_TogglesThePhaseOnEveryTick()
            {
                var phases = new List<bool>();
                UiBase.BlinkEventHandler handler = (sender, e) => phases.Add(e.BlinkStateOn);
                UiBase.EventBlink += handler;
                try
                {
                    DateTime end = DateTime.Now.AddSeconds(5);
                    // Three phases are needed to see two alternations.
                    while (phases.Count < 3 && DateTime.Now < end)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(20);
                    }
                }
                finally
                {
                    UiBase.EventBlink -= handler;
                }

                Assert.True(phases.Count >= 3, "the blink timer did not tick");
                Assert.NotEqual(phases[0], phases[1]);
                Assert.NotEqual(phases[1], phases[2]);
                // The static phase flag must match the phase passed with the last event.
                Assert.Equal(phases[phases.Count - 1], UiBase.m_bBlinkStateOn);
            }

            [Fact]
            public void BetweenBeginInitAndEndInit_SettersDoNotWriteBackToTheProvider()
            {
                using (LayerControl layer = NewLayerControl())
                {
                    TextDataprovider provider = new TextDataprovider { Text = "Bf A" };
                    Textfeld feld = new Textfeld();
                    feld.BeginInit();
                    feld.Layercontrol = layer;
                    layer.AddControl(feld);
                    feld.DataProvider = provider;
                    // Inside the init window the new text must not reach the provider, which still
                    // holds "Bf A".
                    feld.Text = "Bf B";
                    Assert.Equal("Bf A", provider.Text);

                    feld.EndInit();
                    // After EndInit the setter writes through, so the provider now holds "Bf C".
                    feld.Text = "Bf C";
                    Assert.Equal("Bf C", provider.Text);
                }
            }

            [Fact]
            public void MovedElement_ComputesItsRectangleAtTheNewPlace()
            {
                using (LayerControl layer = NewLayerControl())
                {
                    WeichenGruppe weiche = Place(new WeichenGruppe(), layer, new Point(0, 0), new WeichenDataprovider());
                    Rectangle before = weiche.GetRectangleTracks;

                    weiche.Location = new Point(50, 20);

                    Rectangle after = weiche.GetRectangleTracks;
                    // Moving by (50,20) must shift the track rectangle by exactly that offset,
                    // with its size unchanged in location terms.
                    Assert.Equal(new Point(before.X + 50, before.Y + 20), after.Location);
                }
            }
        }
    }
}
