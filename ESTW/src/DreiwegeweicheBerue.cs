/*
 * Draws a three-way railway switch as a Windows Forms control derived from UiBase, and turns mouse
 * clicks into command text for the state provider's input line. Every paint handler rebuilds the
 * same transform from RotationFixPoint plus Location, RotationAngle and ScaleFactor. The handlers
 * then draw in a small local frame whose coordinates are mirrored by Mountdirection. Assigning
 * DataProvider builds up to four LayerControl paint objects from the provider's point arrays, one
 * each for the point end and the three legs. The state setters and OnPaint_NoOberleitungGrey keep
 * those objects in step with this control's flags, and most setters invalidate both this control
 * and the layer control. A left click on the symbol appends the element's command to the input
 * line. A right click selects the symbol and opens a context menu, rebuilt on each opening; the
 * chosen entry replaces the input line with a prefixed command, and closing the menu clears the
 * selection again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ESTW;
using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace ESTW
{
	/// <summary>
	/// Beschreibung für DreiwegeweicheBerue.
	/// </summary>
	[DesignTimeVisible(true)]
	[Description("DreiwegeWeiche Berü")]
	[Category("Appearance")]
	[Designer(typeof(UiBaseDesigner))]
	public sealed class DreiwegeweicheBerue : UiBase
	{
		/// <summary>
		/// Holds the exact delegate that OnPaint_Tracks subscribed to EventBlink. Unsubscribing
		/// needs this same instance, so the field is only replaced after removal. It stays null
		/// while neither blink flag is set.
		/// </summary>
		private BlinkEventHandler m_BlinkEventHandler;
		/// <summary>
		/// Set from each blink tick by Dreiwegeweiche_EventBlink. The Switchposition and
		/// Weichenueberwachung setters force it back to true whenever they recompute the blink
		/// flags.
		/// </summary>
		private bool m_bBlinkState = true;
		/// <summary>
		/// True while Switchposition is undef or Weichenueberwachung is false. It is one of the two
		/// flags that OnPaint_Tracks checks to decide whether the blink subscription must exist.
		/// </summary>
		private bool m_bSymbolBlinking;
		/// <summary>
		/// Mirrors ChangePositionRequest. It is the second flag that keeps the blink subscription
		/// alive in OnPaint_Tracks.
		/// </summary>
		private bool m_bVerschlussBlinking;
		private bool m_bChangePositionProtection;
		private bool m_bRoadProtection;
		private bool m_bShowHitAreas;
		/// <summary>
		/// A single menu instance, reused for every right click. ShowContextMenue clears its items
		/// and rebuilds them each time, so no entry survives from the previous opening.
		/// </summary>
		private readonly ContextMenuStrip m_menu;
		private bool m_bOccupyStatus;
		private bool m_bUsedByCompleteRailway;
		private bool m_bUsedByArrangeRailway;
		private bool m_bDeliversFlankprotection;
		private bool m_bTakesFlankprotection;
		private bool m_bChangePositionRequest;
		/// <summary>
		/// These four paint objects stay null until the DataProvider setter finds a non-empty point
		/// array for that section. Once built, they are registered with Layercontrol. Every setter
		/// that pushes state into them checks for null first, because a provider may supply only
		/// some sections.
		/// </summary>
		private LayerControl.PaintObject m_PaintObjectWeichenVorspitze;
		private LayerControl.PaintObject m_PaintObjectWeichenVorSchenkelLinks;
		private LayerControl.PaintObject m_PaintObjectWeichenVorSchenkelRechts;
		private LayerControl.PaintObject m_PaintObjectWeichenVorMittellage;
		/// <summary>
		/// Null until assigned. MerkerText and MerkerTextObExist both derive from it, and through
		/// them it decides the grey fill in OnPaint_SelectionGrids and the OberleitungOff flag of
		/// the paint objects.
		/// </summary>
		private string m_Merker;
		/// <summary>
		/// The actual switch position. It selects which leg gets occupancy or route colours and the
		/// thick pen. The Switchposition setter stores only Linkslage, Mittellage, Rechtslage and
		/// undef here.
		/// </summary>
		private Weichenlage m_Weichenlage = Weichenlage.Rechtslage;
		/// <summary>
		/// Chooses which leg the overlay frame surrounds in PaintOutline and which leg paint object
		/// receives ShowOverlay. It is independent of the actual position in m_Weichenlage.
		/// </summary>
		private Weichenlage m_OverlaySwitchposition = Weichenlage.Rechtslage;
		/// <summary>
		/// Starts as true, so with the default Rechtslage a new switch does not blink until it is
		/// set to undef or this flag is cleared.
		/// </summary>
		private bool m_bWeichenueberwachung = true;
		/// <summary>
		/// Every point table in the paint code branches on this value. Only Mount_1nach2 and
		/// Mount_2nach1 are ever stored, so one of the two branches always applies.
		/// </summary>
		private MountDirection m_Mountdirection = MountDirection.Mount_1nach2;
		/// <summary>
		/// A false value makes OnPaint_Tracks draw that section in white dashes, and it is passed
		/// to the matching paint object as SupportGfm. The DataProvider setter overwrites all four
		/// flags from an IDreiwegeWeichenDataprovider. The AZG, GLB and GLF menu entries need at
		/// least one of them to be true.
		/// </summary>
		private bool m_bSupportGfmWeichenSpitze = true;
		private bool m_bSupportGfmWeichenVorSchenkelRechts = true;
		private bool m_bSupportGfmWeichenVorSchenkelLinks = true;
		private bool m_bSupportGfmWeichenVorMittellage = true;

		/// <summary>
		/// Calls InitializeComponent first so the MouseDown handler is wired. It then writes the
		/// base-class fields directly, which bypasses the overridden properties further down that
		/// return fixed values.
		/// </summary>
		public DreiwegeweicheBerue()
		{
			//
			// Erforderlich für die Windows Form-Designerunterstützung
			//
			InitializeComponent();

			//Set All needed Default Offsetpoints

			m_overlayOffsetPoint = new Point(-16, -14);
			// m_overlayOffsetPoint and m_overlaySize describe a 32 by 28 box centred on the
			// symbol. Dreiwegeweiche_MouseDown uses these fields, not the OverlayOffsetPoint
			// property, as its symbol hit rectangle.
			m_overlaySize = new Size(32, 28);
			m_selectStateOffsetPoint = new Point(-27, -28);
			m_selectStateSize = new Size(55, 56);
			// CompleteRailway is the starting overlay colour, matching the default named in the
			// OverlayColor description.
			m_overlayColor = EstwColor.CompleteRailway;
			m_symbolHitOffsetPoint = new Point(0, 0);
			m_symbolHitSize = new Size(0, 0);
			// The text hit area starts empty on purpose. OnPaint_Tracks replaces an empty offset
			// or size with the default 32 by 28 box on its first paint.
			m_textHitOffsetPoint = Point.Empty;
			m_textHitSize = System.Drawing.Size.Empty;
			// Created here because the field is readonly. Only its items change afterwards.
			m_menu = new ContextMenuStrip();
			
		}

		/// <summary>
		/// GetInvalidateRectangle and every GetRectangle override in this class return
		/// GetRectangleTracks. All layers therefore share one cached bounding box, and each of them
		/// invalidates the same area.
		/// </summary>
		public override Rectangle GetInvalidateRectangle()
		{
			return GetRectangleTracks;
		}

		public override Rectangle GetRectangleSelectionGrids 
		{get {return this.GetRectangleTracks;}}

		public override Rectangle GetRectangleObjectSelectionBorderAndConnectionBlocks
		{get {return this.GetRectangleTracks;}}

		/// <summary>
		/// Draws the frame around one or all legs in the local symbol frame, with the transform
		/// already set by the caller. Each leg is framed by two polylines, one on either side of
		/// its track line. The twelve points are mirrored between the two mount directions, so each
		/// name lands on the opposite side in the other direction. Any point left at the origin is
		/// not used by the branch that draws.
		/// </summary>
		private void PaintOutline(Graphics g, EstwColor color, bool bShowBothStrang, float lineWidth)
		{
			PointF p0 = new PointF(0,0);
			PointF p1 = new PointF(0,0);
			PointF p2 = new PointF(0,0);
			PointF p3 = new PointF(0,0);
			PointF p4 = new PointF(0,0);
			PointF p5 = new PointF(0,0);
			PointF p6 = new PointF(0,0);
			PointF p7 = new PointF(0,0);
			PointF p8 = new PointF(0,0);
			PointF p9 = new PointF(0,0);
			PointF p10 = new PointF(0,0);
			PointF p11= new PointF(0,0);

			// Mount_2nach1 mirrors the Mount_1nach2 table below. For example, the outer point for
			// the upper left frame is (14,-14) in Mount_1nach2 and (-14,14) here.
			if (Mountdirection == MountDirection.Mount_2nach1)
			{
				// 1. Vorspitze (-16 -7)  (-16 7,5)    
				p1 = new PointF(-16,-7); p0 = new PointF(-16,7.5F);   
				// 2. Vorspitze (16.5F -7)  (16.5F 7.5F)    
				p3 = new PointF(16.5F,-7); p2 = new PointF(16.5F,7.5F);

				p9 = new PointF(-14,-14);
				p8 = new PointF(-14,14);
	
				// 1. VorSchenkel    (+4 -7)   (+4  7,5)  
				p6 = new PointF(4,-7); p5 = new PointF(4,7.5F);
				p7 = new PointF(0,-14);   	//Mitte Außen Oben
				p4 = new PointF(0,14);   	//Mitte Außen Unten
				p11 = new PointF(-4,7.5F);
				p10 = new PointF(-4,-7);
			}
			else if(Mountdirection == MountDirection.Mount_1nach2)
			{
				// 1. Vorspitze (+16,5 -7)  (+15,5 7,5)    
				p0 = new PointF(16.5F,-7); p1 = new PointF(15.5F,7.5F);   
				// 2. Vorspitze (-16 -7)  (-16 7.5F)    
				p2 = new PointF(-16,-7); p3 = new PointF(-16,7.5F);

				p8 = new PointF(14,-14);
	
				// 1. VorSchenkel    (-4 -7)   (-4  7,5)  
				p5 = new PointF(-4,-7); p6 = new PointF(-4,7.5F);
				p4 = new PointF(0,-14);	//Mitte Außen Oben 
				p7 = new PointF(0,14);	//Mitte Außen Unten
				p9 = new PointF(14,14);
				p10 = new PointF(4,7.5F);
				p11 = new PointF(4,-7);
			}



			// Square caps extend each segment past its end, so the corners where the polylines
			// meet stay closed.
			using (Pen pen = new Pen(color))
			{
				pen.Width = lineWidth;
				pen.EndCap = LineCap.Square;
				pen.StartCap = LineCap.Square;

				// With bShowBothStrang all three branches run and every leg is framed. Otherwise
				// only the branch equal to OverlaySwitchposition draws. For example, Mittellage
				// without bShowBothStrang draws only the two lines at the end of the method.
				if (OverlaySwitchposition == Weichenlage.Linkslage || bShowBothStrang)
				{
					using (GraphicsPath graphicsPath = new GraphicsPath())
						{
							PointF[] points = {p8,p10,p3};
							graphicsPath.AddLines(points);
							g.DrawPath(pen, graphicsPath);
						}
					using (GraphicsPath graphicsPath = new GraphicsPath())
					{
						PointF[] points = {p4,p5,p2};
						graphicsPath.AddLines(points);
						g.DrawPath(pen, graphicsPath);
					}
				}
				// In Mount_1nach2 the right leg runs from (0,0) to (7,14). Its frame is p7 (0,14)
				// to p6 (-4,7.5) to p3 (-16,7.5) on one side, and p9 (14,14) to p11 (4,-7) to p2
				// (-16,-7) on the other.
				if (OverlaySwitchposition == Weichenlage.Rechtslage || bShowBothStrang)
				{
					using (GraphicsPath graphicsPath = new GraphicsPath())
					{
						PointF[] points = {p7,p6,p3};
						graphicsPath.AddLines(points);
						g.DrawPath(pen, graphicsPath);
					}
					using (GraphicsPath graphicsPath = new GraphicsPath())
					{
						PointF[] points = {p9,p11,p2};
						graphicsPath.AddLines(points);
						g.DrawPath(pen, graphicsPath);
					}
				}
				// The middle position is framed by two straight lines. In Mount_1nach2 these are y
				// = 7.5 from x = 15.5 to -16 and y = -7 from x = 16.5 to -16, one on each side of
				// the through track.
				if (OverlaySwitchposition == Weichenlage.Mittellage || bShowBothStrang)
				{
					using (GraphicsPath graphicsPath = new GraphicsPath())
					{
						PointF[] points = {p1,p3};
						graphicsPath.AddLines(points);
						g.DrawPath(pen, graphicsPath);
					}
					using (GraphicsPath graphicsPath = new GraphicsPath())
					{
						PointF[] points = {p0,p2};
						graphicsPath.AddLines(points);
						g.DrawPath(pen, graphicsPath);
					}
				}
			}
		}
		/// <summary>
		/// Returns the bounding box of the local box x -16..16, y -16..12 after rotation, scaling
		/// and the Location offset, and caches it in m_rectTrack. The two diagonals
		/// (-16,-16)-(16,12) and (-16,12)-(16,-16) together hold all four corners. The union of
		/// their two transformed extents is therefore the axis-aligned box of the rotated corners.
		/// </summary>
		public override Rectangle GetRectangleTracks
		{
			get
			{
				#region cached
				// Only a non-empty result counts as cached. If Layercontrol was disposed, the
				// empty rectangle is stored, but the next call computes it again.
				if (!m_rectTrack.IsEmpty)
				{
					return m_rectTrack;
				}
				else
				{
					Rectangle fRec = new Rectangle(0, 0, 0, 0);
				
					if(!Layercontrol.IsDisposed)
					{
						Rectangle rec2;
						// The Graphics object is created only to build the same matrix that the
						// paint handlers use. The translation here leaves out Location, which is
						// added to the result afterwards.
						Graphics graphics = Layercontrol.CreateGraphics();

						graphics.ResetTransform();
						graphics.TranslateTransform(RotationFixPoint.X, RotationFixPoint.Y);
						graphics.RotateTransform( RotationAngle);
						graphics.ScaleTransform( ScaleFactor,  ScaleFactor);

						Matrix matrix = graphics.Transform;

						System.Drawing.Point[] points = 
						{
							new System.Drawing.Point( -16,-16),
							new System.Drawing.Point( 16, 12),
							new System.Drawing.Point( -16, 12),
							new System.Drawing.Point( 16, -16)
						};
						
						// TransformPoints on Point values rounds the results to whole pixels. The
						// matrix and graphics are disposed straight after, because only the
						// transformed points are needed.
						matrix.TransformPoints(points);
						matrix.Dispose();
						graphics.Dispose();

						#region cacheing
						// Each diagonal is put in left-top-right-bottom order, whichever direction
						// the rotation turned it. Example with angle 0, ScaleFactor 2 and
						// RotationFixPoint (20,20): the points become (-12,-12), (52,44), (-12,44)
						// and (52,-12). The first pair gives LTRB (-12,-12,52,44), and the second
						// pair takes the second branch and gives the same box.
						if (points[0].X <= points[1].X && points[0].Y <= points[1].Y)
							fRec = Rectangle.FromLTRB(points[0].X, points[0].Y, points[1].X, points[1].Y);
						else if (points[0].X <= points[1].X && points[0].Y > points[1].Y)
							fRec = Rectangle.FromLTRB(points[0].X, points[1].Y, points[1].X, points[0].Y);
						else if (points[0].X > points[1].X && points[0].Y <= points[1].Y)
							fRec = Rectangle.FromLTRB(points[1].X, points[0].Y, points[0].X, points[1].Y);
						else
							fRec = Rectangle.FromLTRB(points[1].X, points[1].Y, points[0].X, points[0].Y);

						if (points[2].X <= points[3].X && points[2].Y <= points[3].Y)
							rec2 = Rectangle.FromLTRB(points[2].X, points[2].Y, points[3].X, points[3].Y);
						else if (points[2].X <= points[3].X && points[2].Y > points[3].Y)
							rec2 = Rectangle.FromLTRB(points[2].X, points[3].Y, points[3].X, points[2].Y);
						else if (points[2].X > points[3].X && points[2].Y <= points[3].Y)
							rec2 = Rectangle.FromLTRB(points[3].X, points[2].Y, points[2].X, points[3].Y);
						else
							rec2 = Rectangle.FromLTRB(points[3].X, points[3].Y, points[2].X, points[2].Y);

						// The union covers every corner. Location shifts the box from the
						// control's frame into layer coordinates, matching the translation the
						// paint handlers use.
						fRec = Rectangle.Union(fRec,rec2);
						fRec.X +=  Location.X;
						fRec.Y +=  Location.Y;

						#endregion cacheing

					}
					m_rectTrack =  fRec;
					return m_rectTrack;
				}
				#endregion cached
			}
		}
		public override Rectangle GetRectangleNoOberleitungGrey
		{get {return this.GetRectangleTracks;}}
		public override Rectangle GetRectangleOverlayBorders
		{get {return this.GetRectangleTracks;}}
		public override Rectangle GetRectangleTexts
		{get {return this.GetRectangleTracks;}}

		/// <summary>
		/// Draws only diagnostics: with ShowHitAreas it fills the text hit box pink and the symbol
		/// hit box light green in the local frame. SymbolHitSize always returns 0 by 0, so the
		/// green fill covers no area.
		/// </summary>
		public override void OnPaint_Texts (object sender, PaintEventArgs eventArgs)
		{
			Graphics g = eventArgs.Graphics;
			g.ResetTransform();
			g.TranslateTransform(	(float)(RotationFixPoint.X+Location.X), 
								(float)(RotationFixPoint.Y+Location.Y));
			g.RotateTransform((float)RotationAngle);
			g.ScaleTransform( ScaleFactor,  ScaleFactor);
			g.SmoothingMode = SmoothingMode.AntiAlias;

			if (ShowHitAreas)
			{
				using (HatchBrush hatchBrush = new HatchBrush(HatchStyle.Percent50, Color.Pink))
				{
					Rectangle rec = new Rectangle(TextHitOffsetPoint, TextHitSize);
					g.FillRectangle(hatchBrush, rec);
				}

				using (HatchBrush hatchBrush = new HatchBrush(HatchStyle.Percent50, Color.LightGreen))
				{
					Rectangle rec = new Rectangle(SymbolHitOffsetPoint, SymbolHitSize);
					g.FillRectangle(hatchBrush, rec);
				}
			}
			// The smoothing mode is reset because the Graphics object is shared with the other
			// paint handlers of the layer.
			g.SmoothingMode = SmoothingMode.None;
		}
		/// <summary>
		/// Draws the overlay frame for the leg chosen by OverlaySwitchposition in OverlayColor. The
		/// first call passes eventArgs.Graphics, which is the same object as graphics and so
		/// carries the transform set above.
		/// </summary>
		public override void OnPaint_OverlayBorders (object sender, PaintEventArgs eventArgs)
		{
			Graphics graphics = eventArgs.Graphics;
			graphics.ResetTransform();
			graphics.TranslateTransform(	(float)(RotationFixPoint.X+Location.X), 
				(float)(RotationFixPoint.Y+Location.Y));
			graphics.RotateTransform((float)RotationAngle);
			graphics.ScaleTransform( ScaleFactor,  ScaleFactor);
			EstwColor fOverlayColor = OverlayColor;

			if (ShowWeichenlaufkette)
			{
				PaintOutline (eventArgs.Graphics, EstwColor.YellowColor, true, 1.0f);
			}
			if (ShowOverlay)
			{
				PaintOutline(graphics, fOverlayColor, false ,1.0f);
			}
			
		}
		/// <summary>
		/// Fills the outline of the whole three-way switch when the symbol is selected or its
		/// Merker holds OB. With neither condition, nothing is painted.
		/// </summary>
		public override void OnPaint_SelectionGrids(object sender, PaintEventArgs eventArgs)
		{
			Graphics graphics = eventArgs.Graphics;
			graphics.ResetTransform();
			graphics.TranslateTransform( RotationFixPoint.X + Location.X, 
				(float)(RotationFixPoint.Y + Location.Y));
			graphics.RotateTransform(RotationAngle);
			graphics.ScaleTransform(ScaleFactor,  ScaleFactor);
			if (ShowSelectState || MerkerTextObExist)
			{
				PointF p0 = new PointF(0,0);
				PointF p1 = new PointF(0,0);
				PointF p2 = new PointF(0,0);
				PointF p3 = new PointF(0,0);
				PointF p4 = new PointF(0,0);
				PointF p5 = new PointF(0,0);
				PointF p6 = new PointF(0,0);
				PointF p7 = new PointF(0,0);
				PointF p8 = new PointF(0,0);
				PointF p9 = new PointF(0,0);
				PointF p10 = new PointF(0,0);
				PointF p11= new PointF(0,0);

				if (Mountdirection == MountDirection.Mount_2nach1)
				{
					// 1. Vorspitze (-16 -8,5)  (-16 8,5)    
					p0 = new PointF(-16,-8.5F); p1 = new PointF(-16,8.5F);   
					// 2.  Vorspitze (16.5F -8,5)  (16.5F 8.5)    
					p2 = new PointF(16.5F,-8.5F); p3 = new PointF(16.5F,8.5F);

					p4 = new PointF(1,-14); 	p5 = new PointF(-17,-14);    
					p6 = new PointF(-12,-8.5F); p7 = new PointF(5,-8.5F);

					p8 = new PointF(-17,14.5F); p9 = new PointF(1,14.5F);
					p10 = new PointF(-12,8.5F);   p11 = new PointF(5,8.5F);
				}
				else if (Mountdirection == MountDirection.Mount_1nach2)
				{
					// 1. Vorspitze (+16,5 8.5)  (16,5 -8,5)    
					p0 = new PointF(16.5F,8.5F); p1 = new PointF(16.5F,-8.5F);   
					// 2. Vorspitze (-16 8.5F)  (-16 -8.5F)    
					p2 = new PointF(-16,8.5F); p3 = new PointF(-16,-8.5F);  

					p4 = new PointF(-1,14.5F); 	p5 = new PointF(17,14.5F);    
					p6 = new PointF(12,8.5F); 	p7 = new PointF(-5,8.5F);

					p8 = new PointF(17,-14); 	p9 = new PointF(-1,-14);
					p10 = new PointF(12,-8.5F);   p11 = new PointF(-5,-8.5F);
				}
				

				// The twelve points walk once around the outline: the point end, then one outer
				// leg, across the middle leg's end, the other outer leg, and back. AddPolygon
				// closes the shape from p1 back to p0.
				PointF[] array = new PointF[]
					{
						p0,
						p6,
						p5,
						p4,
						p7,
						p2,
						p3,
						p11,
						p9,
						p8,
						p10,
						p1
					};

				using( GraphicsPath graphicsPath = new GraphicsPath() )
				{
					graphicsPath.AddPolygon( array );
					// The hatch is used only when the symbol is selected and the brush type is
					// Hatch. A selected symbol with the Solid type gets a solid fill in
					// SelectStateColor.
					if (SelectStateBrush == SelectStateBrushType.Hatch && ShowSelectState)
					{
						using( HatchBrush brush = new HatchBrush(HatchStyle.Percent50, SelectStateColor, BackColor ) )
						{
							graphics.FillPath( brush, graphicsPath);
						}
					}
					else
					{
						if (ShowSelectState)
						{
							using( SolidBrush brush = new SolidBrush(SelectStateColor))
							{
								graphics.FillPath( brush, graphicsPath);
							}
						}
						else
						{
							// This branch is reached only when MerkerTextObExist is true and the
							// symbol is not selected, so grey marks a Merker containing OB.
							using( SolidBrush brush = new SolidBrush(EstwColor.GrayColor))
							{
								graphics.FillPath( brush, graphicsPath);
							}
						}
					}
				 }
			}
		}

		/// <summary>
		/// Copies the control's state into the four layer paint objects before the layer draws
		/// them, because they hold their own copies of colour, width, selection and overlay flags.
		/// Each block is guarded because a section exists only if the data provider supplied points
		/// for it. The leg blocks differ from the point-end block in one way: a leg gets the thick
		/// pen and the overlay only when its own position matches.
		/// </summary>
		public override void OnPaint_NoOberleitungGrey(object sender, PaintEventArgs eventArgs)
		{
			if (this.m_PaintObjectWeichenVorSchenkelLinks!=null)
			{
				m_PaintObjectWeichenVorSchenkelLinks.OberleitungOff = MerkerTextObExist;
				m_PaintObjectWeichenVorSchenkelLinks.SelectStateBrush = this.SelectStateBrush;
				m_PaintObjectWeichenVorSchenkelLinks.Selection = ShowSelectState;
				m_PaintObjectWeichenVorSchenkelLinks.BackColor = BackColor;
				m_PaintObjectWeichenVorSchenkelLinks.SelectStateColor = SelectStateColor;

				// A solid selection shows the leg in black, except when a route uses the switch,
				// where the route colour from GetLinkerStrangFarbe stays visible.
				if (ShowSelectState && SelectStateBrush == SelectStateBrushType.Solid &&
					!UsedByCompleteRailway && !UsedByArrangeRailway)
				{
					this.m_PaintObjectWeichenVorSchenkelLinks.StrangFarbe = EstwColor.BlackColor;
				}
				else
				{
					EstwColor eSpitze = GetLinkerStrangFarbe();
					this.m_PaintObjectWeichenVorSchenkelLinks.StrangFarbe = eSpitze;
				}

				// The thick pen goes only to the leg that is set, and only when a route uses the
				// switch and RoadProtection is false. Example: UsedByArrangeRailway with
				// Switchposition Rechtslage gives width 3 to the right leg and width 1 to this
				// one.
				if ((UsedByCompleteRailway || UsedByArrangeRailway) && RoadProtection == false &&
					Switchposition == Weichenlage.Linkslage)
				{
					this.m_PaintObjectWeichenVorSchenkelLinks.PenWidth = 3;
				}
				else
				{
					this.m_PaintObjectWeichenVorSchenkelLinks.PenWidth = 1;
				}


				this.m_PaintObjectWeichenVorSchenkelLinks.RoadProtection = this.RoadProtection;

				// Only the leg that OverlaySwitchposition frames shows the overlay. This matches
				// the branch PaintOutline chooses for the same value.
				if (this.ShowOverlay && OverlaySwitchposition == Weichenlage.Linkslage)
				{
					this.m_PaintObjectWeichenVorSchenkelLinks.ShowOverlay = true;
				}
				else
				{
					this.m_PaintObjectWeichenVorSchenkelLinks.ShowOverlay = false;
				}

				this.m_PaintObjectWeichenVorSchenkelLinks.OverlayColor = OverlayColor;
				this.m_PaintObjectWeichenVorSchenkelLinks.ShowWeichenlaufkette = this.ShowWeichenlaufkette;
				this.m_PaintObjectWeichenVorSchenkelLinks.SupportGfm = this.SupportGfmWeichenVorSchenkelLinks;
			}

			if (this.m_PaintObjectWeichenVorSchenkelRechts!=null)
			{
				m_PaintObjectWeichenVorSchenkelRechts.OberleitungOff = MerkerTextObExist;
				m_PaintObjectWeichenVorSchenkelRechts.SelectStateBrush = this.SelectStateBrush;
				m_PaintObjectWeichenVorSchenkelRechts.Selection = ShowSelectState;
				m_PaintObjectWeichenVorSchenkelRechts.BackColor = BackColor;
				m_PaintObjectWeichenVorSchenkelRechts.SelectStateColor = SelectStateColor;

				if (ShowSelectState && SelectStateBrush == SelectStateBrushType.Solid &&
					!UsedByCompleteRailway && !UsedByArrangeRailway)
				{
					this.m_PaintObjectWeichenVorSchenkelRechts.StrangFarbe = EstwColor.BlackColor;
				}
				else
				{
					EstwColor eSpitze = GetRechterStrangFarbe();
					this.m_PaintObjectWeichenVorSchenkelRechts.StrangFarbe = eSpitze;
				}


				if ((UsedByCompleteRailway || UsedByArrangeRailway) && RoadProtection == false &&
					Switchposition == Weichenlage.Rechtslage)
				{
					this.m_PaintObjectWeichenVorSchenkelRechts.PenWidth = 3;
				}
				else
				{
					this.m_PaintObjectWeichenVorSchenkelRechts.PenWidth = 1;
				}

				this.m_PaintObjectWeichenVorSchenkelRechts.RoadProtection = this.RoadProtection;

				if (this.ShowOverlay && OverlaySwitchposition == Weichenlage.Rechtslage)
				{
					this.m_PaintObjectWeichenVorSchenkelRechts.ShowOverlay = true;
				}
				else
				{
					this.m_PaintObjectWeichenVorSchenkelRechts.ShowOverlay = false;
				}

				this.m_PaintObjectWeichenVorSchenkelRechts.OverlayColor = OverlayColor;
				this.m_PaintObjectWeichenVorSchenkelRechts.ShowWeichenlaufkette = this.ShowWeichenlaufkette;
				this.m_PaintObjectWeichenVorSchenkelRechts.SupportGfm = this.SupportGfmWeichenVorSchenkelRechts;
			}

			if (this.m_PaintObjectWeichenVorMittellage!=null)
			{
				m_PaintObjectWeichenVorMittellage.OberleitungOff = MerkerTextObExist;
				m_PaintObjectWeichenVorMittellage.SelectStateBrush = this.SelectStateBrush;
				m_PaintObjectWeichenVorMittellage.Selection = ShowSelectState;
				m_PaintObjectWeichenVorMittellage.BackColor = BackColor;
				m_PaintObjectWeichenVorMittellage.SelectStateColor = SelectStateColor;

				if ( ShowSelectState && SelectStateBrush == SelectStateBrushType.Solid &&
					!UsedByCompleteRailway  && !UsedByArrangeRailway)
				{
					this.m_PaintObjectWeichenVorMittellage.StrangFarbe = EstwColor.BlackColor;
				}
				else
				{
					EstwColor eSpitze = GetMittelStrangFarbe();
					this.m_PaintObjectWeichenVorMittellage.StrangFarbe = eSpitze;
				}

				if ((UsedByCompleteRailway || UsedByArrangeRailway) && RoadProtection == false &&
					Switchposition == Weichenlage.Mittellage)
				{
					this.m_PaintObjectWeichenVorMittellage.PenWidth = 3;
				}
				else
				{
					this.m_PaintObjectWeichenVorMittellage.PenWidth = 1;
				}
				this.m_PaintObjectWeichenVorMittellage.RoadProtection = this.RoadProtection;
				if (this.ShowOverlay && OverlaySwitchposition == Weichenlage.Mittellage)
				{
					this.m_PaintObjectWeichenVorMittellage.ShowOverlay = true;
				}
				else
				{
					this.m_PaintObjectWeichenVorMittellage.ShowOverlay = false;
				}
				this.m_PaintObjectWeichenVorMittellage.OverlayColor = OverlayColor;
				this.m_PaintObjectWeichenVorMittellage.ShowWeichenlaufkette = this.ShowWeichenlaufkette;
				this.m_PaintObjectWeichenVorMittellage.SupportGfm = this.SupportGfmWeichenVorMittellage;
			}

			// The point end is shared by all three positions. It therefore gets the thick pen
			// whenever any route uses the switch without RoadProtection, and it follows
			// ShowOverlay without checking OverlaySwitchposition.
			if (this.m_PaintObjectWeichenVorspitze!=null)
			{
				m_PaintObjectWeichenVorspitze.OberleitungOff = MerkerTextObExist;
				m_PaintObjectWeichenVorspitze.SelectStateBrush = this.SelectStateBrush;
				m_PaintObjectWeichenVorspitze.Selection = ShowSelectState;
				m_PaintObjectWeichenVorspitze.BackColor = BackColor;
				m_PaintObjectWeichenVorspitze.SelectStateColor = SelectStateColor;

				if ( ShowSelectState && SelectStateBrush == SelectStateBrushType.Solid &&
					!UsedByCompleteRailway && !UsedByArrangeRailway)
				{
					this.m_PaintObjectWeichenVorspitze.StrangFarbe = EstwColor.BlackColor;
				}
				else
				{
					EstwColor eSpitze = GetSpitzeFarbe();
					this.m_PaintObjectWeichenVorspitze.StrangFarbe = eSpitze;
				}

				if ((UsedByCompleteRailway||UsedByArrangeRailway) && RoadProtection == false)
				{
					this.m_PaintObjectWeichenVorspitze.PenWidth = 3;
				}
				else
				{
					this.m_PaintObjectWeichenVorspitze.PenWidth = 1;
				}
				this.m_PaintObjectWeichenVorspitze.RoadProtection = this.RoadProtection;
				this.m_PaintObjectWeichenVorspitze.ShowOverlay = this.ShowOverlay;
				this.m_PaintObjectWeichenVorspitze.OverlayColor = OverlayColor;
				this.m_PaintObjectWeichenVorspitze.ShowWeichenlaufkette = this.ShowWeichenlaufkette;
				this.m_PaintObjectWeichenVorspitze.SupportGfm = this.SupportGfmWeichenSpitze;
			}
		}

		/// <summary>
		/// designt die Weiche.
		/// </summary>
		public override void OnPaint_Tracks(object sender, PaintEventArgs eventArgs)
		{
			// Antialiasing is turned on here and not turned off at the end, unlike OnPaint_Texts.
			// The transform is the one every handler rebuilds: translate to RotationFixPoint plus
			// Location, rotate by degrees, then scale.
			Graphics g = eventArgs.Graphics;
			g.SmoothingMode = SmoothingMode.AntiAlias;
			g.ResetTransform();
			g.TranslateTransform(	(float)(RotationFixPoint.X + Location.X), 
				(float)(RotationFixPoint.Y + Location.Y));
			g.RotateTransform( RotationAngle);
			g.ScaleTransform( ScaleFactor,  ScaleFactor);

			PointF pSchenkelLinks = new PointF(0, 0);
			PointF pSchenkelLinksM = new PointF(0, 0);
			PointF pSchenkelRechts = new PointF(0, 0);
			PointF pSchenkelRechtsM = new PointF(0, 0);
			PointF pSchenkelMitte = new PointF(0, 0);
			PointF pSchenkelMitteM = new PointF(0, 0);
			PointF pSpitze = new PointF(0, 0);
			PointF pSpitzeM = new PointF(0, 0);

			// Every track line starts at the local origin and runs to an outer end. The outer ends
			// are the same values as WeichenspitzePoint, WeichenschenkelLinksPoint,
			// WeichenschenkelRechtsPoint and WeichenschenkelMittePoint, so connected elements meet
			// the drawn lines.
			if (Mountdirection == MountDirection.Mount_2nach1)
			{
				pSchenkelLinksM = new PointF(-7, 14);
				pSchenkelLinks = new PointF(0, 0); //Mitte
				pSchenkelRechtsM = new PointF(-7, -14);
				pSchenkelRechts = new PointF(0, 0); //Mitte
				pSchenkelMitte = new PointF(0,0);
				pSchenkelMitteM = new PointF(-16, 0);
				pSpitze = new PointF(0,0);
				pSpitzeM = new PointF(16, 0);
			}
			else if (Mountdirection == MountDirection.Mount_1nach2)
			{
				pSchenkelLinksM = new PointF(7, -14);
				pSchenkelLinks = new PointF(0, 0); //Mitte
				pSchenkelRechtsM = new PointF(7, 14);
				pSchenkelRechts = new PointF(0, 0); //Mitte
				pSchenkelMitte = new PointF(0,0);
				pSchenkelMitteM = new PointF(16, 0);
				pSpitze = new PointF(0,0);
				pSpitzeM = new PointF(-16, 0);
			}

			// The text hit area is filled in lazily. The constructor and the Mountdirection setter
			// leave it empty, and the first paint after either one restores the 32 by 28 box
			// around the centre.
			if (this.TextHitOffsetPoint == Point.Empty)
			{
				this.m_textHitOffsetPoint = new Point(-16, -14);
			}

			if (this.TextHitSize == Size.Empty)
			{
				this.m_textHitSize	 = new Size(32, 28);
			}

			// The colours are computed once per paint. Only the leg that matches Switchposition
			// can differ from yellow; see GetLinkerStrangFarbe.
			EstwColor eRechterStrang = GetRechterStrangFarbe();
			EstwColor eLinkerStrang = GetLinkerStrangFarbe();
			EstwColor eMittelStrang = GetMittelStrangFarbe();
			EstwColor eSpitze = GetSpitzeFarbe();

			#region draw Weichenspitze
			using (Pen penSpitze = new Pen(eSpitze))
			{
				// The point end is on every path through the switch. It is thick whenever any
				// route uses the switch, unless RoadProtection replaces the single line with two
				// thin parallel ones.
				if ((UsedByCompleteRailway || UsedByArrangeRailway) && RoadProtection == false)
				{
					penSpitze.Width = 3;
				}
				else
				{
					penSpitze.Width = 1;
				}
				#endregion draw Weichenspitze

				#region WeichenschenkelMitte
				using (Pen penMittelStrang = new Pen(eMittelStrang))
				{
					// Equivalent to: a route of either kind uses the switch, the position is
					// Mittellage, and RoadProtection is false. The two leg pens below use the same
					// rule for their own position.
					if (((UsedByCompleteRailway
						&& Switchposition == Weichenlage.Mittellage) || (UsedByArrangeRailway
						&& Switchposition == Weichenlage.Mittellage)) && RoadProtection == false)

					{
						penMittelStrang.Width = 3;
					}
					else
					{
						penMittelStrang.Width = 1;
					}
					#endregion WeichenschenkelMitte

					#region draw LinkerStrang
					using (Pen penLinkerStrang = new Pen(eLinkerStrang))
					{
						if (((UsedByCompleteRailway
							&& Switchposition == Weichenlage.Linkslage) ||(UsedByArrangeRailway
							&& Switchposition == Weichenlage.Linkslage)) && RoadProtection == false)
						{
							penLinkerStrang.Width = 3;
						}
						else
						{
							penLinkerStrang.Width = 1;
						}
						#endregion draw LinkerStrang

						#region draw RechterStrang
						using (Pen penRechterStrang = new Pen(eRechterStrang))
						{
							if (((UsedByCompleteRailway
								&& Switchposition == Weichenlage.Rechtslage) ||(UsedByArrangeRailway
								&& Switchposition == Weichenlage.Rechtslage)) && RoadProtection == false)
							{
								penRechterStrang.Width = 3;
							}
							else
							{
								penRechterStrang.Width = 1;
							}
							#endregion draw RechterStrang

							#region Weichenspitze
							// Square caps make the point end and the legs overlap at the origin,
							// so the symbol has no gap at its centre.
							penSpitze.EndCap = LineCap.Square;
							Color myColor;

							if (RoadProtection == false)
							{
								// The colour is saved because a section without Gfm support is
								// drawn with the same pen in white dashes. Colour and dash style
								// are put back after each line, so later lines drawn with this pen
								// are unaffected.
								myColor = penSpitze.Color;
                            if (!this.SupportGfmWeichenSpitze)
                            {
								penSpitze.Color = EstwColor.WhiteColor;
								penSpitze.DashStyle = DashStyle.Dash;
							}
								g.DrawLine(penSpitze, pSpitze, pSpitzeM);
								penSpitze.Color = myColor;
								penSpitze.DashStyle = DashStyle.Solid;
							}
							else
							{
								myColor = penSpitze.Color;
								if (!this.SupportGfmWeichenSpitze)
								{
									penSpitze.Color = EstwColor.WhiteColor;
									penSpitze.DashStyle = DashStyle.Dash;
								}
								g.DrawLine(penSpitze,new PointF(pSpitze.X, pSpitze.Y+4F), new PointF(pSpitzeM.X, pSpitzeM.Y+4));
								g.DrawLine(penSpitze,new PointF(pSpitze.X, pSpitze.Y-4F), new PointF(pSpitzeM.X, pSpitzeM.Y-4));
								penSpitze.Color = myColor;
								penSpitze.DashStyle = DashStyle.Solid;

							}
							#endregion Weichenspitze

							#region Weichenschenkel

							penRechterStrang.EndCap = LineCap.Square;
							penLinkerStrang.EndCap = LineCap.Square;
							penMittelStrang.EndCap = LineCap.Square;

							// Without RoadProtection each leg is a single line from the origin to
							// its outer end, drawn in the same save, override and restore pattern
							// as the point end.
							if (RoadProtection == false)
							{
								myColor = penLinkerStrang.Color;
								if (!this.SupportGfmWeichenVorSchenkelLinks)
								{
								penLinkerStrang.Color = EstwColor.WhiteColor;
								penLinkerStrang.DashStyle = DashStyle.Dash;
							}
								g.DrawLine(penLinkerStrang, pSchenkelLinks, pSchenkelLinksM);
								penLinkerStrang.Color = myColor;
								penLinkerStrang.DashStyle = DashStyle.Solid;
								myColor = penRechterStrang.Color;
								if (!this.SupportGfmWeichenVorSchenkelRechts)
								{
									penRechterStrang.Color = EstwColor.WhiteColor;
									penRechterStrang.DashStyle = DashStyle.Dash;
								}
								g.DrawLine(penRechterStrang, pSchenkelRechts, pSchenkelRechtsM);
								penRechterStrang.Color = myColor;
								penRechterStrang.DashStyle = DashStyle.Solid;

								myColor = penMittelStrang.Color;
								if (!this.SupportGfmWeichenVorMittellage)
								{
									penMittelStrang.Color = EstwColor.WhiteColor;
									penMittelStrang.DashStyle = DashStyle.Dash;
								}
								g.DrawLine(penMittelStrang, pSchenkelMitte, pSchenkelMitteM);
								penMittelStrang.Color = myColor;
								penMittelStrang.DashStyle = DashStyle.Solid;
							}
							else
							{
								myColor = penLinkerStrang.Color;
								if (!this.SupportGfmWeichenVorSchenkelLinks)
								{
									penLinkerStrang.Color = EstwColor.WhiteColor;
									penLinkerStrang.DashStyle = DashStyle.Dash;
								}

								if (Mountdirection == MountDirection.Mount_1nach2)
								{
									g.DrawLine(penLinkerStrang,new PointF(pSchenkelLinks.X-4+2.66F, pSchenkelLinks.Y-4), new PointF(pSchenkelLinksM.X-4, pSchenkelLinksM.Y));
									g.DrawLine(penLinkerStrang,new PointF(pSchenkelLinks.X+4+2.66F, pSchenkelLinks.Y-4), new PointF(pSchenkelLinksM.X+4, pSchenkelLinksM.Y));
								}
								else if (Mountdirection == MountDirection.Mount_2nach1)
								{
									g.DrawLine(penLinkerStrang,new PointF(pSchenkelLinks.X-4-2.66F, pSchenkelLinks.Y+4), new PointF(pSchenkelLinksM.X-4, pSchenkelLinksM.Y));
									g.DrawLine(penLinkerStrang,new PointF(pSchenkelLinks.X+4-2.66F, pSchenkelLinks.Y+4), new PointF(pSchenkelLinksM.X+4, pSchenkelLinksM.Y));
								}

								penLinkerStrang.Color= myColor;
								penLinkerStrang.DashStyle = DashStyle.Solid;

								
								myColor = penRechterStrang.Color;
								if (!this.SupportGfmWeichenVorSchenkelRechts)
								{
								penRechterStrang.Color = EstwColor.WhiteColor;
								penRechterStrang.DashStyle = DashStyle.Dash;
							}
								// The right leg uses the same offsets with the y sign flipped. In
								// Mount_1nach2 the lines run from (-1.34,4) to (3,14) and from
								// (6.66,4) to (11,14).
								if (Mountdirection == MountDirection.Mount_1nach2)
								{
									g.DrawLine(penRechterStrang, new PointF(pSchenkelRechts.X-4+2.66F, pSchenkelRechts.Y+4), new PointF(pSchenkelRechtsM.X-4, pSchenkelRechtsM.Y));
									g.DrawLine(penRechterStrang, new PointF(pSchenkelRechts.X+4+2.66F, pSchenkelRechts.Y+4), new PointF(pSchenkelRechtsM.X+4, pSchenkelRechtsM.Y));
								}
								else if (Mountdirection == MountDirection.Mount_2nach1)
								{
									g.DrawLine(penRechterStrang, new PointF(pSchenkelRechts.X-4-2.66F, pSchenkelRechts.Y-4), new PointF(pSchenkelRechtsM.X-4, pSchenkelRechtsM.Y));
									g.DrawLine(penRechterStrang, new PointF(pSchenkelRechts.X+4-2.66F, pSchenkelRechts.Y-4), new PointF(pSchenkelRechtsM.X+4, pSchenkelRechtsM.Y));
								}

								penRechterStrang.Color = myColor;
								penRechterStrang.DashStyle = DashStyle.Solid;

								myColor = penMittelStrang.Color;
								if (!this.SupportGfmWeichenVorMittellage)
								{
									penMittelStrang.Color = EstwColor.WhiteColor;
									penMittelStrang.DashStyle = DashStyle.Dash;
								}

								// The middle leg is horizontal, so both lines start at the same
								// shifted x and differ only in y. In Mount_1nach2 they run from
								// (6.66,-4) to (16,-4) and from (6.66,4) to (16,4).
								if (Mountdirection == MountDirection.Mount_1nach2)
								{
									g.DrawLine(penMittelStrang,new PointF(pSchenkelMitte.X+4+2.66F, pSchenkelMitte.Y-4), new PointF(pSchenkelMitteM.X, pSchenkelMitteM.Y-4));
									g.DrawLine(penMittelStrang,new PointF(pSchenkelMitte.X+4+2.66F, pSchenkelMitte.Y+4), new PointF(pSchenkelMitteM.X, pSchenkelMitteM.Y+4));
								}
								else if (Mountdirection == MountDirection.Mount_2nach1)
								{
									g.DrawLine(penMittelStrang, new PointF(pSchenkelMitte.X-4-2.66F, pSchenkelMitte.Y-4), new PointF(pSchenkelMitteM.X, pSchenkelMitteM.Y-4));
									g.DrawLine(penMittelStrang, new PointF(pSchenkelMitte.X-4-2.66F, pSchenkelMitte.Y+4), new PointF(pSchenkelMitteM.X, pSchenkelMitteM.Y+4));
								}

								penMittelStrang.Color = myColor;
								penMittelStrang.DashStyle = DashStyle.Solid;
							}
							#endregion Weichenschenkel
						}
					}
					#region Zielsignalkette
					// The blink subscription is checked on every track paint, so a flag change
					// takes effect on the next repaint. Example: ChangePositionRequest set to true
					// invalidates the control, the next paint subscribes, and later each blink
					// tick invalidates again through Dreiwegeweiche_EventBlink. The null checks
					// keep the handler from being added twice or removed when it is absent.
					if (m_bSymbolBlinking || m_bVerschlussBlinking)
					{
						if (m_BlinkEventHandler == null)
						{
							this.m_BlinkEventHandler = new BlinkEventHandler(Dreiwegeweiche_EventBlink);
							EventBlink += m_BlinkEventHandler;
						}
					}
					else
					{
						if (m_BlinkEventHandler != null)
						{
							EventBlink -= m_BlinkEventHandler;
							this.m_BlinkEventHandler = null;
						}
					}
					#endregion Zielsignalkette
				}
			}
		}

		/// <summary>
		/// Checks in priority order: occupied is red, then a complete route, then an arrange route,
		/// then yellow. Example: OccupyStatus and UsedByCompleteRailway both true gives red.
		/// </summary>
		private EstwColor GetSpitzeFarbe()
		{
			if (OccupyStatus)
				return EstwColor.RedColor;
			if (UsedByCompleteRailway)
				return EstwColor.CompleteRailway;
			if (UsedByArrangeRailway)
				return EstwColor.ArrangeRailway;

			return EstwColor.YellowColor;
		}

		/// <summary>
		/// Uses the same priority as GetSpitzeFarbe, applied only when the switch is in Linkslage.
		/// In every other position the left leg is yellow, whatever the occupancy or route flags
		/// say.
		/// </summary>
		private EstwColor GetLinkerStrangFarbe()
		{
			if (OccupyStatus && Switchposition == Weichenlage.Linkslage)
				return EstwColor.RedColor;
			if (UsedByCompleteRailway && Switchposition == Weichenlage.Linkslage)
				return EstwColor.CompleteRailway;
			if (UsedByArrangeRailway && Switchposition == Weichenlage.Linkslage)
				return EstwColor.ArrangeRailway;
			if (Switchposition == Weichenlage.Linkslage)
				return EstwColor.YellowColor;

			return EstwColor.YellowColor;
		}
			
		/// <summary>
		/// Uses the same rule for the middle leg: the status colours apply only in Mittellage, and
		/// any other position gives yellow.
		/// </summary>
		private EstwColor GetMittelStrangFarbe()
		{
			if (OccupyStatus && Switchposition == Weichenlage.Mittellage)
				return EstwColor.RedColor;
			if (UsedByCompleteRailway && Switchposition == Weichenlage.Mittellage)
				return EstwColor.CompleteRailway;
			if (UsedByArrangeRailway && Switchposition == Weichenlage.Mittellage)
				return EstwColor.ArrangeRailway;
			if (Switchposition == Weichenlage.Mittellage)
				return EstwColor.YellowColor;

			return EstwColor.YellowColor;
		}

		/// <summary>
		/// Uses the same rule for the right leg: the status colours apply only in Rechtslage, and
		/// any other position gives yellow.
		/// </summary>
		private EstwColor GetRechterStrangFarbe()
		{
			if (OccupyStatus && Switchposition == Weichenlage.Rechtslage)
				return EstwColor.RedColor;
			if (UsedByCompleteRailway && Switchposition == Weichenlage.Rechtslage)
				return EstwColor.CompleteRailway;
			if (UsedByArrangeRailway && Switchposition == Weichenlage.Rechtslage)
				return EstwColor.ArrangeRailway;
			if (Switchposition == Weichenlage.Rechtslage)
				return EstwColor.YellowColor;

			return EstwColor.YellowColor;

		}

		/// <summary>
		/// Stores the new blink phase and repaints. This runs only while OnPaint_Tracks keeps the
		/// handler subscribed.
		/// </summary>
		private void Dreiwegeweiche_EventBlink(object sender, BlinkEventArgs e)
		{
			m_bBlinkState = e.BlinkStateOn;
			Invalidate();
		}

		/// <summary>
		/// Maps a local symbol point into the control's frame with the paint transform minus
		/// Location, then subtracts 100 from both coordinates. The DataProvider setter adds
		/// Location plus 100 back, so the two offsets cancel. Example: RotationFixPoint (10,10),
		/// angle 0, scale 2 and point (-16,0) give (-22,10), then (-122,-90) here, and (-22 +
		/// Location.X, 10 + Location.Y) after the caller adds its offset.
		/// </summary>
		private PointF GetRotatedPoint(PointF point)
		{
			Graphics g = this.CreateGraphics();
			g.ResetTransform();
			g.TranslateTransform( RotationFixPoint.X, 
				(float)RotationFixPoint.Y);
			g.RotateTransform(RotationAngle );
			g.ScaleTransform( ScaleFactor,  ScaleFactor);
			Matrix matrix = g.Transform;
			PointF[] fPoints = new PointF[]
			{
				point
			};
			matrix.TransformPoints( fPoints );
			fPoints[0].X = (float)(fPoints[0].X - 100);
			fPoints[0].Y = (float)(fPoints[0].Y - 100);

			return fPoints[0];
        }

		#region Properties
		[DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public override global::ESTW.ClientServerInterfaces.ESTWStellwerk.IDataProvider DataProvider
        {
            get
            {
				return base.DataProvider;
            }
			// Rebuilds the layer paint objects on every assignment, so a new provider never leaves
			// old sections registered with the layer control.
			set
			{
				base.DataProvider = value;

				// The old objects are removed first because new ones are created under the same
				// names below. Without this step the layer would draw both the old and the new
				// paths.
				if(m_PaintObjectWeichenVorspitze !=null && Layercontrol !=null)
				{
					Layercontrol.RemovePaintObject(m_PaintObjectWeichenVorspitze);
				}
				if(m_PaintObjectWeichenVorSchenkelLinks != null && Layercontrol !=null)
				{
					Layercontrol.RemovePaintObject(m_PaintObjectWeichenVorSchenkelLinks);
				}
				if(m_PaintObjectWeichenVorSchenkelRechts != null && Layercontrol !=null)
				{
					Layercontrol.RemovePaintObject(m_PaintObjectWeichenVorSchenkelRechts);
				}
				if(m_PaintObjectWeichenVorMittellage != null && Layercontrol !=null)
				{
					Layercontrol.RemovePaintObject(m_PaintObjectWeichenVorMittellage);
				}

				// Only an IDreiwegeWeichenDataprovider supplies section points and Gfm flags. For
				// any other provider this block is skipped, and only the Weichenueberwachung
				// refresh at the end runs.
				if(DataProvider is IDreiwegeWeichenDataprovider)
				{
					IDreiwegeWeichenDataprovider fDataprovider = (IDreiwegeWeichenDataprovider)DataProvider;

					// Each path starts at this switch's own connection point in layer coordinates,
					// followed by the provider's points unchanged. Example: a provider array of 3
					// points gives a 4-point path. An empty or null array leaves that section
					// without a paint object.
					if( fDataprovider.WeichenVorspitze != null && fDataprovider.WeichenVorspitze.Length > 0)
					{
						m_PaintObjectWeichenVorspitze = LayerControl.CreatePaintObject(this, Name + "WeichenVorspitze");
						PointF[] vPoints = new PointF[fDataprovider.WeichenVorspitze.Length+1];
						vPoints[0] = this.GetRotatedPoint(this.WeichenspitzePoint);
						vPoints[0].X +=  Location.X+100;
						vPoints[0].Y +=  Location.Y+100;
						for (int i = 0;i<fDataprovider.WeichenVorspitze.Length;i++)
						{
							vPoints[i+1] = fDataprovider.WeichenVorspitze[i];
						}
						m_PaintObjectWeichenVorspitze.AddGraphicPath(vPoints);
						if (Layercontrol!=null) 
						{
							Layercontrol.AddPaintObject(m_PaintObjectWeichenVorspitze);	
						}
					}

					if(fDataprovider.WeichenVorSchenkelLinks != null && fDataprovider.WeichenVorSchenkelLinks.Length > 0)
					{
						m_PaintObjectWeichenVorSchenkelLinks = LayerControl.CreatePaintObject(this, Name + "WeichenVorSchenkelLinks");
						PointF[] vPoints = new PointF[fDataprovider.WeichenVorSchenkelLinks.Length+1];
						vPoints[0] = this.GetRotatedPoint(this.WeichenschenkelLinksPoint);
						vPoints[0].X +=  Location.X+100;
						vPoints[0].Y +=  Location.Y+100;
						for (int i = 0;i<fDataprovider.WeichenVorSchenkelLinks.Length;i++)
						{
							vPoints[i+1] = fDataprovider.WeichenVorSchenkelLinks[i];
						}
						m_PaintObjectWeichenVorSchenkelLinks.AddGraphicPath(vPoints);
						if (Layercontrol!=null) 
						{
							Layercontrol.AddPaintObject(m_PaintObjectWeichenVorSchenkelLinks);
						}
					}

					if(fDataprovider.WeichenVorSchenkelRechts != null && fDataprovider.WeichenVorSchenkelRechts.Length > 0)
					{
						m_PaintObjectWeichenVorSchenkelRechts = LayerControl.CreatePaintObject(this, Name + "WeichenVorSchenkelRechts");
						PointF[] vPoints = new PointF[fDataprovider.WeichenVorSchenkelRechts.Length+1];
						vPoints[0] = this.GetRotatedPoint(this.WeichenschenkelRechtsPoint);
						vPoints[0].X +=  Location.X+100;
						vPoints[0].Y +=  Location.Y+100;
						for (int i = 0;i<fDataprovider.WeichenVorSchenkelRechts.Length;i++)
						{
							vPoints[i+1] = fDataprovider.WeichenVorSchenkelRechts[i];
						}
						m_PaintObjectWeichenVorSchenkelRechts.AddGraphicPath(vPoints);
				
						if (Layercontrol!=null) 
						{
							Layercontrol.AddPaintObject(m_PaintObjectWeichenVorSchenkelRechts);
						}
					}
					if(fDataprovider.WeichenVorMittellage   != null && fDataprovider.WeichenVorMittellage.Length > 0)
					{
						m_PaintObjectWeichenVorMittellage = LayerControl.CreatePaintObject(this, Name + "WeichenVorWeichenVorMittellage");
						PointF[] vPoints = new PointF[fDataprovider.WeichenVorMittellage.Length+1];
						vPoints[0] = this.GetRotatedPoint(WeichenschenkelMittePoint);
						vPoints[0].X +=  Location.X+100;
						vPoints[0].Y +=  Location.Y+100;
						for (int i = 0;i<fDataprovider.WeichenVorMittellage.Length;i++)
						{
							vPoints[i+1] = fDataprovider.WeichenVorMittellage[i];
						}
						m_PaintObjectWeichenVorMittellage.AddGraphicPath(vPoints);
				
						if (Layercontrol!=null) 
						{
							Layercontrol.AddPaintObject(m_PaintObjectWeichenVorMittellage);
						}
					}

					// The Gfm flags come from the provider and go through the setters, so each
					// change also repaints this control and the layer.
					this.SupportGfmWeichenSpitze = fDataprovider.SupportGfmWeichenSpitze;
					this.SupportGfmWeichenVorSchenkelLinks = fDataprovider.SupportGfmWeichenVorSchenkelLinks;
					this.SupportGfmWeichenVorSchenkelRechts = fDataprovider.SupportGfmWeichenVorSchenkelRechts;
					this.SupportGfmWeichenVorMittellage = fDataprovider.SupportGfmWeichenVorMittellage;
				}

				// Assigning the property to itself runs its setter again. This recomputes
				// m_bSymbolBlinking from the current position and supervision state after the
				// provider change.
				this.Weichenueberwachung = this.Weichenueberwachung; 
			}
		}

		/// <summary>
		/// The point end is at x = -16 in Mount_1nach2 and at x = 16 in Mount_2nach1. This is the
		/// same as pSpitzeM in OnPaint_Tracks and the start of the Vorspitze path.
		/// </summary>
		[DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
		[ESTWBrowsable(false)]
		[Browsable(false)]
		public PointF WeichenspitzePoint	{get {if(Mountdirection == MountDirection.Mount_2nach1) return new PointF(16.0f, 0.0f); else return new PointF(-16.0f, 0.0f);}}

		[DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
		[ESTWBrowsable(false)]
		[Browsable(false)]
		public PointF WeichenschenkelRechtsPoint {get {if(Mountdirection == MountDirection.Mount_2nach1) return new PointF(-7, -14); else return new PointF(7, 14);}}

		[DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
		[ESTWBrowsable(false)]
		[Browsable(false)]
		public PointF WeichenschenkelLinksPoint			{get {if(Mountdirection == MountDirection.Mount_2nach1) return new PointF(-7, 14); else return new PointF(7, -14);}}

		[DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
		[ESTWBrowsable(false)]
		[Browsable(false)]
		[global::System.ComponentModel.ReadOnly(true)]
		public override global::System.Drawing.PointF[] ConnectionPoints
		{
			get
			{
				return new PointF[]
				{
					WeichenspitzePoint,
					WeichenschenkelRechtsPoint,
					WeichenschenkelLinksPoint,
					WeichenschenkelMittePoint
				};
			}
		}

		[DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
		[ESTWBrowsable(false)]
		[Browsable(false)]
		public PointF WeichenschenkelMittePoint	{get {if(Mountdirection == MountDirection.Mount_2nach1) return new PointF(-16.0f, 0.0f); else return new PointF(16.0f, 0.0f);}}

		/// <summary>
		/// The getter is fixed at (-27,-28) and the setter discards its value.
		/// ResetSelectStateOffsetPoint therefore changes nothing, and
		/// ShouldSerializeSelectStateOffsetPoint always returns false.
		/// </summary>
		[DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
		[ESTWBrowsable(false)]
		[Browsable(false)]
		public override Point SelectStateOffsetPoint
		{
			get 
			{
				return new Point(-27, -28);
			}
			set {}
		}
		public override void ResetSelectStateOffsetPoint()
		{
			this.SelectStateOffsetPoint = new Point(-27, -28);
		}
		public override bool ShouldSerializeSelectStateOffsetPoint()
		{
			return !this.SelectStateOffsetPoint.Equals(new Point(-27, -28));
		}

		/// <summary>
		/// Fixed in the same way as SelectStateOffsetPoint. It differs from the
		/// m_overlayOffsetPoint field, which the constructor sets to (-16,-14) and which the mouse
		/// hit test reads.
		/// </summary>
		[DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
		[ESTWBrowsable(false)]
		[Browsable(false)]
		public override Point OverlayOffsetPoint
		{
			get 
			{
				return new Point(-27, -28);
			}
			set {}
		}
		public override void ResetOverlayOffsetPoint()
		{
			this.OverlayOffsetPoint = new Point(-27, -28);
		}
		public override bool ShouldSerializeOverlayOffsetPoint()
		{
			return !this.OverlayOffsetPoint.Equals(new Point(-27, -28));
		}

		/// <summary>
		/// Fixed at 55 by 56. The setter discards values, so Reset has no effect and nothing is
		/// serialized. The hit test reads the m_overlaySize field instead.
		/// </summary>
		[DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
		[ESTWBrowsable(false)]
		[Browsable(false)]
		public override Size OverlaySize
		{
			get 
			{
				return new Size(55, 56);
			}
			set {}
		}
		public override void ResetOverlaySize()
		{
			this.OverlaySize = new Size(55, 56);
		}
		public override bool ShouldSerializeOverlaySize()
		{
			return !this.OverlaySize.Equals(new Size(55, 56));
		}

		/// <summary>
		/// Fixed at the same 55 by 56 box. Reset has no effect and ShouldSerialize always returns
		/// false.
		/// </summary>
		[DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
		[ESTWBrowsable(false)]
		[Browsable(false)]
		public override Size SelectStateSize
		{
			get 
			{
				return new Size(55, 56);
			}
			set {}
		}
		public override void ResetSelectStateSize()
		{
			this.SelectStateSize = new Size(55, 56);
		}
		public override bool ShouldSerializeSelectStateSize()
		{
			return !this.SelectStateSize.Equals(new Size(55, 56));
		}

		/// <summary>
		/// The four hit properties below are fixed at zero and their setters discard values. The
		/// empty symbol hit size is why the green hit area in OnPaint_Texts shows nothing.
		/// </summary>
		[DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
		[ESTWBrowsable(false)]
		[Browsable(false)]
		public override Point ArrangeRailwayHitOffsetPoint
		{
			get {return new Point(0,0);}
			set {}
		}

		[DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
		[ESTWBrowsable(false)]
		[Browsable(false)]
		public override Point SymbolHitOffsetPoint
		{
			get {return new Point(0,0);}
			set {}
		}

		[DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
		[ESTWBrowsable(false)]
		[Browsable(false)]
		public override Size SymbolHitSize
		{
			get {return new Size(0,0);}
			set {}
		}

		[DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
		[ESTWBrowsable(false)]
		[Browsable(false)]
		public override Size ArrangeRailwayHitSize
		{
			get {return new Size(0,0);}
			set {}
		}
		#region new SelectState Brush for Datahiding

		[DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
		[DefaultValue(SelectStateBrushType.Hatch)]
		[Category("ESTWDesigner")]
		[Description("SelectState Brush (default = Hatch) für den ESTW SelectState")]
		[DisplayName("Selektion Füllmuster")]
		[ESTWBrowsable(true)]
		[Browsable(true)]
		public override SelectStateBrushType SelectStateBrush
		{
			get {return base.SelectStateBrush;}
			set 
			{
				if (SelectStateBrush != value)
				{
					if(m_PaintObjectWeichenVorSchenkelLinks != null)
					{
						m_PaintObjectWeichenVorSchenkelLinks.SelectStateBrush = value;
					}
					if(m_PaintObjectWeichenVorSchenkelRechts != null)
					{
						m_PaintObjectWeichenVorSchenkelRechts.SelectStateBrush = value;
					}
					if(m_PaintObjectWeichenVorMittellage != null)
					{
						m_PaintObjectWeichenVorMittellage.SelectStateBrush = value;
					}
					if(m_PaintObjectWeichenVorspitze != null)
					{
						m_PaintObjectWeichenVorspitze.SelectStateBrush = value;
					}
					base.SelectStateBrush = value;
					Invalidate();
					m_layerControl.Invalidate();
				}
			}
		}
		#endregion new SelectState Brush for Datahiding

		[DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
		[DefaultValue(false)]
		[Category("ESTWDesigner")]
		[Description("Gegen Umstellen gesperrt (default = false)")]
		[DisplayName("Umstellsperre")]
		[ESTWBrowsable(true)]
		[Browsable(true)]
		public bool ChangePositionProtection
		{
			get { return m_bChangePositionProtection; }
			set
			{
				if (m_bChangePositionProtection != value)
				{
					m_bChangePositionProtection = value;
					Invalidate();
				}
			}
		}

		#region Merker
		[DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
		[DefaultValue("")]
		[Category("ESTWDesigner")]
		[Description("Merker Text z.B. OB=Oberleitung fehlt (default = Leertext)")]
		[DisplayName("Merker")]
		[ESTWBrowsable(true)]
		[Browsable(true)]
		public string Merker
		{
			get {return m_Merker;}
			set 
			{
				if (m_Merker != value)
				{
					//First set...
					m_arrangeRailwayHitSize = new Size(0,0);
					m_arrangeRailwayHitOffsetPoint = new Point(0,0);

					//Then set

					m_Merker = value;

					// reset paintobject cache
					if(m_PaintObjectWeichenVorSchenkelLinks != null)
					{
						m_PaintObjectWeichenVorSchenkelLinks.OberleitungOff = MerkerTextObExist;
					}
					if(m_PaintObjectWeichenVorSchenkelRechts != null)
					{
						m_PaintObjectWeichenVorSchenkelRechts.OberleitungOff = MerkerTextObExist;
					}
					if(m_PaintObjectWeichenVorMittellage != null)
					{
						m_PaintObjectWeichenVorMittellage.OberleitungOff = MerkerTextObExist;
					}
					if(m_PaintObjectWeichenVorspitze != null)
					{
						m_PaintObjectWeichenVorspitze.OberleitungOff = MerkerTextObExist;
					}

					Invalidate();
					m_layerControl.Invalidate();
				}
			}
		}

		/// <summary>
		/// Removes each "OB " and then each remaining "OB" from Merker, and adds a trailing space
		/// if anything was removed and text remains. Examples: "OB X" gives "X ", "OB" gives "",
		/// "X" stays "X", and null stays null.
		/// </summary>
		string MerkerText
		{get {string merkertext = Merker;
				 if ((Merker != null) &&(Merker != ""))
				 {
					 merkertext = Merker.Replace("OB ","");
					 merkertext = merkertext.Replace("OB","");
					 if (merkertext != Merker && merkertext != "" )
					 {
						  merkertext += " ";
					 }
				 }
				 return merkertext;}}
			 
		/// <summary>
		/// True exactly when MerkerText differs from Merker, which means some OB was removed.
		/// Example: "OB X" gives true, while "X", an empty string and null give false.
		/// </summary>
		bool MerkerTextObExist
		{get{return MerkerText != Merker;}}


		#endregion Merker

		[DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
		[DefaultValue(true)]
		[Category("ESTWDesigner")]
		[Description("Weiche hat Gleisfreimeldung an der Weichenspitze (default = true)")]
		[DisplayName("GFM Weichenspitze vorhanden")]
		[ESTWBrowsable(true)]
		[Browsable(true)]
		public bool SupportGfmWeichenSpitze
		{
			get { return m_bSupportGfmWeichenSpitze; }
			set
			{
				if (m_bSupportGfmWeichenSpitze != value)
				{
					m_bSupportGfmWeichenSpitze = value;
					Invalidate();
					m_layerControl.Invalidate();
				}
			}
		}

		[DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
		[DefaultValue(true)]
		[Category("ESTWDesigner")]
		[Description("Weiche hat Gleisfreimeldung am WeichenVorSchenkelLinks (default = true)")]
		[DisplayName("GFM WeichenVorSchenkelLinks vorhanden")]
		[ESTWBrowsable(true)]
		[Browsable(true)]
		public bool SupportGfmWeichenVorSchenkelLinks
		{
			get { return m_bSupportGfmWeichenVorSchenkelLinks; }
			set
			{
				if (m_bSupportGfmWeichenVorSchenkelLinks != value)
				{
					m_bSupportGfmWeichenVorSchenkelLinks = value;
					Invalidate();
					m_layerControl.Invalidate();
				}
			}
		}

		[DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
		[DefaultValue(true)]
		[Category("ESTWDesigner")]
		[Description("Weiche hat Gleisfreimeldung an WeichenVorMittellage (default = true)")]
		[DisplayName("GFM WeichenVorMittellage vorhanden")]
		[ESTWBrowsable(true)]
		[Browsable(true)]
		public bool SupportGfmWeichenVorMittellage
		{
			get { return m_bSupportGfmWeichenVorMittellage; }
			set
			{
				if (m_bSupportGfmWeichenVorMittellage != value)
				{
					m_bSupportGfmWeichenVorMittellage = value;
					Invalidate();
					m_layerControl.Invalidate();
				}
			}
		}

		[DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
		[DefaultValue(true)]
		[Category("ESTWDesigner")]
		[Description("Weiche hat Gleisfreimeldung am WeichenVorSchenkelRechts (default = true)")]
		[DisplayName("GFM WeichenVorSchenkelRechts vorhanden")]
		[ESTWBrowsable(true)]
		[Browsable(true)]
		public bool SupportGfmWeichenVorSchenkelRechts
		{
			get { return m_bSupportGfmWeichenVorSchenkelRechts; }
			set
			{
				if (m_bSupportGfmWeichenVorSchenkelRechts != value)
				{
					m_bSupportGfmWeichenVorSchenkelRechts = value;
					Invalidate();
					m_layerControl.Invalidate();
				}
			}
		}

		[DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
		[DefaultValue(false)]
		[Category("ESTWDesigner")]
		[Description("Gegen Befahren gesperrt (default = false)")]
		[DisplayName("Befahrsperre")]
		[ESTWBrowsable(true)]
		[Browsable(true)]
		public bool RoadProtection
		{
			get {return this.m_bRoadProtection;}
			set
			{
				if(m_bRoadProtection != value)
				{
					m_bRoadProtection = value;

					if(m_PaintObjectWeichenVorSchenkelLinks !=null)
					{
						m_PaintObjectWeichenVorSchenkelLinks.RoadProtection = m_bRoadProtection;
					}
					if(m_PaintObjectWeichenVorSchenkelRechts !=null)
					{
						m_PaintObjectWeichenVorSchenkelRechts.RoadProtection = m_bRoadProtection;
					}
					if(m_PaintObjectWeichenVorspitze !=null)
					{
						m_PaintObjectWeichenVorspitze.RoadProtection = m_bRoadProtection;
					}
					Invalidate();
					m_layerControl.Invalidate();
				}
			}
		}

		[DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
		[DefaultValue(false)]
		[Category("ESTWDesigner")]
		[Description("Aufforderung zum Umstellen (default = false)")]
		[DisplayName("Umstellaufforderung")]
		[ESTWBrowsable(true)]
		[Browsable(true)]
		public bool ChangePositionRequest
		{
			get {return m_bChangePositionRequest;}
			set
			{
				if (m_bChangePositionRequest != value)
				{
					m_bChangePositionRequest = value;
					m_bVerschlussBlinking = value;
					Invalidate();
				}
			}
		}

	
		[DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
		[DefaultValue(false)]
		[Category("ESTWDesigner")]
		[Description("Weiche durch Zug/Lok besetzt (default = false)")]
		[DisplayName("Besetzt")]
		[ESTWBrowsable(true)]
		[Browsable(true)]
		public bool OccupyStatus
		{
			get {return this.m_bOccupyStatus;}
			set
			{
				if(m_bOccupyStatus != value)
				{
					m_bOccupyStatus = value;
					Invalidate();
					m_layerControl.Invalidate();
				}
			}
		}

		[DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
		[DefaultValue(false)]
		[Category("ESTWDesigner")]
		[Description("Maustreffer Flächen anzeigen (default = false)")]
		[DisplayName("Maustreffer Flächen ein/aus")]
		[ESTWBrowsable(true)]
		[Browsable(true)]
		public bool ShowHitAreas
		{
			get { return m_bShowHitAreas; }
			set
			{
				if (m_bShowHitAreas != value)
				{
					m_bShowHitAreas = value;
					Invalidate();
				}
			}
		}

		[DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
		[DefaultValue(false)]
		[Category("ESTWDesigner")]
		[Description("Weichenlaufkette Ausleuchtung anzeigen (default = false)")]
		[DisplayName("Weichenlaufkette ein/aus")]
		[ESTWBrowsable(true)]
		[Browsable(true)]
		public bool ShowWeichenlaufkette
        {
            get
            {
				return false;
            }
			set
			{
				//Property missing by design
			}
        }

		[DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
		[DefaultValue(Weichenlage.Rechtslage)]
		[Category("ESTWDesigner")]
		[Description("Farbrahmensymbol ändern (default = Rechtslage)")]
		[DisplayName("Farbrahmen Weichenlage")]
		[ESTWBrowsable(true)]
		[Browsable(true)]
		public Weichenlage OverlaySwitchposition
		{
			get {return this.m_OverlaySwitchposition;}
			set
			{
				if(m_OverlaySwitchposition != value)
				{
					m_OverlaySwitchposition = value;
					Invalidate();
					m_layerControl.Invalidate();
				}
			}
		}

		[DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
		[DefaultValue(Weichenlage.Rechtslage)]
		[Category("ESTWDesigner")]
		[Description("Weichenlage ändern (default = Rechtslage)")]
		[DisplayName("Weichenlage")]
		[ESTWBrowsable(true)]
		[Browsable(true)]
		public Weichenlage Switchposition
		{
			get {return m_Weichenlage;}
			set
			{
				if (value == Weichenlage.undef || !this.Weichenueberwachung)
				{
					m_bSymbolBlinking = true;
					m_bBlinkState = true;
				}
				else
				{
					m_bSymbolBlinking = false;
					m_bBlinkState = true;
				}

				if (m_Weichenlage != value)
				{
					// Only Linkslage, Mittellage, Rechtslage and undef are stored. Any other value is
					// dropped, but it still causes a repaint.
					if (value == Weichenlage.Linkslage || value == Weichenlage.Mittellage || value == Weichenlage.Rechtslage ||
						value == Weichenlage.undef)
						this.m_Weichenlage = value;
					Invalidate();
					m_layerControl.Invalidate();
				}
				

				
			}
		}

		[DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
		[DefaultValue(false)]
		[Category("ESTWDesigner")]
		[Description("Selektion ändern (Default = false)")]
		[DisplayName("Selektion")]
		[ESTWBrowsable(true)]
		[Browsable(true)]
		public override bool ShowSelectState
		{
			get { return base.ShowSelectState;}
			set 
			{
				if(m_PaintObjectWeichenVorSchenkelLinks != null)
				{
                    m_PaintObjectWeichenVorSchenkelLinks.Selection = value;
				}
				if(m_PaintObjectWeichenVorSchenkelRechts != null)
				{
					m_PaintObjectWeichenVorSchenkelRechts.Selection = value;
				}
				if(m_PaintObjectWeichenVorMittellage != null)
				{
					m_PaintObjectWeichenVorMittellage.Selection = value;
				}
				if(m_PaintObjectWeichenVorspitze != null)
				{
					m_PaintObjectWeichenVorspitze.Selection = value;
				}
				base.ShowSelectState = value;
				m_layerControl.Invalidate();
			}
		}

		[DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
		[Category("ESTWDesigner")]
		[Description("Farbe für ESTW Overlay Rechteck-Rahmen (Default = CompleteRailway)")]
		[ESTWBrowsable(true)]
		[Browsable(true)]
		[DisplayName("Farbrahmen Farbe")]
		[TypeConverter(typeof(EstwColorConverter))]
		[Editor(typeof(EstwColorEditor), typeof(UITypeEditor))]
		public override EstwColor OverlayColor
		{
			get {return base.OverlayColor;}
			set {base.OverlayColor = value;}
		}

		[DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
		[DefaultValue(false)]
		[Category("ESTWDesigner")]
		[Description("ESTW Overlay Rechteck-Rahmen anzeigen(Default = false)")]
		[DisplayName("Farbrahmen einschalten")]
		[ESTWBrowsable(true)]
		[Browsable(true)]
		public override bool ShowOverlay
		{
			get {return base.ShowOverlay;}
			set {base.ShowOverlay = value;
				m_layerControl.Invalidate();
			}
		}

		[DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
		[DefaultValue(false)]
		[Category("ESTWDesigner")]
		[Description("Weiche in Zugstraße verwendet (default = false)")]
		[DisplayName("Verwendung Zugstraße")]
		[ESTWBrowsable(true)]
		[Browsable(true)]
		public bool UsedByCompleteRailway
		{
			get {return this.m_bUsedByCompleteRailway;}
			set
			{
				if(m_bUsedByCompleteRailway != value)
				{
					m_bUsedByCompleteRailway = value;
					Invalidate();
					m_layerControl.Invalidate();
				}
			}
		}

		[DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
		[DefaultValue(false)]
		[Category("ESTWDesigner")]
		[Description("Weiche in Rangierstraße verwendet (default = false)")]
		[DisplayName("Verwendung Rangierstraße")]
		[ESTWBrowsable(true)]
		[Browsable(true)]
		public bool UsedByArrangeRailway
		{
			get {return this.m_bUsedByArrangeRailway;}
			set
			{
				if(m_bUsedByArrangeRailway != value)
				{
					m_bUsedByArrangeRailway = value;
					Invalidate();
					m_layerControl.Invalidate();
				}
			}
		}

		[DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
		[DefaultValue(false)]
		[Category("ESTWDesigner")]
		[Description("Weiche durch Fahrstraße verschlossen (default = false)")]
		[DisplayName("Verschluss")]
		[ESTWBrowsable(true)]
		[Browsable(true)]
		public bool Verschluss
		{
			get
			{
					return false;
			} 
			set
			{
				//property missing
			}
		}

		[DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
		[DefaultValue(false)]
		[Category("ESTWDesigner")]
		[Description("Weiche bietet anderen Fahrstraßen Flankenschutz (default = false)")]
		[DisplayName("Flankenschutz bieten")]
		[ESTWBrowsable(true)]
		[Browsable(true)]
		public bool DeliversFlankprotection
		{
			get {return m_bDeliversFlankprotection;}
			set
			{
				if (m_bDeliversFlankprotection != value)
				{
					m_bDeliversFlankprotection = value;
					Invalidate();
				}
			}
		}

		[DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
		[DefaultValue(false)]
		[Category("ESTWDesigner")]
		[Description("Weiche besitzt Flankenschutz (default = false)")]
		[DisplayName("Flankenschutz Besitz")]
		[ESTWBrowsable(true)]
		[Browsable(true)]
		public bool TakesFlankprotection
		{
			get {return m_bTakesFlankprotection;}
			set
			{
				if (m_bTakesFlankprotection != value)
				{
					m_bTakesFlankprotection = value;
					Invalidate();
				}
			}
		}

		[DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
		[DefaultValue(true)]
		[Category("ESTWDesigner")]
		[Description("Weiche in überwachter Endposition (default = true)")]
		[DisplayName("Weichenüberwachung")]
		[ESTWBrowsable(true)]
		[Browsable(true)]
		public bool Weichenueberwachung
		{
			get {return m_bWeichenueberwachung;}
			set
			{
				// The rule is the same as in Switchposition, checked from this side. Together they
				// keep m_bSymbolBlinking equal to (undef or not supervised), whichever of
				// the two is set last.
				if (Switchposition == Weichenlage.undef || !value)
				{
					m_bSymbolBlinking = true;
					m_bBlinkState = true;
				}
				else
				{
					m_bSymbolBlinking = false;
					m_bBlinkState = true;
				}


				// The blink flags above update on every assignment. The DataProvider setter relies
				// on this when it assigns the property to itself, so a repaint here is needed only
				// for a real change.
				if (m_bWeichenueberwachung != value)
				{
					m_bWeichenueberwachung = value;
					Invalidate();
				}
			}
		}

		[DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
		[DefaultValue(MountDirection.Mount_1nach2)]
		[Category("ESTWDesigner")]
		[Description("Weicheneinbaulage ändern (default = Mount_1nach2)")]
		[DisplayName("Weicheneinbaulage")]
		[ESTWBrowsable(true)]
		[Browsable(true)]
		public MountDirection Mountdirection
		{
			get {return this.m_Mountdirection;}
			set
			{
				if(m_Mountdirection != value)
				{
					if (value == MountDirection.Mount_1nach2 || value == MountDirection.Mount_2nach1)
					{
						m_Mountdirection = value;
					}
					// after changing mount direction the textposition has to be changed 
					//the same time the datahiding feature uses the hookpoints
					this.m_textHitOffsetPoint = Point.Empty;
					this.m_textHitSize = System.Drawing.Size.Empty;
					 Invalidate();
				}
			}
		}
		#endregion Properties


		#region Mouse Handling

		
		/// <summary>
		/// Hit-tests a mouse press in the symbol's local frame. The text box is tested first; by
		/// default it is the same 32 by 28 box as the symbol box, so the text branch handles those
		/// clicks. Both branches act the same way: right opens the menu, left appends the command.
		/// </summary>
		private void Dreiwegeweiche_MouseDown(object sender, MouseEventArgs e)
		{
			MouseButtons mbtn = e.Button;
			
			Rectangle fTextRec = new Rectangle(this.TextHitOffsetPoint, this.TextHitSize);
			Rectangle fSymbolRec = new Rectangle(m_overlayOffsetPoint, m_overlaySize);

			System.Drawing.Point[] pTransformedPoint = new System.Drawing.Point[1];

			using (Graphics g = CreateGraphics())
			{
				g.ResetTransform();
				g.TranslateTransform(	(float)(RotationFixPoint.X+Location.X), 
										(float)(RotationFixPoint.Y+Location.Y));
				g.RotateTransform((float)RotationAngle);
				g.ScaleTransform( ScaleFactor,  ScaleFactor);
				pTransformedPoint[0] = e.Location;
				// Converting from device to world space inverts the paint transform. Example: with
				// RotationFixPoint plus Location at (50,40), angle 0 and scale 1, a click at
				// (45,30) becomes (-5,-10), which lies inside the box from (-16,-14) of size 32 by
				// 28.
				g.TransformPoints(CoordinateSpace.World, CoordinateSpace.Device, pTransformedPoint);
			}

			// Clicks are ignored unless a three-way provider and a state provider are present,
			// because both branches read from them.
			if (!(DataProvider is IDreiwegeWeichenDataprovider)) return;
			if (StateProvider == null) return;

			if(fTextRec.Contains(pTransformedPoint[0]))
			{
				if(mbtn == MouseButtons.Right)
				{
					// The symbol is marked with a hatched selection while its menu is open.
					// OnContextmenueClick and OnContextmenueClosed clear the selection again.
					this.SelectStateBrush = SelectStateBrushType.Hatch;
					this.ShowSelectState = true;
					this.ShowContextMenue(e.Location);
				}
				else if(mbtn == MouseButtons.Left)
				{
					// A left click appends the element command to the existing input line, so it
					// can continue a command the operator has already started.
					StateProvider.InputLine = StateProvider.InputLine + DataProvider.EstwStellbefehl + DataProvider.Stellbefehl;
				}
			}
			else if(fSymbolRec.Contains(pTransformedPoint[0]))
			{
				if(mbtn == MouseButtons.Right)
				{
					this.SelectStateBrush = SelectStateBrushType.Hatch;
					this.ShowSelectState = true;
					this.ShowContextMenue(e.Location);
				}
				else if(mbtn == MouseButtons.Left)
				{
					StateProvider.InputLine = StateProvider.InputLine + DataProvider.EstwStellbefehl + DataProvider.Stellbefehl;
				}
			}
		}

		/// <summary>
		/// Receive the Menu Items from the Statecontrol, what should be shown and show them
		/// </summary>
		public void ShowContextMenue(Point pt)
		{
			// Builds the menu from the current monitor type, the context menu type, the input line
			// and the provider's flags, then shows it at pt on m_layerControl. Returning early
			// here leaves ContextMenuVisible untouched.
			if (!(DataProvider is IDreiwegeWeichenDataprovider)) return;
			if (StateProvider == null) return;

			IDreiwegeWeichenDataprovider fDataProvider = (IDreiwegeWeichenDataprovider)DataProvider;

			// Items from the previous opening are removed first, so the menu reflects the current
			// state only.
			m_menu.Items.Clear();
			m_menu.Closed += new ToolStripDropDownClosedEventHandler(OnContextmenueClosed);

			// The first entry is always the element command itself. OnContextmenueClick recognises
			// it by comparing its text with the same concatenation.
			ToolStripItem menueitem = m_menu.Items.Add(fDataProvider.EstwStellbefehl + fDataProvider.Stellbefehl,  null, OnContextmenueClick);
			menueitem.DisplayStyle = ToolStripItemDisplayStyle.Text;
			menueitem.BackColor = Color.DarkGray;
			menueitem.ToolTipText = "Stellbefehl";

			ToolStripItem tsi;

			// This is true if one of three conditions holds. Either CompleteRailwayEndpoint is clear
			// and CompleteRailwayStartpoint is set; or ArrangeRailwayEndpoint is clear and
			// ArrangeRailwayStartpoint is set; or the menu type is exactly None. Most command entries
			// below require it, together with an empty input line.
			bool  bIsReineFahrstrassenEingabe =  ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayEndpoint) == 0
				&& (StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayStartpoint) == ContextMenuTypes.CompleteRailwayStartpoint) ||
				((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayEndpoint) == 0
				&& (StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayStartpoint) == ContextMenuTypes.ArrangeRailwayStartpoint) ||
				StateProvider.GetCurrentContextMenuType() == ContextMenuTypes.None;

			// On the MagnifyDisplay screen, MA is the only extra entry. All other groups require the
			// RangeOverview monitor, except GLB/GLF, which require simulation.
			if(StateProvider.Monitorbild.MonitorBildType == global::ESTW.ClientServerInterfaces.MonitorBildType.MagnifyDisplay)
			{
				ToolStripMenuItem tsmi_MA = (ToolStripMenuItem)m_menu.Items.Add("MA", null, OnContextmenueClick);
				tsmi_MA.DisplayStyle = ToolStripItemDisplayStyle.Text;
				tsmi_MA.BackColor = Color.LightGray;
				tsmi_MA.ToolTipText = "Merkhinweise in der VQ-Zeile anzeigen";
			}

			if (StateProvider.Monitorbild.MonitorBildType == global::ESTW.ClientServerInterfaces.MonitorBildType.RangeOverview && bIsReineFahrstrassenEingabe 
				&& string.IsNullOrEmpty(StateProvider.InputLine))
			{
				menueitem = m_menu.Items.Add("WU",  null, OnContextmenueClick);
				menueitem.DisplayStyle = ToolStripItemDisplayStyle.Text;
				menueitem.BackColor = Color.LightGray;
				menueitem.ToolTipText = "Weiche umstellen (Rechts --> Mitte --> Links --> Rechts ...)";

				menueitem = m_menu.Items.Add("WL",  null, OnContextmenueClick);
				menueitem.DisplayStyle = ToolStripItemDisplayStyle.Text;
				menueitem.BackColor = Color.LightGray;
				menueitem.ToolTipText = "Weiche nach Linksslage umstellen";

				menueitem = m_menu.Items.Add("WM",  null, OnContextmenueClick);
				menueitem.DisplayStyle = ToolStripItemDisplayStyle.Text;
				menueitem.BackColor = Color.LightGray;
				menueitem.ToolTipText = "Weiche nach Mittellage umstellen";

				menueitem = m_menu.Items.Add("WR",  null, OnContextmenueClick);
				menueitem.DisplayStyle = ToolStripItemDisplayStyle.Text;
				menueitem.BackColor = Color.LightGray;
				menueitem.ToolTipText = "Weiche nach Rechtslage umstellen";
			}

			if (StateProvider.Monitorbild.MonitorBildType == global::ESTW.ClientServerInterfaces.MonitorBildType.RangeOverview && bIsReineFahrstrassenEingabe 
				&& string.IsNullOrEmpty(StateProvider.InputLine))
			{
				// FPÜ, Merker, ME, ML and Andere are added without a click handler. They only open
				// submenus, and their own text never reaches OnContextmenueClick.
				ToolStripMenuItem tsmi = (ToolStripMenuItem)m_menu.Items.Add("FPÜ");
				tsmi.DisplayStyle = ToolStripItemDisplayStyle.Text;
				tsmi.BackColor = Color.LightGray;
				tsmi.ToolTipText = "Fahrstraßenprüfung- und Überwachung";

				tsi = tsmi.DropDownItems.Add("GHU",  null, OnContextmenueClick);
				tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
				tsi.BackColor = Color.LightGray;
				tsi.ToolTipText = "gestörte Gleisfreimeldung hilfsweise umgehen";

				tsi = tsmi.DropDownItems.Add("THU",  null, OnContextmenueClick);
				tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
				tsi.BackColor = Color.LightGray;
				tsi.ToolTipText = "gestörte technische Einrichtung im Fahrweg hilfsweise umgehen";

				tsi = tsmi.DropDownItems.Add("FHU",  null, OnContextmenueClick);
				tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
				tsi.BackColor = Color.LightGray;
				tsi.ToolTipText = "gestörte Flankenschutz Einrichtung hilfsweise umgehen";
			}

			if (StateProvider.Monitorbild.MonitorBildType == global::ESTW.ClientServerInterfaces.MonitorBildType.RangeOverview && bIsReineFahrstrassenEingabe 
				&& string.IsNullOrEmpty(StateProvider.InputLine))
			{
				ToolStripMenuItem tsmi = (ToolStripMenuItem)m_menu.Items.Add("Merker");
				tsmi.DisplayStyle = ToolStripItemDisplayStyle.Text;
				tsmi.BackColor = Color.LightGray;
				tsmi.ToolTipText = "Merker Untermenü";

				tsi = tsmi.DropDownItems.Add("MA",  null, OnContextmenueClick);
				tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
				tsi.BackColor = Color.LightGray;
				tsi.ToolTipText = "Merkhinweise in der VQ-Zeile anzeigen";

				// Both ME and ML offer a note list that depends on IsStrecke. With IsStrecke the
				// list is RP, KL, X, LF, NLF, BGL, BUE, ARB, LUE, *, OB, ! and BEF, which is 13
				// entries; otherwise it is AP, KL, X, BGL, BUE, ARB, *, OB, ! and BEF, which is
				// 10.
				ToolStripMenuItem tsmi2 = (ToolStripMenuItem)tsmi.DropDownItems.Add("ME");
				tsmi2.DisplayStyle = ToolStripItemDisplayStyle.Text;
				tsmi2.BackColor = Color.LightGray;
				tsmi2.ToolTipText = "Merkhinweis eingeben";

				if (fDataProvider.IsStrecke)
				{
					tsi = tsmi2.DropDownItems.Add("RP",  null, OnContextmenueClick);
					tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
					tsi.BackColor = Color.LightGray;
					tsi.ToolTipText = "Räumungsprüfung";
					// The Tag holds the command prefix. OnContextmenueClick puts it in front of
					// the entry text, so "RP" under ME becomes "ME,RP," followed by the element
					// command.
					tsi.Tag = "ME,";

					tsi = tsmi2.DropDownItems.Add("KL",  null, OnContextmenueClick);
					tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
					tsi.BackColor = Color.LightGray;
					tsi.ToolTipText = "Kleinwagen";
					tsi.Tag = "ME,";

					tsi = tsmi2.DropDownItems.Add("X",  null, OnContextmenueClick);
					tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
					tsi.BackColor = Color.LightGray;
					tsi.ToolTipText = "gesperrt";
					tsi.Tag = "ME,";

					tsi = tsmi2.DropDownItems.Add("LF",  null, OnContextmenueClick);
					tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
					tsi.BackColor = Color.LightGray;
					tsi.ToolTipText = "Linksfahren auf dem Gegengleis";
					tsi.Tag = "ME,";

					tsi = tsmi2.DropDownItems.Add("NLF",  null, OnContextmenueClick);
					tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
					tsi.BackColor = Color.LightGray;
					tsi.ToolTipText = "Nicht links auf dem Gegengleis fahren";
					tsi.Tag = "ME,";

					tsi = tsmi2.DropDownItems.Add("BGL",  null, OnContextmenueClick);
					tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
					tsi.BackColor = Color.LightGray;
					tsi.ToolTipText = "Baugleis";
					tsi.Tag = "ME,";

					tsi = tsmi2.DropDownItems.Add("BUE",  null, OnContextmenueClick);
					tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
					tsi.BackColor = Color.LightGray;
					tsi.ToolTipText = "Bahnübergang";
					tsi.Tag = "ME,";

					tsi = tsmi2.DropDownItems.Add("ARB",  null, OnContextmenueClick);
					tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
					tsi.BackColor = Color.LightGray;
					tsi.ToolTipText = "Arbeitsstelle";
					tsi.Tag = "ME,";

					tsi = tsmi2.DropDownItems.Add("LUE",  null, OnContextmenueClick);
					tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
					tsi.BackColor = Color.LightGray;
					tsi.ToolTipText = "Lademaßüberschreitung";
					tsi.Tag = "ME,";

					tsi = tsmi2.DropDownItems.Add("*",  null, OnContextmenueClick);
					tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
					tsi.BackColor = Color.LightGray;
					tsi.ToolTipText = "Merktext";
					tsi.Tag = "ME,";

					tsi = tsmi2.DropDownItems.Add("OB",  null, OnContextmenueClick);
					tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
					tsi.BackColor = Color.LightGray;
					tsi.ToolTipText = "Oberleitung abgeschaltet";
					tsi.Tag = "ME,";

					tsi = tsmi2.DropDownItems.Add("!",  null, OnContextmenueClick);
					tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
					tsi.BackColor = Color.LightGray;
					tsi.ToolTipText = "Betriebliche Bedingung";
					tsi.Tag = "ME,";

					tsi = tsmi2.DropDownItems.Add("BEF",  null, OnContextmenueClick);
					tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
					tsi.BackColor = Color.LightGray;
					tsi.ToolTipText = "Befehl erforderlich";
					tsi.Tag = "ME,";
				}
				else
				{
					tsi = tsmi2.DropDownItems.Add("AP",  null, OnContextmenueClick);
					tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
					tsi.BackColor = Color.LightGray;
					tsi.ToolTipText = "Abschnittsprüfung";
					tsi.Tag = "ME,";

					tsi = tsmi2.DropDownItems.Add("KL",  null, OnContextmenueClick);
					tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
					tsi.BackColor = Color.LightGray;
					tsi.ToolTipText = "Kleinwagen";
					tsi.Tag = "ME,";
					
					tsi = tsmi2.DropDownItems.Add("X",  null, OnContextmenueClick);
					tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
					tsi.BackColor = Color.LightGray;
					tsi.ToolTipText = "gesperrt";
					tsi.Tag = "ME,";

					tsi = tsmi2.DropDownItems.Add("BGL",  null, OnContextmenueClick);
					tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
					tsi.BackColor = Color.LightGray;
					tsi.ToolTipText = "Baugleis";
					tsi.Tag = "ME,";

					tsi = tsmi2.DropDownItems.Add("BUE",  null, OnContextmenueClick);
					tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
					tsi.BackColor = Color.LightGray;
					tsi.ToolTipText = "Bahnübergang";
					tsi.Tag = "ME,";
					
					tsi = tsmi2.DropDownItems.Add("ARB",  null, OnContextmenueClick);
					tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
					tsi.BackColor = Color.LightGray;
					tsi.ToolTipText = "Arbeitsstelle";
					tsi.Tag = "ME,";

					tsi = tsmi2.DropDownItems.Add("*",  null, OnContextmenueClick);
					tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
					tsi.BackColor = Color.LightGray;
					tsi.ToolTipText = "Merktext";
					tsi.Tag = "ME,";

					tsi = tsmi2.DropDownItems.Add("OB",  null, OnContextmenueClick);
					tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
					tsi.BackColor = Color.LightGray;
					tsi.ToolTipText = "Oberleitung abgeschaltet";
					tsi.Tag = "ME,";
					
					tsi = tsmi2.DropDownItems.Add("!",  null, OnContextmenueClick);
					tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
					tsi.BackColor = Color.LightGray;
					tsi.ToolTipText = "Betriebliche Bedingung";
					tsi.Tag = "ME,";

					tsi = tsmi2.DropDownItems.Add("BEF",  null, OnContextmenueClick);
					tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
					tsi.BackColor = Color.LightGray;
					tsi.ToolTipText = "Befehl erforderlich";
					tsi.Tag = "ME,";
				}

				// The variable tsmi2 is reused for the delete submenu. Its entries carry the tag
				// "ML," so the same texts produce delete commands.
				tsmi2 = (ToolStripMenuItem)tsmi.DropDownItems.Add("ML");
				tsmi2.DisplayStyle = ToolStripItemDisplayStyle.Text;
				tsmi2.BackColor = Color.LightGray;
				tsmi2.ToolTipText = "Merkhinweis löschen";
				if (fDataProvider.IsStrecke)
				{
					tsi = tsmi2.DropDownItems.Add("RP",  null, OnContextmenueClick);
					tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
					tsi.BackColor = Color.LightGray;
					tsi.ToolTipText = "Räumungsprüfung";
					tsi.Tag = "ML,";

					tsi = tsmi2.DropDownItems.Add("KL",  null, OnContextmenueClick);
					tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
					tsi.BackColor = Color.LightGray;
					tsi.ToolTipText = "Kleinwagen";
					tsi.Tag = "ML,";

					tsi = tsmi2.DropDownItems.Add("X",  null, OnContextmenueClick);
					tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
					tsi.BackColor = Color.LightGray;
					tsi.ToolTipText = "gesperrt";
					tsi.Tag = "ML,";

					tsi = tsmi2.DropDownItems.Add("LF",  null, OnContextmenueClick);
					tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
					tsi.BackColor = Color.LightGray;
					tsi.ToolTipText = "Linksfahren auf dem Gegengleis";
					tsi.Tag = "ML,";

					tsi = tsmi2.DropDownItems.Add("NLF",  null, OnContextmenueClick);
					tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
					tsi.BackColor = Color.LightGray;
					tsi.ToolTipText = "Nicht links auf dem Gegengleis fahren";
					tsi.Tag = "ML,";

					tsi = tsmi2.DropDownItems.Add("BGL",  null, OnContextmenueClick);
					tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
					tsi.BackColor = Color.LightGray;
					tsi.ToolTipText = "Baugleis";
					tsi.Tag = "ML,";

					tsi = tsmi2.DropDownItems.Add("BUE",  null, OnContextmenueClick);
					tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
					tsi.BackColor = Color.LightGray;
					tsi.ToolTipText = "Bahnübergang";
					tsi.Tag = "ML,";

					tsi = tsmi2.DropDownItems.Add("ARB",  null, OnContextmenueClick);
					tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
					tsi.BackColor = Color.LightGray;
					tsi.ToolTipText = "Arbeitsstelle";
					tsi.Tag = "ML,";

					tsi = tsmi2.DropDownItems.Add("LUE",  null, OnContextmenueClick);
					tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
					tsi.BackColor = Color.LightGray;
					tsi.ToolTipText = "Lademaßüberschreitung";
					tsi.Tag = "ML,";

					tsi = tsmi2.DropDownItems.Add("*",  null, OnContextmenueClick);
					tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
					tsi.BackColor = Color.LightGray;
					tsi.ToolTipText = "Merktext";
					tsi.Tag = "ML,";

					tsi = tsmi2.DropDownItems.Add("OB",  null, OnContextmenueClick);
					tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
					tsi.BackColor = Color.LightGray;
					tsi.ToolTipText = "Oberleitung abgeschaltet";
					tsi.Tag = "ML,";

					tsi = tsmi2.DropDownItems.Add("!",  null, OnContextmenueClick);
					tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
					tsi.BackColor = Color.LightGray;
					tsi.ToolTipText = "Betriebliche Bedingung";
					tsi.Tag = "ML,";

					tsi = tsmi2.DropDownItems.Add("BEF",  null, OnContextmenueClick);
					tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
					tsi.BackColor = Color.LightGray;
					tsi.ToolTipText = "Befehl erforderlich";
					tsi.Tag = "ML,";
				}
				else
				{
					tsi = tsmi2.DropDownItems.Add("AP",  null, OnContextmenueClick);
					tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
					tsi.BackColor = Color.LightGray;
					tsi.ToolTipText = "Abschnittsprüfung";
					tsi.Tag = "ML,";

					tsi = tsmi2.DropDownItems.Add("KL",  null, OnContextmenueClick);
					tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
					tsi.BackColor = Color.LightGray;
					tsi.ToolTipText = "Kleinwagen";
					tsi.Tag = "ML,";

					tsi = tsmi2.DropDownItems.Add("X",  null, OnContextmenueClick);
					tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
					tsi.BackColor = Color.LightGray;
					tsi.ToolTipText = "gesperrt";
					tsi.Tag = "ML,";

					tsi = tsmi2.DropDownItems.Add("BGL",  null, OnContextmenueClick);
					tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
					tsi.BackColor = Color.LightGray;
					tsi.ToolTipText = "Baugleis";
					tsi.Tag = "ML,";

					tsi = tsmi2.DropDownItems.Add("BUE",  null, OnContextmenueClick);
					tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
					tsi.BackColor = Color.LightGray;
					tsi.ToolTipText = "Bahnübergang";
					tsi.Tag = "ML,";

					tsi = tsmi2.DropDownItems.Add("ARB",  null, OnContextmenueClick);
					tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
					tsi.BackColor = Color.LightGray;
					tsi.ToolTipText = "Arbeitsstelle";
					tsi.Tag = "ML,";

					tsi = tsmi2.DropDownItems.Add("*",  null, OnContextmenueClick);
					tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
					tsi.BackColor = Color.LightGray;
					tsi.ToolTipText = "Merktext";
					tsi.Tag = "ML,";

					tsi = tsmi2.DropDownItems.Add("OB",  null, OnContextmenueClick);
					tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
					tsi.BackColor = Color.LightGray;
					tsi.ToolTipText = "Oberleitung abgeschaltet";
					tsi.Tag = "ML,";

					tsi = tsmi2.DropDownItems.Add("!",  null, OnContextmenueClick);
					tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
					tsi.BackColor = Color.LightGray;
					tsi.ToolTipText = "Betriebliche Bedingung";
					tsi.Tag = "ML,";

					tsi = tsmi2.DropDownItems.Add("BEF",  null, OnContextmenueClick);
					tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
					tsi.BackColor = Color.LightGray;
					tsi.ToolTipText = "Befehl erforderlich";
					tsi.Tag = "ML,";
				}
			}
			
			
			// AZG also needs IsAzGfm and at least one section with Gfm support, on top of the
			// RangeOverview and empty-input conditions.
			if (StateProvider.Monitorbild.MonitorBildType == global::ESTW.ClientServerInterfaces.MonitorBildType.RangeOverview
				&& fDataProvider.IsAzGfm && (SupportGfmWeichenSpitze || SupportGfmWeichenVorSchenkelLinks ||
				SupportGfmWeichenVorSchenkelRechts || SupportGfmWeichenVorMittellage) 
				&& bIsReineFahrstrassenEingabe && string.IsNullOrEmpty(StateProvider.InputLine))
			{
				menueitem = m_menu.Items.Add("AZG",  null, OnContextmenueClick);
				menueitem.DisplayStyle = ToolStripItemDisplayStyle.Text;
				menueitem.BackColor = Color.LightGray;
				menueitem.ToolTipText = "Achszähleinrichtung in Grundstellung bringen (= freimelden)";
			}

			// Requires at least one section with Gfm support, the same as AZG.
			if (fDataProvider.IsEstwSimulation && (SupportGfmWeichenSpitze || SupportGfmWeichenVorSchenkelLinks ||
				SupportGfmWeichenVorSchenkelRechts || SupportGfmWeichenVorMittellage) && bIsReineFahrstrassenEingabe 
				&& string.IsNullOrEmpty(StateProvider.InputLine))
			{
				menueitem = m_menu.Items.Add("GLB",  null, OnContextmenueClick);
				menueitem.DisplayStyle = ToolStripItemDisplayStyle.Text;
				menueitem.BackColor = Color.LightGray;
				menueitem.ToolTipText = "Weiche besetzt melden (nur bei Simulation)";

				menueitem = m_menu.Items.Add("GLF",  null, OnContextmenueClick);
				menueitem.DisplayStyle = ToolStripItemDisplayStyle.Text;
				menueitem.BackColor = Color.LightGray;
				menueitem.ToolTipText = "Weiche frei melden (nur bei Simulation)";
			}



			// The Andere submenu groups the commands for locking, unlocking, auxiliary and forced
			// switching, and single-element route release.
			ToolStripMenuItem tsmiFeStoerung = null;
			if (StateProvider.Monitorbild.MonitorBildType == global::ESTW.ClientServerInterfaces.MonitorBildType.RangeOverview && bIsReineFahrstrassenEingabe 
				&& string.IsNullOrEmpty(StateProvider.InputLine))
			{
				if (tsmiFeStoerung == null)
				{
					tsmiFeStoerung = (ToolStripMenuItem)m_menu.Items.Add("Andere");
					tsmiFeStoerung.DisplayStyle = ToolStripItemDisplayStyle.Text;
					tsmiFeStoerung.BackColor = Color.LightGray;
					tsmiFeStoerung.ToolTipText = "Andere Befehle";
				}

				tsi = tsmiFeStoerung.DropDownItems.Add("WUS",  null, OnContextmenueClick);
				tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
				tsi.BackColor = Color.LightGray;
				tsi.ToolTipText = "Weiche gegen Umstellen sperren";

				tsi = tsmiFeStoerung.DropDownItems.Add("WUE",  null, OnContextmenueClick);
				tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
				tsi.BackColor = Color.LightGray;
				tsi.ToolTipText = "Gegen Umstellen gesperrte Weiche entsperren";

				tsi = tsmiFeStoerung.DropDownItems.Add("WHU",  null, OnContextmenueClick);
				tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
				tsi.BackColor = Color.LightGray;
				tsi.ToolTipText = "Weiche hilfsweise umstellen";

				tsi = tsmiFeStoerung.DropDownItems.Add("AWU",  null, OnContextmenueClick);
				tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
				tsi.BackColor = Color.LightGray;
				tsi.ToolTipText = "Weiche mit Auffahrmeldung umstellen";

				tsi = tsmiFeStoerung.DropDownItems.Add("FAE",  null, OnContextmenueClick);
				tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
				tsi.BackColor = Color.LightGray;
				tsi.ToolTipText = "Fahrstraße Einzelelement ohne Festlegung auflösen";

				tsi = tsmiFeStoerung.DropDownItems.Add("FHAE",  null, OnContextmenueClick);
				tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
				tsi.BackColor = Color.LightGray;
				tsi.ToolTipText = "Fahrstraße Einzelelement hilfsauflösen";
			}

			// ContextMenuVisible is set after Show, and OnContextmenueClosed clears it when the
			// menu closes.
			m_menu.Show( m_layerControl, pt );
			StateProvider.ContextMenuVisible = true;
		}
				
		/// <summary>
		/// User has clicked a context menu entry
		/// </summary>
		private void OnContextmenueClick(object sender, EventArgs args)
		{
			// Compares the clicked text in a fixed order: the element command first, then the
			// fixed command names, then any entry with a Tag. Items that Add creates on a
			// ContextMenuStrip are ToolStripMenuItem instances, so the type check passes for every
			// entry.
			IDreiwegeWeichenDataprovider fDataProvider = (IDreiwegeWeichenDataprovider)DataProvider;

			if(sender is ToolStripDropDownItem)
			{
				ToolStripDropDownItem sc = (ToolStripDropDownItem)sender;
				
				if(sc.Text== (fDataProvider.EstwStellbefehl + fDataProvider.Stellbefehl))
				{
					// The element command is the only entry that appends to the input line. Every
					// entry below replaces the input line with a complete command.
					StateProvider.InputLine = StateProvider.InputLine + fDataProvider.EstwStellbefehl + fDataProvider.Stellbefehl;
				}
				else if(sc.Text == "WU")
				{
					// Each fixed entry writes its name, a comma and the element command. Example:
					// WL gives "WL," followed by EstwStellbefehl and Stellbefehl.
					StateProvider.InputLine = "WU," + fDataProvider.EstwStellbefehl + fDataProvider.Stellbefehl;
				}
				else if(sc.Text == "WL")
				{
					StateProvider.InputLine = "WL," + fDataProvider.EstwStellbefehl + fDataProvider.Stellbefehl;
				}
				else if(sc.Text == "WR")
				{
					StateProvider.InputLine = "WR," + fDataProvider.EstwStellbefehl + fDataProvider.Stellbefehl;
				}
				else if(sc.Text == "WM")
				{
					StateProvider.InputLine = "WM," + fDataProvider.EstwStellbefehl + fDataProvider.Stellbefehl;
				}

				#region Fspppu
				// Gleisfreimeldung
				else if(sc.Text == "GHU")
				{
					StateProvider.InputLine = "GHU," + fDataProvider.EstwStellbefehl + fDataProvider.Stellbefehl;
				}
				else if( sc.Text == "THU" )
				{
					StateProvider.InputLine = "THU," + fDataProvider.EstwStellbefehl + fDataProvider.Stellbefehl;
				}
				else if( sc.Text == "FHU" )
				{
					StateProvider.InputLine = "FHU," + fDataProvider.EstwStellbefehl + fDataProvider.Stellbefehl;
				}
				#endregion Fspppu
				else if(sc.Text == "WUS")
				{
					StateProvider.InputLine =  "WUS," + fDataProvider.EstwStellbefehl + fDataProvider.Stellbefehl;
				}
				else if(sc.Text == "WUE")
				{
					StateProvider.InputLine = "WUE," + fDataProvider.EstwStellbefehl + fDataProvider.Stellbefehl;
				}
				else if(sc.Text == "WHU")
				{
					StateProvider.InputLine = "WHU," + fDataProvider.EstwStellbefehl + fDataProvider.Stellbefehl;
				}
				else if(sc.Text == "AWU")
				{
					StateProvider.InputLine = "AWU," + fDataProvider.EstwStellbefehl + fDataProvider.Stellbefehl;
				}
				else if(sc.Text == "FAE")
				{
					StateProvider.InputLine =  "FAE," + fDataProvider.EstwStellbefehl + fDataProvider.Stellbefehl;
				}
				else if(sc.Text == "FHAE")
				{
					StateProvider.InputLine =  "FHAE," + fDataProvider.EstwStellbefehl + fDataProvider.Stellbefehl;
				}
				else if(sc.Text == "MA")
				{
					// The top-level MA entry on the magnifier screen and the MA entry in the
					// Merker submenu have no Tag and the same text, so both end up here.
					StateProvider.InputLine = "MA," + fDataProvider.EstwStellbefehl + fDataProvider.Stellbefehl;
				}
				else if(sc.Text == "AZG")
				{
					StateProvider.InputLine = "AZG," + fDataProvider.EstwStellbefehl + fDataProvider.Stellbefehl;
				}
				else if(sc.Text == "GLB")
				{
					StateProvider.InputLine = "GLB," + fDataProvider.EstwStellbefehl + fDataProvider.Stellbefehl;
				}
				else if(sc.Text == "GLF")
				{
					StateProvider.InputLine = "GLF," + fDataProvider.EstwStellbefehl + fDataProvider.Stellbefehl;
				}
				
				//insert or delete Merkhinweis
				else if(sc.Tag != null)
				{
					// This handles the ME and ML note entries. Example: the entry "OB" tagged
					// "ME," gives "ME,OB," followed by EstwStellbefehl and Stellbefehl.
					StateProvider.InputLine = (string)sc.Tag + sc.Text + "," + fDataProvider.EstwStellbefehl + fDataProvider.Stellbefehl;
				}
				// Clears the hatched selection that the right click set, after any entry is
				// handled.
				ShowSelectState = false;
			}
		}
		/// <summary>
		/// Runs however the menu closes, with or without a click, so the selection and the visible
		/// flag are always reset.
		/// </summary>
		private void OnContextmenueClosed(object sender, ToolStripDropDownClosedEventArgs args)
		{
			StateProvider.ContextMenuVisible = false;
			ShowSelectState = false;
		}
		#endregion Mouse Handling

		#region IDisposable Member

		/// <summary>
		/// Runs only once, based on m_bDisposed. The base is disposed first; with disposing true
		/// the paint object references are then dropped and the blink handler is unsubscribed, so
		/// EventBlink no longer holds this control.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(!m_bDisposed)
			{
				base.Dispose(disposing);
				if ( disposing )
				{
					this.m_PaintObjectWeichenVorspitze = null;
					this.m_PaintObjectWeichenVorSchenkelLinks = null;
					this.m_PaintObjectWeichenVorSchenkelRechts = null;
					this.m_PaintObjectWeichenVorMittellage = null;
					if (m_BlinkEventHandler != null)
					{
						EventBlink -= m_BlinkEventHandler;
						m_BlinkEventHandler = null;
					}
                }
			}
		}

		/// <summary>
		/// Disposes with disposing true and suppresses finalization, unless m_bDisposed shows that
		/// disposal has already happened.
		/// </summary>
		public void Dispose()
		{
			if(!m_bDisposed)
			{
				Dispose(true);
				GC.SuppressFinalize(this);
			}
		}
		#endregion

		/// <summary>
		/// Wires Dreiwegeweiche_MouseDown, the only entry point for the click and menu handling.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Dreiwegeweiche_MouseDown);
			
			// 
			// Dreiwegeweiche
			// 
			this.ResumeLayout(false);

		}
	}
}
