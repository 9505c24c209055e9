/*
 * Holds the property surface of a two-track level-crossing control. Most setters store a field
 * only when the value changes and then repaint the control; several also repaint the shared layer
 * control. Assigning a data provider removes the four link paint objects of the previous provider
 * and builds new ones. Each new path starts at one of four fixed local connection points, mapped
 * through the control's rotation, scale and location, and continues with the provider's own
 * points. The crossing settings are then copied from the provider through their setters. BueState
 * and DauerEinschaltung derive symbol and text blinking from the track types, barrier type,
 * monitoring and fault flags, and GetTextColor chooses red or yellow from the same inputs.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using ESTW.ClientServerInterfaces.ESTWStellwerk;
using System.Windows.Forms;
using System.Drawing.Text;

namespace ESTW
{
    public sealed partial class Bahnuebergang2GleisigBerue : UiBase, IBahnuebergang2Gleisig
    {

        #region Private Methods
        /// <summary>
        /// Both branches test the same three closed or flashing states. Only the first branch
        /// depends on monitoring, so an HP crossing with Vollschranken can turn red with monitoring
        /// off. Example: monitoring off, track 1 HP, Vollschranken, Blinklicht, Hilfsfreimeldung
        /// false gives red through the second branch. The same case with Halbschranken, or with
        /// Hilfsfreimeldung set, gives yellow.
        /// </summary>
        EstwColor GetTextColor()
        {
            // The label turns red in two cases. First, when monitoring is on, either track is of
            // type UES or FUE, and the state is EinfahrtSchrankenGeschlossen, Blinklicht or AusfahrtSchrankenGeschlossen. Second, when either
            // track is an HP, the barrier type is Vollschranken, the state is
            // one of those same three, and Hilfsfreimeldung is not set. In every other case,
            // including state Aus, the label is yellow.
            if (((BueUeberwachung == true)
                            && (((BueTypeGleis1 == BueType.UES) || (BueTypeGleis1 == BueType.FUE) || (BueTypeGleis2 == BueType.UES) || (BueTypeGleis2 == BueType.FUE))
                                && ((BueState == BueState.EinfahrtSchrankenGeschlossen) || (BueState == BueState.Blinklicht) || (BueState == BueState.AusfahrtSchrankenGeschlossen))))
                                || ((BueTypeGleis1 == BueType.HP || BueTypeGleis2 == BueType.HP) && SchrankenTyp == SchrankenType.Vollschranken && (BueState == BueState.EinfahrtSchrankenGeschlossen || BueState == BueState.Blinklicht || BueState == BueState.AusfahrtSchrankenGeschlossen) && Hilfsfreimeldung == false))
            {
                // Reached when either branch holds. The two branches are joined by a plain OR, so
                // a UES or FUE track on one side and an HP on the other can each make the label
                // red on their own.
                return EstwColor.RedColor;
            }
            else
            {
                // Yellow covers Aus, GefahrRaumFrei and every other state outside the three listed
                // ones, whatever the track types are.
                return EstwColor.YellowColor;
            }
        }
        #endregion
        /// <summary>
        /// The getter always returns false and the setter discards the value, so this item shows in
        /// the designer but has no effect here.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        [Category("ESTWDesigner")]
        [Description("Weichenlaufkette Ausleuchtung anzeigen (default = false)")]
        [DisplayName("Weichenlaufkette ein/aus")]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        public bool ShowWeichenlaufkette { get { return false; } set { } }

        /// <summary>
        /// Gets or sets the km text.
        /// </summary>
        /// <value>The km text.</value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue("km 000"), Category("ESTWDesigner")]
        [Description("km (default = km 000)")]
        [DisplayName("Km Text")]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        public String KmText
        {
            // Returns the stored text as it is; a provider with a null KmText leaves it null.
            get
            {
                return m_kmText;
            }
            set
            {
                // Both hit-area fields are zeroed on every assignment, even when the new text
                // equals the old one, because there is no equality check before this.
                m_arrangeRailwayHitSize = new Size(0, 0);
                m_arrangeRailwayHitOffsetPoint = new Point(0, 0);

                // The text is stored after the hit fields are cleared, and the control repaints in
                // both cases.
                m_kmText = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets the b automatiksperre.
        /// </summary>
        /// <value><c>true</c> if [automatiksperre]; otherwise, <c>false</c>.</value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false), Category("ESTWDesigner")]
        [Description("Automatiksperre ändern (default = false)")]
        [DisplayName("Automatiksperre")]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        public bool Automatiksperre
        {
            get
            {
                return m_bAutomatiksperre;
            }
            set
            {
                // Assigning the current value does nothing. The HP test below runs only when the
                // value would actually change.
                if (m_bAutomatiksperre != value)
                {
                    // The value is only accepted while track 1 is an HP. Otherwise
                    // the assignment is silently dropped.
                    if (BueTypeGleis1 == BueType.HP)
                    {
                        m_bAutomatiksperre = value;
                        Invalidate();
                    }
                }
            }
        }
        /// <summary>
        /// Gets the rotated point.
        /// </summary>
        /// <param name="point">The Point.</param>
        /// <returns></returns>
        PointF GetRotatedPoint(PointF point)
        {
            // Uses the control's Graphics only to build a transform matrix; nothing is drawn with
            // it.
            Graphics g = CreateGraphics();
            g.ResetTransform();
            // GDI+ prepends each of these calls by default, so a point is scaled first, then
            // rotated by RotationAngle degrees about the origin, and then shifted by
            // RotationFixPoint.
            g.TranslateTransform(RotationFixPoint.X, RotationFixPoint.Y);
            g.RotateTransform(RotationAngle);
            g.ScaleTransform(ScaleFactor, ScaleFactor);
            System.Drawing.Drawing2D.Matrix newMatrix = g.Transform;
            // TransformPoints works on an array in place, so the single point is wrapped in a
            // one-element array and read back from it.
            PointF[] newPoints = { point };
            newMatrix.TransformPoints(newPoints);
            // The result is moved back by 100 on both axes. Example: RotationAngle 0, ScaleFactor
            // 1, RotationFixPoint (100,100) and point (-14,0) give (86,100) after the matrix and
            // (-14,0) after this step. With RotationAngle 90 the same point maps to (0,-14).
            newPoints[0].X -= 100;
            newPoints[0].Y -= 100;
            return newPoints[0];
        }

        /// <summary>
        /// Gets or sets the data provider.
        /// </summary>
        /// <value>The data provider.</value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public override IDataProvider DataProvider
        {
            get { return base.DataProvider; }
            set
            {
                // Must come before the provider test, which reads DataProvider through this
                // getter; with this line moved later, the old provider would be inspected.
                base.DataProvider = value;
                // Each existing link object is taken out of the layer before new ones are built,
                // so reassigning a provider does not leave a second copy of a path behind. These
                // removals need both the field and Layercontrol to be non-null.
                if (m_PaintObjectLinksGleis1 != null && Layercontrol != null)
                    Layercontrol.RemovePaintObject(m_PaintObjectLinksGleis1);
                if (m_PaintObjectRechtsGleis1 != null && Layercontrol != null)
                    Layercontrol.RemovePaintObject(m_PaintObjectRechtsGleis1);
                if (m_PaintObjectLinksGleis2 != null && Layercontrol != null)
                    Layercontrol.RemovePaintObject(m_PaintObjectLinksGleis2);
                if (m_PaintObjectRechtsGleis2 != null && Layercontrol != null)
                    Layercontrol.RemovePaintObject(m_PaintObjectRechtsGleis2);

                // For any provider that is not an IBueDataprovider, including null, the old paths
                // are still removed and nothing new is created or copied.
                if (DataProvider is IBueDataprovider bueDataProvider)
                {
                    // A null or empty ConnectionPoints1 creates no path for this link. The same
                    // test guards each of the four blocks.
                    if (bueDataProvider.ConnectionPoints1 != null && bueDataProvider.ConnectionPoints1.Length != 0)
                    {
                        // The name suffix tells the four paint objects of one control apart. Track
                        // 1 owns ConnectionPoints1 and ConnectionPoints2, and track 2 owns
                        // ConnectionPoints3 and ConnectionPoints4.
                        m_PaintObjectLinksGleis1 = LayerControl.CreatePaintObject(this, Name + "ConnectionPoints1");
                        m_PaintObjectLinksGleis1.Gleis1 = true;
                        // The object takes the current road protection of its own track. Later
                        // changes reach it through the RoadProtectionGleis1 setter.
                        m_PaintObjectLinksGleis1.RoadProtection = m_bRoadProtectionGleis1;
                        m_PaintObjectLinksGleis1.SelectStateBrush = SelectStateBrush;
                        // The path has one more point than the provider supplies: slot 0 holds the
                        // control's own connection point and the provider's points follow in
                        // order. Example: three provider points give a four-point path.
                        PointF[] pointsBUE = new PointF[bueDataProvider.ConnectionPoints1.Length + 1];
                        pointsBUE[0] = GetRotatedPoint(ConnectionPoint1);
                        // Adding Location plus 100 undoes the minus 100 in GetRotatedPoint.
                        // Example: Location (200,50), no rotation, scale 1, RotationFixPoint
                        // (100,100) and ConnectionPoint1 (-14,0) give (286,150).
                        pointsBUE[0].X += Location.X + 100;
                        pointsBUE[0].Y += Location.Y + 100;

                        for (int i = 0; i < bueDataProvider.ConnectionPoints1.Length; i++)
                        {
                            // The provider's points are copied without any transform, so they must
                            // already be in the same coordinates as the adjusted first point.
                            pointsBUE[i + 1] = bueDataProvider.ConnectionPoints1[i];
                        }


                        // The path is built before it is handed to the layer. If Layercontrol is
                        // null, the object still lives in the field but is never added.
                        m_PaintObjectLinksGleis1.AddGraphicPath(pointsBUE);
                        if (Layercontrol != null)
                            Layercontrol.AddPaintObject(m_PaintObjectLinksGleis1);
                    }
                    // Same construction for the right link of track 1, which starts at
                    // ConnectionPoint2 (14,0).
                    if (bueDataProvider.ConnectionPoints2 != null && bueDataProvider.ConnectionPoints2.Length != 0)
                    {
                        m_PaintObjectRechtsGleis1 = LayerControl.CreatePaintObject(this, Name + "ConnectionPoints2");
                        m_PaintObjectRechtsGleis1.Gleis1 = true;
                        m_PaintObjectRechtsGleis1.RoadProtection = m_bRoadProtectionGleis1;
                        m_PaintObjectRechtsGleis1.SelectStateBrush = SelectStateBrush;
                        PointF[] pointsBUE = new PointF[bueDataProvider.ConnectionPoints2.Length + 1];
                        // Adding Location plus 100 cancels the minus 100 from GetRotatedPoint, as
                        // in the first block.
                        pointsBUE[0] = GetRotatedPoint(ConnectionPoint2);
                        pointsBUE[0].X += Location.X + 100;
                        pointsBUE[0].Y += Location.Y + 100;

                        for (int i = 0; i < bueDataProvider.ConnectionPoints2.Length; i++)
                        {
                            pointsBUE[i + 1] = bueDataProvider.ConnectionPoints2[i];
                        }

                        m_PaintObjectRechtsGleis1.AddGraphicPath(pointsBUE);
                        if (Layercontrol != null)
                            Layercontrol.AddPaintObject(m_PaintObjectRechtsGleis1);
                    }
                    // The left link of track 2 starts at ConnectionPoint3 (-14,28). It is marked
                    // as not track 1 and uses track 2's road protection.
                    if (bueDataProvider.ConnectionPoints3 != null && bueDataProvider.ConnectionPoints3.Length != 0)
                    {
                        m_PaintObjectLinksGleis2 = LayerControl.CreatePaintObject(this, Name + "ConnectionPoints3");
                        m_PaintObjectLinksGleis2.Gleis1 = false;
                        m_PaintObjectLinksGleis2.RoadProtection = m_bRoadProtectionGleis2;
                        m_PaintObjectLinksGleis2.SelectStateBrush = SelectStateBrush;
                        PointF[] pointsBUE = new PointF[bueDataProvider.ConnectionPoints3.Length + 1];
                        pointsBUE[0] = GetRotatedPoint(ConnectionPoint3);
                        pointsBUE[0].X += Location.X + 100;
                        pointsBUE[0].Y += Location.Y + 100;


                        for (int i = 0; i < bueDataProvider.ConnectionPoints3.Length; i++)
                        {
                            pointsBUE[i + 1] = bueDataProvider.ConnectionPoints3[i];
                        }
                        m_PaintObjectLinksGleis2.AddGraphicPath(pointsBUE);
                        if (Layercontrol != null)
                            Layercontrol.AddPaintObject(m_PaintObjectLinksGleis2);
                    }
                    // The right link of track 2 starts at ConnectionPoint4 (14,28).
                    if (bueDataProvider.ConnectionPoints4 != null && bueDataProvider.ConnectionPoints4.Length != 0)
                    {
                        m_PaintObjectRechtsGleis2 = LayerControl.CreatePaintObject(this, Name + "ConnectionPoints4");
                        m_PaintObjectRechtsGleis2.Gleis1 = false;
                        m_PaintObjectRechtsGleis2.RoadProtection = m_bRoadProtectionGleis2;
                        m_PaintObjectRechtsGleis2.SelectStateBrush = SelectStateBrush;
                        PointF[] pointsBUE = new PointF[bueDataProvider.ConnectionPoints4.Length + 1];
                        pointsBUE[0] = GetRotatedPoint(ConnectionPoint4);
                        pointsBUE[0].X += Location.X + 100;
                        pointsBUE[0].Y += Location.Y + 100;

                        for (int i = 0; i < bueDataProvider.ConnectionPoints4.Length; i++)
                        {
                            pointsBUE[i + 1] = bueDataProvider.ConnectionPoints4[i];
                        }
                        m_PaintObjectRechtsGleis2.AddGraphicPath(pointsBUE);
                        if (Layercontrol != null)
                            Layercontrol.AddPaintObject(m_PaintObjectRechtsGleis2);
                    }
                    // The settings are copied through the public setters, so each one runs its
                    // usual change test, repaint and side effects. KmText also clears the hit-area
                    // fields, and the direction types recompute the combined type of their track.
                    SupportGfmGleis1 = bueDataProvider.SupportGfmGleis1;
                    SupportGfmGleis2 = bueDataProvider.SupportGfmGleis2;
                    IsSelbstblockGleis1 = bueDataProvider.IsSelbstblockGleis1;
                    IsSelbstblockGleis2 = bueDataProvider.IsSelbstblockGleis2;
                    KmText = bueDataProvider.KmText;
                    BueType1Nach2 = bueDataProvider.BueType1Nach2;
                    BueType2Nach1 = bueDataProvider.BueType2Nach1;
                    BueType3Nach4 = bueDataProvider.BueType3Nach4;
                    BueType4Nach3 = bueDataProvider.BueType4Nach3;
                    SchrankenTyp = bueDataProvider.SchrankenTyp;
                    FahrstrassenKontextMenueGleis1 = bueDataProvider.FahrstrassenKontextMenueGleis1;
                    FahrstrassenKontextMenueGleis2 = bueDataProvider.FahrstrassenKontextMenueGleis2;
                }

                // The self-assignment runs the BueUeberwachung setter again once the provider's
                // values are in place. It runs on every provider assignment, including providers
                // that are not an IBueDataprovider.
                BueUeberwachung = BueUeberwachung;
            }
        }

        #region Interface IBahnübergang2Gleisig

        /// <summary>
        /// Gets the connection point4.
        /// </summary>
        /// <value>The connection point4.</value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsable(false)]
        [Browsable(false)]
        public PointF ConnectionPoint4
        {
            // The four connection points form a fixed local rectangle. Track 1 lies at y 0 and
            // track 2 at y 28, with the left ends at x -14 and the right ends at x 14.
            get { return new PointF(14, 28); }
        }

        /// <summary>
        /// Gets the connection point3.
        /// </summary>
        /// <value>The connection point3.</value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsable(false)]
        [Browsable(false)]
        public PointF ConnectionPoint3
        {
            get { return new PointF(-14, 28); }
        }

        /// <summary>
        /// Gets the connection point2.
        /// </summary>
        /// <value>The connection point2.</value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsable(false)]
        [Browsable(false)]
        public PointF ConnectionPoint2
        {
            get { return new PointF(14, 0); }
        }

        /// <summary>
        /// Gets the connection points.
        /// </summary>
        /// <value>The connection points.</value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsable(false)]
        [Browsable(false)]
        [ReadOnly(true)]
        public override PointF[] ConnectionPoints
        {
            // A new array is built on each read, in the order ConnectionPoint1 to
            // ConnectionPoint4, so changing the returned array does not change the control.
            get { return new PointF[] { ConnectionPoint1, ConnectionPoint2, ConnectionPoint3, ConnectionPoint4 }; }
        }

        /// <summary>
        /// Gets the connection point1.
        /// </summary>
        /// <value>The connection point1.</value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsable(false)]
        [Browsable(false)]
        public PointF ConnectionPoint1
        {
            get { return new PointF(-14, 0); }
        }
        /// <summary>
        /// Gets or sets the select state offset point.
        /// </summary>
        /// <value>The select state offset point.</value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsable(false)]
        [Browsable(false)]
        public override Point SelectStateOffsetPoint
        {
            get
            {
                // The offset is a constant; the setter below ignores any value written to it.
                return new Point(-50, -45);
            }
            set
            {
            }
        }
        /// <summary>
        /// Resets the select state offset point.
        /// </summary>
        public override void ResetSelectStateOffsetPoint()
        {
            // Calls a setter that discards the value, so the reset has no effect; the getter
            // already returns this point.
            SelectStateOffsetPoint = new Point(-50, -45);
        }
        /// <summary>
        /// Shoulds the serialize select state offset point.
        /// </summary>
        /// <returns></returns>
        public override bool ShouldSerializeSelectStateOffsetPoint()
        {
            // Compares the constant getter result with the same constant, so this returns false
            // and the designer writes nothing for the property.
            return !SelectStateOffsetPoint.Equals(new Point(-50, -45));
        }
        /// <summary>
        /// Gets or sets the overlay offset point.
        /// </summary>
        /// <value>The overlay offset point.</value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsable(false)]
        [Browsable(false)]
        public override Point OverlayOffsetPoint
        {
            get
            {
                // Same constant as the select-state offset. The overlay and the select state share
                // one position.
                return new Point(-50, -45);
            }
            set
            {
            }
        }
        /// <summary>
        /// Resets the overlay offset point.
        /// </summary>
        public override void ResetOverlayOffsetPoint()
        {
            // Has no effect, because the setter is empty.
            OverlayOffsetPoint = new Point(-50, -45);
        }
        /// <summary>
        /// Shoulds the serialize overlay offset point.
        /// </summary>
        /// <returns></returns>
        public override bool ShouldSerializeOverlayOffsetPoint()
        {
            // Returns false, since the getter and the compared point are the same constant.
            return !OverlayOffsetPoint.Equals(new Point(-50, -45));
        }
        /// <summary>
        /// Gets or sets the size of the overlay.
        /// </summary>
        /// <value>The size of the overlay.</value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsable(false)]
        [Browsable(false)]
        public override Size OverlaySize
        {
            get
            {
                // The overlay size is fixed at 100 by 113 and is the same as SelectStateSize.
                return new Size(100, 113);
            }
            set
            {
            }
        }
        /// <summary>
        /// Resets the size of the overlay.
        /// </summary>
        public override void ResetOverlaySize()
        {
            // Writing through the empty setter leaves the size unchanged.
            OverlaySize = new Size(100, 113);
        }
        /// <summary>
        /// Shoulds the serialize overlay size.
        /// </summary>
        /// <returns></returns>
        public override bool ShouldSerializeOverlaySize()
        {
            // Returns false for the same reason as the other constant overrides.
            return !OverlaySize.Equals(new Size(100, 113));
        }
        /// <summary>
        /// Gets or sets the size of the select state.
        /// </summary>
        /// <value>The size of the select state.</value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsable(false)]
        [Browsable(false)]
        public override Size SelectStateSize
        {
            get
            {
                // A constant, paired with the select-state offset (-50,-45).
                return new Size(100, 113);
            }
            set
            {
            }
        }
        /// <summary>
        /// Resets the size of the select state.
        /// </summary>
        public override void ResetSelectStateSize()
        {
            // Has no effect, because the setter is empty.
            SelectStateSize = new Size(100, 113);
        }
        /// <summary>
        /// Shoulds the serialize select state size.
        /// </summary>
        /// <returns></returns>
        public override bool ShouldSerializeSelectStateSize()
        {
            // Returns false, since the getter never returns anything but this size.
            return !SelectStateSize.Equals(new Size(100, 113));
        }

        /// <summary>
        /// Gets or sets the select state brush.
        /// </summary>
        /// <value>The select state brush.</value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(SelectStateBrushType.Hatch), Category("ESTWDesigner")]
        [Description("SelectState Brush (default = Hatch) für den ESTW SelectState")]
        [DisplayName("Selektion Füllmuster")]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        public override SelectStateBrushType SelectStateBrush
        {
            get
            {
                // The brush itself is stored in the base class; this override only adds passing it
                // on to the link objects.
                return base.SelectStateBrush;
            }
            set
            {
                // Each existing link object gets the new brush first. Objects created later read
                // SelectStateBrush when they are built, so they match as well.
                if (m_PaintObjectLinksGleis1 != null)
                    m_PaintObjectLinksGleis1.SelectStateBrush = value;
                if (m_PaintObjectRechtsGleis1 != null)
                    m_PaintObjectRechtsGleis1.SelectStateBrush = value;
                if (m_PaintObjectLinksGleis2 != null)
                    m_PaintObjectLinksGleis2.SelectStateBrush = value;
                if (m_PaintObjectRechtsGleis2 != null)
                    m_PaintObjectRechtsGleis2.SelectStateBrush = value;

                // Stored after the links are updated, then both the control and the layer repaint,
                // because the links are drawn on the layer.
                base.SelectStateBrush = value;
                Invalidate();
                m_layerControl.Invalidate();
            }
        }


        /// <summary>
        /// Gets or sets whether track 1 has a track clearance detection.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(true), Category("ESTWDesigner")]
        [Description("BÜ hat Gleisfreimeldung auf Gleis 1 (default = true)")]
        [DisplayName("GFM Gleis 1 vorhanden")]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        public bool SupportGfmGleis1
        {
            get
            {
                return m_bSupportGfmGleis1;
            }
            set
            {
                // The repaint happens only when the value changes; both the control and the layer
                // are redrawn.
                if (m_bSupportGfmGleis1 != value)
                {
                    m_bSupportGfmGleis1 = value;
                    Invalidate();
                    m_layerControl.Invalidate();
                }
            }
        }


        /// <summary>
        /// Gets or sets whether track 2 has a track clearance detection.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(true), Category("ESTWDesigner")]
        [Description("BÜ hat Gleisfreimeldung auf Gleis 2 (default = true)")]
        [DisplayName("GFM Gleis 2 vorhanden")]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        public bool SupportGfmGleis2
        {
            get
            {
                return m_bSupportGfmGleis2;
            }
            set
            {
                // Same change test and double repaint as for track 1.
                if (m_bSupportGfmGleis2 != value)
                {
                    m_bSupportGfmGleis2 = value;
                    Invalidate();
                    m_layerControl.Invalidate();
                }
            }
        }
        /// <summary>
        /// Gets or sets the road protection.
        /// </summary>
        /// <value>The road protection.</value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false), Category("ESTWDesigner")]
        [Description("Gegen Befahren gesperrt Gleis 1 (default = false)")]
        [DisplayName("Befahrsperre Gleis 1")]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        public bool RoadProtectionGleis1
        {
            get
            {
                return m_bRoadProtectionGleis1;
            }
            set
            {
                // The change test keeps the repaints from running when the same value is assigned
                // again.
                if (m_bRoadProtectionGleis1 != value)
                {
                    m_bRoadProtectionGleis1 = value;
                    // Only the two links of track 1 take the flag. Links that do not exist yet get
                    // it when they are created.
                    if (m_PaintObjectLinksGleis1 != null)
                        m_PaintObjectLinksGleis1.RoadProtection = m_bRoadProtectionGleis1;
                    if (m_PaintObjectRechtsGleis1 != null) m_PaintObjectRechtsGleis1.RoadProtection = m_bRoadProtectionGleis1;

                    Invalidate();
                    m_layerControl.Invalidate();
                }
            }
        }

        /// <summary>
        /// Gets or sets the road protection.
        /// </summary>
        /// <value>The road protection.</value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false), Category("ESTWDesigner")]
        [Description("Gegen Befahren gesperrt Gleis 2 (default = false)")]
        [DisplayName("Befahrsperre Gleis 2")]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        public bool RoadProtectionGleis2
        {
            get
            {
                return m_bRoadProtectionGleis2;
            }
            set
            {
                // Only the two links of track 2 take this flag; any link that does not exist yet
                // gets it when a provider builds it.
                if (m_bRoadProtectionGleis2 != value)
                {
                    m_bRoadProtectionGleis2 = value;
                    if (m_PaintObjectLinksGleis2 != null)
                        m_PaintObjectLinksGleis2.RoadProtection = m_bRoadProtectionGleis2;
                    if (m_PaintObjectRechtsGleis2 != null) m_PaintObjectRechtsGleis2.RoadProtection = m_bRoadProtectionGleis2;
                    Invalidate();
                    m_layerControl.Invalidate();
                }
            }
        }
        /// <summary>
        /// Gets or sets the occupy status.
        /// </summary>
        /// <value>The occupy status.</value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false), Category("ESTWDesigner")]
        [Description("BÜ Gleis 1 durch Zug/Lok besetzt (default = false)")]
        [DisplayName("Besetzt Gleis 1")]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        public bool OccupyStatusGleis1
        {
            get
            {
                return m_bOccupyStatusGleis1;
            }
            set
            {
                // Nothing happens unless the occupancy actually changes.
                if (m_bOccupyStatusGleis1 != value)
                {
                    m_bOccupyStatusGleis1 = value;
                    // When track 1 becomes occupied, Hilfsfreimeldung is cleared through its
                    // field, not through its setter. Clearing the occupancy again never sets it
                    // back.
                    if (Hilfsfreimeldung && m_bOccupyStatusGleis1)
                    {
                        m_bHilfsfreimeldung = false;
                    }
                    Invalidate();
                    m_layerControl.Invalidate();
                }
            }
        }
        /// <summary>
        /// Gets or sets the occupy status.
        /// </summary>
        /// <value>The occupy status.</value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false), Category("ESTWDesigner")]
        [Description("BÜ Gleis 2 durch Zug/Lok besetzt (default = false)")]
        [DisplayName("Besetzt Gleis 2")]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        public bool OccupyStatusGleis2
        {
            get
            {
                return m_bOccupyStatusGleis2;
            }
            set
            {
                if (m_bOccupyStatusGleis2 != value)
                {
                    m_bOccupyStatusGleis2 = value;
                    // Same rule as for track 1: occupancy on track 2 clears m_bHilfsfreimeldung
                    // when Hilfsfreimeldung is set.
                    if (Hilfsfreimeldung && m_bOccupyStatusGleis2)
                    {
                        m_bHilfsfreimeldung = false;
                    }
                    Invalidate();
                    m_layerControl.Invalidate();
                }
            }
        }

        /// <summary>
        /// Gets or sets the text.
        /// </summary>
        /// <value>The Text.</value>
        [ESTWBrowsable(false)]
        public new EstwColor TextColor
        {
           // This hides the base property with new, so only code that goes through this type sees
           // this member. It is hidden from the ESTW property browser and passes straight through
           // to the base value.
           get
            {
                return base.TextColor;
            }
            set
            {
                base.TextColor = value;
            }
        }

        /// <summary>
        /// Gets or sets the b show hit areas.
        /// </summary>
        /// <value><c>true</c> if [show hit areas]; otherwise, <c>false</c>.</value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false), Category("ESTWDesigner")]
        [Description("Maustreffer Flächen anzeigen (default = false)")]
        [DisplayName("Maustreffer Flächen ein/aus")]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        public bool ShowHitAreas
        {
            get
            {
                return m_bShowHitAreas;
            }
            set
            {
                // Only this control repaints; the layer is not redrawn, because the hit areas
                // belong to the control's own drawing.
                if (m_bShowHitAreas != value)
                {
                    m_bShowHitAreas = value;
                    Invalidate();
                }
            }
        }
        /// <summary>
        /// Gets or sets the state of the bue.
        /// </summary>
        /// <value>The state of the bue.</value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(BueState.Aus), Category("ESTWDesigner")]
        [Description("Bahnübergang Zustand ändern (default = OFF)")]
        [DisplayName("Bahnübergang Zustand")]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        public BueState BueState
        {
            get
            {
                return m_bueState;
            }
            set
            {
                // GefahrRaumFrei forces track 1 to HP with Vollschranken.
                // The fields are written directly, so the type setters and their updates are
                // bypassed.
                if(value == BueState.GefahrRaumFrei)
                {
                    // These two fields are written before the blink rules below run, so the rules
                    // already see the forced values. With GefahrRaumFrei none of the
                    // closed-barrier conditions match, so text blinking ends up false.
                    m_BueTypeGleis1 = BueType.HP;
                    m_SchrankenTyp = SchrankenType.Vollschranken;
                }
                // The symbol blinks whenever monitoring is off, whatever the state. Example:
                // monitoring on, track 2 HP, Dauereinschaltung on and value
                // EinfahrtSchrankenGeschlossen also makes it blink; the same with Blinklicht does
                // not.
                if (BueUeberwachung == false || ((BueTypeGleis1 == BueType.HP || BueTypeGleis2 == BueType.HP) && DauerEinschaltung && (value == BueState.EinfahrtSchrankenGeschlossen)))
                {
                    m_bSymbolBlinking = true;
                    // Every branch sets m_bBlinkState to true, so each assignment restarts the
                    // blink phase in the same state.
                    m_bBlinkState = true;
                }
                else
                {
                    m_bSymbolBlinking = false;
                    m_bBlinkState =true;
                }
                // The text blinks for Vollschranken on an HP crossing that is at
                // EinfahrtSchrankenGeschlossen.
                if ((BueTypeGleis1 == BueType.HP || BueTypeGleis2 == BueType.HP) && value == BueState.EinfahrtSchrankenGeschlossen && SchrankenTyp == SchrankenType.Vollschranken)
                {
                    // This test does not depend on monitoring. An HP crossing with Vollschranken
                    // at EinfahrtSchrankenGeschlossen blinks its text even when BueUeberwachung is
                    // false.
                    m_bTextBlinking = true;
                    m_bBlinkState = true;
                }
                else
                {
                    // For UES or FUE crossings, the text blinks when either track reports an
                    // Ausschaltstörung while the state is EinfahrtSchrankenGeschlossen, Blinklicht or AusfahrtSchrankenGeschlossen.
                    if ((BueTypeGleis1 == BueType.UES || BueTypeGleis1 == BueType.FUE || BueTypeGleis2 == BueType.UES || BueTypeGleis2 == BueType.FUE) && (AusschaltstörungGleis1 == true || AusschaltstörungGleis2 == true)&&(value==BueState.EinfahrtSchrankenGeschlossen || value==BueState.Blinklicht|| value == BueState.AusfahrtSchrankenGeschlossen))
                    {
                        m_bTextBlinking = true;
                        m_bBlinkState = true;
                    }
                    else
                    {
                        m_bTextBlinking = false;
                        m_bBlinkState = true;
                    }
                }
                // The blink flags above are updated on every assignment, even with an unchanged
                // value. The state is stored and the control and layer repaint only when the value
                // differs.
                if (m_bueState != value)
                {
                    m_bueState = value;

                    Invalidate();
                    m_layerControl.Invalidate();
                }
            }
        }

        /// <summary>
        /// Gets or sets the dauer einschaltung.
        /// </summary>
        /// <value>The dauer einschaltung.</value>
        /// 
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false), Category("ESTWDesigner")]
        [Description("Dauereinschaltung Zustand ändern (default = false)")]
        [DisplayName("Dauereinschaltung")]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        public bool DauerEinschaltung
        {
            get
            {
                return m_bDauerEinschaltung;
            }
            set
            {
                // Turning Dauereinschaltung off leaves the state as it was; only turning it on
                // forces the state.
                if (m_bDauerEinschaltung != value)
                {
                    m_bDauerEinschaltung = value;
                    if (m_bDauerEinschaltung)
                    {
                        // Switching Dauereinschaltung on sets the state field to EinfahrtSchrankenGeschlossen directly.
                        // This skips the BueState setter, so the text blink flags keep their old
                        // values.
                        m_bueState = BueState.EinfahrtSchrankenGeschlossen;
                    }
                    // This is the same symbol blink rule as in the BueState setter. It reads
                    // BueState after the forced EinfahrtSchrankenGeschlossen, so an HP always blinks here.
                    if (BueUeberwachung == false || ((BueTypeGleis1 == BueType.HP || BueTypeGleis2 == BueType.HP) && DauerEinschaltung && (BueState == BueState.EinfahrtSchrankenGeschlossen)))
                    {
                        m_bSymbolBlinking = true;
                        m_bBlinkState = true;
                    }
                    else
                    {
                        m_bSymbolBlinking = false;
                        m_bBlinkState = true;
                    }
                    // Only the control repaints here, not the layer, even though the state field
                    // may have just changed.
                    Invalidate();
                }
            }
        }
        /// <summary>
        /// Gets or sets the bahnuberganguebergeng type1nach2.
        /// </summary>
        /// <value>The bahnuebergang type1nach2.</value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(BueType.HP), Category("ESTWDesigner")]
        [Description("Bahnübergangs Typ 1 nach 2 ändern (default = HP)")]
        [DisplayName("Bahnübergang Typ 1 nach 2")]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        public BueType BueType1Nach2
        {
            get
            {
                return m_bueType1Nach2;
            }
            set
            {
                // Both direction types of track 1 run the same update, so a change in either one
                // recomputes the type of track 1.
                if (m_bueType1Nach2 != value)
                {
                    m_bueType1Nach2 = value;
                    // Runs before the repaint, so the redraw already uses the recomputed type.
                    UpdateBueTypeGleis1();
                    Invalidate();
                }
            }
        }
        /// <summary>
        /// Gets or sets the bahnuebergangs type2nach1.
        /// </summary>
        /// <value>The bahnuebergangs type2nach1.</value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(BueType.HP), Category("ESTWDesigner")]
        [Description("Bahnübergangs Typ 2 nach 1 ändern (default = HP)")]
        [DisplayName("Bahnübergang Typ 2 nach 1")]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        public BueType BueType2Nach1
        {
            get
            {
                return m_bueType2Nach1;
            }
            set
            {
                if (m_bueType2Nach1 != value)
                {
                    // This mirrors BueType1Nach2: the opposite direction on the same track leads
                    // to the same update.
                    m_bueType2Nach1 = value;
                    UpdateBueTypeGleis1();
                    Invalidate();
                }
            }
        }
        /// <summary>
        /// Gets or sets the bahnuebergang type3nach4.
        /// </summary>
        /// <value>The bahnuebergang type3nach4.</value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(BueType.HP), Category("ESTWDesigner")]
        [Description("Bahnübergangs Typ 3 nach 4 ändern (default = HP)")]
        [DisplayName("Bahnübergang Typ 3 nach 4")]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        public BueType BueType3Nach4
        {
            get
            {
                return m_bueType3Nach4;
            }
            set
            {
                // Directions 3 and 4 belong to track 2, so this setter calls UpdateBueTypeGleis2
                // instead.
                if (m_bueType3Nach4 != value)
                {
                    m_bueType3Nach4 = value;
                    UpdateBueTypeGleis2();
                    Invalidate();
                }
            }
        }
        #endregion
    }
}
