/*
 * Works out the display colours and labels of a two-track crossing element from its occupancy,
 * route, barrier and monitoring state, exposes the designer properties that change that state, and
 * links the element to the layer control when a data provider is assigned. The colour helpers are
 * private and only read properties, so they can be called in any order during painting. Setting
 * DataProvider removes the four connector paint objects held in fields and builds new ones from
 * the provider's point arrays. It then copies the provider's configuration into the control's
 * properties. GetRotatedPoint turns the fixed connection points into parent coordinates for the
 * connector paths.
 */
using ESTW.ClientServerInterfaces.ESTWStellwerk;
using ESTW.Properties;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Resources;
using System.Windows.Forms;

namespace ESTW
{
    public sealed partial class Bahnuebergang2Gleisig : UiBase, IBahnuebergang2Gleisig
    {
        #region Private functions

        /// <summary>
        /// Draws a small yellow triangle and a two-letter label beside one side of the crossing.
        /// gleisOffset moves both shapes vertically so the same code serves either track. With
        /// bPaintLeftSymbol the triangle has its upright edge at x = -23, from y = 11 to 19 before
        /// the offset, and its tip at (-11, 15), so it points right. Otherwise sign = -1 mirrors
        /// it: the edge is at x = 23, from y = -11 to -19, and the tip at (11, -15), so it points
        /// left.
        /// </summary>
        private void PaintAdditionalInfos(System.Drawing.Graphics g, BueType bueType, bool bPaintLeftSymbol, float gleisOffset)
        {
            PointF startPoint;
            int sign;

            if (bPaintLeftSymbol)
            {
                startPoint = new PointF(-23, 11 + gleisOffset);
                sign = 1;
            }
            else
            {
                startPoint = new PointF(23, -11 + gleisOffset);
                sign = -1;
            }

            using (GraphicsPath path = new GraphicsPath())
            {
                PointF[] points = new PointF[3];
                points[0] = new PointF(startPoint.X, startPoint.Y);
                points[1] = new PointF(startPoint.X, startPoint.Y + (8 * sign));
                points[2] = new PointF(startPoint.X + (12 * sign), startPoint.Y + (4 * sign));
                path.AddPolygon(points);

                using (SolidBrush sb = new SolidBrush((Color)EstwColor.YellowColor))
                {
                    // Anti-aliasing is switched on only for the triangle fill and set back to None
                    // afterwards, so later drawing on the same Graphics is not smoothed.
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    g.FillPath(sb, path);
                    g.SmoothingMode = SmoothingMode.None;
                }
            }

            string additionalText;

            // FUE is labelled "FÜ"; every other type is labelled "ÜS".
            if (bueType == BueType.FUE)
            {
                additionalText = "FÜ";
            }
            else
            {
                additionalText = "ÜS";
            }

            // The measured size becomes the layout rectangle, so the label is not clipped or
            // wrapped.
            var textSize = g.MeasureString(additionalText, SignalFont);

            using (SolidBrush tb = new SolidBrush((Color)EstwColor.YellowColor))
            {
                using (Font font = SignalFont)
                {
                    // The left label starts at x = -49, left of the triangle that begins at -23.
                    // The right label starts at x = 26, above and right of the mirrored triangle.
                    if (bPaintLeftSymbol)
                    {
                        g.DrawString(additionalText, font, tb, new RectangleF(new PointF(-49, 7 + gleisOffset), textSize));
                    }
                    else
                    {
                        g.DrawString(additionalText, font, tb, new RectangleF(new PointF(26, -25 + gleisOffset), textSize));
                    }
                }
            }
        }

        /// <summary>
        /// Picks the frame colour. An unmonitored crossing is always red. A monitored crossing is
        /// red only under DauerEinschaltung together with state Blinklicht,
        /// AusfahrtSchrankenGeschlossen or GefahrRaumFrei, or with Hilfsfreimeldung set. For
        /// example, DauerEinschaltung with state EinfahrtSchrankenGeschlossen and no
        /// Hilfsfreimeldung gives yellow.
        /// </summary>
        private EstwColor GetRahmenFarbe()
        {
            if (!this.BueUeberwachung) // BÜ ist NICHT überwacht
                return EstwColor.RedColor;

            if (this.DauerEinschaltung && ((this.BueState == BueState.Blinklicht) || (this.BueState == BueState.AusfahrtSchrankenGeschlossen) || (this.BueState == BueState.GefahrRaumFrei)
                || this.Hilfsfreimeldung))
            {
                return EstwColor.RedColor;
            }
            else
                return EstwColor.YellowColor;
        }

