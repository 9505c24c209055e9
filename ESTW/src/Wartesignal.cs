/*
 * Draws a signal symbol with a text label on a rotated and scaled layer, and turns mouse clicks
 * and context-menu choices on it into text on a shared command input line. Each paint method and
 * the mouse handler build the same transform from RotationFixPoint, Location, RotationAngle and
 * ScaleFactor, then work in fixed local coordinates, so drawing and hit areas line up at any angle
 * and scale. WartesignalStoerung and SignalLock choose the text and polygon colours. Blinking runs
 * through handlers on the static UiBase.EventBlink, which set m_bBlinkState and repaint. Clicks
 * and menu items read and write StateProvider's context-menu mode bits and InputLine, adding this
 * signal's id, EstwStellbefehl plus Stellbefehl, with a "." or "-" separator or behind a command
 * code.
 */
using ESTW.ClientServerInterfaces.ESTWStellwerk;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace ESTW
{
    /// <summary>
    /// Every size and offset this control keeps, hit boxes and overlay alike, is in local units
    /// before rotation and scaling. They only meet screen pixels through the transform that each
    /// paint method and the mouse handler rebuild.
    /// </summary>
    [DesignTimeVisible(true)]
	[Description("Wartesignal")]
	[Category("Appearance")]
	[Designer(typeof(UiBaseDesigner))]
	public sealed class Wartesignal : UiBase
	{
        /// <summary>
        /// Sets the default geometry in local units. The ArrangeRailway hit box starts at 37,8 with
        /// size 29x22, about the area that the symbol-rectangle getter measures from 38,8 to 68,30.
        /// The symbol hit box is left at 0,0 with zero size. The context menu is created once here
        /// and refilled on every right click.
        /// </summary>
        public Wartesignal()
        {
			this.InitializeComponent();
			this.m_overlayOffsetPoint = new Point(34, -11);
			this.m_overlaySize = new Size(61, 45);
			this.m_arrangeRailwayHitOffsetPoint = new Point(37, 8);
			this.m_arrangeRailwayHitSize = new Size(29, 22);
			this.m_symbolHitOffsetPoint = new Point(0, 0);
			this.m_symbolHitSize = new Size(0, 0);
			// The sign starts as RA_11, which GetSperrsignalColorFromSignalsign paints orange in
			// every state except the transparent blink phase.
			this.m_Signalsign = SignalSign.RA_11;
			this.m_selectStateSize = new Size(88, 22);
			this.m_overlayColor = EstwColor.ArrangeRailway;
			this.m_menu = new ContextMenuStrip();
        }

		/// <summary>
		/// Only a real change does anything. It also sets the static UiBase.m_bBlinkStateOn to
		/// true, a flag shared by every UiBase control, not only this one. The repaint is skipped
		/// while m_bInitializing is set.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(false)]
		[Category("ESTWDesigner")]
		[Description("ESTW Overlay Rechteck-Rahmen anzeigen(Default = false)")]
		[DisplayName("Farbrahmen einschalten")]
		[ESTWBrowsable(true)]
		[Browsable(true)]
		public override bool ShowOverlay {
			get
			{
				return this.m_bShowOverlay;
			}
			set
			{
				if (this.m_bShowOverlay != value)
				{
					this.m_bShowOverlay = value;
					UiBase.m_bBlinkStateOn = true;
					if (!this.m_bInitializing)
					{
						Invalidate();
					}
				}
			}
		}

        /// <summary>
        /// Selection border and connection blocks reuse the cached symbol rectangle, so these
        /// getters and GetRectangleSelectionGrids all return one shared computation.
        /// </summary>
        public override Rectangle GetRectangleObjectSelectionBorderAndConnectionBlocks
        {
			get
			{
				return this.GetRectangleSignalSymbols;
			}
		}
        /// <summary>
        /// Returns the screen-space bounding box of the symbol area, cached in m_rectSignalSymbol.
        /// When Layercontrol is disposed the result stays empty, and an empty cache is computed
        /// again on the next call.
        /// </summary>
        public override Rectangle GetRectangleSignalSymbols
        {
			get
			{
				if (!this.m_rectSignalSymbol.IsEmpty)
				{
					return this.m_rectSignalSymbol;
				}
				Rectangle result = new Rectangle(0, 0, 0, 0);
				if (!this.Layercontrol.IsDisposed)
				{
					Rectangle rectangle;
					// The Graphics from the layer is only used to build the paint transform and is
					// disposed right after. Location is left out of the translation here and added
					// at the end, which gives the same result because the translation is applied
					// to each point after rotation and scaling.
					Graphics graphics = this.Layercontrol.CreateGraphics();
					graphics.ResetTransform();
					graphics.TranslateTransform(this.RotationFixPoint.X, (float)this.RotationFixPoint.Y);
					graphics.RotateTransform((float)this.RotationAngle);
					graphics.ScaleTransform(this.ScaleFactor, this.ScaleFactor);
					Matrix transform = graphics.Transform;
					// Two diagonals of the local box 38,8 to 68,30. After a rotation that is not a
					// multiple of 90 degrees, one diagonal alone can miss the outer corners. The
					// union of the two diagonal boxes is the bounding box of all four corners.
					Point[] array = new Point[]
					{
						new Point(38, 8),
						new Point(68, 30),
						new Point(38, 30),
						new Point(68, 8)
					};
					transform.TransformPoints(array);
					transform.Dispose();
					graphics.Dispose();
					// Each pair is sorted into left, top, right, bottom, whatever the rotation has
					// done to the order. Example at 90 degrees, scale 1, fix point 0,0: 38,8 maps
					// to -8,38 and 68,30 maps to -30,68. X falls while Y rises, so the third
					// branch gives FromLTRB(-30,38,-8,68).
					if (array[0].X <= array[1].X && array[0].Y <= array[1].Y)
					{
						result = Rectangle.FromLTRB(array[0].X, array[0].Y, array[1].X, array[1].Y);
					}
					else if (array[0].X <= array[1].X && array[0].Y > array[1].Y)
					{
						result = Rectangle.FromLTRB(array[0].X, array[1].Y, array[1].X, array[0].Y);
					}
					else if (array[0].X > array[1].X && array[0].Y <= array[1].Y)
					{
						result = Rectangle.FromLTRB(array[1].X, array[0].Y, array[0].X, array[1].Y);
					}
					else
					{
						result = Rectangle.FromLTRB(array[1].X, array[1].Y, array[0].X, array[0].Y);
					}
					if (array[2].X <= array[3].X && array[2].Y <= array[3].Y)
					{
						rectangle = Rectangle.FromLTRB(array[2].X, array[2].Y, array[3].X, array[3].Y);
					}
					else if (array[2].X <= array[3].X && array[2].Y > array[3].Y)
					{
						rectangle = Rectangle.FromLTRB(array[2].X, array[3].Y, array[3].X, array[2].Y);
					}
					else if (array[2].X > array[3].X && array[2].Y <= array[3].Y)
					{
						rectangle = Rectangle.FromLTRB(array[3].X, array[2].Y, array[2].X, array[3].Y);
					}
					else
					{
						rectangle = Rectangle.FromLTRB(array[3].X, array[3].Y, array[2].X, array[2].Y);
					}
					// The second diagonal is sorted the same way, and the union of both boxes is
					// then moved into layer coordinates by Location.
					result = Rectangle.Union(result, rectangle);
					result.X += this.Location.X;
					result.Y += this.Location.Y;
				}
				this.m_rectSignalSymbol = result;
				return this.m_rectSignalSymbol;
			}
		}

        /// <summary>
        /// Uses the same caching and transform as the symbol getter, for the local text box -29,9
        /// to 34,23. It uses a single diagonal pair, so the result spans only those two transformed
        /// corners, and it is stored in m_rectText.
        /// </summary>
        public override Rectangle GetRectangleTexts
        {
			get
			{
				if (!this.m_rectText.IsEmpty)
				{
					return this.m_rectText;
				}
				Rectangle result = new Rectangle(0, 0, 0, 0);
				if (!this.Layercontrol.IsDisposed)
				{
					Graphics graphics = this.Layercontrol.CreateGraphics();
					graphics.ResetTransform();
					graphics.TranslateTransform(this.RotationFixPoint.X, (float)this.RotationFixPoint.Y);
					graphics.RotateTransform((float)this.RotationAngle);
					graphics.ScaleTransform(this.ScaleFactor, this.ScaleFactor);
					Matrix transform = graphics.Transform;
					Point[] array = new Point[]
					{
						new Point(-29, 9),
						new Point(34, 23)
					};
					transform.TransformPoints(array);
					transform.Dispose();
					graphics.Dispose();
					if (array[0].X <= array[1].X && array[0].Y <= array[1].Y)
					{
						result = Rectangle.FromLTRB(array[0].X, array[0].Y, array[1].X, array[1].Y);
					}
					else if (array[0].X <= array[1].X && array[0].Y > array[1].Y)
					{
						result = Rectangle.FromLTRB(array[0].X, array[1].Y, array[1].X, array[0].Y);
					}
					else if (array[0].X > array[1].X && array[0].Y <= array[1].Y)
					{
						result = Rectangle.FromLTRB(array[1].X, array[0].Y, array[0].X, array[1].Y);
					}
					else
					{
						result = Rectangle.FromLTRB(array[1].X, array[1].Y, array[0].X, array[0].Y);
					}
					result.X += this.Location.X;
					result.Y += this.Location.Y;
				}
				this.m_rectText = result;
				return this.m_rectText;
			}
		}

        public override Rectangle GetRectangleSelectionGrids
        {
			get
			{
				return this.GetRectangleSignalSymbols;
			}
		}
        /// <summary>
        /// A fixed 200x200 box at Location. It ignores RotationAngle, ScaleFactor and OverlaySize.
        /// </summary>
        public override Rectangle GetRectangleOverlayBorders
        {
			get
			{
				return new Rectangle(this.Location, new System.Drawing.Size(200, 200));
			}
		}
        /// <summary>
        /// When ShowOverlay is set, draws a 3-unit frame from local 34,-22 to 69,36, that is 35
        /// wide and 58 high, in OverlayColor. The pen width is scaled along with the shape.
        /// OverlaySize is not read here.
        /// </summary>
        public override void OnPaint_OverlayBorders(object sender, PaintEventArgs eventArgs)
        {
			if (ShowOverlay)
			{
				Graphics graphics = eventArgs.Graphics;
				// ResetTransform clears whatever transform an earlier paint method left on the
				// shared Graphics, so the translate, rotate and scale below are not stacked on top
				// of it.
				graphics.ResetTransform();
				graphics.TranslateTransform((float)(RotationFixPoint.X + this.Location.X), (float)(RotationFixPoint.Y + this.Location.Y));
				graphics.RotateTransform((float)RotationAngle);
				graphics.ScaleTransform(ScaleFactor, ScaleFactor);
				using (Pen pen = new Pen(this.OverlayColor))
				{
					pen.Width = 3f;
					// AddLines makes an open polyline that ends where it starts. The square caps
					// fill the corner at 34,-22, where the start and end meet.
					pen.EndCap = LineCap.Square;
					pen.StartCap = LineCap.Square;
					using (GraphicsPath graphicsPath = new GraphicsPath())
					{
						PointF[] points = new PointF[]
						{
							new PointF(34f, -22f),
							new PointF(69f, -22f),
							new PointF(69f, 36f),
							new PointF(34f, 36f),
							new PointF(34f, -22f)
						};
						graphicsPath.AddLines(points);
						graphics.DrawPath(pen, graphicsPath);
					}
				}
			}
		}

        /// <summary>
        /// When ShowSelectState is set, fills local -15,8 to 68,30 behind the text and symbol. The
        /// Hatch style gives a 50 percent hatch of SelectStateColor over BackColor; any other brush
        /// type gives a solid SelectStateColor fill.
        /// </summary>
        public override void OnPaint_SelectionGrids(object sender, PaintEventArgs eventArgs)
        {
			if (this.ShowSelectState)
			{
				Graphics graphics = eventArgs.Graphics;
				graphics.ResetTransform();
				graphics.TranslateTransform((float)(RotationFixPoint.X + this.Location.X), (float)(RotationFixPoint.Y + this.Location.Y));
				graphics.RotateTransform((float)RotationAngle);
				graphics.ScaleTransform(ScaleFactor, ScaleFactor);
				Rectangle rect = new Rectangle(-15, 8, 83, 22);
				if (this.SelectStateBrush == SelectStateBrushType.Hatch && this.ShowSelectState)
				{
					using (HatchBrush brush = new HatchBrush(HatchStyle.Percent50, this.SelectStateColor, this.BackColor))
					{
						graphics.FillRectangle(brush, rect);
						return;
					}
				}
				using (SolidBrush selectBrush = new SolidBrush(this.SelectStateColor))
				{
					graphics.FillRectangle(selectBrush, rect);
					return;
				}
			}
		}

        /// <summary>
        /// Draws Text right-aligned against local x=36 and stores the text hit box the first time
        /// it is painted. Through GetTextColor it also sets m_bTextBlinking, which
        /// OnPaint_SignalSymbols then uses to join or leave the blink event.
        /// </summary>
        public override void OnPaint_Texts(object sender, PaintEventArgs eventArgs)
        {
			Graphics graphics = eventArgs.Graphics;
			graphics.ResetTransform();
			graphics.TranslateTransform((float)(RotationFixPoint.X + this.Location.X), (float)(RotationFixPoint.Y + this.Location.Y));
			graphics.RotateTransform((float)RotationAngle);
			graphics.ScaleTransform(ScaleFactor, ScaleFactor);
			Rectangle rectangle;
			// Only Y=9 and Height=14 are kept from this switch, and they are the same in every
			// case. Width and X are overwritten from the measured string just below.
			switch (this.Text.Length)
			{
			case 0:
				rectangle = new Rectangle(18, 9, 9, 14);
				break;
			case 1:
				rectangle = new Rectangle(18, 9, 18, 14);
				break;
			case 2:
				rectangle = new Rectangle(9, 9, 27, 14);
				break;
			case 3:
				rectangle = new Rectangle(0, 9, 36, 14);
				break;
			case 4:
				rectangle = new Rectangle(-10, 9, 45, 14);
				break;
			case 5:
				rectangle = new Rectangle(-19, 9, 54, 14);
				break;
			default:
				rectangle = new Rectangle(-29, 9, 63, 14);
				break;
			}
			// Example: a measured width of 20.3 gives Width (int)21.8 = 21 and X = 36 - 21 = 15.
			// The text therefore ends at x=36 whatever its length.
			SizeF sizeF = graphics.MeasureString(this.Text, UiBase.SignalFont);
			rectangle.Width = (int)(sizeF.Width + 1.5f);
			rectangle.X = 36 - rectangle.Width;
			Matrix transform = graphics.Transform;
			// The bottom-right corner of the text box, in device coordinates. It is the anchor for
			// the upright redraw used between 90 and 270 degrees.
			System.Drawing.Point[] array = new System.Drawing.Point[]
			{
				new System.Drawing.Point(rectangle.X + rectangle.Width, rectangle.Y + rectangle.Height)
			};
			transform.TransformPoints(array);
			// The hit box is taken only while TextHitOffsetPoint and TextHitSize are still empty,
			// so later changes to Text do not move it here. The stored height is 4 more than the
			// text box.
			if (this.TextHitOffsetPoint == Point.Empty)
			{
				this.m_textHitOffsetPoint = new Point(rectangle.X, rectangle.Y);
			}
			if (this.TextHitSize == System.Drawing.Size.Empty)
			{
				this.m_textHitSize = new Size(rectangle.Width, rectangle.Height + 4);
			}
			EstwColor textColor = this.GetTextColor();
			// When locked, a red bar 2 units lower and 2 units taller than the text box is drawn
			// under the text, and GetTextColor makes the text white on top of it.
			if (this.SignalLock)
			{
				using (SolidBrush brush = new SolidBrush(EstwColor.RedColor))
				{
					Rectangle rect = rectangle;
					rect.Y += 2;
					rect.Height += 2;
					graphics.FillRectangle(brush, rect);
				}
			}
			GraphicsState gstate = null;
			// Strictly between 90 and 270 degrees the rotated text would read upside down. The
			// state is saved and the text is drawn again from the device-space anchor, rotated by
			// angle minus 180. Example at 180 degrees: sin is 0 and cos is -1, so x is 0, y is
			// -(font size - 1) * scale, the anchor moves up by that amount, and the rotation is 0.
			if (this.RotationAngle > 90 && this.RotationAngle < 270)
			{
				gstate = graphics.Save();
				graphics.ResetTransform();
				double sin = Math.Sin(Math.PI * (double)this.RotationAngle / 180.0);
				double cos = Math.Cos(Math.PI * (double)this.RotationAngle / 180.0);
				int x = (int)(((double)UiBase.SignalFont.Size - 1.0) * sin * (double)this.ScaleFactor);
				int y = (int)(((double)UiBase.SignalFont.Size - 1.0) * cos * (double)this.ScaleFactor);
				graphics.TranslateTransform((float)(array[0].X - x), (float)(array[0].Y + y));
				graphics.RotateTransform((float)((180 - this.RotationAngle) * -1));
				graphics.ScaleTransform(ScaleFactor, ScaleFactor);
				// X=1 puts the text just to the right of the anchor instead of ending at it. The
				// layout box is also moved up 6 below.
				rectangle.X = 1;
			}
			using (SolidBrush textBrush = new SolidBrush(textColor))
			{
				using (Font signalFont = UiBase.SignalFont)
				{
					Rectangle layoutRectangle = rectangle;
					if (this.RotationAngle > 90 && this.RotationAngle < 270)
					{
						layoutRectangle.Y -= 6;
					}
					layoutRectangle.Height += 2;
					graphics.DrawString(this.Text, signalFont, textBrush, layoutRectangle, StringFormat.GenericDefault);
				}
			}
			// Restore goes back to the rotated, scaled transform, so the hit areas below are drawn
			// in the same local units the mouse test uses.
			if (this.RotationAngle > 90 && this.RotationAngle < 270 && gstate != null)
			{
				graphics.Restore(gstate);
			}
			// Shows the text hit box as a pink 50 percent hatch and the ArrangeRailway hit box as
			// a light-blue one, both taken from the current properties.
			if (this.ShowHitAreas)
			{
				using (HatchBrush textHitBrush = new HatchBrush(HatchStyle.Percent50, Color.Pink))
				{
					Rectangle textHitRect = new Rectangle(this.TextHitOffsetPoint, this.TextHitSize);
					graphics.FillRectangle(textHitBrush, textHitRect);
				}
				using (HatchBrush arrangeRailwayHitBrush = new HatchBrush(HatchStyle.Percent50, Color.LightBlue))
				{
					Rectangle arrangeRailwayHitRect = new Rectangle(this.ArrangeRailwayHitOffsetPoint, this.ArrangeRailwayHitSize);
					graphics.FillRectangle(arrangeRailwayHitBrush, arrangeRailwayHitRect);
				}
			}
		}

        /// <summary>
        /// Paints the mast, a 4x16 upright at 38,11 and a 15x6 arm at 42,16, and then the ten-point
        /// polygon between x 52.5 and 66. The polygon colour comes from Signalsign and the blink
        /// phase.
        /// </summary>
        public override void OnPaint_SignalSymbols(object sender, PaintEventArgs eventArgs)
        {
			Graphics graphics = eventArgs.Graphics;
			graphics.ResetTransform();
			graphics.TranslateTransform((float)(RotationFixPoint.X + this.Location.X), (float)(RotationFixPoint.Y + this.Location.Y));
			graphics.RotateTransform((float)RotationAngle);
			graphics.ScaleTransform(ScaleFactor, ScaleFactor);
			Rectangle rect = new Rectangle(38, 11, 4, 16);
			Rectangle rect2 = new Rectangle(42, 16, 15, 6);
			EstwColor mastColorFromSignalsign = this.GetMastColorFromSignalsign(Signalsign);
			EstwColor sperrsignalColorFromSignalsign = this.GetSperrsignalColorFromSignalsign(Signalsign);
			using (SolidBrush brush = new SolidBrush(mastColorFromSignalsign))
			{
				graphics.FillRectangle(brush, rect);
				graphics.FillRectangle(brush, rect2);
				using (GraphicsPath graphicsPath = new GraphicsPath())
				{
					using (SolidBrush sperrsignalBrush = new SolidBrush(sperrsignalColorFromSignalsign))
					{
						PointF[] points = new PointF[]
						{
							new PointF(57f, 19f),
							new PointF(52.5f, 14.5f),
							new PointF(66f, 8.5f),
							new PointF(66f, 14.5f),
							new PointF(61f, 17f),
							new PointF(63f, 19f),
							new PointF(61f, 21f),
							new PointF(66f, 23.5f),
							new PointF(66f, 29.5f),
							new PointF(52.5f, 23.5f)
						};
						graphicsPath.AddPolygon(points);
						graphics.FillPath(sperrsignalBrush, graphicsPath);
					}
				}
			}
			// m_bTextBlinking was last written by GetTextColor while the text was painted. The
			// handler field stops a second subscription from being added. Leaving the blinking
			// state removes the handler and clears the field, so it can be added again later.
			if (this.m_bTextBlinking)
			{
				if (this.m_TextBlinkEventHandler == null)
				{
					this.m_TextBlinkEventHandler = new UiBase.BlinkEventHandler(this.Sperrsignal_EventBlink);
					UiBase.EventBlink += this.m_TextBlinkEventHandler;
					return;
				}
			}
			else if (this.m_TextBlinkEventHandler != null)
			{
				UiBase.EventBlink -= this.m_TextBlinkEventHandler;
				this.m_TextBlinkEventHandler = null;
			}
		}

		/// <summary>
		/// With WartesignalStoerung OFF, RA_11 and any unlisted sign are orange. In any other state
		/// unlisted signs are red instead, and in the off phase (m_bBlinkState false) every sign is
		/// transparent, which makes the polygon flash. In both cases RA_11_SH1, RA_12 and VE_6 fall
		/// through to the check below.
		/// </summary>
		private EstwColor GetSperrsignalColorFromSignalsign(SignalSign signalsign)
		{
			if (this.WartesignalStoerung == SignalstoerungState.OFF)
			{
                switch (signalsign)
				{
				case SignalSign.RA_11:
					return EstwColor.OrangeColor;
				case SignalSign.RA_11_SH1:
				case SignalSign.RA_12:
				case SignalSign.VE_6:
					break;
				default:
					return EstwColor.OrangeColor;
				}
				// These three signs turn black while a solid selection fill is shown, and are
				// white otherwise.
				if (this.SelectStateBrush == SelectStateBrushType.Solid && this.ShowSelectState)
				{
					return EstwColor.BlackColor;
				}
				return EstwColor.WhiteColor;
			}
			else if (this.m_bBlinkState)
			{
                switch (signalsign)
				{
				case SignalSign.RA_11:
					return EstwColor.OrangeColor;
				case SignalSign.RA_11_SH1:
				case SignalSign.RA_12:
				case SignalSign.VE_6:
					break;
				default:
					return EstwColor.RedColor;
				}
				if (this.SelectStateBrush == SelectStateBrushType.Solid && this.ShowSelectState)
				{
					return EstwColor.BlackColor;
				}
				return EstwColor.WhiteColor;
			}
			return EstwColor.TransparentColor;
		}

		/// <summary>
		/// Both blink subscriptions point here. Each call copies the event's phase and repaints. If
		/// both subscriptions are active, it runs twice per event with the same phase.
		/// </summary>
		private void Sperrsignal_EventBlink(object sender, BlinkEventArgs e)
		{
			this.m_bBlinkState = e.BlinkStateOn;
			Invalidate();
		}

		/// <summary>
		/// Chooses the text colour and, as side effects, sets m_bTextBlinking and puts
		/// m_bBlinkState back to true in every steady case. The order of checks: SignalLock gives
		/// white, OFF gives red, ERROR_SIGNALED and ERROR_RECEIPTED blink between red and
		/// transparent, and any other state, MISTAKE_SIGNALED for one, gives steady red.
		/// GetSperrsignalColorFromSignalsign also reads m_bBlinkState.
		/// </summary>
		private EstwColor GetTextColor()
		{
			if (this.SignalLock)
			{
				this.m_bTextBlinking = false;
				this.m_bBlinkState = true;
				return EstwColor.WhiteColor;
			}
			if (this.WartesignalStoerung == SignalstoerungState.OFF)
			{
				this.m_bTextBlinking = false;
				this.m_bBlinkState = true;
				return EstwColor.RedColor;
			}
			if (this.WartesignalStoerung == SignalstoerungState.ERROR_SIGNALED || this.WartesignalStoerung == SignalstoerungState.ERROR_RECEIPTED)
			{
				this.m_bTextBlinking = true;
				if (this.m_bBlinkState)
				{
					return EstwColor.RedColor;
				}
				return EstwColor.TransparentColor;
			}
			else
			{
				this.m_bTextBlinking = false;
				this.m_bBlinkState = true;
				return EstwColor.RedColor;
			}
		}

		/// <summary>
		/// The mast colour does not depend on the sign. The parameter is not read.
		/// </summary>
		private EstwColor GetMastColorFromSignalsign(SignalSign signalsign)
		{
			return EstwColor.WhiteColor;
		}

		/// <summary>
		/// Default is 0,0. ShouldSerializeSymbolHitSize reports only a different size as changed,
		/// so the designer writes only changed sizes. ResetSymbolHitSize goes through this setter,
		/// which repaints on a real change.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Category("ESTWDesigner")]
		[Description("Größe (default = 0,0) für alle ESTW Zugstrassen Maustreffer Flächen")]
		[DisplayName("Zug Maustreffer Fläche")]
		[ESTWBrowsable(false)]
		[Browsable(false)]
		public override Size SymbolHitSize
		{
			get
			{
				return this.m_symbolHitSize;
			}
			set
			{
				if (!this.m_symbolHitSize.Equals(value))
				{
					this.m_symbolHitSize = value;
					Invalidate();
				}
			}
		}

        public override void ResetSymbolHitSize()
        {
			this.SymbolHitSize = new Size(0, 0);
		}

        public override bool ShouldSerializeSymbolHitSize()
        {
			return !this.SymbolHitSize.Equals(new Size(0, 0));
		}

		/// <summary>
		/// Works like SymbolHitSize, with 0,0 as the default for serialization and reset.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Category("ESTWDesigner")]
		[Description("Punkt (default = 0,0) für alle ESTW Zugstrassen Maustreffer Flächen")]
		[DisplayName("Zug Maustreffer (Pos. li/ob)")]
		[ESTWBrowsable(false)]
		[Browsable(false)]
		public override Point SymbolHitOffsetPoint
		{
			get
			{
				return this.m_symbolHitOffsetPoint;
			}
			set
			{
				if (!this.m_symbolHitOffsetPoint.Equals(value))
				{
					this.m_symbolHitOffsetPoint = value;
					Invalidate();
				}
			}
		}
        public override void ResetSymbolHitOffsetPoint()
        {
			this.SymbolHitOffsetPoint = new Point(0, 0);
		}
        public override bool ShouldSerializeSymbolHitOffsetPoint()
        {
			return !this.SymbolHitOffsetPoint.Equals(new Point(0, 0));
		}

		/// <summary>
		/// ResetOverlaySize sets 34x38, and ShouldSerializeOverlaySize treats any other size as
		/// changed, including the 61x45 that the constructor sets.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Category("ESTWDesigner")]
		[Description("Größe für ESTW Overlay Rechteck-Rahmen (Default = 34,38)")]
		[DisplayName("Farbrahmen Größe")]
		[ESTWBrowsable(true)]
		[Browsable(true)]
		public override Size OverlaySize
		{
			get
			{
				return this.m_overlaySize;
			}
			set
			{
				if (!this.m_overlaySize.Equals(value))
				{
					this.m_overlaySize = value;
					Invalidate();
				}
			}
		}

        public override void ResetOverlaySize()
        {
			this.OverlaySize = new Size(34, 38);
		}
		public override bool ShouldSerializeOverlaySize()
        {
			return !this.OverlaySize.Equals(new Size(34, 38));
		}
		/// <summary>
		/// A different sign repaints. GetSperrsignalColorFromSignalsign reads this value when
		/// choosing the polygon colour.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(SignalSign.undef)]
		[Category("ESTWDesigner")]
		[Description("Signalbegriff (default = SignalSign.undef)")]
		[DisplayName("Signalbegriff Wartesignal")]
		[ESTWBrowsable(true)]
		[Browsable(true)]
		public ESTW.ClientServerInterfaces.ESTWStellwerk.SignalSign Signalsign
		{
			get
			{
				return this.m_Signalsign;
			}
			set
			{
				if (this.m_Signalsign != value)
				{
					this.m_Signalsign = value;
					Invalidate();
				}
			}
		}

		/// <summary>
		/// Entering any of the four ERROR or MISTAKE states adds m_SignalSignBlinkEventHandler to
		/// the static EventBlink, at most once. Going back to OFF removes it and sets m_bBlinkState
		/// to true, so the polygon and text are not left in the transparent phase. Moving between
		/// the four states keeps the single subscription, and a value that is none of these five
		/// leaves it as it is.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(SignalstoerungState.OFF)]
		[Category("ESTWDesigner")]
		[Description("Wartesignal Störung/Fehler (default = OFF)")]
		[DisplayName("Wartesig. Störung/Fehler einschalten")]
		[ESTWBrowsable(true)]
		[Browsable(true)]
		public ESTW.ClientServerInterfaces.ESTWStellwerk.SignalstoerungState WartesignalStoerung
		{
			get
			{
				return this.m_WartesignalStoerung;
			}
			set
			{
				if (this.m_WartesignalStoerung != value)
				{
					this.m_WartesignalStoerung = value;
					if (this.m_WartesignalStoerung == SignalstoerungState.ERROR_SIGNALED || this.m_WartesignalStoerung == SignalstoerungState.MISTAKE_SIGNALED || this.m_WartesignalStoerung == SignalstoerungState.ERROR_RECEIPTED || this.m_WartesignalStoerung == SignalstoerungState.MISTAKE_RECEIPTED)
					{
						if (this.m_SignalSignBlinkEventHandler == null)
						{
							this.m_SignalSignBlinkEventHandler = new UiBase.BlinkEventHandler(this.Sperrsignal_EventBlink);
							UiBase.EventBlink += this.m_SignalSignBlinkEventHandler;
						}
					}
					else if (this.m_WartesignalStoerung == SignalstoerungState.OFF && this.m_SignalSignBlinkEventHandler != null)
					{
						UiBase.EventBlink -= this.m_SignalSignBlinkEventHandler;
						this.m_SignalSignBlinkEventHandler = null;
						this.m_bBlinkState = true;
					}
					Invalidate();
				}
			}
		}

		/// <summary>
		/// A lock wins over WartesignalStoerung in GetTextColor: white text on a red bar, and no
		/// text blinking.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(false)]
		[Category("ESTWDesigner")]
		[Description("Sperrung (default = false)")]
		[DisplayName("Signal gesperrt")]
		[ESTWBrowsable(true)]
		[Browsable(true)]
		public bool SignalLock
		{
			get
			{
				return this.m_bSignalLock;
			}
			set
			{
				if (this.m_bSignalLock != value)
				{
					this.m_bSignalLock = value;
					Invalidate();
				}
			}
		}

		/// <summary>
		/// Hidden from the ESTW property browser only; reads and writes pass straight to
		/// base.TextColor. The drawn text colour comes from GetTextColor, not from this value.
		/// </summary>
		[ESTWBrowsable(false)]
		public new ESTW.ClientServerInterfaces.ESTWStellwerk.EstwColor TextColor
		{
			get
			{
				return base.TextColor;
			}
			set
			{
				base.TextColor = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(false)]
		[Category("ESTWDesigner")]
		[Description("Maustreffer Flächen anzeigen (default = false)")]
		[DisplayName("Maustreffer Flächen ein/aus")]
		[ESTWBrowsable(true)]
		[Browsable(true)]
		public bool ShowHitAreas
		{
			get
			{
				return this.m_bShowHitAreas;
			}
			set
			{
				if (this.m_bShowHitAreas != value)
				{
					this.m_bShowHitAreas = value;
					Invalidate();
				}
			}
		}

		/// <summary>
		/// Passed through to the base. The mouse and menu code act only when the provider is an
		/// ISperrsignalDataprovider.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public override ESTW.ClientServerInterfaces.ESTWStellwerk.IDataProvider DataProvider
		{
			get
			{
				return base.DataProvider;
			}
			set
			{
				base.DataProvider = value;
			}
		}

		/// <summary>
		/// Hit test in local units. Both hit boxes stay untransformed, and the click point is
		/// mapped from device space into world space with the paint transform. The text box is
		/// tried first, and the ArrangeRailway box only when the text box misses.
		/// </summary>
		private void Wartesignal_MouseDown(object sender, MouseEventArgs e)
		{
			MouseButtons button = e.Button;
			Rectangle rect = new Rectangle(this.TextHitOffsetPoint, this.TextHitSize);
			Rectangle rect2 = new Rectangle(this.ArrangeRailwayHitOffsetPoint, this.ArrangeRailwayHitSize);
			System.Drawing.Point[] array = new System.Drawing.Point[1];
			using (Graphics graphics = CreateGraphics())
			{
				graphics.ResetTransform();
				graphics.TranslateTransform((float)(RotationFixPoint.X + this.Location.X), (float)(RotationFixPoint.Y + this.Location.Y));
				graphics.RotateTransform((float)RotationAngle);
				graphics.ScaleTransform(ScaleFactor, ScaleFactor);
				array[0] = e.Location;
				// Device to world undoes translate, rotate and scale. Example at 0 degrees, scale
				// 1, fix point and Location 0,0: a click at 40,10 stays at 40,10 and falls in the
				// ArrangeRailway box 37,8 to 66,30.
				graphics.TransformPoints(CoordinateSpace.World, CoordinateSpace.Device, array);
			}
			// A provider of another type yields null here and is then stopped by the guard.
			ISperrsignalDataprovider sperrsignalDataprovider = DataProvider as ISperrsignalDataprovider;
			if (DataProvider is ISperrsignalDataprovider && StateProvider != null)
			{
				// A left click on the text sets a mode bit. If a CompleteRailway start exists this
				// click becomes its end; otherwise, if an ArrangeRailway start exists, it becomes
				// that end; otherwise it starts a CompleteRailway route. Other buttons leave the
				// bits as they are.
				if (rect.Contains(array[0]))
				{
					if ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayStartpoint) == ContextMenuTypes.CompleteRailwayStartpoint)
					{
						if (button == MouseButtons.Left)
						{
							StateProvider.SetCurrentContextMenuType(StateProvider.GetCurrentContextMenuType() | ContextMenuTypes.CompleteRailwayEndpoint, StateProvider.Monitorbild.MonitorbildIndex);
						}
					}
					else if ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayStartpoint) == ContextMenuTypes.ArrangeRailwayStartpoint)
					{
						if (button == MouseButtons.Left)
						{
							StateProvider.SetCurrentContextMenuType(StateProvider.GetCurrentContextMenuType() | ContextMenuTypes.ArrangeRailwayEndpoint, StateProvider.Monitorbild.MonitorbildIndex);
						}
					}
					else
					{
						if (button == MouseButtons.Left)
						{
							StateProvider.SetCurrentContextMenuType(StateProvider.GetCurrentContextMenuType() | ContextMenuTypes.CompleteRailwayStartpoint, StateProvider.Monitorbild.MonitorbildIndex);
						}
					}
					// A right click marks the control selected and opens the menu at the click
					// point, without changing the mode bits.
					if (button == MouseButtons.Right)
					{
						ShowSelectState = true;
						ShowContextMenue(e.Location);
					}
					else if (button == MouseButtons.Left)
					{
						// The checks below read the bits that were just updated. Example from
						// None: the first click sets CompleteRailwayStartpoint, finds no end bit
						// and appends only this id, say A. A left click on a second signal adds
						// CompleteRailwayEndpoint, then appends "." and that id, giving A.B.
						ShowOverlay = true;
						StateProvider.StoreActivatedOverlay(this);
						if ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayEndpoint) == ContextMenuTypes.CompleteRailwayEndpoint)
						{
							// The separator goes only onto a non-empty line that does not already
							// end in "-" or ".", so it is never leading and never doubled.
							if (!string.IsNullOrEmpty(StateProvider.InputLine) && !StateProvider.InputLine.EndsWith("-") && !StateProvider.InputLine.EndsWith("."))
							{
								IStateProvider stateProvider = StateProvider;
								stateProvider.InputLine += ".";
							}
							OverlayColor = EstwColor.CompleteRailway;
							StateProvider.OverlayColor = OverlayColor;
						}
						else if ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayEndpoint) == ContextMenuTypes.ArrangeRailwayEndpoint)
						{
							if (!string.IsNullOrEmpty(StateProvider.InputLine) && !StateProvider.InputLine.EndsWith("-") && !StateProvider.InputLine.EndsWith("."))
							{
								IStateProvider stateProvider2 = StateProvider;
								stateProvider2.InputLine += "-";
							}
							OverlayColor = EstwColor.ArrangeRailway;
							StateProvider.OverlayColor = OverlayColor;
						}
						else
						{
							// The first click of a route, which has no end bit yet, also colours
							// the overlay ArrangeRailway and copies that colour to StateProvider.
							OverlayColor = EstwColor.ArrangeRailway;
							StateProvider.OverlayColor = OverlayColor;
						}
						// This signal's id is always appended last, so the input line collects the
						// clicked signals in click order.
						IStateProvider stateProvider3 = StateProvider;
						stateProvider3.InputLine += sperrsignalDataprovider.EstwStellbefehl + sperrsignalDataprovider.Stellbefehl;
					}
				}
				else if (rect2.Contains(array[0]))
				{
					// Mirrors the text branch with the order of checks reversed. An ArrangeRailway
					// start wins over a CompleteRailway start, and a click with neither starts an
					// ArrangeRailway route.
					if ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayStartpoint) == ContextMenuTypes.ArrangeRailwayStartpoint)
					{
						if (button == MouseButtons.Left)
						{
							StateProvider.SetCurrentContextMenuType(StateProvider.GetCurrentContextMenuType() | ContextMenuTypes.ArrangeRailwayEndpoint, StateProvider.Monitorbild.MonitorbildIndex);
						}
					}
					else if ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayStartpoint) == ContextMenuTypes.CompleteRailwayStartpoint)
					{
						if (button == MouseButtons.Left)
						{
							StateProvider.SetCurrentContextMenuType(StateProvider.GetCurrentContextMenuType() | ContextMenuTypes.CompleteRailwayEndpoint, StateProvider.Monitorbild.MonitorbildIndex);
						}
					}
					else
					{
						if (button == MouseButtons.Left)
						{
							StateProvider.SetCurrentContextMenuType(StateProvider.GetCurrentContextMenuType() | ContextMenuTypes.ArrangeRailwayStartpoint, StateProvider.Monitorbild.MonitorbildIndex);
						}
					}
					if (button == MouseButtons.Right)
					{
						ShowSelectState = true;
						ShowContextMenue(e.Location);
						return;
					}
					if (button == MouseButtons.Left)
					{
						ShowOverlay = true;
						StateProvider.StoreActivatedOverlay(this);
						if ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayEndpoint) == ContextMenuTypes.CompleteRailwayEndpoint)
						{
							if (!string.IsNullOrEmpty(StateProvider.InputLine) && !StateProvider.InputLine.EndsWith("-") && !StateProvider.InputLine.EndsWith("."))
							{
								IStateProvider stateProvider4 = StateProvider;
								stateProvider4.InputLine += ".";
							}
							OverlayColor = EstwColor.CompleteRailway;
							StateProvider.OverlayColor = OverlayColor;
						}
						else if ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayEndpoint) == ContextMenuTypes.ArrangeRailwayEndpoint)
						{
							if (!string.IsNullOrEmpty(StateProvider.InputLine) && !StateProvider.InputLine.EndsWith("-") && !StateProvider.InputLine.EndsWith("."))
							{
								IStateProvider stateProvider5 = StateProvider;
								stateProvider5.InputLine += "-";
							}
							OverlayColor = EstwColor.ArrangeRailway;
							StateProvider.OverlayColor = OverlayColor;
						}
						else
						{
							OverlayColor = EstwColor.ArrangeRailway;
							StateProvider.OverlayColor = OverlayColor;
						}
						IStateProvider stateProvider6 = StateProvider;
						stateProvider6.InputLine += sperrsignalDataprovider.EstwStellbefehl + sperrsignalDataprovider.Stellbefehl;
					}
				}
			}
		}

		/// <summary>
		/// Clears and refills the reused m_menu from the current mode bits and InputLine. The first
		/// item is this signal's id; the other entries depend on the mode. The menu opens at pt
		/// relative to m_layerControl and sets StateProvider.ContextMenuVisible, which
		/// OnContextmenueClosed clears.
		/// </summary>
		private void ShowContextMenue(Point pt)
		{
			if (DataProvider is ISperrsignalDataprovider && StateProvider != null)
			{
				ISperrsignalDataprovider sperrsignalDataprovider = (ISperrsignalDataprovider)DataProvider;
				this.m_menu.Items.Clear();
				this.m_menu.Closed += new ToolStripDropDownClosedEventHandler(this.OnContextmenueClosed);
				// Clicking the id item adds it to the line with the same separator rule as a left
				// click, through OnContextmenueClick.
				ToolStripItem toolStripItem = this.m_menu.Items.Add(sperrsignalDataprovider.EstwStellbefehl + sperrsignalDataprovider.Stellbefehl, null, new EventHandler(this.OnContextmenueClick));
				toolStripItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
				toolStripItem.BackColor = Color.DarkGray;
				toolStripItem.ToolTipText = "Stellbefehl";
				// Base commands show when no route mode is half-entered: either the start-click
				// mode bit is set or its partner flag is clear, for both the train pair and the
				// shunt pair, or the menu type is exactly None. They are then only offered
				// while the input line is empty.
				bool showBaseCommands = !(((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayEndpoint) != 0 || (StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayStartpoint) != ContextMenuTypes.CompleteRailwayStartpoint) && ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayEndpoint) != 0 || (StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayStartpoint) != ContextMenuTypes.ArrangeRailwayStartpoint)) || StateProvider.GetCurrentContextMenuType() == ContextMenuTypes.None;
				if (showBaseCommands && string.IsNullOrEmpty(StateProvider.InputLine))
				{
					toolStripItem = this.m_menu.Items.Add("HaGT", null, new EventHandler(this.OnContextmenueClick));
					toolStripItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
					toolStripItem.BackColor = Color.LightGray;
					toolStripItem.ToolTipText = "Signal auf Halt stellen";
				}
				// R is offered while either CompleteRailway bit is set and switches the entry to
				// ArrangeRailway. Z, below, does the same for the ArrangeRailway bits.
				if ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayEndpoint) == ContextMenuTypes.CompleteRailwayEndpoint || (StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayStartpoint) == ContextMenuTypes.CompleteRailwayStartpoint)
				{
					toolStripItem = this.m_menu.Items.Add("R", null, new EventHandler(this.OnContextmenueClick));
					toolStripItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
					toolStripItem.BackColor = Color.LightGray;
					toolStripItem.ToolTipText = "Umschalten auf Rangierstraße";
				}
				if ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayEndpoint) == ContextMenuTypes.ArrangeRailwayEndpoint || (StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayStartpoint) == ContextMenuTypes.ArrangeRailwayStartpoint)
				{
					toolStripItem = this.m_menu.Items.Add("Z", null, new EventHandler(this.OnContextmenueClick));
					toolStripItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
					toolStripItem.BackColor = Color.LightGray;
					toolStripItem.ToolTipText = "Umschalten auf Zugstraße";
				}
				// FPÜ is only a parent item with no handler. Each of its three children replaces
				// the whole line with its code and this id.
				if (showBaseCommands && string.IsNullOrEmpty(StateProvider.InputLine))
				{
					ToolStripMenuItem toolStripMenuItem = (ToolStripMenuItem)this.m_menu.Items.Add("FPÜ");
					toolStripMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
					toolStripMenuItem.BackColor = Color.LightGray;
					toolStripMenuItem.ToolTipText = "Fahrstraßenprüfung- und Überwachung";
					toolStripItem = toolStripMenuItem.DropDownItems.Add("GHU", null, new EventHandler(this.OnContextmenueClick));
					toolStripItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
					toolStripItem.BackColor = Color.LightGray;
					toolStripItem.ToolTipText = "gestörte Gleisfreimeldung hilfsweise umgehen";
					toolStripItem = toolStripMenuItem.DropDownItems.Add("THU", null, new EventHandler(this.OnContextmenueClick));
					toolStripItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
					toolStripItem.BackColor = Color.LightGray;
					toolStripItem.ToolTipText = "gestörte technische Einrichtung im Fahrweg hilfsweise umgehen";
					toolStripItem = toolStripMenuItem.DropDownItems.Add("FHU", null, new EventHandler(this.OnContextmenueClick));
					toolStripItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
					toolStripItem.BackColor = Color.LightGray;
					toolStripItem.ToolTipText = "gestörte Flankenschutz Einrichtung hilfsweise umgehen";
				}
				// D-Weg needs SupportDWege, a non-empty line, both CompleteRailway bits, at least
				// one entry in DWege and a non-empty FahrstrasseStellbefehl. The header entry has
				// no click handler, and entries of one character or less are skipped.
				if (StateProvider.SupportDWege && !string.IsNullOrEmpty(StateProvider.InputLine) && (StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayEndpoint) == ContextMenuTypes.CompleteRailwayEndpoint && (StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayStartpoint) == ContextMenuTypes.CompleteRailwayStartpoint)
				{
					string[] dWege = StateProvider.DWege;
					string fahrstrasseStellbefehl = StateProvider.FahrstrasseStellbefehl;
					if (dWege != null && dWege.Length != 0 && !string.IsNullOrEmpty(fahrstrasseStellbefehl))
					{
						ToolStripMenuItem dWegMenu = (ToolStripMenuItem)this.m_menu.Items.Add("D-Weg");
						dWegMenu.DisplayStyle = ToolStripItemDisplayStyle.Text;
						dWegMenu.BackColor = Color.LightGray;
						dWegMenu.ToolTipText = "Durchrutschwege Auswahl";
						toolStripItem = dWegMenu.DropDownItems.Add("D-Wege\r\n" + fahrstrasseStellbefehl, null, null);
						toolStripItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
						toolStripItem.BackColor = Color.DarkGray;
						toolStripItem.ToolTipText = "Durchrutschwege Auswahl";
						foreach (string dWeg in dWege)
						{
							if (!string.IsNullOrEmpty(dWeg) && dWeg.Length > 1)
							{
								// Substring(0) returns the whole string, so the item text is the
								// entry itself, which OnDWegmenueClick later puts after the "#".
								toolStripItem = dWegMenu.DropDownItems.Add(dWeg.Substring(0), null, new EventHandler(this.OnDWegmenueClick));
								toolStripItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
								toolStripItem.BackColor = Color.LightGray;
							}
						}
					}
				}
				// U-Weg is offered for a complete pair of either kind. Regelfahrweg calls
				// RemoveUWegFromInputLine, and each longer entry goes to OnUWegmenueClick.
				if (StateProvider.SupportUWege && !string.IsNullOrEmpty(StateProvider.InputLine) && (((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayEndpoint) == ContextMenuTypes.CompleteRailwayEndpoint && (StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayStartpoint) == ContextMenuTypes.CompleteRailwayStartpoint) || ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayEndpoint) == ContextMenuTypes.ArrangeRailwayEndpoint && (StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayStartpoint) == ContextMenuTypes.ArrangeRailwayStartpoint)))
				{
					string[] uWege = StateProvider.UWege;
					string fahrstrasseStellbefehl = StateProvider.FahrstrasseStellbefehl;
					if (uWege != null && uWege.Length != 0 && !string.IsNullOrEmpty(fahrstrasseStellbefehl))
					{
						ToolStripMenuItem uWegMenu = (ToolStripMenuItem)this.m_menu.Items.Add("U-Weg");
						uWegMenu.DisplayStyle = ToolStripItemDisplayStyle.Text;
						uWegMenu.BackColor = Color.LightGray;
						uWegMenu.ToolTipText = "Umfahrstraßen Auswahl";
						toolStripItem = uWegMenu.DropDownItems.Add("U-Wege\r\n" + fahrstrasseStellbefehl, null, null);
						toolStripItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
						toolStripItem.BackColor = Color.DarkGray;
						toolStripItem.ToolTipText = "Umfahrstraßen Auswahl";
						toolStripItem = uWegMenu.DropDownItems.Add("Regelfahrweg", null, new EventHandler(this.OnUWegRegelmenueClick));
						toolStripItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
						toolStripItem.BackColor = Color.LightGray;
						foreach (string uWeg in uWege)
						{
							if (!string.IsNullOrEmpty(uWeg) && uWeg.Length > 1)
							{
								toolStripItem = uWegMenu.DropDownItems.Add(uWeg, null, new EventHandler(this.OnUWegmenueClick));
								toolStripItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
								toolStripItem.BackColor = Color.LightGray;
							}
						}
					}
				}
				// Andere is created by whichever of the following blocks runs first and shared by
				// the rest, so it appears at most once.
				ToolStripMenuItem andereMenu = null;
				// F, S and FS share U-Weg's condition without the SupportUWege check. They go to
				// OnFahrwegZusatzmenueClick, which puts a prefix on the line instead of replacing
				// it.
				if (!string.IsNullOrEmpty(StateProvider.InputLine) && (((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayEndpoint) == ContextMenuTypes.CompleteRailwayEndpoint && (StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayStartpoint) == ContextMenuTypes.CompleteRailwayStartpoint) || ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayEndpoint) == ContextMenuTypes.ArrangeRailwayEndpoint && (StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayStartpoint) == ContextMenuTypes.ArrangeRailwayStartpoint)))
				{
					if (andereMenu == null)
					{
						andereMenu = (ToolStripMenuItem)this.m_menu.Items.Add("Andere");
						andereMenu.DisplayStyle = ToolStripItemDisplayStyle.Text;
						andereMenu.BackColor = Color.LightGray;
						andereMenu.ToolTipText = "Andere Befehle";
					}
					toolStripItem = andereMenu.DropDownItems.Add("F", null, new EventHandler(this.OnFahrwegZusatzmenueClick));
					toolStripItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
					toolStripItem.BackColor = Color.LightGray;
					toolStripItem.ToolTipText = "Fahrt ohne Oberleitung";
				}
				if (!string.IsNullOrEmpty(StateProvider.InputLine) && (((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayEndpoint) == ContextMenuTypes.CompleteRailwayEndpoint && (StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayStartpoint) == ContextMenuTypes.CompleteRailwayStartpoint) || ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayEndpoint) == ContextMenuTypes.ArrangeRailwayEndpoint && (StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayStartpoint) == ContextMenuTypes.ArrangeRailwayStartpoint)))
				{
					if (andereMenu == null)
					{
						andereMenu = (ToolStripMenuItem)this.m_menu.Items.Add("Andere");
						andereMenu.DisplayStyle = ToolStripItemDisplayStyle.Text;
						andereMenu.BackColor = Color.LightGray;
						andereMenu.ToolTipText = "Andere Befehle";
					}
					toolStripItem = andereMenu.DropDownItems.Add("S", null, new EventHandler(this.OnFahrwegZusatzmenueClick));
					toolStripItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
					toolStripItem.BackColor = Color.LightGray;
					toolStripItem.ToolTipText = "Sperrumgehung für Befahrsperre";
				}
				if (!string.IsNullOrEmpty(StateProvider.InputLine) && (((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayEndpoint) == ContextMenuTypes.CompleteRailwayEndpoint && (StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayStartpoint) == ContextMenuTypes.CompleteRailwayStartpoint) || ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayEndpoint) == ContextMenuTypes.ArrangeRailwayEndpoint && (StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayStartpoint) == ContextMenuTypes.ArrangeRailwayStartpoint)))
				{
					if (andereMenu == null)
					{
						andereMenu = (ToolStripMenuItem)this.m_menu.Items.Add("Andere");
						andereMenu.DisplayStyle = ToolStripItemDisplayStyle.Text;
						andereMenu.BackColor = Color.LightGray;
						andereMenu.ToolTipText = "Andere Befehle";
					}
					toolStripItem = andereMenu.DropDownItems.Add("FS", null, new EventHandler(this.OnFahrwegZusatzmenueClick));
					toolStripItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
					toolStripItem.BackColor = Color.LightGray;
					toolStripItem.ToolTipText = "Fahrt ohne Oberleitung und Sperrumgehung für Befahrsperre";
				}
				// With an empty line the release and lock commands are added. DA and DHA also need
				// a CompleteRailway start without an end, or mode None, and
				// IsZugstrasseZielAllowed from the data provider.
				if (showBaseCommands && string.IsNullOrEmpty(StateProvider.InputLine))
				{
					if (andereMenu == null)
					{
						andereMenu = (ToolStripMenuItem)this.m_menu.Items.Add("Andere");
						andereMenu.DisplayStyle = ToolStripItemDisplayStyle.Text;
						andereMenu.BackColor = Color.LightGray;
						andereMenu.ToolTipText = "Andere Befehle";
					}
					toolStripItem = andereMenu.DropDownItems.Add("FA", null, new EventHandler(this.OnContextmenueClick));
					toolStripItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
					toolStripItem.BackColor = Color.LightGray;
					toolStripItem.ToolTipText = "Fahrstraße ohne Festlegung auflösen";
					toolStripItem = andereMenu.DropDownItems.Add("FHA", null, new EventHandler(this.OnContextmenueClick));
					toolStripItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
					toolStripItem.BackColor = Color.LightGray;
					toolStripItem.ToolTipText = "Fahrstraße hilfsauflösen";
					toolStripItem = andereMenu.DropDownItems.Add("FAE", null, new EventHandler(this.OnContextmenueClick));
					toolStripItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
					toolStripItem.BackColor = Color.LightGray;
					toolStripItem.ToolTipText = "Fahrstraße Einzelelement ohne Festlegung auflösen";
					toolStripItem = andereMenu.DropDownItems.Add("FHAE", null, new EventHandler(this.OnContextmenueClick));
					toolStripItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
					toolStripItem.BackColor = Color.LightGray;
					toolStripItem.ToolTipText = "Fahrstraße Einzelelement hilfsauflösen";
					toolStripItem = andereMenu.DropDownItems.Add("SS", null, new EventHandler(this.OnContextmenueClick));
					toolStripItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
					toolStripItem.BackColor = Color.LightGray;
					toolStripItem.ToolTipText = "Signal sperren (Fahrtstellung verhindern)";
					toolStripItem = andereMenu.DropDownItems.Add("SE", null, new EventHandler(this.OnContextmenueClick));
					toolStripItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
					toolStripItem.BackColor = Color.LightGray;
					toolStripItem.ToolTipText = "Signal entsperren (Fahrtstellung erlauben)";
					if ((((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayEndpoint) == 0 && (StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayStartpoint) == ContextMenuTypes.CompleteRailwayStartpoint) || StateProvider.GetCurrentContextMenuType() == ContextMenuTypes.None) && sperrsignalDataprovider.IsZugstrasseZielAllowed)
					{
						toolStripItem = andereMenu.DropDownItems.Add("DA", null, new EventHandler(this.OnContextmenueClick));
						toolStripItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
						toolStripItem.BackColor = Color.LightGray;
						toolStripItem.ToolTipText = "Durchrutschweg auflösen";
						toolStripItem = andereMenu.DropDownItems.Add("DHA", null, new EventHandler(this.OnContextmenueClick));
						toolStripItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
						toolStripItem.BackColor = Color.LightGray;
						toolStripItem.ToolTipText = "Durchrutschweg hilfsauflösen";
					}
				}
				this.m_menu.Show(this.m_layerControl, pt);
				StateProvider.ContextMenuVisible = true;
			}
		}

		/// <summary>
		/// Replaces any earlier prefix with the chosen one. Replace removes every occurrence, and
		/// the longer prefixes go first: removing "S," first would turn "FMS," into "FM". Example:
		/// "FS,A.B" becomes "A.B" after the removals and "S,A.B" once S is chosen.
		/// </summary>
		private void OnFahrwegZusatzmenueClick(object sender, EventArgs e)
		{
			if (sender is ToolStripDropDownItem)
			{
				ToolStripDropDownItem toolStripDropDownItem = (ToolStripDropDownItem)sender;
				string inputLine = StateProvider.InputLine.Replace("FMS,", "");
				inputLine = inputLine.Replace("FM,", "");
				inputLine = inputLine.Replace("MS,", "");
				inputLine = inputLine.Replace("FS,", "");
				inputLine = inputLine.Replace("M,", "");
				inputLine = inputLine.Replace("F,", "");
				inputLine = inputLine.Replace("S,", "");
				StateProvider.InputLine = toolStripDropDownItem.Text + "," + inputLine;
			}
		}

		private void OnUWegRegelmenueClick(object sender, EventArgs e)
		{
			StateProvider.RemoveUWegFromInputLine();
		}

		/// <summary>
		/// Rebuilds the line as the prefix, then the chosen U-Weg, then any "#" suffix, and drops
		/// the old middle part. Example: "F,A.B#D1" with the item U5 gives "F," + "U5" + "#D1",
		/// that is "F,U5#D1".
		/// </summary>
		private void OnUWegmenueClick(object sender, EventArgs e)
		{
			if (sender is ToolStripDropDownItem)
			{
				ToolStripDropDownItem toolStripDropDownItem = (ToolStripDropDownItem)sender;
				string str = "";
				int idx = StateProvider.InputLine.IndexOf("#");
				if (idx >= 0)
				{
					str = StateProvider.InputLine.Substring(idx);
				}
				string zusatz = this.GetZusatz(StateProvider.InputLine);
				StateProvider.InputLine = zusatz + toolStripDropDownItem.Text + str;
			}
		}

		/// <summary>
		/// Returns whichever of FMS, FM, MS, FS, F, M and S, each with its comma, starts the line.
		/// Because each ends in a comma, at most one can match. Null, empty or no match gives an
		/// empty string.
		/// </summary>
		private string GetZusatz(string line)
		{
			string result = "";
			if (!string.IsNullOrEmpty(line))
			{
				if (line.StartsWith("FMS,"))
				{
					result = "FMS,";
				}
				else if (line.StartsWith("FM,"))
				{
					result = "FM,";
				}
				else if (line.StartsWith("MS,"))
				{
					result = "MS,";
				}
				else if (line.StartsWith("FS,"))
				{
					result = "FS,";
				}
				else if (line.StartsWith("F,"))
				{
					result = "F,";
				}
				else if (line.StartsWith("M,"))
				{
					result = "M,";
				}
				else if (line.StartsWith("S,"))
				{
					result = "S,";
				}
			}
			return result;
		}

		/// <summary>
		/// Keeps everything before the first "#" and puts the chosen D-Weg after a new "#", so a
		/// second choice replaces the first. Example: "A.B" becomes "A.B#D1", and choosing D2 then
		/// gives "A.B#D2".
		/// </summary>
		private void OnDWegmenueClick(object sender, EventArgs e)
		{
			if (sender is ToolStripDropDownItem)
			{
				ToolStripDropDownItem toolStripDropDownItem = (ToolStripDropDownItem)sender;
				string str;
				if (StateProvider.InputLine.IndexOf("#") < 0)
				{
					str = StateProvider.InputLine;
				}
				else
				{
					str = StateProvider.InputLine.Substring(0, StateProvider.InputLine.IndexOf("#"));
				}
				StateProvider.InputLine = str + "#" + toolStripDropDownItem.Text;
			}
		}

		/// <summary>
		/// Dispatches on the clicked item's text. The direct cast holds because the menu is only
		/// built when DataProvider is an ISperrsignalDataprovider. The code items (HaGT, GHU, THU,
		/// FHU, FA, FHA, FAE, FHAE, SS, SE, DA, DHA) replace the whole line with their code, a
		/// comma and this id. Every click from a drop-down item ends by clearing ShowSelectState.
		/// </summary>
		private void OnContextmenueClick(object sender, EventArgs args)
		{
			ISperrsignalDataprovider sperrsignalDataprovider = (ISperrsignalDataprovider)DataProvider;
			if (!(sender is ToolStripDropDownItem))
			{
				return;
			}
			ToolStripDropDownItem toolStripDropDownItem = (ToolStripDropDownItem)sender;
			if (toolStripDropDownItem.Text == sperrsignalDataprovider.EstwStellbefehl + sperrsignalDataprovider.Stellbefehl)
			{
				if ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayEndpoint) == ContextMenuTypes.CompleteRailwayEndpoint)
				{
					if (!string.IsNullOrEmpty(StateProvider.InputLine) && !StateProvider.InputLine.EndsWith("-") && !StateProvider.InputLine.EndsWith("."))
					{
						IStateProvider stateProvider = StateProvider;
						stateProvider.InputLine += ".";
					}
				}
				else if ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayEndpoint) == ContextMenuTypes.ArrangeRailwayEndpoint && !string.IsNullOrEmpty(StateProvider.InputLine) && !StateProvider.InputLine.EndsWith("-") && !StateProvider.InputLine.EndsWith("."))
				{
					IStateProvider stateProvider2 = StateProvider;
					stateProvider2.InputLine += "-";
				}
				IStateProvider stateProvider3 = StateProvider;
				stateProvider3.InputLine += sperrsignalDataprovider.EstwStellbefehl + sperrsignalDataprovider.Stellbefehl;
			}
			else if (toolStripDropDownItem.Text == "HaGT")
			{
				StateProvider.InputLine = "HaGT," + sperrsignalDataprovider.EstwStellbefehl + sperrsignalDataprovider.Stellbefehl;
			}
			else if (toolStripDropDownItem.Text == "R")
			{
				// Switches to ArrangeRailway. The end bit is read before the CompleteRailway bits
				// are cleared, because it decides whether an ArrangeRailway end is set afterwards.
				// Dots become dashes, so "A.B" turns into "A-B".
				StateProvider.ChangeOverlayColorOfAllControls(EstwColor.ArrangeRailway);
				bool hadCompleteRailwayEndpoint = (StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayEndpoint) == ContextMenuTypes.CompleteRailwayEndpoint;
				StateProvider.DeactivateOnlyRoadControls();
				StateProvider.SetCurrentContextMenuType(StateProvider.GetCurrentContextMenuType() & ~ContextMenuTypes.CompleteRailwayEndpoint, StateProvider.Monitorbild.MonitorbildIndex);
				StateProvider.SetCurrentContextMenuType(StateProvider.GetCurrentContextMenuType() & ~ContextMenuTypes.CompleteRailwayStartpoint, StateProvider.Monitorbild.MonitorbildIndex);
				StateProvider.OverlayColor = EstwColor.ArrangeRailway;
				StateProvider.InputLine = StateProvider.InputLine.Replace(".", "-");
				StateProvider.SetCurrentContextMenuType(StateProvider.GetCurrentContextMenuType() | ContextMenuTypes.ArrangeRailwayStartpoint, StateProvider.Monitorbild.MonitorbildIndex);
				if (hadCompleteRailwayEndpoint)
				{
					StateProvider.SetCurrentContextMenuType(StateProvider.GetCurrentContextMenuType() | ContextMenuTypes.ArrangeRailwayEndpoint, StateProvider.Monitorbild.MonitorbildIndex);
				}
			}
			else if (toolStripDropDownItem.Text == "Z")
			{
				// Mirrors R, toward CompleteRailway. The ArrangeRailway end bit is kept before
				// clearing, and dashes become dots, so "A-B" turns into "A.B".
				StateProvider.ChangeOverlayColorOfAllControls(EstwColor.CompleteRailway);
				bool hadArrangeRailwayEndpoint = (StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayEndpoint) == ContextMenuTypes.ArrangeRailwayEndpoint;
				StateProvider.DeactivateOnlyRoadControls();
				StateProvider.SetCurrentContextMenuType(StateProvider.GetCurrentContextMenuType() & ~ContextMenuTypes.ArrangeRailwayEndpoint, StateProvider.Monitorbild.MonitorbildIndex);
				StateProvider.SetCurrentContextMenuType(StateProvider.GetCurrentContextMenuType() & ~ContextMenuTypes.ArrangeRailwayStartpoint, StateProvider.Monitorbild.MonitorbildIndex);
				StateProvider.OverlayColor = EstwColor.CompleteRailway;
				StateProvider.InputLine = StateProvider.InputLine.Replace("-", ".");
				StateProvider.SetCurrentContextMenuType(StateProvider.GetCurrentContextMenuType() | ContextMenuTypes.CompleteRailwayStartpoint, StateProvider.Monitorbild.MonitorbildIndex);
				if (hadArrangeRailwayEndpoint)
				{
					StateProvider.SetCurrentContextMenuType(StateProvider.GetCurrentContextMenuType() | ContextMenuTypes.CompleteRailwayEndpoint, StateProvider.Monitorbild.MonitorbildIndex);
				}
			}
			else if (toolStripDropDownItem.Text == "GHU")
			{
				StateProvider.InputLine = "GHU," + sperrsignalDataprovider.EstwStellbefehl + sperrsignalDataprovider.Stellbefehl;
			}
			else if (toolStripDropDownItem.Text == "THU")
			{
				StateProvider.InputLine = "THU," + sperrsignalDataprovider.EstwStellbefehl + sperrsignalDataprovider.Stellbefehl;
			}
			else if (toolStripDropDownItem.Text == "FHU")
			{
				StateProvider.InputLine = "FHU," + sperrsignalDataprovider.EstwStellbefehl + sperrsignalDataprovider.Stellbefehl;
			}
			else if (toolStripDropDownItem.Text == "FA")
			{
				StateProvider.InputLine = "FA," + sperrsignalDataprovider.EstwStellbefehl + sperrsignalDataprovider.Stellbefehl;
			}
			else if (toolStripDropDownItem.Text == "FHA")
			{
				StateProvider.InputLine = "FHA," + sperrsignalDataprovider.EstwStellbefehl + sperrsignalDataprovider.Stellbefehl;
			}
			else if (toolStripDropDownItem.Text == "FAE")
			{
				StateProvider.InputLine = "FAE," + sperrsignalDataprovider.EstwStellbefehl + sperrsignalDataprovider.Stellbefehl;
			}
			else if (toolStripDropDownItem.Text == "FHAE")
			{
				StateProvider.InputLine = "FHAE," + sperrsignalDataprovider.EstwStellbefehl + sperrsignalDataprovider.Stellbefehl;
			}
			else if (toolStripDropDownItem.Text == "SS")
			{
				StateProvider.InputLine = "SS," + sperrsignalDataprovider.EstwStellbefehl + sperrsignalDataprovider.Stellbefehl;
			}
			else if (toolStripDropDownItem.Text == "SE")
			{
				StateProvider.InputLine = "SE," + sperrsignalDataprovider.EstwStellbefehl + sperrsignalDataprovider.Stellbefehl;
			}
			else if (toolStripDropDownItem.Text == "DA")
			{
				StateProvider.InputLine = "DA," + sperrsignalDataprovider.EstwStellbefehl + sperrsignalDataprovider.Stellbefehl;
			}
			else if (toolStripDropDownItem.Text == "DHA")
			{
				StateProvider.InputLine = "DHA," + sperrsignalDataprovider.EstwStellbefehl + sperrsignalDataprovider.Stellbefehl;
			}
			ShowSelectState = false;
		}

		/// <summary>
		/// Runs whenever the menu closes, whether or not an item was picked, and resets the visible
		/// flag and the selection fill.
		/// </summary>
		private void OnContextmenueClosed(object sender, ToolStripDropDownClosedEventArgs args)
		{
			StateProvider.ContextMenuVisible = false;
			ShowSelectState = false;
		}

		/// <summary>
		/// base.Dispose runs first, and then both blink subscriptions are removed when disposing is
		/// true. m_bDisposed keeps a repeated call from doing this work again.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (!this.m_bDisposed)
			{
				base.Dispose(disposing);
				// EventBlink is static, so both blink handlers are removed here. Otherwise the static
				// event would keep this control reachable.
				if (disposing && this.m_TextBlinkEventHandler != null)
				{
					UiBase.EventBlink -= this.m_TextBlinkEventHandler;
					this.m_TextBlinkEventHandler = null;
				}
				if (disposing && this.m_SignalSignBlinkEventHandler != null)
				{
					UiBase.EventBlink -= this.m_SignalSignBlinkEventHandler;
					this.m_SignalSignBlinkEventHandler = null;
				}
			}
		}

		/// <summary>
		/// Hides Component.Dispose only for calls made through a Wartesignal reference. Calls
		/// through a base-typed reference reach Component.Dispose, which also calls Dispose(true).
		/// </summary>
		public new void Dispose()
		{
			if (!this.m_bDisposed)
			{
				Dispose(true);
				GC.SuppressFinalize(this);
			}
		}

		/// <summary>
		/// Only wires the MouseDown handler. The rest of the setup is done in the constructor.
		/// </summary>
		private void InitializeComponent()
		{
			base.SuspendLayout();
			this.MouseDown += new MouseEventHandler(this.Wartesignal_MouseDown);
			base.ResumeLayout(false);
		}

		// Fields
		private SignalSign m_Signalsign;
		/// <summary>
		/// Written by GetTextColor while the text is painted, and read by OnPaint_SignalSymbols to
		/// add or remove m_TextBlinkEventHandler.
		/// </summary>
		private bool m_bTextBlinking;
		/// <summary>
		/// The current blink phase. It starts true so nothing is transparent before the first blink
		/// event, and steady states force it back to true.
		/// </summary>
		private bool m_bBlinkState = true;
		/// <summary>
		/// Subscription that follows text blinking. It is added and removed apart from
		/// m_SignalSignBlinkEventHandler, although both point at Sperrsignal_EventBlink.
		/// </summary>
		private UiBase.BlinkEventHandler m_TextBlinkEventHandler;
		/// <summary>
		/// Subscription that follows WartesignalStoerung. Its setter adds it for the four ERROR and
		/// MISTAKE states and removes it for OFF.
		/// </summary>
		private UiBase.BlinkEventHandler m_SignalSignBlinkEventHandler;
		private SignalstoerungState m_WartesignalStoerung;
		private bool m_bSignalLock;
		private bool m_bShowHitAreas;
		/// <summary>
		/// Reused for every right click; ShowContextMenue clears and refills its items each time.
		/// </summary>
		private readonly ContextMenuStrip m_menu;
    }
}
