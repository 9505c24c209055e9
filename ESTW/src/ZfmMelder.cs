/*
 * Draws a small ZFM symbol on the layer control and tracks its display state. The symbol is a
 * filled 15×18 rectangle plus, when lit, a 9×9 dot in the railway colour. The Zfmstate setter
 * decides whether the element blinks and invalidates it. The next paint then subscribes this
 * instance to, or unsubscribes it from, the static UiBase.EventBlink. Each blink event stores the
 * phase and repaints, so the dot follows the shared blink clock. Geometry properties are pinned to
 * constants and ignore assignments, and the hit-test rectangle is computed once from the rotated
 * symbol corners and cached.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace ESTW
{
    /// <summary>
    /// ZFM Element: Weiche einstellen --> FUSZ --> ZFM
    ///
    /// @file  ZfmMelder.cs
    /// </summary>
    [DesignTimeVisible(true),
    Description("ZFM"), Category("Appearance"),
    Designer(typeof(UiBaseDesigner))]
    public sealed class ZfmMelder : UiBase
    {
        /// <summary>
        /// Current display state; only the Zfmstate setter writes it, so every change also goes
        /// through its blink bookkeeping.
        /// </summary>
        private ZfmState m_ZfmState;
        /// <summary>
        /// True while the state needs the blink subscription; the next OnPaint_ZfmFuemGwb call
        /// compares it with m_TextBlinkEventHandler to subscribe or unsubscribe.
        /// </summary>
        private bool m_bTextBlinking;
        /// <summary>
        /// Last blink phase received; starts true so a BLINKLICHT dot is drawn lit until the first
        /// blink event arrives.
        /// </summary>
        private bool m_bBlinkState = true;
        /// <summary>
        /// Non-null exactly while this instance is subscribed to the static UiBase.EventBlink; the
        /// same delegate instance is needed to unsubscribe.
        /// </summary>
        private BlinkEventHandler m_TextBlinkEventHandler = null;

        #region Constructor

        public ZfmMelder()
        {
            InitializeComponent();

            // Base fields get the same constants that the overriding properties below return, so
            // code reading either sees matching values.
            m_overlayOffsetPoint = new Point((-20), (-7));                     // relativ zum eigenen Objekt's MNPx/MNPy
            m_overlaySize = new Size(53, 15);                               // Fixe Groesse WK_syBLOCKING
            m_selectStateOffsetPoint = new Point((-22), (-9));                 // relativ zum eigenen Objekt's MNPx/MNPy
            m_selectStateSize = new Size(57, 19);                           // Fixe Groesse WK_syOBJECTSELECT
            m_overlayColor = EstwColor.CompleteRailway;       // fixe Farbe

            // Zero-sized symbol and text hit areas.
            m_symbolHitOffsetPoint = new Point(0, 0);
            m_symbolHitSize = new Size(0, 0);
            m_textHitOffsetPoint = new Point(0, 0);
            m_textHitSize = new Size(0, 0);
        }

        #endregion Constructor

        #region Properties

        /// <summary>
        /// The overlay is always shown and the setter discards assignments, so designer or
        /// serialized values cannot switch it off.
        /// </summary>
        [Browsable(false), ESTWBrowsable(false), Category("ESTWDesigner"), DefaultValue(true),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override bool ShowOverlay
        {
            get
            { return true; }
            set
            { }
        }

        #endregion Properties

        #region Methods public

        /// <summary>
        /// Paints nothing for AUS, but still runs the blink subscription bookkeeping at the end for
        /// every state.
        /// </summary>
        public override void OnPaint_ZfmFuemGwb(object sender, PaintEventArgs eventArgs)
        {
            if (Zfmstate != ZfmState.AUS)
            {
                // Display in der LayerControl
                Graphics graphics = eventArgs.Graphics;

                // Clears any transform left on the shared Graphics so the following steps start
                // from device coordinates.
                graphics.ResetTransform();

                #region Verschiebung, Rotation und Skalierung des neues 0 Punktes

                // Here the origin includes Location, unlike GetRectangleZfmFuemGwb, which adds
                // Location only after transforming; symbol coordinates are then relative to that
                // origin.
                graphics.TranslateTransform(RotationFixPoint.X + Location.X,
                    RotationFixPoint.Y + Location.Y);
                graphics.RotateTransform(RotationAngle);
                graphics.ScaleTransform(ScaleFactor, ScaleFactor);

                #endregion Verschiebung, Rotation und Skalierung des neues 0 Punktes

                EstwColor farbeZfm = GetZfmFarbe();
                EstwColor farbeIntern = EstwColor.BlackColor;
                // A solid selection highlight turns the inner rectangle white instead of black.
                if (ShowSelectState && SelectStateBrush == SelectStateBrushType.Solid) farbeIntern = EstwColor.WhiteColor;
                // kleines schwarzes Rechteck wird dauernd gezeichnet
                // --> innen muss immer neu gezeichnet werden,
                // ggf. wird invalidate im Kern nur ein Ausschnitt uebergeben
                using (SolidBrush innerBrush = new SolidBrush(farbeIntern))
                {
                    // Covers x −8..7 and y −9..9, the same corners GetRectangleZfmFuemGwb uses for
                    // the bounding box.
                    graphics.FillRectangle(innerBrush, new Rectangle(new Point(-8, -9), new Size(15, 18)));
                }

                switch (Zfmstate)
                {
                    case ZfmState.BLINKLICHT:
                    case ZfmState.DAUERLICHT:
                        // DAUERLICHT is always lit. BLINKLICHT is lit only while the last blink
                        // event reported on.
                        if ((Zfmstate == ZfmState.DAUERLICHT) || ((Zfmstate == ZfmState.BLINKLICHT) && m_bBlinkState))
                        {
                            // Only reached when not AUS, so GetZfmFarbe yields CompleteRailway
                            // here; the dot spans x −5..4 and y −4.5..4.5.
                            using (SolidBrush zfmBrush = new SolidBrush(farbeZfm))
                            {
                                graphics.FillEllipse(zfmBrush, new RectangleF(new PointF(-5, -4.5f), new SizeF(9, 9)));
                                //Ellipse fuer Symbolik der Erlaubung
                            }
                        }
                        break;
                }
            }
            // Subscription is deferred to painting; after the setter switches to BLINKLICHT, its
            // Invalidate call leads here and the handler is attached once.
            if (m_bTextBlinking)
            {
                //Da weder ein Kern-Element noch ein WfmText-Element das ZFM Element beherbergt, wir aber
                //diese dennoch synchron zum Blinkgebers des Kerns haben wollen, muessen wir hier auf den blinken Event eines Dritten reagieren:
                if (m_TextBlinkEventHandler == null)
                {
                    // Storing the delegate lets later paints and Dispose detach exactly this
                    // subscription.
                    m_TextBlinkEventHandler = new BlinkEventHandler(FuemZfmMelder_EventBlink);
                    UiBase.EventBlink += m_TextBlinkEventHandler;
                }
            }
            else
            {
                //Da weder ein Kern-Element noch ein WfmText-Element das ZFM Element beherbergt, wir aber
                //diese dennoch synchron zum Blinkgebers des Kerns haben wollen, muessen wir uns hier de- registrieren,
                //sobald das Element nicht mehr blinkt:
                if (m_TextBlinkEventHandler != null)
                {
                    // Detaching stops further blink callbacks and repaints for AUS or DAUERLICHT.
                    UiBase.EventBlink -= m_TextBlinkEventHandler;
                    m_TextBlinkEventHandler = null;
                }
            }
        }

        /// <summary>
        /// Selection border and connection blocks use the same bounding box as the symbol.
        /// </summary>
        public override Rectangle GetRectangleObjectSelectionBorderAndConnectionBlocks => GetRectangleZfmFuemGwb;

        public override Rectangle GetRectangleZfmFuemGwb
        {
            get
            {
                // Returns the cached box whenever it is non-empty; an empty result (e.g. layer
                // control disposed) is recomputed on the next call.
                if (!m_rectZfmFuemGwbSymbol.IsEmpty) return m_rectZfmFuemGwbSymbol;

                Rectangle rectResult = new Rectangle(0, 0, 0, 0);

                if (!Layercontrol.IsDisposed)
                {
                    // A temporary Graphics only supplies a transform matrix; both it and the
                    // matrix are disposed before the rectangles are built.
                    Graphics graphics = Layercontrol.CreateGraphics();
                    Rectangle rect2;

                    graphics.ResetTransform();

                    #region Verschiebung, Rotation und Skalierung des neues 0 Punktes

                    // Same rotation and scale as painting, but without Location, which is added to
                    // the finished box below.
                    graphics.TranslateTransform(RotationFixPoint.X, RotationFixPoint.Y);
                    graphics.RotateTransform(RotationAngle);
                    graphics.ScaleTransform(ScaleFactor, ScaleFactor);

                    #endregion Verschiebung, Rotation und Skalierung des neues 0 Punktes

                    System.Drawing.Drawing2D.Matrix matrix = graphics.Transform;
                    // The two diagonals of the painted rectangle, (−8,−9)–(7,9) and (−8,9)–(7,−9);
                    // the union of their boxes is the bounding box of all four corners at any
                    // rotation.
                    Point[] pts = { new Point(-8, -9), new Point(7, 9), new Point(-8, 9), new Point(7, -9) };
                    matrix.TransformPoints(pts);
                    matrix.Dispose();
                    graphics.Dispose();

                    // schwarzes Rechteck
                    if (pts[0].X <= pts[1].X && pts[0].Y <= pts[1].Y)
                    {
                        // The four branches order each diagonal's corners into
                        // left/top/right/bottom. Example at 90° rotation (fix point 0, scale 1):
                        // (−8,−9)→(9,−8) and (7,9)→(−9,7), so the third branch gives
                        // FromLTRB(−9,−8,9,7).
                        rectResult = Rectangle.FromLTRB(pts[0].X, pts[0].Y, pts[1].X, pts[1].Y);
                    }
                    else if (pts[0].X <= pts[1].X && pts[0].Y > pts[1].Y)
                    {
                        rectResult = Rectangle.FromLTRB(pts[0].X, pts[1].Y, pts[1].X, pts[0].Y);
                    }
                    else if (pts[0].X > pts[1].X && pts[0].Y <= pts[1].Y)
                    {
                        rectResult = Rectangle.FromLTRB(pts[1].X, pts[0].Y, pts[0].X, pts[1].Y);
                    }
                    else
                    {
                        rectResult = Rectangle.FromLTRB(pts[1].X, pts[1].Y, pts[0].X, pts[0].Y);
                    }
                    // rotes Rechteck
                    if (pts[2].X <= pts[3].X && pts[2].Y <= pts[3].Y)
                    {
                        rect2 = Rectangle.FromLTRB(pts[2].X, pts[2].Y, pts[3].X, pts[3].Y);
                    }
                    else if (pts[2].X <= pts[3].X && pts[2].Y > pts[3].Y)
                    {
                        rect2 = Rectangle.FromLTRB(pts[2].X, pts[3].Y, pts[3].X, pts[2].Y);
                    }
                    else if (pts[2].X > pts[3].X && pts[2].Y <= pts[3].Y)
                    {
                        rect2 = Rectangle.FromLTRB(pts[3].X, pts[2].Y, pts[2].X, pts[3].Y);
                    }
                    else
                    {
                        rect2 = Rectangle.FromLTRB(pts[3].X, pts[3].Y, pts[2].X, pts[2].Y);
                    }

                    // With no rotation the two boxes coincide at (−8,−9,15,18); rotations between
                    // multiples of 90° need both diagonals.
                    rectResult = Rectangle.Union(rectResult, rect2);

                    // Shifts the box from symbol coordinates to layer-control coordinates.
                    rectResult.X = rectResult.X + Location.X;
                    rectResult.Y = rectResult.Y + Location.Y;
                }
                m_rectZfmFuemGwbSymbol = rectResult;
                return m_rectZfmFuemGwbSymbol;
            }
        }

        #endregion Methods public

        #region Methods private

        // Der Blink Event-Handler ist "nun" global (also außerhalb eines UiBase-Elements), welches anscheinend die XML Serialisierung des Ui Files
        // blockiert bzw. abstürzen läßt.
        // Wir müssen entsprechend auf den Erhalt des Blink-Events reagieren
#pragma warning disable IDE1006 // Benennungsstile
        private void FuemZfmMelder_EventBlink(object sender, BlinkEventArgs e)
#pragma warning restore IDE1006 // Benennungsstile
        {
            // Records the shared phase; the Invalidate that follows makes the next paint show or
            // hide the BLINKLICHT dot accordingly.
            m_bBlinkState = e.BlinkStateOn;
            this.Invalidate();
        }

        private EstwColor GetZfmFarbe()
        {
            // AUS maps to transparent and every other state to the railway colour.
            if (this.Zfmstate == ZfmState.AUS)
            {
                return EstwColor.TransparentColor;
            }
            return EstwColor.CompleteRailway;
        }

        #endregion Methods private

        #region Properties public

        [Browsable(true), ESTWBrowsable(true),
        Category("ESTWDesigner"), DisplayName("ZFM Zustand"),
        Description("ZFM Zustand ändern (default = AUS)"), DefaultValue(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ZfmState Zfmstate
        {
            get { return m_ZfmState; }
            set
            {
                // Reassigning the current value neither changes blink bookkeeping nor repaints.
                if (m_ZfmState != value)
                {
                    m_ZfmState = value;

                    // Both non-blinking states clear the flag; any other value is treated as
                    // blinking.
                    if (Zfmstate == ZfmState.AUS || Zfmstate == ZfmState.DAUERLICHT)
                    {
                        m_bTextBlinking = false;
                        // Resetting the phase makes the dot show lit after a switch to
                        // BLINKLICHT until the first blink event arrives.
                        m_bBlinkState = true;
                    }
                    else
                        m_bTextBlinking = true;

                    // The repaint both shows the new state and triggers the subscription change in
                    // OnPaint_ZfmFuemGwb.
                    Invalidate();
                }
            }
        }

        [ReadOnly(true), Browsable(false), ESTWBrowsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override PointF[] ConnectionPoints
        {
            get
            {
                // A single connection point at the symbol origin, in a new array on each call.
                PointF[] connectionPointArray = { ConnectionPoint1 };
                return connectionPointArray;
            }
        }

        [Browsable(false), ESTWBrowsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public PointF ConnectionPoint1 { get => new PointF(0, 0); }

        [Browsable(false), ESTWBrowsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Point SelectStateOffsetPoint
        { get => new Point((-22), (-9)); set { } } // relativ zum eigenen Objekt's MNPx/MNPy
        /// <summary>
        /// The setter ignores the value, so reset and serialization checks have nothing to do;
        /// ShouldSerialize compares the fixed getter with the same constant and so returns false.
        /// </summary>
        public override void ResetSelectStateOffsetPoint() { SelectStateOffsetPoint = new Point((-22), (-9)); }
        public override bool ShouldSerializeSelectStateOffsetPoint()
        { return !SelectStateOffsetPoint.Equals(new Point((-22), (-9))); }

        [Browsable(false), ESTWBrowsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Point OverlayOffsetPoint
        { get => new Point((-20), (-7)); set { } }  // relativ zum eigenen Objekt's MNPx/MNPy
        /// <summary>
        /// Same pattern as the select-state offset: fixed getter, ignored setter, and
        /// ShouldSerialize returning false.
        /// </summary>
        public override void ResetOverlayOffsetPoint() { OverlayOffsetPoint = new Point((-20), (-7)); }
        public override bool ShouldSerializeOverlayOffsetPoint()
        { return !OverlayOffsetPoint.Equals(new Point((-20), (-7))); }

        [Browsable(false), ESTWBrowsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Size OverlaySize { get => new Size(53, 15); set { } }    // Fixe Groesse WK_syBLOCKING
        /// <summary>
        /// Fixed overlay size; reset and serialization follow the same no-op pattern.
        /// </summary>
        public override void ResetOverlaySize() { OverlaySize = new Size(53, 15); }
        public override bool ShouldSerializeOverlaySize()
        { return !OverlaySize.Equals(new Size(53, 15)); }

        [Browsable(false), ESTWBrowsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Size SelectStateSize { get => new Size(57, 19); set { } } // Fixe Groesse WK_syOBJECTSELECT
        /// <summary>
        /// Fixed selection size matching the constructor constant.
        /// </summary>
        public override void ResetSelectStateSize() { SelectStateSize = new Size(57, 19); }
        public override bool ShouldSerializeSelectStateSize()
        { return !SelectStateSize.Equals(new Size(57, 19)); }

        /// <summary>
        /// Zero hit offset and size, as set in the constructor.
        /// </summary>
        [Browsable(false), ESTWBrowsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Point SymbolHitOffsetPoint
        { get => new Point(0, 0); set { } }

        [Browsable(false), ESTWBrowsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Size SymbolHitSize     // Fuer WK_DisplayArea()
        { get => new Size(0, 0); set { } }

        /// <summary>
        /// The overlay colour stays CompleteRailway whatever is assigned.
        /// </summary>
        [Browsable(false), ESTWBrowsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override EstwColor OverlayColor
        { get => EstwColor.CompleteRailway; set { } }

        #endregion Properties public

        #region Methods of UiBase abstract base class

        protected override void Dispose(bool disposing)
        {
            // The m_bDisposed guard keeps base disposal and unsubscription from running twice.
            if (!m_bDisposed)
            {
                base.Dispose(disposing);

                if (disposing)
                {
                    // Removing the handler drops the static event's reference to this instance, so
                    // a disposed control receives no further blink callbacks or Invalidate calls.
                    if (m_TextBlinkEventHandler != null)
                    {
                        UiBase.EventBlink -= m_TextBlinkEventHandler;
                        m_TextBlinkEventHandler = null;
                    }
                }
            }
        }

        #endregion Methods of UiBase abstract base class

        #region component designer generated code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // FuemZfmMelder
            //
            this.ResumeLayout(false);
        }

        #endregion component designer generated code

        #region IDisposable-Member

        /// <summary>
        /// Runs Dispose(true) and suppresses finalization only while m_bDisposed is still false.
        /// </summary>
        public void Dispose()
        {
            if (!m_bDisposed)
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }
        }

        #endregion IDisposable-Member
    }
}
