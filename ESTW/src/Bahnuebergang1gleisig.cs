using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Design;

using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace ESTW
{
    /// <summary>
    /// Bahnübergang 1 gleisig
    /// </summary>
    [DesignTimeVisible(true)]
    [Description("Bahnuebergang 1 gleisig")]
    [Category("Appearance")]
    [Designer(typeof(UiBaseDesigner))]
    public sealed class Bahnuebergang1Gleisig : UiBase, IBahnuebergang1Gleisig
    {
        /// <summary>
        /// m_bTextBlinking
        /// </summary>
        private bool m_bTextBlinking = false;

        /// <summary>
        /// m_BlinkEventHandler
        /// </summary>
        private BlinkEventHandler m_BlinkEventHandler = null;

        /// <summary>
        /// m_bSymbolBlinking
        /// </summary>
        private bool m_bSymbolBlinking = false;

        /// <summary>
        /// m_bBlinkState
        /// </summary>
        private bool m_bBlinkState = true;

        /// <summary>
        /// m_bRoadProtection
        /// </summary>
        private bool m_bRoadProtection = false;

        /// <summary>
        /// m_bShowHitAreas
        /// </summary>
        private bool m_bShowHitAreas = false;

        /// <summary>
        /// m_bueState
        /// </summary>
        private BueState m_bueState = BueState.Aus;

        /// <summary>
        /// m_menu
        /// </summary>
        private readonly ContextMenuStrip m_menu;

        /// <summary>
        /// m_ActualBueEinschaltgrund
        /// </summary>
        private BueEinschaltgrund m_ActualBueEinschaltgrund = BueEinschaltgrund.Aus;

        /// <summary>
        /// m_bBueUeberwachung
        /// </summary>
        private bool m_bBueUeberwachung = true;

        /// <summary>
        /// m_bSupportGfm
        /// </summary>
        private bool m_bSupportGfm = true;

        /// <summary>
        /// m_bOccupyStatus
        /// </summary>
        private bool m_bOccupyStatus = false;

        /// <summary>
        /// m_bUsedByCompleteRailway
        /// </summary>
        private bool m_bUsedByCompleteRailway = false;

        /// <summary>
        /// m_bUsedByArrangeRailway
        /// </summary>
        private bool m_bUsedByArrangeRailway = false;

        /// <summary>
        /// m_PaintObjectLinks
        /// </summary>
        private LayerControl.PaintObject m_PaintObjectLinks = null;

        /// <summary>
        /// m_PaintObjectRechts
        /// </summary>
        private LayerControl.PaintObject m_PaintObjectRechts = null;

        /// <summary>
        /// m_bueType1Nach2
        /// </summary>
        private BueType m_bueType1Nach2 = BueType.HP;

        /// <summary>
        /// m_bueType2Nach1
        /// </summary>
        private BueType m_bueType2Nach1 = BueType.HP;

        /// <summary>
        /// m_bIsSelbstblock
        /// </summary>
        private bool m_bIsSelbstblock = false;

        /// <summary>
        /// m_BueType
        /// </summary>
        private BueType m_BueType = BueType.HP;

        /// <summary>
        /// m_bDauerEinschaltung
        /// </summary>
        private bool m_bDauerEinschaltung = false;

        /// <summary>
        /// m_bShowWeichenlaufkette
        /// </summary>
        private bool m_bShowWeichenlaufkette = false;

        /// <summary>
        /// m_SchrankenTyp
        /// </summary>
        private SchrankenType m_SchrankenTyp = SchrankenType.Vollschranken;

        /// <summary>
        /// m_bAutomatiksperre
        /// </summary>
        private bool m_bAutomatiksperre = false;

        /// <summary>
        /// m_kmText
        /// </summary>
        private string m_kmText = "km 000,000";

        /// <summary>
        /// m_bHilfsfreimeldung
        /// </summary>
        private bool m_bHilfsfreimeldung = false;

        /// <summary>
        /// m_bFahrstrassenKontextMenueGleis1
        /// </summary>
        private bool m_bFahrstrassenKontextMenueGleis1 = false;

        /// <summary>
        /// m_bAusschaltstörung
        /// </summary>
        private bool m_bAusschaltstörung = false;

        /// <summary>
        /// m_bShowGleisSelectState
        /// </summary>
        private bool m_bShowGleisSelectState = false;

        /// <summary>
        /// m_MerkerGleis1
        /// </summary>
        private string m_MerkerGleis1;

        /// <summary>
        /// Constructor
        /// </summary>
        public Bahnuebergang1Gleisig()
        {
            // InitializeComponent only hooks MouseDown, so it has to run before any click arrives.
            // The assignments that follow seed the base overlay, selection and hit geometry. The
            // symbol and text hit areas start at zero size, which lets OnPaint_Texts fill in the
            // text hit area once it knows the label box.
            InitializeComponent();
            // The overlay and select-state box starts at (-50,-45) with size 100x85, so it covers
            // x -50..50 and y -45..40. The overriding getters further down return the same values,
            // so field and property agree.
            this.m_overlayOffsetPoint = new Point(-50, -45);
            this.m_overlaySize = new Size(100, 85);
            this.m_selectStateOffsetPoint = new Point(-50, -45);
            this.m_selectStateSize = new Size(100, 85);
            this.m_overlayColor = EstwColor.CompleteRailway;
            this.m_symbolHitOffsetPoint = new Point(0, 0);
            this.m_symbolHitSize = new Size(0, 0);
            this.m_textHitOffsetPoint = new Point(0, 0);
            this.m_textHitSize = new Size(0, 0);
            // The arrange-railway hit box at (-14,-24) with size 29x51 covers x -14..15 and y
            // -24..27 around the crossing gap. MouseDown reads this field rather than the
            // property, so once the MerkerGleis1 or KmText setters zero it, the area no longer
            // catches clicks, even though the property keeps reporting the constants.
            this.m_arrangeRailwayHitOffsetPoint = new Point(-14, -24);
            this.m_arrangeRailwayHitSize = new Size(29, 51);
            // One menu instance serves both context menus. ShowContextMenueGleis and
            // ShowContextMenueBue clear its items before each build.
            m_menu = new ContextMenuStrip();
        }

        /// <summary>
        /// Free Merker text for the track. A value containing "OB" makes MerkerTextObGleis1Exist
        /// true, which sets OberleitungOff on both connection paint objects and makes
        /// OnPaint_SelectionGrids fill the track band even when the track is not selected.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue("")]
        [Category("ESTWDesigner")]
        [Description("Merker Text z.B. OL=Oberleitung fehlt (default = Leertext)")]
        [DisplayName("Merker")]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        public string MerkerGleis1
        {
            get { return m_MerkerGleis1; }
            set
            {
                // Only a real change acts, so assigning the same text neither resets the hit area
                // nor repaints.
                if (m_MerkerGleis1 != value)
                {
                    // Zeroing the arrange hit field empties hitAreaRailwayMerker in MouseDown.
                    // After that, only the fixed track rectangle textGleis routes clicks to the
                    // track menu, and nothing in this setter restores the field.
                    m_arrangeRailwayHitSize = new Size(0, 0);
                    m_arrangeRailwayHitOffsetPoint = new Point(0, 0);
                    m_MerkerGleis1 = value;
                    // The connection paint objects exist only after the DataProvider setter has
                    // built them, hence the null checks. They are painted separately from this
                    // control, so the overhead-line flag has to be pushed into each one.
                    if (m_PaintObjectLinks != null)
                    {
                        m_PaintObjectLinks.OberleitungOff = this.MerkerTextObGleis1Exist;
                    }
                    if (m_PaintObjectRechts != null)
                    {
                        m_PaintObjectRechts.OberleitungOff = this.MerkerTextObGleis1Exist;
                    }
                    // Both this control and the layer control are invalidated, because the
                    // connection paths are painted through the layer control rather than by this
                    // control.
                    this.Invalidate();
                    m_layerControl.Invalidate();
                }
            }
        }

        /// <summary>
        /// MerkerTextObGleisExist
        /// </summary>
        private bool MerkerTextObGleis1Exist
        {
            get
            {
                // Compares the stripped text with the raw Merker, so the result is true exactly
                // when the Merker contains "OB" somewhere. Examples: "OB LF" strips to "LF " and
                // differs, so true; "LF" stays "LF", so false; null stays null, so false.
                return MerkerTextGleis1 != MerkerGleis1;
            }
        }

        /// <summary>
        /// MerkerTextGleis
        /// </summary>
        private string MerkerTextGleis1
        {
            get
            {
                // Starts from the raw Merker, so null and empty strings pass through unchanged.
                string text = MerkerGleis1;
                if (!string.IsNullOrEmpty(MerkerGleis1))
                {
                    // Replace removes every occurrence: first "OB " together with its space, then
                    // any remaining "OB", even inside a word. For example, "KOBL" becomes "KL".
                    text = MerkerGleis1.Replace("OB ", "");
                    text = text.Replace("OB", "");
                    // A trailing space is added only when something was removed and text remains.
                    // Traces: "OB LF" gives "LF", then "LF "; "OB" gives "" and stays empty; "LF"
                    // is unchanged and gets no space.
                    if ((text != MerkerGleis1) && (text != ""))
                    {
                        text = text + " ";
                    }
                }
                return text;
            }
        }

        /// <summary>
        /// ArrangeHit Position
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsable(false)]
        public override Point ArrangeRailwayHitOffsetPoint
        {
            // The getter returns the constant and ignores m_arrangeRailwayHitOffsetPoint; the
            // setter drops any assigned value, so designer edits have no effect on what this
            // property reports.
            get
            {
                return new Point(-14, -24);
            }
            set
            {
            }
        }

        /// <summary>
        /// ResettArrangeRailwayHitOffsetPoint
        /// </summary>
        public override void ResetArrangeRailwayHitOffsetPoint()
        {
            // Assigns through the property, whose setter discards the value, so the call leaves
            // the state as it was.
            ArrangeRailwayHitOffsetPoint = new Point(-14, -24);
        }

        /// <summary>
        /// ShouldSerializeArrangeRailwayHitOffsetPoint
        /// </summary>
        /// <returns></returns>
        public override bool ShouldSerializeArrangeRailwayHitOffsetPoint()
        {
            // The getter always returns (-14,-24), so this comparison is always false.
            return !ArrangeRailwayHitOffsetPoint.Equals(new Point(-14, -24));
        }

        /// <summary>
        /// ArrangeHit Size
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsable(false)]
        [Browsable(false)]
        public override Size ArrangeRailwayHitSize
        {
            get
            {
                // Fixed size 29x51. As with the offset, the setter below discards assignments.
                return new Size(29, 51);
            }
            set
            {
            }
        }

        /// <summary>
        /// ResetArrangeRailwayHitSize
        /// </summary>
        public override void ResetArrangeRailwayHitSize()
        {
            // Goes through the discarding setter, so the call has no effect.
            ArrangeRailwayHitSize = new Size(29, 51);
        }

        /// <summary>
        /// ShouldSerializeArrangeRailwayHitSize
        /// </summary>
        /// <returns></returns>
        public override bool ShouldSerializeArrangeRailwayHitSize()
        {
            // The getter always returns 29x51, so this is always false.
            return !ArrangeRailwayHitSize.Equals(new Size(29, 51));
        }

        /// <summary>
        /// The repaint area is the cached track rectangle, so whatever GetRectangleTracks computes
        /// also bounds invalidation.
        /// </summary>
        public override Rectangle GetInvalidateRectangle() { return this.GetRectangleTracks; }

        /// <summary>
        /// GetRectangleSelectionGrids
        /// </summary>
        public override Rectangle GetRectangleSelectionGrids
        {
            // Selection grids share the track bounds, so a selection fill outside the select-state
            // box is not covered by it.
            get { return this.GetRectangleTracks; }
        }

        /// <summary>
        /// GetRectangleNo_OberleitungGrey
        /// </summary>
        public override Rectangle GetRectangleNoOberleitungGrey
        {
            // Same bounds as the tracks.
            get { return this.GetRectangleTracks; }
        }

        /// <summary>
        /// GetRectangle_ObjektSelektionsrahmenUnd_Verbindungsbloecke
        /// </summary>
        public override Rectangle GetRectangleObjectSelectionBorderAndConnectionBlocks
        {
            // Same bounds as the tracks.
            get { return this.GetRectangleTracks; }
        }

        /// <summary>
        /// GetRectangle_ColorOverlayBorders
        /// </summary>
        public override Rectangle GetRectangleOverlayBorders
        {
            // Same bounds as the tracks; the outline of PaintOutline at x -52..51 lies inside them
            // for the unrotated symbol.
            get { return this.GetRectangleTracks; }
        }

        /// <summary>
        /// GetRectangle_Texts
        /// </summary>
        public override Rectangle GetRectangleTexts
        {
            // Labels share the track bounds. The label box reaches up to y -48 at the top, which
            // is outside the select-state box that starts at y -45.
            get { return this.GetRectangleTracks; }
        }

        /// <summary>
        /// Gets the rectangle tracks.
        /// </summary>
        /// <value>
        /// The rectangle tracks.
        /// </value>
        public override Rectangle GetRectangleTracks
        {
            get
            {
                // Returns the cached rectangle once one has been computed. An empty result, as
                // when the layer control is disposed and rectSum stays (0,0,0,0), does not count
                // as cached because IsEmpty is true for it, so the next call tries again.
                if (!this.m_rectTrack.IsEmpty) return this.m_rectTrack;

                // Create the zero rectangle
                Rectangle rectSum = new Rectangle(0, 0, 0, 0);

                // inform layer control to paint and calculate offsets first
                if (!this.Layercontrol.IsDisposed)
                {
                    // The Graphics object is used only to build the same rotation, translation and
                    // scaling as the paint passes, and it is disposed as soon as its transform has
                    // been read.
                    Graphics g = this.Layercontrol.CreateGraphics();
                    // Unlike the paint passes, this translation leaves out Location; Location is
                    // added at the end, so the result lands in layer control coordinates.
                    g.ResetTransform(); g.TranslateTransform(this.RotationFixPoint.X, this.RotationFixPoint.Y); g.RotateTransform(this.RotationAngle);
                    g.ScaleTransform(this.ScaleFactor, this.ScaleFactor);

                    // Drehen
                    System.Drawing.Drawing2D.Matrix matx = g.Transform;
                    // These are the corners of the select-state box x -50..50, y -45..40. Entries
                    // 0 and 1 form one diagonal, entries 2 and 3 the other. After rotation, either
                    // diagonal may point in any direction.
                    System.Drawing.Point[] aPointDiag = { new System.Drawing.Point(-50, -45), new System.Drawing.Point(50, 40), new System.Drawing.Point(-50, 40), new System.Drawing.Point(50, -45) };
                    matx.TransformPoints(aPointDiag);
                    matx.Dispose();
                    g.Dispose();
                    // Größe wird durch die unterschiedlichen Drehwinkel bestimmt.
                    Rectangle rectBueDiagLinks;
                    // The four branches order the two corners so that FromLTRB gets left <= right
                    // and top <= bottom. Trace with RotationFixPoint (0,0), angle 180 and scale 1:
                    // (-50,-45) maps to (50,45) and (50,40) maps to (-50,-40). Entry 0 has both
                    // the larger X and the larger Y, so the last branch builds
                    // FromLTRB(-50,-40,50,45).
                    if (aPointDiag[0].X <= aPointDiag[1].X && aPointDiag[0].Y <= aPointDiag[1].Y)
                    {
                        rectBueDiagLinks = Rectangle.FromLTRB(aPointDiag[0].X, aPointDiag[0].Y, aPointDiag[1].X, aPointDiag[1].Y);
                    }
                    else if (aPointDiag[0].X <= aPointDiag[1].X && aPointDiag[0].Y > aPointDiag[1].Y)
                    {
                        rectBueDiagLinks = Rectangle.FromLTRB(aPointDiag[0].X, aPointDiag[1].Y, aPointDiag[1].X, aPointDiag[0].Y);
                    }
                    else if (aPointDiag[0].X > aPointDiag[1].X && aPointDiag[0].Y <= aPointDiag[1].Y)
                    {
                        rectBueDiagLinks = Rectangle.FromLTRB(aPointDiag[1].X, aPointDiag[0].Y, aPointDiag[0].X, aPointDiag[1].Y);
                    }
                    else
                    {
                        rectBueDiagLinks = Rectangle.FromLTRB(aPointDiag[1].X, aPointDiag[1].Y, aPointDiag[0].X, aPointDiag[0].Y);
                    }

                    // The same ordering is applied to the second diagonal, whose corners (-50,40)
                    // and (50,-45) are the two not used by the first.
                    Rectangle rectBueDiagRechts;
                    if (aPointDiag[2].X <= aPointDiag[3].X && aPointDiag[2].Y <= aPointDiag[3].Y)
                    {
                        rectBueDiagRechts = Rectangle.FromLTRB(aPointDiag[2].X, aPointDiag[2].Y, aPointDiag[3].X, aPointDiag[3].Y);
                    }
                    else if (aPointDiag[2].X <= aPointDiag[3].X && aPointDiag[2].Y > aPointDiag[3].Y)
                    {
                        rectBueDiagRechts = Rectangle.FromLTRB(aPointDiag[2].X, aPointDiag[3].Y, aPointDiag[3].X, aPointDiag[2].Y);
                    }
                    else if (aPointDiag[2].X > aPointDiag[3].X && aPointDiag[2].Y <= aPointDiag[3].Y)
                    {
                        rectBueDiagRechts = Rectangle.FromLTRB(aPointDiag[3].X, aPointDiag[2].Y, aPointDiag[2].X, aPointDiag[3].Y);
                    }
                    else
                    {
                        rectBueDiagRechts = Rectangle.FromLTRB(aPointDiag[3].X, aPointDiag[3].Y, aPointDiag[2].X, aPointDiag[2].Y);
                    }

                    // Each diagonal's box spans its own two corners, so the union spans all four
                    // rotated corners. That union is the axis-aligned bounding box of the rotated
                    // symbol box.
                    rectSum = Rectangle.Union(rectBueDiagLinks, rectBueDiagRechts);

                    // Shifts the box from RotationFixPoint space into layer control coordinates by
                    // adding the control's Location.
                    rectSum.X += Location.X;
                    rectSum.Y += Location.Y;
                }

                // inform lower controls to paint themself
                this.m_rectTrack = rectSum;
                // Stores the result for all the rectangle getters that delegate to this one;
                // nothing in this method clears the cache.
                return this.m_rectTrack;
            }
        }

        /// <summary>
        /// OnPaintShowOverlay
        /// </summary>
        /// <param name="e"></param>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        private void OnPaintShowOverlay(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // Draws on the Graphics as passed in, without setting any transform of its own.
            EstwColor Overlay_Color = this.OverlayColor;
            // Overlay Color RECHTECK

            if (this.ShowOverlay)
            {
                // The outline appears only while ShowOverlay is set, one unit wide.
                this.PaintOutline(g, Overlay_Color, 1);
            }
        }

        /// <summary>
        /// PaintOutline
        /// </summary>
        /// <param name="g"></param>
        /// <param name="color"></param>
        /// <param name="lineWidth"></param>
        private void PaintOutline(Graphics g, ESTW.ClientServerInterfaces.ESTWStellwerk.EstwColor color, float lineWidth)
        {
            // The outline is two horizontal lines framing the track at y -7 and y 7.5, running
            // from x -52 to 51, slightly beyond the track ends at -51 and 50.
            PointF Bue_UnteneBegrenzungLinks = new PointF(-52, -7);
            PointF Bue_OberneBegrenzungLinks = new PointF(-52, 7.5F);
            PointF Bue_UnteneBegrenzungRechts = new PointF(51, -7);
            PointF Bue_OberneBegrenzungRechts = new PointF(51, 7.5F);

            using (Pen pen = new Pen(color))
            {
                pen.Width = lineWidth;
                // Square caps extend each line by half the pen width past its end points.
                pen.EndCap = System.Drawing.Drawing2D.LineCap.Square;
                pen.StartCap = System.Drawing.Drawing2D.LineCap.Square;
                using (System.Drawing.Drawing2D.GraphicsPath GleisPathObenlinks = new System.Drawing.Drawing2D.GraphicsPath())
                {
                    PointF[] GleiskoordinatenObenlinks = { Bue_OberneBegrenzungLinks, Bue_OberneBegrenzungRechts };
                    GleisPathObenlinks.AddLines(GleiskoordinatenObenlinks);
                    g.DrawPath(pen, GleisPathObenlinks);
                }

                using (System.Drawing.Drawing2D.GraphicsPath GleisPathuntenlinks = new System.Drawing.Drawing2D.GraphicsPath())
                {
                    PointF[] GleiskoordinatenUntenlinks = { Bue_UnteneBegrenzungLinks, Bue_UnteneBegrenzungRechts };
                    GleisPathuntenlinks.AddLines(GleiskoordinatenUntenlinks);
                    g.DrawPath(pen, GleisPathuntenlinks);
                }
            }
        }

        /// <summary>
        /// PaintSelectState
        /// </summary>
        /// <param name="e"></param>
        /// <param name="re"></param>
        private void PaintSelectState(PaintEventArgs e, Rectangle re)
        {
            // Fills a cross-shaped selection: a vertical band over the crossing and a horizontal
            // band along the track. It then copies the selection look into the connection paint
            // objects.
            Graphics g = e.Graphics;

            // Farbe: für das Füllen der Gleise
            if (this.ShowSelectState)
            {
                // Inneres Rechteck
                PointF BueDiagInnContLinks = new PointF(-14, -45);
                // The inner polygon spans x -14..15 and y -45..27; the frame polygon below spans x
                // -52..52 and y -8.5..8.5. Both point lists walk the corners in order (top-left,
                // top-right, bottom-right, bottom-left), so neither polygon crosses itself.
                PointF BueDiagInnConbLinks = new PointF(-14, 27);
                PointF BueDiagInnConbRechts = new PointF(15, -45);
                PointF BueDiagInnContRechts = new PointF(15, 27);
                PointF[] aSelektionsBueDiagInnLinks = { BueDiagInnContLinks, BueDiagInnConbRechts, BueDiagInnContRechts, BueDiagInnConbLinks };
                // Rahmen
                PointF BueDiagRamContLinks = new PointF(-52, -8.5F);
                PointF BueDiagRamConbLinks = new PointF(-52, 8.5F);
                PointF BueDiagRamConbRechts = new PointF(52, -8.5F);
                PointF BueDiagRamContRechts = new PointF(52, 8.5F);
                PointF[] GleisRahmenSelektionLinks = { BueDiagRamContLinks, BueDiagRamConbRechts, BueDiagRamContRechts, BueDiagRamConbLinks };

                using (System.Drawing.Drawing2D.GraphicsPath BueDiagPathRahmenLinks = new System.Drawing.Drawing2D.GraphicsPath())
                {
                    BueDiagPathRahmenLinks.AddPolygon(GleisRahmenSelektionLinks);
                    using (System.Drawing.Drawing2D.GraphicsPath BueDiagPathInhaltLinks = new System.Drawing.Drawing2D.GraphicsPath())
                    {
                        BueDiagPathInhaltLinks.AddPolygon(aSelektionsBueDiagInnLinks);
                        // Hatch mixes SelectStateColor and BackColor at 50 percent; otherwise the
                        // solid SelectStateColor is used. Both bands are filled with the same
                        // brush.
                        if ((this.SelectStateBrush == SelectStateBrushType.Hatch) && this.ShowSelectState)
                        {
                            using (System.Drawing.Drawing2D.HatchBrush BackBrush = new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.Percent50, this.SelectStateColor, this.BackColor))
                            {
                                // Gleise füllen
                                g.FillPath(BackBrush, BueDiagPathInhaltLinks);
                                // Gleisrahmen Füllen
                                g.FillPath(BackBrush, BueDiagPathRahmenLinks);
                            }
                        }
                        else
                        {
                            if (this.ShowSelectState)
                            {
                                using (System.Drawing.SolidBrush BackBrush = new System.Drawing.SolidBrush(this.SelectStateColor))
                                {
                                    // Gleise füllen
                                    g.FillPath(BackBrush, BueDiagPathInhaltLinks);
                                    // Gleisrahmen Füllen
                                    g.FillPath(BackBrush, BueDiagPathRahmenLinks);
                                }
                            }
                            else
                            {
                                using (System.Drawing.SolidBrush BackBrush = new System.Drawing.SolidBrush(EstwColor.GrayColor))
                                {
                                    // Gleise füllen
                                    g.FillPath(BackBrush, BueDiagPathInhaltLinks);
                                    // Gleisrahmen Füllen
                                    g.FillPath(BackBrush, BueDiagPathRahmenLinks);
                                }
                            }
                        }
                    }
                }
            }

            // This forwarding runs whether or not ShowSelectState is set, so the connection paths
            // also drop their selection when it is cleared.
            if (this.m_PaintObjectLinks != null)
            {
                this.m_PaintObjectLinks.Selection = this.ShowSelectState;
                this.m_PaintObjectLinks.SelectStateBrush = this.SelectStateBrush;
                this.m_PaintObjectLinks.BackColor = this.BackColor;
                this.m_PaintObjectLinks.SelectStateColor = this.SelectStateColor;
            }

            if (this.m_PaintObjectRechts != null)
            {
                this.m_PaintObjectRechts.Selection = this.ShowSelectState;
                this.m_PaintObjectRechts.SelectStateBrush = this.SelectStateBrush;
                this.m_PaintObjectRechts.BackColor = this.BackColor;
                this.m_PaintObjectRechts.SelectStateColor = this.SelectStateColor;
            }
        }


        /// <summary>
        /// OnPaint_NoOberleitungGrey
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        public override void OnPaint_NoOberleitungGrey(object sender, PaintEventArgs eventArgs)
        {
            // Draws nothing itself. It only refreshes the connection paint objects with the
            // current track color, width and flags, so they match the symbol when the layer
            // control paints them. The pen serves only to hold the chosen width.
            EstwColor c = this.GetStrangFarbe();
            using (Pen p = new Pen(c))
            {
                // Width 5 marks a crossing in a train or shunting route that has neither
                // RoadProtection nor IsSelbstblock set; every other case gets width 3.
                if ((this.UsedByCompleteRailway || this.UsedByArrangeRailway) && !this.RoadProtection && !this.IsSelbstblock)
                {
                    p.Width = 5;
                }
                else
                {
                    p.Width = 3;
                }
                if (this.m_PaintObjectLinks != null)
                {
                    // While the solid selection is shown on an unrouted crossing, the segments
                    // draw black, matching the black position and clearance indicators.
                    if (this.ShowSelectState && this.SelectStateBrush == SelectStateBrushType.Solid
                        && (!this.UsedByCompleteRailway && !this.UsedByArrangeRailway)
                       )
                    {
                        this.m_PaintObjectLinks.StrangFarbe = EstwColor.BlackColor;
                    }
                    else
                    {
                        // Outside the solid-selection case, the connection paths take the same
                        // color as the stubs drawn in OnPaint_Tracks.
                        this.m_PaintObjectLinks.StrangFarbe = c;
                    }
                    this.m_PaintObjectLinks.PenWidth = p.Width;
                    this.m_PaintObjectLinks.RoadProtection = this.RoadProtection;
                    this.m_PaintObjectLinks.SelectStateBrush = this.SelectStateBrush;
                    this.m_PaintObjectLinks.ShowOverlay = this.ShowOverlay;
                    this.m_PaintObjectLinks.OverlayColor = this.OverlayColor;
                    this.m_PaintObjectLinks.ShowWeichenlaufkette = this.ShowWeichenlaufkette;
                    // The overhead-line flag follows the Merker: it is true when the Merker
                    // contains "OB".
                    this.m_PaintObjectLinks.OberleitungOff = this.MerkerTextObGleis1Exist;
                    this.m_PaintObjectLinks.SupportGfm = this.SupportGfm;
                    this.m_PaintObjectLinks.Selection = this.ShowSelectState;
                    // With a data provider present, the connection objects get ShowGfmSymbol
                    // false; without one, the flag keeps whatever it held.
                    if (this.DataProvider != null)
                    {
                        this.m_PaintObjectLinks.ShowGfmSymbol = false;
                    }
                }
                if (this.m_PaintObjectRechts != null)
                {
                    // The same rules as for the left object, so both halves of the track get
                    // identical settings.
                    if (this.ShowSelectState && this.SelectStateBrush == SelectStateBrushType.Solid
                        && (!this.UsedByCompleteRailway && !this.UsedByArrangeRailway)
                       )
                    {
                        this.m_PaintObjectRechts.StrangFarbe = EstwColor.BlackColor;
                    }
                    else
                    {
                        this.m_PaintObjectRechts.StrangFarbe = c;
                    }
                    this.m_PaintObjectRechts.PenWidth = p.Width;
                    this.m_PaintObjectRechts.RoadProtection = this.RoadProtection;
                    this.m_PaintObjectRechts.SelectStateBrush = this.SelectStateBrush;
                    this.m_PaintObjectRechts.ShowOverlay = this.ShowOverlay;
                    this.m_PaintObjectRechts.OverlayColor = this.OverlayColor;
                    this.m_PaintObjectRechts.ShowWeichenlaufkette = this.ShowWeichenlaufkette;
                    this.m_PaintObjectRechts.OberleitungOff = this.MerkerTextObGleis1Exist;
                    this.m_PaintObjectRechts.SupportGfm = this.SupportGfm;
                    this.m_PaintObjectRechts.Selection = this.ShowSelectState;
                    if (this.DataProvider != null)
                    {
                        this.m_PaintObjectRechts.ShowGfmSymbol = false;
                    }
                }
            }
        }

        /// <summary>
        /// OnPaint_Tracks
        /// </summary>
        /// <param name="sender">OnPaint_Tracks</param>
        /// <param name="eventArgs">OnPaint_Tracks</param>
        public override void OnPaint_Tracks(object sender, PaintEventArgs eventArgs)
        {
            // Draws the crossing symbol itself: track stubs, clearance bar, position line, frames,
            // markers and type annotations. Afterwards it brings the blink subscription in line
            // with the blink flags.
            Graphics g = eventArgs.Graphics;

            // After this transform every coordinate below is symbol-local. The track lies on y 0
            // from x -51 to 50 with a gap between -9 and 9, frame lines sit at x -9 and 9 from y
            // -24 to 24, and the markers sit on x 0.
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            g.ResetTransform();
            g.TranslateTransform(this.RotationFixPoint.X + this.Location.X, this.RotationFixPoint.Y + this.Location.Y);
            g.RotateTransform(this.RotationAngle);
            g.ScaleTransform(this.ScaleFactor, this.ScaleFactor);

            // Aufteilung bzw. Koordinaten des Bahnübergangs zeichnen
            // Gleis-Weiche verläuft horizontal
            // Horizontales Bereichsrechteck: (-50,-8)/(50,8)
            PointF BueHorUnteneInnenrandLinks = new PointF(-9, 0);
            PointF BueHorXXXXXXXXXXXXXXXXXXXX = new PointF(-6, 0);
            PointF BueHorUnteneAussenrandLinks = new PointF(-51, 0);
            PointF BueHorUnteneInnenrandRechts = new PointF(9, 0);
            PointF BueHorYYYYYYYYYYYYYYYYYYYY = new PointF(7, 0);
            PointF BueHorUnteneAussenrandRechts = new PointF(50, 0);
            PointF BueHorOberesGleisKreisMitte = new PointF(-4, 0);
            PointF BueHorUntereGleisMitte = new PointF(5, 0);
            PointF BueVerBalkenObengleis1Mitte = new PointF(0, -24);
            PointF BueVerBalkenUntenGleis2Mitte = new PointF(0, 24);
            PointF BueVerBalkenObenStellanzeigeGleis2Oben = new PointF(0, -17);
            PointF BueVerBalkenObenStellanzeigeGleis2Unten = new PointF(0, -6);
            PointF BueVerBalkenUntenStellanzeigeGleis2Oben = new PointF(0, 17);
            PointF BueVerBalkenUntenStellanzeigeGleis2Unten = new PointF(0, 6);
            PointF BueLinksXXXBalkenObenInnenrandlinks = new PointF(-9, -24);
            PointF BueLinksXXXBalkenObenInnenrandunten = new PointF(-9, -6);
            PointF BueLinksXXXBalkenUntenInnenrandunten = new PointF(-9, 24);
            PointF BueLinksXXXBalkenUntenInnenrandoben = new PointF(-9, 6);
            PointF BueRechtsYYYBalkenObenInnenrandlinks = new PointF(9, -24);
            PointF BueRechtsYYYBalkenObenInnenrandunten = new PointF(9, -6);
            PointF BueRechtsYYYBalkenUntenInnenrandunten = new PointF(9, 24);
            PointF BueRechtsYYYBalkenUntenInnenrandoben = new PointF(9, 6);

            // Farbe
            EstwColor StellungsmelderFarbe = this.GetStellungsmelderFarbe();
            // All colors come from the helper methods below, read once per paint; each helper's
            // priority order decides which flag wins.
            EstwColor BueFreimelderFarbe = this.GetBueFreimelderFarbe();
            EstwColor StrangFarbe = this.GetStrangFarbe();
            EstwColor RahmenFarbe = this.GetRahmenFarbe();
            EstwColor bueWarnung_Color = EstwColor.YellowColor;

            using (Pen Bue_HGleis_Rahmen = new Pen(RahmenFarbe))
            {
                Bue_HGleis_Rahmen.Width = 1.0F;
                using (Pen Bue_Warnung_Color = new Pen(bueWarnung_Color))
                {
                    Bue_Warnung_Color.Width = 1.0F;
                    using (Pen Gleisansteuerung = new Pen(StrangFarbe))
                    {
                        // The same 5/3 width rule as in OnPaint_NoOberleitungGrey, so the stubs
                        // match the connection paths.
                        if ((this.UsedByCompleteRailway || this.UsedByArrangeRailway) && !this.RoadProtection && !this.IsSelbstblock)
                        {
                            Gleisansteuerung.Width = 5;
                        }
                        else
                        {
                            Gleisansteuerung.Width = 3;
                        }
                        using (Pen BueFreimelder = new Pen(BueFreimelderFarbe))
                        {
                            // The clearance pen ignores RoadProtection: it stays width 5 for a
                            // route outside a Selbstblock section even when RoadProtection is set.
                            if ((this.UsedByCompleteRailway || this.UsedByArrangeRailway) && !this.IsSelbstblock)
                            {
                                BueFreimelder.Width = 5;
                            }
                            else
                            {
                                BueFreimelder.Width = 3;
                            }
                            using (Pen BueStellungsmelder = new Pen(StellungsmelderFarbe))
                            {
                                if ((this.UsedByCompleteRailway || this.UsedByArrangeRailway) && !this.RoadProtection && !this.IsSelbstblock)
                                {
                                    BueStellungsmelder.Width = 5;
                                }
                                else
                                {
                                    BueStellungsmelder.Width = 3;
                                }
                                bool linkerBalkenAnzeigen = false;
                                // einschaltung is true when any of the three checks on
                                // ActualBueEinschaltgrund holds: IsEinschaltungGleis1,
                                // IsDauerEinschaltung or IsNotEinschaltung.
                                bool einschaltung = this.ActualBueEinschaltgrund.IsEinschaltungGleis1() || this.ActualBueEinschaltgrund.IsDauerEinschaltung() || this.ActualBueEinschaltgrund.IsNotEinschaltung();
                                // Because einschaltung is also required after the parentheses, the
                                // test reduces to three conditions: einschaltung, Vollschranken,
                                // and a state other than GefahrRaumFrei. The bar runs from (-4,0)
                                // to (5,0) inside the gap. linkerBalkenAnzeigen records that it
                                // was drawn, so the position line below is skipped.
                                if ((einschaltung && this.BueState != BueState.GefahrRaumFrei || this.BueState == BueState.EinfahrtSchrankenGeschlossen || this.BueState == BueState.Blinklicht || this.BueState == BueState.AusfahrtSchrankenGeschlossen)
                                    && this.SchrankenTyp == SchrankenType.Vollschranken && einschaltung)
                                {
                                    g.DrawLine(BueFreimelder, BueHorOberesGleisKreisMitte, BueHorUntereGleisMitte);
                                    linkerBalkenAnzeigen = true;
                                }
                                // This outer gate does not include Ausschaltstörung. As a result,
                                // Ausschaltstörung alone, on an HP crossing without an active
                                // reason and without solid selection, draws no position line.
                                if ((this.ShowSelectState && this.SelectStateBrush == SelectStateBrushType.Solid) || einschaltung || this.BueType == BueType.UES || this.BueType == BueType.FUE)
                                {
                                    // The position line across the gap shows with the solid
                                    // selection, on a switch-off fault, or for an active reason or
                                    // pedestrian/installation type when no clearance bar was drawn
                                    // and the crossing is not Aus. The two latter types pass even
                                    // when Aus.
                                    if ((this.ShowSelectState && this.SelectStateBrush == SelectStateBrushType.Solid) || this.Ausschaltstörung
                                        || ((einschaltung || this.BueType == BueType.UES || this.BueType == BueType.FUE) && !linkerBalkenAnzeigen
                                            && (this.BueState != BueState.Aus || this.BueType == BueType.UES || this.BueType == BueType.FUE)))
                                    {
                                        // Closed to traffic, the single line becomes two lines at
                                        // y ±4. The solid selection keeps the single line so the
                                        // selection shape stays uniform.
                                        if (!this.RoadProtection || (this.ShowSelectState && this.SelectStateBrush == SelectStateBrushType.Solid))
                                        {
                                            g.DrawLine(BueStellungsmelder, BueHorUnteneInnenrandLinks, BueHorUnteneInnenrandRechts);
                                        }
                                        else
                                        {
                                            g.DrawLine(BueStellungsmelder, new PointF(BueHorUnteneInnenrandLinks.X, BueHorUnteneInnenrandLinks.Y - 4), new PointF(BueHorUnteneInnenrandRechts.X, BueHorUnteneInnenrandRechts.Y - 4));
                                            g.DrawLine(BueStellungsmelder, new PointF(BueHorUnteneInnenrandLinks.X, BueHorUnteneInnenrandLinks.Y + 4), new PointF(BueHorUnteneInnenrandRechts.X, BueHorUnteneInnenrandRechts.Y + 4));
                                        }
                                    }
                                }
                                // Square caps are used for the outer stubs. The pen is switched to
                                // Flat before the short end strokes and is not switched back; no
                                // later stroke in this method uses this pen.
                                Gleisansteuerung.EndCap = System.Drawing.Drawing2D.LineCap.Square;

                                // Aussenstriche Gleis 1
                                if (!this.RoadProtection)
                                {
                                    // Ansteuerung (erstes und zweites Gleis)
                                    // Aussenstriche Gleis 1+2
                                    Color OldColor = Gleisansteuerung.Color;
                                    // Without SupportGfm the stubs become white dashes. The
                                    // previous color and a solid dash style are restored once the
                                    // strokes are drawn.
                                    if (!this.SupportGfm)
                                    {
                                        Gleisansteuerung.Color = EstwColor.WhiteColor;
                                        Gleisansteuerung.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                                    }
                                    // The outer stubs run from the gap edges at x -9 and 9 out to
                                    // the track ends at -51 and 50.
                                    g.DrawLine(Gleisansteuerung, BueHorUnteneInnenrandLinks, BueHorUnteneAussenrandLinks);
                                    g.DrawLine(Gleisansteuerung, BueHorUnteneInnenrandRechts, BueHorUnteneAussenrandRechts);

                                    // Abschlußstriche Gleis 1+2
                                    bool abschlussZeichnen;
                                    if (this.BueType != BueType.FUE && this.BueType != BueType.UES)
                                    {
                                        // Only an HP crossing in a route or Selbstblock section
                                        // can get end strokes. The negated middle term expands to
                                        // Vollschranken together with Blinklicht,
                                        // AusfahrtSchrankenGeschlossen, GefahrRaumFrei or
                                        // Hilfsfreimeldung. So the strokes appear in three cases:
                                        // EinfahrtSchrankenGeschlossen with any barrier type,
                                        // those full-barrier cases, or Keine in Blinklicht,
                                        // Ausfahrt or Einfahrt. Trace: HP, train route,
                                        // Vollschranken, state Aus, no Hilfsfreimeldung fails all
                                        // three, so no strokes.
                                        abschlussZeichnen = this.BueType == BueType.HP && (this.UsedByCompleteRailway || this.UsedByArrangeRailway || this.IsSelbstblock)
                                            && (this.BueState == BueState.EinfahrtSchrankenGeschlossen
                                                || !(this.BueState != BueState.Blinklicht && this.BueState != BueState.AusfahrtSchrankenGeschlossen && this.BueState != BueState.GefahrRaumFrei && !this.Hilfsfreimeldung || this.SchrankenTyp != SchrankenType.Vollschranken)
                                                || ((this.BueState == BueState.Blinklicht || this.BueState == BueState.AusfahrtSchrankenGeschlossen || this.BueState == BueState.EinfahrtSchrankenGeschlossen) && this.SchrankenTyp == SchrankenType.Keine));
                                    }
                                    else
                                    {
                                        // UES and FUE crossings always get the end strokes.
                                        abschlussZeichnen = true;
                                    }
                                    if (abschlussZeichnen)
                                    {
                                        Gleisansteuerung.EndCap = System.Drawing.Drawing2D.LineCap.Flat;
                                        // Flat caps keep the strokes exactly at x -9..-6 and 9..7,
                                        // reaching 3 units into the gap on the left and 2 on the
                                        // right.
                                        g.DrawLine(Gleisansteuerung, BueHorUnteneInnenrandLinks, BueHorXXXXXXXXXXXXXXXXXXXX);
                                        g.DrawLine(Gleisansteuerung, BueHorUnteneInnenrandRechts, BueHorYYYYYYYYYYYYYYYYYYYY);
                                    }
                                    Gleisansteuerung.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;  //Zurücksetzen
                                    Gleisansteuerung.Color = OldColor;
                                }
                                else
                                {
                                    // Befahrsperre: converte the one line in two
                                    // Aussenstriche Gleis 1+2
                                    Color OldColor = Gleisansteuerung.Color;
                                    if (!this.SupportGfm)
                                    {
                                        Gleisansteuerung.Color = EstwColor.WhiteColor;
                                        Gleisansteuerung.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                                    }
                                    // With RoadProtection every stub is drawn twice, shifted to y
                                    // -4 and y 4. This matches the doubled position line above and
                                    // the doubled black line in the selection grid.
                                    g.DrawLine(Gleisansteuerung, new PointF(BueHorUnteneInnenrandLinks.X, BueHorUnteneInnenrandLinks.Y - 4), new PointF(BueHorUnteneAussenrandLinks.X, BueHorUnteneAussenrandLinks.Y - 4));
                                    g.DrawLine(Gleisansteuerung, new PointF(BueHorUnteneInnenrandLinks.X, BueHorUnteneInnenrandLinks.Y + 4), new PointF(BueHorUnteneAussenrandLinks.X, BueHorUnteneAussenrandLinks.Y + 4));
                                    g.DrawLine(Gleisansteuerung, new PointF(BueHorUnteneInnenrandRechts.X, BueHorUnteneInnenrandRechts.Y - 4), new PointF(BueHorUnteneAussenrandRechts.X, BueHorUnteneAussenrandRechts.Y - 4));
                                    g.DrawLine(Gleisansteuerung, new PointF(BueHorUnteneInnenrandRechts.X, BueHorUnteneInnenrandRechts.Y + 4), new PointF(BueHorUnteneAussenrandRechts.X, BueHorUnteneAussenrandRechts.Y + 4));

                                    // Abschlußstriche Gleis 1+2
                                    bool abschlussZeichnen;
                                    if (this.BueType != BueType.FUE && this.BueType != BueType.UES)
                                    {
                                        abschlussZeichnen = this.BueType == BueType.HP && (this.UsedByCompleteRailway || this.UsedByArrangeRailway || this.IsSelbstblock)
                                            && (this.BueState == BueState.EinfahrtSchrankenGeschlossen
                                                || !(this.BueState != BueState.Blinklicht && this.BueState != BueState.AusfahrtSchrankenGeschlossen && this.BueState != BueState.GefahrRaumFrei && !this.Hilfsfreimeldung || this.SchrankenTyp != SchrankenType.Vollschranken)
                                                || ((this.BueState == BueState.Blinklicht || this.BueState == BueState.AusfahrtSchrankenGeschlossen || this.BueState == BueState.EinfahrtSchrankenGeschlossen) && this.SchrankenTyp == SchrankenType.Keine));
                                    }
                                    else
                                    {
                                        abschlussZeichnen = true;
                                    }
                                    // The same end-stroke rule as in the single-line case, here
                                    // doubled at y -4 and y 4.
                                    if (abschlussZeichnen)
                                    {
                                        Gleisansteuerung.EndCap = System.Drawing.Drawing2D.LineCap.Flat;
                                        g.DrawLine(Gleisansteuerung, new PointF(BueHorUnteneInnenrandLinks.X, BueHorUnteneInnenrandLinks.Y - 4), new PointF(BueHorXXXXXXXXXXXXXXXXXXXX.X, BueHorXXXXXXXXXXXXXXXXXXXX.Y - 4));
                                        g.DrawLine(Gleisansteuerung, new PointF(BueHorUnteneInnenrandLinks.X, BueHorUnteneInnenrandLinks.Y + 4), new PointF(BueHorXXXXXXXXXXXXXXXXXXXX.X, BueHorXXXXXXXXXXXXXXXXXXXX.Y + 4));
                                        g.DrawLine(Gleisansteuerung, new PointF(BueHorUnteneInnenrandRechts.X, BueHorUnteneInnenrandRechts.Y - 4), new PointF(BueHorYYYYYYYYYYYYYYYYYYYY.X, BueHorYYYYYYYYYYYYYYYYYYYY.Y - 4));
                                        g.DrawLine(Gleisansteuerung, new PointF(BueHorUnteneInnenrandRechts.X, BueHorUnteneInnenrandRechts.Y + 4), new PointF(BueHorYYYYYYYYYYYYYYYYYYYY.X, BueHorYYYYYYYYYYYYYYYYYYYY.Y + 4));
                                    }
                                    Gleisansteuerung.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;  //Zurücksetzen
                                    Gleisansteuerung.Color = OldColor;
                                }

                                // Einschubrahmen blinkend für dauereinschaltung
                                if ((this.m_bSymbolBlinking && this.m_bBlinkState) || !this.m_bSymbolBlinking)
                                {
                                    // The frame below is drawn on every paint while the symbol is
                                    // not blinking, and only in the on-phase while it is. A split
                                    // frame is used for FUE and UES, and for monitored HP
                                    // crossings that have Ausschaltstörung or are in a route or
                                    // Selbstblock section and not Aus. All other cases get two
                                    // continuous lines.
                                    if (this.BueType == BueType.FUE || this.BueType == BueType.UES
                                        || (this.BueUeberwachung && this.BueType == BueType.HP
                                            && (this.Ausschaltstörung || ((this.UsedByCompleteRailway || this.UsedByArrangeRailway || this.IsSelbstblock) && this.BueState != BueState.Aus))))
                                    {
                                        // Einschubrahmen
                                        g.DrawLine(Bue_HGleis_Rahmen, BueLinksXXXBalkenObenInnenrandunten, BueLinksXXXBalkenObenInnenrandlinks);
                                        // The split pieces cover y -24..-6 and 6..24 at x -9 and
                                        // 9, leaving the band y -6..6 around the track open.
                                        g.DrawLine(Bue_HGleis_Rahmen, BueLinksXXXBalkenUntenInnenrandoben, BueLinksXXXBalkenUntenInnenrandunten);
                                        g.DrawLine(Bue_HGleis_Rahmen, BueRechtsYYYBalkenObenInnenrandunten, BueRechtsYYYBalkenObenInnenrandlinks);
                                        g.DrawLine(Bue_HGleis_Rahmen, BueRechtsYYYBalkenUntenInnenrandoben, BueRechtsYYYBalkenUntenInnenrandunten);
                                    }
                                    else
                                    {
                                        // Continuous lines from y -24 to 24 at x -9 and 9 close
                                        // both sides of the gap.
                                        g.DrawLine(Bue_HGleis_Rahmen, BueLinksXXXBalkenObenInnenrandlinks, BueLinksXXXBalkenUntenInnenrandunten);
                                        g.DrawLine(Bue_HGleis_Rahmen, BueRechtsYYYBalkenObenInnenrandlinks, BueRechtsYYYBalkenUntenInnenrandunten);
                                    }
                                }
                                // Symbol im BÜ  mit Vollschrankenabschluß
                                if (this.BueType == BueType.HP)
                                {
                                    // The position markers at x 0 span y -17..-6 and 6..17. When
                                    // monitored they are steady; when unmonitored they show only
                                    // in the blink on-phase, and the setters set the symbol blink
                                    // flag whenever monitoring is off, so they flash.
                                    if (this.BueUeberwachung)
                                    {
                                        // Stellungsmelder
                                        g.DrawLine(Bue_HGleis_Rahmen, BueVerBalkenObenStellanzeigeGleis2Unten, BueVerBalkenObenStellanzeigeGleis2Oben);
                                        g.DrawLine(Bue_HGleis_Rahmen, BueVerBalkenUntenStellanzeigeGleis2Unten, BueVerBalkenUntenStellanzeigeGleis2Oben);
                                    }
                                    else
                                    {
                                        if (this.m_bSymbolBlinking && this.m_bBlinkState)
                                        {
                                            // Stellungsmelder
                                            g.DrawLine(Bue_HGleis_Rahmen, BueVerBalkenObenStellanzeigeGleis2Unten, BueVerBalkenObenStellanzeigeGleis2Oben);
                                            g.DrawLine(Bue_HGleis_Rahmen, BueVerBalkenUntenStellanzeigeGleis2Unten, BueVerBalkenUntenStellanzeigeGleis2Oben);
                                        }
                                    }
                                }
                                if (this.BueType == BueType.UES || this.BueType == BueType.FUE)
                                {
                                    if (!this.BueUeberwachung)
                                    {
                                        // Losing monitoring turns the warning figures red; the pen
                                        // is recolored before any of them is drawn.
                                        Bue_Warnung_Color.Color = EstwColor.RedColor;
                                    }
                                    // The figures are steady when monitored and appear only in the
                                    // on-phase when unmonitored and blinking; unmonitored without
                                    // the blink flag, nothing is drawn.
                                    if ((this.m_bSymbolBlinking && this.m_bBlinkState && this.BueUeberwachung == false) || (this.BueUeberwachung == true))
                                    {
                                        // Two mirrored figures. At the bottom: a stem from y 24 up
                                        // to 17, a 6-wide base line at y 24, and a 6-wide box
                                        // between y 17 and 11. At the top: the same shape around y
                                        // -24, with the stem to -17 and the box between -17 and
                                        // -11.
                                        g.DrawLine(Bue_Warnung_Color, new PointF(BueVerBalkenUntenGleis2Mitte.X, BueVerBalkenUntenGleis2Mitte.Y), new PointF(BueVerBalkenUntenGleis2Mitte.X, BueVerBalkenUntenGleis2Mitte.Y - 7));
                                        g.DrawLine(Bue_Warnung_Color, new PointF(BueVerBalkenUntenGleis2Mitte.X - 3, BueVerBalkenUntenGleis2Mitte.Y), new PointF(BueVerBalkenUntenGleis2Mitte.X + 3, BueVerBalkenUntenGleis2Mitte.Y));
                                        g.DrawLine(Bue_Warnung_Color, new PointF(BueVerBalkenUntenGleis2Mitte.X - 3, BueVerBalkenUntenGleis2Mitte.Y - 7), new PointF(BueVerBalkenUntenGleis2Mitte.X + 3, BueVerBalkenUntenGleis2Mitte.Y - 7));
                                        g.DrawLine(Bue_Warnung_Color, new PointF(BueVerBalkenUntenGleis2Mitte.X - 3, BueVerBalkenUntenGleis2Mitte.Y - 13), new PointF(BueVerBalkenUntenGleis2Mitte.X + 3, BueVerBalkenUntenGleis2Mitte.Y - 13));
                                        g.DrawLine(Bue_Warnung_Color, new PointF(BueVerBalkenUntenGleis2Mitte.X - 3, BueVerBalkenUntenGleis2Mitte.Y - 7), new PointF(BueVerBalkenUntenGleis2Mitte.X - 3, BueVerBalkenUntenGleis2Mitte.Y - 13));
                                        g.DrawLine(Bue_Warnung_Color, new PointF(BueVerBalkenUntenGleis2Mitte.X + 3, BueVerBalkenUntenGleis2Mitte.Y - 7), new PointF(BueVerBalkenUntenGleis2Mitte.X + 3, BueVerBalkenUntenGleis2Mitte.Y - 13));
                                        g.DrawLine(Bue_Warnung_Color, new PointF(BueVerBalkenObengleis1Mitte.X, BueVerBalkenObengleis1Mitte.Y), new PointF(BueVerBalkenObengleis1Mitte.X, BueVerBalkenObengleis1Mitte.Y + 7));
                                        g.DrawLine(Bue_Warnung_Color, new PointF(BueVerBalkenObengleis1Mitte.X - 3, BueVerBalkenObengleis1Mitte.Y), new PointF(BueVerBalkenObengleis1Mitte.X + 3, BueVerBalkenObengleis1Mitte.Y));
                                        g.DrawLine(Bue_Warnung_Color, new PointF(BueVerBalkenObengleis1Mitte.X - 3, BueVerBalkenObengleis1Mitte.Y + 7), new PointF(BueVerBalkenObengleis1Mitte.X + 3, BueVerBalkenObengleis1Mitte.Y + 7));
                                        g.DrawLine(Bue_Warnung_Color, new PointF(BueVerBalkenObengleis1Mitte.X - 3, BueVerBalkenObengleis1Mitte.Y + 13), new PointF(BueVerBalkenObengleis1Mitte.X + 3, BueVerBalkenObengleis1Mitte.Y + 13));
                                        g.DrawLine(Bue_Warnung_Color, new PointF(BueVerBalkenObengleis1Mitte.X - 3, BueVerBalkenObengleis1Mitte.Y + 7), new PointF(BueVerBalkenObengleis1Mitte.X - 3, BueVerBalkenObengleis1Mitte.Y + 13));
                                        g.DrawLine(Bue_Warnung_Color, new PointF(BueVerBalkenObengleis1Mitte.X + 3, BueVerBalkenObengleis1Mitte.Y + 7), new PointF(BueVerBalkenObengleis1Mitte.X + 3, BueVerBalkenObengleis1Mitte.Y + 13));
                                    }
                                }

                                //TypInfos in den HP Symbolen
                                if (this.ShowBueTypes == true)
                                {
                                    // Annotations appear only for mixed direction types. For a
                                    // combined HP crossing the non-HP direction is annotated, on
                                    // the left for 1Nach2 and on the right for 2Nach1; for a
                                    // UES/FUE pair the UES direction is annotated. Trace: 1Nach2
                                    // FUE and 2Nach1 HP give BueType HP, so the left arrow with
                                    // "FÜ" is drawn.
                                    if (this.BueType == BueType.HP)
                                    {
                                        if (this.BueType1Nach2 != BueType.HP)
                                        {
                                            this.PaintAdditionalInfos(g, this.BueType1Nach2, true);
                                        }
                                        else
                                        {
                                            this.PaintAdditionalInfos(g, this.BueType2Nach1, false);
                                        }
                                    }
                                    else
                                    {
                                        if (this.BueType1Nach2 != BueType.FUE)
                                        {
                                            this.PaintAdditionalInfos(g, this.BueType1Nach2, true);
                                        }
                                        else
                                        {
                                            this.PaintAdditionalInfos(g, this.BueType2Nach1, false);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // The subscription follows the blink flags: one handler is added while either flag is
            // set and removed once both are clear. Keeping the delegate in a field lets the same
            // instance be removed later. The setters only change the flags, so the subscription
            // catches up on the next track paint.
            if ((this.m_bTextBlinking == true) || (this.m_bSymbolBlinking == true))
            {
                if (this.m_BlinkEventHandler == null)
                {
                    this.m_BlinkEventHandler = new BlinkEventHandler(Bahnuebergang1Gleisig_EventBlink);
                    EventBlink += this.m_BlinkEventHandler;
                }
            }
            else
            {
                if (this.m_BlinkEventHandler != null)
                {
                    EventBlink -= this.m_BlinkEventHandler;
                    this.m_BlinkEventHandler = null;
                }
            }
        }

        /// <summary>
        /// Gets the bue1 gleisig_ paint.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="eventArgs">The <see cref="System.Windows.Forms.PaintEventArgs" /> instance containing the event data.</param>
        public override void OnPaint_OverlayBorders(object sender, PaintEventArgs eventArgs)
        {
            // Draws with the same symbol-local frame as the other passes, including Location.
            Graphics g = eventArgs.Graphics;
            g.ResetTransform();
            g.TranslateTransform(this.RotationFixPoint.X + this.Location.X, this.RotationFixPoint.Y + this.Location.Y);
            g.RotateTransform(this.RotationAngle);
            g.ScaleTransform(this.ScaleFactor, this.ScaleFactor);
            EstwColor Overlay_Color = this.OverlayColor;

            // Overlay Color RECHTECK
            if (this.ShowWeichenlaufkette)
            {
                // Yellow outline for the Weichenlaufkette first, then the overlay color on the
                // same lines, so the overlay color shows when both are on.
                this.PaintOutline(g, EstwColor.YellowColor, 1);
            }

            // Overlay Color RECHTECK
            if (this.ShowOverlay)
            {
                this.PaintOutline(g, Overlay_Color, 1);
            }
        }

        /// <summary>
        /// OnPaint_Texts
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        public override void OnPaint_Texts(object sender, PaintEventArgs eventArgs)
        {
            // Draws the crossing label, the km text and the automatic-lock letter. For rotations
            // that would put the text upside down it builds a second frame, and it can also show
            // the hit areas.
            Graphics g = eventArgs.Graphics;
            g.ResetTransform();
            g.TranslateTransform(this.RotationFixPoint.X + this.Location.X, this.RotationFixPoint.Y + this.Location.Y);
            g.RotateTransform(this.RotationAngle);
            g.ScaleTransform(this.ScaleFactor, this.ScaleFactor);

            // Smoothing
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            // Calculate rects for text und km-text
            Rectangle aTextHitRectangle;
            // The label box has its top at y -46, is 16 high, and grows with Text.Length, roughly
            // centered on x 0. Example: 3 characters give x -15..17; 6 or more characters are
            // capped at x -30..30.
            switch (this.Text.Length)
            {
                case 0:
                    aTextHitRectangle = new Rectangle(-6, -46, 5, 16);
                    break;
                case 1:
                    aTextHitRectangle = new Rectangle(-6, -46, 14, 16);
                    break;
                case 2:
                    aTextHitRectangle = new Rectangle(-10, -46, 23, 16);
                    break;
                case 3:
                    aTextHitRectangle = new Rectangle(-15, -46, 32, 16);
                    break;
                case 4:
                    aTextHitRectangle = new Rectangle(-20, -46, 42, 16);
                    break;
                case 5:
                    aTextHitRectangle = new Rectangle(-25, -46, 51, 16);
                    break;
                default:
                    aTextHitRectangle = new Rectangle(-30, -46, 60, 16);
                    break;
            }

            // The km text is measured in the normal frame, so it can be centered on x 0 at y 30.
            SizeF sFSignalFontSmall = g.MeasureString(this.KmText, SignalFontSmall);

            System.Drawing.Drawing2D.Matrix matx = g.Transform;
            System.Drawing.Point[] aPoints = new System.Drawing.Point[1];
            // The bottom-right corner of the label box is mapped to device coordinates with the
            // current transform; it becomes the origin for the flipped text.
            aPoints[0] = new System.Drawing.Point(aTextHitRectangle.X + aTextHitRectangle.Width, aTextHitRectangle.Y + aTextHitRectangle.Height);
            matx.TransformPoints(aPoints);

            // These are filled only while the properties report empty, so this path sets the hit
            // area from the label box it first sees and does not resize it when Text later changes
            // length.
            if (this.TextHitOffsetPoint == Point.Empty) this.m_textHitOffsetPoint = new Point(aTextHitRectangle.X, aTextHitRectangle.Y);
            if (this.TextHitSize == Size.Empty) this.m_textHitSize = new Size(aTextHitRectangle.Width, aTextHitRectangle.Height);

            // Überwachung TextColor
            EstwColor textColor = this.GetTextColor();

            // Füllen des Rechteckes hinter Symbol und Text
            if (this.SchrankenTyp == SchrankenType.Vollschranken && (this.BueState == BueState.EinfahrtSchrankenGeschlossen || this.BueState == BueState.Blinklicht || this.BueState == BueState.AusfahrtSchrankenGeschlossen) && !this.Hilfsfreimeldung)
            {
                // A white background goes behind the label while full barriers are in Einfahrt,
                // Blinklicht or Ausfahrt without Hilfsfreimeldung. It is drawn before the flip, in
                // the normal symbol frame.
                using (System.Drawing.SolidBrush solid = new System.Drawing.SolidBrush(EstwColor.WhiteColor))
                {
                    g.FillRectangle(solid, aTextHitRectangle);
                }
            }

            System.Drawing.Drawing2D.GraphicsState gStateUpSideDown = null;
            // For angles strictly between 90 and 270 the text would read upside down. The state is
            // therefore saved and a new frame is built at the transformed corner, turned by
            // RotationAngle - 180 and offset by one font size minus 1 along the rotated axes.
            if (this.RotationAngle > 90 && this.RotationAngle < 270)
            {
                gStateUpSideDown = g.Save();
                g.ResetTransform();

                // phi and nue are the sine and cosine of RotationAngle in radians. Trace at 180:
                // phi is about 0 and nue is -1, so offsetX is 0, offsetY is -(font size - 1) *
                // ScaleFactor, and the added rotation is 0.
                double phi = Math.Sin(Math.PI * ((double)RotationAngle / 180.0));
                double nue = Math.Cos(Math.PI * ((double)RotationAngle / 180.0));
                int offsetX = (int)((UiBase.SignalFont.Size - 1) * phi * this.ScaleFactor);
                int offsetY = (int)((UiBase.SignalFont.Size - 1) * nue * this.ScaleFactor);

                g.TranslateTransform(aPoints[0].X - offsetX, aPoints[0].Y + offsetY);
                // (180 - angle) * -1 equals angle - 180; for example, 200 degrees gives a
                // 20-degree turn instead of 200.
                g.RotateTransform((180 - this.RotationAngle) * -1);
                g.ScaleTransform(this.ScaleFactor, this.ScaleFactor); ;
            }

            // With text blinking, the label shows only in the on-phase; otherwise it shows on
            // every paint.
            if ((this.m_bTextBlinking && this.m_bBlinkState) || !this.m_bTextBlinking)
            {
                // Kreuzungsbezeichnung
                using (System.Drawing.SolidBrush textBrush = new System.Drawing.SolidBrush(textColor))
                {
                    using (System.Drawing.Font sfBackup = UiBase.SignalFont)
                    {
                        // The drawing box is raised by 2 and enlarged by 2 in height and 10 in
                        // width compared with the hit box. For 3 characters it covers x -15..27
                        // and y -48..-30.
                        Rectangle aText = aTextHitRectangle;
                        aText.Y -= 2;
                        aText.Height += 2;
                        aText.Width += 10;
                        g.DrawString(this.Text, sfBackup, textBrush, aText, StringFormat.GenericDefault);
                    }
                }
            }

            // km x,xxx
            using (System.Drawing.SolidBrush whiteBrush = new System.Drawing.SolidBrush(EstwColor.WhiteColor))
            {
                using (System.Drawing.Font sfBackup = UiBase.SignalFontSmall)
                {
                    // The km text is white; its left edge sits at minus half its measured width,
                    // so it centers on x 0, with its top at y 30.
                    g.DrawString(this.KmText, sfBackup, whiteBrush, new RectangleF(new PointF(-sFSignalFontSmall.Width / 2, 30), sFSignalFontSmall));
                }
            }

            // Automatiksperre?
            if (this.Automatiksperre)
            {
                // A yellow "A" at (-5,-30) marks Automatiksperre, which the setters allow only on
                // HP crossings.
                SizeF sFSignalFontSmallA = g.MeasureString("A", UiBase.SignalFontSmall);
                using (System.Drawing.SolidBrush Bue_Color_yellow = new System.Drawing.SolidBrush(EstwColor.YellowColor))
                {
                    using (System.Drawing.Font sfBackup = UiBase.SignalFontSmall)
                    {
                        g.DrawString("A", sfBackup, Bue_Color_yellow, new RectangleF(new PointF(-5, -30), sFSignalFontSmallA));
                    }
                }
            }

            // Restores the frame saved before the flip; this angle test matches the one that saved
            // it.
            if (this.RotationAngle > 90 && this.RotationAngle < 270)
            {
                if (gStateUpSideDown != null)
                {
                    g.Restore(gStateUpSideDown);
                }
            }

            // Texthit debug
            if (this.ShowHitAreas == true)
            {
                // Debug view, drawn after the restore in the symbol frame: the text hit area in
                // pink, the symbol hit area in green, and the arrange hit area in blue from the
                // constant getters. The symbol getters return zero size, so green never shows.
                using (System.Drawing.Drawing2D.HatchBrush HitRectangle = new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.Percent50, Color.Pink))
                {
                    Rectangle feld = new Rectangle(this.TextHitOffsetPoint, this.TextHitSize);
                    g.FillRectangle(HitRectangle, feld);
                }
                using (System.Drawing.Drawing2D.HatchBrush HitRectangle = new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.Percent50, Color.LightGreen))
                {
                    Rectangle feld = new Rectangle(this.SymbolHitOffsetPoint, this.SymbolHitSize);
                    g.FillRectangle(HitRectangle, feld);
                }
                using (System.Drawing.Drawing2D.HatchBrush HitRectangle = new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.Percent50, Color.LightBlue))
                {
                    Rectangle feld = new Rectangle(this.ArrangeRailwayHitOffsetPoint, this.ArrangeRailwayHitSize);
                    g.FillRectangle(HitRectangle, feld);
                }
            }
        }

        /// <summary>
        /// PaintAdditionalInfos
        /// </summary>
        /// <param name="g"></param>
        /// <param name="bueType"></param>
        /// <param name="bPaintLeftSymbol"></param>
        private void PaintAdditionalInfos(Graphics g, BueType bueType, bool bPaintLeftSymbol)
        {
            // Draws a yellow direction arrow and a type label. On the left, the arrow base is at x
            // -23, y 11..19, the tip is at (-11,15) and the label at (-49,7). On the right,
            // everything is mirrored: base x 23, y -19..-11, tip (11,-15), label at (26,-25).
            PointF pntArrowPosition;
            int iArrowDir;
            // Info where the arrow is paint, left or right
            if (bPaintLeftSymbol == true)
            {
                pntArrowPosition = new PointF(-23, 11);
                iArrowDir = 1;
            }
            else
            {
                pntArrowPosition = new PointF(23, -11);
                iArrowDir = -1;
            }

            //Paint the arrow
            using (System.Drawing.Drawing2D.GraphicsPath arrow = new System.Drawing.Drawing2D.GraphicsPath())
            {
                PointF[] arrowSymbol = { new PointF(pntArrowPosition.X, pntArrowPosition.Y), new PointF(pntArrowPosition.X, pntArrowPosition.Y + 8 * iArrowDir), new PointF(pntArrowPosition.X + 12 * iArrowDir, pntArrowPosition.Y + 4 * iArrowDir) };
                arrow.AddPolygon(arrowSymbol);
                using (System.Drawing.SolidBrush Bue_ArrowDirection_Color = new System.Drawing.SolidBrush(EstwColor.YellowColor))
                {
                    // SmoothingMode for nice Image
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    g.FillPath(Bue_ArrowDirection_Color, arrow);
                    // Anti-aliasing is switched on for the fill and then set to None rather than
                    // back to the previous mode, so any drawing that follows in the caller runs
                    // without smoothing.
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
                }
            }

            // Paint the text left or right behind arrow
            string text;

            // Any type other than FUE is labeled "ÜS". The callers in this file pass only FUE or
            // UES, because ShowBueTypes excludes the HP/HP pair and each branch passes a non-HP
            // direction.
            if (bueType == BueType.FUE)
            {
                text = "FÜ";
            }
            else
            {
                text = "ÜS";
            }

            // The label is measured with SignalFont, so the drawing rectangle fits the two-letter
            // text exactly.
            SizeF textSize = g.MeasureString(text, UiBase.SignalFont);
            using (SolidBrush Bue_ArrowDirection_Color_text = new SolidBrush(EstwColor.YellowColor))
            {
                using (System.Drawing.Font sfBackup = UiBase.SignalFont)
                {
                    if (bPaintLeftSymbol == true)
                    {
                        g.DrawString(text, sfBackup, Bue_ArrowDirection_Color_text, new RectangleF(new PointF(-49, 7), textSize));
                    }
                    else
                    {
                        g.DrawString(text, sfBackup, Bue_ArrowDirection_Color_text, new RectangleF(new PointF(26, -25), textSize));
                    }
                }
            }
        }

        /// <summary>
        /// OnPaint_SelectionGrids
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        public override void OnPaint_SelectionGrids(object sender, PaintEventArgs eventArgs)
        {
            // Paints the track selection band for ShowGleisSelectState. It also paints the band
            // when the Merker contains "OB": in that case neither the hatch test nor the inner
            // ShowGleisSelectState test passes, so the band is filled gray.
            Graphics g = eventArgs.Graphics;
            g.ResetTransform();
            g.TranslateTransform(this.RotationFixPoint.X + this.Location.X, this.RotationFixPoint.Y + this.Location.Y);
            g.RotateTransform(this.RotationAngle);
            g.ScaleTransform(ScaleFactor, ScaleFactor);

            // Farbe: für das Füllen der Gleise
            if (this.ShowGleisSelectState || this.MerkerTextObGleis1Exist)
            {
                // Rahmen
                PointF BueDiagRamContLinks = new PointF(-50, -8.5F);
                // The frame spans x -50..51 and y -8.5..8.5; its corner order runs around the
                // rectangle so the polygon does not cross itself.
                PointF BueDiagRamConbLinks = new PointF(-50, 8.5F);
                PointF BueDiagRamConbRechts = new PointF(51, -8.5F);
                PointF BueDiagRamContRechts = new PointF(51, 8.5F);
                PointF[] GleisRahmenSelektionLinks = { BueDiagRamContLinks, BueDiagRamConbRechts, BueDiagRamContRechts, BueDiagRamConbLinks };

                using (System.Drawing.Drawing2D.GraphicsPath BueDiagPathRahmenLinks = new System.Drawing.Drawing2D.GraphicsPath())
                {
                    BueDiagPathRahmenLinks.AddPolygon(GleisRahmenSelektionLinks);

                    // After the hatch fill, a black track line is drawn over it from x -50 to 54,
                    // with the same 5/3 width rule as the stubs.
                    if ((this.SelectStateBrush == SelectStateBrushType.Hatch) && this.ShowGleisSelectState)
                    {
                        using (System.Drawing.Drawing2D.HatchBrush BackBrush = new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.Percent50, this.SelectStateColor, this.BackColor))
                        {
                            // Gleisrahmen Füllen
                            g.FillPath(BackBrush, BueDiagPathRahmenLinks);
                        }
                        using (System.Drawing.Pen linePen = new Pen(EstwColor.BlackColor))
                        {
                            if ((this.UsedByCompleteRailway || this.UsedByArrangeRailway) && !this.RoadProtection && !this.IsSelbstblock)
                            {
                                linePen.Width = 5;
                            }
                            else
                            {
                                linePen.Width = 3;
                            }
                            // Without RoadProtection there is a single line on y 0; with it there
                            // are two lines at y -4 and y 4, matching the doubled stubs.
                            if (!this.RoadProtection)
                            {
                                // Nullunken
                                g.DrawLine(linePen, new Point(-50, 0), new Point(54, 0));
                            }
                            else
                            {
                                // Überweg Gesperrt
                                g.DrawLine(linePen, new PointF(-50, -4), new PointF(54, -4));
                                g.DrawLine(linePen, new PointF(-50, 4), new PointF(54, 4));
                            }
                        }
                    }

                    else
                    {
                        // A solid fill uses SelectStateColor, and no track line is drawn over it.
                        if (this.ShowGleisSelectState)
                        {
                            using (System.Drawing.SolidBrush BackBrush = new System.Drawing.SolidBrush(this.SelectStateColor))
                            {
                                // Gleisrahmen Füllen
                                g.FillPath(BackBrush, BueDiagPathRahmenLinks);
                            }
                        }
                        else
                        {
                            using (System.Drawing.SolidBrush BackBrush = new System.Drawing.SolidBrush(EstwColor.GrayColor))
                            {
                                // Gleisrahmen Füllen
                                g.FillPath(BackBrush, BueDiagPathRahmenLinks);
                            }
                        }
                    }
                }
            }
        }

        //**************************************************************************************

        /// <summary>
        /// Bahnuebergang1Gleisig_EventPaintObject
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Bahnuebergang1Gleisig_EventPaintObject(object sender, PaintEventArgs e)
        {
            // Paints the whole element in one pass: connection object setup, symbol, selection
            // band, Weichenlaufkette outline, texts, blink subscription and hit areas. Its
            // transform starts at RotationFixPoint without Location, and it sets OberleitungOff to
            // false instead of following the Merker.
            Graphics g = e.Graphics;
            // No Location offset here, unlike the OnPaint_* passes, so coordinates are relative to
            // the RotationFixPoint alone.
            g.ResetTransform(); g.TranslateTransform(RotationFixPoint.X, RotationFixPoint.Y); g.RotateTransform(RotationAngle); g.ScaleTransform(ScaleFactor, ScaleFactor);

            // Aufteilung bzw. Koordinaten des Bahnübergangs zeichnen
            // Gleis-Weiche verläuft horizontal
            // Horizontales Bereichsrechteck: (-50,-8)/(50,8)
            PointF BueHorUnteneInnenrandLinks = new PointF(-9, 0); //Innenkoordinaten unten
            PointF BueHorXXXXXXXXXXXXXXXXXXXX = new PointF(-6, 0);
            PointF BueHorUnteneAussenrandLinks = new PointF(-51, 0); //Außenkoordinaten unten
            PointF BueHorUnteneInnenrandRechts = new PointF(9, 0);
            PointF BueHorYYYYYYYYYYYYYYYYYYYY = new PointF(7, 0);
            PointF BueHorUnteneAussenrandRechts = new PointF(50, 0);
            PointF BueHorOberesGleisKreisMitte = new PointF(-4, 0);
            PointF BueHorUntereGleisMitte = new PointF(5, 0);
            PointF BueVerBalkenObengleis1Mitte = new PointF(0, -24);
            PointF BueVerBalkenUntenGleis2Mitte = new PointF(0, 24);
            PointF BueVerBalkenObenStellanzeigeGleis2Oben = new PointF(0, -17);
            PointF BueVerBalkenObenStellanzeigeGleis2Unten = new PointF(0, -6);
            PointF BueVerBalkenUntenStellanzeigeGleis2Oben = new PointF(0, 17);
            PointF BueVerBalkenUntenStellanzeigeGleis2Unten = new PointF(0, 6);
            PointF BueLinksXXXBalkenObenInnenrandlinks = new PointF(-9, -24);
            PointF BueLinksXXXBalkenObenInnenrandunten = new PointF(-9, -6);
            PointF BueLinksXXXBalkenUntenInnenrandunten = new PointF(-9, 24);
            PointF BueLinksXXXBalkenUntenInnenrandoben = new PointF(-9, 6);
            PointF BueRechtsYYYBalkenObenInnenrandlinks = new PointF(9, -24);
            PointF BueRechtsYYYBalkenObenInnenrandunten = new PointF(9, -6);
            PointF BueRechtsYYYBalkenUntenInnenrandunten = new PointF(9, 24);
            PointF BueRechtsYYYBalkenUntenInnenrandoben = new PointF(9, 6);

            // Farbe
            EstwColor StellungsmelderFarbe = this.GetStellungsmelderFarbe();
            EstwColor BueFreimelderFarbe = this.GetBueFreimelderFarbe();
            EstwColor StrangFarbe = this.GetStrangFarbe();
            EstwColor RahmenFarbe = this.GetRahmenFarbe();
            EstwColor bueWarnung_Color = EstwColor.YellowColor;

            using (Pen Bue_HGleis_Rahmen = new Pen(RahmenFarbe))
            {
                Bue_HGleis_Rahmen.Width = 1.0F;
                using (Pen Bue_Warnung_Color = new Pen(bueWarnung_Color))
                {
                    Bue_Warnung_Color.Width = 1.0F;
                    using (Pen Gleisansteuerung = new Pen(StrangFarbe))
                    {
                        if ((this.UsedByCompleteRailway || this.UsedByArrangeRailway) && !this.RoadProtection && !this.IsSelbstblock)
                        {
                            Gleisansteuerung.Width = 5;
                        }
                        else
                        {
                            Gleisansteuerung.Width = 3;
                        }
                        using (Pen BueFreimelder = new Pen(BueFreimelderFarbe))
                        {
                            if ((this.UsedByCompleteRailway == true || this.UsedByArrangeRailway == true) && this.IsSelbstblock == false)
                            {
                                BueFreimelder.Width = 5;
                            }
                            else
                            {
                                BueFreimelder.Width = 3;
                            }
                            using (Pen BueStellungsmelder = new Pen(StellungsmelderFarbe))
                            {
                                if ((this.UsedByCompleteRailway == true || this.UsedByArrangeRailway == true) && this.RoadProtection == false && this.IsSelbstblock == false)
                                {
                                    BueStellungsmelder.Width = 5;
                                }
                                else
                                {
                                    BueStellungsmelder.Width = 3;
                                }
                                // The same color rule as OnPaint_NoOberleitungGrey; here the width
                                // is taken from the track pen, which follows the same 5/3 rule.
                                if (this.m_PaintObjectLinks != null)
                                {
                                    if (this.ShowSelectState && this.SelectStateBrush == SelectStateBrushType.Solid
                                        && (!this.UsedByCompleteRailway && !this.UsedByArrangeRailway)
                                       )
                                    {
                                        this.m_PaintObjectLinks.StrangFarbe = EstwColor.BlackColor;
                                    }
                                    else
                                    {
                                        this.m_PaintObjectLinks.StrangFarbe = StrangFarbe;
                                    }
                                    this.m_PaintObjectLinks.PenWidth = Gleisansteuerung.Width;
                                    this.m_PaintObjectLinks.RoadProtection = this.RoadProtection;
                                    this.m_PaintObjectLinks.SelectStateBrush = this.SelectStateBrush;
                                    this.m_PaintObjectLinks.ShowOverlay = this.ShowOverlay;
                                    this.m_PaintObjectLinks.OverlayColor = this.OverlayColor;
                                    this.m_PaintObjectLinks.ShowWeichenlaufkette = this.ShowWeichenlaufkette;
                                    // The overhead-line flag is forced off in this pass, whatever
                                    // the Merker says.
                                    this.m_PaintObjectLinks.OberleitungOff = false;
                                    this.m_PaintObjectLinks.SupportGfm = this.SupportGfm;
                                    if (this.DataProvider != null)
                                    {
                                        this.m_PaintObjectLinks.ShowGfmSymbol = false;
                                    }
                                }
                                if (this.m_PaintObjectRechts != null)
                                {
                                    if (this.ShowSelectState && this.SelectStateBrush == SelectStateBrushType.Solid
                                        && (!this.UsedByCompleteRailway && !this.UsedByArrangeRailway)
                                       )
                                    {
                                        this.m_PaintObjectRechts.StrangFarbe = EstwColor.BlackColor;
                                    }
                                    else
                                    {
                                        this.m_PaintObjectRechts.StrangFarbe = StrangFarbe;
                                    }
                                    this.m_PaintObjectRechts.PenWidth = Gleisansteuerung.Width;
                                    this.m_PaintObjectRechts.RoadProtection = this.RoadProtection;
                                    this.m_PaintObjectRechts.SelectStateBrush = this.SelectStateBrush;
                                    this.m_PaintObjectRechts.ShowOverlay = this.ShowOverlay;
                                    this.m_PaintObjectRechts.OverlayColor = this.OverlayColor;
                                    this.m_PaintObjectRechts.ShowWeichenlaufkette = this.ShowWeichenlaufkette;
                                    this.m_PaintObjectRechts.OberleitungOff = false;
                                    this.m_PaintObjectRechts.SupportGfm = this.SupportGfm;
                                    if (this.DataProvider != null)
                                    {
                                        this.m_PaintObjectRechts.ShowGfmSymbol = false;
                                    }
                                }

                                // From here on the symbol logic repeats OnPaint_Tracks step by
                                // step, with the same reductions: the clearance bar needs
                                // einschaltung, Vollschranken and a state other than
                                // GefahrRaumFrei.
                                bool linkerBalkenAnzeigen = false;
                                bool einschaltung = this.ActualBueEinschaltgrund.IsEinschaltungGleis1() || this.ActualBueEinschaltgrund.IsDauerEinschaltung() || this.ActualBueEinschaltgrund.IsNotEinschaltung();
                                if ((einschaltung && this.BueState != BueState.GefahrRaumFrei || this.BueState == BueState.EinfahrtSchrankenGeschlossen || this.BueState == BueState.Blinklicht || this.BueState == BueState.AusfahrtSchrankenGeschlossen)
                                    && this.SchrankenTyp == SchrankenType.Vollschranken && einschaltung)
                                {
                                    g.DrawLine(BueFreimelder, BueHorOberesGleisKreisMitte, BueHorUntereGleisMitte);
                                    linkerBalkenAnzeigen = true;
                                }
                                if ((this.ShowSelectState && this.SelectStateBrush == SelectStateBrushType.Solid) || einschaltung || this.BueType == BueType.UES || this.BueType == BueType.FUE)
                                {
                                    if ((this.ShowSelectState && this.SelectStateBrush == SelectStateBrushType.Solid) || this.Ausschaltstörung
                                        || ((einschaltung || this.BueType == BueType.UES || this.BueType == BueType.FUE) && !linkerBalkenAnzeigen
                                            && (this.BueState != BueState.Aus || this.BueType == BueType.UES || this.BueType == BueType.FUE)))
                                    {
                                        if (!this.RoadProtection || (this.ShowSelectState && this.SelectStateBrush == SelectStateBrushType.Solid))
                                        {
                                            g.DrawLine(BueStellungsmelder, BueHorUnteneInnenrandLinks, BueHorUnteneInnenrandRechts);
                                        }
                                        else
                                        {
                                            g.DrawLine(BueStellungsmelder, new PointF(BueHorUnteneInnenrandLinks.X, BueHorUnteneInnenrandLinks.Y - 4), new PointF(BueHorUnteneInnenrandRechts.X, BueHorUnteneInnenrandRechts.Y - 4));
                                            g.DrawLine(BueStellungsmelder, new PointF(BueHorUnteneInnenrandLinks.X, BueHorUnteneInnenrandLinks.Y + 4), new PointF(BueHorUnteneInnenrandRechts.X, BueHorUnteneInnenrandRechts.Y + 4));
                                        }
                                    }
                                }

                                Gleisansteuerung.EndCap = System.Drawing.Drawing2D.LineCap.Square;

                                // Aussenstriche Gleis 1
                                if (!this.RoadProtection)
                                {
                                    // Ansteuerung (erstes und zweites Gleis)
                                    // Aussenstriche Gleis 1+2
                                    Color OldColor = Gleisansteuerung.Color;
                                    if (!this.SupportGfm)
                                    {
                                        // ohne GFM nur weiße unterbrochene Linie zeichnen
                                        Gleisansteuerung.Color = EstwColor.WhiteColor;
                                        Gleisansteuerung.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                                    }
                                    g.DrawLine(Gleisansteuerung, BueHorUnteneInnenrandLinks, BueHorUnteneAussenrandLinks);
                                    g.DrawLine(Gleisansteuerung, BueHorUnteneInnenrandRechts, BueHorUnteneAussenrandRechts);

                                    // Abschlußstriche Gleis 1+2
                                    bool abschlussZeichnen;
                                    if (this.BueType != BueType.FUE && this.BueType != BueType.UES)
                                    {
                                        // The same end-stroke rule as in OnPaint_Tracks;
                                        // "Hilfsfreimeldung == false" here matches
                                        // "!Hilfsfreimeldung" there.
                                        abschlussZeichnen = this.BueType == BueType.HP && (this.UsedByCompleteRailway || this.UsedByArrangeRailway || this.IsSelbstblock)
                                            && (this.BueState == BueState.EinfahrtSchrankenGeschlossen
                                                || !(this.BueState != BueState.Blinklicht && this.BueState != BueState.AusfahrtSchrankenGeschlossen && this.BueState != BueState.GefahrRaumFrei && this.Hilfsfreimeldung == false || this.SchrankenTyp != SchrankenType.Vollschranken)
                                                || ((this.BueState == BueState.Blinklicht || this.BueState == BueState.AusfahrtSchrankenGeschlossen || this.BueState == BueState.EinfahrtSchrankenGeschlossen) && this.SchrankenTyp == SchrankenType.Keine));
                                    }
                                    else
                                    {
                                        abschlussZeichnen = true;
                                    }
                                    if (abschlussZeichnen)
                                    {
                                        Gleisansteuerung.EndCap = System.Drawing.Drawing2D.LineCap.Flat;
                                        g.DrawLine(Gleisansteuerung, BueHorUnteneInnenrandLinks, BueHorXXXXXXXXXXXXXXXXXXXX);
                                        g.DrawLine(Gleisansteuerung, BueHorUnteneInnenrandRechts, BueHorYYYYYYYYYYYYYYYYYYYY);
                                    }
                                    Gleisansteuerung.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;  //Zurücksetzen
                                    Gleisansteuerung.Color = OldColor;
                                }
                                else
                                {
                                    // Befahrsperre: converte the one line in two
                                    // Aussenstriche Gleis 1+2
                                    Color OldColor = Gleisansteuerung.Color;
                                    if (!this.SupportGfm)
                                    {
                                        Gleisansteuerung.Color = EstwColor.WhiteColor;
                                        Gleisansteuerung.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                                    }
                                    g.DrawLine(Gleisansteuerung, new PointF(BueHorUnteneInnenrandLinks.X, BueHorUnteneInnenrandLinks.Y - 4), new PointF(BueHorUnteneAussenrandLinks.X, BueHorUnteneAussenrandLinks.Y - 4));
                                    g.DrawLine(Gleisansteuerung, new PointF(BueHorUnteneInnenrandLinks.X, BueHorUnteneInnenrandLinks.Y + 4), new PointF(BueHorUnteneAussenrandLinks.X, BueHorUnteneAussenrandLinks.Y + 4));
                                    g.DrawLine(Gleisansteuerung, new PointF(BueHorUnteneInnenrandRechts.X, BueHorUnteneInnenrandRechts.Y - 4), new PointF(BueHorUnteneAussenrandRechts.X, BueHorUnteneAussenrandRechts.Y - 4));
                                    g.DrawLine(Gleisansteuerung, new PointF(BueHorUnteneInnenrandRechts.X, BueHorUnteneInnenrandRechts.Y + 4), new PointF(BueHorUnteneAussenrandRechts.X, BueHorUnteneAussenrandRechts.Y + 4));

                                    // Abschlußstriche Gleis 1+2
                                    bool abschlussZeichnen;
                                    if (this.BueType != BueType.FUE && this.BueType != BueType.UES)
                                    {
                                        abschlussZeichnen = this.BueType == BueType.HP && (this.UsedByCompleteRailway || this.UsedByArrangeRailway || this.IsSelbstblock)
                                            && (this.BueState == BueState.EinfahrtSchrankenGeschlossen
                                                || !(this.BueState != BueState.Blinklicht && this.BueState != BueState.AusfahrtSchrankenGeschlossen && this.BueState != BueState.GefahrRaumFrei && this.Hilfsfreimeldung == false || this.SchrankenTyp != SchrankenType.Vollschranken)
                                                || ((this.BueState == BueState.Blinklicht || this.BueState == BueState.AusfahrtSchrankenGeschlossen || this.BueState == BueState.EinfahrtSchrankenGeschlossen) && this.SchrankenTyp == SchrankenType.Keine));
                                    }
                                    else
                                    {
                                        abschlussZeichnen = true;
                                    }
                                    if (abschlussZeichnen)
                                    {
                                        Gleisansteuerung.EndCap = System.Drawing.Drawing2D.LineCap.Flat;
                                        g.DrawLine(Gleisansteuerung, new PointF(BueHorUnteneInnenrandLinks.X, BueHorUnteneInnenrandLinks.Y - 4), new PointF(BueHorXXXXXXXXXXXXXXXXXXXX.X, BueHorXXXXXXXXXXXXXXXXXXXX.Y - 4));
                                        g.DrawLine(Gleisansteuerung, new PointF(BueHorUnteneInnenrandLinks.X, BueHorUnteneInnenrandLinks.Y + 4), new PointF(BueHorXXXXXXXXXXXXXXXXXXXX.X, BueHorXXXXXXXXXXXXXXXXXXXX.Y + 4));
                                        g.DrawLine(Gleisansteuerung, new PointF(BueHorUnteneInnenrandRechts.X, BueHorUnteneInnenrandRechts.Y - 4), new PointF(BueHorYYYYYYYYYYYYYYYYYYYY.X, BueHorYYYYYYYYYYYYYYYYYYYY.Y - 4));
                                        g.DrawLine(Gleisansteuerung, new PointF(BueHorUnteneInnenrandRechts.X, BueHorUnteneInnenrandRechts.Y + 4), new PointF(BueHorYYYYYYYYYYYYYYYYYYYY.X, BueHorYYYYYYYYYYYYYYYYYYYY.Y + 4));
                                    }
                                    Gleisansteuerung.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;  //Zurücksetzen
                                    Gleisansteuerung.Color = OldColor;
                                }

                                // Einschubrahmen blinkend für dauereinschaltung
                                if ((this.m_bSymbolBlinking && this.m_bBlinkState) || !this.m_bSymbolBlinking)
                                {
                                    if (this.BueType == BueType.FUE || this.BueType == BueType.UES
                                        || (this.BueUeberwachung && this.BueType == BueType.HP
                                            && (this.Ausschaltstörung || ((this.UsedByCompleteRailway || this.UsedByArrangeRailway || this.IsSelbstblock) && this.BueState != BueState.Aus))))
                                    {
                                        // Einschubrahmen
                                        g.DrawLine(Bue_HGleis_Rahmen, BueLinksXXXBalkenObenInnenrandunten, BueLinksXXXBalkenObenInnenrandlinks);
                                        g.DrawLine(Bue_HGleis_Rahmen, BueLinksXXXBalkenUntenInnenrandoben, BueLinksXXXBalkenUntenInnenrandunten);
                                        g.DrawLine(Bue_HGleis_Rahmen, BueRechtsYYYBalkenObenInnenrandunten, BueRechtsYYYBalkenObenInnenrandlinks);
                                        g.DrawLine(Bue_HGleis_Rahmen, BueRechtsYYYBalkenUntenInnenrandoben, BueRechtsYYYBalkenUntenInnenrandunten);
                                    }
                                    else
                                    {
                                        g.DrawLine(Bue_HGleis_Rahmen, BueLinksXXXBalkenObenInnenrandlinks, BueLinksXXXBalkenUntenInnenrandunten);
                                        g.DrawLine(Bue_HGleis_Rahmen, BueRechtsYYYBalkenObenInnenrandlinks, BueRechtsYYYBalkenUntenInnenrandunten);
                                    }
                                }
                                // Symbol im BÜ  mit Vollschrankenabschluß
                                if (this.BueType == BueType.HP)
                                {
                                    if (this.BueUeberwachung)
                                    {
                                        // Stellungsmelder
                                        g.DrawLine(Bue_HGleis_Rahmen, BueVerBalkenObenStellanzeigeGleis2Unten, BueVerBalkenObenStellanzeigeGleis2Oben);
                                        g.DrawLine(Bue_HGleis_Rahmen, BueVerBalkenUntenStellanzeigeGleis2Unten, BueVerBalkenUntenStellanzeigeGleis2Oben);
                                    }
                                    else
                                    {
                                        if (this.m_bSymbolBlinking && this.m_bBlinkState)
                                        {
                                            // Stellungsmelder
                                            g.DrawLine(Bue_HGleis_Rahmen, BueVerBalkenObenStellanzeigeGleis2Unten, BueVerBalkenObenStellanzeigeGleis2Oben);
                                            g.DrawLine(Bue_HGleis_Rahmen, BueVerBalkenUntenStellanzeigeGleis2Unten, BueVerBalkenUntenStellanzeigeGleis2Oben);
                                        }
                                    }
                                }
                                if (this.BueType == BueType.UES || this.BueType == BueType.FUE)
                                {
                                    if (!this.BueUeberwachung)
                                    {
                                        Bue_Warnung_Color.Color = EstwColor.RedColor;
                                    }
                                    if ((this.m_bSymbolBlinking && this.m_bBlinkState && this.BueUeberwachung == false) || (this.BueUeberwachung == true))
                                    {
                                        g.DrawLine(Bue_Warnung_Color, new PointF(BueVerBalkenUntenGleis2Mitte.X, BueVerBalkenUntenGleis2Mitte.Y), new PointF(BueVerBalkenUntenGleis2Mitte.X, BueVerBalkenUntenGleis2Mitte.Y - 7));
                                        g.DrawLine(Bue_Warnung_Color, new PointF(BueVerBalkenUntenGleis2Mitte.X - 3, BueVerBalkenUntenGleis2Mitte.Y), new PointF(BueVerBalkenUntenGleis2Mitte.X + 3, BueVerBalkenUntenGleis2Mitte.Y));
                                        g.DrawLine(Bue_Warnung_Color, new PointF(BueVerBalkenUntenGleis2Mitte.X - 3, BueVerBalkenUntenGleis2Mitte.Y - 7), new PointF(BueVerBalkenUntenGleis2Mitte.X + 3, BueVerBalkenUntenGleis2Mitte.Y - 7));
                                        g.DrawLine(Bue_Warnung_Color, new PointF(BueVerBalkenUntenGleis2Mitte.X - 3, BueVerBalkenUntenGleis2Mitte.Y - 13), new PointF(BueVerBalkenUntenGleis2Mitte.X + 3, BueVerBalkenUntenGleis2Mitte.Y - 13));
                                        g.DrawLine(Bue_Warnung_Color, new PointF(BueVerBalkenUntenGleis2Mitte.X - 3, BueVerBalkenUntenGleis2Mitte.Y - 7), new PointF(BueVerBalkenUntenGleis2Mitte.X - 3, BueVerBalkenUntenGleis2Mitte.Y - 13));
                                        g.DrawLine(Bue_Warnung_Color, new PointF(BueVerBalkenUntenGleis2Mitte.X + 3, BueVerBalkenUntenGleis2Mitte.Y - 7), new PointF(BueVerBalkenUntenGleis2Mitte.X + 3, BueVerBalkenUntenGleis2Mitte.Y - 13));
                                        g.DrawLine(Bue_Warnung_Color, new PointF(BueVerBalkenObengleis1Mitte.X, BueVerBalkenObengleis1Mitte.Y), new PointF(BueVerBalkenObengleis1Mitte.X, BueVerBalkenObengleis1Mitte.Y + 7));
                                        g.DrawLine(Bue_Warnung_Color, new PointF(BueVerBalkenObengleis1Mitte.X - 3, BueVerBalkenObengleis1Mitte.Y), new PointF(BueVerBalkenObengleis1Mitte.X + 3, BueVerBalkenObengleis1Mitte.Y));
                                        g.DrawLine(Bue_Warnung_Color, new PointF(BueVerBalkenObengleis1Mitte.X - 3, BueVerBalkenObengleis1Mitte.Y + 7), new PointF(BueVerBalkenObengleis1Mitte.X + 3, BueVerBalkenObengleis1Mitte.Y + 7));
                                        g.DrawLine(Bue_Warnung_Color, new PointF(BueVerBalkenObengleis1Mitte.X - 3, BueVerBalkenObengleis1Mitte.Y + 13), new PointF(BueVerBalkenObengleis1Mitte.X + 3, BueVerBalkenObengleis1Mitte.Y + 13));
                                        g.DrawLine(Bue_Warnung_Color, new PointF(BueVerBalkenObengleis1Mitte.X - 3, BueVerBalkenObengleis1Mitte.Y + 7), new PointF(BueVerBalkenObengleis1Mitte.X - 3, BueVerBalkenObengleis1Mitte.Y + 13));
                                        g.DrawLine(Bue_Warnung_Color, new PointF(BueVerBalkenObengleis1Mitte.X + 3, BueVerBalkenObengleis1Mitte.Y + 7), new PointF(BueVerBalkenObengleis1Mitte.X + 3, BueVerBalkenObengleis1Mitte.Y + 13));
                                    }
                                }

                                //TypInfos in den HP Symbolen
                                if (this.ShowBueTypes == true)
                                {
                                    if (this.BueType == BueType.HP)
                                    {
                                        if (this.BueType1Nach2 != BueType.HP)
                                        {
                                            this.PaintAdditionalInfos(g, this.BueType1Nach2, true);
                                        }
                                        else
                                        {
                                            this.PaintAdditionalInfos(g, this.BueType2Nach1, false);
                                        }
                                    }
                                    else
                                    {
                                        if (this.BueType1Nach2 != BueType.FUE)
                                        {
                                            this.PaintAdditionalInfos(g, this.BueType1Nach2, true);
                                        }
                                        else
                                        {
                                            this.PaintAdditionalInfos(g, this.BueType2Nach1, false);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Farbe: für das Füllen der Gleise
            if (this.ShowGleisSelectState)
            {
                // Rahmen
                PointF BueDiagRamContLinks = new PointF(-50, -8.5F);
                // The selection band here spans x -50..50 and is drawn only for
                // ShowGleisSelectState; a Merker with "OB" alone does not fill it in this pass.
                PointF BueDiagRamConbLinks = new PointF(-50, 8.5F);
                PointF BueDiagRamConbRechts = new PointF(50, -8.5F);
                PointF BueDiagRamContRechts = new PointF(50, 8.5F);
                PointF[] GleisRahmenSelektionLinks = { BueDiagRamContLinks, BueDiagRamConbRechts, BueDiagRamContRechts, BueDiagRamConbLinks };

                using (System.Drawing.Drawing2D.GraphicsPath BueDiagPathRahmenLinks = new System.Drawing.Drawing2D.GraphicsPath())
                {
                    BueDiagPathRahmenLinks.AddPolygon(GleisRahmenSelektionLinks);

                    if ((this.SelectStateBrush == SelectStateBrushType.Hatch) && this.ShowGleisSelectState)
                    {
                        using (System.Drawing.Drawing2D.HatchBrush BackBrush = new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.Percent50, this.SelectStateColor, this.BackColor))
                        {
                            // Gleisrahmen Füllen
                            g.FillPath(BackBrush, BueDiagPathRahmenLinks);
                        }
                        using (System.Drawing.Pen linePen = new Pen(EstwColor.BlackColor))
                        {
                            if ((this.UsedByCompleteRailway || this.UsedByArrangeRailway) && !this.RoadProtection && !this.IsSelbstblock)
                            {
                                linePen.Width = 5;
                            }
                            else
                            {
                                linePen.Width = 3;
                            }
                            if (!this.RoadProtection)
                            {
                                // Nullunken
                                g.DrawLine(linePen, new Point(-50, 0), new Point(54, 0));
                            }
                            else
                            {
                                // Überweg Gesperrt
                                g.DrawLine(linePen, new PointF(-50, -4), new PointF(54, -4));
                                g.DrawLine(linePen, new PointF(-50, 4), new PointF(54, 4));
                            }
                        }
                    }
                    else
                    {
                        if (this.ShowGleisSelectState)
                        {
                            using (System.Drawing.SolidBrush BackBrush = new System.Drawing.SolidBrush(this.SelectStateColor))
                            {
                                // Gleisrahmen Füllen
                                g.FillPath(BackBrush, BueDiagPathRahmenLinks);
                            }
                        }
                        else
                        {
                            using (System.Drawing.SolidBrush BackBrush = new System.Drawing.SolidBrush(EstwColor.GrayColor))
                            {
                                // Gleisrahmen Füllen
                                g.FillPath(BackBrush, BueDiagPathRahmenLinks);
                            }
                        }
                    }
                }
            }

            // Overlay Color RECHTECK
            if (this.ShowWeichenlaufkette)
            {
                // Only the Weichenlaufkette outline is drawn here; the ShowOverlay outline is not
                // part of this pass.
                this.PaintOutline(e.Graphics, EstwColor.YellowColor, 1);
            }

            // Calculate rects for text und km-text
            Rectangle aTextHitRectangle;
            // The same label box table as in OnPaint_Texts: top at y -46, 16 high, widening with
            // the label length up to 60.
            switch (this.Text.Length)
            {
                case 0:
                    aTextHitRectangle = new Rectangle(-6, -46, 5, 16);
                    break;
                case 1:
                    aTextHitRectangle = new Rectangle(-6, -46, 14, 16);
                    break;
                case 2:
                    aTextHitRectangle = new Rectangle(-10, -46, 23, 16);
                    break;
                case 3:
                    aTextHitRectangle = new Rectangle(-15, -46, 32, 16);
                    break;
                case 4:
                    aTextHitRectangle = new Rectangle(-20, -46, 42, 16);
                    break;
                case 5:
                    aTextHitRectangle = new Rectangle(-25, -46, 51, 16);
                    break;
                default:
                    aTextHitRectangle = new Rectangle(-30, -46, 60, 16);
                    break;
            }

            //Text Km Zusatz
            SizeF sFSignalFontSmall = g.MeasureString(this.KmText, SignalFontSmall);

            System.Drawing.Drawing2D.Matrix matx = g.Transform;
            System.Drawing.Point[] aPoints = new System.Drawing.Point[1];
            aPoints[0] = new System.Drawing.Point(aTextHitRectangle.X + aTextHitRectangle.Width, aTextHitRectangle.Y + aTextHitRectangle.Height);
            matx.TransformPoints(aPoints);

            // As in OnPaint_Texts, the text hit area is filled only while the properties report
            // empty.
            if (this.TextHitOffsetPoint == Point.Empty) this.m_textHitOffsetPoint = new Point(aTextHitRectangle.X, aTextHitRectangle.Y);
            if (this.TextHitSize == Size.Empty) this.m_textHitSize = new Size(aTextHitRectangle.Width, aTextHitRectangle.Height);

            // Überwachung TextColor
            EstwColor textColor = this.GetTextColor();

            // Füllen des Rechteckes hinter Symbol und Text
            if (this.SchrankenTyp == SchrankenType.Vollschranken && (this.BueState == BueState.EinfahrtSchrankenGeschlossen || this.BueState == BueState.Blinklicht || this.BueState == BueState.AusfahrtSchrankenGeschlossen) && !this.Hilfsfreimeldung)
            {
                using (System.Drawing.SolidBrush solid = new System.Drawing.SolidBrush(EstwColor.WhiteColor))
                {
                    g.FillRectangle(solid, aTextHitRectangle);
                }
            }

            System.Drawing.Drawing2D.GraphicsState gStateUpSideDown = null;
            if (this.RotationAngle > 90 && this.RotationAngle < 270)
            {
                gStateUpSideDown = g.Save();
                g.ResetTransform();

                double phi = Math.Sin(Math.PI * ((double)RotationAngle / 180.0));
                double nue = Math.Cos(Math.PI * ((double)RotationAngle / 180.0));
                int offsetX = (int)((UiBase.SignalFont.Size - 1) * phi * this.ScaleFactor);
                int offsetY = (int)((UiBase.SignalFont.Size - 1) * nue * this.ScaleFactor);

                g.TranslateTransform(aPoints[0].X - offsetX, aPoints[0].Y + offsetY);
                g.RotateTransform((180 - this.RotationAngle) * -1);
                g.ScaleTransform(this.ScaleFactor, this.ScaleFactor); ;
            }

            if ((this.m_bTextBlinking && this.m_bBlinkState) || !this.m_bTextBlinking)
            {
                // Kreuzungsbezeichnung
                using (System.Drawing.SolidBrush textBrush = new System.Drawing.SolidBrush(textColor))
                {
                    using (System.Drawing.Font sfBackup = UiBase.SignalFont)
                    {
                        // The drawing box is raised by 2 and made 2 taller, but here it is not
                        // widened.
                        Rectangle aText = aTextHitRectangle;
                        aText.Y -= 2;
                        aText.Height += 2;
                        g.DrawString(this.Text, sfBackup, textBrush, aText, StringFormat.GenericDefault);
                    }
                }
            }

            // km x,xxx
            using (System.Drawing.SolidBrush whiteBrush = new System.Drawing.SolidBrush(EstwColor.WhiteColor))
            {
                using (System.Drawing.Font sfBackup = UiBase.SignalFontSmall)
                {
                    g.DrawString(this.KmText, sfBackup, whiteBrush, new RectangleF(new PointF(-sFSignalFontSmall.Width / 2, 30), sFSignalFontSmall));
                }
            }

            // Automatiksperre?
            if (this.Automatiksperre)
            {
                SizeF sFSignalFontSmallA = g.MeasureString("A", UiBase.SignalFontSmall);
                using (System.Drawing.SolidBrush Bue_Color_yellow = new System.Drawing.SolidBrush(EstwColor.YellowColor))
                {
                    using (System.Drawing.Font sfBackup = UiBase.SignalFontSmall)
                    {
                        g.DrawString("A", sfBackup, Bue_Color_yellow, new RectangleF(new PointF(-5, -30), sFSignalFontSmallA));
                    }
                }
            }

            if (this.RotationAngle > 90 && this.RotationAngle < 270)
            {
                if (gStateUpSideDown != null)
                {
                    g.Restore(gStateUpSideDown);
                }
            }

            // The same blink subscription logic as at the end of OnPaint_Tracks, so either
            // painting path keeps the subscription in step with the flags.
            if ((this.m_bTextBlinking == true) || (this.m_bSymbolBlinking == true))
            {
                if (this.m_BlinkEventHandler == null)
                {
                    this.m_BlinkEventHandler = new BlinkEventHandler(Bahnuebergang1Gleisig_EventBlink);
                    EventBlink += this.m_BlinkEventHandler;
                }
            }
            else
            {
                if (this.m_BlinkEventHandler != null)
                {
                    EventBlink -= this.m_BlinkEventHandler;
                    this.m_BlinkEventHandler = null;
                }
            }

            // Texthit debug
            if (this.ShowHitAreas == true)
            {
                // Debug hit areas, drawn after the restore in the frame without Location.
                using (System.Drawing.Drawing2D.HatchBrush HitRectangle = new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.Percent50, Color.Pink))
                {
                    Rectangle feld = new Rectangle(this.TextHitOffsetPoint, this.TextHitSize);
                    g.FillRectangle(HitRectangle, feld);
                }
                using (System.Drawing.Drawing2D.HatchBrush HitRectangle = new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.Percent50, Color.LightGreen))
                {
                    Rectangle feld = new Rectangle(this.SymbolHitOffsetPoint, this.SymbolHitSize);
                    g.FillRectangle(HitRectangle, feld);
                }
                using (System.Drawing.Drawing2D.HatchBrush HitRectangle = new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.Percent50, Color.LightBlue))
                {
                    Rectangle feld = new Rectangle(this.ArrangeRailwayHitOffsetPoint, this.ArrangeRailwayHitSize);
                    g.FillRectangle(HitRectangle, feld);
                }
            }
        }

        /// <summary>
        /// GetRahmenFarbe
        /// </summary>
        /// <returns></returns>
        private EstwColor GetRahmenFarbe()
        {
            // Frame color: red when monitoring is lost; red for DauerEinschaltung while the state
            // is Blinklicht, AusfahrtSchrankenGeschlossen or GefahrRaumFrei, or while
            // Hilfsfreimeldung is set; yellow otherwise. Example: monitored, DauerEinschaltung,
            // state Einfahrt, no Hilfsfreimeldung gives yellow.
            if (!this.BueUeberwachung)
            {
                return EstwColor.RedColor;
            }
            else if (this.DauerEinschaltung && ((this.BueState == BueState.Blinklicht || this.BueState == BueState.AusfahrtSchrankenGeschlossen || this.BueState == BueState.GefahrRaumFrei) || this.Hilfsfreimeldung))
            {
                return EstwColor.RedColor;
            }
            else
            {
                return EstwColor.YellowColor;
            }
        }

        /// <summary>
        /// GetStrangFarbe
        /// </summary>
        /// <returns></returns>
        private EstwColor GetStrangFarbe()
        {
            // Track color by priority: occupied red wins over everything, then the train route
            // color, then the shunting route color, then yellow outside a Selbstblock section and
            // white inside one. Example: occupied and Selbstblock gives red, because the first
            // test wins.
            if (this.OccupyStatus)
            {
                return EstwColor.RedColor;
            }
            else if (this.UsedByCompleteRailway && !this.IsSelbstblock)
            {
                return EstwColor.CompleteRailway;
            }
            else if (this.UsedByArrangeRailway && !this.IsSelbstblock)
            {
                return EstwColor.ArrangeRailway;
            }
            else if (!this.IsSelbstblock)
            {
                return EstwColor.YellowColor;
            }
            else
            {
                return EstwColor.WhiteColor;
            }
        }

        /// <summary>
        /// GetBueFreimelderFarbe
        /// </summary>
        /// <returns></returns>
        private EstwColor GetBueFreimelderFarbe()
        {
            // Solid selection turns the clearance bar black so it stands out against the fill.
            if (this.ShowSelectState && this.SelectStateBrush == SelectStateBrushType.Solid)
            {
                return EstwColor.BlackColor;
            }
            else if (this.OccupyStatus)
            {
                // Occupation outranks everything except the solid selection.
                return EstwColor.RedColor;
            }
            else if (this.Hilfsfreimeldung && this.SchrankenTyp == SchrankenType.Vollschranken)
            {
                // Only Hilfsfreimeldung with Vollschranken colors the bar here; every other case
                // falls through to white at the end.
                if (this.UsedByCompleteRailway && !this.IsSelbstblock)
                {
                    return EstwColor.CompleteRailway;
                }
                else if (this.UsedByArrangeRailway && !this.IsSelbstblock)
                {
                    return EstwColor.ArrangeRailway;
                }
                else if ((this.IsSelbstblock || this.BueState != BueState.GefahrRaumFrei) && !this.Hilfsfreimeldung)
                {
                    return EstwColor.WhiteColor;
                }
                else
                {
                    // Inside this branch Hilfsfreimeldung is true, so the white test above does
                    // not pass, and a crossing outside any route gets yellow.
                    return EstwColor.YellowColor;
                }
            }
            else
            {
                return EstwColor.WhiteColor;
            }
        }

        /// <summary>
        /// GetStellungsmelderFarbe
        /// </summary>
        /// <returns></returns>
        private EstwColor GetStellungsmelderFarbe()
        {
            // Position-line color. Solid selection gives black, occupied gives red. A route color
            // needs the route, no Selbstblock, and a barrier-dependent state: Vollschranken in
            // GefahrRaumFrei; Halbschranken in Einfahrt with IsEinschaltungBue, or any UES/FUE;
            // Keine in Blinklicht with IsEinschaltungBue, or any UES/FUE.
            if (this.ShowSelectState && this.SelectStateBrush == SelectStateBrushType.Solid)
            {
                return EstwColor.BlackColor;
            }
            else if (this.OccupyStatus)
            {
                return EstwColor.RedColor;
            }
            else if (this.UsedByCompleteRailway
                && (this.SchrankenTyp == SchrankenType.Vollschranken && this.BueState == BueState.GefahrRaumFrei
                    || this.SchrankenTyp == SchrankenType.Halbschranken && (this.BueState == BueState.EinfahrtSchrankenGeschlossen && this.ActualBueEinschaltgrund.IsEinschaltungBue() || this.BueType == BueType.UES || this.BueType == BueType.FUE)
                    || this.SchrankenTyp == SchrankenType.Keine && (this.BueState == BueState.Blinklicht && this.ActualBueEinschaltgrund.IsEinschaltungBue() || this.BueType == BueType.UES || this.BueType == BueType.FUE))
                && !this.IsSelbstblock)
            {
                return EstwColor.CompleteRailway;
            }
            else if (this.UsedByArrangeRailway
                && (this.SchrankenTyp == SchrankenType.Vollschranken && this.BueState == BueState.GefahrRaumFrei
                    || this.SchrankenTyp == SchrankenType.Halbschranken && (this.BueState == BueState.EinfahrtSchrankenGeschlossen && this.ActualBueEinschaltgrund.IsEinschaltungBue() || this.BueType == BueType.UES || this.BueType == BueType.FUE)
                    || this.SchrankenTyp == SchrankenType.Keine && (this.BueState == BueState.Blinklicht && this.ActualBueEinschaltgrund.IsEinschaltungBue() || this.BueType == BueType.UES || this.BueType == BueType.FUE))
                && !this.IsSelbstblock)
            {
                return EstwColor.ArrangeRailway;
            }
            else if (this.IsSelbstblock)
            {
                return EstwColor.WhiteColor;
            }
            else if (this.SupportGfm && !this.UsedByCompleteRailway && !this.UsedByArrangeRailway)
            {
                return EstwColor.YellowColor;
            }
            else
            {
                // Example for the tail: train route, Vollschranken, state Einfahrt fails the route
                // test and is not Selbstblock. The yellow branch needs no route at all, so the
                // result is white.
                return EstwColor.WhiteColor;
            }
        }

        /// <summary>
        /// IsSelbstblock
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        [Category("ESTWDesigner")]
        [Description("BÜ ist in einem Selbstblock Streckenabschnitt (default = false)")]
        [DisplayName("Selbstblock")]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        public bool IsSelbstblock
        {
            get { return m_bIsSelbstblock; }
            set
            {
                // Selbstblock changes colors and widths in every pass, so both this control and
                // the layer control repaint on a change.
                if (m_bIsSelbstblock != value)
                {
                    m_bIsSelbstblock = value;
                    this.Invalidate();
                    m_layerControl.Invalidate();
                }
            }
        }

        /// <summary>
        /// Bahnuebergang1Gleisig_EventBlink
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Bahnuebergang1Gleisig_EventBlink(object sender, BlinkEventArgs e)
        {
            // The blink event supplies the phase; only this control is invalidated, not the layer
            // control.
            this.m_bBlinkState = e.BlinkStateOn;
            this.Invalidate();
        }

        /// <summary>
        /// GetTextColor
        /// </summary>
        /// <returns></returns>
        private EstwColor GetTextColor()
        {
            // Label color: yellow for a monitored Hilfsfreimeldung with Vollschranken in
            // Blinklicht or Ausfahrt. Red when unmonitored, or when the state is Einfahrt,
            // Blinklicht or Ausfahrt (or a UES/FUE crossing has an IsEinschaltungBue reason) and
            // the crossing has Vollschranken or is UES/FUE. Yellow otherwise. Example: HP with
            // Halbschranken in Blinklicht gives yellow.
            if (this.Hilfsfreimeldung && this.BueUeberwachung && (this.BueState == BueState.Blinklicht || this.BueState == BueState.AusfahrtSchrankenGeschlossen) && this.SchrankenTyp == SchrankenType.Vollschranken)
            {
                return EstwColor.YellowColor;
            }
            else if (!this.BueUeberwachung
                || ((this.BueState == BueState.EinfahrtSchrankenGeschlossen || this.BueState == BueState.Blinklicht || this.BueState == BueState.AusfahrtSchrankenGeschlossen
                        || this.ActualBueEinschaltgrund.IsEinschaltungBue() && (this.BueType == BueType.UES || this.BueType == BueType.FUE))
                    && (this.SchrankenTyp == SchrankenType.Vollschranken || this.BueType == BueType.UES || this.BueType == BueType.FUE)))
            {
                return EstwColor.RedColor;
            }
            else
            {
                return EstwColor.YellowColor;
            }
        }

        /// <summary>
        /// ShowWeichenlaufkette
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        [Category("ESTWDesigner")]
        [Description("Weichenlaufkette Ausleuchtung anzeigen (default = false)")]
        [DisplayName("Weichenlaufkette ein/aus")]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        public bool ShowWeichenlaufkette
        {
            get { return m_bShowWeichenlaufkette; }
            set
            {
                if (m_bShowWeichenlaufkette != value)
                {
                    // Only a change repaints; both the control and the layer control are
                    // invalidated because OnPaint_OverlayBorders and the connection objects use
                    // this flag.
                    m_bShowWeichenlaufkette = value;
                    this.Invalidate();
                    m_layerControl.Invalidate();
                }
            }
        }

        /// <summary>
        /// KmText
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue("km 000")]
        [Category("ESTWDesigner")]
        [Description("km (default = km 000)")]
        [DisplayName("Km Text")]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        public string KmText
        {
            get { return m_kmText; }
            set
            {
                // There is no equality check, so every assignment, including the one from the
                // DataProvider setter, zeroes the arrange hit field and repaints this control
                // only.
                m_arrangeRailwayHitSize = new Size(0, 0);
                m_arrangeRailwayHitOffsetPoint = new Point(0, 0);
                m_kmText = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Automatiksperre
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        [Category("ESTWDesigner")]
        [Description("Automatiksperre ändern (default = false)")]
        [DisplayName("Automatiksperre")]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        public bool Automatiksperre
        {
            get { return m_bAutomatiksperre; }
            set
            {
                if (m_bAutomatiksperre != value)
                {
                    // Only an HP crossing accepts a change; for other types the assignment is
                    // dropped, and the BueType setter clears the flag whenever the type is not HP.
                    if (this.BueType == BueType.HP)
                    {
                        m_bAutomatiksperre = value;
                        this.Invalidate();
                    }
                }
            }
        }

        /// <summary>
        /// GetRotatedPoint
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        private PointF GetRotatedPoint(PointF point)
        {
            // Maps a symbol point through the RotationFixPoint translation, rotation and scale,
            // without Location, then subtracts 100 on each axis; the DataProvider setter adds
            // Location + 100 back. Trace: (-50,0) with RotationFixPoint (50,45), angle 0, scale 1
            // gives (0,45), then (-100,-55), which the caller turns into Location + (0,45).
            Graphics g = CreateGraphics();
            g.ResetTransform();
            g.TranslateTransform(this.RotationFixPoint.X, this.RotationFixPoint.Y);
            g.RotateTransform(this.RotationAngle);
            g.ScaleTransform(this.ScaleFactor, this.ScaleFactor);
            System.Drawing.Drawing2D.Matrix matx = g.Transform;

            PointF[] points = { point };
            matx.TransformPoints(points);
            points[0].X -= 100f;
            points[0].Y -= 100f;

            return points[0];
        }

        /// <summary>
        /// DataProvider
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
                // The base value is stored first, so the type test below reads the new provider.
                // The old connection objects are taken off the layer control before any new ones
                // are built.
                base.DataProvider = value;
                if (m_PaintObjectLinks != null && this.Layercontrol != null) { Layercontrol.RemovePaintObject(m_PaintObjectLinks); }
                if (m_PaintObjectRechts != null && this.Layercontrol != null) { Layercontrol.RemovePaintObject(m_PaintObjectRechts); }
                // Anything that is not an IBueDataprovider leaves the connection objects and the
                // copied settings untouched; only the BueUeberwachung refresh at the end still
                // runs.
                if (this.DataProvider is IBueDataprovider)
                {
                    IBueDataprovider prov = (IBueDataprovider)this.DataProvider;
                    // A path is built for a side only when the provider supplies at least one
                    // point for it.
                    if (prov.ConnectionPoints1 != null && prov.ConnectionPoints1.Length > 0)
                    {
                        m_PaintObjectLinks = LayerControl.CreatePaintObject(this, this.Name + "ConnectionPoints1");
                        m_PaintObjectLinks.RoadProtection = this.m_bRoadProtection;
                        m_PaintObjectLinks.SelectStateBrush = this.SelectStateBrush;
                        // The path starts at this symbol's connection point in layer coordinates
                        // and continues with the provider's points as given; for example, 3
                        // provider points make a 4-point path.
                        PointF[] _cp = new PointF[prov.ConnectionPoints1.Length + 1];
                        _cp[0] = GetRotatedPoint(this.ConnectionPoint1);
                        _cp[0].X += this.Location.X + 100;
                        _cp[0].Y += this.Location.Y + 100;

                        for (int i = 0; i < prov.ConnectionPoints1.Length; i++)
                        {
                            _cp[i + 1] = prov.ConnectionPoints1[i];
                        }
                        m_PaintObjectLinks.AddGraphicPath(_cp);
                        if (this.Layercontrol != null) { this.Layercontrol.AddPaintObject(m_PaintObjectLinks); }
                    }
                    // The same construction for the right end, starting from ConnectionPoint2.
                    if (prov.ConnectionPoints2 != null && prov.ConnectionPoints2.Length > 0)
                    {
                        m_PaintObjectRechts = LayerControl.CreatePaintObject(this, this.Name + "ConnectionPoints2");
                        m_PaintObjectRechts.RoadProtection = this.m_bRoadProtection;
                        m_PaintObjectRechts.SelectStateBrush = this.SelectStateBrush;

                        PointF[] _cp = new PointF[prov.ConnectionPoints2.Length + 1];
                        _cp[0] = GetRotatedPoint(this.ConnectionPoint2);
                        _cp[0].X += this.Location.X + 100;
                        _cp[0].Y += this.Location.Y + 100;

                        for (int i = 0; i < prov.ConnectionPoints2.Length; i++)
                        {
                            _cp[i + 1] = prov.ConnectionPoints2[i];
                        }
                        m_PaintObjectRechts.AddGraphicPath(_cp);
                        if (this.Layercontrol != null) { this.Layercontrol.AddPaintObject(m_PaintObjectRechts); }
                    }
                    // Provider settings go through the property setters, so each one triggers its
                    // own repaint and blink logic. BueType1Nach2 and BueType2Nach1 update BueType,
                    // which may force SchrankenTyp to Keine; the SchrankenTyp assignment that
                    // follows then sets the provider's value, which wins.
                    this.SupportGfm = prov.SupportGfmGleis1;
                    this.IsSelbstblock = prov.IsSelbstblockGleis1;
                    this.KmText = prov.KmText;
                    this.BueType1Nach2 = prov.BueType1Nach2;
                    this.BueType2Nach1 = prov.BueType2Nach1;
                    this.SchrankenTyp = prov.SchrankenTyp;
                    this.FahrstrassenKontextMenueGleis1 = prov.FahrstrassenKontextMenueGleis1;
                }
                // This self-assignment still runs the BueUeberwachung setter, whose blink
                // computation comes before its equality check. The symbol blink flag is therefore
                // recomputed against the new BueType and DauerEinschaltung.
                this.BueUeberwachung = this.BueUeberwachung;
            }
        }

        #region IBahnuebergang1Gleisig Members

        /// <summary>
        /// ConnectionPoint2
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsable(false)]
        [Browsable(false)]
        public PointF ConnectionPoint2
        {
            // The right track end at (50,0), symbol-local; the DataProvider setter starts the
            // right connection path here.
            get { return new PointF(50, 0); }
        }

        /// <summary>
        /// ConnectionPoints
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsable(false)]
        [Browsable(false)]
        [ReadOnly(true)]
        public override PointF[] ConnectionPoints
        {
            get
            {
                // Left end first, then right, both symbol-local.
                return new PointF[] { this.ConnectionPoint1, this.ConnectionPoint2 };
            }
        }

        /// <summary>
        /// ConnectionPoint1
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsable(false)]
        [Browsable(false)]
        public PointF ConnectionPoint1
        {
            // The left track end at (-50,0); the left connection path starts here.
            get { return new PointF(-50, 0); }
        }

        /// <summary>
        /// SelectStateOffsetPoint
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsable(false)]
        [Browsable(false)]
        public override Point SelectStateOffsetPoint
        {
            get
            {
                // Fixed value; the setter drops assignments, matching the field seeded in the
                // constructor.
                return new Point(-50, -45);
            }
            set
            {
            }
        }

        /// <summary>
        /// ResetSelectStateOffsetPoint
        /// </summary>
        public override void ResetSelectStateOffsetPoint()
        {
            this.SelectStateOffsetPoint = new Point(-50, -45);
        }

        /// <summary>
        /// ShouldSerializeSelectStateOffsetPoint
        /// </summary>
        public override bool ShouldSerializeSelectStateOffsetPoint()
        {
            // Always false, since the getter returns the constant.
            return !this.SelectStateOffsetPoint.Equals(new Point(-50, -45));
        }

        /// <summary>
        /// OverlayOffsetPoint
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsable(false)]
        [Browsable(false)]
        public override Point OverlayOffsetPoint
        {
            get
            {
                // Fixed value, the same as the select-state offset.
                return new Point(-50, -45);
            }
            set
            {
            }
        }

        /// <summary>
        /// ResetOverlayOffsetPoint
        /// </summary>
        public override void ResetOverlayOffsetPoint()
        {
            this.OverlayOffsetPoint = new Point(-50, -45);
        }

        /// <summary>
        /// ShouldSerializeOverlayOffsetPoint
        /// </summary>
        public override bool ShouldSerializeOverlayOffsetPoint()
        {
            return !this.OverlayOffsetPoint.Equals(new Point(-50, -45));
        }

        /// <summary>
        /// OverlaySize
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsable(false)]
        [Browsable(false)]
        public override Size OverlaySize
        {
            get
            {
                // Fixed size 100x85, matching the box whose diagonals GetRectangleTracks rotates.
                return new Size(100, 85);
            }
            set
            {
            }
        }

        /// <summary>
        /// ResetOverlaySize
        /// </summary>
        public override void ResetOverlaySize()
        {
            this.OverlaySize = new Size(100, 85);
        }

        /// <summary>
        /// ShouldSerializeOverlaySize
        /// </summary>
        public override bool ShouldSerializeOverlaySize()
        {
            return !this.OverlaySize.Equals(new Size(100, 85));
        }

        /// <summary>
        /// SelectStateSize
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsable(false)]
        [Browsable(false)]
        public override Size SelectStateSize
        {
            get
            {
                return new Size(100, 85);
            }
            set
            {
            }
        }

        /// <summary>
        /// ResetSelectStateSize
        /// </summary>
        public override void ResetSelectStateSize()
        {
            this.SelectStateSize = new Size(100, 85);
        }

        /// <summary>
        /// ShouldSerializeSelectStateSize
        /// </summary>
        public override bool ShouldSerializeSelectStateSize()
        {
            return !this.SelectStateSize.Equals(new Size(100, 85));
        }

        /// <summary>
        /// BueHit_Icon Position
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsable(false)]
        [Browsable(false)]
        public override Point SymbolHitOffsetPoint
        {
            get
            {
                // The symbol hit area is zero-sized, so it never contains a click point and shows
                // nothing in the hit-area debug view.
                return new Point(0, 0);
            }
            set
            {
            }
        }

        /// <summary>
        /// BueHit_Icon Size
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsable(false)]
        [Browsable(false)]
        public override Size SymbolHitSize
        {
            get
            {
                return new Size(0, 0);
            }
            set
            {
            }
        }

        /// <summary>
        /// SelectStateBrush
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(typeof(SelectStateBrushType), "Hatch")]
        [Category("ESTWDesigner")]
        [Description("SelectState Brush (default = Hatch) für den ESTW SelectState")]
        [DisplayName("Selektion Füllmuster")]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        public override SelectStateBrushType SelectStateBrush
        {
            get
            {
                return base.SelectStateBrush;
            }
            set
            {
                // The connection objects get the brush before the base stores it, so both paint
                // the same pattern on the next repaint. There is no equality check, so every
                // assignment repaints.
                if (m_PaintObjectLinks != null)
                {
                    m_PaintObjectLinks.SelectStateBrush = value;
                }
                if (m_PaintObjectRechts != null)
                {
                    m_PaintObjectRechts.SelectStateBrush = value;
                }
                base.SelectStateBrush = value;
                this.Invalidate();
                m_layerControl.Invalidate();
            }
        }
        /// <summary>
        /// SupportGfm
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(true)]
        [Category("ESTWDesigner")]
        [Description("BÜ hat Gleisfreimeldung (default = true)")]
        [DisplayName("GFM vorhanden")]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        public bool SupportGfm
        {
            get { return m_bSupportGfm; }
            set
            {
                if (m_bSupportGfm != value)
                {
                    m_bSupportGfm = value;
                    this.Invalidate();
                    m_layerControl.Invalidate();
                }
            }
        }

        /// <summary>
        /// RoadProtection
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        [Category("ESTWDesigner")]
        [Description("Gegen Befahren gesperrt (default = false)")]
        [DisplayName("Befahrsperre")]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        public bool RoadProtection
        {
            get { return m_bRoadProtection; }
            set
            {
                if (m_bRoadProtection != value)
                {
                    // Forwarded to both connection objects so they receive the same flag as the
                    // symbol.
                    m_bRoadProtection = value;
                    if (m_PaintObjectLinks != null)
                    {
                        m_PaintObjectLinks.RoadProtection = this.m_bRoadProtection;
                    }
                    if (m_PaintObjectRechts != null)
                    {
                        m_PaintObjectRechts.RoadProtection = this.m_bRoadProtection;
                    }
                    this.Invalidate();
                    m_layerControl.Invalidate();
                }
            }
        }

        /// <summary>
        /// OccupyStatus
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        [Category("ESTWDesigner")]
        [Description("Weiche durch Zug/Lok besetzt (default = false)")]
        [DisplayName("Besetzt")]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        public bool OccupyStatus
        {
            get { return m_bOccupyStatus; }
            set
            {
                if (m_bOccupyStatus != value)
                {
                    m_bOccupyStatus = value;
                    // Becoming occupied clears Hilfsfreimeldung through the field, bypassing its
                    // setter, so the text blink flags are not recomputed here. Clearing the
                    // occupation later does not restore Hilfsfreimeldung.
                    if (this.Hilfsfreimeldung == true && m_bOccupyStatus == true)
                    {
                        m_bHilfsfreimeldung = false;
                    }
                    this.Invalidate();
                    m_layerControl.Invalidate();
                }
            }
        }

        /// <summary>
        /// TextColor
        /// </summary>
        [ESTWBrowsable(false)]
        public new EstwColor TextColor
        {
            get { return base.TextColor; }
            set { base.TextColor = value; }
        }

        /// <summary>
        /// ShowHitAreas
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        [Category("ESTWDesigner")]
        [Description("Maustreffer Flächen anzeigen (default = false)")]
        [DisplayName("Maustreffer Flächen ein/aus")]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        public bool ShowHitAreas
        {
            get { return m_bShowHitAreas; }
            set
            {
                if (m_bShowHitAreas != value)
                {
                    m_bShowHitAreas = value;
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// BueState
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(typeof(BueState), "Aus")]
        [Category("ESTWDesigner")]
        [Description("Bahnübergang Zustand ändern (default = OFF)")]
        [DisplayName("Bahnübergang Zustand")]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        public BueState BueState
        {
            get
            {
                return m_bueState;
            }
            // The symbol blink flag is recomputed on every assignment, even of the same state. It
            // is set when monitoring is lost, or for an HP crossing with DauerEinschaltung moving
            // to EinfahrtSchrankenGeschlossen. Every path sets the phase to on, so the first frame
            // after a change shows the symbol.
            set
            {
                //For immediate change
                if (!this.BueUeberwachung || (this.BueType == BueType.HP && this.DauerEinschaltung && value == BueState.EinfahrtSchrankenGeschlossen)) // only blink in this case
                {
                    m_bSymbolBlinking = true;
                    m_bBlinkState = true;
                }
                else
                {
                    m_bSymbolBlinking = false;
                    m_bBlinkState = true;
                }
                // A monitored Hilfsfreimeldung with Vollschranken in Blinklicht or Ausfahrt keeps
                // the text steady.
                if (this.Hilfsfreimeldung && this.BueUeberwachung && (value == BueState.Blinklicht || value == BueState.AusfahrtSchrankenGeschlossen) && this.SchrankenTyp == SchrankenType.Vollschranken)
                {
                    m_bTextBlinking = false;
                    m_bBlinkState = true;
                }
                else
                {
                    // Otherwise the text blinks in two cases: Vollschranken in Einfahrt or
                    // Blinklicht without Hilfsfreimeldung, or Ausschaltstörung in any of Einfahrt,
                    // Blinklicht, Ausfahrt or GefahrRaumFrei. Example: Vollschranken, Ausfahrt, no
                    // Ausschaltstörung gives steady text.
                    if (((value == BueState.EinfahrtSchrankenGeschlossen || value == BueState.Blinklicht) && this.SchrankenTyp == SchrankenType.Vollschranken && !this.Hilfsfreimeldung)
                        || (this.Ausschaltstörung && (value == BueState.EinfahrtSchrankenGeschlossen || value == BueState.Blinklicht || value == BueState.AusfahrtSchrankenGeschlossen || value == BueState.GefahrRaumFrei)))
                    {
                        m_bTextBlinking = true;
                        m_bBlinkState = true;
                    }
                    else
                    {
                        m_bTextBlinking = false;
                        m_bBlinkState = true;
                    }
                }

                // Only a changed state repaints; a same-value assignment can still change the
                // blink flags, which then show on the next repaint.
                if (m_bueState != value)
                {
                    m_bueState = value;
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// DauerEinschaltung
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        [Category("ESTWDesigner")]
        [Description("Dauereinschaltung Zustand ändern (default = false)")]
        [DisplayName("Dauereinschaltung")]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        public bool DauerEinschaltung
        {
            get
            {
                return m_bDauerEinschaltung;
            }
            set
            {
                if (m_bDauerEinschaltung != value)
                {
                    m_bDauerEinschaltung = value;
                    // Der BUE fährt bei Dauereinschaltung immer in diesen Zustand ein
                    if (m_bDauerEinschaltung == true)
                    {
                        // Turning DauerEinschaltung on writes the state field directly, bypassing
                        // the BueState setter, so the text blink flags keep their previous values.
                        this.m_bueState = BueState.EinfahrtSchrankenGeschlossen;
                    }
                    // Änderung der einschaltgründe sichern
                    if (m_bDauerEinschaltung == true)
                    {
                        // The reason flag is added or removed in place through the ref parameter,
                        // so ActualBueEinschaltgrund reflects DauerEinschaltung without going
                        // through its setter.
                        BueEinschaltgrundExtension.AddEinschaltgrund(ref m_ActualBueEinschaltgrund, BueEinschaltgrund.DauerEinschaltung);
                    }
                    else
                    {
                        BueEinschaltgrundExtension.RemoveEinschaltgrund(ref m_ActualBueEinschaltgrund, BueEinschaltgrund.DauerEinschaltung);
                    }

                    // This uses the possibly forced state, so turning DauerEinschaltung on for a
                    // monitored HP crossing starts the symbol blinking.
                    if (!this.BueUeberwachung || (this.BueType == BueType.HP && this.DauerEinschaltung && this.BueState == BueState.EinfahrtSchrankenGeschlossen)) // only blink in this case
                    {
                        m_bSymbolBlinking = true;
                        m_bBlinkState = true;
                    }
                    else
                    {
                        m_bSymbolBlinking = false;
                        m_bBlinkState = true;
                    }

                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// BueType
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(typeof(BueType), "HP")]
        [Category("ESTWDesigner")]
        [Description("Bahnübergangs Typ 1 nach 2 ändern (default = HP)")]
        [DisplayName("Bahnübergang Typ 1 nach 2")]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        public BueType BueType1Nach2
        {
            get
            {
                return m_bueType1Nach2;
            }
            set
            {
                if (m_bueType1Nach2 != value)
                {
                    // Each direction change recomputes the combined BueType through its setter,
                    // which also resets the barrier type and blink flags as needed.
                    m_bueType1Nach2 = value;
                    this.UpdateBueType();
                    this.Invalidate();
                }
            }
        }
        /// <summary>
        /// BueType
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(typeof(BueType), "HP")]
        [Category("ESTWDesigner")]
        [Description("Bahnübergangs Typ 2 nach 1 ändern (default = HP)")]
        [DisplayName("Bahnübergang Typ 2 nach 1")]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        public BueType BueType2Nach1
        {
            get
            {
                return m_bueType2Nach1;
            }
            set
            {
                if (m_bueType2Nach1 != value)
                {
                    m_bueType2Nach1 = value;
                    this.UpdateBueType();
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// UpdateBueType
        /// </summary>
        private void UpdateBueType()
        {
            // The combined type follows a priority: any HP makes HP, otherwise any FUE makes FUE.
            // UES results only when both directions are UES.
            if (m_bueType1Nach2 == BueType.UES && m_bueType2Nach1 == BueType.UES)
            {
                // Equal pairs map to themselves; the six mixed pairs follow the priority, for
                // example UES with FUE gives FUE and FUE with HP gives HP. Any pair outside these
                // nine leaves BueType unchanged.
                this.BueType = BueType.UES;
            }
            else if (m_bueType1Nach2 == BueType.FUE && m_bueType2Nach1 == BueType.FUE)
            {
                this.BueType = BueType.FUE;
            }
            else if (m_bueType1Nach2 == BueType.HP && m_bueType2Nach1 == BueType.HP)
            {
                this.BueType = BueType.HP;
            }
            else if (m_bueType1Nach2 == BueType.UES && m_bueType2Nach1 == BueType.FUE)
            {
                this.BueType = BueType.FUE;
            }
            else if (m_bueType1Nach2 == BueType.FUE && m_bueType2Nach1 == BueType.UES)
            {
                this.BueType = BueType.FUE;
            }
            else if (m_bueType1Nach2 == BueType.HP && m_bueType2Nach1 == BueType.FUE)
            {
                this.BueType = BueType.HP;
            }
            else if (m_bueType1Nach2 == BueType.FUE && m_bueType2Nach1 == BueType.HP)
            {
                this.BueType = BueType.HP;
            }
            else if (m_bueType1Nach2 == BueType.HP && m_bueType2Nach1 == BueType.UES)
            {
                this.BueType = BueType.HP;
            }
            else if (m_bueType1Nach2 == BueType.UES && m_bueType2Nach1 == BueType.HP)
            {
                this.BueType = BueType.HP;
            }
        }

        /// <summary>
        /// Show NIBU Type for FÜ and ÜS
        /// </summary>
        private bool ShowBueTypes
        {
            get
            {
                // True exactly for the six mixed pairs, the same pairs to which UpdateBueType
                // applies its priority; equal pairs get no annotation.
                bool ret = false;
                if (m_bueType1Nach2 == BueType.UES && m_bueType2Nach1 == BueType.FUE)
                {
                    ret = true;
                }
                else if (m_bueType1Nach2 == BueType.FUE && m_bueType2Nach1 == BueType.UES)
                {
                    ret = true;
                }
                else if (m_bueType1Nach2 == BueType.HP && m_bueType2Nach1 == BueType.FUE)
                {
                    ret = true;
                }
                else if (m_bueType1Nach2 == BueType.FUE && m_bueType2Nach1 == BueType.HP)
                {
                    ret = true;
                }
                else if (m_bueType1Nach2 == BueType.HP && m_bueType2Nach1 == BueType.UES)
                {
                    ret = true;
                }
                else if (m_bueType1Nach2 == BueType.UES && m_bueType2Nach1 == BueType.HP)
                {
                    ret = true;
                }
                return ret;
            }
        }

        /// <summary>
        /// BueType
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsable(false)]
        [Browsable(false)]
        public BueType BueType
        {
            get
            {
                return m_BueType;
            }
            set
            {
                if (m_BueType != value)
                {
                    // Setting a non-HP type writes SchrankenTyp and the state straight into their
                    // fields, so neither of those setters runs its blink logic; the blink flags
                    // are recomputed below instead.
                    m_BueType = value;
                    // Pedestrian and installation types have no barriers, so the barrier type is
                    // forced to Keine and a barrier fault state is reset to Aus.
                    if (this.m_BueType == BueType.FUE || this.BueType == BueType.UES)
                    {
                        // Bei Fußgängerüberweg gibt es keinen Schrankenabschluß(auch nicht halb)
                        m_SchrankenTyp = SchrankenType.Keine;
                        // GefahrRaumFrei becomes Aus; any other state is kept.
                        if (this.BueState == BueState.GefahrRaumFrei)
                        {
                            m_bueState = BueState.Aus;
                        }
                    }
                    // The same symbol blink rule as in the BueState setter, evaluated with the new
                    // type.
                    if (!this.BueUeberwachung || (this.BueType == BueType.HP && this.DauerEinschaltung && this.BueState == BueState.EinfahrtSchrankenGeschlossen)) // only blink in this case
                    {
                        m_bSymbolBlinking = true;
                        m_bBlinkState = true;
                    }
                    else
                    {
                        m_bSymbolBlinking = false;
                        m_bBlinkState = true;
                    }

                    if (this.Hilfsfreimeldung && this.BueUeberwachung && (this.BueState == BueState.Blinklicht || this.BueState == BueState.AusfahrtSchrankenGeschlossen) && this.SchrankenTyp == SchrankenType.Vollschranken)
                    {
                        m_bTextBlinking = false;
                        m_bBlinkState = true;
                    }
                    else
                    {
                        // The text blink rule used after a type change: an HP crossing with
                        // Vollschranken in Einfahrt, or a UES/FUE crossing with Ausschaltstörung
                        // in Einfahrt, Blinklicht or Ausfahrt.
                        if ((this.BueType == BueType.HP && this.BueState == BueState.EinfahrtSchrankenGeschlossen && this.SchrankenTyp == SchrankenType.Vollschranken)
                             || ((this.BueType == BueType.FUE || this.BueType == BueType.UES) && this.Ausschaltstörung == true
                                 && (this.BueState == BueState.EinfahrtSchrankenGeschlossen || this.BueState == BueState.Blinklicht || this.BueState == BueState.AusfahrtSchrankenGeschlossen))
                            )
                        {
                            m_bTextBlinking = true;
                            m_bBlinkState = true;
                        }
                        else
                        {
                            m_bTextBlinking = false;
                            m_bBlinkState = true;
                        }
                    }
                }

                // Bei Bahnübergängen ohne HP ist keine Automatiksperre möglich
                if (this.BueType != BueType.HP)
                {
                    // This runs even when the type did not change, so assigning any non-HP type
                    // always clears Automatiksperre.
                    m_bAutomatiksperre = false;
                }
            }
        }

        /// <summary>
        /// SchrankenTyp
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(typeof(SchrankenType), "Vollschranken")]
        [Category("ESTWDesigner")]
        [Description("Festlegung des Schrankentyps")]
        [DisplayName("SchrankenTyp")]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        public SchrankenType SchrankenTyp
        {
            get { return m_SchrankenTyp; }
            set
            {
                if (m_SchrankenTyp != value)
                {
                    // Only the text blink flags are recomputed here, with the same rule as the
                    // BueType setter; the symbol blink flag is left alone.
                    m_SchrankenTyp = value;
                    if (this.Hilfsfreimeldung && this.BueUeberwachung && (this.BueState == BueState.Blinklicht || this.BueState == BueState.AusfahrtSchrankenGeschlossen) && this.SchrankenTyp == SchrankenType.Vollschranken)
                    {
                        m_bTextBlinking = false;
                        m_bBlinkState = true;
                    }
                    else
                    {
                        if ((this.BueType == BueType.HP && this.BueState == BueState.EinfahrtSchrankenGeschlossen && m_SchrankenTyp == SchrankenType.Vollschranken)
                        || ((this.BueType == BueType.FUE || this.BueType == BueType.UES) && this.Ausschaltstörung == true
                            && (this.BueState == BueState.EinfahrtSchrankenGeschlossen || this.BueState == BueState.Blinklicht || this.BueState == BueState.AusfahrtSchrankenGeschlossen))
                       )
                        {
                            m_bTextBlinking = true;
                            m_bBlinkState = true;
                        }
                        else
                        {
                            m_bTextBlinking = false;
                            m_bBlinkState = true;
                        }
                    }
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// Anzeigeart
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        [Category("ESTWDesigner")]
        [Description("Hilfsfreimeldung ändern (default = false)")]
        [DisplayName("Hilfsfreimeldung")]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        public bool Hilfsfreimeldung
        {
            get
            {
                return m_bHilfsfreimeldung;
            }
            set
            {
                if (m_bHilfsfreimeldung != value)
                {
                    m_bHilfsfreimeldung = value;
                    if (this.Hilfsfreimeldung && this.BueUeberwachung && (this.BueState == BueState.Blinklicht || this.BueState == BueState.AusfahrtSchrankenGeschlossen) && this.SchrankenTyp == SchrankenType.Vollschranken)
                    {
                        m_bTextBlinking = false;
                        m_bBlinkState = true;
                    }
                    else
                    {
                        // Ausfahrt counts for blinking only without Hilfsfreimeldung, and
                        // Ausschaltstörung adds GefahrRaumFrei as a blinking state. Example:
                        // Vollschranken in Ausfahrt with Hilfsfreimeldung turned off makes the
                        // text blink.
                        if (((this.BueState == BueState.EinfahrtSchrankenGeschlossen || this.BueState == BueState.Blinklicht || (this.BueState == BueState.AusfahrtSchrankenGeschlossen && !this.Hilfsfreimeldung)) && this.SchrankenTyp == SchrankenType.Vollschranken)
                            || (this.Ausschaltstörung && (this.BueState == BueState.EinfahrtSchrankenGeschlossen || this.BueState == BueState.Blinklicht || this.BueState == BueState.AusfahrtSchrankenGeschlossen || this.BueState == BueState.GefahrRaumFrei))
                            )
                        {
                            m_bTextBlinking = true;
                            m_bBlinkState = true;
                        }
                        else
                        {
                            m_bTextBlinking = false;
                            m_bBlinkState = true;
                        }
                    }
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// FahrstrassenKontextMenueGleis1
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        [Category("ESTWDesigner")]
        [Description("KontextMenü Gleis 1 ändern (default = false)")]
        [DisplayName("KontextMenü Gleis 1")]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        public bool FahrstrassenKontextMenueGleis1
        {
            get { return m_bFahrstrassenKontextMenueGleis1; }
            set
            {
                if (m_bFahrstrassenKontextMenueGleis1 != value)
                {
                    m_bFahrstrassenKontextMenueGleis1 = value;
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// Ausschaltstörung
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        [Category("ESTWDesigner")]
        [Description("Ausschaltstörung ändern (default = false)")]
        [DisplayName("Ausschaltstörung")]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        public bool Ausschaltstörung
        {
            get { return m_bAusschaltstörung; }
            set
            {
                if (m_bAusschaltstörung != value)
                {
                    // The field is set before the state change below, so the BueState setter
                    // already sees the new Ausschaltstörung value.
                    m_bAusschaltstörung = value;
                    // A switch-off fault on an Aus crossing moves it to running through the
                    // setter, so the blinking flags get updated too.
                    if (this.BueState == BueState.Aus)
                    {
                        this.BueState = BueState.EinfahrtSchrankenGeschlossen;
                    }
                    // The text blink flags are recomputed once more with the rule shared with the
                    // Hilfsfreimeldung setter. Example: Ausschaltstörung turned on while the
                    // crossing was Aus moves the state to Einfahrt, and the text blinks.
                    if (this.Hilfsfreimeldung && this.BueUeberwachung && (this.BueState == BueState.Blinklicht || this.BueState == BueState.AusfahrtSchrankenGeschlossen) && this.SchrankenTyp == SchrankenType.Vollschranken)
                    {
                        m_bTextBlinking = false;
                        m_bBlinkState = true;
                    }
                    else
                        if (((this.BueState == BueState.EinfahrtSchrankenGeschlossen || this.BueState == BueState.Blinklicht || (this.BueState == BueState.AusfahrtSchrankenGeschlossen && !this.Hilfsfreimeldung)) && this.SchrankenTyp == SchrankenType.Vollschranken)
                        || (this.Ausschaltstörung && (this.BueState == BueState.EinfahrtSchrankenGeschlossen || this.BueState == BueState.Blinklicht || this.BueState == BueState.AusfahrtSchrankenGeschlossen || this.BueState == BueState.GefahrRaumFrei))
                       )
                    {
                        m_bTextBlinking = true;
                        m_bBlinkState = true;
                    }
                    else
                    {
                        m_bTextBlinking = false;
                        m_bBlinkState = true;
                    }
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// ShowSelectState
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        [Category("ESTWDesigner")]
        [Description("Selektion BÜ ändern (Default = false)")]
        [DisplayName("Selektion BÜ")]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        public override bool ShowSelectState
        {
            get
            {
                return base.ShowSelectState;
            }
            set
            {
                // Selecting the whole crossing clears the track selection field directly, without
                // pushing Selection to the connection objects; only the layer control is
                // invalidated here.
                if (value == true) { m_bShowGleisSelectState = false; }
                base.ShowSelectState = value;
                m_layerControl.Invalidate();
            }
        }

        /// <summary>
        /// ShowGleisSelectState
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        [Category("ESTWDesigner")]
        [Description("Selektion BÜ Gleis ändern (Default = false)")]
        [DisplayName("Selektion BÜ Gleis")]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        public bool ShowGleisSelectState
        {
            get { return m_bShowGleisSelectState; }
            set
            {
                if (m_bShowGleisSelectState != value)
                {
                    m_bShowGleisSelectState = value;
                    if (m_PaintObjectLinks != null)
                    {
                        m_PaintObjectLinks.Selection = value;
                    }
                    if (m_PaintObjectRechts != null)
                    {
                        m_PaintObjectRechts.Selection = value;
                    }

                    // The track selection also drives base.ShowSelectState with the same value, so
                    // setting it true marks the crossing selected too. MouseDown sets
                    // SelectStateBrush to Hatch first, so a selection made that way does not
                    // trigger the solid-brush black drawing.
                    base.ShowSelectState = value;
                    m_layerControl.Invalidate();
                }
            }
        }

        /// <summary>
        /// OverlayColor
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("ESTWDesigner")]
        [Description("Farbe für ESTW Overlay Rechteck-Rahmen (Default = CompleteRailway)")]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        [DisplayName("Farbrahmen Farbe")]
        [TypeConverter(typeof(EstwColorConverter))]
        [Editor(typeof(EstwColorEditor), typeof(UITypeEditor))]
        public override EstwColor OverlayColor
        {
            get { return base.OverlayColor; }
            set { base.OverlayColor = value; }
        }

        /// <summary>
        /// ShowOverlay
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
            get { return base.ShowOverlay; }
            set { base.ShowOverlay = value; }
        }

        /// <summary>
        /// UsedByCompleteRailway
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        [Category("ESTWDesigner")]
        [Description("Weiche in Zugstraße verwendet (default = false)")]
        [DisplayName("Verwendung Zugstraße")]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        public bool UsedByCompleteRailway
        {
            get { return m_bUsedByCompleteRailway; }
            set
            {
                if (m_bUsedByCompleteRailway != value)
                {
                    m_bUsedByCompleteRailway = value;
                    this.Invalidate();
                    m_layerControl.Invalidate();
                }
            }
        }

        /// <summary>
        /// UsedByArrangeRailway
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        [Category("ESTWDesigner")]
        [Description("Weiche in Rangierstraße verwendet (default = false)")]
        [DisplayName("Verwendung Rangierstraße")]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        public bool UsedByArrangeRailway
        {
            get { return m_bUsedByArrangeRailway; }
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
        /// BueUeberwachung
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(true)]
        [Category("ESTWDesigner")]
        [Description("Kommunikation mit Bahnübergang vorhanden (default = true)")]
        [DisplayName("BÜ Überwachung")]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        public bool BueUeberwachung
        {
            get { return m_bBueUeberwachung; }
            // The symbol blink flag is computed from the incoming value before the equality check,
            // so even a same-value assignment recomputes it; the DataProvider setter's
            // self-assignment uses this.
            set
            {
                // only blink in this case
                if (value == false || (this.BueType == BueType.HP && this.DauerEinschaltung && this.BueState == BueState.EinfahrtSchrankenGeschlossen))
                {
                    m_bSymbolBlinking = true;
                    m_bBlinkState = true;
                }
                else
                {
                    m_bSymbolBlinking = false;
                    m_bBlinkState = true;
                }

                if (m_bBueUeberwachung != value)
                {
                    m_bBueUeberwachung = value;
                    this.Invalidate();
                }

            }
        }

        /// <summary>
        /// ActualBueEinschaltgrund
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(BueEinschaltgrund.Aus)]
        [Category("ESTWDesigner")]
        [Description("Durch WAS wurde der BÜ eingeschaltet?")]
        [DisplayName("BÜ Einschaltgrund")]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        public BueEinschaltgrund ActualBueEinschaltgrund
        {
            get
            {
                return m_ActualBueEinschaltgrund;
            }
            set
            {
                // Only a change repaints; the reason flags feed einschaltung in the track passes
                // and the position-line and label colors.
                if (m_ActualBueEinschaltgrund != value)
                {
                    m_ActualBueEinschaltgrund = value;
                    this.Invalidate();
                }
            }
        }
        #endregion

        /// <summary>
        /// Bahnuebergang1Gleisig_MouseDown
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Bahnuebergang1Gleisig_MouseDown(object sender, MouseEventArgs e)
        {
            // The text hit area comes from the properties and the Merker area from the raw field.
            MouseButtons button = e.Button;
            Rectangle TextHitArea = new Rectangle(this.TextHitOffsetPoint, this.TextHitSize);
            Rectangle hitAreaRailwayMerker = new Rectangle(this.m_arrangeRailwayHitOffsetPoint, this.m_arrangeRailwayHitSize);

            //koordinaten drehen um TextHit drehen
            System.Drawing.Point[] aPoints = new System.Drawing.Point[] { e.Location };
            // textGleis is a fixed band x -50..50, y -8..8 over the track. It stays clickable even
            // after the Merker area has been zeroed.
            Rectangle textGleis = new Rectangle(new Point(-50, -8), new Size(100, 16));

            // Graphics.TransformPoints needs a Graphics object -> in this case use CreateGraphics()
            using (Graphics g2 = CreateGraphics())
            {
                g2.ResetTransform();
                g2.TranslateTransform(this.RotationFixPoint.X + this.Location.X, this.RotationFixPoint.Y + this.Location.Y);
                g2.RotateTransform(this.RotationAngle);
                g2.ScaleTransform(ScaleFactor, ScaleFactor);
                // Transform mouse points to virtual points where the click was happen IMPORTANT
                aPoints[0] = e.Location;
                // Maps the click from device back to world coordinates, i.e. through the inverse
                // of the paint transform including Location, so the rectangles can be tested in
                // symbol-local coordinates. The Point array rounds the result to whole units.
                g2.TransformPoints(System.Drawing.Drawing2D.CoordinateSpace.World, System.Drawing.Drawing2D.CoordinateSpace.Device, aPoints);
            }

            // Data Holen ...
            IBueDataprovider providerOfString;
            providerOfString = (IBueDataprovider)this.DataProvider;

            if (this.DataProvider is IBueDataprovider && this.StateProvider != null)
            {
                // The label area is tested first, so a click inside both the label and a track
                // area goes to the crossing.
                if (TextHitArea.Contains(aPoints[0]))
                {
                    if (button == MouseButtons.Right)
                    {
                        // Hatch is set before the track selection, so the crossing is drawn
                        // hatched once ShowGleisSelectState also sets the base selection.
                        this.SelectStateBrush = SelectStateBrushType.Hatch;
                        this.ShowGleisSelectState = true;
                        this.ShowContextMenueBue(e.Location);
                    }
                    else if (button == MouseButtons.Left)
                    {
                        // A left click appends the crossing command without any separator to
                        // whatever is already in the input line.
                        this.StateProvider.InputLine += providerOfString.EstwStellbefehl + providerOfString.Stellbefehl;
                    }
                }
                else if (hitAreaRailwayMerker.Contains(aPoints[0]) || textGleis.Contains(aPoints[0]))
                {
                    if (button == MouseButtons.Right)
                    {
                        this.SelectStateBrush = SelectStateBrushType.Hatch;
                        this.ShowGleisSelectState = true;
                        this.ShowContextMenueGleis(e.Location);
                    }
                    else if (button == MouseButtons.Left)
                    {
                        // A track click appends EstwStellbefehl + StellbefehlGleis1, without
                        // Stellbefehl in between.
                        this.StateProvider.InputLine += providerOfString.EstwStellbefehl + providerOfString.StellbefehlGleis1;
                    }
                }
            }
        }

        /// <summary>
        /// Shows the context menu of the track
        /// </summary>
        /// <param name="pt"></param>
        public void ShowContextMenueGleis(Point pt)
        {
            if (this.DataProvider is IBueDataprovider && this.StateProvider != null)
            {
                //Daten bekommen
                IBueDataprovider providerOfString;
                providerOfString = ((IBueDataprovider)this.DataProvider);

                m_menu.Items.Clear();
                m_menu.Closed += new ToolStripDropDownClosedEventHandler(OnContextmenueClosed);
                // The first item is the bare track command in dark gray; it is added whatever the
                // menu state.
                ToolStripItem Stellbefehl = m_menu.Items.Add(providerOfString.EstwStellbefehl + providerOfString.StellbefehlGleis1,
                null, new EventHandler(OnContextmenueClick));
                Stellbefehl.DisplayStyle = ToolStripItemDisplayStyle.Text;
                Stellbefehl.BackColor = Color.DarkGray;
                Stellbefehl.ToolTipText = "Stellbefehl";

                ToolStripItem contextMenuItem;
                // state is true when the current menu type is None, or has the
                // CompleteRailwayStartpoint bits without the CompleteRailwayEndpoint bit, or the
                // same for the ArrangeRailway pair. Trace: CompleteRailwayStartpoint alone makes
                // the first factor false, so state is true; start and end bits both set, with no
                // ArrangeRailway bits, make both factors true, so state is false.
                bool state = !((((this.StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayEndpoint) != 0) || ((this.StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayStartpoint) != ContextMenuTypes.CompleteRailwayStartpoint)) &&
                    (((this.StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayEndpoint) != 0) || ((this.StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayStartpoint) != ContextMenuTypes.ArrangeRailwayStartpoint))) ||
                    (this.StateProvider.GetCurrentContextMenuType() == ContextMenuTypes.None);

                // von FPÜ nach GFM verschoben, da sonst der Stellbefehl mit Aufgehobener Fahrstraße mixed
                if (this.FahrstrassenKontextMenueGleis1 && state && (string.IsNullOrEmpty(this.StateProvider.InputLine)))
                {
                    // The FPÜ submenu additionally needs the route-menu flag from the provider.
                    // Every entry after the first command item requires state and an empty input
                    // line.
                    ToolStripMenuItem fPrüfung = (ToolStripMenuItem)m_menu.Items.Add(@"FPÜ");
                    fPrüfung.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    fPrüfung.BackColor = Color.LightGray;
                    fPrüfung.ToolTipText = @"Fahrstraßenprüfung- und Überwachung";

                    contextMenuItem = fPrüfung.DropDownItems.Add("GHU", null, new EventHandler(OnContextmenueClick));
                    contextMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    contextMenuItem.BackColor = Color.LightGray;
                    contextMenuItem.ToolTipText = @"gestörte Gleisfreimeldung hilfsweise umgehen";

                    contextMenuItem = fPrüfung.DropDownItems.Add("THU", null, new EventHandler(OnContextmenueClick));
                    contextMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    contextMenuItem.BackColor = Color.LightGray;
                    contextMenuItem.ToolTipText = @"gestörte technische Einrichtung im Fahrweg hilfsweise umgehen";
                }

                // Switch-on, switch-off and auxiliary switch-off are offered for the track.
                if (state && (string.IsNullOrEmpty(this.StateProvider.InputLine)))
                {
                    contextMenuItem = m_menu.Items.Add(@"UE", null, new EventHandler(OnContextmenueClick));
                    contextMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    contextMenuItem.BackColor = Color.LightGray;
                    contextMenuItem.ToolTipText = @"Bahnübergang einschalten";

                    contextMenuItem = m_menu.Items.Add(@"UA", null, new EventHandler(OnContextmenueClick));
                    contextMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    contextMenuItem.BackColor = Color.LightGray;
                    contextMenuItem.ToolTipText = @"Bahnübergang ausschalten";

                    // In a ContextMenuStrip the text "-" creates a separator, while other texts
                    // create ToolStripMenuItem entries, which the casts to ToolStripMenuItem
                    // depend on.
                    contextMenuItem = m_menu.Items.Add(@"-", null, null);

                    // The automatic-lock items appear when either direction is FUE.
                    if (this.BueType1Nach2 == BueType.FUE || this.BueType2Nach1 == BueType.FUE)
                    {
                        contextMenuItem = m_menu.Items.Add(@"UAS", null, new EventHandler(OnContextmenueClick));
                        contextMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        contextMenuItem.BackColor = Color.LightGray;
                        contextMenuItem.ToolTipText = @"BÜ automatische Einschaltung sperren (Automatiksperre)";

                        contextMenuItem = m_menu.Items.Add(@"UAE", null, new EventHandler(OnContextmenueClick));
                        contextMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        contextMenuItem.BackColor = Color.LightGray;
                        contextMenuItem.ToolTipText = @"BÜ Automatiksperre löschen";

                        contextMenuItem = m_menu.Items.Add(@"-", null, null);
                    }

                    contextMenuItem = m_menu.Items.Add(@"UHA", null, new EventHandler(OnContextmenueClick));
                    contextMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    contextMenuItem.BackColor = Color.LightGray;
                    contextMenuItem.ToolTipText = @"Bahnübergang hilfsausschalten";
                }

                if (state && (string.IsNullOrEmpty(this.StateProvider.InputLine)))
                {
                    // The Merker submenu holds MA plus the ME (input) and ML (delete) lists.
                    ToolStripMenuItem ttt = (ToolStripMenuItem)m_menu.Items.Add(@"Merker");
                    ttt.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    ttt.BackColor = Color.LightGray;
                    ttt.ToolTipText = @"Merker Untermenü";

                    contextMenuItem = ttt.DropDownItems.Add("MA", null, new EventHandler(OnContextmenueClick));
                    contextMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    contextMenuItem.BackColor = Color.LightGray;
                    contextMenuItem.ToolTipText = @"Merkhinweise in der VQ-Zeile anzeigen";

                    ToolStripMenuItem xx = (ToolStripMenuItem)ttt.DropDownItems.Add(@"ME");
                    xx.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    xx.BackColor = Color.LightGray;
                    xx.ToolTipText = @"Merkhinweis eingeben";

                    // Line sections (IsStrecke) get RP, LF, NLF and LUE; other tracks get AP and
                    // lack LF, NLF and LUE. Each item's Tag "ME," becomes its prefix in
                    // OnContextmenueClick; for example, OB gives "ME,OB," followed by the three
                    // command parts.
                    if (providerOfString.IsStrecke)
                    {
                        contextMenuItem = xx.DropDownItems.Add("RP", null, new EventHandler(OnContextmenueClick)); contextMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text; contextMenuItem.BackColor = Color.LightGray; contextMenuItem.ToolTipText = @"Räumungsprüfung"; contextMenuItem.Tag = "ME,";
                        contextMenuItem = xx.DropDownItems.Add("KL", null, new EventHandler(OnContextmenueClick)); contextMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text; contextMenuItem.BackColor = Color.LightGray; contextMenuItem.ToolTipText = @"Kleinwagen"; contextMenuItem.Tag = "ME,";
                        contextMenuItem = xx.DropDownItems.Add("X", null, new EventHandler(OnContextmenueClick)); contextMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text; contextMenuItem.BackColor = Color.LightGray; contextMenuItem.ToolTipText = @"gesperrt"; contextMenuItem.Tag="ME,";
                        contextMenuItem = xx.DropDownItems.Add("LF", null, new EventHandler(OnContextmenueClick)); contextMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text; contextMenuItem.BackColor = Color.LightGray; contextMenuItem.ToolTipText = @"Linksfahren auf dem Gegengleis"; contextMenuItem.Tag = "ME,";
                        contextMenuItem = xx.DropDownItems.Add("NLF", null, new EventHandler(OnContextmenueClick)); contextMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text; contextMenuItem.BackColor = Color.LightGray; contextMenuItem.ToolTipText = @"Nicht links auf dem Gegengleis fahren"; contextMenuItem.Tag = "ME,";
                        contextMenuItem = xx.DropDownItems.Add("BGL", null, new EventHandler(OnContextmenueClick)); contextMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text; contextMenuItem.BackColor = Color.LightGray; contextMenuItem.ToolTipText = @"Baugleis"; contextMenuItem.Tag = "ME,";
                        contextMenuItem = xx.DropDownItems.Add("BUE", null, new EventHandler(OnContextmenueClick)); contextMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text; contextMenuItem.BackColor = Color.LightGray; contextMenuItem.ToolTipText = @"Bahnübergang"; contextMenuItem.Tag = "ME,";
                        contextMenuItem = xx.DropDownItems.Add("ARB", null, new EventHandler(OnContextmenueClick)); contextMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text; contextMenuItem.BackColor = Color.LightGray; contextMenuItem.ToolTipText = @"Arbeitsstelle"; contextMenuItem.Tag = "ME,";
                        contextMenuItem = xx.DropDownItems.Add("LUE", null, new EventHandler(OnContextmenueClick)); contextMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text; contextMenuItem.BackColor = Color.LightGray; contextMenuItem.ToolTipText = @"Lademaßüberschreitung"; contextMenuItem.Tag = "ME,";
                        contextMenuItem = xx.DropDownItems.Add("*", null, new EventHandler(OnContextmenueClick)); contextMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text; contextMenuItem.BackColor = Color.LightGray; contextMenuItem.ToolTipText = @"Merktext"; contextMenuItem.Tag = "ME,";
                        contextMenuItem = xx.DropDownItems.Add("OB", null, new EventHandler(OnContextmenueClick)); contextMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text; contextMenuItem.BackColor = Color.LightGray; contextMenuItem.ToolTipText = @"Oberleitung abgeschaltet"; contextMenuItem.Tag = "ME,";
                        contextMenuItem = xx.DropDownItems.Add("!", null, new EventHandler(OnContextmenueClick)); contextMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text; contextMenuItem.BackColor = Color.LightGray; contextMenuItem.ToolTipText = @"Betriebliche Bedingung"; contextMenuItem.Tag = "ME,";
                        contextMenuItem = xx.DropDownItems.Add("BEF", null, new EventHandler(OnContextmenueClick)); contextMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text; contextMenuItem.BackColor = Color.LightGray; contextMenuItem.ToolTipText = @"Befehl erforderlich"; contextMenuItem.Tag = "ME,";
                    }
                    else
                    {
                        contextMenuItem = xx.DropDownItems.Add("AP", null, new EventHandler(OnContextmenueClick)); contextMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text; contextMenuItem.BackColor = Color.LightGray; contextMenuItem.ToolTipText = @"Abschnittsprüfung"; contextMenuItem.Tag = "ME,";
                        contextMenuItem = xx.DropDownItems.Add("KL", null, new EventHandler(OnContextmenueClick)); contextMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text; contextMenuItem.BackColor = Color.LightGray; contextMenuItem.ToolTipText = @"Kleinwagen"; contextMenuItem.Tag = "ME,";
                        contextMenuItem = xx.DropDownItems.Add("X", null, new EventHandler(OnContextmenueClick)); contextMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text; contextMenuItem.BackColor = Color.LightGray; contextMenuItem.ToolTipText = @"gesperrt"; contextMenuItem.Tag = "ME,";
                        contextMenuItem = xx.DropDownItems.Add("BGL", null, new EventHandler(OnContextmenueClick)); contextMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text; contextMenuItem.BackColor = Color.LightGray; contextMenuItem.ToolTipText = @"Baugleis"; contextMenuItem.Tag = "ME,";
                        contextMenuItem = xx.DropDownItems.Add("BUE", null, new EventHandler(OnContextmenueClick)); contextMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text; contextMenuItem.BackColor = Color.LightGray; contextMenuItem.ToolTipText = @"Bahnübergang"; contextMenuItem.Tag = "ME,";
                        contextMenuItem = xx.DropDownItems.Add("ARB", null, new EventHandler(OnContextmenueClick)); contextMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text; contextMenuItem.BackColor = Color.LightGray; contextMenuItem.ToolTipText = @"Arbeitsstelle"; contextMenuItem.Tag = "ME,";
                        contextMenuItem = xx.DropDownItems.Add("*", null, new EventHandler(OnContextmenueClick)); contextMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text; contextMenuItem.BackColor = Color.LightGray; contextMenuItem.ToolTipText = @"Merktext"; contextMenuItem.Tag = "ME,";
                        contextMenuItem = xx.DropDownItems.Add("OB", null, new EventHandler(OnContextmenueClick)); contextMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text; contextMenuItem.BackColor = Color.LightGray; contextMenuItem.ToolTipText = @"Oberleitung abgeschaltet"; contextMenuItem.Tag = "ME,";
                        contextMenuItem = xx.DropDownItems.Add("!", null, new EventHandler(OnContextmenueClick)); contextMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text; contextMenuItem.BackColor = Color.LightGray; contextMenuItem.ToolTipText = @"Betriebliche Bedingung"; contextMenuItem.Tag = "ME,";
                        contextMenuItem = xx.DropDownItems.Add("BEF", null, new EventHandler(OnContextmenueClick)); contextMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text; contextMenuItem.BackColor = Color.LightGray; contextMenuItem.ToolTipText = @"Befehl erforderlich"; contextMenuItem.Tag = "ME,";
                    }

                    ToolStripMenuItem uuu = (ToolStripMenuItem)ttt.DropDownItems.Add(@"ML");
                    uuu.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    uuu.BackColor = Color.LightGray;
                    uuu.ToolTipText = @"Merkhinweis löschen";

                    // The delete list mirrors the input list, with Tag "ML,".
                    if (providerOfString.IsStrecke)
                    {
                        contextMenuItem = uuu.DropDownItems.Add("RP", null, new EventHandler(OnContextmenueClick)); contextMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text; contextMenuItem.BackColor = Color.LightGray; contextMenuItem.ToolTipText = @"Räumungsprüfung"; contextMenuItem.Tag = "ML,";
                        contextMenuItem = uuu.DropDownItems.Add("KL", null, new EventHandler(OnContextmenueClick)); contextMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text; contextMenuItem.BackColor = Color.LightGray; contextMenuItem.ToolTipText = @"Kleinwagen"; contextMenuItem.Tag = "ML,";
                        contextMenuItem = uuu.DropDownItems.Add("X", null, new EventHandler(OnContextmenueClick)); contextMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text; contextMenuItem.BackColor = Color.LightGray; contextMenuItem.ToolTipText = @"gesperrt"; contextMenuItem.Tag = "ML,";
                        contextMenuItem = uuu.DropDownItems.Add("LF", null, new EventHandler(OnContextmenueClick)); contextMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text; contextMenuItem.BackColor = Color.LightGray; contextMenuItem.ToolTipText = @"Linksfahren auf dem Gegengleis"; contextMenuItem.Tag = "ML,";
                        contextMenuItem = uuu.DropDownItems.Add("NLF", null, new EventHandler(OnContextmenueClick)); contextMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text; contextMenuItem.BackColor = Color.LightGray; contextMenuItem.ToolTipText = @"Nicht links auf dem Gegengleis fahren"; contextMenuItem.Tag = "ML,";
                        contextMenuItem = uuu.DropDownItems.Add("BGL", null, new EventHandler(OnContextmenueClick)); contextMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text; contextMenuItem.BackColor = Color.LightGray; contextMenuItem.ToolTipText = @"Baugleis"; contextMenuItem.Tag = "ML,";
                        contextMenuItem = uuu.DropDownItems.Add("BUE", null, new EventHandler(OnContextmenueClick)); contextMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text; contextMenuItem.BackColor = Color.LightGray; contextMenuItem.ToolTipText = @"Bahnübergang"; contextMenuItem.Tag = "ML,";
                        contextMenuItem = uuu.DropDownItems.Add("ARB", null, new EventHandler(OnContextmenueClick)); contextMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text; contextMenuItem.BackColor = Color.LightGray; contextMenuItem.ToolTipText = @"Arbeitsstelle"; contextMenuItem.Tag = "ML,";
                        contextMenuItem = uuu.DropDownItems.Add("LUE", null, new EventHandler(OnContextmenueClick)); contextMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text; contextMenuItem.BackColor = Color.LightGray; contextMenuItem.ToolTipText = @"Lademaßüberschreitung"; contextMenuItem.Tag = "ML,";
                        contextMenuItem = uuu.DropDownItems.Add("*", null, new EventHandler(OnContextmenueClick)); contextMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text; contextMenuItem.BackColor = Color.LightGray; contextMenuItem.ToolTipText = @"Merktext"; contextMenuItem.Tag = "ML,";
                        contextMenuItem = uuu.DropDownItems.Add("OB", null, new EventHandler(OnContextmenueClick)); contextMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text; contextMenuItem.BackColor = Color.LightGray; contextMenuItem.ToolTipText = @"Oberleitung abgeschaltet"; contextMenuItem.Tag = "ML,";
                        contextMenuItem = uuu.DropDownItems.Add("!", null, new EventHandler(OnContextmenueClick)); contextMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text; contextMenuItem.BackColor = Color.LightGray; contextMenuItem.ToolTipText = @"Betriebliche Bedingung"; contextMenuItem.Tag = "ML,";
                        contextMenuItem = uuu.DropDownItems.Add("BEF", null, new EventHandler(OnContextmenueClick)); contextMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text; contextMenuItem.BackColor = Color.LightGray; contextMenuItem.ToolTipText = @"Befehl erforderlich"; contextMenuItem.Tag = "ML,";
                    }
                    else
                    {
                        contextMenuItem = uuu.DropDownItems.Add("AP", null, new EventHandler(OnContextmenueClick)); contextMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text; contextMenuItem.BackColor = Color.LightGray; contextMenuItem.ToolTipText = @"Abschnittsprüfung"; contextMenuItem.Tag = "ML,";
                        contextMenuItem = uuu.DropDownItems.Add("KL", null, new EventHandler(OnContextmenueClick)); contextMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text; contextMenuItem.BackColor = Color.LightGray; contextMenuItem.ToolTipText = @"Kleinwagen"; contextMenuItem.Tag = "ML,";
                        contextMenuItem = uuu.DropDownItems.Add("X", null, new EventHandler(OnContextmenueClick)); contextMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text; contextMenuItem.BackColor = Color.LightGray; contextMenuItem.ToolTipText = @"gesperrt"; contextMenuItem.Tag = "ML,";

                        contextMenuItem = uuu.DropDownItems.Add("BGL", null, new EventHandler(OnContextmenueClick)); contextMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text; contextMenuItem.BackColor = Color.LightGray; contextMenuItem.ToolTipText = @"Baugleis"; contextMenuItem.Tag = "ML,";
                        contextMenuItem = uuu.DropDownItems.Add("BUE", null, new EventHandler(OnContextmenueClick)); contextMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text; contextMenuItem.BackColor = Color.LightGray; contextMenuItem.ToolTipText = @"Bahnübergang"; contextMenuItem.Tag = "ML,";
                        contextMenuItem = uuu.DropDownItems.Add("ARB", null, new EventHandler(OnContextmenueClick)); contextMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text; contextMenuItem.BackColor = Color.LightGray; contextMenuItem.ToolTipText = @"Arbeitsstelle"; contextMenuItem.Tag = "ML,";
                        contextMenuItem = uuu.DropDownItems.Add("*", null, new EventHandler(OnContextmenueClick)); contextMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text; contextMenuItem.BackColor = Color.LightGray; contextMenuItem.ToolTipText = @"Merktext"; contextMenuItem.Tag = "ML,";
                        contextMenuItem = uuu.DropDownItems.Add("OB", null, new EventHandler(OnContextmenueClick)); contextMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text; contextMenuItem.BackColor = Color.LightGray; contextMenuItem.ToolTipText = @"Oberleitung abgeschaltet"; contextMenuItem.Tag = "ML,";
                        contextMenuItem = uuu.DropDownItems.Add("!", null, new EventHandler(OnContextmenueClick)); contextMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text; contextMenuItem.BackColor = Color.LightGray; contextMenuItem.ToolTipText = @"Betriebliche Bedingung"; contextMenuItem.Tag = "ML,";
                        contextMenuItem = uuu.DropDownItems.Add("BEF", null, new EventHandler(OnContextmenueClick)); contextMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text; contextMenuItem.BackColor = Color.LightGray; contextMenuItem.ToolTipText = @"Befehl erforderlich"; contextMenuItem.Tag = "ML,";
                    }
                }

                // Only Simulation
                if (providerOfString.IsEstwSimulation && state && (string.IsNullOrEmpty(this.StateProvider.InputLine)))
                {
                    // GLB and GLF appear only when the provider reports a simulation.
                    contextMenuItem = m_menu.Items.Add(@"GLB", null, new EventHandler(OnContextmenueClick));
                    contextMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    contextMenuItem.BackColor = Color.LightGray;
                    contextMenuItem.ToolTipText = @"Gleis besetzt melden (nur bei Simulation)";

                    contextMenuItem = m_menu.Items.Add(@"GLF", null, new EventHandler(OnContextmenueClick));
                    contextMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    contextMenuItem.BackColor = Color.LightGray;
                    contextMenuItem.ToolTipText = @"Gleis frei melden (nur bei Simulation)";
                }

                ToolStripMenuItem FAndere = null;
                // Andere holds the two release commands for a single route element and uses the
                // same condition as the FPÜ submenu.
                if (this.FahrstrassenKontextMenueGleis1 && state && (string.IsNullOrEmpty(this.StateProvider.InputLine)))
                {
                    if (FAndere == null)
                    {
                        FAndere = (ToolStripMenuItem)m_menu.Items.Add(@"Andere");
                        FAndere.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        FAndere.BackColor = Color.LightGray;
                        FAndere.ToolTipText = @"Andere Befehle";
                    }
                    contextMenuItem = FAndere.DropDownItems.Add("FAE", null, new EventHandler(OnContextmenueClick));
                    contextMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    contextMenuItem.BackColor = Color.LightGray;
                    contextMenuItem.ToolTipText = @"Fahrstraße Einzelelement ohne Festlegung auflösen";

                    contextMenuItem = FAndere.DropDownItems.Add("FHAE", null, new EventHandler(OnContextmenueClick));
                    contextMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    contextMenuItem.BackColor = Color.LightGray;
                    contextMenuItem.ToolTipText = @"Fahrstraße Einzelelement hilfsauflösen";
                }
                // The menu is shown relative to the layer control, and the state provider is told
                // a menu is open until OnContextmenueClosed reports otherwise.
                m_menu.Show(m_layerControl, pt);
                this.StateProvider.ContextMenuVisible = true;
            }
        }

        /// <summary>
        /// Shows the context menu of the level crossing
        /// </summary>
        /// <param name="pt"></param>
        public void ShowContextMenueBue(Point pt)
        {
            if (this.DataProvider is IBueDataprovider && this.StateProvider != null)
            {
                IBueDataprovider providerOfString;
                providerOfString = ((IBueDataprovider)this.DataProvider);

                m_menu.Items.Clear();
                m_menu.Closed += new ToolStripDropDownClosedEventHandler(OnContextmenueClosed);
                ToolStripItem Stellbefehl = m_menu.Items.Add(
                providerOfString.EstwStellbefehl + providerOfString.Stellbefehl, null, new EventHandler(OnContextmenueClick));
                Stellbefehl.DisplayStyle = ToolStripItemDisplayStyle.Text;
                Stellbefehl.BackColor = Color.DarkGray;
                Stellbefehl.ToolTipText = "Stellbefehl";

                ToolStripItem contextMenuItem;
                bool state = !((((this.StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayEndpoint) != 0) || ((this.StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayStartpoint) != ContextMenuTypes.CompleteRailwayStartpoint)) &&
                    (((this.StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayEndpoint) != 0) || ((this.StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayStartpoint) != ContextMenuTypes.ArrangeRailwayStartpoint))) ||
                    (this.StateProvider.GetCurrentContextMenuType() == ContextMenuTypes.None);

                // HaGT, followed by a separator, is the first crossing command after the bare one.
                if (state && (string.IsNullOrEmpty(this.StateProvider.InputLine)))
                {
                    contextMenuItem = m_menu.Items.Add(@"HaGT", null, new EventHandler(OnContextmenueClick));
                    contextMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    contextMenuItem.BackColor = Color.LightGray;
                    contextMenuItem.ToolTipText = @"Alle BÜ zulaufenden Signale auf Halt stellen";

                    contextMenuItem = m_menu.Items.Add(@"-", null, null);
                }

                // Hilfsfreimeldung is ok with blinking text in FE 6887
                if (this.SchrankenTyp == SchrankenType.Vollschranken && state && (string.IsNullOrEmpty(this.StateProvider.InputLine)))
                {
                    // UF is offered only when the provider does not clear automatically; UHF is
                    // always offered for Vollschranken.
                    if (!providerOfString.AutomatischFreimelden)
                    {
                        contextMenuItem = m_menu.Items.Add(@"UF", null, new EventHandler(OnContextmenueClick));
                        contextMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        contextMenuItem.BackColor = Color.LightGray;
                        contextMenuItem.ToolTipText = @"Bahnübergang mit Schrankenvollabschluss freimelden";
                    }

                    contextMenuItem = m_menu.Items.Add(@"UHF", null, new EventHandler(OnContextmenueClick));
                    contextMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    contextMenuItem.BackColor = Color.LightGray;
                    contextMenuItem.ToolTipText = @"Bahnübergang mit Schrankenvollabschluss hilfsfreimelden";

                    contextMenuItem = m_menu.Items.Add(@"-", null, null);
                }

                if (state && (string.IsNullOrEmpty(this.StateProvider.InputLine)))
                {
                    // DauerEinschaltung on and off are offered for every crossing type.
                    contextMenuItem = m_menu.Items.Add(@"UDE", null, new EventHandler(OnContextmenueClick));
                    contextMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    contextMenuItem.BackColor = Color.LightGray;
                    contextMenuItem.ToolTipText = @"Bahnübergang dauerhaft einschalten";

                    contextMenuItem = m_menu.Items.Add(@"UDA", null, new EventHandler(OnContextmenueClick));
                    contextMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    contextMenuItem.BackColor = Color.LightGray;
                    contextMenuItem.ToolTipText = @"Bahnübergang Dauereinschaltung ausschalten(löschen)";

                    contextMenuItem = m_menu.Items.Add(@"-", null, null);
                }

                // Störungsrücknahme für FUE
                if ((this.BueType1Nach2 == BueType.FUE || this.BueType2Nach1 == BueType.FUE) && state && (string.IsNullOrEmpty(this.StateProvider.InputLine)))
                {
                    // STR
                    contextMenuItem = m_menu.Items.Add(@"STR", null, new EventHandler(OnContextmenueClick));
                    contextMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    contextMenuItem.BackColor = Color.LightGray;
                    contextMenuItem.ToolTipText = @"Störungsrücknahme";
                }

                m_menu.Show(m_layerControl, pt);
                this.StateProvider.ContextMenuVisible = true;
            }
        }

        /// <summary>
        /// OnContextmenueClick
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void OnContextmenueClick(object sender, EventArgs args)
        {
            //Daten bekommen
            IBueDataprovider providerOfString;
            // Turns a clicked item into the input line. The bare command item appends; every named
            // command replaces the line with its name, a comma and the element address. Crossing
            // commands (HaGT, UF, UHF, UDE, UDA, STR) use EstwStellbefehl + Stellbefehl, and track
            // commands add StellbefehlGleis1. Example: UE gives "UE," + EstwStellbefehl +
            // Stellbefehl + StellbefehlGleis1.
            providerOfString = ((IBueDataprovider)this.DataProvider);

            // Menu items are ToolStripMenuItem, a ToolStripDropDownItem; separators are not, so
            // they are ignored.
            if (sender is ToolStripDropDownItem)
            {
                ToolStripDropDownItem contextMenuItem = ((ToolStripDropDownItem)sender);

                //BUE?
                if (contextMenuItem.Text == providerOfString.EstwStellbefehl + providerOfString.Stellbefehl)
                {
                    // The bare crossing command appends like a left click and keeps whatever is
                    // already typed.
                    this.StateProvider.InputLine += providerOfString.EstwStellbefehl + providerOfString.Stellbefehl;
                }
                else if (contextMenuItem.Text == "HaGT")
                {
                    this.StateProvider.InputLine = "HaGT," + providerOfString.EstwStellbefehl + providerOfString.Stellbefehl;
                }
                else if (contextMenuItem.Text == "UF")
                {
                    this.StateProvider.InputLine = "UF," + providerOfString.EstwStellbefehl + providerOfString.Stellbefehl;
                }
                else if (contextMenuItem.Text == "UHF")
                {
                    this.StateProvider.InputLine = "UHF," + providerOfString.EstwStellbefehl + providerOfString.Stellbefehl;
                }
                else if (contextMenuItem.Text == "UDE")
                {
                    this.StateProvider.InputLine = "UDE," + providerOfString.EstwStellbefehl + providerOfString.Stellbefehl;
                }
                else if (contextMenuItem.Text == "UDA")
                {
                    this.StateProvider.InputLine = "UDA," + providerOfString.EstwStellbefehl + providerOfString.Stellbefehl;
                }
                else if (contextMenuItem.Text == "STR")
                {
                    this.StateProvider.InputLine = "STR," + providerOfString.EstwStellbefehl + providerOfString.Stellbefehl;
                }
                else if (contextMenuItem.Text == "UE")
                {
                    this.StateProvider.InputLine = "UE," + providerOfString.EstwStellbefehl + providerOfString.Stellbefehl + providerOfString.StellbefehlGleis1;
                }
                else if (contextMenuItem.Text == "UA")
                {
                    this.StateProvider.InputLine = "UA," + providerOfString.EstwStellbefehl + providerOfString.Stellbefehl + providerOfString.StellbefehlGleis1;
                }
                else if (contextMenuItem.Text == "UAS")
                {
                    this.StateProvider.InputLine = "UAS," + providerOfString.EstwStellbefehl + providerOfString.Stellbefehl + providerOfString.StellbefehlGleis1;
                }
                else if (contextMenuItem.Text == "UAE")
                {
                    this.StateProvider.InputLine = "UAE," + providerOfString.EstwStellbefehl + providerOfString.Stellbefehl + providerOfString.StellbefehlGleis1;
                }
                else if (contextMenuItem.Text == "UHA")
                {
                    this.StateProvider.InputLine = "UHA," + providerOfString.EstwStellbefehl + providerOfString.Stellbefehl + providerOfString.StellbefehlGleis1;
                }
                else if (contextMenuItem.Text == "MA")
                {
                    this.StateProvider.InputLine = "MA," + providerOfString.EstwStellbefehl + providerOfString.Stellbefehl + providerOfString.StellbefehlGleis1;
                }
                else if (contextMenuItem.Text == "GLB")
                {
                    this.StateProvider.InputLine = "GLB," + providerOfString.EstwStellbefehl + providerOfString.Stellbefehl + providerOfString.StellbefehlGleis1;
                }
                else if (contextMenuItem.Text == "GLF")
                {
                    this.StateProvider.InputLine = "GLF," + providerOfString.EstwStellbefehl + providerOfString.Stellbefehl + providerOfString.StellbefehlGleis1;
                }
                else if (contextMenuItem.Text == "GHU")
                {
                    this.StateProvider.InputLine = "GHU," + providerOfString.EstwStellbefehl + providerOfString.Stellbefehl + providerOfString.StellbefehlGleis1;
                }
                else if (contextMenuItem.Text == "THU")
                {
                    this.StateProvider.InputLine = "THU," + providerOfString.EstwStellbefehl + providerOfString.Stellbefehl + providerOfString.StellbefehlGleis1;
                }
                else if (contextMenuItem.Text == "FAE")
                {
                    this.StateProvider.InputLine = "FAE," + providerOfString.EstwStellbefehl + providerOfString.Stellbefehl + providerOfString.StellbefehlGleis1;
                }
                else if (contextMenuItem.Text == "FHAE")
                {
                    this.StateProvider.InputLine = "FHAE," + providerOfString.EstwStellbefehl + providerOfString.Stellbefehl + providerOfString.StellbefehlGleis1;
                }
                else if ((contextMenuItem.Tag != null) && (contextMenuItem.Tag is string) && ((string)(contextMenuItem.Tag)).StartsWith("M"))
                {
                    this.StateProvider.InputLine = (string)(contextMenuItem.Tag) + contextMenuItem.Text + "," + providerOfString.EstwStellbefehl + providerOfString.Stellbefehl + providerOfString.StellbefehlGleis1;
                }
                else if (contextMenuItem.Tag != null)
                {
                    this.StateProvider.InputLine = (string)(contextMenuItem.Tag) + contextMenuItem.Text + "," + providerOfString.EstwStellbefehl + providerOfString.Stellbefehl;
                }

                // set SelectState false again
                this.ShowSelectState = false;
                this.ShowGleisSelectState = false;
            }
        }

        /// <summary>
        /// OnContextmenueClosed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void OnContextmenueClosed(object sender, ToolStripDropDownClosedEventArgs args)
        {
            // Closing the menu, with or without a choice, reports it hidden and drops both
            // selections.
            this.StateProvider.ContextMenuVisible = false;
            // set SelectState false again
            this.ShowSelectState = false;
            this.ShowGleisSelectState = false;
        }

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Guarded by m_bDisposed, so repeated calls skip the body. On explicit disposal the
            // blink handler is detached, so the blink event stops reaching this control, and the
            // connection object references are dropped.
            if (!m_bDisposed)
            {
                base.Dispose(disposing);

                if (disposing)
                {
                    m_PaintObjectLinks = null;
                    m_PaintObjectRechts = null;

                    if (this.m_BlinkEventHandler != null)
                    {
                        EventBlink -= this.m_BlinkEventHandler;
                        this.m_BlinkEventHandler = null;
                    }
                }
            }
        }

        /// <summary>
        /// Dispose
        /// </summary>
        public void Dispose()
        {
            if (!m_bDisposed)
            {
                // The same guard, then full disposal and suppression of the finalizer.
                Dispose(true);

                System.GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// InitializeComponent
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Bahnuebergang1Gleisig
            // 
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Bahnuebergang1Gleisig_MouseDown);
            this.ResumeLayout(false);

        }
    }
}
