/*
 * Draws the labels and selection areas of a crossing element and prepares the paint objects of its
 * four legs before they draw. Each pass that draws rebuilds the Graphics transform from
 * RotationFixPoint, Location, RotationAngle and ScaleFactor. Element-local coordinates, such as
 * the label rectangles and selection polygons, therefore reach the screen in one step.
 * OnPaint_Texts derives the two label strings and their rectangles and stores them in fields,
 * along with their transformed corners in m_pts. It fills in default hit areas from those
 * rectangles before drawing the text. OnPaint_NoOberleitungGrey copies the element's state into
 * the four leg objects without drawing anything itself, and OnPaint_SelectionGrids fills the two
 * selection polygons.
 */
namespace ESTW
{
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    using ESTW.ClientServerInterfaces.ESTWStellwerk;

    /// <summary>
	/// Zusammenfassung für Kreuzungsgruppe.
	/// </summary>
	public sealed partial class Kreuzungsgruppe : UiBase
	{
        #region GDI
        /// <summary>
        /// Methode OnPaint_Texts.
        /// </summary>
        /// <param name="sender">object.</param>
        /// <param name="eventArgs">PaintEventArgs.</param>
        public override void OnPaint_Texts(Object sender, PaintEventArgs eventArgs)
        {
            // All drawing in this method goes through this Graphics, so the transform and
            // smoothing set below also apply to PaintText and the hit-area fills further down.
            Graphics grfx = eventArgs.Graphics;

            // The transform is reset first so that settings left by an earlier pass on the same
            // Graphics do not stack. Because each call prepends, a point is first scaled, then
            // rotated about the fix point, then moved to the element's position.
            grfx.ResetTransform();
            grfx.TranslateTransform(RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y);
            grfx.RotateTransform((float)RotationAngle);
            grfx.ScaleTransform(ScaleFactor, ScaleFactor);
            // Antialiasing is switched on for the label text only and is switched off again at the
            // end of the method.
            grfx.SmoothingMode = SmoothingMode.AntiAlias;

            // strSign holds "*" only when Text contains a star, so that the star can be moved to
            // the very end of the derived names.
            string strSign = "";
            Matrix mat;

            // In case of a doubled turnout,we want to clarify which text belongs to which symbol.
            // Appends "AB" or "CD" accordingly.
            if (DriveCount == 2)
            {
                // Every star is removed wherever it stood, and one is appended after the suffix.
                // For example, Text "12*" on a DKW gives "12AB*" and "12CD*", and on any other
                // type "12A*" and "12B*".
                string strWithOutStar = Text.Replace("*", "");
                if (Text.Contains("*"))
                {
                    strSign = "*";
                }
                if (CrossingSwitchtype == KreuzungsweichenTyp.DKW)
                {
                    m_strSignalNameAB = strWithOutStar + "AB" + strSign;
                    m_strSignalNameCD = strWithOutStar + "CD" + strSign;
                }
                else
                {
                    m_strSignalNameAB = strWithOutStar + "A" + strSign;
                    m_strSignalNameCD = strWithOutStar + "B" + strSign;
                }
            }
            else
            {
                // With any drive count other than two, both labels show Text unchanged, including
                // any star, so the two rectangles below can end up with the same text.
                m_strSignalNameAB = Text;
                m_strSignalNameCD = Text;
            }

            // The label on the outer side is right-aligned: its X in the table moves left as the
            // text gets longer. The other label always starts at X = 3. Mount_linksobenrechtsunten mounting puts AB on
            // the outer side; any other mount direction puts CD there.
            if (Mountdirection == MountDirection.Mount_linksobenrechtsunten)
            {
                // Outer-side table for lengths 0 to 6 and above: X is 21, 21, 12, 3, -7, -16, -25.
                // Y is always 8 and the height is always 16. The width chosen here is replaced by
                // the measured width right after.
                switch (m_strSignalNameAB.Length)
                {
                    case 0:
                        m_rcAB = new Rectangle(21, 8, 9, 16);
                        break;
                    case 1:
                        m_rcAB = new Rectangle(21, 8, 18, 16);
                        break;
                    case 2:
                        m_rcAB = new Rectangle(12, 8, 27, 16);
                        break;
                    case 3:
                        m_rcAB = new Rectangle(3, 8, HORIZONTAL_HALF_SIZE, 16);
                        break;
                    case 4:
                        m_rcAB = new Rectangle(-7, 8, 45, 16);
                        break;
                    case 5:
                        m_rcAB = new Rectangle(-16, 8, 54, 16);
                        break;
                    default:
                        m_rcAB = new Rectangle(-25, 8, 63, 16);
                        break;
                }

                SizeF sf = grfx.MeasureString(m_strSignalNameAB, SignalFont);
                // The table width is overwritten by the measured text width plus 1.5, truncated.
                // For example, a measured 30.2 becomes 31. Only X, Y and height from the table
                // survive.
                m_rcAB.Width = (int)(sf.Width + 1.5);

                // The inner label always starts at X 3 whatever its length. Its table width is
                // also overwritten by the measurement at the end of this block.
                switch (m_strSignalNameCD.Length)
                {
                    case 0:
                        m_rcCD = new Rectangle(3, 8, 9, 16);
                        break;
                    case 1:
                        m_rcCD = new Rectangle(3, 8, 18, 16);
                        break;
                    case 2:
                        m_rcCD = new Rectangle(3, 8, 27, 16);
                        break;
                    case 3:
                        m_rcCD = new Rectangle(3, 8, HORIZONTAL_HALF_SIZE, 16);
                        break;
                    case 4:
                        m_rcCD = new Rectangle(3, 8, 45, 16);
                        break;
                    case 5:
                        m_rcCD = new Rectangle(3, 8, 54, 16);
                        break;
                    default:
                        m_rcCD = new Rectangle(3, 8, 63, 16);
                        break;
                }

                sf = grfx.MeasureString(m_strSignalNameCD, SignalFont);
                m_rcCD.Width = (int)(sf.Width + 1.5);
            }
            else
            {
                // Mirror of the branch above: here the CD label takes the outer, length-dependent
                // X and AB starts at X 3.
                switch (m_strSignalNameCD.Length)
                {
                    case 0:
                        m_rcCD = new Rectangle(21, 8, 9, 16);
                        break;
                    case 1:
                        m_rcCD = new Rectangle(21, 8, 18, 16);
                        break;
                    case 2:
                        m_rcCD = new Rectangle(12, 8, 27, 16);
                        break;
                    case 3:
                        m_rcCD = new Rectangle(3, 8, HORIZONTAL_HALF_SIZE, 16);
                        break;
                    case 4:
                        m_rcCD = new Rectangle(-7, 8, 45, 16);
                        break;
                    case 5:
                        m_rcCD = new Rectangle(-16, 8, 54, 16);
                        break;
                    default:
                        m_rcCD = new Rectangle(-25, 8, 63, 16);
                        break;
                }

                // Measuring uses SignalFont on the already transformed Graphics, the same font
                // PaintText is expected to use for these rectangles.
                SizeF sf = grfx.MeasureString(m_strSignalNameCD, SignalFont);
                m_rcCD.Width = (int)(sf.Width + 1.5);

                switch (m_strSignalNameAB.Length)
                {
                    case 0:
                        m_rcAB = new Rectangle(3, 8, 9, 16);
                        break;
                    case 1:
                        m_rcAB = new Rectangle(3, 8, 18, 16);
                        break;
                    case 2:
                        m_rcAB = new Rectangle(3, 8, 27, 16);
                        break;
                    case 3:
                        m_rcAB = new Rectangle(3, 8, HORIZONTAL_HALF_SIZE, 16);
                        break;
                    case 4:
                        m_rcAB = new Rectangle(3, 8, 45, 16);
                        break;
                    case 5:
                        m_rcAB = new Rectangle(3, 8, 54, 16);
                        break;
                    default:
                        m_rcAB = new Rectangle(3, 8, 63, 16);
                        break;
                }

                sf = grfx.MeasureString(m_strSignalNameAB, SignalFont);
                m_rcAB.Width = (int)(sf.Width + 1.5);
            }

            // These shifts move both rectangles to their final places around the fix point. For
            // Mount_linksobenrechtsunten with AB "12AB*" (length 5): X is -16 - 50 = -66 and Y is
            // 8 - 31 = -23. The inner CD gets X 3 + 15 = 18 and keeps Y 8.
            if (Mountdirection == MountDirection.Mount_linksobenrechtsunten)
            {
                m_rcAB.X -= 50;
                m_rcAB.Y -= 31;
                m_rcCD.X += 15;
                m_rcCD.Y += 0;
            }
            else
            {
                // Any other mount direction: an inner AB gets X 3 + 17 = 20 and Y 8 - 35 = -27. An
                // outer CD of length 2 gets X 12 - 57 = -45 and keeps Y 8.
                m_rcAB.X += 17;
                m_rcAB.Y -= 35;
                m_rcCD.X -= 57;
                m_rcCD.Y += 0;
            }

            // Reading Transform gives the current matrix, including translation, rotation and
            // scale. TransformPoints maps the bottom-right corners of both label rectangles into
            // device coordinates and writes them back into m_pts, which must hold at least two
            // points.
            mat = grfx.Transform;
            m_pts[0] = new System.Drawing.Point(m_rcAB.X + m_rcAB.Width, m_rcAB.Y + m_rcAB.Height);
            m_pts[1] = new System.Drawing.Point(m_rcCD.X + m_rcCD.Width, m_rcCD.Y + m_rcCD.Height);
            mat.TransformPoints(m_pts);

            // If there are two turnouts on the Crossing ginve them default TextHitBox the same as the the normal text box.
            // If only one turnout, give this text hitBox.
            if ((DriveCount == 2) || (DriveCount == 1 && !ShowTextOnRightSide) || (DriveCount == 0 && !ShowTextOnRightSide))
            {
                // A default is taken only while the offset or size is empty, so a value that is
                // already non-empty is left as it is. The default text hit area is the final AB
                // label rectangle.
                if (TextHitOffsetPoint == System.Drawing.Point.Empty)
                    m_textHitOffsetPoint = new Point(m_rcAB.X, m_rcAB.Y);
                if (TextHitSize == System.Drawing.Size.Empty)
                    m_textHitSize = new Size(m_rcAB.Width, m_rcAB.Height);
            }

            // With two drives, both hit areas receive defaults. With one or zero drives,
            // ShowTextOnRightSide selects exactly one of the two blocks. Any other DriveCount
            // leaves both hit areas untouched. The arrange-railway area defaults to the final CD
            // rectangle.
            if ((DriveCount == 2) || (DriveCount == 1 && ShowTextOnRightSide) || (DriveCount == 0 && ShowTextOnRightSide))
            {
                if (ArrangeRailwayHitOffsetPoint == System.Drawing.Point.Empty)
                    m_arrangeRailwayHitOffsetPoint = new Point(m_rcCD.X, m_rcCD.Y);
                if (ArrangeRailwayHitSize == System.Drawing.Size.Empty)
                    m_arrangeRailwayHitSize = new Size(m_rcCD.Width, m_rcCD.Height);
            }

            // The text is drawn with the transform still in place, so PaintText works in the same
            // element coordinates as the rectangles computed above.
            this.PaintText(grfx);
            
            // The hit areas are filled after the text, so they lie over the labels. Each uses a 50
            // percent hatch of its colour on the brush's default black background: pink for text,
            // light blue for arrange railway, light green for the symbol.
            if (ShowHitAreas)
            {
                using (HatchBrush hatchbrush = new HatchBrush(System.Drawing.Drawing2D.HatchStyle.Percent50, Color.Pink))
                {
                    Rectangle rect = new Rectangle(TextHitOffsetPoint, TextHitSize);
                    grfx.FillRectangle(hatchbrush, rect);
                }

                using (HatchBrush hatchbrush = new HatchBrush(System.Drawing.Drawing2D.HatchStyle.Percent50, Color.LightBlue))
                {
                    Rectangle rect = new Rectangle(ArrangeRailwayHitOffsetPoint, ArrangeRailwayHitSize);
                    grfx.FillRectangle(hatchbrush, rect);
                }

                using (HatchBrush hatchbrush = new HatchBrush(System.Drawing.Drawing2D.HatchStyle.Percent50, Color.LightGreen))
                {
                    Rectangle rect = new Rectangle(SymbolHitOffsetPoint, SymbolHitSize);
                    grfx.FillRectangle(hatchbrush, rect);
                }
            }

            // Resetting smoothing keeps later passes on the same Graphics from drawing antialiased
            // when they do not ask for it.
            grfx.SmoothingMode = SmoothingMode.None;
        }

