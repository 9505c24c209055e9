/*
 * Implements the designer-visible state properties and the mouse-down handling of a two-track
 * crossing control. Each property keeps its value in a backing field and requests a repaint: the
 * track overlay and track usage setters repaint this control and m_layerControl, while
 * BueUeberwachung and ActualBueEinschaltgrund repaint only this control. BueUeberwachung also sets
 * the blink flags. On mouse-down, the click position is mapped into the control's unrotated,
 * unscaled coordinates. It is then tested against text, track and symbol hit rectangles, and the
 * first match either opens a context menu or appends a command to the state provider's InputLine.
 */
using ESTW.ClientServerInterfaces.ESTWStellwerk;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

namespace ESTW
{
    public sealed partial class Bahnuebergang2GleisigBerue : UiBase, IBahnuebergang2Gleisig
    {
        /// <summary>
        /// Get and set pass straight through to the base property; the override only carries the
        /// designer attributes above, such as the color converter and editor.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("ESTWDesigner")]
        [Description("Farbe für ESTW Overlay Rechteck-Rahmen (Default = CompleteRailway)")]
        [ESTWBrowsable(true)]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DisplayName("Farbrahmen Farbe")]
        [TypeConverter(typeof(EstwColorConverter))]
        [Editor(typeof(EstwColorEditor), typeof(UITypeEditor))]
        public override EstwColor OverlayColor
        {
            get => base.OverlayColor;
            set => base.OverlayColor = value;
        }


        /// <summary>
        /// Per-track overlay switch for track 1, exposed in the designer under the category
        /// ESTWDesigner.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        [Category("ESTWDesigner")]
        [Description("ESTW Overlay Rechteck-Rahmen Gleis 1 anzeigen(Default = false)")]
        [System.ComponentModel.DisplayName("Farbrahmen Gleis 1 einschalten")]

        [ESTWBrowsable(true)]
        [System.ComponentModel.Browsable(true)]
        public bool ShowOverlayGleis1
        {
            get
            {
                return m_bShowOverlayGleis1;
            }
            set
            {
                m_bShowOverlayGleis1 = value;
                // Repaints on every assignment, even when the value is unchanged; m_layerControl
                // is invalidated as well so it redraws too.
                Invalidate();
                m_layerControl.Invalidate();
            }
        }

        /// <summary>
        /// The getter always returns false and the setter discards its value, so the inherited
        /// single overlay switch has no effect here and is hidden from the designer; overlay
        /// display is set through ShowOverlayGleis1 and ShowOverlayGleis2 instead.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsable(false)]
        [System.ComponentModel.Browsable(false)]
        public override bool ShowOverlay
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
        /// Per-track overlay switch for track 2; it behaves like ShowOverlayGleis1, including the
        /// unconditional repaint of both controls.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        [Category("ESTWDesigner")]
        [Description("ESTW Overlay Rechteck-Rahmen Gleis 2 anzeigen(Default = false)")]
        [System.ComponentModel.DisplayName("Farbrahmen Gleis 2 einschalten")]

        [ESTWBrowsable(true)]
        [System.ComponentModel.Browsable(true)]
        public bool ShowOverlayGleis2
        {
            get
            {
                return m_bShowOverlayGleis2;
            }
            set
            {
                m_bShowOverlayGleis2 = value;
                Invalidate();
                m_layerControl.Invalidate();
            }
        }


        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        [Category("ESTWDesigner")]
        [Description("BÜ Gleis 1 in Zugstraße verwendet (default = false)")]
        [System.ComponentModel.DisplayName("Verwendung Zugstraße Gleis 1")]

