/*
 * Paints a Kreuzungsgruppe and works out the colours of its parts. On each paint event the handler
 * builds the label texts from Text, DriveCount and CrossingSwitchtype, and places the AB and CD
 * label rectangles by Mountdirection and text length. It then fills in default hit areas, draws
 * the labels through PaintText, and registers or removes the blink handler. The fields m_rcAB,
 * m_rcCD and m_pts are written by the handler and then read, and partly overwritten, by PaintText,
 * so their order matters. The remaining helpers map occupancy, route, lock and flank-protection
 * state to strand and indicator colours, and draw the angled marker.
 */
using ESTW.ClientServerInterfaces.ESTWStellwerk;
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ESTW;
using EstwColor = ESTW.ClientServerInterfaces.ESTWStellwerk.EstwColor;
using MountDirection = ESTW.ClientServerInterfaces.ESTWStellwerk.MountDirection;

namespace ESTW
{
    public sealed partial class Kreuzungsgruppe : UiBase
    {
		#region Ereignisbehandlungsmethoden
		/// <summary>
		/// Recomputes every label rectangle from scratch on each paint. Changes PaintText made to
		/// m_rcAB.X and m_rcCD.X during the previous paint are therefore overwritten here.
		/// </summary>
		void Kreuzungsgruppe_EventPaintObject(object sender, PaintEventArgs e)
		{
			Graphics g = e.Graphics;

			if (this.ShowWeichenlaufkette)
			{
				// The outline is drawn before the labels and the hit-area fills, so those paint
				// over it where they overlap.
				this.PaintOutline(e.Graphics, EstwColor.YellowColor, true, 1f);
			}
			// Only a two-drive group gets separate labels. A DKW uses the
			// suffixes AB/CD and other types use A/B. With 0 or 1 drive, both labels carry the
			// bare Text and only one of them is drawn, as chosen by ShowTextOnRightSide.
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
			if (this.Mountdirection == MountDirection.Mount_linksobenrechtsunten)
			{
				// The AB box grows 9 px per character, with HORIZONTAL_HALF_SIZE used at length 3.
				// It grows leftwards, so from length 1 on its right edge stays at X 38 or 39. Any
				// length of 6 or more shares the 63 px box. Example: "12" gives (12, 8, 27, 16),
				// and the shift below turns it into (-35, -23, 27, 16).
				switch (this.m_strSignalNameAB.Length)
				{
					case 0:
                        this.m_rcAB = new Rectangle(+21 , +8 , 9, 16);
						break;
					case 1:
                        this.m_rcAB = new Rectangle(+21, +8, 18, 16);
						break;
					case 2:
                        this.m_rcAB = new Rectangle(+12, +8, 27, 16);
						break;
					case 3:
                        this.m_rcAB = new Rectangle(+3, +8, HORIZONTAL_HALF_SIZE, 16);
						break;
					case 4:
                        this.m_rcAB = new Rectangle(-7, +8, 45, 16);
						break;
					case 5:
                        this.m_rcAB = new Rectangle(-16, +8, 54, 16);
						break;
					default:
                        this.m_rcAB = new Rectangle(-25, +8, 63, 16);
						break;
				}
				// The CD box is anchored at X = 3 and grows rightwards with the same 9 px per
				// character steps.
				switch (this.m_strSignalNameCD.Length)
				{
					case 0:
                        this.m_rcCD = new Rectangle(+3 , +8, 9, 16);
						break;
					case 1:
                        this.m_rcCD = new Rectangle(+3 , +8, 18, 16);
						break;
					case 2:
                        this.m_rcCD = new Rectangle(+3 , +8, 27, 16);
						break;
					case 3:
                        this.m_rcCD = new Rectangle(+3 , +8, HORIZONTAL_HALF_SIZE, 16);
						break;
					case 4:
                        this.m_rcCD = new Rectangle(+3 , +8,  45, 16);
						break;
					case 5:
                        this.m_rcCD = new Rectangle(+3 , +8, 54, 16);
						break;
					default:
                        this.m_rcCD = new Rectangle(+3 , +8, 63, 16);
						break;
				}
			}
			else
			{
				// For the other mount direction the roles are swapped: CD is the leftward-growing
				// box and AB is anchored at X = 3.
				switch (this.m_strSignalNameCD.Length)
				{
					case 0:
                        this.m_rcCD = new Rectangle(+21, +8, 9, 16);
						break;
					case 1:
                        this.m_rcCD = new Rectangle(+21, +8, 18, 16);
						break;
					case 2:
                        this.m_rcCD = new Rectangle(+12, +8, 27, 16);
						break;
					case 3:
                        this.m_rcCD = new Rectangle(+3, +8, HORIZONTAL_HALF_SIZE, 16);
						break;
					case 4:
                        this.m_rcCD = new Rectangle(-7, +8, 45, 16);
						break;
					case 5:
                        this.m_rcCD = new Rectangle(-16, +8, 54, 16);
						break;
					default:
                        this.m_rcCD = new Rectangle(-25, +8, 63, 16);
						break;
				}
				switch (this.m_strSignalNameAB.Length)
				{
					case 0:
                        this.m_rcAB = new Rectangle(+3 , +8, 9, 16);
						break;
					case 1:
                        this.m_rcAB = new Rectangle(+3 , +8, 18, 16);
						break;
					case 2:
                        this.m_rcAB = new Rectangle(+3 , +8, 27, 16);
						break;
					case 3:
                        this.m_rcAB = new Rectangle(+3 , +8, HORIZONTAL_HALF_SIZE, 16);
						break;
					case 4:
                        this.m_rcAB = new Rectangle(+3 , +8,  45, 16);
						break;
					case 5:
                        this.m_rcAB = new Rectangle(+3 , +8, 54, 16);
						break;
					default:
                        this.m_rcAB = new Rectangle(+3 , +8, 63, 16);
						break;
				}
			}
			if (this.Mountdirection == MountDirection.Mount_linksobenrechtsunten)
			{
				// This fixed shift is applied after sizing, so it moves both labels into place
				// whatever their length. Above-label offsets differ by direction (-31 for Mount_linksobenrechtsunten,
				// -35 for Mount_linksuntenrechtsoben) and must be kept in sync with the symbol geometry.
				this.m_rcAB.X -= 47;
				this.m_rcAB.Y -= 31;
				this.m_rcCD.X += 15;
				this.m_rcCD.Y += 0;
			}
			else
			{
				this.m_rcAB.X += 20;
				this.m_rcAB.Y -= 35;
				this.m_rcCD.X -= 51;
				this.m_rcCD.Y += 0;
			}
			// Stores the bottom-right corners of both label boxes in the device coordinates of the
			// current transform. PaintText uses them as rotation pivots after it resets the
			// transform.
			Matrix m = g.Transform;
			this.m_pts[0] = new System.Drawing.Point(this.m_rcAB.X + this.m_rcAB.Width, this.m_rcAB.Y + this.m_rcAB.Height);
			this.m_pts[1] = new System.Drawing.Point(this.m_rcCD.X + this.m_rcCD.Width, this.m_rcCD.Y + this.m_rcCD.Height);
			m.TransformPoints(this.m_pts);
			// These are the conditions under which PaintText draws the AB label. A hit value that
			// is not empty is kept, so only the first paint with empty values sets them from
			// m_rcAB. No hit area is set when DriveCount is outside 0..2.
			if (this.DriveCount == 2 || (this.DriveCount == 1 && !this.ShowTextOnRightSide) || (this.DriveCount == 0 && !this.ShowTextOnRightSide))
			{
				if (this.TextHitOffsetPoint == Point.Empty)
                    this.m_textHitOffsetPoint = new Point(this.m_rcAB.X, this.m_rcAB.Y);
				if (this.TextHitSize == Size.Empty)
                    this.m_textHitSize = new Size(this.m_rcAB.Width, this.m_rcAB.Height);
			}
			// Same rule for the CD label, which feeds the ArrangeRailway hit area.
			if (this.DriveCount == 2 || (this.DriveCount == 1 && this.ShowTextOnRightSide) || (this.DriveCount == 0 && this.ShowTextOnRightSide))
			{
				if (this.ArrangeRailwayHitOffsetPoint == Point.Empty)
                    this.m_arrangeRailwayHitOffsetPoint = new Point(this.m_rcCD.X, this.m_rcCD.Y);
				if (this.ArrangeRailwayHitSize == Size.Empty)
                    this.m_arrangeRailwayHitSize = new Size(this.m_rcCD.Width, this.m_rcCD.Height);
			}
			// Must come after the rectangles and m_pts are final. PaintText may set the X of both
			// rectangles to 1, so nothing after this call reads them.
			this.PaintText(g);
			// Keeps at most one handler on the static UiBase.EventBlink, and only while a blink
			// flag is set. The null check on the field prevents a double subscription. Clearing
			// the field allows a later re-subscription.
			if (this.m_bSymbolBlinking || this.m_bVerschlussBlinkingAB_A || this.m_bVerschlussBlinkingCD_B)
			{
				if (this.m_BlinkEventHandler == null)
				{
					this.m_BlinkEventHandler = new BlinkEventHandler(this.Kreuzungsgruppe_EventBlink);
					UiBase.EventBlink += this.m_BlinkEventHandler;
				}
			}
			else
			{
				if (this.m_BlinkEventHandler != null)
				{
					UiBase.EventBlink -= this.m_BlinkEventHandler;
					this.m_BlinkEventHandler = null;
				}
			}
			// Debug view of the three hit areas as hatched fills, taken from the properties rather
			// than the label rectangles.
			if (this.ShowHitAreas)
			{
				using (HatchBrush hb = new HatchBrush(HatchStyle.Percent50, Color.Pink))
				{
					Rectangle rec = new Rectangle(this.TextHitOffsetPoint, this.TextHitSize);
					g.FillRectangle(hb, rec);
				}
				using (HatchBrush hb = new HatchBrush(HatchStyle.Percent50, Color.LightBlue))
				{
					Rectangle rec = new Rectangle(this.ArrangeRailwayHitOffsetPoint, this.ArrangeRailwayHitSize);
					g.FillRectangle(hb, rec);
				}
				using (HatchBrush hb = new HatchBrush(HatchStyle.Percent50, Color.LightGreen))
				{
					Rectangle rec = new Rectangle(this.SymbolHitOffsetPoint, this.SymbolHitSize);
					g.FillRectangle(hb, rec);
				}
			}
			// Leaves smoothing off on this Graphics for any drawing that follows on it.
			g.SmoothingMode = SmoothingMode.None;
		}
		#endregion
		#region Methodenverzeichnis
		/// <summary>
		/// Draws zero, one or both labels with the same DriveCount and ShowTextOnRightSide rule the
		/// hit areas use. Angles between 90 and 270 degrees get a per-label transform so the text
		/// is not upside down.
		/// </summary>
		void PaintText(Graphics g)
		{
			EstwColor tcAB = this.GetTextColorAB_A();
			EstwColor tcCD = this.GetTextColorCD_B();
			// The red backgrounds are filled before any rotation, so they keep the symbol's
			// orientation.
			if (this.ChangePositionProtection)
			{
				using (SolidBrush b = new SolidBrush(EstwColor.RedColor))
				{
					if (this.DriveCount == 2 || (this.DriveCount == 1 && !this.ShowTextOnRightSide) || (this.DriveCount == 0 && !this.ShowTextOnRightSide))
					{
						g.FillRectangle(b, this.m_rcAB);
					}
					if (this.DriveCount == 2 || (this.DriveCount == 1 && this.ShowTextOnRightSide) || (this.DriveCount == 0 && this.ShowTextOnRightSide))
					{
						g.FillRectangle(b, this.m_rcCD);
					}
				}
			}
			GraphicsState s = null;
			Matrix mAB = null, mCD = null;
			// Both bounds are exclusive, so 90 and 270 keep the inherited transform. The Graphics
			// state is saved so the original transform can be restored at the end.
			if (this.RotationAngle > 90 && this.RotationAngle < 270)
			{
				s = g.Save();
				g.ResetTransform();
				double siny = Math.Sin(Math.PI * (double)this.RotationAngle / 180.0);
				double cosy = Math.Cos(Math.PI * (double)this.RotationAngle / 180.0);
				// Moves the pivot by the font size minus 1, scaled, along the rotated axis. At 180
				// degrees sin is 0 and cos is -1, so offsetX is 0 and the pivot moves by -(Size -
				// 1) * ScaleFactor in Y.
				int offsetX = (int)((UiBase.SignalFont.Size - 1f) * siny * (double)this.ScaleFactor);
				int offsetY = (int)((UiBase.SignalFont.Size - 1f) * cosy * (double)this.ScaleFactor);
				g.TranslateTransform((float)(this.m_pts[0].X - offsetX), (float)(this.m_pts[0].Y + offsetY));
				// Rotates by RotationAngle - 180, which is 180 degrees less than the symbol. At
				// exactly 180 the text gets no rotation at all.
				g.RotateTransform((float)((180 - this.RotationAngle) * -1));
				g.ScaleTransform(this.ScaleFactor, this.ScaleFactor);
				mAB = g.Transform;
				// The box is now positioned relative to the pivot, so X becomes 1. Y keeps its
				// symbol-space value.
				this.m_rcAB.X = 1;
				g.ResetTransform();
				g.TranslateTransform((float)(this.m_pts[1].X - offsetX), (float)(this.m_pts[1].Y + offsetY));
				g.RotateTransform((float)((180 - this.RotationAngle) * -1));
				g.ScaleTransform(this.ScaleFactor, this.ScaleFactor);
				this.m_rcCD.X = 1;
				mCD = g.Transform;
				g.Transform = mAB;
			}
			if (this.DriveCount == 2 || (this.DriveCount == 1 && !this.ShowTextOnRightSide) || (this.DriveCount == 0 && !this.ShowTextOnRightSide))
			{
				using (SolidBrush b = new SolidBrush(tcAB))
				{
					using (Font f = UiBase.SignalFont)
					{
						Rectangle r = this.m_rcAB;
						// Lifts the text box 2 px and grows it 2 px, so its bottom edge stays in
						// place.
						r.Y -= 2;
						r.Height += 2;
						g.DrawString(this.m_strSignalNameAB, f, b, (RectangleF)r, StringFormat.GenericDefault);
					}
				}
			}
			if (this.DriveCount == 2 || (this.DriveCount == 1 && this.ShowTextOnRightSide) || (this.DriveCount == 0 && this.ShowTextOnRightSide))
			{
				// mCD is set only in the rotated case. Otherwise the inherited transform stays in
				// effect.
				if (mCD != null)
					g.Transform = mCD;
				using (SolidBrush b = new SolidBrush(tcCD))
				{
					using (Font f = UiBase.SignalFont)
					{
						Rectangle r = this.m_rcCD;
						r.Y -= 2;
						r.Height += 2;
						g.DrawString(this.m_strSignalNameCD, f, b, (RectangleF)r, StringFormat.GenericDefault);
					}
				}
			}
			// Restores the transform saved before the per-label rotation, so callers see the
			// Graphics as it was.
			if (this.RotationAngle > 90 && this.RotationAngle < 270)
			{
				if (s != null)
				{
					g.Restore(s);
				}
			}
		}

