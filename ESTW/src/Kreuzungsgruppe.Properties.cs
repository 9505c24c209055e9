/*
 * Draws the state of a crossing control and configures it from its data provider. Colour helpers
 * map the control's state flags to indicator and text colours, each in a fixed order of priority.
 * Leg start points, connection points and the fixed overlay and select geometry depend on
 * Mountdirection or on constants. The DataProvider setter is the main path: it removes earlier leg
 * paint objects from the layer control and builds a new path for each leg the provider supplies,
 * starting at the leg start point transformed by GetRotatedPoint. It then copies the switch
 * configuration into the designer properties, whose setters invalidate the control and often the
 * layer control, and several of them clear cached hit sizes and offsets.
 */
namespace ESTW
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Resources;

    using ESTW.ClientServerInterfaces.ESTWStellwerk;
    using System.ComponentModel;

    /// <summary>
    /// Bedienelement Kreuzungsgruppe.
    /// </summary>
    public sealed partial class Kreuzungsgruppe : UiBase
    {
        /// <summary>
        /// GetStellungsVerschlussMelder4Farbe.
        /// </summary>
        /// <returns>EstwColor.</returns>
        private EstwColor GetStellungsVerschlussMelder4Farbe()
        {
            // The checks run in a fixed order and the first match wins. With the select state
            // shown and a solid select brush, the indicator is black whatever the occupancy,
            // locking or flank state.
            if (ShowSelectState && SelectStateBrush == SelectStateBrushType.Solid)
            {
                return EstwColor.BlackColor;
            }

            // With no track-vacancy detection on any of the four legs the indicator is white.
            // Because this check comes before OccupyStatus, occupancy is never shown red on such a
            // crossing.
            if (!SupportGfmStrang1 && !SupportGfmStrang2 && !SupportGfmStrang3 && !SupportGfmStrang4)
            {
                return EstwColor.WhiteColor;
            }

            // Occupancy is checked before the route and flank states, so an occupied crossing with
            // detection shows red even while locked in a route.
            if (OccupyStatus)
            {
                return EstwColor.RedColor;
            }

            // Only the Abzweig2und4unten and Kreuzung3und4schraeg illuminations show locking together with the route state.
            // Every other illumination shows only flank protection.
            if (Illumination == KreuzungsweichenAusleuchtung.Abzweig2und4unten ||
                Illumination == KreuzungsweichenAusleuchtung.Kreuzung3und4schraeg)
            {
                // 			GVerG
                // 			Gv
                // 			kein Schutz
                if (DeliversFlankprotectionCD_B)
                {
                    // Providing flank protection is checked first, so it gives the complete-route
                    // colour even when VerschlussCD_B is false.
                    return EstwColor.CompleteRailway;
                }
                else if (VerschlussCD_B && UsedByCompleteRailway)
                {
                    // A locked crossing that belongs to a complete route gets the same colour as
                    // the flank-protection case.
                    return EstwColor.CompleteRailway;
                }
                else if (VerschlussCD_B && UsedByArrangeRailway)
                {
                    // This branch is reached only when the crossing is not in a complete route, so
                    // locking inside an arranged route shows the arranged-route colour. For
                    // example, VerschlussCD_B = true, UsedByCompleteRailway = false and
                    // UsedByArrangeRailway = true give ArrangeRailway.
                    return EstwColor.ArrangeRailway;
                }
                else
                {
                    // Not locked, or locked with neither route flag set: the indicator stays
                    // white.
                    return EstwColor.WhiteColor;
                }
            }
            else
            {
                // The other illuminations ignore VerschlussCD_B and both route flags. Only flank
                // protection changes the colour here.
                if (DeliversFlankprotectionCD_B)
                {
                    return EstwColor.CompleteRailway;
                }
                else
                {
                    return EstwColor.WhiteColor;
                }
            }
        }

        /// <summary>
        /// Kreuzungsgruppe_EventBlink.
        /// </summary>
        /// <param name="sender">Object Absender.</param>
        /// <param name="e">Blink Event Args.</param>
        private void Kreuzungsgruppe_EventBlink(object sender, BlinkEventArgs e)
        {
            // Stores the phase delivered by the blink event in m_bBlinkState and invalidates the
            // control, so the next paint runs with that phase.
            m_bBlinkState = e.BlinkStateOn;
            Invalidate();
        }

        /// <summary>
        /// GetTextColorAB_A.
        /// </summary>
        /// <returns>EstwColor.</returns>
        private EstwColor GetTextColorAB_A()
        {
            // Priority for the A/B or A label: taking flank protection comes first, then the
            // protection against changing position (white), else yellow. With
            // TakesFlankprotectionAB_A and ChangePositionProtection both true the result is
            // CompleteRailway.
            if (TakesFlankprotectionAB_A)
            {
                return EstwColor.CompleteRailway;
            }
            else if (ChangePositionProtection)
            {
                return EstwColor.WhiteColor;
            }
            else
            {
                return EstwColor.YellowColor;
            }
        }

        /// <summary>
        /// GetTextColorCD_B.
        /// </summary>
        /// <returns>EstwColor.</returns>
        private EstwColor GetTextColorCD_B()
        {
            // Uses the same priority as GetTextColorAB_A, with the C/D or B flank flag.
            // ChangePositionProtection is one flag shared by both labels, so it turns both white
            // at the same time.
            if (TakesFlankprotectionCD_B)
            {
                return EstwColor.CompleteRailway;
            }

            if (ChangePositionProtection)
            {
                return EstwColor.WhiteColor;
            }
            else
            {
                return EstwColor.YellowColor;
            }
        }

        /// <summary>
        /// Berechnung der PointF für die Anzeige der Schenkelgleise mit um den Kreuzungsmittelpunkt gedrehter Schenkel.
        /// </summary>
        /// <param name="point">Point to rotate.</param>
        /// <returns>PointF.</returns>
        private PointF GetRotatedPoint(PointF point)
        {
            // A Graphics object is used here only to build a transform matrix. Nothing is drawn
            // with it.
            var graphics = this.CreateGraphics();
            // Starting from the identity keeps any transform already on the new Graphics out of
            // the result.
            graphics.ResetTransform();
            // GDI+ prepends each transform by default. The matrix built from translate, rotate and
            // scale therefore applies them to a point in reverse: scale by ScaleFactor first, then
            // rotate by RotationAngle degrees, then move by RotationFixPoint.
            graphics.TranslateTransform(RotationFixPoint.X, RotationFixPoint.Y);
            graphics.RotateTransform(RotationAngle);
            graphics.ScaleTransform(ScaleFactor, ScaleFactor);
            // Graphics.Transform returns a copy of the current matrix, so it can be used after
            // these calls.
            var matrix = graphics.Transform;

            PointF[] p = { point };
            // TransformPoints writes the result back into the array in place, which is why the
            // point is wrapped in a one-element array.
            matrix.TransformPoints(p);

            // The 100 subtracted from each coordinate is added back by the DataProvider setter
            // together with Location. Example: point (36, 0), angle 0, scale 1 and fix point (50,
            // 40) give (86, 40), then (-14, -60) here. With Location (200, 300) the setter ends at
            // (286, 340).
            p[0].X -= 100;
            p[0].Y -= 100;
            return p[0];
        }

        /// <summary>
        /// Provides the DataProvider to the control.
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
                // The base value is set first, because the code below reads this.DataProvider and
                // must see the new provider.
                base.DataProvider = value;

                // Paint objects from an earlier provider are taken off the layer control before
                // new ones are built. The fields keep their references, so a leg the new provider
                // does not supply still points at the removed object.
                if (m_PaintObjectKreuzungVorSchenkel1 != null)
                {
                    if (Layercontrol != null)
                    {
                        Layercontrol.RemovePaintObject(m_PaintObjectKreuzungVorSchenkel1);
                    }
                }

                if (m_PaintObjectKreuzungVorSchenkel2 != null)
                {
                    if (Layercontrol != null)
                    {
                        Layercontrol.RemovePaintObject(m_PaintObjectKreuzungVorSchenkel2);
                    }
                }

                if (m_PaintObjectKreuzungVorSchenkel3 != null)
                {
                    if (Layercontrol != null)
                    {
                        Layercontrol.RemovePaintObject(m_PaintObjectKreuzungVorSchenkel3);
                    }
                }

                if (m_PaintObjectKreuzungVorSchenkel4 != null)
                {
                    if (Layercontrol != null)
                    {
                        Layercontrol.RemovePaintObject(m_PaintObjectKreuzungVorSchenkel4);
                    }
                }

                // Only a crossing data provider rebuilds legs and copies configuration. Any other
                // provider only removes the old leg objects, and then the final re-assignment
                // still runs.
                if (this.DataProvider is IKreuzungsDataprovider)
                {
                    var pDataProvider = (IKreuzungsDataprovider)this.DataProvider;

                    if (pDataProvider.KreuzungVorSchenkel1 != null && pDataProvider.KreuzungVorSchenkel1.Length > 0)
                    {
                        // The paint object is created through LayerControl and registered through
                        // the Layercontrol instance. The name is the control name with a per-leg
                        // suffix.
                        m_PaintObjectKreuzungVorSchenkel1 = LayerControl.CreatePaintObject(this, Name + "KreuzungVorSchenkel1");
                        // The path has one more point than the provider's array. Slot 0 holds the
                        // transformed leg start on the crossing and the rest hold the provider's
                        // points; 3 provider points give a 4-point path.
                        var circlength = new PointF[pDataProvider.KreuzungVorSchenkel1.Length + 1];

                        // drehen der Schenkelgleise um den Mittelpunkt der Kreuzungen

                        circlength[0] = this.GetRotatedPoint(this.Weichenschenkel1Point);

                        // Adds the control's Location to make the point absolute and restores the
                        // 100 that GetRotatedPoint subtracted.
                        circlength[0].X = circlength[0].X + this.Location.X + 100;
                        circlength[0].Y = circlength[0].Y + this.Location.Y + 100;

                        // The provider's points are copied unchanged and in order after the start
                        // point.
                        for (int ix = 0; ix < pDataProvider.KreuzungVorSchenkel1.Length; ix++)
                        {
                            circlength[ix + 1] = pDataProvider.KreuzungVorSchenkel1[ix];
                        }

                        // The resulting path runs from the crossing's leg start through every
                        // provider point.
                        m_PaintObjectKreuzungVorSchenkel1.AddGraphicPath(circlength);
                        // Without a Layercontrol the paint object is still built and kept in the
                        // field, but it is not registered for drawing.
                        if (Layercontrol != null)
                        {
                            Layercontrol.AddPaintObject(m_PaintObjectKreuzungVorSchenkel1);
                        }
                    }

                    // Leg 2 follows the same steps as leg 1, starting from Weichenschenkel2Point.
                    if (pDataProvider.KreuzungVorSchenkel2 != null && pDataProvider.KreuzungVorSchenkel2.Length > 0)
                    {
                        m_PaintObjectKreuzungVorSchenkel2 = LayerControl.CreatePaintObject(this, Name + "KreuzungVorSchenkel2");
                        var circlength = new PointF[pDataProvider.KreuzungVorSchenkel2.Length + 1];

                        // drehen der Schenkelgleise um den Mittelpunkt der Kreuzungen

                        circlength[0] = this.GetRotatedPoint(this.Weichenschenkel2Point);

                        circlength[0].X = circlength[0].X + this.Location.X + 100;
                        circlength[0].Y = circlength[0].Y + this.Location.Y + 100;
                        for (int ix = 0; ix < pDataProvider.KreuzungVorSchenkel2.Length; ix++)
                        {
                            circlength[ix + 1] = pDataProvider.KreuzungVorSchenkel2[ix];
                        }

                        m_PaintObjectKreuzungVorSchenkel2.AddGraphicPath(circlength);
                        if (Layercontrol != null)
                        {
                            Layercontrol.AddPaintObject(m_PaintObjectKreuzungVorSchenkel2);
                        }
                    }

                    // Leg 3 follows the same steps, starting from Weichenschenkel3Point.
                    if (pDataProvider.KreuzungVorSchenkel3 != null && pDataProvider.KreuzungVorSchenkel3.Length > 0)
                    {
                        m_PaintObjectKreuzungVorSchenkel3 = LayerControl.CreatePaintObject(this, Name + "KreuzungVorSchenkel3");
                        var circlength = new PointF[pDataProvider.KreuzungVorSchenkel3.Length + 1];

                        // drehen der Schenkelgleise um den Mittelpunkt der Kreuzungen

                        circlength[0] = this.GetRotatedPoint(this.Weichenschenkel3Point);

                        circlength[0].X = circlength[0].X + this.Location.X + 100;
                        circlength[0].Y = circlength[0].Y + this.Location.Y + 100;
                        for (int ix = 0; ix < pDataProvider.KreuzungVorSchenkel3.Length; ix++)
                        {
                            circlength[ix + 1] = pDataProvider.KreuzungVorSchenkel3[ix];
                        }

                        m_PaintObjectKreuzungVorSchenkel3.AddGraphicPath(circlength);
                        if (Layercontrol != null)
                        {
                            Layercontrol.AddPaintObject(m_PaintObjectKreuzungVorSchenkel3);
                        }
                    }

                    // Leg 4 follows the same steps, starting from Weichenschenkel4Point.
                    if (pDataProvider.KreuzungVorSchenkel4 != null && pDataProvider.KreuzungVorSchenkel4.Length > 0)
                    {
                        m_PaintObjectKreuzungVorSchenkel4 = LayerControl.CreatePaintObject(this, Name + "KreuzungVorSchenkel4");
                        var circlength = new PointF[pDataProvider.KreuzungVorSchenkel4.Length + 1];

                        // drehen der Schenkelgleise um den Mittelpunkt der Kreuzungen

                        circlength[0] = this.GetRotatedPoint(this.Weichenschenkel4Point);

                        circlength[0].X = circlength[0].X + this.Location.X + 100;
                        circlength[0].Y = circlength[0].Y + this.Location.Y + 100;
                        for (int ix = 0; ix < pDataProvider.KreuzungVorSchenkel4.Length; ix++)
                        {
                            circlength[ix + 1] = pDataProvider.KreuzungVorSchenkel4[ix];
                        }

                        m_PaintObjectKreuzungVorSchenkel4.AddGraphicPath(circlength);
                        if (Layercontrol != null)
                        {
                            Layercontrol.AddPaintObject(m_PaintObjectKreuzungVorSchenkel4);
                        }
                    }

                    // Only a crossing switch takes the provider's drive count. A plain crossing is
                    // given zero drives.
                    if (pDataProvider.IsKreuzungsweiche)
                    {
                        DriveCount = pDataProvider.DriveCount;
                    }
                    else
                    {
                        DriveCount = 0;
                    }

                    // The values below go through their property setters, which invalidate and
                    // clear hit caches only when a value actually changes.
                    CrossingSwitchtype = pDataProvider.CrossingSwitchtype;

                    ShowTextOnRightSide = pDataProvider.ShowTextOnRightSide;

                    SupportGfmStrang1 = pDataProvider.SupportGfmStrang1;
                    SupportGfmStrang2 = pDataProvider.SupportGfmStrang2;
                    SupportGfmStrang3 = pDataProvider.SupportGfmStrang3;
                    SupportGfmStrang4 = pDataProvider.SupportGfmStrang4;

                    EkwType = pDataProvider.EkwTyp;

                    // The leg command text is set only for a crossing switch whose drive count is
                    // not 1: "AB" for a DKW, "A" for any other type. With one drive, or for a
                    // plain crossing, m_strSchenkelStellbefehl keeps its earlier value.
                    if (DriveCount != 1)
                    {
                        if (pDataProvider.IsKreuzungsweiche)
                        {
                            if (CrossingSwitchtype == KreuzungsweichenTyp.DKW)
                            {
                                m_strSchenkelStellbefehl = "AB";
                            }
                            else
                            {
                                m_strSchenkelStellbefehl = "A";
                            }
                        }
                    }
                }

                // Assigns the property its own value, which runs its setter again with the new
                // provider in place. This runs whichever type of provider was set.
                WeichenueberwachungAB_A = WeichenueberwachungAB_A;
            }
        }

        /// <summary>
        /// Schenkel Start Punkt 4 (abhängig von Einbaurichtung).
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsable(false)]
        [Browsable(false)]
        public PointF Weichenschenkel4Point
        {
            get
            {
                // Legs 3 and 4 sit 30 units above and below the centre. Switching the mount
                // direction mirrors their X offset of 14.5 to the other side.
                if (Mountdirection == MountDirection.Mount_linksobenrechtsunten)
                {
                    return new PointF(14.5f, 30.0f);
                }
                else
                {
                    return new PointF(-14.5f, 30.0f);
                }
            }
        }

        /// <summary>
        /// Schenkel Start Punkt 3 (abhängig von Einbaurichtung).
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsable(false)]
        [Browsable(false)]
        public PointF Weichenschenkel3Point
        {
            get
            {
                // Leg 3 is the point reflection of leg 4 through the centre: (-14.5, -30) against
                // (14.5, 30) in the first mount direction, with both X signs flipped in the other.
                if (Mountdirection == MountDirection.Mount_linksobenrechtsunten)
                {
                    return new PointF(-14.5f, -30f);
                }
                else
                {
                    return new PointF(14.5f, -30f);
                }
            }
        }

        /// <summary>
        /// Schenkel Start Punkt 2 (abhängig von Einbaurichtung).
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsable(false)]
        [Browsable(false)]
        public PointF Weichenschenkel2Point
        {
            get
            {
                // Leg 2 lies on the horizontal axis opposite leg 1. Its offset is 37 units left in
                // the first mount direction and 36 units right in the other.
                if (Mountdirection == MountDirection.Mount_linksobenrechtsunten)
                {
                    return new PointF(-37f, 0.0f);
                }
                else
                {
                    return new PointF(36f, 0.0f);
                }
            }
        }

        /// <summary>
        /// ConnectionPoints (read only Version).
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsable(false)]
        [Browsable(false)]
        [ReadOnly(true)]
        public override PointF[] ConnectionPoints
        {
            get
            {
                // Returns a new array on each call, in the order leg 1 to leg 4, so the connection
                // points follow Mountdirection at once.
                return new[] { this.Weichenschenkel1Point, this.Weichenschenkel2Point, this.Weichenschenkel3Point, this.Weichenschenkel4Point };
            }
        }

        /// <summary>
        /// Schenkel Start Punkt 1 (abhängig von Einbaurichtung).
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsable(false)]
        [Browsable(false)]
        public PointF Weichenschenkel1Point
        {
            get
            {
                if (Mountdirection == MountDirection.Mount_linksobenrechtsunten)
                {
                    return new PointF(36f, 0.0f);
                }
                else
                {
                    return new PointF(-36f, 0.0f);
                }
            }
        }

        /// <summary>
        /// SelectStateOffsetPoint (overridable version).
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsable(false)]
        [Browsable(false)]
        public override Point SelectStateOffsetPoint
        {
            get
            {
                // The offset is fixed. The setter discards its value, so the select area always
                // starts at (-35, -28).
                return new Point(-35, -28);
            }

            set
            {
            }
        }

        /// <summary>
        /// ResetSelectStateOffsetPoint (overridable version).
        /// </summary>
        public override void ResetSelectStateOffsetPoint()
        {
            // The assignment reaches the empty setter, so the reset has no effect beyond leaving
            // the fixed value in place.
            this.SelectStateOffsetPoint = new Point(-35, -28);
        }

        /// <summary>
        /// ShouldSerializeSelectStateOffsetPoint (overridable version).
        /// </summary>
        /// <returns>Boolean.</returns>
        public override bool ShouldSerializeSelectStateOffsetPoint()
        {
            // Because the getter always returns (-35, -28), this returns false and the value is
            // never written by the designer.
            return !this.SelectStateOffsetPoint.Equals(new Point(-35, -28));
        }

        /// <summary>
        /// OverlayOffsetPoint (overridable version).
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsable(false)]
        [Browsable(false)]
        public override Point OverlayOffsetPoint
        {
            get
            {
                // Fixed like the select-state offset. Together with OverlaySize 72 by 56, the
                // overlay covers X from -35 to 37 and Y from -28 to 28.
                return new Point(-35, -28);
            }

            set
            {
            }
        }

        /// <summary>
        /// ResetOverlayOffsetPoint (overridable version).
        /// </summary>
        public override void ResetOverlayOffsetPoint()
        {
            // The empty setter ignores this assignment, so the overlay offset stays fixed.
            this.OverlayOffsetPoint = new Point(-35, -28);
        }

        /// <summary>
        /// ShouldSerializeOverlayOffsetPoint (overridable version).
        /// </summary>
        /// <returns>Boolean.</returns>
        public override bool ShouldSerializeOverlayOffsetPoint()
        {
            // Always false, since the getter returns the compared constant.
            return !this.OverlayOffsetPoint.Equals(new Point(-35, -28));
        }

        /// <summary>
        /// OverlaySize (overridable version).
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsable(false)]
        [Browsable(false)]
        public override Size OverlaySize
        {
            get
            {
                // The setter discards its value, so the overlay size is always 72 by 56.
                return new Size(72, 56);
            }

            set
            {
            }
        }

        /// <summary>
        /// ResetOverlaySize (overridable version).
        /// </summary>
        public override void ResetOverlaySize()
        {
            // The setter is empty, so this reset changes nothing.
            this.OverlaySize = new Size(72, 56);
        }

        /// <summary>
        /// ShouldSerializeOverlaySize (overridable version).
        /// </summary>
        /// <returns>Boolean.</returns>
        public override bool ShouldSerializeOverlaySize()
        {
            // Always false, because OverlaySize never differs from 72 by 56.
            return !this.OverlaySize.Equals(new Size(72, 56));
        }

        /// <summary>
        /// SelectStateSize (overridable version).
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsable(false)]
        [Browsable(false)]
        public override Size SelectStateSize
        {
            get
            {
                // The select-state area matches the overlay: 72 by 56, and the setter discards its
                // value.
                return new Size(72, 56);
            }

            set
            {
            }
        }

        /// <summary>
        /// ResetSelectStateSize (overridable version).
        /// </summary>
        public override void ResetSelectStateSize()
        {
            // The empty setter ignores this assignment.
            this.SelectStateSize = new Size(72, 56);
        }

        /// <summary>
        /// ShouldSerializeSelectStateSize (overridable version).
        /// </summary>
        /// <returns>Boolean.</returns>
        public override bool ShouldSerializeSelectStateSize()
        {
            // Always false, so the size is never serialized.
            return !this.SelectStateSize.Equals(new Size(72, 56));
        }

        /// <summary>
        /// SymbolHitOffsetPoint.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsable(false)]
        [Browsable(false)]
        public override Point SymbolHitOffsetPoint
        {
            get
            {
                // The symbol hit area is fixed at the origin with zero size, and the setter
                // ignores its value.
                return new Point(0, 0);
            }

            set
            {
            }
        }

        /// <summary>
        /// SymbolHitSize.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsable(false)]
        [Browsable(false)]
        public override Size SymbolHitSize
        {
            get
            {
                // A zero size gives this control an empty symbol hit area.
                return new Size(0, 0);
            }

            set
            {
            }
        }

        /// <summary>
        /// ChangePositionProtection.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        [Category("ESTWDesigner")]
        [Description("Gegen Umstellen gesperrt (default = false)")]
        [DisplayName("Umstellsperre")]
        [DefaultValue(false)]
        public bool ChangePositionProtection
        {
            get
            {
                return m_bChangePositionProtection;
            }

            set
            {
                // Both the control and the layer control are invalidated, and only on a real
                // change. The layer control holds the leg paint objects. This flag also drives the
                // white case of both text colours.
                if (m_bChangePositionProtection != value)
                {
                    m_bChangePositionProtection = value;

                    Invalidate();
                    m_layerControl.Invalidate();
                }
            }
        }

        /// <summary>
        /// Merker string.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        [Category("ESTWDesigner")]
        [Description("Merker Text z.B. OB=Oberleitung fehlt (default = Leertext)")]
        [DisplayName("Merker")]
        [DefaultValue("")]
        public string Merker
        {
            get
            {
                return m_Merker;
            }

            set
            {
                // Changing the Merker text clears the cached arranged-route hit size and offset.
                // It also sets OberleitungOff on each leg paint object that exists, from whether
                // the new text contains "OB".
                if (m_Merker != value)
                {
                    m_arrangeRailwayHitSize = new Size(0, 0);
                    m_arrangeRailwayHitOffsetPoint = new Point(0, 0);

                    m_Merker = value;

                    if (m_PaintObjectKreuzungVorSchenkel1 != null)
                    {
                        m_PaintObjectKreuzungVorSchenkel1.OberleitungOff = MerkerTextObExist;
                    }

                    if (m_PaintObjectKreuzungVorSchenkel2 != null)
                    {
                        m_PaintObjectKreuzungVorSchenkel2.OberleitungOff = MerkerTextObExist;
                    }

                    if (m_PaintObjectKreuzungVorSchenkel3 != null)
                    {
                        m_PaintObjectKreuzungVorSchenkel3.OberleitungOff = MerkerTextObExist;
                    }

                    if (m_PaintObjectKreuzungVorSchenkel4 != null)
                    {
                        m_PaintObjectKreuzungVorSchenkel4.OberleitungOff = MerkerTextObExist;
                    }

                    Invalidate();
                    m_layerControl.Invalidate();
                }
            }
        }

        /// <summary>
        /// MerkerText.
        /// </summary>
        private string MerkerText
        {
            get
            {
                // Removes every "OB " and then every "OB" anywhere in Merker, and appends a space
                // if something was removed and text is left. "OB XY" gives "XY ", "OB" gives "",
                // "AB" stays "AB", and "KOBE" gives "KE ". A null or empty Merker is returned
                // unchanged.
                string MB = Merker;
                if (!string.IsNullOrEmpty(Merker))
                {
                    MB = Merker.Replace("OB ", "");
                    MB = MB.Replace("OB", "");

                    if (MB != Merker && MB != "")
                    {
                        MB = MB + " ";
                    }
                }

                return MB;
            }
        }

        /// <summary>
        /// MerkerTextObExist.
        /// </summary>
        private bool MerkerTextObExist
        {
            get
            {
                // True exactly when MerkerText removed at least one "OB". A null or empty Merker
                // gives false.
                return MerkerText != Merker;
            }
        }

        /// <summary>
        /// SupportGfmStrang1.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        [Category("ESTWDesigner")]
        [Description("Kreuzung hat Gleisfreimeldung am Strang 1 (default = true)")]
        [DisplayName("GFM Strang 1 vorhanden")]
        [DefaultValue(true)]
        public bool SupportGfmStrang1
        {
            get
            {
                return m_SupportGfmStrang1;
            }

            set
            {
                // GetStellungsVerschlussMelder4Farbe reads the four detection flags. The indicator
                // falls back to white only when all four are false.
                if (m_SupportGfmStrang1 != value)
                {
                    m_SupportGfmStrang1 = value;

                    Invalidate();
                    m_layerControl.Invalidate();
                }
            }
        }

        /// <summary>
        /// SupportGfmStrang2.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        [Category("ESTWDesigner")]
        [Description("Kreuzung hat Gleisfreimeldung am Strang 2 (default = true)")]
        [DisplayName("GFM Strang 2 vorhanden")]
        [DefaultValue(true)]
        public bool SupportGfmStrang2
        {
            get
            {
                return m_SupportGfmStrang2;
            }

            set
            {
                if (m_SupportGfmStrang2 != value)
                {
                    m_SupportGfmStrang2 = value;

                    Invalidate();
                    m_layerControl.Invalidate();
                }
            }
        }

        /// <summary>
        /// SupportGfmStrang3.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        [Category("ESTWDesigner")]
        [Description("Kreuzung hat Gleisfreimeldung am Strang 3 (default = true)")]
        [DisplayName("GFM Strang 3 vorhanden")]
        [DefaultValue(true)]
        public bool SupportGfmStrang3
        {
            get
            {
                return m_SupportGfmStrang3;
            }

            set
            {
                if (m_SupportGfmStrang3 != value)
                {
                    m_SupportGfmStrang3 = value;

                    Invalidate();
                    m_layerControl.Invalidate();
                }
            }
        }

        /// <summary>
        /// SupportGfmStrang4.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        [Category("ESTWDesigner")]
        [Description("Kreuzung hat Gleisfreimeldung am Strang 4 (default = true)")]
        [DisplayName("GFM Strang 4 vorhanden")]
        [DefaultValue(true)]
        public bool SupportGfmStrang4
        {
            get
            {
                return m_SupportGfmStrang4;
            }

            set
            {
                if (m_SupportGfmStrang4 != value)
                {
                    m_SupportGfmStrang4 = value;

                    Invalidate();
                    m_layerControl.Invalidate();
                }
            }
        }

        /// <summary>
        /// RoadProtection.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        [Category("ESTWDesigner")]
        [Description("Gegen Befahren gesperrt (default = false)")]
        [DisplayName("Befahrsperre")]
        [DefaultValue(false)]
        public bool RoadProtection
        {
            get
            {
                return m_bRoadProtection;
            }

            set
            {
                if (m_bRoadProtection != value)
                {
                    // Only changes cause a repaint of the control and the layer control.
                    m_bRoadProtection = value;

                    Invalidate();
                    m_layerControl.Invalidate();
                }
            }
        }

        /// <summary>
        /// ChangePositionRequestAB_A.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        [Category("ESTWDesigner")]
        [Description("Aufforderung zum Umstellen A/B oder A (default = false)")]
        [DisplayName("Umstellaufforderung A/B oder A")]
        [DefaultValue(false)]
        public bool ChangePositionRequestAB_A
        {
            get
            {
                return m_bChangePositionRequestAB_A;
            }

            set
            {
                if (m_bChangePositionRequestAB_A != value)
                {
                    m_bChangePositionRequestAB_A = value;
                    // Sets the blinking flag for the A/B or A lock to the same value as the
                    // request, so clearing the request stops that blinking. Only the control
                    // itself is invalidated, not the layer control.
                    m_bVerschlussBlinkingAB_A = value; // Blinkfunktion

                    Invalidate();
                }
            }
        }

        /// <summary>
        /// ChangePositionRequestCD_B.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        [Category("ESTWDesigner")]
        [Description("Aufforderung zum Umstellen C/D oder B (default = false)")]
        [DisplayName("Umstellaufforderung C/D oder B")]
        [DefaultValue(false)]
        public bool ChangePositionRequestCD_B
        {
            get
            {
                return m_bChangePositionRequestCD_B;
            }

            set
            {
                if (m_bChangePositionRequestCD_B != value)
                {
                    m_bChangePositionRequestCD_B = value;
                    // Works like the A/B or A request, but for the C/D or B half.
                    m_bVerschlussBlinkingCD_B = value; // Blinkfunktion

                    Invalidate();
                }
            }
        }

        /// <summary>
        /// OccupyStatus.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        [Category("ESTWDesigner")]
        [Description("Weiche durch Zug/Lok besetzt (default = false)")]
        [DisplayName("Besetzt")]
        [DefaultValue(false)]
        public bool OccupyStatus
        {
            get
            {
                return m_bOccupyStatus;
            }

            set
            {
                if (m_bOccupyStatus != value)
                {
                    // Repaints both the control and the legs on the layer control. In
                    // GetStellungsVerschlussMelder4Farbe this flag outranks every route and flank
                    // state.
                    m_bOccupyStatus = value;

                    Invalidate();
                    m_layerControl.Invalidate();
                }
            }
        }

        /// <summary>
        /// CrossingSwitchtype.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        [Category("ESTWDesigner")]
        [Description("Umstellmöglichkeiten der Kreuzungsweiche (default = DKW)")]
        [DisplayName("Kreuzungsweichen Typ")]
        [DefaultValue(KreuzungsweichenTyp.DKW)]
        public KreuzungsweichenTyp CrossingSwitchtype
        {
            get
            {
                return m_KreuzungsweichenTyp;
            }

            set
            {
                if (m_KreuzungsweichenTyp != value)
                {
                    // A new switch type clears the cached text and arranged-route hit sizes and
                    // offsets to zero, because the label layout depends on the type.
                    m_KreuzungsweichenTyp = value;
                    m_textHitSize = new Size(0, 0);
                    m_textHitOffsetPoint = new Point(0, 0);
                    m_arrangeRailwayHitSize = new Size(0, 0);
                    m_arrangeRailwayHitOffsetPoint = new Point(0, 0);
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// TextColor (overridable version).
        /// </summary>
        [ESTWBrowsable(false)]
        public new EstwColor TextColor
        {
            get
            {
                return base.TextColor;
            }

            set
            {
                // Hides the base property with ESTWBrowsable(false) and passes reads and writes
                // straight through.
                base.TextColor = value;
            }
        }

        /// <summary>
        /// Text (overridable version).
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        [Category("ESTWDesigner")]
        [Description("Text (default = XXX)")]
        [DisplayName("Symbol Text")]
        [DefaultValue("XXX")]
        public override string Text
        {
            get
            {
                return base.Text;
            }

            set
            {
                // The arranged-route hit cache is cleared on every assignment, even when the text
                // is unchanged.
                m_arrangeRailwayHitSize = new Size(0, 0);
                m_arrangeRailwayHitOffsetPoint = new Point(0, 0);

                base.Text = value;
                // While initializing, the text rectangle is kept and the layer control is not
                // invalidated. Afterwards, each new text clears m_rectText and repaints the layer.
                if (!m_bInitializing)
                {
                    m_rectText = new Rectangle();
                    m_layerControl.Invalidate();
                }
            }
        }

        /// <summary>
        /// SelectStateBrush. 
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        [Category("ESTWDesigner")]
        [Description("SelectState Brush (default = Hatch) für den ESTW SelectState")]
        [DisplayName("Selektion Füllmuster")]
        [DefaultValue(SelectStateBrushType.Hatch)]
        public override SelectStateBrushType SelectStateBrush
        {
            get
            {
                return base.SelectStateBrush;
            }

            set
            {
                if (base.SelectStateBrush != value)
                {
                    // The new brush goes to each existing leg paint object before the base value
                    // changes, so the legs and the control use the same select fill.
                    if (m_PaintObjectKreuzungVorSchenkel1 != null)
                    {
                        m_PaintObjectKreuzungVorSchenkel1.SelectStateBrush = value;
                    }

                    if (m_PaintObjectKreuzungVorSchenkel2 != null)
                    {
                        m_PaintObjectKreuzungVorSchenkel2.SelectStateBrush = value;
                    }

                    if (m_PaintObjectKreuzungVorSchenkel3 != null)
                    {
                        m_PaintObjectKreuzungVorSchenkel3.SelectStateBrush = value;
                    }

                    if (m_PaintObjectKreuzungVorSchenkel4 != null)
                    {
                        m_PaintObjectKreuzungVorSchenkel4.SelectStateBrush = value;
                    }

                    base.SelectStateBrush = value;

                    Invalidate();
                    m_layerControl.Invalidate();
                }
            }
        }

        /// <summary>
        /// ShowTextOnRightSide.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        [Category("ESTWDesigner")]
        [Description("Symbol Text Anordnung rechts/links bei Anzahl Antriebe = 1 auswählen (default = false)")]
        [DisplayName("Symbol Text Anordnung Rechts")]
        [DefaultValue(false)]
        public bool ShowTextOnRightSide
        {
            get
            {
                return m_bShowTextOnRightSide;
            }

            set
            {
                if (m_bShowTextOnRightSide != value)
                {
                    // The text side changes the label layout, so the text and arranged-route hit
                    // caches are cleared to zero as with CrossingSwitchtype.
                    m_bShowTextOnRightSide = value;
                    m_textHitSize = new Size(0, 0);
                    m_textHitOffsetPoint = new Point(0, 0);
                    m_arrangeRailwayHitSize = new Size(0, 0);
                    m_arrangeRailwayHitOffsetPoint = new Point(0, 0);
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// ShowHitAreas.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        [Category("ESTWDesigner")]
        [Description("Maustreffer Flächen anzeigen (default = false)")]
        [DisplayName("Maustreffer Flächen ein/aus")]
        [DefaultValue(false)]
        public bool ShowHitAreas
        {
            get
            {
                return m_bShowHitAreas;
            }

            set
            {
                if (m_bShowHitAreas != value)
                {
                    // Only the control itself is invalidated, since the hit areas belong to this
                    // control and not to the leg paint objects.
                    m_bShowHitAreas = value;

                    Invalidate();
                }
            }
        }
    }
}
