/*
 * Draws one signal element on a layer control as a mast with a round lamp, a right-aligned text
 * label, an optional overlay frame and an optional selection fill. It also turns mouse clicks on
 * the element into commands written to the shared StateProvider input line. Every paint method and
 * the click handler build the same transform: translate to RotationFixPoint plus Location, rotate
 * by RotationAngle, then scale by ScaleFactor. Because of that, the drawing and hit rectangles
 * here are in the element's own unrotated units. Lamp and text colours depend on Signalsign,
 * VorsignalStoerung and m_bBlinkState, which HLVorsignal_EventBlink updates from EventBlink while
 * the lamp handler or the text handler is attached. Left clicks advance the StateProvider's
 * context-menu mode and append this signal's command, and right clicks open a context menu that is
 * rebuilt on every opening.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.ComponentModel.Design;

using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace ESTW
{
    /// <summary>
    /// Vorsignal
    /// </summary>
    [DesignTimeVisible(true), Category("Appearance")]
    [Description("HLVorsignal")]
    [Designer(typeof(UiBaseDesigner))]
    public sealed class HlVorsignal : UiBase
    {
        #region members
        /// <summary>
        /// Current blink phase, where true means visible. The lamp and the text both read this one
        /// field, and both blink handlers write it from BlinkEventArgs.BlinkStateOn. It is reset to
        /// true whenever blinking is stopped, so a sign that stops blinking never stays hidden.
        /// </summary>
        private bool m_bBlinkState = true;

        /// <summary>
        /// Chooses the mast colour and the lamp colour through the two colour helpers below.
        /// </summary>
        private SignalSign m_Signalsign;
        /// <summary>
        /// Written by GetTextColor on every text paint and read at the end of OnPaint_Texts to
        /// attach or detach the text blink handler.
        /// </summary>
        private bool m_bTextBlinking;
        /// <summary>
        /// A non-null value means this delegate is currently attached to EventBlink. The field
        /// blocks a second subscription, and it lets the code detach exactly the delegate it
        /// attached.
        /// </summary>
        private BlinkEventHandler m_TextBlinkEventHandler;
        /// <summary>
        /// The lamp's counterpart to m_TextBlinkEventHandler. It points to the same method, but it
        /// is attached and detached separately, by the VorsignalStoerung and Signalsign setters.
        /// </summary>
        private BlinkEventHandler m_SignalSignBlinkEventHandler;
        /// <summary>
        /// The fault state. Its setter starts or stops lamp blinking, and GetTextColor reads it to
        /// decide whether the text blinks.
        /// </summary>
        private SignalstoerungState m_VorsignalStoerung;

        /// <summary>
        /// Backs ShowHitAreas. In this class, setting it only triggers a repaint.
        /// </summary>
        private bool m_bShowHitAreas;

        /// <summary>
        /// One menu instance for the control's whole lifetime. ShowContextMenue clears its items
        /// and rebuilds them each time it opens.
        /// </summary>
        private readonly ContextMenuStrip m_menu;
        #endregion

        #region ctors
        /// <summary>
        /// Konstruktor
        /// </summary>
        public HlVorsignal()
            : base()
        {
            // Attaches the MouseDown handler before any of the geometry below is assigned.
            InitializeComponent();

            // Overlay size and offset are in local element units, before rotation and scaling are
            // applied.
            base.m_overlaySize = new Size(60, 45);
            base.m_overlayOffsetPoint = new Point(34, -11);

            // Hit area for the arrange-railway click, x 37..66 and y 9..27 in local units.
            // HLsignal_MouseDown compares transformed click points against it.
            base.m_arrangeRailwayHitOffsetPoint = new Point(37, 9);
            base.m_arrangeRailwayHitSize = new Size(29, 18);

            // Lamp hit area, x 66..82 and y 9..27. Because it is non-empty from the start, the
            // fallback in OnPaint_SignalSymbols never replaces it unless it is cleared later.
            base.m_symbolHitOffsetPoint = new Point(66, 9);
            base.m_symbolHitSize = new Size(16, 18);

            // Same 99 x 21 size as the rectangle filled in OnPaint_SelectionGrids.
            base.m_selectStateSize = new Size(99, 21);

            // The sign starts as HL_10, even though the designer's default attribute names undef.
            m_Signalsign = SignalSign.HL_10;
            
            // Created once here and reused by ShowContextMenue.
            m_menu = new ContextMenuStrip();
        }
        #endregion // ctors

        #region properties
        /// <summary>
        /// liefert Rechteck für SelectionGrids
        /// </summary>
        public override Rectangle GetRectangleSelectionGrids => GetRectangleSignalSymbols;

        /// <summary>
        /// liefert Rechteck für Objektegrenzen
        /// </summary>
        public override Rectangle GetRectangleObjectSelectionBorderAndConnectionBlocks => GetRectangleSignalSymbols;

        /// <summary>
        /// liefert Rechteck zum Zeichnen der Vorsignalsymbole
        /// </summary>
        public override Rectangle GetRectangleSignalSymbols
        {
            // The result is cached in m_rectSignalSymbol and returned as long as that field is
            // non-empty. An empty result, produced when the layer control is disposed, is cached
            // too, so the next read computes it again.
            get
            {
                if (!m_rectSignalSymbol.IsEmpty)
                    return m_rectSignalSymbol;
                else
                {
                    Rectangle rect = new Rectangle(0, 0, 0, 0);
                    // Without a live layer control no Graphics can be created, so the rectangle
                    // stays 0,0,0,0.
                    if (Layercontrol.IsDisposed == false)
                    {
                        // Builds the painting transform without Location, only to read its matrix.
                        // The Graphics is disposed right away and only the Matrix is kept.
                        Graphics graphics = Layercontrol.CreateGraphics();
                        graphics.ResetTransform();
                        graphics.TranslateTransform(RotationFixPoint.X, RotationFixPoint.Y);
                        graphics.RotateTransform(RotationAngle);
                        graphics.ScaleTransform(ScaleFactor, ScaleFactor);
                        Matrix matrix = graphics.Transform;
                        graphics.Dispose();
                        // Two diagonals of the symbol area, (38,10)-(86,27) and (38,27)-(78,10).
                        // Each diagonal is transformed and turned into a box, and the union of the
                        // two boxes is the result. Example: at angle 0, scale 1 and fix point
                        // (0,0) the boxes are (38,10)-(86,27) and (38,10)-(78,27), so the union is
                        // X 38, Y 10, width 48, height 17, before Location is added.
                        System.Drawing.Point[] pts = { new System.Drawing.Point(38, 10), new System.Drawing.Point(86, 27), new System.Drawing.Point(38, 27), new System.Drawing.Point(78, 10) };
                        matrix.TransformPoints(pts);
                        // The four branches order the two points so that FromLTRB always gets left
                        // <= right and top <= bottom. Example: at 180 degrees pts[0] becomes
                        // (-38,-10) and pts[1] becomes (-86,-27), so the last branch yields
                        // (-86,-27)-(-38,-10).
                        if ((pts[0].X <= pts[1].X) && (pts[0].Y <= pts[1].Y))
                            rect = Rectangle.FromLTRB(pts[0].X, pts[0].Y, pts[1].X, pts[1].Y);
                        else if ((pts[0].X <= pts[1].X) && (pts[0].Y > pts[1].Y))
                            rect = Rectangle.FromLTRB(pts[0].X, pts[1].Y, pts[1].X, pts[0].Y);
                        else if ((pts[0].X > pts[1].X) && (pts[0].Y <= pts[1].Y))
                            rect = Rectangle.FromLTRB(pts[1].X, pts[0].Y, pts[0].X, pts[1].Y);
                        else
                            rect = Rectangle.FromLTRB(pts[1].X, pts[1].Y, pts[0].X, pts[0].Y);
                        // Same ordering as above, applied to the second diagonal.
                        Rectangle rect2 = new Rectangle(0, 0, 0, 0);
                        if ((pts[2].X <= pts[3].X) && (pts[2].Y <= pts[3].Y))
                            rect2 = Rectangle.FromLTRB(pts[2].X, pts[2].Y, pts[3].X, pts[3].Y);
                        else if ((pts[2].X <= pts[3].X) && (pts[2].Y > pts[3].Y))
                            rect2 = Rectangle.FromLTRB(pts[2].X, pts[3].Y, pts[3].X, pts[2].Y);
                        else if ((pts[2].X > pts[3].X) && (pts[2].Y <= pts[3].Y))
                            rect2 = Rectangle.FromLTRB(pts[3].X, pts[2].Y, pts[2].X, pts[3].Y);
                        else
                            rect2 = Rectangle.FromLTRB(pts[3].X, pts[3].Y, pts[2].X, pts[2].Y);
                        // The union covers both boxes, so after rotation the bounds include
                        // corners that a single diagonal could miss.
                        rect = Rectangle.Union(rect, rect2);
                        // The matrix left out Location, so the element's position is added here to
                        // give layer coordinates.
                        rect.X += Location.X;
                        rect.Y += Location.Y;
                    }
                    // Stores the result, even an empty one, for the next read.
                    m_rectSignalSymbol = rect;
                    return m_rectSignalSymbol;
                }
            }
        }

        /// <summary>
        /// liefert Rechteck zum Zeichnen der Overlayrahmen
        /// </summary>
        public override Rectangle GetRectangleOverlayBorders => new Rectangle(Location, new Size(200, 200));

        /// <summary>
        /// Overlayrahmen zeichnen
        /// es wird ein Rahmen um die Komponente gezeichnet falls die Eigenschaft ShowOverlay true ist
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="eventArgs">Paintargumente</param>
        public override void OnPaint_OverlayBorders(object sender, PaintEventArgs eventArgs)
        {
            // ShowOverlay is switched on by a left click in HLsignal_MouseDown.
            if (ShowOverlay == true)
            {
                Graphics g = eventArgs.Graphics;
                // Translate, then rotate, then scale, so the element turns around its fix point
                // and the coordinates below stay local.
                g.ResetTransform();
                g.TranslateTransform(RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y);
                g.RotateTransform(RotationAngle);
                g.ScaleTransform(ScaleFactor, ScaleFactor);
                using (Pen pen = new Pen(OverlayColor))
                {
                    // A 3-unit pen with square caps, so the corners of the frame meet without
                    // gaps.
                    pen.Width = 3.0f;
                    pen.EndCap = LineCap.Square;
                    pen.StartCap = LineCap.Square;
                    using (GraphicsPath gp = new GraphicsPath())
                    {
                        // A closed frame from (34,-22) to (86,36), which is 52 x 58 local units.
                        // The fifth point repeats the first to close the outline.
                        PointF[] points = new PointF[5];
                        points[0] = new PointF(34.0f, -22.0f);
                        points[1] = new PointF(86.0f, -22.0f);
                        points[2] = new PointF(86.0f, 36.0f);
                        points[3] = new PointF(34.0f, 36.0f);
                        points[4] = new PointF(34.0f, -22.0f);
                        gp.AddLines(points);
                        g.DrawPath(pen, gp);
                    }
                }
            }
        }

        /// <summary>
        /// SelectionGrids zeichnen
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="eventArgs">Paintargumente</param>
        public override void OnPaint_SelectionGrids(object sender, PaintEventArgs eventArgs)
        {
            // ShowSelectState is set on a right click and cleared when the context menu is clicked
            // or closed.
            if (ShowSelectState == true)
            {
                Graphics g = eventArgs.Graphics;
                g.ResetTransform();
                g.TranslateTransform(RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y);
                g.RotateTransform(RotationAngle);
                g.ScaleTransform(ScaleFactor, ScaleFactor);

                // Spans x -15..84 and y 8..29, covering the text area and the mast and lamp.
                Rectangle rect = new Rectangle(-15, 8, 99, 21);
                // The hatch mixes SelectStateColor with BackColor at 50 percent. Any other brush
                // type fills solidly.
                if ((SelectStateBrush == SelectStateBrushType.Hatch) && (ShowSelectState == true))
                    using (HatchBrush hatchBrush = new HatchBrush(HatchStyle.Percent50, SelectStateColor, BackColor))
                        g.FillRectangle(hatchBrush, rect);
                else
                    using (SolidBrush selectStateBrush = new SolidBrush(SelectStateColor))
                        g.FillRectangle(selectStateBrush, rect);
            }
        }

        /// <summary>
        /// RenderingSignalKombination zeichnen
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="eventArgs">Paintargumente</param>
        public override void OnPaint_SignalSymbols(object sender, PaintEventArgs eventArgs)
        {
            // Unlike the overlay and the selection fill, the mast and lamp are painted on every
            // call, with no flag.
            Graphics g = eventArgs.Graphics;
            g.ResetTransform();
            g.TranslateTransform(RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y);
            g.RotateTransform(RotationAngle);
            g.ScaleTransform(ScaleFactor, ScaleFactor);
            
            //---- Signalmast zeichnen -----
            Rectangle rectMast1 = new Rectangle(38, 11, 4, 16);
            // The mast is a vertical bar at x 38..42 plus a horizontal arm at x 42..56. The arm
            // ends under the lamp, which starts at x 53.
            Rectangle rectMast2 = new Rectangle(42, 16, 14, 6);
            //---- Signalsymbol zeichnen -----
            Rectangle rectSignalSymbol = new Rectangle(53, 10, 17, 17);
            // At 90, 180 or 295 degrees the lamp moves down by one unit. Every other angle,
            // including 270, keeps Y = 10.
            if ((RotationAngle == 90) || (RotationAngle == 180) || (RotationAngle == 295))
                rectSignalSymbol.Y += 1;

            // The mast colour depends only on the sign. The lamp colour also depends on the fault
            // state and the blink phase, so the lamp can turn transparent while the mast stays
            // visible.
            EstwColor colorMast = GetMastColorFromSignalsign(Signalsign);
            EstwColor colorSignalsymbol = GetSignalsignColorFromSignalsign(Signalsign);
            using (SolidBrush brushMast = new SolidBrush(colorMast))
            {
                g.FillRectangle(brushMast, rectMast1);
                g.FillRectangle(brushMast, rectMast2);
                using (SolidBrush brushSignalsymbol = new SolidBrush(colorSignalsymbol))
                {
                    // Anti-aliasing is switched on only for the round lamp and then switched off
                    // again, so the Graphics is left unsmoothed for whatever draws with it next.
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    g.FillEllipse(brushSignalsymbol, rectSignalSymbol);
                    g.SmoothingMode = SmoothingMode.None;
                    // Fallback hit area with a 2-unit margin around the lamp. For example, with
                    // the lamp at (53,10,17,17) it becomes offset (51,8) and size 21 x 21.
                    if (SymbolHitOffsetPoint == Point.Empty)
                        m_symbolHitOffsetPoint = new Point(rectSignalSymbol.X - 2, rectSignalSymbol.Y - 2);
                    if (SymbolHitSize == Size.Empty)
                        m_symbolHitSize = new Size(rectSignalSymbol.Width + 4, rectSignalSymbol.Height + 4);
                }
            }
        }

        /// <summary>
        /// liefert Rechteck zum Zeichnen der Signalbegriff-Texte
        /// </summary>
        public override Rectangle GetRectangleTexts
        {
            // Cached in m_rectText with the same rules as GetRectangleSignalSymbols, including
            // caching an empty result.
            get
            {
                if (!m_rectText.IsEmpty)
                    return m_rectText;
                else
                {
                    Rectangle rect = new Rectangle(0, 0, 0, 0);
                    if (Layercontrol.IsDisposed == false)
                    {
                        Graphics graphics = Layercontrol.CreateGraphics();
                        graphics.ResetTransform();
                        graphics.TranslateTransform(RotationFixPoint.X, RotationFixPoint.Y);
                        graphics.RotateTransform(RotationAngle);
                        graphics.ScaleTransform(ScaleFactor, ScaleFactor);
                        Matrix matrix = graphics.Transform;
                        graphics.Dispose();
                        // The diagonal of the widest text area, (-29,9)-(34,23), which matches the
                        // default case in OnPaint_Texts. At angle 0, scale 1 and fix point (0,0)
                        // this gives X -29, Y 9, width 63, height 14, plus Location.
                        System.Drawing.Point[] pts = { new System.Drawing.Point(-29, 9), new System.Drawing.Point(34, 23) };
                        matrix.TransformPoints(pts);
                        // Orders the two transformed points for FromLTRB, as in
                        // GetRectangleSignalSymbols.
                        if ((pts[0].X <= pts[1].X) && (pts[0].Y <= pts[1].Y))
                            rect = Rectangle.FromLTRB(pts[0].X, pts[0].Y, pts[1].X, pts[1].Y);
                        else if ((pts[0].X <= pts[1].X) && (pts[0].Y > pts[1].Y))
                            rect = Rectangle.FromLTRB(pts[0].X, pts[1].Y, pts[1].X, pts[0].Y);
                        else if ((pts[0].X > pts[1].X) && (pts[0].Y <= pts[1].Y))
                            rect = Rectangle.FromLTRB(pts[1].X, pts[0].Y, pts[0].X, pts[1].Y);
                        else
                            rect = Rectangle.FromLTRB(pts[1].X, pts[1].Y, pts[0].X, pts[0].Y);
                        // Moves the box from element space into layer coordinates.
                        rect.X += Location.X;
                        rect.Y += Location.Y;
                    }
                    m_rectText = rect;
                    return m_rectText;
                }
            }
        }

        /// <summary>
        /// Signalbegriff-Texte zeichnen
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="eventArgs">Paintargumente</param>
        public override void OnPaint_Texts(object sender, PaintEventArgs eventArgs)
        {
            // Same transform as the other paint methods.
            Graphics g = eventArgs.Graphics;
            g.ResetTransform();
            g.TranslateTransform(RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y);
            g.RotateTransform(RotationAngle);
            g.ScaleTransform(ScaleFactor, ScaleFactor);
            
            Rectangle rectDrawTextArea;
            string text = Text;
            // The length only picks the starting rectangle. X and Width are overwritten just
            // below, so only Y = 9 and Height = 14 carry through.
            switch (text.Length)
            {
                case 0:
                    rectDrawTextArea = new Rectangle(18, 9, 9, 14);
                    break;
                case 1:
                    rectDrawTextArea = new Rectangle(18, 9, 18, 14);
                    break;
                case 2:
                    rectDrawTextArea = new Rectangle(9, 9, 27, 14);
                    break;
                case 3:
                    rectDrawTextArea = new Rectangle(0, 9, 36, 14);
                    break;
                case 4:
                    rectDrawTextArea = new Rectangle(-10, 9, 45, 14);
                    break;
                case 5:
                    rectDrawTextArea = new Rectangle(-19, 9, 54, 14);
                    break;
                default:
                    rectDrawTextArea = new Rectangle(-29, 9, 63, 14);
                    break;
            }

            // The width is the measured string width plus 1.5, truncated. For example, 20.7
            // becomes 22. X = 36 - width then right-aligns the text so it ends at x 36, just left
            // of the mast at x 38.
            SizeF sizeText = g.MeasureString(text, SignalFont);
            rectDrawTextArea.Width = (int)(sizeText.Width + 1.5f);
            rectDrawTextArea.X = 36 - rectDrawTextArea.Width;
            // pts[0] becomes the bottom-right corner of the text area in device coordinates. It
            // serves as the anchor when the text is flipped below.
            Matrix mx = g.Transform;
            System.Drawing.Point[] pts = { new System.Drawing.Point(rectDrawTextArea.X + rectDrawTextArea.Width, rectDrawTextArea.Y + rectDrawTextArea.Height) };
            mx.TransformPoints(pts);

            // The hit area is taken from the area just computed, with 4 extra units of height.
            // This happens only while TextHitOffsetPoint or TextHitSize is empty. Once both are
            // set, later text changes do not resize it.
            if (TextHitOffsetPoint == Point.Empty)
                m_textHitOffsetPoint = new Point(rectDrawTextArea.X, rectDrawTextArea.Y);
            if (TextHitSize == Size.Empty)
                m_textHitSize = new Size(rectDrawTextArea.Width, rectDrawTextArea.Height +4);

            // Must run before the blink check at the end of this method, because GetTextColor sets
            // m_bTextBlinking.
            EstwColor colorSignalText = GetTextColor();

            GraphicsState gs = null;
            // For angles strictly between 90 and 270 degrees, the text is redrawn under a
            // transform rotated by angle - 180, so it is not drawn upside down. Exactly 90 and 270
            // degrees are not flipped.
            if ((RotationAngle > 90) && (RotationAngle < 270))
            {
                // The saved state is restored after drawing, so later painting on this Graphics
                // keeps the normal transform.
                gs = g.Save();
                g.ResetTransform();
                // Shifts the anchor by (font size - 1) x scale along the rotated axis. Example: at
                // 180 degrees with font size 9 and scale 1, shiftX is about 0 and shiftY is -8, so
                // the origin becomes (pts[0].X, pts[0].Y - 8).
                double shiftX = Math.Sin(Math.PI * RotationAngle / 180) * (SignalFont.Size - 1.0f) * ScaleFactor;
                double shiftY= Math.Cos(Math.PI* RotationAngle / 180) * (SignalFont.Size - 1.0f) * ScaleFactor;
                g.TranslateTransform(pts[0].X - (int)(shiftX), pts[0].Y + (int)(shiftY));
                g.RotateTransform(((180 - RotationAngle) * -1));
                g.ScaleTransform(ScaleFactor, ScaleFactor);
                // In the flipped frame the text starts 1 unit to the right of the anchor.
                rectDrawTextArea.X = 1;
            }
            
            using (SolidBrush textBrush = new SolidBrush(colorSignalText))
            {
                using (Font font = SignalFont)
                {
                    // Works on a copy, so rectDrawTextArea and the hit area computed from it are
                    // not changed. The copy is raised by 6 units only when flipped, and it grows
                    // by 2 units of height in every case.
                    Rectangle extRectDrawTextArea = rectDrawTextArea;
                    if ((RotationAngle > 90) && (RotationAngle < 270))
                    {
                        extRectDrawTextArea.Y -= 6;
                    }
                    extRectDrawTextArea.Height += 2;
                    g.DrawString(text, font, textBrush, extRectDrawTextArea, StringFormat.GenericDefault);
                }
            }
            // Restores the state saved at the flip. In the unflipped case gs stays null and
            // nothing is restored.
            if ((RotationAngle > 90) && (RotationAngle < 270))
            {
                if (gs != null)
                    g.Restore(gs);
            }

            // The subscription follows m_bTextBlinking from this paint. The VorsignalStoerung
            // setter calls Invalidate, so a change of fault state reaches this point on the next
            // paint.
            if (m_bTextBlinking == true)
            {
                if (m_TextBlinkEventHandler == null)
                {
                    m_TextBlinkEventHandler = HLVorsignal_EventBlink;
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
        /// Shared by the lamp and text subscriptions. It stores the phase and repaints the whole
        /// control, and the colour helpers then pick visible or transparent from m_bBlinkState.
        /// </summary>
        private void HLVorsignal_EventBlink(object sender, BlinkEventArgs e)
        {
            m_bBlinkState = e.BlinkStateOn;
            Invalidate();
        }

        /// <summary>
        /// Only the two ERROR states make the text blink. Every other state draws solid red
        /// and resets the phase to on, so the next blink period starts visible.
        /// </summary>
        private EstwColor GetTextColor()
        {
            // OFF and every state not listed below give the same result: steady red and the phase
            // reset to on. The MISTAKE states therefore keep the text steady even though the
            // VorsignalStoerung setter makes the lamp blink for them.
            if (VorsignalStoerung == SignalstoerungState.OFF)
            {
                m_bTextBlinking = false;
                m_bBlinkState = true;
                return EstwColor.RedColor;
            }
            else if ((VorsignalStoerung == SignalstoerungState.ERROR_SIGNALED) ||
                (VorsignalStoerung == SignalstoerungState.ERROR_RECEIPTED))
            {
                // This flag makes OnPaint_Texts attach the text handler. Red during the on phase
                // and transparent during the off phase hides and shows the text alternately.
                m_bTextBlinking = true;
                if (m_bBlinkState == true)
                    return EstwColor.RedColor;
                else
                    return EstwColor.TransparentColor;
            }
            else
            {
                m_bTextBlinking = false;
                m_bBlinkState = true;
                return EstwColor.RedColor;
            }
        }

        /// <summary>
        /// HL_1, HL_4 and HL_7 draw the mast in the complete-railway colour. HL_10 and every other sign
        /// draw it yellow.
        /// </summary>
        private EstwColor GetMastColorFromSignalsign(SignalSign signalsign)
        {
            // A sign missing from the cases, such as undef, falls through to the yellow return
            // after the switch.
            switch (signalsign)
            {
                case SignalSign.HL_1:
                case SignalSign.HL_4:
                case SignalSign.HL_7:
                    return EstwColor.CompleteRailway;
                case SignalSign.HL_10:
                    return EstwColor.YellowColor;
            }
            return EstwColor.YellowColor;
        }

        /// <summary>
        /// With the fault state OFF, the lamp shows the sign colour steadily, whatever the phase.
        /// With any other state it shows the sign colour only while m_bBlinkState is true and is
        /// transparent otherwise. That phase changes only while a blink handler is attached.
        /// </summary>
        private EstwColor GetSignalsignColorFromSignalsign(SignalSign signalsign)
        {
            if (VorsignalStoerung == SignalstoerungState.OFF)
            {
                switch (signalsign)
                {
                    case SignalSign.HL_1:
                    case SignalSign.HL_4:
                    case SignalSign.HL_7:
                        return EstwColor.CompleteRailway;
                    case SignalSign.HL_10:
                        return EstwColor.YellowColor;
                    default:
                        return EstwColor.YellowColor;
                }
            }
            if (m_bBlinkState == true)
            {
                switch (signalsign)
                {
                    case SignalSign.HL_1:
                    case SignalSign.HL_4:
                    case SignalSign.HL_7:
                        return EstwColor.CompleteRailway;
                    case SignalSign.HL_10:
                        return EstwColor.YellowColor;
                    default:
                        return EstwColor.YellowColor;
                }
            }
            return EstwColor.TransparentColor;
        }


        /// <summary>
        /// Signalsign (property)
        /// </summary>
        [Category("ESTWDesigner")]
        [Description("Signalbegriff (default = SignalSign.undef)")]
        [DisplayName("Signalbegriff HLVorsignal")]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(SignalSign.undef)]
        public SignalSign Signalsign
        {
            get { return m_Signalsign; }
            set
            {
                // Setting the same value again does nothing, so it causes no repaint.
                if (m_Signalsign != value)
                {
                    m_Signalsign = value;
                    // Detaches the lamp handler if one is still attached while the fault state is
                    // OFF, and resets the phase so the lamp is visible.
                    if (m_VorsignalStoerung == SignalstoerungState.OFF)
                    {
                        if (m_SignalSignBlinkEventHandler != null)
                        {
                            EventBlink -= m_SignalSignBlinkEventHandler;
                            m_SignalSignBlinkEventHandler = null;
                            m_bBlinkState = true;
                        }
                    }
                    // m_bInitializing suppresses the repaint while the control is being
                    // initialized.
                    if (m_bInitializing == false)
                        Invalidate();
                }
            }
        }


        /// <summary>
        /// DataProvider (property)
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override IDataProvider DataProvider
        {
            // Reads and writes go straight to the base property. This override adds no behaviour
            // beyond the attributes above.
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
        /// Störung (property)
        /// </summary>
        [Category("ESTWDesigner")]
        [Description("HLsignal Störung/Fehler (default = OFF)")]
        [DisplayName("HLSig. Störung/Fehler einschalten")]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(SignalstoerungState.OFF)]
        public SignalstoerungState VorsignalStoerung
        {
            get { return m_VorsignalStoerung; }
            set
            {
                // Only a real change runs the subscription logic below and repaints.
                if (m_VorsignalStoerung != value)
                {
                    m_VorsignalStoerung = value;
                    // The ERROR and MISTAKE states start lamp blinking, and a non-null
                    // handler guards against a double subscription. Only Off stops it. Any other
                    // state leaves the current subscription as it is.
                    if ((m_VorsignalStoerung == SignalstoerungState.ERROR_SIGNALED) ||
                        (m_VorsignalStoerung == SignalstoerungState.ERROR_RECEIPTED) ||
                        (m_VorsignalStoerung == SignalstoerungState.MISTAKE_SIGNALED) ||
                        (m_VorsignalStoerung == SignalstoerungState.MISTAKE_RECEIPTED))
                    {
                        if (m_SignalSignBlinkEventHandler == null)
                        {
                            m_SignalSignBlinkEventHandler = HLVorsignal_EventBlink;
                            EventBlink += m_SignalSignBlinkEventHandler;
                        }
                    }
                    else
                    {
                        if (m_VorsignalStoerung == SignalstoerungState.OFF)
                        {
                            if (m_SignalSignBlinkEventHandler != null)
                            {
                                EventBlink -= m_SignalSignBlinkEventHandler;
                                m_SignalSignBlinkEventHandler = null;
                                m_bBlinkState = true;
                            }
                        }
                    }
                    // Repaints on every change, without the m_bInitializing check used by
                    // Signalsign.
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// TextColor (property)
        /// </summary>
        [ESTWBrowsable(false)]
        public new EstwColor TextColor
        {
            // Hides the base property with new so it can carry ESTWBrowsable(false). The value is
            // still read and written through base.
            get => base.TextColor;
            set => base.TextColor = value;
        }

        /// <summary>
        /// [property] GetSetShowHitAreas
        /// Zeigt Kompontente mit Umrandung
        /// </summary>
        [Category("ESTWDesigner")]
        [Description("Maustreffer Flächen anzeigen (default = false)")]
        [DisplayName("Maustreffer Flächen ein/aus")]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        public bool ShowHitAreas
        {
            get { return m_bShowHitAreas; }
            set
            {
                // Repaints only when the value actually changes.
                if (m_bShowHitAreas != value)
                {
                    m_bShowHitAreas = value;
                    Invalidate();
                }
            }
        }
        #endregion // properties

        #region methods
        /// <summary>
        /// Signal Mousedown event handler
        /// </summary>
		/// <param name="sender">Sender</param>
		/// <param name="e">Mouseeventargs</param>
		private void HLsignal_MouseDown(object sender, MouseEventArgs e)
        {
            // The three hit rectangles are in local element units, the same units the paint
            // methods draw in.
            MouseButtons buttons = e.Button;
            Rectangle rectDrawText = new Rectangle(TextHitOffsetPoint, TextHitSize);
            Rectangle rectDrawSymbol = new Rectangle(SymbolHitOffsetPoint, SymbolHitSize);
            Rectangle rectLayerInputLine = new Rectangle(ArrangeRailwayHitOffsetPoint, ArrangeRailwayHitSize);
            System.Drawing.Point[] pts = new System.Drawing.Point[1];
            // Builds the painting transform on this control's Graphics and maps the click from
            // device into world coordinates. Example: at angle 0, scale 1, fix point (0,0) and
            // Location (100,50), a click at (170,60) maps to (70,10), which lies in the lamp hit
            // area.
            using (Graphics gr = CreateGraphics())
            {
                gr.ResetTransform();
                gr.TranslateTransform(RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y);
                gr.RotateTransform(RotationAngle);
                gr.ScaleTransform(ScaleFactor, ScaleFactor);
                pts[0] = e.Location;
                gr.TransformPoints(CoordinateSpace.World, CoordinateSpace.Device, pts);
            }
            IHauptsperrsignalDataprovider prov = (IHauptsperrsignalDataprovider)DataProvider;
            // The click is ignored unless the data provider has this interface type and a
            // StateProvider exists.
            if (DataProvider is IHauptsperrsignalDataprovider && StateProvider != null)
            {
                // The text area is tested first, so a click where it overlaps another area counts
                // as a text click.
                if (rectDrawText.Contains(pts[0]))
                {
                    // A left click moves the mode one step further. In CompleteRailwayStartpoint mode it adds
                    // CompleteRailwayEndpoint, in ArrangeRailwayStartpoint mode it adds ArrangeRailwayEndpoint,
                    // and with neither flag set it starts CompleteRailwayStartpoint mode.
                    if ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayStartpoint) == ContextMenuTypes.CompleteRailwayStartpoint)
                    {
                        if (buttons == MouseButtons.Left)
                            StateProvider.SetCurrentContextMenuType(StateProvider.GetCurrentContextMenuType() | ContextMenuTypes.CompleteRailwayEndpoint, StateProvider.Monitorbild.MonitorbildIndex);
                    }
                    else if ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayStartpoint) == ContextMenuTypes.ArrangeRailwayStartpoint)
                    {
                        if (buttons == MouseButtons.Left)
                            StateProvider.SetCurrentContextMenuType(StateProvider.GetCurrentContextMenuType() | ContextMenuTypes.ArrangeRailwayEndpoint, StateProvider.Monitorbild.MonitorbildIndex);
                    }
                    else
                    {
                        if (buttons == MouseButtons.Left)
                            StateProvider.SetCurrentContextMenuType(StateProvider.GetCurrentContextMenuType() | ContextMenuTypes.CompleteRailwayStartpoint, StateProvider.Monitorbild.MonitorbildIndex);
                    }
                    // A right click highlights the element and opens the menu at the raw click
                    // location. The mode is left unchanged, because mode steps happen only on the
                    // left button.
                    if (buttons == MouseButtons.Right)
                    {
                        ShowSelectState = true;
                        ShowContextMenue(e.Location);
                    }
                    else if (buttons == MouseButtons.Left)
                    {
                        // Registers this element as the one whose overlay is currently active.
                        ShowOverlay = true;
                        StateProvider.StoreActivatedOverlay(this);
                        // Checked after the mode step above. Example: on a first left click with
                        // no mode set, only CompleteRailwayStartpoint is added, so the else branch
                        // applies, no separator is written and the command is appended. On the
                        // second left click CompleteRailwayEndpoint is present, so "." goes in
                        // front of the command unless the line already ends with "-" or ".".
                        if ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayEndpoint) == ContextMenuTypes.CompleteRailwayEndpoint)
                        {
                            if (!string.IsNullOrEmpty(StateProvider.InputLine))
                            {
                                if (!StateProvider.InputLine.EndsWith("-") && !StateProvider.InputLine.EndsWith("."))
                                    StateProvider.InputLine += ".";
                            }
                            OverlayColor = EstwColor.CompleteRailway;
                            StateProvider.OverlayColor = OverlayColor;
                        }
                        else if ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayEndpoint) == ContextMenuTypes.ArrangeRailwayEndpoint)
                        {
                            // In arrange mode the second click uses "-" as the separator and the
                            // ArrangeRailway colour.
                            if (!string.IsNullOrEmpty(StateProvider.InputLine))
                            {
                                if (!StateProvider.InputLine.EndsWith("-") && !StateProvider.InputLine.EndsWith("."))
                                    StateProvider.InputLine += "-";
                            }
                            OverlayColor = EstwColor.ArrangeRailway;
                            StateProvider.OverlayColor = OverlayColor;
                        }
                        else
                        {
                            OverlayColor = EstwColor.CompleteRailway;
                            StateProvider.OverlayColor = OverlayColor;
                        }
                        // Every left click in this area appends this signal's command, which is
                        // EstwStellbefehl followed by Stellbefehl.
                        StateProvider.InputLine += prov.EstwStellbefehl + prov.Stellbefehl;
                    }
                }
                else if (rectDrawSymbol.Contains(pts[0]) || rectLayerInputLine.Contains(pts[0]))
                {
                    if ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayStartpoint) == ContextMenuTypes.CompleteRailwayStartpoint)
                    {
                        if (buttons == MouseButtons.Left)
                            StateProvider.SetCurrentContextMenuType(StateProvider.GetCurrentContextMenuType() | ContextMenuTypes.CompleteRailwayEndpoint, StateProvider.Monitorbild.MonitorbildIndex);
                    }
                    else if ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayStartpoint) == ContextMenuTypes.ArrangeRailwayStartpoint)
                    {
                        if (buttons == MouseButtons.Left)
                            StateProvider.SetCurrentContextMenuType(StateProvider.GetCurrentContextMenuType() | ContextMenuTypes.ArrangeRailwayEndpoint, StateProvider.Monitorbild.MonitorbildIndex);
                    }
                    else
                    {
                        if (buttons == MouseButtons.Left)
                            StateProvider.SetCurrentContextMenuType(StateProvider.GetCurrentContextMenuType() | ContextMenuTypes.CompleteRailwayStartpoint, StateProvider.Monitorbild.MonitorbildIndex);
                    }
                    if (buttons == MouseButtons.Right)
                    {
                        ShowSelectState = true;
                        ShowContextMenue(e.Location);
                    }
                    else if (buttons == MouseButtons.Left)
                    {
                        ShowOverlay = true;
                        StateProvider.StoreActivatedOverlay(this);
                        if ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayEndpoint) == ContextMenuTypes.CompleteRailwayEndpoint)
                        {
                            if (!string.IsNullOrEmpty(StateProvider.InputLine))
                            {
                                if (!StateProvider.InputLine.EndsWith("-") && !StateProvider.InputLine.EndsWith("."))
                                    StateProvider.InputLine += ".";
                            }
                            OverlayColor = EstwColor.CompleteRailway;
                            StateProvider.OverlayColor = OverlayColor;
                        }
                        else if ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayEndpoint) == ContextMenuTypes.ArrangeRailwayEndpoint)
                        {
                            if (!string.IsNullOrEmpty(StateProvider.InputLine))
                            {
                                if (!StateProvider.InputLine.EndsWith("-") && !StateProvider.InputLine.EndsWith("."))
                                    StateProvider.InputLine += "-";
                            }
                            OverlayColor = EstwColor.ArrangeRailway;
                            StateProvider.OverlayColor = OverlayColor;
                        }
                        else
                        {
                            OverlayColor = EstwColor.CompleteRailway;
                            StateProvider.OverlayColor = OverlayColor;
                        }
                        StateProvider.InputLine += prov.EstwStellbefehl + prov.Stellbefehl;
                    }
                }
                else if (rectLayerInputLine.Contains(pts[0]))
                {
                    // Unlike the branches above, this one tests ArrangeRailwayStartpoint before CompleteRailwayStartpoint, and with
                    // neither flag set it starts ArrangeRailwayStartpoint mode. Its default overlay colour is
                    // ArrangeRailway.
                    if ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayStartpoint) == ContextMenuTypes.ArrangeRailwayStartpoint)
                    {
                        if (buttons == MouseButtons.Left)
                            StateProvider.SetCurrentContextMenuType(StateProvider.GetCurrentContextMenuType() | ContextMenuTypes.ArrangeRailwayEndpoint, StateProvider.Monitorbild.MonitorbildIndex);
                    }
                    else if ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayStartpoint) == ContextMenuTypes.CompleteRailwayStartpoint)
                    {
                        if (buttons == MouseButtons.Left)
                            StateProvider.SetCurrentContextMenuType(StateProvider.GetCurrentContextMenuType() | ContextMenuTypes.CompleteRailwayEndpoint, StateProvider.Monitorbild.MonitorbildIndex);
                    }
                    else
                    {
                        if (buttons == MouseButtons.Left)
                            StateProvider.SetCurrentContextMenuType(StateProvider.GetCurrentContextMenuType() | ContextMenuTypes.ArrangeRailwayStartpoint, StateProvider.Monitorbild.MonitorbildIndex);
                    }
                    if (buttons == MouseButtons.Right)
                    {
                        ShowSelectState = true;
                        ShowContextMenue(e.Location);
                    }
                    else if (buttons == MouseButtons.Left)
                    {
                        ShowOverlay = true;
                        StateProvider.StoreActivatedOverlay(this);
                        if ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayEndpoint) == ContextMenuTypes.CompleteRailwayEndpoint)
                        {
                            if (!string.IsNullOrEmpty(StateProvider.InputLine))
                            {
                                if (!StateProvider.InputLine.EndsWith("-") && !StateProvider.InputLine.EndsWith("."))
                                    StateProvider.InputLine += ".";
                            }
                            OverlayColor = EstwColor.CompleteRailway;
                            StateProvider.OverlayColor = OverlayColor;
                        }
                        else if ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayEndpoint) == ContextMenuTypes.ArrangeRailwayEndpoint)
                        {
                            if (!string.IsNullOrEmpty(StateProvider.InputLine))
                            {
                                if (!StateProvider.InputLine.EndsWith("-") && !StateProvider.InputLine.EndsWith("."))
                                    StateProvider.InputLine += "-";
                            }
                            OverlayColor = EstwColor.ArrangeRailway;
                            StateProvider.OverlayColor = OverlayColor;
                        }
                        else
                        {
                            OverlayColor = EstwColor.ArrangeRailway;
                            StateProvider.OverlayColor = OverlayColor;
                        }
                        StateProvider.InputLine += prov.EstwStellbefehl + prov.Stellbefehl;
                    }
                }
            }
        }

        /// <summary>
        /// Kontextmenü anzeigen
        /// </summary>
        /// <param name="pt">Koordinaten für die Kontextmenüanzeige</param>
        private void ShowContextMenue(Point pt)
        {
            // Same precondition as the click handler. Without it no menu is built or shown.
            if (DataProvider is IHauptsperrsignalDataprovider && StateProvider != null)
            {
                IHauptsperrsignalDataprovider dataProvider = (IHauptsperrsignalDataprovider)DataProvider;
                // Clearing first keeps items from earlier openings from piling up, since the same
                // menu instance is reused.
                m_menu.Items.Clear();
                m_menu.Closed += OnContextmenueClosed;

                ToolStripItem tsi;
                // The top item is the signal's own command. Its text matches none of the named
                // commands, so OnContextmenueClick appends it to the input line.
                tsi = m_menu.Items.Add(dataProvider.EstwStellbefehl + dataProvider.Stellbefehl, null, OnContextmenueClick);
                tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                tsi.BackColor = Color.DarkGray;
                tsi.ToolTipText = "Stellbefehl";

                ToolStripMenuItem tsmiFPU;
                // The extra command groups are offered when CompleteRailwayStartpoint mode is active but not yet
                // overlaid, or ArrangeRailwayStartpoint mode is active but not yet overlaid, or no mode is set.
                // In addition, the input line must be empty.
                bool bFPU = (((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayEndpoint) == 0) &&
                    ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayStartpoint) == ContextMenuTypes.CompleteRailwayStartpoint)) ||
                    (((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayEndpoint) == 0) &&
                    ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayStartpoint) == ContextMenuTypes.ArrangeRailwayStartpoint)) ||
                    (StateProvider.GetCurrentContextMenuType() == ContextMenuTypes.None);
                // Example: on a right click with no mode set and an empty input line, bFPU is true
                // and the groups are shown. After one left click the mode holds
                // CompleteRailwayStartpoint without the endpoint flag, so bFPU stays true, but the
                // appended command makes the line non-empty and the groups are hidden.
                if ((bFPU == true) && string.IsNullOrEmpty(StateProvider.InputLine))
                {
                    // The cast depends on Items.Add on a ContextMenuStrip creating a
                    // ToolStripMenuItem. Only the sub-item gets a click handler, the group entry
                    // itself does not.
                    tsmiFPU = (ToolStripMenuItem)m_menu.Items.Add("FPÜ");
                    tsmiFPU.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    tsmiFPU.BackColor = Color.LightGray;
                    tsmiFPU.ToolTipText = "Fahrstraßenprüfung- und Überwachung";

                    tsi = tsmiFPU.DropDownItems.Add("THU", null, OnContextmenueClick);
                    tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    tsi.BackColor = Color.LightGray;
                    tsi.ToolTipText = "gestörte technische Einrichtung im Fahrweg hilfsweise umgehen";
                }
                ToolStripMenuItem tsmiAndere = null;
                if ((bFPU == true) && string.IsNullOrEmpty(StateProvider.InputLine))
                {
                    if (tsmiAndere == null)
                    {
                        tsmiAndere = (ToolStripMenuItem)m_menu.Items.Add("Andere");
                        tsmiAndere.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        tsmiAndere.BackColor = Color.LightGray;
                        tsmiAndere.ToolTipText = "Andere Befehle";
                    }
                    // Each entry shares OnContextmenueClick, which tells the entries apart by
                    // their Text.
                    tsi = tsmiAndere.DropDownItems.Add("FAE", null, OnContextmenueClick);
                    tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    tsi.BackColor = Color.LightGray;
                    tsi.ToolTipText = "Fahrstraße Einzelelement ohne Festlegung auflösen";

                    tsi = tsmiAndere.DropDownItems.Add("FHAE", null, OnContextmenueClick);
                    tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    tsi.BackColor = Color.LightGray;
                    tsi.ToolTipText = "Fahrstraße Einzelelement hilfsauflösen";
                }

                // The click point is passed unchanged and is shown relative to m_layerControl.
                // ContextMenuVisible stays true until OnContextmenueClosed clears it.
                m_menu.Show(m_layerControl, pt);
                StateProvider.ContextMenuVisible = true;
            }
        }

        private void OnContextmenueClick(object sender, EventArgs args)
        {
            // The three named commands replace the whole input line with "NAME," plus the command.
            // For example, FAE with command C gives "FAE,C". Any other item appends the command.
            IHauptsperrsignalDataprovider prov = (IHauptsperrsignalDataprovider)DataProvider;
            if (sender is ToolStripDropDownItem)
            {
                ToolStripDropDownItem tsmi = (ToolStripDropDownItem)sender;
                if (tsmi.Text == "THU")
                {
                    StateProvider.InputLine = "THU," + prov.EstwStellbefehl + prov.Stellbefehl;
                }
                else if (tsmi.Text == "FAE")
                {
                    StateProvider.InputLine = "FAE," + prov.EstwStellbefehl + prov.Stellbefehl;
                }
                else if (tsmi.Text == "FHAE")
                {
                    StateProvider.InputLine = "FHAE," + prov.EstwStellbefehl + prov.Stellbefehl;
                }
                else
                {
                    StateProvider.InputLine += prov.EstwStellbefehl + prov.Stellbefehl;
                }
                // Clears the selection fill that the right click switched on.
                ShowSelectState = false;
            }
        }

        private void OnContextmenueClosed(object sender, ToolStripDropDownClosedEventArgs args)
        {
            // Undoes both flags set when the menu opened, whichever way it was closed.
            StateProvider.ContextMenuVisible = false;
            ShowSelectState = false;
        }
        #region IDisposable support

        /// <summary>
        /// Freigabe aller Ressourcen.
        /// </summary>
        /// <param name="disposing">Freigabe durchführen (true)</param>
        protected override void Dispose(bool disposing)
        {
            // Guards against running twice. The base class is disposed first, and then the lamp
            // and text blink handlers are detached from EventBlink.
            if (!m_bDisposed)
            {
                base.Dispose(disposing);
                // freigeben was done werden soll
                if (disposing == true)
                {
                    // Detaching both delegates means a later EventBlink no longer reaches
                    // HLVorsignal_EventBlink or its Invalidate call on this control.
                    if (m_SignalSignBlinkEventHandler != null)
                    {
                        EventBlink -= m_SignalSignBlinkEventHandler;
                        m_SignalSignBlinkEventHandler = null;
                    }
                    if (m_TextBlinkEventHandler != null)
                    {
                        EventBlink -= m_TextBlinkEventHandler;
                        m_TextBlinkEventHandler = null;
                    }
                }
            }
        }

        /// <summary>
        /// Freigabe aller Ressourcen.
        /// </summary>
        public new void Dispose()
        {
            // Runs the full disposal and suppresses finalization, but only while m_bDisposed is
            // still false.
            if (!m_bDisposed)
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }
        }
        #endregion
        /// <summary>
        /// InitializeComponent Member (optional)
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            //
            // HLVorsignal
            //
            MouseDown += HLsignal_MouseDown;
            ResumeLayout(false);
        }
        #endregion // methods
    }
}
