/*
 * Draws one track element of the Lupe view in element-local coordinates and turns mouse clicks on
 * it into interlocking input. Setting DataProvider rebuilds two LayerControl PaintObjects, one per
 * side. Each one's path starts at the element's transformed connection point and continues through
 * the provider's points. OnPaint_NoOberleitungGrey copies colour, width, selection and GfM flags
 * onto them on each paint, and ShowSelectState invalidates them together with the element. A left
 * click appends the Stellbefehl to the StateProvider's input line. A right click hatches the
 * selection and opens a menu built by the static AddContextMenueItems and run by
 * ExecuteContextMenueItem, both shared with GleisBerue.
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
    /// Track section in the Lupe view: a horizontal piece of track (-30..30) with the name below it.
    /// The tracks to the neighboring elements (ConnectionPoints1/2 of the IGleisDataprovider, in
    /// LayerControl coordinates) are drawn by the LayerControl as PaintObjects that start at the two
    /// connection points.
    /// </summary>
    [DesignTimeVisible(true)]
    [Description("Gleis")]
    [Category("Appearance")]
    [Designer(typeof(UiBaseDesigner))]
    public sealed class Gleis : UiBase
    {
        /// <summary>
        /// Track to the left neighbor, built from ConnectionPoints1. It stays null when the
        /// provider is not an IGleisDataprovider or has no points for that side, so every use
        /// checks for null first.
        /// </summary>
        private LayerControl.PaintObject m_PaintObjectLinks;
        /// <summary>
        /// Track to the right neighbor, built from ConnectionPoints2; null under the same
        /// conditions as the left one.
        /// </summary>
        private LayerControl.PaintObject m_PaintObjectRechts;
        /// <summary>
        /// Created once in the constructor, refilled on every ShowContextMenue and disposed in
        /// Dispose.
        /// </summary>
        private readonly ContextMenuStrip m_menu;

        // Merker hints for line tracks and for station tracks: abbreviation and tooltip
        private static readonly string[,] ms_merkerStrecke = {
            { "RP", "Räumungsprüfung" }, { "KL", "Kleinwagen" }, { "X", "gesperrt" }, { "LF", "Linksfahren auf dem Gegengleis" },
            { "NLF", "Nicht links auf dem Gegengleis fahren" }, { "BGL", "Baugleis" }, { "BUE", "Bahnübergang" }, { "ARB", "Arbeitsstelle" },
            { "LUE", "Lademaßüberschreitung" }, { "*", "Merktext" }, { "OB", "Oberleitung abgeschaltet" }, { "!", "Betriebliche Bedingung" },
            { "BEF", "Befehl erforderlich" } };
        /// <summary>
        /// Used instead of the line list when IsStrecke is false. Each row holds the abbreviation
        /// shown as item text and the tooltip, and the row count sets how many entries the ME and
        /// ML submenus get.
        /// </summary>
        private static readonly string[,] ms_merkerBahnhof = {
            { "AP", "Abschnittsprüfung" }, { "KL", "Kleinwagen" }, { "X", "gesperrt" }, { "BGL", "Baugleis" }, { "BUE", "Bahnübergang" },
            { "ARB", "Arbeitsstelle" }, { "*", "Merktext" }, { "OB", "Oberleitung abgeschaltet" }, { "!", "Betriebliche Bedingung" },
            { "BEF", "Befehl erforderlich" } };

        public Gleis()
        {
            InitializeComponent();

            // Overlay and selection share a 60 x 16 box centred on the track, x -30..30 and y
            // -8..8, which Gleis_MouseDown also uses as the track hit area.
            m_overlayOffsetPoint = new Point(-30, -8);
            m_overlaySize = new Size(60, 16);
            m_selectStateOffsetPoint = new Point(-30, -8);
            m_selectStateSize = new Size(60, 16);
            m_overlayColor = EstwColor.CompleteRailway;

            // Text hit area: the name below the track
            m_textHitOffsetPoint = new Point(-30, 6);
            // The box covers y 6..22 over the same x range as the track, and OnPaint_Texts lays
            // the name out in it.
            m_textHitSize = new Size(60, 16);

            m_menu = new ContextMenuStrip();
        }

        #region Rechtecke
        /// <summary>
        /// Track, train number field, name and the editor's connection blocks (±5 around ±30).
        /// </summary>
        public override Rectangle GetRectangleTracks
        {
            get
            {
                // Computed on first use and cached in m_rectTrack; nothing is cached while the
                // LayerControl is disposed. The local box x -36..36, y -27..23 encloses the train
                // number field (y -26..-9), the name (y 6..22) and the connection blocks reaching
                // x ±35.
                if (m_rectTrack.IsEmpty && !Layercontrol.IsDisposed)
                {
                    m_rectTrack = GetLayerRectangle(new Rectangle(-36, -27, 72, 50));
                }
                return m_rectTrack;
            }
        }

        /// <summary>
        /// Every layer rectangle reuses the track rectangle, so all layers get the same bounds.
        /// </summary>
        public override Rectangle GetRectangleNoOberleitungGrey
        {
            get { return GetRectangleTracks; }
        }

        public override Rectangle GetRectangleSelectionGrids
        {
            get { return GetRectangleTracks; }
        }

        public override Rectangle GetRectangleTexts
        {
            get { return GetRectangleTracks; }
        }

        public override Rectangle GetRectangleObjectSelectionBorderAndConnectionBlocks
        {
            get { return GetRectangleTracks; }
        }
        #endregion

        #region Zeichnen
        /// <summary>
        /// Passes color, width and selection on to the tracks to the neighboring elements before the
        /// LayerControl draws them.
        /// </summary>
        public override void OnPaint_NoOberleitungGrey(object sender, PaintEventArgs eventArgs)
        {
            // When there is no IGleisDataprovider, both paint objects get ShowGfmSymbol false.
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
        /// Runs on each paint, so the neighbor tracks always carry the element's current colour and
        /// selection. Width 3 matches the line drawn in OnPaint_Tracks.
        /// </summary>
        private void UpdatePaintObject(LayerControl.PaintObject paintObject, bool bShowGfmSymbol)
        {
            paintObject.StrangFarbe = GetStrangFarbe();
            paintObject.PenWidth = 3;
            paintObject.Selection = ShowSelectState;
            paintObject.SelectStateBrush = SelectStateBrush;
            paintObject.SelectStateColor = SelectStateColor;
            paintObject.BackColor = BackColor;
            paintObject.SupportGfm = SupportGfm;
            paintObject.IsSelbstblock = IsSelbstblock;
            paintObject.IsForeignEstw = IsForeignEstw;
            // the GfM symbol sits at the end of the track towards the neighbor
            paintObject.ShowGfmSymbol = bShowGfmSymbol;
        }

        public override void OnPaint_SelectionGrids(object sender, PaintEventArgs eventArgs)
        {
            // Drawn only while selected. The fill follows SelectStateBrush: either a 50 percent
            // hatch of SelectStateColor over BackColor, as set by a right click, or a solid fill.
            if (ShowSelectState)
            {
                Graphics g = eventArgs.Graphics;
                // Each paint method resets and rebuilds the transform, so a transform left by an
                // earlier call does not stack. A local point is scaled, then rotated, then moved
                // to Location plus RotationFixPoint.
                g.ResetTransform();
                g.TranslateTransform(RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y);
                g.RotateTransform(RotationAngle);
                g.ScaleTransform(ScaleFactor, ScaleFactor);

                // Half a unit taller on each side than the 16-unit select-state box (y -8.5..8.5).
                RectangleF rect = new RectangleF(-30, -8.5f, 60, 17);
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
            g.ResetTransform();
            g.TranslateTransform(RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y);
            g.RotateTransform(RotationAngle);
            g.ScaleTransform(ScaleFactor, ScaleFactor);

            IGleisDataprovider provider = DataProvider as IGleisDataprovider;
            // Train number field above the track
            if (provider != null && provider.SupportZugnummer)
            {
                using (Pen pen = new Pen(EstwColor.GrayColor))
                {
                    // The field spans x -29..29 and y -26..-9, above the track.
                    g.DrawRectangle(pen, -29, -26, 58, 17);
                }
            }

            // With OnlyShowZn only the train number field is shown.
            if (provider == null || !provider.OnlyShowZn)
            {
                // The pen starts with the strand colour at width 3; the branches below override
                // it. The line runs from ConnectionPoint1 to ConnectionPoint2, that is x -30..30
                // at y 0.
                using (Pen pen = new Pen(GetStrangFarbe()))
                {
                    pen.Width = 3;
                    // like the PaintObjects: foreign ESTW white and thin, without GfM white and dashed
                    if (IsForeignEstw)
                    {
                        pen.Color = EstwColor.WhiteColor;
                        pen.Width = 1;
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

        public override void OnPaint_Texts(object sender, PaintEventArgs eventArgs)
        {
            IGleisDataprovider provider = DataProvider as IGleisDataprovider;
            // OnlyShowZn hides the name as well, in line with OnPaint_Tracks dropping the track
            // line.
            if (provider != null && provider.OnlyShowZn)
            {
                return;
            }

            Graphics g = eventArgs.Graphics;
            g.ResetTransform();
            g.TranslateTransform(RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y);
            g.RotateTransform(RotationAngle);
            g.ScaleTransform(ScaleFactor, ScaleFactor);

            // The name is laid out in the text hit box, so the drawn text and the clickable area
            // coincide.
            Rectangle rect = new Rectangle(m_textHitOffsetPoint, m_textHitSize);
            // Between 90 and 270 degrees the name is turned about its center so it stays readable.
            if (RotationAngle > 90 && RotationAngle < 270)
            {
                // The box centre is y 6 + 16 / 2 = 14. Moving to (0, 14), turning 180 degrees and
                // moving back maps the box onto itself, because it is symmetric about x 0. At
                // RotationAngle 180 the text then ends up turned 360 degrees in total.
                g.TranslateTransform(0, rect.Y + rect.Height / 2f);
                g.RotateTransform(180);
                g.TranslateTransform(0, -(rect.Y + rect.Height / 2f));
            }

            using (SolidBrush brush = new SolidBrush(EstwColor.YellowColor))
            {
                using (Font f = SignalFont)
                {
                    using (StringFormat format = new StringFormat())
                    {
                        format.Alignment = StringAlignment.Center;
                        g.DrawString(Text, f, brush, rect, format);
                    }
                }
            }
        }

        /// <summary>
        /// Selbstblock tracks are white, all others yellow; black when fully selected.
        /// </summary>
        private EstwColor GetStrangFarbe()
        {
            // Within this class only a right click sets the brush, and it sets Hatch, so black
            // appears only when a solid selection is set from outside. The colour is shared by the
            // track line and the neighbor paint objects.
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
            // Defaults to true without an IGleisDataprovider, so a track without a provider is
            // drawn solid, not dashed.
            get { return !(DataProvider is IGleisDataprovider) || ((IGleisDataprovider)DataProvider).SupportGfm; }
        }

        private bool IsSelbstblock
        {
            // False without an IGleisDataprovider, which gives the yellow strand colour.
            get { return DataProvider is IGleisDataprovider && ((IGleisDataprovider)DataProvider).IsSelbstblock; }
        }

        private bool IsForeignEstw
        {
            // False without an IGleisDataprovider, so the foreign white thin style needs a
            // provider.
            get { return DataProvider is IGleisDataprovider && ((IGleisDataprovider)DataProvider).IsForeignEstw; }
        }

        /// <summary>
        /// Recreates the tracks to the neighboring elements: they start at the element's own rotated
        /// connection point and run through the points of the Dataprovider.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public override IDataProvider DataProvider
        {
            get { return base.DataProvider; }
            set
            {
                // The old paint objects are removed from the LayerControl before new ones are
                // made, so a second assignment does not leave the earlier tracks registered. The
                // fields are nulled even when there is no LayerControl.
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
            // A side with no points gets no PaintObject and nothing is registered for it.
            if (points == null || points.Length == 0)
            {
                return null;
            }

            // The name joins the element name and the side, e.g. an element named G1 gives
            // G1ConnectionPoints1.
            LayerControl.PaintObject paintObject = LayerControl.CreatePaintObject(this, Name + strName);
            // The path has one point more than the provider supplies, e.g. 3 provider points give
            // 4 path points. The first point is the element's own connection point, mapped by
            // GetElementTransform into the coordinates of the provider's points. It is computed
            // only here, from the transform in effect when the provider is set.
            PointF[] path = new PointF[points.Length + 1];
            PointF[] start = { connectionPoint };
            using (Matrix mtx = GetElementTransform())
            {
                mtx.TransformPoints(start);
            }
            path[0] = start[0];
            Array.Copy(points, 0, path, 1, points.Length);
            paintObject.AddGraphicPath(path);
            // The paint object gets the plain Stellbefehl, without the EstwStellbefehl prefix used
            // for the input line.
            paintObject.Stellbefehl = ((IGleisDataprovider)DataProvider).Stellbefehl;
            // Without a LayerControl the object is still returned and kept in the field, but it is
            // not registered.
            if (Layercontrol != null) Layercontrol.AddPaintObject(paintObject);
            return paintObject;
        }

        /// <summary>
        /// The local ends of the drawn track. OnPaint_Tracks draws between them and each paint
        /// object path starts at one of them.
        /// </summary>
        private PointF ConnectionPoint1
        {
            get { return new PointF(-30, 0); }
        }

        private PointF ConnectionPoint2
        {
            get { return new PointF(30, 0); }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsable(false)]
        [Browsable(false)]
        [ReadOnly(true)]
        public override PointF[] ConnectionPoints
        {
            // A new array is built on each call, so changing the returned array does not move the
            // connection points.
            get { return new PointF[] { ConnectionPoint1, ConnectionPoint2 }; }
        }

        /// <summary>
        /// The selection is also shown on the tracks to the neighbors.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override bool ShowSelectState
        {
            get { return base.ShowSelectState; }
            set
            {
                // Only a real change redraws. While m_bInitializing is set the value is stored but
                // nothing is invalidated. The neighbor tracks are invalidated too, because
                // UpdatePaintObject gives them the selection.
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
        private void Gleis_MouseDown(object sender, MouseEventArgs e)
        {
            // e.Location is mapped back into element coordinates with the inverted element
            // transform, so the hit boxes can stay fixed local rectangles whatever the rotation
            // and scale.
            PointF[] pts = { e.Location };
            using (Matrix mtx = GetElementTransform())
            {
                mtx.Invert();
                mtx.TransformPoints(pts);
            }

            Rectangle hitGleis = new Rectangle(m_selectStateOffsetPoint, m_selectStateSize);
            Rectangle hitText = new Rectangle(TextHitOffsetPoint, TextHitSize);
            // A click needs a Gleis provider and a StateProvider, and it must land in the track
            // box (y -8..8) or the name box (y 6..22). Other mouse buttons do nothing.
            if (DataProvider is IGleisDataprovider && StateProvider != null && (hitGleis.Contains(Point.Round(pts[0])) || hitText.Contains(Point.Round(pts[0]))))
            {
                if (e.Button == MouseButtons.Right)
                {
                    // Hatch is set before ShowSelectState, so the redraw started by the setter
                    // already uses the hatch.
                    SelectStateBrush = SelectStateBrushType.Hatch;
                    ShowSelectState = true;
                    ShowContextMenue(e.Location);
                }
                else if (e.Button == MouseButtons.Left)
                {
                    // Appends instead of replacing, so text already in the input line is kept.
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
                // Rebuilt on each opening, so the entries follow the current context menu type,
                // input line and provider flags.
                m_menu.Items.Clear();
                // Removing before adding keeps exactly one Closed handler however often the menu
                // is shown.
                m_menu.Closed -= OnContextmenueClosed;
                m_menu.Closed += OnContextmenueClosed;
                AddContextMenueItems(m_menu.Items, (IGleisDataprovider)DataProvider, StateProvider, SupportGfm, OnContextmenueClick);
                // pt is in LayerControl coordinates, so the menu is shown relative to
                // m_layerControl.
                m_menu.Show(m_layerControl, pt);
                // Set back to false in OnContextmenueClosed.
                StateProvider.ContextMenuVisible = true;
            }
        }

        /// <summary>
        /// The entries of the Gleis menu (also used by GleisBerue): Stellbefehl, route check,
        /// Merker, axle counter reset, simulation and other commands.
        /// </summary>
        internal static void AddContextMenueItems(ToolStripItemCollection items, IGleisDataprovider dataProvider, IStateProvider stateProvider, bool bSupportGfm, EventHandler onClick)
        {
            // This first entry is the element's own Stellbefehl on dark grey.
            // ExecuteContextMenueItem recognises it because its text equals the Stellbefehl.
            ToolStripItem tsi = AddMenuItem(items, dataProvider.EstwStellbefehl + dataProvider.Stellbefehl, "Stellbefehl", null, onClick);
            tsi.BackColor = Color.DarkGray;

            ContextMenuTypes type = stateProvider.GetCurrentContextMenuType();
            // True when a route start point is set without an end point, for either route kind, or
            // when no type is set. For example, CompleteRailwayStartpoint alone gives true, but
            // with CompleteRailwayEndpoint also set that clause is false.
            bool showCommands =
                ((type & ContextMenuTypes.CompleteRailwayEndpoint) == 0 && (type & ContextMenuTypes.CompleteRailwayStartpoint) == ContextMenuTypes.CompleteRailwayStartpoint) ||
                ((type & ContextMenuTypes.ArrangeRailwayEndpoint) == 0 && (type & ContextMenuTypes.ArrangeRailwayStartpoint) == ContextMenuTypes.ArrangeRailwayStartpoint) ||
                type == ContextMenuTypes.None;

            // The command submenus also need a null or empty input line. Otherwise only the
            // Stellbefehl entry is shown.
            if (showCommands && String.IsNullOrEmpty(stateProvider.InputLine))
            {
                ToolStripMenuItem gatewayMenu = AddSubMenu(items, "FPÜ", "Fahrstraßenprüfung- und Überwachung");
                AddMenuItem(gatewayMenu.DropDownItems, "GHU", "gestörte Gleisfreimeldung hilfsweise umgehen", null, onClick);
                AddMenuItem(gatewayMenu.DropDownItems, "THU", "gestörte technische Einrichtung im Fahrweg hilfsweise umgehen", null, onClick);

                ToolStripMenuItem merkerMenu = AddSubMenu(items, "Merker", "Merker Untermenü");
                AddMenuItem(merkerMenu.DropDownItems, "MA", "Merkhinweise in der VQ-Zeile anzeigen", null, onClick);
                // Line tracks get the line list with RP, LF and NLF; station tracks get the
                // station list with AP.
                string[,] merker = dataProvider.IsStrecke ? ms_merkerStrecke : ms_merkerBahnhof;
                ToolStripMenuItem merkerEntry = AddSubMenu(merkerMenu.DropDownItems, "ME", "Merkhinweis eingeben");
                ToolStripMenuItem merkerDelete = AddSubMenu(merkerMenu.DropDownItems, "ML", "Merkhinweis löschen");
                for (int i = 0; i < merker.GetLength(0); i++)
                {
                    // The same abbreviation goes into both submenus. Tag "ME," or "ML," later
                    // makes ExecuteContextMenueItem build for example "ME,KL," followed by the
                    // Stellbefehl.
                    AddMenuItem(merkerEntry.DropDownItems, merker[i, 0], merker[i, 1], "ME,", onClick);
                    AddMenuItem(merkerDelete.DropDownItems, merker[i, 0], merker[i, 1], "ML,", onClick);
                }

                // Offered only for an axle counter GfM, and only when GfM is supported.
                if (dataProvider.IsAzGfm && bSupportGfm)
                {
                    AddMenuItem(items, "AZG", "Achszähleinrichtung in Grundstellung bringen (= freimelden)", null, onClick);
                }

                // Both simulated occupancy entries need a simulation provider and GfM support.
                if (dataProvider.IsEstwSimulation && bSupportGfm)
                {
                    AddMenuItem(items, "GLB", "Gleis besetzt melden (nur bei Simulation)", null, onClick);
                    AddMenuItem(items, "GLF", "Gleis frei melden (nur bei Simulation)", null, onClick);
                }

                ToolStripMenuItem otherTransactions = AddSubMenu(items, "Andere", "Andere Befehle");
                AddMenuItem(otherTransactions.DropDownItems, "FAE", "Fahrstraße Einzelelement ohne Festlegung auflösen", null, onClick);
                AddMenuItem(otherTransactions.DropDownItems, "FHAE", "Fahrstraße Einzelelement hilfsauflösen", null, onClick);
                AddMenuItem(otherTransactions.DropDownItems, "FSP", "Fahrstrassenelement sperren", null, onClick);
                AddMenuItem(otherTransactions.DropDownItems, "FESP", "Fahrstrassenelement entsperren", null, onClick);
            }
        }

        private static ToolStripItem AddMenuItem(ToolStripItemCollection items, string text, string toolTip, string tag, EventHandler onClick)
        {
            // The click handler is attached to every plain entry. A null tag makes
            // ExecuteContextMenueItem treat the text as the command.
            ToolStripItem tsi = items.Add(text, null, onClick);
            tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
            tsi.BackColor = Color.LightGray;
            tsi.ToolTipText = toolTip;
            tsi.Tag = tag;
            return tsi;
        }

        private static ToolStripMenuItem AddSubMenu(ToolStripItemCollection items, string text, string toolTip)
        {
            // Submenus get no click handler, so only their entries execute. The cast relies on the
            // collection creating a ToolStripMenuItem for plain text.
            ToolStripMenuItem menu = (ToolStripMenuItem)items.Add(text);
            menu.DisplayStyle = ToolStripItemDisplayStyle.Text;
            menu.BackColor = Color.LightGray;
            menu.ToolTipText = toolTip;
            return menu;
        }

        private void OnContextmenueClick(object sender, EventArgs args)
        {
            // The selection is cleared after the command. Closing the menu clears it again in
            // OnContextmenueClosed.
            if (sender is ToolStripDropDownItem)
            {
                ExecuteContextMenueItem((ToolStripDropDownItem)sender, DataProvider, StateProvider);
                ShowSelectState = false;
            }
        }

        /// <summary>
        /// The Stellbefehl is appended to the input line, a command replaces it:
        /// "COMMAND,Stellbefehl", or for Merkers "ME,CODE,Stellbefehl".
        /// </summary>
        internal static void ExecuteContextMenueItem(ToolStripDropDownItem item, IDataProvider dataProvider, IStateProvider stateProvider)
        {
            // The same combined string that a left click appends.
            string strStellbefehl = dataProvider.EstwStellbefehl + dataProvider.Stellbefehl;
            if (item.Tag != null)
            {
                // Merker entries: Tag "ML," with text "X" gives "ML,X," plus the Stellbefehl,
                // replacing the input line.
                stateProvider.InputLine = (string)item.Tag + item.Text + "," + strStellbefehl;
            }
            else if (item.Text == strStellbefehl)
            {
                // The Stellbefehl entry appends, exactly like a left click.
                stateProvider.InputLine += strStellbefehl;
            }
            else
            {
                // Plain commands: "GHU" gives "GHU," plus the Stellbefehl, replacing any earlier
                // input.
                stateProvider.InputLine = item.Text + "," + strStellbefehl;
            }
        }

        private void OnContextmenueClosed(object sender, ToolStripDropDownClosedEventArgs args)
        {
            // Also runs when the menu closes without a choice, so the hatch set by the right click
            // is removed then as well.
            StateProvider.ContextMenuVisible = false;
            ShowSelectState = false;
        }
        #endregion

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            // Skipped entirely when m_bDisposed is already set, so m_menu is disposed at most once
            // through this path.
            if (!m_bDisposed)
            {
                base.Dispose(disposing);

                if (disposing)
                {
                    // The paint object references are dropped and the menu is disposed only on an
                    // explicit dispose.
                    m_PaintObjectLinks = null;
                    m_PaintObjectRechts = null;
                    m_menu.Dispose();
                }
            }
        }
        #endregion

        /// <summary>
        /// Called first in the constructor and only hooks the mouse handler.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            MouseDown += new MouseEventHandler(Gleis_MouseDown);
            ResumeLayout(false);
        }
    }
}