		/// <summary>
		/// Draws the white angled marker as a horizontal 9 px stroke followed by a diagonal.
		/// AbzweigA sits below-right of the reference point; the other type is the point mirror
		/// above-left. For example, Mount_linksobenrechtsunten AbzweigA at (0,0) gives (6,10) to (15,10) to (19.5,19).
		/// For a Mountdirection other than Mount_linksobenrechtsunten or Mount_linksuntenrechtsoben, all points stay at the origin.
		/// </summary>
		void PaintAngleSymbol(EkwType ekwType, PointF referenzpoint, Graphics g)
		{
			PointF base_d = new PointF();
            PointF pt = new PointF();
            PointF m = new PointF();
			if (ekwType == EkwType.AbzweigA)
			{
				if (this.Mountdirection == MountDirection.Mount_linksobenrechtsunten)
				{
					base_d = new PointF(referenzpoint.X + 6, referenzpoint.Y + 10);
					pt = new PointF(base_d.X + 9, base_d.Y);
					m = new PointF(pt.X + 4.5f, pt.Y + 9);
				}
				else if (this.Mountdirection == MountDirection.Mount_linksuntenrechtsoben)
				{
					// Mirror of the other direction: at (0,0) this gives (36,10) to (27,10) to
					// (22.5,19).
					base_d = new PointF(referenzpoint.X + 36, referenzpoint.Y + 10);
					pt = new PointF(base_d.X - 9, base_d.Y);
					m = new PointF(pt.X - 4.5f, pt.Y + 9);
				}
				using (Pen p = new Pen(EstwColor.WhiteColor))
				{
					p.Width = 3f;
					// The first stroke ends with a square cap and the second starts with one, so
					// the corner at pt is filled without overshooting at the free ends.
					p.StartCap = LineCap.Flat;
					p.EndCap = LineCap.Square;
					g.DrawLine(p, base_d, pt);
					p.StartCap = LineCap.Square;
					p.EndCap = LineCap.Flat;
					g.DrawLine(p, pt, m);
				}
			}
			else
			{
				// At (0,0) with Mount_linksobenrechtsunten this gives (-6,-10) to (-15,-10) to
				// (-19.5,-19).
				if (this.Mountdirection == MountDirection.Mount_linksobenrechtsunten)
				{
					base_d = new PointF(referenzpoint.X - 6, referenzpoint.Y - 10);
					pt = new PointF(base_d.X - 9, base_d.Y);
					m = new PointF(pt.X - 4.5f, pt.Y - 9);
				}
				else if (this.Mountdirection == MountDirection.Mount_linksuntenrechtsoben)
				{
					base_d = new PointF(referenzpoint.X - 36, referenzpoint.Y - 10);
					pt = new PointF(base_d.X + 9, base_d.Y);
					m = new PointF(pt.X + 4.5f, pt.Y - 9);
				}
				using (Pen p = new Pen(EstwColor.WhiteColor))
				{
					p.Width = 3f;
					p.StartCap = LineCap.Flat;
					p.EndCap = LineCap.Square;
					g.DrawLine(p, base_d, pt);
					p.StartCap = LineCap.Square;
					p.EndCap = LineCap.Flat;
					g.DrawLine(p, pt, m);
				}
			}
		}

