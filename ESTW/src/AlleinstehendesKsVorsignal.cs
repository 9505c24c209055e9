/*
 * Draws a standalone Ks distant signal as three yellow shapes in layer coordinates. It is placed
 * on the view by the same reset, translate, rotate and scale sequence as the standalone speed
 * indicator. Its symbol and text rectangles are computed once on first request and cached in the
 * base fields. The selection grid and the selection border reuse the symbol rectangle.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace ESTW
{
    /// <summary>
    /// Standalone Ks-Vorsignal in the Lupe view, drawn like the standalone Vorsignal:
    /// mast, arm and signal head in the color of the Ks 2 aspect (expect stop: yellow), with the
    /// name right-aligned in front.
    /// </summary>
    [DesignTimeVisible(true)]
    [Description("Alleinstehendes Ks-Vorsignal")]
    [Category("Appearance")]
    [Designer(typeof(UiBaseDesigner))]
    public sealed class AlleinstehendesKsVorsignal : UiBase
    {
        public override Rectangle GetRectangleSignalSymbols
        {
            get
            {
                if (m_rectSignalSymbol.IsEmpty && !Layercontrol.IsDisposed)
                {
                    // 38..67 by 9..29 encloses the mast, arm and head, which reach x 63 and span y
                    // 11..25, with a margin.
                    m_rectSignalSymbol = GetLayerRectangle(Rectangle.FromLTRB(38, 9, 67, 29));
                }
                return m_rectSignalSymbol;
            }
        }

        public override Rectangle GetRectangleTexts
        {
            get
            {
                if (m_rectText.IsEmpty && !Layercontrol.IsDisposed)
                {
                    // Same text box as the standalone speed indicator, ending just left of the
                    // mast at x 38.
                    m_rectText = GetLayerRectangle(Rectangle.FromLTRB(-30, 8, 37, 26));
                }
                return m_rectText;
            }
        }

        public override Rectangle GetRectangleSelectionGrids
        {
            get { return GetRectangleSignalSymbols; }
        }

        public override Rectangle GetRectangleObjectSelectionBorderAndConnectionBlocks
        {
            get { return GetRectangleSignalSymbols; }
        }

        public override void OnPaint_SignalSymbols(object sender, PaintEventArgs eventArgs)
        {
            Graphics g = eventArgs.Graphics;
            g.ResetTransform();
            // Points are scaled first, then rotated, then shifted, because each call prepends. For
            // example, with ScaleFactor 1.5 and angle 90, the head corner (63,25) becomes
            // (94.5,37.5), then (-37.5,94.5), and is then moved by the fixed point plus Location.
            g.TranslateTransform(RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y);
            g.RotateTransform(RotationAngle);
            g.ScaleTransform(ScaleFactor, ScaleFactor);

            // The mast is 4 wide and 14 high, the arm 8 x 6; the head is the slanted
            // hexagon (49,11) (54,11) (63,20) (63,25) (58,25) (49,15).
            Point[] kopf = { new Point(49, 11), new Point(54, 11), new Point(63, 20), new Point(63, 25), new Point(58, 25), new Point(49, 15) };
            using (SolidBrush brush = new SolidBrush(EstwColor.YellowColor))
            {
                g.FillRectangle(brush, new Rectangle(38, 11, 4, 14));
                // The arm spans x 42..50, so it meets the mast at 42 and reaches one unit into the
                // head, which starts at x 49; the shapes join without a gap.
                g.FillRectangle(brush, new Rectangle(42, 15, 8, 6));
                using (GraphicsPath path = new GraphicsPath())
                {
                    path.AddPolygon(kopf);
                    g.FillPath(brush, path);
                }
            }
        }

        public override void OnPaint_Texts(object sender, PaintEventArgs eventArgs)
        {
            PaintSignalText(eventArgs.Graphics, EstwColor.RedColor);
        }
    }
}
