/*
 * Draws one track-lock symbol on a layer control and turns mouse clicks on it into command text.
 * The symbol is made of a straight line, a tip line and a branch line ending in a filled triangle,
 * in one of four mirrored orientations chosen by Mountdirection. Occupancy, route use, position
 * and the two GFM flags decide colours, widths and dashing, and RoadProtection turns lines into
 * parallel pairs. Each OnPaint_* method rebuilds the same translate-rotate-scale transform, and
 * GetRectangleTracks caches the rotated bounds in m_rectTrack, which every other rectangle getter
 * returns. Setting DataProvider builds two paint objects for the connecting lines, and
 * OnPaint_NoOberleitungGrey copies the control's state into them; the blink flags set by state
 * setters make track painting join or leave the static blink event.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using ESTW.ClientServerInterfaces;
using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace ESTW
{
	/// <summary>
	/// summary of Gleissperrengruppe
	/// </summary>
	[
	DesignTimeVisible(true),
	Description("Gleissperrengruppe Berü"),
	Category ( "Appearance" ),
	Designer ( typeof ( UiBaseDesigner ) )
	]
	public sealed class GleissperreBerue : UiBase
	{
        /// <summary>
        /// Delegate attached to the static UiBase.EventBlink. It is non-null exactly while this
        /// control is subscribed. OnPaint_Tracks creates and attaches it when a blink flag is set,
        /// and detaches and clears it when both flags are clear. Dispose also detaches it, because
        /// a static event would otherwise keep a reference to the control.
        /// </summary>
        private BlinkEventHandler m_BlinkEventHandler;

        /// <summary>
        /// Set by the Switchposition and Weichenueberwachung setters when the position is undef or
        /// end position monitoring is off. Together with m_bVerschlussBlinking it decides in
        /// OnPaint_Tracks whether the blink subscription exists.
        /// </summary>
        private bool m_bSymbolBlinking;
        /// <summary>
        /// Mirrors ChangePositionRequest. A true value alone is enough to keep the blink
        /// subscription alive in OnPaint_Tracks.
        /// </summary>
        private bool m_bVerschlussBlinking;
        private bool m_bChangePositionProtection;
        /// <summary>
        /// Backing field of RoadProtection. When true, OnPaint_Tracks draws each line as a pair
        /// offset by 4 units to either side, and every pen stays at width 1 even when the element
        /// is part of a route.
        /// </summary>
        private bool m_bRoadProtection;
        private bool m_bShowHitAreas;
        /// <summary>
        /// Single menu instance reused by ShowContextMenue, which clears its items and refills them
        /// for the current state on every right click.
        /// </summary>
        private readonly ContextMenuStrip m_menu;
        /// <summary>
        /// Backing field of OccupyStatus. It has the highest priority in the three colour helpers,
        /// which return red whenever it applies.
        /// </summary>
        private bool m_bOccupyStatus;
        /// <summary>
        /// The two route flags are read by the colour helpers and by the pen width rules. A route
        /// colour beats yellow, and either flag without RoadProtection widens the matching pens to
        /// 3.
        /// </summary>
        private bool m_bUsedByCompleteRailway;
        private bool m_bUsedByArrangeRailway;
        private bool m_bDeliversFlankprotection;
        private bool m_bChangePositionRequest;
        /// <summary>
        /// Paint object for the connecting line at the tip end. The DataProvider setter creates it
        /// only when the provider supplies GsVorspitze points. OnPaint_NoOberleitungGrey copies
        /// colour, width and selection into it on every paint, and the Merker, RoadProtection,
        /// SelectStateBrush and ShowSelectState setters forward their values to it directly.
        /// </summary>
        private LayerControl.PaintObject m_PaintObjectGsVorspitze;
        /// <summary>
        /// Same role as m_PaintObjectGsVorspitze for the straight end. It is built from
        /// GsVorSchenkelGerade points and coloured with GetGeraderStrangFarbe.
        /// </summary>
        private LayerControl.PaintObject m_PaintObjectGsVorSchenkelGerade;
        /// <summary>
        /// Free text of the Merker property. If it contains "OB", MerkerTextObExist becomes true,
        /// which fills the selection polygon gray and sets OberleitungOff on both paint objects.
        /// </summary>
        private string m_Merker;

        /// <summary>
        /// Only GS_aufgelegt, GS_abgelegt and undef are ever stored; the Switchposition
        /// setter ignores any other value.
        /// </summary>
        private Weichenlage m_Weichenlage = Weichenlage.GS_abgelegt;
        /// <summary>
        /// Starts true, so a new control does not blink. A false value makes the Switchposition and
        /// Weichenueberwachung setters set m_bSymbolBlinking.
        /// </summary>
        private bool m_bWeichenueberwachung = true;
        /// <summary>
        /// Only the four orientations Mount_3linksoben, Mount_3rechtsunten, Mount_3linksunten and Mount_3rechtsoben are handled
        /// by the painting code; the Mountdirection setter rejects any other value.
        /// </summary>
        private MountDirection m_Mountdirection = MountDirection.Mount_3linksoben;
        /// <summary>
        /// Both GFM flags start true. A false flag draws its line white and dashed in
        /// OnPaint_Tracks. When both are false, GetAuswurfStrangFarbe also returns white for the
        /// branch, and the AZG, GLB and GLF menu entries need at least one of them to be true.
        /// </summary>
        private bool m_bSupportGfmGsSpitze = true;
        private bool m_bSupportGfmGsVorSchenkelGerade = true;

        #region Konstructor

        /// <summary>
		/// Constructor
		/// </summary>
		public GleissperreBerue ()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Init-Variables that stores Bounds of Overlay and SelectState
			m_overlayOffsetPoint  = new Point(-16,-14);
			// The MouseDown handler reads m_overlayOffsetPoint and m_overlaySize directly as its
			// click area, (-16,-14) with size 32 x 28 in local units. These are independent of the
			// OverlayOffsetPoint and OverlaySize getters, which return fixed values that depend on
			// the orientation.
			m_overlaySize = new Size(32,28);
			m_selectStateOffsetPoint  = new Point(-27,-34);
			m_selectStateSize = new Size(55,67);
			m_overlayColor = EstwColor.CompleteRailway;
			// Symbol and text hit areas start at zero size. The SymbolHit getters return zero
			// regardless. The zero text hit area is the signal for OnPaint_Tracks to compute the
			// text hit area for the current orientation the first time it runs.
			m_symbolHitOffsetPoint  = new Point(0,0);
			m_symbolHitSize = new Size(0,0);
			m_textHitOffsetPoint = new Point(0, 0);
			m_textHitSize = new Size(0, 0);

			// Created once here and kept readonly. ShowContextMenue only replaces its items, never
			// the menu itself.
			m_menu = new ContextMenuStrip();
		}
		#endregion

		#region public UiBase Overriding
        /// <summary>
        /// will be called at the MouseEvents in Layercontrol.cs to get the new Size and Position
        /// of "this" at the moment of the event
        /// </summary>
        public override Rectangle GetInvalidateRectangle()
        {
            // Invalidation uses the same cached rectangle as GetRectangleTracks. The repainted
            // area therefore covers the rotated 32 x 44 box around RotationFixPoint, shifted by
            // Location.
            return GetRectangleTracks;
        }

        public override Rectangle GetRectangleSelectionGrids
        {
            get
            {
                // Selection grids share the cached track rectangle; this symbol has no separate
                // bounds for them.
                return GetRectangleTracks;
            }
        }

        public override Rectangle GetRectangleObjectSelectionBorderAndConnectionBlocks
        {
            get
            {
                // Also the cached track rectangle. Changing GetRectangleTracks changes every bound
                // this control reports.
                return GetRectangleTracks;
            }
        }

        /// <summary>
        /// Draws the outline on whatever transform e.Graphics already carries. Unlike
        /// OnPaint_OverlayBorders, it does not set up the local transform itself.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        private void OnPaintShowOverlay(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            EstwColor color = OverlayColor;
            if (ShowOverlay)
            {
                PaintOutline(g, color, 1.0f);
            }
        }

        /// <summary>
        /// Draws two horizontal lines, one above and one below the symbol, in local unscaled
        /// coordinates. Lines run pt2 to pt4 and pt1 to pt3, so each orientation lists its corners
        /// so that both pairs share a y value. Example for Mount_3linksoben: lines at y = 7.5 and y = -7,
        /// each from x = -16 to x = 16.
        /// </summary>
        private void PaintOutline(Graphics g, EstwColor color, float lineWidth)
        {
            PointF boundsPt1 = new PointF(0.0f, 0.0f);
            PointF boundsPt2 = new PointF(0.0f, 0.0f);
            PointF boundsPt3 = new PointF(0.0f, 0.0f);
            PointF boundsPt4 = new PointF(0.0f, 0.0f);

            // The two "oben" and two "unten" orientations only swap which corners are listed
            // first. Every case yields the same two segments, at y = -7 and y = 7.5, each from x =
            // -16 to x = 16.
            if (Mountdirection == MountDirection.Mount_3linksoben)
            {
                boundsPt1 = new PointF(-16, -7);
                boundsPt2 = new PointF(-16, 7.5f);
                boundsPt3 = new PointF(16, -7);
                boundsPt4 = new PointF(16, 7.5f);
            }
            else if (Mountdirection == MountDirection.Mount_3rechtsunten)
            {
                boundsPt1 = new PointF(16, 7.5f);
                boundsPt2 = new PointF(16, -7);
                boundsPt3 = new PointF(-16, 7.5f);
                boundsPt4 = new PointF(-16, -7);
            }
            else if (Mountdirection == MountDirection.Mount_3linksunten)
            {
                boundsPt1 = new PointF(-16, 7.5f);
                boundsPt2 = new PointF(-16, -7);
                boundsPt3 = new PointF(16, 7.5f);
                boundsPt4 = new PointF(16, -7);
            }
            else if (Mountdirection == MountDirection.Mount_3rechtsoben)
            {
                boundsPt1 = new PointF(16, -7);
                boundsPt2 = new PointF(16, 7.5f);
                boundsPt3 = new PointF(-16, -7);
                boundsPt4 = new PointF(-16, 7.5f);
            }

            // The EstwColor is cast to Color for the pen. Square caps on both ends extend each
            // line by half the pen width past its end points, so the lines reach slightly beyond x
            // = ±16.
            using (Pen penDark = new Pen((Color)color))
            {
                penDark.Width = lineWidth;
                penDark.EndCap = LineCap.Square;
                penDark.StartCap = LineCap.Square;

                // Each line is drawn as its own two-point path with the shared pen, and each path
                // is disposed right after drawing.
                using (GraphicsPath pathWeicheLinks = new GraphicsPath())
                {
                    PointF[] pts = new PointF[2];
                    pts[0] = boundsPt2;
                    pts[1] = boundsPt4;
                    pathWeicheLinks.AddLines(pts);
                    g.DrawPath(penDark, pathWeicheLinks);
                }
                using (GraphicsPath pathWeicheRechts = new GraphicsPath())
                {
                    PointF[] pts = new PointF[2];
                    pts[0] = boundsPt1;
                    pts[1] = boundsPt3;
                    pathWeicheRechts.AddLines(pts);
                    g.DrawPath(penDark, pathWeicheRechts);
                }
            }
        }

        /// <summary>
        /// The returned Rectangle is the complete clientsize of UiBase
        /// </summary>
        public override Rectangle GetRectangleTracks
        {
            get
            {
                // The rectangle is computed once and cached in m_rectTrack. Any non-empty cached
                // value is returned without recomputation.
                if (!m_rectTrack.IsEmpty) 
				{
                    // wenn die Groesse der Weiche bereits
                    // vorher ermittelt wurde, brauchen die Koordinaten neu zu gestaltet
                    return m_rectTrack;
				}
				else
				{
                    // Die Größe der Overlays wird hier ermittelt
                    Rectangle rectforReturn = new Rectangle ( 0, 0, 0, 0 );

					// wenn das UiBase schon im LayerControl eingepflegt wurde
					if ( !Layercontrol.IsDisposed )
					{
						// ermittelte die Punkte des Rechtecks der beiden Überwachungsstränge und der Weiche
                        //   <--  |6|--                 sep   /9|----            ssp
                        //   <--  |5|--                 sup   \7|----            sup
                        //   <--   ---- |8|      ssp    ---- |4|<--           unp
                        //   <--   ---- |3|      sep    ---- |2|<--           oep
                        // points
						Graphics myGraphics = Layercontrol.CreateGraphics ();
						// Uses the same order as the paint methods (translate, rotate, scale) but
						// leaves Location out of the translation; Location is added to the
						// finished rectangle instead. The Graphics from Layercontrol only serves
						// to build this matrix, and nothing is drawn with it.
						myGraphics.ResetTransform();
						myGraphics.TranslateTransform(RotationFixPoint.X, RotationFixPoint.Y);
						myGraphics.RotateTransform(RotationAngle);
						myGraphics.ScaleTransform(ScaleFactor, ScaleFactor);
						Matrix myMatrix = myGraphics.Transform;
						// The four corners of a 32 x 44 box centred on the local origin, stored as
						// two diagonals: pts[0]/pts[1] and pts[2]/pts[3]. After rotation, either
						// diagonal can point in any direction. Each pair is therefore normalised
						// separately, and the two rectangles are then joined.
						System.Drawing.Point[] pts = new System.Drawing.Point[4];
						pts[0] = new System.Drawing.Point ( -16, -22 );
						pts[1] = new System.Drawing.Point (  16,  22 );
						pts[2] = new System.Drawing.Point ( -16,  22 );
						pts[3] = new System.Drawing.Point (  16, -22 );
						// Worked example with angle 90, scale 1 and RotationFixPoint (0,0): the
						// matrix maps (x,y) to (-y,x), so pts[0] becomes (22,-16) and pts[1]
						// becomes (-22,16). pts[0].X is larger and pts[0].Y is smaller, so the
						// third branch below yields left -22, top -16, right 22, bottom 16.
						myMatrix.TransformPoints(pts);
						// Matrix and Graphics are disposed as soon as the points are transformed,
						// since only the transformed points are needed.
						myMatrix.Dispose();
						myGraphics.Dispose();

                        // 1. gedrehtes Rechteck
                        if (pts[0].X <= pts[1].X && pts[0].Y <= pts[1].Y)
                        {
                            // default gedreht, der Berechnete Punkt ist GRÖßER, als der Punkt
                            // am Rechteck neben ihm
                            rectforReturn = Rectangle.FromLTRB(pts[0].X,
                                                               pts[0].Y,
                                                               pts[1].X,
                                                               pts[1].Y);
                        }
                        else if (pts[0].X <= pts[1].X && pts[0].Y > pts[1].Y)
                        {
                            // angegeben wurde 2 x der selbe RotationFixPoint, der erstellte 
                            // RotationsPunkt is GRÖßER als der daneben der zu erstellen wäre
                            // = 0° gedreht
                            rectforReturn = Rectangle.FromLTRB(pts[0].X,
                                                               pts[1].Y,
                                                               pts[1].X,
                                                               pts[0].Y);
                        }
                        else if (pts[0].X > pts[1].X && pts[0].Y <= pts[1].Y)
                        {
                            // angegeben wurde 2 x der selbe RotationFixPoint, der erstellte 
                            // RotationsPunkt is KLEINER als der daneben der zu erstellen wäre
                            // = 0° gedreht
                            rectforReturn = Rectangle.FromLTRB(pts[1].X,
                                                               pts[0].Y,
                                                               pts[0].X,
                                                               pts[1].Y);
                        }
                        else
                        {
                            // Both coordinates of pts[0] are larger, as at angle 180, where pts[0]
                            // becomes (16,22) and pts[1] becomes (-16,-22). The pair is used in
                            // reverse so that FromLTRB still receives left <= right and top <=
                            // bottom.
                            rectforReturn = Rectangle.FromLTRB(pts[1].X,
                                                               pts[1].Y,
                                                               pts[0].X,
                                                               pts[0].Y
                                                               );
                        }

                        // 2. gedrehtes Rechteck
                        Rectangle rect2 = new Rectangle(0, 0, 0, 0);

                        // Same four-way normalisation for the other diagonal. One diagonal alone
                        // does not always span the box. At 30 degrees, for example, (-16,-22) and
                        // (16,22) reach only about x = ±2.86, while (-16,22) and (16,-22) reach
                        // about x = ±24.86.
                        if (pts[2].X <= pts[3].X && pts[2].Y <= pts[3].Y)
                        {
                            // default gedreht, der Berechnete Punkt ist GRÖßER, als der Punkt
                            // am Rechteck neben ihm
                            rect2 = Rectangle.FromLTRB(pts[2].X,
                                                       pts[2].Y,
                                                       pts[3].X,
                                                       pts[3].Y);
                        }
                        else if (pts[2].X <= pts[3].X && pts[2].Y > pts[3].Y)
                        {
                            // angegeben wurde 2 x der selbe RotationFixPoint, der erstellte 
                            // RotationsPunkt is GRÖßER als der daneben der zu erstellen wäre
                            // = 0° gedreht
                            rect2 = Rectangle.FromLTRB(pts[2].X,
                                                       pts[3].Y,
                                                       pts[3].X,
                                                       pts[2].Y);
                        }
                        else if (pts[2].X > pts[3].X && pts[2].Y <= pts[3].Y)
                        {
                            // angegeben wurde 2 x der selbe RotationFixPoint, der erstellte 
                            // RotationsPunkt is KLEINER als der daneben der zu erstellen wäre
                            // = 0° gedreht
                            rect2 = Rectangle.FromLTRB(pts[3].X,
                                                       pts[2].Y,
                                                       pts[2].X,
                                                       pts[3].Y);
                        }
                        else
                        {
                            rect2 = Rectangle.FromLTRB(pts[3].X,
                                                       pts[3].Y,
                                                       pts[2].X,
                                                       pts[2].Y
                                                       );
                        }

                        // beide Rectangle vereinen
                        rectforReturn = Rectangle.Union ( rectforReturn, rect2 );

                        // berechnetes Rechteck an die gewünschte Position verschieben
						rectforReturn.X = rectforReturn.X + Location.X ;
						rectforReturn.Y = rectforReturn.Y + Location.Y ;
					}

					// hier wird die Variable zurückgegeben
					m_rectTrack = rectforReturn;
                    return m_rectTrack;
				}
			}
		}


		/// <summary>
		/// the returned Rectangle defines every Point where no Grey Overhead Wire shud be painted
		/// </summary>
		public override Rectangle GetRectangleNoOberleitungGrey
		{
			get
			{
				// This getter and the two below also return the cached track rectangle. Overhead
				// wire masking, overlay mouse hits and text hits therefore all use the same
				// bounds.
				return GetRectangleTracks;
			}
		}

		/// <summary>
		/// the returned Rectangle defines every Point where no Overlay Mousehits are important
		/// </summary>
		public override Rectangle GetRectangleOverlayBorders
		{
			get
			{
				return GetRectangleTracks;
			}
		}

		/// <summary>
		/// the returned Rectangle defines every Point where no Text Mousehits are important
		/// </summary>
		public override Rectangle GetRectangleTexts
		{
			get
			{
				return GetRectangleTracks;
			}
		}
        #endregion

		#region public OnPaint Overriding
		#region OnPaint_Overlay
        /// <summary>
        /// paints the Overlayborders/click areas
        /// </summary>
        /// <param name="sender">the object who calls</param>
		/// <param name="eventArgs">event args for a PaintEvent</param>
		public override void OnPaint_OverlayBorders ( object sender, PaintEventArgs eventArgs )
		{
			// Every OnPaint_* method rebuilds this transform after ResetTransform, so each starts
			// from device coordinates regardless of what an earlier painter left on the shared
			// Graphics. Example: RotationFixPoint (10,10), Location (100,50), angle 0 and scale 2
			// map the local point (16,0) to (110 + 32, 60) = (142,60).
			Graphics g = eventArgs.Graphics;

			g.ResetTransform();
			g.TranslateTransform(RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y);
			g.RotateTransform(RotationAngle);
			g.ScaleTransform(ScaleFactor, ScaleFactor);

			EstwColor color = OverlayColor;
			if ( ShowWeichenlaufkette )
			{
				PaintOutline(eventArgs.Graphics, EstwColor.YellowColor, 1.0f);
			}
			// The outline is drawn in OverlayColor only while ShowOverlay is true. Its width of 1
			// is in local units, so the transform scales it with ScaleFactor.
			if (ShowOverlay)
			{
				PaintOutline(g, color, 1.0f);
			}
		}
		#endregion

		#region OnPaint_SelectState
        /// <summary>
        /// paints the gridSelection
        /// </summary>
        /// <param name="sender">the object who calls</param>
		/// <param name="eventArgs">event args for a PaintEvent</param>
		public override void OnPaint_SelectionGrids ( object sender, PaintEventArgs eventArgs )
		{
			Graphics g = eventArgs.Graphics;

			// Same local transform as OnPaint_OverlayBorders; the polygon below is in those units.
			g.ResetTransform();
			g.TranslateTransform(RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y);
			g.RotateTransform(RotationAngle);
			g.ScaleTransform(ScaleFactor, ScaleFactor);
			// wenn Markierung anzuzeigen ist
			if ( ShowSelectState || MerkerTextObExist )
			{
				// Gleissperre
                //   <--  |6|--                 sep     /9|----            ssp
                //   <--  |5|--                 sup     \7|----            sup
                //   <--   ---- |8|      ssp    ---- |4|<--           unp
                //   <--   ---- |3|      sep    ---- |2|<--           oep
                // points

                PointF pt1 = new PointF ( 0.0f, 0.0f );
				PointF pt2 = new PointF ( 0.0f, 0.0f );
				PointF pt3 = new PointF ( 0.0f, 0.0f );
				PointF pt4 = new PointF ( 0.0f, 0.0f );
				PointF pt5 = new PointF ( 0.0f, 0.0f );
				PointF pt6 = new PointF ( 0.0f, 0.0f );
				PointF pt7 = new PointF ( 0.0f, 0.0f );
				PointF pt8 = new PointF ( 0.0f, 0.0f );

				// When the element is rotated, the polygon is widened by 3 units on each side, and
				// the top points by 1.5 and 3. Example for Mount_3linksoben at angle 90: pt1 becomes (-19,
				// -8.5) instead of (-16, -8.5).
				int linkeSeitenausrichtung = 0;
				if (RotationAngle != 0)
				{
					linkeSeitenausrichtung = 1;
				}

				if ( Mountdirection == MountDirection.Mount_3linksoben)
				{
					pt1 = new PointF ( -16-linkeSeitenausrichtung*3, -8.5f);
					pt2 = new PointF ( -16-linkeSeitenausrichtung*3, 8.5f);
					pt3 = new PointF (  16+linkeSeitenausrichtung*3, -8.5f);
					pt4 = new PointF (  16+linkeSeitenausrichtung*3, 8.5f);

					pt6 = new PointF ( -0-linkeSeitenausrichtung*1.5f, -14-linkeSeitenausrichtung*3);
					pt5 = new PointF ( -14-linkeSeitenausrichtung*1.5f, -14-linkeSeitenausrichtung*3);
					pt7 = new PointF ( -12,   -8.5f);
					pt8 = new PointF (   5,   -8.5f);
				}
				else if (Mountdirection == MountDirection.Mount_3rechtsunten)
				{
					pt1 = new PointF ( 16.5f+linkeSeitenausrichtung*3,  8.5f);
					pt2 = new PointF ( 16.5f+linkeSeitenausrichtung*3, -8.5f);
					pt3 = new PointF ( -16-linkeSeitenausrichtung*3,   8.5f);
					pt4 = new PointF ( -16-linkeSeitenausrichtung*3,  -8.5f);

					pt6 = new PointF (  0.5f+linkeSeitenausrichtung*1.5f, 15+linkeSeitenausrichtung*3);
					pt5 = new PointF ( 14.5f+linkeSeitenausrichtung*1.5f, 15+linkeSeitenausrichtung*3);
					pt7 = new PointF ( 12,  8.5f);
					pt8 = new PointF ( -5,  8.5f);
				}
				else if (Mountdirection == MountDirection.Mount_3linksunten)
				{
					pt1 = new PointF ( -16-linkeSeitenausrichtung*3,  8.5f);
					pt2 = new PointF ( -16-linkeSeitenausrichtung*3, -8.5f);
					pt3 = new PointF ( 16+linkeSeitenausrichtung*3,   8.5f);
					pt4 = new PointF ( 16+linkeSeitenausrichtung*3,  -8.5f);

					pt6 = new PointF ( -0.5f-linkeSeitenausrichtung*1.5f, 15+linkeSeitenausrichtung*3);
					pt5 = new PointF ( -14.5f-linkeSeitenausrichtung*1.5f, 15+linkeSeitenausrichtung*3);
					pt7 = new PointF ( -12,   8.5f);
					pt8 = new PointF (   5,   8.5f);
				}
				else if (Mountdirection == MountDirection.Mount_3rechtsoben)
				{
					pt1 = new PointF ( 16.5f+linkeSeitenausrichtung*3, -8.5f);
					pt2 = new PointF ( 16.5f+linkeSeitenausrichtung*3,  8.5f);
					pt3 = new PointF ( -16-linkeSeitenausrichtung*3,   -8.5f);
					pt4 = new PointF ( -16-linkeSeitenausrichtung*3,    8.5f);

					pt6 = new PointF (   0+linkeSeitenausrichtung*1.5f, -14-linkeSeitenausrichtung*3);
					pt5 = new PointF (  14+linkeSeitenausrichtung*1.5f, -14-linkeSeitenausrichtung*3);
					pt7 = new PointF (  12,  -8.5f);
					pt8 = new PointF (  -5,  -8.5f);
				}
				// The polygon order walks from the left top corner, up along the branch to the top
				// tab and across it, back down, then to the right top, right bottom and left
				// bottom corners. For Mount_3linksoben at angle 0 this is (-16,-8.5), (-12,-8.5),
				// (-14,-14), (0,-14), (5,-8.5), (16,-8.5), (16,8.5), (-16,8.5).
				PointF[] pts2 = new PointF[8];
				pts2[0] = pt1;
				pts2[1] = pt7;
				pts2[2] = pt5;
				pts2[3] = pt6;
				pts2[4] = pt8;
				pts2[5] = pt3;
				pts2[6] = pt4;
				pts2[7] = pt2;

                // Antialiasing smooths the slanted edges of the tab. It is switched off again
                // after the fill.
                g.SmoothingMode = SmoothingMode.AntiAlias;

				using (GraphicsPath sp = new GraphicsPath())
				{
					sp.AddPolygon(pts2);
					// A hatch fill requires both the Hatch brush type and ShowSelectState.
					// Otherwise a selected element gets a solid SelectStateColor fill. An element
					// reached only through MerkerTextObExist is filled gray. For example,
					// ShowSelectState false with Merker "OB" gives the gray fill.
					if ( SelectStateBrush == SelectStateBrushType.Hatch && ShowSelectState )
					{
						// The 50 percent hatch alternates SelectStateColor with the control's
						// BackColor, so the track lines drawn later stay visible through the fill.
						using (HatchBrush hb = new HatchBrush(HatchStyle.Percent50, SelectStateColor, BackColor))
						{
							g.FillPath(hb, sp);
						}
					}
					else
					{
						if ( ShowSelectState )
						{
							using (SolidBrush sb = new SolidBrush(SelectStateColor))
							{
								g.FillPath(sb, sp);
							}
						}
						else
						{
							using (SolidBrush sb = new SolidBrush(EstwColor.GrayColor))
							{
								g.FillPath(sb, sp);
							}
						}
					}
				}
                // Reset so that later painters on the same Graphics draw without antialiasing.
                g.SmoothingMode = SmoothingMode.None;
            }
		}
		#endregion

		#region OnPaint_Texts
        /// <summary>
        /// paints the Text on Mouselocationhits/click areas
        /// </summary>
        /// <param name="sender">the object who calls</param>
		/// <param name="eventArgs">event args for a PaintEvent</param>
		public override void OnPaint_Texts ( object sender, PaintEventArgs eventArgs )
		{
			Graphics g = eventArgs.Graphics;

			g.ResetTransform();
			g.TranslateTransform(RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y);
			g.RotateTransform(RotationAngle);
			g.ScaleTransform(ScaleFactor, ScaleFactor);
            g.SmoothingMode = SmoothingMode.AntiAlias;

            // The hit areas are drawn only while ShowHitAreas is true: the text area in pink and
            // the symbol area in green. Both rectangles are in local units, and the text area
            // stays empty until OnPaint_Tracks has computed it for the current orientation.
            if ( ShowHitAreas )
			{
				// Betätigungsfeld
				using (HatchBrush hb = new HatchBrush(HatchStyle.Percent50, Color.Pink))
				{	 
					Rectangle r = new Rectangle (TextHitOffsetPoint, TextHitSize);
					g.FillRectangle(hb,r);
				}
				using (HatchBrush hb = new HatchBrush(HatchStyle.Percent50, Color.LightGreen))
				{	 
					Rectangle r = new Rectangle (SymbolHitOffsetPoint, SymbolHitSize);
					g.FillRectangle(hb,r);
				}
			}
		}
		#endregion

		#region OnPaint_NoOberleitungGrey
        /// <summary>
        /// paints no Overheadwire Color
        /// </summary>
        /// <param name="sender">the object who calls</param>
		/// <param name="eventArgs">event args for a PaintEvent</param>
		public override void OnPaint_NoOberleitungGrey ( object sender, PaintEventArgs eventArgs )
		{
			// This method draws nothing itself. It copies this control's current state onto the
			// two paint objects so that the layer control draws the connecting lines to match.
			// Each block is skipped while its paint object is null, that is, while the provider
			// has supplied no points for that end.
			if ( m_PaintObjectGsVorSchenkelGerade != null )
			{
				// OberleitungOff follows MerkerTextObExist, so a Merker containing "OB" switches
				// the overhead wire shading off along the connecting line too.
				m_PaintObjectGsVorSchenkelGerade.OberleitungOff = MerkerTextObExist;
				m_PaintObjectGsVorSchenkelGerade.SelectStateBrush = SelectStateBrush;
				m_PaintObjectGsVorSchenkelGerade.Selection = ShowSelectState;
				m_PaintObjectGsVorSchenkelGerade.BackColor = BackColor;
				m_PaintObjectGsVorSchenkelGerade.SelectStateColor = SelectStateColor;
				
				EstwColor strangFarbe;
				// The strand is black under a solid selection when the element is in no route.
				// Otherwise it uses the colour that GetGeraderStrangFarbe also gives the straight
				// line in OnPaint_Tracks, so the connection and the symbol match.
				if ( ShowSelectState && SelectStateBrush == SelectStateBrushType.Solid && !UsedByCompleteRailway && !UsedByArrangeRailway )
				{
					strangFarbe = EstwColor.BlackColor;
				}
				else
				{
					strangFarbe = GetGeraderStrangFarbe();
				}
				m_PaintObjectGsVorSchenkelGerade.StrangFarbe = strangFarbe;

				int penwidth;
				// Width 3 when the element is in either route and RoadProtection is off, the same
				// rule as the tip pen. Unlike the straight pen in OnPaint_Tracks, this rule does
				// not also require GS_aufgelegt.
				if ( ( UsedByCompleteRailway || UsedByArrangeRailway ) && !RoadProtection )
				{
					penwidth = 3;
				}
				else
				{
					penwidth = 1;
                }

                m_PaintObjectGsVorSchenkelGerade.PenWidth = penwidth;
				m_PaintObjectGsVorSchenkelGerade.RoadProtection = RoadProtection;
				m_PaintObjectGsVorSchenkelGerade.ShowOverlay = ShowOverlay;
				m_PaintObjectGsVorSchenkelGerade.OverlayColor = OverlayColor;
				m_PaintObjectGsVorSchenkelGerade.ShowWeichenlaufkette = ShowWeichenlaufkette;
				m_PaintObjectGsVorSchenkelGerade.SupportGfm = SupportGfmGsVorSchenkelGerade ;
				// ShowGfmSymbol is switched off whenever a DataProvider is set, and is left
				// unchanged otherwise.
				if ( DataProvider != null  )
				{
					m_PaintObjectGsVorSchenkelGerade.ShowGfmSymbol = false;
				}
			}
            // Same transfer for the tip paint object, with GetSpitzeFarbe as its colour and
            // SupportGfmGsSpitze as its GFM flag. The black for a solid selection and the width
            // rule are the same as above.
            if (m_PaintObjectGsVorspitze != null)
			{
				m_PaintObjectGsVorspitze.OberleitungOff = MerkerTextObExist;
				m_PaintObjectGsVorspitze.SelectStateBrush = SelectStateBrush;
				m_PaintObjectGsVorspitze.Selection = ShowSelectState;
				m_PaintObjectGsVorspitze.BackColor = BackColor;
				m_PaintObjectGsVorspitze.SelectStateColor = SelectStateColor;
				
				EstwColor strangFarbe;
				if ( ShowSelectState && SelectStateBrush == SelectStateBrushType.Solid && !UsedByCompleteRailway && !UsedByArrangeRailway )
				{
					strangFarbe = EstwColor.BlackColor;
				}
				else
				{
					strangFarbe = GetSpitzeFarbe();
				}
				m_PaintObjectGsVorspitze.StrangFarbe = strangFarbe;

				int penwidth;
				if ( ( UsedByCompleteRailway || UsedByArrangeRailway ) && !RoadProtection )
				{
					penwidth = 3;
				}
				else
				{
					penwidth = 1;
                }

                m_PaintObjectGsVorspitze.PenWidth = penwidth;
				m_PaintObjectGsVorspitze.RoadProtection = RoadProtection;
				m_PaintObjectGsVorspitze.ShowOverlay = ShowOverlay;
				m_PaintObjectGsVorspitze.OverlayColor = OverlayColor;
				m_PaintObjectGsVorspitze.ShowWeichenlaufkette = ShowWeichenlaufkette;
				m_PaintObjectGsVorspitze.SupportGfm = SupportGfmGsSpitze;
				if ( DataProvider != null  )
				{
					m_PaintObjectGsVorspitze.ShowGfmSymbol = false;
				}
			}
		}
		#endregion

		#region OnPaint_Tracks
		/// <summary>
        /// paints the lines of the Gleissperre
        /// </summary>
        /// <param name="sender">the object who calls</param>
		/// <param name="eventArgs">event args for a PaintEvent</param>
		public override void OnPaint_Tracks(object sender, PaintEventArgs eventArgs)
        {
			// Draws the tip line, the straight line and the branch line, and the filled triangle
			// at the centre, in local units. Example for Mount_3linksoben: the tip line runs from (0,0) to
			// (16,0), the straight line from (0,0) to (-16,0) and the branch from (0.5,0) up to
			// (-7,-14).
			Graphics g = eventArgs.Graphics;

			// Same local transform as the other paint methods; all coordinates below are local
			// units around the fix point.
			g.ResetTransform();
            g.TranslateTransform(RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y);
			g.RotateTransform(RotationAngle);
			g.ScaleTransform(ScaleFactor, ScaleFactor);

            // vorspitze - vorschenkelgerade
            // vorspitze - vorschenkelabzweig

            PointF vorspitze = new PointF ( 0.0f, 0.0f );
			// How the points are used below: the branch runs from vorschenkelgerade to vorspitze,
			// the straight line from vorschenkelabzweig to nachspitze, and the tip line from
			// nachschenkelgerade to nachschenkelabzweig. vorschenkelabzweig and nachschenkelgerade
			// are the origin in every orientation. vorschenkelgerade sits 0.5 units off the origin
			// towards the tip end.
			PointF vorschenkelgerade = new PointF ( 0.0f, 0.0f );
			PointF vorschenkelabzweig = new PointF ( 0.0f, 0.0f );
			PointF nachspitze = new PointF ( 0.0f, 0.0f );
			PointF nachschenkelgerade = new PointF ( 0.0f, 0.0f );
			PointF nachschenkelabzweig = new PointF ( 0.0f, 0.0f );

            // Corners of the filled triangle at the branch end, used in the order texthitsp,
            // texthitul, texthittl. For Mount_3linksoben they are (-4.5,-15.25), (-9.5,-12.5) and
            // (-9,-18.5), so the triangle sits just beyond the branch end at (-7,-14).
            PointF texthittl = new PointF(0.0f, 0.0f);
            PointF texthitsp = new PointF(0.0f, 0.0f);
            PointF texthitul = new PointF(0.0f, 0.0f);
            // Mount_3linksunten mirrors Mount_3linksoben vertically, and Mount_3rechtsoben mirrors it horizontally.
            // Mount_3rechtsunten mirrors both.
            if (Mountdirection == MountDirection.Mount_3linksoben )
		   {
				vorspitze = new PointF ( -7, -14);
				vorschenkelgerade = new PointF ( 0.5f, 0);
				vorschenkelabzweig = new PointF ( 0, 0);
				nachspitze = new PointF ( -16, 0);
				nachschenkelgerade = new PointF ( 0, 0);
				nachschenkelabzweig = new PointF ( 16, 0);

                texthittl = new PointF(-9f, -18.5f);
                texthitsp = new PointF(-4.5f, -15.25f);
                texthitul = new PointF(-9.5f, -12.5f);
            }
			else if (Mountdirection == MountDirection.Mount_3linksunten )
			{
				vorspitze = new PointF ( -7, 14);
				vorschenkelgerade = new PointF ( 0.5f, 0);
				vorschenkelabzweig = new PointF ( 0, 0);
				nachspitze = new PointF ( -16, 0);
				nachschenkelgerade = new PointF ( 0, 0);
				nachschenkelabzweig = new PointF ( 16, 0);

                texthittl = new PointF(-9, 18.5f);
                texthitsp = new PointF(-9.5f, 12.5f);
                texthitul = new PointF(-4.5f, 15.25f);
            }
			else if (Mountdirection == MountDirection.Mount_3rechtsoben )
			{
				vorspitze = new PointF ( 7, -14f);
				vorschenkelgerade = new PointF ( -0.5f, 0);
				vorschenkelabzweig = new PointF ( 0, 0);
				nachspitze = new PointF ( 16, 0);
				nachschenkelgerade = new PointF ( 0, 0);
				nachschenkelabzweig = new PointF ( -16, 0);

				texthittl = new PointF(9, -18.5f);
				texthitsp = new PointF(9.5f, -12.5f);
				texthitul = new PointF(4.5f, -15.25f);
            }
			else if (Mountdirection == MountDirection.Mount_3rechtsunten )
			{
				vorspitze = new PointF ( 7, 14);
				vorschenkelgerade = new PointF ( -0.5f, 0);
				vorschenkelabzweig = new PointF ( 0, 0);
				nachspitze = new PointF ( 16, 0);
				nachschenkelgerade = new PointF ( 0, 0);
				nachschenkelabzweig = new PointF ( -16, 0);

                texthittl = new PointF(9, 18.5f);
                texthitsp = new PointF(4.5f, 15.25f);
                texthitul = new PointF(9.5f, 12.5f);
            }

            // The text hit area is computed only while it is empty. The Mountdirection setter
            // clears it so that a new orientation gets new values here. Example for Mount_3linksoben: the
            // offset is (-16, -14 - 4) = (-16, -18).
            if (TextHitOffsetPoint == Point.Empty)
            {
                if (Mountdirection == MountDirection.Mount_3rechtsunten)
                {
                    // For Mount_3rechtsunten the offset is (-16, 0 - 4) = (-16,-4). Together with
                    // its size of 32 x 18, the area spans y -4 to 14 and so covers the branch
                    // drawn below the centre.
                    m_textHitOffsetPoint = new Point((int)nachschenkelabzweig.X, (int)nachschenkelabzweig.Y - 4);
                }
                else if (Mountdirection == MountDirection.Mount_3rechtsoben)
                {
                    // For Mount_3rechtsoben the top edge sits at the branch end, giving (-16,-14).
                    // With a height of 18 the area reaches down to y 4.
                    m_textHitOffsetPoint = new Point((int)nachschenkelabzweig.X, (int)vorspitze.Y);
                }
                else if (Mountdirection == MountDirection.Mount_3linksunten)
                {
                    // Mount_3linksunten gets (-16,-4), like Mount_3rechtsunten, because its branch
                    // also points down to y 14.
                    m_textHitOffsetPoint = new Point((int)nachspitze.X, (int)nachspitze.Y - 4);
                }
                else if (Mountdirection == MountDirection.Mount_3linksoben)
                {
                    m_textHitOffsetPoint = new Point((int)nachspitze.X, (int)vorspitze.Y - 4);
                }
            }
            // Example for Mount_3linksoben: width |16 - (-16)| = 32, height |0 + 4 - (-14) + 4| = 22,
            // giving the rectangle (-16,-18) size 32x22.
            if (TextHitSize == System.Drawing.Size.Empty)
            {
                if (Mountdirection == MountDirection.Mount_3rechtsunten)
                {
                    // Mount_3rechtsunten: width |16 - (-16)| = 32 and height |14 - 0 + 4| = 18.
                    // The int casts are exact because all inputs are whole numbers.
                    m_textHitSize = new Size(Math.Abs((int)(nachspitze.X - nachschenkelabzweig.X)), Math.Abs((int)(vorspitze.Y - nachschenkelabzweig.Y + 4)));
                }
                else if (Mountdirection == MountDirection.Mount_3rechtsoben)
                {
                    // Mount_3rechtsoben: width 32 and height |0 - (-14) + 4| = 18.
                    m_textHitSize = new Size(Math.Abs((int)(nachspitze.X - nachschenkelabzweig.X)), Math.Abs((int)(nachschenkelabzweig.Y - vorspitze.Y + 4)));
                }
                else if (Mountdirection == MountDirection.Mount_3linksunten)
                {
                    // Mount_3linksunten: width |16 - (-16)| = 32 and height |14 - 0 + 4| = 18.
                    m_textHitSize = new Size(Math.Abs((int)(nachschenkelabzweig.X - nachspitze.X)), Math.Abs((int)(vorspitze.Y - nachspitze.Y + 4)));
                }
                else if (Mountdirection == MountDirection.Mount_3linksoben)
                {
                    m_textHitSize = new Size(Math.Abs((int)(nachschenkelabzweig.X - nachspitze.X)), Math.Abs((int)(nachschenkelabzweig.Y + 4 - vorspitze.Y + 4)));
                }
            }

			// The three colours are taken once per paint from the current state. The branch and
			// the straight line only leave yellow when Switchposition matches their side, while
			// the tip follows occupancy and route use directly.
			EstwColor strangFarbeAusfahrt = GetAuswurfStrangFarbe();
			EstwColor strangFarbeGeradaus = GetGeraderStrangFarbe();
			EstwColor strangFarbeSpitze = GetSpitzeFarbe();

            g.SmoothingMode = SmoothingMode.AntiAlias;

            // The three pens are nested using blocks, so all of them are disposed when drawing
            // ends, including on an exception.
            using (Pen pSpitze = new Pen(strangFarbeSpitze))
            {
                // Farbe fürs Gleis von der Spitze
                if ((UsedByCompleteRailway || UsedByArrangeRailway) && !RoadProtection)
                {
                    pSpitze.Width = 3;
                }
                else
                {
                    pSpitze.Width = 1;
                }

                // The width rules differ per line. The tip is 3 wide whenever the element is in a
                // route; the straight line only with GS_aufgelegt; the branch only with
                // GS_abgelegt; RoadProtection forces 1 for all. Example: UsedByCompleteRailway
                // true, GS_aufgelegt and no RoadProtection give tip 3, straight 3 and branch 1.
                using (Pen pGeradaus = new Pen(strangFarbeGeradaus))
                {
                    // Farbe fürs Gleis gerade aus
                    if (((UsedByCompleteRailway && Switchposition == Weichenlage.GS_aufgelegt) || (UsedByArrangeRailway && Switchposition == Weichenlage.GS_aufgelegt)) && !RoadProtection)
                    {
                        pGeradaus.Width = 3;
                    }
                    else
                    {
                        pGeradaus.Width = 1;
                    }

                    using (Pen pAbzweig = new Pen(strangFarbeAusfahrt))
                    {
                        // Farbe fürs Gleis im Abzweig
                        if (((UsedByCompleteRailway && Switchposition == Weichenlage.GS_abgelegt) || (UsedByArrangeRailway && Switchposition == Weichenlage.GS_abgelegt)) && !RoadProtection)
                        {
                            pAbzweig.Width = 3;
                        }
                        else
                        {
                            pAbzweig.Width = 1;
                        }

                        // Only the end cap is squared. The start at the origin keeps the pen's
                        // default flat cap, so the tip line does not extend past the centre.
                        pSpitze.EndCap = System.Drawing.Drawing2D.LineCap.Square;

                        Color color;
                        // Without RoadProtection the tip is a single line from the centre to the
                        // outer end. A missing GFM at the tip draws it white and dashed instead of
                        // in its state colour, and the pen is restored afterwards.
                        if ( !RoadProtection)
						{
							color = pSpitze.Color;
							if ( !SupportGfmGsSpitze )
							{
								pSpitze.Color = EstwColor.WhiteColor;
								pSpitze.DashStyle = DashStyle.Dash;
							}
							g.DrawLine(pSpitze, nachschenkelgerade, nachschenkelabzweig);
							pSpitze.Color = color;
							pSpitze.DashStyle = DashStyle.Solid;
						}
						else
						{
							// With RoadProtection the tip becomes two parallel lines at y + 4 and
							// y - 4. On the side where the branch leaves, the inner end is moved
							// outward by 4 - 2.66 = 1.34 units. Example for Mount_3linksoben:
							// (0,4) to (16,4) and (1.34,-4) to (16,-4).
							color = pSpitze.Color;
							if ( !SupportGfmGsSpitze )
							{
								pSpitze.Color = EstwColor.WhiteColor;
								pSpitze.DashStyle = DashStyle.Dash;
							}
							if ( Mountdirection == MountDirection.Mount_3rechtsunten)
							{
								g.DrawLine(pSpitze, new PointF(nachschenkelgerade.X - 4 + 2.66f, nachschenkelgerade.Y +4), new PointF(nachschenkelabzweig.X, nachschenkelabzweig.Y+4));
								g.DrawLine(pSpitze, new PointF(nachschenkelgerade.X, nachschenkelgerade.Y -4), new PointF(nachschenkelabzweig.X, nachschenkelabzweig.Y-4));
							}
							else if ( Mountdirection == MountDirection.Mount_3linksoben)
							{
								g.DrawLine(pSpitze, new PointF(nachschenkelgerade.X, nachschenkelgerade.Y +4), new PointF(nachschenkelabzweig.X, nachschenkelabzweig.Y+4));
								g.DrawLine(pSpitze, new PointF(nachschenkelgerade.X+4-2.66f, nachschenkelgerade.Y -4), new PointF(nachschenkelabzweig.X, nachschenkelabzweig.Y-4));
							}
							else if ( Mountdirection == MountDirection.Mount_3linksunten)
							{
								g.DrawLine(pSpitze, new PointF(nachschenkelgerade.X+4-2.66f, nachschenkelgerade.Y +4), new PointF(nachschenkelabzweig.X, nachschenkelabzweig.Y+4));
								g.DrawLine(pSpitze, new PointF(nachschenkelgerade.X, nachschenkelgerade.Y -4), new PointF(nachschenkelabzweig.X, nachschenkelabzweig.Y-4));
							}
							else if ( Mountdirection == MountDirection.Mount_3rechtsoben)
							{
								g.DrawLine(pSpitze, new PointF(nachschenkelgerade.X, nachschenkelgerade.Y +4), new PointF(nachschenkelabzweig.X, nachschenkelabzweig.Y+4));
								g.DrawLine(pSpitze, new PointF(nachschenkelgerade.X-4+2.66f, nachschenkelgerade.Y -4), new PointF(nachschenkelabzweig.X, nachschenkelabzweig.Y-4));
							}
							pSpitze.Color = color;
							pSpitze.DashStyle = DashStyle.Solid;
						}
                        // The branch and straight pens also get square end caps. Their start caps
                        // stay flat.
                        pAbzweig.EndCap = System.Drawing.Drawing2D.LineCap.Square;
                        pGeradaus.EndCap = LineCap.Square;

                        // Mount_3linksoben and Mount_3rechtsunten have the branch above and below respectively, but
                        // share the same drawing order. Mount_3rechtsoben and Mount_3linksunten follow in
                        // the else branch.
                        if (Mountdirection == MountDirection.Mount_3linksoben || Mountdirection == MountDirection.Mount_3rechtsunten)
                        {
                            //Mount_3linksoben, Mount_3rechtsunten
                            if (!RoadProtection)
                            {
                                // Ausfahrt
                                g.DrawLine(pAbzweig, vorschenkelgerade, vorspitze);

                                // BerüCenter
                                using (GraphicsPath gp = new GraphicsPath())
                                {
                                    // The triangle is white by default and black under a solid
                                    // selection. AddLines adds an open three-point figure, and
                                    // FillPath fills it as a closed triangle.
                                    EstwColor color2 = EstwColor.WhiteColor;
                                    if (ShowSelectState && SelectStateBrush == SelectStateBrushType.Solid)
                                    {
                                        color2 = EstwColor.BlackColor;
                                    }
                                    using (SolidBrush sb = new SolidBrush(color2))
                                    {
                                        PointF[] pout = new PointF[3];
                                        pout[0] = texthitsp;
                                        pout[1] = texthitul;
                                        pout[2] = texthittl;

                                        gp.AddLines(pout);
                                        g.FillPath(sb, gp);
                                    }
                                }

                                // gerade aus

                                color = pGeradaus.Color;
                                // The straight line runs from the origin to nachspitze, for
                                // example to (-16,0) for Mount_3linksoben. Without GFM on the
                                // straight end it is drawn white and dashed, and the pen is
                                // restored afterwards.
                                if (!SupportGfmGsVorSchenkelGerade)
                                {
                                    pGeradaus.Color = EstwColor.WhiteColor;
                                    pGeradaus.DashStyle = DashStyle.Dash;
                                }
                                g.DrawLine(pGeradaus, vorschenkelabzweig, nachspitze);
                                pGeradaus.Color = color;
                                pGeradaus.DashStyle = DashStyle.Solid;
                            }
                            else
                            {
                                // Linke Seite
                                //oben
                                color = pAbzweig.Color;
                                // Mount_3rechtsunten has the branch below the centre, so its double lines
                                // start 4 units below, at +4. The other case starts 4 units above.
                                if (Mountdirection == MountDirection.Mount_3rechtsunten)
                                {
                                    // Mount_3rechtsunten doubles the branch as two lines starting
                                    // 4 units below the centre. With vorschenkelgerade (-0.5,0)
                                    // and vorspitze (7,14) they run from (-1.84,4) to (3,14) and
                                    // from (6.16,4) to (11,14).
                                    g.DrawLine(pAbzweig, new PointF(vorschenkelgerade.X - 4 + 2.66f, vorschenkelgerade.Y + 4), new PointF(vorspitze.X - 4, vorspitze.Y));
                                    g.DrawLine(pAbzweig, new PointF(vorschenkelgerade.X + 4 + 2.66f, vorschenkelgerade.Y + 4), new PointF(vorspitze.X + 4, vorspitze.Y));
                                }
                                else
                                {
                                    // Mount_3linksoben doubles the branch upward. With
                                    // vorschenkelgerade (0.5,0) and vorspitze (-7,-14) the lines
                                    // run from (-6.16,-4) to (-11,-14) and from (1.84,-4) to
                                    // (-3,-14).
                                    g.DrawLine(pAbzweig, new PointF(vorschenkelgerade.X - 4 - 2.66f, vorschenkelgerade.Y - 4), new PointF(vorspitze.X - 4, vorspitze.Y));
                                    g.DrawLine(pAbzweig, new PointF(vorschenkelgerade.X + 4 - 2.66f, vorschenkelgerade.Y - 4), new PointF(vorspitze.X + 4, vorspitze.Y));
                                }

                                // BerüCenter
                                pAbzweig.Color = color;
                                pAbzweig.DashStyle = DashStyle.Solid;

                                using (GraphicsPath gp = new GraphicsPath())
                                {
                                    EstwColor color2 = EstwColor.WhiteColor;
                                    if (ShowSelectState && SelectStateBrush == SelectStateBrushType.Solid)
                                    {
                                        color2 = EstwColor.BlackColor;
                                    }

                                    using (SolidBrush sb = new SolidBrush(color2))
                                    {
                                        PointF[] pout = new PointF[3];
                                        pout[0] = texthitsp;
                                        pout[1] = texthitul;
                                        pout[2] = texthittl;

                                        gp.AddLines(pout);
                                        g.FillPath(sb, gp);
                                    }
                                }

                                // gerade aus
                                // Rechte Seite
                                color = pGeradaus.Color;
                                if (!SupportGfmGsVorSchenkelGerade)
                                {
                                    pGeradaus.Color = EstwColor.WhiteColor;
                                    pGeradaus.DashStyle = DashStyle.Dash;
                                }
                                if (Mountdirection == MountDirection.Mount_3rechtsunten)
                                {
                                    // Mount_3rechtsunten straight pair toward (16,0): (-4,-4) to
                                    // (16,-4), and (6.66,4) to (16,4). The lower line starts
                                    // further out, clear of the branch below.
                                    g.DrawLine(pGeradaus, new PointF(vorschenkelabzweig.X - 4, vorschenkelabzweig.Y - 4), new PointF(nachspitze.X, nachspitze.Y - 4));
                                    g.DrawLine(pGeradaus, new PointF(vorschenkelabzweig.X + 4 + 2.66f, vorschenkelabzweig.Y + 4), new PointF(nachspitze.X, nachspitze.Y + 4));
                                }
                                else
                                {
                                    // Mount_3linksoben straight pair toward (-16,0): (-6.66,-4) to
                                    // (-16,-4), and (4,4) to (-16,4).
                                    g.DrawLine(pGeradaus, new PointF(vorschenkelabzweig.X - 4 - 2.66f, vorschenkelabzweig.Y - 4), new PointF(nachspitze.X, nachspitze.Y - 4));
                                    g.DrawLine(pGeradaus, new PointF(vorschenkelabzweig.X + 4, vorschenkelabzweig.Y + 4), new PointF(nachspitze.X, nachspitze.Y + 4));
                                }
                                pGeradaus.Color = color;
                                pGeradaus.DashStyle = DashStyle.Solid;
                            }
                        }
                        else
                        {
                            //Mount_3rechtsoben, Mount_3linksunten
                            if (!RoadProtection)
                            {
                                // Ausfahrt
                                g.DrawLine(pAbzweig, vorschenkelgerade, vorspitze);

                                // BerüCenter
                                using (GraphicsPath gp = new GraphicsPath())
                                {
                                    // Same single-line drawing and triangle fill as in the first
                                    // orientation group. The orientation-specific points set
                                    // earlier supply the geometry.
                                    EstwColor color2 = EstwColor.WhiteColor;
                                    if (ShowSelectState && SelectStateBrush == SelectStateBrushType.Solid)
                                    {
                                        color2 = EstwColor.BlackColor;
                                    }

                                    using (SolidBrush sb = new SolidBrush(color2))
                                    {
                                        PointF[] pout = new PointF[3];
                                        pout[0] = texthitsp;
                                        pout[1] = texthitul;
                                        pout[2] = texthittl;

                                        gp.AddLines(pout);
                                        g.FillPath(sb, gp);
                                    }
                                }

                                // gerade aus
                                color = pGeradaus.Color;
                                if (!SupportGfmGsVorSchenkelGerade)
                                {
                                    pGeradaus.Color = EstwColor.WhiteColor;
                                    pGeradaus.DashStyle = DashStyle.Dash;
                                }
                                g.DrawLine(pGeradaus, vorschenkelabzweig, nachspitze);
                                pGeradaus.Color = color;
                                pGeradaus.DashStyle = DashStyle.Solid;
                            }
                            else
                            {
                                // Linke Seite
                                //oben
                                color = pAbzweig.Color;
                                if (Mountdirection == MountDirection.Mount_3rechtsoben)
                                {
                                    // Mount_3rechtsoben doubles the branch upward. With
                                    // vorschenkelgerade (-0.5,0) and vorspitze (7,-14) the lines
                                    // run from (-1.84,-4) to (3,-14) and from (6.16,-4) to
                                    // (11,-14).
                                    g.DrawLine(pAbzweig, new PointF(vorschenkelgerade.X - 4 + 2.66f, vorschenkelgerade.Y - 4), new PointF(vorspitze.X - 4, vorspitze.Y));
                                    g.DrawLine(pAbzweig, new PointF(vorschenkelgerade.X + 4 + 2.66f, vorschenkelgerade.Y - 4), new PointF(vorspitze.X + 4, vorspitze.Y));
                                }
                                else
                                {
                                    // Mount_3linksunten doubles the branch downward. With
                                    // vorschenkelgerade (0.5,0) and vorspitze (-7,14) the lines
                                    // run from (-6.16,4) to (-11,14) and from (1.84,4) to (-3,14).
                                    g.DrawLine(pAbzweig, new PointF(vorschenkelgerade.X - 4 - 2.66f, vorschenkelgerade.Y + 4), new PointF(vorspitze.X - 4, vorspitze.Y));
                                    g.DrawLine(pAbzweig, new PointF(vorschenkelgerade.X + 4 - 2.66f, vorschenkelgerade.Y + 4), new PointF(vorspitze.X + 4, vorspitze.Y));
                                }

                                // BerüCenter
                                pAbzweig.Color = color;
                                pAbzweig.DashStyle = DashStyle.Solid;

                                using (GraphicsPath gp = new GraphicsPath())
                                {
                                    EstwColor color2 = EstwColor.WhiteColor;
                                    if (ShowSelectState && SelectStateBrush == SelectStateBrushType.Solid)
                                    {
                                        color2 = EstwColor.BlackColor;
                                    }

                                    using (SolidBrush sb = new SolidBrush(color2))
                                    {
                                        PointF[] pout = new PointF[3];
                                        pout[0] = texthitsp;
                                        pout[1] = texthitul;
                                        pout[2] = texthittl;

                                        gp.AddLines(pout);
                                        g.FillPath(sb, gp);
                                    }
                                }

                                // gerade aus
                                // Rechte Seite
                                color = pGeradaus.Color;
                                if (!SupportGfmGsVorSchenkelGerade)
                                {
                                    pGeradaus.Color = EstwColor.WhiteColor;
                                    pGeradaus.DashStyle = DashStyle.Dash;
                                }
                                if (Mountdirection == MountDirection.Mount_3rechtsoben)
                                {
                                    // Mount_3rechtsoben straight pair toward (16,0): (6.66,-4) to
                                    // (16,-4), and (-4,4) to (16,4).
                                    g.DrawLine(pGeradaus, new PointF(vorschenkelabzweig.X + 4 + 2.66f, vorschenkelabzweig.Y - 4), new PointF(nachspitze.X, nachspitze.Y - 4));
                                    g.DrawLine(pGeradaus, new PointF(vorschenkelabzweig.X - 4, vorschenkelabzweig.Y + 4), new PointF(nachspitze.X, nachspitze.Y + 4));
                                }
                                else
                                {
                                    // Mount_3linksunten straight pair toward (-16,0): (4,-4) to
                                    // (-16,-4), and (-6.66,4) to (-16,4).
                                    g.DrawLine(pGeradaus, new PointF(vorschenkelabzweig.X + 4, vorschenkelabzweig.Y - 4), new PointF(nachspitze.X, nachspitze.Y - 4));
                                    g.DrawLine(pGeradaus, new PointF(vorschenkelabzweig.X - 4 - 2.66f, vorschenkelabzweig.Y + 4), new PointF(nachspitze.X, nachspitze.Y + 4));
                                }
                                pGeradaus.Color = color;
                                pGeradaus.DashStyle = DashStyle.Solid;
                            }
                        }
                        // endDrawings
                    }
                }
            }
            // Reset so that later painters on the same Graphics draw without antialiasing.
            g.SmoothingMode = SmoothingMode.None;

            // The blink subscription is managed here, inside track painting, so a change of a
            // blink flag takes effect on the next track paint. The null checks keep the handler
            // from being added twice or removed when it was never added.
            if ( (m_bSymbolBlinking || m_bVerschlussBlinking ) )
			{
				if ( m_BlinkEventHandler == null )
				{
					m_BlinkEventHandler = new BlinkEventHandler ( Gleissperrengruppe_EventBlink );
					UiBase.EventBlink += m_BlinkEventHandler ;
				}
			}
			else
			{
				if ( m_BlinkEventHandler != null )
				{
					UiBase.EventBlink -= m_BlinkEventHandler ;
					m_BlinkEventHandler = null;
				}
			}
		}
		#endregion
		#endregion

		#region private ChipFahrwegsucheingang
		/// <summary>
		/// Priority order: occupied gives red, then a complete route, then an arrange route,
		/// otherwise yellow. Example: occupied and in a complete route gives red.
		/// </summary>
		private EstwColor GetSpitzeFarbe()
		{
			if ( OccupyStatus )
			{
				return EstwColor.RedColor;
			}
			else if ( UsedByCompleteRailway )
			{
				return EstwColor.CompleteRailway;
			}
			else if ( UsedByArrangeRailway )
			{
				return EstwColor.ArrangeRailway;
			}
			else
			{
				return EstwColor.YellowColor;
			}
		}

		/// <summary>
		/// Red or a route colour apply only with GS_aufgelegt. Any other position, including undef,
		/// yields yellow whatever the occupancy. Example: occupied with GS_abgelegt gives yellow
		/// here and red from GetAuswurfStrangFarbe.
		/// </summary>
		private EstwColor GetGeraderStrangFarbe()
		{
			if ( OccupyStatus && Switchposition == Weichenlage.GS_aufgelegt)
			{
				return EstwColor.RedColor;
			}
			else if ( UsedByCompleteRailway && Switchposition == Weichenlage.GS_aufgelegt )
			{
				return EstwColor.CompleteRailway;
			}
			else if ( UsedByArrangeRailway && Switchposition == Weichenlage.GS_aufgelegt)
			{
				return EstwColor.ArrangeRailway;
			}
			else
			{
				if ( Switchposition == Weichenlage.GS_aufgelegt )
				{
					return EstwColor.YellowColor;
				}
				else
				{
					return EstwColor.YellowColor;
				}
			}
		}

		/// <summary>
		/// Both GFM flags false gives white before any state is checked, even when the element is
		/// occupied. Otherwise this mirrors GetGeraderStrangFarbe for GS_abgelegt: red, then
		/// complete route, then arrange route, else yellow.
		/// </summary>
		private EstwColor GetAuswurfStrangFarbe()
		{
			if ( !SupportGfmGsVorSchenkelGerade && !SupportGfmGsSpitze )
			{
				return EstwColor.WhiteColor;
			}
			else if ( OccupyStatus && Switchposition == Weichenlage.GS_abgelegt  )
			{
				return EstwColor.RedColor;
			}
			else if ( UsedByCompleteRailway && Switchposition == Weichenlage.GS_abgelegt )
			{
				return EstwColor.CompleteRailway;
			}
			else if ( UsedByArrangeRailway && Switchposition == Weichenlage.GS_abgelegt )
			{
				return EstwColor.ArrangeRailway;
			}
			else
			{
				if ( Switchposition == Weichenlage.GS_abgelegt )
				{
					return EstwColor.YellowColor;
				}
				else
				{
					return EstwColor.YellowColor;
				}
			}
		}

        /// <summary>
        /// eventhandler for the blink timer, stores the blink state and repaints
        /// </summary>
        private void Gleissperrengruppe_EventBlink(object sender, BlinkEventArgs e)
        {
            m_bBlinkState = e.BlinkStateOn;
            Invalidate();
        }

        /// <summary>
        /// Latest state from the blink event. The Switchposition and Weichenueberwachung setters
        /// reset it to true.
        /// </summary>
        private bool m_bBlinkState = true;
        #endregion

        #region public functions

        /// <summary>
        /// Maps a local point through translate by RotationFixPoint, rotate and scale, without
        /// Location, then subtracts 100 from each coordinate. The DataProvider setter adds Location
        /// plus 100 back. Example: fix point (20,20), angle 0, scale 1 and point (16,0) give
        /// (36,20), then (-64,-80); with Location (200,100) the caller ends at (236,120).
        /// </summary>
        private PointF GetRotatedPoint(PointF point)
		{
			Graphics myGraphics = CreateGraphics();
			myGraphics.ResetTransform();
			myGraphics.TranslateTransform(RotationFixPoint.X, RotationFixPoint.Y);
			myGraphics.RotateTransform(RotationAngle);
			myGraphics.ScaleTransform(ScaleFactor, ScaleFactor);
			System.Drawing.Drawing2D.Matrix myMatrix = myGraphics.Transform;
			PointF[] pts = new PointF[1];
			pts[0] = point;
			myMatrix.TransformPoints(pts);
			pts[0].X -= 100;
			pts[0].Y -= 100;
			return pts[0];
		}
		#endregion

		#region public overrrides

		/// <summary>
		/// returns or sets the DataProvider of this gleisabschnitt
		/// </summary>
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)
		]
		public override IDataProvider DataProvider
		{
			get
			{
				return base.DataProvider;
			}
			set
			{
				// The base value is stored first, so the IGsDataprovider test below sees the new
				// provider. Existing paint objects are removed from Layercontrol before any new
				// one is built, so a replaced provider does not leave its lines registered twice.
				base.DataProvider = value;
				if ( this.m_PaintObjectGsVorspitze != null && this.Layercontrol != null )
				{
					this.Layercontrol.RemovePaintObject(this.m_PaintObjectGsVorspitze);
				}
				if ( this.m_PaintObjectGsVorSchenkelGerade != null && this.Layercontrol != null )
				{
					this.Layercontrol.RemovePaintObject(this.m_PaintObjectGsVorSchenkelGerade);
				}
				if ( base.DataProvider is IGsDataprovider )
				{
					IGsDataprovider gsDataProvider = (IGsDataprovider)DataProvider;
					if ( gsDataProvider.GsVorspitze != null && gsDataProvider.GsVorspitze.Length != 0 )
					{
						this.m_PaintObjectGsVorspitze = LayerControl.CreatePaintObject(this, this.Name +"GsVorspitze");
						// Index 0 holds this symbol's connection point in layer coordinates. The
						// provider's points follow from index 1 and are used unchanged. For n
						// provider points the path has n + 1 points, starting at the symbol's tip
						// end.
						PointF[] points = new PointF[gsDataProvider.GsVorspitze.Length +1];
						points[0] = this.GetRotatedPoint(GsSpitzePoint);
						points[0].X += Location.X + 100;
						points[0].Y += Location.Y + 100;
						for ( int i = 0; i < gsDataProvider.GsVorspitze.Length ; i++ )
						{
							points[i+1] = gsDataProvider.GsVorspitze[i];
						}
						m_PaintObjectGsVorspitze.AddGraphicPath(points);
						// This check only guards registration. The paint object is still created
						// and kept in its field when Layercontrol is null.
						if ( this.Layercontrol != null )
						{
							this.Layercontrol.AddPaintObject ( this.m_PaintObjectGsVorspitze);
						}
					}
					if ( gsDataProvider.GsVorSchenkelGerade != null && gsDataProvider.GsVorSchenkelGerade.Length != 0 )
					{
						this.m_PaintObjectGsVorSchenkelGerade = LayerControl.CreatePaintObject(this, this.Name +"GsVorSchenkelGerade");
						PointF[] points = new PointF[gsDataProvider.GsVorSchenkelGerade.Length +1];
						// Same construction for the straight end, starting at
						// GsSchenkelGeradePoint instead of GsSpitzePoint.
						points[0] = this.GetRotatedPoint(GsSchenkelGeradePoint);
						points[0].X += Location.X + 100;
						points[0].Y += Location.Y + 100;
						for ( int i = 0; i < gsDataProvider.GsVorSchenkelGerade.Length ; i++ )
						{
							points[i+1] = gsDataProvider.GsVorSchenkelGerade[i];
						}
						m_PaintObjectGsVorSchenkelGerade.AddGraphicPath(points);
						if ( this.Layercontrol != null )
						{
							this.Layercontrol.AddPaintObject ( this.m_PaintObjectGsVorSchenkelGerade);
						}
					}
					// The GFM flags are copied through their setters, which invalidate this
					// control and m_layerControl only when a value actually changes.
					SupportGfmGsSpitze = gsDataProvider.SupportGfmGsSpitze;
					SupportGfmGsVorSchenkelGerade = gsDataProvider.SupportGfmGsVorSchenkelGerade;
				}
				// The self-assignment makes the Weichenueberwachung setter recompute
				// m_bSymbolBlinking from the current Switchposition. Because the value is
				// unchanged, it triggers no Invalidate.
				this.Weichenueberwachung = this.Weichenueberwachung;
			}
		}

		/// <summary>
		/// returns the point of the beginning of the Gleissperre
		/// </summary>
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		ESTWBrowsable(false),
		Browsable(false)
		]
		public PointF GsSpitzePoint
		{
			get 
			{
				// Mount_3linksoben and Mount_3linksunten have the tip on the right at (16,0). The other two
				// orientations mirror it to the left. GsSchenkelGeradePoint is always the opposite
				// end.
				if ( Mountdirection == MountDirection.Mount_3linksoben || Mountdirection == MountDirection.Mount_3linksunten )
				{
					return new PointF ( 16 , 0);
				}
				else
				{
					return new PointF ( -16, 0);
				}
			}
		}

		/// <summary>
		/// returns the connectionpoints
		/// </summary>
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		ESTWBrowsable(false),
		Browsable(false),
		ReadOnly(true)
		]
		public override PointF[] ConnectionPoints
		{
			get 
			{
				// Index 0 is the tip end and index 1 is the straight end. For Mount_3linksoben
				// this gives [(16,0), (-16,0)], and for the two other orientations the x values
				// swap signs.
				return new PointF[] { GsSpitzePoint, GsSchenkelGeradePoint } ;
			}
		}

		/// <summary>
		/// returns the point of the Ending of the Gleissperre
		/// </summary>
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		ESTWBrowsable(false),
		Browsable(false)
		]
		public PointF GsSchenkelGeradePoint
		{
			get 
			{
				if ( Mountdirection == MountDirection.Mount_3linksoben || Mountdirection == MountDirection.Mount_3linksunten )
				{
					return new PointF ( -16, 0);
				}
				else
				{
					return new PointF ( 16, 0);
				}
			}
		}


		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		ESTWBrowsable(false),
		Browsable(false)
		]
		public override Point SelectStateOffsetPoint
		{
			set
			{}
			// The setter discards its value, and the getter derives the offset from the
			// orientation alone. The two "unten" orientations get y -30 and the others y -34, 4
			// units higher.
			get
			{
				if (Mountdirection == MountDirection.Mount_3linksunten || Mountdirection == MountDirection.Mount_3rechtsunten )
				{
					return new Point(-27,-30);
				}
				else
				{
					return new Point(-27,-34);
				}
			}
		}
		
		/// <summary>
		/// sets a default SelectStateOffsetPoint
		/// </summary>
		public override void ResetSelectStateOffsetPoint ()
		{
			// Assigns the per-orientation default through the setter. The getter already yields
			// this same value for each orientation.
			if (Mountdirection == MountDirection.Mount_3linksunten || Mountdirection == MountDirection.Mount_3rechtsunten )
			{
				SelectStateOffsetPoint = new Point(-27, -30);
			}
			else
			{
				SelectStateOffsetPoint = new Point(-27, -34);
			}
		}

		/// <summary>
		/// returns true, when the SelectStateOffsetPoint differs from the default
		/// </summary>
		public override bool ShouldSerializeSelectStateOffsetPoint()
		{
			// The getter returns exactly this default for every orientation, so the comparison
			// yields false in both cases.
			if (Mountdirection == MountDirection.Mount_3linksunten || Mountdirection == MountDirection.Mount_3rechtsunten )
			{
				return !SelectStateOffsetPoint.Equals(new Point(-27, -30));
			}
			else
			{
				return !SelectStateOffsetPoint.Equals(new Point(-27, -34));
			}
		}


		/// <summary>
		/// returns or sets the overlayOffsetPoint of the control
		/// </summary>
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		ESTWBrowsable(false),
		Browsable(false)
		]
		public override Point OverlayOffsetPoint
		{
			set
			{}
			get
			{
				// Fixed per orientation, like SelectStateOffsetPoint: y -28 for the two "unten"
				// orientations and -32 otherwise. Assigned values are discarded.
				if (Mountdirection == MountDirection.Mount_3linksunten || Mountdirection == MountDirection.Mount_3rechtsunten )
				{
					return new Point(-27 ,-28);
				}
				else
				{
					return new Point(-27 ,-32);
				}
			}
		}

		/// <summary>
		/// sets a default OverlayOffsetPoint
		/// </summary>
		public override void ResetOverlayOffsetPoint ()
		{
			if (Mountdirection == MountDirection.Mount_3linksunten || Mountdirection == MountDirection.Mount_3rechtsunten )
			{
				OverlayOffsetPoint = new Point(-27, -28);
			}
			else
			{
				OverlayOffsetPoint = new Point(-27 , -32);
			}
		}
		/// <summary>
		/// returns true, when the OverlayOffsetPoint differs from the default
		/// </summary>
		public override bool ShouldSerializeOverlayOffsetPoint()
		{
			if (Mountdirection == MountDirection.Mount_3linksunten || Mountdirection == MountDirection.Mount_3rechtsunten )
			{
				// As with SelectStateOffsetPoint, the getter returns this same default for each
				// orientation, so the comparison is false.
				return !OverlayOffsetPoint.Equals(new Point(-27 , -28));
			}
			else
			{
				
				return !OverlayOffsetPoint.Equals(new Point( -27, -32));
			}
		}
		
		/// <summary>
		/// returns or sets the overlaySize of the control
		/// </summary>
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		ESTWBrowsable(false),
		Browsable(false)
		]
		public override Size OverlaySize
		{
			set
			{}
			get
			{
				// Always 55 x 61. It differs from the 32 x 28 stored in m_overlaySize, which the
				// MouseDown handler uses as its click area.
				return new Size(55,61);
			}
		}
		/// <summary>
		/// sets a default size
		/// </summary>
		public override void ResetOverlaySize ()
		{
			OverlaySize = new Size(55, 61);
		}

		public override bool ShouldSerializeOverlaySize()
		{
			// OverlaySize always returns 55 x 61, so this comparison is false.
			return !OverlaySize.Equals(new Size(55,61));
		}

		
		
		/// <summary>
		/// returns or sets the SelectState Size of the control
		/// </summary>
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		ESTWBrowsable(false),
		Browsable(false)
		]
		public override Size SelectStateSize
		{
			set
			{}
			get
			{
				// Always 55 x 67, the same size as the constructor stores in m_selectStateSize.
				// Assigned values are discarded.
				return new Size(55 ,67);
			}
		}
		
		/// <summary>
		/// sets a default size
		/// </summary>
		public override void ResetSelectStateSize ()
		{
			SelectStateSize = new Size(55, 67);
		}

		/// <summary>
		/// returns true, when the size differs from the default
		/// </summary>
		public override bool ShouldSerializeSelectStateSize()
		{
			return !SelectStateSize.Equals(new Size(55 , 67));
		}

        /// <summary>
		/// returns or sets the ArrangeRailway-HitArea of the control (not used)
		/// </summary>
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		ESTWBrowsable(false),
		Browsable(false)
		]
		public override Point ArrangeRailwayHitOffsetPoint
		{
			set
			{}
			get
			{
				// Fixed at the origin. Together with ArrangeRailwayHitSize of 0 x 0 it describes
				// an empty area.
				return new Point(0,0);
			}
		}

		/// <summary>
		/// returns or sets the Symbol-HitArea of the control (not used)
		/// </summary>
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		ESTWBrowsable(false),
		Browsable(false)
		]
		public override Point SymbolHitOffsetPoint
		{
			set
			{}
			get
			{
				// Fixed at the origin. Together with SymbolHitSize of 0 x 0, the green symbol area
				// in OnPaint_Texts is an empty rectangle.
				return new Point(0,0);
			}
		}

		/// <summary>
		/// returns or sets the Symbol-HitArea of the control (not used)
		/// </summary>
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		ESTWBrowsable(false),
		Browsable(false)
		]
		public override Size SymbolHitSize
		{
			set
			{}
			get
			{
				return new Size(0,0);
			}
		}

        /// <summary>
		/// returns or sets the ArrangeRailway-HitArea of the control (not used)
		/// </summary>
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		ESTWBrowsable(false),
		Browsable(false)
		]
		public override Size ArrangeRailwayHitSize
		{
			set
			{}
			get
			{
				return new Size(0,0);
			}
		}

		/// <summary>
		/// Enum which SelectStateColor should be used (z.b. hatch or solidcolor)
		/// </summary>
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		DefaultValue(SelectStateBrushType.Hatch),
		Category ( "ESTWDesigner" ),
		Description ( "SelectState Brush (default = Hatch) für den ESTW SelectState"),
		DisplayName("Selektion Füllmuster"),
		ESTWBrowsable ( true ),
		Browsable ( true )
		]
		public override SelectStateBrushType SelectStateBrush
		{
			set
			{ 
				// Acts only on a change. The brush type is forwarded to both paint objects, stored
				// in the base, and both this control and m_layerControl are invalidated so the
				// symbol and the connecting lines repaint together.
				if ( base.SelectStateBrush != value
					)
				{
					if ( m_PaintObjectGsVorSchenkelGerade != null )
					{
						m_PaintObjectGsVorSchenkelGerade.SelectStateBrush = value;
					}
					if ( m_PaintObjectGsVorspitze != null )
					{
						m_PaintObjectGsVorspitze.SelectStateBrush = value;
					}
					base.SelectStateBrush = value;
					this.Invalidate();
					m_layerControl.Invalidate();
				}
			}
			get
			{ 
				return base.SelectStateBrush;
			}
		}

		/// <summary>
		/// Gleissperre gegen Umstellen gesperrt
		/// </summary>
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		DefaultValue(false),
		Category ( "ESTWDesigner" ),
		Description ( "Gegen Umstellen gesperrt (default = false)"),
		DisplayName("Umstellsperre"),
		ESTWBrowsable ( true ),
		Browsable ( true )
		]
		public bool ChangePositionProtection
		{
			set
			{ 
				// Repaints only this control on a change, without invalidating m_layerControl.
				if ( m_bChangePositionProtection != value )
				{
					m_bChangePositionProtection = value;
					this.Invalidate();
				}
			}
			get
			{ 
				return m_bChangePositionProtection;
			}
		}

		/// <summary>
		/// Merker Text
		/// </summary>
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		DefaultValue(""),
		Category ( "ESTWDesigner" ),
		Description ( "Merker Text z.B. OL=Oberleitung fehlt (default = Leertext)"),
		DisplayName("Merker"),
		ESTWBrowsable ( true ),
		Browsable ( true )
		]
		public string Merker
		{
			set
			{ 
				if ( m_Merker != value )
				{
					// On a change, the arrange railway hit area is cleared first. m_Merker is
					// assigned before the paint objects are updated, so MerkerTextObExist already
					// reflects the new text when it sets OberleitungOff.
					this.m_arrangeRailwayHitSize = new Size(0, 0);
					this.m_arrangeRailwayHitOffsetPoint = new Point(0, 0);
					m_Merker = value;
					if ( m_PaintObjectGsVorSchenkelGerade != null )
					{
						m_PaintObjectGsVorSchenkelGerade.OberleitungOff = MerkerTextObExist;
					}
					if ( m_PaintObjectGsVorspitze != null )
					{
						m_PaintObjectGsVorspitze.OberleitungOff = MerkerTextObExist;
					}
					this.Invalidate();
					m_layerControl.Invalidate();
				}
			}
			get
			{ 
				return m_Merker;
			}
		}  

		private string MerkerText
		{
			get
			{
				// Removes every "OB " and then every remaining "OB", case-sensitively, and appends
				// a space when something was removed and text is left. Examples: "OB" gives "",
				// "OB X" gives "X ", and "KL" stays "KL". A null or empty Merker is returned as it
				// is.
				string mtxt = Merker;
				if ( !String.IsNullOrEmpty(Merker) )
				{
					mtxt = Merker.Replace("OB ", "");
					mtxt = mtxt.Replace("OB", "");
					if ( mtxt != Merker && mtxt != "" )
					{
						mtxt += " ";
					}
				}
				return mtxt;
			}
		}

		private bool MerkerTextObExist
		{
			get
			{
				// True exactly when MerkerText removed something, that is, when Merker contains
				// "OB". For null or "" both sides are equal, so the result is false.
				return ( MerkerText != Merker );
			}
		}

		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		DefaultValue(true),
		Category ( "ESTWDesigner" ),
		Description ( "Gleissperre hat Gleisfreimeldung an der Gs Spitze (default = true)"),
		DisplayName("GFM Gs Spitze vorhanden"),
		ESTWBrowsable ( true ),
		Browsable ( true )
		]
		public bool SupportGfmGsSpitze
		{
			set
			{ 
				// Also written by the DataProvider setter from the provider. Each real change
				// repaints both this control and the layer control.
				if ( m_bSupportGfmGsSpitze != value )
				{
					m_bSupportGfmGsSpitze = value;
					this.Invalidate();
					m_layerControl.Invalidate();
				}
			}
			get
			{ 
				return m_bSupportGfmGsSpitze;
			}
		}

		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		DefaultValue(true),
		Category ( "ESTWDesigner" ),
		Description ( "Gleissperre hat Gleisfreimeldung am GsVorSchenkelGerade (default = true)"),
		DisplayName("GFM GsVorSchenkelGerade vorhanden"),
		ESTWBrowsable ( true ),
		Browsable ( true )
		]
		public bool SupportGfmGsVorSchenkelGerade
		{
			set
			{ 
				if ( m_bSupportGfmGsVorSchenkelGerade != value )
				{
					// Like SupportGfmGsSpitze, it is also taken from the provider in the
					// DataProvider setter and repaints both controls on a change.
					m_bSupportGfmGsVorSchenkelGerade = value;
					this.Invalidate();
					m_layerControl.Invalidate();
				}
			}
			get
			{ 
				return m_bSupportGfmGsVorSchenkelGerade;
			}
		}

        /// <summary>
        /// Gleissperre gegen Befahren gesperrt
        /// </summary>
        [
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        DefaultValue(false),
        Category ( "ESTWDesigner" ),
        Description ( "Gegen Befahren gesperrt (default = false)"),
        DisplayName("Befahrsperre"),
        ESTWBrowsable ( true ),
        Browsable ( true )
        ]
		public bool RoadProtection
		{
			set
			{ 
				// On a change, the flag is forwarded to both paint objects and both controls are
				// repainted. OnPaint_Tracks then switches to doubled lines with width 1.
				if ( m_bRoadProtection != value )
				{
					m_bRoadProtection = value;
					if ( m_PaintObjectGsVorSchenkelGerade != null )
					{
						m_PaintObjectGsVorSchenkelGerade.RoadProtection = m_bRoadProtection;
					}
					if ( m_PaintObjectGsVorspitze != null )
					{
						m_PaintObjectGsVorspitze.RoadProtection = m_bRoadProtection;
					}
					this.Invalidate();
					m_layerControl.Invalidate();
				}
			}
			get
			{ 
				return m_bRoadProtection;
			}
		}
		/// <summary>
		/// Aufforderung zum Umstellen der Gleissperre
		/// </summary>
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		DefaultValue(false),
		Category ( "ESTWDesigner" ),
		Description ( "Aufforderung zum Umstellen (default = false)"),
		DisplayName("Umstellaufforderung"),
		ESTWBrowsable ( true ),
		Browsable ( true )
		]
		public bool ChangePositionRequest
		{
			set
			{ 
				if ( m_bChangePositionRequest != value)
				{
					// The request flag also drives m_bVerschlussBlinking, so setting it starts
					// blinking at the next track paint and clearing it can end the subscription.
					m_bChangePositionRequest = value;
					this.m_bVerschlussBlinking = value;
					this.Invalidate();
				}
			}
			get
			{ 
				return m_bChangePositionRequest;
			}
		}

		/// <summary>
		/// Weiche besetzt
		/// </summary>
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		DefaultValue(false),
		Category ( "ESTWDesigner" ),
		Description ( "Weiche durch Zug/Lok besetzt (default = false)"),
		DisplayName("Besetzt"),
		ESTWBrowsable ( true ),
		Browsable ( true )
		]
		public bool OccupyStatus
		{
			set
			{ 
				if ( m_bOccupyStatus != value)
				{
					// A change repaints both controls, because occupancy turns the tip and the
					// matching side red, and the paint objects take the same colours.
					m_bOccupyStatus = value;
					this.Invalidate();
					m_layerControl.Invalidate();
				}
			}
			get
			{ 
				return m_bOccupyStatus;
			}
		}

		/// <summary>
		/// Maustreffer anzeigen
		/// </summary>
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		DefaultValue(false),
		Category ( "ESTWDesigner" ),
		Description ( "Maustreffer Flächen anzeigen (default = false)"),
		DisplayName("Maustreffer Flächen ein/aus"),
		ESTWBrowsable ( true ),
		Browsable ( true )
		]
		public bool ShowHitAreas
		{
			set
			{ 
				if ( m_bShowHitAreas != value)
				{
					// Repaints only this control; the hit areas themselves are drawn in
					// OnPaint_Texts.
					m_bShowHitAreas = value;
					this.Invalidate();
				}
			}
			get
			{ 
				return m_bShowHitAreas;
			}
		}

		/// <summary>
		/// WeichenlaufketteAusleuchtung anzeigen
		/// </summary>
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		DefaultValue(false),
		Category ( "ESTWDesigner" ),
		Description ( "Weichenlaufkette Ausleuchtung anzeigen (default = false)"),
		DisplayName("Weichenlaufkette ein/aus"),
		ESTWBrowsable ( true ),
		Browsable ( true )
		]
		public bool ShowWeichenlaufkette
		{
			set
			{
			}
			// Always false, and assigned values are discarded. The paint objects are therefore
			// always given false for ShowWeichenlaufkette.
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Stellung der Gleissperre
		/// </summary>
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		DefaultValue(Weichenlage.GS_abgelegt),
		Category ( "ESTWDesigner" ),
		Description ( "Stellung der Gleissperre ändern (default = GS_aufgelegt)"),
		DisplayName("Stellung Gs"),
		ESTWBrowsable ( true ),
		Browsable ( true )
		]
		public Weichenlage Switchposition
		{
			set
			{ 
				// The blink flags are set before the equality test, so even assigning the current
				// value updates them. undef or a missing end position check makes the symbol
				// blink.
				if ( value == Weichenlage.undef || !Weichenueberwachung )
				{
					m_bSymbolBlinking = true;
					m_bBlinkState = true;
				}
				else
				{
					m_bSymbolBlinking = false;
					m_bBlinkState = true;
				}

				// The stored value and the repaint happen only on a change. A value outside the
				// three accepted ones still triggers the repaint but leaves m_Weichenlage as it
				// was. Example: switching from the default GS_abgelegt to GS_aufgelegt lets the
				// straight line take the route colour and width.
				if ( m_Weichenlage != value )
				{
					if (
						value == Weichenlage.GS_aufgelegt 
						|| value == Weichenlage.GS_abgelegt
						|| value == Weichenlage.undef
						)
					{
						m_Weichenlage = value;
					}
					this.Invalidate();
					m_layerControl.Invalidate();
				}
			}
			get
			{ 
				return m_Weichenlage;
			}
		}

		/// <summary>
		/// Bereich Fahrzustand einschalten
		/// </summary>
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		DefaultValue(false),
		Category ( "ESTWDesigner" ),
		Description ( "ESTW Show Selected State (Default = false)"),
		DisplayName("Selektion einschalten"),
		ESTWBrowsable ( true ),
		Browsable ( true )
		]	
		public override bool ShowSelectState
		{
			set
			{ 
				// No equality check, so every assignment forwards the value to both paint objects
				// and invalidates m_layerControl. The context menu code relies on this to show and
				// clear the selection.
				if ( m_PaintObjectGsVorSchenkelGerade != null )
				{
					m_PaintObjectGsVorSchenkelGerade.Selection = value;
				}
				if ( m_PaintObjectGsVorspitze != null )
				{
					m_PaintObjectGsVorspitze.Selection = value;
				}
				base.ShowSelectState = value;
				this.m_layerControl.Invalidate();
			}
			get
			{ 
				return base.ShowSelectState;
			}
		}

		/// <summary>
		/// Bereich Farbe Fahrzustand
		/// </summary>
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Category ( "ESTWDesigner" ),
		Description ( "Farbe für ESTW Overlay Rechteck-Rahmen (Default = CompleteRailway)"),
		ESTWBrowsable ( true ),
		Browsable ( true ),
		DisplayName("Farbrahmen Farbe"),
		TypeConverter(typeof(EstwColorConverter)),
		Editor ( typeof ( EstwColorEditor ), typeof ( UITypeEditor ) )
		]	
		public override EstwColor OverlayColor
		{
			set
			{ 
				// A pure pass-through to the base; only the attributes differ from the base
				// member.
				base.OverlayColor = value;
			}
			get
			{ 
				return base.OverlayColor;
			}
		}

		/// <summary>
		/// Bereich Farbe Fahrzustand einschalten
		/// </summary>
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		DefaultValue(false),
		Category ( "ESTWDesigner" ),
		Description ( "ESTW Overlay Rechteck-Rahmen anzeigen(Default = false)"),
		DisplayName("Farbrahmen einschalten"),
		ESTWBrowsable ( true ),
		Browsable ( true )
		]	
		public override bool ShowOverlay
		{
			set
			{ 
				// A change repaints only m_layerControl, which draws the overlay outline through
				// OnPaint_OverlayBorders.
				if ( base.ShowOverlay != value )
				{
					base.ShowOverlay = value;
					m_layerControl.Invalidate();
				}
			}
			get
			{ 
				return base.ShowOverlay;
			}
		}

		/// <summary>
		/// Weiche in ZS verschlossen flag
		/// </summary>
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		DefaultValue(false),
		Category ( "ESTWDesigner" ),
		Description ( "Weiche in Zugstraße verwendet (default = false)"),
		DisplayName("Verwendung Zugstraße"),
		ESTWBrowsable ( true ),
		Browsable ( true )
		]
		public bool UsedByCompleteRailway
		{
			set
			{ 
				// A change repaints both controls, since this flag selects route colours and pen
				// width 3 for the symbol and its connecting lines.
				if ( m_bUsedByCompleteRailway != value)
				{
					m_bUsedByCompleteRailway = value;
					this.Invalidate();
					m_layerControl.Invalidate();
				}
			}
			get
			{ 
				return m_bUsedByCompleteRailway;
			}
		}  

		/// <summary>
		/// Weiche in RS verwendet Einstellung
		/// </summary>
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		DefaultValue(false),
		Category ( "ESTWDesigner" ),
		Description ( "Weiche in Rangierstraße verwendet (default = false)"),
		DisplayName("Verwendung Rangierstraße"),
		ESTWBrowsable ( true ),
		Browsable ( true )
		]
		public bool UsedByArrangeRailway
		{
			set
			{ 
				// Same effect as UsedByCompleteRailway, but with EstwColor.ArrangeRailway as the
				// colour.
				if ( m_bUsedByArrangeRailway != value)
				{
					m_bUsedByArrangeRailway = value;
					this.Invalidate();
					m_layerControl.Invalidate();
				}
			}
			get
			{ 
				return m_bUsedByArrangeRailway;
			}
		}  

		/// <summary>
		/// Weiche ist verschlossen
		/// </summary>
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		DefaultValue(false),
		Category ( "ESTWDesigner" ),
		Description ( "Weiche durch Fahrstraße verschlossen (default = false)"),
		DisplayName("Verschluss"),
		ESTWBrowsable ( true ),
		Browsable ( true )
        ]
		public bool Verschluss
		{
			set
			{
			}
			// Always false, and assigned values are discarded.
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Bietet anderen Fahrstraßen Flankenschutz
		/// </summary>
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		DefaultValue(false),
		Category ( "ESTWDesigner" ),
		Description ( "Weiche bietet anderen Fahrstraßen Flankenschutz (default = false)"),
		DisplayName("Flankenschutz bieten"),
		ESTWBrowsable ( true ),
		Browsable ( true )
		]
		public bool DeliversFlankprotection
		{
			set
			{ 
				// Repaints only this control on a change.
				if ( m_bDeliversFlankprotection != value  )
				{
					m_bDeliversFlankprotection = value;
					this.Invalidate();
				}
			}
			get
			{ 
				return m_bDeliversFlankprotection;
			}
		}

		/// <summary>
		/// Weiche ist in Endposition überwacht
		/// </summary>
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		DefaultValue(true),
		Category ( "ESTWDesigner" ),
		Description ( "Weiche in überwachter Endposition (default = true)"),
		DisplayName("Weichenüberwachung"),
		ESTWBrowsable ( true ),
		Browsable ( true )
		]
		public bool Weichenueberwachung
		{
			set
			{ 
				// Shares its blink rule with Switchposition: undef or value false makes the
				// symbol blink. This is evaluated on every assignment, even an unchanged one.
				if ( this.Switchposition == Weichenlage.undef || value == false )
				{
					this.m_bSymbolBlinking = true;
					this.m_bBlinkState = true;
				}
				else
				{
					this.m_bSymbolBlinking = false;
					this.m_bBlinkState = true;
				}
				// The blink flags above have already been updated. This block only stores a
				// changed value and repaints.
				if ( m_bWeichenueberwachung != value )
				{
					m_bWeichenueberwachung = value;
					this.Invalidate();
				}
			}
			get
			{ 
				return m_bWeichenueberwachung;
			}
		}

		/// <summary>
		/// Einbaulage der Gleissperre
		/// </summary>
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		DefaultValue(MountDirection.Mount_3linksoben),
		Category ( "ESTWDesigner" ),
		Description ( "Weicheneinbaulage ändern (default = Abzweig(3) links oben)"),
		DisplayName("Weicheneinbaulage"),
		ESTWBrowsable ( true ),
		Browsable ( true )
		]
		public MountDirection Mountdirection
		{
			set
			{ 
				if ( m_Mountdirection != value )
				{
					// A value outside the four orientations is not stored, but the text hit area
					// is still cleared and the control is repainted. OnPaint_Tracks then
					// recomputes the area for the unchanged orientation.
					if (
						value == MountDirection.Mount_3linksoben 
						|| value == MountDirection.Mount_3rechtsunten
						|| value == MountDirection.Mount_3linksunten
						|| value == MountDirection.Mount_3rechtsoben 
						)
					{
						m_Mountdirection = value;
					}
					m_textHitOffsetPoint = Point.Empty;
					m_textHitSize = System.Drawing.Size.Empty;
					this.Invalidate();
				}
			}
			get
			{ 
				return m_Mountdirection;
			}
		}
		#endregion

		#region MouseHandling
		private void Gleissperrengruppe_MouseDown(object sender, MouseEventArgs e)
		{
			// Clicks are tested in local units, so the handler builds the paint transform and maps
			// the click back from device to world coordinates.
			MouseButtons mouseButton = e.Button;	// which Button send a Message
			Rectangle textRect = new Rectangle(TextHitOffsetPoint, TextHitSize);
			// The text rectangle comes from the values OnPaint_Tracks computed. The overlay
			// rectangle uses the constructor fields (-16,-14) and 32 x 28, so with Contains it
			// accepts x from -16 up to but excluding 16, and y from -14 up to but excluding 14.
			Rectangle overlayRect = new Rectangle(this.m_overlayOffsetPoint, this.m_overlaySize);

			// transform location
			System.Drawing.Point[] points = new System.Drawing.Point[1];
			using (Graphics g = CreateGraphics())
			{
				g.ResetTransform();
				g.TranslateTransform(RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y);
				g.RotateTransform(RotationAngle);
				g.ScaleTransform(ScaleFactor, ScaleFactor);
				points[0] = e.Location;
				// Mapping from Device to World applies the inverse transform. With the earlier
				// example (fix point (10,10), Location (100,50), angle 0, scale 2), a click at
				// (142,60) becomes the local point (16,0), inside the overlay rectangle.
				g.TransformPoints(System.Drawing.Drawing2D.CoordinateSpace.World,
					System.Drawing.Drawing2D.CoordinateSpace.Device,
					points);
			}

			// Nothing happens unless the provider is an IGsDataprovider and a StateProvider
			// exists.
			if ( this.DataProvider is IGsDataprovider && StateProvider != null)
			{
				// The text area is tested first, so a click inside both areas is handled once. A
				// right click selects the element with a hatch fill and opens the menu. A left
				// click appends the command text to whatever is already in the input line.
				if ( textRect.Contains( points[0] ) )
				{
					if (mouseButton == MouseButtons.Right)
					{
						SelectStateBrush = SelectStateBrushType.Hatch;
						ShowSelectState = true;
						ShowContextMenue ( e.Location );
					}
					// links 
					else if (mouseButton == MouseButtons.Left)
					{
						StateProvider.InputLine += DataProvider.EstwStellbefehl + DataProvider.Stellbefehl;
					}
				}
				// Selektionsbereich für Klick, damit nicht auf den Text gedrückt werden muß
				else if ( overlayRect.Contains ( points[0] ) )
				{
					if (mouseButton == MouseButtons.Right)
					{
						SelectStateBrush = SelectStateBrushType.Hatch;
						ShowSelectState = true;
						ShowContextMenue ( e.Location );
					}
					// links 
					else if (mouseButton == MouseButtons.Left)
					{
						StateProvider.InputLine += DataProvider.EstwStellbefehl + DataProvider.Stellbefehl;
					}
				}
			}
		}

		// Contextmenü öffen
		public void ShowContextMenue ( Point pt )
		{
			// Same guard as the mouse handler. The menu is rebuilt from scratch on every call, so
			// its entries always reflect the current display type, input line and GFM flags.
			if ( this.DataProvider is IGsDataprovider && StateProvider != null)
			{
				IGsDataprovider dataProvider = (IGsDataprovider) this.DataProvider;

				m_menu.Items.Clear();
				m_menu.Closed += new ToolStripDropDownClosedEventHandler(OnContextmenueClosed);
				ToolStripItem item;

				// The first entry's text is the concatenated command. OnContextmenueClick
				// recognises it by comparing against the same concatenation.
				item = m_menu.Items.Add( dataProvider.EstwStellbefehl + dataProvider.Stellbefehl , null , new EventHandler( OnContextmenueClick ) );
				item.DisplayStyle = ToolStripItemDisplayStyle.Text;
				item.BackColor = Color.DarkGray;
				item.ToolTipText = "Stellbefehl";
				// isEsbManuel is true when CompleteRailwayStartpoint is set without its Endpoint flag, or
				// ArrangeRailwayStartpoint without its Endpoint flag, or when the mode is None.
				// Most of the entries below also require an empty input line, so they are offered
				// only when no command is being typed.
				bool isEsbManuel = ( ( StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayEndpoint ) == 0 && ( StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayStartpoint ) == ContextMenuTypes.CompleteRailwayStartpoint ) ||
					( ( StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayEndpoint ) == 0 && ( StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayStartpoint ) == ContextMenuTypes.ArrangeRailwayStartpoint ) || StateProvider.GetCurrentContextMenuType() == ContextMenuTypes.None;

				// WU
				if ( StateProvider.Monitorbild.MonitorBildType == MonitorBildType.RangeOverview && isEsbManuel && string.IsNullOrEmpty ( StateProvider.InputLine ) )
				{
					// WU needs the range overview, a state where isEsbManuel is true, and an empty
					// input line.
					item = m_menu.Items.Add( "WU" , null , new EventHandler( OnContextmenueClick ) );
					item.DisplayStyle = ToolStripItemDisplayStyle.Text;
					item.BackColor = Color.LightGray;
					item.ToolTipText = "Weiche umstellen";
				}

				// FPÜ
				if ( StateProvider.Monitorbild.MonitorBildType == MonitorBildType.RangeOverview && isEsbManuel && string.IsNullOrEmpty ( StateProvider.InputLine ) )
				{
					// FPÜ is a parent entry without a click handler; only its three sub-entries
					// send commands.
					ToolStripMenuItem fpue = (ToolStripMenuItem) m_menu.Items.Add( "FPÜ" );
					fpue.DisplayStyle = ToolStripItemDisplayStyle.Text;
					fpue.BackColor = Color.LightGray;
					fpue.ToolTipText = "Fahrstraßenprüfung- und Überwachung";

					item = fpue.DropDownItems.Add( "GHU" , null , new EventHandler( OnContextmenueClick ) );
					item.DisplayStyle = ToolStripItemDisplayStyle.Text;
					item.BackColor = Color.LightGray;
					item.ToolTipText = "gestörte Gleisfreimeldung hilfsweise umgehen";
					item = fpue.DropDownItems.Add( "THU" , null , new EventHandler( OnContextmenueClick ) );
					item.DisplayStyle = ToolStripItemDisplayStyle.Text;
					item.BackColor = Color.LightGray;
					item.ToolTipText = "gestörte technische Einrichtung im Fahrweg hilfsweise umgehen";
					item = fpue.DropDownItems.Add( "FHU" , null , new EventHandler( OnContextmenueClick ) );
					item.DisplayStyle = ToolStripItemDisplayStyle.Text;
					item.BackColor = Color.LightGray;
					item.ToolTipText = "gestörte Flankenschutz Einrichtung hilfsweise umgehen";
				}

				// Merker
				if ( isEsbManuel && string.IsNullOrEmpty ( StateProvider.InputLine ) )
				{
					if ( StateProvider.Monitorbild.MonitorBildType == MonitorBildType.RangeOverview )
					{
						ToolStripMenuItem merker = (ToolStripMenuItem) m_menu.Items.Add( "Merker" );
						merker.DisplayStyle = ToolStripItemDisplayStyle.Text;
						merker.BackColor = Color.LightGray;
						merker.ToolTipText = "Merker Untermenü";
 
						// MA has no Tag, so OnContextmenueClick recognises it by its text. The ME
						// and ML sub-entries below carry the Tag "ME," or "ML,", and their texts
						// match none of the fixed commands. They therefore reach the Tag branch,
						// which for example builds "ME,KL," followed by the element's command.
						item = merker.DropDownItems.Add( "MA" , null , new EventHandler( OnContextmenueClick ) );
						item.DisplayStyle = ToolStripItemDisplayStyle.Text;
						item.BackColor = Color.LightGray;
						item.ToolTipText = "Merkhinweise in der VQ-Zeile anzeigen";
		
						ToolStripMenuItem merkereingeben = (ToolStripMenuItem) merker.DropDownItems.Add( "ME" );
						merkereingeben.DisplayStyle = ToolStripItemDisplayStyle.Text;
						merkereingeben.BackColor = Color.LightGray;
						merkereingeben.ToolTipText = "Merkhinweis eingeben";
						item = merkereingeben.DropDownItems.Add( "AP" , null , new EventHandler( OnContextmenueClick ) );
						item.DisplayStyle = ToolStripItemDisplayStyle.Text;
						item.BackColor = Color.LightGray;
						item.ToolTipText = "Abschnittsprüfung";
						item.Tag = "ME,";
						item = merkereingeben.DropDownItems.Add( "KL" , null , new EventHandler( OnContextmenueClick ) );
						item.DisplayStyle = ToolStripItemDisplayStyle.Text;
						item.BackColor = Color.LightGray;
						item.ToolTipText = "Kleinwagen";
						item.Tag = "ME,";
						item = merkereingeben.DropDownItems.Add( "X" , null , new EventHandler( OnContextmenueClick ) );
						item.DisplayStyle = ToolStripItemDisplayStyle.Text;
						item.BackColor = Color.LightGray;
						item.ToolTipText = "gesperrt";
						item.Tag = "ME,";
						item = merkereingeben.DropDownItems.Add( "BGL" , null , new EventHandler( OnContextmenueClick ) );
						item.DisplayStyle = ToolStripItemDisplayStyle.Text;
						item.BackColor = Color.LightGray;
						item.ToolTipText = "Baugleis";
						item.Tag = "ME,";
						item = merkereingeben.DropDownItems.Add( "BUE" , null , new EventHandler( OnContextmenueClick ) );
						item.DisplayStyle = ToolStripItemDisplayStyle.Text;
						item.BackColor = Color.LightGray;
						item.ToolTipText = "Bahnübergang";
						item.Tag = "ME,";
						item = merkereingeben.DropDownItems.Add( "ARB" , null , new EventHandler( OnContextmenueClick ) );
						item.DisplayStyle = ToolStripItemDisplayStyle.Text;
						item.BackColor = Color.LightGray;
						item.ToolTipText = "Arbeitsstelle";
						item.Tag = "ME,";
						item = merkereingeben.DropDownItems.Add( "*" , null , new EventHandler( OnContextmenueClick ) );
						item.DisplayStyle = ToolStripItemDisplayStyle.Text;
						item.BackColor = Color.LightGray;
						item.ToolTipText = "Merktext";
						item.Tag = "ME,";
						item = merkereingeben.DropDownItems.Add( "OB" , null , new EventHandler( OnContextmenueClick ) );
						item.DisplayStyle = ToolStripItemDisplayStyle.Text;
						item.BackColor = Color.LightGray;
						item.ToolTipText = "Oberleitung abgeschaltet";
						item.Tag = "ME,";

						ToolStripMenuItem merkerloeschen = (ToolStripMenuItem) merker.DropDownItems.Add( "ML" );
						merkerloeschen.DisplayStyle = ToolStripItemDisplayStyle.Text;
						merkerloeschen.BackColor = Color.LightGray;
						merkerloeschen.ToolTipText = "Merkhinweis löschen";
						item = merkerloeschen.DropDownItems.Add( "AP" , null , new EventHandler( OnContextmenueClick ) );
						item.DisplayStyle = ToolStripItemDisplayStyle.Text;
						item.BackColor = Color.LightGray;
						item.ToolTipText = "Abschnittsprüfung";
						item.Tag = "ML,";
						item = merkerloeschen.DropDownItems.Add( "KL" , null , new EventHandler( OnContextmenueClick ) );
						item.DisplayStyle = ToolStripItemDisplayStyle.Text;
						item.BackColor = Color.LightGray;
						item.ToolTipText = "Kleinwagen";
						item.Tag = "ML,";
						item = merkerloeschen.DropDownItems.Add( "X" , null , new EventHandler( OnContextmenueClick ) );
						item.DisplayStyle = ToolStripItemDisplayStyle.Text;
						item.BackColor = Color.LightGray;
						item.ToolTipText = "gesperrt";
						item.Tag = "ML,";
						item = merkerloeschen.DropDownItems.Add( "BGL" , null , new EventHandler( OnContextmenueClick ) );
						item.DisplayStyle = ToolStripItemDisplayStyle.Text;
						item.BackColor = Color.LightGray;
						item.ToolTipText = "Baugleis";
						item.Tag = "ML,";
						item = merkerloeschen.DropDownItems.Add( "BUE" , null , new EventHandler( OnContextmenueClick ) );
						item.DisplayStyle = ToolStripItemDisplayStyle.Text;
						item.BackColor = Color.LightGray;
						item.ToolTipText = "Bahnübergang";
						item.Tag = "ML,";
						item = merkerloeschen.DropDownItems.Add( "ARB" , null , new EventHandler( OnContextmenueClick ) );
						item.DisplayStyle = ToolStripItemDisplayStyle.Text;
						item.BackColor = Color.LightGray;
						item.ToolTipText = "Arbeitsstelle";
						item.Tag = "ML,";
						item = merkerloeschen.DropDownItems.Add( "*" , null , new EventHandler( OnContextmenueClick ) );
						item.DisplayStyle = ToolStripItemDisplayStyle.Text;
						item.BackColor = Color.LightGray;
						item.ToolTipText = "Merktext";
						item.Tag = "ML,";
						item = merkerloeschen.DropDownItems.Add( "OB" , null , new EventHandler( OnContextmenueClick ) );
						item.DisplayStyle = ToolStripItemDisplayStyle.Text;
						item.BackColor = Color.LightGray;
						item.ToolTipText = "Oberleitung abgeschaltet";
						item.Tag = "ML,";
					}
					else if ( StateProvider.Monitorbild.MonitorBildType == MonitorBildType.MagnifyDisplay )
					{
						// In the magnify display, MA is offered as a single top-level entry
						// instead of the full Merker submenu.
						ToolStripMenuItem merker = (ToolStripMenuItem) m_menu.Items.Add( "MA" , null , new EventHandler( OnContextmenueClick ) );
						merker.DisplayStyle = ToolStripItemDisplayStyle.Text;
						merker.BackColor = Color.LightGray;
						merker.ToolTipText = "Merkhinweise in der VQ-Zeile anzeigen";
					}
				}

				// AZG
				if ( StateProvider.Monitorbild.MonitorBildType == MonitorBildType.RangeOverview && dataProvider.IsAzGfm && ( this.SupportGfmGsSpitze || this.SupportGfmGsVorSchenkelGerade ) && isEsbManuel && string.IsNullOrEmpty ( StateProvider.InputLine ) )
				{
					// AZG also requires dataProvider.IsAzGfm and at least one GFM flag on this
					// element.
					item = m_menu.Items.Add( "AZG" , null , new EventHandler( OnContextmenueClick ) );
					item.DisplayStyle = ToolStripItemDisplayStyle.Text;
					item.BackColor = Color.LightGray;
					item.ToolTipText = "Achszähleinrichtung in Grundstellung bringen (= freimelden)";
				}

				// GFM durch user
				if ( dataProvider.IsEstwSimulation && ( this.SupportGfmGsSpitze || this.SupportGfmGsVorSchenkelGerade ) && isEsbManuel  && string.IsNullOrEmpty ( StateProvider.InputLine)  )
				{
					// GLB and GLF depend on IsEstwSimulation rather than the display type, so they
					// can appear in the magnify display too.
					item = m_menu.Items.Add( "GLB" , null , new EventHandler( OnContextmenueClick ) );
					item.DisplayStyle = ToolStripItemDisplayStyle.Text;
					item.BackColor = Color.LightGray;
					item.ToolTipText = "Gleissperre besetzt melden (nur bei Simulation)";
					item = m_menu.Items.Add( "GLF" , null , new EventHandler( OnContextmenueClick ) );
					item.DisplayStyle = ToolStripItemDisplayStyle.Text;
					item.BackColor = Color.LightGray;
					item.ToolTipText = "Gleissperre frei melden (nur bei Simulation)";
				}

				// Andere
				ToolStripMenuItem andere = null;

				// WUS
				if ( StateProvider.Monitorbild.MonitorBildType == MonitorBildType.RangeOverview && isEsbManuel && string.IsNullOrEmpty ( StateProvider.InputLine ) )
				{
					// "Andere" is created on first need, so it appears only when at least one of
					// its sub-entries is added.
					if ( andere == null )
					{
						andere = (ToolStripMenuItem) m_menu.Items.Add( "Andere" );
						andere.DisplayStyle = ToolStripItemDisplayStyle.Text;
						andere.BackColor = Color.LightGray;
						andere.ToolTipText = "Andere Befehle";
					}

					item = andere.DropDownItems.Add( "WUS" , null , new EventHandler( OnContextmenueClick ) );
					item.DisplayStyle = ToolStripItemDisplayStyle.Text;
					item.BackColor = Color.LightGray;
					item.ToolTipText = "Weiche gegen Umstellen sperren";
					item = andere.DropDownItems.Add( "WUE" , null , new EventHandler( OnContextmenueClick ) );
					item.DisplayStyle = ToolStripItemDisplayStyle.Text;
					item.BackColor = Color.LightGray;
					item.ToolTipText = "Gegen Umstellen gesperrte Weiche entsperren";
					item = andere.DropDownItems.Add( "WHU" , null , new EventHandler( OnContextmenueClick ) );
					item.DisplayStyle = ToolStripItemDisplayStyle.Text;
					item.BackColor = Color.LightGray;
					item.ToolTipText = "Weiche hilfsweise umstellen";
					item = andere.DropDownItems.Add( "AWU" , null , new EventHandler( OnContextmenueClick ) );
					item.DisplayStyle = ToolStripItemDisplayStyle.Text;
					item.BackColor = Color.LightGray;
					item.ToolTipText = "Weiche mit Auffahrmeldung umstellen";
					item = andere.DropDownItems.Add( "FAE" , null , new EventHandler( OnContextmenueClick ) );
					item.DisplayStyle = ToolStripItemDisplayStyle.Text;
					item.BackColor = Color.LightGray;
					item.ToolTipText = "Fahrstraße Einzelelement ohne Festlegung auflösen";
					item = andere.DropDownItems.Add( "FHAE" , null , new EventHandler( OnContextmenueClick ) );
					item.DisplayStyle = ToolStripItemDisplayStyle.Text;
					item.BackColor = Color.LightGray;
					item.ToolTipText = "Fahrstraße Einzelelement hilfsauflösen";
				}

				// The menu is shown at pt relative to m_layerControl. ContextMenuVisible stays
				// true until OnContextmenueClosed resets it.
				m_menu.Show( m_layerControl , pt );
				StateProvider.ContextMenuVisible = true;
			}
		}

        /// <summary>
        /// handling mouse Contextmenue
        /// </summary>
        /// 
        private void OnContextmenueClick(object sender, EventArgs args)
        {
			// Reached only from entries added by ShowContextMenue, which checked that the provider
			// is an IGsDataprovider before building the menu.
			IGsDataprovider dataProvider = (IGsDataprovider) this.DataProvider ;
			// Menu items derive from ToolStripDropDownItem, so every entry passes this test.
			if ( sender is ToolStripDropDownItem )
			{
				ToolStripDropDownItem lb = (ToolStripDropDownItem) sender;
				// The plain command entry appends to the input line, like a left click. Every
				// other entry replaces the input line with "<code>," followed by the command, for
				// example "WU," and the element's command.
				if ( lb.Text == dataProvider.EstwStellbefehl + dataProvider.Stellbefehl )
				{
					StateProvider.InputLine += dataProvider.EstwStellbefehl + dataProvider.Stellbefehl;
				}
				else if ( lb.Text == "WU" )
				{
					StateProvider.InputLine = "WU,"  + dataProvider.EstwStellbefehl + dataProvider.Stellbefehl;
				}
				else if ( lb.Text == "GHU" )
				{
					StateProvider.InputLine = "GHU,"  + dataProvider.EstwStellbefehl + dataProvider.Stellbefehl;
				}
				else if ( lb.Text == "THU" )
				{
					StateProvider.InputLine = "THU,"  + dataProvider.EstwStellbefehl + dataProvider.Stellbefehl;
				}
				else if ( lb.Text == "FHU" )
				{
					StateProvider.InputLine = "FHU,"  + dataProvider.EstwStellbefehl + dataProvider.Stellbefehl;
				}
				else if ( lb.Text == "WUS" )
				{
					StateProvider.InputLine = "WUS,"  + dataProvider.EstwStellbefehl + dataProvider.Stellbefehl;
				}
				else if ( lb.Text == "WUE" )
				{
					StateProvider.InputLine = "WUE,"  + dataProvider.EstwStellbefehl + dataProvider.Stellbefehl;
				}
				else if ( lb.Text == "WHU" )
				{
					StateProvider.InputLine = "WHU,"  + dataProvider.EstwStellbefehl + dataProvider.Stellbefehl;
				}
				else if ( lb.Text == "AWU" )
				{
					StateProvider.InputLine = "AWU,"  + dataProvider.EstwStellbefehl + dataProvider.Stellbefehl;
				}
				else if ( lb.Text == "FAE" )
				{
					StateProvider.InputLine = "FAE,"  + dataProvider.EstwStellbefehl + dataProvider.Stellbefehl;
				}
				else if ( lb.Text == "FHAE" )
				{
					StateProvider.InputLine = "FHAE,"  + dataProvider.EstwStellbefehl + dataProvider.Stellbefehl;
				}
				else if ( lb.Text == "MA" )
				{
					StateProvider.InputLine = "MA,"  + dataProvider.EstwStellbefehl + dataProvider.Stellbefehl;
				}
				else if ( lb.Text == "AZG" )
				{
					StateProvider.InputLine = "AZG,"  + dataProvider.EstwStellbefehl + dataProvider.Stellbefehl;
				}
				else if ( lb.Text == "GLB" )
				{
					StateProvider.InputLine = "GLB,"  + dataProvider.EstwStellbefehl + dataProvider.Stellbefehl;
				}
				else if ( lb.Text == "GLF" )
				{
					StateProvider.InputLine = "GLF,"  + dataProvider.EstwStellbefehl + dataProvider.Stellbefehl;
				}
				else if ( lb.Tag != null )
				{
					StateProvider.InputLine = (string) lb.Tag + lb.Text + "," + dataProvider.EstwStellbefehl + dataProvider.Stellbefehl;
				}
				// The selection made by the right click is cleared after any handled entry.
				ShowSelectState = false ;
			}
		}

		/// <summary>
		/// Runs whenever the menu closes, whether after a click or a dismissal. It clears the
		/// visible flag on the StateProvider and the selection set when the menu opened.
		/// </summary>
		private void OnContextmenueClosed ( object sender, ToolStripDropDownClosedEventArgs args )
		{
			StateProvider.ContextMenuVisible = false;
			ShowSelectState = false ;
		}

		#endregion

		#region dispose
        /// <summary>
        /// dispose
        /// </summary>
        /// 
        #region IDisposable Member

        protected override void Dispose(bool disposing)
        {
            // m_bDisposed guards against a second pass. The base is disposed first; then the paint
            // object references are dropped and the static blink subscription is removed, so the
            // event no longer reaches this control.
            if (!m_bDisposed)
            {
                base.Dispose(disposing);
                if (disposing)
                {
                    this.m_PaintObjectGsVorspitze = null;
                    this.m_PaintObjectGsVorSchenkelGerade = null;
                    if (m_BlinkEventHandler != null)
                    {
                        UiBase.EventBlink -= this.m_BlinkEventHandler;
                        m_BlinkEventHandler = null;
                    }
                }
            }
        }

        /// <summary>
        /// Hides the base Dispose. It runs the disposing path and suppresses finalization only when
        /// the control has not been disposed yet.
        /// </summary>
        public new void Dispose()
        {
            if (!m_bDisposed)
            {
                this.Dispose(true);
                // Unterdrückt Finalisierung für dieses Objekt.
                System.GC.SuppressFinalize(this);
            }
        }

        #endregion
        #endregion

        /// <summary>
        /// The only handler wired here is MouseDown; all other input reaches this control through
        /// its menu items.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            MouseDown += new MouseEventHandler(Gleissperrengruppe_MouseDown);
            ResumeLayout(false);
        }

    }
}
