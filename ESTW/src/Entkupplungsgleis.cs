/*
 * Draws and operates one decoupling-track element of the interlocking panel as a Windows Forms
 * control derived from UiBase. The symbol is a filled rectangle with a trapezoid beneath it, and a
 * right-aligned label sits to its left. The three paint methods and the mouse handler all build
 * the same translate, rotate and scale transform from RotationFixPoint, Location, RotationAngle
 * and ScaleFactor, so symbol coordinates, hit areas and mouse tests share one coordinate space.
 * The state properties Switchstate, Verschluss, UsedByCompleteRailway and UsedByArrangeRailway
 * store values and trigger repaints, and colours are chosen from them only at paint time. Clicks
 * on the label or overlay hit area either append the element's command to the state provider's
 * input line or open a context menu whose items write a prefixed command line.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;
using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace ESTW
{
    /// <summary>
    /// The designer attribute lets the element be placed and edited on a design surface, and
    /// Category and Description feed the property grid.
    /// </summary>
    [DesignTimeVisible(true)]
    [Description("Entkupplungsgleis")]
    [Category("Appearance")]
    [Designer(typeof(UiBaseDesigner))]
    public sealed class Entkupplungsgleis : UiBase
    {
        #region Private DynamicProperties
        /// <summary>
        /// Current on or off phase reported by the blink event; Switchstate and GetTextColor reset
        /// it to true, which is the steady "on" phase.
        /// </summary>
        private bool m_bBlinkState = true;
        /// <summary>
        /// When true, OnPaint_Texts subscribes to the shared blink event, and when false it
        /// unsubscribes; GetTextColor sets it back to false on each text paint.
        /// </summary>
        private bool m_bTextBlinking = false;
        /// <summary>
        /// Holds the delegate added to UiBase.EventBlink, so that the exact same instance can be
        /// removed again in OnPaint_Texts or Dispose; null means not subscribed.
        /// </summary>
        private UiBase.BlinkEventHandler m_TextBlinkEventHandler = null;
        /// <summary>
        /// Starts as Undefined, which GetTrapezColor treats like any state other than
        /// Impulsausgabe, giving a white trapezoid.
        /// </summary>
        private SwitchState m_SwitchState = SwitchState.Undefined;
        #endregion
        #region Private Properties
        /// <summary>
        /// Debug aid: when true, OnPaint_Texts hatches the text hit area pink and the overlay hit
        /// area light blue.
        /// </summary>
        private bool m_bShowHitAreas = false;
        /// <summary>
        /// A single menu instance is reused; ShowContextMenue clears and refills its items before
        /// each showing.
        /// </summary>
        private readonly ContextMenuStrip m_menu;
        /// <summary>
        /// Route locking flag; in GetTrapezColor it is the gate that lets the route-usage colours
        /// reach the trapezoid.
        /// </summary>
        private bool m_bVerschluss = false;
        /// <summary>
        /// UsedByCompleteRailway has priority over UsedByArrangeRailway wherever both are checked
        /// in the colour methods.
        /// </summary>
        private bool m_bUsedByCompleteRailway = false;
        private bool m_bUsedByArrangeRailway = false;
        #endregion

        #region public Constructor

        /// <summary>
        /// Sets the base-class geometry in unscaled symbol coordinates: the overlay and
        /// arrange-railway hit box sit over the rectangle symbol at x 34 to 37, while the zero
        /// symbol hit size disables that hit area. The Reset and ShouldSerialize methods below use
        /// the same defaults (36,22 overlay, 0,0 symbol hit), so these values must be kept in step
        /// with them.
        /// </summary>
        public Entkupplungsgleis()
        {
            // Must run before the geometry is set only to wire the MouseDown handler; the handler
            // reads the fields set below, and they are in place before any input can arrive.
            InitializeComponent();
            //Present Option for current Symbol
            m_overlaySize = new Size(36, 22);
            // Offset and size together place the overlay frame at 34..70 by 8..30 in symbol
            // coordinates.
            m_overlayOffsetPoint = new Point(34, 8);
            m_overlayColor = EstwColor.ArrangeRailway;
            m_selectStateSize = new Size(79, 21);
            m_arrangeRailwayHitOffsetPoint = new Point(37, 9);
            m_arrangeRailwayHitSize = new Size(36, 22);
            m_symbolHitOffsetPoint = new Point(0, 0);
            m_symbolHitSize = new Size(0, 0);
            m_menu = new ContextMenuStrip();
        }
        #endregion
        #region Browsable Attributes
        /// <summary>
        /// Hidden from both the standard and the ESTW property browsers and never serialized, so
        /// the designer cannot turn the overlay on.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        [Browsable(false)]
        [ESTWBrowsable(false)]
        public override bool ShowOverlay
        {
            // The getter is fixed at false and the setter discards its value, so base-class code
            // asking for the overlay always gets it switched off.
            get { return false;  }
            set { }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(SwitchState.Undefined)]
        [Category("ESTWDesigner")]
        [Description("Schaltzustand ändern (default = Undefined)")]
        [DisplayName("Schaltzustand")]
        [Browsable(true)]
        [ESTWBrowsable(true)]
        public SwitchState Switchstate
        {
            // Reading has no side effects; writing (below) may reset the blink phase.
            get
            {
                return m_SwitchState;
            }
            set
            {
                // The blink phase is reset to "on" even when the value does not change, so
                // re-setting the same state restarts a blink from the visible phase.
                m_bBlinkState = true;
                if (m_SwitchState != value)
                {
                    m_SwitchState = value;
                    // Both this control and the layer control are invalidated because the symbol
                    // is painted through the layer control's paint handlers, so refreshing only
                    // this control would leave the old colour visible.
                    this.Invalidate();
                    m_layerControl.Invalidate();
                }
            }
        }

        #endregion 

        #region Override Property Handler
        
        /// <summary>
        /// Computes the screen-space bounding box of the symbol area (symbol coordinates 36..76 by
        /// 10..32) and caches it in m_rectSignalSymbol; once non-empty, later calls return the
        /// cache without noticing changes to rotation, scale or location.
        /// </summary>
        public override Rectangle GetRectangleSignalSymbols
        {
            get
            {
                // An empty rectangle means "not yet computed"; if the layer control is disposed
                // the result stays empty and is retried on the next call.
                if (!m_rectSignalSymbol.IsEmpty)
                    return m_rectSignalSymbol;

                Rectangle rect = new Rectangle(0, 0, 0, 0);
                if (!Layercontrol.IsDisposed)
                {
                    // The graphics object is only used to build the transform matrix; Location is
                    // left out here and added after the points are transformed.
                    Graphics graphics = this.Layercontrol.CreateGraphics();
                    graphics.ResetTransform();
                    graphics.TranslateTransform(RotationFixPoint.X, (float)RotationFixPoint.Y);
                    graphics.RotateTransform(RotationAngle);
                    graphics.ScaleTransform(ScaleFactor, ScaleFactor);
                    Matrix transformMatrix = graphics.Transform;
                    graphics.Dispose();
                    // Two diagonals of the same box are transformed: together they are all four
                    // corners, so the union below bounds the rotated box at any angle. Example at
                    // rotation 0, scale 1, fix point 0,0: both pairs normalize to left 36, top 10,
                    // right 76, bottom 32.
                    System.Drawing.Point[] pointArray = new System.Drawing.Point[] { new System.Drawing.Point(36, 10), new System.Drawing.Point(76, 32), new System.Drawing.Point(36, 32), new System.Drawing.Point(76, 10) };
                    transformMatrix.TransformPoints(pointArray);
                      // Rectangle.FromLTRB needs left below right and top below bottom, so the
                      // four branches pick the smaller coordinate of each axis. Example at 180
                      // degrees with fix point 0,0: (36,10) becomes (-36,-10) and (76,32) becomes
                      // (-76,-32), so the last branch yields left -76, top -32, right -36, bottom
                      // -10.
                      if (pointArray[0].X <= pointArray[1].X && pointArray[0].Y <= pointArray[1].Y)
                        rect = Rectangle.FromLTRB(
                            pointArray[0].X, pointArray[0].Y, pointArray[1].X, pointArray[1].Y);
                    else if (pointArray[0].X <= pointArray[1].X && pointArray[0].Y > pointArray[1].Y)
                        rect = Rectangle.FromLTRB(
                            pointArray[0].X, pointArray[1].Y, pointArray[1].X, pointArray[0].Y);
                    else if (pointArray[0].X > pointArray[1].X && pointArray[0].Y <= pointArray[1].Y)
                        rect = Rectangle.FromLTRB(
                            pointArray[1].X, pointArray[0].Y, pointArray[0].X, pointArray[1].Y);
                    else 
                        rect = Rectangle.FromLTRB(
                            pointArray[1].X, pointArray[1].Y, pointArray[0].X, pointArray[0].Y);
                    // Same normalization for the second diagonal, which runs from bottom-left
                    // (36,32) to top-right (76,10).
                    Rectangle rectTmp;
                    if (pointArray[2].X <= pointArray[3].X && pointArray[2].Y <= pointArray[3].Y)
                        rectTmp = Rectangle.FromLTRB(
                            pointArray[2].X, pointArray[2].Y, pointArray[3].X, pointArray[3].Y);
                    else if (pointArray[2].X <= pointArray[3].X && pointArray[2].Y > pointArray[3].Y)
                        rectTmp = Rectangle.FromLTRB(
                            pointArray[2].X, pointArray[3].Y, pointArray[3].X, pointArray[2].Y);
                    else if (pointArray[2].X > pointArray[3].X && pointArray[2].Y <= pointArray[3].Y)
                        rectTmp = Rectangle.FromLTRB(
                            pointArray[3].X, pointArray[2].Y, pointArray[2].X, pointArray[3].Y);
                    else 
                        rectTmp = Rectangle.FromLTRB(
                            pointArray[3].X, pointArray[3].Y, pointArray[2].X, pointArray[2].Y);
                    // The union covers all four transformed corners; only after it is the
                    // control's Location added, turning the result into layer-control coordinates.
                    rect = Rectangle.Union(rect,rectTmp);
                    rect.X += Location.X;
                    rect.Y += Location.Y;

                    
                }
                // Cached even when empty, but an empty cache is ignored by the check at the top,
                // so that case is recomputed next time.
                m_rectSignalSymbol = rect;
                return m_rectSignalSymbol;
            }
        }

        /// <summary>
        /// Same approach as GetRectangleSignalSymbols but for the label area, cached in m_rectText;
        /// one diagonal suffices only as far as the two transformed corners span the box at the
        /// current angle.
        /// </summary>
        public override Rectangle GetRectangleTexts
        {
            get
            {
                if (!m_rectText.IsEmpty)
                    return m_rectText;

                // Stays empty, and is therefore recomputed later, if the layer control is already
                // disposed.
                Rectangle rect = new Rectangle(0, 0, 0, 0);
                if (!Layercontrol.IsDisposed)
                {
                    Graphics graphics = this.Layercontrol.CreateGraphics();
                    graphics.ResetTransform();
                    graphics.TranslateTransform(RotationFixPoint.X, (float)RotationFixPoint.Y);
                    graphics.RotateTransform(RotationAngle);
                    graphics.ScaleTransform(ScaleFactor, ScaleFactor);
                    Matrix transformMatrix = graphics.Transform;
                    graphics.Dispose();
                    // The corners (-29,9) and (34,23) match the widest starting text box of
                    // OnPaint_Texts (X -29, width 63, Y 9, height 14), so the area covers labels
                    // of six or more characters.
                    System.Drawing.Point[] pointArray = new System.Drawing.Point[] { new System.Drawing.Point(-29, 9), new System.Drawing.Point(34, 23) };
                    transformMatrix.TransformPoints(pointArray);
                    // Normalizes the two transformed corners into a left-top-right-bottom
                    // rectangle, as in GetRectangleSignalSymbols.
                    if (pointArray[0].X <= pointArray[1].X && pointArray[0].Y <= pointArray[1].Y)
                        rect = Rectangle.FromLTRB(
                            pointArray[0].X, pointArray[0].Y, pointArray[1].X, pointArray[1].Y);
                    else if (pointArray[0].X <= pointArray[1].X && pointArray[0].Y > pointArray[1].Y)
                        rect = Rectangle.FromLTRB(
                            pointArray[0].X, pointArray[1].Y, pointArray[1].X, pointArray[0].Y);
                    else if (pointArray[0].X > pointArray[1].X && pointArray[0].Y <= pointArray[1].Y)
                        rect = Rectangle.FromLTRB(
                            pointArray[1].X, pointArray[0].Y, pointArray[0].X, pointArray[1].Y);
                    else
                        rect = Rectangle.FromLTRB(
                            pointArray[1].X, pointArray[1].Y, pointArray[0].X, pointArray[0].Y);
                    // The transform excludes Location, so the control's position is added
                    // afterwards.
                    rect.X += Location.X;
                    rect.Y += Location.Y;
                }
                m_rectText = rect;
                return m_rectText;
            }
        }

        /// <summary>
        /// Selection border and connection blocks use the symbol rectangle, so they share its cache
        /// and its staleness.
        /// </summary>
        public override Rectangle GetRectangleObjectSelectionBorderAndConnectionBlocks
        {
            get
            {
                return GetRectangleSignalSymbols;
            }
        }

        /// <summary>
        /// The selection grid area is reported as the symbol rectangle as well, reusing the same
        /// cached value.
        /// </summary>
        public override Rectangle GetRectangleSelectionGrids
        {
            get
            {
                return GetRectangleSignalSymbols;
            }
        }

        /// <summary>
        /// A fixed 200 by 200 box anchored at the control's Location, independent of rotation and
        /// scale.
        /// </summary>
        public override Rectangle GetRectangleOverlayBorders
        {
            get
            {
                return new Rectangle(new System.Drawing.Point(this.Location.X,this.Location.Y), new System.Drawing.Size(200,200));
            }
        }
        #endregion 
        #region Paint_UIElements
        /// <summary>
        /// Paints the rectangle and trapezoid in symbol coordinates; translating by
        /// RotationFixPoint plus Location first, then rotating, then scaling makes the symbol turn
        /// about the fix point and scale around it.
        /// </summary>
        public override void OnPaint_SignalSymbols(object sender, PaintEventArgs eventArgs)
        {
            Graphics graphics = eventArgs.Graphics;

            graphics.ResetTransform();
            graphics.TranslateTransform(RotationFixPoint.X+Location.X, RotationFixPoint.Y+Location.Y);
            graphics.RotateTransform(RotationAngle);
            graphics.ScaleTransform(ScaleFactor, ScaleFactor);
            // Colours are resolved once per paint from the current flags; see the two colour
            // methods below for their priority order.
            EstwColor rechteckcolor = GetRechteckColor();
            EstwColor trapezcolor = GetTrapezColor();
 

            using (SolidBrush dbrushbackgrounddsp = new SolidBrush(rechteckcolor))
            {
                // The bounds are exclusive, so exactly 90 and 270 degrees use the unshifted
                // rectangle; inside that range the rectangle moves one pixel up and left, which
                // after the rotation keeps it aligned with the trapezoid.
                if (RotationAngle>90 && RotationAngle<270)
                    graphics.FillRectangle(dbrushbackgrounddsp, new Rectangle(new System.Drawing.Point(37,10), new System.Drawing.Size(35,10)));
                else
                    graphics.FillRectangle(dbrushbackgrounddsp, new Rectangle(new System.Drawing.Point(38,11), new System.Drawing.Size(35,10)));
            }
            // The polygon lists its first point again at the end; AddPolygon closes the figure in
            // any case, so the closing point adds no extra edge.
            using (GraphicsPath path = new GraphicsPath())
            {
                // Set up the path
                path.AddPolygon(new System.Drawing.Point[] { new Point(42, 21),
                            new Point(68, 21), 
                            new Point(61, 26), 
                            new Point(49, 26), 
                            new Point(42, 21) });

                // Antialiasing is enabled only for the slanted trapezoid edges and restored to
                // None afterwards, so later drawing on the same shared Graphics keeps hard pixel
                // edges.
                using (SolidBrush brush = new SolidBrush(trapezcolor))
                {
                    // Draw and fill the path
                    graphics.SmoothingMode = SmoothingMode.AntiAlias;
                    graphics.FillPath(brush, path);
                    graphics.SmoothingMode = SmoothingMode.None;
                }
            }
        }

        /// <summary>
        /// Trapezoid colour by priority: a solid selection on an element not used by any route
        /// gives black; a locked element gives red on Impulsausgabe, otherwise the full-route
        /// colour, then the shunting-route colour, then white; an unlocked element gives red on
        /// Impulsausgabe, otherwise white. Example: Verschluss true, Switchstate Undefined,
        /// UsedByArrangeRailway true gives ArrangeRailway.
        /// </summary>
        private EstwColor GetTrapezColor()
        {
            
            // A used element is never painted black here even when selected, so its route colour
            // stays visible during selection.
            if (this.ShowSelectState && this.SelectStateBrush == SelectStateBrushType.Solid && 
                !this.UsedByCompleteRailway && 
                !this.UsedByArrangeRailway)
            {
                return EstwColor.BlackColor;
            }
            else if(Verschluss)
            {
                // Impulsausgabe outranks both route colours while locked.
                if(Switchstate == SwitchState.Impulsausgabe)
                    return EstwColor.RedColor;
                else if(UsedByCompleteRailway)
                    return EstwColor.CompleteRailway;
                else if(UsedByArrangeRailway)
                    return EstwColor.ArrangeRailway;
                else 
                    return EstwColor.WhiteColor;
            }
            // Reached only when unlocked; route usage has no effect on the trapezoid in this case.
            if (Switchstate == SwitchState.Impulsausgabe)
                return EstwColor.RedColor;
             
            else
            {
                return EstwColor.WhiteColor;
            }
        }
        /// <summary>
        /// Rectangle colour by priority: solid selection on an unused element gives black, then
        /// full-route colour, then shunting-route colour, then yellow; unlike the trapezoid it
        /// ignores Verschluss and Switchstate.
        /// </summary>
        private EstwColor GetRechteckColor()
        {
            if (this.ShowSelectState && this.SelectStateBrush == SelectStateBrushType.Solid &&
                !this.UsedByCompleteRailway &&
                !this.UsedByArrangeRailway)
            {
                return EstwColor.BlackColor;
            }
            else if (this.UsedByCompleteRailway)
                return EstwColor.CompleteRailway;
            else if (this.UsedByArrangeRailway)
                return EstwColor.ArrangeRailway;
            else
                return EstwColor.YellowColor;
        }
        /// <summary>
        /// Paints the label right-aligned against the symbol, sets the text hit area on first use,
        /// manages the blink subscription and optionally shows the hit areas.
        /// </summary>
        public override void OnPaint_Texts(object sender, PaintEventArgs eventArgs)
        {
            Graphics graphics = eventArgs.Graphics;
            
            // Setup the graphics to draw the symbols
            graphics.ResetTransform();
            graphics.TranslateTransform(RotationFixPoint.X+Location.X, RotationFixPoint.Y+Location.Y);
            graphics.RotateTransform(RotationAngle);
            graphics.ScaleTransform(ScaleFactor, ScaleFactor);

            Rectangle rectangleTextDsp;
            string strText = Text;
            // Picks a starting text box by character count; every case, including the empty text,
            // uses Y 9 and height 14.
            switch (strText.Length)
            {
                case 0:
                    rectangleTextDsp = new Rectangle(18,9,9,14);
                    break;
                case 1:
                    rectangleTextDsp = new Rectangle(18,9,18,14);
                    break;
                case 2:
                    rectangleTextDsp = new Rectangle(9,9,27,14);
                    break;
                case 3:
                    rectangleTextDsp = new Rectangle(0,9,36,14);
                    break;
                case 4:
                    rectangleTextDsp = new Rectangle(-10, 9, 45, 14);
                    break;
                case 5:
                    rectangleTextDsp = new Rectangle(-19, 9, 54, 14);
                    break;
                default:
                    rectangleTextDsp = new Rectangle(-29, 9, 63, 14);
                    break;
            }
            // The measured width decides the box: for example a measured width of 20.2 gives
            // (int)21.7 = 21 and X = 36 - 21 = 15, so the label's right edge always sits at x 36,
            // next to the rectangle symbol.
            SizeF sizeDummy = graphics.MeasureString(strText, UiBase.SignalFont);
            rectangleTextDsp.Width = (int)(sizeDummy.Width+1.5f);
            rectangleTextDsp.X = 36-rectangleTextDsp.Width;
            // The bottom-right corner of the label is transformed into device coordinates; it
            // becomes the pivot when the label is redrawn upright below.
            Matrix transformMatrix = graphics.Transform;
            System.Drawing.Point[] pointArray = new System.Drawing.Point[] { new System.Drawing.Point(rectangleTextDsp.X + rectangleTextDsp.Width, rectangleTextDsp.Y + rectangleTextDsp.Height) };
            transformMatrix.TransformPoints(pointArray);
            // The hit area is derived from the label only while still empty, so once set (by this
            // paint or by the designer) later text changes do not resize it. The hit box is one
            // unit lower and five units taller than the label box.
            if (TextHitOffsetPoint == Point.Empty)
                m_textHitOffsetPoint = new Point(rectangleTextDsp.X, rectangleTextDsp.Y + 1);
            if (TextHitSize == System.Drawing.Size.Empty)
                m_textHitSize = new Size(rectangleTextDsp.Width, rectangleTextDsp.Height + 5);

            EstwColor ecolor = this.GetTextColor();
            GraphicsState state = null;
            // For angles strictly between 90 and 270 the symbol is upside down, so the label is
            // drawn with its own transform that keeps it readable; the previous state is saved so
            // it can be restored for the hit-area drawing below.
            if (RotationAngle > 90 && RotationAngle < 270)
            {
                state = graphics.Save();
                graphics.ResetTransform();
                // Despite the names, kat is the sine and hyp the cosine of the rotation angle.
                var kat = Math.Sin(Math.PI * this.RotationAngle / 180);
                var hyp = Math.Cos(Math.PI * this.RotationAngle / 180);
                // Shifts the pivot by one font height minus one, rotated and scaled, so the
                // flipped text lands on the same baseline. Example at 180 degrees: sine is about 0
                // and cosine -1, so X is about 0 and Y is -(size-1)*ScaleFactor, moving the origin
                // up by one text line.
                int X = (int)((UiBase.SignalFont.Size-1)*kat*ScaleFactor);
                int Y = (int)((UiBase.SignalFont.Size-1)*hyp*ScaleFactor);
                graphics.TranslateTransform(pointArray[0].X - X, pointArray[0].Y + Y);
                // Rotates by RotationAngle minus 180; at exactly 180 this is 0, so the text is
                // drawn unrotated.
                graphics.RotateTransform((180 - RotationAngle) * -1);
                graphics.ScaleTransform(ScaleFactor, ScaleFactor);
                // In the new transform the origin is already at the label's corner, so the box
                // starts just right of it.
                rectangleTextDsp.X = 1;
            }
            using (SolidBrush dbrushtext = new SolidBrush(ecolor))
            {
                using (Font font = UiBase.SignalFont)
                {
                    Rectangle rect = rectangleTextDsp;
                    // The flipped label is raised four units; every label gets two extra units of
                    // height so descenders are not clipped.
                    if (RotationAngle > 90 && RotationAngle < 270)
                    {
                        rect.Y -= 4;
                    }
                    rect.Height += 2;

                    graphics.DrawString(strText, font, dbrushtext, (RectangleF)rect, StringFormat.GenericDefault);
                }
            }
            if (RotationAngle > 90 && RotationAngle < 270)
            {
                if (state != null)
                {
                    graphics.Restore(state);
                }
            }

            // Subscribes at most once, because the handler field is checked before adding;
            // clearing the flag removes the same delegate instance again.
            if (m_bTextBlinking)
            {
                if (m_TextBlinkEventHandler == null)
                {
                    m_TextBlinkEventHandler = new BlinkEventHandler(Trenngleis_EventBlink);
                    UiBase.EventBlink += m_TextBlinkEventHandler;
                }
            }
            else
            {
                if (m_TextBlinkEventHandler != null)
                {
                    UiBase.EventBlink -= m_TextBlinkEventHandler;
                    m_TextBlinkEventHandler = null;
                }
            }
            // Hit areas are drawn in the symbol transform (restored above for flipped labels),
            // which is the same space the mouse handler tests against.
            if (ShowHitAreas)
            {
                using (HatchBrush brush = new HatchBrush(HatchStyle.Percent50, Color.Pink))
                {
                    var rect = new Rectangle(TextHitOffsetPoint, TextHitSize);
                    graphics.FillRectangle(brush, rect);
                }

                using (HatchBrush brush2 = new HatchBrush(HatchStyle.Percent50, Color.LightBlue))
                {
                    var rect2 = new Rectangle(ArrangeRailwayHitOffsetPoint, ArrangeRailwayHitSize);
                    graphics.FillRectangle(brush2, rect2);
                }
            }

        }

        /// <summary>
        /// Fills the selection background box (0,8 sized 79 by 21, matching m_selectStateSize) only
        /// while ShowSelectState is set; nothing is drawn otherwise.
        /// </summary>
        public override void OnPaint_SelectionGrids(object sender, PaintEventArgs eventArgs)
        {
            if (ShowSelectState)
            {
                Graphics graphics = eventArgs.Graphics;

                // Setup the graphics to draw the symbols
                graphics.ResetTransform();
                graphics.TranslateTransform(RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y);
                graphics.RotateTransform(RotationAngle);
                graphics.ScaleTransform(ScaleFactor, ScaleFactor);

                Rectangle rectangleTextDsp = new Rectangle(0, 8, 79, 21);
                // A right-click sets the Hatch brush, so a menu-selected element shows a 50
                // percent hatch of SelectStateColor over BackColor; any other brush type falls
                // through to a solid fill.
                if (SelectStateBrush == SelectStateBrushType.Hatch && ShowSelectState)
                {
                    using (HatchBrush dbrushtextbackground = new HatchBrush(HatchStyle.Percent50, (Color)SelectStateColor, BackColor))
                    {
                        graphics.FillRectangle(dbrushtextbackground, rectangleTextDsp);
                    }
                }
                else
                {
                    using (SolidBrush dbrushtextbackground = new SolidBrush(SelectStateColor))
                    {
                        graphics.FillRectangle(dbrushtextbackground, rectangleTextDsp);
                    }
                }
            }
        }
        #endregion

        #region DynamicProperties Event Handler
        /// <summary>
        /// Called for each shared blink tick while subscribed; storing the phase and invalidating
        /// lets the next paint pick it up.
        /// </summary>
        private void Trenngleis_EventBlink(object sender, BlinkEventArgs e)
        {
            m_bBlinkState = e.BlinkStateOn;
            this.Invalidate();
        }

        /// <summary>
        /// Resets the blink flags on every text paint, then chooses black text on a white selection
        /// background of an unlocked element so the label stays readable; every other case gets
        /// white.
        /// </summary>
        private EstwColor GetTextColor()
        {
            m_bTextBlinking = false;
            m_bBlinkState = true;
            if (ShowSelectState && SelectStateColor == EstwColor.WhiteColor && !this.Verschluss)
            {
                return EstwColor.BlackColor;
            }
            else
            {
                return EstwColor.WhiteColor;
            }
        }
        #endregion
        #region Overrides Browsable-Attributes-Handler
        /// <summary>
        /// Overridden only to hide the data provider from the property grid and from designer
        /// serialization; reads and writes go straight to the base.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public override IDataProvider DataProvider
        {
            get
            {
                return base.DataProvider;
            }
            set
            {
                base.DataProvider = value;
            }
        }
        
        /// <summary>
        /// Hidden from both browsers; the constructor sets it to 0,0, so no symbol hit area is
        /// active by default.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("ESTWDesigner")]
        [Description("Größe (default = 0,0) der Symbol Maustreffer Fläche")]
        [DisplayName("Symbol Maustreffer Fläche")]
        [Browsable(false)]
        [ESTWBrowsable(false)]
        public override Size SymbolHitSize
        {
            get
            {
                return m_symbolHitSize;
            }
            set
            {
                // Invalidates only on a real change, which avoids needless repaints when the
                // designer reassigns the same size.
                if (!m_symbolHitSize.Equals(value))
                {
                    m_symbolHitSize = value;
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// Resets to the constructor default, and the ShouldSerialize partner below treats that
        /// same value as the default.
        /// </summary>
        public override void ResetSymbolHitSize()
        {
            SymbolHitSize = new Size(0, 0);
        }

        public override bool ShouldSerializeSymbolHitSize()
        {
            return !SymbolHitSize.Equals(new Size(0, 0));
        }

        /// <summary>
        /// Upper-left corner of the symbol hit area; paired with SymbolHitSize and hidden like it.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("ESTWDesigner")]
        [Description("Punkt links/oben(default = 0,0) für die Symbol Maustreffer Fläche")]
        [DisplayName("Symbol Maustreffer (Pos. li/ob)")]
        [Browsable(false)]
        [ESTWBrowsable(false)]
        public override Point SymbolHitOffsetPoint
        {
            get
            {
                return m_symbolHitOffsetPoint;
            }
            set
            {
                if (!m_symbolHitOffsetPoint.Equals(value))
                {
                    m_symbolHitOffsetPoint = value;
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// Resets to the constructor default 0,0, which ShouldSerializeSymbolHitOffsetPoint
        /// recognises as not worth saving.
        /// </summary>
        public override void ResetSymbolHitOffsetPoint()
        {
            SymbolHitOffsetPoint = new Point(0, 0);
        }

        public override bool ShouldSerializeSymbolHitOffsetPoint()
        {
            return !SymbolHitOffsetPoint.Equals(new Point(0, 0));
        }

        /// <summary>
        /// Size of the coloured overlay frame, editable in both browsers; the value is stored and
        /// the control repainted.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("ESTWDesigner")]
        [Description("Größe für ESTW Overlay Rechteck-Rahmen (Default = 34,38)")]
        [DisplayName("Farbrahmen Größe")]
        [Browsable(true)]
        [ESTWBrowsable(true)]
        public override Size OverlaySize
        {
            get
            {
                return m_overlaySize;
            }
            set
            {
                if (!m_overlaySize.Equals(value))
                {
                    m_overlaySize = value;
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// Restores 36 by 22, the value set in the constructor; ShouldSerializeOverlaySize below
        /// uses the same size, so both must change together.
        /// </summary>
        public override void ResetOverlaySize()
        {
            OverlaySize = new Size(36, 22);
        }

        public override bool ShouldSerializeOverlaySize()
        {
            return !OverlaySize.Equals(new Size(36, 22));
        }

        /// <summary>
        /// Route locking flag; changing it repaints only this control, and the new colour appears
        /// once the layer control next paints.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        [Category("ESTWDesigner")]
        [Description("Durch Fahrstraße verschlossen (default = false)")]
        [DisplayName("Verschluss")]
        [Browsable(true)]
        [ESTWBrowsable(true)]
        public bool Verschluss
        {
            get
            {
                return m_bVerschluss;
            }
            set
            {

                if (m_bVerschluss != value)
                {
                    m_bVerschluss = value;
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// Marks use in a full route; it colours the rectangle directly, and the trapezoid only
        /// while Verschluss is set.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        [Category("ESTWDesigner")]
        [Description("Entkupplungsgleis in Zugstraße verwendet (default = false)")]
        [DisplayName("Verwendung Zugstraße")]
        [Browsable(true)]
        [ESTWBrowsable(true)]
        public bool UsedByCompleteRailway
        {
            get
            {
                return m_bUsedByCompleteRailway;
            }
            set
            {

                // Both this control and the layer control are invalidated, as in Switchstate, so
                // the route colour shows at once.
                if (m_bUsedByCompleteRailway != value)
                {
                    m_bUsedByCompleteRailway = value;
                    this.Invalidate();
                    m_layerControl.Invalidate();
                }
            }
        }

        /// <summary>
        /// Marks use in a shunting route; ranks below UsedByCompleteRailway in both colour methods.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        [Category("ESTWDesigner")]
        [Description("Entkupplungsgleis in Rangierstraße verwendet (default = false)")]
        [DisplayName("Verwendung Rangierstraße")]
        [Browsable(true)]
        [ESTWBrowsable(true)]
        public bool UsedByArrangeRailway
        {
            get
            {
                return m_bUsedByArrangeRailway;
            }
            set
            {

                if (m_bUsedByArrangeRailway != value)
                {
                    m_bUsedByArrangeRailway = value;
                    this.Invalidate();
                    m_layerControl.Invalidate();
                }
            }
        }

        /// <summary>
        /// Hides the base property only to keep it out of the ESTW browser; painting uses
        /// GetTextColor, not this value.
        /// </summary>
        [ESTWBrowsable(false)]
        public new EstwColor TextColor
        {
            get
            {
                return base.TextColor;
            }
            set
            {
                base.TextColor = value;
            }
        }

        /// <summary>
        /// Turns on the pink and light blue hit-area hatching in OnPaint_Texts.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        [Category("ESTWDesigner")]
        [Description("Maustreffer Flächen anzeigen (default = false)")]
        [DisplayName("Maustreffer Flächen ein/aus")]
        [Browsable(true)]
        [ESTWBrowsable(true)]
        public bool ShowHitAreas
        {
            get
            {
                return m_bShowHitAreas;
            }
            set
            {
                if (m_bShowHitAreas != value)
                {
                    m_bShowHitAreas = value;
                    this.Invalidate();
                }
            }
        }
        #endregion

        #region Handle Mouse/Tooltip Events
        /// <summary>
        /// Maps the mouse position into symbol coordinates with the inverse of the paint transform,
        /// then tests the text hit area before the overlay hit area; a point inside both is handled
        /// as a text hit.
        /// </summary>
        private void Trenngleis_MouseDown(object sender, MouseEventArgs e)
        {
            MouseButtons btn = e.Button;

            Rectangle rectText = new Rectangle(TextHitOffsetPoint, TextHitSize);
            Rectangle rectOverlay = new Rectangle(ArrangeRailwayHitOffsetPoint, ArrangeRailwayHitSize);

            System.Drawing.Point[] points = new System.Drawing.Point[1];
            using (Graphics gfx = CreateGraphics())
            {
                gfx.ResetTransform();
                gfx.TranslateTransform(RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y);
                gfx.RotateTransform(RotationAngle);
                gfx.ScaleTransform(ScaleFactor, ScaleFactor);
                points[0] = e.Location;

                // Converting from Device to World space applies the inverse of the world
                // transform, so the result can be compared with hit rectangles given in unscaled,
                // unrotated symbol units.
                gfx.TransformPoints(CoordinateSpace.World, CoordinateSpace.Device, points);
            }
            //Only set InputLine to stateprovider
            if (DataProvider is ISchaltmittelgruppeDataprovider && StateProvider != null)
            {
                if (rectText.Contains(points[0]))
                {
                    if (btn == MouseButtons.Right)
                    {
                        // The hatch selection marks the element while its menu is open;
                        // OnContextmenueClosed clears ShowSelectState again.
                        this.SelectStateBrush = SelectStateBrushType.Hatch;
                        this.ShowSelectState = true;
                        ShowContextMenue(e.Location);
                    }
                    else if (btn == MouseButtons.Left)
                    {
                        // Left-click appends rather than replaces, so the element's command is
                        // added to any text already typed on the input line.
                        StateProvider.InputLine += DataProvider.EstwStellbefehl + DataProvider.Stellbefehl;
                    }
                }
                else if(rectOverlay.Contains(points[0]))
                {
                    // The overlay hit area reacts exactly like the text hit area.
                    if (btn == MouseButtons.Right)
                    {
                        this.SelectStateBrush = SelectStateBrushType.Hatch;
                        this.ShowSelectState = true;
                        ShowContextMenue(e.Location);
                    }
                    else if (btn == MouseButtons.Left)
                    {
                        StateProvider.InputLine += DataProvider.EstwStellbefehl + DataProvider.Stellbefehl;
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds and opens the context menu. The first item is always the element's own command;
        /// the further commands appear only when the menu-type bits allow them and the input line
        /// is empty.
        /// </summary>
        private void ShowContextMenue(Point pt)
        {
            if (DataProvider is ISchaltmittelgruppeDataprovider && StateProvider != null)
            {
                ISchaltmittelgruppeDataprovider dat = (ISchaltmittelgruppeDataprovider)DataProvider;
                // Items from the previous showing are cleared so entries are not duplicated.
                m_menu.Items.Clear();
                m_menu.Closed += new ToolStripDropDownClosedEventHandler(OnContextmenueClosed);
                var cmd = m_menu.Items.Add(dat.EstwStellbefehl + dat.Stellbefehl, null, new EventHandler(OnContextmenueClick));
                cmd.DisplayStyle = ToolStripItemDisplayStyle.Text;
                cmd.BackColor = Color.DarkGray;
                cmd.ToolTipText = "Stellbefehl";
                // menuType is read as a bit set. Commands are allowed when bit 2 is set without
                // bit 4, when bit 8 is set without bit 16, or when the value is 0. Examples: 2
                // gives true, 6 gives false, 0 gives true.
                int menuType = (int)StateProvider.GetCurrentContextMenuType();
                bool bShowCommands = ((menuType & 4) == 0 && (menuType & 2) == 2)
                    || ((menuType & 16) == 0 && (menuType & 8) == 8)
                    || menuType == 0;
                // The extra commands replace the input line when clicked, so they are offered only
                // while it is empty and nothing typed could be lost.
                if (bShowCommands && string.IsNullOrEmpty(StateProvider.InputLine))
                {
                    var menue_item = m_menu.Items.Add("ZU", null, new EventHandler(OnContextmenueClick));
                    menue_item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    menue_item.BackColor = Color.LightGray;
                    menue_item.ToolTipText = "Entkupplungsgleis betätigen";
                }
                ToolStripItem sub;
                if (bShowCommands && string.IsNullOrEmpty(StateProvider.InputLine))
                {
                    // The FPÜ group has no click handler of its own; only its three sub-items send
                    // commands.
                    var menue_item4 = (ToolStripMenuItem)m_menu.Items.Add("FPÜ");
                    menue_item4.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    menue_item4.BackColor = Color.LightGray;
                    menue_item4.ToolTipText = "Fahrstraßenprüfung- und Überwachung";
                    sub = menue_item4.DropDownItems.Add("GHU", null, new EventHandler(OnContextmenueClick));
                    sub.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    sub.BackColor = Color.LightGray;
                    sub.ToolTipText = "gestörte Gleisfreimeldung hilfsweise umgehen";
                    sub = menue_item4.DropDownItems.Add("THU", null, new EventHandler(OnContextmenueClick));
                    sub.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    sub.BackColor = Color.LightGray;
                    sub.ToolTipText = "gestörte technische Einrichtung im Fahrweg hilfsweise umgehen";
                    sub = menue_item4.DropDownItems.Add("FHU", null, new EventHandler(OnContextmenueClick));
                    sub.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    sub.BackColor = Color.LightGray;
                    sub.ToolTipText = "gestörte Flankenschutz Einrichtung hilfsweise umgehen";
                }
                if (bShowCommands && string.IsNullOrEmpty(StateProvider.InputLine))
                {
                    // The Andere group, like FPÜ, only opens its sub-items FAE and FHAE.
                    var menue_item2 = (ToolStripMenuItem)m_menu.Items.Add("Andere");
                    menue_item2.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    menue_item2.BackColor = Color.LightGray;
                    menue_item2.ToolTipText = "Andere Befehle";
                    sub = menue_item2.DropDownItems.Add("FAE", null, new EventHandler(OnContextmenueClick));
                    sub.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    sub.BackColor = Color.LightGray;
                    sub.ToolTipText = "Fahrstraße Einzelelement ohne Festlegung auflösen";
                    sub = menue_item2.DropDownItems.Add("FHAE", null, new EventHandler(OnContextmenueClick));
                    sub.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    sub.BackColor = Color.LightGray;
                    sub.ToolTipText = "Fahrstraße Einzelelement hilfsauflösen";
                }
                // The menu is shown relative to the layer control, and the state provider is told
                // that a menu is open until OnContextmenueClosed clears the flag.
                m_menu.Show(m_layerControl, pt);
                StateProvider.ContextMenuVisible = true;


            }
        }

        /// <summary>
        /// Turns a menu click into an input line. The item with the element's own command appends
        /// it; each named command replaces the whole line with the name, a comma and the element
        /// command, for example "GHU," followed by that command. The selection highlight is removed
        /// after any handled item.
        /// </summary>
        private void OnContextmenueClick(object sender, EventArgs args)
        {
            // The cast relies on the type check done in ShowContextMenue before the menu could be
            // shown.
            ISchaltmittelgruppeDataprovider entkupplungsgleis = (ISchaltmittelgruppeDataprovider)DataProvider;

            // Menu items created from text are ToolStripMenuItem instances, which derive from
            // ToolStripDropDownItem, so every clickable entry passes this check.
            if (sender is ToolStripDropDownItem)
            {

                ToolStripDropDownItem dDItem = (ToolStripDropDownItem)sender;
                // Items are identified by their display text, so the command names here must match
                // the ones used when the menu is built.
                if (dDItem.Text == entkupplungsgleis.EstwStellbefehl + entkupplungsgleis.Stellbefehl)
                {
                    StateProvider.InputLine += entkupplungsgleis.EstwStellbefehl + entkupplungsgleis.Stellbefehl;
                }
                else if (dDItem.Text == "ZU")
                {
                    StateProvider.InputLine = "ZU," + entkupplungsgleis.EstwStellbefehl + entkupplungsgleis.Stellbefehl;
                }
                else if (dDItem.Text == "GHU")
                {
                    StateProvider.InputLine = "GHU," + entkupplungsgleis.EstwStellbefehl + entkupplungsgleis.Stellbefehl;
                }
                else if (dDItem.Text == "THU")
                {
                    StateProvider.InputLine = "THU," + entkupplungsgleis.EstwStellbefehl + entkupplungsgleis.Stellbefehl;
                }
                else if (dDItem.Text == "FHU")
                {
                    StateProvider.InputLine = "FHU," + entkupplungsgleis.EstwStellbefehl + entkupplungsgleis.Stellbefehl;
                }
                else if (dDItem.Text == "FAE")
                {
                    StateProvider.InputLine = "FAE," + entkupplungsgleis.EstwStellbefehl + entkupplungsgleis.Stellbefehl;
                }

                else if (dDItem.Text == "FHAE")
                {
                    StateProvider.InputLine = "FHAE," + entkupplungsgleis.EstwStellbefehl + entkupplungsgleis.Stellbefehl;
                }
                ShowSelectState = false;
            }

        }


        /// <summary>
        /// Runs however the menu closes, with or without a click, and resets both the open-menu
        /// flag and the selection highlight.
        /// </summary>
        private void OnContextmenueClosed(object sender, ToolStripDropDownClosedEventArgs args)
        {
            StateProvider.ContextMenuVisible = false;
            ShowSelectState = false;
        }
        #endregion
        #region IDisposable Support
        /// <summary>
        /// Releases the base control first, then removes the blink delegate from the static
        /// UiBase.EventBlink; without that removal the static event would keep a reference to this
        /// control and keep calling Invalidate on it.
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
        /// Hides the base Dispose so that callers holding this type run the guarded path, and
        /// suppresses finalization because managed cleanup has already been done.
        /// </summary>
        public new void Dispose()
        {
            if (!m_bDisposed)
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }
        }
        #endregion

        #region Initialization of Designer
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Designer-Code")]
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Designer-Code")]
        private void InitializeComponent()
        {
            // 
            // Entkupplungsgleis
            // 
            this.SuspendLayout();
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Trenngleis_MouseDown);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
