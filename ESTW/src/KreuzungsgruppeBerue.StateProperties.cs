/*
 * Exposes the designer-visible state of a crossing-switch control: selection, overlay, route use,
 * flank protection, lock, monitoring, mount direction, drive count, illumination and symbol
 * variant. It also handles mouse clicks on the control. Setters write backing fields and request
 * repaints, some on the control itself, some also on m_layerControl. The two monitoring setters
 * share the blink fields m_bSymbolBlinking and m_bBlinkState. The mouse handler maps the click
 * into the symbol's own coordinates and tests three hit rectangles in a fixed order. A right click
 * opens a context menu; a left click appends command text to the StateProvider input line.
 */
#pragma warning disable CS0618
using System;
using System.Linq;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using ESTW.ClientServerInterfaces.ESTWStellwerk;

// ReSharper disable once CheckNamespace
namespace ESTW
{
    #region class KreuzungsgruppeBerue

    /// <summary>
    /// Class for kreuzungsweiche control.
    /// </summary>
    public sealed partial class KreuzungsgruppeBerue : UiBase
    {
        #region Properties

        /// <summary>
        /// Pushes the selection flag to each of the four leg paint objects that exist, skipping
        /// null ones, then stores it in the base. Unlike most setters here it does not compare
        /// against the old value, so m_layerControl is invalidated on every assignment, even a
        /// repeated one.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        [Category("ESTWDesigner")]
        [Description("ESTW Show Selected State (Default = false)")]
        [DisplayName("Selektion einschalten")]
        [ESTWBrowsableAttribute(true)]
        [Browsable(true)]
        public override bool ShowSelectState
        {
            get { return base.ShowSelectState; }
            set
            {
                if (m_PaintObjectKreuzungVorSchenkel1 != null)
                {
                    m_PaintObjectKreuzungVorSchenkel1.Selection = value;
                }

                if (m_PaintObjectKreuzungVorSchenkel2 != null)
                {
                    m_PaintObjectKreuzungVorSchenkel2.Selection = value;
                }


                if (m_PaintObjectKreuzungVorSchenkel3 != null)
                {
                    m_PaintObjectKreuzungVorSchenkel3.Selection = value;
                }

                if (m_PaintObjectKreuzungVorSchenkel4 != null)
                {
                    m_PaintObjectKreuzungVorSchenkel4.Selection = value;
                }

                base.ShowSelectState = value;
                m_layerControl.Invalidate();
            }
        }