        [ESTWBrowsable(true)]
        [System.ComponentModel.Browsable(true)]
        public bool UsedByCompleteRailwayGleis1
        {
            get
            {
                return m_bUsedByCompleteRailwayGleis1;
            }
            set
            {
                // Unlike the overlay switches, this setter compares first, so assigning the
                // current value again triggers no repaint of either control.
                if (m_bUsedByCompleteRailwayGleis1 != value)
                {
                    m_bUsedByCompleteRailwayGleis1 = value;
                    Invalidate();
                    m_layerControl.Invalidate();
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        [Category("ESTWDesigner")]
        [Description("BÜ Gleis 2 in Zugstraße verwendet (default = false)")]
        [System.ComponentModel.DisplayName("Verwendung Zugstraße Gleis 2")]

        [ESTWBrowsable(true)]
        [System.ComponentModel.Browsable(true)]
        public bool UsedByCompleteRailwayGleis2
        {
            get
            {
                return m_bUsedByCompleteRailwayGleis2;
            }
            set
            {
                // Same change check as for track 1, so only a real change repaints both controls.
                if (m_bUsedByCompleteRailwayGleis2 != value)
                {
                    m_bUsedByCompleteRailwayGleis2 = value;
                    Invalidate();
                    m_layerControl.Invalidate();
                }
            }
        }


        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        [Category("ESTWDesigner")]
        [Description("BÜ Gleis 1 in Rangierstraße verwendet (default = false)")]
        [System.ComponentModel.DisplayName("Verwendung Rangierstraße Gleis 1")]

        [ESTWBrowsable(true)]
        [System.ComponentModel.Browsable(true)]
        public bool UsedByArrangeRailwayGleis1
        {
            get
            {
                return m_bUsedByArrangeRailwayGleis1;
            }
            set
            {
                // Repaints both controls only when the shunting route usage flag for track 1
                // actually changes.
                if (m_bUsedByArrangeRailwayGleis1 != value)
                {
                    m_bUsedByArrangeRailwayGleis1 = value;
                    Invalidate();
                    m_layerControl.Invalidate();
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        [Category("ESTWDesigner")]
        [Description("BÜ Gleis 2 in Rangierstraße verwendet (default = false)")]
        [System.ComponentModel.DisplayName("Verwendung Rangierstraße Gleis 2")]

        [ESTWBrowsable(true)]
        [System.ComponentModel.Browsable(true)]
        public bool UsedByArrangeRailwayGleis2
        {
            get
            {
                return m_bUsedByArrangeRailwayGleis2;
            }
            set
            {
                // Repaints both controls only when the shunting route usage flag for track 2
                // actually changes.
                if (m_bUsedByArrangeRailwayGleis2 != value)
                {
                    m_bUsedByArrangeRailwayGleis2 = value;
                    Invalidate();
                    m_layerControl.Invalidate();
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(true)]
        [Category("ESTWDesigner")]
        [Description("Kommunikation mit Bahnübergang vorhanden (default = true)")]
        [System.ComponentModel.DisplayName("BÜ Überwachung")]

        [ESTWBrowsable(true)]
        [System.ComponentModel.Browsable(true)]
        public bool BueUeberwachung
        {
            get
            {
                return m_bBueUeberwachung;
            }
            // Because && binds tighter than ||, the condition reads: !value || (either track is of
            // type HP && DauerEinschaltung && BueState is EinfahrtSchrankenGeschlossen). For
            // example, value false always starts blinking; value true with track 2 of type HP,
            // DauerEinschaltung true and that state also blinks; any other true case stops it. The
            // blink flags are updated on every assignment, even when the value itself is
            // unchanged.
            set
            {
                // Wenn Blinkmodus
                if (!value
                    || ((BueTypeGleis1 == BueType.HP) || (BueTypeGleis2 == BueType.HP))
                    && DauerEinschaltung
                    && BueState == BueState.EinfahrtSchrankenGeschlossen)
                {
                    m_bSymbolBlinking = true;
                    m_bBlinkState = true;
                }
                else
                {
                    // m_bBlinkState is set true in both branches, so it starts from the same state
                    // whether or not blinking is active.
                    m_bSymbolBlinking = false;
                    m_bBlinkState = true;
                }

                // Only a real change repaints, and only this control; m_layerControl is not
                // invalidated here.
                if (m_bBueUeberwachung != value)
                {
                    m_bBueUeberwachung = value;
                    Invalidate();
                }
            }
        }


        /// <summary>
        /// The default is default(BueEinschaltgrund), the enum's zero value; the setter repaints
        /// this control only when the reason actually changes.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(default(BueEinschaltgrund))]
        [Category("ESTWDesigner")]
        [Description("Durch WAS wurde der BÜ eingeschaltet?")]
        [System.ComponentModel.DisplayName("BÜ Einschaltgrund")]

        [ESTWBrowsable(true)]
        [System.ComponentModel.Browsable(true)]
        public BueEinschaltgrund ActualBueEinschaltgrund
        {
            get
            {
                return m_ActualBueEinschaltgrund;
            }
            set
            {
                if (m_ActualBueEinschaltgrund != value)
                {
                    m_ActualBueEinschaltgrund = value;
                    Invalidate();
                }
            }
        }


        /// <summary>
        /// Handles a mouse-down by deciding what was hit and reacting by button: a right click
        /// opens a context menu, and a left click appends a command to the input line. Any other
        /// button, or a click outside every rectangle, does nothing.
        /// </summary>
        private void Bahnuebergang2Gleisig_MouseDown(object sender, MouseEventArgs e)
        {
            MouseButtons buttons = e.Button;   // Button state for mouse down
            // The text, right track and upper symbol rectangles come from configurable offsets and
            // sizes. arrGL covers x from -50 to 50 and y from -8 to 8, and symbolRectB covers x
            // from -50 to 50 and y from 52 to 68, both in local coordinates.
            Rectangle txtRect = new Rectangle(TextHitOffsetPoint, TextHitSize);
            Rectangle arrGR = new Rectangle(m_arrangeRailwayHitOffsetPoint, m_arrangeRailwayHitSize);
            Rectangle symbolRect = new Rectangle(m_symbolHitOffsetPoint, m_symbolHitSize);
            Rectangle arrGL = new Rectangle(new Point(-50, -8), new Size(100, 16));
            Rectangle symbolRectB = new Rectangle(new Point(-50, 52), new Size(100, 16));

            // TransformPoints works on an array, so the single click point is wrapped in one.
            Point[] parray = new Point[] { e.Location };

            // The translation, rotation and scale applied here are then inverted for the click
            // point. For example, with angle 0 and ScaleFactor 2, a click 20 pixels right of the
            // translated fix point maps to local x = 10.
            using (Graphics gra = CreateGraphics())
            {
                // Reset:
                gra.ResetTransform();

                // add translation:
                gra.TranslateTransform(RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y);
                // add rotation:
                gra.RotateTransform(RotationAngle);

                // add scaling:
                gra.ScaleTransform(ScaleFactor, ScaleFactor); // größer wenn zB 20 

                // Transformiere Punkt:
                parray[0] = e.Location;
                // The first argument is the destination space, so this maps from device pixels to
                // world coordinates, undoing all three transforms before the rectangle tests.
                gra.TransformPoints(System.Drawing.Drawing2D.CoordinateSpace.World, System.Drawing.Drawing2D.CoordinateSpace.Device, parray);
            }

            // Data Provider Typ-Zugriff:
            IBueDataprovider dataProvider = (IBueDataprovider)DataProvider;

            // Für Kontextmenü:
            if (DataProvider is IBueDataprovider && StateProvider != null)
            {
                // Rechtsklick:
                if (buttons == MouseButtons.Right && txtRect.Contains(parray[0]))
                {
                    // Abhängig Gruppe, Submenü anzeigen:
                    SelectStateBrush = SelectStateBrushType.Hatch;
                    // Both tracks are marked with a hatch brush before the crossing menu opens.
                    // The menu receives the untransformed e.Location, so it is placed in client
                    // coordinates.
                    ShowGleis1SelectState = true;
                    ShowGleis2SelectState = true;
                    ShowContextMenueBue(e.Location);
                }
                // Klick Text:
                else if (buttons == MouseButtons.Left && txtRect.Contains(parray[0]))
                {
                    // Onclick Eintrag zur Tabelle:
                    StateProvider.InputLine += dataProvider.EstwStellbefehl + dataProvider.Stellbefehl;
                }
                // Klick Rechteck arrangeRailway:
                else if (buttons == MouseButtons.Right && (arrGR.Contains(parray[0]) || arrGL.Contains(parray[0])))
                {
                    // This branch is reached only when the text rectangle missed, because the text
                    // tests come first. Either arrGR or arrGL selects track 1 and opens the track
                    // menu with true; a left click there appends EstwStellbefehl plus
                    // StellbefehlGleis1.
                    SelectStateBrush = SelectStateBrushType.Hatch;
                    ShowGleis1SelectState = true;
                    // Kontextmenü anzeigen:
                    ShowContextMenueGleis(e.Location, true);
                }
                // Klick Rechteck arrangeRailway:
                else if (buttons == MouseButtons.Left && (arrGR.Contains(parray[0]) || arrGL.Contains(parray[0])))
                {
                    // Onclick Eintrag zur Tabelle:
                    StateProvider.InputLine += dataProvider.EstwStellbefehl + dataProvider.StellbefehlGleis1;
                }
                // Klick Symbol:
                else if (buttons == MouseButtons.Right && (symbolRect.Contains(parray[0]) || symbolRectB.Contains(parray[0])))
                {
                    // Reached only when neither the text nor the arrange rectangles matched.
                    // Either symbol rectangle selects track 2 and opens the track menu with false;
                    // a left click there appends EstwStellbefehl plus StellbefehlGleis2.
                    SelectStateBrush = SelectStateBrushType.Hatch;
                    ShowGleis2SelectState = true;
                    // Kontextmenü anzeigen:
                    ShowContextMenueGleis(e.Location, false);
                }
                // Klick Symbol:
                else if (buttons == MouseButtons.Left && (symbolRect.Contains(parray[0]) || symbolRectB.Contains(parray[0])))
                {
                    // Onclick Eintrag zur Tabelle:
                    StateProvider.InputLine += dataProvider.EstwStellbefehl + dataProvider.StellbefehlGleis2;
                }
            }
        }
    }
}
