/*
 * Shows a two-track level crossing with its label and keeps all per-track state for track 1 and
 * track 2 in separate fields. The constructor sets the local geometry for the overlay, selection
 * and hit areas around a box 100 wide and 113 high whose top-left is (-50,-45). GetRectangleTracks
 * maps that box through scale, rotation, fix point and Location into a cached rectangle, and every
 * rectangle query in this class returns that rectangle. The Merker texts decide a per-track
 * overhead-line flag, which both the Merker setters and the grey-track pass push into the four
 * per-track paint objects. The grey-track pass sets the pen width, strand colour and selection for
 * each track from that track's route and protection state.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace ESTW
{
    /// <summary>
    /// Darstellung nur Berue mit Beschriftung
    /// </summary>
    [Description("Bahnuebergang 2 gleisig Berü")]
    [Category("Appearance")]
    [Designer(typeof(UiBaseDesigner))]
    [DesignTimeVisible(true)]
    public sealed partial class Bahnuebergang2GleisigBerue : UiBase, IBahnuebergang2Gleisig
    {
        #region Felder
        bool m_bBlinkState = true;
        BueState m_bueState = BueState.Aus;
        BueEinschaltgrund m_ActualBueEinschaltgrund = BueEinschaltgrund.Aus;
        private bool m_bTextBlinking;
        private BlinkEventHandler m_BlinkEventHandler;
        private bool m_bSymbolBlinking;
        private bool m_bBueUeberwachung = true;
        private bool m_bSupportGfmGleis1 = true;
        private bool m_bSupportGfmGleis2 = true;
        BueType m_bueType1Nach2 = BueType.HP;
        BueType m_bueType2Nach1 = BueType.HP;
        BueType m_bueType3Nach4 = BueType.HP;
        BueType m_bueType4Nach3 = BueType.HP;

        BueType m_BueTypeGleis1 = BueType.HP;
        BueType m_BueTypeGleis2 = BueType.HP;
        SchrankenType m_SchrankenTyp = SchrankenType.Keine;
        
        bool m_bRoadProtectionGleis1 = false;
        bool m_bRoadProtectionGleis2 = false;
        bool m_bShowHitAreas = false;
        readonly ContextMenuStrip m_menu;
        bool m_bOccupyStatusGleis1;
        bool m_bOccupyStatusGleis2;
        bool m_bShowOverlayGleis1;
        bool m_bShowOverlayGleis2;
        bool m_bUsedByCompleteRailwayGleis1;
        bool m_bUsedByArrangeRailwayGleis1;
        bool m_bUsedByCompleteRailwayGleis2;
        bool m_bUsedByArrangeRailwayGleis2;
        /// <summary>
        /// Left and right paint objects for each track; they can be null, and every use in this
        /// class checks for null before writing state into them.
        /// </summary>
        LayerControl.PaintObject m_PaintObjectLinksGleis1;
        LayerControl.PaintObject m_PaintObjectRechtsGleis1;
        LayerControl.PaintObject m_PaintObjectLinksGleis2;
        LayerControl.PaintObject m_PaintObjectRechtsGleis2;
        bool m_bIsSelbstblockGleis1;
        bool m_bIsSelbstblockGleis2;
        bool m_bDauerEinschaltung;
        bool m_bAutomatiksperre;
        bool m_bHilfsfreimeldung;
        bool m_bFahrstrassenKontextMenueGleis1 = false;
        bool m_bFahrstrassenKontextMenueGleis2 = false;
        bool m_bAusschaltstörungGleis1 = false;
        bool m_bAusschaltstörungGleis2 = false;
        private bool m_bShowGleis1SelectState = false;
        private bool m_bShowGleis2SelectState = false;
        string m_kmText = "km 000,000";
        /// <summary>
        /// Raw Merker texts as assigned; they may be null or empty, and an "OB" anywhere inside
        /// switches the overhead line off for that track (see MerkerTextObGleis1Exist).
        /// </summary>
        private string m_MerkerGleis1;
        private string m_MerkerGleis2;
        #endregion

        public Bahnuebergang2GleisigBerue()
        {
            InitializeComponent();
            // Overlay and select-state areas cover the same 100 by 113 box from (-50,-45) that
            // GetRectangleTracks transforms, so overlay and selection match the invalidated
            // rectangle.
            m_overlayOffsetPoint = new Point(-50, -45);
            m_overlaySize = new Size(100, 113);
            m_selectStateOffsetPoint = new Point(-50, -45);
            m_selectStateSize = new Size(100, 113);
            m_overlayColor = EstwColor.CompleteRailway;
            // Zero-size text hit area: the label gets no hit region of its own.
            m_textHitOffsetPoint = new Point(0, 0);
            m_textHitSize = new Size(0, 0);
            // Same values that the ArrangeRailwayHitOffsetPoint and ArrangeRailwayHitSize
            // overrides return as constants.
            m_arrangeRailwayHitOffsetPoint = new Point(-14, -24);
            m_arrangeRailwayHitSize = new Size(29, 51);
            // The symbol hit area starts at y 27, where the arrange area ends (-24 + 51 = 27), and
            // reaches down to y 87 (27 + 60).
            m_symbolHitOffsetPoint = new Point(-14, 27);
            m_symbolHitSize = new Size(29, 60);
            // Created here because the field is readonly and must be set in the constructor.
            m_menu = new ContextMenuStrip();
        }

        #region Eigenschaften
        /// <summary>
        /// Merker Text Beschriftung Symbol vorhanden, z.B. OL=Oberleitung fehlt
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue("")]
        [Category("ESTWDesigner")]
        [Description("Merker Text Gleis 1 z.B. OL=Oberleitung fehlt (default = Leertext)")]
        [DisplayName("Merker Gleis 1")]
        [ESTWBrowsable(true), Browsable(true)]
        public string MerkerGleis1
        {
            get { return m_MerkerGleis1; }
            set
            {
                // The equality check stops an unchanged value from invalidating this control and
                // the layer control.
                if (m_MerkerGleis1 != value)
                {
                    // Clears the stored arrange-railway hit area fields each time the text
                    // changes, before the new text is stored.
                    m_arrangeRailwayHitSize = new Size(0, 0);
                    m_arrangeRailwayHitOffsetPoint = new Point(0, 0);
                    m_MerkerGleis1 = value;

                    // The text is stored before this point so MerkerTextObGleis1Exist evaluates
                    // the new value. A paint object that is still null gets the flag on the next
                    // grey-track pass instead.
                    if (m_PaintObjectLinksGleis1 != null)
                        m_PaintObjectLinksGleis1.OberleitungOff = MerkerTextObGleis1Exist;
                    if (m_PaintObjectRechtsGleis1 != null)
                        m_PaintObjectRechtsGleis1.OberleitungOff = MerkerTextObGleis1Exist;

                    // Both this control and the layer control are invalidated so the changed label
                    // and overhead-line state are redrawn.
                    Invalidate();
                    m_layerControl.Invalidate();
                }
            }
        }
        /// <summary>
        /// Merker Text Beschriftung Symbol vorhanden, z.B. OL=Oberleitung fehlt
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue("")]
        [Category("ESTWDesigner")]
        [Description("Merker Text Gleis 2 z.B. OL=Oberleitung fehlt (default = Leertext)")]
        [DisplayName("Merker Gleis 2")]
        [ESTWBrowsable(true), Browsable(true)]
        public string MerkerGleis2
        {
            get { return m_MerkerGleis2; }
            set
            {
                // Same sequence as MerkerGleis1, applied to the two track 2 paint objects.
                if (m_MerkerGleis2 != value)
                {
                    m_arrangeRailwayHitSize = new Size(0, 0);
                    m_arrangeRailwayHitOffsetPoint = new Point(0, 0);
                    m_MerkerGleis2 = value;

                    if (m_PaintObjectLinksGleis2 != null)
                        m_PaintObjectLinksGleis2.OberleitungOff = MerkerTextObGleis2Exist;
                    if (m_PaintObjectRechtsGleis2 != null)
                        m_PaintObjectRechtsGleis2.OberleitungOff = MerkerTextObGleis2Exist;

                    Invalidate();
                    m_layerControl.Invalidate();
                }
            }
        }
        /// <summary>
        /// Merker Text Gleis 1 ohne Oberleitungskennung "OB"
        /// </summary>
        private string MerkerTextGleis1
        {
            get
            {
                // Null or empty text is returned unchanged, so null stays null.
                string s = MerkerGleis1;
                if (!string.IsNullOrEmpty(MerkerGleis1))
                {
                    // "OB " is removed first and any remaining "OB" second. A trailing space is
                    // added only when something was removed and text remains. Example: "OB OL"
                    // becomes "OL" and then "OL "; "OB" becomes "" and stays empty; "OL" is
                    // returned as is.
                    s = MerkerGleis1.Replace("OB ", "");
                    s = s.Replace("OB", "");
                    if (s != MerkerGleis1 && s != "")
                        s = s + " ";
                }
                return s;
            }
        }
        /// <summary>
        /// Merker Text Gleis 2 ohne Oberleitungskennung "OB"
        /// </summary>
        private string MerkerTextGleis2
        {
            get
            {
                // Same stripping as MerkerTextGleis1, for track 2.
                string s = MerkerGleis2;
                if (!string.IsNullOrEmpty(MerkerGleis2))
                {
                    s = MerkerGleis2.Replace("OB ", "");
                    s = s.Replace("OB", "");
                    if (s != MerkerGleis2 && s != "")
                        s = s + " ";
                }
                return s;
            }
        }
        /// <summary>
        /// MerkerText mit Oberleitung enthalten
        /// </summary>
        private bool MerkerTextObGleis1Exist
        {
            get
            {
                // True exactly when the stripping changed the text, because removing at least two
                // characters and adding one space can never give back the original. Null or empty
                // text yields false.
                return (MerkerTextGleis1 != MerkerGleis1);
            }
        }
        /// <summary>
        /// MerkerText mit Oberleitung enthalten
        /// </summary>
        private bool MerkerTextObGleis2Exist
        {
            get
            {
                // Same test as for track 1, on the track 2 text.
                return (MerkerTextGleis2 != MerkerGleis2);
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsable(false), Browsable(false)]
        public override Point ArrangeRailwayHitOffsetPoint
        {
            // The getter ignores any stored value and returns (-14,-24). The setter discards its
            // argument, so this hit offset cannot be changed through the property.
            get { return new Point(-14, -24); }
            set { return; }
        }
        /// <summary>
        /// Set to default
        /// </summary>
        public override void ResetArrangeRailwayHitOffsetPoint()
        {
            // Has no effect, since the setter discards the value; the getter already yields this
            // point.
            ArrangeRailwayHitOffsetPoint = new Point(-14, -24);
        }
        /// <summary>
        /// If it returns 'true' the property will be serialized otherwise not.
        /// </summary>
        /// <returns></returns>
        public override bool ShouldSerializeArrangeRailwayHitOffsetPoint()
        {
            // The fixed getter is compared with the same constant, so this returns false on every
            // call and the offset is never serialized.
            return !ArrangeRailwayHitOffsetPoint.Equals(new Point(-14, -24));
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsable(false), Browsable(false)]
        public override Size ArrangeRailwayHitSize
        {
            // Fixed 29 by 51 size; as with the offset, the setter ignores assignments.
            get { return new Size(29, 51); }
            set { return; }
        }
        /// <summary>
        /// Returns the object back to default
        /// </summary>
        public override void ResetArrangeRailwayHitSize()
        {
            // No effect, for the same reason as ResetArrangeRailwayHitOffsetPoint.
            ArrangeRailwayHitSize = new Size(29, 51);
        }
        /// <summary>
        /// If it returns 'true' the property will be serialized otherwise not.
        /// </summary>
        /// <returns></returns>
        public override bool ShouldSerializeArrangeRailwayHitSize()
        {
            // Returns false on every call, because the getter always yields the compared size.
            return !ArrangeRailwayHitSize.Equals(new Size(29, 51));
        }
        #endregion
        /// <summary>
        /// Return Rectangle bereich wo UiObjec.Invalidate gemacht werden muss bei
        /// Änderungen an der UI Property
        /// </summary>
        /// <returns></returns>
        public override Rectangle GetInvalidateRectangle()
        {
            // Invalidation uses the cached transformed track rectangle, so any property change
            // repaints the whole crossing box with both tracks.
            return (GetRectangleTracks);
        }
        #region UI Rectangles
        /// <summary>
        /// Bereich der von DesignerControl für Selektionsgitter zum Location verschieben verwendet wird
        /// Elemente können über dieses verschoben werden
        /// </summary>
        public override Rectangle GetRectangleSelectionGrids
        {
            get
            {
                // Every rectangle query below returns the same track rectangle, so the selection
                // grid, grey area, selection border and hit test, overlay border and text area all
                // match.
                return GetRectangleTracks;
            }
        }
        /// <summary>
        /// Bereich im dem kein Oberleitung angezeigt wird
        /// Muss auch den Hitbereich für die Hilfefreigabe enthalten
        /// </summary>
        public override Rectangle GetRectangleNoOberleitungGrey
        {
            get
            {
                return GetRectangleTracks;
            }
        }
        /// <summary>
        /// Bereich in dem die rote Selektions Umrisslinie und die Anschlussblockungen angezeigt werden soll
        /// Bereich der für den Hit Test verwendet wird ob einer der Hit Bereiche zutrifft
        /// </summary>
        public override Rectangle GetRectangleObjectSelectionBorderAndConnectionBlocks
        {
            get
            {
                return GetRectangleTracks;
            }
        }
        /// <summary>
        /// Bereich für die Overlay rechteck Umrisslinie muss kleiner/gleich als GetRectangleObjectSelectionBorderAndConnectionBlocks sein
        /// </summary>
        public override Rectangle GetRectangleOverlayBorders
        {
            get
            {
                return GetRectangleTracks;
            }
        }
        /// <summary>
        /// Text Rectangle
        /// </summary>
        public override Rectangle GetRectangleTexts
        {
            get
            {
                return GetRectangleTracks;
            }
        }
        /// <summary>
        /// Gleisrechteck, wird für die Optimierung der Repaintarea verwendet
        /// </summary>
        public override Rectangle GetRectangleTracks
        {
            get
            {
                // A computed rectangle is returned from the cache. An empty cache triggers
                // recalculation; this includes a cache left empty because the layer control was
                // disposed.
                if (!m_rectTrack.IsEmpty)
                    return (m_rectTrack);

                Rectangle rectT = new Rectangle(0, 0, 0, 0);
                if (!Layercontrol.IsDisposed)
                {
                    // The layer control's Graphics is used only to build the transform matrix and
                    // is disposed right after.
                    using (Graphics gr = Layercontrol.CreateGraphics())
                    {
                        // Each Graphics call prepends to the transform, so points are scaled
                        // first, then rotated, then moved to RotationFixPoint.
                        gr.ResetTransform();
                        gr.TranslateTransform(RotationFixPoint.X, RotationFixPoint.Y);
                        gr.RotateTransform(RotationAngle);
                        gr.ScaleTransform(ScaleFactor, ScaleFactor);

                        var matrix = gr.Transform;
                        // Both pairs are opposite diagonals of the same 100 by 113 box. After
                        // rotation, each diagonal's bounds hold only two corners, so the union of
                        // both pairs is needed to enclose all four.
                        var pts = new Point[] {
                        new Point(-50, -45), new Point(50, 68), //Gleis 1
                        new Point(-50, 68), new Point(50, -45) //Gleis 2
                    };

                        matrix.TransformPoints(pts);

                        // The four branches order each pair so left <= right and top <= bottom,
                        // which keeps FromLTRB's width and height non-negative however rotation
                        // moved the corners. Example at angle 0, scale 1, fix point (0,0):
                        // (-50,-45) and (50,68) take the first branch, giving left -50, top -45,
                        // 100 wide, 113 high.
                        if (pts[0].X <= pts[1].X && pts[0].Y <= pts[1].Y)
                            rectT = Rectangle.FromLTRB(pts[0].X, pts[0].Y, pts[1].X, pts[1].Y);
                        else if(pts[0].X <= pts[1].X && pts[0].Y > pts[1].Y)
                            rectT = Rectangle.FromLTRB(pts[0].X, pts[1].Y, pts[1].X, pts[0].Y);
                        else if(pts[0].X > pts[1].X && pts[0].Y <= pts[1].Y)
                            rectT = Rectangle.FromLTRB(pts[1].X, pts[0].Y, pts[0].X, pts[1].Y);
                        else
                            rectT = Rectangle.FromLTRB(pts[1].X, pts[1].Y, pts[0].X, pts[0].Y);

                        Rectangle rectT2;
                        // At angle 0, (-50,68) and (50,-45) take the second branch and give the
                        // same box, so the union equals the first rectangle.
                        if (pts[2].X <= pts[3].X && pts[2].Y <= pts[3].Y)
                            rectT2 = Rectangle.FromLTRB(pts[2].X, pts[2].Y, pts[3].X, pts[3].Y);
                        else if(pts[2].X <= pts[3].X && pts[2].Y > pts[3].Y)
                            rectT2 = Rectangle.FromLTRB(pts[2].X, pts[3].Y, pts[3].X, pts[2].Y);
                        else if(pts[2].X > pts[3].X && pts[2].Y <= pts[3].Y)
                            rectT2 = Rectangle.FromLTRB(pts[3].X, pts[2].Y, pts[2].X, pts[3].Y);
                        else
                            rectT2 = Rectangle.FromLTRB(pts[3].X, pts[3].Y, pts[2].X, pts[2].Y);
                        rectT = Rectangle.Union(rectT, rectT2);

                        // Adds the control's Location; with Location (200,100) the angle-0 box
                        // becomes X 150, Y 55, 100 by 113.
                        rectT.X += Location.X;
                        rectT.Y += Location.Y;
                    }
                }
                // An empty result is cached too, which leaves the cache unset so the next call
                // tries again.
                m_rectTrack = rectT;
                return (m_rectTrack);
            }
        }
        #endregion
        #region Painting
        /// <summary>
        /// Paint Overlay
        /// </summary>
        /// <param name="e"></param>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        private void OnPaintShowOverlay(PaintEventArgs e)
        {
            Graphics gr = e.Graphics;
            EstwColor estwColor = OverlayColor;

            // Each track's outline is drawn only when its own overlay flag is set, in the overlay
            // colour with a pen 1 wide.
            if (ShowOverlayGleis1)
                PaintOutlineGleis1(gr, estwColor, 1);
            if (ShowOverlayGleis2)
                PaintOutlineGleis2(gr, estwColor, 1);
        }
        /// <summary>
        /// Paint Overlay Outline Gleis1
        /// </summary>
        /// <param name="g"></param>
        /// <param name="color"></param>
        /// <param name="lineWidth"></param>
        private void PaintOutlineGleis1(Graphics g, EstwColor color, float lineWidth)
        {
            // Two horizontal lines from x -16 to x 15, one at y -7 and one at y 7.5, enclose track
            // 1 in local coordinates.
            PointF pointDunkelrot = new PointF(-16f,-7f);
            PointF pointGrau = new PointF(-16f, 7.5f);
            PointF pointRot = new PointF(15.0f, -7f);
            PointF pointWeiss = new PointF(15.0f, 7.5f);

            using (Pen p = new Pen((Color)color))
            {
                p.Width = lineWidth;
                // Square caps extend each line by half the pen width beyond both end points.
                p.EndCap = System.Drawing.Drawing2D.LineCap.Square;
                p.StartCap = System.Drawing.Drawing2D.LineCap.Square;

                // Each line gets its own path; putting all four points in one path would also draw
                // a segment joining the two lines.
                using (var gp = new System.Drawing.Drawing2D.GraphicsPath())
                {
                    gp.AddLines(new PointF[] { pointGrau, pointWeiss });
                    g.DrawPath(p, gp);
                }
                using (var gp = new System.Drawing.Drawing2D.GraphicsPath())
                {
                    gp.AddLines(new PointF[] { pointDunkelrot, pointRot });
                    g.DrawPath(p, gp);
                }
            }
        }
        /// <summary>
        /// Paint Overlay Outline Gleis2
        /// </summary>
        /// <param name="g"></param>
        /// <param name="color"></param>
        /// <param name="lineWidth"></param>
        private void PaintOutlineGleis2(Graphics g, EstwColor color, float lineWidth)
        {
            // Same shape as the track 1 outline moved 28 down, to y 21 and y 35.5.
            PointF pointDunkelrot = new PointF(-16f, 21f);
            PointF pointGrau = new PointF(-16f, 35.5f);
            PointF pointRot = new PointF(15.0f, 21f);
            PointF pointWeiss = new PointF(15.0f, 35.5f);

            using (Pen p = new Pen((Color)color))
            {
                p.Width = lineWidth;
                p.EndCap = System.Drawing.Drawing2D.LineCap.Square;
                p.StartCap = System.Drawing.Drawing2D.LineCap.Square;

                using (var gp = new System.Drawing.Drawing2D.GraphicsPath())
                {
                    gp.AddLines(new PointF[] { pointGrau, pointWeiss });
                    g.DrawPath(p, gp);
                }
                using (var gp = new System.Drawing.Drawing2D.GraphicsPath())
                {
                    gp.AddLines(new PointF[] { pointDunkelrot, pointRot });
                    g.DrawPath(p, gp);
                }
            }
        }
        #endregion

        /// <summary>
        /// Draws nothing itself here; it copies colour, width and flags into the paint objects. The
        /// pens p1 and p2 only carry the chosen widths into PenWidth.
        /// </summary>
        public override void OnPaint_NoOberleitungGrey(object sender, PaintEventArgs eventArgs)
        {
            // Each strand colour is fetched once per pass and shared by the left and right paint
            // objects of that track.
            EstwColor strFarbeGleis1 = GetStrangFarbeGleis1();
            EstwColor strFarbeGleis2 = GetStrangFarbeGleis2();

            using (Pen p1 = new Pen((Color)strFarbeGleis1))
            {
                // A track is 3 wide only while a complete or arranged route uses it and neither
                // road protection nor Selbstblock is set. Either of those flags drops it to 1 even
                // on a route.
                if ((UsedByCompleteRailwayGleis1 || UsedByArrangeRailwayGleis1) && !RoadProtectionGleis1 && !IsSelbstblockGleis1)
                    p1.Width = 3;
                else
                    p1.Width = 1;

                using (var p2 = new Pen((Color)strFarbeGleis2))
                {
                    if ((UsedByCompleteRailwayGleis2 || UsedByArrangeRailwayGleis2) && !RoadProtectionGleis2 && !IsSelbstblockGleis2)
                        p2.Width = 3;
                    else
                        p2.Width = 1;

                    if (m_PaintObjectLinksGleis1 != null)
                    {
                        // A solid-brush selection colours the strand black only when no route uses
                        // the track, so a route colour stays visible on a selected crossing.
                        if (ShowSelectState && SelectStateBrush == SelectStateBrushType.Solid
                            && (!UsedByCompleteRailwayGleis1 && !UsedByArrangeRailwayGleis1)) // black if selected
                            m_PaintObjectLinksGleis1.StrangFarbe = EstwColor.BlackColor;
                        else
                            m_PaintObjectLinksGleis1.StrangFarbe = strFarbeGleis1;
                        m_PaintObjectLinksGleis1.PenWidth = p1.Width;
                        m_PaintObjectLinksGleis1.RoadProtection = RoadProtectionGleis1;
                        m_PaintObjectLinksGleis1.SelectStateBrush = SelectStateBrush;
                        m_PaintObjectLinksGleis1.ShowOverlay = ShowOverlayGleis1;
                        m_PaintObjectLinksGleis1.OverlayColor = OverlayColor;
                        m_PaintObjectLinksGleis1.ShowWeichenlaufkette = ShowWeichenlaufkette;
                        // The overhead-line flag is recomputed from the Merker text on every pass.
                        // This way it also reaches paint objects that were null when the Merker
                        // was set.
                        m_PaintObjectLinksGleis1.OberleitungOff = MerkerTextObGleis1Exist;
                        m_PaintObjectLinksGleis1.SupportGfm = SupportGfmGleis1;
                        m_PaintObjectLinksGleis1.Selection = ShowGleis1SelectState;
                        // With a data provider present the GFM symbol is hidden; without one,
                        // ShowGfmSymbol keeps its previous value.
                        if (DataProvider != null)
                            m_PaintObjectLinksGleis1.ShowGfmSymbol = false;
                    }
                    // The right object gets the same values as the left, so both halves of track 1
                    // stay alike.
                    if (m_PaintObjectRechtsGleis1 != null)
                    {
                        if (ShowSelectState && SelectStateBrush == SelectStateBrushType.Solid
                            && (!UsedByCompleteRailwayGleis1 && !UsedByArrangeRailwayGleis1)) // black if selected
                            m_PaintObjectRechtsGleis1.StrangFarbe = EstwColor.BlackColor;
                        else
                            m_PaintObjectRechtsGleis1.StrangFarbe = strFarbeGleis1;
                        m_PaintObjectRechtsGleis1.PenWidth = p1.Width;
                        m_PaintObjectRechtsGleis1.RoadProtection = RoadProtectionGleis1;
                        m_PaintObjectRechtsGleis1.SelectStateBrush = SelectStateBrush;
                        m_PaintObjectRechtsGleis1.ShowOverlay = ShowOverlayGleis1;
                        m_PaintObjectRechtsGleis1.OverlayColor = OverlayColor;
                        m_PaintObjectRechtsGleis1.ShowWeichenlaufkette = ShowWeichenlaufkette;
                        m_PaintObjectRechtsGleis1.OberleitungOff = MerkerTextObGleis1Exist;
                        m_PaintObjectRechtsGleis1.SupportGfm = SupportGfmGleis1;
                        m_PaintObjectRechtsGleis1.Selection = ShowGleis1SelectState;
                        if (DataProvider != null)
                            m_PaintObjectRechtsGleis1.ShowGfmSymbol = false;
                    }
                    // Track 2 objects use p2's width and the track 2 flags. Selection colouring
                    // still depends on the shared ShowSelectState and SelectStateBrush.
                    if (m_PaintObjectLinksGleis2 != null)
                    {
                        if (ShowSelectState && SelectStateBrush == SelectStateBrushType.Solid
                            && (!UsedByCompleteRailwayGleis2 && !UsedByArrangeRailwayGleis2)) // black if selected
                            m_PaintObjectLinksGleis2.StrangFarbe = EstwColor.BlackColor;
                        else
                            m_PaintObjectLinksGleis2.StrangFarbe = strFarbeGleis2;
                        m_PaintObjectLinksGleis2.PenWidth = p2.Width;
                        m_PaintObjectLinksGleis2.RoadProtection = RoadProtectionGleis2;
                        m_PaintObjectLinksGleis2.SelectStateBrush = SelectStateBrush;
                        m_PaintObjectLinksGleis2.ShowOverlay = ShowOverlayGleis2;
                        m_PaintObjectLinksGleis2.OverlayColor = OverlayColor;
                        m_PaintObjectLinksGleis2.ShowWeichenlaufkette = ShowWeichenlaufkette;
                        m_PaintObjectLinksGleis2.OberleitungOff = MerkerTextObGleis2Exist;
                        m_PaintObjectLinksGleis2.SupportGfm = SupportGfmGleis2;
                        m_PaintObjectLinksGleis2.Selection = ShowGleis2SelectState;
                        if (DataProvider != null)
                            m_PaintObjectLinksGleis2.ShowGfmSymbol = false;
                    }
                    // Mirrors the left track 2 object so both halves of track 2 match.
                    if (m_PaintObjectRechtsGleis2 != null)
                    {
                        if (ShowSelectState && SelectStateBrush == SelectStateBrushType.Solid
                            && (!UsedByCompleteRailwayGleis2 && !UsedByArrangeRailwayGleis2)) // black if selected
                            m_PaintObjectRechtsGleis2.StrangFarbe = EstwColor.BlackColor;
                        else
                            m_PaintObjectRechtsGleis2.StrangFarbe = strFarbeGleis2;
                        m_PaintObjectRechtsGleis2.PenWidth = p2.Width;
                        m_PaintObjectRechtsGleis2.RoadProtection = RoadProtectionGleis2;
                        m_PaintObjectRechtsGleis2.SelectStateBrush = SelectStateBrush;
                        m_PaintObjectRechtsGleis2.ShowOverlay = ShowOverlayGleis2;
                        m_PaintObjectRechtsGleis2.OverlayColor = OverlayColor;
                        m_PaintObjectRechtsGleis2.ShowWeichenlaufkette = ShowWeichenlaufkette;
                        m_PaintObjectRechtsGleis2.OberleitungOff = MerkerTextObGleis2Exist;
                        m_PaintObjectRechtsGleis2.SupportGfm = SupportGfmGleis2;
                        m_PaintObjectRechtsGleis2.Selection = ShowGleis2SelectState;
                        if (DataProvider != null)
                            m_PaintObjectRechtsGleis2.ShowGfmSymbol = false;
                    }
                }
            }
        }
    }
}