        /// <summary>
        /// Adds nothing to the base getter and setter beyond the designer attributes, which make
        /// the color editable in the ESTW designer with its own converter and editor.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("ESTWDesigner")]
        [Description("Farbe für ESTW Overlay Rechteck-Rahmen (Default = CompleteRailway)")]
        [ESTWBrowsableAttribute(true)]
        [Browsable(true)]
        [DisplayName("Farbrahmen Farbe")]
        [TypeConverter(typeof(EstwColorConverter))]
        [Editor(typeof(EstwColorEditor), typeof(UITypeEditor))]
        public override EstwColor OverlayColor
        {
            get
            {
                return base.OverlayColor;
            }
            set
            {
                base.OverlayColor = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        [Category("ESTWDesigner")]
        [Description("ESTW Overlay Rechteck-Rahmen anzeigen(Default = false)")]
        [DisplayName("Farbrahmen einschalten")]
        [ESTWBrowsableAttribute(true)]
        [Browsable(true)]
        public override bool ShowOverlay
        {
            get { return base.ShowOverlay; }
            set
            {
                // Compares through the getter, so the base value is read before writing; the layer
                // repaint happens only on a real change.
                if (ShowOverlay != value)
                {
                    base.ShowOverlay = value;
                    m_layerControl.Invalidate();
                }
            }
        }

        /// <summary>
        /// On a change it invalidates both the control and m_layerControl, so whatever either
        /// surface draws from this flag is refreshed.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        [Category("ESTWDesigner")]
        [Description("Weiche in Zugstraße verwendet (default = false)")]
        [DisplayName("Verwendung Zugstraße")]
        [ESTWBrowsableAttribute(true)]
        [Browsable(true)]
        public bool UsedByCompleteRailway
        {
            get
            {
                return m_bUsedByCompleteRailway;
            }
            set
            {
                if (m_bUsedByCompleteRailway != value)
                {
                    m_bUsedByCompleteRailway = value;

                    Invalidate();
                    m_layerControl.Invalidate();
                }
            }
        }

        /// <summary>
        /// Behaves like UsedByCompleteRailway: it stores the value only on change and repaints both
        /// the control and the layer control.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        [Category("ESTWDesigner")]
        [Description("Weiche in Rangierstraße verwendet (default = false)")]
        [DisplayName("Verwendung Rangierstraße")]
        [ESTWBrowsableAttribute(true)]
        [Browsable(true)]
        public bool UsedByArrangeRailway
        {
            get
            {
                return m_bUsedByArrangeRailway;
            }
            set
            {
                if (m_bUsedByArrangeRailway != value)
                {
                    m_bUsedByArrangeRailway = value;

                    Invalidate();
                    m_layerControl.Invalidate();
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        [Category("ESTWDesigner")]
        [Description("Kreuzung Teil A/B oder A durch Fahrstraße verschlossen (default = false)")]
        [DisplayName("Verschluss A/B oder A")]
        [ESTWBrowsableAttribute(true)]
        [Browsable(true)]
        public bool VerschlussAB_A
        {
            get
            {
                return false;
            }
            set
            {
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        [Category("ESTWDesigner")]
        [Description("Kreuzung Teil C/D oder B durch Fahrstraße verschlossen (default = false)")]
        [DisplayName("Verschluss C/D oder B")]
        [ESTWBrowsableAttribute(true)]
        [Browsable(true)]
        public bool VerschlussCD_B
        {
            get
            {
                return false;
            }
            set
            {
            }
        }

        /// <summary>
        /// Only the control itself is invalidated here, not m_layerControl, unlike the Takes
        /// variants below.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        [Category("ESTWDesigner")]
        [Description("Kreuzungsteil A/B oder A bietet anderen Fahrstraßen Flankenschutz (default = false)")]
        [DisplayName("Flankenschutz bieten A/B oder A")]
        [ESTWBrowsableAttribute(true)]
        [Browsable(true)]
        public bool DeliversFlankprotectionAB_A
        {
            get
            {
                return m_bDeliversFlankprotectionAB_A;
            }
            set
            {
                if (m_bDeliversFlankprotectionAB_A != value)
                {
                    m_bDeliversFlankprotectionAB_A = value;

                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Same pattern as DeliversFlankprotectionAB_A, for the C/D or B part, and it likewise
        /// repaints only the control.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        [Category("ESTWDesigner")]
        [Description("Kreuzungsteil C/D oder B bietet anderen Fahrstraßen Flankenschutz (default = false)")]
        [DisplayName("Flankenschutz bieten C/D oder B")]
        [ESTWBrowsableAttribute(true)]
        [Browsable(true)]
        public bool DeliversFlankprotectionCD_B
        {
            get
            {
                return m_bDeliversFlankprotectionCD_B;
            }
            set
            {
                if (m_bDeliversFlankprotectionCD_B != value)
                {
                    m_bDeliversFlankprotectionCD_B = value;

                    Invalidate();
                }
            }
        }

        /// <summary>
        /// A change repaints both the control and m_layerControl; assigning the same value does
        /// nothing.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        [Category("ESTWDesigner")]
        [Description("Kreuzungsteil A/B oder A besitzt Flankenschutz (default = false)")]
        [DisplayName("Flankenschutz Besitz A/B oder A")]
        [ESTWBrowsableAttribute(true)]
        [Browsable(true)]
        public bool TakesFlankprotectionAB_A
        {
            get
            {
                return m_bTakesFlankprotectionAB_A;
            }
            set
            {
                if (m_bTakesFlankprotectionAB_A != value)
                {
                    m_bTakesFlankprotectionAB_A = value;

                    Invalidate();
                    m_layerControl.Invalidate();
                }
            }
        }

        /// <summary>
        /// Mirrors TakesFlankprotectionAB_A for the C/D or B part, repainting both surfaces only
        /// when the value changes.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        [Category("ESTWDesigner")]
        [Description("Kreuzungsteil C/D oder B besitzt Flankenschutz (default = false)")]
        [DisplayName("Flankenschutz Besitz C/D oder B")]
        [ESTWBrowsableAttribute(true)]
        [Browsable(true)]
        public bool TakesFlankprotectionCD_B
        {
            get
            {
                return m_bTakesFlankprotectionCD_B;
            }
            set
            {
                if (m_bTakesFlankprotectionCD_B != value)
                {
                    m_bTakesFlankprotectionCD_B = value;

                    Invalidate();
                    m_layerControl.Invalidate();
                }
            }
        }

        /// <summary>
        /// Default is true. The setter always rewrites the blink fields before the change check, so
        /// even a no-op assignment can start or stop blinking.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(true)]
        [Category("ESTWDesigner")]
        [Description("Weiche in überwachter Endposition (default = true)")]
        [DisplayName("Weichenüberwachung A/B oder A")]
        [ESTWBrowsableAttribute(true)]
        [Browsable(true)]
        public bool WeichenueberwachungAB_A
        {
            get
            {
                return m_bWeichenueberwachungAB_A;
            }
            set
            {
                // Blinking runs unless this drive is being set monitored, neither part is cut open
                // (Aufgefahren) and the other drive is also monitored; the check uses the incoming
                // value for this drive and the stored value for the other (with one drive the
                // other only mirrors this one, so it is skipped). The blink phase always
                // restarts in the on state, even when the value does not change.
                if (!(value && !AufgefahrenAB_A && !AufgefahrenCD_B && (DriveCount == 1 || WeichenueberwachungCD_B)))
                {
                    m_bSymbolBlinking = true;
                    m_bBlinkState = true;
                }
                else
                {
                    m_bSymbolBlinking = false;
                    m_bBlinkState = true;
                }
                if (m_bWeichenueberwachungAB_A != value)
                {
                    m_bWeichenueberwachungAB_A = value;

                    // The mirror writes the backing field directly instead of going through the
                    // WeichenueberwachungCD_B setter, so the blink decision above is not evaluated
                    // a second time.
                    if (DriveCount == 1)
                    {
                        m_bWeichenueberwachungCD_B = value;
                    }

                    // Invalidate runs only when the stored value changed; blink-only updates from
                    // an unchanged value wait for the next repaint from elsewhere.
                    Invalidate();
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(true)]
        [Category("ESTWDesigner")]
        [Description("Weiche in überwachter Endposition (default = true)")]
        [DisplayName("Weichenüberwachung C/D oder B")]
        [ESTWBrowsableAttribute(true)]
        [Browsable(true)]
        public bool WeichenueberwachungCD_B
        {
            // Unlike the A/B setter, this one never mirrors its value into the other drive,
            // whatever DriveCount is.
            get
            {
                return m_bWeichenueberwachungCD_B;
            }
            set
            {
                // Uses the incoming value for this drive and the stored A/B value, without the
                // DriveCount shortcut. Example: value true, neither part cut open, but
                // WeichenueberwachungAB_A false: the negated condition is true and blinking
                // starts. With value true and A/B true, blinking stops.
                if (!(value && !AufgefahrenAB_A && !AufgefahrenCD_B && WeichenueberwachungAB_A))
                {
                    m_bSymbolBlinking = true;
                    m_bBlinkState = true;
                }
                else
                {
                    m_bSymbolBlinking = false;
                    m_bBlinkState = true;
                }

                // As in the A/B setter, the blink fields are already updated above; only the
                // stored value and the repaint depend on an actual change.
                if (m_bWeichenueberwachungCD_B != value)
                {
                    m_bWeichenueberwachungCD_B = value;

                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Only the two diagonal mount directions are accepted; the default is top-left to
        /// bottom-right.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(MountDirection.Mount_linksobenrechtsunten)]
        [Category("ESTWDesigner")]
        [Description("Kreuzungseinbaulage ändern (default = links oben nach rechts unten)")]
        [DisplayName("Kreuzungseinbaulage")]
        [ESTWBrowsableAttribute(true)]
        [Browsable(true)]
        public MountDirection Mountdirection
        {
            get
            {
                return m_Mountdirection;
            }
            set
            {
                if (m_Mountdirection != value)
                {
                    // Any other value leaves m_Mountdirection unchanged. Because this check sits
                    // inside the change check, the hit areas below are still cleared and the
                    // control repainted.
                    if (value == MountDirection.Mount_linksobenrechtsunten || value == MountDirection.Mount_linksuntenrechtsoben)
                    {
                        m_Mountdirection = value;
                    }

                    // Empties the text and shunting-route hit rectangles, since their positions
                    // depend on the mount direction; until they are set again, the mouse handler's
                    // first two rectangles have zero size and match nothing.
                    m_textHitSize = Size.Empty;
                    m_textHitOffsetPoint = Point.Empty;

                    m_arrangeRailwayHitSize = Size.Empty;
                    m_arrangeRailwayHitOffsetPoint = Point.Empty;

                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Accepts 0, 1 or 2; any other value is stored as 1.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(1)]
        [Category("ESTWDesigner")]
        [Description("Anzahl der Antriebe ändern  0, 1 oder 2 (default = 1)")]
        [DisplayName("Anzahl Antriebe")]
        [ESTWBrowsableAttribute(true)]
        [Browsable(true)]
        public int DriveCount
        {
            get
            {
                return m_iDriveCount;
            }
            set
            {
                if (m_iDriveCount != value)
                {
                    // Example: current value 1, assigned 5. The values differ, so the block runs,
                    // 5 is replaced by 1, and the hit areas are still cleared and the control
                    // repainted, although the stored count ends up the same.
                    if (value == 0 || value == 1 || value == 2)
                    {
                        m_iDriveCount = value;
                    }
                    else
                    {
                        m_iDriveCount = 1;
                    }

                    // Clears the hit areas as Mountdirection does, because the symbol layout
                    // depends on the number of drives.
                    m_textHitSize = new Size(0, 0);
                    m_textHitOffsetPoint = new Point(0, 0);

                    m_arrangeRailwayHitSize = new Size(0, 0);
                    m_arrangeRailwayHitOffsetPoint = new Point(0, 0);

                    Invalidate();
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(KreuzungsweichenAusleuchtung.Kreuzung1und2waagrecht)]
        [Category("ESTWDesigner")]
        [Description("Ausleuchtung ändern (default = Kreuzung1und2waagrecht)")]
        [DisplayName("Ausleuchtung")]
        [ESTWBrowsableAttribute(true)]
        [Browsable(true)]
        public KreuzungsweichenAusleuchtung Illumination
        {
            get
            {
                return m_Illumination;
            }
            set
            {
                // Illumination changes repaint both the control and m_layerControl; assigning the
                // current value is ignored.
                if (m_Illumination != value)
                {
                    m_Illumination = value;
                    Invalidate();
                    m_layerControl.Invalidate();
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(EkwType.AbzweigA)]
        [Category("ESTWDesigner")]
        [Description("EKW Symbol ändern. Abzweig A oder B möglich (default = AbzweigA)")]
        [DisplayName("EKW Symbol A oder B")]
        [ESTWBrowsableAttribute(true)]
        [Browsable(true)]
        public EkwType EkwType
        {
            get
            {
                return m_ekwType;
            }
            set
            {
                // Only the control is invalidated; the layer control is left as is.
                if (m_ekwType != value)
                {
                    m_ekwType = value;
                    Invalidate();
                }
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Handles a mouse press on the control, checking the text area first, then the
        /// shunting-route area, then the overlay area. Only the first rectangle that contains the
        /// click is acted on, and buttons other than left and right are ignored.
        /// </summary>
        private void Kreuzungsgruppe_MouseDown(object sender, MouseEventArgs e)
        {
            MouseButtons mouseEventButtons = e.Button;
            // Both hit rectangles come from the TextHit and ArrangeRailwayHit properties, whose
            // backing fields Mountdirection and DriveCount reset to empty.
            System.Drawing.Rectangle wcThtittextRect = new System.Drawing.Rectangle(TextHitOffsetPoint, TextHitSize);
            System.Drawing.Rectangle wcThtittextRectFLine = new System.Drawing.Rectangle(ArrangeRailwayHitOffsetPoint, ArrangeRailwayHitSize);
            System.Drawing.Rectangle wcThtsancRect = new System.Drawing.Rectangle(m_overlayOffsetPoint, m_overlaySize);
            System.Drawing.Point[] arrPoints = new System.Drawing.Point[1];
            // Builds a transform that scales, then rotates, then translates to the rotation fix
            // point plus the control location. The device-to-world mapping inverts it. Example:
            // angle 0, scale 2, fix point (0,0), location (10,10), click (30,50) gives ((30-10)/2,
            // (50-10)/2) = (10,20).
            using (Graphics graphics = this.CreateGraphics())
            {
                graphics.ResetTransform();
                graphics.TranslateTransform(RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y);
                graphics.RotateTransform((float)RotationAngle);
                graphics.ScaleTransform(ScaleFactor, ScaleFactor);
                arrPoints[0] = e.Location;
                graphics.TransformPoints(CoordinateSpace.World, CoordinateSpace.Device, arrPoints);
            }

            // The cast runs before the null check. A null DataProvider casts to null without
            // error, but a provider that does not implement IKreuzungsDataprovider throws
            // InvalidCastException here.
            IKreuzungsDataprovider kreuzungsDataprovider = (IKreuzungsDataprovider)DataProvider;
            if (DataProvider != null && StateProvider != null)
            {

                // Nothing happens unless both providers are set, so the three hit tests are
                // skipped while the control is unbound.
                if (wcThtittextRect.Contains(arrPoints[0]))
                {
                    // A right click switches to the hatched selection brush and turns on
                    // ShowSelectState, which marks all existing leg paint objects. It then opens
                    // the context menu with the stored leg command.
                    if (mouseEventButtons == MouseButtons.Right)
                    {
                        SelectStateBrush = SelectStateBrushType.Hatch;
                        ShowSelectState = true;
                        string strContextMenueInputline = m_strSchenkelStellbefehl;
                        this.ShowContextMenue(e.Location, strContextMenueInputline);
                    }
                    else if (mouseEventButtons == MouseButtons.Left)
                    {
                        // A left click appends the ESTW command prefix followed by the provider's
                        // command to whatever is already in the input line.
                        StateProvider.InputLine = StateProvider.InputLine + kreuzungsDataprovider.EstwStellbefehl + kreuzungsDataprovider.Stellbefehl;
                    }
                }
                else if (wcThtittextRectFLine.Contains(arrPoints[0]))
                {
                    // The shunting-route area reacts exactly like the text area: context menu on
                    // right click, appended command on left click.
                    if (mouseEventButtons == MouseButtons.Right)
                    {
                        SelectStateBrush = SelectStateBrushType.Hatch;
                        ShowSelectState = true;
                        string strContextMenueInputline = m_strSchenkelStellbefehl;
                        this.ShowContextMenue(e.Location, strContextMenueInputline);
                    }
                    else if (mouseEventButtons == MouseButtons.Left)
                    {
                        StateProvider.InputLine = StateProvider.InputLine + kreuzungsDataprovider.EstwStellbefehl + kreuzungsDataprovider.Stellbefehl;
                    }
                }
                else if (wcThtsancRect.Contains(arrPoints[0]))
                {
                    // GetSelectionPathes fills two eight-point outlines, the symbol and its legs.
                    // Both are turned into paths, but the branch is chosen only by the overlay
                    // rectangle test.
                    PointF[] arrSelectionPaths = new PointF[8];
                    PointF[] arrSelectionSchenkelPaths = new PointF[8];
                    this.GetSelectionPathes(arrSelectionPaths, arrSelectionSchenkelPaths);
                    using (GraphicsPath graphicsPathSelectState = new GraphicsPath())
                    {
                        graphicsPathSelectState.AddLines(arrSelectionPaths);
                        using (GraphicsPath graphicsPathSelectSchenkelState = new GraphicsPath())
                        {
                            graphicsPathSelectSchenkelState.AddLines(arrSelectionSchenkelPaths);

                            string strContextMenueInputline = m_strSchenkelStellbefehl;
                            if (mouseEventButtons == MouseButtons.Right)
                            {
                                SelectStateBrush = SelectStateBrushType.Hatch;
                                ShowSelectState = true;
                                this.ShowContextMenue(e.Location, strContextMenueInputline);
                            }
                            else if (mouseEventButtons == MouseButtons.Left)
                            {
                                // In the overlay area, a left click also appends the stored leg
                                // command after the provider's command. The two text areas do not
                                // append it.
                                StateProvider.InputLine = StateProvider.InputLine + kreuzungsDataprovider.EstwStellbefehl + kreuzungsDataprovider.Stellbefehl + strContextMenueInputline;
                            }
                        }
                    }
                }
            }
        }
        #endregion
    }

    #endregion
}
