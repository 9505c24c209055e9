/*
 * Draws a permission-direction field as two chevrons meeting at the symbol origin, an "own" one on
 * the left and a "neighbour" one on the right, and turns clicks on it into command text. Property
 * setters store the direction, occupancy, shunting-route and station-block state, work out whether
 * the display must blink, and invalidate. OnPaint_ZfmFuemGwb picks each chevron's color, draws it
 * steadily or only in the blink phase, and then attaches to or detaches from the static
 * UiBase.EventBlink to match. Mouse-down maps the click into symbol coordinates: a left click
 * appends a command to StateProvider.InputLine, and a right click opens a menu whose items write
 * commands. Dispose removes the blink subscription.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace ESTW
{
    [DesignTimeVisible(true)]
    [Description("Erlaubnisfeld Berü")]
    [Category("Appearance")]
    [Designer(typeof(UiBaseDesigner))]
    public sealed class ErlaubnisfeldBerue : UiBase
    {
        #region Felder

        /// <summary>
        /// True while actual and requested direction differ or the actual direction is undefined.
        /// Only the direction setters write it; OnPaint_ZfmFuemGwb reads it to decide whether the
        /// control should be subscribed to the shared blink event.
        /// </summary>
        bool m_bTextBlinking;
        /// <summary>
        /// The exact delegate that was added to UiBase.EventBlink, kept so the same instance can be
        /// removed later; null means the control is not subscribed.
        /// </summary>
        UiBase.BlinkEventHandler m_TextBlinkEventHandler;

        /// <summary>
        /// One menu instance is reused; ShowContextMenue clears and refills its items on every
        /// right click.
        /// </summary>
        private readonly ContextMenuStrip m_menu;
        /// <summary>
        /// Current blink phase; a chevron that may blink is drawn only while this is true. It
        /// starts true, and the setters reset it to true when blinking stops, so a chevron cannot
        /// stay hidden in an off phase.
        /// </summary>
        private bool m_bBlinkState = true;

        /// <summary>
        /// Actual and requested both start at inRichtung1, so a new control does not blink.
        /// </summary>
        private ErlaubnisRichtung m_ActualErlaubnisRichtung = ErlaubnisRichtung.inRichtung1;
        private ErlaubnisRichtung m_RequestedErlaubnisRichtung = ErlaubnisRichtung.inRichtung1;

        private bool m_bStreckeBesetzt;
        private bool m_bRangierstr;
        private bool m_bIsBhfBlock;

        #endregion
        #region Konstruktoren

        /// <summary>
        /// Symbol geometry is fixed here; the click area is a 30x20 box around the origin, from
        /// (-15,-10) to (15,10), which Erlaubnisfeld_MouseDown tests in transformed symbol
        /// coordinates.
        /// </summary>
        public ErlaubnisfeldBerue()
        {
            InitializeComponent();
            m_overlaySize = new Size(25, 45);
            m_overlayOffsetPoint = new Point(34, -11);
            m_overlayColor = EstwColor.ArrangeRailway;

            m_selectStateSize = new Size(69, 20);

            m_arrangeRailwayHitOffsetPoint = new Point(-15, -10);
            m_arrangeRailwayHitSize = new Size(30, 20);

            m_symbolHitOffsetPoint = new Point(0, 0);
            // The symbol hit area has zero size, so only the arrange-railway box above takes
            // clicks.
            m_symbolHitSize = new Size(0, 0);

            m_menu = new System.Windows.Forms.ContextMenuStrip();
        }

        #endregion
        #region Eigenschaften

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public override IDataProvider DataProvider
        {
            get { return base.DataProvider; }
            // After the base stores the provider, IsBhfBlock is copied from it when it implements
            // IErlaubnisfeldDataprovider; any other provider leaves IsBhfBlock at its previous
            // value.
            set
            {
                base.DataProvider = value;
                if (DataProvider is IErlaubnisfeldDataprovider)
                {
                    IErlaubnisfeldDataprovider dataprovider = (IErlaubnisfeldDataprovider)DataProvider;
                    IsBhfBlock = dataprovider.IsBhfBlock;
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(ErlaubnisRichtung.inRichtung1)]
        [Category("ESTWDesigner"), Description("Aktuelle Erlaubnisrichtung ändern (default = Erlaubnisrichtung_InRichtung1)"), DisplayName("Aktuelle Erlaubnisrichtung")]
        [ESTWBrowsable(true), Browsable(true)]
        public ErlaubnisRichtung ActualErlaubnisRichtung
        {
            get { return m_ActualErlaubnisRichtung; }
            // Setting the same value does nothing. For inRichtung1 and inRichtung2 the requested
            // field is written directly to match, so such a set always ends blinking; any other
            // value leaves the requested direction as it was.
            set
            {
                if (m_ActualErlaubnisRichtung != value)
                {
                    m_ActualErlaubnisRichtung = value;

                    // fix für manuelle änderungen da der Melder die Anforderung nicht nachreicht
                    if(ActualErlaubnisRichtung == ErlaubnisRichtung.inRichtung2)
                    {
                        m_RequestedErlaubnisRichtung = ErlaubnisRichtung.inRichtung2;
                    }
                    if (ActualErlaubnisRichtung == ErlaubnisRichtung.inRichtung1)
                    {
                        m_RequestedErlaubnisRichtung = ErlaubnisRichtung.inRichtung1;
                    }

                    // Example: actual set to PermissionDirection_Undefined gives blinking whatever
                    // was requested; actual set to inRichtung2 has already forced requested to
                    // inRichtung2, so blinking turns off and the phase is reset to visible.
                    if (RequestedErlaubnisRichtung != ActualErlaubnisRichtung || ActualErlaubnisRichtung == ErlaubnisRichtung.PermissionDirection_Undefined)
                        m_bTextBlinking = true;
                    else
                    {
                        m_bTextBlinking = false;
                        m_bBlinkState = true;
                    }
                    // The blink subscription itself changes only on the next paint, which this
                    // invalidation triggers.
                    Invalidate();
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(ErlaubnisRichtung.inRichtung1)]
        [Category("ESTWDesigner"), Description("Benötigte Erlaubnisrichtung ändern (default = Erlaubnisrichtung_InRichtung1)"), DisplayName("Benötigte Erlaubnisrichtung")]
        [ESTWBrowsable(true), Browsable(true)]
        public ErlaubnisRichtung RequestedErlaubnisRichtung
        {
            get { return m_RequestedErlaubnisRichtung; }
            // Uses the same blink rule as the actual-direction setter but does not touch the
            // actual direction. Example: actual inRichtung1 and requested set to inRichtung2 turns
            // blinking on, and the own chevron then flashes in OnPaint_ZfmFuemGwb.
            set
            {
                if (m_RequestedErlaubnisRichtung != value)
                {
                    m_RequestedErlaubnisRichtung = value;

                    if (RequestedErlaubnisRichtung != ActualErlaubnisRichtung || ActualErlaubnisRichtung == ErlaubnisRichtung.PermissionDirection_Undefined)
                        m_bTextBlinking = true;
                    else
                    {
                        m_bTextBlinking = false;
                        m_bBlinkState = true;
                    }
                    Invalidate();
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        [Category("ESTWDesigner"), Description("Strecke besetzt Zustand ändern (default = false)"), DisplayName("Strecke besetzt")]
        [ESTWBrowsable(true), Browsable(true)]
        public bool StreckeBesetzt
        {
            get { return m_bStreckeBesetzt; }
            set
            {
                // Occupancy feeds both color methods, so a change needs a repaint.
                if (m_bStreckeBesetzt != value)
                {
                    m_bStreckeBesetzt = value;
                    Invalidate();
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        [Category("ESTWDesigner"), Description("Rangierstrassen Verwendung ändern (default = false)"), DisplayName("in Rangierstr verwendet")]
        [ESTWBrowsable(true), Browsable(true)]
        public bool Rangierstr
        {
            get { return m_bRangierstr; }
            set
            {
                if (m_bRangierstr != value)
                {
                    // Only matters together with IsBhfBlock and StreckeBesetzt, where it selects
                    // ArrangeRailway instead of CompleteRailway.
                    m_bRangierstr = value;
                    Invalidate();
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        [Category("ESTWDesigner"), Description("Verwendung als Bahnhofsblock (default = false)"), DisplayName("Bahnhofsblock")]
        [ESTWBrowsable(true), Browsable(true)]
        public bool IsBhfBlock
        {
            get { return m_bIsBhfBlock; }
            set
            {
                // Station-block mode swaps red and yellow for white and the railway colors in both
                // color methods.
                if (m_bIsBhfBlock != value)
                {
                    m_bIsBhfBlock = value;
                    Invalidate();
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false), ReadOnly(true), ESTWBrowsable(false)]
        public override PointF[] ConnectionPoints
        {
            // A single connection point at the symbol origin, in a new array on each read.
            get { return new PointF[] { ConnectionPoint1 }; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false), ESTWBrowsable(false)]
        public PointF ConnectionPoint1
        {
            get { return new PointF(0.0f, 0.0f); }
        }

        #endregion
        #region Overrides

        /// <summary>
        /// The selection border, connection blocks and selection grids all share the cached symbol
        /// rectangle.
        /// </summary>
        public override Rectangle GetRectangleObjectSelectionBorderAndConnectionBlocks
        {
            get { return GetRectangleZfmFuemGwb; }
        }
        public override Rectangle GetRectangleSelectionGrids
        {
            get { return GetRectangleZfmFuemGwb; }
        }

        /// <summary>
        /// Returns the axis-aligned screen rectangle of the symbol's 32x18 box. It is computed once
        /// and then served from m_rectZfmFuemGwbSymbol while that is non-empty. If Layercontrol is
        /// disposed, an empty rectangle is stored, so the next call tries again.
        /// </summary>
        public override Rectangle GetRectangleZfmFuemGwb
        {
            get
            {

                if (!m_rectZfmFuemGwbSymbol.IsEmpty)
                    return m_rectZfmFuemGwbSymbol;

                Rectangle rectTmp = new Rectangle(0, 0, 0, 0);
                if (!Layercontrol.IsDisposed)
                {
                    Rectangle rectSecond = new Rectangle(0, 0, 0, 0);

                    Graphics g = Layercontrol.CreateGraphics();
                    g.ResetTransform();
                    // Same transform order as painting (translate to fix point, rotate, scale), so
                    // the rectangle matches what is drawn.
                    g.TranslateTransform(RotationFixPoint.X, RotationFixPoint.Y);
                    g.RotateTransform(RotationAngle);
                    g.ScaleTransform(ScaleFactor, ScaleFactor);
                    Matrix matrix = g.Transform;

                    // The box corners as two diagonals: points 0 and 1 are one diagonal and points
                    // 2 and 3 the other. After rotation one diagonal alone does not span the whole
                    // box.
                    Point[] pt = new Point[] {
                        new Point(-16, -9),
                        new Point(16, 9),
                        new Point(-16, 9),
                        new Point(16, -9)};

                    matrix.TransformPoints(pt);
                    matrix.Dispose();
                    g.Dispose();
                    // Each chain of branches orders the two transformed points into left, top,
                    // right and bottom so FromLTRB gets a non-negative size. Example: rotation 90,
                    // scale 1 maps (-16,-9) to (9,-16) and (16,9) to (-9,16); that takes the third
                    // branch and gives LTRB (-9,-16,9,16).
                    if (pt[0].X <= pt[1].X && pt[0].Y <= pt[1].Y)
                        rectTmp = Rectangle.FromLTRB(pt[0].X, pt[0].Y, pt[1].X, pt[1].Y);
                    else if (pt[0].X <= pt[1].X && pt[0].Y > pt[1].Y)
                        rectTmp = Rectangle.FromLTRB(pt[0].X, pt[1].Y, pt[1].X, pt[0].Y);
                    else if (pt[0].X > pt[1].X && pt[0].Y <= pt[1].Y)
                        rectTmp = Rectangle.FromLTRB(pt[1].X, pt[0].Y, pt[0].X, pt[1].Y);
                    else
                        rectTmp = Rectangle.FromLTRB(pt[1].X, pt[1].Y, pt[0].X, pt[0].Y);

                    if (pt[2].X <= pt[3].X && pt[2].Y <= pt[3].Y)
                        rectSecond = Rectangle.FromLTRB(pt[2].X, pt[2].Y, pt[3].X, pt[3].Y);
                    else if (pt[2].X <= pt[3].X && pt[2].Y > pt[3].Y)
                        rectSecond = Rectangle.FromLTRB(pt[2].X, pt[3].Y, pt[3].X, pt[2].Y);
                    else if (pt[2].X > pt[3].X && pt[2].Y <= pt[3].Y)
                        rectSecond = Rectangle.FromLTRB(pt[3].X, pt[2].Y, pt[2].X, pt[3].Y);
                    else
                        rectSecond = Rectangle.FromLTRB(pt[3].X, pt[3].Y, pt[2].X, pt[2].Y);
                    // The union of both diagonal boxes covers all four corners; adding Location
                    // moves the rectangle into the parent's coordinates.
                    rectTmp = Rectangle.Union(rectTmp, rectSecond);
                    rectTmp.X = rectTmp.X + Location.X;
                    rectTmp.Y = rectTmp.Y + Location.Y;
                }

                m_rectZfmFuemGwbSymbol = rectTmp;
                return m_rectZfmFuemGwbSymbol;

            }
        }

        #endregion
        #region Event Handler

        /// <summary>
        /// Runs only while subscribed, that is while blinking is needed; it copies the shared phase
        /// and repaints so all blinking symbols flash in step.
        /// </summary>
        private void FuemZfmMelder_EventBlink(object sender, BlinkEventArgs e)
        {
            m_bBlinkState = e.BlinkStateOn;
            Invalidate();
        }

        #endregion
        #region Zeichenroutinen

        /// <summary>
        /// Highlights the selected symbol with a 20x26 rectangle centred on the origin (-10..10,
        /// -13..13), drawn through the same transform as the symbol.
        /// </summary>
        public override void OnPaint_SelectionGrids(System.Object sender, System.Windows.Forms.PaintEventArgs eventArgs)
        {
            if (ShowSelectState)
            {
                Graphics g = eventArgs.Graphics;
                g.ResetTransform();
                g.TranslateTransform(RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y);
                g.RotateTransform(RotationAngle);
                g.ScaleTransform(ScaleFactor, ScaleFactor);

                Rectangle rect = new Rectangle(-10, -13, 20, 26);

                // Hatch gives a 50% pattern of the select color over the background color; any
                // other brush type fills solid.
                if (SelectStateBrush == SelectStateBrushType.Hatch && ShowSelectState)
                    using (HatchBrush brush = new HatchBrush(HatchStyle.Percent50, SelectStateColor, BackColor))
                        g.FillRectangle(brush, rect);
                else
                    using (SolidBrush brush = new SolidBrush(SelectStateColor))
                        g.FillRectangle(brush, rect);
            }
            return;
        }

        public override void OnPaint_ZfmFuemGwb(System.Object sender, System.Windows.Forms.PaintEventArgs eventArgs)
        {
            Graphics g = eventArgs.Graphics;
            g.ResetTransform();
            g.TranslateTransform(RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y);
            g.RotateTransform(RotationAngle);
            g.ScaleTransform(ScaleFactor, ScaleFactor);

            // Both colors are chosen before the branches; a TransparentColor result still draws
            // but leaves that chevron invisible.
            EstwColor arrowOwn = GetGwbOwnPermissionColor();
            EstwColor arrowNeighbor = GetGwbNeighborPermissionColor();

            // In inRichtung2 the own (left) arrow is drawn steadily and only the neighbour (right)
            // arrow may blink. In inRichtung1 it is the other way round. For any other direction,
            // for example aufgehoben, both arrows blink together.
            if (ActualErlaubnisRichtung == ErlaubnisRichtung.inRichtung2)
            {
                using (Pen penOwnArrow = new Pen(arrowOwn))
                {
                    penOwnArrow.Width = 3.0f;
                    penOwnArrow.EndCap = LineCap.Triangle;
                    penOwnArrow.StartCap = LineCap.Square;
                    g.DrawLine(penOwnArrow, new PointF(-8.5f, -7f), new PointF(0, 0));
                    g.DrawLine(penOwnArrow, new PointF(-8.5f, 7f), new PointF(0, 0));
                }
                // This condition is true when actual equals requested, or when they differ and the
                // blink phase is on. So in a mismatch the neighbour chevron shows only in on
                // phases.
                if (ActualErlaubnisRichtung == RequestedErlaubnisRichtung || (ActualErlaubnisRichtung != RequestedErlaubnisRichtung && m_bBlinkState))
                {
                    using (Pen penNeighborArrow = new Pen(arrowNeighbor))
                    {
                        penNeighborArrow.Width = 3.0f;
                        penNeighborArrow.EndCap = LineCap.Triangle;
                        penNeighborArrow.StartCap = LineCap.Square;
                        g.DrawLine(penNeighborArrow, new PointF(8.5f, -7f), new PointF(0, 0));
                        g.DrawLine(penNeighborArrow, new PointF(8.5f, 7f), new PointF(0, 0));
                    }
                }
            }
            else if (ActualErlaubnisRichtung == ErlaubnisRichtung.inRichtung1)
            {
                // Mirror of the inRichtung2 case: here the own chevron is the one that may blink
                // and the neighbour chevron is always drawn.
                if (ActualErlaubnisRichtung == RequestedErlaubnisRichtung || (ActualErlaubnisRichtung != RequestedErlaubnisRichtung && m_bBlinkState))
                {
                    using (Pen penOwnArrow = new Pen(arrowOwn))
                    {
                        penOwnArrow.Width = 3.0f;
                        penOwnArrow.EndCap = LineCap.Triangle;
                        penOwnArrow.StartCap = LineCap.Square;
                        g.DrawLine(penOwnArrow, new PointF(-8.5f, -7f), new PointF(0, 0));
                        g.DrawLine(penOwnArrow, new PointF(-8.5f, 7f), new PointF(0, 0));
                    }
                }
                using (Pen penNeighborArrow = new Pen(arrowNeighbor))
                {
                    penNeighborArrow.Width = 3.0f;
                    penNeighborArrow.EndCap = LineCap.Triangle;
                    penNeighborArrow.StartCap = LineCap.Square;
                    g.DrawLine(penNeighborArrow, new PointF(8.5f, -7f), new PointF(0, 0));
                    g.DrawLine(penNeighborArrow, new PointF(8.5f, 7f), new PointF(0, 0));
                }
            }
            else
            {
                // With no defined direction, both chevrons appear and disappear together with the
                // blink phase.
                if (m_bBlinkState)
                {
                    using (Pen penOwnArrow = new Pen(arrowOwn))
                    {
                        penOwnArrow.Width = 3.0f;
                        penOwnArrow.EndCap = LineCap.Triangle;
                        penOwnArrow.StartCap = LineCap.Square;
                        g.DrawLine(penOwnArrow, new PointF(-8.5f, -7f), new PointF(0, 0));
                        g.DrawLine(penOwnArrow, new PointF(-8.5f, 7f), new PointF(0, 0));
                    }
                }
                if (m_bBlinkState)
                {
                    using (Pen penNeighborArrow = new Pen(arrowNeighbor))
                    {
                        penNeighborArrow.Width = 3.0f;
                        penNeighborArrow.EndCap = LineCap.Triangle;
                        penNeighborArrow.StartCap = LineCap.Square;
                        g.DrawLine(penNeighborArrow, new PointF(8.5f, -7f), new PointF(0, 0));
                        g.DrawLine(penNeighborArrow, new PointF(8.5f, 7f), new PointF(0, 0));
                    }
                }
            }

            // The subscription is managed during paint rather than in the setters; because every
            // setter invalidates, the next paint attaches or detaches. The stored handler ensures
            // only one subscription is added while blinking continues.
            if (m_bTextBlinking)
            {
                if (m_TextBlinkEventHandler == null)
                {
                    m_TextBlinkEventHandler = new BlinkEventHandler(this.FuemZfmMelder_EventBlink);
                    UiBase.EventBlink += m_TextBlinkEventHandler;
                }
            }
            else
            {
                // When blinking stops, the setters have already set the phase to true, so after
                // detaching the chevrons stay visible.
                if (m_TextBlinkEventHandler != null)
                {
                    UiBase.EventBlink -= m_TextBlinkEventHandler;
                    m_TextBlinkEventHandler = null;
                }
            }
        }

        /// <summary>
        /// Color of the right-hand chevron. Occupancy counts only when the actual direction is
        /// inRichtung1. Example: occupied, inRichtung1, not a station block gives RedColor; the
        /// same case as a station block used in a shunting route gives ArrangeRailway.
        /// </summary>
        private EstwColor GetGwbNeighborPermissionColor()
        {
            if (StreckeBesetzt && ActualErlaubnisRichtung == ErlaubnisRichtung.inRichtung1)
            {
                if (IsBhfBlock)
                {
                    if (Rangierstr)
                        return EstwColor.ArrangeRailway;
                    else
                        return EstwColor.CompleteRailway;

                }
                else
                {
                    return EstwColor.RedColor;
                }
            }
            else if (ActualErlaubnisRichtung == ErlaubnisRichtung.PermissionDirection_Undefined)
            {
                // An undefined direction always shows red, whatever the other flags are.
                return EstwColor.RedColor;
            }
            else
            {


                // In steady direction 2 this arrow is transparent. Example: actual = requested =
                // inRichtung2 with no occupancy gives TransparentColor, so only the own arrow
                // shows.
                if (ActualErlaubnisRichtung == ErlaubnisRichtung.inRichtung1 || ActualErlaubnisRichtung != RequestedErlaubnisRichtung)
                {
                    if (IsBhfBlock)
                    {
                        if (StreckeBesetzt)
                        {
                            if (Rangierstr)
                                return EstwColor.ArrangeRailway;
                            else
                                return EstwColor.CompleteRailway;
                        }
                        else
                        {
                            return EstwColor.WhiteColor;
                        }

                    }
                    else
                    {
                        return EstwColor.YellowColor;
                    }
                }
                else
                {
                    return EstwColor.TransparentColor;
                }
            }
        }

        /// <summary>
        /// Mirrors GetGwbNeighborPermissionColor with the directions swapped: occupancy counts when
        /// actual is inRichtung2, and a steady inRichtung1 makes this chevron transparent. Example:
        /// actual = requested = inRichtung1, unoccupied, not a station block gives TransparentColor
        /// here and YellowColor for the neighbour.
        /// </summary>
        private EstwColor GetGwbOwnPermissionColor()
        {
            if (StreckeBesetzt && ActualErlaubnisRichtung == ErlaubnisRichtung.inRichtung2)
            {
                if (IsBhfBlock)
                {
                    if (Rangierstr)
                        return EstwColor.ArrangeRailway;
                    else
                        return EstwColor.CompleteRailway;

                }
                else
                {
                    return EstwColor.RedColor;
                }
            }
            else if (ActualErlaubnisRichtung == ErlaubnisRichtung.PermissionDirection_Undefined)
            {
                return EstwColor.RedColor;
            }
            else
            {
                // A mismatch between actual and requested colors the chevron even in direction 1,
                // so it is visible while it blinks.
                if (ActualErlaubnisRichtung == ErlaubnisRichtung.inRichtung2 || ActualErlaubnisRichtung != RequestedErlaubnisRichtung)
                {
                    if (IsBhfBlock)
                    {
                        if (StreckeBesetzt)
                        {
                            if (Rangierstr)
                                return EstwColor.ArrangeRailway;
                            else
                                return EstwColor.CompleteRailway;
                        }
                        else
                        {
                            return EstwColor.WhiteColor;
                        }

                    }
                    else
                    {
                        return EstwColor.YellowColor;
                    }
                }
                else
                {
                    return EstwColor.TransparentColor;
                }
            }
        }

        #endregion
        #region Event Handler
        /// <summary>
        /// Converts the click from device coordinates back into symbol coordinates, so the fixed
        /// hit box works at any rotation and scale. Example: rotation 0, scale 2 and fix point plus
        /// location (100,50) map a click at (110,60) to (5,5), which is inside the box.
        /// </summary>
        private void Erlaubnisfeld_MouseDown(object sender, MouseEventArgs e)
        {
            MouseButtons btn = e.Button;

            Rectangle rectHit = new Rectangle(ArrangeRailwayHitOffsetPoint, ArrangeRailwayHitSize);

            Point[] pt = new Point[] { e.Location };

            using (Graphics g = this.CreateGraphics())
            {
                g.ResetTransform();
                g.TranslateTransform(RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y);
                g.RotateTransform(RotationAngle);
                g.ScaleTransform(ScaleFactor, ScaleFactor);

                pt[0] = e.Location;
                // Converting from Device to World applies the inverse of the symbol transform; the
                // Point array holds integers, so the result is rounded.
                g.TransformPoints(CoordinateSpace.World, CoordinateSpace.Device, pt);
            }

            // Clicks do nothing unless the provider implements IErlaubnisfeldDataprovider and a
            // StateProvider exists.
            if (DataProvider is IErlaubnisfeldDataprovider && StateProvider != null)
            {
                // Hit/Highlightbereich 
                if (rectHit.Contains(pt[0]))
                {
                    if (btn == MouseButtons.Right)
                    {//übernimmt die Kontrolle Over LayerControl, da diese das Menü sonst nicht anzeigen kann, da das menü die grenzen des owners nicht verlassen kann
                        ShowSelectState = true;
                        // The menu opens at the untransformed client point, not the symbol-space
                        // point used for the hit test.
                        ShowContextMenue(e.Location);
                    }
                    else if (btn == MouseButtons.Left)
                    {// Stellbefehl "TASTE" absetzen
                        // Appends the command text to whatever is already typed instead of
                        // replacing it.
                        if (StateProvider != null)
                            StateProvider.InputLine += DataProvider.EstwStellbefehl + DataProvider.Stellbefehl;
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the menu each time. The first item's text is the command itself. EA, EL and ES
        /// are offered only when the input line is empty, so with a partly typed command only the
        /// command item appears.
        /// </summary>
        private void ShowContextMenue(Point pt)
        {
            if (DataProvider is IErlaubnisfeldDataprovider && StateProvider != null)
            {
                IErlaubnisfeldDataprovider dataprovider = (IErlaubnisfeldDataprovider)DataProvider;

                m_menu.Items.Clear();

                // The Closed handler clears ContextMenuVisible and the selection highlight that
                // this method and the mouse handler set.
                m_menu.Closed += new ToolStripDropDownClosedEventHandler(OnContextmenueClosed);

                ToolStripItem item = m_menu.Items.Add(dataprovider.EstwStellbefehl + dataprovider.Stellbefehl, null, new EventHandler(OnContextmenueClick));
                item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                item.BackColor = Color.DarkGray;
                item.ToolTipText = "Stellbefehl";

                if (string.IsNullOrEmpty(StateProvider.InputLine))
                {
                    ToolStripMenuItem itemEA = (ToolStripMenuItem)m_menu.Items.Add("EA", null, new EventHandler(OnContextmenueClick));
                    itemEA.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    itemEA.BackColor = Color.LightGray;
                    itemEA.ToolTipText = "Erlaubnis abgeben";

                    ToolStripMenuItem itemEL = (ToolStripMenuItem)m_menu.Items.Add("EL", null, new EventHandler(OnContextmenueClick));
                    itemEL.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    itemEL.BackColor = Color.LightGray;
                    itemEL.ToolTipText = "Erlaubnis löschen";

                    ToolStripMenuItem itemES = (ToolStripMenuItem)m_menu.Items.Add("ES", null, new EventHandler(OnContextmenueClick));
                    itemES.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    itemES.BackColor = Color.LightGray;
                    itemES.ToolTipText = "Erlaubnis synchronisieren";
                }

                m_menu.Show(m_layerControl, pt);
                // Kept true until OnContextmenueClosed runs.
                StateProvider.ContextMenuVisible = true;
            }
        }

        /// <summary>
        /// Picks the action by the clicked item's text. The command-text check comes first, so it
        /// wins even if that text were "EA". For a command text AB12, EA replaces the input line
        /// with "EA,AB12", while the first item appends "AB12" to it.
        /// </summary>
        private void OnContextmenueClick(object sender, EventArgs args)
        {
            IErlaubnisfeldDataprovider dataprovider = (IErlaubnisfeldDataprovider)DataProvider;
            if (sender is ToolStripDropDownItem)
            {
                ToolStripDropDownItem item = (ToolStripDropDownItem)sender;
                
                // Stellbefehl "TASTE" absetzen
                if (item.Text == dataprovider.EstwStellbefehl + dataprovider.Stellbefehl)
                {
                    StateProvider.InputLine += dataprovider.EstwStellbefehl + dataprovider.Stellbefehl;
                }
                else if(item.Text == "EA")
                {
                    StateProvider.InputLine = "EA," + dataprovider.EstwStellbefehl + dataprovider.Stellbefehl;
                }
                else if(item.Text == "EL")
                {
                    StateProvider.InputLine = "EL," + dataprovider.EstwStellbefehl + dataprovider.Stellbefehl;
                }
                else if(item.Text == "ES")
                {
                    StateProvider.InputLine = "ES," + dataprovider.EstwStellbefehl + dataprovider.Stellbefehl;
                }

                // The highlight is cleared only when the sender is a ToolStripDropDownItem;
                // closing the menu also clears it.
                ShowSelectState = false;
            }
        }

        /// <summary>
        /// Runs whether or not an item was clicked, so the visible flag and highlight are always
        /// reset when the menu goes away.
        /// </summary>
        private void OnContextmenueClosed(object sender, ToolStripDropDownClosedEventArgs args)
        {
            StateProvider.ContextMenuVisible = false;
            ShowSelectState = false;
        }
        #endregion
        #region Dispose()
        /// <summary>
        /// The base is disposed first; when disposing, the handler is then removed from the static
        /// blink event, which would otherwise hold a reference to this control and keep invoking
        /// its repaint.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!m_bDisposed)
            {
                base.Dispose(disposing);
                if (disposing)
                {
                    if (m_TextBlinkEventHandler != null)
                    {
                        UiBase.EventBlink -= m_TextBlinkEventHandler;
                        m_TextBlinkEventHandler = null;

                    }
                }
            }
        }
        /// <summary>
        /// Hides the base Dispose; it runs the guarded Dispose(true) once and suppresses
        /// finalization.
        /// </summary>
        public new void Dispose()
        {
            if (!m_bDisposed)
            {
                this.Dispose(true);
                GC.SuppressFinalize(this);
            }
        }
        #endregion
        #region Vom Designer generierter Code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Erlaubnisfeld
            // 
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Erlaubnisfeld_MouseDown);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
