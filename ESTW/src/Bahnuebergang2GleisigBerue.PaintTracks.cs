/*
 * Draws the track part of a level-crossing symbol that spans two tracks onto the paint event's
 * Graphics. It works in a local coordinate system that is moved, rotated and scaled from the
 * object's position. The method reads the object's state: route use, road protection, Selbstblock,
 * barrier type and state, monitoring, fault and blink flags. From that state it picks, for each
 * track separately, pen widths and colors and which segments to draw: the track line, the
 * Freimelder stubs beside it, barrier posts, Selbstblock marks, flasher symbols and extra type
 * info through PaintAdditionalInfos. Track 1 lies on local y = 0 and track 2 on y = 28. Parts
 * gated by m_bSymbolBlinking show only while m_bBlinkState is true, and the method ends by
 * subscribing or unsubscribing its blink handler to match the blink flags.
 */
using ESTW.ClientServerInterfaces.ESTWStellwerk;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

namespace ESTW
{
    /*********************************************************************************
     * Designklasse des Objektes Bahnübergang 2-gleisig Berü                         *
     *********************************************************************************/

    /// <summary>
    /// Klasse des Objektes Bahnübergang 2-gleisig Berü
    /// </summary>
    public sealed partial class Bahnuebergang2GleisigBerue : UiBase, ClientServerInterfaces.ESTWStellwerk.IBahnuebergang2Gleisig
    {
        /// <summary>
        /// Zeichenroutine
        /// </summary>
        /// <param name="sender">Default paint event handler</param>
        /// <param name="eventArgs">Default paint event handler</param>
        public override void OnPaint_Tracks(object sender, PaintEventArgs eventArgs)
        {
            // Windows Zeichenkram
            Graphics myGraphics = eventArgs.Graphics;
            // Anti-aliasing applies to every DrawLine call below, which all draw one- or
            // three-unit lines.
            myGraphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            // Clearing the transform first makes the translate, rotate and scale below start from
            // identity, so they do not stack on whatever transform this Graphics already carried.
            myGraphics.ResetTransform();

            // Local (0,0), the middle of track 1's line (x -9 to 9 on y = 0), is placed at
            // RotationFixPoint shifted by the control's Location.
            myGraphics.TranslateTransform(RotationFixPoint.X + this.Location.X,
                (float)(RotationFixPoint.Y + this.Location.Y));

            // GDI+ prepends each new transform by default, so points are scaled first, then
            // rotated about the local origin, then translated. That turns the symbol about the fix
            // point rather than the surface origin. Example: with RotationAngle 90 and ScaleFactor
            // 1, track 2's local point (0,28) lands 28 units to the left of the fix point.
            myGraphics.RotateTransform((float)RotationAngle);

            // ScaleFactor multiplies all local coordinates, so at 2 track 2's line at local y = 28
            // is placed 56 units from track 1's line before rotation.
            myGraphics.ScaleTransform(ScaleFactor, ScaleFactor);

            // Punktdefinitionen
            System.Drawing.PointF l1P1 = new PointF(-9, 0f);
            // All geometry below is in local units. Each track line runs from x -9 to 9, the outer
            // Freimelder stubs reach out to -15 and 14, and the inner stubs end at -6 and 7.
            System.Drawing.PointF l1P1m = new PointF(-6, 0f);
            System.Drawing.PointF l1P1x = new PointF(-15, 0f);
            System.Drawing.PointF l1P2 = new PointF(9, 0f);
            System.Drawing.PointF l1P2m = new PointF(7, 0f);
            System.Drawing.PointF l1P2x = new PointF(14, 0f);
            System.Drawing.PointF l2P1 = new PointF(-9, 28f);
            System.Drawing.PointF l2P1m = new PointF(-6, 28f);
            System.Drawing.PointF l2P1x = new PointF(-15, 28f);
            System.Drawing.PointF l2P2 = new PointF(9, 28f);
            System.Drawing.PointF l2P2m = new PointF(7, 28f);
            System.Drawing.PointF l2P2x = new PointF(14, 28f);
            // The shorter segment from x -4 to 5 is the Selbstblock line drawn in place of the
            // full -9..9 track line.
            System.Drawing.PointF l1P1mr = new PointF(-4, 0f);
            System.Drawing.PointF l1P2mr = new PointF(5, 0f);
            System.Drawing.PointF l2P1mr = new PointF(-4, 28f);
            System.Drawing.PointF l2P2mr = new PointF(5, 28f);
            // Anchors at y -24 and 24, the ends of track 1's posts, from which track 1's flasher
            // symbols are drawn towards the track.
            System.Drawing.PointF l1mr = new PointF(0, -24);
            System.Drawing.PointF l2mr = new PointF(0, 24);
            // Anchors at y 4 and 52 for track 2's flasher symbols.
            System.Drawing.PointF l1S = new PointF(0, 4);
            System.Drawing.PointF l2S = new PointF(0, 52);
            // Vertical Selbstblock marks on x = 0: track 1 uses -17..-6 and 6..17, and track 2
            // uses 11..22 and 34..45, leaving 6 units free on each side of the track line.
            System.Drawing.PointF l1Sr = new PointF(0, -17);
            System.Drawing.PointF l1S1 = new PointF(0, -6);
            System.Drawing.PointF l1Sm = new PointF(0, 17);
            System.Drawing.PointF l1S2 = new PointF(0, 6);
            System.Drawing.PointF l2Sr = new PointF(0, 11);
            System.Drawing.PointF l2S1 = new PointF(0, 22);
            System.Drawing.PointF l2Sm = new PointF(0, 45);
            System.Drawing.PointF l2S2 = new PointF(0, 34);
            // Barrier posts stand at x -9 and 9. The l1X/l2X group spans y -24..24 around track 1,
            // and its split form leaves -6..6 free. The l2X1/l2X2 group spans 24..52 around track
            // 2, and its split form leaves 22..34 free.
            System.Drawing.PointF l1X = new PointF(-9, -24);
            System.Drawing.PointF l1Xm = new PointF(-9, -6);
            System.Drawing.PointF l2X = new PointF(-9, 24);
            System.Drawing.PointF l2Xm = new PointF(-9, 6);
            System.Drawing.PointF l1Xr = new PointF(9, -24);
            System.Drawing.PointF l1Xmr = new PointF(9, -6);
            System.Drawing.PointF l2Xr = new PointF(9, 24);
            System.Drawing.PointF l2Xmr = new PointF(9, 6);
            System.Drawing.PointF l2X1 = new PointF(-9, 24);
            System.Drawing.PointF l2X1m = new PointF(-9, 22);
            System.Drawing.PointF l2X2 = new PointF(-9, 52);
            System.Drawing.PointF l2X2m = new PointF(-9, 34);
            System.Drawing.PointF l2X1r = new PointF(9, 24);
            System.Drawing.PointF l2X1mr = new PointF(9, 22);
            System.Drawing.PointF l2X2r = new PointF(9, 52);
            System.Drawing.PointF l2X2mr = new PointF(9, 34);

            // Farben holen
            EstwColor clPdr = GetStellungsmelderFarbeGleis1();
            // Each track has its own colors: clPdr and clPdrU color the track lines, clPdrFr and
            // clPdrFrU the short Selbstblock segments, clStrang and clStrangU the Freimelder
            // stubs, and clRahmen posts and marks.
            EstwColor clPdrFr = GetBueFreimelderFarbeGleis1();
            EstwColor clPdrU = GetStellungsmelderFarbeGleis2();
            EstwColor clPdrFrU = GetBueFreimelderFarbeGleis2();
            EstwColor clStrang = GetStrangFarbeGleis1();
            EstwColor clStrangU = GetStrangFarbeGleis2();
            EstwColor clRahmen = GetRahmenFarbe();

            // Farbe Gelb
            EstwColor clBedienung = EstwColor.YellowColor;

            // Zeichenstifte
            using (var grayPen = new Pen((Color)clRahmen))
            {
                // Despite its name, grayPen takes whatever color GetRahmenFarbe returns; it draws
                // the posts, the Selbstblock marks and their connection.
                grayPen.Width = 1f;

                using (var yellowPen = new Pen((Color)clBedienung))
                {
                    // yellowPen is switched to red further down when monitoring is off; since it
                    // lives for the whole call, that change also holds for the second flasher
                    // block.
                    yellowPen.Width = 1f;

                    // Strich
                    using (var Pen1 = new Pen((Color)clStrang))
                    {
                        // Besonderheiten beim Fahren auf der Gegenrichtungsstrecke
                        if (((UsedByCompleteRailwayGleis1 || UsedByArrangeRailwayGleis1) && !(RoadProtectionGleis1) && !(IsSelbstblockGleis1)))
                        {
                            // Track 1's stubs are drawn thick (3) only when the track carries a
                            // complete or arranged route, has no road protection and is not in
                            // Selbstblock; failing any one of these gives width 1.
                            Pen1.Width = 3f;// line width in pixels
                        }
                        else
                        {
                            Pen1.Width = 1f;// line width in pixels
                        }

                        // Strich
                        using (var Pen2 = new Pen((Color)clStrangU))
                        {
                            // Track 2's stubs use the same three-part rule with the Gleis2 flags.
                            if (((UsedByCompleteRailwayGleis2 || UsedByArrangeRailwayGleis2) && !(RoadProtectionGleis2) && !(IsSelbstblockGleis2)))
                            {
                                Pen2.Width = 3f; // line width in pixels
                            }
                            else
                            {
                                Pen2.Width = 1f; // line width in pixels
                            }

                            // Freimelders Gleis 1             
                            using (var PenFr1 = new Pen((Color)clPdrFr))
                            {
                                // The Selbstblock segment pen ignores road protection: route use
                                // without Selbstblock is enough for width 3.
                                if (((UsedByCompleteRailwayGleis1 || UsedByArrangeRailwayGleis1) && !(IsSelbstblockGleis1)))
                                {
                                    PenFr1.Width = 3f;// line width in pixels
                                }
                                else
                                {
                                    PenFr1.Width = 1f;// line width in pixels
                                }

                                // Freimelders Gleis 2             
                                using (var PenFr2 = new Pen((Color)clPdrFrU))
                                {
                                    // Same rule for track 2's Selbstblock segment.
                                    if (((UsedByCompleteRailwayGleis2 || UsedByArrangeRailwayGleis2) && !(IsSelbstblockGleis2)))
                                    {
                                        PenFr2.Width = 3f;// line width in pixels
                                    }
                                    else
                                    {
                                        PenFr2.Width = 1f;// line width in pixels
                                    }

                                    // Stellungsmelders Gleis 1             
                                    using (var Pen3 = new Pen((Color)clPdr))
                                    {
                                        // The track-1 line uses the same rule as Pen1, so line and
                                        // stubs of a track always change thickness together.
                                        if (((UsedByCompleteRailwayGleis1 || UsedByArrangeRailwayGleis1) && !(RoadProtectionGleis1) && !(IsSelbstblockGleis1)))
                                        {
                                            Pen3.Width = 3f;// line width in pixels
                                        }
                                        else
                                        {
                                            Pen3.Width = 1f;// line width in pixels
                                        }

                                        // Stellungsmelders Gleis 2             
                                        using (var Pen8 = new Pen((Color)clPdrU))
                                        {
                                            // Track 2's line follows the same rule as Pen2.
                                            if (((UsedByCompleteRailwayGleis2 || UsedByArrangeRailwayGleis2) && !(RoadProtectionGleis2) && !(IsSelbstblockGleis2)))
                                            {
                                                Pen8.Width = 3f;// line width in pixels
                                            }
                                            else
                                            {
                                                Pen8.Width = 1f;// line width in pixels
                                            }

                                            // bChSym1 records that track 1's short Selbstblock
                                            // segment was drawn. The track-line block below then
                                            // leaves out the full line, unless a solid selection
                                            // or HP with Ausschaltstörung forces it, so the short
                                            // segment is not drawn over.
                                            bool bChSym1 = false; // Merker die Änderung der Symbollinien 1
                                            bool bChSym2 = false; // Merker die Änderung der Symbollinien 2

                                            // Solbstblockmeldungen Gleis 1
                                            if ((BueTypeGleis1 == BueType.HP))
                                                if (((UsedByCompleteRailwayGleis1 || UsedByArrangeRailwayGleis1) || IsSelbstblockGleis1)
                                                    && (((BueState == BueState.EinfahrtSchrankenGeschlossen) && (SchrankenTyp != SchrankenType.Halbschranken))
                                                    || ((BueState == BueState.AusfahrtSchrankenGeschlossen || BueState == BueState.Blinklicht) && (SchrankenTyp == SchrankenType.Vollschranken))))
                                                {
                                                    // Both nested ifs must hold: an HP crossing, the
                                                    // track in use or Selbstblock, and either
                                                    // EinfahrtSchrankenGeschlossen with any barrier type
                                                    // except Halbschranken, or
                                                    // AusfahrtSchrankenGeschlossen or Blinklicht with
                                                    // Vollschranken. Example: HP, route set,
                                                    // EinfahrtSchrankenGeschlossen, Vollschranken draws
                                                    // the segment and sets bChSym1.
                                                    myGraphics.DrawLine(PenFr1, l1P1mr, l1P2mr);
                                                    bChSym1 = true;
                                                }

                                            // Solbstblockmeldungen Gleis 2
                                            if ((BueTypeGleis2 == BueType.HP))
                                                if (((UsedByCompleteRailwayGleis2 || UsedByArrangeRailwayGleis2) || IsSelbstblockGleis2)
                                                    &&
                                                    (((BueState == BueState.EinfahrtSchrankenGeschlossen) && (SchrankenTyp != SchrankenType.Halbschranken))
                                                    || ((BueState == BueState.AusfahrtSchrankenGeschlossen || BueState == BueState.Blinklicht) && (SchrankenTyp == SchrankenType.Vollschranken))))
                                                {
                                                    // Same test for track 2; setting the flag before the
                                                    // draw makes no difference, since DrawLine does not
                                                    // read it.
                                                    bChSym2 = true;
                                                    myGraphics.DrawLine(PenFr2, l2P1mr, l2P2mr);
                                                }

                                            // Linie Gleis 1
                                            if (((ShowSelectState && (SelectStateBrush == SelectStateBrushType.Solid)) || ((BueTypeGleis1 == BueType.FUE) ||
                                                    (BueTypeGleis1 == BueType.UES)
                                                    || ((BueTypeGleis1 == BueType.HP) && AusschaltstörungGleis1)))
                                                || ((BueTypeGleis1 == BueType.HP) && ((UsedByCompleteRailwayGleis1 || UsedByArrangeRailwayGleis1) || IsSelbstblockGleis1)
                                                    &&
                                                    (((BueState == BueState.GefahrRaumFrei) && (SchrankenTyp == SchrankenType.Vollschranken))
                                                    || ((BueState == BueState.EinfahrtSchrankenGeschlossen) && (SchrankenTyp == SchrankenType.Halbschranken))
                                                    || ((BueState == BueState.AusfahrtSchrankenGeschlossen || BueState == BueState.Blinklicht) && (SchrankenTyp == SchrankenType.Keine)))))
                                            {
                                                // Reaching here needs a solid selection, an FUE or
                                                // UES type, HP with Ausschaltstörung, or HP with the
                                                // track in use or Selbstblock plus one of three
                                                // pairs: GefahrRaumFrei with Vollschranken,
                                                // EinfahrtSchrankenGeschlossen with Halbschranken,
                                                // or AusfahrtSchrankenGeschlossen or Blinklicht with
                                                // Keine. Trace: HP, used,
                                                // EinfahrtSchrankenGeschlossen with Vollschranken
                                                // matches none of the pairs, so only the short
                                                // segment shows. With Halbschranken the short
                                                // segment is skipped and the full line is drawn here
                                                // instead.
                                                if (!bChSym1 || (ShowSelectState && (SelectStateBrush == SelectStateBrushType.Solid)) || ((BueTypeGleis1 == BueType.HP) && AusschaltstörungGleis1))
                                                {
                                                    // Road protection replaces the single line with two
                                                    // parallel lines at y -4 and 4; a solid selection
                                                    // always forces the single line.
                                                    if (!RoadProtectionGleis1 || (ShowSelectState && (SelectStateBrush == SelectStateBrushType.Solid)))
                                                        myGraphics.DrawLine(Pen3, l1P1, l1P2);
                                                    else
                                                    {
                                                        // Both lines keep the track's x range -9..9 and only
                                                        // shift in y.
                                                        myGraphics.DrawLine(Pen3, new PointF(l1P1.X, l1P1.Y - 4), new PointF(l1P2.X, l1P2.Y - 4));
                                                        myGraphics.DrawLine(Pen3, new PointF(l1P1.X, l1P1.Y + 4), new PointF(l1P2.X, l1P2.Y + 4));
                                                    }
                                                }
                                            }

                                            // Linie Gleis 2
                                            if (((ShowSelectState && (SelectStateBrush == SelectStateBrushType.Solid)) || ((BueTypeGleis2 == BueType.FUE) ||
                                                    (BueTypeGleis2 == BueType.UES) || ((BueTypeGleis2 == BueType.HP) && AusschaltstörungGleis2)))
                                                || ((BueTypeGleis2 == BueType.HP) && ((UsedByCompleteRailwayGleis2 || UsedByArrangeRailwayGleis2) || IsSelbstblockGleis2)
                                                    &&
                                                    (((BueState == BueState.GefahrRaumFrei) && (SchrankenTyp == SchrankenType.Vollschranken))
                                                    || ((BueState == BueState.EinfahrtSchrankenGeschlossen) && (SchrankenTyp == SchrankenType.Halbschranken))
                                                    || ((BueState == BueState.AusfahrtSchrankenGeschlossen || BueState == BueState.Blinklicht) && (SchrankenTyp == SchrankenType.Keine)))))
                                            {
                                                // Track 2 uses the same selection as track 1, with
                                                // bChSym2 and the Gleis2 flags.
                                                if (!bChSym2 || (ShowSelectState && (SelectStateBrush == SelectStateBrushType.Solid)) || ((BueTypeGleis2 == BueType.HP) && AusschaltstörungGleis2))
                                                {
                                                    // For track 2 the doubled lines lie at y 24 and 32.
                                                    if (!RoadProtectionGleis2 || (ShowSelectState && (SelectStateBrush == SelectStateBrushType.Solid)))
                                                        myGraphics.DrawLine(Pen8, l2P1, l2P2);
                                                    else
                                                    {
                                                        myGraphics.DrawLine(Pen8, new PointF(l2P1.X, l2P1.Y - 4), new PointF(l2P2.X, l2P2.Y - 4));
                                                        myGraphics.DrawLine(Pen8, new PointF(l2P1.X, l2P1.Y + 4), new PointF(l2P2.X, l2P2.Y + 4));
                                                    }
                                                }
                                            }

                                            // Freimelder 1
                                            Pen1.EndCap = System.Drawing.Drawing2D.LineCap.Square;
                                            // A square cap extends each stub by half the pen width
                                            // past its end points; the inner stubs below switch to
                                            // a flat cap so they end exactly at their points.
                                            Pen2.EndCap = System.Drawing.Drawing2D.LineCap.Square;

                                            // OldColor keeps the strand color so it can be put
                                            // back after the white dashed override.
                                            System.Drawing.Color OldColor;
                                            if (!RoadProtectionGleis1)
                                            {
                                                // Saved before any override so the restore below
                                                // always returns the strand color.
                                                OldColor = Pen1.Color;

                                                // Without SupportGfmGleis1 the stubs are drawn white
                                                // and dashed instead of in the strand color.
                                                if (!SupportGfmGleis1)
                                                {
                                                    Pen1.Color = (Color)EstwColor.WhiteColor;
                                                    Pen1.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                                                }

                                                // Outer stubs run from x -9 out to -15 and from 9
                                                // out to 14 on track 1's line.
                                                myGraphics.DrawLine(Pen1, l1P1, l1P1x);
                                                myGraphics.DrawLine(Pen1, l1P2, l1P2x);

                                                // Hilfsanlage oder Behinderung durch ESTWA
                                                if ((BueTypeGleis1 == BueType.FUE) || (BueTypeGleis1 == BueType.UES) || (BueTypeGleis1 == BueType.HP) && ((UsedByCompleteRailwayGleis1 || UsedByArrangeRailwayGleis1) || IsSelbstblockGleis1)
                                                    && ((BueState == BueState.EinfahrtSchrankenGeschlossen) || (((BueState == BueState.AusfahrtSchrankenGeschlossen) || (BueState == BueState.Blinklicht) || (BueState == BueState.GefahrRaumFrei) || Hilfsfreimeldung) && (SchrankenTyp == SchrankenType.Vollschranken))
                                                    || (((BueState == BueState.AusfahrtSchrankenGeschlossen) || (BueState == BueState.Blinklicht) || (BueState == BueState.EinfahrtSchrankenGeschlossen)) && (SchrankenTyp == SchrankenType.Keine))))
                                                {
                                                    // Because && binds tighter than ||, FUE or UES enter
                                                    // here whatever the state. HP needs the track in use
                                                    // or Selbstblock and one of:
                                                    // EinfahrtSchrankenGeschlossen with any barrier
                                                    // type; AusfahrtSchrankenGeschlossen, Blinklicht,
                                                    // GefahrRaumFrei or Hilfsfreimeldung with
                                                    // Vollschranken; or AusfahrtSchrankenGeschlossen,
                                                    // Blinklicht or EinfahrtSchrankenGeschlossen with
                                                    // Keine.
                                                    Pen1.EndCap = System.Drawing.Drawing2D.LineCap.Flat;
                                                    // Inner stubs overlay -9..-6 and 9..7 on top of the
                                                    // outer ones, in the same pen color and dash style.
                                                    myGraphics.DrawLine(Pen1, l1P1, l1P1m);
                                                    myGraphics.DrawLine(Pen1, l1P2, l1P2m);
                                                }
                                                // Dash style and color go back to solid strand color
                                                // before the pen leaves this branch.
                                                Pen1.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                                                Pen1.Color = OldColor;
                                            }
                                            else
                                            {
                                                // The road-protected branch mirrors the one above,
                                                // but doubles every stub at y -4 and 4 to match the
                                                // doubled track line.
                                                OldColor = Pen1.Color;

                                                if (!SupportGfmGleis1)
                                                {
                                                    Pen1.Color = (Color)EstwColor.WhiteColor;
                                                    Pen1.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                                                }

                                                // Example: the left stubs become (-9,-4) to (-15,-4)
                                                // and (-9,4) to (-15,4).
                                                myGraphics.DrawLine(Pen1, new PointF(l1P1.X, l1P1.Y - 4), new PointF(l1P1x.X, l1P1x.Y - 4));
                                                myGraphics.DrawLine(Pen1, new PointF(l1P1.X, l1P1.Y + 4), new PointF(l1P1x.X, l1P1x.Y + 4));

                                                myGraphics.DrawLine(Pen1, new PointF(l1P2.X, l1P2.Y - 4), new PointF(l1P2x.X, l1P2x.Y - 4));
                                                myGraphics.DrawLine(Pen1, new PointF(l1P2.X, l1P2.Y + 4), new PointF(l1P2x.X, l1P2x.Y + 4));

                                                // Hilfsanlage oder Behinderung durch ESTWA
                                                if ((BueTypeGleis1 == BueType.FUE) || (BueTypeGleis1 == BueType.UES) || (BueTypeGleis1 == BueType.HP) && ((UsedByCompleteRailwayGleis1 || UsedByArrangeRailwayGleis1) || IsSelbstblockGleis1)
                                                    && ((BueState == BueState.EinfahrtSchrankenGeschlossen) || (((BueState == BueState.AusfahrtSchrankenGeschlossen) || (BueState == BueState.Blinklicht) || (BueState == BueState.GefahrRaumFrei) || Hilfsfreimeldung) && (SchrankenTyp == SchrankenType.Vollschranken))
                                                    || (((BueState == BueState.AusfahrtSchrankenGeschlossen) || (BueState == BueState.Blinklicht) || (BueState == BueState.EinfahrtSchrankenGeschlossen)) && (SchrankenTyp == SchrankenType.Keine))))
                                                {
                                                    // Same entry condition as in the unprotected branch;
                                                    // the inner stubs are doubled the same way.
                                                    Pen1.EndCap = System.Drawing.Drawing2D.LineCap.Flat;

                                                    myGraphics.DrawLine(Pen1, new PointF(l1P1.X, l1P1.Y - 4), new PointF(l1P1m.X, l1P1m.Y - 4));
                                                    myGraphics.DrawLine(Pen1, new PointF(l1P1.X, l1P1.Y + 4), new PointF(l1P1m.X, l1P1m.Y + 4));

                                                    myGraphics.DrawLine(Pen1, new PointF(l1P2.X, l1P2.Y - 4), new PointF(l1P2m.X, l1P2m.Y - 4));
                                                    myGraphics.DrawLine(Pen1, new PointF(l1P2.X, l1P2.Y + 4), new PointF(l1P2m.X, l1P2m.Y + 4));
                                                }
                                                // Restores solid dash and strand color, as in the
                                                // other branch.
                                                Pen1.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                                                Pen1.Color = OldColor;
                                            }

                                            // Freimelder 2

                                            if (!RoadProtectionGleis2)
                                            {
                                                // Track 2's stubs repeat track 1's logic with Pen2
                                                // and the Gleis2 flags.
                                                OldColor = Pen2.Color;

                                                // Without SupportGfmGleis2 track 2's stubs are drawn
                                                // white and dashed.
                                                if (!SupportGfmGleis2)
                                                {
                                                    Pen2.Color = (Color)EstwColor.WhiteColor;
                                                    Pen2.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                                                }

                                                // Outer stubs on y = 28 from x -9 to -15 and 9 to
                                                // 14.
                                                myGraphics.DrawLine(Pen2, l2P1, l2P1x);
                                                myGraphics.DrawLine(Pen2, l2P2, l2P2x);

                                                // Hilfsanlage oder Behinderung durch ESTWA
                                                if ((BueTypeGleis2 == BueType.FUE) || (BueTypeGleis2 == BueType.UES) || (BueTypeGleis2 == BueType.HP) && ((UsedByCompleteRailwayGleis2 || UsedByArrangeRailwayGleis2) || IsSelbstblockGleis2)
                                                    && ((BueState == BueState.EinfahrtSchrankenGeschlossen) || (((BueState == BueState.AusfahrtSchrankenGeschlossen) || (BueState == BueState.Blinklicht) || (BueState == BueState.GefahrRaumFrei) || Hilfsfreimeldung) && (SchrankenTyp == SchrankenType.Vollschranken))
                                                    || (((BueState == BueState.AusfahrtSchrankenGeschlossen) || (BueState == BueState.Blinklicht) || (BueState == BueState.EinfahrtSchrankenGeschlossen)) && (SchrankenTyp == SchrankenType.Keine))))
                                                {
                                                    // Same operator-precedence reading as for track 1:
                                                    // FUE or UES alone are enough, while HP also needs
                                                    // use and a matching state and barrier pair.
                                                    Pen2.EndCap = System.Drawing.Drawing2D.LineCap.Flat;
                                                    myGraphics.DrawLine(Pen2, l2P1, l2P1m);
                                                    myGraphics.DrawLine(Pen2, l2P2, l2P2m);
                                                }
                                                Pen2.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                                                Pen2.Color = OldColor;
                                            }
                                            else
                                            {
                                                // Road-protected track 2: stubs doubled at y 24 and
                                                // 32.
                                                OldColor = Pen2.Color;

                                                if (!SupportGfmGleis2)
                                                {
                                                    Pen2.Color = (Color)EstwColor.WhiteColor;
                                                    Pen2.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                                                }
                                                // Example: the left stubs become (-9,24) to (-15,24)
                                                // and (-9,32) to (-15,32).
                                                myGraphics.DrawLine(Pen2, new PointF(l2P1.X, l2P1.Y - 4), new PointF(l2P1x.X, l2P1x.Y - 4));
                                                myGraphics.DrawLine(Pen2, new PointF(l2P1.X, l2P1.Y + 4), new PointF(l2P1x.X, l2P1x.Y + 4));

                                                myGraphics.DrawLine(Pen2, new PointF(l2P2.X, l2P2.Y - 4), new PointF(l2P2x.X, l2P2x.Y - 4));
                                                myGraphics.DrawLine(Pen2, new PointF(l2P2.X, l2P2.Y + 4), new PointF(l2P2x.X, l2P2x.Y + 4));

                                                // Hilfsanlage oder Behinderung durch ESTWA
                                                if ((BueTypeGleis2 == BueType.FUE) || (BueTypeGleis2 == BueType.UES) || (BueTypeGleis2 == BueType.HP) && ((UsedByCompleteRailwayGleis2 || UsedByArrangeRailwayGleis2) || IsSelbstblockGleis2)
                                                    && ((BueState == BueState.EinfahrtSchrankenGeschlossen) || (((BueState == BueState.AusfahrtSchrankenGeschlossen) || (BueState == BueState.Blinklicht) || (BueState == BueState.GefahrRaumFrei) || Hilfsfreimeldung) && (SchrankenTyp == SchrankenType.Vollschranken))
                                                    || (((BueState == BueState.AusfahrtSchrankenGeschlossen) || (BueState == BueState.Blinklicht) || (BueState == BueState.EinfahrtSchrankenGeschlossen)) && (SchrankenTyp == SchrankenType.Keine))))
                                                {
                                                    // Inner stubs with a flat cap, doubled at y 24 and
                                                    // 32.
                                                    Pen2.EndCap = System.Drawing.Drawing2D.LineCap.Flat;
                                                    myGraphics.DrawLine(Pen2, new PointF(l2P1.X, l2P1.Y - 4), new PointF(l2P1m.X, l2P1m.Y - 4));
                                                    myGraphics.DrawLine(Pen2, new PointF(l2P1.X, l2P1.Y + 4), new PointF(l2P1m.X, l2P1m.Y + 4));

                                                    myGraphics.DrawLine(Pen2, new PointF(l2P2.X, l2P2.Y - 4), new PointF(l2P2m.X, l2P2m.Y - 4));
                                                    myGraphics.DrawLine(Pen2, new PointF(l2P2.X, l2P2.Y + 4), new PointF(l2P2m.X, l2P2m.Y + 4));
                                                }
                                                // Restores solid dash and strand color for Pen2.
                                                Pen2.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                                                Pen2.Color = OldColor;
                                            }

                                            // Schrankenüberwachung
                                            if ((m_bSymbolBlinking == false) || ((m_bSymbolBlinking == true) && (m_bBlinkState == true)))
                                            {

                                                // The posts are split around track 1 when the
                                                // barriers are moving or lowered, or when monitoring
                                                // shows HP with a fault or with a used track
                                                // and a crossing that is not open. Otherwise one
                                                // continuous post runs from -24 to 24.
                                                if ((BueTypeGleis1 == BueType.FUE)
                                                    || (BueTypeGleis1 == BueType.UES)
                                                    || ((BueUeberwachung) && (BueTypeGleis1 == BueType.HP)
                                                        && ((AusschaltstörungGleis1) || (((UsedByCompleteRailwayGleis1 || UsedByArrangeRailwayGleis1) || IsSelbstblockGleis1)
                                                            && (BueState != BueState.Aus)))))
                                                {
                                                    // The split form draws each post at x -9 and 9 as
                                                    // two pieces, -24..-6 and 6..24, leaving track 1
                                                    // free.
                                                    myGraphics.DrawLine(grayPen, l1Xm, l1X);
                                                    myGraphics.DrawLine(grayPen, l2Xm, l2X);
                                                    myGraphics.DrawLine(grayPen, l1Xmr, l1Xr);
                                                    myGraphics.DrawLine(grayPen, l2Xmr, l2Xr);
                                                }
                                                else
                                                {
                                                    // The continuous form runs each post from y -24 to
                                                    // 24 across track 1.
                                                    myGraphics.DrawLine(grayPen, l1X, l2X);
                                                    myGraphics.DrawLine(grayPen, l1Xr, l2Xr);
                                                }
                                            }
                                            // The same blink gating as for track 1's posts: while
                                            // m_bSymbolBlinking is set, posts show only while
                                            // m_bBlinkState is true; otherwise they always show.
                                            if ((m_bSymbolBlinking == false) || ((m_bSymbolBlinking == true) && (m_bBlinkState == true)))
                                            {

                                                // FUE or UES always split track 2's posts; HP splits
                                                // them only with BueUeberwachung and either
                                                // Ausschaltstörung or (use or Selbstblock) with a
                                                // state other than Aus.
                                                if ((BueTypeGleis2 == BueType.FUE)
                                                    || (BueTypeGleis2 == BueType.UES)
                                                    || ((BueUeberwachung) && (BueTypeGleis2 == BueType.HP)
                                                        && ((AusschaltstörungGleis2) || (((UsedByCompleteRailwayGleis2 || UsedByArrangeRailwayGleis2) || IsSelbstblockGleis2)
                                                            && (BueState != BueState.Aus)))))
                                                {
                                                    // The split pieces are 22..24 and 34..52, leaving
                                                    // 22..34 free around track 2 at y 28.
                                                    myGraphics.DrawLine(grayPen, l2X1m, l2X1);
                                                    myGraphics.DrawLine(grayPen, l2X2m, l2X2);
                                                    myGraphics.DrawLine(grayPen, l2X1mr, l2X1r);
                                                    myGraphics.DrawLine(grayPen, l2X2mr, l2X2r);
                                                }
                                                else
                                                {
                                                    // The continuous form runs from 24 to 52 and meets
                                                    // track 1's posts at y 24.
                                                    myGraphics.DrawLine(grayPen, l2X1, l2X2);
                                                    myGraphics.DrawLine(grayPen, l2X1r, l2X2r);
                                                }
                                            }

                                            // Selbstblock
                                            if ((BueTypeGleis1 == BueType.HP))
                                            {
                                                // HP marks show steadily with monitoring. Without
                                                // monitoring they show only while blinking and
                                                // m_bBlinkState is true, so with neither monitoring
                                                // nor blinking they are not drawn at all.
                                                if (BueUeberwachung)
                                                {
                                                    // Marks at x = 0 from -17 to -6 above and 6 to 17
                                                    // below track 1.
                                                    myGraphics.DrawLine(grayPen, l1S1, l1Sr);
                                                    myGraphics.DrawLine(grayPen, l1S2, l1Sm);
                                                }
                                                else
                                                {
                                                    if ((m_bSymbolBlinking == true) && (m_bBlinkState == true))
                                                    {
                                                        myGraphics.DrawLine(grayPen, l1S1, l1Sr);
                                                        myGraphics.DrawLine(grayPen, l1S2, l1Sm);
                                                    }
                                                }
                                            }
                                            if ((BueTypeGleis2 == BueType.HP))
                                            {
                                                // Same gating for track 2's marks.
                                                if (BueUeberwachung)
                                                {
                                                    // Marks from 11 to 22 above and 34 to 45 below track
                                                    // 2.
                                                    myGraphics.DrawLine(grayPen, l2S1, l2Sr);
                                                    myGraphics.DrawLine(grayPen, l2S2, l2Sm);
                                                }
                                                else
                                                {
                                                    if ((m_bSymbolBlinking == true) && (m_bBlinkState == true))
                                                    {
                                                        myGraphics.DrawLine(grayPen, l2S1, l2Sr);
                                                        myGraphics.DrawLine(grayPen, l2S2, l2Sm);
                                                    }
                                                }
                                            }


                                            // Selbstblock Verbindung
                                            if ((BueTypeGleis1 == BueType.HP) && (BueTypeGleis2 == BueType.HP))
                                            {
                                                // The connection appears only when both tracks are
                                                // HP, with the same monitoring and blink gating as
                                                // the marks.
                                                if (BueUeberwachung)
                                                {
                                                    // Runs at x = 0 from y 23 (l1Sm.Y + 6) to y 5
                                                    // (l2Sr.Y - 6).
                                                    myGraphics.DrawLine(grayPen, new PointF(l1Sm.X, l1Sm.Y + 6), new PointF(l2Sr.X, l2Sr.Y - 6));
                                                }
                                                else
                                                {
                                                    if ((m_bSymbolBlinking == true) && (m_bBlinkState == true))
                                                    {
                                                        myGraphics.DrawLine(grayPen, new PointF(l1Sm.X, l1Sm.Y + 6), new PointF(l2Sr.X, l2Sr.Y - 6));
                                                    }
                                                }
                                            }
                                            // Schrankenblinker 1
                                            if ((BueTypeGleis1 == BueType.FUE) || (BueTypeGleis1 == BueType.UES))
                                            {
                                                // Without monitoring the flasher turns red, and the
                                                // pen stays red for the rest of this call.
                                                if (!(BueUeberwachung))
                                                {
                                                    yellowPen.Color = (Color)EstwColor.RedColor;
                                                }

                                                // With monitoring the flasher shows steadily in
                                                // yellow; without it, it shows only while blinking
                                                // and m_bBlinkState is true.
                                                if (((m_bSymbolBlinking == true) && (m_bBlinkState == true) && (!(BueUeberwachung))) || (BueUeberwachung))
                                                {
                                                    // Flasher at (0,24): a stem up to y 17, a 6-unit
                                                    // crossbar at 24, and a 6-wide box from y 17 to 11.
                                                    myGraphics.DrawLine(yellowPen, new PointF(l2mr.X, l2mr.Y), new PointF(l2mr.X, l2mr.Y - 7));
                                                    myGraphics.DrawLine(yellowPen, new PointF(l2mr.X - 3f, l2mr.Y), new PointF(l2mr.X + 3f, l2mr.Y));
                                                    myGraphics.DrawLine(yellowPen, new PointF(l2mr.X - 3f, l2mr.Y - 7), new PointF(l2mr.X + 3f, l2mr.Y - 7));
                                                    myGraphics.DrawLine(yellowPen, new PointF(l2mr.X - 3f, l2mr.Y - 13), new PointF(l2mr.X + 3f, l2mr.Y - 13));
                                                    myGraphics.DrawLine(yellowPen, new PointF(l2mr.X - 3f, l2mr.Y - 7), new PointF(l2mr.X - 3f, l2mr.Y - 13));
                                                    myGraphics.DrawLine(yellowPen, new PointF(l2mr.X + 3f, l2mr.Y - 7), new PointF(l2mr.X + 3f, l2mr.Y - 13));


                                                    // The mirror image at (0,-24): stem down to -17 and
                                                    // box from -17 to -11.
                                                    myGraphics.DrawLine(yellowPen, new PointF(l1mr.X, l1mr.Y), new PointF(l1mr.X, l1mr.Y + 7));
                                                    myGraphics.DrawLine(yellowPen, new PointF(l1mr.X - 3f, l1mr.Y), new PointF(l1mr.X + 3f, l1mr.Y));
                                                    myGraphics.DrawLine(yellowPen, new PointF(l1mr.X - 3f, l1mr.Y + 7), new PointF(l1mr.X + 3f, l1mr.Y + 7));
                                                    myGraphics.DrawLine(yellowPen, new PointF(l1mr.X - 3f, l1mr.Y + 13), new PointF(l1mr.X + 3f, l1mr.Y + 13));
                                                    myGraphics.DrawLine(yellowPen, new PointF(l1mr.X - 3f, l1mr.Y + 7), new PointF(l1mr.X - 3f, l1mr.Y + 13));
                                                    myGraphics.DrawLine(yellowPen, new PointF(l1mr.X + 3f, l1mr.Y + 7), new PointF(l1mr.X + 3f, l1mr.Y + 13));
                                                }
                                            }

                                            // Schrankenblinker 2
                                            if ((BueTypeGleis2 == BueType.FUE) || (BueTypeGleis2 == BueType.UES))
                                            {
                                                // Same red switch for track 2; if track 1 already
                                                // set red, this assignment repeats it.
                                                if (!(BueUeberwachung))
                                                {
                                                    yellowPen.Color = (Color)EstwColor.RedColor;
                                                }

                                                // Same gating as for track 1's flasher.
                                                if (((m_bSymbolBlinking == true) && (m_bBlinkState == true) && (!(BueUeberwachung))) || (BueUeberwachung))
                                                {
                                                    // Flasher at (0,52): stem up to 45, box from 45 to
                                                    // 39.
                                                    myGraphics.DrawLine(yellowPen, new PointF(l2S.X, l2S.Y), new PointF(l2S.X, l2S.Y - 7));
                                                    myGraphics.DrawLine(yellowPen, new PointF(l2S.X - 3f, l2S.Y), new PointF(l2S.X + 3f, l2S.Y));
                                                    myGraphics.DrawLine(yellowPen, new PointF(l2S.X - 3f, l2S.Y - 7), new PointF(l2S.X + 3f, l2S.Y - 7));
                                                    myGraphics.DrawLine(yellowPen, new PointF(l2S.X - 3f, l2S.Y - 13), new PointF(l2S.X + 3f, l2S.Y - 13));
                                                    myGraphics.DrawLine(yellowPen, new PointF(l2S.X - 3f, l2S.Y - 7), new PointF(l2S.X - 3f, l2S.Y - 13));
                                                    myGraphics.DrawLine(yellowPen, new PointF(l2S.X + 3f, l2S.Y - 7), new PointF(l2S.X + 3f, l2S.Y - 13));

                                                    // Mirror image at (0,4): stem down to 11, box from
                                                    // 11 to 17.
                                                    myGraphics.DrawLine(yellowPen, new PointF(l1S.X, l1S.Y), new PointF(l1S.X, l1S.Y + 7));
                                                    myGraphics.DrawLine(yellowPen, new PointF(l1S.X - 3f, l1S.Y), new PointF(l1S.X + 3f, l1S.Y));
                                                    myGraphics.DrawLine(yellowPen, new PointF(l1S.X - 3f, l1S.Y + 7), new PointF(l1S.X + 3f, l1S.Y + 7));
                                                    myGraphics.DrawLine(yellowPen, new PointF(l1S.X - 3f, l1S.Y + 13), new PointF(l1S.X + 3f, l1S.Y + 13));
                                                    myGraphics.DrawLine(yellowPen, new PointF(l1S.X - 3f, l1S.Y + 7), new PointF(l1S.X - 3f, l1S.Y + 13));
                                                    myGraphics.DrawLine(yellowPen, new PointF(l1S.X + 3f, l1S.Y + 7), new PointF(l1S.X + 3f, l1S.Y + 13));
                                                }
                                            }

                                            // Bauart Overhöhung / Ausschaltstörung
                                            if (ShowBueTypesGleis1)
                                            {
                                                // For an HP track, BueType1Nach2 is passed with true
                                                // unless it is HP itself, in which case
                                                // BueType2Nach1 goes with false. Non-HP tracks
                                                // compare with FUE instead. Example: track 1 FUE
                                                // with BueType1Nach2 HP calls
                                                // PaintAdditionalInfos(myGraphics, HP, true, 0).
                                                if (BueTypeGleis1 == BueType.HP)
                                                {
                                                    if (BueType1Nach2 != BueType.HP)
                                                    {
                                                        PaintAdditionalInfos(myGraphics, BueType1Nach2, true, 0);
                                                    }
                                                    else
                                                    {
                                                        PaintAdditionalInfos(myGraphics, BueType2Nach1, false, 0);
                                                    }
                                                }
                                                else
                                                {
                                                    if (BueType1Nach2 != BueType.FUE)
                                                    {
                                                        PaintAdditionalInfos(myGraphics, BueType1Nach2, true, 0);
                                                    }
                                                    else
                                                    {
                                                        PaintAdditionalInfos(myGraphics, BueType2Nach1, false, 0);
                                                    }
                                                }
                                            }
                                            // Bauart Overhöhung / Ausschaltstörung
                                            if (ShowBueTypesGleis2)
                                            {
                                                // Track 2 uses BueType3Nach4 and BueType4Nach3 with
                                                // the same choice, passing 60 instead of 0 as the
                                                // last argument.
                                                if (BueTypeGleis2 == BueType.HP)
                                                {
                                                    if (BueType3Nach4 != BueType.HP)
                                                    {
                                                        PaintAdditionalInfos(myGraphics, BueType3Nach4, true, 60);
                                                    }
                                                    else
                                                    {
                                                        PaintAdditionalInfos(myGraphics, BueType4Nach3, false, 60);
                                                    }
                                                }
                                                else
                                                {
                                                    if (BueType3Nach4 != BueType.FUE)
                                                    {
                                                        PaintAdditionalInfos(myGraphics, BueType3Nach4, true, 60);
                                                    }
                                                    else
                                                    {
                                                        PaintAdditionalInfos(myGraphics, BueType4Nach3, false, 60);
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

            // Blinken ggf. anschalten
            if ((m_bTextBlinking == true) || (m_bSymbolBlinking == true))
            {
                // The field guards the subscription: the handler is created and added to
                // EventBlink only once while blinking is requested, so repeated paints add no
                // duplicate handlers.
                if (m_BlinkEventHandler == null)
                {
                    m_BlinkEventHandler = new BlinkEventHandler(Bahnuebergang2Gleisig_EventBlink);
                    EventBlink += m_BlinkEventHandler;
                }
            }
            else
            {
                // With neither blink flag set, the handler is removed and the field cleared, so a
                // later blink request subscribes afresh.
                if (m_BlinkEventHandler != null)
                {
                    EventBlink -= m_BlinkEventHandler;
                    m_BlinkEventHandler = null;
                }
            }
        }
    }
}
