/*
 * Draws a relay-block symbol that can be rotated and scaled, and turns clicks on it into command
 * text. The public properties are set by the designer or copied from an IRelaisblockDataprovider.
 * Their setters keep the direction and field flags consistent with each other and call Invalidate.
 * OnPaint_ZfmFuemGwb then draws two block arrows and a two-part permission chevron, taking colours
 * from four private getters. Two handlers on the inherited EventBlink drive flashing: one is
 * subscribed for the control's whole life, the other only while painting finds the text-blink flag
 * set. A mouse-down inside the hit rectangle either appends a command to StateProvider.InputLine
 * or opens a context menu that does so.
 */
namespace ESTW
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using ClientServerInterfaces.ESTWStellwerk;
    using System.Drawing.Design;
    using System.Drawing.Drawing2D;

    [DesignTimeVisible(true)]
    [Description("RelaisblockBerue")]
    [Category("Appearance")]
    [DesignerAttribute(typeof(UiBaseDesigner))]
    public sealed class RelaisblockBerue : UiBase
    {
        /// <summary>
        /// Set by the ActualErlaubnisRichtung and RequestedErlaubnisRichtung setters.
        /// OnPaint_ZfmFuemGwb reads it to decide whether FuemZfmMelder_EventBlink should be
        /// subscribed to EventBlink.
        /// </summary>
        private bool m_bTextBlinking;
        /// <summary>
        /// Current phase of the permission-chevron blink. It starts true, and the setters put it
        /// back to true whenever blinking stops, so a chevron that depends on it is left visible
        /// rather than stuck in its off phase.
        /// </summary>
        private bool m_bBlinkState = true;
        /// <summary>
        /// Holds the subscribed delegate so that it is added to EventBlink only once and the same
        /// instance can be removed later. It is null whenever no subscription exists.
        /// </summary>
        private BlinkEventHandler m_TextBlinkEventHandler;

        /// <summary>
        /// Phase of the blink used while the actual direction is PermissionDirection_Undefined. In
        /// that state the two block arrows are drawn only while this is true, so they flash.
        /// </summary>
        private bool m_bRaeumungsmelderBlinkState = true;
        /// <summary>
        /// A single menu instance, reused and refilled by ShowContextMenue on every right-click.
        /// </summary>
        private readonly ContextMenuStrip m_menu;

        private bool m_bShowErlaubnisfeld;

        /// <summary>
        /// Actual and requested both start at inRichtung2 while the own direction starts at
        /// inRichtung1. The initial state therefore has the neighbour holding permission, with no
        /// request pending and no blinking.
        /// </summary>
        private ClientServerInterfaces.ESTWStellwerk.ErlaubnisRichtung m_ActualErlaubnisRichtung = ClientServerInterfaces.ESTWStellwerk.ErlaubnisRichtung.inRichtung2;

        private ClientServerInterfaces.ESTWStellwerk.ErlaubnisRichtung m_RequestedErlaubnisRichtung = ClientServerInterfaces.ESTWStellwerk.ErlaubnisRichtung.inRichtung2;

        private ClientServerInterfaces.ESTWStellwerk.ErlaubnisRichtung m_OwnErlaubnisRichtung = ClientServerInterfaces.ESTWStellwerk.ErlaubnisRichtung.inRichtung1;

        private bool m_bAnfangsfeldGeblockt = false;

        private bool m_bEndfeldGeblockt = false;

        private bool m_bSupportAnfangsfeld = false;

        private bool m_bSupportEndfeld = false; 

        /// <summary>
        /// Subscribed in the constructor and removed only in Dispose.
        /// </summary>
        private BlinkEventHandler m_RaeumungsmelderBlinkEventHandler;

        private bool m_bStreckeBesetzt;

        /// <summary>
        /// The overlay, select-state and hit geometry below are inherited fields in the symbol's
        /// local, unrotated coordinates. With the arrange-railway hit values the clickable area
        /// runs from x -15 to 15 and from y -10 to 10 around the rotation fix point. The symbol hit
        /// size is zero.
        /// </summary>
        public RelaisblockBerue()
        {
            InitializeComponent();
            m_overlaySize = new Size(37, 45);
            m_overlayOffsetPoint = new Point(18, -11);
            m_overlayColor = EstwColor.ArrangeRailway;
            m_selectStateSize = new Size(69, 20);
            m_arrangeRailwayHitOffsetPoint = new Point(-15, -10);
            m_arrangeRailwayHitSize = new Size(30, 20);
            m_symbolHitOffsetPoint = new Point(0, 0);
            m_symbolHitSize = new Size(0, 0);
            m_menu = new ContextMenuStrip();

            // The field is always null at this point, so the subscription is made exactly once per
            // instance.
            if (m_RaeumungsmelderBlinkEventHandler == null)
            {
                m_RaeumungsmelderBlinkEventHandler = RaeumungsmelderBlinkEventHandler;
                EventBlink += m_RaeumungsmelderBlinkEventHandler;
            }
        }

        /// <summary>
        /// Records the shared blink phase and repaints. Only the arrow drawing in
        /// OnPaint_ZfmFuemGwb reads this phase, and only when the direction is undefined.
        /// </summary>
        private void RaeumungsmelderBlinkEventHandler(object sender, BlinkEventArgs e)
        {
            m_bRaeumungsmelderBlinkState = e.BlinkStateOn;
            Invalidate();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public override ClientServerInterfaces.ESTWStellwerk.IDataProvider DataProvider
        {
            get
            {
                return base.DataProvider;
            }
            // After storing the provider, the three display flags are copied in a fixed order, and
            // the order matters. ShowErlaubnisfeld is assigned last because its setter forces both
            // support flags to true. Example: a provider with ShowErlaubnisfeld true but
            // SupportEndfeld false still ends with all three flags true. In the reverse order, the
            // false SupportEndfeld would have cleared ShowErlaubnisfeld.
            set
            {
                base.DataProvider = value;
                if (DataProvider is IRelaisblockDataprovider)
                {
                    var rbDp = (IRelaisblockDataprovider)DataProvider;
                    SupportAnfangsfeld = rbDp.SupportAnfangsfeld;
                    SupportEndfeld = rbDp.SupportEndfeld;
                    ShowErlaubnisfeld = rbDp.ShowErlaubnisfeld;
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(ClientServerInterfaces.ESTWStellwerk.ErlaubnisRichtung.inRichtung1)]
        [Category("ESTWDesigner")]
        [Description("Eigene Erlaubnisrichtung (default = Erlaubnisrichtung_InRichtung1)")]
        [DisplayName("Eigene Erlaubnisrichtung")]
        [ESTWBrowsableAttribute(true)]
        [Browsable(true)]
        public ClientServerInterfaces.ESTWStellwerk.ErlaubnisRichtung OwnErlaubnisRichtung
        {
            get
            {
                return m_OwnErlaubnisRichtung;
            }

            // Changing the own direction does not alter blinking. It only changes which branch of
            // the chevron drawing applies and which getter colours red when StreckeBesetzt is set.
            set
            {
                if (m_OwnErlaubnisRichtung != value)
                {
                    m_OwnErlaubnisRichtung = value;
                    Invalidate();
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(ClientServerInterfaces.ESTWStellwerk.ErlaubnisRichtung.inRichtung1)]
        [Category("ESTWDesigner")]
        [Description("Aktuelle Erlaubnisrichtung ändern (default = Erlaubnisrichtung_InRichtung1)")]
        [DisplayName("Aktuelle Erlaubnisrichtung")]
        [ESTWBrowsableAttribute(true)]
        [Browsable(true)]
        public ClientServerInterfaces.ESTWStellwerk.ErlaubnisRichtung ActualErlaubnisRichtung
        {
            get
            {
                return m_ActualErlaubnisRichtung;
            }

            // For inRichtung1 and inRichtung2 the pending request is treated as fulfilled and
            // overwritten with the new actual value. Example: actual inRichtung1, requested
            // inRichtung2 (chevron blinking). Setting actual to inRichtung2 copies inRichtung2
            // into requested, clears the blink flag and forces the blink phase to true.
            set
            {
                if (m_ActualErlaubnisRichtung != value)
                {
                    m_ActualErlaubnisRichtung = value;

                    if (ActualErlaubnisRichtung == ErlaubnisRichtung.inRichtung2)
                    {
                        m_RequestedErlaubnisRichtung = ErlaubnisRichtung.inRichtung2;
                    }

                    if (ActualErlaubnisRichtung == ErlaubnisRichtung.inRichtung1)
                    {
                        m_RequestedErlaubnisRichtung = ErlaubnisRichtung.inRichtung1;
                    }

                    // When the actual direction is set to direction 1 or 2, the requested
                    // direction has just been made equal to it, so blinking stops. Only
                    // PermissionDirection_Undefined, or another value that the requested direction does
                    // not match, leaves the field blinking.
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
        [Category("ESTWDesigner")]
        [Description("Strecke besetzt Zustand ändern (default = false)")]
        [DisplayName("Strecke besetzt")]
        [ESTWBrowsableAttribute(true)]
        [Browsable(true)]
        public bool StreckeBesetzt
        {
            get
            {
                return m_bStreckeBesetzt;
            }

            set
            {
                if (m_bStreckeBesetzt != value)
                {
                    m_bStreckeBesetzt = value;
                    Invalidate();
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(ClientServerInterfaces.ESTWStellwerk.ErlaubnisRichtung.inRichtung1)]
        [Category("ESTWDesigner")]
        [Description("Benötigte Erlaubnisrichtung ändern (default = Erlaubnisrichtung_InRichtung1)")]
        [DisplayName("Benötigte Erlaubnisrichtung")]
        [ESTWBrowsableAttribute(true)]
        [Browsable(true)]
        public ClientServerInterfaces.ESTWStellwerk.ErlaubnisRichtung RequestedErlaubnisRichtung
        {
            get
            {
                return m_RequestedErlaubnisRichtung;
            }

            // Only this setter can make requested differ from a defined actual direction. Example:
            // actual inRichtung1 and requested set to inRichtung2 turns blinking on. Setting
            // requested back to inRichtung1 turns it off and restores the visible phase. An
            // undefined actual direction is not checked here, unlike in the actual-direction
            // setter.
            set
            {
                if (m_RequestedErlaubnisRichtung != value)
                {
                    m_RequestedErlaubnisRichtung = value;

                    if (RequestedErlaubnisRichtung != ActualErlaubnisRichtung)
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
        [Category("ESTWDesigner")]
        [Description("Erlaubnisfeld anzeigen (default = false)")]
        [DisplayName("ShowErlaubnisfeld")]
        [ESTWBrowsableAttribute(true)]
        [Browsable(true)]
        public bool ShowErlaubnisfeld
        {
            get
            {
                return m_bShowErlaubnisfeld;
            }

            // Turning the field on also turns on both support flags through their setters. Those
            // setters see true and do not cascade back. Turning it off leaves the support flags
            // unchanged.
            set
            {
                if (m_bShowErlaubnisfeld != value)
                {
                    m_bShowErlaubnisfeld = value;
                    if (m_bShowErlaubnisfeld)
                    {
                        SupportAnfangsfeld = true;
                        SupportEndfeld = true;
                    }
                    Invalidate();
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        [Category("ESTWDesigner")]
        [Description("Anfangsfeld anzeigen (default = false)")]
        [DisplayName("SupportAnfangsfeld")]
        [ESTWBrowsableAttribute(true)]
        [Browsable(true)]
        public bool SupportAnfangsfeld
        {
            get
            {
                return m_bSupportAnfangsfeld;
            }

            // Unlike most setters here, this one repaints even when the value is unchanged. A
            // false value always clears ShowErlaubnisfeld, so the permission field is never shown
            // without the start field. That nested call only stores false and stops.
            set
            {
                if (m_bSupportAnfangsfeld != value)
                {
                    m_bSupportAnfangsfeld = value;
                }
                if (m_bSupportAnfangsfeld == false)
                {
                    ShowErlaubnisfeld = false;
                }
                Invalidate();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        [Category("ESTWDesigner")]
        [Description("Endfeld anzeigen (default = false)")]
        [DisplayName("SupportEndfeld")]
        [ESTWBrowsableAttribute(true)]
        [Browsable(true)]
        public bool SupportEndfeld
        {
            get
            {
                return m_bSupportEndfeld;
            }

            // Same rule as SupportAnfangsfeld: a false value clears ShowErlaubnisfeld, and the
            // control repaints on every assignment.
            set
            {
                if (m_bSupportEndfeld != value)
                {
                    m_bSupportEndfeld = value;
                }
                if (m_bSupportEndfeld == false)
                {
                    ShowErlaubnisfeld = false;
                }
                Invalidate();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        [Category("ESTWDesigner")]
        [Description("Anfangsfeld ist vorgeblockt (default = false)")]
        [DisplayName("AnfangsfeldGeblockt")]
        [ESTWBrowsableAttribute(true)]
        [Browsable(true)]
        public bool AnfangsfeldGeblockt
        {
            get
            {
                return m_bAnfangsfeldGeblockt;
            }

            set
            {
                if (m_bAnfangsfeldGeblockt != value)
                {
                    m_bAnfangsfeldGeblockt = value;
                    Invalidate();
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        [Category("ESTWDesigner")]
        [Description("Endfeld ist vorgeblockt (default = false)")]
        [DisplayName("EndfeldGeblockt")]
        [ESTWBrowsableAttribute(true)]
        [Browsable(true)]
        public bool EndfeldGeblockt
        {
            get
            {
                return m_bEndfeldGeblockt;
            }

            set
            {
                if (m_bEndfeldGeblockt != value)
                {
                    m_bEndfeldGeblockt = value;
                    Invalidate();
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(true)]
        [Category("ESTWDesigner")]
        [ESTWBrowsableAttribute(false)]
        [Browsable(false)]
        public override bool ShowOverlay { get { return true; } set { } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsableAttribute(false)]
        [Browsable(false)]
        [ReadOnly(true)]
        public override PointF[] ConnectionPoints
        {
            get
            {
                return new PointF[] { ConnectionPoint1 };
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsableAttribute(false)]
        [Browsable(false)]
        public PointF ConnectionPoint1
        {
            get
            {
                // The connection point is the local origin, which is also where both permission
                // chevrons meet.
                return new PointF(0, 0);
            }
        }

        /// <summary>
        /// The selection border and the selection grids both reuse the symbol's transformed
        /// bounding box.
        /// </summary>
        public override Rectangle GetRectangleObjectSelectionBorderAndConnectionBlocks
        {
            get
            {
                return GetRectangleZfmFuemGwb;
            }
        }

        public override Rectangle GetRectangleSelectionGrids
        {
            get
            {
                return GetRectangleZfmFuemGwb;
            }
        }

        /// <summary>
        /// Returns the cached box when it is non-empty. Otherwise it builds the same translate,
        /// rotate and scale matrix as painting uses and maps the local box from (-16,-10) to
        /// (37,10) through it.
        /// </summary>
        public override Rectangle GetRectangleZfmFuemGwb
        {
            get
            {
                if (!m_rectZfmFuemGwbSymbol.IsEmpty)
                {
                    return m_rectZfmFuemGwbSymbol;
                }

                // Stays empty if the layer control is disposed. An empty result is stored but not
                // treated as cached, so the next read tries again.
                Rectangle rect = new Rectangle(0, 0, 0, 0);
                if (!Layercontrol.IsDisposed)
                {
                    Rectangle rectTransformed2;
                    using (Graphics gfx = Layercontrol.CreateGraphics())
                    {
                        gfx.ResetTransform();
                        gfx.TranslateTransform(RotationFixPoint.X, RotationFixPoint.Y);
                        gfx.RotateTransform(RotationAngle);
                        gfx.ScaleTransform(ScaleFactor, ScaleFactor);
                        Matrix mtx = gfx.Transform;

                        // The two diagonals of the local box. After rotation each diagonal is
                        // ordered into a rectangle, and the union of both covers all four
                        // transformed corners, giving the axis-aligned bounding box.
                        Point[] transformedPoints1 = new Point[] { new Point(-16, -10), new Point(37, 10), new Point(-16, 10), new Point(37, -10) };
                        mtx.TransformPoints(transformedPoints1);

                        // The four branches order one diagonal's corners into left/top and
                        // right/bottom for Rectangle.FromLTRB. Example with fix point (0,0), scale
                        // 1 and 90°: (-16,-10) maps to (10,-16) and (37,10) to (-10,37). That
                        // takes the third branch and gives LTRB (-10,-16,10,37).
                        if (transformedPoints1[0].X <= transformedPoints1[1].X && transformedPoints1[0].Y <= transformedPoints1[1].Y)
                        {
                            rect = Rectangle.FromLTRB(transformedPoints1[0].X, transformedPoints1[0].Y, transformedPoints1[1].X, transformedPoints1[1].Y);
                        }
                        else if (transformedPoints1[0].X <= transformedPoints1[1].X && transformedPoints1[0].Y > transformedPoints1[1].Y)
                        {
                            rect = Rectangle.FromLTRB(transformedPoints1[0].X, transformedPoints1[1].Y, transformedPoints1[1].X, transformedPoints1[0].Y);
                        }
                        else if (transformedPoints1[0].X > transformedPoints1[1].X && transformedPoints1[0].Y <= transformedPoints1[1].Y)
                        {
                            rect = Rectangle.FromLTRB(transformedPoints1[1].X, transformedPoints1[0].Y, transformedPoints1[0].X, transformedPoints1[1].Y);
                        }
                        else
                        {
                            rect = Rectangle.FromLTRB(transformedPoints1[1].X, transformedPoints1[1].Y, transformedPoints1[0].X, transformedPoints1[0].Y);
                        }

                        if (transformedPoints1[2].X <= transformedPoints1[3].X && transformedPoints1[2].Y <= transformedPoints1[3].Y)
                        {
                            rectTransformed2 = Rectangle.FromLTRB(transformedPoints1[2].X, transformedPoints1[2].Y, transformedPoints1[3].X, transformedPoints1[3].Y);
                        }
                        else if (transformedPoints1[2].X <= transformedPoints1[3].X && transformedPoints1[2].Y > transformedPoints1[3].Y)
                        {
                            rectTransformed2 = Rectangle.FromLTRB(transformedPoints1[2].X, transformedPoints1[3].Y, transformedPoints1[3].X, transformedPoints1[2].Y);
                        }
                        else if (transformedPoints1[2].X > transformedPoints1[3].X && transformedPoints1[2].Y <= transformedPoints1[3].Y)
                        {
                            rectTransformed2 = Rectangle.FromLTRB(transformedPoints1[3].X, transformedPoints1[2].Y, transformedPoints1[2].X, transformedPoints1[3].Y);
                        }
                        else
                        {
                            rectTransformed2 = Rectangle.FromLTRB(transformedPoints1[3].X, transformedPoints1[3].Y, transformedPoints1[2].X, transformedPoints1[2].Y);
                        }
                        // The box has been computed relative to the control, so the control's
                        // Location is added to express it in layer coordinates.
                        rect = Rectangle.Union(rect, rectTransformed2);
                        rect.X = rect.X + Location.X;
                        rect.Y = rect.Y + Location.Y;
                    }
                }
                m_rectZfmFuemGwbSymbol = rect;
                return m_rectZfmFuemGwbSymbol;
            }
        }

        /// <summary>
        /// Driven by EventBlink only while OnPaint_ZfmFuemGwb keeps this handler subscribed, which
        /// it does while m_bTextBlinking is true.
        /// </summary>
        private void FuemZfmMelder_EventBlink(object sender, BlinkEventArgs e)
        {
            m_bBlinkState = e.BlinkStateOn;
            Invalidate();
        }

        /// <summary>
        /// Fills a 60 by 26 rectangle centred near the local origin, under the same transform as
        /// the symbol, either hatched or solid depending on SelectStateBrush.
        /// </summary>
        public override void OnPaint_SelectionGrids(object sender, PaintEventArgs eventArgs)
        {
            if (ShowSelectState)
            {
                Graphics gfx = eventArgs.Graphics;

                gfx.ResetTransform();
                gfx.TranslateTransform(RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y);
                gfx.RotateTransform(RotationAngle);
                gfx.ScaleTransform(ScaleFactor, ScaleFactor);

                Rectangle r = new Rectangle(-20, -13, 60, 26);
                if (SelectStateBrush == SelectStateBrushType.Hatch && ShowSelectState)
                {
                    using (HatchBrush hbr = new HatchBrush(HatchStyle.Percent50, SelectStateColor, BackColor))
                    {
                        gfx.FillRectangle(hbr, r);
                    }
                }
                else
                {
                    using (SolidBrush sbr = new SolidBrush(SelectStateColor))
                    {
                        gfx.FillRectangle(sbr, r);
                    }
                }
            }
        }

        /// <summary>
        /// The transform must be rebuilt here because all the coordinates below are local to the
        /// symbol. The same order of translate, rotate and scale is used by the bounding-box getter
        /// and the mouse hit test.
        /// </summary>
        public override void OnPaint_ZfmFuemGwb(object sender, PaintEventArgs eventArgs)
        {
            Graphics gfx = eventArgs.Graphics;

            gfx.ResetTransform();
            gfx.TranslateTransform(RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y);
            gfx.RotateTransform(RotationAngle);
            gfx.ScaleTransform(ScaleFactor, ScaleFactor);

            // Start-field arrow below the axis, pointing right: its body spans x 11 to 32 at y 3.5
            // to 6.5, and its head tip is at (37,5). With a defined direction it is always drawn.
            // With an undefined direction it is drawn only in the blink's on phase, and
            // GetBlockmelderColorVorblock then returns red.
            if (SupportAnfangsfeld)
            {

                if (ActualErlaubnisRichtung != ErlaubnisRichtung.PermissionDirection_Undefined || m_bRaeumungsmelderBlinkState)
                {
                    EstwColor vorblockColor = GetBlockmelderColorVorblock();
                    using (var gpath = new GraphicsPath())
                    {
                        PointF[] points = new PointF[8];
                        points[0] = new PointF(-16 + 27, +3.5f);
                        points[1] = new PointF(-16 + 27, +6.5f);
                        points[2] = new PointF(-16 + 48, +6.5f);
                        points[3] = new PointF(-16 + 48, +8.5f);
                        points[4] = new PointF(-16 + 48 + 5, 5);
                        points[5] = new PointF(-16 + 48, +1.5f);
                        points[6] = new PointF(-16 + 48, +3.5f);
                        points[7] = new PointF(-16 + 27, +3.5f);
                        gpath.AddPolygon(points);
                        using (var sbr = new SolidBrush(vorblockColor))
                        {
                            gfx.SmoothingMode = SmoothingMode.AntiAlias;
                            gfx.FillPath(sbr, gpath);
                            gfx.SmoothingMode = SmoothingMode.None;
                        }

                    }
                }
            }

            // End-field arrow above the axis, pointing left: its body spans x 15 to 36 at y -3.5
            // to -6.5, and its head tip is at (10,-5). It follows the same blink rule as the
            // start-field arrow, with its colour from GetBlockmelderColorRueckblock.
            if (ShowErlaubnisfeld ||
                 SupportEndfeld)
            {
                if (ActualErlaubnisRichtung != ErlaubnisRichtung.PermissionDirection_Undefined || m_bRaeumungsmelderBlinkState)
                {
                    EstwColor rueckblockColor = GetBlockmelderColorRueckblock();

                    using (var gpath = new GraphicsPath())
                    {
                        PointF[] points = new PointF[8];
                        points[0] = new PointF(-16 + 52, -3.5f);
                        points[1] = new PointF(-16 + 52, -6.5f);
                        points[2] = new PointF(-16 + 31, -6.5f);
                        points[3] = new PointF(-16 + 31, -8.5f);
                        points[4] = new PointF(-16 + 31 - 5, -5);
                        points[5] = new PointF(-16 + 31, -1.5f);
                        points[6] = new PointF(-16 + 31, -3.5f);
                        points[7] = new PointF(-16 + 52, -3.5f);
                        gpath.AddPolygon(points);
                        using (var sbr = new SolidBrush(rueckblockColor))
                        {
                            gfx.SmoothingMode = SmoothingMode.AntiAlias;
                            gfx.FillPath(sbr, gpath);
                            gfx.SmoothingMode = SmoothingMode.None;
                        }
                    }
                }
            }

            // The permission field has two chevrons meeting at the origin. The own-side lines run
            // from (-8.5,±7) and the neighbour-side lines run from (8.5,±7). The three branches
            // below pick which halves are steady and which blink.
            if (ShowErlaubnisfeld)
            {
                EstwColor gwbownPermissionColor = GetGwbOwnPermissionColor();
                EstwColor gwbNeighborPermissionColor = GetGwbNeighborPermissionColor();

                // Own side holds permission. Its chevron is steady: yellow, or red when
                // StreckeBesetzt is set. The neighbour chevron is transparent while requested
                // equals actual. While a different direction is requested, it blinks yellow with
                // m_bBlinkState.
                if (ActualErlaubnisRichtung == OwnErlaubnisRichtung && (ActualErlaubnisRichtung == ErlaubnisRichtung.inRichtung1 ||
                    ActualErlaubnisRichtung == ErlaubnisRichtung.inRichtung2))
                {
                    using (Pen gwb_Pen = new Pen(gwbownPermissionColor))
                    {
                        gwb_Pen.Width = 3;
                        gwb_Pen.EndCap = LineCap.Triangle;
                        gwb_Pen.StartCap = LineCap.Square;
                        gfx.DrawLine(gwb_Pen, -8.5f, -7, 0, 0);
                        gfx.DrawLine(gwb_Pen, -8.5f, 7, 0, 0);
                    }

                    if (ActualErlaubnisRichtung == RequestedErlaubnisRichtung || (ActualErlaubnisRichtung != RequestedErlaubnisRichtung && m_bBlinkState == true))
                    {
                        using (Pen gwb_Pen = new Pen(gwbNeighborPermissionColor))
                        {
                            gwb_Pen.Width = 3;
                            gwb_Pen.EndCap = LineCap.Triangle;
                            gwb_Pen.StartCap = LineCap.Square;
                            gfx.DrawLine(gwb_Pen, 8.5f, -7, 0, 0);
                            gfx.DrawLine(gwb_Pen, 8.5f, 7, 0, 0);
                        }
                    }
                }
                else if (ActualErlaubnisRichtung != OwnErlaubnisRichtung && (ActualErlaubnisRichtung == ErlaubnisRichtung.inRichtung1 ||
                    ActualErlaubnisRichtung == ErlaubnisRichtung.inRichtung2))
                {
                    if (ActualErlaubnisRichtung == RequestedErlaubnisRichtung || (ActualErlaubnisRichtung != RequestedErlaubnisRichtung && m_bBlinkState == true))
                    {
                        using (Pen gwb_Pen = new Pen(gwbownPermissionColor))
                        {
                            gwb_Pen.Width = 3;
                            gwb_Pen.EndCap = LineCap.Triangle;
                            gwb_Pen.StartCap = LineCap.Square;
                            gfx.DrawLine(gwb_Pen, -8.5f, -7, 0, 0);
                            gfx.DrawLine(gwb_Pen, -8.5f, 7, 0, 0);
                        }
                    }

                    using (Pen gwb_Pen = new Pen(gwbNeighborPermissionColor))
                    {
                        gwb_Pen.Width = 3;
                        gwb_Pen.EndCap = LineCap.Triangle;
                        gwb_Pen.StartCap = LineCap.Square;
                        gfx.DrawLine(gwb_Pen, 8.5f, -7, 0, 0);
                        gfx.DrawLine(gwb_Pen, 8.5f, 7, 0, 0);
                    }
                }
                else
                {
                    if (m_bBlinkState == true)
                    {
                        using (Pen gwb_Pen = new Pen(gwbownPermissionColor))
                        {
                            gwb_Pen.Width = 3;
                            gwb_Pen.EndCap = LineCap.Triangle;
                            gwb_Pen.StartCap = LineCap.Square;
                            gfx.DrawLine(gwb_Pen, -8.5f, -7, 0, 0);
                            gfx.DrawLine(gwb_Pen, -8.5f, 7, 0, 0);
                        }
                    }
                    if (m_bBlinkState == true)
                    {
                        using (Pen gwb_Pen = new Pen(gwbNeighborPermissionColor))
                        {
                            gwb_Pen.Width = 3;
                            gwb_Pen.EndCap = LineCap.Triangle;
                            gwb_Pen.StartCap = LineCap.Square;
                            gfx.DrawLine(gwb_Pen, 8.5f, -7, 0, 0);
                            gfx.DrawLine(gwb_Pen, 8.5f, 7, 0, 0);
                        }
                    }
                }
            }

            // The blink subscription is only updated here, during painting. Setters therefore just
            // set the flag and Invalidate, and the next paint attaches or detaches the handler.
            // Keeping the delegate in a field prevents duplicate subscriptions.
            if (m_bTextBlinking == true)
            {
                if (m_TextBlinkEventHandler == null)
                {
                    m_TextBlinkEventHandler = FuemZfmMelder_EventBlink;
                    EventBlink += m_TextBlinkEventHandler;
                }
            }
            else
            {
                if (m_TextBlinkEventHandler != null)
                {
                    EventBlink -= m_TextBlinkEventHandler;
                    m_TextBlinkEventHandler = null;
                }
            }
        }

        /// <summary>
        /// Red when the end field is blocked or the direction is undefined, otherwise yellow.
        /// </summary>
        private EstwColor GetBlockmelderColorRueckblock()
        {
            if (EndfeldGeblockt || ActualErlaubnisRichtung == ErlaubnisRichtung.PermissionDirection_Undefined)
            {
                return EstwColor.RedColor;
            }

            return EstwColor.YellowColor;
        }

        /// <summary>
        /// Red when the start field is blocked or the direction is undefined, otherwise yellow.
        /// </summary>
        private EstwColor GetBlockmelderColorVorblock()
        {
            if (AnfangsfeldGeblockt || ActualErlaubnisRichtung == ErlaubnisRichtung.PermissionDirection_Undefined)
            {
                return EstwColor.RedColor;
            }

            return EstwColor.YellowColor;
        }

        /// <summary>
        /// Checks are ordered. An undefined direction gives red first. An occupied section gives
        /// red only while the neighbour holds permission. Transparent hides the chevron once the
        /// own side holds permission with no pending request. All other cases give yellow.
        /// </summary>
        private EstwColor GetGwbNeighborPermissionColor()
        {
            if (ActualErlaubnisRichtung == ErlaubnisRichtung.PermissionDirection_Undefined)
                return EstwColor.RedColor;

            if (StreckeBesetzt == true && ActualErlaubnisRichtung != OwnErlaubnisRichtung)
            {
                return EstwColor.RedColor;
            }
            if (ActualErlaubnisRichtung == OwnErlaubnisRichtung && ActualErlaubnisRichtung == RequestedErlaubnisRichtung)
                return EstwColor.TransparentColor;

            return EstwColor.YellowColor;
        }

        /// <summary>
        /// Mirror of the neighbour colour. Red when undefined, or when the section is occupied
        /// while the own side holds permission. Transparent when the neighbour holds permission
        /// with no pending request. Otherwise yellow.
        /// </summary>
        private EstwColor GetGwbOwnPermissionColor()
        {
            if (ActualErlaubnisRichtung == ErlaubnisRichtung.PermissionDirection_Undefined)
                return EstwColor.RedColor;

            if (StreckeBesetzt == true && ActualErlaubnisRichtung == OwnErlaubnisRichtung)
            {
                return EstwColor.RedColor;
            }

            if (ActualErlaubnisRichtung != OwnErlaubnisRichtung && ActualErlaubnisRichtung == RequestedErlaubnisRichtung)
                return EstwColor.TransparentColor;

            return EstwColor.YellowColor;
        }

        /// <summary>
        /// Maps the click from device to the symbol's local coordinates using the painting
        /// transform, then tests it against the arrange-railway hit rectangle. Example: a click at
        /// local (20,0) is outside the default area of x -15 to 15, so nothing happens.
        /// </summary>
        private void Erlaubnisfeld_MouseDown(object sender, MouseEventArgs e)
        {
            MouseButtons btn = e.Button;
            Rectangle hitRectangle = new Rectangle(ArrangeRailwayHitOffsetPoint, ArrangeRailwayHitSize);

            Point[] pt = new Point[1];
            using (Graphics gfx = CreateGraphics())
            {
                gfx.ResetTransform();
                gfx.TranslateTransform(RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y);
                gfx.RotateTransform(RotationAngle);
                gfx.ScaleTransform(ScaleFactor, ScaleFactor);
                pt[0] = e.Location;
                gfx.TransformPoints(CoordinateSpace.World, CoordinateSpace.Device, pt);
            }

            // Both branches need a relay-block provider and a state provider. Without them clicks
            // are ignored even inside the hit area.
            if (DataProvider is IRelaisblockDataprovider dp && StateProvider != null)
            {
                if (hitRectangle.Contains(pt[0]))
                {
                    if (btn == MouseButtons.Right)
                    {
                        ShowSelectState = true;
                        // The menu is positioned with the untransformed client location of the
                        // click.
                        ShowContextMenue(e.Location);
                    }
                    else if (btn == MouseButtons.Left)
                    {
                        // The left button appends the command without any separator, so repeated
                        // clicks keep extending the input line.
                        StateProvider.InputLine = StateProvider.InputLine + DataProvider.EstwStellbefehl + DataProvider.Stellbefehl;
                    }
                }
            }


        }

        /// <summary>
        /// Rebuilds the menu on each call. The command item is always present. The "EA" item is
        /// added only when the input line is still empty and the provider shows the permission
        /// field, so it cannot be combined with a partly typed command.
        /// </summary>
        private void ShowContextMenue(Point pt)
        {
            if (DataProvider is IRelaisblockDataprovider dp && StateProvider != null)
            {
                m_menu.Items.Clear();
                m_menu.Closed += OnContextmenueClosed;

                ToolStripItem stlStb = m_menu.Items.Add(dp.EstwStellbefehl + dp.Stellbefehl, null, OnContextmenueClick);
                stlStb.DisplayStyle = ToolStripItemDisplayStyle.Text;
                stlStb.BackColor = Color.DarkGray;
                stlStb.ToolTipText = "Stellbefehl";

                if (string.IsNullOrEmpty(StateProvider.InputLine))
                {
                     if (dp.ShowErlaubnisfeld)
                    { 
                        ToolStripMenuItem stlEa = (ToolStripMenuItem)m_menu.Items.Add("EA", null, OnContextmenueClick);
                        stlEa.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        stlEa.BackColor = Color.LightGray;
                        stlEa.ToolTipText = "Erlaubnis abgeben";
                    }
                }

                // Shown relative to the layer control, and the state provider is told a menu is
                // open until OnContextmenueClosed resets it.
                m_menu.Show(m_layerControl, pt);
                StateProvider.ContextMenuVisible = true;
            }
        }

        /// <summary>
        /// Items are told apart by their text. If the command text were itself "EA", the first
        /// branch would win. The command item appends to the input line, while "EA" replaces the
        /// whole line with the prefixed command.
        /// </summary>
        private void OnContextmenueClick(object sender, EventArgs args)
        {
            IRelaisblockDataprovider dp = (IRelaisblockDataprovider)DataProvider;
          
            if (sender is ToolStripDropDownItem item)
            {
                if (item.Text == dp.EstwStellbefehl + dp.Stellbefehl)
                {
                    StateProvider.InputLine = StateProvider.InputLine + dp.EstwStellbefehl + dp.Stellbefehl;
                }
                else if (item.Text == "EA")
                {
                    StateProvider.InputLine = "EA," + dp.EstwStellbefehl + dp.Stellbefehl;
                }

                ShowSelectState = false;
            }
        }

        /// <summary>
        /// Runs however the menu closes, including after a click, and clears both the menu flag and
        /// the selection highlight.
        /// </summary>
        private void OnContextmenueClosed(object sender, ToolStripDropDownClosedEventArgs args)
        {
            StateProvider.ContextMenuVisible = false;
            ShowSelectState = false;
        }

        /// <summary>
        /// Runs only once per instance thanks to the inherited m_bDisposed guard. After the base
        /// dispose, both blink handlers are removed from EventBlink so the shared blink source no
        /// longer calls into this control.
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
                        EventBlink -= m_TextBlinkEventHandler;
                        m_TextBlinkEventHandler = null;
                    }

                    if (m_RaeumungsmelderBlinkEventHandler != null)
                    {
                        EventBlink -= m_RaeumungsmelderBlinkEventHandler;
                        m_RaeumungsmelderBlinkEventHandler = null;
                    }
                }
            }
        }

        /// <summary>
        /// Hides the base Dispose. It calls Dispose(true), which runs only while m_bDisposed is
        /// false, and suppresses finalization.
        /// </summary>
        public new void Dispose()
        {
            if (!m_bDisposed)
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// Wires Erlaubnisfeld_MouseDown to MouseDown. The constructor calls this first, before any
        /// geometry is set.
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
    }
}
