/*
 * Paints a Sperrsignal for the Lupe view from red rectangles and adds a yellow Mittelweichen start
 * arrow. The arrow is drawn only when the data provider reports a Mittelweichen start and the
 * designer property allows it to be set. The name is drawn in red by the shared PaintSignalText.
 * Symbol and text areas are cached in LayerControl coordinates; the selection frame uses only the
 * symbol area. Changing the property repaints the element through the cached union of its areas.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace ESTW
{
    /// <summary>
    /// Sperrsignal in the Lupe view, drawn like the Sperrsignal part of the Hauptsperrsignal:
    /// Blende, arm and signal aspect (Sh 0: red), with the name right-aligned in front. The
    /// Dataprovider is an ISperrsignalDataprovider.
    /// </summary>
    [DesignTimeVisible(true)]
    [Description("Sperrsignal")]
    [Category("Appearance")]
    [Designer(typeof(UiBaseDesigner))]
    public sealed class Sperrsignal : UiBase
    {
        /// <summary>
        /// This field backs IsMittelweichenStartStellbar and is false unless the designer sets it.
        /// </summary>
        private bool m_bIsMittelweichenStartStellbar;

        /// <summary>
        /// Blende, signal aspect and the Mittelweichen start arrow below it.
        /// </summary>
        public override Rectangle GetRectangleSignalSymbols
        {
            get
            {
                if (m_rectSignalSymbol.IsEmpty && !Layercontrol.IsDisposed)
                {
                    // The area is sized for the arrow even when no arrow is drawn, so toggling the
                    // arrow never needs the cache cleared. The Blende and aspect span x 38..66, y
                    // 11..27, and the arrow reaches x 51 and y 43, which this area encloses with
                    // one pixel to spare.
                    m_rectSignalSymbol = GetLayerRectangle(Rectangle.FromLTRB(37, 10, 67, 44));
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

            // the Blende is 4 pixels wide, the arm leads to the signal aspect (12 pixels wide, 16 high)
            Rectangle blende = new Rectangle(38, 11, 4, 16);
            using (SolidBrush brush = new SolidBrush(EstwColor.RedColor))
            {
                g.FillRectangle(brush, blende);
                // The arm joins the Blende's right edge (x 42) to the aspect (x 54) at y 16..22.
                g.FillRectangle(brush, new Rectangle(42, 16, 12, 6));
                g.FillRectangle(brush, new Rectangle(54, 11, 12, 16));
            }

            // Mittelweichen start: yellow arrow below the Blende if it can be set
            ISperrsignalDataprovider provider = DataProvider as ISperrsignalDataprovider;
            // A provider that is null or of another type skips the arrow instead of failing. Both
            // the provider flag and the designer property must be true.
            if (provider != null && provider.IsMittelweichenStart && IsMittelweichenStartStellbar)
            {
                // The triangle's left edge runs from (38, 29) to (38, 43), two pixels below the
                // Blende, and its point is at (51, 36).
                Point[] points = {
                    new Point(blende.X, blende.Bottom + 2),
                    new Point(blende.X, blende.Bottom + 2 + 14),
                    new Point(blende.X + 13, blende.Bottom + 2 + 7) };
                using (SolidBrush brush = new SolidBrush(EstwColor.YellowColor))
                {
                    g.FillPolygon(brush, points);
                }
            }
        }

        public override void OnPaint_Texts(object sender, PaintEventArgs eventArgs)
        {
            PaintSignalText(eventArgs.Graphics, EstwColor.RedColor);
        }

        [DefaultValue(false)]
        [Category("ESTWDesigner")]
        [Description("Mittelweichen Startpunkt ist stellbar(default = false)")]
        [DisplayName("MittelweichenStartStellbar")]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        public bool IsMittelweichenStartStellbar
        {
            get { return m_bIsMittelweichenStartStellbar; }
            set
            {
                // An unchanged value skips the repaint. The cached rectangles stay valid because
                // they already cover the arrow.
                if (m_bIsMittelweichenStartStellbar != value)
                {
                    m_bIsMittelweichenStartStellbar = value;
                    if (!m_bInitializing)
                    {
                        Invalidate();
                    }
                }
            }
        }
    }
}
