/*
 * Draws a crossing-switch group as a 72 by 60 unit figure centred on its rotation fix point,
 * mirrored top to bottom by the mount direction. PaintOutline strokes only the straight or
 * diverging track pairs that the switch illumination selects, or all four groups when asked.
 * GetSelectionPathes and PaintSelectState fill two background polygons, one per half, and pass the
 * selection state on to up to four attached paint objects. GetRectangleTracks turns the local
 * corners into a screen rectangle and caches it in m_rectTrack. Every other bounds property reuses
 * that rectangle. Callers must set the translate, rotate and scale transform before painting,
 * because all drawing coordinates are local around the origin.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using System.ComponentModel;
using System.ComponentModel.Design;
using System.Security.Permissions;

using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace ESTW
{
	[Description("Kreuzungsgruppe")]
	[Category("Appearance")]
	[Designer(typeof(UiBaseDesigner))]  

	[System.ComponentModel.DesignTimeVisible(true)]
	public sealed partial class Kreuzungsgruppe : UiBase
	{
		/// <summary>
		/// Half width in local units of the figure's bounding box. GetRectangleTracks pairs it with
		/// ±30 vertically, so the unrotated box is 72 by 60.
		/// </summary>
		private const int HORIZONTAL_HALF_SIZE = 36;

		private BlinkEventHandler m_BlinkEventHandler;
		private bool m_bSymbolBlinking;
		private bool m_bVerschlussBlinkingAB_A;
		private bool m_bVerschlussBlinkingCD_B;
		private bool m_bChangePositionProtection = false;
		private bool m_bRoadProtection = false;
		private bool m_bShowHitAreas = false;
		/// <summary>
		/// Created once in the constructor and held for the element's lifetime; readonly prevents
		/// replacing it later.
		/// </summary>
		private readonly ContextMenuStrip m_menu;
		private bool m_bOccupyStatus = false;
		private bool m_AufgefahrenAB_A = false;
		private bool m_AufgefahrenCD_B = false;
		// kürzesten Fahrweg suchen
		private bool m_bUsedByCompleteRailway = false;
		//Gleise genormt anordnen
		private bool m_bUsedByArrangeRailway = false;
		private bool m_bVerschlussAB_A = false;
		private bool m_bVerschlussCD_B = false;

		/// <summary>
		/// mit Flankenschuzth Sichern Time -A
		/// </summary>
		private bool m_bDeliversFlankprotectionAB_A = false;
		/// <summary>
		/// mit Flankenschuzth Sichern Time -B
		/// </summary>
		private bool m_bDeliversFlankprotectionCD_B = false;
		/// <summary>
		/// Flankenschutz Time -A
		/// </summary>
		private bool m_bTakesFlankprotectionAB_A = false;
		/// <summary>
		/// Flankenschutz Time -B
		/// </summary>
		private bool m_bTakesFlankprotectionCD_B = false;
		/// <summary>
		/// Umstellauftrag Time -A
		/// </summary>
		private bool m_bChangePositionRequestAB_A = false;
		/// <summary>
		/// Umstellauftrag Time -B
		/// </summary>
		private bool m_bChangePositionRequestCD_B = false;

		private bool m_bShowWeichenlaufkette = false;

		private bool m_bBlinkState = true;

		/// <summary>
		/// Weichenbewegung;
		/// Ausleuchtung
		/// </summary>
		private KreuzungsweichenTyp m_KreuzungsweichenTyp = KreuzungsweichenTyp.DKW;

		// ein, zweifach
		private int m_iDriveCount = 1;
		private KreuzungsweichenAusleuchtung m_Illumination = KreuzungsweichenAusleuchtung.Kreuzung1und2waagrecht;

		/// <summary>
		///  Ausleuchtung "KreuzungsweichenAusleuchtung"; overlay
		/// </summary>
		private KreuzungsweichenAusleuchtung m_OverlaySwitchIllumination = KreuzungsweichenAusleuchtung.Kreuzung1und2waagrecht;

		/// <summary>
		/// "Weichenlage" -A obere Hälfte;
		/// Überwachte Zungenlage
		/// </summary>
		private bool m_bWeichenueberwachungAB_A = true;
		/// <summary>
		/// "Weichenlage" -B untere Hälfte;
		/// Überwachte Zungenlage
		/// </summary>
		private bool m_bWeichenueberwachungCD_B = true;


		private MountDirection m_Mountdirection = MountDirection.Mount_linksobenrechtsunten;
		private EkwType m_ekwType = EkwType.AbzweigA;

		private readonly Point[] m_pts = new Point[2];
		private string m_strSchenkelStellbefehl = "";
		private string m_strSignalNameAB;
		private string m_strSignalNameCD;

		// 1..2, Fw-Strang 1
		// 3..4, Fw-Strang 2
		// Gfm21, 23..24,

		/// <summary>
		/// Unterstützung für Gfm21, Strang 1
		/// </summary>
		private bool m_SupportGfmStrang1 = true;
		/// <summary>
		/// Unterstützung für Gfm21, Strang 2
		/// </summary>
		private bool m_SupportGfmStrang2 = true;
		/// <summary>
		/// Unterstützung für Gfm23
		/// </summary>
		private bool m_SupportGfmStrang3 = true;
		/// <summary>
		/// Unterstützung für Gfm24
		/// </summary>
		private bool m_SupportGfmStrang4 = true;

		/// <summary>
		/// These four paint objects may be null. PaintSelectState copies selection, brush type and
		/// colours only into the ones that are set.
		/// </summary>
		private LayerControl.PaintObject m_PaintObjectKreuzungVorSchenkel1;
		private LayerControl.PaintObject m_PaintObjectKreuzungVorSchenkel2;
		private LayerControl.PaintObject m_PaintObjectKreuzungVorSchenkel3;
		private LayerControl.PaintObject m_PaintObjectKreuzungVorSchenkel4;

		private bool m_bShowTextOnRightSide = false;

		/// <summary>
		/// AB (oben links)
		/// </summary>
		private Rectangle m_rcAB = new Rectangle();

		/// <summary>
		/// CD (unten rechts)
		/// </summary>
		private Rectangle m_rcCD = new Rectangle();

		private string m_Merker;
		
		public Kreuzungsgruppe()
		{
			InitializeComponent();

			// Offsets of -(30+5) = -35 and -(25+3) = -28 with size 72 by 56 give an overlay box
			// from x = -35 to 37 and y = -28 to 28. That roughly covers the outline points, whose
			// x runs from -37 to 37.
			m_overlayOffsetPoint = new Point(-(30+5), -(25+3));
			m_overlaySize = new Size(72, 56);

			// The selection box uses exactly the same geometry as the overlay box.
			m_selectStateOffsetPoint = new Point(-(30+5), -(25+3));
			m_selectStateSize = new Size(72, 56);

			m_overlayColor = EstwColor.CompleteRailway;

			// Symbol and text hit areas are set to zero size here. GetRectangleTracks supplies the
			// element's bounds instead.
			m_symbolHitOffsetPoint = new Point(0, 0);
			m_symbolHitSize = new Size(0, 0);
			m_textHitOffsetPoint = new Point(0, 0);
			m_textHitSize = new Size(0, 0);

			m_menu = new ContextMenuStrip();
		}

		/// <summary>
		/// Repaint invalidation uses the cached track rectangle, so it covers the whole rotated and
		/// scaled figure.
		/// </summary>
		public override Rectangle GetInvalidateRectangle()
		{
			return GetRectangleTracks;
		}

		/// <summary>
		/// Draws only the strands of the current OverlaySwitchIllumination at width 1.0. It relies
		/// on the caller having already set the local transform on e.Graphics.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		private void OnPaintShowOverlay(PaintEventArgs e)
		{
			Graphics g = e.Graphics;

			EstwColor overlay_color = OverlayColor;
			if (ShowOverlay)
			{
				PaintOutline(g,
							 overlay_color,
							 false,
							 1.0f);
			}
		}

		#region draw lines

		/// <summary>
		/// Strokes the track outline in local units, x from -37 to 37 and y from -30 to 30, for the
		/// caller's transform to place. There are four independent groups: two straight pairs and
		/// two diverging pairs. Example for Mount_linksobenrechtsunten: Abzweig1und3oben passes the
		/// first and third tests, so it draws the right straight stubs plus the left heel and tip
		/// lines. bShowBothStrang true passes all four tests.
		/// </summary>
		private void PaintOutline(
			Graphics g,
			EstwColor color,
			bool bShowBothStrang,
			float lineWidth
			)
		{
			// End points sit at x ±37 and inner points at x ±3. Tip and heel points lie on the
			// outer edge at y ±30. Bend points are where the diverging line meets the inner row.
			PointF ptLeftEnd1, ptLeftEnd2, ptLeftInner1, ptLeftInner2;
			PointF ptTipLeft, ptHeelLeft, ptTipLeftEnd, ptHeelLeftBend;
			PointF ptRightEnd1, ptRightEnd2, ptRightInner1, ptRightInner2;
			PointF ptTipRight, ptHeelRight, ptTipRightEnd, ptHeelRightBend;

			// The Mount_linksobenrechtsunten mount keeps the upper tip and heel on the left (y = -30). The other side
			// flips the signs of y so the figure is mirrored top to bottom.
			if (Mountdirection == MountDirection.Mount_linksobenrechtsunten)
			{
				ptLeftEnd1 = new PointF(-37.0f, -7.0f);
				ptLeftEnd2 = new PointF(-37.0f, 7.5f);
				ptLeftInner1 = new PointF(-3.0f, -7.0f);
				ptLeftInner2 = new PointF(-3.0f, 7.5f);
				ptTipLeft = new PointF(-7.0f, -30.0f);
				ptHeelLeft = new PointF(-22.0f, -30.0f);
				ptTipLeftEnd = new PointF(4.0f, -7.0f);
				ptHeelLeftBend = new PointF(-3.5f, 7.5f);
				ptRightEnd1 = new PointF(37.0f, 7.0f);
				ptRightEnd2 = new PointF(37.0f, -7.5f);
				ptRightInner1 = new PointF(3.0f, 7.0f);
				ptRightInner2 = new PointF(3.0f, -7.0f);
				ptTipRight = new PointF(7.0f, 30.0f);
				ptHeelRight = new PointF(22.0f, 30.0f);
				ptTipRightEnd = new PointF(-4.0f, 7.0f);
				ptHeelRightBend = new PointF(3.5f, -7.5f);
			}
			else
			{
				ptLeftEnd1 = new PointF(-37.0f, 7.5f);
				ptLeftEnd2 = new PointF(-37.0f, -7.0f);
				ptLeftInner1 = new PointF(-3.0f, 7.5f);
				ptLeftInner2 = new PointF(-3.0f, -7.0f);
				ptTipLeft = new PointF(-7.0f, 30.0f);
				ptHeelLeft = new PointF(-22.0f, 30.0f);
				ptTipLeftEnd = new PointF(4.0f, 7.5f);
				ptHeelLeftBend = new PointF(-3.5f, -7.0f);
				ptRightEnd1 = new PointF(37.0f, -7.0f);
				ptRightEnd2 = new PointF(37.0f, 7.0f);
				ptRightInner1 = new PointF(3.0f, -7.0f);
				ptRightInner2 = new PointF(3.0f, 7.5f);
				ptTipRight = new PointF(7.0f, -30.0f);
				ptHeelRight = new PointF(22.0f, -30.0f);
				ptTipRightEnd = new PointF(-4.0f, -7.0f);
				ptHeelRightBend = new PointF(3.5f, 7.0f);
			}

			using (Pen pen = new Pen(color))
			{
				pen.Width = lineWidth;

				// Square caps extend each stroke half the pen width past its end points, 0.5 units
				// at width 1.0. Adjoining stubs therefore touch instead of leaving a gap.
				pen.EndCap = LineCap.Square;
				pen.StartCap = LineCap.Square;

				// First group: Kreuzung1und2waagrecht or Abzweig1und3oben. For the Mount_linksobenrechtsunten mount it draws the two
				// straight stubs on the right; for the other side, those on the left.
				if ((OverlaySwitchIllumination == KreuzungsweichenAusleuchtung.Kreuzung1und2waagrecht || OverlaySwitchIllumination == KreuzungsweichenAusleuchtung.Abzweig1und3oben) || bShowBothStrang)
				{
					if (Mountdirection == MountDirection.Mount_linksobenrechtsunten)
					{
						// Each line gets its own GraphicsPath. AddLines into one shared path would
						// join the two lines of a pair with an extra connecting segment.
						using (GraphicsPath path = new GraphicsPath())
						{
							path.AddLines(new PointF[] { ptRightEnd2, ptRightInner2 });
							g.DrawPath(pen, path);
						}

						using (GraphicsPath path = new GraphicsPath())
						{
							path.AddLines(new PointF[] { ptRightEnd1, ptRightInner1 });
							g.DrawPath(pen, path);
						}
					}
					else
					{
						using (GraphicsPath path = new GraphicsPath())
						{
							path.AddLines(new PointF[] { ptLeftEnd2, ptLeftInner2 });
							g.DrawPath(pen, path);
						}

						using (GraphicsPath path = new GraphicsPath())
						{
							path.AddLines(new PointF[] { ptLeftEnd1, ptLeftInner1 });
							g.DrawPath(pen, path);
						}
					}
				}
				// Second group: Abzweig2und4unten or Kreuzung1und2waagrecht, on the opposite half to the first group.
				// Kreuzung1und2waagrecht therefore lights both straight pairs.
				if ((OverlaySwitchIllumination == KreuzungsweichenAusleuchtung.Abzweig2und4unten || OverlaySwitchIllumination == KreuzungsweichenAusleuchtung.Kreuzung1und2waagrecht) || bShowBothStrang)
				{
					if (Mountdirection == MountDirection.Mount_linksobenrechtsunten)
					{
						using (GraphicsPath path = new GraphicsPath())
						{
							path.AddLines(new PointF[] { ptLeftEnd2, ptLeftInner2 });
							g.DrawPath(pen, path);
						}

						using (GraphicsPath path = new GraphicsPath())
						{
							path.AddLines(new PointF[] { ptLeftEnd1, ptLeftInner1 });
							g.DrawPath(pen, path);
						}
					}
					else
					{
						using (GraphicsPath path = new GraphicsPath())
						{
							path.AddLines(new PointF[] { ptRightEnd2, ptRightInner2 });
							g.DrawPath(pen, path);
						}

						using (GraphicsPath path = new GraphicsPath())
						{
							path.AddLines(new PointF[] { ptRightEnd1, ptRightInner1 });
							g.DrawPath(pen, path);
						}
					}
				}
				// Third group: Kreuzung3und4schraeg or Abzweig1und3oben. It draws the diverging heel-to-inner line and
				// the tip line on the left for the Mount_linksobenrechtsunten mount, and on the right otherwise.
				if ((OverlaySwitchIllumination == KreuzungsweichenAusleuchtung.Kreuzung3und4schraeg || OverlaySwitchIllumination == KreuzungsweichenAusleuchtung.Abzweig1und3oben) || bShowBothStrang)
				{
					if (Mountdirection == MountDirection.Mount_linksobenrechtsunten)
					{
						using (GraphicsPath path = new GraphicsPath())
						{
							// Three-point polyline, for example (-22,-30) to (-3.5,7.5) to
							// (-3,7.5). It runs from the heel down across the figure and ends on
							// the inner point of the left straight stub.
							path.AddLines(new PointF[] { ptHeelLeft, ptHeelLeftBend, ptLeftInner2 });
							g.DrawPath(pen, path);
						}

						using (GraphicsPath path = new GraphicsPath())
						{
							path.AddLines(new PointF[] { ptTipLeft, ptTipLeftEnd });
							g.DrawPath(pen, path);
						}
					}
					else
					{
						using (GraphicsPath path = new GraphicsPath())
						{
							path.AddLines(new PointF[] { ptHeelRight, ptHeelRightBend, ptRightInner2 });
							g.DrawPath(pen, path);
						}

						using (GraphicsPath path = new GraphicsPath())
						{
							path.AddLines(new PointF[] { ptTipRight, ptTipRightEnd });
							g.DrawPath(pen, path);
						}
					}
				}
				// Fourth group: Kreuzung3und4schraeg or Abzweig2und4unten, on the half opposite to the third group.
				// Kreuzung3und4schraeg therefore lights both diverging pairs.
				if ((OverlaySwitchIllumination == KreuzungsweichenAusleuchtung.Kreuzung3und4schraeg || OverlaySwitchIllumination == KreuzungsweichenAusleuchtung.Abzweig2und4unten) || bShowBothStrang)
				{
					if (Mountdirection == MountDirection.Mount_linksobenrechtsunten)
					{
						using (GraphicsPath path = new GraphicsPath())
						{
							path.AddLines(new PointF[] { ptHeelRight, ptHeelRightBend, ptRightInner2 });
							g.DrawPath(pen, path);
						}

						using (GraphicsPath path = new GraphicsPath())
						{
							path.AddLines(new PointF[] { ptTipRight, ptTipRightEnd });
							g.DrawPath(pen, path);
						}
					}
					else
					{
						using (GraphicsPath path = new GraphicsPath())
						{
							path.AddLines(new PointF[] { ptHeelLeft, ptHeelLeftBend, ptLeftInner2 });
							g.DrawPath(pen, path);
						}

						using (GraphicsPath path = new GraphicsPath())
						{
							path.AddLines(new PointF[] { ptTipLeft, ptTipLeftEnd });
							g.DrawPath(pen, path);
						}
					}
				}
			}
		}
		#endregion

		#region background-selection

		/// <summary>
		/// Fills the two caller-owned arrays, each of which needs at least eight slots, with closed
		/// polygon outlines. Only indices 0 to 7 are written. For Mount_linksobenrechtsunten, AB_A
		/// traces (-37,-8.5), (-12,-8.5), heel (-23,-30), tip (-6,-30), (5,-8.5) twice, (5,8.5) and
		/// (-37,8.5). CD_B is the matching shape reaching to y = 30.5 on the right. The other mount
		/// swaps the signs of y.
		/// </summary>
		private void GetSelectionPathes(PointF[] ptsAB_A, PointF[] ptsCD_B)
		{
			PointF ptAB_A, ptB_A, ptAC_AC, ptAC2_AC, ptAtip_Atip, ptAheel_Aheel, ptA2, ptA3;
			PointF ptD, ptC_B, ptBtip_Btip, ptBheel_Bheel, ptCheel_Cheel, ptA_B, ptA2_B, ptA3_B;

			if (Mountdirection == MountDirection.Mount_linksobenrechtsunten)
			{
				ptAB_A = new PointF(-37.0f, -8.5f);
				ptB_A = new PointF(-37.0f, 8.5f);
				ptAC_AC = new PointF(5.0f, -8.5f);
				ptAC2_AC = new PointF(5.0f, 8.5f);
				// Weichenspitze
				ptAtip_Atip = new PointF(-6.0f, -30.0f);
				ptAheel_Aheel = new PointF(-23.0f, -30.0f);
				// schenkel -A
				ptA2 = new PointF(-12.0f, -8.5f);
				// diamant;
				ptA3 = new PointF(5.0f, -8.5f);

				// weichenschiene
				ptD = new PointF(36.5f, 8.5f);
				ptC_B = new PointF(36.5f, -8.5f);
				ptA3_B = new PointF(-5.0f, 8.5f);
				ptA2_B = new PointF(-5.0f, -8.5f);
				// Weichenspitze
				ptBtip_Btip = new PointF(6.0f, 30.5f);
				ptBheel_Bheel = new PointF(23.0f, 30.5f);
				// schenkel -B
				ptCheel_Cheel = new PointF(12.0f, 8.5f);
				ptA_B = new PointF(-5.0f, 8.5f);
			}
			else
			{
				ptAB_A = new PointF(-37.0f, 8.5f);
				ptB_A = new PointF(-37.0f, -8.5f);
				ptAC_AC = new PointF(5.0f, 8.5f);
				ptAC2_AC = new PointF(5.0f, -8.5f);
				// Weichenspitze
				ptAtip_Atip = new PointF(-6.0f, 30.5f);
				ptAheel_Aheel = new PointF(-23.0f, 30.5f);
				// schenkel -A
				ptA2 = new PointF(-12.0f, 8.5f);
				// diamant;
				ptA3 = new PointF(5.0f, 8.5f);

				// weichenschiene
				ptD = new PointF(36.5f, -8.5f);
				ptC_B = new PointF(36.5f, 8.5f);
				ptA3_B = new PointF(-5.0f, -8.5f);
				ptA2_B = new PointF(-5.0f, 8.5f);
				// Weichenspitze
				ptBtip_Btip = new PointF(6.0f, -30.0f);
				ptBheel_Bheel = new PointF(23.0f, -30.0f);
				// schenkel -B
				ptCheel_Cheel = new PointF(12.0f, -8.5f);
				ptA_B = new PointF(-5.0f, -8.5f);
			}

			// Write order defines the polygon edges. Reordering these assignments would produce
			// self-crossing shapes instead of the outline.
			ptsAB_A[0] = ptAB_A;
			ptsAB_A[1] = ptA2;
			ptsAB_A[2] = ptAheel_Aheel;
			ptsAB_A[3] = ptAtip_Atip;
			ptsAB_A[4] = ptA3;
			ptsAB_A[5] = ptAC_AC;
			ptsAB_A[6] = ptAC2_AC;
			ptsAB_A[7] = ptB_A;

			ptsCD_B[0] = ptD;
			ptsCD_B[1] = ptCheel_Cheel;
			ptsCD_B[2] = ptBheel_Bheel;
			ptsCD_B[3] = ptBtip_Btip;
			ptsCD_B[4] = ptA_B;
			ptsCD_B[5] = ptA3_B;
			ptsCD_B[6] = ptA2_B;
			ptsCD_B[7] = ptC_B;
		}

		/// <summary>
		/// Fills the two halves whenever the element is selected or MerkerTextObExist is set. A
		/// hatched or solid fill in SelectStateColor means selection. A solid gray fill means only
		/// a note exists. The four paint objects are updated even when nothing is filled, so they
		/// also see a cleared selection.
		/// </summary>
		private void PaintSelectState(PaintEventArgs e,Rectangle re)
		{
			Graphics g = e.Graphics;

			if (ShowSelectState||MerkerTextObExist)
			{
				PointF[] ptsAB_A = new PointF[8];
				PointF[] ptsCD_B = new PointF[8];

				GetSelectionPathes(ptsAB_A, ptsCD_B);

				using (GraphicsPath pathA = new GraphicsPath())
				{
					// AddPolygon closes the figure automatically, so the last point (-37,8.5)
					// connects back to the first.
					pathA.AddPolygon(ptsAB_A);
					// A hatched fill appears only for the Hatch brush type when the element is
					// actually selected.
					if (SelectStateBrush == SelectStateBrushType.Hatch && ShowSelectState)
					{
						using (Brush brush = new HatchBrush(HatchStyle.Percent50, SelectStateColor, BackColor))
						{
							g.FillPath(brush, pathA);
						}
					}
					else
					{
                        if (ShowSelectState)
						{
							using (Brush brush = new SolidBrush(SelectStateColor))
							{
								g.FillPath(brush, pathA);
							}
						}
						else
						{
							// Reached only when MerkerTextObExist is true and the element is not
							// selected. Gray marks the element without showing it as selected.
							using (Brush brush = new SolidBrush(EstwColor.GrayColor))
							{
								g.FillPath(brush, pathA);
							}
						}
					}
				}
				using (GraphicsPath pathB = new GraphicsPath())
				{
					// The second half repeats the same brush rules as the first, so both polygons
					// always get the same fill style.
					pathB.AddPolygon(ptsCD_B);
					if (SelectStateBrush == SelectStateBrushType.Hatch && ShowSelectState)
					{
						using (Brush brush = new HatchBrush(HatchStyle.Percent50, SelectStateColor, BackColor))
						{
							g.FillPath(brush, pathB);
						}
					}
					else
					{
                        if (ShowSelectState)
						{
							using (Brush brush = new SolidBrush(SelectStateColor))
							{
								g.FillPath(brush, pathB);
							}
						}
						else
						{
							using (Brush brush = new SolidBrush(EstwColor.GrayColor))
							{
								g.FillPath(brush, pathB);
							}
						}
					}
				}
			}

			if (m_PaintObjectKreuzungVorSchenkel1 != null)
			{
				m_PaintObjectKreuzungVorSchenkel1.Selection = ShowSelectState;
				m_PaintObjectKreuzungVorSchenkel1.SelectStateBrush = SelectStateBrush;
				m_PaintObjectKreuzungVorSchenkel1.BackColor = BackColor;
				m_PaintObjectKreuzungVorSchenkel1.SelectStateColor = SelectStateColor;
			}

			if (m_PaintObjectKreuzungVorSchenkel2 != null)
			{
				m_PaintObjectKreuzungVorSchenkel2.Selection = ShowSelectState;
				m_PaintObjectKreuzungVorSchenkel2.SelectStateBrush = SelectStateBrush;
				m_PaintObjectKreuzungVorSchenkel2.BackColor = BackColor;
				m_PaintObjectKreuzungVorSchenkel2.SelectStateColor = SelectStateColor;
			}

			if (m_PaintObjectKreuzungVorSchenkel3 != null)
			{
				m_PaintObjectKreuzungVorSchenkel3.Selection = ShowSelectState;
				m_PaintObjectKreuzungVorSchenkel3.SelectStateBrush = SelectStateBrush;
				m_PaintObjectKreuzungVorSchenkel3.BackColor = BackColor;
				m_PaintObjectKreuzungVorSchenkel3.SelectStateColor = SelectStateColor;
			}

			if (m_PaintObjectKreuzungVorSchenkel4 != null)
			{
				m_PaintObjectKreuzungVorSchenkel4.Selection = ShowSelectState;
				m_PaintObjectKreuzungVorSchenkel4.SelectStateBrush = SelectStateBrush;
				m_PaintObjectKreuzungVorSchenkel4.BackColor = BackColor;
				m_PaintObjectKreuzungVorSchenkel4.SelectStateColor = SelectStateColor;
			}
		}

		#endregion

		/// <summary>
		/// Returns the cached m_rectTrack whenever it is non-empty, and this getter never refreshes
		/// a non-empty value. Otherwise it rebuilds the paint transform, maps the four box corners,
		/// and takes the union of the boxes spanned by both diagonals. The union matters because
		/// one diagonal alone misses corners after rotation. If Layercontrol is disposed, an empty
		/// rectangle is stored, so the next call tries again.
		/// </summary>
		public override Rectangle GetRectangleTracks
		{
			get
			{
				if (!m_rectTrack.IsEmpty)
				{
					return m_rectTrack;
				}
				Rectangle rectTrack = new Rectangle(0, 0, 0, 0);
				Rectangle re;

				if (!Layercontrol.IsDisposed)
				{
					using (Graphics g = Layercontrol.CreateGraphics())
					{
						// Same order as painting: translate to the fix point, rotate, then scale.
						// Each call prepends its operation, so a point is scaled first, then
						// rotated, then translated.
						g.ResetTransform();
						g.TranslateTransform(RotationFixPoint.X, RotationFixPoint.Y);
						g.RotateTransform((float)RotationAngle);

						g.ScaleTransform(ScaleFactor, ScaleFactor);

						using (Matrix matrix = g.Transform)
						{
							// The first two points form one diagonal of the box and the last two
							// the other.
							Point[] pts = new Point[] { new Point(-HORIZONTAL_HALF_SIZE, -30), new Point(HORIZONTAL_HALF_SIZE, 30), new Point(-HORIZONTAL_HALF_SIZE, 30), new Point(HORIZONTAL_HALF_SIZE, -30) };

							matrix.TransformPoints(pts);

							// Each pair is normalised into left, top, right and bottom. Example:
							// fix point (0,0), 90° rotation, scale 1 maps (-36,-30) to (30,-36)
							// and (36,30) to (-30,36). X is larger for the first point while Y is
							// not, so the third branch yields LTRB (-30,-36,30,36).
							if (pts[0].X <= pts[1].X && !(pts[0].Y > pts[1].Y))
							{
								rectTrack = Rectangle.FromLTRB(pts[0].X, pts[0].Y, pts[1].X, pts[1].Y);
							}
							else if (pts[0].X <= pts[1].X && pts[0].Y > pts[1].Y)
							{
								rectTrack = Rectangle.FromLTRB(pts[0].X, pts[1].Y, pts[1].X, pts[0].Y);
							}
							else if (pts[0].X > pts[1].X && !(pts[0].Y > pts[1].Y))
							{
								rectTrack = Rectangle.FromLTRB(pts[1].X, pts[0].Y, pts[0].X, pts[1].Y);
							}
							else
							{
								rectTrack = Rectangle.FromLTRB(pts[1].X, pts[1].Y, pts[0].X, pts[0].Y);
							}

							if (pts[2].X <= pts[3].X && !(pts[2].Y > pts[3].Y))
							{
								re = Rectangle.FromLTRB(pts[2].X, pts[2].Y, pts[3].X, pts[3].Y);
							}
							else if (pts[2].X <= pts[3].X && pts[2].Y > pts[3].Y)
							{
								re = Rectangle.FromLTRB(pts[2].X, pts[3].Y, pts[3].X, pts[2].Y);
							}
							else if (pts[2].X > pts[3].X && !(pts[2].Y > pts[3].Y))
							{
								re = Rectangle.FromLTRB(pts[3].X, pts[2].Y, pts[2].X, pts[3].Y);
							}
							else
							{
								re = Rectangle.FromLTRB(pts[3].X, pts[3].Y, pts[2].X, pts[2].Y);
							}

							// The union covers all four mapped corners. Location is added
							// afterwards because the transform has no translation to the element's
							// position.
							rectTrack = Rectangle.Union(rectTrack, re);
							rectTrack.X += Location.X;
							rectTrack.Y += Location.Y;
						}
					}
				}
				m_rectTrack = rectTrack;

				return m_rectTrack;
			}
		}


		/// <summary>
		/// Selection grids, connection blocks, texts and overlay borders all reuse the same cached
		/// track rectangle. Changing the figure's extent therefore only needs GetRectangleTracks.
		/// </summary>
		public override Rectangle GetRectangleSelectionGrids
		{
			get
			{
				return GetRectangleTracks;
			}
		}


		public override Rectangle GetRectangleObjectSelectionBorderAndConnectionBlocks
		{
			get
			{
				return GetRectangleTracks;
			}
		}



		/// <summary>
		/// Draws the text labels on a Graphics created from this control, not on objGraphics. It
		/// uses the fix point, rotation and scale without adding Location, so the text is placed
		/// relative to the control itself.
		/// </summary>
		private void PaintDoubleBufferBmp(Image bmpParentBackground, Rectangle clipRectangle, Graphics objGraphics, bool extensionCtrlIntersection, string paintObjName, Point location)
		{
			// Text-Labelbezeichnungen
			using (Graphics g = CreateGraphics())
			{
				g.ResetTransform();
				g.TranslateTransform(RotationFixPoint.X, RotationFixPoint.Y);

				g.RotateTransform((float)RotationAngle);
				g.ScaleTransform(ScaleFactor, ScaleFactor);

				PaintText(g);
			}
		}

		/// <summary>
		/// Unlike OnPaintShowOverlay, this sets its own transform and adds Location to the fix
		/// point, so the local outline lands at the element's position on the shared drawing
		/// surface.
		/// </summary>
		public override void OnPaint_OverlayBorders(object sender, PaintEventArgs eventArgs)
		{
			Graphics g = eventArgs.Graphics;

			g.ResetTransform();
			g.TranslateTransform(RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y);
			g.RotateTransform((float)RotationAngle);
			g.ScaleTransform(ScaleFactor, ScaleFactor);

			EstwColor overlay_color = OverlayColor;

			if (ShowWeichenlaufkette)
			{
				// eventArgs.Graphics is the same object as g, so the transform set above applies.
				// Passing true draws all four groups in yellow. The overlay below is drawn
				// afterwards and covers the yellow where their lines coincide.
				PaintOutline(eventArgs.Graphics, EstwColor.YellowColor,
							 true,
							 1.0f);
			}

			if (ShowOverlay)
			{
				PaintOutline(g, overlay_color,
							 false,
							 1.0f);
			}
		}

		public override Rectangle GetRectangleTexts
		{
			get { return GetRectangleTracks; }
		}

		public override Rectangle GetRectangleOverlayBorders
		{
			get { return GetRectangleTracks; }
		}
	}
}