        /// <summary>
        /// Colour of the track-1 line, checked in priority order: occupied is red, then a complete
        /// route, then an arranged route, then yellow. Route colours and yellow apply only outside
        /// a Selbstblock section, which falls through to white. Occupancy wins over everything, so
        /// an occupied Selbstblock track is red, not white.
        /// </summary>
        private EstwColor GetStrangFarbeGleis1()
        {
            if (this.OccupyStatusGleis1)
                return EstwColor.RedColor;
            else if (this.UsedByCompleteRailwayGleis1 && !this.IsSelbstblockGleis1)
                return EstwColor.CompleteRailway;
            else if (this.UsedByArrangeRailwayGleis1 && !this.IsSelbstblockGleis1)
                return EstwColor.ArrangeRailway;
            else if (!this.IsSelbstblockGleis1)
                return EstwColor.YellowColor;
            else
                return EstwColor.WhiteColor;
        }

        /// <summary>
        /// Same priority order as GetStrangFarbeGleis1, but it reads only the track-2 flags.
        /// </summary>
        private EstwColor GetStrangFarbeGleis2()
        {
            if (this.OccupyStatusGleis2)
                return EstwColor.RedColor;
            else if (this.UsedByCompleteRailwayGleis2 && !this.IsSelbstblockGleis2)
                return EstwColor.CompleteRailway;
            else if (this.UsedByArrangeRailwayGleis2 && !this.IsSelbstblockGleis2)
                return EstwColor.ArrangeRailway;
            else if (!this.IsSelbstblockGleis2)
                return EstwColor.YellowColor;
            else
                return EstwColor.WhiteColor;
        }

        /// <summary>
        /// Colour of the track-1 clear indicator. Occupancy gives red. Route colours are possible
        /// only while Hilfsfreimeldung is set and the barrier type is Vollschranken. Without both,
        /// an unoccupied track shows white.
        /// </summary>
        private EstwColor GetBueFreimelderFarbeGleis1()
        {
            // In solid selection, the indicator is drawn black before any occupancy or
            // route state is considered.
            if (this.ShowSelectState && (this.SelectStateBrush == SelectStateBrushType.Solid))
                return EstwColor.BlackColor;
            else
            {
                if (this.OccupyStatusGleis1)
                    return EstwColor.RedColor;
                else if (this.Hilfsfreimeldung && this.SchrankenTyp == SchrankenType.Vollschranken)
                {
                    // Inside this branch a complete route outranks an arranged one, and neither
                    // applies on a Selbstblock track. The remaining cases end in white or yellow.
                    if (this.UsedByCompleteRailwayGleis1 && !this.IsSelbstblockGleis1)
                        return EstwColor.CompleteRailway;
                    else if (this.UsedByArrangeRailwayGleis1 && !this.IsSelbstblockGleis1)
                        return EstwColor.ArrangeRailway;
                    else if ((this.IsSelbstblockGleis1 || this.BueState != BueState.GefahrRaumFrei) && !this.Hilfsfreimeldung)
                        return EstwColor.WhiteColor;
                    else
                        return EstwColor.YellowColor;
                }
                else
                    return EstwColor.WhiteColor;
            }
        }

        /// <summary>
        /// Mirror of GetBueFreimelderFarbeGleis1 for track 2: solid selection is black, then
        /// occupancy and the route colours use the track-2 flags.
        /// </summary>
        private EstwColor GetBueFreimelderFarbeGleis2()
        {
            if (this.ShowSelectState && (this.SelectStateBrush == SelectStateBrushType.Solid))
                return EstwColor.BlackColor;
            else
            {
                if (this.OccupyStatusGleis2)
                    return EstwColor.RedColor;
                else if (this.Hilfsfreimeldung && this.SchrankenTyp == SchrankenType.Vollschranken)
                {
                    if (this.UsedByCompleteRailwayGleis2 && !this.IsSelbstblockGleis2)
                        return EstwColor.CompleteRailway;
                    else if (this.UsedByArrangeRailwayGleis2 && !this.IsSelbstblockGleis2)
                        return EstwColor.ArrangeRailway;
                    else if ((this.IsSelbstblockGleis1 || this.BueState != BueState.GefahrRaumFrei) && !this.Hilfsfreimeldung)
                        return EstwColor.WhiteColor;
                    else
                        return EstwColor.YellowColor;
                }
                else
                    return EstwColor.WhiteColor;
            }
        }

