/*
 * Draws a track permission field as two facing triangles inside a WinForms control and turns
 * clicks on it into command text for the operator's input line. The left triangle shows the own
 * permission and the right one the neighbour's. Direction and track state are set through
 * properties; each change invalidates the control, and OnPaint_ZfmFuemGwb redraws both triangles
 * using colours from the two colour methods. The paint routine also subscribes to or leaves the
 * shared EventBlink. The blink handler flips m_bBlinkState and repaints, so a triangle shown only
 * in the "on" phase flashes. A left click appends the command text to StateProvider.InputLine, and
 * a right click opens a menu that either appends it or replaces the line with an EA, EL or ES
 * command.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using ESTW.ClientServerInterfaces.ESTWStellwerk;
using System.Drawing.Drawing2D;

namespace ESTW
{
    /// <summary>
    /// Hit testing, selection fill and bounding box all work in symbol coordinates centred on the
    /// rotation fix point. Each is mapped to the screen by the same sequence: translate, then
    /// rotate, then scale.
    /// </summary>
    [DesignTimeVisible(true)]
    [Description("Erlaubnisfeld")]
    [Category("Appearance")]
    [Designer(typeof(UiBaseDesigner))]
    public sealed class Erlaubnisfeld : UiBase
    {
        /// <summary>
        /// Current blink phase, where true means draw. It starts true, and every setter that stops
        /// blinking resets it to true, so settled triangles are drawn solid rather than frozen in
        /// an "off" phase.
        /// </summary>
        private bool m_bBlinkState = true;
        /// <summary>
        /// Set by the direction setters whenever requested and actual differ or the direction is
        /// undefined. OnPaint_ZfmFuemGwb reads it to decide whether to subscribe to EventBlink.
        /// </summary>
        private bool m_bTextBlinking;
        /// <summary>
        /// The delegate added to EventBlink is stored here so the same instance can be removed
        /// later. Null means the control is not currently subscribed.
        /// </summary>
        private BlinkEventHandler m_TextBlinkEventHandler;
        /// <summary>
        /// Direction the field is in now. It selects the paint branch and drives both colour
        /// methods.
        /// </summary>
        private ErlaubnisRichtung m_ActualErlaubnisRichtung = ErlaubnisRichtung.inRichtung1;
        /// <summary>
        /// Direction the field is asked to take. A value other than the actual direction means a
        /// change is pending and a triangle blinks.
        /// </summary>
        private ErlaubnisRichtung m_RequestedErlaubnisRichtung = ErlaubnisRichtung.inRichtung1;
        /// <summary>
        /// A single menu reused for every right click. Its items are cleared and rebuilt in
        /// ShowContextMenue.
        /// </summary>
        private readonly ContextMenuStrip m_menu;
        private bool m_bStreckeBesetzt;
        private bool m_bRangierstr;
        private bool m_bIsBhfBlock;

        /// <summary>
        /// Fixes the symbol geometry in symbol coordinates. The constructor does not subscribe to
        /// blinking; that only happens on the first paint after a state change calls for it.
        /// </summary>
        public Erlaubnisfeld()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            m_overlaySize = new Size(25, 45);
            m_overlayOffsetPoint = new Point(34, -11);
            m_overlayColor = EstwColor.ArrangeRailway;
            m_selectStateSize = new Size(69, 20);

            // Clickable area used by the mouse handler. It spans x from -15 to 14 and y from -10
            // to 9, roughly the 32 by 18 box covered by the two triangles.
            m_arrangeRailwayHitOffsetPoint = new Point(-15, -10);
            m_arrangeRailwayHitSize = new Size(30, 20);

            // The symbol hit area is set to an empty rectangle at the origin.
            m_symbolHitOffsetPoint = new Point(0, 0);
            m_symbolHitSize = new Size(0, 0);

            m_menu = new ContextMenuStrip();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public override IDataProvider DataProvider
        {
            get
            {
                return base.DataProvider;
            }
            // When the new provider implements IErlaubnisfeldDataprovider, IsBhfBlock is copied
            // from it, which invalidates the control on a change. Any other provider, including
            // null, leaves IsBhfBlock at its previous value.
            set
            {
                base.DataProvider = value;
                if (DataProvider is IErlaubnisfeldDataprovider)
                {
                    IErlaubnisfeldDataprovider erlaubnisfeldDataprovider = (IErlaubnisfeldDataprovider)DataProvider;
                    IsBhfBlock = erlaubnisfeldDataprovider.IsBhfBlock;
                }
            }
        }

        /// <summary>
        /// Gibt oder setzt die aktuelle Erlaubnisrichtung
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(ErlaubnisRichtung.inRichtung1)]
        [Category("ESTWDesigner")]
        [Description("Aktuelle Erlaubnisrichtung ändern (default = Erlaubnisrichtung_InRichtung1)")]
        [DisplayName("Aktuelle Erlaubnisrichtung")]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        public ErlaubnisRichtung ActualErlaubnisRichtung
        {
            get
            {
                return m_ActualErlaubnisRichtung;
            }
            set
            {
                // Assigning the same value does nothing, so it neither repaints nor resets the
                // blink phase.
                if (m_ActualErlaubnisRichtung != value)
                {
                    m_ActualErlaubnisRichtung = value;
                    // Setting inRichtung1 or inRichtung2 settles any pending request. Example:
                    // with actual inRichtung1 and requested inRichtung2, setting actual to
                    // inRichtung2 makes both equal, so blinking stops and m_bBlinkState becomes
                    // true.
                    if (ActualErlaubnisRichtung == ErlaubnisRichtung.inRichtung2)
                    {
                        this.m_RequestedErlaubnisRichtung = ErlaubnisRichtung.inRichtung2;
                    }
                    if (ActualErlaubnisRichtung == ErlaubnisRichtung.inRichtung1)
                    {
                        this.m_RequestedErlaubnisRichtung = ErlaubnisRichtung.inRichtung1;
                    }

                    // Setting the actual direction to inRichtung1 or inRichtung2 also moves the
                    // requested direction to match, so the comparison here can only differ when
                    // the new value is neither of these. PermissionDirection_Undefined is checked explicitly so that
                    // a broken direction always blinks.
                    if (this.RequestedErlaubnisRichtung != ActualErlaubnisRichtung || ActualErlaubnisRichtung == ErlaubnisRichtung.PermissionDirection_Undefined)
                    {
                        m_bTextBlinking = true;
                    }
                    else
                    {
                        m_bTextBlinking = false;
                        m_bBlinkState = true;
                    }
                    // Only the flag changes here. The blink subscription itself is added or
                    // removed during the repaint that this call triggers.
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Gibt oder setzt die Benötigte Erlaubnisrichtung
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(ErlaubnisRichtung.inRichtung1)]
        [Category("ESTWDesigner")]
        [Description("Benötigte Erlaubnisrichtung ändern (default = Erlaubnisrichtung_InRichtung1)")]
        [DisplayName("Benötigte Erlaubnisrichtung")]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        public ErlaubnisRichtung RequestedErlaubnisRichtung
        {
            get
            {
                return this.m_RequestedErlaubnisRichtung;
            }
            set
            {
                // Unlike the actual-direction setter, this never changes the other direction.
                // Requesting the opposite of the actual direction therefore starts blinking until
                // the actual direction follows.
                if (this.m_RequestedErlaubnisRichtung != value)
                {
                    this.m_RequestedErlaubnisRichtung = value;
                    if (RequestedErlaubnisRichtung != ActualErlaubnisRichtung || ActualErlaubnisRichtung == ErlaubnisRichtung.PermissionDirection_Undefined)
                    {
                        m_bTextBlinking = true;
                    }
                    else
                    {
                        m_bTextBlinking = false;
                        this.m_bBlinkState = true;
                    }
                    Invalidate();
                }
            }
        }


        /// <summary>
        /// Gibt oder setzt den Strecke besetzt Zustand
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        [Category("ESTWDesigner")]
        [Description("Strecke besetzt Zustand ändern (default = false)")]
        [DisplayName("Strecke besetzt")]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        public bool StreckeBesetzt
        {
            get
            {
                return this.m_bStreckeBesetzt;
            }
            set
            {
                // Occupancy only affects the colours: red for a plain block, or the route colours
                // for a station block, on the triangle matching the current direction.
                if (this.m_bStreckeBesetzt != value)
                {
                    this.m_bStreckeBesetzt = value;
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// Gibt oder setzt ob das Feld in Rangierstr verwendet wird
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        [Category("ESTWDesigner")]
        [Description("Rangierstrassen Verwendung ändern (default = false)")]
        [DisplayName("in Rangierstr verwendet")]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        public bool Rangierstr
        {
            get
            {
                return this.m_bRangierstr;
            }
            set
            {
                // Only matters for station blocks on an occupied line, where it chooses
                // ArrangeRailway instead of CompleteRailway.
                if (this.m_bRangierstr != value)
                {
                    this.m_bRangierstr = value;
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// Gibt oder setzt ob eine Bahnhofsblock ist
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        [Category("ESTWDesigner")]
        [Description("Verwendung als Bahnhofsblock (default = false)")]
        [DisplayName("Bahnhofsblock")]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        public bool IsBhfBlock
        {
            get
            {
                return this.m_bIsBhfBlock;
            }
            set
            {
                if (this.m_bIsBhfBlock != value)
                {
                    this.m_bIsBhfBlock = value;
                    this.Invalidate();
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsable(false)]
        [Browsable(false)]
        [ReadOnly(true)]
        public override PointF[] ConnectionPoints
        {
            // A new array is built on every read. Its single element is the origin of the symbol
            // coordinates.
            get
            {
                return new PointF[] { ConnectionPoint1 };
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsable(false)]
        [Browsable(false)]
        public PointF ConnectionPoint1
        {
            get
            {
                // The Point value converts implicitly to PointF, giving (0, 0).
                return new Point(0, 0);
            }
        }


        /// <summary>
        /// The selection border and the selection grids share the bounding box of the triangle
        /// symbol.
        /// </summary>
        public override Rectangle GetRectangleObjectSelectionBorderAndConnectionBlocks
        {
            get
            {
                return this.GetRectangleZfmFuemGwb;
            }
        }

        public override Rectangle GetRectangleSelectionGrids
        {
            get
            {
                return this.GetRectangleZfmFuemGwb;
            }
        }

        public override Rectangle GetRectangleZfmFuemGwb
        {
            get
            {
                // Once a non-empty box is cached, it is returned unchanged until something clears
                // m_rectZfmFuemGwbSymbol. Later changes to location, angle or scale do not update
                // the box while it stays cached.
                if (!this.m_rectZfmFuemGwbSymbol.IsEmpty)
                {
                    return this.m_rectZfmFuemGwbSymbol;
                }
                else
                {
                    // If Layercontrol is disposed, the box stays empty. Because an empty cache is
                    // never kept, the next read tries the calculation again.
                    Rectangle rect = new Rectangle(0, 0, 0, 0);
                    if (!Layercontrol.IsDisposed)
                    {
                        Rectangle rect2;
                        // A throwaway Graphics object is created here only to build the display
                        // transform as a Matrix. It is disposed right after the points are mapped.
                        Graphics gr = Layercontrol.CreateGraphics();
                        gr.ResetTransform();
                        gr.TranslateTransform(RotationFixPoint.X, (float)RotationFixPoint.Y);
                        gr.RotateTransform((float)RotationAngle);
                        gr.ScaleTransform(ScaleFactor, ScaleFactor);

                        Matrix myTransform = gr.Transform;

                        // These are the four corners of the 32 by 18 symbol box, given as two
                        // diagonals. Each diagonal gives a rectangle, and their union is the
                        // axis-aligned box around the rotated symbol.
                        Point[] pt = new Point[] { new Point(-16, -9), new Point(16, 9), new Point(-16, 9), new Point(16, -9) };
                        myTransform.TransformPoints(pt);
                        myTransform.Dispose();
                        gr.Dispose();
                        // The four branches sort each diagonal's corners so that FromLTRB always
                        // gets left ≤ right and top ≤ bottom. Example: at 90° with scale 1 and fix
                        // point (0,0), (-16,-9) maps to (9,-16) and (16,9) to (-9,16). The third
                        // branch then yields LTRB (-9,-16,9,16), an 18 by 32 box.
                        if (pt[0].X <= pt[1].X && pt[0].Y <= pt[1].Y)
                        {
                            rect = Rectangle.FromLTRB(pt[0].X, pt[0].Y, pt[1].X, pt[1].Y);
                        }
                        else if (pt[0].X <= pt[1].X && pt[0].Y > pt[1].Y)
                        {
                            rect = Rectangle.FromLTRB(pt[0].X, pt[1].Y, pt[1].X, pt[0].Y);
                        }
                        else if (pt[0].X > pt[1].X && pt[0].Y <= pt[1].Y)
                        {
                            rect = Rectangle.FromLTRB(pt[1].X, pt[0].Y, pt[0].X, pt[1].Y);
                        }
                        else
                        {
                            rect = Rectangle.FromLTRB(pt[1].X, pt[1].Y, pt[0].X, pt[0].Y);
                        }

                        if (pt[2].X <= pt[3].X && pt[2].Y <= pt[3].Y)
                        {
                            rect2 = Rectangle.FromLTRB(pt[2].X, pt[2].Y, pt[3].X, pt[3].Y);
                        }
                        else if (pt[2].X <= pt[3].X && pt[2].Y > pt[3].Y)
                        {
                            rect2 = Rectangle.FromLTRB(pt[2].X, pt[3].Y, pt[3].X, pt[2].Y);
                        }
                        else if (pt[2].X > pt[3].X && pt[2].Y <= pt[3].Y)
                        {
                            rect2 = Rectangle.FromLTRB(pt[3].X, pt[2].Y, pt[2].X, pt[3].Y);
                        }
                        else
                        {
                            rect2 = Rectangle.FromLTRB(pt[3].X, pt[3].Y, pt[2].X, pt[2].Y);
                        }
                        rect = Rectangle.Union(rect, rect2);
                        // The transform starts at RotationFixPoint without Location, so Location
                        // is added afterwards to give layer coordinates.
                        rect.X = rect.X + Location.X;
                        rect.Y = rect.Y + Location.Y;
                    }
                    this.m_rectZfmFuemGwbSymbol = rect;
                    return this.m_rectZfmFuemGwbSymbol;
                }
            }
        }

        /// <summary>
        /// Called on each EventBlink tick only while subscribed. It copies the tick's phase and
        /// repaints, so every blinking field changes phase together.
        /// </summary>
        void FuemZfmMelder_EventBlink(object sender, BlinkEventArgs e)
        {
            m_bBlinkState = e.BlinkStateOn;
            Invalidate();
        }

        public override void OnPaint_SelectionGrids(object sender, System.Windows.Forms.PaintEventArgs eventArgs)
        {
            if (ShowSelectState)
            {
                Graphics gr = eventArgs.Graphics;
                gr.ResetTransform();
                gr.TranslateTransform(RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y);
                gr.RotateTransform(RotationAngle);
                gr.ScaleTransform(ScaleFactor, ScaleFactor);

                // The fill extends 4 units beyond the 32 by 18 symbol box on each side, so the
                // highlight shows around the triangles.
                Rectangle rect = new Rectangle(-20, -13, 40, 26);

                if (this.SelectStateBrush == SelectStateBrushType.Hatch && ShowSelectState)
                {
                    // The hatch mixes SelectStateColor with BackColor at 50 percent. Any other
                    // brush type falls through to a solid fill.
                    using (HatchBrush brush = new HatchBrush(HatchStyle.Percent50, SelectStateColor, BackColor))
                    {
                        gr.FillRectangle(brush, rect);
                    }
                }
                else
                {
                    using (SolidBrush brush = new SolidBrush(SelectStateColor))
                    {
                        gr.FillRectangle(brush, rect);
                    }
                }
            }
        }

        public override void OnPaint_ZfmFuemGwb(object sender, PaintEventArgs eventArgs)
        {
            Graphics gr = eventArgs.Graphics;
            gr.ResetTransform();
            gr.TranslateTransform(RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y);
            gr.RotateTransform(RotationAngle);
            gr.ScaleTransform(ScaleFactor, ScaleFactor);

            // Both colours are computed before branching. Each branch then only decides whether a
            // triangle is drawn in the current blink phase.
            var ownColor = GetGwbOwnPermissionColor();
            var neighborColor = GetGwbNeighborPermissionColor();

            // In inRichtung2 the left arrow (own permission) is always drawn, and the right arrow
            // blinks only while requested and actual differ. inRichtung1 mirrors this with the
            // left arrow blinking. In any other direction both arrows blink.
            if (this.ActualErlaubnisRichtung == ErlaubnisRichtung.inRichtung2)
            {
                // The two clear rectangles span x from -16 to 2 and from -3 to 15. They cover the
                // left and right triangle areas, overlapping at the shared tip. A half that is not
                // cleared keeps whatever was painted there before.
                using (SolidBrush brush = new SolidBrush(BackColor))
                {
                    gr.FillRectangle(brush, new Rectangle(new System.Drawing.Point(-16, -9), new Size(19, 18)));
                    if (ActualErlaubnisRichtung != RequestedErlaubnisRichtung)
                    {
                        gr.FillRectangle(brush, new Rectangle(new System.Drawing.Point(-3, -9), new Size(19, 18)));
                    }
                }
                using (System.Drawing.Drawing2D.GraphicsPath pathLeft = new System.Drawing.Drawing2D.GraphicsPath())
                {
                    System.Drawing.Point[] PointList = new System.Drawing.Point[3];
                    PointList[0] = new System.Drawing.Point(-13, -7);
                    PointList[1] = new System.Drawing.Point(-13, +7);
                    PointList[2] = new System.Drawing.Point(0, 0);
                    pathLeft.AddPolygon(PointList);
                    using (SolidBrush brush = new SolidBrush(ownColor))
                    {
                        // Anti-aliasing is turned on only for the triangle and switched back to
                        // None afterwards, because the same Graphics object is used for the
                        // rectangle fills.
                        gr.SmoothingMode = SmoothingMode.AntiAlias;
                        gr.FillPath(brush, pathLeft);
                        gr.SmoothingMode = SmoothingMode.None;
                    }
                }
                using (System.Drawing.Drawing2D.GraphicsPath pathRight = new System.Drawing.Drawing2D.GraphicsPath())
                {
                    System.Drawing.Point[] PointList = new System.Drawing.Point[3];
                    PointList[0] = new System.Drawing.Point(+13, -7);
                    PointList[1] = new System.Drawing.Point(+13, +7);
                    PointList[2] = new System.Drawing.Point(0, 0);
                    pathRight.AddPolygon(PointList);
                    // The condition reduces to "no change pending, or the blink phase is on". With
                    // requested equal to actual the right triangle is drawn solid, and it is drawn
                    // in neighborColor, which is transparent when inRichtung2 is settled.
                    if ((this.ActualErlaubnisRichtung == this.RequestedErlaubnisRichtung) ||
                        ((this.ActualErlaubnisRichtung != this.RequestedErlaubnisRichtung) && m_bBlinkState))
                    {
                        using (SolidBrush brush = new SolidBrush(neighborColor))
                        {
                            gr.SmoothingMode = SmoothingMode.AntiAlias;
                            gr.FillPath(brush, pathRight);
                            gr.SmoothingMode = SmoothingMode.None;
                        }
                    }
                }
            }
            else if (this.ActualErlaubnisRichtung == ErlaubnisRichtung.inRichtung1)
            {
                using (SolidBrush brush = new SolidBrush(BackColor))
                {
                    // When settled in inRichtung1, only the right half is cleared here, and the
                    // left triangle is still drawn because the condition below is then true.
                    if (ActualErlaubnisRichtung != RequestedErlaubnisRichtung)
                    {
                        gr.FillRectangle(brush, new Rectangle(new System.Drawing.Point(-16, -9), new Size(19, 18)));
                    }
                    gr.FillRectangle(brush, new Rectangle(new System.Drawing.Point(-3, -9), new Size(19, 18)));
                }
                using (System.Drawing.Drawing2D.GraphicsPath pathLeft = new System.Drawing.Drawing2D.GraphicsPath())
                {
                    System.Drawing.Point[] PointList = new System.Drawing.Point[3];
                    PointList[0] = new System.Drawing.Point(-13, -7);
                    PointList[1] = new System.Drawing.Point(-13, +7);
                    PointList[2] = new System.Drawing.Point(0, 0);
                    pathLeft.AddPolygon(PointList);
                    if ((this.ActualErlaubnisRichtung == this.RequestedErlaubnisRichtung) ||
                        ((this.ActualErlaubnisRichtung != this.RequestedErlaubnisRichtung) && m_bBlinkState))
                    {
                        using (SolidBrush brush = new SolidBrush(ownColor))
                        {
                            gr.SmoothingMode = SmoothingMode.AntiAlias;
                            gr.FillPath(brush, pathLeft);
                            gr.SmoothingMode = SmoothingMode.None;
                        }
                    }
                }
                using (System.Drawing.Drawing2D.GraphicsPath pathRight = new System.Drawing.Drawing2D.GraphicsPath())
                {
                    System.Drawing.Point[] PointList = new System.Drawing.Point[3];
                    PointList[0] = new System.Drawing.Point(+13, -7);
                    PointList[1] = new System.Drawing.Point(+13, +7);
                    PointList[2] = new System.Drawing.Point(0, 0);
                    pathRight.AddPolygon(PointList);
                    using (SolidBrush brush = new SolidBrush(neighborColor))
                    {
                        gr.SmoothingMode = SmoothingMode.AntiAlias;
                        gr.FillPath(brush, pathRight);
                        gr.SmoothingMode = SmoothingMode.None;
                    }
                }
            }
            else
            {
                // Reached for any direction other than the two named ones, such as
                // PermissionDirection_Undefined. Both halves are cleared, and both triangles
                // appear only in the "on" phase, in red unless an occupied line rule applies
                // first.
                using (SolidBrush brush = new SolidBrush(BackColor))
                {
                    gr.FillRectangle(brush, new Rectangle(new System.Drawing.Point(-16, -9), new Size(19, 18)));
                    gr.FillRectangle(brush, new Rectangle(new System.Drawing.Point(-3, -9), new Size(19, 18)));
                }
                using (System.Drawing.Drawing2D.GraphicsPath pathLeft = new System.Drawing.Drawing2D.GraphicsPath())
                {
                    System.Drawing.Point[] PointList = new System.Drawing.Point[3];
                    PointList[0] = new System.Drawing.Point(-13, -7);
                    PointList[1] = new System.Drawing.Point(-13, +7);
                    PointList[2] = new System.Drawing.Point(0, 0);
                    pathLeft.AddPolygon(PointList);

                    if (m_bBlinkState)
                    {
                        using (SolidBrush brush = new SolidBrush(ownColor))
                        {
                            gr.SmoothingMode = SmoothingMode.AntiAlias;
                            gr.FillPath(brush, pathLeft);
                            gr.SmoothingMode = SmoothingMode.None;
                        }
                    }
                }
                using (System.Drawing.Drawing2D.GraphicsPath pathRight = new System.Drawing.Drawing2D.GraphicsPath())
                {
                    System.Drawing.Point[] PointList = new System.Drawing.Point[3];
                    PointList[0] = new System.Drawing.Point(+13, -7);
                    PointList[1] = new System.Drawing.Point(+13, +7);
                    PointList[2] = new System.Drawing.Point(0, 0);
                    pathRight.AddPolygon(PointList);
                    if (m_bBlinkState)
                    {
                        using (SolidBrush brush = new SolidBrush(neighborColor))
                        {
                            gr.SmoothingMode = SmoothingMode.AntiAlias;
                            gr.FillPath(brush, pathRight);
                            gr.SmoothingMode = SmoothingMode.None;
                        }
                    }
                }
            }
            // The subscription is kept in step with the flag on each paint. Unsubscribing leaves
            // m_bBlinkState as the setters last left it, which is true whenever blinking was
            // stopped through them.
            if (m_bTextBlinking)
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
        /// Colour of the right arrow, which stands for the neighbour's permission. It is red when
        /// the line is occupied in inRichtung1 on a block that is not a station block, and red when
        /// broken. It is transparent when the direction is inRichtung2 and settled. Station blocks
        /// use the route colours (shunting or complete) when occupied and white when free, and
        /// other blocks use yellow.
        /// </summary>
        private EstwColor GetGwbNeighborPermissionColor()
        {
            // The check order matters: an occupied line in inRichtung1 is tested before Undefined.
            // The undefined case returns red for any block type.
            if (StreckeBesetzt && ActualErlaubnisRichtung == ErlaubnisRichtung.inRichtung1)
            {
                if (IsBhfBlock)
                {
                    if (Rangierstr)
                    {
                        return EstwColor.ArrangeRailway;
                    }
                    else
                    {
                        return EstwColor.CompleteRailway;
                    }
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
                // With an occupied line in inRichtung1 already handled above, this covers a free
                // line in inRichtung1 or any pending change. The arrow for the opposite direction
                // is drawn in transparent when nothing is pending.
                if (ActualErlaubnisRichtung == ErlaubnisRichtung.inRichtung1 || ActualErlaubnisRichtung != RequestedErlaubnisRichtung)
                {
                    // Example: a plain block, free line, actual inRichtung2, requested
                    // inRichtung1. The first two tests fail and the pending change passes this
                    // test, so the result is yellow.
                    if (IsBhfBlock)
                    {
                        if (StreckeBesetzt)
                        {
                            if (Rangierstr)
                            {
                                return EstwColor.ArrangeRailway;
                            }
                            else
                            {
                                return EstwColor.CompleteRailway;
                            }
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
        /// Mirror of the neighbour colour for the left arrow, with inRichtung1 and inRichtung2
        /// swapped. Keep both methods in step when changing the colour rules.
        /// </summary>
        private EstwColor GetGwbOwnPermissionColor()
        {
            // With the line free and inRichtung1 settled, this method reaches the transparent
            // result, so the left triangle is drawn invisibly in that state.
            if (StreckeBesetzt && ActualErlaubnisRichtung == ErlaubnisRichtung.inRichtung2)
            {
                if (IsBhfBlock)
                {
                    if (Rangierstr)
                    {
                        return EstwColor.ArrangeRailway;
                    }
                    else
                    {
                        return EstwColor.CompleteRailway;
                    }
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
                // Example: a station block with the line occupied, actual inRichtung1 and
                // requested inRichtung2. The first test needs inRichtung2 and fails. The pending
                // change passes this test, so Rangierstr chooses ArrangeRailway or
                // CompleteRailway.
                if (ActualErlaubnisRichtung == ErlaubnisRichtung.inRichtung2 || ActualErlaubnisRichtung != RequestedErlaubnisRichtung)
                {
                    if (IsBhfBlock)
                    {
                        if (StreckeBesetzt)
                        {
                            if (Rangierstr)
                            {
                                return EstwColor.ArrangeRailway;
                            }
                            else
                            {
                                return EstwColor.CompleteRailway;
                            }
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

        private void Erlaubnisfeld_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            MouseButtons mousebutton = e.Button;
            // The hit rectangle is in symbol coordinates. The mouse point is therefore mapped back
            // from device to world space with the same translate, rotate and scale as painting,
            // instead of the rectangle being transformed forward.
            Rectangle hitrect = new Rectangle(ArrangeRailwayHitOffsetPoint, ArrangeRailwayHitSize);
            Point[] pt = new Point[1];
            // CreateGraphics is used only to hold the transform, and the using block disposes it
            // before the hit test.
            using (Graphics gr = CreateGraphics())
            {
                gr.ResetTransform();
                gr.TranslateTransform(RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y);
                gr.RotateTransform(RotationAngle);
                gr.ScaleTransform(ScaleFactor, ScaleFactor);
                pt[0] = e.Location;
                gr.TransformPoints(CoordinateSpace.World, CoordinateSpace.Device, pt);
            }
            // Clicks do nothing unless the provider implements IErlaubnisfeldDataprovider and a
            // StateProvider is set. Middle and other buttons are ignored even inside the hit area.
            if ((DataProvider is IErlaubnisfeldDataprovider) && (StateProvider != null))
            {
                if (hitrect.Contains(pt[0]))
                {
                    if (mousebutton == MouseButtons.Right)
                    {
                        ShowSelectState = true;
                        // The menu is placed at e.Location, the untransformed control coordinate,
                        // while only the hit test uses the mapped point.
                        ShowContextMenue(e.Location);
                    }
                    if (mousebutton == MouseButtons.Left)
                    {
                        // This appends, so any text already typed stays in front of the command.
                        StateProvider.InputLine += DataProvider.EstwStellbefehl + DataProvider.Stellbefehl;
                    }
                }
            }
        }

        private void ShowContextMenue(Point pt)
        {
            if ((DataProvider is IErlaubnisfeldDataprovider) && (StateProvider != null))
            {
                IErlaubnisfeldDataprovider stellelementProvider = (IErlaubnisfeldDataprovider)DataProvider;
                // Items are rebuilt on every show, so the offered entries match whether the input
                // line is empty at that moment.
                m_menu.Items.Clear();
                m_menu.Closed += OnContextmenueClosed;
                ToolStripItem contextmenueItemEstwStellbefehlStellbefehl = m_menu.Items.Add(stellelementProvider.EstwStellbefehl + stellelementProvider.Stellbefehl, null, OnContextmenueClick);
                contextmenueItemEstwStellbefehlStellbefehl.DisplayStyle = ToolStripItemDisplayStyle.Text;
                contextmenueItemEstwStellbefehlStellbefehl.BackColor = Color.DarkGray;
                contextmenueItemEstwStellbefehlStellbefehl.ToolTipText = "Stellbefehl";
                // EA, EL and ES are only offered when the input line is null or empty, because
                // choosing one replaces the whole line.
                if (string.IsNullOrEmpty(StateProvider.InputLine))
                {
                    ToolStripMenuItem contextmenueItemEstwEa = (ToolStripMenuItem)m_menu.Items.Add("EA", null, OnContextmenueClick);
                    contextmenueItemEstwEa.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    contextmenueItemEstwEa.BackColor = Color.LightGray;
                    contextmenueItemEstwEa.ToolTipText = "Erlaubnis abgeben";
                    ToolStripMenuItem contextmenueItemEstwEl = (ToolStripMenuItem)m_menu.Items.Add("EL", null, OnContextmenueClick);
                    contextmenueItemEstwEl.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    contextmenueItemEstwEl.BackColor = Color.LightGray;
                    contextmenueItemEstwEl.ToolTipText = "Erlaubnis löschen";
                    ToolStripMenuItem contextmenueItemEstwEs = (ToolStripMenuItem)m_menu.Items.Add("ES", null, OnContextmenueClick);
                    contextmenueItemEstwEs.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    contextmenueItemEstwEs.BackColor = Color.LightGray;
                    contextmenueItemEstwEs.ToolTipText = "Erlaubnis synchronisieren";
                }
                // The menu is anchored to m_layerControl rather than to this control, so pt is
                // interpreted in that control's coordinates.
                this.m_menu.Show(m_layerControl, pt);
                StateProvider.ContextMenuVisible = true;
            }
        }

        private void OnContextmenueClick(object sender, EventArgs args)
        {
            IErlaubnisfeldDataprovider dataprovider = (IErlaubnisfeldDataprovider)DataProvider;
            // Items are told apart only by their Text. ToolStripMenuItem derives from
            // ToolStripDropDownItem, so all items added in ShowContextMenue pass this check.
            if (sender is ToolStripDropDownItem)
            {
                var dropdown = (ToolStripDropDownItem)sender;
                // The command item is checked first, so a command text that happened to equal
                // "EA", "EL" or "ES" would be appended rather than used as a prefix.
                if (dropdown.Text == (dataprovider.EstwStellbefehl + dataprovider.Stellbefehl))
                {
                    StateProvider.InputLine += dataprovider.EstwStellbefehl + dataprovider.Stellbefehl;
                }
                else if (dropdown.Text == "EA")
                {
                    // This replaces the input line instead of appending. With a command text C,
                    // the line becomes "EA,C"; EL and ES below follow the same pattern.
                    StateProvider.InputLine = "EA," + dataprovider.EstwStellbefehl + dataprovider.Stellbefehl;
                }
                else if (dropdown.Text == "EL")
                {
                    StateProvider.InputLine = "EL," + dataprovider.EstwStellbefehl + dataprovider.Stellbefehl;
                }
                else if (dropdown.Text == "ES")
                {
                    StateProvider.InputLine = "ES," + dataprovider.EstwStellbefehl + dataprovider.Stellbefehl;
                }
                // The selection highlight is cleared after any handled item. The Closed handler
                // clears it again when the menu closes.
                ShowSelectState = false;
            }
        }

        private void OnContextmenueClosed(object sender, ToolStripDropDownClosedEventArgs args)
        {
            // Runs however the menu closes, so the visible flag and the highlight are both reset
            // even when no item was chosen.
            StateProvider.ContextMenuVisible = false;
            ShowSelectState = false;
        }

        protected override void Dispose(bool disposing)
        {
            // Repeated calls are skipped once m_bDisposed is set. The base class is disposed
            // before the blink handler is removed.
            if (!m_bDisposed)
            {
                base.Dispose(disposing);
                if (disposing)
                {
                    // Removing the handler stops EventBlink from calling FuemZfmMelder_EventBlink
                    // on a disposed control.
                    if (m_TextBlinkEventHandler != null)
                    {
                        EventBlink -= m_TextBlinkEventHandler;
                        m_TextBlinkEventHandler = null;
                    }
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        public new void Dispose()
        {
            // This hides the base Dispose rather than overriding it, so it only runs when the call
            // is made through an Erlaubnisfeld reference.
            if (!m_bDisposed)
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Erlaubnisfeld_MouseDown);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