		/// <summary>
		/// Priority is fixed: occupied red, then completed route, then route being set, then idle
		/// yellow. A strand outside the current Illumination is always white. Strang1 lights for
		/// Abzweig1und3oben and Kreuzung1und2waagrecht.
		/// </summary>
		EstwColor GetStrang1Farbe()
		{
			if (this.OccupyStatus
				&& (this.Illumination == KreuzungsweichenAusleuchtung.Abzweig1und3oben
				|| this.Illumination == KreuzungsweichenAusleuchtung.Kreuzung1und2waagrecht))
			{
				return EstwColor.RedColor;
			}
			else if (this.UsedByCompleteRailway
				&& (this.Illumination == KreuzungsweichenAusleuchtung.Abzweig1und3oben
				|| this.Illumination == KreuzungsweichenAusleuchtung.Kreuzung1und2waagrecht))
			{
				return EstwColor.CompleteRailway;
			}
			else if (this.UsedByArrangeRailway
				&& (this.Illumination == KreuzungsweichenAusleuchtung.Abzweig1und3oben
				|| this.Illumination == KreuzungsweichenAusleuchtung.Kreuzung1und2waagrecht))
			{
				return EstwColor.ArrangeRailway;
			}
			else if (this.Illumination == KreuzungsweichenAusleuchtung.Abzweig1und3oben
				|| this.Illumination == KreuzungsweichenAusleuchtung.Kreuzung1und2waagrecht)
			{
				// When AufgefahrenCD_B is set, a lit but idle strand shows white instead of
				// yellow.
				if (this.AufgefahrenCD_B)
				{
					return EstwColor.WhiteColor;
				}
				return EstwColor.YellowColor;
			}
			return EstwColor.WhiteColor;
		}
		/// <summary>
		/// Same priority as GetStrang1Farbe, for Abzweig2und4unten and Kreuzung1und2waagrecht. The
		/// idle check uses AufgefahrenAB_A.
		/// </summary>
		EstwColor GetStrang2Farbe()
		{
			if (this.OccupyStatus
				&& (this.Illumination == KreuzungsweichenAusleuchtung.Abzweig2und4unten
				|| this.Illumination == KreuzungsweichenAusleuchtung.Kreuzung1und2waagrecht))
			{
				return EstwColor.RedColor;
			}
			else if (this.UsedByCompleteRailway
				&& (this.Illumination == KreuzungsweichenAusleuchtung.Abzweig2und4unten
				|| this.Illumination == KreuzungsweichenAusleuchtung.Kreuzung1und2waagrecht))
			{
				return EstwColor.CompleteRailway;
			}
			else if (this.UsedByArrangeRailway
				&& (this.Illumination == KreuzungsweichenAusleuchtung.Abzweig2und4unten
				|| this.Illumination == KreuzungsweichenAusleuchtung.Kreuzung1und2waagrecht))
			{
				return EstwColor.ArrangeRailway;
			}
			else if (this.Illumination == KreuzungsweichenAusleuchtung.Abzweig2und4unten
				|| this.Illumination == KreuzungsweichenAusleuchtung.Kreuzung1und2waagrecht)
			{
				if (this.AufgefahrenAB_A)
				{
					return EstwColor.WhiteColor;
				}
				return EstwColor.YellowColor;
			}
			return EstwColor.WhiteColor;
		}
		/// <summary>
		/// Strang3 lights for Abzweig1und3oben and Kreuzung3und4schraeg, so it shares the Abzweig1und3oben case with
		/// GetStrang1Farbe but uses the AB_A state.
		/// </summary>
		EstwColor GetStrang3Farbe()
		{
			if (this.OccupyStatus
				&& (this.Illumination == KreuzungsweichenAusleuchtung.Abzweig1und3oben
				|| this.Illumination == KreuzungsweichenAusleuchtung.Kreuzung3und4schraeg))
			{
				return EstwColor.RedColor;
			}
			else if (this.UsedByCompleteRailway
				&& (this.Illumination == KreuzungsweichenAusleuchtung.Abzweig1und3oben
				|| this.Illumination == KreuzungsweichenAusleuchtung.Kreuzung3und4schraeg))
			{
				return EstwColor.CompleteRailway;
			}
			else if (this.UsedByArrangeRailway
				&& (this.Illumination == KreuzungsweichenAusleuchtung.Abzweig1und3oben
				|| this.Illumination == KreuzungsweichenAusleuchtung.Kreuzung3und4schraeg))
			{
				return EstwColor.ArrangeRailway;
			}
			else if (this.Illumination == KreuzungsweichenAusleuchtung.Abzweig1und3oben
				|| this.Illumination == KreuzungsweichenAusleuchtung.Kreuzung3und4schraeg)
			{
				if (this.AufgefahrenAB_A)
				{
					return EstwColor.WhiteColor;
				}
				return EstwColor.YellowColor;
			}
    		return EstwColor.WhiteColor;
		}
		/// <summary>
		/// Same priority, for Abzweig2und4unten and Kreuzung3und4schraeg. Like GetStrang1Farbe, the
		/// idle check uses AufgefahrenCD_B.
		/// </summary>
		EstwColor GetStrang4Farbe()
		{
			if (this.OccupyStatus
				&& (this.Illumination == KreuzungsweichenAusleuchtung.Abzweig2und4unten
				|| this.Illumination == KreuzungsweichenAusleuchtung.Kreuzung3und4schraeg))
			{
				return EstwColor.RedColor;
			}
			else if (this.UsedByCompleteRailway
				&& (this.Illumination == KreuzungsweichenAusleuchtung.Abzweig2und4unten
				|| this.Illumination == KreuzungsweichenAusleuchtung.Kreuzung3und4schraeg))
			{
				return EstwColor.CompleteRailway;
			}
			else if (this.UsedByArrangeRailway
				&& (this.Illumination == KreuzungsweichenAusleuchtung.Abzweig2und4unten
				|| this.Illumination == KreuzungsweichenAusleuchtung.Kreuzung3und4schraeg))
			{
				return EstwColor.ArrangeRailway;
			}
			else if (this.Illumination == KreuzungsweichenAusleuchtung.Abzweig2und4unten
				|| this.Illumination == KreuzungsweichenAusleuchtung.Kreuzung3und4schraeg)
			{
				if (this.AufgefahrenCD_B)
				{
					return EstwColor.WhiteColor;
				}
				return EstwColor.YellowColor;
			}
			return EstwColor.WhiteColor;
		}

