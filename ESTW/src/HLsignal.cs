/*
 * Draws one railway signal symbol as a Windows Forms control derived from UiBase, and turns mouse
 * clicks on it into route and operating commands. Each paint callback rebuilds a
 * translate-rotate-scale transform around RotationFixPoint, then draws the mast, arm, round sign,
 * an optional Sperrsignal block, triangles and the name text. Colours come from the aspect, the
 * two fault states, the lock and the self-positioning state. Blinking is driven by the static
 * UiBase.EventBlink: handlers are added while a fault or blinking text needs them, and each tick
 * stores the phase in m_bBlinkState and repaints. A mouse-down is mapped into the symbol's local
 * coordinates and tested against the text, symbol and railway hit areas; it then updates the
 * StateProvider's context-menu flags and InputLine, or opens a context menu whose handlers rewrite
 * InputLine.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using ESTW.ClientServerInterfaces.ESTWStellwerk;

#endregion

namespace ESTW
{
  /// <summary>
  /// Each paint override below begins with ResetTransform and builds its own transform. The
  /// callbacks therefore do not depend on the order they run in, or on a transform left behind on
  /// the shared Graphics by another callback.
  /// </summary>
  [DesignTimeVisible(true)]
  [Description("HLsignal")]
  [Category("Appearance")]
  [Designer(typeof(UiBaseDesigner))]
  public sealed class HLsignal : UiBase
  {
    #region Private Data

    /// <summary>
    /// Current aspect. The mast, sign and Sperrsignal colours are chosen from it, and it also
    /// decides whether the Sperrsignal block, the HL_13_ZS1 triangle and the steady arm are drawn.
    /// The constructor starts it at HL_13.
    /// </summary>
    private SignalSign m_Signalsign;
    /// <summary>
    /// Written as a side effect of GetTextColor during every text paint. The end of that same
    /// OnPaint_Texts call reads it to add or remove m_TextBlinkEventHandler.
    /// </summary>
    private bool m_bTextBlinking;
    /// <summary>
    /// Keeps the exact delegate that was added to EventBlink so the same instance can be removed
    /// later. Null means the text handler is not subscribed.
    /// </summary>
    private BlinkEventHandler m_TextBlinkEventHandler;
    /// <summary>
    /// Starts as OFF. With no faults and no lock, OFF makes the text red.
    /// </summary>
    private SelfPositioningServiceState m_SelfPositioningServiceState = SelfPositioningServiceState.OFF;
    /// <summary>
    /// Current blink phase, where true is the visible phase. Both blink handlers write it through
    /// HLsignal_EventBlink. The property setters and the steady branches of GetTextColor set it
    /// back to true, so a new state always starts visible.
    /// </summary>
    private bool m_bBlinkState = true;
    /// <summary>
    /// Subscribed while either fault property holds one of the four blinking fault states, and
    /// cleared once both are OFF. Because the one handler serves both fault properties, it is added
    /// at most once.
    /// </summary>
    private BlinkEventHandler m_SignalSignBlinkEventHandler;
    /// <summary>
    /// Fault state of the main signal part. Any value other than OFF makes the round sign blink;
    /// only the ERROR values make the text blink.
    /// </summary>
    private SignalstoerungState m_HauptsignalStoerung;
    private SignalstoerungState m_SperrsignalStoerung;
    /// <summary>
    /// Locked signals get a red background behind the text and use the lock branch of GetTextColor.
    /// </summary>
    private bool m_bSignalLock;
    private bool m_bShowHitAreas;
    /// <summary>
    /// Read only while the context menu is built. It adds the BHU item and picks BHA instead of
    /// FHA.
    /// </summary>
    private bool m_bUseBhaCmd;
    /// <summary>
    /// One menu instance for the control's lifetime. ShowContextMenue clears its items and rebuilds
    /// them on every right click.
    /// </summary>
    private readonly ContextMenuStrip m_menu;
    /// <summary>
    /// Has an effect only together with IsMittelweichenStart. When both are true, a yellow triangle
    /// is drawn below the mast.
    /// </summary>
    private bool m_bIsMittelweichenStartStellbar;
    /// <summary>
    /// Defaults to true. For non-Selbstblock signals it only selects which tooltip the EE2 menu
    /// item shows.
    /// </summary>
    private bool m_bWeichenImFahrwegExist = true;
    /// <summary>
    /// When true, the Sperrsignal block is drawn for HL_13 and HL_13_RA12. In MouseDown the railway
    /// area then stops counting as part of the symbol, so clicks there take the shunting-first
    /// branch.
    /// </summary>
    private bool m_bIsHauptsperrsignal;
    private bool m_bIsLinksVomGleis;
    /// <summary>
    /// Vertical shift, in local symbol units, added to every overlay border point. IsLinksVomGleis
    /// sets it to 24 when true and to 0 when false.
    /// </summary>
    private int m_OverlayOffset;
    private bool m_bIsSelbstblockSignal;

    #endregion

    #region Construction and Initializing

    /// <summary>
    /// constructor
    /// </summary>
    public HLsignal()
      : base()
    {
      // Hooks up MouseDown. The hit-area defaults below are non-empty, so the fallback
      // calculations in OnPaint_SignalSymbols take over only if a caller sets those values back to
      // empty. The text hit area is not set here, so OnPaint_Texts fills it on the first paint.
      InitializeComponent();

      /* set default overlay size */
      m_overlaySize = new Size(60, 45);
      /* set default overlay offset point */
      m_overlayOffsetPoint = new Point(34, -11);
      /* set default railway hit offset point */
      m_arrangeRailwayHitOffsetPoint = new Point(37, 9);
      /* set default railway hit rectangle size */
      m_arrangeRailwayHitSize = new Size(29, 18);
      /* set default symbol hit offset point */
      m_symbolHitOffsetPoint = new Point(66, 9);
      /* set default symbol hit rectangle size */
      m_symbolHitSize = new Size(16, 18);
      /* set default select state size */
      m_selectStateSize = new Size(99, 21);
      /* set default signal aspect */
      m_Signalsign = SignalSign.HL_13;

      /* create context menu strip */
      m_menu = new ContextMenuStrip();
    }

    #endregion

    #region Overrideable Properties

    /// <summary>
    /// Hidden from serialization, so the overlay frame is runtime-only state. MouseDown turns it on
    /// with a left click.
    /// </summary>
    [Browsable(true)]
    [DefaultValue(false)]
    [Category("ESTWDesigner")]
    [Description("ESTW Overlay Rechteck-Rahmen anzeigen(Default = false)")]
    [DisplayName("Farbrahmen einschalten")]
    [ESTWBrowsable(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public override bool ShowOverlay
    {
      get { return m_bShowOverlay; }
      set
      {
        // Skipping unchanged values avoids resetting the inherited blink phase and avoids a
        // repaint.
        if (m_bShowOverlay != value)
        {
          m_bShowOverlay = value;

          /* reset blink state to on */
          m_bBlinkStateOn = true;

          // While the base class is initializing, repaints are suppressed. The new value is still
          // stored.
          if (!m_bInitializing)
            Invalidate();
        }
      }
    }

    #endregion

    #region Overridden Properties

    /// <summary>
    /// get the selection grid rectangle 
    /// </summary>
    public override Rectangle GetRectangleSelectionGrids
    {
      // The selection grid and the selection border share the symbol rectangle, so both always
      // cover the same area as the mast and sign.
      get { return GetRectangleSignalSymbols; }
    }

    /// <summary>
    /// get object selection edge and connection block rectangle 
    /// </summary>
    public override Rectangle GetRectangleObjectSelectionBorderAndConnectionBlocks
    {
      get { return GetRectangleSignalSymbols; }
    }

    /// <summary>
    /// get signal symbols rectangle 
    /// </summary>
    public override Rectangle GetRectangleSignalSymbols
    {
      get
      {
        // The result is cached in m_rectSignalSymbol and returned as long as it is non-empty. When
        // the layer control is disposed, an empty rectangle is stored, and because it is empty the
        // next call calculates again.
        if (!m_rectSignalSymbol.IsEmpty) return m_rectSignalSymbol;

        Rectangle rectSignalSymbol = new Rectangle(0, 0, 0, 0);

        // CreateGraphics is used only to obtain a matrix. The translation uses RotationFixPoint
        // without Location, because Location is added after the points are transformed.
        if (!Layercontrol.IsDisposed)
        {
          /* create graphics */
          Graphics g = Layercontrol.CreateGraphics();

          /* reset transformation matrix */
          g.ResetTransform();

          /* translate transformation matrix */
          g.TranslateTransform(RotationFixPoint.X, RotationFixPoint.Y);

          /* rotate transformation matrix */
          g.RotateTransform(RotationAngle);

          /* scale transformation matrix */
          g.ScaleTransform(ScaleFactor, ScaleFactor);

          /* calculate signal symbol rectangle */
          Matrix myMatrix = g.Transform;
          // Graphics.Transform returns a copy of the matrix, so myMatrix remains usable after the
          // Graphics object is disposed.
          g.Dispose();

          /* create rectangle and transform coordinates */
          System.Drawing.Point[] TransformPoints = new System.Drawing.Point[]
                                      {
                                        new System.Drawing.Point(38, 10),
                                        new System.Drawing.Point(86, 27),
                                        new System.Drawing.Point(38, 27),
                                        new System.Drawing.Point(78, 10)
                                      };

          /* transform points */
          myMatrix.TransformPoints(TransformPoints);

          /* fill rectangle */

          if (TransformPoints[0].X <= TransformPoints[1].X &&
              TransformPoints[0].Y <= TransformPoints[1].Y)
            rectSignalSymbol =
              Rectangle.FromLTRB(TransformPoints[0].X, TransformPoints[0].Y,
                                 TransformPoints[1].X, TransformPoints[1].Y);
          else if (TransformPoints[0].X <= TransformPoints[1].X &&
                   TransformPoints[0].Y > TransformPoints[1].Y)
            rectSignalSymbol =
              Rectangle.FromLTRB(TransformPoints[0].X, TransformPoints[1].Y,
                                 TransformPoints[1].X, TransformPoints[0].Y);
          else if (TransformPoints[0].X > TransformPoints[1].X &&
                   TransformPoints[0].Y <= TransformPoints[1].Y)
            rectSignalSymbol =
              Rectangle.FromLTRB(TransformPoints[1].X, TransformPoints[0].Y,
                                 TransformPoints[0].X, TransformPoints[1].Y);
          else
            rectSignalSymbol =
              Rectangle.FromLTRB(TransformPoints[1].X, TransformPoints[1].Y,
                                 TransformPoints[0].X, TransformPoints[0].Y);

          /* create new rectangle */
          Rectangle newRect;

          // Same normalisation as for the first pair. After rotation either point can be the left
          // or the top one, so the four branches pick the minimum and maximum per axis and
          // FromLTRB never gets a negative width or height. For example, at 180° with scale 1 and
          // fix point (0,0), (38,10) becomes (-38,-10) and (86,27) becomes (-86,-27), which yields
          // the rectangle from (-86,-27) to (-38,-10).
          if (TransformPoints[2].X <= TransformPoints[3].X &&
              TransformPoints[2].Y <= TransformPoints[3].Y)
            newRect =
              Rectangle.FromLTRB(TransformPoints[2].X, TransformPoints[2].Y,
                                 TransformPoints[3].X, TransformPoints[3].Y);
          else if (TransformPoints[2].X <= TransformPoints[3].X &&
                   TransformPoints[2].Y > TransformPoints[3].Y)
            newRect =
              Rectangle.FromLTRB(TransformPoints[2].X, TransformPoints[3].Y,
                                 TransformPoints[3].X, TransformPoints[2].Y);
          else if (TransformPoints[2].X > TransformPoints[3].X &&
                   TransformPoints[2].Y <= TransformPoints[3].Y)
            newRect =
              Rectangle.FromLTRB(TransformPoints[3].X, TransformPoints[2].Y,
                                 TransformPoints[2].X, TransformPoints[3].Y);
          else
            newRect =
              Rectangle.FromLTRB(TransformPoints[3].X, TransformPoints[3].Y,
                                 TransformPoints[2].X, TransformPoints[2].Y);

          // At 0° the second pair (38..78, 10..27) lies inside the first (38..86, 10..27), so the
          // union equals the first rectangle. At other angles the two diagonals give different
          // bounding boxes, and the union covers both.
          rectSignalSymbol = Rectangle.Union(rectSignalSymbol, newRect);
          // The matrix was built without Location, so adding it here moves the rectangle into the
          // parent's coordinates.
          rectSignalSymbol.X = rectSignalSymbol.X + Location.X;
          rectSignalSymbol.Y = rectSignalSymbol.Y + Location.Y;
        }

        /* save rectangle */
        m_rectSignalSymbol = rectSignalSymbol;

        return m_rectSignalSymbol;
      }
    }

    /// <summary>
    /// get overlay border rectangle
    /// </summary>
    public override Rectangle GetRectangleOverlayBorders
    {
      get
      {
        // Fixed 200 x 200 box anchored at Location. It ignores rotation, scale and the overlay
        // offset.
        return new Rectangle(Location, new System.Drawing.Size(200, 200));
      }
    }

    /// <summary>
    /// get mouse click area rectangle
    /// </summary>
    public override Rectangle GetRectangleClickArea
    {
      get
      {
        // The click area depends on the angle and ignores ScaleFactor. At 0° it extends 100 x 50
        // right and down from the fix point, and at 180° it extends left and up. For example, with
        // Location (200,100), fix point (10,20) and 180°, the area is (110,70) with size 100 x 50.
        switch (RotationAngle)
        {
          case 0:
            return new Rectangle(new System.Drawing.Point(RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y), new System.Drawing.Size(100, 50));
          case 180:
            return new Rectangle(new System.Drawing.Point(Location.X + RotationFixPoint.X - 100, Location.Y + RotationFixPoint.Y - 50), new System.Drawing.Size(100, 50));
          default:
            // Any angle other than 0 or 180 gets a 100 x 100 square centred on the fix point, so
            // it covers the symbol whichever way it is turned.
            return new Rectangle(new System.Drawing.Point(RotationFixPoint.X + Location.X - 50, RotationFixPoint.Y + Location.Y - 50), new System.Drawing.Size(100, 100));
        }
      }
    }

    #endregion

    #region Overridden Paint Methods

    public override void OnPaint_OverlayBorders(object sender, PaintEventArgs eventArgs)
    {
      // Draws nothing unless ShowOverlay is true. MouseDown sets it with a left click, and the
      // ShowOverlay setter repaints.
      if (ShowOverlay)
      {
        /* create graphics object */
        Graphics g = eventArgs.Graphics;

        /* reset transformation matrix */
        g.ResetTransform();

        /* translate transformation matrix */
        g.TranslateTransform(RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y);

        /* rotate transformation matrix */
        g.RotateTransform(RotationAngle);

        /* scale transformation matrix */
        g.ScaleTransform(ScaleFactor, ScaleFactor);

        /* create new pen */
        using (Pen p = new Pen(OverlayColor))
        {
          /* configure pen */
          p.Width = 3;
          // Only the two ends of the open figure receive caps. Both ends lie on the repeated first
          // corner, so square caps fill that corner as the joins fill the others.
          p.EndCap = LineCap.Square;
          p.StartCap = LineCap.Square;

          /* create greaphics path */
          using (GraphicsPath tmpList = new GraphicsPath())
          {
            /* create points */
            PointF[] pointFs = new PointF[5];
            // Local frame from x 34..86 and y -22..36, moved down by m_OverlayOffset. For a symbol
            // left of the track the frame spans y 2..60.
            pointFs[0] = new PointF(34, -22 + m_OverlayOffset);
            pointFs[1] = new PointF(86, -22 + m_OverlayOffset);
            pointFs[2] = new PointF(86, 36 + m_OverlayOffset);
            pointFs[3] = new PointF(34, 36 + m_OverlayOffset);
            pointFs[4] = new PointF(34, -22 + m_OverlayOffset);

            /* draw lines */
            tmpList.AddLines(pointFs);
            // Drawn under the rotate-scale transform, so the frame turns with the symbol, and the
            // 3-unit pen width is scaled by ScaleFactor as well.
            g.DrawPath(p, tmpList);
          }
        }
      }
    }

    /// <summary>
    /// paints the selection grids (event handler)
    /// </summary>
    public override void OnPaint_SelectionGrids(object sender, PaintEventArgs eventArgs)
    {
      // Paints only while ShowSelectState is true. A right click sets it before the menu opens,
      // and closing or clicking the menu clears it.
      if (ShowSelectState)
      {
        /* create graphics object */
        Graphics g = eventArgs.Graphics;

        /* reset transformation matrix */
        g.ResetTransform();

        /* translate transformation matrix */
        g.TranslateTransform(RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y);

        /* rotate transformation matrix */
        g.RotateTransform(RotationAngle);

        /* scale transformation matrix */
        g.ScaleTransform(ScaleFactor, ScaleFactor);

        /* create rectangle and transform coordinates */
        Rectangle rectBackground = new Rectangle(-15, 8, 99, 21);

        /* paint select state rect */
        if (SelectStateBrush == SelectStateBrushType.Hatch && ShowSelectState)
        {
          // Percent50 alternates SelectStateColor with BackColor pixel by pixel. A solid brush is
          // used for every other brush type.
          using (HatchBrush myHatchBrush = new HatchBrush(HatchStyle.Percent50, SelectStateColor, BackColor))
          {
            g.FillRectangle(myHatchBrush, rectBackground);
          }
        }
        else
        {
          // On a solid background, the text of other elements switches from white to black so it
          // stays visible.
          using (SolidBrush mySolidBrush = new SolidBrush(SelectStateColor))
          {
            g.FillRectangle(mySolidBrush, rectBackground);
          }
        }
      }
    }

    /// <summary>
    /// paints the signalsymbols (event handler)
    /// </summary>
    public override void OnPaint_SignalSymbols(object sender, PaintEventArgs eventArgs)
    {
      /* create graphics object */
      Graphics g = eventArgs.Graphics;

      /* reset transformation matrix */
      g.ResetTransform();

      /* translate transformation matrix */
      g.TranslateTransform(RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y);

      /* rotate transformation matrix */
      g.RotateTransform(RotationAngle);

      /* scale transformation matrix */
      g.ScaleTransform(ScaleFactor, ScaleFactor);

      /* create mast rectangle */
      Rectangle rectMast1 = new Rectangle(38, 11, 4, 16);

      /* create signal sign  rectangle */
      Rectangle rectMast2 = new Rectangle(42, 16, 14, 6);

      /* create arm rectangle */
      Rectangle rectMast3 = new Rectangle(55, 16, 12, 6);

      /* create Sperrsignal rectangle */
      Rectangle rectSperrsignal = new Rectangle(54, 11, 12, 16);

      /* create sperrsignal row rectangle */
      Rectangle rectSperrsignalRow = new Rectangle(rectSperrsignal.X - 3, 16, 3, 6);

      /* create signal sign rectangle */
      Rectangle rectSignalsign = new Rectangle(65, 10, 17, 17);

      /* check if rotation angle is 90, 180 or 295 degrees */
      if ((RotationAngle == 90) || (RotationAngle == 180) || (RotationAngle == 295))
        rectSignalsign.Y = rectSignalsign.Y + 1;

      /* set colors */
      EstwColor mastColor = GetMastColorFromSignalsign(Signalsign);
      // The sign colour and the Sperrsignal colour both read m_bBlinkState during a fault, so in
      // the off phase they return TransparentColor and the shape disappears. The mast colour never
      // blinks.
      EstwColor signalsignColor = GetSignalsignColorFromSignalsign(Signalsign);
      EstwColor sperrsignalColor = GetSperrsignalColorFromSignalsign(Signalsign);

      /* create brushes */
      using (SolidBrush brush = new SolidBrush(mastColor))
      {
        /* paint mast parts */
        g.FillRectangle(brush, rectMast1);
        // The mast pieces are drawn first, so the shapes drawn later cover any overlap. The arm (x
        // 55..67) overlaps the Sperrsignal block (x 54..66) and the sign starting at x 65.
        g.FillRectangle(brush, rectMast2);
        // The arm follows the blink state. It stays drawn without blinking under INITIOATION with no fault
        // on either signal part, and for HL_13_ZS1. Under INITIOATION the text blink handler toggles
        // m_bBlinkState, so without this exception the arm would blink with the text.
        if ((m_bBlinkState || (SelfPositioningService == SelfPositioningServiceState.INITIOATION
          && HauptsignalStoerung == SignalstoerungState.OFF && SperrsignalStoerung == SignalstoerungState.OFF)) || Signalsign == SignalSign.HL_13_ZS1)
        {
          // The arm is drawn in the mast colour. When it is skipped in the off phase, only the
          // short piece up to x 56 stays visible.
          g.FillRectangle(brush, rectMast3);
        }

        /* create brushes */
        using (SolidBrush brushSignal = new SolidBrush(signalsignColor))
        {
          /* paint signal sign */
          g.SmoothingMode = SmoothingMode.AntiAlias;
          // Anti-aliasing is switched on only for the round sign and switched off right after, so
          // every rectangle keeps crisp pixel edges.
          g.FillEllipse(brushSignal, rectSignalsign);
          g.SmoothingMode = SmoothingMode.None;

          // Fallback when the symbol hit offset was cleared: a 2-unit margin around the sign. With
          // the sign at (65,10), the offset becomes (63,8) and the size 21 x 21.
          if (SymbolHitOffsetPoint == Point.Empty)
            m_symbolHitOffsetPoint = new Point(rectSignalsign.X - 2, rectSignalsign.Y - 2);
          if (SymbolHitSize == System.Drawing.Size.Empty)
            m_symbolHitSize = new Size(rectSignalsign.Width + 4, rectSignalsign.Height + 4);
          // The railway hit area sits directly left of the symbol hit area. Its width is 14 + 12 +
          // 4 - 2 = 28, so with the fallback offset (63,8) it starts at x 35. It reuses the symbol
          // area's Y and height, which may have been set just above.
          if (ArrangeRailwayHitOffsetPoint == Point.Empty)
            m_arrangeRailwayHitOffsetPoint = new Point(SymbolHitOffsetPoint.X - (rectMast2.Width + rectMast3.Width + rectMast1.Width - 2), SymbolHitOffsetPoint.Y);
          if (ArrangeRailwayHitSize == System.Drawing.Size.Empty)
            m_arrangeRailwayHitSize = new Size(rectMast2.Width + rectMast3.Width + rectMast1.Width - 2, SymbolHitSize.Height);
        }

        /* paint sperrsignal symbol */
        if (IsHauptsperrsignal == true && (Signalsign == SignalSign.HL_13 || Signalsign == SignalSign.HL_13_RA12))
        {
          /* create brushes */
          using (SolidBrush sBrush = new SolidBrush(sperrsignalColor))
          {
            // This branch only runs for HL_13 or HL_13_RA12, so this test is always true here.
            if (Signalsign != SignalSign.HL_13_ZS1)
            {
              /* paint sperrsignal symbol */
              g.FillRectangle(sBrush, rectSperrsignal);
            }
            // A 3 x 6 stub at x 51..54, just left of the block at the arm's height, drawn in the
            // same colour as the block.
            g.FillRectangle(sBrush, rectSperrsignalRow);
          }
        }

        /* get color */
        EstwColor color = EstwColor.WhiteColor;
        // On a solid selection background, white would not stand out, so the HL_13_ZS1 triangle is
        // drawn in black instead.
        if ((SelectStateBrush == SelectStateBrushType.Solid) && ShowSelectState) color = EstwColor.BlackColor;

        /* draw triangle */
        if (Signalsign == SignalSign.HL_13_ZS1)
        {
          // The HL_13_ZS1 triangle is drawn inside the Sperrsignal rectangle: (54,10), (54,27) and
          // (66,19), pointing right. That branch never draws the block for HL_13_ZS1, so the
          // triangle stands alone.
          using (GraphicsPath gp = new GraphicsPath())
          {
            /* create points */
            System.Drawing.Point[] point = new System.Drawing.Point[3];
            point[0] = new Point(rectSperrsignal.X, rectSperrsignal.Y - 1);
            point[1] = new Point(rectSperrsignal.X, rectSperrsignal.Y + rectSperrsignal.Height);
            point[2] = new Point(rectSperrsignal.X + rectSperrsignal.Width, rectSperrsignal.Y + (rectSperrsignal.Height / 2));

            /* add polygon */
            gp.AddPolygon(point);

            using (SolidBrush brushTri = new SolidBrush(color))
            {
              g.SmoothingMode = SmoothingMode.None;
              // The triangle colour was chosen above as white, or black on a solid selection
              // background.
              g.FillPath(brushTri, gp);
              g.SmoothingMode = SmoothingMode.None;
            }
          }
        }

        /* draw Mittelweichen triangle */
        if (IsMittelweichenStart == true)
        {
          // Drawn only when the signal is a Mittelweichen start and that start is settable. The
          // points (38,29), (38,43) and (51,36) place the triangle 2 units below the mast foot.
          // This is why the overlay height grows by 16 when Mittelweichen is enabled.
          if (IsMittelweichenStartStellbar == true)
          {
            using (GraphicsPath gp = new GraphicsPath())
            {
              /* create points */
              System.Drawing.Point[] point = new System.Drawing.Point[3];
              point[0] = new Point(rectMast1.X, rectMast1.Y + rectMast1.Height + 2);
              point[1] = new Point(rectMast1.X, rectMast1.Y + rectMast1.Height + 2 + 14);
              point[2] = new Point(rectMast1.X + 13, rectMast1.Y + rectMast1.Height + 2 + 7);

              /* add polygon */
              gp.AddPolygon(point);

              /* create brush */
              using (SolidBrush blackBrush = new SolidBrush(EstwColor.YellowColor))
              {
                g.SmoothingMode = SmoothingMode.None;
                // The triangle is filled with EstwColor.YellowColor.
                g.FillPath(blackBrush, gp);
                g.SmoothingMode = SmoothingMode.None;
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// get text rectangle
    /// </summary>
    public override Rectangle GetRectangleTexts
    {
      get
      {
        // Cached in the same way as the symbol rectangle. Only a non-empty result is reused, and
        // an empty one is recalculated on the next call.
        if (!m_rectText.IsEmpty) return m_rectText;

        Rectangle tmpRect = new Rectangle(0, 0, 0, 0);

        if (!Layercontrol.IsDisposed)
        {
          /* create graphics */
          Graphics g = Layercontrol.CreateGraphics();

          /* reset transformation matrix */
          g.ResetTransform();

          /* translate transformation matrix */
          g.TranslateTransform(RotationFixPoint.X, RotationFixPoint.Y);

          /* rotate transformation matrix */
          g.RotateTransform(RotationAngle);

          /* scale transformation matrix */
          g.ScaleTransform(ScaleFactor, ScaleFactor);

          /* calculate signal symbol rectangle */
          Matrix myMatrix = g.Transform;
          // The two points below span a fixed 63 x 14 local box from (-29,9) to (34,23). Unlike
          // OnPaint_Texts, this box does not depend on the length of the text.
          g.Dispose();

          /* create rectangle and transform coordinates */
          System.Drawing.Point[] TransformPoints = new System.Drawing.Point[]
                                      {
                                        new System.Drawing.Point(-29, 9),
                                        new System.Drawing.Point(34, 23)
                                      };

          /* transform points */
          myMatrix.TransformPoints(TransformPoints);

          /* fill rectangle */

          if (TransformPoints[0].X <= TransformPoints[1].X &&
              TransformPoints[0].Y <= TransformPoints[1].Y)
            tmpRect =
              Rectangle.FromLTRB(TransformPoints[0].X, TransformPoints[0].Y, TransformPoints[1].X, TransformPoints[1].Y);
          else if (TransformPoints[0].X <= TransformPoints[1].X &&
                   TransformPoints[0].Y > TransformPoints[1].Y)
            tmpRect =
              Rectangle.FromLTRB(TransformPoints[0].X, TransformPoints[1].Y, TransformPoints[1].X, TransformPoints[0].Y);
          else if (TransformPoints[0].X > TransformPoints[1].X &&
                   TransformPoints[0].Y <= TransformPoints[1].Y)
            tmpRect =
              Rectangle.FromLTRB(TransformPoints[1].X, TransformPoints[0].Y, TransformPoints[0].X, TransformPoints[1].Y);
          else
            tmpRect =
              Rectangle.FromLTRB(TransformPoints[1].X, TransformPoints[1].Y, TransformPoints[0].X, TransformPoints[0].Y);

          // Location is added after the transformation, in the same way as for the symbol
          // rectangle.
          tmpRect.X = tmpRect.X + Location.X;
          tmpRect.Y = tmpRect.Y + Location.Y;
        }

        /* save rectangle */
        m_rectText = tmpRect;

        return m_rectText;
      }
    }

    /// <summary>
    /// Draws the name text to the left of the mast. It keeps the text upright at angles between 90°
    /// and 270°, and it decides whether the text blink handler stays subscribed.
    /// </summary>
    public override void OnPaint_Texts(object sender, PaintEventArgs eventArgs)
    {
      /* create graphics object */
      Graphics g = eventArgs.Graphics;

      /* reset transformation matrix */
      g.ResetTransform();

      /* translate transformation matrix */
      g.TranslateTransform(RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y);

      /* rotate transformation matrix */
      g.RotateTransform(RotationAngle);

      /* scale transformation matrix */
      g.ScaleTransform(ScaleFactor, ScaleFactor);

      /* create text rectangle */
      Rectangle rectText;

      /* get length of string */
      string tmpString = Text;

      // Every case sets Y 9 and height 14. X and Width are replaced by the measured width a few
      // lines below, so the text length only matters through those shared values.
      switch (tmpString.Length)
      {
        case 0:
          rectText = new Rectangle(-15 + 33, 9, 9, 14);
          break;
        case 1:
          rectText = new Rectangle(-15 + 33, 9, 18, 14);
          break;
        case 2:
          rectText = new Rectangle(-24 + 33, 9, 9 + 18, 14);
          break;
        case 3:
          rectText = new Rectangle(-33 + 33, 9, 9 + 18 + 9, 14);
          break;
        case 4:
          rectText = new Rectangle(-43 + 33, 9, 9 + 18 + 9 + 9, 14);
          break;
        case 5:
          rectText = new Rectangle(-52 + 33, 9, 9 + 18 + 9 + 9 + 9, 14);
          break;
        default:
          rectText = new Rectangle(-62 + 33, 9, 9 + 18 + 9 + 9 + 9 + 9, 14);
          break;
      }

      /* calulate text width */
      SizeF textSize = g.MeasureString(tmpString, SignalFont);
      // The measured width is rounded up by adding 1.5 and truncating, and the text is
      // right-aligned at local x 36, just left of the mast at 38. For example, a measured width of
      // 20.3 gives a width of 21 and X 15.
      rectText.Width = (int)(textSize.Width + 1.5f);
      rectText.X = 36 - rectText.Width;

      /* get transform matrix */
      Matrix myMatrix = g.Transform;

      /* create rectangle and transform coordinates */
      System.Drawing.Point[] TransformPoints = new System.Drawing.Point[1];
      // The bottom-right corner of the text box, converted to device coordinates. The upside-down
      // case below uses it as its new origin, because after ResetTransform the local coordinates
      // are no longer available.
      TransformPoints[0] = new System.Drawing.Point(rectText.X + rectText.Width, rectText.Y + rectText.Height);

      /* transform points */
      myMatrix.TransformPoints(TransformPoints);

      /* calculate hit test area */
      if (TextHitOffsetPoint == Point.Empty)
        m_textHitOffsetPoint = new Point(rectText.X, rectText.Y);
      // Together with the offset set just above, this fixes the text hit area from the first
      // painted rectangle, 4 units taller than the text. Once set, it is not recalculated when the
      // text later changes length.
      if (TextHitSize == System.Drawing.Size.Empty)
        m_textHitSize = new Size(rectText.Width, rectText.Height + 4);

      /* get text color */
      EstwColor textColor = GetTextColor();

      /* fill lock ground */
      if (SignalLock)
      {
        // The red lock background is painted before the text, shifted down 2 and made 2 taller.
        // With the box at y 9..23, the red area covers y 11..27.
        using (SolidBrush brush = new SolidBrush(EstwColor.RedColor))
        {
          Rectangle rect = rectText;
          rect.Y = rect.Y + 2;
          rect.Height = rect.Height + 2;
          g.FillRectangle(brush, rect);
        }
      }

      /* create graphics state */
      GraphicsState gs = null;

      /* check if text is readable */
      if (RotationAngle > 90 && RotationAngle < 270)
      {
        /* save graphics state */
        gs = g.Save();

        /* reset graphics matrix */
        g.ResetTransform();

        /* create delta */
        double dSin = Math.Sin(Math.PI * RotationAngle / 180);
        double dCos = Math.Cos(Math.PI * RotationAngle / 180);
        // For angles strictly between 90° and 270° the text would appear upside down. The drawing
        // restarts from the device corner, moved back by the font height minus 1 along the rotated
        // axis, and is rotated by the angle minus 180. At 180°, sin is 0 and cos is -1, so the
        // origin moves up by (size - 1) * ScaleFactor and the rotation becomes 0.
        int tmpX = (int)((SignalFont.Size - 1.0f) * dSin * ScaleFactor);
        int tmpY = (int)((SignalFont.Size - 1.0f) * dCos * ScaleFactor);

        /* translate transformation matrix */
        g.TranslateTransform(TransformPoints[0].X - tmpX, TransformPoints[0].Y + tmpY);

        /* rotate transformation matrix */
        g.RotateTransform((180 - RotationAngle) * -1);

        /* scale transformation matrix */
        g.ScaleTransform(ScaleFactor, ScaleFactor);

        /* change text rectangle */
        rectText.X = 1;
      }

      /* create brushes */
      using (SolidBrush brush = new SolidBrush(textColor))
      {
        /* create fonts */
        using (Font stringFont = SignalFont)
        {
          // A copy is used for drawing, so rectText and the hit area keep their size. The
          // upside-down case lifts the string by 6 to make up for the changed origin, and the
          // height grows by 2 for drawing only.
          Rectangle rectString = rectText;
          if (RotationAngle > 90 && RotationAngle < 270)
          {
            rectString.Y -= 6;
          }
          rectString.Height += 2;

          /* paint string */
          g.DrawString(tmpString, stringFont, brush, rectString, StringFormat.GenericDefault);
        }
      }

      /* restore Graphics state */
      if (RotationAngle > 90 && RotationAngle < 270)
      {
        // The state is restored only in the branch that saved it, which puts back the symbol
        // transform that was saved before ResetTransform.
        if (gs != null)
          g.Restore(gs);
      }

      /* register or unregister text blink handler */
      if (m_bTextBlinking)
      {
        // Added once and kept while the text should blink. The same HLsignal_EventBlink method is
        // also used for faults, so it can receive the same tick twice, which writes the same phase
        // both times.
        if (m_TextBlinkEventHandler == null)
        {
          m_TextBlinkEventHandler = HLsignal_EventBlink;
          EventBlink += m_TextBlinkEventHandler;
        }
      }
      else
      {
        // When blinking stops, the handler is removed. GetTextColor has already set m_bBlinkState
        // to true in the steady branches, so the text does not remain hidden.
        if (m_TextBlinkEventHandler != null)
        {
          EventBlink -= m_TextBlinkEventHandler;
          m_TextBlinkEventHandler = null;
        }
      }
    }

    #endregion



    /// <summary>
    /// Returns the Sperrsignal colour. HL_13_RA12 is white, or black on a solid selection background.
    /// Every other aspect is red. During any Sperrsignal fault the colour is transparent in the off
    /// phase.
    /// </summary>
    private EstwColor GetSperrsignalColorFromSignalsign(SignalSign signalsign)
    {
      // With no Sperrsignal fault the colour is steady. The on phase of a fault repeats the same
      // table, and only the off phase differs.
      if (SperrsignalStoerung == SignalstoerungState.OFF)
      {
        switch (signalsign)
        {
          case SignalSign.HL_13:
            return EstwColor.RedColor;
          case SignalSign.HL_13_RA12:
            if ((SelectStateBrush == SelectStateBrushType.Solid) && ShowSelectState)
              return EstwColor.BlackColor;
            else
              return EstwColor.WhiteColor;
          default:
            return EstwColor.RedColor;
        }
      }
      else
      {
        if (this.m_bBlinkState)
        {
          switch (signalsign)
          {
            case SignalSign.HL_13:
              return EstwColor.RedColor;
            case SignalSign.HL_13_RA12:
              if ((SelectStateBrush == SelectStateBrushType.Solid) && ShowSelectState)
                return EstwColor.BlackColor;
              else
                return EstwColor.WhiteColor;
            default:
              return EstwColor.RedColor;
          }
        }
        else
        {
          return EstwColor.TransparentColor;
        }
      }
    }

    /// <summary>
    /// Handler for the static blink event, shared by the fault handler and the text handler. It
    /// copies the phase from the event and repaints, so every colour method sees the new phase on
    /// the next paint.
    /// </summary>
    private void HLsignal_EventBlink(object sender, BlinkEventArgs e)
    {
      this.m_bBlinkState = e.BlinkStateOn;
      this.Invalidate();
    }

    /// <summary>
    /// Returns the text colour and also sets m_bTextBlinking, which the caller OnPaint_Texts reads
    /// afterwards. The steady branches force m_bBlinkState to true, so a blinking state that ended
    /// in the off phase does not leave other shapes transparent.
    /// </summary>
    private EstwColor GetTextColor()
    {
      // A lock overrides faults. The text of a locked signal never blinks because of a fault, only
      // because of INITIOATION.
      if (SignalLock)
      {
        // Locked: ON gives CompleteRailway, DISPOHALT gives yellow, and every other steady state,
        // OFF included, gives white. Only INITIOATION blinks.
        switch (SelfPositioningService)
        {
          case SelfPositioningServiceState.ON:
            m_bTextBlinking = false;
            m_bBlinkState = true;
            return EstwColor.CompleteRailway;
          case SelfPositioningServiceState.INITIOATION:
            m_bTextBlinking = true;
            if (m_bBlinkState)
              return EstwColor.CompleteRailway;
            else
              return EstwColor.TransparentColor;
          case SelfPositioningServiceState.DISPOHALT:
            m_bTextBlinking = false;
            m_bBlinkState = true;
            return EstwColor.YellowColor;
          default:
            m_bTextBlinking = false;
            m_bBlinkState = true;
            return EstwColor.WhiteColor;
        }
      }
      else
      {
        // Not locked and no fault: OFF gives red, ON gives CompleteRailway, DISPOHALT gives
        // yellow, and INITIOATION blinks in CompleteRailway. Any other value falls back to red.
        if (HauptsignalStoerung == SignalstoerungState.OFF && SperrsignalStoerung == SignalstoerungState.OFF)
        {
          switch (SelfPositioningService)
          {
            case SelfPositioningServiceState.OFF:
              m_bTextBlinking = false;
              m_bBlinkState = true;
              return EstwColor.RedColor;
            case SelfPositioningServiceState.ON:
              m_bTextBlinking = false;
              m_bBlinkState = true;
              return EstwColor.CompleteRailway;
            case SelfPositioningServiceState.INITIOATION:
              m_bTextBlinking = true;
              if (m_bBlinkState)
                return EstwColor.CompleteRailway;
              else
                return EstwColor.TransparentColor;
            case SelfPositioningServiceState.DISPOHALT:
              m_bTextBlinking = false;
              m_bBlinkState = true;
              return EstwColor.YellowColor;
            default:
              m_bTextBlinking = false;
              m_bBlinkState = true;
              return EstwColor.RedColor;
          }
        }
        else
        {
          // Only ERROR_SIGNALED and ERROR_RECEIPTED faults make the text blink in every automation state. MISTAKE_SIGNALED and MISTAKE_RECEIPTED
          // fall through to the steady colours below, even though they make the symbol blink.
          if ((HauptsignalStoerung == SignalstoerungState.ERROR_SIGNALED) || (HauptsignalStoerung == SignalstoerungState.ERROR_RECEIPTED) || (SperrsignalStoerung == SignalstoerungState.ERROR_SIGNALED)
            || (SperrsignalStoerung == SignalstoerungState.ERROR_RECEIPTED))
          {
            // Every automation state blinks, using its own steady colour in the on phase: red for
            // OFF and the default, CompleteRailway for ON and INITIOATION, and yellow for
            // DISPOHALT.
            switch (SelfPositioningService)
            {
              case SelfPositioningServiceState.OFF:
                m_bTextBlinking = true;
                if (m_bBlinkState)
                  return EstwColor.RedColor;
                else
                  return EstwColor.TransparentColor;
              case SelfPositioningServiceState.ON:
                m_bTextBlinking = true;
                if (m_bBlinkState)
                  return EstwColor.CompleteRailway;
                else
                  return EstwColor.TransparentColor;
              case SelfPositioningServiceState.INITIOATION:
                m_bTextBlinking = true;
                if (m_bBlinkState)
                  return EstwColor.CompleteRailway;
                else
                  return EstwColor.TransparentColor;
              case SelfPositioningServiceState.DISPOHALT:
                m_bTextBlinking = true;
                if (m_bBlinkState)
                  return EstwColor.YellowColor;
                else
                  return EstwColor.TransparentColor;
              default:
                m_bTextBlinking = true;
                if (m_bBlinkState)
                  return EstwColor.RedColor;
                else
                  return EstwColor.TransparentColor;
            }
          }
          else
          {
            // Same table as the no-fault case, so a MISTAKE fault leaves the text steady while the
            // sign still blinks.
            switch (SelfPositioningService)
            {
              case SelfPositioningServiceState.OFF:
                m_bTextBlinking = false;
                m_bBlinkState = true;
                return EstwColor.RedColor;
              case SelfPositioningServiceState.ON:
                m_bTextBlinking = false;
                m_bBlinkState = true;
                return EstwColor.CompleteRailway;
              case SelfPositioningServiceState.INITIOATION:
                m_bTextBlinking = true;
                if (m_bBlinkState)
                  return EstwColor.CompleteRailway;
                else
                  return EstwColor.TransparentColor;
              case SelfPositioningServiceState.DISPOHALT:
                m_bTextBlinking = false;
                m_bBlinkState = true;
                return EstwColor.YellowColor;
              default:
                m_bTextBlinking = false;
                m_bBlinkState = true;
                return EstwColor.RedColor;
            }
          }
        }
      }
    }

    /// <summary>
    /// The aspects listed here draw the mast in CompleteRailway. Every other aspect, HL_13_RA12 and HL_13_ZS1
    /// included, gives red.
    /// </summary>
    private EstwColor GetMastColorFromSignalsign(SignalSign signalsign)
    {
      // The mast colour ignores both fault states and the blink phase, so the mast stays steady
      // while the sign and the Sperrsignal block blink.
      switch (signalsign)
      {
        case SignalSign.HL_1:
        case SignalSign.HL_2:
        case SignalSign.HL_3A:
        case SignalSign.HL_3B:
        case SignalSign.HL_4:
        case SignalSign.HL_5:
        case SignalSign.HL_6A:
        case SignalSign.HL_6B:
        case SignalSign.HL_7:
        case SignalSign.HL_8:
        case SignalSign.HL_9A:
        case SignalSign.HL_9B:
        case SignalSign.HL_11:
        case SignalSign.HL_12A:
        case SignalSign.HL_12B:
          return EstwColor.CompleteRailway;
        case SignalSign.HL_13_RA12:
          return EstwColor.RedColor;
        case SignalSign.HL_13_ZS1:
          return EstwColor.RedColor;
        default:
          return EstwColor.RedColor;
      }
    }

    /// <summary>
    /// Uses the same aspect table as the mast colour. While either part has any fault other than
    /// OFF, the off phase returns TransparentColor, so the round sign blinks for every fault value,
    /// MISTAKE values included.
    /// </summary>
    private EstwColor GetSignalsignColorFromSignalsign(SignalSign signalsign)
    {
      if ((HauptsignalStoerung == SignalstoerungState.OFF) && (SperrsignalStoerung == SignalstoerungState.OFF))
      {
        switch (signalsign)
        {
          case SignalSign.HL_1:
          case SignalSign.HL_2:
          case SignalSign.HL_3A:
          case SignalSign.HL_3B:
          case SignalSign.HL_4:
          case SignalSign.HL_5:
          case SignalSign.HL_6A:
          case SignalSign.HL_6B:
          case SignalSign.HL_7:
          case SignalSign.HL_8:
          case SignalSign.HL_9A:
          case SignalSign.HL_9B:
          case SignalSign.HL_11:
          case SignalSign.HL_12A:
          case SignalSign.HL_12B:
            return EstwColor.CompleteRailway;
          case SignalSign.HL_13_RA12:
            return EstwColor.RedColor;
          case SignalSign.HL_13_ZS1:
            return EstwColor.RedColor;
          default:
            return EstwColor.RedColor;
        }
      }
      else
      {
        // The on phase gives the steady table's colour, and the off phase gives TransparentColor.
        if (m_bBlinkState)
        {
          EstwColor returnColor;
          switch (signalsign)
          {
            case SignalSign.HL_1:
            case SignalSign.HL_2:
            case SignalSign.HL_3A:
            case SignalSign.HL_3B:
            case SignalSign.HL_4:
            case SignalSign.HL_5:
            case SignalSign.HL_6A:
            case SignalSign.HL_6B:
            case SignalSign.HL_7:
            case SignalSign.HL_8:
            case SignalSign.HL_9A:
            case SignalSign.HL_9B:
            case SignalSign.HL_11:
            case SignalSign.HL_12A:
            case SignalSign.HL_12B:
              returnColor = EstwColor.CompleteRailway;
              break;
            case SignalSign.HL_13_RA12:
              returnColor = EstwColor.RedColor;
              break;
            case SignalSign.HL_13_ZS1:
              returnColor = EstwColor.RedColor;
              break;
            default:
              returnColor = EstwColor.RedColor;
              break;
          }
          return returnColor;
        }
        else
        {
          return EstwColor.TransparentColor;
        }
      }
    }

    /// <summary>
    /// Hidden from serialization, so the aspect is runtime state and is not stored with the form
    /// layout.
    /// </summary>
    [Browsable(true)]
    [DefaultValue(SignalSign.undef)]
    [Category("ESTWDesigner")]
    [Description("Signalbegriff (default = SignalSign.undef)")]
    [DisplayName("Signalbegriff HLsignal")]
    [ESTWBrowsable(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public SignalSign Signalsign
    {

      get
      {
        return m_Signalsign;
      }

      set
      {
        // Setting HL_13_RA12 also marks the signal as a Hauptsperrsignal. No aspect resets that mark
        // here.
        if (m_Signalsign != value)
        {
          m_Signalsign = value;
          if (m_Signalsign == SignalSign.HL_13_RA12)
          {
            IsHauptsperrsignal = true;
          }
          // When the aspect changes and both faults are OFF, any remaining fault handler is
          // removed and the phase is set to visible. A leftover handler therefore cannot keep a
          // healthy signal blinking.
          if (m_HauptsignalStoerung == SignalstoerungState.OFF && m_SperrsignalStoerung == SignalstoerungState.OFF)
          {
            if (this.m_SignalSignBlinkEventHandler != null)
            {
              UiBase.EventBlink -= m_SignalSignBlinkEventHandler;
              m_SignalSignBlinkEventHandler = null;
              m_bBlinkState = true;
            }
          }
          // While initializing, the new aspect is stored without a repaint.
          if (!m_bInitializing)
            Invalidate();
        }
      }
    }

    /// <summary>
    /// Hidden from the designer. Setting a provider copies its signal flags into this control.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public override IDataProvider DataProvider
    {
      get
      {
        return base.DataProvider;
      }
      set
      {
        // The base setter runs first, so the type check and the property reads below see the new
        // provider.
        base.DataProvider = value;

        if (DataProvider is IHauptsperrsignalDataprovider)
        {
          IHauptsperrsignalDataprovider dp = (IHauptsperrsignalDataprovider)DataProvider;

          // The overlay height grows here rather than in the IsMittelweichenStart setter. That
          // setter compares the provider's value with itself and changes nothing, so the 16 units
          // are added only at this point.
          if (dp.IsMittelweichenStart == true)
          {
            m_overlaySize.Height += 16;
          }

          IsMittelweichenStart = dp.IsMittelweichenStart;
          // The provider's value replaces any earlier mark, including one set by choosing
          // HL_13_RA12.
          IsHauptsperrsignal = dp.IsHauptsperrsignal;
          IsLinksVomGleis = dp.IsLinksVomGleis;
          WeichenImFahrwegExist = dp.WeichenImFahrwegExist;
          IsSelbstblockSignal = dp.IsSelbstBlocksignal;
        }
      }
    }

    [Browsable(true)]
    [DefaultValue(false)]
    [Category("ESTWDesigner")]
    [Description("Signal ist ein Hauptsperrsignal (default = false)")]
    [DisplayName("Hauptsperrsignal")]
    [ESTWBrowsable(true)]
    public bool IsHauptsperrsignal
    {
      get { return m_bIsHauptsperrsignal; }
      set
      {
        if (m_bIsHauptsperrsignal != value)
        {
          m_bIsHauptsperrsignal = value;
          if (!m_bInitializing)
            Invalidate();
        }
      }
    }

    [Browsable(true)]
    [DefaultValue(false)]
    [Category("ESTWDesigner")]
    [Description("Signal ist ein Mittelweichen Startpunkt (default = false)")]
    [DisplayName("MittelweichenStart")]
    [ESTWBrowsable(true)]
    public bool IsMittelweichenStart
    {
      // Not backed by a field. It reads the provider, and it is false when no provider of this
      // type is set.
      get
      {
        if (DataProvider is IHauptsperrsignalDataprovider)
        {
          IHauptsperrsignalDataprovider dp = (IHauptsperrsignalDataprovider)DataProvider;
          return dp.IsMittelweichenStart;
        }
        else
        {
          return false;
        }

      }
      set
      {
        // Without a provider of this type the value is ignored. Otherwise the provider is updated
        // and the overlay height changes by 16 in step with the value, so the space for the
        // Mittelweichen triangle is added or removed.
        if (DataProvider is IHauptsperrsignalDataprovider)
        {
          IHauptsperrsignalDataprovider dp = (IHauptsperrsignalDataprovider)DataProvider;
          if (dp.IsMittelweichenStart != value)
          {
            dp.IsMittelweichenStart = value;
            if (value == true)
            {
              m_overlaySize.Height += 16;
            }
            else
            {
              m_overlaySize.Height -= 16;
            }
            Invalidate();
          }
        }
      }
    }

    [Browsable(true)]
    [DefaultValue(false)]
    [Category("ESTWDesigner")]
    [Description("Mittelweichen Startpunkt ist stellbar(default = false)")]
    [DisplayName("MittelweichenStartStellbar")]
    [ESTWBrowsable(true)]
    public bool IsMittelweichenStartStellbar
    {
      get { return m_bIsMittelweichenStartStellbar; }
      set
      {
        if (m_bIsMittelweichenStartStellbar != value)
        {
          m_bIsMittelweichenStartStellbar = value;
          Invalidate();
        }
      }
    }

    [Browsable(true)]
    [DefaultValue(true)]
    [Category("ESTWDesigner")]
    [Description("Weichen im Fahrweg existieren(default = true)")]
    [DisplayName("Weichen im Fahrweg")]
    [ESTWBrowsable(true)]
    public bool WeichenImFahrwegExist
    {
      get { return m_bWeichenImFahrwegExist; }
      set
      {
        if (m_bWeichenImFahrwegExist != value)
        {
          m_bWeichenImFahrwegExist = value;
          Invalidate();
        }
      }
    }

    [Browsable(true)]
    [DefaultValue(false)]
    [Category("ESTWDesigner")]
    [Description("Signal wird als Selbstblocksignal verwendet(default = false)")]
    [DisplayName("IsSelbstblocksignal")]
    [ESTWBrowsable(true)]
    public bool IsSelbstblockSignal
    {
      get { return m_bIsSelbstblockSignal; }
      set
      {
        if (m_bIsSelbstblockSignal != value)
        {
          m_bIsSelbstblockSignal = value;
          Invalidate();
        }
      }
    }

    [Browsable(true)]
    [DefaultValue(false)]
    [Category("ESTWDesigner")]
    [Description("Symbol steht links vom Gleis(default = false)")]
    [DisplayName("Symbol links vom Gleis")]
    [ESTWBrowsable(true)]
    public bool IsLinksVomGleis
    {
      get { return m_bIsLinksVomGleis; }
      set
      {
        if (m_bIsLinksVomGleis != value)
        {
          m_bIsLinksVomGleis = value;
          // A symbol left of the track moves its overlay frame down by 24 local units.
          if (m_bIsLinksVomGleis)
          {
            m_OverlayOffset = 24;
          }
          else
          {
            m_OverlayOffset = 0;
          }
          Invalidate();
        }
      }
    }

    [Browsable(true)]
    [DefaultValue(SelfPositioningServiceState.OFF)]
    [Category("ESTWDesigner")]
    [Description("Selbststellbetrieb/Zuglenkung Zustand (default = SelfPositioningServiceState.OFF)")]
    [DisplayName("Selbststellb. Zuglenkung ein/aus")]
    [ESTWBrowsable(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public SelfPositioningServiceState SelfPositioningService
    {
      get
      {
        return m_SelfPositioningServiceState;
      }

      // A new automation state restarts blinking in the visible phase, so the text never starts
      // out transparent.
      set
      {
        if (m_SelfPositioningServiceState != value)
        {
          m_SelfPositioningServiceState = value;
          m_bBlinkState = true;
          Invalidate();
        }
      }
    }

    [Browsable(true)]
    [DefaultValue(SignalstoerungState.OFF)]
    [Category("ESTWDesigner")]
    [Description("HLsignal Störung/Fehler (default = OFF)")]
    [DisplayName("HLSig. Störung/Fehler einschalten")]
    [ESTWBrowsable(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public SignalstoerungState HauptsignalStoerung
    {
      get
      {
        return m_HauptsignalStoerung;
      }

      set
      {
        if (m_HauptsignalStoerung != value)
        {
          m_HauptsignalStoerung = value;

          // ERROR_SIGNALED, ERROR_RECEIPTED, MISTAKE_SIGNALED and MISTAKE_RECEIPTED start the symbol blinking. Both fault properties share one
          // handler, so it is added once only.
          if ((m_HauptsignalStoerung == SignalstoerungState.ERROR_SIGNALED) || (m_HauptsignalStoerung == SignalstoerungState.ERROR_RECEIPTED)
            || (m_HauptsignalStoerung == SignalstoerungState.MISTAKE_SIGNALED) || (m_HauptsignalStoerung == SignalstoerungState.MISTAKE_RECEIPTED))
          {
            if (m_SignalSignBlinkEventHandler == null)
            {
              m_SignalSignBlinkEventHandler = HLsignal_EventBlink;
              UiBase.EventBlink += m_SignalSignBlinkEventHandler;
            }
          }
          else
          {
            // Any value outside the four blinking states removes the shared handler only once both
            // faults are OFF. Clearing the main-signal fault while a Sperrsignal fault remains
            // keeps the blinking going.
            if (m_HauptsignalStoerung == SignalstoerungState.OFF && m_SperrsignalStoerung == SignalstoerungState.OFF)
            {
              if (this.m_SignalSignBlinkEventHandler != null)
              {
                UiBase.EventBlink -= m_SignalSignBlinkEventHandler;
                m_SignalSignBlinkEventHandler = null;
                // Without resetting the phase, a handler removed during the off phase would leave
                // the sign transparent until some other setter reset it.
                m_bBlinkState = true;
              }
            }
          }

          Invalidate();
        }
      }
    }

    [Browsable(true)]
    [DefaultValue(SignalstoerungState.OFF)]
    [Category("ESTWDesigner")]
    [Description("Sperrsignal Störung/Fehler (default = OFF)")]
    [DisplayName("Sperrsig. Störung/Fehler einschalten")]
    [ESTWBrowsable(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public SignalstoerungState SperrsignalStoerung
    {
      get
      {
        return m_SperrsignalStoerung;
      }

      set
      {
        if (m_SperrsignalStoerung != value)
        {
          m_SperrsignalStoerung = value;

          if ((m_SperrsignalStoerung == SignalstoerungState.ERROR_SIGNALED) || (m_SperrsignalStoerung == SignalstoerungState.ERROR_RECEIPTED)
            || (m_SperrsignalStoerung == SignalstoerungState.MISTAKE_SIGNALED) || (m_SperrsignalStoerung == SignalstoerungState.MISTAKE_RECEIPTED))
          {
            if (m_SignalSignBlinkEventHandler == null)
            {
              // Same subscription as in HauptsignalStoerung, written with an explicit delegate
              // constructor. Whichever fault property is set first creates the handler.
              m_SignalSignBlinkEventHandler = new BlinkEventHandler(HLsignal_EventBlink);
              UiBase.EventBlink += m_SignalSignBlinkEventHandler;
            }
          }
          else
          {
            // As in HauptsignalStoerung, the shared handler goes only once both faults are OFF.
            if (m_HauptsignalStoerung == SignalstoerungState.OFF && m_SperrsignalStoerung == SignalstoerungState.OFF)
            {
              if (this.m_SignalSignBlinkEventHandler != null)
              {
                UiBase.EventBlink -= m_SignalSignBlinkEventHandler;
                m_SignalSignBlinkEventHandler = null;
                m_bBlinkState = true;
              }
            }
          }

          Invalidate();
        }
      }
    }

    [Browsable(true)]
    [DefaultValue(false)]
    [Category("ESTWDesigner")]
    [Description("Sperrung (default = false)")]
    [DisplayName("Signal gesperrt")]
    [ESTWBrowsable(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool SignalLock
    {
      // Changing the lock repaints, and the next text paint picks the colour from the lock branch
      // of GetTextColor.
      get { return m_bSignalLock; }
      set
      {
        if (m_bSignalLock != value)
        {
          m_bSignalLock = value;
          Invalidate();
        }
      }
    }

    /// <summary>
    /// Hidden from the ESTW property browser. Painting uses GetTextColor rather than this value.
    /// </summary>
    [ESTWBrowsable(false)]
    public new EstwColor TextColor
    {
      get { return base.TextColor; }
      set { base.TextColor = value; }
    }

    [Browsable(true)]
    [DefaultValue(false)]
    [Category("ESTWDesigner")]
    [Description("Maustreffer Flächen anzeigen (default = false)")]
    [DisplayName("Maustreffer Flächen ein/aus")]
    [ESTWBrowsable(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool ShowHitAreas
    {
      get { return m_bShowHitAreas; }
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
    /// No repaint is needed, because the value is read only when the context menu is built.
    /// </summary>
    public bool UseBhaCmd
    {
      get { return m_bUseBhaCmd; }
      set { m_bUseBhaCmd = value; }
    }

    #region Private Event Methods

    private void HLsignal_MouseDown(object sender, MouseEventArgs e)
    {
      MouseButtons mouseButton = e.Button;

      // The hit areas are in local symbol units. The click point is converted into the same space
      // below instead of converting the three rectangles.
      Rectangle TextRect = new Rectangle(TextHitOffsetPoint, TextHitSize);
      Rectangle SymbolRect = new Rectangle(SymbolHitOffsetPoint, SymbolHitSize);
      Rectangle ArrangeRailwayRect = new Rectangle(ArrangeRailwayHitOffsetPoint, ArrangeRailwayHitSize);

      System.Drawing.Point[] point = new System.Drawing.Point[1];

      /* get Graphics object */
      using (Graphics gr = CreateGraphics())
      {
        gr.ResetTransform();

        /* translate transformation matrix */
        gr.TranslateTransform(RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y);

        /* rotate transformation matrix */
        gr.RotateTransform(RotationAngle);

        /* scale transformation matrix */
        gr.ScaleTransform(ScaleFactor, ScaleFactor);

        /* convert screen points in logical points */
        point[0] = e.Location;
        // Converting from Device to World applies the inverse of the translate-rotate-scale
        // transform, so the click point can be compared directly with the unrotated hit
        // rectangles.
        gr.TransformPoints(CoordinateSpace.World, CoordinateSpace.Device, point);
      }

      /* query Datasource */
      IHauptsperrsignalDataprovider hlSignalsDataProvider = (IHauptsperrsignalDataprovider)DataProvider;
      // Clicks are ignored unless the provider supports this signal type and a StateProvider is
      // present.
      if ((DataProvider is IHauptsperrsignalDataprovider) && (StateProvider != null))
      {
        /* check text, symbol or rearrange railway area */
        if (TextRect.Contains(point[0]))
        {
          /* set contextmenu type to what type was clicked */
          if ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayStartpoint) == ContextMenuTypes.CompleteRailwayStartpoint)
          {
            /* overlay the control */
            if (mouseButton == MouseButtons.Left)
            {
              // The flags form a small state machine. If a train route start is already set, a
              // left click adds the endpoint. If a shunting start is set, it adds the shunting
              // endpoint. Otherwise it starts a train route, so a first click on the text starts a
              // train route.
              StateProvider.SetCurrentContextMenuType(StateProvider.GetCurrentContextMenuType() | ContextMenuTypes.CompleteRailwayEndpoint, StateProvider.Monitorbild.MonitorbildIndex);
            }
          }
          else if ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayStartpoint) == ContextMenuTypes.ArrangeRailwayStartpoint)
          {
            /* overlay the control */
            if (mouseButton == MouseButtons.Left)
            {
              StateProvider.SetCurrentContextMenuType(StateProvider.GetCurrentContextMenuType() | ContextMenuTypes.ArrangeRailwayEndpoint, StateProvider.Monitorbild.MonitorbildIndex);
            }
          }
          else
          {
            /* overlay the control */
            if (mouseButton == MouseButtons.Left)
            {
              StateProvider.SetCurrentContextMenuType(StateProvider.GetCurrentContextMenuType() | ContextMenuTypes.CompleteRailwayStartpoint, StateProvider.Monitorbild.MonitorbildIndex);
            }
          }

          /* show contextmenu */
          if (mouseButton == MouseButtons.Right)
          {
            // A right click leaves the route flags unchanged and only marks the signal and opens
            // the menu, so the menu sees the state before this click.
            ShowSelectState = true;
            ShowContextMenue(e.Location);
          }
          /* overlay the control */
          else if (mouseButton == MouseButtons.Left)
          {
            // StoreActivatedOverlay registers this control with the StateProvider as showing an
            // overlay.
            ShowOverlay = true;
            StateProvider.StoreActivatedOverlay(this);

            // Separators between route points: "." when a train route is completed and "-" when a
            // shunting route is completed. Nothing is added when the line is empty or already ends
            // in one of them. For example, "X" becomes "X." before the signal command is appended.
            if ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayEndpoint) == ContextMenuTypes.CompleteRailwayEndpoint)
            {
              if (!string.IsNullOrEmpty(StateProvider.InputLine))
              {
                if (!StateProvider.InputLine.EndsWith("-") && !StateProvider.InputLine.EndsWith("."))
                {
                  StateProvider.InputLine += ".";
                }
              }
              OverlayColor = EstwColor.CompleteRailway;
              StateProvider.OverlayColor = OverlayColor;
            }
            else if ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayEndpoint) == ContextMenuTypes.ArrangeRailwayEndpoint)
            {
              if (!string.IsNullOrEmpty(StateProvider.InputLine))
              {
                if (!StateProvider.InputLine.EndsWith("-") && !StateProvider.InputLine.EndsWith("."))
                {
                  StateProvider.InputLine += "-";
                }
              }
              OverlayColor = EstwColor.ArrangeRailway;
              StateProvider.OverlayColor = OverlayColor;
            }
            else
            {
              // After only a start, the overlay is CompleteRailway, and the signal command is then
              // appended to InputLine.
              OverlayColor = EstwColor.CompleteRailway;
              StateProvider.OverlayColor = OverlayColor;
            }

            /* add value to out command */
            StateProvider.InputLine += hlSignalsDataProvider.EstwStellbefehl + hlSignalsDataProvider.Stellbefehl;
          }
        }
        else if (SymbolRect.Contains(point[0]) || ((IsHauptsperrsignal == false) && (ArrangeRailwayRect.Contains(point[0]))))
        {
          // Same sequence as for the text. The railway area also counts as symbol here for signals
          // that are not Hauptsperrsignale, so their mast area starts a train route as well.
          if ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayStartpoint) == ContextMenuTypes.CompleteRailwayStartpoint)
          {
            /* overlay the control */
            if (mouseButton == MouseButtons.Left)
            {
              StateProvider.SetCurrentContextMenuType(StateProvider.GetCurrentContextMenuType() | ContextMenuTypes.CompleteRailwayEndpoint, StateProvider.Monitorbild.MonitorbildIndex);
            }
          }
          else if ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayStartpoint) == ContextMenuTypes.ArrangeRailwayStartpoint)
          {
            /* overlay the control */
            if (mouseButton == MouseButtons.Left)
            {
              StateProvider.SetCurrentContextMenuType(StateProvider.GetCurrentContextMenuType() | ContextMenuTypes.ArrangeRailwayEndpoint, StateProvider.Monitorbild.MonitorbildIndex);
            }
          }
          else
          {
            /* overlay the control */
            if (mouseButton == MouseButtons.Left)
            {
              StateProvider.SetCurrentContextMenuType(StateProvider.GetCurrentContextMenuType() | ContextMenuTypes.CompleteRailwayStartpoint, StateProvider.Monitorbild.MonitorbildIndex);
            }
          }

          /* show contextmenu */
          if (mouseButton == MouseButtons.Right)
          {
            ShowSelectState = true;
            ShowContextMenue(e.Location);
          }
          /* overlay the control */
          else if (mouseButton == MouseButtons.Left)
          {
            ShowOverlay = true;
            StateProvider.StoreActivatedOverlay(this);

            if ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayEndpoint) == ContextMenuTypes.CompleteRailwayEndpoint)
            {
              if (!string.IsNullOrEmpty(StateProvider.InputLine))
              {
                if (!StateProvider.InputLine.EndsWith("-") && !StateProvider.InputLine.EndsWith("."))
                {
                  StateProvider.InputLine += ".";
                }
              }
              OverlayColor = EstwColor.CompleteRailway;
              StateProvider.OverlayColor = OverlayColor;
            }
            else if ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayEndpoint) == ContextMenuTypes.ArrangeRailwayEndpoint)
            {
              if (!string.IsNullOrEmpty(StateProvider.InputLine))
              {
                if (!StateProvider.InputLine.EndsWith("-") && !StateProvider.InputLine.EndsWith("."))
                {
                  StateProvider.InputLine += "-";
                }
              }
              OverlayColor = EstwColor.ArrangeRailway;
              StateProvider.OverlayColor = OverlayColor;
            }
            else
            {
              OverlayColor = EstwColor.CompleteRailway;
              StateProvider.OverlayColor = OverlayColor;
            }

            /* add value to out command */
            StateProvider.InputLine += hlSignalsDataProvider.EstwStellbefehl + hlSignalsDataProvider.Stellbefehl;
          }
        }
        else if (ArrangeRailwayRect.Contains(point[0]))
        {
          // Here the ArrangeRailwayStartpoint test comes first, so a shunting route has priority over a train
          // route. An initial click starts a shunting route.
          if ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayStartpoint) == ContextMenuTypes.ArrangeRailwayStartpoint)
          {
            /* overlay the control */
            if (mouseButton == MouseButtons.Left)
            {
              StateProvider.SetCurrentContextMenuType(StateProvider.GetCurrentContextMenuType() | ContextMenuTypes.ArrangeRailwayEndpoint, StateProvider.Monitorbild.MonitorbildIndex);
            }
          }
          else if ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayStartpoint) == ContextMenuTypes.CompleteRailwayStartpoint)
          {
            /* overlay the control */
            if (mouseButton == MouseButtons.Left)
            {
              StateProvider.SetCurrentContextMenuType(StateProvider.GetCurrentContextMenuType() | ContextMenuTypes.CompleteRailwayEndpoint, StateProvider.Monitorbild.MonitorbildIndex);
            }
          }
          else
          {
            /* overlay the control */
            if (mouseButton == MouseButtons.Left)
            {
              // With no route open, a left click here starts a shunting route. This branch runs
              // only for Hauptsperrsignale, because for other signals the branch above already
              // claims this area.
              StateProvider.SetCurrentContextMenuType(StateProvider.GetCurrentContextMenuType() | ContextMenuTypes.ArrangeRailwayStartpoint, StateProvider.Monitorbild.MonitorbildIndex);
            }
          }

          /* show contextmenu */
          if (mouseButton == MouseButtons.Right)
          {
            ShowSelectState = true;
            ShowContextMenue(e.Location);
          }
          /* overlay the control */
          else if (mouseButton == MouseButtons.Left)
          {
            ShowOverlay = true;
            StateProvider.StoreActivatedOverlay(this);

            if ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayEndpoint) == ContextMenuTypes.CompleteRailwayEndpoint)
            {
              if (!string.IsNullOrEmpty(StateProvider.InputLine))
              {
                if (!StateProvider.InputLine.EndsWith("-") && !StateProvider.InputLine.EndsWith("."))
                {
                  StateProvider.InputLine += ".";
                }
              }
              OverlayColor = EstwColor.CompleteRailway;
              StateProvider.OverlayColor = OverlayColor;
            }
            else if ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayEndpoint) == ContextMenuTypes.ArrangeRailwayEndpoint)
            {
              if (!string.IsNullOrEmpty(StateProvider.InputLine))
              {
                if (!StateProvider.InputLine.EndsWith("-") && !StateProvider.InputLine.EndsWith("."))
                {
                  StateProvider.InputLine += "-";
                }
              }
              OverlayColor = EstwColor.ArrangeRailway;
              StateProvider.OverlayColor = OverlayColor;
            }
            else
            {
              // After only a start, the overlay is ArrangeRailway here, matching the shunting
              // start set above, while the other branches use CompleteRailway.
              OverlayColor = EstwColor.ArrangeRailway;
              StateProvider.OverlayColor = OverlayColor;
            }

            /* add value to out command */
            StateProvider.InputLine += hlSignalsDataProvider.EstwStellbefehl + hlSignalsDataProvider.Stellbefehl;
          }
        }
      }
    }

    /// <summary>
    /// Rebuilds the whole menu from the current flags and InputLine each time it opens. Every
    /// clickable item leads back to one of the click handlers, which edit StateProvider.InputLine.
    /// </summary>
    private void ShowContextMenue(Point pt)
    {
      if ((DataProvider is IHauptsperrsignalDataprovider) && (StateProvider != null))
      {
        IHauptsperrsignalDataprovider dataProvider = (IHauptsperrsignalDataprovider)DataProvider;

        m_menu.Items.Clear();
        m_menu.Closed += OnContextmenueClosed;
        ToolStripItem control;

        /* add default command */
        control = m_menu.Items.Add(dataProvider.EstwStellbefehl + dataProvider.Stellbefehl, null, OnContextmenueClick);
        control.DisplayStyle = ToolStripItemDisplayStyle.Text;
        control.BackColor = Color.DarkGray;
        control.ToolTipText = "Stellbefehl";

        bool main = false;

        // main is true when no route is in progress, or when only a train or shunting start is
        // set. Together with an empty InputLine, it enables the commands that act on this signal
        // alone.
        if ((((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayEndpoint) == 0)
            && ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayStartpoint) == ContextMenuTypes.CompleteRailwayStartpoint))
           || (((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayEndpoint) == 0)
            && ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayStartpoint) == ContextMenuTypes.ArrangeRailwayStartpoint))
            || (StateProvider.GetCurrentContextMenuType() == ContextMenuTypes.None)
        )
          main = true;

        // HaGT is followed by an item with text "-", which a ToolStrip drop-down turns into a
        // separator.
        if (main && string.IsNullOrEmpty(StateProvider.InputLine))
        {
          /* add default command HaGT*/
          control = m_menu.Items.Add("HaGT", null, OnContextmenueClick);
          control.DisplayStyle = ToolStripItemDisplayStyle.Text;
          control.BackColor = Color.LightGray;
          control.ToolTipText = "Signal auf Halt stellen";

          control = m_menu.Items.Add("-", null, null);
        }

        /* add rearange command */
        if ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayEndpoint) == ContextMenuTypes.CompleteRailwayEndpoint
          || (StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayStartpoint) == ContextMenuTypes.CompleteRailwayStartpoint)
        {
          /* add rearrange command */
          control = m_menu.Items.Add("R", null, OnContextmenueClick);
          control.DisplayStyle = ToolStripItemDisplayStyle.Text;
          control.BackColor = Color.LightGray;
          control.ToolTipText = "Umschalten auf Rangierstraße";
        }

        /* add train road menu */
        if ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayEndpoint) == ContextMenuTypes.ArrangeRailwayEndpoint
          || (StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayStartpoint) == ContextMenuTypes.ArrangeRailwayStartpoint)
        {
          /* add train road command */
          control = m_menu.Items.Add("Z", null, OnContextmenueClick);
          control.DisplayStyle = ToolStripItemDisplayStyle.Text;
          control.BackColor = Color.LightGray;
          control.ToolTipText = "Umschalten auf Zugstraße";
        }

        ToolStripMenuItem subItem;

        if (main && string.IsNullOrEmpty(StateProvider.InputLine))
        {
          /* FPÜ */
          subItem = (ToolStripMenuItem)m_menu.Items.Add("FPÜ");
          subItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
          subItem.BackColor = Color.LightGray;
          subItem.ToolTipText = "Fahrstraßenprüfung- und Überwachung";

          /* GHU */
          control = subItem.DropDownItems.Add("GHU", null, OnContextmenueClick);
          control.DisplayStyle = ToolStripItemDisplayStyle.Text;
          control.BackColor = Color.LightGray;
          control.ToolTipText = "gestörte Gleisfreimeldung " +
                                "hilfsweise umgehen";

          /* THU */
          control = subItem.DropDownItems.Add("THU", null, OnContextmenueClick);
          control.DisplayStyle = ToolStripItemDisplayStyle.Text;
          control.BackColor = Color.LightGray;
          control.ToolTipText = "gestörte technische Einrichtung im Fahrweg " +
                                "hilfsweise umgehen";

          /* FHU */
          control = subItem.DropDownItems.Add("FHU", null, OnContextmenueClick);
          control.DisplayStyle = ToolStripItemDisplayStyle.Text;
          control.BackColor = Color.LightGray;
          control.ToolTipText = "gestörte Flankenschutz Einrichtung " +
                                "hilfsweise umgehen";

          /* BHU */
          if (UseBhaCmd)
          {
            // BHU appears only when UseBhaCmd is true, after GHU, THU and FHU.
            control = subItem.DropDownItems.Add("BHU", null, OnContextmenueClick);
            control.DisplayStyle = ToolStripItemDisplayStyle.Text;
            control.BackColor = Color.LightGray;
            control.ToolTipText = "gestörte Block Einrichtung " +
                                  "hilfsweise umgehen";
          }
        }
        else if (StateProvider.SupportDWege && (!string.IsNullOrEmpty(StateProvider.InputLine)) && (StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayEndpoint) == ContextMenuTypes.CompleteRailwayEndpoint
           && (StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayStartpoint) == ContextMenuTypes.CompleteRailwayStartpoint)
        {
          // The D-Weg list appears only while a train route has both start and end, InputLine is
          // not empty and D-Wege are supported. A missing or empty list, or an empty route
          // command, adds nothing.
          string[] defaultWeg = StateProvider.DWege;
          string InnnutCommand = StateProvider.FahrstrasseStellbefehl;

          /* check default weg available */
          if (defaultWeg != null && defaultWeg.Length > 0 && !string.IsNullOrEmpty(InnnutCommand))
          {
            subItem = (ToolStripMenuItem)m_menu.Items.Add("D-Weg");
            subItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            subItem.BackColor = Color.LightGray;
            subItem.ToolTipText = "Durchrutschwege Auswahl";

            // Header entry with no click handler. It shows the pending route command under the
            // title.
            control = subItem.DropDownItems.Add("D-Wege\r\n" + InnnutCommand, null, null);
            control.DisplayStyle = ToolStripItemDisplayStyle.Text;
            control.BackColor = Color.DarkGray;
            control.ToolTipText = "Durchrutschwege Auswahl";

            /* add to list */
            foreach (String str in defaultWeg)
            {
              // Entries with one character or none are skipped. The rest are added as they are and
              // handled by OnDWegmenueClick.
              if (!string.IsNullOrEmpty(str) && str.Length > 1)
              {
                control = subItem.DropDownItems.Add(str.Substring(0), null, OnDWegmenueClick);
                control.DisplayStyle = ToolStripItemDisplayStyle.Text;
                control.BackColor = Color.LightGray;
              }
            }
          }
        }

        /* create submenu U-Weg */
        if (StateProvider.SupportUWege && (!string.IsNullOrEmpty(StateProvider.InputLine)) && (((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayEndpoint) == ContextMenuTypes.CompleteRailwayEndpoint
            && (StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayStartpoint) == ContextMenuTypes.CompleteRailwayStartpoint)
            || (StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayEndpoint) == ContextMenuTypes.ArrangeRailwayEndpoint
            && (StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayStartpoint) == ContextMenuTypes.ArrangeRailwayStartpoint))
        {
          // Unlike D-Weg, U-Weg is offered for complete train or shunting routes alike.
          string[] defaultWeg = StateProvider.UWege;
          string InnnutCommand = StateProvider.FahrstrasseStellbefehl;

          /* check Uweg available */
          if (defaultWeg != null && defaultWeg.Length > 0 && !string.IsNullOrEmpty(InnnutCommand))
          {
            subItem = (ToolStripMenuItem)m_menu.Items.Add("U-Weg");
            subItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            subItem.BackColor = Color.LightGray;
            subItem.ToolTipText = "Umfahrstraßen Auswahl";

            control = subItem.DropDownItems.Add("U-Wege\r\n" + InnnutCommand, null, null);
            control.DisplayStyle = ToolStripItemDisplayStyle.Text;
            control.BackColor = Color.DarkGray;
            control.ToolTipText = "Umfahrstraßen Auswahl";

            // Regelfahrweg removes a chosen U-Weg through the StateProvider instead of choosing a
            // new one.
            control = subItem.DropDownItems.Add("Regelfahrweg", null, OnUWegRegelmenueClick);
            control.DisplayStyle = ToolStripItemDisplayStyle.Text;
            control.BackColor = Color.LightGray;

            /* add to list */
            foreach (String str in defaultWeg)
            {
              if (!string.IsNullOrEmpty(str) && str.Length > 1)
              {
                control = subItem.DropDownItems.Add(str, null, OnUWegmenueClick);
                control.DisplayStyle = ToolStripItemDisplayStyle.Text;
                control.BackColor = Color.LightGray;
              }
            }
          }
        }

        // ZL items (ZLA, ZLE, DHE, DHL) and SB items (SBA, SBE) appear only when the provider
        // supports them, and share one submenu.
        if (main && string.IsNullOrEmpty(StateProvider.InputLine))
        {
          /* create submenu ZL/SB */
          if ((dataProvider.SupportZl) || (dataProvider.SupportSb))
          {
            subItem = (ToolStripMenuItem)m_menu.Items.Add("ZL/SB");
            subItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            subItem.BackColor = Color.LightGray;
            subItem.ToolTipText = "Zuglenkung/Selbststellbetrieb";

            if (dataProvider.SupportZl)
            {
              /* ZLA */
              control = subItem.DropDownItems.Add("ZLA", null, OnContextmenueClick);
              control.DisplayStyle = ToolStripItemDisplayStyle.Text;
              control.BackColor = Color.LightGray;
              control.ToolTipText = "Zuglenkung ausschalten";

              /* ZLE */
              control = subItem.DropDownItems.Add("ZLE", null, OnContextmenueClick);
              control.DisplayStyle = ToolStripItemDisplayStyle.Text;
              control.BackColor = Color.LightGray;
              control.ToolTipText = "Zuglenkung einschalten";

              /* DHE */
              control = subItem.DropDownItems.Add("DHE", null, OnContextmenueClick);
              control.DisplayStyle = ToolStripItemDisplayStyle.Text;
              control.BackColor = Color.LightGray;
              control.ToolTipText = "Dispo-Halt eingeben";

              /* DHL */
              control = subItem.DropDownItems.Add("DHL", null, OnContextmenueClick);
              control.DisplayStyle = ToolStripItemDisplayStyle.Text;
              control.BackColor = Color.LightGray;
              control.ToolTipText = "Dispo-Halt löschen";
            }

            if (dataProvider.SupportSb)
            {
              /* SBA */
              control = subItem.DropDownItems.Add("SBA", null, OnContextmenueClick);
              control.DisplayStyle = ToolStripItemDisplayStyle.Text;
              control.BackColor = Color.LightGray;
              control.ToolTipText = "Selbststellbetrieb ausschalten";

              /* SBE */
              control = subItem.DropDownItems.Add("SBE", null, OnContextmenueClick);
              control.DisplayStyle = ToolStripItemDisplayStyle.Text;
              control.BackColor = Color.LightGray;
              control.ToolTipText = "Selbststellbetrieb einschalten";
            }
          }
        }

        /* create submenu MW */
        if (IsMittelweichenStart == true && (!string.IsNullOrEmpty(StateProvider.InputLine)) && (((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayEndpoint) == ContextMenuTypes.CompleteRailwayEndpoint
           && (StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayStartpoint) == ContextMenuTypes.CompleteRailwayStartpoint)
           || (StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayEndpoint) == ContextMenuTypes.ArrangeRailwayEndpoint
           && (StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayStartpoint) == ContextMenuTypes.ArrangeRailwayStartpoint))
        {
          // The MW variants act on a complete route. OnFahrwegZusatzmenueClick puts the chosen
          // code as a prefix in front of the route.
          subItem = (ToolStripMenuItem)m_menu.Items.Add("MW");
          subItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
          subItem.BackColor = Color.LightGray;
          subItem.ToolTipText = "Mittelweichenteilfahrstraße \r\n(Zielpunkt ist Zugstraßen Startpunkt)";

          /* M Fahrstrasse */
          control = subItem.DropDownItems.Add("M", null, OnFahrwegZusatzmenueClick);
          control.DisplayStyle = ToolStripItemDisplayStyle.Text;
          control.BackColor = Color.LightGray;
          control.ToolTipText = "Mittelweichenteilfahrstraße \r\n(Zielpunkt ist Zugstraßen Startpunkt)";
          /* FM Fahrstrasse */
          control = subItem.DropDownItems.Add("FM", null, OnFahrwegZusatzmenueClick);
          control.DisplayStyle = ToolStripItemDisplayStyle.Text;
          control.BackColor = Color.LightGray;
          control.ToolTipText = "Fahrt ohne Oberleitung und \r\nMittelweichenteilfahrstraße";
          /* MS Fahrstrasse */
          control = subItem.DropDownItems.Add("MS", null, OnFahrwegZusatzmenueClick);
          control.DisplayStyle = ToolStripItemDisplayStyle.Text;
          control.BackColor = Color.LightGray;
          control.ToolTipText = "Mittelweichenteilfahrstraße und \r\nSperrumgehung für Befahrsperre";
          /* FMS Fahrstrasse */
          control = subItem.DropDownItems.Add("FMS", null, OnFahrwegZusatzmenueClick);
          control.DisplayStyle = ToolStripItemDisplayStyle.Text;
          control.BackColor = Color.LightGray;
          control.ToolTipText = "Fahrt ohne Oberleitung und \r\nMittelweichenteilfahrstraße und \r\nSperrumgehung für Befahrsperre";
        }

        if (main && string.IsNullOrEmpty(StateProvider.InputLine))
        {
          /* create submenu Ersatzsignal stellen */
          if (dataProvider.SupportErsatzsignal)
          {
            subItem = (ToolStripMenuItem)m_menu.Items.Add("Stellen");
            subItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            subItem.BackColor = Color.LightGray;
            subItem.ToolTipText = "Ersatzsignal stellen";

            if (dataProvider.SupportErsatzsignal)
            {
              /* EE1 */
              control = subItem.DropDownItems.Add("EE1", null, OnContextmenueClick);
              control.DisplayStyle = ToolStripItemDisplayStyle.Text;
              control.BackColor = Color.LightGray;
              // Selbstblock signals get a plain tooltip. For the others, the EE2 tooltip depends
              // on WeichenImFahrwegExist.
              if (IsSelbstblockSignal)
              {
                control.ToolTipText = "Ersatzsignal stellen";
              }
              else
              {
                control.ToolTipText = "Ersatzsignal stellen (bei FÜM " +
                                      "Blinklicht oder Blinklicht)";
              }

              /* EE2 */
              control = subItem.DropDownItems.Add("EE2", null, OnContextmenueClick);
              control.DisplayStyle = ToolStripItemDisplayStyle.Text;
              control.BackColor = Color.LightGray;
              if (IsSelbstblockSignal)
              {
                control.ToolTipText = "Ersatzsignal stellen";
              }
              else
              {
                if (WeichenImFahrwegExist)
                {
                  control.ToolTipText = "Ersatzsignal stellen (nur " +
                                        "bei gesperrter Weichenlaufkette WLS)";
                }
                else
                {
                  control.ToolTipText = "Ersatzsignal stellen (bei FÜM " +
                                        "AUS)";
                }
              }
            }
          }
        }

        // Reset so that the "Andere" submenu is created by whichever of the following groups comes
        // first, and the later groups add to that same submenu.
        subItem = null;

        /* F Fahrstrasse */
        if ((!string.IsNullOrEmpty(StateProvider.InputLine)) && (((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayEndpoint) == ContextMenuTypes.CompleteRailwayEndpoint
           && (StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayStartpoint) == ContextMenuTypes.CompleteRailwayStartpoint)
           || (StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayEndpoint) == ContextMenuTypes.ArrangeRailwayEndpoint
           && (StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayStartpoint) == ContextMenuTypes.ArrangeRailwayStartpoint))
        {
          if (subItem == null)
          {
            subItem = (ToolStripMenuItem)m_menu.Items.Add("Andere");
            subItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            subItem.BackColor = Color.LightGray;
            subItem.ToolTipText = "Andere Befehle";
          }

          /* F Fahrstrasse */
          control = subItem.DropDownItems.Add("F", null, OnFahrwegZusatzmenueClick);
          control.DisplayStyle = ToolStripItemDisplayStyle.Text;
          control.BackColor = Color.LightGray;
          control.ToolTipText = "Fahrt ohne Oberleitung";
        }

        /* S Fahrstrasse */
        if ((!string.IsNullOrEmpty(StateProvider.InputLine)) && (((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayEndpoint) == ContextMenuTypes.CompleteRailwayEndpoint
           && (StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayStartpoint) == ContextMenuTypes.CompleteRailwayStartpoint)
           || (StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayEndpoint) == ContextMenuTypes.ArrangeRailwayEndpoint
           && (StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayStartpoint) == ContextMenuTypes.ArrangeRailwayStartpoint))
        {
          if (subItem == null)
          {
            subItem = (ToolStripMenuItem)m_menu.Items.Add("Andere");
            subItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            subItem.BackColor = Color.LightGray;
            subItem.ToolTipText = "Andere Befehle";
          }

          /* S Fahrstrasse */
          control = subItem.DropDownItems.Add("S", null, OnFahrwegZusatzmenueClick);
          control.DisplayStyle = ToolStripItemDisplayStyle.Text;
          control.BackColor = Color.LightGray;
          control.ToolTipText = "Sperrumgehung für Befahrsperre";
        }

        /* FS Fahrstrasse */
        if ((!string.IsNullOrEmpty(StateProvider.InputLine)) && (((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayEndpoint) == ContextMenuTypes.CompleteRailwayEndpoint
           && (StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayStartpoint) == ContextMenuTypes.CompleteRailwayStartpoint)
           || (StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayEndpoint) == ContextMenuTypes.ArrangeRailwayEndpoint
           && (StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayStartpoint) == ContextMenuTypes.ArrangeRailwayStartpoint))
        {
          if (subItem == null)
          {
            subItem = (ToolStripMenuItem)m_menu.Items.Add("Andere");
            subItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            subItem.BackColor = Color.LightGray;
            subItem.ToolTipText = "Andere Befehle";
          }

          /* FS Fahrstrasse */
          control = subItem.DropDownItems.Add("FS", null, OnFahrwegZusatzmenueClick);
          control.DisplayStyle = ToolStripItemDisplayStyle.Text;
          control.BackColor = Color.LightGray;
          control.ToolTipText = "Fahrt ohne Oberleitung und Sperrumgehung für Befahrsperre";
        }

        if (main && string.IsNullOrEmpty(StateProvider.InputLine))
        {
          if (subItem == null)
          {
            subItem = (ToolStripMenuItem)m_menu.Items.Add("Andere");
            subItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            subItem.BackColor = Color.LightGray;
            subItem.ToolTipText = "Andere Befehle";
          }

          /* FA */
          control = subItem.DropDownItems.Add("FA", null, OnContextmenueClick);
          control.DisplayStyle = ToolStripItemDisplayStyle.Text;
          control.BackColor = Color.LightGray;
          control.ToolTipText = "Fahrstraße ohne Festlegung auflösen";

          /* BHA or FHA */
          if (UseBhaCmd)
          {
            control = subItem.DropDownItems.Add("BHA", null, OnContextmenueClick);
            control.DisplayStyle = ToolStripItemDisplayStyle.Text;
            control.BackColor = Color.LightGray;
            control.ToolTipText = "Blockabschnitt hilfsauflösen";
          }
          else
          {
            control = subItem.DropDownItems.Add("FHA", null, OnContextmenueClick);
            control.DisplayStyle = ToolStripItemDisplayStyle.Text;
            control.BackColor = Color.LightGray;
            control.ToolTipText = "Fahrstraße hilfsauflösen";
          }

          /* single element release */
          control = subItem.DropDownItems.Add("FAE", null, OnContextmenueClick);
          control.DisplayStyle = ToolStripItemDisplayStyle.Text;
          control.BackColor = Color.LightGray;
          control.ToolTipText = "Fahrstraße Einzelelement ohne Festlegung auflösen";

          control = subItem.DropDownItems.Add("FHAE", null, OnContextmenueClick);
          control.DisplayStyle = ToolStripItemDisplayStyle.Text;
          control.BackColor = Color.LightGray;
          control.ToolTipText = "Fahrstraße Einzelelement hilfsauflösen";

          // Block signals get BS and BE, with BG only for Selbstblock signals. All other signals
          // get SS and SE instead.
          if (dataProvider.IsZentralBlocksignal || dataProvider.IsSelbstBlocksignal)
          {
            control = subItem.DropDownItems.Add("BS", null, OnContextmenueClick);
            control.DisplayStyle = ToolStripItemDisplayStyle.Text;
            control.BackColor = Color.LightGray;
            control.ToolTipText = "Blocksignal sperren (Fahrtstellung verhindern)";

            control = subItem.DropDownItems.Add("BE", null, OnContextmenueClick);
            control.DisplayStyle = ToolStripItemDisplayStyle.Text;
            control.BackColor = Color.LightGray;
            control.ToolTipText = "Blocksignal entsperren (Fahrtstellung erlauben)";

            if (dataProvider.IsSelbstBlocksignal)
            {
              control = subItem.DropDownItems.Add("BG", null, OnContextmenueClick);
              control.DisplayStyle = ToolStripItemDisplayStyle.Text;
              control.BackColor = Color.LightGray;
              control.ToolTipText = "Block in Grundstellung schalten";
            }
          }
          else
          {
            control = subItem.DropDownItems.Add("SS", null, OnContextmenueClick);
            control.DisplayStyle = ToolStripItemDisplayStyle.Text;
            control.BackColor = Color.LightGray;
            control.ToolTipText = "Signal sperren (Fahrtstellung verhindern)";

            /* SE */
            control = subItem.DropDownItems.Add("SE", null, OnContextmenueClick);
            control.DisplayStyle = ToolStripItemDisplayStyle.Text;
            control.BackColor = Color.LightGray;
            control.ToolTipText = "Signal entsperren (Fahrtstellung erlauben)";
          }

          // DA and DHA appear only when no train endpoint is set, and only for signals that are
          // neither Zentral nor Selbst block signals and whose provider allows a train route
          // destination.
          if ((((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayEndpoint) == 0)
            && ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayStartpoint) == ContextMenuTypes.CompleteRailwayStartpoint))
            || StateProvider.GetCurrentContextMenuType() == ContextMenuTypes.None
          )
          {
            if (!dataProvider.IsZentralBlocksignal)
            {
              if (!dataProvider.IsSelbstBlocksignal)
              {
                if (dataProvider.IsZugstrasseZielAllowed)
                {
                  /* DA */
                  control = subItem.DropDownItems.Add("DA", null, OnContextmenueClick);
                  control.DisplayStyle = ToolStripItemDisplayStyle.Text;
                  control.BackColor = Color.LightGray;
                  control.ToolTipText = "Durchrutschweg auflösen";

                  /* DHA */
                  control = subItem.DropDownItems.Add("DHA", null, OnContextmenueClick);
                  control.DisplayStyle = ToolStripItemDisplayStyle.Text;
                  control.BackColor = Color.LightGray;
                  control.ToolTipText = "Durchrutschweg hilfsauflösen";
                }
              }
            }
          }
        }

        /* show contextmenu */
        m_menu.Show(m_layerControl, pt);
        // Stays true until OnContextmenueClosed resets it.
        StateProvider.ContextMenuVisible = true;
      }
    }

    /// <summary>
    /// Replaces any prefix with the chosen one. "FMS," is removed before "FM," and "MS,", so no "F"
    /// or "S" is left over. For example, "FM,X.Y" with S chosen becomes "S,X.Y". Replace removes a
    /// match anywhere in the line, not only at the start.
    /// </summary>
    private void OnFahrwegZusatzmenueClick(object sender, EventArgs e)
    {
      if (sender is ToolStripDropDownItem)
      {
        ToolStripDropDownItem menuItem = ((ToolStripDropDownItem)sender);

        /* remove F / S / FS / MS */
        string newCmd = StateProvider.InputLine.Replace("FMS,", "");
        newCmd = newCmd.Replace("FM,", "");
        newCmd = newCmd.Replace("MS,", "");
        newCmd = newCmd.Replace("FS,", "");
        newCmd = newCmd.Replace("M,", "");
        newCmd = newCmd.Replace("F,", "");
        newCmd = newCmd.Replace("S,", "");

        /* add value to out command */
        StateProvider.InputLine = menuItem.Text + "," + newCmd;
      }
    }

    private void OnUWegRegelmenueClick(object sender, EventArgs e)
    {
      // The StateProvider removes the U-Weg part of the line. This control does not change its own
      // flags.
      StateProvider.RemoveUWegFromInputLine();
    }

    /// <summary>
    /// Keeps any prefix from GetZusatz and any D-Weg suffix from "#" onward, and puts the item text
    /// between them. For example, "F,X.Y#D" with item "U" becomes "F,U#D".
    /// </summary>
    private void OnUWegmenueClick(object sender, EventArgs e)
    {
      if (sender is ToolStripDropDownItem)
      {
        ToolStripDropDownItem menuItem = ((ToolStripDropDownItem)sender);

        /* remove eventual default weg ("#") */
        string defaultWeg = "";
        int Index = StateProvider.InputLine.IndexOf("#");
        if (Index >= 0)
        {
          defaultWeg = StateProvider.InputLine.Substring(Index);
        }

        /* remove "Uxx". */
        string fplus = GetZusatz(StateProvider.InputLine);

        /* add value to input line*/
        StateProvider.InputLine = fplus + menuItem.Text + defaultWeg;
      }
    }

    /// <summary>
    /// Each candidate ends in a comma, so at most one of them can match. An empty line, a null line
    /// or a line with no known prefix gives "".
    /// </summary>
    private string GetZusatz(string line)
    {
      string ret = "";

      if (!string.IsNullOrEmpty(line))
      {
        if (line.StartsWith("FMS,"))
        {
          ret = "FMS,";
        }
        else if (line.StartsWith("FM,"))
        {
          ret = "FM,";
        }
        else if (line.StartsWith("MS,"))
        {
          ret = "MS,";
        }
        else if (line.StartsWith("FS,"))
        {
          ret = "FS,";
        }
        else if (line.StartsWith("F,"))
        {
          ret = "F,";
        }
        else if (line.StartsWith("M,"))
        {
          ret = "M,";
        }
        else if (line.StartsWith("S,"))
        {
          ret = "S,";
        }
      }
      return ret;
    }

    /// <summary>
    /// Replaces any D-Weg suffix with the chosen one. For example, "X.Y#A" with item "B" becomes
    /// "X.Y#B", and "X.Y" becomes "X.Y#B".
    /// </summary>
    private void OnDWegmenueClick(object sender, EventArgs e)
    {
      if (sender is ToolStripDropDownItem)
      {
        ToolStripDropDownItem menuItem = ((ToolStripDropDownItem)sender);

        /* remove eventual default weg ("#") */
        string tmpOldCmd;
        int Index = StateProvider.InputLine.IndexOf("#");
        if (Index < 0)
        {
          tmpOldCmd = StateProvider.InputLine;
        }
        else
        {
          tmpOldCmd = StateProvider.InputLine.Substring(0, Index);
        }

        /* add value to out command */
        StateProvider.InputLine = tmpOldCmd + "#" + menuItem.Text;
      }
    }

    /// <summary>
    /// The signal's own command is appended with the same separator rules as a left click. R and Z
    /// switch the route type, and every other code replaces the whole line with "CODE," plus the
    /// signal command. Afterwards the selection is hidden.
    /// </summary>
    private void OnContextmenueClick(object sender, EventArgs args)
    {
      IHauptsperrsignalDataprovider dataProvider = (IHauptsperrsignalDataprovider)DataProvider;

      if (sender is ToolStripDropDownItem)
      {
        ToolStripDropDownItem menuItem = ((ToolStripDropDownItem)sender);

        /* check which menu item was clicked */
        if (menuItem.Text == dataProvider.EstwStellbefehl + dataProvider.Stellbefehl)
        {
          // Train route end adds ".", and shunting route end adds "-". An empty line or one that
          // already ends in a separator gets nothing.
          if ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayEndpoint) == ContextMenuTypes.CompleteRailwayEndpoint)
          {
            if (!string.IsNullOrEmpty(StateProvider.InputLine))
            {
              if (!StateProvider.InputLine.EndsWith("-") && !StateProvider.InputLine.EndsWith("."))
              {
                StateProvider.InputLine += ".";
              }
            }
          }
          else if ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayEndpoint) == ContextMenuTypes.ArrangeRailwayEndpoint)
          {
            if (!string.IsNullOrEmpty(StateProvider.InputLine))
            {
              if (!StateProvider.InputLine.EndsWith("-") && !StateProvider.InputLine.EndsWith("."))
              {
                StateProvider.InputLine += "-";
              }
            }
          }
          /* add value to out command */
          StateProvider.InputLine += dataProvider.EstwStellbefehl + dataProvider.Stellbefehl;
        }
        else if (menuItem.Text == "HaGT")
        {
          // HaGT drops any route entered so far and becomes the whole line.
          StateProvider.InputLine = "HaGT," + dataProvider.EstwStellbefehl + dataProvider.Stellbefehl;
        }
        else if (menuItem.Text == "R")
        {
          /* deactivate all other controls */
          StateProvider.ChangeOverlayColorOfAllControls(EstwColor.ArrangeRailway);

          // The endpoint flag is read before the train flags are cleared, so a complete train
          // route becomes a complete shunting route. Start and End flags become ArrangeRailway
          // Start and End, and "A.B" becomes "A-B".
          bool isDWeg = (StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayEndpoint) == ContextMenuTypes.CompleteRailwayEndpoint;
          StateProvider.DeactivateOnlyRoadControls();

          /* change state provider mode */
          StateProvider.SetCurrentContextMenuType(StateProvider.GetCurrentContextMenuType() & ~ContextMenuTypes.CompleteRailwayEndpoint, StateProvider.Monitorbild.MonitorbildIndex);
          StateProvider.SetCurrentContextMenuType(StateProvider.GetCurrentContextMenuType() & ~ContextMenuTypes.CompleteRailwayStartpoint, StateProvider.Monitorbild.MonitorbildIndex);
          StateProvider.OverlayColor = EstwColor.ArrangeRailway;

          /* replace "." with "-" in query */
          StateProvider.InputLine = StateProvider.InputLine.Replace(".", "-");

          /* change state provider mode */
          StateProvider.SetCurrentContextMenuType(StateProvider.GetCurrentContextMenuType() | ContextMenuTypes.ArrangeRailwayStartpoint, StateProvider.Monitorbild.MonitorbildIndex);
          if (isDWeg)
          {
            StateProvider.SetCurrentContextMenuType(StateProvider.GetCurrentContextMenuType() | ContextMenuTypes.ArrangeRailwayEndpoint, StateProvider.Monitorbild.MonitorbildIndex);
          }
        }
        else if (menuItem.Text == "Z")
        {
          /* deactivate all other controls */
          StateProvider.ChangeOverlayColorOfAllControls(EstwColor.CompleteRailway);

          // Mirror image of R. The shunting endpoint is remembered, the shunting flags are swapped
          // for train flags, and "-" separators become ".".
          bool isDWeg = (StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayEndpoint) == ContextMenuTypes.ArrangeRailwayEndpoint;
          StateProvider.DeactivateOnlyRoadControls();

          /* change state provider mode */
          StateProvider.SetCurrentContextMenuType(StateProvider.GetCurrentContextMenuType() & ~ContextMenuTypes.ArrangeRailwayEndpoint, StateProvider.Monitorbild.MonitorbildIndex);
          StateProvider.SetCurrentContextMenuType(StateProvider.GetCurrentContextMenuType() & ~ContextMenuTypes.ArrangeRailwayStartpoint, StateProvider.Monitorbild.MonitorbildIndex);
          StateProvider.OverlayColor = EstwColor.CompleteRailway;

          /* replace "-" with "." in query */
          StateProvider.InputLine = StateProvider.InputLine.Replace("-", ".");

          /* change state provider mode */
          StateProvider.SetCurrentContextMenuType(StateProvider.GetCurrentContextMenuType() | ContextMenuTypes.CompleteRailwayStartpoint, StateProvider.Monitorbild.MonitorbildIndex);
          if (isDWeg)
          {
            StateProvider.SetCurrentContextMenuType(StateProvider.GetCurrentContextMenuType() | ContextMenuTypes.CompleteRailwayEndpoint, StateProvider.Monitorbild.MonitorbildIndex);
          }
        }
        else if (menuItem.Text == "BHU")
        {
          // This code and the ones that follow each replace the line with their own code, a comma
          // and the signal command, discarding any route entered so far.
          StateProvider.InputLine = "BHU," + dataProvider.EstwStellbefehl + dataProvider.Stellbefehl;
        }
        else if (menuItem.Text == "GHU")
        {
          StateProvider.InputLine = "GHU," + dataProvider.EstwStellbefehl + dataProvider.Stellbefehl;
        }
        else if (menuItem.Text == "THU")
        {
          StateProvider.InputLine = "THU," + dataProvider.EstwStellbefehl + dataProvider.Stellbefehl;
        }
        else if (menuItem.Text == "FHU")
        {
          StateProvider.InputLine = "FHU," + dataProvider.EstwStellbefehl + dataProvider.Stellbefehl;
        }
        else if (menuItem.Text == "ZLA")
        {
          StateProvider.InputLine = "ZLA," + dataProvider.EstwStellbefehl + dataProvider.Stellbefehl;
        }
        else if (menuItem.Text == "ZLE")
        {
          StateProvider.InputLine = "ZLE," + dataProvider.EstwStellbefehl + dataProvider.Stellbefehl;
        }
        else if (menuItem.Text == "DHE")
        {
          StateProvider.InputLine = "DHE," + dataProvider.EstwStellbefehl + dataProvider.Stellbefehl;
        }
        else if (menuItem.Text == "DHL")
        {
          StateProvider.InputLine = "DHL," + dataProvider.EstwStellbefehl + dataProvider.Stellbefehl;
        }
        else if (menuItem.Text == "SBA")
        {
          StateProvider.InputLine = "SBA," + dataProvider.EstwStellbefehl + dataProvider.Stellbefehl;
        }
        else if (menuItem.Text == "SBE")
        {
          StateProvider.InputLine = "SBE," + dataProvider.EstwStellbefehl + dataProvider.Stellbefehl;
        }
        else if (menuItem.Text == "EE1")
        {
          StateProvider.InputLine = "EE1," +
                                    dataProvider.EstwStellbefehl +
                                    dataProvider.Stellbefehl;
        }
        else if (menuItem.Text == "EE2")
        {
          StateProvider.InputLine = "EE2," +
                                    dataProvider.EstwStellbefehl +
                                    dataProvider.Stellbefehl;
        }
        else if (menuItem.Text == "FA")
        {
          StateProvider.InputLine = "FA," + dataProvider.EstwStellbefehl +
                                    dataProvider.Stellbefehl;
        }
        else if (menuItem.Text == "FHA")
        {
          StateProvider.InputLine = "FHA," + dataProvider.EstwStellbefehl +
                                    dataProvider.Stellbefehl;
        }
        else if (menuItem.Text == "BHA")
        {
          StateProvider.InputLine = "BHA," + dataProvider.EstwStellbefehl +
                                    dataProvider.Stellbefehl;
        }
        else if (menuItem.Text == "FAE")
        {
          StateProvider.InputLine = "FAE," + dataProvider.EstwStellbefehl +
                                    dataProvider.Stellbefehl;
        }
        else if (menuItem.Text == "FHAE")
        {
          StateProvider.InputLine = "FHAE," + dataProvider.EstwStellbefehl +
                                    dataProvider.Stellbefehl;
        }
        else if (menuItem.Text == "BS")
        {
          StateProvider.InputLine = "BS," + dataProvider.EstwStellbefehl +
                                    dataProvider.Stellbefehl;
        }
        else if (menuItem.Text == "BE")
        {
          StateProvider.InputLine = "BE," + dataProvider.EstwStellbefehl +
                                    dataProvider.Stellbefehl;
        }
        else if (menuItem.Text == "SS")
        {
          StateProvider.InputLine = "SS," + dataProvider.EstwStellbefehl +
                                    dataProvider.Stellbefehl;
        }
        else if (menuItem.Text == "SE")
        {
          StateProvider.InputLine = "SE," + dataProvider.EstwStellbefehl +
                                    dataProvider.Stellbefehl;
        }
        else if (menuItem.Text == "BG")
        {
          StateProvider.InputLine = "BG," + dataProvider.EstwStellbefehl +
                                    dataProvider.Stellbefehl;
        }
        else if (menuItem.Text == "DA")
        {
          StateProvider.InputLine = "DA," + dataProvider.EstwStellbefehl +
                                    dataProvider.Stellbefehl;
        }
        else if (menuItem.Text == "DHA")
        {
          StateProvider.InputLine = "DHA," + dataProvider.EstwStellbefehl +
                                    dataProvider.Stellbefehl;
        }
        /* hide select state */
        ShowSelectState = false;
      }
    }

    /// <summary>
    /// Shared end of every menu: marks the menu as closed in the StateProvider and removes the
    /// selection background.
    /// </summary>
    private void OnContextmenueClosed(object sender, ToolStripDropDownClosedEventArgs args)
    {
      StateProvider.ContextMenuVisible = false;
      ShowSelectState = false;
    }

    /// <summary>
    /// dispose override class
    /// </summary>
    /// <param name="disposing"></param>
    protected override void Dispose(bool disposing)
    {
      // The base class runs first. With disposing set, both handlers are then removed from the
      // static event.
      if (!m_bDisposed)
      {
        /* call base dispose method */
        base.Dispose(disposing);

        if (disposing)
        {
          // EventBlink is static, so the handlers are removed on dispose. Otherwise the static event
          // would keep this control alive.
          if (m_SignalSignBlinkEventHandler != null)
          {
            UiBase.EventBlink -= m_SignalSignBlinkEventHandler;
            m_SignalSignBlinkEventHandler = null;
          }
          if (m_TextBlinkEventHandler != null)
          {
            UiBase.EventBlink -= m_TextBlinkEventHandler;
            m_TextBlinkEventHandler = null;
          }
        }
      }
    }

    /// <summary>
    /// Hides the base Dispose. It runs the disposing path once and stops the finaliser.
    /// </summary>
    public new void Dispose()
    {
      if (!m_bDisposed)
      {
        /* Dispose own objects */
        Dispose(true);

        /* unregister object from finalizing */
        GC.SuppressFinalize(this);
      }
    }

    #endregion

    #region Private Methods

    /// <summary>
    /// component initializer
    /// </summary>
    private void InitializeComponent()
    {
      this.SuspendLayout();
      // 
      // HLsignal
      // 
      this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.HLsignal_MouseDown);
      this.ResumeLayout(false);

    }

    #endregion
  }
}
