/*
 * Draws and operates a single-track level-crossing symbol on the layer control. The OnPaint_*
 * callbacks each rebuild the same translate, rotate and scale transform from RotationFixPoint plus
 * Location, RotationAngle and ScaleFactor, then draw the crossing, the name and km texts, the
 * selection box and the outlines. The property setters (BueState, SchrankenTyp, BueType,
 * BueUeberwachung and others) keep crossing type, barrier type and blink flags consistent and
 * request repaints. Setting DataProvider builds two layer paint objects for the tracks leaving
 * ConnectionPoint1 and ConnectionPoint2, and later setters and OnPaint_NoOberleitungGrey push
 * colour, width and selection into them. Mouse clicks are mapped back into symbol units and either
 * append a command to the StateProvider input line or open a context menu whose items write such
 * commands.
 */
using ESTW;
using ESTW.ClientServerInterfaces;
using ESTW.ClientServerInterfaces.ESTWStellwerk;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace ESTW
{
	[ComponentModel.DesignTimeVisible(true)]
	[ComponentModel.Description("Bahnuebergang 1 gleisig Berü")]
	[ComponentModel.Category("Appearance")]
	[ComponentModel.Designer(typeof(UiBaseDesigner))]
	public sealed partial class Bahnuebergang1GleisigBerue: UiBase, IBahnuebergang1Gleisig
	{
		#region Constructor
		// ----------------------------------------------------------------------
		public Bahnuebergang1GleisigBerue() : base()
		{
			// InitializeComponent only hooks MouseDown. The base fields set after it match the
			// constants that the overriding properties below return: an overlay and selection
			// frame at (-50,-45) of 100×85, no symbol hit area, and a 29×51 track hit box from
			// (-14,-24). The text hit area is left empty, so OnPaint_Texts fills it from the name
			// box on the first paint.
			InitializeComponent();
			m_overlayOffsetPoint = new Point(-50, -45);
			m_overlaySize = new Size(100, 85);
			m_selectStateOffsetPoint = new Point(-50, -45);
			m_selectStateSize = new Size(100, 85);
			m_overlayColor = EstwColor.CompleteRailway;
			m_symbolHitOffsetPoint = new Point(0, 0);
			m_symbolHitSize = new Size(0, 0);
			m_textHitOffsetPoint = new Point(0, 0);
			m_textHitSize = new Size(0, 0);
            m_arrangeRailwayHitOffsetPoint = new Point(-14, -24);
            m_arrangeRailwayHitSize = new Size(29, 51);
			// One ContextMenuStrip serves both menus. ShowContextMenueGleis and
			// ShowContextMenueBue clear and refill it on every right click.
			m_menu = new ContextMenuStrip();
		}
		#endregion

		// ----------------------------------------------------------------------
		#region Property MerkerGleis1
		// ----------------------------------------------------------------------
		[ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ComponentModel.DefaultValue("")]
		[ComponentModel.Category("ESTWDesigner")]
		[ComponentModel.Description("Merker Text z.B. OL=Oberleitung fehlt (default = Leertext)")]
		[ComponentModel.DisplayName("Merker")]
		[ESTWBrowsable(true)]
		[ComponentModel.Browsable(true)]
		public string MerkerGleis1
		{
			get
			{
				return this.m_MerkerGleis1;
			}
			set
			{
				// Nothing happens for an unchanged text. Otherwise the arrange hit fields are
				// zeroed. Bahnuebergang1Gleisig_MouseDown reads these fields directly, so while
				// they stay zero a track click there is matched only by the marker band.
				if (m_MerkerGleis1 != value)
				{
					this.m_arrangeRailwayHitSize = new Size(0, 0);
					this.m_arrangeRailwayHitOffsetPoint = new Point(0, 0);
					m_MerkerGleis1 = value;
					// The OB result is pushed into both track paint objects at once as their
					// OberleitungOff state, so the connected tracks redraw with it. Either object
					// is null until DataProvider has created it from provider points.
					if (m_PaintObjectLinks != null)
					{
						m_PaintObjectLinks.OberleitungOff = this.MerkerTextObGleis1Exist;
					}
					if (m_PaintObjectRechts != null)
					{
						m_PaintObjectRechts.OberleitungOff = this.MerkerTextObGleis1Exist;
					}
					// Both this control and the layer control are invalidated, because the grey OB
					// box is painted by OnPaint_SelectionGrids and the connected tracks live in
					// the layer.
					this.Invalidate();
					this.m_layerControl.Invalidate();
				}
			}
		}
		#endregion

		// ----------------------------------------------------------------------
		#region Property MerkerTextObGleis1Exist - Read Only
		// ----------------------------------------------------------------------
		private bool MerkerTextObGleis1Exist
		{
			get
			{
				// This is true exactly when MerkerGleis1 is non-empty and contains "OB", because
				// stripping then always changes the text. For "OB X" the stripped text is "X " and
				// differs, so the result is true. For "KL" both values are "KL", so it is false.
				// Null and "" compare equal to themselves and also give false.
				return (this.MerkerTextGleis1 != this.MerkerGleis1);
			}
		}
		#endregion

		// ----------------------------------------------------------------------
		#region Property MerkerTextGleis1 - Set
		// ----------------------------------------------------------------------
		private string MerkerTextGleis1
		{
			get
			{
				// Each "OB " is removed, then each remaining "OB" (ordinal, case-sensitive). One
				// trailing space is appended when something was removed and text is left. Example:
				// "OB KL" becomes "KL ", and "OB" becomes "". Null or empty input is returned
				// unchanged.
				string ret = this.MerkerGleis1;
				if (!string.IsNullOrEmpty(this.MerkerGleis1))
				{
					ret = this.MerkerGleis1.Replace("OB ", "");
					ret = ret.Replace("OB", "");
					if ((ret != this.MerkerGleis1) && (ret != ""))
					{
						ret += " ";
					}
				}
				return ret;
			}
		}
		#endregion








		// ----------------------------------------------------------------------
		#region Property Arrangement-Offset-/size-Eigenschaftne 
		// ----------------------------------------------------------------------
		[ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ESTWBrowsable(false)]
		[ComponentModel.Browsable(false)]
		public override Point ArrangeRailwayHitOffsetPoint
		{
			get
			{
				// The getter ignores the field and reports (-14,-24). Together with
				// ArrangeRailwayHitSize 29×51 this covers x -14..15 and y -24..27 in symbol units,
				// which is the area OnPaint_Texts hatches light blue when ShowHitAreas is on.
				return new Point(-14, -24);
			}
			set
			{
				// No implementation of this property. Always points to whole object.
			}
		}
		// ----------------------------------------------------------------------
		/// <summary>
		/// ResetArrangeRailwayHitOffsetPoint
		/// </summary>
		public override void ResetArrangeRailwayHitOffsetPoint()
		{
			// The setter discards its value, so this reset leaves the property at its constant.
			this.ArrangeRailwayHitOffsetPoint = new Point(-14, -24);
		}
		// ----------------------------------------------------------------------
		/// <summary>
		/// ShouldSerializeArrangeRailwayHitOffsetPoint
		/// </summary>
		public override bool ShouldSerializeArrangeRailwayHitOffsetPoint()
		{
			// The getter returns exactly (-14,-24), so this comparison is equal and the method
			// yields false. The designer therefore writes no value for the property.
			return (!this.ArrangeRailwayHitOffsetPoint.Equals(new Point(-14, -24)));
		}


		// ----------------------------------------------------------------------
		[ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ESTWBrowsable(false)]
		[ComponentModel.Browsable(false)]
		public override Size ArrangeRailwayHitSize
		{
			get
			{
				return new Size(29, 51);
			}
			set
			{
				// No implementation of this property. Always points to whole object.
			}
		}
		/// <summary>
		/// ResetArrangeRailwayHitSize
		/// </summary>
		public override void ResetArrangeRailwayHitSize()
		{
			// As with the offset, the setter discards the value, so the reported size stays 29×51.
			this.ArrangeRailwayHitSize = new Size(29, 51);
		}

		// ----------------------------------------------------------------------
		/// <summary>
		/// ShouldSerializeArrangeRailwayHitSize
		/// </summary>
		public override bool ShouldSerializeArrangeRailwayHitSize()
		{
			// The constant getter makes this comparison equal, so the result is false and nothing
			// is serialized.
			return (!this.ArrangeRailwayHitSize.Equals(new Size(29, 51)));
		}
		#endregion



		#region Rectangle Properties 
		// ----------------------------------------------------------------------
		public override Rectangle GetInvalidateRectangle()
		{
			// Invalidation uses the cached track rectangle. It already includes Location, so a
			// repaint covers the whole 100×85 frame after rotation and scaling.
			return this.GetRectangleTracks;
		}

		/// <summary>
		/// Every layer region (selection grid, grey area, selection border, overlay borders and
		/// texts) reuses GetRectangleTracks, so they all repaint the same bounding box.
		/// </summary>
		public override Rectangle GetRectangleSelectionGrids
		{
			get
			{
				return this.GetRectangleTracks;
			}
		}

		public override Rectangle GetRectangleNoOberleitungGrey
		{
			get
			{
				return this.GetRectangleTracks;
			}
		}

		public override Rectangle GetRectangleObjectSelectionBorderAndConnectionBlocks
		{
			get
			{
				return this.GetRectangleTracks;
			}
		}

		public override Rectangle GetRectangleOverlayBorders
		{
			get
			{
				return this.GetRectangleTracks;
			}
		}

		public override Rectangle GetRectangleTexts
		{
			get
			{
				return this.GetRectangleTracks;
			}
		}

		// ----------------------------------------------------------------------
		/// <summary>
		/// GetRectangleTracks
		/// </summary>
		public override Rectangle GetRectangleTracks
		{
			get
			{
				// The rectangle is computed once and cached in m_rectTrack while it is non-empty.
				// When the layer control is disposed, an empty rectangle is stored instead, so the
				// next call computes it again.
				if (m_rectTrack.IsEmpty)
				{
					Rectangle newRect = new Rectangle(0, 0, 0, 0);
					if (!this.Layercontrol.IsDisposed)
					{
						// A Graphics from the layer is used only to build the painting matrix
						// without Location: translate by RotationFixPoint, rotate, then scale.
						// Location is added to the result at the end.
						using (Graphics graphics = Layercontrol.CreateGraphics())
						{
							graphics.ResetTransform();
							graphics.TranslateTransform(RotationFixPoint.X, RotationFixPoint.Y);
							graphics.RotateTransform(RotationAngle);
							graphics.ScaleTransform(ScaleFactor, ScaleFactor);
							Matrix transformMatrix = graphics.Transform;
							// The corners of the frame x -50..50, y -45..40 are transformed as two
							// diagonals. After rotation either end of a diagonal may become the
							// left or the top one, so each pair is sorted separately.
							System.Drawing.Point[] pntArray =
							{
								new System.Drawing.Point(-50, -45), // Link-Oben
								new System.Drawing.Point( 50, 40), // Rechts-Unten
								new System.Drawing.Point(-50, 40), // Link-Unten
								new System.Drawing.Point( 50, -45) // Rechts-Oben
							};
							transformMatrix.TransformPoints(pntArray);
							// The four branches order the first diagonal into left, top, right and
							// bottom. Example with angle 90, scale 1 and fix point (0,0):
							// (-50,-45) maps to (45,-50) and (50,40) maps to (-40,50). Then X0 >
							// X1 and Y0 <= Y1, so the third branch gives left -40, top -50, right
							// 45, bottom 50.
							if (pntArray[0].X <= pntArray[1].X
								&& pntArray[0].Y <= pntArray[1].Y)
							{
								newRect = Rectangle.FromLTRB(pntArray[0].X, pntArray[0].Y, pntArray[1].X, pntArray[1].Y);
							}
							else if (pntArray[0].X <= pntArray[1].X
								&& pntArray[0].Y > pntArray[1].Y)
							{
								newRect = Rectangle.FromLTRB(pntArray[0].X, pntArray[1].Y, pntArray[1].X, pntArray[0].Y);
							}
							else if (pntArray[0].X > pntArray[1].X
								&& pntArray[0].Y <= pntArray[1].Y)
							{
								newRect = Rectangle.FromLTRB(pntArray[1].X, pntArray[0].Y, pntArray[0].X, pntArray[1].Y);
							}
							else
							{
								newRect = Rectangle.FromLTRB(pntArray[1].X, pntArray[1].Y, pntArray[0].X, pntArray[0].Y);
							}
							Rectangle rectL2;
							// The second diagonal is sorted the same way. Its box, joined with the
							// first, encloses all four corners, which one diagonal alone does not
							// at angles such as 45.
							if (pntArray[2].X <= pntArray[3].X
								&& pntArray[2].Y <= pntArray[3].Y)
							{
								rectL2 = Rectangle.FromLTRB(pntArray[2].X, pntArray[2].Y, pntArray[3].X, pntArray[3].Y);
							}
							else if (pntArray[2].X <= pntArray[3].X
								&& pntArray[2].Y > pntArray[3].Y)
							{
								rectL2 = Rectangle.FromLTRB(pntArray[2].X, pntArray[3].Y, pntArray[3].X, pntArray[2].Y);
							}
							else if (pntArray[2].X > pntArray[3].X
								&& pntArray[2].Y <= pntArray[3].Y)
							{
								rectL2 = Rectangle.FromLTRB(pntArray[3].X, pntArray[2].Y, pntArray[2].X, pntArray[3].Y);
							}
							else
							{
								rectL2 = Rectangle.FromLTRB(pntArray[3].X, pntArray[3].Y, pntArray[2].X, pntArray[2].Y);
							}
							// The union is the bounding box of the rotated, scaled frame. Adding
							// Location puts it in the same coordinates as the paint callbacks,
							// which translate by RotationFixPoint plus Location.
							newRect = Rectangle.Union(newRect, rectL2);
							newRect.X = newRect.X + Location.X;
							newRect.Y = newRect.Y + Location.Y;
						}
					}
					m_rectTrack = newRect;
				}
				return m_rectTrack;
			}
		}
		// ----------------------------------------------------------------------
		#endregion



		#region OnPaint-Methoden
		// ----------------------------------------------------------------------
		/// <summary> OnPaint Methode für Individual Overlays </summary>
		[ComponentModel.EditorBrowsable(ComponentModel.EditorBrowsableState.Advanced)]
		private void OnPaintShowOverlay(PaintEventArgs e)
		{
			// This method sets no transform of its own and relies on the caller's. The outline is
			// drawn only while ShowOverlay is set.
			Graphics grfx = e.Graphics;

			EstwColor colData = OverlayColor;			// Rechteck Farbe
			if (ShowOverlay == true)
			{
				PaintOutline(grfx, colData, 1);
			}
		}

		// ----------------------------------------------------------------------
		private void PaintOutline(Graphics g, EstwColor color, float lineWidth)
		{
			// Two horizontal lines bracket the track axis at y -7 and y 7.5, from x -16 to 15 in
			// symbol units. Square caps extend each end by half the pen width.
			PointF pntL1 = new PointF(-16.0f, -7.0f);
			PointF pntL2 = new PointF(-16.0f, 7.5f);
			PointF pntR1 = new PointF(15.0f, -7.0f);
			PointF pntR2 = new PointF(15.0f, 7.5f);
			using (Pen penOutlineRais = new Pen(color))
			{
				penOutlineRais.Width = lineWidth;
				penOutlineRais.EndCap = LineCap.Square;
				penOutlineRais.StartCap = LineCap.Square;
				using (GraphicsPath linePathL2 = new GraphicsPath())
				{
					linePathL2.AddLines(new PointF[] { pntL2, pntR2 });
					g.DrawPath(penOutlineRais, linePathL2);
				}
				using (GraphicsPath linePathL1 = new GraphicsPath())
				{
					linePathL1.AddLines(new PointF[] { pntL1, pntR1 });
					g.DrawPath(penOutlineRais, linePathL1);
				}
			}
		}

		// ----------------------------------------------------------------------
		/// <summary>
		/// OnPaint Methode für NoOberleitungGrey
		/// </summary>
		public override void OnPaint_NoOberleitungGrey(object sender, PaintEventArgs eventArgs)
		{
			// Nothing is drawn here. The method computes the track colour and width as
			// OnPaint_Tracks does and copies them, together with selection, overlay, OB and GFM
			// state, into the two connected paint objects. The layer then draws the adjoining
			// track lines to match the crossing.
			EstwColor colCurLine1 = this.GetStrangFarbe();

			using (Pen strangS = new Pen(colCurLine1))
			{
				// Width 3 marks a track used by a set route (UsedByCompleteRailway or
				// UsedByArrangeRailway). It does not apply when RoadProtection is set or the
				// crossing lies in a Selbstblock section, where the width is 1.
				if ((this.UsedByCompleteRailway || this.UsedByArrangeRailway) && this.RoadProtection == false && IsSelbstblock == false)
				{
					strangS.Width = 3; // Gleis2/5                    
				}
				else
				{
					strangS.Width = 1;
				}

				if (m_PaintObjectLinks != null)
				{
					// A solid selection paints the connected tracks black, but not while a route
					// uses them, so a route colour stays visible during selection.
					if (ShowSelectState == true && SelectStateBrush == SelectStateBrushType.Solid && UsedByCompleteRailway == false && UsedByArrangeRailway == false)
					{
						m_PaintObjectLinks.StrangFarbe = EstwColor.BlackColor;
					}
					else
					{
						m_PaintObjectLinks.StrangFarbe = colCurLine1;
					}
					m_PaintObjectLinks.PenWidth = strangS.Width;
					m_PaintObjectLinks.RoadProtection = this.RoadProtection;
					m_PaintObjectLinks.SelectStateBrush = this.SelectStateBrush;
					m_PaintObjectLinks.ShowOverlay = this.ShowOverlay;
					m_PaintObjectLinks.OverlayColor = this.OverlayColor;
					m_PaintObjectLinks.ShowWeichenlaufkette = this.ShowWeichenlaufkette;
					m_PaintObjectLinks.OberleitungOff = this.MerkerTextObGleis1Exist;
					m_PaintObjectLinks.SupportGfm = this.SupportGfm;
					m_PaintObjectLinks.Selection = ShowSelectState;

					// While a provider is set, the paint objects are told on every paint not to
					// show their own GFM symbol.
					if (this.DataProvider != null)
					{
						m_PaintObjectLinks.ShowGfmSymbol = false;
					}
				}
				if (m_PaintObjectRechts != null)
				{
					if (ShowSelectState == true && SelectStateBrush == SelectStateBrushType.Solid && UsedByCompleteRailway == false && UsedByArrangeRailway == false)
					{
						m_PaintObjectRechts.StrangFarbe = EstwColor.BlackColor;
					}
					else
					{
						m_PaintObjectRechts.StrangFarbe = colCurLine1;
					}
					m_PaintObjectRechts.PenWidth = strangS.Width;
					m_PaintObjectRechts.RoadProtection = this.RoadProtection;
					m_PaintObjectRechts.SelectStateBrush = this.SelectStateBrush;
					m_PaintObjectRechts.ShowOverlay = this.ShowOverlay;
					m_PaintObjectRechts.OverlayColor = this.OverlayColor;
					m_PaintObjectRechts.ShowWeichenlaufkette = this.ShowWeichenlaufkette;
					m_PaintObjectRechts.OberleitungOff = this.MerkerTextObGleis1Exist;
					m_PaintObjectRechts.SupportGfm = this.SupportGfm;
					m_PaintObjectRechts.Selection = ShowSelectState;
					if (this.DataProvider != null)
					{
						m_PaintObjectRechts.ShowGfmSymbol = false;
					}
				}
			}
		}

		// ----------------------------------------------------------------------
		/// <summary>
		/// OnPaint Methode für Tracks
		/// </summary>
		public override void OnPaint_Tracks(object sender, PaintEventArgs eventArgs)
		{
			// The Graphics may carry another element's transform, so it is reset and rebuilt. The
			// origin goes to RotationFixPoint plus Location, then the rotation in degrees and a
			// uniform scale are applied. Every point below is in symbol units around that origin.
			Graphics grfx = eventArgs.Graphics;
			grfx.SmoothingMode = SmoothingMode.AntiAlias;
			// --------------------------------------------------
			grfx.ResetTransform();
			grfx.TranslateTransform(this.RotationFixPoint.X + Location.X, this.RotationFixPoint.Y + Location.Y);
			grfx.RotateTransform(this.RotationAngle);
			grfx.ScaleTransform(this.ScaleFactor, this.ScaleFactor);
			// --------------------------------------------------
			PointF pntL1P1 = new PointF(-9.0f, 0.0f);
			PointF pntL1P2 = new PointF(-6.0f, 0.0f);
			PointF pntL1P3 = new PointF(-15.0f, 0.0f);
			PointF pntL2P1 = new PointF(9.0f, 0.0f);
			PointF pntL2P2 = new PointF(7.0f, 0.0f);
			PointF pntL2P3 = new PointF(14.0f, 0.0f);
			PointF pntL3 = new PointF(-4.0f, 0.0f);
			PointF pntL4 = new PointF(5.0f, 0.0f);
			PointF pntTopLow = new PointF(0.0f, -24.0f);
			PointF pntTopHigh = new PointF(0.0f, 24.0f);
			PointF pntTop1 = new PointF(0.0f, -17.0f);
			PointF pntTop2 = new PointF(0.0f, -6.0f);
			PointF pntDown1 = new PointF(0.0f, 17.0f);
			PointF pntDown2 = new PointF(0.0f, 6.0f);
			PointF pntFrame1 = new PointF(-9.0f, -24.0f);
			PointF pntFrame2 = new PointF(-9.0f, -6.0f);
			PointF pntFrame3 = new PointF(-9.0f, 24.0f);
			PointF pntFrame4 = new PointF(-9.0f, 6.0f);
			PointF pntFrame9 = new PointF(9.0f, -24.0f);
			PointF pntFrame10 = new PointF(9.0f, -6.0f);
			PointF pntFrame11 = new PointF(9.0f, 24.0f);
			PointF pntFrame12 = new PointF(9.0f, 6.0f);
			// --------------------------------------------------
			EstwColor colStmld = this.GetStellungsmelderFarbe();
			EstwColor colFmld = this.GetBueFreimelderFarbe();
			EstwColor colCurLine1 = this.GetStrangFarbe();
			EstwColor colCurFrame1 = this.GetRahmenFarbe();
			EstwColor colYellow = EstwColor.YellowColor;
			// --------------------------------------------------

			using (Pen penFrame1 = new Pen(colCurFrame1))
			{
				penFrame1.Width = 1;
				using (Pen penFrame2 = new Pen(colYellow))
				{
					penFrame2.Width = 1;
					using (Pen strangS = new Pen(colCurLine1))
					{
						if ((this.UsedByCompleteRailway || this.UsedByArrangeRailway) && this.RoadProtection == false && IsSelbstblock == false)
						{
							strangS.Width = 3;
						}
						else
						{
							strangS.Width = 1;
						}
						using (Pen penFmld = new Pen(colFmld))
						{
							// The detector pen ignores RoadProtection, unlike the track pens, so
							// on a blocked route it stays 3 wide.
							if ((this.UsedByCompleteRailway || this.UsedByArrangeRailway) && IsSelbstblock == false)
							{
								penFmld.Width = 3;
							}
							else
							{
								penFmld.Width = 1;
							}
							using (Pen strangM = new Pen(colStmld))
							{
								if ((this.UsedByCompleteRailway || this.UsedByArrangeRailway) && this.RoadProtection == false && IsSelbstblock == false)
								{
									strangM.Width = 3;
								}
								else
								{
									strangM.Width = 1;
								}
								// bAmPunkt records that the closing dash was drawn. In that case
								// the crossing line below is skipped, unless a solid selection, an
								// HP Ausschaltstörung or an activation reason overrides it.
								bool bAmPunkt = false;
								// --------------------------------------------------
								// Schliesse den Punkt nach Minus, den Strich.
								if (this.BueType == BueType.HP
									&& (this.UsedByCompleteRailway || this.UsedByArrangeRailway || this.IsSelbstblock)
									&& ((this.BueState == BueState.EinfahrtSchrankenGeschlossen && this.SchrankenTyp != SchrankenType.Halbschranken)
									|| ((this.BueState == BueState.AusfahrtSchrankenGeschlossen || this.BueState == BueState.Blinklicht) && this.SchrankenTyp == SchrankenType.Vollschranken)))
								{
									// The dash is drawn for an HP crossing in a route or a
									// Selbstblock when barriers and state match. That means
									// Einfahrt closed with any barrier type except Halbschranken,
									// or Ausfahrt closed or Blinklicht with Vollschranken.
									// Example: HP, route set, Vollschranken and
									// EinfahrtSchrankenGeschlossen draws the dash.
									grfx.DrawLine(penFmld, pntL3, pntL4);
									bAmPunkt = true;
								}
								// --------------------------------------------------
								if ((this.ShowSelectState == true && this.SelectStateBrush == SelectStateBrushType.Solid)
									|| this.BueType == BueType.UES || this.BueType == BueType.FUE
									|| (this.BueType == BueType.HP && Ausschaltstörung == true)
									|| (this.BueType == BueType.HP
									&& (this.UsedByCompleteRailway || this.UsedByArrangeRailway || this.IsSelbstblock)
									&& ((this.BueState == BueState.GefahrRaumFrei && this.SchrankenTyp == SchrankenType.Vollschranken)
									|| (this.BueState == BueState.EinfahrtSchrankenGeschlossen && this.SchrankenTyp == SchrankenType.Halbschranken)
									|| ((this.BueState == BueState.AusfahrtSchrankenGeschlossen || this.BueState == BueState.Blinklicht) && this.SchrankenTyp == SchrankenType.Keine))))
								{
									// Schliese die UEmgehungsstrasse am Punkt nach minus, den Strich.
									if (!(bAmPunkt && (this.ShowSelectState == false || this.SelectStateBrush != SelectStateBrushType.Solid))
										|| (this.BueType == BueType.HP && Ausschaltstörung == true)
										|| BueEinschaltgrundExtension.IsEinschaltungBue(this.ActualBueEinschaltgrund))
									{
										// The crossing line is considered for a solid selection,
										// for every UES or FUE, for an HP Ausschaltstörung, and
										// for an HP crossing in a route or Selbstblock whose state
										// fits its barriers. The fitting states are GefahrRaumFrei
										// with Voll, Einfahrt closed with Halb, and Ausfahrt
										// closed or Blinklicht with Keine. With RoadProtection and
										// no solid selection, the line is doubled 4 units above
										// and below the axis.
										if (this.RoadProtection == false || (this.ShowSelectState == true && this.SelectStateBrush == SelectStateBrushType.Solid))
										{
											grfx.DrawLine(strangM, pntL1P1, pntL2P1);
										}
										else
										{
											grfx.DrawLine(strangM, new PointF(pntL1P1.X, pntL1P1.Y - 4), new PointF(pntL2P1.X, pntL2P1.Y - 4));
											grfx.DrawLine(strangM, new PointF(pntL1P1.X, pntL1P1.Y + 4), new PointF(pntL2P1.X, pntL2P1.Y + 4));
										}
									}
								}
								// --------------------------------------------------
								// Parameter fur den Abschnittsstrich im Gleis 3/4.
								strangS.EndCap = LineCap.Square;
								// --------------------------------------------------
								Color LinecolorMem;
								// Without GFM the section ticks are drawn white and dashed. The
								// pen's colour is saved and restored afterwards, and the dash
								// style is reset to solid, because the same pen object is reused.
								if (!this.RoadProtection)
								{
									LinecolorMem = strangS.Color;
									if (this.SupportGfm == false)
									{
										strangS.Color = EstwColor.WhiteColor;
										strangS.DashStyle = DashStyle.Dash;
									}
									// Abschnittstrich bis -25/05
									grfx.DrawLine(strangS, pntL1P1, pntL1P3);
									// Abschnittstrich bis 18/05
									grfx.DrawLine(strangS, pntL2P1, pntL2P3);
									// KM-Zahlen Strich, wird kürzer gezeichnet
									if (this.BueType == BueType.UES || this.BueType == BueType.FUE
										|| (this.BueType == BueType.HP
										&& (this.UsedByCompleteRailway || this.UsedByArrangeRailway || this.IsSelbstblock)
										&& (this.BueState == BueState.EinfahrtSchrankenGeschlossen
										|| ((this.BueState == BueState.AusfahrtSchrankenGeschlossen || this.BueState == BueState.Blinklicht || this.BueState == BueState.GefahrRaumFrei || this.Hilfsfreimeldung == true) && this.SchrankenTyp == SchrankenType.Vollschranken)
										|| ((this.BueState == BueState.AusfahrtSchrankenGeschlossen || this.BueState == BueState.Blinklicht || this.BueState == BueState.EinfahrtSchrankenGeschlossen) && this.SchrankenTyp == SchrankenType.Keine))))
									{
										// Inner ticks are drawn for UES and FUE, and for an HP
										// crossing in a route or Selbstblock in one of these
										// cases: Einfahrt closed with any barriers; Vollschranken
										// in Ausfahrt, Blinklicht or GefahrRaumFrei, or with
										// Hilfsfreimeldung; Keine in Ausfahrt, Blinklicht or
										// Einfahrt. Flat caps make them end exactly at -6 and 7.
										strangS.EndCap = LineCap.Flat;
										// Abschnittstrich nach += 7.0
										grfx.DrawLine(strangS, pntL1P1, pntL1P2);
										// Abschnittstrich nach -= 7.0
										grfx.DrawLine(strangS, pntL2P1, pntL2P2);
									}
									strangS.DashStyle = DashStyle.Solid;
									strangS.Color = LinecolorMem;
								}
								else
								{
									// This branch handles a blocked track. It draws the same outer
									// and inner ticks, each doubled 4 units above and below the
									// axis.
									LinecolorMem = strangS.Color;
									if (this.SupportGfm == false)
									{
										strangS.Color = EstwColor.WhiteColor;
										strangS.DashStyle = DashStyle.Dash;
									}
									// Abschnittstrich bis 25/05
									grfx.DrawLine(strangS, new PointF(pntL1P1.X, pntL1P1.Y - 4), new PointF(pntL1P3.X, pntL1P3.Y - 4));
									grfx.DrawLine(strangS, new PointF(pntL1P1.X, pntL1P1.Y + 4), new PointF(pntL1P3.X, pntL1P3.Y + 4));
									// -----------
									// Abschnittstrich bis 18/05
									grfx.DrawLine(strangS, new PointF(pntL2P1.X, pntL2P1.Y - 4), new PointF(pntL2P3.X, pntL2P3.Y - 4));
									grfx.DrawLine(strangS, new PointF(pntL2P1.X, pntL2P1.Y + 4), new PointF(pntL2P3.X, pntL2P3.Y + 4));
									// --------------------------
									if (this.BueType == BueType.UES || this.BueType == BueType.FUE
										|| (this.BueType == BueType.HP
										&& (this.UsedByCompleteRailway || this.UsedByArrangeRailway || this.IsSelbstblock)
										&& (this.BueState == BueState.EinfahrtSchrankenGeschlossen
										|| ((this.BueState == BueState.AusfahrtSchrankenGeschlossen || this.BueState == BueState.Blinklicht || this.BueState == BueState.GefahrRaumFrei || this.Hilfsfreimeldung == true) && this.SchrankenTyp == SchrankenType.Vollschranken)
										|| ((this.BueState == BueState.AusfahrtSchrankenGeschlossen || this.BueState == BueState.Blinklicht || this.BueState == BueState.EinfahrtSchrankenGeschlossen) && this.SchrankenTyp == SchrankenType.Keine))))
									{
										strangS.EndCap = LineCap.Flat;
										// Abschnittstrich nach +=7
										grfx.DrawLine(strangS, new PointF(pntL1P1.X, pntL1P1.Y - 4), new PointF(pntL1P2.X, pntL1P2.Y - 4));
										grfx.DrawLine(strangS, new PointF(pntL1P1.X, pntL1P1.Y + 4), new PointF(pntL1P2.X, pntL1P2.Y + 4));
										// -----------
										// Abschnittstrich nach -=7
										grfx.DrawLine(strangS, new PointF(pntL2P1.X, pntL2P1.Y - 4), new PointF(pntL2P2.X, pntL2P2.Y - 4));
										grfx.DrawLine(strangS, new PointF(pntL2P1.X, pntL2P1.Y + 4), new PointF(pntL2P2.X, pntL2P2.Y + 4));
										// --------------------------
									}
									strangS.DashStyle = DashStyle.Solid;
									strangS.Color = LinecolorMem;
								}
								// Wird das Aussenkreuz blinken?
								if ((m_bSymbolBlinking == true && m_bBlinkState == true)
								|| m_bSymbolBlinking == false)
								{
									// Ueberwachungssymbol zeichnen
									if ((this.BueUeberwachung == false
										&& (this.BueType == BueType.UES || this.BueType == BueType.FUE))
										|| (this.BueUeberwachung == true
										&& (this.BueType == BueType.UES || this.BueType == BueType.FUE
										|| (this.BueType == BueType.HP && this.Ausschaltstörung == true)
										|| (this.BueType == BueType.HP
										&& (this.UsedByCompleteRailway || this.UsedByArrangeRailway || this.IsSelbstblock)
										&& this.BueState != BueState.Aus))))
									{
										// While the symbol blinks, the frame appears only in the
										// blink-on phase; otherwise it is always drawn. Split
										// posts with a gap around the track are used for UES or
										// FUE without BueUeberwachung, and with BueUeberwachung
										// for UES or FUE, an HP Ausschaltstörung, or an HP
										// crossing in a route or Selbstblock that is not Aus. All
										// other cases get full posts from -24 to 24.
										grfx.DrawLine(penFrame1, pntFrame2, pntFrame1);
										grfx.DrawLine(penFrame1, pntFrame4, pntFrame3);
										grfx.DrawLine(penFrame1, pntFrame10, pntFrame9);
										grfx.DrawLine(penFrame1, pntFrame12, pntFrame11);
									}
									else
									{
										grfx.DrawLine(penFrame1, pntFrame1, pntFrame3);
										grfx.DrawLine(penFrame1, pntFrame9, pntFrame11);
									}
								}
								// Im Kreuz der Überwachungspunkt
								if (this.BueType == BueType.HP)
								{
									// A monitored HP crossing always gets the inner stubs. An
									// unmonitored one shows them only in blink-on phases, and the
									// BueUeberwachung setter always turns symbol blinking on in
									// that case, so the stubs flash.
									if (BueUeberwachung == true)
									{
										grfx.DrawLine(penFrame1, pntTop2, pntTop1);
										grfx.DrawLine(penFrame1, pntDown2, pntDown1);
									}
									else
									{
										if (m_bSymbolBlinking == true && m_bBlinkState == true)
										{
											grfx.DrawLine(penFrame1, pntTop2, pntTop1);
											grfx.DrawLine(penFrame1, pntDown2, pntDown1);
										}
									}
								}
								// Wird der rote BÜ Punkt oben angelegt?
								if (this.BueType == BueType.UES || this.BueType == BueType.FUE)
								{
									// For UES or FUE, two small signs are drawn at the post ends.
									// They are yellow when monitored and red without
									// BueUeberwachung, and when unmonitored they appear only in
									// blink-on phases. The pen is recoloured in place and disposed
									// when painting ends.
									if (BueUeberwachung != true)
									{
										// Wenn der BÜ keine Rückmeldung hat, dann wird der Punkt auf jeden Fall rot
										penFrame2.Color = EstwColor.RedColor;
									}
									if ((m_bSymbolBlinking == true && m_bBlinkState == true && BueUeberwachung == false) || BueUeberwachung == true)
									{
										// Each sign has a 7-unit stem running inward from y 24 to
										// 17, a 6-wide bar at the outer end, and a 6-wide box
										// between 7 and 13 units inward. The second sign mirrors
										// the first from y -24.
										grfx.DrawLine(penFrame2,
											new PointF(pntTopHigh.X, pntTopHigh.Y),
											new PointF(pntTopHigh.X, pntTopHigh.Y - 7));
										grfx.DrawLine(penFrame2,
											new PointF(pntTopHigh.X - 3, pntTopHigh.Y),
											new PointF(pntTopHigh.X + 3, pntTopHigh.Y));
										grfx.DrawLine(penFrame2,
											new PointF(pntTopHigh.X - 3, pntTopHigh.Y - 7),
											new PointF(pntTopHigh.X + 3, pntTopHigh.Y - 7));
										grfx.DrawLine(penFrame2,
											new PointF(pntTopHigh.X - 3, pntTopHigh.Y - 13),
											new PointF(pntTopHigh.X + 3, pntTopHigh.Y - 13));
										grfx.DrawLine(penFrame2,
											new PointF(pntTopHigh.X - 3, pntTopHigh.Y - 7),
											new PointF(pntTopHigh.X - 3, pntTopHigh.Y - 13));
										grfx.DrawLine(penFrame2,
											new PointF(pntTopHigh.X + 3, pntTopHigh.Y - 7),
											new PointF(pntTopHigh.X + 3, pntTopHigh.Y - 13));
										//
										grfx.DrawLine(penFrame2,
											new PointF(pntTopLow.X, pntTopLow.Y),
											new PointF(pntTopLow.X, pntTopLow.Y + 7));
										grfx.DrawLine(penFrame2,
											new PointF(pntTopLow.X - 3, pntTopLow.Y),
											new PointF(pntTopLow.X + 3, pntTopLow.Y));
										grfx.DrawLine(penFrame2,
											new PointF(pntTopLow.X - 3, pntTopLow.Y + 7),
											new PointF(pntTopLow.X + 3, pntTopLow.Y + 7));
										grfx.DrawLine(penFrame2,
											new PointF(pntTopLow.X - 3, pntTopLow.Y + 13),
											new PointF(pntTopLow.X + 3, pntTopLow.Y + 13));
										grfx.DrawLine(penFrame2,
											new PointF(pntTopLow.X - 3, pntTopLow.Y + 7),
											new PointF(pntTopLow.X - 3, pntTopLow.Y + 13));
										grfx.DrawLine(penFrame2,
											new PointF(pntTopLow.X + 3, pntTopLow.Y + 7),
											new PointF(pntTopLow.X + 3, pntTopLow.Y + 13));
									}
								}
								// Überprüfung, ob Zeichnen von Typ-Einschaltung an Pfeil
								if (this.ShowBueTypes == true)
								{
									// The arrow and label mark the direction whose type differs
									// from the combined BueType. Example: 1Nach2 HP and 2Nach1 FUE
									// combine to HP; 1Nach2 equals HP, so 2Nach1 is painted on the
									// right as "FÜ". For a UES and FUE pair the combined type is
									// FUE, so the UES direction is the one labelled.
									if (this.BueType == BueType.HP)
									{
										if (this.BueType1Nach2 != BueType.HP)
										{
											this.PaintAdditionalInfos(grfx, this.BueType1Nach2, true);
										}
										else
										{
											this.PaintAdditionalInfos(grfx, this.BueType2Nach1, false);
										}
									}
									else
									{
										if (this.BueType1Nach2 != BueType.FUE)
										{
											this.PaintAdditionalInfos(grfx, this.BueType1Nach2, true);
										}
										else
										{
											this.PaintAdditionalInfos(grfx, this.BueType2Nach1, false);
										}
									}
								}
							}
						}
					}
				}
			}
			// The blink event is subscribed here, during painting, and dropped once neither text
			// nor symbol blinks. The stored handler keeps it to one subscription and makes removal
			// possible. Blinking therefore starts with the paint that follows a setter's
			// Invalidate.
			if (m_bTextBlinking == true || m_bSymbolBlinking == true)
			{
				if (m_BlinkEventHandler == null)
				{
					m_BlinkEventHandler = new BlinkEventHandler(this.Bahnuebergang1Gleisig_EventBlink);
					EventBlink += m_BlinkEventHandler;
				}
			}
			else
			{
				if (m_BlinkEventHandler != null)
				{
					EventBlink -= m_BlinkEventHandler;
					m_BlinkEventHandler = null;
				}
			}

		}

		// ----------------------------------------------------------------------
		/// <summary>
		/// OnPaint Methode für OverlayBorders
		/// </summary>
		public override void OnPaint_OverlayBorders(object sender, PaintEventArgs eventArgs)
		{
			// The same transform as the track painting puts the outline lines on the symbol. The
			// Weichenlaufkette outline is drawn first in yellow, and then the overlay outline on
			// top while ShowOverlay is set.
			Graphics grfx = eventArgs.Graphics;
			grfx.ResetTransform();
			grfx.TranslateTransform(this.RotationFixPoint.X + Location.X, this.RotationFixPoint.Y + Location.Y);
			grfx.RotateTransform(this.RotationAngle);
			grfx.ScaleTransform(this.ScaleFactor, this.ScaleFactor);

			// ----------------------------------------------------------------------
			EstwColor colData = this.OverlayColor;			// Rechteck Farbe
			if (this.ShowWeichenlaufkette)
			{
				this.PaintOutline(grfx, EstwColor.YellowColor, 1);
			}
			if (ShowOverlay == true)
			{
				PaintOutline(grfx, colData, 1);
			}
		}

		// ----------------------------------------------------------------------
		/// <summary>
		/// OnPaint Methode für Texts
		/// </summary>
		public override void OnPaint_Texts(object sender, PaintEventArgs eventArgs)
		{
			// The crossing name is drawn above the symbol, the km text below it and an "A" for
			// Automatiksperre. The text stays readable when the symbol is upside down. This method
			// also fills in the text hit area and draws the hit areas when requested.
			Graphics grfx = eventArgs.Graphics;
			grfx.ResetTransform();
			grfx.TranslateTransform(this.RotationFixPoint.X + Location.X, this.RotationFixPoint.Y + Location.Y);
			grfx.RotateTransform(this.RotationAngle);
			grfx.ScaleTransform(this.ScaleFactor, this.ScaleFactor);
			grfx.SmoothingMode = SmoothingMode.AntiAlias;
			Rectangle textRect;
			// Die Km-Zahl zeichnen
			string strG1 = this.Text;
			string strKmZahl = KmText;


			// The name box grows with the name length and is roughly centred on x 0 at y -46.
			// Example: a two-character name gives Rectangle(-10,-46,23,16). Six or more characters
			// share the 60-wide box.
			switch (strG1.Length)
			{
				case 0: textRect = new Rectangle(-6, -46, 5, 16); break;
				case 1: textRect = new Rectangle(-6, -46, 14, 16); break;
				case 2: textRect = new Rectangle(-10, -46, 23, 16); break;
				case 3: textRect = new Rectangle(-15, -46, 32, 16); break;
				case 4: textRect = new Rectangle(-20, -46, 42, 16); break;
				case 5: textRect = new Rectangle(-25, -46, 51, 16); break;
				default: textRect = new Rectangle(-30, -46, 60, 16); break;
			}

			// ----------------------------------------------------------------------
			SizeF km_Size = grfx.MeasureString(strKmZahl, SignalFontSmall);
			// ----------------------------------------------------------------------
			Matrix transformMatrix = grfx.Transform;
			System.Drawing.Point[] points = { new System.Drawing.Point(textRect.X + textRect.Width, textRect.Y + textRect.Height) };
			transformMatrix.TransformPoints(points);

			// ----------------------------------------------------------------------
			// Wenn die X,Y-Koordinate im Standardpunkt ist, dann die Textkoordinate zuweisen.
			if (this.TextHitOffsetPoint == Point.Empty)
				m_textHitOffsetPoint = new Point(textRect.X, textRect.Y);

			// Wenn die Breite und Hohe nicht besetzt ist, dann die Werte von kmTextRect zuweisen.
			if (this.TextHitSize == Size.Empty)
				m_textHitSize = new Size(textRect.Width, textRect.Height);
			// ----------------------------------------------------------------------
			EstwColor colText = this.GetTextColor();

			//  Wenn BÜ zu und die Schranke schon unten ist, das Rechteck zeichnen.
			if (SchrankenTyp == SchrankenType.Vollschranken
				&& (BueState == BueState.EinfahrtSchrankenGeschlossen || BueState == BueState.AusfahrtSchrankenGeschlossen || BueState == BueState.Blinklicht)
				&& this.Hilfsfreimeldung != true)
			{
				using (SolidBrush sb = new SolidBrush(EstwColor.WhiteColor))
				{
					grfx.FillRectangle(sb, textRect);
				}
			}
			// -----------------------------------------------------
			// Transformiere die Matrix auch für das Fahrtrichtungspfeil
			GraphicsState matrix1 = null;
			// For angles strictly between 90 and 270 the state is saved and a new transform is
			// built. Its origin is the anchor corner shifted by the font size minus 1 along the
			// rotation, and it rotates by angle minus 180 so the text reads upright. Example:
			// angle 180, scale 1, font size 10 gives sin 0 and cos -1, so korrekturX is 0,
			// korrekturY is -9 and the rotation is 0. Angles are not normalised, so -180 is not
			// corrected.
			if ((this.RotationAngle > 90) && (this.RotationAngle < 270))
			{
				matrix1 = grfx.Save();


				grfx.ResetTransform();

				double deltaY = System.Math.Sin(System.Math.PI * RotationAngle / 180.0);
				double deltaX = System.Math.Cos(System.Math.PI * RotationAngle / 180.0);

				int korrekturX = (int)((SignalFont.Size - 1) * deltaY * ScaleFactor);
				int korrekturY = (int)((SignalFont.Size - 1) * deltaX * ScaleFactor);

				grfx.TranslateTransform(points[0].X - korrekturX, points[0].Y + korrekturY);
				grfx.RotateTransform((180 - this.RotationAngle) * (-1));
				grfx.ScaleTransform(ScaleFactor, ScaleFactor);
			}


			// Wird der km-Text blinken?
			if ((m_bTextBlinking == true && m_bBlinkState == true)
				|| m_bTextBlinking == false)
			{
				// While the text blinks, the name is skipped in blink-off phases. It is drawn in a
				// box 2 higher and 10 wider than the hit box, so a two-character name uses
				// (-10,-48,33,18).
				using (SolidBrush textB = new SolidBrush(colText))
				{
					using (Font textFont = SignalFont)
					{
						Rectangle textRectNew = textRect;
						textRectNew.Y -= 2;
						textRectNew.Height += 2;
						textRectNew.Width += 10;
						grfx.DrawString(strG1, textFont, textB, textRectNew, StringFormat.GenericDefault);
					}
				}
			}
			// Draw text behind (if available) km-Text
			using (SolidBrush blackB = new SolidBrush(EstwColor.WhiteColor))
			{
				using (Font font = SignalFontSmall)
				{
					// The km text is drawn white and centred: its left edge sits half its measured
					// width left of x 0, and its top is at y 30, just past the post ends at y 24.
					grfx.DrawString(this.KmText, font, blackB,
						new RectangleF(new PointF(0.0f - (km_Size.Width / 2.0f), 30.0f), km_Size));
				}
			}

			// Überprüfung, ob Zeichnen von der Automatiksperre
			if (this.Automatiksperre == true)
			{
				// The setters shown here keep Automatiksperre false unless BueType is HP. The "A"
				// is placed at (-5,-30), just under the name box.
				SizeF as_Size = grfx.MeasureString("A", SignalFontSmall);
				using (SolidBrush yellowB = new SolidBrush(EstwColor.YellowColor))
				{
					using (Font yellowFont = SignalFontSmall)
					{
						grfx.DrawString("A", yellowFont, yellowB,
							new RectangleF(new PointF(-5.0f, -30.0f), as_Size));
					}
				}
			}
			// Transformation Matrix für den Fahrtrichtungspfeil wiederherstellen
			if ((this.RotationAngle > 90) && (this.RotationAngle < 270))
			{
				// The saved state is restored, so the hit areas below are drawn in the symbol
				// transform again.
				if (matrix1 != null)
				{
					grfx.Restore(matrix1);
				}
			}

			// Draw m_textHitOffsetPoint and m_textHitSize
			if (this.ShowHitAreas == true)
			{
				// Zeichnen die TextCursorPosition
				using (HatchBrush hatchTextCursorPosition = new HatchBrush(HatchStyle.Percent50, Color.Pink))
				{
					// With ShowHitAreas on, the three hit rectangles are hatched in symbol units.
					// The text area is pink, the symbol area is light green and zero-sized here,
					// and the track area is light blue, taken from the overriding
					// ArrangeRailwayHit properties.
					Rectangle rectTextCursorPosition = new Rectangle(this.TextHitOffsetPoint, this.TextHitSize);
					grfx.FillRectangle(hatchTextCursorPosition, rectTextCursorPosition);
				}

				// Zeichnen den SymbolHitOffsetPoint, SymbolHitSize
				using (HatchBrush hatchSymbolHitOffsetPoint = new HatchBrush(HatchStyle.Percent50, Color.LightGreen))
				{
					Rectangle rectSymbolHitOffsetPoint = new Rectangle(this.SymbolHitOffsetPoint, this.SymbolHitSize);
					grfx.FillRectangle(hatchSymbolHitOffsetPoint, rectSymbolHitOffsetPoint);
				}

				// Zeichnen den ArrangeRailwayUsageHitOffsetPoint, ArrangeRailwayUsageHitSize
				using (HatchBrush hatchArrangeRailwayUsageHitOffsetPoint = new HatchBrush(HatchStyle.Percent50, Color.LightBlue))
				{
					Rectangle rectArrangeRailwayUsageHitOffsetPoint = new Rectangle(this.ArrangeRailwayHitOffsetPoint, this.ArrangeRailwayHitSize);
					grfx.FillRectangle(hatchArrangeRailwayUsageHitOffsetPoint, rectArrangeRailwayUsageHitOffsetPoint);
				}
			}
		}

		// ----------------------------------------------------------------------
		/// <summary>
		/// OnPaint Methode für Selection-Grid
		/// </summary>
		public override void OnPaint_SelectionGrids(object sender, PaintEventArgs eventArgs)
		{
            Graphics grfx = eventArgs.Graphics;
			grfx.ResetTransform();
			grfx.TranslateTransform(this.RotationFixPoint.X + Location.X, this.RotationFixPoint.Y + Location.Y);
			grfx.RotateTransform(this.RotationAngle);
			grfx.ScaleTransform(this.ScaleFactor, this.ScaleFactor);
			// The box x -14..15, y -8.5..8.5 around the track is filled when the track is selected
			// or an OB marker exists. A hatch selection gets the hatch with the black track line
			// redrawn over it. A solid selection gets a solid fill. A marker without track
			// selection gets a grey fill.
			if ((ShowGleisSelectState == true) || this.MerkerTextObGleis1Exist == true)
			{
				PointF sg2p1 = new PointF(-14, -8.5f);
				PointF sg2p2 = new PointF(-14, 8.5f);
				PointF sg2p3 = new PointF(15, -8.5f);
				PointF sg2p4 = new PointF(15, 8.5f);
				// -----------------------------
				PointF[] polyPointsF4 = { sg2p1, sg2p3, sg2p4, sg2p2 };
				using (GraphicsPath capPath = new GraphicsPath())
				{
					capPath.AddPolygon(polyPointsF4);
					if (this.SelectStateBrush == SelectStateBrushType.Hatch && ShowGleisSelectState == true)
					{
						using (HatchBrush hb = new HatchBrush(HatchStyle.Percent50, SelectStateColor, BackColor))
						{
							grfx.FillPath(hb, capPath);
						}
						using (Pen p = new Pen(ESTW.ClientServerInterfaces.ESTWStellwerk.EstwColor.BlackColor))
						{
							if ((this.UsedByCompleteRailway || this.UsedByArrangeRailway) && this.RoadProtection == false && IsSelbstblock == false)
							{
								p.Width = 3;
							}
							else
							{
								p.Width = 1;
							}
							if (this.RoadProtection == false)
							{
								// The redrawn line runs from x -14 to 18, slightly past the box
								// edge at 15. With RoadProtection it is doubled at y ±4, as the
								// track is.
								grfx.DrawLine(p, new Point(-14, 0), new Point(18, 0));
							}
							else
							{
								grfx.DrawLine(p, new PointF(-14, -4), new PointF(18, -4));
								grfx.DrawLine(p, new PointF(-14, 4), new PointF(18, 4));
							}
						}

					}
					else
					{
						if (ShowGleisSelectState == true)
						{
							using (SolidBrush sb = new SolidBrush(SelectStateColor))
							{
								grfx.FillPath(sb, capPath);
							}
						}
						else
						{
							using (SolidBrush sb = new SolidBrush(ESTW.ClientServerInterfaces.ESTWStellwerk.EstwColor.GrayColor))
							{
								grfx.FillPath(sb, capPath);
							}
						}
					}
				}
			}
		}

		#endregion

		#region Helfer-Methoden
		private void PaintAdditionalInfos(Graphics g, BueType bueType, bool bPaintLeftSymbol)
		{
			PointF pnt2;
			int iSideSign;
			// Draws a yellow arrow and a label: "FÜ" for FUE and "ÜS" for any other type. On the
			// left side the triangle is (-23,11), (-23,19), (-11,15) with the text at (-49,7). On
			// the right the sign flips, giving (23,-11), (23,-19), (11,-15) with the text at
			// (26,-25).
			if (bPaintLeftSymbol)
			{
				pnt2 = new PointF(-23, 11);
				iSideSign = 1;
			}
			else
			{
				pnt2 = new PointF(23, -11);
				iSideSign = -1;
			}
			using (GraphicsPath p = new GraphicsPath())
			{
				PointF[] arrowPnts = { new PointF(pnt2.X, pnt2.Y), new PointF(pnt2.X, pnt2.Y + (8 * iSideSign)), new PointF(pnt2.X + (12 * iSideSign), pnt2.Y + (4 * iSideSign)) };
				p.AddPolygon(arrowPnts);
				using (SolidBrush b = new SolidBrush(EstwColor.YellowColor))
				{
					// Anti-aliasing is switched on only for the arrow. The mode is then set to
					// None and left that way for whatever the caller draws next on this Graphics.
					g.SmoothingMode = SmoothingMode.AntiAlias;
					g.FillPath(b, p);
					g.SmoothingMode = SmoothingMode.None;
				}
			}

			string Text2;

			if (bueType == BueType.FUE)
			{
				Text2 = "FÜ";
			}
			else
			{
				Text2 = "ÜS";
			}

			// The label is measured with SignalFont to size its layout box, which is anchored at
			// its top-left corner beside the arrow.
			SizeF text2Size = g.MeasureString(Text2, SignalFont);
			using (SolidBrush b = new SolidBrush(EstwColor.YellowColor))
			{
				using (Font f = SignalFont)
				{
					if (bPaintLeftSymbol)
					{
						g.DrawString(Text2, f, b, new RectangleF(new PointF(-49, 7), text2Size));
					}
					else
					{
						g.DrawString(Text2, f, b, new RectangleF(new PointF(26, -25), text2Size));
					}
				}
			}
		}
		// ----------------------------------------------------------------------
		private EstwColor GetRahmenFarbe()
		{
			// The frame is red without BueUeberwachung. It is also red under DauerEinschaltung
			// once the state is Ausfahrt closed, Blinklicht or GefahrRaumFrei, or Hilfsfreimeldung
			// is set. Otherwise it is yellow, so Einfahrt closed under DauerEinschaltung stays
			// yellow.
			if (this.BueUeberwachung == false)
			{
				return ESTW.ClientServerInterfaces.ESTWStellwerk.EstwColor.RedColor;
			}
			if ((this.DauerEinschaltung == true) &&
				 (this.BueState == BueState.AusfahrtSchrankenGeschlossen || this.BueState == BueState.Blinklicht || this.BueState == BueState.GefahrRaumFrei || this.Hilfsfreimeldung == true))
			{
				return ESTW.ClientServerInterfaces.ESTWStellwerk.EstwColor.RedColor;
			}
			return ESTW.ClientServerInterfaces.ESTWStellwerk.EstwColor.YellowColor;
		}
		// ----------------------------------------------------------------------
		private EstwColor GetStrangFarbe()
		{
			// The checks run in order: occupied is red, then a train route and then a shunting
			// route give their route colours. A Selbstblock section ignores routes and is white.
			// Everything else is yellow.
			if (OccupyStatus == true)
			{
				return ESTW.ClientServerInterfaces.ESTWStellwerk.EstwColor.RedColor;
			}
			else if (this.UsedByCompleteRailway == true && this.IsSelbstblock == false)
			{
				return EstwColor.CompleteRailway;
			}
			else if (this.UsedByArrangeRailway == true && this.IsSelbstblock == false)
			{
				return EstwColor.ArrangeRailway;
			}
			else if (IsSelbstblock == false)
			{
				return ESTW.ClientServerInterfaces.ESTWStellwerk.EstwColor.YellowColor;
			}
			else
			{
				return ESTW.ClientServerInterfaces.ESTWStellwerk.EstwColor.WhiteColor;
			}
		}
		// ----------------------------------------------------------------------
		private EstwColor GetBueFreimelderFarbe()
		{
			// A solid selection wins with black, then occupied gives red. Only Hilfsfreimeldung
			// with Vollschranken shows a route colour, white for Selbstblock or yellow. In every
			// other state the detector is white.
			if (ShowSelectState == true && SelectStateBrush == SelectStateBrushType.Solid)
			{
				return ESTW.ClientServerInterfaces.ESTWStellwerk.EstwColor.BlackColor;
			}
			if (OccupyStatus == true)
			{
				return ESTW.ClientServerInterfaces.ESTWStellwerk.EstwColor.RedColor;
			}
			else if (this.Hilfsfreimeldung == true && this.SchrankenTyp == SchrankenType.Vollschranken)
			{
				if (this.UsedByCompleteRailway == true && this.IsSelbstblock == false)
				{
					return ESTW.ClientServerInterfaces.ESTWStellwerk.EstwColor.CompleteRailway;
				}
				else if (this.UsedByArrangeRailway == true && this.IsSelbstblock == false)
				{
					return ESTW.ClientServerInterfaces.ESTWStellwerk.EstwColor.ArrangeRailway;
				}
				else
				{
					if (IsSelbstblock == true)
					{
						return ESTW.ClientServerInterfaces.ESTWStellwerk.EstwColor.WhiteColor;
					}
					else
					{
						return ESTW.ClientServerInterfaces.ESTWStellwerk.EstwColor.YellowColor;
					}
				}
			}
			else
			{
				return ESTW.ClientServerInterfaces.ESTWStellwerk.EstwColor.WhiteColor;
			}
		}
		// ----------------------------------------------------------------------
		private EstwColor GetStellungsmelderFarbe()
		{
			// After black for a solid selection and red for occupied, route colours need a state
			// matching the barrier type or a FUE or UES type, and no Selbstblock. The matching
			// states are GefahrRaumFrei for Voll, Einfahrt closed for Halb, and Ausfahrt or
			// Blinklicht for Keine. Otherwise Selbstblock is white, and other crossings are yellow
			// with SupportGfm and white without it.
			if (ShowSelectState == true && SelectStateBrush == SelectStateBrushType.Solid)
			{
				return ESTW.ClientServerInterfaces.ESTWStellwerk.EstwColor.BlackColor;
			}

			if (OccupyStatus == true)
			{
				return ESTW.ClientServerInterfaces.ESTWStellwerk.EstwColor.RedColor;
			}
			else if (UsedByCompleteRailway == true && ((SchrankenTyp == SchrankenType.Vollschranken && BueState == BueState.GefahrRaumFrei) ||
				(SchrankenTyp == SchrankenType.Halbschranken && BueState == BueState.EinfahrtSchrankenGeschlossen) ||
				(SchrankenTyp == SchrankenType.Keine && (BueState == BueState.AusfahrtSchrankenGeschlossen || BueState == BueState.Blinklicht)) ||
					(BueType == BueType.FUE || BueType == BueType.UES)) && IsSelbstblock == false)
			{
				return EstwColor.CompleteRailway;
			}
			else if (UsedByArrangeRailway == true && ((SchrankenTyp == SchrankenType.Vollschranken && BueState == BueState.GefahrRaumFrei) ||
				(SchrankenTyp == SchrankenType.Halbschranken && BueState == BueState.EinfahrtSchrankenGeschlossen) ||
				(SchrankenTyp == SchrankenType.Keine && (BueState == BueState.AusfahrtSchrankenGeschlossen || BueState == BueState.Blinklicht)) ||
					(BueType == BueType.FUE || BueType == BueType.UES)) && IsSelbstblock == false)
			{
				return EstwColor.ArrangeRailway;
			}
			else
			{
				if (IsSelbstblock == true)
				{
					return ESTW.ClientServerInterfaces.ESTWStellwerk.EstwColor.WhiteColor;
				}
				else
				{
					if (this.SupportGfm == true)
					{
						return ESTW.ClientServerInterfaces.ESTWStellwerk.EstwColor.YellowColor;
					}
					else
					{
						return ESTW.ClientServerInterfaces.ESTWStellwerk.EstwColor.WhiteColor;
					}
				}
			}
		}
		#endregion


		#region Eigenschaften

		#region BahnübergangGleis
		// ----------------------------------------------------------------------
		[ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ComponentModel.DefaultValue(false)]
		[ComponentModel.Category("ESTWDesigner")]
		[ComponentModel.Description("BÜ ist in einem Selbstblock Streckenabschnitt (default = false)")]
		[ComponentModel.DisplayName("Selbstblock")]
		[ESTWBrowsable(true)]
		[ComponentModel.Browsable(true)]
		public bool IsSelbstblock
		{
			get
			{
				return m_bIsSelbstblock;
			}
			set
			{
				// Selbstblock suppresses route colours and thick lines in painting. This control
				// and the layer with the connected tracks are therefore both repainted.
				if (m_bIsSelbstblock != value)
				{
					m_bIsSelbstblock = value;
					this.Invalidate();
					m_layerControl.Invalidate();
				}
			}
		}
		// ----------------------------------------------------------------------
		void Bahnuebergang1Gleisig_EventBlink(object sender, BlinkEventArgs e)
		{
			// Each blink tick stores the phase and repaints this control, where the blinking parts
			// are drawn.
			m_bBlinkState = e.BlinkStateOn;
			this.Invalidate();
		}
		// ----------------------------------------------------------------------
		private EstwColor GetTextColor()
		{
			// The text is red when a monitored UES or FUE crossing is closed or in Blinklicht, or
			// when an HP crossing with Vollschranken is in those states without Hilfsfreimeldung.
			// Otherwise it is yellow.
			if ((this.BueUeberwachung == true &&
				(this.BueType == BueType.UES || this.BueType == BueType.FUE)  &&
				 (this.BueState == BueState.EinfahrtSchrankenGeschlossen || this.BueState == BueState.AusfahrtSchrankenGeschlossen || this.BueState == BueState.Blinklicht))
				||
				 (this.BueType == BueType.HP && this.SchrankenTyp == SchrankenType.Vollschranken &&
				 (this.BueState == BueState.EinfahrtSchrankenGeschlossen || this.BueState == BueState.AusfahrtSchrankenGeschlossen || this.BueState == BueState.Blinklicht) && this.Hilfsfreimeldung != true)
			)
			{
				return EstwColor.RedColor;
			}
			else
			{
				return EstwColor.YellowColor;
			}
		}
		// ----------------------------------------------------------------------
		[ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ComponentModel.DefaultValue(false)]
		[ComponentModel.Category("ESTWDesigner")]
		[ComponentModel.Description("Weichenlaufkette Ausleuchtung anzeigen (default = false)")]
		[ComponentModel.DisplayName("Weichenlaufkette ein/aus")]
		[ESTWBrowsable(true)]
		[ComponentModel.Browsable(true)]
		// ----------------------------------------------------------------------
		public bool ShowWeichenlaufkette
		{
			get
			{
				return false;
			}
			set
			{
			}
		}
		// ----------------------------------------------------------------------
		[ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ComponentModel.DefaultValue("km 000")]
		[ComponentModel.Category("ESTWDesigner")]
		[ComponentModel.Description("km (default = km 000)")]
		[ComponentModel.DisplayName("Km Text")]
		[ESTWBrowsable(true)]
		[ComponentModel.Browsable(true)]
		// ----------------------------------------------------------------------
		public string KmText
		{
			get { return this.m_kmText; }
			set
			{
				// Unlike most setters here, this runs even for an unchanged value and zeroes the
				// arrange hit fields each time. DataProvider assigns it on every provider change.
				this.m_arrangeRailwayHitSize = new Size(0, 0);
				this.m_arrangeRailwayHitOffsetPoint = new Point(0, 0);
				this.m_kmText = value;
				base.Invalidate();
			}
		}
		// ----------------------------------------------------------------------
		#region Property Autmtiksperre
		// ----------------------------------------------------------------------
		[ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ComponentModel.DefaultValue(false)]
		[ComponentModel.Category("ESTWDesigner")]
		[ComponentModel.Description("Automatiksperre ändern (default = false)")]
		[ComponentModel.DisplayName("Automatiksperre")]
		[ESTWBrowsable(true)]
		[ComponentModel.Browsable(true)]
		public bool Automatiksperre
		{
			get
			{
				return m_bAutomatiksperre;
			}
			set
			{
				// A change is accepted only for HP crossings; for UES or FUE it is dropped. The
				// BueType setter clears the flag when the type leaves HP.
				if (m_bAutomatiksperre != value)
				{
					if (this.BueType == BueType.HP)
					{
						m_bAutomatiksperre = value;
						base.Invalidate();
					}
				}
			}
		}
		#endregion
		// ----------------------------------------------------------------------
		private PointF GetRotatedPoint(PointF point)
		{
			// A symbol point is mapped through translate by RotationFixPoint, rotate and scale,
			// and then 100 is subtracted on each axis. The caller adds Location plus 100, so the
			// net result is the transformed point plus Location. Example: angle 0, scale 1, fix
			// point (50,45) and point (-14,0) give (36,45), then (-64,-55), and finally (36+X,
			// 45+Y) for Location (X,Y).
			Graphics graphics = CreateGraphics();
			graphics.ResetTransform();
			graphics.TranslateTransform(RotationFixPoint.X, RotationFixPoint.Y);
			graphics.RotateTransform(RotationAngle);
			graphics.ScaleTransform(ScaleFactor, ScaleFactor);
			Matrix transformMatrix = graphics.Transform;
			PointF[] points = { point };
			transformMatrix.TransformPoints(points);

			points[0].X -= 100;
			points[0].Y -= 100;

			return points[0];
		}
		// ----------------------------------------------------------------------
		[ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ComponentModel.Browsable(false)]
		public override IDataProvider DataProvider
		{
			get
			{
				return base.DataProvider;
			}

			set
			{
				// The base is set first, so DataProvider already reads the new value below.
				// Existing paint objects are removed from the layer before new ones are built, so
				// a provider change does not leave their track lines behind.
				base.DataProvider = value;
				if (m_PaintObjectLinks != null && this.Layercontrol != null)
				{
					this.Layercontrol.RemovePaintObject(m_PaintObjectLinks);
				}
				if (m_PaintObjectRechts != null && this.Layercontrol != null)
				{
					this.Layercontrol.RemovePaintObject(m_PaintObjectRechts);
				}
				// Only an IBueDataprovider supplies track points and settings. With any other
				// provider, or null, the old paint objects are only removed.
				if (this.DataProvider is IBueDataprovider)
				{
					IBueDataprovider prov = (IBueDataprovider)this.DataProvider;
					// The left track path starts at this control's ConnectionPoint1 in layer
					// coordinates and continues through the provider's points. It is built only
					// when the provider has at least one point; for example, two provider points
					// give a three-point path.
					if (prov.ConnectionPoints1 != null && prov.ConnectionPoints1.Length > 0)
					{
						m_PaintObjectLinks = LayerControl.CreatePaintObject(this, this.Name + "ConnectionPoints1");
						m_PaintObjectLinks.RoadProtection = m_bRoadProtection;
						m_PaintObjectLinks.SelectStateBrush = this.SelectStateBrush;
						PointF[] tempPoints = new PointF[prov.ConnectionPoints1.Length + 1];
						tempPoints[0] = this.GetRotatedPoint(this.ConnectionPoint1);
						tempPoints[0].X += Location.X + 100;
						tempPoints[0].Y += Location.Y + 100;
						for (int i = 0; i < prov.ConnectionPoints1.Length; i++)
						{
							tempPoints[i + 1] = prov.ConnectionPoints1[i];
						}
						m_PaintObjectLinks.AddGraphicPath(tempPoints);
						if (this.Layercontrol != null)
						{
							this.Layercontrol.AddPaintObject(m_PaintObjectLinks);
						}
					}

					if (prov.ConnectionPoints2 != null && prov.ConnectionPoints2.Length > 0)
					{
						// The right track is built the same way, starting at ConnectionPoint2.
						m_PaintObjectRechts = LayerControl.CreatePaintObject(this, this.Name + "ConnectionPoints2");
						m_PaintObjectRechts.RoadProtection = m_bRoadProtection;
						m_PaintObjectRechts.SelectStateBrush = this.SelectStateBrush;
						PointF[] tempPoints = new PointF[prov.ConnectionPoints2.Length + 1];
						tempPoints[0] = this.GetRotatedPoint(this.ConnectionPoint2);
						tempPoints[0].X += Location.X + 100;
						tempPoints[0].Y += Location.Y + 100;
						for (int i = 0; i < prov.ConnectionPoints2.Length; i++)
						{
							tempPoints[i + 1] = prov.ConnectionPoints2[i];
						}
						m_PaintObjectRechts.AddGraphicPath(tempPoints);
						if (this.Layercontrol != null)
						{
							this.Layercontrol.AddPaintObject(m_PaintObjectRechts);
						}
					}
					// Provider values go through the property setters, so their side effects run.
					// The direction types recombine BueType first. SchrankenTyp is applied after
					// them, so a provider with Vollschranken ends with BueType HP even if the
					// types combined to FUE or UES.
					this.SupportGfm = prov.SupportGfmGleis1;
					this.IsSelbstblock = prov.IsSelbstblockGleis1;
					this.KmText = prov.KmText;
					this.BueType1Nach2 = prov.BueType1Nach2;
					this.BueType2Nach1 = prov.BueType2Nach1;
					this.SchrankenTyp = prov.SchrankenTyp;
					this.FahrstrassenKontextMenueGleis1 = prov.FahrstrassenKontextMenueGleis1;
				}
				// Assigning the property to itself stores nothing new. It re-runs the setter's
				// blink rule against the BueType and state the provider has just set.
				this.BueUeberwachung = this.BueUeberwachung;
			}
		}
		// ----------------------------------------------------------------------
		[ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ESTWBrowsable(false)]
		[ComponentModel.Browsable(false)]
		public PointF ConnectionPoint2
		{
			get
			{
				return new PointF(14, 0);
			}
		}
		// ----------------------------------------------------------------------
		[ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ESTWBrowsable(false)]
		[ComponentModel.Browsable(false)]
		[ComponentModel.ReadOnly(true)]
		public override PointF[] ConnectionPoints
		{
			get
			{
				// The two track ends lie at x -14 and 14 on the axis, in symbol units before
				// rotation. The layer paths start from these points.
				return new PointF[] { ConnectionPoint1, ConnectionPoint2 };
			}
		}
		// ----------------------------------------------------------------------
		[ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ESTWBrowsable(false)]
		[ComponentModel.Browsable(false)]
		public PointF ConnectionPoint1
		{
			get
			{
				return new PointF(-14, 0);
			}
		}
		// ----------------------------------------------------------------------
		[ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ESTWBrowsable(false)]
		[ComponentModel.Browsable(false)]
		public override Point SelectStateOffsetPoint
		{
			get
			{
				// Like the overlay frame, the selection frame is fixed to the whole symbol:
				// (-50,-45) with 100×85, the box that GetRectangleTracks transforms.
				return new Point(-50, -45);
			}
			set
			{
				// No implementation of this property. Always points to whole object.
			}
		}
		// ----------------------------------------------------------------------
		public override void ResetSelectStateOffsetPoint()
		{
			this.SelectStateOffsetPoint = new Point(-50, -45);
		}

		// ----------------------------------------------------------------------
		public override bool ShouldSerializeSelectStateOffsetPoint()
		{
			return (!this.SelectStateOffsetPoint.Equals(new Point(-50, -45)));
		}

		// ----------------------------------------------------------------------
		[ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ESTWBrowsable(false)]
		[ComponentModel.Browsable(false)]
		public override Point OverlayOffsetPoint
		{
			get
			{
				return new Point(-50, -45);
			}
			set
			{
				// No implementation of this property. Always points to whole object.
			}
		}
		/// <summary>
		/// ResetOverlayOffsetPoint
		/// </summary>
		public override void ResetOverlayOffsetPoint()
		{
			this.OverlayOffsetPoint = new Point(-50, -45);
		}
		// ----------------------------------------------------------------------
		/// <summary>
		/// ShouldSerializeOverlayOffsetPoint
		/// </summary>
		public override bool ShouldSerializeOverlayOffsetPoint()
		{
			return (!this.OverlayOffsetPoint.Equals(new Point(-50, -45)));
		}

		// ----------------------------------------------------------------------
		[ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ESTWBrowsable(false)]
		[ComponentModel.Browsable(false)]
		public override Size OverlaySize
		{
			get
			{
				return new Size(100, 85);
			}
			set
			{
				// No implementation of this property. Always points to whole object.
			}
		}
		/// <summary>
		/// ResetOverlaySize
		/// </summary>
		public override void ResetOverlaySize()
		{
			this.OverlaySize = new Size(100, 85);
		}

		// ----------------------------------------------------------------------
		/// <summary>
		/// ShouldSerializeOverlaySize
		/// </summary>
		public override bool ShouldSerializeOverlaySize()
		{
			return (!this.OverlaySize.Equals(new Size(100, 85)));
		}

		// ----------------------------------------------------------------------
		[ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ESTWBrowsable(false)]
		[ComponentModel.Browsable(false)]
		public override Size SelectStateSize
		{
			get
			{
				return new Size(100, 85);
			}
			set
			{
				// No implementation of this property. Always points to whole object.
			}
		}
		/// <summary>
		/// ResetSelectStateSize
		/// </summary>
		public override void ResetSelectStateSize()
		{
			this.SelectStateSize = new Size(100, 85);
		}

		// ----------------------------------------------------------------------
		/// <summary>
		/// ShouldSerializeSelectStateSize
		/// </summary>
		public override bool ShouldSerializeSelectStateSize()
		{
			return (!this.SelectStateSize.Equals(new Size(100, 85)));
		}

		// ----------------------------------------------------------------------
		[ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ESTWBrowsable(false)]
		[ComponentModel.Browsable(false)]
		public override Point SymbolHitOffsetPoint
		{
			get
			{
				// The zero-sized symbol area matches the mouse handler, which tests only the text
				// and track areas.
				return new Point(0, 0);
			}
			set
			{
				// No implementation of this property. Always points to whole object.
			}
		}
		// ----------------------------------------------------------------------
		[ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ESTWBrowsable(false)]
		[ComponentModel.Browsable(false)]
		public override Size SymbolHitSize
		{
			get
			{
				return new Size(0, 0);
			}
			set
			{
				// No implementation of this property. Always points to whole object.
			}
		}
		// ----------------------------------------------------------------------
		[ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ComponentModel.DefaultValue(SelectStateBrushType.Hatch)]
		[ComponentModel.Category("ESTWDesigner")]
		[ComponentModel.Description("SelectState Brush (default = Hatch) für den ESTW SelectState")]
		[ComponentModel.DisplayName("Selektion Füllmuster")]
		[ESTWBrowsable(true)]
		[ComponentModel.Browsable(true)]
		public override SelectStateBrushType SelectStateBrush
		{
			get
			{
				return base.SelectStateBrush;
			}
			set
			{
				// The brush type goes to both paint objects before the base is updated, and the
				// layer is repainted so the tracks pick it up. There is no equality check, so each
				// assignment repaints, including the one made on every right click.
				if (m_PaintObjectLinks != null)
				{
					this.m_PaintObjectLinks.SelectStateBrush = value;
				}
				if (m_PaintObjectRechts != null)
				{
					this.m_PaintObjectRechts.SelectStateBrush = value;
				}
				base.SelectStateBrush = value;
				this.Invalidate();
				this.m_layerControl.Invalidate();
			}
		}
		// ----------------------------------------------------------------------
		[ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ComponentModel.DefaultValue(true)]
		[ComponentModel.Category("ESTWDesigner")]
		[ComponentModel.Description("BÜ hat Gleisfreimeldung (default = true)")]
		[ComponentModel.DisplayName("GFM vorhanden")]
		[ESTWBrowsable(true)]
		[ComponentModel.Browsable(true)]
		public bool SupportGfm
		{
			get
			{
				return m_bSupportGfm;
			}
			set
			{
				// GFM decides whether the section ticks are solid in the track colour or white and
				// dashed, and it feeds the Stellungsmelder colour. The layer is repainted because
				// the paint objects receive the flag too.
				if (m_bSupportGfm != value)
				{
					m_bSupportGfm = value;
					this.Invalidate();
					m_layerControl.Invalidate();
				}
			}
		}

		// ----------------------------------------------------------------------
		[ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ComponentModel.DefaultValue(false)]
		[ComponentModel.Category("ESTWDesigner")]
		[ComponentModel.Description("Gegen Befahren gesperrt (default = false)")]
		[ComponentModel.DisplayName("Befahrsperre")]
		[ESTWBrowsable(true)]
		[ComponentModel.Browsable(true)]
		public bool RoadProtection
		{
			get
			{
				return m_bRoadProtection;
			}
			set
			{
				if (m_bRoadProtection != value)
				{
					m_bRoadProtection = value;
					if (m_PaintObjectLinks != null)
					{
						m_PaintObjectLinks.RoadProtection = m_bRoadProtection;
					}
					if (m_PaintObjectRechts != null)
					{
						m_PaintObjectRechts.RoadProtection = m_bRoadProtection;
					}
					this.Invalidate();
					m_layerControl.Invalidate();
				}
			}
		}
		// ----------------------------------------------------------------------
		/// <summary>
		/// Points wird wird besetzt oder frei (z.B. Zug oder Loko auf der Weiche)
		/// </summary>
		[ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ComponentModel.DefaultValue(false)]
		[ComponentModel.Category("ESTWDesigner")]
		[ComponentModel.Description("Weiche durch Zug/Lok besetzt (default = false)")]
		[ComponentModel.DisplayName("Besetzt")]
		[ESTWBrowsable(true)]
		[ComponentModel.Browsable(true)]
		public bool OccupyStatus
		{
			get
			{
				return m_bOccupyStatus;
			}
			set
			{
				if (m_bOccupyStatus != value)
				{
					m_bOccupyStatus = value;
					// Becoming occupied clears Hilfsfreimeldung through its field, bypassing that
					// setter. Freeing the track does not restore it.
					if (this.Hilfsfreimeldung == true && m_bOccupyStatus == true)
					{
						m_bHilfsfreimeldung = false;
					}
					this.Invalidate();
					m_layerControl.Invalidate();
				}
			}
		}
		// ----------------------------------------------------------------------
		/// <summary>
		/// TextColor Property
		/// </summary>
		[ESTWBrowsable(false)]
		public new EstwColor TextColor
		{
			// Reads and writes pass straight to the base property. This declaration adds
			// ESTWBrowsable(false).
			get { return base.TextColor; }
			set { base.TextColor = value; }
		}
		// ----------------------------------------------------------------------
		[ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ComponentModel.DefaultValue(false)]
		[ComponentModel.Category("ESTWDesigner")]
		[ComponentModel.Description("Maustreffer Flächen anzeigen (default = false)")]
		[ComponentModel.DisplayName("Maustreffer Flächen ein/aus")]
		[ESTWBrowsable(true)]
		[ComponentModel.Browsable(true)]
		public bool ShowHitAreas
		{
			get
			{
				return m_bShowHitAreas;
			}
			set
			{
				if (m_bShowHitAreas != value)
				{
					m_bShowHitAreas = value;
					this.Invalidate();
				}
			}
		}
		// ----------------------------------------------------------------------
		[ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ComponentModel.DefaultValue(BueState.Aus)]
		[ComponentModel.Category("ESTWDesigner")]
		[ComponentModel.Description("Bahnübergang Zustand ändern (default = OFF)")]
		[ComponentModel.DisplayName("Bahnübergang Zustand")]
		[ESTWBrowsable(true)]
		[ComponentModel.Browsable(true)]
		// ----------------------------------------------------------------------
		public BueState BueState
		{
			get
			{
				return this.m_bueState;
			}
			set
			{
				// GefahrRaumFrei is tied to HP with Vollschranken, so both are forced through
				// their fields, without those setters' blink and Automatiksperre logic.
				if (value == BueState.GefahrRaumFrei)
				{
					this.m_BueType = BueType.HP;
					this.m_SchrankenTyp = SchrankenType.Vollschranken;
				}
				// ----------------------------------------------------------------------
				// Bedingung für das Blinken
				if (this.BueUeberwachung == false
					|| (this.BueType == BueType.HP
					&& this.DauerEinschaltung == true && value == BueState.EinfahrtSchrankenGeschlossen))
				{
					// The symbol blinks without BueUeberwachung, or for an HP crossing under
					// DauerEinschaltung whose new value is Einfahrt closed. The new value is
					// tested, not the stored state. The phase restarts at on, so the change shows
					// at once.
					this.m_bSymbolBlinking = true;
					this.m_bBlinkState = true;
				}
				else
				{
					this.m_bSymbolBlinking = false;
					this.m_bBlinkState = true;
				}
				//ReservierungFreimelden
				if ((this.BueType == BueType.HP && value == BueState.EinfahrtSchrankenGeschlossen && this.SchrankenTyp == SchrankenType.Vollschranken)
					|| ((this.BueType == BueType.FUE || this.BueType == BueType.UES) && this.Ausschaltstörung == true
					&& (value == BueState.EinfahrtSchrankenGeschlossen || value == BueState.AusfahrtSchrankenGeschlossen || value == BueState.Blinklicht)))
				{
					// The text blinks for an HP crossing with Vollschranken closed on entry, or
					// for UES or FUE with Ausschaltstörung in a closed or Blinklicht state. These
					// flags are recomputed on every assignment, but only a changed state repaints.
					this.m_bTextBlinking = true;
					this.m_bBlinkState = true;
				}
				// ----------------------------------------------------------------------
				else
				{
					this.m_bTextBlinking = false;
					this.m_bBlinkState = true;
				}
				// ----------------------------------------------------------------------
				if (this.m_bueState != value)
				{
					this.m_bueState = value;
					this.Invalidate();
				}
			}
		}
		// ----------------------------------------------------------------------
		[ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ComponentModel.DefaultValue(false)]
		[ComponentModel.Category("ESTWDesigner")]
		[ComponentModel.Description("Dauereinschaltung Zustand ändern (default = false)")]
		[ComponentModel.DisplayName("Dauereinschaltung")]
		[ESTWBrowsable(true)]
		[ComponentModel.Browsable(true)]
		// ----------------------------------------------------------------------
		public bool DauerEinschaltung
		{
			get
			{
				return this.m_bDauerEinschaltung;
			}
			set
			{
				if (this.m_bDauerEinschaltung != value)
				{
					this.m_bDauerEinschaltung = value;
					// Switching on permanent activation forces the state to EinfahrtSchrankenGeschlossen through the field,
					// without the BueState setter and its blink rules. The rule below then sees
					// the new state.
					if (this.m_bDauerEinschaltung == true)
					{
						this.m_bueState = BueState.EinfahrtSchrankenGeschlossen;
					}
					//BueState
					if (this.BueUeberwachung == false
						|| (this.BueType == BueType.HP
						&& this.DauerEinschaltung == true && this.BueState == BueState.EinfahrtSchrankenGeschlossen))
					{
						this.m_bSymbolBlinking = true;
						this.m_bBlinkState = true;
					}
					else
					{
						this.m_bSymbolBlinking = false;
						this.m_bBlinkState = true;
					}

					this.Invalidate();
				}
			}
		}
		// ----------------------------------------------------------------------
		[ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ComponentModel.DefaultValue(BueType.HP)]
		[ComponentModel.Category("ESTWDesigner")]
		[ComponentModel.Description("Bahnübergangs Typ 1 nach 2 ändern (default = HP)")]
		[ComponentModel.DisplayName("Bahnübergang Typ 1 nach 2")]
		[ESTWBrowsable(true)]
		[ComponentModel.Browsable(true)]
		// ----------------------------------------------------------------------
		public BueType BueType1Nach2
		{
			get
			{
				return this.m_bueType1Nach2;
			}
			set
			{
				// Changing one direction recombines the pair at once. The default pair HP/HP keeps
				// BueType HP.
				if (this.m_bueType1Nach2 != value)
				{
					this.m_bueType1Nach2 = value;
					this.UpdateBueType();
					this.Invalidate();
				}
			}
		}
		// ----------------------------------------------------------------------
		[ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ComponentModel.DefaultValue(BueType.HP)]
		[ComponentModel.Category("ESTWDesigner")]
		[ComponentModel.Description("Bahnübergangs Typ 2 nach 1 ändern (default = HP)")]
		[ComponentModel.DisplayName("Bahnübergang Typ 2 nach 1")]
		[ESTWBrowsable(true)]
		[ComponentModel.Browsable(true)]
		// ----------------------------------------------------------------------
		public BueType BueType2Nach1
		{
			get
			{
				return this.m_bueType2Nach1;
			}
			set
			{
				if (this.m_bueType2Nach1 != value)
				{
					this.m_bueType2Nach1 = value;
					this.UpdateBueType();
					this.Invalidate();
				}
			}
		}
		// ----------------------------------------------------------------------
		private void UpdateBueType()
		{
			// Combines the two direction types into one. Monitored (HP) wins over the
			// other two, and closing wins over free. Equal pairs keep their type. A pair not
			// listed leaves BueType unchanged.
			if ((this.m_bueType1Nach2 == BueType.UES) && (this.m_bueType2Nach1 == BueType.UES))
			{
				// The assignment goes through the BueType setter, so a FUE or UES result also
				// forces SchrankenTyp to Keine and recomputes the blink flags.
				this.BueType = BueType.UES;
			}
			else if ((this.m_bueType1Nach2 == BueType.FUE) && (this.m_bueType2Nach1 == BueType.FUE))
			{
				this.BueType = BueType.FUE;
			}
			else if ((this.m_bueType1Nach2 == BueType.HP) && (this.m_bueType2Nach1 == BueType.HP))
			{
				this.BueType = BueType.HP;
			}
			else if ((this.m_bueType1Nach2 == BueType.UES) && (this.m_bueType2Nach1 == BueType.FUE))
			{
				this.BueType = BueType.FUE;
			}
			else if ((this.m_bueType1Nach2 == BueType.FUE) && (this.m_bueType2Nach1 == BueType.UES))
			{
				this.BueType = BueType.FUE;
			}
			else if ((this.m_bueType1Nach2 == BueType.HP) && (this.m_bueType2Nach1 == BueType.FUE))
			{
				this.BueType = BueType.HP;
			}
			else if ((this.m_bueType1Nach2 == BueType.FUE) && (this.m_bueType2Nach1 == BueType.HP))
			{
				this.BueType = BueType.HP;
			}
			else if ((this.m_bueType1Nach2 == BueType.HP) && (this.m_bueType2Nach1 == BueType.UES))
			{
				this.BueType = BueType.HP;
			}
			else if ((this.m_bueType1Nach2 == BueType.UES) && (this.m_bueType2Nach1 == BueType.HP))
			{
				this.BueType = BueType.HP;
			}

		}
		// ----------------------------------------------------------------------
		private bool ShowBueTypes
		{
			get
			{
				// True for each of the six pairs of two different values among HP, FUE and UES.
				// Equal pairs and any other values give false. OnPaint_Tracks then labels the
				// direction that differs.
				bool bRet = false;

				if ((this.m_bueType1Nach2 == BueType.UES) && (this.m_bueType2Nach1 == BueType.FUE))
				{
					bRet = true;
				}
				else if ((this.m_bueType1Nach2 == BueType.FUE) && (this.m_bueType2Nach1 == BueType.UES))
				{
					bRet = true;
				}

				else if ((this.m_bueType1Nach2 == BueType.HP) && (this.m_bueType2Nach1 == BueType.FUE))
				{
					bRet = true;
				}
				else if ((this.m_bueType1Nach2 == BueType.FUE) && (this.m_bueType2Nach1 == BueType.HP))
				{
					bRet = true;
				}

				else if ((this.m_bueType1Nach2 == BueType.HP) && (this.m_bueType2Nach1 == BueType.UES))
				{
					bRet = true;
				}
				else if ((this.m_bueType1Nach2 == BueType.UES) && (this.m_bueType2Nach1 == BueType.HP))
				{
					bRet = true;
				}

				return bRet;
			}
		}
		// ----------------------------------------------------------------------
		[ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ESTWBrowsable(false)]
		[ComponentModel.Browsable(false)]
		// ----------------------------------------------------------------------
		public BueType BueType
		{
			get
			{
				return m_BueType;
			}
			set
			{
				// Side effects run only on a real change. Moving to FUE or UES drops the barriers
				// to Keine and turns GefahrRaumFrei into Aus, since the setters tie that state to
				// Vollschranken. Both blink flags are then recomputed for the new type.
				if (m_BueType != value)
				{
					m_BueType = value;
					// Wenn der Bahnuebergang auf frei oder schliessen gestellt wird, dann den Schranke-Typ auf Keine setzen
					if (m_BueType == BueType.FUE || BueType == BueType.UES)
					{
						m_SchrankenTyp = SchrankenType.Keine;
						if (BueState == BueState.GefahrRaumFrei)
						{
							m_bueState = BueState.Aus;
						}
					}
					// BueUeberwachung
					if (this.BueUeberwachung == false
						|| (this.BueType == BueType.HP
						&& this.DauerEinschaltung == true && this.BueState == BueState.EinfahrtSchrankenGeschlossen))
					{
						this.m_bSymbolBlinking = true;
						this.m_bBlinkState = true;
					}
					else
					{
						this.m_bSymbolBlinking = false;
						this.m_bBlinkState = true;
					}
					//ReservierungFreimelden
					if ((this.BueType == BueType.HP && this.BueState == BueState.EinfahrtSchrankenGeschlossen && this.SchrankenTyp == SchrankenType.Vollschranken)
						|| ((this.BueType == BueType.FUE || this.BueType == BueType.UES) && this.Ausschaltstörung == true
						&& (this.BueState == BueState.EinfahrtSchrankenGeschlossen || this.BueState == BueState.AusfahrtSchrankenGeschlossen || this.BueState == BueState.Blinklicht)))
					{
						m_bTextBlinking = true;
						m_bBlinkState = true;
					}
					else
					{
						m_bTextBlinking = false;
						m_bBlinkState = true;
					}
				}
				// This check sits outside the change test, so any assignment of a non-HP type,
				// even an unchanged one, clears Automatiksperre.
				if (this.BueType != BueType.HP)
				{
					m_bAutomatiksperre = false;
				}
			}
		}
		// ----------------------------------------------------------------------
		[ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ComponentModel.DefaultValue(SchrankenType.Vollschranken)]
		[ComponentModel.Category("ESTWDesigner")]
		[ComponentModel.Description("Festlegung des Schrankentyps")]
		[ComponentModel.DisplayName("SchrankenTyp")]
		[ESTWBrowsable(true)]
		[ComponentModel.Browsable(true)]
		// ----------------------------------------------------------------------
		public SchrankenType SchrankenTyp
		{
			get
			{
				return m_SchrankenTyp;
			}
			set
			{
				if (m_SchrankenTyp != value)
				{
					// Text blinking is recomputed with the new barrier type. Vollschranken then
					// forces BueType HP through the field, and any other type turns GefahrRaumFrei
					// into Aus.
					m_SchrankenTyp = value;
					//ReservierungFreimelden
					if ((this.BueType == BueType.HP && this.BueState == BueState.EinfahrtSchrankenGeschlossen && m_SchrankenTyp == SchrankenType.Vollschranken)
						|| ((this.BueType == BueType.FUE || this.BueType == BueType.UES) && this.Ausschaltstörung == true
						&& (this.BueState == BueState.EinfahrtSchrankenGeschlossen || this.BueState == BueState.AusfahrtSchrankenGeschlossen || this.BueState == BueState.Blinklicht)))
					{
						this.m_bTextBlinking = true;
						this.m_bBlinkState = true;
					}
					else
					{
						this.m_bTextBlinking = false;
						this.m_bBlinkState = true;
					}
					if (m_SchrankenTyp == SchrankenType.Vollschranken)
					{

						m_BueType = BueType.HP;
					}
					else
					{
						if (this.BueState == BueState.GefahrRaumFrei)
						{
							m_bueState = BueState.Aus;
						}
					}
					this.Invalidate();
				}
			}
		}
		// ----------------------------------------------------------------------
		[ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ComponentModel.DefaultValue(false)]
		[ComponentModel.Category("ESTWDesigner")]
		[ComponentModel.Description("Hilfsfreimeldung ändern (default = false)")]
		[ComponentModel.DisplayName("Hilfsfreimeldung")]
		[ESTWBrowsable(true)]
		[ComponentModel.Browsable(true)]
		// ----------------------------------------------------------------------
		public bool Hilfsfreimeldung
		{
			get
			{
				return m_bHilfsfreimeldung;
			}
			set
			{
				if (m_bHilfsfreimeldung != value)
				{
					// Hilfsfreimeldung affects the text colour, the white name background, and the
					// frame and detector colours. OccupyStatus clears it when the track becomes
					// occupied.
					m_bHilfsfreimeldung = value;
					this.Invalidate();
				}
			}
		}
		// ----------------------------------------------------------------------
		[ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ComponentModel.DefaultValue(false)]
		[ComponentModel.Category("ESTWDesigner")]
		[ComponentModel.Description("KontextMenü Gleis 1 ändern (default = false)")]
		[ComponentModel.DisplayName("KontextMenü Gleis 1")]
		[ESTWBrowsable(true)]
		[ComponentModel.Browsable(true)]
		// ----------------------------------------------------------------------
		public bool FahrstrassenKontextMenueGleis1
		{
			get
			{
				return m_bFahrstrassenKontextMenueGleis1;
			}
			set
			{
				if (m_bFahrstrassenKontextMenueGleis1 != value)
				{
					m_bFahrstrassenKontextMenueGleis1 = value;
					this.Invalidate();
				}
			}
		}
		// ----------------------------------------------------------------------
		/// <summary>
		/// Hilft beim Ausschalten der BÜ, ändert Blinkenstatus
		/// </summary>
		[ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ComponentModel.DefaultValue(false)]
		[ComponentModel.Category("ESTWDesigner")]
		[ComponentModel.Description("Ausschaltstörung ändern (default = false)")]
		[ComponentModel.DisplayName("Ausschaltstörung")]
		[ESTWBrowsable(true)]
		[ComponentModel.Browsable(true)]
		public bool Ausschaltstörung
		{
			get
			{
				return m_bAusschaltstörung;
			}
			set
			{
				if (m_bAusschaltstörung != value)
				{
					// The text-blink rule is recomputed with the new flag. For UES or FUE in a
					// closed or Blinklicht state, setting it starts text blinking.
					m_bAusschaltstörung = value;
					//ReservierungFreimelden
					if ((this.BueType == BueType.HP && this.BueState == BueState.EinfahrtSchrankenGeschlossen && this.SchrankenTyp == SchrankenType.Vollschranken)
						|| ((this.BueType == BueType.FUE || this.BueType == BueType.UES) && this.Ausschaltstörung == true
						&& (this.BueState == BueState.EinfahrtSchrankenGeschlossen || this.BueState == BueState.AusfahrtSchrankenGeschlossen || this.BueState == BueState.Blinklicht)))
					{
						this.m_bTextBlinking = true;
						this.m_bBlinkState = true;
					}
					else
					{
						this.m_bTextBlinking = false;
						this.m_bBlinkState = true;
					}
					this.Invalidate();
				}
			}
		}
		// ----------------------------------------------------------------------
		[ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ComponentModel.DefaultValue(false)]
		[ComponentModel.Category("ESTWDesigner")]
		[ComponentModel.Description("Selektion BÜ ändern (Default = false)")]
		[ComponentModel.DisplayName("Selektion BÜ")]
		[ESTWBrowsable(true)]
		[ComponentModel.Browsable(true)]
		public override bool ShowSelectState
		{
			get
			{
				return base.ShowSelectState;
			}
			set
			{
				// Selecting the crossing clears the track selection field directly, without
				// updating the paint objects' Selection. Deselecting leaves the track selection as
				// it is.
				if (value == true)
				{
					m_bShowGleisSelectState = false;
				}
				base.ShowSelectState = value;
				this.m_layerControl.Invalidate();
			}
		}
		// ----------------------------------------------------------------------
		[ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ComponentModel.DefaultValue(false)]
		[ComponentModel.Category("ESTWDesigner")]
		[ComponentModel.Description("Selektion BÜ Gleis ändern (Default = false)")]
		[ComponentModel.DisplayName("Selektion BÜ Gleis")]
		[ESTWBrowsable(true)]
		[ComponentModel.Browsable(true)]
		public bool ShowGleisSelectState
		{
			get
			{
				return m_bShowGleisSelectState;
			}
			set
			{
				if (m_bShowGleisSelectState != value)
				{
					// Track selection is forwarded to both paint objects and also sets
					// base.ShowSelectState, so both selection flags follow this value.
					m_bShowGleisSelectState = value;
					if (m_PaintObjectLinks != null)
					{
						m_PaintObjectLinks.Selection = value;
					}
					if (m_PaintObjectRechts != null)
					{
						m_PaintObjectRechts.Selection = value;
					}
					base.ShowSelectState = value;
					this.m_layerControl.Invalidate();
				}
			}
		}
		// ----------------------------------------------------------------------
		/// <summary>
		/// Farbe für ESTW Overlay Farbe Property
		/// </summary>
		[ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ComponentModel.Category("ESTWDesigner")]
		[ComponentModel.Description("Farbe für ESTW Overlay Rechteck-Rahmen (Default = CompleteRailway)")]
		[ESTWBrowsable(true)]
		[System.ComponentModel.Browsable(true)]
		[ComponentModel.DisplayName("Farbrahmen Farbe")]
		[System.ComponentModel.TypeConverter(typeof(EstwColorConverter))]
		[System.ComponentModel.Editor(typeof(EstwColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public override EstwColor OverlayColor
		{
			get
			{
				return base.OverlayColor;
			}
			set
			{
				base.OverlayColor = value;
			}
		}

		// ----------------------------------------------------------------------
		/// <summary>
		/// ESTW Overlay Rechteck-Rahmen anzeigen Property
		/// </summary>
		[ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ComponentModel.Category("ESTWDesigner")]
		[ComponentModel.Description("ESTW Overlay Rechteck-Rahmen anzeigen(Default = false)")]
		[ComponentModel.DisplayName("Farbrahmen einschalten")]
		[ESTWBrowsable(true)]
		[System.ComponentModel.Browsable(true)]
		[ComponentModel.DefaultValue(false)]
		public override bool ShowOverlay
		{
			get
			{
				return base.ShowOverlay;
			}
			set
			{
				base.ShowOverlay = value;
			}
		}
		// ----------------------------------------------------------------------
		/// <summary>
		/// Gleis in Zugstrasse verwendet
		/// </summary>
		[ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ComponentModel.DefaultValue(false)]
		[ComponentModel.Category("ESTWDesigner")]
		[ComponentModel.Description("Weiche in Zugstraße verwendet (default = false)")]
		[ComponentModel.DisplayName("Verwendung Zugstraße")]
		[ESTWBrowsable(true)]
		[ComponentModel.Browsable(true)]
		public bool UsedByCompleteRailway
		{
			get
			{
				return m_bUsedByCompleteRailway;
			}
			set
			{
				if (m_bUsedByCompleteRailway != value)
				{
					m_bUsedByCompleteRailway = value;
					this.Invalidate();
					m_layerControl.Invalidate();
				}
			}
		}
		// ----------------------------------------------------------------------
		/// <summary>
		/// Gleis in Rangierstrasse verwendet
		/// </summary>
		[ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ComponentModel.DefaultValue(false)]
		[ComponentModel.Category("ESTWDesigner")]
		[ComponentModel.Description("Weiche in Rangierstraße verwendet (default = false)")]
		[ComponentModel.DisplayName("Verwendung Rangierstraße")]
		[ESTWBrowsable(true)]
		[ComponentModel.Browsable(true)]
		public bool UsedByArrangeRailway
		{
			get
			{
				return m_bUsedByArrangeRailway;
			}
			set
			{
				if (m_bUsedByArrangeRailway != value)
				{
					m_bUsedByArrangeRailway = value;
					this.Invalidate();
					m_layerControl.Invalidate();
				}
			}
		}
		// ----------------------------------------------------------------------
		/// <summary>
		/// Gibt es eine Kommunikation zwischen BÜ  und das Stellwerk.
		/// </summary>
		[ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ComponentModel.DefaultValue(true)]
		[ComponentModel.Category("ESTWDesigner")]
		[ComponentModel.Description("Kommunikation mit Bahnübergang vorhanden (default = true)")]
		[ComponentModel.DisplayName("BÜ Überwachung")]
		[ESTWBrowsable(true)]
		[ComponentModel.Browsable(true)]
		public bool BueUeberwachung
		{
			get
			{
				return m_bBueUeberwachung;
			}
			set
			{
				// Bedingung für das Blinken
				if (value == false || (this.BueType == BueType.HP
						&& this.DauerEinschaltung == true && this.BueState == BueState.EinfahrtSchrankenGeschlossen))
				{
					this.m_bSymbolBlinking = true;
					this.m_bBlinkState = true;
				}
				else
				{
					this.m_bSymbolBlinking = false;
					this.m_bBlinkState = true;
				}

				if (m_bBueUeberwachung != value)
				{
					m_bBueUeberwachung = value;
					this.Invalidate();
				}
			}
		}
		// ----------------------------------------------------------------------
		/// <summary>
		/// Was war der Einschaltgrund
		/// </summary>
		[ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ComponentModel.DefaultValue(BueEinschaltgrund.Aus)]
		[ComponentModel.Category("ESTWDesigner")]
		[ComponentModel.Description("Durch WAS wurde der BÜ eingeschaltet?")]
		[ComponentModel.DisplayName("BÜ Einschaltgrund")]
		[ESTWBrowsable(true)]
		[ComponentModel.Browsable(true)]
		// ----------------------------------------------------------------------
		public BueEinschaltgrund ActualBueEinschaltgrund
		{
			get
			{
				return m_ActualBueEinschaltgrund;
			}
			set
			{
				if (m_ActualBueEinschaltgrund != value)
				{
					// OnPaint_Tracks reads this value. An activation reason
					// (BueEinschaltgrundExtension.IsEinschaltungBue) forces the crossing line even
					// when the closing dash is drawn.
					m_ActualBueEinschaltgrund = value;
					this.Invalidate();
				}
			}
		}
		// ----------------------------------------------------------------------
		#endregion

		#endregion

		// ----------------------------------------------------------------------
		private void Bahnuebergang1Gleisig_MouseDown(object sender, MouseEventArgs e)
		{
			MouseButtons buttons = e.Button;
			Rectangle nametextHit = new Rectangle(this.TextHitOffsetPoint, this.TextHitSize);
			// The track hit test uses the fields, not the overriding properties, so it follows any
			// zeroing done by MerkerGleis1 or KmText.
			Rectangle rectangleHit = new Rectangle(m_arrangeRailwayHitOffsetPoint, m_arrangeRailwayHitSize);
			System.Drawing.Point[] mousePnt = new System.Drawing.Point[1];

			// A 100×16 band along the track axis (x -50..50, y -8..8) also counts as a track hit.
			Rectangle rechtsMarker = new Rectangle(new Point(-50, -8), new Size(100, 16));

			using (Graphics grfx = CreateGraphics())
			{
				grfx.ResetTransform();
				grfx.TranslateTransform(this.RotationFixPoint.X + Location.X, (this.RotationFixPoint.Y + Location.Y));
				grfx.RotateTransform(this.RotationAngle);
				grfx.ScaleTransform(this.ScaleFactor, this.ScaleFactor);
				mousePnt[0] = e.Location;
				// The mouse position is mapped from device to symbol units with the inverse of the
				// painting transform, so rotated or scaled symbols are tested in their own units.
				grfx.TransformPoints(CoordinateSpace.World, CoordinateSpace.Device, mousePnt);
			}

			IBueDataprovider prov = (IBueDataprovider)this.DataProvider;
			if (this.DataProvider is IBueDataprovider)
			{
				if (this.StateProvider != null)
				{
					// The text area is tested first, so where it overlaps the track areas the
					// crossing wins. A right click sets a hatch selection and opens the crossing
					// menu. A left click appends the crossing command to the input line.
					if (nametextHit.Contains(mousePnt[0]))
					{
						if (buttons == MouseButtons.Right)
						{
							this.SelectStateBrush = SelectStateBrushType.Hatch;
							this.ShowGleisSelectState = true;
							this.ShowContextMenueBue(e.Location);
						}
						else if (buttons == MouseButtons.Left)
						{
							this.StateProvider.InputLine += prov.EstwStellbefehl + prov.Stellbefehl;
						}
					}
					else if (rectangleHit.Contains(mousePnt[0]) ||
								(rechtsMarker.Contains(mousePnt[0])))
					{
						// Track hits behave the same way for the track: a hatch selection with the
						// track menu, or the track command appended.
						if (buttons == MouseButtons.Right)
						{
							this.SelectStateBrush = SelectStateBrushType.Hatch;
							this.ShowGleisSelectState = true;
							this.ShowContextMenueGleis(e.Location);
						}
						else if (buttons == MouseButtons.Left)
						{
							this.StateProvider.InputLine += prov.EstwStellbefehl + prov.StellbefehlGleis1;
						}
					}
				}
			}
		}
		// ----------------------------------------------------------------------
		public void ShowContextMenueGleis(Point pt)
		{
			if (this.DataProvider is IBueDataprovider)
			{
				if (this.StateProvider != null)
				{
					IBueDataprovider prov = (IBueDataprovider)this.DataProvider;
					// The shared menu is cleared and rebuilt from the current state on every call.
					// Nothing is shown without an IBueDataprovider and a StateProvider.
					m_menu.Items.Clear();
					m_menu.Closed += new ToolStripDropDownClosedEventHandler(OnContextmenueClosed);
					ToolStripItem ti = null;
					// Weiterschalten
					ti = m_menu.Items.Add(prov.EstwStellbefehl + prov.StellbefehlGleis1, null, OnContextmenueClick);
					ti.DisplayStyle = ToolStripItemDisplayStyle.Text;
					ti.BackColor = Color.DarkGray;
					ti.ToolTipText = "Stellbefehl";
					// bmerk is true when no menu type is active, or when a train or shunting route
					// has a start point but no end point yet. Together with an empty input line it
					// gates every later item.
					bool bmerk = ((!((this.StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayEndpoint) == ContextMenuTypes.CompleteRailwayEndpoint)
						   && ((this.StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayStartpoint) == ContextMenuTypes.CompleteRailwayStartpoint))
						   || (!((this.StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayEndpoint) == ContextMenuTypes.ArrangeRailwayEndpoint)
						   && ((this.StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayStartpoint) == ContextMenuTypes.ArrangeRailwayStartpoint)))
						   || this.StateProvider.GetCurrentContextMenuType() == ContextMenuTypes.None;

					ToolStripMenuItem tsmi;
					ToolStripMenuItem tsmi2;

					// The FPÜ submenu with GHU and THU appears only on the range overview, for
					// tracks with FahrstrassenKontextMenueGleis1 set.
					if (((this.FahrstrassenKontextMenueGleis1 &&
						this.StateProvider.Monitorbild.MonitorBildType == MonitorBildType.RangeOverview)) &&
						bmerk && string.IsNullOrEmpty(this.StateProvider.InputLine))
					{
						tsmi = (ToolStripMenuItem)m_menu.Items.Add("FPÜ");
						tsmi.DisplayStyle = ToolStripItemDisplayStyle.Text;
						tsmi.BackColor = Color.LightGray;
						tsmi.ToolTipText = "Fahrstraßenprüfung- und Überwachung";
						ti = tsmi.DropDownItems.Add("GHU", null, OnContextmenueClick);
						ti.DisplayStyle = ToolStripItemDisplayStyle.Text;
						ti.BackColor = Color.LightGray;
						ti.ToolTipText = "gestörte Gleisfreimeldung hilfsweise umgehen";
						ti = tsmi.DropDownItems.Add("THU", null, OnContextmenueClick);
						ti.DisplayStyle = ToolStripItemDisplayStyle.Text;
						ti.BackColor = Color.LightGray;
						ti.ToolTipText = "gestörte technische Einrichtung im Fahrweg hilfsweise umgehen";
					}
					if (bmerk && string.IsNullOrEmpty(this.StateProvider.InputLine))
					{
						// Einschalten
						ti = m_menu.Items.Add("UE", null, OnContextmenueClick);
						ti.DisplayStyle = ToolStripItemDisplayStyle.Text;
						ti.BackColor = Color.LightGray;
						ti.ToolTipText = "Bahnübergang einschalten";
						// Andere
						ti = m_menu.Items.Add("UA", null, OnContextmenueClick);
						ti.DisplayStyle = ToolStripItemDisplayStyle.Text;
						ti.BackColor = Color.LightGray;
						ti.ToolTipText = "Bahnübergang ausschalten";
						ti = m_menu.Items.Add("-", null, (EventHandler)null);
						if (this.StateProvider.Monitorbild.MonitorBildType == MonitorBildType.RangeOverview)
						{
							if (this.BueType1Nach2 == BueType.FUE
						   || this.BueType2Nach1 == BueType.FUE)
							{
								//  Automatiksperre sperren
								ti = m_menu.Items.Add("UAS", null, OnContextmenueClick);
								ti.DisplayStyle = ToolStripItemDisplayStyle.Text;
								ti.BackColor = Color.LightGray;
								ti.ToolTipText = "BÜ automatische Einschaltung sperren (Automatiksperre)";
								// Automatiksper löschen
								ti = m_menu.Items.Add("UAE", null, OnContextmenueClick);
								ti.DisplayStyle = ToolStripItemDisplayStyle.Text;
								ti.BackColor = Color.LightGray;
								ti.ToolTipText = "BÜ Automatiksperre löschen";
								ti = m_menu.Items.Add("-", null, (EventHandler)null);
							}
							ti = m_menu.Items.Add("UHA", null, OnContextmenueClick);
							ti.DisplayStyle = ToolStripItemDisplayStyle.Text;
							ti.BackColor = Color.LightGray;
							ti.ToolTipText = "Bahnübergang hilfsausschalten";
						}
					}
					if (this.StateProvider.Monitorbild.MonitorBildType == MonitorBildType.RangeOverview &&
						bmerk && string.IsNullOrEmpty(this.StateProvider.InputLine))
					{
						// The Merker submenu holds MA plus an ME list for entering and an ML list
						// for deleting; their entries carry the tags "ME," and "ML,". With
						// IsStrecke the lists include RP, LF, NLF and LUE; otherwise AP. The other
						// entries are shared by both.
						ToolStripMenuItem tsmi1a = (ToolStripMenuItem)m_menu.Items.Add("Merker");
						tsmi1a.DisplayStyle = ToolStripItemDisplayStyle.Text;
						tsmi1a.BackColor = Color.LightGray;
						tsmi1a.ToolTipText = "Merker Untermenü";
						ti = tsmi1a.DropDownItems.Add("MA", null, OnContextmenueClick);
						ti.DisplayStyle = ToolStripItemDisplayStyle.Text;
						ti.BackColor = Color.LightGray;
						ti.ToolTipText = "Merkhinweise in der VQ-Zeile anzeigen";
						//************
						tsmi = (ToolStripMenuItem)tsmi1a.DropDownItems.Add("ME");
						tsmi.DisplayStyle = ToolStripItemDisplayStyle.Text;
						tsmi.BackColor = Color.LightGray;
						tsmi.ToolTipText = "Merkhinweis eingeben";
						// Strecke
						if (prov.IsStrecke == true)
						{
							ti = tsmi.DropDownItems.Add("RP", null, OnContextmenueClick);
							ti.DisplayStyle = ToolStripItemDisplayStyle.Text;
							ti.BackColor = Color.LightGray;
							ti.ToolTipText = "Räumungsprüfung";
							ti.Tag = "ME,";
							ti = tsmi.DropDownItems.Add("KL", null, OnContextmenueClick);
							ti.DisplayStyle = ToolStripItemDisplayStyle.Text;
							ti.BackColor = Color.LightGray;
							ti.ToolTipText = "Kleinwagen";
							ti.Tag = "ME,";
							ti = tsmi.DropDownItems.Add("X", null, OnContextmenueClick);
							ti.DisplayStyle = ToolStripItemDisplayStyle.Text;
							ti.BackColor = Color.LightGray;
							ti.ToolTipText = "gesperrt";
							ti.Tag = "ME,";
							ti = tsmi.DropDownItems.Add("LF", null, OnContextmenueClick);
							ti.DisplayStyle = ToolStripItemDisplayStyle.Text;
							ti.BackColor = Color.LightGray;
							ti.ToolTipText = "Linksfahren auf dem Gegengleis";
							ti.Tag = "ME,";
							ti = tsmi.DropDownItems.Add("NLF", null, OnContextmenueClick);
							ti.DisplayStyle = ToolStripItemDisplayStyle.Text;
							ti.BackColor = Color.LightGray;
							ti.ToolTipText = "Nicht links auf dem Gegengleis fahren";
							ti.Tag = "ME,";
							ti = tsmi.DropDownItems.Add("BGL", null, OnContextmenueClick);
							ti.DisplayStyle = ToolStripItemDisplayStyle.Text;
							ti.BackColor = Color.LightGray;
							ti.ToolTipText = "Baugleis";
							ti.Tag = "ME,";
							ti = tsmi.DropDownItems.Add("BUE", null, OnContextmenueClick);
							ti.DisplayStyle = ToolStripItemDisplayStyle.Text;
							ti.BackColor = Color.LightGray;
							ti.ToolTipText = "Bahnübergang";
							ti.Tag = "ME,";
							ti = tsmi.DropDownItems.Add("ARB", null, OnContextmenueClick);
							ti.DisplayStyle = ToolStripItemDisplayStyle.Text;
							ti.BackColor = Color.LightGray;
							ti.ToolTipText = "Arbeitsstelle";
							ti.Tag = "ME,";
							ti = tsmi.DropDownItems.Add("LUE", null, OnContextmenueClick);
							ti.DisplayStyle = ToolStripItemDisplayStyle.Text;
							ti.BackColor = Color.LightGray;
							ti.ToolTipText = "Lademaßüberschreitung";
							ti.Tag = "ME,";
							ti = tsmi.DropDownItems.Add("*", null, OnContextmenueClick);
							ti.DisplayStyle = ToolStripItemDisplayStyle.Text;
							ti.BackColor = Color.LightGray;
							ti.ToolTipText = "Merktext";
							ti.Tag = "ME,";
							ti = tsmi.DropDownItems.Add("OB", null, OnContextmenueClick);
							ti.DisplayStyle = ToolStripItemDisplayStyle.Text;
							ti.BackColor = Color.LightGray;
							ti.ToolTipText = "Oberleitung abgeschaltet";
							ti.Tag = "ME,";
							ti = tsmi.DropDownItems.Add("!", null, OnContextmenueClick);
							ti.DisplayStyle = ToolStripItemDisplayStyle.Text;
							ti.BackColor = Color.LightGray;
							ti.ToolTipText = "Betriebliche Bedingung";
							ti.Tag = "ME,";
							ti = tsmi.DropDownItems.Add("BEF", null, OnContextmenueClick);
							ti.DisplayStyle = ToolStripItemDisplayStyle.Text;
							ti.BackColor = Color.LightGray;
							ti.ToolTipText = "Befehl erforderlich";
							ti.Tag = "ME,";
						}
						else
						{
							ti = tsmi.DropDownItems.Add("AP", null, OnContextmenueClick);
							ti.DisplayStyle = ToolStripItemDisplayStyle.Text;
							ti.BackColor = Color.LightGray;
							ti.ToolTipText = "Abschnittsprüfung";
							ti.Tag = "ME,";
							ti = tsmi.DropDownItems.Add("KL", null, OnContextmenueClick);
							ti.DisplayStyle = ToolStripItemDisplayStyle.Text;
							ti.BackColor = Color.LightGray;
							ti.ToolTipText = "Kleinwagen";
							ti.Tag = "ME,";
							ti = tsmi.DropDownItems.Add("X", null, OnContextmenueClick);
							ti.DisplayStyle = ToolStripItemDisplayStyle.Text;
							ti.BackColor = Color.LightGray;
							ti.ToolTipText = "gesperrt";
							ti.Tag = "ME,";
							ti = tsmi.DropDownItems.Add("BGL", null, OnContextmenueClick);
							ti.DisplayStyle = ToolStripItemDisplayStyle.Text;
							ti.BackColor = Color.LightGray;
							ti.ToolTipText = "Baugleis";
							ti.Tag = "ME,";
							ti = tsmi.DropDownItems.Add("BUE", null, OnContextmenueClick);
							ti.DisplayStyle = ToolStripItemDisplayStyle.Text;
							ti.BackColor = Color.LightGray;
							ti.ToolTipText = "Bahnübergang";
							ti.Tag = "ME,";
							ti = tsmi.DropDownItems.Add("ARB", null, OnContextmenueClick);
							ti.DisplayStyle = ToolStripItemDisplayStyle.Text;
							ti.BackColor = Color.LightGray;
							ti.ToolTipText = "Arbeitsstelle";
							ti.Tag = "ME,";
							ti = tsmi.DropDownItems.Add("*", null, OnContextmenueClick);
							ti.DisplayStyle = ToolStripItemDisplayStyle.Text;
							ti.BackColor = Color.LightGray;
							ti.ToolTipText = "Merktext";
							ti.Tag = "ME,";
							ti = tsmi.DropDownItems.Add("OB", null, OnContextmenueClick);
							ti.DisplayStyle = ToolStripItemDisplayStyle.Text;
							ti.BackColor = Color.LightGray;
							ti.ToolTipText = "Oberleitung abgeschaltet";
							ti.Tag = "ME,";
							ti = tsmi.DropDownItems.Add("!", null, OnContextmenueClick);
							ti.DisplayStyle = ToolStripItemDisplayStyle.Text;
							ti.BackColor = Color.LightGray;
							ti.ToolTipText = "Betriebliche Bedingung";
							ti.Tag = "ME,";
							ti = tsmi.DropDownItems.Add("BEF", null, OnContextmenueClick);
							ti.DisplayStyle = ToolStripItemDisplayStyle.Text;
							ti.BackColor = Color.LightGray;
							ti.ToolTipText = "Befehl erforderlich";
							ti.Tag = "ME,";
						}
						//************
						tsmi2 = (ToolStripMenuItem)tsmi1a.DropDownItems.Add("ML");
						tsmi2.DisplayStyle = ToolStripItemDisplayStyle.Text;
						tsmi2.BackColor = Color.LightGray;
						tsmi2.ToolTipText = "Merkhinweis löschen";
						// Strecke
						if (prov.IsStrecke == true)
						{
							ti = tsmi2.DropDownItems.Add("RP", null, OnContextmenueClick);
							ti.DisplayStyle = ToolStripItemDisplayStyle.Text;
							ti.BackColor = Color.LightGray;
							ti.ToolTipText = "Räumungsprüfung";
							ti.Tag = "ML,";
							ti = tsmi2.DropDownItems.Add("KL", null, OnContextmenueClick);
							ti.DisplayStyle = ToolStripItemDisplayStyle.Text;
							ti.BackColor = Color.LightGray;
							ti.ToolTipText = "Kleinwagen";
							ti.Tag = "ML,";
							ti = tsmi2.DropDownItems.Add("X", null, OnContextmenueClick);
							ti.DisplayStyle = ToolStripItemDisplayStyle.Text;
							ti.BackColor = Color.LightGray;
							ti.ToolTipText = "gesperrt";
							ti.Tag = "ML,";
							ti = tsmi2.DropDownItems.Add("LF", null, OnContextmenueClick);
							ti.DisplayStyle = ToolStripItemDisplayStyle.Text;
							ti.BackColor = Color.LightGray;
							ti.ToolTipText = "Linksfahren auf dem Gegengleis";
							ti.Tag = "ML,";
							ti = tsmi2.DropDownItems.Add("NLF", null, OnContextmenueClick);
							ti.DisplayStyle = ToolStripItemDisplayStyle.Text;
							ti.BackColor = Color.LightGray;
							ti.ToolTipText = "Nicht links auf dem Gegengleis fahren";
							ti.Tag = "ML,";
							ti = tsmi2.DropDownItems.Add("BGL", null, OnContextmenueClick);
							ti.DisplayStyle = ToolStripItemDisplayStyle.Text;
							ti.BackColor = Color.LightGray;
							ti.ToolTipText = "Baugleis";
							ti.Tag = "ML,";
							ti = tsmi2.DropDownItems.Add("BUE", null, OnContextmenueClick);
							ti.DisplayStyle = ToolStripItemDisplayStyle.Text;
							ti.BackColor = Color.LightGray;
							ti.ToolTipText = "Bahnübergang";
							ti.Tag = "ML,";
							ti = tsmi2.DropDownItems.Add("ARB", null, OnContextmenueClick);
							ti.DisplayStyle = ToolStripItemDisplayStyle.Text;
							ti.BackColor = Color.LightGray;
							ti.ToolTipText = "Arbeitsstelle";
							ti.Tag = "ML,";
							ti = tsmi2.DropDownItems.Add("LUE", null, OnContextmenueClick);
							ti.DisplayStyle = ToolStripItemDisplayStyle.Text;
							ti.BackColor = Color.LightGray;
							ti.ToolTipText = "Lademaßüberschreitung";
							ti.Tag = "ML,";
							ti = tsmi2.DropDownItems.Add("*", null, OnContextmenueClick);
							ti.DisplayStyle = ToolStripItemDisplayStyle.Text;
							ti.BackColor = Color.LightGray;
							ti.ToolTipText = "Merktext";
							ti.Tag = "ML,";
							ti = tsmi2.DropDownItems.Add("OB", null, OnContextmenueClick);
							ti.DisplayStyle = ToolStripItemDisplayStyle.Text;
							ti.BackColor = Color.LightGray;
							ti.ToolTipText = "Oberleitung abgeschaltet";
							ti.Tag = "ML,";
							ti = tsmi2.DropDownItems.Add("!", null, OnContextmenueClick);
							ti.DisplayStyle = ToolStripItemDisplayStyle.Text;
							ti.BackColor = Color.LightGray;
							ti.ToolTipText = "Betriebliche Bedingung";
							ti.Tag = "ML,";
							ti = tsmi2.DropDownItems.Add("BEF", null, OnContextmenueClick);
							ti.DisplayStyle = ToolStripItemDisplayStyle.Text;
							ti.BackColor = Color.LightGray;
							ti.ToolTipText = "Befehl erforderlich";
							ti.Tag = "ML,";
						}
						else
						{
							ti = tsmi2.DropDownItems.Add("AP", null, OnContextmenueClick);
							ti.DisplayStyle = ToolStripItemDisplayStyle.Text;
							ti.BackColor = Color.LightGray;
							ti.ToolTipText = "Abschnittsprüfung";
							ti.Tag = "ML,";
							ti = tsmi2.DropDownItems.Add("KL", null, OnContextmenueClick);
							ti.DisplayStyle = ToolStripItemDisplayStyle.Text;
							ti.BackColor = Color.LightGray;
							ti.ToolTipText = "Kleinwagen";
							ti.Tag = "ML,";
							ti = tsmi2.DropDownItems.Add("X", null, OnContextmenueClick);
							ti.DisplayStyle = ToolStripItemDisplayStyle.Text;
							ti.BackColor = Color.LightGray;
							ti.ToolTipText = "gesperrt";
							ti.Tag = "ML,";
							ti = tsmi2.DropDownItems.Add("BGL", null, OnContextmenueClick);
							ti.DisplayStyle = ToolStripItemDisplayStyle.Text;
							ti.BackColor = Color.LightGray;
							ti.ToolTipText = "Baugleis";
							ti.Tag = "ML,";
							ti = tsmi2.DropDownItems.Add("BUE", null, OnContextmenueClick);
							ti.DisplayStyle = ToolStripItemDisplayStyle.Text;
							ti.BackColor = Color.LightGray;
							ti.ToolTipText = "Bahnübergang";
							ti.Tag = "ML,";
							ti = tsmi2.DropDownItems.Add("ARB", null, OnContextmenueClick);
							ti.DisplayStyle = ToolStripItemDisplayStyle.Text;
							ti.BackColor = Color.LightGray;
							ti.ToolTipText = "Arbeitsstelle";
							ti.Tag = "ML,";
							ti = tsmi2.DropDownItems.Add("*", null, OnContextmenueClick);
							ti.DisplayStyle = ToolStripItemDisplayStyle.Text;
							ti.BackColor = Color.LightGray;
							ti.ToolTipText = "Merktext";
							ti.Tag = "ML,";
							ti = tsmi2.DropDownItems.Add("OB", null, OnContextmenueClick);
							ti.DisplayStyle = ToolStripItemDisplayStyle.Text;
							ti.BackColor = Color.LightGray;
							ti.ToolTipText = "Oberleitung abgeschaltet";
							ti.Tag = "ML,";
							ti = tsmi2.DropDownItems.Add("!", null, OnContextmenueClick);
							ti.DisplayStyle = ToolStripItemDisplayStyle.Text;
							ti.BackColor = Color.LightGray;
							ti.ToolTipText = "Betriebliche Bedingung";
							ti.Tag = "ML,";
							ti = tsmi2.DropDownItems.Add("BEF", null, OnContextmenueClick);
							ti.DisplayStyle = ToolStripItemDisplayStyle.Text;
							ti.BackColor = Color.LightGray;
							ti.ToolTipText = "Befehl erforderlich";
							ti.Tag = "ML,";
						}
					}
					if ((prov.IsEstwSimulation == true) &&
						bmerk && string.IsNullOrEmpty(this.StateProvider.InputLine))
					{
						// GLB and GLF, which report the track occupied or free, appear only when
						// the provider runs a simulation.
						ti = m_menu.Items.Add("GLB", null, OnContextmenueClick);
						ti.DisplayStyle = ToolStripItemDisplayStyle.Text;
						ti.BackColor = Color.LightGray;
						ti.ToolTipText = "Gleis besetzt melden (nur bei Simulation)";
						ti = m_menu.Items.Add("GLF", null, OnContextmenueClick);
						ti.DisplayStyle = ToolStripItemDisplayStyle.Text;
						ti.BackColor = Color.LightGray;
						ti.ToolTipText = "Gleis frei melden (nur bei Simulation)";
					}
					// tsmi is reset so the Andere submenu is created fresh. Its FAE and FHAE
					// entries use the same conditions as FPÜ.
					tsmi = null;
					if (((this.FahrstrassenKontextMenueGleis1 &&
						this.StateProvider.Monitorbild.MonitorBildType == MonitorBildType.RangeOverview)) &&
						bmerk && string.IsNullOrEmpty(this.StateProvider.InputLine))
					{
						if (tsmi == null)
						{
							tsmi = (ToolStripMenuItem)m_menu.Items.Add("Andere");
							tsmi.DisplayStyle = ToolStripItemDisplayStyle.Text;
							tsmi.BackColor = Color.LightGray;
							tsmi.ToolTipText = "Andere Befehle";
						}
						ti = tsmi.DropDownItems.Add("FAE", null, OnContextmenueClick);
						ti.DisplayStyle = ToolStripItemDisplayStyle.Text;
						ti.BackColor = Color.LightGray;
						ti.ToolTipText = "Fahrstraße Einzelelement ohne Festlegung auflösen";
						ti = tsmi.DropDownItems.Add("FHAE", null, OnContextmenueClick);
						ti.DisplayStyle = ToolStripItemDisplayStyle.Text;
						ti.BackColor = Color.LightGray;
						ti.ToolTipText = "Fahrstraße Einzelelement hilfsauflösen";
					}
					// The menu is shown at pt relative to the layer control, and StateProvider is
					// told that a menu is open. OnContextmenueClosed clears that flag again.
					m_menu.Show(m_layerControl, pt);
					this.StateProvider.ContextMenuVisible = true;
				}
			}
		}

		// ----------------------------------------------------------------------
		public void ShowContextMenueBue(Point pt)
		{
			if (this.DataProvider is IBueDataprovider)
			{
				if (this.StateProvider != null)
				{
					IBueDataprovider prov = (IBueDataprovider)this.DataProvider;
					m_menu.Items.Clear();
					m_menu.Closed += new ToolStripDropDownClosedEventHandler(OnContextmenueClosed);
					ToolStripItem ti = null;
					// Anzeige BueStellbefehl und BueStellbefehlSim
					ti = m_menu.Items.Add(prov.EstwStellbefehl + prov.Stellbefehl, null, OnContextmenueClick);
					ti.DisplayStyle = ToolStripItemDisplayStyle.Text;
					ti.BackColor = Color.DarkGray;
					ti.ToolTipText = "Stellbefehl";
					// This uses the same gating rule as bmerk in the track menu.
					bool bMerk = ((!((this.StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayEndpoint) == ContextMenuTypes.CompleteRailwayEndpoint)
						  && ((this.StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayStartpoint) == ContextMenuTypes.CompleteRailwayStartpoint))
						  || (!((this.StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayEndpoint) == ContextMenuTypes.ArrangeRailwayEndpoint)
						  && ((this.StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayStartpoint) == ContextMenuTypes.ArrangeRailwayStartpoint)))
						  || this.StateProvider.GetCurrentContextMenuType() == ContextMenuTypes.None;

					//  Alle Signale die den BÜ zulaufen auf Halt stellen
					if (bMerk && string.IsNullOrEmpty(this.StateProvider.InputLine))
					{
						ti = m_menu.Items.Add("HaGT", null, OnContextmenueClick);
						ti.DisplayStyle = ToolStripItemDisplayStyle.Text;
						ti.BackColor = Color.LightGray;
						ti.ToolTipText = "Alle BÜ zulaufenden Signale auf Halt stellen";
						// Seperator
						ti = m_menu.Items.Add("-", null, (EventHandler)null);
					}
					//  Freimelden mit Schranken
					if (this.SchrankenTyp == SchrankenType.Vollschranken &&
						bMerk && string.IsNullOrEmpty(this.StateProvider.InputLine))
					{
						// UF wird nur angezeigt, wenn die Bahnübergangsfreimeldung nicht automatisch erfolgt.
						if (prov.AutomatischFreimelden == false)
						{
							// UF is offered with Vollschranken only when the provider does not
							// free-report automatically. UHF and a separator follow on the range
							// overview.
							ti = m_menu.Items.Add("UF", null, OnContextmenueClick);
							ti.DisplayStyle = ToolStripItemDisplayStyle.Text;
							ti.BackColor = Color.LightGray;
							ti.ToolTipText = "Bahnübergang mit Schrankenvollabschluss freimelden";
						}
						if (this.StateProvider.Monitorbild.MonitorBildType == MonitorBildType.RangeOverview)
						{
							ti = m_menu.Items.Add("UHF", null, OnContextmenueClick);
							ti.DisplayStyle = ToolStripItemDisplayStyle.Text;
							ti.BackColor = Color.LightGray;
							ti.ToolTipText = "Bahnübergang mit Schrankenvollabschluss hilfsfreimelden";

							//  Seperator
							ti = m_menu.Items.Add("-", null, (EventHandler)null);
						}
					}
					//  Bahnübergang ein bzw. ausschalten
					if (bMerk && string.IsNullOrEmpty(this.StateProvider.InputLine))
					{
						// Dauereinschaltung einschalten
						ti = m_menu.Items.Add("UDE", null, OnContextmenueClick);
						ti.DisplayStyle = ToolStripItemDisplayStyle.Text;
						ti.BackColor = Color.LightGray;
						ti.ToolTipText = "Bahnübergang dauerhaft einschalten";
						// Dauereinschaltung ausschalten (lösch)
						ti = m_menu.Items.Add("UDA", null, OnContextmenueClick);
						ti.DisplayStyle = ToolStripItemDisplayStyle.Text;
						ti.BackColor = Color.LightGray;
						ti.ToolTipText = "Bahnübergang Dauereinschaltung ausschalten(löschen)";
						// Seperator
						ti = m_menu.Items.Add("-", null, (EventHandler)null);
					}
					//  Störungsbehebung
					if ((this.BueType1Nach2 == BueType.FUE
						   || this.BueType2Nach1 == BueType.FUE)
						   && this.StateProvider.Monitorbild.MonitorBildType == MonitorBildType.RangeOverview &&
						   bMerk && string.IsNullOrEmpty(this.StateProvider.InputLine))
					{
						// STR is offered only on the range overview when either direction is FUE.
						ti = m_menu.Items.Add("STR", null, OnContextmenueClick);
						ti.DisplayStyle = ToolStripItemDisplayStyle.Text;
						ti.BackColor = Color.LightGray;
						ti.ToolTipText = "Störungsrücknahme";
					}

					m_menu.Show(m_layerControl, pt);
					this.StateProvider.ContextMenuVisible = true;
				}
			}
		}

		// ----------------------------------------------------------------------
		private void OnContextmenueClick(Object sender, EventArgs args)
		{
			// The clicked item's text selects the command. Crossing commands are the code and a
			// comma followed by EstwStellbefehl and Stellbefehl; track commands append
			// StellbefehlGleis1 as well. Every branch except the first replaces the input line.
			IBueDataprovider prov = (IBueDataprovider)this.DataProvider;
			if (sender is ToolStripDropDownItem)
			{
				ToolStripDropDownItem menueItem = (ToolStripDropDownItem)sender;
				if (menueItem.Text == prov.EstwStellbefehl + prov.Stellbefehl)
				{
					// The plain command item appends rather than replaces, matching a left click
					// on the crossing text.
					this.StateProvider.InputLine += prov.EstwStellbefehl + prov.Stellbefehl;
				}
				else if (menueItem.Text == "HaGT")
				{
					this.StateProvider.InputLine = "HaGT," + prov.EstwStellbefehl + prov.Stellbefehl;
				}
				else if (menueItem.Text == "UF")
				{
					this.StateProvider.InputLine = "UF," + prov.EstwStellbefehl + prov.Stellbefehl;
				}
				else if (menueItem.Text == "UHF")
				{
					this.StateProvider.InputLine = "UHF," + prov.EstwStellbefehl + prov.Stellbefehl;
				}
				else if (menueItem.Text == "UDE")
				{
					this.StateProvider.InputLine = "UDE," + prov.EstwStellbefehl + prov.Stellbefehl;
				}
				else if (menueItem.Text == "UDA")
				{
					this.StateProvider.InputLine = "UDA," + prov.EstwStellbefehl + prov.Stellbefehl;
				}
				else if (menueItem.Text == "STR")
				{
					this.StateProvider.InputLine = "STR," + prov.EstwStellbefehl + prov.Stellbefehl;
				}
				else if (menueItem.Text == "UE")
				{
					this.StateProvider.InputLine = "UE," + prov.EstwStellbefehl + prov.Stellbefehl + prov.StellbefehlGleis1;
				}
				else if (menueItem.Text == "UA")
				{
					this.StateProvider.InputLine = "UA," + prov.EstwStellbefehl + prov.Stellbefehl + prov.StellbefehlGleis1;
				}
				else if (menueItem.Text == "UAS")
				{
					this.StateProvider.InputLine = "UAS," + prov.EstwStellbefehl + prov.Stellbefehl + prov.StellbefehlGleis1;
				}
				else if (menueItem.Text == "UAE")
				{
					this.StateProvider.InputLine = "UAE," + prov.EstwStellbefehl + prov.Stellbefehl + prov.StellbefehlGleis1;
				}
				else if (menueItem.Text == "UHA")
				{
					this.StateProvider.InputLine = "UHA," + prov.EstwStellbefehl + prov.Stellbefehl + prov.StellbefehlGleis1;
				}
				else if (menueItem.Text == "MA")
				{
					this.StateProvider.InputLine = "MA," + prov.EstwStellbefehl + prov.Stellbefehl + prov.StellbefehlGleis1;
				}
				else if (menueItem.Text == "GLB")
				{
					this.StateProvider.InputLine = "GLB," + prov.EstwStellbefehl + prov.Stellbefehl + prov.StellbefehlGleis1;
				}
				else if (menueItem.Text == "GLF")
				{
					this.StateProvider.InputLine = "GLF," + prov.EstwStellbefehl + prov.Stellbefehl + prov.StellbefehlGleis1;
				}
				else if (menueItem.Text == "GHU")
				{
					this.StateProvider.InputLine = "GHU," + prov.EstwStellbefehl + prov.Stellbefehl + prov.StellbefehlGleis1;
				}
				else if (menueItem.Text == "THU")
				{
					this.StateProvider.InputLine = "THU," + prov.EstwStellbefehl + prov.Stellbefehl + prov.StellbefehlGleis1;
				}
				else if (menueItem.Text == "FAE")
				{
					this.StateProvider.InputLine = "FAE," + prov.EstwStellbefehl + prov.Stellbefehl + prov.StellbefehlGleis1;
				}
				else if (menueItem.Text == "FHAE")
				{
					this.StateProvider.InputLine = "FHAE," + prov.EstwStellbefehl + prov.Stellbefehl + prov.StellbefehlGleis1;
				}
				else if (menueItem.Tag is string && ((string)menueItem.Tag).StartsWith("M"))
				{
					// Merker entries build tag, text and a comma. For KL under ME the line starts
					// "ME,KL," and continues with the three provider strings.
					this.StateProvider.InputLine = (string)menueItem.Tag + menueItem.Text + "," + prov.EstwStellbefehl + prov.Stellbefehl + prov.StellbefehlGleis1;
				}
				else if (menueItem.Tag != null)
				{
					// Any other tagged item gets the same prefix without the track part.
					this.StateProvider.InputLine = (string)menueItem.Tag + menueItem.Text + "," + prov.EstwStellbefehl + prov.Stellbefehl;
				}
				// After a click from a drop-down item both selections are cleared. The Closed
				// handler clears them again when the menu closes.
				this.ShowSelectState = false;
				this.ShowGleisSelectState = false;
			}
		}
		// ----------------------------------------------------------------------
		/// <summary>
		/// ContextMenuStripClosed-Event
		/// </summary>
		private void OnContextmenueClosed(object sender, ToolStripDropDownClosedEventArgs args)
		{
			// This runs whenever the menu closes, resetting the StateProvider flag and both
			// selection highlights.
			this.StateProvider.ContextMenuVisible = false;
			ShowSelectState = false;
			ShowGleisSelectState = false;
		}

		// ----------------------------------------------------------------------
		#region Dispose-Methoden
		protected override void Dispose(bool disposing)
		{
			// m_bDisposed guards against repeated calls. The base is disposed first, then the
			// paint object references are dropped and the blink subscription removed, so no
			// further blink ticks reach this control.
			if (!this.m_bDisposed)
			{
				base.Dispose(disposing);
				if (disposing)
				{
					m_PaintObjectLinks = null;
					m_PaintObjectRechts = null;
					if (m_BlinkEventHandler != null)
					{
						EventBlink -= m_BlinkEventHandler;
						m_BlinkEventHandler = null;
					}
				}
			}
		}
		public void Dispose()
		{
			if (!this.m_bDisposed)
			{
				// The public Dispose calls the protected overload with true and suppresses
				// finalization.
				this.Dispose(true);
				GC.SuppressFinalize(this);
			}
		}
		#endregion

		// ######################################################################
		// Eigene Variable
		// ######################################################################
		private bool m_bBlinkState = true;

		// ----------------------------------------------------------------------
		// Steuerung des Blinkens in OnPaint-Methode
		private bool m_bTextBlinking = false; // Text blinkt
		/// <summary>
		/// Non-null only while subscribed to EventBlink; the end of OnPaint_Tracks adds and removes
		/// it.
		/// </summary>
		private BlinkEventHandler m_BlinkEventHandler = null;
		private bool m_bSymbolBlinking = false; // Symbol blinkt

		// ----------------------------------------------------------------------
		private bool m_bRoadProtection = false;
		private bool m_bShowHitAreas = false;        // Zeichnet HitAreas als Hatch
		private readonly ContextMenuStrip m_menu;

		// ----------------------------------------------------------------------
		private bool m_bOccupyStatus = false;
		private bool m_bUsedByCompleteRailway = false;
		private bool m_bUsedByArrangeRailway = false;
		/// <summary>
		/// Layer paint objects for the tracks at ConnectionPoint1 and ConnectionPoint2. The
		/// DataProvider setter creates them and they are null until then, which is why every use
		/// checks for null.
		/// </summary>
		private LayerControl.PaintObject m_PaintObjectLinks = null;
		private LayerControl.PaintObject m_PaintObjectRechts = null;
		private bool m_bIsSelbstblock = false;
		BueType m_bueType1Nach2 = BueType.HP;
		/// <summary>
		/// The direction types start as HP/HP, which UpdateBueType combines to HP, matching
		/// m_BueType.
		/// </summary>
		BueType m_bueType2Nach1 = BueType.HP;

		// ----------------------------------------------------------------------
		// Eigene Eigenschaften
		private BueState m_bueState = BueState.Aus;
		private bool m_bDauerEinschaltung = false;
		private bool m_bAutomatiksperre = false;
		private bool m_bHilfsfreimeldung = false;
		private bool m_bFahrstrassenKontextMenueGleis1 = false;
		private bool m_bAusschaltstörung = false;
		private bool m_bShowGleisSelectState = false;
		private BueEinschaltgrund m_ActualBueEinschaltgrund = BueEinschaltgrund.Aus;
		/// <summary>
		/// BueUeberwachung starts on, so the symbol does not blink until a state change calls for
		/// it.
		/// </summary>
		private bool m_bBueUeberwachung = true;
		private string m_kmText = "km 000,000";
		private bool m_bSupportGfm = true;
		BueType m_BueType = BueType.HP;
		private string m_MerkerGleis1;
		/// <summary>
		/// The default Vollschranken pairs with the default m_BueType HP, the combination the
		/// setters keep together.
		/// </summary>
		private SchrankenType m_SchrankenTyp = SchrankenType.Vollschranken;
	}

}
