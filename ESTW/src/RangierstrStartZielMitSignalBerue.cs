/*
 * Paints the Sperrsignal bar of a Rangierstraße start/target point with signal for the Berü
 * overview, and reports the areas the LayerControl repaints, frames and hit-tests. Each area is
 * built from element coordinates by GetLayerRectangle and cached until a change of rotation, fix
 * point, scale or location clears it. Painting applies the same translate, rotate and scale, so
 * the bar and its cached areas line up. No data provider is read, so the bar is drawn red in every
 * state.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace ESTW
{
    /// <summary>
    /// Rangierstraße start/target point with a signal in the Berü overview: the Sperrsignal bar
    /// of the start/target points (7 x 19) in the color of the Sperrsignal at stop (red), centered
    /// on the rotation point.
    /// </summary>
    [DesignTimeVisible(true)]
    [Description("Rangierstrassen Start/Zielpunkt mit Signal Berü")]
    [Category("Appearance")]
    [Designer(typeof(UiBaseDesigner))]
    public sealed class RangierstrStartZielMitSignalBerue : UiBase
    {
        public override Rectangle GetRectangleSignalSymbols
        {
            get
            {
                if (m_rectSignalSymbol.IsEmpty && !Layercontrol.IsDisposed)
                {
                    // The area leaves a margin of 1.5 pixels beside the bar (x -3.5..3.5, y
                    // -9..10). With the fix point at (400, 200), angle 0 and scale 1, it caches
                    // (395, 190)-(405, 211).
                    m_rectSignalSymbol = GetLayerRectangle(Rectangle.FromLTRB(-5, -10, 5, 11));
                }
                return m_rectSignalSymbol;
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

        /// <summary>
        /// The click area comes from the fix point and angle alone, not from the small bar area.
        /// </summary>
        public override Rectangle GetRectangleClickArea
        {
            get { return GetSignalClickArea(); }
        }

        public override void OnPaint_SignalSymbols(object sender, PaintEventArgs eventArgs)
        {
            Graphics g = eventArgs.Graphics;
            g.ResetTransform();
            g.TranslateTransform(RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y);
            g.RotateTransform(RotationAngle);
            g.ScaleTransform(ScaleFactor, ScaleFactor);

            using (SolidBrush brush = new SolidBrush(EstwColor.RedColor))
            {
                g.FillRectangle(brush, new RectangleF(-3.5f, -9, 7, 19));
            }
        }
    }
}