		/// <summary>
		/// Checks are made in order: solid selection gives black, no GFM support gives white,
		/// occupied gives red, then lock and flank-protection state for the CD_B side. Example: not
		/// occupied, Illumination Kreuzung1und2waagrecht, VerschlussCD_B with UsedByArrangeRailway
		/// gives ArrangeRailway.
		/// </summary>
		EstwColor GetStellungsVerschlussMelder1Farbe()
		{
            if (this.ShowSelectState && this.SelectStateBrush == SelectStateBrushType.Solid)
            {
                return EstwColor.BlackColor;
            }
            else
            {
                // One supported strand out of the four is enough to enable the indicator.
                if (!this.SupportGfmStrang1 && !this.SupportGfmStrang2 && !this.SupportGfmStrang3 && !this.SupportGfmStrang4)
                {
                    return EstwColor.WhiteColor;
                }
                else
                {
                    if (this.OccupyStatus)
                    {
                        return EstwColor.RedColor;
                    }
                    else
                    {
                        // Inside the lit case, flank protection takes priority over the lock, and
                        // a lock counts only while a route uses the group.
                        if (this.Illumination == KreuzungsweichenAusleuchtung.Abzweig1und3oben || this.Illumination == KreuzungsweichenAusleuchtung.Kreuzung1und2waagrecht)
                        {
                            if (this.DeliversFlankprotectionCD_B)
                            {
                                return EstwColor.CompleteRailway;
                            }
                            else if (this.VerschlussCD_B && this.UsedByCompleteRailway)
                            {
                                return EstwColor.CompleteRailway; 
                            }
                            else if (this.VerschlussCD_B && this.UsedByArrangeRailway)
                            {
                                return EstwColor.ArrangeRailway; 
                            }
                            return EstwColor.WhiteColor;
                        }
		                // Outside the lit case, only flank protection colours the indicator. Lock
		                // and route state are ignored here.
		                if (this.DeliversFlankprotectionCD_B)
			            {
				            return EstwColor.CompleteRailway;
			            }
			            return EstwColor.WhiteColor;
                    }
                }
            }
		}

