using ESTW.ClientServerInterfaces;
using ESTW.ClientServerInterfaces.ESTWStellwerk;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ESTW
{
    /// <summary>
    /// Sealed UiBase control. The Designer attribute hands design-time behaviour to UiBaseDesigner,
    /// and DesignTimeVisible(true) lets the designer place it. Drawing is split across the base
    /// class's layer callbacks (tracks, texts, selection grids, overlay borders and the grey
    /// layer), which this class overrides below.
    /// </summary>
    [Description("WeichengruppeBerue"), Designer(typeof(UiBaseDesigner)), DesignTimeVisible(true), Category("Appearance")]
    public sealed class WeichenGruppeBerue : UiBase
    {
        /// <summary>
        /// Sets the fixed geometry in local units around the rotation fix point before any paint
        /// runs. The overlay rectangle spans x from -16 to 16 and y from -14 to 14, the same box
        /// MouseDown tests as its second hit area. The select-state box is wider at 55 by 56.
        /// </summary>
        public WeichenGruppeBerue()
        {
            InitializeComponent();

            m_overlayOffsetPoint = new Point(-16, -14);
            // Convert.ToInt32(2.0 * 16) is 32 and Convert.ToInt32(2.0 * 14) is 28, so the size is
            // twice the offset's magnitude and the box is centred on the local origin.
            m_overlaySize = new Size(Convert.ToInt32(2.0 * 16), Convert.ToInt32(2.0 * 14));
            // These values equal the constants that the SelectStateOffsetPoint and SelectStateSize
            // overrides return, so the field and the property agree.
            m_selectStateOffsetPoint = new Point(-27, -28);
            m_selectStateSize = new Size(55, 56);
            // Overlay outlines use the CompleteRailway colour until OverlayColor is set.
            m_overlayColor = EstwColor.CompleteRailway;

            // The symbol hit area starts at zero size, and the SymbolHitOffsetPoint and
            // SymbolHitSize overrides also return zeros, so the green debug fill in the text
            // painters covers nothing.
            m_symbolHitOffsetPoint = new Point(0, 0);
            m_symbolHitSize = new Size(0, 0);
            // OnPaint_Tracks fills m_textHitOffsetPoint and m_textHitSize when TextHitOffsetPoint
            // and TextHitSize read as empty. The Mountdirection setter resets both fields to
            // empty.
            m_textHitOffsetPoint = new Point(0, 0);
            m_textHitSize = new Size(0, 0);

            // One menu instance lives for the control's lifetime. ShowContextMenue clears and
            // refills its items on every call.
            m_menu = new ContextMenuStrip();
        }

        /// <summary>
        /// Hooks the mouse handler inside a SuspendLayout/ResumeLayout pair. ResumeLayout(false)
        /// resumes layout without forcing an immediate layout pass.
        /// </summary>
        void InitializeComponent()
        {
            SuspendLayout();
            MouseDown += new MouseEventHandler(Weichengruppe_MouseDown);
            ResumeLayout(false);
        }

        #region Implementierung von UiBase

        /// <summary>
        /// Invalidation uses the same cached device-space bounds as every other layer rectangle of
        /// this control.
        /// </summary>
        public override Rectangle GetInvalidateRectangle()
        {
            return GetRectangleTracks;
        }

        /// <summary>
        /// Each layer rectangle override returns GetRectangleTracks, so one cached box bounds the
        /// selection grid, overlay, text and grey layers alike. Widening the drawn symbol means
        /// widening that box in one place.
        /// </summary>
        public override Rectangle GetRectangleSelectionGrids
        {
            get { return GetRectangleTracks; }
        }

        /// <summary>
        /// Same cached box: selection borders and connection blocks get no extra margin beyond the
        /// track bounds.
        /// </summary>
        public override Rectangle GetRectangleObjectSelectionBorderAndConnectionBlocks
        {
            get { return GetRectangleTracks; }
        }

        /// <summary>
        /// Draws only the leg outline chosen by OverlaySwitchposition, in OverlayColor at width 1,
        /// when ShowOverlay is on. It uses the Graphics transform as it arrives and sets none
        /// itself, so the caller must already have applied the symbol transform.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        void OnPaintShowOverlay(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            EstwColor color = OverlayColor;
            if (ShowOverlay)
            {
                PaintOutline(g, color, false, 1f);
            }
        }

        /// <summary>
        /// Draws two parallel outline polylines along one path through the symbol: either the
        /// straight run (two points per side) or the bent run through the diverging leg (three
        /// points per side). The corner points are picked per mount direction. The plain points sit
        /// on y -7 and 7.5 at x ±16, and the _s points trace the diverging leg up to y ±14.
        /// bShowBothStrang draws both runs regardless of OverlaySwitchposition. Coordinates are
        /// local units, so the caller's transform decides placement.
        /// </summary>
        void PaintOutline(Graphics g, EstwColor color, bool bShowBothStrang, float lineWidth)
        {
            // All points start at the origin, so a mount direction outside the four handled cases
            // would collapse every path to that point. The Mountdirection setter only stores these
            // four values.
            PointF pt_links_oben = new PointF(0, 0);
            PointF pt_links_unten = new PointF(0, 0);
            PointF pt_rechts_oben = new PointF(0, 0);
            PointF pt_rechts_unten = new PointF(0, 0);

            PointF pt_links_oben_s = new PointF(0, 0);
            PointF pt_links_unten_s = new PointF(0, 0);
            PointF pt_rechts_oben_s = new PointF(0, 0);
            PointF pt_rechts_unten_s = new PointF(0, 0);

            if (Mountdirection == MountDirection.Mount_3linksoben)
            {
                // Worked example for Mount_3linksoben with Rechtslage: the bent runs are (-14,-14)
                // to (-3.5,7.5) to (16,7.5) and (0,-14) to (4,-7) to (16,-7), hugging the
                // diverging leg and the tip. Linkslage instead draws the straight lines y=-7 and
                // y=7.5 from x -16 to 16.
                pt_links_oben = new PointF(-16, -7);
                pt_links_unten = new PointF(-16, 7.5f);
                pt_rechts_oben = new PointF(16, -7);
                pt_rechts_unten = new PointF(16, 7.5f);

                pt_links_oben_s = new PointF(0, -14);
                pt_links_unten_s = new PointF(-14, -14);
                pt_rechts_oben_s = new PointF(4, -7);
                pt_rechts_unten_s = new PointF(-3.5f, 7.5f);
            }
            else if (Mountdirection == MountDirection.Mount_3linksunten)
            {
                // The other mounts reuse the Mount_3linksoben numbers with signs flipped.
                // Mount_3linksunten negates x and y, Mount_3rechtsunten negates y, and
                // Mount_3rechtsoben negates x. Where y is negated, the -7 and 7.5 edges trade
                // places, so the band stays 14.5 units tall. Some _s points differ by half a unit
                // from an exact mirror.
                pt_links_oben = new PointF(16, 7.5f);
                pt_links_unten = new PointF(16, -7);
                pt_rechts_oben = new PointF(-16, 7.5f);
                pt_rechts_unten = new PointF(-16, -7);

                pt_links_oben_s = new PointF(0, 14);
                pt_links_unten_s = new PointF(14, 14);
                pt_rechts_oben_s = new PointF(-4, 7.5f);
                pt_rechts_unten_s = new PointF(4, -7);
            }
            else if (Mountdirection == MountDirection.Mount_3rechtsunten)
            {
                pt_links_oben = new PointF(-16, 7.5f);
                pt_links_unten = new PointF(-16, -7);
                pt_rechts_oben = new PointF(16, 7.5f);
                pt_rechts_unten = new PointF(16, -7);

                pt_links_oben_s = new PointF(-0, 14);
                pt_links_unten_s = new PointF(-14, 14);
                pt_rechts_oben_s = new PointF(4, 7.5f);
                pt_rechts_unten_s = new PointF(-4, -7);
            }
            else if (Mountdirection == MountDirection.Mount_3rechtsoben)
            {
                pt_links_oben = new PointF(16, -7);
                pt_links_unten = new PointF(16, 7.5f);
                pt_rechts_oben = new PointF(-16, -7);
                pt_rechts_unten = new PointF(-16, 7.5f);

                pt_links_oben_s = new PointF(0, -14);
                pt_links_unten_s = new PointF(14, -14);
                pt_rechts_oben_s = new PointF(-4, -7);
                pt_rechts_unten_s = new PointF(4, 7.5f);
            }
            // The pen is disposed with the block. Square caps at both ends extend each segment by
            // half the pen width, so the polyline corners close.
            using (Pen pen = new Pen(color))
            {
                pen.Width = lineWidth;
                pen.EndCap = LineCap.Square;
                pen.StartCap = LineCap.Square;
                // Rechtslage draws the bent run for the two links mounts and the straight run for
                // the two rechts mounts, and the Linkslage block below does the reverse. This
                // matches which leg OnPaint_Tracks draws with the right-leg pen. With
                // bShowBothStrang both blocks run and give four polylines; an undef
                // OverlaySwitchposition draws nothing unless that flag is set.
                if (OverlaySwitchposition == Weichenlage.Rechtslage || bShowBothStrang)
                {
                    if (Mountdirection == MountDirection.Mount_3linksoben || Mountdirection == MountDirection.Mount_3linksunten)
                    {
                        // Each polyline gets its own GraphicsPath, so the two sides are stroked as
                        // separate open figures rather than being joined into one connected line
                        // by AddLines.
                        using (GraphicsPath graphicsPath = new GraphicsPath())
                        {
                            PointF[] lines = new PointF[3];
                            lines[0] = pt_links_unten_s;
                            lines[1] = pt_rechts_unten_s;
                            lines[2] = pt_rechts_unten;
                            graphicsPath.AddLines(lines);
                            g.DrawPath(pen, graphicsPath);
                        }
                        using (GraphicsPath graphicsPath = new GraphicsPath())
                        {
                            PointF[] lines = new PointF[3];
                            lines[0] = pt_links_oben_s;
                            lines[1] = pt_rechts_oben_s;
                            lines[2] = pt_rechts_oben;
                            graphicsPath.AddLines(lines);
                            g.DrawPath(pen, graphicsPath);
                        }
                    }
                    else
                    {
                        using (GraphicsPath graphicsPath = new GraphicsPath())
                        {
                            PointF[] lines = new PointF[2];
                            lines[0] = pt_links_unten;
                            lines[1] = pt_rechts_unten;
                            graphicsPath.AddLines(lines);
                            g.DrawPath(pen, graphicsPath);
                        }
                        using (GraphicsPath graphicsPath = new GraphicsPath())
                        {
                            PointF[] lines = new PointF[2];
                            lines[0] = pt_links_oben;
                            lines[1] = pt_rechts_oben;
                            graphicsPath.AddLines(lines);
                            g.DrawPath(pen, graphicsPath);
                        }
                    }
                }
                // Linkslage counterpart of the block above: straight run for the links mounts,
                // bent run for the rechts mounts.
                if (OverlaySwitchposition == Weichenlage.Linkslage || bShowBothStrang)
                {
                    if (Mountdirection == MountDirection.Mount_3linksoben || Mountdirection == MountDirection.Mount_3linksunten)
                    {
                        using (GraphicsPath graphicsPath = new GraphicsPath())
                        {
                            PointF[] lines = new PointF[2];
                            lines[0] = pt_links_unten;
                            lines[1] = pt_rechts_unten;
                            graphicsPath.AddLines(lines);
                            g.DrawPath(pen, graphicsPath);
                        }
                        using (GraphicsPath graphicsPath = new GraphicsPath())
                        {
                            PointF[] lines = new PointF[2];
                            lines[0] = pt_links_oben;
                            lines[1] = pt_rechts_oben;
                            graphicsPath.AddLines(lines);
                            g.DrawPath(pen, graphicsPath);
                        }
                    }
                    else
                    {
                        using (GraphicsPath graphicsPath = new GraphicsPath())
                        {
                            PointF[] lines = new PointF[3];
                            lines[0] = pt_links_unten_s;
                            lines[1] = pt_rechts_unten_s;
                            lines[2] = pt_rechts_unten;
                            graphicsPath.AddLines(lines);
                            g.DrawPath(pen, graphicsPath);
                        }
                        using (GraphicsPath graphicsPath = new GraphicsPath())
                        {
                            PointF[] lines = new PointF[3];
                            lines[0] = pt_links_oben_s;
                            lines[1] = pt_rechts_oben_s;
                            lines[2] = pt_rechts_oben;
                            graphicsPath.AddLines(lines);
                            g.DrawPath(pen, graphicsPath);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the symbol's device-space bounding box and caches it in m_rectTrack. The local
        /// box x -16..16, y -16..12 is pushed through the rotate-and-scale transform. Its two
        /// diagonals are turned into ordered rectangles and united, which gives the bounding box of
        /// all four transformed corners. While m_rectTrack is non-empty it is returned unchanged,
        /// so a new rotation, scale or location only shows up after something resets it to empty.
        /// </summary>
        public override Rectangle GetRectangleTracks
        {
            get
            {
                Rectangle rectangleSymbol;
                if (!m_rectTrack.IsEmpty)
                {
                    return m_rectTrack;
                }
                rectangleSymbol = new Rectangle(0, 0, 0, 0);
                // With a disposed layer control the empty rectangle is cached. Because IsEmpty
                // then holds, the next call tries again.
                if (!Layercontrol.IsDisposed)
                {
                    Rectangle rect2;
                    // The layer control's Graphics is only used to build the matrix. Both the
                    // matrix and the Graphics are disposed right after the points are transformed.
                    // Location is not part of this transform and is added at the end.
                    Graphics graphics = Layercontrol.CreateGraphics();
                    graphics.ResetTransform();
                    graphics.TranslateTransform(RotationFixPoint.X, RotationFixPoint.Y);
                    graphics.RotateTransform(RotationAngle);
                    graphics.ScaleTransform(ScaleFactor, ScaleFactor);
                    Matrix transform = graphics.Transform;
                    // These are integer points, so the transformed corners come back as whole
                    // device units. Example at rotation 0, scale 1, fix point (20,20): the corners
                    // become (4,4), (36,32), (4,32) and (36,4).
                    System.Drawing.Point[] points = new System.Drawing.Point[] { new System.Drawing.Point(-16, -16), new System.Drawing.Point(16, 12), new System.Drawing.Point(-16, 12), new System.Drawing.Point(16, -16) };
                    transform.TransformPoints(points);
                    transform.Dispose();
                    graphics.Dispose();
                    // Rectangle.FromLTRB expects left <= right and top <= bottom, so the four
                    // branches pick the minimum and maximum per axis. In the example, (4,4) and
                    // (36,32) take the first branch. (4,32) and (36,4) take the second branch of
                    // the next test and give the same LTRB(4,4,36,32). At other angles the
                    // diagonals differ and the union covers both.
                    if ((points[0].X <= points[1].X) && !(points[0].Y > points[1].Y))
                    {
                        rectangleSymbol = Rectangle.FromLTRB(points[0].X, points[0].Y, points[1].X, points[1].Y);
                    }
                    else if ((points[0].X <= points[1].X) && (points[0].Y > points[1].Y))
                    {
                        rectangleSymbol = Rectangle.FromLTRB(points[0].X, points[1].Y, points[1].X, points[0].Y);
                    }
                    else if ((points[0].X > points[1].X) && !(points[0].Y > points[1].Y))
                    {
                        rectangleSymbol = Rectangle.FromLTRB(points[1].X, points[0].Y, points[0].X, points[1].Y);
                    }
                    else
                    {
                        rectangleSymbol = Rectangle.FromLTRB(points[1].X, points[1].Y, points[0].X, points[0].Y);
                    }
                    if ((points[2].X <= points[3].X) && !(points[2].Y > points[3].Y))
                    {
                        rect2 = Rectangle.FromLTRB(points[2].X, points[2].Y, points[3].X, points[3].Y);
                    }
                    else if ((points[2].X <= points[3].X) && (points[2].Y > points[3].Y))
                    {
                        rect2 = Rectangle.FromLTRB(points[2].X, points[3].Y, points[3].X, points[2].Y);
                    }
                    else if ((points[2].X > points[3].X) && !(points[2].Y > points[3].Y))
                    {
                        rect2 = Rectangle.FromLTRB(points[3].X, points[2].Y, points[2].X, points[3].Y);
                    }
                    else
                    {
                        rect2 = Rectangle.FromLTRB(points[3].X, points[3].Y, points[2].X, points[2].Y);
                    }
                    // With the example and Location (100,50), the cached result is X 104, Y 54,
                    // width 32, height 28.
                    rectangleSymbol = Rectangle.Union(rectangleSymbol, rect2);
                    rectangleSymbol.X += Location.X;
                    rectangleSymbol.Y += Location.Y;
                }
                m_rectTrack = rectangleSymbol;
                return m_rectTrack;
            }
        }

        public override Rectangle GetRectangleNoOberleitungGrey
        {
            get { return GetRectangleTracks; }
        }

        public override Rectangle GetRectangleTexts
        {
            get { return GetRectangleTracks; }
        }

        /// <summary>
        /// Text layer callback. It sets the full symbol transform, including Location, and then
        /// draws only the debug hit areas. The pink box is the text hit rectangle that
        /// OnPaint_Tracks derives, and the green box is the symbol hit rectangle, which is always
        /// zero-sized here. SmoothingMode is set back to None at the end, so later painters on the
        /// shared Graphics start unsmoothed.
        /// </summary>
        public override void OnPaint_Texts(object sender, PaintEventArgs eventArgs)
        {
            Graphics g = eventArgs.Graphics;

            // Each layer callback builds its own transform from scratch instead of relying on what
            // an earlier callback left on the Graphics.
            g.ResetTransform();
            g.TranslateTransform(RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y);
            g.RotateTransform(RotationAngle);
            g.ScaleTransform(ScaleFactor, ScaleFactor);
            // Anti-aliasing is on only while the debug fills are drawn.
            g.SmoothingMode = SmoothingMode.AntiAlias;

            if (ShowHitAreas)
            {
                using (HatchBrush brush = new HatchBrush(HatchStyle.Percent50, Color.Pink))
                {
                    Rectangle rect = new Rectangle(TextHitOffsetPoint, TextHitSize);
                    g.FillRectangle(brush, rect);
                }
                using (HatchBrush brush = new HatchBrush(HatchStyle.Percent50, Color.LightGreen))
                {
                    Rectangle rect = new Rectangle(SymbolHitOffsetPoint, SymbolHitSize);
                    g.FillRectangle(brush, rect);
                }
            }
            g.SmoothingMode = SmoothingMode.None;
        }

        public override Rectangle GetRectangleOverlayBorders
        {
            get { return GetRectangleTracks; }
        }

        /// <summary>
        /// Overlay layer callback. It applies the symbol transform and, when ShowOverlay is on,
        /// draws the OverlaySwitchposition leg outline in the overlay colour at width 1.
        /// </summary>
        public override void OnPaint_OverlayBorders(object sender, PaintEventArgs eventArgs)
        {
            Graphics g = eventArgs.Graphics;

            g.ResetTransform();
            g.TranslateTransform(RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y);
            g.RotateTransform(RotationAngle);
            g.ScaleTransform(ScaleFactor, ScaleFactor);

            EstwColor colorOverlay = OverlayColor;

            if (ShowWeichenlaufkette)
            {
                PaintOutline(eventArgs.Graphics, EstwColor.YellowColor, true, 1f);
            }
            if (ShowOverlay)
            {
                PaintOutline(g, colorOverlay, false, 1f);
            }
        }

        /// <summary>
        /// Fills one closed eight-point polygon around the symbol when it is selected or when
        /// Merker contains OB. The points run along the upper edge, up around the diverging leg,
        /// across, back down, along to the far end and back along the lower edge, so the polygon
        /// hugs the symbol instead of filling a box. Worked example for Mount_3linksoben at
        /// rotation 0: (-16,-8.5), (-12,-8.5), (-14,-14), (0,-14), (5,-8.5), (16,-8.5), (16,8.5),
        /// (-16,8.5).
        /// </summary>
        public override void OnPaint_SelectionGrids(object sender, PaintEventArgs eventArgs)
        {
            Graphics g = eventArgs.Graphics;

            g.ResetTransform();
            g.TranslateTransform(RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y);
            g.RotateTransform(RotationAngle);
            g.ScaleTransform(ScaleFactor, ScaleFactor);

            if (ShowSelectState || MerkerTextObExist)
            {
                PointF pt_links_oben = new PointF(0, 0);
                PointF pt_links_unten = new PointF(0, 0);
                PointF pt_rechts_oben = new PointF(0, 0);
                PointF pt_rechts_unten = new PointF(0, 0);
                PointF pt_unten = new PointF(0, 0);
                PointF pt_oben = new PointF(0, 0);
                PointF pt_abzweig_links = new PointF(0, 0);
                PointF pt_abzweig_rechts = new PointF(0, 0);

                // When the symbol is rotated at all, the outline is widened by 3 units and the
                // diverging corner moved by 1.5 to 3 units. This keeps the track lines covered
                // after rounding at non-zero angles. Example: Mount_3linksoben at 90 degrees
                // puts the left edge at -19 instead of -16.
                int one = 0;
                if (0 != RotationAngle)
                {
                    one = 1;
                }

                if (Mountdirection == MountDirection.Mount_3linksoben)
                {
                    pt_links_oben = new PointF(-16 - (one * 3), -8.5f);
                    pt_links_unten = new PointF(-16 - (one * 3), 8.5f);
                    pt_rechts_oben = new PointF(16 + (one * 3), -8.5f);
                    pt_rechts_unten = new PointF(16 + (one * 3), 8.5f);
                    pt_unten = new PointF(-0 - (one * 1.5f), -14 - (one * 3));
                    pt_oben = new PointF(-14 - (one * 1.5f), -14 - (one * 3));
                    pt_abzweig_links = new PointF(-12, -8.5f);
                    pt_abzweig_rechts = new PointF(5, -8.5f);
                }
                else if (Mountdirection == MountDirection.Mount_3linksunten)
                {
                    // The unten and rechts variants follow the Mount_3linksoben shape with the
                    // signs flipped. The half-unit values (16.5, 0.5, 14.5 and 15) make them
                    // differ slightly from an exact mirror.
                    pt_links_oben = new PointF(16.5f + (one * 3), 8.5f);
                    pt_links_unten = new PointF(16.5f + (one * 3), -8.5f);
                    pt_rechts_oben = new PointF(-16 - (one * 3), 8.5f);
                    pt_rechts_unten = new PointF(-16 - (one * 3), -8.5f);

                    pt_unten = new PointF(0.5f + (one * 1.5f), 15 + (one * 3));
                    pt_oben = new PointF(14.5f + (one * 1.5f), 15 + (one * 3));
                    pt_abzweig_links = new PointF(12, 8.5f);
                    pt_abzweig_rechts = new PointF(-5, 8.5f);
                }
                else if (Mountdirection == MountDirection.Mount_3rechtsunten)
                {
                    pt_links_oben = new PointF(-16 - (one * 3), 8.5f);
                    pt_links_unten = new PointF(-16 - (one * 3), -8.5f);
                    pt_rechts_oben = new PointF(16 + (one * 3), 8.5f);
                    pt_rechts_unten = new PointF(16 + (one * 3), -8.5f);

                    pt_unten = new PointF(-0.5f - (one * 1.5f), 15 + (one * 3));
                    pt_oben = new PointF(-14.5f - (one * 1.5f), 15 + (one * 3));
                    pt_abzweig_links = new PointF(-12, 8.5f);
                    pt_abzweig_rechts = new PointF(5, 8.5f);
                }
                else if (Mountdirection == MountDirection.Mount_3rechtsoben)
                {
                    pt_links_oben = new PointF(16.5f + (one * 3), -8.5f);
                    pt_links_unten = new PointF(16.5f + (one * 3), 8.5f);
                    pt_rechts_oben = new PointF(-16 - (one * 3), -8.5f);
                    pt_rechts_unten = new PointF(-16 - (one * 3), 8.5f);

                    pt_unten = new PointF(0 + (one * 1.5f), -14 - (one * 3));
                    pt_oben = new PointF(14 + (one * 1.5f), -14 - (one * 3));
                    pt_abzweig_links = new PointF(12, -8.5f);
                    pt_abzweig_rechts = new PointF(-5, -8.5f);
                }

                // Order matters here. AddPolygon joins the points in sequence and closes the
                // figure, so swapping two entries would make the outline cross itself.
                PointF[] points = new PointF[] { pt_links_oben, pt_abzweig_links, pt_oben, pt_unten, pt_abzweig_rechts, pt_rechts_oben, pt_rechts_unten, pt_links_unten };
                using (GraphicsPath path = new GraphicsPath())
                {
                    path.AddPolygon(points);
                    // Brush choice: a hatch of SelectStateColor over BackColor when selected with
                    // a Hatch brush, and solid SelectStateColor when selected with any other
                    // brush. When only the OB marker triggered the fill, it is solid gray whatever
                    // the brush setting.
                    if (SelectStateBrush == SelectStateBrushType.Hatch && ShowSelectState)
                    {
                        using (HatchBrush brush = new HatchBrush(HatchStyle.Percent50, SelectStateColor, BackColor))
                        {
                            g.FillPath(brush, path);
                        }
                    }
                    else
                    {
                        if (ShowSelectState)
                        {
                            using (SolidBrush brush = new SolidBrush(SelectStateColor))
                            {
                                g.FillPath(brush, path);
                            }
                        }
                        else
                        {
                            using (SolidBrush brush = new SolidBrush(EstwColor.GrayColor))
                            {
                                g.FillPath(brush, path);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Grey layer callback that draws nothing itself. It copies this control's current state
        /// into each existing paint object: selection, colours, pen width, overlay, Gfm flag and
        /// OberleitungOff from the OB marker test. The layer control then draws those objects
        /// consistently with the symbol. Each object is null-checked because the DataProvider
        /// setter only creates those whose point array is non-empty.
        /// </summary>
        public override void OnPaint_NoOberleitungGrey(object sender, PaintEventArgs eventArgs)
        {
            if (m_PaintObjectWeichenVorSchenkelLinks != null)
            {
                m_PaintObjectWeichenVorSchenkelLinks.OberleitungOff = MerkerTextObExist;
                m_PaintObjectWeichenVorSchenkelLinks.SelectStateBrush = SelectStateBrush;
                m_PaintObjectWeichenVorSchenkelLinks.Selection = ShowSelectState;
                m_PaintObjectWeichenVorSchenkelLinks.BackColor = BackColor;
                m_PaintObjectWeichenVorSchenkelLinks.SelectStateColor = SelectStateColor;
                // With a solid selection fill and no route use, the segment colour is forced to
                // black. Otherwise it takes the same colour rule as the left leg in
                // OnPaint_Tracks.
                if (ShowSelectState && SelectStateBrush == SelectStateBrushType.Solid && !UsedByCompleteRailway && !UsedByArrangeRailway)
                {
                    m_PaintObjectWeichenVorSchenkelLinks.StrangFarbe = EstwColor.BlackColor;
                }
                else
                {
                    EstwColor color = GetLinkerStrangFarbe();
                    m_PaintObjectWeichenVorSchenkelLinks.StrangFarbe = color;
                }
                int penwith;
                // Width is 3 only for a route leg that is not road-protected and that
                // Switchposition selects. Example: UsedByCompleteRailway true, RoadProtection
                // false and Linkslage give left 3, right 1 and tip 3. Setting RoadProtection drops
                // all three to 1.
                if ((UsedByCompleteRailway || UsedByArrangeRailway) && !RoadProtection && Switchposition == Weichenlage.Linkslage)
                {
                    penwith = Convert.ToInt32(3);
                }
                else
                {
                    penwith = Convert.ToInt32(1);
                }
                m_PaintObjectWeichenVorSchenkelLinks.PenWidth = penwith;
                m_PaintObjectWeichenVorSchenkelLinks.RoadProtection = RoadProtection;
                // ShowOverlay is copied first and then narrowed. With the overlay on, only the leg
                // whose side equals OverlaySwitchposition keeps it, so at most one leg object
                // shows an overlay, while the tip object follows ShowOverlay directly.
                m_PaintObjectWeichenVorSchenkelLinks.ShowOverlay = ShowOverlay;
                if (ShowOverlay)
                {
                    if (OverlaySwitchposition == Weichenlage.Linkslage)
                    {
                        m_PaintObjectWeichenVorSchenkelLinks.ShowOverlay = true;
                    }
                    else
                    {
                        m_PaintObjectWeichenVorSchenkelLinks.ShowOverlay = false;
                    }
                }
                m_PaintObjectWeichenVorSchenkelLinks.OverlayColor = OverlayColor;
                m_PaintObjectWeichenVorSchenkelLinks.ShowWeichenlaufkette = ShowWeichenlaufkette;
                m_PaintObjectWeichenVorSchenkelLinks.SupportGfm = SupportGfmWeichenVorSchenkelLinks;
            }
            if (m_PaintObjectWeichenVorSchenkelRechts != null)
            {
                m_PaintObjectWeichenVorSchenkelRechts.OberleitungOff = MerkerTextObExist;
                m_PaintObjectWeichenVorSchenkelRechts.SelectStateBrush = SelectStateBrush;
                m_PaintObjectWeichenVorSchenkelRechts.Selection = ShowSelectState;
                m_PaintObjectWeichenVorSchenkelRechts.BackColor = BackColor;
                m_PaintObjectWeichenVorSchenkelRechts.SelectStateColor = SelectStateColor;
                if (ShowSelectState && SelectStateBrush == SelectStateBrushType.Solid && !UsedByCompleteRailway && !UsedByArrangeRailway)
                {
                    m_PaintObjectWeichenVorSchenkelRechts.StrangFarbe = EstwColor.BlackColor;
                }
                else
                {
                    EstwColor color = GetRechterStrangFarbe();
                    m_PaintObjectWeichenVorSchenkelRechts.StrangFarbe = color;
                }
                int penwith;
                // Same width rule as the left leg, with Rechtslage in place of Linkslage.
                if ((UsedByCompleteRailway || UsedByArrangeRailway) && !RoadProtection && Switchposition == Weichenlage.Rechtslage)
                {
                    penwith = Convert.ToInt32(3);
                }
                else
                {
                    penwith = Convert.ToInt32(1);
                }
                m_PaintObjectWeichenVorSchenkelRechts.PenWidth = penwith;
                m_PaintObjectWeichenVorSchenkelRechts.RoadProtection = RoadProtection;
                m_PaintObjectWeichenVorSchenkelRechts.ShowOverlay = ShowOverlay;
                if (ShowOverlay)
                {
                    if (OverlaySwitchposition == Weichenlage.Rechtslage)
                    {
                        m_PaintObjectWeichenVorSchenkelRechts.ShowOverlay = true;
                    }
                    else
                    {
                        m_PaintObjectWeichenVorSchenkelRechts.ShowOverlay = false;
                    }
                }
                m_PaintObjectWeichenVorSchenkelRechts.OverlayColor = OverlayColor;
                m_PaintObjectWeichenVorSchenkelRechts.ShowWeichenlaufkette = ShowWeichenlaufkette;
                m_PaintObjectWeichenVorSchenkelRechts.SupportGfm = SupportGfmWeichenVorSchenkelRechts;
            }
            if (m_PaintObjectWeichenVorspitze != null)
            {
                m_PaintObjectWeichenVorspitze.OberleitungOff = MerkerTextObExist;
                m_PaintObjectWeichenVorspitze.SelectStateBrush = SelectStateBrush;
                m_PaintObjectWeichenVorspitze.Selection = ShowSelectState;
                m_PaintObjectWeichenVorspitze.BackColor = BackColor;
                m_PaintObjectWeichenVorspitze.SelectStateColor = SelectStateColor;
                if (ShowSelectState && SelectStateBrush == SelectStateBrushType.Solid && !UsedByCompleteRailway && !UsedByArrangeRailway)
                {
                    m_PaintObjectWeichenVorspitze.StrangFarbe = EstwColor.BlackColor;
                }
                else
                {
                    EstwColor color = GetSpitzeFarbe();
                    m_PaintObjectWeichenVorspitze.StrangFarbe = color;
                }
                int penwith;
                // The tip object ignores Switchposition: any route use without road protection
                // makes it 3 wide.
                if ((UsedByCompleteRailway || UsedByArrangeRailway) && !RoadProtection)
                {
                    penwith = Convert.ToInt32(3);
                }
                else
                {
                    penwith = Convert.ToInt32(1);
                }
                m_PaintObjectWeichenVorspitze.PenWidth = penwith;
                m_PaintObjectWeichenVorspitze.RoadProtection = RoadProtection;
                m_PaintObjectWeichenVorspitze.ShowOverlay = ShowOverlay;
                m_PaintObjectWeichenVorspitze.OverlayColor = OverlayColor;
                m_PaintObjectWeichenVorspitze.ShowWeichenlaufkette = ShowWeichenlaufkette;
                m_PaintObjectWeichenVorspitze.SupportGfm = SupportGfmWeichenSpitze;
            }
        }

        public override void OnPaint_Tracks(object sender, PaintEventArgs eventArgs)
        {
            Graphics g = eventArgs.Graphics;

            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.ResetTransform();
            g.TranslateTransform(RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y);
            g.RotateTransform(RotationAngle);
            g.ScaleTransform(ScaleFactor, ScaleFactor);

            // pt_weichenschenkel_links and pt_rampe_links stay at the origin in every mount
            // direction, so the tip and the straight leg both start at the centre. The diverging
            // leg starts half a unit off centre on the tip side.
            PointF pt_weichenspitze = new PointF(0, 0);
            PointF pt_weichenschenkel_rechts = new PointF(0, 0);
            PointF pt_weichenschenkel_links = new PointF(0, 0);
            PointF pt_rampe_rechts = new PointF(0, 0);
            PointF pt_rampe_links = new PointF(0, 0);
            PointF pt_spitze = new PointF(0, 0);

            if (Mountdirection == MountDirection.Mount_3linksoben)
            {
                // Mount_3linksoben draws the tip from (0,0) to (16,0), the straight leg from (0,0)
                // to (-16,0), and the diverging leg from (0.5,0) up to (-7,-14). These ends match
                // WeichenspitzePoint and WeichenschenkelRechtsPoint for this mount. The straight
                // end is drawn at -16, while WeichenschenkelLinksPoint reports -14.
                pt_weichenspitze = new PointF(-7, -14);
                pt_weichenschenkel_rechts = new PointF(0.5f, 0);
                pt_weichenschenkel_links = new PointF(0, 0);
                pt_rampe_rechts = new PointF(-16, 0);
                pt_rampe_links = new PointF(0, 0);
                pt_spitze = new PointF(16, 0);
            }
            else if (Mountdirection == MountDirection.Mount_3rechtsunten)
            {
                // Mount_3rechtsunten differs from Mount_3linksoben only in the diverging end,
                // which goes down to (-7,14). The two mounts below are the x-mirrored versions of
                // these two.
                pt_weichenspitze = new PointF(-7, 14);
                pt_weichenschenkel_rechts = new PointF(0.5f, 0);
                pt_weichenschenkel_links = new PointF(0, 0);
                pt_rampe_rechts = new PointF(-16, 0);
                pt_rampe_links = new PointF(0, 0);
                pt_spitze = new PointF(16, 0);
            }
            else if (Mountdirection == MountDirection.Mount_3rechtsoben)
            {
                pt_weichenspitze = new PointF(7, -14);
                pt_weichenschenkel_rechts = new PointF(-0.5f, 0);
                pt_weichenschenkel_links = new PointF(0, 0);
                pt_rampe_rechts = new PointF(16, 0);
                pt_rampe_links = new PointF(0, 0);
                pt_spitze = new PointF(-16, 0);
            }
            else if (Mountdirection == MountDirection.Mount_3linksunten)
            {
                pt_weichenspitze = new PointF(7, 14);
                pt_weichenschenkel_rechts = new PointF(-0.5f, 0);
                pt_weichenschenkel_links = new PointF(0, 0);
                pt_rampe_rechts = new PointF(16, 0);
                pt_rampe_links = new PointF(0, 0);
                pt_spitze = new PointF(-16, 0);
            }

            // The text hit rectangle is derived only while it is still empty. So it is computed on
            // the first paint after construction or after a Mountdirection change, and any
            // non-empty value is kept.
            if (TextHitOffsetPoint == Point.Empty)
            {
                if (Mountdirection == MountDirection.Mount_3linksunten)
                {
                    // Example for Mount_3linksunten: pt_spitze is (-16,0), so the offset is
                    // (-16,-4). The size is (|16 - (-16)|, |14 - 0 + 4|) = (32,18).
                    m_textHitOffsetPoint = new Point((int)pt_spitze.X, (int)pt_spitze.Y - 4);
                }
                else if (Mountdirection == MountDirection.Mount_3rechtsoben)
                {
                    // Example for Mount_3rechtsoben: the offset is (-16,-14), at the height of
                    // the diverging end. The size is (|16 - (-16)|, |0 - (-14) + 4|) = (32,18).
                    m_textHitOffsetPoint = new Point((int)pt_spitze.X, (int)pt_weichenspitze.Y);
                }
                else if (Mountdirection == MountDirection.Mount_3rechtsunten)
                {
                    // Example for Mount_3rechtsunten: the offset is (-16,-4). The size is (|16 -
                    // (-16)|, |14 - 0 + 4|) = (32,18).
                    m_textHitOffsetPoint = new Point((int)pt_rampe_rechts.X, (int)pt_rampe_rechts.Y - 4);
                }
                else if (Mountdirection == MountDirection.Mount_3linksoben)
                {
                    // Example for Mount_3linksoben: the offset is (-16,-18). The size is (|16 -
                    // (-16)|, |0 + 4 - (-14) + 4|) = (32,22). The height reaches 4 units below the
                    // straight track.
                    m_textHitOffsetPoint = new Point((int)pt_rampe_rechts.X, (int)pt_weichenspitze.Y - 4);
                }
            }
            // Size is checked separately from the offset, so an offset already set still gets a
            // size derived from the same points when the size is empty.
            if (TextHitSize == Size.Empty)
            {
                if (Mountdirection == MountDirection.Mount_3linksunten)
                {
                    m_textHitSize = new Size(Math.Abs((int)(pt_rampe_rechts.X - pt_spitze.X)), Math.Abs((int)(pt_weichenspitze.Y - pt_spitze.Y + (4))));
                }
                else if (Mountdirection == MountDirection.Mount_3rechtsoben)
                {
                    m_textHitSize = new Size(Math.Abs((int)(pt_rampe_rechts.X - pt_spitze.X)), Math.Abs((int)(pt_spitze.Y - pt_weichenspitze.Y + (4))));
                }
                else if (Mountdirection == MountDirection.Mount_3rechtsunten)
                {
                    m_textHitSize = new Size(Math.Abs((int)(pt_spitze.X - pt_rampe_rechts.X)), Math.Abs((int)(pt_weichenspitze.Y - pt_rampe_rechts.Y + (4))));
                }
                else if (Mountdirection == MountDirection.Mount_3linksoben)
                {
                    m_textHitSize = new Size(Math.Abs((int)(pt_spitze.X - pt_rampe_rechts.X)), Math.Abs((int)(pt_spitze.Y + 4 - pt_weichenspitze.Y + (4))));
                }
            }

            // Colours are fetched once per paint. Each pen starts in its colour and is switched to
            // white dashes and back around each line it draws.
            EstwColor colorLinkerStrang = GetLinkerStrangFarbe();
            EstwColor colorRechterStrang = GetRechterStrangFarbe();
            EstwColor colorSpitze = GetSpitzeFarbe();

            using (Pen penK = new Pen(colorSpitze))
            {
                // The tip pen is 3 wide whenever the symbol is in either route and not
                // road-protected. The leg pens below add the condition that Switchposition selects
                // their leg, so the other leg stays 1 wide.
                if ((UsedByCompleteRailway || UsedByArrangeRailway) && !RoadProtection)
                {
                    penK.Width = Convert.ToInt32(3);
                }
                else
                {
                    penK.Width = Convert.ToInt32(1);
                }
                using (Pen penA = new Pen(colorLinkerStrang))
                {
                    if (((UsedByCompleteRailway && Switchposition == Weichenlage.Linkslage)
                        || (UsedByArrangeRailway && Switchposition == Weichenlage.Linkslage))
                        && !RoadProtection)
                    {
                        penA.Width = Convert.ToInt32(3);
                    }
                    else
                    {
                        penA.Width = Convert.ToInt32(1);
                    }
                    using (Pen penG = new Pen(colorRechterStrang))
                    {
                        if (((UsedByCompleteRailway && Switchposition == Weichenlage.Rechtslage)
                            || (UsedByArrangeRailway && Switchposition == Weichenlage.Rechtslage))
                            && !RoadProtection)
                        {
                            penG.Width = Convert.ToInt32(3);
                        }
                        else
                        {
                            penG.Width = Convert.ToInt32(1);
                        }
                        // Only the end cap is squared, which extends each line past its end point
                        // by half the pen width.
                        penK.EndCap = LineCap.Square;
                        // Unprotected case: a single tip line from the centre to pt_spitze. The
                        // colour and dash style are saved and restored around the draw, so the Gfm
                        // substitution does not leak into later uses of the pen.
                        if (!RoadProtection)
                        {
                            var colorTemp = penK.Color;
                            if (!SupportGfmWeichenSpitze)
                            {
                                penK.Color = EstwColor.WhiteColor;
                                penK.DashStyle = DashStyle.Dash;
                            }
                            g.DrawLine(penK, pt_rampe_links, pt_spitze);
                            penK.Color = colorTemp;
                            penK.DashStyle = DashStyle.Solid;
                        }
                        else
                        {
                            // Road-protected case: the tip becomes two lines at y+4 and y-4. On
                            // the side facing the diverging leg, the inner end moves 4 - 2.66 =
                            // 1.34 units toward the tip. Example for Mount_3linksoben: (0,4) to
                            // (16,4) and (1.34,-4) to (16,-4).
                            var colorTemp = penK.Color;
                            if (!SupportGfmWeichenSpitze)
                            {
                                penK.Color = EstwColor.WhiteColor;
                                penK.DashStyle = DashStyle.Dash;
                            }
                            if (Mountdirection == MountDirection.Mount_3linksunten)
                            {
                                g.DrawLine(penK, new PointF(pt_rampe_links.X - 4f + 2.66f, pt_rampe_links.Y + 4f), new PointF(pt_spitze.X, pt_spitze.Y + 4));
                                g.DrawLine(penK, new PointF(pt_rampe_links.X, pt_rampe_links.Y - 4f), new PointF(pt_spitze.X, pt_spitze.Y - 4));
                            }
                            else if (Mountdirection == MountDirection.Mount_3linksoben)
                            {
                                g.DrawLine(penK, new PointF(pt_rampe_links.X, pt_rampe_links.Y + 4), new PointF(pt_spitze.X, pt_spitze.Y + 4));
                                g.DrawLine(penK, new PointF(pt_rampe_links.X + 4f - 2.66f, pt_rampe_links.Y - 4f), new PointF(pt_spitze.X, pt_spitze.Y - 4));
                            }
                            else if (Mountdirection == MountDirection.Mount_3rechtsunten)
                            {
                                g.DrawLine(penK, new PointF(pt_rampe_links.X + 4f - 2.66f, pt_rampe_links.Y + 4f), new PointF(pt_spitze.X, pt_spitze.Y + 4));
                                g.DrawLine(penK, new PointF(pt_rampe_links.X, pt_rampe_links.Y - 4f), new PointF(pt_spitze.X, pt_spitze.Y - 4));
                            }
                            else if (Mountdirection == MountDirection.Mount_3rechtsoben)
                            {
                                g.DrawLine(penK, new PointF(pt_rampe_links.X, pt_rampe_links.Y + 4), new PointF(pt_spitze.X, pt_spitze.Y + 4));
                                g.DrawLine(penK, new PointF(pt_rampe_links.X - 4f + 2.66f, pt_rampe_links.Y - 4f), new PointF(pt_spitze.X, pt_spitze.Y - 4));
                            }
                            penK.Color = colorTemp;
                            penK.DashStyle = DashStyle.Solid;
                        }
                        penG.EndCap = LineCap.Square;
                        penA.EndCap = LineCap.Square;
                        // For the links mounts the diverging leg is drawn with the right-leg pen
                        // and the straight leg with the left-leg pen; the else branch swaps them
                        // for the rechts mounts. This matches WeichenschenkelRechtsPoint, which is
                        // the diverging end for links mounts and a straight-leg point for rechts
                        // mounts.
                        if (Mountdirection == MountDirection.Mount_3linksoben || Mountdirection == MountDirection.Mount_3linksunten)
                        {
                            if (!RoadProtection)
                            {
                                var colorTemp = penG.Color;
                                if (!SupportGfmWeichenVorSchenkelRechts)
                                {
                                    penG.Color = EstwColor.WhiteColor;
                                    penG.DashStyle = DashStyle.Dash;
                                }
                                // pt_weichenschenkel_rechts to pt_weichenspitze is the diverging
                                // leg, and pt_weichenschenkel_links to pt_rampe_rechts is the
                                // straight leg.
                                g.DrawLine(penG, pt_weichenschenkel_rechts, pt_weichenspitze);
                                penG.Color = colorTemp;
                                penG.DashStyle = DashStyle.Solid;

                                colorTemp = penA.Color;
                                if (!SupportGfmWeichenVorSchenkelLinks)
                                {
                                    penA.Color = EstwColor.WhiteColor;
                                    penA.DashStyle = DashStyle.Dash;
                                }
                                g.DrawLine(penA, pt_weichenschenkel_links, pt_rampe_rechts);
                                penA.Color = colorTemp;
                                penA.DashStyle = DashStyle.Solid;
                            }
                            else
                            {
                                // Road-protected legs become line pairs. The diverging pair ends 4
                                // units either side in x at the far end. The straight pair runs at
                                // y-4 and y+4. Worked example for Mount_3linksoben: diverging
                                // lines (-6.16,-4) to (-11,-14) and (1.84,-4) to (-3,-14);
                                // straight lines (-6.66,-4) to (-16,-4) and (4,4) to (-16,4).
                                var colorTemp = penG.Color;
                                if (!SupportGfmWeichenVorSchenkelRechts)
                                {
                                    penG.Color = EstwColor.WhiteColor;
                                    penG.DashStyle = DashStyle.Dash;
                                }
                                if (Mountdirection == MountDirection.Mount_3linksunten)
                                {
                                    g.DrawLine(penG, new PointF(pt_weichenschenkel_rechts.X - 4f + 2.66f, pt_weichenschenkel_rechts.Y + 4f), new PointF(pt_weichenspitze.X - 4f, pt_weichenspitze.Y));
                                    g.DrawLine(penG, new PointF(pt_weichenschenkel_rechts.X + 4f + 2.66f, pt_weichenschenkel_rechts.Y + 4f), new PointF(pt_weichenspitze.X + 4, pt_weichenspitze.Y));
                                }
                                else if (Mountdirection == MountDirection.Mount_3linksoben)
                                {
                                    g.DrawLine(penG, new PointF(pt_weichenschenkel_rechts.X - 4f - 2.66f, pt_weichenschenkel_rechts.Y - 4f), new PointF(pt_weichenspitze.X - 4f, pt_weichenspitze.Y));
                                    g.DrawLine(penG, new PointF(pt_weichenschenkel_rechts.X + 4f - 2.66f, pt_weichenschenkel_rechts.Y - 4f), new PointF(pt_weichenspitze.X + 4, pt_weichenspitze.Y));
                                }
                                penG.Color = colorTemp;
                                penG.DashStyle = DashStyle.Solid;

                                colorTemp = penA.Color;
                                if (!SupportGfmWeichenVorSchenkelLinks)
                                {
                                    penA.Color = EstwColor.WhiteColor;
                                    penA.DashStyle = DashStyle.Dash;
                                }
                                if (Mountdirection == MountDirection.Mount_3linksunten)
                                {
                                    g.DrawLine(penA, new PointF(pt_weichenschenkel_links.X - 4f, pt_weichenschenkel_links.Y - 4f), new PointF(pt_rampe_rechts.X, pt_rampe_rechts.Y - 4));
                                    g.DrawLine(penA, new PointF(pt_weichenschenkel_links.X + 4f + 2.66f, pt_weichenschenkel_links.Y + 4f), new PointF(pt_rampe_rechts.X, pt_rampe_rechts.Y + 4));
                                }
                                else if (Mountdirection == MountDirection.Mount_3linksoben)
                                {
                                    g.DrawLine(penA, new PointF(pt_weichenschenkel_links.X - 4f - 2.66f, pt_weichenschenkel_links.Y - 4f), new PointF(pt_rampe_rechts.X, pt_rampe_rechts.Y - 4));
                                    g.DrawLine(penA, new PointF(pt_weichenschenkel_links.X + 4f, pt_weichenschenkel_links.Y + 4f), new PointF(pt_rampe_rechts.X, pt_rampe_rechts.Y + 4));
                                }
                                penA.Color = colorTemp;
                                penA.DashStyle = DashStyle.Solid;
                            }
                        }
                        else
                        {
                            // Rechts mounts: the left-leg pen draws the diverging leg and the
                            // right-leg pen the straight leg, the reverse of the branch above.
                            if (!RoadProtection)
                            {
                                var colorTemp = penA.Color;
                                if (!SupportGfmWeichenVorSchenkelLinks)
                                {
                                    penA.Color = EstwColor.WhiteColor;
                                    penA.DashStyle = DashStyle.Dash;
                                }
                                g.DrawLine(penA, pt_weichenschenkel_rechts, pt_weichenspitze);
                                penA.Color = colorTemp;
                                penA.DashStyle = DashStyle.Solid;

                                colorTemp = penG.Color;
                                if (!SupportGfmWeichenVorSchenkelRechts)
                                {
                                    penG.Color = EstwColor.WhiteColor;
                                    penG.DashStyle = DashStyle.Dash;
                                }
                                g.DrawLine(penG, pt_weichenschenkel_links, pt_rampe_rechts);
                                penG.Color = colorTemp;
                                penG.DashStyle = DashStyle.Solid;
                            }
                            else
                            {
                                // Same line-pair construction as the links branch: each pair
                                // starts 4 units above or below the axis, with the 2.66-unit x
                                // shifts mirrored for these mounts.
                                var colorTemp = penA.Color;
                                if (!SupportGfmWeichenVorSchenkelLinks)
                                {
                                    penA.Color = EstwColor.WhiteColor;
                                    penA.DashStyle = DashStyle.Dash;
                                }
                                if (Mountdirection == MountDirection.Mount_3rechtsoben)
                                {
                                    g.DrawLine(penA, new PointF(pt_weichenschenkel_rechts.X - 4f + 2.66f, pt_weichenschenkel_rechts.Y - 4f), new PointF(pt_weichenspitze.X - 4f, pt_weichenspitze.Y));
                                    g.DrawLine(penA, new PointF(pt_weichenschenkel_rechts.X + 4f + 2.66f, pt_weichenschenkel_rechts.Y - 4f), new PointF(pt_weichenspitze.X + 4f, pt_weichenspitze.Y));
                                }
                                else if (Mountdirection == MountDirection.Mount_3rechtsunten)
                                {
                                    g.DrawLine(penA, new PointF(pt_weichenschenkel_rechts.X - 4f - 2.66f, pt_weichenschenkel_rechts.Y + 4f), new PointF(pt_weichenspitze.X - 4f, pt_weichenspitze.Y));
                                    g.DrawLine(penA, new PointF(pt_weichenschenkel_rechts.X + 4f - 2.66f, pt_weichenschenkel_rechts.Y + 4f), new PointF(pt_weichenspitze.X + 4, pt_weichenspitze.Y));
                                }
                                penA.Color = colorTemp;
                                penA.DashStyle = DashStyle.Solid;

                                colorTemp = penG.Color;
                                if (!SupportGfmWeichenVorSchenkelRechts)
                                {
                                    penG.Color = EstwColor.WhiteColor;
                                    penG.DashStyle = DashStyle.Dash;
                                }
                                if (Mountdirection == MountDirection.Mount_3rechtsoben)
                                {
                                    g.DrawLine(penG, new PointF(pt_weichenschenkel_links.X + 4f + 2.66f, pt_weichenschenkel_links.Y - 4f), new PointF(pt_rampe_rechts.X, pt_rampe_rechts.Y - 4f));
                                    g.DrawLine(penG, new PointF(pt_weichenschenkel_links.X - 4f, pt_weichenschenkel_links.Y + 4f), new PointF(pt_rampe_rechts.X, pt_rampe_rechts.Y + 4));
                                }
                                else if (Mountdirection == MountDirection.Mount_3rechtsunten)
                                {
                                    g.DrawLine(penG, new PointF(pt_weichenschenkel_links.X + 4f, pt_weichenschenkel_links.Y - 4f), new PointF(pt_rampe_rechts.X, pt_rampe_rechts.Y - 4));
                                    g.DrawLine(penG, new PointF(pt_weichenschenkel_links.X - 4f - 2.66f, pt_weichenschenkel_links.Y + 4f), new PointF(pt_rampe_rechts.X, pt_rampe_rechts.Y + 4));
                                }
                                penG.Color = colorTemp;
                                penG.DashStyle = DashStyle.Solid;
                            }
                        }
                    }
                }
            }
            // Runs on every track paint. The handler is added once when either blink flag is set
            // and removed once both are clear. m_BlinkEventHandler doubles as the subscribed
            // marker, so repeated paints never add it twice. A flag change therefore takes effect
            // on the paint that follows the setter's Invalidate.
            if (m_bSymbolBlinking || m_bVerschlussBlinking)
            {
                if (m_BlinkEventHandler == null)
                {
                    m_BlinkEventHandler = new BlinkEventHandler(Weichengruppe_EventBlink);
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

        /// <summary>
        /// Draws the Text label beside the symbol. The box width grows with the text length and is
        /// shifted per mount direction; it gets a red background while ChangePositionProtection is
        /// set, and the text uses the GetTextColor colour. For angles strictly between 90 and 270
        /// degrees it re-anchors the text and rotates it by RotationAngle minus 180. It also
        /// updates the blink subscription, can show the debug hit areas, and otherwise draws in
        /// whatever transform the Graphics already carries.
        /// </summary>
        void Weichengruppe_EventPaintObject(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            if (ShowWeichenlaufkette)
            {
                PaintOutline(e.Graphics, EstwColor.YellowColor, true, 1f);
            }

            Rectangle signalNameRectangle;
            // Width grows by about 9 units per character while the right edge stays at x=36.
            // Lengths 1 to 5 give X 21, 12, 3, -7 and -16 with widths 15, 24, 33, 43 and 52. Six
            // or more characters are clamped to X -25, width 61. An empty text gets a 6-unit box
            // ending at 27.
            switch (Text.Length)
            {
                case 0:
                    signalNameRectangle = new Rectangle(21, 8, 6, 16);
                    break;
                case 1:
                    signalNameRectangle = new Rectangle(21, 8, 15, 16);
                    break;
                case 2:
                    signalNameRectangle = new Rectangle(12, 8, 24, 16);
                    break;
                case 3:
                    signalNameRectangle = new Rectangle(3, 8, 33, 16);
                    break;
                case 4:
                    signalNameRectangle = new Rectangle(-7, 8, 43, 16);
                    break;
                case 5:
                    signalNameRectangle = new Rectangle(-16, 8, 52, 16);
                    break;
                default:
                    signalNameRectangle = new Rectangle(-25, 8, 61, 16);
                    break;
            }

            // The per-mount shift moves the label to larger y for the oben mounts (Y +4) and to
            // smaller y for the unten mounts (Y -34). Example: a one-character label on
            // Mount_3linksoben moves from (21,8) to (3,12) and spans y 12 to 28. On
            // Mount_3linksunten it goes to (5,-26) and spans y -26 to -10.
            if (Mountdirection == MountDirection.Mount_3linksoben)
            {
                signalNameRectangle.X -= 18;
                signalNameRectangle.Y += 4;
            }
            else if (Mountdirection == MountDirection.Mount_3linksunten)
            {
                signalNameRectangle.X -= 16;
                signalNameRectangle.Y -= 34;
            }
            else if (Mountdirection == MountDirection.Mount_3rechtsunten)
            {
                signalNameRectangle.X -= 18;
                signalNameRectangle.Y -= 34;
            }
            else if (Mountdirection == MountDirection.Mount_3rechtsoben)
            {
                signalNameRectangle.X -= 16;
                signalNameRectangle.Y += 4;
            }
            // The bottom-right corner of the label box is taken into device coordinates with the
            // incoming transform. It becomes the anchor when the text is re-oriented below.
            Matrix matrix = g.Transform;
            System.Drawing.Point[] points = new System.Drawing.Point[1];
            points[0] = new System.Drawing.Point(signalNameRectangle.X + signalNameRectangle.Width, signalNameRectangle.Y + signalNameRectangle.Height);
            matrix.TransformPoints(points);
            EstwColor txtColor = GetTextColor();

            if (ChangePositionProtection)
            {
                using (SolidBrush redBrush = new SolidBrush(EstwColor.RedColor))
                {
                    g.FillRectangle(redBrush, signalNameRectangle);
                }
            }

            GraphicsState state = null;
            // Between 90 and 270 degrees, exclusive, the transform is rebuilt from scratch. It
            // translates to the device anchor, nudged by (font size - 1) times ScaleFactor along
            // the rotated axes, then rotates by RotationAngle - 180 and scales. X is set to 1, so
            // the text starts just right of the anchor, while Y keeps its per-mount value. Example
            // at 180 degrees: sin is 0 and cos is -1, so the anchor moves up by (size - 1) *
            // ScaleFactor, truncated to an integer, and the rotation is 0.
            if (RotationAngle > 90 && RotationAngle < 270)
            {
                // g.Save lets the original transform be restored after the text is drawn. Angles
                // of exactly 90 and 270 stay on the normal path.
                state = g.Save();
                g.ResetTransform();
                double sin = Math.Sin(Math.PI * RotationAngle / 180d);
                double cos = Math.Cos(Math.PI * RotationAngle / 180d);
                int offsetX = (int)((SignalFont.Size - 1f) * sin * ScaleFactor);
                int offsetY = (int)((SignalFont.Size - 1f) * cos * ScaleFactor);
                g.TranslateTransform(points[0].X - offsetX, points[0].Y + offsetY);
                g.RotateTransform((180 - RotationAngle) * -1);
                g.ScaleTransform(ScaleFactor, ScaleFactor);
                signalNameRectangle.X = 1;
            }

            using (SolidBrush solidBrush = new SolidBrush(txtColor))
            {
                using (System.Drawing.Font font = SignalFont)
                {
                    // The drawing box is raised 2 units and grown by 2, so its bottom edge stays
                    // where the red background ends. Example: (3,12,15,16) becomes (3,10,15,18).
                    Rectangle textRectangle = signalNameRectangle;
                    textRectangle.Y -= 2;
                    textRectangle.Height += 2;

                    g.DrawString(Text, font, solidBrush, textRectangle, StringFormat.GenericDefault);
                }
            }

            // Restores only when the branch above saved a state. Both tests use the same angle
            // range, so they always pair up.
            if (RotationAngle > 90 && RotationAngle < 270)
            {
                if (state != null)
                {
                    g.Restore(state);
                }
            }

            if (m_bSymbolBlinking || m_bVerschlussBlinking)
            {
                if (m_BlinkEventHandler == null)
                {
                    m_BlinkEventHandler = new BlinkEventHandler(Weichengruppe_EventBlink);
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

            // Same debug hit-area fills as OnPaint_Texts. After the restore above, they are drawn
            // in the incoming transform again.
            if (ShowHitAreas)
            {
                using (HatchBrush brush = new HatchBrush(HatchStyle.Percent50, Color.Pink))
                {
                    Rectangle rect = new Rectangle(TextHitOffsetPoint, TextHitSize);
                    g.FillRectangle(brush, rect);
                }
                using (HatchBrush brush = new HatchBrush(HatchStyle.Percent50, Color.LightGreen))
                {
                    Rectangle rect = new Rectangle(SymbolHitOffsetPoint, SymbolHitSize);
                    g.FillRectangle(brush, rect);
                }
            }
            g.SmoothingMode = SmoothingMode.None;
        }

        /// <summary>
        /// The tip colour ignores Switchposition. Occupied wins over complete route, which wins
        /// over arrange route, and an idle tip is yellow. Example: occupied and in a complete route
        /// gives red.
        /// </summary>
        EstwColor GetSpitzeFarbe()
        {
            if (OccupyStatus)
            {
                return EstwColor.RedColor;
            }
            else if (UsedByCompleteRailway)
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
        }

        /// <summary>
        /// A leg only takes the occupied or route colour when Switchposition is Linkslage;
        /// otherwise it is yellow. Example: OccupyStatus true with Rechtslage gives a yellow left
        /// leg, a red right leg and a red tip. With undef, both legs are yellow.
        /// </summary>
        EstwColor GetLinkerStrangFarbe()
        {
            if (OccupyStatus && Switchposition == Weichenlage.Linkslage)
            {
                return EstwColor.RedColor;
            }
            else if (UsedByCompleteRailway && Switchposition == Weichenlage.Linkslage)
            {
                return EstwColor.CompleteRailway;
            }
            else if (UsedByArrangeRailway && Switchposition == Weichenlage.Linkslage)
            {
                return EstwColor.ArrangeRailway;
            }
            else if (Switchposition == Weichenlage.Linkslage)
            {
                return EstwColor.YellowColor;
            }
            else
            {
                return EstwColor.YellowColor;
            }
        }

        /// <summary>
        /// Mirror of GetLinkerStrangFarbe, keyed on Rechtslage.
        /// </summary>
        EstwColor GetRechterStrangFarbe()
        {
            if (OccupyStatus && Switchposition == Weichenlage.Rechtslage)
            {
                return EstwColor.RedColor;
            }
            else if (UsedByCompleteRailway && Switchposition == Weichenlage.Rechtslage)
            {
                return EstwColor.CompleteRailway;
            }
            else if (UsedByArrangeRailway && Switchposition == Weichenlage.Rechtslage)
            {
                return EstwColor.ArrangeRailway;
            }
            else if (Switchposition == Weichenlage.Rechtslage)
            {
                return EstwColor.YellowColor;
            }
            else
            {
                return EstwColor.YellowColor;
            }
        }

        /// <summary>
        /// Called on each EventBlink tick while subscribed. It stores the phase in m_bBlinkState
        /// and invalidates the control.
        /// </summary>
        void Weichengruppe_EventBlink(object sender, BlinkEventArgs e)
        {
            m_bBlinkState = e.BlinkStateOn;
            Invalidate();
        }

        /// <summary>
        /// Label colour priority: TakesFlankprotection first (CompleteRailway colour), then
        /// ChangePositionProtection (white, drawn on the red box), and yellow otherwise.
        /// </summary>
        EstwColor GetTextColor()
        {
            if (TakesFlankprotection)
            {
                return EstwColor.CompleteRailway;
            }
            else if (ChangePositionProtection)
            {
                return EstwColor.WhiteColor;
            }
            else return EstwColor.YellowColor;
        }

        /// <summary>
        /// Replacing the provider tears down the old paint objects and rebuilds up to three from
        /// the new IWeichenDataprovider: one for the tip and one per leg, each only if its point
        /// array is non-null and non-empty. The Gfm flags are then copied from the provider, and
        /// Weichenueberwachung is reassigned to itself. The base setter runs first, so DataProvider
        /// already returns the new value in the checks below.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public override IDataProvider DataProvider
        {
            get
            {
                return base.DataProvider;
            }
            set
            {
                base.DataProvider = value;
                // Old objects are removed from the layer before new ones are made. Both removal
                // and the later AddPaintObject calls are skipped when Layercontrol is null.
                if (m_PaintObjectWeichenVorspitze != null && Layercontrol != null)
                {
                    Layercontrol.RemovePaintObject(m_PaintObjectWeichenVorspitze);
                }
                if (m_PaintObjectWeichenVorSchenkelLinks != null && Layercontrol != null)
                {
                    Layercontrol.RemovePaintObject(m_PaintObjectWeichenVorSchenkelLinks);
                }
                if (m_PaintObjectWeichenVorSchenkelRechts != null && Layercontrol != null)
                {
                    Layercontrol.RemovePaintObject(m_PaintObjectWeichenVorSchenkelRechts);
                }
                // A provider of another type, or null, leaves the old objects removed and the Gfm
                // flags unchanged.
                if (DataProvider is IWeichenDataprovider)
                {
                    IWeichenDataprovider weichenDataprovider = (IWeichenDataprovider)DataProvider;
                    if (weichenDataprovider.WeichenVorspitze != null && weichenDataprovider.WeichenVorspitze.Length != 0)
                    {
                        // Each path starts at this symbol's connection point in layer coordinates
                        // and continues with the provider's points, which are copied without any
                        // transform. The object name is the control's Name plus a fixed suffix.
                        m_PaintObjectWeichenVorspitze = LayerControl.CreatePaintObject(this, Name + "WeichenVorspitze");
                        PointF[] pathPoints = new PointF[weichenDataprovider.WeichenVorspitze.Length + 1];
                        // GetRotatedPoint subtracts 100 from each coordinate, and these lines add
                        // Location plus 100. The offsets cancel, so the result is the transformed
                        // point plus Location. Example: WeichenspitzePoint (16,0), rotation 0,
                        // scale 1, fix point (20,20) and Location (200,50) give (36,20), then
                        // (-64,-80), then (236,70).
                        pathPoints[0] = GetRotatedPoint(WeichenspitzePoint);
                        pathPoints[0].X += Location.X + 100;
                        pathPoints[0].Y += Location.Y + 100;
                        for (int i = 0; i < weichenDataprovider.WeichenVorspitze.Length; i++)
                        {
                            pathPoints[i + 1] = weichenDataprovider.WeichenVorspitze[i];
                        }
                        m_PaintObjectWeichenVorspitze.AddGraphicPath(pathPoints);
                        if (Layercontrol != null)
                        {
                            Layercontrol.AddPaintObject(m_PaintObjectWeichenVorspitze);
                        }
                    }
                    if (weichenDataprovider.WeichenVorSchenkelLinks != null && weichenDataprovider.WeichenVorSchenkelLinks.Length != 0)
                    {
                        // Same construction for the left leg, starting at
                        // WeichenschenkelLinksPoint.
                        m_PaintObjectWeichenVorSchenkelLinks = LayerControl.CreatePaintObject(this, Name + "WeichenVorSchenkelLinks");
                        PointF[] pathPoints = new PointF[weichenDataprovider.WeichenVorSchenkelLinks.Length + 1];
                        pathPoints[0] = GetRotatedPoint(WeichenschenkelLinksPoint);
                        pathPoints[0].X += Location.X + 100;
                        pathPoints[0].Y += Location.Y + 100;
                        for (int i = 0; i < weichenDataprovider.WeichenVorSchenkelLinks.Length; i++)
                        {
                            pathPoints[i + 1] = weichenDataprovider.WeichenVorSchenkelLinks[i];
                        }
                        m_PaintObjectWeichenVorSchenkelLinks.AddGraphicPath(pathPoints);
                        if (Layercontrol != null)
                        {
                            Layercontrol.AddPaintObject(m_PaintObjectWeichenVorSchenkelLinks);
                        }
                    }
                    if (weichenDataprovider.WeichenVorSchenkelRechts != null && weichenDataprovider.WeichenVorSchenkelRechts.Length != 0)
                    {
                        // Same construction for the right leg, starting at
                        // WeichenschenkelRechtsPoint.
                        m_PaintObjectWeichenVorSchenkelRechts = LayerControl.CreatePaintObject(this, Name + "WeichenVorSchenkelRechts");
                        PointF[] pathPoints = new PointF[weichenDataprovider.WeichenVorSchenkelRechts.Length + 1];
                        pathPoints[0] = GetRotatedPoint(WeichenschenkelRechtsPoint);
                        pathPoints[0].X += Location.X + 100;
                        pathPoints[0].Y += Location.Y + 100;
                        for (int i = 0; i < weichenDataprovider.WeichenVorSchenkelRechts.Length; i++)
                        {
                            pathPoints[i + 1] = weichenDataprovider.WeichenVorSchenkelRechts[i];
                        }
                        m_PaintObjectWeichenVorSchenkelRechts.AddGraphicPath(pathPoints);
                        if (Layercontrol != null)
                        {
                            Layercontrol.AddPaintObject(m_PaintObjectWeichenVorSchenkelRechts);
                        }
                    }
                    // The Gfm flags go through their setters, which invalidate the control and
                    // m_layerControl only when a value actually changes.
                    SupportGfmWeichenSpitze = weichenDataprovider.SupportGfmWeichenSpitze;
                    SupportGfmWeichenVorSchenkelLinks = weichenDataprovider.SupportGfmWeichenVorSchenkelLinks;
                    SupportGfmWeichenVorSchenkelRechts = weichenDataprovider.SupportGfmWeichenVorSchenkelRechts;
                }
                // Reassigning the current value re-runs that setter's blink rule, so the blink
                // flags match the stored Switchposition after the provider swap.
                Weichenueberwachung = Weichenueberwachung;
            }
        }

        /// <summary>
        /// Maps a local point through the same rotate-and-scale transform as GetRectangleTracks,
        /// built on a Graphics from this control. It then shifts the result by -100 on both axes,
        /// which the DataProvider setter adds back. Location is not applied here.
        /// </summary>
        PointF GetRotatedPoint(PointF point)
        {
            Graphics g = CreateGraphics();
            g.ResetTransform();
            g.TranslateTransform(RotationFixPoint.X, RotationFixPoint.Y);
            g.RotateTransform(RotationAngle);
            g.ScaleTransform(ScaleFactor, ScaleFactor);
            Matrix transform = g.Transform;
            PointF[] points = new PointF[] { point };
            transform.TransformPoints(points);
            points[0].X -= 100f;
            points[0].Y -= 100f;
            return points[0];
        }

        #endregion

        #region Anschlusspunkte

        /// <summary>
        /// Tip connection point: (16,0) for Mount_3linksoben and Mount_3rechtsunten and (-16,0) for
        /// the other two, matching pt_spitze in OnPaint_Tracks.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), ESTWBrowsable(false), Browsable(false)]
        public PointF WeichenspitzePoint
        {
            get
            {
                if (Mountdirection == MountDirection.Mount_3linksoben || Mountdirection == MountDirection.Mount_3rechtsunten)
                {
                    return new PointF(16, 0);
                }
                else
                {
                    return new PointF(-16, 0);
                }
            }
        }

        /// <summary>
        /// Right-leg connection point. For the links mounts it is the diverging end, (-7,-14) or
        /// (7,14). For the rechts mounts it is a point on the straight leg at x -14 or 14, two
        /// units short of where the drawn line ends at ±16.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), ESTWBrowsable(false), Browsable(false)]
        public PointF WeichenschenkelRechtsPoint
        {
            get
            {
                if (Mountdirection == MountDirection.Mount_3linksoben)
                {
                    return new PointF(-7, -14);
                }
                else if (Mountdirection == MountDirection.Mount_3rechtsunten)
                {
                    return new PointF(-14, 0);
                }
                else if (Mountdirection == MountDirection.Mount_3linksunten)
                {
                    return new PointF(7, 14);
                }
                else
                {
                    return new PointF(14, 0);
                }
            }
        }

        /// <summary>
        /// The array has a fixed order: tip, right leg, left leg. It is rebuilt on each read from
        /// the current mount direction.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), ESTWBrowsable(false), Browsable(false), ReadOnly(true)]
        public override PointF[] ConnectionPoints
        {
            get
            {
                return new PointF[] { WeichenspitzePoint, WeichenschenkelRechtsPoint, WeichenschenkelLinksPoint };
            }
        }

        /// <summary>
        /// Left-leg connection point, the mirror of WeichenschenkelRechtsPoint. For the links
        /// mounts it is a straight-leg point at x -14 or 14. For the rechts mounts it is the
        /// diverging end, (-7,14) or (7,-14).
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), ESTWBrowsable(false), Browsable(false)]
        public PointF WeichenschenkelLinksPoint
        {
            get
            {
                if (Mountdirection == MountDirection.Mount_3linksoben)
                {
                    return new PointF(-14, 0);
                }
                else if (Mountdirection == MountDirection.Mount_3rechtsunten)
                {
                    return new PointF(-7, 14);
                }
                else if (Mountdirection == MountDirection.Mount_3linksunten)
                {
                    return new PointF(14, 0);
                }
                else
                {
                    return new PointF(7, -14);
                }
            }
        }

        #endregion

        #region Attribute aus der Basisklasse unterdrücken

        /// <summary>
        /// These geometry properties are pinned: the getters return fixed values and the setters
        /// discard their input, so the designer cannot change them. Reset writes through the
        /// discarding setter, and ShouldSerialize compares the pinned value with itself, so it
        /// always returns false.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), ESTWBrowsable(false), Browsable(false)]
        public override Point SelectStateOffsetPoint
        {
            get { return new Point(-27, -28); }
            set { }
        }

        public override void ResetSelectStateOffsetPoint()
        {
            SelectStateOffsetPoint = new Point(-27, -28);
        }

        public override bool ShouldSerializeSelectStateOffsetPoint()
        {
            return !SelectStateOffsetPoint.Equals(new Point(-27, -28));
        }

        /// <summary>
        /// The pinned overlay values, (-27,-28) and 55 by 56, are not what MouseDown uses.
        /// MouseDown reads m_overlayOffsetPoint and m_overlaySize, which the constructor sets to
        /// (-16,-14) and 32 by 28.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), ESTWBrowsable(false), Browsable(false)]
        public override Point OverlayOffsetPoint
        {
            get { return new Point(-27, -28); }
            set { }
        }

        public override void ResetOverlayOffsetPoint()
        {
            OverlayOffsetPoint = new Point(-27, -28);
        }

        public override bool ShouldSerializeOverlayOffsetPoint()
        {
            return !OverlayOffsetPoint.Equals(new Point(-27, -28));
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), ESTWBrowsable(false), Browsable(false)]
        public override Size OverlaySize
        {
            get { return new Size(55, 56); }
            set { }
        }

        public override void ResetOverlaySize()
        {
            OverlaySize = new Size(55, 56);
        }

        public override bool ShouldSerializeOverlaySize()
        {
            return !OverlaySize.Equals(new Size(55, 56));
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), ESTWBrowsable(false), Browsable(false)]
        public override Size SelectStateSize
        {
            get { return new Size(55, 56); }
            set { }
        }

        public override void ResetSelectStateSize()
        {
            SelectStateSize = new Size(55, 56);
        }

        public override bool ShouldSerializeSelectStateSize()
        {
            return !SelectStateSize.Equals(new Size(55, 56));
        }

        /// <summary>
        /// Symbol and arrange-route hit areas are pinned to zero. MouseDown tests only the text and
        /// overlay rectangles.
        /// </summary>
        [Browsable(false), ESTWBrowsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Point SymbolHitOffsetPoint
        {
            get { return new Point(0, 0); }
            set { }
        }

        [Browsable(false), ESTWBrowsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Point ArrangeRailwayHitOffsetPoint
        {
            get { return new Point(0, 0); }
            set { }
        }


        [Browsable(false), ESTWBrowsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Size SymbolHitSize
        {
            get
            {
                return new Size(0, 0);
            }
            set { }
        }


        [Browsable(false), ESTWBrowsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Size ArrangeRailwayHitSize
        {
            get { return new Size(0, 0); }
            set { }
        }

        /// <summary>
        /// Only a real change is processed. The new brush goes to every existing paint object, then
        /// to the base, and then both the control and m_layerControl are invalidated.
        /// m_layerControl must be set before this setter runs with a changed value.
        /// </summary>
        [DefaultValue(SelectStateBrushType.Hatch), ESTWBrowsable(true), Browsable(true), Category("ESTWDesigner"), DisplayName("Selektion Füllmuster"), Description("SelectState Brush (default = Hatch) für den ESTW SelectState"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override SelectStateBrushType SelectStateBrush
        {
            get
            {
                return base.SelectStateBrush;
            }
            set
            {
                if (base.SelectStateBrush != value)
                {
                    if (m_PaintObjectWeichenVorSchenkelLinks != null)
                    {
                        m_PaintObjectWeichenVorSchenkelLinks.SelectStateBrush = value;
                    }
                    if (m_PaintObjectWeichenVorSchenkelRechts != null)
                    {
                        m_PaintObjectWeichenVorSchenkelRechts.SelectStateBrush = value;
                    }
                    if (m_PaintObjectWeichenVorspitze != null)
                    {
                        m_PaintObjectWeichenVorspitze.SelectStateBrush = value;
                    }
                    base.SelectStateBrush = value;
                    Invalidate();
                    m_layerControl.Invalidate();
                }
            }
        }


        #endregion

        #region Public Properties

        /// <summary>
        /// Affects only the label: it gets a red box and white text, unless TakesFlankprotection
        /// sets the text colour first. Only the control itself is invalidated.
        /// </summary>
        [DefaultValue(false), Browsable(true), ESTWBrowsable(true), DisplayName("Umstellsperre"), Category("ESTWDesigner"), Description("Gegen Umstellen gesperrt (default = false)"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ChangePositionProtection
        {
            get
            {
                return m_bChangePositionProtection;
            }
            set
            {
                if (m_bChangePositionProtection != value)
                {
                    m_bChangePositionProtection = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// A changed marker resets the arrange-route hit fields. It also recomputes OberleitungOff
        /// on each paint object from MerkerTextObExist, then invalidates the control and
        /// m_layerControl. Assigning the same string does nothing.
        /// </summary>
        [DefaultValue(""), Browsable(true), ESTWBrowsable(true), DisplayName("Merker"), Category("ESTWDesigner"), Description("Merker Text z.B. OB=Oberleitung fehlt (default = Leertext)"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Merker
        {
            get { return m_Merker; }
            set
            {
                if (m_Merker != value)
                {
                    m_arrangeRailwayHitSize = new Size(0, 0);
                    m_arrangeRailwayHitOffsetPoint = new Point(0, 0);
                    m_Merker = value;
                    if (m_PaintObjectWeichenVorSchenkelLinks != null)
                    {
                        m_PaintObjectWeichenVorSchenkelLinks.OberleitungOff = MerkerTextObExist;
                    }
                    if (m_PaintObjectWeichenVorSchenkelRechts != null)
                    {
                        m_PaintObjectWeichenVorSchenkelRechts.OberleitungOff = MerkerTextObExist;
                    }
                    if (m_PaintObjectWeichenVorspitze != null)
                    {
                        m_PaintObjectWeichenVorspitze.OberleitungOff = MerkerTextObExist;
                    }
                    Invalidate();
                    m_layerControl.Invalidate();
                }
            }
        }

        /// <summary>
        /// Removes every "OB " and then every remaining "OB" from Merker, and appends one space if
        /// something was removed and text is left. Examples: "OB X" becomes "X ", "OB" becomes an
        /// empty string, and "X" stays "X". A null or empty Merker is returned as it is.
        /// </summary>
        string MerkerText
        {
            get
            {
                string modifiedMerker = Merker;
                if (!string.IsNullOrEmpty(Merker))
                {
                    modifiedMerker = Merker.Replace("OB ", "");
                    modifiedMerker = modifiedMerker.Replace("OB", "");
                    if (modifiedMerker != Merker && modifiedMerker != "")
                    {
                        modifiedMerker = modifiedMerker + " ";
                    }
                }
                return modifiedMerker;
            }
        }

        /// <summary>
        /// True exactly when MerkerText differs from Merker, that is, when Merker contains "OB"
        /// anywhere, including inside a longer token such as "BOB". A null or empty Merker gives
        /// false. This value drives the grey selection polygon and OberleitungOff on the paint
        /// objects.
        /// </summary>
        bool MerkerTextObExist
        {
            get
            {
                return MerkerText != Merker;
            }
        }

        /// <summary>
        /// When false, OnPaint_Tracks draws the tip as a white dashed line instead of in its state
        /// colour. If any of the three Gfm flags is true, the AZG and simulation menu items are
        /// also enabled, provided their other conditions hold.
        /// </summary>
        [DefaultValue(true), Browsable(true), ESTWBrowsable(true), DisplayName("GFM Weichenspitze vorhanden"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Category("ESTWDesigner"), Description("Weiche hat Gleisfreimeldung an der Weichenspitze (default = true)")]
        public bool SupportGfmWeichenSpitze
        {
            get
            {
                return m_bSupportGfmWeichenSpitze;
            }
            set
            {
                if (m_bSupportGfmWeichenSpitze != value)
                {
                    m_bSupportGfmWeichenSpitze = value;
                    Invalidate();
                    m_layerControl.Invalidate();
                }
            }
        }

        /// <summary>
        /// When false, the left-leg pen draws white and dashed. That is the straight leg for the
        /// links mounts and the diverging leg for the rechts mounts.
        /// </summary>
        [DefaultValue(true), Browsable(true), ESTWBrowsable(true), DisplayName("GFM WeichenVorSchenkelLinks vorhanden"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Category("ESTWDesigner"), Description("Weiche hat Gleisfreimeldung am WeichenVorSchenkelLinks (default = true)")]
        public bool SupportGfmWeichenVorSchenkelLinks
        {
            get
            {
                return m_bSupportGfmWeichenVorSchenkelLinks;
            }
            set
            {
                if (m_bSupportGfmWeichenVorSchenkelLinks != value)
                {
                    m_bSupportGfmWeichenVorSchenkelLinks = value;
                    Invalidate();
                    m_layerControl.Invalidate();
                }
            }
        }

        /// <summary>
        /// When false, the right-leg pen draws white and dashed. That is the diverging leg for the
        /// links mounts and the straight leg for the rechts mounts.
        /// </summary>
        [DefaultValue(true), Browsable(true), ESTWBrowsable(true), DisplayName("GFM WeichenVorSchenkelRechts vorhanden"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Category("ESTWDesigner"), Description("Weiche hat Gleisfreimeldung am WeichenVorSchenkelRechts (default = true)")]
        public bool SupportGfmWeichenVorSchenkelRechts
        {
            get
            {
                return m_bSupportGfmWeichenVorSchenkelRechts;
            }
            set
            {
                if (m_bSupportGfmWeichenVorSchenkelRechts != value)
                {
                    m_bSupportGfmWeichenVorSchenkelRechts = value;
                    Invalidate();
                    m_layerControl.Invalidate();
                }
            }
        }

        /// <summary>
        /// Switches OnPaint_Tracks to paired lines and forces every pen to width 1. The value is
        /// pushed to the paint objects at once instead of waiting for the grey layer to copy it.
        /// </summary>
        [DefaultValue(false), Browsable(true), ESTWBrowsable(true), DisplayName("Befahrsperre"), Category("ESTWDesigner"), Description("Gegen Befahren gesperrt (default = false)"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool RoadProtection
        {
            get { return m_bRoadProtection; }
            set
            {
                if (m_bRoadProtection != value)
                {
                    m_bRoadProtection = value;
                    if (m_PaintObjectWeichenVorSchenkelLinks != null)
                    {
                        m_PaintObjectWeichenVorSchenkelLinks.RoadProtection = m_bRoadProtection;
                    }
                    if (m_PaintObjectWeichenVorSchenkelRechts != null)
                    {
                        m_PaintObjectWeichenVorSchenkelRechts.RoadProtection = m_bRoadProtection;
                    }
                    if (m_PaintObjectWeichenVorspitze != null)
                    {
                        m_PaintObjectWeichenVorspitze.RoadProtection = m_bRoadProtection;
                    }
                    Invalidate();
                    m_layerControl.Invalidate();
                }
            }
        }

        /// <summary>
        /// Setting this also drives m_bVerschlussBlinking, which keeps the blink handler subscribed
        /// from the next track paint on, independent of Switchposition and Weichenueberwachung.
        /// </summary>
        [DefaultValue(false), Browsable(true), ESTWBrowsable(true), DisplayName("Umstellaufforderung"), Category("ESTWDesigner"), Description("Aufforderung zum Umstellen (default = false)"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ChangePositionRequest
        {
            get
            {
                return m_bChangePositionRequest;
            }
            set
            {
                if (m_bChangePositionRequest != value)
                {
                    m_bChangePositionRequest = value;
                    m_bVerschlussBlinking = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Occupied turns the tip red, and also the leg that Switchposition selects, ahead of any
        /// route colour.
        /// </summary>
        [DefaultValue(false), Browsable(true), ESTWBrowsable(true), DisplayName("Besetzt"), Category("ESTWDesigner"), Description("Weiche durch Zug/Lok besetzt (default = false)"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool OccupyStatus
        {
            get
            {
                return m_bOccupyStatus;
            }
            set
            {
                if (m_bOccupyStatus != value)
                {
                    m_bOccupyStatus = value;

                    Invalidate();
                    m_layerControl.Invalidate();
                }
            }
        }

        /// <summary>
        /// Debug switch for the pink and green hit-area fills in the text painters.
        /// </summary>
        [DefaultValue(false), Browsable(true), ESTWBrowsable(true), DisplayName("Maustreffer Flächen ein/aus"), Category("ESTWDesigner"), Description("Maustreffer Flächen anzeigen (default = false)"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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

        [DefaultValue(false), Browsable(true), ESTWBrowsable(true), DisplayName("Weichenlaufkette ein/aus"), Category("ESTWDesigner"), Description("Weichenlaufkette Ausleuchtung anzeigen (default = false)"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ShowWeichenlaufkette
        {
            get { return false; }
            set
            {
            }
        }

        /// <summary>
        /// Chooses which leg PaintOutline outlines and which leg paint object keeps ShowOverlay.
        /// The default Rechtslage matches the field initialiser.
        /// </summary>
        [DefaultValue(Weichenlage.Rechtslage), Browsable(true), ESTWBrowsable(true), DisplayName("Farbrahmen Weichenlage"), Category("ESTWDesigner"), Description("Farbrahmensymbol ändern (default = Rechtslage)"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Weichenlage OverlaySwitchposition
        {
            get { return m_OverlaySwitchposition; }
            set
            {
                if (m_OverlaySwitchposition != value)
                {
                    m_OverlaySwitchposition = value;
                    Invalidate();
                    m_layerControl.Invalidate();
                }
            }
        }

        /// <summary>
        /// Feeds the leg colours, the leg pen widths and the leg paint objects. With undef, neither
        /// leg takes a state colour or the wider pen, and the blink flag is set.
        /// </summary>
        [DefaultValue(Weichenlage.Rechtslage), Browsable(true), ESTWBrowsable(true), DisplayName("Weichenlage"), Category("ESTWDesigner"), Description("Weichenlage ändern (default = Rechtslage)"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Weichenlage Switchposition
        {
            get { return m_Weichenlage; }
            set
            {
                // The blink flags are updated on every assignment, even when the position is
                // unchanged. The symbol blinks while the position is undef or the
                // switch is not supervised in an end position.
                if (value == Weichenlage.undef || m_bWeichenueberwachung == false)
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
                    // Only the left, right and undef positions are stored; any
                    // other value leaves the old position in place. The control is still
                    // invalidated whenever the value differs from the stored one.
                    if (value == Weichenlage.Linkslage || value == Weichenlage.Rechtslage || value == Weichenlage.undef)
                    {
                        m_Weichenlage = value;
                    }
                    Invalidate();
                    m_layerControl.Invalidate();
                }
            }
        }

        /// <summary>
        /// There is no change check: every assignment goes to the paint objects and the base and
        /// invalidates m_layerControl. Right clicks set it to true, and menu clicks and menu
        /// closing set it back to false.
        /// </summary>
        [DefaultValue(false), Browsable(true), ESTWBrowsable(true), DisplayName("Selektion einschalten"), Category("ESTWDesigner"), Description("ESTW Show Selected State (Default = false)"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override bool ShowSelectState
        {
            get
            {
                return base.ShowSelectState;
            }
            set
            {
                if (m_PaintObjectWeichenVorSchenkelLinks != null)
                {
                    m_PaintObjectWeichenVorSchenkelLinks.Selection = value;
                }
                if (m_PaintObjectWeichenVorSchenkelRechts != null)
                {
                    m_PaintObjectWeichenVorSchenkelRechts.Selection = value;
                }
                if (m_PaintObjectWeichenVorspitze != null)
                {
                    m_PaintObjectWeichenVorspitze.Selection = value;
                }
                base.ShowSelectState = value;
                m_layerControl.Invalidate();
            }
        }

        /// <summary>
        /// Passes straight through to the base. The override carries the designer attributes,
        /// including the EstwColor converter and editor.
        /// </summary>
        [Browsable(true), ESTWBrowsable(true), DisplayName("Farbrahmen Farbe"), Category("ESTWDesigner"),
        Description("Farbe für ESTW Overlay Rechteck-Rahmen (Default = CompleteRailway)"), TypeConverter(typeof(EstwColorConverter)), Editor(typeof(EstwColorEditor), typeof(UITypeEditor)),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override EstwColor OverlayColor
        {
            get
            {
                return base.OverlayColor;
            }
            set
            {
                base.OverlayColor = value;
            }
        }

        /// <summary>
        /// Invalidates only m_layerControl here, and only on change. Any further invalidation is
        /// left to the UiBase setter.
        /// </summary>
        [DefaultValue(false), Browsable(true), ESTWBrowsable(true), DisplayName("Farbrahmen einschalten"), Category("ESTWDesigner"), Description("ESTW Overlay Rechteck-Rahmen anzeigen(Default = false)"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override bool ShowOverlay
        {
            get
            {
                return base.ShowOverlay;
            }
            set
            {
                if (base.ShowOverlay != value)
                {
                    base.ShowOverlay = value;
                    m_layerControl.Invalidate();
                }
            }
        }

        /// <summary>
        /// Complete-route use picks the CompleteRailway colour (below occupied) and the 3-unit
        /// pens. It wins over arrange-route use when both are set.
        /// </summary>
        [DefaultValue(false), Browsable(true), ESTWBrowsable(true), DisplayName("Verwendung Zugstraße"), Category("ESTWDesigner"), Description("Weiche in Zugstraße verwendet (default = false)"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool UsedByCompleteRailway
        {
            get
            {
                return m_bUsedByCompleteRailway;
            }
            set
            {
                if (m_bUsedByCompleteRailway != value)
                {
                    m_bUsedByCompleteRailway = value;
                    Invalidate();
                    m_layerControl.Invalidate();
                }
            }
        }

        /// <summary>
        /// Arrange-route use gives the ArrangeRailway colour only when the element is neither
        /// occupied nor in a complete route. The pen widths treat both route kinds alike.
        /// </summary>
        [DefaultValue(false), Browsable(true), ESTWBrowsable(true), DisplayName("Verwendung Rangierstraße"), Category("ESTWDesigner"), Description("Weiche in Rangierstraße verwendet (default = false)"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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
                    Invalidate();
                    m_layerControl.Invalidate();
                }
            }
        }

        [DefaultValue(false), Browsable(true), ESTWBrowsable(true), DisplayName("Verschluss"), Category("ESTWDesigner"), Description("Weiche durch Fahrstraße verschlossen (default = false)"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool Verschluss
        {
            get { return false; }
            set
            {
            }
        }

        [DefaultValue(false), Browsable(true), ESTWBrowsable(true), DisplayName("Flankenschutz bieten"), Category("ESTWDesigner"), Description("Weiche bietet anderen Fahrstraßen Flankenschutz (default = false)"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool DeliversFlankprotection
        {
            get
            {
                return m_bDeliversFlankprotection;
            }
            set
            {
                if (m_bDeliversFlankprotection != value)
                {
                    m_bDeliversFlankprotection = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Takes priority in GetTextColor, colouring the label in the CompleteRailway colour even
        /// while ChangePositionProtection is set.
        /// </summary>
        [DefaultValue(false), Browsable(true), ESTWBrowsable(true), DisplayName("Flankenschutz Besitz"), Category("ESTWDesigner"), Description("Weiche besitzt Flankenschutz (default = false)"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool TakesFlankprotection
        {
            get
            {
                return m_bTakesFlankprotection;
            }
            set
            {
                if (m_bTakesFlankprotection != value)
                {
                    m_bTakesFlankprotection = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Supervision false sets the symbol blink flag regardless of position.
        /// </summary>
        [DefaultValue(true), Browsable(true), ESTWBrowsable(true), DisplayName("Weichenüberwachung"), Category("ESTWDesigner"), Description("Weiche in überwachter Endposition (default = true)"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool Weichenueberwachung
        {
            get { return m_bWeichenueberwachung; }
            set
            {
                // This mirrors the rule in Switchposition: blinking is on when the stored position
                // is undef or supervision is false. It is evaluated before the new
                // value is stored, so it always runs, even when the value is unchanged.
                if (m_Weichenlage == Weichenlage.undef || value == false)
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
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Only the four Mount_3 values are stored; any other value is dropped. The text hit fields
        /// are cleared whenever the value differs from the stored one, even when it is dropped. The
        /// control is then invalidated, so the next OnPaint_Tracks can rebuild those fields.
        /// </summary>
        [DefaultValue(MountDirection.Mount_3linksoben), Browsable(true), ESTWBrowsable(true), DisplayName("Weicheneinbaulage"), Category("ESTWDesigner"), Description("Weicheneinbaulage ändern (default = Abzweig(3) links oben)"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public MountDirection Mountdirection
        {
            get { return m_Mountdirection; }
            set
            {
                if (m_Mountdirection != value)
                {
                    if (value == MountDirection.Mount_3linksoben || value == MountDirection.Mount_3linksunten || value == MountDirection.Mount_3rechtsunten || value == MountDirection.Mount_3rechtsoben)
                    {
                        m_Mountdirection = value;
                    }
                    m_textHitOffsetPoint = Point.Empty;
                    m_textHitSize = Size.Empty;
                    Invalidate();
                }
            }
        }
        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Maps the click from device coordinates back into local symbol units by inverting the
        /// full paint transform. It tests the text hit rectangle first and the overlay rectangle
        /// second. A right click selects with a hatch brush and opens the context menu at the raw
        /// mouse location; a left click appends the provider's command text to
        /// StateProvider.InputLine. Nothing happens without both a DataProvider and a
        /// StateProvider, or outside both rectangles.
        /// </summary>
        private void Weichengruppe_MouseDown(object sender, MouseEventArgs e)
        {
            MouseButtons Button = e.Button;

            // While TextHitSize is still empty, this box has no area, so only the overlay box can
            // match.
            Rectangle rect = new Rectangle(TextHitOffsetPoint, TextHitSize);
            Rectangle rect2 = new Rectangle(m_overlayOffsetPoint, m_overlaySize);
            System.Drawing.Point[] points = new System.Drawing.Point[1];
            // A Graphics from this control is created only to carry the transform and is disposed
            // by the using block.
            using (Graphics g = CreateGraphics())
            {
                g.ResetTransform();
                g.TranslateTransform(RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y);
                g.RotateTransform(RotationAngle);
                g.ScaleTransform(ScaleFactor, ScaleFactor);
                points[0] = e.Location;
                // World-from-Device applies the inverse of the transform built above. Example:
                // rotation 0, scale 1, fix point (20,20), Location (0,0) and a click at (30,25)
                // give (10,5). That point lies inside the overlay box, where Rectangle.Contains
                // accepts x from -16 to 15 and y from -14 to 13.
                g.TransformPoints(CoordinateSpace.World, CoordinateSpace.Device, points);
            }


            IWeichenDataprovider weichenDataprovider = (IWeichenDataprovider)DataProvider;
            if (DataProvider != null && StateProvider != null)
            {
                if (rect.Contains(points[0]))
                {
                    if (Button == MouseButtons.Right)
                    {
                        // Hit gefunden
                        SelectStateBrush = SelectStateBrushType.Hatch;
                        ShowSelectState = true;
                        ShowContextMenue(e.Location);
                    }
                    else if (Button == MouseButtons.Left)
                    {
                        // Appends rather than replaces, so any prefix already in the input line
                        // stays in front of this element's command text.
                        StateProvider.InputLine = StateProvider.InputLine + weichenDataprovider.EstwStellbefehl + weichenDataprovider.Stellbefehl;
                    }
                }
                else if (rect2.Contains(points[0]))
                {
                    // The overlay box gives the same two actions as the text box, so both areas
                    // act as one click target.
                    if (Button == MouseButtons.Right)
                    {
                        SelectStateBrush = SelectStateBrushType.Hatch;
                        ShowSelectState = true;
                        ShowContextMenue(e.Location);
                    }
                    else if (Button == MouseButtons.Left)
                    {
                        StateProvider.InputLine = StateProvider.InputLine + weichenDataprovider.EstwStellbefehl + weichenDataprovider.Stellbefehl;
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the context menu from scratch on each call. Which items appear depends on the
        /// monitor image type, an empty input line, the route start and end flags in the current
        /// context menu type, and the provider flags IsStrecke, IsAzGfm and IsEstwSimulation. Each
        /// clickable item routes to OnContextmenueClick, which turns its text and Tag into an input
        /// line. The menu is shown on m_layerControl, and ContextMenuVisible stays set until it
        /// closes.
        /// </summary>
        public void ShowContextMenue(Point pt)
        {
            if (DataProvider is IWeichenDataprovider && StateProvider != null)
            {
                IWeichenDataprovider weichenDataprovider = (IWeichenDataprovider)DataProvider;

                m_menu.Items.Clear();
                m_menu.Closed += OnContextmenueClosed;
                ToolStripItem tsm;
                // The first item is always present: the bare command text. Clicking it appends
                // that text to the input line, just like a left click.
                tsm = m_menu.Items.Add(weichenDataprovider.EstwStellbefehl + weichenDataprovider.Stellbefehl, null, OnContextmenueClick);
                tsm.DisplayStyle = ToolStripItemDisplayStyle.Text;
                tsm.BackColor = Color.DarkGray;
                tsm.ToolTipText = "Stellbefehl";

                ToolStripItem subItem;
                // True when a complete-route start is flagged without an end, when the same holds
                // for arrange routes, or when the menu type is exactly None. Example: None gives
                // true and CompleteRailwayStartpoint alone gives true. Start plus end for both
                // route kinds gives false, which hides every item that needs this value.
                bool weicheAbzweigend = ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayEndpoint) == 0
                    && (StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayStartpoint) == ContextMenuTypes.CompleteRailwayStartpoint)
                    || ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayEndpoint) == 0
                    && (StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayStartpoint) == ContextMenuTypes.ArrangeRailwayStartpoint) || StateProvider.GetCurrentContextMenuType() == ContextMenuTypes.None;

                // WU, WL and WR need the range overview, weicheAbzweigend and an empty input line.
                // Each writes its code and a comma in front of the command text.
                if ((StateProvider.Monitorbild.MonitorBildType == MonitorBildType.RangeOverview) & weicheAbzweigend && String.IsNullOrEmpty(StateProvider.InputLine))
                {
                    tsm = m_menu.Items.Add("WU", null, OnContextmenueClick);
                    tsm.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    tsm.BackColor = Color.LightGray;
                    tsm.ToolTipText = "Weiche umstellen";

                    tsm = m_menu.Items.Add("WL", null, OnContextmenueClick);
                    tsm.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    tsm.BackColor = Color.LightGray;
                    tsm.ToolTipText = "Weiche nach Linksslage umstellen";

                    tsm = m_menu.Items.Add("WR", null, OnContextmenueClick);
                    tsm.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    tsm.BackColor = Color.LightGray;
                    tsm.ToolTipText = "Weiche nach Rechtslage umstellen";
                }

                // The FPÜ submenu uses the same three conditions. The submenu entry has no click
                // handler; only its GHU, THU and FHU children do.
                if ((StateProvider.Monitorbild.MonitorBildType == MonitorBildType.RangeOverview) && weicheAbzweigend && String.IsNullOrEmpty(StateProvider.InputLine))
                {
                    ToolStripMenuItem tsmi = (ToolStripMenuItem)m_menu.Items.Add("FPÜ");
                    tsmi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    tsmi.BackColor = Color.LightGray;
                    tsmi.ToolTipText = "Fahrstraßenprüfung- und Überwachung";

                    subItem = tsmi.DropDownItems.Add("GHU", null, OnContextmenueClick);
                    subItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    subItem.BackColor = Color.LightGray;
                    subItem.ToolTipText = "gestörte Gleisfreimeldung hilfsweise umgehen";

                    subItem = tsmi.DropDownItems.Add("THU", null, OnContextmenueClick);
                    subItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    subItem.BackColor = Color.LightGray;
                    subItem.ToolTipText = "gestörte technische Einrichtung im Fahrweg hilfsweise umgehen";

                    subItem = tsmi.DropDownItems.Add("FHU", null, OnContextmenueClick);
                    subItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    subItem.BackColor = Color.LightGray;
                    subItem.ToolTipText = "gestörte Flankenschutz Einrichtung hilfsweise umgehen";
                }

                // The Merker submenu needs the range overview. In the magnify display only a
                // top-level MA item is added, under the same weicheAbzweigend and empty-input
                // conditions.
                if (weicheAbzweigend && String.IsNullOrEmpty(StateProvider.InputLine))
                {
                    if ((StateProvider.Monitorbild.MonitorBildType == MonitorBildType.RangeOverview))
                    {
                        ToolStripMenuItem merkermenu = (ToolStripMenuItem)m_menu.Items.Add("Merker");
                        merkermenu.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        merkermenu.BackColor = Color.LightGray;
                        merkermenu.ToolTipText = "Merker Untermenü";

                        // MA has no Tag, so a click hits its own explicit branch in
                        // OnContextmenueClick and writes "MA," plus the command text.
                        subItem = merkermenu.DropDownItems.Add("MA", null, OnContextmenueClick);
                        subItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        subItem.BackColor = Color.LightGray;
                        subItem.ToolTipText = "Merkhinweise in der VQ-Zeile anzeigen";

                        ToolStripMenuItem mesubmenu = (ToolStripMenuItem)merkermenu.DropDownItems.Add("ME");
                        mesubmenu.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        mesubmenu.BackColor = Color.LightGray;
                        mesubmenu.ToolTipText = "Merkhinweis eingeben";

                        // IsStrecke selects the longer entry list, which has RP, LF, NLF and LUE;
                        // the other list starts with AP instead. Every entry carries the Tag
                        // "ME,", so OnContextmenueClick builds the tag, the entry text, a comma
                        // and the command text. Choosing KL gives "ME,KL," followed by the command
                        // text.
                        if (weichenDataprovider.IsStrecke)
                        {
                            subItem = mesubmenu.DropDownItems.Add("RP", null, OnContextmenueClick);
                            subItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            subItem.BackColor = Color.LightGray;
                            subItem.ToolTipText = "Räumungsprüfung";
                            subItem.Tag = "ME,";

                            subItem = mesubmenu.DropDownItems.Add("KL", null, OnContextmenueClick);
                            subItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            subItem.BackColor = Color.LightGray;
                            subItem.ToolTipText = "Kleinwagen";
                            subItem.Tag = "ME,";

                            subItem = mesubmenu.DropDownItems.Add("X", null, OnContextmenueClick);
                            subItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            subItem.BackColor = Color.LightGray;
                            subItem.ToolTipText = "gesperrt";
                            subItem.Tag = "ME,";

                            subItem = mesubmenu.DropDownItems.Add("LF", null, OnContextmenueClick);
                            subItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            subItem.BackColor = Color.LightGray;
                            subItem.ToolTipText = "Linksfahren auf dem Gegengleis";
                            subItem.Tag = "ME,";

                            subItem = mesubmenu.DropDownItems.Add("NLF", null, OnContextmenueClick);
                            subItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            subItem.BackColor = Color.LightGray;
                            subItem.ToolTipText = "Nicht links auf dem Gegengleis fahren";
                            subItem.Tag = "ME,";

                            subItem = mesubmenu.DropDownItems.Add("BGL", null, OnContextmenueClick);
                            subItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            subItem.BackColor = Color.LightGray;
                            subItem.ToolTipText = "Baugleis";
                            subItem.Tag = "ME,";

                            subItem = mesubmenu.DropDownItems.Add("BUE", null, OnContextmenueClick);
                            subItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            subItem.BackColor = Color.LightGray;
                            subItem.ToolTipText = "Bahnübergang";
                            subItem.Tag = "ME,";

                            subItem = mesubmenu.DropDownItems.Add("ARB", null, OnContextmenueClick);
                            subItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            subItem.BackColor = Color.LightGray;
                            subItem.ToolTipText = "Arbeitsstelle";
                            subItem.Tag = "ME,";

                            subItem = mesubmenu.DropDownItems.Add("LUE", null, OnContextmenueClick);
                            subItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            subItem.BackColor = Color.LightGray;
                            subItem.ToolTipText = "Lademaßüberschreitung";
                            subItem.Tag = "ME,";

                            subItem = mesubmenu.DropDownItems.Add("*", null, OnContextmenueClick);
                            subItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            subItem.BackColor = Color.LightGray;
                            subItem.ToolTipText = "Merktext";
                            subItem.Tag = "ME,";

                            subItem = mesubmenu.DropDownItems.Add("OB", null, OnContextmenueClick);
                            subItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            subItem.BackColor = Color.LightGray;
                            subItem.ToolTipText = "Oberleitung abgeschaltet";
                            subItem.Tag = "ME,";

                            subItem = mesubmenu.DropDownItems.Add("!", null, OnContextmenueClick);
                            subItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            subItem.BackColor = Color.LightGray;
                            subItem.ToolTipText = "Betriebliche Bedingung";
                            subItem.Tag = "ME,";

                            subItem = mesubmenu.DropDownItems.Add("BEF", null, OnContextmenueClick);
                            subItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            subItem.BackColor = Color.LightGray;
                            subItem.ToolTipText = "Befehl erforderlich";
                            subItem.Tag = "ME,";
                        }
                        else
                        {
                            subItem = mesubmenu.DropDownItems.Add("AP", null, OnContextmenueClick);
                            subItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            subItem.BackColor = Color.LightGray;
                            subItem.ToolTipText = "Abschnittsprüfung";
                            subItem.Tag = "ME,";

                            subItem = mesubmenu.DropDownItems.Add("KL", null, OnContextmenueClick);
                            subItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            subItem.BackColor = Color.LightGray;
                            subItem.ToolTipText = "Kleinwagen";
                            subItem.Tag = "ME,";

                            subItem = mesubmenu.DropDownItems.Add("X", null, OnContextmenueClick);
                            subItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            subItem.BackColor = Color.LightGray;
                            subItem.ToolTipText = "gesperrt";
                            subItem.Tag = "ME,";

                            subItem = mesubmenu.DropDownItems.Add("BGL", null, OnContextmenueClick);
                            subItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            subItem.BackColor = Color.LightGray;
                            subItem.ToolTipText = "Baugleis";
                            subItem.Tag = "ME,";

                            subItem = mesubmenu.DropDownItems.Add("BUE", null, OnContextmenueClick);
                            subItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            subItem.BackColor = Color.LightGray;
                            subItem.ToolTipText = "Bahnübergang";
                            subItem.Tag = "ME,";

                            subItem = mesubmenu.DropDownItems.Add("ARB", null, OnContextmenueClick);
                            subItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            subItem.BackColor = Color.LightGray;
                            subItem.ToolTipText = "Arbeitsstelle";
                            subItem.Tag = "ME,";

                            subItem = mesubmenu.DropDownItems.Add("*", null, OnContextmenueClick);
                            subItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            subItem.BackColor = Color.LightGray;
                            subItem.ToolTipText = "Merktext";
                            subItem.Tag = "ME,";

                            subItem = mesubmenu.DropDownItems.Add("OB", null, OnContextmenueClick);
                            subItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            subItem.BackColor = Color.LightGray;
                            subItem.ToolTipText = "Oberleitung abgeschaltet";
                            subItem.Tag = "ME,";

                            subItem = mesubmenu.DropDownItems.Add("!", null, OnContextmenueClick);
                            subItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            subItem.BackColor = Color.LightGray;
                            subItem.ToolTipText = "Betriebliche Bedingung";
                            subItem.Tag = "ME,";

                            subItem = mesubmenu.DropDownItems.Add("BEF", null, OnContextmenueClick);
                            subItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            subItem.BackColor = Color.LightGray;
                            subItem.ToolTipText = "Befehl erforderlich";
                            subItem.Tag = "ME,";
                        }

                        // The ML submenu repeats the ME entries with the Tag "ML,". The same entry
                        // text then yields the ML form, for example "ML,KL," followed by the
                        // command text.
                        ToolStripMenuItem mlsubmenu = (ToolStripMenuItem)merkermenu.DropDownItems.Add("ML");
                        mlsubmenu.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        mlsubmenu.BackColor = Color.LightGray;
                        mlsubmenu.ToolTipText = "Merkhinweis löschen";

                        if (weichenDataprovider.IsStrecke)
                        {
                            subItem = mlsubmenu.DropDownItems.Add("RP", null, OnContextmenueClick);
                            subItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            subItem.BackColor = Color.LightGray;
                            subItem.ToolTipText = "Räumungsprüfung";
                            subItem.Tag = "ML,";

                            subItem = mlsubmenu.DropDownItems.Add("KL", null, OnContextmenueClick);
                            subItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            subItem.BackColor = Color.LightGray;
                            subItem.ToolTipText = "Kleinwagen";
                            subItem.Tag = "ML,";

                            subItem = mlsubmenu.DropDownItems.Add("X", null, OnContextmenueClick);
                            subItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            subItem.BackColor = Color.LightGray;
                            subItem.ToolTipText = "gesperrt";
                            subItem.Tag = "ML,";

                            subItem = mlsubmenu.DropDownItems.Add("LF", null, OnContextmenueClick);
                            subItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            subItem.BackColor = Color.LightGray;
                            subItem.ToolTipText = "Linksfahren auf dem Gegengleis";
                            subItem.Tag = "ML,";

                            subItem = mlsubmenu.DropDownItems.Add("NLF", null, OnContextmenueClick);
                            subItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            subItem.BackColor = Color.LightGray;
                            subItem.ToolTipText = "Nicht links auf dem Gegengleis fahren";
                            subItem.Tag = "ML,";

                            subItem = mlsubmenu.DropDownItems.Add("BGL", null, OnContextmenueClick);
                            subItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            subItem.BackColor = Color.LightGray;
                            subItem.ToolTipText = "Baugleis";
                            subItem.Tag = "ML,";

                            subItem = mlsubmenu.DropDownItems.Add("BUE", null, OnContextmenueClick);
                            subItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            subItem.BackColor = Color.LightGray;
                            subItem.ToolTipText = "Bahnübergang";
                            subItem.Tag = "ML,";

                            subItem = mlsubmenu.DropDownItems.Add("ARB", null, OnContextmenueClick);
                            subItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            subItem.BackColor = Color.LightGray;
                            subItem.ToolTipText = "Arbeitsstelle";
                            subItem.Tag = "ML,";

                            subItem = mlsubmenu.DropDownItems.Add("LUE", null, OnContextmenueClick);
                            subItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            subItem.BackColor = Color.LightGray;
                            subItem.ToolTipText = "Lademaßüberschreitung";
                            subItem.Tag = "ML,";

                            subItem = mlsubmenu.DropDownItems.Add("*", null, OnContextmenueClick);
                            subItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            subItem.BackColor = Color.LightGray;
                            subItem.ToolTipText = "Merktext";
                            subItem.Tag = "ML,";

                            subItem = mlsubmenu.DropDownItems.Add("OB", null, OnContextmenueClick);
                            subItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            subItem.BackColor = Color.LightGray;
                            subItem.ToolTipText = "Oberleitung abgeschaltet";
                            subItem.Tag = "ML,";

                            subItem = mlsubmenu.DropDownItems.Add("!", null, OnContextmenueClick);
                            subItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            subItem.BackColor = Color.LightGray;
                            subItem.ToolTipText = "Betriebliche Bedingung";
                            subItem.Tag = "ML,";

                            subItem = mlsubmenu.DropDownItems.Add("BEF", null, OnContextmenueClick);
                            subItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            subItem.BackColor = Color.LightGray;
                            subItem.ToolTipText = "Befehl erforderlich";
                            subItem.Tag = "ML,";
                        }
                        else
                        {
                            subItem = mlsubmenu.DropDownItems.Add("AP", null, OnContextmenueClick);
                            subItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            subItem.BackColor = Color.LightGray;
                            subItem.ToolTipText = "Abschnittsprüfung";
                            subItem.Tag = "ML,";

                            subItem = mlsubmenu.DropDownItems.Add("KL", null, OnContextmenueClick);
                            subItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            subItem.BackColor = Color.LightGray;
                            subItem.ToolTipText = "Kleinwagen";
                            subItem.Tag = "ML,";

                            subItem = mlsubmenu.DropDownItems.Add("X", null, OnContextmenueClick);
                            subItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            subItem.BackColor = Color.LightGray;
                            subItem.ToolTipText = "gesperrt";
                            subItem.Tag = "ML,";

                            subItem = mlsubmenu.DropDownItems.Add("BGL", null, OnContextmenueClick);
                            subItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            subItem.BackColor = Color.LightGray;
                            subItem.ToolTipText = "Baugleis";
                            subItem.Tag = "ML,";

                            subItem = mlsubmenu.DropDownItems.Add("BUE", null, OnContextmenueClick);
                            subItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            subItem.BackColor = Color.LightGray;
                            subItem.ToolTipText = "Bahnübergang";
                            subItem.Tag = "ML,";

                            subItem = mlsubmenu.DropDownItems.Add("ARB", null, OnContextmenueClick);
                            subItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            subItem.BackColor = Color.LightGray;
                            subItem.ToolTipText = "Arbeitsstelle";
                            subItem.Tag = "ML,";

                            subItem = mlsubmenu.DropDownItems.Add("*", null, OnContextmenueClick);
                            subItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            subItem.BackColor = Color.LightGray;
                            subItem.ToolTipText = "Merktext";
                            subItem.Tag = "ML,";

                            subItem = mlsubmenu.DropDownItems.Add("OB", null, OnContextmenueClick);
                            subItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            subItem.BackColor = Color.LightGray;
                            subItem.ToolTipText = "Oberleitung abgeschaltet";
                            subItem.Tag = "ML,";

                            subItem = mlsubmenu.DropDownItems.Add("!", null, OnContextmenueClick);
                            subItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            subItem.BackColor = Color.LightGray;
                            subItem.ToolTipText = "Betriebliche Bedingung";
                            subItem.Tag = "ML,";

                            subItem = mlsubmenu.DropDownItems.Add("BEF", null, OnContextmenueClick);
                            subItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            subItem.BackColor = Color.LightGray;
                            subItem.ToolTipText = "Befehl erforderlich";
                            subItem.Tag = "ML,";
                        }
                    }
                    // In the magnify display only MA is offered, without the rest of the Merker
                    // submenu.
                    if (StateProvider.Monitorbild.MonitorBildType == MonitorBildType.MagnifyDisplay)
                    {
                        ToolStripMenuItem maMenu = (ToolStripMenuItem)m_menu.Items.Add("MA", null, OnContextmenueClick);
                        maMenu.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        maMenu.BackColor = Color.LightGray;
                        maMenu.ToolTipText = "Merkhinweise in der VQ-Zeile anzeigen";
                    }
                }

                // Sonderbedienungen im Anlagenvorbild
                if (((StateProvider.Monitorbild.MonitorBildType == MonitorBildType.RangeOverview) && weichenDataprovider.IsAzGfm && (SupportGfmWeichenSpitze || SupportGfmWeichenVorSchenkelLinks || SupportGfmWeichenVorSchenkelRechts)) && weicheAbzweigend && String.IsNullOrEmpty(StateProvider.InputLine))
                {
                    // AZG needs the range overview, a provider with IsAzGfm, at least one Gfm
                    // flag, weicheAbzweigend and an empty input line.
                    tsm = m_menu.Items.Add("AZG", null, OnContextmenueClick);
                    tsm.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    tsm.BackColor = Color.LightGray;
                    tsm.ToolTipText = "Achszähleinrichtung in Grundstellung bringen (= freimelden)";
                }

                // GLB and GLF depend on IsEstwSimulation instead of the monitor type. They also
                // need at least one Gfm flag, weicheAbzweigend and an empty input line.
                if (weichenDataprovider.IsEstwSimulation && (SupportGfmWeichenSpitze || SupportGfmWeichenVorSchenkelLinks || SupportGfmWeichenVorSchenkelRechts) && weicheAbzweigend && String.IsNullOrEmpty(StateProvider.InputLine))
                {

                    // Simulation
                    tsm = m_menu.Items.Add("GLB", null, OnContextmenueClick);
                    tsm.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    tsm.BackColor = Color.LightGray;
                    tsm.ToolTipText = "Weiche besetzt melden (nur bei Simulation)";

                    tsm = m_menu.Items.Add("GLF", null, OnContextmenueClick);
                    tsm.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    tsm.BackColor = Color.LightGray;
                    tsm.ToolTipText = "Weiche frei melden (nur bei Simulation)";
                }

                ToolStripMenuItem submenu = null;
                // The Andere submenu groups WUS, WUE, WHU, AWU, FAE and FHAE under the same
                // range-overview, weicheAbzweigend and empty-input conditions.
                if ((StateProvider.Monitorbild.MonitorBildType == MonitorBildType.RangeOverview) & (weicheAbzweigend && String.IsNullOrEmpty(StateProvider.InputLine)))
                {
                    if (submenu == null)
                    {
                        submenu = (ToolStripMenuItem)m_menu.Items.Add("Andere");
                        submenu.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        submenu.BackColor = Color.LightGray;
                        submenu.ToolTipText = "Andere Befehle";
                    }
                    subItem = submenu.DropDownItems.Add("WUS", null, OnContextmenueClick);
                    subItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    subItem.BackColor = Color.LightGray;
                    subItem.ToolTipText = "Weiche gegen Umstellen sperren";

                    subItem = submenu.DropDownItems.Add("WUE", null, OnContextmenueClick);
                    subItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    subItem.BackColor = Color.LightGray;
                    subItem.ToolTipText = "Gegen Umstellen gesperrte Weiche entsperren";

                    subItem = submenu.DropDownItems.Add("WHU", null, OnContextmenueClick);
                    subItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    subItem.BackColor = Color.LightGray;
                    subItem.ToolTipText = "Weiche hilfsweise umstellen";

                    subItem = submenu.DropDownItems.Add("AWU", null, OnContextmenueClick);
                    subItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    subItem.BackColor = Color.LightGray;
                    subItem.ToolTipText = "Weiche mit Auffahrmeldung umstellen";

                    subItem = submenu.DropDownItems.Add("FAE", null, OnContextmenueClick);
                    subItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    subItem.BackColor = Color.LightGray;
                    subItem.ToolTipText = "Fahrstraße Einzelelement ohne Festlegung auflösen";

                    subItem = submenu.DropDownItems.Add("FHAE", null, OnContextmenueClick);
                    subItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    subItem.BackColor = Color.LightGray;
                    subItem.ToolTipText = "Fahrstraße Einzelelement hilfsauflösen";
                }

                // pt is used as a point in m_layerControl's client coordinates. ContextMenuVisible
                // stays true until OnContextmenueClosed clears it.
                m_menu.Show(m_layerControl, pt);
                StateProvider.ContextMenuVisible = true;
            }
        }

        /// <summary>
        /// Handles every menu entry that has a click handler. The bare command text is appended to
        /// the input line. Each listed code replaces the input line with the code, a comma and the
        /// command text. Any other entry with a Tag writes tag, text, comma and command text, and
        /// an entry matching none of these leaves the input line unchanged. Explicit codes are
        /// tested before the Tag, so a tagged entry whose text equals one of them takes the
        /// explicit branch.
        /// </summary>
        private void OnContextmenueClick(object sender, EventArgs args)
        {
            IWeichenDataprovider p = (IWeichenDataprovider)DataProvider;

            if (sender is ToolStripDropDownItem)
            {
                ToolStripDropDownItem item = (ToolStripDropDownItem)sender;
                // Checked first, so if the command text itself equalled a code such as WU, the
                // append branch would handle it.
                if (item.Text == p.EstwStellbefehl + p.Stellbefehl)
                {
                    StateProvider.InputLine = StateProvider.InputLine + p.EstwStellbefehl + p.Stellbefehl;
                }
                else if (item.Text == "WU")
                {
                    // Example: with command text C, choosing WU makes the input line "WU,"
                    // followed by C, discarding whatever was there before.
                    StateProvider.InputLine = "WU," + p.EstwStellbefehl + p.Stellbefehl;
                }
                else if (item.Text == "WL")
                {
                    StateProvider.InputLine = "WL," + p.EstwStellbefehl + p.Stellbefehl;
                }
                else if (item.Text == "WR")
                {
                    StateProvider.InputLine = "WR," + p.EstwStellbefehl + p.Stellbefehl;
                }
                else if (item.Text == "GHU")
                {
                    StateProvider.InputLine = "GHU," + p.EstwStellbefehl + p.Stellbefehl;
                }
                else if (item.Text == "THU")
                {
                    StateProvider.InputLine = "THU," + p.EstwStellbefehl + p.Stellbefehl;
                }
                else if (item.Text == "FHU")
                {
                    StateProvider.InputLine = "FHU," + p.EstwStellbefehl + p.Stellbefehl;
                }
                else if (item.Text == "WUS")
                {
                    StateProvider.InputLine = "WUS," + p.EstwStellbefehl + p.Stellbefehl;
                }
                else if (item.Text == "WUE")
                {
                    StateProvider.InputLine = "WUE," + p.EstwStellbefehl + p.Stellbefehl;
                }
                else if (item.Text == "WHU")
                {
                    StateProvider.InputLine = "WHU," + p.EstwStellbefehl + p.Stellbefehl;
                }
                else if (item.Text == "AWU")
                {
                    StateProvider.InputLine = "AWU," + p.EstwStellbefehl + p.Stellbefehl;
                }
                else if (item.Text == "FAE")
                {
                    StateProvider.InputLine = "FAE," + p.EstwStellbefehl + p.Stellbefehl;
                }
                else if (item.Text == "FHAE")
                {
                    StateProvider.InputLine = "FHAE," + p.EstwStellbefehl + p.Stellbefehl;
                }
                else if (item.Text == "MA")
                {
                    StateProvider.InputLine = "MA," + p.EstwStellbefehl + p.Stellbefehl;
                }
                else if (item.Text == "AZG")
                {
                    StateProvider.InputLine = "AZG," + p.EstwStellbefehl + p.Stellbefehl;
                }
                else if (item.Text == "GLB")
                {
                    StateProvider.InputLine = "GLB," + p.EstwStellbefehl + p.Stellbefehl;
                }
                else if (item.Text == "GLF")
                {
                    StateProvider.InputLine = "GLF," + p.EstwStellbefehl + p.Stellbefehl;
                }
                else if (item.Tag != null)
                {
                    // Handles the tagged entries from the Merker submenus. Tag "ME," with text X
                    // gives "ME,X," followed by the command text.
                    StateProvider.InputLine = (string)item.Tag + item.Text + "," + p.EstwStellbefehl + p.Stellbefehl;
                }
                // Clears the selection that the right click set before opening the menu.
                ShowSelectState = false;
            }
        }

        /// <summary>
        /// Runs when the menu closes, whether or not an entry was chosen. It clears both the
        /// visible flag and the selection.
        /// </summary>
        private void OnContextmenueClosed(object sender, ToolStripDropDownClosedEventArgs args)
        {
            StateProvider.ContextMenuVisible = false;
            ShowSelectState = false;
        }

        #endregion

        #region IDisposable-Implementierung

        /// <summary>
        /// Disposes the base first. On explicit disposal it then drops the three paint object
        /// references and unsubscribes the blink handler, so EventBlink no longer invalidates this
        /// control. The m_bDisposed guard turns repeated calls into no-ops once that flag is set.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (false == m_bDisposed)
            {
                base.Dispose(disposing);

                if (disposing)
                {
                    // managed Objects freigeben
                    m_PaintObjectWeichenVorspitze = null;
                    m_PaintObjectWeichenVorSchenkelLinks = null;
                    m_PaintObjectWeichenVorSchenkelRechts = null;
                    if (m_BlinkEventHandler != null)
                    {
                        EventBlink -= m_BlinkEventHandler;
                        m_BlinkEventHandler = null;
                    }
                }
            }
        }

        /// <summary>
        /// Hides Component.Dispose with the same guard. It is reached only through a
        /// WeichenGruppeBerue-typed reference. Calls through a base type or IDisposable take
        /// Component.Dispose, which also ends in the Dispose(bool) override.
        /// </summary>
        public new void Dispose()
        {
            if (false == m_bDisposed)
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }
        }


        #endregion

        #region private Variables
        /// <summary>
        /// The one subscribed blink delegate, or null while unsubscribed. Keeping this instance
        /// lets the same delegate be removed later.
        /// </summary>
        BlinkEventHandler m_BlinkEventHandler;
        readonly ContextMenuStrip m_menu;
        /// <summary>
        /// Set by the Switchposition and Weichenueberwachung setters when the position is undef or
        /// not supervised.
        /// </summary>
        bool m_bSymbolBlinking;
        /// <summary>
        /// Mirrors ChangePositionRequest.
        /// </summary>
        bool m_bVerschlussBlinking;
        /// <summary>
        /// Last blink phase from EventBlink. The position and supervision setters reset it to true.
        /// </summary>
        bool m_bBlinkState = true;
        bool m_bChangePositionProtection;
        bool m_bRoadProtection;
        bool m_bShowHitAreas;
        bool m_bOccupyStatus;
        bool m_bUsedByCompleteRailway;
        bool m_bUsedByArrangeRailway;
        bool m_bDeliversFlankprotection;
        bool m_bTakesFlankprotection;
        bool m_bChangePositionRequest;
        /// <summary>
        /// These initialisers match the DefaultValue attributes on the corresponding public
        /// properties.
        /// </summary>
        bool m_bWeichenueberwachung = true;
        bool m_bSupportGfmWeichenSpitze = true;
        bool m_bSupportGfmWeichenVorSchenkelRechts = true;
        bool m_bSupportGfmWeichenVorSchenkelLinks = true;
        /// <summary>
        /// Starts at Rechtslage, so a new symbol treats the right leg as the active one for colours
        /// and pen widths.
        /// </summary>
        Weichenlage m_Weichenlage = Weichenlage.Rechtslage;
        Weichenlage m_OverlaySwitchposition = Weichenlage.Rechtslage;
        MountDirection m_Mountdirection = MountDirection.Mount_3linksoben;
        /// <summary>
        /// Paint objects built by the DataProvider setter and registered with Layercontrol. Each
        /// stays null when the provider has no points for it, which is why every use null-checks
        /// them.
        /// </summary>
        LayerControl.PaintObject m_PaintObjectWeichenVorspitze;
        LayerControl.PaintObject m_PaintObjectWeichenVorSchenkelLinks;
        LayerControl.PaintObject m_PaintObjectWeichenVorSchenkelRechts;
        /// <summary>
        /// Starts null. MerkerText returns it unchanged, and MerkerTextObExist stays false until a
        /// marker containing OB is assigned.
        /// </summary>
        string m_Merker;
        #endregion

    }
}
