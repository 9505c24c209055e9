/*
 * Draws a symbol (a stepped polygon ending in a filled square with a black dot) and a red text
 * label beside it, and turns mouse clicks on the symbol into commands appended to the state
 * provider's input line. Each paint, hit-test and bounding-box method rebuilds the same transform:
 * translate to the rotation fix point (in most of them shifted by Location), rotate by
 * RotationAngle, then scale by ScaleFactor. All fixed coordinates below are therefore in unrotated
 * object units. The bounding-box getters compute device rectangles once and cache them in
 * inherited fields. A right click marks the object selected and opens a context menu whose entries
 * append prefixed commands, and closing that menu clears the selection and the menu-visible flag
 * again.
 */
#region Using-Direktiven

using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ESTW.ClientServerInterfaces.ESTWStellwerk;

#endregion

namespace ESTW
{
	/// <summary>
    /// Alleinstehender Richtungsanzeiger
	/// </summary>
	[DesignTimeVisible( true ), Description( "Alleinstehender Richtungsanzeiger" ), Category( "Appearance" ), Designer( typeof( UiBaseDesigner ) )]
    public sealed class AlleinstehenderRichtungsanzeiger : UiBase
    {          

        #region private-Felder parameterlose Konstruktoren)

		/// <summary>
		/// Backing field for ShowHitAreas; while true, the paint methods overlay the text and
		/// symbol hit rectangles with hatched fills.
		/// </summary>
		private bool m_bShowHitAreas;
        /// <summary>
        /// Single menu created in the constructor and reused; ShowContextMenue clears and refills
        /// its items each time it opens.
        /// </summary>
        private readonly ContextMenuStrip m_menu;
        /// <summary>
        /// Backing field for IsLinksVomGleis, set through the property or copied from a signal data
        /// provider when DataProvider is assigned.
        /// </summary>
        private bool m_bIsLinksVomGleis = false;

		#endregion

		#region public

        #region parameterlosen Konstruktor

		/// <summary>
		/// Wires the mouse handler, then sets the inherited hit and overlay geometry in unrotated
		/// object units; the symbol hit area at (37,10) with size 34x18 reaches to (71,28) and so
		/// covers the drawn bar and circle square (x 38 to 70, y 11 to 27), while the
		/// railway-arrangement hit rectangle gets zero size.
		/// </summary>
		public AlleinstehenderRichtungsanzeiger()
		{
			InitializeComponent();

			m_overlaySize = new Size( 39, 23 );
			m_overlayOffsetPoint = new Point( 34, 7 );	

			m_arrangeRailwayHitOffsetPoint = new Point( 0, 0 );
			m_arrangeRailwayHitSize = new Size( 0, 0 );

			m_symbolHitOffsetPoint = new Point( 37, 10 );
			m_symbolHitSize = new Size( 34, 18 );

			// The width of 88 matches the marking rectangle filled in OnPaint_SelectionGrids.
			m_selectStateSize = new Size( 88, 20 );

			m_menu = new ContextMenuStrip();
			
		}
        #endregion

