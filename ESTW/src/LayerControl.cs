/*
 * Collects UiBase controls and PaintObject track paths on one drawing surface and paints them in a
 * fixed stack of named ControlLayer passes. The passes draw onto a clone of a background bitmap,
 * and the clone is then copied to the window. OnPaint first sets per-layer repaint flags on the
 * layered controls. Each ControlLayer, in list order, then calls the matching OnPaint_ method of
 * every flagged control and clears its flag. The control's own NoOberleitungGrey, Tracks and
 * GridLines passes draw all PaintObjects and the horizontal guide lines. A mouse-down is offered
 * in turn to access fields, selection grids, PaintObject context menus and signal click areas
 * before MouseClickedBackground is raised. A static reference to the most recently constructed
 * instance lets CreatePaintObject bind new PaintObjects to it.
 */
namespace ESTW {
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Drawing.Drawing2D;
	using System.Collections.Generic;

	using ESTW.ClientServerInterfaces.ESTWStellwerk;
	using System.Linq;
	using System.Diagnostics;


	/// <summary>
	/// Summary description for ExtensionControl.
	/// </summary>
	[DesignTimeVisible( true )]
	[Description("LayerControl")]
	[Category("Appearance")]
	[Designer(typeof(UiBaseDesigner))]
	public sealed class LayerControl : UiBase {
		#region Member
		/// <summary>
		/// Raised by the mouse-down handler only when no access field, selection grid, PaintObject
		/// context menu or listed signal click area has taken the click. Handlers receive a new
		/// MouseEventArgs built from the same button, clicks, position and delta.
		/// </summary>
		public event MouseEventHandler MouseClickedBackground;

		/// <summary>
		/// Y pixel positions of the guide lines drawn by the last OnPaint_GridLines call. The array
		/// is empty when the grid is off or no line fits, and is never null through the paths shown
		/// here.
		/// </summary>
		private int[] m_GridYPositions = new int[0];
		/// <summary>
		/// Static and read by the instance initializer of m_UnscaledSize, so it must hold the
		/// screen size before any LayerControl is constructed. With the default 0x0 the unscaled
		/// size comes out as -6 by -133.
		/// </summary>
		static public Size m_screenSize;
		/// <summary>
		/// Screen size minus a fixed margin of 6 pixels in width and 133 in height, so a 1920x1080
		/// screen gives 1914x947. ResetSize and ShouldSerializeSize use the same two margins and
		/// must be kept in step with this one.
		/// </summary>
		private Size m_UnscaledSize = new Size( m_screenSize.Width - 6, m_screenSize.Height - 133 );

		/// <summary>
		/// Backing field for ShowGrid. OnPaint_GridLines draws guide lines only when this is true
		/// and GridDistance is also greater than zero.
		/// </summary>
		private bool m_bGrid = false;

		/// <summary>
		/// PaintObjects drawn by this control's own NoOberleitungGrey and Tracks passes, hit-tested
		/// on mouse-down and used by ConnectionPoints. AddPaintObject does not filter duplicates.
		/// </summary>
		private List<PaintObject> m_PaintObjects = new List<PaintObject>(); // eingetragene Strecken im Bereich



        /// <summary>
        /// Controls whose layer paint methods the ControlLayers call. Order matters: mouse hit
        /// tests for selection grids and click areas walk the list backwards, so the entry added
        /// last wins. AddControl keeps the list free of duplicates.
        /// </summary>
        private List<UiBase> m_LayeredControls = new List<UiBase>();		// eingetragene LayeredControls

		/// <summary>
		/// Representiert die einzelnen Maler-Ebenen nachdem die Controls gruppiert wurden...
		/// </summary>
		private readonly List<ControlLayer> m_Layers = new List<ControlLayer>();


		/// <summary>
		/// Spacing in pixels between horizontal guide lines. Zero or a negative value suppresses
		/// the lines even when ShowGrid is true.
		/// </summary>
		private int m_horHilfslinienDistance = 0; // die Höhe der horizontalen Hilfslinien, stehen auf 0 bis die ersten ausgezeichneten Punkte eingelesen wurden

		/// <summary>
		/// Added to the fixed start row of 2, so an offset of 5 puts the first guide line at y = 7.
		/// </summary>
		private int m_horHilfslinienOffset = 0;		// versatz der horizontalen Hilfslinien

		// Sowohl im Editor-Mode als auch im Live-Mode wird jeweils nur eine Instanz (singleton) dieses Objektes benötigt
		static private LayerControl ms_extctrl;

		/// <summary>
		/// Backing field for EditorMode. When it is true, OnPaint_GridLines also draws a white
		/// frame around the control.
		/// </summary>
		private bool m_bEditorMode = false; // merker, ob dies ein Editor oder ein Livebetrieb ist

		/// <summary>
		/// Exposed through IsOnlyMonitorView and changed only by SetIsOnlyMonitorView. While it is
		/// true, ExtensionControl_MouseDown returns at once, so no click is dispatched and
		/// MouseClickedBackground never fires.
		/// </summary>
		private bool m_bIsOnlyMonitorView = false;  // 親オブジェクトがGleisbildFensterBerueの場合にのみtrue


		/// <summary>
		/// Dispose closes and disposes this dialog. The other two dialog fields are only stored and
		/// returned by their properties.
		/// </summary>
		private ZugSuchenUndAuswaehlen m_ZugSuchenUndAuswaehlen;

		/// <summary>
		/// Only stored and handed out through ZugPositionLoeschenDlg. Dispose leaves it alone.
		/// </summary>
		private ZugPositionLoeschen m_ZugPositionLoeschen;

		private ZugPositionAendern m_zugPositionAendernDlg;

        #endregion
        #region LayerControl Constructor
        /// <summary>
        /// Registers itself as the static instance used by CreatePaintObject, replacing any earlier
        /// instance. It then sizes itself from the unscaled size and scale factor, zeroes the
        /// inherited overlay, selection and hit areas, and builds the layer stack.
        /// </summary>
        public LayerControl() {
			ms_extctrl = this;

			// The unscaled size is multiplied by the scale factor and truncated. For example,
			// 1914x947 at a factor of 1.5 gives 2871x1420.
			base.Size = new System.Drawing.Size( (int)(m_UnscaledSize.Width * m_dScaleFactor), (int)(m_UnscaledSize.Height * m_dScaleFactor) );

			// Subscribes ExtensionControl_MouseDown to MouseDown. This is the only place where
			// mouse handling is wired.
			InitializeComponent();

			// in UiBase wird beim ersten Paint Event das des Kind da das Ok vom Elternobjekt kommt
			// bei LayerControl künstlich des Kind setzen
			m_overlayOffsetPoint = new System.Drawing.Point( 0, 0 );
			m_overlaySize = new System.Drawing.Size( 0, 0 );

			m_selectStateOffsetPoint = new System.Drawing.Point( 0, 0 );
			m_selectStateSize = new System.Drawing.Size( 0, 0 );

			m_symbolHitOffsetPoint = new System.Drawing.Point( 0, 0 );
			m_symbolHitSize = new System.Drawing.Size( 0, 0 );

			m_textHitOffsetPoint = new System.Drawing.Point( 0, 0 );
			m_textHitSize = new System.Drawing.Size( 0, 0 );

			// add layers in specific order...
			m_Layers.Add(new ControlLayer("BackgroundPictures", this));
			// Later entries paint over earlier ones, so BackgroundPictures is drawn first and
			// LayerControlBorder last. Every name added here must match a case in
			// ControlLayer.OnPaint, or that layer hits the assertion in the default branch for
			// each control.
			m_Layers.Add(new ControlLayer("NoOberleitungGrey", this));
			m_Layers.Add(new ControlLayer("SelectionGrids", this));
			m_Layers.Add(new ControlLayer("Tracks", this));
			m_Layers.Add(new ControlLayer("BridgeSymbols", this));
			m_Layers.Add(new ControlLayer("BridgeNoOberleitungGrey", this));
			m_Layers.Add(new ControlLayer("BridgeSelectionGrids", this));
			m_Layers.Add(new ControlLayer("BridgeTracks", this));
			// Bridge layers come after the normal Tracks layer, so everything in the bridge passes
			// is drawn on top of ordinary tracks.
			m_Layers.Add(new ControlLayer("ZfmFuemGwb", this));
			m_Layers.Add(new ControlLayer("SignalSymbols", this));
			m_Layers.Add(new ControlLayer("OverlayBorders", this));
			m_Layers.Add(new ControlLayer("Texts", this));
			m_Layers.Add(new ControlLayer("TextHitAreas", this));
			// GridLines follows Texts and TextHitAreas, so the dotted guide lines and the editor
			// frame are drawn over texts.
			m_Layers.Add(new ControlLayer("GridLines", this));
			m_Layers.Add(new ControlLayer("ObjectSelectionBorderAndConnectionBlocks", this));
			m_Layers.Add(new ControlLayer("LayerControlBorder", this));

			// Asks for the window handle to be created. When the handle is created, the
			// CreateHandle override enables drop and hooks the drag handlers.
			CreateControl();
		}
		#endregion
		#region Public Static Methods
		/// <summary>
		/// creates a PaintObject out of a UiBase for the ExtensionControl. The PaintObject is the rectangle with the path of the element, which answers to Mouse Events
		/// </summary>
		static public PaintObject CreatePaintObject(UiBase uiBase, string strName) {
			// Throws when no instance has been constructed or the registered one is disposed.
			// Dispose clears the static reference, so after disposal a new LayerControl must exist
			// before any PaintObject can be created.
			if( ms_extctrl == null || ms_extctrl.IsDisposed ) throw new ObjectDisposedException("extctrl");

			// The returned PaintObject is not yet drawn or hit-tested. The caller must still pass
			// it to AddPaintObject.
			return new PaintObject(uiBase, ms_extctrl, strName);
		}
		#endregion

		/// <summary>
		/// Fügt ein Control dem Extension Control hinzu
		/// </summary>
		public void AddControl( UiBase control ) {
			// Adding a control that is already in the list does nothing, so it is painted only
			// once per layer.
			if (!m_LayeredControls.Contains(control)) {
				m_LayeredControls.Add(control);
			}
		}

		/// <summary>
		/// Entfernt ein Control aus dem Extension Control
		/// </summary>
		public void RemoveControl( UiBase control ) {
			// Removing a control that is not in the list does nothing.
			m_LayeredControls.Remove(control);
		}

		/// <summary>
		/// Removes the first control whose Name is equal to the id, using case-sensitive string
		/// equality, and returns it; returns null when none matches.
		/// </summary>
		public UiBase RemoveControl(string strControlId) {
			int nCount = m_LayeredControls.Count;
			for (int i = 0; i < nCount; i++) {
				UiBase ctrl = m_LayeredControls[i];
				if (ctrl.Name == strControlId) {
					m_LayeredControls.Remove(ctrl);
					// Returning right after Remove keeps the cached count nCount from running past
					// the shortened list.
					return ctrl;
				}
			}
			return null;
		}

		public int LayerControlCount {
			// ControlLayer.OnPaint reads this once per pass to bound its loop over
			// GetLayeredControl.
			get { return m_LayeredControls.Count; }
		}

		public UiBase GetLayeredControl(int iIndex) {
			// No range check here: an index outside 0 to LayerControlCount - 1 throws
			// ArgumentOutOfRangeException from the list.
			return m_LayeredControls[iIndex];
		}


		/// <summary>
		/// Fügt eine Strecke oder Weiche dem Extension Control hinzu.
		/// </summary>
		public void AddPaintObject( PaintObject paintobject ) {
			// Unlike AddControl, this has no duplicate check. A PaintObject added twice is painted
			// and hit-tested twice, and needs two RemovePaintObject calls.
			m_PaintObjects.Add(paintobject);
		}

