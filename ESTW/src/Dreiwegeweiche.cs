/*
 * Draws and operates a three-way switch symbol inside a layer control of a signal-box display.
 * Each paint pass builds the same transform: translate to RotationFixPoint plus Location, rotate
 * by RotationAngle, scale by ScaleFactor. It then draws in local coordinates around the origin,
 * using one of two mirrored point sets chosen by Mountdirection. Colors and line widths are worked
 * out at paint time from state properties whose setters only store the value and invalidate.
 * Assigning DataProvider builds PaintObjects for the track runs beyond each end, which
 * OnPaint_NoOberleitungGrey keeps in step, and blinking rides on the static UiBase.EventBlink.
 * Clicks and the context menu write command strings to StateProvider.InputLine.
 */
using System;
using System.Linq;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Threading;

using ESTW;
using ESTW.ClientServerInterfaces;
using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace ESTW
{
    /// <summary>
    /// Sealed control registered for the designer through UiBaseDesigner. Many of the ESTWDesigner
    /// properties below follow one pattern: compare with the stored value, store it, then
    /// invalidate this control and, when the value also affects the PaintObjects or other layer
    /// rendering, the layer control as well. IDisposable is implemented through the Dispose
    /// override and a hiding Dispose method at the end of the class.
    /// </summary>
    [DesignTimeVisible(true)]
    [Description("DreiwegeWeiche")]
    [Category("Appearance")]
    [Designer(typeof(UiBaseDesigner))]
    public sealed class Dreiwegeweiche : ESTW.UiBase, IDisposable
    {
        #region private Member

        /// <summary>
        /// Current blink phase. Dreiwegeweiche_EventBlink copies it from each blink event, and the
        /// Switchposition and Weichenueberwachung setters force it back to true so a state change
        /// starts in the visible phase. While it is false, OnPaint_Tracks leaves out the position
        /// indicator of an unmonitored switch, all three indicators for an undef position, and the
        /// Verschluss line while ChangePositionRequest is set.
        /// </summary>
        private bool m_bBlinkState = true;

        /// <summary>
        /// Delegate currently attached to the static UiBase.EventBlink, or null when nothing is
        /// attached. Keeping this exact instance lets OnPaint_Tracks and Dispose remove the same
        /// delegate they added. Because the event is static, an attached handler keeps this control
        /// referenced until it is removed.
        /// </summary>
        private UiBase.BlinkEventHandler m_BlinkEventHandler = null;

        /// <summary>
        /// True while the switch symbol has to blink. Both the Switchposition and the
        /// Weichenueberwachung setter set it when the position is undef or monitoring is off.
        /// Together with m_bVerschlussBlinking it decides, at the end of OnPaint_Tracks, whether
        /// the blink subscription is kept.
        /// </summary>
        private bool m_bSymbolBlinking = false;

        /// <summary>
        /// Mirror of ChangePositionRequest, written only by that setter. It keeps the blink
        /// subscription alive so the Verschluss line can flash even when the symbol itself does not
        /// blink.
        /// </summary>
        private bool m_bVerschlussBlinking = false;

        /// <summary>
        /// Backing field of ChangePositionProtection. When it is set, OnPaint_Texts fills the label
        /// box red, and GetTextColor returns white unless TakesFlankprotection takes precedence.
        /// </summary>
        private bool m_bChangePositionProtection = false;
        /// <summary>
        /// Backing field of RoadProtection. When it is set, the tip, the legs and the position
        /// indicators are drawn as two parallel lines offset by 4 units instead of one line, and
        /// route use no longer widens those pens to 5.
        /// </summary>
        private bool m_bRoadProtection = false;
        /// <summary>
        /// Backing field of ShowHitAreas, the debug switch that paints the hit rectangles in
        /// OnPaint_Texts.
        /// </summary>
        private bool m_bShowHitAreas = false;
        /// <summary>
        /// Context menu reused for every right-click. ShowContextMenue clears and refills its items
        /// on each call and shows it relative to the layer control.
        /// </summary>
        private readonly ContextMenuStrip m_menu = null;
        /// <summary>
        /// Backing field of OccupyStatus. Occupancy outranks route use in every color helper, so an
        /// occupied switch turns red even while a route uses it.
        /// </summary>
        private bool m_bOccupyStatus = false;
        /// <summary>
        /// Backing fields of the two route flags. Where both are set, every color helper checks the
        /// train route first, so UsedByCompleteRailway wins over UsedByArrangeRailway.
        /// </summary>
        private bool m_bUsedByCompleteRailway = false;
        private bool m_bUsedByArrangeRailway = false;
        /// <summary>
        /// Backing field of Verschluss. It is read only by GetVerschlussmelderFarbe, and only in
        /// combination with a route flag.
        /// </summary>
        private bool m_bVerschluss = false;
        /// <summary>
        /// Backing field of DeliversFlankprotection. It colors the Verschluss line on its own,
        /// without Verschluss or a route.
        /// </summary>
        private bool m_bDeliversFlankprotection = false;
        /// <summary>
        /// Backing field of TakesFlankprotection. It affects only the label color, ahead of
        /// ChangePositionProtection.
        /// </summary>
        private bool m_bTakesFlankprotection = false;
        /// <summary>
        /// Backing field of ChangePositionRequest. While it is set, the Verschluss line is drawn
        /// only in the blink-on phase.
        /// </summary>
        private bool m_bChangePositionRequest = false;
        /// <summary>
        /// Backing field of ShowWeichenlaufkette. It draws a yellow frame around all three legs and
        /// is also copied to every PaintObject.
        /// </summary>
        private bool m_bShowWeichenlaufkette = false;
        /// <summary>
        /// Actual switch position, which drives the colors, the pen widths and which position
        /// indicator is drawn. The Switchposition setter stores only Linkslage, Mittellage,
        /// Rechtslage or undef.
        /// </summary>
        private ESTW.ClientServerInterfaces.ESTWStellwerk.Weichenlage m_Weichenlage = Weichenlage.Rechtslage;
        /// <summary>
        /// Leg chosen for the colored overlay frame, set independently of the actual position.
        /// PaintOutline and the per-leg PaintObjects compare against it, so the frame can mark a
        /// leg other than the set one.
        /// </summary>
        private ESTW.ClientServerInterfaces.ESTWStellwerk.Weichenlage m_OverlaySwitchposition = Weichenlage.Rechtslage;
        /// <summary>
        /// Backing field of Weichenueberwachung, default true. False makes the set leg's indicator
        /// blink instead of showing it steadily.
        /// </summary>
        private bool m_bWeichenueberwachung = true;
        /// <summary>
        /// Selects between the two mirrored geometries. Every point table in this class has a
        /// Mount_2nach1 and a Mount_1nach2 variant. The second negates both coordinates of the
        /// first, give or take half-unit differences at some ends, so for example the tip moves
        /// from the right side to the left.
        /// </summary>
        private ESTW.ClientServerInterfaces.ESTWStellwerk.MountDirection m_Mountdirection = MountDirection.Mount_1nach2;
        /// <summary>
        /// Whether each of the four sections supports GFM. The DataProvider setter overwrites all
        /// four from the provider. A false value draws that segment white and dashed and suppresses
        /// its GFM mark; when all four are false, every position indicator turns white.
        /// </summary>
        private bool m_bSupportGfmWeichenSpitze = true;
        private bool m_bSupportGfmWeichenVorSchenkelRechts = true;
        private bool m_bSupportGfmWeichenVorSchenkelLinks = true;
        private bool m_bSupportGfmWeichenVorMittellage = true;
        /// <summary>
        /// PaintObjects for the track runs beyond the tip and beyond each leg. The DataProvider
        /// setter creates one only when the provider supplies a non-empty point list for that run,
        /// so any of them can be null, and every use in this class checks for null first.
        /// </summary>
        private LayerControl.PaintObject m_PaintObjectWeichenVorspitze = null;
        private LayerControl.PaintObject m_PaintObjectWeichenVorSchenkelLinks = null;
        private LayerControl.PaintObject m_PaintObjectWeichenVorSchenkelRechts = null;
        private LayerControl.PaintObject m_PaintObjectWeichenVorMittellage = null;

        /// <summary>
        /// Backing field of Merker. Whether it contains OB decides MerkerTextObExist, which drives
        /// the grey selection fill and the OberleitungOff flag of the PaintObjects.
        /// </summary>
        private string m_Merker = "";
        #endregion

        #region Initialization
        /// <summary>
        /// Sets the protected base geometry fields to the same constants that the overridden
        /// properties below return, so base code reading the fields and code reading the properties
        /// agree. The overlay and selection boxes span local x from -27 to 28 and y from -28 to 28,
        /// just inside the ±30 square that the symbol occupies.
        /// </summary>
        public Dreiwegeweiche()
        {
            // Wires up MouseDown; that is the only mouse handling this class installs.
            this.InitializeComponent();

            // Base > Root Anpassungen
            this.m_overlayOffsetPoint = new Point(-27, -28);
            this.m_overlaySize = new Size(55, 56);
            this.m_selectStateOffsetPoint = new Point(-27, -28);
            this.m_selectStateSize = new Size(55, 56);
            this.m_overlayColor = EstwColor.CompleteRailway;
            // The symbol hit area is zero-sized, and its overridden property always returns zero
            // as well. MouseDown therefore matches clicks only against the label and the overlay
            // rectangles.
            this.m_symbolHitOffsetPoint = new Point(0, 0);
            this.m_symbolHitSize = new Size(0, 0);
            // The text hit area starts empty. OnPaint_Texts fills it on the first paint, once the
            // label size is known, and the Mountdirection setter empties it again.
            this.m_textHitOffsetPoint = new Point(0, 0);
            this.m_textHitSize = new Size(0, 0);

            // Create Contextmenue
            this.m_menu = new ContextMenuStrip();
        }

        #endregion

        #region Draw

        /// <summary>
        /// Invalidation, selection grid, selection border, grey background, overlay borders and the
        /// text area all return this one cached bounding box from GetRectangleTracks.
        /// </summary>
        public override Rectangle GetInvalidateRectangle()
        {
            return this.GetRectangleTracks;
        }

        /// <summary>
        /// Selection Graid - _> alles in Kasten
        /// </summary>
        public override Rectangle GetRectangleSelectionGrids
        {
            get
            {
                return this.GetRectangleTracks;
            }
        }

        public override System.Drawing.Rectangle GetRectangleObjectSelectionBorderAndConnectionBlocks
        {
            get
            {
                return this.GetRectangleTracks;
            }
        }

        /// <summary>
        /// Draws the overlay frame around the leg named by OverlaySwitchposition, or around all
        /// three legs when bShowBothStrang is true. Each leg is bracketed by two lines. For the
        /// left and right legs these are three-point polylines that bend from the leg end onto the
        /// straight run; for the middle leg they are two straight lines at y of about ±7. The
        /// points are local, so the caller must already have set the rotation and scale transform
        /// on g.
        /// </summary>
        private void PaintOutline(Graphics g, EstwColor color, bool bShowBothStrang, float lineWidth)
        {
            PointF p0 = new PointF(0, 0);
            PointF p1 = new PointF(0, 0);
            PointF p2 = new PointF(0, 0);
            PointF p3 = new PointF(0, 0);
            PointF p4 = new PointF(0, 0);
            PointF p5 = new PointF(0, 0);
            PointF p6 = new PointF(0, 0);
            PointF p7 = new PointF(0, 0);
            PointF p8 = new PointF(0, 0);
            PointF p9 = new PointF(0, 0);
            PointF p10 = new PointF(0, 0);
            PointF p11 = new PointF(0, 0);

            // Mountdirection can only hold the two values its setter accepts, so one of these
            // branches always assigns the twelve points before anything is drawn.
            if (this.Mountdirection == MountDirection.Mount_2nach1)
            {
                // Mount_2nach1 example for the left leg: the outer line runs from p8 (-22, 30) to
                // p10 (-4, -7) and on to p3 (30.5, -7), and the inner line from p4 (-7, 30) to p5
                // (4, 7.5) and on to p2 (30.5, 7.5). Together they enclose the leg that ends at y
                // 30 plus the tip.
                p1 = new PointF(-30, -7);
                p0 = new PointF(-30, 7.5f);
                p3 = new PointF(30.5f, -7);
                p2 = new PointF(30.5f, 7.5f);
                p9 = new PointF(-22, -30);
                p8 = new PointF(-22, 30);
                p6 = new PointF(4, -7);
                p5 = new PointF(4, 7.5f);
                p7 = new PointF(-7, -30);
                p4 = new PointF(-7, 30);
                p11 = new PointF(-4, 7.5f);
                p10 = new PointF(-4, -7);
            }
            else if (this.Mountdirection == MountDirection.Mount_1nach2)
            {
                p0 = new PointF(30.5f, -7);
                p1 = new PointF(30.5f, 7.5f);
                p2 = new PointF(-30, -7);
                p3 = new PointF(-30, 7.5f);
                p8 = new PointF(22, -30);
                p5 = new PointF(-4, -7);
                p6 = new PointF(-4, 7.5f);
                p4 = new PointF(7, -30);
                p7 = new PointF(7, 30);
                p9 = new PointF(22, 30);
                p10 = new PointF(4, 7.5f);
                p11 = new PointF(4, -7);
            }

            // Square caps extend every line end by half the pen width, so the corners of each
            // polyline are filled and the lines reach slightly past their end points.
            using (Pen p = new Pen((Color)color))
            {
                p.Width = lineWidth;
                p.EndCap = LineCap.Square;
                p.StartCap = LineCap.Square;

                // Either condition is enough. The Weichenlaufkette pass passes bShowBothStrang as
                // true and gets all three legs, whatever OverlaySwitchposition holds.
                if (this.OverlaySwitchposition == Weichenlage.Linkslage || bShowBothStrang == true)
                {
                    using (GraphicsPath graphicsPath = new GraphicsPath())
                    {
                        PointF[] points = new PointF[]
                        {
                        p8,
                        p10,
                        p3
                        };

                        graphicsPath.AddLines(points);
                        g.DrawPath(p, graphicsPath);
                    }

                    using (GraphicsPath graphicsPath = new GraphicsPath())
                    {
                        PointF[] points = new PointF[]
                        {
                        p4,
                        p5,
                        p2
                        };

                        graphicsPath.AddLines(points);
                        g.DrawPath(p, graphicsPath);
                    }
                }

                // Right leg frame, built like the left one from the mirrored bend points p6 and
                // p11.
                if (this.OverlaySwitchposition == Weichenlage.Rechtslage || bShowBothStrang == true)
                {
                    using (GraphicsPath graphicsPath = new GraphicsPath())
                    {
                        PointF[] points = new PointF[]
                        {
                        p7,
                        p6,
                        p3
                        };

                        graphicsPath.AddLines(points);
                        g.DrawPath(p, graphicsPath);
                    }

                    using (GraphicsPath graphicsPath = new GraphicsPath())
                    {
                        PointF[] points = new PointF[]
                        {
                        p9,
                        p11,
                        p2
                        };

                        graphicsPath.AddLines(points);
                        g.DrawPath(p, graphicsPath);
                    }
                }

                // Middle leg frame: two straight lines parallel to the track from about x -30 to x
                // 30.5. If OverlaySwitchposition is undef and bShowBothStrang is false, none of
                // the three blocks runs and no frame is drawn.
                if (this.OverlaySwitchposition == Weichenlage.Mittellage || bShowBothStrang == true)
                {
                    using (GraphicsPath graphicsPath = new GraphicsPath())
                    {
                        PointF[] points = new PointF[]
                        {
                        p1,
                        p3
                        };

                        graphicsPath.AddLines(points);
                        g.DrawPath(p, graphicsPath);
                    }

                    using (GraphicsPath graphicsPath = new GraphicsPath())
                    {
                        PointF[] points = new PointF[]
                        {
                        p0,
                        p2
                        };

                        graphicsPath.AddLines(points);
                        g.DrawPath(p, graphicsPath);
                    }
                }
            }
        }
        #region Rectangle
        /// <summary>
        /// Bounding box of the symbol in layer coordinates. It is computed once and cached in
        /// m_rectTrack; while the cache is non-empty, later calls return it unchanged, and this
        /// class never clears it. The local ±30 square is pushed through the same translate, rotate
        /// and scale as painting, normalized per diagonal and unioned, then shifted by Location.
        /// </summary>
        public override Rectangle GetRectangleTracks
        {
            get
            {
                if (!this.m_rectTrack.IsEmpty)
                    return this.m_rectTrack;

                Rectangle track = new Rectangle(0, 0, 0, 0);

                // If the layer control is disposed, the empty rectangle is stored. An empty cache
                // counts as not cached, so the next call tries again.
                if (!this.Layercontrol.IsDisposed)
                {
                    // The Graphics object is created only to build the transform matrix and is
                    // disposed at the end of the block.
                    using (Graphics gfx = this.Layercontrol.CreateGraphics())
                    {
                        Rectangle track2;

                        gfx.ResetTransform();
                        gfx.TranslateTransform(this.RotationFixPoint.X, this.RotationFixPoint.Y);
                        gfx.RotateTransform(this.RotationAngle);
                        gfx.ScaleTransform(this.ScaleFactor, this.ScaleFactor);
                        // The transforms are prepended in the order translate, rotate, scale, so a
                        // point is scaled first, then rotated, then moved to RotationFixPoint.
                        // This is the same order the paint passes use, minus Location.
                        Matrix matrix = gfx.Transform;
                        // Example: with RotationAngle 90, ScaleFactor 1 and RotationFixPoint (30,
                        // 30), the corner (-30, -30) maps to (60, 0) and (30, 30) maps to (0, 60).
                        // The first diagonal then takes the third branch below and yields
                        // FromLTRB(0, 0, 60, 60).
                        System.Drawing.Point[] points =
                        {
                            new System.Drawing.Point(-30, -30),
                            new System.Drawing.Point(30, 30),
                            new System.Drawing.Point(-30, 30),
                            new System.Drawing.Point(30, -30)
                        };
                        // TransformPoints on integer points rounds each result to whole pixels.
                        matrix.TransformPoints(points);


                        // Each diagonal becomes a normalized rectangle: in each of the four sign
                        // cases, the smaller X is taken as left and the smaller Y as top, so the
                        // width and height are never negative.
                        if (points[0].X <= points[1].X && points[0].Y <= points[1].Y)
                            track = Rectangle.FromLTRB(points[0].X, points[0].Y, points[1].X, points[1].Y);
                        else if (points[0].X <= points[1].X && points[0].Y > points[1].Y)
                            track = Rectangle.FromLTRB(points[0].X, points[1].Y, points[1].X, points[0].Y);
                        else if (points[0].X > points[1].X && points[0].Y <= points[1].Y)
                            track = Rectangle.FromLTRB(points[1].X, points[0].Y, points[0].X, points[1].Y);
                        else
                            track = Rectangle.FromLTRB(points[1].X, points[1].Y, points[0].X, points[0].Y);

                        // The second diagonal is needed because one diagonal alone can collapse.
                        // At 45 degrees, (-30, -30) and (30, 30) land on one vertical line with
                        // zero width, while (-30, 30) and (30, -30) land on a horizontal line that
                        // supplies that width.
                        if (points[2].X <= points[3].X && points[2].Y <= points[3].Y)
                            track2 = Rectangle.FromLTRB(points[2].X, points[2].Y, points[3].X, points[3].Y);
                        else if (points[2].X <= points[3].X && points[2].Y > points[3].Y)
                            track2 = Rectangle.FromLTRB(points[2].X, points[3].Y, points[3].X, points[2].Y);
                        else if (points[2].X > points[3].X && points[2].Y <= points[3].Y)
                            track2 = Rectangle.FromLTRB(points[3].X, points[2].Y, points[2].X, points[3].Y);
                        else
                            track2 = Rectangle.FromLTRB(points[3].X, points[3].Y, points[2].X, points[2].Y);

                        // The union covers both diagonals. The transform was built without
                        // Location, so the offset is added afterwards to give layer coordinates.
                        track = Rectangle.Union(track, track2);
                        track.X += this.Location.X;
                        track.Y += this.Location.Y;
                    }
                }

                this.m_rectTrack = track;

                return this.m_rectTrack;
            }
        }

        /// <summary>
        /// Bereich wo ohne Oberleitung der Grau Hintergrund mit EMF Symbol gemalt wird
        /// </summary>
        public override Rectangle GetRectangleNoOberleitungGrey
        {
            get { return this.GetRectangleTracks; }
        }
        #endregion

        public override Rectangle GetRectangleOverlayBorders
        {
            get { return this.GetRectangleTracks; }
        }

        /// <summary>
        /// Gibt das Rechteck zurück, in dem der Text-HitArea - Bereich zu finden ist (Relativ)
        /// </summary>
        public override Rectangle GetRectangleTexts
        {
            get { return this.GetRectangleTracks; }
        }

        /// <summary>
        /// Draws the switch name (the control's Text) beside the symbol. On first use it records
        /// the label box as the text hit area, it paints the red protection background, and it
        /// keeps the text readable when the symbol is rotated past 90 degrees. Optionally it
        /// overlays the hit areas for debugging.
        /// </summary>
        public override void OnPaint_Texts(object sender, PaintEventArgs eventArgs)
        {
            Graphics g = eventArgs.Graphics;

            g.ResetTransform();
            g.TranslateTransform(this.RotationFixPoint.X + this.Location.X, this.RotationFixPoint.Y + this.Location.Y);
            g.RotateTransform(this.RotationAngle);
            g.ScaleTransform(this.ScaleFactor, this.ScaleFactor);
            g.SmoothingMode = SmoothingMode.AntiAlias;

            Rectangle textRect;
            string hWeichenname = this.Text;

            switch (hWeichenname.Length)
            {
                case 0:
                    textRect = new Rectangle(-7, 8, 6, 16);
                    break;
                case 1:
                    textRect = new Rectangle(-7, 8, 15, 16);
                    break;
                case 2:
                    textRect = new Rectangle(-7, 8, 24, 16);
                    break;
                case 3:
                    textRect = new Rectangle(-7, 8, 33, 16);
                    break;
                case 4:
                    textRect = new Rectangle(-7, 8, 43, 16);
                    break;
                case 5:
                    textRect = new Rectangle(-7, 8, 52, 16);
                    break;
                default:
                    textRect = new Rectangle(-7, 8, 61, 16);
                    break;
            }

            // The label width comes from the measured string in SignalFont plus 1.5, truncated to
            // an integer; for example, a measured width of 27.3 gives 28.
            SizeF txtMit = g.MeasureString(hWeichenname, UiBase.SignalFont);
            textRect.Width = (int)(txtMit.Width + 1.5f);

            // Places the label per mounting, counted from the base corner (-7, 8). Mount_2nach1
            // moves it to (3, 14), below the straight run; the other mounting moves it to (-30,
            // -26), above it.
            if (this.Mountdirection == MountDirection.Mount_2nach1)
            {
                textRect.X += 10;
                textRect.Y += 6;
            }
            else
            {
                textRect.X -= 23;
                textRect.Y -= 34;
            }

            // The label's bottom-right corner is mapped into device coordinates. It becomes the
            // anchor when the label is redrawn upright for rotations between 90 and 270 degrees.
            Matrix m = g.Transform;
            System.Drawing.Point[] p = new System.Drawing.Point[1];
            p[0] = new System.Drawing.Point(textRect.X + textRect.Width, textRect.Y + textRect.Height);
            m.TransformPoints(p);

            //Hit Area am Straßennamen
            if (this.TextHitOffsetPoint == Point.Empty)
                this.m_textHitOffsetPoint = new Point(textRect.X, textRect.Y);

            if (this.TextHitSize == System.Drawing.Size.Empty)
                this.m_textHitSize = new Size(textRect.Width, textRect.Height);

            EstwColor color = GetTextColor();

            // The red box is filled before the text is drawn, so the white text chosen by
            // GetTextColor appears on top of it.
            if (ChangePositionProtection == true)
            {
                using (SolidBrush b = new SolidBrush((Color)EstwColor.RedColor))
                {
                    g.FillRectangle(b, textRect);
                }
            }

            GraphicsState state = null;
            // Between 90 and 270 degrees the label would read upside down. The transform is
            // rebuilt at the device anchor, rotated by RotationAngle minus 180, and X is reset to
            // 1. Example at 180 degrees: sin is 0 and cos is -1, so ncX is 0, ncY is -(font size -
            // 1) × scale, the origin moves up by that amount, and the rotation is 0. Angles are
            // compared as given, so -90 or 450 do not enter this branch.
            if (this.RotationAngle > 90 && this.RotationAngle < 270)
            {
                // Saving the state lets the symbol transform be restored before the debug hit
                // areas are drawn.
                state = g.Save();
                g.ResetTransform();

                double sin = Math.Sin(Math.PI * this.RotationAngle / 180);
                double cos = Math.Cos(Math.PI * this.RotationAngle / 180);

                int ncX = (int)((UiBase.SignalFont.Size - 1) * sin * this.ScaleFactor);
                int ncY = (int)((UiBase.SignalFont.Size - 1) * cos * this.ScaleFactor);

                g.TranslateTransform(p[0].X - ncX, p[0].Y + ncY);
                g.RotateTransform((180 - this.RotationAngle) * -1);
                g.ScaleTransform(this.ScaleFactor, this.ScaleFactor);

                textRect.X = 1;
            }

            using (SolidBrush b = new SolidBrush((Color)color))
            {
                using (Font f = UiBase.SignalFont)
                {
                    // Moves the layout box up by 2 units while keeping its bottom edge, which
                    // gives the glyphs 2 more units of headroom.
                    Rectangle adjustedRect = textRect;
                    adjustedRect.Y -= 2;
                    adjustedRect.Height += 2;

                    g.DrawString(hWeichenname, f, b, adjustedRect, StringFormat.GenericDefault);
                }
            }

            // Same range test as above; state is non-null exactly when the transform was replaced.
            if (this.RotationAngle > 90 && this.RotationAngle < 270)
            {
                if (state != null)
                {
                    g.Restore(state);
                }
            }

            #region Debug mit Maustreffer-Flächen
            // Debug view: pink for the text hit area and light green for the symbol hit area, both
            // drawn in local coordinates under the symbol transform. SymbolHitSize is always 0 by
            // 0 in this class, so the green fill covers no area.
            if (this.ShowHitAreas == true)
            {
                using (HatchBrush bPink = new HatchBrush(HatchStyle.Percent50, Color.Pink))
                {
                    Rectangle rect = new Rectangle(this.TextHitOffsetPoint, this.TextHitSize);
                    g.FillRectangle(bPink, rect);
                }

                using (HatchBrush bLightGreen = new HatchBrush(HatchStyle.Percent50, Color.LightGreen))
                {
                    Rectangle rect = new Rectangle(this.SymbolHitOffsetPoint, this.SymbolHitSize);
                    g.FillRectangle(bLightGreen, rect);
                }
            }
            #endregion

            // Leaves the shared Graphics with antialiasing switched off for whatever paints next.
            g.SmoothingMode = SmoothingMode.None;
        }

        /// <summary>
        /// Draws the colored frames. While ShowWeichenlaufkette is set, a yellow frame goes around
        /// all three legs; then, if ShowOverlay is set, a frame in OverlayColor goes around the
        /// OverlaySwitchposition leg, so the overlay lies on top where the two overlap. Both calls
        /// draw on the same Graphics and therefore use the transform set here.
        /// </summary>
        public override void OnPaint_OverlayBorders(object sender, PaintEventArgs eventArgs)
        {
            Graphics g = eventArgs.Graphics;
            g.ResetTransform();
            g.TranslateTransform(this.RotationFixPoint.X + this.Location.X, this.RotationFixPoint.Y + this.Location.Y);
            g.RotateTransform(this.RotationAngle);
            g.ScaleTransform(this.ScaleFactor, this.ScaleFactor);

            EstwColor color = OverlayColor;

            if (this.ShowWeichenlaufkette == true)
            {
                this.PaintOutline(eventArgs.Graphics, EstwColor.YellowColor, true, 1.0f);
            }

            if (this.ShowOverlay == true)
            {
                this.PaintOutline(g, color, false, 1.0f);
            }
        }

        /// <summary>
        /// Fills a twelve-corner polygon covering the tip and all three legs when the switch is
        /// selected or its Merker contains OB. A hatched selection uses SelectStateColor over
        /// BackColor, and a solid selection uses SelectStateColor alone. Without a selection only
        /// the OB case reaches the fill, and that fill is gray.
        /// </summary>
        public override void OnPaint_SelectionGrids(object sender, PaintEventArgs eventArgs)
        {
            Graphics g = eventArgs.Graphics;
            g.ResetTransform();
            g.TranslateTransform(this.RotationFixPoint.X + this.Location.X, this.RotationFixPoint.Y + this.Location.Y);
            g.RotateTransform(this.RotationAngle);
            g.ScaleTransform(this.ScaleFactor, this.ScaleFactor);

            if (this.ShowSelectState || this.MerkerTextObExist == true)
            {
                PointF p0 = new PointF(0, 0);
                PointF p1 = new PointF(0, 0);
                PointF p2 = new PointF(0, 0);
                PointF p3 = new PointF(0, 0);
                PointF p10 = new PointF(0, 0);
                PointF p11 = new PointF(0, 0);
                PointF p4 = new PointF(0, 0);
                PointF p5 = new PointF(0, 0);
                PointF p6 = new PointF(0, 0);
                PointF p7 = new PointF(0, 0);
                PointF p8 = new PointF(0, 0);
                PointF p9 = new PointF(0, 0);

                // Mount_1nach2 uses the point reflection of the Mount_2nach1 polygon, give or take
                // half-unit differences at the ends.
                if (this.Mountdirection == MountDirection.Mount_2nach1)
                {
                    p0 = new PointF(-29, -8.5f);
                    p1 = new PointF(-29, 8.5f);
                    p2 = new PointF(30.5f, -8.5f);
                    p3 = new PointF(30.5f, 8.5f);
                    p4 = new PointF(-6, -30);
                    p5 = new PointF(-23, -30);
                    p6 = new PointF(-12, -8.5f);
                    p7 = new PointF(5, -8.5f);
                    p8 = new PointF(-23, 30.5f);
                    p9 = new PointF(-6, 30.5f);
                    p10 = new PointF(-12, 8.5f);
                    p11 = new PointF(5, 8.5f);
                }
                else if (this.Mountdirection == MountDirection.Mount_1nach2)
                {
                    p0 = new PointF(30.5f, 8.5f);
                    p1 = new PointF(30.5f, -8.5f);
                    p2 = new PointF(-30, 8.5f);
                    p3 = new PointF(-30, -8.5f);
                    p4 = new PointF(6, 30.5f);
                    p5 = new PointF(23, 30.5f);
                    p6 = new PointF(12, 8.5f);
                    p7 = new PointF(-5, 8.5f);
                    p8 = new PointF(23, -30);
                    p9 = new PointF(6, -30);
                    p10 = new PointF(12, -8.5f);
                    p11 = new PointF(-5, -8.5f);
                }

                // For Mount_2nach1 the corners go as follows: the left end of the middle leg, up
                // around the leg ending at y -30, along the tip to x 30.5, down around the leg
                // ending at y 30.5, and back. The outline never crosses itself, so reordering the
                // entries would change the filled area.
                PointF[] points = new PointF[]
                {
                    p0,      //6
			        p6,      //10
			        p5,      //11
			        p4,      //4
			        p7,      //9
			        p2,      //5
			        p3,      //8
			        p11,      //12
			        p9,      //3
			        p8,      //2
			        p10,      //7
                    p1       //1
                };

                using (GraphicsPath gp = new GraphicsPath())
                {
                    gp.AddPolygon(points);

                    // The hatch applies only to a real selection; the grey OB-only fill is always
                    // solid.
                    if (this.SelectStateBrush == SelectStateBrushType.Hatch && this.ShowSelectState == true)
                    {
                        using (HatchBrush hBrush = new HatchBrush(HatchStyle.Percent50, (Color)this.SelectStateColor, this.BackColor))
                        {
                            g.FillPath(hBrush, gp);
                        }
                    }
                    else
                    {
                        if (this.ShowSelectState == true)
                        {
                            using (SolidBrush sBrush = new SolidBrush((Color)this.SelectStateColor))
                            {
                                g.FillPath(sBrush, gp);
                            }
                        }
                        else
                        {
                            using (SolidBrush sBrush = new SolidBrush((Color)EstwColor.GrayColor))
                            {
                                g.FillPath(sBrush, gp);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Paints nothing itself. It pushes this switch's current state into the PaintObjects for
        /// the runs beyond each end, which the layer control draws, so those runs match the
        /// symbol's colors, widths, overlay and selection. Each leg object follows the rule for its
        /// own leg, and the tip object follows the tip rules.
        /// </summary>
        public override void OnPaint_NoOberleitungGrey(object sender, PaintEventArgs eventArgs)
        {
            // Left leg run: OberleitungOff follows the OB Merker, and the selection brush, flag
            // and colors are copied unchanged.
            if (this.m_PaintObjectWeichenVorSchenkelLinks != null)
            {
                this.m_PaintObjectWeichenVorSchenkelLinks.OberleitungOff = this.MerkerTextObExist;
                this.m_PaintObjectWeichenVorSchenkelLinks.SelectStateBrush = this.SelectStateBrush;
                this.m_PaintObjectWeichenVorSchenkelLinks.Selection = this.ShowSelectState;
                this.m_PaintObjectWeichenVorSchenkelLinks.BackColor = this.BackColor;
                this.m_PaintObjectWeichenVorSchenkelLinks.SelectStateColor = this.SelectStateColor;

                // A solid selection turns the run black only while no route uses the switch. With
                // a route, the route color stays visible through the selection, exactly as
                // GetVerschlussmelderFarbe does for the Verschluss line.
                if (this.ShowSelectState == true && this.SelectStateBrush == SelectStateBrushType.Solid
                    && (this.UsedByCompleteRailway == false
                            && this.UsedByArrangeRailway == false))
                {
                    m_PaintObjectWeichenVorSchenkelLinks.StrangFarbe = EstwColor.BlackColor;
                }
                else
                {
                    EstwColor farbeStrang;

                    farbeStrang = this.GetLinkerStrangFarbe();
                    this.m_PaintObjectWeichenVorSchenkelLinks.StrangFarbe = farbeStrang;
                }

                // Width 5 marks the run as part of a route. The switch must be used by a train or
                // shunting route, must not be under RoadProtection, and must lie in Linkslage;
                // otherwise the width is 3. Example: UsedByCompleteRailway with Rechtslage gives
                // this left run 3 and the right run 5.
                int strangWidth;
                if (
                 ((UsedByCompleteRailway == true)
                        || (UsedByArrangeRailway == true))
                        && RoadProtection == false
                        && Switchposition == Weichenlage.Linkslage
                    )
                    strangWidth = 5;
                else
                    strangWidth = 3;

                this.m_PaintObjectWeichenVorSchenkelLinks.PenWidth = strangWidth;

                this.m_PaintObjectWeichenVorSchenkelLinks.RoadProtection = RoadProtection;
                
                // The overlay frame continues onto this run only when the overlay leg is the left
                // leg.
                if (
                    ShowOverlay 
                    && OverlaySwitchposition == Weichenlage.Linkslage)
                {
                    this.m_PaintObjectWeichenVorSchenkelLinks.ShowOverlay = true;
                }
                else
                    this.m_PaintObjectWeichenVorSchenkelLinks.ShowOverlay = false;

                    m_PaintObjectWeichenVorSchenkelLinks.OverlayColor = this.OverlayColor;
                    this.m_PaintObjectWeichenVorSchenkelLinks.ShowWeichenlaufkette = this.ShowWeichenlaufkette;

                    this.m_PaintObjectWeichenVorSchenkelLinks.SupportGfm = this.SupportGfmWeichenVorSchenkelLinks;

                    // The provider's per-run flag decides whether this run shows its GFM symbol;
                    // without a provider the previous value stays.
                    if (this.DataProvider != null)
                    {
                        this.m_PaintObjectWeichenVorSchenkelLinks.ShowGfmSymbol = ((IDreiwegeWeichenDataprovider)this.DataProvider).ShowWeichenVorSchenkelLinksGfmSymbol;
                    }
                }

            // Right leg run: the same rules as the left run, keyed to Rechtslage and to the right
            // leg's GFM flag and color helper.
            if (this.m_PaintObjectWeichenVorSchenkelRechts != null)
            {
                this.m_PaintObjectWeichenVorSchenkelRechts.OberleitungOff = this.MerkerTextObExist;
                this.m_PaintObjectWeichenVorSchenkelRechts.SelectStateBrush = this.SelectStateBrush;
                this.m_PaintObjectWeichenVorSchenkelRechts.Selection = this.ShowSelectState;
                this.m_PaintObjectWeichenVorSchenkelRechts.BackColor = this.BackColor;
                this.m_PaintObjectWeichenVorSchenkelRechts.SelectStateColor = this.SelectStateColor;

                if (this.ShowSelectState == true && this.SelectStateBrush == SelectStateBrushType.Solid
                                && (this.UsedByCompleteRailway == false
                                 && this.UsedByArrangeRailway == false))
                {
                    m_PaintObjectWeichenVorSchenkelRechts.StrangFarbe = EstwColor.BlackColor;
                }
                else
                {
                    EstwColor farbeStrang;

                    farbeStrang = this.GetRechterStrangFarbe();
                    this.m_PaintObjectWeichenVorSchenkelRechts.StrangFarbe = farbeStrang;
                }

                int strangWidth;
                if (
                 ((UsedByCompleteRailway == true)
                        || (UsedByArrangeRailway == true))
                        && RoadProtection == false
                        && Switchposition == Weichenlage.Rechtslage
                    )
                    strangWidth = 5;
                else
                    strangWidth = 3;

                this.m_PaintObjectWeichenVorSchenkelRechts.PenWidth = strangWidth;
                this.m_PaintObjectWeichenVorSchenkelRechts.RoadProtection = RoadProtection;

                if (
                    ShowOverlay 
                    && OverlaySwitchposition == Weichenlage.Rechtslage)
                {
                    this.m_PaintObjectWeichenVorSchenkelRechts.ShowOverlay = true;
                }
                else
                    this.m_PaintObjectWeichenVorSchenkelRechts.ShowOverlay = false;

                m_PaintObjectWeichenVorSchenkelRechts.OverlayColor = this.OverlayColor;
                this.m_PaintObjectWeichenVorSchenkelRechts.ShowWeichenlaufkette = this.ShowWeichenlaufkette;
                this.m_PaintObjectWeichenVorSchenkelRechts.SupportGfm = this.SupportGfmWeichenVorSchenkelRechts;

                if (this.DataProvider != null)
                {
                    this.m_PaintObjectWeichenVorSchenkelRechts.ShowGfmSymbol = ((IDreiwegeWeichenDataprovider)this.DataProvider).ShowWeichenVorSchenkelRechtsGfmSymbol;
                }
            }

            // Middle leg run: the same rules, keyed to Mittellage and to the middle leg's GFM flag
            // and color helper.
            if (this.m_PaintObjectWeichenVorMittellage != null)
            {
                this.m_PaintObjectWeichenVorMittellage.OberleitungOff = this.MerkerTextObExist;
                this.m_PaintObjectWeichenVorMittellage.SelectStateBrush = this.SelectStateBrush;
                this.m_PaintObjectWeichenVorMittellage.Selection = this.ShowSelectState;
                this.m_PaintObjectWeichenVorMittellage.BackColor = this.BackColor;
                this.m_PaintObjectWeichenVorMittellage.SelectStateColor = this.SelectStateColor;

                if (this.ShowSelectState == true && this.SelectStateBrush == SelectStateBrushType.Solid
                                && (this.UsedByCompleteRailway == false
                                 && this.UsedByArrangeRailway == false))
                {
                    m_PaintObjectWeichenVorMittellage.StrangFarbe = EstwColor.BlackColor;
                }
                else
                {
                    EstwColor farbeStrang;

                    farbeStrang = this.GetMittelStrangFarbe();
                    this.m_PaintObjectWeichenVorMittellage.StrangFarbe = farbeStrang;
                }

                int strangWidth;
                if (
                 ((UsedByCompleteRailway == true)
                        || (UsedByArrangeRailway == true))
                        && RoadProtection == false
                        && Switchposition == Weichenlage.Mittellage
                    )
                    strangWidth = 5;
                else
                    strangWidth = 3;

                this.m_PaintObjectWeichenVorMittellage.PenWidth = strangWidth;
                this.m_PaintObjectWeichenVorMittellage.RoadProtection = RoadProtection;

                if (
                    ShowOverlay && 
                    OverlaySwitchposition == Weichenlage.Mittellage)
                {
                    this.m_PaintObjectWeichenVorMittellage.ShowOverlay = true;
                }
                else
                    this.m_PaintObjectWeichenVorMittellage.ShowOverlay = false;

                m_PaintObjectWeichenVorMittellage.OverlayColor = this.OverlayColor;
                this.m_PaintObjectWeichenVorMittellage.ShowWeichenlaufkette = this.ShowWeichenlaufkette;
                this.m_PaintObjectWeichenVorMittellage.SupportGfm = this.SupportGfmWeichenVorMittellage;

                if (this.DataProvider != null)
                {
                    this.m_PaintObjectWeichenVorMittellage.ShowGfmSymbol = ((IDreiwegeWeichenDataprovider)this.DataProvider).ShowWeichenVorMittellageGfmSymbol;
                }
            }

            // Tip run: the color comes from GetSpitzeFarbe, and the width is 5 whenever a route
            // uses the switch without RoadProtection, whatever the position, which matches how
            // OnPaint_Tracks draws the tip. For the same reason the overlay follows ShowOverlay
            // directly instead of comparing OverlaySwitchposition.
            if (this.m_PaintObjectWeichenVorspitze != null)
            {
                this.m_PaintObjectWeichenVorspitze.OberleitungOff = this.MerkerTextObExist;
                this.m_PaintObjectWeichenVorspitze.SelectStateBrush = this.SelectStateBrush;
                this.m_PaintObjectWeichenVorspitze.Selection = this.ShowSelectState;
                this.m_PaintObjectWeichenVorspitze.BackColor = this.BackColor;
                this.m_PaintObjectWeichenVorspitze.SelectStateColor = this.SelectStateColor;

                if (this.ShowSelectState == true && this.SelectStateBrush == SelectStateBrushType.Solid
                                && (this.UsedByCompleteRailway == false
                                 && this.UsedByArrangeRailway == false))
                {
                    m_PaintObjectWeichenVorspitze.StrangFarbe = EstwColor.BlackColor;
                }
                else
                {
                    EstwColor farbeStrang;

                    farbeStrang = this.GetSpitzeFarbe();
                    this.m_PaintObjectWeichenVorspitze.StrangFarbe = farbeStrang;
                }

                int strangWidth;
                if (
                 ((UsedByCompleteRailway == true)
                        || (UsedByArrangeRailway == true))
                        && RoadProtection == false
                    )
                    strangWidth = 5;
                else
                    strangWidth = 3;

                this.m_PaintObjectWeichenVorspitze.PenWidth = strangWidth;

                this.m_PaintObjectWeichenVorspitze.RoadProtection = RoadProtection;
                this.m_PaintObjectWeichenVorspitze.ShowOverlay = ShowOverlay;
                m_PaintObjectWeichenVorspitze.OverlayColor = this.OverlayColor;
                this.m_PaintObjectWeichenVorspitze.ShowWeichenlaufkette = this.ShowWeichenlaufkette;
                this.m_PaintObjectWeichenVorspitze.SupportGfm = this.SupportGfmWeichenSpitze;

                if (this.DataProvider != null)
                {
                    this.m_PaintObjectWeichenVorspitze.ShowGfmSymbol = ((IDreiwegeWeichenDataprovider)this.DataProvider).ShowWeichenVorspitzeGfmSymbol;
                }
            }
        }

        /// <summary>
        /// Draws the switch symbol itself: the tip segment, three leg segments, the short position
        /// indicators from the center toward the set leg, and the Verschluss line along the tip
        /// side. Colors come from the Get...Farbe helpers, widths from route use and
        /// RoadProtection, and blinking from m_bBlinkState. Afterwards it attaches or detaches the
        /// blink handler according to the two blinking flags.
        /// </summary>
        public override void OnPaint_Tracks(object sender, PaintEventArgs eventArgs)
        {
            Graphics g = eventArgs.Graphics;

            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.ResetTransform();
            g.TranslateTransform(this.RotationFixPoint.X + this.Location.X, this.RotationFixPoint.Y + this.Location.Y);
            g.RotateTransform(this.RotationAngle);
            g.ScaleTransform(this.ScaleFactor, this.ScaleFactor);

            PointF pSchenkelRechtsM = new PointF(0, 0);
            PointF pSchenkelRechts = new PointF(0, 0);
            PointF pStellungsmelderRechts = new PointF(0, 0);
            PointF pSchenkelLinksM = new PointF(0, 0);
            PointF pSchenkelLinks = new PointF(0, 0);
            PointF pStellungsmelderLinks = new PointF(0, 0);
            PointF pVerschlussStart = new PointF(0, 0);
            PointF pVerschlussEnd = new PointF(0, 0);
            PointF pSchenkelMitte = new PointF(0, 0);
            PointF pSchenkelMitteM = new PointF(0, 0);
            PointF pStellungsmelderMitte = new PointF(0, 0);
            PointF pSpitze = new PointF(0, 0);
            PointF pSpitzeM = new PointF(0, 0);
            int curveFlag = 0;


            // Mount_2nach1 puts the tip on the right (x 21 to 30) and the legs on the left.
            // Mount_1nach2 negates the coordinates, so the tip lies on the left.
            if (this.Mountdirection == MountDirection.Mount_2nach1)
            {
                pSchenkelRechtsM = new PointF(-14.5f, -30);
                pSchenkelRechts = new PointF(-8.5f, -18);
                pStellungsmelderRechts = new PointF(0.5f, 0);
                pSchenkelLinksM = new PointF(-14.5f, 30);
                pSchenkelLinks = new PointF(-8.5f, 18);
                pStellungsmelderLinks = new PointF(0.5f, 0);
                pVerschlussStart = new PointF(3, 0);
                pVerschlussEnd = new PointF(18, 0);
                pSchenkelMitte = new PointF(-17.5f, 0);
                pSchenkelMitteM = new PointF(-29, 0);
                pStellungsmelderMitte = new PointF(0, 0);
                pSpitze = new PointF(21, 0);
                pSpitzeM = new PointF(30, 0);
            }
            else if (this.Mountdirection == MountDirection.Mount_1nach2)
            {
                pSchenkelRechtsM = new PointF(14.5f, 30);
                pSchenkelRechts = new PointF(8.5f, 18);
                pStellungsmelderRechts = new PointF(-0.5f, 0);
                pSchenkelLinksM = new PointF(14.5f, -30);
                pSchenkelLinks = new PointF(8.5f, -18);
                pStellungsmelderLinks = new PointF(-0.5f, 0);
                pVerschlussStart = new PointF(-3, 0);
                pVerschlussEnd = new PointF(-18, 0);
                pSchenkelMitte = new PointF(17.5f, 0);
                pSchenkelMitteM = new PointF(29, 0);
                pStellungsmelderMitte = new PointF(0, 0);
                pSpitze = new PointF(-21, 0);
                pSpitzeM = new PointF(-30, 0);
                // curveFlag is 1 only for Mount_1nach2. It shifts the small GFM marks so they stay
                // just inside each segment end in the mirrored layout. Example for the tip mark: x
                // = pSpitzeM.X - 2 + curveFlag × 4 gives 30 - 2 = 28 for Mount_2nach1 and -30 - 2
                // + 4 = -28 for Mount_1nach2, 2 units inside the end either way.
                curveFlag = 1;
            }

            // All colors are worked out before any drawing. Each helper only reads properties, so
            // their order does not matter.
            EstwColor farbeRechtserStellungsmelder = this.GetRechterStellungsmelderFarbe();
            EstwColor farbelinkerStellungsmelder = this.GetLinkerStellungsmelderFarbe();
            EstwColor farbeMittelStellungsmelder = this.GetMittelStellungsmelderFarbe();
            EstwColor farbeVerschlussmelder = this.GetVerschlussmelderFarbe();
            EstwColor farbeRechterStrang = this.GetRechterStrangFarbe();
            EstwColor farbeLinkerStrang = this.GetLinkerStrangFarbe();
            EstwColor farbeMittelStrang = this.GetMittelStrangFarbe();
            EstwColor farbeSpitze = this.GetSpitzeFarbe();

            // The nested usings keep all eight pens alive for the drawing in the innermost block
            // and dispose them in reverse order when it ends.
            using (Pen penSpitze = new Pen((Color)farbeSpitze))
            {
                // The tip widens whenever any route uses the switch without RoadProtection,
                // independent of the position.
                if (
                 ((UsedByCompleteRailway == true)
                        || (UsedByArrangeRailway == true))
                        && RoadProtection == false
                    )
                    penSpitze.Width = 5;
                else
                    penSpitze.Width = 3;

                using (Pen penMittelStrang = new Pen((Color)farbeMittelStrang))
                {
                    // A leg widens only when it is the set leg of a route. Example:
                    // UsedByArrangeRailway with Mittellage gives this pen 5 and the left and right
                    // leg pens 3.
                    if (
                        (
                            (UsedByCompleteRailway == true
                        && Switchposition == Weichenlage.Mittellage) ||
                        (UsedByArrangeRailway == true
                        && Switchposition == Weichenlage.Mittellage))
                     && RoadProtection == false)
                        penMittelStrang.Width = 5;
                    else
                        penMittelStrang.Width = 3;

                    using (Pen penLinkerStrang = new Pen((Color)farbeLinkerStrang))
                    {
                        if (
                            (
                                (UsedByCompleteRailway == true
                            && Switchposition == Weichenlage.Linkslage) ||
                            (UsedByArrangeRailway == true
                            && Switchposition == Weichenlage.Linkslage))
                         && RoadProtection == false)
                            penLinkerStrang.Width = 5;
                        else
                            penLinkerStrang.Width = 3;

                        using (Pen penRechterStrang = new Pen((Color)farbeRechterStrang))
                        {
                            if (
                                (
                                    (UsedByCompleteRailway == true
                                && Switchposition == Weichenlage.Rechtslage) ||
                                (UsedByArrangeRailway == true
                                && Switchposition == Weichenlage.Rechtslage))
                             && RoadProtection == false)
                                penRechterStrang.Width = 5;
                            else
                                penRechterStrang.Width = 3;

                            // The Verschluss line widens with any route, even under
                            // RoadProtection, unlike the leg and indicator pens.
                            using (Pen penVerschlussAnzeigeStrecke = new Pen((Color)farbeVerschlussmelder))
                            {
                                if (UsedByCompleteRailway == true
                                || UsedByArrangeRailway == true)
                                    penVerschlussAnzeigeStrecke.Width = 5;
                                else
                                    penVerschlussAnzeigeStrecke.Width = 3;

                                using (Pen penMittelStellungsmelder = new Pen((Color)farbeMittelStellungsmelder))
                                {
                                    if (
                                       (
                                       (UsedByCompleteRailway == true
                                        && Switchposition == Weichenlage.Mittellage) ||
                                        (UsedByArrangeRailway == true
                                        && Switchposition == Weichenlage.Mittellage))
                                       && RoadProtection == false
                                    )
                                        penMittelStellungsmelder.Width = 5;
                                    else
                                        penMittelStellungsmelder.Width = 3;

                                    using (Pen penRechterStellungsmelder = new Pen((Color)farbeRechtserStellungsmelder))
                                    {
                                        if (
                                              (
                                              (UsedByCompleteRailway == true
                                               && Switchposition == Weichenlage.Rechtslage) ||
                                               (UsedByArrangeRailway == true
                                               && Switchposition == Weichenlage.Rechtslage))
                                              && RoadProtection == false
                                        )
                                            penRechterStellungsmelder.Width = 5;
                                        else
                                            penRechterStellungsmelder.Width = 3;
                                        // The square end cap extends the indicator by half the pen
                                        // width past pSchenkelRechts, where the leg segment
                                        // starts, so the two strokes overlap.
                                        penRechterStellungsmelder.EndCap = LineCap.Square;

                                        using (Pen penLinkerStellungsmelder = new Pen((Color)farbelinkerStellungsmelder))
                                        {
                                            if (
                                                (
                                                (UsedByCompleteRailway == true
                                                && Switchposition == Weichenlage.Linkslage) ||
                                                (UsedByArrangeRailway == true
                                                && Switchposition == Weichenlage.Linkslage))
                                                && RoadProtection == false
                                            )
                                                penLinkerStellungsmelder.Width = 5;
                                            else
                                                penLinkerStellungsmelder.Width = 3;
                                            penLinkerStellungsmelder.EndCap = LineCap.Square;

                                            // Left indicator: drawn for Linkslage, or in every
                                            // position while solidly selected, so the black
                                            // selection covers it. A monitored switch draws it
                                            // steadily; an unmonitored one only in the blink-on
                                            // phase. Under RoadProtection it becomes two lines
                                            // offset by (±2, ±4) at the center and ±4 in x at the
                                            // leg, unless solidly selected.
                                            if (
                                                (this.Switchposition == Weichenlage.Linkslage)
                                                || (this.ShowSelectState == true && this.SelectStateBrush == SelectStateBrushType.Solid)
                                               )
                                            {
                                                if (this.Weichenueberwachung == true)
                                                {
                                                    if (this.RoadProtection == false || (this.ShowSelectState == true && this.SelectStateBrush == SelectStateBrushType.Solid))
                                                        g.DrawLine(penLinkerStellungsmelder, pStellungsmelderLinks, pSchenkelLinks);
                                                    else
                                                    {
                                                        g.DrawLine(penLinkerStellungsmelder, new PointF(pStellungsmelderLinks.X - 2, pStellungsmelderLinks.Y - 4), new PointF(pSchenkelLinks.X - 4, pSchenkelLinks.Y));
                                                        g.DrawLine(penLinkerStellungsmelder, new PointF(pStellungsmelderLinks.X + 2, pStellungsmelderLinks.Y + 4), new PointF(pSchenkelLinks.X + 4, pSchenkelLinks.Y));
                                                    }
                                                }
                                                else
                                                {
                                                    if (this.m_bBlinkState == true)
                                                    {
                                                        if (this.RoadProtection == false || (this.ShowSelectState == true && this.SelectStateBrush == SelectStateBrushType.Solid))
                                                            g.DrawLine(penLinkerStellungsmelder, pStellungsmelderLinks, pSchenkelLinks);
                                                        else
                                                        {
                                                            g.DrawLine(penLinkerStellungsmelder, new PointF(pStellungsmelderLinks.X - 2, pStellungsmelderLinks.Y - 4), new PointF(pSchenkelLinks.X - 4, pSchenkelLinks.Y));
                                                            g.DrawLine(penLinkerStellungsmelder, new PointF(pStellungsmelderLinks.X + 2, pStellungsmelderLinks.Y + 4), new PointF(pSchenkelLinks.X + 4, pSchenkelLinks.Y));
                                                        }
                                                    }
                                                }
                                            }

                                            // Right indicator: the same scheme keyed to
                                            // Rechtslage. The vertical signs of the double-line
                                            // offsets are swapped, because this indicator slopes
                                            // toward the other leg.
                                            if (
                                                (this.Switchposition == Weichenlage.Rechtslage)
                                                || (this.ShowSelectState == true && this.SelectStateBrush == SelectStateBrushType.Solid))
                                            {
                                                if (this.Weichenueberwachung == true)
                                                {
                                                    if (this.RoadProtection == false || (this.ShowSelectState == true && this.SelectStateBrush == SelectStateBrushType.Solid))
                                                        g.DrawLine(penRechterStellungsmelder, pStellungsmelderRechts, pSchenkelRechts);
                                                    else
                                                    {
                                                        g.DrawLine(penRechterStellungsmelder, new PointF(pStellungsmelderRechts.X - 2, pStellungsmelderRechts.Y + 4), new PointF(pSchenkelRechts.X - 4, pSchenkelRechts.Y));
                                                        g.DrawLine(penRechterStellungsmelder, new PointF(pStellungsmelderRechts.X + 2, pStellungsmelderRechts.Y - 4), new PointF(pSchenkelRechts.X + 4, pSchenkelRechts.Y));
                                                    }
                                                }
                                                else
                                                {
                                                    if (this.m_bBlinkState == true)
                                                    {
                                                        if (this.RoadProtection == false || (this.ShowSelectState == true && this.SelectStateBrush == SelectStateBrushType.Solid))
                                                            g.DrawLine(penRechterStellungsmelder, pStellungsmelderRechts, pSchenkelRechts);
                                                        else
                                                        {
                                                            g.DrawLine(penRechterStellungsmelder, new PointF(pStellungsmelderRechts.X - 2, pStellungsmelderRechts.Y + 4), new PointF(pSchenkelRechts.X - 4, pSchenkelRechts.Y));
                                                            g.DrawLine(penRechterStellungsmelder, new PointF(pStellungsmelderRechts.X + 2, pStellungsmelderRechts.Y - 4), new PointF(pSchenkelRechts.X + 4, pSchenkelRechts.Y));
                                                        }
                                                    }
                                                }
                                            }

                                            // The middle indicator runs along the x axis, so its
                                            // double line is offset ±4 in y at both ends.
                                            if (
                                                (this.Switchposition == Weichenlage.Mittellage)
                                                || (this.ShowSelectState == true && this.SelectStateBrush == SelectStateBrushType.Solid))
                                            {
                                                if (this.Weichenueberwachung == true)
                                                {
                                                    if (this.RoadProtection == false || (this.ShowSelectState == true && this.SelectStateBrush == SelectStateBrushType.Solid))
                                                        g.DrawLine(penMittelStellungsmelder, pStellungsmelderMitte, pSchenkelMitte);
                                                    else
                                                    {
                                                        g.DrawLine(penMittelStellungsmelder, new PointF(pStellungsmelderMitte.X, pStellungsmelderMitte.Y + 4), new PointF(pSchenkelMitte.X, pSchenkelMitte.Y + 4));
                                                        g.DrawLine(penMittelStellungsmelder, new PointF(pStellungsmelderMitte.X, pStellungsmelderMitte.Y - 4), new PointF(pSchenkelMitte.X, pSchenkelMitte.Y - 4));
                                                    }
                                                }
                                                else
                                                {
                                                    if (this.m_bBlinkState == true)
                                                    {
                                                        if (this.RoadProtection == false || (this.ShowSelectState == true && this.SelectStateBrush == SelectStateBrushType.Solid))
                                                            g.DrawLine(penMittelStellungsmelder, pStellungsmelderMitte, pSchenkelMitte);
                                                        else
                                                        {
                                                            g.DrawLine(penMittelStellungsmelder, new PointF(pStellungsmelderMitte.X, pStellungsmelderMitte.Y + 4), new PointF(pSchenkelMitte.X, pSchenkelMitte.Y + 4));
                                                            g.DrawLine(penMittelStellungsmelder, new PointF(pStellungsmelderMitte.X, pStellungsmelderMitte.Y - 4), new PointF(pSchenkelMitte.X, pSchenkelMitte.Y - 4));
                                                        }
                                                    }
                                                }
                                            }

                                            // Undef: all three indicators flash together in the
                                            // blink-on phase, each as a single line even under
                                            // RoadProtection. While solidly selected, this block
                                            // draws them again in the blink-on phase on top of the
                                            // blocks above.
                                            if (
                                                (this.Switchposition == Weichenlage.undef)
                                                || (this.ShowSelectState == true && this.SelectStateBrush == SelectStateBrushType.Solid))
                                            {
                                                if (m_bBlinkState == true)
                                                {
                                                    g.DrawLine(penRechterStellungsmelder, pStellungsmelderRechts, pSchenkelRechts);
                                                    g.DrawLine(penLinkerStellungsmelder, pStellungsmelderLinks, pSchenkelLinks);
                                                    g.DrawLine(penMittelStellungsmelder, pStellungsmelderMitte, pSchenkelMitte);
                                                }
                                            }

                                            ///////////AnerkennungsMelder 
                                            if (this.ChangePositionRequest == false ||
                                            (this.ChangePositionRequest == true && this.m_bBlinkState == true))
                                            {
                                                // The Verschluss line from x 3 to x 18 on the tip
                                                // side (mirrored for Mount_1nach2). It is drawn
                                                // steadily unless ChangePositionRequest is set, in
                                                // which case it flashes with the blink phase.
                                                g.DrawLine(penVerschlussAnzeigeStrecke, pVerschlussStart, pVerschlussEnd);
                                            }

                                            penSpitze.EndCap = LineCap.Square;

                                            // Tip segment from x 21 to x 30. Without tip GFM it is
                                            // drawn white and dashed. The pen's color and dash
                                            // style are restored afterwards because the same pen
                                            // may draw the GFM mark next.
                                            if (this.RoadProtection == false)
                                            {
                                                Color oldColor = penSpitze.Color;
                                                if (this.SupportGfmWeichenSpitze == false)
                                                {
                                                    penSpitze.Color = (Color)EstwColor.WhiteColor;
                                                    penSpitze.DashStyle = DashStyle.Dash;
                                                }
                                                g.DrawLine(penSpitze, pSpitze, pSpitzeM);
                                                penSpitze.Color = oldColor;
                                                penSpitze.DashStyle = DashStyle.Solid;

                                                // The GFM mark is a 3-wide tick about 9.5 units
                                                // long, perpendicular to the tip near its outer end.
                                                // It is drawn only when the provider supplies no
                                                // Vorspitze run, the tip supports GFM and the
                                                // provider asks for the symbol, and the pen width is
                                                // restored afterwards.
                                                if (this.DataProvider as IDreiwegeWeichenDataprovider != null)
                                                {
                                                    float oldLineWidth = penSpitze.Width;
                                                    IDreiwegeWeichenDataprovider ddp = this.DataProvider as IDreiwegeWeichenDataprovider;
                                                    if (ddp.WeichenVorspitze == null
                                                        && this.SupportGfmWeichenSpitze == true
                                                        && ((IDreiwegeWeichenDataprovider)this.DataProvider).ShowWeichenVorspitzeGfmSymbol == true)
                                                    {
                                                        penSpitze.Width = 3;
                                                        g.DrawLine(penSpitze, new PointF(pSpitzeM.X - 2 + curveFlag * 4, pSpitzeM.Y + 1.5f), new PointF(pSpitzeM.X - 2 + curveFlag * 4, pSpitzeM.Y + 2 - 10));
                                                        penSpitze.Width = oldLineWidth;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // RoadProtection variant: the tip becomes two
                                                // parallel lines at y ±4, and the GFM tick moves up
                                                // by 4 to sit at the upper line.
                                                Color oldColor = penSpitze.Color;
                                                if (this.SupportGfmWeichenSpitze == false)
                                                {
                                                    penSpitze.Color = (Color)EstwColor.WhiteColor;
                                                    penSpitze.DashStyle = DashStyle.Dash;
                                                }
                                                g.DrawLine(penSpitze, new PointF(pSpitze.X, pSpitze.Y + 4), new PointF(pSpitzeM.X, pSpitzeM.Y + 4));
                                                g.DrawLine(penSpitze, new PointF(pSpitze.X, pSpitze.Y - 4), new PointF(pSpitzeM.X, pSpitzeM.Y - 4));
                                                penSpitze.Color = oldColor;
                                                penSpitze.DashStyle = DashStyle.Solid;
                                                if (this.DataProvider as IDreiwegeWeichenDataprovider != null)
                                                {
                                                    float oldLineWidth = penSpitze.Width;
                                                    IDreiwegeWeichenDataprovider ddp = this.DataProvider as IDreiwegeWeichenDataprovider;
                                                    if (ddp.WeichenVorspitze == null
                                                        && this.SupportGfmWeichenSpitze == true
                                                        && ((IDreiwegeWeichenDataprovider)this.DataProvider).ShowWeichenVorspitzeGfmSymbol == true)
                                                    {
                                                        penSpitze.Width = 3;
                                                        g.DrawLine(penSpitze, new PointF(pSpitzeM.X - 2 + curveFlag * 4, pSpitzeM.Y + 1.5f - 4), new PointF(pSpitzeM.X - 2 + curveFlag * 4, pSpitzeM.Y + 2 - 4 - 10));
                                                        penSpitze.Width = oldLineWidth;
                                                    }
                                                }
                                            }

                                            // Each leg segment starts where its indicator ends and
                                            // runs to the outer end, for example (-8.5, 18) to
                                            // (-14.5, 30) for the left leg in Mount_2nach1. A leg
                                            // pen switches to white and dashed when its leg lacks
                                            // GFM and is restored right after, because the same
                                            // pen also draws that leg's GFM mark.
                                            penRechterStrang.EndCap = LineCap.Square;
                                            penLinkerStrang.EndCap = LineCap.Square;
                                            penMittelStrang.EndCap = LineCap.Square;
                                            if (this.RoadProtection == false)
                                            {
                                                Color oldColor = penLinkerStrang.Color;
                                                if (this.SupportGfmWeichenVorSchenkelLinks == false)
                                                {
                                                    penLinkerStrang.Color = (Color)EstwColor.WhiteColor;
                                                    penLinkerStrang.DashStyle = DashStyle.Dash;
                                                }
                                                g.DrawLine(penLinkerStrang, pSchenkelLinks, pSchenkelLinksM);
                                                penLinkerStrang.Color = oldColor;
                                                penLinkerStrang.DashStyle = DashStyle.Solid;

                                                oldColor = penRechterStrang.Color;
                                                if (this.SupportGfmWeichenVorSchenkelRechts == false)
                                                {
                                                    penRechterStrang.Color = (Color)EstwColor.WhiteColor;
                                                    penRechterStrang.DashStyle = DashStyle.Dash;
                                                }
                                                g.DrawLine(penRechterStrang, pSchenkelRechts, pSchenkelRechtsM);
                                                penRechterStrang.Color = oldColor;
                                                penRechterStrang.DashStyle = DashStyle.Solid;

                                                oldColor = penMittelStrang.Color;
                                                if (this.SupportGfmWeichenVorMittellage == false)
                                                {
                                                    penMittelStrang.Color = (Color)EstwColor.WhiteColor;
                                                    penMittelStrang.DashStyle = DashStyle.Dash;
                                                }
                                                g.DrawLine(penMittelStrang, pSchenkelMitte, pSchenkelMitteM);
                                                penMittelStrang.Color = oldColor;
                                                penMittelStrang.DashStyle = DashStyle.Solid;

                                                // Each leg's GFM mark follows the tip rule: it is
                                                // drawn only when the provider has no run for that
                                                // leg, the leg supports GFM and the provider asks
                                                // for the symbol. The middle mark is vertical; the
                                                // left and right marks are horizontal 10-unit
                                                // strokes beside the outer end, shifted by curveFlag
                                                // for the mirrored layout.
                                                if (this.DataProvider as IDreiwegeWeichenDataprovider != null)
                                                {
                                                    float oldLineWidth = penMittelStrang.Width;
                                                    IDreiwegeWeichenDataprovider ddp = this.DataProvider as IDreiwegeWeichenDataprovider;
                                                    if (ddp.WeichenVorMittellage == null
                                                        && this.SupportGfmWeichenVorMittellage == true
                                                        && ((IDreiwegeWeichenDataprovider)this.DataProvider).ShowWeichenVorMittellageGfmSymbol == true)
                                                    {
                                                        penMittelStrang.Width = 3;
                                                        g.DrawLine(penMittelStrang, new PointF(pSchenkelMitteM.X + 1 - curveFlag * 3, pSchenkelMitteM.Y + 1.5f), new PointF(pSchenkelMitteM.X + 1 - curveFlag * 3, pSchenkelMitteM.Y + 2 - 10));
                                                        penMittelStrang.Width = oldLineWidth;
                                                    }
                                                }

                                                if (this.DataProvider as IDreiwegeWeichenDataprovider != null)
                                                {
                                                    float oldLineWidth = penLinkerStrang.Width;
                                                    IDreiwegeWeichenDataprovider ddp = this.DataProvider as IDreiwegeWeichenDataprovider;
                                                    if (ddp.WeichenVorSchenkelLinks == null
                                                        && this.SupportGfmWeichenVorSchenkelLinks == true
                                                        && ((IDreiwegeWeichenDataprovider)this.DataProvider).ShowWeichenVorSchenkelLinksGfmSymbol == true)
                                                    {
                                                        penLinkerStrang.Width = 3;
                                                        g.DrawLine(penLinkerStrang, new PointF(pSchenkelLinksM.X + 2, pSchenkelLinksM.Y - 2 + curveFlag * 3), new PointF(pSchenkelLinksM.X + 2 - 10, pSchenkelLinksM.Y - 2 + curveFlag * 3));
                                                        penLinkerStrang.Width = oldLineWidth;
                                                    }
                                                }

                                                if (this.DataProvider as IDreiwegeWeichenDataprovider != null)
                                                {
                                                    float oldLineWidth = penRechterStrang.Width;
                                                    IDreiwegeWeichenDataprovider ddp = this.DataProvider as IDreiwegeWeichenDataprovider;
                                                    if (ddp.WeichenVorSchenkelRechts == null
                                                        && this.SupportGfmWeichenVorSchenkelRechts == true
                                                        && ((IDreiwegeWeichenDataprovider)this.DataProvider).ShowWeichenVorSchenkelRechtsGfmSymbol == true)
                                                    {
                                                        penRechterStrang.Width = 3;
                                                        g.DrawLine(penRechterStrang, new PointF(pSchenkelRechtsM.X - 1, pSchenkelRechtsM.Y - curveFlag * 3), new PointF(pSchenkelRechtsM.X - 1 + 10, pSchenkelRechtsM.Y - curveFlag * 3));
                                                        penRechterStrang.Width = oldLineWidth;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // RoadProtection variant: the left and right legs
                                                // are drawn as two copies shifted ±4 in x, the
                                                // middle leg as two copies shifted ±4 in y, and the
                                                // GFM marks are placed to match the shifted lines.
                                                Color oldColor = penLinkerStrang.Color;
                                                if (this.SupportGfmWeichenVorSchenkelLinks == false)
                                                {
                                                    penLinkerStrang.Color = (Color)EstwColor.WhiteColor;
                                                    penLinkerStrang.DashStyle = DashStyle.Dash;
                                                }
                                                g.DrawLine(penLinkerStrang, new PointF(pSchenkelLinks.X - 4, pSchenkelLinks.Y), new PointF(pSchenkelLinksM.X - 4, pSchenkelLinksM.Y));
                                                g.DrawLine(penLinkerStrang, new PointF(pSchenkelLinks.X + 4, pSchenkelLinks.Y), new PointF(pSchenkelLinksM.X + 4, pSchenkelLinksM.Y));
                                                penLinkerStrang.Color = oldColor;
                                                penLinkerStrang.DashStyle = DashStyle.Solid;

                                                oldColor = penRechterStrang.Color;
                                                if (this.SupportGfmWeichenVorSchenkelRechts == false)
                                                {
                                                    penRechterStrang.Color = (Color)EstwColor.WhiteColor;
                                                    penRechterStrang.DashStyle = DashStyle.Dash;
                                                }
                                                g.DrawLine(penRechterStrang, new PointF(pSchenkelRechts.X - 4, pSchenkelRechts.Y), new PointF(pSchenkelRechtsM.X - 4, pSchenkelRechtsM.Y));
                                                g.DrawLine(penRechterStrang, new PointF(pSchenkelRechts.X + 4, pSchenkelRechts.Y), new PointF(pSchenkelRechtsM.X + 4, pSchenkelRechtsM.Y));
                                                penRechterStrang.Color = oldColor;
                                                penRechterStrang.DashStyle = DashStyle.Solid;

                                                oldColor = penMittelStrang.Color;
                                                if (this.SupportGfmWeichenVorMittellage == false)
                                                {
                                                    penMittelStrang.Color = (Color)EstwColor.WhiteColor;
                                                    penMittelStrang.DashStyle = DashStyle.Dash;
                                                }
                                                g.DrawLine(penMittelStrang, new PointF(pSchenkelMitte.X, pSchenkelMitte.Y - 4), new PointF(pSchenkelMitteM.X, pSchenkelMitteM.Y - 4));
                                                g.DrawLine(penMittelStrang, new PointF(pSchenkelMitte.X, pSchenkelMitte.Y + 4), new PointF(pSchenkelMitteM.X, pSchenkelMitteM.Y + 4));
                                                penMittelStrang.Color = oldColor;
                                                penMittelStrang.DashStyle = DashStyle.Solid;

                                                if (this.DataProvider as IDreiwegeWeichenDataprovider != null)
                                                {
                                                    float oldLineWidth = penMittelStrang.Width;
                                                    IDreiwegeWeichenDataprovider ddp = this.DataProvider as IDreiwegeWeichenDataprovider;
                                                    if (ddp.WeichenVorMittellage == null
                                                        && this.SupportGfmWeichenVorMittellage == true
                                                        && ((IDreiwegeWeichenDataprovider)this.DataProvider).ShowWeichenVorMittellageGfmSymbol == true)
                                                    {
                                                        penMittelStrang.Width = 3;
                                                        g.DrawLine(penMittelStrang, new PointF(pSchenkelMitteM.X + 1 - curveFlag * 3, pSchenkelMitteM.Y + 1.5f - 4), new PointF(pSchenkelMitteM.X + 1 - curveFlag * 3, pSchenkelMitteM.Y + 2 - 4 - 10));
                                                        penMittelStrang.Width = oldLineWidth;
                                                    }
                                                }

                                                if (this.DataProvider as IDreiwegeWeichenDataprovider != null)
                                                {
                                                    float oldLineWidth = penRechterStrang.Width;
                                                    IDreiwegeWeichenDataprovider ddp = this.DataProvider as IDreiwegeWeichenDataprovider;
                                                    if (ddp.WeichenVorSchenkelRechts == null
                                                        && this.SupportGfmWeichenVorSchenkelRechts == true
                                                        && ((IDreiwegeWeichenDataprovider)this.DataProvider).ShowWeichenVorSchenkelRechtsGfmSymbol == true)
                                                    {
                                                        penRechterStrang.Width = 3;
                                                        g.DrawLine(penRechterStrang, new PointF(pSchenkelRechtsM.X - 1 + 4, pSchenkelRechtsM.Y + 1 - curveFlag * 3), new PointF(pSchenkelRechtsM.X - 1 + 4 + 10, pSchenkelRechtsM.Y + 1 - curveFlag * 3));
                                                        penRechterStrang.Width = oldLineWidth;
                                                    }
                                                }

                                                if (this.DataProvider as IDreiwegeWeichenDataprovider != null)
                                                {
                                                    float oldLineWidth = penLinkerStrang.Width;
                                                    IDreiwegeWeichenDataprovider ddp = this.DataProvider as IDreiwegeWeichenDataprovider;
                                                    if (ddp.WeichenVorSchenkelLinks == null
                                                        && this.SupportGfmWeichenVorSchenkelLinks == true
                                                        && ((IDreiwegeWeichenDataprovider)this.DataProvider).ShowWeichenVorSchenkelLinksGfmSymbol == true)
                                                    {
                                                        penLinkerStrang.Width = 3;
                                                        g.DrawLine(penLinkerStrang, new PointF(pSchenkelLinksM.X - 1 + 4, pSchenkelLinksM.Y - 2 - curveFlag * 3), new PointF(pSchenkelLinksM.X - 1 + 4 + 10, pSchenkelLinksM.Y - 2 - curveFlag * 3));
                                                        penLinkerStrang.Width = oldLineWidth;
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
            }

            #region Timer

            // Sind Timer aktiv ?
            if (this.m_bSymbolBlinking == true || this.m_bVerschlussBlinking == true)
            {
                // Subscribes once while either blink flag is set; the null check keeps the handler
                // from being attached twice. The flags are evaluated only here, so a change from
                // Switchposition, Weichenueberwachung or ChangePositionRequest starts or stops
                // blinking at the next track paint.
                if (this.m_BlinkEventHandler == null)
                {
                    this.m_BlinkEventHandler = new ESTW.UiBase.BlinkEventHandler(this.Dreiwegeweiche_EventBlink);
                    UiBase.EventBlink += this.m_BlinkEventHandler;
                }
            }
            else
            {
                // With neither flag set, the handler is detached and forgotten, so the static
                // event stops calling into this control and blink ticks no longer repaint it.
                if (this.m_BlinkEventHandler != null)
                {
                    UiBase.EventBlink -= this.m_BlinkEventHandler;
                    this.m_BlinkEventHandler = null;
                }
            }
            #endregion
        }

        /// <summary>
        /// Tip color, independent of the position: red if occupied, then the train route color,
        /// then the shunting route color, otherwise yellow. Example: occupied and used by a train
        /// route gives red.
        /// </summary>
        private EstwColor GetSpitzeFarbe()
        {
            if (this.OccupyStatus == true)
            {
                return EstwColor.RedColor;
            }
            else
            {
                if (this.UsedByCompleteRailway == true)
                {
                    return EstwColor.CompleteRailway;
                }
                else if (this.UsedByArrangeRailway == true)
                {
                    return EstwColor.ArrangeRailway;
                }
                else
                {
                    return EstwColor.YellowColor;
                }
            }
        }

        /// <summary>
        /// Left leg color. The leg is colored only when it is the set leg: red if occupied, then
        /// train route, then shunting route, otherwise yellow. Any other position, including undef,
        /// leaves it white. Example: OccupyStatus with Rechtslage gives white here and red from
        /// GetRechterStrangFarbe.
        /// </summary>
        private EstwColor GetLinkerStrangFarbe()
        {
            if (OccupyStatus == true && Switchposition == Weichenlage.Linkslage)
            {
                return EstwColor.RedColor;
            }
            else
            {
                if (UsedByCompleteRailway == true && Switchposition == Weichenlage.Linkslage)
                {
                    return EstwColor.CompleteRailway;
                }
                else if (UsedByArrangeRailway == true && Switchposition == Weichenlage.Linkslage)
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
        }

        /// <summary>
        /// Middle leg counterpart of GetLinkerStrangFarbe, keyed to Mittellage.
        /// </summary>
        private EstwColor GetMittelStrangFarbe()
        {
            if (this.OccupyStatus == true && Switchposition == Weichenlage.Mittellage)
            {
                return EstwColor.RedColor;
            }
            else
            {
                if (UsedByCompleteRailway == true && Switchposition == Weichenlage.Mittellage)
                {
                    return EstwColor.CompleteRailway;
                }
                else if (UsedByArrangeRailway == true && Switchposition == Weichenlage.Mittellage)
                {
                    return EstwColor.ArrangeRailway;
                }
                else if (Switchposition == Weichenlage.Mittellage)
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
        /// Right leg counterpart of GetLinkerStrangFarbe, keyed to Rechtslage.
        /// </summary>
        private EstwColor GetRechterStrangFarbe()
        {
            if (this.OccupyStatus == true && Switchposition == Weichenlage.Rechtslage)
            {
                return EstwColor.RedColor;
            }
            else
            {
                if (UsedByCompleteRailway == true && Switchposition == Weichenlage.Rechtslage)
                {
                    return EstwColor.CompleteRailway;
                }
                else if (UsedByArrangeRailway == true && Switchposition == Weichenlage.Rechtslage)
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
        }

        /// <summary>
        /// Verschluss line color. A solid selection turns it black unless a route uses the switch.
        /// Otherwise red if occupied, then DeliversFlankprotection, which gives the train route
        /// color even without Verschluss, then Verschluss combined with a train or shunting route.
        /// Verschluss alone, without a route, stays white.
        /// </summary>
        private EstwColor GetVerschlussmelderFarbe()
        {
            if (this.ShowSelectState == true && this.SelectStateBrush == SelectStateBrushType.Solid
                && (this.UsedByCompleteRailway == false
                 && this.UsedByArrangeRailway == false))
            {
                return EstwColor.BlackColor;
            }
            else
            {
                if (this.OccupyStatus == true)
                {
                    return EstwColor.RedColor;
                }
                else if (this.DeliversFlankprotection == true)
                {
                    return EstwColor.CompleteRailway;
                }
                else if (this.Verschluss == true && this.UsedByCompleteRailway == true)
                {
                    return EstwColor.CompleteRailway;
                }
                else if (this.Verschluss == true && this.UsedByArrangeRailway == true)
                {
                    return EstwColor.ArrangeRailway;
                }
                else
                {
                    return EstwColor.WhiteColor;
                }
            }
        }

        /// <summary>
        /// If no segment has track-vacancy detection, all indicators are white because no occupancy
        /// can be shown. An undef position shows yellow on every indicator.
        /// </summary>
        private EstwColor GetLinkerStellungsmelderFarbe()
        {
            // Unlike the leg colors, a solid selection turns the indicators black even while a
            // route uses the switch.
            if (this.ShowSelectState == true && this.SelectStateBrush == SelectStateBrushType.Solid)
            {
                return EstwColor.BlackColor;
            }
            else
            {
                if (this.SupportGfmWeichenVorSchenkelLinks == false
                    && this.SupportGfmWeichenVorSchenkelRechts == false
                    && this.SupportGfmWeichenSpitze == false
                    && this.SupportGfmWeichenVorMittellage == false)
                {
                    return EstwColor.WhiteColor;
                }
                else
                {
                    // Occupancy overrides the position check, so an indicator that is drawn is red
                    // in any position, undef included.
                    if (this.OccupyStatus == true)
                    {
                        return EstwColor.RedColor;
                    }
                    else
                    {
                        if (this.Switchposition == Weichenlage.Linkslage)
                        {
                            if (this.UsedByCompleteRailway == true)
                            {
                                return EstwColor.CompleteRailway;
                            }
                            else if (this.UsedByArrangeRailway == true)
                            {
                                return EstwColor.ArrangeRailway;
                            }
                            else
                            {
                                return EstwColor.YellowColor;
                            }
                        }
                        else if (this.Switchposition == Weichenlage.undef)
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
        }

        /// <summary>
        /// Middle indicator color: the same cascade as the left indicator, keyed to Mittellage;
        /// undef gives yellow.
        /// </summary>
        private EstwColor GetMittelStellungsmelderFarbe()
        {
            if (this.ShowSelectState == true && this.SelectStateBrush == SelectStateBrushType.Solid)
            {
                return EstwColor.BlackColor;
            }
            else
            {
                if (this.SupportGfmWeichenVorSchenkelLinks == false
                    && this.SupportGfmWeichenVorSchenkelRechts == false
                    && this.SupportGfmWeichenSpitze == false
                    && this.SupportGfmWeichenVorMittellage == false)
                {
                    return EstwColor.WhiteColor;
                }
                else
                {
                    if (this.OccupyStatus == true)
                    {
                        return EstwColor.RedColor;
                    }
                    else
                    {
                        if (this.Switchposition == Weichenlage.Mittellage)
                        {
                            if (this.UsedByCompleteRailway == true)
                            {
                                return EstwColor.CompleteRailway;
                            }
                            else if (this.UsedByArrangeRailway == true)
                            {
                                return EstwColor.ArrangeRailway;
                            }
                            else
                            {
                                return EstwColor.YellowColor;
                            }
                        }
                        else if (this.Switchposition == Weichenlage.undef)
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
        }

        /// <summary>
        /// Right indicator color, keyed to Rechtslage. Example: monitored Rechtslage in a shunting
        /// route, with at least one GFM section, gives ArrangeRailway here and white for the other
        /// two, which are not drawn anyway unless solidly selected.
        /// </summary>
        private EstwColor GetRechterStellungsmelderFarbe()
        {
            if (this.ShowSelectState == true && this.SelectStateBrush == SelectStateBrushType.Solid)
            {
                return EstwColor.BlackColor;
            }
            else
            {
                if (this.SupportGfmWeichenVorSchenkelLinks == false
                    && this.SupportGfmWeichenVorSchenkelRechts == false
                    && this.SupportGfmWeichenSpitze == false
                    && this.SupportGfmWeichenVorMittellage == false)
                {
                    return EstwColor.WhiteColor;
                }
                else
                {
                    if (this.OccupyStatus == true)
                    {
                        return EstwColor.RedColor;
                    }
                    else
                    {
                        if (this.Switchposition == Weichenlage.Rechtslage)
                        {
                            if (this.UsedByCompleteRailway == true)
                            {
                                return EstwColor.CompleteRailway;
                            }
                            else if (this.UsedByArrangeRailway == true)
                            {
                                return EstwColor.ArrangeRailway;
                            }
                            else
                            {
                                return EstwColor.YellowColor;
                            }
                        }
                        else if (this.Switchposition == Weichenlage.undef)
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
        }

        /// <summary>
        /// Blink tick from UiBase.EventBlink. It stores the phase and requests a repaint, and is
        /// attached only while a blink flag is set.
        /// </summary>
        private void Dreiwegeweiche_EventBlink(object sender, BlinkEventArgs e)
        {
            this.m_bBlinkState = e.BlinkStateOn;
            this.Invalidate();
        }

        /// <summary>
        /// Label color: TakesFlankprotection first, giving the train route color; then
        /// ChangePositionProtection, giving white on the red box that OnPaint_Texts draws;
        /// otherwise yellow.
        /// </summary>
        private EstwColor GetTextColor()
        {
            if (this.TakesFlankprotection == true)
            {
                return EstwColor.CompleteRailway;
            }
            else if (this.ChangePositionProtection == true)
            {
                return EstwColor.WhiteColor;
            }

            return EstwColor.YellowColor;
        }

        /// <summary>
        /// Maps a local symbol point through RotationFixPoint, rotation and scale, without
        /// Location, then subtracts 100 from each coordinate. Example: (30, 0) with angle 0, scale
        /// 1 and RotationFixPoint (30, 30) gives (60, 30), returned as (-40, -70). A caller adding
        /// Location (200, 100) plus 100 ends at (260, 130).
        /// </summary>
        private PointF GetRotatedPoint(PointF point)
        {
            Graphics g = this.CreateGraphics();

            g.ResetTransform();
            g.TranslateTransform(this.RotationFixPoint.X, this.RotationFixPoint.Y);
            g.RotateTransform(this.RotationAngle);
            g.ScaleTransform(this.ScaleFactor, this.ScaleFactor);
            Matrix m = g.Transform;
            PointF[] points = new PointF[] { point };
            m.TransformPoints(points);

            // Every caller in the DataProvider setter adds this 100 back together with Location.
            points[0].X -= 100;
            points[0].Y -= 100;

            return points[0];
        }
        #endregion

        #region Properties 
        /// <summary>
        /// Setting the provider rebuilds the outside runs. Existing PaintObjects are removed from
        /// the layer control, new ones are created for each non-empty run the provider supplies,
        /// the four GFM flags are copied from the provider, and the blink state is evaluated again.
        /// A provider that is not an IDreiwegeWeichenDataprovider gets no new runs and leaves the
        /// GFM flags untouched.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override IDataProvider DataProvider
        {
            get
            {
                return base.DataProvider;
            }
            set
            {
                // The base setter runs first, so this.DataProvider already returns the new
                // provider in the code below.
                base.DataProvider = value;

                // je nach dem ob eine Liste hinterlegt ist entferne wir die alten PaintObjecte
                if (
                    this.m_PaintObjectWeichenVorspitze != null
                    && this.Layercontrol != null
                    )
                {
                    // Every existing object is removed, whether or not the new provider will
                    // recreate it.
                    this.Layercontrol.RemovePaintObject(this.m_PaintObjectWeichenVorspitze);
                }

                if (
                    this.m_PaintObjectWeichenVorSchenkelLinks != null
                    && this.Layercontrol != null
                    )
                {
                    this.Layercontrol.RemovePaintObject(this.m_PaintObjectWeichenVorSchenkelLinks);
                }

                if (
                    this.m_PaintObjectWeichenVorSchenkelRechts != null
                    && this.Layercontrol != null
                    )
                {
                    this.Layercontrol.RemovePaintObject(this.m_PaintObjectWeichenVorSchenkelRechts);
                }

                if (this.m_PaintObjectWeichenVorMittellage != null
                    && this.Layercontrol != null
                    )
                {
                    this.Layercontrol.RemovePaintObject(this.m_PaintObjectWeichenVorMittellage);
                }

                // neue PaintObjecte ggf erstellen
                if (this.DataProvider as IDreiwegeWeichenDataprovider != null)
                {
                    // The remaining blocks need the three-way provider's run lists and GFM flags.
                    IDreiwegeWeichenDataprovider ddp = this.DataProvider as IDreiwegeWeichenDataprovider;

                    // The run is stored as one path. Its first point is this switch's tip in layer
                    // coordinates, followed by the provider's points as given. Example: a provider
                    // list of 3 points yields a 4-point path that starts at the switch end.
                    if (ddp.WeichenVorspitze != null && ddp.WeichenVorspitze.Length != 0)
                    {
                        this.m_PaintObjectWeichenVorspitze =
                            LayerControl.CreatePaintObject(
                                this,
                                this.Name + "WeichenVorspitze");

                        PointF[] p = new PointF[ddp.WeichenVorspitze.Length + 1];
                        // GetRotatedPoint subtracted 100; these lines add it back along with
                        // Location, which places the tip in layer coordinates.
                        p[0] = this.GetRotatedPoint(this.WeichenspitzePoint);
                        p[0].X += this.Location.X + 100;
                        p[0].Y += this.Location.Y + 100;

                        for (int i = 0; i < ddp.WeichenVorspitze.Length; i++)
                        {
                            p[i + 1] = ddp.WeichenVorspitze[i];
                        }

                        this.m_PaintObjectWeichenVorspitze.AddGraphicPath(p);

                        // The object is handed to the layer control only when one is set.
                        if (this.Layercontrol != null)
                        {
                            Layercontrol.AddPaintObject(this.m_PaintObjectWeichenVorspitze);
                        }
                    }

                    // Left leg run, built the same way from WeichenschenkelLinksPoint.
                    if (ddp.WeichenVorSchenkelLinks != null && ddp.WeichenVorSchenkelLinks.Length != 0)
                    {
                        this.m_PaintObjectWeichenVorSchenkelLinks =
                            LayerControl.CreatePaintObject(
                                this,
                                this.Name + "WeichenVorSchenkelLinks");

                        PointF[] p = new PointF[ddp.WeichenVorSchenkelLinks.Length + 1];
                        p[0] = this.GetRotatedPoint(this.WeichenschenkelLinksPoint);
                        p[0].X += this.Location.X + 100;
                        p[0].Y += this.Location.Y + 100;

                        for (int i = 0; i < ddp.WeichenVorSchenkelLinks.Length; i++)
                        {
                            p[i + 1] = ddp.WeichenVorSchenkelLinks[i];
                        }

                        this.m_PaintObjectWeichenVorSchenkelLinks.AddGraphicPath(p);
                        if (this.Layercontrol != null)
                        {
                            Layercontrol.AddPaintObject(this.m_PaintObjectWeichenVorSchenkelLinks);
                        }
                    }

                    // Right leg run, built the same way from WeichenschenkelRechtsPoint.
                    if (ddp.WeichenVorSchenkelRechts != null && ddp.WeichenVorSchenkelRechts.Length != 0)
                    {
                        this.m_PaintObjectWeichenVorSchenkelRechts =
                            LayerControl.CreatePaintObject(
                                this,
                                this.Name + "WeichenVorSchenkelRechts");

                        PointF[] p = new PointF[ddp.WeichenVorSchenkelRechts.Length + 1];
                        p[0] = this.GetRotatedPoint(this.WeichenschenkelRechtsPoint);
                        p[0].X += this.Location.X + 100;
                        p[0].Y += this.Location.Y + 100;

                        for (int i = 0; i < ddp.WeichenVorSchenkelRechts.Length; i++)
                        {
                            p[i + 1] = ddp.WeichenVorSchenkelRechts[i];
                        }

                        this.m_PaintObjectWeichenVorSchenkelRechts.AddGraphicPath(p);
                        if (this.Layercontrol != null)
                        {
                            Layercontrol.AddPaintObject(this.m_PaintObjectWeichenVorSchenkelRechts);
                        }
                    }

                    // Middle leg run, built the same way from WeichenschenkelMittePoint.
                    if (ddp.WeichenVorMittellage != null && ddp.WeichenVorMittellage.Length != 0)
                    {
                        this.m_PaintObjectWeichenVorMittellage =
                            LayerControl.CreatePaintObject(
                                this,
                                this.Name + "WeichenVorWeichenVorMittellage");

                        PointF[] p = new PointF[ddp.WeichenVorMittellage.Length + 1];
                        p[0] = this.GetRotatedPoint(this.WeichenschenkelMittePoint);
                        p[0].X += this.Location.X + 100;
                        p[0].Y += this.Location.Y + 100;

                        for (int i = 0; i < ddp.WeichenVorMittellage.Length; i++)
                        {
                            p[i + 1] = ddp.WeichenVorMittellage[i];
                        }

                        this.m_PaintObjectWeichenVorMittellage.AddGraphicPath(p);
                        if (this.Layercontrol != null)
                        {
                            Layercontrol.AddPaintObject(this.m_PaintObjectWeichenVorMittellage);
                        }
                    }

                    // The provider's GFM flags replace the designer values. Each setter
                    // invalidates only when its value actually changes.
                    this.SupportGfmWeichenSpitze = ddp.SupportGfmWeichenSpitze;
                    this.SupportGfmWeichenVorSchenkelLinks = ddp.SupportGfmWeichenVorSchenkelLinks;
                    this.SupportGfmWeichenVorSchenkelRechts = ddp.SupportGfmWeichenVorSchenkelRechts;
                    this.SupportGfmWeichenVorMittellage = ddp.SupportGfmWeichenVorMittellage;
                }

                // Front Symbol hat Einfluss auf Paint Objeckti - neu Berechnung
                this.Weichenueberwachung = this.Weichenueberwachung;
            }
        }
        #region Point Properties


        /// <summary>
        /// Outer end of the tip in local coordinates, mirrored by Mountdirection. It is the first
        /// point of the tip run and the first entry of ConnectionPoints.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsable(false)]
        [Browsable(false)]
        public PointF WeichenspitzePoint
        {
            get
            {
                if (this.Mountdirection == MountDirection.Mount_2nach1)
                {
                    return new PointF(30, 0);
                }
                else
                {
                    return new PointF(-29, 0);
                }
            }
        }
        /// <summary>
        /// Outer end of the right leg; it equals pSchenkelRechtsM in OnPaint_Tracks for both
        /// mountings.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsable(false)]
        [Browsable(false)]
        public PointF WeichenschenkelRechtsPoint
        {
            get
            {
                if (this.Mountdirection == MountDirection.Mount_2nach1)
                {
                    return new PointF(-14.5f, -30);
                }
                else
                {
                    return new PointF(14.5f, 30);
                }
            }
        }
        /// <summary>
        /// Outer end of the left leg; it equals pSchenkelLinksM in OnPaint_Tracks for both
        /// mountings.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsable(false)]
        [Browsable(false)]
        public PointF WeichenschenkelLinksPoint
        {
            get
            {
                if (this.Mountdirection == MountDirection.Mount_2nach1)
                {
                    return new PointF(-14.5f, 30);

                }
                else
                {
                    return new PointF(14.5f, -30);
                }
            }
        }

        /// <summary>
        /// Die Connectionsbereiche werden von einer verbundenen Overlay Line bemalt
        /// </summary>
        [ReadOnly(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsable(false)]
        [Browsable(false)]
        public override PointF[] ConnectionPoints
        {
            // Four connection points in a fixed order: tip, right leg, left leg, middle leg.
            get
            {
                return new PointF[] { WeichenspitzePoint, WeichenschenkelRechtsPoint, WeichenschenkelLinksPoint, WeichenschenkelMittePoint };
            }
        }

        /// <summary>
        /// Outer end of the middle leg, on the side opposite the tip in each mounting.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsable(false)]
        [Browsable(false)]
        public PointF WeichenschenkelMittePoint
        {
            get
            {
                if (this.Mountdirection == MountDirection.Mount_2nach1)
                {
                    return new PointF(-29, 0);
                }
                else
                {
                    return new PointF(30, 0);
                }
            }
        }

        #endregion

        #region Offset Point und Size Properties

        /// <summary>
        /// Standard X/Y Offset Wert für Select State
        /// XML Serialisierung wird unterdruckt da der Standardwert zurückgegeben wird
        /// </summary> 
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsable(false)]
        [Browsable(false)]
        public override Point SelectStateOffsetPoint
        {
            // Fixed value: the getter ignores the base field and the setter discards its input, so
            // this offset cannot be changed from the designer.
            get
            {
                return new Point(-27, -28);
            }
            set
            {
            }
        }

        /// <summary>
        /// Assigns through the empty setter; the getter already returns this value.
        /// </summary>
        public override void ResetSelectStateOffsetPoint()
        {
            this.SelectStateOffsetPoint = new Point(-27, -28);
        }

        /// <summary>
        /// Always false, because the getter always returns the default, so the property is never
        /// written out.
        /// </summary>
        public override bool ShouldSerializeSelectStateOffsetPoint()
        {
            // Kompletter XML Eintrag bei Wert == default
            return !this.SelectStateOffsetPoint.Equals(new Point(-27, -28));
        }

        /// <summary>
        /// Standard X/Y Offset Wert für das OverlayRechteck 
        /// XML Serialisierung wird unterdruckt da der Standardwert zurückgegeben wird
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsable(false)]
        [Browsable(false)]
        public override Point OverlayOffsetPoint
        {
            // Fixed overlay offset with an empty setter, matching the constructor's base field
            // value.
            get
            {
                return new Point(-27, -28);
            }
            set
            {
            }
        }

        public override void ResetOverlayOffsetPoint()
        {
            this.OverlayOffsetPoint = new Point(-27, -28);
        }

        /// <summary>
        /// Always false for the same reason: the getter returns the default.
        /// </summary>
        public override bool ShouldSerializeOverlayOffsetPoint()
        {
            // Kompletter XML Eintrag bei Wert == default
            return !this.OverlayOffsetPoint.Equals(new Point(-27, -28));
        }

        /// <summary>
        /// Standard Breite/Hoehe Wert für das OverlayRechteck 
        /// XML Serialisierung wird unterdruckt da der Standardwert zurückgegeben wird
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsable(false)]
        [Browsable(false)]
        public override Size OverlaySize
        {
            // Fixed overlay size of 55 by 56 with an empty setter, which together with the offset
            // gives a box from (-27, -28) to (28, 28).
            get
            {
                return new Size(55, 56);
            }
            set
            {
            }
        }

        public override void ResetOverlaySize()
        {
            this.OverlaySize = new Size(55, 56);
        }

        public override bool ShouldSerializeOverlaySize()
        {
            // Kompletter XML Eintrag bei Wert == default
            return !this.OverlaySize.Equals(new Size(55, 56));
        }

        /// <summary>
        /// Standard Breite/Hoehe Wert für das SelectStateRechteck 
        /// XML Serialisierung wird unterdruckt da der Standardwert zurückgegeben wird
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsable(false)]
        [Browsable(false)]
        public override Size SelectStateSize
        {
            // Fixed selection size; same pattern and same box as the overlay.
            get
            {
                return new Size(55, 56);
            }
            set
            {
            }
        }

        public override void ResetSelectStateSize()
        {
            this.SelectStateSize = new Size(55, 56);
        }

        public override bool ShouldSerializeSelectStateSize()
        {
            // Kompletter XML Eintrag bei Wert == default
            return !this.SelectStateSize.Equals(new Size(55, 56));
        }

        /// <summary>
        /// Standard X/Y Offset Wert für ArrangeRailway Hit
        /// XML Serialisierung wird unterdruckt da der Standardwert zurückgegeben wird
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsable(false)]
        [Browsable(false)]
        public override Point ArrangeRailwayHitOffsetPoint
        {
            // The ArrangeRailway hit offset and size are fixed at zero, and their setters discard
            // input.
            get
            {
                return new Point(0, 0);
            }
            set
            {
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsable(false)]
        [Browsable(false)]
        public override Point SymbolHitOffsetPoint
        {
            // The symbol hit offset is fixed at the origin with a zero size, which is why the
            // debug view draws no green area.
            get { return new Point(0, 0); }
            set
            {
            }
        }

        /// <summary>
        /// Standard Breite/Hoehe Wert für das ArrangeRailway Hit
        /// XML Serialisierung wird unterdruckt da der Standardwert zurückgegeben wird
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsable(false)]
        [Browsable(false)]
        public override Size ArrangeRailwayHitSize
        {
            // Fixed zero size, with an empty setter.
            get
            {
                return new Size(0, 0);
            }
            set
            {
            }
        }



        /// <summary>
        /// Standard Breite/Hoehe Wert für das ArrangeRailway Hit
        /// XML Serialisierung wird unterdruckt da der Standardwert zurückgegeben wird
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsable(false)]
        [Browsable(false)]
        public override Size SymbolHitSize
        {
            // Fixed zero size, with an empty setter.
            get
            {
                return new Size(0, 0);
            }
            set
            {
            }
        }
        #endregion

        #region Property SelectStateBrush
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.DefaultValue(ESTW.ClientServerInterfaces.ESTWStellwerk.SelectStateBrushType.Hatch)]
        [Category("ESTWDesigner")]
        [Description("SelectState Brush (default = Hatch) für den ESTW SelectState")]
        [DisplayName("Selektion Füllmuster")]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        public override ESTW.ClientServerInterfaces.ESTWStellwerk.SelectStateBrushType SelectStateBrush
        {
            get
            {
                return base.SelectStateBrush;
            }
            // Pushes the brush into every existing PaintObject before updating the base, so the
            // runs and the symbol switch together. Both this control and the layer control are
            // invalidated because the runs are drawn by the layer control. An unchanged value does
            // nothing.
            set
            {
                if (this.SelectStateBrush != value)
                {
                    if (this.m_PaintObjectWeichenVorSchenkelLinks != null)
                    {
                        this.m_PaintObjectWeichenVorSchenkelLinks.SelectStateBrush = value;
                    }
                    if (this.m_PaintObjectWeichenVorSchenkelRechts != null)
                    {
                        this.m_PaintObjectWeichenVorSchenkelRechts.SelectStateBrush = value;
                    }
                    if (this.m_PaintObjectWeichenVorMittellage != null)
                    {
                        this.m_PaintObjectWeichenVorMittellage.SelectStateBrush = value;
                    }
                    if (this.m_PaintObjectWeichenVorspitze != null)
                    {
                        this.m_PaintObjectWeichenVorspitze.SelectStateBrush = value;
                    }

                    // Stored in the base, where the getter reads it back.
                    base.SelectStateBrush = value;
                    this.Invalidate();
                    this.m_layerControl.Invalidate();
                }
            }
        }


        #endregion
        #region Property: ChangePositionProtection
        /// <summary>
        /// default = false, Gegen Umstellen gesperrt
        /// Umstellsperre
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.DefaultValue(false)]
        [Category("ESTWDesigner")]
        [Description("Gegen Umstellen gesperrt (default = false)")]
        [DisplayName("Umstellsperre")]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        public bool ChangePositionProtection
        {
            get { return this.m_bChangePositionProtection; }
            // Only this control is invalidated; the value changes the label color and its red
            // background.
            set
            {
                if (this.m_bChangePositionProtection != value)
                {
                    this.m_bChangePositionProtection = value;
                    this.Invalidate();
                }
            }
        }

        #endregion
        #region Property Merker
        /// <summary>
        /// Merker
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.DefaultValue("")]
        [Category("ESTWDesigner")]
        [Description("Merker Text z.B. OB=Oberleitung fehlt (default = Leertext)")]
        [DisplayName("Merker")]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        public string Merker
        {
            get { return this.m_Merker; }
            // On change it zeroes the base ArrangeRailway hit fields, stores the text, recomputes
            // OberleitungOff for each existing PaintObject, and repaints both this control and the
            // layer control, because the grey selection fill and the runs depend on whether OB is
            // present.
            set
            {
                if (this.m_Merker != value)
                {
                    this.m_arrangeRailwayHitSize = new Size(0, 0);
                    this.m_arrangeRailwayHitOffsetPoint = new Point(0, 0);

                    this.m_Merker = value;

                    // MerkerTextObExist already reads the new m_Merker, so the assignment above
                    // has to come first.
                    if (this.m_PaintObjectWeichenVorSchenkelLinks != null)
                    {
                        this.m_PaintObjectWeichenVorSchenkelLinks.OberleitungOff = this.MerkerTextObExist;
                    }
                    if (this.m_PaintObjectWeichenVorSchenkelRechts != null)
                    {
                        this.m_PaintObjectWeichenVorSchenkelRechts.OberleitungOff = this.MerkerTextObExist;
                    }
                    if (this.m_PaintObjectWeichenVorMittellage != null)
                    {
                        this.m_PaintObjectWeichenVorMittellage.OberleitungOff = this.MerkerTextObExist;
                    }
                    if (this.m_PaintObjectWeichenVorspitze != null)
                    {
                        this.m_PaintObjectWeichenVorspitze.OberleitungOff = this.MerkerTextObExist;
                    }

                    this.Invalidate();
                    this.m_layerControl.Invalidate();
                }
            }
        }

        /// <summary>
        /// Merker with every OB removed: first "OB " with its space, then any remaining "OB". If
        /// something was removed and text remains, one trailing space is appended. Examples: "OB"
        /// gives "", "OB X" gives "X ", "X" stays "X", and a null Merker stays null. The match is
        /// by substring, so "KOBX" gives "KX ".
        /// </summary>
        private string MerkerText
        {
            get
            {
                string m = this.Merker;
                // Null or empty Merker is returned unchanged, so MerkerTextObExist is false for
                // it.
                if (!String.IsNullOrEmpty(this.Merker))
                {
                    m = this.Merker.Replace("OB ", "");
                    m = m.Replace("OB", "");
                    if (m != this.Merker && m != "") m += " ";
                }

                return m;
            }
        }

        /// <summary>
        /// True exactly when the Merker contains OB anywhere, because only then does MerkerText
        /// differ from it. It drives the grey selection fill and OberleitungOff.
        /// </summary>
        private bool MerkerTextObExist
        {
            get { return this.MerkerText != this.Merker; }
        }
        #endregion

        #region Property Gleisfreimeldung
        /// <summary>
        /// default = true, Weiche hat Gleisfreimeldung an der Weichenspitze
        /// WeichenVorspitze
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.DefaultValue(true)]
        [Category("ESTWDesigner")]
        [Description("Weiche hat Gleisfreimeldung an der Weichenspitze (default = true)")]
        [DisplayName("GFM Weichenspitze vorhanden")]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        public bool SupportGfmWeichenSpitze
        {
            get { return this.m_bSupportGfmWeichenSpitze; }
            // Also invalidates the layer control, because OnPaint_NoOberleitungGrey copies this
            // flag into the tip run, and all indicator colors depend on the four flags together.
            set
            {
                if (this.m_bSupportGfmWeichenSpitze != value)
                {
                    this.m_bSupportGfmWeichenSpitze = value;

                    this.Invalidate();
                    this.m_layerControl.Invalidate();
                }
            }
        }

        /// <summary>
        /// default = true, Weiche hat Gleisfreimeldung am WeichenVorSchenkelLinks
        /// WeichenVorSchenkelLinks
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.DefaultValue(true)]
        [Category("ESTWDesigner")]
        [Description("Weiche hat Gleisfreimeldung am WeichenVorSchenkelLinks (default = true)")]
        [DisplayName("GFM WeichenVorSchenkelLinks vorhanden")]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        public bool SupportGfmWeichenVorSchenkelLinks
        {
            get { return this.m_bSupportGfmWeichenVorSchenkelLinks; }
            // Same pattern for the left leg: it changes that leg's dashing, its GFM mark and its
            // run.
            set
            {
                if (this.m_bSupportGfmWeichenVorSchenkelLinks != value)
                {
                    this.m_bSupportGfmWeichenVorSchenkelLinks = value;

                    this.Invalidate();
                    this.m_layerControl.Invalidate();
                }
            }
        }

        /// <summary>
        /// default = true, Weiche hat Gleisfreimeldung an WeichenVorMittellage
        /// WeichenVorMittellage
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.DefaultValue(true)]
        [Category("ESTWDesigner")]
        [Description("Weiche hat Gleisfreimeldung an WeichenVorMittellage (default = true)")]
        [DisplayName("GFM WeichenVorMittellage vorhanden")]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        public bool SupportGfmWeichenVorMittellage
        {
            get { return this.m_bSupportGfmWeichenVorMittellage; }
            // Same pattern for the middle leg.
            set
            {
                if (this.m_bSupportGfmWeichenVorMittellage != value)
                {
                    this.m_bSupportGfmWeichenVorMittellage = value;

                    this.Invalidate();
                    this.m_layerControl.Invalidate();
                }
            }
        }

        /// <summary>
        /// default = true, Weiche hat Gleisfreimeldung am WeichenVorSchenkelRechts
        /// WeichenVorSchenkelRechts
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.DefaultValue(true)]
        [Category("ESTWDesigner")]
        [Description("Weiche hat Gleisfreimeldung am WeichenVorSchenkelRechts (default = true)")]
        [DisplayName("GFM WeichenVorSchenkelRechts vorhanden")]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        public bool SupportGfmWeichenVorSchenkelRechts
        {
            get { return this.m_bSupportGfmWeichenVorSchenkelRechts; }
            // Same pattern for the right leg.
            set
            {
                if (this.m_bSupportGfmWeichenVorSchenkelRechts != value)
                {
                    this.m_bSupportGfmWeichenVorSchenkelRechts = value;

                    this.Invalidate();
                    this.m_layerControl.Invalidate();
                }
            }
        }

        #endregion

        #region Property: RoadProtection
        /// <summary>
        /// Gegen Befahren gesperrt (default = false)
        /// Befahrsperre
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.DefaultValue(false)]
        [Category("ESTWDesigner")]
        [Description("Gegen Befahren gesperrt (default = false)")]
        [DisplayName("Befahrsperre")]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        public bool RoadProtection
        {
            get { return this.m_bRoadProtection; }
            // Pushes the flag into the left, right and tip PaintObjects immediately;
            // OnPaint_NoOberleitungGrey copies it into all four existing runs on each call.
            set
            {
                if (this.m_bRoadProtection != value)
                {
                    this.m_bRoadProtection = value;

                    if (this.m_PaintObjectWeichenVorSchenkelLinks != null)
                    {
                        this.m_PaintObjectWeichenVorSchenkelLinks.RoadProtection = this.m_bRoadProtection;
                    }
                    if (this.m_PaintObjectWeichenVorSchenkelRechts != null)
                    {
                        this.m_PaintObjectWeichenVorSchenkelRechts.RoadProtection = this.m_bRoadProtection;
                    }
                    if (this.m_PaintObjectWeichenVorspitze != null)
                    {
                        this.m_PaintObjectWeichenVorspitze.RoadProtection = this.m_bRoadProtection;
                    }
                    this.Invalidate();
                    this.m_layerControl.Invalidate();
                }
            }
        }
        #endregion

        #region Property: Change Position Request
        /// <summary>
        /// Aufforderung zum Umstellen (default = false)
        /// Umstellaufforderung
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.DefaultValue(false)]
        [Category("ESTWDesigner")]
        [Description("Aufforderung zum Umstellen (default = false)")]
        [DisplayName("Umstellaufforderung")]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        public bool ChangePositionRequest
        {
            get { return this.m_bChangePositionRequest; }
            // Also sets m_bVerschlussBlinking, so the next track paint subscribes to the blink
            // event and the Verschluss line starts flashing. Clearing it lets the subscription go
            // at that paint unless the symbol itself still blinks.
            set
            {
                if (this.m_bChangePositionRequest != value)
                {
                    this.m_bChangePositionRequest = value;
                    // Only this control is invalidated; the blink subscription changes when
                    // OnPaint_Tracks runs.
                    this.m_bVerschlussBlinking = value;
                    this.Invalidate();
                }
            }
        }
        #endregion

        #region Property: OccupyStatus
        /// <summary>
        /// default = false, Weiche durch Zug/Lok besetzt
        /// Besetzt
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.DefaultValue(false)]
        [Category("ESTWDesigner")]
        [Description("Weiche durch Zug/Lok besetzt (default = false)")]
        [DisplayName("Besetzt")]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        public bool OccupyStatus
        {
            get
            {
                return this.m_bOccupyStatus;
            }
            // Occupancy turns the tip, the set leg, the Verschluss line and the indicators red,
            // and the runs follow through the layer control, so both are invalidated.
            set
            {
                if (this.m_bOccupyStatus != value)
                {
                    this.m_bOccupyStatus = value;

                    this.Invalidate();
                    this.m_layerControl.Invalidate();
                }
            }
        }
        #endregion

        #region Property TextColor setzt Wert im base !!
        /// <summary>
        /// TextColor Default = EstwColor.Yellow (SignalText)
        /// </summary>
        [ESTWBrowsable(false)]
        public new EstwColor TextColor
        {
            // Hides the base TextColor only to keep it out of the ESTW property list; both
            // accessors go straight to the base. The label is colored by GetTextColor, not by this
            // property.
            get
            {
                return base.TextColor;
            }
            set
            {
                base.TextColor = value;
            }
        }

        #endregion
        #region Property: ShowHitAreas
        /// <summary>
        /// false = Default, Maustreffer Flächen anzeigen
        /// Maustreffer Flächen ein/aus
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.DefaultValue(false)]
        [Category("ESTWDesigner")]
        [Description("Maustreffer Flächen anzeigen (default = false)")]
        [DisplayName("Maustreffer Flächen ein/aus")]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        public bool ShowHitAreas
        {
            get
            {
                return this.m_bShowHitAreas;
            }
            // Debug switch for the hit-area overlays in OnPaint_Texts; only this control repaints.
            set
            {
                if (this.m_bShowHitAreas != value)
                {
                    this.m_bShowHitAreas = value;
                    this.Invalidate();
                }
            }
        }
        #endregion

        #region Property: ShowWeichenlaufkette
        /// <summary>
        /// false = Default = Weichenlaufkette 
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.DefaultValue(false)]
        [Category("ESTWDesigner")]
        [Description("Weichenlaufkette Ausleuchtung anzeigen (default = false)")]
        [DisplayName("Weichenlaufkette ein/aus")]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        public bool ShowWeichenlaufkette
        {
            get
            {
                return this.m_bShowWeichenlaufkette;
            }
            // Drives the yellow three-leg frame in OnPaint_OverlayBorders and is also copied into
            // the runs, hence both invalidations.
            set
            {
                if (this.m_bShowWeichenlaufkette != value)
                {
                    this.m_bShowWeichenlaufkette = value;

                    this.Invalidate();
                    this.m_layerControl.Invalidate();
                }
            }
        }
        #endregion

        #region Property: Schaltposition
        /// <summary>
        /// Rechtslage = default,
        /// Farbrahmensymbol ändern
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.DefaultValue(Weichenlage.Rechtslage)]
        [Category("ESTWDesigner")]
        [Description("Farbrahmensymbol ändern (default = Rechtslage)")]
        [DisplayName("Farbrahmen Weichenlage")]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        public Weichenlage OverlaySwitchposition
        {
            get { return this.m_OverlaySwitchposition; }
            // Any enum value is stored. For undef, PaintOutline draws no single-leg frame because
            // none of its branches matches.
            set
            {
                if (this.m_OverlaySwitchposition != value)
                {
                    this.m_OverlaySwitchposition = value;
                    this.Invalidate();
                    this.m_layerControl.Invalidate();
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.DefaultValue(Weichenlage.Rechtslage)]
        [Category("ESTWDesigner")]
        [Description("Weichenlage ändern (default = Rechtslage)")]
        [DisplayName("Weichenlage")]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        public Weichenlage Switchposition
        {
            get
            {
                return this.m_Weichenlage;
            }
            // Blinking is decided on every assignment, even when the value is unchanged. A
            // position of undef or an unmonitored switch sets it blinking; any other state
            // stops it. The blink phase is reset to "on" in both cases.
            set
            {
                if (value == Weichenlage.undef || this.Weichenueberwachung == false)
                {
                    this.m_bSymbolBlinking = true;
                    this.m_bBlinkState = true;
                }
                else
                {
                    this.m_bSymbolBlinking = false;
                    this.m_bBlinkState = true;
                }

                // When the value is unchanged, only the blink flag and phase above are refreshed
                // and nothing is invalidated, so they take effect at the next paint.
                if (this.m_Weichenlage != value)
                {
                    // Only Linkslage, Mittellage, Rechtslage and undef are stored. Any other enum value
                    // is dropped, but the control is still redrawn.
                    if (value == Weichenlage.Linkslage || value == Weichenlage.Mittellage || value == Weichenlage.Rechtslage || value == Weichenlage.undef)
                    {
                        this.m_Weichenlage = value;
                    }

                    this.Invalidate();
                    this.m_layerControl.Invalidate();
                }
            }
        }
        #endregion

        #region Property: ShowSelectState

        /// <summary>
        /// false = Default , Selektion ändern 
        /// Selektion
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.DefaultValue(false)]
        [Category("ESTWDesigner")]
        [Description("Selektion ändern (Default = false)")]
        [DisplayName("Selektion")]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        public override bool ShowSelectState
        {
            get
            {
                return base.ShowSelectState;
            }
            // Runs on every assignment, changed or not. It copies the selection into each
            // PaintObject, updates the base and invalidates the layer control. MouseDown, the menu
            // click and the menu close handler all assign it.
            set
            {
                if (this.m_PaintObjectWeichenVorSchenkelLinks != null)
                {
                    this.m_PaintObjectWeichenVorSchenkelLinks.Selection = value;
                }
                if (this.m_PaintObjectWeichenVorSchenkelRechts != null)
                {
                    this.m_PaintObjectWeichenVorSchenkelRechts.Selection = value;
                }
                if (this.m_PaintObjectWeichenVorMittellage != null)
                {
                    this.m_PaintObjectWeichenVorMittellage.Selection = value;
                }
                if (this.m_PaintObjectWeichenVorspitze != null)
                {
                    this.m_PaintObjectWeichenVorspitze.Selection = value;
                }

                // The base is updated after the PaintObjects, so by the time the base reacts, the
                // runs already carry the new selection.
                base.ShowSelectState = value;
                this.m_layerControl.Invalidate();
            }
        }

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
            get
            {
                return base.OverlayColor;
            }

            // The override exists only to attach the color converter and editor for the designer;
            // the value is handled entirely by the base.
            set
            {
                base.OverlayColor = value;
            }
        }
        /// <summary>
        /// false = Default = ESTW Overlay Rechteck-Rahmen anzeigen
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.DefaultValue(false)]
        [Category("ESTWDesigner")]
        [Description("ESTW Overlay Rechteck-Rahmen anzeigen(Default = false)")]
        [DisplayName("Farbrahmen einschalten")]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        public override bool ShowOverlay
        {
            get
            {
                return base.ShowOverlay;
            }
            // Invalidates the layer control on every assignment, because the overlay also
            // continues onto the runs.
            set
            {
                base.ShowOverlay = value;
                this.m_layerControl.Invalidate();
            }
        }

        #endregion
        #region Property: UsedByCompleteRailway
        /// <summary>
        /// false = Default = Weicheposition Verwendung CompleteRailway (gelb) ja nein
        /// Verwendung in Fahrstrasse (gelb)
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.DefaultValue(false)]
        [Category("ESTWDesigner")]
        [Description("Weiche in Zugstraße verwendet (default = false)")]
        [DisplayName("Verwendung Zugstraße")]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        public bool UsedByCompleteRailway
        {
            get
            {
                return this.m_bUsedByCompleteRailway;
            }

            // Route use changes colors and widths on both the symbol and the runs, so both
            // controls are invalidated.
            set
            {
                if (this.m_bUsedByCompleteRailway != value)
                {
                    this.m_bUsedByCompleteRailway = value;

                    this.Invalidate();
                    this.m_layerControl.Invalidate();
                }
            }
        }
        #endregion

        #region Property: UsedByArrangeRailway
        /// <summary>
        /// false = Default = Weicheposition Verwendung ArrangeRailway (grün) ja nein
        /// Verwendung in Rangierstrasse (grün)
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.DefaultValue(false)]
        [Category("ESTWDesigner")]
        [Description("Weiche in Rangierstraße verwendet (default = false)")]
        [DisplayName("Verwendung Rangierstraße")]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        public bool UsedByArrangeRailway
        {
            get
            {
                return this.m_bUsedByArrangeRailway;
            }

            // Same as the train route flag, but yielding the ArrangeRailway color wherever the
            // train route does not take precedence.
            set
            {
                if (this.m_bUsedByArrangeRailway != value)
                {
                    this.m_bUsedByArrangeRailway = value;

                    this.Invalidate();
                    this.m_layerControl.Invalidate();
                }
            }
        }
        #endregion
        #region Property: Verschluss
        /// <summary>
        /// default = false, Weiche durch Fahrstraße verschlossen
        /// Verschluss
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.DefaultValue(false)]
        [Category("ESTWDesigner")]
        [Description("Weiche durch Fahrstraße verschlossen (default = false)")]
        [DisplayName("Verschluss")]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        public bool Verschluss
        {
            get
            {
                return this.m_bVerschluss;
            }

            // Affects only the Verschluss line color, and only together with a route flag.
            set
            {
                if (this.m_bVerschluss != value)
                {
                    this.m_bVerschluss = value;

                    this.Invalidate();
                }
            }
        }
        #endregion
        #region Property: DeliversFlankprotection
        /// <summary>
        /// default = false, Weiche bietet anderen Fahrstraßen Flankenschutz
        /// Flankenschutz bieten
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.DefaultValue(false)]
        [Category("ESTWDesigner")]
        [Description("Weiche bietet anderen Fahrstraßen Flankenschutz (default = false)")]
        [DisplayName("Flankenschutz bieten")]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        public bool DeliversFlankprotection
        {
            get
            {
                return this.m_bDeliversFlankprotection;
            }

            // Colors the Verschluss line on its own, so only this control repaints.
            set
            {
                if (this.m_bDeliversFlankprotection != value)
                {
                    this.m_bDeliversFlankprotection = value;

                    this.Invalidate();
                }
            }
        }
        #endregion
        #region Property: TakesFlankprotection
        /// <summary>
        /// default = false Weiche besitzt Flankenschutz
        /// Flankenschutz Besitz
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.DefaultValue(false)]
        [Category("ESTWDesigner")]
        [Description("Weiche besitzt Flankenschutz (default = false)")]
        [DisplayName("Flankenschutz Besitz")]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        public bool TakesFlankprotection
        {
            get
            {
                return this.m_bTakesFlankprotection;
            }

            // Changes only the label color, ahead of ChangePositionProtection.
            set
            {
                if (this.m_bTakesFlankprotection != value)
                {
                    this.m_bTakesFlankprotection = value;
                    this.Invalidate();
                }
            }
        }
        #endregion

        #region Property: Weichenüberwachung
        /// <summary>
        /// default = true- Weiche in überwachter Endpositon
        /// Weichenüberwachung
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.DefaultValue(true)]
        [Category("ESTWDesigner")]
        [Description("Weiche in überwachter Endposition (default = true)")]
        [DisplayName("Weichenüberwachung")]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        public bool Weichenueberwachung
        {
            get
            {
                return this.m_bWeichenueberwachung;
            }
            // This is the mirror of the rule in the Switchposition setter. The state blinks if the
            // position is undef or monitoring is off, so both setters must keep the same
            // condition.
            set
            {
                if (this.Switchposition == Weichenlage.undef || value == false)
                {
                    this.m_bSymbolBlinking = true;
                    this.m_bBlinkState = true;
                }
                else
                {
                    this.m_bSymbolBlinking = false;
                    this.m_bBlinkState = true;
                }

                // The blink flag and phase are updated above on every assignment, but the value is
                // stored and repainted only on change. The DataProvider setter's self-assignment
                // relies on this to recompute blinking without a repaint.
                if (this.m_bWeichenueberwachung != value)
                {
                    this.m_bWeichenueberwachung = value;

                    this.Invalidate();
                }
            }
        }
        #endregion
        #region Property: Mountdirection
        /// <summary>
        /// default = Mount_1nach2 , Weicheneinbaulage ändern
        /// Weicheneinbaulage
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.DefaultValue(MountDirection.Mount_1nach2)]
        [Category("ESTWDesigner")]
        [Description("Weicheneinbaulage ändern (default = Mount_1nach2)")]
        [DisplayName("Weicheneinbaulage")]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        public MountDirection Mountdirection
        {
            get
            {
                return this.m_Mountdirection;
            }
            // Values other than the two mountings are not stored, yet the text hit area is still
            // cleared and the control repainted. The cached track rectangle needs no reset because
            // it covers the same ±30 square for both mountings.
            set
            {
                if (this.m_Mountdirection != value)
                {
                    if (value == MountDirection.Mount_1nach2 || value == MountDirection.Mount_2nach1)
                    {
                        this.m_Mountdirection = value;
                    }

                    // Emptying the hit area makes OnPaint_Texts recompute the label box at its
                    // mirrored place on the next paint.
                    this.m_textHitOffsetPoint = Point.Empty;
                    this.m_textHitSize = System.Drawing.Size.Empty;

                    this.Invalidate();
                }
            }
        }
        #endregion

        #endregion

        #region Events
        /// <summary>
        /// Converts the click into local symbol coordinates by inverting the paint transform, then
        /// tests the label hit area first and the overlay box second. A right-click selects the
        /// switch with a hatched fill and opens the context menu at the click; a left-click appends
        /// the provider's command string to StateProvider.InputLine. Clicks outside both areas do
        /// nothing.
        /// </summary>
        private void Dreiwegeweiche_MouseDown(object sender, MouseEventArgs e)
        {
            MouseButtons mb = e.Button;

            // Both rectangles are local: the label box recorded by OnPaint_Texts and the fixed
            // overlay box from (-27, -28), 55 wide and 56 high.
            Rectangle rect = new Rectangle(this.TextHitOffsetPoint, this.TextHitSize);
            Rectangle rect2 = new Rectangle(this.m_overlayOffsetPoint, this.m_overlaySize);
            System.Drawing.Point[] points = new System.Drawing.Point[1];

            using (Graphics g = this.CreateGraphics())
            {
                g.ResetTransform();
                g.TranslateTransform(this.RotationFixPoint.X + Location.X, this.RotationFixPoint.Y + Location.Y);
                g.RotateTransform(this.RotationAngle);
                g.ScaleTransform(this.ScaleFactor, this.ScaleFactor);

                points[0] = e.Location;
                // Converting from Device to World undoes the translate, rotate and scale, and
                // integer points are rounded. Example: angle 0, scale 1, RotationFixPoint (30, 30)
                // and Location (200, 100) map a click at (230, 130) to (0, 0), the symbol center.
                g.TransformPoints(
                        CoordinateSpace.World,
                        CoordinateSpace.Device,
                        points
                    );
            }

            // Without a three-way provider and a state provider there is no command to send, so
            // the click is ignored.
            if (!(this.DataProvider as IDreiwegeWeichenDataprovider != null && StateProvider != null))
                return;

            if (rect.Contains(points[0]))
            {
                if (mb == System.Windows.Forms.MouseButtons.Right)
                {
                    // The hatch is set before ShowSelectState, so the PaintObjects already carry
                    // the brush when the selection turns on. The selection is cleared again by the
                    // menu click or close handler.
                    this.SelectStateBrush = SelectStateBrushType.Hatch;
                    this.ShowSelectState = true;
                    ShowContextMenue(e.Location);
                }
                else if (mb == System.Windows.Forms.MouseButtons.Left)
                {
                    // Appends rather than replaces, so a code typed earlier, for example "WL,", is
                    // completed with this switch's command.
                    this.StateProvider.InputLine += this.DataProvider.EstwStellbefehl + this.DataProvider.Stellbefehl;
                }

            }
                        // Rectangle Overlayrechteck suchen
            else if (rect2.Contains(points[0]))
            {
                if (mb == System.Windows.Forms.MouseButtons.Right)
                {
                    this.SelectStateBrush = SelectStateBrushType.Hatch;
                    this.ShowSelectState = true;
                    ShowContextMenue(e.Location);
                }
                else if (mb == System.Windows.Forms.MouseButtons.Left)
                {
                    this.StateProvider.InputLine += this.DataProvider.EstwStellbefehl + this.DataProvider.Stellbefehl;
                }
            }
        }

        /// <summary>
        /// Rebuilds the context menu from scratch, shows it at pt on the layer control, and marks
        /// StateProvider.ContextMenuVisible until it closes. The first entry, the provider's own
        /// command, is always present. Every other group needs SkipFirstThreeCommands to be false
        /// and an empty input line; AZG and GLB/GLF additionally need provider flags and at least
        /// one GFM section.
        /// </summary>
        public void ShowContextMenue(Point pt)
        {
            if (this.DataProvider as IDreiwegeWeichenDataprovider != null && StateProvider != null)
            {
                IDreiwegeWeichenDataprovider ddp = this.DataProvider as IDreiwegeWeichenDataprovider;
                // Clearing drops the items from the previous call, so each right-click lists only
                // what the current state allows.
                this.m_menu.Items.Clear();
                // The Closed handler clears ContextMenuVisible and the selection when the menu
                // goes away.
                this.m_menu.Closed += new ToolStripDropDownClosedEventHandler(this.OnContextmenueClosed);

                ToolStripItem item;
                // The first item's text is the provider's command string itself, and
                // OnContextmenueClick recognizes it by that text.
                item = this.m_menu.Items.Add(ddp.EstwStellbefehl + ddp.Stellbefehl, null, new System.EventHandler(this.OnContextmenueClick));
                item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                item.BackColor = Color.DarkGray;
                item.ToolTipText = "Stellbefehl";

                // With T as the current menu type, this is true when T is not None and, for both
                // train and shunting routes, either the endpoint bit is set or the startpoint bit
                // is missing. Example: T holding only CompleteRailwayStartpoint makes the train
                // clause false, so the full menu appears. T holding only CompleteRailwayEndpoint
                // makes both clauses true and leaves just the first entry. None always gives
                // false.
                bool SkipFirstThreeCommands = ((this.StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayEndpoint) != 0
                    || (this.StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayStartpoint) != ContextMenuTypes.CompleteRailwayStartpoint)
                    && ((this.StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayEndpoint) != 0
                    || (this.StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayStartpoint) != ContextMenuTypes.ArrangeRailwayStartpoint)
                    && this.StateProvider.GetCurrentContextMenuType() != ContextMenuTypes.None;

                // The four position commands; OnContextmenueClick turns each into its code, a
                // comma and the provider command.
                if ((SkipFirstThreeCommands == false) && String.IsNullOrEmpty(this.StateProvider.InputLine))
                {
                    item = this.m_menu.Items.Add("WU", null, new System.EventHandler(this.OnContextmenueClick));
                    item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    item.BackColor = Color.LightGray;
                    item.ToolTipText = "Weiche umstellen (Rechts --> Mitte --> Links --> Rechts ...)";

                    item = this.m_menu.Items.Add("WL", null, new System.EventHandler(this.OnContextmenueClick));
                    item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    item.BackColor = Color.LightGray;
                    item.ToolTipText = "Weiche nach Linksslage umstellen";

                    item = this.m_menu.Items.Add("WM", null, new System.EventHandler(this.OnContextmenueClick));
                    item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    item.BackColor = Color.LightGray;
                    item.ToolTipText = "Weiche nach Mittellage umstellen";

                    item = this.m_menu.Items.Add("WR", null, new System.EventHandler(this.OnContextmenueClick));
                    item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    item.BackColor = Color.LightGray;
                    item.ToolTipText = "Weiche nach Rechtslage umstellen";
                }

                if (SkipFirstThreeCommands == false && String.IsNullOrEmpty(this.StateProvider.InputLine))
                {
                    // Items.Add with only a text creates a ToolStripMenuItem without a click
                    // handler, so the cast holds and the header itself sends nothing; only its
                    // sub-items do.
                    ToolStripMenuItem hItem = (ToolStripMenuItem)this.m_menu.Items.Add("FPÜ");
                    hItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    hItem.BackColor = Color.LightGray;
                    hItem.ToolTipText = "Fahrstraßenprüfung- und Überwachung";

                    item = hItem.DropDownItems.Add("GHU", null, new EventHandler(this.OnContextmenueClick));
                    item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    item.BackColor = Color.LightGray;
                    item.ToolTipText = "gestörte Gleisfreimeldung hilfsweise umgehen";

                    item = hItem.DropDownItems.Add("THU", null, new EventHandler(this.OnContextmenueClick));
                    item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    item.BackColor = Color.LightGray;
                    item.ToolTipText = "gestörte technische Einrichtung im Fahrweg hilfsweise umgehen";

                    item = hItem.DropDownItems.Add("FHU", null, new EventHandler(this.OnContextmenueClick));
                    item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    item.BackColor = Color.LightGray;
                    item.ToolTipText = "gestörte Flankenschutz Einrichtung hilfsweise umgehen";
                }

                if (SkipFirstThreeCommands == false && String.IsNullOrEmpty(this.StateProvider.InputLine))
                {
                    ToolStripMenuItem hItem = (ToolStripMenuItem)this.m_menu.Items.Add("Merker");
                    hItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    hItem.BackColor = Color.LightGray;
                    hItem.ToolTipText = "Merker Untermenü";

                    item = hItem.DropDownItems.Add("MA", null, new EventHandler(this.OnContextmenueClick));
                    item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    item.BackColor = Color.LightGray;
                    item.ToolTipText = "Merkhinweise in der VQ-Zeile anzeigen";

                    ToolStripMenuItem merkerItem = (ToolStripMenuItem)hItem.DropDownItems.Add("ME");
                    merkerItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    merkerItem.BackColor = Color.LightGray;
                    merkerItem.ToolTipText = "Merkhinweis eingeben";

                    // IsStrecke selects the longer list of Merker codes. The ME entries carry the
                    // Tag "ME,", which the click handler puts in front; for example, KL becomes
                    // "ME,KL," followed by the provider command.
                    if (ddp.IsStrecke == true)
                    {
                        item = merkerItem.DropDownItems.Add("RP", null, new EventHandler(this.OnContextmenueClick));
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item.BackColor = Color.LightGray;
                        item.ToolTipText = "Räumungsprüfung";
                        item.Tag = "ME,";

                        item = merkerItem.DropDownItems.Add("KL", null, new EventHandler(this.OnContextmenueClick));
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item.BackColor = Color.LightGray;
                        item.ToolTipText = "Kleinwagen";
                        item.Tag = "ME,";

                        item = merkerItem.DropDownItems.Add("X", null, new EventHandler(this.OnContextmenueClick));
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item.BackColor = Color.LightGray;
                        item.ToolTipText = "gesperrt";
                        item.Tag = "ME,";

                        item = merkerItem.DropDownItems.Add("LF", null, new EventHandler(this.OnContextmenueClick));
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item.BackColor = Color.LightGray;
                        item.ToolTipText = "Linksfahren auf dem Gegengleis";
                        item.Tag = "ME,";

                        item = merkerItem.DropDownItems.Add("NLF", null, new EventHandler(this.OnContextmenueClick));
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item.BackColor = Color.LightGray;
                        item.ToolTipText = "Nicht links auf dem Gegengleis fahren";
                        item.Tag = "ME,";

                        item = merkerItem.DropDownItems.Add("BGL", null, new EventHandler(this.OnContextmenueClick));
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item.BackColor = Color.LightGray;
                        item.ToolTipText = "Baugleis";
                        item.Tag = "ME,";

                        item = merkerItem.DropDownItems.Add("BUE", null, new EventHandler(this.OnContextmenueClick));
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item.BackColor = Color.LightGray;
                        item.ToolTipText = "Bahnübergang";
                        item.Tag = "ME,";

                        item = merkerItem.DropDownItems.Add("ARB", null, new EventHandler(this.OnContextmenueClick));
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item.BackColor = Color.LightGray;
                        item.ToolTipText = "Arbeitsstelle";
                        item.Tag = "ME,";

                        item = merkerItem.DropDownItems.Add("LUE", null, new EventHandler(this.OnContextmenueClick));
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item.BackColor = Color.LightGray;
                        item.ToolTipText = "Lademaßüberschreitung";
                        item.Tag = "ME,";

                        item = merkerItem.DropDownItems.Add("*", null, new EventHandler(this.OnContextmenueClick));
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item.BackColor = Color.LightGray;
                        item.ToolTipText = "Merktext";
                        item.Tag = "ME,";

                        item = merkerItem.DropDownItems.Add("OB", null, new EventHandler(this.OnContextmenueClick));
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item.BackColor = Color.LightGray;
                        item.ToolTipText = "Oberleitung abgeschaltet";
                        item.Tag = "ME,";

                        item = merkerItem.DropDownItems.Add("!", null, new EventHandler(this.OnContextmenueClick));
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item.BackColor = Color.LightGray;
                        item.ToolTipText = "Betriebliche Bedingung";
                        item.Tag = "ME,";

                        item = merkerItem.DropDownItems.Add("BEF", null, new EventHandler(this.OnContextmenueClick));
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item.BackColor = Color.LightGray;
                        item.ToolTipText = "Befehl erforderlich";
                        item.Tag = "ME,";
                    }
                    else
                    {
                        item = merkerItem.DropDownItems.Add("AP", null, new EventHandler(this.OnContextmenueClick));
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item.BackColor = Color.LightGray;
                        item.ToolTipText = "Abschnittsprüfung";
                        item.Tag = "ME,";

                        item = merkerItem.DropDownItems.Add("KL", null, new EventHandler(this.OnContextmenueClick));
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item.BackColor = Color.LightGray;
                        item.ToolTipText = "Kleinwagen";
                        item.Tag = "ME,";

                        item = merkerItem.DropDownItems.Add("X", null, new EventHandler(this.OnContextmenueClick));
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item.BackColor = Color.LightGray;
                        item.ToolTipText = "gesperrt";
                        item.Tag = "ME,";

                        item = merkerItem.DropDownItems.Add("BGL", null, new EventHandler(this.OnContextmenueClick));
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item.BackColor = Color.LightGray;
                        item.ToolTipText = "Baugleis";
                        item.Tag = "ME,";

                        item = merkerItem.DropDownItems.Add("BUE", null, new EventHandler(this.OnContextmenueClick));
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item.BackColor = Color.LightGray;
                        item.ToolTipText = "Bahnübergang";
                        item.Tag = "ME,";

                        item = merkerItem.DropDownItems.Add("ARB", null, new EventHandler(this.OnContextmenueClick));
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item.BackColor = Color.LightGray;
                        item.ToolTipText = "Arbeitsstelle";
                        item.Tag = "ME,";

                        item = merkerItem.DropDownItems.Add("*", null, new EventHandler(this.OnContextmenueClick));
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item.BackColor = Color.LightGray;
                        item.ToolTipText = "Merktext";
                        item.Tag = "ME,";

                        item = merkerItem.DropDownItems.Add("OB", null, new EventHandler(this.OnContextmenueClick));
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item.BackColor = Color.LightGray;
                        item.ToolTipText = "Oberleitung abgeschaltet";
                        item.Tag = "ME,";

                        item = merkerItem.DropDownItems.Add("!", null, new EventHandler(this.OnContextmenueClick));
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item.BackColor = Color.LightGray;
                        item.ToolTipText = "Betriebliche Bedingung";
                        item.Tag = "ME,";

                        item = merkerItem.DropDownItems.Add("BEF", null, new EventHandler(this.OnContextmenueClick));
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item.BackColor = Color.LightGray;
                        item.ToolTipText = "Befehl erforderlich";
                        item.Tag = "ME,";
                    }

                    // ML mirrors ME with the Tag "ML,", using the same two code lists chosen by
                    // IsStrecke.
                    ToolStripMenuItem subMerkerItem = (ToolStripMenuItem)hItem.DropDownItems.Add("ML");
                    subMerkerItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    subMerkerItem.BackColor = Color.LightGray;
                    subMerkerItem.ToolTipText = "Merkhinweis löschen";

                    if (ddp.IsStrecke == true)
                    {
                        item = subMerkerItem.DropDownItems.Add("RP", null, new EventHandler(this.OnContextmenueClick));
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item.BackColor = Color.LightGray;
                        item.ToolTipText = "Räumungsprüfung";
                        item.Tag = "ML,";

                        item = subMerkerItem.DropDownItems.Add("KL", null, new EventHandler(this.OnContextmenueClick));
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item.BackColor = Color.LightGray;
                        item.ToolTipText = "Kleinwagen";
                        item.Tag = "ML,";

                        item = subMerkerItem.DropDownItems.Add("X", null, new EventHandler(this.OnContextmenueClick));
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item.BackColor = Color.LightGray;
                        item.ToolTipText = "gesperrt";
                        item.Tag = "ML,";

                        item = subMerkerItem.DropDownItems.Add("LF", null, new EventHandler(this.OnContextmenueClick));
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item.BackColor = Color.LightGray;
                        item.ToolTipText = "Linksfahren auf dem Gegengleis";
                        item.Tag = "ML,";

                        item = subMerkerItem.DropDownItems.Add("NLF", null, new EventHandler(this.OnContextmenueClick));
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item.BackColor = Color.LightGray;
                        item.ToolTipText = "Nicht links auf dem Gegengleis fahren";
                        item.Tag = "ML,";

                        item = subMerkerItem.DropDownItems.Add("BGL", null, new EventHandler(this.OnContextmenueClick));
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item.BackColor = Color.LightGray;
                        item.ToolTipText = "Baugleis";
                        item.Tag = "ML,";

                        item = subMerkerItem.DropDownItems.Add("BUE", null, new EventHandler(this.OnContextmenueClick));
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item.BackColor = Color.LightGray;
                        item.ToolTipText = "Bahnübergang";
                        item.Tag = "ML,";

                        item = subMerkerItem.DropDownItems.Add("ARB", null, new EventHandler(this.OnContextmenueClick));
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item.BackColor = Color.LightGray;
                        item.ToolTipText = "Arbeitsstelle";
                        item.Tag = "ML,";

                        item = subMerkerItem.DropDownItems.Add("LUE", null, new EventHandler(this.OnContextmenueClick));
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item.BackColor = Color.LightGray;
                        item.ToolTipText = "Lademaßüberschreitung";
                        item.Tag = "ML,";

                        item = subMerkerItem.DropDownItems.Add("*", null, new EventHandler(this.OnContextmenueClick));
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item.BackColor = Color.LightGray;
                        item.ToolTipText = "Merktext";
                        item.Tag = "ML,";

                        item = subMerkerItem.DropDownItems.Add("OB", null, new EventHandler(this.OnContextmenueClick));
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item.BackColor = Color.LightGray;
                        item.ToolTipText = "Oberleitung abgeschaltet";
                        item.Tag = "ML,";

                        item = subMerkerItem.DropDownItems.Add("!", null, new EventHandler(this.OnContextmenueClick));
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item.BackColor = Color.LightGray;
                        item.ToolTipText = "Betriebliche Bedingung";
                        item.Tag = "ML,";

                        item = subMerkerItem.DropDownItems.Add("BEF", null, new EventHandler(this.OnContextmenueClick));
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item.BackColor = Color.LightGray;
                        item.ToolTipText = "Befehl erforderlich";
                        item.Tag = "ML,";
                    }
                    else
                    {
                        item = subMerkerItem.DropDownItems.Add("AP", null, new EventHandler(this.OnContextmenueClick));
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item.BackColor = Color.LightGray;
                        item.ToolTipText = "Abschnittsprüfung";
                        item.Tag = "ML,";

                        item = subMerkerItem.DropDownItems.Add("KL", null, new EventHandler(this.OnContextmenueClick));
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item.BackColor = Color.LightGray;
                        item.ToolTipText = "Kleinwagen";
                        item.Tag = "ML,";

                        item = subMerkerItem.DropDownItems.Add("X", null, new EventHandler(this.OnContextmenueClick));
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item.BackColor = Color.LightGray;
                        item.ToolTipText = "gesperrt";
                        item.Tag = "ML,";

                        item = subMerkerItem.DropDownItems.Add("BGL", null, new EventHandler(this.OnContextmenueClick));
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item.BackColor = Color.LightGray;
                        item.ToolTipText = "Baugleis";
                        item.Tag = "ML,";

                        item = subMerkerItem.DropDownItems.Add("BUE", null, new EventHandler(this.OnContextmenueClick));
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item.BackColor = Color.LightGray;
                        item.ToolTipText = "Bahnübergang";
                        item.Tag = "ML,";

                        item = subMerkerItem.DropDownItems.Add("ARB", null, new EventHandler(this.OnContextmenueClick));
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item.BackColor = Color.LightGray;
                        item.ToolTipText = "Arbeitsstelle";
                        item.Tag = "ML,";

                        item = subMerkerItem.DropDownItems.Add("*", null, new EventHandler(this.OnContextmenueClick));
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item.BackColor = Color.LightGray;
                        item.ToolTipText = "Merktext";
                        item.Tag = "ML,";

                        item = subMerkerItem.DropDownItems.Add("OB", null, new EventHandler(this.OnContextmenueClick));
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item.BackColor = Color.LightGray;
                        item.ToolTipText = "Oberleitung abgeschaltet";
                        item.Tag = "ML,";

                        item = subMerkerItem.DropDownItems.Add("!", null, new EventHandler(this.OnContextmenueClick));
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item.BackColor = Color.LightGray;
                        item.ToolTipText = "Betriebliche Bedingung";
                        item.Tag = "ML,";

                        item = subMerkerItem.DropDownItems.Add("BEF", null, new EventHandler(this.OnContextmenueClick));
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item.BackColor = Color.LightGray;
                        item.ToolTipText = "Befehl erforderlich";
                        item.Tag = "ML,";
                    }
                }

                // AZG needs the provider's IsAzGfm and at least one of the four GFM flags, besides
                // the usual idle conditions.
                if (
                    (
                        ddp.IsAzGfm == true
                        && (
                            this.SupportGfmWeichenSpitze == true
                            || this.SupportGfmWeichenVorSchenkelLinks == true
                            || this.SupportGfmWeichenVorSchenkelRechts == true
                            || this.SupportGfmWeichenVorMittellage == true
                            )
                    )
                    && SkipFirstThreeCommands == false
                    && String.IsNullOrEmpty(this.StateProvider.InputLine)
                    )
                {
                    item = this.m_menu.Items.Add("AZG", null, new System.EventHandler(this.OnContextmenueClick));
                    item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    item.BackColor = Color.LightGray;
                    item.ToolTipText = "Achszähleinrichtung in Grundstellung bringen (= freimelden)";
                }

                // GLB and GLF appear only for simulation providers with at least one GFM section.
                if (
                    (
                        ddp.IsEstwSimulation == true
                        && (
                            this.SupportGfmWeichenSpitze == true
                            || this.SupportGfmWeichenVorSchenkelLinks == true
                            || this.SupportGfmWeichenVorSchenkelRechts == true
                            || this.SupportGfmWeichenVorMittellage == true
                            )
                    )
                    && SkipFirstThreeCommands == false
                    && String.IsNullOrEmpty(this.StateProvider.InputLine)
                    )
                {
                    item = this.m_menu.Items.Add("GLB", null, new System.EventHandler(this.OnContextmenueClick));
                    item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    item.BackColor = Color.LightGray;
                    item.ToolTipText = "Weiche besetzt melden (nur bei Simulation)";

                    item = this.m_menu.Items.Add("GLF", null, new System.EventHandler(this.OnContextmenueClick));
                    item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    item.BackColor = Color.LightGray;
                    item.ToolTipText = "Weiche frei melden (nur bei Simulation)";
                }

                // Holds the "Andere" submenu, which is created when the group below applies.
                ToolStripMenuItem subMenuItem = null;

                if (SkipFirstThreeCommands == false && String.IsNullOrEmpty(this.StateProvider.InputLine))
                {
                    if (subMenuItem == null)
                    {
                        subMenuItem = (ToolStripMenuItem)this.m_menu.Items.Add("Andere");
                        subMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        subMenuItem.BackColor = Color.LightGray;
                        subMenuItem.ToolTipText = "Andere Befehle";
                    }

                    item = subMenuItem.DropDownItems.Add("WUS", null, new EventHandler(this.OnContextmenueClick));
                    item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    item.BackColor = Color.LightGray;
                    item.ToolTipText = "Weiche gegen Umstellen sperren";

                    item = subMenuItem.DropDownItems.Add("WUE", null, new EventHandler(this.OnContextmenueClick));
                    item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    item.BackColor = Color.LightGray;
                    item.ToolTipText = "Gegen Umstellen gesperrte Weiche entsperren";

                    item = subMenuItem.DropDownItems.Add("WHU", null, new EventHandler(this.OnContextmenueClick));
                    item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    item.BackColor = Color.LightGray;
                    item.ToolTipText = "Weiche hilfsweise umstellen";

                    item = subMenuItem.DropDownItems.Add("AWU", null, new EventHandler(this.OnContextmenueClick));
                    item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    item.BackColor = Color.LightGray;
                    item.ToolTipText = "Weiche mit Auffahrmeldung umstellen";

                    item = subMenuItem.DropDownItems.Add("FAE", null, new EventHandler(this.OnContextmenueClick));
                    item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    item.BackColor = Color.LightGray;
                    item.ToolTipText = "Fahrstraße Einzelelement ohne Festlegung auflösen";

                    item = subMenuItem.DropDownItems.Add("FHAE", null, new EventHandler(this.OnContextmenueClick));
                    item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    item.BackColor = Color.LightGray;
                    item.ToolTipText = "Fahrstraße Einzelelement hilfsauflösen";
                }

                // Shown in layer-control client coordinates; MouseDown passes e.Location unchanged
                // as pt.
                this.m_menu.Show(this.m_layerControl, pt);
                // Reset to false by OnContextmenueClosed.
                this.StateProvider.ContextMenuVisible = true;
            }
        }

        /// <summary>
        /// Eventhandling funktion für Contextenmue Clicks
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void OnContextmenueClick(object sender, EventArgs args)
        {
            // Turns a clicked item into an input line. The provider's own command is appended to
            // whatever is already typed. Every listed code replaces the line with the code, a
            // comma and the provider command, and Merker sub-items use their Tag as prefix. Texts
            // are compared before the Tag, so no Merker code may equal a top-level code. The
            // selection is cleared afterwards.
            IDreiwegeWeichenDataprovider ddp = (IDreiwegeWeichenDataprovider)this.DataProvider;

            // Menu items derive from ToolStripDropDownItem; any other sender is ignored.
            if (sender is ToolStripDropDownItem)
            {
                ToolStripDropDownItem item = (ToolStripDropDownItem)sender;

                // Checked first, so the provider command wins over any code that happens to have
                // the same text.
                if (item.Text == ddp.EstwStellbefehl + ddp.Stellbefehl)
                {
                    this.StateProvider.InputLine += ddp.EstwStellbefehl + ddp.Stellbefehl;
                }
                else if (item.Text == "WU")
                {
                    this.StateProvider.InputLine = "WU," + ddp.EstwStellbefehl + ddp.Stellbefehl;
                }
                else if (item.Text == "WL")
                {
                    this.StateProvider.InputLine = "WL," + ddp.EstwStellbefehl + ddp.Stellbefehl;
                }
                else if (item.Text == "WR")
                {
                    this.StateProvider.InputLine = "WR," + ddp.EstwStellbefehl + ddp.Stellbefehl;
                }
                else if (item.Text == "WM")
                {
                    this.StateProvider.InputLine = "WM," + ddp.EstwStellbefehl + ddp.Stellbefehl;
                }
                else if (item.Text == "GHU")
                {
                    this.StateProvider.InputLine = "GHU," + ddp.EstwStellbefehl + ddp.Stellbefehl;
                }
                else if (item.Text == "THU")
                {
                    this.StateProvider.InputLine = "THU," + ddp.EstwStellbefehl + ddp.Stellbefehl;
                }
                else if (item.Text == "FHU")
                {
                    this.StateProvider.InputLine = "FHU," + ddp.EstwStellbefehl + ddp.Stellbefehl;
                }
                else if (item.Text == "WUS")
                {
                    this.StateProvider.InputLine = "WUS," + ddp.EstwStellbefehl + ddp.Stellbefehl;
                }
                else if (item.Text == "WUE")
                {
                    this.StateProvider.InputLine = "WUE," + ddp.EstwStellbefehl + ddp.Stellbefehl;
                }
                else if (item.Text == "WHU")
                {
                    this.StateProvider.InputLine = "WHU," + ddp.EstwStellbefehl + ddp.Stellbefehl;
                }
                else if (item.Text == "AWU")
                {
                    this.StateProvider.InputLine = "AWU," + ddp.EstwStellbefehl + ddp.Stellbefehl;
                }
                else if (item.Text == "FAE")
                {
                    this.StateProvider.InputLine = "FAE," + ddp.EstwStellbefehl + ddp.Stellbefehl;
                }
                else if (item.Text == "FHAE")
                {
                    this.StateProvider.InputLine = "FHAE," + ddp.EstwStellbefehl + ddp.Stellbefehl;
                }
                else if (item.Text == "MA")
                {
                    this.StateProvider.InputLine = "MA," + ddp.EstwStellbefehl + ddp.Stellbefehl;
                }
                else if (item.Text == "AZG")
                {
                    this.StateProvider.InputLine = "AZG," + ddp.EstwStellbefehl + ddp.Stellbefehl;
                }
                else if (item.Text == "GLB")
                {
                    this.StateProvider.InputLine = "GLB," + ddp.EstwStellbefehl + ddp.Stellbefehl;
                }
                else if (item.Text == "GLF")
                {
                    this.StateProvider.InputLine = "GLF," + ddp.EstwStellbefehl + ddp.Stellbefehl;
                }
                else if (item.Tag != null)
                {
                    // Example: KL from the ME submenu gives "ME," + "KL" + "," + the provider
                    // command.
                    this.StateProvider.InputLine = (string)item.Tag + item.Text + "," + ddp.EstwStellbefehl + ddp.Stellbefehl;
                }

                // Clearing the selection also clears it on the PaintObjects through the
                // ShowSelectState setter.
                this.ShowSelectState = false;
            }
        }

        #endregion
        #region IEventsProcessor

        /// <summary>
        /// Runs whenever the menu closes, including after an item click.
        /// </summary>
        private void OnContextmenueClosed(object sender, ToolStripDropDownClosedEventArgs args)
        {
            this.StateProvider.ContextMenuVisible = false;
            this.ShowSelectState = false;
        }
        #endregion
        #region IDisposable

        /// <summary>
        /// Disposes the base first, then drops the PaintObject references and detaches the static
        /// blink handler. Without the detach, the static event would keep invalidating a disposed
        /// control. The m_bDisposed check skips all of this once that flag is set.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!this.m_bDisposed)
            {
                base.Dispose(disposing);
                if (disposing)
                {
                    // Only the references are dropped here; the layer control's own list is left
                    // as it is.
                    this.m_PaintObjectWeichenVorspitze = null;
                    this.m_PaintObjectWeichenVorSchenkelLinks = null;
                    this.m_PaintObjectWeichenVorSchenkelRechts = null;
                    this.m_PaintObjectWeichenVorMittellage = null;

                    // Same detach as in OnPaint_Tracks, so the handler is removed even if no paint
                    // runs again.
                    if (this.m_BlinkEventHandler != null)
                    {
                        UiBase.EventBlink -= this.m_BlinkEventHandler;
                        this.m_BlinkEventHandler = null;
                    }
                }

            }
        }

        /// <summary>
        /// Hides the base Dispose so callers using this type run the override with disposing true
        /// and suppress finalization.
        /// </summary>
        public new void Dispose()
        {
            if (!m_bDisposed)
            {
                this.Dispose(true);
                GC.SuppressFinalize(this);
            }
        }
        #endregion

        /// <summary>
        /// Designer-style setup that only wires MouseDown, between SuspendLayout and ResumeLayout.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Dreiwegeweiche
            // 
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Dreiwegeweiche_MouseDown);
            this.ResumeLayout(false);
        }
    }
}