        /// <summary>
        /// Colour of the track-1 position indicator. After the black selection case and red
        /// occupancy, a route colour is shown only when the barrier state meets the rule for the
        /// barrier type. Vollschranken needs GefahrRaumFrei. Halbschranken needs
        /// EinfahrtSchrankenGeschlossen with a switch-on reason, or track type UES or FUE. Keine
        /// needs Blinklicht with a switch-on reason, or track type UES or FUE. The same rule is
        /// repeated for the complete route and for the arranged route.
        /// </summary>
        private EstwColor GetStellungsmelderFarbeGleis1()
        {
            if (this.ShowSelectState && (this.SelectStateBrush == SelectStateBrushType.Solid))
                return EstwColor.BlackColor;
            else if (this.OccupyStatusGleis1)
                return EstwColor.RedColor;
            else if (this.UsedByCompleteRailwayGleis1 &&
                ((this.SchrankenTyp == SchrankenType.Vollschranken && this.BueState == BueState.GefahrRaumFrei) ||
                (this.SchrankenTyp == SchrankenType.Halbschranken && ((this.BueState == BueState.EinfahrtSchrankenGeschlossen && this.ActualBueEinschaltgrund.IsEinschaltungBue()) ||
                                                             (this.BueTypeGleis1 == BueType.UES) || (this.BueTypeGleis1 == BueType.FUE))) ||
                (this.SchrankenTyp == SchrankenType.Keine && ((this.BueState == BueState.Blinklicht && this.ActualBueEinschaltgrund.IsEinschaltungBue()) ||
                (this.BueTypeGleis1 == BueType.UES) || (this.BueTypeGleis1 == BueType.FUE))))
                && !this.IsSelbstblockGleis1)
                return EstwColor.CompleteRailway;

            else if (this.UsedByArrangeRailwayGleis1 &&
                ((this.SchrankenTyp == SchrankenType.Vollschranken && this.BueState == BueState.GefahrRaumFrei) ||
                (this.SchrankenTyp == SchrankenType.Halbschranken && ((this.BueState == BueState.EinfahrtSchrankenGeschlossen && this.ActualBueEinschaltgrund.IsEinschaltungBue()) ||
                                                             (this.BueTypeGleis1 == BueType.UES) || (this.BueTypeGleis1 == BueType.FUE))) ||
                (this.SchrankenTyp == SchrankenType.Keine && ((this.BueState == BueState.Blinklicht && this.ActualBueEinschaltgrund.IsEinschaltungBue()) ||
                (this.BueTypeGleis1 == BueType.UES) || (this.BueTypeGleis1 == BueType.FUE))))
                && !this.IsSelbstblockGleis1)
                return EstwColor.ArrangeRailway;
            else if (this.IsSelbstblockGleis1)
                return EstwColor.WhiteColor;
            else
            {
                // Reached when no route colour applied and the track is not Selbstblock. Yellow
                // needs GFM support and no route at all. A route whose barrier rule failed shows
                // white: for example Halbschranken, a complete route, state Blinklicht and type HP
                // fails the rule and lands here as white.
                if (SupportGfmGleis1 && !this.UsedByCompleteRailwayGleis1 && !this.UsedByArrangeRailwayGleis1)
                    return EstwColor.YellowColor;
                else
                    return EstwColor.WhiteColor;
            }
        }

