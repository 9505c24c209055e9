/*
 * Draws a rotatable signal symbol with its name text on the track layout, and turns mouse clicks
 * on it into operator command text. Setters store the aspect, fault and self-positioning states
 * and invalidate the control. The OnPaint_* overrides then pick their colours through the
 * Get*Color helpers on each paint. Blinking works by subscribing Hauptsperrsignal_EventBlink to
 * the static UiBase.EventBlink, which updates the shared m_bBlinkState and repaints. Left clicks
 * in the hit areas set route mode flags on the StateProvider and append this signal's command to
 * its InputLine, while right clicks build a context menu from those flags and the data provider's
 * support flags.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using ESTW.ClientServerInterfaces.ESTWStellwerk;
using System.ComponentModel;

namespace ESTW
{
    /// <summary>
    /// Hauptsperrsignal zur Verwendung im Gleisbildeditor.
    /// </summary>
    [System.ComponentModel.DesignTimeVisible(true)]
    [System.ComponentModel.Description("Hauptsperrsignal")]
    [System.ComponentModel.Category("Appearance")]
    [System.ComponentModel.Designer(typeof(UiBaseDesigner))]
    public sealed class Hauptsperrsignal : UiBase
    {
        /// <summary>
        /// The secondary aspects start in their _AUS state. The paint and blink code compares
        /// m_Ersatzsignal against ZS_1 and ZS_1_blinkend only, so any other value draws no
        /// substitute triangle and starts no blinking.
        /// </summary>
        private ESTW.ClientServerInterfaces.ESTWStellwerk.SignalSign m_Ersatzsignal = ClientServerInterfaces.ESTWStellwerk.SignalSign.ZS_1_AUS;
        /// <summary>
        /// m_Vorsichtsignal matters to drawing only when it equals ZS_7. That value draws the
        /// yellow left-pointing triangle and keeps the shunting box visible during the dark blink
        /// phase.
        /// </summary>
        private ESTW.ClientServerInterfaces.ESTWStellwerk.SignalSign m_Vorsichtsignal = ClientServerInterfaces.ESTWStellwerk.SignalSign.ZS_7_AUS;
        /// <summary>
        /// m_VorsignalAmMast switches the symbol to its distant-signal layout when it is VR_0, VR_1
        /// or VR_2, or when it is VR_Kennlicht while the main aspect is HP_1 or HP_2. It also
        /// selects the mast colour in GetMastColorFromSignalsign. The Signalsign setter forces it
        /// back to VR_AUS for the stop aspects.
        /// </summary>
        private ESTW.ClientServerInterfaces.ESTWStellwerk.SignalSign m_VorsignalAmMast = ClientServerInterfaces.ESTWStellwerk.SignalSign.VR_AUS;
        /// <summary>
        /// Drives the text colour in GetTextColor. INITIOATION makes the text blink, DISPOHALT
        /// turns it yellow and ON gives the CompleteRailway colour, unless the lock or a main or
        /// blocking fault state selects a different mapping.
        /// </summary>
        private ESTW.ClientServerInterfaces.ESTWStellwerk.SelfPositioningServiceState m_SelfPositioningServiceState = ClientServerInterfaces.ESTWStellwerk.SelfPositioningServiceState.OFF;
        /// <summary>
        /// Holds the main aspect. The constructor assigns HP_0 to this field directly, bypassing
        /// the setter, so the setter's side effects (distant reset, blink subscription, repaint) do
        /// not run at construction.
        /// </summary>
        private ESTW.ClientServerInterfaces.ESTWStellwerk.SignalSign m_Signalsign;
        /// <summary>
        /// GetTextColor writes this flag during OnPaint_Texts, and the end of the same paint reads
        /// it to subscribe or unsubscribe m_TextBlinkEventHandler. A change therefore takes effect
        /// only after the text has been painted once.
        /// </summary>
        private bool m_bTextBlinking = false;
        /// <summary>
        /// Current blink phase, shared by the text and all symbol colour helpers. True is the lit
        /// phase; false is the dark phase, in which blinking parts come back as TransparentColor.
        /// Code that stops blinking sets it back to true so no part is left dark.
        /// </summary>
        private bool m_bBlinkState = true;
        /// <summary>
        /// Handler held while the name text blinks; null means it is not subscribed. Keeping the
        /// delegate lets it be removed from the static event later, and the null check stops
        /// repeated paints from subscribing it twice.
        /// </summary>
        private UiBase.BlinkEventHandler m_TextBlinkEventHandler;
        /// <summary>
        /// A separate handler for blinking aspects and fault states, so text blinking and symbol
        /// blinking can start and stop independently. Both handlers call
        /// Hauptsperrsignal_EventBlink and write the same m_bBlinkState.
        /// </summary>
        private UiBase.BlinkEventHandler m_SignalSignBlinkEventHandler;
        /// <summary>
        /// Fault states of the main, distant and blocking parts. A value other than OFF in any of
        /// the three makes GetSignalsignColorFromSignalsign blink. The distant and blocking colour
        /// helpers each react only to their own state.
        /// </summary>
        private ClientServerInterfaces.ESTWStellwerk.SignalstoerungState m_HauptsignalStoerung = ClientServerInterfaces.ESTWStellwerk.SignalstoerungState.OFF;
        private ClientServerInterfaces.ESTWStellwerk.SignalstoerungState m_VorsignalStoerung = ClientServerInterfaces.ESTWStellwerk.SignalstoerungState.OFF;
        private ClientServerInterfaces.ESTWStellwerk.SignalstoerungState m_SperrsignalStoerung = ClientServerInterfaces.ESTWStellwerk.SignalstoerungState.OFF;
        /// <summary>
        /// Read only to choose the tooltip text of the EE2, VE2 and LE2 menu entries when the
        /// signal is not a self-block signal. The data provider setter copies it from the provider.
        /// </summary>
        private bool m_bWeichenImFahrwegExist = true;
        /// <summary>
        /// When true, OnPaint_Texts draws a red block behind the name, and GetTextColor uses its
        /// locked mapping. The lock is checked before any fault state.
        /// </summary>
        private bool m_bSignalLock = false;
        private bool m_bShowHitAreas = false;
        /// <summary>
        /// Selects whether BHU appears in the FPÜ submenu and whether BHA or FHA appears under
        /// Andere. Its setter does not repaint because the flag only affects the next menu build.
        /// </summary>
        private bool m_bUseBhaCmd = false;
        /// <summary>
        /// One menu instance is reused for every right click; ShowContextMenue clears its items
        /// before rebuilding them.
        /// </summary>
        private readonly ContextMenuStrip m_menu;

        /// <summary>
        /// Has a visible effect only when IsMittelweichenStart is also true. In that case a yellow
        /// arrow is drawn below the blende.
        /// </summary>
        private bool m_bIsMittelweichenStartStellbar = false;
        /// <summary>
        /// Gates the blocking-bar drawing for HP_00, HP_0_SH1 and SH_1. In MouseDown it also stops
        /// the arrange area from being handled like the symbol area. The Signalsign setter sets
        /// this flag when HP_0_SH1 arrives.
        /// </summary>
        private bool m_bIsHauptsperrsignal = false;
        /// <summary>
        /// Its setter moves the overlay frame down through m_OverlayOffset.
        /// </summary>
        private bool m_bIsLinksVomGleis = false;
        /// <summary>
        /// Vertical shift in symbol units added to every overlay frame corner: 0 normally, or 24
        /// when the symbol is left of the track.
        /// </summary>
        private int m_OverlayOffset = 0;
        /// <summary>
        /// Chooses the shorter tooltip texts on the EE, VE and LE menu entries.
        /// </summary>
        private bool m_bIsSelbstblockSignal = false;

        ///<summary> Erstellt ein neues Objekt der Klasse Hauptsperrsignal.</summary>
        public Hauptsperrsignal()
        {
            // Hooks Hauptsperrsignal_MouseDown, so click handling is active from construction.
            InitializeComponent();
            // Overlay size. The data provider setter and the IsMittelweichenStart setter add 16 to
            // its height to make room for the arrow below the blende.
            m_overlaySize = new Size(60, 45);
            m_overlayOffsetPoint = new Point(34, -11);
            // Preset hit areas in symbol coordinates. Because they are not empty, the fallback
            // sizes computed in OnPaint_SignalSymbols do not replace them. The arrange area spans
            // x 37 up to 66 and the symbol area starts at 66, so the two touch without overlapping
            // under Rectangle.Contains, which excludes the right edge.
            m_arrangeRailwayHitOffsetPoint = new Point(37, 9);
            m_arrangeRailwayHitSize = new Size(29, 18);
            m_symbolHitOffsetPoint = new Point(66, 9);
            m_symbolHitSize = new Size(16, 18);
            // Has the same 99 by 21 size as the rectangle that OnPaint_SelectionGrids fills.
            m_selectStateSize = new Size(99, 21);
            // The start aspect is HP_0 even though the property's DefaultValue attribute names undef.
            m_Signalsign = ClientServerInterfaces.ESTWStellwerk.SignalSign.HP_0;
            // Created once. Being readonly, the field keeps the same menu instance for the whole
            // life of the control.
            m_menu = new ContextMenuStrip();
        }
        #region General properties
        /// <summary>
        /// Überschreibt die Eigenschaft ShowOverlay von UiBase damit ein Verhalten wie bei Signalen
        /// (standardmäßig aus bei Weichen) voreingestellt wird.
        /// Layer_1 aus bzw. Layer_4 ein (default=false: Layer_1 ein bzw. Layer_4 aus).
        /// Anzeige Rechteck-Rahmen (default=false: Anzeigen von ControlOverlayImagen auf Layer_1).
        /// </summary>
        /// <value>true,false.
        /// </value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        [Category("ESTWDesigner")]
        [System.ComponentModel.Description("ESTW Overlay Rechteck-Rahmen anzeigen(Default = false)")]
        [DisplayName("Farbrahmen einschalten")]
        [ESTWBrowsable(true)]
        [System.ComponentModel.Browsable(true)]
        public override bool ShowOverlay
        {
            get { return this.m_bShowOverlay; }
            set
            {
                // Only a real change has any effect. UiBase.m_bBlinkStateOn is static, so
                // resetting it to the lit phase applies across all UiBase controls, not only this
                // one. The repaint is skipped while m_bInitializing is set.
                if (this.m_bShowOverlay != value)
                {
                    this.m_bShowOverlay = value;
                    UiBase.m_bBlinkStateOn = true;
                    if (!this.m_bInitializing)
                    {
                        this.Invalidate();
                    }
                }
            }
        }
        #endregion General properties
        #region Properties for RectangleSelectionGrids
        /// <summary>
        /// Liefert die Koordinaten des Selektionsrasterrechtecks zurück
        /// </summary>
        /// <value>Location, Size.
        /// </value>
        public override Rectangle GetRectangleSelectionGrids
        {
            // The selection grid reuses the cached symbol rectangle from
            // GetRectangleSignalSymbols.
            get { return this.GetRectangleSignalSymbols; }
        }
        /// <summary>
        /// Liefert die Koordinaten des ObjektauswahlNB-Rechtecks zurück
        /// </summary>
        /// <value>Location, Size.
        /// </value>
        public override Rectangle GetRectangleObjectSelectionBorderAndConnectionBlocks
        {
            // The selection border and the connection blocks use the same cached symbol rectangle
            // as the selection grid.
            get { return this.GetRectangleSignalSymbols; }
        }
        /// <summary>
        /// Liefert die Koordinaten des Signalsymbolrechtecks (Gleisende-Rechteck) zurück.
        /// Benötigt zur Anzeige des Rahmens, der die Verbindungsblockade kennzeichnet.
        /// </summary>
        public override Rectangle GetRectangleSignalSymbols
        {
            get
            {
                // Cached: the rectangle is computed on first use and reused until
                // m_rectSignalSymbol is empty again. If Layercontrol is disposed, an empty
                // rectangle is stored, so the next call tries again.
                if (!this.m_rectSignalSymbol.IsEmpty)
                {
                    return this.m_rectSignalSymbol;
                }
                else
                {
                    Rectangle rectRailway = new Rectangle(0, 0, 0, 0);
                    if (!this.Layercontrol.IsDisposed)
                    {
                        // A throwaway Graphics builds the same rotate-and-scale transform the
                        // paint methods use. Here it is translated by RotationFixPoint only, and
                        // Location is added after the union. The matrix is read before the
                        // Graphics is disposed.
                        Graphics graphics = this.Layercontrol.CreateGraphics();
                        graphics.ResetTransform();
                        graphics.TranslateTransform(this.RotationFixPoint.X, this.RotationFixPoint.Y);
                        graphics.RotateTransform(this.RotationAngle);
                        graphics.ScaleTransform(this.ScaleFactor, this.ScaleFactor);
                        Matrix matrix = graphics.Transform;
                        graphics.Dispose();
                        // There are two corner pairs, (38,10)-(86,27) and (38,27)-(78,10).
                        // Rotation can swap which point of a pair is top-left, so the branches
                        // below take the smaller X and Y as left and top before calling FromLTRB.
                        System.Drawing.Point[] points = new System.Drawing.Point[] {
							new System.Drawing.Point(38, 10), 
							new System.Drawing.Point(86, 27), 
							new System.Drawing.Point(38, 27), 
							new System.Drawing.Point(78, 10)};
                        matrix.TransformPoints(points);
                        // Worked example at scale 1 and rotation 180: (38,10) becomes (-38,-10)
                        // and (86,27) becomes (-86,-27). The first point has both the larger X and
                        // the larger Y, so the last branch builds LTRB(-86,-27,-38,-10), a box 48
                        // wide and 17 high.
                        if (points[0].X <= points[1].X && points[0].Y <= points[1].Y)
                        {
                            rectRailway = Rectangle.FromLTRB(points[0].X, points[0].Y, points[1].X, points[1].Y);
                        }
                        else if (points[0].X <= points[1].X && points[0].Y > points[1].Y)
                        {
                            rectRailway = Rectangle.FromLTRB(points[0].X, points[1].Y, points[1].X, points[0].Y);
                        }
                        else if (points[0].X > points[1].X && points[0].Y <= points[1].Y)
                        {
                            rectRailway = Rectangle.FromLTRB(points[1].X, points[0].Y, points[0].X, points[1].Y);
                        }
                        else
                        {
                            rectRailway = Rectangle.FromLTRB(points[1].X, points[1].Y, points[0].X, points[0].Y);
                        }
                        Rectangle rectRailway2;
                        // At rotation 0 the second pair (38,27)-(78,10) has its first point lower,
                        // so the second branch gives LTRB(38,10,78,27). That box lies inside the
                        // first one, and the union stays at (38,10) with size 48 by 17.
                        if (points[2].X <= points[3].X && points[2].Y <= points[3].Y)
                        {
                            rectRailway2 = Rectangle.FromLTRB(points[2].X, points[2].Y, points[3].X, points[3].Y);
                        }
                        else if (points[2].X <= points[3].X && points[2].Y > points[3].Y)
                        {
                            rectRailway2 = Rectangle.FromLTRB(points[2].X, points[3].Y, points[3].X, points[2].Y);
                        }
                        else if (points[2].X > points[3].X && points[2].Y <= points[3].Y)
                        {
                            rectRailway2 = Rectangle.FromLTRB(points[3].X, points[2].Y, points[2].X, points[3].Y);
                        }
                        else
                        {
                            rectRailway2 = Rectangle.FromLTRB(points[3].X, points[3].Y, points[2].X, points[2].Y);
                        }
                        rectRailway = Rectangle.Union(rectRailway, rectRailway2);
                        // The rotated box is offset by the control's Location, so the cached
                        // result uses the same coordinates as the other rectangle getters that add
                        // Location.
                        rectRailway.X += this.Location.X;
                        rectRailway.Y += this.Location.Y;
                    }
                    this.m_rectSignalSymbol = rectRailway;
                    return this.m_rectSignalSymbol;
                }
            }
        }
        /// <summary>
        /// Liefert die Koordinaten des Overlay-Rahmen zurück.
        /// </summary>
        /// <value>Location, Size.
        /// </value>
        public override Rectangle GetRectangleOverlayBorders
        {
            get
            {
                // A fixed 200 by 200 box at Location; rotation and scale are not applied.
                return new Rectangle(this.Location, new System.Drawing.Size(200, 200));
            }
        }
        /// <summary>
        /// Liefert die Koordinaten der gesamten Clickfläche im Controll zurück.
        /// </summary>
        public override Rectangle GetRectangleClickArea
        {
            get
            {
                // Click area in Location coordinates, sized by rotation. Worked example with
                // Location (200,100) and RotationFixPoint (10,20): at 0 degrees the box starts at
                // (210,120) and is 100 by 50. At 180 degrees it ends at that point, starting at
                // (110,70). Any other angle gives a 100 by 100 square centred on (210,120).
                if (this.RotationAngle == 0)
                {
                    return new Rectangle(new System.Drawing.Point(this.RotationFixPoint.X + this.Location.X, this.RotationFixPoint.Y + this.Location.Y), new System.Drawing.Size(100, 50));
                }
                else if (this.RotationAngle == 180)
                {
                    return new Rectangle(new System.Drawing.Point((this.Location.X + this.RotationFixPoint.X) - 100, (this.Location.Y + this.RotationFixPoint.Y) - 50), new System.Drawing.Size(100, 50));
                }
                else
                {
                    return new Rectangle(new System.Drawing.Point(this.RotationFixPoint.X + this.Location.X - 50, this.RotationFixPoint.Y + this.Location.Y - 50), new System.Drawing.Size(100, 100));
                }
            }
        }
        #endregion Properties for RectangleSelectionGrids
        #region Paint events

        /// <summary>
        /// Zeichnet das Overlay für die Visualisierung eines Objektrahmens.
        /// </summary>
        /// <param name="sender">
        /// Der Absender der Paint-Ereignisnachricht.
        /// </param>
        /// <param name="eventArgs">
        /// Die Ereignisnachrichtdaten.
        /// </param>
        public override void OnPaint_OverlayBorders(object sender, PaintEventArgs eventArgs)
        {
            // Nothing is drawn unless ShowOverlay is set, which a left click in MouseDown does.
            if (this.ShowOverlay)
            {
                Graphics graphics = eventArgs.Graphics;
                // Translate, rotate, then scale. Symbol coordinates are therefore scaled first,
                // then rotated about RotationFixPoint, then moved by Location. The other paint
                // methods build the transform in the same order, so their coordinates match.
                graphics.ResetTransform();
                graphics.TranslateTransform(this.RotationFixPoint.X + this.Location.X, this.RotationFixPoint.Y + this.Location.Y);
                graphics.RotateTransform(this.RotationAngle);
                graphics.ScaleTransform(this.ScaleFactor, this.ScaleFactor);
                using (Pen overlayPen = new Pen(this.OverlayColor))
                {
                    // The 3-unit width is in symbol units and grows with ScaleFactor. The square
                    // caps close the corners of the frame.
                    overlayPen.Width = 3.0f;
                    overlayPen.EndCap = LineCap.Square;
                    overlayPen.StartCap = LineCap.Square;
                    using (GraphicsPath graphicsPath = new GraphicsPath())
                    {
                        PointF[] points = new PointF[5];
                        // A closed five-point path from (34,-22) to (86,36), 52 by 58 units.
                        // m_OverlayOffset moves the whole frame down; with an offset of 24 it
                        // spans y 2 to 60.
                        points[0] = new PointF(34, -22+m_OverlayOffset);
                        points[1] = new PointF(86, -22 + m_OverlayOffset);
                        points[2] = new PointF(86, 36 + m_OverlayOffset);
                        points[3] = new PointF(34, 36 + m_OverlayOffset);
                        points[4] = new PointF(34, -22 + m_OverlayOffset);
                        graphicsPath.AddLines(points);
                        graphics.DrawPath(overlayPen, graphicsPath);
                    }
                }
            }
        }
        /// <summary>
        /// Zeichnet das SelectionGrids.
        /// </summary>
        /// <param name="sender">
        /// Der Absender der Paint-Ereignisnachricht.
        /// </param>
        /// <param name="eventArgs">
        /// Die Ereignisnachrichtdaten.
        /// </param>
        public override void OnPaint_SelectionGrids(object sender, PaintEventArgs eventArgs)
        {
            // Skipped unless ShowSelectState is set, which a right click in MouseDown does.
            if (this.ShowSelectState)
            {
                Graphics graphics = eventArgs.Graphics;
                graphics.ResetTransform();
                graphics.TranslateTransform(this.RotationFixPoint.X + this.Location.X, this.RotationFixPoint.Y + this.Location.Y);
                graphics.RotateTransform(this.RotationAngle);
                graphics.ScaleTransform(this.ScaleFactor, this.ScaleFactor);
                // The fill covers x -15 to 84 and y 8 to 29, behind both the name text and the
                // symbol.
                Rectangle rect = new Rectangle(-15, 8, 99, 21);
                if (this.SelectStateBrush == ClientServerInterfaces.ESTWStellwerk.SelectStateBrushType.Hatch &&
                    this.ShowSelectState)
                {
                    // The hatch mixes SelectStateColor and BackColor at 50 percent. The solid fill
                    // hides the background completely, which is why the colour helpers switch
                    // white parts to black in that case.
                    using (HatchBrush bgroundHaBrush = new HatchBrush(HatchStyle.Percent50, this.SelectStateColor, this.BackColor))
                    {
                        graphics.FillRectangle(bgroundHaBrush, rect);
                    }
                }
                else
                {
                    using (SolidBrush bgroundSoBrush = new SolidBrush(this.SelectStateColor))
                    {
                        graphics.FillRectangle(bgroundSoBrush, rect);
                    }
                }
            }
        }
        /// <summary>
        /// Zeichnet das Hauptsperrsignal.
        /// </summary>
        /// <param name="sender">
        /// Der Absender der Paint-Ereignisnachricht.
        /// </param>
        /// <param name="eventArgs">
        /// Die Ereignisnachrichtdaten.
        /// </param>
        public override void OnPaint_SignalSymbols(object sender, PaintEventArgs eventArgs)
        {
            // platz für schwarzen hintergrund beim selektieren auf LAYER_2 lassen im TWGUI
            Graphics graphics = eventArgs.Graphics;
            // Same transform as the overlay, so all rectangles below are in symbol units.
            graphics.ResetTransform();
            graphics.TranslateTransform(this.RotationFixPoint.X + this.Location.X, this.RotationFixPoint.Y + this.Location.Y);
            graphics.RotateTransform(this.RotationAngle);
            graphics.ScaleTransform(this.ScaleFactor, this.ScaleFactor);
            // Beachte: 
            // die Blende ist 4 Pixel breit
            Rectangle blende = new Rectangle(38, 11, 4, 16);
            // vor der Blende ist ein 2 Pixel breiter Kasten für das Hauptsignalbild (offene Blende mit abgedecktem Umlenker)
            Rectangle hpSignalam = new Rectangle(42, 16, 14, 6);
            // vor der Blende ist ein 2 Pixel breiter Kasten für das Hauptsignalbild (offene Blende ohne abgedecktem Umlenker)
            Rectangle hpSignalop = new Rectangle(42, 16, 8, 6);
            // hinter der Blende ist ein 2 Pixel breiter Kasten für das Gleiskreisbild (offene Blende)
            Rectangle rangierShortSignalop = new Rectangle(55, 16, 12, 6);
            // dann kommt das Signalbild (12 Pixel breit, 16 hoch)
            Rectangle signalView = new Rectangle(54, 11, 12, 16);
            // die Rechteck für den Sperrbalken kommt 3 Pixel vor dem Signalbild ins Eck
            Rectangle sperreropendBalken = new Rectangle(signalView.X - 3, 16, 3, 6);
            // dann kommt der Kreis der beleuchteten Buchstaben
            Rectangle textRect = new Rectangle(65, 10, 17, 17);
            // A light circle 3 units left of textRect, used when a distant signal is shown on the
            // mast.
            Rectangle textLd = new Rectangle(62, 10, 17, 17);
            if (this.RotationAngle == 90 || this.RotationAngle == 180 || this.RotationAngle == 295)
            {
                textRect.Y += 1;
            }
            // Colours are read once per paint from the current states. The helpers return
            // TransparentColor in the dark blink phase when a matching fault is active, which
            // makes those parts blink.
            ClientServerInterfaces.ESTWStellwerk.EstwColor signalMast = this.GetMastColorFromSignalsign(this.Signalsign);
            ClientServerInterfaces.ESTWStellwerk.EstwColor signalSignColor = this.GetSignalsignColorFromSignalsign(this.Signalsign);
            ClientServerInterfaces.ESTWStellwerk.EstwColor signalSperrColor = this.GetSperrsignalColorFromSignalsign(this.Signalsign);
            ClientServerInterfaces.ESTWStellwerk.EstwColor signalVorColor = this.GetVorsignalColorFromSignalsign(this.VorsignalAmMast);
            using (SolidBrush blendeBrush = new SolidBrush(signalMast))
            {

                // The blende is drawn in the mast colour in every state.
                graphics.FillRectangle(blendeBrush, blende);
                // A distant signal on the mast (VR_0, VR_1, VR_2, or VR_Kennlicht together with
                // HP_1/HP_2) uses the short main box and shifted light circle. The same test returns
                // at several points below, and all of them must stay in step.
                if (this.VorsignalAmMast == ClientServerInterfaces.ESTWStellwerk.SignalSign.VR_0 ||
                    this.VorsignalAmMast == ClientServerInterfaces.ESTWStellwerk.SignalSign.VR_1 ||
                    this.VorsignalAmMast == ClientServerInterfaces.ESTWStellwerk.SignalSign.VR_2 ||
                    (this.VorsignalAmMast == ClientServerInterfaces.ESTWStellwerk.SignalSign.VR_Kennlicht &&
                        (this.Signalsign == ClientServerInterfaces.ESTWStellwerk.SignalSign.HP_1 ||
                         this.Signalsign == ClientServerInterfaces.ESTWStellwerk.SignalSign.HP_2)))
                {
                    // In the distant layout the 8-unit box leaves x 49 to 63 free for the distant
                    // corner symbol. Otherwise the 14-unit box spans x 42 to 56.
                    graphics.FillRectangle(blendeBrush, hpSignalop);
                }
                else
                {
                    graphics.FillRectangle(blendeBrush, hpSignalam);
                }
                // The shunting box stays visible unless this is the dark blink phase and either
                // the self-positioning state is not INITIOATION or a fault is active. In that case
                // it stays only while a substitute or caution aspect is active. Example: a main
                // fault with no secondary aspect in the dark phase gives false, so the box blinks
                // with the fault.
                bool bRangierKasten = true;
                if (this.m_bBlinkState == false &&
                    (this.SelfPositioningService != ClientServerInterfaces.ESTWStellwerk.SelfPositioningServiceState.INITIOATION ||
                    (this.VorsignalStoerung != ClientServerInterfaces.ESTWStellwerk.SignalstoerungState.OFF ||
                     this.HauptsignalStoerung != ClientServerInterfaces.ESTWStellwerk.SignalstoerungState.OFF ||
                     this.SperrsignalStoerung != ClientServerInterfaces.ESTWStellwerk.SignalstoerungState.OFF)))
                {
                    bRangierKasten = (this.Ersatzsignal == ClientServerInterfaces.ESTWStellwerk.SignalSign.ZS_1 ||
                        this.Signalsign == ClientServerInterfaces.ESTWStellwerk.SignalSign.HP_0_ZS_1 ||
                        this.Ersatzsignal == ClientServerInterfaces.ESTWStellwerk.SignalSign.ZS_1_blinkend ||
                        this.Signalsign == ClientServerInterfaces.ESTWStellwerk.SignalSign.ZS_1_blinkend ||
                        this.Vorsichtsignal == ClientServerInterfaces.ESTWStellwerk.SignalSign.ZS_7) ||
                        this.Signalsign == ClientServerInterfaces.ESTWStellwerk.SignalSign.HP_0_ZS_7;
                }
                // In the distant layout the box is left out, because the distant corner symbol
                // occupies that area.
                if (bRangierKasten)
                {
                    if (this.VorsignalAmMast == ClientServerInterfaces.ESTWStellwerk.SignalSign.VR_0 ||
                        this.VorsignalAmMast == ClientServerInterfaces.ESTWStellwerk.SignalSign.VR_1 ||
                        this.VorsignalAmMast == ClientServerInterfaces.ESTWStellwerk.SignalSign.VR_2 ||
                        (this.VorsignalAmMast == ClientServerInterfaces.ESTWStellwerk.SignalSign.VR_Kennlicht &&
                            (this.Signalsign == ClientServerInterfaces.ESTWStellwerk.SignalSign.HP_1 ||
                             this.Signalsign == ClientServerInterfaces.ESTWStellwerk.SignalSign.HP_2)))
                    {
                    }
                    else
                    {
                        graphics.FillRectangle(blendeBrush, rangierShortSignalop);
                    }
                }
                using (SolidBrush signalBrush = new SolidBrush(signalSignColor))
                {
                    // Anti-aliasing is used only for the round light. The rectangles and triangles
                    // are drawn without it.
                    graphics.SmoothingMode = SmoothingMode.AntiAlias;
                    if (this.VorsignalAmMast == ClientServerInterfaces.ESTWStellwerk.SignalSign.VR_0 ||
                        this.VorsignalAmMast == ClientServerInterfaces.ESTWStellwerk.SignalSign.VR_1 ||
                        this.VorsignalAmMast == ClientServerInterfaces.ESTWStellwerk.SignalSign.VR_2 ||
                        (this.VorsignalAmMast == ClientServerInterfaces.ESTWStellwerk.SignalSign.VR_Kennlicht &&
                            (this.Signalsign == ClientServerInterfaces.ESTWStellwerk.SignalSign.HP_1 ||
                             this.Signalsign == ClientServerInterfaces.ESTWStellwerk.SignalSign.HP_2)))
                    {
                        graphics.FillEllipse(signalBrush, textLd);
                    }
                    else
                    {
                        graphics.FillEllipse(signalBrush, textRect);
                    }
                    graphics.SmoothingMode = SmoothingMode.None;
                    // default offsetpoint if empty is textRect (Beleuchtung)
                    if (this.SymbolHitOffsetPoint == Point.Empty)
                        this.m_symbolHitOffsetPoint = new Point(textRect.X - 2, textRect.Y - 2);
                    // default size if empty is textRect (Beleuchtung)
                    if (this.SymbolHitSize == Size.Empty)
                        this.m_symbolHitSize = new Size(textRect.Width + 4, textRect.Height + 4);
                    // default offsetpoint if empty is symbolRailwayHit
                    if (this.ArrangeRailwayHitOffsetPoint == Point.Empty)
                        this.m_arrangeRailwayHitOffsetPoint = new Point((this.SymbolHitOffsetPoint.X - ((hpSignalam.Width + rangierShortSignalop.Width + blende.Width) - 2)), this.SymbolHitOffsetPoint.Y);
                    // default size if empty is symbolRailwayHit
                    if (this.ArrangeRailwayHitSize == Size.Empty)
                        this.m_arrangeRailwayHitSize = new Size((hpSignalam.Width + rangierShortSignalop.Width + blende.Width) - 2, this.SymbolHitSize.Height);
                }
                // Blocking parts appear only for a signal marked IsHauptsperrsignal that shows
                // HP_00, HP_0_SH1 or SH_1.
                if (this.IsHauptsperrsignal && (this.Signalsign == ClientServerInterfaces.ESTWStellwerk.SignalSign.HP_00 ||
                                                this.Signalsign == ClientServerInterfaces.ESTWStellwerk.SignalSign.HP_0_SH1 ||
                                                this.Signalsign == ClientServerInterfaces.ESTWStellwerk.SignalSign.SH_1))
                {
                    using (SolidBrush signalSperrBrush = new SolidBrush(signalSperrColor))
                    {
                        // The full signal view is filled only while no substitute or caution
                        // aspect is active, so a triangle drawn later never sits on this fill. The
                        // 3-unit bar at x 51 to 54 is drawn in every case of this branch.
                        if (this.Ersatzsignal != ClientServerInterfaces.ESTWStellwerk.SignalSign.ZS_1 &&
                                this.Signalsign != ClientServerInterfaces.ESTWStellwerk.SignalSign.HP_0_ZS_1 &&
                                this.Ersatzsignal != ClientServerInterfaces.ESTWStellwerk.SignalSign.ZS_1_blinkend &&
                                this.Signalsign != ClientServerInterfaces.ESTWStellwerk.SignalSign.ZS_1_blinkend &&
                                this.Vorsichtsignal != ClientServerInterfaces.ESTWStellwerk.SignalSign.ZS_7 &&
                                this.Signalsign != ClientServerInterfaces.ESTWStellwerk.SignalSign.HP_0_ZS_7)
                        {
                            graphics.FillRectangle(signalSperrBrush, signalView);
                        }
                        graphics.FillRectangle(signalSperrBrush, sperreropendBalken);
                    }
                }
                // Same distant-layout test as above; the corner symbol is drawn only in that
                // layout.
                if(this.VorsignalAmMast == ClientServerInterfaces.ESTWStellwerk.SignalSign.VR_0 ||
                   this.VorsignalAmMast == ClientServerInterfaces.ESTWStellwerk.SignalSign.VR_1 ||
                    this.VorsignalAmMast == ClientServerInterfaces.ESTWStellwerk.SignalSign.VR_2 ||
                    (this.VorsignalAmMast == ClientServerInterfaces.ESTWStellwerk.SignalSign.VR_Kennlicht &&
                        (this.Signalsign == ClientServerInterfaces.ESTWStellwerk.SignalSign.HP_1 ||
                         this.Signalsign == ClientServerInterfaces.ESTWStellwerk.SignalSign.HP_2)))
                {
                    // Vorsignalsymbol im Eck des Schirms
                    using (GraphicsPath eckGArrowPath = new GraphicsPath())
                    {
                        
                        // A six-point corner shape traced from hpSignalop's right edge, x = 42+8-1
                        // = 49. The points are (49,12), (54,12), (63,21), (63,26), (58,26) and
                        // (49,16). Its colour comes from GetVorsignalColorFromSignalsign and
                        // blinks with a distant fault.
                        System.Drawing.Point[] points = new System.Drawing.Point[6];
                        points[0] = new Point((hpSignalop.X + hpSignalop.Width) - 1, 12);
                        points[1] = new Point((hpSignalop.X + hpSignalop.Width) - 1 + 5, 12);
                        points[2] = new Point((hpSignalop.X + hpSignalop.Width) - 1 + 5 + 9, 21);
                        points[3] = new Point((hpSignalop.X + hpSignalop.Width) - 1 + 5 + 9, 26);
                        points[4] = new Point((hpSignalop.X + hpSignalop.Width) - 1 + 5 + 9 - 5, 26);
                        points[5] = new Point((hpSignalop.X + hpSignalop.Width) - 1, 16);
                        eckGArrowPath.AddPolygon(points);
                        using (SolidBrush signalSperrBrush = new SolidBrush(signalVorColor))
                        {
                            graphics.FillPath(signalSperrBrush, eckGArrowPath);
                        }
                    }
                }
                // Under a solid selection brush the background is the selection colour, so the substitute
                // triangle is drawn black instead of white.
                ClientServerInterfaces.ESTWStellwerk.EstwColor signalSignColor2 = ClientServerInterfaces.ESTWStellwerk.EstwColor.WhiteColor;
                if (this.SelectStateBrush == ClientServerInterfaces.ESTWStellwerk.SelectStateBrushType.Solid &&
                    this.ShowSelectState)
                {
                    signalSignColor2 = ClientServerInterfaces.ESTWStellwerk.EstwColor.BlackColor;
                }
                // Ersatzsignal weiß blinkend für erweitertes HP mit Fahrtbegriff
                if (this.Ersatzsignal == ClientServerInterfaces.ESTWStellwerk.SignalSign.ZS_1 ||
                    this.Signalsign == ClientServerInterfaces.ESTWStellwerk.SignalSign.HP_0_ZS_1 ||
                    (this.Ersatzsignal == ClientServerInterfaces.ESTWStellwerk.SignalSign.ZS_1_blinkend) && this.m_bBlinkState == true ||
                    (this.Signalsign == ClientServerInterfaces.ESTWStellwerk.SignalSign.ZS_1_blinkend) && this.m_bBlinkState == true)
                {
                    // A right-pointing triangle with corners (54,10), (54,27) and (66,19) over the
                    // signal view. ZS_1 and HP_0_ZS_1 show it steadily. ZS_1_blinkend shows it
                    // only in the lit phase, because && binds tighter than || in the condition.
                    using (GraphicsPath eckPath = new GraphicsPath())
                    {
                        System.Drawing.Point[] points = new System.Drawing.Point[3];
                        points[0] = new Point(signalView.X, signalView.Y - 1);
                        points[1] = new Point(signalView.X, signalView.Y + signalView.Height);
                        points[2] = new Point(signalView.X + signalView.Width, signalView.Y + signalView.Height / 2);
                        eckPath.AddPolygon(points);
                        using (SolidBrush signalBrush = new SolidBrush(signalSignColor2))
                        {
                            graphics.SmoothingMode = SmoothingMode.None;
                            graphics.FillPath(signalBrush, eckPath);
                            graphics.SmoothingMode = SmoothingMode.None;
                        }
                    }
                }
                else if (this.Vorsichtsignal == ClientServerInterfaces.ESTWStellwerk.SignalSign.ZS_7 ||
                    this.Signalsign == ClientServerInterfaces.ESTWStellwerk.SignalSign.HP_0_ZS_7)
                {
                    // Reached only if the substitute test failed, so the substitute triangle takes
                    // priority over caution. In the dark phase of a blinking substitute this
                    // branch can run and draw the yellow left-pointing triangle (66,10), (66,27),
                    // (54,19) instead.
                    using (GraphicsPath vorsigPath = new GraphicsPath())
                    {
                        System.Drawing.Point[] points = new System.Drawing.Point[3];
                        points[0] = new Point(signalView.X + signalView.Width, signalView.Y - 1);
                        points[1] = new Point(signalView.X + signalView.Width, signalView.Y + signalView.Height);
                        points[2] = new Point(signalView.X, signalView.Y + signalView.Height / 2);
                        vorsigPath.AddPolygon(points);
                        using (SolidBrush signalBrush = new SolidBrush(ClientServerInterfaces.ESTWStellwerk.EstwColor.YellowColor))
                        {
                            graphics.SmoothingMode = SmoothingMode.None;
                            graphics.FillPath(signalBrush, vorsigPath);
                            graphics.SmoothingMode = SmoothingMode.None;
                        }
                    }
                }
                // The arrow needs both the data provider's IsMittelweichenStart and the local
                // stellbar flag.
                if (this.IsMittelweichenStart)
                {
                    if (this.IsMittelweichenStartStellbar)
                    {
                        using (GraphicsPath arrowPath = new GraphicsPath())
                        {
                            System.Drawing.Point[] points = new System.Drawing.Point[3];
                            // The arrow starts 2 units below the blende, at y 29. Its points are
                            // (38,29), (38,43) and (51,36). The extra 16 units of overlay height
                            // leave room for it.
                            points[0] = new Point(blende.X, blende.Y + blende.Height + 2);
                            points[1] = new Point(blende.X, blende.Y + blende.Height + 2 + 14);
                            points[2] = new Point(blende.X + 13, blende.Y + blende.Height + 2 + 7);
                            arrowPath.AddPolygon(points);
                            using (SolidBrush signalBrush = new SolidBrush(ClientServerInterfaces.ESTWStellwerk.EstwColor.YellowColor))
                            {
                                graphics.SmoothingMode = SmoothingMode.None;
                                graphics.FillPath(signalBrush, arrowPath);
                                graphics.SmoothingMode = SmoothingMode.None;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// liefert das Rechteck für den Text in Koordinaten des Gleisbild Controls
        /// </summary>
        public override Rectangle GetRectangleTexts
        {
            get
            {
                // Cached like GetRectangleSignalSymbols: m_rectText is computed once, and an empty
                // result is retried on the next call.
                if (!this.m_rectText.IsEmpty)
                {
                    return this.m_rectText;
                }
                else
                {
                    Rectangle rectBorder = new Rectangle(0, 0, 0, 0);
                    if (!this.Layercontrol.IsDisposed)
                    {
                        Graphics graphics = this.Layercontrol.CreateGraphics();
                        graphics.ResetTransform();
                        graphics.TranslateTransform(this.RotationFixPoint.X, this.RotationFixPoint.Y);
                        graphics.RotateTransform(this.RotationAngle);
                        graphics.ScaleTransform(this.ScaleFactor, this.ScaleFactor);
                        Matrix matrix = graphics.Transform;
                        graphics.Dispose();
                        // The text box corners are (-29,9) and (34,23), 63 wide and 14 high. The
                        // four branches put the corners back in order after rotation, then
                        // Location is added.
                        System.Drawing.Point[] points = new System.Drawing.Point[] {
							new System.Drawing.Point(-29, 9), 
							new System.Drawing.Point(34, 23)};

                        matrix.TransformPoints(points);
                        if (points[0].X <= points[1].X && points[0].Y <= points[1].Y)
                        {
                            rectBorder = Rectangle.FromLTRB(points[0].X, points[0].Y, points[1].X, points[1].Y);
                        }
                        else if (points[0].X <= points[1].X && points[0].Y > points[1].Y)
                        {
                            rectBorder = Rectangle.FromLTRB(points[0].X, points[1].Y, points[1].X, points[0].Y);
                        }
                        else if (points[0].X > points[1].X && points[0].Y <= points[1].Y)
                        {
                            rectBorder = Rectangle.FromLTRB(points[1].X, points[0].Y, points[0].X, points[1].Y);
                        }
                        else
                        {
                            rectBorder = Rectangle.FromLTRB(points[1].X, points[1].Y, points[0].X, points[0].Y);
                        }
                        rectBorder.X += this.Location.X;
                        rectBorder.Y += this.Location.Y;
                    }
                    this.m_rectText = rectBorder;
                    return this.m_rectText;
                }
            }

        }
        /// <summary>
        /// malt den Text
        /// </summary>
        public override void OnPaint_Texts(object sender, PaintEventArgs eventArgs)
        {
            // Same transform as the other paint methods, so the text box below is in symbol units.
            Graphics graphics = eventArgs.Graphics;
            graphics.ResetTransform();
            graphics.TranslateTransform(this.RotationFixPoint.X + this.Location.X, this.RotationFixPoint.Y + this.Location.Y);
            graphics.RotateTransform(this.RotationAngle);
            graphics.ScaleTransform(this.ScaleFactor, this.ScaleFactor);
            Rectangle rect;
            string text = this.Text;
            switch (text.Length)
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
            // The measured width replaces the width from the switch, and the box is right-aligned
            // at x = 36. Example: a measured width of 20.3 gives (int)(20.3+1.5) = 21, so the text
            // spans x 15 to 36.
            SizeF sizeTexts = graphics.MeasureString(text, SignalFont);
            rect.Width = (int)(sizeTexts.Width + 1.5f);
            rect.X = 36 - rect.Width;
            // The bottom-right corner of the text box is taken into device coordinates. The
            // upside-down case below rebuilds its transform from that point.
            Matrix flyingCoords = graphics.Transform;
            System.Drawing.Point[] flyingPoints = new System.Drawing.Point[1];
            flyingPoints[0] = new System.Drawing.Point(rect.X + rect.Width, rect.Y + rect.Height);
            flyingCoords.TransformPoints(flyingPoints);// koordinaten aus Link unten rotiert
            // default offsetpoint if empty text right/below beam symbol
            if (this.TextHitOffsetPoint == Point.Empty)
                this.m_textHitOffsetPoint = new Point(rect.X, rect.Y);
            // default size if empty text right/below beam symbol
            if (this.TextHitSize == Size.Empty)
                this.m_textHitSize = new Size(rect.Width, rect.Height + 4);
            // GetTextColor also sets m_bTextBlinking and may reset m_bBlinkState, so it has to run
            // before the blink subscription at the end of this method.
            ClientServerInterfaces.ESTWStellwerk.EstwColor bgroundColor = this.GetTextColor();
            // For a locked signal, a red block is drawn 2 units lower and 2 units taller than the
            // text box. For the usual y 9 and height 14, that covers y 11 to 27.
            if (this.SignalLock)
            {
                using (SolidBrush lockSoBrush = new SolidBrush(ClientServerInterfaces.ESTWStellwerk.EstwColor.RedColor))
                {
                    System.Drawing.Rectangle lockRect = rect;
                    lockRect.Y += 2;
                    lockRect.Height += 2;
                    graphics.FillRectangle(lockSoBrush, lockRect);
                }
            }
            GraphicsState matrixTextLD = null;
            // For angles strictly between 90 and 270 the text would be upside down. The state is
            // saved, the transform is rebuilt at the rotated corner and turned by RotationAngle
            // minus 180 so the text reads upright. The saved state is restored after drawing.
            if (this.RotationAngle > 90 && this.RotationAngle < 270)
            {
                matrixTextLD = graphics.Save();
                graphics.ResetTransform();
                // Hier muss die Berechnung neu gemacht werden.
                double sin = Math.Sin(Math.PI * this.RotationAngle / 180);
                double cos = Math.Cos(Math.PI * this.RotationAngle / 180);
                int rotatedPointX = (int)((SignalFont.Size - 1) * sin * this.ScaleFactor);
                int rotatedPointY = (int)((SignalFont.Size - 1) * cos * this.ScaleFactor);
                graphics.TranslateTransform(flyingPoints[0].X - rotatedPointX, flyingPoints[0].Y + rotatedPointY);
                graphics.RotateTransform((180 - this.RotationAngle) * -1);
                graphics.ScaleTransform(this.ScaleFactor, this.ScaleFactor);
                // In the rebuilt transform the text starts 1 unit right of the new origin.
                rect.X = 1;
            }
            using (SolidBrush fgroundSoBrush = new SolidBrush(bgroundColor))
            {
                using (Font f = UiBase.SignalFont)
                {
                    Rectangle tempRect = rect;
                    // Upside-down text moves up 6 units. In both cases the drawing box gains 2
                    // units of height over the text box.
                    if (this.RotationAngle > 90 && this.RotationAngle < 270)
                    {
                        tempRect.Y -= 6;
                    }
                    tempRect.Height += 2;
                    graphics.DrawString(text, f, fgroundSoBrush, tempRect, StringFormat.GenericDefault);
                }
            }
            if (this.RotationAngle > 90 && this.RotationAngle < 270)
            {
                if (matrixTextLD != null)
                {
                    graphics.Restore(matrixTextLD);
                }
            }
            // Subscribes or unsubscribes according to what GetTextColor decided in this paint. The
            // stored handler prevents a double subscription across repeated paints.
            if (this.m_bTextBlinking)
            {
                if (this.m_TextBlinkEventHandler == null)
                {
                    this.m_TextBlinkEventHandler = new BlinkEventHandler(this.Hauptsperrsignal_EventBlink);
                    UiBase.EventBlink += this.m_TextBlinkEventHandler;
                }
            }
            else
            {
                if (this.m_TextBlinkEventHandler != null)
                {
                    UiBase.EventBlink -= this.m_TextBlinkEventHandler;
                    this.m_TextBlinkEventHandler = null;
                }
            }
        }
        /// <summary>
        /// liefert die Farbe für das Vorsignal symbol im Eck des Schirms Gelb=Ds1/Ds2/Ds3
        /// </summary>
        private ClientServerInterfaces.ESTWStellwerk.EstwColor GetVorsignalColorFromSignalsign(ESTW.ClientServerInterfaces.ESTWStellwerk.SignalSign vorsignalAmMast)
        {
            // Without a distant fault the colour is steady. With one, the same mapping is used in
            // the lit phase and TransparentColor in the dark phase, so the corner symbol blinks.
            // VR_1 and VR_2 share CompleteRailway. VR_Kennlicht is white, or black under a solid
            // selection fill. VR_0 and any other value give yellow.
            if (this.VorsignalStoerung == ClientServerInterfaces.ESTWStellwerk.SignalstoerungState.OFF)
            {
                switch (vorsignalAmMast)
                {
                    case ClientServerInterfaces.ESTWStellwerk.SignalSign.VR_0:
                        return ClientServerInterfaces.ESTWStellwerk.EstwColor.YellowColor;
                    case ClientServerInterfaces.ESTWStellwerk.SignalSign.VR_1:
                        return ClientServerInterfaces.ESTWStellwerk.EstwColor.CompleteRailway;
                    case ClientServerInterfaces.ESTWStellwerk.SignalSign.VR_2:
                        return ClientServerInterfaces.ESTWStellwerk.EstwColor.CompleteRailway;
                    case ClientServerInterfaces.ESTWStellwerk.SignalSign.VR_Kennlicht:
                        if (this.SelectStateBrush == ClientServerInterfaces.ESTWStellwerk.SelectStateBrushType.Solid &&
                                   this.ShowSelectState)
                        {
                            return ClientServerInterfaces.ESTWStellwerk.EstwColor.BlackColor;
                        }
                        return ClientServerInterfaces.ESTWStellwerk.EstwColor.WhiteColor;
                    default:
                        return ClientServerInterfaces.ESTWStellwerk.EstwColor.YellowColor;
                }
            }
            else if (this.m_bBlinkState)
            {
                switch (vorsignalAmMast)
                {
                    case ClientServerInterfaces.ESTWStellwerk.SignalSign.VR_0:
                        return ClientServerInterfaces.ESTWStellwerk.EstwColor.YellowColor;
                    case ClientServerInterfaces.ESTWStellwerk.SignalSign.VR_1:
                        return ClientServerInterfaces.ESTWStellwerk.EstwColor.CompleteRailway;
                    case ClientServerInterfaces.ESTWStellwerk.SignalSign.VR_2:
                        return ClientServerInterfaces.ESTWStellwerk.EstwColor.CompleteRailway;
                    case ClientServerInterfaces.ESTWStellwerk.SignalSign.VR_Kennlicht:
                        if (this.SelectStateBrush == ClientServerInterfaces.ESTWStellwerk.SelectStateBrushType.Solid &&
                                   this.ShowSelectState)
                        {
                            return ClientServerInterfaces.ESTWStellwerk.EstwColor.BlackColor;
                        }
                        return ClientServerInterfaces.ESTWStellwerk.EstwColor.WhiteColor;
                    default:
                        return ClientServerInterfaces.ESTWStellwerk.EstwColor.YellowColor;
                }
            }
            return ClientServerInterfaces.ESTWStellwerk.EstwColor.TransparentColor;
        }
        /// <summary>
        /// liefert die Farbe für den Sperrbalken Rot=12/15
        /// </summary>
        private ClientServerInterfaces.ESTWStellwerk.EstwColor GetSperrsignalColorFromSignalsign(ClientServerInterfaces.ESTWStellwerk.SignalSign signalsign)
        {
            // Same pattern for the blocking bar, keyed on SperrsignalStoerung. HP_00 and any
            // unlisted aspect give red. HP_0_SH1 and SH_1 give white, or black under a solid
            // selection fill. A blocking fault makes the result transparent in the dark phase.
            if (this.SperrsignalStoerung == ClientServerInterfaces.ESTWStellwerk.SignalstoerungState.OFF)
            {
                switch (signalsign)
                {
                    case ClientServerInterfaces.ESTWStellwerk.SignalSign.HP_00:
                        return ClientServerInterfaces.ESTWStellwerk.EstwColor.RedColor;
                    case ClientServerInterfaces.ESTWStellwerk.SignalSign.HP_0_SH1:
                        if (this.SelectStateBrush == ClientServerInterfaces.ESTWStellwerk.SelectStateBrushType.Solid &&
                                this.ShowSelectState)
                        {
                            return ClientServerInterfaces.ESTWStellwerk.EstwColor.BlackColor;
                        }
                        return ClientServerInterfaces.ESTWStellwerk.EstwColor.WhiteColor;
                    case ClientServerInterfaces.ESTWStellwerk.SignalSign.SH_1:
                        if (this.SelectStateBrush == ClientServerInterfaces.ESTWStellwerk.SelectStateBrushType.Solid &&
                                this.ShowSelectState)
                        {
                            return ClientServerInterfaces.ESTWStellwerk.EstwColor.BlackColor;
                        }
                        return ClientServerInterfaces.ESTWStellwerk.EstwColor.WhiteColor;
                    default:
                        return ClientServerInterfaces.ESTWStellwerk.EstwColor.RedColor;
                }
            }
            else if (this.m_bBlinkState)
            {
                switch (signalsign)
                {
                    case ClientServerInterfaces.ESTWStellwerk.SignalSign.HP_00:
                        return ClientServerInterfaces.ESTWStellwerk.EstwColor.RedColor;
                    case ClientServerInterfaces.ESTWStellwerk.SignalSign.HP_0_SH1:
                        if (this.SelectStateBrush == ClientServerInterfaces.ESTWStellwerk.SelectStateBrushType.Solid &&
                                this.ShowSelectState)
                        {
                            return ClientServerInterfaces.ESTWStellwerk.EstwColor.BlackColor;
                        }
                        return ClientServerInterfaces.ESTWStellwerk.EstwColor.WhiteColor;
                    case ClientServerInterfaces.ESTWStellwerk.SignalSign.SH_1:
                        if (this.SelectStateBrush == ClientServerInterfaces.ESTWStellwerk.SelectStateBrushType.Solid &&
                                this.ShowSelectState)
                        {
                            return ClientServerInterfaces.ESTWStellwerk.EstwColor.BlackColor;
                        }
                        return ClientServerInterfaces.ESTWStellwerk.EstwColor.WhiteColor;
                    default:
                        return ClientServerInterfaces.ESTWStellwerk.EstwColor.RedColor;
                }
            }
            return ClientServerInterfaces.ESTWStellwerk.EstwColor.TransparentColor;
        }
        /// <summary>
        /// Blink eventhandler
        /// </summary>
        private void Hauptsperrsignal_EventBlink(object sender, BlinkEventArgs e)
        {
            // Takes the global blink phase from the event and repaints. Both blink handlers point
            // here, so text and symbol follow one phase.
            this.m_bBlinkState = e.BlinkStateOn;
            this.Invalidate();
        }
        /// <summary>
        /// liefert die Farbe für den Text Rot,Blau,Grün und Gelb und Striche für Störungen
        /// Rot=Zustand angeschaltet
        /// Blau Haltmeldung Gleise
        /// Grün Notbedienung (SELA)
        /// Gelb Dispositionshalt Zuglenkung
        /// Schnittbalken für Störung für Haupt- und Sperrsignal
        /// Strich für Störung für Vorsignal
        /// letzte Meldung vorrangig
        /// </summary>
        private ClientServerInterfaces.ESTWStellwerk.EstwColor GetTextColor()
        {
            // The lock is checked first and overrides any fault state. Mapping: ON gives
            // CompleteRailway, INITIOATION blinks in CompleteRailway, DISPOHALT gives yellow, and
            // OFF or any other value gives white.
            if (this.SignalLock)
            {
                switch (this.SelfPositioningService)
                {
                    case ClientServerInterfaces.ESTWStellwerk.SelfPositioningServiceState.ON:
                        // Steady colours also set m_bBlinkState to the lit phase, a field the
                        // symbol colour helpers read as well.
                        this.m_bTextBlinking = false;
                        this.m_bBlinkState = true;
                        return ClientServerInterfaces.ESTWStellwerk.EstwColor.CompleteRailway;
                    case ClientServerInterfaces.ESTWStellwerk.SelfPositioningServiceState.INITIOATION:
                        this.m_bTextBlinking = true;
                        if (this.m_bBlinkState)
                        {
                            return ClientServerInterfaces.ESTWStellwerk.EstwColor.CompleteRailway;
                        }
                        return ClientServerInterfaces.ESTWStellwerk.EstwColor.TransparentColor;
                    case ClientServerInterfaces.ESTWStellwerk.SelfPositioningServiceState.DISPOHALT:
                        this.m_bTextBlinking = false;
                        this.m_bBlinkState = true;
                        return ClientServerInterfaces.ESTWStellwerk.EstwColor.YellowColor;
                    default:
                        this.m_bTextBlinking = false;
                        this.m_bBlinkState = true;
                        return ClientServerInterfaces.ESTWStellwerk.EstwColor.WhiteColor;
                }
            }
            else
            {
                // Unlocked, with no main or blocking fault: OFF and unlisted values give red, ON
                // gives CompleteRailway, INITIOATION blinks and DISPOHALT gives yellow.
                // VorsignalStoerung is never read here, so a distant fault does not change the
                // text colour.
                if (this.HauptsignalStoerung == ClientServerInterfaces.ESTWStellwerk.SignalstoerungState.OFF &&
                    this.SperrsignalStoerung == ClientServerInterfaces.ESTWStellwerk.SignalstoerungState.OFF)
                {
                    switch (this.SelfPositioningService)
                    {
                        case ClientServerInterfaces.ESTWStellwerk.SelfPositioningServiceState.OFF:
                            this.m_bTextBlinking = false;
                            this.m_bBlinkState = true;
                            return ClientServerInterfaces.ESTWStellwerk.EstwColor.RedColor;
                        case ClientServerInterfaces.ESTWStellwerk.SelfPositioningServiceState.ON:
                            this.m_bTextBlinking = false;
                            this.m_bBlinkState = true;
                            return ClientServerInterfaces.ESTWStellwerk.EstwColor.CompleteRailway;
                        case ClientServerInterfaces.ESTWStellwerk.SelfPositioningServiceState.INITIOATION:
                            this.m_bTextBlinking = true;
                            if (this.m_bBlinkState)
                            {
                                return ClientServerInterfaces.ESTWStellwerk.EstwColor.CompleteRailway;
                            }
                            return ClientServerInterfaces.ESTWStellwerk.EstwColor.TransparentColor;
                        case ClientServerInterfaces.ESTWStellwerk.SelfPositioningServiceState.DISPOHALT:
                            this.m_bTextBlinking = false;
                            this.m_bBlinkState = true;
                            return ClientServerInterfaces.ESTWStellwerk.EstwColor.YellowColor;
                        default:
                            this.m_bTextBlinking = false;
                            this.m_bBlinkState = true;
                            return ClientServerInterfaces.ESTWStellwerk.EstwColor.RedColor;
                    }
                }
                else if (this.HauptsignalStoerung == ClientServerInterfaces.ESTWStellwerk.SignalstoerungState.ERROR_SIGNALED ||
                         this.HauptsignalStoerung == ClientServerInterfaces.ESTWStellwerk.SignalstoerungState.ERROR_RECEIPTED ||
                         this.SperrsignalStoerung == ClientServerInterfaces.ESTWStellwerk.SignalstoerungState.ERROR_SIGNALED ||
                         this.SperrsignalStoerung == ClientServerInterfaces.ESTWStellwerk.SignalstoerungState.ERROR_RECEIPTED)
                {
                    // An ERROR_SIGNALED or ERROR_RECEIPTED main or blocking fault makes the text
                    // blink in every self-positioning state. Each state keeps its usual colour in
                    // the lit phase.
                    switch (this.SelfPositioningService)
                    {
                        case ClientServerInterfaces.ESTWStellwerk.SelfPositioningServiceState.ON:
                            this.m_bTextBlinking = true;
                            if (this.m_bBlinkState)
                            {
                                return ClientServerInterfaces.ESTWStellwerk.EstwColor.CompleteRailway;
                            }
                            return ClientServerInterfaces.ESTWStellwerk.EstwColor.TransparentColor;
                        case ClientServerInterfaces.ESTWStellwerk.SelfPositioningServiceState.INITIOATION:
                            this.m_bTextBlinking = true;
                            if (this.m_bBlinkState)
                            {
                                return ClientServerInterfaces.ESTWStellwerk.EstwColor.CompleteRailway;
                            }
                            return ClientServerInterfaces.ESTWStellwerk.EstwColor.TransparentColor;
                        case ClientServerInterfaces.ESTWStellwerk.SelfPositioningServiceState.DISPOHALT:
                            this.m_bTextBlinking = true;
                            if (this.m_bBlinkState)
                            {
                                return ClientServerInterfaces.ESTWStellwerk.EstwColor.YellowColor;
                            }
                            return ClientServerInterfaces.ESTWStellwerk.EstwColor.TransparentColor;
                        default:
                            this.m_bTextBlinking = true;
                            if (this.m_bBlinkState)
                            {
                                return ClientServerInterfaces.ESTWStellwerk.EstwColor.RedColor;
                            }
                            return ClientServerInterfaces.ESTWStellwerk.EstwColor.TransparentColor;
                    }
                }
                else
                {
                    // hauptsignalstörung || sperrsignalstörung => continouus display
                    switch (this.SelfPositioningService)
                    {
                        // Reached with a different fault value, such as MISTAKE_SIGNALED or
                        // MISTAKE_RECEIPTED. This gives the same mapping as the no-fault case,
                        // including red for OFF through the default.
                        case ClientServerInterfaces.ESTWStellwerk.SelfPositioningServiceState.ON:
                            this.m_bTextBlinking = false;
                            this.m_bBlinkState = true;
                            return ClientServerInterfaces.ESTWStellwerk.EstwColor.CompleteRailway;
                        case ClientServerInterfaces.ESTWStellwerk.SelfPositioningServiceState.INITIOATION:
                            this.m_bTextBlinking = true;
                            if (this.m_bBlinkState)
                            {
                                return ClientServerInterfaces.ESTWStellwerk.EstwColor.CompleteRailway;
                            }
                            return ClientServerInterfaces.ESTWStellwerk.EstwColor.TransparentColor;
                        case ClientServerInterfaces.ESTWStellwerk.SelfPositioningServiceState.DISPOHALT:
                            this.m_bTextBlinking = false;
                            this.m_bBlinkState = true;
                            return ClientServerInterfaces.ESTWStellwerk.EstwColor.YellowColor;
                        default:
                            this.m_bTextBlinking = false;
                            this.m_bBlinkState = true;
                            return ClientServerInterfaces.ESTWStellwerk.EstwColor.RedColor;
                    }
                }
            }
        }
        /// <summary>
        /// liefert die Farbe für den Kreis auf dem Mast weiß / rot
        /// </summary>
        private ClientServerInterfaces.ESTWStellwerk.EstwColor GetMastColorFromSignalsign(ClientServerInterfaces.ESTWStellwerk.SignalSign signalsign)
        {
            // HP_Kennlicht decides the mast colour before the distant signal state is checked.
            if (signalsign == ClientServerInterfaces.ESTWStellwerk.SignalSign.HP_Kennlicht)
            {
                return ClientServerInterfaces.ESTWStellwerk.EstwColor.CompleteRailway;
            }
            else if (this.VorsignalAmMast == ClientServerInterfaces.ESTWStellwerk.SignalSign.VR_AUS)
            {
                switch (signalsign)
                {
                    case ClientServerInterfaces.ESTWStellwerk.SignalSign.HP_0:
                        return ClientServerInterfaces.ESTWStellwerk.EstwColor.RedColor;
                    case ClientServerInterfaces.ESTWStellwerk.SignalSign.HP_1:
                        return ClientServerInterfaces.ESTWStellwerk.EstwColor.CompleteRailway;
                    case ClientServerInterfaces.ESTWStellwerk.SignalSign.HP_2:
                        return ClientServerInterfaces.ESTWStellwerk.EstwColor.CompleteRailway;
                    case ClientServerInterfaces.ESTWStellwerk.SignalSign.HP_Kennlicht:
                        return ClientServerInterfaces.ESTWStellwerk.EstwColor.CompleteRailway;
                    default:
                        return ClientServerInterfaces.ESTWStellwerk.EstwColor.RedColor;
                }
            }
            else if (this.VorsignalAmMast == ClientServerInterfaces.ESTWStellwerk.SignalSign.VR_Kennlicht)
            {
                switch (signalsign)
                {
                    case ClientServerInterfaces.ESTWStellwerk.SignalSign.HP_0:
                        return ClientServerInterfaces.ESTWStellwerk.EstwColor.RedColor;
                    case ClientServerInterfaces.ESTWStellwerk.SignalSign.HP_1:
                        return ClientServerInterfaces.ESTWStellwerk.EstwColor.CompleteRailway;
                    case ClientServerInterfaces.ESTWStellwerk.SignalSign.HP_2:
                        return ClientServerInterfaces.ESTWStellwerk.EstwColor.CompleteRailway;
                    case ClientServerInterfaces.ESTWStellwerk.SignalSign.HP_Kennlicht:
                        return ClientServerInterfaces.ESTWStellwerk.EstwColor.CompleteRailway;
                    default:
                        return ClientServerInterfaces.ESTWStellwerk.EstwColor.RedColor;
                }
            }
            else if (this.VorsignalAmMast == ClientServerInterfaces.ESTWStellwerk.SignalSign.VR_0)
                return ClientServerInterfaces.ESTWStellwerk.EstwColor.YellowColor;
            else if (this.VorsignalAmMast == ClientServerInterfaces.ESTWStellwerk.SignalSign.VR_1)
                return ClientServerInterfaces.ESTWStellwerk.EstwColor.CompleteRailway;
            else if (this.VorsignalAmMast == ClientServerInterfaces.ESTWStellwerk.SignalSign.VR_2)
                return ClientServerInterfaces.ESTWStellwerk.EstwColor.CompleteRailway;
            else if (this.SelectStateBrush == ClientServerInterfaces.ESTWStellwerk.SelectStateBrushType.Solid &&
                this.ShowSelectState)
            {
                // Any distant value not tested above falls through to white, or to black under a
                // solid selection fill.
                return ClientServerInterfaces.ESTWStellwerk.EstwColor.BlackColor;
            }

            return ClientServerInterfaces.ESTWStellwerk.EstwColor.WhiteColor;
        }
        /// <summary>
        /// liefert die Farbe für die Signalbegriffe HP, VR, ZS 
        /// </summary>
        private ClientServerInterfaces.ESTWStellwerk.EstwColor GetSignalsignColorFromSignalsign(ClientServerInterfaces.ESTWStellwerk.SignalSign signalsign)
        {
            // Any of the three fault states makes the light circle blink: the mapping below
            // applies in the lit phase and TransparentColor in the dark phase. HP_1 and HP_2 give
            // CompleteRailway. HP_Kennlicht gives white, or black under a solid fill. HP_0 and
            // unlisted aspects give red.
            if (this.HauptsignalStoerung == ClientServerInterfaces.ESTWStellwerk.SignalstoerungState.OFF &&
                this.SperrsignalStoerung == ClientServerInterfaces.ESTWStellwerk.SignalstoerungState.OFF &&
                this.VorsignalStoerung == ClientServerInterfaces.ESTWStellwerk.SignalstoerungState.OFF)
            {
                switch (signalsign)
                {
                    case ClientServerInterfaces.ESTWStellwerk.SignalSign.HP_0:
                        return ClientServerInterfaces.ESTWStellwerk.EstwColor.RedColor;
                    case ClientServerInterfaces.ESTWStellwerk.SignalSign.HP_1:
                        return ClientServerInterfaces.ESTWStellwerk.EstwColor.CompleteRailway;
                    case ClientServerInterfaces.ESTWStellwerk.SignalSign.HP_2:
                        return ClientServerInterfaces.ESTWStellwerk.EstwColor.CompleteRailway;
                    case ClientServerInterfaces.ESTWStellwerk.SignalSign.HP_Kennlicht:
                        if (this.SelectStateBrush == ClientServerInterfaces.ESTWStellwerk.SelectStateBrushType.Solid &&
                            this.ShowSelectState)
                        {
                            return ClientServerInterfaces.ESTWStellwerk.EstwColor.BlackColor;
                        }
                        return ClientServerInterfaces.ESTWStellwerk.EstwColor.WhiteColor;
                    default:
                        return ClientServerInterfaces.ESTWStellwerk.EstwColor.RedColor;
                }
            }
            else
            {
                if (this.m_bBlinkState)
                {
                    switch (signalsign)
                    {
                        case ClientServerInterfaces.ESTWStellwerk.SignalSign.HP_0:
                            return ClientServerInterfaces.ESTWStellwerk.EstwColor.RedColor;
                        case ClientServerInterfaces.ESTWStellwerk.SignalSign.HP_1:
                            return ClientServerInterfaces.ESTWStellwerk.EstwColor.CompleteRailway;
                        case ClientServerInterfaces.ESTWStellwerk.SignalSign.HP_2:
                            return ClientServerInterfaces.ESTWStellwerk.EstwColor.CompleteRailway;
                        case ClientServerInterfaces.ESTWStellwerk.SignalSign.HP_Kennlicht:
                            if (this.SelectStateBrush == ClientServerInterfaces.ESTWStellwerk.SelectStateBrushType.Solid &&
                                this.ShowSelectState)
                            {
                                return ClientServerInterfaces.ESTWStellwerk.EstwColor.BlackColor;
                            }
                            return ClientServerInterfaces.ESTWStellwerk.EstwColor.WhiteColor;
                        default:
                            return ClientServerInterfaces.ESTWStellwerk.EstwColor.RedColor;
                    }
                }
                else
                {
                    return ClientServerInterfaces.ESTWStellwerk.EstwColor.TransparentColor;
                }
            }
        }
        #endregion Paint events

        #region Properties for Hauptsperrsignal
        /// <summary>
        /// gibt den Signalbegriff an Hauptsperrsignal_1 an.
        /// </summary>
        /// <value>
        /// Signalbegriff (default = Signal_AUS).
        /// </value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(ClientServerInterfaces.ESTWStellwerk.SignalSign.undef)]
        [Category("ESTWDesigner")]
        [System.ComponentModel.Description("Signalbegriff (default = SignalSign.undef)")]
        [DisplayName("Signalbegriff Hauptsignal")]
        [ESTWBrowsable(true)]
        [System.ComponentModel.Browsable(true)]
        public ESTW.ClientServerInterfaces.ESTWStellwerk.SignalSign Signalsign
        {
            get { return this.m_Signalsign; }
            set
            {
                // Only a real change runs the side effects below.
                if (this.m_Signalsign != value)
                {
                    this.m_Signalsign = value;
                    // Setting HP_0_SH1 also marks the signal as a main/blocking signal. Clearing HP_0_SH1
                    // does not reset that mark.
                    if (m_Signalsign == ClientServerInterfaces.ESTWStellwerk.SignalSign.HP_0_SH1)
                    {
                        this.IsHauptsperrsignal = true;
                    }
                    // Stop aspects clear the distant signal through the VorsignalAmMast setter,
                    // which repaints on its own.
                    if (this.m_Signalsign == ClientServerInterfaces.ESTWStellwerk.SignalSign.HP_0_SH1 ||
                        this.m_Signalsign == ClientServerInterfaces.ESTWStellwerk.SignalSign.HP_0_ZS_1 ||
                        this.m_Signalsign == ClientServerInterfaces.ESTWStellwerk.SignalSign.HP_0_ZS_7 ||
                        this.m_Signalsign == ClientServerInterfaces.ESTWStellwerk.SignalSign.HP_00 ||
                        this.m_Signalsign == ClientServerInterfaces.ESTWStellwerk.SignalSign.HP_0)
                    {
                        this.VorsignalAmMast = ClientServerInterfaces.ESTWStellwerk.SignalSign.VR_AUS;
                    }
                    // A distant fault, or a blinking substitute on either aspect, needs the symbol
                    // blink handler. Main and blocking faults are not tested here, but their
                    // subscription survives, because the removal below needs all three faults to
                    // be OFF.
                    if (this.m_VorsignalStoerung == ClientServerInterfaces.ESTWStellwerk.SignalstoerungState.ERROR_SIGNALED ||
                        this.m_VorsignalStoerung == ClientServerInterfaces.ESTWStellwerk.SignalstoerungState.MISTAKE_SIGNALED ||
                        this.m_VorsignalStoerung == ClientServerInterfaces.ESTWStellwerk.SignalstoerungState.ERROR_RECEIPTED ||
                        this.m_VorsignalStoerung == ClientServerInterfaces.ESTWStellwerk.SignalstoerungState.MISTAKE_RECEIPTED ||
                        this.Signalsign == ClientServerInterfaces.ESTWStellwerk.SignalSign.ZS_1_blinkend ||
                        this.Ersatzsignal == ClientServerInterfaces.ESTWStellwerk.SignalSign.ZS_1_blinkend)
                    {
                        if (this.m_SignalSignBlinkEventHandler == null)
                        {
                            this.m_SignalSignBlinkEventHandler = new BlinkEventHandler(this.Hauptsperrsignal_EventBlink);
                            UiBase.EventBlink += this.m_SignalSignBlinkEventHandler;
                        }
                    }
                    else
                    {
                        if (this.m_HauptsignalStoerung == ClientServerInterfaces.ESTWStellwerk.SignalstoerungState.OFF &&
                            this.m_VorsignalStoerung == ClientServerInterfaces.ESTWStellwerk.SignalstoerungState.OFF &&
                            this.m_SperrsignalStoerung == ClientServerInterfaces.ESTWStellwerk.SignalstoerungState.OFF &&
                            this.Signalsign != ClientServerInterfaces.ESTWStellwerk.SignalSign.ZS_1_blinkend &&
                            this.Ersatzsignal != ClientServerInterfaces.ESTWStellwerk.SignalSign.ZS_1_blinkend)
                        {
                            if (this.m_SignalSignBlinkEventHandler != null)
                            {
                                UiBase.EventBlink -= this.m_SignalSignBlinkEventHandler;
                                this.m_SignalSignBlinkEventHandler = null;
                                // Back to the lit phase so no part stays dark after blinking
                                // stops.
                                this.m_bBlinkState = true;
                            }
                        }
                    }
                    // The repaint is suppressed while m_bInitializing is set.
                    if (!this.m_bInitializing)
                        this.Invalidate();
                }
            }
        }
        /// <summary>
        /// gibt den DataProvider an
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public override ESTW.ClientServerInterfaces.ESTWStellwerk.IDataProvider DataProvider
        {
            get
            {
                return base.DataProvider;
            }
            set
            {
                // The base provider is set first, so the reads below go through the new one.
                base.DataProvider = value;
                if (this.DataProvider is ClientServerInterfaces.ESTWStellwerk.IHauptsperrsignalDataprovider)
                {
                    ClientServerInterfaces.ESTWStellwerk.IHauptsperrsignalDataprovider HpsigProvider = (ClientServerInterfaces.ESTWStellwerk.IHauptsperrsignalDataprovider)this.DataProvider;
                    if (HpsigProvider.IsMittelweichenStart)
                    {
                        // Room for the arrow below the blende. The IsMittelweichenStart assignment
                        // that follows compares with the provider's own value, finds no change and
                        // does not add the 16 a second time.
                        this.m_overlaySize.Height += 16;
                    }
                    this.IsMittelweichenStart  = HpsigProvider.IsMittelweichenStart;
                    // These setters copy the provider's flags into local fields and repaint on
                    // change.
                    this.IsHauptsperrsignal     = HpsigProvider.IsHauptsperrsignal;
                    this.IsLinksVomGleis = HpsigProvider.IsLinksVomGleis;
                    this.WeichenImFahrwegExist = HpsigProvider.WeichenImFahrwegExist;
                    this.IsSelbstblockSignal = HpsigProvider.IsSelbstBlocksignal;
                }
            }
        }

        /// <summary>
        /// Signal ist ein Hauptsperrsignal
        /// </summary>
        /// <value>
        /// TRUE, FALSE
        /// </value>
        [DefaultValue(false)]
        [Category("ESTWDesigner")]
        [System.ComponentModel.Description("Signal ist ein Hauptsperrsignal (default = false)")]
        [DisplayName("Hauptsperrsignal")]
        [ESTWBrowsable(true)]
        [System.ComponentModel.Browsable(true)]
        public bool IsHauptsperrsignal
        {
            get { return this.m_bIsHauptsperrsignal; }
            set
            {
                // Repaints on change unless the control is still initialising.
                if (this.m_bIsHauptsperrsignal != value)
                {
                    this.m_bIsHauptsperrsignal = value;
                    if (!this.m_bInitializing)
                        this.Invalidate();
                }
            }
        }
        /// <summary>
        /// Signal ist ein MittelweichenStart
        /// </summary>
        /// <value>
        /// TRUE, FALSE
        /// </value>
        [DefaultValue(false)]
        [Category("ESTWDesigner")]
        [System.ComponentModel.Description("Signal ist ein Mittelweichen Startpunkt (default = false)")]
        [DisplayName("MittelweichenStart")]
        [ESTWBrowsable(true)]
        [System.ComponentModel.Browsable(true)]
        public bool IsMittelweichenStart
        {
            get
            {
                // Not stored locally: the value is read from the data provider, and is false when
                // there is no provider of the expected type.
                if (this.DataProvider is ClientServerInterfaces.ESTWStellwerk.IHauptsperrsignalDataprovider)
                {
                    ClientServerInterfaces.ESTWStellwerk.IHauptsperrsignalDataprovider HpsigProvider = (ClientServerInterfaces.ESTWStellwerk.IHauptsperrsignalDataprovider)this.DataProvider;
                    return HpsigProvider.IsMittelweichenStart;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                // Without a matching provider the assignment is ignored. With one, the provider is
                // updated and the overlay height grows or shrinks by 16, keeping it in step with
                // the arrow.
                if (this.DataProvider is ClientServerInterfaces.ESTWStellwerk.IHauptsperrsignalDataprovider)
                {
                    ClientServerInterfaces.ESTWStellwerk.IHauptsperrsignalDataprovider HpsigProvider = (ClientServerInterfaces.ESTWStellwerk.IHauptsperrsignalDataprovider)this.DataProvider;
                    if (HpsigProvider.IsMittelweichenStart != value)
                    {
                        HpsigProvider.IsMittelweichenStart = value;
                        if (value == true)
                        {
                            this.m_overlaySize.Height += 16;
                        }
                        else
                        {
                            this.m_overlaySize.Height -= 16;
                        }
                        this.Invalidate();
                    }
                }
            }
        }
        /// <summary>
        /// Mittelweichen Startpunkt ist stellbar.
        /// </summary>
        /// <value>TRUE,FALSE.
        /// </value>
        [DefaultValue(false)]
        [Category("ESTWDesigner")]
        [System.ComponentModel.Description("Mittelweichen Startpunkt ist stellbar(default = false)")]
        [DisplayName("MittelweichenStartStellbar")]
        [ESTWBrowsable(true)]
        [System.ComponentModel.Browsable(true)]
        public bool IsMittelweichenStartStellbar
        {
            get { return this.m_bIsMittelweichenStartStellbar; }
            set
            {
                if (this.m_bIsMittelweichenStartStellbar != value)
                {
                    // Repaints so the arrow below the blende appears or disappears at once.
                    this.m_bIsMittelweichenStartStellbar = value;
                    this.Invalidate();
                }
            }
        }
        /// <summary>
        /// Weichen im Fahrweg existieren.
        /// </summary>
        /// <value>TRUE,FALSE.
        /// </value>
        [DefaultValue(true)]
        [Category("ESTWDesigner")]
        [System.ComponentModel.Description("Weichen im Fahrweg existieren(default = true)")]
        [DisplayName("Weichen im Fahrweg")]
        [ESTWBrowsable(true)]
        [System.ComponentModel.Browsable(true)]
        public bool WeichenImFahrwegExist
        {
            get { return this.m_bWeichenImFahrwegExist; }
            set
            {
                if (this.m_bWeichenImFahrwegExist != value)
                {
                    // Repaints on change, although the flag is only read for menu tooltips.
                    this.m_bWeichenImFahrwegExist = value;
                    this.Invalidate();
                }
            }
        }
        /// <summary>
        /// Signal wird als Selbstblocksignal verwendet.
        /// </summary>
        /// <value>TRUE,FALSE.
        /// </value>
        [DefaultValue(false)]
        [Category("ESTWDesigner")]
        [System.ComponentModel.Description("Signal wird als Selbstblocksignal verwendet(default = false)")]
        [DisplayName("IsSelbstblocksignal")]
        [ESTWBrowsable(true)]
        [System.ComponentModel.Browsable(true)]
        public bool IsSelbstblockSignal
        {
            get { return this.m_bIsSelbstblockSignal; }
            set
            {
                if (this.m_bIsSelbstblockSignal != value)
                {
                    // Repaints on change, although the flag is only read for menu tooltips.
                    this.m_bIsSelbstblockSignal = value;
                    this.Invalidate();
                }
            }
        }
        /// <summary>
        /// Symbol steht links vom Gleis
        /// </summary>
        /// <value>
        /// TRUE, FALSE
        /// </value>
        [DefaultValue(false)]
        [Category("ESTWDesigner")]
        [System.ComponentModel.Description("Symbol steht links vom Gleis(default = false)")]
        [DisplayName("Symbol links vom Gleis")]
        [ESTWBrowsable(true)]
        [System.ComponentModel.Browsable(true)]
        public bool IsLinksVomGleis
        {
            get { return this.m_bIsLinksVomGleis; }
            set
            {
                if (this.m_bIsLinksVomGleis != value)
                {
                    this.m_bIsLinksVomGleis = value;
                    // The offset moves the overlay frame from y -22 to 36 down to y 2 to 60 when
                    // the symbol is left of the track.
                    if (this.m_bIsLinksVomGleis == true)
                    {
                        this.m_OverlayOffset = 24;
                    }
                    else
                    {
                        this.m_OverlayOffset = 0;
                    }
                    this.Invalidate();
                }
            }
        }
        /// <summary>
        /// gibt den Signalbegriff an.
        /// </summary>
        /// <value>
        /// Ersatzsignal Signalbegriff (default = ZS_1_AUS).
        /// </value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(ClientServerInterfaces.ESTWStellwerk.SignalSign.ZS_1_AUS)]
        [Category("ESTWDesigner")]
        [System.ComponentModel.Description("Ersatzsignal Signalbegriff (default = ZS_1_AUS)")]
        [DisplayName("Signalbegriff Ersatzsignal")]
        [ESTWBrowsable(true)]
        [System.ComponentModel.Browsable(true)]
        public ESTW.ClientServerInterfaces.ESTWStellwerk.SignalSign Ersatzsignal
        {
            get { return this.m_Ersatzsignal; }
            set
            {
                if (this.m_Ersatzsignal != value)
                {
                    this.m_Ersatzsignal = value;
                    // Same blink subscription rule as the Signalsign setter. A distant fault or
                    // ZS_1_blinkend on either aspect subscribes; removal needs all three faults
                    // OFF and no blinking substitute.
                    if (this.m_VorsignalStoerung == ClientServerInterfaces.ESTWStellwerk.SignalstoerungState.ERROR_SIGNALED ||
                        this.m_VorsignalStoerung == ClientServerInterfaces.ESTWStellwerk.SignalstoerungState.MISTAKE_SIGNALED ||
                        this.m_VorsignalStoerung == ClientServerInterfaces.ESTWStellwerk.SignalstoerungState.ERROR_RECEIPTED ||
                        this.m_VorsignalStoerung == ClientServerInterfaces.ESTWStellwerk.SignalstoerungState.MISTAKE_RECEIPTED ||
                        this.Signalsign == ClientServerInterfaces.ESTWStellwerk.SignalSign.ZS_1_blinkend || 
                        this.Ersatzsignal == ClientServerInterfaces.ESTWStellwerk.SignalSign.ZS_1_blinkend)
                    {
                        if (this.m_SignalSignBlinkEventHandler == null)
                        {
                            this.m_SignalSignBlinkEventHandler = new BlinkEventHandler(this.Hauptsperrsignal_EventBlink);
                            UiBase.EventBlink += this.m_SignalSignBlinkEventHandler;
                        }
                    }
                    else
                    {
                        if (this.m_HauptsignalStoerung == ClientServerInterfaces.ESTWStellwerk.SignalstoerungState.OFF &&
                            this.m_VorsignalStoerung == ClientServerInterfaces.ESTWStellwerk.SignalstoerungState.OFF &&
                            this.m_SperrsignalStoerung == ClientServerInterfaces.ESTWStellwerk.SignalstoerungState.OFF &&
                            this.Signalsign != ClientServerInterfaces.ESTWStellwerk.SignalSign.ZS_1_blinkend &&
                            this.Ersatzsignal != ClientServerInterfaces.ESTWStellwerk.SignalSign.ZS_1_blinkend)
                        {
                            if (this.m_SignalSignBlinkEventHandler != null)
                            {
                                UiBase.EventBlink -= this.m_SignalSignBlinkEventHandler;
                                this.m_SignalSignBlinkEventHandler = null;
                                this.m_bBlinkState = true;
                            }
                        }
                    }
                    this.Invalidate();
                }
            }
        }
        /// <summary>
        /// gibt den Signalbegriff an.
        /// </summary>
        /// <value>
        /// Vorsichtsignal Signalbegriff (default = ZS_7_AUS).
        /// </value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(ClientServerInterfaces.ESTWStellwerk.SignalSign.ZS_7_AUS)]
        [Category("ESTWDesigner")]
        [System.ComponentModel.Description("Vorsichtsignal Signalbegriff (default = ZS_7_AUS)")]
        [DisplayName("Signalbegriff Vorsichtsignal")]
        [ESTWBrowsable(true)]
        [System.ComponentModel.Browsable(true)]
        public ESTW.ClientServerInterfaces.ESTWStellwerk.SignalSign Vorsichtsignal
        {
            get { return this.m_Vorsichtsignal; }
            set
            {
                if (this.m_Vorsichtsignal != value)
                {
                    // No blink handling here, because ZS_7 is drawn steadily.
                    this.m_Vorsichtsignal = value;
                    this.Invalidate();
                }
            }
        }
        /// <summary>
        /// gibt den Signalbegriff an.
        /// </summary>
        /// <value>
        /// Vorsignal am Mast Signalbegriff (default = VR_AUS).
        /// </value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(ClientServerInterfaces.ESTWStellwerk.SignalSign.VR_AUS)]
        [Category("ESTWDesigner")]
        [System.ComponentModel.Description("Vorsignal am Mast Signalbegriff (default = VR_AUS)")]
        [DisplayName("Signalbegriff Vorsig. am Mast")]
        [ESTWBrowsable(true)]
        [System.ComponentModel.Browsable(true)]
        public ESTW.ClientServerInterfaces.ESTWStellwerk.SignalSign VorsignalAmMast
        {
            get { return this.m_VorsignalAmMast; }
            set
            {
                if (this.m_VorsignalAmMast != value)
                {
                    // Changed either directly here or by the Signalsign setter for stop aspects.
                    this.m_VorsignalAmMast = value;
                    this.Invalidate();
                }
            }
        }
        /// <summary>
        /// gibt den Zustand des Selbststellbetriebs an.
        /// </summary>
        /// <value>
        /// Selbststellbetrieb/Zuglenkung Zustand (default = OFF).
        /// </value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(ClientServerInterfaces.ESTWStellwerk.SelfPositioningServiceState.OFF)]
        [Category("ESTWDesigner")]
        [System.ComponentModel.Description("Selbststellbetrieb/Zuglenkung Zustand (default = SelfPositioningServiceState.OFF)")]
        [DisplayName("Selbststellb. Zuglenkung ein/aus")]
        [ESTWBrowsable(true)]
        [System.ComponentModel.Browsable(true)]
        public ClientServerInterfaces.ESTWStellwerk.SelfPositioningServiceState SelfPositioningService
        {
            get { return this.m_SelfPositioningServiceState; }
            set
            {
                if (this.m_SelfPositioningServiceState != value)
                {
                    this.m_SelfPositioningServiceState = value;
                    // The blink phase restarts in the lit phase, so the text for the new state
                    // shows at once.
                    this.m_bBlinkState = true;
                    this.Invalidate();
                }
            }
        }
        /// <summary>
        /// gibt den Zustand der Hauptsignalstörung an.
        /// </summary>
        /// <value>Hauptsignal Störung/Fehler (default = OFF).
        /// </value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(ClientServerInterfaces.ESTWStellwerk.SignalstoerungState.OFF)]
        [Category("ESTWDesigner")]
        [System.ComponentModel.Description("Hauptsignal Störung/Fehler (default = OFF)")]
        [DisplayName("HPSig. Störung/Fehler einschalten")]
        [ESTWBrowsable(true)]
        [System.ComponentModel.Browsable(true)]
        public ClientServerInterfaces.ESTWStellwerk.SignalstoerungState HauptsignalStoerung
        {
            get { return this.m_HauptsignalStoerung; }
            set
            {
                if (this.m_HauptsignalStoerung != value)
                {
                    this.m_HauptsignalStoerung = value;
                    // Any of the four listed fault values subscribes the symbol blink handler.
                    // Removal happens only when all three fault states are OFF; blinking
                    // substitute aspects are not checked in this setter.
                    if (this.m_HauptsignalStoerung == ClientServerInterfaces.ESTWStellwerk.SignalstoerungState.ERROR_SIGNALED ||
                        this.m_HauptsignalStoerung == ClientServerInterfaces.ESTWStellwerk.SignalstoerungState.MISTAKE_SIGNALED ||
                        this.m_HauptsignalStoerung == ClientServerInterfaces.ESTWStellwerk.SignalstoerungState.ERROR_RECEIPTED ||
                        this.m_HauptsignalStoerung == ClientServerInterfaces.ESTWStellwerk.SignalstoerungState.MISTAKE_RECEIPTED)
                    {
                        if (this.m_SignalSignBlinkEventHandler == null)
                        {
                            this.m_SignalSignBlinkEventHandler = new BlinkEventHandler(this.Hauptsperrsignal_EventBlink);
                            UiBase.EventBlink += this.m_SignalSignBlinkEventHandler;
                        }
                    }
                    else
                    {
                        if (this.m_HauptsignalStoerung == ClientServerInterfaces.ESTWStellwerk.SignalstoerungState.OFF &&
                            this.m_VorsignalStoerung == ClientServerInterfaces.ESTWStellwerk.SignalstoerungState.OFF &&
                            this.m_SperrsignalStoerung == ClientServerInterfaces.ESTWStellwerk.SignalstoerungState.OFF)
                        {
                            if (this.m_SignalSignBlinkEventHandler != null)
                            {
                                UiBase.EventBlink -= this.m_SignalSignBlinkEventHandler;
                                this.m_SignalSignBlinkEventHandler = null;
                                this.m_bBlinkState = true;
                            }
                        }
                    }
                    this.Invalidate();
                }
            }
        }
        /// <summary>
        /// gibt den Zustand der Vorsignalstörung an.
        /// </summary>
        /// <value>Vorsignal Störung/Fehler (default = OFF).
        /// </value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(ClientServerInterfaces.ESTWStellwerk.SignalstoerungState.OFF)]
        [Category("ESTWDesigner")]
        [System.ComponentModel.Description("Vorsignal Störung/Fehler (default = OFF)")]
        [DisplayName("Vorsig. Störung/Fehler einschalten")]
        [ESTWBrowsable(true)]
        [System.ComponentModel.Browsable(true)]
        public ESTW.ClientServerInterfaces.ESTWStellwerk.SignalstoerungState VorsignalStoerung
        {
            get { return this.m_VorsignalStoerung; }
            set
            {
                if (this.m_VorsignalStoerung != value)
                {
                    this.m_VorsignalStoerung = value;
                    // Distant faults use the same rule as the Signalsign setter, including the
                    // blinking substitute test on both aspects.
                    if (this.m_VorsignalStoerung == ClientServerInterfaces.ESTWStellwerk.SignalstoerungState.ERROR_SIGNALED ||
                        this.m_VorsignalStoerung == ClientServerInterfaces.ESTWStellwerk.SignalstoerungState.MISTAKE_SIGNALED ||
                        this.m_VorsignalStoerung == ClientServerInterfaces.ESTWStellwerk.SignalstoerungState.ERROR_RECEIPTED ||
                        this.m_VorsignalStoerung == ClientServerInterfaces.ESTWStellwerk.SignalstoerungState.MISTAKE_RECEIPTED ||
                        this.Signalsign == ClientServerInterfaces.ESTWStellwerk.SignalSign.ZS_1_blinkend ||
                        this.Ersatzsignal == ClientServerInterfaces.ESTWStellwerk.SignalSign.ZS_1_blinkend)
                    {
                        if (this.m_SignalSignBlinkEventHandler == null)
                        {
                            this.m_SignalSignBlinkEventHandler = new BlinkEventHandler(this.Hauptsperrsignal_EventBlink);
                            UiBase.EventBlink += this.m_SignalSignBlinkEventHandler;
                        }
                    }
                    else
                    {
                        if (this.m_HauptsignalStoerung == ClientServerInterfaces.ESTWStellwerk.SignalstoerungState.OFF &&
                            this.m_VorsignalStoerung == ClientServerInterfaces.ESTWStellwerk.SignalstoerungState.OFF &&
                            this.m_SperrsignalStoerung == ClientServerInterfaces.ESTWStellwerk.SignalstoerungState.OFF &&
                            this.Signalsign != ClientServerInterfaces.ESTWStellwerk.SignalSign.ZS_1_blinkend &&
                            this.Ersatzsignal != ClientServerInterfaces.ESTWStellwerk.SignalSign.ZS_1_blinkend)
                        {
                            if (this.m_SignalSignBlinkEventHandler != null)
                            {
                                UiBase.EventBlink -= this.m_SignalSignBlinkEventHandler;
                                this.m_SignalSignBlinkEventHandler = null;
                                this.m_bBlinkState = true;
                            }
                        }
                    }
                    this.Invalidate();
                }
            }
        }
        /// <summary>
        /// gibt den Zustand der Sperrsignalstörung an.
        /// </summary>
        /// <value>Sperrsignal Störung/Fehler (default = OFF).
        /// </value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(ClientServerInterfaces.ESTWStellwerk.SignalstoerungState.OFF)]
        [Category("ESTWDesigner")]
        [System.ComponentModel.Description("Sperrsignal Störung/Fehler (default = OFF)")]
        [DisplayName("Sperrsig. Störung/Fehler einschalten")]
        [ESTWBrowsable(true)]
        [System.ComponentModel.Browsable(true)]
        public ESTW.ClientServerInterfaces.ESTWStellwerk.SignalstoerungState SperrsignalStoerung
        {
            get { return this.m_SperrsignalStoerung; }
            set
            {
                if (this.m_SperrsignalStoerung != value)
                {
                    this.m_SperrsignalStoerung = value;
                    // Blocking faults use the same subscription rule as HauptsignalStoerung.
                    if (this.m_SperrsignalStoerung == ClientServerInterfaces.ESTWStellwerk.SignalstoerungState.ERROR_SIGNALED ||
                        this.m_SperrsignalStoerung == ClientServerInterfaces.ESTWStellwerk.SignalstoerungState.MISTAKE_SIGNALED ||
                        this.m_SperrsignalStoerung == ClientServerInterfaces.ESTWStellwerk.SignalstoerungState.ERROR_RECEIPTED ||
                        this.m_SperrsignalStoerung == ClientServerInterfaces.ESTWStellwerk.SignalstoerungState.MISTAKE_RECEIPTED)
                    {
                        if (this.m_SignalSignBlinkEventHandler == null)
                        {
                            this.m_SignalSignBlinkEventHandler = new BlinkEventHandler(this.Hauptsperrsignal_EventBlink);
                            UiBase.EventBlink += this.m_SignalSignBlinkEventHandler;
                        }
                    }
                    else
                    {
                        if (this.m_HauptsignalStoerung == ClientServerInterfaces.ESTWStellwerk.SignalstoerungState.OFF &&
                            this.m_VorsignalStoerung == ClientServerInterfaces.ESTWStellwerk.SignalstoerungState.OFF &&
                            this.m_SperrsignalStoerung == ClientServerInterfaces.ESTWStellwerk.SignalstoerungState.OFF)
                        {
                            if (this.m_SignalSignBlinkEventHandler != null)
                            {
                                UiBase.EventBlink -= this.m_SignalSignBlinkEventHandler;
                                this.m_SignalSignBlinkEventHandler = null;
                                this.m_bBlinkState = true;
                            }
                        }
                    }
                    this.Invalidate();
                }
            }
        }
        /// <summary>
        /// gibt den Sperrzustand eines Signals an.
        /// </summary>
        /// <value>
        /// Sperrung (default = false).
        /// </value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        [Category("ESTWDesigner")]
        [System.ComponentModel.Description("Sperrung (default = false)")]
        [DisplayName("Signal gesperrt")]
        [ESTWBrowsable(true)]
        [System.ComponentModel.Browsable(true)]
        public bool SignalLock
        {
            get { return this.m_bSignalLock; }
            set
            {
                if (this.m_bSignalLock != value)
                {
                    // Repaints so the red block and the locked text colour take effect.
                    this.m_bSignalLock = value;
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// gibt die Textfarbe für den Text links vom Signal Haupt-/Ersatzsignal an an.
        /// </summary>
        /// <value>
        /// Textfarbe HP Text (default = Aus).
        /// </value>
        [ESTWBrowsable(false)]
        public new ESTW.ClientServerInterfaces.ESTWStellwerk.EstwColor TextColor
        {
            // Hidden from the ESTW designer and passed straight to the base value. The colour
            // OnPaint_Texts draws with comes from GetTextColor, not from this property.
            get { return base.TextColor; }
            set
            {
                base.TextColor = value;
            }
        }

        /// <summary>
        /// Zeigt die Treffergebiete für die Maus( default = false)
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        [Category("ESTWDesigner")]
        [System.ComponentModel.Description("Maustreffer Flächen anzeigen (default = false)")]
        [DisplayName("Maustreffer Flächen ein/aus")]
        [ESTWBrowsable(true)]
        [System.ComponentModel.Browsable(true)]
        public bool ShowHitAreas
        {
            get { return m_bShowHitAreas; }
            set
            {
                if (m_bShowHitAreas != value)
                {
                    this.m_bShowHitAreas = value;
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// Read only when the context menu is built, so its setter does not repaint.
        /// </summary>
        public bool UseBhaCmd
        {
            get { return this.m_bUseBhaCmd; }
            set { this.m_bUseBhaCmd = value; }
        }
#endregion Properties for Hauptsperrsignal
#region Click handling
        /// <summary>
        /// On MouseButton Down process the mousedown event.
        /// </summary>
        /// <param name="sender">
        /// Absender des Mouseevent
        /// </param>
        /// <param name="e">
        /// Mouseargs für das Mouseevent
        /// </param>
        private void Hauptsperrsignal_MouseDown(object sender, MouseEventArgs e)
        {
            // Clicks are tested against three hit areas in order: text, then symbol, then arrange
            // area. Only the first match acts.
            System.Windows.Forms.MouseButtons Button = e.Button;
            // The hit rectangles are in symbol units, the same space as the painted parts.
            Rectangle hitAreaText = new Rectangle(this.TextHitOffsetPoint, this.TextHitSize);
            Rectangle hitAreaSymbol = new Rectangle(this.SymbolHitOffsetPoint, this.SymbolHitSize);
            Rectangle hitAreaArrangeRailway = new Rectangle(this.ArrangeRailwayHitOffsetPoint, this.ArrangeRailwayHitSize);
            // translate the coordinates into the control
            System.Drawing.Point[] pt = new System.Drawing.Point[1];
            // The paint transform is rebuilt and applied from device to world space, which turns
            // the mouse position into symbol units that can be compared with the hit rectangles.
            using (Graphics graphics = this.CreateGraphics())
            {
                graphics.ResetTransform();
                graphics.TranslateTransform(this.RotationFixPoint.X + this.Location.X, this.RotationFixPoint.Y + this.Location.Y);
                graphics.RotateTransform(this.RotationAngle);
                graphics.ScaleTransform(this.ScaleFactor, this.ScaleFactor);
                pt[0] = e.Location;
                graphics.TransformPoints(CoordinateSpace.World, CoordinateSpace.Device, pt);
            }
            // The command text appended below comes from this provider's EstwStellbefehl and
            // Stellbefehl.
            ClientServerInterfaces.ESTWStellwerk.IHauptsperrsignalDataprovider DataPr = (ClientServerInterfaces.ESTWStellwerk.IHauptsperrsignalDataprovider)this.DataProvider;
            // Nothing happens without both a data provider and a state provider.
            if ((this.DataProvider != null) && (this.StateProvider != null))
            {
                if (hitAreaText.Contains(pt[0]))
                {
                    // The first left click sets CompleteRailwayStartpoint as the route start. A click while
                    // the mode is already set adds CompleteRailwayEndpoint (or ArrangeRailwayEndpoint for
                    // shunting), which marks a following point.
                    if ((this.StateProvider.GetCurrentContextMenuType() & ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayStartpoint) ==
                        ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayStartpoint)
                    {
                        // The mode flags change on left clicks only; a right click keeps the
                        // current mode and opens the menu.
                        if (Button == MouseButtons.Left)
                        {
                            this.StateProvider.SetCurrentContextMenuType(this.StateProvider.GetCurrentContextMenuType() | ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayEndpoint, this.StateProvider.Monitorbild.MonitorbildIndex);
                        }
                    }
                    else if ((this.StateProvider.GetCurrentContextMenuType() & ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.ArrangeRailwayStartpoint) ==
                                ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.ArrangeRailwayStartpoint)
                    {
                        if (Button == MouseButtons.Left)
                        {
                            this.StateProvider.SetCurrentContextMenuType(this.StateProvider.GetCurrentContextMenuType() | ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.ArrangeRailwayEndpoint, this.StateProvider.Monitorbild.MonitorbildIndex);
                        }
                    }
                    else
                    {
                        if (Button == MouseButtons.Left)
                        {
                            this.StateProvider.SetCurrentContextMenuType(this.StateProvider.GetCurrentContextMenuType() | ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayStartpoint, this.StateProvider.Monitorbild.MonitorbildIndex);
                        }
                    }
                    // A right click marks the symbol as selected and opens the menu at the click
                    // point.
                    if (Button == MouseButtons.Right)
                    {
                        this.ShowSelectState = true;
                        this.ShowContextMenue(e.Location);
                    }
                    else if (Button == System.Windows.Forms.MouseButtons.Left)
                    {
                        // A left click lights the overlay and registers this control with the
                        // state provider as the activated overlay.
                        this.ShowOverlay = true;
                        this.StateProvider.StoreActivatedOverlay(this);
                        // Before the command is appended, a separator goes between commands: '.'
                        // in train mode and '-' in shunting mode. It is added only when the line
                        // is non-empty and does not already end with one. Example: line 'X' with
                        // command 'Y' in train mode becomes 'X.Y'.
                        if ((this.StateProvider.GetCurrentContextMenuType() & ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayEndpoint) == 
                            ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayEndpoint)
                        {
                            if (!string.IsNullOrEmpty(this.StateProvider.InputLine))
                            {
                                if (this.StateProvider.InputLine.EndsWith("-") == false &&
                                    this.StateProvider.InputLine.EndsWith(".") == false)
                                {
                                    this.StateProvider.InputLine += ".";
                                }
                            }
                            this.OverlayColor = ESTW.ClientServerInterfaces.ESTWStellwerk.EstwColor.CompleteRailway;
                            this.StateProvider.OverlayColor = ESTW.ClientServerInterfaces.ESTWStellwerk.EstwColor.CompleteRailway;
                        }
                        else if ((this.StateProvider.GetCurrentContextMenuType() & ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.ArrangeRailwayEndpoint) == 
                            ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.ArrangeRailwayEndpoint)
                        {
                            if (!string.IsNullOrEmpty(this.StateProvider.InputLine))
                            {
                                if (this.StateProvider.InputLine.EndsWith("-") == false &&
                                    this.StateProvider.InputLine.EndsWith(".") == false)
                                {
                                    this.StateProvider.InputLine += "-";
                                }
                            }
                            this.OverlayColor = ESTW.ClientServerInterfaces.ESTWStellwerk.EstwColor.ArrangeRailway;
                            this.StateProvider.OverlayColor = ESTW.ClientServerInterfaces.ESTWStellwerk.EstwColor.ArrangeRailway;
                        }
                        else
                        {
                            this.OverlayColor = ESTW.ClientServerInterfaces.ESTWStellwerk.EstwColor.CompleteRailway;
                            this.StateProvider.OverlayColor = ESTW.ClientServerInterfaces.ESTWStellwerk.EstwColor.CompleteRailway;
                        }
                        // The command is appended on every left click, as the first entry when the
                        // line was empty.
                        this.StateProvider.InputLine  += DataPr.EstwStellbefehl + DataPr.Stellbefehl;
                    }
                }
                else if (hitAreaSymbol.Contains(pt[0]) || (!this.IsHauptsperrsignal && hitAreaArrangeRailway.Contains(pt[0])))
                {
                    // Symbol clicks, and arrange-area clicks on signals not marked
                    // IsHauptsperrsignal, follow the same train-first rules as text clicks.
                    if ((this.StateProvider.GetCurrentContextMenuType() & ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayStartpoint) ==
                        ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayStartpoint)
                    {
                        if (Button == MouseButtons.Left)
                        {
                            this.StateProvider.SetCurrentContextMenuType(this.StateProvider.GetCurrentContextMenuType() | ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayEndpoint, this.StateProvider.Monitorbild.MonitorbildIndex);
                        }
                    }
                    else if ((this.StateProvider.GetCurrentContextMenuType() & ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.ArrangeRailwayStartpoint) ==
                                ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.ArrangeRailwayStartpoint)
                    {
                        if (Button == MouseButtons.Left)
                        {
                            this.StateProvider.SetCurrentContextMenuType(this.StateProvider.GetCurrentContextMenuType() | ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.ArrangeRailwayEndpoint, this.StateProvider.Monitorbild.MonitorbildIndex);
                        }
                    }
                    else
                    {
                        if (Button == MouseButtons.Left)
                        {
                            this.StateProvider.SetCurrentContextMenuType(this.StateProvider.GetCurrentContextMenuType() | ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayStartpoint, this.StateProvider.Monitorbild.MonitorbildIndex);
                        }
                    }
                    if (Button == System.Windows.Forms.MouseButtons.Right)
                    {
                        this.ShowSelectState = true;
                        this.ShowContextMenue(e.Location);
                    }
                    else if (Button == System.Windows.Forms.MouseButtons.Left)
                    {
                        this.ShowOverlay = true;
                        this.StateProvider.StoreActivatedOverlay(this);
                        if ((this.StateProvider.GetCurrentContextMenuType() & ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayEndpoint) == 
                            ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayEndpoint)
                        {
                            // Same separator rule as for text clicks, '.' for a train route.
                            if (!string.IsNullOrEmpty(this.StateProvider.InputLine))
                            {
                                if (this.StateProvider.InputLine.EndsWith("-") == false &&
                                    this.StateProvider.InputLine.EndsWith(".") == false)
                                {
                                    this.StateProvider.InputLine += ".";
                                }
                            }
                            this.OverlayColor = ESTW.ClientServerInterfaces.ESTWStellwerk.EstwColor.CompleteRailway;
                            this.StateProvider.OverlayColor = ESTW.ClientServerInterfaces.ESTWStellwerk.EstwColor.CompleteRailway;
                        }
                        else if ((this.StateProvider.GetCurrentContextMenuType() & ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.ArrangeRailwayEndpoint) ==
                                    ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.ArrangeRailwayEndpoint)
                        {
                            if (!string.IsNullOrEmpty(this.StateProvider.InputLine))
                            {
                                if (this.StateProvider.InputLine.EndsWith("-") == false &&
                                    this.StateProvider.InputLine.EndsWith(".") == false)
                                {
                                    this.StateProvider.InputLine += "-";
                                }
                            }
                            this.OverlayColor = ESTW.ClientServerInterfaces.ESTWStellwerk.EstwColor.ArrangeRailway;
                            this.StateProvider.OverlayColor = ESTW.ClientServerInterfaces.ESTWStellwerk.EstwColor.ArrangeRailway;
                        }
                        else
                        {
                            this.OverlayColor = ESTW.ClientServerInterfaces.ESTWStellwerk.EstwColor.CompleteRailway;
                            this.StateProvider.OverlayColor = ESTW.ClientServerInterfaces.ESTWStellwerk.EstwColor.CompleteRailway;
                        }
                        this.StateProvider.InputLine += DataPr.EstwStellbefehl + DataPr.Stellbefehl;
                    }
                }
                else if (hitAreaArrangeRailway.Contains(pt[0]))
                {
                    // Arrange-area clicks check shunting mode first, and start shunting mode when
                    // no mode is set.
                    if ((this.StateProvider.GetCurrentContextMenuType() & ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.ArrangeRailwayStartpoint) ==
                        ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.ArrangeRailwayStartpoint)
                    {
                        if (Button == MouseButtons.Left)
                        {
                            this.StateProvider.SetCurrentContextMenuType(this.StateProvider.GetCurrentContextMenuType() | ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.ArrangeRailwayEndpoint, this.StateProvider.Monitorbild.MonitorbildIndex);
                        }
                    }
                    else if ((this.StateProvider.GetCurrentContextMenuType() & ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayStartpoint) ==
                                ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayStartpoint)
                    {
                        if (Button == MouseButtons.Left)
                        {
                            this.StateProvider.SetCurrentContextMenuType(this.StateProvider.GetCurrentContextMenuType() | ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayEndpoint, this.StateProvider.Monitorbild.MonitorbildIndex);
                        }
                    }
                    else
                    {
                        if (Button == MouseButtons.Left)
                        {
                            this.StateProvider.SetCurrentContextMenuType(this.StateProvider.GetCurrentContextMenuType() | ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.ArrangeRailwayStartpoint, this.StateProvider.Monitorbild.MonitorbildIndex);
                        }
                    }
                    if (Button == System.Windows.Forms.MouseButtons.Right)
                    {
                        this.ShowSelectState = true;
                        this.ShowContextMenue(e.Location);
                    }
                    else if (Button == System.Windows.Forms.MouseButtons.Left)
                    {
                        this.ShowOverlay = true;
                        this.StateProvider.StoreActivatedOverlay(this);
                        if ((this.StateProvider.GetCurrentContextMenuType() & ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayEndpoint) == 
                            ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayEndpoint)
                        {
                            if (!string.IsNullOrEmpty(this.StateProvider.InputLine))
                            {
                                if (this.StateProvider.InputLine.EndsWith("-") == false &&
                                    this.StateProvider.InputLine.EndsWith(".") == false)
                                {
                                    this.StateProvider.InputLine += ".";
                                }
                            }
                            this.OverlayColor = ESTW.ClientServerInterfaces.ESTWStellwerk.EstwColor.CompleteRailway;
                            this.StateProvider.OverlayColor = ESTW.ClientServerInterfaces.ESTWStellwerk.EstwColor.CompleteRailway;
                        }
                        else if ((this.StateProvider.GetCurrentContextMenuType() & ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.ArrangeRailwayEndpoint) == 
                            ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.ArrangeRailwayEndpoint)
                        {
                            if (!string.IsNullOrEmpty(this.StateProvider.InputLine))
                            {
                                if (this.StateProvider.InputLine.EndsWith("-") == false &&
                                    this.StateProvider.InputLine.EndsWith(".") == false)
                                {
                                    this.StateProvider.InputLine += "-";
                                }
                            }
                            this.OverlayColor = ESTW.ClientServerInterfaces.ESTWStellwerk.EstwColor.ArrangeRailway;
                            this.StateProvider.OverlayColor = ESTW.ClientServerInterfaces.ESTWStellwerk.EstwColor.ArrangeRailway;
                        }
                        else
                        {
                            // With no route mode the overlay here is ArrangeRailway, unlike the
                            // other two areas, which fall back to CompleteRailway.
                            this.OverlayColor = ESTW.ClientServerInterfaces.ESTWStellwerk.EstwColor.ArrangeRailway;
                            this.StateProvider.OverlayColor = ESTW.ClientServerInterfaces.ESTWStellwerk.EstwColor.ArrangeRailway;
                        }
                        this.StateProvider.InputLine += DataPr.EstwStellbefehl + DataPr.Stellbefehl;
                    }
                }
            }
                
        }
        /// <summary>
        /// zeigt das Contextmenue an Pos der Maus (e.lokation)
        /// </summary>
        /// <param name="pt">Point</param>
        private void ShowContextMenue(Point pt)
        {
            // contextmenu1 ausgeben
            if (this.DataProvider is ClientServerInterfaces.ESTWStellwerk.IHauptsperrsignalDataprovider && this.StateProvider != null)
            {
                // Builds a fresh menu from the mode flags, the input line and the provider's
                // support flags, then shows it.
                ClientServerInterfaces.ESTWStellwerk.IHauptsperrsignalDataprovider provider = (ClientServerInterfaces.ESTWStellwerk.IHauptsperrsignalDataprovider)this.DataProvider;
                // Items from the previous right click are removed before rebuilding.
                this.m_menu.Items.Clear();
                this.m_menu.Closed += new ToolStripDropDownClosedEventHandler(this.OnContextmenueClosed);
                // Kopfzeile mit dem Stellbefehl des Signals
                ToolStripItem item = this.m_menu.Items.Add(provider.EstwStellbefehl + provider.Stellbefehl, null, new EventHandler(this.OnContextmenueClick));
                // Clicking the header works like a left click: OnContextmenueClick recognises it
                // by comparing its text with the command.
                item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                item.BackColor = Color.DarkGray;
                item.ToolTipText = "Stellbefehl";
                ToolStripItem SubItem;
                // The base menu is shown when there is no selection state yet (None), or when no
                // route type is active in either mode. Its holding, bypass, train-control,
                // marker-light, substitute-signal and release commands are offered only while the
                // input line is still empty.
                bool bGrundmenue = !(((this.StateProvider.GetCurrentContextMenuType() & ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayEndpoint) != 0 ||
                    (this.StateProvider.GetCurrentContextMenuType() & ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayStartpoint) !=
                        ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayStartpoint) &&
                    ((this.StateProvider.GetCurrentContextMenuType() & ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.ArrangeRailwayEndpoint) != 0 ||
                    (this.StateProvider.GetCurrentContextMenuType() & ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.ArrangeRailwayStartpoint) !=
                        ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.ArrangeRailwayStartpoint)) ||
                    (this.StateProvider.GetCurrentContextMenuType() == ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.None);
                // Worked cases for bGrundmenue: CompleteRailwayStartpoint alone gives true, and
                // adding CompleteRailwayEndpoint gives false. ArrangeRailwayStartpoint alone gives
                // true, and adding ArrangeRailwayEndpoint gives false. None gives true through the
                // last test.
                if (bGrundmenue && string.IsNullOrEmpty(this.StateProvider.InputLine))
                {
                    item = this.m_menu.Items.Add("HaGT", null, new EventHandler(this.OnContextmenueClick));
                    item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    item.BackColor = Color.LightGray;
                    item.ToolTipText = "Signal auf Halt stellen";
                    // A '-' text added to a ToolStrip item collection becomes a separator line.
                    item = this.m_menu.Items.Add("-", null, null);
                }
                // R switches a train route to shunting and is offered while either train flag is
                // set. Z does the reverse for the shunting flags.
                if (((this.StateProvider.GetCurrentContextMenuType() & ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayEndpoint) == 
                    ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayEndpoint || 
                (this.StateProvider.GetCurrentContextMenuType() & ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayStartpoint) ==
                    ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayStartpoint))
                {
                    item = this.m_menu.Items.Add("R", null, new EventHandler(this.OnContextmenueClick));
                    item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    item.BackColor = Color.LightGray;
                    item.ToolTipText = "Umschalten auf Rangierstraße";
                }
                if (((this.StateProvider.GetCurrentContextMenuType() & ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.ArrangeRailwayEndpoint) == 
                    ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.ArrangeRailwayEndpoint ||
                (this.StateProvider.GetCurrentContextMenuType() & ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.ArrangeRailwayStartpoint) == 
                                                                                   ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.ArrangeRailwayStartpoint))
                {
                    item = this.m_menu.Items.Add("Z", null, new EventHandler(this.OnContextmenueClick));
                    item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    item.BackColor = Color.LightGray;
                    item.ToolTipText = "Umschalten auf Zugstraße";
                }
                if (bGrundmenue)
                {
                    // The FPÜ bypass commands need the base menu and an empty line. BHU appears
                    // only with UseBhaCmd.
                    if (string.IsNullOrEmpty(this.StateProvider.InputLine))
                    {
                        ToolStripMenuItem subMenu = (ToolStripMenuItem)this.m_menu.Items.Add("FPÜ");
                        subMenu.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        subMenu.BackColor = Color.LightGray;
                        subMenu.ToolTipText = "Fahrstraßenprüfung- und Überwachung";

                        SubItem = subMenu.DropDownItems.Add("GHU", null, new EventHandler(this.OnContextmenueClick));
                        SubItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        SubItem.BackColor = Color.LightGray;
                        SubItem.ToolTipText = "gestörte Gleisfreimeldung hilfsweise umgehen";
                        SubItem = subMenu.DropDownItems.Add("THU", null, new EventHandler(this.OnContextmenueClick));
                        SubItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        SubItem.BackColor = Color.LightGray;
                        SubItem.ToolTipText = "gestörte technische Einrichtung im Fahrweg hilfsweise umgehen";
                        SubItem = subMenu.DropDownItems.Add("FHU", null, new EventHandler(this.OnContextmenueClick));
                        SubItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        SubItem.BackColor = Color.LightGray;
                        SubItem.ToolTipText = "gestörte Flankenschutz Einrichtung hilfsweise umgehen";
                        if(this.UseBhaCmd == true)
                        {
                            SubItem = subMenu.DropDownItems.Add("BHU", null, new EventHandler(this.OnContextmenueClick));
                            SubItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            SubItem.BackColor = Color.LightGray;
                            SubItem.ToolTipText = "gestörte Block Einrichtung hilfsweise umgehen";
                        }
                    }
                }
                // Overlap choices are offered only once a route start is in the input line, the
                // route is in train mode (both CompleteRailwayEndpoint and CompleteRailwayStartpoint are set), and the
                // state provider reports overlap support.
                if (this.StateProvider.SupportDWege&& !string.IsNullOrEmpty(this.StateProvider.InputLine) &&
                    ((this.StateProvider.GetCurrentContextMenuType() & ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayEndpoint) == 
                    ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayEndpoint &&
                    (this.StateProvider.GetCurrentContextMenuType() & ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayStartpoint) ==
                        ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayStartpoint))
                {
                    // Each D-Weg longer than one character becomes an entry handled by
                    // OnDWegmenueClick. Nothing is added when the list is null or empty or there
                    // is no route command.
                    string[] dwege = this.StateProvider.DWege;
                    string fStrStellbefehl = this.StateProvider.FahrstrasseStellbefehl;
                    if (dwege != null && dwege.Length > 0 && !string.IsNullOrEmpty(fStrStellbefehl))
                    {
                        // Extra menu for D-Wege
                        ToolStripMenuItem subMenu = (ToolStripMenuItem)this.m_menu.Items.Add("D-Weg");
                        subMenu.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        subMenu.BackColor = Color.LightGray;
                        subMenu.ToolTipText = "Durchrutschwege Auswahl";

                        // A header entry without a click handler, showing the route command below
                        // the title.
                        SubItem = subMenu.DropDownItems.Add("D-Wege\r\n" + fStrStellbefehl, null, null);
                        SubItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        SubItem.BackColor = Color.DarkGray;
                        SubItem.ToolTipText = "Durchrutschwege Auswahl";

                        foreach (string strDweg in dwege)
                        {
                            if (!string.IsNullOrEmpty(strDweg) && strDweg.Length > 1)
                            {
                                SubItem = subMenu.DropDownItems.Add(strDweg.Substring(0), null, new EventHandler(this.OnDWegmenueClick));
                                SubItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                                SubItem.BackColor = Color.LightGray;
                            }
                        }
                    }
                }
                // Bypass routes are offered in train mode (CompleteRailwayEndpoint and CompleteRailwayStartpoint) or
                // in shunting mode (ArrangeRailwayEndpoint and ArrangeRailwayStartpoint), and only with a non-empty
                // input line.
                if (this.StateProvider.SupportUWege&& !string.IsNullOrEmpty(this.StateProvider.InputLine) &&
                    (((this.StateProvider.GetCurrentContextMenuType() & ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayEndpoint) ==
                    ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayEndpoint &&
                    (this.StateProvider.GetCurrentContextMenuType() & ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayStartpoint) ==
                        ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayStartpoint) ||
                    (this.StateProvider.GetCurrentContextMenuType() & ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.ArrangeRailwayEndpoint) == 
                                                                                          ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.ArrangeRailwayEndpoint && 
                    (this.StateProvider.GetCurrentContextMenuType() & ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.ArrangeRailwayStartpoint) ==
                        ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.ArrangeRailwayStartpoint))
                {
                    // Built like the D-Weg menu, plus a Regelfahrweg entry that removes a chosen
                    // U-Weg through the state provider.
                    string[] uwege = this.StateProvider.UWege;
                    string fStrStellbefehl = this.StateProvider.FahrstrasseStellbefehl;
                    if (uwege != null && uwege.Length > 0 && !string.IsNullOrEmpty(fStrStellbefehl))
                    {
                        // Extra menu for U-Wege
                        ToolStripMenuItem subMenu = (ToolStripMenuItem)this.m_menu.Items.Add("U-Weg");
                        subMenu.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        subMenu.BackColor = Color.LightGray;
                        subMenu.ToolTipText = "Umfahrstraßen Auswahl";

                        SubItem = subMenu.DropDownItems.Add("U-Wege\r\n" + fStrStellbefehl, null, null); 
                        SubItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        SubItem.BackColor = Color.DarkGray;
                        SubItem.ToolTipText = "Umfahrstraßen Auswahl";
                        SubItem = subMenu.DropDownItems.Add("Regelfahrweg", null, new EventHandler(this.OnUWegRegelmenueClick));
                        SubItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        SubItem.BackColor = Color.LightGray;
                        foreach (string strUweg in uwege)
                        {
                            // Entries of one character or less, and null entries, are skipped.
                            if (!string.IsNullOrEmpty(strUweg) && strUweg.Length > 1)
                            {
                                SubItem = subMenu.DropDownItems.Add(strUweg, null, new EventHandler(this.OnUWegmenueClick));
                                SubItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                                SubItem.BackColor = Color.LightGray;
                            }
                        }
                    }
                }
                if (bGrundmenue && string.IsNullOrEmpty(this.StateProvider.InputLine))
                {
                    // ZL/SB appears if the provider supports either feature. ZLA, ZLE, DHE and DHL
                    // need SupportZl; SBA and SBE need SupportSb.
                    if (provider.SupportZl || provider.SupportSb)
                    {
                        ToolStripMenuItem subMenu = (ToolStripMenuItem)this.m_menu.Items.Add("ZL/SB");
                        subMenu.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        subMenu.BackColor = Color.LightGray;
                        subMenu.ToolTipText = "Zuglenkung/Selbststellbetrieb";
                        if (provider.SupportZl)
                        {
                            SubItem = subMenu.DropDownItems.Add("ZLA", null, new EventHandler(this.OnContextmenueClick));
                            SubItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            SubItem.BackColor = Color.LightGray;
                            SubItem.ToolTipText = "Zuglenkung ausschalten";
                            SubItem = subMenu.DropDownItems.Add("ZLE", null, new EventHandler(this.OnContextmenueClick));
                            SubItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            SubItem.BackColor = Color.LightGray;
                            SubItem.ToolTipText = "Zuglenkung einschalten";
                            SubItem = subMenu.DropDownItems.Add("DHE", null, new EventHandler(this.OnContextmenueClick));
                            SubItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            SubItem.BackColor = Color.LightGray;
                            SubItem.ToolTipText = "Dispo-Halt eingeben";
                            SubItem = subMenu.DropDownItems.Add("DHL", null, new EventHandler(this.OnContextmenueClick));
                            SubItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            SubItem.BackColor = Color.LightGray;
                            SubItem.ToolTipText = "Dispo-Halt löschen";
                        }
                        if (provider.SupportSb)
                        {
                            SubItem = subMenu.DropDownItems.Add("SBA", null, new EventHandler(this.OnContextmenueClick));
                            SubItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            SubItem.BackColor = Color.LightGray;
                            SubItem.ToolTipText = "Selbststellbetrieb ausschalten";
                            SubItem = subMenu.DropDownItems.Add("SBE", null, new EventHandler(this.OnContextmenueClick));
                            SubItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            SubItem.BackColor = Color.LightGray;
                            SubItem.ToolTipText = "Selbststellbetrieb einschalten";
                        }
                    }
                }
                // For an MW start signal, MW prefixes are offered once a route is under way in
                // either mode. OnFahrwegZusatzmenueClick puts the chosen prefix in front of the
                // line.
                if (this.IsMittelweichenStart && !string.IsNullOrEmpty(this.StateProvider.InputLine) &&
                    (((this.StateProvider.GetCurrentContextMenuType() & ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayEndpoint) ==
                    ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayEndpoint &&
                    (this.StateProvider.GetCurrentContextMenuType() & ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayStartpoint) ==
                        ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayStartpoint) ||
                    (this.StateProvider.GetCurrentContextMenuType() & ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.ArrangeRailwayEndpoint) == 
                                                                                          ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.ArrangeRailwayEndpoint &&
                    (this.StateProvider.GetCurrentContextMenuType() & ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.ArrangeRailwayStartpoint) ==
                        ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.ArrangeRailwayStartpoint))
                {
                    ToolStripMenuItem subMenu = (ToolStripMenuItem)this.m_menu.Items.Add("MW");
                    subMenu.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    subMenu.BackColor = Color.LightGray;
                    subMenu.ToolTipText = "Mittelweichenteilfahrstraße \r\n(Zielpunkt ist Zugstraßen Startpunkt)";
                    SubItem = subMenu.DropDownItems.Add("M", null, new EventHandler(this.OnFahrwegZusatzmenueClick));
                    SubItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    SubItem.BackColor = Color.LightGray;
                    SubItem.ToolTipText = "Mittelweichenteilfahrstraße \r\n(Zielpunkt ist Zugstraßen Startpunkt)";
                    SubItem = subMenu.DropDownItems.Add("FM", null, new EventHandler(this.OnFahrwegZusatzmenueClick));
                    SubItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    SubItem.BackColor = Color.LightGray;
                    SubItem.ToolTipText = "Fahrt ohne Oberleitung und \r\nMittelweichenteilfahrstraße";
                    SubItem = subMenu.DropDownItems.Add("MS", null, new EventHandler(this.OnFahrwegZusatzmenueClick));
                    SubItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    SubItem.BackColor = Color.LightGray;
                    SubItem.ToolTipText = "Mittelweichenteilfahrstraße und \r\nSperrumgehung für Befahrsperre";
                    SubItem = subMenu.DropDownItems.Add("FMS", null, new EventHandler(this.OnFahrwegZusatzmenueClick));
                    SubItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    SubItem.BackColor = Color.LightGray;
                    SubItem.ToolTipText = "Fahrt ohne Oberleitung und \r\nMittelweichenteilfahrstraße und \r\nSperrumgehung für Befahrsperre";
                }
                if (bGrundmenue && string.IsNullOrEmpty(this.StateProvider.InputLine))
                {
                    // The marker-light commands need SupportKennlicht.
                    if (provider.SupportKennlicht)
                    {
                        item = this.m_menu.Items.Add("KEE", null, new EventHandler(this.OnContextmenueClick));
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item.BackColor = Color.LightGray;
                        item.ToolTipText = "Kennlicht einschalten";
                        item = this.m_menu.Items.Add("KEL", null, new EventHandler(this.OnContextmenueClick));
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item.BackColor = Color.LightGray;
                        item.ToolTipText = "Kennlicht löschen";
                    }
                }
                if (bGrundmenue && string.IsNullOrEmpty(this.StateProvider.InputLine))
                {
                    // The Stellen submenu exists only if the substitute or caution signal is
                    // supported. LE1 and LE2 sit inside it, so SupportErsatzsignalBlinkend alone
                    // adds nothing.
                    if (provider.SupportErsatzsignal || provider.SupportVorsichtsignal)
                    {
                        ToolStripMenuItem subMenu = (ToolStripMenuItem)this.m_menu.Items.Add("Stellen");
                        subMenu.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        subMenu.BackColor = Color.LightGray;
                        subMenu.ToolTipText = "Ersatzsignal oder Vorsichtsignal stellen";
                        if (provider.SupportErsatzsignal)
                        {
                            SubItem = subMenu.DropDownItems.Add("EE1", null, new EventHandler(this.OnContextmenueClick));
                            SubItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            SubItem.BackColor = Color.LightGray;
                            // Self-block signals get the short tooltip. For other signals the
                            // second entry's tooltip depends on WeichenImFahrwegExist.
                            if (this.IsSelbstblockSignal)
                            {
                                SubItem.ToolTipText = "Ersatzsignal stellen";
                            }
                            else
                            {
                                SubItem.ToolTipText = "Ersatzsignal stellen (bei FÜM Blinklicht oder Blinklicht)";
                            }
                            SubItem = subMenu.DropDownItems.Add("EE2", null, new EventHandler(this.OnContextmenueClick));
                            SubItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            SubItem.BackColor = Color.LightGray;
                            if (this.IsSelbstblockSignal)
                            {
                                SubItem.ToolTipText = "Ersatzsignal stellen";
                            }
                            else
                            {
                                if (this.WeichenImFahrwegExist)
                                {
                                    SubItem.ToolTipText = "Ersatzsignal stellen (nur bei gesperrter Weichenlaufkette WLS)";
                                }
                                else
                                {
                                    SubItem.ToolTipText = "Ersatzsignal stellen (bei FÜM AUS)";
                                }
                            }
                        }
                        if (provider.SupportVorsichtsignal)
                        {
                            SubItem = subMenu.DropDownItems.Add("VE1", null, new EventHandler(this.OnContextmenueClick));
                            SubItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            SubItem.BackColor = Color.LightGray;
                            if (this.IsSelbstblockSignal)
                            {
                                SubItem.ToolTipText = "Vorsichtsignal stellen";
                            }
                            else
                            {
                                SubItem.ToolTipText = "Vorsichtsignal stellen (bei FÜM Blinklicht oder Blinklicht)";
                            }
                            SubItem = subMenu.DropDownItems.Add("VE2", null, new EventHandler(this.OnContextmenueClick));
                            SubItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            SubItem.BackColor = Color.LightGray;
                            if (this.IsSelbstblockSignal)
                            {
                                SubItem.ToolTipText = "Vorsichtsignal stellen";
                            }
                            else
                            {
                                if (this.WeichenImFahrwegExist)
                                {
                                    SubItem.ToolTipText = "Vorsichtsignal stellen (nur bei gesperrter Weichenlaufkette WLS)";
                                }
                                else
                                {
                                    SubItem.ToolTipText = "Vorsichtsignal stellen (bei FÜM AUS)";
                                }
                            }
                        }
                        if (provider.SupportErsatzsignalBlinkend)
                        {
                            SubItem = subMenu.DropDownItems.Add("LE1", null, new EventHandler(this.OnContextmenueClick));
                            SubItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            SubItem.BackColor = Color.LightGray;
                            if (this.IsSelbstblockSignal)
                            {
                                SubItem.ToolTipText = "Linksfahrauftragssignal stellen";
                            }
                            else
                            {
                                SubItem.ToolTipText = "Linksfahrauftragssignal stellen (bei FÜM Blinklicht oder Ruhelicht)";
                            }
                            SubItem = subMenu.DropDownItems.Add("LE2", null, new EventHandler(this.OnContextmenueClick));
                            SubItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            SubItem.BackColor = Color.LightGray;
                            if (this.IsSelbstblockSignal)
                            {
                                SubItem.ToolTipText = "Linksfahrauftragssignal stellen";
                            }
                            else
                            {
                                if (this.WeichenImFahrwegExist)
                                {
                                    SubItem.ToolTipText = "Linksfahrauftragssignal stellen (nur bei gesperrter Weichenlaufkette WLS)";
                                }
                                else
                                {
                                    SubItem.ToolTipText = "Linksfahrauftragssignal stellen";
                                }
                            }
                        }
                    }
                }
                // Created lazily. The route prefixes F, S and FS need a non-empty line and the
                // base-menu commands need an empty one, so one of the two groups fills the Andere
                // submenu.
                ToolStripMenuItem OtherItem = null;
                if (!string.IsNullOrEmpty(this.StateProvider.InputLine) &&
                    (((this.StateProvider.GetCurrentContextMenuType() & ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayEndpoint) == 
                    ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayEndpoint &&
                    (this.StateProvider.GetCurrentContextMenuType() & ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayStartpoint) == 
                        ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayStartpoint) ||
                        (this.StateProvider.GetCurrentContextMenuType() & ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.ArrangeRailwayEndpoint) == 
                                                                                          ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.ArrangeRailwayEndpoint &&
                        (this.StateProvider.GetCurrentContextMenuType() & ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.ArrangeRailwayStartpoint) ==
                            ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.ArrangeRailwayStartpoint))
                {
                    if (OtherItem == null)
                    {
                        OtherItem = (ToolStripMenuItem)this.m_menu.Items.Add("Andere");
                        OtherItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        OtherItem.BackColor = Color.LightGray;
                        OtherItem.ToolTipText = "Andere Befehle";
                    }
                    // F, S and FS are handled by OnFahrwegZusatzmenueClick, which replaces any
                    // prefix already on the line.
                    SubItem = OtherItem.DropDownItems.Add("F", null, new EventHandler(this.OnFahrwegZusatzmenueClick));
                    SubItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    SubItem.BackColor = Color.LightGray;
                    SubItem.ToolTipText = "Fahrt ohne Oberleitung";
                }
                if (!string.IsNullOrEmpty(this.StateProvider.InputLine) && 
                    (((this.StateProvider.GetCurrentContextMenuType() & ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayEndpoint) == 
                    ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayEndpoint &&
                    (this.StateProvider.GetCurrentContextMenuType() & ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayStartpoint) == 
                        ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayStartpoint) ||
                    (this.StateProvider.GetCurrentContextMenuType() & ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.ArrangeRailwayEndpoint) == 
                                                                                          ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.ArrangeRailwayEndpoint &&
                    (this.StateProvider.GetCurrentContextMenuType() & ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.ArrangeRailwayStartpoint) == 
                        ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.ArrangeRailwayStartpoint))
                {
                    if (OtherItem == null)
                    {
                        OtherItem = (ToolStripMenuItem)this.m_menu.Items.Add("Andere");
                        OtherItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        OtherItem.BackColor = Color.LightGray;
                        OtherItem.ToolTipText = "Andere Befehle";
                    }
                    SubItem = OtherItem.DropDownItems.Add("S", null, new EventHandler(this.OnFahrwegZusatzmenueClick));
                    SubItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    SubItem.BackColor = Color.LightGray;
                    SubItem.ToolTipText = "Sperrumgehung für Befahrsperre";
                }
                if (!string.IsNullOrEmpty(this.StateProvider.InputLine) && 
                    (((this.StateProvider.GetCurrentContextMenuType() & ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayEndpoint) == 
                    ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayEndpoint &&
                    (this.StateProvider.GetCurrentContextMenuType() & ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayStartpoint) == 
                        ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayStartpoint) ||
                    (this.StateProvider.GetCurrentContextMenuType() & ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.ArrangeRailwayEndpoint) == 
                                                                                          ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.ArrangeRailwayEndpoint && 
                    (this.StateProvider.GetCurrentContextMenuType() & ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.ArrangeRailwayStartpoint) == 
                        ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.ArrangeRailwayStartpoint))
                {
                    if (OtherItem == null)
                    {
                        OtherItem = (ToolStripMenuItem)this.m_menu.Items.Add("Andere");
                        OtherItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        OtherItem.BackColor = Color.LightGray;
                        OtherItem.ToolTipText = "Andere Befehle";
                    }
                    SubItem = OtherItem.DropDownItems.Add("FS", null, new EventHandler(this.OnFahrwegZusatzmenueClick));
                    SubItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    SubItem.BackColor = Color.LightGray;
                    SubItem.ToolTipText = "Fahrt ohne Oberleitung und Sperrumgehung für Befahrsperre";
                }
                if (bGrundmenue && string.IsNullOrEmpty(this.StateProvider.InputLine))
                {
                    if (OtherItem == null)
                    {
                        OtherItem = (ToolStripMenuItem)this.m_menu.Items.Add("Andere");
                        OtherItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        OtherItem.BackColor = Color.LightGray;
                        OtherItem.ToolTipText = "Andere Befehle";
                    }
                    SubItem = OtherItem.DropDownItems.Add("FA", null, new EventHandler(this.OnContextmenueClick));
                    SubItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    SubItem.BackColor = Color.LightGray;
                    SubItem.ToolTipText = "Fahrstraße ohne Festlegung auflösen";
                    // UseBhaCmd swaps FHA for BHA.
                    if (this.UseBhaCmd == true)
                    {
                        SubItem = OtherItem.DropDownItems.Add("BHA", null, new EventHandler(this.OnContextmenueClick));
                        SubItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        SubItem.BackColor = Color.LightGray;
                        SubItem.ToolTipText = "Blockabschnitt hilfsauflösen";
                    }
                    else
                    {
                        SubItem = OtherItem.DropDownItems.Add("FHA", null, new EventHandler(this.OnContextmenueClick));
                        SubItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        SubItem.BackColor = Color.LightGray;
                        SubItem.ToolTipText = "Fahrstraße hilfsauflösen";
                    }
                    SubItem = OtherItem.DropDownItems.Add("FAE", null, new EventHandler(this.OnContextmenueClick));
                    SubItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    SubItem.BackColor = Color.LightGray;
                    SubItem.ToolTipText = "Fahrstraße Einzelelement ohne Festlegung auflösen";
                    SubItem = OtherItem.DropDownItems.Add("FHAE", null, new EventHandler(this.OnContextmenueClick));
                    SubItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    SubItem.BackColor = Color.LightGray;
                    SubItem.ToolTipText = "Fahrstraße Einzelelement hilfsauflösen";
                    // Block signals get BS and BE, plus BG for self-block signals. Other signals
                    // get SS and SE.
                    if (provider.IsZentralBlocksignal || provider.IsSelbstBlocksignal)
                    {
                        SubItem = OtherItem.DropDownItems.Add("BS", null, new EventHandler(this.OnContextmenueClick));
                        SubItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        SubItem.BackColor = Color.LightGray;
                        SubItem.ToolTipText = "Blocksignal sperren (Fahrtstellung verhindern)";
                        SubItem = OtherItem.DropDownItems.Add("BE", null, new EventHandler(this.OnContextmenueClick));
                        SubItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        SubItem.BackColor = Color.LightGray;
                        SubItem.ToolTipText = "Blocksignal entsperren (Fahrtstellung erlauben)";
                        if (provider.IsSelbstBlocksignal)
                        {
                            SubItem = OtherItem.DropDownItems.Add("BG", null, new EventHandler(this.OnContextmenueClick));
                            SubItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            SubItem.BackColor = Color.LightGray;
                            SubItem.ToolTipText = "Block in Grundstellung schalten";
                        }
                    }
                    else
                    {
                        SubItem = OtherItem.DropDownItems.Add("SS", null, new EventHandler(this.OnContextmenueClick));
                        SubItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        SubItem.BackColor = Color.LightGray;
                        SubItem.ToolTipText = "Signal sperren (Fahrtstellung verhindern)";
                        SubItem = OtherItem.DropDownItems.Add("SE", null, new EventHandler(this.OnContextmenueClick));
                        SubItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        SubItem.BackColor = Color.LightGray;
                        SubItem.ToolTipText = "Signal entsperren (Fahrtstellung erlauben)";
                    }
                    // This is the inverse of the first half of the base-menu test: CompleteRailwayStartpoint
                    // is set and CompleteRailwayEndpoint is clear, or nothing is selected. Only in that
                    // state can overlap release be offered.
                    if ((((this.StateProvider.GetCurrentContextMenuType() & ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayEndpoint) != 0 ||
                    (this.StateProvider.GetCurrentContextMenuType() & ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayStartpoint) != 
                        ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayStartpoint)) == false ||
                        (this.StateProvider.GetCurrentContextMenuType() == ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.None))
                    {
                        // Central block signals get neither DA nor DHA. Other signals get them
                        // only if they are not self-block signals and the provider allows a route
                        // target.
                        if(provider.IsZentralBlocksignal)
                        {
                            // do nothing no need for DA or DHA
                        }
                        else
                        {
                            if (!provider.IsSelbstBlocksignal && provider.IsZugstrasseZielAllowed)
                            {
                                SubItem = OtherItem.DropDownItems.Add("DA", null, new EventHandler(this.OnContextmenueClick));
                                SubItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                                SubItem.BackColor = Color.LightGray;
                                SubItem.ToolTipText = "Durchrutschweg auflösen";
                                SubItem = OtherItem.DropDownItems.Add("DHA", null, new EventHandler(this.OnContextmenueClick));
                                SubItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                                SubItem.BackColor = Color.LightGray;
                                SubItem.ToolTipText = "Durchrutschweg hilfsauflösen";
                            }
                        }
                    }
                }
                // The menu opens on the layer control. Its Closed handler sets ContextMenuVisible
                // back to false.
                this.m_menu.Show(this.m_layerControl, pt);
                this.StateProvider.ContextMenuVisible = true;
            }
        }
        /// <summary>
        /// Click to the Contextmenue, perform action.
        /// </summary>
        /// <param name="sender">
        /// Absender des eventmenu
        /// </param>
        /// <param name="e">
        /// was wurde geklickt (Text des ToolStripDropDownItem)
        /// </param>
        private void OnFahrwegZusatzmenueClick(object sender, EventArgs e)
        {
            // make selection from FAHRSTRASSEN Zusatz subMenu
            if (sender is ToolStripDropDownItem)
            {
                // Removes any known prefix, then puts the chosen one in front. The longer prefixes
                // are removed first, so that 'FMS,' is not cut by 'MS,' into a leftover 'F'.
                // Replace acts anywhere in the line, not only at its start. Example: 'M,X' with FS
                // chosen becomes 'X', then 'FS,X'.
                ToolStripDropDownItem itemFzus = (ToolStripDropDownItem)sender;
                string inpLine = this.StateProvider.InputLine.Replace("FMS,", "");
                inpLine = inpLine.Replace("FM,", "");
                inpLine = inpLine.Replace("MS,", "");
                inpLine = inpLine.Replace("M,", "");
                inpLine = inpLine.Replace("F,", "");
                inpLine = inpLine.Replace("FS,", "");
                inpLine = inpLine.Replace("S,", "");
                this.StateProvider.InputLine = itemFzus.Text + "," + inpLine;
            }
        }
        private void OnUWegRegelmenueClick(object sender, EventArgs e)
        {
            // Drops the chosen U-Weg so the regular route applies; the state provider does the
            // work.
            this.StateProvider.RemoveUWegFromInputLine();
        }
        private void OnUWegmenueClick(object sender, EventArgs e)
        {
            if (sender is ToolStripDropDownItem)
            {
                ToolStripDropDownItem itemUfStrStell = (ToolStripDropDownItem)sender;
                string DWegStr = "";
                // Keeps the D-Weg suffix from the first '#' on, and the known prefix, and replaces
                // the middle with the chosen U-Weg. Example: 'F,X#D' with U-Weg 'U' becomes
                // 'F,U#D'.
                int idx = this.StateProvider.InputLine.IndexOf("#");
                if (idx >= 0)
                {
                    DWegStr = this.StateProvider.InputLine.Substring(idx);
                }
                string zusatz = this.GetZusatz(this.StateProvider.InputLine);
                this.StateProvider.InputLine = zusatz + itemUfStrStell.Text + DWegStr;
            }
        }
        private string GetZusatz(string line)
        {
            // Returns the recognised prefix including its comma, or an empty string for a null,
            // empty or unprefixed line.
            string zusatz = "";
            if (!string.IsNullOrEmpty(line))
            {
                if (line.StartsWith("FMS,"))
                {
                    zusatz = "FMS,";
                }
                else if (line.StartsWith("FM,"))
                {
                    zusatz = "FM,";
                }
                else if (line.StartsWith("MS,"))
                {
                    zusatz = "MS,";
                }
                else if (line.StartsWith("FS,"))
                {
                    zusatz = "FS,";
                }
                else if (line.StartsWith("F,"))
                {
                    zusatz = "F,";
                }
                else if (line.StartsWith("M,"))
                {
                    zusatz = "M,";
                }
                else if (line.StartsWith("S,"))
                {
                    zusatz = "S,";
                }
            }
            return zusatz;
        }
        private void OnDWegmenueClick(object sender, EventArgs e)
        {
            if (sender is ToolStripDropDownItem)
            {
                ToolStripDropDownItem itemDfStrStell = (ToolStripDropDownItem)sender;
                string beginLine;
                // Replaces everything after the first '#' with the chosen D-Weg, or appends '#'
                // and the D-Weg when the line has none. Example: 'X#A' with 'B' becomes 'X#B'.
                int idx = this.StateProvider.InputLine.IndexOf("#");
                if (idx < 0)
                {
                    beginLine = this.StateProvider.InputLine;
                }
                else
                {
                    beginLine = this.StateProvider.InputLine.Substring(0, idx);
                }
                this.StateProvider.InputLine = beginLine + "#" + itemDfStrStell.Text;
            }
        }
        private void OnContextmenueClick(object sender, EventArgs args)
        {
            // The item text selects the action. Most entries replace the whole input line with
            // their code, a comma and this signal's command.
            ClientServerInterfaces.ESTWStellwerk.IHauptsperrsignalDataprovider DataPr = (ClientServerInterfaces.ESTWStellwerk.IHauptsperrsignalDataprovider)this.DataProvider;
            if (sender is ToolStripDropDownItem)
            {
                ToolStripDropDownItem Item = (ToolStripDropDownItem)sender;
                // Header entry: the same separator rule as a left click, then the command is
                // appended.
                if (Item.Text == DataPr.EstwStellbefehl + DataPr.Stellbefehl)
                {
                    if ((this.StateProvider.GetCurrentContextMenuType() & ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayEndpoint) == 
                        ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayEndpoint)
                    {
                        if (!string.IsNullOrEmpty(this.StateProvider.InputLine))
                        {
                            if (this.StateProvider.InputLine.EndsWith("-") == false &&
                                this.StateProvider.InputLine.EndsWith(".") == false)
                            {
                                this.StateProvider.InputLine += ".";
                            }
                        }
                    }
                    else if ((this.StateProvider.GetCurrentContextMenuType() & ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.ArrangeRailwayEndpoint) == 
                        ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.ArrangeRailwayEndpoint)
                    {
                        if (!string.IsNullOrEmpty(this.StateProvider.InputLine))
                        {
                            if (this.StateProvider.InputLine.EndsWith("-") == false &&
                                this.StateProvider.InputLine.EndsWith(".") == false)
                            {
                                this.StateProvider.InputLine += "-";
                            }
                        }
                    }
                    this.StateProvider.InputLine += DataPr.EstwStellbefehl + DataPr.Stellbefehl;
                }
                else if (Item.Text == "HaGT")
                {
                    // HaGT and the codes that follow replace the whole line, discarding any route
                    // that was in progress.
                    this.StateProvider.InputLine = "HaGT," + DataPr.EstwStellbefehl + DataPr.Stellbefehl;
                }
                else if (Item.Text == "R")
                {
                    // Switches from train to shunting. Overlays on all controls turn
                    // ArrangeRailway, both train flags are cleared, '.' separators become '-', and
                    // ArrangeRailwayStartpoint is set, plus ArrangeRailwayEndpoint if a train
                    // endpoint existed. Example: train start and end flags with line 'X.Y' become
                    // shunting start and end flags with 'X-Y'.
                    this.StateProvider.ChangeOverlayColorOfAllControls(ESTW.ClientServerInterfaces.ESTWStellwerk.EstwColor.ArrangeRailway);
                    // This records whether a route was already under way, so that state can be
                    // carried into the new mode as ArrangeRailwayEndpoint.
                    bool bZLS = (this.StateProvider.GetCurrentContextMenuType() & ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayEndpoint) == 
                        ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayEndpoint;
                    this.StateProvider.DeactivateOnlyRoadControls();
                    // bZLS was read above, before these calls clear the endpoint flag.
                    this.StateProvider.SetCurrentContextMenuType(this.StateProvider.GetCurrentContextMenuType() & ~ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayEndpoint, this.StateProvider.Monitorbild.MonitorbildIndex);
                    this.StateProvider.SetCurrentContextMenuType(this.StateProvider.GetCurrentContextMenuType() & ~ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayStartpoint, this.StateProvider.Monitorbild.MonitorbildIndex);
                    this.StateProvider.OverlayColor = ESTW.ClientServerInterfaces.ESTWStellwerk.EstwColor.ArrangeRailway;
                    this.StateProvider.InputLine = this.StateProvider.InputLine.Replace(".", "-");
                    this.StateProvider.SetCurrentContextMenuType(this.StateProvider.GetCurrentContextMenuType() | ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.ArrangeRailwayStartpoint, this.StateProvider.Monitorbild.MonitorbildIndex);
                    if (bZLS)
                    {
                        this.StateProvider.SetCurrentContextMenuType(this.StateProvider.GetCurrentContextMenuType() | ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.ArrangeRailwayEndpoint, this.StateProvider.Monitorbild.MonitorbildIndex);
                    }
                }
                else if (Item.Text == "Z")
                {
                    // Mirror of R: switches from shunting to train, '-' becomes '.', and the
                    // endpoint flag carries over.
                    this.StateProvider.ChangeOverlayColorOfAllControls(ESTW.ClientServerInterfaces.ESTWStellwerk.EstwColor.CompleteRailway);
                    bool bZLS = (this.StateProvider.GetCurrentContextMenuType() & ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.ArrangeRailwayEndpoint) == 
                        ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.ArrangeRailwayEndpoint;
                    this.StateProvider.DeactivateOnlyRoadControls();
                    this.StateProvider.SetCurrentContextMenuType(this.StateProvider.GetCurrentContextMenuType() & ~ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.ArrangeRailwayEndpoint, this.StateProvider.Monitorbild.MonitorbildIndex);
                    this.StateProvider.SetCurrentContextMenuType(this.StateProvider.GetCurrentContextMenuType() & ~ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.ArrangeRailwayStartpoint, this.StateProvider.Monitorbild.MonitorbildIndex);
                    this.StateProvider.OverlayColor = ESTW.ClientServerInterfaces.ESTWStellwerk.EstwColor.CompleteRailway;
                    this.StateProvider.InputLine = this.StateProvider.InputLine.Replace("-", ".");
                    this.StateProvider.SetCurrentContextMenuType(this.StateProvider.GetCurrentContextMenuType() | ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayStartpoint, this.StateProvider.Monitorbild.MonitorbildIndex);
                    if (bZLS)
                    {
                        this.StateProvider.SetCurrentContextMenuType(this.StateProvider.GetCurrentContextMenuType() | ESTW.ClientServerInterfaces.ESTWStellwerk.ContextMenuTypes.CompleteRailwayEndpoint, this.StateProvider.Monitorbild.MonitorbildIndex);
                    }
                }
                else if (Item.Text == "BHU")
                {
                    this.StateProvider.InputLine = "BHU," + DataPr.EstwStellbefehl + DataPr.Stellbefehl;
                }
                else if (Item.Text == "GHU")
                {
                    this.StateProvider.InputLine = "GHU," + DataPr.EstwStellbefehl + DataPr.Stellbefehl;
                }
                else if (Item.Text == "THU")
                {
                    this.StateProvider.InputLine = "THU," + DataPr.EstwStellbefehl + DataPr.Stellbefehl;
                }
                else if (Item.Text == "FHU")
                {
                    this.StateProvider.InputLine = "FHU," + DataPr.EstwStellbefehl + DataPr.Stellbefehl;
                }
                else if (Item.Text == "ZLA")
                {
                    this.StateProvider.InputLine = "ZLA," + DataPr.EstwStellbefehl + DataPr.Stellbefehl;
                }
                else if (Item.Text == "ZLE")
                {
                    this.StateProvider.InputLine = "ZLE," + DataPr.EstwStellbefehl + DataPr.Stellbefehl;
                }
                else if (Item.Text == "DHE")
                {
                    this.StateProvider.InputLine = "DHE," + DataPr.EstwStellbefehl + DataPr.Stellbefehl;
                }
                else if (Item.Text == "DHL")
                {
                    this.StateProvider.InputLine = "DHL," + DataPr.EstwStellbefehl + DataPr.Stellbefehl;
                }
                else if (Item.Text == "SBA")
                {
                    this.StateProvider.InputLine = "SBA," + DataPr.EstwStellbefehl + DataPr.Stellbefehl;
                }
                else if (Item.Text == "SBE")
                {
                    this.StateProvider.InputLine = "SBE," + DataPr.EstwStellbefehl + DataPr.Stellbefehl;
                }
                else if (Item.Text == "EE1")
                {
                    this.StateProvider.InputLine = "EE1," + DataPr.EstwStellbefehl + DataPr.Stellbefehl;
                }
                else if (Item.Text == "EE2")
                {
                    this.StateProvider.InputLine = "EE2," + DataPr.EstwStellbefehl + DataPr.Stellbefehl;
                }
                else if (Item.Text == "LE1")
                {
                    this.StateProvider.InputLine = "LE1," + DataPr.EstwStellbefehl + DataPr.Stellbefehl;
                }
                else if (Item.Text == "LE2")
                {
                    this.StateProvider.InputLine = "LE2," + DataPr.EstwStellbefehl + DataPr.Stellbefehl;
                }
                else if (Item.Text == "VE1")
                {
                    this.StateProvider.InputLine = "VE1," + DataPr.EstwStellbefehl + DataPr.Stellbefehl;
                }
                else if (Item.Text == "VE2")
                {
                    this.StateProvider.InputLine = "VE2," + DataPr.EstwStellbefehl + DataPr.Stellbefehl;
                }
                else if (Item.Text == "FA")
                {
                    this.StateProvider.InputLine = "FA," + DataPr.EstwStellbefehl + DataPr.Stellbefehl;
                }
                else if (Item.Text == "FHA")
                {
                    this.StateProvider.InputLine = "FHA," + DataPr.EstwStellbefehl + DataPr.Stellbefehl;
                }
                else if (Item.Text == "BHA")
                {
                    this.StateProvider.InputLine = "BHA," + DataPr.EstwStellbefehl + DataPr.Stellbefehl;
                }
                else if (Item.Text == "FAE")
                {
                    this.StateProvider.InputLine = "FAE," + DataPr.EstwStellbefehl + DataPr.Stellbefehl;
                }
                else if (Item.Text == "FHAE")
                {
                    this.StateProvider.InputLine = "FHAE," + DataPr.EstwStellbefehl + DataPr.Stellbefehl;
                }
                else if (Item.Text == "BS")
                {
                    this.StateProvider.InputLine = "BS," + DataPr.EstwStellbefehl + DataPr.Stellbefehl;
                }
                else if (Item.Text == "BE")
                {
                    this.StateProvider.InputLine = "BE," + DataPr.EstwStellbefehl + DataPr.Stellbefehl;
                }
                else if (Item.Text == "SS")
                {
                    this.StateProvider.InputLine = "SS," + DataPr.EstwStellbefehl + DataPr.Stellbefehl;
                }
                else if (Item.Text == "SE")
                {
                    this.StateProvider.InputLine = "SE," + DataPr.EstwStellbefehl + DataPr.Stellbefehl;
                }
                else if (Item.Text == "BG")
                {
                    this.StateProvider.InputLine = "BG," + DataPr.EstwStellbefehl + DataPr.Stellbefehl;
                }
                else if (Item.Text == "DA")
                {
                    this.StateProvider.InputLine = "DA," + DataPr.EstwStellbefehl + DataPr.Stellbefehl;
                }
                else if (Item.Text == "DHA")
                {
                    this.StateProvider.InputLine = "DHA," + DataPr.EstwStellbefehl + DataPr.Stellbefehl;
                }
                else if (Item.Text == "KEE")
                {
                    this.StateProvider.InputLine = "KEE," + DataPr.EstwStellbefehl + DataPr.Stellbefehl;
                }
                else if (Item.Text == "KEL")
                {
                    this.StateProvider.InputLine = "KEL," + DataPr.EstwStellbefehl + DataPr.Stellbefehl;
                }
                // Any handled item click ends the selection highlight.
                this.ShowSelectState = false;
            }
        }
        /// <summary>
        /// Close the Contextmenue save.
        /// </summary>
        /// <param name="sender">
        /// Absender des close eventmenu
        /// </param>
        /// <param name="args">
        /// ToolStripDropDownClosedEventArgs
        /// </param>
        private void OnContextmenueClosed(object sender, ToolStripDropDownClosedEventArgs args)
        {
            // The menu has closed: the state provider is told and the selection highlight is
            // cleared.
            this.StateProvider.ContextMenuVisible = false;
            this.ShowSelectState = false;
        }
        #region IDisposable-Member

        protected override void Dispose(bool disposing)
        {
            // The base dispose runs only once. Afterwards the aspect and text blink handlers are
            // removed from the static event, so the event no longer keeps this control alive.
            if (!base.m_bDisposed)
            {
                base.Dispose(disposing);
                // The handlers are removed only when disposing is true.
                if (disposing)
                {
                    if (this.m_SignalSignBlinkEventHandler != null)
                    {
                        UiBase.EventBlink -= this.m_SignalSignBlinkEventHandler;
                        this.m_SignalSignBlinkEventHandler = null;
                    }
                    if (this.m_TextBlinkEventHandler != null)
                    {
                        UiBase.EventBlink -= this.m_TextBlinkEventHandler;
                        this.m_TextBlinkEventHandler = null;
                    }
                }
            }
        }

        /// <summary>
        /// Gibt die Ressourcen frei.
        /// </summary>
        public void Dispose()
        {
            if (!base.m_bDisposed)
            {
                // Runs the guarded Dispose(true) and suppresses finalization.
                this.Dispose(true);
                GC.SuppressFinalize(this);
            }
        }
#endregion IDisposable-Member
        #region Component Designer generated code
        /// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		///	Der Inhalt der Methode muß nicht mit dem Code-Editor verändert werden
		/// </summary>
		private void InitializeComponent()
		{
            this.SuspendLayout();
            // Hauptsperrsignal
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Hauptsperrsignal_MouseDown);
            this.ResumeLayout(false);
		}
#endregion Component Designer generated code
#endregion Click handling
    }
}
