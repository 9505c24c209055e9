/*
 * Draws one small track element of the Berü overview and reuses the static context menu code of
 * Gleis. As in Gleis, assigning DataProvider replaces the two LayerControl PaintObjects that run
 * from the element's transformed ends through the provider's points. OnPaint_NoOberleitungGrey
 * copies colour, width 1, selection and GfM state onto them, and ShowSelectState invalidates them
 * with the element. A left click on the track box appends the Stellbefehl to the input line. A
 * right click hatches the selection and opens the menu from Gleis.AddContextMenueItems, whose
 * choices run through Gleis.ExecuteContextMenueItem.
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
    /// Track section in the Berü overview: a thin horizontal piece of track (-16..16) without a
    /// name. The tracks to the neighboring elements are drawn by the LayerControl as PaintObjects; the
    /// context menu is the one of the Gleis in the Lupe view.
    /// </summary>
    [DesignTimeVisible(true)]
    [Description("GleisBerue")]
    [Category("Appearance")]
    [Designer(typeof(UiBaseDesigner))]
    public sealed class GleisBerue : UiBase
    {
        /// <summary>
        /// Left and right neighbor tracks; either stays null when its side has no points or the
        /// provider is no IGleisDataprovider.
        /// </summary>
        private LayerControl.PaintObject m_PaintObjectLinks;
        private LayerControl.PaintObject m_PaintObjectRechts;
        /// <summary>
        /// Created once, refilled on each ShowContextMenue and disposed in Dispose.
        /// </summary>
        private readonly ContextMenuStrip m_menu;

        public GleisBerue()
        {
            InitializeComponent();

            // Overlay, selection and hit area share a 32 x 10 box, x -16..16 and y -5..5. Unlike
            // Gleis, there is no text hit box.
            m_overlayOffsetPoint = new Point(-16, -5);
            m_overlaySize = new Size(32, 10);
            m_selectStateOffsetPoint = new Point(-16, -5);
            m_selectStateSize = new Size(32, 10);
            m_overlayColor = EstwColor.CompleteRailway;

            m_menu = new ContextMenuStrip();
        }

        #region Rechtecke
        /// <summary>
        /// Track, train number field and the editor's connection blocks (±5 around ±16).
        /// </summary>
        public override Rectangle GetRectangleTracks
        {
            get
            {
                if (m_rectTrack.IsEmpty && !Layercontrol.IsDisposed)
                {
                    // Cached after the first computation while the LayerControl is not disposed.
                    // The box x -22..22, y -16..6 encloses the train number field (y -15..-4), the
                    // selection box (y -5..5) and the connection blocks reaching x ±21.
                    m_rectTrack = GetLayerRectangle(new Rectangle(-22, -16, 44, 22));
                }
                return m_rectTrack;
            }
        }

        /// <summary>
        /// All layer rectangles reuse the track rectangle. There is no text layer override, because
        /// no name is drawn.
        /// </summary>
        public override Rectangle GetRectangleNoOberleitungGrey
        {
            get { return GetRectangleTracks; }
        }

        public override Rectangle GetRectangleSelectionGrids
        {
            get { return GetRectangleTracks; }
        }

        public override Rectangle GetRectangleObjectSelectionBorderAndConnectionBlocks
        {
            get { return GetRectangleTracks; }
        }
        #endregion

        #region Zeichnen
        public override void OnPaint_NoOberleitungGrey(object sender, PaintEventArgs eventArgs)
        {
            IGleisDataprovider provider = DataProvider as IGleisDataprovider;
            if (m_PaintObjectLinks != null)
            {
                UpdatePaintObject(m_PaintObjectLinks, provider != null && provider.ShowGfmSymbol1);
            }
            if (m_PaintObjectRechts != null)
            {
                UpdatePaintObject(m_PaintObjectRechts, provider != null && provider.ShowGfmSymbol2);
            }
        }

        /// <summary>
        /// Runs on each paint so the neighbor tracks follow the element's current state. Width 1
        /// matches the thin line drawn in OnPaint_Tracks.
        /// </summary>
        private void UpdatePaintObject(LayerControl.PaintObject paintObject, bool bShowGfmSymbol)
        {
            paintObject.StrangFarbe = GetStrangFarbe();
            paintObject.PenWidth = 1;
            paintObject.Selection = ShowSelectState;
            paintObject.SelectStateBrush = SelectStateBrush;
            paintObject.SelectStateColor = SelectStateColor;
            paintObject.BackColor = BackColor;
            paintObject.SupportGfm = SupportGfm;
            paintObject.IsSelbstblock = IsSelbstblock;
            paintObject.IsForeignEstw = IsForeignEstw;
            paintObject.ShowGfmSymbol = bShowGfmSymbol;
        }

        public override void OnPaint_SelectionGrids(object sender, PaintEventArgs eventArgs)
        {
            if (ShowSelectState)
            {
                Graphics g = eventArgs.Graphics;
                g.ResetTransform();
                g.TranslateTransform(RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y);
                g.RotateTransform(RotationAngle);
                g.ScaleTransform(ScaleFactor, ScaleFactor);

                // Fills exactly the select-state box, unlike Gleis, which pads it by half a unit.
                Rectangle rect = new Rectangle(m_selectStateOffsetPoint, m_selectStateSize);
                if (SelectStateBrush == SelectStateBrushType.Hatch)
                {
                    using (HatchBrush brush = new HatchBrush(HatchStyle.Percent50, SelectStateColor, BackColor))
                    {
                        g.FillRectangle(brush, rect);
                    }
                }
                else
                {
                    using (SolidBrush brush = new SolidBrush(SelectStateColor))
                    {
                        g.FillRectangle(brush, rect);
                    }
                }
            }
        }

        public override void OnPaint_Tracks(object sender, PaintEventArgs eventArgs)
        {
            Graphics g = eventArgs.Graphics;
            // Resets the transform and rebuilds it: a local point is scaled, rotated, then moved
            // to Location plus RotationFixPoint.
            g.ResetTransform();
            g.TranslateTransform(RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y);
            g.RotateTransform(RotationAngle);
            g.ScaleTransform(ScaleFactor, ScaleFactor);

            IGleisDataprovider provider = DataProvider as IGleisDataprovider;
            if (provider != null && provider.SupportZugnummer)
            {
                using (Pen pen = new Pen(EstwColor.GrayColor))
                {
                    // The field spans x -15..15 and y -15..-4, above the track.
                    g.DrawRectangle(pen, -15, -15, 30, 11);
                }
            }

            if (provider == null || !provider.OnlyShowZn)
            {
                using (Pen pen = new Pen(GetStrangFarbe()))
                {
                    // The pen keeps its default width of 1 throughout. A foreign ESTW only turns
                    // it white, while a track without GfM becomes white and dashed.
                    if (IsForeignEstw)
                    {
                        pen.Color = EstwColor.WhiteColor;
                    }
                    else if (!SupportGfm)
                    {
                        pen.Color = EstwColor.WhiteColor;
                        pen.DashStyle = DashStyle.Dash;
                    }
                    g.DrawLine(pen, ConnectionPoint1, ConnectionPoint2);
                }
            }
        }

        private EstwColor GetStrangFarbe()
        {
            // Black only with a solid selection; a right click here sets Hatch, which keeps white
            // or yellow.
            if (ShowSelectState && SelectStateBrush == SelectStateBrushType.Solid)
            {
                return EstwColor.BlackColor;
            }
            return IsSelbstblock ? EstwColor.WhiteColor : EstwColor.YellowColor;
        }
        #endregion

        #region Dataprovider und Verbindungspunkte
        private bool SupportGfm
        {
            // True without an IGleisDataprovider, so such a track is drawn solid.
            get { return !(DataProvider is IGleisDataprovider) || ((IGleisDataprovider)DataProvider).SupportGfm; }
        }

        private bool IsSelbstblock
        {
            get { return DataProvider is IGleisDataprovider && ((IGleisDataprovider)DataProvider).IsSelbstblock; }
        }

        private bool IsForeignEstw
        {
            get { return DataProvider is IGleisDataprovider && ((IGleisDataprovider)DataProvider).IsForeignEstw; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public override IDataProvider DataProvider
        {
            get { return base.DataProvider; }
            set
            {
                // Old paint objects are removed before new ones are built, so reassigning the
                // provider leaves no stale tracks registered.
                base.DataProvider = value;

                if (m_PaintObjectLinks != null && Layercontrol != null) Layercontrol.RemovePaintObject(m_PaintObjectLinks);
                if (m_PaintObjectRechts != null && Layercontrol != null) Layercontrol.RemovePaintObject(m_PaintObjectRechts);
                m_PaintObjectLinks = null;
                m_PaintObjectRechts = null;

                // A null provider or any other provider type leaves both paint objects null.
                if (DataProvider is IGleisDataprovider)
                {
                    IGleisDataprovider provider = (IGleisDataprovider)DataProvider;
                    m_PaintObjectLinks = CreatePaintObject(provider.ConnectionPoints1, ConnectionPoint1, "ConnectionPoints1");
                    m_PaintObjectRechts = CreatePaintObject(provider.ConnectionPoints2, ConnectionPoint2, "ConnectionPoints2");
                }
            }
        }

        private LayerControl.PaintObject CreatePaintObject(PointF[] points, PointF connectionPoint, string strName)
        {
            if (points == null || points.Length == 0)
            {
                return null;
            }

            LayerControl.PaintObject paintObject = LayerControl.CreatePaintObject(this, Name + strName);
            // The path is one point longer than the provider's list. Its first point is the
            // element's end at x ±16, transformed with the element transform in effect at this
            // moment.
            PointF[] path = new PointF[points.Length + 1];
            PointF[] start = { connectionPoint };
            using (Matrix mtx = GetElementTransform())
            {
                mtx.TransformPoints(start);
            }
            path[0] = start[0];
            Array.Copy(points, 0, path, 1, points.Length);
            paintObject.AddGraphicPath(path);
            // Keeps the plain Stellbefehl, without the EstwStellbefehl prefix.
            paintObject.Stellbefehl = ((IGleisDataprovider)DataProvider).Stellbefehl;
            if (Layercontrol != null) Layercontrol.AddPaintObject(paintObject);
            return paintObject;
        }

        /// <summary>
        /// Local track ends; the drawn line and both paint object paths start here.
        /// </summary>
        private PointF ConnectionPoint1
        {
            get { return new PointF(-16, 0); }
        }

        private PointF ConnectionPoint2
        {
            get { return new PointF(16, 0); }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsable(false)]
        [Browsable(false)]
        [ReadOnly(true)]
        public override PointF[] ConnectionPoints
        {
            get { return new PointF[] { ConnectionPoint1, ConnectionPoint2 }; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override bool ShowSelectState
        {
            get { return base.ShowSelectState; }
            set
            {
                // Only a change redraws, and nothing is invalidated while m_bInitializing is set.
                // Both neighbor tracks are invalidated along with the element.
                if (base.ShowSelectState != value)
                {
                    base.ShowSelectState = value;
                    if (!m_bInitializing)
                    {
                        Invalidate();
                        if (m_PaintObjectLinks != null) m_PaintObjectLinks.Invalidate();
                        if (m_PaintObjectRechts != null) m_PaintObjectRechts.Invalidate();
                    }
                }
            }
        }
        #endregion

        #region Bedienung
        private void GleisBerue_MouseDown(object sender, MouseEventArgs e)
        {
            // Maps the mouse position back into element coordinates, so the fixed local hit box
            // works at any rotation and scale.
            PointF[] pts = { e.Location };
            using (Matrix mtx = GetElementTransform())
            {
                mtx.Invert();
                mtx.TransformPoints(pts);
            }

            Rectangle hitGleis = new Rectangle(m_selectStateOffsetPoint, m_selectStateSize);
            // Only the track box counts as a hit, because this element has no name box.
            if (DataProvider is IGleisDataprovider && StateProvider != null && hitGleis.Contains(Point.Round(pts[0])))
            {
                if (e.Button == MouseButtons.Right)
                {
                    // Hatch is set first, so the redraw triggered by ShowSelectState already shows
                    // it.
                    SelectStateBrush = SelectStateBrushType.Hatch;
                    ShowSelectState = true;
                    ShowContextMenue(e.Location);
                }
                else if (e.Button == MouseButtons.Left)
                {
                    // Appends, keeping whatever the input line already holds.
                    StateProvider.InputLine += DataProvider.EstwStellbefehl + DataProvider.Stellbefehl;
                }
            }
        }

        /// <summary>
        /// Context menu of the Gleis (pt in LayerControl coordinates).
        /// </summary>
        public void ShowContextMenue(Point pt)
        {
            if (DataProvider is IGleisDataprovider && StateProvider != null)
            {
                m_menu.Items.Clear();
                // Removing before adding keeps a single Closed handler across repeated openings.
                m_menu.Closed -= OnContextmenueClosed;
                m_menu.Closed += OnContextmenueClosed;
                // Builds the same entries as the Lupe Gleis, including the line or station Merker
                // lists.
                Gleis.AddContextMenueItems(m_menu.Items, (IGleisDataprovider)DataProvider, StateProvider, SupportGfm, OnContextmenueClick);
                m_menu.Show(m_layerControl, pt);
                StateProvider.ContextMenuVisible = true;
            }
        }

        private void OnContextmenueClick(object sender, EventArgs args)
        {
            if (sender is ToolStripDropDownItem)
            {
                // Builds or extends the input line as in Gleis, then clears the selection.
                Gleis.ExecuteContextMenueItem((ToolStripDropDownItem)sender, DataProvider, StateProvider);
                ShowSelectState = false;
            }
        }

        private void OnContextmenueClosed(object sender, ToolStripDropDownClosedEventArgs args)
        {
            // Also runs when the menu closes without a choice, removing the right-click hatch.
            StateProvider.ContextMenuVisible = false;
            ShowSelectState = false;
        }
        #endregion

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            // Does nothing once m_bDisposed is set; the menu is disposed only when disposing is
            // true.
            if (!m_bDisposed)
            {
                base.Dispose(disposing);

                if (disposing)
                {
                    m_PaintObjectLinks = null;
                    m_PaintObjectRechts = null;
                    m_menu.Dispose();
                }
            }
        }
        #endregion

        /// <summary>
        /// Called first in the constructor; it only attaches the mouse handler.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            MouseDown += new MouseEventHandler(GleisBerue_MouseDown);
            ResumeLayout(false);
        }
    }
}
