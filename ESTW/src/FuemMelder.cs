using ESTW.ClientServerInterfaces.ESTWStellwerk;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ESTW
{
  /// <summary>
  /// FUEM an einer ZFM (jeweils Breite 1) oder FUEM am Gleis Wiederholungsblock (dann Breite 2)
  /// </summary>
  [DesignTimeVisible(true)]
  [Description("FÜM")]
  [Category("Appearance")]
  [Designer(typeof(UiBaseDesigner))]
  public sealed class FuemMelder : UiBase
  {
    private FuemState m_FuemState;
    private bool m_IsAusfahrSperrmelder;
    private bool m_bTextBlinking;
    private BlinkEventHandler m_TextBlinkEventHandler;
    /// <summary>
    /// It starts on, so the first Blinklicht frame drawn before any blink event shows the lamp lit.
    /// </summary>
    private bool m_bBlinkState = true;

    /// <summary>
    /// Konstruktor
    /// </summary>
    public FuemMelder()
      : base()
    {
      InitializeComponent();

      // These fields must equal the constants returned by the overriding properties below.
      m_overlayOffsetPoint = new Point(-20, -7);
      m_overlaySize = new Size(53, 15);

      // The selection area, x -22..35 and y -9..10, leaves a 2 px margin on every side of the
      // overlay, x -20..33 and y -7..8.
      m_selectStateOffsetPoint = new Point(-22, -9);
      m_selectStateSize = new Size(57, 19);

      m_overlayColor = EstwColor.CompleteRailway;
      // Zero-size hit areas mean the symbol and the text are never hit individually.
      m_symbolHitOffsetPoint = new Point(0, 0);
      m_symbolHitSize = new Size(0, 0);
      m_textHitOffsetPoint = new Point(0, 0);
      m_textHitSize = new Size(0, 0);
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DefaultValue(true)]
    [Category("ESTWDesigner")]
    [ESTWBrowsable(false)]
    [Browsable(false)]
    public override bool ShowOverlay
    {
      // The overlay is always shown and assignments are ignored, which also keeps the designer
      // value fixed at true.
      get
      {
        // das Overlay wird immer angezeigt
        return true;
      }
      set
      {
      }
    }

    /// <summary>
    /// Gibt das Rechteck für die eigentliche Selektion (+SelectionBorder) und Anschlussanzeige (BlockConnection) zurück
    /// </summary>
    public override Rectangle GetRectangleObjectSelectionBorderAndConnectionBlocks
    {
      get
      {
        // Selection border and connection blocks share the cached symbol rectangle.
        return GetRectangleZfmFuemGwb;
      }
    }

    /// <summary>
    /// Gibt das Rechteck für die PaintEventArgs des Symbols (KSSymbol) zurück, für ZFMs EFFs und FÜMs wird nur das KSSymbol zurückgegeben.
    /// </summary>
    public override Rectangle GetRectangleZfmFuemGwb
    {
      get
      {
        // A non-empty result is cached and returned as is. While Layercontrol is disposed, the
        // zero rectangle is stored, stays empty and is recomputed on the next call.
        if (!m_rectZfmFuemGwbSymbol.IsEmpty)
        {
          return m_rectZfmFuemGwbSymbol;
        }
        else
        {
          Rectangle rect = new Rectangle(0, 0, 0, 0);
          if (!Layercontrol.IsDisposed)
          {
            Rectangle rect2;
            Graphics graph = Layercontrol.CreateGraphics();
            graph.ResetTransform();
            graph.TranslateTransform(RotationFixPoint.X, RotationFixPoint.Y);
            graph.RotateTransform((float)RotationAngle);
            graph.ScaleTransform(ScaleFactor, ScaleFactor);

            Matrix m = graph.Transform;
            // Both diagonals of the 16 x 18 background square are transformed, because after a
            // rotation either diagonal alone can miss corners. The union of the two boxes is the
            // bounding box of all four corners. For example, with angle 0, scale 2 and fix point
            // (10,10), the points become (-6,-8) and (26,28).
            Point[] points = { new Point(-8, -9),
                             new Point(8, 9),

                             new Point(-8, 9),
                             new Point(8, -9)};

            m.TransformPoints(points);
            m.Dispose();
            graph.Dispose();

            // FromLTRB needs left <= right and top <= bottom, so each branch orders the
            // transformed X and Y pair before building the rectangle.
            if (points[0].X <= points[1].X && points[0].Y <= points[1].Y)
            {
              rect = Rectangle.FromLTRB(points[0].X, points[0].Y, points[1].X, points[1].Y);
            }
            else if (points[0].X <= points[1].X && points[0].Y > points[1].Y)
            {
              rect = Rectangle.FromLTRB(points[0].X, points[1].Y, points[1].X, points[0].Y);
            }
            else if (points[0].X > points[1].X && points[0].Y <= points[1].Y)
            {
              rect = Rectangle.FromLTRB(points[1].X, points[0].Y, points[0].X, points[1].Y);
            }
            else
            {
              rect = Rectangle.FromLTRB(points[1].X, points[1].Y, points[0].X, points[0].Y);
            }

            if (points[2].X <= points[3].X && points[2].Y <= points[3].Y)
            {
              rect2 = Rectangle.FromLTRB(points[2].X, points[2].Y, points[3].X, points[3].Y);
            }
            else if (points[2].X <= points[3].X && points[2].Y > points[3].Y)
            {
              rect2 = Rectangle.FromLTRB(points[2].X, points[3].Y, points[3].X, points[2].Y);
            }
            else if (points[2].X > points[3].X && points[2].Y <= points[3].Y)
            {
              rect2 = Rectangle.FromLTRB(points[3].X, points[2].Y, points[2].X, points[3].Y);
            }
            else
            {
              rect2 = Rectangle.FromLTRB(points[3].X, points[3].Y, points[2].X, points[2].Y);
            }

            rect = Rectangle.Union(rect, rect2);

            // The layer graphics above is not translated by Location, while the paint code is, so
            // Location is added here to give the same on-screen area.
            rect.X += Location.X;
            rect.Y += Location.Y;
          }

          m_rectZfmFuemGwbSymbol = rect;
          return m_rectZfmFuemGwbSymbol;
        }
      }
    }

    /// <summary>
    /// FÜM OnPaint-EventHandler
    /// <para>Der standardmäßige OnPaint-EventHandler wird durch diesen ersetzt, damit das +-/-(Ein-, Ausschaltknopf) an dieser Stelle nicht gezeichnet wird</para>
    /// </summary>
    /// <param name="sender">Sender des Events, i.d.R. "this"</param>
    /// <param name="eventArgs">Eventargument, wird genutzt um an das Graphicsobjekt zu kommen</param>
    public override void OnPaint_ZfmFuemGwb(object sender, PaintEventArgs eventArgs)
    {
      // In the Aus state nothing is drawn at all, not even the background, so the GetFuemFarbe
      // result for Aus is never painted.
      if (Fuemstate != FuemState.Aus)
      {
        Graphics gr = eventArgs.Graphics;
        gr.ResetTransform();
        // Translate, then rotate, then scale: points are scaled first and then rotated about
        // RotationFixPoint. The corners used in GetRectangleZfmFuemGwb depend on this same order.
        gr.TranslateTransform(RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y);
        gr.RotateTransform((float)RotationAngle);
        gr.ScaleTransform(ScaleFactor, ScaleFactor);

        // der Hintergrund ist schwarz, bei angezeigter Auswahl mit BlockColor wird er weiß gezeichnet.
        EstwColor ecHintergrundRechteck = EstwColor.BlackColor;
        if (ShowSelectState && SelectStateBrush == SelectStateBrushType.Solid)
        {
          ecHintergrundRechteck = EstwColor.WhiteColor;
        }

        using (SolidBrush brushHintergrundRechteck = new SolidBrush(ecHintergrundRechteck))
        {
          // This square must match the corner points in GetRectangleZfmFuemGwb, or the selection
          // and redraw area will not cover the symbol.
          Rectangle rect = new Rectangle(new Point(-8, -9), new Size(16, 18));
          gr.FillRectangle(brushHintergrundRechteck, rect);
        }

        // das eigentliche FUEM-Rechteck (10 * 9 px) wird hier gezeichnet und je nach FuemZustand leuchtet oder blinkt es
        EstwColor ecFuem = GetFuemFarbe();
        if ((Fuemstate == FuemState.Dauerlicht) || (Fuemstate == FuemState.Blinklicht && m_bBlinkState))
        {
          using (SolidBrush brushFuem = new SolidBrush(ecFuem))
          {
            Rectangle rectFuem = new Rectangle(new Point(-5, -4), new Size(10, 9));
            gr.FillRectangle(brushFuem, rectFuem);
          }
        }
      }

      // wenn der Fem blinkt, wird das EventBlin-Event subscribed, damit die FuemMelder gemeinsam blinken.
      if (m_bTextBlinking)
      {
        // The null check keeps the handler from being added to the shared event more than once.
        if (m_TextBlinkEventHandler == null)
        {
          m_TextBlinkEventHandler = new UiBase.BlinkEventHandler(FuemZfmMelder_EventBlink);
          // The static event holds a reference to this instance until the handler is removed again
          // here or in Dispose.
          UiBase.EventBlink += m_TextBlinkEventHandler;
        }
      }
      else
      {
        if (m_TextBlinkEventHandler != null)
        {
          UiBase.EventBlink -= m_TextBlinkEventHandler;
          m_TextBlinkEventHandler = null;
        }
      }
    }

    /// <summary>
    /// EventHandler definition für den Event "UiBase.EventBlink", setzt den Blinkzustand und aktualisiert das UIÉlment.
    /// </summary>
    /// <param name="sender">Wer löst den Event aus, hier: Sender ist der Blinkthread</param>
    /// <param name="e">EventArgs für den genutzten Event</param>
    private void FuemZfmMelder_EventBlink(object sender, BlinkEventArgs e)
    {
      // Only the phase is stored; Dauerlicht ignores it and lights the lamp regardless of the phase.
      m_bBlinkState = e.BlinkStateOn;
      Invalidate();
    }

    #region " EigeneMethoden "

    /// <summary>
    /// Wertet den aktuellen FuemState aus und gibt den passenden Farbwert zurück
    /// </summary>
    /// <returns>gibt die aktuelle Farbe (EstwColor) des Fuem (Dauerlicht, Blinklicht, Aus) zurück</returns>
    private EstwColor GetFuemFarbe()
    {
      if (Fuemstate == FuemState.Aus)
      {
        return EstwColor.TransparentColor;
      }
      else
      {
        if (IsAusfahrSperrmelder)
        {
          // A blocked exit warning uses ArrangeRailway, and every other lit lamp uses
          // CompleteRailway.
          return EstwColor.ArrangeRailway;
        }
        else
        {
          return EstwColor.CompleteRailway;
        }
      }
    }

    #endregion " EigeneMethoden "

    #region " Eigenschaften "

    /// <summary>
    /// FUEM Zustand (Dauerlicht, Aus, Blinklicht)
    /// <para>Definiert, wie der Fuemmelder gezeichnet werden soll.</para>
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DefaultValue(FuemState.Aus)]
    [Category("ESTWDesigner")]
    [Description("FÜM Zustand ändern (default = AUS)")]
    [DisplayName("FÜM Zustand")]
    [ESTWBrowsable(true)]
    [Browsable(true)]
    public FuemState Fuemstate
    {
      get
      {
        return m_FuemState;
      }
      set
      {
        if (!(m_FuemState == value))
        {
          m_FuemState = value;

          if ((Fuemstate == FuemState.Aus) || (Fuemstate == FuemState.Dauerlicht))
          {
            m_bTextBlinking = false;
            // Resetting the phase to on makes a later switch to Blinklicht start lit until the next
            // blink event arrives.
            m_bBlinkState = true;
          }
          else
          {
            m_bTextBlinking = true;
          }

          Invalidate();
        }
      }
    }

    /// <summary>
    /// AusfahrSperrmelder-Kennzeichnung
    /// <para>Definiert, ob es sich um einen AusfahrSperrmelder (FÜM, gelb) oder einen Fahrtmelder (FÜM, weiß) handelt.</para>
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DefaultValue(false)]
    [Category("ESTWDesigner")]
    [Description("Als AusfahrSperrmelder anzeigen (default = false)")]
    [DisplayName("AusfahrSperrmelder")]
    [ESTWBrowsable(true)]
    [Browsable(true)]
    public bool IsAusfahrSperrmelder
    {
      get
      {
        return m_IsAusfahrSperrmelder;
      }
      set
      {
        if (!(m_IsAusfahrSperrmelder == value))
        {
          m_IsAusfahrSperrmelder = value;
          Invalidate();
        }
      }
    }

    /// <summary>
    /// die Position des FuemMelders im Streckennetz, dieser UiElement hat keine Anschlüsse an Gleisen oder Elementen.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [ESTWBrowsable(false)]
    [Browsable(false)]
    [ReadOnly(true)]
    public override PointF[] ConnectionPoints
    {
      get
      {
        // The only connection point is the symbol origin, since this element has no track
        // connections.
        return new PointF[] { ConnectionPoint1 };
      }
    }

    /// <summary>
    /// "virtueller" Anschlusspunkt, abgeleitet von ConnectionPoints
    /// <para>für den FuemMelder werden die 0,0-Koordinaten des Symbols zurückgegeben</para>
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [ESTWBrowsable(false)]
    [Browsable(false)]
    public PointF ConnectionPoint1
    {
      get
      {
        return new PointF(0, 0);
      }
    }

    /// <summary>
    /// Position des Auswahlrechteckes
    /// <para>Der Grundwert des Auswahlrechteckes liegt mittig um das KSSymbol</para>
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [ESTWBrowsable(false)]
    [Browsable(false)]
    public override Point SelectStateOffsetPoint
    {
      get
      {
        return new Point(-22, -9);
      }
      // Assignments are ignored, so the getter always yields the default, ShouldSerialize always
      // returns false and Reset changes nothing.
      set
      {
        // der Wert ist nicht mehr veränderbar
      }
    }

    /// <summary>
    /// Position des Auswahlrechteckes, zurücksetzen auf den Grundwert
    /// </summary>
    public override void ResetSelectStateOffsetPoint()
    {
      // This only calls the ignoring setter, so the value is unchanged.
      SelectStateOffsetPoint = new Point(-22, -9);
    }

    /// <summary>
    /// Position des Auswahlrechteckes, prüft ob die ursprünglichen Werte noch vorhanden sind
    /// </summary>
    public override bool ShouldSerializeSelectStateOffsetPoint()
    {
      // This is always false, because the getter returns this same constant.
      return !SelectStateOffsetPoint.Equals(new Point(-22, -9));
    }

    /// <summary>
    /// Position des Overlays
    /// <para>Der Grundwert des Overlays liegt rechts unten am KSSymbol</para>
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [ESTWBrowsable(false)]
    [Browsable(false)]
    public override Point OverlayOffsetPoint
    {
      get
      {
        return new Point(-20, -7);
      }
      // Assignments are ignored, so the overlay position stays fixed relative to the symbol.
      set
      {
        // der Wert ist nicht mehr veränderbar
      }
    }

    /// <summary>
    /// Position des Overlays, zurücksetzen der Werte auf den Grundzustand
    /// </summary>
    public override void ResetOverlayOffsetPoint()
    {
      OverlayOffsetPoint = new Point(-20, -7);
    }

    /// <summary>
    /// Position des Overlays, prüft ob Beinhaltet OverlayOffsetPoint den Grundwert? (nicht verändert?)
    /// </summary>
    public override bool ShouldSerializeOverlayOffsetPoint()
    {
      return !OverlayOffsetPoint.Equals(new Point(-20, -7));
    }

    /// <summary>
    /// Größe des Overlays
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [ESTWBrowsable(false)]
    [Browsable(false)]
    public override Size OverlaySize
    {
      get
      {
        return new Size(53, 15);
      }
      // Assignments are ignored, so the overlay size stays fixed.
      set
      {
        // der Wert ist nicht veränderbar
      }
    }

    /// <summary>
    /// Größe des Overlays, zurücksetzen der Werte auf den Grundzustand
    /// </summary>
    public override void ResetOverlaySize()
    {
      OverlaySize = new Size(53, 15);
    }

    /// <summary>
    /// Größe des Overlays, prüft ob Beinhaltet OverlaySize den Grundwert? (nicht verändert?)
    /// </summary>
    public override bool ShouldSerializeOverlaySize()
    {
      return !OverlaySize.Equals(new Size(53, 15));
    }

    /// <summary>
    /// Größe des Auswahlrechtecks
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [ESTWBrowsable(false)]
    [Browsable(false)]
    public override Size SelectStateSize
    {
      get
      {
        return new Size(57, 19);
      }
      // Assignments are ignored, so the selection size stays fixed.
      set
      {
        // der Wert ist nicht mehr veränderbar
      }
    }

    /// <summary>
    /// Große des Auswahlrechtecks, zurücksetzen der Werte auf den Grundzustand
    /// </summary>
    public override void ResetSelectStateSize()
    {
      SelectStateSize = new Size(57, 19);
    }

    /// <summary>
    /// Größe des Auswahlrechtecks, prüft ob Beinhaltet SelectStateSize den Grundwert? (nicht verändert?)
    /// </summary>
    public override bool ShouldSerializeSelectStateSize()
    {
      return !SelectStateSize.Equals(new Size(57, 19));
    }

    /// <summary>
    /// Position des Symbol-HitBox
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [ESTWBrowsable(false)]
    [Browsable(false)]
    public override Point SymbolHitOffsetPoint
    {
      get
      {
        return new Point(0, 0);
      }
      set
      {
        // der Wert ist nicht veränderbar
      }
    }

    /// <summary>
    /// Größe des Symbol-HitBox
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [ESTWBrowsable(false)]
    [Browsable(false)]
    public override Size SymbolHitSize
    {
      get
      {
        return new Size(0, 0);
      }
      set
      {
        // der Wert ist nicht veränderbar
      }
    }

    /// <summary>
    /// Farbe des Overlays
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [ESTWBrowsable(false)]
    [Browsable(false)]
    public override EstwColor OverlayColor
    {
      get
      {
        return EstwColor.CompleteRailway;
      }
      // Assignments are ignored, so the overlay color stays CompleteRailway.
      set
      {
        // der Wert ist nicht mehr veränderbar
      }
    }

    #endregion " Eigenschaften "

    #region " Methoden "

    protected override void Dispose(bool disposing)
    {
      // The check makes a second call skip the unsubscribe and the base dispose.
      if (!m_bDisposed)
      {
        base.Dispose(disposing);

        // Verwaltete Ressourcen entfernen
        if (disposing)
        {
          if (m_TextBlinkEventHandler != null)
          {
            // Without this the static EventBlink would keep calling Invalidate on a disposed
            // control.
            UiBase.EventBlink -= m_TextBlinkEventHandler;
            m_TextBlinkEventHandler = null;
          }
        }
      }
    }

    /// <summary>
    /// es ist unbedingt erforderlich, dieses wie es ist im ESTW GUI zu lassen
    /// </summary>
    public new void Dispose()
    {
      // This hides the base Dispose, so it only runs when called through a FuemMelder reference.
      if (!m_bDisposed)
      {
        Dispose(true);
        GC.SuppressFinalize(this);
      }
    }

    private void InitializeComponent()
    {
      this.SuspendLayout();
      this.ResumeLayout(false);
    }

    #endregion " Methoden "
  }
}