		/// <summary>
		/// Same decision chain as GetStellungsVerschlussMelder1Farbe, but on the AB_A side, lit for
		/// Abzweig2und4unten or Kreuzung1und2waagrecht.
		/// </summary>
		EstwColor GetStellungsVerschlussMelder2Farbe()
		{
            if (this.ShowSelectState && this.SelectStateBrush == SelectStateBrushType.Solid)
            {
                return EstwColor.BlackColor;
            }
            else
            {
                if (!this.SupportGfmStrang1 && !this.SupportGfmStrang2 && !this.SupportGfmStrang3 && !this.SupportGfmStrang4)
                {
                    return EstwColor.WhiteColor;
                }
                else
                {
                    if (this.OccupyStatus)
                    {
                        return EstwColor.RedColor;
                    }
                    else
                    {
                        if (this.Illumination == KreuzungsweichenAusleuchtung.Abzweig2und4unten || this.Illumination == KreuzungsweichenAusleuchtung.Kreuzung1und2waagrecht)
                        {
                            if (this.DeliversFlankprotectionAB_A)
                            {
                                return EstwColor.CompleteRailway;
                            }
                            else if (this.VerschlussAB_A && this.UsedByCompleteRailway)
                            {
                                return EstwColor.CompleteRailway;
                            }
                            else if (this.VerschlussAB_A && this.UsedByArrangeRailway)
                            {
                                return EstwColor.ArrangeRailway;
                            }
                            return EstwColor.WhiteColor;
                        }
                        if (this.DeliversFlankprotectionAB_A)
                        {
                            return EstwColor.CompleteRailway;
                        }
                        return EstwColor.WhiteColor;
                    }
                }
            }
		}

