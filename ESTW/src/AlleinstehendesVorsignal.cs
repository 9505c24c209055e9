/*
 * Draws and operates a standalone distant-signal element: a mast with a horizontal arm and a
 * polygonal signal head coloured from the Signalsign value, plus a red name label to the left of
 * the mast. The OnPaint_* overrides paint in layer coordinates by adding Location to the
 * translation, while AlleinstehendesVorsignal_EventPaintObject paints the same picture in the
 * control's own coordinates. Every drawing and hit-test path builds the same transform: translate
 * to RotationFixPoint, rotate by RotationAngle, then scale by ScaleFactor. Setting
 * VorsignalStoerung to an error or mistake state subscribes to the static UiBase.EventBlink, whose
 * ticks toggle m_bBlinkState so the head alternates between its colour and transparent. Clicks on
 * the symbol hit area either append the signal's command to the StateProvider input line or open a
 * context menu whose entries write commands into it.
 */
namespace ESTW
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    using ESTW.ClientServerInterfaces.ESTWStellwerk;

    /// <summary>
    /// The class is marked for design-time use with UiBaseDesigner. Its selection, symbol and text
    /// layers are drawn by separate overrides, and each layer has a matching bounding-rectangle
    /// property.
    /// </summary>
    [DesignTimeVisible(true)]
    [Description("Alleinstehendes Vorsignal")]
    [Category("Appearance")]
    [Designer(typeof(UiBaseDesigner))]
    public sealed class AlleinstehendesVorsignal : UiBase
    {
        #region Private  -----------------------------------------------------------------------------------


        /// <summary>
        /// Current signal aspect. Both colour lookups read it through Signalsign, so a change
        /// repaints the element.
        /// </summary>
        private SignalSign m_Vorsignal;
        /// <summary>
        /// Blink subscription held by this instance. It is non-null exactly while this instance is
        /// attached to the static UiBase.EventBlink, which guards against subscribing twice and
        /// lets the handler be removed later.
        /// </summary>
        private BlinkEventHandler m_SignalSignBlinkEventHandler;
        /// <summary>
        /// Disturbance state. Any value other than OFF makes the head colour depend on
        /// m_bBlinkState.
        /// </summary>
        private SignalstoerungState m_VorsignalStoerung;
        /// <summary>
        /// When set, the text and symbol hit rectangles are drawn as hatched overlays.
        /// </summary>
        private bool m_bShowHitAreas;
        /// <summary>
        /// Context menu created once and reused. Its items are cleared and rebuilt on each right
        /// click.
        /// </summary>
        private readonly ContextMenuStrip m_menu;
        private bool m_bIsLinksVomGleis;
        /// <summary>
        /// Starts true so the head is drawn in its full colour until a blink tick arrives. It is
        /// reset to true when the disturbance returns to OFF.
        /// </summary>
        private bool m_bBlinkState = true;
        #endregion

        #region Constructor ---------------------------------------------------------
        /// <summary>
        /// Initializes a new instance of the <see cref="AlleinstehendesVorsignal"/> class.
        /// </summary>
        public AlleinstehendesVorsignal()
        {
            this.InitializeComponent();

            // Overlay area of 32 by 23 units starting at (34, 6) in local symbol coordinates,
            // which lies over the mast and head.
            this.m_overlaySize = new Size(32, 23);
            this.m_overlayOffsetPoint = new Point(15 + 19, 6);
            // A zero arrange-railway hit area means this element offers no route-arrangement hit
            // zone.
            this.m_arrangeRailwayHitOffsetPoint = new Point(0, 0);
            this.m_arrangeRailwayHitSize = new Size(0, 0);
            // Symbol hit area covering x 35 to 63 and y 9 to 27. It encloses the mast (x 38 to 42)
            // and the head polygon (x 49 to 63, y 11 to 25) drawn in OnPaint_SignalSymbols.
            this.m_symbolHitOffsetPoint = new Point(35, 9);
            this.m_symbolHitSize = new Size(28, 18);
            // Width of 88 matches the selection fill rectangle painted in OnPaint_SelectionGrids.
            this.m_selectStateSize = new Size(88, 20);

            // Matches the DefaultValue(SignalSign.VR_0) declared on Signalsign.
            this.m_Vorsignal = SignalSign.VR_0;
            this.m_menu = new ContextMenuStrip();
        }
        #endregion

        #region Public Properties ---------------------------------------------------
        /// <summary>
        /// Axis-aligned bounding box, in layer coordinates, of the symbol area (38,9)-(67,29) after
        /// rotation and scaling. Selection border, connection blocks and selection grids all use
        /// it.
        /// </summary>
        public override Rectangle GetRectangleSignalSymbols
        {
            get
            {
                // Acts as a cache. Once a non-empty rectangle is stored, this getter returns it
                // without recomputing it, even if rotation, scale or Location change.
                if (!this.m_rectSignalSymbol.IsEmpty)
                {
                    return this.m_rectSignalSymbol;
                }

                Rectangle rectSymbol1 = new Rectangle(0, 0, 0, 0);

                // When the layer control is disposed, an empty rectangle is stored. Because
                // IsEmpty is true for it, the next call tries the computation again.
                if (!this.Layercontrol.IsDisposed)
                {
                    Rectangle rectSymbol2;
                    // A throwaway Graphics is used only to build the translate-rotate-scale
                    // matrix. It is disposed right after the matrix is copied out.
                    System.Drawing.Graphics graphics = this.Layercontrol.CreateGraphics();
                    graphics.ResetTransform();
                    graphics.TranslateTransform(this.RotationFixPoint.X, this.RotationFixPoint.Y);
                    graphics.RotateTransform((float)RotationAngle);
                    graphics.ScaleTransform(this.ScaleFactor, this.ScaleFactor);
                    System.Drawing.Drawing2D.Matrix m = graphics.Transform;
                    graphics.Dispose();

                    // Mast
                    System.Drawing.Point[] p = new System.Drawing.Point[] {
            new System.Drawing.Point(15 + 23, 9),
            new System.Drawing.Point(15 + 52, 29),
            new System.Drawing.Point(15 + 23, 29),
            new System.Drawing.Point(15 + 52, 9),
                        };
                    // p[0]/p[1] and p[2]/p[3] are the two diagonals of the symbol rectangle. After
                    // rotation, each diagonal alone may span only part of the rotated shape;
                    // together the four corners span all of it.
                    m.TransformPoints(p);
                    // Orders the transformed corners into left, top, right, bottom so FromLTRB
                    // never gets a negative size. For example, at 180 degrees with scale 1 and the
                    // fix point at the origin, p[0] becomes (-38,-9) and p[1] becomes (-67,-29).
                    // That falls into the last branch and gives (-67,-29)-(-38,-9).
                    if (p[0].X <= p[1].X && p[0].Y <= p[1].Y)
                    {
                        rectSymbol1 = Rectangle.FromLTRB(p[0].X, p[0].Y, p[1].X, p[1].Y);
                    }
                    else if (p[0].X <= p[1].X && p[0].Y > p[1].Y)
                    {
                        rectSymbol1 = Rectangle.FromLTRB(p[0].X, p[1].Y, p[1].X, p[0].Y);
                    }
                    else if (p[0].X > p[1].X && p[0].Y <= p[1].Y)
                    {
                        rectSymbol1 = Rectangle.FromLTRB(p[1].X, p[0].Y, p[0].X, p[1].Y);
                    }
                    else
                    {
                        rectSymbol1 = Rectangle.FromLTRB(p[1].X, p[1].Y, p[0].X, p[0].Y);
                    }

                    // Same normalisation for the second diagonal, (38,29) and (67,9).
                    if (p[2].X <= p[3].X && p[2].Y <= p[3].Y)
                    {
                        rectSymbol2 = Rectangle.FromLTRB(p[2].X, p[2].Y, p[3].X, p[3].Y);
                    }
                    else if (p[2].X <= p[3].X && p[2].Y > p[3].Y)
                    {
                        rectSymbol2 = Rectangle.FromLTRB(p[2].X, p[3].Y, p[3].X, p[2].Y);
                    }
                    else if (p[2].X > p[3].X && p[2].Y <= p[3].Y)
                    {
                        rectSymbol2 = Rectangle.FromLTRB(p[3].X, p[2].Y, p[2].X, p[3].Y);
                    }
                    else
                    {
                        rectSymbol2 = Rectangle.FromLTRB(p[3].X, p[3].Y, p[2].X, p[2].Y);
                    }
                    // The union of both diagonal boxes is the box around all four rotated corners.
                    // The box is computed relative to the element, so adding Location moves it
                    // into layer coordinates.
                    rectSymbol1 = Rectangle.Union(rectSymbol1, rectSymbol2);
                    rectSymbol1.X += this.Location.X;
                    rectSymbol1.Y += this.Location.Y;
                }

                this.m_rectSignalSymbol = rectSymbol1;
                return this.m_rectSignalSymbol;
            }
        }

        /// <summary>
        /// Bounding box, in layer coordinates, of the label area to the left of the mast. It is
        /// cached the same way as GetRectangleSignalSymbols.
        /// </summary>
        public override Rectangle GetRectangleTexts
        {
            get
            {
                if (!this.m_rectText.IsEmpty)
                {
                    return this.m_rectText;
                }

                Rectangle rectText = new Rectangle(0, 0, 0, 0);

                // An empty result while the layer control is disposed is stored but not treated as
                // cached, so the next call tries again.
                if (!this.Layercontrol.IsDisposed)
                {
                    System.Drawing.Graphics graphics = this.Layercontrol.CreateGraphics();
                    graphics.ResetTransform();
                    graphics.TranslateTransform(this.RotationFixPoint.X, this.RotationFixPoint.Y);
                    graphics.RotateTransform((float)this.RotationAngle);
                    graphics.ScaleTransform(this.ScaleFactor, this.ScaleFactor);
                    System.Drawing.Drawing2D.Matrix m = graphics.Transform;
                    graphics.Dispose();

                    // The two corners (-29,9) and (34,23) span the label area. At 0 degrees and
                    // scale 1 this gives a box 63 wide and 14 high before the Location offset.
                    System.Drawing.Point[] p = new System.Drawing.Point[] {
            new System.Drawing.Point(2 - 31, 9),
            new System.Drawing.Point(15 + 19, 23),
                        };
                    m.TransformPoints(p);
                    // Orders the two transformed corners so FromLTRB receives left not greater
                    // than right and top not greater than bottom.
                    if (p[0].X <= p[1].X && p[0].Y <= p[1].Y)
                    {
                        rectText = Rectangle.FromLTRB(p[0].X, p[0].Y, p[1].X, p[1].Y);
                    }
                    else if (p[0].X <= p[1].X && p[0].Y > p[1].Y)
                    {
                        rectText = Rectangle.FromLTRB(p[0].X, p[1].Y, p[1].X, p[0].Y);
                    }
                    else if (p[0].X > p[1].X && p[0].Y <= p[1].Y)
                    {
                        rectText = Rectangle.FromLTRB(p[1].X, p[0].Y, p[0].X, p[1].Y);
                    }
                    else
                    {
                        rectText = Rectangle.FromLTRB(p[1].X, p[1].Y, p[0].X, p[0].Y);
                    }
                    rectText.X += this.Location.X;
                    rectText.Y += this.Location.Y;
                }

                // Stored so later calls return it directly while it is non-empty.
                this.m_rectText = rectText;
                return this.m_rectText;
            }
        }

        /// <summary>
        /// Selection border and connection blocks use the same box as the signal symbol. The label
        /// is not included.
        /// </summary>
        public override Rectangle GetRectangleObjectSelectionBorderAndConnectionBlocks
        {
            get
            {
                return this.GetRectangleSignalSymbols;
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
        /// Fills the selection background behind the whole element when ShowSelectState is set. The
        /// fill is hatched or solid depending on SelectStateBrush.
        /// </summary>
        public override void OnPaint_SelectionGrids(object sender, PaintEventArgs eventArgs)
        {
            if (this.ShowSelectState)
            {
                Graphics graphics = eventArgs.Graphics;

                graphics.ResetTransform();
                // Location is added because this layer is painted in layer coordinates, not
                // control coordinates.
                graphics.TranslateTransform(this.RotationFixPoint.X + this.Location.X, this.RotationFixPoint.Y + this.Location.Y);
                graphics.RotateTransform((float)this.RotationAngle);
                graphics.ScaleTransform(this.ScaleFactor, this.ScaleFactor);

                // Local rectangle from x = -15 to 73 and y = 8 to 27, which covers both the label
                // and the symbol. Its width of 88 equals m_selectStateSize.
                Rectangle rect = new Rectangle((15 - 30), 8, (3 * 30 - 2), 19);
                if (this.SelectStateBrush == SelectStateBrushType.Hatch && this.ShowSelectState)
                {
                    // The hatch alternates SelectStateColor with the control's BackColor at 50
                    // percent.
                    using (HatchBrush brush = new HatchBrush(HatchStyle.Percent50, (Color)this.SelectStateColor, this.BackColor))
                    {
                        graphics.FillRectangle(brush, rect);
                    }
                }
                else
                {
                    using (SolidBrush brush = new SolidBrush(this.SelectStateColor))
                    {
                        graphics.FillRectangle(brush, rect);
                    }
                }
            }
        }

        /// <summary>
        /// Paints the mast, arm and signal head in layer coordinates. The mast and arm use the mast
        /// colour; the head uses the colour from GetVorsignalColorFromSignalsign, which can become
        /// transparent while blinking.
        /// </summary>
        public override void OnPaint_SignalSymbols(object sender, PaintEventArgs eventArgs)
        {
            Graphics graphics = eventArgs.Graphics;

            graphics.ResetTransform();
            graphics.TranslateTransform(this.RotationFixPoint.X + this.Location.X, this.RotationFixPoint.Y + this.Location.Y);
            graphics.RotateTransform((float)this.RotationAngle);
            graphics.ScaleTransform(this.ScaleFactor, this.ScaleFactor);

            // Vertical mast from (38,11) to (42,25).
            Rectangle mast = new Rectangle(38, 11, 4, 14);
            // Horizontal arm from x 42 to 50 at y 15 to 21, joining the mast to the head.
            Rectangle signalAtMast = new Rectangle(42, (11 + 4), 8, (14 - 8));

            // The mast colour ignores the disturbance state, so only the head blinks.
            EstwColor mastColor = this.GetMastColorFromSignalsign(this.Signalsign);
            EstwColor signalColor = this.GetVorsignalColorFromSignalsign(this.Signalsign);

            using (SolidBrush brush = new SolidBrush(mastColor))
            {
                graphics.FillRectangle(brush, mast);
                graphics.FillRectangle(brush, signalAtMast);

                using (GraphicsPath path = new GraphicsPath())
                {
                    System.Drawing.Point[] p = new System.Drawing.Point[6];
                    // The head polygon starts at x = 42 + 8 - 1 = 49 and runs through (54,11),
                    // (63,20), (63,25), (58,25) and (49,15). This gives a slanted shape one unit
                    // inside the arm's right edge.
                    p[0] = new System.Drawing.Point(signalAtMast.X + signalAtMast.Width - 1, 11);
                    p[1] = new System.Drawing.Point(signalAtMast.X + signalAtMast.Width - 1 + 5, 11);
                    p[2] = new System.Drawing.Point(signalAtMast.X + signalAtMast.Width - 1 + 5 + 9, 20);
                    p[3] = new System.Drawing.Point(signalAtMast.X + signalAtMast.Width - 1 + 5 + 9, 25);
                    p[4] = new System.Drawing.Point(signalAtMast.X + signalAtMast.Width - 1 + 5 + 9 - 5, 25);
                    p[5] = new System.Drawing.Point(signalAtMast.X + signalAtMast.Width - 1, (11 + 4));
                    path.AddPolygon(p);
                    using (SolidBrush brush2 = new SolidBrush(signalColor))
                    {
                        graphics.FillPath(brush2, path);
                    }
                }
            }
        }


        /// <summary>
        /// Paints the name label right-aligned against the mast, keeps it readable when the element
        /// is rotated past 90 degrees, and optionally draws the hit-area overlays.
        /// </summary>
        public override void OnPaint_Texts(object sender, PaintEventArgs eventArgs)
        {
            // Get Graphics
            Graphics graphics = eventArgs.Graphics;

            // Settung
            graphics.ResetTransform();
            // Location is added because this layer is painted in layer coordinates.
            graphics.TranslateTransform(this.RotationFixPoint.X + this.Location.X, this.RotationFixPoint.Y + this.Location.Y);
            graphics.RotateTransform((float)this.RotationAngle);
            graphics.ScaleTransform(this.ScaleFactor, this.ScaleFactor);

            Rectangle label;

            string strText = this.Text;

            // Only Y = 7 and Height = 20 from this switch survive. X and Width are replaced below
            // by the measured text width.
            switch (strText.Length)
            {
                case 0:
                    label = new Rectangle(21, 7, 15 - 9, 20);
                    break;
                case 1:
                    label = new Rectangle(21, 7, 24 - 9, 20);
                    break;
                case 2:
                    label = new Rectangle(12, 7, 33 - 9, 20);
                    break;
                case 3:
                    label = new Rectangle(3, 7, 42 - 9, 20);
                    break;
                case 4:
                    label = new Rectangle(-7, 7, 52 - 9, 20);
                    break;
                case 5:
                    label = new Rectangle(-16, 7, 61 - 9, 20);
                    break;
                default:
                    label = new Rectangle(-25, 7, 70 - 9, 20);
                    break;
            }



            // Messen Textbreite
            SizeF size = graphics.MeasureString(strText, SignalFont);
            // The measured width is rounded up by adding 1.5 and truncating. For example, 20.3
            // becomes (int)21.8 = 21.
            label.Width = (int)(size.Width + 1.5F);
            // Right-aligns the label so its right edge sits at x = 36, just left of the mast at
            // 38. A width of 21 gives X = 15.
            label.X = 15 + 21 - label.Width;

            Matrix matrix = graphics.Transform;
            // The bottom-right label corner in device space serves as the anchor when the text is
            // redrawn upright.
            System.Drawing.Point[] p = new System.Drawing.Point[] { new System.Drawing.Point(label.X + label.Width, label.Y + label.Height) };
            matrix.TransformPoints(p);

            // Text hit values are taken from the first paint only, while they are still empty.
            // Later text or scale changes do not update them here.
            if (this.TextHitOffsetPoint == Point.Empty)
                this.m_textHitOffsetPoint = new Point(label.X, label.Y + 2);

            if (this.TextHitSize == Size.Empty)
                this.m_textHitSize = new Size(label.Width, label.Height + 4);

            EstwColor colortext = this.GetTextColor();

            GraphicsState state = null;
            // For angles strictly between 90 and 270, the rotated text would appear upside down.
            // The transform is rebuilt so the text is turned by a further 180 degrees.
            if (this.RotationAngle > 90 && this.RotationAngle < 270)
            {
                state = graphics.Save();
                graphics.ResetTransform();
                double sinus = Math.Sin(RotationAngle * Math.PI / 180d);
                double cosinus = Math.Cos(RotationAngle * Math.PI / 180d);
                // Shifts the anchor by about one font height along the rotated axis. For example,
                // at 180 degrees with a font size of 9 and scale 1, sin is 0 and cos is -1, so the
                // offsets are 0 and -8 and the anchor moves 8 units up.
                int deltaXOffset = (int)((SignalFont.Size - 1) * sinus * this.ScaleFactor);
                int deltaYOffset = (int)((SignalFont.Size - 1) * cosinus * this.ScaleFactor);
                graphics.TranslateTransform(p[0].X - deltaXOffset, p[0].Y + deltaYOffset);
                // Rotates by RotationAngle - 180. At 135 degrees this gives -45, so the text reads
                // left to right.
                graphics.RotateTransform((float)((180 - RotationAngle) * -1));
                graphics.ScaleTransform(this.ScaleFactor, this.ScaleFactor);
                // After the reset, the anchor is the origin, so the label starts just right of it.
                label.X = 1;
            }

            using (SolidBrush brush = new SolidBrush(colortext))
            {
                using (Font f = SignalFont)
                {
                    Rectangle l = label;
                    // The height is enlarged by 2 only for drawing. The stored hit size uses the
                    // unenlarged label.
                    l.Height = l.Height + 2;
                    graphics.DrawString(strText, f, brush, l, StringFormat.GenericDefault);
                }
            }

            // Restores the symbol transform so the hit-area overlays below are drawn in the same
            // space as the hit rectangles.
            if (this.RotationAngle > 90 && this.RotationAngle < 270)
            {
                if (state != null)
                {
                    graphics.Restore(state);
                }
            }

            // Pink marks the text hit area and light green the symbol hit area.
            if (this.ShowHitAreas)
            {
                using (HatchBrush hatchbrush = new HatchBrush(HatchStyle.Percent50, Color.Pink))
                {
                    Rectangle trc = new Rectangle(this.TextHitOffsetPoint, this.TextHitSize);
                    graphics.FillRectangle(hatchbrush, trc);
                }

                using (HatchBrush hatchbrush = new HatchBrush(HatchStyle.Percent50, Color.LightGreen))
                {
                    Rectangle trc = new Rectangle(this.SymbolHitOffsetPoint, this.SymbolHitSize);
                    graphics.FillRectangle(hatchbrush, trc);
                }
            }
        }

        /// <summary>
        /// Draws symbol and label in one pass using the control's own coordinates, so Location is
        /// not added. Unlike OnPaint_Texts, the label width here comes from the length switch
        /// rather than from measuring the text, and the label height is 14.
        /// </summary>
        private void AlleinstehendesVorsignal_EventPaintObject(object sender, PaintEventArgs e)
        {
            Graphics graphics = e.Graphics;

            graphics.ResetTransform();
            graphics.TranslateTransform(this.RotationFixPoint.X, this.RotationFixPoint.Y);
            graphics.RotateTransform((float)this.RotationAngle);
            graphics.ScaleTransform(this.ScaleFactor, this.ScaleFactor);

            Rectangle mast = new Rectangle(38, 11, 4, 14);
            Rectangle signalAtMast = new Rectangle(42, (11 + 4), 8, (14 - 8));

            EstwColor mastColor = this.GetMastColorFromSignalsign(this.Signalsign);
            EstwColor signalColor = this.GetVorsignalColorFromSignalsign(this.Signalsign);

            using (SolidBrush brush = new SolidBrush(mastColor))
            {
                graphics.FillRectangle(brush, mast);
                graphics.FillRectangle(brush, signalAtMast);

                using (GraphicsPath path = new GraphicsPath())
                {
                    System.Drawing.Point[] signalPoints = new System.Drawing.Point[6];
                    signalPoints[0] = new System.Drawing.Point(signalAtMast.X + signalAtMast.Width - 1, 11);
                    signalPoints[1] = new System.Drawing.Point(signalAtMast.X + signalAtMast.Width - 1 + 5, 11);
                    signalPoints[2] = new System.Drawing.Point(signalAtMast.X + signalAtMast.Width - 1 + 5 + 9, 20);
                    signalPoints[3] = new System.Drawing.Point(signalAtMast.X + signalAtMast.Width - 1 + 5 + 9, 25);
                    signalPoints[4] = new System.Drawing.Point(signalAtMast.X + signalAtMast.Width - 1 + 5 + 9 - 5, 25);
                    signalPoints[5] = new System.Drawing.Point(signalAtMast.X + signalAtMast.Width - 1, (11 + 4));
                    path.AddPolygon(signalPoints);
                    using (SolidBrush brush2 = new SolidBrush(signalColor))
                    {
                        graphics.FillPath(brush2, path);
                    }
                }
            }

            #region ------------------------------------------ Text ---------------------------------
            Rectangle label;
            string strText = this.Text;

            // For any text length of 1 or more, X + Width is 36, so the label ends just left of
            // the mast. For example, two characters give (12, 7, 24, 14). Empty text gives a box
            // ending at 27.
            switch (strText.Length)
            {
                case 0:
                    label = new Rectangle(21, 7, 15 - 9, 14);
                    break;
                case 1:
                    label = new Rectangle(21, 7, 24 - 9, 14);
                    break;
                case 2:
                    label = new Rectangle(12, 7, 33 - 9, 14);
                    break;
                case 3:
                    label = new Rectangle(3, 7, 42 - 9, 14);
                    break;
                case 4:
                    label = new Rectangle(-7, 7, 52 - 9, 14);
                    break;
                case 5:
                    label = new Rectangle(-16, 7, 61 - 9, 14);
                    break;
                default:
                    label = new Rectangle(-25, 7, 70 - 9, 14);
                    break;
            }

            Matrix matrix = graphics.Transform;
            System.Drawing.Point[] p = new System.Drawing.Point[] { new System.Drawing.Point(label.X + label.Width, label.Y + label.Height) };
            // The bottom-right label corner in device space anchors the upright text when the
            // element is rotated past 90 degrees.
            matrix.TransformPoints(p);

            // Hittest setzen
            if (this.TextHitOffsetPoint == Point.Empty)
                this.m_textHitOffsetPoint = new Point(label.X, label.Y + 2);

            if (this.TextHitSize == Size.Empty)
                this.m_textHitSize = new Size(label.Width, label.Height + 4);

            EstwColor colortext = this.GetTextColor();

            GraphicsState state = null;
            // Same upright-text transform as in OnPaint_Texts, anchored at the transformed label
            // corner.
            if (this.RotationAngle > 90 && this.RotationAngle < 270)
            {
                state = graphics.Save();
                graphics.ResetTransform();
                double sinus = Math.Sin(RotationAngle * Math.PI / 180d);
                double cosinus = Math.Cos(RotationAngle * Math.PI / 180d);
                int deltaXOffset = (int)((SignalFont.Size - 1) * sinus * this.ScaleFactor);
                int deltaYOffset = (int)((SignalFont.Size - 1) * cosinus * this.ScaleFactor);
                graphics.TranslateTransform(p[0].X - deltaXOffset, p[0].Y + deltaYOffset);
                graphics.RotateTransform((float)((180 - RotationAngle) * -1));
                graphics.ScaleTransform(this.ScaleFactor, this.ScaleFactor);
                label.X = 1;
            }

            using (SolidBrush brush = new SolidBrush(colortext))
            {
                using (Font f = SignalFont)
                {
                    Rectangle l = label;
                    // In the flipped case the text is raised by 4 units. This shift applies only
                    // to this painting path.
                    if (this.RotationAngle > 90 && this.RotationAngle < 270)
                    {
                        l.Y -= 4;
                    }
                    l.Height = l.Height + 2;
                    graphics.DrawString(strText, f, brush, l, StringFormat.GenericDefault);
                }
            }

            if (this.RotationAngle > 90 && this.RotationAngle < 270)
            {
                if (state != null)
                {
                    graphics.Restore(state);
                }
            }
            #endregion

            // The overlays use the restored transform, which matches the symbol's local space.
            if (this.ShowHitAreas)
            {
                using (HatchBrush hatchbrush = new HatchBrush(HatchStyle.Percent50, Color.Pink))
                {
                    Rectangle trc = new Rectangle(this.TextHitOffsetPoint, this.TextHitSize);
                    graphics.FillRectangle(hatchbrush, trc);
                }

                using (HatchBrush hatchbrush = new HatchBrush(HatchStyle.Percent50, Color.LightGreen))
                {
                    Rectangle trc = new Rectangle(this.SymbolHitOffsetPoint, this.SymbolHitSize);
                    graphics.FillRectangle(hatchbrush, trc);
                }
            }
        }

        /// <summary>
        /// Berechnung der Text-Textfarbe.
        /// </summary>
        /// <returns></returns>
        private EstwColor GetTextColor()
        {
            // The label colour is fixed and does not depend on aspect or disturbance.
            return EstwColor.RedColor;
        }

        /// <summary>
        /// The head colour is chosen from the aspect while the disturbance is OFF. Under any other
        /// disturbance value, the aspect colour is used during the blink-on phase and transparent
        /// during the blink-off phase.
        /// </summary>
        private EstwColor GetVorsignalColorFromSignalsign(SignalSign vorsignalAmMast)
        {
            // VR_0 is yellow, and VR_1 and VR_2 use the CompleteRailway colour. Any other aspect
            // is black while a solid selection fill is shown, and white otherwise.
            if (this.VorsignalStoerung == SignalstoerungState.OFF)
            {
                switch (vorsignalAmMast)
                {
                    case SignalSign.VR_0:
                        return EstwColor.YellowColor;
                    case SignalSign.VR_1:
                        return EstwColor.CompleteRailway;
                    case SignalSign.VR_2:
                        return EstwColor.CompleteRailway;
                    default:
                        if (this.SelectStateBrush == SelectStateBrushType.Solid && this.ShowSelectState)
                        {
                            return EstwColor.BlackColor;
                        }
                        return EstwColor.WhiteColor;
                }
            }
            else if (this.m_bBlinkState)
            {
                // Same mapping as the OFF branch, used while m_bBlinkState is true.
                switch (vorsignalAmMast)
                {
                    case SignalSign.VR_0:
                        return EstwColor.YellowColor;
                    case SignalSign.VR_1:
                        return EstwColor.CompleteRailway;
                    case SignalSign.VR_2:
                        return EstwColor.CompleteRailway;
                    default:
                        if (this.SelectStateBrush == SelectStateBrushType.Solid && this.ShowSelectState)
                        {
                            return EstwColor.BlackColor;
                        }
                        return EstwColor.WhiteColor;
                }
            }

            // Reached only in the blink-off phase of a disturbance, which makes the head vanish.
            return EstwColor.TransparentColor;
        }

        /// <summary>
        /// Records the blink phase raised by the static UiBase.EventBlink and repaints, so the head
        /// colour alternates with each tick.
        /// </summary>
        private void AlleinstehendesVorsignal_EventBlink(object sender, BlinkEventArgs e)
        {
            this.m_bBlinkState = e.BlinkStateOn;
            this.Invalidate();
        }

        /// <summary>
        /// Same aspect mapping as the head, but without any blink dependency, so the mast and arm
        /// stay visible during a disturbance.
        /// </summary>
        private EstwColor GetMastColorFromSignalsign(SignalSign signalsign)
        {
            switch (signalsign)
            {
                case SignalSign.VR_0:
                    return EstwColor.YellowColor;
                case SignalSign.VR_1:
                    return EstwColor.CompleteRailway;
                case SignalSign.VR_2:
                    return EstwColor.CompleteRailway;
                default:
                    if (this.SelectStateBrush == SelectStateBrushType.Solid && this.ShowSelectState)
                    {
                        return EstwColor.BlackColor;
                    }
                    else
                    {
                        return EstwColor.WhiteColor;
                    }
            }
        }
        #endregion

        #region ---------------------------------------------------------
        /// <summary>
        /// Hidden from the designer. Assigning a signal data provider also takes over its
        /// IsLinksVomGleis value.
        /// </summary>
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

                // The value goes through the IsLinksVomGleis property, so the control repaints
                // only if it actually changes. Providers that are not signal providers leave the
                // value untouched.
                if (this.DataProvider is ISignalDataProvider)
                {
                    ISignalDataProvider signalDataProvider = (ISignalDataProvider)this.DataProvider;
                    this.IsLinksVomGleis = signalDataProvider.IsLinksVomGleis;
                }
            }
        }
        #endregion

        #region ESTW designer -------------------------------------------------------

        /// <summary>
        /// Current aspect. Assigning the same value does not repaint.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(SignalSign.VR_0)]
        [Category("ESTWDesigner")]
        [Description("Vorsignal Signalbegriff (default = VR_0)")]
        [DisplayName("Signalbegriff Vorsigignal")]
        [ESTWBrowsableAttribute(true)]
        [Browsable(true)]
        public SignalSign Signalsign
        {
            get
            {
                return this.m_Vorsignal;
            }
            set
            {
                if (this.m_Vorsignal != value)
                {
                    this.m_Vorsignal = value;
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// Stored flag; the control repaints only when it changes. It is also set from a signal
        /// data provider.
        /// </summary>
        [DefaultValue(false)]
        [Category("ESTWDesigner")]
        [Description("Symbol steht links vom Gleis(default = false)")]
        [DisplayName("Symbol links vom Gleis")]
        [ESTWBrowsableAttribute(true)]
        [Browsable(true)]
        public bool IsLinksVomGleis
        {
            get
            {
                return this.m_bIsLinksVomGleis;
            }
            set
            {
                if (this.m_bIsLinksVomGleis != value)
                {
                    this.m_bIsLinksVomGleis = value;
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// Besides storing the state, this manages the blink subscription. Error and mistake states
        /// (signalled or receipted) attach to the static blink event, and OFF detaches from it.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(SignalstoerungState.OFF)]
        [Category("ESTWDesigner")]
        [Description("Vorsignal Störung/Fehler (default = OFF)")]
        [DisplayName("Vorsig. Störung/Fehler einschalten")]
        [ESTWBrowsableAttribute(true)]
        [Browsable(true)]
        public SignalstoerungState VorsignalStoerung
        {
            get
            {
                return this.m_VorsignalStoerung;
            }
            set
            {
                if (this.m_VorsignalStoerung != value)
                {
                    this.m_VorsignalStoerung = value;

                    // The null check keeps the handler from being added twice when switching
                    // between two error states.
                    if (this.m_VorsignalStoerung == SignalstoerungState.ERROR_SIGNALED ||
                        this.m_VorsignalStoerung == SignalstoerungState.ERROR_RECEIPTED ||
                        this.m_VorsignalStoerung == SignalstoerungState.MISTAKE_SIGNALED ||
                        this.m_VorsignalStoerung == SignalstoerungState.MISTAKE_RECEIPTED
                        )
                    {
                        if (this.m_SignalSignBlinkEventHandler == null)
                        {
                            this.m_SignalSignBlinkEventHandler = new BlinkEventHandler(this.AlleinstehendesVorsignal_EventBlink);
                            UiBase.EventBlink += this.m_SignalSignBlinkEventHandler;
                        }
                    }
                    else
                    {
                        // Only OFF detaches. Any other value leaves the existing subscription and
                        // blink phase as they are.
                        if (this.m_VorsignalStoerung == SignalstoerungState.OFF)
                        {
                            if (this.m_SignalSignBlinkEventHandler != null)
                            {
                                UiBase.EventBlink -= this.m_SignalSignBlinkEventHandler;
                                this.m_SignalSignBlinkEventHandler = null;
                                // Resets the phase so the head is drawn solid instead of staying
                                // transparent if the last tick was an off tick.
                                this.m_bBlinkState = true;
                            }
                        }
                    }

                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// Enables or disables the drawing of hit regions
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        [Category("ESTWDesigner")]
        [Description("Maustreffer Flächen anzeigen (default = false)")]
        [DisplayName("Maustreffer Flächen ein/aus")]
        [ESTWBrowsableAttribute(true)]
        [Browsable(true)]
        public bool ShowHitAreas
        {
            get
            {
                return this.m_bShowHitAreas;
            }
            set
            {
                // Repaints only on an actual change.
                if (this.m_bShowHitAreas != value)
                {
                    this.m_bShowHitAreas = value;
                    this.Invalidate();
                }
            }
        }
        #endregion

        #region ---------------------------------------------------------
        /// <summary>
        /// Maps the click into the symbol's rotated and scaled space and tests it against the
        /// symbol hit rectangle. A left click appends the signal command to the input line, and a
        /// right click selects the element and opens its context menu.
        /// </summary>
        private void AlleinstehendesVorsignal_MouseDown(object sender, MouseEventArgs e)
        {
            MouseButtons mouseButton = e.Button;

            // Get hit area in device coordinates
            Rectangle rectHit = new Rectangle(this.SymbolHitOffsetPoint, this.SymbolHitSize);

            // transform logical mouseposition to device coordinates
            System.Drawing.Point[] devicePoints = new System.Drawing.Point[1];
            // A temporary Graphics supplies the same transform used for painting, so the hit
            // rectangle and the mouse point are compared in one space.
            using (Graphics graphics = this.CreateGraphics())
            {
                graphics.ResetTransform();
                graphics.TranslateTransform(this.RotationFixPoint.X + this.Location.X, this.RotationFixPoint.Y + this.Location.Y);
                graphics.RotateTransform((float)this.RotationAngle);
                graphics.ScaleTransform(this.ScaleFactor, this.ScaleFactor);
                devicePoints[0] = e.Location;
                // The first argument is the destination space, so the point is converted from
                // device coordinates into the symbol's world coordinates.
                graphics.TransformPoints(CoordinateSpace.World, CoordinateSpace.Device, devicePoints);
            }

            // The cast runs before the null check. A null provider yields null here, and nothing
            // is done unless both providers are set.
            ISignalDataProvider signalDataProvider = (ISignalDataProvider)this.DataProvider;
            if (this.DataProvider != null && this.StateProvider != null)
            {
                if (rectHit.Contains(devicePoints[0]))
                {
                    // right mouse button clicked
                    if (mouseButton == MouseButtons.Right)
                    {
                        this.ShowSelectState = true;
                        this.ShowContextMenue(e.Location);
                    }
                    // left mouse button clicked
                    else if (mouseButton == MouseButtons.Left)
                    {
                        // Appends rather than replaces, so the command is concatenated onto
                        // anything already typed.
                        this.StateProvider.InputLine += signalDataProvider.EstwStellbefehl + signalDataProvider.Stellbefehl;
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the context menu on each call. The first item is the plain command, and the FPÜ
        /// and Andere submenus are added only when route state allows it and the input line is
        /// empty.
        /// </summary>
        private void ShowContextMenue(Point pt)
        {
            if (this.DataProvider is ISignalDataProvider && this.StateProvider != null)
            {
                ISignalDataProvider blockstelledataprovider = (ISignalDataProvider)this.DataProvider;
                m_menu.Items.Clear();
                m_menu.Closed += new ToolStripDropDownClosedEventHandler(this.OnContextmenueClosed);
                // The text of this item is the concatenated command. Clicking it falls into the
                // append branch of OnContextmenueClick.
                ToolStripItem menuItem1 = m_menu.Items.Add(blockstelledataprovider.EstwStellbefehl + blockstelledataprovider.Stellbefehl, null, new EventHandler(this.OnContextmenueClick));
                menuItem1.DisplayStyle = ToolStripItemDisplayStyle.Text;
                menuItem1.BackColor = Color.DarkGray;
                menuItem1.ToolTipText = "Stellbefehl";
                ToolStripItem menuItemEntry;

                // True when a route-completion start has been chosen without an end point, when a
                // route-arrangement start has been chosen without an end point, or when no context
                // menu type is active. The && terms bind before ||.
                bool allowFPÜ = (this.StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayEndpoint) == 0 && (this.StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayStartpoint) == ContextMenuTypes.CompleteRailwayStartpoint || (this.StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayEndpoint) == 0 && (this.StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayStartpoint) == ContextMenuTypes.ArrangeRailwayStartpoint || this.StateProvider.GetCurrentContextMenuType() == ContextMenuTypes.None;
                // The submenu commands replace the input line. They are offered only when the line
                // is empty, so no typed input is lost.
                if (allowFPÜ && string.IsNullOrEmpty(this.StateProvider.InputLine))
                {
                    ToolStripMenuItem item2 = (ToolStripMenuItem)this.m_menu.Items.Add("FPÜ");
                    item2.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    item2.BackColor = Color.LightGray;
                    item2.ToolTipText = "Fahrstraßenprüfung- und Überwachung";

                    menuItemEntry = item2.DropDownItems.Add("THU", null, new EventHandler(this.OnContextmenueClick));
                    menuItemEntry.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    menuItemEntry.BackColor = Color.LightGray;
                    menuItemEntry.ToolTipText = "gestörte technische Einrichtung im Fahrweg hilfsweise umgehen";
                }

                ToolStripMenuItem item3 = null;
                if (allowFPÜ && string.IsNullOrEmpty(this.StateProvider.InputLine))
                {
                    if (item3 == null)
                    {
                        item3 = (ToolStripMenuItem)this.m_menu.Items.Add("Andere");
                        item3.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item3.BackColor = Color.LightGray;
                        item3.ToolTipText = "Andere Befehle";
                    }
                    menuItemEntry = item3.DropDownItems.Add("FAE", null, new EventHandler(this.OnContextmenueClick));
                    menuItemEntry.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    menuItemEntry.BackColor = Color.LightGray;
                    menuItemEntry.ToolTipText = "Fahrstraße Einzelelement ohne Festlegung auflösen";
                    menuItemEntry = item3.DropDownItems.Add("FHAE", null, new EventHandler(this.OnContextmenueClick));
                    menuItemEntry.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    menuItemEntry.BackColor = Color.LightGray;
                    menuItemEntry.ToolTipText = "Fahrstraße Einzelelement hilfsauflösen";
                }

                // The menu is shown relative to the layer control, so pt is interpreted in that
                // control's coordinates.
                this.m_menu.Show(this.m_layerControl, pt);
                // The state provider is told the menu is open. OnContextmenueClosed clears this
                // flag again.
                this.StateProvider.ContextMenuVisible = true;
            }
        }

        /// <summary>
        /// Writes the chosen command into the input line. THU, FAE and FHAE replace the line with
        /// the item text, a comma and the signal command; any other item appends the signal
        /// command.
        /// </summary>
        private void OnContextmenueClick(object sender, EventArgs args)
        {
            ISignalDataProvider blockstelledataprovider = (ISignalDataProvider)this.DataProvider;

            // Menu items added with Items.Add or DropDownItems.Add are ToolStripMenuItem
            // instances, which derive from ToolStripDropDownItem, so they all pass this test.
            if (sender is ToolStripDropDownItem)
            {
                ToolStripDropDownItem menuItem = (ToolStripDropDownItem)sender;

                if (menuItem.Text == "THU")
                {
                    StateProvider.InputLine = "THU," + blockstelledataprovider.EstwStellbefehl + blockstelledataprovider.Stellbefehl;
                }
                else if (menuItem.Text == "FAE")
                {
                    StateProvider.InputLine = "FAE," + blockstelledataprovider.EstwStellbefehl + blockstelledataprovider.Stellbefehl;
                }
                else if (menuItem.Text == "FHAE")
                {
                    StateProvider.InputLine = "FHAE," + blockstelledataprovider.EstwStellbefehl + blockstelledataprovider.Stellbefehl;
                }
                else
                {
                    this.StateProvider.InputLine += blockstelledataprovider.EstwStellbefehl + blockstelledataprovider.Stellbefehl;
                }

                // Clears the selection highlight that the right click set.
                this.ShowSelectState = false;
            }
        }

        /// <summary>
        /// Undoes the state set when the menu was shown: the menu-visible flag and the selection
        /// highlight.
        /// </summary>
        private void OnContextmenueClosed(object sender, ToolStripDropDownClosedEventArgs args)
        {
            this.StateProvider.ContextMenuVisible = false;
            this.ShowSelectState = false;
        }

        /// <summary>
        /// Runs only once, guarded by m_bDisposed. The static blink event would otherwise keep a
        /// reference to this instance, so the handler is removed when disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!this.m_bDisposed)
            {
                base.Dispose(disposing);

                if (disposing)
                {
                    if (this.m_SignalSignBlinkEventHandler != null)
                    {
                        UiBase.EventBlink -= this.m_SignalSignBlinkEventHandler;
                        this.m_SignalSignBlinkEventHandler = null;
                    }
                }
            }
        }

        /// <summary>
        /// Hides the inherited parameterless Dispose, so it runs only when called through an
        /// AlleinstehendesVorsignal reference. It disposes managed resources and suppresses
        /// finalisation.
        /// </summary>
        public new void Dispose()
        {
            if (!this.m_bDisposed)
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }
        }
        #endregion

        #region ---------------------------------------------------------
        /// <summary>
        /// Wires only the MouseDown handler. Painting and blinking are attached elsewhere, through
        /// the overrides and VorsignalStoerung.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // AlleinstehendesVorsignal
            // 
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.AlleinstehendesVorsignal_MouseDown);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
