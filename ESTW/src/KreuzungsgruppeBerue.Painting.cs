/*
 * Paint handlers for a crossing-switch group element; the text and selection handlers draw in the
 * element's own space by resetting the Graphics transform, then translating to Location plus
 * RotationFixPoint, rotating by RotationAngle and scaling by ScaleFactor. OnPaint_Texts builds the
 * two signal labels from Text, lays out the rectangles m_rcAB and m_rcCD for them, maps their
 * bottom-right corners into m_pts, and sets the arrange-railway hit area from m_rcCD when it is
 * still empty. OnPaint_NoOberleitungGrey draws nothing itself but copies the element's selection,
 * colour, pen width, command suffix and overlay state onto up to four leg paint objects.
 * OnPaint_SelectionGrids fills two selection polygons when the element is selected or
 * MerkerTextObExist is set.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ESTW.ClientServerInterfaces;
using ESTW.ClientServerInterfaces.ESTWStellwerk;
using Font = System.Drawing.Font;

namespace ESTW {
	public sealed partial class KreuzungsgruppeBerue : UiBase {
		// Paint-Eventhandler

		public override void OnPaint_Texts(object sender, PaintEventArgs eventArgs) {
			PaintEventArgs e = eventArgs;
			Graphics g = e.Graphics;
			// Clears any transform left by earlier painting so the following translate, rotate and
			// scale start from device space; the scale is applied last, so it acts in the rotated
			// frame around the fix point.
			g.ResetTransform();
			g.TranslateTransform(RotationFixPoint.X + Location.X,
				RotationFixPoint.Y + Location.Y);
			g.RotateTransform(RotationAngle);
			g.ScaleTransform(ScaleFactor, ScaleFactor);
			g.SmoothingMode = SmoothingMode.AntiAlias;
			// With two drives every asterisk is removed and a single one is re-appended after the
			// suffix: Text "12*" gives "12AB*" and "12CD*" for a DKW, otherwise "12A*" and "12B*";
			// with any other DriveCount both names are Text unchanged, asterisks included.
			string strNewAppendix = "";
			if (DriveCount == 2) {
				string l_strText = Text.Replace("*", "");
				if (Text.Contains("*"))
					strNewAppendix = "*";
				if (CrossingSwitchtype == KreuzungsweichenTyp.DKW) {
					m_strSignalNameAB = l_strText + "AB" + strNewAppendix;
					m_strSignalNameCD = l_strText + "CD" + strNewAppendix;
				} else {
					m_strSignalNameAB = l_strText + "A" + strNewAppendix;
					m_strSignalNameCD = l_strText + "B" + strNewAppendix;
				}
			} else {
				m_strSignalNameAB = Text;
				m_strSignalNameCD = Text;
			}
			// Layout tables by name length; the X shrinks by about 9 per extra character on one
			// side, and in the other direction the roles of AB and CD swap, with the fixed X of 3
			// moving to the other label. Only X, Y (HORIZONTAL_HALF_SIZE - 8) and height survive,
			// since the table width is replaced by the measured width just below.
			if (Mountdirection == MountDirection.Mount_linksobenrechtsunten) {
				switch (m_strSignalNameAB.Length) {
					// An empty name still gets a 9-wide slot at X 21, the same X as a
					// one-character name.
					case 0:
						m_rcAB = new Rectangle(21, HORIZONTAL_HALF_SIZE + 1 - 9, 9,
							HORIZONTAL_HALF_SIZE);
						break;
					case 1:
						m_rcAB = new Rectangle(21, HORIZONTAL_HALF_SIZE + 1 - 9, 18,
							HORIZONTAL_HALF_SIZE);
						break;
					case 2:
						m_rcAB = new Rectangle(12, HORIZONTAL_HALF_SIZE + 1 - 9, 27,
							HORIZONTAL_HALF_SIZE);
						break;
					case 3:
						m_rcAB = new Rectangle(3, HORIZONTAL_HALF_SIZE + 1 - 9, 36,
							HORIZONTAL_HALF_SIZE);
						break;
					case 4:
						m_rcAB = new Rectangle(-7, HORIZONTAL_HALF_SIZE + 1 - 9, 45,
							HORIZONTAL_HALF_SIZE);
						break;
					case 5:
						m_rcAB = new Rectangle(-16, HORIZONTAL_HALF_SIZE + 1 - 9, 54,
							HORIZONTAL_HALF_SIZE);
						break;
					default:
						m_rcAB = new Rectangle(-25, HORIZONTAL_HALF_SIZE + 1 - 9, 63,
							HORIZONTAL_HALF_SIZE);
						break;
				}
				// Width is the measured string width plus 1.5, truncated: a measured 20.3 gives
				// (int)21.8 = 21.
				var wss = g.MeasureString(m_strSignalNameAB, SignalFont);
				m_rcAB.Width = (int)(wss.Width + 1.5f);
				// In this mount direction the CD label always starts at X 3 whatever its length;
				// only its width varies.
				switch (m_strSignalNameCD.Length) {
					case 0:
						m_rcCD = new Rectangle(3, HORIZONTAL_HALF_SIZE + 1 - 9, 9,
							HORIZONTAL_HALF_SIZE);
						break;
					case 1:
						m_rcCD = new Rectangle(3, HORIZONTAL_HALF_SIZE + 1 - 9, 18,
							HORIZONTAL_HALF_SIZE);
						break;
					case 2:
						m_rcCD = new Rectangle(3, HORIZONTAL_HALF_SIZE + 1 - 9, 27,
							HORIZONTAL_HALF_SIZE);
						break;
					case 3:
						m_rcCD = new Rectangle(3, HORIZONTAL_HALF_SIZE + 1 - 9, 36,
							HORIZONTAL_HALF_SIZE);
						break;
					case 4:
						m_rcCD = new Rectangle(3, HORIZONTAL_HALF_SIZE + 1 - 9, 45,
							HORIZONTAL_HALF_SIZE);
						break;
					case 5:
						m_rcCD = new Rectangle(3, HORIZONTAL_HALF_SIZE + 1 - 9, 54,
							HORIZONTAL_HALF_SIZE);
						break;
					default:
						m_rcCD = new Rectangle(3, HORIZONTAL_HALF_SIZE + 1 - 9, 63,
							HORIZONTAL_HALF_SIZE);
						break;
				}
				wss = g.MeasureString(m_strSignalNameCD, SignalFont);
				m_rcCD.Width = (int)(wss.Width + 1.5f);
			} else {
				// Mirror of the branch above: here CD gets the length-dependent X and AB the fixed
				// X of 3.
				switch (m_strSignalNameCD.Length) {
					case 0:
						m_rcCD = new Rectangle(21, HORIZONTAL_HALF_SIZE + 1 - 9, 9,
							HORIZONTAL_HALF_SIZE);
						break;
					case 1:
						m_rcCD = new Rectangle(21, HORIZONTAL_HALF_SIZE + 1 - 9, 18,
							HORIZONTAL_HALF_SIZE);
						break;
					case 2:
						m_rcCD = new Rectangle(12, HORIZONTAL_HALF_SIZE + 1 - 9, 27,
							HORIZONTAL_HALF_SIZE);
						break;
					case 3:
						m_rcCD = new Rectangle(3, HORIZONTAL_HALF_SIZE + 1 - 9, 36,
							HORIZONTAL_HALF_SIZE);
						break;
					case 4:
						m_rcCD = new Rectangle(-7, HORIZONTAL_HALF_SIZE + 1 - 9, 45,
							HORIZONTAL_HALF_SIZE);
						break;
					case 5:
						m_rcCD = new Rectangle(-16, HORIZONTAL_HALF_SIZE + 1 - 9, 54,
							HORIZONTAL_HALF_SIZE);
						break;
					default:
						m_rcCD = new Rectangle(-25, HORIZONTAL_HALF_SIZE + 1 - 9, 63,
							HORIZONTAL_HALF_SIZE);
						break;
				}
				var wss = g.MeasureString(m_strSignalNameCD, SignalFont);
				m_rcCD.Width = (int)(wss.Width + 1.5f);
				switch (m_strSignalNameAB.Length) {
					case 0:
						m_rcAB = new Rectangle(3, HORIZONTAL_HALF_SIZE + 1 - 9, 9,
							HORIZONTAL_HALF_SIZE);
						break;
					case 1:
						m_rcAB = new Rectangle(3, HORIZONTAL_HALF_SIZE + 1 - 9, 18,
							HORIZONTAL_HALF_SIZE);
						break;
					case 2:
						m_rcAB = new Rectangle(3, HORIZONTAL_HALF_SIZE + 1 - 9, 27,
							HORIZONTAL_HALF_SIZE);
						break;
					case 3:
						m_rcAB = new Rectangle(3, HORIZONTAL_HALF_SIZE + 1 - 9, 36,
							HORIZONTAL_HALF_SIZE);
						break;
					case 4:
						m_rcAB = new Rectangle(3, HORIZONTAL_HALF_SIZE + 1 - 9, 45,
							HORIZONTAL_HALF_SIZE);
						break;
					case 5:
						m_rcAB = new Rectangle(3, HORIZONTAL_HALF_SIZE + 1 - 9, 54,
							HORIZONTAL_HALF_SIZE);
						break;
					default:
						m_rcAB = new Rectangle(3, HORIZONTAL_HALF_SIZE + 1 - 9, 63,
							HORIZONTAL_HALF_SIZE);
						break;
				}
				wss = g.MeasureString(m_strSignalNameAB, SignalFont);
				m_rcAB.Width = (int)(wss.Width + 1.5f);
			}
			// Final placement relative to the crossing: a three-character AB name in this
			// direction ends at X 3 - 50 = -47 and Y HORIZONTAL_HALF_SIZE - 39, while CD moves 15
			// to the right; the other direction moves AB right 17 and up 35 and CD left 57.
			if (Mountdirection == MountDirection.Mount_linksobenrechtsunten) {
				m_rcAB.X -= 50;
				m_rcAB.Y -= 31;
				m_rcCD.X += 15;
			} else {
				m_rcAB.X += 17;
				m_rcAB.Y -= 35;
				m_rcCD.X -= 57;
			}
			// Maps the bottom-right corner of each label (AB into m_pts[0], CD into m_pts[1])
			// through the current translate, rotate and scale, so the stored points are in the
			// Graphics' device coordinates, not local ones.
			Matrix matTransform = g.Transform;
			m_pts[0] = new System.Drawing.Point(m_rcAB.X + m_rcAB.Width, m_rcAB.Y + m_rcAB.Height);
			m_pts[1] = new System.Drawing.Point(m_rcCD.X + m_rcCD.Width, m_rcCD.Y + m_rcCD.Height);
			matTransform.TransformPoints(m_pts);
			// The arrange-railway hit area is derived from the CD label only for two drives, or
			// for zero or one drive when ShowTextOnRightSide is set; other DriveCount values never
			// set it here.
			if (DriveCount == 2 ||
				(DriveCount == 1 && ShowTextOnRightSide) ||
				(DriveCount == 0 && ShowTextOnRightSide)) {
				// The properties are checked but the backing fields are written, and only while
				// the area is empty, so the first qualifying paint fixes it and later layout
				// changes do not move it.
				if (ArrangeRailwayHitOffsetPoint == Point.Empty)
					m_arrangeRailwayHitOffsetPoint = new Point(m_rcCD.X, m_rcCD.Y);
				if (ArrangeRailwayHitSize == System.Drawing.Size.Empty)
					m_arrangeRailwayHitSize = new System.Drawing.Size(m_rcCD.Width,
						m_rcCD.Height);
			}
			// Debug view drawn in the same local frame: the text hit area in pink, the
			// arrange-railway area in light blue and the command (symbol) area in light green,
			// each with a 50 percent hatch.
			if (ShowHitAreas) {
				// Bereich für die Texteingabe anzeigen
				using (var lbrs = new HatchBrush(HatchStyle.Percent50, Color.Pink)) {
					var rect = new Rectangle(TextHitOffsetPoint, TextHitSize);
					g.FillRectangle(lbrs, rect);
				}
				// Bereich für die Anordnung der Eisenbahn anzeigen
				using (var lbrs = new HatchBrush(HatchStyle.Percent50, Color.LightBlue)) {
					var rect = new Rectangle(ArrangeRailwayHitOffsetPoint, ArrangeRailwayHitSize);
					g.FillRectangle(lbrs, rect);
				}
				// Bereich für den Stellbefehl
				using (var lbrs = new HatchBrush(HatchStyle.Percent50, Color.LightGreen)) {
					var rect = new Rectangle(SymbolHitOffsetPoint, SymbolHitSize);
					g.FillRectangle(lbrs, rect);
				}
			}
			// Antialiasing is switched off again so later handlers sharing this Graphics draw
			// unsmoothed.
			g.SmoothingMode = SmoothingMode.None;
		}

		// Layer-Painthandler

		public override Rectangle GetRectangleNoOberleitungGrey {
			// The no-overhead-line grey layer covers the same area as the track layer.
			get { return GetRectangleTracks; }
		}

		/// <summary>
		/// Each of the four legs is skipped when its paint object is null; the blocks differ only
		/// in strand colour getter, which two illumination values thicken the pen, the command
		/// suffix and SupportGfm source.
		/// </summary>
		public override void OnPaint_NoOberleitungGrey(object sender,
			PaintEventArgs eventArgs) {
			if (m_PaintObjectKreuzungVorSchenkel1 != null) {
				m_PaintObjectKreuzungVorSchenkel1.OberleitungOff = MerkerTextObExist;
				m_PaintObjectKreuzungVorSchenkel1.SelectStateBrush =
					SelectStateBrush;
				m_PaintObjectKreuzungVorSchenkel1.Selection = ShowSelectState;
				m_PaintObjectKreuzungVorSchenkel1.BackColor = BackColor;
				m_PaintObjectKreuzungVorSchenkel1.SelectStateColor =
					SelectStateColor;
				// A solid selection paints the strand black unless the element is part of a
				// complete or arranged railway; in every other case the leg's own strand colour is
				// used.
				if (ShowSelectState &&
					SelectStateBrush == SelectStateBrushType.Solid &&
					(!UsedByCompleteRailway && !UsedByArrangeRailway)) {
					m_PaintObjectKreuzungVorSchenkel1.StrangFarbe =
						EstwColor.BlackColor;
				} else {
					m_PaintObjectKreuzungVorSchenkel1.StrangFarbe =
						GetStrang1Farbe();
				}
				// Thick pen (3) only when the element is used by a railway, has no RoadProtection
				// and the illumination includes this leg; for example Kreuzung1und2waagrecht
				// thickens legs 1 and 2 and leaves legs 3 and 4 at 1.
				var penwidth = (UsedByCompleteRailway || UsedByArrangeRailway) &&
					!RoadProtection &&
					(Illumination ==
						KreuzungsweichenAusleuchtung.Abzweig1und3oben
						||
						Illumination ==
						KreuzungsweichenAusleuchtung
							.Kreuzung1und2waagrecht)
					? 3 : 1;
				m_PaintObjectKreuzungVorSchenkel1.PenWidth = penwidth;
				m_PaintObjectKreuzungVorSchenkel1.RoadProtection = RoadProtection;
				string newAppendix = "";
				// Leg 1 carries the CD command suffix (B when not a DKW), matching the CD label;
				// with fewer or more than two drives the suffix is empty.
				if (DriveCount == 2) {
					if (CrossingSwitchtype == KreuzungsweichenTyp.DKW)
						newAppendix = "CD";
					else
						newAppendix = "B";
				}
				m_PaintObjectKreuzungVorSchenkel1.Stellbefehl = newAppendix;
				// The overlay follows ShowOverlay only when the overlay illumination covers this
				// leg or the switch run chain is shown; otherwise it is forced off even if
				// ShowOverlay is true.
				if (OverlaySwitchIllumination ==
					KreuzungsweichenAusleuchtung.Abzweig1und3oben ||
					OverlaySwitchIllumination ==
					KreuzungsweichenAusleuchtung.Kreuzung1und2waagrecht ||
					ShowWeichenlaufkette) {
					m_PaintObjectKreuzungVorSchenkel1.ShowOverlay = ShowOverlay;
				} else {
					m_PaintObjectKreuzungVorSchenkel1.ShowOverlay = false;
				}
				m_PaintObjectKreuzungVorSchenkel1.OverlayColor = OverlayColor;
				m_PaintObjectKreuzungVorSchenkel1.ShowWeichenlaufkette =
					ShowWeichenlaufkette;
				m_PaintObjectKreuzungVorSchenkel1.SupportGfm = SupportGfmStrang1;
			}
			// Leg 2 pairs Abzweig2und4unten with Kreuzung1und2waagrecht and uses the AB (or A)
			// suffix.
			if (m_PaintObjectKreuzungVorSchenkel2 != null) {
				m_PaintObjectKreuzungVorSchenkel2.OberleitungOff = MerkerTextObExist;
				m_PaintObjectKreuzungVorSchenkel2.SelectStateBrush =
					SelectStateBrush;
				m_PaintObjectKreuzungVorSchenkel2.Selection = ShowSelectState;
				m_PaintObjectKreuzungVorSchenkel2.BackColor = BackColor;
				m_PaintObjectKreuzungVorSchenkel2.SelectStateColor =
					SelectStateColor;
				if (ShowSelectState &&
					SelectStateBrush == SelectStateBrushType.Solid &&
					(!UsedByCompleteRailway && !UsedByArrangeRailway)) {
					m_PaintObjectKreuzungVorSchenkel2.StrangFarbe =
						EstwColor.BlackColor;
				} else {
					m_PaintObjectKreuzungVorSchenkel2.StrangFarbe =
						GetStrang2Farbe();
				}
				var penwidth = (UsedByCompleteRailway || UsedByArrangeRailway) &&
					!RoadProtection &&
					(Illumination ==
						KreuzungsweichenAusleuchtung.Abzweig2und4unten
						||
						Illumination ==
						KreuzungsweichenAusleuchtung
							.Kreuzung1und2waagrecht)
					? 3 : 1;
				m_PaintObjectKreuzungVorSchenkel2.PenWidth = penwidth;
				m_PaintObjectKreuzungVorSchenkel2.RoadProtection = RoadProtection;
				string newAppendix = "";
				if (DriveCount == 2) {
					if (CrossingSwitchtype == KreuzungsweichenTyp.DKW)
						newAppendix = "AB";
					else
						newAppendix = "A";
				}
				m_PaintObjectKreuzungVorSchenkel2.Stellbefehl = newAppendix;
				if (OverlaySwitchIllumination ==
					KreuzungsweichenAusleuchtung.Abzweig2und4unten ||
					OverlaySwitchIllumination ==
					KreuzungsweichenAusleuchtung.Kreuzung1und2waagrecht ||
					ShowWeichenlaufkette) {
					m_PaintObjectKreuzungVorSchenkel2.ShowOverlay = ShowOverlay;
				} else {
					m_PaintObjectKreuzungVorSchenkel2.ShowOverlay = false;
				}
				m_PaintObjectKreuzungVorSchenkel2.OverlayColor = OverlayColor;
				m_PaintObjectKreuzungVorSchenkel2.ShowWeichenlaufkette =
					ShowWeichenlaufkette;
				m_PaintObjectKreuzungVorSchenkel2.SupportGfm = SupportGfmStrang2;
			}
			// Leg 3 pairs Abzweig1und3oben with Kreuzung3und4schraeg and uses the AB (or A)
			// suffix.
			if (m_PaintObjectKreuzungVorSchenkel3 != null) {
				m_PaintObjectKreuzungVorSchenkel3.OberleitungOff = MerkerTextObExist;
				m_PaintObjectKreuzungVorSchenkel3.SelectStateBrush =
					SelectStateBrush;
				m_PaintObjectKreuzungVorSchenkel3.Selection = ShowSelectState;
				m_PaintObjectKreuzungVorSchenkel3.BackColor = BackColor;
				m_PaintObjectKreuzungVorSchenkel3.SelectStateColor =
					SelectStateColor;
				if (ShowSelectState &&
					SelectStateBrush == SelectStateBrushType.Solid &&
					(!UsedByCompleteRailway && !UsedByArrangeRailway)) {
					m_PaintObjectKreuzungVorSchenkel3.StrangFarbe =
						EstwColor.BlackColor;
				} else {
					m_PaintObjectKreuzungVorSchenkel3.StrangFarbe =
						GetStrang3Farbe();
				}
				var penwidth = (UsedByCompleteRailway || UsedByArrangeRailway) &&
					!RoadProtection &&
					(Illumination ==
						KreuzungsweichenAusleuchtung.Abzweig1und3oben
						||
						Illumination ==
						KreuzungsweichenAusleuchtung.Kreuzung3und4schraeg)
					? 3 : 1;
				m_PaintObjectKreuzungVorSchenkel3.PenWidth = penwidth;
				m_PaintObjectKreuzungVorSchenkel3.RoadProtection = RoadProtection;
				string newAppendix = "";
				if (DriveCount == 2) {
					if (CrossingSwitchtype == KreuzungsweichenTyp.DKW)
						newAppendix = "AB";
					else
						newAppendix = "A";
				}
				m_PaintObjectKreuzungVorSchenkel3.Stellbefehl = newAppendix;
				if (OverlaySwitchIllumination ==
					KreuzungsweichenAusleuchtung.Abzweig1und3oben ||
					OverlaySwitchIllumination ==
					KreuzungsweichenAusleuchtung.Kreuzung3und4schraeg ||
					ShowWeichenlaufkette) {
					m_PaintObjectKreuzungVorSchenkel3.ShowOverlay = ShowOverlay;
				} else {
					m_PaintObjectKreuzungVorSchenkel3.ShowOverlay = false;
				}
				m_PaintObjectKreuzungVorSchenkel3.OverlayColor = OverlayColor;
				m_PaintObjectKreuzungVorSchenkel3.ShowWeichenlaufkette =
					ShowWeichenlaufkette;
				m_PaintObjectKreuzungVorSchenkel3.SupportGfm = SupportGfmStrang3;
			}
			// Leg 4 pairs Abzweig2und4unten with Kreuzung3und4schraeg and uses the CD (or B)
			// suffix.
			if (m_PaintObjectKreuzungVorSchenkel4 != null) {
				m_PaintObjectKreuzungVorSchenkel4.OberleitungOff = MerkerTextObExist;
				m_PaintObjectKreuzungVorSchenkel4.SelectStateBrush =
					SelectStateBrush;
				m_PaintObjectKreuzungVorSchenkel4.Selection = ShowSelectState;
				m_PaintObjectKreuzungVorSchenkel4.BackColor = BackColor;
				m_PaintObjectKreuzungVorSchenkel4.SelectStateColor =
					SelectStateColor;
				if (ShowSelectState &&
					SelectStateBrush == SelectStateBrushType.Solid &&
					(!UsedByCompleteRailway && !UsedByArrangeRailway)) {
					m_PaintObjectKreuzungVorSchenkel4.StrangFarbe =
						EstwColor.BlackColor;
				} else {
					m_PaintObjectKreuzungVorSchenkel4.StrangFarbe =
						GetStrang4Farbe();
				}
				var penwidth = (UsedByCompleteRailway || UsedByArrangeRailway) &&
					!RoadProtection &&
					(Illumination ==
						KreuzungsweichenAusleuchtung.Abzweig2und4unten
						||
						Illumination ==
						KreuzungsweichenAusleuchtung.Kreuzung3und4schraeg)
					? 3 : 1;
				m_PaintObjectKreuzungVorSchenkel4.PenWidth = penwidth;
				m_PaintObjectKreuzungVorSchenkel4.RoadProtection = RoadProtection;
				string newAppendix = "";
				if (DriveCount == 2) {
					if (CrossingSwitchtype == KreuzungsweichenTyp.DKW)
						newAppendix = "CD";
					else
						newAppendix = "B";
				}
				m_PaintObjectKreuzungVorSchenkel4.Stellbefehl = newAppendix;
				if (OverlaySwitchIllumination ==
					KreuzungsweichenAusleuchtung.Abzweig2und4unten ||
					OverlaySwitchIllumination ==
					KreuzungsweichenAusleuchtung.Kreuzung3und4schraeg ||
					ShowWeichenlaufkette) {
					m_PaintObjectKreuzungVorSchenkel4.ShowOverlay = ShowOverlay;
				} else {
					m_PaintObjectKreuzungVorSchenkel4.ShowOverlay = false;
				}
				m_PaintObjectKreuzungVorSchenkel4.OverlayColor = OverlayColor;
				m_PaintObjectKreuzungVorSchenkel4.ShowWeichenlaufkette =
					ShowWeichenlaufkette;
				m_PaintObjectKreuzungVorSchenkel4.SupportGfm = SupportGfmStrang4;
			}
		}

		/// <summary>
		/// Uses the same local transform as OnPaint_Texts so the selection polygons line up with
		/// the drawn element.
		/// </summary>
		public override void OnPaint_SelectionGrids(object sender,
			PaintEventArgs eventArgs) {
			PaintEventArgs e = eventArgs;
			Graphics g = e.Graphics;
			g.ResetTransform();
			g.TranslateTransform(RotationFixPoint.X + Location.X,
				RotationFixPoint.Y + Location.Y);
			g.RotateTransform(RotationAngle);
			g.ScaleTransform(ScaleFactor, ScaleFactor);
			// Nothing is filled unless the element is selected or MerkerTextObExist is set.
			if (ShowSelectState || MerkerTextObExist) {
				// Eight points per polygon, filled in by GetSelectionPathes before either path is
				// built.
				var ptsSelection1 = new PointF[8];
				var ptsSelection2 = new PointF[8];
				GetSelectionPathes(ptsSelection1, ptsSelection2);
				using (var graphicsPath = new GraphicsPath()) {
					graphicsPath.AddPolygon(ptsSelection1);
					// Fill rule: hatched selection colour on BackColor when selected with the
					// hatch brush type, solid selection colour when selected otherwise, and solid
					// gray when only MerkerTextObExist is set, even if the brush type is Hatch.
					if (SelectStateBrush == SelectStateBrushType.Hatch &&
						ShowSelectState) {
						using (var lhbrs = new HatchBrush(
							   HatchStyle.Percent50, SelectStateColor, BackColor)) {
							g.FillPath(lhbrs, graphicsPath);
						}
					} else {
						if (ShowSelectState) {
							using (var lsb = new SolidBrush(SelectStateColor)) {
								g.FillPath(lsb, graphicsPath);
							}
						} else {
							using (var lsb = new SolidBrush(EstwColor.GrayColor)) {
								g.FillPath(lsb, graphicsPath);
							}
						}
					}
				}
				// The second polygon is filled in its own path under the same rule as the first.
				using (var graphicsPath = new GraphicsPath()) {
					graphicsPath.AddPolygon(ptsSelection2);
					if (SelectStateBrush == SelectStateBrushType.Hatch &&
						ShowSelectState) {
						using (var lhbrs = new HatchBrush(
							   HatchStyle.Percent50, SelectStateColor, BackColor)) {
							g.FillPath(lhbrs, graphicsPath);
						}
					} else {
						if (ShowSelectState) {
							using (var lsb = new SolidBrush(SelectStateColor)) {
								g.FillPath(lsb, graphicsPath);
							}
						} else {
							using (var lsb = new SolidBrush(EstwColor.GrayColor)) {
								g.FillPath(lsb, graphicsPath);
							}
						}
					}
				}
			}
		}
	}
}
