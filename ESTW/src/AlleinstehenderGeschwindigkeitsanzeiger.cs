/*
 * Draws a standalone speed indicator in its own layer coordinates, which a rotate-and-scale
 * transform maps onto the view. The symbol and text rectangles are worked out on first request
 * while Layercontrol is not disposed, then kept in the base fields. The selection grid and the
 * selection border both reuse the symbol rectangle.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace ESTW
{
    /// <summary>
    /// Standalone Geschwindigkeitsanzeiger in the Lupe view. It is drawn like the
    /// Geschwindigkeitsvoranzeiger (mast, arm, white triangle), but the tip of the triangle
    /// points away from the mast instead of towards it; the name is right-aligned in front.
    /// </summary>
    [DesignTimeVisible(true)]
    [Description("Alleinstehender Geschwindigkeitsanzeiger")]
    [Category("Appearance")]
    [Designer(typeof(UiBaseDesigner))]
    public sealed class AlleinstehenderGeschwindigkeitsanzeiger : UiBase
    {
        public override Rectangle GetRectangleSignalSymbols
        {
            get
            {
                // An empty rectangle means it has not been computed yet. Once filled, it is
                // returned as it is and only worked out again after something clears it.
                if (m_rectSignalSymbol.IsEmpty && !Layercontrol.IsDisposed)
                {
                    // 38..72 by 9..29 encloses the drawn outline, x 38..69 and y 11..27, with a
                    // small margin.
                    m_rectSignalSymbol = GetLayerRectangle(Rectangle.FromLTRB(38, 9, 72, 29));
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
                    // The text box from -30 to 37 ends just left of the mast at x 38, leaving room
                    // for the right-aligned name.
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
            // Resetting first keeps the transform of an earlier paint from adding up. Each call
            // prepends, so a point is scaled, then rotated, then moved. With ScaleFactor 2 and
            // angle 0, the tip (69,19) lands at (138,38) plus RotationFixPoint and Location.
            g.ResetTransform();
            g.TranslateTransform(RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y);
            g.RotateTransform(RotationAngle);
            g.ScaleTransform(ScaleFactor, ScaleFactor);

            // Mast 38..42 (y 11..27), arm 42..54 (y 16..22), triangle 54..69 with the tip at (69,19)
            Point[] signal = {
                new Point(38, 11), new Point(42, 11), new Point(42, 16), new Point(54, 16),
                new Point(54, 11), new Point(69, 19), new Point(54, 27),
                new Point(54, 22), new Point(42, 22), new Point(42, 27), new Point(38, 27) };
            using (GraphicsPath path = new GraphicsPath())
            {
                path.AddPolygon(signal);
                using (SolidBrush brush = new SolidBrush(EstwColor.WhiteColor))
                {
                    g.FillPath(brush, path);
                }
            }
        }

        public override void OnPaint_Texts(object sender, PaintEventArgs eventArgs)
        {
            // The name is painted in red, while the symbol itself is white.
            PaintSignalText(eventArgs.Graphics, EstwColor.RedColor);
        }
    }
}
