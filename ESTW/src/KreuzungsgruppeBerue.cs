/*
 * Draws a rotatable crossing symbol in two halves and reports its screen rectangle for
 * invalidation, selection and overlays. PaintOutline draws straight and Schenkel line groups from
 * local point sets centred on the origin. Which groups it draws depends on
 * OverlaySwitchIllumination, and the point sets are mirrored by Mountdirection. PaintSelectState
 * fills two eight-point polygons from GetSelectionPathes, then copies the selection settings into
 * the four Schenkel paint objects. The local coordinates only land in the right place after the
 * caller's Graphics is translated to RotationFixPoint, rotated and scaled, as
 * OnPaint_OverlayBorders does. GetRectangleTracks computes the bounding rectangle once, caches it
 * in m_rectTrack, and every other rectangle getter returns that same value.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using ESTW.ClientServerInterfaces.ESTWStellwerk;
using LineCap = System.Drawing.Drawing2D.LineCap;

namespace ESTW {
[DesignTimeVisible(true), Description("KreuzungsgruppeBerue")]
[Designer(typeof(ESTW.UiBaseDesigner))]
[CategoryAttribute("Appearance")]
    public sealed partial class KreuzungsgruppeBerue : UiBase {
        BlinkEventHandler m_BlinkEventHandler;
        bool m_bSymbolBlinking;
        bool m_bBlinkState = true;
        bool m_bVerschlussBlinkingAB_A;
        bool m_bVerschlussBlinkingCD_B;
        bool m_bChangePositionProtection;
        bool m_bRoadProtection;
        bool m_bShowHitAreas;

        readonly ContextMenuStrip m_menu;

        KreuzungsweichenTyp m_KreuzungsweichenTyp = KreuzungsweichenTyp.DKW;

        int m_iDriveCount = 1;
        bool m_bOccupyStatus = false;
        bool m_AufgefahrenAB_A;
        bool m_AufgefahrenCD_B;
        bool m_bUsedByCompleteRailway;
        bool m_bUsedByArrangeRailway;
        KreuzungsweichenAusleuchtung m_Illumination = KreuzungsweichenAusleuchtung.Kreuzung1und2waagrecht;
        KreuzungsweichenAusleuchtung m_OverlaySwitchIllumination = KreuzungsweichenAusleuchtung.Kreuzung1und2waagrecht;
        bool m_bWeichenueberwachungAB_A = true;
        bool m_bWeichenueberwachungCD_B = true;
        bool m_bDeliversFlankprotectionAB_A;
        bool m_bDeliversFlankprotectionCD_B;
        bool m_bTakesFlankprotectionAB_A;
        bool m_bTakesFlankprotectionCD_B;
        bool m_bChangePositionRequestAB_A;
        bool m_bChangePositionRequestCD_B;

        LayerControl.PaintObject m_PaintObjectKreuzungVorSchenkel1;
        LayerControl.PaintObject m_PaintObjectKreuzungVorSchenkel2;
        LayerControl.PaintObject m_PaintObjectKreuzungVorSchenkel3;
        LayerControl.PaintObject m_PaintObjectKreuzungVorSchenkel4;

        MountDirection m_Mountdirection = MountDirection.Mount_linksobenrechtsunten;
        EkwType m_ekwType = EkwType.AbzweigA;
        bool m_bShowTextOnRightSide;

        /// <summary>
        /// Half the symbol width in local units, so the symbol spans x from -16 to 16; the
        /// constructor areas and the corners in GetRectangleTracks are built from it.
        /// </summary>
        const int HORIZONTAL_HALF_SIZE = 16;
        readonly Point[] m_pts = new Point[2];
        Rectangle m_rcAB;
        Rectangle m_rcCD;
        string m_strSchenkelStellbefehl = "";
        string m_strSignalNameAB;
        string m_strSignalNameCD;
        string m_Merker;
        
        bool m_SupportGfmStrang1 = true;
        bool m_SupportGfmStrang2 = true;
        bool m_SupportGfmStrang3 = true;
        bool m_SupportGfmStrang4 = true;

            /// <summary>
            /// Sets the areas the base class uses, all relative to the symbol centre at the origin.
            /// </summary>
            public KreuzungsgruppeBerue() {
            InitializeComponent();

            // Overlay area: 32 by 28 with its top-left corner at (-16, -14), so it is centred on
            // the origin.
            m_overlayOffsetPoint = new Point( -HORIZONTAL_HALF_SIZE, -14 );
            m_overlaySize = new Size( HORIZONTAL_HALF_SIZE * 2, 28 );

            // Selection area: 32 by 56, twice the overlay height, starting at (-15, -28), one unit
            // right of the overlay's left edge.
            m_selectStateOffsetPoint = new Point( -HORIZONTAL_HALF_SIZE + 1, -28 );
            m_selectStateSize = new Size( HORIZONTAL_HALF_SIZE * 2, 56 );

            m_overlayColor = EstwColor.CompleteRailway;

            // Symbol and text hit areas have zero size here, so these offsets and sizes cover no
            // area.
            m_symbolHitOffsetPoint = new Point( 0, 0 );
            m_symbolHitSize = new Size( 0, 0 );
            m_textHitOffsetPoint = new Point( 0, 0 );
            m_textHitSize = new Size( 0, 0 );

            m_menu = new ContextMenuStrip();
        }

        /// <summary>
        /// Invalidation uses the same cached track rectangle as every other rectangle getter, so
        /// one repaint covers the whole rotated symbol.
        /// </summary>
        public override Rectangle GetInvalidateRectangle() {
            return GetRectangleTracks;
        }

        public override Rectangle GetRectangleSelectionGrids {
            get {
                return GetRectangleTracks;
            }
        }

        public override Rectangle GetRectangleObjectSelectionBorderAndConnectionBlocks {
            get {
                return GetRectangleTracks;
            }
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        void OnPaintShowOverlay(PaintEventArgs e) {
            var gg = e.Graphics;

            EstwColor color = OverlayColor;
            if(ShowOverlay) {
                PaintOutline(gg, color, false, 1);
            }
        }

        /// <summary>
        /// Point coordinates are local to the symbol centre. bShowBothStrang forces all four group
        /// conditions true through the non-short-circuit OR, so every group for the mount direction
        /// is drawn whatever the illumination.
        /// </summary>
        void PaintOutline(Graphics g, EstwColor color, bool bShowBothStrang, float lineWidth) {
            PointF StartVertikaleMainTrack = new PointF(0, 0);
            PointF EndVertikaleMainTrack = new PointF(0, 0);

            PointF StartVertikaleSideTrack = new PointF(0, 0);
            PointF EndVertikaleSideTrack = new PointF(0, 0);

            PointF StartSchenkelGegebogen = new PointF(0, 0);
            PointF StartSchenkelArk = new PointF(0, 0);
            PointF EndSchenkelGegebogen = new PointF(0, 0);
            PointF EndSchenkelArk = new PointF(0, 0);

            PointF StartVertikaleMainTrackSecond = new PointF(0, 0);
            PointF EndVertikaleMainTrackSecond = new PointF(0, 0);

            PointF StartVertikaleSideTrackSecond = new PointF(0, 0);
            PointF EndVertikaleSideTrackSecond = new PointF(0, 0);

            PointF StartSchenkelGegebogenSecond = new PointF(0, 0);
            PointF StartSchenkelArkSecond = new PointF(0, 0);
            PointF EndSchenkelGegebogenSecond = new PointF(0, 0);
            PointF EndSchenkelArkSecond = new PointF(0, 0);


            // Only Mount_linksobenrechtsunten gets the first point set; any other mount direction
            // takes the else branch, which is the same geometry mirrored vertically.
            if (Mountdirection == MountDirection.Mount_linksobenrechtsunten) {
                #region Obere Hälfte
                // Each straight group is drawn as two horizontal segments from the main point to
                // the side point, here (-17,-7) to (-3,-7) and (-17,7.5) to (-3,7.5).
                StartVertikaleMainTrack = new PointF(-17, -7);
                EndVertikaleMainTrack = new PointF(-17, 7.5f);
                StartVertikaleSideTrack = new PointF(-3, -7);
                EndVertikaleSideTrack = new PointF(-3, 7.5f);

                // The Ark path runs diagonally from (-14,-14) to (-3.5,7.5) and then a half unit
                // to (-3,7.5); the Gegebogen path is the short stroke from (0,-14) to (4,-7).
                StartSchenkelGegebogen = new PointF(0, -14);
                StartSchenkelArk = new PointF(-14, -14);                
                EndSchenkelGegebogen = new PointF(4, -7);
                EndSchenkelArk = new PointF(-3.5f, 7.5f);
                #endregion Obere Hälfte

                #region Untere Hälfte
                // Apart from a few half-unit differences, these are the first-half points
                // reflected through the origin with x and y negated, for example (-17,-7) becomes
                // (17,7), giving the point-symmetric second half.
                StartVertikaleMainTrackSecond = new PointF(17, 7);
                EndVertikaleMainTrackSecond = new PointF(17, -7.5f);
                StartVertikaleSideTrackSecond = new PointF(3, 7);
                EndVertikaleSideTrackSecond = new PointF(3, -7);

                StartSchenkelGegebogenSecond = new PointF(0, 14);
                StartSchenkelArkSecond = new PointF(14, 14);
                EndSchenkelGegebogenSecond = new PointF(-4, 7);
                EndSchenkelArkSecond = new PointF(3.5f, -7.5f);
                #endregion Untere Hälfte
            }
            else {
                #region Obere Hälfte
                // The first-half points with y negated; for example StartSchenkelGegebogen moves
                // from (0,-14) to (0,14).
                StartVertikaleMainTrack = new PointF(-17, 7.5f);
                EndVertikaleMainTrack = new PointF(-17, -7);
                StartVertikaleSideTrack = new PointF(-3, 7.5f);
                EndVertikaleSideTrack = new PointF(-3, -7);

                StartSchenkelGegebogen = new PointF(0, 14);
                StartSchenkelArk = new PointF(-14, 14);
                EndSchenkelGegebogen = new PointF(4, 7.5f);
                EndSchenkelArk = new PointF(-3.5f, -7);
                #endregion Obere Hälfte

                #region Untere Hälfte
                StartVertikaleMainTrackSecond = new PointF(17, -7);
                EndVertikaleMainTrackSecond = new PointF(17, 7f);
                StartVertikaleSideTrackSecond = new PointF(3, -7);
                EndVertikaleSideTrackSecond = new PointF(3, 7.5f);

                StartSchenkelGegebogenSecond = new PointF(0, -14);
                StartSchenkelArkSecond = new PointF(14, -14);
                EndSchenkelGegebogenSecond = new PointF(-4, -7);
                EndSchenkelArkSecond = new PointF(3.5f, 7f);

                #endregion Untere Hälfte
            }
            // The EstwColor is cast to a Color for the pen. The square caps extend each segment by
            // half the pen width at both ends, so joined segments meet without gaps.
            using(Pen pn = new Pen((Color)color)) {
                pn.Width = lineWidth;
                pn.EndCap = LineCap.Square;
                pn.StartCap = LineCap.Square;
                // Kreuzung1und2waagrecht draws both straight groups and Kreuzung3und4schraeg both Schenkel groups.
                // Abzweig1und3oben draws the two front groups and Abzweig2und4unten the two back ones. For Mount_linksobenrechtsunten
                // the front straight group uses the Second points, and for Mount_linksuntenrechtsoben the first
                // ones, so front and back swap with the mount direction. Only Mount_linksobenrechtsunten and
                // Mount_linksuntenrechtsoben have drawing branches, and any other mount direction draws nothing
                // here.
                if((OverlaySwitchIllumination == KreuzungsweichenAusleuchtung.Kreuzung1und2waagrecht || OverlaySwitchIllumination == KreuzungsweichenAusleuchtung.Abzweig1und3oben) | bShowBothStrang) {
                    //AB vorne
                    if (Mountdirection == MountDirection.Mount_linksobenrechtsunten) {
                        using (GraphicsPath path1 = new GraphicsPath()) {
                            // A two-point path draws a single straight segment; each path is
                            // disposed as soon as it is drawn.
                            path1.AddLines(new PointF[] { EndVertikaleMainTrackSecond, EndVertikaleSideTrackSecond });
                            g.DrawPath(pn, path1);
                        }

                        using (GraphicsPath path1 = new GraphicsPath()) {
                            path1.AddLines(new PointF[] { StartVertikaleMainTrackSecond, StartVertikaleSideTrackSecond });
                            g.DrawPath(pn, path1);
                        }
                    }
                    else if(Mountdirection == MountDirection.Mount_linksuntenrechtsoben) {
                        using (GraphicsPath path1 = new GraphicsPath()) {
                            path1.AddLines(new PointF[] { EndVertikaleMainTrack, EndVertikaleSideTrack });
                            g.DrawPath(pn, path1);
                        }

                        using (GraphicsPath path1 = new GraphicsPath()) {
                            path1.AddLines(new PointF[] { StartVertikaleMainTrack, StartVertikaleSideTrack });
                            g.DrawPath(pn, path1);
                        }
                    }                    
                }
                if((OverlaySwitchIllumination == KreuzungsweichenAusleuchtung.Kreuzung1und2waagrecht || OverlaySwitchIllumination == KreuzungsweichenAusleuchtung.Abzweig2und4unten) | bShowBothStrang) {
                    //BA hinten
                    if (Mountdirection == MountDirection.Mount_linksobenrechtsunten) {
                        using (GraphicsPath path1 = new GraphicsPath()) {
                            // With this mount direction the back straight group is the first point
                            // set, the opposite of the front group above.
                            path1.AddLines(new PointF[] { EndVertikaleMainTrack, EndVertikaleSideTrack });
                            g.DrawPath(pn, path1);
                        }

                        using (GraphicsPath path1 = new GraphicsPath()) {
                            path1.AddLines(new PointF[] { StartVertikaleMainTrack, StartVertikaleSideTrack });
                            g.DrawPath(pn, path1);
                        }
                    }
                    else if (Mountdirection == MountDirection.Mount_linksuntenrechtsoben) {
                        using (GraphicsPath path1 = new GraphicsPath()) {
                            path1.AddLines(new PointF[] { EndVertikaleMainTrackSecond, EndVertikaleSideTrackSecond });
                            g.DrawPath(pn, path1);
                        }
                        using (GraphicsPath path1 = new GraphicsPath()) {
                            path1.AddLines(new PointF[] { StartVertikaleMainTrackSecond, StartVertikaleSideTrackSecond });
                            g.DrawPath(pn, path1);
                        }
                    }                    
                }
                if((OverlaySwitchIllumination == KreuzungsweichenAusleuchtung.Kreuzung3und4schraeg || OverlaySwitchIllumination == KreuzungsweichenAusleuchtung.Abzweig1und3oben) | bShowBothStrang) {
                    //AB,CD vorne
                    if (Mountdirection == MountDirection.Mount_linksobenrechtsunten) {
                        using (GraphicsPath path1 = new GraphicsPath()) {
                            // The three-point path draws one connected polyline: the diagonal
                            // (-14,-14)→(-3.5,7.5) and then the short link to the side track end
                            // at (-3,7.5).
                            path1.AddLines(new PointF[] { StartSchenkelArk, EndSchenkelArk, EndVertikaleSideTrack });
                            g.DrawPath(pn, path1);
                        }

                        using (GraphicsPath path1 = new GraphicsPath()) {
                            path1.AddLines(new PointF[] { StartSchenkelGegebogen, EndSchenkelGegebogen });
                            g.DrawPath(pn, path1);
                        }
                    }
                    else if (Mountdirection == MountDirection.Mount_linksuntenrechtsoben) {
                        using (GraphicsPath path1 = new GraphicsPath()) {
                            // The mirrored direction uses the second point set for the front
                            // Schenkel group, matching the swap used for the straight groups.
                            path1.AddLines(new PointF[] { StartSchenkelArkSecond, EndSchenkelArkSecond, EndVertikaleSideTrackSecond });
                            g.DrawPath(pn, path1);
                        }

                        using (GraphicsPath path1 = new GraphicsPath()) {
                            path1.AddLines(new PointF[] { StartSchenkelGegebogenSecond, EndSchenkelGegebogenSecond });
                            g.DrawPath(pn, path1);
                        }
                    }

                    
                }
                if((OverlaySwitchIllumination == KreuzungsweichenAusleuchtung.Kreuzung3und4schraeg || OverlaySwitchIllumination == KreuzungsweichenAusleuchtung.Abzweig2und4unten) | bShowBothStrang) {
                    //CD,AB hinten
                    if (Mountdirection == MountDirection.Mount_linksobenrechtsunten) {
                        using (GraphicsPath path1 = new GraphicsPath()) {
                            // The back Schenkel group for this mount direction is the reflected
                            // second-half version of the front group drawn at 250.
                            path1.AddLines(new PointF[] { StartSchenkelArkSecond, EndSchenkelArkSecond, EndVertikaleSideTrackSecond });
                            g.DrawPath(pn, path1);
                        }

                        using (GraphicsPath path1 = new GraphicsPath()) {
                            path1.AddLines(new PointF[] { StartSchenkelGegebogenSecond, EndSchenkelGegebogenSecond });
                            g.DrawPath(pn, path1);
                        }
                    }
                    else if (Mountdirection == MountDirection.Mount_linksuntenrechtsoben) {
                        using (GraphicsPath path1 = new GraphicsPath()) {
                            path1.AddLines(new PointF[] { StartSchenkelArk, EndSchenkelArk, EndVertikaleSideTrack });
                            g.DrawPath(pn, path1);
                        }

                        using (GraphicsPath path1 = new GraphicsPath()) {
                            path1.AddLines(new PointF[] { StartSchenkelGegebogen, EndSchenkelGegebogen });
                            g.DrawPath(pn, path1);
                        }
                    }                    
                }
            }
        }

        /// <summary>
        /// Fills the two half polygons when the symbol is selected or a Merker text exists.
        /// Hatching is used only while actually selected with the Hatch brush; with only a Merker
        /// text, both halves are filled solid gray.
        /// </summary>
        void PaintSelectState(PaintEventArgs e, Rectangle re) {
            var g = e.Graphics;

            if (ShowSelectState || MerkerTextObExist) {
                // Both arrays need at least eight entries because GetSelectionPathes writes
                // indices 0 to 7.
                PointF[] ptsAB_A = new PointF[8];
                PointF[] ptsCD_B = new PointF[8];
                GetSelectionPathes(ptsAB_A, ptsCD_B);

                // The AB_A half is filled first and the CD_B half second; where they overlap, the
                // second fill covers the first.
                using (GraphicsPath path1 = new GraphicsPath()) {
                    path1.AddPolygon(ptsAB_A);
                    if (SelectStateBrush == SelectStateBrushType.Hatch && ShowSelectState) {
                        // The hatch mixes SelectStateColor with BackColor at 50 percent, so the
                        // background shows through in a checker pattern.
                        using (HatchBrush brush = new HatchBrush(HatchStyle.Percent50, (Color)SelectStateColor, BackColor)) {
                            g.FillPath(brush, path1);
                        }
                    }
                    else {
                        if (ShowSelectState) {
                            using (SolidBrush brush = new SolidBrush((Color)SelectStateColor)) {
                                g.FillPath(brush, path1);
                            }
                        }
                        else {
                            using (SolidBrush brush = new SolidBrush((Color)EstwColor.GrayColor)) {
                                g.FillPath(brush, path1);
                            }
                        }
                    }
                }
                using (GraphicsPath path1 = new GraphicsPath()) {
                    path1.AddPolygon(ptsCD_B);
                    if (SelectStateBrush == SelectStateBrushType.Hatch && ShowSelectState) {
                        using (HatchBrush brush = new HatchBrush(HatchStyle.Percent50, (Color)SelectStateColor, BackColor)) {
                            g.FillPath(brush, path1);
                        }
                    }
                    else {
                        if (ShowSelectState) {
                            using (SolidBrush brush = new SolidBrush((Color)SelectStateColor)) {
                                g.FillPath(brush, path1);
                            }
                        }
                        else {
                            using (SolidBrush brush = new SolidBrush((Color)EstwColor.GrayColor)) {
                                g.FillPath(brush, path1);
                            }
                        }                        
                    }
                }
            }

            // These updates run even when nothing was filled above, so clearing ShowSelectState
            // also clears Selection on each existing Schenkel paint object; null objects are
            // skipped.
            if(m_PaintObjectKreuzungVorSchenkel1 != null) {
                m_PaintObjectKreuzungVorSchenkel1.Selection = ShowSelectState;
                m_PaintObjectKreuzungVorSchenkel1.SelectStateBrush = SelectStateBrush;
                m_PaintObjectKreuzungVorSchenkel1.BackColor = BackColor;
                m_PaintObjectKreuzungVorSchenkel1.SelectStateColor = SelectStateColor;
            }
            if(m_PaintObjectKreuzungVorSchenkel2 != null) {
                m_PaintObjectKreuzungVorSchenkel2.Selection = ShowSelectState;
                m_PaintObjectKreuzungVorSchenkel2.SelectStateBrush = SelectStateBrush;
                m_PaintObjectKreuzungVorSchenkel2.BackColor = BackColor;
                m_PaintObjectKreuzungVorSchenkel2.SelectStateColor = SelectStateColor;
            }
            if(m_PaintObjectKreuzungVorSchenkel3 != null) {
                m_PaintObjectKreuzungVorSchenkel3.Selection = ShowSelectState;
                m_PaintObjectKreuzungVorSchenkel3.SelectStateBrush = SelectStateBrush;
                m_PaintObjectKreuzungVorSchenkel3.BackColor = BackColor;
                m_PaintObjectKreuzungVorSchenkel3.SelectStateColor = SelectStateColor;
            }
            if(m_PaintObjectKreuzungVorSchenkel4 != null) {
                m_PaintObjectKreuzungVorSchenkel4.Selection = ShowSelectState;
                m_PaintObjectKreuzungVorSchenkel4.SelectStateBrush = SelectStateBrush;
                m_PaintObjectKreuzungVorSchenkel4.BackColor = BackColor;
                m_PaintObjectKreuzungVorSchenkel4.SelectStateColor = SelectStateColor;
            }
        }
        
        /// <summary>
        /// Writes the outline polygon of each half into caller-supplied arrays. For
        /// Mount_linksobenrechtsunten, AB_A becomes
        /// (-17,-8.5),(-12,-8.5),(-14,-14),(0,-14),(5,-8.5),(5,-8.5),(5,8.5),(-17,8.5), spanning x
        /// -17..5 and y -14..8.5.
        /// </summary>
        void GetSelectionPathes(PointF[] ptsAB_A, PointF[] ptsCD_B) {
            PointF StartVertikaleMainTrack = new PointF(0, 0);
            PointF EndVertikaleMainTrack = new PointF(0, 0);
            PointF StartVertikaleSideTrack = new PointF(0, 0);
            PointF EndVertikaleSideTrack = new PointF(0, 0);
            PointF StartSchenkelGegebogen = new PointF(0, 0);
            PointF StartSchenkelArk = new PointF(0, 0);
            PointF EndSchenkelGegebogen = new PointF(0, 0);
            PointF EndSchenkelArk = new PointF(0, 0);

            //second
            PointF StartVertikaleMainTrackSecond = new PointF(0, 0);
            PointF EndVertikaleMainTrackSecond = new PointF(0, 0);
            PointF StartVertikaleSideTrackSecond = new PointF(0, 0);
            PointF EndVertikaleSideTrackSecond = new PointF(0, 0);
            PointF StartSchenkelGegebogenSecond = new PointF(0, 0);
            PointF StartSchenkelArkSecond = new PointF(0, 0);
            PointF EndSchenkelGegebogenSecond = new PointF(0, 0);
            PointF EndSchenkelArkSecond = new PointF(0, 0);

            // The else branch mirrors all y values, so for any other mount direction the Schenkel
            // tips point down in AB_A and up in CD_B.
            if(Mountdirection == MountDirection.Mount_linksobenrechtsunten) {
                StartVertikaleMainTrack = new PointF(-17, -8.5f);
                EndVertikaleMainTrack = new PointF(-17, 8.5f);
                StartVertikaleSideTrack = new PointF(5, -8.5f);
                EndVertikaleSideTrack = new PointF(5, 8.5f);

                StartSchenkelGegebogen = new PointF(0, -14);
                StartSchenkelArk = new PointF(-14, -14);
                EndSchenkelGegebogen = new PointF(-12, -8.5f);
                EndSchenkelArk = new PointF(5, -8.5f);

                // The second half spans x -5..16.5, so the two polygons overlap in the central
                // band x -5..5, y -8.5..8.5.
                StartVertikaleMainTrackSecond = new PointF(16.5f, 8.5f);
                EndVertikaleMainTrackSecond = new PointF(16.5f, -8.5f);
                StartVertikaleSideTrackSecond = new PointF(-5, 8.5f);
                EndVertikaleSideTrackSecond = new PointF(-5, -8.5f);

                StartSchenkelGegebogenSecond = new PointF(0, 14.5f);
                StartSchenkelArkSecond = new PointF(14, 14.5f);
                EndSchenkelGegebogenSecond = new PointF(12, 8.5f);
                EndSchenkelArkSecond = new PointF(-5, 8.5f);
            }
            else {
                StartVertikaleMainTrack = new PointF(-17, 8.5f);
                EndVertikaleMainTrack = new PointF(-17, -8.5f);
                StartVertikaleSideTrack = new PointF(5, 8.5f);
                EndVertikaleSideTrack = new PointF(5, -8.5f);

                StartSchenkelGegebogen = new PointF(0, 14.5f);
                StartSchenkelArk = new PointF(-14, 14.5f);
                EndSchenkelGegebogen = new PointF(-12, 8.5f);
                EndSchenkelArk = new PointF(5, 8.5f);

                StartVertikaleMainTrackSecond = new PointF(16.5f, -8.5f);
                EndVertikaleMainTrackSecond = new PointF(16.5f, 8.5f);
                StartVertikaleSideTrackSecond = new PointF(-5, -8.5f);
                EndVertikaleSideTrackSecond = new PointF(-5, 8.5f);

                StartSchenkelGegebogenSecond = new PointF(0, -14);
                StartSchenkelArkSecond = new PointF(14, -14);
                EndSchenkelGegebogenSecond = new PointF(12, -8.5f);
                EndSchenkelArkSecond = new PointF(-5, -8.5f);
            }

            // The order traces the outline: main track start, along the short edge to the
            // Schenkel, up to both Schenkel tips, back down to the side track, down the side, and
            // back to the main track end. Reordering would make the polygon cross itself.
            ptsAB_A[0] = StartVertikaleMainTrack;
            ptsAB_A[1] = EndSchenkelGegebogen;
            ptsAB_A[2] = StartSchenkelArk;
            ptsAB_A[3] = StartSchenkelGegebogen;
            ptsAB_A[4] = EndSchenkelArk;
            ptsAB_A[5] = StartVertikaleSideTrack;
            ptsAB_A[6] = EndVertikaleSideTrack;
            ptsAB_A[7] = EndVertikaleMainTrack;

            ptsCD_B[0] = StartVertikaleMainTrackSecond;
            ptsCD_B[1] = EndSchenkelGegebogenSecond;
            ptsCD_B[2] = StartSchenkelArkSecond;
            ptsCD_B[3] = StartSchenkelGegebogenSecond;
            ptsCD_B[4] = EndSchenkelArkSecond;
            ptsCD_B[5] = StartVertikaleSideTrackSecond;
            ptsCD_B[6] = EndVertikaleSideTrackSecond;
            ptsCD_B[7] = EndVertikaleMainTrackSecond;
        }

        /// <summary>
        /// Only the parameterless transform and PaintText are used. GDI+ prepends each call, so a
        /// local point is scaled, then rotated, then translated: with scale 2, angle 0 and fix
        /// point (10,20), local (16,14) becomes (32,28) and then (42,48).
        /// </summary>
        void PaintDoubleBufferBmp(Image bmpParentBackground, Rectangle clipRectangle, Graphics objGraphics, bool extensionCtrlIntersection, string paintObjName, Point location) {
            using(Graphics g = CreateGraphics()) {
                g.ResetTransform();
                g.TranslateTransform(RotationFixPoint.X, (float)RotationFixPoint.Y);
                g.RotateTransform((float)RotationAngle);
                g.ScaleTransform(ScaleFactor, ScaleFactor);

                PaintText(g);
            }            
        }

        /// <summary>
        /// Once m_rectTrack is non-empty it is returned without recomputing. If Layercontrol is
        /// disposed, an empty rectangle is stored, and because it is empty the next call tries
        /// again.
        /// </summary>
        public override Rectangle GetRectangleTracks {
            get {
                if(!m_rectTrack.IsEmpty) {
                    return m_rectTrack;
                }

                Rectangle rc = new Rectangle(0, 0, 0, 0);
                Rectangle rc2;
                if(!Layercontrol.IsDisposed) {
                    // A Graphics from the layer is created only to build the same rotate-and-scale
                    // matrix used for painting. The matrix and the Graphics are disposed manually
                    // before their results are used.
                    Graphics g = Layercontrol.CreateGraphics();
                    g.ResetTransform();
                    g.TranslateTransform(RotationFixPoint.X, (float)RotationFixPoint.Y);
                    g.RotateTransform((float)RotationAngle);
                    g.ScaleTransform(ScaleFactor, ScaleFactor);
                    Matrix matrix = g.Transform;
                    // The four symbol corners, taken as two diagonal pairs, (-16,-14)/(16,14) and
                    // (-16,14)/(16,-14); together they bound the rotated symbol at any angle.
                    Point[] pts = new Point[] {
                        new Point(-HORIZONTAL_HALF_SIZE, -14),
                        new Point(HORIZONTAL_HALF_SIZE, 14),
                        new Point(-HORIZONTAL_HALF_SIZE, 14),
                        new Point(HORIZONTAL_HALF_SIZE, -14)
                    };
                    // Transforming Point values rounds the results to integers.
                    matrix.TransformPoints(pts);
                    matrix.Dispose();
                    g.Dispose();
                    // Each diagonal pair is ordered into left-top-right-bottom before FromLTRB.
                    // For a 90° rotation with scale 1 and fix point (0,0), (-16,-14) becomes
                    // (14,-16) and (16,14) becomes (-14,16), so the third branch gives
                    // FromLTRB(-14,-16,14,16).
                    if(pts[0].X <= pts[1].X && pts[0].Y <= pts[1].Y) {
                        rc = Rectangle.FromLTRB(pts[0].X, pts[0].Y, pts[1].X, pts[1].Y);
                    }
                    else if(pts[0].X <= pts[1].X && pts[0].Y > pts[1].Y) {
                        rc = Rectangle.FromLTRB(pts[0].X, pts[1].Y, pts[1].X, pts[0].Y);
                    }
                    else if(pts[0].X > pts[1].X && pts[0].Y <= pts[1].Y) {
                        rc = Rectangle.FromLTRB(pts[1].X, pts[0].Y, pts[0].X, pts[1].Y);
                    }
                    else {
                        rc = Rectangle.FromLTRB(pts[1].X, pts[1].Y, pts[0].X, pts[0].Y);
                    }

                    if(pts[2].X <= pts[3].X && pts[2].Y <= pts[3].Y) {
                        rc2 = Rectangle.FromLTRB(pts[2].X, pts[2].Y, pts[3].X, pts[3].Y);
                    }
                    else if(pts[2].X <= pts[3].X && pts[2].Y > pts[3].Y) {
                        rc2 = Rectangle.FromLTRB(pts[2].X, pts[3].Y, pts[3].X, pts[2].Y);
                    }
                    else if(pts[2].X > pts[3].X && pts[2].Y <= pts[3].Y) {
                        rc2 = Rectangle.FromLTRB(pts[3].X, pts[2].Y, pts[2].X, pts[3].Y);
                    }
                    else {
                        rc2 = Rectangle.FromLTRB(pts[3].X, pts[3].Y, pts[2].X, pts[2].Y);
                    }

                    // The union of both diagonal rectangles is the axis-aligned box around all
                    // four rotated corners.
                    rc = Rectangle.Union(rc, rc2);

                    // The matrix does not include Location, so it is added afterwards to move the
                    // rectangle from control coordinates into the parent's coordinates.
                    rc.X += Location.X;
                    rc.Y += Location.Y;
                }
                m_rectTrack = rc;
                return m_rectTrack;
            }
        }

        public override Rectangle GetRectangleTexts {
            get {
                return GetRectangleTracks;
            }
        }

        public override Rectangle GetRectangleOverlayBorders {
            get {
                return GetRectangleTracks;
            }
        }
        /// <summary>
        /// Here Location is part of the translation, because these Graphics work in the same parent
        /// coordinates that GetRectangleTracks produces by adding Location afterwards.
        /// </summary>
        public override void OnPaint_OverlayBorders(object sender, PaintEventArgs eventArgs) {

            var gg = eventArgs.Graphics;
            gg.ResetTransform();
            gg.TranslateTransform(RotationFixPoint.X + Location.X, (float)(RotationFixPoint.Y + Location.Y));
            gg.RotateTransform((float)RotationAngle);
            gg.ScaleTransform(ScaleFactor, ScaleFactor);

            EstwColor color = OverlayColor;

            // The Weichenlaufkette outline draws every group for the mount direction in yellow. It
            // comes first, so the overlay drawn next covers it wherever the illuminated groups
            // run.
            if(ShowWeichenlaufkette) {
                // eventArgs.Graphics is the same object as gg, so this call already uses the
                // transform set above.
                PaintOutline(eventArgs.Graphics, EstwColor.YellowColor, true, 1);
            }

            if(ShowOverlay) {
                PaintOutline(gg, color, false, 1);
            }
        }
    }
}