		/// <summary>
		/// Entfernt eine Strecke oder Weiche aus dem Extension Control. Extension Control wird neu gepaintet.
		/// </summary>
		public void RemovePaintObject( PaintObject paintobject ) {
			// A null PaintObject, or one that is not registered, is ignored without any repaint.
			if( paintobject != null && m_PaintObjects.Contains(paintobject) ) {
				// The line colour is set to black before the object leaves the list, so the
				// PaintObject instance carries black as its StrangFarbe afterwards.
				paintobject.StrangFarbe = ESTW.ClientServerInterfaces.ESTWStellwerk.EstwColor.BlackColor;

				// Moves the owning UiBase one pixel right and then back, so its Location setter
				// runs twice and the control ends at its original position.
				Point ptp = paintobject.UiBase.Location;

				ptp.X += 1;
				paintobject.UiBase.Location = ptp;

				ptp.X -= 1;

				paintobject.UiBase.Location = ptp;
				// Invalidate only queues a paint of the whole control. The paint runs after the
				// Remove below, so the removed object is absent from that repaint.
				Invalidate();

				m_PaintObjects.Remove(paintobject);
			}
		}

		/// <summary>
		/// alle Streckenobjekte werden neu gepaintet!
		/// </summary>
		public void InvalidateAllPaintObjects() {
			// Each PaintObject invalidates only its own outline region, so this queues many small
			// regions instead of one full repaint.
			int nCnt = m_PaintObjects.Count;
			for (int i = 0; i < nCnt; i++) {
				PaintObject po = m_PaintObjects[i];
				po.Invalidate();
			}
		}