		/// <summary>
		/// Same decision chain on the AB_A side, lit for Abzweig1und3oben or Kreuzung3und4schraeg.
		/// </summary>
		EstwColor GetStellungsVerschlussMelder3Farbe()
		{
            if (this.ShowSelectState && this.SelectStateBrush == SelectStateBrushType.Solid)
            {
                return EstwColor.BlackColor;
            }
            else
            {
                if (!this.SupportGfmStrang1 && !this.SupportGfmStrang2 && !this.SupportGfmStrang3 && !this.SupportGfmStrang4)
                {
                    return EstwColor.WhiteColor;
                }
                else
                {
                    if (this.OccupyStatus)
                    {
                        return EstwColor.RedColor;
                    }
                    else
                    {
                        if (this.Illumination == KreuzungsweichenAusleuchtung.Abzweig1und3oben || this.Illumination == KreuzungsweichenAusleuchtung.Kreuzung3und4schraeg)
                        {
                            if (this.DeliversFlankprotectionAB_A)
                            {
                                return EstwColor.CompleteRailway;
                            }
                            else if (this.VerschlussAB_A && this.UsedByCompleteRailway)
                            {
                                return EstwColor.CompleteRailway;
                            }
                            else if (this.VerschlussAB_A && this.UsedByArrangeRailway)
                            {
                                return EstwColor.ArrangeRailway;
                            }
                            return EstwColor.WhiteColor;
                        }
                        if (this.DeliversFlankprotectionAB_A)
                        {
                            return EstwColor.CompleteRailway;
                        }
                        return EstwColor.WhiteColor;
                    }
                }
            }
		}
		#endregion
    }
}