        /// <summary>
        /// Same rule set as GetStellungsmelderFarbeGleis1, using BueTypeGleis2, SupportGfmGleis2
        /// and the track-2 occupancy, route and Selbstblock flags.
        /// </summary>
        private EstwColor GetStellungsmelderFarbeGleis2()
        {
            if (this.ShowSelectState && (this.SelectStateBrush == SelectStateBrushType.Solid))
                return EstwColor.BlackColor;
            else if (this.OccupyStatusGleis2)
                return EstwColor.RedColor;
            else if (this.UsedByCompleteRailwayGleis2 &&
                ((this.SchrankenTyp == SchrankenType.Vollschranken && this.BueState == BueState.GefahrRaumFrei) ||
                (this.SchrankenTyp == SchrankenType.Halbschranken && ((this.BueState == BueState.EinfahrtSchrankenGeschlossen && this.ActualBueEinschaltgrund.IsEinschaltungBue()) ||
                                                             (this.BueTypeGleis2 == BueType.UES) || (this.BueTypeGleis2 == BueType.FUE))) ||
                (this.SchrankenTyp == SchrankenType.Keine && ((this.BueState == BueState.Blinklicht && this.ActualBueEinschaltgrund.IsEinschaltungBue()) ||
                (this.BueTypeGleis2 == BueType.UES) || (this.BueTypeGleis2 == BueType.FUE))))
                && !this.IsSelbstblockGleis2)
                return EstwColor.CompleteRailway;
            else if (this.UsedByArrangeRailwayGleis2 &&
                ((this.SchrankenTyp == SchrankenType.Vollschranken && this.BueState == BueState.GefahrRaumFrei) ||
                (this.SchrankenTyp == SchrankenType.Halbschranken && ((this.BueState == BueState.EinfahrtSchrankenGeschlossen && this.ActualBueEinschaltgrund.IsEinschaltungBue()) ||
                                                             (this.BueTypeGleis2 == BueType.UES) || (this.BueTypeGleis2 == BueType.FUE))) ||
                (this.SchrankenTyp == SchrankenType.Keine && ((this.BueState == BueState.Blinklicht && this.ActualBueEinschaltgrund.IsEinschaltungBue()) ||
                (this.BueTypeGleis2 == BueType.UES) || (this.BueTypeGleis2 == BueType.FUE))))
                && !this.IsSelbstblockGleis2)
                return EstwColor.ArrangeRailway;
            else if (this.IsSelbstblockGleis2)
                return EstwColor.WhiteColor;
            else
            {
                if (SupportGfmGleis2 && !this.UsedByCompleteRailwayGleis2 && !this.UsedByArrangeRailwayGleis2)
                    return EstwColor.YellowColor;
                else
                    return EstwColor.WhiteColor;
            }
        }
        #endregion
        #region Designerparameter

        /// <summary>
        /// BÜ Gleis 1 ist in einem Selbstblock Streckenabschnitt (default = false)
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        [Category("ESTWDesigner")]
        [Description("BÜ Gleis 1 ist in einem Selbstblock Streckenabschnitt (default = false)")]
        [DisplayName("Selbstblock Gleis 1")]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        public bool IsSelbstblockGleis1
        {
            // Backing field for the Selbstblock flag of track 1; GetStrangFarbeGleis1 and the
            // other track-1 colour helpers read it.
            get { return this.m_bIsSelbstblockGleis1; }
            set
            {
                // Repaints only on a real change. Both this control and m_layerControl are
                // invalidated, because the flag also affects what the layer control draws.
                if (this.m_bIsSelbstblockGleis1 != value)
                {
                    this.m_bIsSelbstblockGleis1 = value;
                    this.Invalidate();
                    this.m_layerControl.Invalidate();
                }
            }
        }

        /// <summary>
        /// BÜ Gleis 2 ist in einem Selbstblock Streckenabschnitt (default = false)
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        [Category("ESTWDesigner")]
        [Description("BÜ Gleis 2 ist in einem Selbstblock Streckenabschnitt (default = false)")]
        [DisplayName("Selbstblock Gleis 2")]
        [ESTWBrowsableAttribute(true)]
        [Browsable(true)]
        public bool IsSelbstblockGleis2
        {
            // Backing field for the track-2 Selbstblock flag.
            get { return this.m_bIsSelbstblockGleis2; }
            set
            {
                // Same change check and double invalidation as IsSelbstblockGleis1.
                if (this.m_bIsSelbstblockGleis2 != value)
                {
                    this.m_bIsSelbstblockGleis2 = value;
                    this.Invalidate();
                    this.m_layerControl.Invalidate();
                }
            }
        }

        #endregion
        #region BlinkensEvents

        /// <summary>
        /// Stores the shared blink phase from the event and repaints, so blinking parts toggle in
        /// step with the event source.
        /// </summary>
        private void Bahnuebergang2Gleisig_EventBlink(object sender, BlinkEventArgs e)
        {
            this.m_bBlinkState = e.BlinkStateOn;
            this.Invalidate();
        }

        #endregion