		/// <summary>
		/// alle Verbindungspunkte für Paintobjects
		/// </summary>
		[Browsable( false )]
		[ReadOnly( true )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[ESTWBrowsable( false )]
		public override PointF[] ConnectionPoints
		{
			get
			{
				// Collects the last point of every path that has one to four points. For example,
				// a three-point path contributes pathPo[2]. Paths with more than four points add
				// nothing.
				List<PointF> lstPts = new List<PointF>();

				int nCnt = m_PaintObjects.Count;

				for( int i = 0; i < nCnt; i++ ) {
					PaintObject po = m_PaintObjects[i];
					// An offset of 0,0 returns the stored coordinates unchanged, as a copy.
					PointF[] pathPo = po.GetPath(new Point(0, 0));

					if( pathPo.Length == 4 ) {
						PointF ptf =  pathPo[3];
						lstPts.Add( ptf );
					}
					else if( pathPo.Length == 3 ) {
						PointF ptf = pathPo[2];
						lstPts.Add( ptf );
					}
					else if( pathPo.Length == 2 ) {
						PointF ptf = pathPo[1];
						lstPts.Add( ptf );
					}
					else if( pathPo.Length == 1 ) {
						PointF ptf = pathPo[0];
						lstPts.Add( ptf );
					}
				}

				// Both branches return an array, so callers get an empty array rather than null
				// when no path qualifies.
				if( lstPts.Count > 0 )
					return lstPts.ToArray();
				else
					return new PointF[] { };
			}
		}
        #region OnPaint
        /// <summary>
        /// Paints in three stages. It makes sure a background bitmap filled with BackColor exists,
        /// marks the layer passes that must repaint, and then runs every ControlLayer in order onto
        /// a clone of the background. The layers draw onto the clone, not onto BackgroundBitmap,
        /// and the finished clone is copied to the window.
        /// </summary>
        public override void OnPaint(object sender, PaintEventArgs eventArgs) {
			// Only OutOfMemoryException is caught here; GDI+ raises it for several failures other
			// than memory shortage. The rest of that paint is skipped, and any other exception
			// propagates to the caller.
			try {
				if (BackgroundBitmap == null) { //Falls noch nicht das BackgroundBitmap erstellt wurde, muss dies nun erfolgen
					// The bitmap has the current Width and Height with an alpha channel and is
					// filled entirely with BackColor.
					using (var bmp = new Bitmap(Width, Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb)) {
						using (Graphics gfx = Graphics.FromImage(bmp)) { //Das Graphics-Image auf dem gemalt wird, muss am Ende geDispose werden!
							using (SolidBrush brush = new SolidBrush(BackColor)) { //Malen des Graphics-Images mit der Hintergrundfarbe
								gfx.FillRectangle(brush, new Rectangle(new Point(0, 0), new Size(Width, Height)));
							}
						}
						BackgroundBitmap = bmp;
					}
				}

				if (BackgroundBitmap != null) {
					// The base class paint runs before the layered passes, and its work completes
					// before the clone is taken.
					base.OnPaint(sender, eventArgs);

					Bitmap backgroundBitmapClone = null;
					try {
						// A failed Clone is swallowed and leaves the clone null, which skips all
						// layered painting for this paint event.
						backgroundBitmapClone = (Bitmap)(BackgroundBitmap.Clone());
					} catch (Exception) { }

					if (backgroundBitmapClone != null) {

						using (Graphics clipped = Graphics.FromImage(backgroundBitmapClone)) {
							
							// Redirects drawing into the clone while keeping the window's clip
							// rectangle. Every layer method therefore sees the same clip as the
							// real paint. The args are disposed in the finally block.
							PaintEventArgs all = new PaintEventArgs(clipped, new Rectangle(eventArgs.ClipRectangle.X, eventArgs.ClipRectangle.Y, eventArgs.ClipRectangle.Width, eventArgs.ClipRectangle.Height));

							try {
								// Number of layers; the constructor fixes it at sixteen.
								int nCount = m_Layers.Count;

								// if a whole repaint is needed, set all bool flags...
								if (eventArgs.ClipRectangle.Equals(ClientRectangle)) {
									// The clip equals the whole client area, so UpdateAllControls
									// marks every non-empty layer of every control. The control's
									// own three flags are set in both branches, so its
									// PaintObjects and guide lines take part in every paint.
									IsPaintNeededNoOberleitungGrey = true;
									IsPaintNeededTracks = true;
									IsPaintNeededGridLines = true;
									UpdateAllControls();
								}
								else {
									// Clipping region painting is REALLY needed
									IsPaintNeededNoOberleitungGrey = true;
									// Partial repaint. Only layer rectangles that have positive
									// width and height and intersect the clip are marked.
									IsPaintNeededTracks = true;
									IsPaintNeededGridLines = true;

									int nCnt = m_LayeredControls.Count;
									for (int i = 0; i < nCnt; i++) {
										UiBase layeredCtrl = m_LayeredControls[i];

										// For example, a Tracks rectangle at (100,50) sized 40x10
										// and a clip at (120,55) sized 200x200 intersect, so
										// IsPaintNeededTracks is set. A rectangle with zero width
										// is never marked, even if its position lies inside the
										// clip.
										if ((layeredCtrl.GetRectangleBackgroundPictures.Width > 0 && layeredCtrl.GetRectangleBackgroundPictures.Height > 0) && layeredCtrl.GetRectangleBackgroundPictures.IntersectsWith(eventArgs.ClipRectangle))
											layeredCtrl.IsPaintNeededBackgroundPictures = true;

										if ((layeredCtrl.GetRectangleNoOberleitungGrey.Width > 0 && layeredCtrl.GetRectangleNoOberleitungGrey.Height > 0) && layeredCtrl.GetRectangleNoOberleitungGrey.IntersectsWith(eventArgs.ClipRectangle)) {
											layeredCtrl.IsPaintNeededNoOberleitungGrey = true;
										}

										if ((layeredCtrl.GetRectangleSelectionGrids.Width > 0 && layeredCtrl.GetRectangleSelectionGrids.Height > 0) && layeredCtrl.GetRectangleSelectionGrids.IntersectsWith(eventArgs.ClipRectangle))
											layeredCtrl.IsPaintNeededSelectionGrids = true;

										if ((layeredCtrl.GetRectangleTracks.Width > 0 && layeredCtrl.GetRectangleTracks.Height > 0) && layeredCtrl.GetRectangleTracks.IntersectsWith(eventArgs.ClipRectangle)) {
											layeredCtrl.IsPaintNeededTracks = true;
										}

										if ((layeredCtrl.GetRectangleBridgeSymbols.Width > 0 && layeredCtrl.GetRectangleBridgeSymbols.Height > 0) && layeredCtrl.GetRectangleBridgeSymbols.IntersectsWith(eventArgs.ClipRectangle))
											layeredCtrl.IsPaintNeededBridgeSymbols = true;

										if ((layeredCtrl.GetRectangleBridgeNoOberleitungGrey.Width > 0 && layeredCtrl.GetRectangleBridgeNoOberleitungGrey.Height > 0) && layeredCtrl.GetRectangleBridgeNoOberleitungGrey.IntersectsWith(eventArgs.ClipRectangle))
											layeredCtrl.IsPaintNeededBridgeNoOberleitungGrey = true;

										if ((layeredCtrl.GetRectangleBridgeSelectionGrids.Width > 0 && layeredCtrl.GetRectangleBridgeSelectionGrids.Height > 0) && layeredCtrl.GetRectangleBridgeSelectionGrids.IntersectsWith(eventArgs.ClipRectangle))
											layeredCtrl.IsPaintNeededBridgeSelectionGrids = true;

										if ((layeredCtrl.GetRectangleBridgeTracks.Width > 0 && layeredCtrl.GetRectangleBridgeTracks.Height > 0) && layeredCtrl.GetRectangleBridgeTracks.IntersectsWith(eventArgs.ClipRectangle))
											layeredCtrl.IsPaintNeededBridgeTracks = true;

										if ((layeredCtrl.GetRectangleZfmFuemGwb.Width > 0 && layeredCtrl.GetRectangleZfmFuemGwb.Height > 0) && layeredCtrl.GetRectangleZfmFuemGwb.IntersectsWith(eventArgs.ClipRectangle))
											layeredCtrl.IsPaintNeededZfmFuemGwb = true;

										if ((layeredCtrl.GetRectangleSignalSymbols.Width > 0 && layeredCtrl.GetRectangleSignalSymbols.Height > 0) && layeredCtrl.GetRectangleSignalSymbols.IntersectsWith(eventArgs.ClipRectangle))
											layeredCtrl.IsPaintNeededSignalSymbols = true;

										if ((layeredCtrl.GetRectangleOverlayBorders.Width > 0 && layeredCtrl.GetRectangleOverlayBorders.Height > 0) && layeredCtrl.GetRectangleOverlayBorders.IntersectsWith(eventArgs.ClipRectangle))
											layeredCtrl.IsPaintNeededOverlayBorders = true;

										if ((layeredCtrl.GetRectangleTexts.Width > 0 && layeredCtrl.GetRectangleTexts.Height > 0) && layeredCtrl.GetRectangleTexts.IntersectsWith(eventArgs.ClipRectangle))
											layeredCtrl.IsPaintNeededTexts = true;

										if ((layeredCtrl.GetRectangleTextHitAreas.Width > 0 && layeredCtrl.GetRectangleTextHitAreas.Height > 0) && layeredCtrl.GetRectangleTextHitAreas.IntersectsWith(eventArgs.ClipRectangle))
											layeredCtrl.IsPaintNeededTextHitAreas = true;

										if ((layeredCtrl.GetRectangleGridLines.Width > 0 && layeredCtrl.GetRectangleGridLines.Height > 0) && layeredCtrl.GetRectangleGridLines.IntersectsWith(eventArgs.ClipRectangle))
											layeredCtrl.IsPaintNeededGridLines = true;

										if ((layeredCtrl.GetRectangleObjectSelectionBorderAndConnectionBlocks.Width > 0 && layeredCtrl.GetRectangleObjectSelectionBorderAndConnectionBlocks.Height > 0) && layeredCtrl.GetRectangleObjectSelectionBorderAndConnectionBlocks.IntersectsWith(eventArgs.ClipRectangle))
											layeredCtrl.IsPaintNeededObjectSelectionBorderAndConnectionBlocks = true;

										if ((layeredCtrl.GetRectangleLayerControlBorder.Width > 0 && layeredCtrl.GetRectangleLayerControlBorder.Height > 0) && layeredCtrl.GetRectangleLayerControlBorder.IntersectsWith(eventArgs.ClipRectangle))
											layeredCtrl.IsPaintNeededLayerControlBorder = true;
									}
								}

								// to have a correct drawing the groups must be summed in the correct logical order...
								// otherwise graphics errors would be the result...
								for (int cnt = 0; cnt < nCount; cnt++) {
									// Each ControlLayer walks all layered controls, so one paint
									// costs layers times controls flag checks. Flags that were set
									// but not painted stay set until a later pass clears them.
									ControlLayer ctrlLayer = m_Layers[cnt];
									ctrlLayer.OnPaint(sender, all);
								}

								// Copies the composed clone to the window at the origin. The
								// window's clip limits which pixels actually change.
								eventArgs.Graphics.DrawImage(backgroundBitmapClone, 0, 0);
							} finally {
								// make resources autousable ;o)~
								if (all != null)
									all.Dispose();
							}
						}

						// The clone is disposed only after its Graphics has been disposed by the
						// using block above.
						backgroundBitmapClone.Dispose();
					}
				}
			}
			catch(OutOfMemoryException)
			{
				// nothing to do... fallback solution to prevent repainting the background realy often even when a window is moved
			}
		}

		/// <summary>
		/// Marks every layer with a non-empty rectangle on every layered control, plus this
		/// control's own grid lines, without queuing a paint. The flags take effect on the next
		/// OnPaint. The control's own NoOberleitungGrey and Tracks flags are not set here; OnPaint
		/// sets them itself.
		/// </summary>
		public void UpdateAllControls() {
			int nCnt = m_LayeredControls.Count;
			for (int i = 0; i < nCnt; i++) {
				UiBase layeredCtrl = m_LayeredControls[i];
				
				if (layeredCtrl.GetRectangleBackgroundPictures.Width > 0 && layeredCtrl.GetRectangleBackgroundPictures.Height > 0)
					layeredCtrl.IsPaintNeededBackgroundPictures = true;

				if (layeredCtrl.GetRectangleNoOberleitungGrey.Width > 0 && layeredCtrl.GetRectangleNoOberleitungGrey.Height > 0) {
					layeredCtrl.IsPaintNeededNoOberleitungGrey = true;
				}

				if (layeredCtrl.GetRectangleSelectionGrids.Width > 0 && layeredCtrl.GetRectangleSelectionGrids.Height > 0)
					layeredCtrl.IsPaintNeededSelectionGrids = true;

				if (layeredCtrl.GetRectangleTracks.Width > 0 && layeredCtrl.GetRectangleTracks.Height > 0) {
					layeredCtrl.IsPaintNeededTracks = true;
				}

				if (layeredCtrl.GetRectangleBridgeSymbols.Width > 0 && layeredCtrl.GetRectangleBridgeSymbols.Height > 0)
					layeredCtrl.IsPaintNeededBridgeSymbols = true;

				if (layeredCtrl.GetRectangleBridgeNoOberleitungGrey.Width > 0 && layeredCtrl.GetRectangleBridgeNoOberleitungGrey.Height > 0)
					layeredCtrl.IsPaintNeededBridgeNoOberleitungGrey = true;

				if (layeredCtrl.GetRectangleBridgeSelectionGrids.Width > 0 && layeredCtrl.GetRectangleBridgeSelectionGrids.Height > 0)
					layeredCtrl.IsPaintNeededBridgeSelectionGrids = true;

				if (layeredCtrl.GetRectangleBridgeTracks.Width > 0 && layeredCtrl.GetRectangleBridgeTracks.Height > 0)
					layeredCtrl.IsPaintNeededBridgeTracks = true;

				if (layeredCtrl.GetRectangleZfmFuemGwb.Width > 0 && layeredCtrl.GetRectangleZfmFuemGwb.Height > 0)
					layeredCtrl.IsPaintNeededZfmFuemGwb = true;

				if (layeredCtrl.GetRectangleSignalSymbols.Width > 0 && layeredCtrl.GetRectangleSignalSymbols.Height > 0)
					layeredCtrl.IsPaintNeededSignalSymbols = true;

				if (layeredCtrl.GetRectangleOverlayBorders.Width > 0 && layeredCtrl.GetRectangleOverlayBorders.Height > 0)
					layeredCtrl.IsPaintNeededOverlayBorders = true;

				if (layeredCtrl.GetRectangleTexts.Width > 0 && layeredCtrl.GetRectangleTexts.Height > 0)
					layeredCtrl.IsPaintNeededTexts = true;

				if (layeredCtrl.GetRectangleTextHitAreas.Width > 0 && layeredCtrl.GetRectangleTextHitAreas.Height > 0)
					layeredCtrl.IsPaintNeededTextHitAreas = true;

				if (layeredCtrl.GetRectangleGridLines.Width > 0 && layeredCtrl.GetRectangleGridLines.Height > 0)
					layeredCtrl.IsPaintNeededGridLines = true;

				if (layeredCtrl.GetRectangleObjectSelectionBorderAndConnectionBlocks.Width > 0 && layeredCtrl.GetRectangleObjectSelectionBorderAndConnectionBlocks.Height > 0)
					layeredCtrl.IsPaintNeededObjectSelectionBorderAndConnectionBlocks = true;

				if (layeredCtrl.GetRectangleLayerControlBorder.Width > 0 && layeredCtrl.GetRectangleLayerControlBorder.Height > 0)
					layeredCtrl.IsPaintNeededLayerControlBorder = true;
			}

			// Only the GridLines flag of this control is set here.
			IsPaintNeededGridLines = true;
		}
		#endregion

		/// <summary>
		/// Spans the whole control, matching OnPaint_GridLines, which draws across the full width
		/// and height.
		/// </summary>
		public override Rectangle GetRectangleGridLines {
			get {
				return new Rectangle(0, 0, Width, Height);
			}
		}

		/// <summary>
		/// Zeichnet die horizontalen Hilfslinien und im Editor-Mode den Rahmen
		/// </summary>
		public override void OnPaint_GridLines( object sender, PaintEventArgs eventArgs ) {
			// Rebuilds GridYPositions on every call and draws in unscaled pixels, because the
			// transform is reset and, unlike the track passes, not scaled. For example, Height
			// 100, GridOffset 0 and GridDistance 20 give lines at 2, 22, 42, 62 and 82; 102 would
			// exceed Height - 2 = 98.
			Graphics gfx = eventArgs.Graphics;
			gfx.ResetTransform();
			if( ShowGrid && GridDistance > 0 ) {

				List<int> lstGridYPositions = new List<int>();

				for( int i = 2 + GridOffset; i <= Height - 2; i += GridDistance ) {
					// A new dotted light-grey pen is created and disposed for each line. Each line
					// runs from x = 1 to Width - 2.
					using( Pen pn = new Pen(Color.LightGray) ) {
						pn.Width = 1;
						pn.DashStyle = DashStyle.Dot;

						lstGridYPositions.Add( i );

						gfx.DrawLine( pn, new Point( 1, i ), new Point( Size.Width - 2, i ) );
					}
				}

				// Both branches leave GridYPositions non-null, as an empty array when no line
				// fits.
				if( lstGridYPositions.Count == 0 ) {
					GridYPositions = new int[] { };
				}
				else {
					GridYPositions = lstGridYPositions.ToArray();
				}
			}
			else {
				GridYPositions = new int[] { };
			}

			// The editor frame is drawn whenever EditorMode is set, independent of ShowGrid.
			if( EditorMode ) {
				using( Pen pn = new Pen(EstwColor.WhiteColor) ) {
					pn.Width = 1;

					// The frame starts one pixel inside the top-left corner, with width Size.Width
					// - 2 and height Size.Height - 1. Size here returns the scaled base size.
					gfx.DrawRectangle( pn, 1, 1, Size.Width - 2, Size.Height - 1 );
				}
			}
		}
		#region Editor Stellwerkerstellung

		public bool EditorMode {
			set { m_bEditorMode = value;}
			get { return m_bEditorMode; }
		}

		/// <summary>
		/// Replaced on every OnPaint_GridLines call, so callers read the guide-line rows of the
		/// most recent grid pass.
		/// </summary>
		public int[] GridYPositions {
			get { return m_GridYPositions; }
			set { m_GridYPositions = value; }
		}
		#endregion


		/// <summary>
		/// zeichnet alle graue Schienen- und Oberleitungs-Objekte aufs Offscreen-Bild
		/// </summary>
		public override void OnPaint_NoOberleitungGrey( object sender, PaintEventArgs eventArgs ) {
			// Draws the outline band of every PaintObject. After the reset, the transform is
			// scaled by ScaleFactor, so paths are given in unscaled coordinates.
			Graphics gfx = eventArgs.Graphics;
			gfx.ResetTransform();
			gfx.ScaleTransform(ScaleFactor, ScaleFactor);

			if( m_PaintObjects.Count > 0 ) {
				int nCnt = m_PaintObjects.Count;
				for( int i = 0; i < nCnt; i++ ) {
					PaintObject po = m_PaintObjects[i];

					// A Point sender is passed through as the path offset. Any other sender
					// becomes 0,0, because PaintObject draws nothing unless the sender is a Point.
					if (sender is Point) {
						po.OnPaint_NoOberleitungGrey(sender, eventArgs);
					}	
					else {
						po.OnPaint_NoOberleitungGrey(new Point(0, 0), eventArgs);
					}
				}
			}
		}

		/// <summary>
		/// zeichnet die Schienen aller Streckenobjekte
		/// </summary>
		public override void OnPaint_Tracks( object sender, PaintEventArgs eventArgs ) {
			// Uses the same transform and sender handling as OnPaint_NoOberleitungGrey. It runs in
			// the Tracks layer, after NoOberleitungGrey and SelectionGrids, so the coloured rails
			// lie over the grey bands.
			Graphics gfx = eventArgs.Graphics;
			gfx.ResetTransform();
			gfx.ScaleTransform(ScaleFactor, ScaleFactor);
			if( m_PaintObjects.Count > 0 ) {
				int nCnt = m_PaintObjects.Count;
				for( int i = 0; i < nCnt; i++ ) {
					PaintObject po = m_PaintObjects[i];

					if(	sender is Point)
						po.OnPaint_Tracks( sender, eventArgs );
					else
						po.OnPaint_Tracks( new Point(0,0), eventArgs );
				}
			}
		}

		#region Mouse Event Handler
		private void ExtensionControl_MouseDown( object sender, MouseEventArgs e ) {
			// In monitor-only mode all clicks are ignored, including the background event.
			if (IsOnlyMonitorView) {
				return;
			}

			// Dispatch order: first every access field containing the point, then the last control
			// whose selection grid contains it, then right-click context menus of PaintObjects. A
			// stage runs only if no earlier one handled the click, and the background event is
			// raised only after signal click areas have also been checked.
			int nNumControls = m_LayeredControls.Count;
			bool bHandled = false;
			bool bHandled2 = false;
			bool bHandled3 = false;

			// meisten Controls haben keine Aktion, da Aktion mittels MouseDown im PaintObject-Handler behandelt wird
			for( int i = 0; i < nNumControls; i++ ) {
				// This loop has no break: every Erlaubnisfeld or ErlaubnisfeldBerue whose
				// invalidate rectangle contains the point receives the mouse-down.
				UiBase ctrl = m_LayeredControls[i];
				if (ctrl is Erlaubnisfeld) {
					Erlaubnisfeld berechtigungsfeld = ctrl as Erlaubnisfeld;
					if (berechtigungsfeld.GetInvalidateRectangle().Contains(e.Location)) {
						bHandled = true;
						berechtigungsfeld.OnMouseDown(sender, e);
					}
				}
				if (ctrl is ErlaubnisfeldBerue) {
					ErlaubnisfeldBerue berechtigungsfeld = ctrl as ErlaubnisfeldBerue;
					if (berechtigungsfeld.GetInvalidateRectangle().Contains(e.Location)) {
						bHandled = true;
						berechtigungsfeld.OnMouseDown(sender, e);
					}
				}
			}

			if (bHandled == false) {
				// Walks backwards so the control added most recently wins; break stops at the
				// first selection grid that contains the point.
				for (int i = nNumControls - 1; i >= 0; i--) {
					UiBase ctrl = m_LayeredControls[i];
					if (ctrl.GetRectangleSelectionGrids.Contains(e.Location)) {
						bHandled2 = true;
						ctrl.OnMouseDown(sender, e);
						break;
					}
				}
			}


			// Only right clicks act in this stage. A left click on a PaintObject leaves bHandled3
			// false and falls through to the click-area check, so it can still reach
			// MouseClickedBackground.
			if( bHandled == false  && bHandled2 == false ) {
				// Bei Paintobjects muss außerdem der Mouse Down eines darunterliegenden Controls ausgeführt werden!
				if( m_PaintObjects.Count > 0 ) {
					MouseButtons buttonType = e.Button;

					int nCnt = m_PaintObjects.Count;
					for( int i = 0; i < nCnt; i++ ) {
						PaintObject po = m_PaintObjects[i];

						// PaintObjects whose UiBase has no StateProvider are skipped. There is no
						// break, so every matching PaintObject under the point opens its menu.
						if( po.UiBase.StateProvider != null ){
							// Tests the point against the same region used for invalidation: the
							// path outline with width 17 plus any GfM symbol rectangles.
							if( po.IntersectsWith( e.Location ) ) {
								// Bei links- und Rechtsklick die entsprechenden Menues anzeigen!

								if( buttonType == MouseButtons.Right ) {
									// The hatch brush is set for every right-clicked PaintObject,
									// even when its UiBase matches none of the types below. Such
									// an object sets no handled flag.
									po.UiBase.SelectStateBrush = SelectStateBrushType.Hatch;

									// Type checks run in this order, and only the first match
									// opens a menu. The crossing groups also receive the
									// PaintObject's Stellbefehl.
									if( po.UiBase is WeichenGruppe ) {
										po.UiBase.ShowSelectState = true;

										(po.UiBase as WeichenGruppe).ShowContextMenue( e.Location );
										bHandled3 = true;
									}
									else if( po.UiBase is WeichenGruppeBerue ) {
										po.UiBase.ShowSelectState = true;

										(po.UiBase as WeichenGruppeBerue).ShowContextMenue( e.Location );
										bHandled3 = true;
									}
									else if( po.UiBase is Kreuzungsgruppe ) {
										po.UiBase.ShowSelectState = true;

										(po.UiBase as Kreuzungsgruppe).ShowContextMenue( e.Location, po.Stellbefehl );
										bHandled3 = true;
									}
									else if( po.UiBase is KreuzungsgruppeBerue ) {
										po.UiBase.ShowSelectState = true;

										(po.UiBase as KreuzungsgruppeBerue).ShowContextMenue( e.Location, po.Stellbefehl );
										bHandled3 = true;
									}
									else if( po.UiBase is Gleis ) {
										po.UiBase.ShowSelectState = true;

										(po.UiBase as Gleis).ShowContextMenue( e.Location );
										bHandled3 = true;
									}
									else if( po.UiBase is GleisBerue ) {
										po.UiBase.ShowSelectState = true;

										(po.UiBase as GleisBerue).ShowContextMenue( e.Location );
										bHandled3 = true;
									}
									else if( po.UiBase is Bahnuebergang1Gleisig ) {
										(po.UiBase as Bahnuebergang1Gleisig).ShowGleisSelectState = true;

										(po.UiBase as Bahnuebergang1Gleisig).ShowContextMenueGleis( e.Location );
										bHandled3 = true;
									}
									else if( po.UiBase is Bahnuebergang2Gleisig ) {
										// Gleis1 picks which of the two tracks gets the select
										// state and the menu. False selects the second track.
										if( po.Gleis1 ) {
											(po.UiBase as Bahnuebergang2Gleisig).ShowGleis1SelectState = true;

											(po.UiBase as Bahnuebergang2Gleisig).ShowContextMenueGleis( e.Location, true );
										}
										else {
											(po.UiBase as Bahnuebergang2Gleisig).ShowGleis2SelectState = true;

											(po.UiBase as Bahnuebergang2Gleisig).ShowContextMenueGleis( e.Location, false );
										}
										bHandled3 = true;
									}
									else if( po.UiBase is Bahnuebergang1GleisigBerue ) {
										(po.UiBase as Bahnuebergang1GleisigBerue).ShowGleisSelectState = true;

										(po.UiBase as Bahnuebergang1GleisigBerue).ShowContextMenueGleis( e.Location );
										bHandled3 = true;
									}
									else if( po.UiBase is Bahnuebergang2GleisigBerue ) {
										if( po.Gleis1 ) {
											(po.UiBase as Bahnuebergang2GleisigBerue).ShowGleis1SelectState = true;

											(po.UiBase as Bahnuebergang2GleisigBerue).ShowContextMenueGleis( e.Location, true);
										}
										else {
											(po.UiBase as Bahnuebergang2GleisigBerue).ShowGleis2SelectState = true;

											(po.UiBase as Bahnuebergang2GleisigBerue).ShowContextMenueGleis( e.Location, false );
										}
										bHandled3 = true;
									}
								}
							}
						}
					}
				}
			}

			// lst von zStr-Fahrwegelementen etc. pp.
			bool bFinalHandled = !bHandled3 && !bHandled2 && !bHandled;
			// At this point the flag is true only when no earlier stage handled the click. It is
			// cleared again if the point lies in the click area of one of the listed signal or
			// route start/target types, which suppresses the background event.
			if( bFinalHandled ) {
				for (int i = nNumControls - 1; i >= 0; i--) {
					UiBase ctrl = m_LayeredControls[i];

					// Only these types block the background event. A click in the click area of
					// any other control type still counts as a background click.
					if( ctrl is KsSignal || ctrl is Hauptsperrsignal || ctrl is Sperrsignal ||
						  ctrl is HLsignal ||
						  ctrl is ZugstrStartZielOhneSignal || ctrl is RangierstrStartZielOhneSignal ||
						  ctrl is ZugstrStartZielMitSignalBerue || ctrl is ZugstrStartZielOhneSignalBerue ||
						  ctrl is RangierstrStartZielMitSignalBerue || ctrl is RangierstrStartZielOhneSignalBerue ) {
						if( ctrl.GetRectangleClickArea.Contains( e.Location ) ) {
							bFinalHandled = false;
							break;
						}
					}
				}
			}

			if( bFinalHandled ) {
				if (MouseClickedBackground != null) {
					// Forwards a copy of the event args with the same button, clicks, position and
					// delta.
					MouseEventArgs newevent = new MouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta);

					MouseClickedBackground(sender, newevent);
				}
			}
		}
		#endregion