        #region GetRectangleSignalSymbols
        /// <summary>
        /// Returns the device-space bounding box of the symbol, shifted by Location, and caches it
        /// in m_rectSignalSymbol; once that field is non-empty it is returned unchanged, so a new
        /// rotation, scale or position only shows here after the field is emptied again.
        /// </summary>
        public override System.Drawing.Rectangle GetRectangleSignalSymbols
        {
            get
            {
                if( !m_rectSignalSymbol.IsEmpty )
                {
                    return m_rectSignalSymbol;
                }
                System.Drawing.Rectangle _returnRect = new Rectangle( 0, 0, 0, 0 );
                // With a disposed layer control no graphics can be created; the empty rectangle is
                // then cached, and because IsEmpty stays true the next call tries again.
                if( !Layercontrol.IsDisposed )
                {
                    System.Drawing.Rectangle _returnRect2;
                    // The graphics object exists only to build the same rotate-and-scale transform
                    // the painter uses; its matrix is read before the object is disposed.
                    Graphics gr = Layercontrol.CreateGraphics();
                    gr.ResetTransform();
                    gr.TranslateTransform( RotationFixPoint.X, RotationFixPoint.Y );
                    gr.RotateTransform(RotationAngle );
                    gr.ScaleTransform( ScaleFactor, ScaleFactor ); 				
	                Matrix m = gr.Transform;
	                gr.Dispose();
                    // Transformation des Objektkoordinatensystem in das Gerätekoordinatensystem
	                System.Drawing.Point[ ] p = { new System.Drawing.Point( 38, 10 ), new System.Drawing.Point( 67, 28 ), new System.Drawing.Point( 38, 28 ), new System.Drawing.Point( 67, 10 ) };
	                // The four points are the corners of the symbol box (38,10) to (67,28), given
	                // as its two diagonals.
	                m.TransformPoints( p );	                
                    // Korrektur bei einer Rotation der Koordinaten zum Zeichen des Rechtecks, sonst steht X für den falschen Eckpunkt.
                    if( p[0].X <= p[1].X && p[0].Y <= p[1].Y )
                    {
		                // Each branch takes the smaller coordinate of the diagonal as left/top so
		                // FromLTRB never gets a negative size; at 180 degrees with scale 1 and fix
		                // point (0,0), (38,10) and (67,28) become (-38,-10) and (-67,-28), which
		                // reaches the last branch and gives FromLTRB(-67,-28,-38,-10).
		                _returnRect = Rectangle.FromLTRB( p[0].X, p[0].Y, p[1].X, p[1].Y );
                    }
                    else if( p[0].X <= p[1].X && p[0].Y > p[1].Y )
	                {
		                _returnRect = Rectangle.FromLTRB( p[0].X, p[1].Y, p[1].X, p[0].Y );
	                }
	                else if( p[0].X > p[1].X && p[0].Y <= p[1].Y )
	                {
		                _returnRect = Rectangle.FromLTRB( p[1].X, p[0].Y, p[0].X, p[1].Y );
	                }
	                else 
	                {
		                _returnRect = Rectangle.FromLTRB( p[1].X, p[1].Y, p[0].X, p[0].Y );
	                }
                    if( p[2].X <= p[3].X && p[2].Y <= p[3].Y ) 
	                {
		                // The second diagonal, (38,28) to (67,10), is normalized the same way.
		                _returnRect2 = Rectangle.FromLTRB( p[2].X, p[2].Y, p[3].X, p[3].Y );
	                }
	                else if( p[2].X <= p[3].X && p[2].Y > p[3].Y )
	                {
		                _returnRect2 = Rectangle.FromLTRB( p[2].X, p[3].Y, p[3].X, p[2].Y );
	                }
	                else if( p[2].X > p[3].X && p[2].Y <= p[3].Y )
	                {
		                _returnRect2 = Rectangle.FromLTRB( p[3].X, p[2].Y, p[2].X, p[3].Y );
	                }
	                else 
	                {
		                _returnRect2 = Rectangle.FromLTRB( p[3].X, p[3].Y, p[2].X, p[2].Y );
	                }
                    // Uniting the boxes of both diagonals yields the box around all four rotated
                    // corners; at 0, 90, 180 or 270 degrees both boxes coincide, while at 45
                    // degrees either diagonal alone would miss the corners of the other.
                    _returnRect = Rectangle.Union( _returnRect, _returnRect2 );
                    // The matrix held no Location, so it is added here to match the painting
                    // transform, which translates by Location as well.
                    _returnRect.X = _returnRect.X + Location.X;
                    _returnRect.Y = _returnRect.Y + Location.Y;
                }
                m_rectSignalSymbol = _returnRect;
                return m_rectSignalSymbol;                
            }
        }
        #endregion

        #region GetRectangleTexts
        /// <summary>
        /// Same scheme as GetRectangleSignalSymbols for the label area, using one diagonal; it is
        /// cached in m_rectText and returned as is until that field is emptied.
        /// </summary>
        public override System.Drawing.Rectangle GetRectangleTexts
        {
            get
            {
                if( !m_rectText.IsEmpty )
                {
                    return m_rectText;
                }
                System.Drawing.Rectangle _returnRect = new Rectangle( 0, 0, 0, 0 );
                if( !Layercontrol.IsDisposed )
                {
                    Graphics gr = Layercontrol.CreateGraphics();
                    gr.ResetTransform();
                    gr.TranslateTransform( RotationFixPoint.X, RotationFixPoint.Y );
                    gr.RotateTransform(RotationAngle );
                    gr.ScaleTransform( ScaleFactor, ScaleFactor ); 				
	                Matrix m = gr.Transform;
	                gr.Dispose();
                    // Transformation des Objektkoordinatensystem in das Gerätekoordinatensystem
	                System.Drawing.Point[ ] p = { new System.Drawing.Point( -29, 9 ), new System.Drawing.Point( 34, 23 ) };
	                // Unrotated at scale 1 with fix point (0,0), the corners (-29,9) and (34,23)
	                // give a 63x14 box left of the symbol, which the branches below normalize
	                // after rotation.
	                m.TransformPoints( p );
	                // Korrektur bei einer Rotation der Koordinaten zum Zeichen des Rechtecks, sonst steht X für den falschen Eckpunkt.
	                if( p[0].X <= p[1].X && p[0].Y <= p[1].Y )
	                {
		                _returnRect = Rectangle.FromLTRB( p[0].X, p[0].Y, p[1].X, p[1].Y );
	                }
	                else if( p[0].X <= p[1].X && p[0].Y > p[1].Y )
	                {
		                _returnRect = Rectangle.FromLTRB( p[0].X, p[1].Y, p[1].X, p[0].Y );
	                }
	                else if( p[0].X > p[1].X && p[0].Y <= p[1].Y )
	                {
		                _returnRect = Rectangle.FromLTRB( p[1].X, p[0].Y, p[0].X, p[1].Y );
	                }
	                else 
	                {
		                _returnRect = Rectangle.FromLTRB( p[1].X, p[1].Y, p[0].X, p[0].Y );
	                }
                    // As for the symbol box, Location is added after the transform.
                    _returnRect.X = _returnRect.X + Location.X;
                    _returnRect.Y = _returnRect.Y + Location.Y;
                }
                m_rectText = _returnRect;
                return m_rectText;
            }
        }
        #endregion

