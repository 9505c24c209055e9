/*
 * Draws one track element of a schematic interlocking display as a WinForms control in four
 * mirrored mountings, and turns mouse clicks and context-menu picks into command text written to
 * the state provider's input line. Designer-visible properties such as Switchposition,
 * OccupyStatus, the two route-usage flags, Verschluss and RoadProtection hold the state. The
 * Get...Farbe methods turn that state into colours, which the OnPaint_* layer callbacks read each
 * time they draw. All geometry is written in local coordinates around the origin and mapped to the
 * screen by translating to RotationFixPoint plus Location, rotating by RotationAngle and scaling
 * by ScaleFactor. Assigning an IGsDataprovider builds up to two extension paint objects from its
 * point lists and registers them with the layer control; later paints push colours, widths and
 * selection into them, and blinking works by subscribing to EventBlink only while a part blinks.
 */
using System;
using System.Linq;

using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;

using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace ESTW
{
    /// <summary>
    /// Sealed UiBase control whose attributes make it visible in the designer with UiBaseDesigner
    /// as its designer. State lives in private fields behind properties, and drawing is split
    /// across the overridden OnPaint_* layer callbacks. Most of them build their own transform from
    /// RotationFixPoint, Location, RotationAngle and ScaleFactor instead of relying on what the
    /// Graphics already carries. The rectangle overrides all report the same cached track bounds,
    /// and mouse input is mapped back through the same transform for hit testing.
    /// </summary>
    [DesignTimeVisible(true)]
    [Description("Gleissperrengruppe")]
    [Category("Appearance")]
    [Designer(typeof(UiBaseDesigner))]
    public sealed class Gleissperre : UiBase
    {
        #region private CONSTANTS

        #endregion private CONSTANTS

        #region private readonly MEMBERS

        /// <summary>
        /// Single context menu reused for every right-click; ShowContextMenue clears its items and
        /// rebuilds them from the current provider and state-provider situation before each show.
        /// It is created in the constructor, so it exists for the whole life of the control.
        /// </summary>
        private readonly ContextMenuStrip m_menu;

        #endregion private readonly MEMBERS

        #region IUiBase members

        /// <summary>
        /// Every rectangle override in this class returns GetRectangleTracks, so invalidation,
        /// selection grids, connection blocks, grey overlay, overlay borders and texts all share
        /// one cached area.
        /// </summary>
        public override Rectangle GetInvalidateRectangle()
        {
            return GetRectangleTracks;
        }

        public override Rectangle GetRectangleSelectionGrids
        {
            get { return GetRectangleTracks; }
        }

        public override Rectangle GetRectangleObjectSelectionBorderAndConnectionBlocks
        {
            get
            {
                return GetRectangleTracks;
             }
        }

        /// <summary>
        /// Draws the overlay outline in OverlayColor at width 1 when ShowOverlay is set, using
        /// whatever transform e.Graphics already holds; unlike OnPaint_OverlayBorders it builds no
        /// transform of its own.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        private void OnPaintShowOverlay(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            EstwColor overlayColor = OverlayColor;
            if (ShowOverlay)
            {
                PaintOutline(g, overlayColor, 1f);
            }
        }

        #endregion IUiBase members

        #region private members

        /// <summary>
        /// Lit or dark phase of the blink cycle, copied from each BlinkEventArgs; blinking parts
        /// are drawn only while it is true. The Switchposition and Weichenueberwachung setters put
        /// it back to true, so a part that starts blinking is visible on the first paint after the
        /// change.
        /// </summary>
        private bool m_bBlinkState = true;
        /// <summary>
        /// Initial position, mounting and monitoring flag match the DefaultValue attributes
        /// declared on their properties.
        /// </summary>
        private Weichenlage m_Weichenlage = Weichenlage.GS_aufgelegt;
        private bool m_bWeichenueberwachung = true;
        private MountDirection m_Mountdirection = MountDirection.Mount_3linksoben;
        /// <summary>
        /// Occupancy and the two route-usage flags drive most colour choices; OccupyStatus outranks
        /// the route flags in every Get...Farbe method that checks it.
        /// </summary>
        private bool m_bOccupyStatus = false;
        private bool m_bUsedByCompleteRailway = false;
        private bool m_bUsedByArrangeRailway = false;
        /// <summary>
        /// Verschluss only affects the locking-bar colour, and only together with one of the
        /// route-usage flags; on its own it leaves the bar white.
        /// </summary>
        private bool m_bVerschluss = false;
        private bool m_bDeliversFlankprotection = false;
        /// <summary>
        /// ChangePositionProtection turns the label background red and its text white;
        /// ChangePositionRequest makes the locking bar blink.
        /// </summary>
        private bool m_bChangePositionProtection = false;
        private bool m_bRoadProtection = false;
        private bool m_bChangePositionRequest = false;
        /// <summary>
        /// Display aids: hit-area rectangles and the yellow Weichenlaufkette outline.
        /// </summary>
        private bool m_bShowHitAreas = false;
        private bool m_bShowWeichenlaufkette = false;

        /// <summary>
        /// When a support flag is off, its end segment or straight leg is drawn white and dashed
        /// and its tick is left out; when both are off, the angled leg and, outside a Solid
        /// selection, both position indicators turn white. The DataProvider setter overwrites both
        /// from the provider.
        /// </summary>
        private bool m_bSupportGfmGsSpitze = true;
        private bool m_bSupportGfmGsVorSchenkelGerade = true;

        /// <summary>
        /// Extension paths registered with the layer control, created by the DataProvider setter
        /// only when the provider supplies a non-null, non-empty GsVorspitze or GsVorSchenkelGerade
        /// list; until then they stay null. Each use in this class checks for null first.
        /// </summary>
        private LayerControl.PaintObject m_PaintObjectGsVorspitze = null;
        private LayerControl.PaintObject m_PaintObjectGsVorSchenkelGerade = null;

        /// <summary>
        /// Holds the delegate added to EventBlink; it is non-null exactly while the subscription
        /// exists, since every add and remove in this class updates it in the same step.
        /// </summary>
        private UiBase.BlinkEventHandler m_BlinkEventHandler = null;
        /// <summary>
        /// m_bSymbolBlinking is set by the Switchposition and Weichenueberwachung setters when the
        /// position is undef or monitoring is off; m_bVerschlussBlinking mirrors
        /// ChangePositionRequest. Either flag keeps the blink subscription alive at the next track
        /// paint.
        /// </summary>
        private bool m_bSymbolBlinking = false;
        private bool m_bVerschlussBlinking = false;

        /// <summary>
        /// Null until first assigned; MerkerText and MerkerTextObExist treat null as having no OB
        /// marker.
        /// </summary>
        private string m_Merker;

        private void PaintOutline(Graphics g, EstwColor color, float lineWidth)
        {
            PointF pt2 = new PointF(0, 0);
            PointF pt3 = new PointF(0, 0);
            PointF pt6 = new PointF(0, 0);
            PointF pt7 = new PointF(0, 0);
            switch (Mountdirection)
            {
                case MountDirection.Mount_3linksoben:
                    {
                        pt2 = new PointF(-30f, -7f);
                        pt3 = new PointF(-30f, 7.5f);
                        pt6 = new PointF(30f, -7f);
                        pt7 = new PointF(30f, 7.5f);
                    }
                    break;
                case MountDirection.Mount_3linksunten:
                    {
                        pt2 = new PointF(30f, 7.5f);
                        pt3 = new PointF(30f, -7f);
                        pt6 = new PointF(-30f, 7.5f);
                        pt7 = new PointF(-30f, -7f);
                    }
                    break;
                case MountDirection.Mount_3rechtsunten:
                    {
                        pt2 = new PointF(-30f, 7.5f);
                        pt3 = new PointF(-30f, -7f);
                        pt6 = new PointF(30f, 7.5f);
                        pt7 = new PointF(30f, -7f);
                    }
                    break;
                case MountDirection.Mount_3rechtsoben:
                    {
                        pt2 = new PointF(30f, -7f);
                        pt3 = new PointF(30f, 7.5f);
                        pt6 = new PointF(-30f, -7f);
                        pt7 = new PointF(-30f, 7.5f);
                    }
                    break;
            }

            // Square caps extend each line by half the pen width past its end points, so at width
            // 1 the outline reaches half a unit beyond x = ±30. Both lines share this pen, and
            // each path is disposed right after it is drawn.
            using (Pen pen = new Pen(color))
            {
                pen.Width = lineWidth;
                pen.EndCap = LineCap.Square;
                pen.StartCap = LineCap.Square;
                using (GraphicsPath p1 = new GraphicsPath())
                {
                    PointF[] points = new PointF[2];
                    points[0] = pt3;
                    points[1] = pt7;
                    p1.AddLines(points);
                    g.DrawPath(pen, p1);
                }
                using (GraphicsPath p2 = new GraphicsPath())
                {
                    PointF[] points = new PointF[2];
                    points[0] = pt2;
                    points[1] = pt6;
                    p2.AddLines(points);
                    g.DrawPath(pen, p2);
                }
            }
        }

        /// <summary>
        /// Fills the selection or marker background as one eight-corner polygon, then copies the
        /// selection settings onto both extension paint objects. For Mount_3linksoben the shape is
        /// a band from x = -29 to 30 between y = -8.5 and 8.5 whose top edge detours, between x =
        /// -12 and 5, up to a tab spanning x = -32.5 to -15.5 at y = -36 over the angled leg.
        /// Mount_3linksunten negates both coordinates of every corner, Mount_3rechtsunten negates y
        /// only and Mount_3rechtsoben negates x only.
        /// </summary>
        private void PaintSelectState(PaintEventArgs e, Rectangle re)
        {
            Graphics g = e.Graphics;

            // Drawn when selected, or when Merker contains OB; in the second case, without a
            // selection, the fill is gray.
            if (this.ShowSelectState || this.MerkerTextObExist)
            {
                PointF pt0 = new PointF(0, 0);
                PointF pt1 = new PointF(0, 0);
                PointF pt4 = new PointF(0, 0);
                PointF pt5 = new PointF(0, 0);
                //overlay
                PointF pt8 = new PointF(0, 0);
                PointF pt9 = new PointF(0, 0);
                //merker
                PointF pt10 = new PointF(0, 0);
                PointF pt11 = new PointF(0, 0);

                switch (Mountdirection)
                {
                    case MountDirection.Mount_3linksoben:
                        {
                            pt0 = new PointF(-29f, -8.5f);
                            pt1 = new PointF(-29f, 8.5f);
                            pt4 = new PointF(30f, -8.5f);
                            pt5 = new PointF(30f, 8.5f);
                            //overlay:
                            pt8 = new PointF(-15.5f, -36f);
                            pt9 = new PointF(-32.5f, -36f);
                            //merker:
                            pt10 = new PointF(-12f, -8.5f);
                            pt11 = new PointF(5f, -8.5f);
                        }
                        break;
                    case MountDirection.Mount_3linksunten:
                        {
                            pt0 = new PointF(29f, 8.5f);
                            pt1 = new PointF(29f, -8.5f);
                            pt4 = new PointF(-30f, 8.5f);
                            pt5 = new PointF(-30f, -8.5f);
                            //overlay:
                            pt8 = new PointF(15.5f, 36f);
                            pt9 = new PointF(32.5f, 36f);
                            //merker:
                            pt10 = new PointF(12f, 8.5f);
                            pt11 = new PointF(-5f, 8.5f);
                        }
                        break;
                    case MountDirection.Mount_3rechtsunten:
                        {
                            pt0 = new PointF(-29f, 8.5f);
                            pt1 = new PointF(-29f, -8.5f);
                            pt4 = new PointF(30f, 8.5f);
                            pt5 = new PointF(30f, -8.5f);
                            //overlay:
                            pt8 = new PointF(-15.5f, 36f);
                            pt9 = new PointF(-32.5f, 36f);
                            //merker:
                            pt10 = new PointF(-12f, 8.5f);
                            pt11 = new PointF(5f, 8.5f);
                        }
                        break;
                    case MountDirection.Mount_3rechtsoben:
                        {
                            pt0 = new PointF(29f, -8.5f);
                            pt1 = new PointF(29f, 8.5f);
                            pt4 = new PointF(-30f, -8.5f);
                            pt5 = new PointF(-30f, 8.5f);
                            //overlay:
                            pt8 = new PointF(15.5f, -36f);
                            pt9 = new PointF(32.5f, -36f);
                            //merker:
                            pt10 = new PointF(12f, -8.5f);
                            pt11 = new PointF(-5f, -8.5f);
                        }
                        break;
                }

                // The corner order walks the band's top edge, climbs to the tab, comes back down
                // to the band and closes along the bottom edge; another order would make the
                // outline cross itself.
                PointF[] points = new PointF[8];

                points[0] = pt0;
                points[1] = pt10;
                points[2] = pt9;
                points[3] = pt8;
                points[4] = pt11;
                points[5] = pt4;
                points[6] = pt5;
                points[7] = pt1;

                g.SmoothingMode = SmoothingMode.AntiAlias;
                using (GraphicsPath p1 = new GraphicsPath())
                {
                    p1.AddPolygon(points);

                    // Hatch is used only while selected; a Solid brush type fills with plain
                    // SelectStateColor, and when the only reason to draw is the OB marker the fill
                    // is gray whatever the brush type.
                    if ((SelectStateBrush == SelectStateBrushType.Hatch) && (this.ShowSelectState))
                    {
                        using (HatchBrush ha = new HatchBrush(HatchStyle.Percent50,
                            this.SelectStateColor, this.BackColor))
                        {
                            g.FillPath(ha, p1);
                        }
                    }
                    else
                    {
                        if (this.ShowSelectState)
                        {
                            using (SolidBrush sbrush = new SolidBrush(this.SelectStateColor))
                            {
                                g.FillPath(sbrush, p1);
                            }
                        }
                        else
                        {
                            using (SolidBrush sbrush = new SolidBrush(EstwColor.GrayColor))
                            {
                                g.FillPath(sbrush, p1);
                            }
                        }
                    }
                }
                // Anti-aliasing is switched off again so the mode does not carry over to later
                // drawing with the same Graphics.
                g.SmoothingMode = SmoothingMode.None;
            }

            // These assignments run on every call, even when nothing was filled, so the extension
            // paint objects follow this control's selection settings.
            if (m_PaintObjectGsVorSchenkelGerade != null)
            {
                m_PaintObjectGsVorSchenkelGerade.Selection = ShowSelectState;
                m_PaintObjectGsVorSchenkelGerade.SelectStateBrush = SelectStateBrush;
                m_PaintObjectGsVorSchenkelGerade.BackColor = BackColor;
                m_PaintObjectGsVorSchenkelGerade.SelectStateColor = SelectStateColor;
            }
            if (m_PaintObjectGsVorspitze != null)
            {
                m_PaintObjectGsVorspitze.Selection = ShowSelectState;
                m_PaintObjectGsVorspitze.SelectStateBrush = SelectStateBrush;
                m_PaintObjectGsVorspitze.BackColor = BackColor;
                m_PaintObjectGsVorspitze.SelectStateColor = SelectStateColor;
            }

          }

        #endregion private members

        #region public CONSTANTS

        #endregion public CONSTANTS

        #region IUiBase

        /// <summary>
        /// Returns the screen bounds of the local box x = -30..30, y = -36..36 after scaling and
        /// rotation, shifted by Location, and caches them in m_rectTrack. Both diagonals are
        /// transformed and normalised separately, then united, because under an arbitrary angle one
        /// diagonal alone does not span all four rotated corners. Example at angle 0, scale 1,
        /// RotationFixPoint (50, 50), Location (100, 0): (-30, -36) maps to (20, 14) and (30, 36)
        /// to (80, 86), the second diagonal gives the same box, and the result is left 120, top 14,
        /// width 60, height 72.
        /// </summary>
        public override Rectangle GetRectangleTracks
        {
            get
            {
                // Once computed, the cached bounds come back unchanged; a new Location,
                // RotationAngle or ScaleFactor is reflected only after m_rectTrack is set back to
                // empty. Mountdirection plays no part, because the box is symmetric about the
                // origin.
                if (!m_rectTrack.IsEmpty)
                {
                    return m_rectTrack;
                }
                else
                {
                    Rectangle rect = new Rectangle(0, 0, 0, 0);
                    // With a disposed layer control no Graphics can be created, so the zero
                    // rectangle is cached; it counts as empty, so the next call tries again.
                    if (!Layercontrol.IsDisposed)
                    {
                        Rectangle rect2;
                        using (Graphics g = Layercontrol.CreateGraphics())
                        {
                            // Location is left out of this transform and added to the united
                            // rectangle at the end instead.
                            g.ResetTransform();
                            g.TranslateTransform(RotationFixPoint.X, RotationFixPoint.Y);
                            g.RotateTransform(RotationAngle);
                            g.ScaleTransform(ScaleFactor, ScaleFactor);

                            Matrix matrix = g.Transform;

                            System.Drawing.Point[] points = new System.Drawing.Point[4] { new System.Drawing.Point(-30, -36), new System.Drawing.Point(30, 36), new System.Drawing.Point(-30, 36), new System.Drawing.Point(30, -36) };

                            // Transforming integer points gives whole-pixel results, so the bounds
                            // can differ from the exact transformed corners by rounding.
                            matrix.TransformPoints(points);

                            // Rectangle.FromLTRB needs left <= right and top <= bottom, so the
                            // four branches pick them from the two transformed ends. At 180
                            // degrees, for example, the first point lands right of and below the
                            // second, and the last branch swaps both axes.
                            if ((points[0].X <= points[1].X) && (!(points[0].Y > points[1].Y)))
                            {
                                rect = Rectangle.FromLTRB(points[0].X, points[0].Y, points[1].X, points[1].Y);
                            }
                            else if ((points[0].X <= points[1].X) && (points[0].Y > points[1].Y))
                            {
                                rect = Rectangle.FromLTRB(points[0].X, points[1].Y, points[1].X, points[0].Y);
                            }
                            else if ((points[0].X > points[1].X) && (!(points[0].Y > points[1].Y)))
                            {
                                rect = Rectangle.FromLTRB(points[1].X, points[0].Y, points[0].X, points[1].Y);
                            }
                            else
                            {
                                rect = Rectangle.FromLTRB(points[1].X, points[1].Y, points[0].X, points[0].Y);
                            }
                            if ((points[2].X <= points[3].X) && (!(points[2].Y > points[3].Y)))
                            {
                                rect2 =
                                    Rectangle.FromLTRB(points[2].X, points[2].Y, points[3].X, points[3].Y);
                            }
                            else if ((points[2].X <= points[3].X) && (points[2].Y > points[3].Y))
                            {
                                rect2 =
                                    Rectangle.FromLTRB(points[2].X, points[3].Y, points[3].X, points[2].Y);
                            }
                            else if ((points[2].X > points[3].X) && (!(points[2].Y > points[3].Y)))
                            {
                                rect2 =
                                    Rectangle.FromLTRB(points[3].X, points[2].Y, points[2].X, points[3].Y);
                            }
                            else
                            {
                                rect2 =
                                    Rectangle.FromLTRB(points[3].X, points[3].Y, points[2].X, points[2].Y);
                            }
                            // The union of the two diagonal boxes is the bounding box of all four
                            // corners; shifting by Location afterwards puts it in the same
                            // coordinates as the paint callbacks.
                            rect = Rectangle.Union(rect, rect2);
                            rect.X = rect.X + Location.X;
                            rect.Y = rect.Y + Location.Y;
                        }
                    }
                    m_rectTrack = rect;
                    return m_rectTrack;
                }
            }
        }

        public override Rectangle GetRectangleNoOberleitungGrey
        {
            get { return GetRectangleTracks; }
        }

        public override Rectangle GetRectangleOverlayBorders
        {
            get { return GetRectangleTracks; }
        }

        public override Rectangle GetRectangleTexts
        {
            get { return GetRectangleTracks; }
        }

        /// <summary>
        /// Draws the yellow Weichenlaufkette outline and then the overlay outline in OverlayColor,
        /// both at width 1 through PaintOutline. The transform is rebuilt from scratch; GDI+
        /// prepends each call, so local points are scaled first, rotated second and moved to
        /// RotationFixPoint plus Location last. When both flags are set, the overlay outline is
        /// drawn second and covers the yellow one.
        /// </summary>
        public override void OnPaint_OverlayBorders(object sender, PaintEventArgs eventArgs)
        {
            Graphics g = eventArgs.Graphics;
            g.ResetTransform();
            g.TranslateTransform(RotationFixPoint.X + Location.X,
                RotationFixPoint.Y + Location.Y);
            g.RotateTransform(RotationAngle);
            g.ScaleTransform(ScaleFactor, ScaleFactor);

            EstwColor overlayColor = OverlayColor;

            if (ShowWeichenlaufkette)
            {
                // eventArgs.Graphics is the same object as g, so the transform just set applies to
                // this call as well.
                PaintOutline(eventArgs.Graphics, EstwColor.YellowColor, 1f);
            }

            if (ShowOverlay)
            {
                PaintOutline(g, overlayColor, 1f);
            }
        }

        /// <summary>
        /// Fills the same tabbed polygon as PaintSelectState, under a freshly built transform, with
        /// one difference: the band's left edge sits at x = -30 instead of -29. It does not touch
        /// the extension paint objects; OnPaint_NoOberleitungGrey updates those during its own
        /// layer pass.
        /// </summary>
        public override void OnPaint_SelectionGrids(object sender,
            PaintEventArgs eventArgs)
        {
            Graphics g = eventArgs.Graphics;
            g.ResetTransform();
            g.TranslateTransform(RotationFixPoint.X + Location.X,
              RotationFixPoint.Y + Location.Y);
            g.RotateTransform(RotationAngle);
            g.ScaleTransform(ScaleFactor, ScaleFactor);

            if (this.ShowSelectState || this.MerkerTextObExist)
            {
                PointF pt12 = new PointF(0, 0);
                PointF pt13 = new PointF(0, 0);
                PointF pt14 = new PointF(0, 0);
                PointF pt15 = new PointF(0, 0);
                PointF pt18 = new PointF(0, 0);
                PointF pt19 = new PointF(0, 0);
                //merker:
                PointF pt20 = new PointF(0, 0);
                PointF pt21 = new PointF(0, 0);

                switch (Mountdirection)
                {
                    case MountDirection.Mount_3linksoben:
                        {
                            pt12 = new PointF(-30f, -8.5f);
                            pt13 = new PointF(-30f, 8.5f);
                            pt14 = new PointF(30f, -8.5f);
                            pt15 = new PointF(30f, 8.5f);
                            //overlay:
                            pt18 = new PointF(-15.5f, -36f);
                            pt19 = new PointF(-32.5f, -36f);
                            //merker:
                            pt20 = new PointF(-12f, -8.5f);
                            pt21 = new PointF(5f, -8.5f);
                        }
                        break;
                    case MountDirection.Mount_3linksunten:
                        {
                            pt12 = new PointF(30f, 8.5f);
                            pt13 = new PointF(30f, -8.5f);
                            pt14 = new PointF(-30f, 8.5f);
                            pt15 = new PointF(-30f, -8.5f);
                            //overlay:
                            pt18 = new PointF(15.5f, 36f);
                            pt19 = new PointF(32.5f, 36f);
                            //merker:
                            pt20 = new PointF(12f, 8.5f);
                            pt21 = new PointF(-5f, 8.5f);
                        }
                        break;
                    case MountDirection.Mount_3rechtsunten:
                        {
                            pt12 = new PointF(-30f, 8.5f);
                            pt13 = new PointF(-30f, -8.5f);
                            pt14 = new PointF(30f, 8.5f);
                            pt15 = new PointF(30f, -8.5f);
                            //overlay:
                            pt18 = new PointF(-15.5f, 36f);
                            pt19 = new PointF(-32.5f, 36f);
                            //merker:
                            pt20 = new PointF(-12f, 8.5f);
                            pt21 = new PointF(5f, 8.5f);
                        }
                        break;
                    case MountDirection.Mount_3rechtsoben:
                        {
                            pt12 = new PointF(30f, -8.5f);
                            pt13 = new PointF(30f, 8.5f);
                            pt14 = new PointF(-30f, -8.5f);
                            pt15 = new PointF(-30f, 8.5f);
                            //overlay:
                            pt18 = new PointF(15.5f, -36f);
                            pt19 = new PointF(32.5f, -36f);
                            //merker:
                            pt20 = new PointF(12f, -8.5f);
                            pt21 = new PointF(-5f, -8.5f);
                        }
                        break;
                }

                // Corner order is the same as in PaintSelectState: top edge, up to the tab, back
                // down, then along the bottom edge.
                PointF[] points = new PointF[8];
                points[0] = pt12;
                points[1] = pt20;
                points[2] = pt19;
                points[3] = pt18;
                points[4] = pt21;
                points[5] = pt14;
                points[6] = pt15;
                points[7] = pt13;

                g.SmoothingMode = SmoothingMode.AntiAlias;
                using (GraphicsPath p1 = new GraphicsPath())
                {
                    p1.AddPolygon(points);
                    if ((SelectStateBrush == SelectStateBrushType.Hatch) && (this.ShowSelectState))
                    {
                        using (HatchBrush ha = new HatchBrush(HatchStyle.Percent50,
                            this.SelectStateColor, this.BackColor))
                        {
                            g.FillPath(ha, p1);
                        }
                    }
                    else
                    {
                        if (this.ShowSelectState)
                        {
                            using (SolidBrush sbrush = new SolidBrush(this.SelectStateColor))
                            {
                                g.FillPath(sbrush, p1);
                            }
                        }
                        else
                        {
                            using (SolidBrush sbrush = new SolidBrush(EstwColor.GrayColor))
                            {
                                g.FillPath(sbrush, p1);
                            }
                        }
                    }
                }
                g.SmoothingMode = SmoothingMode.None;
            }
        }

        /// <summary>
        /// Draws the Text label beside the symbol, with a red background while
        /// ChangePositionProtection is set, and captures the label's hit rectangle when none is
        /// stored. The width comes from measuring the string in SignalFont; the label is
        /// right-aligned on local x = 33 and then shifted per Mountdirection. For angles strictly
        /// between 90 and 270 degrees the label gets its own transform, rotated by RotationAngle -
        /// 180 instead of RotationAngle.
        /// </summary>
        public override void OnPaint_Texts(object sender, PaintEventArgs eventArgs)
        {
            Graphics g = eventArgs.Graphics;
            g.ResetTransform();
            g.TranslateTransform(RotationFixPoint.X + Location.X,
                RotationFixPoint.Y + Location.Y);
            g.RotateTransform(RotationAngle);
            g.ScaleTransform(ScaleFactor, ScaleFactor);

            g.SmoothingMode = SmoothingMode.AntiAlias;

            //text groundrectangle
            Rectangle r;
            //autolabel:
            String text = this.Text;

            // Only Y = 8 and Height = 16 from this table survive, because Width and X are
            // overwritten right after from the measured string; every case shares those two
            // values.
            switch (text.Length)
            {
                case 0:
                    {
                        r = new Rectangle(21, 8, 6, 16);
                        break;
                    }
                case 1:
                    {
                        r = new Rectangle(21, 8, 15, 16);
                        break;
                    }
                case 2:
                    {
                        r = new Rectangle(12, 8, 24, 16);
                        break;
                    }
                case 3:
                    {
                        r = new Rectangle(3, 8, 33, 16);
                        break;
                    }
                case 4:
                    {
                        r = new Rectangle(-7, 8, 43, 16);
                        break;
                    }
                case 5:
                    {
                        r = new Rectangle(-16, 8, 52, 16);
                        break;
                    }
                default:
                    {
                        r = new Rectangle(-25, 8, 61, 16);
                        break;
                    }
            }

            SizeF sizeF = g.MeasureString(text, SignalFont);
            // Example: a measured width of 20.3 gives Width (int)21.8 = 21 and X = 33 - 21 = 12,
            // so before the mounting shift the right edge sits at 33 for any text.
            r.Width = (int)(sizeF.Width + 1.5f);
            r.X = 33 - r.Width;

            // Continuing the example, Mount_3linksoben moves X from 12 to -6 and Y from 8 to 14,
            // leaving the right edge at 15. Mount_3linksunten and Mount_3rechtsunten move the
            // label up to y = -26, and the two linksunten/rechtsoben cases shift X by 16 instead
            // of 18.
            switch (Mountdirection)
            {
                case MountDirection.Mount_3linksoben:
                    {
                        r.X = r.X - 18;
                        r.Y = r.Y + 6;
                    }
                    break;
                case MountDirection.Mount_3linksunten:
                    {
                        r.X = r.X - 16;
                        r.Y = r.Y - 34;

                    }
                    break;
                case MountDirection.Mount_3rechtsunten:
                    {
                        r.X = r.X - 18;
                        r.Y = r.Y - 34;

                    }
                    break;
                case MountDirection.Mount_3rechtsoben:
                    {
                        r.X = r.X - 16;
                        r.Y = r.Y + 6;
                    }
                    break;
                default:
                    break;
            }

          // The label's bottom-right corner is mapped to device coordinates under the current
          // transform; it serves only as the anchor when the label is drawn with the flipped
          // transform.
          Matrix matrix = g.Transform;
          System.Drawing.Point[] points = new System.Drawing.Point[1] { new System.Drawing.Point(r.X + r.Width, r.Y + r.Height) };
          matrix.TransformPoints(points);
          //während des Zeichnens den m_textHitOffsetPoint pflegen
          if (this.TextHitOffsetPoint == Point.Empty) m_textHitOffsetPoint = new Point(r.X, r.Y);
          // Offset and size are each stored only while still empty, and before the flip branch
          // changes r.X. The constructor and the Mountdirection setter clear them, so the first
          // label paint after either records the rectangle for the current text and mounting.
          if(this.TextHitSize == Size.Empty) m_textHitSize = new Size(r.Width, r.Height);

          EstwColor textColor = GetTextColor();

            // A red box behind the label marks ChangePositionProtection; GetTextColor switches the
            // text to white in the same case.
            if (this.ChangePositionProtection)
            {
                using (SolidBrush sbrush = new SolidBrush(EstwColor.RedColor))
                {
                    g.FillRectangle(sbrush, r);
                }
            }

            GraphicsState orig = null;
            // For angles strictly between 90 and 270 the transform is replaced: origin at the
            // anchor, moved by (font size - 1) times ScaleFactor along the rotated axis, rotated
            // by RotationAngle - 180, then scaled. Example at 180 degrees, font size 9, scale 1:
            // sin is 0 and cos is -1, so yOffset = 0 and xOffset = -8, the origin sits 8 pixels
            // above the anchor and the rotation is 0, so the label is drawn unrotated. Exactly 90
            // or 270 degrees keep the normal transform.
            if ((this.RotationAngle > 90) && (this.RotationAngle < 270))
            {
                orig = g.Save();
                g.ResetTransform();

                double angleRad = Math.PI * this.RotationAngle / 180;
                double sinusRat = Math.Sin(angleRad);
                double cosineRat = Math.Cos(angleRad);

                int yOffset = (int)((float)(SignalFont.Size - 1) * sinusRat * this.ScaleFactor);
                int xOffset = (int)((float)(SignalFont.Size - 1) * cosineRat * this.ScaleFactor);

                g.TranslateTransform(points[0].X - yOffset, points[0].Y + xOffset);
                g.RotateTransform((int)(180 - this.RotationAngle) * -1);
                g.ScaleTransform(ScaleFactor, ScaleFactor);
                // r.X = 1 places the text just right of the new origin, while r.Y keeps its
                // mounting value.
                r.X = 1;
            }

            using (SolidBrush fontBrush = new SolidBrush(textColor))
            {
                using (Font font = SignalFont)
                {
                    // Moving the top up by 2 and growing the height by 2 keeps the bottom edge in
                    // place while giving the glyphs two more units of room above.
                    Rectangle r2 = r;
                    r2.Y -= 2;
                    r2.Height += 2;
                    g.DrawString(text, font, fontBrush, r2, StringFormat.GenericDefault);
                }
            }

            // The saved state is restored only when the same angle test saved it above, returning
            // g to the layer transform.
            if ((this.RotationAngle > 90) && (this.RotationAngle < 270))
            {
                if (orig != null)
                {
                    g.Restore(orig);
                }
            }

            // Debug aid: the text hit area is hatched pink and the symbol hit area light green.
            // SymbolHitOffsetPoint and SymbolHitSize are fixed at zero by their overrides in this
            // class, so the green fill covers no area.
            if (ShowHitAreas)
			{
				//hit
				using (HatchBrush hc = new HatchBrush(HatchStyle.Percent50, Color.Pink))
				{
					Rectangle r3 = new Rectangle(this.TextHitOffsetPoint, this.TextHitSize);
					g.FillRectangle(hc, r3);
				}
				using (HatchBrush hc = new HatchBrush(HatchStyle.Percent50, Color.LightGreen))
				{
					Rectangle r3 = new Rectangle(this.SymbolHitOffsetPoint, this.SymbolHitSize);
					g.FillRectangle(hc, r3);
				}
			}
		}

        /// <summary>
        /// Draws nothing itself; it brings both extension paint objects in line with this symbol
        /// before they are drawn. Each gets OberleitungOff from the OB marker, the selection
        /// settings, a strand colour, a pen width, the overlay and Weichenlaufkette flags and its
        /// GFM settings. The strand colour is black during a Solid selection unless a route uses
        /// the symbol, otherwise GetGeraderStrangFarbe for the straight-leg object and
        /// GetSpitzeFarbe for the other.
        /// </summary>
        public override void OnPaint_NoOberleitungGrey(object sender, PaintEventArgs eventArgs)
        {
            if (m_PaintObjectGsVorSchenkelGerade != null)
            {
                m_PaintObjectGsVorSchenkelGerade.OberleitungOff = this.MerkerTextObExist;
                m_PaintObjectGsVorSchenkelGerade.SelectStateBrush = this.SelectStateBrush;
                m_PaintObjectGsVorSchenkelGerade.Selection = this.ShowSelectState;
                m_PaintObjectGsVorSchenkelGerade.BackColor = this.BackColor;
                m_PaintObjectGsVorSchenkelGerade.SelectStateColor = this.SelectStateColor;

                if (ShowSelectState && SelectStateBrush == SelectStateBrushType.Solid && !this.UsedByCompleteRailway && !this.UsedByArrangeRailway)
                {
                    m_PaintObjectGsVorSchenkelGerade.StrangFarbe = EstwColor.BlackColor;
                }
                else
                {
                    EstwColor geradecolor = GetGeraderStrangFarbe();
                    m_PaintObjectGsVorSchenkelGerade.StrangFarbe = geradecolor;
                }

                // Width 5 only while a route uses the symbol and RoadProtection is off;
                // RoadProtection keeps width 3, as in OnPaint_Tracks, where protected parts are
                // drawn as two offset lines.
                int penwidth;
                if ((UsedByCompleteRailway || UsedByArrangeRailway) && !RoadProtection)
                    penwidth = 5;
                else
                    penwidth = 3;

                m_PaintObjectGsVorSchenkelGerade.PenWidth = penwidth;
                m_PaintObjectGsVorSchenkelGerade.RoadProtection = this.RoadProtection;
                m_PaintObjectGsVorSchenkelGerade.ShowOverlay = this.ShowOverlay;
                m_PaintObjectGsVorSchenkelGerade.OverlayColor = this.OverlayColor;
                m_PaintObjectGsVorSchenkelGerade.ShowWeichenlaufkette = this.ShowWeichenlaufkette;
                m_PaintObjectGsVorSchenkelGerade.SupportGfm = this.SupportGfmGsVorSchenkelGerade;
                // ShowGfmSymbol is refreshed only while a provider is set; the cast relies on the
                // provider implementing IGsDataprovider, the only provider type for which the
                // DataProvider setter creates these objects.
                if (DataProvider != null)
                {
                    m_PaintObjectGsVorSchenkelGerade.ShowGfmSymbol = ((IGsDataprovider)DataProvider).ShowGsVorSchenkelGeradeGfmSymbol;
                }
            }
            if (m_PaintObjectGsVorspitze != null)
            {
                m_PaintObjectGsVorspitze.OberleitungOff = this.MerkerTextObExist;
                m_PaintObjectGsVorspitze.SelectStateBrush = this.SelectStateBrush;
                m_PaintObjectGsVorspitze.Selection = this.ShowSelectState;
                m_PaintObjectGsVorspitze.BackColor = this.BackColor;
                m_PaintObjectGsVorspitze.SelectStateColor = this.SelectStateColor;

                if (ShowSelectState && SelectStateBrush == SelectStateBrushType.Solid && !this.UsedByCompleteRailway && !this.UsedByArrangeRailway)
                {
                    m_PaintObjectGsVorspitze.StrangFarbe = EstwColor.BlackColor;
                }
                else
                {
                    EstwColor spitzecolor = GetSpitzeFarbe();
                    m_PaintObjectGsVorspitze.StrangFarbe = spitzecolor;
                }

                //pen width setzen
                int penwidth;
                if ((UsedByCompleteRailway || UsedByArrangeRailway) && !RoadProtection)
                    penwidth = 5;
                else
                    penwidth = 3;

                m_PaintObjectGsVorspitze.PenWidth = penwidth;
                m_PaintObjectGsVorspitze.RoadProtection = this.RoadProtection;
                m_PaintObjectGsVorspitze.ShowOverlay = this.ShowOverlay;
                m_PaintObjectGsVorspitze.OverlayColor = this.OverlayColor;
                m_PaintObjectGsVorspitze.ShowWeichenlaufkette = this.ShowWeichenlaufkette;
                m_PaintObjectGsVorspitze.SupportGfm = this.SupportGfmGsSpitze;
                if (DataProvider != null)
                {
                    m_PaintObjectGsVorspitze.ShowGfmSymbol = ((IGsDataprovider)DataProvider).ShowGsVorspitzeGfmSymbol;
                }
            }
        }

        /// <summary>
        /// Draws the symbol in local coordinates: angled leg hp2-hp1 with its position indicator
        /// hp3-hp2, straight indicator hp8-hp6, locking bar hp4-hp5, end segment hp9-hp10, straight
        /// leg hp6-hp7 and a filled triangle hp11-hp12-hp13. Each part has its own pen, coloured by
        /// one of the Get...Farbe methods and sized by the route and position rules below. At the
        /// end it subscribes to or leaves EventBlink depending on whether the symbol or the locking
        /// bar currently blinks.
        /// </summary>
        public override void OnPaint_Tracks(object sender, PaintEventArgs eventArgs)
        {
            Graphics g = eventArgs.Graphics;
            g.ResetTransform();
            g.TranslateTransform(RotationFixPoint.X + Location.X,
                RotationFixPoint.Y + Location.Y);
            g.RotateTransform(RotationAngle);
            g.ScaleTransform(ScaleFactor, ScaleFactor);

            PointF hp1 = new PointF(0, 0);
            PointF hp2 = new PointF(0, 0);
            PointF hp3 = new PointF(0, 0);
            PointF hp4 = new PointF(0, 0);
            PointF hp5 = new PointF(0, 0);
            PointF hp6 = new PointF(0, 0);
            PointF hp7 = new PointF(0, 0);
            PointF hp8 = new PointF(0, 0);
            PointF hp9 = new PointF(0, 0);
            PointF hp10 = new PointF(0, 0);
            PointF hp11 = new PointF(0, 0);
            PointF hp12 = new PointF(0, 0);
            PointF hp13 = new PointF(0, 0);
            // temp1, temp2, cr1, cr2 and cr3 are 0/1 multipliers for the offset arithmetic of the
            // doubled RoadProtection lines and the GFM ticks. cr1 is 1 only for Mount_3linksoben,
            // temp1 and cr3 for Mount_3linksunten, temp2 only for Mount_3rechtsunten, and temp1
            // and cr2 for Mount_3rechtsoben.
            int temp1 = 0;
            int cr1 = 0;
            int temp2 = 0;
            int cr2 = 0;
            int cr3 = 0;

            // The four cases are mirror images: Mount_3linksunten negates x and y of
            // Mount_3linksoben, Mount_3rechtsunten negates y only and Mount_3rechtsoben negates x
            // only. hp3 sits half a unit from the origin, so the angled indicator starts just
            // beside the straight indicator, which starts at hp8 = (0, 0).
            switch (Mountdirection)
            {
                case MountDirection.Mount_3linksoben:
                    {
                        hp1 = new PointF(-17f, -26f);
                        hp2 = new PointF(-10f, -16f);
                        hp4 = new PointF(3f, 0);
                        hp5 = new PointF(18f, 0);
                        hp6 = new PointF(-18f, 0);
                        hp7 = new PointF(-30f, 0);
                        hp3 = new PointF(.5f, 0);
                        hp8 = new PointF(0, 0);
                        hp9 = new PointF(21f, 0);
                        hp10 = new PointF(30f, 0);
                        hp11 = new PointF(-24f, -36f);
                        hp12 = new PointF(-13f, -31f);
                        hp13 = new PointF(-23f, -24f);
                        cr1 = 1;
                    }
                    break;
                case MountDirection.Mount_3linksunten:
                    {
                        hp1 = new PointF(17f, 26f);
                        hp2 = new PointF(10f, 16f);
                        hp4 = new PointF(-3f, 0);
                        hp5 = new PointF(-18f, 0);
                        hp6 = new PointF(18f, 0);
                        hp7 = new PointF(30f, 0);
                        hp3 = new PointF(-.5f, 0);
                        hp8 = new PointF(0, 0);
                        hp9 = new PointF(-21f, 0);
                        hp10 = new PointF(-30f, 0);
                        hp11 = new PointF(24f, 36f);
                        hp12 = new PointF(13f, 31f);
                        hp13 = new PointF(23f, 24f);
                        temp1 = 1;
                        cr3 = 1;
                    }
                    break;
                case MountDirection.Mount_3rechtsunten:
                    {
                        hp1 = new PointF(-17f, 26f);
                        hp2 = new PointF(-10f, 16f);
                        hp4 = new PointF(3f, 0);
                        hp5 = new PointF(18f, 0);
                        hp6 = new PointF(-18f, 0);
                        hp7 = new PointF(-30f, 0);
                        hp3 = new PointF(.5f, 0);
                        hp8 = new PointF(0, 0);
                        hp9 = new PointF(21f, 0);
                        hp10 = new PointF(30f, 0);
                        hp11 = new PointF(-24f, 36f);
                        hp12 = new PointF(-13f, 31f);
                        hp13 = new PointF(-23f, 24f);
                        temp2 = 1;
                    }
                    break;
                case MountDirection.Mount_3rechtsoben:
                    {
                        hp1 = new PointF(17f, -26f);
                        hp2 = new PointF(10f, -16f);
                        hp4 = new PointF(-3f, 0);
                        hp5 = new PointF(-18f, 0);
                        hp6 = new PointF(18f, 0);
                        hp7 = new PointF(30f, 0);
                        hp3 = new PointF(-.5f, 0);
                        hp8 = new PointF(0, 0);
                        hp9 = new PointF(-21f, 0);
                        hp10 = new PointF(-30f, 0);
                        hp11 = new PointF(24f, -36f);
                        hp12 = new PointF(13f, -31f);
                        hp13 = new PointF(23f, -24f);
                        temp1 = 1;
                        cr2 = 1;
                    }
                    break;
            }

            // All six colours are fetched once before drawing; they depend only on the properties,
            // not on anything drawn here.
            EstwColor ausw_s_farbe = GetAuswurfStellungsmelderFarbe();
            EstwColor ger_s_Farbe = GetGeraderStellungsmelderFarbe();
            EstwColor verschlussfarbe = GetVerschlussmelderFarbe();
            EstwColor ausw_farbe = GetAuswurfStrangFarbe();
            EstwColor ger_farbe = GetGeraderStrangFarbe();
            EstwColor spitze_farbe = GetSpitzeFarbe();

            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (Pen pen = new Pen(spitze_farbe))
            {
                // The end-segment pen is thick for any route unless RoadProtection is set. The leg
                // and indicator pens below add the condition that Switchposition matches their
                // side: GS_abgelegt for the straight side, GS_aufgelegt for the angled side. The
                // locking-bar pen pc is thick for any route, even under RoadProtection.
                if ((UsedByCompleteRailway || UsedByArrangeRailway) && !RoadProtection)
                    pen.Width = 5f;
                else
                    pen.Width = 3f;

                using (Pen pg = new Pen(ger_farbe))
                {
                    if (((UsedByCompleteRailway && Switchposition == Weichenlage.GS_abgelegt) ||
                        (UsedByArrangeRailway && Switchposition == Weichenlage.GS_abgelegt)) &&
                        !RoadProtection)
                        pg.Width = 5f;
                    else
                        pg.Width = 3f;

                    using (Pen ps = new Pen(ausw_farbe))
                    {
                        if (((UsedByCompleteRailway && Switchposition == Weichenlage.GS_aufgelegt) ||
                            (UsedByArrangeRailway && Switchposition == Weichenlage.GS_aufgelegt)) &&
                            !RoadProtection)
                            ps.Width = 5f;
                        else
                            ps.Width = 3f;

                        using (Pen pc = new Pen(verschlussfarbe))
                        {
                            if (UsedByCompleteRailway || UsedByArrangeRailway)
                                pc.Width = 5f;
                            else
                                pc.Width = 3f;

                            using (Pen pa = new Pen(ausw_s_farbe))
                            {
                                if (((UsedByCompleteRailway && Switchposition == Weichenlage.GS_aufgelegt) ||
                                (UsedByArrangeRailway && Switchposition == Weichenlage.GS_aufgelegt)) &&
                                !RoadProtection)
                                    pa.Width = 5f;
                                else
                                    pa.Width = 3f;
                                pa.EndCap = LineCap.Square;

                                using (Pen ps2 = new Pen(ger_s_Farbe))
                                {
                                    if (((UsedByCompleteRailway && Switchposition == Weichenlage.GS_abgelegt) ||
                                    (UsedByArrangeRailway && Switchposition == Weichenlage.GS_abgelegt)) &&
                                    !RoadProtection)
                                        ps2.Width = 5f;
                                    else
                                        ps2.Width = 3f;

                                    ps2.EndCap = LineCap.Square;
                                    // Angled indicator, shown in GS_aufgelegt and also during a
                                    // Solid selection, when every indicator is drawn and
                                    // GetAuswurfStellungsmelderFarbe makes it black. Under
                                    // RoadProtection it becomes two lines, one on each side of the
                                    // centre line. The links mounts slope one way and the rechts
                                    // mounts the other, so the y offsets at hp3 change sign
                                    // between the two groups.
                                    if ((Switchposition == Weichenlage.GS_aufgelegt) || (ShowSelectState && SelectStateBrush == SelectStateBrushType.Solid))
                                    {
                                        // With Weichenueberwachung the indicator is drawn
                                        // steadily; without it, only while m_bBlinkState is true,
                                        // which makes it blink once the EventBlink subscription at
                                        // the end of this method is active.
                                        if (Weichenueberwachung)
                                        {
                                            //überwacht (nur bei Besetzung blinken)
                                            if (!RoadProtection || (ShowSelectState && SelectStateBrush == SelectStateBrushType.Solid))
                                            {
                                                g.DrawLine(pa, hp3, hp2);
                                            }
                                            else
                                            {
                                                if (Mountdirection == MountDirection.Mount_3linksoben || Mountdirection == MountDirection.Mount_3linksunten)
                                                {
                                                    g.DrawLine(pa, new PointF(hp3.X - 2, hp3.Y + 4), new PointF(hp2.X - 4, hp2.Y));
                                                    g.DrawLine(pa, new PointF(hp3.X + 2, hp3.Y - 4), new PointF(hp2.X + 4, hp2.Y));
                                                }
                                                else
                                                {
                                                    g.DrawLine(pa, new PointF(hp3.X - 2, hp3.Y - 4), new PointF(hp2.X - 4, hp2.Y));
                                                    g.DrawLine(pa, new PointF(hp3.X + 2, hp3.Y + 4), new PointF(hp2.X + 4, hp2.Y));
                                                }
                                            }
                                        }
                                        else
                                        {
                                            //nicht überwacht, Ausleuchtung blinkend
                                            if (m_bBlinkState)
                                            {
                                                if (!RoadProtection || (ShowSelectState && SelectStateBrush == SelectStateBrushType.Solid))
                                                {
                                                    g.DrawLine(pa, hp3, hp2);
                                                }
                                                else
                                                {
                                                    if (Mountdirection == MountDirection.Mount_3linksoben || Mountdirection == MountDirection.Mount_3linksunten)
                                                    {
                                                        g.DrawLine(pa, new PointF(hp3.X - 2, hp3.Y + 4), new PointF(hp2.X - 4, hp2.Y));
                                                        g.DrawLine(pa, new PointF(hp3.X + 2, hp3.Y - 4), new PointF(hp2.X + 4, hp2.Y));
                                                    }
                                                    else
                                                    {
                                                        g.DrawLine(pa, new PointF(hp3.X - 2, hp3.Y - 4), new PointF(hp2.X - 4, hp2.Y));
                                                        g.DrawLine(pa, new PointF(hp3.X + 2, hp3.Y + 4), new PointF(hp2.X + 4, hp2.Y));
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    // This is the straight-leg indicator for
                                    // GS_abgelegt. It follows the same monitoring and
                                    // blinking rules as above.
                                    if ((Switchposition == Weichenlage.GS_abgelegt) || (ShowSelectState && SelectStateBrush == SelectStateBrushType.Solid))
                                    {
                                        if (Weichenueberwachung)
                                        {
                                            //überwacht (nur bei Besetzung blinken)
                                            if (!RoadProtection || (ShowSelectState && SelectStateBrush == SelectStateBrushType.Solid))
                                            {
                                                g.DrawLine(ps2, hp8, hp6);
                                            }
                                            else
                                            {
                                                g.DrawLine(ps2, new PointF(hp8.X, hp8.Y + 4), new PointF(hp6.X, hp6.Y + 4));
                                                g.DrawLine(ps2, new PointF(hp8.X, hp8.Y - 4), new PointF(hp6.X, hp6.Y - 4));
                                            }
                                        }
                                        else
                                        {
                                            //nicht überwacht, Ausleuchtung blinkend
                                            if (m_bBlinkState)
                                            {
                                                if (!RoadProtection || (ShowSelectState && SelectStateBrush == SelectStateBrushType.Solid))
                                                {
                                                    g.DrawLine(ps2, hp8, hp6);
                                                }
                                                else
                                                {
                                                    g.DrawLine(ps2, new PointF(hp8.X, hp8.Y + 4), new PointF(hp6.X, hp6.Y + 4));
                                                    g.DrawLine(ps2, new PointF(hp8.X, hp8.Y - 4), new PointF(hp6.X, hp6.Y - 4));
                                                }
                                            }
                                        }
                                    }

                                    // In position undef both indicators blink together,
                                    // whatever the monitoring state, because neither end position
                                    // applies.
                                    if ((Switchposition == Weichenlage.undef) || (ShowSelectState && SelectStateBrush == SelectStateBrushType.Solid))
                                    {
                                        // A Solid selection also enters this block, so in the lit
                                        // phase both indicators are drawn again as single lines
                                        // over what the blocks above drew.
                                        if (m_bBlinkState)
                                        {
                                            g.DrawLine(pa, hp3, hp2);
                                            g.DrawLine(ps2, hp8, hp6);
                                        }
                                    }
                                    // The locking bar is hidden in the dark phase only while
                                    // ChangePositionRequest is set; that setter also sets
                                    // m_bVerschlussBlinking, which keeps the blink subscription
                                    // alive.
                                    if (((this.ChangePositionRequest) && (m_bBlinkState)) || (!this.ChangePositionRequest))
                                    {
                                        g.DrawLine(pc, hp4, hp5);
                                    }

                                    pen.EndCap = LineCap.Square;
                                    // The end segment hp9-hp10 is drawn in the pen colour, or
                                    // white and dashed when SupportGfmGsSpitze is off; colour and
                                    // dash style are restored right after, so the tick below uses
                                    // the original colour.
                                    if (!RoadProtection)
                                    {
                                        Color temp = pen.Color;
                                        if (!SupportGfmGsSpitze)
                                        {
                                            pen.Color = EstwColor.WhiteColor;
                                            pen.DashStyle = DashStyle.Dash;
                                        }
                                        g.DrawLine(pen, hp9, hp10);
                                        pen.Color = temp;
                                        pen.DashStyle = DashStyle.Solid;
                                        if (DataProvider is IGsDataprovider)
                                        {
                                            float penwidth = pen.Width;
                                            IGsDataprovider dp = (IGsDataprovider)DataProvider;
                                            // The tick is drawn only when the provider's
                                            // GsVorspitze list is null. Its x is hp10.X - 2 + 4 *
                                            // temp1: 28 for Mount_3linksoben (hp10.X = 30) and -28
                                            // for Mount_3rechtsoben (hp10.X = -30, temp1 = 1), so
                                            // it sits 2 units inside the end in both cases. It
                                            // runs from y + 1.5 to y - 8 at width 3, after which
                                            // the pen gets its earlier width back.
                                            if (dp.GsVorspitze == null && SupportGfmGsSpitze && ((IGsDataprovider)DataProvider).ShowGsVorspitzeGfmSymbol)
                                            {
                                                pen.Width = 3;
                                                g.DrawLine(pen, new PointF(hp10.X - 2 + (temp1 * 4),
                                                    hp10.Y + 1.5f), new PointF(hp10.X - 2 + (temp1 * 4),
                                                    hp10.Y + 2.0f - 10));
                                                pen.Width = penwidth;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Under RoadProtection the end segment is doubled at y ±
                                        // 4, and the tick below moves 4 units toward negative y to
                                        // match.
                                        Color temp = pen.Color;
                                        if (!SupportGfmGsSpitze)
                                        {
                                            pen.Color = EstwColor.WhiteColor;
                                            pen.DashStyle = DashStyle.Dash;
                                        }
                                        g.DrawLine(pen, new PointF(hp9.X, hp9.Y + 4), new PointF(hp10.X, hp10.Y + 4));
                                        g.DrawLine(pen, new PointF(hp9.X, hp9.Y - 4), new PointF(hp10.X, hp10.Y - 4));
                                        pen.Color = temp;
                                        pen.DashStyle = DashStyle.Solid;
                                        if (DataProvider is IGsDataprovider)
                                        {
                                            float penwidth = pen.Width;
                                            IGsDataprovider dp = (IGsDataprovider)DataProvider;
                                            if (dp.GsVorspitze == null && SupportGfmGsSpitze && ((IGsDataprovider)DataProvider).ShowGsVorspitzeGfmSymbol)
                                            {
                                                pen.Width = 3;
                                                g.DrawLine(pen, new PointF(hp10.X - 2 + (temp1 * 4),
                                                    hp10.Y + 1.5f - 4), new PointF(hp10.X - 2 + (temp1 * 4),
                                                    hp10.Y + 2.0f - 4 - 10));
                                                pen.Width = penwidth;
                                            }
                                        }
                                    }
                                    pg.EndCap = LineCap.Square;
                                    ps.EndCap = LineCap.Square;

                                    // Without RoadProtection the angled leg hp2-hp1 is a single
                                    // line in the GetAuswurfStrangFarbe colour.
                                    if (!RoadProtection)
                                    {
                                        g.DrawLine(ps, hp2, hp1);

                                        // The triangle is filled white, or black during a Solid
                                        // selection; FillPath closes the three-point open figure
                                        // itself.
                                        using (GraphicsPath p1 = new GraphicsPath())
                                        {
                                            EstwColor tc = EstwColor.WhiteColor;
                                            if (ShowSelectState && SelectStateBrush == SelectStateBrushType.Solid)
                                            {
                                                tc = EstwColor.BlackColor;
                                            }
                                            using (SolidBrush fontBrush = new SolidBrush(tc))
                                            {
                                                PointF[] points = new PointF[3];
                                                points[0] = hp11;
                                                points[1] = hp12;
                                                points[2] = hp13;
                                                p1.AddLines(points);
                                                g.FillPath(fontBrush, p1);
                                            }
                                        }
                                        // The straight leg follows the same white-and-dashed rule
                                        // as the end segment, keyed on
                                        // SupportGfmGsVorSchenkelGerade, with colour and dash
                                        // restored afterwards.
                                        Color temp = pg.Color;
                                        if (!SupportGfmGsVorSchenkelGerade)
                                        {
                                            pg.Color = EstwColor.WhiteColor;
                                            pg.DashStyle = DashStyle.Dash;
                                        }
                                        g.DrawLine(pg, hp6, hp7);
                                        pg.Color = temp;
                                        pg.DashStyle = DashStyle.Solid;
                                        if (DataProvider is IGsDataprovider)
                                        {
                                            float penwidth = pg.Width;
                                            IGsDataprovider dp = (IGsDataprovider)DataProvider;
                                            // Straight-leg tick, drawn only when the provider's
                                            // GsVorSchenkelGerade list is null. Its x is hp7.X + 1
                                            // - 3 * temp1: -29 for Mount_3linksoben (hp7.X = -30)
                                            // and 28 for Mount_3rechtsoben (hp7.X = 30, temp1 =
                                            // 1).
                                            if (dp.GsVorSchenkelGerade == null && SupportGfmGsVorSchenkelGerade && ((IGsDataprovider)DataProvider).ShowGsVorSchenkelGeradeGfmSymbol)
                                            {
                                                pg.Width = 3;
                                                g.DrawLine(pg, new PointF(hp7.X + 1 - (temp1 * 3), hp7.Y + 1.5f), new PointF(hp7.X + 1 - (temp1 * 3),
                                                    hp7.Y + 2.0f - 10));
                                                pg.Width = penwidth;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Under RoadProtection the angled leg is two lines, and
                                        // the flags move their far ends. For Mount_3linksoben (cr1
                                        // = 1) the first line runs from (-14, -16) to (-21, -26)
                                        // and the second from (-6, -16) to (-17 + 4 - 3, -26 - 4)
                                        // = (-16, -30).
                                        g.DrawLine(ps, new PointF(hp2.X - 4, hp2.Y), new PointF(hp1.X - 4 + (cr2 * 3) + (cr3 * 3), hp1.Y - (cr2 * 4) + (cr3 * 4)));
                                        g.DrawLine(ps, new PointF(hp2.X + 4, hp2.Y), new PointF(hp1.X + 4 - (cr1 * 3) - (temp2 * 3), hp1.Y - (cr1 * 4) + (temp2 * 4)));
                                        using (GraphicsPath p1 = new GraphicsPath())
                                        {
                                            EstwColor tc = EstwColor.WhiteColor;
                                            if (ShowSelectState && SelectStateBrush == SelectStateBrushType.Solid)
                                            {
                                                tc = EstwColor.BlackColor;
                                            }
                                            using (SolidBrush fontBrush = new SolidBrush(tc))
                                            {
                                                PointF[] points = new PointF[3];
                                                points[0] = hp11;
                                                points[1] = hp12;
                                                points[2] = hp13;
                                                p1.AddLines(points);
                                                g.FillPath(fontBrush, p1);
                                            }
                                        }
                                        Color temp = pg.Color;
                                        if (!SupportGfmGsVorSchenkelGerade)
                                        {
                                            pg.Color = EstwColor.WhiteColor;
                                            pg.DashStyle = DashStyle.Dash;
                                        }
                                        // Under RoadProtection the straight leg is doubled at y ±
                                        // 4, and its tick below is moved 4 units toward negative
                                        // y.
                                        g.DrawLine(pg, new PointF(hp6.X, hp6.Y - 4), new PointF(hp7.X, hp7.Y - 4));
                                        g.DrawLine(pg, new PointF(hp6.X, hp6.Y + 4), new PointF(hp7.X, hp7.Y + 4));
                                        pg.Color = temp;
                                        pg.DashStyle = DashStyle.Solid;
                                        if (DataProvider is IGsDataprovider)
                                        {
                                            float penwidth = pg.Width;
                                            IGsDataprovider dp = (IGsDataprovider)DataProvider;
                                            if (dp.GsVorSchenkelGerade == null && SupportGfmGsVorSchenkelGerade && ((IGsDataprovider)DataProvider).ShowGsVorSchenkelGeradeGfmSymbol)
                                            {
                                                pg.Width = 3;
                                                g.DrawLine(pg, new PointF(hp7.X + 1 - (temp1 * 3), hp7.Y + 1.5f - 4), new PointF(hp7.X + 1 - (temp1 * 3), hp7.Y + 2.0f - 4 - 10));
                                                pg.Width = penwidth;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // The subscription follows the flags at paint time: the handler is created and added
            // once, and removed when neither flag is set. A flag change therefore takes effect on
            // the next paint, which the setters request through Invalidate.
            g.SmoothingMode = SmoothingMode.None;
            if (m_bSymbolBlinking || m_bVerschlussBlinking)
            {
                if (m_BlinkEventHandler == null)
                {
                    m_BlinkEventHandler = new BlinkEventHandler(Gleissperrengruppe_EventBlink);
                    EventBlink += m_BlinkEventHandler;
                }
            }
            else
            {
                if (m_BlinkEventHandler != null)
                {
                    EventBlink -= m_BlinkEventHandler;
                    m_BlinkEventHandler = null;
                }
            }
        }

        #endregion IUiBase

        #region private event handler

        /// <summary>
        /// Draws the yellow Weichenlaufkette outline and the Text label with whatever transform
        /// e.Graphics already carries, and manages the EventBlink subscription and hit-area display
        /// like the layer callbacks do. Unlike OnPaint_Texts it takes the label width straight from
        /// the length table instead of measuring the string, so the box is not right-aligned on the
        /// measured text.
        /// </summary>
        private void Gleissperrengruppe_EventPaintObject(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            if (ShowWeichenlaufkette)
            {
                PaintOutline(e.Graphics, EstwColor.YellowColor, 1f);
            }
            Rectangle r;
            //autolabel:
            String text = this.Text;

            // Each non-empty length puts the right edge at x = 36 (21 + 15, 12 + 24, ..., -25 +
            // 61), with longer texts reaching further left; empty text gets a 6-unit box ending at
            // 27. Example: three characters give (3, 8, 33, 16), which Mount_3linksoben shifts to
            // (-15, 14, 33, 16). Six or more characters share the widest box.
            switch (text.Length)
            {
                case 0:
                    {
                        r = new Rectangle(21, 8, 6, 16);
                        break;
                    }
                case 1:
                    {
                        r = new Rectangle(21, 8, 15, 16);
                        break;
                    }
                case 2:
                    {
                        r = new Rectangle(12, 8, 24, 16);
                        break;
                    }
                case 3:
                    {
                        r = new Rectangle(3, 8, 33, 16);
                        break;
                    }
                case 4:
                    {
                        r = new Rectangle(-7, 8, 43, 16);
                        break;
                    }
                case 5:
                    {
                        r = new Rectangle(-16, 8, 52, 16);
                        break;
                    }
                default:
                    {
                        r = new Rectangle(-25, 8, 61, 16);
                        break;
                    }
            }

            switch (Mountdirection)
            {
                case MountDirection.Mount_3linksoben:
                    {
                        r.X = r.X - 18;
                        r.Y = r.Y + 6;
                    }
                    break;
                case MountDirection.Mount_3linksunten:
                    {
                        r.X = r.X - 16;
                        r.Y = r.Y - 34;

                    }
                    break;
                case MountDirection.Mount_3rechtsunten:
                    {
                        r.X = r.X - 18;
                        r.Y = r.Y - 34;

                    }
                    break;
                case MountDirection.Mount_3rechtsoben:
                    {
                        r.X = r.X - 16;
                        r.Y = r.Y + 6;
                    }
                    break;
                default:
                    break;
            }

            // The bottom-right corner is mapped through the current transform only to anchor the
            // flipped label.
            Matrix m = g.Transform;
            System.Drawing.Point[] points = new System.Drawing.Point[1] { new System.Drawing.Point(r.X + r.Width, r.Y + r.Height) };
            m.TransformPoints(points);
            //während des Zeichnens den m_textHitOffsetPoint pflegen
            if (this.TextHitOffsetPoint == Point.Empty) m_textHitOffsetPoint = new Point(r.X, r.Y);
            // As in OnPaint_Texts, the hit area is recorded only while empty, and before the flip
            // branch resets r.X.
            if (this.TextHitSize == Size.Empty) m_textHitSize = new Size(r.Width, r.Height);

            EstwColor textColor = GetTextColor();

            if (this.ChangePositionProtection)
            {
                using (SolidBrush sbrush = new SolidBrush(EstwColor.RedColor))
                {
                    g.FillRectangle(sbrush, r);
                }
            }

            GraphicsState orig = null;
            // Same flip as in OnPaint_Texts: strictly between 90 and 270 degrees the label is
            // rotated by RotationAngle - 180 around an origin offset from the anchor by the scaled
            // font size.
            if ((this.RotationAngle > 90) && (this.RotationAngle < 270))
            {
                orig = g.Save();
                g.ResetTransform();

                double angleRad = Math.PI * this.RotationAngle / 180;
                double sinusRat = Math.Sin(angleRad);
                double cosineRat = Math.Cos(angleRad);

                int yOffset = (int)((float)(SignalFont.Size - 1) * sinusRat * this.ScaleFactor);
                int xOffset = (int)((float)(SignalFont.Size - 1) * cosineRat * this.ScaleFactor);

                g.TranslateTransform(points[0].X - yOffset, points[0].Y + xOffset);
                g.RotateTransform((int)(180 - this.RotationAngle) * -1);
                g.ScaleTransform(ScaleFactor, ScaleFactor);
                r.X = 1;
            }

            using (SolidBrush fontBrush = new SolidBrush(textColor))
            {
                using (Font font = SignalFont)
                {
                    // The top moves up 2 while the bottom edge stays, giving the glyphs two more
                    // units of room above.
                    Rectangle r2 = r;
                    r2.Y -= 2;
                    r2.Height += 2;
                    g.DrawString(text, font, fontBrush, r2, StringFormat.GenericDefault);
                }
            }

            if ((this.RotationAngle > 90) && (this.RotationAngle < 270))
            {
                if (orig != null)
                {
                    g.Restore(orig);
                }
            }

            // Same subscription rule as at the end of OnPaint_Tracks, so whichever of the two runs
            // first brings the handler in line with the flags.
            if (m_bSymbolBlinking || m_bVerschlussBlinking)
            {
                if (m_BlinkEventHandler == null)
                {
                    m_BlinkEventHandler = new BlinkEventHandler(Gleissperrengruppe_EventBlink);
                    EventBlink += m_BlinkEventHandler;
                }
            }
            else
            {
                if (m_BlinkEventHandler != null)
                {
                    EventBlink -= m_BlinkEventHandler;
                    m_BlinkEventHandler = null;
                }
            }
            if (ShowHitAreas)
            {
                //hit
                using (HatchBrush hc = new HatchBrush(HatchStyle.Percent50, Color.Pink))
                {
                    Rectangle r3 = new Rectangle(this.TextHitOffsetPoint, this.TextHitSize);
                    g.FillRectangle(hc, r3);
                }
                using (HatchBrush hc = new HatchBrush(HatchStyle.Percent50, Color.LightGreen))
                {
                    Rectangle r3 = new Rectangle(this.SymbolHitOffsetPoint, this.SymbolHitSize);
                    g.FillRectangle(hc, r3);
                }
            }
        }

        /// <summary>
        /// Colour of the end segment and its extension, by priority: occupied red, then
        /// UsedByCompleteRailway, then UsedByArrangeRailway, otherwise yellow. It never returns
        /// white and ignores Switchposition, so this part is lit in every position.
        /// </summary>
        private EstwColor GetSpitzeFarbe()
        {
                if (OccupyStatus)
                {
                    return EstwColor.RedColor;
                }
                else
                {
                    if (UsedByCompleteRailway)
                    {
                        return EstwColor.CompleteRailway;
                    }
                    else
                    {
                        if (UsedByArrangeRailway)
                        {
                            return EstwColor.ArrangeRailway;
                        }
                        else
                        {
                            return EstwColor.YellowColor;
                        }
                    }
                }
        }

        /// <summary>
        /// The straight leg is coloured only in position GS_abgelegt, with the same
        /// priority as the point. In any other position it is white.
        /// </summary>
        private EstwColor GetGeraderStrangFarbe()
        {
            // Example: an occupied element in GS_aufgelegt falls through every branch and gets
            // white, so occupancy shows on the straight leg only in GS_abgelegt.
            if (OccupyStatus && Switchposition == Weichenlage.GS_abgelegt)
            {
                return EstwColor.RedColor;
            }
            else if (UsedByCompleteRailway && Switchposition == Weichenlage.GS_abgelegt)
            {
                return EstwColor.CompleteRailway;
            }
            else if (UsedByArrangeRailway && Switchposition == Weichenlage.GS_abgelegt)
            {
                return EstwColor.ArrangeRailway;
            }
            else if (Switchposition == Weichenlage.GS_abgelegt)
            {
                return EstwColor.YellowColor;
            }
            else
            {
                //verschlusszustand durch andere fs ist nicht zuordenbar
                return EstwColor.WhiteColor;
            }
        }

        /// <summary>
        /// Angled-leg colour, the mirror of GetGeraderStrangFarbe for GS_aufgelegt: occupied red,
        /// then the route colours, then yellow, each only in GS_aufgelegt. It is white in any other
        /// position, including undef, and whenever both GFM support flags are off.
        /// </summary>
        private EstwColor GetAuswurfStrangFarbe()
        {
            if ((!SupportGfmGsVorSchenkelGerade) && (!SupportGfmGsSpitze))
                return EstwColor.WhiteColor;

            if (OccupyStatus && Switchposition == Weichenlage.GS_aufgelegt)
            {
                return EstwColor.RedColor;
            }
            else if (UsedByCompleteRailway && Switchposition == Weichenlage.GS_aufgelegt)
            {
                return EstwColor.CompleteRailway;
            }
            else if (UsedByArrangeRailway && Switchposition == Weichenlage.GS_aufgelegt)
            {
                return EstwColor.ArrangeRailway;
            }
            else if (Switchposition == Weichenlage.GS_aufgelegt)
            {
                return EstwColor.YellowColor;
            }
            else
            {
                return EstwColor.WhiteColor;
            }
        }

        /// <summary>
        /// Locking-bar colour. A Solid selection makes it black unless a route uses the element;
        /// otherwise occupancy gives red and DeliversFlankprotection gives the CompleteRailway
        /// colour, even without Verschluss. Verschluss shows only together with a route flag, in
        /// that route's colour. Example: Verschluss with neither route flag set gives white.
        /// </summary>
        private EstwColor GetVerschlussmelderFarbe()
        {
                if (this.ShowSelectState && this.SelectStateBrush == SelectStateBrushType.Solid && !this.UsedByArrangeRailway && !this.UsedByCompleteRailway)
                {
                    return EstwColor.BlackColor;
                }

                if (OccupyStatus)
                {
                    return EstwColor.RedColor;
                }
                else
                {
                    if (this.DeliversFlankprotection)
                    {
                        return EstwColor.CompleteRailway;
                    }
                    else
                    {
                        if ((Verschluss) && UsedByCompleteRailway)
                        {
                            return EstwColor.CompleteRailway;
                        }
                        else
                        {
                            if ((Verschluss) && UsedByArrangeRailway)
                            {
                                return EstwColor.ArrangeRailway;
                            }
                            else
                            {
                                return EstwColor.WhiteColor;
                            }
                        }
                    }
                }
        }

        /// <summary>
        /// This is the straight-side indicator colour. Selection beats everything, including the
        /// case of no detection. Position undef shows yellow even while a route uses the lock.
        /// </summary>
        private EstwColor GetGeraderStellungsmelderFarbe()
        {
            // Example: with both GFM support flags off an occupied element still shows white here,
            // because that check precedes OccupyStatus, while a Solid selection still yields
            // black. In GS_aufgelegt the result is white whatever the route flags.
            if (this.ShowSelectState && this.SelectStateBrush == SelectStateBrushType.Solid)
            {
                return EstwColor.BlackColor;
            }

            if ((!SupportGfmGsVorSchenkelGerade) && (!SupportGfmGsSpitze))
            {
                return EstwColor.WhiteColor;
            }
            if (OccupyStatus)
                return EstwColor.RedColor;
            else
            {
                if (Switchposition == Weichenlage.GS_abgelegt)
                {
                    if (UsedByCompleteRailway)
                    {
                        return EstwColor.CompleteRailway;
                    }
                    else if (UsedByArrangeRailway)
                    {
                        return EstwColor.ArrangeRailway;
                    }
                    else
                    {
                        return EstwColor.YellowColor;
                    }
                } //Ende if (Switchposition...)
                else if (Switchposition == Weichenlage.undef)
                {
                    return EstwColor.YellowColor;
                }
                else
                {
                    return EstwColor.WhiteColor;
                }
            }
        }

        /// <summary>
        /// Angled-side indicator colour, the mirror of GetGeraderStellungsmelderFarbe: black on
        /// Solid selection, white when both GFM flags are off, red when occupied. Otherwise the
        /// route colours or yellow in GS_aufgelegt, yellow in undef, and white in GS_abgelegt
        /// through the final return.
        /// </summary>
        private EstwColor GetAuswurfStellungsmelderFarbe()
        {
            if (this.ShowSelectState && this.SelectStateBrush == SelectStateBrushType.Solid)
            {
                return EstwColor.BlackColor;
            }
            if ((!SupportGfmGsVorSchenkelGerade) && (!SupportGfmGsSpitze))
                return EstwColor.WhiteColor;
            if (OccupyStatus)
            {
                return EstwColor.RedColor;
            }
            else
            {
                if (Switchposition == Weichenlage.GS_aufgelegt)
                {
                    if (UsedByCompleteRailway)
                    {
                        return EstwColor.CompleteRailway;
                    }
                    else if (UsedByArrangeRailway)
                    {
                        return EstwColor.ArrangeRailway;
                    }
                    else
                    {
                        return EstwColor.YellowColor;
                    }
                } //Ende if (Switchposition...)
                else if (Switchposition == Weichenlage.undef)
                {
                    return EstwColor.YellowColor;
                }
            }
            return EstwColor.WhiteColor;
        }

        /// <summary>
        /// Stores the phase sent with the event and repaints this control, so the parts gated by
        /// m_bBlinkState appear or vanish on each tick.
        /// </summary>
        private void Gleissperrengruppe_EventBlink(object sender, BlinkEventArgs e)
        {
            m_bBlinkState = e.BlinkStateOn;
            Invalidate();
        }

        #endregion private event handler

        #region private CONSTANTS

        #endregion private CONSTANTS

        #region private members

        /// <summary>
        /// White text on the red ChangePositionProtection background, yellow otherwise.
        /// </summary>
        private EstwColor GetTextColor()
        {
                if (this.ChangePositionProtection)
                    return EstwColor.WhiteColor;
                else
                    return EstwColor.YellowColor;
        }

        /// <summary>
        /// Maps a local point through RotationFixPoint, RotationAngle and ScaleFactor, without
        /// Location, then subtracts 100 from both axes; the DataProvider setter adds Location plus
        /// 100 back. Example: fix point (40, 40), angle 0, scale 1 and point (30, 0) give (70, 40),
        /// returned as (-30, -60); with Location (200, 100) the setter produces (270, 140). A
        /// Graphics is created on this control only to build the matrix.
        /// </summary>
        private PointF GetRotatedPoint(PointF point)
        {
            using (Graphics g = this.CreateGraphics())
            {
                g.ResetTransform();
                g.TranslateTransform(RotationFixPoint.X, RotationFixPoint.Y);
                g.RotateTransform(RotationAngle);
                g.ScaleTransform(ScaleFactor, ScaleFactor);

                Matrix matrix = g.Transform;
                PointF[] points = new PointF[1] { point };

                matrix.TransformPoints(points);

                points[0].X -= 100;
                points[0].Y -= 100;
                return points[0];
            }
        }

        #endregion private members

        #region public properties

        #region UiBase
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public override ESTW.ClientServerInterfaces.ESTWStellwerk.IDataProvider DataProvider
        {
            get
            {
                return base.DataProvider;
            }
            // Stores the provider in the base class, takes any existing extension paint objects
            // off the layer control and, for an IGsDataprovider, builds new ones from its
            // GsVorspitze and GsVorSchenkelGerade lists. Each path starts at the matching
            // connection point in layer coordinates and continues with the provider's points. The
            // GFM support flags are then copied from the provider, and monitoring is re-applied.
            set
            {
                {
                    base.DataProvider = value;
                    //weichenspitze
                    if ((m_PaintObjectGsVorspitze != null) && (Layercontrol != null))
                    {
                        // Removing the old objects first keeps earlier paths from staying
                        // registered once a new provider is assigned.
                        Layercontrol.RemovePaintObject(m_PaintObjectGsVorspitze);
                    }
                    if ((m_PaintObjectGsVorSchenkelGerade != null) && (Layercontrol != null))
                    {
                        Layercontrol.RemovePaintObject(m_PaintObjectGsVorSchenkelGerade);
                    }
                    if (DataProvider is IGsDataprovider)
                    {
                        IGsDataprovider dp = (IGsDataprovider)DataProvider;
                        if ((dp.GsVorspitze != null) && (dp.GsVorspitze.Length != 0))
                        {
                            m_PaintObjectGsVorspitze = LayerControl.CreatePaintObject
                                (this, this.Name + "GsVorspitze");

                            // One slot more than the provider's list: slot 0 holds the connection
                            // point, the rest hold the provider points copied unchanged, so the
                            // path starts at the symbol.
                            PointF[] p = new PointF[dp.GsVorspitze.Length + 1];

                            p[0] = GetRotatedPoint(this.GsSpitzePoint);
                            // Adds Location and undoes the 100-unit shift from GetRotatedPoint, so
                            // the start point lands in the same coordinates as the provider's
                            // points.
                            p[0].X = p[0].X + Location.X + 100;
                            p[0].Y = p[0].Y + Location.Y + 100;
                            for (int i = 0; i < dp.GsVorspitze.Length; i++)
                            {
                                p[i + 1] = dp.GsVorspitze[i];
                            }

                            m_PaintObjectGsVorspitze.AddGraphicPath(p);
                            if (Layercontrol != null)
                                Layercontrol.AddPaintObject(m_PaintObjectGsVorspitze);
                        }
                        if ((dp.GsVorSchenkelGerade != null) && (dp.GsVorSchenkelGerade.Length != 0))
                        {
                            m_PaintObjectGsVorSchenkelGerade = LayerControl.CreatePaintObject
                                (this, this.Name + "GsVorSchenkelGerade");

                            PointF[] p = new PointF[dp.GsVorSchenkelGerade.Length + 1];

                            p[0] = GetRotatedPoint(this.GsSchenkelGeradePoint);
                            p[0].X = p[0].X + Location.X + 100;
                            p[0].Y = p[0].Y + Location.Y + 100;
                            for (int i = 0; i < dp.GsVorSchenkelGerade.Length; i++)
                            {
                                p[i + 1] = dp.GsVorSchenkelGerade[i];
                            }

                            m_PaintObjectGsVorSchenkelGerade.AddGraphicPath(p);
                            if (Layercontrol != null)
                                Layercontrol.AddPaintObject(m_PaintObjectGsVorSchenkelGerade);
                        }

                        // Copied through the property setters, which repaint this control and the
                        // layer control when a value changes.
                        this.SupportGfmGsSpitze = dp.SupportGfmGsSpitze;
                        this.SupportGfmGsVorSchenkelGerade = dp.SupportGfmGsVorSchenkelGerade;
                    }
                    // Assigning the property to itself re-runs its setter, which recomputes
                    // m_bSymbolBlinking and resets m_bBlinkState from the current Switchposition
                    // without changing the monitoring flag.
                    this.Weichenueberwachung = this.Weichenueberwachung;
                }
            }
        }


        #endregion UiBase

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsableAttribute(false)]
        [Browsable(false)]
        public PointF GsSpitzePoint
        {
            // Local connection point at the end-segment side: x = 30 where hp10 is at +30
            // (Mount_3linksoben, Mount_3rechtsunten), otherwise x = -29 on the opposite side.
            get
            {
                switch (Mountdirection)
                {
                    case MountDirection.Mount_3linksoben:
                    case MountDirection.Mount_3rechtsunten:
                        {
                            return new PointF(30f, 0);
                        }
                    default:
                        {
                            return new PointF(-29f, 0);
                        }
                }

            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [ReadOnly(true)]
        [ESTWBrowsableAttribute(false)]
        public override PointF[] ConnectionPoints
        {
            // Always two points, end-segment side first and straight-leg side second; both are
            // local, untransformed coordinates.
            get
            {
                return new PointF[2] { this.GsSpitzePoint, this.GsSchenkelGeradePoint };
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsableAttribute(false)]
        [Browsable(false)]
        public PointF GsSchenkelGeradePoint
        {
            // Local connection point at the straight-leg side, always opposite GsSpitzePoint: -29
            // for Mount_3linksoben and Mount_3rechtsunten, 30 otherwise.
            get
            {
                switch (Mountdirection)
                {
                    case MountDirection.Mount_3linksoben:
                    case MountDirection.Mount_3rechtsunten:
                        {
                            return new PointF(-29f, 0);
                        }
                    default:
                        {
                            return new PointF(30f, 0);
                        }
                }

            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [ESTWBrowsableAttribute(false)]
        public override Point SelectStateOffsetPoint
        {
            // Derived from the mounting alone: the two unten mounts return a y 4 units lower than
            // the oben mounts, matching their mirrored tab.
            get
            {
                if ((Mountdirection == MountDirection.Mount_3rechtsunten) || (Mountdirection == MountDirection.Mount_3linksunten))
                {
                    return new Point(-27, -30);
                }
                else
                {
                    return new Point(-27, -34);
                }

            }
            set
            {
                //microsoft .net framework sets value automatically when controlled from property view of designer
            }
        }

        /// <summary>
        /// Assigns through the setter, which discards every value, so the getter keeps returning
        /// the mounting default.
        /// </summary>
        public override void ResetSelectStateOffsetPoint()
        {
            if ((Mountdirection == MountDirection.Mount_3rechtsunten) || (Mountdirection == MountDirection.Mount_3linksunten))
            {
                SelectStateOffsetPoint = new Point(-27, -30);
            }
            else
            {
                SelectStateOffsetPoint = new Point(-27, -34);
            }
        }

        /// <summary>
        /// Compares the getter with the value that same getter returns for the current mounting, so
        /// the result is false and no value is written out.
        /// </summary>
        public override bool ShouldSerializeSelectStateOffsetPoint()
        {
            if ((Mountdirection == MountDirection.Mount_3rechtsunten) || (Mountdirection == MountDirection.Mount_3linksunten))
            {
                return (!SelectStateOffsetPoint.Equals(new Point(-27, -30)));
            }
            else
            {
                return (!SelectStateOffsetPoint.Equals(new Point(-27, -34)));
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [ESTWBrowsableAttribute(false)]
        public override Point OverlayOffsetPoint
        {
            // Same pattern as SelectStateOffsetPoint: mounting-dependent, y -28 for the unten
            // mounts and -32 otherwise, with assignments discarded.
            get
            {
                if ((Mountdirection == MountDirection.Mount_3rechtsunten) || (Mountdirection == MountDirection.Mount_3linksunten))
                {
                    return new Point(-27, -28);
                }
                else
                {
                    return new Point(-27, -32);
                }
            }
            set
            {
                //microsoft .net framework sets value automatically when controlled from property view of designer
            }
        }

        /// <summary>
        /// The assignment goes through a setter that keeps nothing, so the call leaves the reported
        /// value as it was.
        /// </summary>
        public override void ResetOverlayOffsetPoint()
        {
            if ((Mountdirection == MountDirection.Mount_3rechtsunten) || (Mountdirection == MountDirection.Mount_3linksunten))
            {
                OverlayOffsetPoint = new Point(-27, -28);
            }
            else
            {
                OverlayOffsetPoint = new Point(-27, -32);
            }
        }

        /// <summary>
        /// The getter and the compared value always agree for the current mounting, so this returns
        /// false.
        /// </summary>
        public override bool ShouldSerializeOverlayOffsetPoint()
        {
            if ((Mountdirection == MountDirection.Mount_3rechtsunten) || (Mountdirection == MountDirection.Mount_3linksunten))
            {
                return (!OverlayOffsetPoint.Equals(new Point(-27, -28)));
            }
            else
            {
                return (!OverlayOffsetPoint.Equals(new Point(-27, -32)));
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [ESTWBrowsableAttribute(false)]
        public override Size OverlaySize
        {
            // Fixed overlay size; the setter keeps nothing, so Reset and ShouldSerialize below see
            // 55 x 61 at all times.
            get
            {
                return new Size(55, 61);
            }
            set
            {
                //microsoft .net framework sets value automatically when controlled from property view of designer
            }
        }

        /// <summary>
        /// No effect beyond calling the discarding setter.
        /// </summary>
        public override void ResetOverlaySize()
        {
            this.OverlaySize = new Size(55, 61);
        }

        /// <summary>
        /// Returns false, since the getter is fixed at the compared size.
        /// </summary>
        public override bool ShouldSerializeOverlaySize()
        {
            return (!this.OverlaySize.Equals(new Size(55, 61)));
        }

        /// <summary>
        /// Gets the size of the all visible signalling items.
        /// (tracks with arrival lights, levelcrossings and texts)
        /// </summary>
        /// <value>The size of the visible signalling item.</value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [ESTWBrowsableAttribute(false)]
        public override Size SelectStateSize
        {
            // Fixed at 55 x 67, six units taller than the overlay; assignments are discarded.
            get
            {
                return new Size(55, 67);
            }
            set
            {
                //microsoft .net framework sets value automatically when controlled from property view of designer
            }
        }

        /// <summary>
        /// No effect beyond calling the discarding setter.
        /// </summary>
        public override void ResetSelectStateSize()
        {
            this.SelectStateSize = new Size(55, 67);
        }

        /// <summary>
        /// Returns false, since the getter is fixed at the compared size.
        /// </summary>
        public override bool ShouldSerializeSelectStateSize()
        {
            return (!this.SelectStateSize.Equals(new Size(55, 67)));
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsableAttribute(false)]
        [Browsable(false)]
        public override Point ArrangeRailwayHitOffsetPoint
        {
            // The arrange-railway and symbol hit areas of this control are fixed at zero size at
            // the origin, and assignments are discarded.
            get { return new Point(0, 0); }
            set
            {
                //microsoft .net framework sets value automatically when controlled from property view of designer
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsableAttribute(false)]
        [Browsable(false)]
        public override Point SymbolHitOffsetPoint
        {
            get { return new Point(0, 0); }
            set
            {
                //microsoft .net framework sets value automatically when controlled from property view of designer
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsableAttribute(false)]
        [Browsable(false)]
        public override Size SymbolHitSize
        {
            get { return new Size(0, 0); }
            set
            {
                //microsoft .net framework sets value automatically when controlled from property view of designer
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsableAttribute(false)]
        [Browsable(false)]
        public override Size ArrangeRailwayHitSize
        {
            get { return new Size(0, 0); }
            set
            {
                //microsoft .net framework sets value automatically when controlled from property view of designer
            }
        }

        [Category("ESTWDesigner"), DisplayName("Selektion Füllmuster")]
        [Description("SelectState Brush (default = Hatch) für den ESTW SelectState")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(SelectStateBrushType.Hatch)]
        [ESTWBrowsableAttribute(true)]
        [Browsable(true)]
        public override SelectStateBrushType SelectStateBrush
        {
            get
            {
                return base.SelectStateBrush;
            }
            // Acts only on a change: pushes the new brush type to both extension paint objects
            // before storing it, then repaints this control and the layer control.
            set
            {
                if(base.SelectStateBrush != value)
                {
                    if (m_PaintObjectGsVorSchenkelGerade != null)
                    {
                        m_PaintObjectGsVorSchenkelGerade.SelectStateBrush = value;
                    }
                    if (m_PaintObjectGsVorspitze != null)
                    {
                        m_PaintObjectGsVorspitze.SelectStateBrush = value;
                    }
                    base.SelectStateBrush = value;
                    this.Invalidate();
                    m_layerControl.Invalidate();
                }
            }
        }

        [Category("ESTWDesigner"), DisplayName("Umstellsperre")]
        [Description("Gegen Umstellen gesperrt (default = false)")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        [ESTWBrowsableAttribute(true)]
        [Browsable(true)]
        public bool ChangePositionProtection
        {
            get
            {
                return m_bChangePositionProtection;
            }
            // Repaints only this control; the flag affects the label background and text colour.
            set
            {
                if (m_bChangePositionProtection != value)
                {
                    m_bChangePositionProtection = value;
                    this.Invalidate();
                }
            }
        }

        [Category("ESTWDesigner"), DisplayName("Merker")]
        [Description("Merker Text z.B. OL=Oberleitung fehlt (default = Leertext)")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue("")]
        [ESTWBrowsableAttribute(true)]
        [Browsable(true)]
        public String Merker
        {
            get 
            {
                return m_Merker;
            }
            // On a change, resets the arrange-railway hit fields to zero, stores the text and
            // updates OberleitungOff on both extension paint objects from the OB marker, then
            // repaints both surfaces.
            set
            {
                if (m_Merker != value)
                {
                    m_arrangeRailwayHitSize = new Size(0, 0);
                    m_arrangeRailwayHitOffsetPoint = new Point(0, 0);
                    m_Merker = value;
                    if (m_PaintObjectGsVorSchenkelGerade != null)
                    {
                        m_PaintObjectGsVorSchenkelGerade.OberleitungOff = this.MerkerTextObExist;
                    }
                    if (m_PaintObjectGsVorspitze != null)
                    {
                        m_PaintObjectGsVorspitze.OberleitungOff = this.MerkerTextObExist;
                    }
                    this.Invalidate();
                    m_layerControl.Invalidate();
                }
            }
        }

        /// <summary>
        /// Merker with every OB removed: first each "OB " with its trailing space, then any
        /// remaining "OB"; matching is on substrings, not whole words. When something was removed
        /// and text remains, a space is appended. Examples: "OB KL" gives "KL ", "OB" gives an
        /// empty string and "KL" stays "KL"; a null Merker is returned as null.
        /// </summary>
        private String MerkerText
        {
            get
            {
                string s = Merker;
                if (!string.IsNullOrEmpty(Merker))
                {
                    s = Merker.Replace("OB ", "");
                    s = s.Replace("OB", "");
                    if (s != Merker && s != "")
                    {
                        s = s + " ";
                    }
                }
                return s;
            }
        }

        /// <summary>
        /// True exactly when Merker contains "OB" somewhere, since only then does MerkerText differ
        /// from it; null Merker gives false.
        /// </summary>
        private bool MerkerTextObExist
        {
            get
            {
                return this.MerkerText != this.Merker;
            }
        }

        [Category("ESTWDesigner"), DisplayName("GFM Gs Spitze vorhanden")]
        [Description("Gleissperre hat Gleisfreimeldung an der Gs Spitze (default = true)")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(true)]
        [ESTWBrowsableAttribute(true)]
        [Browsable(true)]
        public bool SupportGfmGsSpitze
        {
            get
            {
                return m_bSupportGfmGsSpitze;
            }
            // Repaints both surfaces on a change; the flag feeds the colour methods and the dashed
            // end segment in OnPaint_Tracks.
            set
            {
                if (m_bSupportGfmGsSpitze != value)
                {
                    m_bSupportGfmGsSpitze = value;
                    this.Invalidate();
                    m_layerControl.Invalidate();
                }
            }
        }

        [Category("ESTWDesigner"), DisplayName("GFM GsVorSchenkelGerade vorhanden")]
        [Description("Gleissperre hat Gleisfreimeldung am GsVorSchenkelGerade (default = true)")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(true)]
        [ESTWBrowsableAttribute(true)]
        [Browsable(true)]
        public bool SupportGfmGsVorSchenkelGerade
        {
            get
            {
                return m_bSupportGfmGsVorSchenkelGerade;
            }
            // Repaints both surfaces on a change; the flag feeds the colour methods and the dashed
            // straight leg in OnPaint_Tracks.
            set
            {
                if (m_bSupportGfmGsVorSchenkelGerade != value)
                {
                    m_bSupportGfmGsVorSchenkelGerade = value;
                    this.Invalidate();
                    m_layerControl.Invalidate();
                }
            }
        }

        [Category("ESTWDesigner"), DisplayName("Befahrsperre")]
        [Description("Gegen Befahren gesperrt (default = false)")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        [ESTWBrowsableAttribute(true)]
        [Browsable(true)]
        public bool RoadProtection
        {
            get
            {
                return m_bRoadProtection;
            }
            // On a change, passes the flag to both extension paint objects and repaints both
            // surfaces; in OnPaint_Tracks it switches most parts to doubled thin lines.
            set
            {
                if (m_bRoadProtection != value)
                {
                    m_bRoadProtection = value;
                    if (m_PaintObjectGsVorSchenkelGerade != null)
                    {
                        m_PaintObjectGsVorSchenkelGerade.RoadProtection = m_bRoadProtection;
                    }
                    if (m_PaintObjectGsVorspitze != null)
                    {
                        m_PaintObjectGsVorspitze.RoadProtection = m_bRoadProtection;
                    }

                    this.Invalidate();
                    m_layerControl.Invalidate();
                }
            }
        }

        [Category("ESTWDesigner"), DisplayName("Umstellaufforderung")]
        [Description("Aufforderung zum Umstellen (default = false)")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        [ESTWBrowsableAttribute(true)]
        [Browsable(true)]
        public bool ChangePositionRequest
        {
            get
            {
                return m_bChangePositionRequest;
            }
            // Also drives m_bVerschlussBlinking, so the blink subscription starts or ends at the
            // next paint; only this control is repainted.
            set
            {
                if (m_bChangePositionRequest != value)
                {
                    m_bChangePositionRequest = value;
                    m_bVerschlussBlinking = value;
                    this.Invalidate();
                }
            }
        }

        [Category("ESTWDesigner"), DisplayName("Besetzt")]
        [Description("Weiche durch Zug/Lok besetzt (default = false)")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        [ESTWBrowsableAttribute(true)]
        [Browsable(true)]
        public bool OccupyStatus
        {
            get
            {
                return m_bOccupyStatus;
            }
            // Repaints both surfaces on a change, since occupancy colours every part and the
            // extension paint objects.
            set
            {
                if (m_bOccupyStatus != value)
                {
                    m_bOccupyStatus = value;
                    this.Invalidate();
                    m_layerControl.Invalidate();
                }
            }
        }

        /// <summary>
        /// Hides the base property from the ESTW property view while passing values through; the
        /// label drawing in this control takes its colour from GetTextColor instead.
        /// </summary>
        [ESTWBrowsableAttribute(false)]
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

        [Category("ESTWDesigner"), DisplayName("Maustreffer Flächen ein/aus")]
        [Description("Maustreffer Flächen anzeigen (default = false)")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        [ESTWBrowsableAttribute(true)]
        [Browsable(true)]
        public bool ShowHitAreas
        {
            get
            {
                return m_bShowHitAreas;
            }
            // Repaints only this control, where the hatched hit rectangles are drawn.
            set
            {
                if (m_bShowHitAreas != value)
                {
                    m_bShowHitAreas = value;
                    this.Invalidate();
                }
            }
        }

        [Category("ESTWDesigner"), DisplayName("Weichenlaufkette ein/aus")]
        [Description("Weichenlaufkette Ausleuchtung anzeigen (default = false)")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        [ESTWBrowsableAttribute(true)]
        [Browsable(true)]
        public bool ShowWeichenlaufkette
        {
            get
            {
                return m_bShowWeichenlaufkette;
            }
            // Repaints both surfaces, since the yellow outline and the extension paint objects
            // both use the flag.
            set
            {
                if (m_bShowWeichenlaufkette != value)
                {
                    m_bShowWeichenlaufkette = value;
                    this.Invalidate();
                    m_layerControl.Invalidate();
                }
            }
        }

        [Category("ESTWDesigner"), DisplayName("Stellung Gs")]
        [Description("Stellung der Gleissperre ändern (default = GS_aufgelegt)")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(Weichenlage.GS_aufgelegt)]
        [ESTWBrowsableAttribute(true)]
        [Browsable(true)]
        public Weichenlage Switchposition
        {
            get
            {
                return m_Weichenlage;
            }
            // The blink flags are recomputed before the change check, so even assigning the
            // current value refreshes them from the current monitoring flag. Example: undef, or
            // any position while Weichenueberwachung is off, sets m_bSymbolBlinking and starts the
            // phase lit. Only GS_aufgelegt, GS_abgelegt and undef are stored; a differing value
            // outside these still triggers the repaint.
            set
            {
                if ((value == Weichenlage.undef) || (!m_bWeichenueberwachung))
                {
                    m_bSymbolBlinking = true;
                    m_bBlinkState = true;
                }
                else
                {
                    m_bSymbolBlinking = false;
                    m_bBlinkState = true;
                }
                if (m_Weichenlage != value)
                {
                    if (((value == Weichenlage.GS_aufgelegt) ||
                        (value == Weichenlage.GS_abgelegt) ||
                        (value == Weichenlage.undef)))
                    {
                        m_Weichenlage = value;
                    }
                    this.Invalidate();
                    m_layerControl.Invalidate();
                }
            }
        }

        [Category("ESTWDesigner"), DisplayName("Selektion einschalten")]
        [Description("ESTW Show Selected State (Default = false)")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        [ESTWBrowsableAttribute(true)]
        [Browsable(true)]
        public override bool ShowSelectState
        {
            get
            {
                return base.ShowSelectState;
            }
            // Runs on every assignment without a change check: pushes the selection to both
            // extension paint objects, stores it in the base class and repaints the layer control.
            set
            {
                if (m_PaintObjectGsVorSchenkelGerade != null)
                {
                    m_PaintObjectGsVorSchenkelGerade.Selection = value;
                }
                if (m_PaintObjectGsVorspitze != null)
                {
                    m_PaintObjectGsVorspitze.Selection = value;
                }
                base.ShowSelectState = value;
                m_layerControl.Invalidate();
            }
        }

        [Category("ESTWDesigner"), DisplayName("Farbrahmen Farbe")]
        [Description("Farbe für ESTW Overlay Rechteck-Rahmen (Default = CompleteRailway)")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsableAttribute(true)]
        [Browsable(true)]
        [TypeConverter(typeof(EstwColorConverter))]
        [Editor(typeof(EstwColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public override EstwColor OverlayColor
        {
            get
            {
                return base.OverlayColor;
            }
            // Passes straight through to the base class; the converter and editor attributes let
            // the designer pick an EstwColor.
            set
            {
                base.OverlayColor = value;
            }
        }

        [Category("ESTWDesigner"), DisplayName("Farbrahmen einschalten")]
        [Description("ESTW Overlay Rechteck-Rahmen anzeigen(Default = false)")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        [ESTWBrowsableAttribute(true)]
        [Browsable(true)]
        public override bool ShowOverlay
        {
            // Repaints the layer control only when the flag actually changes.
            set
            {
                if (base.ShowOverlay != value)
                {
                    base.ShowOverlay = value;
                    m_layerControl.Invalidate();
                }
            }
            get
            {
                return base.ShowOverlay;
            }
        }

        [Category("ESTWDesigner"), DisplayName("Verwendung Zugstraße")]
        [Description("Weiche in Zugstraße verwendet (default = false)")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        [ESTWBrowsableAttribute(true)]
        [Browsable(true)]
        public bool UsedByCompleteRailway
        {
            get
            {
                return m_bUsedByCompleteRailway;
            }
            // Repaints both surfaces on a change; the flag affects colours and pen widths here and
            // in the extension paint objects.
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

        [Category("ESTWDesigner"), DisplayName("Verwendung Rangierstraße")]
        [Description("Weiche in Rangierstraße verwendet (default = false)")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        [ESTWBrowsableAttribute(true)]
        [Browsable(true)]
        public bool UsedByArrangeRailway
        {
            get
            {
                return m_bUsedByArrangeRailway;
            }
            // Repaints both surfaces on a change; it ranks below UsedByCompleteRailway in every
            // colour method that checks both.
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

        [Category("ESTWDesigner"), DisplayName("Verschluss")]
        [Description("Weiche durch Fahrstraße verschlossen (default = false)")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        [ESTWBrowsableAttribute(true)]
        [Browsable(true)]
        public bool Verschluss
        {
            get
            {
                return m_bVerschluss;
            }
            // Repaints only this control, since only the locking bar depends on it.
            set
            {
                if (m_bVerschluss != value)
                {
                    m_bVerschluss = value;
                    this.Invalidate();
                }
            }
        }

        [Category("ESTWDesigner"), DisplayName("Flankenschutz bieten")]
        [Description("Weiche bietet anderen Fahrstraßen Flankenschutz (default = false)")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        [ESTWBrowsableAttribute(true)]
        [Browsable(true)]
        public bool DeliversFlankprotection
        {
            get
            {
                return m_bDeliversFlankprotection;
            }
            // Repaints only this control; it gives the locking bar the CompleteRailway colour.
            set
            {
                if (m_bDeliversFlankprotection != value)
                {
                    m_bDeliversFlankprotection = value;
                    this.Invalidate();
                }
            }
        }

        [Category("ESTWDesigner"), DisplayName("Weichenüberwachung")]
        [Description("Weiche in überwachter Endposition (default = true)")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(true)]
        [ESTWBrowsableAttribute(true)]
        [Browsable(true)]
        public bool Weichenueberwachung
        {
            get
            {
                return m_bWeichenueberwachung;
            }
            // Mirrors the Switchposition setter: the blink flags are recomputed from the new value
            // and the current position before the change check, so a self-assignment still
            // refreshes them, as the DataProvider setter relies on.
            set
            {
                if ((Switchposition == Weichenlage.undef) || (!value))
                {
                    m_bSymbolBlinking = true;
                    m_bBlinkState = true;
                }
                else
                {
                    m_bSymbolBlinking = false;
                    m_bBlinkState = true;
                }
                if (m_bWeichenueberwachung != value)
                {
                    m_bWeichenueberwachung = value;
                    this.Invalidate();
                }
            }
        }

        [Category("ESTWDesigner"), DisplayName("Weicheneinbaulage")]
        [Description("Weicheneinbaulage ändern (default = Abzweig(3) links oben)")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(MountDirection.Mount_3linksoben)]
        [ESTWBrowsableAttribute(true)]
        [Browsable(true)]
        public MountDirection Mountdirection
        {
            get
            {
                return m_Mountdirection;
            }
            // Only the four known mountings are stored. The text hit fields are cleared on any
            // differing value so the next label paint records them for the new layout; the cached
            // track bounds need no reset because they do not depend on the mounting.
            set
            {
                if (m_Mountdirection != value)
                {
                    if ((value == MountDirection.Mount_3rechtsoben) ||
                    (value == MountDirection.Mount_3linksunten) ||
                    (value == MountDirection.Mount_3rechtsunten) ||
                    (value == MountDirection.Mount_3linksoben))
                    {
                        m_Mountdirection = value;
                    }

                    m_textHitOffsetPoint = Point.Empty;
                    m_textHitSize = System.Drawing.Size.Empty;

                    this.Invalidate();
                }
            }
        }
        #endregion public properties

        #region (ESTWProps control) // available at design-time -

        /// <summary>
        /// Hit-tests a mouse press against the text hit rectangle and the overlay rectangle, both
        /// in local coordinates, after mapping the mouse position back through the paint transform.
        /// It acts only with an IGsDataprovider and a state provider. A right click selects the
        /// element with a hatched fill and opens the context menu; a left click appends the
        /// element's command text to the input line. Other buttons do nothing.
        /// </summary>
        private void Gleissperrengruppe_MouseDown(object sender, MouseEventArgs e)
        {
            MouseButtons button = e.Button;

            {
                Rectangle rec = new Rectangle(TextHitOffsetPoint.X, TextHitOffsetPoint.Y, TextHitSize.Width, TextHitSize.Height);
                Rectangle ovrlay = new Rectangle(m_overlayOffsetPoint.X, m_overlayOffsetPoint.Y, m_overlaySize.Width, m_overlaySize.Height);

                System.Drawing.Point[] modPts = new System.Drawing.Point[1];

                using (Graphics graphics = CreateGraphics())
                {
                    graphics.ResetTransform();
                    graphics.TranslateTransform(RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y);
                    graphics.RotateTransform(RotationAngle);
                    graphics.ScaleTransform(ScaleFactor, ScaleFactor);

                    modPts[0] = e.Location;
                    // Converting from Device to World inverts translate, rotate and scale, putting
                    // the press in the same local coordinates as the rectangles; the integer
                    // points are rounded.
                    graphics.TransformPoints(CoordinateSpace.World, CoordinateSpace.Device, modPts);
                }

                if (this.DataProvider is IGsDataprovider) // helperObject does not have a statprovider !!
                {
                    if (this.StateProvider != null)
                    {
                        // The text rectangle is tested first; the overlay branch takes the same
                        // actions and only matters for presses outside the text area.
                        if (rec.Contains(modPts[0]))
                        {
                            if (button == MouseButtons.Right)
                            {
                                this.SelectStateBrush = SelectStateBrushType.Hatch;
                                this.ShowSelectState = true;
                                this.ShowContextMenue(e.Location);
                            }
                            else if (button == MouseButtons.Left)
                            {
                                IStateProvider sp = StateProvider;
                                // Appends instead of overwriting, so a left click adds this
                                // element's command to whatever is already typed.
                                sp.InputLine = sp.InputLine + this.DataProvider.EstwStellbefehl + DataProvider.Stellbefehl;
                            }
                        } // just exclude
                        else if (ovrlay.Contains(modPts[0]))
                        {
                            if (button == MouseButtons.Right)
                            {
                                this.SelectStateBrush = SelectStateBrushType.Hatch;
                                this.ShowSelectState = true;
                                this.ShowContextMenue(e.Location);
                            }
                            else if (button == MouseButtons.Left)
                            {
                                IStateProvider sp = StateProvider;
                                sp.InputLine = sp.InputLine + this.DataProvider.EstwStellbefehl + DataProvider.Stellbefehl;
                            }

                        }
                    }//Null control
                }
            }
        }

        /// <summary>
        /// Rebuilds the menu from scratch: the element's own command text first, then, when the
        /// context counts as standard and the input line is empty, WU, the FPÜ and Merker submenus,
        /// AZG and the GLB/GLF pair under their provider conditions, and the Andere submenu. Items
        /// with a click handler feed OnContextmenueClick; submenu headers have none. The menu opens
        /// at pt on the layer control and ContextMenuVisible is set.
        /// </summary>
        public void ShowContextMenue(Point pt)
        {
            //call statewindow context menue
            if (this.DataProvider is IGsDataprovider && this.StateProvider != null)
            {
                IGsDataprovider dp = (IGsDataprovider)this.DataProvider;
                m_menu.Items.Clear();  //all items in the moment cleared; realy want it
                // OnContextmenueClosed clears ContextMenuVisible and the selection when the menu
                // closes.
                m_menu.Closed += new ToolStripDropDownClosedEventHandler(OnContextmenueClosed);

                //basisumgebung := {stellbefehl}
                ToolStripItem tmi = m_menu.Items.Add(dp.EstwStellbefehl + dp.Stellbefehl, null, OnContextmenueClick);
                tmi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                tmi.BackColor = Color.DarkGray;
                tmi.ToolTipText = "Stellbefehl";

                // The context type is read from the state provider on each use in the condition
                // below; standardcontext then gates every optional item together with an empty
                // input line.
                ToolStripItem tsi;

                // The && operators bind tighter than ||. The context counts as standard when it is
                // shunting without ArrangeRailwayEndpoint, when it is a train route start without CompleteRailwayEndpoint,
                // or when it is exactly None.
                bool standardcontext = ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayEndpoint) != ContextMenuTypes.ArrangeRailwayEndpoint
                    && (StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayStartpoint) == ContextMenuTypes.ArrangeRailwayStartpoint
                    || (StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayEndpoint) != ContextMenuTypes.CompleteRailwayEndpoint
                    && (StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayStartpoint) == ContextMenuTypes.CompleteRailwayStartpoint)
                    || (StateProvider.GetCurrentContextMenuType() == ContextMenuTypes.None);


                if (standardcontext && String.IsNullOrEmpty(StateProvider.InputLine))
                {
                    //umstellen := {WU,stellbefehl}
                    tmi = m_menu.Items.Add("WU", null, OnContextmenueClick);
                    tmi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    tmi.BackColor = Color.LightGray;
                    tmi.ToolTipText = "Weiche umstellen";
                }
                if (standardcontext && String.IsNullOrEmpty(StateProvider.InputLine))
                {
                    //fl stoerunterstuetzungen := {FPÜ,{GHU},{THU},{FHU}}
                    ToolStripMenuItem tsm = (ToolStripMenuItem)m_menu.Items.Add("FPÜ");
                    tsm.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    tsm.BackColor = Color.LightGray;
                    tsm.ToolTipText = "Fahrstraßenprüfung- und Überwachung";

                    //gleisfreimeldung hilfsweise umgehen := {GHU,stellbefehl}
                    tsi = tsm.DropDownItems.Add("GHU", null, OnContextmenueClick);
                    tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    tsi.BackColor = Color.LightGray;
                    tsi.ToolTipText = "gestörte Gleisfreimeldung hilfsweise umgehen";

                    //technische einrichtung im fahrweg hilfsweise umgehen := {THU,stellbefehl}
                    tsi = tsm.DropDownItems.Add("THU", null, OnContextmenueClick);
                    tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    tsi.BackColor = Color.LightGray;
                    tsi.ToolTipText = "gestörte technische Einrichtung im Fahrweg hilfsweise umgehen";

                    //flankenschutzeinrichtung hilfsweise umgehen := {FHU,stellbefehl}
                    tsi = tsm.DropDownItems.Add("FHU", null, OnContextmenueClick);
                    tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    tsi.BackColor = Color.LightGray;
                    tsi.ToolTipText = "gestörte Flankenschutz Einrichtung hilfsweise umgehen";
                }
                if (standardcontext && String.IsNullOrEmpty(StateProvider.InputLine))
                {
                    //Merker := {MA,stellbefehl}
                    //Merker setzen := {ME,{AP[ME],KL[ME,...],X[ME, ...],BGL[ME, ...],BUE[ME, ...],ARB[ME, ...],*[ME,...],OB[ME, ...]},stellbefehl}
                    //Merker löschen := {ML,{AP[ML],KL[ML,...],X[ML,...],BGL[ML, ...],BUE[ML, ...],ARB[ML, ...],*[ML, ...],OB[ML, ...]},stellbefehl}
                    ToolStripMenuItem tsm = (ToolStripMenuItem)m_menu.Items.Add("Merker");
                    tsm.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    tsm.BackColor = Color.LightGray;
                    tsm.ToolTipText = "Merker Untermenü";
                    //Merkmeldungen in der VQ-Zeile anzeigen
                    tsi = tsm.DropDownItems.Add("MA", null, OnContextmenueClick);
                    tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    tsi.BackColor = Color.LightGray;
                    tsi.ToolTipText = "Merkhinweise in der VQ-Zeile anzeigen";

                    //Merkhinweis setzen (ME)
                    ToolStripMenuItem tsm01 = (ToolStripMenuItem)tsm.DropDownItems.Add("ME");
                    tsm01.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    tsm01.BackColor = Color.LightGray;
                    tsm01.ToolTipText = "Merkhinweis eingeben";

                    //ME Untermenü
                    tsi = tsm01.DropDownItems.Add("AP", null, OnContextmenueClick);
                    tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    tsi.BackColor = Color.LightGray;
                    tsi.ToolTipText = "Abschnittsprüfung";
                    // The Tag holds the ME or ML prefix that OnContextmenueClick puts in front of
                    // the item text, because the same texts appear under both submenus.
                    tsi.Tag = "ME,";
                    tsi = tsm01.DropDownItems.Add("KL", null, OnContextmenueClick);
                    tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    tsi.BackColor = Color.LightGray;
                    tsi.ToolTipText = "Kleinwagen";
                    tsi.Tag = "ME,";
                    tsi = tsm01.DropDownItems.Add("X", null, OnContextmenueClick);
                    tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    tsi.BackColor = Color.LightGray;
                    tsi.ToolTipText = "gesperrt";
                    tsi.Tag = "ME,";
                    tsi = tsm01.DropDownItems.Add("BGL", null, OnContextmenueClick);
                    tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    tsi.BackColor = Color.LightGray;
                    tsi.ToolTipText = "Baugleis";
                    tsi.Tag = "ME,";
                    tsi = tsm01.DropDownItems.Add("BUE", null, OnContextmenueClick);
                    tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    tsi.BackColor = Color.LightGray;
                    tsi.ToolTipText = "Bahnübergang";
                    tsi.Tag = "ME,";
                    tsi = tsm01.DropDownItems.Add("ARB", null, OnContextmenueClick);
                    tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    tsi.BackColor = Color.LightGray;
                    tsi.ToolTipText = "Arbeitsstelle";
                    tsi.Tag = "ME,";
                    tsi = tsm01.DropDownItems.Add("*", null, OnContextmenueClick);
                    tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    tsi.BackColor = Color.LightGray;
                    tsi.ToolTipText = "Merktext";
                    tsi.Tag = "ME,";
                    tsi = tsm01.DropDownItems.Add("OB", null, OnContextmenueClick);
                    tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    tsi.BackColor = Color.LightGray;
                    tsi.ToolTipText = "Oberleitung abgeschaltet";
                    tsi.Tag = "ME,";

                    ToolStripMenuItem tsm02 = (ToolStripMenuItem)tsm.DropDownItems.Add("ML");
                    tsm02.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    tsm02.BackColor = Color.LightGray;
                    tsm02.ToolTipText = "Merkhinweis löschen";
                    tsi = tsm02.DropDownItems.Add("AP", null, OnContextmenueClick);
                    tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    tsi.BackColor = Color.LightGray;
                    tsi.ToolTipText = "Abschnittsprüfung";
                    // ML items carry the ML prefix in their Tag so the click handler can tell them
                    // from the same texts under ME.
                    tsi.Tag = "ML,";
                    tsi = tsm02.DropDownItems.Add("KL", null, OnContextmenueClick);
                    tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    tsi.BackColor = Color.LightGray;
                    tsi.ToolTipText = "Kleinwagen";
                    tsi.Tag = "ML,";
                    tsi = tsm02.DropDownItems.Add("X", null, OnContextmenueClick);
                    tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    tsi.BackColor = Color.LightGray;
                    tsi.ToolTipText = "gesperrt";
                    tsi.Tag = "ML,";
                    tsi = tsm02.DropDownItems.Add("BGL", null, OnContextmenueClick);
                    tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    tsi.BackColor = Color.LightGray;
                    tsi.ToolTipText = "Baugleis";
                    tsi.Tag = "ML,";
                    tsi = tsm02.DropDownItems.Add("BUE", null, OnContextmenueClick);
                    tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    tsi.BackColor = Color.LightGray;
                    tsi.ToolTipText = "Bahnübergang";
                    tsi.Tag = "ML,";
                    tsi = tsm02.DropDownItems.Add("ARB", null, OnContextmenueClick);
                    tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    tsi.BackColor = Color.LightGray;
                    tsi.ToolTipText = "Arbeitsstelle";
                    tsi.Tag = "ML,";
                    tsi = tsm02.DropDownItems.Add("*", null, OnContextmenueClick);
                    tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    tsi.BackColor = Color.LightGray;
                    tsi.ToolTipText = "Merktext";
                    tsi.Tag = "ML,";
                    tsi = tsm02.DropDownItems.Add("OB", null, OnContextmenueClick);
                    tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    tsi.BackColor = Color.LightGray;
                    tsi.ToolTipText = "Oberleitung abgeschaltet";
                    tsi.Tag = "ML,";
                }
                // Achszähler in Grundstellung bringen
                if (dp.IsAzGfm && (SupportGfmGsSpitze || SupportGfmGsVorSchenkelGerade) && standardcontext && String.IsNullOrEmpty(StateProvider.InputLine))
                {
                    //achszaehlgrundstellung := {AZG,stellbefehl}
                    tmi = m_menu.Items.Add("AZG", null, OnContextmenueClick);
                    tmi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    tmi.BackColor = Color.LightGray;
                    tmi.ToolTipText = "Achszähleinrichtung in Grundstellung bringen (= freimelden)";
                }
                // Meldung an Stellwerk setzen (nur bei Simulation)
                if (dp.IsEstwSimulation && (SupportGfmGsSpitze || SupportGfmGsVorSchenkelGerade) && standardcontext && String.IsNullOrEmpty(StateProvider.InputLine))
                {
                    //besetztmeldung := {GLB,stellbefehl}
                    tmi = m_menu.Items.Add("GLB", null, OnContextmenueClick);
                    tmi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    tmi.BackColor = Color.LightGray;
                    tmi.ToolTipText = "Gleissperre besetzt melden (nur bei Simulation)";
                    //freimeldung := {GLF,stellbefehl}
                    tmi = m_menu.Items.Add("GLF", null, OnContextmenueClick);
                    tmi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    tmi.BackColor = Color.LightGray ;
                    tmi.ToolTipText = "Gleissperre frei melden (nur bei Simulation)";
                }
                // tsm1 starts null in each call, so the Andere submenu is created once per
                // rebuild, right before its first item.
                ToolStripMenuItem tsm1 = null;
                if (standardcontext && String.IsNullOrEmpty(StateProvider.InputLine))
                {
                    //sonstige := {-WUS,-WUE,-WHU,-AWU,-FAE,FHAE}
                    //behindern das umstellen := {WUS,stellbefehl}
                    //Weiche gegen Umstellen sperren
                    if (tsm1 == null)
                    {
                        tsm1 = (ToolStripMenuItem)m_menu.Items.Add("Andere");
                        tsm1.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        tsm1.BackColor = Color.LightGray;
                        tsm1.ToolTipText = "Andere Befehle";
                    }
                    tsi = tsm1.DropDownItems.Add("WUS", null, OnContextmenueClick);
                    tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    tsi.BackColor = Color.LightGray;
                    tsi.ToolTipText = "Weiche gegen Umstellen sperren";
                    //behindern das umstellen := {WUE,stellbefehl}
                    //Gegen Umstellen gesperrte Weiche entsperren
                    tsi = tsm1.DropDownItems.Add("WUE", null, OnContextmenueClick);
                    tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    tsi.BackColor = Color.LightGray;
                    tsi.ToolTipText = "Gegen Umstellen gesperrte Weiche entsperren";
                    //weiche hilfsweise umstellen := {WHU,stellbefehl}
                    tsi = tsm1.DropDownItems.Add("WHU", null, OnContextmenueClick);
                    tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    tsi.BackColor = Color.LightGray;
                    tsi.ToolTipText = "Weiche hilfsweise umstellen";
                    //weiche mit auffahrmeldung umstellen := {AWU,stellbefehl}
                    tsi = tsm1.DropDownItems.Add("AWU", null, OnContextmenueClick);
                    tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    tsi.BackColor = Color.LightGray;
                    tsi.ToolTipText = "Weiche mit Auffahrmeldung umstellen";
                    //fahrstrasseneinzelelement ohne festlegung aufloesen := {FAE,stellbefehl}
                    tsi = tsm1.DropDownItems.Add("FAE", null, OnContextmenueClick);
                    tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    tsi.BackColor = Color.LightGray;
                    tsi.ToolTipText = "Fahrstraße Einzelelement ohne Festlegung auflösen";
                    //fahrstrasseneinzelelement hilfsaufloesen := {FHAE,stellbefehl}
                    tsi = tsm1.DropDownItems.Add("FHAE", null, OnContextmenueClick);
                    tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    tsi.BackColor = Color.LightGray;
                    tsi.ToolTipText = "Fahrstraße Einzelelement hilfsauflösen";
                    //fahrstrassenelement sperren := {FSP,stellbefehl}
                    tsi = tsm1.DropDownItems.Add("FSP", null, OnContextmenueClick);
                    tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    tsi.BackColor = Color.LightGray;
                    tsi.ToolTipText = "Fahrstrassenelement sperren";
                    //fahrstrassenelement entsperren := {FESP,stellbefehl}
                    tsi = tsm1.DropDownItems.Add("FESP", null, OnContextmenueClick);
                    tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    tsi.BackColor = Color.LightGray;
                    tsi.ToolTipText = "Fahrstrassenelement entsperren";
                } // sonstige

                // Shown relative to the layer control at the point passed in, which MouseDown
                // takes from its own event.
                m_menu.Show(m_layerControl, pt);
                //show context menu
                StateProvider.ContextMenuVisible = true;

            } // if statprovider is ....
        } // ShowContextMenue

        /// <remarks>Kontextmenu OnClick Handler</remarks>
        private void OnContextmenueClick(object sender, EventArgs args)
        {
            //call statewindow status setter
            IGsDataprovider dp = (IGsDataprovider)this.DataProvider;
            // Every item with a click handler derives from ToolStripDropDownItem, so this check
            // passes for all of them. The item text picks the command: the element's own text
            // appends to the input line, fixed codes replace it with "CODE," plus the element's
            // command, and tagged ME or ML items build a two-part prefix. Matching happens in the
            // order below, so the element's own command text is compared first. The selection is
            // cleared afterwards.
            if (sender is ToolStripDropDownItem)
            {
                ToolStripDropDownItem tm = (ToolStripDropDownItem)sender;

                //basisumgebung
                if (tm.Text == dp.EstwStellbefehl + dp.Stellbefehl)
                {
                    IStateProvider sp = this.StateProvider;
                    sp.InputLine = sp.InputLine + dp.EstwStellbefehl + DataProvider.Stellbefehl;
                }

                //umstellen
                else if (tm.Text == "WU")
                {
                    // Replaces the whole input line instead of appending, unlike the first item.
                    this.StateProvider.InputLine = "WU," + this.DataProvider.EstwStellbefehl + DataProvider.Stellbefehl;
                }

                //fl stoerunterstuetzungen
                else if (tm.Text == "GHU")
                {
                    this.StateProvider.InputLine = "GHU," + this.DataProvider.EstwStellbefehl + DataProvider.Stellbefehl;
                }
                else if (tm.Text == "THU")
                {
                    this.StateProvider.InputLine = "THU," + this.DataProvider.EstwStellbefehl + DataProvider.Stellbefehl;
                }
                else if (tm.Text == "FHU")
                {
                    this.StateProvider.InputLine = "FHU," + this.DataProvider.EstwStellbefehl + DataProvider.Stellbefehl;
                }

                //behindern das umstellen
                else if (tm.Text == "WUS")
                {
                    this.StateProvider.InputLine = "WUS," + this.DataProvider.EstwStellbefehl + DataProvider.Stellbefehl;
                }
                else if (tm.Text == "WUE")
                {
                    this.StateProvider.InputLine = "WUE," + this.DataProvider.EstwStellbefehl + DataProvider.Stellbefehl;
                }
                else if (tm.Text == "WHU")
                {
                    this.StateProvider.InputLine = "WHU," + this.DataProvider.EstwStellbefehl + DataProvider.Stellbefehl;
                }

                //sonstige
                else if (tm.Text == "AWU")
                {
                    this.StateProvider.InputLine = "AWU," + this.DataProvider.EstwStellbefehl + DataProvider.Stellbefehl;
                }
                else if (tm.Text == "FAE")
                {
                    this.StateProvider.InputLine = "FAE," + this.DataProvider.EstwStellbefehl + DataProvider.Stellbefehl;
                }
                else if (tm.Text == "FHAE")
                {
                    this.StateProvider.InputLine = "FHAE," + this.DataProvider.EstwStellbefehl + DataProvider.Stellbefehl;
                }
                else if (tm.Text == "MA")
                {
                    this.StateProvider.InputLine = "MA," + this.DataProvider.EstwStellbefehl + DataProvider.Stellbefehl;
                }

                else if (tm.Text == "AZG")
                {
                    this.StateProvider.InputLine = "AZG," + this.DataProvider.EstwStellbefehl + DataProvider.Stellbefehl;
                }
                else if (tm.Text == "GLB")
                {
                    this.StateProvider.InputLine = "GLB," + this.DataProvider.EstwStellbefehl + DataProvider.Stellbefehl;
                }
                else if (tm.Text == "GLF")
                {
                    this.StateProvider.InputLine = "GLF," + this.DataProvider.EstwStellbefehl + DataProvider.Stellbefehl;
                }

                else if (tm.Text == "FSP")
                {
                    this.StateProvider.InputLine = "FSP," + this.DataProvider.EstwStellbefehl + DataProvider.Stellbefehl;
                }
                else if (tm.Text == "FESP")
                {
                    this.StateProvider.InputLine = "FESP," + this.DataProvider.EstwStellbefehl + DataProvider.Stellbefehl;
                }

                else if (tm.Tag != null)
                {
                    // Example: the KL item under ME has Tag "ME," and text "KL", giving "ME,KL,"
                    // followed by EstwStellbefehl and Stellbefehl.
                    this.StateProvider.InputLine = (string)tm.Tag + tm.Text + "," + this.DataProvider.EstwStellbefehl + DataProvider.Stellbefehl;
                }

                // Clearing the selection also clears it on both extension paint objects through
                // the ShowSelectState setter.
                ShowSelectState = false;
            }
        }

        /// <summary>
        /// Clears the visibility flag set by ShowContextMenue and removes the hatched selection
        /// applied on the right click.
        /// </summary>
        private void OnContextmenueClosed(object sender, ToolStripDropDownClosedEventArgs args)
        {
            this.StateProvider.ContextMenuVisible = false;
            ShowSelectState = false;
        }

        #endregion (ESTWProps control)---------------------- control end

        #region private fields

        #endregion private fields

        #region public CONSTANTS

        #endregion public CONSTANTS

        #region public member

        /// <summary>
        /// Runs at most once, guarded by m_bDisposed. After the base class is disposed it drops the
        /// extension paint object references and unsubscribes from EventBlink, so no further blink
        /// event reaches this control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!m_bDisposed)
            {  // If you need thread safety, use a lock around these  
                // operations, as well as in your methods that use the resource.  
                base.Dispose(disposing);
                if (disposing)
                {
                    m_PaintObjectGsVorspitze = null;
                    m_PaintObjectGsVorSchenkelGerade = null;
                    if (m_BlinkEventHandler != null)
                    {
                        EventBlink -= m_BlinkEventHandler;
                        m_BlinkEventHandler = null;
                    }
                }
            }   // isdispeosed
        }

        /// <summary>
        /// Calls Dispose(true) and suppresses finalization, skipping both once m_bDisposed is set.
        /// </summary>
        public void Dispose()
        {
            if (!m_bDisposed)
            {  // If you need thread safety, use a lock around these  
                // operations, as well as in your methods that use the resource.  
                Dispose(true);
                GC.SuppressFinalize(this);
            }
        }
        #endregion public member

        #region construction / destruction

        #region Construction

        /// <summary>
        /// Sets the overlay and selection geometry to the values the property overrides return for
        /// the oben mounts and the default overlay colour. Both hit areas start at zero, so the
        /// first label paint records the text hit rectangle. The menu is created here and reused
        /// for every right-click.
        /// </summary>
        public Gleissperre()
        {
            InitializeComponent();
            m_overlayOffsetPoint = new Point(-27, -32);
            m_overlaySize = new Size(55, 61);
            m_selectStateOffsetPoint = new Point(-27, -34);
            m_selectStateSize = new Size(55, 67);
            m_overlayColor = EstwColor.CompleteRailway;

            m_symbolHitOffsetPoint = new Point(0, 0);
            m_symbolHitSize = new Size(0, 0);
            m_textHitOffsetPoint = new Point(0, 0);
            m_textHitSize = new Size(0, 0);

            this.m_menu = new ContextMenuStrip();
        } // Construction

        /// <summary>
        /// Only subscribes the MouseDown handler, inside SuspendLayout and ResumeLayout(false) so
        /// no layout pass runs during setup.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Gleissperrengruppe
            // 
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Gleissperrengruppe_MouseDown);
            this.ResumeLayout(false);
        }

        #endregion Construction

        #endregion construction / destruction

    }
}