		#region Zoom Handling
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Category("ESTWDesigner")]
		[Description("Size des ESTW GUI-Elements")]
		[EditorBrowsable(EditorBrowsableState.Always)]
		[DisplayName("Größe")]
		[TypeConverter(typeof(SizeConverter))]
		[ESTWBrowsable(true)]
		[Browsable(true)]
		[ReadOnly( true ) ]
		public new System.Drawing.Size Size {
			// Returns the scaled base size. Assigning the value read back multiplies it again
			// whenever zoom times scale is not 1.
			get { return base.Size; }
			// Treats value as an unscaled size. The stored size is value times m_zoomfaktor times
			// m_dScaleFactor, truncated. For example, 1000x800 at zoom 1.0 and scale 1.25 becomes
			// 1250x1000.
			set {
				// wenn nicht gerade die gleiche Groesse gesetzt wird
				if (!base.Size.Equals(new System.Drawing.Size((int)(value.Width * m_zoomfaktor * m_dScaleFactor), (int)(value.Height * m_zoomfaktor * m_dScaleFactor)))) {
					lock (m_syncobjBitmap) {
						if (BackgroundBitmap != null) {
							m_background.Dispose();
							m_background = null;
						}
					}

					// Applied between the two locks, after the old bitmap is disposed and before a
					// new one of the new size is created.
					base.Size = new System.Drawing.Size((int)(value.Width * m_zoomfaktor * m_dScaleFactor), (int)(value.Height * m_zoomfaktor * m_dScaleFactor));

					lock (m_syncobjBitmap) {
						m_background = new Bitmap(base.Size.Width, base.Size.Height);
					}

					// Called after base.Size has changed, so the reset sees the new size.
					ResetRotationFixPoint();

					// redraw
					if (m_bInitializing == false) {
						// While the control is initializing, no repaint is queued for the resize.
						Invalidate();
					}
				}
			}
		}

		/// <summary>
		/// Passes the unscaled default size derived from m_screenSize; the setter then applies zoom
		/// and scale.
		/// </summary>
		public void ResetSize() {
			Size = new System.Drawing.Size(m_screenSize.Width - 6, m_screenSize.Height - 133);
		}

