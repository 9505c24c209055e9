/*
 * Draws this element's crossing track picture onto a Graphics that is first moved to the control's
 * fix point, then rotated by RotationAngle and scaled by ScaleFactor. A set of "oben" coordinates
 * is chosen from Mountdirection, and the matching "unten" set is derived from it by point
 * reflection through the origin. Eight pens, four Strang and four StellungsVerschlussMelder, take
 * their colours from the Get...Farbe methods and a width of 5 or 3. The Melder lines are drawn
 * first, then the square-capped Strang lines, then short Gfm ticks whose visibility is read from
 * an IKreuzungsDataprovider. m_bBlinkState hides flashing parts in the off phase, and the last
 * step registers or removes a handler on the shared UiBase.EventBlink according to the three
 * blinking flags.
 */
#define TRACE
#define BUILDCOMPLETERAILWAY

#region

using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ESTW.ClientServerInterfaces.ESTWStellwerk;

#endregion

namespace ESTW
{
  public sealed partial class Kreuzungsgruppe : UiBase
  {
    /// <summary>
    /// Paint hook override that draws everything in local coordinates around the rotation fix
    /// point; sender is not read. The Graphics transform set up here is not restored on return, so
    /// any later drawing on the same Graphics inherits it.
    /// </summary>
    public override void OnPaint_Tracks(object sender, PaintEventArgs eventArgs)
    {
      // The Graphics belongs to the paint event, so it is used but not disposed here.
      Graphics g = eventArgs.Graphics;

      // Anti-aliasing keeps fractional coordinates such as -8.5 and the 1.5 offsets of the Gfm
      // ticks from snapping to whole pixels.
      g.SmoothingMode = SmoothingMode.AntiAlias;
      // Clearing any transform left on the shared Graphics first keeps the translate, rotate and
      // scale below from stacking on top of an earlier one.
      g.ResetTransform();

      // GDI+ prepends each transform by default, so a local point is scaled first, then rotated,
      // then translated. Local (0,0) therefore always lands at Location + RotationFixPoint; for
      // example, with ScaleFactor 2 and angle 0 the local point (-36,0) lands 72 units left of
      // that spot.
      g.TranslateTransform(this.RotationFixPoint.X + this.Location.X,
                           this.RotationFixPoint.Y + this.Location.Y);

      // The rotation, in degrees, turns the picture around the local origin, which the translation
      // above has made the fix point.
      g.RotateTransform((float)this.RotationAngle);
      // Scaling also scales pen widths, so the widths 3 and 5 set below are in local units, not
      // pixels.
      g.ScaleTransform(this.ScaleFactor, this.ScaleFactor);

      #region Koordinaten

      // Every point starts at the origin. If Mountdirection matches neither branch below, all of
      // them stay there and every line drawn from them collapses to a point.
      PointF schenkel1_wk1_N_oben = new PointF(0F, 0F);
      PointF schenkel1_wk2_N_oben = new PointF(0F, 0F);
      PointF schenkel2_wk3_N_oben = new PointF(0F, 0F);
      PointF schenkel2_wk4_N_oben = new PointF(0F, 0F);
      PointF schenkel1__N_oben = new PointF(0F, 0F);
      PointF schenkel2__N_oben = new PointF(0F, 0F);
      PointF schenkel3__N_oben = new PointF(0F, 0F);
      PointF schenkel4__N_oben = new PointF(0F, 0F);

      // The unten points get their values only from the oben points inside each mount branch.
      PointF schenkel1_wk1_N_unten = new PointF(0F, 0F);
      PointF schenkel1_wk2_N_unten = new PointF(0F, 0F);
      PointF schenkel2_wk3_N_unten = new PointF(0F, 0F);
      PointF schenkel2_wk4_N_unten = new PointF(0F, 0F);
      PointF schenkel1__N_unten = new PointF(0F, 0F);
      PointF schenkel2__N_unten = new PointF(0F, 0F);
      PointF schenkel3__N_unten = new PointF(0F, 0F);
      PointF schenkel4__N_unten = new PointF(0F, 0F);

      #endregion

      // Extra offset for the Gfm ticks: a tick's X shifts by -3 per unit and its Y by -2 per unit.
      // The mount and RoadProtection branches set it to 1 or 0 at different points, so its value
      // at each tick depends on the statements run before that tick.
      int iAngle = 0;

      // In this mount direction the oben points lie at negative Y, which is above the x axis in
      // GDI+ screen coordinates before rotation.
      if (this.Mountdirection == MountDirection.Mount_linksobenrechtsunten)
      {
        // The wk points lie on slanted lines: wk1 (-8.5,-17) and wk2 (-1,-2) carry one Melder
        // segment, and wk3 (-9.5,-19) and wk4 (-14.5,-30) carry one Strang segment further out on
        // roughly the same slant.
        schenkel1_wk1_N_oben = new PointF(-8.5F, -17);
        schenkel1_wk2_N_oben = new PointF(-1, -2F);
        schenkel2_wk3_N_oben = new PointF(-9.5F, -19);
        schenkel2_wk4_N_oben = new PointF(-14.5F, -30);
        // The schenkel points lie on the x axis: schenkel1 to schenkel2 (-2 to -21) carries a
        // Melder segment, and schenkel3 to schenkel4 (-24 to -36) carries a Strang segment,
        // leaving a 3-unit gap between them.
        schenkel1__N_oben = new PointF(-2, 0);
        schenkel2__N_oben = new PointF(-21, 0);
        schenkel3__N_oben = new PointF(-24, 0);
        schenkel4__N_oben = new PointF(-36, 0);


        // Negating both coordinates reflects each point through the origin, so the unten half is
        // the oben half turned by 180 degrees; for example, wk1 (-8.5,-17) becomes (8.5,17).
        schenkel1_wk1_N_unten = new PointF(schenkel1_wk1_N_oben.X*-1f, schenkel1_wk1_N_oben.Y*-1f);
        schenkel1_wk2_N_unten = new PointF(schenkel1_wk2_N_oben.X*-1f, schenkel1_wk2_N_oben.Y*-1f);
        schenkel2_wk3_N_unten = new PointF(schenkel2_wk3_N_oben.X*-1f, schenkel2_wk3_N_oben.Y*-1f);
        schenkel2_wk4_N_unten = new PointF(schenkel2_wk4_N_oben.X*-1f, schenkel2_wk4_N_oben.Y*-1f);
        schenkel1__N_unten = new PointF(schenkel1__N_oben.X*-1f, schenkel1__N_oben.Y*-1f);
        schenkel2__N_unten = new PointF(schenkel2__N_oben.X*-1f, schenkel2__N_oben.Y*-1f);
        schenkel3__N_unten = new PointF(schenkel3__N_oben.X*-1f, schenkel3__N_oben.Y*-1f);
        // Unlike the other points, this one gets an extra +1 on X, so (-36,0) becomes (37,0)
        // instead of (36,0), one unit longer than a pure mirror.
        schenkel4__N_unten = new PointF(schenkel4__N_oben.X*-1f + 1f, schenkel4__N_oben.Y*-1f);
      }
      else if (this.Mountdirection == MountDirection.Mount_linksuntenrechtsoben)
      {
        // Same X values as the first branch but with positive Y, which mirrors the oben half below
        // the x axis; the reflected unten points then sit above it, for example wk1 (-8.5,17)
        // gives (8.5,-17).
        schenkel1_wk1_N_oben = new PointF(-8.5F, 17);
        schenkel1_wk2_N_oben = new PointF(-1, 2F);
        schenkel2_wk3_N_oben = new PointF(-9.5F, 19);
        schenkel2_wk4_N_oben = new PointF(-14.5F, 30);
        schenkel1__N_oben = new PointF(-2, 0);
        schenkel2__N_oben = new PointF(-21, 0);
        schenkel3__N_oben = new PointF(-24, 0);
        schenkel4__N_oben = new PointF(-36, 0);

        // Reflected exactly as in the first branch, so both mount directions keep the same
        // oben-to-unten relation.
        schenkel1_wk1_N_unten = new PointF(schenkel1_wk1_N_oben.X*-1f, schenkel1_wk1_N_oben.Y*-1f);
        schenkel1_wk2_N_unten = new PointF(schenkel1_wk2_N_oben.X*-1f, schenkel1_wk2_N_oben.Y*-1f);
        schenkel2_wk3_N_unten = new PointF(schenkel2_wk3_N_oben.X*-1f, schenkel2_wk3_N_oben.Y*-1f);
        schenkel2_wk4_N_unten = new PointF(schenkel2_wk4_N_oben.X*-1f, schenkel2_wk4_N_oben.Y*-1f);
        schenkel1__N_unten = new PointF(schenkel1__N_oben.X*-1f, schenkel1__N_oben.Y*-1f);
        schenkel2__N_unten = new PointF(schenkel2__N_oben.X*-1f, schenkel2__N_oben.Y*-1f);
        schenkel3__N_unten = new PointF(schenkel3__N_oben.X*-1f, schenkel3__N_oben.Y*-1f);
        // The same +1 on X as in the first branch makes schenkel4 unten (37,0) here too.
        schenkel4__N_unten = new PointF(schenkel4__N_oben.X*-1f + 1f, schenkel4__N_oben.Y*-1f);
      }

      // Each colour is fetched once per paint. It is an EstwColor that is cast to a
      // System.Drawing.Color when the pen is created.
      EstwColor colorStellungsVerschlussMelder4 = this.GetStellungsVerschlussMelder4Farbe();
      EstwColor colorStellungsVerschlussMelder3 = this.GetStellungsVerschlussMelder3Farbe();
      EstwColor colorStellungsVerschlussMelder2 = this.GetStellungsVerschlussMelder2Farbe();
      EstwColor colorStellungsVerschlussMelder1 = this.GetStellungsVerschlussMelder1Farbe();

      // The Strang colours go to the track pens. Where a leg has no Gfm support, its pen is
      // switched to white only for the moment its line is drawn.
      EstwColor colorStrang4 = this.GetStrang4Farbe();
      EstwColor colorStrang3 = this.GetStrang3Farbe();
      EstwColor colorStrang2 = this.GetStrang2Farbe();
      EstwColor colorStrang1 = this.GetStrang1Farbe();

      // The eight pens are nested so that all of them are disposed when the block ends, also on an
      // exception. The width test reduces to: (UsedByCompleteRailway or UsedByArrangeRailway) and
      // Illumination is Abzweig1und3oben or Kreuzung1und2waagrecht and not RoadProtection.
      using (Pen penStrang1 = new Pen((Color)colorStrang1))
      {
        if ((this.UsedByCompleteRailway &&
             ((this.Illumination == KreuzungsweichenAusleuchtung.Abzweig1und3oben ||
               this.Illumination == KreuzungsweichenAusleuchtung.Kreuzung1und2waagrecht)) ||
             this.UsedByArrangeRailway &&
             ((this.Illumination == KreuzungsweichenAusleuchtung.Abzweig1und3oben ||
               this.Illumination == KreuzungsweichenAusleuchtung.Kreuzung1und2waagrecht))) && !this.RoadProtection)
        {
          // Width 5 marks this leg as lit for a used route. Under RoadProtection the width is
          // always 3, and the legs are instead drawn as two parallel lines.
          penStrang1.Width = 5f;
        }
        else
        {
          penStrang1.Width = 3f;
        }

        // Same width rule as pen 1, but the lit illuminations for this leg are Abzweig2und4unten
        // or Kreuzung1und2waagrecht.
        using (Pen penStrang2 = new Pen((Color)colorStrang2))
        {
          if ((this.UsedByCompleteRailway &&
               ((this.Illumination == KreuzungsweichenAusleuchtung.Abzweig2und4unten ||
                 this.Illumination == KreuzungsweichenAusleuchtung.Kreuzung1und2waagrecht)) ||
               this.UsedByArrangeRailway &&
               ((this.Illumination == KreuzungsweichenAusleuchtung.Abzweig2und4unten ||
                 this.Illumination == KreuzungsweichenAusleuchtung.Kreuzung1und2waagrecht))) && !this.RoadProtection)
          {
            penStrang2.Width = 5f;
          }
          else
          {
            penStrang2.Width = 3f;
          }

          // Same width rule, with Abzweig1und3oben or Kreuzung3und4schraeg as the lit
          // illuminations.
          using (Pen penStrang3 = new Pen((Color)colorStrang3))
          {
            if ((this.UsedByCompleteRailway &&
                 ((this.Illumination == KreuzungsweichenAusleuchtung.Abzweig1und3oben ||
                   this.Illumination == KreuzungsweichenAusleuchtung.Kreuzung3und4schraeg)) ||
                 this.UsedByArrangeRailway &&
                 ((this.Illumination == KreuzungsweichenAusleuchtung.Abzweig1und3oben ||
                   this.Illumination == KreuzungsweichenAusleuchtung.Kreuzung3und4schraeg))) && !this.RoadProtection)
            {
              penStrang3.Width = 5f;
            }
            else
            {
              penStrang3.Width = 3f;
            }

            // Same width rule, with Abzweig2und4unten or Kreuzung3und4schraeg as the lit
            // illuminations.
            using (Pen penStrang4 = new Pen((Color)colorStrang4))
            {
              if ((this.UsedByCompleteRailway &&
                   ((this.Illumination == KreuzungsweichenAusleuchtung.Abzweig2und4unten ||
                     this.Illumination == KreuzungsweichenAusleuchtung.Kreuzung3und4schraeg)) ||
                   this.UsedByArrangeRailway &&
                   ((this.Illumination == KreuzungsweichenAusleuchtung.Abzweig2und4unten ||
                     this.Illumination == KreuzungsweichenAusleuchtung.Kreuzung3und4schraeg))) && !this.RoadProtection)
              {
                penStrang4.Width = 5f;
              }
              else
              {
                penStrang4.Width = 3f;
              }

              // Melder pen N uses exactly the same illumination pair as Strang pen N, so a Melder
              // line and its Strang leg always get the same width.
              using (Pen penStellungsVerschlussMelder1 = new Pen((Color)colorStellungsVerschlussMelder1))
              {
                if ((this.UsedByCompleteRailway &&
                     ((this.Illumination == KreuzungsweichenAusleuchtung.Abzweig1und3oben ||
                       this.Illumination == KreuzungsweichenAusleuchtung.Kreuzung1und2waagrecht)) ||
                     this.UsedByArrangeRailway &&
                     ((this.Illumination == KreuzungsweichenAusleuchtung.Abzweig1und3oben ||
                       this.Illumination == KreuzungsweichenAusleuchtung.Kreuzung1und2waagrecht))) && !this.RoadProtection)
                {
                  penStellungsVerschlussMelder1.Width = 5f;
                }
                else
                {
                  penStellungsVerschlussMelder1.Width = 3f;
                }

                // Same pair as Strang pen 2: Abzweig2und4unten or Kreuzung1und2waagrecht.
                using (Pen penStellungsVerschlussMelder2 = new Pen((Color)colorStellungsVerschlussMelder2))
                {
                  if ((this.UsedByCompleteRailway &&
                       ((this.Illumination == KreuzungsweichenAusleuchtung.Abzweig2und4unten ||
                         this.Illumination == KreuzungsweichenAusleuchtung.Kreuzung1und2waagrecht)) ||
                       this.UsedByArrangeRailway &&
                       ((this.Illumination == KreuzungsweichenAusleuchtung.Abzweig2und4unten ||
                        this.Illumination == KreuzungsweichenAusleuchtung.Kreuzung1und2waagrecht))) && !this.RoadProtection)
                  {
                    penStellungsVerschlussMelder2.Width = 5f;
                  }
                  else
                  {
                    penStellungsVerschlussMelder2.Width = 3f;
                  }

                  // Same pair as Strang pen 3: Abzweig1und3oben or Kreuzung3und4schraeg.
                  using (Pen penStellungsVerschlussMelder3 = new Pen((Color)colorStellungsVerschlussMelder3))
                  {
                    if ((this.UsedByCompleteRailway &&
                         ((this.Illumination == KreuzungsweichenAusleuchtung.Abzweig1und3oben ||
                           this.Illumination == KreuzungsweichenAusleuchtung.Kreuzung3und4schraeg)) ||
                         this.UsedByArrangeRailway &&
                         ((this.Illumination == KreuzungsweichenAusleuchtung.Abzweig1und3oben ||
                          this.Illumination == KreuzungsweichenAusleuchtung.Kreuzung3und4schraeg))) && !this.RoadProtection)
                    {
                      penStellungsVerschlussMelder3.Width = 5f;
                    }
                    else
                    {
                      penStellungsVerschlussMelder3.Width = 3f;
                    }

                    // Same pair as Strang pen 4: Abzweig2und4unten or Kreuzung3und4schraeg.
                    using (Pen penStellungsVerschlussMelder4 = new Pen((Color)colorStellungsVerschlussMelder4))
                    {
                      if ((this.UsedByCompleteRailway &&
                           ((this.Illumination == KreuzungsweichenAusleuchtung.Abzweig2und4unten ||
                             this.Illumination == KreuzungsweichenAusleuchtung.Kreuzung3und4schraeg)) ||
                           this.UsedByArrangeRailway &&
                           ((this.Illumination == KreuzungsweichenAusleuchtung.Abzweig2und4unten ||
                             this.Illumination == KreuzungsweichenAusleuchtung.Kreuzung3und4schraeg))) && !this.RoadProtection)
                      {
                        penStellungsVerschlussMelder4.Width = 5F;
                      }
                      else
                      {
                        penStellungsVerschlussMelder4.Width = 3F;
                      }

                      // Melder 1 is drawn when its illumination pair is active. A solid select
                      // state forces it on whatever the illumination, so a selected element shows
                      // all four Melder lines.
                      if ((this.Illumination == KreuzungsweichenAusleuchtung.Abzweig1und3oben ||
                           this.Illumination == KreuzungsweichenAusleuchtung.Kreuzung1und2waagrecht) ||
                          (this.ShowSelectState && this.SelectStateBrush == SelectStateBrushType.Solid))
                      {
                        // In this mount direction Melder 1 sits on the unten schenkel1-2 segment;
                        // in the other it sits on the oben one.
                        if (this.Mountdirection == MountDirection.Mount_linksobenrechtsunten)
                        {
                          // While ChangePositionRequestCD_B is set, the line appears only when
                          // m_bBlinkState is true, so it flashes; without a request it is drawn
                          // steadily.
                          if (!this.ChangePositionRequestCD_B || (this.ChangePositionRequestCD_B && this.m_bBlinkState))
                          {
                            // RoadProtection replaces the single line with two parallel lines,
                            // except under a solid select state, which keeps the single line.
                            if (!this.RoadProtection || (this.ShowSelectState && this.SelectStateBrush == SelectStateBrushType.Solid))
                            {
                              // With the first mount direction this runs from (2,0) to (21,0).
                              g.DrawLine(penStellungsVerschlussMelder1, schenkel1__N_unten, schenkel2__N_unten);
                            }
                            else
                            {
                              // The two lines are 8 units apart, 4 on each side of the axis; for
                              // example (2,4)-(21,4) and (2,-4)-(21,-4).
                              g.DrawLine(penStellungsVerschlussMelder1,
                                         new PointF(schenkel1__N_unten.X, schenkel1__N_unten.Y + 4F),
                                         new PointF(schenkel2__N_unten.X, schenkel2__N_unten.Y + 4F));

                              g.DrawLine(penStellungsVerschlussMelder1,
                                         new PointF(schenkel1__N_unten.X, schenkel1__N_unten.Y - 4F),
                                         new PointF(schenkel2__N_unten.X, schenkel2__N_unten.Y - 4F));
                            }
                          }
                        }
                        else
                        {
                          // Any mount direction other than the first lands here, including one
                          // that left every point at the origin.
                          if (!this.ChangePositionRequestCD_B || (this.ChangePositionRequestCD_B && this.m_bBlinkState))
                          {
                            if (!this.RoadProtection || (this.ShowSelectState && this.SelectStateBrush == SelectStateBrushType.Solid))
                            {
                              // With the second mount direction this runs from (-2,0) to (-21,0).
                              g.DrawLine(penStellungsVerschlussMelder1, schenkel1__N_oben, schenkel2__N_oben);
                            }
                            else
                            {
                              g.DrawLine(penStellungsVerschlussMelder1,
                                         new PointF(schenkel1__N_oben.X, schenkel1__N_oben.Y + 4F),
                                         new PointF(schenkel2__N_oben.X, schenkel2__N_oben.Y + 4F));

                              g.DrawLine(penStellungsVerschlussMelder1,
                                         new PointF(schenkel1__N_oben.X, schenkel1__N_oben.Y - 4F),
                                         new PointF(schenkel2__N_oben.X, schenkel2__N_oben.Y - 4F));
                            }
                          }
                        }
                      }

                      // Melder 2 uses the opposite half to Melder 1 in each mount direction and
                      // flashes on ChangePositionRequestAB_A instead of CD_B.
                      if ((this.Illumination == KreuzungsweichenAusleuchtung.Abzweig2und4unten ||
                           this.Illumination == KreuzungsweichenAusleuchtung.Kreuzung1und2waagrecht) ||
                          (this.ShowSelectState && this.SelectStateBrush == SelectStateBrushType.Solid))
                      {
                        if (this.Mountdirection == MountDirection.Mount_linksobenrechtsunten)
                        {
                          // Same flashing rule as Melder 1: without a request the line is steady,
                          // with one it shows only in the on phase.
                          if (!this.ChangePositionRequestAB_A || (this.ChangePositionRequestAB_A && this.m_bBlinkState))
                          {
                            if (!this.RoadProtection || (this.ShowSelectState && this.SelectStateBrush == SelectStateBrushType.Solid))
                            {
                              // With the first mount direction this runs from (-2,0) to (-21,0).
                              g.DrawLine(penStellungsVerschlussMelder2, schenkel1__N_oben, schenkel2__N_oben);
                            }
                            else
                            {
                              g.DrawLine(penStellungsVerschlussMelder2,
                                         new PointF(schenkel1__N_oben.X, schenkel1__N_oben.Y + 4F),
                                         new PointF(schenkel2__N_oben.X, schenkel2__N_oben.Y + 4F));

                              g.DrawLine(penStellungsVerschlussMelder2,
                                         new PointF(schenkel1__N_oben.X, schenkel1__N_oben.Y - 4F),
                                         new PointF(schenkel2__N_oben.X, schenkel2__N_oben.Y - 4F));
                            }
                          }
                        }
                        else
                        {
                          if (!this.ChangePositionRequestAB_A || (this.ChangePositionRequestAB_A && this.m_bBlinkState))
                          {
                            if (!this.RoadProtection || (this.ShowSelectState && this.SelectStateBrush == SelectStateBrushType.Solid))
                            {
                              g.DrawLine(penStellungsVerschlussMelder2, schenkel1__N_unten, schenkel2__N_unten);
                            }
                            else
                            {
                              g.DrawLine(penStellungsVerschlussMelder2,
                                         new PointF(schenkel1__N_unten.X, schenkel1__N_unten.Y + 4F),
                                         new PointF(schenkel2__N_unten.X, schenkel2__N_unten.Y + 4F));

                              g.DrawLine(penStellungsVerschlussMelder2,
                                         new PointF(schenkel1__N_unten.X, schenkel1__N_unten.Y - 4F),
                                         new PointF(schenkel2__N_unten.X, schenkel2__N_unten.Y - 4F));
                            }
                          }
                        }
                      }

                      // Melder 3 sits on the slanted wk2-wk1 segment and shares
                      // ChangePositionRequestAB_A with Melder 2.
                      if ((this.Illumination == KreuzungsweichenAusleuchtung.Abzweig1und3oben ||
                           this.Illumination == KreuzungsweichenAusleuchtung.Kreuzung3und4schraeg) ||
                          (this.ShowSelectState && this.SelectStateBrush == SelectStateBrushType.Solid))
                      {
                        if (this.Mountdirection == MountDirection.Mount_linksobenrechtsunten)
                        {
                          if (!this.ChangePositionRequestAB_A || (this.ChangePositionRequestAB_A && this.m_bBlinkState))
                          {
                            if (!this.RoadProtection || (this.ShowSelectState && this.SelectStateBrush == SelectStateBrushType.Solid))
                            {
                              // With the first mount direction this runs from wk2 (-1,-2) to wk1
                              // (-8.5,-17).
                              g.DrawLine(penStellungsVerschlussMelder3, schenkel1_wk2_N_oben, schenkel1_wk1_N_oben);
                            }
                            else
                            {
                              // The wk2 end is shifted 2 in X and 4 in Y, the wk1 end only 4 in X.
                              // With the first mount direction the lines run (-3,2)-(-12.5,-17)
                              // and (1,-6)-(-4.5,-17).
                              g.DrawLine(penStellungsVerschlussMelder3,
                                         new PointF(schenkel1_wk2_N_oben.X - 2F, schenkel1_wk2_N_oben.Y + 4F),
                                         new PointF(schenkel1_wk1_N_oben.X - 4F, schenkel1_wk1_N_oben.Y));

                              g.DrawLine(penStellungsVerschlussMelder3,
                                         new PointF(schenkel1_wk2_N_oben.X + 2F, schenkel1_wk2_N_oben.Y - 4F),
                                         new PointF(schenkel1_wk1_N_oben.X + 4F, schenkel1_wk1_N_oben.Y));
                            }
                          }
                        }
                        else
                        {
                          // This is the mirrored placement on the unten wk segment for the other
                          // mount directions.
                          if (!this.ChangePositionRequestAB_A || (this.ChangePositionRequestAB_A && this.m_bBlinkState))
                          {
                            if (!this.RoadProtection || (this.ShowSelectState && this.SelectStateBrush == SelectStateBrushType.Solid))
                            {
                              g.DrawLine(penStellungsVerschlussMelder3, schenkel1_wk2_N_unten, schenkel1_wk1_N_unten);
                            }
                            else
                            {
                              // Here the Y offsets at the wk2 end have the opposite signs from the
                              // oben case above.
                              g.DrawLine(penStellungsVerschlussMelder3,
                                         new PointF(schenkel1_wk2_N_unten.X - 2F, schenkel1_wk2_N_unten.Y - 4F),
                                         new PointF(schenkel1_wk1_N_unten.X - 4F, schenkel1_wk1_N_unten.Y));

                              g.DrawLine(penStellungsVerschlussMelder3,
                                         new PointF(schenkel1_wk2_N_unten.X + 2F, schenkel1_wk2_N_unten.Y + 4F),
                                         new PointF(schenkel1_wk1_N_unten.X + 4F, schenkel1_wk1_N_unten.Y));
                            }
                          }
                        }
                      }

                      // Melder 4 is the slanted counterpart of Melder 3 on the other half and
                      // flashes on ChangePositionRequestCD_B, like Melder 1.
                      if ((this.Illumination == KreuzungsweichenAusleuchtung.Abzweig2und4unten ||
                           this.Illumination == KreuzungsweichenAusleuchtung.Kreuzung3und4schraeg) ||
                          (this.ShowSelectState && this.SelectStateBrush == SelectStateBrushType.Solid))
                      {
                        if (this.Mountdirection == MountDirection.Mount_linksobenrechtsunten)
                        {
                          if (!this.ChangePositionRequestCD_B || (this.ChangePositionRequestCD_B && this.m_bBlinkState))
                          {
                            if (!this.RoadProtection || (this.ShowSelectState && this.SelectStateBrush == SelectStateBrushType.Solid))
                            {
                              // With the first mount direction this runs from wk2 unten (1,2) to
                              // wk1 unten (8.5,17).
                              g.DrawLine(penStellungsVerschlussMelder4, schenkel1_wk2_N_unten, schenkel1_wk1_N_unten);
                            }
                            else
                            {
                              // Example with the first mount direction: (-1,6)-(4.5,17) and
                              // (3,-2)-(12.5,17).
                              g.DrawLine(penStellungsVerschlussMelder4,
                                         new PointF(schenkel1_wk2_N_unten.X - 2F, schenkel1_wk2_N_unten.Y + 4F),
                                         new PointF(schenkel1_wk1_N_unten.X - 4F, schenkel1_wk1_N_unten.Y));

                              g.DrawLine(penStellungsVerschlussMelder4,
                                         new PointF(schenkel1_wk2_N_unten.X + 2F, schenkel1_wk2_N_unten.Y - 4F),
                                         new PointF(schenkel1_wk1_N_unten.X + 4F, schenkel1_wk1_N_unten.Y));
                            }
                          }
                        }
                        else
                        {
                          if (!this.ChangePositionRequestCD_B || (this.ChangePositionRequestCD_B && this.m_bBlinkState))
                          {
                            if (!this.RoadProtection || (this.ShowSelectState && this.SelectStateBrush == SelectStateBrushType.Solid))
                            {
                              // For the other mount directions Melder 4 uses the oben wk segment.
                              g.DrawLine(penStellungsVerschlussMelder4, schenkel1_wk2_N_oben, schenkel1_wk1_N_oben);
                            }
                            else
                            {
                              // The Y offsets at the wk2 end are mirrored compared with the first
                              // mount direction.
                              g.DrawLine(penStellungsVerschlussMelder4,
                                         new PointF(schenkel1_wk2_N_oben.X - 2F, schenkel1_wk2_N_oben.Y - 4F),
                                         new PointF(schenkel1_wk1_N_oben.X - 4F, schenkel1_wk1_N_oben.Y));

                              g.DrawLine(penStellungsVerschlussMelder4,
                                         new PointF(schenkel1_wk2_N_oben.X + 2F, schenkel1_wk2_N_oben.Y + 4F),
                                         new PointF(schenkel1_wk1_N_oben.X + 4F, schenkel1_wk1_N_oben.Y));
                            }
                          }
                        }
                      }

                      // Square end caps are set only after all Melder lines are drawn, so they
                      // affect only the Strang lines and Gfm ticks that follow. Each such line
                      // extends half a pen width past its end point, while start caps stay at the
                      // default.
                      penStrang3.EndCap = LineCap.Square;
                      penStrang2.EndCap = LineCap.Square;
                      penStrang4.EndCap = LineCap.Square;
                      penStrang1.EndCap = LineCap.Square;

                      // Strang legs in the first mount direction: Strang 3 and 2 use the oben
                      // points, Strang 4 and 1 the unten points.
                      if (this.Mountdirection == MountDirection.Mount_linksobenrechtsunten)
                      {
                        // Without RoadProtection every drawn leg is a single line.
                        if (!this.RoadProtection)
                        {
                          // The test reduces to: monitored and not aufgefahren gives a steady
                          // line; aufgefahren shows the line only in the blink on phase;
                          // unmonitored gives a steady line for Kreuzung1und2waagrecht or
                          // Abzweig2und4unten and a flashing one otherwise. For example,
                          // unmonitored with Abzweig1und3oben and m_bBlinkState false gives false,
                          // so the leg is hidden in that phase.
                          if ((this.WeichenueberwachungAB_A && !this.AufgefahrenAB_A) ||
                              ((this.AufgefahrenAB_A && this.m_bBlinkState) ||
                               (!this.WeichenueberwachungAB_A &&
                                (!(!this.m_bBlinkState && this.Illumination != KreuzungsweichenAusleuchtung.Kreuzung1und2waagrecht) ||
                                 this.Illumination == KreuzungsweichenAusleuchtung.Abzweig2und4unten))))
                          {
                            // The colour is saved because the same pen is reused later for the Gfm
                            // tick and must have its real colour there.
                            Color vSchenkel3 = penStrang3.Color;

                            // A leg without Gfm support is drawn white and dashed instead of in
                            // its status colour.
                            if (!this.SupportGfmStrang3)
                            {
                              penStrang3.Color = (Color)EstwColor.WhiteColor;
                              penStrang3.DashStyle = DashStyle.Dash;
                            }

                            // With the first mount direction this runs from (-9.5,-19) to
                            // (-14.5,-30).
                            g.DrawLine(penStrang3, schenkel2_wk3_N_oben, schenkel2_wk4_N_oben);

                            // Restoring Solid here assumes the pen was solid before, which holds
                            // because no other code in this method changes its dash style.
                            penStrang3.Color = vSchenkel3;
                            penStrang3.DashStyle = DashStyle.Solid;
                          }

                          // Same shape as the Strang 3 test and also driven by the AB_A flags, but
                          // the steady illuminations are Kreuzung3und4schraeg and
                          // Abzweig1und3oben. Unmonitored with Kreuzung1und2waagrecht gives a line
                          // that flashes.
                          if ((this.WeichenueberwachungAB_A && !this.AufgefahrenAB_A) ||
                              ((this.AufgefahrenAB_A && this.m_bBlinkState) ||
                               (!this.WeichenueberwachungAB_A &&
                                (!(!this.m_bBlinkState && this.Illumination != KreuzungsweichenAusleuchtung.Kreuzung3und4schraeg) ||
                                 this.Illumination == KreuzungsweichenAusleuchtung.Abzweig1und3oben))))
                          {
                            Color vSchenkel2 = penStrang2.Color;

                            if (!this.SupportGfmStrang2)
                            {
                              penStrang2.Color = (Color)EstwColor.WhiteColor;
                              penStrang2.DashStyle = DashStyle.Dash;
                            }

                            // With the first mount direction this runs from (-24,0) to (-36,0).
                            g.DrawLine(penStrang2, schenkel3__N_oben, schenkel4__N_oben);

                            penStrang2.Color = vSchenkel2;
                            penStrang2.DashStyle = DashStyle.Solid;
                          }

                          // The tick appears only when the provider implements
                          // IKreuzungsDataprovider, has no KreuzungVorSchenkel2, and asks for the
                          // symbol, and when this leg supports Gfm. It does not depend on whether
                          // the Strang 2 line was drawn in this paint.
                          if (this.DataProvider is IKreuzungsDataprovider && (this.DataProvider as IKreuzungsDataprovider)
                                                                                .KreuzungVorSchenkel2 == null &&
                              (this.DataProvider as IKreuzungsDataprovider).ShowWeichenVorSchenkel2GfmSymbol &&
                              this.SupportGfmStrang2)
                          {
                            // The width is forced to 3 for the tick and then put back, so a lit
                            // width of 5 does not widen the symbol.
                            float breite2 = penStrang2.Width;

                            penStrang2.Width = 3F;

                            // This is a vertical tick at the outer end; with schenkel4 oben
                            // (-36,0) and iAngle 0 it runs from (-35,1.5) to (-35,-8).
                            g.DrawLine(penStrang2,
                                       new PointF(schenkel4__N_oben.X + 1F - iAngle*3, schenkel4__N_oben.Y + 1.5F),
                                       new PointF(schenkel4__N_oben.X + 1F - iAngle*3, schenkel4__N_oben.Y + 1.5F + 0.5F - 10F));

                            penStrang2.Width = breite2;
                          }

                          // Same condition pattern as the Schenkel 2 tick, for leg 3 and its own
                          // provider properties.
                          if (this.DataProvider is IKreuzungsDataprovider && (this.DataProvider as IKreuzungsDataprovider)
                                                                                .KreuzungVorSchenkel3 == null &&
                              (this.DataProvider as IKreuzungsDataprovider).ShowWeichenVorSchenkel3GfmSymbol &&
                              this.SupportGfmStrang3)
                          {
                            float breite3 = penStrang3.Width;

                            penStrang3.Width = 3F;

                            // This is a horizontal tick at wk4; with wk4 oben (-14.5,-30) and
                            // iAngle 0 it runs from (-15.5,-30) to (-5.5,-30).
                            g.DrawLine(penStrang3,
                                       new PointF(schenkel2_wk4_N_oben.X - 1F, schenkel2_wk4_N_oben.Y - iAngle*2),
                                       new PointF(schenkel2_wk4_N_oben.X - 1F + 10F, schenkel2_wk4_N_oben.Y - iAngle*2));

                            penStrang3.Width = breite3;
                          }

                          // Uses the CD_B flags: unmonitored with Kreuzung1und2waagrecht or
                          // Abzweig1und3oben gives a steady line, and any other illumination makes
                          // it flash.
                          if ((this.WeichenueberwachungCD_B && !this.AufgefahrenCD_B) ||
                              ((this.AufgefahrenCD_B && this.m_bBlinkState) ||
                               (!this.WeichenueberwachungCD_B &&
                                (!(!this.m_bBlinkState && this.Illumination != KreuzungsweichenAusleuchtung.Kreuzung1und2waagrecht) ||
                                 this.Illumination == KreuzungsweichenAusleuchtung.Abzweig1und3oben))))
                          {
                            // iAngle becomes 1 only when this leg is drawn in this paint. The
                            // Schenkel 1 and 4 ticks below then move by -3 in X and -2 in Y, so
                            // their position follows this condition.
                            iAngle = 1;

                            Color vSchenkel4 = penStrang4.Color;

                            if (!this.SupportGfmStrang4)
                            {
                              penStrang4.Color = (Color)EstwColor.WhiteColor;
                              penStrang4.DashStyle = DashStyle.Dash;
                            }

                            // With the first mount direction this runs from (9.5,19) to (14.5,30).
                            g.DrawLine(penStrang4, schenkel2_wk3_N_unten, schenkel2_wk4_N_unten);

                            penStrang4.Color = vSchenkel4;
                            penStrang4.DashStyle = DashStyle.Solid;
                          }

                          // Uses the CD_B flags, with Kreuzung3und4schraeg or Abzweig2und4unten as
                          // the steady illuminations.
                          if ((this.WeichenueberwachungCD_B && !this.AufgefahrenCD_B) ||
                              ((this.AufgefahrenCD_B && this.m_bBlinkState) ||
                               (!this.WeichenueberwachungCD_B &&
                                (!(!this.m_bBlinkState && this.Illumination != KreuzungsweichenAusleuchtung.Kreuzung3und4schraeg) ||
                                 this.Illumination == KreuzungsweichenAusleuchtung.Abzweig2und4unten))))
                          {
                            Color vSchenkel1 = penStrang1.Color;

                            if (!this.SupportGfmStrang1)
                            {
                              penStrang1.Color = (Color)EstwColor.WhiteColor;
                              penStrang1.DashStyle = DashStyle.Dash;
                            }

                            // With the first mount direction this runs from (24,0) to (37,0),
                            // using the +1 end point.
                            g.DrawLine(penStrang1, schenkel3__N_unten, schenkel4__N_unten);

                            penStrang1.Color = vSchenkel1;
                            penStrang1.DashStyle = DashStyle.Solid;
                          }

                          // Tick for leg 1, gated like the others by KreuzungVorSchenkel1, its
                          // Show flag and SupportGfmStrang1.
                          if (this.DataProvider is IKreuzungsDataprovider && (this.DataProvider as IKreuzungsDataprovider)
                                                                                .KreuzungVorSchenkel1 == null &&
                              (this.DataProvider as IKreuzungsDataprovider).ShowWeichenVorSchenkel1GfmSymbol &&
                              this.SupportGfmStrang1)
                          {
                            float breite1 = penStrang1.Width;

                            penStrang1.Width = 3F;

                            // With schenkel4 unten (37,0): if iAngle is 0 the tick is at x 38,
                            // from y 1.5 to -8; if it is 1, it moves to x 35.
                            g.DrawLine(penStrang1,
                                       new PointF(schenkel4__N_unten.X + 1F - iAngle*3, schenkel4__N_unten.Y + 1.5F),
                                       new PointF(schenkel4__N_unten.X + 1F - iAngle*3, schenkel4__N_unten.Y + 1.5F + 0.5F - 10F));

                            penStrang1.Width = breite1;
                          }

                          // Tick for leg 4, gated by KreuzungVorSchenkel4, its Show flag and
                          // SupportGfmStrang4.
                          if (this.DataProvider is IKreuzungsDataprovider && (this.DataProvider as IKreuzungsDataprovider)
                                                                                .KreuzungVorSchenkel4 == null &&
                              (this.DataProvider as IKreuzungsDataprovider).ShowWeichenVorSchenkel4GfmSymbol &&
                              this.SupportGfmStrang4)
                          {
                            float breite4 = penStrang4.Width;

                            penStrang4.Width = 3F;

                            // With wk4 unten (14.5,30): if iAngle is 0 the tick runs from
                            // (13.5,30) to (23.5,30); if it is 1, it moves up to y 28.
                            g.DrawLine(penStrang4,
                                       new PointF(schenkel2_wk4_N_unten.X - 1F, schenkel2_wk4_N_unten.Y - iAngle*2),
                                       new PointF(schenkel2_wk4_N_unten.X - 1F + 10F, schenkel2_wk4_N_unten.Y - iAngle*2));

                            penStrang4.Width = breite4;
                          }

                          // Resetting iAngle leaves no offset to code after this branch.
                          iAngle = 0;
                        }
                        else
                        {
                          // RoadProtection in the first mount direction uses the same visibility
                          // tests, but each leg becomes two parallel lines.
                          if ((this.WeichenueberwachungAB_A && !this.AufgefahrenAB_A) ||
                              ((this.AufgefahrenAB_A && this.m_bBlinkState) ||
                               (!this.WeichenueberwachungAB_A &&
                                (!(!this.m_bBlinkState && this.Illumination != KreuzungsweichenAusleuchtung.Kreuzung1und2waagrecht) ||
                                 this.Illumination == KreuzungsweichenAusleuchtung.Abzweig2und4unten))))
                          {
                            Color vSchenkel3 = penStrang3.Color;

                            if (!this.SupportGfmStrang3)
                            {
                              penStrang3.Color = (Color)EstwColor.WhiteColor;
                              penStrang3.DashStyle = DashStyle.Dash;
                            }

                            // The slanted leg is doubled by moving it 4 units left and right in X;
                            // for example (-13.5,-19)-(-18.5,-30) and (-5.5,-19)-(-10.5,-30).
                            g.DrawLine(penStrang3,
                                       new PointF(schenkel2_wk3_N_oben.X - 4F, schenkel2_wk3_N_oben.Y),
                                       new PointF(schenkel2_wk4_N_oben.X - 4F, schenkel2_wk4_N_oben.Y));

                            g.DrawLine(penStrang3,
                                       new PointF(schenkel2_wk3_N_oben.X + 4F, schenkel2_wk3_N_oben.Y),
                                       new PointF(schenkel2_wk4_N_oben.X + 4F, schenkel2_wk4_N_oben.Y));

                            penStrang3.Color = vSchenkel3;
                            penStrang3.DashStyle = DashStyle.Solid;
                          }

                          if ((this.WeichenueberwachungAB_A && !this.AufgefahrenAB_A) ||
                              ((this.AufgefahrenAB_A && this.m_bBlinkState) ||
                               (!this.WeichenueberwachungAB_A &&
                                (!(!this.m_bBlinkState && this.Illumination != KreuzungsweichenAusleuchtung.Kreuzung3und4schraeg) ||
                                 this.Illumination == KreuzungsweichenAusleuchtung.Abzweig1und3oben))))
                          {
                            Color vSchenkel2 = penStrang2.Color;

                            if (!this.SupportGfmStrang2)
                            {
                              penStrang2.Color = (Color)EstwColor.WhiteColor;
                              penStrang2.DashStyle = DashStyle.Dash;
                            }

                            // The horizontal leg is doubled by moving it 4 units up and down in Y:
                            // (-24,-4)-(-36,-4) and (-24,4)-(-36,4).
                            g.DrawLine(penStrang2,
                                       new PointF(schenkel3__N_oben.X, schenkel3__N_oben.Y - 4F),
                                       new PointF(schenkel4__N_oben.X, schenkel4__N_oben.Y - 4F));

                            g.DrawLine(penStrang2,
                                       new PointF(schenkel3__N_oben.X, schenkel3__N_oben.Y + 4F),
                                       new PointF(schenkel4__N_oben.X, schenkel4__N_oben.Y + 4F));

                            penStrang2.Color = vSchenkel2;
                            penStrang2.DashStyle = DashStyle.Solid;
                          }

                          if (this.DataProvider is IKreuzungsDataprovider && (this.DataProvider as IKreuzungsDataprovider)
                                                                                .KreuzungVorSchenkel2 == null &&
                              (this.DataProvider as IKreuzungsDataprovider).ShowWeichenVorSchenkel2GfmSymbol &&
                              this.SupportGfmStrang2)
                          {
                            float breite2 = penStrang2.Width;

                            penStrang2.Width = 3F;

                            // The tick is moved up 4 to match the upper line of the pair; with
                            // iAngle 0 it runs from (-35,-2.5) to (-35,-12).
                            g.DrawLine(penStrang2,
                                       new PointF(schenkel4__N_oben.X + 1F - iAngle*3, schenkel4__N_oben.Y + 1.5F - 4F),
                                       new PointF(schenkel4__N_oben.X + 1F - iAngle*3, schenkel4__N_oben.Y + 1.5F + 0.5F - 4F - 10F));

                            penStrang2.Width = breite2;
                          }

                          if (this.DataProvider is IKreuzungsDataprovider && (this.DataProvider as IKreuzungsDataprovider)
                                                                                .KreuzungVorSchenkel3 == null &&
                              (this.DataProvider as IKreuzungsDataprovider).ShowWeichenVorSchenkel3GfmSymbol &&
                              this.SupportGfmStrang3)
                          {
                            float breite3 = penStrang3.Width;

                            penStrang3.Width = 3F;

                            // The tick is moved 4 to the right; with iAngle 0 it runs from
                            // (-11.5,-30) to (-1.5,-30).
                            g.DrawLine(penStrang3,
                                       new PointF(schenkel2_wk4_N_oben.X - 1F + 4F, schenkel2_wk4_N_oben.Y - iAngle*2),
                                       new PointF(schenkel2_wk4_N_oben.X - 1F + 4F + 10F, schenkel2_wk4_N_oben.Y - iAngle*2));

                            penStrang3.Width = breite3;
                          }

                          if ((this.WeichenueberwachungCD_B && !this.AufgefahrenCD_B) ||
                              ((this.AufgefahrenCD_B && this.m_bBlinkState) ||
                               (!this.WeichenueberwachungCD_B &&
                                (!(!this.m_bBlinkState && this.Illumination != KreuzungsweichenAusleuchtung.Kreuzung1und2waagrecht) ||
                                 this.Illumination == KreuzungsweichenAusleuchtung.Abzweig1und3oben))))
                          {
                            // As in the single-line branch, iAngle becomes 1 only when Strang 4 is
                            // drawn.
                            iAngle = 1;

                            Color vSchenkel4 = penStrang4.Color;

                            if (!this.SupportGfmStrang4)
                            {
                              penStrang4.Color = (Color)EstwColor.WhiteColor;
                              penStrang4.DashStyle = DashStyle.Dash;
                            }

                            // Left and right copies of the unten slanted leg: (5.5,19)-(10.5,30)
                            // and (13.5,19)-(18.5,30).
                            g.DrawLine(penStrang4,
                                       new PointF(schenkel2_wk3_N_unten.X - 4F, schenkel2_wk3_N_unten.Y),
                                       new PointF(schenkel2_wk4_N_unten.X - 4F, schenkel2_wk4_N_unten.Y));

                            g.DrawLine(penStrang4,
                                       new PointF(schenkel2_wk3_N_unten.X + 4F, schenkel2_wk3_N_unten.Y),
                                       new PointF(schenkel2_wk4_N_unten.X + 4F, schenkel2_wk4_N_unten.Y));

                            penStrang4.Color = vSchenkel4;
                            penStrang4.DashStyle = DashStyle.Solid;
                          }

                          if ((this.WeichenueberwachungCD_B && !this.AufgefahrenCD_B) ||
                              ((this.AufgefahrenCD_B && this.m_bBlinkState) ||
                               (!this.WeichenueberwachungCD_B &&
                                (!(!this.m_bBlinkState && this.Illumination != KreuzungsweichenAusleuchtung.Kreuzung3und4schraeg) ||
                                 this.Illumination == KreuzungsweichenAusleuchtung.Abzweig2und4unten))))
                          {
                            Color vSchenkel1 = penStrang1.Color;

                            if (!this.SupportGfmStrang1)
                            {
                              penStrang1.Color = (Color)EstwColor.WhiteColor;
                              penStrang1.DashStyle = DashStyle.Dash;
                            }

                            // Upper and lower copies of the unten outer leg: (24,-4)-(37,-4) and
                            // (24,4)-(37,4).
                            g.DrawLine(penStrang1,
                                       new PointF(schenkel3__N_unten.X, schenkel3__N_unten.Y - 4F),
                                       new PointF(schenkel4__N_unten.X, schenkel4__N_unten.Y - 4F));

                            g.DrawLine(penStrang1,
                                       new PointF(schenkel3__N_unten.X, schenkel3__N_unten.Y + 4F),
                                       new PointF(schenkel4__N_unten.X, schenkel4__N_unten.Y + 4F));

                            penStrang1.Color = vSchenkel1;
                            penStrang1.DashStyle = DashStyle.Solid;
                          }

                          if (this.DataProvider is IKreuzungsDataprovider && (this.DataProvider as IKreuzungsDataprovider)
                                                                                .KreuzungVorSchenkel1 == null &&
                              (this.DataProvider as IKreuzungsDataprovider).ShowWeichenVorSchenkel1GfmSymbol &&
                              this.SupportGfmStrang1)
                          {
                            float breite1 = penStrang1.Width;

                            penStrang1.Width = 3F;

                            // With schenkel4 unten (37,0) and iAngle 1 the tick is at x 35, from y
                            // -2.5 to -12; with iAngle 0 it is at x 38.
                            g.DrawLine(penStrang1,
                                       new PointF(schenkel4__N_unten.X + 1F - iAngle*3, schenkel4__N_unten.Y + 1.5F - 4F),
                                       new PointF(schenkel4__N_unten.X + 1F - iAngle*3, schenkel4__N_unten.Y + 1.5F + 0.5F - 4F - 10F));

                            penStrang1.Width = breite1;
                          }

                          if (this.DataProvider is IKreuzungsDataprovider && (this.DataProvider as IKreuzungsDataprovider)
                                                                                .KreuzungVorSchenkel4 == null &&
                              (this.DataProvider as IKreuzungsDataprovider).ShowWeichenVorSchenkel4GfmSymbol &&
                              this.SupportGfmStrang4)
                          {
                            float breite4 = penStrang4.Width;

                            penStrang4.Width = 3F;

                            // With wk4 unten (14.5,30) the tick starts at x 17.5 and ends at x
                            // 27.5, 2 units higher when iAngle is 1.
                            g.DrawLine(penStrang4,
                                       new PointF(schenkel2_wk4_N_unten.X - 1F + 4F, schenkel2_wk4_N_unten.Y - iAngle*2),
                                       new PointF(schenkel2_wk4_N_unten.X - 1F + 4F + 10F, schenkel2_wk4_N_unten.Y - iAngle*2));

                            penStrang4.Width = breite4;
                          }

                          // Resetting iAngle leaves no offset to code after this branch.
                          iAngle = 0;
                        }
                      }
                      else
                      {
                        // Any other mount direction swaps the halves: Strang 3 and 2 use the unten
                        // points, Strang 4 and 1 the oben points. Here iAngle is set directly
                        // before each tick instead of following a drawn leg.
                        if (!this.RoadProtection)
                        {
                          if ((this.WeichenueberwachungAB_A && !this.AufgefahrenAB_A) ||
                              ((this.AufgefahrenAB_A && this.m_bBlinkState) ||
                               (!this.WeichenueberwachungAB_A &&
                                (!(!this.m_bBlinkState && this.Illumination != KreuzungsweichenAusleuchtung.Kreuzung1und2waagrecht) ||
                                 this.Illumination == KreuzungsweichenAusleuchtung.Abzweig2und4unten))))
                          {
                            Color vSchenkel3 = penStrang3.Color;

                            if (!this.SupportGfmStrang3)
                            {
                              penStrang3.Color = (Color)EstwColor.WhiteColor;
                              penStrang3.DashStyle = DashStyle.Dash;
                            }

                            // With the second mount direction this runs from (9.5,-19) to
                            // (14.5,-30).
                            g.DrawLine(penStrang3, schenkel2_wk3_N_unten, schenkel2_wk4_N_unten);

                            penStrang3.Color = vSchenkel3;
                            penStrang3.DashStyle = DashStyle.Solid;
                          }

                          if ((this.WeichenueberwachungAB_A && !this.AufgefahrenAB_A) ||
                              ((this.AufgefahrenAB_A && this.m_bBlinkState) ||
                               (!this.WeichenueberwachungAB_A &&
                                (!(!this.m_bBlinkState && this.Illumination != KreuzungsweichenAusleuchtung.Kreuzung3und4schraeg) ||
                                 this.Illumination == KreuzungsweichenAusleuchtung.Abzweig1und3oben))))
                          {
                            Color vSchenkel2 = penStrang2.Color;

                            if (!this.SupportGfmStrang2)
                            {
                              penStrang2.Color = (Color)EstwColor.WhiteColor;
                              penStrang2.DashStyle = DashStyle.Dash;
                            }

                            // With the second mount direction this runs from (24,0) to (37,0).
                            g.DrawLine(penStrang2, schenkel3__N_unten, schenkel4__N_unten);

                            penStrang2.Color = vSchenkel2;
                            penStrang2.DashStyle = DashStyle.Solid;
                          }

                          // Fixed at 1 for the Schenkel 2 tick in this branch, whether or not any
                          // leg was drawn.
                          iAngle = 1;

                          if (this.DataProvider is IKreuzungsDataprovider && (this.DataProvider as IKreuzungsDataprovider)
                                                                                .KreuzungVorSchenkel2 == null &&
                              (this.DataProvider as IKreuzungsDataprovider).ShowWeichenVorSchenkel2GfmSymbol &&
                              this.SupportGfmStrang2)
                          {
                            float breite2 = penStrang2.Width;

                            penStrang2.Width = 3F;

                            // With schenkel4 unten (37,0): x = 37 + 1 - 3 = 35, and the tick runs
                            // from (35,1.5) to (35,-8).
                            g.DrawLine(penStrang2,
                                       new PointF(schenkel4__N_unten.X + 1F - iAngle*3, schenkel4__N_unten.Y + 1.5F),
                                       new PointF(schenkel4__N_unten.X + 1F - iAngle*3, schenkel4__N_unten.Y + 1.5F + 0.5F - 10F));

                            penStrang2.Width = breite2;
                          }

                          // Set to 0, so the Schenkel 3 tick gets no shift.
                          iAngle = 0;

                          if (this.DataProvider is IKreuzungsDataprovider && (this.DataProvider as IKreuzungsDataprovider)
                                                                                .KreuzungVorSchenkel3 == null &&
                              (this.DataProvider as IKreuzungsDataprovider).ShowWeichenVorSchenkel3GfmSymbol &&
                              this.SupportGfmStrang3)
                          {
                            float breite3 = penStrang3.Width;

                            penStrang3.Width = 3F;

                            // This branch adds 1 to Y: with wk4 unten (14.5,-30) the tick runs
                            // from (13.5,-29) to (23.5,-29).
                            g.DrawLine(penStrang3,
                                       new PointF(schenkel2_wk4_N_unten.X - 1F, schenkel2_wk4_N_unten.Y + 1F - iAngle*2),
                                       new PointF(schenkel2_wk4_N_unten.X - 1F + 10F, schenkel2_wk4_N_unten.Y + 1F - iAngle*2));

                            penStrang3.Width = breite3;
                          }

                          if ((this.WeichenueberwachungCD_B && !this.AufgefahrenCD_B) ||
                              ((this.AufgefahrenCD_B && this.m_bBlinkState) ||
                               (!this.WeichenueberwachungCD_B &&
                                (!(!this.m_bBlinkState && this.Illumination != KreuzungsweichenAusleuchtung.Kreuzung1und2waagrecht) ||
                                 this.Illumination == KreuzungsweichenAusleuchtung.Abzweig1und3oben))))
                          {
                            Color vSchenkel4 = penStrang4.Color;

                            if (!this.SupportGfmStrang4)
                            {
                              penStrang4.Color = (Color)EstwColor.WhiteColor;
                              penStrang4.DashStyle = DashStyle.Dash;
                            }

                            // With the second mount direction this runs from (-9.5,19) to
                            // (-14.5,30).
                            g.DrawLine(penStrang4, schenkel2_wk3_N_oben, schenkel2_wk4_N_oben);

                            penStrang4.Color = vSchenkel4;
                            penStrang4.DashStyle = DashStyle.Solid;
                          }

                          if ((this.WeichenueberwachungCD_B && !this.AufgefahrenCD_B) ||
                              ((this.AufgefahrenCD_B && this.m_bBlinkState) ||
                               (!this.WeichenueberwachungCD_B &&
                                (!(!this.m_bBlinkState && this.Illumination != KreuzungsweichenAusleuchtung.Kreuzung3und4schraeg) ||
                                 this.Illumination == KreuzungsweichenAusleuchtung.Abzweig2und4unten))))
                          {
                            Color vSchenkel1 = penStrang1.Color;

                            if (!this.SupportGfmStrang1)
                            {
                              penStrang1.Color = (Color)EstwColor.WhiteColor;
                              penStrang1.DashStyle = DashStyle.Dash;
                            }

                            // With the second mount direction this runs from (-24,0) to (-36,0).
                            g.DrawLine(penStrang1, schenkel3__N_oben, schenkel4__N_oben);

                            penStrang1.Color = vSchenkel1;
                            penStrang1.DashStyle = DashStyle.Solid;
                          }

                          if (this.DataProvider is IKreuzungsDataprovider && (this.DataProvider as IKreuzungsDataprovider)
                                                                                .KreuzungVorSchenkel1 == null &&
                              (this.DataProvider as IKreuzungsDataprovider).ShowWeichenVorSchenkel1GfmSymbol &&
                              this.SupportGfmStrang1)
                          {
                            float breite1 = penStrang1.Width;

                            penStrang1.Width = 3F;

                            // iAngle is still 0 here, so with schenkel4 oben (-36,0) the tick runs
                            // from (-35,1.5) to (-35,-8).
                            g.DrawLine(penStrang1,
                                       new PointF(schenkel4__N_oben.X + 1F - iAngle*3, schenkel4__N_oben.Y + 1.5F),
                                       new PointF(schenkel4__N_oben.X + 1F - iAngle*3, schenkel4__N_oben.Y + 1.5F + 0.5F - 10F));

                            penStrang1.Width = breite1;
                          }

                          // Set to 1 only for the Schenkel 4 tick that follows.
                          iAngle = 1;

                          if (this.DataProvider is IKreuzungsDataprovider && (this.DataProvider as IKreuzungsDataprovider)
                                                                                .KreuzungVorSchenkel4 == null &&
                              (this.DataProvider as IKreuzungsDataprovider).ShowWeichenVorSchenkel4GfmSymbol &&
                              this.SupportGfmStrang4)
                          {
                            float breite4 = penStrang4.Width;

                            penStrang4.Width = 3F;

                            // With wk4 oben (-14.5,30): Y + 1 - 2 = 29, so the tick runs from
                            // (-15.5,29) to (-5.5,29).
                            g.DrawLine(penStrang4,
                                       new PointF(schenkel2_wk4_N_oben.X - 1F, schenkel2_wk4_N_oben.Y + 1F - iAngle*2),
                                       new PointF(schenkel2_wk4_N_oben.X - 1F + 10F, schenkel2_wk4_N_oben.Y + 1F - iAngle*2));

                            penStrang4.Width = breite4;
                          }

                          // Resetting iAngle leaves no offset to code after this branch.
                          iAngle = 0;
                        }
                        else
                        {
                          // RoadProtection for the swapped halves: the same tests as above, with
                          // each leg doubled.
                          if ((this.WeichenueberwachungAB_A && !this.AufgefahrenAB_A) ||
                              ((this.AufgefahrenAB_A && this.m_bBlinkState) ||
                               (!this.WeichenueberwachungAB_A &&
                                (!(!this.m_bBlinkState && this.Illumination != KreuzungsweichenAusleuchtung.Kreuzung1und2waagrecht) ||
                                 this.Illumination == KreuzungsweichenAusleuchtung.Abzweig2und4unten))))
                          {
                            Color vSchenkel3 = penStrang3.Color;

                            if (!this.SupportGfmStrang3)
                            {
                              penStrang3.Color = (Color)EstwColor.WhiteColor;
                              penStrang3.DashStyle = DashStyle.Dash;
                            }

                            // Left and right copies of the unten slanted leg: (5.5,-19)-(10.5,-30)
                            // and (13.5,-19)-(18.5,-30).
                            g.DrawLine(penStrang3,
                                       new PointF(schenkel2_wk3_N_unten.X - 4F, schenkel2_wk3_N_unten.Y),
                                       new PointF(schenkel2_wk4_N_unten.X - 4F, schenkel2_wk4_N_unten.Y));

                            g.DrawLine(penStrang3,
                                       new PointF(schenkel2_wk3_N_unten.X + 4F, schenkel2_wk3_N_unten.Y),
                                       new PointF(schenkel2_wk4_N_unten.X + 4F, schenkel2_wk4_N_unten.Y));

                            penStrang3.Color = vSchenkel3;
                            penStrang3.DashStyle = DashStyle.Solid;
                          }

                          if ((this.WeichenueberwachungAB_A && !this.AufgefahrenAB_A) ||
                              ((this.AufgefahrenAB_A && this.m_bBlinkState) ||
                               (!this.WeichenueberwachungAB_A &&
                                (!(!this.m_bBlinkState && this.Illumination != KreuzungsweichenAusleuchtung.Kreuzung3und4schraeg) ||
                                 this.Illumination == KreuzungsweichenAusleuchtung.Abzweig1und3oben))))
                          {
                            Color vSchenkel2 = penStrang2.Color;

                            if (!this.SupportGfmStrang2)
                            {
                              penStrang2.Color = (Color)EstwColor.WhiteColor;
                              penStrang2.DashStyle = DashStyle.Dash;
                            }

                            // Upper and lower copies of the unten outer leg, 4 units on each side
                            // of the axis.
                            g.DrawLine(penStrang2,
                                       new PointF(schenkel3__N_unten.X, schenkel3__N_unten.Y - 4F),
                                       new PointF(schenkel4__N_unten.X, schenkel4__N_unten.Y - 4F));

                            g.DrawLine(penStrang2,
                                       new PointF(schenkel3__N_unten.X, schenkel3__N_unten.Y + 4F),
                                       new PointF(schenkel4__N_unten.X, schenkel4__N_unten.Y + 4F));

                            penStrang2.Color = vSchenkel2;
                            penStrang2.DashStyle = DashStyle.Solid;
                          }

                          // Fixed at 1 for the Schenkel 2 tick, as in the single-line branch.
                          iAngle = 1;

                          if (this.DataProvider is IKreuzungsDataprovider && (this.DataProvider as IKreuzungsDataprovider)
                                                                                .KreuzungVorSchenkel2 == null &&
                              (this.DataProvider as IKreuzungsDataprovider).ShowWeichenVorSchenkel2GfmSymbol &&
                              this.SupportGfmStrang2)
                          {
                            float breite2 = penStrang2.Width;

                            penStrang2.Width = 3F;

                            // Moved up 4 to match the upper copy; with (37,0) it runs from
                            // (35,-2.5) to (35,-12).
                            g.DrawLine(penStrang2,
                                       new PointF(schenkel4__N_unten.X + 1F - iAngle*3, schenkel4__N_unten.Y + 1.5F - 4F),
                                       new PointF(schenkel4__N_unten.X + 1F - iAngle*3, schenkel4__N_unten.Y + 1.5F + 0.5F - 4F - 10F));

                            penStrang2.Width = breite2;
                          }

                          // Set to 0, so the Schenkel 3 tick gets no shift.
                          iAngle = 0;

                          if (this.DataProvider is IKreuzungsDataprovider && (this.DataProvider as IKreuzungsDataprovider)
                                                                                .KreuzungVorSchenkel3 == null &&
                              (this.DataProvider as IKreuzungsDataprovider).ShowWeichenVorSchenkel3GfmSymbol &&
                              this.SupportGfmStrang3)
                          {
                            float breite3 = penStrang3.Width;

                            penStrang3.Width = 3F;

                            // Moved right 4 and down 1; with wk4 unten (14.5,-30) it runs from
                            // (17.5,-29) to (27.5,-29).
                            g.DrawLine(penStrang3,
                                       new PointF(schenkel2_wk4_N_unten.X - 1F + 4F, schenkel2_wk4_N_unten.Y + 1F - iAngle*2),
                                       new PointF(schenkel2_wk4_N_unten.X - 1F + 4F + 10F, schenkel2_wk4_N_unten.Y + 1F - iAngle*2));

                            penStrang3.Width = breite3;
                          }

                          if ((this.WeichenueberwachungCD_B && !this.AufgefahrenCD_B) ||
                              ((this.AufgefahrenCD_B && this.m_bBlinkState) ||
                               (!this.WeichenueberwachungCD_B &&
                                (!(!this.m_bBlinkState && this.Illumination != KreuzungsweichenAusleuchtung.Kreuzung1und2waagrecht) ||
                                 this.Illumination == KreuzungsweichenAusleuchtung.Abzweig1und3oben))))
                          {
                            Color vSchenkel4 = penStrang4.Color;

                            if (!this.SupportGfmStrang4)
                            {
                              penStrang4.Color = (Color)EstwColor.WhiteColor;
                              penStrang4.DashStyle = DashStyle.Dash;
                            }

                            // Left and right copies of the oben slanted leg: (-13.5,19)-(-18.5,30)
                            // and (-5.5,19)-(-10.5,30).
                            g.DrawLine(penStrang4,
                                       new PointF(schenkel2_wk3_N_oben.X - 4F, schenkel2_wk3_N_oben.Y),
                                       new PointF(schenkel2_wk4_N_oben.X - 4F, schenkel2_wk4_N_oben.Y));

                            g.DrawLine(penStrang4,
                                       new PointF(schenkel2_wk3_N_oben.X + 4F, schenkel2_wk3_N_oben.Y),
                                       new PointF(schenkel2_wk4_N_oben.X + 4F, schenkel2_wk4_N_oben.Y));

                            penStrang4.Color = vSchenkel4;
                            penStrang4.DashStyle = DashStyle.Solid;
                          }

                          if ((this.WeichenueberwachungCD_B && !this.AufgefahrenCD_B) ||
                              ((this.AufgefahrenCD_B && this.m_bBlinkState) ||
                               (!this.WeichenueberwachungCD_B &&
                                (!(!this.m_bBlinkState && this.Illumination != KreuzungsweichenAusleuchtung.Kreuzung3und4schraeg) ||
                                 this.Illumination == KreuzungsweichenAusleuchtung.Abzweig2und4unten))))
                          {
                            Color vSchenkel1 = penStrang1.Color;

                            if (!this.SupportGfmStrang1)
                            {
                              penStrang1.Color = (Color)EstwColor.WhiteColor;
                              penStrang1.DashStyle = DashStyle.Dash;
                            }

                            // Upper and lower copies of the oben outer leg: (-24,-4)-(-36,-4) and
                            // (-24,4)-(-36,4).
                            g.DrawLine(penStrang1,
                                       new PointF(schenkel3__N_oben.X, schenkel3__N_oben.Y - 4F),
                                       new PointF(schenkel4__N_oben.X, schenkel4__N_oben.Y - 4F));

                            g.DrawLine(penStrang1,
                                       new PointF(schenkel3__N_oben.X, schenkel3__N_oben.Y + 4F),
                                       new PointF(schenkel4__N_oben.X, schenkel4__N_oben.Y + 4F));

                            penStrang1.Color = vSchenkel1;
                            penStrang1.DashStyle = DashStyle.Solid;
                          }

                          if (this.DataProvider is IKreuzungsDataprovider && (this.DataProvider as IKreuzungsDataprovider)
                                                                                .KreuzungVorSchenkel1 == null &&
                              (this.DataProvider as IKreuzungsDataprovider).ShowWeichenVorSchenkel1GfmSymbol &&
                              this.SupportGfmStrang1)
                          {
                            float breite1 = penStrang1.Width;

                            penStrang1.Width = 3F;

                            // iAngle is 0 here; with (-36,0) the tick runs from (-35,-2.5) to
                            // (-35,-12).
                            g.DrawLine(penStrang1,
                                       new PointF(schenkel4__N_oben.X + 1F - iAngle*3, schenkel4__N_oben.Y + 1.5F - 4F),
                                       new PointF(schenkel4__N_oben.X + 1F - iAngle*3, schenkel4__N_oben.Y + 1.5F + 0.5F - 4F - 10F));

                            penStrang1.Width = breite1;
                          }

                          // Set to 1 only for the Schenkel 4 tick that follows.
                          iAngle = 1;

                          if (this.DataProvider is IKreuzungsDataprovider && (this.DataProvider as IKreuzungsDataprovider)
                                                                                .KreuzungVorSchenkel4 == null &&
                              (this.DataProvider as IKreuzungsDataprovider).ShowWeichenVorSchenkel4GfmSymbol &&
                              this.SupportGfmStrang4)
                          {
                            float breite4 = penStrang4.Width;

                            penStrang4.Width = 3F;

                            // With wk4 oben (-14.5,30): x from -11.5 to -1.5 at y 29.
                            g.DrawLine(penStrang4,
                                       new PointF(schenkel2_wk4_N_oben.X - 1F + 4F, schenkel2_wk4_N_oben.Y + 1F - iAngle*2),
                                       new PointF(schenkel2_wk4_N_oben.X - 1F + 4F + 10F, schenkel2_wk4_N_oben.Y + 1F - iAngle*2));

                            penStrang4.Width = breite4;
                          }

                          // Resetting iAngle leaves no offset to code after this branch.
                          iAngle = 0;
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

      #region Ein- / Ausfahrstrasse erweitern

      // The angle symbols are drawn only while DriveCount is positive. Zero or a negative count
      // skips them.
      if (this.DriveCount > 0)
      {
        // A DKW gets both symbols, at schenkel2 oben and schenkel2 unten. The Graphics still
        // carries the fix-point transform, so those local points are placed like the track lines.
        if (this.CrossingSwitchtype == KreuzungsweichenTyp.DKW)
        {
          this.PaintAngleSymbol(EkwType.AbzweigA, schenkel2__N_oben, g);
          this.PaintAngleSymbol(EkwType.AbzweigB, schenkel2__N_unten, g);
        }
        else
        {
          // Any other crossing type gets a single symbol, chosen by this control's EkwType:
          // AbzweigA at the oben point, anything else AbzweigB at the unten point.
          if (this.EkwType == EkwType.AbzweigA)
          {
            this.PaintAngleSymbol(EkwType.AbzweigA, schenkel2__N_oben, g);
          }
          else
          {
            this.PaintAngleSymbol(EkwType.AbzweigB, schenkel2__N_unten, g);
          }
        }
      }

      #endregion Ein- / Ausfahrstrasse erweitern

      // After drawing, the blink registration is brought in line with the flags: registered while
      // any of the three blinking flags is set, removed when none is.
      if ((this.m_bSymbolBlinking || this.m_bVerschlussBlinkingAB_A) || this.m_bVerschlussBlinkingCD_B)
      {
        // The null check keeps a second paint from adding the handler twice, which would deliver
        // each blink event more than once.
        if (this.m_BlinkEventHandler == null)
        {
          this.m_BlinkEventHandler = new BlinkEventHandler(this.Kreuzungsgruppe_EventBlink);
          // EventBlink is accessed through the type, so it is static; while registered, the
          // handler keeps this instance referenced until it is removed below.
          UiBase.EventBlink += this.m_BlinkEventHandler;
        }
      }
      else
      {
        // Removing the handler and clearing the field lets a later paint register it again once a
        // blinking flag is set.
        if (this.m_BlinkEventHandler != null)
        {
          UiBase.EventBlink -= this.m_BlinkEventHandler;
          this.m_BlinkEventHandler = null;
        }
      }
    }
  }
}
