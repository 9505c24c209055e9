/*
 * Holds the designer-visible state properties of the Kreuzungsgruppe control and its mouse-down
 * handler. Each setter stores a backing field and calls Invalidate to repaint; several also
 * invalidate m_layerControl so that the separate layer is redrawn too. Most setters act only when
 * the value changes. ShowSelectState and OverlayColor forward every set. The Aufgefahren and
 * Weichenueberwachung setters recompute the shared m_bSymbolBlinking and m_bBlinkState flags on
 * every set. Kreuzungsgruppe_MouseDown maps a click back into drawing coordinates and picks the
 * first hit area. It then either opens the context menu with selection shown or appends a command
 * to StateProvider.InputLine.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;

using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace ESTW
{
   public sealed partial class Kreuzungsgruppe : UiBase
   {
      #region public properties

      /// <summary>
      /// DesignerSerializationVisibility.Hidden keeps the designer from writing this value into
      /// generated code. DefaultValue then only decides how the property grid marks the value as
      /// changed or resets it.
      /// </summary>
      [
      DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
      DefaultValue(false),
      Category("ESTWDesigner"),
      Description("Weichenlaufkette Ausleuchtung anzeigen (default = false)"),
      DisplayName("Weichenlaufkette ein/aus"),
      ESTWBrowsable(true),
      Browsable(true)
      ]
      public bool ShowWeichenlaufkette
      {
         get { return m_bShowWeichenlaufkette; }
         set
         {
            // An unchanged value causes no repaint; a change repaints both this control and
            // m_layerControl.
            if (m_bShowWeichenlaufkette != value)
            {
               m_bShowWeichenlaufkette = value;

               Invalidate();

               m_layerControl.Invalidate();
            }
         }
      }

      [
      DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
      DefaultValue(KreuzungsweichenAusleuchtung.Kreuzung1und2waagrecht),
      Category("ESTWDesigner"),
      Description("Farbrahmensymbol ändern (default = Kreuzung1und2waagrecht)"),
      DisplayName("Farbrahmen Weichenlage"),
      ESTWBrowsable(true),
      Browsable(true)
      ]
      public KreuzungsweichenAusleuchtung OverlaySwitchIllumination
      {
         get { return m_OverlaySwitchIllumination; }
         set
         {
            // The same pattern as ShowWeichenlaufkette: on a change, both this control and
            // m_layerControl are repainted.
            if (m_OverlaySwitchIllumination != value)
            {
               m_OverlaySwitchIllumination = value;

               Invalidate();

               m_layerControl.Invalidate();
            }
         }
      }

      [
      DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
      DefaultValue(false),
      Category("ESTWDesigner"),
      Description("Auffahr Status A/B oder A ändern (default = false)"),
      DisplayName("Auffahr Status A/B oder A"),
      ESTWBrowsable(true),
      Browsable(true)
      ]
      public bool AufgefahrenAB_A
      {
         get 
         { 
            return m_AufgefahrenAB_A; 
         }
         set 
         {
            // The blink flags are recomputed on every set, even when the value is unchanged. The
            // symbol goes steady only if the new value is false, the other half is not aufgefahren
            // (ignored with one drive) and both Weichenueberwachung flags are true. Example: with
            // DriveCount 2 and m_AufgefahrenCD_B true, setting false fails the test and the symbol
            // keeps blinking.
            if (value == false && (DriveCount == 1 || m_AufgefahrenCD_B == false) && WeichenueberwachungAB_A && WeichenueberwachungCD_B)
            {               
               m_bSymbolBlinking = false;

               // Both branches set m_bBlinkState to true, so every set restarts the blink state at
               // true, whether blinking or steady.
               m_bBlinkState = true;
            }
            else
            {
               m_bSymbolBlinking = true;

               m_bBlinkState = true;
            }

            if (m_AufgefahrenAB_A != value)
            {
               m_AufgefahrenAB_A = value;

               // With one drive both halves share one state, so the other half's field is copied
               // as well. This copy happens only on a change. DriveCount 0 or 2 leaves the halves
               // independent.
               if (DriveCount == 1)
               {
                  m_AufgefahrenCD_B = value;
               }

               Invalidate();
            }
         }
      }

      [
      DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
      DefaultValue(false),
      Category("ESTWDesigner"),
      Description("Auffahr Status C/D oder B ändern (default = false)"),
      DisplayName("Auffahr Status C/D oder B"),
      ESTWBrowsable(true),
      Browsable(true)
      ]
      public bool AufgefahrenCD_B
      {
         get 
         { 
            return m_AufgefahrenCD_B; 
         }

         set 
         {
            // This uses the same steady/blink rule as AufgefahrenAB_A, but tests the other half's
            // stored field because this half's new value is not stored yet (with one drive that
            // field only mirrors this half, so it is skipped).
            if (value == false && (DriveCount == 1 || m_AufgefahrenAB_A == false) && WeichenueberwachungAB_A && WeichenueberwachungCD_B)
            {
               m_bSymbolBlinking = false;

               m_bBlinkState = true;
            }
            else
            {
               m_bSymbolBlinking = true;

               m_bBlinkState = true;
            }

            if (m_AufgefahrenCD_B != value)
            {
               m_AufgefahrenCD_B = value;

               // With one drive the AB_A field is kept equal to this half, mirroring the
               // AufgefahrenAB_A setter.
               if (DriveCount == 1)
               {
                  m_AufgefahrenAB_A = value;
               }

               Invalidate();
            }
         }
      }

      /// <summary>
      /// Kreuzung wird in Selektion angezeigt
      /// </summary>
      [
      DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
      DefaultValue(false),
      Category("ESTWDesigner"),
      Description("ESTW Show Selected State (Default = false)"),
      DisplayName("Selektion einschalten"),
      ESTWBrowsable(true),
      Browsable(true)
      ]
      public override bool ShowSelectState 
      { 
         get
         {
            return base.ShowSelectState;
         }
         set 
         {
            // Vorschenkel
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

      [
      DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
      Category("ESTWDesigner"),
      Description("Farbe für ESTW Overlay Rechteck-Rahmen (Default = CompleteRailway)"),
      ESTWBrowsable(true),
      Browsable(true),
      DisplayName("Farbrahmen Farbe"),
      TypeConverter(typeof(EstwColorConverter)), Editor(typeof(EstwColorEditor), typeof(UITypeEditor))
      ]
      public override EstwColor OverlayColor
      {
         get 
         { 
            return base.OverlayColor;
         }
         // Both accessors only forward to the base; the override adds the designer attributes
         // above, including the EstwColor converter and editor.
         set 
         { 
            base.OverlayColor = value;
         }
      }

      [
      DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
      DefaultValue(false),
      Category("ESTWDesigner"),
      Description("ESTW Overlay Rechteck-Rahmen anzeigen(Default = false)"),
      DisplayName("Farbrahmen einschalten"),
      ESTWBrowsable(true),
      Browsable(true)
      ]
      public override bool ShowOverlay
      {
         get 
         { 
            return base.ShowOverlay;
         }
         set 
         { 
            // On a change only m_layerControl is invalidated; this control itself is not repainted
            // here.
            if (base.ShowOverlay != value)
            {
               base.ShowOverlay = value;

               m_layerControl.Invalidate();
            }
         }
      }

      [
      DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
      DefaultValue(false),
      Category("ESTWDesigner"),
      Description("Weiche in Zugstraße verwendet (default = false)"),
      DisplayName("Verwendung Zugstraße"),
      ESTWBrowsable(true),
      Browsable(true)
      ]
      public bool UsedByCompleteRailway
      {
         get 
         { 
            return m_bUsedByCompleteRailway; 
         }
         set 
         {
            // On a change both this control and m_layerControl are repainted.
            if (m_bUsedByCompleteRailway != value)
            {
               m_bUsedByCompleteRailway = value;

               Invalidate();

               m_layerControl.Invalidate();
            }
         }
      }

      [
      DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
      DefaultValue(false),
      Category("ESTWDesigner"),
      Description("Weiche in Rangierstraße verwendet (default = false)"),
      DisplayName("Verwendung Rangierstraße"),
      ESTWBrowsable(true),
      Browsable(true)
      ]
      public bool UsedByArrangeRailway
      {
         get 
         { 
            return m_bUsedByArrangeRailway; 
         }

         set 
         {
            // On a change both this control and m_layerControl are repainted, as for
            // UsedByCompleteRailway.
            if (m_bUsedByArrangeRailway != value)
            {
               m_bUsedByArrangeRailway = value;

               Invalidate();

               m_layerControl.Invalidate();
            }
         }
      }

      [
      DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
      DefaultValue(false),
      Category("ESTWDesigner"),
      Description("Kreuzung Teil A/B oder A durch Fahrstraße verschlossen (default = false)"),
      DisplayName("Verschluss A/B oder A"),
      ESTWBrowsable(true),
      Browsable(true)
      ]
      public bool VerschlussAB_A
      {
         get 
         { 
            return m_bVerschlussAB_A; 
         }

         set 
         { 
            // Only this control is repainted; m_layerControl is left as it is. This also holds for
            // VerschlussCD_B and both DeliversFlankprotection setters.
            if (m_bVerschlussAB_A != value)
            {
               m_bVerschlussAB_A = value;

               Invalidate();
            }
         }
      }

      [
      DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
      DefaultValue(false),
      Category("ESTWDesigner"),
      Description("Kreuzung Teil C/D oder B durch Fahrstraße verschlossen (default = false)"),
      DisplayName("Verschluss C/D oder B"),
      ESTWBrowsable(true),
      Browsable(true)
      ]
      public bool VerschlussCD_B
      {
         get 
         { 
            return m_bVerschlussCD_B; 
         }

         set 
         { 
            if (m_bVerschlussCD_B != value)
            {
               m_bVerschlussCD_B = value;

               Invalidate();
            }
         }
      }

      [
      DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
      DefaultValue(false),
      Category("ESTWDesigner"),
      Description("Kreuzungsteil A/B oder A bietet anderen Fahrstraßen Flankenschutz (default = false)"),
      DisplayName("Flankenschutz bieten A/B oder A"),
      ESTWBrowsable(true),
      Browsable(true)
      ]
      public bool DeliversFlankprotectionAB_A
      {
         get 
         { 
            return m_bDeliversFlankprotectionAB_A; 
         }

         set 
         { 
            // A change repaints only this control, not m_layerControl.
            if (m_bDeliversFlankprotectionAB_A != value)
            {
               m_bDeliversFlankprotectionAB_A = value;

               Invalidate();
            }
         }
      }

      [
      DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
      DefaultValue(false),
      Category("ESTWDesigner"),
      Description("Kreuzungsteil C/D oder B bietet anderen Fahrstraßen Flankenschutz (default = false)"),
      DisplayName("Flankenschutz bieten C/D oder B"),
      ESTWBrowsable(true),
      Browsable(true)
      ]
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

      [
      DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
      DefaultValue(false),
      Category("ESTWDesigner"),
      Description("Kreuzungsteil A/B oder A besitzt Flankenschutz (default = false)"),
      DisplayName("Flankenschutz Besitz A/B oder A"),
      ESTWBrowsable(true),
      Browsable(true)
      ]
      public bool TakesFlankprotectionAB_A
      {
         get 
         {
            return m_bTakesFlankprotectionAB_A; 
         }

         set 
         { 
            // Unlike DeliversFlankprotection, a change here repaints m_layerControl as well as
            // this control.
            if (m_bTakesFlankprotectionAB_A != value)
            {
               m_bTakesFlankprotectionAB_A = value;

               Invalidate();

               m_layerControl.Invalidate();
            }
         }
      }

      [
      DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
      DefaultValue(false),
      Category("ESTWDesigner"),
      Description("Kreuzungsteil C/D oder B besitzt Flankenschutz (default = false)"),
      DisplayName("Flankenschutz Besitz C/D oder B"),
      ESTWBrowsable(true),
      Browsable(true)
      ]
      public bool TakesFlankprotectionCD_B
      {
         get 
         {
            return m_bTakesFlankprotectionCD_B; 
         }

         set 
         { 
            // On a change both this control and m_layerControl are repainted.
            if (m_bTakesFlankprotectionCD_B != value)
            {
               m_bTakesFlankprotectionCD_B = value;

               Invalidate();

               m_layerControl.Invalidate();
            }
         }
      }

      [
      DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
      DefaultValue(true),
      Category("ESTWDesigner"),
      Description("Weiche in überwachter Endposition (default = true)"),
      DisplayName("Weichenüberwachung A/B oder A"),
      ESTWBrowsable(true),
      Browsable(true)
      ]
      public bool WeichenueberwachungAB_A
      {
         get 
         {
            return m_bWeichenueberwachungAB_A; 
         }

         set 
         { 
            // This evaluates blinking with the incoming value for this half (and, with one drive, for
            // the mirrored half) and the current values of the other inputs. The symbol stops
            // blinking only when all four are in the normal state.
            if (AufgefahrenAB_A == false && AufgefahrenCD_B == false && value == true && (DriveCount == 1 || WeichenueberwachungCD_B == true))
            {
               m_bSymbolBlinking = false;

               m_bBlinkState = true;
            }
            else
            {
               m_bSymbolBlinking = true;

               m_bBlinkState = true;
            }

            if (m_bWeichenueberwachungAB_A != value)
            {
               m_bWeichenueberwachungAB_A = value;

               // With one drive the CD_B monitoring field is copied too, but only when this value
               // actually changes.
               if (DriveCount == 1)
               {
                  m_bWeichenueberwachungCD_B = value;
               }

               Invalidate();
            }
         }
      }

      [
      DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
      DefaultValue(true),
      Category("ESTWDesigner"),
      Description("Weiche in überwachter Endposition (default = true)"),
      DisplayName("Weichenüberwachung C/D oder B"),
      ESTWBrowsable(true),
      Browsable(true)
      ]
      public bool WeichenueberwachungCD_B
      {
         get 
         { 
            return m_bWeichenueberwachungCD_B; 
         }
         set 
         {
            // Blinking stops only if neither half is aufgefahren, the incoming value is true and
            // the stored WeichenueberwachungAB_A is true. Example: with AB_A monitored and nothing
            // aufgefahren, setting false keeps the symbol blinking. On a change this setter writes
            // only m_bWeichenueberwachungCD_B, even with one drive.
            if (AufgefahrenAB_A == false && AufgefahrenCD_B == false && value == true && WeichenueberwachungAB_A == true)
            {
               m_bSymbolBlinking = false;

               m_bBlinkState = true;
            }
            else
            {
               m_bSymbolBlinking = true;

               m_bBlinkState = true;
            }

            if (m_bWeichenueberwachungCD_B != value)
            {
               m_bWeichenueberwachungCD_B = value;

               Invalidate();
            }
         }
      }

      [
      DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
      DefaultValue(MountDirection.Mount_linksobenrechtsunten),
      Category("ESTWDesigner"),
      Description("Kreuzungseinbaulage ändern (default = links oben nach rechts unten)"),
      DisplayName("Kreuzungseinbaulage"),
      ESTWBrowsable(true),
      Browsable(true)
      ]
      public MountDirection Mountdirection
      {
         get 
         { 
            return m_Mountdirection; 
         }
         set 
         {
            // Only the two listed directions are stored; any other value leaves m_Mountdirection
            // unchanged. Even then, the cached hit sizes and offsets below are cleared and the
            // control is repainted.
            if (m_Mountdirection != value)
            {
               if (value == MountDirection.Mount_linksobenrechtsunten || value == MountDirection.Mount_linksuntenrechtsoben)
               {
                  m_Mountdirection = value;
               }

               // wenn Darstellung geändert wird, dann muss auch die TextSize und der TextHitOffsetPoint angepasst werden
               m_textHitSize = System.Drawing.Size.Empty;
               m_textHitOffsetPoint = Point.Empty;

               // The arrange-railway text hit area is cleared together with the text hit area.
               m_arrangeRailwayHitSize = System.Drawing.Size.Empty;
               m_arrangeRailwayHitOffsetPoint = Point.Empty;

               Invalidate();
            }
         }
      }

      [
      DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
      DefaultValue(1),
      Category("ESTWDesigner"),
      Description("Anzahl der Antriebe ändern  0, 1 oder 2 (default = 1)"),
      DisplayName("Anzahl Antriebe"),
      ESTWBrowsable(true),
      Browsable(true)
      ]
      public int DriveCount
      {
         get { return m_iDriveCount; }
         set 
         {
            if (m_iDriveCount != value)
            {
               // Values other than 0, 1 or 2 are replaced by 1. Example: from 2, setting 5 stores
               // 1. From 1, setting 5 still passes the change check, stores 1 again, clears the
               // hit caches and repaints.
               if (value == 0 || value == 1 || value == 2)
               {
                  m_iDriveCount = value;
               }
               else
               {
                  m_iDriveCount = 1;
               }

               // wenn Darstellung geändert wird, dann muss auch die TextSize und der TextHitOffsetPoint angepasst werden
               m_textHitSize = new Size(0, 0);
               m_textHitOffsetPoint = new Point(0, 0);

               m_arrangeRailwayHitSize = new Size(0, 0);
               m_arrangeRailwayHitOffsetPoint = new Point(0, 0);

               // Changing the count does not copy one half's Aufgefahren or Weichenueberwachung
               // value onto the other. Mirroring happens only inside those setters on later
               // changes.
               Invalidate();
            }
         }
      }

      [
      DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
      DefaultValue(KreuzungsweichenAusleuchtung.Kreuzung1und2waagrecht),
      Category("ESTWDesigner"),
      Description("Ausleuchtung ändern (default = Kreuzung1und2waagrecht)"),
      DisplayName("Ausleuchtung"),
      ESTWBrowsable(true),
      Browsable(true)
      ]
      public KreuzungsweichenAusleuchtung Illumination
      {
         get { return m_Illumination; }
         set
         {
            // On a change both this control and m_layerControl are repainted, as for
            // OverlaySwitchIllumination.
            if (m_Illumination != value)
            {
               m_Illumination = value;

               Invalidate();

               m_layerControl.Invalidate();
            }
         }
      }

      [
      DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
      DefaultValue(EkwType.AbzweigA),
      Category("ESTWDesigner"),
      Description("EKW Symbol ändern. Abzweig A oder B möglich (default = AbzweigA)"),
      DisplayName("EKW Symbol A oder B"),
      ESTWBrowsable(true),
      Browsable(true)
      ]
      public EkwType EkwType
      {
         get { return m_ekwType; }
         set
         {
            // A change repaints only this control.
            if (m_ekwType != value)
            {
               m_ekwType = value;

               Invalidate();
            }
         }
      }

      #endregion
      
      #region private handling

      /// <summary>
      /// Right-Mouse-Button ==> Kontextmenü mit dem Stellbefehl anzeigen
      /// Left-Mouse-Button  ==> Stellbefehl an die Eingabezeile anhängen
      /// </summary>
      private void Kreuzungsgruppe_MouseDown(object sender, MouseEventArgs e)
      {
         MouseButtons button = e.Button;

         // The three hit rectangles are in the unrotated, unscaled drawing coordinates, so the
         // mouse point has to be mapped back into that space before testing.
         Rectangle textRectangle = new Rectangle(TextHitOffsetPoint, TextHitSize);
         Rectangle arrangeRailwayRectangle = new Rectangle(ArrangeRailwayHitOffsetPoint, ArrangeRailwayHitSize);

         Rectangle areaRectangle = new Rectangle(m_overlayOffsetPoint, m_overlaySize);

         System.Drawing.Point[] transformPoints = new System.Drawing.Point[1];

         // A short-lived Graphics rebuilds the translate, rotate and scale chain. TransformPoints
         // from Device to World applies its inverse to the click point and rounds to whole pixels.
         // Example: with angle 0 and ScaleFactor 2, a click 20 pixels right of RotationFixPoint
         // plus Location maps to x = 10.
         using (Graphics g = CreateGraphics())
         {
            g.ResetTransform();
            g.TranslateTransform((float)RotationFixPoint.X + Location.X, (float)RotationFixPoint.Y + Location.Y);
            g.RotateTransform((float)RotationAngle);
            g.ScaleTransform(ScaleFactor, ScaleFactor);

            transformPoints[0] = e.Location;

            g.TransformPoints(CoordinateSpace.World, CoordinateSpace.Device, transformPoints);
         }

         // The cast runs before the null check. A null DataProvider casts to null, and the branch
         // below is then skipped, so kdp is used only when DataProvider is set.
         IKreuzungsDataprovider kdp = (IKreuzungsDataprovider)DataProvider;

         // Nothing happens without both providers. The areas are tested in order: text,
         // arrange-railway text, overlay area. The first one that contains the mapped point wins.
         // Buttons other than left and right do nothing.
         if (DataProvider != null && StateProvider != null)
         {
            if (textRectangle.Contains(transformPoints[0]) == true)
            {  
               // Setting ShowSelectState also marks each Vorschenkel paint object selected and
               // repaints m_layerControl. The menu is placed at the raw e.Location, not at the
               // mapped point.
               if (button == MouseButtons.Right)
               {
                  // Kontextmenu anzeigen

                  SelectStateBrush = SelectStateBrushType.Hatch;
                  ShowSelectState = true;
                  
                  // im Kontextmenu kann der Befehl für die Weiche dargestellt werden
                  string strLeftSchaltbefehlAB_A = m_strSchenkelStellbefehl;
                  ShowContextMenue(e.Location, strLeftSchaltbefehlAB_A);
               }
               else if (button == MouseButtons.Left)
               {
                  // The command is appended to whatever the input line already holds; it does not
                  // replace it.
                  StateProvider.InputLine += kdp.EstwStellbefehl + kdp.Stellbefehl;
               }
            }
            // ArrangeRailwayText
            else if (arrangeRailwayRectangle.Contains(transformPoints[0]) == true)
            {
               // A click here is handled exactly like one in the text area: the same hatch
               // selection and menu on right click, and the same appended command on left click.
               if (button == MouseButtons.Right)
               {
                  // Kontextmenu anzeigen

                  SelectStateBrush = SelectStateBrushType.Hatch;
                  ShowSelectState = true;

                  // im Kontextmenu kann der Befehl für die Weiche dargestellt werden
                  string strLeftSchaltbefehlAB_A = m_strSchenkelStellbefehl;
                  ShowContextMenue(e.Location, strLeftSchaltbefehlAB_A);
               }
               else if (button == MouseButtons.Left)
               {
                  StateProvider.InputLine += kdp.EstwStellbefehl + kdp.Stellbefehl;
               }
            }
            else if (areaRectangle.Contains(transformPoints[0]) == true)
            {
               // Kontextmenu
               PointF[] selectionPath1 = new PointF[8];
               PointF[] selectionPath2 = new PointF[8];

               GetSelectionPathes(selectionPath1, selectionPath2);

               using (GraphicsPath gp1 = new GraphicsPath())
               {
                  gp1.AddLines(selectionPath1);

                  using (GraphicsPath gp2 = new GraphicsPath())
                  {
                     gp2.AddLines(selectionPath2);

                     // im Kontextmenu wird der Befehl für den Abzweig dargestellt

                     // Stellbefehl für Schenkel
                     string strRightSchaltbefehl = m_strSchenkelStellbefehl;

                     // A right click in the overlay area shows the same selection and context menu
                     // as the two text areas.
                     if (button == MouseButtons.Right)
                     {
                        SelectStateBrush = SelectStateBrushType.Hatch;
                        ShowSelectState = true;

                        ShowContextMenue(e.Location, strRightSchaltbefehl);
                     }
                     else if (button == MouseButtons.Left)
                     {
                        // Unlike the text areas, a left click here appends
                        // m_strSchenkelStellbefehl after the ESTW and device commands.
                        StateProvider.InputLine += kdp.EstwStellbefehl + kdp.Stellbefehl + strRightSchaltbefehl;
                     }
                  }
               }
            }
         }
      }

      #endregion
   }
}
