/*
 * Draws a route start/target point as a filled triangle, with a yellow arrow below it when the
 * provider marks a Mittelweichen start and the designer flag allows it, plus the point's name in
 * red beside it. Symbol and text bounds come from fixed local coordinates passed through
 * GetLayerRectangle and are cached in the base-class rectangle fields, where an empty rectangle
 * means not yet computed. Selection grids and the selection border reuse the symbol rectangle. Of
 * the three designer booleans held here, only the Mittelweichen flag affects painting.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace ESTW
{
    /// <summary>
    /// Zugstraße start/target point without a signal in the Lupe view: the triangle of the
    /// start/target point of the Berü overview in place of the signal symbol, with the name
    /// right-aligned in front. The Dataprovider is an IHauptsperrsignalDataprovider.
    /// </summary>
    [DesignTimeVisible(true)]
    [Description("Zugstrassen Start/Zielpunkt ohne Signal")]
    [Category("Appearance")]
    [Designer(typeof(UiBaseDesigner))]
    public sealed class ZugstrStartZielOhneSignal : UiBase
    {
        /// <summary>
        /// Designer flag; the yellow arrow is painted only when this and the provider's
        /// IsMittelweichenStart are both true.
        /// </summary>
        private bool m_bIsMittelweichenStartStellbar;
        /// <summary>
        /// Backing stores for ColoredTextfield and IsBluemOkZustand; their setters store the value
        /// without repainting.
        /// </summary>
        private bool m_bColoredTextfield;
        private bool m_bIsBluemOk;

        /// <summary>
        /// Triangle and the Mittelweichen start arrow below it.
        /// </summary>
        public override Rectangle GetRectangleSignalSymbols
        {
            get
            {
                // An empty rectangle means not yet computed. The local box spans x 37..52 and y
                // 9..44, which encloses the triangle (x 38..50, y 10..29) and the arrow (x 38..51,
                // y 29..43), so both stay inside the invalidated area.
                if (m_rectSignalSymbol.IsEmpty && !Layercontrol.IsDisposed)
                {
                    m_rectSignalSymbol = GetLayerRectangle(Rectangle.FromLTRB(37, 9, 52, 44));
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
                    // The text box runs from x -30 to 37 in local units, ending just before the
                    // triangle's left edge at x 38, so the name sits in front of the symbol.
                    m_rectText = GetLayerRectangle(Rectangle.FromLTRB(-30, 8, 37, 26));
                }
                return m_rectText;
            }
        }

        public override Rectangle GetRectangleSelectionGrids
        {
            // Selection grid and selection border both use the cached symbol rectangle, so the
            // text area is never part of the selection.
            get { return GetRectangleSignalSymbols; }
        }

        public override Rectangle GetRectangleObjectSelectionBorderAndConnectionBlocks
        {
            get { return GetRectangleSignalSymbols; }
        }

        public override Rectangle GetRectangleClickArea
        {
            // The clickable area comes from the base class helper for signals rather than from the
            // rectangles above.
            get { return GetSignalClickArea(); }
        }

        public override void OnPaint_SignalSymbols(object sender, PaintEventArgs eventArgs)
        {
            Graphics g = eventArgs.Graphics;
            // Same transform order as the text painting: move to the control location plus the
            // rotation fix point, rotate, then scale. The polygon coordinates are therefore local
            // units around the fix point.
            g.ResetTransform();
            g.TranslateTransform(RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y);
            g.RotateTransform(RotationAngle);
            g.ScaleTransform(ScaleFactor, ScaleFactor);

            using (SolidBrush brush = new SolidBrush(EstwColor.ArrangeRailway))
            {
                // Anti-aliasing is enabled only for the triangle fill and then switched off again,
                // so later drawing on the shared Graphics stays un-smoothed.
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.FillPolygon(brush, new Point[] { new Point(38, 10), new Point(38, 29), new Point(50, 19) });
                g.SmoothingMode = SmoothingMode.None;
            }

            // Mittelweichen start: yellow arrow below the triangle if it can be set
            IHauptsperrsignalDataprovider provider = DataProvider as IHauptsperrsignalDataprovider;
            // The 'as' cast yields null for any other provider type, so the arrow is skipped when
            // there is no Hauptsperrsignal provider.
            if (provider != null && provider.IsMittelweichenStart && IsMittelweichenStartStellbar)
            {
                using (SolidBrush brush = new SolidBrush(EstwColor.YellowColor))
                {
                    // The arrow starts at (38,29), the triangle's lower corner, so the two shapes
                    // touch without a gap.
                    g.FillPolygon(brush, new Point[] { new Point(38, 29), new Point(38, 43), new Point(51, 36) });
                }
            }
        }

        public override void OnPaint_Texts(object sender, PaintEventArgs eventArgs)
        {
            // The name is always drawn in red, whatever the route state.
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
                // Assigning an unchanged value does nothing. While the base-class initializing
                // flag is set, the value is stored without a repaint.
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

        /// <summary>
        /// The symbol is on the left of the track (taken from the Dataprovider).
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsLinksVomGleis
        {
            // Returns false when there is no provider or the provider is of another type;
            // otherwise it reads the flag straight from the provider.
            get { return DataProvider is IHauptsperrsignalDataprovider && ((IHauptsperrsignalDataprovider)DataProvider).IsLinksVomGleis; }
        }

        [DefaultValue(false)]
        [Category("ESTWDesigner")]
        [Description("Farbiges Textfeld anzeigen (default = false)")]
        [DisplayName("Farbiges Textfeld")]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        public bool ColoredTextfield
        {
            get { return m_bColoredTextfield; }
            // Stored only; no repaint is requested.
            set { m_bColoredTextfield = value; }
        }

        [DefaultValue(false)]
        [Category("ESTWDesigner")]
        [Description("BLÜM Zustand OK ändern (default = false)")]
        [DisplayName("BLÜM Zustand OK")]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        public bool IsBluemOkZustand
        {
            get { return m_bIsBluemOk; }
            set { m_bIsBluemOk = value; }
        }
    }
}
