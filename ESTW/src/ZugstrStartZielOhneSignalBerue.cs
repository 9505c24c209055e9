/*
 * Draws a Berü start/target point with no signal. The symbol is a filled triangle, or an outlined
 * one that blinks during initiation while Zuglenkung or Selbststellbetrieb is active. Around it go
 * an optional Sperrsignal bar, a Mittelweichen arrow, a red Dispo-Halt bar and a right-aligned red
 * name. Mouse clicks are mapped into local coordinates and tested against text, symbol and track
 * hit boxes. A left click advances the shared StateProvider's context-menu flags and appends this
 * point's command to the shared input line; a right click builds a context menu from those flags,
 * the line and the provider's capabilities. The menu handlers rewrite StateProvider.InputLine.
 * Assigning DataProvider copies the provider's flags into local properties. The blink handler is
 * attached on the first text paint and removed in Dispose.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ESTW.ClientServerInterfaces;
using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace ESTW
{
	/// <summary>
	/// Zugstrassen Start/Zielpunkt des ESTW
	/// </summary>
	// Designer
	[Designer(typeof(UiBaseDesigner))]
	// Description in Properties
	[Description("Zugstrassen Start/Zielpunkt ohne Signal Berü")]
	// Category in Properties
	[Category("Appearance")]
	[DesignTimeVisible(true)]
	public sealed class ZugstrStartZielOhneSignalBerue : UiBase
	{
		/// <summary>
		/// When true, the selection, overlay and symbol rectangles widen to the left to take in the
		/// Sperrsignal bar drawn at x -12.5..-5.5.
		/// </summary>
		private bool m_bSupportSperrsignal;
		private bool m_bUseBhaCmd;
		/// <summary>
		/// Signal aspect; GetSperrsignalColorFromSignalsign turns it into the fill colour of the
		/// Sperrsignal bar.
		/// </summary>
		private SignalSign m_Signalsign = SignalSign.undef;
		/// <summary>
		/// ON, DISPOHALT and INITIOATION switch the symbol to its outlined form; DISPOHALT also
		/// adds the red bar.
		/// </summary>
		private SelfPositioningServiceState m_SelfPositioningServiceState = SelfPositioningServiceState.OFF;
		/// <summary>
		/// The handler is kept so that it is subscribed to the static UiBase.EventBlink only once
		/// and can be removed in Dispose. While it is subscribed, the static event keeps this
		/// control reachable.
		/// </summary>
		private BlinkEventHandler m_TextBlinkEventHandler;
		/// <summary>
		/// Last blink phase received. It starts true so that an INITIOATION symbol is visible
		/// before the first blink event arrives.
		/// </summary>
		private bool m_bBlinkState = true;
		private bool m_bSignalLock;
		private bool m_bShowHitAreas;
		private bool m_bHideBerueSignal;

		/// <summary>
		/// A single menu instance is reused; ShowContextMenue clears its items every time before
		/// rebuilding them.
		/// </summary>
		private readonly ContextMenuStrip m_menu;

		private bool m_bIsMittelweichenStartStellbar;
		private bool m_bColoredTextfield;
		private bool m_bIsLinksVomGleis;
		/// <summary>
		/// Vertical shift added to every point of the overlay frame. The IsLinksVomGleis setter
		/// resets it to 0.
		/// </summary>
		private int m_OverlayOffset;

		// Construktor
		/// <summary>
		/// Konstruktor FMA- Signal ESTW
		/// </summary>
		public ZugstrStartZielOhneSignalBerue()
		{
			// Designerzeichner
			this.InitializeComponent();

			// Base-class geometry for the overlay frame and the selection-state box, in local
			// units.
			this.m_overlayOffsetPoint = new Point(34, -11);
			this.m_overlaySize = new Size(25, 45);
			this.m_overlayColor = EstwColor.CompleteRailway;
			this.m_selectStateOffsetPoint = new Point(-15, 8);
			this.m_selectStateSize = new Size(69, 20);

			// Hit boxes in local, unrotated units relative to the rotation fix point. The symbol
			// box covers x -6..6 and y -9..10, matching the triangle. The track box covers x
			// -13..-6, to its left, where the Sperrsignal bar is painted.
			m_symbolHitOffsetPoint = new Point(-6, -9);
			m_symbolHitSize = new Size(12, 19);

			m_arrangeRailwayHitOffsetPoint = new Point(-13, -9);
			m_arrangeRailwayHitSize = new Size(7, 19);

			// The text hit box has the same offset and size as the symbol box. MouseDown tests the
			// text box first.
			m_textHitOffsetPoint = new Point(-6, -9);
			m_textHitSize = new Size(12, 19);

			// Created once here; items are added on each right click.
			this.m_menu = new ContextMenuStrip();
		}

		#region Public Properties

		[Browsable(true)]
		[ESTWBrowsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(false)]
		[Category("ESTWDesigner")]
		[Description("ESTW Overlay Rechteck-Rahmen anzeigen(Default = false)")]
		[DisplayName("Farbrahmen einschalten")]
		public override bool ShowOverlay
		{
			get { return (this.m_bShowOverlay); }
			set
			{
				// A change of value only; the base blink flag is forced on so the frame shows at
				// once. During initialization the repaint is skipped.
				if (this.m_bShowOverlay != value)
				{
					this.m_bShowOverlay = value;
					// Set always BlinkStateOn From Base Class to true!
					m_bBlinkStateOn = true;
					if (!m_bInitializing)
					{
						this.Invalidate();
					}
				}
			}
		}

		#endregion

		#region Overrides
		public override Rectangle GetRectangleSignalSymbols
		{
			get
			{
				// Computed once and then returned from the cache. If the layer control was
				// disposed, the result is the empty rectangle, which counts as uncached and is
				// computed again on the next call.
				if (!m_rectSignalSymbol.IsEmpty)
				{   // Return cached Rectangle for performance ...
					return m_rectSignalSymbol;
				}
				else
				{
					Rectangle rect = new Rectangle(0, 0, 0, 0);
					if (!this.Layercontrol.IsDisposed)
					{
						Rectangle rect1;
						// A Graphics from the layer control is used only to build the same
						// translate-rotate-scale matrix as painting. Location is left out of the
						// matrix and added after the transform.
						Graphics g = this.Layercontrol.CreateGraphics();
						g.ResetTransform();
						g.TranslateTransform(RotationFixPoint.X, RotationFixPoint.Y);
						g.RotateTransform(RotationAngle);
						g.ScaleTransform(ScaleFactor, ScaleFactor);
						Matrix matrix = g.Transform;
						Point[] points;
						// Two diagonals of the same box: points 0/1 and 2/3 are opposite corners.
						// With a Sperrsignal the left edge moves from -6 to -13 to cover the bar.
						if (SupportSperrsignal)
						{
							points = new [] {
										   new Point(-13,-9),
										  new Point(6, 9),
										  new Point(-13, 9),
										  new Point(6, -9)
										 };
						}
						else
						{
							points = new[] {
									new Point(-6,-9),
								   new Point(6, 9),
								   new Point(-6, 9),
								   new Point(6, -9)
								  };
						}
						// Rotation can reverse the order of the corners, which is why the four-way
						// normalisation below is needed.
						matrix.TransformPoints(points);
						matrix.Dispose();
						g.Dispose();

						// Orders the corners so that FromLTRB always receives left <= right and
						// top <= bottom. Example at 180° and scale 1: (-6,-9) becomes (6,9) and
						// (6,9) becomes (-6,-9) relative to the fix point. Both coordinates of
						// point 0 are larger, so the last branch builds the box from point 1 to
						// point 0.
						if ((points[0].X <= points[1].X) && (points[0].Y <= points[1].Y))
						{
							rect = Rectangle.FromLTRB(points[0].X, points[0].Y, points[1].X, points[1].Y);
						}
						else if ((points[0].X <= points[1].X) && (points[0].Y > points[1].Y))
						{
							rect = Rectangle.FromLTRB(points[0].X, points[1].Y, points[1].X, points[0].Y);
						}
						else if ((points[0].X > points[1].X) && (points[0].Y <= points[1].Y))
						{
							rect = Rectangle.FromLTRB(points[1].X, points[0].Y, points[0].X, points[1].Y);
						}
						else
						{
							rect = Rectangle.FromLTRB(points[1].X, points[1].Y, points[0].X, points[0].Y);
						}

						// The second diagonal handles angles that are not multiples of 90°. The
						// union of the boxes around both diagonals is the bounding box of the
						// rotated rectangle.
						if ((points[2].X <= points[3].X) && (points[2].Y <= points[3].Y))
						{
							rect1 = Rectangle.FromLTRB(points[2].X, points[2].Y, points[3].X, points[3].Y);
						}
						else if ((points[2].X <= points[3].X) && (points[2].Y > points[3].Y))
						{
							rect1 = Rectangle.FromLTRB(points[2].X, points[3].Y, points[3].X, points[2].Y);
						}
						else if ((points[2].X > points[3].X) && (points[2].Y <= points[3].Y))
						{
							rect1 = Rectangle.FromLTRB(points[3].X, points[2].Y, points[2].X, points[3].Y);
						}
						else
						{
							rect1 = Rectangle.FromLTRB(points[3].X, points[3].Y, points[2].X, points[2].Y);
						}

						// Location is added only now because the matrix was built without it.
						rect = Rectangle.Union(rect, rect1);
						rect.X = rect.X + this.Location.X;
						rect.Y = rect.Y + this.Location.Y;
					}
					m_rectSignalSymbol = rect;
					return m_rectSignalSymbol;
				}
			}
		}

		public override Rectangle GetRectangleObjectSelectionBorderAndConnectionBlocks
		{
			get
			{
				return GetRectangleSignalSymbols;
			}
		}

		public override Rectangle GetRectangleSelectionGrids
		{
			get
			{
				return GetRectangleSignalSymbols;
			}
		}

		/// <summary>
		/// The overlay area is a fixed 200×200 box from Location and does not depend on rotation or
		/// scale.
		/// </summary>
		public override Rectangle GetRectangleOverlayBorders
		{
			get
			{
				return new Rectangle(this.Location, new Size(200, 200));
			}
		}

		public override Rectangle GetRectangleClickArea
		{
			get
			{
				// At 0° the box extends 100×50 right and down from the fix point, and at 180° it
				// is mirrored up and left. Any other angle gets a 100×100 box centred on the fix
				// point; for example, at 90° with the fix point at (10,10) and Location (0,0), it
				// runs from (-40,-40) to (60,60).
				if (this.RotationAngle == 0)
					return new Rectangle(new Point(this.RotationFixPoint.X + this.Location.X, this.RotationFixPoint.Y + this.Location.Y), new Size(100, 50));
				else if (this.RotationAngle == 180)
					return new Rectangle(new Point(this.Location.X + this.RotationFixPoint.X - 100, this.Location.Y + this.RotationFixPoint.Y - 50), new Size(100, 50));
				else
					return new Rectangle(new Point(this.RotationFixPoint.X + this.Location.X - 50, this.RotationFixPoint.Y + this.Location.Y - 50), new Size(100, 100));
			}
		}

		public override Rectangle GetRectangleTexts
		{
			get
			{
				// Same caching rule as the symbol rectangle: the empty rectangle left by a
				// disposed layer is computed again next time.
				if (!m_rectText.IsEmpty)
				{   // Return cached Rectangle for performance ...
					return m_rectText;
				}
				else
				{
					Rectangle rect = new Rectangle(0, 0, 0, 0);
					if (!this.Layercontrol.IsDisposed)
					{
						Graphics g = this.Layercontrol.CreateGraphics();
						g.ResetTransform();
						g.TranslateTransform(RotationFixPoint.X, RotationFixPoint.Y);
						g.RotateTransform(RotationAngle);
						g.ScaleTransform(ScaleFactor, ScaleFactor);
						Matrix matrix = g.Transform;
						// Diagonal of the text area. The right edge at 34 lies near the fixed
						// right edge 36 used when the name is painted, and -29 matches the left
						// edge of the widest text case.
						Point[] points = new[] { new Point(-29, 9), new Point(34, 23) };
						matrix.TransformPoints(points);
						matrix.Dispose();
						g.Dispose();

						if ((points[0].X <= points[1].X) && (points[0].Y <= points[1].Y))
						{
							rect = Rectangle.FromLTRB(points[0].X, points[0].Y, points[1].X, points[1].Y);
						}
						else if ((points[0].X <= points[1].X) && (points[0].Y > points[1].Y))
						{
							rect = Rectangle.FromLTRB(points[0].X, points[1].Y, points[1].X, points[0].Y);
						}
						else if ((points[0].X > points[1].X) && (points[0].Y <= points[1].Y))
						{
							rect = Rectangle.FromLTRB(points[1].X, points[0].Y, points[0].X, points[1].Y);
						}
						else
						{
							rect = Rectangle.FromLTRB(points[1].X, points[1].Y, points[0].X, points[0].Y);
						}

						// As for the symbol, Location is added after the transform.
						rect.X = rect.X + this.Location.X;
						rect.Y = rect.Y + this.Location.Y;
					}
					m_rectText = rect;
					return m_rectText;
				}
			}
		}

		public override void OnPaint_SelectionGrids(object sender, PaintEventArgs eventArgs)
		{
			// Nothing is drawn unless the selection state is shown.
			if (ShowSelectState)
			{
				Rectangle rect;

				Graphics g = eventArgs.Graphics;
				g.ResetTransform();
				g.TranslateTransform(RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y);
				g.RotateTransform(RotationAngle);
				g.ScaleTransform(ScaleFactor, ScaleFactor);

				// The selection box spans x -15..6 with a Sperrsignal and -8..6 without one,
				// matching the wider symbol area.
				if (SupportSperrsignal)
					rect = new Rectangle(-15, -11, 21, 23);
				else
					rect = new Rectangle(-8, -11, 14, 23);

				if (SelectStateBrush == SelectStateBrushType.Hatch && ShowSelectState)
				{
					// Hatch mode mixes the selection colour 50% with the control's BackColor;
					// every other brush setting fills solid.
					using (var brush = new HatchBrush(HatchStyle.Percent50, SelectStateColor, BackColor))
					{
						g.FillRectangle(brush, rect);
					}
				}
				else
				{
					using (var brush =  new SolidBrush(SelectStateColor))
					{
						g.FillRectangle(brush, rect);
					}
				}
			}
		}

		public override void OnPaint_OverlayBorders(object sender, PaintEventArgs eventArgs)
		{
			if (ShowOverlay)
			{
				Graphics g = eventArgs.Graphics;
				g.ResetTransform();
				g.TranslateTransform(RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y);
				g.RotateTransform(RotationAngle);
				g.ScaleTransform(ScaleFactor, ScaleFactor);

				using (var pen = new Pen(OverlayColor))
				{
					pen.Width = 3;
					pen.EndCap = LineCap.Square;
					pen.StartCap = LineCap.Square;
					using (var graphicsPath = new GraphicsPath())
					{
						// Closed five-point path, with the last point equal to the first. The left
						// edge moves from -8 to -15 with a Sperrsignal, and m_OverlayOffset shifts
						// the whole frame vertically.
						if (SupportSperrsignal)
						{
							PointF[] pointfs = new PointF[5];
							pointfs[0] = new PointF(-15, -11 + m_OverlayOffset);
							pointfs[1] = new PointF(11, -11 + m_OverlayOffset);
							pointfs[2] = new PointF(11, 12 + m_OverlayOffset);
							pointfs[3] = new PointF(-15, 12 + m_OverlayOffset);
							pointfs[4] = new PointF(-15, -11 + m_OverlayOffset);
							graphicsPath.AddLines(pointfs);
							g.DrawPath(pen, graphicsPath);
						}
						else
						{
							PointF[] pointfs = new PointF[5];
							pointfs[0] = new PointF(-8, -11 + m_OverlayOffset);
							pointfs[1] = new PointF(11, -11 + m_OverlayOffset);
							pointfs[2] = new PointF(11, 12 + m_OverlayOffset);
							pointfs[3] = new PointF(-8, 12 + m_OverlayOffset);
							pointfs[4] = new PointF(-8, -11 + m_OverlayOffset);
							graphicsPath.AddLines(pointfs);
							g.DrawPath(pen, graphicsPath);
						}
					}
				}
			}
		}

		public override void OnPaint_Texts(object sender, PaintEventArgs eventArgs)
		{

			Graphics g = eventArgs.Graphics;
			g.ResetTransform();
			g.TranslateTransform(RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y);
			g.RotateTransform(RotationAngle);
			g.ScaleTransform(ScaleFactor, ScaleFactor);

			Rectangle rect;
			// The case chosen by text length sets the starting box, but Width and X are
			// overwritten from the measured string below; only Y 9 and Height 14 of the chosen
			// case carry through.
			string text = Text;
			// Text zeichnen
			switch (text.Length) {
				case 0:
					rect = new Rectangle(18, 9, 9, 14);
					break;
				case 1:
					rect = new Rectangle(18, 9, 18, 14);
					break;
				case 2:
					rect = new Rectangle(9, 9, 27, 14);
					break;
				case 3:
					rect = new Rectangle(0, 9, 36, 14);
					break;
				case 4:
					rect = new Rectangle(-10, 9, 46, 14);
					break;
				case 5:
					rect = new Rectangle(-19, 9, 55, 14);
					break;
				default:
					rect = new Rectangle(-29, 9, 64, 14);
					break;
			}
			var textSize = g.MeasureString(text, SignalFont);
			// Measured width plus 1.5, truncated. X is then set so that the right edge always sits
			// at 36. Example: a measured width of 20.3 gives Width 21 and X 15.
			rect.Width = (int)(textSize.Width + 1.5f);
			rect.X = 36 - rect.Width;
			using (var textBrush = new SolidBrush(EstwColor.RedColor))
			{
				g.DrawString(text, SignalFont, textBrush, rect);
			}
			var matrix = g.Transform;
			var points = new Point[1];
			points[0] = new Point(rect.X + rect.Width, rect.Y + rect.Height);
			matrix.TransformPoints(points);

			// The hit boxes are drawn in the same local coordinates that MouseDown maps clicks
			// into, so what is shown matches what is tested: pink for text, light blue for track,
			// light green for symbol.
			if (ShowHitAreas)
			{
				using (var brush =  new HatchBrush(HatchStyle.Percent50, Color.Pink))
				{
					var textHitRect = new Rectangle(TextHitOffsetPoint, TextHitSize);
					g.FillRectangle(brush, textHitRect);
				}

				using (var brush =  new HatchBrush(HatchStyle.Percent50, Color.LightBlue))
				{
					var gleisRect = new Rectangle(ArrangeRailwayHitOffsetPoint, ArrangeRailwayHitSize);
					g.FillRectangle(brush, gleisRect);
				}

				using (var brush =  new HatchBrush(HatchStyle.Percent50, Color.LightGreen))
				{
					var symbolHitRect = new Rectangle(SymbolHitOffsetPoint, SymbolHitSize);
					g.FillRectangle(brush, symbolHitRect);
				}
			}

			// connect to static blinking event
			if (m_TextBlinkEventHandler == null)
			{
				m_TextBlinkEventHandler = new BlinkEventHandler(this.ZugstrStartZielOhneSignal_EventBlink);
				UiBase.EventBlink += m_TextBlinkEventHandler;
			}
		}

		/// <summary>
		/// Stores the shared blink phase and repaints, so the INITIOATION symbol blinks.
		/// </summary>
		void ZugstrStartZielOhneSignal_EventBlink(object sender, BlinkEventArgs e)
		{
			// Every instance receives the same static blink phase, so all blinking symbols switch
			// together.
			m_bBlinkState = e.BlinkStateOn;
			this.Invalidate();
		}

		public override void OnPaint_SignalSymbols(object sender, PaintEventArgs eventArgs)
		{
			// While HideBerueSignal is set, nothing at all is painted on this layer, including the
			// Sperrsignal, the arrow and the Dispo-Halt bar.
			if (HideBerueSignal)
			{

			}
			else
			{
				var g = eventArgs.Graphics;
				g.ResetTransform();
				g.TranslateTransform(RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y);
				g.RotateTransform(RotationAngle);
				g.ScaleTransform(ScaleFactor, ScaleFactor);

				// Berü Signalsymbol zeichnen
				var berueColor = EstwColor.ArrangeRailway;
				// The Sperrsignal colour is taken from the current aspect and the selection state
				// before any drawing starts.
				var sperrsignalColor = GetSperrsignalColorFromSignalsign(Signalsign);
				var bIsZL_SB_Active = GetZL_SB_ON_State();
				using (var pen = new Pen(berueColor))
				{
					pen.Width = 3;
					pen.EndCap = LineCap.Triangle;
					pen.StartCap = LineCap.Square;
					using (var graphicsPath = new GraphicsPath())
					{
						// With ZL/SB active, the triangle is outlined with a 3-pixel pen instead
						// of filled. ON and DISPOHALT draw it steadily; INITIOATION draws it only
						// in the blink-on phase, so it blinks.
						if (bIsZL_SB_Active)
						{
							// blinkendes Signalsymbol
							if ((m_bBlinkState && SelfPositioningService == SelfPositioningServiceState.INITIOATION) || SelfPositioningService == SelfPositioningServiceState.DISPOHALT || SelfPositioningService == SelfPositioningServiceState.ON)
							{
								// The fourth point repeats the first so that the outline closes.
								PointF[] pointfs = new PointF[4];
								pointfs[0] = new PointF(-4, -7);
								pointfs[1] = new PointF(-4, 7);
								pointfs[2] = new PointF(5, 0);
								pointfs[3] = new PointF(-4, -7);
								graphicsPath.AddLines(pointfs);
								g.DrawPath(pen, graphicsPath);
							}
						}
						else
						{
							// normales Signalsymbol
							var pointf = new [] {
							         new Point(-6, -9),
							         new Point(-6, 10),
							         new Point(6, 0)
							        };
							// Filled triangle spanning x -6..6 and y -9..10, the same area as the
							// symbol hit box.
							graphicsPath.AddPolygon(pointf);
							using (var br = new SolidBrush(berueColor))
							{
								g.SmoothingMode = SmoothingMode.AntiAlias;
								g.FillPath(br, graphicsPath);
								g.SmoothingMode = SmoothingMode.None;
							}
						}
					}
				}

				// Sperrsignal zeichnen (falls vorhanden)
				if (SupportSperrsignal)
				{
					// The bar is drawn in every state except INITIOATION during the blink-off
					// phase, so it blinks only while initiation is running.
					if (SelfPositioningService == SelfPositioningServiceState.OFF || (m_bBlinkState && SelfPositioningService == SelfPositioningServiceState.INITIOATION) || SelfPositioningService == SelfPositioningServiceState.DISPOHALT || SelfPositioningService == SelfPositioningServiceState.ON)
					{
						RectangleF rectangleF = new RectangleF(new PointF(-12.5f, -9), new SizeF(7, 19));
						using (var brush = new SolidBrush(sperrsignalColor))
						{
							g.SmoothingMode = SmoothingMode.AntiAlias;
							g.FillRectangle(brush, rectangleF);
							g.SmoothingMode = SmoothingMode.None;
						}
					}
				}

				// Mittelweichenstart?
				if (IsMittelweichenStart)
				{
					// Mittelweichenstart stellbar
					if (IsMittelweichenStartStellbar)
					{
						// The yellow arrow spans x -6..2 and y 12..21, directly below the
						// triangle. It needs both the provider flag and the designer flag.
						using (var graphicsPath = new GraphicsPath())
						{
							var points = new [] { 
										   new Point(-6, 12),
										   new Point(-6, 21),
										   new Point(2, 16),
										  };
							graphicsPath.AddPolygon(points);
							using (var br = new SolidBrush(EstwColor.YellowColor))
							{
								g.SmoothingMode = SmoothingMode.AntiAlias;
								g.FillPath(br, graphicsPath);
								g.SmoothingMode = SmoothingMode.None;
							}
						}
					}
				}

				// Fehler beim Selbststellbetrieb
				if (SelfPositioningService == SelfPositioningServiceState.DISPOHALT)
				{
					// Red vertical bar at x 8 to the right of the triangle, shown only in the
					// Dispo-Halt state.
					using (var pen = new Pen(EstwColor.RedColor))
					{
						pen.Width = 3;
						pen.EndCap = LineCap.Square;
						pen.StartCap = LineCap.Square;
						g.SmoothingMode = SmoothingMode.AntiAlias;
						g.DrawLine(pen, new Point(8, -9), new Point(8, 10));
						g.SmoothingMode = SmoothingMode.None;
					}
				}
			}
		}

		/// <summary>
		/// SH_0 and SH_1 both give white, or black while a solid selection fill is shown, so the
		/// bar stays visible against the fill. Any other aspect gives red for a group exit with a
		/// Sperrsignal, otherwise the normal track colour.
		/// </summary>
		private EstwColor GetSperrsignalColorFromSignalsign(SignalSign signalsign)
		{
			switch (signalsign)
			{
				// Halt
				case SignalSign.SH_0:
					if (SelectStateBrush == SelectStateBrushType.Solid && ShowSelectState)
					{
						return EstwColor.BlackColor;
					}
					return EstwColor.WhiteColor;
				// Fahrt oder Ra
				case SignalSign.SH_1:
					if (SelectStateBrush == SelectStateBrushType.Solid && ShowSelectState)
					{
						return EstwColor.BlackColor;
					}
					return EstwColor.WhiteColor;
				default:
					if (IsGruppenAusfahrt && SupportSperrsignal) {
						return EstwColor.RedColor;
					}
					return EstwColor.ArrangeRailway;
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override IDataProvider DataProvider
		{
			get
			{
				return base.DataProvider;
			}
			set
			{
				// The base provider is set first so that the getters read below use the new
				// provider.
				base.DataProvider = value;
				if ((DataProvider is IHauptsperrsignalDataprovider))
				{
					IHauptsperrsignalDataprovider dataProvider = (IHauptsperrsignalDataprovider)DataProvider;
					// The overlay is 16 units taller for a Mittelweichen start; this addition is
					// made on each assignment of such a provider. The following
					// IsMittelweichenStart assignment writes back the provider's own value, so its
					// setter finds no change and does not adjust the height again.
					if (dataProvider.IsMittelweichenStart)
					{
						m_overlaySize.Height += 16;
					}
					IsMittelweichenStart = dataProvider.IsMittelweichenStart;
					// Copied only when the provider says true, so a true local value is not
					// cleared by a false provider value.
					if (dataProvider.ColoredTextfield) {
						ColoredTextfield = dataProvider.ColoredTextfield;
					}
					// Group exit and Sperrsignal support are read from the provider;
					// IsGruppenAusfahrt writes its value straight back to the same provider.
					IsLinksVomGleis = dataProvider.IsLinksVomGleis;
					IsGruppenAusfahrt = dataProvider.IsGruppenAusfahrt;
					SupportSperrsignal = dataProvider.SupportSperrsignal;
				}
			}
		}

		[Browsable(true)]
		[ESTWBrowsable(true)]
		[DefaultValue(false)]
		[Category("ESTWDesigner")]
		[Description("Signal ist ein Mittelweichen Startpunkt (default = false)")]
		[DisplayName("MittelweichenStart")]
		public Boolean IsMittelweichenStart
		{
			get
			{
				// Without a Hauptsperrsignal provider the flag is always false and cannot be set.
				if ((DataProvider is IHauptsperrsignalDataprovider))
				{
					IHauptsperrsignalDataprovider dataProvider = (IHauptsperrsignalDataprovider)DataProvider;
					return dataProvider.IsMittelweichenStart;
				}
				return false;
			}
			set
			{
				if ((DataProvider is IHauptsperrsignalDataprovider))
				{
					IHauptsperrsignalDataprovider dataProvider = (IHauptsperrsignalDataprovider)DataProvider;
					// The value is written through to the provider, and the overlay height
					// follows: +16 when turned on, -16 when turned off. An unchanged value leaves
					// both untouched.
					if (dataProvider.IsMittelweichenStart != value)
					{
						dataProvider.IsMittelweichenStart = value;
						if (value)
						{
							m_overlaySize.Height += 16;
						}
						else
						{
							m_overlaySize.Height -= 16;
						}
						// naechste Anzeige wird anders!!
						if (value)
							this.Invalidate();
						else
							this.Invalidate();
					}
				}
			}
		}

		[Browsable(true)]
		[ESTWBrowsable(true)]
		[DefaultValue(false)]
		[Category("ESTWDesigner")]
		[Description("Mittelweichen Startpunkt ist stellbar(default = false)")]
		[DisplayName("MittelweichenStartStellbar")]
		public Boolean IsMittelweichenStartStellbar
		{
			get { return (m_bIsMittelweichenStartStellbar); }
			set
			{
				// An unchanged value does nothing; otherwise the arrow visibility changes and the
				// control repaints.
				if (m_bIsMittelweichenStartStellbar != value)
				{
					m_bIsMittelweichenStartStellbar = value;
					this.Invalidate();
				}
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(true)]
		[ESTWBrowsable(true)]
		[DefaultValue(false)]
		[Category("ESTWDesigner")]
		[Description("Verwendet als Gruppenausfahr Sperrsignal (default = false)")]
		[DisplayName("Gruppenausfahrt ein/aus")]
		public Boolean IsGruppenAusfahrt
		{
			get {
				// The three provider interfaces are tried in this order and the first match is
				// used; any other provider gives false.
				if ((DataProvider is ISperrsignalDataprovider))
				{
					ISperrsignalDataprovider dataProvider = (ISperrsignalDataprovider)DataProvider;
					return dataProvider.IsGruppenAusfahrt;
				} else if ((DataProvider is IHauptsperrsignalDataprovider))
				{
					IHauptsperrsignalDataprovider dataProvider = (IHauptsperrsignalDataprovider)DataProvider;
					return dataProvider.IsGruppenAusfahrt;
				} else if ((DataProvider is IKsSignalDataprovider))
				{
					IKsSignalDataprovider dataProvider = (IKsSignalDataprovider)DataProvider;
					return dataProvider.IsGruppenAusfahrt;
				}

				return false;
			}
			set
			{
				// The setter uses the same order and writes to whichever interface matches first.
				// It repaints only on a real change and has no effect without a matching provider.
				if ((DataProvider is ISperrsignalDataprovider))
				{
					ISperrsignalDataprovider dataProvider = (ISperrsignalDataprovider)DataProvider;
					if (dataProvider.IsGruppenAusfahrt != value)
					{
						dataProvider.IsGruppenAusfahrt = value;
						this.Invalidate();
					}
				} else if ((DataProvider is IHauptsperrsignalDataprovider))
				{
					IHauptsperrsignalDataprovider dataProvider = (IHauptsperrsignalDataprovider)DataProvider;
					if (dataProvider.IsGruppenAusfahrt != value)
					{
						dataProvider.IsGruppenAusfahrt = value;
						this.Invalidate();
					}
				} else if ((DataProvider is IKsSignalDataprovider))
				{
					IKsSignalDataprovider dataProvider = (IKsSignalDataprovider)DataProvider;
					if (dataProvider.IsGruppenAusfahrt != value)
					{
						dataProvider.IsGruppenAusfahrt = value;
						this.Invalidate();
					}
				}
			}
		}


		[Browsable(true)]
		[ESTWBrowsable(true)]
		[DefaultValue(false)]
		[Category("ESTWDesigner")]
		[Description("Symbol steht links vom Gleis(default = false)")]
		[DisplayName("Symbol links vom Gleis")]
		public bool IsLinksVomGleis
		{
			get { return (m_bIsLinksVomGleis); }
			set
			{
				// A changed side also resets the overlay's vertical offset to 0.
				if (m_bIsLinksVomGleis != value)
				{
					m_bIsLinksVomGleis = value;
					m_OverlayOffset = 0;
					this.Invalidate();
				}
			}
		}

		/// <summary>
		/// Selbststellbetrieb/Zuglenkung Zustand
		/// </summary>
		[Browsable(true)]
		[ESTWBrowsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(SelfPositioningServiceState.OFF)]
		[Category("ESTWDesigner")]
		[Description("Selbststellbetrieb/Zuglenkung Zustand (default = SelfPositioningServiceState.OFF)")]
		[DisplayName("Selbststellb. Zuglenkung ein/aus")]
		public SelfPositioningServiceState SelfPositioningService
		{
			get { return (m_SelfPositioningServiceState); }
			set
			{
				// State changes repaint so that the outlined, blinking or red-bar form of the
				// symbol appears at once.
				if (m_SelfPositioningServiceState != value)
				{
					m_SelfPositioningServiceState = value;
					this.Invalidate();
				}
			}
		}

		/// <summary>
		/// Sperrung
		/// </summary>
		[Browsable(true)]
		[ESTWBrowsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(false)]
		[Category("ESTWDesigner")]
		[Description("Sperrung (default = false)")]
		[DisplayName("Signal gesperrt")]
		public bool SignalLock
		{
			get { return (m_bSignalLock); }
			set
			{
				if (m_bSignalLock != value)
				{
					m_bSignalLock = value;
					this.Invalidate();
				}
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(true)]
		[DefaultValue(SignalSign.undef)]
		[Category("ESTWDesigner")]
		[Description("Signalbegriff (default = SignalSign.undef)")]
		[DisplayName("Signalbegriff")]
		[ESTWBrowsable(true)]
		public SignalSign Signalsign
		{
			get
			{
				return (m_Signalsign);
			}
			set
			{
				// The aspect changes only the Sperrsignal colour; the repaint is skipped during
				// initialization.
				if (m_Signalsign != value)
				{
					m_Signalsign = value;
					if (!m_bInitializing)
						this.Invalidate();
				}
			}
		}

		/// <summary>
		/// Farbiges Textfeld
		/// </summary>
		[Browsable(true)]
		[ESTWBrowsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(false)]
		[Category("ESTWDesigner")]
		[Description("Farbiges Textfeld anzeigen (default = false)")]
		[DisplayName("Farbiges Textfeld")]
		public bool ColoredTextfield
		{
			get { return (m_bColoredTextfield); }
			set
			{
				// No repaint during initialization; otherwise a change repaints.
				if (m_bColoredTextfield != value)
				{
					m_bColoredTextfield = value;
					if (!m_bInitializing)
						this.Invalidate();
				}
			}
		}

		/// <summary>
		/// Maustreffer Flächen anzeigen
		/// </summary>
		[Browsable(true)]
		[ESTWBrowsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(false)]
		[Category("ESTWDesigner")]
		[Description("Maustreffer Flächen anzeigen (default = false)")]
		[DisplayName("Maustreffer Flächen ein/aus")]
		public bool ShowHitAreas
		{
			get { return (m_bShowHitAreas); }
			set
			{
                // Toggles the coloured hit-box overlay drawn in OnPaint_Texts.
                if (m_bShowHitAreas != value)
				{
					m_bShowHitAreas = value;
					this.Invalidate();
				}
			}
		}

		/// <summary>
		/// Hides the whole Berü symbol layer without affecting the name text or the hit testing.
		/// </summary>
		public bool HideBerueSignal
		{
			get
			{
				return m_bHideBerueSignal;
			}
			set
			{
				if(m_bHideBerueSignal != value)
				{
					m_bHideBerueSignal = value;
					this.Invalidate();
				}
			}
		}

		/// <summary>
		/// Chooses BHA instead of FHA and adds BHU to the menus. It changes only menu content, so
		/// it does not repaint.
		/// </summary>
		public bool UseBhaCmd
		{
			get
			{
				return m_bUseBhaCmd;
			}
			set
			{
				m_bUseBhaCmd = value;
			}
		}
		#endregion

		/// <summary>
		/// True for ON, DISPOHALT and INITIOATION; OFF gives false, which selects the filled
		/// triangle.
		/// </summary>
		private bool GetZL_SB_ON_State()
		{
			return (this.SelfPositioningService == (SelfPositioningServiceState.ON) || this.SelfPositioningService == (SelfPositioningServiceState.DISPOHALT) || this.SelfPositioningService == (SelfPositioningServiceState.INITIOATION));
		}

		[Browsable(true)]
		[ESTWBrowsable(true)]
		[DefaultValue(false)]
		[Category("ESTWDesigner")]
		[Description("Startpunkt unterstützt Sperrsignal Funkt. (default = false)")]
		[DisplayName("SupportSperrsignal")]
		public bool SupportSperrsignal
		{
			get { return (m_bSupportSperrsignal); }
			set
			{
                // No repaint while the base-class initializing flag is set.
                if (m_bSupportSperrsignal != value)
				{
					m_bSupportSperrsignal = value;
					if (!m_bInitializing)
						this.Invalidate();
				}
			}
		}

		#region Arrangement & InputLine
		/// <summary>
		/// Maps the click into the same local coordinates used for painting and the hit boxes, then
		/// handles the first box that contains it, in the order text, symbol, track. Clicks outside
		/// all three boxes, or without a provider or a StateProvider, are ignored.
		/// </summary>
		private void ZugstrStartZielOhneSignal_MouseDown(object sender, MouseEventArgs e)
		{
			MouseButtons mButton = e.Button;
			var textHitRect = new Rectangle(TextHitOffsetPoint, TextHitSize);
			var symbolHitRect = new Rectangle(SymbolHitOffsetPoint, SymbolHitSize);
			var gleisHitRect = new Rectangle(ArrangeRailwayHitOffsetPoint, ArrangeRailwayHitSize);
			var mouseLocation = new Point[1];
			// The same translate-rotate-scale transform as painting is built on this control's
			// Graphics. TransformPoints from device to world space then inverts it for the click
			// position.
			using (Graphics g = CreateGraphics())
			{
				g.ResetTransform();
				g.TranslateTransform(RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y);
				g.RotateTransform(RotationAngle);
				g.ScaleTransform(ScaleFactor, ScaleFactor);
				mouseLocation[0] = e.Location;
				g.TransformPoints(CoordinateSpace.World, CoordinateSpace.Device, mouseLocation);
			}
			IHauptsperrsignalDataprovider dataProvider = (IHauptsperrsignalDataprovider)DataProvider;
			if (DataProvider != null)
			{
				if (StateProvider != null)
				{
					if (textHitRect.Contains(mouseLocation[0]))
					{
						// Flag progression: if a train start is already recorded, a left click
						// records the train end. Otherwise, if a shunting start is recorded, it
						// records the shunting end; if neither is recorded, it records a train
						// start. Example: None becomes CompleteRailwayStartpoint, and the next
						// click makes it Start|Endpoint.
						if ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayStartpoint) == ContextMenuTypes.CompleteRailwayStartpoint)
						{
							if (mButton == MouseButtons.Left)
							{
								StateProvider.SetCurrentContextMenuType(StateProvider.GetCurrentContextMenuType() | ContextMenuTypes.CompleteRailwayEndpoint, StateProvider.Monitorbild.MonitorbildIndex);
							}
						}
						else if ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayStartpoint) == ContextMenuTypes.ArrangeRailwayStartpoint)
						{
							if (mButton == MouseButtons.Left)
							{
								StateProvider.SetCurrentContextMenuType(StateProvider.GetCurrentContextMenuType() | ContextMenuTypes.ArrangeRailwayEndpoint, StateProvider.Monitorbild.MonitorbildIndex);
							}
						}
						else
						{
							if (mButton == MouseButtons.Left)
							{
								StateProvider.SetCurrentContextMenuType(StateProvider.GetCurrentContextMenuType() | ContextMenuTypes.CompleteRailwayStartpoint, StateProvider.Monitorbild.MonitorbildIndex);
							}
						}

						// A right click marks the point as selected and opens the context menu. A
						// left click lights the overlay, registers it with the StateProvider and
						// extends the input line.
						if (mButton == MouseButtons.Right)
						{
							ShowSelectState = true;
							ShowContextMenue(e.Location);
						}
						else if (mButton == MouseButtons.Left)
						{
							ShowOverlay = true;
							StateProvider.StoreActivatedOverlay(this);
							// Eingabezeile updaten.

							// Bei Fahrstrasse einen . anhängen, bei Rangierstrasse einen -.
							if ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayEndpoint) == ContextMenuTypes.CompleteRailwayEndpoint)
							{
								if (!String.IsNullOrEmpty(StateProvider.InputLine))
								{
									if (!StateProvider.InputLine.EndsWith("-") && !StateProvider.InputLine.EndsWith("."))
									{
										StateProvider.InputLine += ".";
									}
								}
								this.OverlayColor = EstwColor.CompleteRailway;
								StateProvider.OverlayColor = this.OverlayColor;
							}
							else if ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayEndpoint) == ContextMenuTypes.ArrangeRailwayEndpoint)
							{
								if (!String.IsNullOrEmpty(StateProvider.InputLine))
								{
									if (!StateProvider.InputLine.EndsWith("-") && !StateProvider.InputLine.EndsWith("."))
									{
										StateProvider.InputLine += "-";
									}
								}
								this.OverlayColor = EstwColor.ArrangeRailway;
								StateProvider.OverlayColor = this.OverlayColor;
							}
							else
							{
								// Default
								this.OverlayColor = EstwColor.CompleteRailway;
								StateProvider.OverlayColor = this.OverlayColor;
							}
							// This point's command is the ESTW prefix joined directly to its
							// Stellbefehl, with no separator.
							StateProvider.InputLine += dataProvider.EstwStellbefehl + dataProvider.Stellbefehl;
						}
					}
					else if (symbolHitRect.Contains(mouseLocation[0]))
					{
						// Same handling as the text box, since both boxes belong to the same
						// symbol.
						if ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayStartpoint) == ContextMenuTypes.CompleteRailwayStartpoint)
						{
							if (mButton == MouseButtons.Left)
							{
								StateProvider.SetCurrentContextMenuType(StateProvider.GetCurrentContextMenuType() | ContextMenuTypes.CompleteRailwayEndpoint, StateProvider.Monitorbild.MonitorbildIndex);
							}
						}
						else if ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayStartpoint) == ContextMenuTypes.ArrangeRailwayStartpoint)
						{
							if (mButton == MouseButtons.Left)
							{
								StateProvider.SetCurrentContextMenuType(StateProvider.GetCurrentContextMenuType() | ContextMenuTypes.ArrangeRailwayEndpoint, StateProvider.Monitorbild.MonitorbildIndex);
							}
						}
						else
						{
							if (mButton == MouseButtons.Left)
							{
								StateProvider.SetCurrentContextMenuType(StateProvider.GetCurrentContextMenuType() | ContextMenuTypes.CompleteRailwayStartpoint, StateProvider.Monitorbild.MonitorbildIndex);
							}
						}

						if (mButton == MouseButtons.Right)
						{
							ShowSelectState = true;
							ShowContextMenue(e.Location);
						}
						else if (mButton == MouseButtons.Left)
						{
							ShowOverlay = true;
							StateProvider.StoreActivatedOverlay(this);
							// Eingabezeile updaten.

							// Bei Fahrstrasse einen . anhängen, bei Rangierstrasse einen -.
							if ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayEndpoint) == ContextMenuTypes.CompleteRailwayEndpoint)
							{
								if (!String.IsNullOrEmpty(StateProvider.InputLine))
								{
									if (!StateProvider.InputLine.EndsWith("-") && !StateProvider.InputLine.EndsWith("."))
									{
										StateProvider.InputLine += ".";
									}
								}
								this.OverlayColor = EstwColor.CompleteRailway;
								StateProvider.OverlayColor = this.OverlayColor;
							}
							else if ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayEndpoint) == ContextMenuTypes.ArrangeRailwayEndpoint)
							{
								if (!String.IsNullOrEmpty(StateProvider.InputLine))
								{
									if (!StateProvider.InputLine.EndsWith("-") && !StateProvider.InputLine.EndsWith("."))
									{
										StateProvider.InputLine += "-";
									}
								}
								this.OverlayColor = EstwColor.ArrangeRailway;
								StateProvider.OverlayColor = this.OverlayColor;
							}
							else
							{
								// Default
								this.OverlayColor = EstwColor.CompleteRailway;
								StateProvider.OverlayColor = this.OverlayColor;
							}
							StateProvider.InputLine += dataProvider.EstwStellbefehl + dataProvider.Stellbefehl;
						}
					}
					else if (gleisHitRect.Contains(mouseLocation[0]))
					{
						// The track box prefers shunting routes: it tests the shunting start
						// first, records a shunting start on a first click, and uses the shunting
						// colour as its default overlay colour.
						if ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayStartpoint) == ContextMenuTypes.ArrangeRailwayStartpoint)
						{
							if (mButton == MouseButtons.Left)
							{
								StateProvider.SetCurrentContextMenuType(StateProvider.GetCurrentContextMenuType() | ContextMenuTypes.ArrangeRailwayEndpoint, StateProvider.Monitorbild.MonitorbildIndex);
							}
						}
						else if ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayStartpoint) == ContextMenuTypes.CompleteRailwayStartpoint)
						{
							if (mButton == MouseButtons.Left)
							{
								StateProvider.SetCurrentContextMenuType(StateProvider.GetCurrentContextMenuType() | ContextMenuTypes.CompleteRailwayEndpoint, StateProvider.Monitorbild.MonitorbildIndex);
							}
						}
						else
						{
							if (mButton == MouseButtons.Left)
							{
								StateProvider.SetCurrentContextMenuType(StateProvider.GetCurrentContextMenuType() | ContextMenuTypes.ArrangeRailwayStartpoint, StateProvider.Monitorbild.MonitorbildIndex);
							}
						}

						if (mButton == MouseButtons.Right)
						{
							ShowSelectState = true;
							ShowContextMenue(e.Location);
						}
						else if (mButton == MouseButtons.Left)
						{
							ShowOverlay = true;
							StateProvider.StoreActivatedOverlay(this);
							// Eingabezeile updaten.

							// Bei Fahrstrasse einen . anhängen, bei Rangierstrasse einen -.
							if ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayEndpoint) == ContextMenuTypes.CompleteRailwayEndpoint)
							{
								if (!String.IsNullOrEmpty(StateProvider.InputLine))
								{
									if (!StateProvider.InputLine.EndsWith("-") && !StateProvider.InputLine.EndsWith("."))
									{
										StateProvider.InputLine += ".";
									}
								}
								this.OverlayColor = EstwColor.CompleteRailway;
								StateProvider.OverlayColor = this.OverlayColor;
							}
							else if ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayEndpoint) == ContextMenuTypes.ArrangeRailwayEndpoint)
							{
								if (!String.IsNullOrEmpty(StateProvider.InputLine))
								{
									if (!StateProvider.InputLine.EndsWith("-") && !StateProvider.InputLine.EndsWith("."))
									{
										StateProvider.InputLine += "-";
									}
								}
								this.OverlayColor = EstwColor.ArrangeRailway;
								StateProvider.OverlayColor = this.OverlayColor;
							}
							else
							{
								// Default
								this.OverlayColor = EstwColor.ArrangeRailway;
								StateProvider.OverlayColor = this.OverlayColor;
							}
							StateProvider.InputLine += dataProvider.EstwStellbefehl + dataProvider.Stellbefehl;
						}
					}
				}
			}
		}

		private void ShowContextMenue(Point pt)
		{
			// A menu is built only with a Hauptsperrsignal provider and a StateProvider; otherwise
			// a right click shows nothing.
			if ((DataProvider is IHauptsperrsignalDataprovider) && StateProvider != null)
			{
				var dataProvider = (IHauptsperrsignalDataprovider)DataProvider;
				// Kontextmenü erstellen.
				m_menu.Items.Clear();
				// When the menu closes, the visibility flag and the selection are reset.
				m_menu.Closed +=OnContextmenueClosed;
				ToolStripItem item;

				// Stellbefehl anzeigen
				item = m_menu.Items.Add(dataProvider.EstwStellbefehl + dataProvider.Stellbefehl, null, OnContextmenueClick);
				// The first item shows this point's command. Clicking it appends the command to
				// the line in the same way as a left click.
				item.DisplayStyle = ToolStripItemDisplayStyle.Text;
				item.BackColor = Color.DarkGray;
				item.ToolTipText = "Stellbefehl";

				ToolStripItem item1;
				// Normal operation means route entry is armed but not yet started (the Minus flag
				// set without the started flag) for either train or shunting routes, or the menu
				// type is exactly None. Commands that replace the whole input line are offered
				// only in this state with an empty line.
				bool betriebZustandIsNormalbetrieb = (((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayEndpoint) == 0 && (StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayStartpoint) == ContextMenuTypes.CompleteRailwayStartpoint) ||
													((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayEndpoint) == 0 && (StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayStartpoint) == ContextMenuTypes.ArrangeRailwayStartpoint))
													|| StateProvider.GetCurrentContextMenuType() == ContextMenuTypes.None;

				// Gruppenausfahrt mit Sperrsignalfunktion: Halt zeigen
				if ((IsGruppenAusfahrt && SupportSperrsignal) && betriebZustandIsNormalbetrieb && String.IsNullOrEmpty(StateProvider.InputLine))
				{
					// Offered only for a group exit with a Sperrsignal, in normal operation, and
					// with an empty input line, because it replaces the whole line.
					item = m_menu.Items.Add("HaGT", null, OnContextmenueClick);
					item.DisplayStyle = ToolStripItemDisplayStyle.Text;
					item.BackColor = Color.LightGray;
					item.ToolTipText = "Signal auf Halt stellen";
				}
			    
				// Fahrstrasse: Umschalten auf Rangierstrasse
				if ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayEndpoint) == ContextMenuTypes.CompleteRailwayEndpoint
					|| (StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayStartpoint) == ContextMenuTypes.CompleteRailwayStartpoint)
				{
					// Appears whenever a train flag is set. Z below appears whenever a shunting
					// flag is set, so both can be shown together.
					item = m_menu.Items.Add("R", null, OnContextmenueClick);
					item.DisplayStyle = ToolStripItemDisplayStyle.Text;
					item.BackColor = Color.LightGray;
					item.ToolTipText = "Umschalten auf Rangierstraße";
				}
			    
				// Rangierstrasse: Umschalten auf Zugstrasse
				if ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayEndpoint) == ContextMenuTypes.ArrangeRailwayEndpoint
					|| (StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayStartpoint) == ContextMenuTypes.ArrangeRailwayStartpoint)
				{
					item = m_menu.Items.Add("Z", null, OnContextmenueClick);
					item.DisplayStyle = ToolStripItemDisplayStyle.Text;
					item.BackColor = Color.LightGray;
					item.ToolTipText = "Umschalten auf Zugstraße";
				}

				// Hilfsweise Umstellungen anbieten
				if (StateProvider.Monitorbild.MonitorBildType == MonitorBildType.RangeOverview && betriebZustandIsNormalbetrieb && String.IsNullOrEmpty(StateProvider.InputLine))
				{
					// Offered only on the range overview monitor, in normal operation and with an
					// empty line. BHU is added only when UseBhaCmd is set.
					ToolStripMenuItem item2 = (ToolStripMenuItem)m_menu.Items.Add("FPÜ");
					item2.DisplayStyle = ToolStripItemDisplayStyle.Text;
					item2.BackColor = Color.LightGray;
					item2.ToolTipText = "Fahrstraßenprüfung- und Überwachung";

					item1 = item2.DropDownItems.Add("GHU", null, OnContextmenueClick);
					item1.DisplayStyle = ToolStripItemDisplayStyle.Text;
					item1.BackColor = Color.LightGray;
					item1.ToolTipText = "gestörte Gleisfreimeldung hilfsweise umgehen";

					item1 = item2.DropDownItems.Add("THU", null, OnContextmenueClick);
					item1.DisplayStyle = ToolStripItemDisplayStyle.Text;
					item1.BackColor = Color.LightGray;
					item1.ToolTipText = "gestörte technische Einrichtung im Fahrweg hilfsweise umgehen";

					item1 = item2.DropDownItems.Add("FHU", null, OnContextmenueClick);
					item1.DisplayStyle = ToolStripItemDisplayStyle.Text;
					item1.BackColor = Color.LightGray;
					item1.ToolTipText = "gestörte Flankenschutz Einrichtung hilfsweise umgehen";

					if (UseBhaCmd)
					{
						item1 = item2.DropDownItems.Add("BHU", null, OnContextmenueClick);
						item1.DisplayStyle = ToolStripItemDisplayStyle.Text;
						item1.BackColor = Color.LightGray;
						item1.ToolTipText = "gestörte Block Einrichtung hilfsweise umgehen";
					}
				}
			    
				// Durchrutschwege
				if (StateProvider.SupportDWege && 
				    !String.IsNullOrEmpty(StateProvider.InputLine) && 
				    ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayEndpoint) == ContextMenuTypes.CompleteRailwayEndpoint &&
				     (StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayStartpoint) == ContextMenuTypes.CompleteRailwayStartpoint))
				{
					// Requires D-Weg support, a non-empty line and both train flags, meaning a
					// complete train route has been entered. The first submenu entry has no
					// handler and serves only as a heading. Names shorter than two characters are
					// skipped.
					string[] dWege = StateProvider.DWege;
					string fsName = StateProvider.FahrstrasseStellbefehl;
					if (dWege != null && dWege.Length > 0 && !String.IsNullOrEmpty(fsName))
					{
						
						ToolStripMenuItem tsi = (ToolStripMenuItem) m_menu.Items.Add("D-Weg");
						tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
						tsi.BackColor = Color.LightGray;
						tsi.ToolTipText = "Durchrutschwege Auswahl";
						item1 = tsi.DropDownItems.Add("D-Wege\r\n" + fsName, null, null);
						item1.DisplayStyle = ToolStripItemDisplayStyle.Text;
						item1.BackColor = Color.DarkGray;
						item1.ToolTipText = "Durchrutschwege Auswahl";
						foreach (string dWeg in dWege)
						{
							if (!String.IsNullOrEmpty(dWeg) && dWeg.Length > 1)
							{
								item1 = tsi.DropDownItems.Add(dWeg.Substring(0), null, OnDWegmenueClick);
								item1.DisplayStyle = ToolStripItemDisplayStyle.Text;
								item1.BackColor = Color.LightGray;
							}
						}						
					}
				}

				// Umfahrwege
				if (StateProvider.SupportUWege && !String.IsNullOrEmpty(StateProvider.InputLine) && 
					(((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayEndpoint) == ContextMenuTypes.CompleteRailwayEndpoint &&
					  (StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayStartpoint) == ContextMenuTypes.CompleteRailwayStartpoint) ||
					 ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayEndpoint) == ContextMenuTypes.ArrangeRailwayEndpoint &&
					  (StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayStartpoint) == ContextMenuTypes.ArrangeRailwayStartpoint)))
				{
					// Works like the D-Weg menu but also accepts a complete shunting route.
					// "Regelfahrweg" asks the StateProvider to remove the chosen U-Weg from the
					// line.
					string[] uWege = StateProvider.UWege;
					string fsName = StateProvider.FahrstrasseStellbefehl;
					if (uWege != null && uWege.Length > 0 && !String.IsNullOrEmpty(fsName))
					{
						
						ToolStripMenuItem tsi = (ToolStripMenuItem) m_menu.Items.Add("U-Weg");
						tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
						tsi.BackColor = Color.LightGray;
						tsi.ToolTipText = "Umfahrstraßen Auswahl";
						item1 = tsi.DropDownItems.Add("U-Wege\r\n" + fsName, null, null);
						item1.DisplayStyle = ToolStripItemDisplayStyle.Text;
						item1.BackColor = Color.DarkGray;
						item1.ToolTipText = "Umfahrstraßen Auswahl";
						// Regelweg entfernen
						item1 = tsi.DropDownItems.Add("Regelfahrweg", null, OnUWegRegelmenueClick);
						item1.DisplayStyle = ToolStripItemDisplayStyle.Text;
						item1.BackColor = Color.LightGray;
						foreach (string uWeg in uWege)
						{
							if (!String.IsNullOrEmpty(uWeg) && uWeg.Length > 1)
							{
								item1 = tsi.DropDownItems.Add(uWeg, null, OnUWegmenueClick);
								item1.DisplayStyle = ToolStripItemDisplayStyle.Text;
								item1.BackColor = Color.LightGray;
							}
						}						
					}
				}

				// ZL/SB
				if (betriebZustandIsNormalbetrieb && String.IsNullOrEmpty(StateProvider.InputLine))
				{
					// The submenu exists only if the provider supports Zuglenkung or
					// Selbststellbetrieb. The switch-on entries ZLE and SBE appear only on the
					// range overview monitor.
					if (dataProvider.SupportZl || dataProvider.SupportSb)
					{
						ToolStripMenuItem item2 = (ToolStripMenuItem)m_menu.Items.Add("ZL/SB");
						item2.DisplayStyle = ToolStripItemDisplayStyle.Text;
						item2.BackColor = Color.LightGray;
						item2.ToolTipText = "Zuglenkung/Selbststellbetrieb";

						if (dataProvider.SupportZl)
						{
							item1 = item2.DropDownItems.Add("ZLA", null, OnContextmenueClick);
							item1.DisplayStyle = ToolStripItemDisplayStyle.Text;
							item1.BackColor = Color.LightGray;
							item1.ToolTipText = "Zuglenkung ausschalten";
							if (StateProvider.Monitorbild.MonitorBildType == MonitorBildType.RangeOverview)
							{
								item1 = item2.DropDownItems.Add("ZLE", null, OnContextmenueClick);
								item1.DisplayStyle = ToolStripItemDisplayStyle.Text;
								item1.BackColor = Color.LightGray;
								item1.ToolTipText = "Zuglenkung einschalten";
							}
							item1 = item2.DropDownItems.Add("DHE", null, OnContextmenueClick);
							item1.DisplayStyle = ToolStripItemDisplayStyle.Text;
							item1.BackColor = Color.LightGray;
							item1.ToolTipText = "Dispo-Halt eingeben";
							item1 = item2.DropDownItems.Add("DHL", null, OnContextmenueClick);
							item1.DisplayStyle = ToolStripItemDisplayStyle.Text;
							item1.BackColor = Color.LightGray;
							item1.ToolTipText = "Dispo-Halt löschen";
						}

						if (dataProvider.SupportSb)
						{
							item1 = item2.DropDownItems.Add("SBA", null, OnContextmenueClick);
							item1.DisplayStyle = ToolStripItemDisplayStyle.Text;
							item1.BackColor = Color.LightGray;
							item1.ToolTipText = "Selbststellbetrieb ausschalten";
							if (StateProvider.Monitorbild.MonitorBildType == MonitorBildType.RangeOverview)
							{
								item1 = item2.DropDownItems.Add("SBE", null, OnContextmenueClick);
								item1.DisplayStyle = ToolStripItemDisplayStyle.Text;
								item1.BackColor = Color.LightGray;
								item1.ToolTipText = "Selbststellbetrieb einschalten";
							}
						}
					}
				}
			    
				// MW
				if (this.IsMittelweichenStart && 
				    !String.IsNullOrEmpty(StateProvider.InputLine) && 
				    (((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayEndpoint) == ContextMenuTypes.CompleteRailwayEndpoint &&
				     (StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayStartpoint) == ContextMenuTypes.CompleteRailwayStartpoint) ||
				     ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayEndpoint) == ContextMenuTypes.ArrangeRailwayEndpoint &&
				     (StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayStartpoint) == ContextMenuTypes.ArrangeRailwayStartpoint)))
				{
					// Offered for a Mittelweichen start once a complete train or shunting route is
					// in the line. Each entry puts its code as a prefix via
					// OnFahrwegZusatzmenueClick.
					ToolStripMenuItem item2 = (ToolStripMenuItem) m_menu.Items.Add("MW");
					item2.DisplayStyle = ToolStripItemDisplayStyle.Text;
					item2.BackColor = Color.LightGray;
					item2.ToolTipText = "Mittelweichenteilfahrstraße \r\n(Zielpunkt ist Zugstraßen Startpunkt)";
				    
					item1 = item2.DropDownItems.Add("M", null, OnFahrwegZusatzmenueClick);
					item1.DisplayStyle = ToolStripItemDisplayStyle.Text;
					item1.BackColor = Color.LightGray;
					item1.ToolTipText = "Mittelweichenteilfahrstraße \r\n(Zielpunkt ist Zugstraßen Startpunkt)";

					item1 = item2.DropDownItems.Add("FM", null, OnFahrwegZusatzmenueClick);
					item1.DisplayStyle = ToolStripItemDisplayStyle.Text;
					item1.BackColor = Color.LightGray;
					item1.ToolTipText = "Fahrt ohne Oberleitung und \r\nMittelweichenteilfahrstraße";

					item1 = item2.DropDownItems.Add("MS", null, OnFahrwegZusatzmenueClick);
					item1.DisplayStyle = ToolStripItemDisplayStyle.Text;
					item1.BackColor = Color.LightGray;
					item1.ToolTipText = "Mittelweichenteilfahrstraße und \r\nSperrumgehung für Befahrsperre";

					item1 = item2.DropDownItems.Add("FMS", null, OnFahrwegZusatzmenueClick);
					item1.DisplayStyle = ToolStripItemDisplayStyle.Text;
					item1.BackColor = Color.LightGray;
					item1.ToolTipText = "Fahrt ohne Oberleitung und \r\nMittelweichenteilfahrstraße und \r\nSperrumgehung für Befahrsperre";
				}

				// andere (F, S, FS)
				{
					// item2 is shared by the three blocks so that a single "Andere" item is
					// created. The three conditions are identical, so F, S and FS always appear
					// together.
					ToolStripMenuItem item2 = null;
					if (!String.IsNullOrEmpty(StateProvider.InputLine) && 
					    (((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayEndpoint) == ContextMenuTypes.CompleteRailwayEndpoint &&
					      (StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayStartpoint) == ContextMenuTypes.CompleteRailwayStartpoint) ||
					     ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayEndpoint) == ContextMenuTypes.ArrangeRailwayEndpoint &&
					      (StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayStartpoint) == ContextMenuTypes.ArrangeRailwayStartpoint)))
					{
						if (item2 == null)
						{
							item2 = (ToolStripMenuItem) m_menu.Items.Add("Andere");
							item2.DisplayStyle = ToolStripItemDisplayStyle.Text;
							item2.BackColor = Color.LightGray;
							item2.ToolTipText = "Andere Befehle";
						}
						item1 = item2.DropDownItems.Add("F", null, OnFahrwegZusatzmenueClick);
						item1.DisplayStyle = ToolStripItemDisplayStyle.Text;
						item1.BackColor = Color.LightGray;
						item1.ToolTipText = "Fahrt ohne Oberleitung";
					}

					if (!String.IsNullOrEmpty(StateProvider.InputLine) && 
					    (((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayEndpoint) == ContextMenuTypes.CompleteRailwayEndpoint &&
					      (StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayStartpoint) == ContextMenuTypes.CompleteRailwayStartpoint) ||
					     ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayEndpoint) == ContextMenuTypes.ArrangeRailwayEndpoint &&
					      (StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayStartpoint) == ContextMenuTypes.ArrangeRailwayStartpoint)))
					{
						if (item2 == null)
						{
							item2 = (ToolStripMenuItem) m_menu.Items.Add("Andere");
							item2.DisplayStyle = ToolStripItemDisplayStyle.Text;
							item2.BackColor = Color.LightGray;
							item2.ToolTipText = "Andere Befehle";
						}
						item1 = item2.DropDownItems.Add("S", null, OnFahrwegZusatzmenueClick);
						item1.DisplayStyle = ToolStripItemDisplayStyle.Text;
						item1.BackColor = Color.LightGray;
						item1.ToolTipText = "Sperrumgehung für Befahrsperre";
					}

					if (!String.IsNullOrEmpty(StateProvider.InputLine) && 
					    (((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayEndpoint) == ContextMenuTypes.CompleteRailwayEndpoint &&
					      (StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayStartpoint) == ContextMenuTypes.CompleteRailwayStartpoint) ||
					     ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayEndpoint) == ContextMenuTypes.ArrangeRailwayEndpoint &&
					      (StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayStartpoint) == ContextMenuTypes.ArrangeRailwayStartpoint)))
					{
						if (item2 == null)
						{
							item2 = (ToolStripMenuItem)
								m_menu.Items.Add("Andere");
							item2.DisplayStyle = ToolStripItemDisplayStyle.Text;
							item2.BackColor = Color.LightGray;
							item2.ToolTipText = "Andere Befehle";
						}
						item1 = item2.DropDownItems.Add("FS", null, OnFahrwegZusatzmenueClick);
						item1.DisplayStyle = ToolStripItemDisplayStyle.Text;
						item1.BackColor = Color.LightGray;
						item1.ToolTipText = "Fahrt ohne Oberleitung und Sperrumgehung für Befahrsperre";
					}
				}
			    
				// FA (Fahrstrasse ohne Festlegung auflösen)
				if (betriebZustandIsNormalbetrieb && String.IsNullOrEmpty(StateProvider.InputLine))
				{
					// This block needs an empty line while the block above needs a non-empty one,
					// so only one "Andere" item appears in any one menu.
					ToolStripMenuItem item2 = null;
					if (item2 == null)
					{
						item2 = (ToolStripMenuItem) m_menu.Items.Add("Andere");
						item2.DisplayStyle = ToolStripItemDisplayStyle.Text;
						item2.BackColor = Color.LightGray;
						item2.ToolTipText = "Andere Befehle";
					}
					item1 = item2.DropDownItems.Add("FA", null, OnContextmenueClick);
					item1.DisplayStyle = ToolStripItemDisplayStyle.Text;
					item1.BackColor = Color.LightGray;
					item1.ToolTipText = "Fahrstraße ohne Festlegung auflösen";
					// Auxiliary release commands appear only on the range overview monitor: BHA or
					// FHA depending on UseBhaCmd, plus FAE and FHAE.
					if (StateProvider.Monitorbild.MonitorBildType == MonitorBildType.RangeOverview)
					{
						if (UseBhaCmd)
						{
							item1 = item2.DropDownItems.Add("BHA", null, OnContextmenueClick);
							item1.DisplayStyle = ToolStripItemDisplayStyle.Text;
							item1.BackColor = Color.LightGray;
							item1.ToolTipText = "Blockabschnitt hilfsauflösen";	
						}
						else
						{
							item1 = item2.DropDownItems.Add("FHA", null, OnContextmenueClick);
							item1.DisplayStyle = ToolStripItemDisplayStyle.Text;
							item1.BackColor = Color.LightGray;
							item1.ToolTipText = "Fahrstraße hilfsauflösen";
						}

						item1 = item2.DropDownItems.Add("FAE", null, OnContextmenueClick);
						item1.DisplayStyle = ToolStripItemDisplayStyle.Text;
						item1.BackColor = Color.LightGray;
						item1.ToolTipText = "Fahrstraße Einzelelement ohne Festlegung auflösen";

						item1 = item2.DropDownItems.Add("FHAE", null, OnContextmenueClick);
						item1.DisplayStyle = ToolStripItemDisplayStyle.Text;
						item1.BackColor = Color.LightGray;
						item1.ToolTipText = "Fahrstraße Einzelelement hilfsauflösen";
					}

					// Block and overlap release entries need the train route to be armed and not
					// started, or the menu type to be exactly None.
					if ((((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayEndpoint) == 0) && 
					     (StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayStartpoint) == ContextMenuTypes.CompleteRailwayStartpoint) ||
					    StateProvider.GetCurrentContextMenuType() == ContextMenuTypes.None)
					{
						// A central block signal adds nothing and a self-block signal adds BG on
						// the range overview. Any other signal adds the overlap releases, but only
						// if it can be a train route target.
						if (dataProvider.IsZentralBlocksignal)
						{
						}
						else if (dataProvider.IsSelbstBlocksignal)
						{
							if (this.StateProvider.Monitorbild.MonitorBildType == MonitorBildType.RangeOverview)
							{
								item1 = item2.DropDownItems.Add("BG", null, OnContextmenueClick);
								item1.DisplayStyle = ToolStripItemDisplayStyle.Text;
								item1.BackColor = Color.LightGray;
								item1.ToolTipText = "Block in Grundstellung schalten";
							}
						}
						else
						{
							// Zielpunkt gehört zu den Zugstrassen
							if (dataProvider.IsZugstrasseZielAllowed)
							{
								item1 = item2.DropDownItems.Add("DA", null, OnContextmenueClick);
								item1.DisplayStyle = ToolStripItemDisplayStyle.Text;
								item1.BackColor = Color.LightGray;
								item1.ToolTipText = "Durchrutschweg auflösen";
								if (this.StateProvider.Monitorbild.MonitorBildType == MonitorBildType.RangeOverview)
								{
									item1 = item2.DropDownItems.Add("DHA", null, OnContextmenueClick);
									item1.DisplayStyle = ToolStripItemDisplayStyle.Text;
									item1.BackColor = Color.LightGray;
									item1.ToolTipText = "Durchrutschweg hilfsauflösen";
								}
							}
						}
					}
				}

				// Opened at the click point on the layer control; ContextMenuVisible stays true
				// until the Closed handler runs.
				m_menu.Show(m_layerControl, pt);
				StateProvider.ContextMenuVisible = true;
			}
		}

		private void OnFahrwegZusatzmenueClick(object sender, EventArgs e)
		{
			if (sender is ToolStripDropDownItem)
			{
				ToolStripDropDownItem menu = (ToolStripDropDownItem) sender;
				// Removes any existing extra code, then prefixes the chosen one. Longer codes are
				// removed before their endings, which keeps a stray "F" from being left over when
				// "MS," would otherwise be stripped from "FMS,". Replace works anywhere in the
				// line, not only at its start. Example: "FM,X.Y" with S chosen becomes "S,X.Y".
				string line = StateProvider.InputLine.Replace("FMS,", "");
				line = line.Replace("FM,", "");
				line = line.Replace("MS,", "");
				line = line.Replace("M,", "");
				line = line.Replace("FS,", "");
				line = line.Replace("F,", "");
				line = line.Replace("S,", "");
				StateProvider.InputLine = menu.Text + "," + line;
			}
		}
		
		private void OnUWegRegelmenueClick(object sender, EventArgs e)
		{
			// Dropping the U-Weg is delegated to the StateProvider; this control does not edit the
			// line for it.
			StateProvider.RemoveUWegFromInputLine();
		}

		private void OnUWegmenueClick(object sender, EventArgs e)
		{
			if (sender is ToolStripDropDownItem)
			{
				ToolStripDropDownItem menu = (ToolStripDropDownItem) sender;
				string uWeg = "";
				// Everything from the first '#' (the D-Weg part) is kept, as is any extra-code
				// prefix. Everything between them is replaced by the chosen U-Weg. Example:
				// "F,X.Y#D1" with "U2" chosen becomes "F,U2#D1".
				int strich = StateProvider.InputLine.IndexOf("#");
				if (strich >= 0)
				{
					uWeg = StateProvider.InputLine.Substring(strich);
				}
				string zusatz = GetZusatz(StateProvider.InputLine);
				StateProvider.InputLine = zusatz + menu.Text + uWeg;
			}
		}

		private string GetZusatz(string line)
		{
			// Returns the matching extra-code prefix, including its comma, or "" for a null or
			// empty line or a line without a known prefix.
			string zusatz = "";
			if (!String.IsNullOrEmpty(line))
			{
				if (line.StartsWith("FMS,"))
				{
					zusatz = "FMS,";
				}
				else if (line.StartsWith("FM,"))
				{
					zusatz = "FM,";
				}
				else if (line.StartsWith("MS,"))
				{
					zusatz = "MS,";
				}
				else if (line.StartsWith("FS,"))
				{
					zusatz = "FS,";
				}
				else if (line.StartsWith("F,"))
				{
					zusatz = "F,";
				}
				else if (line.StartsWith("M,"))
				{
					zusatz = "M,";
				}
				else if (line.StartsWith("S,"))
				{
					zusatz = "S,";
				}
			}
			return zusatz;
		}
		
		private void OnDWegmenueClick(object sender, EventArgs e)
		{
			if (sender is ToolStripDropDownItem)
			{
				ToolStripDropDownItem menu = (ToolStripDropDownItem) sender;
				string fsName;
				// Any existing '#' part is replaced, so picking a D-Weg twice does not stack.
				// Example: "X.Y#D1" with "D2" chosen becomes "X.Y#D2"; "X.Y" becomes "X.Y#D2".
				int pos = StateProvider.InputLine.IndexOf("#");
				if (pos < 0)
				{
					fsName = StateProvider.InputLine;
				}
				else
				{
					fsName = StateProvider.InputLine.Substring(0, pos);
				}
				StateProvider.InputLine = fsName + "#" + menu.Text;
			}
		}

		private void OnContextmenueClick(object sender, EventArgs args)
		{
			var dataProvider = (IHauptsperrsignalDataprovider) DataProvider;
			if (sender is ToolStripDropDownItem)
			{
				ToolStripDropDownItem item = (ToolStripDropDownItem) sender;
				// Item texts are compared with the command strings built in ShowContextMenue.
				// Apart from R and Z, every other code replaces the whole line with "CODE,"
				// followed by this point's command.
				if (item.Text == dataProvider.EstwStellbefehl + dataProvider.Stellbefehl)
				{
					if ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayEndpoint) == ContextMenuTypes.CompleteRailwayEndpoint)
					{
						if (!String.IsNullOrEmpty(StateProvider.InputLine))
						{
							if (!StateProvider.InputLine.EndsWith("-") && !StateProvider.InputLine.EndsWith("."))
							{
								StateProvider.InputLine += ".";
							}
						}
					}
					else if ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayEndpoint) == ContextMenuTypes.ArrangeRailwayEndpoint)
					{
						if (!String.IsNullOrEmpty(StateProvider.InputLine))
						{
							if (!StateProvider.InputLine.EndsWith("-") && !StateProvider.InputLine.EndsWith("."))
							{
								StateProvider.InputLine += "-";
							}
						}
					}
					StateProvider.InputLine += dataProvider.EstwStellbefehl + dataProvider.Stellbefehl;
				}
				else if(item.Text == "HaGT")
				{
					StateProvider.InputLine = "HaGT," + dataProvider.EstwStellbefehl + dataProvider.Stellbefehl;
				}
				else if (item.Text == "R")
				{
					// R
					StateProvider.ChangeOverlayColorOfAllControls(EstwColor.ArrangeRailway);
					// Recorded before the flags are cleared: true when a train end was already
					// set, so the switch can keep the route complete as a shunting route.
					bool isRangStrasse = (StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayEndpoint) == ContextMenuTypes.CompleteRailwayEndpoint;

					// Order of steps: deactivate the road controls, clear both train flags, turn
					// every '.' in the line into '-', set the shunting start, and set the shunting
					// end if a train end existed. Example: "X.Y" becomes "X-Y" with the start and
					// end flags set.
					StateProvider.DeactivateOnlyRoadControls();
					StateProvider.SetCurrentContextMenuType(StateProvider.GetCurrentContextMenuType()
																& ~ContextMenuTypes.CompleteRailwayEndpoint, StateProvider.Monitorbild.MonitorbildIndex);
					 StateProvider.SetCurrentContextMenuType(StateProvider.GetCurrentContextMenuType()
					 											& ~ContextMenuTypes.CompleteRailwayStartpoint, StateProvider.Monitorbild.MonitorbildIndex);
					StateProvider.OverlayColor = EstwColor.ArrangeRailway;
					
					StateProvider.InputLine = StateProvider.InputLine.Replace(".", "-");
					StateProvider.SetCurrentContextMenuType(StateProvider.GetCurrentContextMenuType()
																| ContextMenuTypes.ArrangeRailwayStartpoint, StateProvider.Monitorbild.MonitorbildIndex);
					 if (isRangStrasse)
					 {
						 StateProvider.SetCurrentContextMenuType(StateProvider.GetCurrentContextMenuType() 
						                                         | ContextMenuTypes.ArrangeRailwayEndpoint, StateProvider.Monitorbild.MonitorbildIndex);
					 }

				}
				else if (item.Text == "Z")
				{
					// Z
					StateProvider.ChangeOverlayColorOfAllControls(EstwColor.CompleteRailway);
					// The reverse switch: recorded before clearing, so an entered shunting end
					// becomes a train end. Every '-' in the line becomes '.'.
					bool isViaRouteStrasse = (StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayEndpoint) == ContextMenuTypes.ArrangeRailwayEndpoint;

					StateProvider.DeactivateOnlyRoadControls();
					StateProvider.SetCurrentContextMenuType(StateProvider.GetCurrentContextMenuType() 
					                                        & ~ContextMenuTypes.ArrangeRailwayEndpoint, StateProvider.Monitorbild.MonitorbildIndex);
					 StateProvider.SetCurrentContextMenuType(StateProvider.GetCurrentContextMenuType() 
					 										& ~ContextMenuTypes.ArrangeRailwayStartpoint, StateProvider.Monitorbild.MonitorbildIndex);
					StateProvider.OverlayColor = EstwColor.CompleteRailway;
					
					StateProvider.InputLine = StateProvider.InputLine.Replace("-", ".");
					StateProvider.SetCurrentContextMenuType(StateProvider.GetCurrentContextMenuType()
																| ContextMenuTypes.CompleteRailwayStartpoint, StateProvider.Monitorbild.MonitorbildIndex);
					if (isViaRouteStrasse)
					{
						StateProvider.SetCurrentContextMenuType(StateProvider.GetCurrentContextMenuType() 
						                                        | ContextMenuTypes.CompleteRailwayEndpoint, StateProvider.Monitorbild.MonitorbildIndex);
					}
				}
				else if (item.Text == "BHU")
				{
					StateProvider.InputLine = "BHU," + dataProvider.EstwStellbefehl + dataProvider.Stellbefehl;
				}
				else if (item.Text == "GHU")
				{
					StateProvider.InputLine = "GHU," + dataProvider.EstwStellbefehl + dataProvider.Stellbefehl;
				}
				else if (item.Text == "THU")
				{
					StateProvider.InputLine = "THU," + dataProvider.EstwStellbefehl + dataProvider.Stellbefehl;
				}
				else if (item.Text == "FHU")
				{
					StateProvider.InputLine = "FHU," + dataProvider.EstwStellbefehl + dataProvider.Stellbefehl;
				}
				else if (item.Text == "ZLA")
				{
					StateProvider.InputLine = "ZLA," + dataProvider.EstwStellbefehl + dataProvider.Stellbefehl;
				}
				else if (item.Text == "ZLE")
				{
					StateProvider.InputLine = "ZLE," + dataProvider.EstwStellbefehl + dataProvider.Stellbefehl;
				}
				else if (item.Text == "DHE")
				{
					StateProvider.InputLine = "DHE," + dataProvider.EstwStellbefehl + dataProvider.Stellbefehl;
				}
				else if (item.Text == "DHL")
				{
					StateProvider.InputLine = "DHL," + dataProvider.EstwStellbefehl + dataProvider.Stellbefehl;
				}
				else if (item.Text == "SBA")
				{
					StateProvider.InputLine = "SBA," + dataProvider.EstwStellbefehl + dataProvider.Stellbefehl;
				}
				else if (item.Text == "SBE")
				{
					StateProvider.InputLine = "SBE," + dataProvider.EstwStellbefehl + dataProvider.Stellbefehl;
				}
				else if (item.Text == "FA")
				{
					StateProvider.InputLine = "FA," + dataProvider.EstwStellbefehl + dataProvider.Stellbefehl;
				}
				else if (item.Text == "FHA")
				{
					StateProvider.InputLine = "FHA," + dataProvider.EstwStellbefehl + dataProvider.Stellbefehl;
				}
				else if (item.Text == "BHA")
				{
					StateProvider.InputLine = "BHA," + dataProvider.EstwStellbefehl + dataProvider.Stellbefehl;
				}
				else if (item.Text == "FAE")
				{
					StateProvider.InputLine = "FAE," + dataProvider.EstwStellbefehl + dataProvider.Stellbefehl;
				}
				else if (item.Text == "FHAE")
				{
					StateProvider.InputLine = "FHAE," + dataProvider.EstwStellbefehl + dataProvider.Stellbefehl;
				}
				else if (item.Text == "BG")
				{
					StateProvider.InputLine = "BG," + dataProvider.EstwStellbefehl + dataProvider.Stellbefehl;
				}
				else if (item.Text == "DA")
				{
					StateProvider.InputLine = "DA," + dataProvider.EstwStellbefehl + dataProvider.Stellbefehl;
				}
				else if (item.Text == "DHA")
				{
					StateProvider.InputLine = "DHA," + dataProvider.EstwStellbefehl + dataProvider.Stellbefehl;
				}
				// Any handled click clears the selection marking, whichever item was chosen.
				ShowSelectState = false;
			}
		}

		private void OnContextmenueClosed(object sender, ToolStripDropDownClosedEventArgs args)
		{
			// Gewähltes Item zurücksetzen
			StateProvider.ContextMenuVisible = false;
			// The selection is also cleared here, so closing the menu without choosing an item
			// removes the highlight.
			ShowSelectState = false;
		}
		
		#endregion

		protected override void Dispose(bool disposing)
		{
			// The base dispose runs first. With disposing true, the static blink subscription is
			// removed so the static event no longer holds this control.
			if(!this.m_bDisposed)
            {
                base.Dispose(disposing);
                if(disposing)
                {
                    if(m_TextBlinkEventHandler != null)
                    {
                        UiBase.EventBlink -= m_TextBlinkEventHandler;
                        m_TextBlinkEventHandler = null;
                    }
                }
			}
		}

		public void Dispose()
		{
			// Calls Dispose(true) and suppresses finalization, but only when the control is not
			// yet disposed.
			if ( !this.m_bDisposed )
			{
				this.Dispose(true);
				// Finalisierung für bestimmtes Objekt unterdrücken
				GC.SuppressFinalize(this);
			}
		}

		#region Designer verwalteter Code

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// ZugstrStartZielOhneSignal
			//
			MouseDown += new MouseEventHandler(ZugstrStartZielOhneSignal_MouseDown);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
