/*
 * Draws a servo drive as a symbol on a rotated, scaled track diagram and turns mouse clicks on it
 * into command text for the state provider's input line. The symbol is a white square with a
 * status-coloured circle, the current position digit, a label to its left, and optional marks for
 * locks and route use. Setters for occupation, locking, route use, position, monitoring and change
 * requests store a flag and invalidate, and OnPaint_Tracks reads them all back through
 * GetVerschlussmelderFarbe and GetTextColor. Blinking is driven by m_bSymbolBlinking, which the
 * Servoueberwachung and ChangePositionRequest setters keep in step; OnPaint_Tracks then subscribes
 * or unsubscribes the blink handler, and each blink event sets m_bBlinkState and repaints. The
 * screen bounds are computed once from the transformed outline, cached in m_rectTrack, and
 * returned by every rectangle override.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using ESTW.ClientServerInterfaces;
using ESTW;
using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace ESTW
{
  /// <summary>
  /// A servo drive element: the circle colour shows occupation and locking, the digit shows the
  /// switch position, and a right click opens a menu of commands addressed to this element's
  /// provider.
  /// </summary>
  [DesignTimeVisible(true)]
  [Description("Servoantrieb")]
  [Category("Appearance")]
  [Designer(typeof(UiBaseDesigner))]
  public class Servoantrieb : UiBase
  {
    /// <summary>
    /// Holds the blink delegate while it is subscribed to EventBlink, and is null otherwise. This
    /// lets OnPaint_Tracks subscribe at most once and lets Dispose remove the subscription.
    /// </summary>
    BlinkEventHandler m_BlinkEventHandler;
    /// <summary>
    /// Set when the symbol should follow the blink clock: while monitoring is off or a change
    /// request is pending. It only takes effect at the next OnPaint_Tracks.
    /// </summary>
    private bool m_bSymbolBlinking = false;
    /// <summary>
    /// Current blink phase; true is the visible phase. The setters reset it to true so that a new
    /// state starts out visible, and it stays true whenever nothing blinks.
    /// </summary>
    private bool m_bBlinkState = true;

    #region Field Declarations

    /// <summary>
    /// A single menu is reused; ShowContextMenue clears its items and rebuilds them on every open.
    /// </summary>
    readonly ContextMenuStrip m_menu;
    /// <summary>
    /// Defaults to true, meaning the drive is in a monitored end position and the digit does not
    /// blink.
    /// </summary>
    private bool m_bServoueberwachung = true;
    private bool m_bUsedByCompleteRailway;
    private bool m_bUsedByArrangeRailway;
    private bool m_bVerschluss;
    private bool m_bShowHitAreas = false;
    /// <summary>
    /// Null until first set; both MerkerText and MerkerTextObExist derive their values from it.
    /// </summary>
    private string m_Merker;
    private bool m_bChangePositionProtection;
    /// <summary>
    /// The label box in symbol-local units. OnPaint_Tracks recomputes it on every paint from the
    /// text length, and it also seeds the text hit area.
    /// </summary>
    private Rectangle m_rcText;
    private bool m_bRoadProtection;
    private bool m_bChangePositionRequest;
    /// <summary>
    /// The digit drawn inside the symbol is taken from this value's enum name.
    /// </summary>
    private SwitchState m_SwitchState = SwitchState.Umschalter_Pos1;
    private bool m_bOccupyStatus;

    #endregion
    #region public methods

    /// <summary>
    /// Places the overlay and selection box at local x -50 with size 70x20, so it covers the label
    /// and most of the 24x24 symbol square that starts at x -2. The hit areas are zeroed so that
    /// the first paint fills in the text and arrange-railway areas.
    /// </summary>
    public Servoantrieb() //The constructor
    {
      InitializeComponent();

      m_overlayOffsetPoint = new Point(-50, 0);
      m_overlaySize = new Size(70, 20);
      m_selectStateOffsetPoint = new Point(-50, 0);
      m_selectStateSize = new Size(70, 20);
      m_overlayColor = EstwColor.ArrangeRailway;
      m_symbolHitOffsetPoint = new Point(0, 0);
      m_symbolHitSize = new Size(0, 0);
      m_arrangeRailwayHitSize = new Size(0, 0);
      m_arrangeRailwayHitOffsetPoint = new Point(0, 0);
      m_textHitOffsetPoint = new Point(0, 0);
      m_textHitSize = new Size(0, 0);
      m_menu = new ContextMenuStrip();
    }

    /// <summary>
    /// Repaints use the same bounds as the track drawing.
    /// </summary>
    override public Rectangle GetInvalidateRectangle()
    {
      return GetRectangleTracks;
    }

    public override Rectangle GetRectangleSelectionGrids => GetRectangleTracks;

    /// <summary>
    /// Returns the cached m_rectTrack when it is not empty. Otherwise it builds the paint transform
    /// (translate, rotate, scale) without Location and maps the corners of the local box
    /// (-50,-2)-(22,22), which spans the label and the symbol. It takes the axis-aligned bounds of
    /// all four corners, then shifts them by Location. Example at 0°, scale 1, fix point (10,10):
    /// P0 becomes (-40,8) and P1 becomes (32,32), giving a 72x24 box before Location is added.
    /// </summary>
    public override Rectangle GetRectangleTracks
    {
      get
      {
        if (!m_rectTrack.IsEmpty)
        {
          return m_rectTrack;
        }
        // If the layer control is disposed, this empty rectangle is cached. Because it is empty,
        // the next call computes the bounds again.
        var result = new Rectangle(0, 0, 0, 0);
        if (!Layercontrol.IsDisposed)
        {
          // The Graphics object is only used to obtain the combined matrix and is disposed
          // straight after.
          var g = Layercontrol.CreateGraphics();
          g.ResetTransform();
          g.TranslateTransform(RotationFixPoint.X, RotationFixPoint.Y);
          g.RotateTransform((float)base.RotationAngle);
          g.ScaleTransform(base.ScaleFactor, base.ScaleFactor);
          Matrix M = g.Transform;
          // Both diagonals are mapped because, after rotation, either one can supply the outer
          // extent. The union of their two boxes therefore covers all four rotated corners.
          System.Drawing.Point[] P =
             {
                new System.Drawing.Point(-50, -2),
                new System.Drawing.Point(22, 22),
                new System.Drawing.Point(-50, 22),
                new System.Drawing.Point(22, -2),
             };

          M.TransformPoints(P);
          M.Dispose();
          g.Dispose();

          // The branches order the two points so FromLTRB always receives left ≤ right and top ≤
          // bottom. Example at 180°, scale 1, fix point (0,0): P0 becomes (50,2) and P1 becomes
          // (-22,-22), so the last branch builds (-22,-22)-(50,2).
          if(P[0].X <= P[1].X && P[0].Y <= P[1].Y)
          {
            result = Rectangle.FromLTRB(P[0].X, P[0].Y, P[1].X, P[1].Y);
          }
          else if (P[0].X <= P[1].X && P[0].Y > P[1].Y)
          {
            result = Rectangle.FromLTRB(P[0].X, P[1].Y, P[1].X, P[0].Y);
          }
          else if (P[0].X > P[1].X && P[0].Y <= P[1].Y)
          {
            result = Rectangle.FromLTRB(P[1].X, P[0].Y, P[0].X, P[1].Y);
          }
          else
          {
            result = Rectangle.FromLTRB(P[1].X, P[1].Y, P[0].X, P[0].Y);
          }

          Rectangle result2;

          // Does the same normalisation for the second diagonal (-50,22)-(22,-2).
          if (P[2].X <= P[3].X && P[2].Y <= P[3].Y)
          {
            result2 = Rectangle.FromLTRB(P[2].X, P[2].Y, P[3].X, P[3].Y);
          }
          else if (P[2].X <= P[3].X && P[2].Y > P[3].Y)
          {
            result2 = Rectangle.FromLTRB(P[2].X, P[3].Y, P[3].X, P[2].Y);
          }
          else if (P[2].X > P[3].X && P[2].Y <= P[3].Y)
          {
            result2 = Rectangle.FromLTRB(P[3].X, P[2].Y, P[2].X, P[3].Y);
          }
          else
          {
            result2 = Rectangle.FromLTRB(P[3].X, P[3].Y, P[2].X, P[2].Y);
          }

          // Location is added here because the transform above starts at RotationFixPoint only,
          // whereas painting translates by RotationFixPoint plus Location.
          result = Rectangle.Union(result, result2);
          result.X = result.X + base.Location.X;
          result.Y = result.Y + base.Location.Y;
        }
        m_rectTrack = result;
        return m_rectTrack;
      }
    }

    public override Rectangle GetRectangleNoOberleitungGrey => GetRectangleTracks;

    public override Rectangle GetRectangleTexts => GetRectangleTracks;

    public override Rectangle GetRectangleObjectSelectionBorderAndConnectionBlocks => GetRectangleTracks;

    public override Rectangle GetRectangleOverlayBorders => GetRectangleTracks;

    /// <summary>
    /// True exactly when Merker contains "OB", because only then does removing it change the text.
    /// For example, "OB" gives "", which differs, so the result is true; "KL" stays "KL", so the
    /// result is false; null or empty gives false.
    /// </summary>
    private bool MerkerTextObExist => this.MerkerText != this.Merker;

    /// <summary>
    /// Paints the symbol in local units after applying the element transform. Drawing order is the
    /// white square, the status circle, the label with an optional red background, and the position
    /// digit with an optional yellow frame. Debug hit areas come last, and finally the blink
    /// subscription is brought in line with m_bSymbolBlinking.
    /// </summary>
    public override void OnPaint_Tracks(object sender, PaintEventArgs eventArgs)
    {
      Graphics graphics = eventArgs.Graphics;
      graphics.SmoothingMode = SmoothingMode.AntiAlias;

      graphics.ResetTransform();
      // Location is included here, unlike in GetRectangleTracks, so every coordinate below is
      // relative to the symbol, with the square at (-2,-2)-(22,22).
      graphics.TranslateTransform((float)RotationFixPoint.X + Location.X, (float)RotationFixPoint.Y + Location.Y);
      graphics.RotateTransform((float)RotationAngle);
      graphics.ScaleTransform(ScaleFactor, ScaleFactor);

      EstwColor Verschlussmelderfarbe = GetVerschlussmelderFarbe();
      EstwColor textColor = GetTextColor();

      // Longer labels start further left and get wider boxes, and six or more characters share the
      // last width. Example: a 3-character text gets (-46,1,46,16), whose right edge lies at x 0,
      // just inside the square.
      switch (Text.Length)
      {
        case 0:
          m_rcText = new Rectangle(-46, 1, 12, 16);
          break;

        case 1:
          m_rcText = new Rectangle(-36, 1, 18, 16);
          break;

        case 2:
          m_rcText = new Rectangle(-40, 1, 30, 16);
          break;

        case 3:
          m_rcText = new Rectangle(-46, 1, 46, 16);
          break;

        case 4:
          m_rcText = new Rectangle(-50, 1, 50, 16);
          break;

        case 5:
          m_rcText = new Rectangle(-56, 1, 54, 16);
          break;

        default:
          m_rcText = new Rectangle(-60, 1, 63, 16);
          break;
      }

      var SymbolRect = new Rectangle(-2, -2, 24, 24);

      // Hit areas are filled only while they are still empty. The Merker setter zeroes the
      // arrange-railway area, so that area is rebuilt here from the symbol square on the next
      // paint.
      if(TextHitOffsetPoint == Point.Empty) m_textHitOffsetPoint = new(m_rcText.X, m_rcText.Y);
      if(TextHitSize == Size.Empty) m_textHitSize = new(m_rcText.Width, m_rcText.Height);
      if(m_arrangeRailwayHitOffsetPoint == Point.Empty) m_arrangeRailwayHitOffsetPoint = new(SymbolRect.X, SymbolRect.Y);
      if(m_arrangeRailwayHitSize == Size.Empty) m_arrangeRailwayHitSize = new(SymbolRect.Width, SymbolRect.Height);

      // The digit is the enum name with "Umschalter_Pos" removed, cut to its first character; for
      // example, Umschalter_Pos3 gives "3".
      var STextPos = this.Switchstate.ToString().Replace("Umschalter_Pos", "").Substring(0, 1);

      using (SolidBrush blackBrush = new(Color.Black))
      using (SolidBrush brushText = new((Color)textColor))
      using (Brush whiteBrush = new SolidBrush(Color.White))
      {
        // The square is filled first so that the circle, digit and frame are drawn over a white
        // background.
        graphics.FillRectangle(whiteBrush, SymbolRect);

        using (Brush brushVerschlussmelderfarbe = new SolidBrush((Color)Verschlussmelderfarbe))
        {
          // The circle keeps its status colour except in the off phase of a pending change
          // request. It is then filled white with the black outline kept, so only the colour
          // blinks.
          if (!this.ChangePositionRequest || this.ChangePositionRequest && this.m_bBlinkState)
          {
            graphics.FillEllipse(brushVerschlussmelderfarbe, new Rectangle(2, 2, 16, 16));
            using (Pen pen = new(Color.Black))
            {
              graphics.DrawEllipse(pen, new Rectangle(2, 2, 16, 16));
            }
          }
          else
          {
            graphics.FillEllipse(whiteBrush, new Rectangle(2, 2, 16, 16));
            using (Pen pen = new(Color.Black))
            {
              graphics.DrawEllipse(pen, new Rectangle(2, 2, 16, 16));
            }
          }
        }

        using (var drawFont = UiBase.SignalFont)
        {
          Rectangle rcText = m_rcText;
          // The label background is two units taller than the text box. A red fill marks the
          // Umstellsperre, and GetTextColor switches the label text to white at the same time.
          rcText.Height += 2;
          if (this.ChangePositionProtection)
          {
            using (SolidBrush redBrush = new((Color)EstwColor.RedColor))
            {
              graphics.FillRectangle(redBrush, rcText);
            }
          }

          // The text is shifted 1 unit up and 2 units right inside the filled box.
          rcText.Y -= 1;
          rcText.X += 2;
          graphics.DrawString(Text, drawFont, brushText, rcText, StringFormat.GenericDefault);
          // With monitoring on, the digit is always shown. With monitoring off, the digit and the
          // yellow frame appear only in the on phase, and in the off phase the digit is drawn
          // white on white, so both blink.
          if (this.Servoueberwachung || !this.Servoueberwachung && this.m_bBlinkState)
          {
            // Positions 1 to 4 share the same layout box. Any other first character is drawn
            // starting at x 2.5.
            if (STextPos == "1")
            {
              graphics.DrawString(STextPos, drawFont, blackBrush, new Rectangle(4, 0, 0, 18), StringFormat.GenericDefault);
            }
            else if (STextPos == "2")
            {
              graphics.DrawString(STextPos, drawFont, blackBrush, new Rectangle(4, 0, 0, 18), StringFormat.GenericDefault);
            }
            else if (STextPos == "3")
            {
              graphics.DrawString(STextPos, drawFont, blackBrush, new Rectangle(4, 0, 0, 18), StringFormat.GenericDefault);
            }
            else if (STextPos == "4")
            {
              graphics.DrawString(STextPos, drawFont, blackBrush, new Rectangle(4, 0, 0, 18), StringFormat.GenericDefault);
            }
            else
            {
              graphics.DrawString(STextPos, drawFont, blackBrush, new RectangleF(2.5f, 0.0f, 0.0f, 18.0f), StringFormat.GenericDefault);
            }

            // The Befahrsperre mark is a 3-unit-wide yellow frame inset by 1 unit inside the white
            // square.
            if (this.RoadProtection)
            {
              using (Pen redPen = new((Color)EstwColor.YellowColor))
              {
                redPen.Width = 3F;
                var outRect = new Rectangle(SymbolRect.X + 1, SymbolRect.Y + 1, SymbolRect.Width - 2, SymbolRect.Height - 2);
                graphics.DrawRectangle(redPen, outRect);
              }
            }
          }
          else
          {
            graphics.DrawString(STextPos, drawFont, whiteBrush, new Rectangle(0, 0, 0, 18), StringFormat.GenericDefault);
          }
        }

      }

      // This diagnostic view shows the text hit area in pink and the arrange-railway hit area in
      // the arrange-railway colour, using the same local units as the drawing.
      if (this.ShowHitAreas)
      {
        using (HatchBrush hatchBrush = new(HatchStyle.Percent50, Color.Pink))
        {
          Rectangle rect = new(TextHitOffsetPoint, TextHitSize);
          graphics.FillRectangle(hatchBrush, rect);
        }

        using (HatchBrush hatchBrush = new(HatchStyle.Percent50, (Color)EstwColor.ArrangeRailway))
        {
          Rectangle rect = new(m_arrangeRailwayHitOffsetPoint, m_arrangeRailwayHitSize);
          graphics.FillRectangle(hatchBrush, rect);
        }
      }

      // The subscription follows m_bSymbolBlinking only here, so a setter change takes effect on
      // the next paint. The null check keeps the handler from being added twice.
      if (m_bSymbolBlinking)
      {
        if (m_BlinkEventHandler == null)
        {
          m_BlinkEventHandler = Weichengruppe_EventBlink;
          EventBlink += m_BlinkEventHandler;
        }
      }
      else
      {
        if (m_BlinkEventHandler != null)
        {
          EventBlink -= m_BlinkEventHandler;
          m_BlinkEventHandler = null;
        }
      }
    }

    /// <summary>
    /// Draws the 70x20 overlay box while the element is selected or its Merker contains "OB". A
    /// selection with hatch style gives a hatched fill, a selection with solid style gives a solid
    /// fill, and the "OB" marker alone gives gray.
    /// </summary>
    public override void OnPaint_SelectionGrids(object sender, PaintEventArgs eventArgs)
    {
      Graphics graphics = eventArgs.Graphics;

      graphics.ResetTransform();
      graphics.TranslateTransform(RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y);
      graphics.RotateTransform((float)RotationAngle);
      graphics.ScaleTransform(ScaleFactor, ScaleFactor);

      if (ShowSelectState || this.MerkerTextObExist)
      {
        PointF[] overlayPoints = new PointF[4];
        overlayPoints[0] = new PointF(m_overlayOffsetPoint.X, m_overlayOffsetPoint.Y);
        overlayPoints[1] = new PointF(m_overlayOffsetPoint.X + m_overlaySize.Width, m_overlayOffsetPoint.Y);
        overlayPoints[2] = new PointF(m_overlayOffsetPoint.X + m_overlaySize.Width, m_overlayOffsetPoint.Y + m_overlaySize.Height);
        overlayPoints[3] = new PointF(m_overlayOffsetPoint.X, m_overlayOffsetPoint.Y + m_overlaySize.Height);
        using (GraphicsPath graphicsPath = new())
        {
          graphicsPath.AddPolygon(overlayPoints);
          // Hatching requires ShowSelectState. A box shown only because of the "OB" marker falls
          // through to the gray solid fill.
          if (SelectStateBrush == SelectStateBrushType.Hatch && ShowSelectState)
          {
            using (HatchBrush selecter = new(HatchStyle.Percent50, (Color)SelectStateColor, BackColor))
            {
              graphics.FillPath(selecter, graphicsPath);
            }
          }
          else
          {
            if (ShowSelectState)
            {
              using (SolidBrush selecter = new((Color)SelectStateColor))
              {
                graphics.FillPath(selecter, graphicsPath);
              }
            }
            else
            {
              using (SolidBrush selecter = new((Color)EstwColor.GrayColor))
              {
                graphics.FillPath(selecter, graphicsPath);
              }
            }
          }
        }
      }
    }


    /// <summary>
    /// Die Klasse die diesem Control zugeordnet ist.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public override IDataProvider DataProvider
    {
      get => base.DataProvider;

      // The self-assignment below reruns the Servoueberwachung setter's blink logic for the new
      // provider. Since the value does not change, it causes no Invalidate.
      set
      {
        base.DataProvider = value;

        //Nochmals setzen, dass der Wert korrekt für dieses Control verwendet wird.
        this.Servoueberwachung = this.Servoueberwachung;
      }
    }

    /// <summary>
    /// Occupation turns the status circle red, overriding the route colours. The setter repaints
    /// both this control and the layer control, and only when the value actually changes.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DefaultValue(false)]
    [Category("ESTWDesigner")]
    [Description("Servoantrieb durch Zug/Lok besetzt (default = false)")]
    [DisplayName("Besetzt")]
    [ESTWBrowsable(true)]
    [Browsable(true)]
    public bool OccupyStatus
    {
      get => m_bOccupyStatus;
      set
      {
        if (m_bOccupyStatus != value)
        {
          m_bOccupyStatus = value;
          Invalidate();
          m_layerControl.Invalidate();
        }
      }
    }

    /// <summary>
    /// Setting true starts the circle blinking from its visible phase. Setting false keeps the
    /// symbol blinking only if monitoring is off; for example, with Servoueberwachung false, a
    /// request going true and then false leaves m_bSymbolBlinking true.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DefaultValue(false)]
    [Category("ESTWDesigner")]
    [Description("Aufforderung zum Umstellen (default = false)")]
    [DisplayName("Umstellaufforderung")]
    [ESTWBrowsable(true)]
    [Browsable(true)]
    public bool ChangePositionRequest
    {
      get => m_bChangePositionRequest;
      set
      {
        if (m_bChangePositionRequest != value)
        {
          m_bChangePositionRequest = value;
          if (m_bChangePositionRequest == true)
          {
            m_bSymbolBlinking = true;
            m_bBlinkState = true;
          }
          else
          {
            m_bSymbolBlinking = !m_bServoueberwachung;
            m_bBlinkState = true;
          }

          Invalidate();
        }
      }
    }

    /// <summary>
    /// Enables the yellow frame inside the square; the frame is hidden in the off phase while
    /// monitoring is off.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DefaultValue(false)]
    [Category("ESTWDesigner")]
    [Description("Gegen Befahren gesperrt (default = false)")]
    [DisplayName("Befahrsperre")]
    [ESTWBrowsable(true)]
    [Browsable(true)]
    public bool RoadProtection
    {
      get => m_bRoadProtection;
      set
      {
        if (m_bRoadProtection != value)
        {
          m_bRoadProtection = value;
          Invalidate();
          m_layerControl.Invalidate();
        }
      }
    }

    /// <summary>
    /// Gives the label a red background and white text. Unlike the other lock flags, it repaints
    /// only this control.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DefaultValue(false)]
    [Category("ESTWDesigner")]
    [Description("Gegen Umstellen gesperrt (default = false)")]
    [DisplayName("Umstellsperre")]
    [ESTWBrowsable(true)]
    [Browsable(true)]
    public bool ChangePositionProtection
    {
      get => m_bChangePositionProtection;
      set
      {
        if (m_bChangePositionProtection != value)
        {
          m_bChangePositionProtection = value;
          Invalidate();
        }
      }
    }


    /// <summary>
    /// Clearing the arrange-railway hit area makes the next paint rebuild it. The layer control is
    /// also repainted, because MerkerTextObExist also affects the selection overlay.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DefaultValue("")]
    [Category("ESTWDesigner")]
    [Description("Merker Text z.B. OB=Oberleitung fehlt (default = Leertext)")]
    [DisplayName("Merker")]
    [ESTWBrowsable(true)]
    [Browsable(true)]
    public string Merker
    {
      get => m_Merker;
      set
      {
        if (m_Merker != value)
        {
          m_arrangeRailwayHitSize = new Size(0, 0);
          m_arrangeRailwayHitOffsetPoint = new Point(0, 0);
          m_Merker = value;
          Invalidate();
          m_layerControl.Invalidate();
        }
      }
    }

    /// <summary>
    /// Removes every "OB " and then every "OB" from Merker, and adds a trailing space when
    /// something was removed and text remains. For example, "OB KL" gives "KL ", "OB" gives "",
    /// "KL" stays "KL", and null stays null.
    /// </summary>
    string MerkerText
    {
      get
      {

        var mText = this.Merker;
       

        if (!String.IsNullOrEmpty(this.Merker))
        {
          mText = this.Merker.Replace("OB ", "");
          mText = mText.Replace("OB", "");
          if (mText != this.Merker && mText != "")
          {
            mText = mText + " ";
          }
        }
        return mText;
      }
    }

    /// <summary>
    /// Toggles the hatched hit-area view drawn at the end of OnPaint_Tracks.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DefaultValue(false)]
    [Category("ESTWDesigner")]
    [Description("Maustreffer Flächen anzeigen (default = false)")]
    [DisplayName("Maustreffer Flächen ein/aus")]
    [ESTWBrowsable(true)]
    [Browsable(true)]
    public bool ShowHitAreas
    {
      get => m_bShowHitAreas;
      set
      {
        if (m_bShowHitAreas != value)
        {
          m_bShowHitAreas = value;
          Invalidate();
        }
      }
    }

    /// <summary>
    /// A locked element changes the circle colour only if it is also used by a train or shunting
    /// route; otherwise the circle stays yellow.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DefaultValue(false)]
    [Category("ESTWDesigner")]
    [Description("Durch Fahrstraße verschlossen (default = false)")]
    [DisplayName("Verschluss")]
    [ESTWBrowsable(true)]
    [Browsable(true)]
    public bool Verschluss
    {
      get => m_bVerschluss;
      set
      {
        if (m_bVerschluss != value)
        {
          m_bVerschluss = value;
          Invalidate();
        }
      }
    }
    /// <summary>
    /// When combined with Verschluss, this gives the circle the train-route colour, and it also
    /// prevents the black selected colour.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DefaultValue(false)]
    [Category("ESTWDesigner")]
    [Description("Entkupplungsgleis in Zugstraße verwendet (default = false)")]
    [DisplayName("Verwendung Zugstraße")]
    [ESTWBrowsable(true)]
    [Browsable(true)]
    public bool UsedByCompleteRailway
    {
      get => m_bUsedByCompleteRailway;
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
    /// When combined with Verschluss (and no train-route use), this gives the circle the
    /// shunting-route colour, and it also prevents the black selected colour.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DefaultValue(false)]
    [Category("ESTWDesigner")]
    [Description("Entkupplungsgleis in Rangierstraße verwendet (default = false)")]
    [DisplayName("Verwendung Rangierstraße")]
    [ESTWBrowsable(true)]
    [Browsable(true)]
    public bool UsedByArrangeRailway
    {
      get => m_bUsedByArrangeRailway;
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

    /// <summary>
    /// Resets the blink phase on every set, even with the same value, so a newly reported position
    /// starts out visible. Only an actual change triggers a repaint.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DefaultValue(SwitchState.Umschalter_Pos1)]
    [Category("ESTWDesigner")]
    [Description("Schaltzustand ändern (default = Umschalter_Pos1)")]
    [DisplayName("Schaltzustand")]
    [ESTWBrowsable(true)]
    [Browsable(true)]
    public SwitchState Switchstate
    {
      get => this.m_SwitchState;
      set
      {
        m_bBlinkState = true;
        if (this.m_SwitchState != value)
        {
          m_SwitchState = value;
          Invalidate();
          m_layerControl.Invalidate();
        }
      }
    }

    /// <summary>
    /// The blink logic runs on every set, which the DataProvider setter relies on. Setting false
    /// always blinks; setting true blinks only while a change request is pending. Invalidate is
    /// called only when the value changes.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DefaultValue(true)]
    [Category("ESTWDesigner")]
    [Description("Servoantrieb in überwachter Endposition (default = true)")]
    [DisplayName("Servoüberwachung")]
    [ESTWBrowsable(true)]
    [Browsable(true)]
    public bool Servoueberwachung
    {
      get => m_bServoueberwachung;
      set
      {
        if(value == false )
        {
          m_bSymbolBlinking = true;
          m_bBlinkState = true;
        }
        else
        {
          m_bSymbolBlinking = m_bChangePositionRequest;
          m_bBlinkState = true;
        }
        if (m_bServoueberwachung != value)
        {
          m_bServoueberwachung = value;

          Invalidate();
        }

      
      }
    }

    #endregion
    #region private methods

    #region private MouseDown eventhandler

    /// <summary>
    /// Maps the click back into symbol-local units by inverting the paint transform (device to
    /// world), then tests the label area first and the overlay second. A right click selects the
    /// element with hatching and opens the menu at the unmapped e.Location. A left click appends
    /// the element's full command to the input line.
    /// </summary>
    private void Weichengruppe_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
    {
      MouseButtons mousebutton = e.Button;
      var TextHitRect = new Rectangle(TextHitOffsetPoint, TextHitSize);
      var OverlayRect = new Rectangle(m_overlayOffsetPoint, m_overlaySize);
      System.Drawing.Point[] mousePoint = new System.Drawing.Point[1];
      using (Graphics gr = CreateGraphics())
      {
        gr.ResetTransform();
        gr.TranslateTransform(RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y);
        gr.RotateTransform((float)RotationAngle);
        gr.ScaleTransform(ScaleFactor, ScaleFactor);
        mousePoint[0] = e.Location;
        gr.TransformPoints(CoordinateSpace.World, CoordinateSpace.Device, mousePoint);
      }

      ISchaltmittelgruppeDataprovider WeichengruppeProvider = (ISchaltmittelgruppeDataprovider)DataProvider;
      if (DataProvider is ISchaltmittelgruppeDataprovider && StateProvider != null)
      {
        // The overlay (-50,0,70,20) overlaps the label, so where both contain the point the label
        // branch handles it. Both branches react in the same way.
        if (TextHitRect.Contains(mousePoint[0]))
        {
          if (mousebutton == MouseButtons.Right)
          {
            SelectStateBrush = SelectStateBrushType.Hatch;
            ShowSelectState = true;
            ShowContextMenue(e.Location);
          }
          else if (mousebutton == MouseButtons.Left)
          {
            StateProvider.InputLine += WeichengruppeProvider.EstwStellbefehl + WeichengruppeProvider.Stellbefehl;
          }
        }
        else if (OverlayRect.Contains(mousePoint[0]))
        {
          if (mousebutton == MouseButtons.Right)
          {
            SelectStateBrush = SelectStateBrushType.Hatch;
            ShowSelectState = true;
            ShowContextMenue(e.Location);
          }
          else if (mousebutton == MouseButtons.Left)
          {
            StateProvider.InputLine += WeichengruppeProvider.EstwStellbefehl + WeichengruppeProvider.Stellbefehl;
          }
        }
      }
    }

    #endregion
    #region private methods for context menu

    /// <summary>
    /// Rebuilds the menu from scratch. The element's full command is always the first item. The
    /// remaining groups are added only when the input line is empty and the current context menu
    /// type is either none or has a train or shunting start point without an endpoint. The menu is
    /// then shown relative to m_layerControl and the state provider is flagged as having a menu
    /// open.
    /// </summary>
    public void ShowContextMenue(Point pt)
    {
      if (DataProvider is ISchaltmittelgruppeDataprovider WeichengruppeProvider && StateProvider != null)
      {
        m_menu.Items.Clear();
        m_menu.Closed += new ToolStripDropDownClosedEventHandler(OnContextmenueClosed);

        ToolStripItem item = m_menu.Items.Add(WeichengruppeProvider.EstwStellbefehl + WeichengruppeProvider.Stellbefehl, null, new EventHandler(OnContextmenueClick));
        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
        item.BackColor = Color.DarkGray;
        item.ToolTipText = "Stellbefehl";

        // Example: with CompleteRailwayStartpoint set and CompleteRailwayEndpoint clear, the first
        // clause is true; a type of 0 also passes.
        if ((((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayEndpoint) == 0 && (StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayStartpoint) == ContextMenuTypes.CompleteRailwayStartpoint))
          || (((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayEndpoint) == 0 && (StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayStartpoint) == ContextMenuTypes.ArrangeRailwayStartpoint))
          || (StateProvider.GetCurrentContextMenuType() == 0))
        {
          if (string.IsNullOrEmpty(StateProvider.InputLine))
          {
            // Adds the four position commands SPOS1 to SPOS4, which OnContextmenueClick turns into
            // "SPOSn,<command>".
            for (Int32 i = 0; i < 4; i++)
            {
              item = m_menu.Items.Add("SPOS" + (i + 1).ToString(), null, new EventHandler(OnContextmenueClick));
              item.DisplayStyle = ToolStripItemDisplayStyle.Text;
              item.BackColor = Color.LightGray;
              item.ToolTipText = "Auf Servoposition " + (i + 1).ToString() + " verfahren";
            }
          }

          if (string.IsNullOrEmpty(StateProvider.InputLine))
          {
            // Submenu parents get no click handler; only leaf items invoke OnContextmenueClick.
            ToolStripMenuItem mnuFPUe = (ToolStripMenuItem)m_menu.Items.Add("FPÜ");
            mnuFPUe.DisplayStyle = ToolStripItemDisplayStyle.Text;
            mnuFPUe.BackColor = Color.LightGray;
            mnuFPUe.ToolTipText = "Fahrstraßenprüfung- und Überwachung";
            item = mnuFPUe.DropDownItems.Add("GHU", null, new EventHandler(OnContextmenueClick));
            item.DisplayStyle = ToolStripItemDisplayStyle.Text;
            item.BackColor = Color.LightGray;
            item.ToolTipText = "gestörte Gleisfreimeldung hilfsweise umgehen";
            item = mnuFPUe.DropDownItems.Add("THU", null, new EventHandler(OnContextmenueClick));
            item.DisplayStyle = ToolStripItemDisplayStyle.Text;
            item.BackColor = Color.LightGray;
            item.ToolTipText = "gestörte technische Einrichtung im Fahrweg hilfsweise umgehen";
          }

          if (string.IsNullOrEmpty(StateProvider.InputLine))
          {
            ToolStripMenuItem mnuMerk = (ToolStripMenuItem)m_menu.Items.Add("Merker");
            mnuMerk.DisplayStyle = ToolStripItemDisplayStyle.Text;
            mnuMerk.BackColor = Color.LightGray;
            mnuMerk.ToolTipText = "Merker Untermenü";
            item = mnuMerk.DropDownItems.Add("MA", null, new EventHandler(OnContextmenueClick));
            item.DisplayStyle = ToolStripItemDisplayStyle.Text;
            item.BackColor = Color.LightGray;
            item.ToolTipText = "Merkhinweise in der VQ-Zeile anzeigen";

            ToolStripMenuItem mnuME = (ToolStripMenuItem)mnuMerk.DropDownItems.Add("ME");
            mnuME.DisplayStyle = ToolStripItemDisplayStyle.Text;
            mnuME.BackColor = Color.LightGray;
            mnuME.ToolTipText = "Merkhinweis eingeben";
            item = mnuME.DropDownItems.Add("AP", null, new EventHandler(OnContextmenueClick));
            item.DisplayStyle = ToolStripItemDisplayStyle.Text;
            item.BackColor = Color.LightGray;
            item.ToolTipText = "Abschnittsprüfung";
            // The Tag "ME," becomes the prefix of the entry. For example, clicking KL here
            // produces "ME,KL,<command>".
            item.Tag = "ME,";
            item = mnuME.DropDownItems.Add("KL", null, new EventHandler(OnContextmenueClick));
            item.DisplayStyle = ToolStripItemDisplayStyle.Text;
            item.BackColor = Color.LightGray;
            item.ToolTipText = "Kleinwagen";
            item.Tag = "ME,";
            item = mnuME.DropDownItems.Add("X", null, new EventHandler(OnContextmenueClick));
            item.DisplayStyle = ToolStripItemDisplayStyle.Text;
            item.BackColor = Color.LightGray;
            item.ToolTipText = "gesperrt";
            item.Tag = "ME,";
            item = mnuME.DropDownItems.Add("BGL", null, new EventHandler(OnContextmenueClick));
            item.DisplayStyle = ToolStripItemDisplayStyle.Text;
            item.BackColor = Color.LightGray;
            item.ToolTipText = "Baugleis";
            item.Tag = "ME,";
            item = mnuME.DropDownItems.Add("ARB", null, new EventHandler(OnContextmenueClick));
            item.DisplayStyle = ToolStripItemDisplayStyle.Text;
            item.BackColor = Color.LightGray;
            item.ToolTipText = "Arbeitsstelle";
            item.Tag = "ME,";
            item = mnuME.DropDownItems.Add("*", null, new EventHandler(OnContextmenueClick));
            item.DisplayStyle = ToolStripItemDisplayStyle.Text;
            item.BackColor = Color.LightGray;
            item.ToolTipText = "Merktext";
            item.Tag = "ME,";
            item = mnuME.DropDownItems.Add("OB", null, new EventHandler(OnContextmenueClick));
            item.DisplayStyle = ToolStripItemDisplayStyle.Text;
            item.BackColor = Color.LightGray;
            item.ToolTipText = "Oberleitung abgeschaltet";
            item.Tag = "ME,";

            ToolStripMenuItem mnuML = (ToolStripMenuItem)mnuMerk.DropDownItems.Add("ML");
            mnuML.DisplayStyle = ToolStripItemDisplayStyle.Text;
            mnuML.BackColor = Color.LightGray;
            mnuML.ToolTipText = "Merkhinweis löschen";
            item = mnuML.DropDownItems.Add("AP", null, new EventHandler(OnContextmenueClick));
            item.DisplayStyle = ToolStripItemDisplayStyle.Text;
            item.BackColor = Color.LightGray;
            item.ToolTipText = "Abschnittsprüfung";
            // The ML leaves work like the ME leaves but carry the Tag "ML,", which selects
            // deletion instead of entry.
            item.Tag = "ML,";
            item = mnuML.DropDownItems.Add("KL", null, new EventHandler(OnContextmenueClick));
            item.DisplayStyle = ToolStripItemDisplayStyle.Text;
            item.BackColor = Color.LightGray;
            item.ToolTipText = "Kleinwagen";
            item.Tag = "ML,";
            item = mnuML.DropDownItems.Add("X", null, new EventHandler(OnContextmenueClick));
            item.DisplayStyle = ToolStripItemDisplayStyle.Text;
            item.BackColor = Color.LightGray;
            item.ToolTipText = "gesperrt";
            item.Tag = "ML,";
            item = mnuML.DropDownItems.Add("BGL", null, new EventHandler(OnContextmenueClick));
            item.DisplayStyle = ToolStripItemDisplayStyle.Text;
            item.BackColor = Color.LightGray;
            item.ToolTipText = "Baugleis";
            item.Tag = "ML,";
            item = mnuML.DropDownItems.Add("ARB", null, new EventHandler(OnContextmenueClick));
            item.DisplayStyle = ToolStripItemDisplayStyle.Text;
            item.BackColor = Color.LightGray;
            item.ToolTipText = "Arbeitsstelle";
            item.Tag = "ML,";
            item = mnuML.DropDownItems.Add("*", null, new EventHandler(OnContextmenueClick));
            item.DisplayStyle = ToolStripItemDisplayStyle.Text;
            item.BackColor = Color.LightGray;
            item.ToolTipText = "Merktext";
            item.Tag = "ML,";
            item = mnuML.DropDownItems.Add("OB", null, new EventHandler(OnContextmenueClick));
            item.DisplayStyle = ToolStripItemDisplayStyle.Text;
            item.BackColor = Color.LightGray;
            item.ToolTipText = "Oberleitung abgeschaltet";
            item.Tag = "ML,";
          }

          ToolStripMenuItem mnuExtra = null;
          if (string.IsNullOrEmpty(StateProvider.InputLine))
          {
            if (mnuExtra == null)
            {
              mnuExtra = (ToolStripMenuItem)m_menu.Items.Add("Andere");
              mnuExtra.DisplayStyle = ToolStripItemDisplayStyle.Text;
              mnuExtra.BackColor = Color.LightGray;
              mnuExtra.ToolTipText = "Andere Befehle";
            }

            // These five commands go to OnContextmenueClick's fixed-name branches and each
            // produces "NAME,<command>".
            item = mnuExtra.DropDownItems.Add("WUS", null, new EventHandler(OnContextmenueClick));
            item.DisplayStyle = ToolStripItemDisplayStyle.Text;
            item.BackColor = Color.LightGray;
            item.ToolTipText = "Servoantrieb gegen Umstellen sperren";
            item = mnuExtra.DropDownItems.Add("WUE", null, new EventHandler(OnContextmenueClick));
            item.DisplayStyle = ToolStripItemDisplayStyle.Text;
            item.BackColor = Color.LightGray;
            item.ToolTipText = "Gegen Umstellen gesperrten Servoantrieb entsperren";
            item = mnuExtra.DropDownItems.Add("WHU", null, new EventHandler(OnContextmenueClick));
            item.DisplayStyle = ToolStripItemDisplayStyle.Text;
            item.BackColor = Color.LightGray;
            item.ToolTipText = "Servoantrieb hilfsweise umstellen";
            item = mnuExtra.DropDownItems.Add("FAE", null, new EventHandler(OnContextmenueClick));
            item.DisplayStyle = ToolStripItemDisplayStyle.Text;
            item.BackColor = Color.LightGray;
            item.ToolTipText = "Fahrstraße Einzelelement ohne Festlegung auflösen";
            item = mnuExtra.DropDownItems.Add("FHAE", null, new EventHandler(OnContextmenueClick));
            item.DisplayStyle = ToolStripItemDisplayStyle.Text;
            item.BackColor = Color.LightGray;
            item.ToolTipText = "Fahrstraße Einzelelement hilfsauflösen";
          }
        }

        m_menu.Show(m_layerControl, pt);
        StateProvider.ContextMenuVisible = true;
      }
    }

    /// <summary>
    /// Turns a clicked item into input-line text, where &lt;command&gt; is EstwStellbefehl followed
    /// by Stellbefehl. The element item appends &lt;command&gt;; the named commands and SPOS items
    /// replace the line with "NAME,&lt;command&gt;"; untagged names are checked before the Tag
    /// branch, which builds "&lt;Tag&gt;&lt;Text&gt;,&lt;command&gt;".
    /// </summary>
    private void OnContextmenueClick(object sender, System.EventArgs args)
    {
      ISchaltmittelgruppeDataprovider WeichengruppeProvider = (ISchaltmittelgruppeDataprovider)DataProvider;

      if (sender is ToolStripDropDownItem)
      {
        ToolStripDropDownItem MenuItemClicked = (ToolStripDropDownItem)sender;
        if (MenuItemClicked.Text == WeichengruppeProvider.EstwStellbefehl + WeichengruppeProvider.Stellbefehl)
        {
          StateProvider.InputLine += WeichengruppeProvider.EstwStellbefehl + WeichengruppeProvider.Stellbefehl;
        }
        else if (MenuItemClicked.Text.StartsWith("SPOS"))
        {
          StateProvider.InputLine = MenuItemClicked.Text + "," + WeichengruppeProvider.EstwStellbefehl + WeichengruppeProvider.Stellbefehl;
        }
        else if (MenuItemClicked.Text == "GHU")
        {
          StateProvider.InputLine = "GHU," + WeichengruppeProvider.EstwStellbefehl + WeichengruppeProvider.Stellbefehl;
        }
		    else if (MenuItemClicked.Text == "THU")
        {
          StateProvider.InputLine = "THU," + WeichengruppeProvider.EstwStellbefehl + WeichengruppeProvider.Stellbefehl;
        }
        else if (MenuItemClicked.Text == "WUS")
        {
          StateProvider.InputLine = "WUS," + WeichengruppeProvider.EstwStellbefehl + WeichengruppeProvider.Stellbefehl;
        }
        else if (MenuItemClicked.Text == "WUE")
        {
          StateProvider.InputLine = "WUE," + WeichengruppeProvider.EstwStellbefehl + WeichengruppeProvider.Stellbefehl;
        }
        else if (MenuItemClicked.Text == "WHU")
        {
          StateProvider.InputLine = "WHU," + WeichengruppeProvider.EstwStellbefehl + WeichengruppeProvider.Stellbefehl;
        }
        else if (MenuItemClicked.Text == "FAE")
        {
          StateProvider.InputLine = "FAE," + WeichengruppeProvider.EstwStellbefehl + WeichengruppeProvider.Stellbefehl;
        }
        else if (MenuItemClicked.Text == "FHAE")
        {
          StateProvider.InputLine = "FHAE," + WeichengruppeProvider.EstwStellbefehl + WeichengruppeProvider.Stellbefehl;
        }
        else if (MenuItemClicked.Text == "MA")
        {
          StateProvider.InputLine = "MA," + WeichengruppeProvider.EstwStellbefehl + WeichengruppeProvider.Stellbefehl;
        }
        else if (MenuItemClicked.Text == "AZG")
        {
          StateProvider.InputLine = "AZG," + WeichengruppeProvider.EstwStellbefehl + WeichengruppeProvider.Stellbefehl;
        }
        else if (MenuItemClicked.Text == "GLB")
        {
          StateProvider.InputLine = "GLB," + WeichengruppeProvider.EstwStellbefehl + WeichengruppeProvider.Stellbefehl;
        }
        else if (MenuItemClicked.Text == "GLF")
        {
          StateProvider.InputLine = "GLF," + WeichengruppeProvider.EstwStellbefehl + WeichengruppeProvider.Stellbefehl;
        }
        else if (MenuItemClicked.Tag != null)
        {
          // Handles the Merker leaves, for example Tag "ML," with text "X" giving
          // "ML,X,<command>". Items that have neither a known name nor a Tag change nothing.
          StateProvider.InputLine = (string)MenuItemClicked.Tag + MenuItemClicked.Text + "," + WeichengruppeProvider.EstwStellbefehl + WeichengruppeProvider.Stellbefehl;
        }

        // Clears the selection after every item click, whether or not that item changed the input
        // line.
        ShowSelectState = false;
      }
    }

    /// <summary>
    /// Runs whenever the menu closes, whether or not an item was chosen. It clears the open-menu
    /// flag and the selection set by the right click.
    /// </summary>
    private void OnContextmenueClosed(object sender, ToolStripDropDownClosedEventArgs args)
    {
      StateProvider.ContextMenuVisible = false;
      ShowSelectState = false;
    }
    #endregion

    #region private methods

    /// <summary>
    /// Decides the circle colour in priority order. A solid selection not used by any route gives
    /// black; otherwise occupied gives red, then locked with train-route use, then locked with
    /// shunting-route use, and otherwise yellow. For example, an element that is occupied and also
    /// locked in a train route is red.
    /// </summary>
    private EstwColor GetVerschlussmelderFarbe()
    {
      if (ShowSelectState && SelectStateBrush == SelectStateBrushType.Solid && !this.UsedByCompleteRailway && !this.UsedByArrangeRailway)
      {
        return EstwColor.BlackColor;
      }
      else
      {
        if (OccupyStatus)
        {
          return EstwColor.RedColor;
        }
        else if (Verschluss && this.UsedByCompleteRailway)
        {
          return EstwColor.CompleteRailway;
        }
        else if (Verschluss && this.UsedByArrangeRailway)
        {
          return EstwColor.ArrangeRailway;
        }
        else
        {
          return EstwColor.YellowColor;
        }
      }
    }

    /// <summary>
    /// The label text is white on the red Umstellsperre background and yellow otherwise.
    /// </summary>
    private EstwColor GetTextColor()
    {
      if (this.ChangePositionProtection)
      {
        return EstwColor.WhiteColor;
      }
      else
      {
        return EstwColor.YellowColor;
      }
    }

    /// <summary>
    /// Takes the blink phase from the event and repaints. It is only subscribed while
    /// m_bSymbolBlinking is set at paint time.
    /// </summary>
    private void Weichengruppe_EventBlink(object sender, BlinkEventArgs e)
    {
      m_bBlinkState = e.BlinkStateOn;
      Invalidate();
    }
    #endregion
    #region Cleanup

    /// <summary>
    /// The m_bDisposed guard makes repeated calls do nothing. On explicit disposal the blink
    /// subscription is removed so that EventBlink stops calling this control.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (!m_bDisposed)
      {
        base.Dispose(disposing);

        if (disposing)
        {
          if (m_BlinkEventHandler != null)
          {
            EventBlink -= m_BlinkEventHandler;
            m_BlinkEventHandler = null;
          }
        }
      }
    }

    #endregion
    /// <summary>
    /// Connects the MouseDown handler, which is the only path from a left or right click to
    /// commands and the context menu.
    /// </summary>
    private void InitializeComponent()
    {
      this.SuspendLayout();
      // 
      // Servoantrieb
      // 
      this.MouseDown += new MouseEventHandler(this.Weichengruppe_MouseDown);
      this.ResumeLayout(false);

    }
    #endregion
  }
}