        /// <summary>
        /// Colour of the element's text. After the yellow case described above, text is red
        /// whenever the crossing is unmonitored. When it is monitored, two things must both hold
        /// for red. The state must be EinfahrtSchrankenGeschlossen, Blinklicht or
        /// AusfahrtSchrankenGeschlossen, or a switch-on reason must be active with either track of
        /// type UES or FUE. The barrier type must be Vollschranken, or either track must be of type
        /// UES or FUE. Example: monitored, Halbschranken, both tracks HP, state Blinklicht: the
        /// second condition fails, so the text is yellow.
        /// </summary>
        private EstwColor GetTextColor()
        {
            // Yellow takes priority during a switch-on or switch-off under auxiliary clear
            // indication with barrier type Vollschranken; that case would otherwise meet the red condition
            // below.
            if (this.Hilfsfreimeldung && this.BueUeberwachung && (this.BueState == BueState.Blinklicht || this.BueState == BueState.AusfahrtSchrankenGeschlossen) &&
               this.SchrankenTyp == SchrankenType.Vollschranken)
                return EstwColor.YellowColor;
            else if (!this.BueUeberwachung || (((this.BueState == BueState.EinfahrtSchrankenGeschlossen) || (this.BueState == BueState.Blinklicht ||
                (this.BueState == BueState.AusfahrtSchrankenGeschlossen)) || (this.ActualBueEinschaltgrund.IsEinschaltungBue() &&
                ((this.BueTypeGleis1 == BueType.UES || this.BueTypeGleis1 == BueType.FUE) ||
                (this.BueTypeGleis2 == BueType.UES || this.BueTypeGleis2 == BueType.FUE)))) &&
                ((this.SchrankenTyp == SchrankenType.Vollschranken) || (this.BueTypeGleis1 == BueType.UES || this.BueTypeGleis1 == BueType.FUE ||
                (this.BueTypeGleis2 == BueType.UES || this.BueTypeGleis2 == BueType.FUE)))))
                return EstwColor.RedColor;
            else
                return EstwColor.YellowColor;
        }

        #region Weichenlaufkette

        /// <summary>
        /// Weichenlaufkette Ausleuchtung anzeigen (default = false)
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        [Category("ESTWDesigner")]
        [Description("Weichenlaufkette Ausleuchtung anzeigen (default = false)")]
        [DisplayName("Weichenlaufkette ein/aus")]
        [ESTWBrowsableAttribute(true)]
        [Browsable(true)]
        public bool ShowWeichenlaufkette
        {
            get { return this.m_bShowWeichenlaufkette; }
            set
            {
                // Repaints this control and the layer control only when the value changes.
                if (this.m_bShowWeichenlaufkette != value)
                {
                    this.m_bShowWeichenlaufkette = value;
                    this.Invalidate();
                    this.m_layerControl.Invalidate();
                }
            }
        }

        #endregion
        #region Dialoge

