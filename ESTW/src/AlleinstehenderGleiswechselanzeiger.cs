/*
 * Draws a standalone symbol on a layer control and handles clicks on it. The symbol is a polygon
 * stem, a 1x4 bar and a 16x16 circle, with a right-aligned text to its left. Every paint routine
 * and the mouse handler build the same transform: translate to RotationFixPoint plus Location,
 * then rotate by RotationAngle, then scale by ScaleFactor. Shapes and hit areas can therefore be
 * given in fixed object-space coordinates. The bounding-rectangle properties compute their result
 * once and cache it in m_rectSignalSymbol and m_rectText. A left click on the symbol appends the
 * command text of an ISignalDataProvider to StateProvider.InputLine. A right click opens a context
 * menu whose entries append the same text, optionally prefixed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace ESTW {
	#region AlleinstehenderGleiswechselanzeiger
	/// <summary>
	/// Control that places the symbol and text in object space around x 38–72, with the text ending
	/// at x 36. Mouse input only counts inside the symbol hit rectangle.
	/// </summary>
	[DesignTimeVisible(true)]
	[Description("Alleinstehender Gleiswechselanzeiger")]
	[Category("Appearance")]
	[Designer(typeof(UiBaseDesigner))]
	public sealed class AlleinstehenderGleiswechselanzeiger : UiBase {
		#region class members
		/// <summary>
		/// When true, the text and symbol hit rectangles are overlaid with pink and light-green 50%
		/// hatches after the text is drawn.
		/// </summary>
		private bool m_bShowHitAreas;
		/// <summary>
		/// One menu instance is reused for every right click; its items are rebuilt each time it is
		/// shown.
		/// </summary>
		private readonly ContextMenuStrip m_menu;
		/// <summary>
		/// Copied from the data provider when one is assigned, or set in the designer; changing it
		/// only triggers a repaint here.
		/// </summary>
		private bool m_bIsLinksVomGleis;
		#endregion

		#region constructor / destructor
		public AlleinstehenderGleiswechselanzeiger() {
			InitializeComponent();

			// Object-space geometry in unscaled, unrotated units. The symbol hit area (37,10)
			// 34x18 spans x 37–70 and y 10–27, which covers the stem, bar and circle drawn in
			// OnPaint_SignalSymbols. The arrange-railway hit area is given zero size.
			m_overlaySize = new Size(39, 23);
			m_overlayOffsetPoint = new Point(34, 7);
			m_arrangeRailwayHitOffsetPoint = new Point(0, 0);
			m_arrangeRailwayHitSize = new Size(0, 0);
			m_symbolHitOffsetPoint = new Point(37, 10);
			m_symbolHitSize = new Size(34, 18);
			m_selectStateSize = new Size(88, 20);

			m_menu = new ContextMenuStrip();
		}
		#endregion

		#region paint functions/event handlers
		/// <summary>
		/// The result is cached in m_rectSignalSymbol and recomputed only while the cache is empty.
		/// A disposed layer control leaves it as an empty rectangle, so it is tried again on the
		/// next read.
		/// </summary>
		public override Rectangle GetRectangleSignalSymbols {
			get {
				if (!m_rectSignalSymbol.IsEmpty) return m_rectSignalSymbol;
				//do the math...
				Rectangle rect1 = new Rectangle(0, 0, 0, 0);
				Rectangle rect2;
				if (!Layercontrol.IsDisposed) {
					//create new transform matrix
					Graphics g = Layercontrol.CreateGraphics();
					g.ResetTransform();
					g.TranslateTransform(RotationFixPoint.X, RotationFixPoint.Y);
					g.RotateTransform(RotationAngle);
					g.ScaleTransform(ScaleFactor, ScaleFactor);
					//transform the signal
					System.Drawing.Drawing2D.Matrix m = g.Transform;
					g.Dispose();
					// Both diagonals of the object-space box (38,9)–(72,29) are transformed so
					// that all four corners are covered after rotation. For example, at 90° with
					// scale 1 and fix point (0,0), (38,9) becomes (-9,38) and (72,29) becomes
					// (-29,72), giving the box (-29,38)–(-9,72).
					Point[] pts = { new Point(38, 9), new Point(72, 29), new Point(38, 29), new Point(72, 9) };
					m.TransformPoints(pts);
					// Rotation can swap corner order, so the four branches pick the smaller X and
					// Y as left/top before calling FromLTRB.
					if (pts[0].X <= pts[1].X && pts[0].Y <= pts[1].Y) rect1 = Rectangle.FromLTRB(pts[0].X, pts[0].Y, pts[1].X, pts[1].Y);
					else if (pts[0].X <= pts[1].X && pts[0].Y > pts[1].Y) rect1 = Rectangle.FromLTRB(pts[0].X, pts[1].Y, pts[1].X, pts[0].Y);
					else if (pts[0].X > pts[1].X && pts[0].Y <= pts[1].Y) rect1 = Rectangle.FromLTRB(pts[1].X, pts[0].Y, pts[0].X, pts[1].Y);
					else rect1 = Rectangle.FromLTRB(pts[1].X, pts[1].Y, pts[0].X, pts[0].Y);
					if (pts[2].X <= pts[3].X && pts[2].Y <= pts[3].Y) rect2 = Rectangle.FromLTRB(pts[2].X, pts[2].Y, pts[3].X, pts[3].Y);
					else if (pts[2].X <= pts[3].X && pts[2].Y > pts[3].Y) rect2 = Rectangle.FromLTRB(pts[2].X, pts[3].Y, pts[3].X, pts[2].Y);
					else if (pts[2].X > pts[3].X && pts[2].Y <= pts[3].Y) rect2 = Rectangle.FromLTRB(pts[3].X, pts[2].Y, pts[2].X, pts[3].Y);
					else rect2 = Rectangle.FromLTRB(pts[3].X, pts[3].Y, pts[2].X, pts[2].Y);
					// The union of both diagonal boxes is shifted by Location, because the matrix
					// above omits it while painting includes it.
					rect1 = Rectangle.Union(rect1, rect2);
					rect1.X = rect1.X + Location.X;
					rect1.Y = rect1.Y + Location.Y;
				}

				m_rectSignalSymbol = rect1;
				return  m_rectSignalSymbol;
			}
		}

		/// <summary>
		/// Works like GetRectangleSignalSymbols, caching in m_rectText, but transforms only the
		/// single diagonal (-29,9)–(34,23) of the text area.
		/// </summary>
		public override Rectangle GetRectangleTexts {
			get {
				if (!m_rectText.IsEmpty) return m_rectText;
				//do the math...
				Rectangle r = new Rectangle(0, 0, 0, 0);
				if (!Layercontrol.IsDisposed) {
					//create new transform matrix
					var g = Layercontrol.CreateGraphics();
					g.ResetTransform();
					g.TranslateTransform(RotationFixPoint.X, RotationFixPoint.Y);
					g.RotateTransform(RotationAngle);
					g.ScaleTransform(ScaleFactor, ScaleFactor);
					//transform the signal
					var m = g.Transform;
					g.Dispose();
					Point[] pts = { new Point(-29, 9), new Point(34, 23) };
					m.TransformPoints(pts);
					if (pts[0].X <= pts[1].X && pts[0].Y <= pts[1].Y) r = Rectangle.FromLTRB(pts[0].X, pts[0].Y, pts[1].X, pts[1].Y);
					else if (pts[0].X <= pts[1].X && pts[0].Y > pts[1].Y) r = Rectangle.FromLTRB(pts[0].X, pts[1].Y, pts[1].X, pts[0].Y);
					else if (pts[0].X > pts[1].X && pts[0].Y <= pts[1].Y) r = Rectangle.FromLTRB(pts[1].X, pts[0].Y, pts[0].X, pts[1].Y);
					else r = Rectangle.FromLTRB(pts[1].X, pts[1].Y, pts[0].X, pts[0].Y);
					r.X = r.X + Location.X;
					r.Y = r.Y + Location.Y;
				}
				m_rectText = r;
				return m_rectText;
			}
		}

		/// <summary>
		/// Shares the symbol rectangle and its cache, so the selection border covers the same area
		/// as the symbol.
		/// </summary>
		public override Rectangle GetRectangleObjectSelectionBorderAndConnectionBlocks {
			get { return GetRectangleSignalSymbols; }
		}

		/// <summary>
		/// The selection grid also uses the symbol rectangle rather than the wider 88x20 fill drawn
		/// in OnPaint_SelectionGrids.
		/// </summary>
		public override Rectangle GetRectangleSelectionGrids {
			get { return GetRectangleSignalSymbols; }
		}

		/// <summary>
		/// Paints the symbol on the layer surface; unlike the rectangle properties, Location is
		/// part of the translation here.
		/// </summary>
		public override void OnPaint_SignalSymbols(Object sender, PaintEventArgs eventArgs) {
			var g = eventArgs.Graphics;
			g.ResetTransform();
			g.TranslateTransform(RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y);
			g.RotateTransform(RotationAngle);
			g.ScaleTransform(ScaleFactor, ScaleFactor);
			// The fill is black when a solid selection background is shown and white otherwise.
			var type = GetColor();

			Rectangle oRectangle_1 = new Rectangle(54, 10, 16, 16);
			Rectangle oRectangle_2 = new Rectangle(oRectangle_1.X, 17, 1, 4);
			// Only these exact angles move the circle down by one unit; any other angle, such as
			// 91, keeps Y = 10.
			if (RotationAngle == 90 || RotationAngle == 115 || RotationAngle == 180 || RotationAngle == 295) oRectangle_1.Y += 1;
			using (System.Drawing.Drawing2D.GraphicsPath oGraphicsPath = new System.Drawing.Drawing2D.GraphicsPath()) {
				// Stem from x 38 to 42 over y 11–27, with an arm from x 42 to 54 over y 16–22 that
				// meets the bar and circle at x 54.
				Point[] points = new Point[8];
				points[0] = new Point(38, 11);
				points[1] = new Point(42, 11);
				points[2] = new Point(42, 16);
				points[3] = new Point(54, 16);
				points[4] = new Point(54, 22);
				points[5] = new Point(42, 22);
				points[6] = new Point(42, 27);
				points[7] = new Point(38, 27);
				oGraphicsPath.AddPolygon(points);
				//draw the object
				using (SolidBrush oBrush = new SolidBrush(type)) {
					g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
					g.FillPath(oBrush, oGraphicsPath);
					g.FillRectangle(oBrush, oRectangle_2);
					g.FillEllipse(oBrush, oRectangle_1);
					g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
				}
			}
		}

		/// <summary>
		/// Draws nothing unless ShowSelectState is set. The filled rectangle (-15,9) 88x20 matches
		/// m_selectStateSize and reaches from under the text to past the circle.
		/// </summary>
		public override void OnPaint_SelectionGrids(Object sender, PaintEventArgs eventArgs) {
			if (ShowSelectState) {
				var g = eventArgs.Graphics;
				g.ResetTransform();
				g.TranslateTransform(RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y);
				g.RotateTransform(RotationAngle);
				g.ScaleTransform(ScaleFactor, ScaleFactor);
				Rectangle r = new Rectangle(-15, 9, 88, 20);
				//background (depending on selected state)
				if (SelectStateBrush == SelectStateBrushType.Hatch && ShowSelectState) {
					using (HatchBrush brush = new HatchBrush(System.Drawing.Drawing2D.HatchStyle.Percent50, SelectStateColor, BackColor)) {
						g.FillRectangle(brush, r);
					}
				}
				else {
					using (SolidBrush brush = new SolidBrush(SelectStateColor)) {
						g.FillRectangle(brush, r);
					}
				}
			}
		}

		/// <summary>
		/// Paints the text on the layer surface. From the switch only Y = 7 and Height = 20
		/// survive, because X and Width are replaced by the measured values below.
		/// </summary>
		public override void OnPaint_Texts(object sender, PaintEventArgs eventArgs) {
			var g = eventArgs.Graphics;
			g.ResetTransform();
			g.TranslateTransform(RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y);
			g.RotateTransform(RotationAngle);
			g.ScaleTransform(ScaleFactor, ScaleFactor);
			Rectangle r;
			var sText = Text;
			switch (sText.Length) {
				case 0:
					r = new Rectangle(21, 7, 6, 20);
					break;
				case 1:
					r = new Rectangle(21, 7, 15, 20);
					break;
				case 2:
					r = new Rectangle(12, 7, 24, 20);
					break;
				case 3:
					r = new Rectangle(3, 7, 33, 20);
					break;
				case 4:
					r = new Rectangle(-7, 7, 43, 20);
					break;
				case 5:
					r = new Rectangle(-16, 7, 52, 20);
					break;
				default: // 6
					r = new Rectangle(-25, 7, 61, 20);
					break;
			}
			// alle Texte sind rechtsbündig zum Symbol ausgerichtet (feste Position, verändern sich nicht)
			var size = g.MeasureString(sText, UiBase.SignalFont);
			r.Width = (int)(size.Width + 1.5f);
			r.X = 36 - r.Width;

			//transform position of starting point to world space
			var m = g.Transform;
			Point[] pts = { new Point(r.X + r.Width, r.Y + r.Height) };
			m.TransformPoints(pts);
			// Hit areas are filled only while still empty, so the first painted text decides them;
			// later text changes do not resize them.
			if (TextHitOffsetPoint == Point.Empty) m_textHitOffsetPoint = new Point(r.X, r.Y);
			if (TextHitSize == System.Drawing.Size.Empty) m_textHitSize = new Size(r.Width, r.Height + 2);

			var textColor = GetTextColor();
			System.Drawing.Drawing2D.GraphicsState state = null;
			// For angles strictly between 90 and 270 the text would read upside down. It is drawn
			// in a fresh frame at the anchor, rotated by RotationAngle − 180, with X = 1 so it
			// starts just right of the anchor. At 180°, sin is 0 and cos is −1, so the origin
			// moves up by (font size − 1) × ScaleFactor and the rotation is 0.
			if (RotationAngle > 90 && RotationAngle < 270) {
				state = g.Save();
				g.ResetTransform();
				double sin = Math.Sin(Math.PI * RotationAngle / 180);
				double cos = Math.Cos(Math.PI * RotationAngle / 180);
				int translateX = (int)((SignalFont.Size - 1.0) * sin * ScaleFactor);
				int translateY = (int)((SignalFont.Size - 1.0) * cos * ScaleFactor);
				g.TranslateTransform(pts[0].X - translateX, pts[0].Y + translateY);
				g.RotateTransform((180 - RotationAngle) * -1);
				g.ScaleTransform(ScaleFactor, ScaleFactor);
				r.X = 1;
			}

			using (SolidBrush brush = new SolidBrush(textColor)) {
				using (var font = UiBase.SignalFont) {
					Rectangle boundsRect = r;
					boundsRect.Height += 2; // muss wg. '¹' +2 betragen
					g.DrawString(sText, font, brush, boundsRect, StringFormat.GenericDefault);

				}
			}
			// Restoring the saved state returns to the object frame, so the hit-area overlays
			// below line up with the hit rectangles.
			if (RotationAngle > 90 && RotationAngle < 270) {
				if (state != null) {
					g.Restore(state);
				}
			}

			if (ShowHitAreas) {
				using (HatchBrush brush = new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.Percent50, Color.Pink)) {
					Rectangle rect = new Rectangle(TextHitOffsetPoint, TextHitSize);
					g.FillRectangle(brush, rect);
				}
				using (HatchBrush brush = new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.Percent50, Color.LightGreen)) {
					Rectangle rect = new Rectangle(SymbolHitOffsetPoint, SymbolHitSize);
					g.FillRectangle(brush, rect);
				}
			}
		}

		/// <summary>
		/// Draws the same symbol and text without Location in the translation. The text uses the
		/// switch rectangle as is, with no measuring, at Y 9 and height 14.
		/// </summary>
		private void AlleinstehenderGleiswechselanzeiger_EventPaintObject(object sender, PaintEventArgs e) {
			var g = e.Graphics;
			g.ResetTransform();
			g.TranslateTransform(RotationFixPoint.X, RotationFixPoint.Y);
			g.RotateTransform(RotationAngle);
			g.ScaleTransform(ScaleFactor, ScaleFactor);
			var type = GetColor();

			Rectangle oRectangle_1 = new Rectangle(54, 10, 16, 16);
			Rectangle oRectangle_2 = new Rectangle(oRectangle_1.X, 17, 1, 4);
			if (RotationAngle == 90 || RotationAngle == 115 || RotationAngle == 180 || RotationAngle == 295) oRectangle_1.Y += 1;
			using (System.Drawing.Drawing2D.GraphicsPath oGraphicsPath = new System.Drawing.Drawing2D.GraphicsPath()) {
				Point[] points = new Point[8];
				points[0] = new Point(38, 11);
				points[1] = new Point(42, 11);
				points[2] = new Point(42, 16);
				points[3] = new Point(54, 16);
				points[4] = new Point(54, 22);
				points[5] = new Point(42, 22);
				points[6] = new Point(42, 27);
				points[7] = new Point(38, 27);
				oGraphicsPath.AddPolygon(points);
				//draw the object
				using (SolidBrush oBrush = new SolidBrush(type)) {
					g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
					g.FillPath(oBrush, oGraphicsPath);
					g.FillRectangle(oBrush, oRectangle_2);
					g.FillEllipse(oBrush, oRectangle_1);
					g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
				}
				//and the text
				Rectangle r;
				var sText = Text;
				// Width grows with length while the right edge stays at 36: 21+15, 12+24, 3+33,
				// −7+43, −16+52 and −25+61 all equal 36. An empty text gives 21+6 = 27, and
				// lengths above 5 all use the last case.
				switch (sText.Length) {
					case 0:
						r = new Rectangle(21, 9, 6, 14);
						break;
					case 1:
						r = new Rectangle(21, 9, 15, 14);
						break;
					case 2:
						r = new Rectangle(12, 9, 24, 14);
						break;
					case 3:
						r = new Rectangle(3, 9, 33, 14);
						break;
					case 4:
						r = new Rectangle(-7, 9, 43, 14);
						break;
					case 5:
						r = new Rectangle(-16, 9, 52, 14);
						break;
					default: // 6
						r = new Rectangle(-25, 9, 61, 14);
						break;
				}

				//transform position of starting point to world space
				var m = g.Transform;
				Point[] pts = { new Point(r.X + r.Width, r.Y + r.Height) };
				m.TransformPoints(pts);
				// Fills the hit area from this rectangle only if no earlier paint has set it.
				if (TextHitOffsetPoint == Point.Empty) m_textHitOffsetPoint = new Point(r.X, r.Y);
				if (TextHitSize == System.Drawing.Size.Empty) m_textHitSize = new Size(r.Width, r.Height + 2);

				var textColor = GetTextColor();
				System.Drawing.Drawing2D.GraphicsState state = null;
				if (RotationAngle > 90 && RotationAngle < 270) {
					state = g.Save();
					g.ResetTransform();
					double sin = Math.Sin(Math.PI * RotationAngle / 180);
					double cos = Math.Cos(Math.PI * RotationAngle / 180);
					int translateX = (int)((UiBase.SignalFont.Size - 1.0) * sin * ScaleFactor);
					int translateY = (int)((UiBase.SignalFont.Size - 1.0) * cos * ScaleFactor);
					g.TranslateTransform(pts[0].X - translateX, pts[0].Y + translateY);
					g.RotateTransform((180 - RotationAngle) * -1);
					g.ScaleTransform(ScaleFactor, ScaleFactor);
					r.X = 1;
				}

				using (SolidBrush brush = new SolidBrush(textColor)) {
					using (var font = UiBase.SignalFont) {
						Rectangle boundsRect = r;
						// am Kopf ausgerichtet, wenn unter 90 und 270 Grad, damit die Texte nicht zu weit nach oben hochstehen
						if (RotationAngle > 90 && RotationAngle < 270) boundsRect.Y -= 6;
						boundsRect.Height += 2; // muss wg. '¹' +2 betragen
						g.DrawString(sText, font, brush, boundsRect, StringFormat.GenericDefault);

					}
				}
				if (RotationAngle > 90 && RotationAngle < 270) {
					if (state != null) {
						g.Restore(state);
					}
				}
			}
			if (ShowHitAreas) {
				using (HatchBrush brush = new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.Percent50, Color.Pink)) {
					Rectangle rect = new Rectangle(TextHitOffsetPoint, TextHitSize);
					g.FillRectangle(brush, rect);
				}
				using (HatchBrush brush = new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.Percent50, Color.LightGreen)) {
					Rectangle rect = new Rectangle(SymbolHitOffsetPoint, SymbolHitSize);
					g.FillRectangle(brush, rect);
				}
			}
		}

		/// <summary>
		/// Text is always red, regardless of selection state.
		/// </summary>
		private EstwColor GetTextColor() {
			return EstwColor.RedColor;
		}

		/// <summary>
		/// Black only when both the solid brush type and ShowSelectState hold; any other
		/// combination gives white.
		/// </summary>
		private EstwColor GetColor() {
			if (SelectStateBrush == SelectStateBrushType.Solid && ShowSelectState) {
				return EstwColor.BlackColor;
			}
			else {
				return EstwColor.WhiteColor;
			}
		}
		#endregion
		
		#region properties
		///Gets or sets the data provider that provides all external data for the user interface element.
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public override IDataProvider DataProvider {
			get { return base.DataProvider; }
			// Only an ISignalDataProvider supplies IsLinksVomGleis. Assigning through the property
			// repaints only if the value differs. Other provider types leave the current value
			// unchanged.
			set {
				base.DataProvider = value;
				if (DataProvider is ISignalDataProvider) {
					var oDataProvider = (ISignalDataProvider)DataProvider;
					IsLinksVomGleis = oDataProvider.IsLinksVomGleis;
				}
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(false)]
		[Category("ESTWDesigner")]
		[Description("Maustreffer Flächen anzeigen (default = false)")]
		[DisplayName("Maustreffer Flächen ein/aus")]
		[ESTWBrowsable(true)]
		[Browsable(true)]
		public bool ShowHitAreas {
			get { return m_bShowHitAreas; }
			// Repaints only on an actual change, so setting the same value again causes no
			// invalidation.
			set {
				if (m_bShowHitAreas != value) {
					m_bShowHitAreas = value;
					Invalidate();
				}
			}
		}
		
		[DefaultValue(false)]
		[Category("ESTWDesigner")]
		[Description("Symbol steht links vom Gleis(default = false)")]
		[DisplayName("Symbol links vom Gleis")]
		[ESTWBrowsable(true)]
		[Browsable(true)]
		public bool IsLinksVomGleis {
			get { return m_bIsLinksVomGleis; }
			// Same change-only repaint as ShowHitAreas.
			set {
				if (m_bIsLinksVomGleis != value) {
					m_bIsLinksVomGleis = value;
					Invalidate();
				}
			}
		}
		#endregion

		#region event handlers
		/// <summary>
		/// Builds the paint transform, including Location, and maps the click from device to object
		/// space, so the hit test ignores rotation and scale. For example, at 0° and scale 1 with
		/// fix point plus location (100,50), a click at (140,65) maps to (40,15), which lies inside
		/// the hit rectangle spanning x 37–70 and y 10–27.
		/// </summary>
		private void AlleinstehenderGleiswechselanzeiger_MouseDown(Object sender, MouseEventArgs e) {
			var button = e.Button;
			var r = new Rectangle(SymbolHitOffsetPoint, SymbolHitSize);
			Point[] pt = new Point[1];
			using (Graphics g = CreateGraphics()) {
				g.ResetTransform();
				g.TranslateTransform(RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y);
				g.RotateTransform(RotationAngle);
				g.ScaleTransform(ScaleFactor, ScaleFactor);
				//Transform hit to object space
				pt[0] = e.Location;
				g.TransformPoints(System.Drawing.Drawing2D.CoordinateSpace.World, System.Drawing.Drawing2D.CoordinateSpace.Device, pt);
			}
			// Without an ISignalDataProvider or a StateProvider, clicks are ignored, even inside
			// the symbol.
			if (DataProvider is ISignalDataProvider && StateProvider != null) {
				var dataProvider = (ISignalDataProvider)DataProvider;
				if (r.Contains(pt[0])) {
					if (button == MouseButtons.Right) {
						ShowSelectState = true;
						// The menu position is the click point in this control's coordinates,
						// passed on unchanged.
						ShowContextMenue(e.Location);
					}
					else if (button == MouseButtons.Left) {
						// The two command parts are appended with no separator after whatever the
						// input line already holds.
						StateProvider.InputLine = StateProvider.InputLine + dataProvider.EstwStellbefehl + dataProvider.Stellbefehl;
					}
				}
			}
		}

		/// <summary>
		/// Rebuilds and shows the menu, but only with an ISignalDataProvider and a StateProvider
		/// present.
		/// </summary>
		private void ShowContextMenue(Point pt) {
			if (DataProvider is ISignalDataProvider && StateProvider != null) {
				var dataProvider = (ISignalDataProvider)DataProvider;
				
				//Context menu is contained in the layer control
				m_menu.Items.Clear();
				m_menu.Closed += OnContextmenueClosed;
				// The first item's text is the plain command; clicking it falls into the final
				// else branch of OnContextmenueClick.
				var mitem = m_menu.Items.Add(dataProvider.EstwStellbefehl + dataProvider.Stellbefehl,null,OnContextmenueClick);
				mitem.DisplayStyle = ToolStripItemDisplayStyle.Text;
				mitem.BackColor = Color.DarkGray;
				mitem.ToolTipText = "Stellbefehl";

				// Route commands are offered only with no special context menu type, with
				// CompleteRailwayStartpoint but not CompleteRailwayEndpoint, or with ArrangeRailwayStartpoint but not ArrangeRailwayEndpoint. The input line must
				// also be empty, so they cannot be appended to a half-entered command.
				bool bAdd = (StateProvider.GetCurrentContextMenuType().HasFlag(ContextMenuTypes.CompleteRailwayStartpoint) && !StateProvider.GetCurrentContextMenuType().HasFlag(ContextMenuTypes.CompleteRailwayEndpoint))
							||
							(StateProvider.GetCurrentContextMenuType().HasFlag(ContextMenuTypes.ArrangeRailwayStartpoint) && !StateProvider.GetCurrentContextMenuType().HasFlag(ContextMenuTypes.ArrangeRailwayEndpoint))
							||
							StateProvider.GetCurrentContextMenuType() == ContextMenuTypes.None;

				if (bAdd && string.IsNullOrEmpty(StateProvider.InputLine)) {
					// The FPÜ parent item has no click handler; only its THU child appends input.
					var fpuMenue = (ToolStripMenuItem)m_menu.Items.Add("FPÜ");
					fpuMenue.DisplayStyle = ToolStripItemDisplayStyle.Text;
					fpuMenue.BackColor = Color.LightGray;
					fpuMenue.ToolTipText = "Fahrstraßenprüfung- und Überwachung";
					var mi = fpuMenue.DropDownItems.Add("THU", null, OnContextmenueClick);
					mi.DisplayStyle = ToolStripItemDisplayStyle.Text;
					mi.BackColor = Color.LightGray;
					mi.ToolTipText = "gestörte technische Einrichtung im Fahrweg hilfsweise umgehen";
				}
				
				var m = (ToolStripMenuItem)null;
				// The Andere submenu with FAE and FHAE appears under the same condition as FPÜ: a
				// permitted menu type and an empty input line.
				if (bAdd && string.IsNullOrEmpty(StateProvider.InputLine)) {
					if (m == null) {
						m = (ToolStripMenuItem)m_menu.Items.Add("Andere");
						m.DisplayStyle = ToolStripItemDisplayStyle.Text;
						m.BackColor = Color.LightGray;
						m.ToolTipText = "Andere Befehle";
					}
					var mi = m.DropDownItems.Add("FAE", null, OnContextmenueClick);
					mi.DisplayStyle = ToolStripItemDisplayStyle.Text;
					mi.BackColor = Color.LightGray;
					mi.ToolTipText = "Fahrstraße Einzelelement ohne Festlegung auflösen";
					mi = m.DropDownItems.Add("FHAE", null, OnContextmenueClick);
					mi.DisplayStyle = ToolStripItemDisplayStyle.Text;
					mi.BackColor = Color.LightGray;
					mi.ToolTipText = "Fahrstraße Einzelelement hilfsauflösen";
				}
				m_menu.Show(m_layerControl, pt);
				// Marks the menu as open; OnContextmenueClosed clears the flag again.
				StateProvider.ContextMenuVisible = true;
			}
		}

		/// <summary>
		/// Chooses the prefix by item text: THU, FAE or FHAE plus a comma, and no prefix for the
		/// plain command item. For example, FAE on an empty input line yields "FAE," followed by
		/// both command parts. Afterwards the selection highlight is removed.
		/// </summary>
		private void OnContextmenueClick(object sender, EventArgs args) {
			// The cast relies on items being created only while DataProvider is an
			// ISignalDataProvider.
			var dataProvider = (ISignalDataProvider)DataProvider;
			if (sender is ToolStripDropDownItem) {
				ToolStripDropDownItem mi = (ToolStripDropDownItem)sender;
				if (mi.Text == "THU") {
					StateProvider.InputLine = StateProvider.InputLine + "THU," + dataProvider.EstwStellbefehl + dataProvider.Stellbefehl;
				}
				else if (mi.Text == "FAE") {
					StateProvider.InputLine = StateProvider.InputLine + "FAE," + dataProvider.EstwStellbefehl + dataProvider.Stellbefehl;
				}
				else if (mi.Text == "FHAE") {
					StateProvider.InputLine = StateProvider.InputLine + "FHAE," + dataProvider.EstwStellbefehl + dataProvider.Stellbefehl;
				}
				else StateProvider.InputLine = StateProvider.InputLine + dataProvider.EstwStellbefehl + dataProvider.Stellbefehl;
				ShowSelectState = false;
			}
		}

		/// <summary>
		/// Runs on every close, whether or not an item was clicked, so the menu flag and highlight
		/// are always reset.
		/// </summary>
		private void OnContextmenueClosed(object sender, ToolStripDropDownClosedEventArgs args) {
			StateProvider.ContextMenuVisible = false;
			ShowSelectState = false;
		}
		#endregion

		#region finalization code
		/// <summary>
		/// Guarded by m_bDisposed. Designer components are released only on an explicit dispose,
		/// while the base is disposed in both paths.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (!m_bDisposed) {
				if (disposing) {
					if (components != null) {
						components.Dispose();
					}
				}
				base.Dispose(disposing);
			}
		}

		/// <summary>
		/// Calls Dispose(true) and suppresses finalization, but only if not already disposed.
		/// </summary>
		public void Dispose() {
			// Do not change this code. Put cleanup code in Dispose(bool disposing) above.
			if (!m_bDisposed) {
				Dispose(true);
				GC.SuppressFinalize(this);
			}
		}
		#endregion

		#region component designer generated code
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.SuspendLayout();
			// 
			// AlleinstehenderGleiswechselanzeiger
			// 
			MouseDown += new System.Windows.Forms.MouseEventHandler(AlleinstehenderGleiswechselanzeiger_MouseDown);
			this.ResumeLayout(false);

		}
		#endregion
	}
	#endregion
}
