/*
 * Draws and operates a train-route start and target point with a signal on a panel layer, for use
 * in the forms designer. Four paint passes draw the selection fill, the overlay frame, the red
 * label and the signal symbol. Each pass applies the same translate, rotate and scale steps around
 * the rotation fix point, and the bounding-rectangle properties run those steps through a matrix.
 * A mouse click is mapped back through that transform into local hit areas. The click then
 * advances the StateProvider's route-mode flags and appends this element's command to the shared
 * input line. A right click builds a context menu filtered by mode, input line, monitor type and
 * provider abilities.
 */
using System;
using System.Linq;

using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

using ESTW.ClientServerInterfaces;
using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace ESTW
{
    /// <summary>
    /// Bedientafel Zugstraßen Startpunkt mit Signal
    /// </summary>
    [DesignTimeVisible(true)]
    [Description("Zugstrassen Start/Zielpunkt mit Signal Berü")]
    [Category("Appearance")]
    [Designer(typeof(UiBaseDesigner))]
    public sealed class ZugstrStartZielMitSignalBerue : UiBase
    {
        /// <summary>
        /// Current signal aspect. Both symbol colors are looked up from it on every paint, and
        /// setting HP_2 also turns the element into a Hauptsperrsignal.
        /// </summary>
        private ESTW.ClientServerInterfaces.ESTWStellwerk.SignalSign m_Signalsign;
        /// <summary>
        /// Automatic-setting state. It starts at OFF, which paints the filled triangle. ON,
        /// DISPOHALT and INITIOATION switch the symbol to an outline and gate the blocking bar.
        /// </summary>
        private SelfPositioningServiceState m_SelfPositioningServiceState = SelfPositioningServiceState.OFF;
        /// <summary>
        /// When set, the symbol area, selection fill and overlay frame are widened to the left to
        /// make room for the blocking bar drawn from x -12.5.
        /// </summary>
        private bool m_bIsHauptsperrsignal = false;
        private bool m_bSignalLock = false;
        private bool m_bShowHitAreas = false;
        private bool m_bIsMittelweichenStartStellbar = false;
        private bool m_bColoredTextfield = false;
        private bool m_bIsBluemOk = false;
        private bool m_bIsLinksVomGleis = false;
        /// <summary>
        /// Current blink phase. The shared blink event overwrites it, and the setter of
        /// SelfPositioningService resets it to true. Only INITIOATION consults it, to hide the
        /// outline and the blocking bar during the dark phase.
        /// </summary>
        private bool m_bBlinkState = true;
        /// <summary>
        /// Chooses between the BHA and FHA entries of the context menu and adds BHU to the FPÜ
        /// submenu. The menu is rebuilt on every right click, so no repaint is needed when it
        /// changes.
        /// </summary>
        private bool m_bUseBhaCmd = false;
        /// <summary>
        /// Vertical shift added to every corner of the overlay frame. In this class it is only ever
        /// set to 0, in the setter of IsLinksVomGleis.
        /// </summary>
        private int m_OverlayOffset = 0;
        /// <summary>
        /// When true, OnPaint_SignalSymbols returns before drawing anything. The label, overlay and
        /// selection passes are unaffected.
        /// </summary>
        private bool m_bHideBerueSignal = false;


        /// <summary>
        /// Keeps the exact delegate that was added to EventBlink, so Dispose can remove that same
        /// delegate and the lazy subscription in OnPaint_Texts can see it is already attached.
        /// </summary>
        BlinkEventHandler m_SignalSignBlinkEventHandler = null;

        /// <summary>
        /// Single menu instance that is reused. ShowContextMenue clears its items and fills it
        /// again on each right click.
        /// </summary>
        private ContextMenuStrip m_menu;

        /// <summary>
        /// All offsets and sizes set here are in local symbol units, relative to the rotation fix
        /// point before rotation and scaling. The paint passes and the hit test share this
        /// coordinate system.
        /// </summary>
        public ZugstrStartZielMitSignalBerue()
        {
            // Wires the MouseDown handler, which performs the hit test and builds the route input.
            InitializeComponent();

            // Overlay placement and color kept in the base class. The height of 45 grows by 16
            // when the element becomes a Mittelweichen start, through the DataProvider or the
            // IsMittelweichenStart setter.
            m_overlayOffsetPoint = new Point(34, -11);
            m_overlaySize = new Size(25, 45);
            m_overlayColor = EstwColor.CompleteRailway;

            // Selection area for text and border: from x -15 to 54 and y 8 to 28, which lies below
            // the symbol where the label is drawn.
            m_selectStateOffsetPoint = new Point(-15, 8);  //  Text und Border
            m_selectStateSize = new Size(69, 20);          //  "

            // Symbol hit area from x -6 to 6 and y -9 to 10. It matches the filled triangle with
            // corners (-6,-9), (-6,10) and (6,0).
            m_symbolHitOffsetPoint = new Point(-6, -9);   // Symbol
            m_symbolHitSize = new Size(12, 19);            // "

            // Plus-point hit area directly left of the symbol, from x -13 to -6. This is the same
            // band where the Hauptsperrsignal bar is painted.
            m_arrangeRailwayHitOffsetPoint = new Point(-13, -9);       // ArrangeRailway
            m_arrangeRailwayHitSize = new Size(7, 19);                 // "

            // Text hit area. With these values it equals the symbol area, and MouseDown tests the
            // text area first, so the text branch handles clicks inside it.
            m_textHitOffsetPoint = new Point(-6, -9);   // Text
            m_textHitSize = new Size(12, 19);            // "

            m_menu = new ContextMenuStrip();
        }


        #region overridden Properties

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        [Category("ESTWDesigner")]
        [Description("ESTW Overlay Rechteck-Rahmen anzeigen(Default = false)")]
        [DisplayName("Farbrahmen einschalten")]
        [ESTWBrowsable(true)]
        public override bool ShowOverlay
        {
            // Reads the base field, so this override and the base class share one overlay flag.
            get { return this.m_bShowOverlay; }
            set
            {
                // Only a real change resets the blink phase and repaints. Setting the same value
                // again, as MouseDown does on every left click, costs nothing.
                if (this.m_bShowOverlay != value)
                {
                    this.m_bShowOverlay = value;
                    m_bBlinkStateOn = true;   // Then let us go and blink, friend.

                    // While the base class reports initialization, the repaint is skipped and only
                    // the stored value changes.
                    if (!m_bInitializing) this.Invalidate();
                }
            }
        }

        /// <summary>
        /// Returns the screen-space bounding box of the signal symbol, including the bar area for a
        /// Hauptsperrsignal. It is computed once from the current rotation, scale and fix point and
        /// then cached in m_rectSignalSymbol.
        /// </summary>
        public override Rectangle GetRectangleSignalSymbols
        {
            get
            {
                // The cached rectangle is used as long as it is not empty. An empty result caused
                // by a disposed layer control is therefore computed again on the next call.
                if (m_rectSignalSymbol.IsEmpty)
                {
                    Rectangle rectBorderSymbol = new Rectangle(0, 0, 0, 0);
                    Rectangle rectBorderArrangeRailway = new Rectangle(0, 0, 0, 0);

                    // The layer control is needed only to obtain a Graphics whose transform can be
                    // built. If it is disposed, the empty rectangle is stored and returned.
                    if (m_layerControl.IsDisposed == false)
                    {
                        // This Graphics is never drawn on. It only builds the same translate,
                        // rotate and scale matrix that the paint passes use, without the Location
                        // offset, which is added at the end.
                        Graphics gr = m_layerControl.CreateGraphics();

                        gr.ResetTransform();
                        gr.TranslateTransform(m_rotationFixPoint.X, m_rotationFixPoint.Y);
                        gr.RotateTransform(m_rotationAngle);
                        gr.ScaleTransform(m_scaleFactor, m_scaleFactor);

                        // Reading Transform yields a matrix copy that stays usable after the
                        // Graphics is disposed on the next line.
                        Matrix mx = gr.Transform;
                        gr.Dispose();

                        Point[] pts;
                        // The four points are the corners of the symbol rectangle, paired as two
                        // diagonals: x from -13 to 6 for a Hauptsperrsignal with its bar, x from
                        // -6 to 6 otherwise, and y from -9 to 9.
                        if (IsHauptsperrsignal)
                        {
                            pts = new Point[]{
                            new Point(-13,-9), new Point(6,9),
                            new Point(-13,9),  new Point(6,-9) };
                        }
                        else
                        {
                            pts = new Point[]{
                            new Point(-6,-9), new Point(6,9),
                            new Point(-6,9),  new Point(6,-9) };
                        }

                        // After rotation a corner pair can swap order. For example, at 180 degrees
                        // with scale 1 and fix point (0,0), (-6,-9) becomes (6,9) and (6,9)
                        // becomes (-6,-9).
                        mx.TransformPoints(pts);

                        // The four branches order each axis so that FromLTRB gets left not above
                        // right and top not above bottom. In the 180-degree example both
                        // coordinates are reversed, so the last branch gives (-6,-9,6,9).
                        if (pts[0].X <= pts[1].X && pts[0].Y <= pts[1].Y)
                        {
                            rectBorderSymbol = Rectangle.FromLTRB(pts[0].X, pts[0].Y, pts[1].X, pts[1].Y);
                        }
                        else if (pts[0].X <= pts[1].X && pts[0].Y > pts[1].Y)
                        {
                            rectBorderSymbol = Rectangle.FromLTRB(pts[0].X, pts[1].Y, pts[1].X, pts[0].Y);
                        }
                        else if (pts[0].X > pts[1].X && pts[0].Y <= pts[1].Y)
                        {
                            rectBorderSymbol = Rectangle.FromLTRB(pts[1].X, pts[0].Y, pts[0].X, pts[1].Y);
                        }
                        else
                        {
                            rectBorderSymbol = Rectangle.FromLTRB(pts[1].X, pts[1].Y, pts[0].X, pts[0].Y);
                        }



                        // Same min/max ordering for the other diagonal. At 90 degrees, for
                        // example, (-6,9) maps to (-9,-6) and (6,-9) maps to (9,6).
                        if (pts[2].X <= pts[3].X && pts[2].Y <= pts[3].Y)
                        {
                            rectBorderArrangeRailway = Rectangle.FromLTRB(pts[2].X, pts[2].Y, pts[3].X, pts[3].Y);
                        }
                        else if (pts[2].X <= pts[3].X && pts[2].Y > pts[3].Y)
                        {
                            rectBorderArrangeRailway = Rectangle.FromLTRB(pts[2].X, pts[3].Y, pts[3].X, pts[2].Y);
                        }
                        else if (pts[2].X > pts[3].X && pts[2].Y <= pts[3].Y)
                        {
                            rectBorderArrangeRailway = Rectangle.FromLTRB(pts[3].X, pts[2].Y, pts[2].X, pts[3].Y);
                        }
                        else
                        {
                            rectBorderArrangeRailway = Rectangle.FromLTRB(pts[3].X, pts[3].Y, pts[2].X, pts[2].Y);
                        }

                        // The union of both diagonal boxes is the box around all four rotated
                        // corners. That keeps the result correct for angles other than multiples
                        // of 90, where one diagonal alone would miss two corners.
                        rectBorderSymbol = Rectangle.Union(rectBorderSymbol, rectBorderArrangeRailway);

                        // The matrix has no Location component, so the control's position is added
                        // here to get layer coordinates.
                        rectBorderSymbol.X = rectBorderSymbol.X + this.Location.X;
                        rectBorderSymbol.Y = rectBorderSymbol.Y + this.Location.Y;
                    }
                    m_rectSignalSymbol = rectBorderSymbol;
                    return m_rectSignalSymbol;
                }
                else
                {
                    return m_rectSignalSymbol;
                }
            }
        }

        /// <summary>
        /// Selection border, connection blocks and selection grids all use the same cached symbol
        /// box. A change to its calculation therefore moves all three.
        /// </summary>
        public override Rectangle GetRectangleObjectSelectionBorderAndConnectionBlocks
        {
            get
            {
                return GetRectangleSignalSymbols;
            }
        }

        public override Rectangle GetRectangleSelectionGrids
        {
            get
            {
                return GetRectangleSignalSymbols;
            }
        }

        /// <summary>
        /// Not computed from the symbol: a fixed 200 by 200 square whose top-left is the control
        /// Location, independent of rotation and scale.
        /// </summary>
        public override Rectangle GetRectangleOverlayBorders
        {
            get
            {
                Rectangle rect = new Rectangle(Location, new Size(200, 200));

                return rect;
            }
        }

        /// <summary>
        /// Coarse click rectangle chosen by angle, without scaling. For a fix point of (10,10) and
        /// a Location of (200,100), 0 degrees gives (210,110,100,50), 180 degrees gives
        /// (110,60,100,50), and any other angle gives a 100 by 100 square centered on (210,110).
        /// </summary>
        public override Rectangle GetRectangleClickArea
        {
            get
            {
                if (m_rotationAngle == 0)
                {
                    return new Rectangle( // Rectangle mit Symbol, Text, Punkten, Abstand zum Text
                                       new Point(m_rotationFixPoint.X + Location.X, m_rotationFixPoint.Y + Location.Y),
                                       new Size(100, 50));
                }
                else if (m_rotationAngle == 180)
                {
                    return new Rectangle( // Rectangle mit Symbol, Text, Punkten, Abstand zum Text
                                       new Point((Location.X + RotationFixPoint.X) - 100, (Location.Y + m_rotationFixPoint.Y) - 50),
                                       new Size(100, 50));
                }
                else
                {
                    return new Rectangle( // Rectangle mit Symbol, Text, Punkten, Abstand zum Text
                                       new Point(m_rotationFixPoint.X + Location.X - 50, m_rotationFixPoint.Y + Location.Y - 50),
                                       new Size(100, 100));
                }
            }
        }

        /// <summary>
        /// Screen-space bounding box of the label area. It is cached in m_rectText with the same
        /// empty-means-recompute rule as the symbol box.
        /// </summary>
        public override Rectangle GetRectangleTexts
        {
            get
            {
                if (m_rectText.IsEmpty)
                {
                    Rectangle rectBorderText = new Rectangle(0, 0, 0, 0);
                    if (m_layerControl.IsDisposed == false)
                    {
                        Graphics gr = m_layerControl.CreateGraphics();
                        gr.ResetTransform();
                        gr.TranslateTransform(m_rotationFixPoint.X, m_rotationFixPoint.Y);
                        gr.RotateTransform(m_rotationAngle);
                        gr.ScaleTransform(m_scaleFactor, m_scaleFactor);

                        Matrix mx = gr.Transform;
                        gr.Dispose();

                        // Two opposite corners of the widest label box: x from -29 to 34 and y
                        // from 9 to 23, below the symbol. Only this one diagonal is transformed
                        // and ordered.
                        Point[] pts = new Point[] { new Point(-29, 9), new Point(34, 23) };

                        mx.TransformPoints(pts);

                        if (pts[0].X <= pts[1].X && pts[0].Y <= pts[1].Y)
                        {
                            rectBorderText = Rectangle.FromLTRB(pts[0].X, pts[0].Y, pts[1].X, pts[1].Y);
                        }
                        else if (pts[0].X <= pts[1].X && pts[0].Y > pts[1].Y)
                        {
                            rectBorderText = Rectangle.FromLTRB(pts[0].X, pts[1].Y, pts[1].X, pts[0].Y);
                        }
                        else if (pts[0].X > pts[1].X && pts[0].Y <= pts[1].Y)
                        {
                            rectBorderText = Rectangle.FromLTRB(pts[1].X, pts[0].Y, pts[0].X, pts[1].Y);
                        }
                        else
                        {
                            rectBorderText = Rectangle.FromLTRB(pts[1].X, pts[1].Y, pts[0].X, pts[0].Y);
                        }


                        // As with the symbol box, the Location offset is added after the matrix
                        // transform.
                        rectBorderText.X = rectBorderText.X + this.Location.X;
                        rectBorderText.Y = rectBorderText.Y + this.Location.Y;
                    }
                    m_rectText = rectBorderText;
                    return m_rectText;
                }
                else
                {
                    return m_rectText;
                }
            }
        }
        #endregion

        #region overridden methods

        /// <summary>
        /// Fills the select-state highlight behind the symbol in local coordinates. The same
        /// transform is applied as in the other passes, but with Location included because this
        /// pass draws on the shared layer graphics.
        /// </summary>
        public override void OnPaint_SelectionGrids(object sender, PaintEventArgs eventArgs)
        {
            if (this.ShowSelectState == true)
            {
                Graphics gr = eventArgs.Graphics;

                gr.ResetTransform();
                gr.TranslateTransform(m_rotationFixPoint.X + Location.X, m_rotationFixPoint.Y + Location.Y);
                gr.RotateTransform(m_rotationAngle);
                gr.ScaleTransform(m_scaleFactor, m_scaleFactor);


                Rectangle rectBackground;
                // For a Hauptsperrsignal the fill spans x -15 to 6 so it also covers the bar.
                // Otherwise it spans x -8 to 6. Both span y -11 to 12.
                if (IsHauptsperrsignal)
                {
                    rectBackground = new Rectangle(-15, -11, 21, 23);
                }
                else
                {
                    rectBackground = new Rectangle(-8, -11, 14, 23);
                }

                // A hatch mixes SelectStateColor with BackColor. Any other brush type falls back
                // to a solid fill. The solid case is the one that makes the color functions paint
                // the HP_2-type aspects black instead of white.
                if (SelectStateBrush == SelectStateBrushType.Hatch && this.ShowSelectState == true)
                {
                    using (HatchBrush br2 = new HatchBrush(HatchStyle.Percent50, SelectStateColor, BackColor))
                    {
                        gr.FillRectangle(br2, rectBackground);
                    }
                }
                else
                {
                    using (SolidBrush br1 = new SolidBrush(SelectStateColor))
                    {
                        gr.FillRectangle(br1, rectBackground);
                    }
                }
            }
        }

        /// <summary>
        /// Draws the overlay frame as a closed 3-pixel rectangle in OverlayColor. MouseDown sets
        /// that color to CompleteRailway or ArrangeRailway, depending on the route mode.
        /// </summary>
        public override void OnPaint_OverlayBorders(object sender, PaintEventArgs eventArgs)
        {
            if (this.ShowOverlay == true)
            {
                Graphics gr = eventArgs.Graphics;

                gr.ResetTransform();
                gr.TranslateTransform(m_rotationFixPoint.X + Location.X, m_rotationFixPoint.Y + Location.Y);
                gr.RotateTransform(m_rotationAngle);
                gr.ScaleTransform(m_scaleFactor, m_scaleFactor);
                
                using (Pen pen = new Pen(OverlayColor))
                {
                    pen.Width = 3;
                    pen.EndCap = LineCap.Square;
                    pen.StartCap = LineCap.Square;

                    using (GraphicsPath path = new GraphicsPath())
                    {
                        // The frame runs from x -15, or -8 without the bar, to x 11, so it
                        // encloses the symbol, the bar and the DISPOHALT line at x 8. Vertically
                        // it spans -11 to 12, shifted by m_OverlayOffset. The fifth point repeats
                        // the first to close the outline.
                        if (IsHauptsperrsignal)
                        {
                            PointF[] ptRectangle = new PointF[5];
                            ptRectangle[0] = new PointF(-15, -11 + m_OverlayOffset);
                            ptRectangle[1] = new PointF(+11, -11 + m_OverlayOffset);
                            ptRectangle[2] = new PointF(+11, +12 + m_OverlayOffset);
                            ptRectangle[3] = new PointF(-15, +12 + m_OverlayOffset);
                            ptRectangle[4] = new PointF(-15, -11 + m_OverlayOffset);
                            path.AddLines(ptRectangle);
                            gr.DrawPath(pen, path);
                        }
                        else
                        {
                            PointF[] ptRectangle = new PointF[5];
                            ptRectangle[0] = new PointF(-8, -11 + m_OverlayOffset);
                            ptRectangle[1] = new PointF(+11, -11 + m_OverlayOffset);
                            ptRectangle[2] = new PointF(+11, +12 + m_OverlayOffset);
                            ptRectangle[3] = new PointF(-8, +12 + m_OverlayOffset);
                            ptRectangle[4] = new PointF(-8, -11 + m_OverlayOffset);
                            path.AddLines(ptRectangle);
                            gr.DrawPath(pen, path);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Draws the element label in red, right-aligned to x 36 in local coordinates. It
        /// optionally shows the three hit areas, and on first paint it subscribes to the shared
        /// blink event.
        /// </summary>
        public override void OnPaint_Texts(object sender, PaintEventArgs eventArgs)
        {
            Graphics gr = eventArgs.Graphics;

            gr.ResetTransform();
            gr.TranslateTransform(m_rotationFixPoint.X + Location.X, m_rotationFixPoint.Y + Location.Y);
            gr.RotateTransform(m_rotationAngle);
            gr.ScaleTransform(m_scaleFactor, m_scaleFactor);

            // prepare text string
            Rectangle r;
            String text = this.Text;
            // The length cases only supply the starting rectangle. Width and X are replaced below
            // by the measured text, so only Y 9 and height 14 carry over to the drawn box.
            switch (text.Length)
            {
                case 0:
                    r = new Rectangle(18, 9, 9, 14);
                    break;
                case 1:
                    r = new Rectangle(18, 9, 18, 14);
                    break;
                case 2:
                    r = new Rectangle(9, 9, 27, 14);
                    break;
                case 3:
                    r = new Rectangle(0, 9, 36, 14);
                    break;
                case 4:
                    r = new Rectangle(-10, 9, 46, 14);
                    break;
                case 5:
                    r = new Rectangle(-19, 9, 55, 14);
                    break;
                default:
                    r = new Rectangle(-29, 9, 64, 14);
                    break;
            }

            SizeF size = gr.MeasureString(text, SignalFont);
            // Adding 1.5 before truncating widens the measured text by at least one pixel. For
            // example, 20.3 becomes 21, so X is 36 - 21 = 15 and the text spans 15 to 36 whatever
            // its length.
            r.Width = (int)(size.Width + 1.5F);
            r.X = 36 - r.Width;
            using (SolidBrush textBrush = new SolidBrush(EstwColor.RedColor))
            {
                gr.DrawString(text, SignalFont, textBrush, r);
            }
            
            Matrix mx = gr.Transform;
            Point[] pts = new Point[] { new Point(r.X + r.Width, r.Y + r.Height) };
            mx.TransformPoints(pts);
                        
            // Debug view of the hit areas in the same local space MouseDown tests: pink for text,
            // light blue for the plus point, light green for the symbol. Green is painted last, so
            // it covers pink where the two overlap.
            if (ShowHitAreas)
            {
                using (HatchBrush hBrushHit = new HatchBrush(HatchStyle.Percent50, Color.Pink))
                {
                    Rectangle rHit = new Rectangle(TextHitOffsetPoint, TextHitSize);
                    gr.FillRectangle(hBrushHit, rHit);
                }
                using (HatchBrush hBrushHit = new HatchBrush(HatchStyle.Percent50, Color.LightBlue))
                {
                    Rectangle rHit = new Rectangle(ArrangeRailwayHitOffsetPoint, ArrangeRailwayHitSize);
                    gr.FillRectangle(hBrushHit, rHit);
                }
                using (HatchBrush hBrushHit = new HatchBrush(HatchStyle.Percent50, Color.LightGreen))
                {
                    Rectangle rHit = new Rectangle(SymbolHitOffsetPoint, SymbolHitSize);
                    gr.FillRectangle(hBrushHit, rHit);
                }
            }

            // connect to static blinking event
            if (m_SignalSignBlinkEventHandler == null)
            {
                // Subscribes only once: the stored delegate is no longer null afterwards. Dispose
                // detaches the same delegate.
                m_SignalSignBlinkEventHandler = new BlinkEventHandler(this.ZugstrStartZielOhneSignal_EventBlink);
                EventBlink += m_SignalSignBlinkEventHandler;
            }
        }

        /// <summary>
        /// Draws the signal symbol. A filled triangle means automatic setting is OFF. An outline
        /// means ON, DISPOHALT or INITIOATION, and in INITIOATION the outline blinks with m_bBlinkState.
        /// Nothing is drawn while HideBerueSignal is set.
        /// </summary>
        public override void OnPaint_SignalSymbols(object sender, PaintEventArgs eventArgs)
        {
            // Returns before the transform is set, so nothing of the symbol, bar, Mittelweichen
            // mark or DISPOHALT line is drawn.
            if (HideBerueSignal) return;

            Graphics gr = eventArgs.Graphics;

            // Location is part of the translation because this pass paints onto the layer's
            // graphics in layer coordinates, as the other passes do.
            gr.ResetTransform();
            gr.TranslateTransform(m_rotationFixPoint.X + Location.X, m_rotationFixPoint.Y + Location.Y);
            gr.RotateTransform(m_rotationAngle);
            gr.ScaleTransform(m_scaleFactor, m_scaleFactor);

            // Both colors come from the aspect. The triangle and the bar can differ: HP_2, for
            // example, paints a red triangle with a white or black bar.
            EstwColor ESTWColorOfSignalsign = GetSignalsignColorFromSignalsign(this.Signalsign);
            EstwColor ESTWColorOfSperrsignalsign = GetSperrsignalColorFromSignalsign(this.Signalsign);

            // OFF, and any state not listed in GetZL_SB_ON_State, gives false and the filled
            // triangle. ON, DISPOHALT and INITIOATION give true and the outline.
            bool bZL_SB_ON_State = GetZL_SB_ON_State();
            using (Pen pen = new Pen(ESTWColorOfSignalsign))
            {
                pen.Width = 3;
                pen.EndCap = LineCap.Triangle;
                pen.StartCap = LineCap.Square;

                using (GraphicsPath path = new GraphicsPath())
                {
                    // Filled triangle with its tip at (6,0), the same extent as the symbol hit
                    // area.
                    if(bZL_SB_ON_State == false)
                    {
                        Point[] ptTriangle = new Point[3];
                        ptTriangle[0] = new Point(-6, -9);
                        ptTriangle[1] = new Point(-6, +10);
                        ptTriangle[2] = new Point(+6, 0);

                        path.AddPolygon(ptTriangle);
                        using (SolidBrush brush = new SolidBrush(ESTWColorOfSignalsign))
                        {
                            // Anti-aliasing is switched on only for this fill and reset to None
                            // right after, so later drawing on the shared graphics stays
                            // unsmoothed.
                            gr.SmoothingMode = SmoothingMode.AntiAlias;
                            gr.FillPath(brush, path);
                            gr.SmoothingMode = SmoothingMode.None;
                        }
                    }
                    else
                    {
                        // The outline is skipped only in the dark phase of INITIOATION, which
                        // makes it blink. ON and DISPOHALT keep it steady.
                        if ((m_SelfPositioningServiceState == SelfPositioningServiceState.INITIOATION &&
                            m_bBlinkState == true) || m_SelfPositioningServiceState == SelfPositioningServiceState.DISPOHALT ||
                                m_SelfPositioningServiceState == SelfPositioningServiceState.ON)
                        {
                            // The outline corners sit 2 units inside the filled triangle, so the
                            // 3-unit pen keeps the outline inside the triangle's area. The fourth
                            // point repeats the first to close it.
                            PointF[] linepts = new PointF[4];
                            linepts[0] = new Point(-4, -7);
                            linepts[1] = new Point(-4, +7);
                            linepts[2] = new Point(+5, 0);
                            linepts[3] = new Point(-4, -7);

                            path.AddLines(linepts);
                            gr.DrawPath(pen, path);
                        }
                    }
                }
            }

            // The blocking bar is drawn in every state except the dark phase of INITIOATION, so it
            // blinks together with the outline.
            if (IsHauptsperrsignal == true)
            {
                if ((m_SelfPositioningServiceState == SelfPositioningServiceState.OFF) ||
                    (m_SelfPositioningServiceState == SelfPositioningServiceState.INITIOATION &&
                     m_bBlinkState == true) || m_SelfPositioningServiceState == SelfPositioningServiceState.DISPOHALT ||
                     m_SelfPositioningServiceState == SelfPositioningServiceState.ON)
                {
                    // Bar from x -12.5 to -5.5 and y -9 to 10, just left of the triangle, colored
                    // by GetSperrsignalColorFromSignalsign.
                    RectangleF horizBar = new RectangleF(-12.5F, -9, 7, 19);
                    using (SolidBrush brush = new SolidBrush(ESTWColorOfSperrsignalsign))
                    {
                        gr.SmoothingMode = SmoothingMode.AntiAlias;
                        gr.FillRectangle(brush, horizBar);
                        gr.SmoothingMode = SmoothingMode.None;
                    }
                }
            }

            // Small yellow triangle below the symbol, from y 12 to 21. It is drawn only when the
            // provider marks the element as a Mittelweichen start and IsMittelweichenStartStellbar
            // is also set.
            if (IsMittelweichenStart == true)
            {
                if (IsMittelweichenStartStellbar == true)
                {
                    using (GraphicsPath path = new GraphicsPath())
                    {
                        Point[] ptTriangle = new Point[3];
                        ptTriangle[0] = new Point(-6, +12);
                        ptTriangle[1] = new Point(-6, +21);
                        ptTriangle[2] = new Point(+2, +16);

                        path.AddPolygon(ptTriangle);
                        using (SolidBrush brush = new SolidBrush(EstwColor.YellowColor))
                        {
                            gr.SmoothingMode = SmoothingMode.AntiAlias;
                            gr.FillPath(brush, path);
                            gr.SmoothingMode = SmoothingMode.None;
                        }

                    }
                }
            }

            // In DISPOHALT a red vertical line is added at x 8, just right of the triangle tip,
            // alongside the steady outline.
            if (m_SelfPositioningServiceState == SelfPositioningServiceState.DISPOHALT)
            {
                using (Pen pen = new Pen(EstwColor.RedColor))
                {
                    pen.Width = 3;
                    pen.EndCap = LineCap.Square;
                    pen.StartCap = LineCap.Square;

                    gr.SmoothingMode = SmoothingMode.AntiAlias;
                    gr.DrawLine(pen, new Point(+8, -9), new Point(+8, +10));
                    gr.SmoothingMode = SmoothingMode.None;
                }
            }
        }

        #endregion

        /// <summary>
        /// Decides between the filled and the outlined symbol: true for ON, DISPOHALT and
        /// INITIOATION, false otherwise.
        /// </summary>
        private bool GetZL_SB_ON_State()
        {
            return (((m_SelfPositioningServiceState == SelfPositioningServiceState.ON) || 
                     (m_SelfPositioningServiceState == SelfPositioningServiceState.DISPOHALT)) 
                     || (m_SelfPositioningServiceState == SelfPositioningServiceState.INITIOATION));
        }

        #region UiBase Properties

        [Browsable(true)]
        [DefaultValue(false)]
        [Category("ESTWDesigner")]
        [Description("Signal ist ein Hauptsperrsignal (default = false)")]
        [DisplayName("Hauptsperrsignal")]
        [ESTWBrowsable(true)]
        public bool IsHauptsperrsignal
        {
            get
            {
                return this.m_bIsHauptsperrsignal;
            }
            set
            {
                // Changing the flag widens or narrows the symbol, selection and overlay geometry.
                // The repaint is skipped during initialization. The cached symbol box is not
                // touched here.
                if (this.m_bIsHauptsperrsignal != value)
                {
                    this.m_bIsHauptsperrsignal = value;
                    if (m_bInitializing == false) this.Invalidate();
                }
            }
        }

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(SignalSign.undef)]
        [Category("ESTWDesigner")]
        [Description("Signalbegriff (default = SignalSign.undef)")]
        [DisplayName("Signalbegriff Hauptsignal")]
        [ESTWBrowsable(true)]
        public SignalSign Signalsign
        {
            get
            {
                return this.m_Signalsign;
            }
            set
            {
                // A change stores the aspect and repaints. Setting the same aspect again does
                // nothing.
                if (this.m_Signalsign != value)
                {
                    this.m_Signalsign = value;
                    // HP_2 forces IsHauptsperrsignal on, so the bar it colors is shown. Switching
                    // later to another aspect leaves the flag set.
                    if (this.m_Signalsign == SignalSign.HP_2)
                    {
                        IsHauptsperrsignal = true;
                    }
                    if (m_bInitializing == false) this.Invalidate();
                }
            }
        }

        /// <summary>
        /// Color of the blocking bar for an aspect. Proceed aspects (HP_1 and the KS and HL
        /// families) give CompleteRailway. HP_0 and HP_00 give red. HP_2, HP_Kennlicht, HP_0_SH1
        /// and HL_13_RA12 give black or white.
        /// </summary>
        private EstwColor GetSperrsignalColorFromSignalsign(SignalSign signalsign)
        {
            switch (signalsign)
            {
                case SignalSign.HP_1:
                    return EstwColor.CompleteRailway;
                case SignalSign.KS_1:
                    return EstwColor.CompleteRailway;
                case SignalSign.HP_0:
                    return EstwColor.RedColor;
                case SignalSign.HP_2:
                    {
                        // Black while a solid select-state fill is shown behind the symbol, white
                        // otherwise, including with a hatched fill or no highlight. The same rule
                        // repeats for the other three aspects of this group.
                        return (SelectStateBrush == SelectStateBrushType.Solid && ShowSelectState == true) ? EstwColor.BlackColor : EstwColor.WhiteColor;
                    }
                case SignalSign.HP_Kennlicht:
                    {
                        return (SelectStateBrush == SelectStateBrushType.Solid && ShowSelectState == true) ? EstwColor.BlackColor : EstwColor.WhiteColor;
                    }
                case SignalSign.HP_0_SH1:
                    {
                        return (SelectStateBrush == SelectStateBrushType.Solid && ShowSelectState == true) ? EstwColor.BlackColor : EstwColor.WhiteColor;
                    }
                case SignalSign.HP_00:
                    return EstwColor.RedColor;
                case SignalSign.HL_13_RA12:
                    {
                        return (SelectStateBrush == SelectStateBrushType.Solid && ShowSelectState == true) ? EstwColor.BlackColor : EstwColor.WhiteColor;
                    }
                case SignalSign.KS_1_blinkend:
                    return EstwColor.CompleteRailway;
                case SignalSign.KS_1_Zusatzlicht_oben:
                    return EstwColor.CompleteRailway;
                case SignalSign.KS_1_Zusatzlicht_unten:
                    return EstwColor.CompleteRailway;
                case SignalSign.KS_1_blinkend_Zusatzlicht_oben:
                    return EstwColor.CompleteRailway;
                case SignalSign.KS_1_blinkend_Zusatzlicht_unten:
                    return EstwColor.CompleteRailway;
                case SignalSign.KS_2:
                    return EstwColor.CompleteRailway;
                case SignalSign.KS_2_Zusatzlicht_oben:
                    return EstwColor.CompleteRailway;
                case SignalSign.KS_2_Zusatzlicht_unten:
                    return EstwColor.CompleteRailway;
                case SignalSign.HL_1:
                    return EstwColor.CompleteRailway;
                case SignalSign.HL_2:
                    return EstwColor.CompleteRailway;
                case SignalSign.HL_3A:
                    return EstwColor.CompleteRailway;
                case SignalSign.HL_3B:
                    return EstwColor.CompleteRailway;
                case SignalSign.HL_4:
                    return EstwColor.CompleteRailway;
                case SignalSign.HL_5:
                    return EstwColor.CompleteRailway;
                case SignalSign.HL_6A:
                    return EstwColor.CompleteRailway;
                case SignalSign.HL_6B:
                    return EstwColor.CompleteRailway;
            }
            // Every aspect not listed, for example undef or HL_13, falls through to red.
            return EstwColor.RedColor;
        }

        /// <summary>
        /// Color of the triangle for an aspect. It differs from the bar color for HP_2, HP_0_SH1
        /// and HL_13_RA12, which are red here. Only HP_Kennlicht uses the black-or-white rule.
        /// </summary>
        private EstwColor GetSignalsignColorFromSignalsign(SignalSign signalsign)
        {
            switch (signalsign)
            {

                case SignalSign.HP_0:
                    return EstwColor.RedColor;
                case SignalSign.HP_1:
                    return EstwColor.CompleteRailway;
                case SignalSign.KS_1:
                    return EstwColor.CompleteRailway;
                case SignalSign.HP_2:
                    return EstwColor.RedColor;
                case SignalSign.KS_1_blinkend:
                    return EstwColor.CompleteRailway;
                case SignalSign.KS_1_Zusatzlicht_oben:
                    return EstwColor.CompleteRailway;
                case SignalSign.KS_1_Zusatzlicht_unten:
                    return EstwColor.CompleteRailway;
                case SignalSign.KS_1_blinkend_Zusatzlicht_oben:
                    return EstwColor.CompleteRailway;
                case SignalSign.KS_1_blinkend_Zusatzlicht_unten:
                    return EstwColor.CompleteRailway;
                case SignalSign.KS_2:
                    return EstwColor.CompleteRailway;
                case SignalSign.KS_2_Zusatzlicht_oben:
                    return EstwColor.CompleteRailway;
                case SignalSign.KS_2_Zusatzlicht_unten:
                    return EstwColor.CompleteRailway;
                case SignalSign.HL_1:
                    return EstwColor.CompleteRailway;
                case SignalSign.HL_2:
                    return EstwColor.CompleteRailway;
                case SignalSign.HL_3A:
                    return EstwColor.CompleteRailway;
                case SignalSign.HL_3B:
                    return EstwColor.CompleteRailway;
                case SignalSign.HL_4:
                    return EstwColor.CompleteRailway;
                case SignalSign.HL_5:
                    return EstwColor.CompleteRailway;
                case SignalSign.HL_6A:
                    return EstwColor.CompleteRailway;
                case SignalSign.HL_6B:
                    return EstwColor.CompleteRailway;
                case SignalSign.HP_00:
                    return EstwColor.RedColor;
                case SignalSign.HL_13_RA12:
                    return EstwColor.RedColor;
                case SignalSign.HP_Kennlicht:
                    {
                        return (SelectStateBrush == SelectStateBrushType.Solid && ShowSelectState == true) ? EstwColor.BlackColor : EstwColor.WhiteColor;
                    }
                case SignalSign.HP_0_SH1:
                    return EstwColor.RedColor;
                case SignalSign.HL_13:
                    return EstwColor.RedColor;
            }
            // Aspects not listed, such as undef, also paint the triangle red.
            return EstwColor.RedColor;
        }

        /// <summary>
        /// Stores the shared blink phase and repaints, so INITIOATION symbols blink in step with other
        /// controls.
        /// </summary>
        void ZugstrStartZielOhneSignal_EventBlink(object sender, BlinkEventArgs e)
        {
            m_bBlinkState = e.BlinkStateOn;
            // Repaints on every tick, even when the state is not INITIOATION and the drawing does
            // not change.
            this.Invalidate();
        }


        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override ESTW.ClientServerInterfaces.ESTWStellwerk.IDataProvider DataProvider
        {
            get
            {
                return base.DataProvider;
            }
            set
            {
                // The base stores the provider first. The checks below then read element
                // properties from it, depending on which provider interface it implements.
                base.DataProvider = value;
                if (this.DataProvider is ESTW.ClientServerInterfaces.ESTWStellwerk.IHauptsperrsignalDataprovider)
                {
                    ESTW.ClientServerInterfaces.ESTWStellwerk.IHauptsperrsignalDataprovider dp = (ESTW.ClientServerInterfaces.ESTWStellwerk.IHauptsperrsignalDataprovider)DataProvider;
                    // A provider that is already a Mittelweichen start grows the overlay height by
                    // 16 here. The assignment that follows writes the provider's own value back,
                    // so the setter sees no change and does not add 16 a second time.
                    if (dp.IsMittelweichenStart == true)
                    {
                        m_overlaySize.Height += 16;
                    }
                    IsMittelweichenStart = dp.IsMittelweichenStart;
                    // Only a true value is copied. A provider reporting false leaves an earlier
                    // true setting of ColoredTextfield in place.
                    if (dp.ColoredTextfield == true)
                    {
                        ColoredTextfield = dp.ColoredTextfield;
                    }
                    // Goes through the setter, so a changed side also resets m_OverlayOffset to 0
                    // and repaints.
                    IsLinksVomGleis = dp.IsLinksVomGleis;
                }
                else if (this.DataProvider is ESTW.ClientServerInterfaces.ESTWStellwerk.IKsSignalDataprovider)
                {
                    // KS-signal providers carry the Mittelweichen and side flags but no colored
                    // text field.
                    ESTW.ClientServerInterfaces.ESTWStellwerk.IKsSignalDataprovider dp = (ESTW.ClientServerInterfaces.ESTWStellwerk.IKsSignalDataprovider)DataProvider;
                    if (dp.IsMittelweichenStart == true)
                    {
                        m_overlaySize.Height += 16;
                    }
                    IsMittelweichenStart = dp.IsMittelweichenStart;
                    IsLinksVomGleis = dp.IsLinksVomGleis;
                }
            }
        }

        [Browsable(true)]
        [DefaultValue(false)]
        [Category("ESTWDesigner")]
        [Description("Signal ist ein Mittelweichen Startpunkt (default = false)")]
        [DisplayName("MittelweichenStart")]
        [ESTWBrowsable(true)]
        public bool IsMittelweichenStart
        {
            // There is no backing field: the value lives in the provider. With a null provider or
            // one of another type it reads false, and the setter then has no effect.
            get
            {
                if (this.DataProvider is ESTW.ClientServerInterfaces.ESTWStellwerk.IHauptsperrsignalDataprovider)
                {
                    ESTW.ClientServerInterfaces.ESTWStellwerk.IHauptsperrsignalDataprovider dp = (ESTW.ClientServerInterfaces.ESTWStellwerk.IHauptsperrsignalDataprovider)DataProvider;
                    return dp.IsMittelweichenStart;
                }
                else if (this.DataProvider is ESTW.ClientServerInterfaces.ESTWStellwerk.IKsSignalDataprovider)
                {
                    ESTW.ClientServerInterfaces.ESTWStellwerk.IKsSignalDataprovider dp = (ESTW.ClientServerInterfaces.ESTWStellwerk.IKsSignalDataprovider)DataProvider;
                    return dp.IsMittelweichenStart;
                }
                else return false;
            }
            set
            {
                if (this.DataProvider is ESTW.ClientServerInterfaces.ESTWStellwerk.IHauptsperrsignalDataprovider)
                {
                    ESTW.ClientServerInterfaces.ESTWStellwerk.IHauptsperrsignalDataprovider dp = (ESTW.ClientServerInterfaces.ESTWStellwerk.IHauptsperrsignalDataprovider)DataProvider;
                    // Only a real change writes the provider and adjusts the overlay height by
                    // ±16. Starting from 45, the height stays at 45 or 61 as the flag is toggled.
                    if (dp.IsMittelweichenStart != value)
                    {
                        dp.IsMittelweichenStart = value;
                        if (value == true)
                        {
                            m_overlaySize.Height += 16;
                        }
                        else
                        {
                            m_overlaySize.Height -= 16;
                        }
                        if (value == true)
                        {
                            this.Invalidate();
                        }
                        else
                        {
                            this.Invalidate();
                        }
                    }
                }
                else if (this.DataProvider is ESTW.ClientServerInterfaces.ESTWStellwerk.IKsSignalDataprovider)
                {
                    ESTW.ClientServerInterfaces.ESTWStellwerk.IKsSignalDataprovider dp = (ESTW.ClientServerInterfaces.ESTWStellwerk.IKsSignalDataprovider)DataProvider;
                    if (dp.IsMittelweichenStart != value)
                    {
                        dp.IsMittelweichenStart = value;
                        if (value == true)
                        {
                            m_overlaySize.Height += 16;
                        }
                        else
                        {
                            m_overlaySize.Height -= 16;
                        }
                        if (value == true)
                        {
                            this.Invalidate();
                        }
                        else
                        {
                            this.Invalidate();
                        }
                    }
                }
            }
        }

        [Browsable(true)]
        [DefaultValue(false)]
        [Category("ESTWDesigner")]
        [Description("Mittelweichen Startpunkt ist stellbar(default = false)")]
        [DisplayName("MittelweichenStartStellbar")]
        [ESTWBrowsable(true)]
        public bool IsMittelweichenStartStellbar
        {
            // Only consulted when painting the Mittelweichen mark, together with
            // IsMittelweichenStart. It does not change the overlay size.
            get
            {
                return this.m_bIsMittelweichenStartStellbar;
            }
            set
            {
                if (this.m_bIsMittelweichenStartStellbar != value)
                {
                    this.m_bIsMittelweichenStartStellbar = value;
                    this.Invalidate();
                }
            }
        }

        [Browsable(true)]
        [DefaultValue(false)]
        [Category("ESTWDesigner")]
        [Description("Symbol steht links vom Gleis(default = false)")]
        [DisplayName("Symbol links vom Gleis")]
        [ESTWBrowsable(true)]
        public bool IsLinksVomGleis
        {
            get
            {
                return this.m_bIsLinksVomGleis;
            }
            set
            {
                if (this.m_bIsLinksVomGleis != value)
                {
                    this.m_bIsLinksVomGleis = value;
                    // Changing the side clears the vertical overlay shift, so the frame returns to
                    // its unshifted position.
                    this.m_OverlayOffset = 0;
                    this.Invalidate();
                }
            }
        }

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(SelfPositioningServiceState.OFF)]
        [Category("ESTWDesigner")]
        [Description("Selbststellbetrieb/Zuglenkung Zustand (default = SelfPositioningServiceState.OFF)")]
        [DisplayName("Selbststellb. Zuglenkung ein/aus")]
        [ESTWBrowsable(true)]
        public ESTW.ClientServerInterfaces.ESTWStellwerk.SelfPositioningServiceState SelfPositioningService
        {
            get
            {
                return this.m_SelfPositioningServiceState;
            }
            set
            {
                if (this.m_SelfPositioningServiceState != value)
                {
                    this.m_SelfPositioningServiceState = value;
                    // A new state starts in the visible blink phase. Entering INITIOATION, for
                    // example, shows the outline at once instead of waiting for the next blink
                    // tick.
                    this.m_bBlinkState = true;
                    this.Invalidate();
                }
            }
        }

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        [Category("ESTWDesigner")]
        [Description("Sperrung (default = false)")]
        [DisplayName("Signal gesperrt")]
        [ESTWBrowsable(true)]
        public bool SignalLock
        {
            get
            {
                return this.m_bSignalLock;
            }
            set
            {
                if (this.m_bSignalLock != value)
                {
                    this.m_bSignalLock = value;
                    this.Invalidate();
                }
            }
        }

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        [Category("ESTWDesigner")]
        [Description("Farbiges Textfeld anzeigen (default = false)")]
        [DisplayName("Farbiges Textfeld")]
        [ESTWBrowsable(true)]
        public bool ColoredTextfield
        {
            get
            {
                return this.m_bColoredTextfield;
            }
            set
            {
                if (this.m_bColoredTextfield != value)
                {
                    this.m_bColoredTextfield = value;
                    // As with IsHauptsperrsignal, the repaint is suppressed during initialization.
                    if (m_bInitializing == false) this.Invalidate();
                }
            }
        }

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        [Category("ESTWDesigner")]
        [Description("BLÜM Zustand OK ändern (default = false)")]
        [DisplayName("BLÜM Zustand OK")]
        [ESTWBrowsable(true)]
        public bool IsBluemOkZustand
        {
            get
            {
                return this.m_bIsBluemOk;
            }
            set
            {
                if (this.m_bIsBluemOk != value)
                {
                    this.m_bIsBluemOk = value;
                    this.Invalidate();
                }
            }
        }

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        [Category("ESTWDesigner")]
        [Description("Maustreffer Flächen anzeigen (default = false)")]
        [DisplayName("Maustreffer Flächen ein/aus")]
        [ESTWBrowsable(true)]
        public bool ShowHitAreas
        {
            get
            {
                return this.m_bShowHitAreas;
            }
            set
            {
                // Toggles the debug hit-area fills drawn by OnPaint_Texts.
                if (this.m_bShowHitAreas != value)
                {
                    this.m_bShowHitAreas = value;
                    this.Invalidate();
                }
            }
        }

        public bool UseBhaCmd
        {
            get
            {
                return this.m_bUseBhaCmd;
            }
            set
            {
                // Stored without a repaint: the value only matters when ShowContextMenue builds
                // the menu.
                this.m_bUseBhaCmd = value;
            }
        }

        public bool HideBerueSignal
        {
            get
            {
                return this.m_bHideBerueSignal;
            }
            set
            {
                if (this.m_bHideBerueSignal != value)
                {
                    // A change repaints, so the symbol pass runs again and honors the new flag.
                    this.m_bHideBerueSignal = value;
                    this.Invalidate();
                }
            }
        }



        #endregion

        #region Event Handler

        /// <summary>
        /// Event Handler MouseDown (hit test)
        /// </summary>
        /// <param name="sender">sender of the event</param>
        /// <param name="e">object of type MouseEventArgs</param>
        private void ZugstrStartZielOhneSignal_MouseDown(object sender, MouseEventArgs e)
        {
            // Hit test order is text, then symbol, then plus point; the first area containing the
            // click decides. A left click advances the route mode and appends this element's
            // command to the input line. A right click opens the context menu.
            MouseButtons btn = e.Button;                                        //Which Button
            Rectangle hitText = new Rectangle(TextHitOffsetPoint, TextHitSize);                           // hit area of text
            Rectangle hitSymbol = new Rectangle(SymbolHitOffsetPoint, SymbolHitSize);                        // hit area of symbol
            Rectangle hitPlus = new Rectangle(ArrangeRailwayHitOffsetPoint, ArrangeRailwayHitSize);                         // hit area of support point

            Point[] pts = new Point[] { e.Location };
            using (Graphics g = CreateGraphics())
            {
                g.ResetTransform();
                g.TranslateTransform(m_rotationFixPoint.X + Location.X, m_rotationFixPoint.Y + Location.Y);
                g.RotateTransform(m_rotationAngle);
                g.ScaleTransform(m_scaleFactor, m_scaleFactor);

                pts[0] = e.Location;
                // World is the destination and Device the source, so the click point goes through
                // the inverse of the paint transform. With rotation 0, scale 2 and fix point plus
                // Location at (100,50), the point (110,60) becomes (5,5), inside the symbol area.
                g.TransformPoints(CoordinateSpace.World, CoordinateSpace.Device, pts);
            }

            // Either cast may be null. Each non-null provider later contributes its command text
            // to the input line.
            ESTW.ClientServerInterfaces.ESTWStellwerk.IHauptsperrsignalDataprovider hsdp = this.DataProvider as ESTW.ClientServerInterfaces.ESTWStellwerk.IHauptsperrsignalDataprovider;
            ESTW.ClientServerInterfaces.ESTWStellwerk.IKsSignalDataprovider ksdp = this.DataProvider as ESTW.ClientServerInterfaces.ESTWStellwerk.IKsSignalDataprovider;

            // Without both a data provider and a state provider the click is ignored entirely,
            // whichever area it hits.
            if (DataProvider != null && StateProvider != null)
            {
                if (hitText.Contains(pts[0])) // ist der Text gefasst
                {
                    // Mode progression. A first left click sets CompleteRailwayStartpoint (start point), and a
                    // second one adds CompleteRailwayEndpoint (target). In shunting mode (ArrangeRailwayStartpoint),
                    // ArrangeRailwayEndpoint is added instead.
                    if ((StateProvider.GetCurrentContextMenuType() & ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayStartpoint) == ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayStartpoint)
                    {
                        if (btn == MouseButtons.Left)
                        { StateProvider.SetCurrentContextMenuType(StateProvider.GetCurrentContextMenuType() | ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayEndpoint, StateProvider.Monitorbild.MonitorbildIndex); }
                    }
                    else if ((StateProvider.GetCurrentContextMenuType() & ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.ArrangeRailwayStartpoint) == ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.ArrangeRailwayStartpoint)
                    {
                        if (btn == MouseButtons.Left)
                        { StateProvider.SetCurrentContextMenuType(StateProvider.GetCurrentContextMenuType() | ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.ArrangeRailwayEndpoint, StateProvider.Monitorbild.MonitorbildIndex); }
                    }
                    else
                    {
                        if (btn == MouseButtons.Left)
                        { StateProvider.SetCurrentContextMenuType(StateProvider.GetCurrentContextMenuType() | ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayStartpoint, StateProvider.Monitorbild.MonitorbildIndex); }
                    }

                    // A right click changes no mode flags. It only highlights the element and
                    // opens the menu at the click position.
                    if (btn == MouseButtons.Right)
                    {
                        this.ShowSelectState = true;
                        ShowContextMenue(e.Location);
                    }
                    else if (btn == MouseButtons.Left)
                    {
                        // The flags were already advanced above, so the separator test below sees
                        // the new mode. A first click in an empty mode therefore takes the
                        // no-route branch and appends no separator.
                        this.ShowOverlay = true;
                        StateProvider.StoreActivatedOverlay(this);

                        // Train-route target. A non-empty line that does not already end in "-" or
                        // "." gets a "." before the command. With command texts S1 and S2, two
                        // left clicks build "S1" and then "S1.S2".
                        if ((StateProvider.GetCurrentContextMenuType() & ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayEndpoint) == ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayEndpoint)
                        {
                            if (!string.IsNullOrEmpty(StateProvider.InputLine))
                            {
                                if (!StateProvider.InputLine.EndsWith("-") && !StateProvider.InputLine.EndsWith("."))
                                {
                                    StateProvider.InputLine += "."; // Zustand: Fahrstrasse
                                }
                            }
                            OverlayColor = EstwColor.CompleteRailway;
                            StateProvider.OverlayColor = OverlayColor;
                        }
                        else if ((StateProvider.GetCurrentContextMenuType() & ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.ArrangeRailwayEndpoint) == ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.ArrangeRailwayEndpoint)
                        {
                            // Shunting target: the same rule with "-" as separator, giving for
                            // example "S1-S2".
                            if (!string.IsNullOrEmpty(StateProvider.InputLine))
                            {
                                if (!StateProvider.InputLine.EndsWith("-") && !StateProvider.InputLine.EndsWith("."))
                                {
                                    StateProvider.InputLine += "-";
                                }
                            }
                            OverlayColor = EstwColor.ArrangeRailway;
                            StateProvider.OverlayColor = OverlayColor;
                        }
                        else // Zustand: kein Fahrweg
                        {
                            // No route target set yet, so no separator is added. Text and symbol
                            // clicks still color the overlay as a train route.
                            OverlayColor = EstwColor.CompleteRailway;
                            StateProvider.OverlayColor = OverlayColor;
                        }

                        // The command is appended after the separator, never replacing what is
                        // already in the line. Provider commands are the element's EstwStellbefehl
                        // followed by its Stellbefehl.
                        if (hsdp != null)
                        {
                            StateProvider.InputLine += hsdp.EstwStellbefehl + hsdp.Stellbefehl;
                        }

                        if (ksdp != null)
                        {
                            StateProvider.InputLine += ksdp.EstwStellbefehl + ksdp.Stellbefehl;
                        }
                    }
                }
                else if (hitSymbol.Contains(pts[0])) // ist das Rechteck gefasst?
                {
                    // Same mode progression as the text area: an active train or shunting start
                    // gets its target flag, otherwise a train start is set.
                    if ((StateProvider.GetCurrentContextMenuType() & ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayStartpoint) == ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayStartpoint)
                    {
                        if (btn == MouseButtons.Left)
                        { StateProvider.SetCurrentContextMenuType(StateProvider.GetCurrentContextMenuType() | ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayEndpoint, StateProvider.Monitorbild.MonitorbildIndex); }
                    }
                    else if ((StateProvider.GetCurrentContextMenuType() & ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.ArrangeRailwayStartpoint) == ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.ArrangeRailwayStartpoint)
                    {
                        if (btn == MouseButtons.Left)
                        { StateProvider.SetCurrentContextMenuType(StateProvider.GetCurrentContextMenuType() | ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.ArrangeRailwayEndpoint, StateProvider.Monitorbild.MonitorbildIndex); }
                    }
                    else
                    {
                        if (btn == MouseButtons.Left)
                        { StateProvider.SetCurrentContextMenuType(StateProvider.GetCurrentContextMenuType() | ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayStartpoint, StateProvider.Monitorbild.MonitorbildIndex); }
                    }

                    if (btn == MouseButtons.Right)
                    {
                        this.ShowSelectState = true;
                        ShowContextMenue(e.Location);
                    }
                    else if (btn == MouseButtons.Left)
                    {
                        this.ShowOverlay = true;
                        StateProvider.StoreActivatedOverlay(this);

                        if ((StateProvider.GetCurrentContextMenuType() & ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayEndpoint) == ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayEndpoint)
                        {
                            if (!string.IsNullOrEmpty(StateProvider.InputLine))
                            {
                                if (!StateProvider.InputLine.EndsWith("-") && !StateProvider.InputLine.EndsWith("."))
                                {
                                    StateProvider.InputLine += "."; // Zustand: Fahrstrasse
                                }
                            }
                            OverlayColor = EstwColor.CompleteRailway;
                            StateProvider.OverlayColor = OverlayColor;
                        }
                        else if ((StateProvider.GetCurrentContextMenuType() & ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.ArrangeRailwayEndpoint) == ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.ArrangeRailwayEndpoint)
                        {
                            if (!string.IsNullOrEmpty(StateProvider.InputLine))
                            {
                                if (!StateProvider.InputLine.EndsWith("-") && !StateProvider.InputLine.EndsWith("."))
                                {
                                    StateProvider.InputLine += "-";
                                }
                            }
                            OverlayColor = EstwColor.ArrangeRailway;
                            StateProvider.OverlayColor = OverlayColor;
                        }
                        else // Zustand: kein Fahrweg
                        {
                            OverlayColor = EstwColor.CompleteRailway;
                            StateProvider.OverlayColor = OverlayColor;
                        }

                        if (hsdp != null)
                        {
                            StateProvider.InputLine += hsdp.EstwStellbefehl + hsdp.Stellbefehl;
                        }

                        if (ksdp != null)
                        {
                            StateProvider.InputLine += ksdp.EstwStellbefehl + ksdp.Stellbefehl;
                        }
                    }
                }
                else if (hitPlus.Contains(pts[0])) // ist der Pluspunkt gefasst?
                {
                    // The plus area starts a shunting route: with no mode set, a left click starts
                    // ArrangeRailwayStartpoint rather than CompleteRailwayStartpoint. An active mode is continued.
                    if ((StateProvider.GetCurrentContextMenuType() & ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.ArrangeRailwayStartpoint) == ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.ArrangeRailwayStartpoint)
                    {
                        // The shunting mode is tested first here, the reverse of the text and
                        // symbol areas. A click on the plus point continues an open shunting route
                        // in preference to a train route.
                        if (btn == MouseButtons.Left)
                        { StateProvider.SetCurrentContextMenuType(StateProvider.GetCurrentContextMenuType() | ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.ArrangeRailwayEndpoint, StateProvider.Monitorbild.MonitorbildIndex); }
                    }
                    else if ((StateProvider.GetCurrentContextMenuType() & ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayStartpoint) == ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayStartpoint)
                    {
                        if (btn == MouseButtons.Left)
                        { StateProvider.SetCurrentContextMenuType(StateProvider.GetCurrentContextMenuType() | ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayEndpoint, StateProvider.Monitorbild.MonitorbildIndex); }
                    }
                    else
                    {
                        if (btn == MouseButtons.Left)
                        { StateProvider.SetCurrentContextMenuType(StateProvider.GetCurrentContextMenuType() | ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.ArrangeRailwayStartpoint, StateProvider.Monitorbild.MonitorbildIndex); }
                    }

                    if (btn == MouseButtons.Right)
                    {
                        this.ShowSelectState = true;
                        ShowContextMenue(e.Location);
                    }
                    else if (btn == MouseButtons.Left)
                    {
                        this.ShowOverlay = true;
                        StateProvider.StoreActivatedOverlay(this);

                        if ((StateProvider.GetCurrentContextMenuType() & ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayEndpoint) == ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayEndpoint)
                        {
                            if (!string.IsNullOrEmpty(StateProvider.InputLine))
                            {
                                if (!StateProvider.InputLine.EndsWith("-") && !StateProvider.InputLine.EndsWith("."))
                                {
                                    StateProvider.InputLine += "."; // Zustand: Fahrstrasse
                                }
                            }
                            OverlayColor = EstwColor.CompleteRailway;
                            StateProvider.OverlayColor = OverlayColor;
                        }
                        else if ((StateProvider.GetCurrentContextMenuType() & ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.ArrangeRailwayEndpoint) == ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.ArrangeRailwayEndpoint)
                        {
                            if (!string.IsNullOrEmpty(StateProvider.InputLine))
                            {
                                if (!StateProvider.InputLine.EndsWith("-") && !StateProvider.InputLine.EndsWith("."))
                                {
                                    StateProvider.InputLine += "-";
                                }
                            }
                            OverlayColor = EstwColor.ArrangeRailway;
                            StateProvider.OverlayColor = OverlayColor;
                        }
                        else // Zustand: kein Fahrweg
                        {
                            // Unlike the text and symbol areas, a plus-point click with no route
                            // target colors the overlay for shunting, which matches the
                            // ArrangeRailwayStartpoint set above.
                            OverlayColor = EstwColor.ArrangeRailway;
                            StateProvider.OverlayColor = OverlayColor;
                        }

                        if (hsdp != null)
                        {
                            StateProvider.InputLine += hsdp.EstwStellbefehl + hsdp.Stellbefehl;
                        }

                        if (ksdp != null)
                        {
                            StateProvider.InputLine += ksdp.EstwStellbefehl + ksdp.Stellbefehl;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the context menu from scratch and shows it. Only elements whose provider is an
        /// IHauptsperrsignalDataprovider get a menu. The entries depend on the route-mode flags,
        /// whether the input line is empty, the monitor picture type and the provider's abilities.
        /// </summary>
        private void ShowContextMenue(Point pt)
        {
            if (this.DataProvider is ESTW.ClientServerInterfaces.ESTWStellwerk.IHauptsperrsignalDataprovider &&
                StateProvider != null)
            {
                ESTW.ClientServerInterfaces.ESTWStellwerk.IHauptsperrsignalDataprovider dp = (ESTW.ClientServerInterfaces.ESTWStellwerk.IHauptsperrsignalDataprovider)DataProvider; // Cast

                // Clearing first keeps the reused menu from collecting entries of earlier right
                // clicks.
                m_menu.Items.Clear(); // ContextMenu leeren
                // Defines the event handler for the closing of the context menu
                m_menu.Closed += new ToolStripDropDownClosedEventHandler(this.OnContextmenueClosed);
                // ContextMenuStrip mit Eintraegen fuellen
                ToolStripItem tsi = m_menu.Items.Add(dp.EstwStellbefehl + dp.Stellbefehl, null, this.OnContextmenueClick);
                // First entry is always the element's own command, shaded darker. Clicking it
                // appends the command to the input line the same way a left click does.
                tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                tsi.BackColor = Color.DarkGray;
                tsi.ToolTipText = "Stellbefehl";

                // True while no route input is in progress. That is: train route mode without
                // CompleteRailwayEndpoint set yet, or shunting mode without ArrangeRailwayEndpoint set yet, or no mode at
                // all (None). Single-element commands such as HaGT, FA or ZLA are only offered in
                // this state.
                bool isEinzelkommaoModus = (((StateProvider.GetCurrentContextMenuType() & ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayEndpoint) != ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayEndpoint &&
                                             (StateProvider.GetCurrentContextMenuType() & ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayStartpoint) == ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayStartpoint) ||
                                            ((StateProvider.GetCurrentContextMenuType() & ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.ArrangeRailwayEndpoint) != ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.ArrangeRailwayEndpoint &&
                                             (StateProvider.GetCurrentContextMenuType() & ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.ArrangeRailwayStartpoint) == ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.ArrangeRailwayStartpoint) ||
                                             (StateProvider.GetCurrentContextMenuType() == ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.None));

                // True once a route has a start, meaning the second flag of a mode is set: CompleteRailwayEndpoint
                // with CompleteRailwayStartpoint, or ArrangeRailwayEndpoint with ArrangeRailwayStartpoint. Route modifiers (F, S,
                // MW, U-Weg) are only offered in this state.
                bool isRouteInput = ((StateProvider.GetCurrentContextMenuType() & ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayEndpoint) == ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayEndpoint &&
                                     (StateProvider.GetCurrentContextMenuType() & ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayStartpoint) == ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayStartpoint) ||
                                    ((StateProvider.GetCurrentContextMenuType() & ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.ArrangeRailwayEndpoint) == ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.ArrangeRailwayEndpoint &&
                                     (StateProvider.GetCurrentContextMenuType() & ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.ArrangeRailwayStartpoint) == ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.ArrangeRailwayStartpoint);

                // Single-element commands require an empty input line as well as the
                // single-command mode, so they cannot be mixed into a route being entered.
                if (isEinzelkommaoModus == true && string.IsNullOrEmpty(StateProvider.InputLine))
                {
                    tsi = m_menu.Items.Add("HaGT", null, this.OnContextmenueClick);
                    tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    tsi.BackColor = Color.LightGray;
                    tsi.ToolTipText = "Signal auf Halt stellen";

                    // Separator line with no click handler, placed after HaGT.
                    tsi = m_menu.Items.Add("-", null, (EventHandler)null);
                }

                // "R" is offered whenever any train-route flag is set, to turn the current input
                // into a shunting route. "Z" below does the reverse for shunting flags.
                if ((StateProvider.GetCurrentContextMenuType() & ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayEndpoint) == ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayEndpoint ||
                    (StateProvider.GetCurrentContextMenuType() & ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayStartpoint) == ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayStartpoint)
                {
                    tsi = m_menu.Items.Add("R", null, this.OnContextmenueClick);
                    tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    tsi.BackColor = Color.LightGray;
                    tsi.ToolTipText = "Umschalten auf Rangierstraße";
                }
                if ((StateProvider.GetCurrentContextMenuType() & ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.ArrangeRailwayEndpoint) == ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.ArrangeRailwayEndpoint ||
                    (StateProvider.GetCurrentContextMenuType() & ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.ArrangeRailwayStartpoint) == ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.ArrangeRailwayStartpoint)
                {
                    tsi = m_menu.Items.Add("Z", null, this.OnContextmenueClick);
                    tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    tsi.BackColor = Color.LightGray;
                    tsi.ToolTipText = "Umschalten auf Zugstraße";
                }

                // FPÜ commands appear only on the range-overview monitor picture, with an empty
                // input line in single-command mode. BHU is added only when UseBhaCmd is set.
                if (StateProvider.Monitorbild.MonitorBildType == MonitorBildType.RangeOverview && isEinzelkommaoModus == true &&
                    string.IsNullOrEmpty(StateProvider.InputLine))
                {
                    ToolStripMenuItem tsmi = (ToolStripMenuItem)m_menu.Items.Add("FPÜ");
                    tsmi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    tsmi.BackColor = Color.LightGray;
                    tsmi.ToolTipText = "Fahrstraßenprüfung- und Überwachung";

                    tsi = tsmi.DropDownItems.Add("GHU", null, this.OnContextmenueClick);
                    tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    tsi.BackColor = Color.LightGray;
                    tsi.ToolTipText = "gestörte Gleisfreimeldung hilfsweise umgehen";

                    tsi = tsmi.DropDownItems.Add("THU", null, this.OnContextmenueClick);
                    tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    tsi.BackColor = Color.LightGray;
                    tsi.ToolTipText = "gestörte technische Einrichtung im Fahrweg hilfsweise umgehen";

                    tsi = tsmi.DropDownItems.Add("FHU", null, this.OnContextmenueClick);
                    tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    tsi.BackColor = Color.LightGray;
                    tsi.ToolTipText = "gestörte Flankenschutz Einrichtung hilfsweise umgehen";

                    if (UseBhaCmd)
                    {
                        tsi = tsmi.DropDownItems.Add("BHU", null, this.OnContextmenueClick);
                        tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        tsi.BackColor = Color.LightGray;
                        tsi.ToolTipText = "gestörte Block Einrichtung hilfsweise umgehen";
                    }

                }
                // Overlap-path selection requires provider support, non-empty input and a complete
                // train route with both flags. Shunting routes never get this submenu.
                if (StateProvider.SupportDWege && !string.IsNullOrEmpty(StateProvider.InputLine) &&
                    (StateProvider.GetCurrentContextMenuType() & ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayEndpoint) == ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayEndpoint &&
                    (StateProvider.GetCurrentContextMenuType() & ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayStartpoint) == ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayStartpoint)
                {
                    string[] sawantedRoutes = StateProvider.DWege;
                    string az = StateProvider.FahrstrasseStellbefehl;
                    // Without a list of candidates or a current route command, the submenu is left
                    // out entirely.
                    if (sawantedRoutes != null && sawantedRoutes.Length > 0 && !string.IsNullOrEmpty(az))
                    {
                        ToolStripMenuItem tsmi = (ToolStripMenuItem)m_menu.Items.Add("D-Weg");
                        tsmi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        tsmi.BackColor = Color.LightGray;
                        tsmi.ToolTipText = "Durchrutschwege Auswahl";

                        // Header item with no click handler, showing the route command under its
                        // title. Clicking it does nothing.
                        tsi = tsmi.DropDownItems.Add("D-Wege\r\n" + az, null, null);
                        tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        tsi.BackColor = Color.DarkGray;
                        tsi.ToolTipText = "Durchrutschwege Auswahl";

                        foreach (string s in sawantedRoutes)
                        {
                            // Entries that are null, empty or one character long are skipped. Each
                            // remaining entry becomes a clickable item whose text is written
                            // behind "#" in the input line.
                            if (!string.IsNullOrEmpty(s) && s.Length > 1)
                            {
                                tsi = tsmi.DropDownItems.Add(s.Substring(0), null, this.OnDWegmenueClick);
                                tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                                tsi.BackColor = Color.LightGray;
                            }
                        }
                    }
                }
                // Bypass routes are offered for either route kind once isRouteInput holds and the
                // line is not empty. "Regelfahrweg" lets the StateProvider remove a chosen bypass
                // again.
                if (StateProvider.SupportUWege && !string.IsNullOrEmpty(StateProvider.InputLine) && isRouteInput)
                {
                    string[] sawantedRoutes = StateProvider.UWege;
                    string az = StateProvider.FahrstrasseStellbefehl;
                    if (sawantedRoutes != null && sawantedRoutes.Length > 0 && !string.IsNullOrEmpty(az))
                    {
                        ToolStripMenuItem tsmi = (ToolStripMenuItem)m_menu.Items.Add("U-Weg");
                        tsmi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        tsmi.BackColor = Color.LightGray;
                        tsmi.ToolTipText = "Umfahrstraßen Auswahl";

                        tsi = tsmi.DropDownItems.Add("U-Wege\r\n" + az, null, null);
                        tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        tsi.BackColor = Color.DarkGray;
                        tsi.ToolTipText = "Umfahrstraßen Auswahl";

                        tsi = tsmi.DropDownItems.Add("Regelfahrweg", null, this.OnUWegRegelmenueClick);
                        tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        tsi.BackColor = Color.LightGray;

                        foreach (string s in sawantedRoutes)
                        {
                            if (!string.IsNullOrEmpty(s) && s.Length > 1)
                            {
                                tsi = tsmi.DropDownItems.Add(s, null, this.OnUWegmenueClick);
                                tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                                tsi.BackColor = Color.LightGray;
                            }
                        }
                    }
                }

                // The ZL/SB submenu exists only if the provider supports at least one of the two
                // modes. ZLE and SBE, which switch a mode on, are limited to the range-overview
                // picture; the switch-off and Dispo-Halt entries are not.
                if (isEinzelkommaoModus == true &&
                    string.IsNullOrEmpty(StateProvider.InputLine))
                {
                    if (dp.SupportZl == true || dp.SupportSb == true)
                    {
                        ToolStripMenuItem tsmi = (ToolStripMenuItem)m_menu.Items.Add("ZL/SB");
                        tsmi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        tsmi.BackColor = Color.LightGray;
                        tsmi.ToolTipText = "Zuglenkung/Selbststellbetrieb";

                        if (dp.SupportZl == true)
                        {
                            tsi = tsmi.DropDownItems.Add("ZLA", null, this.OnContextmenueClick);
                            tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            tsi.BackColor = Color.LightGray;
                            tsi.ToolTipText = "Zuglenkung ausschalten";

                            if (StateProvider.Monitorbild.MonitorBildType == MonitorBildType.RangeOverview)
                            {
                                tsi = tsmi.DropDownItems.Add("ZLE", null, this.OnContextmenueClick);
                                tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                                tsi.BackColor = Color.LightGray;
                                tsi.ToolTipText = "Zuglenkung einschalten";
                            }
                            tsi = tsmi.DropDownItems.Add("DHE", null, this.OnContextmenueClick);
                            tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            tsi.BackColor = Color.LightGray;
                            tsi.ToolTipText = "Dispo-Halt eingeben";

                            tsi = tsmi.DropDownItems.Add("DHL", null, this.OnContextmenueClick);
                            tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            tsi.BackColor = Color.LightGray;
                            tsi.ToolTipText = "Dispo-Halt löschen";
                        }
                        if (dp.SupportSb == true)
                        {
                            tsi = tsmi.DropDownItems.Add("SBA", null, this.OnContextmenueClick);
                            tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            tsi.BackColor = Color.LightGray;
                            tsi.ToolTipText = "Selbststellbetrieb ausschalten";

                            if (StateProvider.Monitorbild.MonitorBildType == MonitorBildType.RangeOverview)
                            {
                                tsi = tsmi.DropDownItems.Add("SBE", null, this.OnContextmenueClick);
                                tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                                tsi.BackColor = Color.LightGray;
                                tsi.ToolTipText = "Selbststellbetrieb einschalten";
                            }
                        }
                    }
                }
                // Mittelweichen modifiers appear only for a Mittelweichen start while a route is
                // being entered. Like F, S and FS, they go through OnFahrwegZusatzmenueClick.
                if (IsMittelweichenStart && !string.IsNullOrEmpty(StateProvider.InputLine) && isRouteInput)
                {
                    ToolStripMenuItem tsmi = (ToolStripMenuItem)m_menu.Items.Add("MW");
                    tsmi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    tsmi.BackColor = Color.LightGray;
                    tsmi.ToolTipText = "Mittelweichenteilfahrstraße \r\n(Zielpunkt ist Zugstraßen Startpunkt)";

                    tsi = tsmi.DropDownItems.Add("M", null, this.OnFahrwegZusatzmenueClick);
                    tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    tsi.BackColor = Color.LightGray;
                    tsi.ToolTipText = "Mittelweichenteilfahrstraße \r\n(Zielpunkt ist Zugstraßen Startpunkt)";

                    tsi = tsmi.DropDownItems.Add("FM", null, this.OnFahrwegZusatzmenueClick);
                    tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    tsi.BackColor = Color.LightGray;
                    tsi.ToolTipText = "Fahrt ohne Oberleitung und \r\nMittelweichenteilfahrstraße";

                    tsi = tsmi.DropDownItems.Add("MS", null, this.OnFahrwegZusatzmenueClick);
                    tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    tsi.BackColor = Color.LightGray;
                    tsi.ToolTipText = "Mittelweichenteilfahrstraße und \r\nSperrumgehung für Befahrsperre";

                    tsi = tsmi.DropDownItems.Add("FMS", null, this.OnFahrwegZusatzmenueClick);
                    tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    tsi.BackColor = Color.LightGray;
                    tsi.ToolTipText = "Fahrt ohne Oberleitung und \r\nMittelweichenteilfahrstraße und \r\nSperrumgehung für Befahrsperre";
                }

                // "Andere" is created lazily by whichever of the following blocks first needs it.
                // That is why each block repeats the null check, and why the submenu appears at
                // most once.
                ToolStripMenuItem tsmiAndere = null;

                // The F, S and FS modifiers share one condition: non-empty input during route
                // input.
                if (!string.IsNullOrEmpty(StateProvider.InputLine) && isRouteInput)
                {
                    if (tsmiAndere == null)
                    {
                        tsmiAndere = (ToolStripMenuItem)m_menu.Items.Add("Andere");
                        tsmiAndere.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        tsmiAndere.BackColor = Color.LightGray;
                        tsmiAndere.ToolTipText = "Andere Befehle";
                    }

                    tsi = tsmiAndere.DropDownItems.Add("F", null, this.OnFahrwegZusatzmenueClick);
                    tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    tsi.BackColor = Color.LightGray;
                    tsi.ToolTipText = "Fahrt ohne Oberleitung";
                }
                if (!string.IsNullOrEmpty(StateProvider.InputLine) && isRouteInput)
                {
                    if (tsmiAndere == null)
                    {
                        tsmiAndere = (ToolStripMenuItem)m_menu.Items.Add("Andere");
                        tsmiAndere.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        tsmiAndere.BackColor = Color.LightGray;
                        tsmiAndere.ToolTipText = "Andere Befehle";
                    }

                    tsi = tsmiAndere.DropDownItems.Add("S", null, this.OnFahrwegZusatzmenueClick);
                    tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    tsi.BackColor = Color.LightGray;
                    tsi.ToolTipText = "Sperrumgehung für Befahrsperre";
                }
                if (!string.IsNullOrEmpty(StateProvider.InputLine) && isRouteInput)
                {
                    if (tsmiAndere == null)
                    {
                        tsmiAndere = (ToolStripMenuItem)m_menu.Items.Add("Andere");
                        tsmiAndere.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        tsmiAndere.BackColor = Color.LightGray;
                        tsmiAndere.ToolTipText = "Andere Befehle";
                    }

                    tsi = tsmiAndere.DropDownItems.Add("FS", null, this.OnFahrwegZusatzmenueClick);
                    tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    tsi.BackColor = Color.LightGray;
                    tsi.ToolTipText = "Fahrt ohne Oberleitung und Sperrumgehung für Befahrsperre";
                }


                // Single-element entries of "Andere" appear under the same empty-line,
                // single-command rule as HaGT. BHA replaces FHA when UseBhaCmd is set, on the
                // range-overview picture only.
                if (isEinzelkommaoModus == true &&
                    string.IsNullOrEmpty(StateProvider.InputLine))
                {
                    if (tsmiAndere == null)
                    {
                        tsmiAndere = (ToolStripMenuItem)m_menu.Items.Add("Andere");
                        tsmiAndere.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        tsmiAndere.BackColor = Color.LightGray;
                        tsmiAndere.ToolTipText = "Andere Befehle";
                    }

                    tsi = tsmiAndere.DropDownItems.Add("FA", null, this.OnContextmenueClick);
                    tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    tsi.BackColor = Color.LightGray;
                    tsi.ToolTipText = "Fahrstraße ohne Festlegung auflösen";

                    if (StateProvider.Monitorbild.MonitorBildType == MonitorBildType.RangeOverview)
                    {
                        if (UseBhaCmd)
                        {
                            tsi = tsmiAndere.DropDownItems.Add("BHA", null, this.OnContextmenueClick);
                            tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            tsi.BackColor = Color.LightGray;
                            tsi.ToolTipText = "Blockabschnitt hilfsauflösen";
                        }
                        else
                        {
                            tsi = tsmiAndere.DropDownItems.Add("FHA", null, this.OnContextmenueClick);
                            tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            tsi.BackColor = Color.LightGray;
                            tsi.ToolTipText = "Fahrstraße hilfsauflösen";
                        }

                    }
                    if (StateProvider.Monitorbild.MonitorBildType == MonitorBildType.RangeOverview)
                    {
                        tsi = tsmiAndere.DropDownItems.Add("FAE", null, this.OnContextmenueClick);
                        tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        tsi.BackColor = Color.LightGray;
                        tsi.ToolTipText = "Fahrstraße Einzelelement ohne Festlegung auflösen";

                        tsi = tsmiAndere.DropDownItems.Add("FHAE", null, this.OnContextmenueClick);
                        tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        tsi.BackColor = Color.LightGray;
                        tsi.ToolTipText = "Fahrstraße Einzelelement hilfsauflösen";
                    }
                    // BG, DA and DHA are offered only in train-start mode without a target, or
                    // with no mode at all. A pending shunting start excludes them.
                    if (((StateProvider.GetCurrentContextMenuType() & ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayEndpoint) != ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayEndpoint &&
                        (StateProvider.GetCurrentContextMenuType() & ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayStartpoint) == ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayStartpoint) ||
                        StateProvider.GetCurrentContextMenuType() == ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.None)
                    {
                        // The signal type decides: a central block signal gets nothing here, an
                        // automatic block signal gets BG on the range overview, and any other
                        // signal gets DA, plus DHA on the range overview, when it may be a
                        // train-route target.
                        if (dp.IsZentralBlocksignal == true)
                        {
                            //do nothing
                        }
                        else if (dp.IsSelbstBlocksignal == true)
                        {
                            if (StateProvider.Monitorbild.MonitorBildType == MonitorBildType.RangeOverview)
                            {
                                tsi = tsmiAndere.DropDownItems.Add("BG", null, this.OnContextmenueClick);
                                tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                                tsi.BackColor = Color.LightGray;
                                tsi.ToolTipText = "Block in Grundstellung schalten";
                            }

                        }
                        else
                        {
                            if (dp.IsZugstrasseZielAllowed == true)
                            {
                                tsi = tsmiAndere.DropDownItems.Add("DA", null, this.OnContextmenueClick);
                                tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                                tsi.BackColor = Color.LightGray;
                                tsi.ToolTipText = "Durchrutschweg auflösen";
                                if (StateProvider.Monitorbild.MonitorBildType == MonitorBildType.RangeOverview)
                                {
                                    tsi = tsmiAndere.DropDownItems.Add("DHA", null, this.OnContextmenueClick);
                                    tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                                    tsi.BackColor = Color.LightGray;
                                    tsi.ToolTipText = "Durchrutschweg hilfsauflösen";
                                }
                            }
                        }

                    }
                }
                // Shown relative to the layer control, and the StateProvider is told a menu is
                // open. OnContextmenueClosed clears that flag again.
                m_menu.Show(m_layerControl, pt);
                StateProvider.ContextMenuVisible = true;
            }
        }

        /// <summary>
        /// Replaces any route modifier in the input line with the chosen one, placing it in front
        /// followed by a comma.
        /// </summary>
        private void OnFahrwegZusatzmenueClick(object sender, EventArgs e)
        {
            if (sender is ToolStripDropDownItem)
            {
                ToolStripDropDownItem tsmi = (ToolStripDropDownItem)sender;
                // Longer modifiers are removed before their suffixes. Removing "S," first from
                // "FMS,S1" would leave "FMS1" with a fragment behind. Replace also acts on matches
                // anywhere in the line, not only at its start.
                string restbefehl = StateProvider.InputLine.Replace("FMS,", "");
                restbefehl = restbefehl.Replace("FM,", "");
                restbefehl = restbefehl.Replace("MS,", "");
                restbefehl = restbefehl.Replace("M,", "");
                restbefehl = restbefehl.Replace("F,", "");
                restbefehl = restbefehl.Replace("FS,", "");
                restbefehl = restbefehl.Replace("S,", "");
                // For example, "FM,S1.S2" with S chosen becomes "S1.S2" after stripping, and then
                // "S,S1.S2".
                StateProvider.InputLine = tsmi.Text + "," + restbefehl;
            }
        }

        /// <summary>
        /// The StateProvider removes the bypass part itself, restoring the regular route.
        /// </summary>
        private void OnUWegRegelmenueClick(object sender, EventArgs e)
        {
            StateProvider.RemoveUWegFromInputLine();
        }

        /// <summary>
        /// Rebuilds the line from three parts: the current modifier prefix, the chosen bypass text,
        /// and everything from the first "#" onward. For example, "F,S1.S2#D1" with U3 chosen
        /// becomes "F,U3#D1".
        /// </summary>
        private void OnUWegmenueClick(object sender, EventArgs e)
        {
            if (sender is ToolStripDropDownItem)
            {
                ToolStripDropDownItem tsmi = (ToolStripDropDownItem)sender;
                string nurRoute = "";
                // The text from "#" on is the overlap-path choice. It is kept so that picking a
                // bypass does not discard it.
                int index = StateProvider.InputLine.IndexOf("#");
                if (index >= 0)
                {
                    nurRoute = StateProvider.InputLine.Substring(index);
                }
                // The route body between prefix and "#" is replaced entirely by the menu item
                // text.
                string befehlNurZusatz = GetZusatz(StateProvider.InputLine);
                StateProvider.InputLine = befehlNurZusatz + tsmi.Text + nurRoute;
            }
        }

        /// <summary>
        /// Returns the recognized modifier prefix, including its comma, or an empty string for a
        /// null or empty line or one without a known prefix.
        /// </summary>
        private string GetZusatz(string line)
        {
            string zusatzLine = "";
            if (!string.IsNullOrEmpty(line))
            {
                if (line.StartsWith("FMS,"))
                {
                    zusatzLine = "FMS,";
                }
                else if (line.StartsWith("FM,"))
                {
                    zusatzLine = "FM,";
                }
                else if (line.StartsWith("MS,"))
                {
                    zusatzLine = "MS,";
                }
                else if (line.StartsWith("FS,"))
                {
                    zusatzLine = "FS,";
                }
                else if (line.StartsWith("F,"))
                {
                    zusatzLine = "F,";
                }
                else if (line.StartsWith("M,"))
                {
                    zusatzLine = "M,";
                }
                else if (line.StartsWith("S,"))
                {
                    zusatzLine = "S,";
                }
            }
            return zusatzLine;
        }

        /// <summary>
        /// Sets the overlap path: everything from the first "#" is replaced by "#" and the chosen
        /// entry, or the suffix is appended when there is none. For example, "S1.S2" becomes
        /// "S1.S2#D1", and choosing D2 next gives "S1.S2#D2".
        /// </summary>
        private void OnDWegmenueClick(object sender, EventArgs e)
        {
            if (sender is ToolStripDropDownItem)
            {
                ToolStripDropDownItem tsmi = (ToolStripDropDownItem)sender;
                string eingabebefehl;
                int index = StateProvider.InputLine.IndexOf("#");
                if (index < 0)
                {
                    eingabebefehl = StateProvider.InputLine;
                }
                else
                {
                    eingabebefehl = StateProvider.InputLine.Substring(0, index);
                }
                StateProvider.InputLine = eingabebefehl + "#" + tsmi.Text;
            }
        }

        /// <summary>
        /// Event Handler Menuitem Click
        /// </summary>
        /// <param name="sender">sender of the event</param>
        /// <param name="args">object of type EventArgs</param>
        private void OnContextmenueClick(object sender, EventArgs args)
        {
            // A direct cast is enough, because ShowContextMenue only builds menus, and so only
            // registers this handler, for IHauptsperrsignalDataprovider elements.
            ESTW.ClientServerInterfaces.ESTWStellwerk.IHauptsperrsignalDataprovider dp = (ESTW.ClientServerInterfaces.ESTWStellwerk.IHauptsperrsignalDataprovider)DataProvider;// Cast
            if (sender is ToolStripDropDownItem)
            {
                ToolStripDropDownItem tsmi = (ToolStripDropDownItem)sender;
                // The element's own command entry. It follows the same separator rule as a left
                // click, "." for a train target and "-" for a shunting target, but it does not
                // change the mode flags or the overlay.
                if (tsmi.Text == dp.EstwStellbefehl + dp.Stellbefehl)
                {
                    if ((StateProvider.GetCurrentContextMenuType() & ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayEndpoint) == ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayEndpoint)
                    {
                        if (!string.IsNullOrEmpty(StateProvider.InputLine))
                        {
                            if (!StateProvider.InputLine.EndsWith("-") && !StateProvider.InputLine.EndsWith("."))
                            {
                                StateProvider.InputLine += ".";
                            }
                        }
                    }
                    else if ((StateProvider.GetCurrentContextMenuType() & ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.ArrangeRailwayEndpoint) == ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.ArrangeRailwayEndpoint)
                    {
                        if (!string.IsNullOrEmpty(StateProvider.InputLine))
                        {
                            if (!StateProvider.InputLine.EndsWith("-") && !StateProvider.InputLine.EndsWith("."))
                            {
                                StateProvider.InputLine += "-";
                            }
                        }
                    }
                    StateProvider.InputLine += dp.EstwStellbefehl + dp.Stellbefehl;
                }
                else if (tsmi.Text == "HaGT")
                {
                    // Single-element commands replace the whole input line with the command word,
                    // a comma and the element command. For example, HaGT on an element with
                    // command S1 gives "HaGT,S1".
                    StateProvider.InputLine = "HaGT," + dp.EstwStellbefehl + dp.Stellbefehl;
                }
                else if (tsmi.Text == "R")
                {
                    // Converts an active train route into a shunting route: overlays are
                    // recolored, the train flags are cleared and the shunting flags set, keeping
                    // whether a target had already been chosen.
                    StateProvider.ChangeOverlayColorOfAllControls(EstwColor.ArrangeRailway);
                    // The target flag is read before the train flags are cleared. Otherwise the
                    // information whether to set ArrangeRailwayEndpoint below would be lost.
                    bool blfa = ((StateProvider.GetCurrentContextMenuType() & ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayEndpoint) == ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayEndpoint);
                    StateProvider.DeactivateOnlyRoadControls();

                    StateProvider.SetCurrentContextMenuType(StateProvider.GetCurrentContextMenuType() & ~ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayEndpoint, StateProvider.Monitorbild.MonitorbildIndex);
                    StateProvider.SetCurrentContextMenuType(StateProvider.GetCurrentContextMenuType() & ~ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayStartpoint, StateProvider.Monitorbild.MonitorbildIndex);
                    StateProvider.OverlayColor = EstwColor.ArrangeRailway;
                    // Every "." in the line becomes "-", for example "S1.S2" becomes "S1-S2", so
                    // the separators match the new route kind.
                    StateProvider.InputLine = StateProvider.InputLine.Replace(".", "-");

                    // The shunting start flag is always set. The target flag is set only if the
                    // train route already had one, which mirrors the earlier progression.
                    StateProvider.SetCurrentContextMenuType(StateProvider.GetCurrentContextMenuType() | ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.ArrangeRailwayStartpoint, StateProvider.Monitorbild.MonitorbildIndex);
                    if (blfa == true)
                    {
                        StateProvider.SetCurrentContextMenuType(StateProvider.GetCurrentContextMenuType() | ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.ArrangeRailwayEndpoint, StateProvider.Monitorbild.MonitorbildIndex);
                    }
                }
                else if (tsmi.Text == "Z")
                {
                    // Reverse of "R": shunting flags are swapped for train flags, overlays are
                    // colored CompleteRailway, and every "-" in the line becomes ".".
                    StateProvider.ChangeOverlayColorOfAllControls(EstwColor.CompleteRailway);
                    bool bzoa = ((StateProvider.GetCurrentContextMenuType() & ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.ArrangeRailwayEndpoint) == ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.ArrangeRailwayEndpoint);
                    StateProvider.DeactivateOnlyRoadControls();

                    StateProvider.SetCurrentContextMenuType(StateProvider.GetCurrentContextMenuType() & ~ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.ArrangeRailwayEndpoint, StateProvider.Monitorbild.MonitorbildIndex);
                    StateProvider.SetCurrentContextMenuType(StateProvider.GetCurrentContextMenuType() & ~ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.ArrangeRailwayStartpoint, StateProvider.Monitorbild.MonitorbildIndex);
                    StateProvider.OverlayColor = EstwColor.CompleteRailway;
                    StateProvider.InputLine = StateProvider.InputLine.Replace("-", ".");

                    StateProvider.SetCurrentContextMenuType(StateProvider.GetCurrentContextMenuType() | ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayStartpoint, StateProvider.Monitorbild.MonitorbildIndex);
                    if (bzoa == true)
                    {
                        StateProvider.SetCurrentContextMenuType(StateProvider.GetCurrentContextMenuType() | ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayEndpoint, StateProvider.Monitorbild.MonitorbildIndex);
                    }
                }
                else if (tsmi.Text == "BHU")
                {
                    // Remaining commands follow the HaGT pattern and overwrite any earlier input.
                    StateProvider.InputLine = "BHU," + dp.EstwStellbefehl + dp.Stellbefehl;
                }
                else if (tsmi.Text == "GHU")
                {
                    StateProvider.InputLine = "GHU," + dp.EstwStellbefehl + dp.Stellbefehl;
                }
                else if (tsmi.Text == "THU")
                {
                    StateProvider.InputLine = "THU," + dp.EstwStellbefehl + dp.Stellbefehl;
                }
                else if (tsmi.Text == "FHU")
                {
                    StateProvider.InputLine = "FHU," + dp.EstwStellbefehl + dp.Stellbefehl;
                }
                else if (tsmi.Text == "ZLA")
                {
                    StateProvider.InputLine = "ZLA," + dp.EstwStellbefehl + dp.Stellbefehl;
                }
                else if (tsmi.Text == "ZLE")
                {
                    StateProvider.InputLine = "ZLE," + dp.EstwStellbefehl + dp.Stellbefehl;
                }
                else if (tsmi.Text == "DHE")
                {
                    StateProvider.InputLine = "DHE," + dp.EstwStellbefehl + dp.Stellbefehl;
                }
                else if (tsmi.Text == "DHL")
                {
                    StateProvider.InputLine = "DHL," + dp.EstwStellbefehl + dp.Stellbefehl;
                }
                else if (tsmi.Text == "SBA")
                {
                    StateProvider.InputLine = "SBA," + dp.EstwStellbefehl + dp.Stellbefehl;
                }
                else if (tsmi.Text == "SBE")
                {
                    StateProvider.InputLine = "SBE," + dp.EstwStellbefehl + dp.Stellbefehl;
                }
                else if (tsmi.Text == "FA")
                {
                    StateProvider.InputLine = "FA," + dp.EstwStellbefehl + dp.Stellbefehl;
                }
                else if (tsmi.Text == "FHA")
                {
                    StateProvider.InputLine = "FHA," + dp.EstwStellbefehl + dp.Stellbefehl;
                }
                else if (tsmi.Text == "BHA")
                {
                    StateProvider.InputLine = "BHA," + dp.EstwStellbefehl + dp.Stellbefehl;
                }
                else if (tsmi.Text == "FAE")
                {
                    StateProvider.InputLine = "FAE," + dp.EstwStellbefehl + dp.Stellbefehl;
                }
                else if (tsmi.Text == "FHAE")
                {
                    StateProvider.InputLine = "FHAE," + dp.EstwStellbefehl + dp.Stellbefehl;
                }
                else if (tsmi.Text == "BG")
                {
                    StateProvider.InputLine = "BG," + dp.EstwStellbefehl + dp.Stellbefehl;
                }
                else if (tsmi.Text == "DA")
                {
                    StateProvider.InputLine = "DA," + dp.EstwStellbefehl + dp.Stellbefehl;
                }
                else if (tsmi.Text == "DHA")
                {
                    StateProvider.InputLine = "DHA," + dp.EstwStellbefehl + dp.Stellbefehl;
                }
                // Whichever item was clicked, the select-state highlight is removed afterwards.
                ShowSelectState = false;
            }
        }

        /// <summary>
        /// Event Handler ContextMenu closed 
        /// </summary>
        /// <param name="sender">sender of the event</param>
        /// <param name="args">object of type ToolStripDropDownClosedEventArgs</param>
        private void OnContextmenueClosed(object sender, ToolStripDropDownClosedEventArgs args)
        {
            // Runs however the menu closes, so the StateProvider's menu flag and the highlight are
            // reset even when nothing was chosen.
            StateProvider.ContextMenuVisible = false;
            ShowSelectState = false;
        }
        #endregion

        #region Designer generated code

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden müssen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            // The m_bDisposed guard makes repeated calls harmless. The base is disposed first,
            // then the blink subscription is removed.
            if (!this.m_bDisposed)
            {
                base.Dispose(disposing);
                if (disposing)
                {

                    // Detaching the stored delegate keeps the shared blink event from calling
                    // Invalidate on this control after disposal.
                    if (m_SignalSignBlinkEventHandler != null)
                    {
                        EventBlink -= m_SignalSignBlinkEventHandler;
                        m_SignalSignBlinkEventHandler = null;
                    }
                }
            }
        }

        /// <summary>
        /// Ressourcen der Instanz.
        /// </summary>
        public new void Dispose()
        {
            // Hides the base Dispose. It runs the full dispose path once and then skips
            // finalization.
            if (!m_bDisposed)
            {
                Dispose(true);
                System.GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ZugstrStartZielOhneSignal
            // 
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(ZugstrStartZielOhneSignal_MouseDown);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
