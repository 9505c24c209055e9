/*
 * Paints a crossing-switch group: the paint handler builds one or two label names from Text, sizes
 * and places their rectangles by name length and mount direction, stores the transformed corners,
 * and then calls PaintText to draw the labels. The name, rectangle and corner fields are shared
 * state that the handler must fill before PaintText reads them, and PaintText overwrites the
 * rectangles' X values afterwards. The handler also subscribes to the static blink event while any
 * blink flag is set and unsubscribes when none is set; the blink handler stores the phase and
 * invalidates, which leads to the next paint. The remaining helpers pick colors for the four
 * strands from occupancy, route use and illumination, and for the labels from flank protection and
 * change-position protection. GetRotatedPoint maps a local point through a translate, rotate and
 * scale around RotationFixPoint.
 */
using ESTW.ClientServerInterfaces.ESTWStellwerk;
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ESTW
{
    public sealed partial class KreuzungsgruppeBerue : UiBase
    {
        /// <summary>
        /// Paint entry point: computes names, label rectangles and anchor corners, sets defaults
        /// for the arrange-railway hit area, draws the text, keeps the blink subscription in step
        /// with the blink flags, and can overlay hit areas.
        /// </summary>
        void Kreuzungsgruppe_EventPaintObject(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // The outline is drawn first, so the labels painted later lie on top of it.
            if (ShowWeichenlaufkette)
            {
                PaintOutline(e.Graphics, EstwColor.YellowColor, true, 1f);
            }
            // Example with Text "W12": a DKW with two drives gets "W12AB" and "W12CD", another
            // type with two drives gets "W12A" and "W12B", and any other DriveCount uses "W12" on
            // both sides.
            if (this.DriveCount == 2)
            {
                if (this.CrossingSwitchtype == KreuzungsweichenTyp.DKW)
                {
                    this.m_strSignalNameAB = this.Text + "AB";
                    this.m_strSignalNameCD = this.Text + "CD";
                }
                else
                {
                    this.m_strSignalNameAB = this.Text + "A";
                    this.m_strSignalNameCD = this.Text + "B";
                }
            }
            else
            {
                this.m_strSignalNameAB = this.Text;
                this.m_strSignalNameCD = this.Text;
            }

            // Width is 9 per character plus 9, so length 0 gives 9 and length 5 gives 54. Names of
            // six or more characters all fall to the default width of 63. On this mount, AB grows
            // to the left with its right edge kept near 38–39 from length 1 on, while CD starts at
            // X=3 and grows to the right.
            if (Mountdirection == MountDirection.Mount_linksobenrechtsunten)
            {
                // die Beschriftung liegt in Fahrtrichtung
                switch (this.m_strSignalNameAB.Length)
                {
                    case 0:
                        this.m_rcAB = new Rectangle(21, HORIZONTAL_HALF_SIZE / 2, 9, HORIZONTAL_HALF_SIZE);
                        break;
                    case 1:
                        this.m_rcAB = new Rectangle(21, HORIZONTAL_HALF_SIZE / 2, 18, HORIZONTAL_HALF_SIZE);
                        break;
                    case 2:
                        this.m_rcAB = new Rectangle(12, HORIZONTAL_HALF_SIZE / 2, 27, HORIZONTAL_HALF_SIZE);
                        break;
                    case 3:
                        this.m_rcAB = new Rectangle(3, HORIZONTAL_HALF_SIZE / 2, 36, HORIZONTAL_HALF_SIZE);
                        break;
                    case 4:
                        this.m_rcAB = new Rectangle(-7, HORIZONTAL_HALF_SIZE / 2, 45, HORIZONTAL_HALF_SIZE);
                        break;
                    case 5:
                        this.m_rcAB = new Rectangle(-16, HORIZONTAL_HALF_SIZE / 2, 54, HORIZONTAL_HALF_SIZE);
                        break;
                    default:
                        this.m_rcAB = new Rectangle(-25, HORIZONTAL_HALF_SIZE / 2, 63, HORIZONTAL_HALF_SIZE);
                        break;
                }

                // CD keeps X=3 here, and only the width follows the name length.
                switch (this.m_strSignalNameCD.Length)
                {
                    case 0:
                        this.m_rcCD = new Rectangle(3, HORIZONTAL_HALF_SIZE / 2, 9, HORIZONTAL_HALF_SIZE);
                        break;
                    case 1:
                        this.m_rcCD = new Rectangle(3, HORIZONTAL_HALF_SIZE / 2, 18, HORIZONTAL_HALF_SIZE);
                        break;
                    case 2:
                        this.m_rcCD = new Rectangle(3, HORIZONTAL_HALF_SIZE / 2, 27, HORIZONTAL_HALF_SIZE);
                        break;
                    case 3:
                        this.m_rcCD = new Rectangle(3, HORIZONTAL_HALF_SIZE / 2, 36, HORIZONTAL_HALF_SIZE);
                        break;
                    case 4:
                        this.m_rcCD = new Rectangle(3, HORIZONTAL_HALF_SIZE / 2, 45, HORIZONTAL_HALF_SIZE);
                        break;
                    case 5:
                        this.m_rcCD = new Rectangle(3, HORIZONTAL_HALF_SIZE / 2, 54, HORIZONTAL_HALF_SIZE);
                        break;
                    default:
                        this.m_rcCD = new Rectangle(3, HORIZONTAL_HALF_SIZE / 2, 63, HORIZONTAL_HALF_SIZE);
                        break;
                }
            }
            else
            {
                // die Beschriftung liegt entgegen der Fahrtrichtung
                switch (this.m_strSignalNameCD.Length)
                {
                    // Mirror of the first branch: CD now gets the left-growing placement and AB
                    // the fixed start at X=3.
                    case 0:
                        this.m_rcCD = new Rectangle(21, HORIZONTAL_HALF_SIZE / 2, 9, HORIZONTAL_HALF_SIZE);
                        break;
                    case 1:
                        this.m_rcCD = new Rectangle(21, HORIZONTAL_HALF_SIZE / 2, 18, HORIZONTAL_HALF_SIZE);
                        break;
                    case 2:
                        this.m_rcCD = new Rectangle(12, HORIZONTAL_HALF_SIZE / 2, 27, HORIZONTAL_HALF_SIZE);
                        break;
                    case 3:
                        this.m_rcCD = new Rectangle(3, HORIZONTAL_HALF_SIZE / 2, 36, HORIZONTAL_HALF_SIZE);
                        break;
                    case 4:
                        this.m_rcCD = new Rectangle(-7, HORIZONTAL_HALF_SIZE / 2, 45, HORIZONTAL_HALF_SIZE);
                        break;
                    case 5:
                        this.m_rcCD = new Rectangle(-16, HORIZONTAL_HALF_SIZE / 2, 54, HORIZONTAL_HALF_SIZE);
                        break;
                    default:
                        this.m_rcCD = new Rectangle(-25, HORIZONTAL_HALF_SIZE / 2, 63, HORIZONTAL_HALF_SIZE);
                        break;
                }

                switch (this.m_strSignalNameAB.Length)
                {
                    case 0:
                        this.m_rcAB = new Rectangle(3, HORIZONTAL_HALF_SIZE / 2, 9, HORIZONTAL_HALF_SIZE);
                        break;
                    case 1:
                        this.m_rcAB = new Rectangle(3, HORIZONTAL_HALF_SIZE / 2, 18, HORIZONTAL_HALF_SIZE);
                        break;
                    case 2:
                        this.m_rcAB = new Rectangle(3, HORIZONTAL_HALF_SIZE / 2, 27, HORIZONTAL_HALF_SIZE);
                        break;
                    case 3:
                        this.m_rcAB = new Rectangle(3, HORIZONTAL_HALF_SIZE / 2, 36, HORIZONTAL_HALF_SIZE);
                        break;
                    case 4:
                        this.m_rcAB = new Rectangle(3, HORIZONTAL_HALF_SIZE / 2, 45, HORIZONTAL_HALF_SIZE);
                        break;
                    case 5:
                        this.m_rcAB = new Rectangle(3, HORIZONTAL_HALF_SIZE / 2, 54, HORIZONTAL_HALF_SIZE);
                        break;
                    default:
                        this.m_rcAB = new Rectangle(3, HORIZONTAL_HALF_SIZE / 2, 63, HORIZONTAL_HALF_SIZE);
                        break;
                }
            }

            // These fixed offsets are applied after the length-based placement. For example, Mount_linksobenrechtsunten
            // with the name "W12" (length 3) gives AB = (3-47, H/2-31, 36, H), where H stands for
            // HORIZONTAL_HALF_SIZE.
            if (Mountdirection == MountDirection.Mount_linksobenrechtsunten)
            {
                this.m_rcAB.X -= 47;
                this.m_rcAB.Y -= 31;
                this.m_rcCD.X += 15;
                this.m_rcCD.Y += 0;
            }
            else
            {
                // Example for the other mount with "W12A" and "W12B" (length 4 each): AB moves
                // from X=3 to 23 and to Y=H/2-35, and CD moves from X=-7 to -58 with Y unchanged.
                this.m_rcAB.X += 20;
                this.m_rcAB.Y -= 35;
                this.m_rcCD.X -= 51;
                this.m_rcCD.Y += 0;
            }

            // die Transformationsmatrix
            Matrix matrix = g.Transform;
            // Bottom-right corner of each label rectangle. TransformPoints overwrites m_pts in
            // place with device coordinates, and PaintText later uses these as anchors after it
            // resets the transform. They must therefore be computed here, before PaintText changes
            // the rectangles' X.
            this.m_pts[0] = new Point(this.m_rcAB.X + this.m_rcAB.Width, this.m_rcAB.Y + this.m_rcAB.Height);
            this.m_pts[1] = new Point(this.m_rcCD.X + this.m_rcCD.Width, this.m_rcCD.Y + this.m_rcCD.Height);

            matrix.TransformPoints(this.m_pts);
            // The arrange-railway hit area falls back to the local CD rectangle only while it is
            // still Point.Empty or Size.Empty. Once it has been set, it is not recomputed here
            // when the name or mount changes.
            if (DriveCount == 2 || DriveCount == 1 && ShowTextOnRightSide || DriveCount == 0 && ShowTextOnRightSide)
            {
                if (this.ArrangeRailwayHitOffsetPoint == Point.Empty) this.m_arrangeRailwayHitOffsetPoint = new Point(this.m_rcCD.X, this.m_rcCD.Y);
                if (this.ArrangeRailwayHitSize == Size.Empty) this.m_arrangeRailwayHitSize = new Size(this.m_rcCD.Width, this.m_rcCD.Height);
            }
            PaintText(g);
            // m_BlinkEventHandler guards the static event: it is added only once while any blink
            // flag is set and removed when all flags are clear, so repeated paints never stack
            // subscriptions.
            if (this.m_bSymbolBlinking || this.m_bVerschlussBlinkingAB_A || this.m_bVerschlussBlinkingCD_B)
            {
                if (m_BlinkEventHandler == null)
                {
                    m_BlinkEventHandler = new UiBase.BlinkEventHandler(Kreuzungsgruppe_EventBlink);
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

            // Debug overlay with 50% hatch: pink for the text hit area, light blue for the
            // arrange-railway area, light green for the symbol area, drawn in that order over the
            // labels.
            if (ShowHitAreas)
            {
                using (HatchBrush brush = new HatchBrush(HatchStyle.Percent50, Color.Pink))
                {
                    Rectangle rc = new Rectangle(TextHitOffsetPoint, TextHitSize);
                    g.FillRectangle(brush, rc);
                }
                using (HatchBrush brush = new HatchBrush(HatchStyle.Percent50, Color.LightBlue))
                {
                    Rectangle rc = new Rectangle(ArrangeRailwayHitOffsetPoint, ArrangeRailwayHitSize);
                    g.FillRectangle(brush, rc);
                }
                using (HatchBrush brush = new HatchBrush(HatchStyle.Percent50, Color.LightGreen))
                {
                    Rectangle rc = new Rectangle(SymbolHitOffsetPoint, SymbolHitSize);
                    g.FillRectangle(brush, rc);
                }
            }
            g.SmoothingMode = SmoothingMode.None;
        }

        /// <summary>
        /// PaintText
        /// </summary>
        private void PaintText(Graphics g)
        {
            // Both label colors are read before any transform change, using the priority given in
            // GetTextColorAB_A and GetTextColorCD_B.
            EstwColor textColorAB_A = this.GetTextColorAB_A();
            EstwColor textColorCD_B = this.GetTextColorCD_B();
            // Red background behind the visible labels, drawn before the text so the white text
            // from GetTextColor sits on it. These fills use the unrotated transform and the
            // unextended rectangles.
            if (ChangePositionProtection)
            {
                using (SolidBrush brush = new SolidBrush(EstwColor.RedColor))
                {
                    // Visibility rule: with DriveCount 2 both sides are shown; with 0 or 1,
                    // ShowTextOnRightSide selects CD and otherwise AB is shown; any other
                    // DriveCount shows neither side.
                    if (DriveCount == 2 || DriveCount == 1 && !ShowTextOnRightSide || DriveCount == 0 && !ShowTextOnRightSide)
                    {
                        g.FillRectangle(brush, m_rcAB);
                    }
                    if (DriveCount == 2 || DriveCount == 1 && ShowTextOnRightSide || DriveCount == 0 && ShowTextOnRightSide)
                    {
                        g.FillRectangle(brush, m_rcCD);
                    }
                }
            }


            GraphicsState graphicsState = null;
            Matrix matrixAB = null;

            // Bei rotation zwischen 90 und 270 Grad den Texte mitrotieren (sonst auf dem Kopf)    
            if (RotationAngle > 90 && RotationAngle < 270)
            {

                // The state is saved before ResetTransform so that the Restore at the end brings
                // back the caller's transform.
                graphicsState = g.Save();

                // In einen transformierten Raum umschalten (einen, in dem die Form transformiert wird, und die untransformierte versetzt wird UND auch seine eigene Achse bekommt (daher auch notwendige Verschiebung))
                g.ResetTransform();
                double tempA = Math.Sin(Math.PI * this.RotationAngle / 180);
                double tempB = Math.Cos(Math.PI * this.RotationAngle / 180);
                // The anchor is shifted by (font size − 1)·ScaleFactor along the rotated axis and
                // truncated to int. Example at 180°: sin 0 and cos −1 give ValoutA 0 and ValoutB
                // −(Size−1)·Scale, so the origin moves up by that amount, and the rotation
                // (180−180)·−1 = 0 leaves the text unrotated.
                int ValoutA = (int)((UiBase.SignalFont.Size - 1) * tempA * this.ScaleFactor);
                int ValoutB = (int)((UiBase.SignalFont.Size - 1) * tempB * this.ScaleFactor);
                g.TranslateTransform(m_pts[0].X - ValoutA, m_pts[0].Y + ValoutB);

                // The net rotation is RotationAngle − 180, which turns the label upright again; at
                // 135° this gives −45°.
                g.RotateTransform((180 - this.RotationAngle) * -1);
                g.ScaleTransform(this.ScaleFactor, this.ScaleFactor);

                // The origin now sits at the rectangle's former corner, so X becomes 1 while Y
                // keeps its offset value. The field is overwritten, but the next paint recomputes
                // it.
                m_rcAB.X = 1;
                // matrixAB keeps the AB transform; the Graphics is then left holding the CD
                // transform built below.
                matrixAB = g.Transform;

                // Für das zweite Gleis ebenso
                g.ResetTransform();
                g.TranslateTransform(m_pts[1].X - ValoutA, m_pts[1].Y + ValoutB);
                g.RotateTransform((180 - this.RotationAngle) * -1);
                g.ScaleTransform(this.ScaleFactor, this.ScaleFactor);
                m_rcCD.X = 1;
            }
            if (DriveCount == 2 || DriveCount == 1 && !ShowTextOnRightSide || DriveCount == 0 && !ShowTextOnRightSide)
            {
                using (SolidBrush brush = new SolidBrush(textColorAB_A))
                {
                    using (Font font = UiBase.SignalFont)
                    {
                        Matrix matrixCD = null;
                        // When rotated, the CD transform is swapped out for the AB one just for
                        // this DrawString and put back afterwards.
                        if (matrixAB != null) { matrixCD = g.Transform; g.Transform = matrixAB; }
                        Rectangle rc = m_rcAB;
                        // The text box grows 2 px upward while its bottom edge stays where it was.
                        rc.Y -= 2;
                        rc.Height += 2;
                        g.DrawString(this.m_strSignalNameAB, font, brush, rc, StringFormat.GenericDefault);
                        if (matrixCD != null) g.Transform = matrixCD;
                    }
                }
            }
            if (DriveCount == 2 || DriveCount == 1 && ShowTextOnRightSide || DriveCount == 0 && ShowTextOnRightSide)
            {
                using (SolidBrush brush = new SolidBrush(textColorCD_B))
                {
                    using (Font font = UiBase.SignalFont)
                    {
                        // CD text uses whatever transform is current: the CD one when rotated, the
                        // caller's otherwise.
                        Rectangle rc = m_rcCD;
                        rc.Y -= 2;
                        rc.Height += 2;
                        g.DrawString(this.m_strSignalNameCD, font, brush, rc, StringFormat.GenericDefault);
                    }
                }
            }

            // Vorherige Graphics wiederherstellen
            if (RotationAngle > 90 && RotationAngle < 270)
            {
                // The state exists only if the same angle test earlier chose the rotated path.
                if (graphicsState != null)
                {
                    g.Restore(graphicsState);
                }
            }
        }


        /// <summary>
        /// Draws a white two-stroke angle marker next to referenzpoint: a horizontal stroke 9 long,
        /// then a diagonal of 4.5 by 9. AbzweigA points down-right for Mount_linksobenrechtsunten; the other type is
        /// point-mirrored. With any mount direction other than Mount_linksuntenrechtsoben or Mount_linksobenrechtsunten, all three points
        /// stay at (0,0).
        /// </summary>
        private void PaintAngleSymbol(EkwType ekwType, PointF referenzpoint, Graphics g)
        {
            PointF point1 = new PointF();
            PointF point2 = new PointF();
            PointF point3 = new PointF();

            if (ekwType == EkwType.AbzweigA)
            {
                if (Mountdirection == MountDirection.Mount_linksobenrechtsunten)
                {
                    // Example with referenzpoint (0,0): (6,10) → (15,10) → (19.5,19).
                    point1 = new PointF(referenzpoint.X + 6, referenzpoint.Y + 10);
                    point2 = new PointF(point1.X + 9, point1.Y);
                    point3 = new PointF(point2.X + 4.5F, point2.Y + 9);
                }
                else if (Mountdirection == MountDirection.Mount_linksuntenrechtsoben)
                {
                    // Example with referenzpoint (0,0): (36,10) → (27,10) → (22.5,19), mirrored
                    // left of the first variant.
                    point1 = new PointF(referenzpoint.X + 36, referenzpoint.Y + 10);
                    point2 = new PointF(point1.X - 9, point1.Y);
                    point3 = new PointF(point2.X - 4.5F, point2.Y + 9);
                }
                using (Pen pen = new Pen(EstwColor.WhiteColor))
                {
                    pen.Width = 1.0f;

                    // The square caps sit on both strokes at point2, each extending half the pen
                    // width past it so the corner closes, while the outer ends stay flat.
                    pen.StartCap = LineCap.Flat;
                    pen.EndCap = LineCap.Square;
                    g.DrawLine(pen, point1, point2);

                    pen.StartCap = LineCap.Square;
                    pen.EndCap = LineCap.Flat;
                    g.DrawLine(pen, point2, point3);
                }
            }
            else
            {
                if (Mountdirection == MountDirection.Mount_linksobenrechtsunten)
                {
                    // Same shape with every offset negated: from (0,0) it gives (−6,−10) →
                    // (−15,−10) → (−19.5,−19).
                    point1 = new PointF(referenzpoint.X - 6, referenzpoint.Y - 10);
                    point2 = new PointF(point1.X - 9, point1.Y);
                    point3 = new PointF(point2.X - 4.5F, point2.Y - 9);
                }
                else if (Mountdirection == MountDirection.Mount_linksuntenrechtsoben)
                {
                    point1 = new PointF(referenzpoint.X - 36, referenzpoint.Y - 10);
                    point2 = new PointF(point1.X + 9, point1.Y);
                    point3 = new PointF(point2.X + 4.5F, point2.Y - 9);
                }
                using (Pen pen = new Pen(EstwColor.WhiteColor))
                {
                    pen.Width = 1.0f;

                    pen.StartCap = LineCap.Flat;
                    pen.EndCap = LineCap.Square;
                    g.DrawLine(pen, point1, point2);

                    pen.StartCap = LineCap.Square;
                    pen.EndCap = LineCap.Flat;
                    g.DrawLine(pen, point2, point3);
                }
            }
        }

        /// <summary>
        /// GetStrang1Farbe
        /// </summary>
        private EstwColor GetStrang1Farbe()
        {
            // Priority: occupied red, then CompleteRailway, then ArrangeRailway, then white or
            // yellow, and each applies only if the illumination covers strand 1 (Abzweig1und3oben
            // or Kreuzung1und2waagrecht).
            if (OccupyStatus && (Illumination == KreuzungsweichenAusleuchtung.Abzweig1und3oben || Illumination == KreuzungsweichenAusleuchtung.Kreuzung1und2waagrecht))
            {
                return EstwColor.RedColor;
            }
            if (UsedByCompleteRailway && (Illumination == KreuzungsweichenAusleuchtung.Abzweig1und3oben || Illumination == KreuzungsweichenAusleuchtung.Kreuzung1und2waagrecht))
            {
                return EstwColor.CompleteRailway;
            }
            else if (UsedByArrangeRailway && (Illumination == KreuzungsweichenAusleuchtung.Abzweig1und3oben || Illumination == KreuzungsweichenAusleuchtung.Kreuzung1und2waagrecht))
            {
                return EstwColor.ArrangeRailway;
            }
            else if (Illumination == KreuzungsweichenAusleuchtung.Abzweig1und3oben || Illumination == KreuzungsweichenAusleuchtung.Kreuzung1und2waagrecht)
            {
                // Strand 1 uses AufgefahrenCD_B, not the AB flag, to choose white.
                if (this.AufgefahrenCD_B) return EstwColor.WhiteColor; else return EstwColor.YellowColor;
            }

            // Any illumination that does not include strand 1 leaves it yellow, whatever the
            // occupancy or route state.
            return EstwColor.YellowColor;
        }

        /// <summary>
        /// GetStrang2Farbe
        /// </summary>
        private EstwColor GetStrang2Farbe()
        {
            // Same priority as strand 1, for Abzweig2und4unten or Kreuzung1und2waagrecht. Together
            // these mean each listed illumination lights exactly two strands.
            if (OccupyStatus && (Illumination == KreuzungsweichenAusleuchtung.Abzweig2und4unten || Illumination == KreuzungsweichenAusleuchtung.Kreuzung1und2waagrecht))
            {
                return EstwColor.RedColor;
            }
            if (UsedByCompleteRailway && (Illumination == KreuzungsweichenAusleuchtung.Abzweig2und4unten || Illumination == KreuzungsweichenAusleuchtung.Kreuzung1und2waagrecht))
            {
                return EstwColor.CompleteRailway;
            }
            else if (UsedByArrangeRailway && (Illumination == KreuzungsweichenAusleuchtung.Abzweig2und4unten || Illumination == KreuzungsweichenAusleuchtung.Kreuzung1und2waagrecht))
            {
                return EstwColor.ArrangeRailway;
            }
            else if (Illumination == KreuzungsweichenAusleuchtung.Abzweig2und4unten || Illumination == KreuzungsweichenAusleuchtung.Kreuzung1und2waagrecht)
            {
                // Strand 2 uses AufgefahrenAB_A to choose white.
                if (this.AufgefahrenAB_A) return EstwColor.WhiteColor; else return EstwColor.YellowColor;
            }

            return EstwColor.YellowColor;
        }

        /// <summary>
        /// GetStrang3Farbe
        /// </summary>
        private EstwColor GetStrang3Farbe()
        {
            // Strand 3 is lit by Abzweig1und3oben or Kreuzung3und4schraeg, sharing the first value
            // with strand 1.
            if (OccupyStatus && (Illumination == KreuzungsweichenAusleuchtung.Abzweig1und3oben || Illumination == KreuzungsweichenAusleuchtung.Kreuzung3und4schraeg))
            {
                return EstwColor.RedColor;
            }
            if (UsedByCompleteRailway && (Illumination == KreuzungsweichenAusleuchtung.Abzweig1und3oben || Illumination == KreuzungsweichenAusleuchtung.Kreuzung3und4schraeg))
            {
                return EstwColor.CompleteRailway;
            }
            else if (UsedByArrangeRailway && (Illumination == KreuzungsweichenAusleuchtung.Abzweig1und3oben || Illumination == KreuzungsweichenAusleuchtung.Kreuzung3und4schraeg))
            {
                return EstwColor.ArrangeRailway;
            }
            else if (Illumination == KreuzungsweichenAusleuchtung.Abzweig1und3oben || Illumination == KreuzungsweichenAusleuchtung.Kreuzung3und4schraeg)
            {
                // Strand 3 uses AufgefahrenAB_A, like strand 2.
                if (this.AufgefahrenAB_A) return EstwColor.WhiteColor; else return EstwColor.YellowColor;
            }

            return EstwColor.YellowColor;
        }

        /// <summary>
        /// GetStrang4Farbe
        /// </summary>
        private EstwColor GetStrang4Farbe()
        {
            // Strand 4 is lit by Abzweig2und4unten or Kreuzung3und4schraeg, sharing them with
            // strands 2 and 3.
            if (OccupyStatus && (Illumination == KreuzungsweichenAusleuchtung.Abzweig2und4unten || Illumination == KreuzungsweichenAusleuchtung.Kreuzung3und4schraeg))
            {
                return EstwColor.RedColor;
            }
            if (UsedByCompleteRailway && (Illumination == KreuzungsweichenAusleuchtung.Abzweig2und4unten || Illumination == KreuzungsweichenAusleuchtung.Kreuzung3und4schraeg))
            {
                return EstwColor.CompleteRailway;
            }
            else if (UsedByArrangeRailway && (Illumination == KreuzungsweichenAusleuchtung.Abzweig2und4unten || Illumination == KreuzungsweichenAusleuchtung.Kreuzung3und4schraeg))
            {
                return EstwColor.ArrangeRailway;
            }
            else if (Illumination == KreuzungsweichenAusleuchtung.Abzweig2und4unten || Illumination == KreuzungsweichenAusleuchtung.Kreuzung3und4schraeg)
            {
                // Strand 4 uses AufgefahrenCD_B, like strand 1.
                if (this.AufgefahrenCD_B) return EstwColor.WhiteColor; else return EstwColor.YellowColor;
            }


            return EstwColor.YellowColor;
        }

        void Kreuzungsgruppe_EventBlink(object sender, BlinkEventArgs e)
        {
            // The phase is only stored here; the repaint triggered by Invalidate reads it.
            m_bBlinkState = e.BlinkStateOn;
            this.Invalidate();
        }

        private EstwColor GetTextColorAB_A()
        {
            // Flank protection on AB wins over change-position protection, which gives white text
            // for the red background filled in PaintText; otherwise the text is yellow.
            if (this.TakesFlankprotectionAB_A)
            {
                return EstwColor.CompleteRailway;
            }
            else if (this.ChangePositionProtection)
            {
                return EstwColor.WhiteColor;
            }
            return EstwColor.YellowColor;
        }

        private EstwColor GetTextColorCD_B()
        {
            // Same priority as the AB label, but tested against the CD flank-protection flag.
            if (this.TakesFlankprotectionCD_B)
            {
                return EstwColor.CompleteRailway;
            }
            else if (this.ChangePositionProtection)
            {
                return EstwColor.WhiteColor;
            }
            return EstwColor.YellowColor;
        }

        private PointF GetRotatedPoint(PointF point)
        {
            // A Graphics is created here only to build the matrix; nothing is drawn with it.
            Graphics g = CreateGraphics();
            g.ResetTransform();
            // The calls prepend, so a point is scaled first, then rotated, then translated to
            // RotationFixPoint. Example with angle 90, scale 1, fix (100,100): (10,0) rotates to
            // (0,10), moves to (100,110), and after the subtraction below becomes (0,10).
            g.TranslateTransform(RotationFixPoint.X, RotationFixPoint.Y);

            g.RotateTransform(RotationAngle);
            g.ScaleTransform(ScaleFactor, ScaleFactor);
            Matrix matrix = g.Transform;

            PointF[] pts = new PointF[1];
            pts[0] = point;

            matrix.TransformPoints(pts);

            // The same fixed 100 is taken off both axes after the transform.
            pts[0].X -= 100;
            pts[0].Y -= 100;

            return pts[0];

        }

    }
}
