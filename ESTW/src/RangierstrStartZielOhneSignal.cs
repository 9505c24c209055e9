/*
 * Paints a Rangierstraße start/target point without signal for the Lupe view: a bar in the
 * Rangierstraße color at x 38..45, and the element's Text in red. The shared PaintSignalText
 * right-aligns the text so that it ends at x 36. Symbol and text areas are cached separately in
 * LayerControl coordinates, and UiBase clears them when location, rotation or scale changes. The
 * selection frame and its border use only the symbol area, while the repaint area is the union of
 * both, so the name is repainted but not framed.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace ESTW
{
    /// <summary>
    /// Rangierstraße start/target point without a signal in the Lupe view: the Sperrsignal bar of
    /// the start/target points (7 x 19) in the Rangierstraße color in place of the signal symbol,
    /// with the name right-aligned in front. The Dataprovider is an ISperrsignalDataprovider.
    /// </summary>
    [DesignTimeVisible(true)]
    [Description("Rangierstrassen Start/Zielpunkt ohne Signal")]
    [Category("Appearance")]
    [Designer(typeof(UiBaseDesigner))]
    public sealed class RangierstrStartZielOhneSignal : UiBase
    {
        public override Rectangle GetRectangleSignalSymbols
        {
            get
            {
                if (m_rectSignalSymbol.IsEmpty && !Layercontrol.IsDisposed)
                {
                    // This area leaves one pixel of margin on every side of the bar, which is
                    // filled at (38, 10) with size 7 x 19.
                    m_rectSignalSymbol = GetLayerRectangle(Rectangle.FromLTRB(37, 9, 46, 30));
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
                    // This area covers the name, which PaintSignalText measures with SignalFont
                    // and places at y 9..25, ending at x 36.
                    m_rectText = GetLayerRectangle(Rectangle.FromLTRB(-30, 8, 37, 26));
                }
                return m_rectText;
            }
        }

        /// <summary>
        /// The name is left out, so the editor selects the element only by its bar.
        /// </summary>
        public override Rectangle GetRectangleSelectionGrids
        {
            get { return GetRectangleSignalSymbols; }
        }

        public override Rectangle GetRectangleObjectSelectionBorderAndConnectionBlocks
        {
            get { return GetRectangleSignalSymbols; }
        }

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

            using (SolidBrush brush = new SolidBrush(EstwColor.ArrangeRailway))
            {
                // Integer coordinates are used here, unlike the Berü variants, because the bar
                // sits to the right of the fix point rather than centred on it.
                g.FillRectangle(brush, new Rectangle(38, 10, 7, 19));
            }
        }

        public override void OnPaint_Texts(object sender, PaintEventArgs eventArgs)
        {
            PaintSignalText(eventArgs.Graphics, EstwColor.RedColor);
        }
    }
}