        #region GetRectangleObjectSelectionBorderAndConnectionBlocks
        /// <summary>
        /// Selection border and connection blocks share the symbol box, including its cache.
        /// </summary>
        public override System.Drawing.Rectangle GetRectangleObjectSelectionBorderAndConnectionBlocks
        {
            get
            {
                return GetRectangleSignalSymbols;
            }
        }
        #endregion

        #region GetRectangleSelectionGrids
        /// <summary>
        /// The selection grids likewise use the symbol box, not the text box.
        /// </summary>
        public override System.Drawing.Rectangle GetRectangleSelectionGrids
        {
            get
            {
                return GetRectangleSignalSymbols;
            }
        }
        #endregion

        #region OnPaint_SignalSymbols
        /// <summary>
        /// Paints the symbol in GetColor's color with a black dot on top; unlike the bounding-box
        /// getters, the translation here includes Location.
        /// </summary>
        public override void OnPaint_SignalSymbols( object sender, PaintEventArgs eventArgs )
        {
            Graphics g = eventArgs.Graphics;
            g.ResetTransform();	
            g.TranslateTransform( RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y );
            g.RotateTransform( (float)RotationAngle );	
            g.ScaleTransform( ScaleFactor, ScaleFactor );

            EstwColor actColor = GetColor();

            Rectangle recCircleTarget = new Rectangle( 54, 11, 16, 16 ); 		// gesamtes Rechteck zum Zeichen des Kreises			
            Rectangle recCircleSrc = new Rectangle( 57, 14, 9, 9 ); 	        // Quell-Rechteck des eigentlichen Kreises

            // Only exactly 180 and 90 degrees shift the 9x9 dot by one unit (right and down at
            // 180, down only at 90); any other angle, 270 included, draws it at (57,14).
            if( RotationAngle == 180 )
            {
                recCircleSrc.Y += 1;
                recCircleSrc.X += 1;
            }
            if( RotationAngle == 90 )
            {
                recCircleSrc.Y += 1;
            }

            using( GraphicsPath path = new GraphicsPath() )
            {
                // The eight points outline an upright bar from x 38 to 42 (y 11 to 27) with an arm
                // from x 42 to 54 (y 16 to 22) that meets the circle square at x 54.
                System.Drawing.Point[ ] p = new System.Drawing.Point[ 8 ];
                p[ 0 ] = new System.Drawing.Point( 38, 11 ); 
                p[ 1 ] = new System.Drawing.Point( 42, 11 ); 
                p[ 2 ] = new System.Drawing.Point( 42, 16 ); 
                p[ 3 ] = new System.Drawing.Point( 54, 16 ); 
                p[ 4 ] = new System.Drawing.Point( 54, 22 ); 
                p[ 5 ] = new System.Drawing.Point( 42, 22 ); 			
                p[ 6 ] = new System.Drawing.Point( 42, 27 );
                p[ 7 ] = new System.Drawing.Point( 38, 27 );
                path.AddPolygon( p );				
                using( SolidBrush b = new SolidBrush( actColor ) )
                {
                    using( SolidBrush f = new SolidBrush( ClientServerInterfaces.ESTWStellwerk.EstwColor.BlackColor ) )
                    {
                        // The colored polygon and square are filled first and the black ellipse
                        // last, so the dot is drawn over the square.
                        g.FillPath( b, path );
                        g.FillRectangle( b, recCircleTarget );	// gesamtes Rechteck (Hintergrund) zum Zeichen des Kreises in Farbe
                        // Antialiasing is switched on only for the ellipse and set back to None,
                        // so later drawing with this Graphics stays unsmoothed.
                        g.SmoothingMode = SmoothingMode.AntiAlias;
                        g.FillEllipse( f, recCircleSrc );
                        g.SmoothingMode = SmoothingMode.None;
                    }
                }
            }
        }
        #endregion