        /// <summary>
        /// Gibt das Rechteck fuer OnPaint_NoOberleitungGrey zurück.
        /// </summary>
        public override Rectangle GetRectangleNoOberleitungGrey
        {
            get
            {
                // The area handed out for this pass is the same rectangle as the tracks' area, so
                // both repaint the same region.
                return GetRectangleTracks;
            }
        }

        /// <summary>
        /// Methode OnPaint_NoOberleitungGrey.
        /// </summary>
        /// <param name="sender">object.</param>
        /// <param name="eventArgs">PaintEventArgs.</param>
        public override void OnPaint_NoOberleitungGrey(object sender, PaintEventArgs eventArgs)
        {
            // Each of the four legs is configured in the same way; only the strand it belongs to
            // differs. Legs 1 and 2 react to Kreuzung1und2waagrecht, and legs 3 and 4 react to
            // Kreuzung3und4schraeg. Legs 1 and 3 belong to strand AB, legs 2 and 4 to strand
            // CD. A leg that is null is skipped.
            if (m_PaintObjectKreuzungVorSchenkel1 != null)
            {
                // MerkerTextObExist drives OberleitungOff, and the selection settings and back
                // colour are copied so that the leg draws with the element's current state.
                m_PaintObjectKreuzungVorSchenkel1.OberleitungOff = MerkerTextObExist;
                m_PaintObjectKreuzungVorSchenkel1.SelectStateBrush = SelectStateBrush;
                m_PaintObjectKreuzungVorSchenkel1.Selection = ShowSelectState;
                m_PaintObjectKreuzungVorSchenkel1.BackColor = this.BackColor;
                m_PaintObjectKreuzungVorSchenkel1.SelectStateColor = SelectStateColor;

                // A solid selection that is not part of a complete or arranged railway paints the
                // strand black. Once a railway uses the crossing, the colour from GetStrang1Farbe
                // wins even while the crossing is selected.
                if (ShowSelectState == true && SelectStateBrush == SelectStateBrushType.Solid
                    && !UsedByCompleteRailway && !UsedByArrangeRailway)
                {
                    m_PaintObjectKreuzungVorSchenkel1.StrangFarbe = EstwColor.BlackColor;
                }
                else
                {
                    EstwColor color = GetStrang1Farbe();
                    m_PaintObjectKreuzungVorSchenkel1.StrangFarbe = color;
                }

                int nPenWidth;
                // Leg 1 is widened from 3 to 5 only when a railway uses the crossing, road
                // protection is off, and Illumination is Abzweig1und3oben or
                // Kreuzung1und2waagrecht. For example, Abzweig2und4unten leaves leg 1 at 3.
                if ((UsedByCompleteRailway || UsedByArrangeRailway) && !RoadProtection &&
                    (Illumination == KreuzungsweichenAusleuchtung.Abzweig1und3oben ||
                    Illumination == KreuzungsweichenAusleuchtung.Kreuzung1und2waagrecht))
                {
                    nPenWidth = 5;
                }
                else
                {
                    nPenWidth = 3;
                }

                m_PaintObjectKreuzungVorSchenkel1.PenWidth = nPenWidth;
                m_PaintObjectKreuzungVorSchenkel1.RoadProtection = RoadProtection;

				// Stellbefehl stays empty unless the crossing has two drives. Then leg 1 gets "CD"
				// on a DKW and "B" otherwise, the same suffixes OnPaint_Texts appends to the
				// labels.
				string StellbefehlPaintObject = "";
                if (DriveCount == 2) 
                {
                    if (this.CrossingSwitchtype == KreuzungsweichenTyp.DKW)
                    {
                        StellbefehlPaintObject = "CD";
                    }
                    else
                    {
                        StellbefehlPaintObject = "B";
                    }
                }
                m_PaintObjectKreuzungVorSchenkel1.Stellbefehl = StellbefehlPaintObject;

                // The overlay is hidden on leg 1 when OverlaySwitchIllumination is
                // Abzweig1und3oben or Kreuzung1und2waagrecht and ShowWeichenlaufkette is off. In
                // every other case the leg follows ShowOverlay.
                if ((OverlaySwitchIllumination == KreuzungsweichenAusleuchtung.Abzweig1und3oben ||
                    OverlaySwitchIllumination == KreuzungsweichenAusleuchtung.Kreuzung1und2waagrecht) && !ShowWeichenlaufkette)
                {
                    m_PaintObjectKreuzungVorSchenkel1.ShowOverlay = false;
                }
                else
                {
                    m_PaintObjectKreuzungVorSchenkel1.ShowOverlay = ShowOverlay;
                }
                m_PaintObjectKreuzungVorSchenkel1.OverlayColor = this.OverlayColor;
                m_PaintObjectKreuzungVorSchenkel1.ShowWeichenlaufkette = ShowWeichenlaufkette;

                m_PaintObjectKreuzungVorSchenkel1.SupportGfm = SupportGfmStrang1;
                // ShowGfmSymbol is set only when a data provider exists; otherwise the leg keeps
                // its previous value. The cast requires the provider to implement
                // IKreuzungsDataprovider.
                if (DataProvider != null)
                    m_PaintObjectKreuzungVorSchenkel1.ShowGfmSymbol = ((IKreuzungsDataprovider)DataProvider).ShowWeichenVorSchenkel1GfmSymbol;
            }

            if (m_PaintObjectKreuzungVorSchenkel2 != null)
            {
                // Leg 2 receives the same state copies as leg 1, so a change to one leg's setup
                // here needs the same change in the other three blocks.
                m_PaintObjectKreuzungVorSchenkel2.OberleitungOff = MerkerTextObExist;
                m_PaintObjectKreuzungVorSchenkel2.SelectStateBrush = SelectStateBrush;
                m_PaintObjectKreuzungVorSchenkel2.Selection = ShowSelectState;
                m_PaintObjectKreuzungVorSchenkel2.BackColor = this.BackColor;
                m_PaintObjectKreuzungVorSchenkel2.SelectStateColor = SelectStateColor;

                // The black-strand rule matches leg 1, with the colour otherwise taken from
                // GetStrang2Farbe.
                if (ShowSelectState == true && SelectStateBrush == SelectStateBrushType.Solid
                    && !UsedByCompleteRailway && !UsedByArrangeRailway)
                {
                    m_PaintObjectKreuzungVorSchenkel2.StrangFarbe = EstwColor.BlackColor;
                }
                else
                {
                    EstwColor color = GetStrang2Farbe();
                    m_PaintObjectKreuzungVorSchenkel2.StrangFarbe = color;
                }

                int nPenWidth;
                // Leg 2 widens to 5 under the same railway and road-protection condition, but for
                // Illumination Abzweig2und4unten or Kreuzung1und2waagrecht. Kreuzung1und2waagrecht
                // therefore widens legs 1 and 2 together.
                if ((UsedByCompleteRailway || UsedByArrangeRailway) && !RoadProtection &&
                    (Illumination == KreuzungsweichenAusleuchtung.Abzweig2und4unten || (Illumination == KreuzungsweichenAusleuchtung.Kreuzung1und2waagrecht)))
                {
                    nPenWidth = 5;
                }
                else
                {
                    nPenWidth = 3;
                }

                m_PaintObjectKreuzungVorSchenkel2.PenWidth = nPenWidth;
                m_PaintObjectKreuzungVorSchenkel2.RoadProtection = RoadProtection;
				// With two drives, leg 2 gets "AB" on a DKW and "A" otherwise. These are the
				// opposite suffixes to leg 1.
				string StellbefehlPaintObject = "";
                if (DriveCount == 2) 
                {
                    if (CrossingSwitchtype == KreuzungsweichenTyp.DKW)
                    {
                        StellbefehlPaintObject = "AB";
                    }
                    else
                    {
                        StellbefehlPaintObject = "A";
                    }
                }
                m_PaintObjectKreuzungVorSchenkel2.Stellbefehl = StellbefehlPaintObject;

                // The overlay is hidden on leg 2 for overlay illumination Abzweig2und4unten or
                // Kreuzung1und2waagrecht while ShowWeichenlaufkette is off.
                if ((OverlaySwitchIllumination == KreuzungsweichenAusleuchtung.Abzweig2und4unten ||
                     OverlaySwitchIllumination == KreuzungsweichenAusleuchtung.Kreuzung1und2waagrecht) && !ShowWeichenlaufkette)
                {
                    m_PaintObjectKreuzungVorSchenkel2.ShowOverlay = false;
                }
                else
                {
                    m_PaintObjectKreuzungVorSchenkel2.ShowOverlay = ShowOverlay;
                }
                m_PaintObjectKreuzungVorSchenkel2.OverlayColor = this.OverlayColor;
                m_PaintObjectKreuzungVorSchenkel2.ShowWeichenlaufkette = ShowWeichenlaufkette;

                m_PaintObjectKreuzungVorSchenkel2.SupportGfm = SupportGfmStrang2;
                // Same data-provider rule as leg 1, reading the flag for leg 2.
                if (DataProvider != null)
                    m_PaintObjectKreuzungVorSchenkel2.ShowGfmSymbol = ((IKreuzungsDataprovider)DataProvider).ShowWeichenVorSchenkel2GfmSymbol;
            }

            if (m_PaintObjectKreuzungVorSchenkel3 != null)
            {
                // Leg 3 is configured in the same order as legs 1 and 2.
                m_PaintObjectKreuzungVorSchenkel3.OberleitungOff = MerkerTextObExist;
                m_PaintObjectKreuzungVorSchenkel3.SelectStateBrush = SelectStateBrush;
                m_PaintObjectKreuzungVorSchenkel3.Selection = ShowSelectState;
                m_PaintObjectKreuzungVorSchenkel3.BackColor = this.BackColor;
                m_PaintObjectKreuzungVorSchenkel3.SelectStateColor = SelectStateColor;

                if (ShowSelectState == true && SelectStateBrush == SelectStateBrushType.Solid
                    && !UsedByCompleteRailway && !UsedByArrangeRailway)
                {
                    m_PaintObjectKreuzungVorSchenkel3.StrangFarbe = EstwColor.BlackColor;
                }
                else
                {
                    // Outside a solid, unused selection, leg 3 takes its colour from
                    // GetStrang3Farbe.
                    EstwColor color = GetStrang3Farbe();
                    m_PaintObjectKreuzungVorSchenkel3.StrangFarbe = color;
                }

                int nPenWidth;
                // Leg 3 widens to 5 for Illumination Abzweig1und3oben or Kreuzung3und4schraeg.
                // Abzweig1und3oben thus widens legs 1 and 3 together, and Kreuzung3und4schraeg
                // widens legs 3 and 4 together.
                if ((UsedByCompleteRailway || UsedByArrangeRailway) && !RoadProtection &&
                    (Illumination == KreuzungsweichenAusleuchtung.Abzweig1und3oben ||
                    Illumination == KreuzungsweichenAusleuchtung.Kreuzung3und4schraeg))
                {
                    nPenWidth = 5;
                }
                else
                {
                    nPenWidth = 3;
                }

                m_PaintObjectKreuzungVorSchenkel3.PenWidth = nPenWidth;
                m_PaintObjectKreuzungVorSchenkel3.RoadProtection = RoadProtection;
				// With two drives, leg 3 gets the same command text as leg 2: "AB" on a DKW, "A"
				// otherwise.
				string StellbefehlPaintObject = "";
                if (DriveCount == 2) 
                {
                    if (CrossingSwitchtype == KreuzungsweichenTyp.DKW)
                        {
                            StellbefehlPaintObject = "AB";
                        }
                        else
                        {
                            StellbefehlPaintObject = "A";
                        }
                }

                m_PaintObjectKreuzungVorSchenkel3.Stellbefehl = StellbefehlPaintObject;
                // The overlay is hidden on leg 3 for overlay illumination Abzweig1und3oben or
                // Kreuzung3und4schraeg while ShowWeichenlaufkette is off.
                if ((OverlaySwitchIllumination == KreuzungsweichenAusleuchtung.Abzweig1und3oben ||
                     OverlaySwitchIllumination == KreuzungsweichenAusleuchtung.Kreuzung3und4schraeg) && !ShowWeichenlaufkette)
                {
                    m_PaintObjectKreuzungVorSchenkel3.ShowOverlay = false;
                }
                else
                {
                    m_PaintObjectKreuzungVorSchenkel3.ShowOverlay = ShowOverlay;
                }
                m_PaintObjectKreuzungVorSchenkel3.OverlayColor = this.OverlayColor;
                m_PaintObjectKreuzungVorSchenkel3.ShowWeichenlaufkette = ShowWeichenlaufkette;

                m_PaintObjectKreuzungVorSchenkel3.SupportGfm = SupportGfmStrang3;
                // Same data-provider rule, reading the flag for leg 3.
                if (DataProvider != null)
                    m_PaintObjectKreuzungVorSchenkel3.ShowGfmSymbol = ((IKreuzungsDataprovider)DataProvider).ShowWeichenVorSchenkel3GfmSymbol;
            }

            if (m_PaintObjectKreuzungVorSchenkel4 != null)
            {
                // Leg 4 repeats the state copies of the other legs.
                m_PaintObjectKreuzungVorSchenkel4.OberleitungOff = MerkerTextObExist;
                m_PaintObjectKreuzungVorSchenkel4.SelectStateBrush = SelectStateBrush;
                m_PaintObjectKreuzungVorSchenkel4.Selection = ShowSelectState;
                m_PaintObjectKreuzungVorSchenkel4.BackColor = this.BackColor;
                m_PaintObjectKreuzungVorSchenkel4.SelectStateColor = SelectStateColor;

                if (ShowSelectState == true && SelectStateBrush == SelectStateBrushType.Solid
                    && !UsedByCompleteRailway && !UsedByArrangeRailway)
                {
                    m_PaintObjectKreuzungVorSchenkel4.StrangFarbe = EstwColor.BlackColor;
                }
                else
                {
                    // Outside a solid, unused selection, leg 4 takes its colour from
                    // GetStrang4Farbe.
                    EstwColor color = GetStrang4Farbe();
                    m_PaintObjectKreuzungVorSchenkel4.StrangFarbe = color;
                }

                int nPenWidth;
                // Leg 4 widens to 5 for Illumination Abzweig2und4unten or Kreuzung3und4schraeg, so
                // Abzweig2und4unten widens legs 2 and 4 together.
                if ((UsedByCompleteRailway || UsedByArrangeRailway) && !RoadProtection &&
                    (Illumination == KreuzungsweichenAusleuchtung.Abzweig2und4unten ||
                    Illumination == KreuzungsweichenAusleuchtung.Kreuzung3und4schraeg))
                {
                    nPenWidth = 5;
                }
                else
                {
                    nPenWidth = 3;
                }

                m_PaintObjectKreuzungVorSchenkel4.PenWidth = nPenWidth;
                m_PaintObjectKreuzungVorSchenkel4.RoadProtection = RoadProtection;
				// With two drives, leg 4 gets the same command text as leg 1: "CD" on a DKW, "B"
				// otherwise.
				string StellbefehlPaintObject = "";
                if (DriveCount == 2) 
                    {
                        if (CrossingSwitchtype == KreuzungsweichenTyp.DKW)
                        {
                            StellbefehlPaintObject = "CD";
                        }
                        else
                        {
                            StellbefehlPaintObject = "B";
                        }
                    }

                    m_PaintObjectKreuzungVorSchenkel4.Stellbefehl = StellbefehlPaintObject;
                                    
                // The overlay is hidden on leg 4 for overlay illumination Abzweig2und4unten or
                // Kreuzung3und4schraeg while ShowWeichenlaufkette is off.
                if ((OverlaySwitchIllumination == KreuzungsweichenAusleuchtung.Abzweig2und4unten ||
                     OverlaySwitchIllumination == KreuzungsweichenAusleuchtung.Kreuzung3und4schraeg) && !ShowWeichenlaufkette)
                {
                    m_PaintObjectKreuzungVorSchenkel4.ShowOverlay = false;
                }
                else
                {
                    m_PaintObjectKreuzungVorSchenkel4.ShowOverlay = ShowOverlay;
                }
                m_PaintObjectKreuzungVorSchenkel4.OverlayColor = this.OverlayColor;
                m_PaintObjectKreuzungVorSchenkel4.ShowWeichenlaufkette = ShowWeichenlaufkette;

                m_PaintObjectKreuzungVorSchenkel4.SupportGfm = SupportGfmStrang4;
                // Same data-provider rule, reading the flag for leg 4.
                if (DataProvider != null)
                    m_PaintObjectKreuzungVorSchenkel4.ShowGfmSymbol = ((IKreuzungsDataprovider)DataProvider).ShowWeichenVorSchenkel4GfmSymbol;
                
            }
        }

