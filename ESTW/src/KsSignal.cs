/*
 * Draws a compact light signal on a layer control and turns mouse clicks and context menu choices
 * into command text in StateProvider's input line. Separate handlers paint the overlay frame, the
 * selection fill, the signal text and the symbols. Each handler rebuilds the same
 * translate-rotate-scale transform around RotationFixPoint plus Location, so all drawing
 * coordinates are unrotated local units. The mouse handler applies the inverse transform to
 * hit-test rectangles that painting fills in. The aspect, substitute and caution aspects, fault
 * states and self-positioning state feed the colour helpers. Faults and blinking aspects subscribe
 * KsSignal_EventBlink to EventBlink, which updates one blink phase shared by text and symbols and
 * then repaints.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ESTW.ClientServerInterfaces.ESTWStellwerk;
using ESTWStellwerk = ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace ESTW
{
    /// <summary>
    /// Kompaktsignal Klasse
    /// </summary>
    [DesignTimeVisible(true)]
    [Description("Kompaktsignal")]
    [Category("Appearance")]
    [Designer(typeof (UiBaseDesigner))]
    public sealed class KsSignal : UiBase
    {
        /// <summary>
        /// The substitute aspect starts as ZS_1_AUS, so no substitute circle is drawn and the
        /// lock-colour right light is not suppressed until a caller sets ZS_1 or ZS_1_blinkend. The
        /// Signalsign, Ersatzsignal and HauptsignalStoerung setters all read this field when
        /// deciding whether the symbol blink subscription is needed.
        /// </summary>
        private ESTWStellwerk.SignalSign m_Ersatzsignal = ESTWStellwerk.SignalSign.ZS_1_AUS;
        /// <summary>
        /// Fault state of the main signal. Any ERROR or MISTAKE value makes the setters subscribe
        /// the blink handler. The colour helpers treat any value other than OFF as a fault, so
        /// lights and text follow the blink phase.
        /// </summary>
        private ESTWStellwerk.SignalstoerungState m_HauptsignalStoerung;
        /// <summary>
        /// Fault state of the lock signal. It drives GetSperrsignalColorFromSignalsign. Together
        /// with m_HauptsignalStoerung it decides in GetTextColor and
        /// GetSignalsignColorFromSignalsign whether the fault-free colours apply.
        /// </summary>
        private ESTWStellwerk.SignalstoerungState m_SperrsignalStoerung;
        private bool m_bIsSelbstblockSignal;
        private bool m_bIsLinksVomGleis;
        /// <summary>
        /// Shared blink phase, where true means the lit phase. KsSignal_EventBlink overwrites it on
        /// every tick. GetTextColor and the unsubscribing branches of the setters force it back to
        /// true, so a light or text does not stay in its dark phase once blinking has stopped.
        /// </summary>
        private bool m_bBlinkState = true;
        private bool m_bIsMittelweichenStartStellbar;
        private bool m_bShowHitAreas;
        private bool m_bSignalLock;
        /// <summary>
        /// Set as a side effect of GetTextColor during painting and read right after it in
        /// OnPaint_Texts to add or remove the text blink subscription.
        /// </summary>
        private bool m_bTextBlinking;
        private bool m_bUseBhaCmd;
        /// <summary>
        /// Starts as true; it only changes the tooltip texts of the EE2, VE2 and LE2 menu entries
        /// for signals that are not self-block signals.
        /// </summary>
        private bool m_bWeichenImFahrwegExist = true;
        /// <summary>
        /// Vertical shift, in local drawing units, of the overlay frame drawn by
        /// OnPaint_OverlayBorders; IsLinksVomGleis sets it to 24 or back to 0.
        /// </summary>
        private int m_OverlayOffset;
        /// <summary>
        /// One menu instance is kept for the control's lifetime; ShowContextMenue clears and
        /// refills its items on every right click instead of creating a new menu.
        /// </summary>
        private readonly ContextMenuStrip m_menu;
        private ESTWStellwerk.SelfPositioningServiceState m_SelfPositioningServiceState = ESTWStellwerk.SelfPositioningServiceState.OFF;
        private ESTWStellwerk.SignalSign m_Signalsign;
        private ESTWStellwerk.SignalSign m_Vorsichtsignal = ESTWStellwerk.SignalSign.ZS_7_AUS;
        /// <summary>
        /// Holds the text blink subscription so that OnPaint_Texts and Dispose can remove exactly
        /// the delegate that was added; null means not subscribed.
        /// </summary>
        private UiBase.BlinkEventHandler m_TextBlinkEventHandler;
        /// <summary>
        /// Holds the symbol blink subscription added by the aspect and fault setters; null means
        /// not subscribed. Both this field and m_TextBlinkEventHandler point to
        /// KsSignal_EventBlink, but they are tracked separately so that each can be removed without
        /// the other.
        /// </summary>
        private UiBase.BlinkEventHandler m_SignalSignBlinkEventHandler;


        /// <summary>
        ///     Konstruktor
        /// </summary>
        public KsSignal()
        {
            // MouseDown is wired here, before any of the layout values below are set.
            InitializeComponent();
            // Base overlay size in local units. The IsMittelweichenStart setter and the
            // DataProvider setter add 16 to the height for middle-point start signals, so 45
            // becomes 61.
            m_overlaySize = new Size(61, 45);
            m_overlayOffsetPoint = new Point(34, -11);
            m_arrangeRailwayHitOffsetPoint = new Point(37, 9);
            m_arrangeRailwayHitSize = new Size(34, 19);
            // Preset hit-test geometry in local drawing units. OnPaint_SignalSymbols only assigns
            // these fields while the corresponding property reads empty.
            m_symbolHitOffsetPoint = new Point(71, 9);
            m_symbolHitSize = new Size(17, 19);
            // Same size as the rectangle that OnPaint_SelectionGrids fills, 103 by 21.
            m_selectStateSize = new Size(103, 21);
            // Initial aspect is HP_0, which paints the mast and the middle light red.
            m_Signalsign = ESTWStellwerk.SignalSign.HP_0;
            m_menu = new ContextMenuStrip();
        }


        /// <summary>
        ///     Overlay darstellen
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        [Category("ESTWDesigner")]
        [Description("ESTW Overlay Rechteck-Rahmen anzeigen(Default = false)")]
        [DisplayName("Farbrahmen einschalten")]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        public override bool ShowOverlay
        {
            get { return m_bShowOverlay; }

            set
            {
                // Only a real change resets the base blink flag m_bBlinkStateOn to true and
                // repaints. While m_bInitializing is set, the repaint is skipped.
                if (m_bShowOverlay != value)
                {
                    m_bShowOverlay = value;
                    m_bBlinkStateOn = true;
                    if (!m_bInitializing) Invalidate();
                }
            }
        }


        /// <summary>
        ///     Bestimmt das Rechteck des Steuerelements
        ///     welches intern für das Zeichnen der Rasterlinien verwendet werden kann
        /// </summary>
        /// <value>Rectangle des Steuerelements</value>
        public override Rectangle GetRectangleSelectionGrids
        {
            // The selection grid uses the symbol rectangle only, so the signal text lies outside
            // the grid rectangle.
            get { return GetRectangleSignalSymbols; }
        }


        /// <summary>
        ///     Bestimmt das Rechteck des gesamten Kompaktsignals ohne Schrift
        /// </summary>
        /// <value>Rectangle des Steuerelements</value>
        public override Rectangle GetRectangleObjectSelectionBorderAndConnectionBlocks
        {
            // Likewise, the selection border and the connection blocks enclose only the symbols,
            // not the text.
            get { return GetRectangleSignalSymbols; }
        }

        /// <summary>
        ///     Bestimmt das Rechteck der Signalsymbole
        /// </summary>
        /// <value>Rectangle der Signalsymbole</value>
        public override Rectangle GetRectangleSignalSymbols
        {
            get
            {
                // Cached result: once the stored rectangle is non-empty it is returned without
                // recomputation. A change of position, rotation or scale therefore only takes
                // effect after m_rectSignalSymbol is cleared. An empty result, for example from a
                // disposed layer control, is stored but recomputed on the next call because it is
                // empty.
                if (!m_rectSignalSymbol.IsEmpty) return m_rectSignalSymbol;
                var rectClient = new Rectangle(0, 0, 0, 0);
                if (!Layercontrol.IsDisposed)
                {
                    var rectClient2 = new Rectangle(0, 0, 0, 0);
                    // A temporary Graphics of the layer control is used only to compose the same
                    // translate, rotate and scale matrix that the painters use. Location is left
                    // out here and added after the points are transformed.
                    var g = Layercontrol.CreateGraphics();
                    g.ResetTransform();
                    g.TranslateTransform(RotationFixPoint.X, RotationFixPoint.Y);
                    g.RotateTransform(RotationAngle);
                    g.ScaleTransform(ScaleFactor, ScaleFactor);
                    var matrix = g.Transform;
                    g.Dispose();
                    // Two corner pairs in local units: points 0 and 1 span (38,10) to (86,27), and
                    // points 2 and 3 span (38,27) to (78,10). Both pairs are transformed together
                    // and turned into rectangles that are then unioned.
                    var hitpoints = new[]
                    {
                        new System.Drawing.Point(38, 10),
                        new System.Drawing.Point(86, 27),
                        new System.Drawing.Point(38, 27),
                        new System.Drawing.Point(78, 10)
                    };
                    matrix.TransformPoints(hitpoints);
                    // Rotation can swap which corner is left or top, so the four branches pick the
                    // minimum and maximum per axis to build a rectangle with positive width and
                    // height. Example at 180 degrees, scale 1 and fix point (0,0): (38,10) and
                    // (86,27) become about (-38,-10) and (-86,-27). Both coordinates of the first
                    // point are larger, so the last branch yields FromLTRB(-86,-27,-38,-10), 48
                    // wide and 17 high.
                    if (hitpoints[0].X <= hitpoints[1].X && hitpoints[0].Y <= hitpoints[1].Y)
                        rectClient = Rectangle.FromLTRB(hitpoints[0].X, hitpoints[0].Y, hitpoints[1].X, hitpoints[1].Y);
                    else if (hitpoints[0].X <= hitpoints[1].X && hitpoints[0].Y > hitpoints[1].Y)
                        rectClient = Rectangle.FromLTRB(hitpoints[0].X, hitpoints[1].Y, hitpoints[1].X, hitpoints[0].Y);
                    else if (hitpoints[0].X > hitpoints[1].X && hitpoints[0].Y <= hitpoints[1].Y)
                        rectClient = Rectangle.FromLTRB(hitpoints[1].X, hitpoints[0].Y, hitpoints[0].X, hitpoints[1].Y);
                    else
                        rectClient = Rectangle.FromLTRB(hitpoints[1].X, hitpoints[1].Y, hitpoints[0].X, hitpoints[0].Y);
                    // Same normalisation for the second corner pair. At 0 degrees, (38,27) and
                    // (78,10) have X rising but Y falling, so the second branch gives
                    // FromLTRB(38,10,78,27).
                    if (hitpoints[2].X <= hitpoints[3].X && hitpoints[2].Y <= hitpoints[3].Y)
                        rectClient2 = Rectangle.FromLTRB(hitpoints[2].X, hitpoints[2].Y, hitpoints[3].X, hitpoints[3].Y);
                    else if (hitpoints[2].X <= hitpoints[3].X && hitpoints[2].Y > hitpoints[3].Y)
                        rectClient2 = Rectangle.FromLTRB(hitpoints[2].X, hitpoints[3].Y, hitpoints[3].X, hitpoints[2].Y);
                    else if (hitpoints[2].X > hitpoints[3].X && hitpoints[2].Y <= hitpoints[3].Y)
                        rectClient2 = Rectangle.FromLTRB(hitpoints[3].X, hitpoints[2].Y, hitpoints[2].X, hitpoints[3].Y);
                    else
                        rectClient2 = Rectangle.FromLTRB(hitpoints[3].X, hitpoints[3].Y, hitpoints[2].X, hitpoints[2].Y);
                    // At 0 degrees, with scale 1 and fix point (0,0), the union is (38,10) to
                    // (86,27), because the second rectangle lies inside the first. Location then
                    // moves the result from control-local into layer coordinates.
                    rectClient = Rectangle.Union(rectClient, rectClient2);
                    rectClient.X = rectClient.X + Location.X;
                    rectClient.Y = rectClient.Y + Location.Y;
                }
                m_rectSignalSymbol = rectClient;
                return (m_rectSignalSymbol);
            }
        }

        /// <summary>
        ///     Bestimmt das Rechteck für den Signaltext.
        /// </summary>
        /// <value>Rectangle des Signaltextes</value>
        public override Rectangle GetRectangleTexts
        {
            get
            {
                // Cached in the same way as the symbol rectangle: the stored value is returned
                // while it is non-empty.
                if (!m_rectText.IsEmpty) return m_rectText;
                var rectClient = new Rectangle(0, 0, 0, 0);
                if (!Layercontrol.IsDisposed)
                {
                    var g = Layercontrol.CreateGraphics();
                    g.ResetTransform();
                    g.TranslateTransform(RotationFixPoint.X, RotationFixPoint.Y);
                    g.RotateTransform(RotationAngle);
                    g.ScaleTransform(ScaleFactor, ScaleFactor);
                    var matrix = g.Transform;
                    g.Dispose();
                    // The corners (-29,9) and (34,23) are those of the widest text rectangle used
                    // in OnPaint_Texts: x -29 with width 63, and y 9 with height 14. The cached
                    // text area is therefore fixed and ignores the width of the text actually
                    // measured while painting.
                    var hitpoints = new[]
                    {
                        new System.Drawing.Point(-29, 9),
                        new System.Drawing.Point(34, 23)
                    };
                    matrix.TransformPoints(hitpoints);
                    // Same corner normalisation as for the symbols. At 0 degrees, with scale 1 and
                    // fix point (0,0), the result is FromLTRB(-29,9,34,23), 63 by 14, before
                    // Location is added.
                    if (hitpoints[0].X <= hitpoints[1].X && hitpoints[0].Y <= hitpoints[1].Y)
                        rectClient = Rectangle.FromLTRB(hitpoints[0].X, hitpoints[0].Y, hitpoints[1].X, hitpoints[1].Y);
                    else if (hitpoints[0].X <= hitpoints[1].X && hitpoints[0].Y > hitpoints[1].Y)
                        rectClient = Rectangle.FromLTRB(hitpoints[0].X, hitpoints[1].Y, hitpoints[1].X, hitpoints[0].Y);
                    else if (hitpoints[0].X > hitpoints[1].X && hitpoints[0].Y <= hitpoints[1].Y)
                        rectClient = Rectangle.FromLTRB(hitpoints[1].X, hitpoints[0].Y, hitpoints[0].X, hitpoints[1].Y);
                    else
                        rectClient = Rectangle.FromLTRB(hitpoints[1].X, hitpoints[1].Y, hitpoints[0].X, hitpoints[0].Y);
                    rectClient.X = rectClient.X + Location.X;
                    rectClient.Y = rectClient.Y + Location.Y;
                }
                m_rectText = rectClient;
                return (m_rectText);
            }
        }

        /// <summary>
        ///     Bestimmt das Rechteck des Steuerelements
        ///     welches intern für das Malen des Rahmens verwendet wird wenn das
        ///     Steuerelement angeklickt wird.
        /// </summary>
        /// <value>Rectangle des Steuerelements</value>
        public override Rectangle GetRectangleOverlayBorders
        {
            // The overlay border area is a fixed 200 by 200 square starting at Location,
            // independent of rotation and scale.
            get { return new Rectangle(Location, new System.Drawing.Size(200, 200)); }
        }


        /// <summary>
        ///     Bestimmt das Rechteck des Steuerelements
        ///     welches intern für das Mausklickfeld verwendet wird wenn das
        ///     Steuerelement angeklickt wird.
        /// </summary>
        /// <value>Rectangle des Steuerelements</value>
        public override Rectangle GetRectangleClickArea
        {
            get
            {
                // The click area depends on the exact angle. At 0 degrees it is a 100 by 50 box to
                // the right of and below the fix point. At 180 degrees it is the same box mirrored
                // to the left and above. Every other angle gives a 100 by 100 box centred on the
                // fix point. Example at 180 degrees with Location (100,200) and fix point (50,25):
                // X = 100 + 50 - 100 = 50 and Y = 200 + 25 - 50 = 175.
                switch (RotationAngle)
                {
                    case 0:
                        return new Rectangle(new System.Drawing.Point(RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y), new System.Drawing.Size(100, 50));
                    case 180:
                        return new Rectangle(new System.Drawing.Point(Location.X + RotationFixPoint.X - 100, Location.Y + RotationFixPoint.Y - 50), new System.Drawing.Size(100, 50));
                    default:
                        return new Rectangle(new System.Drawing.Point(RotationFixPoint.X + Location.X - 50, RotationFixPoint.Y + Location.Y - 50), new System.Drawing.Size(100, 100));
                }
            }
        }


        /// <summary>
        ///     Ereignisbehandlungsroutine für das malen der Steuerelementränder wenn das
        ///     Steuerelement angeklickt wird.
        /// </summary>
        /// <param name="sender">Der Verursacher des Ereignisses</param>
        /// <param name="eventArgs">Ereignisargumente</param>
        public override void OnPaint_OverlayBorders(Object sender, PaintEventArgs eventArgs)
        {
            // The frame is only drawn while ShowOverlay is set; the mouse handler sets it on a
            // left click on any hit area.
            if (ShowOverlay)
            {
                var g = eventArgs.Graphics;
                // ResetTransform discards whatever transform the Graphics still carries. The order
                // is translate to fix point plus Location, then rotate, then scale, so the
                // coordinates below are in unrotated local units.
                g.ResetTransform();
                g.TranslateTransform(RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y);
                g.RotateTransform(RotationAngle);
                g.ScaleTransform(ScaleFactor, ScaleFactor);
                using (var pen = new Pen(OverlayColor))
                {
                    // A 3-unit pen with square caps at both ends, so the point where the path
                    // starts and ends is covered by the caps.
                    pen.Width = 3.0f;
                    pen.EndCap = LineCap.Square;
                    pen.StartCap = LineCap.Square;
                    using (var hitPath = new GraphicsPath())
                    {
                        // Five points, the first repeated at the end, trace a closed frame from x
                        // 34 to 87 and from y -22 to 36, each y shifted by m_OverlayOffset. With
                        // the signal left of the track (offset 24) the frame spans y 2 to 60.
                        var lineptsOffset = new PointF[5];
                        lineptsOffset[0] = new PointF(34.0f, -22.0f + m_OverlayOffset);
                        lineptsOffset[1] = new PointF(87.0f, -22.0f + m_OverlayOffset);
                        lineptsOffset[2] = new PointF(87.0f, (34.0f + 2.0f + m_OverlayOffset));
                        lineptsOffset[3] = new PointF(34.0f, (34.0f + 2.0f + m_OverlayOffset));
                        lineptsOffset[4] = new PointF(34.0f, -22.0f + m_OverlayOffset);
                        hitPath.AddLines(lineptsOffset);
                        g.DrawPath(pen, hitPath);
                    }
                }
            }
        }


        /// <summary>
        ///     Ereignisbehandlungsroutinen für das malen der Steuerelementrasterlinien
        /// </summary>
        /// <param name="sender">Der Verursacher des Ereignisses</param>
        /// <param name="eventArgs">Ereignisargumente</param>
        public override void OnPaint_SelectionGrids(Object sender, PaintEventArgs eventArgs)
        {
            // Filled only while ShowSelectState is set. The mouse handler sets it on a right
            // click, and the menu click and close handlers clear it.
            if (ShowSelectState)
            {
                var g = eventArgs.Graphics;
                g.ResetTransform();
                g.TranslateTransform(RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y);
                g.RotateTransform(RotationAngle);
                g.ScaleTransform(ScaleFactor, ScaleFactor);
                // The filled area spans x -15 to 88 and y 8 to 29 in local units, the same 103 by
                // 21 size as m_selectStateSize.
                var rect = new Rectangle(-15, 8, 103, 21);
                // Hatch mode mixes SelectStateColor and BackColor at 50 percent; otherwise a solid
                // fill is used. In the solid case the colour helpers switch their white lights to
                // black.
                if (SelectStateBrush == SelectStateBrushType.Hatch && ShowSelectState)
                    using (var hatchBrush = new HatchBrush(HatchStyle.Percent50, SelectStateColor, BackColor))
                    {
                        g.FillRectangle(hatchBrush, rect);
                    }
                else
                    using (var brush = new SolidBrush(SelectStateColor))
                    {
                        g.FillRectangle(brush, rect);
                    }
            }
        }

        /// <summary>
        ///     Ereignisbehandlungsroutine für das malen des Signaltextes
        /// </summary>
        /// <param name="sender">Der Verursacher des Ereignisses</param>
        /// <param name="eventArgs">Ereignisargumente</param>
        public override void OnPaint_Texts(Object sender, PaintEventArgs eventArgs)
        {
            var grfx = eventArgs.Graphics;
            grfx.ResetTransform();
            grfx.TranslateTransform(RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y);
            grfx.RotateTransform(RotationAngle);
            grfx.ScaleTransform(ScaleFactor, ScaleFactor);
            Rectangle rect;
            var txt = Text;
            // Every case shares y 9 and height 14; the x and width chosen here are replaced right
            // after by values derived from the measured text width.
            switch (txt.Length)
            {
                case 0:
                    rect = new Rectangle(18, 9, 9, 14);
                    break;
                case 1:
                    rect = new Rectangle(18, 9, 18, 14);
                    break;
                case 2:
                    rect = new Rectangle(9, 9, 27, 14);
                    break;
                case 3:
                    rect = new Rectangle(0, 9, 36, 14);
                    break;
                case 4:
                    rect = new Rectangle(-10, 9, 45, 14);
                    break;
                case 5:
                    rect = new Rectangle(-19, 9, 54, 14);
                    break;
                default:
                    rect = new Rectangle(-29, 9, 63, 14);
                    break;
            }
            SizeF sizeText;
            sizeText = grfx.MeasureString(txt, SignalFont);
            // The width is the measured string width plus 1.5, truncated. X is chosen so the right
            // edge stays at local x 36, just before the mast foot at x 38. Example: a measured
            // width of 24.3 gives 25, so X = 36 - 25 = 11.
            rect.Width = (int) (sizeText.Width + 1.5f);
            rect.X = 36 - rect.Width;

            // The bottom-right corner of the text rectangle is converted to device coordinates
            // here, before any transform change, and serves as the anchor when the text is redrawn
            // upright.
            var matrix = grfx.Transform;
            var hitpoints = new[]
            {
                new System.Drawing.Point(rect.X + rect.Width, rect.Y + rect.Height)
            };
            matrix.TransformPoints(hitpoints);


            // Text hit geometry is taken from the painted text rectangle, with 5 extra units of
            // height, and only while it is still empty. A geometry already stored is kept even if
            // the text later changes length.
            if (TextHitOffsetPoint == Point.Empty) m_textHitOffsetPoint = new Point(rect.X, rect.Y);
            if (TextHitSize == System.Drawing.Size.Empty) m_textHitSize = new Size(rect.Width, rect.Height + 5);
            // GetTextColor also updates m_bTextBlinking and may reset the blink phase, so it must
            // run before the blink subscription check at the end of this method.
            var color = GetTextColor();
            // A locked signal gets a red background 2 units lower and 2 units taller than the text
            // rectangle, for example y 11 to 27 instead of 9 to 23. It is filled before the text,
            // so the text lies on top.
            if (SignalLock)
                using (var brush = new SolidBrush(ESTWStellwerk.EstwColor.RedColor))
                {
                    // Hintergrund bei gesperrtem Signal füllen
                    var rectErsatzsignal = rect;
                    rectErsatzsignal.Y += 2;
                    rectErsatzsignal.Height += 2;
                    grfx.FillRectangle(brush, rectErsatzsignal);
                }

            GraphicsState restore = null;
            // Between 90 and 270 degrees the rotated text would be upside down. The transform is
            // saved and rebuilt at the device anchor computed above, with the rotation set to
            // RotationAngle minus 180. At 180 degrees the text is drawn unrotated; at 135 degrees
            // it is turned by -45.
            if (RotationAngle > 90 && RotationAngle < 270)
            {
                restore = grfx.Save();
                grfx.ResetTransform();
                var sin_phi = Math.Sin(Math.PI * RotationAngle / 180.0);
                var cos_phi = Math.Cos(Math.PI * RotationAngle / 180.0);
                // The shift from the anchor depends on font size, scale and angle. Example: font
                // size 9, scale 1 and angle 180 give a sine of about 0 and a cosine of -1, so xRaw
                // = 0 and yRaw = -8, and the origin moves 8 units up from the anchor.
                var xRaw = (int) ((SignalFont.Size - 1) * sin_phi * ScaleFactor);
                var yRaw = (int) ((SignalFont.Size - 1) * cos_phi * ScaleFactor);
                grfx.TranslateTransform(hitpoints[0].X - xRaw, hitpoints[0].Y + yRaw);
                grfx.RotateTransform((180 - RotationAngle) * -1);
                grfx.ScaleTransform(ScaleFactor, ScaleFactor);
                // In the upright system the text starts 1 unit right of the new origin. Y keeps
                // its value and is reduced by 6 further down.
                rect.X = 1;
            }

            using (var brush = new SolidBrush(color))
            {
                using (var font = SignalFont)
                {
                    var rectText = rect;
                    // The 6-unit upward shift only applies to text that is redrawn upright. Every
                    // text rectangle gets 2 extra units of height.
                    if (RotationAngle > 90 && RotationAngle < 270)
                        rectText.Y -= 6;
                    rectText.Height += 2;
                    grfx.DrawString(txt, font, brush, rectText, StringFormat.GenericDefault);
                }
            }

            // Restores the rotated transform saved above, so later painting on this Graphics does
            // not inherit the upright system.
            if (RotationAngle > 90 && RotationAngle < 270)
                if (restore != null)
                    grfx.Restore(restore);

            // The text blink handler is subscribed at most once while GetTextColor asks for
            // blinking, and removed when blinking ends. The null checks on m_TextBlinkEventHandler
            // keep this path from adding duplicates.
            if (m_bTextBlinking)
            {
                if (m_TextBlinkEventHandler == null)
                {
                    m_TextBlinkEventHandler = KsSignal_EventBlink;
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
        ///     Ereignisbehandlungsroutine für das malen der Signalsymbole
        /// </summary>
        /// <param name="sender">Der Verursacher des Ereignisses</param>
        /// <param name="eventArgs">Ereignisargumente</param>
        public override void OnPaint_SignalSymbols(Object sender, PaintEventArgs eventArgs)
        {
            var g = eventArgs.Graphics;
            g.ResetTransform();
            g.TranslateTransform(RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y);
            g.RotateTransform(RotationAngle);
            g.ScaleTransform(ScaleFactor, ScaleFactor);
            // Local symbol geometry: a vertical mast foot at x 38 to 42, a horizontal mast from x
            // 42 to 69 with a 1-unit stub at x 69, and the lights to the right of it.
            var mastBottomRect = new Rectangle(38, 11, 4, 16);
            var mastRect = new Rectangle(42, 16, 27, 6);
            var mastRectSmall = new Rectangle(mastRect.X + mastRect.Width, 17, 1, 4);
            Rectangle rightBlinkerLightRect;
            Rectangle rightBlinkerLightCutRect;
            Rectangle verschlussSperrsignalRect;
            Rectangle blinkerLampCutRect;


            // Only 0 degrees uses x 57 for the right light. The angles 65, 90, 115 and 180, and
            // any other angle, all use x 58.
            switch (RotationAngle)
            {
                case 0:
                    rightBlinkerLightRect = new Rectangle(57, 11, 14, 15);
                    rightBlinkerLightCutRect = new Rectangle(rightBlinkerLightRect.X - 3, 16, 3, 6);
                    break;
                case 65:
                    rightBlinkerLightRect = new Rectangle(58, 11, 14, 15);
                    rightBlinkerLightCutRect = new Rectangle(rightBlinkerLightRect.X - 3, 16, 3, 6);
                    break;
                case 90:
                case 115:
                case 180:
                    rightBlinkerLightRect = new Rectangle(58, 11, 14, 15);
                    rightBlinkerLightCutRect = new Rectangle(rightBlinkerLightRect.X - 3, 16, 3, 6);
                    break;
                default:
                    rightBlinkerLightRect = new Rectangle(58, 11, 14, 15);
                    rightBlinkerLightCutRect = new Rectangle(rightBlinkerLightRect.X - 3, 16, 3, 6);
                    break;
            }
            var middleBlinkerLightRect = new Rectangle(54, 10, 16, 16);
            var leftBlinkerLightRect = new Rectangle(70, 10, 16, 16);
            // At exactly 90 and 180 degrees the middle and left lights move down 1 unit; the right
            // light and the cut rectangles keep y 11.
            if (RotationAngle == 90 || RotationAngle == 180)
            {
                leftBlinkerLightRect.Y += 1;
                middleBlinkerLightRect.Y += 1;
            }
            // The cut rectangle starts 1 unit left of the left light, at x 69, and is 6 wide. The
            // lock rectangle sits directly left of it at x 63, also 6 wide and 15 high.
            blinkerLampCutRect = new Rectangle(leftBlinkerLightRect.X - 1, 11, 6, 15);
            verschlussSperrsignalRect = new Rectangle(blinkerLampCutRect.X - blinkerLampCutRect.Width, 11, 6, 15);

            // Colours are taken once per paint from the current aspect. The signal and lock
            // colours depend on fault states and the blink phase; the mast colour depends only on
            // the aspect.
            var mastColor = GetMastColorFromSignalsign(Signalsign);
            var signalColor = GetSignalsignColorFromSignalsign(Signalsign);
            var verschlussColor = GetSperrsignalColorFromSignalsign(Signalsign);

            using (var solidBrush = new SolidBrush(mastColor))
            {
                g.FillRectangle(solidBrush, mastBottomRect);
                g.FillRectangle(solidBrush, mastRect);
                g.FillRectangle(solidBrush, mastRectSmall);
                using (var brush = new SolidBrush(signalColor))
                {
                    // The middle light and the lock rectangle are only considered for HP_0, KS_1,
                    // KS_2, HP_Kennlicht, KS_1_blinkend and ZS_6. For a main-lock signal showing
                    // any of these except HP_0, they are drawn in every blink phase. Otherwise
                    // they are drawn in the lit phase, or always when a signal that is not a
                    // main-lock signal has no main-signal fault. Example: a main-lock signal
                    // showing HP_0 skips them whenever the blink phase is dark.
                    if (Signalsign == ESTWStellwerk.SignalSign.HP_0 || Signalsign == ESTWStellwerk.SignalSign.KS_1 || Signalsign == ESTWStellwerk.SignalSign.KS_2 || Signalsign == ESTWStellwerk.SignalSign.HP_Kennlicht || Signalsign == ESTWStellwerk.SignalSign.KS_1_blinkend || Signalsign == ESTWStellwerk.SignalSign.ZS_6)
                        if (m_bBlinkState || (!IsHauptsperrsignal && m_HauptsignalStoerung == ESTWStellwerk.SignalstoerungState.OFF) || (IsHauptsperrsignal && Signalsign == ESTWStellwerk.SignalSign.HP_Kennlicht) || (IsHauptsperrsignal && Signalsign == ESTWStellwerk.SignalSign.KS_1) ||
                            (IsHauptsperrsignal && Signalsign == ESTWStellwerk.SignalSign.KS_1_blinkend) ||
                            (IsHauptsperrsignal && Signalsign == ESTWStellwerk.SignalSign.ZS_6) ||
                            (IsHauptsperrsignal && Signalsign == ESTWStellwerk.SignalSign.KS_2))
                        {
                            // They are suppressed while a substitute or caution signal, HP_0_ZS_1 or
                            // HP_0_ZS_7 is shown, because those symbols are drawn in the same
                            // place further down.
                            if (!(Ersatzsignal == ESTWStellwerk.SignalSign.ZS_1 || Vorsichtsignal == ESTWStellwerk.SignalSign.ZS_7 || Signalsign == ESTWStellwerk.SignalSign.HP_0_ZS_1 || Signalsign == ESTWStellwerk.SignalSign.HP_0_ZS_7 ||
                                  Ersatzsignal == ESTWStellwerk.SignalSign.ZS_1_blinkend))
                            {
                                g.SmoothingMode = SmoothingMode.None;
                                g.FillEllipse(brush, middleBlinkerLightRect);
                                g.FillRectangle(brush, verschlussSperrsignalRect);
                                g.SmoothingMode = SmoothingMode.None;
                            }
                        }

                    // The left light and its cut rectangle are drawn with the signal colour in
                    // every case. In the dark phase of a fault that colour is transparent, which
                    // is how the light disappears.
                    if (m_bBlinkState || (m_HauptsignalStoerung == ESTWStellwerk.SignalstoerungState.OFF))
                    {
                        g.SmoothingMode = SmoothingMode.None;
                        g.FillRectangle(brush, blinkerLampCutRect);
                        g.FillEllipse(brush, leftBlinkerLightRect);
                        g.SmoothingMode = SmoothingMode.None;
                    }
                    else
                    {
                        g.SmoothingMode = SmoothingMode.None;
                        g.FillRectangle(brush, blinkerLampCutRect);
                        g.FillEllipse(brush, leftBlinkerLightRect);
                        g.SmoothingMode = SmoothingMode.None;
                    }
                    // Hit geometry is derived from the lights, but only while the stored values
                    // are empty. The symbol area covers the cut rectangle and the left light plus
                    // 4 units; with the cut at x 69 and a 16 by 16 left light at y 10, that gives
                    // offset (69,8) and size 26 by 20. The railway area runs from the mast foot at
                    // x 38 to the start of the symbol area, at the same height.
                    if (SymbolHitOffsetPoint == Point.Empty) m_symbolHitOffsetPoint = new Point(blinkerLampCutRect.X, leftBlinkerLightRect.Y - 2);
                    if (SymbolHitSize == System.Drawing.Size.Empty) m_symbolHitSize = new Size(leftBlinkerLightRect.Width + blinkerLampCutRect.Width + 4, leftBlinkerLightRect.Height + 4);
                    if (ArrangeRailwayHitOffsetPoint == Point.Empty) m_arrangeRailwayHitOffsetPoint = new Point(mastBottomRect.X, SymbolHitOffsetPoint.Y);
                    if (ArrangeRailwayHitSize == System.Drawing.Size.Empty) m_arrangeRailwayHitSize = new Size(SymbolHitOffsetPoint.X - mastBottomRect.X, SymbolHitSize.Height);
                }

                // The right light shows the lock colour only for HP_0_SH1, or for HP_00
                // and HP_0 on a main-lock signal. It is only drawn while neither a caution nor a
                // substitute signal is lit, since the caution triangle uses the same place.
                if ((Signalsign == ESTWStellwerk.SignalSign.HP_0_SH1) || (IsHauptsperrsignal && Signalsign == ESTWStellwerk.SignalSign.HP_00) || (IsHauptsperrsignal && Signalsign == ESTWStellwerk.SignalSign.HP_0))
                    if ((Vorsichtsignal == ESTWStellwerk.SignalSign.ZS_7_AUS) && (Ersatzsignal == ESTWStellwerk.SignalSign.ZS_1_AUS))
                        using (var brush = new SolidBrush(verschlussColor))
                        {
                            g.FillRectangle(brush, rightBlinkerLightRect);
                            g.FillRectangle(brush, rightBlinkerLightCutRect);
                        }

                // Small per-angle corrections for the caution triangle: xOffset is 1 at 90, 115,
                // 180 and 245 degrees, and yOffset is 1 at 65, 90, 270 and 295 degrees. Both are 0
                // at every other angle.
                int xOffset;
                int yOffset;
                xOffset = 0;
                yOffset = 0;
                if (RotationAngle == 90 || RotationAngle == 180 || RotationAngle == 115 || RotationAngle == 245)
                {
                    xOffset = 1;
                }
                if (RotationAngle == 65 || RotationAngle == 90 || RotationAngle == 270 || RotationAngle == 295)
                {
                    yOffset = 1;
                }

                // The substitute circle at x 52, 2 units left of the middle light position, is
                // drawn when the substitute aspect is ZS_1 or ZS_1_blinkend, or the main aspect is
                // HP_0_ZS_1 or ZS_1_blinkend. Because of the else-if below, it takes precedence
                // over the caution triangle.
                if (Ersatzsignal == ESTWStellwerk.SignalSign.ZS_1 || Ersatzsignal == ESTWStellwerk.SignalSign.ZS_1_blinkend || Signalsign == ESTWStellwerk.SignalSign.HP_0_ZS_1 || Signalsign == ESTWStellwerk.SignalSign.ZS_1_blinkend)
                {
                    // Ersatzsignal ------------- ZS1_AN
                    var leftBlinkerLightRect2 = new Rectangle(52, 10, 16, 16);
                    // White by default, black under a solid selection highlight, and yellow
                    // whenever ZS_1_blinkend is involved; the last check wins.
                    var middleBlinkerLightSymbol = ESTWStellwerk.EstwColor.WhiteColor;
                    if ((SelectStateBrush == SelectStateBrushType.Solid) && ShowSelectState)
                    {
                        middleBlinkerLightSymbol = ESTWStellwerk.EstwColor.BlackColor;
                    }
                    if ((Signalsign == ESTWStellwerk.SignalSign.ZS_1_blinkend || Ersatzsignal == ESTWStellwerk.SignalSign.ZS_1_blinkend))
                    {
                        middleBlinkerLightSymbol = ESTWStellwerk.EstwColor.YellowColor;
                    }

                    using (var brushgreen = new SolidBrush(middleBlinkerLightSymbol))
                    {
                        if (!((Signalsign == ESTWStellwerk.SignalSign.ZS_1_blinkend || Ersatzsignal == ESTWStellwerk.SignalSign.ZS_1_blinkend) && Signalsign != ESTWStellwerk.SignalSign.ZS_1_blinkend) || Ersatzsignal == ESTWStellwerk.SignalSign.ZS_1_blinkend)
                        {
                            g.SmoothingMode = SmoothingMode.None;
                            g.FillEllipse(brushgreen, leftBlinkerLightRect2);
                            g.SmoothingMode = SmoothingMode.None;
                        }
                    }
                }
                // Vorsichtsignal ------------- ZS7_AN
                else if ((Vorsichtsignal == ESTWStellwerk.SignalSign.ZS_7) || (Signalsign == ESTWStellwerk.SignalSign.HP_0_ZS_7))
                {
                    // The caution triangle is drawn inside the right light's area when the caution
                    // aspect is ZS_7 or the main aspect is HP_0_ZS_7, and only if no substitute
                    // circle was drawn. At 0 degrees the right light is at (57,11) with height 15,
                    // so the points are (69,10), (69,26) and (58,18), a triangle pointing left.
                    using (var graphicsPath = new GraphicsPath())
                    {
                        var pts = new[]
                        {
                            new Point((rightBlinkerLightRect.X + 1 + 11 - xOffset), (rightBlinkerLightRect.Y - 1 + xOffset)),
                            new Point((rightBlinkerLightRect.X + 1 + 11 - xOffset), (rightBlinkerLightRect.Y + rightBlinkerLightRect.Height + xOffset)),
                            new Point(rightBlinkerLightRect.X + 1 - xOffset - yOffset, (rightBlinkerLightRect.Y + (rightBlinkerLightRect.Height / 2) + xOffset))
                        };
                        graphicsPath.AddPolygon(pts);

                        using (var brush = new SolidBrush(ESTWStellwerk.EstwColor.YellowColor))
                        {
                            g.SmoothingMode = SmoothingMode.None;
                            g.FillPath(brush, graphicsPath);
                            g.SmoothingMode = SmoothingMode.None;
                        }
                    }
                }
                // A yellow triangle below the mast foot marks a middle-point start that is
                // stellbar. With the foot ending at y 27 its points are (38,29), (38,43) and
                // (51,36). The IsMittelweichenStart setter adds 16 units to the overlay height for
                // such signals.
                if (IsMittelweichenStart)
                {
                    if (IsMittelweichenStartStellbar)
                    {
                        using (var graphicsPath = new GraphicsPath())
                        {
                            var pts = new[]
                            {
                                new Point(mastBottomRect.X, mastBottomRect.Y + mastBottomRect.Height + 2),
                                new Point(mastBottomRect.X, mastBottomRect.Y + mastBottomRect.Height + 2 + 14),
                                new Point(mastBottomRect.X + 13, mastBottomRect.Y + mastBottomRect.Height + 2 + 7),
                            };
                            graphicsPath.AddPolygon(pts);

                            using (var brush = new SolidBrush(ESTWStellwerk.EstwColor.YellowColor))
                            {
                                g.SmoothingMode = SmoothingMode.None;
                                g.FillPath(brush, graphicsPath);
                                g.SmoothingMode = SmoothingMode.None;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Colour of the right light. Without a lock-signal fault the aspect maps directly to a
        /// colour. With a fault, the same mapping applies in the lit phase and everything is
        /// transparent in the dark phase, so the light blinks. HP_0_SH1 and HP_Kennlicht give
        /// white, or black under a solid selection highlight, and any aspect not listed gives red.
        /// </summary>
        private ESTWStellwerk.EstwColor GetSperrsignalColorFromSignalsign(ESTWStellwerk.SignalSign signalsign)
        {
            if (SperrsignalStoerung == ESTWStellwerk.SignalstoerungState.OFF)
            {
                switch (signalsign)
                {
                    case ESTWStellwerk.SignalSign.KS_1:
                        return ESTWStellwerk.EstwColor.CompleteRailway;
                    case ESTWStellwerk.SignalSign.ZS_6:
                        return ESTWStellwerk.EstwColor.CompleteRailway;
                    case ESTWStellwerk.SignalSign.KS_1_blinkend:
                        return ESTWStellwerk.EstwColor.CompleteRailway;
                    case ESTWStellwerk.SignalSign.KS_2:
                        return ESTWStellwerk.EstwColor.YellowColor;
                    case ESTWStellwerk.SignalSign.HP_00:
                        return ESTWStellwerk.EstwColor.RedColor;
                    case ESTWStellwerk.SignalSign.HP_0_SH1:
                        if ((SelectStateBrush == SelectStateBrushType.Solid) && ShowSelectState)
                            return ESTWStellwerk.EstwColor.BlackColor;
                        return ESTWStellwerk.EstwColor.WhiteColor;
                    case ESTWStellwerk.SignalSign.HP_Kennlicht:
                        if ((SelectStateBrush == SelectStateBrushType.Solid) && ShowSelectState)
                            return ESTWStellwerk.EstwColor.BlackColor;
                        return ESTWStellwerk.EstwColor.WhiteColor;
                    default:
                        return ESTWStellwerk.EstwColor.RedColor;
                }
            }

            // Example: KS_2 with a lock-signal fault is yellow while m_bBlinkState is true and
            // transparent otherwise.
            if (m_bBlinkState)
            {
                switch (signalsign)
                {
                    case ESTWStellwerk.SignalSign.KS_1:
                        return ESTWStellwerk.EstwColor.CompleteRailway;
                    case ESTWStellwerk.SignalSign.ZS_6:
                        return ESTWStellwerk.EstwColor.CompleteRailway;
                    case ESTWStellwerk.SignalSign.KS_1_blinkend:
                        return ESTWStellwerk.EstwColor.CompleteRailway;
                    case ESTWStellwerk.SignalSign.KS_2:
                        return ESTWStellwerk.EstwColor.YellowColor;
                    case ESTWStellwerk.SignalSign.HP_00:
                        return ESTWStellwerk.EstwColor.RedColor;
                    case ESTWStellwerk.SignalSign.HP_0_SH1:
                        if ((SelectStateBrush == SelectStateBrushType.Solid) && ShowSelectState)
                            return ESTWStellwerk.EstwColor.BlackColor;
                        return ESTWStellwerk.EstwColor.WhiteColor;
                    case ESTWStellwerk.SignalSign.HP_Kennlicht:
                        if ((SelectStateBrush == SelectStateBrushType.Solid) && ShowSelectState)
                            return ESTWStellwerk.EstwColor.BlackColor;
                        return ESTWStellwerk.EstwColor.WhiteColor;
                    default:
                        return ESTWStellwerk.EstwColor.RedColor;
                }
            }
            return ESTWStellwerk.EstwColor.TransparentColor;
        }


        /// <summary>
        /// Called by the blink event for both subscriptions. It stores the phase shared by text and
        /// symbols and requests a repaint, so the next paint picks the colours for that phase.
        /// </summary>
        private void KsSignal_EventBlink(object sender, BlinkEventArgs e)
        {
            m_bBlinkState = e.BlinkStateOn;
            Invalidate();
        }


        /// <summary>
        /// Picks the text colour. As a side effect it sets m_bTextBlinking, and for steady colours
        /// it forces the blink phase to lit. The checks run in priority order: signal lock, then no
        /// fault on either signal, then an ERROR state on either signal, then any other fault
        /// state. Blinking cases return the lit colour or transparent, depending on m_bBlinkState.
        /// </summary>
        private ESTWStellwerk.EstwColor GetTextColor()
        {
            // A locked signal ignores faults. ON gives the complete-route colour, INITIOATION
            // blinks in that colour, DISPOHALT gives yellow, and OFF or any other state gives
            // white.
            if (SignalLock)
            {
                switch (SelfPositioningService)
                {
                    case ESTWStellwerk.SelfPositioningServiceState.ON:
                        m_bTextBlinking = false;
                        m_bBlinkState = true;
                        return ESTWStellwerk.EstwColor.CompleteRailway;
                    case ESTWStellwerk.SelfPositioningServiceState.INITIOATION:
                        m_bTextBlinking = true;
                        if (m_bBlinkState) return ESTWStellwerk.EstwColor.CompleteRailway;

                        return ESTWStellwerk.EstwColor.TransparentColor;
                    case ESTWStellwerk.SelfPositioningServiceState.DISPOHALT:
                        m_bTextBlinking = false;
                        m_bBlinkState = true;
                        return ESTWStellwerk.EstwColor.YellowColor;
                    default:
                        m_bTextBlinking = false;
                        m_bBlinkState = true;
                        return ESTWStellwerk.EstwColor.WhiteColor;
                }
            }


            // Fault-free case: OFF and unlisted states give red, ON gives the complete-route
            // colour, DISPOHALT gives yellow, and INITIOATION blinks.
            if ((HauptsignalStoerung == ESTWStellwerk.SignalstoerungState.OFF) && (SperrsignalStoerung == ESTWStellwerk.SignalstoerungState.OFF))
            {
                switch (SelfPositioningService)
                {
                    case ESTWStellwerk.SelfPositioningServiceState.OFF:
                        m_bTextBlinking = false;
                        m_bBlinkState = true;
                        return ESTWStellwerk.EstwColor.RedColor;
                    case ESTWStellwerk.SelfPositioningServiceState.ON:
                        m_bTextBlinking = false;
                        m_bBlinkState = true;
                        return ESTWStellwerk.EstwColor.CompleteRailway;
                    case ESTWStellwerk.SelfPositioningServiceState.INITIOATION:
                        m_bTextBlinking = true;
                        if (m_bBlinkState) return ESTWStellwerk.EstwColor.CompleteRailway;

                        return ESTWStellwerk.EstwColor.TransparentColor;
                    case ESTWStellwerk.SelfPositioningServiceState.DISPOHALT:
                        m_bTextBlinking = false;
                        m_bBlinkState = true;
                        return ESTWStellwerk.EstwColor.YellowColor;
                    default:
                        m_bTextBlinking = false;
                        m_bBlinkState = true;
                        return ESTWStellwerk.EstwColor.RedColor;
                }
            }

            // With a signalled or receipted error on either signal, the text blinks in every
            // self-positioning state. It uses the colour it would otherwise show steadily, so
            // DISPOHALT blinks yellow and OFF blinks red.
            if ((HauptsignalStoerung == ESTWStellwerk.SignalstoerungState.ERROR_SIGNALED) || (HauptsignalStoerung == ESTWStellwerk.SignalstoerungState.ERROR_RECEIPTED) ||
                (SperrsignalStoerung == ESTWStellwerk.SignalstoerungState.ERROR_SIGNALED) || (SperrsignalStoerung == ESTWStellwerk.SignalstoerungState.ERROR_RECEIPTED))
            {
                switch (SelfPositioningService)
                {
                    case ESTWStellwerk.SelfPositioningServiceState.ON:
                        m_bTextBlinking = true;
                        if (m_bBlinkState) return ESTWStellwerk.EstwColor.CompleteRailway;

                        return ESTWStellwerk.EstwColor.TransparentColor;
                    case ESTWStellwerk.SelfPositioningServiceState.INITIOATION:
                        m_bTextBlinking = true;
                        if (m_bBlinkState) return ESTWStellwerk.EstwColor.CompleteRailway;

                        return ESTWStellwerk.EstwColor.TransparentColor;
                    case ESTWStellwerk.SelfPositioningServiceState.DISPOHALT:
                        m_bTextBlinking = true;
                        if (m_bBlinkState) return ESTWStellwerk.EstwColor.YellowColor;

                        return ESTWStellwerk.EstwColor.TransparentColor;
                    default:
                        m_bTextBlinking = true;
                        if (m_bBlinkState) return ESTWStellwerk.EstwColor.RedColor;

                        return ESTWStellwerk.EstwColor.TransparentColor;
                }
            }

            {
                // Reached for the remaining fault states, such as MISTAKE_SIGNALED or
                // MISTAKE_RECEIPTED. The mapping equals the fault-free one, so these states only
                // make the text blink under INITIOATION.
                switch (SelfPositioningService)
                {
                    case ESTWStellwerk.SelfPositioningServiceState.ON:
                        m_bTextBlinking = false;
                        m_bBlinkState = true;
                        return ESTWStellwerk.EstwColor.CompleteRailway;
                    case ESTWStellwerk.SelfPositioningServiceState.INITIOATION:
                        m_bTextBlinking = true;
                        if (m_bBlinkState) return ESTWStellwerk.EstwColor.CompleteRailway;

                        return ESTWStellwerk.EstwColor.TransparentColor;
                    case ESTWStellwerk.SelfPositioningServiceState.DISPOHALT:
                        m_bTextBlinking = false;
                        m_bBlinkState = true;
                        return ESTWStellwerk.EstwColor.YellowColor;
                    default:
                        m_bTextBlinking = false;
                        m_bBlinkState = true;
                        return ESTWStellwerk.EstwColor.RedColor;
                }
            }
        }


        /// <summary>
        /// The mast colour depends only on the aspect, not on faults or the blink phase, so the
        /// mast stays visible while the lights blink. KS_1, KS_1_blinkend, ZS_6 and HP_Kennlicht
        /// use the complete-route colour, KS_2 uses yellow, and HP_0 and anything else use red.
        /// </summary>
        private ESTWStellwerk.EstwColor GetMastColorFromSignalsign(ESTWStellwerk.SignalSign signalsign)
        {
            switch (signalsign)
            {
                case ESTWStellwerk.SignalSign.HP_0:
                    return ESTWStellwerk.EstwColor.RedColor;
                case ESTWStellwerk.SignalSign.KS_1:
                    return ESTWStellwerk.EstwColor.CompleteRailway;
                case ESTWStellwerk.SignalSign.ZS_6:
                    return ESTWStellwerk.EstwColor.CompleteRailway;
                case ESTWStellwerk.SignalSign.KS_1_blinkend:
                    return ESTWStellwerk.EstwColor.CompleteRailway;
                case ESTWStellwerk.SignalSign.KS_2:
                    return ESTWStellwerk.EstwColor.YellowColor;
                case ESTWStellwerk.SignalSign.HP_Kennlicht:
                    return ESTWStellwerk.EstwColor.CompleteRailway;
                default:
                    return ESTWStellwerk.EstwColor.RedColor;
            }
        }


        /// <summary>
        /// Colour of the middle and left lights. Without any fault the colour follows the aspect.
        /// With a fault on either signal only HP_0, KS_1, KS_1_blinkend and HP_Kennlicht are distinguished in
        /// the on phase, and everything is transparent in the off phase.
        /// </summary>
        private ESTWStellwerk.EstwColor GetSignalsignColorFromSignalsign(ESTWStellwerk.SignalSign signalsign)
        {
            if ((HauptsignalStoerung == ESTWStellwerk.SignalstoerungState.OFF) && (SperrsignalStoerung == ESTWStellwerk.SignalstoerungState.OFF))
            {
                switch (signalsign)
                {
                    case ESTWStellwerk.SignalSign.HP_0:
                        return ESTWStellwerk.EstwColor.RedColor;
                    case ESTWStellwerk.SignalSign.KS_1:
                        return ESTWStellwerk.EstwColor.CompleteRailway;
                    case ESTWStellwerk.SignalSign.ZS_6:
                        return ESTWStellwerk.EstwColor.CompleteRailway;
                    case ESTWStellwerk.SignalSign.KS_1_blinkend:
                        return ESTWStellwerk.EstwColor.CompleteRailway;
                    case ESTWStellwerk.SignalSign.KS_2:
                        return ESTWStellwerk.EstwColor.YellowColor;
                    case ESTWStellwerk.SignalSign.HP_Kennlicht:
                        if ((SelectStateBrush == SelectStateBrushType.Solid) && ShowSelectState)
                            return ESTWStellwerk.EstwColor.BlackColor;
                        return ESTWStellwerk.EstwColor.WhiteColor;
                    default:
                        return ESTWStellwerk.EstwColor.RedColor;
                }
            }

            if (m_bBlinkState)
            {
                // In the lit phase of a fault, KS_2 and ZS_6 are not listed, so they fall to red.
                switch (signalsign)
                {
                    case ESTWStellwerk.SignalSign.HP_0:
                        return ESTWStellwerk.EstwColor.RedColor;
                    case ESTWStellwerk.SignalSign.KS_1:
                        return ESTWStellwerk.EstwColor.CompleteRailway;
                    case ESTWStellwerk.SignalSign.KS_1_blinkend:
                        return ESTWStellwerk.EstwColor.CompleteRailway;
                    case ESTWStellwerk.SignalSign.HP_Kennlicht:
                        if ((SelectStateBrush == SelectStateBrushType.Solid) && ShowSelectState)
                            return ESTWStellwerk.EstwColor.BlackColor;
                        return ESTWStellwerk.EstwColor.WhiteColor;
                    default:
                        return ESTWStellwerk.EstwColor.RedColor;
                }
            }
            // Dark phase of a fault on either signal.
            return ESTWStellwerk.EstwColor.TransparentColor;
        }


        /// <summary>
        ///     Signalbegriff
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(ESTWStellwerk.SignalSign.undef)]
        [Category("ESTWDesigner")]
        [Description("Signalbegriff (default = SignalSign.undef)")]
        [DisplayName("Signalbegriff Hauptsignal")]
        [ESTWBrowsableAttribute(true)]
        [Browsable(true)]
        public ESTWStellwerk.SignalSign Signalsign
        {
            get { return m_Signalsign; }

            set
            {
                // Only a change runs the blink bookkeeping. A main-signal ERROR or MISTAKE state,
                // or ZS_1_blinkend as substitute or main aspect, adds the symbol subscription
                // once. It is removed, and the phase reset to lit, only when both fault states are
                // OFF and neither aspect is ZS_1_blinkend. In every other case an existing
                // subscription stays, for example one added for a lock-signal fault.
                if (m_Signalsign != value)
                {
                    m_Signalsign = value;
                    if ((m_HauptsignalStoerung == ESTWStellwerk.SignalstoerungState.ERROR_SIGNALED) ||
                        (m_HauptsignalStoerung == ESTWStellwerk.SignalstoerungState.ERROR_RECEIPTED) ||
                        (m_HauptsignalStoerung == ESTWStellwerk.SignalstoerungState.MISTAKE_SIGNALED) ||
                        (m_HauptsignalStoerung == ESTWStellwerk.SignalstoerungState.MISTAKE_RECEIPTED) ||
                        (Ersatzsignal == ESTWStellwerk.SignalSign.ZS_1_blinkend) ||
                        Signalsign == ESTWStellwerk.SignalSign.ZS_1_blinkend)
                    {
                        if (m_SignalSignBlinkEventHandler == null)
                        {
                            m_SignalSignBlinkEventHandler = KsSignal_EventBlink;
                            EventBlink += m_SignalSignBlinkEventHandler;
                        }
                    }
                    else
                    {
                        if ((m_HauptsignalStoerung == ESTWStellwerk.SignalstoerungState.OFF) &&
                            (m_SperrsignalStoerung == ESTWStellwerk.SignalstoerungState.OFF) &&
                            Ersatzsignal != ESTWStellwerk.SignalSign.ZS_1_blinkend &&
                            !(Signalsign == ESTWStellwerk.SignalSign.ZS_1_blinkend))
                        {
                            if (m_SignalSignBlinkEventHandler != null)
                            {
                                EventBlink -= m_SignalSignBlinkEventHandler;
                                m_SignalSignBlinkEventHandler = null;
                                m_bBlinkState = true;
                            }
                        }
                    }
                    // The repaint is skipped while m_bInitializing is set.
                    if (!m_bInitializing) Invalidate();
                }
            }
        }


        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public override IDataProvider DataProvider
        {
            get { return base.DataProvider; }

            set
            {
                // After the base stores the provider, a KS signal provider's flags are mirrored.
                // The overlay height is raised here for a middle-point start because the
                // IsMittelweichenStart assignment below then finds the value unchanged and returns
                // without adjusting it. The IsHauptsperrsignal assignment is likewise a no-op,
                // since both sides read and write the same provider.
                base.DataProvider = value;
                if (DataProvider is IKsSignalDataprovider)
                {
                    var kssignal = (IKsSignalDataprovider) DataProvider;
                    if (kssignal.IsMittelweichenStart)
                    {
                        m_overlaySize.Height += 16;
                    }
                    IsMittelweichenStart = kssignal.IsMittelweichenStart;
                    IsHauptsperrsignal = kssignal.IsHauptsperrsignal;
                    IsLinksVomGleis = kssignal.IsLinksVomGleis;
                    WeichenImFahrwegExist = kssignal.WeichenImFahrwegExist;
                    IsSelbstblockSignal = kssignal.IsSelbstBlocksignal;
                }
            }
        }


        /// <summary>
        ///     Hauptsperrsignal
        /// </summary>
        [DefaultValue(false)]
        [Category("ESTWDesigner")]
        [Description("Signal ist ein Hauptsperrsignal (default = false)")]
        [DisplayName("Hauptsperrsignal")]
        [ESTWBrowsableAttribute(true)]
        [Browsable(true)]
        public bool IsHauptsperrsignal
        {
            get
            {
                // The flag lives only in the data provider. Without a KS signal provider the
                // getter returns false and the setter does nothing.
                if (DataProvider is IKsSignalDataprovider)
                {
                    var kssignal = (IKsSignalDataprovider) DataProvider;
                    return kssignal.IsHauptsperrsignal;
                }

                return false;
            }

            set
            {
                if (DataProvider is IKsSignalDataprovider)
                {
                    var kssignal = (IKsSignalDataprovider) DataProvider;
                    // An unchanged value returns early, so there is no repaint.
                    if (kssignal.IsHauptsperrsignal == value) return;
                    kssignal.IsHauptsperrsignal = value;
                    Invalidate();
                }
            }
        }


        /// <summary>
        ///     Mittelweichen Start Kompaktsignal
        /// </summary>
        [DefaultValue(false)]
        [Category("ESTWDesigner")]
        [Description("Signal ist ein Mittelweichen Startpunkt (default = false)")]
        [DisplayName("MittelweichenStart")]
        [ESTWBrowsableAttribute(true)]
        [Browsable(true)]
        public bool IsMittelweichenStart
        {
            get
            {
                if (DataProvider is IKsSignalDataprovider)
                {
                    var kssignal = (IKsSignalDataprovider)DataProvider;
                    return kssignal.IsMittelweichenStart;
                }
                return false;
            }

            set
            {
                // Stored in the data provider, like IsHauptsperrsignal. A real change also grows
                // or shrinks the overlay height by 16, for example from 45 to 61 and back.
                if (DataProvider is IKsSignalDataprovider)
                {
                    var kssignal = (IKsSignalDataprovider)DataProvider;
                    if (kssignal.IsMittelweichenStart == value) return;
                    kssignal.IsMittelweichenStart = value;
                    if (value)
                    {
                      m_overlaySize.Height += 16;
                    }
                    else
                    {
                      m_overlaySize.Height -= 16;
                    }
                    Invalidate();
                }
            }
        }


        /// <summary>
        ///     Mittelweichen Start Stellbar Kompaktsignal
        /// </summary>
        [DefaultValue(false)]
        [Category("ESTWDesigner")]
        [Description("Mittelweichen Startpunkt ist stellbar(default = false)")]
        [DisplayName("MittelweichenStartStellbar")]
        [ESTWBrowsableAttribute(true)]
        [Browsable(true)]
        public bool IsMittelweichenStartStellbar
        {
            get
            {
                // Stored locally. Only together with IsMittelweichenStart does it make
                // OnPaint_SignalSymbols draw the yellow start triangle.
                return m_bIsMittelweichenStartStellbar;
            }

            set
            {
                if (m_bIsMittelweichenStartStellbar == value) return;
                m_bIsMittelweichenStartStellbar = value;
                Invalidate();
            }
        }

        /// <summary>
        ///     Weichen im Fahrweg Existieren Kompaktsignal
        /// </summary>
        [DefaultValue(true)]
        [Category("ESTWDesigner")]
        [Description("Weichen im Fahrweg existieren(default = true)")]
        [DisplayName("Weichen im Fahrweg")]
        [ESTWBrowsableAttribute(true)]
        [Browsable(true)]
        public bool WeichenImFahrwegExist
        {
            get
            {
                // Only affects the EE2, VE2 and LE2 tooltip texts when IsSelbstblockSignal is
                // false.
                return m_bWeichenImFahrwegExist;
            }

            set
            {
                if (m_bWeichenImFahrwegExist == value) return;
                m_bWeichenImFahrwegExist = value;
                Invalidate();
            }
        }

        /// <summary>
        ///     Selbstblocksignal Kompaktsignal
        /// </summary>
        [DefaultValue(false)]
        [Category("ESTWDesigner")]
        [Description("Signal wird als Selbstblocksignal verwendet(default = false)")]
        [DisplayName("IsSelbstblocksignal")]
        [ESTWBrowsableAttribute(true)]
        [Browsable(true)]
        public bool IsSelbstblockSignal
        {
            get
            {
                // A local copy set from the provider's IsSelbstBlocksignal that only selects the
                // shorter tooltips for the substitute, caution and LE commands. The menu's block
                // entries read the provider directly instead.
                return m_bIsSelbstblockSignal;
            }

            set
            {
                if (m_bIsSelbstblockSignal == value) return;
                m_bIsSelbstblockSignal = value;
                Invalidate();
            }
        }

        /// <summary>
        ///     Kompaktsignallichter links vom Gleis
        /// </summary>
        [DefaultValue(false)]
        [Category("ESTWDesigner")]
        [Description("Symbol steht links vom Gleis(default = false)")]
        [DisplayName("Symbol links vom Gleis")]
        [ESTWBrowsableAttribute(true)]
        [Browsable(true)]
        public bool IsLinksVomGleis
        {
            get
            {
                return m_bIsLinksVomGleis;
            }

            set
            {
                if (m_bIsLinksVomGleis == value) return;
                m_bIsLinksVomGleis = value;
                // The offset moves the overlay frame down 24 units when the signal stands left of
                // the track.
                if (m_bIsLinksVomGleis)
                {
                    m_OverlayOffset = 24;
                }
                else
                {
                    m_OverlayOffset = 0;
                }
                Invalidate();
            }
        }


        /// <summary>
        ///     Ersatzsignal Signalbegriff
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(ESTWStellwerk.SignalSign.ZS_1_AUS)]
        [Category("ESTWDesigner")]
        [Description("Ersatzsignal Signalbegriff (default = ZS_1_AUS)")]
        [DisplayName("Signalbegriff Ersatzsignal")]
        [ESTWBrowsableAttribute(true)]
        [Browsable(true)]
        public ESTWStellwerk.SignalSign Ersatzsignal
        {
            get { return m_Ersatzsignal; }

            set
            {
                // Same blink bookkeeping as in Signalsign, because either property can switch
                // ZS_1_blinkend on or off. Unlike Signalsign, the repaint here is not skipped
                // during initialisation.
                if (m_Ersatzsignal != value)
                {
                    m_Ersatzsignal = value;
                    if ((m_HauptsignalStoerung == ESTWStellwerk.SignalstoerungState.ERROR_SIGNALED) ||
                        (m_HauptsignalStoerung == ESTWStellwerk.SignalstoerungState.ERROR_RECEIPTED) ||
                        (m_HauptsignalStoerung == ESTWStellwerk.SignalstoerungState.MISTAKE_SIGNALED) ||
                        (m_HauptsignalStoerung == ESTWStellwerk.SignalstoerungState.MISTAKE_RECEIPTED) ||
                        (Ersatzsignal == ESTWStellwerk.SignalSign.ZS_1_blinkend) ||
                        Signalsign == ESTWStellwerk.SignalSign.ZS_1_blinkend)
                    {
                        if (m_SignalSignBlinkEventHandler == null)
                        {
                            m_SignalSignBlinkEventHandler = KsSignal_EventBlink;
                            EventBlink += m_SignalSignBlinkEventHandler;
                        }
                    }
                    else
                    {
                        if ((m_HauptsignalStoerung == ESTWStellwerk.SignalstoerungState.OFF) &&
                            (m_SperrsignalStoerung == ESTWStellwerk.SignalstoerungState.OFF) &&
                            Ersatzsignal != ESTWStellwerk.SignalSign.ZS_1_blinkend &&
                            !(Signalsign == ESTWStellwerk.SignalSign.ZS_1_blinkend))
                        {
                            if (m_SignalSignBlinkEventHandler != null)
                            {
                                EventBlink -= m_SignalSignBlinkEventHandler;
                                m_SignalSignBlinkEventHandler = null;
                                m_bBlinkState = true;
                            }
                        }
                    }
                    Invalidate();
                }
            }
        }


        /// <summary>
        ///     Vorsichtsignal Signalbegriff
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(ESTWStellwerk.SignalSign.ZS_7_AUS)]
        [Category("ESTWDesigner")]
        [Description("Vorsichtsignal Signalbegriff (default = ZS_7_AUS)")]
        [DisplayName("Signalbegriff Vorsichtsignal")]
        [ESTWBrowsableAttribute(true)]
        [Browsable(true)]
        public ESTWStellwerk.SignalSign Vorsichtsignal
        {
            get { return (m_Vorsichtsignal); }

            set
            {
                // The caution aspect only triggers a repaint; it never changes the blink
                // subscription.
                if (m_Vorsichtsignal != value)
                {
                    m_Vorsichtsignal = value;
                    Invalidate();
                }
            }
        }


        /// <summary>
        ///     Selbststell Zustand
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(ESTWStellwerk.SelfPositioningServiceState.OFF)]
        [Category("ESTWDesigner")]
        [Description("Selbststellbetrieb/Zuglenkung Zustand (default = SelfPositioningServiceState.OFF)")]
        [DisplayName("Selbststellb. Zuglenkung ein/aus")]
        [ESTWBrowsableAttribute(true)]
        [Browsable(true)]
        public ESTWStellwerk.SelfPositioningServiceState SelfPositioningService
        {
            get
            {
                return m_SelfPositioningServiceState;
            }

            set
            {
                // A new self-positioning state resets the phase to lit, so text that starts
                // blinking begins in its visible phase.
                if (m_SelfPositioningServiceState != value)
                {
                    m_SelfPositioningServiceState = value;
                    m_bBlinkState = true;
                    Invalidate();
                }
            }
        }


        /// <summary>
        ///     Hauptsignal Störung/Fehler
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(ESTWStellwerk.SignalstoerungState.OFF)]
        [Category("ESTWDesigner")]
        [Description("Hauptsignal Störung/Fehler (default = OFF)")]
        [DisplayName("HPSig. Störung/Fehler einschalten")]
        [ESTWBrowsableAttribute(true)]
        [Browsable(true)]
        public ESTWStellwerk.SignalstoerungState HauptsignalStoerung
        {
            get
            {
                return (m_HauptsignalStoerung);
            }

            set
            {
                // Subscribes on any ERROR or MISTAKE state of the main signal, or while
                // ZS_1_blinkend is shown. It unsubscribes under the same conditions as Signalsign.
                // Example: going from ERROR_SIGNALED to OFF while the lock signal is still faulty
                // keeps the subscription.
                if (m_HauptsignalStoerung != value)
                {
                    m_HauptsignalStoerung = value;
                    if ((m_HauptsignalStoerung == ESTWStellwerk.SignalstoerungState.ERROR_SIGNALED) ||
                        (m_HauptsignalStoerung == ESTWStellwerk.SignalstoerungState.ERROR_RECEIPTED) ||
                        (m_HauptsignalStoerung == ESTWStellwerk.SignalstoerungState.MISTAKE_SIGNALED) ||
                        (m_HauptsignalStoerung == ESTWStellwerk.SignalstoerungState.MISTAKE_RECEIPTED) ||
                        (Ersatzsignal == ESTWStellwerk.SignalSign.ZS_1_blinkend) ||
                        Signalsign == ESTWStellwerk.SignalSign.ZS_1_blinkend)
                    {
                        if (m_SignalSignBlinkEventHandler == null)
                        {
                            m_SignalSignBlinkEventHandler = KsSignal_EventBlink;
                            EventBlink += m_SignalSignBlinkEventHandler;
                        }
                    }
                    else
                    {
                        if ((m_HauptsignalStoerung == ESTWStellwerk.SignalstoerungState.OFF) &&
                            (m_SperrsignalStoerung == ESTWStellwerk.SignalstoerungState.OFF) &&
                            Ersatzsignal != ESTWStellwerk.SignalSign.ZS_1_blinkend &&
                            !(Signalsign == ESTWStellwerk.SignalSign.ZS_1_blinkend))
                        {
                            if (m_SignalSignBlinkEventHandler != null)
                            {
                                EventBlink -= m_SignalSignBlinkEventHandler;
                                m_SignalSignBlinkEventHandler = null;
                                m_bBlinkState = true;
                            }
                        }
                    }
                    Invalidate();
                }
            }
        }


        /// <summary>
        ///     Sperrsignal Störung/Fehler
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(ESTWStellwerk.SignalstoerungState.OFF)]
        [Category("ESTWDesigner")]
        [Description("Sperrsignal Störung/Fehler (default = OFF)")]
        [DisplayName("Sperrsig. Störung/Fehler einschalten")]
        [ESTWBrowsableAttribute(true)]
        [Browsable(true)]
        public ESTWStellwerk.SignalstoerungState SperrsignalStoerung
        {
            get
            {
                return (m_SperrsignalStoerung);
            }

            set
            {
                // A lock-signal fault subscribes on its own ERROR or MISTAKE states. The
                // subscription is dropped only when both fault states are OFF.
                if (m_SperrsignalStoerung != value)
                {
                    m_SperrsignalStoerung = value;
                    if ((m_SperrsignalStoerung == ESTWStellwerk.SignalstoerungState.ERROR_SIGNALED) ||
                        (m_SperrsignalStoerung == ESTWStellwerk.SignalstoerungState.ERROR_RECEIPTED) ||
                        (m_SperrsignalStoerung == ESTWStellwerk.SignalstoerungState.MISTAKE_SIGNALED) ||
                        m_SperrsignalStoerung == ESTWStellwerk.SignalstoerungState.MISTAKE_RECEIPTED)
                    {
                        if (m_SignalSignBlinkEventHandler == null)
                        {
                            m_SignalSignBlinkEventHandler = KsSignal_EventBlink;
                            EventBlink += m_SignalSignBlinkEventHandler;
                        }
                    }
                    else
                    {
                        if ((m_HauptsignalStoerung == ESTWStellwerk.SignalstoerungState.OFF) &&
                            (m_SperrsignalStoerung == ESTWStellwerk.SignalstoerungState.OFF))
                        {
                            if (m_SignalSignBlinkEventHandler != null)
                            {
                                EventBlink -= m_SignalSignBlinkEventHandler;
                                m_SignalSignBlinkEventHandler = null;
                                m_bBlinkState = true;
                            }
                        }
                    }
                    Invalidate();
                }
            }
        }


        /// <summary>
        ///     Signal gesperrt
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        [Category("ESTWDesigner")]
        [Description("Sperrung (default = false)")]
        [DisplayName("Signal gesperrt")]
        [ESTWBrowsableAttribute(true)]
        [Browsable(true)]
        public bool SignalLock
        {
            get
            {
                return (m_bSignalLock);
            }
            set
            {
                // The lock changes the text colours in GetTextColor and adds the red background in
                // OnPaint_Texts.
                if (m_bSignalLock != value)
                {
                    m_bSignalLock = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Hidden from the ESTW property browser and passed straight to the base; the painted text
        /// colour comes from GetTextColor instead.
        /// </summary>
        [ESTWBrowsableAttribute(false)]
        public new ESTWStellwerk.EstwColor TextColor
        {
            get
            {
                return (base.TextColor);
            }

            set
            {
                base.TextColor = value;
            }
        }

        /// <summary>
        ///     Maustreffer Bereiche darstellen
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        [Category("ESTWDesigner")]
        [Description("Maustreffer Flächen anzeigen (default = false)")]
        [DisplayName("Maustreffer Flächen ein/aus")]
        [ESTWBrowsableAttribute(true)]
        [Browsable(true)]
        public bool ShowHitAreas
        {
            get { return m_bShowHitAreas; }

            set
            {
                if (m_bShowHitAreas != value)
                {
                    m_bShowHitAreas = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        ///     Blockbefehle (BHU/BHA) statt FHA im Kontextmenü anbieten
        /// </summary>
        public bool UseBhaCmd
        {
            // Chooses between BHA and FHA in the Andere submenu and adds BHU to the FPÜ submenu.
            // No repaint is needed, since the menu is rebuilt on every right click.
            get { return m_bUseBhaCmd; }

            set
            {
                m_bUseBhaCmd = value;
            }
        }

        /// <summary>
        ///     mouse Ereignisbehandlungsroutine
        /// </summary>
        /// <param name="sender">Der Verursacher des Ereignisses</param>
        /// <param name="e">Ereignisargumente</param>
        private void KsSignal_MouseDown(object sender, MouseEventArgs e)
        {
            // The hit rectangles are in local units, so they are built from the stored offsets and
            // sizes without any transform.
            var mb = e.Button;
            var textHitRect = new Rectangle(TextHitOffsetPoint, TextHitSize);
            var symbolHitRect = new Rectangle(SymbolHitOffsetPoint, SymbolHitSize);
            var arrangeRailwayRect = new Rectangle(ArrangeRailwayHitOffsetPoint, ArrangeRailwayHitSize);
            System.Drawing.Point[] pts;
            // The click point goes through the inverse of the paint transform, from device to
            // world space, so it can be compared with the local rectangles. The Graphics only
            // serves to hold the matrix.
            using (var g = CreateGraphics())
            {
                g.ResetTransform();
                g.TranslateTransform(RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y);
                g.RotateTransform(RotationAngle);
                g.ScaleTransform(ScaleFactor, ScaleFactor);
                pts = new[] { e.Location };
                g.TransformPoints(CoordinateSpace.World, CoordinateSpace.Device, pts);
            }
            // The cast requires a KS signal provider. A null provider yields null, and the
            // branches below are then skipped.
            var kssignal = (IKsSignalDataprovider) DataProvider;
            if ((DataProvider != null) && (StateProvider != null))
            {
                // The areas are tested in the order text, symbol, railway; a point inside more
                // than one area is handled by the first match only.
                if (textHitRect.Contains(pts[0]))
                {
                    // On a left click, this signal becomes the endpoint of whichever route mode is
                    // already started, checking train routes first. If nothing is started, the
                    // signal becomes a train-route start.
                    if ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayStartpoint) == ContextMenuTypes.CompleteRailwayStartpoint)
                    {
                        if (mb == MouseButtons.Left)
                        {
                            StateProvider.SetCurrentContextMenuType(StateProvider.GetCurrentContextMenuType() | ContextMenuTypes.CompleteRailwayEndpoint, StateProvider.Monitorbild.MonitorbildIndex);
                        }
                    }
                    else if ((StateProvider.GetCurrentContextMenuType() &
                              ContextMenuTypes.ArrangeRailwayStartpoint)
                             == ContextMenuTypes.ArrangeRailwayStartpoint)
                    {
                        if (mb == MouseButtons.Left)
                        {
                            StateProvider.SetCurrentContextMenuType(StateProvider.GetCurrentContextMenuType() | ContextMenuTypes.ArrangeRailwayEndpoint, StateProvider.Monitorbild.MonitorbildIndex);
                        }
                    }
                    else
                    {
                        if (mb == MouseButtons.Left)
                        {
                            StateProvider.SetCurrentContextMenuType(StateProvider.GetCurrentContextMenuType() | ContextMenuTypes.CompleteRailwayStartpoint, StateProvider.Monitorbild.MonitorbildIndex);
                        }
                    }

                    // A right click only opens the menu and highlights the signal. The route flags
                    // are only changed on left clicks.
                    if (mb == MouseButtons.Right)
                    {
                        ShowSelectState = true;
                        ShowContextMenue(e.Location);
                    }
                    else if (mb == MouseButtons.Left)
                    {
                        // On a left click the frame is switched on and the overlay registered. A
                        // separator is appended before this signal's command if the input line is
                        // not empty and does not already end in "-" or ".". Trace: the first click
                        // sets only the start flag, so "" becomes "A1". A second click on another
                        // signal adds the endpoint flag, so "A1" becomes "A1.B2".
                        ShowOverlay = true;
                        StateProvider.StoreActivatedOverlay(this);
                        if ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayEndpoint) == ContextMenuTypes.CompleteRailwayEndpoint)
                        {
                            if (!string.IsNullOrEmpty(StateProvider.InputLine))
                                if (!StateProvider.InputLine.EndsWith("-") && !StateProvider.InputLine.EndsWith("."))
                                { StateProvider.InputLine += "."; }

                            OverlayColor = ESTWStellwerk.EstwColor.CompleteRailway;
                            StateProvider.OverlayColor = OverlayColor;
                        }
                        else if ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayEndpoint) == ContextMenuTypes.ArrangeRailwayEndpoint)
                        {
                            if (!string.IsNullOrEmpty(StateProvider.InputLine))
                                if (!StateProvider.InputLine.EndsWith("-") && !StateProvider.InputLine.EndsWith("."))
                                { StateProvider.InputLine += "-"; }

                            OverlayColor = ESTWStellwerk.EstwColor.ArrangeRailway;
                            StateProvider.OverlayColor = OverlayColor;
                        }
                        else
                        {
                            OverlayColor = ESTWStellwerk.EstwColor.CompleteRailway;
                            StateProvider.OverlayColor = OverlayColor;
                        }
                        // The command is the concatenation of the provider's EstwStellbefehl and
                        // Stellbefehl. It is the same text the first menu entry shows and that
                        // OnContextmenueClick compares against.
                        StateProvider.InputLine += kssignal.EstwStellbefehl + kssignal.Stellbefehl;
                    }
                }
                else if (symbolHitRect.Contains(pts[0]))
                {
                    // Same flag handling and input-line update as for the text area.
                    if ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayStartpoint) == ContextMenuTypes.CompleteRailwayStartpoint)
                    {
                        if (mb == MouseButtons.Left)
                        {
                            StateProvider.SetCurrentContextMenuType(StateProvider.GetCurrentContextMenuType() | ContextMenuTypes.CompleteRailwayEndpoint, StateProvider.Monitorbild.MonitorbildIndex);
                        }
                    }
                    else if ((StateProvider.GetCurrentContextMenuType() &
                              ContextMenuTypes.ArrangeRailwayStartpoint)
                             == ContextMenuTypes.ArrangeRailwayStartpoint)
                    {
                        if (mb == MouseButtons.Left)
                        {
                            StateProvider.SetCurrentContextMenuType(StateProvider.GetCurrentContextMenuType() | ContextMenuTypes.ArrangeRailwayEndpoint, StateProvider.Monitorbild.MonitorbildIndex);
                        }
                    }
                    else
                    {
                        if (mb == MouseButtons.Left)
                        {
                            StateProvider.SetCurrentContextMenuType(StateProvider.GetCurrentContextMenuType() | ContextMenuTypes.CompleteRailwayStartpoint, StateProvider.Monitorbild.MonitorbildIndex);
                        }
                    }

                    if (mb == MouseButtons.Right)
                    {
                        ShowSelectState = true;
                        ShowContextMenue(e.Location);
                    }
                    else if (mb == MouseButtons.Left)
                    {
                        ShowOverlay = true;
                        StateProvider.StoreActivatedOverlay(this);
                        if ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayEndpoint) == ContextMenuTypes.CompleteRailwayEndpoint)
                        {
                            if (!string.IsNullOrEmpty(StateProvider.InputLine))
                                if (!StateProvider.InputLine.EndsWith("-") && !StateProvider.InputLine.EndsWith("."))
                                { StateProvider.InputLine += "."; }

                            OverlayColor = ESTWStellwerk.EstwColor.CompleteRailway;
                            StateProvider.OverlayColor = OverlayColor;
                        }
                        else if ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayEndpoint) == ContextMenuTypes.ArrangeRailwayEndpoint)
                        {
                            if (!string.IsNullOrEmpty(StateProvider.InputLine))
                                if (!StateProvider.InputLine.EndsWith("-") && !StateProvider.InputLine.EndsWith("."))
                                { StateProvider.InputLine += "-"; }

                            OverlayColor = ESTWStellwerk.EstwColor.ArrangeRailway;
                            StateProvider.OverlayColor = OverlayColor;
                        }
                        else
                        {
                            OverlayColor = ESTWStellwerk.EstwColor.CompleteRailway;
                            StateProvider.OverlayColor = OverlayColor;
                        }
                        StateProvider.InputLine += kssignal.EstwStellbefehl + kssignal.Stellbefehl;
                    }
                }
                else if (arrangeRailwayRect.Contains(pts[0]))
                {
                    // Railway area: the shunting flags are checked first, and a click with nothing
                    // started begins a shunting route. Clicking the mast region therefore starts a
                    // shunting route, while the text or the lights start a train route.
                    if ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayStartpoint) == ContextMenuTypes.ArrangeRailwayStartpoint)
                    {
                        if (mb == MouseButtons.Left)
                        {
                            StateProvider.SetCurrentContextMenuType(StateProvider.GetCurrentContextMenuType() | ContextMenuTypes.ArrangeRailwayEndpoint, StateProvider.Monitorbild.MonitorbildIndex);
                        }
                    }
                    else if ((StateProvider.GetCurrentContextMenuType() &
                              ContextMenuTypes.CompleteRailwayStartpoint)
                             == ContextMenuTypes.CompleteRailwayStartpoint)
                    {
                        if (mb == MouseButtons.Left)
                        {
                            StateProvider.SetCurrentContextMenuType(StateProvider.GetCurrentContextMenuType() | ContextMenuTypes.CompleteRailwayEndpoint, StateProvider.Monitorbild.MonitorbildIndex);
                        }
                    }
                    else
                    {
                        if (mb == MouseButtons.Left)
                        {
                            StateProvider.SetCurrentContextMenuType(StateProvider.GetCurrentContextMenuType() | ContextMenuTypes.ArrangeRailwayStartpoint, StateProvider.Monitorbild.MonitorbildIndex);
                        }
                    }

                    if (mb == MouseButtons.Right)
                    {
                        ShowSelectState = true;
                        ShowContextMenue(e.Location);
                    }
                    else if (mb == MouseButtons.Left)
                    {
                        ShowOverlay = true;
                        StateProvider.StoreActivatedOverlay(this);
                        if ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayEndpoint) == ContextMenuTypes.CompleteRailwayEndpoint)
                        {
                            if (!string.IsNullOrEmpty(StateProvider.InputLine))
                                if (!StateProvider.InputLine.EndsWith("-") && !StateProvider.InputLine.EndsWith("."))
                                { StateProvider.InputLine += "."; }


                            OverlayColor = ESTWStellwerk.EstwColor.CompleteRailway;
                            StateProvider.OverlayColor = OverlayColor;
                        }
                        else if ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayEndpoint) == ContextMenuTypes.ArrangeRailwayEndpoint)
                        {
                            if (!string.IsNullOrEmpty(StateProvider.InputLine))
                                if (!StateProvider.InputLine.EndsWith("-") && !StateProvider.InputLine.EndsWith("."))
                                { StateProvider.InputLine += "-"; }

                            OverlayColor = ESTWStellwerk.EstwColor.ArrangeRailway;
                            StateProvider.OverlayColor = OverlayColor;
                        }
                        else
                        {
                            // With no endpoint flag set, this area colours the overlay for
                            // shunting, while the other two areas use the train-route colour.
                            OverlayColor = ESTWStellwerk.EstwColor.ArrangeRailway;
                            StateProvider.OverlayColor = OverlayColor;
                        }
                        StateProvider.InputLine += kssignal.EstwStellbefehl + kssignal.Stellbefehl;
                    }
                }
            }
        }


        private void ShowContextMenue(Point pt)
        {
            // The menu is rebuilt on each call. Without a KS signal provider or a StateProvider
            // nothing is shown.
            if (DataProvider is IKsSignalDataprovider && StateProvider != null)
            {
                var kssignal = DataProvider as IKsSignalDataprovider;
                m_menu.Items.Clear();
                m_menu.Closed += OnContextmenueClosed;
                // The first entry is this signal's own command; OnContextmenueClick recognises it
                // by comparing the item text.
                var mi = m_menu.Items.Add(kssignal.EstwStellbefehl + kssignal.Stellbefehl, null, OnContextmenueClick);
                mi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                mi.BackColor = Color.DarkGray;
                mi.ToolTipText = "Stellbefehl";
                // Signal commands are offered when no route is under way or a route has only its
                // start. That means a train start without a train end, a shunting start without a
                // shunting end, or no flag set at all. Most blocks below also need an empty input
                // line, so they appear only before anything has been entered.
                var showSignalCommands =
                    (((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayEndpoint) == 0) &&
                     ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayStartpoint) ==
                      ContextMenuTypes.CompleteRailwayStartpoint)) ||
                    (((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayEndpoint) == 0) &&
                     ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayStartpoint) ==
                      ContextMenuTypes.ArrangeRailwayStartpoint)) ||
                    (StateProvider.GetCurrentContextMenuType() == 0);
                if (showSignalCommands && string.IsNullOrEmpty(StateProvider.InputLine))
                {
                    mi = m_menu.Items.Add("HaGT", null, OnContextmenueClick);
                    mi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    mi.BackColor = Color.LightGray;
                    mi.ToolTipText = "Signal auf Halt stellen";
                    // In a ContextMenuStrip, adding the text "-" creates a separator item.
                    mi = m_menu.Items.Add("-", null, null);
                }
                // R switches a started or finished train route to shunting, and Z below does the
                // reverse for shunting flags. Both entries appear if both kinds of flag are set.
                if (((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayEndpoint) ==
                     ContextMenuTypes.CompleteRailwayEndpoint) ||
                    ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayStartpoint) ==
                     ContextMenuTypes.CompleteRailwayStartpoint))
                {
                    mi = m_menu.Items.Add("R", null, OnContextmenueClick);
                    mi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    mi.BackColor = Color.LightGray;
                    mi.ToolTipText = "Umschalten auf Rangierstraße";
                }
                if (((StateProvider.GetCurrentContextMenuType() &
                      ContextMenuTypes.ArrangeRailwayEndpoint) ==
                     ContextMenuTypes.ArrangeRailwayEndpoint) ||
                    ((StateProvider.GetCurrentContextMenuType() &
                      ContextMenuTypes.ArrangeRailwayStartpoint) ==
                     ContextMenuTypes.ArrangeRailwayStartpoint))
                {
                    mi = m_menu.Items.Add("Z", null, OnContextmenueClick);
                    mi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    mi.BackColor = Color.LightGray;
                    mi.ToolTipText = "Umschalten auf Zugstraße";
                }
                if (showSignalCommands && string.IsNullOrEmpty(StateProvider.InputLine))
                {
                    // The cast holds because a ContextMenuStrip creates ToolStripMenuItem entries
                    // by default, and those carry the DropDownItems collection used for the
                    // submenu.
                    var miGhu = (ToolStripMenuItem)m_menu.Items.Add("FPÜ");
                    miGhu.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    miGhu.BackColor = Color.LightGray;
                    miGhu.ToolTipText = "Fahrstraßenprüfung- und Überwachung";

                    mi = miGhu.DropDownItems.Add("GHU", null, OnContextmenueClick);
                    mi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    mi.BackColor = Color.LightGray;
                    mi.ToolTipText = "gestörte Gleisfreimeldung hilfsweise umgehen";

                    mi = miGhu.DropDownItems.Add("THU", null, OnContextmenueClick);
                    mi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    mi.BackColor = Color.LightGray;
                    mi.ToolTipText = "gestörte technische Einrichtung im Fahrweg hilfsweise umgehen";

                    mi = miGhu.DropDownItems.Add("FHU", null, OnContextmenueClick);
                    mi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    mi.BackColor = Color.LightGray;
                    mi.ToolTipText = "gestörte Flankenschutz Einrichtung hilfsweise umgehen";

                    // BHU is only added when UseBhaCmd is set.
                    if (UseBhaCmd)
                    {
                        mi = miGhu.DropDownItems.Add("BHU", null, OnContextmenueClick);
                        mi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        mi.BackColor = Color.LightGray;
                        mi.ToolTipText = "gestörte Block Einrichtung hilfsweise umgehen";
                    }
                }
                // The D-Weg submenu appears only for a complete train route (start and end flags)
                // with text already entered, support enabled, a non-empty list and a route
                // command. Its first entry is a dark header without a click handler, followed by
                // each list entry longer than one character.
                if ((StateProvider.SupportDWege) &&
                    (!string.IsNullOrEmpty(StateProvider.InputLine)) &&
                    ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayEndpoint) ==
                     ContextMenuTypes.CompleteRailwayEndpoint) &&
                    ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayStartpoint) ==
                     ContextMenuTypes.CompleteRailwayStartpoint))
                {
                    var dwege = StateProvider.DWege;
                    var fstell = StateProvider.FahrstrasseStellbefehl;

                    if (((dwege != null) && (dwege.Length > 0)) && (!string.IsNullOrEmpty(fstell)))
                    {
                        var miDWeg = (ToolStripMenuItem)m_menu.Items.Add("D-Weg");
                        miDWeg.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        miDWeg.BackColor = Color.LightGray;
                        miDWeg.ToolTipText = "Durchrutschwege Auswahl";
                        mi = miDWeg.DropDownItems.Add("D-Wege\r\n" + fstell, null, null);
                        mi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        mi.BackColor = Color.DarkGray;
                        mi.ToolTipText = "Durchrutschwege Auswahl";
                        foreach (var dweg in dwege)
                        {
                            if ((!string.IsNullOrEmpty(dweg)) && (dweg.Length > 1))
                            {
                                mi = miDWeg.DropDownItems.Add(dweg.Substring(0), null, OnDWegmenueClick);
                                mi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                                mi.BackColor = Color.LightGray;
                            }
                        }
                    }
                }
                // Works like D-Weg but also for complete shunting routes. It adds a Regelfahrweg
                // entry that calls StateProvider.RemoveUWegFromInputLine.
                if (StateProvider.SupportUWege &&
                    !string.IsNullOrEmpty(StateProvider.InputLine) &&
                    ((((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayEndpoint) ==
                       ContextMenuTypes.CompleteRailwayEndpoint) &&
                      ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayStartpoint) ==
                       ContextMenuTypes.CompleteRailwayStartpoint)) ||
                     (((StateProvider.GetCurrentContextMenuType() &
                        ContextMenuTypes.ArrangeRailwayEndpoint) ==
                       ContextMenuTypes.ArrangeRailwayEndpoint) &&
                      ((StateProvider.GetCurrentContextMenuType() &
                        ContextMenuTypes.ArrangeRailwayStartpoint) ==
                       ContextMenuTypes.ArrangeRailwayStartpoint))))
                {
                    var uwege = StateProvider.UWege;
                    var fstell = StateProvider.FahrstrasseStellbefehl;
                    if (((uwege != null) && (uwege.Length > 0)) && (!string.IsNullOrEmpty(fstell)))
                    {
                        var miUWeg = (ToolStripMenuItem)m_menu.Items.Add("U-Weg");
                        miUWeg.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        miUWeg.BackColor = Color.LightGray;
                        miUWeg.ToolTipText = "Umfahrstraßen Auswahl";
                        mi = miUWeg.DropDownItems.Add("U-Wege\r\n" + fstell, null, null);
                        mi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        mi.BackColor = Color.DarkGray;
                        mi.ToolTipText = "Umfahrstraßen Auswahl";
                        mi = miUWeg.DropDownItems.Add("Regelfahrweg", null, OnUWegRegelmenueClick);
                        mi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        mi.BackColor = Color.LightGray;
                        foreach (var uweg in uwege)
                        {
                            if ((!string.IsNullOrEmpty(uweg)) && (uweg.Length > 1))
                            {
                                mi = miUWeg.DropDownItems.Add(uweg, null, OnUWegmenueClick);
                                mi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                                mi.BackColor = Color.LightGray;
                            }
                        }
                    }
                }
                // The ZL/SB submenu is added only if the provider supports at least one of the two
                // modes; its entries are split by SupportZl and SupportSb.
                if (showSignalCommands && string.IsNullOrEmpty(StateProvider.InputLine))
                {
                    if (kssignal.SupportZl || kssignal.SupportSb)
                    {
                        var miZLSB = (ToolStripMenuItem)m_menu.Items.Add("ZL/SB");
                        miZLSB.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        miZLSB.BackColor = Color.LightGray;
                        miZLSB.ToolTipText = "Zuglenkung/Selbststellbetrieb";
                        if (kssignal.SupportZl)
                        {
                            mi = miZLSB.DropDownItems.Add("ZLA", null, OnContextmenueClick);
                            mi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            mi.BackColor = Color.LightGray;
                            mi.ToolTipText = "Zuglenkung ausschalten";
                            mi = miZLSB.DropDownItems.Add("ZLE", null, OnContextmenueClick);
                            mi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            mi.BackColor = Color.LightGray;
                            mi.ToolTipText = "Zuglenkung einschalten";
                            mi = miZLSB.DropDownItems.Add("DHE", null, OnContextmenueClick);
                            mi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            mi.BackColor = Color.LightGray;
                            mi.ToolTipText = "Dispo-Halt eingeben";
                            mi = miZLSB.DropDownItems.Add("DHL", null, OnContextmenueClick);
                            mi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            mi.BackColor = Color.LightGray;
                            mi.ToolTipText = "Dispo-Halt löschen";
                        }
                        if (kssignal.SupportSb)
                        {
                            mi = miZLSB.DropDownItems.Add("SBA", null, OnContextmenueClick);
                            mi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            mi.BackColor = Color.LightGray;
                            mi.ToolTipText = "Selbststellbetrieb ausschalten";
                            mi = miZLSB.DropDownItems.Add("SBE", null, OnContextmenueClick);
                            mi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            mi.BackColor = Color.LightGray;
                            mi.ToolTipText = "Selbststellbetrieb einschalten";
                        }
                    }
                }
                // The MW submenu for middle-point start signals appears only once a complete route
                // is entered. Its items go to OnFahrwegZusatzmenueClick, which puts M, FM, MS or
                // FMS in front of the input line.
                if (IsMittelweichenStart &&
                    !string.IsNullOrEmpty(StateProvider.InputLine) &&
                    ((((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayEndpoint) ==
                       ContextMenuTypes.CompleteRailwayEndpoint) &&
                      ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayStartpoint) ==
                       ContextMenuTypes.CompleteRailwayStartpoint)) ||
                     (((StateProvider.GetCurrentContextMenuType() &
                        ContextMenuTypes.ArrangeRailwayEndpoint) ==
                       ContextMenuTypes.ArrangeRailwayEndpoint) &&
                      ((StateProvider.GetCurrentContextMenuType() &
                        ContextMenuTypes.ArrangeRailwayStartpoint) ==
                       ContextMenuTypes.ArrangeRailwayStartpoint))))
                {
                    var miMW = (ToolStripMenuItem)m_menu.Items.Add("MW");
                    miMW.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    miMW.BackColor = Color.LightGray;
                    miMW.ToolTipText = "Mittelweichenteilfahrstraße " + Environment.NewLine + "(Zielpunkt ist Zugstraßen Startpunkt)";

                    mi = miMW.DropDownItems.Add("M", null, OnFahrwegZusatzmenueClick);
                    mi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    mi.BackColor = Color.LightGray;
                    mi.ToolTipText = "Mittelweichenteilfahrstraße " + Environment.NewLine + "(Zielpunkt ist Zugstraßen Startpunkt)";

                    mi = miMW.DropDownItems.Add("FM", null, OnFahrwegZusatzmenueClick);
                    mi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    mi.BackColor = Color.LightGray;
                    mi.ToolTipText = "Fahrt ohne Oberleitung und " + Environment.NewLine + "Mittelweichenteilfahrstraße";

                    mi = miMW.DropDownItems.Add("MS", null, OnFahrwegZusatzmenueClick);
                    mi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    mi.BackColor = Color.LightGray;
                    mi.ToolTipText = "Mittelweichenteilfahrstraße und " + Environment.NewLine + "Sperrumgehung für Befahrsperre";

                    mi = miMW.DropDownItems.Add("FMS", null, OnFahrwegZusatzmenueClick);
                    mi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    mi.BackColor = Color.LightGray;
                    mi.ToolTipText = "Fahrt ohne Oberleitung und " + Environment.NewLine + "Mittelweichenteilfahrstraße und " + Environment.NewLine + "Sperrumgehung für Befahrsperre";
                }
                if (showSignalCommands && string.IsNullOrEmpty(StateProvider.InputLine))
                {
                    // KEE and KEL are top-level items, added only when the provider supports the
                    // Kennlicht.
                    if (kssignal.SupportKennlicht)
                    {
                        mi = m_menu.Items.Add("KEE", null, OnContextmenueClick);
                        mi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        mi.BackColor = Color.LightGray;
                        mi.ToolTipText = "Kennlicht einschalten";

                        mi = m_menu.Items.Add("KEL", null, OnContextmenueClick);
                        mi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        mi.BackColor = Color.LightGray;
                        mi.ToolTipText = "Kennlicht löschen";
                    }
                }
                if (showSignalCommands && string.IsNullOrEmpty(StateProvider.InputLine))
                {
                    // The Stellen submenu exists only when substitute or caution signals are
                    // supported. The LE entries inside it depend on SupportErsatzsignalBlinkend,
                    // so they appear only if one of the other two is also supported.
                    if (kssignal.SupportErsatzsignal || kssignal.SupportVorsichtsignal)
                    {
                        var miErsatzsignalVorsichtsignalstellen = (ToolStripMenuItem)m_menu.Items.Add("Stellen");
                        miErsatzsignalVorsichtsignalstellen.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        miErsatzsignalVorsichtsignalstellen.BackColor = Color.LightGray;
                        miErsatzsignalVorsichtsignalstellen.ToolTipText = "Ersatzsignal oder Vorsichtsignal stellen";

                        if (kssignal.SupportErsatzsignal)
                        {
                            mi = miErsatzsignalVorsichtsignalstellen.DropDownItems.Add("EE1", null, OnContextmenueClick);
                            mi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            mi.BackColor = Color.LightGray;
                            // Self-block signals get the short tooltip. For other signals, the
                            // tooltip of the second variant depends on WeichenImFahrwegExist.
                            if (IsSelbstblockSignal)
                                mi.ToolTipText = "Ersatzsignal stellen";
                            else
                                mi.ToolTipText = "Ersatzsignal stellen (bei FÜM Blinklicht oder Ruhelicht)";

                            mi = miErsatzsignalVorsichtsignalstellen.DropDownItems.Add("EE2", null, OnContextmenueClick);
                            mi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            mi.BackColor = Color.LightGray;
                            if (IsSelbstblockSignal)
                                mi.ToolTipText = "Ersatzsignal stellen";
                            else
                                mi.ToolTipText = WeichenImFahrwegExist ? "Ersatzsignal stellen (nur bei gesperrter Weichenlaufkette WLS)" : "Ersatzsignal stellen";
                        }
                        if (kssignal.SupportVorsichtsignal)
                        {
                            mi = miErsatzsignalVorsichtsignalstellen.DropDownItems.Add("VE1", null, OnContextmenueClick);
                            mi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            mi.BackColor = Color.LightGray;
                            if (IsSelbstblockSignal)
                                mi.ToolTipText = "Vorsichtsignal stellen";
                            else
                                mi.ToolTipText = "Vorsichtsignal stellen (bei FÜM Blinklicht oder Ruhelicht)";

                            mi = miErsatzsignalVorsichtsignalstellen.DropDownItems.Add("VE2", null, OnContextmenueClick);
                            mi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            mi.BackColor = Color.LightGray;
                            if (IsSelbstblockSignal)
                                mi.ToolTipText = "Vorsichtsignal stellen";
                            else
                                mi.ToolTipText = WeichenImFahrwegExist ? "Vorsichtsignal stellen (nur bei gesperrter Weichenlaufkette WLS)" : "Vorsichtsignal stellen";
                        }
                        if (kssignal.SupportErsatzsignalBlinkend)
                        {
                            mi = miErsatzsignalVorsichtsignalstellen.DropDownItems.Add("LE1", null, OnContextmenueClick);
                            mi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            mi.BackColor = Color.LightGray;
                            if (IsSelbstblockSignal)
                                mi.ToolTipText = "Linksfahrauftragssignal stellen";
                            else
                                mi.ToolTipText = "Linksfahrauftragssignal stellen (bei FÜM Blinklicht oder Ruhelicht)";

                            mi = miErsatzsignalVorsichtsignalstellen.DropDownItems.Add("LE2", null, OnContextmenueClick);
                            mi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            mi.BackColor = Color.LightGray;
                            if (IsSelbstblockSignal)
                                mi.ToolTipText = "Linksfahrauftragssignal stellen";
                            else
                                mi.ToolTipText = WeichenImFahrwegExist ? "Linksfahrauftragssignal stellen (nur bei gesperrter Weichenlaufkette WLS)" : "Linksfahrauftragssignal stellen";
                        }
                    }
                }
                // The Andere submenu is created by the first block that needs it and shared by the
                // blocks after it. The F, S and FS blocks need a non-empty input line and the
                // signal-command block an empty one, so the submenu holds either route additions
                // or signal commands, never both.
                ToolStripMenuItem miAndereDropdown = null;
                if ((!string.IsNullOrEmpty(StateProvider.InputLine)) &&
                    ((((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayEndpoint) ==
                       ContextMenuTypes.CompleteRailwayEndpoint) &&
                      ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayStartpoint) ==
                       ContextMenuTypes.CompleteRailwayStartpoint)) ||
                     (((StateProvider.GetCurrentContextMenuType() &
                        ContextMenuTypes.ArrangeRailwayEndpoint) ==
                       ContextMenuTypes.ArrangeRailwayEndpoint) &&
                      ((StateProvider.GetCurrentContextMenuType() &
                        ContextMenuTypes.ArrangeRailwayStartpoint) ==
                       ContextMenuTypes.ArrangeRailwayStartpoint))))
                {
                    if (miAndereDropdown == null)
                    {
                        miAndereDropdown = (ToolStripMenuItem)m_menu.Items.Add("Andere");
                        miAndereDropdown.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        miAndereDropdown.BackColor = Color.LightGray;
                        miAndereDropdown.ToolTipText = "Andere Befehle";
                    }
                    mi = miAndereDropdown.DropDownItems.Add("F", null, OnFahrwegZusatzmenueClick);
                    mi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    mi.BackColor = Color.LightGray;
                    mi.ToolTipText = "Fahrt ohne Oberleitung";
                }
                if ((!string.IsNullOrEmpty(StateProvider.InputLine)) &&
                    ((((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayEndpoint) ==
                       ContextMenuTypes.CompleteRailwayEndpoint) &&
                      ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayStartpoint) ==
                       ContextMenuTypes.CompleteRailwayStartpoint)) ||
                     (((StateProvider.GetCurrentContextMenuType() &
                        ContextMenuTypes.ArrangeRailwayEndpoint) ==
                       ContextMenuTypes.ArrangeRailwayEndpoint) &&
                      ((StateProvider.GetCurrentContextMenuType() &
                        ContextMenuTypes.ArrangeRailwayStartpoint) ==
                       ContextMenuTypes.ArrangeRailwayStartpoint))))
                {
                    if (miAndereDropdown == null)
                    {
                        miAndereDropdown = (ToolStripMenuItem)m_menu.Items.Add("Andere");
                        miAndereDropdown.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        miAndereDropdown.BackColor = Color.LightGray;
                        miAndereDropdown.ToolTipText = "Andere Befehle";
                    }
                    mi = miAndereDropdown.DropDownItems.Add("S", null, OnFahrwegZusatzmenueClick);
                    mi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    mi.BackColor = Color.LightGray;
                    mi.ToolTipText = "Sperrumgehung für Befahrsperre";
                }
                if ((!string.IsNullOrEmpty(StateProvider.InputLine)) &&
                    ((((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayEndpoint) ==
                       ContextMenuTypes.CompleteRailwayEndpoint) &&
                      ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayStartpoint) ==
                       ContextMenuTypes.CompleteRailwayStartpoint)) ||
                     (((StateProvider.GetCurrentContextMenuType() &
                        ContextMenuTypes.ArrangeRailwayEndpoint) ==
                       ContextMenuTypes.ArrangeRailwayEndpoint) &&
                      ((StateProvider.GetCurrentContextMenuType() &
                        ContextMenuTypes.ArrangeRailwayStartpoint) ==
                       ContextMenuTypes.ArrangeRailwayStartpoint))))
                {
                    if (miAndereDropdown == null)
                    {
                        miAndereDropdown = (ToolStripMenuItem)m_menu.Items.Add("Andere");
                        miAndereDropdown.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        miAndereDropdown.BackColor = Color.LightGray;
                        miAndereDropdown.ToolTipText = "Andere Befehle";
                    }
                    mi = miAndereDropdown.DropDownItems.Add("FS", null, OnFahrwegZusatzmenueClick);
                    mi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    mi.BackColor = Color.LightGray;
                    mi.ToolTipText = "Fahrt ohne Oberleitung und Sperrumgehung für Befahrsperre";
                }
                if (showSignalCommands && string.IsNullOrEmpty(StateProvider.InputLine))
                {
                    if (miAndereDropdown == null)
                    {
                        miAndereDropdown = (ToolStripMenuItem)m_menu.Items.Add("Andere");
                        miAndereDropdown.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        miAndereDropdown.BackColor = Color.LightGray;
                        miAndereDropdown.ToolTipText = "Andere Befehle";
                    }
                    // FA, FAE and FHAE are always offered with the signal commands, and UseBhaCmd
                    // swaps FHA for BHA.
                    mi = miAndereDropdown.DropDownItems.Add("FA", null, OnContextmenueClick);
                    mi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    mi.BackColor = Color.LightGray;
                    mi.ToolTipText = "Fahrstraße ohne Festlegung auflösen";
                    if (UseBhaCmd)
                    {
                        mi = miAndereDropdown.DropDownItems.Add("BHA", null, OnContextmenueClick);
                        mi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        mi.BackColor = Color.LightGray;
                        mi.ToolTipText = "Blockabschnitt hilfsauflösen";
                    }
                    else
                    {
                        mi = miAndereDropdown.DropDownItems.Add("FHA", null, OnContextmenueClick);
                        mi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        mi.BackColor = Color.LightGray;
                        mi.ToolTipText = "Fahrstraße hilfsauflösen";
                    }
                    mi = miAndereDropdown.DropDownItems.Add("FAE", null, OnContextmenueClick);
                    mi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    mi.BackColor = Color.LightGray;
                    mi.ToolTipText = "Fahrstraße Einzelelement ohne Festlegung auflösen";
                    mi = miAndereDropdown.DropDownItems.Add("FHAE", null, OnContextmenueClick);
                    mi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    mi.BackColor = Color.LightGray;
                    mi.ToolTipText = "Fahrstraße Einzelelement hilfsauflösen";

                    // Central or self-block signals get BS and BE instead of SS and SE, plus BG
                    // only when IsSelbstBlocksignal is set.
                    if ((kssignal.IsZentralBlocksignal) ||
                        (kssignal.IsSelbstBlocksignal))
                    {
                        mi = miAndereDropdown.DropDownItems.Add("BS", null, OnContextmenueClick);
                        mi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        mi.BackColor = Color.LightGray;
                        mi.ToolTipText = "Blocksignal sperren (Fahrtstellung verhindern)";

                        mi = miAndereDropdown.DropDownItems.Add("BE", null, OnContextmenueClick);
                        mi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        mi.BackColor = Color.LightGray;
                        mi.ToolTipText = "Blocksignal entsperren (Fahrtstellung erlauben)";

                        if (kssignal.IsSelbstBlocksignal)
                        {
                            mi = miAndereDropdown.DropDownItems.Add("BG", null, OnContextmenueClick);
                            mi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            mi.BackColor = Color.LightGray;
                            mi.ToolTipText = "Block in Grundstellung schalten";
                        }
                    }
                    else
                    {
                        mi = miAndereDropdown.DropDownItems.Add("SS", null, OnContextmenueClick);
                        mi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        mi.BackColor = Color.LightGray;
                        mi.ToolTipText = "Signal sperren (Fahrtstellung verhindern)";

                        mi = miAndereDropdown.DropDownItems.Add("SE", null, OnContextmenueClick);
                        mi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        mi.BackColor = Color.LightGray;
                        mi.ToolTipText = "Signal entsperren (Fahrtstellung erlauben)";
                    }


                    // DA and DHA need either a train start without an end or no flag at all. They
                    // also need a signal that is not a block signal and is allowed as a
                    // train-route target. Because && binds tighter than ||, an empty flag set
                    // alone satisfies the first condition.
                    if (((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayEndpoint) == 0) &&
                        ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayStartpoint) ==
                         ContextMenuTypes.CompleteRailwayStartpoint) ||
                        (StateProvider.GetCurrentContextMenuType() == 0))
                    {
                        if (!(kssignal.IsZentralBlocksignal || kssignal.IsSelbstBlocksignal))
                        {
                            if (kssignal.IsZugstrasseZielAllowed)
                            {
                                mi = miAndereDropdown.DropDownItems.Add("DA", null, OnContextmenueClick);
                                mi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                                mi.BackColor = Color.LightGray;
                                mi.ToolTipText = "Durchrutschweg auflösen";

                                mi = miAndereDropdown.DropDownItems.Add("DHA", null, OnContextmenueClick);
                                mi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                                mi.BackColor = Color.LightGray;
                                mi.ToolTipText = "Durchrutschweg hilfsauflösen";
                            }
                        }
                    }
                }

                // Shown at pt relative to the layer control. ContextMenuVisible is cleared again
                // in OnContextmenueClosed.
                m_menu.Show(m_layerControl, pt);
                StateProvider.ContextMenuVisible = true;
            }
        }


        private void OnFahrwegZusatzmenueClick(object sender, EventArgs e)
        {
            // Replaces any existing route-addition prefix with the chosen one. Longer prefixes are
            // removed first, so "FMS," goes away whole instead of leaving "F" after "MS," is
            // removed. Replace acts on every occurrence in the line, not only at the start.
            // Example: "FM,A1.B2" with "S" chosen becomes "S,A1.B2".
            if (sender is ToolStripDropDownItem)
            {
                var miDropDownItem = (ToolStripDropDownItem)sender;
                var tmp = StateProvider.InputLine.Replace("FMS,", "");
                tmp = tmp.Replace("FM,", "");
                tmp = tmp.Replace("MS,", "");
                tmp = tmp.Replace("FS,", "");
                tmp = tmp.Replace("M,", "");
                tmp = tmp.Replace("F,", "");
                tmp = tmp.Replace("S,", "");

                StateProvider.InputLine = miDropDownItem.Text + "," + tmp;
            }
        }

        private void OnUWegRegelmenueClick(object sender, EventArgs e)
        {
            // Delegates entirely to StateProvider.
            StateProvider.RemoveUWegFromInputLine();
        }

        private void OnUWegmenueClick(object sender, EventArgs e)
        {
            // Rebuilds the line as the existing prefix, then the chosen U-Weg text, then the "#"
            // part if there is one, so everything between prefix and "#" is replaced. Example:
            // "FM,A1.B2#D3" with "U5" chosen becomes "FM,U5#D3".
            if (sender is ToolStripDropDownItem)
            {
                var miDropDownItem = (ToolStripDropDownItem)sender;
                var pattern = "";
                var pos = StateProvider.InputLine.IndexOf("#");
                if (pos >= 0)
                {
                    pattern = StateProvider.InputLine.Substring(pos);
                }
                var tmp = GetZusatz(StateProvider.InputLine);
                StateProvider.InputLine = tmp + miDropDownItem.Text + pattern;
            }
        }

        private string GetZusatz(string line)
        {
            // Returns the route-addition prefix including its comma, or an empty string for null,
            // empty or unprefixed input. Every candidate ends in a comma, so "FS," is never
            // mistaken for "F,".
            var ret = "";
            if (!string.IsNullOrEmpty(line))
            {
                if (line.StartsWith("FMS,")) { ret = "FMS,"; }
                else if (line.StartsWith("FM,")) { ret = "FM,"; }
                else if (line.StartsWith("MS,")) { ret = "MS,"; }
                else if (line.StartsWith("FS,")) { ret = "FS,"; }
                else if (line.StartsWith("F,")) { ret = "F,"; }
                else if (line.StartsWith("M,")) { ret = "M,"; }
                else if (line.StartsWith("S,")) { ret = "S,"; }
            }
            return ret;
        }

        private void OnDWegmenueClick(object sender, EventArgs e)
        {
            // Keeps everything before the first "#" and appends "#" plus the chosen entry, so a
            // new choice replaces the previous one. "A1.B2#D1" with "D2" becomes "A1.B2#D2", and
            // "A1.B2" becomes "A1.B2#D2".
            if (sender is ToolStripDropDownItem)
            {
                var miDropDownItem = (ToolStripDropDownItem)sender;
                string tmp;
                var pos = StateProvider.InputLine.IndexOf("#");
                if (pos < 0)
                {
                    tmp = StateProvider.InputLine;
                }
                else
                {
                    tmp = StateProvider.InputLine.Substring(0, pos);
                }
                StateProvider.InputLine = tmp + "#" + miDropDownItem.Text;
            }
        }

        /// <summary>
        ///     Ereignisbehandlungsroutine für das Kontextmenü
        /// </summary>
        /// <param name="sender">Der Verursacher des Ereignisses</param>
        /// <param name="args">Ereignisargumente</param>
        private void OnContextmenueClick(object sender, EventArgs args)
        {
            // Dispatches on the item text. The signal's own command behaves like a left click on
            // the signal. Every other command replaces the whole input line with the command name,
            // a comma and this signal's command, for example "SS,A1".
            var kssignal = (IKsSignalDataprovider) DataProvider;
            if (sender is ToolStripDropDownItem)
            {
                var miDropDownItem = (ToolStripDropDownItem) sender;
                if (miDropDownItem.Text == kssignal.EstwStellbefehl + kssignal.Stellbefehl)
                {
                    // A separator is added only when there is text that does not already end in
                    // "-" or ".", the same rule as in the mouse handler. The line is extended, not
                    // replaced.
                    if ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayEndpoint) == ContextMenuTypes.CompleteRailwayEndpoint)
                    {
                        if (!string.IsNullOrEmpty(StateProvider.InputLine))
                            if (!StateProvider.InputLine.EndsWith("-") && !StateProvider.InputLine.EndsWith("."))
                            { StateProvider.InputLine += "."; }
                    }
                    else if ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayEndpoint) == ContextMenuTypes.ArrangeRailwayEndpoint)
                    {
                        if (!string.IsNullOrEmpty(StateProvider.InputLine))
                            if (!StateProvider.InputLine.EndsWith("-") && !StateProvider.InputLine.EndsWith("."))
                            { StateProvider.InputLine += "-"; }
                    }
                    StateProvider.InputLine += kssignal.EstwStellbefehl + kssignal.Stellbefehl;
                }
                else if (miDropDownItem.Text == "HaGT")
                {
                    StateProvider.InputLine = "HaGT," + kssignal.EstwStellbefehl + kssignal.Stellbefehl;
                }
                else if (miDropDownItem.Text == "R")
                {
                    // Switch to shunting. isZug must be read before the train flags are cleared.
                    // Every "." in the line then becomes "-", and the shunting start flag is set,
                    // plus the shunting end flag if a train end existed. A finished "A1.B2" thus
                    // stays finished as "A1-B2".
                    StateProvider.ChangeOverlayColorOfAllControls(ESTWStellwerk.EstwColor.ArrangeRailway);
                    var isZug = ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayEndpoint) == ContextMenuTypes.CompleteRailwayEndpoint);
                    StateProvider.DeactivateOnlyRoadControls();
                    StateProvider.SetCurrentContextMenuType(StateProvider.GetCurrentContextMenuType() & ~ContextMenuTypes.CompleteRailwayEndpoint, StateProvider.Monitorbild.MonitorbildIndex);
                    StateProvider.SetCurrentContextMenuType(StateProvider.GetCurrentContextMenuType() & ~ContextMenuTypes.CompleteRailwayStartpoint, StateProvider.Monitorbild.MonitorbildIndex);
                    StateProvider.OverlayColor = ESTWStellwerk.EstwColor.ArrangeRailway;
                    StateProvider.InputLine = StateProvider.InputLine.Replace(".", "-");
                    StateProvider.SetCurrentContextMenuType(StateProvider.GetCurrentContextMenuType() | ContextMenuTypes.ArrangeRailwayStartpoint, StateProvider.Monitorbild.MonitorbildIndex);
                    if (isZug)
                    {
                        StateProvider.SetCurrentContextMenuType(StateProvider.GetCurrentContextMenuType() | ContextMenuTypes.ArrangeRailwayEndpoint, StateProvider.Monitorbild.MonitorbildIndex);
                    }
                }
                else if (miDropDownItem.Text == "Z")
                {
                    // Mirror of R: a finished shunting route "A1-B2" becomes the train route
                    // "A1.B2", and every "-" in the line is converted.
                    StateProvider.ChangeOverlayColorOfAllControls(ESTWStellwerk.EstwColor.CompleteRailway);
                    var isRangier = ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayEndpoint) == ContextMenuTypes.ArrangeRailwayEndpoint);
                    StateProvider.DeactivateOnlyRoadControls();
                    StateProvider.SetCurrentContextMenuType(StateProvider.GetCurrentContextMenuType() & ~ContextMenuTypes.ArrangeRailwayEndpoint, StateProvider.Monitorbild.MonitorbildIndex);
                    StateProvider.SetCurrentContextMenuType(StateProvider.GetCurrentContextMenuType() & ~ContextMenuTypes.ArrangeRailwayStartpoint, StateProvider.Monitorbild.MonitorbildIndex);
                    StateProvider.OverlayColor = ESTWStellwerk.EstwColor.CompleteRailway;
                    StateProvider.InputLine = StateProvider.InputLine.Replace("-", ".");
                    StateProvider.SetCurrentContextMenuType(StateProvider.GetCurrentContextMenuType() | ContextMenuTypes.CompleteRailwayStartpoint, StateProvider.Monitorbild.MonitorbildIndex);
                    if (isRangier)
                    {
                        StateProvider.SetCurrentContextMenuType(StateProvider.GetCurrentContextMenuType() | ContextMenuTypes.CompleteRailwayEndpoint, StateProvider.Monitorbild.MonitorbildIndex);
                    }
                }
                else if (miDropDownItem.Text == "BHU")
                {
                    StateProvider.InputLine = "BHU," + kssignal.EstwStellbefehl + kssignal.Stellbefehl;
                }
                else if (miDropDownItem.Text == "GHU")
                {
                    StateProvider.InputLine = "GHU," + kssignal.EstwStellbefehl + kssignal.Stellbefehl;
                }
                else if (miDropDownItem.Text == "THU")
                {
                    StateProvider.InputLine = "THU," + kssignal.EstwStellbefehl + kssignal.Stellbefehl;
                }
                else if (miDropDownItem.Text == "FHU")
                {
                    StateProvider.InputLine = "FHU," + kssignal.EstwStellbefehl + kssignal.Stellbefehl;
                }
                else if (miDropDownItem.Text == "ZLA")
                {
                    StateProvider.InputLine = "ZLA," + kssignal.EstwStellbefehl + kssignal.Stellbefehl;
                }
                else if (miDropDownItem.Text == "ZLE")
                {
                    StateProvider.InputLine = "ZLE," + kssignal.EstwStellbefehl + kssignal.Stellbefehl;
                }
                else if (miDropDownItem.Text == "DHE")
                {
                    StateProvider.InputLine = "DHE," + kssignal.EstwStellbefehl + kssignal.Stellbefehl;
                }
                else if (miDropDownItem.Text == "DHL")
                {
                    StateProvider.InputLine = "DHL," + kssignal.EstwStellbefehl + kssignal.Stellbefehl;
                }
                else if (miDropDownItem.Text == "SBA")
                {
                    StateProvider.InputLine = "SBA," + kssignal.EstwStellbefehl + kssignal.Stellbefehl;
                }
                else if (miDropDownItem.Text == "SBE")
                {
                    StateProvider.InputLine = "SBE," + kssignal.EstwStellbefehl + kssignal.Stellbefehl;
                }
                else if (miDropDownItem.Text == "EE1")
                {
                    StateProvider.InputLine = "EE1," + kssignal.EstwStellbefehl + kssignal.Stellbefehl;
                }
                else if (miDropDownItem.Text == "EE2")
                {
                    StateProvider.InputLine = "EE2," + kssignal.EstwStellbefehl + kssignal.Stellbefehl;
                }
                else if (miDropDownItem.Text == "LE1")
                {
                    StateProvider.InputLine = "LE1," + kssignal.EstwStellbefehl + kssignal.Stellbefehl;
                }
                else if (miDropDownItem.Text == "LE2")
                {
                    StateProvider.InputLine = "LE2," + kssignal.EstwStellbefehl + kssignal.Stellbefehl;
                }
                else if (miDropDownItem.Text == "VE1")
                {
                    StateProvider.InputLine = "VE1," + kssignal.EstwStellbefehl + kssignal.Stellbefehl;
                }
                else if (miDropDownItem.Text == "VE2")
                {
                    StateProvider.InputLine = "VE2," + kssignal.EstwStellbefehl + kssignal.Stellbefehl;
                }
                else if (miDropDownItem.Text == "FA")
                {
                    StateProvider.InputLine = "FA," + kssignal.EstwStellbefehl + kssignal.Stellbefehl;
                }
                else if (miDropDownItem.Text == "FHA")
                {
                    StateProvider.InputLine = "FHA," + kssignal.EstwStellbefehl + kssignal.Stellbefehl;
                }
                else if (miDropDownItem.Text == "BHA")
                {
                    StateProvider.InputLine = "BHA," + kssignal.EstwStellbefehl + kssignal.Stellbefehl;
                }
                else if (miDropDownItem.Text == "FAE")
                {
                    StateProvider.InputLine = "FAE," + kssignal.EstwStellbefehl + kssignal.Stellbefehl;
                }
                else if (miDropDownItem.Text == "FHAE")
                {
                    StateProvider.InputLine = "FHAE," + kssignal.EstwStellbefehl + kssignal.Stellbefehl;
                }
                else if (miDropDownItem.Text == "BS")
                {
                    StateProvider.InputLine = "BS," + kssignal.EstwStellbefehl + kssignal.Stellbefehl;
                }
                else if (miDropDownItem.Text == "BE")
                {
                    StateProvider.InputLine = "BE," + kssignal.EstwStellbefehl + kssignal.Stellbefehl;
                }
                else if (miDropDownItem.Text == "SS")
                {
                    StateProvider.InputLine = "SS," + kssignal.EstwStellbefehl + kssignal.Stellbefehl;
                }
                else if (miDropDownItem.Text == "SE")
                {
                    StateProvider.InputLine = "SE," + kssignal.EstwStellbefehl + kssignal.Stellbefehl;
                }
                else if (miDropDownItem.Text == "BG")
                {
                    StateProvider.InputLine = "BG," + kssignal.EstwStellbefehl + kssignal.Stellbefehl;
                }
                else if (miDropDownItem.Text == "DA")
                {
                    StateProvider.InputLine = "DA," + kssignal.EstwStellbefehl + kssignal.Stellbefehl;
                }
                else if (miDropDownItem.Text == "DHA")
                {
                    StateProvider.InputLine = "DHA," + kssignal.EstwStellbefehl + kssignal.Stellbefehl;
                }
                else if (miDropDownItem.Text == "KEE")
                {
                    StateProvider.InputLine = "KEE," + kssignal.EstwStellbefehl + kssignal.Stellbefehl;
                }
                else if (miDropDownItem.Text == "KEL")
                {
                    StateProvider.InputLine = "KEL," + kssignal.EstwStellbefehl + kssignal.Stellbefehl;
                }
                // The highlight is removed after any handled click; the close handler clears it as
                // well.
                ShowSelectState = false;
            }
        }


        private void OnContextmenueClosed(object sender,
            ToolStripDropDownClosedEventArgs args)
        {
            // Runs whenever the menu closes, whether an item was chosen or not.
            StateProvider.ContextMenuVisible = false;
            ShowSelectState = false;
        }

        /// <summary>
        ///     Dispose der UserControl KsSignal Anzeige
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Repeated calls return at once through the m_bDisposed check. base.Dispose runs
            // before the unsubscription below.
            if (m_bDisposed) return;
            base.Dispose(disposing);
            if (disposing)
            {
                // The shared symbol and text blink subscriptions are removed so that the blink
                // event no longer calls into this control.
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

        /// <summary>
        ///     Dispose der UserControl KsSignal Anzeige
        /// </summary>
        public new void Dispose()
        {
            // Hides Control.Dispose. A call through a Component or Control reference uses
            // Component.Dispose instead, which also reaches the overridden Dispose(bool).
            if (!m_bDisposed)
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }
        }


        /// <summary>
        /// Only hooks MouseDown. SuspendLayout and ResumeLayout(false) pair up without forcing a
        /// layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            // KsSignal
            MouseDown += KsSignal_MouseDown;
            ResumeLayout(false);
        }
    }
}