        #region OnPaint_Texts
        /// <summary>
        /// Paints the label in GetTextColor's color, right-aligned against x 36 just left of the
        /// symbol, and sets the text hit area on first use; between 90 and 270 degrees it draws
        /// with a separate transform.
        /// </summary>
        public override void OnPaint_Texts( object sender, PaintEventArgs eventArgs )
        {           
            Graphics g = eventArgs.Graphics;
            g.ResetTransform();
            g.TranslateTransform( RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y );
            g.RotateTransform( (float)RotationAngle );	
            g.ScaleTransform( ScaleFactor, ScaleFactor );

            // Bemerkung: immer von innen nach außen zeichnen
            Rectangle textRect;
            string actTextToPaint = Text;
            // The length cases all give Y 7 and height 20; the X and width chosen here are
            // replaced below from the measured string.
            switch( actTextToPaint.Length )
            {
                case 0:
                    textRect = new Rectangle( 21, 7, 6, 20 ); break;
                case 1:
                    textRect = new Rectangle( 21, 7, 15, 20 ); break;
                case 2:
                    textRect = new Rectangle( 12, 7, 24, 20 ); break;
                case 3:
                    textRect = new Rectangle( 3, 7, 33, 20 ); break;
                case 4:
                    textRect = new Rectangle( -7, 7, 43, 20 ); break;
                case 5:
                    textRect = new Rectangle( -16, 7, 52, 20 ); break;
                default:
                    textRect = new Rectangle( -25, 7, 61, 20 ); break;
            }
            SizeF size = g.MeasureString( actTextToPaint, SignalFont );				
            // Width is the measured width plus 1.5, truncated, and X puts the right edge at 36: a
            // measured 20.3 gives width 21 and X 15.
            textRect.Width = (int)(size.Width + 1.5F);
            textRect.X = 36 - textRect.Width;

            Matrix m = g.Transform;
            // The bottom-right text corner (36,27) is mapped to device coordinates as the anchor
            // for the upright drawing below.
            System.Drawing.Point[ ] p = { new System.Drawing.Point( textRect.X + textRect.Width, textRect.Y + textRect.Height ) };
            m.TransformPoints( p );

            // The hit area is filled in only while still empty, so the first paint fixes it and
            // later text changes keep that area until it is set to empty again.
            if( TextHitOffsetPoint == Point.Empty ) m_textHitOffsetPoint = new Point( textRect.X, textRect.Y ); 
            if( TextHitSize == Size.Empty ) m_textHitSize = new Size( textRect.Width, textRect.Height );

            EstwColor actColor = GetTextColor();
            GraphicsState graphicsState = null;
            // For angles strictly between 90 and 270, the state is saved, the transform is rebuilt
            // from the device anchor and rotated by RotationAngle minus 180 so the text is not
            // upside down; at 180 degrees the rotation is 0, sin is 0 and cos is -1, so the origin
            // is the anchor moved up by (font size - 1) times ScaleFactor.
            if( RotationAngle > 90 && RotationAngle < 270 )
            {
                graphicsState = g.Save();
                g.ResetTransform(); 

                double dSin = Math.Sin( Math.PI * RotationAngle / 180 );
                double dCos = Math.Cos( Math.PI * RotationAngle / 180 );
                int yOffset = (int)( (SignalFont.Size - 1) * dSin * ScaleFactor );
                int xOffset = (int)( (SignalFont.Size - 1) * dCos * ScaleFactor );

                g.TranslateTransform( p[ 0 ].X - yOffset, p[ 0 ].Y + xOffset );
                g.RotateTransform( (180 - RotationAngle) * -1 );
                g.ScaleTransform( ScaleFactor, ScaleFactor );
                // With the origin at the anchor, X 1 starts the text just right of it; Y, width
                // and height stay as computed.
                textRect.X = 1;
            }
            using( SolidBrush b = new SolidBrush( actColor ) )
            {
                using( Font f = SignalFont )
                {
                    Rectangle actRect = textRect;
                    // The drawing box is two units taller than the stored hit area.
                    actRect.Height += 2;
                    g.DrawString( actTextToPaint, f, b, (RectangleF)actRect, StringFormat.GenericDefault );
                }
            }
            // Restoring returns to the object transform, so the hit-area overlays below are drawn
            // in rotated object units.
            if( RotationAngle > 90 && RotationAngle < 270 )
            {
                if( graphicsState != null )
                {
                    g.Restore( graphicsState );
                }
            }
            // Text hit area in pink and symbol hit area in light green, both as 50 % hatches,
            // drawn over the label and symbol.
            if( ShowHitAreas )
            {
                using( HatchBrush myBrush = new HatchBrush( HatchStyle.Percent50, Color.Pink ) )
                {
                    Rectangle rectText = new Rectangle( TextHitOffsetPoint, TextHitSize );
                    g.FillRectangle( myBrush, rectText );
                }
			
                using( HatchBrush myBrush = new HatchBrush( HatchStyle.Percent50, Color.LightGreen ) )
                {
                    Rectangle rectSymbol = new Rectangle( SymbolHitOffsetPoint, SymbolHitSize );
                    g.FillRectangle( myBrush, rectSymbol );
                }
            }
        }
        #endregion