		/// <summary>
		/// True when the current size differs from the default size scaled by zoom and scale. For
		/// example, a 1920x1080 screen at factor 1 compares against 1914x947.
		/// </summary>
		public bool ShouldSerializeSize() {
			return !Size.Equals(new System.Drawing.Size((int)((m_screenSize.Width - 6) * m_zoomfaktor * m_dScaleFactor), (int)((m_screenSize.Height - 133) * m_zoomfaktor * m_dScaleFactor)));
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public override Size UnscaledSize {
			// The setter only stores the value and does not resize the control. The constructor
			// read this value once to set the initial size.
			get { return m_UnscaledSize; }
			set { m_UnscaledSize = value; }
		}
		#endregion

		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public override bool IsOnlyMonitorView {
			// Read-only here; only SetIsOnlyMonitorView changes the backing field.
			get { return m_bIsOnlyMonitorView; }
		}


		/// <summary>
		/// Show back color for all ui elements
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Category("ESTWDesigner")]
		[Description("Hintergrundfarbe für alle ESTW GUI-Elemente")]
		[DisplayName("Hintergrundfarbe")]
		[ESTWBrowsable(true)]
		[Browsable(true)]
		[TypeConverter(typeof(EstwColorConverter))]
		[Editor(typeof(EstwColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public new EstwColor BackColor {
			get { return base.BackColor; }
			set {
				// The base control's colour changes first, then the colour is pushed to every
				// layered control and PaintObject.
				base.BackColor = value;

				// Only objects registered at the time of the call are updated. Controls and
				// PaintObjects added later keep their own colour.
				int nCnt = m_LayeredControls.Count;
				for( int i = 0; i < nCnt; i++ ) {
					UiBase ctrl = m_LayeredControls[i];
					ctrl.BackColor = value;
				}

				// A PaintObject's BackColor fills its outline band before any selection or grey
				// fill is drawn.
				nCnt = m_PaintObjects.Count;
				for( int i = 0; i < nCnt; i++ ) {
					PaintObject pObj = m_PaintObjects[i];
					pObj.BackColor = value;
				}
			}
		}

		/// <summary>
		/// The whole client area, unlike layered controls, which report a smaller rectangle.
		/// </summary>
		public override Rectangle GetInvalidateRectangle() {
			return ClientRectangle;
		}

		/// <summary>
		/// Gibt an ob LayeredControl Grid angezeigt wird
		/// </summary>
		public bool ShowGrid {
			get { return m_bGrid; }
			set { m_bGrid = value; }
		}

		/// <summary>
		/// The setter accepts any value. OnPaint_GridLines skips the lines unless the value is
		/// greater than zero.
		/// </summary>
		public int GridDistance {
			get { return m_horHilfslinienDistance; }
			set { m_horHilfslinienDistance = value; }
		}

		public int GridOffset {
			get { return m_horHilfslinienOffset; }
			set { m_horHilfslinienOffset = value; }
		}

		public ZugSuchenUndAuswaehlen ZugSuchenUndAuswaehlenDlg {
			get { return m_ZugSuchenUndAuswaehlen; }
			set { m_ZugSuchenUndAuswaehlen = value; }
		}

		public ZugPositionLoeschen ZugPositionLoeschenDlg {
			get { return m_ZugPositionLoeschen; }
			set { m_ZugPositionLoeschen = value; }
		}

		public ZugPositionAendern ZugPositionAendernDlg {
			get { return m_zugPositionAendernDlg; }
			set { m_zugPositionAendernDlg = value; }
		}


		/// <summary>
		/// Returns every PaintObject whose invalidation-region bounds intersect the rectangle, or
		/// null, not an empty array, when none do.
		/// </summary>
		public PaintObject[] GetPaintObjectsFromScreenRectangle(Rectangle rectangle) {
			List<PaintObject> lstPObjs = new List<PaintObject>();

			if( m_PaintObjects.Count > 0 ) {
				int nCnt = m_PaintObjects.Count;
				for( int i = 0; i < nCnt; i++ ) {
					PaintObject po = m_PaintObjects[i];

					// A Graphics is created for each PaintObject only to measure region bounds in
					// device units.
					using( Graphics g = CreateGraphics() ) {
						Region reg = po.GetInvalidationRegion();

						if( reg.GetBounds( g ).IntersectsWith( rectangle ) ) {
							lstPObjs.Add( po );
						}
					}
				}
			}

			if( lstPObjs.Count > 0 ) {
				return lstPObjs.ToArray();
			}
			else
				return null;
		}


		/// <summary>
		/// 親オブジェクトがGleisbildFensterBerueの場合にのみtrueを設定する
		/// </summary>
		/// <param name="bIsOnlyMonitorView"></param>
		public void SetIsOnlyMonitorView( bool bIsOnlyMonitorView ) {
			// Takes effect on the next mouse-down. Painting is not affected by this flag.
			m_bIsOnlyMonitorView = bIsOnlyMonitorView;
		}

		/// <summary>
		/// Runs the base handle creation first, then enables drop.
		/// </summary>
		protected override void CreateHandle() {
			base.CreateHandle();

			// The AllowDrop check means the drag handlers are hooked only once, even if the handle
			// is created again later.
			if( IsHandleCreated && !AllowDrop ) {
				AllowDrop = true;
				DragEnter += new DragEventHandler( OnDragEnter );
				DragOver += new DragEventHandler( OnDragOver );
			}
		}


        protected override void Dispose( bool disposing ) {
			// Runs only while m_bDisposed is false. The base class is disposed before the lists
			// and dialogs of this control.
			if( !m_bDisposed ) {
				base.Dispose( disposing );

				if( disposing ) {
                    // Dispose aller PaintObjects!
                    if (m_PaintObjects != null) {
                        if (m_PaintObjects.Count > 0) {
                            int nCnt = m_PaintObjects.Count;
                            for (int i = 0; i < nCnt; i++) {
                                PaintObject po = m_PaintObjects[i];

                                // m_layerCtrl is the LayerControl the PaintObject was created for.
                                // Clearing it makes the PaintObject's Invalidate a no-op
                                // afterwards.
                                if (po.m_layerCtrl != null) {
                                    po.m_layerCtrl.Dispose();
                                }

                                po.m_layerCtrl = null;
                            }
                        }

                        // After disposal both lists are null, so AddPaintObject, AddControl and
                        // the paint passes must not be called on this instance.
                        m_PaintObjects.Clear();
                        m_PaintObjects = null;
                    }

                    // kein extra Dispose für TextInputs nötig, da diese sich in der m_LayeredControls-Liste befinden und später
                    // auch mit Dispose() geschlossen werden
                    if (m_LayeredControls != null) {
                        if (m_LayeredControls.Count > 0) {
                            int nCnt = m_LayeredControls.Count;

                            for (int i = 0; i < nCnt; i++) {
                                UiBase cntrl = m_LayeredControls[i];
                                // Every layered control is disposed here. Objects that are also
                                // listed elsewhere must not rely on staying usable.
                                cntrl.Dispose();
                            }
                        }

                        m_LayeredControls.Clear();
                        m_LayeredControls = null;
                    }

                    // The search dialog is closed before it is disposed. The other two dialogs are
                    // not touched.
                    if (m_ZugSuchenUndAuswaehlen != null) {
                        m_ZugSuchenUndAuswaehlen.Close();
                        m_ZugSuchenUndAuswaehlen.Dispose();
                        m_ZugSuchenUndAuswaehlen = null;
                    }

                    if (BackgroundBitmap != null) {
                        BackgroundBitmap.Dispose();
                    }

                    // The static reference is cleared when it still refers to this instance, so
                    // CreatePaintObject cannot bind to this disposed instance.
                    if (ms_extctrl == this)
                        ms_extctrl = null;
				}
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		public void Dispose() {
			// Calls Dispose(true) once and suppresses finalization, unless the instance is already
			// disposed.
			if( !m_bDisposed ) {
				Dispose( true );
				GC.SuppressFinalize( this );
			}
		}

		#region Komponenten-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit einem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent() {
			SuspendLayout();
			// 
			// ExtensionControl
			// 
			MouseDown += new MouseEventHandler( this.ExtensionControl_MouseDown );
			ResumeLayout( false );
		}
		#endregion

		#region Classes PaintObject and ControlLayer
		/// <summary>
		/// Holds one track path in unscaled coordinates, together with its drawing state, and
		/// paints it in two passes. OnPaint_NoOberleitungGrey fills the outline band with
		/// background, selection or grey. OnPaint_Tracks draws the coloured rail line with optional
		/// GfM ticks and outlines. The outline widened to 17, plus the last GfM symbol rectangles,
		/// forms the region used for invalidation and hit tests.
		/// </summary>
		public class PaintObject {

			#region Member & Konstruktor PaintObject
			/// <summary>
			/// Public and set to null by the owning LayerControl's Dispose.
			/// IntersectsWith(Rectangle) needs it to be non-null.
			/// </summary>
			public LayerControl m_layerCtrl;

			private UiBase m_UiBase;

			/// <summary>
			/// Pfad des Streckenobjekts
			/// </summary>
			private PointF[] m_path;

			/// <summary>
			/// Strangfarbe einer Strecke oder Weiche
			/// </summary>
			private EstwColor m_StrangFarbe;

			/// <summary>
			/// Breite des Steifts in UMSETZBREITE in Punkten
			/// </summary>
			private float m_PenWidth;

			/// <summary>
			/// Farbe für Highlight oder FMA-Hervorhebung
			/// </summary>
			private EstwColor m_SelectStateColor = EstwColor.SelectColor;

			/// <summary>
			/// Hintergrundfarbe für Highlight oder FMA-Hervorhebung
			/// </summary>
			private EstwColor m_BackColor = EstwColor.ArgbTransparent;

			/// <summary>
			/// wird diese Strecke/Weiche gerade ausgewählt, sonst nicht auswählen!
			/// </summary>
			private bool m_bSelection;

			/// <summary>
			/// Hatch gives a 50 percent hatched selection fill in the grey pass. Solid gives a full
			/// fill and also hides the GfM symbol while the object is selected.
			/// </summary>
			private SelectStateBrushType m_SelectStateBrush = SelectStateBrushType.Hatch;

			private bool m_bRoadProtection;

			private bool m_bShowOverlay;
			private EstwColor m_OverlayColor = EstwColor.CompleteRailway;

			private bool m_bShowWeichenlaufkette;

			private bool m_bShowGfmSymbol;
			/// <summary>
			/// Bounds of the last drawn GfM tick in path coordinates, zero until one has been
			/// drawn. They are not reset when ShowGfmSymbol goes false, so they stay part of the
			/// invalidation region.
			/// </summary>
			private RectangleF m_rectGfmSymbol1;
			private RectangleF m_rectGfmSymbol2;

			/// <summary>
			/// Die Stellbefehlsnummer dieses Gleises,
			/// zur Kommunikation mit dem RechnerVerbindungsLayer
			/// </summary>
			private string m_Stellbefehl = "";

			/// <summary>
			///  Eindeutige ID des Objekts im StellwerksLayer
			/// </summary>
			private string m_Name;

			private bool m_bOberleitungOff;

			private bool m_bIsSelbstblock;

			private bool m_bGleis1;

			/// <summary>
			/// diese Variable gibt an, ob eine Ueberwachung durch GfM verfuegbar ist
			/// </summary>
			private bool m_bSupportGfm = true;

			/// <summary>
			/// diese Variable gibt an, ob ein fremdes ESTW-Gebaeude zu dieser Schiene gehoert
			/// </summary>
			private bool m_bIsForeignEstw;

			/// <summary>
			/// Internal; CreatePaintObject is the path used here. Throws ObjectDisposedException
			/// when the given control is disposed.
			/// </summary>
			internal PaintObject(UiBase uiBase, LayerControl extensionctrl, string strName) {
				UiBase = uiBase;

				if( extensionctrl.IsDisposed ) throw new ObjectDisposedException("extensionctrl");

				m_layerCtrl	= extensionctrl;

				UiBaseName	= strName;
			}
			#endregion

			#region Properties
			public bool IsForeignEstw {
				set { m_bIsForeignEstw = value; }
				get { return m_bIsForeignEstw; }
			}

			public string Stellbefehl {
				get { return m_Stellbefehl; }
				set { m_Stellbefehl = value;}
			}

            /// <summary>
            /// diese Variable gibt an, ob eine Ueberwachung durch GfM verfuegbar ist
            /// </summary>
            public bool SupportGfm {
				get { return m_bSupportGfm; }
				set { m_bSupportGfm = value;}
			}

            /// <summary>
            /// Strangfarbe einer Strecke oder Weiche
            /// </summary>
            public EstwColor StrangFarbe {
				get { return m_StrangFarbe; }
				set { m_StrangFarbe = value;}
			}

			public bool IsSelbstblock {
				get { return m_bIsSelbstblock; }
				set { m_bIsSelbstblock = value; }
			}

			/// <summary>
			/// Farbe für Highlight oder FMA-Hervorhebung
			/// </summary>
			public EstwColor SelectStateColor {
				get { return m_SelectStateColor; }
				set { m_SelectStateColor = value; }
			}

			/// <summary>
			/// Hintergrundfarbe für Highlight oder FMA-Hervorhebung
			/// </summary>
			public EstwColor BackColor {
				get { return m_BackColor;  }
				set { m_BackColor = value; }
			}

			/// <summary>
			/// Breite des Steifts in UMSETZBREITE in Punkten
			/// </summary>
			public float PenWidth {
				get { return m_PenWidth; }
				set { m_PenWidth = value; }
			}

			/// <summary>
			/// Welches ESTW-Object ist dieses? Wichtig im Falle von Berue-Objekten, um diese identifizieren zu können
			/// </summary>
			public UiBase UiBase {
				get { return m_UiBase; }
				set { m_UiBase = value; }
			}

            /// <summary>
            /// wird diese Strecke/Weiche gerade ausgewählt, sonst nicht auswählen!
            /// </summary>
            public bool Selection {
				get { return m_bSelection;}
				set { m_bSelection = value;}
			}

			public SelectStateBrushType SelectStateBrush {
				get { return m_SelectStateBrush; }
				set { m_SelectStateBrush = value; }
			}

			public bool RoadProtection {
				get { return m_bRoadProtection; }
				set { m_bRoadProtection = value; }
			}

			public bool ShowOverlay {
				get { return m_bShowOverlay; }
				set { m_bShowOverlay = value; }
			}

            public EstwColor OverlayColor {
                get { return m_OverlayColor; }
                set { m_OverlayColor = value; }
            }

			public bool ShowWeichenlaufkette {
				get { return m_bShowWeichenlaufkette;  }
				set { m_bShowWeichenlaufkette = value; }
			}

			public bool ShowGfmSymbol {
				get { return m_bShowGfmSymbol; }
				set { m_bShowGfmSymbol = value; }
			}

			public bool OberleitungOff {
				get { return m_bOberleitungOff; }
				set { m_bOberleitungOff = value; }
			}

			public bool Gleis1 {
				get { return m_bGleis1; }
				set { m_bGleis1 = value; }
			}

			/// <summary>
			///  Eindeutige ID des Objekts im StellwerksLayer
			/// </summary>
			public string UiBaseName {
				get { return m_Name; }
				set { m_Name = value; }
			}
			#endregion

			#region Modification Methods
			public void SetPath( PointF[] value ) {
				// Stores the array reference without copying, so later changes the caller makes to
				// the array show up in painting and hit tests.
				m_path = value;
			}
			#endregion

			#region Access Methods
			/// <summary>
			/// Pfad des Streckenobjekts
			/// </summary>
			public PointF[] GetPath( Point offset ) {
				// Returns null while no path has been set. Otherwise returns a copy shifted by
				// minus the offset: a point (50,20) with offset (10,5) becomes (40,15).
				if( m_path == null ) {
					return null;
				}

				// Cloning an array of PointF structs copies the points, so the shift below never
				// changes m_path.
				PointF[] newPath = (PointF[])m_path.Clone();

				int nCnt = newPath.Length;
				for( int i = 0; i < nCnt; i++ ) {
					newPath[i].X -= offset.X;
					newPath[i].Y -= offset.Y;
				}

				return newPath;
			}
			#endregion

            /// <summary>
            /// setzt den Pfad des Streckenobjekts
            /// </summary>
            public void AddGraphicPath(PointF[] path) {
				SetPath( path );
			}

			/// <summary>
			/// Malt die grauen Schienen und die Oberleitung grau bzw Nichts, falls der Kantenzug nicht
			/// im DrawArea Graphic liegt!
			/// </summary>
			public void OnPaint_NoOberleitungGrey( object sender, PaintEventArgs e ) {
				// Draws only when the sender is a Point, which is used as the offset. A missing
				// path draws nothing.
				if( sender is Point ) {
					Point offset = (Point)sender;
					PointF[] curPath = GetPath( offset );

					if( curPath != null ) {
						using( GraphicsPath path = new GraphicsPath() ) {
							// The outline band has width 17, that is 8.5 pixels on each side. The
							// points run out along one side and back along the other, and FillPath
							// closes the figure.
							PointF[] outlinedPath = GetOutlinePoints( curPath, 17 );
							path.AddLines( outlinedPath );

							RectangleF rectPath = path.GetBounds();

							// Only the bounding box is tested against the clip. An object outside
							// it is skipped entirely, including the background fill.
							if( rectPath.IntersectsWith( new RectangleF( (float)e.ClipRectangle.X, (float)e.ClipRectangle.Y,
								(float)e.ClipRectangle.Width, e.ClipRectangle.Height ) ) ) {

								// Antialiasing is on only for this band and is reset to None after
								// the fills.
								e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

								// The background fill comes first, so a later selection or grey
								// fill lies on a cleared band.
								using( SolidBrush bgBrush = new SolidBrush( BackColor ) ) {
									e.Graphics.FillPath( bgBrush, path );
								}

								// A selection with the Hatch brush gets a 50 percent hatch. Any other
								// selection gets a solid fill. Overhead line off without a
								// selection gets solid grey.
								if( Selection || OberleitungOff ) {
									if( SelectStateBrush == SelectStateBrushType.Hatch && Selection ) {
										using( HatchBrush brushSelection = new HatchBrush( HatchStyle.Percent50, SelectStateColor, BackColor ) ) {
											e.Graphics.FillPath( brushSelection, path );
										}
									}
									else {
										if( Selection ) {
											using( SolidBrush brushSelection = new SolidBrush( SelectStateColor ) ) {
												e.Graphics.FillPath( brushSelection, path );
											}
										}
										else {
											using( SolidBrush brushGray = new SolidBrush( EstwColor.GrayColor ) ) {
												e.Graphics.FillPath( brushGray, path );
											}
										}
									}
								}

								e.Graphics.SmoothingMode = SmoothingMode.None;
							}
						}
					}
				}
			}

			/// <summary>
			/// Malt die eigentlichen farblichen Schienen, Mittleren Teil
			/// Wird oefter aufgerufen, zeitintensiver!
			/// </summary>
			public void OnPaint_Tracks( object sender, PaintEventArgs e ) {
				// Draws only when the sender is a Point. The path bounds are computed first to
				// test against the clip.
				if( sender is Point ) {
					Point offset = (Point)sender;
					PointF[] curPath = GetPath( offset );


					if( curPath != null ) {
						RectangleF rectPath;

						using( GraphicsPath pth = new GraphicsPath() ) {
							pth.AddLines( curPath );
							rectPath = pth.GetBounds();
						}

						if( rectPath.IntersectsWith( new RectangleF( (float)e.ClipRectangle.X, (float)e.ClipRectangle.Y,
							(float)e.ClipRectangle.Width, e.ClipRectangle.Height ) ) ) {

							// RoadProtection false draws one line along the path. True draws two
							// parallel lines four pixels to either side.
							e.Graphics.SmoothingMode = SmoothingMode.Default;

							// nur wenn nicht Kanal Eingabe_ZLinks oder Eingabe_ZRechts
							if( RoadProtection == false ) {
								using( GraphicsPath pth = new GraphicsPath() ) {
									using( Pen pnGleisStrang = new Pen(StrangFarbe) ) {
										// Square end caps extend each end of the line by half the
										// pen width.
										pnGleisStrang.Width = m_PenWidth;
										pnGleisStrang.EndCap = LineCap.Square;

										pth.AddLines( GetPath( offset ) );
										// Wenn das Element nicht von diesem ESTW-Geraet stammt, sind die Schienen-Elemente weiß zu malen!
										EstwColor oldStrangFarbe = pnGleisStrang.Color;

										// A foreign element gets a thin solid white line.
										// Otherwise, a missing GfM function gives a white dashed
										// line at PenWidth.
										if( IsForeignEstw ) {
											pnGleisStrang.Color = EstwColor.WhiteColor;
											pnGleisStrang.DashStyle = DashStyle.Solid;
											pnGleisStrang.Width = 1;
										}
										else if( !SupportGfm ) {
											pnGleisStrang.Color = EstwColor.WhiteColor;
											pnGleisStrang.DashStyle = DashStyle.Dash;
										}
										e.Graphics.DrawPath( pnGleisStrang, pth );
										pnGleisStrang.Color = oldStrangFarbe;
										pnGleisStrang.DashStyle = DashStyle.Solid;
									}
								}

								// The GfM symbol is skipped while the object is selected with the
								// Solid brush. The symbol uses the last two path points, so
								// the path needs at least two.
								if( ShowGfmSymbol && SupportGfm && (!Selection || SelectStateBrush != SelectStateBrushType.Solid) ) {
									// The tick direction follows the last segment: |dx| > |dy|
									// counts as horizontal, and ties count as vertical. The path
									// must have at least two points.
									using( GraphicsPath path = new GraphicsPath() ) {
										PointF[] path1 = (PointF[])GetPath( offset );
										bool bIsHorizontal;

										if( Math.Abs( path1[path1.Length - 1].X - path1[path1.Length - 2].X ) > Math.Abs( path1[path1.Length - 1].Y - path1[path1.Length - 2].Y ) ) {
											bIsHorizontal = true;
										}
										else {
											bIsHorizontal = false;
										}

										// Horizontal case: a vertical 3-pixel tick. With end point
										// (100,50) and the segment running right, fFactor is 1, so
										// the tick runs at x = 98 from y = 51.5 to 42; running
										// left, it is at x = 101.
										PointF endPoint = path1[path1.Length - 1];

										if( bIsHorizontal ) {
											float fFactor = 0;
											if( path1[path1.Length - 1].X > path1[path1.Length - 2].X )
												fFactor = 1;

											PointF point3 = new PointF();
											PointF point4 = new PointF();

											using( Pen pen = new Pen(StrangFarbe) ) {
												pen.Width = 3f;
												point3.X = endPoint.X + 1f - (fFactor * 3);
												point3.Y = endPoint.Y + 1.5f;

												point4.X = endPoint.X + 1f - (fFactor * 3);
												point4.Y = (endPoint.Y + 2) - 10f;
												e.Graphics.DrawLine( pen, point3, point4 );

												path.AddLine( point3, point4 );
												// Widening with the 3-pixel pen makes the stored
												// bounds cover the drawn stroke. Adding the offset
												// back stores them in path coordinates, as
												// GetInvalidationRegion expects.
												path.Widen( pen );

												m_rectGfmSymbol1 = path.GetBounds();
												m_rectGfmSymbol1.X += offset.X;
												m_rectGfmSymbol1.Y += offset.Y;
											}
										}
										else {
											using( Pen pen = new Pen(StrangFarbe) ) {
												float fFactor = 0;
												if( path1[path1.Length - 1].Y > path1[path1.Length - 2].Y )
													fFactor = 1;

												pen.Width = 3f;

												PointF point3 = new PointF();
												PointF point4 = new PointF();

												// Vertical case: a horizontal tick from end.X - 1 to
												// end.X + 9. It is drawn at y = end.Y + 1, or end.Y
												// - 1 when the segment runs down.
												point3.X = endPoint.X - 1f;
												point3.Y = endPoint.Y + 1 - (fFactor * 2);

												point4.X = endPoint.X - 1 + 10;
												point4.Y = endPoint.Y + 1 - (fFactor * 2);
												e.Graphics.DrawLine( pen, point3, point4 );

												path.AddLine( point3, point4 );
												path.Widen( pen );
												m_rectGfmSymbol1 = path.GetBounds();
												m_rectGfmSymbol1.X += offset.X;
												m_rectGfmSymbol1.Y += offset.Y;
											}
										}
									}
								}
							}
							else { // Fahrstrasse liegt vor, Element muss schraffiert werden

								// Width 3 gives offsets of 4. The first half of the outline is one
								// side (path1), and the second half read backwards is the other
								// side in path order (path2). For a 3-point path with 6 outline
								// points, path2[0] is outline[5] and path2[2] is outline[3].
								PointF[] outlinedPath = GetOutlinePoints( GetPath( offset ), 3 );

								PointF[] path1 = new PointF[GetPath( offset ).Length];
								PointF[] path2 = new PointF[GetPath( offset ).Length];

								for( int i = 0; i < GetPath( offset ).Length; i++ ) {
									path1[i] = outlinedPath[i];
									path2[i] = outlinedPath[outlinedPath.Length - 1 - i];
								}
								using( GraphicsPath pth = new GraphicsPath() ) {
									using( Pen pnGleisStrang = new Pen(StrangFarbe) ) {
										pnGleisStrang.Width = m_PenWidth;

										pth.AddLines( path1 );
										// Wenn das Element nicht von diesem ESTW-Geraet stammt, sind die Schienen-Elemente weiß zu malen!
										EstwColor oldStrangFarbe = pnGleisStrang.Color;

										// In this branch only SupportGfm changes the pen.
										// IsForeignEstw is not consulted.
										if( !SupportGfm ) {											
											pnGleisStrang.Color = EstwColor.WhiteColor;
											pnGleisStrang.DashStyle = DashStyle.Dash;
										}
										e.Graphics.DrawPath( pnGleisStrang, pth );
										pnGleisStrang.Color = oldStrangFarbe;
										pnGleisStrang.DashStyle = DashStyle.Solid;
									}
								}


								using( GraphicsPath pth = new GraphicsPath() ) {
									using( Pen pnGleisStrang = new Pen(StrangFarbe) ) {
										pnGleisStrang.Width = m_PenWidth;

										pth.AddLines( path2 );
										// Wenn das Element nicht von diesem ESTW-Geraet stammt, sind die Schienen-Elemente weiß zu malen!
										EstwColor oldStrangFarbe = pnGleisStrang.Color;

										if( !SupportGfm ) {
											pnGleisStrang.Color = EstwColor.WhiteColor;
											pnGleisStrang.DashStyle = DashStyle.Dash;
										}
										e.Graphics.DrawPath( pnGleisStrang, pth );
										pnGleisStrang.Color = oldStrangFarbe;
										pnGleisStrang.DashStyle = DashStyle.Solid;
									}
								}


								// The same tick rules as above, but anchored on one of the side
								// lines and stored in the second rectangle, so both ticks can be
								// part of the invalidation region.
								if( ShowGfmSymbol && SupportGfm && (!Selection || SelectStateBrush != SelectStateBrushType.Solid) ) {
									using( GraphicsPath path = new GraphicsPath() ) {
										bool bIsHorizontal;

										if( Math.Abs( path1[path1.Length - 1].X - path1[path1.Length - 2].X ) > Math.Abs( path1[path1.Length - 1].Y - path1[path1.Length - 2].Y ) ) {
											bIsHorizontal = true;
										}
										else {
											bIsHorizontal = false;
										}

										PointF endPoint;
										if( bIsHorizontal ) {
											// top point
											if( path1[path1.Length - 1].Y < path2[path1.Length - 1].Y ) {
												// The end point is taken from whichever side line
												// has the smaller Y, for a horizontal end segment,
												// or the larger X, for a vertical one.
												endPoint = path1[path1.Length - 1];
											}
											else {
												endPoint = path2[path1.Length - 1];
											}
										}
										else {
											// right point
											if( path1[path1.Length - 1].X > path2[path1.Length - 1].X ) {
												endPoint = path1[path1.Length - 1];
											}
											else {
												endPoint = path2[path1.Length - 1];
											}
										}

										if( bIsHorizontal ) {
											float fFactor = 0;
											if( path1[path1.Length - 1].X > path1[path1.Length - 2].X )
												fFactor = 1;

											PointF point3 = new PointF();
											PointF point4 = new PointF();

											using( Pen pen = new Pen(StrangFarbe) ) {
												pen.Width = 3f;
												point3.X = endPoint.X + 1f - (fFactor * 3);
												// Starts at end.Y + 2, half a pixel lower than the
												// single-line variant.
												point3.Y = endPoint.Y + 2;

												point4.X = endPoint.X + 1f - (fFactor * 3);
												point4.Y = (endPoint.Y + 2) - 10f;
												e.Graphics.DrawLine( pen, point3, point4 );

												path.AddLine( point3, point4 );
												path.Widen( pen );

												m_rectGfmSymbol2 = path.GetBounds();
												m_rectGfmSymbol2.X += offset.X;
												m_rectGfmSymbol2.Y += offset.Y;
											}
										}
										else {
											using( Pen pen = new Pen(StrangFarbe) ) {
												float fFactor = 0;
												if( path1[path1.Length - 1].Y > path1[path1.Length - 2].Y )
													fFactor = 1;

												pen.Width = 3f;

												PointF point3 = new PointF();
												PointF point4 = new PointF();

												point3.X = endPoint.X - 1f;
												point3.Y = endPoint.Y + 1 - (fFactor * 2);

												point4.X = endPoint.X - 1 + 10;
												point4.Y = endPoint.Y + 1 - (fFactor * 2);
												e.Graphics.DrawLine( pen, point3, point4 );

												path.AddLine( point3, point4 );
												path.Widen( pen );
												m_rectGfmSymbol2 = path.GetBounds();
												m_rectGfmSymbol2.X += offset.X;
												m_rectGfmSymbol2.Y += offset.Y;
											}
										}
									}
								}
							}

							if( ShowWeichenlaufkette ) {
								PointF[] outlinedPath = GetOutlinePoints( GetPath( offset ), 15 );

								PointF[] path1 = new PointF[GetPath( offset ).Length];
								PointF[] path2 = new PointF[GetPath( offset ).Length];
								for( int i = 0; i < GetPath( offset ).Length; i++ ) {
									path1[i] = outlinedPath[i];
									path2[i] = outlinedPath[outlinedPath.Length - 1 - i];
								}
								using( GraphicsPath pth = new GraphicsPath() ) {
									using( Pen pn = new Pen(EstwColor.YellowColor) ) {
										pn.Width = 1;

										pth.AddLines( path1 );
										e.Graphics.DrawPath( pn, pth );
									}
								}

								using( GraphicsPath pth = new GraphicsPath() ) {
									using( Pen pn = new Pen(EstwColor.YellowColor) ) {
										pn.Width = 1;

										pth.AddLines( path2 );
										e.Graphics.DrawPath( pn, pth );
									}
								}
							}

							// Same geometry as the yellow lines, but in OverlayColor with square
							// caps at both ends.
							if( ShowOverlay ) {
								PointF[] outlinedPath = GetOutlinePoints( GetPath( offset ), 15 );

								PointF[] path1 = new PointF[GetPath( offset ).Length];
								PointF[] path2 = new PointF[GetPath( offset ).Length];
								for( int i = 0; i < GetPath( offset ).Length; i++ ) {
									path1[i] = outlinedPath[i];
									path2[i] = outlinedPath[outlinedPath.Length - 1 - i];
								}
								using( GraphicsPath pth = new GraphicsPath() ) {
									using( Pen pn = new Pen(OverlayColor) ) {
										pn.Width = 1;
										// Square caps extend each outline line by half a pixel at
										// both ends.
										pn.StartCap = LineCap.Square;
										pn.EndCap = LineCap.Square;

										pth.AddLines( path1 );
										e.Graphics.DrawPath( pn, pth );
									}
								}

								using( GraphicsPath pth = new GraphicsPath() ) {
									using( Pen pn = new Pen(OverlayColor) ) {
										pn.Width = 1;
										pn.StartCap = LineCap.Square;
										pn.EndCap = LineCap.Square;

										pth.AddLines( path2 );
										e.Graphics.DrawPath( pn, pth );
									}
								}
							}

							e.Graphics.SmoothingMode = SmoothingMode.None;
						}
					}
				}
			}

			/// <summary>
			/// erzeugt die Umrisspunkte, um eine Schiene als Pfad dicker drumherum zu legen, da halbdurchsichtig!
			/// </summary>
			private PointF[] GetOutlinePoints( PointF[] path, float penWidth ) {
				// Builds a 2n-point outline for n path points. Slot i holds path[i] shifted to one
				// side, and slot 2n-1-i holds it shifted to the other. The path needs at least two
				// points.
				PointF[] outlinedPoints = new PointF[path.Length * 2];

				PointF act;
				PointF next;

				bool isHorizontal;

				float yFactor = 1;
				float xFactor = 1;

				float widthFactorTop = 0;
				float widthFactorBottom = 0;
				float widthFactorRightborder = 0;
				float widthFactorLeftborder = 0;

				//! Remember: X,Y coordinates are looking exactly the inverse way then the mathematical orthonormed coordinate system looks like!
				/***
					 -1
				 -1   0  +1
					 +1
				*/

				bool bSwitched = false;

				// Exact widths 3, 15 and 17 give offsets of 4; 7 with 7.5 sideways; and 8.5. Any
				// other width leaves all offsets at 0, so the outline collapses onto the path.
				if( penWidth.Equals( 3 ) ) {
					widthFactorTop = 4;
					widthFactorBottom = 4;
					widthFactorRightborder = 4;
					widthFactorLeftborder = 4;
				}
				else if( penWidth.Equals( 15 ) ) {
					widthFactorTop = 7;
					widthFactorBottom = 7;
					widthFactorRightborder = 7.5f;
					widthFactorLeftborder = 7.5f;
				}
				else if( penWidth.Equals( 17 ) ) {
					widthFactorTop = 8.5f;
					widthFactorBottom = 8.5f;
					widthFactorRightborder = 8.5f;
					widthFactorLeftborder = 8.5f;
				}

				for( int i = 0; i < path.Length - 1; i++ ) {
					act = path[i];
					next = path[i + 1];

					// A horizontal segment shifts its start point up and down; a vertical one
					// shifts it left and right.
					if( Math.Abs( next.X - act.X ) > Math.Abs( next.Y - act.Y ) ) {
						isHorizontal = true;
					}
					else {
						isHorizontal = false;
					}

					// right border
					if( next.X < act.X )
						yFactor = 1;
					else if( next.X > act.X )
						yFactor = -1;
					else
						yFactor = 1;

					// top + bottom
					if( next.Y > act.Y )
						xFactor = 1;
					else if( next.Y < act.Y )
						xFactor = -1;
					else
						xFactor = 1;

					// For example, (0,0) to (10,0) with width 17 gives yFactor -1, so slot 0 is
					// (0,8.5) and the last slot is (0,-8.5). A segment running left swaps the two
					// sides.
					if( isHorizontal ) {
						outlinedPoints[i] = new PointF( act.X, act.Y - (widthFactorTop * yFactor) );
						outlinedPoints[outlinedPoints.Length - 1 - i] = new PointF( act.X, act.Y + (widthFactorBottom * yFactor) );
					}
					else {
						// A segment running down sets xFactor to 1, which puts slot i on the left,
						// at X - offset, and the mirror slot on the right.
						outlinedPoints[i] = new PointF( act.X - (widthFactorRightborder * xFactor), act.Y );
						outlinedPoints[outlinedPoints.Length - 1 - i] = new PointF( act.X + (widthFactorLeftborder * xFactor), act.Y );
					}

					// Interior points get corner corrections that depend on whether the previous
					// segment was horizontal (bSwitched) and the current one is not, or the
					// reverse.
					if( i > 0 ) {
						if( bSwitched && !isHorizontal ) {
							// Extra Winkel für ALIGN_BELOW_RIGHT, Zusammenführungen etc
							if( next.Y > path[i - 1].Y ) {
								// Both branches apply the same shift. Only a next point at the
								// same Y as the previous point is left unshifted.
								outlinedPoints[i].Y -= widthFactorTop * yFactor;
								outlinedPoints[outlinedPoints.Length - 1 - i].Y += widthFactorBottom * yFactor;

								outlinedPoints[i].X += (widthFactorRightborder / 2) * xFactor;
								outlinedPoints[outlinedPoints.Length - 1 - i].X -= (widthFactorLeftborder / 2) * xFactor;
							}
							else if( next.Y < path[i - 1].Y ) {
								outlinedPoints[i].Y -= widthFactorTop * yFactor;
								outlinedPoints[outlinedPoints.Length - 1 - i].Y += widthFactorBottom * yFactor;

								outlinedPoints[i].X += (widthFactorRightborder / 2) * xFactor;
								outlinedPoints[outlinedPoints.Length - 1 - i].X -= (widthFactorLeftborder / 2) * xFactor;
							}
						}
						else if( !bSwitched && isHorizontal ) {
							// Vertical-to-horizontal corner: the half-width shift in X changes
							// sign with the direction of travel relative to the point before.
							if( next.X > path[i - 1].X ) {
                                if (next.Y < path[i - 1].Y) {
                                    outlinedPoints[i].X += widthFactorRightborder / 2 * xFactor;
                                    outlinedPoints[outlinedPoints.Length - 1 - i].X -= widthFactorLeftborder / 2 * xFactor;
                                }
                                else {
                                    outlinedPoints[i].X -= widthFactorRightborder / 2 * xFactor;
                                    outlinedPoints[outlinedPoints.Length - 1 - i].X += widthFactorLeftborder / 2 * xFactor;
                                }
                            }
                            else if (next.X < path[i - 1].X) {
                                if (next.Y > path[i - 1].Y) {
                                    outlinedPoints[i].X -= widthFactorRightborder / 2 * xFactor;
                                    outlinedPoints[outlinedPoints.Length - 1 - i].X += widthFactorLeftborder / 2 * xFactor;
                                }
                                else {
                                    outlinedPoints[i].X += widthFactorRightborder / 2 * xFactor;
                                    outlinedPoints[outlinedPoints.Length - 1 - i].X -= widthFactorLeftborder / 2 * xFactor;
                                }
                            }
						}
					}

					// Remembers whether this segment was horizontal, for the corner check at the
					// next point.
					bSwitched = isHorizontal;
				}

				// last point...
				act = path[path.Length-2];
				// The final point reuses yFactor and xFactor from the loop's last pass, which
				// handled this same final segment. Its two slots are n-1 and n, the middle of the
				// outline.
				next = path[path.Length-1];

				if( Math.Abs( next.X - act.X ) > Math.Abs( next.Y - act.Y ) ) {
					isHorizontal = true;
				}
				else {
					isHorizontal = false;
				}

				// top + bottom
				if( isHorizontal ) {
					outlinedPoints[path.Length-1] = new PointF( next.X, next.Y - (widthFactorTop * yFactor) );
					outlinedPoints[path.Length] = new PointF( next.X, next.Y + (widthFactorBottom * yFactor) );
				}
				else {
					outlinedPoints[path.Length-1] = new PointF( next.X - (widthFactorRightborder * xFactor), next.Y);
					outlinedPoints[path.Length] = new PointF( next.X + (widthFactorLeftborder * xFactor), next.Y);
				} // ende letzter Punkt

				return outlinedPoints;
			}

			/// <summary>
			/// Queues a repaint of only the outline region, and only when its bounds have positive
			/// size. It does nothing once m_layerCtrl is null.
			/// </summary>
			public void Invalidate() {
				if( m_layerCtrl != null ) {
					Region updRegion = GetInvalidationRegion();
					using( Graphics invalGfx = m_layerCtrl.CreateGraphics() ) {
						// Bounds are rounded outward to whole pixels for the size check. The
						// region itself is passed to Invalidate.
						Rectangle rect = Rectangle.Ceiling( updRegion.GetBounds( invalGfx ) );

						if( rect.Width > 0 && rect.Height > 0 ) {
							m_layerCtrl.Invalidate( updRegion );
						}
					}
				}
			}

			/// <summary>
			/// The caller owns the returned Region. It is built at offset 0,0 from the width-17
			/// outline, plus any non-empty GfM rectangle.
			/// </summary>
			public Region GetInvalidationRegion() {
				Region updRegion;

				using( GraphicsPath pth = new GraphicsPath() ) {
					PointF[] outlinedPath = GetOutlinePoints( GetPath( new Point( 0, 0 ) ), 17 );
					pth.AddLines( outlinedPath );

					if( m_rectGfmSymbol1.Height > 0 && m_rectGfmSymbol1.Width > 0 )
						pth.AddRectangle( m_rectGfmSymbol1 );

					if( m_rectGfmSymbol2.Height > 0 && m_rectGfmSymbol2.Width > 0 )
						pth.AddRectangle( m_rectGfmSymbol2 );

					// The region copies the path, so disposing pth at the end of the using block
					// leaves the region intact.
					updRegion = new Region( pth );
				}


				return updRegion;
			}

			/// <summary>
			/// Compares the rounded-up bounding box, so a rectangle that only touches the box's
			/// empty corners still counts as a hit.
			/// </summary>
			public bool IntersectsWith( Rectangle rect ) {
				Rectangle bounds;
				using( Graphics g = m_layerCtrl.CreateGraphics() ) {
					bounds = Rectangle.Ceiling( GetInvalidationRegion().GetBounds( g ) );
				}

				return bounds.IntersectsWith( rect );
			}

			/// <summary>
			/// Tests the point against the exact region rather than its bounding box.
			/// </summary>
			public bool IntersectsWith( Point pt ) {
				Region updRegion = GetInvalidationRegion();
				bool result = updRegion.IsVisible( pt );

				return result;
			}
		}

		#region Member & Konstruktor ControlLayer
		// class used for the grouping of controls to different "layers"
		public class ControlLayer {
			#region Constructor
			/// <summary>
			/// The name selects the switch case in OnPaint, so it must be one of the names handled
			/// there.
			/// </summary>
			public ControlLayer(string strLayerName, LayerControl layerCtrl) {
				m_LayerName    = strLayerName;
				m_LayerControl = layerCtrl;
			}
			#endregion
			#region Member Declarations
			private readonly string       m_LayerName;
			private readonly LayerControl m_LayerControl;
			#endregion
			#region Properties
			public string LayerName {
				get { return m_LayerName; }
			}
			#endregion
			#region OnPaint...
			/// <summary>
			/// Since this is a single painting method, we must dispatch all necessary paint methods of the UiBase-inherited Controls we want to reside onto this layer
			/// by checking the name of the layer internally
			/// </summary>
			public void OnPaint(object sender, PaintEventArgs eventArgs) {
				// For each layered control in list order, runs this layer's method only when its
				// flag is set and its rectangle is non-empty. The flag is cleared before painting,
				// so each mark paints at most once.
				int nCnt = m_LayerControl.LayerControlCount;
				for (int i = 0; i < nCnt; i++) {
					UiBase control = (UiBase) m_LayerControl.GetLayeredControl(i);

					bool bPaintNeeded;
					Rectangle rectInvalidate;

					switch (m_LayerName) {
						case "BackgroundPictures":
							bPaintNeeded = control.IsPaintNeededBackgroundPictures;
							rectInvalidate = control.GetRectangleBackgroundPictures;
							if (bPaintNeeded && rectInvalidate.Width > 0 && rectInvalidate.Height > 0) {
								// The flag is cleared before the call, so an exception while
								// painting still leaves the layer unmarked.
								control.IsPaintNeededBackgroundPictures = false;

								control.OnPaint_BackgroundPictures(sender, eventArgs);
							}
							break;
						case "NoOberleitungGrey":
							bPaintNeeded     = control.IsPaintNeededNoOberleitungGrey;
							rectInvalidate   = control.GetRectangleNoOberleitungGrey;
							if (bPaintNeeded && rectInvalidate.Width > 0 && rectInvalidate.Height > 0) {
								control.IsPaintNeededNoOberleitungGrey = false;
									
								control.OnPaint_NoOberleitungGrey(sender, eventArgs);
							}

							// LayerControl painting Methode auch aufrufen
							if (m_LayerControl.IsPaintNeededNoOberleitungGrey) {
								// The control's own pass runs once, right after the first layered
								// control in this layer, because its flag is cleared here. With no
								// layered controls it does not run at all.
								m_LayerControl.IsPaintNeededNoOberleitungGrey = false;

								m_LayerControl.OnPaint_NoOberleitungGrey(sender, eventArgs);
							}
							break;
						case "SelectionGrids":
							bPaintNeeded     = control.IsPaintNeededSelectionGrids;
							rectInvalidate   = control.GetRectangleSelectionGrids;
							if (bPaintNeeded && rectInvalidate.Width > 0 && rectInvalidate.Height > 0) {
								control.IsPaintNeededSelectionGrids = false;

								control.OnPaint_SelectionGrids(sender, eventArgs);
							}
							break;
						case "Tracks":
							bPaintNeeded     = control.IsPaintNeededTracks;
							rectInvalidate   = control.GetRectangleTracks;

							if (bPaintNeeded && rectInvalidate.Width > 0 && rectInvalidate.Height > 0) {
								control.IsPaintNeededTracks = false;

								control.OnPaint_Tracks(sender, eventArgs);
							}

							if (m_LayerControl.IsPaintNeededTracks) {
								m_LayerControl.IsPaintNeededTracks = false;

								m_LayerControl.OnPaint_Tracks(sender, eventArgs);
							}
							break;
						case "BridgeSymbols":
							bPaintNeeded     = control.IsPaintNeededBridgeSymbols;
							rectInvalidate   = control.GetRectangleBridgeSymbols;
							if (bPaintNeeded && rectInvalidate.Width > 0 && rectInvalidate.Height > 0) {
								control.IsPaintNeededBridgeSymbols = false;

								control.OnPaint_BridgeSymbols(sender, eventArgs);
							}
							break;
						case "BridgeNoOberleitungGrey":
							bPaintNeeded     = control.IsPaintNeededBridgeNoOberleitungGrey;
							rectInvalidate   = control.GetRectangleBridgeNoOberleitungGrey;
							if (bPaintNeeded && rectInvalidate.Width > 0 && rectInvalidate.Height > 0) {
								control.IsPaintNeededBridgeNoOberleitungGrey = false;

								control.OnPaint_BridgeNoOberleitungGrey(sender, eventArgs);
							}
							break;
						case "BridgeSelectionGrids":
							bPaintNeeded     = control.IsPaintNeededBridgeSelectionGrids;
							rectInvalidate   = control.GetRectangleBridgeSelectionGrids;
							if (bPaintNeeded && rectInvalidate.Width > 0 && rectInvalidate.Height > 0) {
								control.IsPaintNeededBridgeSelectionGrids = false;

								control.OnPaint_BridgeSelectionGrids(sender, eventArgs);
							}
							break;
						case "BridgeTracks":
							bPaintNeeded     = control.IsPaintNeededBridgeTracks;
							rectInvalidate   = control.GetRectangleBridgeTracks;
							if (bPaintNeeded && rectInvalidate.Width > 0 && rectInvalidate.Height > 0) {
								control.IsPaintNeededBridgeTracks = false;

								control.OnPaint_BridgeTracks(sender, eventArgs);
							}
							break;
						case "ZfmFuemGwb":
							bPaintNeeded     = control.IsPaintNeededZfmFuemGwb;
							rectInvalidate   = control.GetRectangleZfmFuemGwb;
							if (bPaintNeeded && rectInvalidate.Width > 0 && rectInvalidate.Height > 0) {
								control.IsPaintNeededZfmFuemGwb = false;

								control.OnPaint_ZfmFuemGwb(sender, eventArgs);
							}
							break;
						case "SignalSymbols":
							bPaintNeeded     = control.IsPaintNeededSignalSymbols;
							rectInvalidate   = control.GetRectangleSignalSymbols;
							if (bPaintNeeded && rectInvalidate.Width > 0 && rectInvalidate.Height > 0) {
								control.IsPaintNeededSignalSymbols = false;

								control.OnPaint_SignalSymbols(sender, eventArgs);
							}
							break;
						case "OverlayBorders":
							bPaintNeeded     = control.IsPaintNeededOverlayBorders;
							rectInvalidate   = control.GetRectangleOverlayBorders;
							if (bPaintNeeded && rectInvalidate.Width > 0 && rectInvalidate.Height > 0) {
								control.IsPaintNeededOverlayBorders = false;

								control.OnPaint_OverlayBorders(sender, eventArgs);
							}
							break;
						case "Texts":
							bPaintNeeded     = control.IsPaintNeededTexts;
							rectInvalidate   = control.GetRectangleTexts;
							if (bPaintNeeded && rectInvalidate.Width > 0 && rectInvalidate.Height > 0) {
								control.IsPaintNeededTexts = false;

								control.OnPaint_Texts(sender, eventArgs);
							}
							break;
						case "TextHitAreas":
							bPaintNeeded     = control.IsPaintNeededTextHitAreas;
							rectInvalidate   = control.GetRectangleTextHitAreas;
							if (bPaintNeeded && rectInvalidate.Width > 0 && rectInvalidate.Height > 0) {
								control.IsPaintNeededTextHitAreas = false;

								control.OnPaint_TextHitAreas(sender, eventArgs);
							}
							break;
						case "GridLines":
							bPaintNeeded     = control.IsPaintNeededGridLines;
							rectInvalidate   = control.GetRectangleGridLines;
							if (bPaintNeeded && rectInvalidate.Width > 0 && rectInvalidate.Height > 0) {
								control.IsPaintNeededGridLines = false;

								control.OnPaint_GridLines(sender, eventArgs);
							}

							// LayerControl painting Methode auch aufrufen
							if (m_LayerControl.IsPaintNeededGridLines) {
								m_LayerControl.IsPaintNeededGridLines = false;

								m_LayerControl.OnPaint_GridLines(sender, eventArgs);
							}
							break;
						case "ObjectSelectionBorderAndConnectionBlocks":
							bPaintNeeded     = control.IsPaintNeededObjectSelectionBorderAndConnectionBlocks;
							rectInvalidate   = control.GetRectangleObjectSelectionBorderAndConnectionBlocks;
							if (bPaintNeeded && rectInvalidate.Width > 0 && rectInvalidate.Height > 0) {
								control.IsPaintNeededObjectSelectionBorderAndConnectionBlocks = false;

								control.OnPaint_ObjectSelectionBorderAndConnectionBlocks(sender, eventArgs);
							}
							break;
						case "LayerControlBorder":
							bPaintNeeded     = control.IsPaintNeededLayerControlBorder;
							rectInvalidate   = control.GetRectangleLayerControlBorder;
							if (bPaintNeeded && rectInvalidate.Width > 0 && rectInvalidate.Height > 0) {
								control.IsPaintNeededLayerControlBorder = false;

								control.OnPaint_LayerControlBorder(sender, eventArgs);
							}
							break;

						default:
							// An unknown name asserts only in debug builds, once per control;
							// release builds skip it silently.
							System.Diagnostics.Debug.Assert(false, "Unknown LayerName detected!");
							break;
					}
				}
			}
            #endregion

            /// <summary>
            /// The body is empty, so calling this has no effect for either blink state.
            /// </summary>
            public void ActivateAllUpperLayerUpdatesInOtherControls(bool blinkState) {
            }
        }
		#endregion
		#endregion
	}
}
