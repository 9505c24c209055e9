using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace ESTW
{
	/// <summary>
	/// Base of every ESTW element control. An element is never a child window: it is registered
	/// at its LayerControl (AddControl), which paints all elements layer by layer in a fixed order
	/// (see LayerControl.ControlLayer). Per layer X an element tells the area it paints
	/// (GetRectangleX), paints it (OnPaint_X) and carries the flag IsPaintNeededX that the
	/// LayerControl sets before a pass and clears when it paints the layer. Element coordinates are
	/// turned into LayerControl coordinates by translating to RotationFixPoint + Location, rotating
	/// by RotationAngle and scaling by ScaleFactor.
	/// </summary>
	[DesignTimeVisible(false)]
	[Designer(typeof(UiBaseDesigner))]
	public abstract class UiBase : UserControl, IUiBase, ISupportInitialize
	{
		#region Member
		/// <summary>
		/// Delegate of the shared blink event.
		/// </summary>
		public delegate void BlinkEventHandler(object sender, BlinkEventArgs e);

		/// <summary>
		/// Raised by one timer shared by all elements every 500 ms; the phase alternates between on
		/// and off. Elements subscribe only while something of theirs blinks and must unsubscribe in
		/// Dispose, because a static event keeps its subscribers alive.
		/// </summary>
		public static event BlinkEventHandler EventBlink
		{
			add
			{
				ms_eventBlink += value;

				// The timer is created on the first subscription, which comes from the painting
				// (UI) thread, so it ticks on that thread's message loop.
				if (ms_blinkTimer == null)
				{
					ms_blinkTimer = new Timer();
					ms_blinkTimer.Interval = 500;
					ms_blinkTimer.Tick += new EventHandler(BlinkTimer_Tick);
					ms_blinkTimer.Start();
				}
			}
			remove
			{
				ms_eventBlink -= value;
			}
		}

		private static BlinkEventHandler ms_eventBlink;
		private static Timer ms_blinkTimer;

		/// <summary>
		/// Current blink phase. An element sets it to true after a state change, so that the new
		/// state is shown at once instead of waiting for the next tick.
		/// </summary>
		public static bool m_bBlinkStateOn = true;

		/// <summary>
		/// Raised when painting starts (LayerControl: before its layers are drawn).
		/// </summary>
		public event PaintEventHandler PrePaint;

		protected LayerControl m_layerControl;
		protected bool m_bInitializing;
		protected bool m_bDisposed;

		protected int m_rotationAngle;
		protected Point m_rotationFixPoint;
		protected float m_scaleFactor = 1.0f;

		// LayerControl: size factors of its window and its background picture
		protected double m_dScaleFactor = 1.0;
		protected double m_zoomfaktor = 1.0;
		protected readonly object m_syncobjBitmap = new object();
		protected Bitmap m_background;

		// Cached layer rectangles in LayerControl coordinates; an empty rectangle means "compute again".
		protected Rectangle m_rectText;
		protected Rectangle m_rectTrack;
		protected Rectangle m_rectSignalSymbol;
		protected Rectangle m_rectZfmFuemGwbSymbol;
		protected Rectangle m_invalidateRect;

		protected Point m_overlayOffsetPoint;
		protected Size m_overlaySize;
		protected Point m_selectStateOffsetPoint;
		protected Size m_selectStateSize;
		protected Point m_symbolHitOffsetPoint;
		protected Size m_symbolHitSize;
		protected Point m_textHitOffsetPoint;
		protected Size m_textHitSize;
		protected Point m_arrangeRailwayHitOffsetPoint;
		protected Size m_arrangeRailwayHitSize;

		protected bool m_bShowOverlay;
		protected EstwColor m_overlayColor = EstwColor.CompleteRailway;
		private EstwColor m_textColor = EstwColor.WhiteColor;
		private bool m_bShowSelectState;
		private SelectStateBrushType m_selectStateBrush = SelectStateBrushType.Hatch;
		private bool m_bPaintSelectionBorder;
		private int m_iSelectionRectangleIndex = -1;

		private IDataProvider m_dataProvider;
		private IStateProvider m_stateProvider;
		private Size m_unscaledSize;
		private Point m_oldLocation;
		#endregion

		#region Constructor
		protected UiBase()
			: base()
		{
			// An element is a 200x200 box whose centre is the rotation fix point.
			Size = new Size(200, 200);
			ResetRotationFixPoint();

			BackColor = AllEstwColorDefinitions.BackgroundColor;
		}
		#endregion

		#region Fonts
		/// <summary>
		/// Font of the element texts. Every call returns a new Font, which the caller disposes.
		/// </summary>
		public static Font SignalFont
		{
			get { return new Font("Courier New", 11.25F, FontStyle.Regular, GraphicsUnit.Point); }
		}

		/// <summary>
		/// Small font (kilometre texts). Every call returns a new Font.
		/// </summary>
		public static Font SignalFontSmall
		{
			get { return new Font("Courier New", 8.25F, FontStyle.Regular, GraphicsUnit.Point); }
		}

		/// <summary>
		/// Large font (station names). Every call returns a new Font.
		/// </summary>
		public static Font SignalFontHuge
		{
			get { return new Font("Courier New", 15.75F, FontStyle.Regular, GraphicsUnit.Point); }
		}
		#endregion

		#region Blinking
		private static void BlinkTimer_Tick(object sender, EventArgs e)
		{
			m_bBlinkStateOn = !m_bBlinkStateOn;

			BlinkEventHandler handler = ms_eventBlink;
			if (handler != null)
			{
				handler(sender, new BlinkEventArgs(m_bBlinkStateOn));
			}
		}
		#endregion

		#region Layer control, data and state
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public LayerControl Layercontrol
		{
			get { return m_layerControl; }
			set { m_layerControl = value; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual IDataProvider DataProvider
		{
			get { return m_dataProvider; }
			set { m_dataProvider = value; }
		}

		/// <summary>
		/// Shared state of the operator desk (context menu type, input line, overlays). May be null
		/// where no desk is attached, as in the editor.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IStateProvider StateProvider
		{
			get { return m_stateProvider; }
			set { m_stateProvider = value; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool IsOnlyMonitorView
		{
			get { return false; }
		}

		/// <summary>
		/// Between BeginInit and EndInit the property setters only store their values: they neither
		/// write back to the data provider nor repaint.
		/// </summary>
		public void BeginInit()
		{
			m_bInitializing = true;
		}

		public void EndInit()
		{
			m_bInitializing = false;
		}
		#endregion

		#region Layout, rotation and scale
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int RotationAngle
		{
			get { return m_rotationAngle; }
			set
			{
				m_rotationAngle = value;
				ResetCachedRectangles();
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Point RotationFixPoint
		{
			get { return m_rotationFixPoint; }
			set
			{
				m_rotationFixPoint = value;
				ResetCachedRectangles();
			}
		}

		/// <summary>
		/// The fix point is the centre of the control.
		/// </summary>
		public void ResetRotationFixPoint()
		{
			RotationFixPoint = new Point(Width / 2, Height / 2);
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public float ScaleFactor
		{
			get { return m_scaleFactor; }
			set
			{
				m_scaleFactor = value;
				ResetCachedRectangles();
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual Size UnscaledSize
		{
			get { return m_unscaledSize; }
			set { m_unscaledSize = value; }
		}

		/// <summary>
		/// The size of the control itself.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Size BaseSize
		{
			get { return base.Size; }
			set { base.Size = value; }
		}

		/// <summary>
		/// Position stored by the editor; it puts the control back there on every layout pass.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Point OldLocation
		{
			get { return m_oldLocation; }
			set { m_oldLocation = value; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Point SetBaseLocation
		{
			set { base.Location = value; }
		}

		/// <summary>
		/// Background picture of the LayerControl. The setter keeps a copy, so the caller may
		/// dispose the picture it passes.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Bitmap BackgroundBitmap
		{
			get { return m_background; }
			set
			{
				lock (m_syncobjBitmap)
				{
					if (m_background != null)
					{
						m_background.Dispose();
					}
					m_background = (value != null) ? (Bitmap)value.Clone() : null;
				}
			}
		}

		protected override void OnLocationChanged(EventArgs e)
		{
			ResetCachedRectangles();
			base.OnLocationChanged(e);
		}

		/// <summary>
		/// Drops the cached rectangles; they depend on Location, rotation and scale.
		/// </summary>
		private void ResetCachedRectangles()
		{
			m_rectText = new Rectangle();
			m_rectTrack = new Rectangle();
			m_rectSignalSymbol = new Rectangle();
			m_rectZfmFuemGwbSymbol = new Rectangle();
			m_invalidateRect = new Rectangle();
		}

		/// <summary>
		/// The transform from element to LayerControl coordinates.
		/// </summary>
		protected Matrix GetElementTransform()
		{
			Matrix mtx = new Matrix();
			mtx.Translate(RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y);
			mtx.Rotate(RotationAngle);
			mtx.Scale(ScaleFactor, ScaleFactor);
			return mtx;
		}

		/// <summary>
		/// The bounds, in LayerControl coordinates, of a rectangle given in element coordinates.
		/// </summary>
		protected Rectangle GetLayerRectangle(Rectangle rect)
		{
			PointF[] pts = {
				new PointF(rect.Left, rect.Top), new PointF(rect.Right, rect.Top),
				new PointF(rect.Left, rect.Bottom), new PointF(rect.Right, rect.Bottom) };
			using (Matrix mtx = GetElementTransform())
			{
				mtx.TransformPoints(pts);
			}

			using (GraphicsPath path = new GraphicsPath())
			{
				path.AddPolygon(pts);
				RectangleF bounds = path.GetBounds();
				return Rectangle.FromLTRB((int)Math.Floor(bounds.Left), (int)Math.Floor(bounds.Top),
					(int)Math.Ceiling(bounds.Right), (int)Math.Ceiling(bounds.Bottom));
			}
		}
		#endregion

		#region Invalidation
		/// <summary>
		/// An element has no window of its own: its area is invalidated on its LayerControl. The
		/// LayerControl itself (which has none) invalidates its window.
		/// </summary>
		public new void Invalidate()
		{
			if (m_layerControl != null && m_layerControl != this)
			{
				if (!m_layerControl.IsDisposed)
				{
					Rectangle rect = GetInvalidateRectangle();
					if (rect.Width > 0 && rect.Height > 0)
					{
						m_layerControl.Invalidate(rect);
					}
				}
			}
			else
			{
				base.Invalidate();
			}
		}

		/// <summary>
		/// The area to repaint when the element changes: the union of its layer rectangles, cached
		/// in m_invalidateRect.
		/// </summary>
		public virtual Rectangle GetInvalidateRectangle()
		{
			if (m_invalidateRect.IsEmpty)
			{
				Rectangle[] rects = {
					GetRectangleBackgroundPictures, GetRectangleNoOberleitungGrey, GetRectangleSelectionGrids, GetRectangleTracks,
					GetRectangleBridgeSymbols, GetRectangleBridgeNoOberleitungGrey, GetRectangleBridgeSelectionGrids, GetRectangleBridgeTracks,
					GetRectangleZfmFuemGwb, GetRectangleSignalSymbols, GetRectangleOverlayBorders, GetRectangleTexts,
					GetRectangleTextHitAreas, GetRectangleGridLines, GetRectangleObjectSelectionBorderAndConnectionBlocks, GetRectangleLayerControlBorder };

				Rectangle union = new Rectangle();
				foreach (Rectangle rect in rects)
				{
					if (rect.Width > 0 && rect.Height > 0)
					{
						union = union.IsEmpty ? rect : Rectangle.Union(union, rect);
					}
				}
				m_invalidateRect = union;
			}
			return m_invalidateRect;
		}

		/// <summary>
		/// The area a click starts the element's route input in (signals, route start and end).
		/// </summary>
		[Browsable(false)]
		public virtual Rectangle GetRectangleClickArea
		{
			get { return new Rectangle(); }
		}

		/// <summary>
		/// The click area of a signal or route start/end element: 100 x 50 right of and below the
		/// fix point at 0 degrees, left of and above it at 180 degrees, else a 100 x 100 square
		/// around it.
		/// </summary>
		protected Rectangle GetSignalClickArea()
		{
			Point fix = new Point(RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y);
			if (RotationAngle == 0)
			{
				return new Rectangle(fix, new Size(100, 50));
			}
			else if (RotationAngle == 180)
			{
				return new Rectangle(fix.X - 100, fix.Y - 50, 100, 50);
			}
			return new Rectangle(fix.X - 50, fix.Y - 50, 100, 100);
		}
		#endregion

		#region Painting
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			OnPaint(this, e);
		}

		public virtual void OnPaint(object sender, PaintEventArgs eventArgs)
		{
			PaintEventHandler handler = PrePaint;
			if (handler != null)
			{
				handler(sender, eventArgs);
			}
		}

		[Browsable(false)] public virtual Rectangle GetRectangleBackgroundPictures { get { return new Rectangle(); } }
		[Browsable(false)] public virtual Rectangle GetRectangleNoOberleitungGrey { get { return new Rectangle(); } }
		[Browsable(false)] public virtual Rectangle GetRectangleSelectionGrids { get { return new Rectangle(); } }
		[Browsable(false)] public virtual Rectangle GetRectangleTracks { get { return new Rectangle(); } }
		[Browsable(false)] public virtual Rectangle GetRectangleBridgeSymbols { get { return new Rectangle(); } }
		[Browsable(false)] public virtual Rectangle GetRectangleBridgeNoOberleitungGrey { get { return new Rectangle(); } }
		[Browsable(false)] public virtual Rectangle GetRectangleBridgeSelectionGrids { get { return new Rectangle(); } }
		[Browsable(false)] public virtual Rectangle GetRectangleBridgeTracks { get { return new Rectangle(); } }
		[Browsable(false)] public virtual Rectangle GetRectangleZfmFuemGwb { get { return new Rectangle(); } }
		[Browsable(false)] public virtual Rectangle GetRectangleSignalSymbols { get { return new Rectangle(); } }
		[Browsable(false)] public virtual Rectangle GetRectangleOverlayBorders { get { return new Rectangle(); } }
		[Browsable(false)] public virtual Rectangle GetRectangleTexts { get { return new Rectangle(); } }
		[Browsable(false)] public virtual Rectangle GetRectangleGridLines { get { return new Rectangle(); } }
		[Browsable(false)] public virtual Rectangle GetRectangleObjectSelectionBorderAndConnectionBlocks { get { return new Rectangle(); } }
		[Browsable(false)] public virtual Rectangle GetRectangleLayerControlBorder { get { return new Rectangle(); } }

		/// <summary>
		/// The text hit area, shown while the editor has the element selected.
		/// </summary>
		[Browsable(false)]
		public Rectangle GetRectangleTextHitAreas
		{
			get
			{
				if (!PaintSelectionBorder || m_textHitSize.Width <= 0 || m_textHitSize.Height <= 0)
				{
					return new Rectangle();
				}

				PointF[] pts = {
					new PointF(m_textHitOffsetPoint.X, m_textHitOffsetPoint.Y),
					new PointF(m_textHitOffsetPoint.X + m_textHitSize.Width, m_textHitOffsetPoint.Y),
					new PointF(m_textHitOffsetPoint.X, m_textHitOffsetPoint.Y + m_textHitSize.Height),
					new PointF(m_textHitOffsetPoint.X + m_textHitSize.Width, m_textHitOffsetPoint.Y + m_textHitSize.Height) };
				using (Matrix mtx = GetElementTransform())
				{
					mtx.TransformPoints(pts);
				}

				using (GraphicsPath path = new GraphicsPath())
				{
					path.AddPolygon(pts);
					Rectangle rect = Rectangle.Ceiling(path.GetBounds());
					rect.Inflate(1, 1);
					return rect;
				}
			}
		}

		public virtual void OnPaint_BackgroundPictures(object sender, PaintEventArgs eventArgs) { }
		public virtual void OnPaint_NoOberleitungGrey(object sender, PaintEventArgs eventArgs) { }
		public virtual void OnPaint_SelectionGrids(object sender, PaintEventArgs eventArgs) { }
		public virtual void OnPaint_Tracks(object sender, PaintEventArgs eventArgs) { }
		public virtual void OnPaint_BridgeSymbols(object sender, PaintEventArgs eventArgs) { }
		public virtual void OnPaint_BridgeNoOberleitungGrey(object sender, PaintEventArgs eventArgs) { }
		public virtual void OnPaint_BridgeSelectionGrids(object sender, PaintEventArgs eventArgs) { }
		public virtual void OnPaint_BridgeTracks(object sender, PaintEventArgs eventArgs) { }
		public virtual void OnPaint_ZfmFuemGwb(object sender, PaintEventArgs eventArgs) { }
		public virtual void OnPaint_SignalSymbols(object sender, PaintEventArgs eventArgs) { }
		public virtual void OnPaint_OverlayBorders(object sender, PaintEventArgs eventArgs) { }
		public virtual void OnPaint_Texts(object sender, PaintEventArgs eventArgs) { }
		public virtual void OnPaint_GridLines(object sender, PaintEventArgs eventArgs) { }
		public virtual void OnPaint_LayerControlBorder(object sender, PaintEventArgs eventArgs) { }

		/// <summary>
		/// The name of a signal-like element, right-aligned in front of its symbol (x = 36, y = 9);
		/// between 90 and 270 degrees turned about its centre so that it stays readable.
		/// </summary>
		protected void PaintSignalText(Graphics g, EstwColor color)
		{
			g.ResetTransform();
			g.TranslateTransform(RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y);
			g.RotateTransform(RotationAngle);
			g.ScaleTransform(ScaleFactor, ScaleFactor);

			using (Font f = SignalFont)
			{
				RectangleF rect = new RectangleF(0, 9, g.MeasureString(Text, f).Width + 1.5f, 16);
				rect.X = 36 - rect.Width;
				if (RotationAngle > 90 && RotationAngle < 270)
				{
					PointF center = new PointF(rect.X + rect.Width / 2, rect.Y + rect.Height / 2);
					g.TranslateTransform(center.X, center.Y);
					g.RotateTransform(180);
					g.TranslateTransform(-center.X, -center.Y);
				}
				using (SolidBrush brush = new SolidBrush(color))
				{
					g.DrawString(Text, f, brush, rect, StringFormat.GenericDefault);
				}
			}
			g.ResetTransform();
		}

		/// <summary>
		/// Frames the text hit area with a dotted line.
		/// </summary>
		public void OnPaint_TextHitAreas(object sender, PaintEventArgs eventArgs)
		{
			Graphics g = eventArgs.Graphics;
			g.ResetTransform();
			using (Matrix mtx = GetElementTransform())
			{
				g.Transform = mtx;
			}

			using (Pen pen = new Pen(EstwColor.YellowColor))
			{
				pen.DashStyle = DashStyle.Dot;
				g.DrawRectangle(pen, new Rectangle(m_textHitOffsetPoint, m_textHitSize));
			}
			g.ResetTransform();
		}

		/// <summary>
		/// In the editor: the frame of a selected element and a block at each of its connection
		/// points; the block at SelectionRectangleIndex is filled.
		/// </summary>
		public void OnPaint_ObjectSelectionBorderAndConnectionBlocks(object sender, PaintEventArgs eventArgs)
		{
			if (!PaintSelectionBorder)
			{
				return;
			}

			Graphics g = eventArgs.Graphics;
			g.ResetTransform();

			using (Pen pen = new Pen(EstwColor.WhiteColor))
			{
				pen.DashStyle = DashStyle.Dash;
				Rectangle rect = GetSelectionRectangle();
				g.DrawRectangle(pen, rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
			}

			PointF[] pts = (PointF[])ConnectionPoints.Clone();
			if (pts.Length == 0)
			{
				return;
			}
			using (Matrix mtx = GetElementTransform())
			{
				mtx.TransformPoints(pts);
			}

			using (Pen pen = new Pen(EstwColor.WhiteColor))
			{
				using (SolidBrush brush = new SolidBrush(EstwColor.RedColor))
				{
					for (int i = 0; i < pts.Length; i++)
					{
						// the same 10x9 box the editor hit-tests a connection point with
						RectangleF block = new RectangleF(pts[i].X - 5, pts[i].Y - 5, 10, 9);
						if (i == SelectionRectangleIndex)
						{
							g.FillRectangle(brush, block);
						}
						g.DrawRectangle(pen, block.X, block.Y, block.Width, block.Height);
					}
				}
			}
		}

		[Browsable(false)] [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] public bool IsPaintNeededBackgroundPictures { get; set; }
		[Browsable(false)] [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] public bool IsPaintNeededNoOberleitungGrey { get; set; }
		[Browsable(false)] [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] public bool IsPaintNeededSelectionGrids { get; set; }
		[Browsable(false)] [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] public bool IsPaintNeededTracks { get; set; }
		[Browsable(false)] [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] public bool IsPaintNeededBridgeSymbols { get; set; }
		[Browsable(false)] [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] public bool IsPaintNeededBridgeNoOberleitungGrey { get; set; }
		[Browsable(false)] [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] public bool IsPaintNeededBridgeSelectionGrids { get; set; }
		[Browsable(false)] [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] public bool IsPaintNeededBridgeTracks { get; set; }
		[Browsable(false)] [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] public bool IsPaintNeededZfmFuemGwb { get; set; }
		[Browsable(false)] [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] public bool IsPaintNeededSignalSymbols { get; set; }
		[Browsable(false)] [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] public bool IsPaintNeededOverlayBorders { get; set; }
		[Browsable(false)] [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] public bool IsPaintNeededTexts { get; set; }
		[Browsable(false)] [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] public bool IsPaintNeededTextHitAreas { get; set; }
		[Browsable(false)] [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] public bool IsPaintNeededGridLines { get; set; }
		[Browsable(false)] [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] public bool IsPaintNeededObjectSelectionBorderAndConnectionBlocks { get; set; }
		[Browsable(false)] [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] public bool IsPaintNeededLayerControlBorder { get; set; }
		#endregion

		#region Selection and overlay
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool ShowSelectState
		{
			get { return m_bShowSelectState; }
			set { m_bShowSelectState = value; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual SelectStateBrushType SelectStateBrush
		{
			get { return m_selectStateBrush; }
			set { m_selectStateBrush = value; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual EstwColor SelectStateColor
		{
			get { return EstwColor.SelectColor; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool ShowOverlay
		{
			get { return m_bShowOverlay; }
			set { m_bShowOverlay = value; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual EstwColor OverlayColor
		{
			get { return m_overlayColor; }
			set { m_overlayColor = value; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual EstwColor TextColor
		{
			get { return m_textColor; }
			set { m_textColor = value; }
		}

		/// <summary>
		/// Editor: the element is selected and shows its frame and connection blocks.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool PaintSelectionBorder
		{
			get { return m_bPaintSelectionBorder; }
			set
			{
				m_bPaintSelectionBorder = value;
				// the text hit area belongs to the repainted area only while selected
				m_invalidateRect = new Rectangle();
			}
		}

		/// <summary>
		/// Index of the highlighted connection point, -1 for none.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int SelectionRectangleIndex
		{
			get { return m_iSelectionRectangleIndex; }
			set { m_iSelectionRectangleIndex = value; }
		}

		/// <summary>
		/// Editor hit test and frame: the selection border area in LayerControl coordinates.
		/// </summary>
		public Rectangle GetSelectionRectangle()
		{
			return GetRectangleObjectSelectionBorderAndConnectionBlocks;
		}

		/// <summary>
		/// Points, in element coordinates, where tracks join the element.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual PointF[] ConnectionPoints
		{
			get { return new PointF[] { }; }
		}
		#endregion

		#region Offsets and sizes (element coordinates)
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual Point OverlayOffsetPoint
		{
			get { return m_overlayOffsetPoint; }
			set { m_overlayOffsetPoint = value; }
		}
		public virtual void ResetOverlayOffsetPoint() { OverlayOffsetPoint = new Point(0, 0); }
		public virtual bool ShouldSerializeOverlayOffsetPoint() { return !OverlayOffsetPoint.IsEmpty; }

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual Size OverlaySize
		{
			get { return m_overlaySize; }
			set { m_overlaySize = value; }
		}
		public virtual void ResetOverlaySize() { OverlaySize = new Size(0, 0); }
		public virtual bool ShouldSerializeOverlaySize() { return !OverlaySize.IsEmpty; }

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual Point SelectStateOffsetPoint
		{
			get { return m_selectStateOffsetPoint; }
			set { m_selectStateOffsetPoint = value; }
		}
		public virtual void ResetSelectStateOffsetPoint() { SelectStateOffsetPoint = new Point(0, 0); }
		public virtual bool ShouldSerializeSelectStateOffsetPoint() { return !SelectStateOffsetPoint.IsEmpty; }

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual Size SelectStateSize
		{
			get { return m_selectStateSize; }
			set { m_selectStateSize = value; }
		}
		public virtual void ResetSelectStateSize() { SelectStateSize = new Size(0, 0); }
		public virtual bool ShouldSerializeSelectStateSize() { return !SelectStateSize.IsEmpty; }

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual Point SymbolHitOffsetPoint
		{
			get { return m_symbolHitOffsetPoint; }
			set { m_symbolHitOffsetPoint = value; }
		}
		public virtual void ResetSymbolHitOffsetPoint() { SymbolHitOffsetPoint = new Point(0, 0); }
		public virtual bool ShouldSerializeSymbolHitOffsetPoint() { return !SymbolHitOffsetPoint.IsEmpty; }

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual Size SymbolHitSize
		{
			get { return m_symbolHitSize; }
			set { m_symbolHitSize = value; }
		}
		public virtual void ResetSymbolHitSize() { SymbolHitSize = new Size(0, 0); }
		public virtual bool ShouldSerializeSymbolHitSize() { return !SymbolHitSize.IsEmpty; }

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual Point ArrangeRailwayHitOffsetPoint
		{
			get { return m_arrangeRailwayHitOffsetPoint; }
			set { m_arrangeRailwayHitOffsetPoint = value; }
		}
		public virtual void ResetArrangeRailwayHitOffsetPoint() { ArrangeRailwayHitOffsetPoint = new Point(0, 0); }
		public virtual bool ShouldSerializeArrangeRailwayHitOffsetPoint() { return !ArrangeRailwayHitOffsetPoint.IsEmpty; }

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual Size ArrangeRailwayHitSize
		{
			get { return m_arrangeRailwayHitSize; }
			set { m_arrangeRailwayHitSize = value; }
		}
		public virtual void ResetArrangeRailwayHitSize() { ArrangeRailwayHitSize = new Size(0, 0); }
		public virtual bool ShouldSerializeArrangeRailwayHitSize() { return !ArrangeRailwayHitSize.IsEmpty; }

		/// <summary>
		/// Text hit area; the elements compute it while painting their text.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Point TextHitOffsetPoint
		{
			get { return m_textHitOffsetPoint; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Size TextHitSize
		{
			get { return m_textHitSize; }
		}
		#endregion

		#region Mouse and drag
		/// <summary>
		/// A click the LayerControl passes on (LayerControl coordinates); raises MouseDown, which
		/// the elements handle.
		/// </summary>
		public virtual void OnMouseDown(object sender, MouseEventArgs e)
		{
			OnMouseDown(e);
		}

		/// <summary>
		/// LayerControl: a dragged train number (text) may be dropped as a move.
		/// </summary>
		protected void OnDragEnter(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.Text))
			{
				e.Effect = DragDropEffects.Move;
			}
		}

		protected void OnDragOver(object sender, DragEventArgs e)
		{
			OnDragEnter(sender, e);
		}
		#endregion

		#region Dispose
		protected override void Dispose(bool disposing)
		{
			if (!m_bDisposed)
			{
				m_bDisposed = true;
				base.Dispose(disposing);
			}
		}
		#endregion
	}
}