        #region OnPaint_SelectionGrids
        /// <summary>
        /// Draws only while ShowSelectState is true; fills the fixed 88x20 box from (-15,9),
        /// covering x -15 to 73 and y 9 to 29, which spans the symbol and the label area to its
        /// left.
        /// </summary>
        public override void OnPaint_SelectionGrids( object sender, PaintEventArgs eventArgs )
        {
            if( ShowSelectState )
            {
                Graphics gSelectState = eventArgs.Graphics;
                gSelectState.ResetTransform();
                gSelectState.TranslateTransform( RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y );
                gSelectState.RotateTransform( (float)RotationAngle );	
                gSelectState.ScaleTransform( ScaleFactor, ScaleFactor );

                // Das linke obere Rechteck zum Zeichnen des Markierungsrechteckes
                Rectangle _recSelectRect = new Rectangle( -15, 9, 88, 20 );

                // Zeichnet die Markierung um das StellenwerkObjekt im Design entweder als gestrichelte Markierung oder als volle Markierungsfläche im Design.
                if( SelectStateBrush == SelectStateBrushType.Hatch && ShowSelectState )
                {
                    // The hatch alternates SelectStateColor with the control's BackColor; any
                    // other brush type gets a solid fill.
                    using( HatchBrush myBrush = new HatchBrush( HatchStyle.Percent50, SelectStateColor, BackColor ) )
                    {	
                        gSelectState.FillRectangle( myBrush, _recSelectRect );
                    }
                }
                else
                {                    
                    using( SolidBrush b = new SolidBrush( SelectStateColor ) )
                    {
                        gSelectState.FillRectangle( b, _recSelectRect );
                    }
                }
            }
        }
        #endregion

        #region Private

        #region AlleinstehenderRichtungsanzeiger_EventPaintObject
        /// <summary>
        /// Draws symbol and label in one pass without the Location offset, so coordinates are
        /// relative to the control itself; it uses a smaller 7x7 dot and the fixed text boxes from
        /// the length switch instead of measuring the string.
        /// </summary>
        private void AlleinstehenderRichtungsanzeiger_EventPaintObject( object sender, PaintEventArgs e )
        {
            Graphics g = e.Graphics;
            g.ResetTransform();
            g.TranslateTransform( RotationFixPoint.X, RotationFixPoint.Y );
            g.RotateTransform((float)RotationAngle);	
            g.ScaleTransform( ScaleFactor, ScaleFactor );

            EstwColor actColor = GetColor();
            Rectangle recCircleTarget = new Rectangle( 54, 11, 16, 16 ); 		// gesamtes Rechteck zum Zeichen des Kreises			
            Rectangle recCircleSrc = new Rectangle( 58, 15, 7, 7 ); 	        // Quell-Rechteck des eigentlichen Kreises

            if( RotationAngle == 180 )
            {
                recCircleSrc.Y += 1;
                recCircleSrc.X += 1;
            }
            if( RotationAngle == 90 )
            {
                recCircleSrc.Y += 1;
            }
            
            using( GraphicsPath path = new GraphicsPath() )
            {
                System.Drawing.Point[ ] p = new System.Drawing.Point[ 8 ];
                p[ 0 ] = new System.Drawing.Point( 38, 11 ); 
                p[ 1 ] = new System.Drawing.Point( 42, 11 ); 
                p[ 2 ] = new System.Drawing.Point( 42, 16 ); 
                p[ 3 ] = new System.Drawing.Point( 54, 16 ); 
                p[ 4 ] = new System.Drawing.Point( 54, 22 ); 
                p[ 5 ] = new System.Drawing.Point( 42, 22 ); 			
                p[ 6 ] = new System.Drawing.Point( 42, 27 );
                p[ 7 ] = new System.Drawing.Point( 38, 27 );
                path.AddPolygon( p );				
                using( SolidBrush b = new SolidBrush( actColor ) )
                {
                    using( SolidBrush f = new SolidBrush( ClientServerInterfaces.ESTWStellwerk.EstwColor.BlackColor ) )
                    {
                        g.FillPath( b, path );
                        g.FillRectangle( b, recCircleTarget );	// gesamtes Rechteck (Hintergrund) zum Zeichen des Kreises in Farbe
                        g.SmoothingMode = SmoothingMode.AntiAlias;
                        g.FillEllipse( f, recCircleSrc );
                        g.SmoothingMode = SmoothingMode.None;
                    }
                }

                // Bemerkung: immer von innen nach außen zeichnen
                Rectangle textRect;
                string actTextToPaint = Text;
                // Every box ends at x 36 except the empty-text case, which ends at 27; two
                // characters give (12,11) with width 24.
                switch( actTextToPaint.Length )
                {
                    case 0:
                        textRect = new Rectangle( 21, 11, 6, 14 ); break;
                    case 1:
                        textRect = new Rectangle( 21,11, 15, 14 ); break;
                    case 2:
                        textRect = new Rectangle( 12, 11, 24, 14 ); break;
                    case 3:
                        textRect = new Rectangle( 3, 11, 33, 14 ); break;
                    case 4:
                        textRect = new Rectangle( -7, 11, 43, 14 ); break;
                    case 5:
                        textRect = new Rectangle( -16, 11, 52, 14 ); break;
                    default:
                        textRect = new Rectangle( -25, 11, 61, 14 ); break;
                }

                // The bottom-right corner of the chosen box, (36,25) for two characters, becomes
                // the device anchor for upright drawing.
                Matrix m = g.Transform;
                System.Drawing.Point[ ] p2 = { new System.Drawing.Point( textRect.X + textRect.Width, textRect.Y + textRect.Height ) };
                m.TransformPoints( p2 );

                if( TextHitOffsetPoint == Point.Empty ) m_textHitOffsetPoint = new Point( textRect.X, textRect.Y ); 
                if( TextHitSize == Size.Empty ) m_textHitSize = new Size( textRect.Width, textRect.Height );

                EstwColor actColor2 = GetTextColor();
                GraphicsState graphicsState = null;
                if( RotationAngle > 90 && RotationAngle < 270 )
                {
                    graphicsState = g.Save();
                    g.ResetTransform(); 

                    double dSin = Math.Sin( Math.PI * RotationAngle / 180 );
                    double dCos = Math.Cos( Math.PI * RotationAngle / 180 );
                    int yOffset = (int)( (SignalFont.Size - 1) * dSin * ScaleFactor );
                    int xOffset = (int)( (SignalFont.Size - 1) * dCos * ScaleFactor );

                    g.TranslateTransform( p2[ 0 ].X - yOffset, p2[ 0 ].Y + xOffset );
                    g.RotateTransform( (180 - RotationAngle) * -1 );
                    g.ScaleTransform( ScaleFactor, ScaleFactor );
                    textRect.X = 1;
                }
                using( SolidBrush b = new SolidBrush( actColor2 ) )
                {
                    using( Font f = SignalFont )
                    {
                        Rectangle actRect = textRect;
                        // The drawing box is raised by two units and made two units taller, so its
                        // bottom edge stays level with the hit area's bottom.
                        actRect.Y -= 2;
                        actRect.Height += 2;
                        g.DrawString( actTextToPaint, f, b, (RectangleF)actRect, StringFormat.GenericDefault );
                    }
                }
                if( RotationAngle > 90 && RotationAngle < 270 )
                {
                    if( graphicsState != null )
                    {
                        g.Restore( graphicsState );
                    }
                }
            }
            if( ShowHitAreas )
            {
                using( HatchBrush myBrush = new HatchBrush( HatchStyle.Percent50, Color.Pink ) )
                {
                    Rectangle rectText = new Rectangle( TextHitOffsetPoint, TextHitSize );
                    g.FillRectangle( myBrush, rectText );
                }
			
                using( HatchBrush myBrush = new HatchBrush( HatchStyle.Percent50, Color.LightGreen ) )
                {
                    Rectangle rectSymbol = new Rectangle( SymbolHitOffsetPoint, SymbolHitSize );
                    g.FillRectangle( myBrush, rectSymbol );
                }
            }
        }
        #endregion

