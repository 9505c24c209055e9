using ESTW.ClientServerInterfaces.ESTWStellwerk;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ESTW
{
    [DesignTimeVisible(true)]
    [Description("Weichengruppe")]
    [Category("Appearance")]
    [System.ComponentModel.Designer(typeof(UiBaseDesigner))]
    public sealed class WeichenGruppe : UiBase
    {
        public WeichenGruppe() : base()
        {
            // Der Aufruf ist für den Designer erforderlich.
            InitializeComponent();
            // Initialisierungen befinden sich hinter InitializeComponent()!

            m_overlayOffsetPoint = new Point(-27, -28);
            m_overlaySize = new Size(55, 56);

            m_selectStateOffsetPoint = new Point(-27, -28);
            m_selectStateSize = new Size(55, 56);

            m_overlayColor = EstwColor.CompleteRailway;

            m_symbolHitOffsetPoint = new Point(0, 0);
            m_symbolHitSize = new Size(0, 0);

            m_textHitOffsetPoint = new Point(0, 0);
            m_textHitSize = new Size(0, 0);

            m_menu = new ContextMenuStrip();
        }

        #region Events
        /// <summary>
        /// Ermittelt um welchen Rechteckbereich für .Invalidate(...) für Animationen
        /// neu gezeichnet werden muss.
        /// </summary>
        /// <returns>Rectangle</returns>
        public override Rectangle GetInvalidateRectangle()
        {
            return GetRectangleTracks;
        }

        /// <summary>
        /// Ermittelt um welchen Rechteckbereich im UiBase-Lawyer ein .Invalidate(...)
        /// auf diesem Control gemacht werden muß, damit der Selektionsrahmen/-logo gesetzt wird.
        /// </summary>
        public override Rectangle GetRectangleSelectionGrids
        {
            get { return GetRectangleTracks; }
        }

        /// <summary>
        /// Ermittelt um welchen Rechteckbereich im UiBase-Lawyer ein .Invalidate(...)
        /// auf diesem Control gemacht werden muß, damit die Selektion/das Overlay (Border)
        /// für alle anderen Controls in der UiBase-Layer gecleared wird.
        /// </summary>
        public override Rectangle GetRectangleObjectSelectionBorderAndConnectionBlocks
        {
            get { return GetRectangleTracks; }
        }

        /// <summary>
        /// Zeichnen des Overlay Rahmen
        /// </summary>
        /// <param name="e">e</param>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        private void OnPaintShowOverlay(System.Windows.Forms.PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            // ESTW Farbrahmen-Farbe
            EstwColor color = OverlayColor;

            // Farbrahmen sichtbar
            if (ShowOverlay)
            {
                // Rahmenfarbe zeichnen
                PaintOutline(g, color, false, 1.0F);
            }
        }

        private void PaintOutline(Graphics g, EstwColor color, bool bShowBothStrang, float lineWidth)
        {
            PointF overlayPointWeichenspitze = new PointF(0, 0);
            PointF overlayPointGerader = new PointF(0, 0);
            PointF overlayPointAbzweig = new PointF(0, 0);
            PointF overlayPointFlankenschutz = new PointF(0, 0);
            PointF p2 = new PointF(0, 0);
            PointF p3 = new PointF(0, 0);
            PointF p4 = new PointF(0, 0);
            PointF p5 = new PointF(0, 0);

            if (Mountdirection == MountDirection.Mount_3linksoben)
            {
                overlayPointWeichenspitze = new PointF(-30, -7);
                overlayPointGerader = new PointF(-30, 7.5f);
                overlayPointAbzweig = new PointF(30, -7);
                overlayPointFlankenschutz = new PointF(30, 7.5f);

                p2 = new PointF(-7, -30);
                p3 = new PointF(-22, -30);
                p4 = new PointF(-3.5f, 7.5f);
                p5 = new PointF(4, -7);
            }
            else if (Mountdirection == MountDirection.Mount_3rechtsunten)
            {
                overlayPointWeichenspitze = new PointF(30, 7.5f);
                overlayPointGerader = new PointF(30, -7);
                overlayPointAbzweig = new PointF(-30, 7.5f);
                overlayPointFlankenschutz = new PointF(-30, -7);

                p2 = new PointF(7, 30);
                p3 = new PointF(22, 30);
                p4 = new PointF(4, -7);
                p5 = new PointF(-4, 7.5f);
            }
            else if (Mountdirection == MountDirection.Mount_3linksunten)
            {
                overlayPointWeichenspitze = new PointF(-30, 7.5f);
                overlayPointGerader = new PointF(-30, -7);
                overlayPointAbzweig = new PointF(30, 7.5f);
                overlayPointFlankenschutz = new PointF(30, -7);

                p2 = new PointF(-7, 30);
                p3 = new PointF(-22, 30);
                p4 = new PointF(-4, -7);
                p5 = new PointF(4, 7.5f);
            }
            else if (Mountdirection == MountDirection.Mount_3rechtsoben)
            {
                overlayPointWeichenspitze = new PointF(30, -7);
                overlayPointGerader = new PointF(30, 7.5f);
                overlayPointAbzweig = new PointF(-30, -7);
                overlayPointFlankenschutz = new PointF(-30, 7.5f);

                p2 = new PointF(7, -30);
                p3 = new PointF(22, -30);
                p4 = new PointF(4, 7.5f);
                p5 = new PointF(-4, -7);
            }

            using (Pen stroke = new Pen(color))
            {
                stroke.Width = lineWidth;
                stroke.EndCap = System.Drawing.Drawing2D.LineCap.Square;
                stroke.StartCap = System.Drawing.Drawing2D.LineCap.Square;

                if ((OverlaySwitchposition == Weichenlage.Rechtslage) |
                    (bShowBothStrang == true))
                {
                    if (Mountdirection == MountDirection.Mount_3linksoben || Mountdirection == MountDirection.Mount_3rechtsunten)
                    {
                        using (System.Drawing.Drawing2D.GraphicsPath path0 = new System.Drawing.Drawing2D.GraphicsPath())
                        {
                            PointF[] points0 = { p3, p4, overlayPointFlankenschutz };
                            path0.AddLines(points0);
                            g.DrawPath(stroke, path0);
                        }

                        using (System.Drawing.Drawing2D.GraphicsPath path1 = new System.Drawing.Drawing2D.GraphicsPath())
                        {
                            PointF[] points1 = { p2, p5, overlayPointAbzweig };
                            path1.AddLines(points1);
                            g.DrawPath(stroke, path1);
                        }
                    }
                    else
                    {
                        using (System.Drawing.Drawing2D.GraphicsPath path3 = new System.Drawing.Drawing2D.GraphicsPath())
                        {
                            PointF[] points3 = { overlayPointGerader, overlayPointFlankenschutz };
                            path3.AddLines(points3);
                            g.DrawPath(stroke, path3);
                        }

                        using (System.Drawing.Drawing2D.GraphicsPath path4 = new System.Drawing.Drawing2D.GraphicsPath())
                        {
                            PointF[] points4 = { overlayPointAbzweig, overlayPointWeichenspitze };
                            path4.AddLines(points4);
                            g.DrawPath(stroke, path4);
                        }
                    }
                }

                if ((OverlaySwitchposition == Weichenlage.Linkslage) |
                    (bShowBothStrang == true))
                {
                    if (Mountdirection == MountDirection.Mount_3linksoben || Mountdirection == MountDirection.Mount_3rechtsunten)
                    {
                        using (var path2 = new System.Drawing.Drawing2D.GraphicsPath())
                        {
                            PointF[] points2 = { overlayPointGerader, overlayPointFlankenschutz };
                            path2.AddLines(points2);
                            g.DrawPath(stroke, path2);
                        }

                        using (System.Drawing.Drawing2D.GraphicsPath path5 = new System.Drawing.Drawing2D.GraphicsPath())
                        {
                            PointF[] points5 = { overlayPointAbzweig, overlayPointWeichenspitze };
                            path5.AddLines(points5);
                            g.DrawPath(stroke, path5);
                        }
                    }
                    else
                    {
                        using (System.Drawing.Drawing2D.GraphicsPath path6 = new System.Drawing.Drawing2D.GraphicsPath())
                        {
                            PointF[] points6 = { p3, p4, overlayPointFlankenschutz };
                            path6.AddLines(points6);
                            g.DrawPath(stroke, path6);
                        }

                        using (System.Drawing.Drawing2D.GraphicsPath path7 = new System.Drawing.Drawing2D.GraphicsPath())
                        {
                            PointF[] points7 = { p2, p5, overlayPointAbzweig };
                            path7.AddLines(points7);
                            g.DrawPath(stroke, path7);
                        }
                    }
                }
            }
        }

        private void PaintSelectState(PaintEventArgs e, Rectangle re)
        {
            Graphics g = e.Graphics;

            // Selektion sichtbar
            if (ShowSelectState || MerkerTextObExist)
            {
                PointF selectStatePointWeichenspitze = new PointF(0, 0);
                PointF selectStatePointGerader = new PointF(0, 0);
                PointF selectStatePointAbzweig = new PointF(0, 0);
                PointF selectStatePointFlankenschutz = new PointF(0, 0);
                PointF p3 = new PointF(0, 0);
                PointF p2 = new PointF(0, 0);
                PointF p4 = new PointF(0, 0);
                PointF p5 = new PointF(0, 0);

                if (Mountdirection == MountDirection.Mount_3linksoben)
                {
                    selectStatePointWeichenspitze = new PointF(-29, -8.5f);
                    selectStatePointGerader = new PointF(-29, 8.5f);
                    selectStatePointAbzweig = new PointF(30, -8.5f);
                    selectStatePointFlankenschutz = new PointF(30, 8.5f);

                    p2 = new PointF(-6, -30);
                    p3 = new PointF(-23, -30);
                    p4 = new PointF(-12, -8.5f);
                    p5 = new PointF(5, -8.5f);
                }
                else if (Mountdirection == MountDirection.Mount_3rechtsunten)
                {
                    selectStatePointWeichenspitze = new PointF(29, 8.5f);
                    selectStatePointGerader = new PointF(29, -8.5f);
                    selectStatePointAbzweig = new PointF(-30, 8.5f);
                    selectStatePointFlankenschutz = new PointF(-30, -8.5f);

                    p2 = new PointF(6, 30);
                    p3 = new PointF(23, 30);
                    p4 = new PointF(12, 8.5f);
                    p5 = new PointF(-5, 8.5f);
                }
                else if (Mountdirection == MountDirection.Mount_3linksunten)
                {
                    selectStatePointWeichenspitze = new PointF(-29, 8.5f);
                    selectStatePointGerader = new PointF(-29, -8.5f);
                    selectStatePointAbzweig = new PointF(30, 8.5f);
                    selectStatePointFlankenschutz = new PointF(30, -8.5f);

                    p2 = new PointF(-6, 30);
                    p3 = new PointF(-23, 30);
                    p4 = new PointF(-12, 8.5f);
                    p5 = new PointF(5, 8.5f);
                }
                else if (Mountdirection == MountDirection.Mount_3rechtsoben)
                {
                    selectStatePointWeichenspitze = new PointF(29, -8.5f);
                    selectStatePointGerader = new PointF(29, 8.5f);
                    selectStatePointAbzweig = new PointF(-30, -8.5f);
                    selectStatePointFlankenschutz = new PointF(-30, 8.5f);

                    p2 = new PointF(6, -30);
                    p3 = new PointF(23, -30);
                    p4 = new PointF(12, -8.5f);
                    p5 = new PointF(-5, -8.5f);
                }

                PointF[] p = {selectStatePointWeichenspitze, p4, p3, p2,
                                p5, selectStatePointAbzweig, selectStatePointFlankenschutz, selectStatePointGerader};

                using (System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath())
                {
                    path.AddPolygon(p);

                    if ((SelectStateBrush == SelectStateBrushType.Hatch) &&
                        (ShowSelectState == true))
                    {
                        using (System.Drawing.Drawing2D.HatchBrush hb = new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.Percent50,
                                                            SelectStateColor, BackColor))
                        {
                            g.FillPath(hb, path);
                        }
                    }
                    else
                    {
                        if (ShowSelectState == true)
                        {
                            using (System.Drawing.SolidBrush sb = new System.Drawing.SolidBrush(SelectStateColor))
                            {
                                g.FillPath(sb, path);
                            }
                        }
                        else
                        {
                            using (System.Drawing.SolidBrush sb = new System.Drawing.SolidBrush(EstwColor.GrayColor))
                            {
                                g.FillPath(sb, path);
                            }
                        }
                    }
                }
            }

            if (m_PaintObjectWeichenVorSchenkelLinks != null)
            {
                m_PaintObjectWeichenVorSchenkelLinks.Selection = (bool)this.ShowSelectState;
                m_PaintObjectWeichenVorSchenkelLinks.SelectStateBrush = (ClientServerInterfaces.ESTWStellwerk.SelectStateBrushType)this.SelectStateBrush;
                m_PaintObjectWeichenVorSchenkelLinks.BackColor = this.BackColor;
                m_PaintObjectWeichenVorSchenkelLinks.SelectStateColor = this.SelectStateColor;
            }
            if (m_PaintObjectWeichenVorSchenkelRechts != null)
            {
                m_PaintObjectWeichenVorSchenkelRechts.Selection = (bool)this.ShowSelectState;
                m_PaintObjectWeichenVorSchenkelRechts.SelectStateBrush = (ClientServerInterfaces.ESTWStellwerk.SelectStateBrushType)this.SelectStateBrush;
                m_PaintObjectWeichenVorSchenkelRechts.BackColor = this.BackColor;
                m_PaintObjectWeichenVorSchenkelRechts.SelectStateColor = this.SelectStateColor;
            }
            if (m_PaintObjectWeichenVorspitze != null)
            {
                m_PaintObjectWeichenVorspitze.Selection = (bool)this.ShowSelectState;
                m_PaintObjectWeichenVorspitze.SelectStateBrush = (ClientServerInterfaces.ESTWStellwerk.SelectStateBrushType)this.SelectStateBrush;
                m_PaintObjectWeichenVorspitze.BackColor = this.BackColor;
                m_PaintObjectWeichenVorspitze.SelectStateColor = this.SelectStateColor;
            }
        }

        /// <summary>
        /// Rechteck für Darstellungsbereich der Gleise
        /// </summary>
        public override Rectangle GetRectangleTracks
        {
            get
            {
                if (!m_rectTrack.IsEmpty)
                {
                    return m_rectTrack;
                }
                else
                {
                    Rectangle region = new Rectangle(0, 0, 0, 0);
                    if (!(Layercontrol.IsDisposed))
                    {
                        using (var g = Layercontrol.CreateGraphics())
                        {
                            g.ResetTransform();
                            g.TranslateTransform(RotationFixPoint.X, RotationFixPoint.Y);
                            g.RotateTransform(RotationAngle);
                            g.ScaleTransform(ScaleFactor, ScaleFactor);

                            System.Drawing.Drawing2D.Matrix mtx = g.Transform;

                            // Bounding Rectangle nicht Rotationswinkel abhängig machen
                            System.Drawing.Point[] pts = { new System.Drawing.Point(-30, -30), new System.Drawing.Point(30, 30), new System.Drawing.Point(-30, 30), new System.Drawing.Point(30, -30) };
                            mtx.TransformPoints(pts);


                            if (pts[0].X <= pts[1].X && pts[0].Y <= pts[1].Y)
                            {
                                region = Rectangle.FromLTRB(pts[0].X, pts[0].Y, pts[1].X, pts[1].Y);
                            }
                            else if (pts[0].X <= pts[1].X && pts[0].Y > pts[1].Y)
                            {
                                region = Rectangle.FromLTRB(pts[0].X, pts[1].Y, pts[1].X, pts[0].Y);
                            }
                            else if (pts[0].X > pts[1].X && pts[0].Y <= pts[1].Y)
                            {
                                region = Rectangle.FromLTRB(pts[1].X, pts[0].Y, pts[0].X, pts[1].Y);
                            }
                            else
                            {
                                region = Rectangle.FromLTRB(pts[1].X, pts[1].Y, pts[0].X, pts[0].Y);
                            }

                            Rectangle region2;
                            if (pts[2].X <= pts[3].X && pts[2].Y <= pts[3].Y)
                            {
                                region2 = Rectangle.FromLTRB(pts[2].X, pts[2].Y, pts[3].X, pts[3].Y);
                            }
                            else if (pts[2].X <= pts[3].X && pts[2].Y > pts[3].Y)
                            {
                                region2 = Rectangle.FromLTRB(pts[2].X, pts[3].Y, pts[3].X, pts[2].Y);
                            }
                            else if (pts[2].X > pts[3].X && pts[2].Y <= pts[3].Y)
                            {
                                region2 = Rectangle.FromLTRB(pts[3].X, pts[2].Y, pts[2].X, pts[3].Y);
                            }
                            else
                            {
                                region2 = Rectangle.FromLTRB(pts[3].X, pts[3].Y, pts[2].X, pts[2].Y);
                            }

                            region = Rectangle.Union(region, region2);
                            region.X += Location.X;
                            region.Y += Location.Y;
                        }
                    }

                    this.m_rectTrack = region;
                    return m_rectTrack;
                }
            }
        }

        /// <summary>
        /// Rechteck für Darstellungsbereich des Hinweisrahmens bzw. des
        /// grau gezeichneten Fremd-Bereiches.
        /// </summary>
        public override Rectangle GetRectangleNoOberleitungGrey
        {
            get
            {
                return GetRectangleTracks;
            }
        }

        /// <summary>
        /// Rechteck für Darstellungsbereich "Texte" bzw. des
        /// grau gezeichneten Fremd-Bereiches.
        /// </summary>
        public override Rectangle GetRectangleTexts
        {
            get { return GetRectangleTracks; }
        }

        /// <summary>
        /// Funktion für Zeichenprozess "Texte"
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="eventArgs">eventArgs</param>
        public override void OnPaint_Texts(object sender, System.Windows.Forms.PaintEventArgs eventArgs)
        {
            Graphics g = eventArgs.Graphics;

            g.ResetTransform();
            g.TranslateTransform(RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y);
            g.RotateTransform(RotationAngle);
            g.ScaleTransform(ScaleFactor, ScaleFactor);

            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            Rectangle rect;
            string str = this.Text;
            switch (str.Length)
            {
                case 0:
                    rect = new Rectangle(21, 8, 6, 16);
                    break;
                case 1:
                    rect = new Rectangle(21, 8, 15, 16);
                    break;
                case 2:
                    rect = new Rectangle(11 + 1, 8, 24, 16);
                    break;
                case 3:
                    rect = new Rectangle(3, 8, 33, 16);
                    break;
                case 4:
                    rect = new Rectangle(-7, 8, 43, 16);
                    break;
                case 5:
                    rect = new Rectangle(-16, 8, 52, 16);
                    break;
                default:
                    rect = new Rectangle(-25, 8, 61, 16);
                    break;
            }
            SizeF tmpSize = g.MeasureString(str, SignalFont);
            rect.Width = (int)(tmpSize.Width + 1.5f);
            rect.X = 33 - rect.Width;

            if (Mountdirection == MountDirection.Mount_3linksoben)
            {
                rect.X -= 18;
                rect.Y += 4;
            }
            else if (Mountdirection == MountDirection.Mount_3rechtsunten)
            {
                rect.X -= 16;
                rect.Y -= 34;
            }
            else if (Mountdirection == MountDirection.Mount_3linksunten)
            {
                rect.X -= 18;
                rect.Y -= 34;
            }
            else if (Mountdirection == MountDirection.Mount_3rechtsoben)
            {
                rect.X -= 16;
                rect.Y += 4;
            }

            // Transformation durchführen
            using (System.Drawing.Drawing2D.Matrix mtx = g.Transform)
            {
                // Abfragepunkte transformieren
                System.Drawing.Point[] pt = { new System.Drawing.Point(rect.X + rect.Width, rect.Y + rect.Height) };
                mtx.TransformPoints(pt);
                if (TextHitOffsetPoint == Point.Empty) m_textHitOffsetPoint = new Point(rect.X, rect.Y);
                if (TextHitSize == System.Drawing.Size.Empty) m_textHitSize = new Size(rect.Width, rect.Height);

                EstwColor color = GetTextColor();

                if (ChangePositionProtection)
                {
                    using (System.Drawing.SolidBrush sb = new System.Drawing.SolidBrush(EstwColor.RedColor))
                    {
                        g.FillRectangle(sb, rect);
                    }
                }

                System.Drawing.Drawing2D.GraphicsState state = null;

                // 28.11.2010 Text bei RotationAngle zwischen 90 und 270 Grad um 180 Gr drehen
                if (RotationAngle > 90 && RotationAngle < 270)
                {
                    state = g.Save();
                    g.ResetTransform();

                    double radian = Math.Sin(Math.PI * RotationAngle / 180);
                    double radian2 = Math.Cos(Math.PI * RotationAngle / 180);

                    int offset = (int)((SignalFont.Size - 1) * radian * ScaleFactor);
                    int offset2 = (int)((SignalFont.Size - 1) * radian2 * ScaleFactor);

                    g.TranslateTransform(pt[0].X - offset, pt[0].Y + offset2);
                    g.RotateTransform((180 - RotationAngle) * -1);

                    g.ScaleTransform(ScaleFactor, ScaleFactor);

                    rect.X = 1;
                }

                using (System.Drawing.SolidBrush sb = new System.Drawing.SolidBrush(color))
                {
                    using (System.Drawing.Font f = SignalFont)
                    {
                        Rectangle rect1 = rect;
                        rect1.Y -= 2; rect1.Height += 2;
                        g.DrawString(str, f, sb, rect1, StringFormat.GenericDefault);
                    }
                }

                if (RotationAngle > 90 && RotationAngle < 270)
                {
                    if (state != null)
                    {
                        g.Restore(state);
                    }
                }

                // Maustrefferflächen Testmodus
                if (ShowHitAreas == true)
                {
                    using (var hb = new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.Percent50, Color.Pink))
                    {
                        Rectangle r = new Rectangle(TextHitOffsetPoint, TextHitSize);
                        g.FillRectangle(hb, r);
                    }

                    using (var hb = new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.Percent50, Color.LightGreen))
                    {
                        Rectangle r = new Rectangle(SymbolHitOffsetPoint, SymbolHitSize);
                        g.FillRectangle(hb, r);
                    }
                }

                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
            }
        }

        /// <summary>
        /// Rechteck für Darstellungsbereich des Overlay-Rahmen.
        /// </summary>
        public override Rectangle GetRectangleOverlayBorders
        {
            get { return GetRectangleTracks; }
        }

        /// <summary>
        /// Funktion für Zeichenprozess "Overlay-Rahmen"
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="eventArgs">eventArgs</param>
        public override void OnPaint_OverlayBorders(object sender, System.Windows.Forms.PaintEventArgs eventArgs)
        {
            Graphics g = eventArgs.Graphics;

            g.ResetTransform();

            // Drehen und skalieren des Koordinatensystem
            g.TranslateTransform(RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y);
            g.RotateTransform(RotationAngle);
            g.ScaleTransform(ScaleFactor, ScaleFactor);

            EstwColor color = OverlayColor;

            if (ShowWeichenlaufkette == true)
            {
                PaintOutline(eventArgs.Graphics, EstwColor.YellowColor, true, 1.0f);
            }

            // Farbrahmen sichtbar
            if (ShowOverlay == true)
            {
                PaintOutline(g, color, false, 1.0F);
            }
        }

        public override void OnPaint_SelectionGrids(object sender, System.Windows.Forms.PaintEventArgs eventArgs)
        {
            Graphics g = eventArgs.Graphics;

            g.ResetTransform();

            // Drehen und skalieren des Koordinatensystem
            g.TranslateTransform(RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y);
            g.RotateTransform(RotationAngle);
            g.ScaleTransform(ScaleFactor, ScaleFactor);

            // Selektion sichtbar
            if (ShowSelectState || MerkerTextObExist)
            {
                PointF selectStatePointWeichenspitze = new PointF(0, 0);
                PointF selectStatePointGerader = new PointF(0, 0);
                PointF selectStatePointAbzweig = new PointF(0, 0);
                PointF selectStatePointFlankenschutz = new PointF(0, 0);
                PointF p3 = new PointF(0, 0);
                PointF p2 = new PointF(0, 0);
                PointF p4 = new PointF(0, 0);
                PointF p5 = new PointF(0, 0);

                // Bei gedrehter Darstellung den Rahmen etwas vergrößern
                int offset = 0;
                if (RotationAngle != 0)
                {
                    offset = 1;
                }

                if (Mountdirection == MountDirection.Mount_3linksoben)
                {
                    selectStatePointWeichenspitze = new PointF(-33f - offset * 3, -8.5f);
                    selectStatePointGerader = new PointF(-33f - offset * 3, 8.5f);
                    selectStatePointAbzweig = new PointF(33f + offset * 3, -8.5f);
                    selectStatePointFlankenschutz = new PointF(33f + offset * 3, 8.5f);

                    p2 = new PointF(-6f - offset * 1.5f, -30 - offset * 3);
                    p3 = new PointF(-23f - offset * 1.5f, -30 - offset * 3);
                    p4 = new PointF(-12, -8.5f);
                    p5 = new PointF(5, -8.5f);
                }
                else if (Mountdirection == MountDirection.Mount_3rechtsunten)
                {
                    selectStatePointWeichenspitze = new PointF(33.5f + offset * 3, 8.5f);
                    selectStatePointGerader = new PointF(33.5f + offset * 3, -8.5f);
                    selectStatePointAbzweig = new PointF(-33 - offset * 3, 8.5f);
                    selectStatePointFlankenschutz = new PointF(-33 - offset * 3, -8.5f);

                    p2 = new PointF(6.5f + offset * 1.5f, 31f + offset * 3);
                    p3 = new PointF(23.5f + offset * 1.5f, 31f + offset * 3);
                    p4 = new PointF(12, 8.5f);
                    p5 = new PointF(-5, 8.5f);
                }
                else if (Mountdirection == MountDirection.Mount_3linksunten)
                {
                    selectStatePointWeichenspitze = new PointF(-33 - offset * 3, 8.5f);
                    selectStatePointGerader = new PointF(-33 - offset * 3, -8.5f);
                    selectStatePointAbzweig = new PointF(33f + offset * 3, 8.5f);
                    selectStatePointFlankenschutz = new PointF(33f + offset * 3, -8.5f);

                    p2 = new PointF(-6.5f - offset * 1.5f, 31f + offset * 3);
                    p3 = new PointF(-23.5f - offset * 1.5f, 31f + offset * 3);
                    p4 = new PointF(-12, 8.5f);
                    p5 = new PointF(5, 8.5f);
                }
                else if (Mountdirection == MountDirection.Mount_3rechtsoben)
                {
                    selectStatePointWeichenspitze = new PointF(33.5f + offset * 3, -8.5f);
                    selectStatePointGerader = new PointF(33.5f + offset * 3, 8.5f);
                    selectStatePointAbzweig = new PointF(-33 - offset * 3, -8.5f);
                    selectStatePointFlankenschutz = new PointF(-33 - offset * 3, 8.5f);

                    p2 = new PointF(6f + offset * 1.5f, -30 - offset * 3);
                    p3 = new PointF(23f + offset * 1.5f, -30 - offset * 3);
                    p4 = new PointF(12, -8.5f);
                    p5 = new PointF(-5, -8.5f);
                }

                PointF[] p = {selectStatePointWeichenspitze, p4, p3, p2,
                                p5, selectStatePointAbzweig, selectStatePointFlankenschutz, selectStatePointGerader};

                using (System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath())
                {
                    path.AddPolygon(p);

                    if ((SelectStateBrush == SelectStateBrushType.Hatch) &&
                        (ShowSelectState == true))
                    {
                        using (System.Drawing.Drawing2D.HatchBrush hb = new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.Percent50,
                                                            SelectStateColor, BackColor))
                        {
                            g.FillPath(hb, path);
                        }
                    }
                    else
                    {
                        if (ShowSelectState == true)
                        {
                            using (System.Drawing.SolidBrush sb = new System.Drawing.SolidBrush(SelectStateColor))
                            {
                                g.FillPath(sb, path);
                            }
                        }
                        else
                        {
                            using (System.Drawing.SolidBrush sb = new System.Drawing.SolidBrush(EstwColor.GrayColor))
                            {
                                g.FillPath(sb, path);
                            }
                        }
                    }
                }
            }
        }

        public override void OnPaint_NoOberleitungGrey(object sender, System.Windows.Forms.PaintEventArgs eventArgs)
        {
            if (m_PaintObjectWeichenVorSchenkelLinks != null)
            {
                m_PaintObjectWeichenVorSchenkelLinks.OberleitungOff = this.MerkerTextObExist;
                m_PaintObjectWeichenVorSchenkelLinks.SelectStateBrush = (ClientServerInterfaces.ESTWStellwerk.SelectStateBrushType)this.SelectStateBrush;
                m_PaintObjectWeichenVorSchenkelLinks.Selection = (bool)this.ShowSelectState;
                m_PaintObjectWeichenVorSchenkelLinks.BackColor = this.BackColor;
                m_PaintObjectWeichenVorSchenkelLinks.SelectStateColor = this.SelectStateColor;

                if (ShowSelectState == true && SelectStateBrush == SelectStateBrushType.Solid &&
                   (UsedByCompleteRailway == false && UsedByArrangeRailway == false))
                {
                    m_PaintObjectWeichenVorSchenkelLinks.StrangFarbe = EstwColor.BlackColor;
                }
                else
                {
                    EstwColor t = this.GetLinkerStrangFarbe();
                    m_PaintObjectWeichenVorSchenkelLinks.StrangFarbe = t;
                }

                int width;
                if ((UsedByCompleteRailway == true || UsedByArrangeRailway == true) && RoadProtection == false
                    && Switchposition == Weichenlage.Linkslage)
                {
                    width = 5;
                }
                else
                {
                    width = 3;
                }

                m_PaintObjectWeichenVorSchenkelLinks.PenWidth = width;
                m_PaintObjectWeichenVorSchenkelLinks.RoadProtection = RoadProtection;
                m_PaintObjectWeichenVorSchenkelLinks.ShowOverlay = this.ShowOverlay;
                if (this.ShowOverlay == true && this.OverlaySwitchposition == Weichenlage.Linkslage)
                {
                    m_PaintObjectWeichenVorSchenkelLinks.ShowOverlay = true;
                }
                else
                {
                    m_PaintObjectWeichenVorSchenkelLinks.ShowOverlay = false;
                }
                m_PaintObjectWeichenVorSchenkelLinks.OverlayColor = OverlayColor;
                m_PaintObjectWeichenVorSchenkelLinks.ShowWeichenlaufkette = ShowWeichenlaufkette;
                m_PaintObjectWeichenVorSchenkelLinks.SupportGfm = SupportGfmWeichenVorSchenkelLinks;
                if (DataProvider != null)
                {
                    IWeichenDataprovider weichenDataProvider = (IWeichenDataprovider)DataProvider;
                    m_PaintObjectWeichenVorSchenkelLinks.ShowGfmSymbol = weichenDataProvider.ShowWeichenVorSchenkelLinksGfmSymbol;
                }
            }

            if (m_PaintObjectWeichenVorSchenkelRechts != null)
            {
                m_PaintObjectWeichenVorSchenkelRechts.OberleitungOff = this.MerkerTextObExist;
                m_PaintObjectWeichenVorSchenkelRechts.SelectStateBrush = (ClientServerInterfaces.ESTWStellwerk.SelectStateBrushType)this.SelectStateBrush;
                m_PaintObjectWeichenVorSchenkelRechts.Selection = (bool)this.ShowSelectState;
                m_PaintObjectWeichenVorSchenkelRechts.BackColor = this.BackColor;
                m_PaintObjectWeichenVorSchenkelRechts.SelectStateColor = this.SelectStateColor;

                if (ShowSelectState == true && SelectStateBrush == SelectStateBrushType.Solid &&
                   (UsedByCompleteRailway == false && UsedByArrangeRailway == false))
                {
                    m_PaintObjectWeichenVorSchenkelRechts.StrangFarbe = EstwColor.BlackColor;
                }
                else
                {
                    EstwColor t = this.GetRechterStrangFarbe();
                    m_PaintObjectWeichenVorSchenkelRechts.StrangFarbe = t;
                }

                int width;
                if ((UsedByCompleteRailway == true || UsedByArrangeRailway == true) && RoadProtection == false
                    && Switchposition == Weichenlage.Rechtslage)
                {
                    width = 5;
                }
                else
                {
                    width = 3;
                }

                m_PaintObjectWeichenVorSchenkelRechts.PenWidth = width;
                m_PaintObjectWeichenVorSchenkelRechts.RoadProtection = RoadProtection;
                if (this.ShowOverlay == true && this.OverlaySwitchposition == Weichenlage.Rechtslage)
                {
                    m_PaintObjectWeichenVorSchenkelRechts.ShowOverlay = true;
                }
                else
                {
                    m_PaintObjectWeichenVorSchenkelRechts.ShowOverlay = false;
                }
                m_PaintObjectWeichenVorSchenkelRechts.OverlayColor = OverlayColor;
                m_PaintObjectWeichenVorSchenkelRechts.ShowWeichenlaufkette = ShowWeichenlaufkette;
                m_PaintObjectWeichenVorSchenkelRechts.SupportGfm = SupportGfmWeichenVorSchenkelRechts;
                if (DataProvider != null)
                {
                    IWeichenDataprovider weichenDataProvider = (IWeichenDataprovider)DataProvider;
                    m_PaintObjectWeichenVorSchenkelRechts.ShowGfmSymbol = weichenDataProvider.ShowWeichenVorSchenkelRechtsGfmSymbol;
                }
            }

            if (m_PaintObjectWeichenVorspitze != null)
            {
                m_PaintObjectWeichenVorspitze.OberleitungOff = this.MerkerTextObExist;
                m_PaintObjectWeichenVorspitze.SelectStateBrush = (ClientServerInterfaces.ESTWStellwerk.SelectStateBrushType)this.SelectStateBrush;
                m_PaintObjectWeichenVorspitze.Selection = (bool)this.ShowSelectState;
                m_PaintObjectWeichenVorspitze.BackColor = this.BackColor;
                m_PaintObjectWeichenVorspitze.SelectStateColor = this.SelectStateColor;

                if (ShowSelectState == true && SelectStateBrush == SelectStateBrushType.Solid &&
                   (UsedByCompleteRailway == false && UsedByArrangeRailway == false))
                {
                    m_PaintObjectWeichenVorspitze.StrangFarbe = EstwColor.BlackColor;
                }
                else
                {
                    EstwColor t = this.GetSpitzeFarbe();
                    m_PaintObjectWeichenVorspitze.StrangFarbe = t;
                }

                int width;
                if ((UsedByCompleteRailway == true || UsedByArrangeRailway == true) && RoadProtection == false)
                {
                    width = 5;
                }
                else
                {
                    width = 3;
                }

                m_PaintObjectWeichenVorspitze.PenWidth = width;
                m_PaintObjectWeichenVorspitze.RoadProtection = RoadProtection;
                m_PaintObjectWeichenVorspitze.ShowOverlay = this.ShowOverlay;
                m_PaintObjectWeichenVorspitze.OverlayColor = OverlayColor;
                m_PaintObjectWeichenVorspitze.ShowWeichenlaufkette = ShowWeichenlaufkette;
                m_PaintObjectWeichenVorspitze.SupportGfm = SupportGfmWeichenSpitze;
                if (DataProvider != null)
                {
                    IWeichenDataprovider weichenDataProvider = (IWeichenDataprovider)DataProvider;
                    m_PaintObjectWeichenVorspitze.ShowGfmSymbol = weichenDataProvider.ShowWeichenVorspitzeGfmSymbol;
                }
            }
        }

        /// <summary>
        /// Funktion für Zeichenprozess "Gleislinien"
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="eventArgs">eventArgs</param>
        public override void OnPaint_Tracks(object sender, System.Windows.Forms.PaintEventArgs eventArgs)
        {
            Graphics g = eventArgs.Graphics;

            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            g.ResetTransform();

            // Drehen und skalieren des Koordinatensystem
            g.TranslateTransform(RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y);
            g.RotateTransform(RotationAngle);
            g.ScaleTransform(ScaleFactor, ScaleFactor);

            PointF overlayPointGeraderStrang = new PointF(0, 0);
            PointF p3 = new PointF(0, 0);
            PointF p2p4 = new PointF(0, 0);
            PointF p2p4_b = new PointF(0, 0);
            PointF p2 = new PointF(0, 0);
            PointF p3p5 = new PointF(0, 0);
            PointF p5 = new PointF(0, 0);
            PointF overlayPointWeichenspitze = new PointF(0, 0);
            PointF p1p7 = new PointF(0, 0);
            PointF p0 = new PointF(0, 0);
            int offset = 0;

            if (Mountdirection == MountDirection.Mount_3linksoben)
            {
                overlayPointGeraderStrang = new PointF(-14.5f, -30);
                p3 = new PointF(-8.5f, -18);
                p2p4 = new PointF(3, +0);
                p2p4_b = new PointF(0.5f, +0);
                p2 = new PointF(18, +0);
                overlayPointWeichenspitze = new PointF(-18, 0);
                p1p7 = new PointF(-30, 0); p3p5 = new PointF(21, 0); p5 = new PointF(30, 0);
            }
            else if (Mountdirection == MountDirection.Mount_3linksunten)
            {
                overlayPointGeraderStrang = new PointF(-14.5f, 30);
                p3 = new PointF(-8.5f, 18);
                p2p4 = new PointF(3, +0);
                p2p4_b = new PointF(0.5f, +0);
                p2 = new PointF(18, +0);
                overlayPointWeichenspitze = new PointF(-18, 0);
                p1p7 = new PointF(-30, 0); p3p5 = new PointF(21, 0); p5 = new PointF(30, 0);
            }
            else if (Mountdirection == MountDirection.Mount_3rechtsoben)
            {
                overlayPointGeraderStrang = new PointF(14.5f, -30);
                p3 = new PointF(8.5f, -18);
                p2p4 = new PointF(-3, +0);
                p2p4_b = new PointF(-0.5f, +0);
                p2 = new PointF(-18, +0);
                overlayPointWeichenspitze = new PointF(18, 0);
                p1p7 = new PointF(30, +0); p3p5 = new PointF(-21, 0); p5 = new PointF(-30, 0);
                offset = 1;
            }
            else if (Mountdirection == MountDirection.Mount_3rechtsunten)
            {
                overlayPointGeraderStrang = new PointF(14.5f, 30);
                p3 = new PointF(8.5f, 18);
                p2p4 = new PointF(-3, +0);
                p2p4_b = new PointF(-0.5f, +0);
                p2 = new PointF(-18, +0);
                overlayPointWeichenspitze = new PointF(18, 0);
                p1p7 = new PointF(30, +0); p3p5 = new PointF(-21, 0); p5 = new PointF(-30, 0);
                offset = 1;
            }

            EstwColor colorRechterStellungsmelder = GetRechterStellungsmelderFarbe();
            EstwColor colorLinkerStellungsmelder = GetLinkerStellungsmelderFarbe();
            EstwColor colorVerschlussmelder = GetVerschlussmelderFarbe();
            EstwColor colorRechterStrang = GetRechterStrangFarbe();
            EstwColor colorLinkerStrang = GetLinkerStrangFarbe();
            EstwColor colorPoints = GetSpitzeFarbe();

            using (System.Drawing.Pen strokePoint = new System.Drawing.Pen(colorPoints))
            {
                if ((UsedByCompleteRailway == true || UsedByArrangeRailway == true) && RoadProtection == false)
                {
                    strokePoint.Width = 5;
                }
                else
                {
                    strokePoint.Width = 3;
                }

                using (System.Drawing.Pen strokeLinkerStrang = new System.Drawing.Pen(colorLinkerStrang))
                {
                    if ((((UsedByCompleteRailway == true && Switchposition == Weichenlage.Linkslage) ||
                            (UsedByArrangeRailway == true && Switchposition == Weichenlage.Linkslage))) &&
                        RoadProtection == false)
                    {
                        strokeLinkerStrang.Width = 5;
                    }
                    else
                    {
                        strokeLinkerStrang.Width = 3;
                    }

                    using (System.Drawing.Pen strokeRechterStrang = new System.Drawing.Pen(colorRechterStrang))
                    {
                        if ((((UsedByCompleteRailway == true && Switchposition == Weichenlage.Rechtslage) ||
                                (UsedByArrangeRailway == true && Switchposition == Weichenlage.Rechtslage))) &&
                            RoadProtection == false)
                        {
                            strokeRechterStrang.Width = 5;
                        }
                        else
                        {
                            strokeRechterStrang.Width = 3;
                        }

                        using (System.Drawing.Pen strokeVerschlussmelder = new System.Drawing.Pen(colorVerschlussmelder))
                        {
                            if (UsedByCompleteRailway == true || UsedByArrangeRailway == true)
                            {
                                strokeVerschlussmelder.Width = 5;
                            }
                            else
                            {
                                strokeVerschlussmelder.Width = 3;
                            }
                            using (System.Drawing.Pen strokeStellungsmelder = new System.Drawing.Pen(colorRechterStellungsmelder))
                            {
                                if ((((UsedByCompleteRailway == true && Switchposition == Weichenlage.Rechtslage) ||
                                        (UsedByArrangeRailway == true && Switchposition == Weichenlage.Rechtslage))) &&
                                    RoadProtection == false)
                                {
                                    strokeStellungsmelder.Width = 5;
                                }
                                else
                                {
                                    strokeStellungsmelder.Width = 3;
                                }
                                strokeStellungsmelder.EndCap = System.Drawing.Drawing2D.LineCap.Square;

                                using (System.Drawing.Pen strokeStellungsmelderLinks = new System.Drawing.Pen(colorLinkerStellungsmelder))
                                {
                                    if ((((UsedByCompleteRailway == true && Switchposition == Weichenlage.Linkslage) ||
                                            (UsedByArrangeRailway == true && Switchposition == Weichenlage.Linkslage))) &&
                                        RoadProtection == false)
                                    {
                                        strokeStellungsmelderLinks.Width = 5;
                                    }
                                    else
                                    {
                                        strokeStellungsmelderLinks.Width = 3;
                                    }
                                    strokeStellungsmelderLinks.EndCap = System.Drawing.Drawing2D.LineCap.Square;

                                    if ((Switchposition == Weichenlage.Rechtslage) ||
                                         (ShowSelectState == true && SelectStateBrush == SelectStateBrushType.Solid))
                                    {
                                        // A) Verschlußbild: Überwachungsfarbe Weiß (dargestellt mit schwarzer Farbe)
                                        if (Weichenueberwachung)
                                        {
                                            if (Mountdirection == MountDirection.Mount_3linksoben || Mountdirection == MountDirection.Mount_3rechtsunten)
                                            {
                                                if (((RoadProtection == false) || (ShowSelectState == true && SelectStateBrush == SelectStateBrushType.Solid)))
                                                {
                                                    g.DrawLine(strokeStellungsmelder, p2p4_b, p3);
                                                }
                                                else
                                                {
                                                    g.DrawLine(strokeStellungsmelder, new PointF(p2p4_b.X - 2, p2p4_b.Y + 4), new PointF(p3.X - 4, p3.Y));
                                                    g.DrawLine(strokeStellungsmelder, new PointF(p2p4_b.X + 2, p2p4_b.Y - 4), new PointF(p3.X + 4, p3.Y));
                                                }
                                            }
                                            else
                                            {
                                                if (((RoadProtection == false) || (ShowSelectState == true && SelectStateBrush == SelectStateBrushType.Solid)))
                                                {
                                                    g.DrawLine(strokeStellungsmelder, p0, overlayPointWeichenspitze);
                                                }
                                                else
                                                {
                                                    g.DrawLine(strokeStellungsmelder, new PointF(p0.X, p0.Y + 4), new PointF(overlayPointWeichenspitze.X, overlayPointWeichenspitze.Y + 4));
                                                    g.DrawLine(strokeStellungsmelder, new PointF(p0.X, p0.Y - 4), new PointF(overlayPointWeichenspitze.X, overlayPointWeichenspitze.Y - 4));
                                                }
                                            }
                                        }
                                        // B) Verschlußbild: Überwachungsfarbe Gelb blinkend
                                        else
                                        {
                                            if (m_bBlinkState)
                                            {
                                                if (Mountdirection == MountDirection.Mount_3linksoben || Mountdirection == MountDirection.Mount_3rechtsunten)
                                                {
                                                    if (((RoadProtection == false) || (ShowSelectState == true && SelectStateBrush == SelectStateBrushType.Solid)))
                                                    {
                                                        g.DrawLine(strokeStellungsmelder, p2p4_b, p3);
                                                    }
                                                    else
                                                    {
                                                        g.DrawLine(strokeStellungsmelder, new PointF(p2p4_b.X - 2, p2p4_b.Y + 4), new PointF(p3.X - 4, p3.Y));
                                                        g.DrawLine(strokeStellungsmelder, new PointF(p2p4_b.X + 2, p2p4_b.Y - 4), new PointF(p3.X + 4, p3.Y));
                                                    }
                                                }
                                                else
                                                {
                                                    if (((RoadProtection == false) || (ShowSelectState == true && SelectStateBrush == SelectStateBrushType.Solid)))
                                                    {
                                                        g.DrawLine(strokeStellungsmelder, p0, overlayPointWeichenspitze);
                                                    }
                                                    else
                                                    {
                                                        g.DrawLine(strokeStellungsmelder, new PointF(p0.X, p0.Y + 4), new PointF(overlayPointWeichenspitze.X, overlayPointWeichenspitze.Y + 4));
                                                        g.DrawLine(strokeStellungsmelder, new PointF(p0.X, p0.Y - 4), new PointF(overlayPointWeichenspitze.X, overlayPointWeichenspitze.Y - 4));
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    if ((Switchposition == Weichenlage.Linkslage) ||
                                         (ShowSelectState == true && SelectStateBrush == SelectStateBrushType.Solid))
                                    {
                                        // A) Verschlußbild: Überwachungsfarbe Weiß (dargestellt mit schwarzer Farbe)
                                        if (Weichenueberwachung)
                                        {
                                            if (Mountdirection == MountDirection.Mount_3linksoben || Mountdirection == MountDirection.Mount_3rechtsunten)
                                            {
                                                if (((RoadProtection == false) || (ShowSelectState == true && SelectStateBrush == SelectStateBrushType.Solid)))
                                                {
                                                    g.DrawLine(strokeStellungsmelderLinks, p0, overlayPointWeichenspitze);
                                                }
                                                else
                                                {
                                                    g.DrawLine(strokeStellungsmelderLinks, new PointF(p0.X, p0.Y + 4), new PointF(overlayPointWeichenspitze.X, overlayPointWeichenspitze.Y + 4));
                                                    g.DrawLine(strokeStellungsmelderLinks, new PointF(p0.X, p0.Y - 4), new PointF(overlayPointWeichenspitze.X, overlayPointWeichenspitze.Y - 4));
                                                }
                                            }
                                            else
                                            {
                                                if (((RoadProtection == false) || (ShowSelectState == true && SelectStateBrush == SelectStateBrushType.Solid)))
                                                {
                                                    g.DrawLine(strokeStellungsmelderLinks, p2p4_b, p3);
                                                }
                                                else
                                                {
                                                    g.DrawLine(strokeStellungsmelderLinks, new PointF(p2p4_b.X - 2, p2p4_b.Y - 4), new PointF(p3.X - 4, p3.Y));
                                                    g.DrawLine(strokeStellungsmelderLinks, new PointF(p2p4_b.X + 2, p2p4_b.Y + 4), new PointF(p3.X + 4, p3.Y));
                                                }
                                            }
                                        }
                                        // B) Verschlußbild: Überwachungsfarbe Gelb blinkend
                                        else
                                        {
                                            if (m_bBlinkState)
                                            {
                                                if (Mountdirection == MountDirection.Mount_3linksoben || Mountdirection == MountDirection.Mount_3rechtsunten)
                                                {
                                                    if (((RoadProtection == false) || (ShowSelectState == true && SelectStateBrush == SelectStateBrushType.Solid)))
                                                    {
                                                        g.DrawLine(strokeStellungsmelderLinks, p0, overlayPointWeichenspitze);
                                                    }
                                                    else
                                                    {
                                                        g.DrawLine(strokeStellungsmelderLinks, new PointF(p0.X, p0.Y + 4), new PointF(overlayPointWeichenspitze.X, overlayPointWeichenspitze.Y + 4));
                                                        g.DrawLine(strokeStellungsmelderLinks, new PointF(p0.X, p0.Y - 4), new PointF(overlayPointWeichenspitze.X, overlayPointWeichenspitze.Y - 4));
                                                    }
                                                }
                                                else
                                                {
                                                    if (((RoadProtection == false) || (ShowSelectState == true && SelectStateBrush == SelectStateBrushType.Solid)))
                                                    {
                                                        g.DrawLine(strokeStellungsmelderLinks, p2p4_b, p3);
                                                    }
                                                    else
                                                    {
                                                        g.DrawLine(strokeStellungsmelderLinks, new PointF(p2p4_b.X - 2, p2p4_b.Y - 4), new PointF(p3.X - 4, p3.Y));
                                                        g.DrawLine(strokeStellungsmelderLinks, new PointF(p2p4_b.X + 2, p2p4_b.Y + 4), new PointF(p3.X + 4, p3.Y));
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    // Fehler beim umstellen:
                                    if (Switchposition == Weichenlage.undef ||
                                         (ShowSelectState == true && SelectStateBrush == SelectStateBrushType.Solid))
                                    {
                                        if (m_bBlinkState)
                                        {
                                            if (Mountdirection == MountDirection.Mount_3linksoben || Mountdirection == MountDirection.Mount_3rechtsunten)
                                            {
                                                g.DrawLine(strokeStellungsmelder, p2p4_b, p3);
                                                g.DrawLine(strokeStellungsmelderLinks, p0, overlayPointWeichenspitze);
                                            }
                                            else
                                            {
                                                g.DrawLine(strokeStellungsmelder, p0, overlayPointWeichenspitze);
                                                g.DrawLine(strokeStellungsmelderLinks, p2p4_b, p3);
                                            }
                                        }
                                    }

                                    // Umstellaufforderung: Verschlussmelder blinkt
                                    if (ChangePositionRequest == false || (ChangePositionRequest == true && m_bBlinkState))
                                    {
                                        g.DrawLine(strokeVerschlussmelder, p2p4, p2);
                                    }

                                    // Weiche gerader Strang/Durchfahrtsast
                                    strokePoint.EndCap = System.Drawing.Drawing2D.LineCap.Square;
                                    if (RoadProtection == false)
                                    {
                                        Color defaultColor = strokePoint.Color;
                                        if (SupportGfmWeichenSpitze == false)
                                        {
                                            strokePoint.Color = EstwColor.WhiteColor;
                                            strokePoint.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                                        }
                                        g.DrawLine(strokePoint, p3p5, p5);

                                        strokePoint.Color = defaultColor;
                                        strokePoint.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;

                                        if (DataProvider is IWeichenDataprovider)
                                        {
                                            float defaultWidth = strokePoint.Width;

                                            IWeichenDataprovider dataProvider = (IWeichenDataprovider)DataProvider;
                                            if ((dataProvider.WeichenVorspitze == null && SupportGfmWeichenSpitze == true) &&
                                                ((IWeichenDataprovider)DataProvider).ShowWeichenVorspitzeGfmSymbol == true)
                                            {
                                                strokePoint.Width = 3;
                                                g.DrawLine(strokePoint, new PointF(p5.X - 2 + offset * 4, p5.Y + (1.5f)), new PointF(p5.X - 2 + offset * 4, p5.Y + (2) - 10));
                                                strokePoint.Width = defaultWidth;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        Color defaultColor = strokePoint.Color;
                                        if (SupportGfmWeichenSpitze == false)
                                        {
                                            strokePoint.Color = EstwColor.WhiteColor;
                                            strokePoint.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                                        }
                                        g.DrawLine(strokePoint, new PointF(p3p5.X, p3p5.Y + 4), new PointF(p5.X, p5.Y + 4));
                                        g.DrawLine(strokePoint, new PointF(p3p5.X, p3p5.Y - 4), new PointF(p5.X, p5.Y - 4));

                                        strokePoint.Color = defaultColor;
                                        strokePoint.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;

                                        if (DataProvider is IWeichenDataprovider)
                                        {
                                            float defaultWidth = strokePoint.Width;

                                            IWeichenDataprovider dataProvider = (IWeichenDataprovider)DataProvider;
                                            if ((dataProvider.WeichenVorspitze == null && SupportGfmWeichenSpitze == true) &&
                                                ((IWeichenDataprovider)DataProvider).ShowWeichenVorspitzeGfmSymbol == true)
                                            {
                                                strokePoint.Width = 3;
                                                g.DrawLine(strokePoint, new PointF(p5.X - 2 + offset * 4, p5.Y + (1.5f - 4)), new PointF(p5.X - 2 + offset * 4, p5.Y + (2 - 4) - 10));
                                                strokePoint.Width = defaultWidth;
                                            }
                                        }
                                    }

                                    strokeRechterStrang.EndCap = System.Drawing.Drawing2D.LineCap.Square;

                                    strokeLinkerStrang.EndCap = System.Drawing.Drawing2D.LineCap.Square;

                                    if (Mountdirection == MountDirection.Mount_3linksoben || Mountdirection == MountDirection.Mount_3rechtsunten)
                                    {
                                        // Weiche Rechter Strang/Abzweig
                                        if (!RoadProtection)
                                        {
                                            Color defaultColor = strokeRechterStrang.Color;
                                            if (SupportGfmWeichenVorSchenkelRechts == false)
                                            {
                                                strokeRechterStrang.Color = EstwColor.WhiteColor;
                                                strokeRechterStrang.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                                            }
                                            g.DrawLine(strokeRechterStrang, p3, overlayPointGeraderStrang);

                                            strokeRechterStrang.Color = defaultColor;
                                            strokeRechterStrang.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;

                                            // Weiche Linker Strang/Gerade
                                            defaultColor = strokeLinkerStrang.Color;
                                            if (SupportGfmWeichenVorSchenkelLinks == false)
                                            {
                                                strokeLinkerStrang.Color = EstwColor.WhiteColor;
                                                strokeLinkerStrang.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                                            }
                                            g.DrawLine(strokeLinkerStrang, overlayPointWeichenspitze, p1p7);

                                            strokeLinkerStrang.Color = defaultColor;
                                            strokeLinkerStrang.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;

                                            if (DataProvider is IWeichenDataprovider)
                                            {
                                                float defaultWidth = strokeLinkerStrang.Width;

                                                IWeichenDataprovider dataProvider = (IWeichenDataprovider)DataProvider;
                                                if ((dataProvider.WeichenVorSchenkelLinks == null && SupportGfmWeichenVorSchenkelLinks == true) &&
                                                    ((IWeichenDataprovider)DataProvider).ShowWeichenVorSchenkelLinksGfmSymbol == true)
                                                {
                                                    strokeLinkerStrang.Width = 3;
                                                    g.DrawLine(strokeLinkerStrang, new PointF(p1p7.X + 1 - offset * 3, p1p7.Y + (1.5f)), new PointF(p1p7.X + 1 - offset * 3, p1p7.Y + (2) - 10));
                                                    strokeLinkerStrang.Width = defaultWidth;
                                                }
                                            }

                                            if (DataProvider is IWeichenDataprovider)
                                            {
                                                float defaultWidth = strokeRechterStrang.Width;

                                                IWeichenDataprovider dataProvider = (IWeichenDataprovider)DataProvider;
                                                if ((dataProvider.WeichenVorSchenkelRechts == null && SupportGfmWeichenVorSchenkelRechts == true) &&
                                                    ((IWeichenDataprovider)DataProvider).ShowWeichenVorSchenkelRechtsGfmSymbol == true)
                                                {
                                                    strokeRechterStrang.Width = 3;
                                                    g.DrawLine(strokeRechterStrang, new PointF(overlayPointGeraderStrang.X - 1, overlayPointGeraderStrang.Y - offset * 3), new PointF(overlayPointGeraderStrang.X - 1 + 10, overlayPointGeraderStrang.Y - offset * 3));
                                                    strokeRechterStrang.Width = defaultWidth;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            Color defaultColor = strokeRechterStrang.Color;
                                            if (SupportGfmWeichenVorSchenkelRechts == false)
                                            {
                                                strokeRechterStrang.Color = EstwColor.WhiteColor;
                                                strokeRechterStrang.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                                            }
                                            g.DrawLine(strokeRechterStrang, new PointF(p3.X - 4, p3.Y), new PointF(overlayPointGeraderStrang.X - 4, overlayPointGeraderStrang.Y));
                                            g.DrawLine(strokeRechterStrang, new PointF(p3.X + 4, p3.Y), new PointF(overlayPointGeraderStrang.X + 4, overlayPointGeraderStrang.Y));

                                            strokeRechterStrang.Color = defaultColor;
                                            strokeRechterStrang.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;

                                            defaultColor = strokeLinkerStrang.Color;
                                            if (SupportGfmWeichenVorSchenkelLinks == false)
                                            {
                                                strokeLinkerStrang.Color = EstwColor.WhiteColor;
                                                strokeLinkerStrang.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                                            }
                                            g.DrawLine(strokeLinkerStrang, new PointF(overlayPointWeichenspitze.X, overlayPointWeichenspitze.Y - 4), new PointF(p1p7.X, p1p7.Y - 4));
                                            g.DrawLine(strokeLinkerStrang, new PointF(overlayPointWeichenspitze.X, overlayPointWeichenspitze.Y + 4), new PointF(p1p7.X, p1p7.Y + 4));

                                            strokeLinkerStrang.Color = defaultColor;
                                            strokeLinkerStrang.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;

                                            if (DataProvider is IWeichenDataprovider)
                                            {
                                                float defaultWidth = strokeLinkerStrang.Width;

                                                IWeichenDataprovider dataProvider = (IWeichenDataprovider)DataProvider;
                                                if ((dataProvider.WeichenVorSchenkelLinks == null && SupportGfmWeichenVorSchenkelLinks == true) &&
                                                    ((IWeichenDataprovider)DataProvider).ShowWeichenVorSchenkelLinksGfmSymbol == true)
                                                {
                                                    strokeLinkerStrang.Width = 3;
                                                    g.DrawLine(strokeLinkerStrang, new PointF(p1p7.X + 1 - offset * 3, p1p7.Y + (1.5f - 4)), new PointF(p1p7.X + 1 - offset * 3, p1p7.Y + (2 - 4) - 10));
                                                    strokeLinkerStrang.Width = defaultWidth;
                                                }
                                            }

                                            if (DataProvider is IWeichenDataprovider)
                                            {
                                                float defaultWidth = strokeRechterStrang.Width;

                                                IWeichenDataprovider dataProvider = (IWeichenDataprovider)DataProvider;
                                                if ((dataProvider.WeichenVorSchenkelRechts == null && SupportGfmWeichenVorSchenkelRechts == true) &&
                                                    ((IWeichenDataprovider)DataProvider).ShowWeichenVorSchenkelRechtsGfmSymbol == true)
                                                {
                                                    strokeRechterStrang.Width = 3;
                                                    g.DrawLine(strokeRechterStrang, new PointF(overlayPointGeraderStrang.X - 1 + 4, overlayPointGeraderStrang.Y + 1 - offset * 3), new PointF(overlayPointGeraderStrang.X - 1 + 4 + 10, overlayPointGeraderStrang.Y + 1 - offset * 3));
                                                    strokeRechterStrang.Width = defaultWidth;
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Weiche Linker Strang/Abzweig
                                        if (!RoadProtection)
                                        {
                                            Color defaultColor = strokeLinkerStrang.Color;
                                            if (SupportGfmWeichenVorSchenkelLinks == false)
                                            {
                                                strokeLinkerStrang.Color = EstwColor.WhiteColor;
                                                strokeLinkerStrang.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                                            }
                                            g.DrawLine(strokeLinkerStrang, p3, overlayPointGeraderStrang);

                                            strokeLinkerStrang.Color = defaultColor;
                                            strokeLinkerStrang.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;

                                            // Weiche Rechter Strang/Gerade
                                            defaultColor = strokeRechterStrang.Color;
                                            if (SupportGfmWeichenVorSchenkelRechts == false)
                                            {
                                                strokeRechterStrang.Color = EstwColor.WhiteColor;
                                                strokeRechterStrang.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                                            }
                                            g.DrawLine(strokeRechterStrang, overlayPointWeichenspitze, p1p7);

                                            strokeRechterStrang.Color = defaultColor;
                                            strokeRechterStrang.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;

                                            if (DataProvider is IWeichenDataprovider)
                                            {
                                                float defaultWidth = strokeRechterStrang.Width;

                                                IWeichenDataprovider dataProvider = (IWeichenDataprovider)DataProvider;
                                                if ((dataProvider.WeichenVorSchenkelRechts == null && SupportGfmWeichenVorSchenkelRechts == true) &&
                                                    ((IWeichenDataprovider)DataProvider).ShowWeichenVorSchenkelRechtsGfmSymbol == true)
                                                {
                                                    strokeRechterStrang.Width = 3;
                                                    g.DrawLine(strokeRechterStrang, new PointF(p1p7.X + 1 - offset * 3, p1p7.Y + (1.5f)), new PointF(p1p7.X + 1 - offset * 3, p1p7.Y + (2) - 10));
                                                    strokeRechterStrang.Width = defaultWidth;
                                                }
                                            }

                                            if (DataProvider is IWeichenDataprovider)
                                            {
                                                float defaultWidth = strokeLinkerStrang.Width;

                                                IWeichenDataprovider dataProvider = (IWeichenDataprovider)DataProvider;
                                                if ((dataProvider.WeichenVorSchenkelLinks == null && SupportGfmWeichenVorSchenkelLinks == true) &&
                                                    ((IWeichenDataprovider)DataProvider).ShowWeichenVorSchenkelLinksGfmSymbol == true)
                                                {
                                                    strokeLinkerStrang.Width = 3;
                                                    g.DrawLine(strokeLinkerStrang, new PointF(overlayPointGeraderStrang.X + 2, overlayPointGeraderStrang.Y - 2 + offset * 3), new PointF(overlayPointGeraderStrang.X + 2 - 10, overlayPointGeraderStrang.Y - 2 + offset * 3));
                                                    strokeLinkerStrang.Width = defaultWidth;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Weiche Linker Strang/Abzweig
                                            Color defaultColor = strokeLinkerStrang.Color;
                                            if (SupportGfmWeichenVorSchenkelLinks == false)
                                            {
                                                strokeLinkerStrang.Color = EstwColor.WhiteColor;
                                                strokeLinkerStrang.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                                            }
                                            g.DrawLine(strokeLinkerStrang, new PointF(p3.X - 4, p3.Y), new PointF(overlayPointGeraderStrang.X - 4, overlayPointGeraderStrang.Y));
                                            g.DrawLine(strokeLinkerStrang, new PointF(p3.X + 4, p3.Y), new PointF(overlayPointGeraderStrang.X + 4, overlayPointGeraderStrang.Y));

                                            strokeLinkerStrang.Color = defaultColor;
                                            strokeLinkerStrang.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;

                                            // Weiche Rechter Strang/Gerade
                                            defaultColor = strokeRechterStrang.Color;
                                            if (SupportGfmWeichenVorSchenkelRechts == false)
                                            {
                                                strokeRechterStrang.Color = EstwColor.WhiteColor;
                                                strokeRechterStrang.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                                            }
                                            g.DrawLine(strokeRechterStrang, new PointF(overlayPointWeichenspitze.X, overlayPointWeichenspitze.Y - 4), new PointF(p1p7.X, p1p7.Y - 4));
                                            g.DrawLine(strokeRechterStrang, new PointF(overlayPointWeichenspitze.X, overlayPointWeichenspitze.Y + 4), new PointF(p1p7.X, p1p7.Y + 4));

                                            strokeRechterStrang.Color = defaultColor;
                                            strokeRechterStrang.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;

                                            if (DataProvider is IWeichenDataprovider)
                                            {
                                                float defaultWidth = strokeRechterStrang.Width;

                                                IWeichenDataprovider dataProvider = (IWeichenDataprovider)DataProvider;
                                                if ((dataProvider.WeichenVorSchenkelRechts == null && SupportGfmWeichenVorSchenkelRechts == true) &&
                                                    ((IWeichenDataprovider)DataProvider).ShowWeichenVorSchenkelRechtsGfmSymbol == true)
                                                {
                                                    strokeRechterStrang.Width = 3;
                                                    g.DrawLine(strokeRechterStrang, new PointF(p1p7.X + 1 - offset * 3, p1p7.Y + (1.5f - 4)), new PointF(p1p7.X + 1 - offset * 3, p1p7.Y + (2 - 4) - 10));
                                                    strokeRechterStrang.Width = defaultWidth;
                                                }
                                            }

                                            if (DataProvider is IWeichenDataprovider)
                                            {
                                                float defaultWidth = strokeLinkerStrang.Width;

                                                IWeichenDataprovider dataProvider = (IWeichenDataprovider)DataProvider;
                                                if ((dataProvider.WeichenVorSchenkelLinks == null && SupportGfmWeichenVorSchenkelLinks == true) &&
                                                    ((IWeichenDataprovider)DataProvider).ShowWeichenVorSchenkelLinksGfmSymbol == true)
                                                {
                                                    strokeLinkerStrang.Width = 3;
                                                    g.DrawLine(strokeLinkerStrang, new PointF(overlayPointGeraderStrang.X + 2 - 4, overlayPointGeraderStrang.Y - 2 + offset * 3), new PointF(overlayPointGeraderStrang.X + 2 - 4 - 10, overlayPointGeraderStrang.Y - 2 + offset * 3));
                                                    strokeLinkerStrang.Width = defaultWidth;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            if (m_bSymbolBlinking || m_bVerschlussBlinking)
            {
                if (m_BlinkEventHandler == null)
                {
                    m_BlinkEventHandler = Weichengruppe_EventBlink;
                    UiBase.EventBlink += m_BlinkEventHandler;
                }

            }
            else
            {
                if (m_BlinkEventHandler != null)
                {
                    UiBase.EventBlink -= m_BlinkEventHandler;
                    m_BlinkEventHandler = null;
                }
            }
        }

        private void Weichengruppe_EventPaintObject(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            if (ShowWeichenlaufkette == true)
            {
                PaintOutline(e.Graphics, EstwColor.YellowColor, true, 1.0F);
            }

            Rectangle rect;
            string str = this.Text;
            switch (str.Length)
            {
                case 0:
                    rect = new Rectangle(21, 8, 6, 16);
                    break;
                case 1:
                    rect = new Rectangle(21, 8, 15, 16);
                    break;
                case 2:
                    rect = new Rectangle(11 + 1, 8, 24, 16);
                    break;
                case 3:
                    rect = new Rectangle(3, 8, 33, 16);
                    break;
                case 4:
                    rect = new Rectangle(-7, 8, 43, 16);
                    break;
                case 5:
                    rect = new Rectangle(-16, 8, 52, 16);
                    break;
                default:
                    rect = new Rectangle(-25, 8, 61, 16);
                    break;
            }

            if (Mountdirection == MountDirection.Mount_3linksoben)
            {
                rect.X -= 18;
                rect.Y += 4;
            }
            else if (Mountdirection == MountDirection.Mount_3rechtsunten)
            {
                rect.X -= 16;
                rect.Y -= 34;
            }
            else if (Mountdirection == MountDirection.Mount_3linksunten)
            {
                rect.X -= 18;
                rect.Y -= 34;
            }
            else if (Mountdirection == MountDirection.Mount_3rechtsoben)
            {
                rect.X -= 16;
                rect.Y += 4;
            }

            // Transformation durchführen
            using (System.Drawing.Drawing2D.Matrix mtx = g.Transform)
            {
                // Abfragepunkte transformieren
                System.Drawing.Point[] pt = { new System.Drawing.Point(rect.X + rect.Width, rect.Y + rect.Height) };
                mtx.TransformPoints(pt);
                if (TextHitOffsetPoint == Point.Empty) m_textHitOffsetPoint = new Point(rect.X, rect.Y);
                if (TextHitSize == System.Drawing.Size.Empty) m_textHitSize = new Size(rect.Width, rect.Height);

                EstwColor color = GetTextColor();

                if (ChangePositionProtection)
                {
                    using (System.Drawing.SolidBrush sb = new System.Drawing.SolidBrush(EstwColor.RedColor))
                    {
                        g.FillRectangle(sb, rect);
                    }
                }

                System.Drawing.Drawing2D.GraphicsState state = null;

                // 28.11.2010 Text bei RotationAngle zwischen 90 und 270 Grad um 180 Gr drehen
                if (RotationAngle > 90 && RotationAngle < 270)
                {
                    state = g.Save();
                    g.ResetTransform();

                    double radian = Math.Sin(Math.PI * RotationAngle / 180);
                    double radian2 = Math.Cos(Math.PI * RotationAngle / 180);

                    int offset = (int)((SignalFont.Size - 1) * radian * ScaleFactor);
                    int offset2 = (int)((SignalFont.Size - 1) * radian2 * ScaleFactor);

                    g.TranslateTransform(pt[0].X - offset, pt[0].Y + offset2);
                    g.RotateTransform((180 - RotationAngle) * -1);

                    g.ScaleTransform(ScaleFactor, ScaleFactor);

                    rect.X = 1;
                }

                using (System.Drawing.SolidBrush sb = new System.Drawing.SolidBrush(color))
                {
                    using (System.Drawing.Font f = SignalFont)
                    {
                        Rectangle rect1 = rect;
                        rect1.Y -= 2; rect1.Height += 2;
                        g.DrawString(str, f, sb, rect1, StringFormat.GenericDefault);
                    }
                }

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
                        m_BlinkEventHandler = Weichengruppe_EventBlink;
                        UiBase.EventBlink += m_BlinkEventHandler;
                    }

                }
                else
                {
                    if (m_BlinkEventHandler != null)
                    {
                        UiBase.EventBlink -= m_BlinkEventHandler;
                        m_BlinkEventHandler = null;
                    }
                }

                // Maustrefferflächen Testmodus
                if (ShowHitAreas == true)
                {
                    using (var hb = new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.Percent50, Color.Pink))
                    {
                        Rectangle r = new Rectangle(TextHitOffsetPoint, TextHitSize);
                        g.FillRectangle(hb, r);
                    }

                    using (var hb = new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.Percent50, Color.LightGreen))
                    {
                        Rectangle r = new Rectangle(SymbolHitOffsetPoint, SymbolHitSize);
                        g.FillRectangle(hb, r);
                    }
                }

                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
            }
        }
        
        private EstwColor GetSpitzeFarbe()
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

        private EstwColor GetLinkerStrangFarbe()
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
                return EstwColor.WhiteColor;
            }
        }

        private EstwColor GetRechterStrangFarbe()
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
                return EstwColor.WhiteColor;
            }
        }

        private EstwColor GetVerschlussmelderFarbe()
        {
            if (ShowSelectState == true && SelectStateBrush == SelectStateBrushType.Solid &&
               (UsedByCompleteRailway == false && UsedByArrangeRailway == false))
            {
                return EstwColor.BlackColor;
            }
            else
            {
                if (OccupyStatus)
                {
                    return EstwColor.RedColor;
                }
                else if (DeliversFlankprotection == true)
                {
                    return EstwColor.CompleteRailway;
                }
                else if (Verschluss == true && UsedByCompleteRailway == true)
                {
                    return EstwColor.CompleteRailway;
                }
                else if (Verschluss == true && UsedByArrangeRailway == true)
                {
                    return EstwColor.ArrangeRailway;
                }
                else
                {
                    return EstwColor.WhiteColor;
                }
            }
        }

        private EstwColor GetLinkerStellungsmelderFarbe()
        {
            if (ShowSelectState == true && SelectStateBrush == SelectStateBrushType.Solid)
            {
                return EstwColor.BlackColor;
            }
            else
            {
                if (SupportGfmWeichenVorSchenkelLinks == false &&
                    SupportGfmWeichenVorSchenkelRechts == false && SupportGfmWeichenSpitze == false)
                {
                    return EstwColor.WhiteColor;
                }
                else if (OccupyStatus)
                {
                    return EstwColor.RedColor;
                }
                else
                {
                    if (Switchposition == Weichenlage.Linkslage)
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
                    }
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
        }

        private EstwColor GetRechterStellungsmelderFarbe()
        {
            if (ShowSelectState == true && SelectStateBrush == SelectStateBrushType.Solid)
            {
                return EstwColor.BlackColor;
            }
            else
            {
                if (SupportGfmWeichenVorSchenkelLinks == false &&
                    SupportGfmWeichenVorSchenkelRechts == false && SupportGfmWeichenSpitze == false)
                {
                    return EstwColor.WhiteColor;
                }
                else if (OccupyStatus)
                {
                    return EstwColor.RedColor;
                }
                else
                {
                    if (Switchposition == Weichenlage.Rechtslage)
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
                    }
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
        }

        private bool m_bBlinkState = true;

        private void Weichengruppe_EventBlink(object sender, BlinkEventArgs e)
        {
            m_bBlinkState = e.BlinkStateOn;
            this.Invalidate();
        }

        private EstwColor GetTextColor()
        {
            if (TakesFlankprotection == true)
            {
                return EstwColor.CompleteRailway;
            }
            else if (ChangePositionProtection)
            {
                return EstwColor.WhiteColor;
            }
            else
            {
                return EstwColor.YellowColor;
            }
        }
        #endregion

        #region Stellwerksproperties
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override ESTW.ClientServerInterfaces.ESTWStellwerk.IDataProvider DataProvider
        {
            get
            {
                return base.DataProvider;
            }
            set
            {
                base.DataProvider = value;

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

                if (DataProvider is IWeichenDataprovider)
                {
                    IWeichenDataprovider provider = (IWeichenDataprovider)this.DataProvider;

                    if (provider.WeichenVorspitze != null && provider.WeichenVorspitze.Length > 0)
                    {
                        m_PaintObjectWeichenVorspitze = LayerControl.CreatePaintObject(this, Name + "WeichenVorspitze");

                        PointF[] pOutpath = new PointF[provider.WeichenVorspitze.Length + 1];
                        pOutpath[0] = this.GetRotatedPoint(WeichenspitzePoint);
                        pOutpath[0].X += Location.X + 100;
                        pOutpath[0].Y += Location.Y + 100;
                        for (int i = 0; i < provider.WeichenVorspitze.Length; i++)
                        {
                            pOutpath[i + 1] = provider.WeichenVorspitze[i];
                        }
                        m_PaintObjectWeichenVorspitze.AddGraphicPath(pOutpath);
                        if (Layercontrol != null) Layercontrol.AddPaintObject(m_PaintObjectWeichenVorspitze);
                    }

                    if (provider.WeichenVorSchenkelLinks != null && provider.WeichenVorSchenkelLinks.Length > 0)
                    {
                        m_PaintObjectWeichenVorSchenkelLinks = LayerControl.CreatePaintObject(this, Name + "WeichenVorSchenkelLinks");

                        PointF[] pOutpath = new PointF[provider.WeichenVorSchenkelLinks.Length + 1];
                        pOutpath[0] = this.GetRotatedPoint(WeichenschenkelLinksPoint);
                        pOutpath[0].X += Location.X + 100;
                        pOutpath[0].Y += Location.Y + 100;
                        for (int i = 0; i < provider.WeichenVorSchenkelLinks.Length; i++)
                        {
                            pOutpath[i + 1] = provider.WeichenVorSchenkelLinks[i];
                        }
                        m_PaintObjectWeichenVorSchenkelLinks.AddGraphicPath(pOutpath);
                        if (Layercontrol != null) Layercontrol.AddPaintObject(m_PaintObjectWeichenVorSchenkelLinks);
                    }

                    if (provider.WeichenVorSchenkelRechts != null && provider.WeichenVorSchenkelRechts.Length > 0)
                    {
                        m_PaintObjectWeichenVorSchenkelRechts = LayerControl.CreatePaintObject(this, Name + "WeichenVorSchenkelRechts");

                        PointF[] pOutpath = new PointF[provider.WeichenVorSchenkelRechts.Length + 1];
                        pOutpath[0] = this.GetRotatedPoint(WeichenschenkelRechtsPoint);
                        pOutpath[0].X += Location.X + 100;
                        pOutpath[0].Y += Location.Y + 100;
                        for (int i = 0; i < provider.WeichenVorSchenkelRechts.Length; i++)
                        {
                            pOutpath[i + 1] = provider.WeichenVorSchenkelRechts[i];
                        }
                        m_PaintObjectWeichenVorSchenkelRechts.AddGraphicPath(pOutpath);
                        if (Layercontrol != null) Layercontrol.AddPaintObject(m_PaintObjectWeichenVorSchenkelRechts);
                    }

                    SupportGfmWeichenSpitze = provider.SupportGfmWeichenSpitze;
                    SupportGfmWeichenVorSchenkelLinks = provider.SupportGfmWeichenVorSchenkelLinks;
                    SupportGfmWeichenVorSchenkelRechts = provider.SupportGfmWeichenVorSchenkelRechts;
                }

                Weichenueberwachung = Weichenueberwachung;
            }
        }

        private PointF GetRotatedPoint(PointF point)
        {
            Graphics g = this.CreateGraphics();
            g.ResetTransform();
            // Drehen und skalieren des Koordinatensystem
            g.TranslateTransform(RotationFixPoint.X, RotationFixPoint.Y);
            g.RotateTransform(RotationAngle);
            g.ScaleTransform(ScaleFactor, ScaleFactor);

            System.Drawing.Drawing2D.Matrix mtx = g.Transform;
            PointF[] pt ={
                                point
                           };
            mtx.TransformPoints(pt);
            pt[0].X -= 100;
            pt[0].Y -= 100;

            return pt[0];
        }

        [Browsable(false)]
        [ESTWBrowsableAttribute(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public PointF WeichenspitzePoint
        {
            get
            {
                if (Mountdirection == MountDirection.Mount_3linksoben || Mountdirection == MountDirection.Mount_3linksunten)
                {
                    return new PointF(30, 0);
                }
                else
                {
                    return new PointF(-29, 0);
                }
            }
        }

        [Browsable(false)]
        [ESTWBrowsableAttribute(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public PointF WeichenschenkelRechtsPoint
        {
            get
            {
                if (Mountdirection == MountDirection.Mount_3linksoben)
                {
                    return new PointF(-14.5f, -30);
                }
                else if (Mountdirection == MountDirection.Mount_3linksunten)
                {
                    return new PointF(-29, 0);
                }
                else if (Mountdirection == MountDirection.Mount_3rechtsunten)
                {
                    return new PointF(14.5f, 30);
                }
                else
                {
                    return new PointF(30, 0);
                }
            }
        }

        [Browsable(false)]
        [ESTWBrowsableAttribute(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ReadOnly(true)]
        public override PointF[] ConnectionPoints
        {
            get
            {
                return new PointF[] { WeichenspitzePoint, WeichenschenkelRechtsPoint, WeichenschenkelLinksPoint };
            }
        }
        [Browsable(false)]
        [ESTWBrowsableAttribute(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public PointF WeichenschenkelLinksPoint
        {
            get
            {
                if (Mountdirection == MountDirection.Mount_3linksoben)
                {
                    return new PointF(-29, 0);
                }
                else if (Mountdirection == MountDirection.Mount_3linksunten)
                {
                    return new PointF(-14.5f, 30);
                }
                else if (Mountdirection == MountDirection.Mount_3rechtsunten)
                {
                    return new PointF(30, 0);
                }
                else
                {
                    return new PointF(14.5f, -30);
                }
            }
        }

        /// <summary>
        /// Offset-Punkt für Selektion
        /// </summary>
        [Browsable(false)]
        [ESTWBrowsableAttribute(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Point SelectStateOffsetPoint { get { return new Point(-27, -28); } set { } }
        public override void ResetSelectStateOffsetPoint()
        {
            this.SelectStateOffsetPoint = new Point(-27, -28);
        }
        public override bool ShouldSerializeSelectStateOffsetPoint()
        {
            return !(this.SelectStateOffsetPoint.Equals(new Point(-27, -28)));
        }

        /// <summary>
        /// Offset-Punkt für Overlay
        /// </summary>
        [Browsable(false)]
        [ESTWBrowsableAttribute(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Point OverlayOffsetPoint { get { return new Point(-27, -28); } set { } }
        public override void ResetOverlayOffsetPoint()
        {
            this.OverlayOffsetPoint = new Point(-27, -28);
        }
        public override bool ShouldSerializeOverlayOffsetPoint()
        {
            return !(this.OverlayOffsetPoint.Equals(new Point(-27, -28)));
        }

        /// <summary>
        /// Offset-Size-Eigenschaft (ESTW-Controls Bereich) für Overlay
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsableAttribute(false)]
        public override Size OverlaySize { get { return new Size(55, 56); } set { } }
        public override void ResetOverlaySize()
        {
            this.OverlaySize = new Size(55, 56);
        }
        public override bool ShouldSerializeOverlaySize()
        {
            return !(this.OverlaySize.Equals(new Size(55, 56)));
        }

        /// <summary>
        /// Offset-Size-Eigenschaft (ESTW-Controls Bereich) für Selektion
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsableAttribute(false)]
        public override Size SelectStateSize { get { return new Size(55, 56); } set { } }
        public override void ResetSelectStateSize()
        {
            this.SelectStateSize = new Size(55, 56);
        }
        public override bool ShouldSerializeSelectStateSize()
        {
            return !(this.SelectStateSize.Equals(new Size(55, 56)));
        }

        /// <summary>
        /// Offset-Punkt-Eigenschaft (ESTW-Controls Bereich)
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsableAttribute(false)]
        public override Point ArrangeRailwayHitOffsetPoint { get { return new Point(0, 0); } set { } }

        /// <summary>
        /// Offset-Punkt-Eigenschaft (ESTW-Controls Bereich)
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsableAttribute(false)]
        public override Point SymbolHitOffsetPoint { get { return new Point(0, 0); } set { } }

        /// <summary>
        /// Size-Eigenschaft (Symbolgröße WeichenGruppe)
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsableAttribute(false)]
        public override Size SymbolHitSize { get { return new Size(0, 0); } set { } }
        /// <summary>
        /// Size-Eigenschaft (Symbolgröße Rangierstraße)
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsableAttribute(false)]
        public override Size ArrangeRailwayHitSize { get { return new Size(0, 0); } set { } }
        #endregion

        #region Operatorsetupproperties
        [Browsable(true)]
        [ESTWBrowsableAttribute(true)]
        [Category("ESTWDesigner")]
        [Description("SelectState Brush (default = Hatch) für den ESTW SelectState")]
        [DisplayName("Selektion Füllmuster")]
        [DefaultValue(ClientServerInterfaces.ESTWStellwerk.SelectStateBrushType.Hatch)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override ClientServerInterfaces.ESTWStellwerk.SelectStateBrushType SelectStateBrush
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
                        m_PaintObjectWeichenVorSchenkelLinks.SelectStateBrush = (ClientServerInterfaces.ESTWStellwerk.SelectStateBrushType)value;
                    }
                    if (m_PaintObjectWeichenVorSchenkelRechts != null)
                    {
                        m_PaintObjectWeichenVorSchenkelRechts.SelectStateBrush = (ClientServerInterfaces.ESTWStellwerk.SelectStateBrushType)value;
                    }
                    if (m_PaintObjectWeichenVorspitze != null)
                    {
                        m_PaintObjectWeichenVorspitze.SelectStateBrush = (ClientServerInterfaces.ESTWStellwerk.SelectStateBrushType)value;
                    }

                    base.SelectStateBrush = value;
                    Invalidate();
                    m_layerControl.Invalidate();
                }
            }
        }

        [Browsable(true)]
        [ESTWBrowsableAttribute(true)]
        [Category("ESTWDesigner")]
        [Description("Gegen Umstellen gesperrt (default = false)")]
        [DisplayName("Umstellsperre")]
        [DefaultValue(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ChangePositionProtection
        {
            get { return m_bChangePositionProtection; }
            set
            {
                if (m_bChangePositionProtection != value)
                {
                    m_bChangePositionProtection = value;
                    Invalidate();
                }
            }
        }

        [Browsable(true)]
        [ESTWBrowsableAttribute(true)]
        [Category("ESTWDesigner")]
        [Description("Merker Text z.B. OB=Oberleitung fehlt (default = Leertext)")]
        [DisplayName("Merker")]
        [DefaultValue("")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Merker
        {
            get
            {
                return this.m_Merker;
            }
            set
            {
                if (this.m_Merker != value)
                {
                    base.m_arrangeRailwayHitSize = new Size(0, 0);
                    base.m_arrangeRailwayHitOffsetPoint = new Point(0, 0);
                    this.m_Merker = value;

                    if (m_PaintObjectWeichenVorSchenkelLinks != null)
                    {
                        m_PaintObjectWeichenVorSchenkelLinks.OberleitungOff = this.MerkerTextObExist;
                    }
                    if (m_PaintObjectWeichenVorSchenkelRechts != null)
                    {
                        m_PaintObjectWeichenVorSchenkelRechts.OberleitungOff = this.MerkerTextObExist;
                    }
                    if (m_PaintObjectWeichenVorspitze != null)
                    {
                        m_PaintObjectWeichenVorspitze.OberleitungOff = this.MerkerTextObExist;
                    }

                    Invalidate();
                    m_layerControl.Invalidate();
                }
            }
        }

        private String MerkerText
        {
            get
            {
                string t = this.Merker;
                if (!String.IsNullOrEmpty(this.Merker))
                {
                    t = this.Merker.Replace("OB ", ""); // Merker und Leerzeichen

                    t = t.Replace("OB", ""); // Merker
                    if (t != this.Merker && t != "")
                    {
                        t += " ";
                    }
                }
                return t;
            }
        }

        private bool MerkerTextObExist
        {
            get
            {
                return (MerkerText != this.Merker);
            }
        }

        [Browsable(true)]
        [ESTWBrowsableAttribute(true)]
        [Category("ESTWDesigner")]
        [Description("Weiche hat Gleisfreimeldung an der Weichenspitze (default = true)")]
        [DisplayName("GFM Weichenspitze vorhanden")]
        [DefaultValue(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool SupportGfmWeichenSpitze
        {
            get { return m_bSupportGfmWeichenSpitze; }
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

        [Browsable(true)]
        [ESTWBrowsableAttribute(true)]
        [Category("ESTWDesigner")]
        [Description("Weiche hat Gleisfreimeldung am WeichenVorSchenkelLinks (default = true)")]
        [DisplayName("GFM WeichenVorSchenkelLinks vorhanden")]
        [DefaultValue(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool SupportGfmWeichenVorSchenkelLinks
        {
            get { return m_bSupportGfmWeichenVorSchenkelLinks; }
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

        [Browsable(true)]
        [ESTWBrowsableAttribute(true)]
        [Category("ESTWDesigner")]
        [Description("Weiche hat Gleisfreimeldung am WeichenVorSchenkelRechts (default = true)")]
        [DisplayName("GFM WeichenVorSchenkelRechts vorhanden")]
        [DefaultValue(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool SupportGfmWeichenVorSchenkelRechts
        {
            get { return m_bSupportGfmWeichenVorSchenkelRechts; }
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

        [Browsable(true)]
        [ESTWBrowsableAttribute(true)]
        [Category("ESTWDesigner")]
        [Description("Gegen Befahren gesperrt (default = false)")]
        [DisplayName("Befahrsperre")]
        [DefaultValue(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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

        [Browsable(true)]
        [ESTWBrowsableAttribute(true)]
        [Category("ESTWDesigner")]
        [Description("Aufforderung zum Umstellen (default = false)")]
        [DisplayName("Umstellaufforderung")]
        [DefaultValue(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ChangePositionRequest
        {
            get { return m_bChangePositionRequest; }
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

        [Browsable(true)]
        [ESTWBrowsableAttribute(true)]
        [Category("ESTWDesigner")]
        [Description("Weiche durch Zug/Lok besetzt (default = false)")]
        [DisplayName("Besetzt")]
        [DefaultValue(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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
        /// Die Farbe des Symboltextes
        /// </summary>
        [ESTWBrowsableAttribute(false)]
        public new ESTW.ClientServerInterfaces.ESTWStellwerk.EstwColor TextColor
        {
            get { return base.TextColor; }
            set { base.TextColor = value; }
        }

        [Browsable(true)]
        [ESTWBrowsableAttribute(true)]
        [Category("ESTWDesigner")]
        [Description("Maustreffer Flächen anzeigen (default = false)")]
        [DisplayName("Maustreffer Flächen ein/aus")]
        [DefaultValue(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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

        [Browsable(true)]
        [ESTWBrowsableAttribute(true)]
        [Category("ESTWDesigner")]
        [Description("Weichenlaufkette Ausleuchtung anzeigen (default = false)")]
        [DisplayName("Weichenlaufkette ein/aus")]
        [DefaultValue(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ShowWeichenlaufkette
        {
            get { return m_bShowWeichenlaufkette; }
            set
            {
                if (m_bShowWeichenlaufkette != value)
                {
                    m_bShowWeichenlaufkette = value;
                    Invalidate();
                    m_layerControl.Invalidate();
                }
            }
        }

        [Browsable(true)]
        [ESTWBrowsableAttribute(true)]
        [Category("ESTWDesigner")]
        [Description("Farbrahmensymbol ändern (default = Rechtslage)")]
        [DisplayName("Farbrahmen Weichenlage")]
        [DefaultValue(Weichenlage.Rechtslage)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ESTW.ClientServerInterfaces.ESTWStellwerk.Weichenlage OverlaySwitchposition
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
        /// Lage der Weiche
        /// </summary>
        [Browsable(true)]
        [ESTWBrowsableAttribute(true)]
        [Category("ESTWDesigner")]
        [Description("Weichenlage ändern (default = Rechtslage)")]
        [DisplayName("Weichenlage")]
        [DefaultValue(Weichenlage.Rechtslage)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ESTW.ClientServerInterfaces.ESTWStellwerk.Weichenlage Switchposition
        {
            get { return m_Weichenlage; }
            set
            {
                if (value == Weichenlage.undef ||
                    this.Weichenueberwachung == false)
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
                    if (value == Weichenlage.Linkslage ||
                        value == Weichenlage.Rechtslage ||
                        value == Weichenlage.undef)
                    {
                        m_Weichenlage = value;
                    }

                    Invalidate();
                    m_layerControl.Invalidate();
                }
            }
        }

        [Browsable(true)]
        [ESTWBrowsableAttribute(true)]
        [Category("ESTWDesigner")]
        [Description("ESTW Show Selected State (Default = false)")]
        [DisplayName("Selektion einschalten")]
        [DefaultValue(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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

        [Browsable(true)]
        [ESTWBrowsableAttribute(true)]
        [Category("ESTWDesigner")]
        [Description("Farbe für ESTW Overlay Rechteck-Rahmen (Default = CompleteRailway)")]
        [DisplayName("Farbrahmen Farbe")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [TypeConverter(typeof(ESTW.ClientServerInterfaces.ESTWStellwerk.EstwColorConverter))]
        [System.ComponentModel.Editor(typeof(EstwColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public override ClientServerInterfaces.ESTWStellwerk.EstwColor OverlayColor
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

        [Browsable(true)]
        [ESTWBrowsableAttribute(true)]
        [Category("ESTWDesigner")]
        [Description("ESTW Overlay Rechteck-Rahmen anzeigen(Default = false)")]
        [DisplayName("Farbrahmen einschalten")]
        [DefaultValue(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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
        /// Unterstützt Weiche in Fahrstraße verwendet
        /// </summary>
        [Browsable(true)]
        [ESTWBrowsableAttribute(true)]
        [Category("ESTWDesigner")]
        [Description("Weiche in Zugstraße verwendet (default = false)")]
        [DisplayName("Verwendung Zugstraße")]
        [DefaultValue(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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

        [Browsable(true)]
        [ESTWBrowsableAttribute(true)]
        [Category("ESTWDesigner")]
        [Description("Weiche in Rangierstraße verwendet (default = false)")]
        [DisplayName("Verwendung Rangierstraße")]
        [DefaultValue(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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

        /// <summary>
        /// Unterstützt Weiche verschlossen
        /// </summary>
        [Browsable(true)]
        [ESTWBrowsableAttribute(true)]
        [Category("ESTWDesigner")]
        [Description("Weiche durch Fahrstraße verschlossen (default = false)")]
        [DisplayName("Verschluss")]
        [DefaultValue(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool Verschluss
        {
            get { return m_bVerschluss; }
            set
            {
                if (m_bVerschluss != value)
                {
                    m_bVerschluss = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Unterstützt Weiche liefert Flankenschutz an die anderen Fs
        /// </summary>
        [Browsable(true)]
        [ESTWBrowsableAttribute(true)]
        [Category("ESTWDesigner")]
        [Description("Weiche bietet anderen Fahrstraßen Flankenschutz (default = false)")]
        [DisplayName("Flankenschutz bieten")]
        [DefaultValue(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool DeliversFlankprotection
        {
            get { return m_bDeliversFlankprotection; }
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
        /// Unterstützt Weiche beansprucht den Flankenschutz
        /// </summary>
        [Browsable(true)]
        [ESTWBrowsableAttribute(true)]
        [Category("ESTWDesigner")]
        [Description("Weiche besitzt Flankenschutz (default = false)")]
        [DisplayName("Flankenschutz Besitz")]
        [DefaultValue(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool TakesFlankprotection
        {
            get { return m_bTakesFlankprotection; }
            set
            {
                if (m_bTakesFlankprotection != value)
                {
                    m_bTakesFlankprotection = value;
                    Invalidate();
                }
            }
        }

        [Browsable(true)]
        [ESTWBrowsableAttribute(true)]
        [Category("ESTWDesigner")]
        [Description("Weiche in überwachter Endposition (default = true)")]
        [DisplayName("Weichenüberwachung")]
        [DefaultValue(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool Weichenueberwachung
        {
            get { return m_bWeichenueberwachung; }
            set
            {
                if (Switchposition == Weichenlage.undef ||
                    value == false)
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
        /// Unterstützt Einbaulage der Weiche
        /// </summary>
        [Browsable(true)]
        [ESTWBrowsableAttribute(true)]
        [Category("ESTWDesigner")]
        [Description("Weicheneinbaulage ändern (default = Abzweig(3) links oben)")]
        [DisplayName("Weicheneinbaulage")]
        [DefaultValue(MountDirection.Mount_3linksoben)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ESTW.ClientServerInterfaces.ESTWStellwerk.MountDirection Mountdirection
        {
            get { return m_Mountdirection; }
            set
            {
                if (m_Mountdirection != value)
                {
                    if (value == MountDirection.Mount_3rechtsoben ||
                        value == MountDirection.Mount_3linksoben ||
                        value == MountDirection.Mount_3linksunten ||
                        value == MountDirection.Mount_3rechtsunten)
                    {
                        m_Mountdirection = value;
                    }
                    m_textHitOffsetPoint = Point.Empty;
                    m_textHitSize = System.Drawing.Size.Empty;

                    Invalidate();
                }
            }
        }
        #endregion

        #region SelectState
        private void Weichengruppe_MouseDown(object sender, MouseEventArgs e)
        {
            System.Windows.Forms.MouseButtons button = e.Button;

            Rectangle hitText = new Rectangle(TextHitOffsetPoint, TextHitSize);
            Rectangle hitSymbol = new Rectangle(m_overlayOffsetPoint, m_overlaySize);

            System.Drawing.Point[] p = new System.Drawing.Point[1];
            ESTW.ClientServerInterfaces.ESTWStellwerk.IWeichenDataprovider dataProvider;

            using (Graphics g = this.CreateGraphics())
            {
                g.ResetTransform();

                // Drehen und skalieren des Koordinatensystem
                g.TranslateTransform(RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y);
                g.RotateTransform(RotationAngle);
                g.ScaleTransform(ScaleFactor, ScaleFactor);

                p[0] = e.Location;
                g.TransformPoints(System.Drawing.Drawing2D.CoordinateSpace.World, System.Drawing.Drawing2D.CoordinateSpace.Device, p);
            }

            dataProvider = (ESTW.ClientServerInterfaces.ESTWStellwerk.IWeichenDataprovider)this.DataProvider;
            if (DataProvider != null && StateProvider != null)
            {
                if (hitText.Contains(p[0]))
                {
                    if (button == MouseButtons.Right)
                    {
                        SelectStateBrush = SelectStateBrushType.Hatch;
                        ShowSelectState = true;
                        ShowContextMenue(e.Location);
                    }
                    else if (button == MouseButtons.Left)
                    {
                        StateProvider.InputLine += dataProvider.EstwStellbefehl + dataProvider.Stellbefehl;
                    }
                }
                else if (hitSymbol.Contains(p[0]))
                {
                    if (button == MouseButtons.Right)
                    {
                        SelectStateBrush = SelectStateBrushType.Hatch;
                        ShowSelectState = true;
                        ShowContextMenue(e.Location);
                    }
                    else if (button == MouseButtons.Left)
                    {
                        StateProvider.InputLine += dataProvider.EstwStellbefehl + dataProvider.Stellbefehl;
                    }
                }
            }
        }

        /// <summary>
        /// Kontextmenue für die Weiche anzeigen.
        /// </summary>
        /// <param name="pt">Punkt unter dem das Kontextmenü angezeigt wird.</param>
        public void ShowContextMenue(Point pt)
        {
            if (DataProvider is ESTW.ClientServerInterfaces.ESTWStellwerk.IWeichenDataprovider)
            {
                if (StateProvider != null)
                {
                    ESTW.ClientServerInterfaces.ESTWStellwerk.IWeichenDataprovider dataProvider =
                                (ESTW.ClientServerInterfaces.ESTWStellwerk.IWeichenDataprovider)DataProvider;

                    m_menu.Items.Clear();
                    m_menu.Closed -= OnContextmenueClosed;
                    m_menu.Closed += OnContextmenueClosed;
                    ToolStripItem tsi =
                        m_menu.Items.Add(dataProvider.EstwStellbefehl + dataProvider.Stellbefehl, null,
                                        OnContextmenueClick);
                    tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    tsi.BackColor = System.Drawing.Color.DarkGray;
                    tsi.ToolTipText = "Stellbefehl";

                    bool showCommands =
                        ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayEndpoint) == 0 &&
                         (StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayStartpoint) ==
                         ContextMenuTypes.CompleteRailwayStartpoint) ||
                        ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayEndpoint) == 0 &&
                         (StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayStartpoint) ==
                         ContextMenuTypes.ArrangeRailwayStartpoint) ||
                        StateProvider.GetCurrentContextMenuType() == ContextMenuTypes.None;

                    if (showCommands)
                    {


                        if (String.IsNullOrEmpty(StateProvider.InputLine))
                        {
                            tsi = m_menu.Items.Add("WU", null, OnContextmenueClick);
                            tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            tsi.BackColor = System.Drawing.Color.LightGray;
                            tsi.ToolTipText = "Weiche umstellen";
                            tsi = m_menu.Items.Add("WL", null, OnContextmenueClick);
                            tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            tsi.BackColor = System.Drawing.Color.LightGray;
                            tsi.ToolTipText = "Weiche nach Linksslage umstellen";
                            tsi = m_menu.Items.Add("WR", null, OnContextmenueClick);
                            tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            tsi.BackColor = System.Drawing.Color.LightGray;
                            tsi.ToolTipText = "Weiche nach Rechtslage umstellen";
                        }
                    }

                    if (showCommands)
                    {
                        if (String.IsNullOrEmpty(StateProvider.InputLine))
                        {
                            ToolStripMenuItem gatewayMenu = (ToolStripMenuItem)m_menu.Items.Add("FPÜ");
                            gatewayMenu.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            gatewayMenu.BackColor = System.Drawing.Color.LightGray;
                            gatewayMenu.ToolTipText = "Fahrstraßenprüfung- und Überwachung";
                            tsi = gatewayMenu.DropDownItems.Add("GHU", null, OnContextmenueClick);
                            tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            tsi.BackColor = System.Drawing.Color.LightGray;
                            tsi.ToolTipText = "gestörte Gleisfreimeldung hilfsweise umgehen";
                            tsi = gatewayMenu.DropDownItems.Add("THU", null, OnContextmenueClick);
                            tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            tsi.BackColor = System.Drawing.Color.LightGray;
                            tsi.ToolTipText = "gestörte technische Einrichtung im Fahrweg hilfsweise umgehen";
                            tsi = gatewayMenu.DropDownItems.Add("FHU", null, OnContextmenueClick);
                            tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            tsi.BackColor = System.Drawing.Color.LightGray;
                            tsi.ToolTipText = "gestörte Flankenschutz Einrichtung hilfsweise umgehen";
                        }
                    }

                    //Eingabemenü Merker
                    if (showCommands)
                    {
                        if (String.IsNullOrEmpty(StateProvider.InputLine))
                        {
                            ToolStripMenuItem MerkerMenu = (ToolStripMenuItem)m_menu.Items.Add("Merker");
                            MerkerMenu.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            MerkerMenu.BackColor = System.Drawing.Color.LightGray;
                            MerkerMenu.ToolTipText = "Merker Untermenü";
                            tsi = MerkerMenu.DropDownItems.Add("MA", null, OnContextmenueClick);
                            tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            tsi.BackColor = System.Drawing.Color.LightGray;
                            tsi.ToolTipText = "Merkhinweise in der VQ-Zeile anzeigen";

                            ToolStripMenuItem MerkerMenuEntry = (ToolStripMenuItem)MerkerMenu.DropDownItems.Add("ME");
                            MerkerMenuEntry.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            MerkerMenuEntry.BackColor = System.Drawing.Color.LightGray;
                            MerkerMenuEntry.ToolTipText = "Merkhinweis eingeben";

                            if (dataProvider.IsStrecke == true)
                            {
                                tsi = MerkerMenuEntry.DropDownItems.Add("RP", null, OnContextmenueClick);
                                tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                                tsi.BackColor = System.Drawing.Color.LightGray;
                                tsi.ToolTipText = "Räumungsprüfung";
                                tsi.Tag = "ME,";

                                tsi = MerkerMenuEntry.DropDownItems.Add("KL", null, OnContextmenueClick);
                                tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                                tsi.BackColor = System.Drawing.Color.LightGray;
                                tsi.ToolTipText = "Kleinwagen";
                                tsi.Tag = "ME,";

                                tsi = MerkerMenuEntry.DropDownItems.Add("X", null, OnContextmenueClick);
                                tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                                tsi.BackColor = System.Drawing.Color.LightGray;
                                tsi.ToolTipText = "gesperrt";
                                tsi.Tag = "ME,";

                                tsi = MerkerMenuEntry.DropDownItems.Add("LF", null, OnContextmenueClick);
                                tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                                tsi.BackColor = System.Drawing.Color.LightGray;
                                tsi.ToolTipText = "Linksfahren auf dem Gegengleis";
                                tsi.Tag = "ME,";

                                tsi = MerkerMenuEntry.DropDownItems.Add("NLF", null, OnContextmenueClick);
                                tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                                tsi.BackColor = System.Drawing.Color.LightGray;
                                tsi.ToolTipText = "Nicht links auf dem Gegengleis fahren";
                                tsi.Tag = "ME,";

                                tsi = MerkerMenuEntry.DropDownItems.Add("BGL", null, OnContextmenueClick);
                                tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                                tsi.BackColor = System.Drawing.Color.LightGray;
                                tsi.ToolTipText = "Baugleis";
                                tsi.Tag = "ME,";

                                tsi = MerkerMenuEntry.DropDownItems.Add("BUE", null, OnContextmenueClick);
                                tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                                tsi.BackColor = System.Drawing.Color.LightGray;
                                tsi.ToolTipText = "Bahnübergang";
                                tsi.Tag = "ME,";

                                tsi = MerkerMenuEntry.DropDownItems.Add("ARB", null, OnContextmenueClick);
                                tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                                tsi.BackColor = System.Drawing.Color.LightGray;
                                tsi.ToolTipText = "Arbeitsstelle";
                                tsi.Tag = "ME,";

                                tsi = MerkerMenuEntry.DropDownItems.Add("LUE", null, OnContextmenueClick);
                                tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                                tsi.BackColor = System.Drawing.Color.LightGray;
                                tsi.ToolTipText = "Lademaßüberschreitung";
                                tsi.Tag = "ME,";

                                tsi = MerkerMenuEntry.DropDownItems.Add("*", null, OnContextmenueClick);
                                tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                                tsi.BackColor = System.Drawing.Color.LightGray;
                                tsi.ToolTipText = "Merktext";
                                tsi.Tag = "ME,";

                                tsi = MerkerMenuEntry.DropDownItems.Add("OB", null, OnContextmenueClick);
                                tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                                tsi.BackColor = System.Drawing.Color.LightGray;
                                tsi.ToolTipText = "Oberleitung abgeschaltet";
                                tsi.Tag = "ME,";

                                tsi = MerkerMenuEntry.DropDownItems.Add("!", null, OnContextmenueClick);
                                tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                                tsi.BackColor = System.Drawing.Color.LightGray;
                                tsi.ToolTipText = "Betriebliche Bedingung";
                                tsi.Tag = "ME,";

                                tsi = MerkerMenuEntry.DropDownItems.Add("BEF", null, OnContextmenueClick);
                                tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                                tsi.BackColor = System.Drawing.Color.LightGray;
                                tsi.ToolTipText = "Befehl erforderlich";
                                tsi.Tag = "ME,";
                            }
                            else
                            {
                                tsi = MerkerMenuEntry.DropDownItems.Add("AP", null, OnContextmenueClick);
                                tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                                tsi.BackColor = System.Drawing.Color.LightGray;
                                tsi.ToolTipText = "Abschnittsprüfung";
                                tsi.Tag = "ME,";

                                tsi = MerkerMenuEntry.DropDownItems.Add("KL", null, OnContextmenueClick);
                                tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                                tsi.BackColor = System.Drawing.Color.LightGray;
                                tsi.ToolTipText = "Kleinwagen";
                                tsi.Tag = "ME,";

                                tsi = MerkerMenuEntry.DropDownItems.Add("X", null, OnContextmenueClick);
                                tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                                tsi.BackColor = System.Drawing.Color.LightGray;
                                tsi.ToolTipText = "gesperrt";
                                tsi.Tag = "ME,";

                                tsi = MerkerMenuEntry.DropDownItems.Add("BGL", null, OnContextmenueClick);
                                tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                                tsi.BackColor = System.Drawing.Color.LightGray;
                                tsi.ToolTipText = "Baugleis";
                                tsi.Tag = "ME,";

                                tsi = MerkerMenuEntry.DropDownItems.Add("BUE", null, OnContextmenueClick);
                                tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                                tsi.BackColor = System.Drawing.Color.LightGray;
                                tsi.ToolTipText = "Bahnübergang";
                                tsi.Tag = "ME,";

                                tsi = MerkerMenuEntry.DropDownItems.Add("ARB", null, OnContextmenueClick);
                                tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                                tsi.BackColor = System.Drawing.Color.LightGray;
                                tsi.ToolTipText = "Arbeitsstelle";
                                tsi.Tag = "ME,";

                                tsi = MerkerMenuEntry.DropDownItems.Add("*", null, OnContextmenueClick);
                                tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                                tsi.BackColor = System.Drawing.Color.LightGray;
                                tsi.ToolTipText = "Merktext";
                                tsi.Tag = "ME,";

                                tsi = MerkerMenuEntry.DropDownItems.Add("OB", null, OnContextmenueClick);
                                tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                                tsi.BackColor = System.Drawing.Color.LightGray;
                                tsi.ToolTipText = "Oberleitung abgeschaltet";
                                tsi.Tag = "ME,";

                                tsi = MerkerMenuEntry.DropDownItems.Add("!", null, OnContextmenueClick);
                                tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                                tsi.BackColor = System.Drawing.Color.LightGray;
                                tsi.ToolTipText = "Betriebliche Bedingung";
                                tsi.Tag = "ME,";

                                tsi = MerkerMenuEntry.DropDownItems.Add("BEF", null, OnContextmenueClick);
                                tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                                tsi.BackColor = System.Drawing.Color.LightGray;
                                tsi.ToolTipText = "Befehl erforderlich";
                                tsi.Tag = "ME,";
                            }

                            ToolStripMenuItem MerkerMenuDelete = (ToolStripMenuItem)MerkerMenu.DropDownItems.Add("ML");
                            MerkerMenuDelete.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            MerkerMenuDelete.BackColor = System.Drawing.Color.LightGray;
                            MerkerMenuDelete.ToolTipText = "Merkhinweis löschen";

                            if (dataProvider.IsStrecke == true)
                            {
                                tsi = MerkerMenuDelete.DropDownItems.Add("RP", null, OnContextmenueClick);
                                tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                                tsi.BackColor = System.Drawing.Color.LightGray;
                                tsi.ToolTipText = "Räumungsprüfung";
                                tsi.Tag = "ML,";

                                tsi = MerkerMenuDelete.DropDownItems.Add("KL", null, OnContextmenueClick);
                                tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                                tsi.BackColor = System.Drawing.Color.LightGray;
                                tsi.ToolTipText = "Kleinwagen";
                                tsi.Tag = "ML,";

                                tsi = MerkerMenuDelete.DropDownItems.Add("X", null, OnContextmenueClick);
                                tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                                tsi.BackColor = System.Drawing.Color.LightGray;
                                tsi.ToolTipText = "gesperrt";
                                tsi.Tag = "ML,";

                                tsi = MerkerMenuDelete.DropDownItems.Add("LF", null, OnContextmenueClick);
                                tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                                tsi.BackColor = System.Drawing.Color.LightGray;
                                tsi.ToolTipText = "Linksfahren auf dem Gegengleis";
                                tsi.Tag = "ML,";

                                tsi = MerkerMenuDelete.DropDownItems.Add("NLF", null, OnContextmenueClick);
                                tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                                tsi.BackColor = System.Drawing.Color.LightGray;
                                tsi.ToolTipText = "Nicht links auf dem Gegengleis fahren";
                                tsi.Tag = "ML,";

                                tsi = MerkerMenuDelete.DropDownItems.Add("BGL", null, OnContextmenueClick);
                                tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                                tsi.BackColor = System.Drawing.Color.LightGray;
                                tsi.ToolTipText = "Baugleis";
                                tsi.Tag = "ML,";

                                tsi = MerkerMenuDelete.DropDownItems.Add("BUE", null, OnContextmenueClick);
                                tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                                tsi.BackColor = System.Drawing.Color.LightGray;
                                tsi.ToolTipText = "Bahnübergang";
                                tsi.Tag = "ML,";

                                tsi = MerkerMenuDelete.DropDownItems.Add("ARB", null, OnContextmenueClick);
                                tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                                tsi.BackColor = System.Drawing.Color.LightGray;
                                tsi.ToolTipText = "Arbeitsstelle";
                                tsi.Tag = "ML,";

                                tsi = MerkerMenuDelete.DropDownItems.Add("LUE", null, OnContextmenueClick);
                                tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                                tsi.BackColor = System.Drawing.Color.LightGray;
                                tsi.ToolTipText = "Lademaßüberschreitung";
                                tsi.Tag = "ML,";

                                tsi = MerkerMenuDelete.DropDownItems.Add("*", null, OnContextmenueClick);
                                tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                                tsi.BackColor = System.Drawing.Color.LightGray;
                                tsi.ToolTipText = "Merktext";
                                tsi.Tag = "ML,";

                                tsi = MerkerMenuDelete.DropDownItems.Add("OB", null, OnContextmenueClick);
                                tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                                tsi.BackColor = System.Drawing.Color.LightGray;
                                tsi.ToolTipText = "Oberleitung abgeschaltet";
                                tsi.Tag = "ML,";

                                tsi = MerkerMenuDelete.DropDownItems.Add("!", null, OnContextmenueClick);
                                tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                                tsi.BackColor = System.Drawing.Color.LightGray;
                                tsi.ToolTipText = "Betriebliche Bedingung";
                                tsi.Tag = "ML,";

                                tsi = MerkerMenuDelete.DropDownItems.Add("BEF", null, OnContextmenueClick);
                                tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                                tsi.BackColor = System.Drawing.Color.LightGray;
                                tsi.ToolTipText = "Befehl erforderlich";
                                tsi.Tag = "ML,";
                            }
                            else
                            {
                                tsi = MerkerMenuDelete.DropDownItems.Add("AP", null, OnContextmenueClick);
                                tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                                tsi.BackColor = System.Drawing.Color.LightGray;
                                tsi.ToolTipText = "Abschnittsprüfung";
                                tsi.Tag = "ML,";

                                tsi = MerkerMenuDelete.DropDownItems.Add("KL", null, OnContextmenueClick);
                                tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                                tsi.BackColor = System.Drawing.Color.LightGray;
                                tsi.ToolTipText = "Kleinwagen";
                                tsi.Tag = "ML,";

                                tsi = MerkerMenuDelete.DropDownItems.Add("X", null, OnContextmenueClick);
                                tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                                tsi.BackColor = System.Drawing.Color.LightGray;
                                tsi.ToolTipText = "gesperrt";
                                tsi.Tag = "ML,";

                                tsi = MerkerMenuDelete.DropDownItems.Add("BGL", null, OnContextmenueClick);
                                tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                                tsi.BackColor = System.Drawing.Color.LightGray;
                                tsi.ToolTipText = "Baugleis";
                                tsi.Tag = "ML,";

                                tsi = MerkerMenuDelete.DropDownItems.Add("BUE", null, OnContextmenueClick);
                                tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                                tsi.BackColor = System.Drawing.Color.LightGray;
                                tsi.ToolTipText = "Bahnübergang";
                                tsi.Tag = "ML,";

                                tsi = MerkerMenuDelete.DropDownItems.Add("ARB", null, OnContextmenueClick);
                                tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                                tsi.BackColor = System.Drawing.Color.LightGray;
                                tsi.ToolTipText = "Arbeitsstelle";
                                tsi.Tag = "ML,";

                                tsi = MerkerMenuDelete.DropDownItems.Add("*", null, OnContextmenueClick);
                                tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                                tsi.BackColor = System.Drawing.Color.LightGray;
                                tsi.ToolTipText = "Merktext";
                                tsi.Tag = "ML,";

                                tsi = MerkerMenuDelete.DropDownItems.Add("OB", null, OnContextmenueClick);
                                tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                                tsi.BackColor = System.Drawing.Color.LightGray;
                                tsi.ToolTipText = "Oberleitung abgeschaltet";
                                tsi.Tag = "ML,";

                                tsi = MerkerMenuDelete.DropDownItems.Add("!", null, OnContextmenueClick);
                                tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                                tsi.BackColor = System.Drawing.Color.LightGray;
                                tsi.ToolTipText = "Betriebliche Bedingung";
                                tsi.Tag = "ML,";

                                tsi = MerkerMenuDelete.DropDownItems.Add("BEF", null, OnContextmenueClick);
                                tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                                tsi.BackColor = System.Drawing.Color.LightGray;
                                tsi.ToolTipText = "Befehl erforderlich";
                                tsi.Tag = "ML,";
                            }
                        }
                    }

                    if ((dataProvider.IsAzGfm && (SupportGfmWeichenSpitze == true || SupportGfmWeichenVorSchenkelLinks == true ||
                        SupportGfmWeichenVorSchenkelRechts == true)) && showCommands)
                    {
                        if (String.IsNullOrEmpty(StateProvider.InputLine))
                        {
                            tsi = m_menu.Items.Add("AZG", null, OnContextmenueClick);
                            tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            tsi.BackColor = System.Drawing.Color.LightGray;
                            tsi.ToolTipText = "Achszähleinrichtung in Grundstellung bringen (= freimelden)";
                        }
                    }

                    if ((dataProvider.IsEstwSimulation && (SupportGfmWeichenSpitze == true || SupportGfmWeichenVorSchenkelLinks == true ||
                        SupportGfmWeichenVorSchenkelRechts == true)) && showCommands)
                    {
                        if (String.IsNullOrEmpty(StateProvider.InputLine))
                        {
                            tsi = m_menu.Items.Add("GLB", null, OnContextmenueClick);
                            tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            tsi.BackColor = System.Drawing.Color.LightGray;
                            tsi.ToolTipText = "Weiche besetzt melden (nur bei Simulation)";

                            tsi = m_menu.Items.Add("GLF", null, OnContextmenueClick);
                            tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            tsi.BackColor = System.Drawing.Color.LightGray;
                            tsi.ToolTipText = "Weiche frei melden (nur bei Simulation)";
                        }
                    }

                    ToolStripMenuItem otherTransactions = null;
                    if (showCommands)
                    {
                        if (String.IsNullOrEmpty(StateProvider.InputLine))
                        {
                            if (otherTransactions == null)
                            {
                                otherTransactions = (ToolStripMenuItem)m_menu.Items.Add("Andere");
                                otherTransactions.DisplayStyle = ToolStripItemDisplayStyle.Text;
                                otherTransactions.BackColor = System.Drawing.Color.LightGray;
                                otherTransactions.ToolTipText = "Andere Befehle";
                            }
                            tsi = otherTransactions.DropDownItems.Add("WUS", null, OnContextmenueClick);
                            tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            tsi.BackColor = System.Drawing.Color.LightGray;
                            tsi.ToolTipText = "Weiche gegen Umstellen sperren";
                            tsi = otherTransactions.DropDownItems.Add("WUE", null, OnContextmenueClick);
                            tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            tsi.BackColor = System.Drawing.Color.LightGray;
                            tsi.ToolTipText = "Gegen Umstellen gesperrte Weiche entsperren";
                            tsi = otherTransactions.DropDownItems.Add("WHU", null, OnContextmenueClick);
                            tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            tsi.BackColor = System.Drawing.Color.LightGray;
                            tsi.ToolTipText = "Weiche hilfsweise umstellen";
                            tsi = otherTransactions.DropDownItems.Add("AWU", null, OnContextmenueClick);
                            tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            tsi.BackColor = System.Drawing.Color.LightGray;
                            tsi.ToolTipText = "Weiche mit Auffahrmeldung umstellen";
                            tsi = otherTransactions.DropDownItems.Add("FAE", null, OnContextmenueClick);
                            tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            tsi.BackColor = System.Drawing.Color.LightGray;
                            tsi.ToolTipText = "Fahrstraße Einzelelement ohne Festlegung auflösen";
                            tsi = otherTransactions.DropDownItems.Add("FHAE", null, OnContextmenueClick);
                            tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            tsi.BackColor = System.Drawing.Color.LightGray;
                            tsi.ToolTipText = "Fahrstraße Einzelelement hilfsauflösen";
                            tsi = otherTransactions.DropDownItems.Add("FSP", null, OnContextmenueClick);
                            tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            tsi.BackColor = System.Drawing.Color.LightGray;
                            tsi.ToolTipText = "Fahrstrassenelement sperren";
                            tsi = otherTransactions.DropDownItems.Add("FESP", null, OnContextmenueClick);
                            tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            tsi.BackColor = System.Drawing.Color.LightGray;
                            tsi.ToolTipText = "Fahrstrassenelement entsperren";
                        }
                    }

                    m_menu.Show(m_layerControl, pt);
                    StateProvider.ContextMenuVisible = true;
                }

            }
        }

        /// <summary>
        /// Click Eventhandler vom Kontextmenue.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="args">args</param>
        private void OnContextmenueClick(Object sender, EventArgs args)
        {
            ESTW.ClientServerInterfaces.ESTWStellwerk.IWeichenDataprovider dataProvider =
                (ESTW.ClientServerInterfaces.ESTWStellwerk.IWeichenDataprovider)DataProvider;

            if (sender is ToolStripDropDownItem)
            {
                ToolStripDropDownItem item = (ToolStripDropDownItem)sender;

                if (item.Text == dataProvider.EstwStellbefehl + dataProvider.Stellbefehl)
                {
                    StateProvider.InputLine += dataProvider.EstwStellbefehl + dataProvider.Stellbefehl;
                }
                else if (item.Text == "WU")
                {
                    StateProvider.InputLine = "WU," + dataProvider.EstwStellbefehl + dataProvider.Stellbefehl;
                }
                else if (item.Text == "WL")
                {
                    StateProvider.InputLine = "WL," + dataProvider.EstwStellbefehl + dataProvider.Stellbefehl;
                }
                else if (item.Text == "WR")
                {
                    StateProvider.InputLine = "WR," + dataProvider.EstwStellbefehl + dataProvider.Stellbefehl;
                }
                else if (item.Text == "GHU")
                {
                    StateProvider.InputLine = "GHU," + dataProvider.EstwStellbefehl + dataProvider.Stellbefehl;
                }
                else if (item.Text == "THU")
                {
                    StateProvider.InputLine = "THU," + dataProvider.EstwStellbefehl + dataProvider.Stellbefehl;
                }
                else if (item.Text == "FHU")
                {
                    StateProvider.InputLine = "FHU," + dataProvider.EstwStellbefehl + dataProvider.Stellbefehl;
                }
                else if (item.Text == "WUS")
                {
                    StateProvider.InputLine = "WUS," + dataProvider.EstwStellbefehl + dataProvider.Stellbefehl;
                }
                else if (item.Text == "WUE")
                {
                    StateProvider.InputLine = "WUE," + dataProvider.EstwStellbefehl + dataProvider.Stellbefehl;
                }
                else if (item.Text == "WHU")
                {
                    StateProvider.InputLine = "WHU," + dataProvider.EstwStellbefehl + dataProvider.Stellbefehl;
                }
                else if (item.Text == "AWU")
                {
                    StateProvider.InputLine = "AWU," + dataProvider.EstwStellbefehl + dataProvider.Stellbefehl;
                }
                else if (item.Text == "FAE")
                {
                    StateProvider.InputLine = "FAE," + dataProvider.EstwStellbefehl + dataProvider.Stellbefehl;
                }
                else if (item.Text == "FHAE")
                {
                    StateProvider.InputLine = "FHAE," + dataProvider.EstwStellbefehl + dataProvider.Stellbefehl;
                }
                else if (item.Text == "MA")
                {
                    StateProvider.InputLine = "MA," + dataProvider.EstwStellbefehl + dataProvider.Stellbefehl;
                }
                else if (item.Text == "AZG")
                {
                    StateProvider.InputLine = "AZG," + dataProvider.EstwStellbefehl + dataProvider.Stellbefehl;
                }
                else if (item.Text == "GLB")
                {
                    StateProvider.InputLine = "GLB," + dataProvider.EstwStellbefehl + dataProvider.Stellbefehl;
                }
                else if (item.Text == "GLF")
                {
                    StateProvider.InputLine = "GLF," + dataProvider.EstwStellbefehl + dataProvider.Stellbefehl;
                }
                else if (item.Text == "FSP")
                {
                    StateProvider.InputLine = "FSP," + dataProvider.EstwStellbefehl + dataProvider.Stellbefehl;
                }
                else if (item.Text == "FESP")
                {
                    StateProvider.InputLine = "FESP," + dataProvider.EstwStellbefehl + dataProvider.Stellbefehl;
                }
                else if (item.Tag != null)
                {
                    StateProvider.InputLine = (string)item.Tag + item.Text + "," + dataProvider.EstwStellbefehl + dataProvider.Stellbefehl;
                }

                ShowSelectState = false;
            }
        }

        /// <summary>
        /// Closed Eventhandler für das Kontextmenue.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="args">args</param>
        private void OnContextmenueClosed(Object sender, ToolStripDropDownClosedEventArgs args)
        {
            StateProvider.ContextMenuVisible = false;
            ShowSelectState = false;
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Gibt die verwendeten Ressourcen frei.
        /// </summary>
        /// <param name="disposing">disposing</param>
        protected override void Dispose(bool disposing)
        {
            if (!m_bDisposed)
            {
                base.Dispose(disposing);

                if (disposing)
                {
                    // Eventhandler deregistrieren:
                    m_PaintObjectWeichenVorspitze = null;
                    m_PaintObjectWeichenVorSchenkelLinks = null;
                    m_PaintObjectWeichenVorSchenkelRechts = null;

                    if (m_BlinkEventHandler != null)
                    {
                        UiBase.EventBlink -= m_BlinkEventHandler;
                        m_BlinkEventHandler = null;
                    }
                }
            }
        }

        public new void Dispose()
        {
            if (!m_bDisposed)
            {
                Dispose(true);
                // GarbageCollection nehmen wir selbst in die Hand:
                GC.SuppressFinalize(this);
            }
        }
        #endregion

        #region Vom Komponenten-Designer generierter Code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Weichengruppe_MouseDown);
            this.ResumeLayout(false);
        }

        private UiBase.BlinkEventHandler m_BlinkEventHandler;
        private bool m_bSymbolBlinking;
        private bool m_bVerschlussBlinking;

        /// <summary>
        /// Bereich, Schutz umstellen.
        /// </summary>
        private bool m_bChangePositionProtection = false;
        /// <summary>
        /// Bereich, Schutz vor Befahren.
        /// </summary>
        private bool m_bRoadProtection = false;

        /// <summary>
        /// Anzeige für Maustrefferbereiche.
        /// </summary>
        private bool m_bShowHitAreas = false;

        /// <summary>
        /// Menu-Eigenschaft.
        /// </summary>
        private readonly ContextMenuStrip m_menu;

        /// <summary>
        /// Eigenschaft für Besetzungsstatus
        /// </summary>
        private bool m_bOccupyStatus = false;
        /// <summary>
        /// Eigenschaft für Verwendung in einer Zugstraße.
        /// </summary>
        private bool m_bUsedByCompleteRailway = false;

        /// <summary>
        /// Eigenschaft für Verwendung in einer Rangierstraße.
        /// </summary>
        private bool m_bUsedByArrangeRailway = false;

        /// <summary>
        /// Eigenschaft für Verschluss-Status
        /// </summary>
        private bool m_bVerschluss = false;

        /// <summary>
        /// Eigenschaft für Flankenschutz an andere Fahrstraßen
        /// </summary>
        private bool m_bDeliversFlankprotection = false;

        /// <summary>
        /// Eigenschaft für die Weiche hat Anspruch auf die Flankenschutzeinrichtungen einer anderen Fahrstrasse
        /// </summary>
        private bool m_bTakesFlankprotection = false;

        /// <summary>
        /// Anforderung Umstellen
        /// </summary>
        private bool m_bChangePositionRequest = false;

        private ESTW.ClientServerInterfaces.ESTWStellwerk.Weichenlage m_Weichenlage = ESTW.ClientServerInterfaces.ESTWStellwerk.Weichenlage.Rechtslage;

        private ESTW.ClientServerInterfaces.ESTWStellwerk.Weichenlage m_OverlaySwitchposition = ESTW.ClientServerInterfaces.ESTWStellwerk.Weichenlage.Rechtslage;


        private bool m_bWeichenueberwachung = true;

        private ESTW.ClientServerInterfaces.ESTWStellwerk.MountDirection m_Mountdirection = ESTW.ClientServerInterfaces.ESTWStellwerk.MountDirection.Mount_3linksoben;

        /// <summary>
        /// Anzeige der Weichenlaufkette
        /// </summary>
        private bool m_bShowWeichenlaufkette = false;



        private string m_Merker;
        /// <summary>
        /// Gleisfreimeldung für Weichen vorhanden
        /// </summary>
        private bool m_bSupportGfmWeichenSpitze = true;

        private bool m_bSupportGfmWeichenVorSchenkelRechts = true;

        private bool m_bSupportGfmWeichenVorSchenkelLinks = true;

        /// <summary>
        /// Paintobjekt
        /// </summary>
        private LayerControl.PaintObject m_PaintObjectWeichenVorspitze;
        private LayerControl.PaintObject m_PaintObjectWeichenVorSchenkelLinks;
        private LayerControl.PaintObject m_PaintObjectWeichenVorSchenkelRechts;
        #endregion
    }
}
