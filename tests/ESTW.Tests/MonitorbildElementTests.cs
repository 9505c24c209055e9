using System.Collections.Generic;
using System.Drawing;
using ESTW.ClientServerInterfaces.ESTWStellwerk;
using ESTW.Stellwerk;
using Xunit;

// A new LayerControl takes over the static PaintObject factory (LayerControl.CreatePaintObject) and
// m_screenSize is static: test classes that draw on LayerControls must not run side by side.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ESTW.Tests
{
    public class MonitorbildElementTests
    {
        /// <summary>
        /// Places an element the way MonitorbildEditor's AddLupe... methods do: Location, Name, RotationAngle and Text
        /// inside BeginInit/EndInit, the layer control before AddControl, the data provider after it.
        /// </summary>
        private static T Place<T>(T element, LayerControl layer, Point location, string name, IDataProvider provider) where T : UiBase
        {
            element.BeginInit();
            element.Location = location;
            element.Name = name;
            element.OldLocation = new Point(0, 0);
            element.RotationAngle = 0;
            element.Text = name;
            element.Layercontrol = layer;
            layer.AddControl(element);
            if (provider != null)
            {
                element.DataProvider = provider;
            }
            element.EndInit();
            return element;
        }

        [Fact]
        public void TrackBufferStopAndSperrsignal_OnTheMonitorbild_EachDrawnInsideItsRectangle()
        {
            LayerControl.m_screenSize = new Size(606, 333);
            using (LayerControl layer = new LayerControl())
            {
                // the track's path to its neighbour runs from its right end (130,100) to the buffer stop's connection point
                GleisDataprovider gleisData = new GleisDataprovider { SupportGfm = true, ConnectionPoints2 = new[] { new PointF(260, 100) } };
                Gleis gleis = Place(new Gleis(), layer, new Point(0, 0), "G1", gleisData);
                Prellbock prellbock = Place(new Prellbock(), layer, new Point(180, 0), "P1", null);
                Sperrsignal sperrsignal = Place(new Sperrsignal(), layer, new Point(380, 0), "Ls1", new SperrsignalDataprovider());

                using (Bitmap bmp = new Bitmap(layer.Width, layer.Height))
                {
                    layer.DrawToBitmap(bmp, new Rectangle(0, 0, layer.Width, layer.Height));

                    // the path to the neighbour is drawn 3 wide around y = 100
                    var rects = new List<Rectangle> { gleis.GetInvalidateRectangle(), prellbock.GetInvalidateRectangle(),
                        sperrsignal.GetInvalidateRectangle(), Rectangle.FromLTRB(128, 97, 262, 103) };
                    int[] inside = new int[rects.Count];
                    for (int x = 0; x < bmp.Width; x++)
                    {
                        for (int y = 0; y < bmp.Height; y++)
                        {
                            if (bmp.GetPixel(x, y).ToArgb() == Color.Black.ToArgb()) continue;
                            int hit = rects.FindIndex(r => r.Contains(x, y));
                            Assert.True(hit >= 0, $"pixel ({x},{y}) painted outside the element rectangles");
                            inside[hit]++;
                        }
                    }
                    Assert.True(inside[0] > 0, "track painted nothing");
                    Assert.True(inside[1] > 0, "buffer stop painted nothing");
                    Assert.True(inside[2] > 0, "Sperrsignal painted nothing");
                    Assert.Equal(EstwColor.YellowColor.ArgBvalue, bmp.GetPixel(200, 100).ToArgb());
                }
            }
        }

        [Fact]
        public void TrackProviderSetAgain_AfterAConnectionPointMoved_KeepsOnlyTheNewPath()
        {
            LayerControl.m_screenSize = new Size(406, 333);
            using (LayerControl layer = new LayerControl())
            {
                GleisDataprovider gleisData = new GleisDataprovider { SupportGfm = true, ConnectionPoints2 = new[] { new PointF(230, 100) } };
                Gleis gleis = Place(new Gleis(), layer, new Point(0, 0), "G1", gleisData);

                // the editor stores the moved point in the provider and sets the provider again (UpdateConnectionPoints)
                gleisData.ConnectionPoints2 = new[] { new PointF(130, 180) };
                gleis.DataProvider = gleisData;

                // no track is left on the old path, where a right click would still open the track's menu
                Assert.Null(layer.GetPaintObjectsFromScreenRectangle(new Rectangle(190, 95, 20, 10)));
                using (Bitmap bmp = new Bitmap(layer.Width, layer.Height))
                {
                    layer.DrawToBitmap(bmp, new Rectangle(0, 0, layer.Width, layer.Height));
                    Assert.Equal(EstwColor.YellowColor.ArgBvalue, bmp.GetPixel(130, 160).ToArgb());
                }
            }
        }
    }
}