        #region GetTextColor
        /// <summary>
        /// The label color is fixed to red regardless of state.
        /// </summary>
        private EstwColor GetTextColor()
        {
            return EstwColor.RedColor;
        }
        #endregion

        #region GetColor
        /// <summary>
        /// Black only while the selection marking is shown and SelectStateBrush holds its type's
        /// default value; otherwise white, including while not selected.
        /// </summary>
        private EstwColor GetColor()
        {
            if( SelectStateBrush == default( SelectStateBrushType ) && ShowSelectState )
            {
                return EstwColor.BlackColor;
            }
            return EstwColor.WhiteColor;
        }
        #endregion

		#endregion

		#endregion

        #region public

        #region DataProvider
        /// <summary>
        /// The setter first passes the provider to the base, then for a signal data provider copies
        /// its IsLinksVomGleis, which invalidates only on a change; any other provider leaves the
        /// previous flag in place.
        /// </summary>
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ), Browsable( false )]
        public override ClientServerInterfaces.ESTWStellwerk.IDataProvider DataProvider
        {
            set
            {
                base.DataProvider = value;
                if( DataProvider is ISignalDataProvider )
                {
                    ISignalDataProvider signalDataProvider = (ISignalDataProvider)DataProvider;
                    IsLinksVomGleis = signalDataProvider.IsLinksVomGleis;
                }
            }
            get
            {
                return base.DataProvider;
            }
        }
        #endregion

        #region ShowHitAreas
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        [DefaultValue( false )]
        [Category( "ESTWDesigner" ), Description( "Maustreffer Flächen anzeigen (default = false)" ), DisplayName( "Maustreffer Flächen ein/aus" )]
		[ESTWBrowsable( true ), Browsable( true )]
        public bool ShowHitAreas
        {
            get
            {
                return m_bShowHitAreas;
            }

            // Invalidates only on an actual change, so setting the same value again causes no
            // repaint.
            set
            {
                if( m_bShowHitAreas != value )
                {
                    m_bShowHitAreas = value;
                    // Aktuelle Flächen im Layercontrol neu zeichnen.
                    Invalidate();
                }
            }
        }

        #endregion

        #region IsLinksVomGleis
        /// <summary>
        /// Ist das Signal links vom Gleis und soll grafisch so dargestellt werden.
        /// </summary>
        [DefaultValue( false )]
        [Category( "ESTWDesigner" ), Description( "Symbol steht links vom Gleis(default = false)" ), DisplayName( "Symbol links vom Gleis" )]
        [ESTWBrowsable( true ), Browsable( true )]
        public bool IsLinksVomGleis
        {
            get
            {
                return m_bIsLinksVomGleis;
            }

            set
            {
                if( m_bIsLinksVomGleis != value )
                {
                    m_bIsLinksVomGleis = value;
                    // Aktuelle Flächen im Layercontrol neu zeichnen.
                    Invalidate();
                }
            }
        }
        #endregion

		#endregion

		#region MouseDown

		/// <summary>
		/// Hit-tests the click in object units: the graphics built with the painting transform maps
		/// the mouse point from device to world space, i.e. through the inverse transform. With
		/// angle 0, ScaleFactor 2 and fix point plus Location at (0,0), a click at (100,40) becomes
		/// (50,20), inside the area from (37,10) to (71,28).
		/// </summary>
		private void AlleinstehenderRichtungsanzeiger_MouseDown( object sender, MouseEventArgs e )
		{
			MouseButtons button = e.Button;
	        Rectangle symbolRect = new Rectangle( SymbolHitOffsetPoint, SymbolHitSize );
	        System.Drawing.Point[ ] p = new System.Drawing.Point[ 1 ];
			
			using( Graphics gr = CreateGraphics() ) 
			{
				gr.ResetTransform();
				gr.TranslateTransform( RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y );
				gr.RotateTransform( (float)RotationAngle );
				gr.ScaleTransform( ScaleFactor, ScaleFactor );                

				p[ 0 ] = e.Location;

				gr.TransformPoints( CoordinateSpace.World, CoordinateSpace.Device, p );
			}            

			// Without a signal data provider or a state provider a click does nothing.
			if( DataProvider is ISignalDataProvider && StateProvider != null )
			{
				// Markierter Bereich ist symbolRect. 
				ISignalDataProvider dataProvider = (ISignalDataProvider)DataProvider;
				if( symbolRect.Contains( p[ 0 ] ) )
				{
					if( button == MouseButtons.Right )
					{
						// A right click marks the object selected before showing the menu at the
						// mouse point; the menu click and close handlers clear it again.
						ShowSelectState = true;
						ShowContextMenue( e.Location );
					}
					else if( button == MouseButtons.Left )
					{
						// A left click appends the signal's command text directly to the input
						// line, without a menu.
						StateProvider.InputLine += dataProvider.EstwStellbefehl + dataProvider.Stellbefehl;
					}
				}
			}  
		}

        /// <summary>
        /// Rebuilds the menu on each opening: the first item repeats the direct command, and the
        /// submenus appear only when bFahrstrassenBefehle is true and the input line is still
        /// empty.
        /// </summary>
        private void ShowContextMenue( Point pt )
        {
            if( DataProvider is ISignalDataProvider && StateProvider != null )
            {
                ISignalDataProvider dataProvider = (ISignalDataProvider)DataProvider;
                m_menu.Items.Clear();
                m_menu.Closed += new ToolStripDropDownClosedEventHandler( OnContextmenueClosed );

                ToolStripItem cmBefehl = m_menu.Items.Add( dataProvider.EstwStellbefehl + dataProvider.Stellbefehl, null, new EventHandler( OnContextmenueClick ) );
                cmBefehl.DisplayStyle = ToolStripItemDisplayStyle.Text;
                cmBefehl.BackColor = Color.DarkGray;
                cmBefehl.ToolTipText = "Stellbefehl";

                // The menu type is tested as bit flags: true when bit 2 is set without bit 4, bit
                // 8 without bit 16, or when the value is 0; for example 2 and 10 qualify, 6 does
                // not.
                int iMenuType = (int)StateProvider.GetCurrentContextMenuType();
                bool bFahrstrassenBefehle = ( ( iMenuType & 2 ) == 2 && ( iMenuType & 4 ) == 0 ) ||
                                            ( ( iMenuType & 8 ) == 8 && ( iMenuType & 16 ) == 0 ) ||
                                            iMenuType == 0;

                if( bFahrstrassenBefehle )
                {
                    if( string.IsNullOrEmpty( StateProvider.InputLine ) )
                    {
                        // The FPÜ entry is only a parent; its THU child carries the click handler.
                        ToolStripMenuItem cmTFTU = (ToolStripMenuItem)m_menu.Items.Add( "FPÜ" );
                        cmTFTU.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        cmTFTU.BackColor = Color.LightGray;
                        cmTFTU.ToolTipText = "Fahrstraßenprüfung- und Überwachung" ;
                        cmBefehl = cmTFTU.DropDownItems.Add( "THU", null, new EventHandler( OnContextmenueClick ) );
                        cmBefehl.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        cmBefehl.BackColor = Color.LightGray;
                        cmBefehl.ToolTipText = "gestörte technische Einrichtung im Fahrweg hilfsweise umgehen";
                    }
                }
                ToolStripMenuItem cmGsAllg = null;
                if( bFahrstrassenBefehle )
                {
                    if( string.IsNullOrEmpty( StateProvider.InputLine ) )
                    {
                        if( cmGsAllg == null )
                        {
                            // Builds the "Andere" parent, whose FAE and FHAE children carry the
                            // click handler.
                            cmGsAllg = (ToolStripMenuItem)m_menu.Items.Add( "Andere" );
                            cmGsAllg.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            cmGsAllg.BackColor = Color.LightGray;
                            cmGsAllg.ToolTipText = "Andere Befehle";
                        }
                        cmBefehl = cmGsAllg.DropDownItems.Add( "FAE", null, new EventHandler( OnContextmenueClick ) );
                        cmBefehl.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        cmBefehl.BackColor = Color.LightGray;
                        cmBefehl.ToolTipText =  "Fahrstraße Einzelelement ohne Festlegung auflösen";
                        cmBefehl = cmGsAllg.DropDownItems.Add( "FHAE", null, new EventHandler( OnContextmenueClick ) );
                        cmBefehl.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        cmBefehl.BackColor = Color.LightGray;
                        cmBefehl.ToolTipText = "Fahrstraße Einzelelement hilfsauflösen";
                    }
                }
                // The menu is shown at pt relative to m_layerControl, and the state provider is
                // told a menu is open.
                m_menu.Show( m_layerControl, pt );
                StateProvider.ContextMenuVisible = true;
            }
        }

        /// <summary>
        /// THU, FAE and FHAE append the item text and a comma before the signal's command text; any
        /// other item, i.e. the first entry, appends the command text alone, and the selection
        /// marking is then cleared.
        /// </summary>
        private void OnContextmenueClick( object sender, EventArgs args )
        {
            ISignalDataProvider dataProvider = (ISignalDataProvider)DataProvider;
            if( sender is ToolStripDropDownItem )
            {
                ToolStripDropDownItem menuItem = (ToolStripDropDownItem)sender;
                if( menuItem.Text == "THU" )
                {
                    StateProvider.InputLine += "THU," + dataProvider.EstwStellbefehl + dataProvider.Stellbefehl;
                }
                else if( menuItem.Text == "FAE" )
                {
                    StateProvider.InputLine += "FAE," + dataProvider.EstwStellbefehl + dataProvider.Stellbefehl;
                }
                else if( menuItem.Text == "FHAE" )
                {
                    StateProvider.InputLine += "FHAE," + dataProvider.EstwStellbefehl + dataProvider.Stellbefehl;
                }
                else
                {
                    StateProvider.InputLine += dataProvider.EstwStellbefehl + dataProvider.Stellbefehl;
                }
                ShowSelectState = false;
            }
        }

        /// <summary>
        /// Resets both the menu-visible flag and the selection marking whenever the menu closes.
        /// </summary>
        private void OnContextmenueClosed( object sender, ToolStripDropDownClosedEventArgs args )
        {
            StateProvider.ContextMenuVisible = false;
            ShowSelectState = false;
        }

		#endregion

		#region IDispose

		/// <summary>
		/// Guarded by the inherited m_bDisposed flag; the components container is released only
		/// when disposing is true, not on the finalizer path, and the base call follows once the
		/// guard passes.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( !m_bDisposed )
			{
				if( disposing && ( components != null ) )
				{
					components.Dispose();
				}
				base.Dispose( disposing );
			}
		}

		/// <summary>
		/// Hides the base Dispose with new, so it runs only when called through this type; it
		/// disposes managed resources and suppresses finalization.
		/// </summary>
		public new void Dispose()
		{
			if( !m_bDisposed )
			{
				this.Dispose( true );
				GC.SuppressFinalize( this );
			}
		}

		#endregion

		#region Vom Designer generierter Code

		#region Felder
        /// <summary>
        /// Stays null because InitializeComponent creates no container, so Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region InitializeComponent
        /// <summary>
        /// Only attaches the MouseDown handler; layout is suspended and then resumed without
        /// forcing a layout pass.
        /// </summary>
        private void InitializeComponent() 
		{
			this.SuspendLayout();
			// 
			// AlleinstehenderRichtungsanzeiger
			// 
			this.MouseDown += new System.Windows.Forms.MouseEventHandler( this.AlleinstehenderRichtungsanzeiger_MouseDown );
			this.ResumeLayout( false );

        }
        #endregion

		#endregion
		
	}
}
