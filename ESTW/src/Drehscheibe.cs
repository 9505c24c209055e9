/*
 * Draws and operates a display element with numbered travel positions: a white board with the
 * current position, a circle whose colour reports occupancy and locking, and the element name to
 * its left, all in a local frame rotated and scaled about RotationFixPoint. Property setters store
 * state, recompute whether the symbol blinks, and invalidate. OnPaint_Tracks then joins or leaves
 * the shared blink event, and the blink phase decides what is hidden. Clicks are mapped back into
 * the local frame and hit-tested. A left click appends the element's command to the state
 * provider's input line; a right click opens a menu whose items write prefixed commands there.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace ESTW
{
	/// <summary>
	/// Drehscheibe
	/// </summary>
	[DesignTimeVisible(true)]
	[Description("Drehscheibe")]
	[Category("Appearance")]
	[Designer(typeof(UiBaseDesigner))]
	public class Drehscheibe : UiBase
	{ 	
		/// <summary>
		/// Current position. It is painted as "Pos" plus the enum name with "Verfahrposition"
		/// removed, and together with Weichenueberwachung it decides whether the symbol blinks.
		/// </summary>
		private Weichenlage m_Weichenlage  = Weichenlage.Verfahrposition1;
		/// <summary>
		/// Non-null exactly while this control is subscribed to EventBlink, so OnPaint_Tracks and
		/// Dispose neither subscribe twice nor remove a handler that was never added.
		/// </summary>
		private BlinkEventHandler m_BlinkEventHandler;
		/// <summary>
		/// Current blink phase, where true is the visible phase. The setters reset it to true, so a
		/// symbol that starts blinking begins visible.
		/// </summary>
		private bool m_bBlinkState = true;
		/// <summary>
		/// Requests blinking. The actual EventBlink subscription only follows this flag at the next
		/// OnPaint_Tracks.
		/// </summary>
		private bool m_bSymbolBlinking = false;

		/// <summary>
		/// A single menu instance is reused; ShowContextMenue clears and refills it each time it
		/// opens.
		/// </summary>
		private readonly ContextMenuStrip m_menu;

		/// <summary>
		/// Konstruktor
		/// </summary>
		public Drehscheibe()
		{
			InitializeComponent();
			
			// Overlay and selection areas are the same 120 x 20 box starting 50 units left of the
			// fix point. This is the box GetRectangleTracks transforms and OnPaint_SelectionGrids
			// fills.
			m_overlayOffsetPoint = new Point(-50,0);
			m_overlaySize = new Size(120, 20);

			m_selectStateOffsetPoint = new Point(-50,0);
			m_selectStateSize = new Size(120, 20);

			m_overlayColor = EstwColor.ArrangeRailway;

			// Zero hit areas mean "not yet computed". OnPaint_Tracks fills the text and
			// arrange-railway hit areas from its layout while they are still zero.
			m_symbolHitOffsetPoint = new Point(0,0);
			m_symbolHitSize = new Size(0,0);

			m_arrangeRailwayHitSize = new Size(0,0);
			m_arrangeRailwayHitOffsetPoint = new Point(0,0);

			m_textHitOffsetPoint = new Point(0,0);
			m_textHitSize = new Size(0,0);

			m_menu = new ContextMenuStrip();
		}

		/// <summary>
		/// Liefert den Rechteckbereich, welcher bei einer Neuzeichnung berücksichtigt werden muss
		/// </summary>
		/// <returns></returns>
		public override Rectangle GetInvalidateRectangle()
		{
			// Every region getter of this class returns this same box, so invalidation, selection,
			// greying, texts and overlays share one area.
			return GetRectangleTracks;
		}
			
		/// <summary>
		/// Liefert den Rechteckbereich, welcher für die Selectionsgrids verwendet wird
		/// </summary>
		public override Rectangle GetRectangleSelectionGrids
		{
			get
			{
				return GetRectangleTracks;
			}
		}

		/// <summary>
		/// Liefert den Rechteckbereich, welcher für Tracks verwendet wird
		/// </summary>
		public override Rectangle GetRectangleTracks
		{
			get
			{
				// Cached result. An empty rectangle, including the one produced while the layer
				// control is disposed, counts as not cached and is rebuilt on the next call.
				if (!m_rectTrack.IsEmpty)
				{
					return m_rectTrack;
				}
				else
				{
					Rectangle rErg = new Rectangle(0,0,0,0);
					if(!Layercontrol.IsDisposed)
					{
						Rectangle lpRect2 = new Rectangle();
						{
							// A Graphics object is created only to get the paint transform.
							// Location is left out here and added at the end.
							Graphics graphics = Layercontrol.CreateGraphics();

							graphics.ResetTransform();
							graphics.TranslateTransform(RotationFixPoint.X, RotationFixPoint.Y);
							graphics.RotateTransform(RotationAngle);
							graphics.ScaleTransform(ScaleFactor, ScaleFactor);

							Matrix matrix = graphics.Transform;

							// The two diagonals of the local 120 x 20 box, given as corner pairs
							// so that each pair yields a bounding box whatever the rotation.
							System.Drawing.Point[] pts = new System.Drawing.Point[] { 
													new System.Drawing.Point(-50, 0), 
													new System.Drawing.Point(70, 20), 			// 120 breit, 20 hoch
													new System.Drawing.Point(-50, 20), 
													new System.Drawing.Point(70, 0) };

							matrix.TransformPoints(pts);
							matrix.Dispose();
							graphics.Dispose();
	
							// The branches put the smaller X and Y first so FromLTRB never gets a
							// negative size. Example at 90 degrees, scale 1, fix point (0,0):
							// (-50,0) becomes (0,-50) and (70,20) becomes (-20,70). The third
							// branch applies and gives left -20, top -50, right 0, bottom 70.
							if (pts[0].X <= pts[1].X && 
								pts[0].Y <= pts[1].Y)
							{
								rErg = Rectangle.FromLTRB(pts[0].X,pts[0].Y, pts[1].X, pts[1].Y);
							}else
								if (pts[0].X <= pts[1].X && 
									pts[0].Y > pts[1].Y)
								{
									rErg = Rectangle.FromLTRB(pts[0].X,pts[1].Y, pts[1].X, pts[0].Y);
								} else
									if (pts[0].X > pts[1].X && 
										pts[0].Y <= pts[1].Y)
									{
										rErg = Rectangle.FromLTRB(pts[1].X,pts[0].Y, pts[0].X, pts[1].Y);
									} else
									{
										rErg = Rectangle.FromLTRB(pts[1].X,pts[1].Y, pts[0].X, pts[0].Y);
									}


							// Same ordering for the other diagonal. The union of both diagonal
							// boxes is the axis-aligned bounding box of all four rotated corners,
							// which a single diagonal misses at angles that are not multiples of
							// 90 degrees.
							if (pts[2].X <= pts[3].X && 
								pts[2].Y <= pts[3].Y)
							{
								lpRect2 = Rectangle.FromLTRB(pts[2].X,pts[2].Y, pts[3].X, pts[3].Y);
							}else if (pts[2].X <= pts[3].X && 
									pts[2].Y > pts[3].Y)
							{
								lpRect2 = Rectangle.FromLTRB(pts[2].X,pts[3].Y, pts[3].X, pts[2].Y);
							} else if (pts[2].X > pts[3].X && 
									pts[2].Y <= pts[3].Y)
							{
								lpRect2 = Rectangle.FromLTRB(pts[3].X,pts[2].Y, pts[2].X, pts[3].Y);
							} else
							{
								lpRect2 = Rectangle.FromLTRB(pts[3].X,pts[3].Y, pts[2].X, pts[2].Y);
							}

							//und nun vereinigen
							rErg = Rectangle.Union(rErg, lpRect2); 
					
							// The transform was built without Location, so the box is shifted here
							// into layer-control coordinates.
							rErg.X = rErg.X + Location.X;
							rErg.Y = rErg.Y + Location.Y;
						}
					}

					m_rectTrack = rErg;

					return m_rectTrack;
				}

			}
		}

		/// <summary>
		/// Liefert den Rechteckbereich, welcher für disable (ausgegraut) verwendet wird
		/// </summary>
		public override Rectangle GetRectangleNoOberleitungGrey
		{
			get
			{
				return GetRectangleTracks;
			}
		}

		/// <summary>
		/// Liefert den Rechteckbereich, welcher für Texte verwendet wird
		/// </summary>
		/// <returns></returns>
		public override Rectangle GetRectangleTexts
		{
			get
			{
				return GetRectangleTracks;
			}
		}

		/// <summary>
		/// Liefert den Rechteckbereich, welcher für das Selektieren an diesem Objekt verwendet
		/// wird
		/// </summary>
		public override Rectangle GetRectangleObjectSelectionBorderAndConnectionBlocks
		{
			get
			{
				return GetRectangleTracks;
			}
		}

		/// <summary>
		/// Return default clipping area for routes
		/// </summary>
		public override Rectangle GetRectangleOverlayBorders
		{
			get
			{
				return GetRectangleTracks;
			}
		}

		private bool MerkerTextObExist
		{
			get
			{
				// True only when Merker contains "OB", because only removing it makes MerkerText
				// differ. "OB KL" gives "KL " and true; "KL" gives false; null gives null and
				// false.
				return MerkerText != Merker;
			}
		}

		/// <summary>
		/// Funktion zum Zeichnen von Gleisen oder anderer dauerhafter Objekten
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="eventArgs"></param>
		public override void OnPaint_Tracks(object sender, PaintEventArgs eventArgs)
		{
			var e = eventArgs.Graphics;
			
			
			e.SmoothingMode = SmoothingMode.AntiAlias;


			e.ResetTransform();
			// Location is added here, unlike in GetRectangleTracks, because these coordinates are
			// used for painting. All later coordinates are local to the fix point.
			e.TranslateTransform(RotationFixPoint.X+Location.X, RotationFixPoint.Y+Location.Y);
			e.RotateTransform(RotationAngle);
			e.ScaleTransform(ScaleFactor, ScaleFactor);
				

			EstwColor colVerschlussmelder = GetVerschlussmelderFarbe();
			EstwColor colText = GetTextColor();
			
			// The name box lies left of the board at negative X and widens with the text length. A
			// two-character name gets x -40 and width 30, ending at -10. Six or more characters
			// all share the widest box.
			switch (Text.Length)
			{
				case 0:
					m_rcText = new Rectangle(-46,1,12,16);
					break;
				case 1:
					m_rcText = new Rectangle(-36,1,18,16);
					break;
				case 2:
					m_rcText = new Rectangle(-40,1,30,16);
					break;
				case 3:
					m_rcText = new Rectangle(-46,1,46,16);
					break;
				case 4:
					m_rcText = new Rectangle(-50,1,50,16);
					break;
				case 5:
					m_rcText = new Rectangle(-56,1,54,16);
					break;
				default:
					m_rcText = new Rectangle(-60,1,63,16);
					break;
			}

			// The board is 70 x 20. It holds the position text in its first 50 units and the
			// status circle at 52 to 68.
			Rectangle Tafel = new Rectangle(0,0,70,20);

			// Hit areas are filled only while still zero, so values set elsewhere or by an earlier
			// paint are kept. The Merker setter resets the arrange-railway area to zero so it is
			// rebuilt here.
			if(TextHitOffsetPoint == Point.Empty)
				m_textHitOffsetPoint = new Point(m_rcText.X,m_rcText.Y);
			if(TextHitSize == Size.Empty) 
				m_textHitSize = new Size(m_rcText.Width,m_rcText.Height);

			if(m_arrangeRailwayHitOffsetPoint ==Point.Empty)
				m_arrangeRailwayHitOffsetPoint = new Point(Tafel.X,Tafel.Y);
			if(m_arrangeRailwayHitSize ==Size.Empty) 
				m_arrangeRailwayHitSize = new Size(Tafel.Width,Tafel.Height);

			// Verfahrposition12 becomes "Pos12"; undef gives "Posundef".
			string strPosUmst = "Pos"+Switchposition.ToString().Replace("Verfahrposition","");


			using (Brush fillBrushBlack = new SolidBrush(Color.Black))
			using (Brush fillBrushText = new SolidBrush(colText))
			using (Brush fillWhiteColor = new SolidBrush(Color.White))
			{
				//Tafel
				e.FillRectangle(fillWhiteColor, Tafel);
				using (var font = SignalFont)
				{
					Rectangle textRectangle = m_rcText;
					// The box is 2 taller for the red protection background. It is then moved 2
					// right and 1 up only for drawing the name.
					textRectangle.Height = textRectangle.Height + 2;
					if(ChangePositionProtection)
					{
						using (Brush brushFillChangePosProtection = new SolidBrush(EstwColor.RedColor))
							e.FillRectangle(brushFillChangePosProtection, textRectangle);
					}
					textRectangle.Y = textRectangle.Y - 1;
					textRectangle.X = textRectangle.X + 2;
					e.DrawString(Text, font, fillBrushText, textRectangle, StringFormat.GenericDefault);
					//only if wu 
					if(Weichenueberwachung || (!Weichenueberwachung && m_bBlinkState))
					{						
						e.DrawString(strPosUmst, font, fillBrushBlack,new Rectangle(0,0,50,18),StringFormat.GenericDefault);						
						if(RoadProtection)
						{
							using(Pen p = new Pen(EstwColor.YellowColor))
							{
								p.Width = 3;
								// The frame is inset one unit on each side within the board and
								// drawn 3 units wide.
								Rectangle tempgleis = new Rectangle(Tafel.X+1,Tafel.Y+1,Tafel.Width-2,Tafel.Height-2);
								e.DrawRectangle(p,tempgleis);
							}
						}
					}
					else
					{
						e.DrawString(strPosUmst, font, fillWhiteColor,new Rectangle(0,0,50,18),StringFormat.GenericDefault);						
					}
				}						
				//Feld
				using (Brush brushFill = new SolidBrush(colVerschlussmelder))
				{
					//blinken
					if(!ChangePositionRequest || (ChangePositionRequest && m_bBlinkState))
					{
						e.FillEllipse(brushFill, new Rectangle(52,2,16,16));
						using (var pen = new Pen(Color.Black))
						{
							e.DrawEllipse(pen, new Rectangle(52,2,16,16));
						}
					}
					else
					{
						e.FillEllipse(fillWhiteColor, new Rectangle(52,2,16,16));
						using (var pen = new Pen(Color.Black))
						{
							e.DrawEllipse(pen, new Rectangle(52,2,16,16));
						}
					}
				}

			}


			//test here ob maushit ist
			if(ShowHitAreas) 
			{
				using (var brush = new HatchBrush(HatchStyle.Percent50, Color.Pink))
				{
					Rectangle r = new Rectangle(TextHitOffsetPoint, TextHitSize);
					e.FillRectangle(brush, r);
				}

				using (var brush = new HatchBrush(HatchStyle.Percent50, EstwColor.ArrangeRailway))
				{
					Rectangle r = new Rectangle(m_arrangeRailwayHitOffsetPoint, m_arrangeRailwayHitSize);
					e.FillRectangle(brush, r);
				}
			}

			// The blink subscription is matched to m_bSymbolBlinking at every paint. Setters only
			// change the flag and invalidate, so a paint is what actually subscribes or
			// unsubscribes.
			if(m_bSymbolBlinking)
			{
				if(m_BlinkEventHandler == null)
				{
					m_BlinkEventHandler = Weichengruppe_EventBlink;
					EventBlink += m_BlinkEventHandler;
				}
			}
			else
			{
				if(m_BlinkEventHandler != null)
				{
					EventBlink -= m_BlinkEventHandler;
					m_BlinkEventHandler = null;
				}
			}
		}


		/// <summary>
		/// Name box chosen in OnPaint_Tracks from Text.Length; it is also the source of the text
		/// hit area.
		/// </summary>
		private Rectangle m_rcText;

		/// <summary>
		/// Funktion zum Zeichnen von SelectionGrids
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="eventArgs"></param>
		public override void OnPaint_SelectionGrids(object sender, PaintEventArgs eventArgs)
		{
			var e = eventArgs.Graphics;

			e.ResetTransform();
			e.TranslateTransform(RotationFixPoint.X+Location.X, RotationFixPoint.Y+Location.Y);
			e.RotateTransform(RotationAngle);
			e.ScaleTransform(ScaleFactor, ScaleFactor);

			// The box is drawn for a selection or for a Merker containing "OB". It is hatched when
			// selected with the hatch brush, solid selection colour when selected otherwise, and
			// grey when only the Merker causes it.
			if(ShowSelectState || MerkerTextObExist)
			{
				// Corners of the overlay box in the order top-left, top-right, bottom-right,
				// bottom-left, forming a closed polygon.
				PointF[] pts = new PointF[4];
				pts[0] = new PointF(m_overlayOffsetPoint.X, m_overlayOffsetPoint.Y);									// xPos1;						yPos1
				pts[1] = new PointF(m_overlayOffsetPoint.X + m_overlaySize.Width, m_overlayOffsetPoint.Y);				// xPos1 + width	yPos1
				pts[2] = new PointF(m_overlayOffsetPoint.X + m_overlaySize.Width, m_overlayOffsetPoint.Y + m_overlaySize.Height);	// xPos1 + width	yPos1 + hoch
				pts[3] = new PointF(m_overlayOffsetPoint.X, m_overlayOffsetPoint.Y + m_overlaySize.Height);							// xPos1;						yPos1 + hoch

				using (GraphicsPath path = new GraphicsPath())
				{
					path.AddPolygon(pts);
					if(SelectStateBrush == SelectStateBrushType.Hatch && ShowSelectState)
					{
						using (var fillBrush = new HatchBrush(HatchStyle.Percent50, SelectStateColor, BackColor))
						{
							e.FillPath(fillBrush,path);
						}
					}
					else
					{
						if(ShowSelectState)
						{
							using (Brush fillBrush = new SolidBrush(SelectStateColor))
							{
								e.FillPath(fillBrush,path);
							}
						}
						else
						{
							using (Brush fillBrush = new SolidBrush(EstwColor.GrayColor)) 
							{
								e.FillPath(fillBrush,path);
							}
						}
					}
				}	

			}
		}


		#region Properties

		/// <summary>
		/// Set Datenprovider
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public override IDataProvider DataProvider
		{
			get	{ return base.DataProvider; }
			set
			{
				base.DataProvider = value;
				// Assigning the property to itself reruns its setter, so the blink flags are
				// recomputed for the current position. The value is unchanged, so that setter does
				// not invalidate.
				Weichenueberwachung = Weichenueberwachung;
				if(DataProvider is IWeichenDataprovider)
				{
					IWeichenDataprovider winfo = (IWeichenDataprovider) DataProvider;
					// The position mask is copied from the provider only when a provider of this
					// type is assigned.
					AvailablePositions = winfo.AvailablePositions;
				}
			}
		}


		private bool m_bWeichenueberwachung = true;
		/// <summary>
		/// Weichenüberwachung
		/// </summary>
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(true)]
		[Category("ESTWDesigner")]
		[Description("Drehscheibe in überwachter Endposition (default = true)")]
		[DisplayName("Weichenüberwachung")]
		[ESTWBrowsable(true)]
		public bool Weichenueberwachung
		{
			get { return m_bWeichenueberwachung; }
			set 
			{
				// Uses the incoming value with the current position: an undef position or
				// switched-off monitoring makes the symbol blink. The phase is reset to visible in
				// both cases, even when the value is unchanged.
				if (Switchposition == Weichenlage.undef || value == false)
				{
					m_bSymbolBlinking = true;
					m_bBlinkState = true;
				}
				else
				{
					m_bSymbolBlinking = false;
					m_bBlinkState = true;
				}
				if(m_bWeichenueberwachung != value)
				{
					m_bWeichenueberwachung = value;
					Invalidate();
				}				
			}
		}
		

		/// <summary>
		/// Weichenlage
		/// </summary>
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(Weichenlage.Verfahrposition1)]
		[Category("ESTWDesigner")]
		[Description("Verfahrposition ändern (default = Verfahrposition1)")]
		[DisplayName("Weichenlage")]
		[ESTWBrowsable(true)]
		public Weichenlage Switchposition
		{
			get { return m_Weichenlage; }
			set 
			{
				// Same blink rule as in Weichenueberwachung, evaluated with the new position and
				// the current monitoring flag.
				if (value == Weichenlage.undef || Weichenueberwachung == false)
				{
					m_bSymbolBlinking = true;
					m_bBlinkState = true;
				}
				else
				{
					m_bSymbolBlinking = false;
					m_bBlinkState = true;
				}
				if(m_Weichenlage != value)
				{
					m_Weichenlage = value;
					Invalidate();
					m_layerControl.Invalidate();
				}
			}
		}

		private bool m_bOccupyStatus;
		/// <summary>
		/// Besetztmeldung
		/// </summary>
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(false)]
		[Category("ESTWDesigner")]
		[Description("Drehscheibe durch Zug/Lok besetzt (default = false)")]
		[DisplayName("Besetzt")]
		[ESTWBrowsable(true)]
		public bool OccupyStatus
		{
			get { return m_bOccupyStatus; }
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

		private bool m_bVerschluss;
		/// <summary>
		/// Verschlussmeldung
		/// </summary>
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(false)]
		[Category("ESTWDesigner")]
		[Description("Drehscheibe durch Fahrstraße verschlossen (default = false)")]
		[DisplayName("Verschluss")]
		[ESTWBrowsable(true)]
		public bool Verschluss
		{
			get { return m_bVerschluss; }
			set 
			{ 
				if(m_bVerschluss != value)
				{
					m_bVerschluss = value;
					Invalidate();
				}				
			}
		}

		/// <summary>
		/// Bit n set means travel position n+1 is offered. ShowContextMenue scans bits 0 to 47, so
		/// 0x5 (bits 0 and 2) offers VPOS1 and VPOS3.
		/// </summary>
		private ulong m_AvailablePositions;

		/// <summary>
		/// Existierende Verfahrpositionen
		/// </summary>
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(0)]
		[Category("ESTWDesigner")]
		[Description("Existierende Verfahrpositionen Bit 0 bis 47 = 1(default = 0)")]
		[DisplayName("Existierende Verfahrpositionen")]
		[ESTWBrowsable(true)]
		public ulong AvailablePositions
		{
			get { return m_AvailablePositions; }
			set 
			{
				// No invalidation, because the mask only affects the menu built at the next
				// opening.
				if(m_AvailablePositions != value)
				{
					m_AvailablePositions = value;
				}				
			}
		}

		private bool m_bUsedByArrangeRailway;
		/// <summary>
		/// Rangierstraße
		/// </summary>
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(false)]
		[Category("ESTWDesigner")]
		[Description("Drewhscheibe in Rangierstraße verwendet (default = false)")]
		[DisplayName("Verwendung Rangierstraße")]
		[ESTWBrowsable(true)]
		public bool UsedByArrangeRailway
		{
			get { return m_bUsedByArrangeRailway; }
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

		private bool m_bChangePositionProtection;
		/// <summary>
		/// Umstellsperre
		/// </summary>
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(false)]
		[Category("ESTWDesigner")]
		[Description("Gegen Umstellen gesperrt (default = false)")]
		[DisplayName("Umstellsperre")]
		[ESTWBrowsable(true)]
		public bool ChangePositionProtection
		{
			get 
			{ 
				return m_bChangePositionProtection; 
			}
			set 
			{
				if(m_bChangePositionProtection != value)
				{
					m_bChangePositionProtection = value;
					Invalidate();
				}
			}
		}

		private bool m_bChangePositionRequest;
		/// <summary>
		/// Umstellaufforderung
		/// </summary>
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(false)]
		[Category("ESTWDesigner")]
		[Description("Aufforderung zum Umstellen (default = false)")]
		[DisplayName("Umstellaufforderung")]
		[ESTWBrowsable(true)]
		public bool ChangePositionRequest
		{
			get { return m_bChangePositionRequest;	}
			set 
			{
				if(m_bChangePositionRequest != value)
				{
					m_bChangePositionRequest = value;
					//blinken weichenlage ungültig
					if(m_bChangePositionRequest == true)
					{
						m_bSymbolBlinking = true;
						m_bBlinkState = true;
					}
					else
					{
						m_bSymbolBlinking = Switchposition == Weichenlage.undef || Weichenueberwachung == false;
						m_bBlinkState = true;
					}
					Invalidate();
				}
			}
		}

		private bool m_bShowHitAreas = false;
		/// <summary>
		/// Maustreffer anzeigen
		/// </summary>
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(false)]
		[Category("ESTWDesigner")]
		[Description("Maustreffer Flächen anzeigen (default = false)")]
		[DisplayName("Maustreffer Flächen ein/aus")]
		[ESTWBrowsable(true)]
		public bool ShowHitAreas
		{
			get
			{ 
				return m_bShowHitAreas; 
			}
			set 
			{
				if(m_bShowHitAreas != value)
				{
					m_bShowHitAreas = value;
					
					Invalidate();
				}
			}
		}

		private string m_Merker;
		/// <summary>
		/// Merker z.B. OB=Oberleitung fehlt
		/// </summary>
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue("")]
		[Category("ESTWDesigner")]
		[Description("Merker Text z.B. OB=Oberleitung fehlt (default = Leertext)")]
		[DisplayName("Merker")]
		[ESTWBrowsable(true)]
		public string Merker
		{
			set
			{ 
				if(m_Merker != value)
				{
					// Clearing the arrange-railway hit area makes the next OnPaint_Tracks rebuild
					// it from the board.
					m_arrangeRailwayHitSize = new Size(0, 0);
					m_arrangeRailwayHitOffsetPoint = new Point(0, 0);
					m_Merker = value;
		
					Invalidate();
					m_layerControl.Invalidate();
				}
			}
			get
			{ 
				return m_Merker ;
			}
		}

		private string MerkerText
		{
			get
			{
				// Removes "OB " and then any remaining "OB", and appends one space when something
				// was removed and text remains. "OB X" gives "X ", "OB" gives "", and null or ""
				// is returned unchanged.
				string strMerkerText = Merker;
				if(string.IsNullOrEmpty(Merker) == false)
				{
					strMerkerText = Merker.Replace("OB ", "");
					strMerkerText = strMerkerText.Replace("OB", "");
					if(strMerkerText != Merker && strMerkerText != "")
					{
						strMerkerText = strMerkerText + " ";
					}
				}
				
				return strMerkerText;
			}
		}

		private bool m_bRoadProtection = false;
		/// <summary>
		/// Befahrsperre
		/// </summary>
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(false)]
		[Category("ESTWDesigner")]
		[Description("Gegen Befahren gesperrt (default = false)")]
		[DisplayName("Befahrsperre")]
		[ESTWBrowsable(true)]
		public bool RoadProtection
		{
			get { return m_bRoadProtection; }
			set 
			{
				if(m_bRoadProtection != value)
				{
					m_bRoadProtection = value;
					Invalidate();
					m_layerControl.Invalidate();
				}				
			}
		}
		#endregion Properties
				

		/// <summary>
		/// Verschlussmelder Farbe
		/// </summary>
		/// <returns></returns>
		private EstwColor GetVerschlussmelderFarbe()
		{
			// Priority order: a solid selection outside an arrange railway gives black. Otherwise
			// occupied gives red, locked within an arrange railway gives the arrange-railway
			// colour, and everything else, including locked alone, gives yellow.
			if(ShowSelectState && SelectStateBrush == SelectStateBrushType.Solid && UsedByArrangeRailway == false)
			{
				return EstwColor.BlackColor;
			}
			else
			{
				if(OccupyStatus)
					return EstwColor.RedColor;
				else
					if(Verschluss && UsedByArrangeRailway)
						return EstwColor.ArrangeRailway;
					else
						return EstwColor.YellowColor;
			}
		}

		/// <summary>
		/// Textfarbe
		/// </summary>
		/// <returns></returns>
		private EstwColor GetTextColor()
		{
			// White text sits on the red background that OnPaint_Tracks draws under change
			// protection; otherwise the text is yellow.
			if(ChangePositionProtection)
			{
				return EstwColor.WhiteColor;
			}
			else
			{
				return EstwColor.YellowColor;
			}
		}

		#region EventHandler

		private void Weichengruppe_EventBlink(object sender, BlinkEventArgs e)
		{
			// Runs only while subscribed to the shared blink event. It stores the phase and
			// repaints.
			m_bBlinkState = e.BlinkStateOn;
			Invalidate();
		}

		
		private void Weichengruppe_MouseDown(object sender, MouseEventArgs e)
		{
			MouseButtons buttons = e.Button;

			// Both rectangles are in the symbol's local frame; hitGleis is the overlay box
			// spanning -50 to 70 by 0 to 20.
			Rectangle hit = new Rectangle(TextHitOffsetPoint, TextHitSize);
			Rectangle hitGleis = new Rectangle(m_overlayOffsetPoint, m_overlaySize);

			System.Drawing.Point[] pts = new System.Drawing.Point[1];
			
			//wegen Rotation anpassen
			using (Graphics grafic = CreateGraphics())
			{	
				// Rebuilds the paint transform and converts the click from device to world
				// coordinates, which applies the inverse translation, rotation and scale so the
				// hit tests work at any angle.
				grafic.ResetTransform();
				grafic.TranslateTransform(RotationFixPoint.X+Location.X, RotationFixPoint.Y+Location.Y);
				grafic.RotateTransform(RotationAngle);
				grafic.ScaleTransform(ScaleFactor, ScaleFactor);
					
				pts[0] = e.Location;
				grafic.TransformPoints(CoordinateSpace.World, CoordinateSpace.Device, pts);
			}

			// The provider is read before the type test below. It is null when DataProvider is
			// set to a type other than IWeichenDataprovider.
			IWeichenDataprovider winfo = DataProvider as IWeichenDataprovider;
			// The text area is tested first, then the overlay box, and both lead to the same
			// action. A right click selects with a hatch and opens the menu at the click; a left
			// click appends the element's command to the input line. Other buttons do nothing.
			if(DataProvider is IWeichenDataprovider && StateProvider != null)
			{
				if (hit.Contains(pts[0]) )
				{
					if (buttons == MouseButtons.Right)
					{
						SelectStateBrush = SelectStateBrushType.Hatch;
						ShowSelectState = true;
						ShowContextMenue(e.Location);
					}
					else
						if (buttons == MouseButtons.Left)
						{
							StateProvider.InputLine += winfo.EstwStellbefehl + winfo.Stellbefehl;
						}
				}
				else
				{
					if (hitGleis.Contains(pts[0]))
					{
						if (buttons == MouseButtons.Right)
						{
							SelectStateBrush = SelectStateBrushType.Hatch;
							ShowSelectState = true;
							ShowContextMenue(e.Location);
						}
						else
							if (buttons == MouseButtons.Left)
							{
								StateProvider.InputLine += winfo.EstwStellbefehl + winfo.Stellbefehl;
							}
					}
				}

			}
		}

		/// <summary>
		/// Anzeige des Kontextmenüs
		/// Abhängig von den StateInformationen
		/// </summary>
		/// <param name="pt"></param>
		public void ShowContextMenue(Point pt)
		{
			if(DataProvider is IWeichenDataprovider && StateProvider != null)
			{
				IWeichenDataprovider winfo = (IWeichenDataprovider) DataProvider;
				// Items from the previous opening are removed before rebuilding.
				m_menu.Items.Clear();
				m_menu.Closed += OnContextmenueClosed;
				ToolStripItem item;
				// The plain command item is always present. Its text is the element's command,
				// which OnContextmenueClick recognises by comparing texts.
				item = m_menu.Items.Add(winfo.EstwStellbefehl+winfo.Stellbefehl, null, OnContextmenueClick);
				item.DisplayStyle = ToolStripItemDisplayStyle.Text;
				item.BackColor = Color.DarkGray;
				item.ToolTipText = "Stellbefehl";
				
				// A command is allowed when no context-menu type is active. It is also allowed
				// when CompleteRailwayStartpoint is set, CompleteRailwayEndpoint is not set, and either
				// ArrangeRailwayEndpoint is set or ArrangeRailwayStartpoint is not set. In all
				// other cases only the plain command item appears.
				bool bBefehlZulaessich = !((((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayEndpoint) == ContextMenuTypes.CompleteRailwayEndpoint) || ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayStartpoint) != ContextMenuTypes.CompleteRailwayStartpoint)) && (((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayEndpoint) == ContextMenuTypes.ArrangeRailwayEndpoint) || ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayStartpoint) != ContextMenuTypes.ArrangeRailwayStartpoint))) || (StateProvider.GetCurrentContextMenuType() == ContextMenuTypes.None);

				if (bBefehlZulaessich == true)
				{
					// Every further entry appears only when commands are allowed and the input
					// line is null or empty; otherwise the menu holds the command item alone.
					if (string.IsNullOrEmpty(StateProvider.InputLine))
					{
						var icount = AvailablePositions;
						// With AvailablePositions 0x5 this adds VPOS1 and VPOS3; bits above 47 are
						// never examined.
						for (var ipos = 0; ipos < 48; ipos++)
						{
							if (((icount >> ipos) & 0x1) != 0)
							{
								item = m_menu.Items.Add("VPOS" + (ipos + 1), null, OnContextmenueClick);
								item.DisplayStyle = ToolStripItemDisplayStyle.Text;
								item.BackColor = Color.LightGray;
								item.ToolTipText = "Auf Verfahrposition " + (ipos + 1) + " verfahren";
							}
						}
					}
				}
				if (bBefehlZulaessich == true)
				{
					if (string.IsNullOrEmpty(StateProvider.InputLine))
					{
						// Submenu parents get no click handler, so only leaf items produce
						// commands.
						ToolStripMenuItem itemfpuUmgehen = (ToolStripMenuItem)m_menu.Items.Add("FPÜ");
						itemfpuUmgehen.DisplayStyle = ToolStripItemDisplayStyle.Text;
						itemfpuUmgehen.BackColor = Color.LightGray;
						itemfpuUmgehen.ToolTipText = "Fahrstraßenprüfung- und Überwachung";
						item = itemfpuUmgehen.DropDownItems.Add("GHU", null, OnContextmenueClick);
						item.DisplayStyle = ToolStripItemDisplayStyle.Text;
						item.BackColor = Color.LightGray;
						item.ToolTipText = "gestörte Gleisfreimeldung hilfsweise umgehen";
						item = itemfpuUmgehen.DropDownItems.Add("THU", null, OnContextmenueClick);
						item.DisplayStyle = ToolStripItemDisplayStyle.Text;
						item.BackColor = Color.LightGray;
						item.ToolTipText = "gestörte technische Einrichtung im Fahrweg hilfsweise umgehen";
					}
				}
				if (bBefehlZulaessich == true)
				{
					if (string.IsNullOrEmpty(StateProvider.InputLine))
					{
						ToolStripMenuItem Merker = (ToolStripMenuItem)m_menu.Items.Add("Merker");
						Merker.DisplayStyle = ToolStripItemDisplayStyle.Text;
						Merker.BackColor = Color.LightGray;
						Merker.ToolTipText = "Merker Untermenü";
						item = Merker.DropDownItems.Add("MA", null, OnContextmenueClick);
						item.DisplayStyle = ToolStripItemDisplayStyle.Text;
						item.BackColor = Color.LightGray;
						item.ToolTipText = "Merkhinweise in der VQ-Zeile anzeigen";
						ToolStripMenuItem MerkerEntry = (ToolStripMenuItem)Merker.DropDownItems.Add("ME");
						MerkerEntry.DisplayStyle = ToolStripItemDisplayStyle.Text;
						MerkerEntry.BackColor = Color.LightGray;
						MerkerEntry.ToolTipText = "Merkhinweis eingeben";
						item = MerkerEntry.DropDownItems.Add("AP", null, OnContextmenueClick);
						item.DisplayStyle = ToolStripItemDisplayStyle.Text;
						item.BackColor = Color.LightGray;
						item.ToolTipText = "Abschnittsprüfung";
						// The Tag prefix marks entry items. OnContextmenueClick writes Tag plus
						// text plus a comma before the command, e.g. "ME,KL," followed by the
						// command.
						item.Tag = "ME,";
						item = MerkerEntry.DropDownItems.Add("KL", null, OnContextmenueClick);
						item.DisplayStyle = ToolStripItemDisplayStyle.Text;
						item.BackColor = Color.LightGray;
						item.ToolTipText = "Kleinwagen";
						item.Tag = "ME,";
						item = MerkerEntry.DropDownItems.Add("X", null, OnContextmenueClick);
						item.DisplayStyle = ToolStripItemDisplayStyle.Text;
						item.BackColor = Color.LightGray;
						item.ToolTipText = "gesperrt";
						item.Tag = "ME,";
						item = MerkerEntry.DropDownItems.Add("BGL", null, OnContextmenueClick);
						item.DisplayStyle = ToolStripItemDisplayStyle.Text;
						item.BackColor = Color.LightGray;
						item.ToolTipText = "Baugleis";
						item.Tag = "ME,";
						item = MerkerEntry.DropDownItems.Add("ARB", null, OnContextmenueClick);
						item.DisplayStyle = ToolStripItemDisplayStyle.Text;
						item.BackColor = Color.LightGray;
						item.ToolTipText = "Arbeitsstelle";
						item.Tag = "ME,";
						item = MerkerEntry.DropDownItems.Add("*", null, OnContextmenueClick);
						item.DisplayStyle = ToolStripItemDisplayStyle.Text;
						item.BackColor = Color.LightGray;
						item.ToolTipText = "Merktext";
						item.Tag = "ME,";
						item = MerkerEntry.DropDownItems.Add("OB", null, OnContextmenueClick);
						item.DisplayStyle = ToolStripItemDisplayStyle.Text;
						item.BackColor = Color.LightGray;
						item.ToolTipText = "Oberleitung abgeschaltet";
						item.Tag = "ME,";
						ToolStripMenuItem MerkerLoeschen = (ToolStripMenuItem)Merker.DropDownItems.Add("ML");
						MerkerLoeschen.DisplayStyle = ToolStripItemDisplayStyle.Text;
						MerkerLoeschen.BackColor = Color.LightGray;
						MerkerLoeschen.ToolTipText = "Merkhinweis löschen";
						item = MerkerLoeschen.DropDownItems.Add("AP", null, OnContextmenueClick);
						item.DisplayStyle = ToolStripItemDisplayStyle.Text;
						item.BackColor = Color.LightGray;
						item.ToolTipText = "Abschnittsprüfung";
						// Deletion items carry "ML," instead, so the same texts as under ME
						// produce deletion commands.
						item.Tag = "ML,";
						item = MerkerLoeschen.DropDownItems.Add("KL", null, OnContextmenueClick);
						item.DisplayStyle = ToolStripItemDisplayStyle.Text;
						item.BackColor = Color.LightGray;
						item.ToolTipText = "Kleinwagen";
						item.Tag = "ML,";
						item = MerkerLoeschen.DropDownItems.Add("X", null, OnContextmenueClick);
						item.DisplayStyle = ToolStripItemDisplayStyle.Text;
						item.BackColor = Color.LightGray;
						item.ToolTipText = "gesperrt";
						item.Tag = "ML,";
						item = MerkerLoeschen.DropDownItems.Add("BGL", null, OnContextmenueClick);
						item.DisplayStyle = ToolStripItemDisplayStyle.Text;
						item.BackColor = Color.LightGray;
						item.ToolTipText = "Baugleis";
						item.Tag = "ML,";
						item = MerkerLoeschen.DropDownItems.Add("ARB", null, OnContextmenueClick);
						item.DisplayStyle = ToolStripItemDisplayStyle.Text;
						item.BackColor = Color.LightGray;
						item.ToolTipText = "Arbeitsstelle";
						item.Tag = "ML,";
						item = MerkerLoeschen.DropDownItems.Add("*", null, OnContextmenueClick);
						item.DisplayStyle = ToolStripItemDisplayStyle.Text;
						item.BackColor = Color.LightGray;
						item.ToolTipText = "Merktext";
						item.Tag = "ML,";
						item = MerkerLoeschen.DropDownItems.Add("OB", null, OnContextmenueClick);
						item.DisplayStyle = ToolStripItemDisplayStyle.Text;
						item.BackColor = Color.LightGray;
						item.ToolTipText = "Oberleitung abgeschaltet";
						item.Tag = "ML,";
					}
				}
				ToolStripMenuItem AndereBefehle = null;
				if (bBefehlZulaessich == true)
				{
					if (string.IsNullOrEmpty(StateProvider.InputLine))
					{
						if (AndereBefehle == null)
						{
							AndereBefehle = (ToolStripMenuItem)m_menu.Items.Add("Andere");
							AndereBefehle.DisplayStyle = ToolStripItemDisplayStyle.Text;
							AndereBefehle.BackColor = Color.LightGray;
							AndereBefehle.ToolTipText = "Andere Befehle";
						}
						item = AndereBefehle.DropDownItems.Add("WUS", null, OnContextmenueClick);
						item.DisplayStyle = ToolStripItemDisplayStyle.Text;
						item.BackColor = Color.LightGray;
						item.ToolTipText = "Drehscheibe gegen Umstellen sperren";
						item = AndereBefehle.DropDownItems.Add("WUE", null, OnContextmenueClick);
						item.DisplayStyle = ToolStripItemDisplayStyle.Text;
						item.BackColor = Color.LightGray;
						item.ToolTipText = "Gegen Umstellen gesperrte Drehscheibe entsperren";
						item = AndereBefehle.DropDownItems.Add("WHU", null, OnContextmenueClick);
						item.DisplayStyle = ToolStripItemDisplayStyle.Text;
						item.BackColor = Color.LightGray;
						item.ToolTipText = "Drehscheibe hilfsweise umstellen";
						item = AndereBefehle.DropDownItems.Add("AWU", null, OnContextmenueClick);
						item.DisplayStyle = ToolStripItemDisplayStyle.Text;
						item.BackColor = Color.LightGray;
						item.ToolTipText = "Drehscheibe mit Auffahrmeldung umstellen";
						item = AndereBefehle.DropDownItems.Add("FAE", null, OnContextmenueClick);
						item.DisplayStyle = ToolStripItemDisplayStyle.Text;
						item.BackColor = Color.LightGray;
						item.ToolTipText = "Fahrstraße Einzelelement ohne Festlegung auflösen";
						item = AndereBefehle.DropDownItems.Add("FHAE", null, OnContextmenueClick);
						item.DisplayStyle = ToolStripItemDisplayStyle.Text;
						item.BackColor = Color.LightGray;
						item.ToolTipText = "Fahrstraße Einzelelement hilfsauflösen";
					}
				}
				// The menu is shown relative to the layer control. ContextMenuVisible is cleared
				// again in OnContextmenueClosed.
				m_menu.Show(m_layerControl, pt);
				StateProvider.ContextMenuVisible = true;
			}
		}

		private void OnContextmenueClick(object sender, EventArgs args)
		{
			// Direct cast: the menu items that call this handler are only built while the provider
			// is an IWeichenDataprovider.
			var winfo = (IWeichenDataprovider) DataProvider;

			if (sender is ToolStripDropDownItem)
			{
				var send = (string) ((ToolStripDropDownItem) sender).Text;
				var item = (ToolStripDropDownItem) sender;
				// Only the plain command item appends to the input line; every other item replaces
				// it, e.g. "VPOS3," followed by the command. Fixed texts are matched first, so a
				// tagged item is reached only when its text matches none of them. The tagged texts
				// added here (AP, KL, X, BGL, ARB, *, OB) match none.
				if (send == winfo.EstwStellbefehl + winfo.Stellbefehl)
				{
					StateProvider.InputLine += winfo.EstwStellbefehl + winfo.Stellbefehl;
				}
				else
					if (send.StartsWith("VPOS"))
					{
						StateProvider.InputLine = send + "," + winfo.EstwStellbefehl + winfo.Stellbefehl;
					}
					else
						if (send == "GHU")
						{
							StateProvider.InputLine = "GHU," + winfo.EstwStellbefehl + winfo.Stellbefehl;
						}
						else
							if (send == "THU")
							{
								StateProvider.InputLine = "THU," + winfo.EstwStellbefehl + winfo.Stellbefehl;
							}
							else
								if (send == "WUS")
								{
									StateProvider.InputLine = "WUS," + winfo.EstwStellbefehl + winfo.Stellbefehl;
								}
								else
									if (send == "WUE")
									{
										StateProvider.InputLine = "WUE," + winfo.EstwStellbefehl + winfo.Stellbefehl;
									}
									else
										if (send == "WHU")
										{
											StateProvider.InputLine = "WHU," + winfo.EstwStellbefehl + winfo.Stellbefehl;
										}
										else
											if (send == "AWU")
											{
												StateProvider.InputLine = "AWU," + winfo.EstwStellbefehl + winfo.Stellbefehl;
											}
											else
												if (send == "FAE")
												{
													StateProvider.InputLine = "FAE," + winfo.EstwStellbefehl + winfo.Stellbefehl;
												}
												else
													if (send == "FHAE")
													{
														StateProvider.InputLine = "FHAE," + winfo.EstwStellbefehl + winfo.Stellbefehl;
													}
													else
														if (send == "MA")
														{
															StateProvider.InputLine = "MA," + winfo.EstwStellbefehl + winfo.Stellbefehl;
														}
														else
															if (send == "AZG")
															{
																StateProvider.InputLine = "AZG," + winfo.EstwStellbefehl + winfo.Stellbefehl;
															}
															else
																if (send == "GLB")
																{
																	StateProvider.InputLine = "GLB," + winfo.EstwStellbefehl + winfo.Stellbefehl;
																}
																else
																	if (send == "GLF")
																	{
																		StateProvider.InputLine = "GLF," + winfo.EstwStellbefehl + winfo.Stellbefehl;
																	}
																	else
																		if (item.Tag != null)
																		{
																			StateProvider.InputLine = (string) item.Tag + send + "," + winfo.EstwStellbefehl + winfo.Stellbefehl;
																		}
				
				// Clears the hatch selection set when the menu was opened.
				ShowSelectState = false;
			}
		}

		private void OnContextmenueClosed( object sender, ToolStripDropDownClosedEventArgs args)
		{
			// Resets both flags set on opening, whether or not an item was clicked.
			StateProvider.ContextMenuVisible = false;
			ShowSelectState = false;
		}
		#endregion EventHandler
				

		/// <summary>
		/// ordentliches Ressources-Freigeben 
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Skips the whole body once m_bDisposed is set. The blink handler is removed only when
			// disposing is true.
			if (!m_bDisposed)
			{
				base.Dispose( disposing );
				if (disposing)
				{
					if(m_BlinkEventHandler != null)
					{
						EventBlink -= m_BlinkEventHandler;
						m_BlinkEventHandler = null;
					}
				
				}
			}
		}

		/// <summary>
		/// Attaches the mouse handler that hit-tests clicks and opens the context menu.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.MouseDown += new MouseEventHandler(Weichengruppe_MouseDown);
			this.ResumeLayout(false);
		}
	}
}
