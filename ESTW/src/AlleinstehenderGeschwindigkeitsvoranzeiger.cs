/*
 * Draws a signal symbol and its text label onto a shared layer control, and turns mouse clicks on
 * the symbol into command strings for the state provider. Every paint method, bounds getter and
 * hit test first builds the same transform: reset, translate to RotationFixPoint, rotate by
 * RotationAngle, then scale by ScaleFactor. All coordinates that follow are given in unrotated
 * local units. The bounds getters add Location after transforming, while the paint methods and
 * MouseDown put Location into the translation. A left click on the symbol hit area appends the
 * provider's command to InputLine. A right click shows a context menu whose entries write
 * commands, and closing that menu clears the selection highlight.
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
    /// A sealed UiBase control that is visible in the designer. Location, RotationFixPoint,
    /// RotationAngle, ScaleFactor, the hit and overlay fields and the state and data providers are
    /// inherited, and the constructor only fills in the inherited geometry for this symbol.
    /// </summary>
    [DesignTimeVisible(true)]
    [Description("Alleinstehender Geschwindigkeitsvoranzeiger")]
    [Category("Appearance")]
    [System.ComponentModel.Designer(typeof(UiBaseDesigner))]
    public sealed class AlleinstehenderGeschwindigkeitsvoranzeiger : UiBase
    {
        #region MemberVariablen
        /// <summary>
        /// Read and written through ShowHitAreas. While it is true, the text and symbol hit
        /// rectangles are painted as hatched overlays on top of the drawing.
        /// </summary>
        private bool m_bShowHitAreas = false;   // Trefferflächen anzeigen / ausblenden
        /// <summary>
        /// Created once in the constructor and reused: ShowContextMenue clears its items and
        /// rebuilds them every time it opens the menu.
        /// </summary>
        private readonly ContextMenuStrip m_menu;

        /// <summary>
        /// Legt fest, ob das Signal links (true) oder rechts (false) vom Gleis steht.
        /// </summary>
        private bool m_bIsLinksVomGleis = false;

        /// <summary>
        /// Stays null unless something assigns it; Dispose(bool) checks for null before disposing
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion MemberVariablen

        #region Constructor
        /// <summary>
        /// Sets every offset and size in local units, before rotation and scaling, because all
        /// users apply the rotate and scale transform to these values afterwards.
        /// </summary>
        public AlleinstehenderGeschwindigkeitsvoranzeiger()
        {
            // Runs first so the MouseDown handler is attached before the control is used.
            InitializeComponent();

            // The Size of the overlay  
            m_overlaySize = new Size(38, 23);

            // Overlay
            m_overlayOffsetPoint = new Point(34, 7 /* 27 - 20*/);

            // Parameter for moving visu
            m_arrangeRailwayHitOffsetPoint = new Point(0, 0);
            // Both the offset and the size are zero, so this element sets no arrange-railway hit
            // area of its own.
            m_arrangeRailwayHitSize = new Size(0, 0);

            // Symbol hit area
            m_symbolHitOffsetPoint = new Point(37, 10);
            // In local units this rectangle covers x 37 to 68 and y 10 to 28, because
            // Rectangle.Contains excludes the right and bottom edges. That region is what
            // MouseDown tests, and it lies over the polygon drawn between x 38 and 69 and y 11 and
            // 27.
            m_symbolHitSize = new Size(32, 19); // ! Breite zwingend ungerade

            // Select Value
            m_selectStateSize = new Size(88, 20);

            // Contextmenu
            m_menu = new ContextMenuStrip();
        }
        #endregion Constructor

        #region Overriden by UIBase - Basic Informational Properties
        // Override base 
        public override Rectangle GetRectangleSignalSymbols
        {
            // The result is cached in m_rectSignalSymbol. It is only recomputed while that field
            // is empty, so the cached value stays in place until the field is emptied again.
            get
            {
                // A disposed layer control yields an empty rectangle, which is stored but still
                // counts as empty, so the next call tries again.
                if (!m_rectSignalSymbol.IsEmpty)
                {
                    return m_rectSignalSymbol;
                }

                // This is the value returned, and cached as empty, when the layer control is
                // already disposed.
                Rectangle calcRec = new Rectangle(0, 0, 0, 0);

                // Prüfen, ob der Layercontrol schon (wieder) disposed ist.
                if (!Layercontrol.IsDisposed)
                {
                    // Symbol
                    Graphics graph = Layercontrol.CreateGraphics();
                    // The Graphics is only used to compose the matrix and nothing is drawn with
                    // it. Location is left out of the translation here and added at the end
                    // instead.
                    graph.ResetTransform();
                    //Place 0,0 of Graph at designed location and it's rotation Point (RotationFixPoint is part of the Designer XML File - maybe there's no need for backforward compatibility
                    graph.TranslateTransform(RotationFixPoint.X, RotationFixPoint.Y);
                    //Make the Graph draw rotated
                    graph.RotateTransform(RotationAngle);
                    //Fit this 38/30/24-Vrs.-Object in a 60x40 Layercontrol and make it smoothly scalable in the same ratio
                    graph.ScaleTransform(ScaleFactor, ScaleFactor);

                    // Przeliczenie w 'dół'
                    Matrix matrix = graph.Transform;
                    // The matrix is taken before the Graphics is disposed, and only the matrix is
                    // used from here on.
                    graph.Dispose();
                    // The four corners of the box (38,9)-(72,29) in local units, stored as two
                    // diagonals: points 0 and 1 run from top left to bottom right, and points 2
                    // and 3 from bottom left to top right.
                    System.Drawing.Point[] pointArray = new System.Drawing.Point[4];

                    //Top left
                    pointArray[0].X = 38;
                    pointArray[0].Y = 9;
                    //Bottom right
                    pointArray[1].X = 72;
                    pointArray[1].Y = 29;

                    //Top right
                    pointArray[2].X = 38;
                    pointArray[2].Y = 29;
                    //Bottom left
                    pointArray[3].X = 72;
                    pointArray[3].Y = 9;

                    // Transform to the "down" (abculated) sized Matrix with rotation and scaling
                    matrix.TransformPoints(pointArray);

                    // After rotation, point 0 may lie right of or below point 1. Each branch picks
                    // the smaller coordinate per axis so FromLTRB always gets left <= right and
                    // top <= bottom. Example: at 180 degrees, scale 1 and fix point (0,0), the
                    // points become (-38,-9) and (-72,-29), so the last branch gives
                    // LTRB(-72,-29,-38,-9).
                    if (pointArray[0].X <= pointArray[1].X & pointArray[0].Y <= pointArray[1].Y)
                        calcRec = Rectangle.FromLTRB(pointArray[0].X, pointArray[0].Y, pointArray[1].X, pointArray[1].Y);
                    else if (pointArray[0].X <= pointArray[1].X & pointArray[0].Y > pointArray[1].Y)
                        calcRec = Rectangle.FromLTRB(pointArray[0].X, pointArray[1].Y, pointArray[1].X, pointArray[0].Y);
                    else if (pointArray[0].X > pointArray[1].X & pointArray[0].Y <= pointArray[1].Y)
                        calcRec = Rectangle.FromLTRB(pointArray[1].X, pointArray[0].Y, pointArray[0].X, pointArray[1].Y);
                    else
                        calcRec = Rectangle.FromLTRB(pointArray[1].X, pointArray[1].Y, pointArray[0].X, pointArray[0].Y);


                    Rectangle unionRec2;
                    // The same ordering is applied to the other diagonal, so that both transformed
                    // diagonals are available as boxes.
                    if (pointArray[2].X <= pointArray[3].X & pointArray[2].Y <= pointArray[3].Y)
                        unionRec2 = Rectangle.FromLTRB(pointArray[2].X, pointArray[2].Y, pointArray[3].X, pointArray[3].Y);
                    else if (pointArray[2].X <= pointArray[3].X & pointArray[2].Y > pointArray[3].Y)
                        unionRec2 = Rectangle.FromLTRB(pointArray[2].X, pointArray[3].Y, pointArray[3].X, pointArray[2].Y);
                    else if (pointArray[2].X > pointArray[3].X & pointArray[2].Y <= pointArray[3].Y)
                        unionRec2 = Rectangle.FromLTRB(pointArray[3].X, pointArray[2].Y, pointArray[2].X, pointArray[3].Y);
                    else
                        unionRec2 = Rectangle.FromLTRB(pointArray[3].X, pointArray[3].Y, pointArray[2].X, pointArray[2].Y);

                    // The union of the two diagonal boxes is the axis-aligned box around all four
                    // transformed corners, which also holds for angles that are not multiples of
                    // 90 degrees.
                    calcRec = Rectangle.Union(calcRec, unionRec2);

                    // because of the Graphics rotation & scaling there wont be no need of additional
                    // addition of possible drawing point deviations
                    calcRec.X = calcRec.X + Location.X;
                    // The matrix was built without Location, so the control's position on the
                    // layer is added here to give layer coordinates.
                    calcRec.Y = calcRec.Y + Location.Y;
                }

                // Caches the result for later calls, including the empty result from a disposed
                // layer control.
                m_rectSignalSymbol = calcRec;

                return m_rectSignalSymbol;
            }
        }

        /// <summary>
        /// Follows the same caching and transform steps as GetRectangleSignalSymbols, but for the
        /// text area left of the symbol. It transforms only the two corners (-29,9) and (34,23) of
        /// one diagonal and returns the box they span.
        /// </summary>
        public override Rectangle GetRectangleTexts
        {
            get
            {
                if (!m_rectText.IsEmpty)
                {
                    return m_rectText;
                }

                Rectangle calcRec = new Rectangle(0, 0, 0, 0);

                // Prüfen, ob der Layercontrol schon (wieder) disposed ist.
                if (!Layercontrol.IsDisposed)
                {
                    // Symbol
                    Graphics graph = Layercontrol.CreateGraphics();
                    graph.ResetTransform();
                    //Place 0,0 of Graph at designed location and it's rotation Point (RotationFixPoint is part of the Designer XML File - maybe there's no need for backforward compatibility
                    graph.TranslateTransform(RotationFixPoint.X, RotationFixPoint.Y);

                    //Make the Graph draw rotated
                    graph.RotateTransform(RotationAngle);
                    //Fit this 38/30/24-Vrs.-Object in a 60x40 Layercontrol and make it smoothly scalable in the same ratio
                    graph.ScaleTransform(ScaleFactor, ScaleFactor);

                    // Przeliczenie w 'dół'
                    Matrix matrix = graph.Transform;
                    graph.Dispose();
                    // Only one diagonal is used here, so there is no union step.
                    System.Drawing.Point[] pointArray = new System.Drawing.Point[2];

                    //Top left
                    pointArray[0].X = -29;
                    pointArray[0].Y = 9;
                    //Bottom right
                    pointArray[1].X = 34;
                    pointArray[1].Y = 23;

                    // Transform to the "down" (abculated) sized Matrix with rotation and scaling
                    matrix.TransformPoints(pointArray);

                    // Orders the two transformed corners per axis, in the same way as the symbol
                    // getter.
                    if (pointArray[0].X <= pointArray[1].X & pointArray[0].Y <= pointArray[1].Y)
                        calcRec = Rectangle.FromLTRB(pointArray[0].X, pointArray[0].Y, pointArray[1].X, pointArray[1].Y);
                    else if (pointArray[0].X <= pointArray[1].X & pointArray[0].Y > pointArray[1].Y)
                        calcRec = Rectangle.FromLTRB(pointArray[0].X, pointArray[1].Y, pointArray[1].X, pointArray[0].Y);
                    else if (pointArray[0].X > pointArray[1].X & pointArray[0].Y <= pointArray[1].Y)
                        calcRec = Rectangle.FromLTRB(pointArray[1].X, pointArray[0].Y, pointArray[0].X, pointArray[1].Y);
                    else
                        calcRec = Rectangle.FromLTRB(pointArray[1].X, pointArray[1].Y, pointArray[0].X, pointArray[0].Y);

                    // because of the Graphics rotation & scaling there wont be no need of additional
                    // addition of possible drawing point deviations
                    calcRec.X = calcRec.X + Location.X;
                    // The matrix is built without Location, so the layer offset is added
                    // afterwards.
                    calcRec.Y = calcRec.Y + Location.Y;
                }

                // Cached until m_rectText is emptied again.
                m_rectText = calcRec;

                return m_rectText;
            }
        }


        /// <summary>
        /// The selection border and connection blocks use the symbol box only, so the text area is
        /// not included.
        /// </summary>
        public override Rectangle GetRectangleObjectSelectionBorderAndConnectionBlocks
        {
            get
            {
                return GetRectangleSignalSymbols;
            }
        }

        /// <summary>
        /// The selection grid uses the same symbol-only box as the selection border.
        /// </summary>
        public override Rectangle GetRectangleSelectionGrids
        {
            get
            {
                return GetRectangleSignalSymbols;
            }
        }

        #endregion Overriden by UIBase - Basic Informational Properties

        /// <summary>
        /// Paints the symbol onto the layer-wide Graphics, which is why Location is part of the
        /// translation here, unlike in the bounds getters.
        /// </summary>
        public override void OnPaint_SignalSymbols(object sender, PaintEventArgs eventArgs)
        {
            Graphics graphics = eventArgs.Graphics;
            // Drops any transform an earlier painter left on the shared Graphics before this
            // element's own transform is applied.
            graphics.ResetTransform();
            graphics.TranslateTransform(RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y);
            graphics.RotateTransform(RotationAngle);
            graphics.ScaleTransform(ScaleFactor, ScaleFactor);

            // The fill colour follows the selection state: black under a solid highlight,
            // otherwise white.
            EstwColor color = GetColor();

            // Signal zeichnen (mittels Polygon)
            using (GraphicsPath signalPath = new GraphicsPath())
            {
                /* Erklärung zum Signalpolygon:
                 * [0..3]    => oberer Vorsignalbalken 38/11 links 42/11 42/16 54/16
                 * [4..6]    => Hp-Symbol 54/19 69//11 69/27
                 * [7..11]   => unterer Vorsignalbalken 54/19 54/22 42/22 42/27 38/27
                 * */

                System.Drawing.Point[] signalPolygon = new System.Drawing.Point[12];

                // Signal
                //Oberer Balken
                signalPolygon[0].X = 38;
                signalPolygon[0].Y = 11;
                signalPolygon[1].X = 42;
                signalPolygon[1].Y = 11;
                signalPolygon[2].X = 42;
                signalPolygon[2].Y = 16;
                signalPolygon[3].X = 54;
                signalPolygon[3].Y = 16;

                // Points 4 and 7 are the same point (54,19). The outline runs out to the
                // right-hand part through 5 and 6 and comes back to that point, so the bars and
                // the right-hand part form one filled polygon.
                signalPolygon[4].X = 54;
                signalPolygon[4].Y = 19;
                // rechte Flachseite des Hp-Lichtes
                signalPolygon[5].X = 69;
                signalPolygon[5].Y = 11;
                signalPolygon[6].X = 69;
                signalPolygon[6].Y = 27;

                signalPolygon[7].X = 54;
                signalPolygon[7].Y = 19;
                // Unterer Balken
                signalPolygon[8].X = 54;
                signalPolygon[8].Y = 22;
                signalPolygon[9].X = 42;
                signalPolygon[9].Y = 22;
                signalPolygon[10].X = 42;
                signalPolygon[10].Y = 27;
                signalPolygon[11].X = 38;
                signalPolygon[11].Y = 27;

                // AddPolygon closes the figure from point 11 (38,27) back to point 0 (38,11),
                // which forms the left edge of the bars.
                signalPath.AddPolygon(signalPolygon);

                using (SolidBrush signalBrush = new SolidBrush(color))
                {
                    // With smoothing off, the polygon is filled with hard pixel edges.
                    graphics.SmoothingMode = SmoothingMode.None;
                    graphics.FillPath(signalBrush, signalPath);
                    graphics.SmoothingMode = SmoothingMode.None;
                }
            }
        }

        /// <summary>
        /// Draws nothing unless ShowSelectState is set. The highlight is drawn under this element's
        /// own transform, including Location.
        /// </summary>
        public override void OnPaint_SelectionGrids(object sender, PaintEventArgs eventArgs)
        {
            // Zeige Selectstatus
            if (ShowSelectState)
            {
                Graphics graphics = eventArgs.Graphics;
                graphics.ResetTransform();
                graphics.TranslateTransform(RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y);
                graphics.RotateTransform(RotationAngle);
                graphics.ScaleTransform(ScaleFactor, ScaleFactor);

                // In local units this covers x -15 to 73 and y 9 to 29, which spans both the text
                // area and the symbol. Its 88 by 20 size matches m_selectStateSize.
                Rectangle rect = new Rectangle(-15, 9, 88, 20);

                // Hatch draws a 50% hatch of SelectStateColor over BackColor. Every other
                // brush type fills solid.
                if (SelectStateBrush == SelectStateBrushType.Hatch && ShowSelectState)
                {
                    using (HatchBrush selectStateBrush = new HatchBrush(HatchStyle.Percent50, SelectStateColor, BackColor))
                    {
                        graphics.FillRectangle(selectStateBrush, rect);
                    }
                }
                else
                {
                    using (SolidBrush selectStateBrush = new SolidBrush(SelectStateColor))
                    {
                        graphics.FillRectangle(selectStateBrush, rect);
                    }
                }
            }
        }

        /// <summary>
        /// Draws Text so that it ends at local x 36, just left of the symbol at 38, and records the
        /// text hit area the first time. Angles between 90 and 270 degrees get their own transform
        /// so the text is not drawn upside down.
        /// </summary>
        public override void OnPaint_Texts(object sender, PaintEventArgs eventArgs)
        {
            Graphics graphics = eventArgs.Graphics;
            graphics.ResetTransform();
            graphics.TranslateTransform(RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y);
            graphics.RotateTransform(RotationAngle);
            graphics.ScaleTransform(ScaleFactor, ScaleFactor);

            // Adjust Layout
            // Layout nachdem die Texgröße ermittelt wurde
            Rectangle textRect;
            // Status
            string status = Text;
            // All cases set Y 7 and Height 20. X and Width are replaced after measuring below, so
            // in practice only Y and Height come from this switch.
            switch (status.Length)
            {
                case 0:
                    {
                        textRect = new Rectangle(21, 7, 6, 20); // (38 - 5 - Mittig Text)
                        break;
                    }
                case 1:
                    {
                        textRect = new Rectangle(21, 7, 15, 20); // (38 - 5 - Mittig Text)
                        break;
                    }
                case 2:
                    {
                        textRect = new Rectangle(12, 7, 24, 20);
                        break;
                    }
                case 3:
                    {
                        textRect = new Rectangle(3, 7, 33, 20);
                        break;
                    }
                case 4:
                    {
                        textRect = new Rectangle(-7, 7, 43, 20);
                        break;
                    }
                case 5:
                    {
                        textRect = new Rectangle(-16, 7, 52, 20);
                        break;
                    }
                default:
                    {
                        textRect = new Rectangle(-25, 7, 61, 20);
                        break;
                    }
            }
            // Measures the string under the current transform, so the result is in local units.
            SizeF sizef = graphics.MeasureString(status, SignalFont);
            // auf ganze Zahlen runden
            textRect.Width = (int)(sizef.Width + 1.5f);
            // Keeps the right edge at x 36 whatever the length: a width of 21 gives X 15.
            textRect.X = 36 - textRect.Width;

            // The anchor is the bottom-right corner of the text rectangle, for example (36,27),
            // transformed to device coordinates. Only the rotated branch below uses it.
            Matrix transform = graphics.Transform;
            System.Drawing.Point[] textAnchor = new System.Drawing.Point[1];
            textAnchor[0].X = textRect.X + textRect.Width;
            textAnchor[0].Y = textRect.Y + textRect.Height;
            transform.TransformPoints(textAnchor);

            // textHitOffsetPoint und textHitSize müssen nach der Berechnung für eventuelle Rotationen neu ermittelt werden!
            if (TextHitOffsetPoint == Point.Empty) m_textHitOffsetPoint = new Point(textRect.X, textRect.Y + 2); // neu berechnen!
            // Both hit values are set only while they are empty, so they are taken from the first
            // painted text. Example: a width of 21 gives offset (15,9) and size (21,23).
            if (TextHitSize == System.Drawing.Size.Empty) m_textHitSize = new Size(textRect.Width, textRect.Height + 3);

            EstwColor textColor = GetTextColor();

            // Rotated Text
            GraphicsState state = null;
            // For angles strictly between 90 and 270, the transform is rebuilt around the anchor
            // with a rotation of RotationAngle - 180. At exactly 180 the text is therefore drawn
            // unrotated. The saved state allows the original transform to be restored afterwards.
            if (RotationAngle > 90 && RotationAngle < 270)
            {
                state = graphics.Save();
                graphics.ResetTransform();
                double sinus = Math.Sin(Math.PI * RotationAngle / 180);
                double cosinus = Math.Cos(Math.PI * RotationAngle / 180);
                // The anchor is shifted by the font size minus one, split by sine and cosine and
                // scaled. Example: at 180 degrees with font size 8 and scale 1, dfh is 0 and dfv
                // is -7, so the origin moves 7 units above the anchor.
                int dfh = (int)((SignalFont.Size - 1) * sinus * ScaleFactor);
                int dfv = (int)((SignalFont.Size - 1) * cosinus * ScaleFactor);
                graphics.TranslateTransform(textAnchor[0].X - dfh, textAnchor[0].Y + dfv);
                graphics.RotateTransform((180 - RotationAngle) * (-1));
                graphics.ScaleTransform(ScaleFactor, ScaleFactor);
                // In the rebuilt frame the text starts just right of the anchor instead of at its
                // measured X.
                textRect.X = 1;
            }

            // Draw Text
            using (SolidBrush textBrush = new SolidBrush(textColor))
            {
                using (Font font = SignalFont)
                {
                    Rectangle drawRect = textRect;
                    // Only the local copy grows by 2; textRect, from which the hit area was
                    // already taken, is not changed.
                    drawRect.Height += 2;
                    graphics.DrawString(status, font, textBrush, drawRect, StringFormat.GenericDefault);
                }
            }

            // Rotation Restore
            if (RotationAngle > 90 && RotationAngle < 270)
            {
                // Restoring brings back the symbol's rotated frame, so the hit overlays below line
                // up with what MouseDown tests.
                if (state != null)
                {
                    graphics.Restore(state);
                }
            }

            // The overlays are drawn in local units under the same transform that MouseDown
            // inverts, so they show exactly the areas that respond to clicks.
            if (ShowHitAreas)
            {
                // Text
                using (HatchBrush hatchBrush = new HatchBrush(HatchStyle.Percent50, Color.Pink))
                {
                    Rectangle hitText = new Rectangle(TextHitOffsetPoint, TextHitSize);
                    graphics.FillRectangle(hatchBrush, hitText);
                }

                // Symbol
                using (HatchBrush hatchBrush = new HatchBrush(HatchStyle.Percent50, Color.LightGreen))
                {
                    Rectangle hitSymbol = new Rectangle(SymbolHitOffsetPoint, SymbolHitSize);
                    graphics.FillRectangle(hatchBrush, hitSymbol);
                }
            }
        }

        /// <summary>
        /// Paints the symbol and the text together in one pass. The translation leaves out
        /// Location, and the text rectangle comes straight from the length switch without any
        /// measuring.
        /// </summary>
        private void AlleinstehenderGeschwindigkeitsvoranzeiger_EventPaintObject(object sender, PaintEventArgs e)
        {
            Graphics graphics = e.Graphics;
            graphics.ResetTransform();
            graphics.TranslateTransform(RotationFixPoint.X, RotationFixPoint.Y);
            graphics.RotateTransform(RotationAngle);
            graphics.ScaleTransform(ScaleFactor, ScaleFactor);

            // Uses the same selection-dependent fill colour as OnPaint_SignalSymbols.
            EstwColor color = GetColor();

            // Signal zeichnen (mittels Polygon)
            using (GraphicsPath signalPath = new GraphicsPath())
            {
                /* Erklärung zum Signalpolygon:
                 * [0..3]    => oberer Vorsignalbalken 38/11 links 42/11 42/16 54/16
                 * [4..6]    => Hp-Symbol 54/19 69//11 69/27
                 * [7..11]   => unterer Vorsignalbalken 54/19 54/22 42/22 42/27 38/27
                 * */

                System.Drawing.Point[] signalPolygon = new System.Drawing.Point[12];

                // Signal
                //Oberer Balken
                signalPolygon[0].X = 38;
                signalPolygon[0].Y = 11;
                signalPolygon[1].X = 42;
                signalPolygon[1].Y = 11;
                signalPolygon[2].X = 42;
                signalPolygon[2].Y = 16;
                signalPolygon[3].X = 54;
                signalPolygon[3].Y = 16;

                signalPolygon[4].X = 54;
                signalPolygon[4].Y = 19;
                // rechte Flachseite des Hp-Lichtes
                signalPolygon[5].X = 69;
                signalPolygon[5].Y = 11;
                signalPolygon[6].X = 69;
                signalPolygon[6].Y = 27;

                signalPolygon[7].X = 54;
                signalPolygon[7].Y = 19;
                // Unterer Balken
                signalPolygon[8].X = 54;
                signalPolygon[8].Y = 22;
                signalPolygon[9].X = 42;
                signalPolygon[9].Y = 22;
                signalPolygon[10].X = 42;
                signalPolygon[10].Y = 27;
                signalPolygon[11].X = 38;
                signalPolygon[11].Y = 27;

                signalPath.AddPolygon(signalPolygon);

                using (SolidBrush signalBrush = new SolidBrush(color))
                {
                    graphics.SmoothingMode = SmoothingMode.None;
                    graphics.FillPath(signalBrush, signalPath);
                    graphics.SmoothingMode = SmoothingMode.None;
                }

                // Adjust Layout
                // Layout nachdem die Texgröße ermittelt wurde
                Rectangle textRect;
                // Status
                string status = Text;
                // Widths grow by about 9 units per character, and every length except 0 ends at x
                // 36. For example, length 3 gives (3,9,33,14). Strings longer than five characters
                // all get the default width of 61.
                switch (status.Length)
                {
                    case 0:
                        {
                            textRect = new Rectangle(21, 9, 6, 14); // (38 - 5 - Mittig Text)
                            break;
                        }
                    case 1:
                        {
                            textRect = new Rectangle(21, 9, 15, 14); // (38 - 5 - Mittig Text)
                            break;
                        }
                    case 2:
                        {
                            textRect = new Rectangle(12, 9, 24, 14);
                            break;
                        }
                    case 3:
                        {
                            textRect = new Rectangle(3, 9, 33, 14);
                            break;
                        }
                    case 4:
                        {
                            textRect = new Rectangle(-7, 9, 43, 14);
                            break;
                        }
                    case 5:
                        {
                            textRect = new Rectangle(-16, 9, 52, 14);
                            break;
                        }
                    default:
                        {
                            textRect = new Rectangle(-25, 9, 61, 14);
                            break;
                        }
                }

                // As in OnPaint_Texts, the bottom-right corner of the text rectangle is
                // transformed to device coordinates for the rotated branch.
                Matrix transform = graphics.Transform;
                System.Drawing.Point[] textAnchor = new System.Drawing.Point[1];
                textAnchor[0].X = textRect.X + textRect.Width;
                textAnchor[0].Y = textRect.Y + textRect.Height;
                transform.TransformPoints(textAnchor);

                // textHitOffsetPoint und textHitSize müssen nach der Berechnung für eventuelle Rotationen neu ermittelt werden!
                if (TextHitOffsetPoint == Point.Empty) m_textHitOffsetPoint = new Point(textRect.X, textRect.Y + 2); // neu berechnen!
                // Set only while empty. With Y 9 and Height 14 here, this gives a hit offset Y of
                // 11 and a height of 17.
                if (TextHitSize == System.Drawing.Size.Empty) m_textHitSize = new Size(textRect.Width, textRect.Height + 3);

                EstwColor textColor = GetTextColor();

                // Rotated Text
                GraphicsState state = null;
                // Rebuilds the transform around the anchor with a rotation of RotationAngle - 180,
                // as in OnPaint_Texts.
                if (RotationAngle > 90 && RotationAngle < 270)
                {
                    state = graphics.Save();
                    graphics.ResetTransform();
                    double sinus = Math.Sin(Math.PI * RotationAngle / 180);
                    double cosinus = Math.Cos(Math.PI * RotationAngle / 180);
                    int dfh = (int)((SignalFont.Size - 1) * sinus * ScaleFactor);
                    int dfv = (int)((SignalFont.Size - 1) * cosinus * ScaleFactor);
                    graphics.TranslateTransform(textAnchor[0].X - dfh, textAnchor[0].Y + dfv);
                    graphics.RotateTransform((180 - RotationAngle) * (-1));
                    graphics.ScaleTransform(ScaleFactor, ScaleFactor);
                    textRect.X = 1;
                }

                // Draw Text
                using (SolidBrush textBrush = new SolidBrush(textColor))
                {
                    using (Font font = SignalFont)
                    {
                        Rectangle drawRect = textRect;
                        // In the rotated frame the rectangle is also moved 6 units up.
                        // OnPaint_Texts does not make this adjustment.
                        if (RotationAngle > 90 && RotationAngle < 270)
                        {
                            drawRect.Y -= 6;
                        }
                        drawRect.Height += 2;
                        graphics.DrawString(status, font, textBrush, drawRect, StringFormat.GenericDefault);
                    }
                }

                // Rotation Restore
                if (RotationAngle > 90 && RotationAngle < 270)
                {
                    if (state != null)
                    {
                        graphics.Restore(state);
                    }
                }
            }

            // The overlays are drawn after the transform has been restored, so they appear in the
            // symbol's rotated local frame.
            if (ShowHitAreas)
            {
                // Text
                using (HatchBrush hatchBrush = new HatchBrush(HatchStyle.Percent50, Color.Pink))
                {
                    Rectangle hitText = new Rectangle(TextHitOffsetPoint, TextHitSize);
                    graphics.FillRectangle(hatchBrush, hitText);
                }

                // Symbol
                using (HatchBrush hatchBrush = new HatchBrush(HatchStyle.Percent50, Color.LightGreen))
                {
                    Rectangle hitSymbol = new Rectangle(SymbolHitOffsetPoint, SymbolHitSize);
                    graphics.FillRectangle(hatchBrush, hitSymbol);
                }
            }
        }


        /// <summary>
        /// The label is red in every state.
        /// </summary>
        private EstwColor GetTextColor()
        {
            return EstwColor.RedColor;
        }

        /// <summary>
        /// Used by both painters for the symbol fill. It returns black only for a solid highlight
        /// that is currently shown, and white in every other case.
        /// </summary>
        private EstwColor GetColor()
        {
            // While the selection is shown as a solid fill, the symbol is drawn black so it stays
            // visible on the highlight. Otherwise it is white.
            if (SelectStateBrush == SelectStateBrushType.Solid && ShowSelectState)
            {
                // Fläche wird gefüllt (Hardcoding)
                return EstwColor.BlackColor;
            }

            // Fläche wird gefüllt (Hardcoding)
            return EstwColor.WhiteColor;
        }

        /// <summary>
        /// Wird benötigt damit das zugehörige Signal im Editor angezeigt wird (die Werte des Standard-Signals werden zugewiesen).
        /// Ist nach Laden des Files überschrieben worden
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public override ESTW.ClientServerInterfaces.ESTWStellwerk.IDataProvider DataProvider
        {
            // basisclass code
            set
            {
                // Basisclass setzen
                base.DataProvider = value;

                // Only a signal data provider carries the side-of-track flag. With any other
                // provider the flag keeps its previous value.
                if (DataProvider is ISignalDataProvider)
                {
                    ISignalDataProvider provider = (ISignalDataProvider)DataProvider;
                    // Goes through the property setter, so the control is repainted only if the
                    // value actually changes.
                    IsLinksVomGleis = provider.IsLinksVomGleis;
                }

                return;
            }
            get
            {
                return base.DataProvider;
            }
        }


        /// <summary>
        /// Definiert, ob der Trefferbereich grafisch angezeigt wird oder nicht.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("ESTWDesigner")]
        [DisplayName("Maustreffer Flächen ein/aus")]
        [ESTWBrowsable(true)]
        [Description("Maustreffer Flächen anzeigen (default = false)")]
        [DefaultValue(false)]
        [Browsable(true)]
        public bool ShowHitAreas
        {
            get
            {
                return m_bShowHitAreas;
            }
            set
            {
                // Avoids a repaint when the value does not change.
                if (m_bShowHitAreas == value)
                {
                    // Falls der Wert mit dem übergebenen Wert übereinstimmt, brechen wir hier ab.
                    return;
                }

                m_bShowHitAreas = value;

                // Invalidieren des Layers.
                Invalidate();
            }
        }

        /// <summary>
        /// Definiert, ob das Symbol links vom Gleis steht.
        /// </summary>
        [Category("ESTWDesigner")]
        [DisplayName("Symbol links vom Gleis")]
        [ESTWBrowsable(true)]
        [Description("Symbol steht links vom Gleis(default = false)")]
        [DefaultValue(false)]
        [Browsable(true)]
        public bool IsLinksVomGleis
        {
            get
            {
                return m_bIsLinksVomGleis;
            }
            set
            {
                // The drawing code in this class does not read this flag. Changing it only stores
                // the value and repaints the control.
                if (m_bIsLinksVomGleis != value)
                {
                    m_bIsLinksVomGleis = value;

                    // Invalidieren des Layers.
                    Invalidate();
                }
            }
        }


        #region GUI-Methods
        /// <summary>
        /// Maps the click back into local units by applying the inverse of the paint transform,
        /// then tests it against the symbol hit rectangle. Example: rotation 0, scale 1, fix point
        /// (10,10) and Location (100,50) turn the point (150,80) into (40,20), which lies inside
        /// the hit area.
        /// </summary>
        private void AlleinstehenderGeschwindigkeitsvoranzeiger_MouseDown(object sender, MouseEventArgs e)
        {
            // Falls die rechte Maustaste geklickt wird, soll das Kontextmenü des Signals aufgerufen werden
            MouseButtons button = e.Button;

            // Treffer?
            Rectangle hit = new Rectangle(SymbolHitOffsetPoint, SymbolHitSize);
            System.Drawing.Point[] pts = new System.Drawing.Point[1];
            // The Graphics is created only to compute this mapping and is disposed at the end of
            // the using block.
            using (Graphics graphics = CreateGraphics())
            {
                graphics.ResetTransform();
                graphics.TranslateTransform(RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y);
                graphics.RotateTransform(RotationAngle);
                graphics.ScaleTransform(ScaleFactor, ScaleFactor);
                pts[0] = e.Location;
                // Converting from Device to World applies the inverse of the world transform built
                // above.
                graphics.TransformPoints(CoordinateSpace.World, CoordinateSpace.Device, pts);
            }

            // Without a signal data provider and a state provider, clicks are ignored even when
            // they hit the symbol.
            if (DataProvider is ISignalDataProvider && StateProvider != null)
            {
                ISignalDataProvider provider = (ISignalDataProvider)DataProvider;

                // Aktion bei Treffer
                if (hit.Contains(pts[0]))
                {
                    // Only the left and right buttons act. The right button turns on the highlight
                    // before the menu opens, and the menu is placed at the click point as given in
                    // e.Location.
                    if (button == MouseButtons.Right)
                    {
                        // Show Contextmenu
                        ShowSelectState = true;
                        ShowContextMenue(e.Location);
                    }
                    else if (button == MouseButtons.Left)
                    {
                        // Send Command to core
                        StateProvider.InputLine += provider.EstwStellbefehl + provider.Stellbefehl;
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the menu each time. The first entry is always the provider's command; the extra
        /// entries are added only when the context-menu state allows them and InputLine is empty.
        /// </summary>
        private void ShowContextMenue(Point pt)
        {
            if (DataProvider is ISignalDataProvider && StateProvider != null)
            {
                ISignalDataProvider provider = (ISignalDataProvider)DataProvider;

                // Removes the entries from the previous opening, so each menu reflects the current
                // provider and InputLine.
                m_menu.Items.Clear();
                m_menu.Closed += new ToolStripDropDownClosedEventHandler(OnContextmenueClosed);

                // Stellbefehl
                ToolStripItem ti = m_menu.Items.Add(provider.EstwStellbefehl + provider.Stellbefehl, null, OnContextmenueClick);
                // This is the entry whose click falls through to the default branch in
                // OnContextmenueClick and appends the command.
                ti.DisplayStyle = ToolStripItemDisplayStyle.Text;
                ti.BackColor = Color.DarkGray;
                ti.ToolTipText = "Stellbefehl";

                // FPÜ (if allowed)
                // Contextmenu-Mask gesetzt (Flags) und / oder Contextmenu-Type 0 UND InputLine bereits gefüllt ?
                bool menuAllowed = (((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayEndpoint) == 0
                                       && (StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayStartpoint) == ContextMenuTypes.CompleteRailwayStartpoint)
                                    || ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayEndpoint) == 0
                                       && (StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayStartpoint) == ContextMenuTypes.ArrangeRailwayStartpoint)
                                    || StateProvider.GetCurrentContextMenuType() == 0);

                // menuAllowed is true when the menu type is 0, or when a start-point flag is set
                // without its matching end-point flag for either the complete or the arrange
                // railway. Example: CompleteRailwayStartpoint alone passes, while it fails
                // together with CompleteRailwayEndpoint if no arrange start-point flag is set.
                if (menuAllowed && string.IsNullOrEmpty(StateProvider.InputLine))
                {
                    ToolStripMenuItem fpue = (ToolStripMenuItem)m_menu.Items.Add("FPÜ");
                    fpue.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    fpue.BackColor = Color.LightGray;
                    fpue.ToolTipText = "Fahrstraßenprüfung- und Überwachung";
                    ToolStripItem thu = fpue.DropDownItems.Add("THU", null, OnContextmenueClick);
                    thu.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    thu.BackColor = Color.LightGray;
                    thu.ToolTipText = "gestörte technische Einrichtung im Fahrweg hilfsweise umgehen";
                }

                // andere Befehle
                ToolStripMenuItem others = null;
                // Uses the same condition as the entry above, so the two groups of extra entries
                // always appear together or not at all.
                if (menuAllowed && string.IsNullOrEmpty(StateProvider.InputLine))
                {
                    if (others == null)
                    {
                        others = (ToolStripMenuItem)m_menu.Items.Add("Andere");
                        others.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        others.BackColor = Color.LightGray;
                        others.ToolTipText = "Andere Befehle";
                    }
                    ToolStripItem fae = others.DropDownItems.Add("FAE", null, OnContextmenueClick);
                    fae.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    fae.BackColor = Color.LightGray;
                    fae.ToolTipText = "Fahrstraße Einzelelement ohne Festlegung auflösen";

                    ToolStripItem fhae = others.DropDownItems.Add("FHAE", null, OnContextmenueClick);
                    fhae.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    fhae.BackColor = Color.LightGray;
                    fhae.ToolTipText = "Fahrstraße Einzelelement hilfsauflösen";
                }

                // Show Contextmenu
                m_menu.Show(m_layerControl, pt);
                // Set here and cleared again in OnContextmenueClosed.
                StateProvider.ContextMenuVisible = true;
            }
        }

        /// <summary>
        /// Writes a command into InputLine based on the clicked entry's text. The entries THU, FAE
        /// and FHAE replace InputLine with the prefix, a comma and the provider command. Example:
        /// FAE with command parts P and S gives "FAE,PS". Any other entry appends the command to
        /// the existing text.
        /// </summary>
        private void OnContextmenueClick(object sender, EventArgs args)
        {
            // Need a signal provider to get IDataProvider interfaces for
            // setting up a signal command
            ISignalDataProvider provider = (ISignalDataProvider)DataProvider;

            // Process command
            if (sender is ToolStripDropDownItem)
            {
                // ToolStripMenuItem derives from ToolStripDropDownItem, so entries added to the
                // menu and its sub-menus pass this check.
                ToolStripDropDownItem item = (ToolStripDropDownItem)sender;

                if (item.Text == "THU")
                {
                    StateProvider.InputLine = "THU," + provider.EstwStellbefehl + provider.Stellbefehl;
                }
                else if (item.Text == "FAE")
                {
                    StateProvider.InputLine = "FAE," + provider.EstwStellbefehl + provider.Stellbefehl;
                }
                else if (item.Text == "FHAE")
                {
                    StateProvider.InputLine = "FHAE," + provider.EstwStellbefehl + provider.Stellbefehl;
                }
                else
                {
                    // default
                    StateProvider.InputLine += provider.EstwStellbefehl + provider.Stellbefehl;
                }

                // The highlight is cleared once a command has been written.
                ShowSelectState = false;
            }
        }

        /// <summary>
        /// Runs whenever the menu closes, whether or not an entry was clicked, and resets both the
        /// visibility flag and the highlight.
        /// </summary>
        private void OnContextmenueClosed(object sender, ToolStripDropDownClosedEventArgs args)
        {
            StateProvider.ContextMenuVisible = false;
            ShowSelectState = false;
        }


        protected override void Dispose(bool disposing)
        {
            // Does nothing once m_bDisposed is set. Components are released only when disposing is
            // true, that is, on an explicit Dispose call.
            if (!m_bDisposed)
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Declared with new, this method hides the base Dispose rather than overriding it. A call
        /// through a base-class reference runs the base method instead of this one.
        /// </summary>
        public new void Dispose()
        {
            if (!m_bDisposed)
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }
        }

        #endregion GUI-Methods

        #region Component-Designer Template

        /// <summary>
        /// Attaches only the MouseDown handler; no paint handler is registered here.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // AlleinstehenderGeschwindigkeitsvoranzeiger
            // 

            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.AlleinstehenderGeschwindigkeitsvoranzeiger_MouseDown);
            ResumeLayout(false);
        }

        #endregion Component-Designer Template
    }
}
