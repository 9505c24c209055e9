/*
 * Draws a text label on a layer control in the shared signal font, moved to the rotation fix
 * point, rotated and scaled. The label's box comes from measuring the text. GetRectangleTexts runs
 * that box's corners through the same transform to get layer-space bounds and caches them in
 * m_rectText until the Text setter clears the cache. Outside initialization, the Text and
 * TextColor setters forward their values to a data provider that implements ITextChangeProvider,
 * then invalidate the layer. Assigning DataProvider pulls text and color back from such a
 * provider. Overlay, selection and hit-area properties return fixed values or values taken from
 * the unrotated text box, and their setters ignore input.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using System.Drawing.Design;
using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace ESTW
{
	[Description("Textfeld")]
	[Category("Appearance")]
	[DesignerAttribute(typeof(UiBaseDesigner))]
	[DesignTimeVisible(true)]
	public sealed class Textfeld : UiBase
	{
		public Textfeld()
		{
			InitializeComponent();
		}
		private Size GetTextSize()
		{
			using (Graphics gDevice = CreateGraphics())
			{
				// The text is measured with this control's own Graphics and the shared signal
				// font, so the size is in unscaled, unrotated units.
				SizeF fTextsize = gDevice.MeasureString(this.Text, UiBase.SignalFont);
				// The cast truncates, so 1 is added to cover the fraction: a width of 37.6 becomes
				// 37 + 1 = 38.
				return new Size((int)fTextsize.Width + 1, (int)fTextsize.Height + 1);
			}
		}
		private Rectangle GetRectangleText()
		{
			Size size = GetTextSize();
			// The box starts at the local origin, and the transforms decide where it lands on the
			// layer.
			Rectangle rectText = new Rectangle(0, 0, size.Width, size.Height);
			return rectText;
		}

		public override Rectangle GetRectangleObjectSelectionBorderAndConnectionBlocks
		{
			get
			{
				// The selection border and connection blocks cover exactly the text bounds.
				return GetRectangleTexts;
			}
		}
		public override Rectangle GetRectangleTexts
		{
			get
			{
				// ist ein wesentlich komplexeres Evaluierfahren notwendig wegen der Möglichkeit etwas zu drehen bzw einem anderen UiElement anzuheften
				if (!m_rectText.IsEmpty)
				{
					// A non-empty cached rectangle is returned as is. An empty one means the
					// bounds must be computed again.
					return m_rectText;
				}
				Rectangle m_rectandcon = new Rectangle(0, 0, 0, 0);
				// If the layer control is disposed, the result stays an empty rectangle, so the
				// next call tries again.
				if (!Layercontrol.IsDisposed)
				{
					Rectangle rectX;

					// This builds the same translate, rotate and scale sequence as OnPaint_Texts,
					// without Location, which is added at the end instead.
					Graphics graphics = Layercontrol.CreateGraphics();
					graphics.ResetTransform();
					graphics.TranslateTransform(RotationFixPoint.X, RotationFixPoint.Y);
					graphics.RotateTransform((float)RotationAngle);
					graphics.ScaleTransform(ScaleFactor, ScaleFactor);
					System.Drawing.Drawing2D.Matrix toControlTransform = graphics.Transform;
					graphics.Dispose();

					var rectText = GetRectangleText();
					// The points are two diagonals of the box: top-left with bottom-right, and
					// bottom-left with top-right.
					Point[] points = new Point[4] { new Point(rectText.X, rectText.Y), new Point(rectText.X + rectText.Width, rectText.Y + rectText.Height) , new Point(rectText.X, rectText.Y + rectText.Height) , new Point(rectText.X + rectText.Width, rectText.Y) };
					toControlTransform.TransformPoints(points);

					// After rotation a diagonal can point any way, so each branch orders left/top
					// and right/bottom. At 180° with scale 1, (0,0) maps to the fix point (fx,fy)
					// and (w,h) maps to (fx-w,fy-h), which takes the last branch and gives
					// FromLTRB(fx-w, fy-h, fx, fy).
					if ((points[0].X <= points[1].X) && (points[0].Y <= points[1].Y))
					{
						m_rectandcon = Rectangle.FromLTRB(points[0].X, points[0].Y, points[1].X, points[1].Y);
					}
					else if ((points[0].X <= points[1].X) && (points[0].Y > points[1].Y))
					{
						m_rectandcon = Rectangle.FromLTRB(points[0].X, points[1].Y, points[1].X, points[0].Y);
					}
					else if ((points[0].X > points[1].X) && (points[0].Y <= points[1].Y))
					{
						m_rectandcon = Rectangle.FromLTRB(points[1].X, points[0].Y, points[0].X, points[1].Y);
					}
					else
					{
						m_rectandcon = Rectangle.FromLTRB(points[1].X, points[1].Y, points[0].X, points[0].Y);
					}
					// One diagonal's box alone can miss the other two corners when the angle isn't
					// a multiple of 90°. The union of both diagonal boxes is the bounding box of
					// all four corners.
					if ((points[2].X <= points[3].X) && (points[2].Y <= points[3].Y))
					{
						rectX = Rectangle.FromLTRB(points[2].X, points[2].Y, points[3].X, points[3].Y);
					}
					else if ((points[2].X <= points[3].X) && (points[2].Y > points[3].Y))
					{
						rectX = Rectangle.FromLTRB(points[2].X, points[3].Y, points[3].X, points[2].Y);
					}
					else if ((points[2].X > points[3].X) && (points[2].Y <= points[3].Y))
					{
						rectX = Rectangle.FromLTRB(points[3].X, points[2].Y, points[2].X, points[3].Y);
					}
					else
					{
						rectX = Rectangle.FromLTRB(points[3].X, points[3].Y, points[2].X, points[2].Y);
					}
					m_rectandcon = Rectangle.Union(m_rectandcon, rectX);
					var startpoint = Location;

					// The offset by Location matches the painting translation of RotationFixPoint
					// + Location.
					m_rectandcon.X += startpoint.X;
					m_rectandcon.Y += startpoint.Y;
				}

				// The result is cached, including an empty result.
				m_rectText = m_rectandcon;

				return m_rectText;
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		DefaultValue("XXX"),
		Category("ESTWDesigner"),
		Description("Text ändern (default = XXX)"),
		DisplayName("Text"),
		ESTWBrowsable(true),
		Browsable(true)]
		public override string Text
		{
			set
			{
				base.Text = value;
				// During initialization the provider is not updated and no repaint is requested.
				if (!m_bInitializing)
				{
					if (this.DataProvider is ITextChangeProvider)
					{
						ITextChangeProvider dp = (ITextChangeProvider)(this.DataProvider);
						dp.Text = value;
					}
					// The text size changes, so the cached bounds are cleared for
					// GetRectangleTexts to recompute.
					m_rectText = new Rectangle();
					m_layerControl.Invalidate();
				}
			}
			get
			{
				return base.Text;
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public override IDataProvider DataProvider
		{
			get
			{
				return base.DataProvider;
			}
			set
			{
				base.DataProvider = value;
				if (this.DataProvider is ITextChangeProvider)
				{
					ITextChangeProvider dp = (ITextChangeProvider)(this.DataProvider);
					// base.Text is set directly, so the text read from the provider is not pushed
					// back to it through the overridden setter.
					base.Text = dp.Text;
					// This goes through the overridden TextColor setter, which outside
					// initialization writes the color to the provider and invalidates the layer.
					this.TextColor = dp.TextColor;
				}
			}
		}
		#region Zeichenroutinen

		public override void OnPaint_Texts(object sender, PaintEventArgs eventArgs)
		{
			// der Stil
			Graphics g = eventArgs.Graphics;

			g.ResetTransform();
			// Location goes into the translation here, while GetRectangleTexts adds it after
			// transforming.
			g.TranslateTransform(RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y);
			g.RotateTransform((float)RotationAngle);
			g.ScaleTransform(ScaleFactor, ScaleFactor);

			// This local shadows the cached field. It is the unrotated box at the origin, which
			// the transform above places on the layer.
			Rectangle m_rectText = GetRectangleText();

			EstwColor textcolor = TextColor;
			EstwColor backcolor = BackColor;


			using (SolidBrush backgroundbrush = new SolidBrush(backcolor))
			{
				// The background fills the same box the text is drawn into.
				g.FillRectangle(backgroundbrush, m_rectText);
			}

			// der Text
			using (SolidBrush textbrush = new SolidBrush(textcolor))
			{
				using (Font font = UiBase.SignalFont)
				{
					g.DrawString(Text, font, textbrush, m_rectText, StringFormat.GenericDefault);
				}
			}

		}

		#endregion
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Category("ESTWDesigner"),
		Description("Text Farbe ändern"),
		ESTWBrowsable(true),
		DisplayName("Text Farbe"),
		Browsable(true),
		TypeConverter(typeof(EstwColorConverter)),
		Editor(typeof(EstwColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public override EstwColor TextColor
		{
			get
			{
				return base.TextColor;
			}
			set
			{
				// The cached bounds are kept because a color change doesn't alter the text size.
				base.TextColor = value;
				if (!m_bInitializing)
				{
					if (this.DataProvider is ITextChangeProvider)
					{
						ITextChangeProvider dp = (ITextChangeProvider)(this.DataProvider);
						dp.TextColor = value;
					}
					m_layerControl.Invalidate();
				}
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ESTWBrowsable(false)]
		[Browsable(false)]
		public override Point SelectStateOffsetPoint
		{
			get
			{
				// The box is always built at (0,0), so this offset is always (0,0). Assigned
				// values are ignored.
				return GetRectangleText().Location;
			}
			set
			{
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ESTWBrowsable(false)]
		[Browsable(false)]
		public override Point OverlayOffsetPoint
		{
			get
			{
				return GetRectangleText().Location;
			}
			set
			{
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ESTWBrowsable(false)]
		[Browsable(false)]
		public override Size OverlaySize
		{
			get
			{
				// This is the measured text size, unscaled and unrotated.
				return GetRectangleText().Size;
			}
			set
			{
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ESTWBrowsable(false)]
		[Browsable(false)]
		public override Size SelectStateSize
		{
			get
			{
				return GetRectangleText().Size;
			}
			set
			{
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ESTWBrowsable(false)]
		[Browsable(false)]
		public override Point SymbolHitOffsetPoint
		{
			get
			{
				// The label has no symbol hit area.
				return new Point(0, 0);
			}
			set
			{
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ESTWBrowsable(false)]
		[Browsable(false)]
		public override Size SymbolHitSize
		{
			get
			{
				return new Size(0, 0);
			}
			set
			{
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(false)]
		[ESTWBrowsable(false)]
		[Browsable(false)]
		public override bool ShowOverlay
		{
			get
			{
				// The overlay is always off, and assigning to it has no effect.
				return false;
			}
			set
			{
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ESTWBrowsable(false)]
		[Browsable(false)]
		public override EstwColor OverlayColor
		{
			get
			{
				return EstwColor.CompleteRailway;
			}
			set
			{
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ESTWBrowsable(false)]
		[Browsable(false)]
		public bool ShowHitAreas
		{
			set
			{
			}
			get
			{
				return false;
			}
		}

		#region Destruktor

		protected override void Dispose(bool disposing)
		{
			if (!this.m_bDisposed)
			{
				// The base class is disposed first. This class holds no managed or unmanaged
				// resources of its own.
				base.Dispose(disposing); // Call base class implementation.

				if (disposing)
				{
					// dispose managed objects
					// none
				}
				// free unmanaged resources
				// none
			}
		}
		public void Dispose()
		{
			if (!this.m_bDisposed)
			{
				// Full disposal runs first, then finalization is suppressed.
				this.Dispose(true);
				GC.SuppressFinalize(this);
			}
		}
		#endregion

		#region Komponenten-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf mit dem Code-Editor nicht geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
