/*
 * Paints a two-track level crossing element in three separate passes: overlay outlines, texts and
 * selection frames. Each pass resets the shared Graphics transform and rebuilds it from the
 * element's location, rotation fix point, rotation angle and scale factor, so all drawing uses
 * element-local coordinates whatever an earlier pass left behind. Track 1 lies around local y = 0
 * and track 2 around y = 60, and each track has its own set of state flags. The text pass also
 * fills in the text hit area from the computed label box while that area is still empty.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace ESTW
{
    public sealed partial class Bahnuebergang2Gleisig : UiBase, IBahnuebergang2Gleisig
    {
        /// <summary>
        /// Methode zum Zeichnen der Rahmen (Overlay=Überlagerung).
        /// </summary>
        /// <param name="eventArgs">Paintvent</param>
        public override void OnPaint_OverlayBorders(object sender, PaintEventArgs eventArgs)
        {
            Graphics graph = eventArgs.Graphics;
            // The reset is needed because the Graphics object is shared between elements and
            // passes; without it this translation would stack on a previous transform. With
            // translate, then rotate, then scale, local points are scaled first, then rotated
            // about the fix point, then moved to the element's position.
            graph.ResetTransform();
            graph.TranslateTransform(this.RotationFixPoint.X + this.Location.X,
                this.RotationFixPoint.Y + this.Location.Y);
            graph.RotateTransform(this.RotationAngle);
            graph.ScaleTransform(ScaleFactor, ScaleFactor);
            EstwColor color = OverlayColor;
            // The yellow outline is drawn before the overlay outlines, so where an overlay flag is
            // also set, OverlayColor covers the yellow on that track.
            if (ShowWeichenlaufkette)
            {
                this.PaintOutlineGleis1(graph, EstwColor.YellowColor, 1f);
                this.PaintOutlineGleis2(graph, EstwColor.YellowColor, 1f);
            }
            if (ShowOverlayGleis1)
            {
                this.PaintOutlineGleis1(graph, color, 1f);
            }
            if (ShowOverlayGleis2)
            {
                this.PaintOutlineGleis2(graph, color, 1f);
            }
        }

        /// <summary>
        /// Methode zum Zeichnen der Texte.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="eventArgs">Paintargs</param>
        public override void OnPaint_Texts(object sender, PaintEventArgs eventArgs)
        {
            Graphics g = eventArgs.Graphics;
            g.ResetTransform();
            g.TranslateTransform(this.RotationFixPoint.X + this.Location.X, this.RotationFixPoint.Y + this.Location.Y);
            g.RotateTransform(this.RotationAngle);
            g.ScaleTransform(ScaleFactor, ScaleFactor);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // Erstmal Text zeichnen
            Rectangle drawRect;
            // The label box widens with the text length and stays roughly centred on x = 0. For
            // example, 3 characters give x = -15 and width 32, so the box spans -15..17; six or
            // more characters all share the 60-wide box. The box always sits at y = -46 with
            // height 16, above track 1.
            switch (Text.Length)
            {
                case 0:
                    drawRect = new Rectangle(-6, -46, 5, 16);
                    break;
                case 1:
                    drawRect = new Rectangle(-6, -46, 14, 16);
                    break;
                case 2:
                    drawRect = new Rectangle(-10, -46, 23, 16);
                    break;
                case 3:
                    drawRect = new Rectangle(-15, -46, 32, 16);
                    break;
                case 4:
                    drawRect = new Rectangle(-20, -46, 42, 16);
                    break;
                case 5:
                    drawRect = new Rectangle(-25, -46, 51, 16);
                    break;
                default:
                    drawRect = new Rectangle(-30, -46, 60, 16);
                    break;
            }

            string kmText = this.KmText;
            // The km text is measured under the full element transform, before any flip further
            // down.
            SizeF stringSize = g.MeasureString(kmText, SignalFontSmall);
            Matrix invMat = g.Transform;
            // The bottom-right corner of the label box is converted to device coordinates with the
            // current transform; this point anchors the flipped text drawing below.
            System.Drawing.Point[] testpts = new[] {new System.Drawing.Point(drawRect.X + drawRect.Width, drawRect.Y + drawRect.Height)};
            invMat.TransformPoints(testpts);
            // The hit offset and size are set only while still empty, so values set elsewhere are
            // kept. On first paint they take the box chosen for the text length at that moment.
            if (this.TextHitOffsetPoint == Point.Empty) m_textHitOffsetPoint = new Point(drawRect.X, drawRect.Y);
            if (this.TextHitSize == Size.Empty) m_textHitSize = new Size(drawRect.Width, drawRect.Height);
            EstwColor color = GetTextColor();
            // wenn Bü bestätigt ist, dann unter dem Text wieder weiß zeichnen
            if (SchrankenTyp == SchrankenType.Vollschranken &&
                (BueState == BueState.EinfahrtSchrankenGeschlossen || BueState == BueState.Blinklicht || BueState == BueState.AusfahrtSchrankenGeschlossen) && !Hilfsfreimeldung)
            {
                // The white background is drawn only for full barriers in the three listed states
                // without Hilfsfreimeldung. It is drawn before the label so the text stays on top
                // of it.
                using (SolidBrush whiteBrush = new SolidBrush(EstwColor.WhiteColor))
                {
                    g.FillRectangle(whiteBrush, drawRect);
                }
            }

            GraphicsState state = null;
            // Angles strictly between 90 and 270 would show the text upside down, so the transform
            // is rebuilt to draw it upright. The angles 90 and 270 themselves, and angles outside
            // 0..360, keep the normal transform.
            if (RotationAngle > 90 && RotationAngle < 270)
            {
                // The saved state lets the later restore bring back the element transform, so the
                // hit-area rectangles are drawn in element coordinates again.
                state = g.Save();
                g.ResetTransform();
                double a = System.Math.Sin(System.Math.PI * RotationAngle / 180);
                double b = System.Math.Cos(System.Math.PI * RotationAngle / 180);
                // The anchor shift comes from sin and cos of the angle times (font size - 1) times
                // the scale factor, truncated to int. At 180 degrees, a ≈ 0 and b = -1, so xoffset
                // = -(Size - 1) * ScaleFactor and the translation below moves the anchor up by
                // that amount.
                int yoffset = (int) ((SignalFont.Size - 1) * a * ScaleFactor);
                int xoffset = (int) ((SignalFont.Size - 1) * b * ScaleFactor);
                g.TranslateTransform(testpts[0].X - yoffset, testpts[0].Y + xoffset);
                // This equals RotationAngle - 180, the element rotation minus a half turn. For
                // example, 180 gives 0 (plain upright text) and 200 gives 20.
                g.RotateTransform((180 - RotationAngle) * -1);
                g.ScaleTransform(ScaleFactor, ScaleFactor);
            }

            // The label is drawn when it is not blinking, or during the on-phase of the blink. In
            // the off-phase it is left out, while the km text and the "A" are drawn regardless.
            if ((m_bTextBlinking && m_bBlinkState) || !m_bTextBlinking)
            {
                using (SolidBrush solidBrush = new SolidBrush(color))
                {
                    using (Font font = SignalFont)
                    {
                        // The text rectangle is 10 wider, 2 taller and moved up 2 compared with
                        // the label box, giving the string extra room beyond the fixed box.
                        Rectangle drawRect1 = new Rectangle(drawRect.X, drawRect.Y - 2, drawRect.Width + 10, drawRect.Height + 2);
                        g.DrawString(Text, font, solidBrush, drawRect1, StringFormat.GenericDefault);
                    }
                }
            }

            using (SolidBrush blackBrush = new SolidBrush(EstwColor.WhiteColor))
            {
                using (Font font = SignalFontSmall)
                {
                    // The km text is centred horizontally on x = 0 using its measured width, at y
                    // = 90, below track 2.
                    g.DrawString(kmText, font, blackBrush,
                        new RectangleF(new PointF(-stringSize.Width / 2, 90), stringSize));
                }
            }

            // The yellow "A" is placed at (-5, -30), between the label and track 1.
            if (Automatiksperre)
            {
                SizeF stringSize2 = g.MeasureString("A", SignalFontSmall);
                using (SolidBrush yellowBrush = new SolidBrush(EstwColor.YellowColor))
                {
                    using (Font smallFont = SignalFontSmall)
                    {
                        g.DrawString("A", smallFont, yellowBrush,
                            new RectangleF(new PointF(-5, -30), stringSize2));
                    }
                }
            }

            // The restore runs only when the flip branch saved a state; otherwise state is still
            // null.
            if (RotationAngle > 90 && RotationAngle < 270)
            {
                if (state != null)
                {
                    g.Restore(state);
                }
            }

            // Zum Anzeigen der Klickbereiche
            if (ShowHitAreas)
            {
                // Debug overlay of the click areas, drawn after the restore in element
                // coordinates: pink for the text area, green for the symbol area and blue for the
                // route-arrangement area.
                using (HatchBrush redBrush = new HatchBrush(HatchStyle.Percent50, Color.Pink))
                {
                    Rectangle rcTemp = new Rectangle(TextHitOffsetPoint, TextHitSize);
                    g.FillRectangle(redBrush, rcTemp);
                }

                using (HatchBrush redBrush = new HatchBrush(HatchStyle.Percent50, Color.LightGreen))
                {
                    Rectangle rcTemp = new Rectangle(this.SymbolHitOffsetPoint, this.SymbolHitSize);
                    g.FillRectangle(redBrush, rcTemp);
                }

                using (HatchBrush redBrush = new HatchBrush(HatchStyle.Percent50, Color.LightBlue))
                {
                    Rectangle rcTemp = new Rectangle(ArrangeRailwayHitOffsetPoint, ArrangeRailwayHitSize);
                    g.FillRectangle(redBrush, rcTemp);
                }
            }
        }

        /// <summary>
        /// Methode zum Zeichnen des Selektionsrahmens.
        /// </summary>
        public override void OnPaint_SelectionGrids(object sender, PaintEventArgs eventArgs)
        {
            Graphics g = eventArgs.Graphics;
            g.ResetTransform();
            g.TranslateTransform(this.RotationFixPoint.X + this.Location.X, this.RotationFixPoint.Y + this.Location.Y);
            g.RotateTransform(this.RotationAngle);
            g.ScaleTransform(ScaleFactor, ScaleFactor);
            // A frame is drawn when track 1 is selected or has a note text. The polygon spans x =
            // -50..51 and y = -8.5..8.5, a 17-unit band centred on track 1's centre line at y = 0.
            if ((ShowGleis1SelectState || MerkerTextObGleis1Exist))
            {
                PointF pt1 = new PointF(-50, -8.5f);
                PointF pt2 = new PointF(-50, 8.5f);
                PointF pt3 = new PointF(51, -8.5f);
                PointF pt4 = new PointF(51, 8.5f);
                PointF[] gleis1RahmenPoints = new PointF[] {pt1, pt3, pt4, pt2};
                using (GraphicsPath gleis1RahmenPath = new GraphicsPath())
                {
                    gleis1RahmenPath.AddPolygon(gleis1RahmenPoints);
                    // The hatch style applies only while the track is actually selected. A frame
                    // that exists only because of a note text always takes the solid branch below.
                    if (SelectStateBrush == SelectStateBrushType.Hatch && ShowGleis1SelectState)
                    {
                        using (HatchBrush whiteGrayBrush = new HatchBrush(HatchStyle.Percent50, SelectStateColor, BackColor))
                        {
                            g.FillPath(whiteGrayBrush, gleis1RahmenPath);
                        }
                        using (Pen blackPen = new Pen(EstwColor.BlackColor))
                        {
                            // A 5-wide line marks a track used by a complete or arranged route,
                            // but only without road protection and Selbstblock; every other case
                            // gets width 3.
                            if ((UsedByCompleteRailwayGleis1 || UsedByArrangeRailwayGleis1) && !this.RoadProtectionGleis1 && !this.IsSelbstblockGleis1)
                            {
                                blackPen.Width = 5f;
                            }
                            else
                            {
                                blackPen.Width = 3f;
                            }
                            // The track line is drawn over the hatch from x = -50 to 54. Under
                            // road protection, two lines at y = ±4 replace the single centre line.
                            if (!this.RoadProtectionGleis1)
                            {
                                g.DrawLine(blackPen, new Point(-50, 0), new Point(54, 0));
                            }
                            else
                            {
                                g.DrawLine(blackPen, new PointF(-50, -4f), new PointF(54, -4));
                                g.DrawLine(blackPen, new PointF(-50, 4f), new PointF(54, 4));
                            }
                        }
                    }
                    else
                    {
                        // Solid fill: SelectStateColor when selected; otherwise the track only has
                        // a note text and gets gray.
                        if (ShowGleis1SelectState)
                        {
                            using (SolidBrush gelbBrush = new SolidBrush(SelectStateColor))
                            {
                                g.FillPath(gelbBrush, gleis1RahmenPath);
                            }
                        }
                        else
                        {
                            using (SolidBrush weissBrush = new SolidBrush(EstwColor.GrayColor))
                            {
                                g.FillPath(weissBrush, gleis1RahmenPath);
                            }
                        }
                    }
                }
            }
            // Track 2 repeats the track 1 logic shifted down by 60: the frame spans y =
            // 51.5..68.5, and the lines lie at y = 60, or at 56 and 64 under road protection.
            if ((ShowGleis2SelectState || MerkerTextObGleis2Exist))
            {
                PointF pt1 = new PointF(-50, 51.5f);
                PointF pt2 = new PointF(-50, 68.5f);
                PointF pt3 = new PointF(51, 51.5f);
                PointF pt4 = new PointF(51, 68.5f);
                PointF[] gleis2RahmenPoints = new PointF[] {pt1, pt3, pt4, pt2};
                using (GraphicsPath gleis2RahmenPath = new GraphicsPath())
                {
                    gleis2RahmenPath.AddPolygon(gleis2RahmenPoints);
                    if (SelectStateBrush == SelectStateBrushType.Hatch && ShowGleis2SelectState)
                    {
                        using (HatchBrush whiteGrayBrush = new HatchBrush(HatchStyle.Percent50, SelectStateColor, BackColor))
                        {
                            g.FillPath(whiteGrayBrush, gleis2RahmenPath);
                        }
                        using (Pen blackPen = new Pen(EstwColor.BlackColor))
                        {
                            if ((UsedByCompleteRailwayGleis2 || UsedByArrangeRailwayGleis2) && !this.RoadProtectionGleis2 && !this.IsSelbstblockGleis2)
                            {
                                blackPen.Width = 5f;
                            }
                            else
                            {
                                blackPen.Width = 3f;
                            }
                            if (!this.RoadProtectionGleis2)
                            {
                                g.DrawLine(blackPen, new Point(-50, 60), new Point(54, 60));
                            }
                            else
                            {
                                g.DrawLine(blackPen, new PointF(-50, 56), new PointF(54, 56));
                                g.DrawLine(blackPen, new PointF(-50, 64), new PointF(54, 64));
                            }
                        }
                    }
                    else
                    {
                        if (ShowGleis2SelectState)
                        {
                            using (SolidBrush gelbBrush = new SolidBrush(SelectStateColor))
                            {
                                g.FillPath(gelbBrush, gleis2RahmenPath);
                            }
                        }
                        else
                        {
                            using (SolidBrush weissBrush = new SolidBrush(EstwColor.GrayColor))
                            {
                                g.FillPath(weissBrush, gleis2RahmenPath);
                            }
                        }
                    }
                }
            }
        }
    }
}