        /// <summary>
        /// km (default = km 000)
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue("km 000")]
        [Category("ESTWDesigner")]
        [Description("km (default = km 000)")]
        [DisplayName("Km Text")]
        [ESTWBrowsableAttribute(true)]
        [Browsable(true)]
        public string KmText
        {
            // Backing field for the km label; DataProvider copies the provider's KmText into this
            // property.
            get { return this.m_kmText; }
            set
            {
                // Every assignment, even of the same text, clears the stored hit-area size and
                // offset to zero before the text changes, because that area depends on the text.
                this.m_arrangeRailwayHitSize = new Size(0, 0);
                this.m_arrangeRailwayHitOffsetPoint = new Point(0, 0);

                this.m_kmText = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Automatiksperre ändern (default = false)
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        [Category("ESTWDesigner")]
        [Description("Automatiksperre ändern (default = false)")]
        [DisplayName("Automatiksperre")]
        [ESTWBrowsableAttribute(true)]
        [Browsable(true)]
        public bool Automatiksperre
        {
            // Backing field for the automatic lock setting.
            get { return this.m_bAutomatiksperre; }
            set
            {
                if (this.m_bAutomatiksperre != value)
                {
                    // The setting is taken only when track 1 has crossing type HP; for any other
                    // type, assignments are ignored silently.
                    if (BueTypeGleis1 == BueType.HP)
                    {
                        // Only this control is invalidated; the layer control is not repainted for
                        // this setting.
                        this.m_bAutomatiksperre = value;
                        this.Invalidate();
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Maps a point from the element's drawing coordinates to control coordinates with the
        /// current rotation and scale. The GDI+ transforms are prepended, so the point is scaled
        /// first, then rotated, then translated by RotationFixPoint. The final -100 is undone by
        /// the caller, which adds Location + 100. Example with angle 0, scale 1 and fix point (100,
        /// 100): ConnectionPoint1 (-50, 0) becomes (50, 100), then (-50, 0) after the subtraction,
        /// and finally Location.X + 50, Location.Y + 100 in the caller.
        /// </summary>
        private System.Drawing.PointF GetRotatedPoint(System.Drawing.PointF point)
        {
            Graphics newGraphic = this.CreateGraphics();
            // Clears any transform the new Graphics might carry, so only the three transforms
            // below apply.
            newGraphic.ResetTransform();
            newGraphic.TranslateTransform(this.RotationFixPoint.X, this.RotationFixPoint.Y);
            newGraphic.RotateTransform((float)this.RotationAngle);
            newGraphic.ScaleTransform(ScaleFactor, ScaleFactor);

            var transform = newGraphic.Transform;

            var points = new[] { point };

            // TransformPoints writes the result back into the array, so points[0] now holds the
            // mapped point.
            transform.TransformPoints(points);

            points[0].X -= 100;
            points[0].Y -= 100;

            return points[0];
        }

        #region DataProvider
        /// <summary>
        /// Gets or sets the data provider.
        /// </summary>
        /// <value>The data provider.</value>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override IDataProvider DataProvider
        {
            // Reads straight through to the base class; only the setter adds work here.
            get
            {
                return base.DataProvider;
            }
            set
            {
                // The base provider is set first, because the type check below reads the
                // DataProvider property.
                base.DataProvider = value;

                // Removes the connector objects built for the previous provider, so reassigning
                // does not leave duplicates in the layer control. The fields keep their references
                // until they are replaced below.
                if (this.m_PaintObjectLinksGleis1 != null && Layercontrol != null)
                {
                    Layercontrol.RemovePaintObject(this.m_PaintObjectLinksGleis1);
                }

                if (this.m_PaintObjectRechtsGleis1 != null && Layercontrol != null)
                {
                    Layercontrol.RemovePaintObject(this.m_PaintObjectRechtsGleis1);
                }

                if (this.m_PaintObjectLinksGleis2 != null && Layercontrol != null)
                {
                    Layercontrol.RemovePaintObject(this.m_PaintObjectLinksGleis2);
                }

                if (this.m_PaintObjectRechtsGleis2 != null && Layercontrol != null)
                {
                    Layercontrol.RemovePaintObject(this.m_PaintObjectRechtsGleis2);
                }

                // Connector paths and configuration are rebuilt only for a crossing provider. For
                // any other provider, the old connectors are only removed.
                if (DataProvider is IBueDataprovider)
                {
                    IBueDataprovider bueDataProvider = DataProvider as IBueDataprovider;

                    // Builds the connector at connection point 1, the left end of track 1. It is
                    // skipped when the provider has no points for it, so a null or empty array
                    // gives no connector.
                    if (bueDataProvider.ConnectionPoints1 != null && bueDataProvider.ConnectionPoints1.Length > 0)
                    {
                        // The object name joins this control's Name with the array name, which
                        // tells the four connector objects apart.
                        this.m_PaintObjectLinksGleis1 = LayerControl.CreatePaintObject(this, this.Name + "ConnectionPoints1");
                        // Marks the connector as belonging to track 1 and gives it track 1's
                        // road-protection setting and the current selection brush.
                        this.m_PaintObjectLinksGleis1.Gleis1 = true;
                        this.m_PaintObjectLinksGleis1.RoadProtection = this.m_bRoadProtectionGleis1;
                        this.m_PaintObjectLinksGleis1.SelectStateBrush = this.SelectStateBrush;
                        // The path has one more point than the provider array, because slot 0 is
                        // this control's own connection point.
                        PointF[] pointPath = new PointF[bueDataProvider.ConnectionPoints1.Length + 1];

                        // Slot 0 starts at the control's connection point in parent coordinates,
                        // so the drawn line leaves from the element itself.
                        pointPath[0] = this.GetRotatedPoint(this.ConnectionPoint1);

                        //calc the viewpoint
                        pointPath[0].X += (this.Location.X + 100);
                        // The +100 cancels the -100 in GetRotatedPoint, and Location moves the
                        // point from control to parent coordinates.
                        pointPath[0].Y += (this.Location.Y + 100);

                        for (int i = 0; i < bueDataProvider.ConnectionPoints1.Length; i++)
                        {
                            // The provider points are used unchanged, so they are taken to be in
                            // parent coordinates already.
                            pointPath[i + 1] = bueDataProvider.ConnectionPoints1[i];
                        }

                        this.m_PaintObjectLinksGleis1.AddGraphicPath(pointPath);

                        if (Layercontrol != null)
                        {
                            Layercontrol.AddPaintObject(this.m_PaintObjectLinksGleis1);
                        }
                    }

                    // Connector at connection point 2, the right end of track 1. It is built the
                    // same way and also carries track 1's flags.
                    if (bueDataProvider.ConnectionPoints2 != null && bueDataProvider.ConnectionPoints2.Length > 0)
                    {
                        this.m_PaintObjectRechtsGleis1 = LayerControl.CreatePaintObject(this, this.Name + "ConnectionPoints2");
                        this.m_PaintObjectRechtsGleis1.Gleis1 = true;
                        this.m_PaintObjectRechtsGleis1.RoadProtection = this.m_bRoadProtectionGleis1;
                        this.m_PaintObjectRechtsGleis1.SelectStateBrush = this.SelectStateBrush;

                        PointF[] pointPath = new PointF[bueDataProvider.ConnectionPoints2.Length + 1];

                        pointPath[0] = this.GetRotatedPoint(this.ConnectionPoint2);

                        //calc the viewpoint
                        pointPath[0].X += (this.Location.X + 100);
                        pointPath[0].Y += (this.Location.Y + 100);

                        for (int i = 0; i < bueDataProvider.ConnectionPoints2.Length; i++)
                        {
                            pointPath[i + 1] = bueDataProvider.ConnectionPoints2[i];
                        }

                        this.m_PaintObjectRechtsGleis1.AddGraphicPath(pointPath);
                        if (Layercontrol != null)
                        {
                            Layercontrol.AddPaintObject(this.m_PaintObjectRechtsGleis1);
                        }
                    }

                    // Connector at connection point 3, the left end of track 2. Gleis1 = false and
                    // track 2's road-protection setting are used here.
                    if (bueDataProvider.ConnectionPoints3 != null && bueDataProvider.ConnectionPoints3.Length > 0)
                    {
                        this.m_PaintObjectLinksGleis2 = LayerControl.CreatePaintObject(this, this.Name + "ConnectionPoints3");
                        this.m_PaintObjectLinksGleis2.Gleis1 = false;
                        this.m_PaintObjectLinksGleis2.RoadProtection = this.m_bRoadProtectionGleis2;
                        this.m_PaintObjectLinksGleis2.SelectStateBrush = this.SelectStateBrush;
                        PointF[] pointPath = new PointF[bueDataProvider.ConnectionPoints3.Length + 1];

                        pointPath[0] = this.GetRotatedPoint(this.ConnectionPoint3);

                        //calc the viewpoint
                        pointPath[0].X += (this.Location.X + 100);
                        pointPath[0].Y += (this.Location.Y + 100);

                        for (int i = 0; i < bueDataProvider.ConnectionPoints3.Length; i++)
                        {
                            pointPath[i + 1] = bueDataProvider.ConnectionPoints3[i];
                        }

                        this.m_PaintObjectLinksGleis2.AddGraphicPath(pointPath);
                        if (Layercontrol != null)
                        {
                            Layercontrol.AddPaintObject(this.m_PaintObjectLinksGleis2);
                        }
                    }

                    // Connector at connection point 4, the right end of track 2, with the same
                    // track-2 flags.
                    if (bueDataProvider.ConnectionPoints4 != null && bueDataProvider.ConnectionPoints4.Length > 0)
                    {
                        this.m_PaintObjectRechtsGleis2 = LayerControl.CreatePaintObject(this, this.Name + "ConnectionPoints4");
                        this.m_PaintObjectRechtsGleis2.Gleis1 = false;
                        this.m_PaintObjectRechtsGleis2.RoadProtection = this.m_bRoadProtectionGleis2;
                        this.m_PaintObjectRechtsGleis2.SelectStateBrush = this.SelectStateBrush;
                        PointF[] pointPath = new PointF[bueDataProvider.ConnectionPoints4.Length + 1];

                        pointPath[0] = this.GetRotatedPoint(this.ConnectionPoint4);

                        //calc the viewpoint
                        pointPath[0].X += (this.Location.X + 100);
                        pointPath[0].Y += (this.Location.Y + 100);

                        for (int i = 0; i < bueDataProvider.ConnectionPoints4.Length; i++)
                        {
                            pointPath[i + 1] = bueDataProvider.ConnectionPoints4[i];
                        }

                        this.m_PaintObjectRechtsGleis2.AddGraphicPath(pointPath);
                        if (Layercontrol != null)
                        {
                            Layercontrol.AddPaintObject(this.m_PaintObjectRechtsGleis2);
                        }
                    }

                    // Copies the provider's configuration into the control's properties after the
                    // connectors exist. Setters such as IsSelbstblockGleis1 and KmText run their
                    // own repaint logic.
                    this.SupportGfmGleis1 = bueDataProvider.SupportGfmGleis1;
                    this.SupportGfmGleis2 = bueDataProvider.SupportGfmGleis2;
                    this.IsSelbstblockGleis1 = bueDataProvider.IsSelbstblockGleis1;
                    this.IsSelbstblockGleis2 = bueDataProvider.IsSelbstblockGleis2;
                    this.KmText = bueDataProvider.KmText;
                    this.BueType1Nach2 = bueDataProvider.BueType1Nach2;
                    this.BueType2Nach1 = bueDataProvider.BueType2Nach1;
                    this.BueType3Nach4 = bueDataProvider.BueType3Nach4;
                    this.BueType4Nach3 = bueDataProvider.BueType4Nach3;
                    this.SchrankenTyp = bueDataProvider.SchrankenTyp;
                    this.FahrstrassenKontextMenueGleis1 = bueDataProvider.FahrstrassenKontextMenueGleis1;
                    this.FahrstrassenKontextMenueGleis2 = bueDataProvider.FahrstrassenKontextMenueGleis2;
                }

                // Assigning the property to itself makes its setter run again after the provider
                // change.
                this.BueUeberwachung = BueUeberwachung; //Update für AnzeigeText Fahrstrassenkontextmenü                
            }
        }
        #endregion
        #region UiBase

        /// <summary>
        /// Gets the connection point 4 of the movable assembly in drawing area 
        /// (center of the movable assembly = [0,0], x => right, y => down.
        /// </summary>
        /// <value>The connection point 4.</value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsableAttribute(false)]
        [Browsable(false)]
        public System.Drawing.PointF ConnectionPoint4
        {
            // Right end of track 2. Track 2 lies 60 units below track 1, with the element's centre
            // at the origin.
            get { return new System.Drawing.PointF(50, 60); }
        }

        /// <summary>
        /// Gets the connection point 3 of the movable assembly in drawing area 
        /// (center of the movable assembly = [0,0], x => right, y => down.
        /// </summary>
        /// <value>The connection point 3.</value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsableAttribute(false)]
        [Browsable(false)]
        public System.Drawing.PointF ConnectionPoint3
        {
            // Left end of track 2, paired with ConnectionPoints3 in DataProvider.
            get { return new System.Drawing.PointF(-50, 60); }

        }

        /// <summary>
        /// Gets the connection point2 of the movable assembly in drawing area 
        /// (center of the movable assembly = [0,0], x => right, y => down.
        /// </summary>
        /// <value>The connection point2.</value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsableAttribute(false)]
        [Browsable(false)]
        public System.Drawing.PointF ConnectionPoint2
        {
            // Right end of track 1, on the horizontal axis 50 units from the centre.
            get { return new System.Drawing.PointF(50, 0); }
        }

        /// <summary>
        /// Gets the connection points of the movable assembly in drawing area 
        /// (center of the movable assembly = [0,0], x => right, y => down.
        /// </summary>
        /// <value>The connection points.</value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsableAttribute(false)]
        [Browsable(false)]
        [ReadOnly(true)]
        public override System.Drawing.PointF[] ConnectionPoints
        {
            // Returns a new array on each call, in the order 1, 2, 3, 4: track 1 left and right,
            // then track 2 left and right.
            get { return new System.Drawing.PointF[] { this.ConnectionPoint1, this.ConnectionPoint2, this.ConnectionPoint3, this.ConnectionPoint4 }; }
        }

        /// <summary>
        /// Gets the connection point 1 of the movable assembly in drawing area 
        /// (center of the movable assembly = [0,0], x => right, y => down.
        /// </summary>
        /// <value>The connection point 1.</value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsableAttribute(false)]
        [Browsable(false)]
        public System.Drawing.PointF ConnectionPoint1
        {
            // Left end of track 1. Its mirror image is ConnectionPoint2.
            get { return new System.Drawing.PointF(-50, 0); }
        }
        #endregion
    }
}
