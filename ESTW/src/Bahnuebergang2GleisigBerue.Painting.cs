/*
 * Paints the two-track level crossing on its separate layers: overlay outlines, texts and hit
 * areas, and the selection fields over each track. It also holds the colour rules that choose
 * frame, track, detector and position-indicator colours from occupancy, route use, automatic
 * block, barrier type and crossing state. Each OnPaint_ method rebuilds the same
 * translate-rotate-scale transform, so every shape is given in local coordinates where track 1
 * lies on y 0 and track 2 on y 28. The blink handler and the automatic-block setters change state
 * and request a repaint. The text painter fills the text hit rectangle from its default box only
 * while that rectangle is still empty.
 */
using ESTW.ClientServerInterfaces.ESTWStellwerk;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace ESTW
{
    public sealed partial class Bahnuebergang2GleisigBerue : UiBase, IBahnuebergang2Gleisig
    {
        /// <summary>
        /// Draws the track outlines through PaintOutlineGleis1/2 with width 1. The yellow outlines
        /// come first, so when ShowWeichenlaufkette and an overlay flag are both set, the overlay
        /// colour is painted over the yellow one.
        /// </summary>
        public override void OnPaint_OverlayBorders(object sender, PaintEventArgs eventArgs)
        {
            var g = eventArgs.Graphics;
            // Resetting first stops transforms left on the shared Graphics by another layer from
            // adding up. With these calls in this order, a local point is scaled first, then
            // rotated about the fix point, then moved to the control position.
            g.ResetTransform();
            g.TranslateTransform(RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y);
            g.RotateTransform(RotationAngle);
            g.ScaleTransform(ScaleFactor, ScaleFactor);
            var oc = OverlayColor;
            if (ShowWeichenlaufkette)
            {
                PaintOutlineGleis1(g, EstwColor.YellowColor, 1);
                PaintOutlineGleis2(g, EstwColor.YellowColor, 1);
            }
            if (ShowOverlayGleis1)
            {
                PaintOutlineGleis1(g, oc, 1);
            }
            if (ShowOverlayGleis2)
            {
                PaintOutlineGleis2(g, oc, 1);
            }
        }

        /// <summary>
        /// Draws the name text, the km label and the yellow "A" for Automatiksperre, and fills the
        /// name's background in some states. When the symbol is rotated more than 90 degrees, it
        /// draws them in a flipped frame. After restoring the normal frame it can also show the
        /// three hit areas.
        /// </summary>
        public override void OnPaint_Texts(object sender, PaintEventArgs eventArgs)
        {
            var g = eventArgs.Graphics;
            g.ResetTransform();
            g.TranslateTransform(RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y);
            g.RotateTransform(RotationAngle);
            g.ScaleTransform(ScaleFactor, ScaleFactor);
            g.SmoothingMode = SmoothingMode.AntiAlias;

            Rectangle textRect;
            // The box widens with the character count and stays roughly centred on x 0. For
            // example, 3 characters give x -15 with width 32, so the box spans -15 to 17. Empty
            // text still gets a 5-wide box, and six or more characters all share the 60-wide box.
            switch (Text.Length)
            {
                case 0:
                    textRect = new Rectangle(-6, -46, 5, 16);
                    break;
                case 1:
                    textRect = new Rectangle(-6, -46, 14, 16);
                    break;
                case 2:
                    textRect = new Rectangle(-10, -46, 23, 16);
                    break;
                case 3:
                    textRect = new Rectangle(-15, -46, 32, 16);
                    break;
                case 4:
                    textRect = new Rectangle(-20, -46, 42, 16);
                    break;
                case 5:
                    textRect = new Rectangle(-25, -46, 51, 16);
                    break;
                default:
                    textRect = new Rectangle(-30, -46, 60, 16);
                    break;
            }

            // The km label size is measured here, before any flip, and is reused for the label
            // rectangle further down.
            var kmTextSize = g.MeasureString(KmText, SignalFontSmall);
            var gfxTransform = g.Transform;
            // The current transform maps textRect's bottom-right corner to device coordinates.
            // That corner becomes the anchor once the flipped frame resets the transform. Example:
            // with angle 0, scale 1 and fix point plus location at (100, 200), the corner (-15+32,
            // -46+16) = (17, -30) maps to (117, 170).
            var mat = new System.Drawing.Point[1] { new System.Drawing.Point(textRect.X + textRect.Width, textRect.Y + textRect.Height) };
            gfxTransform.TransformPoints(mat);

            // The hit rectangle is taken from textRect only while it is empty and is written
            // through the backing fields. After that it keeps its value even if the text length
            // later changes.
            if (TextHitOffsetPoint == Point.Empty)
            {
                m_textHitOffsetPoint = new Point(textRect.X, textRect.Y);
            }
            if (TextHitSize == Size.Empty)
            {
                m_textHitSize = new Size(textRect.Width, textRect.Height);
            }

            // Füllen des Texthintergrundes bei FÜ
            if (SchrankenTyp == SchrankenType.Vollschranken
             && (BueState == BueState.EinfahrtSchrankenGeschlossen || BueState == BueState.Blinklicht || BueState == BueState.AusfahrtSchrankenGeschlossen)
             && !Hilfsfreimeldung)
            {
                using (var brush = new SolidBrush(EstwColor.WhiteColor))
                {
                    g.FillRectangle(brush, textRect);
                }
            }

            // GraphicsState is a class, so this stays null when no flip happens; the restore step
            // below checks for that.
            var gs = default(GraphicsState);
            // Between 90 and 270 degrees, exclusive, the text would appear upside down. A fresh
            // frame is therefore rotated by RotationAngle - 180 instead. At 180 this gives 0, so
            // the text is upright; at 135 it gives -45.
            if (RotationAngle > 90 && RotationAngle < 270)
            {
                gs = g.Save();
                g.ResetTransform();
                var sinRotationAngleInRads = Math.Sin(Math.PI * RotationAngle / 180);
                var cosRotationAngleInRads = Math.Cos(Math.PI * RotationAngle / 180);
                // These deltas move the origin along the rotated axis by the font size minus one,
                // times the scale, and the int casts truncate toward zero. Example: with a font
                // size of 10, scale 1 and angle 180, sin is 0 and cos is -1. That gives an x delta
                // of 0 and a y delta of -9, so the origin sits 9 pixels above the corner.
                var xTextDelta = (int)((SignalFont.Size - 1f) * sinRotationAngleInRads * ScaleFactor);
                var yTextDelta = (int)((SignalFont.Size - 1f) * cosRotationAngleInRads * ScaleFactor);
                g.TranslateTransform(mat[0].X - xTextDelta, mat[0].Y + yTextDelta);
                // The scale is applied again because ResetTransform above removed it along with
                // the rotation.
                g.RotateTransform((180 - RotationAngle) * -1);
                g.ScaleTransform(ScaleFactor, ScaleFactor);
            }

            // A blinking text is drawn only in the on phase, whose flag
            // Bahnuebergang2Gleisig_EventBlink sets; non-blinking text is always drawn.
            if ((m_bTextBlinking && m_bBlinkState) || !m_bTextBlinking)
            {
                using (var brush = new SolidBrush(GetTextColor()))
                {
                    using (var font = SignalFont)
                    {
                        var brectangle = textRect;
                        // The drawing box is raised 2, made 2 taller and 10 wider than textRect,
                        // while the white fill and the hit rectangle keep the unenlarged textRect.
                        brectangle.Y -= 2; brectangle.Height += 2; brectangle.Width += 10;
                        g.DrawString(Text, font, brush, brectangle, StringFormat.GenericDefault);
                    }
                }
            }

            using (var brush = new SolidBrush(EstwColor.WhiteColor))
            {
                using (var font = SignalFontSmall)
                {
                    // The km label is centred on x 0 at y 58, below the symbol, using the size
                    // measured before the flip.
                    g.DrawString(KmText, font, brush, new RectangleF(new PointF(-kmTextSize.Width / 2, 58), kmTextSize));
                }
            }

            // Inside a flip, the "A" and the km label are flipped along with the name text, since
            // they are drawn before the restore.
            if (Automatiksperre)
            {
                var auftextSize = g.MeasureString("A", SignalFontSmall);
                using (var brush = new SolidBrush(EstwColor.YellowColor))
                {
                    using (var font = SignalFontSmall)
                    {
                        g.DrawString("A", font, brush, new RectangleF(new PointF(-5, -30), auftextSize));
                    }
                }
            }


            // The restore runs only under the same angle condition that saved the state, so a save
            // always has a matching restore.
            if (RotationAngle > 90 && RotationAngle < 270)
            {
                if (gs != null)
                {
                    g.Restore(gs);
                }
            }

            // The hit areas are drawn after the restore, in the normal rotated frame rather than
            // the flipped one.
            if (ShowHitAreas)
            {
                // Ausschnitt wo der Text liegt und mit Maus angeklickt werden kann
                using (var brush = new HatchBrush(HatchStyle.Percent50, Color.Pink))
                {
                    // Reading the properties here shows any non-empty values set from outside
                    // instead of the textRect defaults.
                    var mnr = new Rectangle(TextHitOffsetPoint, TextHitSize);
                    g.FillRectangle(brush, mnr);
                }

                // Ausschnitt wo das Symbol liegt und mit Maus angeklickt werden kann
                using (var brush = new HatchBrush(HatchStyle.Percent50, Color.LightGreen))
                {
                    var mnr = new Rectangle(SymbolHitOffsetPoint, SymbolHitSize);
                    g.FillRectangle(brush, mnr);
                }

                // Ausschnitt der die Strecken berührt und mit Maus angeklickt werden kann
                using (var brush = new HatchBrush(HatchStyle.Percent50, Color.LightBlue))
                {
                    var mnr = new Rectangle(ArrangeRailwayHitOffsetPoint, ArrangeRailwayHitSize);
                    g.FillRectangle(brush, mnr);
                }
            }
        }

        /// <summary>
		/// Painted Selektierungsquadrate.
		/// </summary>
		public override void OnPaint_SelectionGrids(object sender, PaintEventArgs eventArgs)
        {
            // Same transform as the other layers, so the fields line up with the track lines drawn
            // in local coordinates.
            var g = eventArgs.Graphics;
            g.ResetTransform();
            g.TranslateTransform(RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y);
            g.RotateTransform(RotationAngle);
            g.ScaleTransform(ScaleFactor, ScaleFactor);

            // Haltebereich Gleis 1
            if (ShowGleis1SelectState || MerkerTextObGleis1Exist)
            {
                // This is a 29 by 17 rectangle from x -14 to 15, centred on track 1 at y 0. Track
                // 2 below uses the same shape moved down by 28.
                var pt1Gleis1 = new PointF(-14, -8.5f);
                var pt2Gleis1 = new PointF(-14, 8.5f);
                var pt3Gleis1 = new PointF(15, -8.5f);
                var pt4Gleis1 = new PointF(15, 8.5f);
                // The order pt1, pt3, pt4, pt2 walks the corners around the edge; the declared
                // order pt1 to pt4 would cross itself into a bow-tie.
                var pointsGleis1 = new[] { pt1Gleis1, pt3Gleis1, pt4Gleis1, pt2Gleis1 };
                using (var path = new GraphicsPath())
                {
                    path.AddPolygon(pointsGleis1);
                    // The hatched fill is used only while the select state is shown. If only the
                    // stored-text flag is set, the else branch paints the field gray.
                    if (SelectStateBrush == SelectStateBrushType.Hatch && ShowGleis1SelectState)
                    {
                        using (var brush = new HatchBrush(HatchStyle.Percent50, SelectStateColor, BackColor))
                            g.FillPath(brush, path);
                        using (var pen = new Pen(EstwColor.BlackColor))
                        {
                            // A 3-pixel line marks a route over track 1, but not under road
                            // protection or automatic block.
                            if ((UsedByCompleteRailwayGleis1 || UsedByArrangeRailwayGleis1) && !RoadProtectionGleis1 && !IsSelbstblockGleis1)
                                pen.Width = 3;
                            else
                                pen.Width = 1;
                            // Road protection replaces the centre line with two lines at y -4 and
                            // 4. All lines run to x 18, three past the field's right edge at 15.
                            if (!RoadProtectionGleis1)
                                g.DrawLine(pen, new Point(-14, 0), new Point(18, 0));
                            else
                            {
                                g.DrawLine(pen, new PointF(-14, -4), new PointF(18, -4));
                                g.DrawLine(pen, new PointF(-14, 4), new PointF(18, 4));
                            }
                        }
                    }
                    else
                    {
                        if (ShowGleis1SelectState)
                        {
                            using (var brush = new SolidBrush(SelectStateColor))
                                g.FillPath(brush, path);
                        }
                        else
                        {
                            // Gray is reached only when MerkerTextObGleis1Exist holds without
                            // ShowGleis1SelectState.
                            using (var brush = new SolidBrush(EstwColor.GrayColor))
                                g.FillPath(brush, path);
                        }
                    }
                }
            }

            // Haltebereich Gleis 2
            if (ShowGleis2SelectState || MerkerTextObGleis2Exist)
            {
                // The track 2 field spans y 19.5 to 36.5, centred on y 28, and its corners are
                // ordered the same way as for track 1.
                var pt1Gleis2 = new PointF(-14, 19.5f);
                var pt2Gleis2 = new PointF(-14, 36.5f);
                var pt3Gleis2 = new PointF(15, 19.5f);
                var pt4Gleis2 = new PointF(15, 36.5f);
                var pointsGleis2 = new[] { pt1Gleis2, pt3Gleis2, pt4Gleis2, pt2Gleis2 };
                using (var path = new GraphicsPath())
                {
                    path.AddPolygon(pointsGleis2);
                    if (SelectStateBrush == SelectStateBrushType.Hatch && ShowGleis2SelectState)
                    {
                        using (var brush = new HatchBrush(HatchStyle.Percent50, SelectStateColor, BackColor))
                            g.FillPath(brush, path);
                        using (var pen = new Pen(EstwColor.BlackColor))
                        {
                            if ((UsedByCompleteRailwayGleis2 || UsedByArrangeRailwayGleis2) && !RoadProtectionGleis2 && !IsSelbstblockGleis2)
                                pen.Width = 3;
                            else
                                pen.Width = 1;
                            // The track 2 lines lie at y 28, or at 24 and 32 under road
                            // protection, the same plus and minus 4 spacing as track 1.
                            if (!RoadProtectionGleis2)
                                g.DrawLine(pen, new Point(-14, 28), new Point(18, 28));
                            else
                            {
                                g.DrawLine(pen, new PointF(-14, 24), new PointF(18, 24));
                                g.DrawLine(pen, new PointF(-14, 32), new PointF(18, 32));
                            }
                        }
                    }
                    else
                    {
                        if (ShowGleis2SelectState)
                        {
                            using (var brush = new SolidBrush(SelectStateColor))
                                g.FillPath(brush, path);
                        }
                        else
                        {
                            using (var brush = new SolidBrush(EstwColor.GrayColor))
                                g.FillPath(brush, path);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Draws a yellow triangle and a "FÜ" or "ÜS" label on one side of a track. The caller must
        /// pass a Graphics that already has the symbol transform. gleisOffset shifts everything
        /// vertically, and mRichtung mirrors the triangle for the right side.
        /// </summary>
        private void PaintAdditionalInfos(Graphics g, BueType bueType, bool bPaintLeftSymbol, float gleisOffset)
        {
            PointF commandPoint;
            int mRichtung;
            if (bPaintLeftSymbol)
            {
                commandPoint = new PointF(-23, 11 + gleisOffset);
                mRichtung = 1;
            }
            else
            {
                commandPoint = new PointF(23, -11 + gleisOffset);
                mRichtung = -1;
            }
            // Dreieck für Befehl ausgeführt zeichnen
            using (var path = new GraphicsPath())
            {
                // With offset 0, the left side gives (-23, 11), (-23, 19), (-11, 15), a triangle
                // pointing right. The right side gives (23, -11), (23, -19), (11, -15), pointing
                // left.
                var triangle = new[]
                {
                    new PointF(commandPoint.X, commandPoint.Y),
                    new PointF(commandPoint.X, commandPoint.Y + 8 * mRichtung),
                    new PointF(commandPoint.X + 12 * mRichtung, commandPoint.Y + 4 * mRichtung)
                };

                path.AddPolygon(triangle);

                using (var brush = new SolidBrush(EstwColor.YellowColor))
                {
                    // Antialiasing applies only to this fill; afterwards SmoothingMode is left at
                    // None, whatever the caller had set.
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    g.FillPath(brush, path);
                    g.SmoothingMode = SmoothingMode.None;
                }
            }

            string sBueType;
            // Every value other than FUE, UES included, is labelled "ÜS".
            if (bueType == BueType.FUE)
            {
                sBueType = "FÜ";
            }
            else
            {
                sBueType = "ÜS";
            }
            var signCommandSize = g.MeasureString(sBueType, SignalFont);
            using (var brush = new SolidBrush(EstwColor.YellowColor))
            {
                using (var font = SignalFont)
                {
                    // On the left the label sits at x -49, before the triangle. On the right it
                    // sits at y -25, above the triangle's span from -19 to -11.
                    if (bPaintLeftSymbol)
                    {
                        g.DrawString(sBueType, font, brush, new RectangleF(new PointF(-49, 7 +gleisOffset), signCommandSize));
                    }
                    else
                    {
                        g.DrawString(sBueType, font, brush, new RectangleF(new PointF(26, -25 + gleisOffset), signCommandSize));
                    }
                }
            }
        }
        /// <summary>
        /// Returns red when crossing monitoring is off. It also returns red under permanent
        /// switch-on when the crossing is in Blinklicht, AusfahrtSchrankenGeschlossen or
        /// GefahrRaumFrei, or auxiliary clearance is active. Otherwise it returns yellow.
        /// </summary>
        private EstwColor GetRahmenFarbe()
        {
            if (!this.BueUeberwachung)
                return EstwColor.RedColor;
            else if (DauerEinschaltung && ((BueState == BueState.Blinklicht || BueState == BueState.AusfahrtSchrankenGeschlossen || BueState == BueState.GefahrRaumFrei) || Hilfsfreimeldung))
                return EstwColor.RedColor;
            return EstwColor.YellowColor;
        }
        /// <summary>
        /// The checks run in priority order: occupancy gives red, then a complete route, then an
        /// arranged route, then yellow. The two route colours require that the track is not in
        /// automatic block. White is returned only for an unoccupied track in automatic block.
        /// </summary>
        private EstwColor GetStrangFarbeGleis1()
        {
            if (OccupyStatusGleis1)
                return EstwColor.RedColor;
            else if (UsedByCompleteRailwayGleis1 && !IsSelbstblockGleis1) return EstwColor.CompleteRailway;
            else if (UsedByArrangeRailwayGleis1 && !IsSelbstblockGleis1) return EstwColor.ArrangeRailway;
            else if (!IsSelbstblockGleis1) return EstwColor.YellowColor;
            return EstwColor.WhiteColor;
        }
        /// <summary>
        /// Same chain as GetStrangFarbeGleis1, using the track 2 flags.
        /// </summary>
        private EstwColor GetStrangFarbeGleis2()
        {
            if (OccupyStatusGleis2)
                return EstwColor.RedColor;
            else if (UsedByCompleteRailwayGleis2 && !IsSelbstblockGleis2) return EstwColor.CompleteRailway;
            else if (UsedByArrangeRailwayGleis2 && !IsSelbstblockGleis2) return EstwColor.ArrangeRailway;
            else if (!IsSelbstblockGleis2) return EstwColor.YellowColor;
            return EstwColor.WhiteColor;
        }
        /// <summary>
        /// The Solid selection style forces black; otherwise route and automatic-block colours
        /// show only under auxiliary clearance on the full-barrier-with-fault type, and white in
        /// every other case.
        /// </summary>
        private EstwColor GetBueFreimelderFarbeGleis1()
        {
            if (ShowSelectState && SelectStateBrush == SelectStateBrushType.Solid)
                return EstwColor.BlackColor;
            else
            {
                // Occupancy is checked before the auxiliary-clearance test, so an occupied track
                // shows red whatever the barrier type, unless Solid selection forces black.
                if (OccupyStatusGleis1)
                    return EstwColor.RedColor;
                else if (Hilfsfreimeldung && SchrankenTyp == SchrankenType.Vollschranken)
                {
                    if (UsedByCompleteRailwayGleis1 && !IsSelbstblockGleis1)
                        return EstwColor.CompleteRailway;
                    else if (UsedByArrangeRailwayGleis1 && !IsSelbstblockGleis1)
                        return EstwColor.ArrangeRailway;
                    else
                    {
                        if (IsSelbstblockGleis1)
                            return EstwColor.WhiteColor;
                        else
                            return EstwColor.YellowColor;
                    }
                }
                else
                    return EstwColor.WhiteColor;
            }

        }
        /// <summary>
        /// Same rules as GetBueFreimelderFarbeGleis1, using the track 2 flags.
        /// </summary>
        private EstwColor GetBueFreimelderFarbeGleis2()
        {
            if (ShowSelectState && SelectStateBrush == SelectStateBrushType.Solid)
                return EstwColor.BlackColor;
            else
            {
                if (OccupyStatusGleis2)
                    return EstwColor.RedColor;
                else if (Hilfsfreimeldung && SchrankenTyp == SchrankenType.Vollschranken)
                {
                    if (UsedByCompleteRailwayGleis2 && !IsSelbstblockGleis2)
                        return EstwColor.CompleteRailway;
                    else if (UsedByArrangeRailwayGleis2 && !IsSelbstblockGleis2)
                        return EstwColor.ArrangeRailway;
                    else
                    {
                        if (IsSelbstblockGleis2)
                            return EstwColor.WhiteColor;
                        else
                            return EstwColor.YellowColor;
                    }
                }
                else
                    return EstwColor.WhiteColor;
            }
        }

        /// <summary>
        /// Route colours appear only when the barrier type and state count as secured, or when the
        /// track's type is FUE or UES in any state. The secured pairs are full barriers with
        /// GefahrRaumFrei, half barriers with EinfahrtSchrankenGeschlossen, and no barriers with
        /// Blinklicht or AusfahrtSchrankenGeschlossen. Example: half barriers in GefahrRaumFrei on
        /// an ordinary track with a complete route fall through to yellow or white.
        /// </summary>
        private EstwColor GetStellungsmelderFarbeGleis1()
        {
            if (ShowSelectState && SelectStateBrush == SelectStateBrushType.Solid)
                return EstwColor.BlackColor;
            else if (OccupyStatusGleis1)
                return EstwColor.RedColor;
            else if (UsedByCompleteRailwayGleis1 &&
                     ((SchrankenTyp == SchrankenType.Vollschranken && BueState == BueState.GefahrRaumFrei) ||
                      (SchrankenTyp == SchrankenType.Halbschranken && BueState == BueState.EinfahrtSchrankenGeschlossen) ||
                      (SchrankenTyp == SchrankenType.Keine && (BueState == BueState.Blinklicht || BueState == BueState.AusfahrtSchrankenGeschlossen)) ||
                      (BueTypeGleis1 == BueType.FUE || BueTypeGleis1 == BueType.UES)) && !IsSelbstblockGleis1)
                return EstwColor.CompleteRailway;
            else if (UsedByArrangeRailwayGleis1 &&
                     ((SchrankenTyp == SchrankenType.Vollschranken && BueState == BueState.GefahrRaumFrei) ||
                      (SchrankenTyp == SchrankenType.Halbschranken && BueState == BueState.EinfahrtSchrankenGeschlossen) ||
                      (SchrankenTyp == SchrankenType.Keine && (BueState == BueState.Blinklicht || BueState == BueState.AusfahrtSchrankenGeschlossen)) ||
                      (BueTypeGleis1 == BueType.FUE || BueTypeGleis1 == BueType.UES)) && !IsSelbstblockGleis1)
                return EstwColor.ArrangeRailway;
            else
            {
                // Outside those cases, automatic block gives white; otherwise yellow is returned
                // only when SupportGfmGleis1 is set.
                if (IsSelbstblockGleis1)
                    return EstwColor.WhiteColor;
                else
                {
                    if (SupportGfmGleis1)
                        return EstwColor.YellowColor;
                    else
                        return EstwColor.WhiteColor;
                }
            }
        }
        /// <summary>
        /// Same rules as GetStellungsmelderFarbeGleis1, using the track 2 flags and the track 2
        /// type.
        /// </summary>
        private EstwColor GetStellungsmelderFarbeGleis2()
        {
            if (ShowSelectState && SelectStateBrush == SelectStateBrushType.Solid)
                return EstwColor.BlackColor;
            else if (OccupyStatusGleis2)
                return EstwColor.RedColor;
            else if (UsedByCompleteRailwayGleis2 &&
                     ((SchrankenTyp == SchrankenType.Vollschranken && BueState == BueState.GefahrRaumFrei) ||
                      (SchrankenTyp == SchrankenType.Halbschranken && BueState == BueState.EinfahrtSchrankenGeschlossen) ||
                      (SchrankenTyp == SchrankenType.Keine && (BueState == BueState.Blinklicht || BueState == BueState.AusfahrtSchrankenGeschlossen)) ||
                      (BueTypeGleis2 == BueType.FUE || BueTypeGleis2 == BueType.UES)) && !IsSelbstblockGleis2)
                return EstwColor.CompleteRailway;
            else if (UsedByArrangeRailwayGleis2 &&
                     ((SchrankenTyp == SchrankenType.Vollschranken && BueState == BueState.GefahrRaumFrei) ||
                      (SchrankenTyp == SchrankenType.Halbschranken && BueState == BueState.EinfahrtSchrankenGeschlossen) ||
                      (SchrankenTyp == SchrankenType.Keine && (BueState == BueState.Blinklicht || BueState == BueState.AusfahrtSchrankenGeschlossen)) ||
                      (BueTypeGleis2 == BueType.FUE || BueTypeGleis2 == BueType.UES)) && !IsSelbstblockGleis2)
                return EstwColor.ArrangeRailway;
            else
            {
                if (IsSelbstblockGleis2)
                    return EstwColor.WhiteColor;
                else
                {
                    if (SupportGfmGleis2)
                        return EstwColor.YellowColor;
                    else
                        return EstwColor.WhiteColor;
                }
            }
        }

        /// <value>The selbstblockGleis1 flag.</value>
        [Category("ESTWDesigner"),
        Description("BÜ Gleis 1 ist in einem Selbstblock Streckenabschnitt (default = false)"),
        DisplayName("Selbstblock Gleis 1")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false), ESTWBrowsable(true), Browsable(true)]
        public bool IsSelbstblockGleis1
        {
            get => m_bIsSelbstblockGleis1;
            // A repaint is requested only on a real change. Both this control and m_layerControl
            // are invalidated, because the track, detector and indicator colours depend on this
            // flag.
            set
            {
                if (m_bIsSelbstblockGleis1 != value)
                {
                    m_bIsSelbstblockGleis1 = value;
                    Invalidate();
                    m_layerControl.Invalidate();
                }
            }
        }

        /// <value>The selbstblockGleis2 flag.</value>
        [Category("ESTWDesigner"),
        Description("BÜ Gleis 2 ist in einem Selbstblock Streckenabschnitt (default = false)"),
        DisplayName("Selbstblock Gleis 2")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false), ESTWBrowsable(true), Browsable(true)]
        public bool IsSelbstblockGleis2
        {
            get => m_bIsSelbstblockGleis2;
            // Same change check and double invalidation as for track 1.
            set
            {
                if (m_bIsSelbstblockGleis2 != value)
                {
                    m_bIsSelbstblockGleis2 = value;
                    Invalidate();
                    m_layerControl.Invalidate();
                }
            }
        }

        /// <summary>
        /// Stores the on/off phase that OnPaint_Texts reads while the text is blinking, then
        /// requests a repaint so the text appears or disappears.
        /// </summary>
        private void Bahnuebergang2Gleisig_EventBlink(object sender, BlinkEventArgs e)
        {
            m_bBlinkState = e.BlinkStateOn;
            Invalidate();
        }
    }
}
