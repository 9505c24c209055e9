/*
 * Draws the track arms of a crossing switch symbol with GDI+ and keeps this control's subscription
 * to the shared blink event in line with its blinking flags. OnPaint_Tracks sets a translate,
 * rotate and scale transform. It builds the arm end points for one of two mount directions by
 * mirroring one pair of arms through the origin, and fills in a default text hit area when none is
 * set. It then prepares one pen per Strang, which is thick when a route uses that Strang under a
 * matching Illumination. It draws up to four arms, as single lines or, with RoadProtection, as
 * pairs of parallel lines, chosen by the monitoring flags, the Aufgefahren flags, Illumination and
 * m_bBlinkState. Last, it paints angle symbols when DriveCount is positive and adds or removes the
 * blink handler.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using ESTW.ClientServerInterfaces.ESTWStellwerk;
using System.Windows.Forms.Design;
using System.ComponentModel.Design;



namespace ESTW
{
    /// <summary>
    /// The Kreuzungsgruppe-Berue class captures a graphical Berue representation specific for
    /// a drivable crossing switch with a two Weichen pair. The graphical Berue implementation is similar
    /// to the Weichengruppe-Berue except, that the object can have four connected tracks.
    /// The Kreuzungsgruppe-Berue class is derived from the base UiBase class.
    /// </summary>
    public sealed partial class KreuzungsgruppeBerue : UiBase
    {
        #region UiBase

        /// <summary>
        /// Occurs during the drawing process of a berue GUI instance. The method can not be called directly,
        /// because it is an EventHandler called by the base class. The graphics object which is contained in
        /// the parameter list represents the painting base.
        /// This method handles the special case of drawing the gleise of a Kreuzungsgruppenweiche. This object
        /// holds four connected Gleisabschnitte.
        /// </summary>
        /// <param name="sender">The object firing the event.</param>
        /// <param name="eventArgs">OnPaint event argument with the graphical base.</param>
        public override void OnPaint_Tracks(object sender, PaintEventArgs eventArgs)
        {
            Graphics graphics = eventArgs.Graphics;
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            // The transform is reset first so the result does not depend on any transform already
            // set on the Graphics object, and the three calls below do not stack onto it.
            graphics.ResetTransform();
            // Transforms ESTW relative berue coordinates into real appearing berue coordinates.
            graphics.TranslateTransform(this.RotationFixPoint.X + this.Location.X, this.RotationFixPoint.Y + this.Location.Y);
            // Each transform call prepends to the matrix, so a drawn point is scaled first, then
            // rotated around the symbol origin, then moved to RotationFixPoint plus Location. With
            // ScaleFactor 2 and RotationAngle 0, pointB (-7,-14) lands 14 left of and 28 above
            // that anchor, and any rotation turns the symbol around the anchor, not around the
            // control's corner.
            graphics.RotateTransform(this.RotationAngle);
            graphics.ScaleTransform(this.ScaleFactor, this.ScaleFactor);
            // All points start at the origin. A Mountdirection other than Mount_linksobenrechtsunten or Mount_linksuntenrechtsoben leaves every
            // point at (0,0), so all arms collapse to zero-length lines.
            PointF pointA = new PointF(0, 0);
            PointF pointB = new PointF(0, 0);
            PointF pointC = new PointF(0, 0);
            PointF pointD = new PointF(0, 0);
            PointF baseStrangEnd3 = new PointF(0, 0);
            PointF baseStrangEnd2 = new PointF(0, 0);
            PointF baseStrangEnd4 = new PointF(0, 0);
            PointF baseStrangEnd1 = new PointF(0, 0);
            PointF fahrtenKreis1 = new PointF(0, 0);
            PointF fahrtenKreis2 = new PointF(0, 0);

            #region KreuzungsconstanPoints

            // For Mount_linksobenrechtsunten the diagonal arm runs from the origin to (-7,-14), the upper left. Mount_linksuntenrechtsoben differs
            // only in the sign of pointB.Y, which mirrors the diagonal to (-7,14).
            if (Mountdirection == MountDirection.Mount_linksobenrechtsunten)
            {
                // In this mount direction every drawn arm starts at the origin. pointA to pointB
                // runs up and left to (-7,-14), pointD to baseStrangEnd4 runs left to (-16,0),
                // baseStrangEnd3 to baseStrangEnd2 runs down and right to (7,14), and
                // fahrtenKreis2 to fahrtenKreis1 runs right to (17,0). pointC and baseStrangEnd1
                // are never drawn as arms; they only anchor the angle symbols further out, at x =
                // -21 and x = 21.
                pointA = new PointF(0, 0);
                pointB = new PointF(-7, -14);
                pointC = new PointF(-21, 0);
                pointD = new PointF(0, 0);
                baseStrangEnd4 = new PointF(-16, 0);

                // calculate all points for the second strang (connection 3-4)
                baseStrangEnd3 = new PointF(pointA.X * -1, pointA.Y * -1);
                // The second pair of arms is the first pair mirrored through the origin. For Mount_linksobenrechtsunten,
                // pointB (-7,-14) gives baseStrangEnd2 (7,14), and pointC (-21,0) gives
                // baseStrangEnd1 (21,0).
                baseStrangEnd2 = new PointF(pointB.X * -1, pointB.Y * -1);
                baseStrangEnd1 = new PointF(pointC.X * -1, pointC.Y * -1);
                fahrtenKreis2 = new PointF(pointD.X * -1, pointD.Y * -1);
                // fahrtenKreis1 mirrors baseStrangEnd4 and then adds 1 to x, so (-16,0) becomes
                // (17,0), and the right horizontal arm is one unit longer than the left one.
                fahrtenKreis1 = new PointF((baseStrangEnd4.X * -1) + 1, baseStrangEnd4.Y * -1);
            }
            else if (Mountdirection == MountDirection.Mount_linksuntenrechtsoben)
            {
                pointA = new PointF(0, 0);
                pointB = new PointF(-7, 14);
                pointC = new PointF(-21, 0);
                pointD = new PointF(0, 0);
                baseStrangEnd4 = new PointF(-16, 0);

                // calculate all points for the second strang (connection 3-4)
                baseStrangEnd3 = new PointF(pointA.X * -1, pointA.Y * -1);
                // Same mirroring as for Mount_linksobenrechtsunten. Here pointB (-7,14) gives baseStrangEnd2 (7,-14).
                baseStrangEnd2 = new PointF(pointB.X * -1, pointB.Y * -1);
                baseStrangEnd1 = new PointF(pointC.X * -1, pointC.Y * -1);
                fahrtenKreis2 = new PointF(pointD.X * -1, pointD.Y * -1);
                fahrtenKreis1 = new PointF((baseStrangEnd4.X * -1) + 1, baseStrangEnd4.Y * -1);
            }

            // The default is written into the backing field only while the property still equals
            // Point.Empty, so a value set elsewhere is kept. A value that was set to empty on
            // purpose is replaced on the next paint.
            if (this.TextHitOffsetPoint == Point.Empty)
            {
                this.m_textHitOffsetPoint = new Point(-16, -14);
            }

            if (this.TextHitSize == System.Drawing.Size.Empty)
            {
                // With the offset (-16,-14) this default gives a 32 by 28 box from (-16,-14) to
                // (16,14), centred on (0,0).
                this.m_textHitSize = new System.Drawing.Size(32, 28);
            }

            #endregion


            #region Paint Berue

            // The four colours are read once per paint, and each becomes the base colour of one
            // pen: Strang1 for greenPen, Strang2 for bluePen, Strang3 for grayPen and Strang4 for
            // yellowPen. The actual colour comes from these results, not from the pen names.
            EstwColor colorStrang4 = GetStrang4Farbe();
            EstwColor colorStrang3 = GetStrang3Farbe();
            EstwColor colorStrang2 = GetStrang2Farbe();
            EstwColor colorStrang1 = GetStrang1Farbe();

            // The four pens are nested in using blocks, so all of them exist during drawing and
            // each is disposed when its block ends, also when drawing throws.
            using (Pen greenPen = new Pen(colorStrang1))
            {
                // Width 3 marks a Strang that a route uses. Because && binds tighter than ||, the
                // test reads: UsedByCompleteRailway or UsedByArrangeRailway, and Illumination
                // Abzweig1und3oben or Kreuzung1und2waagrecht, and no RoadProtection. Every other
                // case gives width 1, and so does every road protection paint.
                if ((this.UsedByCompleteRailway &&
                    (this.Illumination == KreuzungsweichenAusleuchtung.Abzweig1und3oben || this.Illumination == KreuzungsweichenAusleuchtung.Kreuzung1und2waagrecht) ||
                    this.UsedByArrangeRailway &&
                    (this.Illumination == KreuzungsweichenAusleuchtung.Abzweig1und3oben || this.Illumination == KreuzungsweichenAusleuchtung.Kreuzung1und2waagrecht))
                    && !this.RoadProtection)
                {
                    greenPen.Width = 3;
                }
                else
                {
                    greenPen.Width = 1;
                }

                using (Pen bluePen = new Pen(colorStrang2))
                {
                    // Same rule for Strang2, with Abzweig2und4unten or Kreuzung1und2waagrecht.
                    // Across the four pens, each Kreuzung value and each Abzweig value thickens
                    // exactly two pens.
                    if ((this.UsedByCompleteRailway &&
                        (this.Illumination == KreuzungsweichenAusleuchtung.Abzweig2und4unten || this.Illumination == KreuzungsweichenAusleuchtung.Kreuzung1und2waagrecht) ||
                        this.UsedByArrangeRailway &&
                        (this.Illumination == KreuzungsweichenAusleuchtung.Abzweig2und4unten || this.Illumination == KreuzungsweichenAusleuchtung.Kreuzung1und2waagrecht))
                        && !this.RoadProtection)
                    {
                        bluePen.Width = 3;
                    }
                    else
                    {
                        bluePen.Width = 1;
                    }

                    using (Pen grayPen = new Pen(colorStrang3))
                    {
                        // Strang3 is thick for Abzweig1und3oben or Kreuzung3und4schraeg.
                        if ((this.UsedByCompleteRailway &&
                            (this.Illumination == KreuzungsweichenAusleuchtung.Abzweig1und3oben || this.Illumination == KreuzungsweichenAusleuchtung.Kreuzung3und4schraeg) ||
                            this.UsedByArrangeRailway &&
                            (this.Illumination == KreuzungsweichenAusleuchtung.Abzweig1und3oben || this.Illumination == KreuzungsweichenAusleuchtung.Kreuzung3und4schraeg))
                            && !this.RoadProtection)
                        {
                            grayPen.Width = 3;
                        }
                        else
                        {
                            grayPen.Width = 1;
                        }

                        using (Pen yellowPen = new Pen(colorStrang4))
                        {
                            // Strang4 is thick for Abzweig2und4unten or Kreuzung3und4schraeg.
                            if ((this.UsedByCompleteRailway &&
                                (this.Illumination == KreuzungsweichenAusleuchtung.Abzweig2und4unten || this.Illumination == KreuzungsweichenAusleuchtung.Kreuzung3und4schraeg) ||
                                this.UsedByArrangeRailway &&
                                (this.Illumination == KreuzungsweichenAusleuchtung.Abzweig2und4unten || this.Illumination == KreuzungsweichenAusleuchtung.Kreuzung3und4schraeg))
                                && !this.RoadProtection)
                            {
                                yellowPen.Width = 3;
                            }
                            else
                            {
                                yellowPen.Width = 1;
                            }

                            // Square caps extend each line by half the pen width past both end
                            // points, so the arms that meet at the origin overlap there. For a
                            // width 3 pen the extension is 1.5 units before scaling.
                            grayPen.EndCap = System.Drawing.Drawing2D.LineCap.Square;
                            bluePen.EndCap = System.Drawing.Drawing2D.LineCap.Square;
                            yellowPen.EndCap = System.Drawing.Drawing2D.LineCap.Square;
                            greenPen.EndCap = System.Drawing.Drawing2D.LineCap.Square;

                            #region Paint Berue

                            // colorbackup is shared by all branches. Each arm stores its pen
                            // colour here before a possible switch to white and puts it back right
                            // after drawing.
                            Color colorbackup;

                            // Mount_linksobenrechtsunten and the other mount direction draw the same four conditions, but
                            // onto swapped geometry. For example, the grayPen arm is pointA-pointB
                            // for Mount_linksobenrechtsunten and baseStrangEnd3-baseStrangEnd2 otherwise.
                            if (this.Mountdirection == MountDirection.Mount_linksobenrechtsunten)
                            {
                                // Paint the first strang when Strang1 mustn´t have roadprotection, else paint the road protection.
                                if (!RoadProtection)
                                {
                                    // Draw Strang 1 with or without Weichenüberwachung! 
                                    // If the Weichenüberwachung is done than draw gray otherwise draw with the GFM coloration
                                    if ((this.WeichenueberwachungAB_A && !AufgefahrenAB_A) || (AufgefahrenAB_A && this.m_bBlinkState) || (!this.WeichenueberwachungAB_A && (!(!this.m_bBlinkState && this.Illumination != KreuzungsweichenAusleuchtung.Kreuzung1und2waagrecht) || this.Illumination == KreuzungsweichenAusleuchtung.Abzweig2und4unten)))
                                    {
                                        // This is the first arm test. In simpler terms, the arm is
                                        // drawn in three cases: monitoring is on and the switch is
                                        // not aufgefahren; the switch is aufgefahren and
                                        // m_bBlinkState is true; or monitoring is off and
                                        // m_bBlinkState is true or Illumination is
                                        // Kreuzung1und2waagrecht or Abzweig2und4unten. For
                                        // example, with monitoring off, m_bBlinkState false and
                                        // Kreuzung3und4schraeg, the arm is hidden.
                                        colorbackup = grayPen.Color;

                                        // Without GFM support for this Strang, the arm is drawn
                                        // white and dashed instead of in the Strang colour. The
                                        // width set above is kept.
                                        if (!SupportGfmStrang3)
                                        {
                                            grayPen.Color = EstwColor.WhiteColor;
                                            grayPen.DashStyle = DashStyle.Dash;
                                        }

                                        // Arm from the origin up and left to (-7,-14).
                                        graphics.DrawLine(grayPen, pointA, pointB);

                                        // Colour and dash style are put back so the pen ends this
                                        // arm in its base state. The dash style is set to Solid
                                        // even when it was not changed.
                                        grayPen.Color = colorbackup;
                                        grayPen.DashStyle = DashStyle.Solid;
                                    }

                                    // Second AB_A test. It differs from the first only in the
                                    // Illumination pair: with monitoring off, it shows when
                                    // m_bBlinkState is true or Illumination is
                                    // Kreuzung3und4schraeg or Abzweig1und3oben. The two pairs
                                    // share no value, so under a steady Illumination with
                                    // m_bBlinkState false, at most one of the two AB_A arms shows.
                                    if ((this.WeichenueberwachungAB_A && !AufgefahrenAB_A) || (AufgefahrenAB_A && this.m_bBlinkState) || (!this.WeichenueberwachungAB_A && (!(!this.m_bBlinkState && this.Illumination != KreuzungsweichenAusleuchtung.Kreuzung3und4schraeg) || this.Illumination == KreuzungsweichenAusleuchtung.Abzweig1und3oben)))
                                    {
                                        colorbackup = bluePen.Color;

                                        if (!SupportGfmStrang2)
                                        {
                                            bluePen.Color = EstwColor.WhiteColor;
                                            bluePen.DashStyle = DashStyle.Dash;
                                        }

                                        // Left horizontal arm from the origin to (-16,0).
                                        graphics.DrawLine(bluePen, pointD, baseStrangEnd4);

                                        bluePen.Color = colorbackup;
                                        bluePen.DashStyle = DashStyle.Solid;
                                    }

                                    // First CD_B test. With monitoring off, it matches
                                    // Kreuzung1und2waagrecht or Abzweig1und3oben. It reads
                                    // WeichenueberwachungCD_B and AufgefahrenCD_B, so this half of
                                    // the crossing is monitored and blinks apart from the AB_A
                                    // half.
                                    if ((this.WeichenueberwachungCD_B && !AufgefahrenCD_B) || (AufgefahrenCD_B && this.m_bBlinkState) || (!this.WeichenueberwachungCD_B && (!(!this.m_bBlinkState && this.Illumination != KreuzungsweichenAusleuchtung.Kreuzung1und2waagrecht) || this.Illumination == KreuzungsweichenAusleuchtung.Abzweig1und3oben)))
                                    {
                                        colorbackup = yellowPen.Color;

                                        if (!SupportGfmStrang4)
                                        {
                                            yellowPen.Color = EstwColor.WhiteColor;
                                            yellowPen.DashStyle = DashStyle.Dash;    
                                        }

                                        // Arm from the origin down and right to (7,14), the mirror
                                        // of pointA-pointB.
                                        graphics.DrawLine(yellowPen, baseStrangEnd3, baseStrangEnd2);

                                        yellowPen.Color = colorbackup;
                                        yellowPen.DashStyle = DashStyle.Solid;
                                    }

                                    // Last test, with Kreuzung3und4schraeg or Abzweig2und4unten
                                    // when monitoring is off. Traced through all four tests,
                                    // Kreuzung1und2waagrecht shows pointA-pointB and
                                    // baseStrangEnd3-baseStrangEnd2, the two halves of the
                                    // diagonal. Kreuzung3und4schraeg shows both horizontal arms.
                                    // Abzweig1und3oben shows the left arm and the lower right
                                    // diagonal. Abzweig2und4unten shows the upper left diagonal
                                    // and the right arm.
                                    if ((this.WeichenueberwachungCD_B && !AufgefahrenCD_B) || (AufgefahrenCD_B && this.m_bBlinkState) || (!this.WeichenueberwachungCD_B && (!(!this.m_bBlinkState && this.Illumination != KreuzungsweichenAusleuchtung.Kreuzung3und4schraeg) || this.Illumination == KreuzungsweichenAusleuchtung.Abzweig2und4unten)))
                                    {
                                        colorbackup = greenPen.Color;

                                        if (!SupportGfmStrang1)
                                        {
                                            greenPen.Color = EstwColor.WhiteColor;
                                            greenPen.DashStyle = DashStyle.Dash;
                                        }

                                        // Right horizontal arm from the origin to (17,0).
                                        graphics.DrawLine(greenPen, fahrtenKreis2, fahrtenKreis1);

                                        greenPen.Color = colorbackup;
                                        greenPen.DashStyle = DashStyle.Solid;
                                    }
                                }
                                else
                                {
                                    // With RoadProtection the same four tests choose the arms.
                                    // Each arm becomes two lines, shifted 4 units to either side,
                                    // and every pen has width 1 here because the width rules all
                                    // require no RoadProtection.
                                    if ((this.WeichenueberwachungAB_A && !AufgefahrenAB_A) || (AufgefahrenAB_A && this.m_bBlinkState) || (!this.WeichenueberwachungAB_A && (!(!this.m_bBlinkState && this.Illumination != KreuzungsweichenAusleuchtung.Kreuzung1und2waagrecht) || this.Illumination == KreuzungsweichenAusleuchtung.Abzweig2und4unten)))
                                    {
                                        colorbackup = grayPen.Color;

                                        if (!SupportGfmStrang3)
                                        {
                                            grayPen.Color = EstwColor.WhiteColor;
                                            grayPen.DashStyle = DashStyle.Dash;
                                        }

                                        // The pair runs from (-6.66,-4) to (-11,-14) and from
                                        // (1.34,-4) to (-3,-14): pointB moved 4 left and 4 right,
                                        // with both start points 4 above the origin and shifted by
                                        // -2.66 in x.
                                        graphics.DrawLine(grayPen, new PointF(pointA.X - 4 - (float)2.66, pointA.Y - 4), new PointF(pointB.X - 4, pointB.Y));
                                        graphics.DrawLine(grayPen, new PointF(pointA.X + 4 - (float)2.66, pointA.Y - 4), new PointF(pointB.X + 4, pointB.Y));

                                        grayPen.Color = colorbackup;
                                        grayPen.DashStyle = DashStyle.Solid;
                                    }

                                    if ((this.WeichenueberwachungAB_A && !AufgefahrenAB_A) || (AufgefahrenAB_A && this.m_bBlinkState) || (!this.WeichenueberwachungAB_A && (!(!this.m_bBlinkState && this.Illumination != KreuzungsweichenAusleuchtung.Kreuzung3und4schraeg) || this.Illumination == KreuzungsweichenAusleuchtung.Abzweig1und3oben)))
                                    {
                                        colorbackup = bluePen.Color;

                                        if (!SupportGfmStrang2)
                                        {
                                            bluePen.Color = EstwColor.WhiteColor;
                                            bluePen.DashStyle = DashStyle.Dash;
                                        }

                                        // The pair lies at y = -4 and y = 4 and ends at x = -16.
                                        // The upper line starts at x = -6.66 and the lower one at
                                        // x = -1.34, so the two starts are staggered.
                                        graphics.DrawLine(bluePen, new PointF(pointD.X - 4 - (float)2.66, pointD.Y - 4), new PointF(baseStrangEnd4.X, baseStrangEnd4.Y - 4));
                                        graphics.DrawLine(bluePen, new PointF(pointD.X - 4 + (float)2.66, pointD.Y + 4), new PointF(baseStrangEnd4.X, baseStrangEnd4.Y + 4));

                                        bluePen.Color = colorbackup;
                                        bluePen.DashStyle = DashStyle.Solid;
                                    }

                                    if ((this.WeichenueberwachungCD_B && !AufgefahrenCD_B) || (AufgefahrenCD_B && this.m_bBlinkState) || (!this.WeichenueberwachungCD_B && (!(!this.m_bBlinkState && this.Illumination != KreuzungsweichenAusleuchtung.Kreuzung1und2waagrecht) || this.Illumination == KreuzungsweichenAusleuchtung.Abzweig1und3oben)))
                                    {
                                        colorbackup = yellowPen.Color;

                                        if (!SupportGfmStrang4)
                                        {
                                            yellowPen.Color = EstwColor.WhiteColor;
                                            yellowPen.DashStyle = DashStyle.Dash;
                                        }

                                        // The pair runs from (-1.34,4) to (3,14) and from (6.66,4)
                                        // to (11,14), with both start points 4 below the origin.
                                        graphics.DrawLine(yellowPen, new PointF(baseStrangEnd3.X - 4 + (float)2.66, baseStrangEnd3.Y + 4), new PointF(baseStrangEnd2.X - 4, baseStrangEnd2.Y));
                                        graphics.DrawLine(yellowPen, new PointF(baseStrangEnd3.X + 4 + (float)2.66, baseStrangEnd3.Y + 4), new PointF(baseStrangEnd2.X + 4, baseStrangEnd2.Y));

                                        yellowPen.Color = colorbackup;
                                        yellowPen.DashStyle = DashStyle.Solid;
                                    }

                                    if ((this.WeichenueberwachungCD_B && !AufgefahrenCD_B) || (AufgefahrenCD_B && this.m_bBlinkState) || (!this.WeichenueberwachungCD_B && (!(!this.m_bBlinkState && this.Illumination != KreuzungsweichenAusleuchtung.Kreuzung3und4schraeg) || this.Illumination == KreuzungsweichenAusleuchtung.Abzweig2und4unten)))
                                    {
                                        colorbackup = greenPen.Color;

                                        if (!SupportGfmStrang1)
                                        {
                                            greenPen.Color = EstwColor.WhiteColor;
                                            greenPen.DashStyle = DashStyle.Dash;
                                        }

                                        // The pair lies at y = -4 and y = 4 and ends at x = 17.
                                        // The upper line starts at x = 1.34 and the lower one at x
                                        // = 6.66.
                                        graphics.DrawLine(greenPen, new PointF(fahrtenKreis2.X + 4 - (float)2.66, fahrtenKreis2.Y - 4), new PointF(fahrtenKreis1.X, fahrtenKreis1.Y - 4));
                                        graphics.DrawLine(greenPen, new PointF(fahrtenKreis2.X + 4 + (float)2.66, fahrtenKreis2.Y + 4), new PointF(fahrtenKreis1.X, fahrtenKreis1.Y + 4));

                                        greenPen.Color = colorbackup;
                                        greenPen.DashStyle = DashStyle.Solid;
                                    }
                                }
                            }
                            else
                            {
                                // Paint the second strang when Strang1 mustn´t have roadprotection, else paint the road protection.
                                if (!RoadProtection)
                                {
                                    // Draw Strang 1 with or without Weichenüberwachung! 
                                    // If the Weichenüberwachung is done than draw gray otherwise draw with the GFM coloration
                                    if ((this.WeichenueberwachungAB_A && !AufgefahrenAB_A) || (AufgefahrenAB_A && this.m_bBlinkState) || (!this.WeichenueberwachungAB_A && (!(!this.m_bBlinkState && this.Illumination != KreuzungsweichenAusleuchtung.Kreuzung1und2waagrecht) || this.Illumination == KreuzungsweichenAusleuchtung.Abzweig2und4unten)))
                                    {
                                        // Every mount direction other than
                                        // Mount_linksobenrechtsunten lands in this branch. Each
                                        // test keeps its pen, but it draws on other points.
                                        // Together with the mirrored pointB, this makes the
                                        // Mount_linksuntenrechtsoben picture the other picture
                                        // flipped left to right: the first test draws to (7,-14)
                                        // instead of (-7,-14), and the second draws the right arm
                                        // instead of the left one.
                                        colorbackup = grayPen.Color;

                                        if (!SupportGfmStrang3)
                                        {
                                            grayPen.Color = EstwColor.WhiteColor;
                                            grayPen.DashStyle = DashStyle.Dash;
                                        }

                                        // Arm from the origin to baseStrangEnd2, which is (7,-14)
                                        // for Mount_linksuntenrechtsoben.
                                        graphics.DrawLine(grayPen, baseStrangEnd3, baseStrangEnd2);

                                        grayPen.Color = colorbackup;
                                        grayPen.DashStyle = DashStyle.Solid;
                                    }

                                    if ((this.WeichenueberwachungAB_A && !AufgefahrenAB_A) || (AufgefahrenAB_A && this.m_bBlinkState) || (!this.WeichenueberwachungAB_A && (!(!this.m_bBlinkState && this.Illumination != KreuzungsweichenAusleuchtung.Kreuzung3und4schraeg) || this.Illumination == KreuzungsweichenAusleuchtung.Abzweig1und3oben)))
                                    {
                                        colorbackup = bluePen.Color;

                                        if (!SupportGfmStrang2)
                                        {
                                            bluePen.Color = EstwColor.WhiteColor;
                                            bluePen.DashStyle = DashStyle.Dash;
                                        }

                                        // Right horizontal arm to (17,0).
                                        graphics.DrawLine(bluePen, fahrtenKreis2, fahrtenKreis1);

                                        bluePen.Color = colorbackup;
                                        bluePen.DashStyle = DashStyle.Solid;
                                    }

                                    if ((this.WeichenueberwachungCD_B && !AufgefahrenCD_B) || (AufgefahrenCD_B && this.m_bBlinkState) || (!this.WeichenueberwachungCD_B && (!(!this.m_bBlinkState && this.Illumination != KreuzungsweichenAusleuchtung.Kreuzung1und2waagrecht) || this.Illumination == KreuzungsweichenAusleuchtung.Abzweig1und3oben)))
                                    {
                                        colorbackup = yellowPen.Color;

                                        if (!SupportGfmStrang4)
                                        {
                                            yellowPen.Color = EstwColor.WhiteColor;
                                            yellowPen.DashStyle = DashStyle.Dash;
                                        }

                                        // Arm from the origin to pointB, which is (-7,14) for
                                        // Mount_linksuntenrechtsoben.
                                        graphics.DrawLine(yellowPen, pointA, pointB);

                                        yellowPen.Color = colorbackup;
                                        yellowPen.DashStyle = DashStyle.Solid;
                                    }

                                    if ((this.WeichenueberwachungCD_B && !AufgefahrenCD_B) || (AufgefahrenCD_B && m_bBlinkState) || (!this.WeichenueberwachungCD_B && (!(!this.m_bBlinkState && this.Illumination != KreuzungsweichenAusleuchtung.Kreuzung3und4schraeg) || this.Illumination == KreuzungsweichenAusleuchtung.Abzweig2und4unten)))
                                    {
                                        colorbackup = greenPen.Color;

                                        if (!SupportGfmStrang1)
                                        {
                                            greenPen.Color = EstwColor.WhiteColor;
                                            greenPen.DashStyle = DashStyle.Dash;
                                        }

                                        // Left horizontal arm to (-16,0).
                                        graphics.DrawLine(greenPen, pointD, baseStrangEnd4);

                                        greenPen.Color = colorbackup;
                                        greenPen.DashStyle = DashStyle.Solid;
                                    }
                                }
                                else
                                {
                                    // For mount directions that left every point at the origin,
                                    // the plain arms above have zero length. The protection lines
                                    // below still get their fixed offsets of 4 and 2.66.
                                    if ((this.WeichenueberwachungAB_A && !AufgefahrenAB_A) || (AufgefahrenAB_A && m_bBlinkState) || (!this.WeichenueberwachungAB_A && (!(!this.m_bBlinkState && this.Illumination != KreuzungsweichenAusleuchtung.Kreuzung1und2waagrecht) || this.Illumination == KreuzungsweichenAusleuchtung.Abzweig2und4unten)))
                                    {
                                        colorbackup = grayPen.Color;

                                        if (!SupportGfmStrang3)
                                        {
                                            grayPen.Color = EstwColor.WhiteColor;
                                            grayPen.DashStyle = DashStyle.Dash;
                                        }

                                        // For Mount_linksuntenrechtsoben the pair runs from
                                        // (-1.34,-4) to (3,-14) and from (6.66,-4) to (11,-14),
                                        // the x-mirror of the first protection pair of the other
                                        // mount direction.
                                        graphics.DrawLine(grayPen, new PointF(baseStrangEnd3.X - 4 + (float)2.66, baseStrangEnd3.Y - 4), new PointF(baseStrangEnd2.X - 4, baseStrangEnd2.Y));
                                        graphics.DrawLine(grayPen, new PointF(baseStrangEnd3.X + 4 + (float)2.66, baseStrangEnd3.Y - 4), new PointF(baseStrangEnd2.X + 4, baseStrangEnd2.Y));
 
                                        grayPen.Color = colorbackup;
                                        grayPen.DashStyle = DashStyle.Solid;
                                    }

                                    if ((this.WeichenueberwachungAB_A && !AufgefahrenAB_A) || (AufgefahrenAB_A && this.m_bBlinkState) || (!this.WeichenueberwachungAB_A && (!(!this.m_bBlinkState && this.Illumination != KreuzungsweichenAusleuchtung.Kreuzung3und4schraeg) || this.Illumination == KreuzungsweichenAusleuchtung.Abzweig1und3oben)))
                                    {
                                        colorbackup = bluePen.Color;

                                        if (!SupportGfmStrang2)
                                        {
                                            bluePen.Color = EstwColor.WhiteColor;
                                            bluePen.DashStyle = DashStyle.Dash;
                                        }

                                        // The pair lies at y = -4 and y = 4 and ends at x = 17.
                                        // The upper line starts at x = 6.66 and the lower one at x
                                        // = 1.34.
                                        graphics.DrawLine(bluePen, new PointF(fahrtenKreis2.X + 4 + (float)2.66, fahrtenKreis2.Y - 4), new PointF(fahrtenKreis1.X, fahrtenKreis1.Y - 4));
                                        graphics.DrawLine(bluePen, new PointF(fahrtenKreis2.X + 4 - (float)2.66, fahrtenKreis2.Y + 4), new PointF(fahrtenKreis1.X, fahrtenKreis1.Y + 4));

                                        bluePen.Color = colorbackup;
                                        bluePen.DashStyle = DashStyle.Solid;
                                    }

                                    if ((this.WeichenueberwachungCD_B && !AufgefahrenCD_B) || (AufgefahrenCD_B && m_bBlinkState) || (!this.WeichenueberwachungCD_B && (!(!this.m_bBlinkState && this.Illumination != KreuzungsweichenAusleuchtung.Kreuzung1und2waagrecht) || this.Illumination == KreuzungsweichenAusleuchtung.Abzweig1und3oben)))
                                    {
                                        colorbackup = yellowPen.Color;

                                        if (!SupportGfmStrang4)
                                        {
                                            yellowPen.Color = EstwColor.WhiteColor;
                                            yellowPen.DashStyle = DashStyle.Dash;
                                        }

                                        // For this mount direction, the protection pair on the
                                        // pointA-pointB arm is offset +4 in y at the origin end,
                                        // where Mount_linksobenrechtsunten uses -4, because the diagonal runs the other
                                        // way.
                                        graphics.DrawLine(yellowPen, new PointF(pointA.X - 4 - (float)2.66, pointA.Y + 4), new PointF(pointB.X - 4, pointB.Y));
                                        graphics.DrawLine(yellowPen, new PointF(pointA.X + 4 - (float)2.66, pointA.Y + 4), new PointF(pointB.X + 4, pointB.Y));

                                        yellowPen.Color = colorbackup;
                                        yellowPen.DashStyle = DashStyle.Solid;
                                    }

                                    if ((this.WeichenueberwachungCD_B && !AufgefahrenCD_B) || (AufgefahrenCD_B && this.m_bBlinkState) || (!this.WeichenueberwachungCD_B && (!(!this.m_bBlinkState && this.Illumination != KreuzungsweichenAusleuchtung.Kreuzung3und4schraeg) || this.Illumination == KreuzungsweichenAusleuchtung.Abzweig2und4unten)))
                                    {
                                        colorbackup = greenPen.Color;

                                        if (!SupportGfmStrang1)
                                        {
                                            greenPen.Color = EstwColor.WhiteColor;
                                            greenPen.DashStyle = DashStyle.Dash;
                                        }

                                        // The pair lies at y = -4 and y = 4 and ends at x = -16.
                                        // The upper line starts at x = -1.34 and the lower one at
                                        // x = -6.66.
                                        graphics.DrawLine(greenPen, new PointF(pointD.X - 4 + (float)2.66, pointD.Y - 4), new PointF(baseStrangEnd4.X, baseStrangEnd4.Y - 4));
                                        graphics.DrawLine(greenPen, new PointF(pointD.X - 4 - (float)2.66, pointD.Y + 4), new PointF(baseStrangEnd4.X, baseStrangEnd4.Y + 4));

                                        greenPen.Color = colorbackup;
                                        greenPen.DashStyle = DashStyle.Solid;
                                    }
                                }
                            }
                            #endregion 
                        }
                    }
                }
            }
            #endregion

            #region FahrtenAnzeige
            // Only draw symbol when the property is set
            if (this.DriveCount > 0)
            {
                // Get the angle display of the object and paint them.
                if (this.CrossingSwitchtype == KreuzungsweichenTyp.DKW)
                {
                    // A DKW gets both angle symbols, at pointC (-21,0) on the left and at
                    // baseStrangEnd1 (21,0) on the right. These points are the same for both mount
                    // directions. A DriveCount of zero or less skips all symbols.
                    PaintAngleSymbol(EkwType.AbzweigA, pointC, graphics);
                    PaintAngleSymbol(EkwType.AbzweigB, baseStrangEnd1, graphics);
                }
                else
                {
                    // Any other switch type shows one symbol, chosen by the EkwType property.
                    // AbzweigA puts it on the left at pointC; every other value puts an AbzweigB
                    // symbol on the right at baseStrangEnd1.
                    if (EkwType == EkwType.AbzweigA)
                    {
                        PaintAngleSymbol(EkwType.AbzweigA, pointC, graphics);
                    }
                    else
                    {
                        PaintAngleSymbol(EkwType.AbzweigB, baseStrangEnd1, graphics);
                    }
                }
            }

            #endregion


            #region Blinking

            // On every track paint, the subscription to the static UiBase.EventBlink follows the
            // three blink flags: with none set the handler is removed, and with any set it is
            // added. Keeping the delegate in m_BlinkEventHandler lets the same instance be removed
            // later. Together with the null checks, this stops repeated paints from adding it
            // twice.
            if (!(m_bSymbolBlinking || m_bVerschlussBlinkingAB_A || m_bVerschlussBlinkingCD_B))
            {
                if (m_BlinkEventHandler != null)
                {
                    // While subscribed, the static event holds a reference to this control.
                    // Removing the handler and clearing the field releases that reference and lets
                    // a later paint subscribe again.
                    UiBase.EventBlink -= m_BlinkEventHandler;
                    m_BlinkEventHandler = null;
                }
            }
            else
            {
                if (m_BlinkEventHandler == null)
                {
                    // Kreuzungsgruppe_EventBlink then receives each blink event raised through
                    // UiBase.EventBlink.
                    m_BlinkEventHandler = new UiBase.BlinkEventHandler(Kreuzungsgruppe_EventBlink);
                    UiBase.EventBlink += m_BlinkEventHandler;
                }
            }

            #endregion
        }
        

        #endregion
    }
}
