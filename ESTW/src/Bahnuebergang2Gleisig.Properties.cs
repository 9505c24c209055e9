/*
 * Defines the designer-facing properties of a two-track level crossing control. These cover fixed
 * overlay and selection geometry, per-track GFM, road protection and occupancy flags, the crossing
 * state with its blink rules, continuous switch-on, and four directional crossing types. Most
 * setters store a backing field only when the value changes, forward it to that track's left and
 * right paint objects where those exist, and then redraw this control and often m_layerControl as
 * well. Setting a directional type runs UpdateBueTypeGleis1 or UpdateBueTypeGleis2, which derive
 * BueTypeGleis1 and BueTypeGleis2. The BueState and DauerEinschaltung setters then read those
 * combined types, with BueUeberwachung, Hilfsfreimeldung, SchrankenTyp and the Ausschaltstörung
 * flags, to write the shared blink fields m_bSymbolBlinking, m_bTextBlinking and m_bBlinkState.
 */
using ESTW.ClientServerInterfaces.ESTWStellwerk;
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace ESTW
{
    #region Bahnuebergang2Gleisig
    public sealed partial class Bahnuebergang2Gleisig : UiBase, ClientServerInterfaces.ESTWStellwerk.IBahnuebergang2Gleisig
    {
        #region private members
        /// <summary>
        /// True only when the two directions of track 1 hold different types among UES, FUE and
        /// HP. Equal pairs, or any other enum value, give false. Example: UES and FUE
        /// gives true; FUE and FUE gives false.
        /// </summary>
        private bool ShowBueTypesGleis1
        {
            get
            {
                bool show = false;

                // The six branches are the six ordered pairs of distinct types among UES, FUE and
                // HP, so the result does not depend on which direction holds which type.
                if (m_bueType1Nach2 == ClientServerInterfaces.ESTWStellwerk.BueType.UES && m_bueType2Nach1 == ClientServerInterfaces.ESTWStellwerk.BueType.FUE)
                {
                    show = true;
                }
                else if (m_bueType1Nach2 == ClientServerInterfaces.ESTWStellwerk.BueType.FUE && m_bueType2Nach1 == ClientServerInterfaces.ESTWStellwerk.BueType.UES)
                {
                    show = true;
                }
                else if (m_bueType1Nach2 == ClientServerInterfaces.ESTWStellwerk.BueType.HP && m_bueType2Nach1 == ClientServerInterfaces.ESTWStellwerk.BueType.FUE)
                {
                    show = true;
                }
                else if (m_bueType1Nach2 == ClientServerInterfaces.ESTWStellwerk.BueType.FUE && m_bueType2Nach1 == ClientServerInterfaces.ESTWStellwerk.BueType.HP)
                {
                    show = true;
                }
                else if (m_bueType1Nach2 == ClientServerInterfaces.ESTWStellwerk.BueType.HP && m_bueType2Nach1 == ClientServerInterfaces.ESTWStellwerk.BueType.UES)
                {
                    show = true;
                }
                else if (m_bueType1Nach2 == ClientServerInterfaces.ESTWStellwerk.BueType.UES && m_bueType2Nach1 == ClientServerInterfaces.ESTWStellwerk.BueType.HP)
                {
                    show = true;
                }
                else
                {
                    // do nothing
                }

                return show;
            }
        }

        /// <summary>
        /// Same rule as ShowBueTypesGleis1, applied to track 2's directions 3-to-4 and 4-to-3: true
        /// only for two different types among UES, FUE and HP. Example: HP and UES gives true; UES
        /// and UES gives false; any other enum value in either direction gives false.
        /// </summary>
        private bool ShowBueTypesGleis2
        {
            get
            {
                bool show = false;

                if (m_bueType3Nach4 == ClientServerInterfaces.ESTWStellwerk.BueType.UES && m_bueType4Nach3 == ClientServerInterfaces.ESTWStellwerk.BueType.FUE)
                {
                    show = true;
                }
                else if (m_bueType3Nach4 == ClientServerInterfaces.ESTWStellwerk.BueType.FUE && m_bueType4Nach3 == ClientServerInterfaces.ESTWStellwerk.BueType.UES)
                {
                    show = true;
                }
                else if (m_bueType3Nach4 == ClientServerInterfaces.ESTWStellwerk.BueType.HP && m_bueType4Nach3 == ClientServerInterfaces.ESTWStellwerk.BueType.FUE)
                {
                    show = true;
                }
                else if (m_bueType3Nach4 == ClientServerInterfaces.ESTWStellwerk.BueType.FUE && m_bueType4Nach3 == ClientServerInterfaces.ESTWStellwerk.BueType.HP)
                {
                    show = true;
                }
                else if (m_bueType3Nach4 == ClientServerInterfaces.ESTWStellwerk.BueType.HP && m_bueType4Nach3 == ClientServerInterfaces.ESTWStellwerk.BueType.UES)
                {
                    show = true;
                }
                else if (m_bueType3Nach4 == ClientServerInterfaces.ESTWStellwerk.BueType.UES && m_bueType4Nach3 == ClientServerInterfaces.ESTWStellwerk.BueType.HP)
                {
                    show = true;
                }
                else
                {
                    // do nothing
                }

                return show;
            }
        }
        #endregion

        #region overrides
        /// <summary>
        /// Fixed at (-50, -45). The getter always returns this constant and the setter discards its
        /// value, so the offset cannot differ between instances. The attributes hide it from
        /// designer serialization and from both the standard and the ESTW property browser.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsable(false)]
        [Browsable(false)]
        public override Point SelectStateOffsetPoint
        {
            get
            {
                return new Point(-50, -45);
            }
            set
            {
                // do nothing
            }
        }

        /// <summary>
        /// The assignment goes to a setter that ignores its value, so this call changes nothing;
        /// the getter already returns the default.
        /// </summary>
        public override void ResetSelectStateOffsetPoint()
        {
            SelectStateOffsetPoint = new Point(-50, -45);
        }

        /// <summary>
        /// Compares the getter with the very constant it returns. Because the class is sealed and
        /// the getter is constant, this always gives false and the designer never writes the value.
        /// </summary>
        public override bool ShouldSerializeSelectStateOffsetPoint()
        {
            bool bSer = false;

            if (!SelectStateOffsetPoint.Equals(new Point(-50, -45))) bSer = true;

            return bSer;
        }

        /// <summary>
        /// Same pattern as SelectStateOffsetPoint, applied to the overlay offset: the getter is
        /// constant at (-50, -45) and the setter discards every value.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsable(false)]
        [Browsable(false)]
        public override Point OverlayOffsetPoint
        {
            get
            {
                return new Point(-50, -45);
            }
            set
            {
                // do nothing
            }
        }

        /// <summary>
        /// Has no effect, for the same reason as ResetSelectStateOffsetPoint.
        /// </summary>
        public override void ResetOverlayOffsetPoint()
        {
            OverlayOffsetPoint = new Point(-50, -45);
        }

        /// <summary>
        /// Always false, because the getter returns exactly the compared constant.
        /// </summary>
        public override bool ShouldSerializeOverlayOffsetPoint()
        {
            bool bSer = false;

            if (!OverlayOffsetPoint.Equals(new Point(-50, -45))) bSer = true;

            return bSer;
        }

        /// <summary>
        /// Fixed overlay size of 100 by 145 with a discarding setter. Together with the (-50, -45)
        /// offset, the overlay area spans from -50 to 50 horizontally and from -45 to 100
        /// vertically.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsable(false)]
        [Browsable(false)]
        public override Size OverlaySize
        {
            get
            {
                return new Size(100, 145);
            }
            set
            {
                // do nothing
            }
        }

        /// <summary>
        /// Has no effect, because the setter ignores the assignment.
        /// </summary>
        public override void ResetOverlaySize()
        {
            OverlaySize = new Size(100, 145);
        }

        /// <summary>
        /// Always false, because the getter returns the compared size.
        /// </summary>
        public override bool ShouldSerializeOverlaySize()
        {
            bool bSer = false;

            if (!OverlaySize.Equals(new Size(100, 145))) bSer = true;

            return bSer;
        }

        /// <summary>
        /// Fixed selection size, identical to OverlaySize at 100 by 145, so the selection area and
        /// the overlay area cover the same rectangle.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsable(false)]
        [Browsable(false)]
        public override Size SelectStateSize
        {
            get
            {
                return new Size(100, 145);
            }
            set
            {
                // do nothing
            }
        }

        /// <summary>
        /// Has no effect, because the setter ignores the assignment.
        /// </summary>
        public override void ResetSelectStateSize()
        {
            SelectStateSize = new Size(100, 145);
        }

        /// <summary>
        /// Always false, because the getter returns the compared size.
        /// </summary>
        public override bool ShouldSerializeSelectStateSize()
        {
            bool bSer = false;

            if (!SelectStateSize.Equals(new Size(100, 145))) bSer = true;

            return bSer;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(ClientServerInterfaces.ESTWStellwerk.SelectStateBrushType.Hatch)]
        [Category("ESTWDesigner")]
        [Description("SelectState Brush (default = Hatch) für den ESTW SelectState")]
        [DisplayName("Selektion Füllmuster")]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        public override ClientServerInterfaces.ESTWStellwerk.SelectStateBrushType SelectStateBrush
        {
            get
            {
                // The getter reads only the base value and does not consult the four paint
                // objects.
                return base.SelectStateBrush;
            }
            set
            {
                // Each of the four paint objects, left and right on each track, receives the brush
                // only if it is not null. A null paint object gets nothing here, so one assigned
                // later does not pick up this value from this setter.
                if (m_PaintObjectLinksGleis1 != null)
                {
                    m_PaintObjectLinksGleis1.SelectStateBrush = value;
                }
                if (m_PaintObjectRechtsGleis1 != null)
                {
                    m_PaintObjectRechtsGleis1.SelectStateBrush = value;
                }
                if (m_PaintObjectLinksGleis2 != null)
                {
                    m_PaintObjectLinksGleis2.SelectStateBrush = value;
                }
                if (m_PaintObjectRechtsGleis2 != null)
                {
                    m_PaintObjectRechtsGleis2.SelectStateBrush = value;
                }

                // The base value is stored after the paint objects. There is no comparison with
                // the old value, so every set redraws, even when the brush is unchanged.
                base.SelectStateBrush = value;

                // Both this control and m_layerControl are invalidated.
                Invalidate();
                this.m_layerControl.Invalidate();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(true)]
        [Category("ESTWDesigner")]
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
                // The change check skips redraws when the same value is written again. Only the
                // flag is stored; unlike RoadProtectionGleis1, nothing is forwarded to the paint
                // objects.
                if (m_bSupportGfmGleis1 != value)
                {
                    m_bSupportGfmGleis1 = value;

                    Invalidate();
                    this.m_layerControl.Invalidate();
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(true)]
        [Category("ESTWDesigner")]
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
                // Same as SupportGfmGleis1, for track 2: the value is stored and a redraw happens
                // only on change, with no forwarding.
                if (m_bSupportGfmGleis2 != value)
                {
                    m_bSupportGfmGleis2 = value;

                    Invalidate();
                    this.m_layerControl.Invalidate();
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        [Category("ESTWDesigner")]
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
                // Forwarded only to track 1's left and right paint objects; track 2's objects are
                // driven by RoadProtectionGleis2. A null paint object is skipped and keeps
                // whatever value it had.
                if (m_bRoadProtectionGleis1 != value)
                {
                    m_bRoadProtectionGleis1 = value;

                    if (m_PaintObjectLinksGleis1 != null)
                    {
                        m_PaintObjectLinksGleis1.RoadProtection = m_bRoadProtectionGleis1;
                    }
                    if (m_PaintObjectRechtsGleis1 != null)
                    {
                        m_PaintObjectRechtsGleis1.RoadProtection = m_bRoadProtectionGleis1;
                    }

                    Invalidate();
                    this.m_layerControl.Invalidate();
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        [Category("ESTWDesigner")]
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
                if (m_bRoadProtectionGleis2 != value)
                {
                    m_bRoadProtectionGleis2 = value;

                    // Mirror of RoadProtectionGleis1. Only track 2's two paint objects receive the
                    // flag, and each is skipped if it is null.
                    if (m_PaintObjectLinksGleis2 != null)
                    {
                        m_PaintObjectLinksGleis2.RoadProtection = m_bRoadProtectionGleis2;
                    }
                    if (m_PaintObjectRechtsGleis2 != null)
                    {
                        m_PaintObjectRechtsGleis2.RoadProtection = m_bRoadProtectionGleis2;
                    }

                    Invalidate();
                    this.m_layerControl.Invalidate();
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        [Category("ESTWDesigner")]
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
                if (m_bOccupyStatusGleis1 != value)
                {
                    m_bOccupyStatusGleis1 = value;

                    // Only setting occupancy to true clears Hilfsfreimeldung. Example: with
                    // Hilfsfreimeldung on, track 1 becomes occupied, so m_bHilfsfreimeldung
                    // becomes false and stays false after track 1 is freed. The field is written
                    // directly, not through the Hilfsfreimeldung property.
                    if (Hilfsfreimeldung)
                    {
                        if (m_bOccupyStatusGleis1)
                        {
                            m_bHilfsfreimeldung = false;
                        }
                    }

                    Invalidate();
                    this.m_layerControl.Invalidate();
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        [Category("ESTWDesigner")]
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

                    // Same rule for track 2, so occupancy of either track ends Hilfsfreimeldung,
                    // and freeing a track never restores it.
                    if (Hilfsfreimeldung)
                    {
                        if (m_bOccupyStatusGleis2)
                        {
                            m_bHilfsfreimeldung = false;
                        }
                    }

                    Invalidate();
                    this.m_layerControl.Invalidate();
                }
            }
        }

        /// <summary>
        /// Hides the base member. The get and set pass straight through to the base; the only
        /// difference is the ESTWBrowsable(false) attribute on this declaration.
        /// </summary>
        [ESTWBrowsable(false)]
        public new ClientServerInterfaces.ESTWStellwerk.EstwColor TextColor
        {
            get
            {
                return base.TextColor;
            }
            set
            {
                base.TextColor = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        [Category("ESTWDesigner")]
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
                // Only this control is invalidated, not m_layerControl as in the state setters.
                if (m_bShowHitAreas != value)
                {
                    m_bShowHitAreas = value;

                    Invalidate();
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(ClientServerInterfaces.ESTWStellwerk.BueState.Aus)]
        [Category("ESTWDesigner")]
        [Description("Bahnübergang Zustand ändern (default = OFF)")]
        [DisplayName("Bahnübergang Zustand")]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        public ClientServerInterfaces.ESTWStellwerk.BueState BueState
        {
            get
            {
                return m_bueState;
            }
            // The blink flags are recomputed on every call, even when the value equals the stored
            // state. Writing the same state again therefore resets m_bBlinkState to true and can
            // turn blinking on or off after BueUeberwachung, Hilfsfreimeldung or a fault flag has
            // changed. Only the redraw further down depends on a change.
            set
            {
                // The symbol always blinks without BueUeberwachung. With BueUeberwachung it blinks
                // only for EinfahrtSchrankenGeschlossen during Dauereinschaltung when either track type is
                // HP. The incoming value is tested here, not the stored state,
                // because the field is written further down.
                if (!BueUeberwachung || ((BueTypeGleis1 == ClientServerInterfaces.ESTWStellwerk.BueType.HP || BueTypeGleis2 == ClientServerInterfaces.ESTWStellwerk.BueType.HP)
                    && DauerEinschaltung == true && value == ClientServerInterfaces.ESTWStellwerk.BueState.EinfahrtSchrankenGeschlossen))
                {
                    // Example: BueUeberwachung on, BueTypeGleis1 HP, DauerEinschaltung on and
                    // value EinfahrtSchrankenGeschlossen, so the symbol blinks. The same inputs
                    // with DauerEinschaltung off give no symbol blinking. With BueUeberwachung
                    // off, any value makes the symbol blink.
                    m_bSymbolBlinking = true;
                    // m_bBlinkState is set to true in every branch of both decisions, whichever
                    // way blinking goes.
                    m_bBlinkState = true;
                }
                else
                {
                    m_bSymbolBlinking = false;
                    m_bBlinkState = true;
                }

                // Under Hilfsfreimeldung with monitoring, Blinklicht or AusfahrtSchrankenGeschlossen on a second barrier pair stops
                // text blinking. This check comes first, so it also overrides the Ausschaltstörung
                // rule in the else branch.
                if (Hilfsfreimeldung && BueUeberwachung && (value == ClientServerInterfaces.ESTWStellwerk.BueState.Blinklicht
                    || value == ClientServerInterfaces.ESTWStellwerk.BueState.AusfahrtSchrankenGeschlossen) && (SchrankenTyp == ClientServerInterfaces.ESTWStellwerk.SchrankenType.Vollschranken))
                {
                    // Example: Hilfsfreimeldung and BueUeberwachung on, Vollschranken, value
                    // Blinklicht. The text stops blinking even if AusschaltstörungGleis1 is set,
                    // because the fault test sits only in the else branch.
                    m_bTextBlinking = false;
                    m_bBlinkState = true;
                }
                else
                {
                    // Otherwise the text blinks in two cases: EinfahrtSchrankenGeschlossen or Blinklicht on a second barrier
                    // pair without Hilfsfreimeldung, or a switch-off fault on either track
                    // together with EinfahrtSchrankenGeschlossen, Blinklicht, AusfahrtSchrankenGeschlossen or GefahrRaumFrei.
                    if (((value == ClientServerInterfaces.ESTWStellwerk.BueState.EinfahrtSchrankenGeschlossen
                        || value == ClientServerInterfaces.ESTWStellwerk.BueState.Blinklicht)
                        && SchrankenTyp == ClientServerInterfaces.ESTWStellwerk.SchrankenType.Vollschranken && !Hilfsfreimeldung)
                        || ((AusschaltstörungGleis1 || AusschaltstörungGleis2)
                        && (value == ClientServerInterfaces.ESTWStellwerk.BueState.EinfahrtSchrankenGeschlossen
                        || value == ClientServerInterfaces.ESTWStellwerk.BueState.Blinklicht
                        || value == ClientServerInterfaces.ESTWStellwerk.BueState.AusfahrtSchrankenGeschlossen
                        || value == ClientServerInterfaces.ESTWStellwerk.BueState.GefahrRaumFrei)))
                    {
                        // Example: Vollschranken, no Hilfsfreimeldung, no faults and value
                        // Blinklicht, so the text blinks. Value GefahrRaumFrei with no fault gives
                        // no text blinking; the same value with AusschaltstörungGleis2 set makes
                        // the text blink.
                        m_bTextBlinking = true;
                        m_bBlinkState = true;
                    }
                    else
                    {
                        m_bTextBlinking = false;
                        m_bBlinkState = true;
                    }
                }


                // Only a real change stores the state and invalidates both controls. The blink
                // flags above are written either way, so an unchanged value updates them without a
                // redraw.
                if (m_bueState != value)
                {
                    m_bueState = value;

                    Invalidate();
                    this.m_layerControl.Invalidate();
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        [Category("ESTWDesigner")]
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
                // The change check means switching on twice does not add the reason twice and does
                // not force the state again.
                if (m_bDauerEinschaltung != value)
                {
                    m_bDauerEinschaltung = value;

                    if (m_bDauerEinschaltung)
                    {
                        // Written to the field directly rather than through BueState, so the
                        // text-blink rules and the m_layerControl redraw of the BueState setter do
                        // not run here. Switching off leaves the state as it is.
                        m_bueState = ClientServerInterfaces.ESTWStellwerk.BueState.EinfahrtSchrankenGeschlossen;
                    }

                    if (m_bDauerEinschaltung)
                    {
                        // The DauerEinschaltung reason is added to or removed from
                        // m_ActualBueEinschaltgrund. The field is passed by ref so the extension
                        // methods can write it back.
                        BueEinschaltgrundExtension.AddEinschaltgrund(ref m_ActualBueEinschaltgrund, BueEinschaltgrund.DauerEinschaltung);
                    }
                    else
                    {
                        BueEinschaltgrundExtension.RemoveEinschaltgrund(ref m_ActualBueEinschaltgrund, BueEinschaltgrund.DauerEinschaltung);
                    }

                    // Must run after the state field is set. The BueState getter then already
                    // returns EinfahrtSchrankenGeschlossen when switching on, so the symbol rule matches the one in the
                    // BueState setter.
                    if (!BueUeberwachung || ((BueTypeGleis1 == ClientServerInterfaces.ESTWStellwerk.BueType.HP || BueTypeGleis2 == ClientServerInterfaces.ESTWStellwerk.BueType.HP)
                        && DauerEinschaltung == true && BueState == ClientServerInterfaces.ESTWStellwerk.BueState.EinfahrtSchrankenGeschlossen))
                    {
                        m_bSymbolBlinking = true;
                        m_bBlinkState = true;
                    }
                    else
                    {
                        m_bSymbolBlinking = false;
                        m_bBlinkState = true;
                    }

                    // Only this control is invalidated; m_layerControl is not redrawn for this
                    // change.
                    Invalidate();
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(ClientServerInterfaces.ESTWStellwerk.BueType.HP)]
        [Category("ESTWDesigner")]
        [Description("Bahnübergangs Typ 1 nach 2 ändern (default = HP)")]
        [DisplayName("Bahnübergang Typ 1 nach 2")]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        public ClientServerInterfaces.ESTWStellwerk.BueType BueType1Nach2
        {
            get
            {
                return m_bueType1Nach2;
            }
            set
            {
                // The field must be stored before UpdateBueTypeGleis1 runs, because that method
                // reads both direction fields. Example: 1-to-2 becomes FUE while 2-to-1 is UES, so
                // BueTypeGleis1 becomes FUE.
                if (m_bueType1Nach2 != value)
                {
                    m_bueType1Nach2 = value;

                    UpdateBueTypeGleis1();

                    // The blink flags are not recomputed here, although they depend on
                    // BueTypeGleis1. Among these properties, only the BueState and
                    // DauerEinschaltung setters write them.
                    Invalidate();
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(ClientServerInterfaces.ESTWStellwerk.BueType.HP)]
        [Category("ESTWDesigner")]
        [Description("Bahnübergangs Typ 2 nach 1 ändern (default = HP)")]
        [DisplayName("Bahnübergang Typ 2 nach 1")]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        public ClientServerInterfaces.ESTWStellwerk.BueType BueType2Nach1
        {
            get
            {
                return m_bueType2Nach1;
            }
            set
            {
                if (m_bueType2Nach1 != value)
                {
                    // Same order as BueType1Nach2, for the opposite direction. Example: 2-to-1
                    // becomes HP while 1-to-2 is FUE, so BueTypeGleis1 becomes HP.
                    m_bueType2Nach1 = value;

                    UpdateBueTypeGleis1();

                    Invalidate();
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(ClientServerInterfaces.ESTWStellwerk.BueType.HP)]
        [Category("ESTWDesigner")]
        [Description("Bahnübergangs Typ 3 nach 4 ändern (default = HP)")]
        [DisplayName("Bahnübergang Typ 3 nach 4")]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        public ClientServerInterfaces.ESTWStellwerk.BueType BueType3Nach4
        {
            get
            {
                return m_bueType3Nach4;
            }
            set
            {
                if (m_bueType3Nach4 != value)
                {
                    // Track 2's directions feed UpdateBueTypeGleis2 and hence BueTypeGleis2, so
                    // the field is stored first. Example: 3-to-4 becomes UES while 4-to-3 is FUE,
                    // so BueTypeGleis2 becomes FUE.
                    m_bueType3Nach4 = value;

                    UpdateBueTypeGleis2();

                    Invalidate();
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(ClientServerInterfaces.ESTWStellwerk.BueType.HP)]
        [Category("ESTWDesigner")]
        [Description("Bahnübergangs Typ 4 nach 3 ändern (default = HP)")]
        [DisplayName("Bahnübergang Typ 4 nach 3")]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        public ClientServerInterfaces.ESTWStellwerk.BueType BueType4Nach3
        {
            get
            {
                return m_bueType4Nach3;
            }
            set
            {
                if (m_bueType4Nach3 != value)
                {
                    // Example: 4-to-3 becomes HP while 3-to-4 is already HP, so BueTypeGleis2
                    // becomes HP. As with the other directions, only this control redraws.
                    m_bueType4Nach3 = value;

                    UpdateBueTypeGleis2();

                    Invalidate();
                }
            }
        }
        #endregion

        /// <summary>
        /// Derives the combined type of track 1 from its two directions. Equal directions keep
        /// their value. UES with FUE gives FUE. Any pair containing HP gives
        /// HP. Example: 1-to-2 = UES and 2-to-1 = HP gives
        /// HP.
        /// </summary>
        private void UpdateBueTypeGleis1()
        {
            // Equal pairs are tested first, and the remaining six branches cover each ordered pair
            // of distinct types. There is no else branch, so a value outside UES, FUE and HP in
            // either direction leaves BueTypeGleis1 at its previous value.
            if (m_bueType1Nach2 == ClientServerInterfaces.ESTWStellwerk.BueType.UES && m_bueType2Nach1 == ClientServerInterfaces.ESTWStellwerk.BueType.UES)
            {
                BueTypeGleis1 = ClientServerInterfaces.ESTWStellwerk.BueType.UES;
            }
            else if (m_bueType1Nach2 == ClientServerInterfaces.ESTWStellwerk.BueType.FUE && m_bueType2Nach1 == ClientServerInterfaces.ESTWStellwerk.BueType.FUE)
            {
                BueTypeGleis1 = ClientServerInterfaces.ESTWStellwerk.BueType.FUE;
            }
            else if (m_bueType1Nach2 == ClientServerInterfaces.ESTWStellwerk.BueType.HP && m_bueType2Nach1 == ClientServerInterfaces.ESTWStellwerk.BueType.HP)
            {
                BueTypeGleis1 = ClientServerInterfaces.ESTWStellwerk.BueType.HP;
            }
            else if (m_bueType1Nach2 == ClientServerInterfaces.ESTWStellwerk.BueType.UES && m_bueType2Nach1 == ClientServerInterfaces.ESTWStellwerk.BueType.FUE)
            {
                BueTypeGleis1 = ClientServerInterfaces.ESTWStellwerk.BueType.FUE;
            }
            else if (m_bueType1Nach2 == ClientServerInterfaces.ESTWStellwerk.BueType.FUE && m_bueType2Nach1 == ClientServerInterfaces.ESTWStellwerk.BueType.UES)
            {
                BueTypeGleis1 = ClientServerInterfaces.ESTWStellwerk.BueType.FUE;
            }
            else if (m_bueType1Nach2 == ClientServerInterfaces.ESTWStellwerk.BueType.HP && m_bueType2Nach1 == ClientServerInterfaces.ESTWStellwerk.BueType.FUE)
            {
                BueTypeGleis1 = ClientServerInterfaces.ESTWStellwerk.BueType.HP;
            }
            else if (m_bueType1Nach2 == ClientServerInterfaces.ESTWStellwerk.BueType.FUE && m_bueType2Nach1 == ClientServerInterfaces.ESTWStellwerk.BueType.HP)
            {
                BueTypeGleis1 = ClientServerInterfaces.ESTWStellwerk.BueType.HP;
            }
            else if (m_bueType1Nach2 == ClientServerInterfaces.ESTWStellwerk.BueType.HP && m_bueType2Nach1 == ClientServerInterfaces.ESTWStellwerk.BueType.UES)
            {
                BueTypeGleis1 = ClientServerInterfaces.ESTWStellwerk.BueType.HP;
            }
            else if (m_bueType1Nach2 == ClientServerInterfaces.ESTWStellwerk.BueType.UES && m_bueType2Nach1 == ClientServerInterfaces.ESTWStellwerk.BueType.HP)
            {
                BueTypeGleis1 = ClientServerInterfaces.ESTWStellwerk.BueType.HP;
            }
        }

        /// <summary>
        /// Mirror of UpdateBueTypeGleis1 for track 2. Equal directions keep their type, UES with
        /// FUE gives FUE, any pair containing HP gives HP, and a value outside those three leaves
        /// BueTypeGleis2 unchanged. Example: 3-to-4 = FUE and 4-to-3 = UES gives FUE.
        /// </summary>
        private void UpdateBueTypeGleis2()
        {
            if (m_bueType3Nach4 == ClientServerInterfaces.ESTWStellwerk.BueType.UES && m_bueType4Nach3 == ClientServerInterfaces.ESTWStellwerk.BueType.UES)
            {
                BueTypeGleis2 = ClientServerInterfaces.ESTWStellwerk.BueType.UES;
            }
            else if (m_bueType3Nach4 == ClientServerInterfaces.ESTWStellwerk.BueType.FUE && m_bueType4Nach3 == ClientServerInterfaces.ESTWStellwerk.BueType.FUE)
            {
                BueTypeGleis2 = ClientServerInterfaces.ESTWStellwerk.BueType.FUE;
            }
            else if (m_bueType3Nach4 == ClientServerInterfaces.ESTWStellwerk.BueType.HP && m_bueType4Nach3 == ClientServerInterfaces.ESTWStellwerk.BueType.HP)
            {
                BueTypeGleis2 = ClientServerInterfaces.ESTWStellwerk.BueType.HP;
            }
            else if (m_bueType3Nach4 == ClientServerInterfaces.ESTWStellwerk.BueType.UES && m_bueType4Nach3 == ClientServerInterfaces.ESTWStellwerk.BueType.FUE)
            {
                BueTypeGleis2 = ClientServerInterfaces.ESTWStellwerk.BueType.FUE;
            }
            else if (m_bueType3Nach4 == ClientServerInterfaces.ESTWStellwerk.BueType.FUE && m_bueType4Nach3 == ClientServerInterfaces.ESTWStellwerk.BueType.UES)
            {
                BueTypeGleis2 = ClientServerInterfaces.ESTWStellwerk.BueType.FUE;
            }
            else if (m_bueType3Nach4 == ClientServerInterfaces.ESTWStellwerk.BueType.HP && m_bueType4Nach3 == ClientServerInterfaces.ESTWStellwerk.BueType.FUE)
            {
                BueTypeGleis2 = ClientServerInterfaces.ESTWStellwerk.BueType.HP;
            }
            else if (m_bueType3Nach4 == ClientServerInterfaces.ESTWStellwerk.BueType.FUE && m_bueType4Nach3 == ClientServerInterfaces.ESTWStellwerk.BueType.HP)
            {
                BueTypeGleis2 = ClientServerInterfaces.ESTWStellwerk.BueType.HP;
            }
            else if (m_bueType3Nach4 == ClientServerInterfaces.ESTWStellwerk.BueType.HP && m_bueType4Nach3 == ClientServerInterfaces.ESTWStellwerk.BueType.UES)
            {
                BueTypeGleis2 = ClientServerInterfaces.ESTWStellwerk.BueType.HP;
            }
            else if (m_bueType3Nach4 == ClientServerInterfaces.ESTWStellwerk.BueType.UES && m_bueType4Nach3 == ClientServerInterfaces.ESTWStellwerk.BueType.HP)
            {
                BueTypeGleis2 = ClientServerInterfaces.ESTWStellwerk.BueType.HP;
            }
            else
            {
                // do nothing
            }
        }
    }
    #endregion
}
