/*
 * Holds the display state of a crossing element with two Gleis strands (Gleis1 and Gleis2) and
 * draws its selection and overlay parts. Most per-strand state lives in paired fields, such as
 * route usage, road protection, overlay, selection, Selbstblock and Merker text. Painting is split
 * between this class and four LayerControl.PaintObject instances, a left and a right one per
 * Gleis. This class fills the selection bands and overlay outlines itself, then pushes colours,
 * pen widths and flags into whichever paint objects are non-null. Every region query resolves to
 * one bounding rectangle that GetRectangleTracks computes from rotation, scale and Location and
 * caches in m_rectTrack.
 */
namespace ESTW
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    /// <summary>
    /// Bahnuebergang 2 gleisig
    /// </summary>
    [DesignTimeVisible(true)]
    [Category("Appearance")]
    [Description("Bahnuebergang 2 gleisig")]
    [Designer(typeof(UiBaseDesigner))]
    public sealed partial class Bahnuebergang2Gleisig : UiBase, ClientServerInterfaces.ESTWStellwerk.IBahnuebergang2Gleisig
    {
        #region Fields

        /// <summary>
        /// Blink state starts true; the text and symbol blinking flags and the handler start unset.
        /// </summary>
        private bool m_bBlinkState = true;
        private bool m_bTextBlinking;
        private BlinkEventHandler m_BlinkEventHandler;
        private bool m_bSymbolBlinking;

        /// <summary>
        /// Both the BueState and the Einschaltgrund start as Aus, so a fresh element reports the
        /// switched-off state until something assigns a new value.
        /// </summary>
        private ClientServerInterfaces.ESTWStellwerk.BueState m_bueState = ClientServerInterfaces.ESTWStellwerk.BueState.Aus;
        private BueEinschaltgrund m_ActualBueEinschaltgrund = BueEinschaltgrund.Aus;

        /// <summary>
        /// Per-Gleis road protection flags. When set, OnPaint_NoOberleitungGrey keeps that Gleis at
        /// the thin pen width even while a route uses it, and passes the flag on to both paint
        /// objects of that Gleis.
        /// </summary>
        private bool m_bRoadProtectionGleis1;
        private bool m_bRoadProtectionGleis2;
        private bool m_bShowHitAreas;
        private bool m_bBueUeberwachung = true;

        /// <summary>
        /// Created once in the constructor and never reassigned, because the field is readonly.
        /// </summary>
        private readonly ContextMenuStrip m_menu;

        /// <summary>
        /// Gfm support starts enabled for both Gleis and is copied into the SupportGfm property of
        /// the matching paint objects on every grey-area paint.
        /// </summary>
        private bool m_bSupportGfmGleis1 = true;
        private bool m_bSupportGfmGleis2 = true;
        private bool m_bOccupyStatusGleis1;
        private bool m_bOccupyStatusGleis2;
        private bool m_bShowOverlayGleis1;
        private bool m_bShowOverlayGleis2;

        /// <summary>
        /// Route usage per Gleis. Either the complete or the arrange flag widens that Gleis's pen
        /// to 5 in OnPaint_NoOberleitungGrey, and either flag also stops a solid selection from
        /// blacking out the strand colour.
        /// </summary>
        private bool m_bUsedByCompleteRailwayGleis1;
        private bool m_bUsedByArrangeRailwayGleis1;
        private bool m_bUsedByCompleteRailwayGleis2;
        private bool m_bUsedByArrangeRailwayGleis2;

        /// <summary>
        /// The left and right paint objects of each Gleis may be null. Every access in this class
        /// checks for null first, so settings aimed at a missing object are silently dropped.
        /// </summary>
        private LayerControl.PaintObject m_PaintObjectLinksGleis1;
        private LayerControl.PaintObject m_PaintObjectRechtsGleis1;
        private LayerControl.PaintObject m_PaintObjectLinksGleis2;
        private LayerControl.PaintObject m_PaintObjectRechtsGleis2;

        /// <summary>
        /// Selbstblock flags, like road protection, keep the pen of that Gleis at width 3
        /// regardless of route usage.
        /// </summary>
        private bool m_bIsSelbstblockGleis1;
        private bool m_bIsSelbstblockGleis2;

        private bool m_bDauerEinschaltung;

        /// <summary>
        /// All six BueType fields default to HP.
        /// </summary>
        private ClientServerInterfaces.ESTWStellwerk.BueType m_bueType1Nach2 = ClientServerInterfaces.ESTWStellwerk.BueType.HP;
        private ClientServerInterfaces.ESTWStellwerk.BueType m_bueType2Nach1 = ClientServerInterfaces.ESTWStellwerk.BueType.HP;
        private ClientServerInterfaces.ESTWStellwerk.BueType m_bueType3Nach4 = ClientServerInterfaces.ESTWStellwerk.BueType.HP;
        private ClientServerInterfaces.ESTWStellwerk.BueType m_bueType4Nach3 = ClientServerInterfaces.ESTWStellwerk.BueType.HP;
        private ClientServerInterfaces.ESTWStellwerk.BueType m_BueTypeGleis1 = ClientServerInterfaces.ESTWStellwerk.BueType.HP;
        private ClientServerInterfaces.ESTWStellwerk.BueType m_BueTypeGleis2 = ClientServerInterfaces.ESTWStellwerk.BueType.HP;
        private bool m_bShowWeichenlaufkette;

        private bool m_bAutomatiksperre;
        private bool m_bHilfsfreimeldung;

        //	Schrankenart
        private ClientServerInterfaces.ESTWStellwerk.SchrankenType m_SchrankenTyp =
            ClientServerInterfaces.ESTWStellwerk.SchrankenType.Vollschranken;

        /// <summary>
        /// Per-Gleis flags for the route context menu and switch-off faults; they start false.
        /// </summary>
        private bool m_bFahrstrassenKontextMenueGleis1;
        private bool m_bFahrstrassenKontextMenueGleis2;
        private bool m_bAusschaltstörungGleis1;
        private bool m_bAusschaltstörungGleis2;
        /// <summary>
        /// Default kilometre label shown until another value is assigned.
        /// </summary>
        private string m_kmText = "km 000,000";

        /// <summary>
        /// Per-Gleis selection flags. OnPaint_NoOberleitungGrey writes them into the Selection
        /// property of that Gleis's paint objects.
        /// </summary>
        private bool m_bShowGleis1SelectState;
        private bool m_bShowGleis2SelectState;

        /// <summary>
        /// Merker texts start null, not empty. The first assignment of "" therefore counts as a
        /// change and runs the full update in the setter.
        /// </summary>
        private string m_MerkerGleis1;
        private string m_MerkerGleis2;

        #endregion

        #region Constructor

        /// <summary>
        /// Empty constructor
        /// </summary>
        public Bahnuebergang2Gleisig()
            : base()
        {
            // Generated component setup runs before the geometry fields below are overwritten with
            // this element's values.
            InitializeComponent();
            // Overlay and select-state areas both cover the local box from (-50,-45) with size
            // 100x145, that is x -50..50 and y -45..100. This is the same box whose corners
            // GetRectangleTracks transforms.
            m_overlayOffsetPoint = new Point(-50, -45);
            m_overlaySize = new Size(100, 145);
            m_selectStateOffsetPoint = new Point(-50, -45);
            m_selectStateSize = new Size(100, 145);
            // default color of overlay
            m_overlayColor = ClientServerInterfaces.ESTWStellwerk.EstwColor.CompleteRailway;
            // A zero size gives the element no separate text hit area.
            m_textHitOffsetPoint = new Point(0, 0);
            m_textHitSize = new Size(0, 0);
            // The arrange hit area spans x -14..15 and y -24..27. The symbol hit area directly
            // below it spans y 27..87, with the same 29-unit width.
            m_arrangeRailwayHitOffsetPoint = new Point(-14, -24);
            m_arrangeRailwayHitSize = new Size(29, 51);
            m_symbolHitOffsetPoint = new Point(-14, 27);
            m_symbolHitSize = new Size(29, 60);
            // The context menu exists from construction on, so code using m_menu does not have to
            // check for null.
            m_menu = new ContextMenuStrip();
        }
        #endregion

        #region Properties

        /// <summary>
        /// Merker Text Gleis 1 z.B. OL=Oberleitung fehlt (default = Leertext)
        /// </summary>
        [Browsable(true)]
        [Category("ESTWDesigner")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Description("Merker Text Gleis 1 z.B. OL=Oberleitung fehlt (default = Leertext)")]
        [DefaultValue("")]
        [ESTWBrowsable(true)]
        [DisplayName("Merker Gleis 1")]
        public string MerkerGleis1
        {
            // May return null when no text was ever assigned.
            get { return m_MerkerGleis1; }
            set
            {
                // String inequality compares by value, so assigning an equal text skips the
                // invalidation work. Null and "" still count as different.
                if (m_MerkerGleis1 != value)
                {
                    // Zeroes the arrange hit backing fields. The overridden
                    // ArrangeRailwayHitOffsetPoint and ArrangeRailwayHitSize getters return
                    // constants and do not read these fields.
                    m_arrangeRailwayHitSize = new Size(0, 0);
                    m_arrangeRailwayHitOffsetPoint = new Point(0, 0);

                    m_MerkerGleis1 = value;
                    if (m_PaintObjectLinksGleis1 != null)
                    {
                        // Each existing Gleis1 paint object receives OberleitungOff from
                        // MerkerTextObGleis1Exist. For example, "OB" or "OB XY" sets it to true,
                        // while "XY" sets it to false.
                        m_PaintObjectLinksGleis1.OberleitungOff = MerkerTextObGleis1Exist;
                    }
                    if (m_PaintObjectRechtsGleis1 != null)
                    {
                        m_PaintObjectRechtsGleis1.OberleitungOff = MerkerTextObGleis1Exist;
                    }
                    // Invalidates both this control and the layer control, because the paint
                    // objects drawn by the layer control depend on the new flag.
                    Invalidate();
                    // m_layerControl is dereferenced without a null check, so this setter needs
                    // the layer control to be assigned.
                    m_layerControl.Invalidate();
                }
            }
        }

        /// <summary>
        /// Merker Text Gleis 2 z.B. OL=Oberleitung fehlt (default = Leertext)
        /// </summary>
        [Browsable(true)]
        [Category("ESTWDesigner")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Description("Merker Text Gleis 2 z.B. OL=Oberleitung fehlt (default = Leertext)")]
        [DefaultValue("")]
        [ESTWBrowsable(true)]
        [DisplayName("Merker Gleis 2")]
        public string MerkerGleis2
        {
            // Same contract as MerkerGleis1, but for the second Gleis.
            get { return m_MerkerGleis2; }
            set
            {
                if (m_MerkerGleis2 != value)
                {
                    // Same zeroing of the arrange hit backing fields as in MerkerGleis1.
                    m_arrangeRailwayHitSize = new Size(0, 0);
                    m_arrangeRailwayHitOffsetPoint = new Point(0, 0);

                    m_MerkerGleis2 = value;
                    if (m_PaintObjectLinksGleis2 != null)
                    {
                        // Pushes the Gleis2 OberleitungOff state into both Gleis2 paint objects
                        // when they exist.
                        m_PaintObjectLinksGleis2.OberleitungOff = MerkerTextObGleis2Exist;
                    }
                    if (m_PaintObjectRechtsGleis2 != null)
                    {
                        m_PaintObjectRechtsGleis2.OberleitungOff = MerkerTextObGleis2Exist;
                    }
                    // Repaints this control and the layer control, because both show Gleis2 paint
                    // objects.
                    Invalidate();
                    m_layerControl.Invalidate();
                }
            }
        }

        /// <summary>
        /// Merker Text Gleis 1
        /// </summary>
        private string MerkerTextGleis1
        {
            // Removes the "OB" marker from the text so only the remaining words are shown. Null or
            // empty input is returned unchanged.
            get
            {
                string merkerText = MerkerGleis1;
                if (!String.IsNullOrEmpty(MerkerGleis1))
                {
                    // "OB " is removed before "OB" so that a marker followed by a space leaves no
                    // gap. Both Replace calls remove every occurrence, including ones inside
                    // longer words.
                    merkerText = MerkerGleis1.Replace("OB ", "");
                    merkerText = merkerText.Replace("OB", "");
                    // A trailing space is added only when something was removed and text remains.
                    // For example, "OB XY" becomes "XY" and then "XY ", while "OB" becomes "" with
                    // no space, and "XY" stays "XY".
                    if ((merkerText != MerkerGleis1) && (merkerText != ""))
                    {
                        merkerText += " ";
                    }
                }
                // Returns null when MerkerGleis1 is null.
                return merkerText;
            }
        }

        /// <summary>
        /// Merker Text Gleis 2
        /// </summary>
        private string MerkerTextGleis2
        {
            // Applies the same stripping as MerkerTextGleis1 to the second Gleis.
            get
            {
                string merkerText = MerkerGleis2;
                if (!String.IsNullOrEmpty(MerkerGleis2))
                {
                    // "OB " goes first so that its following space disappears along with it.
                    merkerText = MerkerGleis2.Replace("OB ", "");
                    merkerText = merkerText.Replace("OB", "");
                    // As for Gleis1, "OB XY" yields "XY " and a lone "OB" yields "".
                    if ((merkerText != MerkerGleis2) && (merkerText != ""))
                    {
                        merkerText += " ";
                    }
                }
                return merkerText;
            }
        }

        /// <summary>
        /// True, wenn im Merker Text Oberleitung vorkommt
        /// </summary>
        private bool MerkerTextObGleis1Exist
        {
            // True only when stripping changed the text, which means MerkerGleis1 contains "OB".
            // Null yields false, because both sides are null.
            get
            {
                // Any added trailing space also makes the strings differ, but that only happens
                // when "OB" was removed anyway, so the result is the same.
                return MerkerTextGleis1 != MerkerGleis1;
            }
        }

        /// <summary>
        /// True, wenn im Merker Text Oberleitung vorkommt
        /// </summary>
        private bool MerkerTextObGleis2Exist
        {
            get
            {
                // Yields false for null or for text without "OB", and true otherwise.
                return MerkerTextGleis2 != MerkerGleis2;
            }
        }

        /// <summary>
        /// Hit Area to switch to second control at "Ctrl" + Left mouse click
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsable(false)]
        [Browsable(false)]
        public override Point ArrangeRailwayHitOffsetPoint
        {
            // Returns a constant matching the constructor's arrange hit offset. The setter
            // discards assignments, so this property cannot be changed through it.
            get { return new Point(-14, -24); }
            set { }
        }

        /// <summary>
        /// zurücksetzen auf die Stellwerksgröße
        /// </summary>
        public override void ResetArrangeRailwayHitOffsetPoint()
        {
            // Assigns through the setter that ignores values, so it has no effect. The getter
            // already returns this default.
            ArrangeRailwayHitOffsetPoint = new Point(-14, -24); /* default value */
        }

        /// <summary> 
        /// GroundPosition ArrangeRailwayHitOffsetPoint. 
        /// </summary>
        public override Boolean ShouldSerializeArrangeRailwayHitOffsetPoint()
        {
            // The getter is constant at (-14,-24), so this comparison is always false and the
            // offset is never serialized.
            return ((ArrangeRailwayHitOffsetPoint.X != -14) || (ArrangeRailwayHitOffsetPoint.Y != -24));
        }

        /// <summary>
        /// Area to switch to second control at left mouse click without "Ctrl"
        /// </summary>
        [ESTWBrowsable(false)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Size ArrangeRailwayHitSize
        {
            // Constant 29x51 size, matching the constructor value. Assignments are discarded by
            // the empty setter.
            get { return new Size(29, 51); }
            set { }
        }

        /// <summary>
        /// zurücksetzen auf die Stellwerksgröße
        /// </summary>
        public override void ResetArrangeRailwayHitSize()
        {
            // Has no effect, because the setter ignores the value and the getter already yields
            // 29x51.
            ArrangeRailwayHitSize = new Size(29, 51); /* default value */
        }

        /// <summary>
        /// Serialization for ArrangeRailwayHitSize
        /// </summary>
        /// <returns></returns>
        public override Boolean ShouldSerializeArrangeRailwayHitSize()
        {
            // Always false, because ArrangeRailwayHitSize always returns 29x51.
            return ((ArrangeRailwayHitSize.Width != 29) || (ArrangeRailwayHitSize.Height != 51));
        }
        #endregion

        #region paint methods

        /// <summary>
        /// Gibt das Rechteck zurück, welches bei einem Refresh in den Ziel-Bildspeicher kopiert wird
        /// </summary>
        /// <returns>Rechteck</returns>
        public override System.Drawing.Rectangle GetInvalidateRectangle()
        {
            // Refresh, selection, grey area, border, overlay and text regions all return the same
            // cached bounding rectangle from GetRectangleTracks.
            return GetRectangleTracks;
        }

        /// <summary>
        /// Gibt das Rechteck zurück, in dem Selection-Rahmen gezeichnet werden müssen
        /// </summary>
        /// <returns>Rechteck</returns>
        public override System.Drawing.Rectangle GetRectangleSelectionGrids
        {
            get
            {
                // Selection frames use the shared track rectangle.
                return GetRectangleTracks;
            }
        }

        /// <summary>
        /// Gibt das Rechteck zurück, in dem der Tracktrenner/Nichtoberleitungsbereich gezeichnet wird
        /// </summary>
        /// <returns>Rechteck</returns>
        public override System.Drawing.Rectangle GetRectangleNoOberleitungGrey
        {
            get
            {
                // The grey area uses the same shared rectangle.
                return GetRectangleTracks;
            }
        }

        /// <summary>
        /// Gibt das Rechteck zurück, in dem gezeichnet werden muss, wenn das Element ausgewählt ist.
        /// </summary>
        /// <returns>Rechteck</returns>
        public override System.Drawing.Rectangle GetRectangleObjectSelectionBorderAndConnectionBlocks
        {
            get
            {
                // The selection border and connection blocks share the track rectangle.
                return GetRectangleTracks;
            }
        }

        /// <summary>
        /// Gibt das Rechteck zurück, in dem der Rahmen eines Overlays gezeichnet werden soll
        /// </summary>
        /// <returns>Rechteck</returns>
        public override System.Drawing.Rectangle GetRectangleOverlayBorders
        {
            get
            {
                // Overlay borders use the shared track rectangle.
                return GetRectangleTracks;
            }
        }

        /// <summary>
        /// Gibt das Rechteck zurück, in dem Texte angezeigt werden müssen
        /// </summary>
        /// <returns>Rechteck</returns>
        public override System.Drawing.Rectangle GetRectangleTexts
        {
            get
            {
                // Text regions share the same rectangle, which is consistent with the zero-size
                // text hit area set in the constructor.
                return GetRectangleTracks;
            }
        }

        /// <summary>
        /// Gibt das Rechteck zurück, welches bei einer Selektion im MouseDown-Bereich (keine leere Stelle)
        /// invalidiert wird; Die Zeichenroutine wird für dieses Element aufgerufen; Werte kleiner 0 werden nicht gezeichnet
        /// nur die SelectStateBrush wird bestimmt
        /// </summary>
        /// <returns>Rechteck</returns>
        public override System.Drawing.Rectangle GetRectangleTracks
        {
            // Computes the screen bounding box of the local box (-50,-45)..(50,100) after scale,
            // rotation and translation, then caches it in m_rectTrack.
            get
            {
                // A non-empty cached value is returned unchanged, so later changes to rotation,
                // scale or Location take effect only after m_rectTrack is emptied.
                if (!m_rectTrack.IsEmpty)
                {
                    return m_rectTrack;
                }
                // Stays empty when the layer control is disposed. Because an empty cache fails the
                // check above, the rectangle is recomputed on the next call.
                Rectangle rectBorders = new Rectangle(0, 0, 0, 0);
                if (!Layercontrol.IsDisposed)
                {   // wegen SourceControl in Testfenster
                    // The Graphics object is created only to get a Matrix. The matrix is reset
                    // next, so any transform it held does not matter.
                    Graphics g = Layercontrol.CreateGraphics();
                    Matrix myMatrix = g.Transform;
                    myMatrix.Reset();
                    // Translate is appended, while Rotate and Scale use the default prepend order.
                    // The net effect on a point is scale first, then rotate, then shift by
                    // RotationFixPoint.
                    myMatrix.Translate(RotationFixPoint.X, RotationFixPoint.Y, MatrixOrder.Append); //offset of origin with rotation
                    myMatrix.Rotate((float)RotationAngle);
                    myMatrix.Scale(ScaleFactor, ScaleFactor);
                    // Make a array of points.
                    Point[] points = {
                            new Point(-50, -45),
                            new Point(50, 100),
                            new Point(-50, 100),
                            new Point(50, -45)
                    };
                    // Transforms both diagonals of the local box. After rotation, any of the four
                    // corners can be an extreme, so all four are needed.
                    myMatrix.TransformPoints(points);
                    myMatrix.Dispose();
                    g.Dispose();
                    // Make a rectangle.
                    if (points[0].X <= points[1].X && points[0].Y <= points[1].Y)
                    {
                        // This branch applies when the first point is above and to the left of the
                        // second.
                        rectBorders = Rectangle.FromLTRB(points[0].X, points[0].Y, points[1].X, points[1].Y);
                    }
                    else if (points[0].X <= points[1].X && points[0].Y > points[1].Y)
                    {
                        // Here the first point is left of the second but lower, so the Y values
                        // are swapped.
                        rectBorders = Rectangle.FromLTRB(points[0].X, points[1].Y, points[1].X, points[0].Y);
                    }
                    else if (points[0].X > points[1].X && points[0].Y <= points[1].Y)
                    {
                        // Here the first point is right of the second but higher, so the X values
                        // are swapped.
                        rectBorders = Rectangle.FromLTRB(points[1].X, points[0].Y, points[0].X, points[1].Y);
                    }
                    else
                    {
                        // In the remaining case, both coordinates of the first point exceed those
                        // of the second, so both pairs are swapped.
                        rectBorders = Rectangle.FromLTRB(points[1].X, points[1].Y, points[0].X, points[0].Y);
                    }
                    // Make a rectangle.
                    Rectangle rectBorders2;
                    // Orders the other diagonal, from (-50,100) to (50,-45), in the same four-way
                    // way.
                    if (points[2].X <= points[3].X && points[2].Y <= points[3].Y)
                    {
                        // Used when point 2 is above and to the left of point 3.
                        rectBorders2 = Rectangle.FromLTRB(points[2].X, points[2].Y, points[3].X, points[3].Y);
                    }
                    else if (points[2].X <= points[3].X && points[2].Y > points[3].Y)
                    {
                        // Used when point 2 is left of point 3 but below it.
                        rectBorders2 = Rectangle.FromLTRB(points[2].X, points[3].Y, points[3].X, points[2].Y);
                    }
                    else if (points[2].X > points[3].X && points[2].Y <= points[3].Y)
                    {
                        // Used when point 2 is right of point 3 but above it.
                        rectBorders2 = Rectangle.FromLTRB(points[3].X, points[2].Y, points[2].X, points[3].Y);
                    }
                    else
                    {
                        // Used when point 2 is below and to the right of point 3.
                        rectBorders2 = Rectangle.FromLTRB(points[3].X, points[3].Y, points[2].X, points[2].Y);
                    }
                    // Add rechtangl2
                    rectBorders = Rectangle.Union(rectBorders, rectBorders2);
                    // Shifts from control-relative to layer coordinates by adding Location.
                    rectBorders.X = rectBorders.X + Location.X;
                    rectBorders.Y = rectBorders.Y + Location.Y;
                }
                // Caches even an empty result, but the IsEmpty check above means an empty value is
                // never served from the cache.
                m_rectTrack = rectBorders;
                return m_rectTrack;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        private void OnPaintShowOverlay(System.Windows.Forms.PaintEventArgs e)
        {
            // Each Gleis gets its outline only when its own overlay flag is set, and both use the
            // same overlay colour.
            Graphics g = e.Graphics;
            ClientServerInterfaces.ESTWStellwerk.EstwColor overlayColor = OverlayColor;
            if (ShowOverlayGleis1)
            {
                // The outline is drawn with a 1-unit pen.
                float dblWidthMax = 1;
                PaintOutlineGleis1(g, overlayColor, dblWidthMax);
            }
            if (ShowOverlayGleis2)
            {
                // Gleis2 uses the same 1-unit width.
                float dblWidthMax = 1;
                PaintOutlineGleis2(g, overlayColor, dblWidthMax);
            }
        }

        /// <summary>
        /// Draws two horizontal lines from x -52 to 51 at y -7 and y 7.5, in the element's local
        /// coordinates before any transform the Graphics carries.
        /// </summary>
        private void PaintOutlineGleis1(Graphics g, ClientServerInterfaces.ESTWStellwerk.EstwColor color, float lineWidth)
        {
            // Create points that define line
            PointF point14 = new PointF(-52, -7);
            // The lower line sits at y 7.5 and the upper one at y -7. Both fall inside the Gleis1
            // selection band of y -8.5..8.5.
            PointF point1 = new PointF(-52, 7.5f);
            PointF point44 = new PointF(51, -7);
            PointF point4 = new PointF(51, 7.5f);
            // untere Linie
            using (Pen myPen = new Pen((Color)color))
            {
                // Square caps extend each line by half the pen width past its end points.
                myPen.Width = lineWidth;
                myPen.EndCap = LineCap.Square;
                myPen.StartCap = LineCap.Square;
                using (GraphicsPath gp = new GraphicsPath())
                {
                    // Each line gets its own path, so the two are drawn as separate open lines
                    // rather than one connected shape.
                    gp.AddLines(new PointF[] { point1, point4 });
                    g.DrawPath(myPen, gp);
                }
                // obere Linie
                using (GraphicsPath gp = new GraphicsPath())
                {
                    gp.AddLines(new PointF[] { point14, point44 });
                    g.DrawPath(myPen, gp);
                }
            }
        }

        /// <summary>
        /// Uses the same shape as PaintOutlineGleis1, shifted 60 units down to y 53 and y 67.5 for
        /// the second Gleis.
        /// </summary>
        private void PaintOutlineGleis2(Graphics g, ClientServerInterfaces.ESTWStellwerk.EstwColor color, float lineWidth)
        {
            // Create points that define line
            PointF point11 = new PointF(-52, 53);
            // Both Gleis2 lines lie inside the Gleis2 selection band of y 51.5..68.5.
            PointF point1 = new PointF(-52, 67.5f);
            PointF point41 = new PointF(51, 53);
            PointF point4 = new PointF(51, 67.5f);
            // untere Linie
            using (Pen myPen = new Pen((Color)color))
            {
                // Pen setup matches Gleis1: the given width with square caps at both ends.
                myPen.Width = lineWidth;
                myPen.EndCap = LineCap.Square;
                myPen.StartCap = LineCap.Square;
                using (GraphicsPath gp = new GraphicsPath())
                {
                    // The lower and upper lines are drawn as separate paths, as for Gleis1.
                    gp.AddLines(new PointF[] { point1, point4 });
                    g.DrawPath(myPen, gp);
                }
                // obere Linie
                using (GraphicsPath gp = new GraphicsPath())
                {
                    gp.AddLines(new PointF[] { point11, point41 });
                    g.DrawPath(myPen, gp);
                }
            }
        }

        /// <summary>
        /// When ShowSelectState is set, fills the select-state bands. It then always copies the
        /// selection settings into every existing paint object, so they also clear when
        /// ShowSelectState is false.
        /// </summary>
        private void PaintSelectState(System.Windows.Forms.PaintEventArgs e, System.Drawing.Rectangle re)
        {
            Graphics g = e.Graphics;
            if (ShowSelectState)
            {
                //Schraffierung
                PointF point2 = new PointF(-14, -45);
                PointF point3 = new PointF(-14, 83);
                PointF point4 = new PointF(15, -45);
                PointF point44 = new PointF(15, 83);
                PointF[] curvePoints = { point2, point4, point44, point3 };
                // Each Gleis band spans x -52..52 and is 17 units tall: y -8.5..8.5 for Gleis1 and
                // y 51.5..68.5 for Gleis2. Each band encloses that Gleis's overlay lines.
                PointF pointlinksoben = new PointF(-52, -8.5f);
                PointF pointlinksunten = new PointF(-52, 8.5f);
                PointF pointrechtsoben = new PointF(52, -8.5f);
                PointF pointrechtsunten = new PointF(52, 8.5f);
                PointF pointlinksoben2 = new PointF(-52, 51.5f);
                PointF pointlinksunten2 = new PointF(-52, 68.5f);
                PointF pointrechtsoben2 = new PointF(52, 51.5f);
                PointF pointrechtsunten2 = new PointF(52, 68.5f);
                PointF[] curvePoints1 = { pointlinksoben, pointrechtsoben, pointrechtsunten, pointlinksunten };
                PointF[] curvePoints2 = { pointlinksoben2, pointrechtsoben2, pointrechtsunten2, pointlinksunten2 };
                // The three polygons go into separate paths so that each is filled on its own with
                // the same brush.
                using (GraphicsPath gp1 = new GraphicsPath())
                {
                    gp1.AddPolygon(curvePoints1);
                    using (GraphicsPath gp2 = new GraphicsPath())
                    {
                        gp2.AddPolygon(curvePoints2);
                        using (GraphicsPath gp3 = new GraphicsPath())
                        {
                            gp3.AddPolygon(curvePoints);
                            // A hatch brush alternates SelectStateColor with BackColor in a 50
                            // percent pattern, which leaves the background visible between the
                            // hatch pixels.
                            if ((SelectStateBrush == ClientServerInterfaces.ESTWStellwerk.SelectStateBrushType.Hatch) && (ShowSelectState == true))
                            {
                                using (HatchBrush myBrush = new HatchBrush(HatchStyle.Percent50, (Color)SelectStateColor, BackColor))
                                {
                                    g.FillPath(myBrush, gp3);
                                    g.FillPath(myBrush, gp1);
                                    g.FillPath(myBrush, gp2);
                                }
                            }
                            else
                            {
                                if (ShowSelectState)
                                {
                                    // Any brush type other than Hatch fills the three areas solid
                                    // in SelectStateColor.
                                    using (SolidBrush myBrush = new SolidBrush((Color)SelectStateColor))
                                    {
                                        g.FillPath(myBrush, gp3);
                                        g.FillPath(myBrush, gp1);
                                        g.FillPath(myBrush, gp2);
                                    }
                                }
                                else
                                {
                                    using (SolidBrush myBrush = new SolidBrush((Color)ClientServerInterfaces.ESTWStellwerk.EstwColor.GrayColor))
                                    {
                                        g.FillPath(myBrush, gp3);
                                        g.FillPath(myBrush, gp1);
                                        g.FillPath(myBrush, gp2);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // linkes Paintobject
            if (m_PaintObjectLinksGleis1 != null)
            {
                // Copies the element-wide selection flag, brush type and colours into the left
                // Gleis1 paint object.
                m_PaintObjectLinksGleis1.Selection = ShowSelectState;
                m_PaintObjectLinksGleis1.SelectStateBrush = SelectStateBrush;
                m_PaintObjectLinksGleis1.BackColor = BackColor;
                m_PaintObjectLinksGleis1.SelectStateColor = SelectStateColor;
            }
            // rechtes Paintobject
            if (m_PaintObjectRechtsGleis1 != null)
            {
                // The right Gleis1 paint object gets the same selection settings.
                m_PaintObjectRechtsGleis1.Selection = ShowSelectState;
                m_PaintObjectRechtsGleis1.SelectStateBrush = SelectStateBrush;
                m_PaintObjectRechtsGleis1.BackColor = BackColor;
                m_PaintObjectRechtsGleis1.SelectStateColor = SelectStateColor;
            }
            // linkes Paintobject
            if (m_PaintObjectLinksGleis2 != null)
            {
                // The left Gleis2 paint object gets the same selection settings.
                m_PaintObjectLinksGleis2.Selection = ShowSelectState;
                m_PaintObjectLinksGleis2.SelectStateBrush = SelectStateBrush;
                m_PaintObjectLinksGleis2.BackColor = BackColor;
                m_PaintObjectLinksGleis2.SelectStateColor = SelectStateColor;
            }
            // rechtes Paintobject
            if (m_PaintObjectRechtsGleis2 != null)
            {
                // The right Gleis2 paint object gets the same selection settings.
                m_PaintObjectRechtsGleis2.Selection = ShowSelectState;
                m_PaintObjectRechtsGleis2.SelectStateBrush = SelectStateBrush;
                m_PaintObjectRechtsGleis2.BackColor = BackColor;
                m_PaintObjectRechtsGleis2.SelectStateColor = SelectStateColor;
            }
        }

        /// <summary>
        /// Zeichenroutine für den Nicht-Oberleitungsbereich
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        public override void OnPaint_NoOberleitungGrey(object sender, System.Windows.Forms.PaintEventArgs eventArgs)
        {
            // Draws nothing itself. It only sets the colour, pen width and flags for each Gleis's
            // paint objects, and the pens exist just to carry the chosen width.
            ClientServerInterfaces.ESTWStellwerk.EstwColor farbeGleis1 = GetStrangFarbeGleis1();
            ClientServerInterfaces.ESTWStellwerk.EstwColor farbeGleis2 = GetStrangFarbeGleis2();
            using (Pen penGleis1 = new Pen((Color)farbeGleis1))
            {
                // A Gleis used by a complete or arrange route is drawn 5 wide, unless road
                // protection or Selbstblock is set, in which case it stays at 3.
                if ((UsedByCompleteRailwayGleis1 || UsedByArrangeRailwayGleis1) && !RoadProtectionGleis1 && !IsSelbstblockGleis1)
                {
                    penGleis1.Width = 5;
                }
                else
                {
                    penGleis1.Width = 3;
                }
                using (Pen penGleis2 = new Pen((Color)farbeGleis2))
                {
                    // The same width rule applies to Gleis2, based on its own flags.
                    if ((UsedByCompleteRailwayGleis2 || UsedByArrangeRailwayGleis2) && !RoadProtectionGleis2 && !IsSelbstblockGleis2)
                    {
                        penGleis2.Width = 5;
                    }
                    else
                    {
                        penGleis2.Width = 3;
                    }
                    if (m_PaintObjectLinksGleis1 != null)
                    {
                        // A solid selection on a Gleis not used by any route paints the strand
                        // black, so it stands out from the solid selection fill behind it.
                        if (ShowSelectState && SelectStateBrush == ClientServerInterfaces.ESTWStellwerk.SelectStateBrushType.Solid &&
                            UsedByCompleteRailwayGleis1 == false && UsedByArrangeRailwayGleis1 == false)
                        {
                            m_PaintObjectLinksGleis1.StrangFarbe = ClientServerInterfaces.ESTWStellwerk.EstwColor.BlackColor;
                        }
                        else
                        {
                            m_PaintObjectLinksGleis1.StrangFarbe = farbeGleis1;
                        }
                        // Only the pen width is read from the pen. The pen itself is disposed
                        // without drawing anything.
                        m_PaintObjectLinksGleis1.PenWidth = penGleis1.Width;
                        m_PaintObjectLinksGleis1.RoadProtection = RoadProtectionGleis1;
                        m_PaintObjectLinksGleis1.SelectStateBrush = SelectStateBrush;
                        m_PaintObjectLinksGleis1.ShowOverlay = ShowOverlayGleis1;
                        m_PaintObjectLinksGleis1.OverlayColor = OverlayColor;
                        m_PaintObjectLinksGleis1.ShowWeichenlaufkette = ShowWeichenlaufkette;
                        m_PaintObjectLinksGleis1.OberleitungOff = MerkerTextObGleis1Exist;
                        m_PaintObjectLinksGleis1.SupportGfm = SupportGfmGleis1;
                        // This overwrites the Selection value that PaintSelectState set from
                        // ShowSelectState with the per-Gleis flag. Whichever of the two methods
                        // runs last decides what the paint object sees.
                        m_PaintObjectLinksGleis1.Selection = ShowGleis1SelectState;
                        // With a DataProvider present, the Gfm symbol is hidden. Without one,
                        // ShowGfmSymbol keeps its previous value.
                        if (DataProvider != null)
                        {
                            m_PaintObjectLinksGleis1.ShowGfmSymbol = false;
                        }
                    }
                    if (m_PaintObjectRechtsGleis1 != null)
                    {
                        // Same black-strand rule as on the left side of Gleis1.
                        if (ShowSelectState && SelectStateBrush == ClientServerInterfaces.ESTWStellwerk.SelectStateBrushType.Solid &&
                            UsedByCompleteRailwayGleis1 == false && UsedByArrangeRailwayGleis1 == false)
                        {
                            m_PaintObjectRechtsGleis1.StrangFarbe = ClientServerInterfaces.ESTWStellwerk.EstwColor.BlackColor;
                        }
                        else
                        {
                            m_PaintObjectRechtsGleis1.StrangFarbe = farbeGleis1;
                        }
                        // The right Gleis1 paint object receives the same Gleis1 width and flags
                        // as the left one.
                        m_PaintObjectRechtsGleis1.PenWidth = penGleis1.Width;
                        m_PaintObjectRechtsGleis1.RoadProtection = RoadProtectionGleis1;
                        m_PaintObjectRechtsGleis1.SelectStateBrush = SelectStateBrush;
                        m_PaintObjectRechtsGleis1.ShowOverlay = ShowOverlayGleis1;
                        m_PaintObjectRechtsGleis1.OverlayColor = OverlayColor;
                        m_PaintObjectRechtsGleis1.ShowWeichenlaufkette = ShowWeichenlaufkette;
                        m_PaintObjectRechtsGleis1.OberleitungOff = MerkerTextObGleis1Exist;
                        m_PaintObjectRechtsGleis1.SupportGfm = SupportGfmGleis1;
                        // Per-Gleis selection here replaces the element-wide value set in
                        // PaintSelectState.
                        m_PaintObjectRechtsGleis1.Selection = ShowGleis1SelectState;
                        // Hides the Gfm symbol only when a DataProvider is present.
                        if (DataProvider != null)
                        {
                            m_PaintObjectRechtsGleis1.ShowGfmSymbol = false;
                        }
                    }
                    if (m_PaintObjectLinksGleis2 != null)
                    {
                        // The Gleis2 check uses the Gleis2 route flags, so each Gleis decides its
                        // black strand on its own.
                        if (ShowSelectState && SelectStateBrush == ClientServerInterfaces.ESTWStellwerk.SelectStateBrushType.Solid &&
                            UsedByCompleteRailwayGleis2 == false && UsedByArrangeRailwayGleis2 == false)
                        {
                            m_PaintObjectLinksGleis2.StrangFarbe = ClientServerInterfaces.ESTWStellwerk.EstwColor.BlackColor;
                        }
                        else
                        {
                            m_PaintObjectLinksGleis2.StrangFarbe = farbeGleis2;
                        }
                        // Gleis2 paint objects take their width, road protection, overlay,
                        // OberleitungOff and Gfm settings from the Gleis2 fields.
                        m_PaintObjectLinksGleis2.PenWidth = penGleis2.Width;
                        m_PaintObjectLinksGleis2.RoadProtection = RoadProtectionGleis2;
                        m_PaintObjectLinksGleis2.SelectStateBrush = SelectStateBrush;
                        m_PaintObjectLinksGleis2.ShowOverlay = ShowOverlayGleis2;
                        m_PaintObjectLinksGleis2.OverlayColor = OverlayColor;
                        m_PaintObjectLinksGleis2.ShowWeichenlaufkette = ShowWeichenlaufkette;
                        m_PaintObjectLinksGleis2.OberleitungOff = MerkerTextObGleis2Exist;
                        m_PaintObjectLinksGleis2.SupportGfm = SupportGfmGleis2;
                        // ShowGleis2SelectState controls selection on the Gleis2 paint objects.
                        m_PaintObjectLinksGleis2.Selection = ShowGleis2SelectState;
                        if (DataProvider != null)
                        {
                            // Leaves ShowGfmSymbol untouched when there is no DataProvider.
                            m_PaintObjectLinksGleis2.ShowGfmSymbol = false;
                        }
                    }
                    if (m_PaintObjectRechtsGleis2 != null)
                    {
                        // Same black-strand rule for the right Gleis2 paint object.
                        if (ShowSelectState && SelectStateBrush == ClientServerInterfaces.ESTWStellwerk.SelectStateBrushType.Solid &&
                            UsedByCompleteRailwayGleis2 == false && UsedByArrangeRailwayGleis2 == false)
                        {
                            m_PaintObjectRechtsGleis2.StrangFarbe = ClientServerInterfaces.ESTWStellwerk.EstwColor.BlackColor;
                        }
                        else
                        {
                            m_PaintObjectRechtsGleis2.StrangFarbe = farbeGleis2;
                        }
                        // The right Gleis2 paint object receives the same Gleis2 width and flags
                        // as the left one.
                        m_PaintObjectRechtsGleis2.PenWidth = penGleis2.Width;
                        m_PaintObjectRechtsGleis2.RoadProtection = RoadProtectionGleis2;
                        m_PaintObjectRechtsGleis2.SelectStateBrush = SelectStateBrush;
                        m_PaintObjectRechtsGleis2.ShowOverlay = ShowOverlayGleis2;
                        m_PaintObjectRechtsGleis2.OverlayColor = OverlayColor;
                        m_PaintObjectRechtsGleis2.ShowWeichenlaufkette = ShowWeichenlaufkette;
                        m_PaintObjectRechtsGleis2.OberleitungOff = MerkerTextObGleis2Exist;
                        m_PaintObjectRechtsGleis2.SupportGfm = SupportGfmGleis2;
                        // The per-Gleis2 selection flag replaces the element-wide value here as
                        // well.
                        m_PaintObjectRechtsGleis2.Selection = ShowGleis2SelectState;
                        if (DataProvider != null)
                        {
                            // Gfm symbol hiding is tied to the presence of a DataProvider, as for
                            // the other three paint objects.
                            m_PaintObjectRechtsGleis2.ShowGfmSymbol = false;
                        }
                    }
                }
            }
        }
        #endregion
    }
}