        /// <summary>
        /// Methode OnPaint_SelectionGrids.
        /// </summary>
        /// <param name="sender">object.</param>
        /// <param name="eventArgs">PaintEventArgs.</param>
        public override void OnPaint_SelectionGrids(object sender, PaintEventArgs eventArgs)
        {
			// This rebuilds the same transform as OnPaint_Texts so the selection polygons line up
			// with the labels and tracks. Smoothing is not set here, so polygon edges use whatever
			// mode the Graphics currently has.
			Graphics grfx = eventArgs.Graphics;
			grfx.ResetTransform();
			grfx.TranslateTransform(RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y);
			grfx.RotateTransform((float)RotationAngle);
			grfx.ScaleTransform(ScaleFactor, ScaleFactor);

                // Nothing is drawn unless the element is selected or MerkerTextObExist is set. The
                // latter on its own leads to the gray fill below.
                if (ShowSelectState || MerkerTextObExist)
                {
                    PointF[] Pathpts1 = new PointF[8];
                    PointF[] Pathpts2 = new PointF[8];
                    // GetSelectionPathes fills the two preallocated 8-point arrays in place. Each
                    // array is then closed into a polygon and filled.
                    GetSelectionPathes(Pathpts1, Pathpts2);
                    using (GraphicsPath myPath = new GraphicsPath())
                    {
                        myPath.AddPolygon(Pathpts1);
                        // The hatch applies only while the element is selected; it draws
                        // SelectStateColor over BackColor. A hatch setting with only
                        // MerkerTextObExist set falls through to the gray solid fill.
                        if (SelectStateBrush == SelectStateBrushType.Hatch && ShowSelectState)
                        {
                            using (HatchBrush hatchbrush = new HatchBrush(System.Drawing.Drawing2D.HatchStyle.Percent50, (Color)this.SelectStateColor, this.BackColor))
                            {
                                grfx.FillPath(hatchbrush, myPath);
                            }
                        }
                        else
                        {    
                            if (ShowSelectState)
                            {
                                using (SolidBrush br = new SolidBrush((Color)this.SelectStateColor))
                                {
                                    grfx.FillPath(br, myPath);
                                }
                            }
                            else
                        {
                                // Gray is reached only when MerkerTextObExist is set and the
                                // element is not selected.
                                using (SolidBrush br = new SolidBrush((Color)EstwColor.GrayColor))
                                {
                                    grfx.FillPath(br, myPath);
                                }
                            }
                        }
                    }

                    using (GraphicsPath myPath = new GraphicsPath())
                    {
                        // The second polygon uses exactly the same brush rules, so both halves
                        // always get the same kind of fill in one pass.
                        myPath.AddPolygon(Pathpts2);
                        if (SelectStateBrush == SelectStateBrushType.Hatch && ShowSelectState)
                        {
                            using (HatchBrush hatchbrush = new HatchBrush(System.Drawing.Drawing2D.HatchStyle.Percent50, (Color)this.SelectStateColor, this.BackColor))
                            {
                                grfx.FillPath(hatchbrush, myPath);
                            }
                        }
                        else
                        {
                            if (ShowSelectState)
                            {
                                using (SolidBrush br = new SolidBrush((Color)this.SelectStateColor))
                                {
                                    grfx.FillPath(br, myPath);
                                }
                            }
                            else
                            {
                                using (SolidBrush br = new SolidBrush((Color)EstwColor.GrayColor))
                                {
                                    grfx.FillPath(br, myPath);
                                }
                            }
                        }
                    }
                }
          
        }
        #endregion // GDI
	}
}
