/*
 * Displays a station name label for the interlocking display, designed to be placed in the
 * designer. The text is measured in the huge signal font and drawn in white inside a two-pixel
 * frame. A yellow '<number>LK' marker can be added in a strip reserved to the right. Sizes,
 * overlay, selection and hit rectangles all derive from one measured rectangle, so the Text setter
 * recomputes them and resizes the control; assigning DataProvider re-runs that setter. Painting,
 * the cached layer bounds in GetRectangleTexts and the mouse hit test all apply the same
 * translate, rotate and scale sequence. A click inside a hit area either appends the station
 * command to the StateProvider input line or opens a context menu whose items write a prefixed
 * command line; closing the menu clears the selection hatch.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;
using ESTW.ClientServerInterfaces.ESTWStellwerk;
using ESTW.ClientServerInterfaces;

namespace ESTW
{
    /// <summary>
    /// Sealed control whose attributes register it with the Windows Forms designer through
    /// UiBaseDesigner. Most inherited geometry properties are overridden below so that they follow
    /// the measured text instead of stored values.
    /// </summary>
    [DesignTimeVisible(true)]
    [Description("Bahnhof Text")]
    [Category("Appearance")]
	[Designer(typeof(UiBaseDesigner))]

	public sealed class BahnhofText : UiBase
	{
		/// <summary>
		/// Backing field of ShowHitAreas; when true, painting hatches the text hit rectangle pink.
		/// </summary>
		private bool m_bShowHitAreas;
		/// <summary>
		/// Backing field of Laufkettensperrung; when true, painting adds the LK marker after the
		/// frame.
		/// </summary>
		private bool m_bLaufkettensperrung;
		/// <summary>
		/// Created once here and cleared and refilled by ShowContextMenue at every opening, so no
		/// items carry over from one opening to the next.
		/// </summary>
		private readonly ContextMenuStrip m_menu;
		/// <summary>
		/// One-element buffer that OnPaint_Texts reuses for TransformPoints, so painting does not
		/// allocate a new array each time.
		/// </summary>
		private readonly System.Drawing.Point[] m_pts = new System.Drawing.Point[1];

		/// <summary>
		/// Hooks MouseDown through InitializeComponent, then seeds the overlay and selection fields
		/// with the full measured rectangle. GetRectangleText measures Text through CreateGraphics,
		/// so it works with whatever text the base class holds at this point. The Text setter later
		/// overwrites these fields, storing an inset overlay.
		/// </summary>
		public BahnhofText()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			m_overlayOffsetPoint = GetRectangleText().Location;
			m_overlaySize = GetRectangleText().Size;

			m_selectStateOffsetPoint = GetRectangleText().Location;
			m_selectStateSize = GetRectangleText().Size;

			m_overlayColor = EstwColor.CompleteRailway;

			// The symbol hit area is kept empty; the SymbolHitOffsetPoint and SymbolHitSize
			// overrides below also report zero.
			m_symbolHitOffsetPoint = new Point(0, 0);
			m_symbolHitSize = new Size(0, 0);

			// Left empty here; OnPaint_Texts replaces an empty text hit offset or size with the
			// frame rectangle when it paints.
			m_textHitOffsetPoint = new Point(0, 0);
			m_textHitSize = new Size(0, 0);

			m_menu = new ContextMenuStrip();
		}

        /// <summary>
        /// Sets the size of the control from the size of its text.
        /// </summary>
        public void SetSize()
        {
            // Both the unscaled and the base size take the measured text size without the 80-pixel
            // strip that GetRectangleText adds, e.g. 83 x 25.
            var size = GetTextSize();
            UnscaledSize = size;
            BaseSize = size;
        }

        /// <summary>
        /// Gets the size of the text.
        /// </summary>
        /// <returns></returns>
        private Size GetTextSize()
        {
            using (var g = CreateGraphics())
            {
                // MeasureString returns a float size and the int casts truncate before the padding
                // is added, so 63.7 x 24.4 becomes 83 x 25. The 20 extra pixels of width cover
                // PaintText's 10-pixel left inset plus 10 on the right.
                var sc = g.MeasureString(Text, SignalFontHuge);
                return new Size((int)sc.Width + 20, (int)sc.Height + 1);
            }
        }

        /// <summary>
        /// Gets the rectangle text.
        /// </summary>
        /// <returns></returns>
        private Rectangle GetRectangleText()
        {
            var sizeText = GetTextSize();
            // The origin is always (0,0) in the control's unrotated space. The extra 80 pixels of
            // width hold the LK marker, which OnPaint_Texts draws in a 60-pixel box starting 20
            // pixels past the frame, filling the strip exactly. Example: text size 83 x 25 gives
            // 163 x 25.
            Rectangle rc = new Rectangle(0, 0, sizeText.Width + 80, sizeText.Height);
            return rc;
        }


		#region Media

		/// <summary>
		/// Gets the rectangle object selection border and connection blocks.
		/// </summary>
		/// <value>The rectangle object selection border and connection blocks.</value>
        public override Rectangle GetRectangleObjectSelectionBorderAndConnectionBlocks
		{
			// The selection border and the selection grid both use the cached, transformed text
			// bounds from GetRectangleTexts.
			get {return GetRectangleTexts;}
		}

		/// <summary>
		/// Gets the rectangle selection grids.
		/// </summary>
		/// <value>The rectangle selection grids.</value>
        public override Rectangle GetRectangleSelectionGrids
		{
			get {return GetRectangleTexts;}
		}


		#region GetRectangleTexts

		/// <summary>
		/// Gets the rectangle texts.
		/// </summary>
		/// <value>The rectangle texts.</value>
        public override Rectangle GetRectangleTexts
		{
			// Returns the bounding box of the text rectangle after rotation and scaling, in the
			// layer control's coordinates. A non-empty result is cached in m_rectText and returned
			// unchanged on later calls. An empty result, for example while Layercontrol is
			// disposed, counts as not cached, so the next call computes it again.
			get
			{
				if (!m_rectText.IsEmpty)
				{
					return m_rectText;
				}
				else
				{
					Rectangle rect = new Rectangle(0, 0, 0, 0);

					// Without a live layer control no Graphics can be created, so the rectangle
					// stays 0,0,0,0.
					if (!Layercontrol.IsDisposed)
					{
						Rectangle rect2;

						Graphics g = Layercontrol.CreateGraphics();

						// Same translate, rotate and scale sequence as OnPaint_Texts, except that
						// Location is left out here and added after the transform. The box is
						// therefore computed relative to the control first.
						g.ResetTransform();
						g.TranslateTransform(RotationFixPoint.X,
							RotationFixPoint.Y);
						g.RotateTransform(RotationAngle);
						g.ScaleTransform(ScaleFactor,
							ScaleFactor);

						Matrix m = g.Transform;
						g.Dispose();

						var rcText = GetRectangleText();
						// The four corners are stored as two diagonals, top-left/bottom-right and
						// bottom-left/top-right. After a rotation either diagonal can point in any
						// direction, and the union of both normalised diagonals bounds all four
						// corners.
						var pts = new System.Drawing.Point[]
									  {
										  new System.Drawing.Point(rcText.X, rcText.Y),
										  new System.Drawing.Point(rcText.X + rcText.Width,
													rcText.Y + rcText.Height),
										  new System.Drawing.Point(rcText.X,
													rcText.Y + rcText.Height),
										  new System.Drawing.Point(rcText.X + rcText.Width,
													rcText.Y)
									  };

						m.TransformPoints(pts);

						// Each branch orders the two points so that FromLTRB gets left <= right
						// and top <= bottom. Example: under a 180 degree rotation pts[0] lies
						// right of and below pts[1], so the last branch swaps both coordinates.
						if (pts[0].X <= pts[1].X && pts[0].Y <= pts[1].Y)
						{
							rect = Rectangle.FromLTRB(pts[0].X, pts[0].Y,
								pts[1].X, pts[1].Y);
						}
						else if (pts[0].X <= pts[1].X && pts[0].Y > pts[1].Y)
						{
							rect = Rectangle.FromLTRB(pts[0].X, pts[1].Y,
								pts[1].X, pts[0].Y);
						}
						else if (pts[0].X > pts[1].X && pts[0].Y <= pts[1].Y)
						{
							rect = Rectangle.FromLTRB(pts[1].X, pts[0].Y,
								pts[0].X, pts[1].Y);
						}
						else
						{
							rect = Rectangle.FromLTRB(pts[1].X, pts[1].Y,
								pts[0].X, pts[0].Y);
						}

						// Same normalisation for the second diagonal. At angles that are not
						// multiples of 90 degrees, the first diagonal alone can miss the outermost
						// corners.
						if (pts[2].X <= pts[3].X && pts[2].Y <= pts[3].Y)
						{
							rect2 = Rectangle.FromLTRB(pts[2].X, pts[2].Y,
								pts[3].X, pts[3].Y);
						}
						else if (pts[2].X <= pts[3].X && pts[2].Y > pts[3].Y)
						{
							rect2 = Rectangle.FromLTRB(pts[2].X, pts[3].Y,
								pts[3].X, pts[2].Y);
						}
						else if (pts[2].X > pts[3].X && pts[2].Y <= pts[3].Y)
						{
							rect2 = Rectangle.FromLTRB(pts[3].X, pts[2].Y,
								pts[2].X, pts[3].Y);
						}
						else
						{
							rect2 = Rectangle.FromLTRB(pts[3].X, pts[3].Y,
								pts[2].X, pts[2].Y);
						}

						// The union, shifted by Location, moves the box from control space into
						// layer space; m_rectText keeps this result.
						rect = Rectangle.Union(rect, rect2);
						rect.X += Location.X;
						rect.Y += Location.Y;
					}

					m_rectText = rect;

					return m_rectText;
				}
			}
		}

		#endregion

		#region OnPaint_Texts

		/// <summary>
		/// Called when the paint_texts.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="eventArgs">The <see cref="System.Windows.Forms.PaintEventArgs" /> instance containing the event data.</param>
        public override void OnPaint_Texts(object sender, PaintEventArgs eventArgs)
		{
			// The translation includes Location here, whereas GetRectangleTexts adds Location
			// afterwards, so drawing lands at the control's position on the surface being painted.
			// Each step draws over the previous one: fill, text, frame, optional hit area,
			// optional LK marker.
			Graphics g = eventArgs.Graphics;

			g.ResetTransform();
			g.TranslateTransform(RotationFixPoint.X + Location.X,
				RotationFixPoint.Y + Location.Y);
			g.RotateTransform(RotationAngle);
			g.ScaleTransform(ScaleFactor, ScaleFactor);

			Rectangle rcText = GetRectangleText();
			// Dropping the 80-pixel strip leaves the frame area, e.g. 163 x 25 becomes 83 x 25.
			// The strip is only used by the selection fill and the LK marker.
			rcText.Width -= 80;

			// transform matrix
			Matrix m = g.Transform;

			// The bottom-right frame corner is transformed into layer coordinates in the reused
			// buffer.
			m_pts[0] = new System.Drawing.Point(rcText.X + rcText.Width, rcText.Y + rcText.Height);
			m.TransformPoints(m_pts);

			// An empty hit offset or size is replaced by the frame rectangle, so a new control
			// becomes clickable after its first paint. Non-empty values are kept.
			if (TextHitOffsetPoint == Point.Empty)
				m_textHitOffsetPoint = new Point(rcText.X, rcText.Y);

			if (TextHitSize == Size.Empty)
				m_textHitSize = new Size(rcText.Width, rcText.Height);

			// A selected control fills the whole rectangle, strip included. When SelectStateBrush
			// is Hatch the fill is a 50 percent hatch between SelectStateColor and BackColor;
			// otherwise it is solid SelectStateColor. An unselected control only clears the frame
			// area with BackColor.
			if (ShowSelectState)
			{
				using (GraphicsPath gp = new GraphicsPath())
				{
					gp.AddRectangle(GetRectangleText());

					if (SelectStateBrush == SelectStateBrushType.Hatch
						&& ShowSelectState)
					{
						using (HatchBrush hb = new HatchBrush(
						HatchStyle.Percent50, SelectStateColor, BackColor))
						{
							g.FillPath(hb, gp);
						}
					}
					else
					{
						if (ShowSelectState)
						{
							using (SolidBrush sb = new SolidBrush(SelectStateColor))
							{
								g.FillPath(sb, gp);
							}
						}
						else
						{
							using (SolidBrush sb = new SolidBrush(EstwColor.GrayColor))
							{
								g.FillPath(sb, gp);
							}
						}
					}
				}
			}
			else
			{
				EstwColor col = BackColor;
				using (SolidBrush sb = new SolidBrush(col))
				{
					g.FillRectangle(sb, rcText);
				}
			}

			// The text is drawn after the fill so that the fill does not cover it.
			PaintText(g, rcText);

			{
				var uiCol = GetTextColorBhf();
				// The frame is inset 1 pixel horizontally and 4 vertically and drawn with a
				// 2-pixel pen. For an 83 x 25 frame area it spans (1,4) to (82,21), size 81 x 17.
				var r = new Rectangle(rcText.X + 1,
					rcText.Y + 4, rcText.Width - 2,
					rcText.Height - 8);

				using (Pen p = new Pen((Color) uiCol))
				{
					p.Width = 2;
					g.DrawRectangle(p, r);
				}
			}

			if (ShowHitAreas)
			{
				using (HatchBrush br = new HatchBrush(
					HatchStyle.Percent50, Color.Pink))
				{
					// The hit rectangle is given in unrotated control space and drawn through the
					// current transform, like the text.
					Rectangle rcHit = new Rectangle(TextHitOffsetPoint, TextHitSize);
					g.FillRectangle(br, rcHit);
				}
			}

			if (Laufkettensperrung)
			{
				// Requires DataProvider to be an IBfDataprovider; the marker text is the station
				// number followed by LK.
				var dp = (IBfDataprovider)DataProvider;

				using (SolidBrush br = new SolidBrush(EstwColor.YellowColor))
				{
					using (Font f = SignalFont)
					{
						// The 60 x 20 box starts 20 pixels right of the frame area and 7 pixels
						// down, inside the strip that GetRectangleText reserves.
						Rectangle rc = new Rectangle(rcText.X + rcText.Width + 20, rcText.Y + 7, 60,
							20);

						string s = $"{dp.BhfNr}LK";
						g.DrawString(s,
							f,
							br,
							rc,
							StringFormat.GenericDefault);
					}
				}
			}
		}

		/// <summary>
		/// Paints the text.
		/// </summary>
		/// <param name="g">The g.</param>
		/// <param name="rcText">The rc text.</param>
		private void PaintText(Graphics g,
			Rectangle rcText)
		{
			// Draws Text in the huge signal font into the frame area. The brush colour is the
			// fixed white from GetTextColorBhf, so the TextColor property has no effect here.
			var uiCol = GetTextColorBhf();

			using (SolidBrush br = new SolidBrush(uiCol))
			{
				using (Font f = SignalFontHuge)
				{
					var rc = rcText;
					// Shifting 10 pixels right places the text in the middle of the 20 pixels of
					// width padding added by GetTextSize.
					rc.X += 10;

					g.DrawString(Text,
						f,
						br,
						rc,
						StringFormat.GenericDefault);
				}
			}
		}

		/// <summary>
		/// Gets the color of the text.
		/// </summary>
		/// <returns></returns>
		private EstwColor GetTextColorBhf()
		{
			EstwColor col;

			col = EstwColor.WhiteColor;
			return col;
		}

		#endregion


		#endregion


		#region Properties

		#region PUBLIC

		/// <summary>
		/// Gets or sets the data provider.
		/// </summary>
		/// <value>The data provider.</value>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override IDataProvider DataProvider
        {
            get => base.DataProvider;
            set
            {
                base.DataProvider = value;

                // Assigning Text to itself runs the Text setter again, which recomputes overlay,
                // selection and size once the provider is in place.
                Text = Text;
            }
        }

		#region Designer

		#region selectstate

		/// <summary>
		/// Gets or sets the select state offset point.
		/// </summary>
		/// <value>The select state offset point.</value>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ESTWBrowsable(false)]
		public override Point SelectStateOffsetPoint
		{
			get
			{
                // The getter always derives the value from the measured text, and the setter
                // discards any input. Assignments from the designer or from code therefore have no
                // effect.
                return GetRectangleText().Location;
			}
			set
			{
			}
		}

		/// <summary>
		/// Resets the select state offset point.
		/// </summary>
		public override void ResetSelectStateOffsetPoint()
		{
			// Assigns through the ignoring setter, so resetting changes nothing.
			SelectStateOffsetPoint = GetRectangleText().Location;
		}

		/// <summary>
		/// Shoulds the serialize select state offset point.
		/// </summary>
		/// <returns>
		/// 	<c>true</c> if [should serialize select state offset point]; otherwise, <c>false</c>.
		/// </returns>
		public override bool ShouldSerializeSelectStateOffsetPoint()
		{
			// Compares the getter with the same computation, so it returns false while the
			// measurement is stable, and the designer writes no value.
			return !SelectStateOffsetPoint
				.Equals(GetRectangleText().Location);
		}

		#endregion


		#region overlay

		/// <summary>
		/// Gets or sets the overlay offset point.
		/// </summary>
		/// <value>The overlay offset point.</value>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ESTWBrowsable(false)]
		public override Point OverlayOffsetPoint
		{
			get
			{
			    // Reports the unpadded rectangle origin. The Text setter stores a 2-pixel inset in
			    // m_overlayOffsetPoint, which MouseDown uses, so this property and that field
			    // differ.
			    return GetRectangleText().Location;
			}
			set
			{
			}
		}

		/// <summary>
		/// Resets the overlay offset point.
		/// </summary>
		public override void ResetOverlayOffsetPoint()
		{
			OverlayOffsetPoint = GetRectangleText().Location;
		}

		/// <summary>
		/// Shoulds the serialize overlay offset point.
		/// </summary>
		/// <returns>
		/// 	<c>true</c> if [should serialize overlay offset point]; otherwise, <c>false</c>.
		/// </returns>
		public override bool ShouldSerializeOverlayOffsetPoint()
		{
			return !OverlayOffsetPoint.
				Equals(GetRectangleText().Location);
		}

		/// <summary>
		/// Gets or sets the size of the overlay.
		/// </summary>
		/// <value>The size of the overlay.</value>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ESTWBrowsable(false)]
		public override Size OverlaySize
		{
			get
			{
			    // Reports the full rectangle size, while m_overlaySize, which MouseDown uses, is 4
			    // pixels smaller in each dimension.
			    return GetRectangleText().Size;
			}
			set
			{
			}
		}

		/// <summary>
		/// Resets the size of the overlay.
		/// </summary>
		public override void ResetOverlaySize()
		{
			OverlaySize = GetRectangleText().Size;
		}

		/// <summary>
		/// Shoulds the serialize overlay size.
		/// </summary>
		/// <returns>
		/// 	<c>true</c> if [should serialize overlay size]; otherwise, <c>false</c>.
		/// </returns>
		public override bool ShouldSerializeOverlaySize()
		{
			return !OverlaySize
				.Equals(GetRectangleText().Size);
		}
		#endregion


		#region selectstatesize

		/// <summary>
		/// Gets or sets the size of the select state
		/// .
		/// </summary>
		/// <value>The size of the select state.</value>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ESTWBrowsable(false)]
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

		/// <summary>
		/// Resets the size of the select state.
		/// </summary>
		public override void ResetSelectStateSize()
		{
			SelectStateSize = GetRectangleText().Size;
		}

		/// <summary>
		/// Shoulds the serialize select state size.
		/// </summary>
		/// <returns>
		/// 	<c>true</c> if [should serialize select state size]; otherwise, <c>false</c>.
		/// </returns>
		public override bool ShouldSerializeSelectStateSize()
		{
			return !SelectStateSize
				.Equals(GetRectangleText().Size);
		}

		#endregion


		#region SymbolHit

		/// <summary>
		/// Gets or sets the symbol hit offset point.
		/// </summary>
		/// <value>The symbol hit offset point.</value>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ESTWBrowsable(false)]
		public override Point SymbolHitOffsetPoint
		{
			// Always zero, so there is no symbol hit area; the setter ignores input.
			get {return new Point(0, 0);}
			set {}
		}

		/// <summary>
		/// Gets or sets the size of the symbol hit.
		/// </summary>
		/// <value>The size of the symbol hit.</value>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ESTWBrowsable(false)]
		public override Size SymbolHitSize
		{
			get {return new Size(0, 0);}
			set {}
		}

		#endregion


		#region Text

		/// <summary>
		/// Gets or sets the text associated with this control.
		/// </summary>
		/// <value></value>
		/// <returns>The text associated with this control.
		/// </returns>
		/// <PermissionSet>
		/// 	<IPermission class="System.Security.Permissions.FileIOPermission, mscorlib, Version=1.0.3300.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1"
		///                 PathDiscovery="*AllFiles*" />
		///     <IPermission class="System.Security.Permissions.UIPermission, mscorlib, Version=1.0.3300.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1"
		///                 Window="AllWindows" />
		/// </PermissionSet>
		[Browsable(true)]
		[DefaultValue("XXX")]
		[Category("ESTWDesigner")]
		[DisplayName("Bahnhof Name")]
		[Description("Name des Bahnhofs (default = XXX)")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ESTWBrowsable(true)]
        public override string Text
		{
			get
			{
                return base.Text;
			}
			set
			{
                // Order matters. The arrange-railway hit area is cleared first. base.Text must be
                // set before any GetRectangleText call, because that call measures Text. SetSize
                // comes last.
                m_arrangeRailwayHitSize = new Size(0, 0);
                m_arrangeRailwayHitOffsetPoint = new Point(0, 0);

                base.Text = value;

                // The stored overlay is inset 2 pixels on each side: a 163 x 25 rectangle gives
                // offset (2,2) and size 159 x 21. MouseDown tests this as the overlay hit area.
                m_overlayOffsetPoint = new Point(GetRectangleText().Location.X + 2,
                    GetRectangleText().Location.Y + 2);
                m_overlaySize = new Size(GetRectangleText().Size.Width - 4,
                    GetRectangleText().Size.Height - 4);
                
                m_selectStateOffsetPoint = GetRectangleText().Location;
                m_selectStateSize = GetRectangleText().Size;

                
                // Rotation pivots at the control's origin.
                m_rotationFixPoint = new Point(0, 0);
                SetSize();
			}
		}
		#endregion


		#region overlay

		/// <summary>
		/// Gets or sets a value indicating whether [show overlay].
		/// </summary>
		/// <value><c>true</c> if [show overlay]; otherwise, <c>false</c>.</value>
		[Browsable(false)]
		[DefaultValue(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ESTWBrowsable(false)]
		public override bool ShowOverlay
		{
			get
			{
				// The overlay is never shown and its colour is fixed; both setters ignore input.
				return false;
			}
			set {}
		}

		/// <summary>
		/// Gets or sets the color of the overlay.
		/// </summary>
		/// <value>The color of the overlay.</value>
		[ESTWBrowsable(false)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override EstwColor OverlayColor
		{
			get
			{
				return EstwColor.CompleteRailway;
			}
			set {}
		}

		#endregion


		#region textcolor

		/// <summary>
		/// Farbe des Textes der Schaltfläche
		/// </summary>
		[ESTWBrowsable(false)]
		public new EstwColor TextColor
		{
			// Hides the base property with new and carries its own ESTWBrowsable attribute; reads
			// and writes pass straight through to base.TextColor. Painting in this class uses
			// white, not this value.
			get
			{
				return base.TextColor;
			}
			set
			{
				base.TextColor = value;
			}
		}

		#endregion


		#endregion

		#region SHOWHITAREAS

		/// <summary>
		/// Gets or sets a value indicating whether [show hit areas].
		/// </summary>
		/// <value><c>true</c> if [show hit areas]; otherwise, <c>false</c>.</value>
		[Browsable(true)]
		[DefaultValue(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Category("ESTWDesigner")]
		[DisplayName("Maustreffer Flächen ein/aus")]
		[Description("Maustreffer Flächen anzeigen (default = false)")]
		[ESTWBrowsable(true)]
		public bool ShowHitAreas
		{
			get
			{
				return m_bShowHitAreas;
			}
			set
			{
				// Invalidates only on an actual change, so assigning the same value again causes
				// no repaint.
				if (m_bShowHitAreas != value)
				{
					m_bShowHitAreas = value;
					Invalidate();
				}
			}
		}


		#endregion


		#region Laufkettensperrung

		[Browsable(true)]
		[DefaultValue(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Category("ESTWDesigner")]
		[DisplayName("Laufkettensperrung")]
		[Description("Laufkette gesperrt (default = false)")]
		[ESTWBrowsable(true)]
		public bool Laufkettensperrung
		{
			get
			{
				return m_bLaufkettensperrung;
			}
			set
			{
				// The value is stored even during initialization. While m_bInitializing is set,
				// the repaints are skipped; otherwise every assignment invalidates both this
				// control and the layer control, since no change check is made.
				m_bLaufkettensperrung = value;

				if (!m_bInitializing)
				{
					Invalidate();
					m_layerControl.Invalidate();
				}
			}
		}

		#endregion

		#endregion

		#endregion


		#region EVENTS

		/// <summary>
		/// Handles the MouseDown event of the BahnhofText control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
		private void BahnhofText_MouseDown(object sender, MouseEventArgs e)
		{
			var mb = e.Button;
			// The rectangles are in unrotated control space, and the click point goes through the
			// painting transform before the tests. The text and arrange-railway areas are tested
			// before the overlay.
			var rchText = new Rectangle(TextHitOffsetPoint, TextHitSize);
			var rchArrRail = new Rectangle(ArrangeRailwayHitOffsetPoint, ArrangeRailwayHitSize);
			var rcOverlay = new Rectangle(m_overlayOffsetPoint, m_overlaySize);
			var pts = new System.Drawing.Point[1];

			using (Graphics g = this.CreateGraphics())
			{
				g.ResetTransform();
				g.TranslateTransform(RotationFixPoint.X + Location.X,
					RotationFixPoint.Y + Location.Y);
				g.RotateTransform(RotationAngle);
				g.ScaleTransform(ScaleFactor, ScaleFactor);

				pts[0] = e.Location;

				// TransformPoints from World to Device applies the translate, rotate and scale
				// sequence to the click location.
				g.TransformPoints(CoordinateSpace.World,
					CoordinateSpace.Device, pts);
			}

			// A null DataProvider casts to null and is stopped by the check below; a provider of
			// another type makes this cast throw InvalidCastException.
			var dp = (IBfDataprovider)DataProvider;

			if ((DataProvider != null) && (StateProvider != null))
			{
                if (rchText.Contains(pts[0]) || rchArrRail.Contains(pts[0]))
				{
					// Right button: hatch-select the station and open the menu at the click
					// location. Left button: append EstwStellbefehl followed by Stellbefehl to the
					// current input line. Other buttons do nothing.
					if (mb == MouseButtons.Right)
					{
						SelectStateBrush = SelectStateBrushType.Hatch;
						ShowSelectState = true;
						ShowContextMenue(e.Location);
					}
					else if (mb == MouseButtons.Left)
					{
						StateProvider.InputLine = StateProvider.InputLine +
						dp.EstwStellbefehl + dp.Stellbefehl;
					}
				}
                else if (rcOverlay.Contains(pts[0]))
				{
					if (mb == MouseButtons.Right)
					{
						SelectStateBrush = SelectStateBrushType.Hatch;
						ShowSelectState = true;
						ShowContextMenue(e.Location);
					}
					else if (mb == MouseButtons.Left)
					{
						StateProvider.InputLine = StateProvider.InputLine +
						dp.EstwStellbefehl + dp.Stellbefehl;
					}
				}
			}
		}

		public void ShowContextMenue(Point pt)
		{
			// Does nothing unless the provider is an IBfDataprovider and a StateProvider exists;
			// the item list is cleared and rebuilt on every call.
			if ((DataProvider is IBfDataprovider) && (StateProvider != null))
			{
				var dp = (IBfDataprovider)DataProvider;

				m_menu.Items.Clear();
				// Closing the menu leads to ContextMenuClosed, which resets ContextMenuVisible and
				// the selection hatch.
				m_menu.Closed += OnContextmenueClosed;

                {
                    // The first item is always the station command itself; clicking it appends
                    // that text to the input line.
                    var tsmi = m_menu.Items.Add(dp.EstwStellbefehl + dp.Stellbefehl,
                        null, OnContextmenueClick);
                    tsmi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    tsmi.BackColor = Color.DarkGray;
                    tsmi.ToolTipText = "Stellbefehl";
                }

                // True when the menu type has a complete-railway start point without its end
                // point, an arrange-railway start point without its end point, or is None.
                // Example: a start point alone gives true; start and end point of the same kind
                // give false unless the other pair qualifies.
                bool fAdditionalCommands = (((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayEndpoint) == 0
                    && (StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayStartpoint) == ContextMenuTypes.CompleteRailwayStartpoint)
                    || ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayEndpoint) == 0
                    && (StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayStartpoint) == ContextMenuTypes.ArrangeRailwayStartpoint))
                    || StateProvider.GetCurrentContextMenuType() == ContextMenuTypes.None;

                // The ZL and SB switches also need an empty input line, and appear only if the
                // station supports them.
                if (fAdditionalCommands
					&& string.IsNullOrEmpty(StateProvider.InputLine))
				{
					if (StateProvider.Monitorbild.MonitorBildType == MonitorBildType.MagnifyDisplay
                        && dp.SupportZl) //Zuglenkung
					{
                        var tsmi = m_menu.Items.Add("ZLA", null, OnContextmenueClick);
                        tsmi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        tsmi.BackColor = Color.LightGray;
                        tsmi.ToolTipText = "Zuglenkung ausschalten";

                        tsmi = m_menu.Items.Add("ZLE", null, OnContextmenueClick);
                        tsmi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        tsmi.BackColor = Color.LightGray;
                        tsmi.ToolTipText = "Zuglenkung einschalten";
                    }
                    
                    if (StateProvider.Monitorbild.MonitorBildType == MonitorBildType.MagnifyDisplay
                        && dp.SupportSb) // Selbstbetrieb
                    {
                        var tsmi = m_menu.Items.Add("SBA", null, OnContextmenueClick);
                        tsmi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        tsmi.BackColor = Color.LightGray;
                        tsmi.ToolTipText = "Selbststellbetrieb ausschalten";

                        tsmi = m_menu.Items.Add("SBE", null, OnContextmenueClick);
                        tsmi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        tsmi.BackColor = Color.LightGray;
                        tsmi.ToolTipText = "Selbststellbetrieb einschalten";
                    }
                    
                }

                // The LSE, LSA, OLE and OLA items appear only on the range overview, regardless of
                // fAdditionalCommands or the input line.
                if (StateProvider.Monitorbild.MonitorBildType == MonitorBildType.RangeOverview) //Lichtsperrsignale
                {
                    var tsmi = m_menu.Items.Add("LSE", null, OnContextmenueClick);
                    tsmi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    tsmi.BackColor = Color.LightGray;
                    tsmi.ToolTipText = "Lichtsperrsignale einblenden";

                    tsmi = m_menu.Items.Add("LSA", null, OnContextmenueClick);
                    tsmi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    tsmi.BackColor = Color.LightGray;
                    tsmi.ToolTipText = "Lichtsperrsignale ausblenden";

                    tsmi = m_menu.Items.Add("OLE", null, OnContextmenueClick);
                    tsmi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    tsmi.BackColor = Color.LightGray;
                    tsmi.ToolTipText = "Oberleitungsgruppen einblenden";

                    tsmi = m_menu.Items.Add("OLA", null, OnContextmenueClick);
                    tsmi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    tsmi.BackColor = Color.LightGray;
                    tsmi.ToolTipText = "Oberleitungsgruppen ausblenden";
                }

                // The WLA, WLS and WLE items appear on every magnified view, also without the
                // fAdditionalCommands condition.
                if (StateProvider.Monitorbild.MonitorBildType == MonitorBildType.MagnifyDisplay)
                {
                    var tsmi = m_menu.Items.Add("WLA", null, OnContextmenueClick);
                    tsmi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    tsmi.BackColor = Color.LightGray;
                    tsmi.ToolTipText = "Weichenlaufkettenbereich anzeigen";

                    tsmi = m_menu.Items.Add("WLS", null, OnContextmenueClick);
                    tsmi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    tsmi.BackColor = Color.LightGray;
                    tsmi.ToolTipText = "Weichenlaufkette sperren";

                    tsmi = m_menu.Items.Add("WLE", null, OnContextmenueClick);
                    tsmi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    tsmi.BackColor = Color.LightGray;
                    tsmi.ToolTipText = "Weichenlaufkette entsperren";
                }

				ToolStripMenuItem tsmiSub = null;

                if (fAdditionalCommands
					&& string.IsNullOrEmpty(StateProvider.InputLine))
				{
					// tsmiSub is always null at this check, so the submenu is created whenever the
					// outer condition holds.
					if (tsmiSub == null)
					{
						// On the RangeOverview screen the ZL and SB commands go into the submenu, while
						// on the MagnifyDisplay screen they sit at the top level.
						tsmiSub = (ToolStripMenuItem) m_menu.Items.Add("Andere");
						tsmiSub.DisplayStyle = ToolStripItemDisplayStyle.Text;
						tsmiSub.BackColor = Color.LightGray;
						tsmiSub.ToolTipText = "Andere Befehle";

						if (StateProvider.Monitorbild.MonitorBildType == MonitorBildType.RangeOverview
                            && dp.SupportZl) //Zuglenkung
						{
                            var tsmi = tsmiSub.DropDownItems.Add("ZLA", null, OnContextmenueClick);
                            tsmi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            tsmi.BackColor = Color.LightGray;
                            tsmi.ToolTipText = "Zuglenkung ausschalten";

                            tsmi = tsmiSub.DropDownItems.Add("ZLE", null, OnContextmenueClick);
                            tsmi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            tsmi.BackColor = Color.LightGray;
                            tsmi.ToolTipText = "Zuglenkung einschalten";
                        }
                        
                        if (StateProvider.Monitorbild.MonitorBildType == MonitorBildType.RangeOverview
                            && dp.SupportSb) //Selbstbetrieb
                        {
                            var tsmi = tsmiSub.DropDownItems.Add("SBA", null, OnContextmenueClick);
                            tsmi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            tsmi.BackColor = Color.LightGray;
                            tsmi.ToolTipText = "Selbststellbetrieb ausschalten";

                            tsmi = tsmiSub.DropDownItems.Add("SBE", null, OnContextmenueClick);
                            tsmi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            tsmi.BackColor = Color.LightGray;
                            tsmi.ToolTipText = "Selbststellbetrieb einschalten";
                        }
                    }

					{
                        // NE and TE are always placed in the submenu; GNA and GNE are added to it
                        // only on the magnified view.
                        var tsmi = tsmiSub.DropDownItems.Add("NE", null, OnContextmenueClick);
                        tsmi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        tsmi.BackColor = Color.LightGray;
                        tsmi.ToolTipText = "Nachtspannung der Lichtsignale einschalten";

                        tsmi = tsmiSub.DropDownItems.Add("TE", null, OnContextmenueClick);
                        tsmi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        tsmi.BackColor = Color.LightGray;
                        tsmi.ToolTipText = "Tagspannung der Lichtsignale einschalten";

                        if (StateProvider.Monitorbild.MonitorBildType == MonitorBildType.MagnifyDisplay)
                        {
                            tsmi = tsmiSub.DropDownItems.Add("GNA", null, OnContextmenueClick);
                            tsmi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            tsmi.BackColor = Color.LightGray;
                            tsmi.ToolTipText = "Anzeige der Gleis-Nr ausschalten";

                            tsmi = tsmiSub.DropDownItems.Add("GNE", null, OnContextmenueClick);
                            tsmi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            tsmi.BackColor = Color.LightGray;
                            tsmi.ToolTipText = "Anzeige der Gleis-Nr einschalten";
                        }
                    }
				}

				// The menu opens at pt relative to m_layerControl. ContextMenuVisible stays true
				// until ContextMenuClosed runs.
				m_menu.Show(m_layerControl, pt);
				StateProvider.ContextMenuVisible = true;
			}
		}

		private void OnContextmenueClick(object sender, EventArgs args)
		{
			// Each fixed code replaces the whole input line with the code, a comma and the station
			// command, e.g. ZLA, followed by EstwStellbefehl and Stellbefehl. Only the
			// station-command item appends to the existing line. The fixed codes are compared
			// first, so a station command equal to one of them takes that code's branch.
			var dp = (IBfDataprovider)DataProvider;

			// Top-level and submenu entries are ToolStripMenuItems and pass this test; any other
			// sender only closes the menu.
			if (sender is ToolStripDropDownItem)
			{
				var tsmi = (ToolStripDropDownItem)sender;

				if (tsmi.Text == "ZLA")
				{
					StateProvider.InputLine = "ZLA," +
						dp.EstwStellbefehl + dp.Stellbefehl;
				}
				else if (tsmi.Text == "ZLE")
				{
					StateProvider.InputLine = "ZLE," +
						dp.EstwStellbefehl + dp.Stellbefehl;
				}
				else if (tsmi.Text == "SBA")
				{
					StateProvider.InputLine = "SBA," +
						dp.EstwStellbefehl + dp.Stellbefehl;
				}
				else if (tsmi.Text == "SBE")
				{
					StateProvider.InputLine = "SBE," +
						dp.EstwStellbefehl + dp.Stellbefehl;
				}
				else if (tsmi.Text == "WLA")
				{
					StateProvider.InputLine = "WLA," +
						dp.EstwStellbefehl + dp.Stellbefehl;
				}
				else if (tsmi.Text == "WLS")
				{
					StateProvider.InputLine = "WLS," +
						dp.EstwStellbefehl + dp.Stellbefehl;
				}
				else if (tsmi.Text == "WLE")
				{
					StateProvider.InputLine = "WLE," +
						dp.EstwStellbefehl + dp.Stellbefehl;
				}
				else if (tsmi.Text == "NE")
				{
					StateProvider.InputLine = "NE," +
						dp.EstwStellbefehl + dp.Stellbefehl;
				}
				else if (tsmi.Text == "TE")
				{
					StateProvider.InputLine = "TE," +
						dp.EstwStellbefehl + dp.Stellbefehl;
				}
				else if (tsmi.Text == "GNA")
				{
					StateProvider.InputLine = "GNA," +
						dp.EstwStellbefehl + dp.Stellbefehl;
				}
				else if (tsmi.Text == "GNE")
				{
					StateProvider.InputLine = "GNE," +
						dp.EstwStellbefehl + dp.Stellbefehl;
				}
				else if (tsmi.Text == "LSE")
				{
					StateProvider.InputLine = "LSE," +
						dp.EstwStellbefehl + dp.Stellbefehl;
				}
				else if (tsmi.Text == "LSA")
				{
					StateProvider.InputLine = "LSA," +
						dp.EstwStellbefehl + dp.Stellbefehl;
				}
				else if (tsmi.Text == "OLE")
				{
					StateProvider.InputLine = "OLE," +
						dp.EstwStellbefehl + dp.Stellbefehl;
				}
				else if (tsmi.Text == "OLA")
				{
					StateProvider.InputLine = "OLA," +
						dp.EstwStellbefehl + dp.Stellbefehl;
				}
				else if (tsmi.Text == dp.EstwStellbefehl + dp.Stellbefehl)
				{
					StateProvider.InputLine = StateProvider.InputLine +
						dp.EstwStellbefehl + dp.Stellbefehl;
				}
			}

			// Runs after every click, in addition to the Closed handler; both only clear state, so
			// running twice gives the same result.
			ContextMenuClosed();
		}

		private void OnContextmenueClosed(object sender, ToolStripDropDownClosedEventArgs args)
		{
			ContextMenuClosed();
		}

		private void ContextMenuClosed()
		{
			// Requires StateProvider to be set.
			StateProvider.ContextMenuVisible = false;
			DisableSelectState();
		}

		private void DisableSelectState()
		{
			// Clearing ShowSelectState removes the hatch that OnPaint_Texts draws.
			ShowSelectState = false;
		}

		#endregion


		#region LIFE CYCLE

		protected override void Dispose(
			bool disposing)
		{
			// base.Dispose runs only while m_bDisposed is false; this class never sets the flag
			// itself.
			if (!m_bDisposed)
			{
				base.Dispose(disposing);
			}
		}
        
		/// <summary>
		/// Hides the inherited parameterless Dispose; it disposes with disposing set to true and
		/// then suppresses finalization.
		/// </summary>
		public void Dispose()
		{
			if (!m_bDisposed)
			{
				Dispose(true);
				GC.SuppressFinalize(this);
			}
		}

		#endregion


		#region Component Designer generated code

		/// <summary>
		/// Wires MouseDown between SuspendLayout and ResumeLayout(false); the constructor calls
		/// this before it measures the text.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();

			this.MouseDown += BahnhofText_MouseDown;

			this.ResumeLayout(false);
		}

		#endregion
	}
}
