/*
 * A Windows Forms control that draws one text field inside a rotated and scaled symbol frame. The
 * field shows a train number (Zugnummer) in yellow, or the field's own label (Text) in white when
 * there is no train number. The Zugnummer, IsAngenommen and IsAnbietenAnnehmenFeld setters decide
 * whether the text blinks. The paint methods then subscribe to or unsubscribe from EventBlink, and
 * that event toggles the visible phase. Mouse clicks are mapped into symbol coordinates. A left
 * click appends the field's command to the state provider's input line, and a right click opens a
 * context menu whose items write ZN commands or open a ZugnummerAnbieten dialog. Most geometry
 * properties inherited from UiBase are fixed to constants here, and their setters are ignored.
 */
using ESTW.ClientServerInterfaces.ESTWStellwerk;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel.Design;

namespace ESTW
{
    //! <summary>
    //!  Objektklasse AnbietenAnnehmenVoranzeigefeld
    //! </summary>
    [DesignTimeVisible(true)]
    [Description("AnbietenAnnehmenVoranzeige")]
    [Category("Appearance")]
    [Designer(typeof(UiBaseDesigner))]
    public sealed class AnbietenAnnehmenVoranzeigefeld : UiBase
    {
        /// <summary>
        /// Set only by the Zugnummer and IsAngenommen setters. The paint methods read it to decide
        /// whether the blink handler must be attached to or detached from EventBlink.
        /// </summary>
        bool m_bTextBlinking;
        /// <summary>
        /// Current blink phase, copied from each BlinkEventArgs. While it is false, PaintText skips
        /// an offered train number that is not yet accepted. It starts true, and the setters reset
        /// it to true, so a new number appears at once instead of waiting for the next blink event.
        /// </summary>
        bool m_bBlinkState = true;
        /// <summary>
        /// The delegate instance that was added to EventBlink, kept so exactly this instance can be
        /// removed again. Null means the control is not subscribed, which prevents a second
        /// subscription on every repaint.
        /// </summary>
        private BlinkEventHandler m_BlinkEventHandler;
        bool m_bShowHitAreas;
        /// <summary>
        /// Starts true, matching the DefaultValue(true) of IsAnbietenAnnehmenFeld.
        /// </summary>
        bool m_bIsAnbietenAnnehmenFeld = true;
        /// <summary>
        /// One-element buffer holding the device-space position of the bottom-right corner of
        /// m_rcGleisInnen. The paint methods write it, and PaintText uses it as the anchor when it
        /// redraws upside-down text.
        /// </summary>
        readonly System.Drawing.Point[] m_pts = new System.Drawing.Point[1];
        /// <summary>
        /// Created once. ShowContextMenue clears it and refills it each time it opens.
        /// </summary>
        readonly ContextMenuStrip m_menu;
        /// <summary>
        /// Text box in local symbol coordinates. It is rebuilt from the text length on every text
        /// paint, and PaintText may overwrite its X for flipped text.
        /// </summary>
        Rectangle m_rcGleisInnen;
        /// <summary>
        /// Text actually drawn: the train number if set, otherwise Text, otherwise six spaces.
        /// </summary>
        string m_strTextGleisInnen;
        bool m_bIsAngenommen;
        bool m_bIsAnbieter;
        string m_Zugnummer;

        public AnbietenAnnehmenVoranzeigefeld()
        {
            // Hooks MouseDown before the geometry defaults are set.
            InitializeComponent();

            // The overlay and select-state areas cover x -32..33 and y -13..13 around the rotation
            // fix point, the same values the overriding properties below return.
            m_overlayOffsetPoint = new Point(-32, -13);
            m_overlaySize = new Size(65, 26);

            m_selectStateOffsetPoint = new Point(-32, -13);
            m_selectStateSize = new Size(65, 26);


            m_overlayColor = EstwColor.CompleteRailway;

            // Symbol hit area is zero-sized. The text hit area also starts at zero so the first
            // text paint fills it from m_rcGleisInnen.
            m_symbolHitOffsetPoint = new Point(0, 0);
            m_symbolHitSize = new Size(0, 0);
            m_textHitOffsetPoint = new Point(0, 0);
            m_textHitSize = new Size(0, 0);

            m_menu = new ContextMenuStrip();
        }
        /// <summary>
        /// Fills a quadrilateral spanning x -34..35 and y -13..13, slightly wider than the overlay,
        /// whenever ShowSelectState is set. It uses a 50 percent hatch of SelectStateColor on
        /// BackColor when SelectStateBrush is Hatch, and a solid SelectStateColor otherwise.
        /// </summary>
        void PaintSelectState(PaintEventArgs e, Rectangle re)
        {
            var g = e.Graphics;
            if (ShowSelectState)
            {
                var pt1 = new PointF(-34, -13);
                var pt2 = new PointF(-34, 13);
                var pt3 = new PointF(35, -13);
                var pt4 = new PointF(35, 13);
                // The corners are listed as top-left, top-right, bottom-right, bottom-left so the
                // polygon walks around the outline and does not cross itself.
                PointF[] pts = { pt1, pt3, pt4, pt2 };
                using (var gp = new GraphicsPath())
                {
                    gp.AddPolygon(pts);
                    if (SelectStateBrush == SelectStateBrushType.Hatch && ShowSelectState)
                    {
                        using (var pgb = new HatchBrush(HatchStyle.Percent50, SelectStateColor, BackColor))
                        {
                            g.FillPath(pgb, gp);
                        }
                    }
                    else
                    {
                        if (ShowSelectState)
                        {
                            using (var pgb = new SolidBrush(SelectStateColor))
                            {
                                g.FillPath(pgb, gp);
                            }
                        }
                        else
                        {
                            using (var pgb = new SolidBrush(EstwColor.GrayColor))
                            {
                                g.FillPath(pgb, gp);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same text layout as OnPaint_Texts, but the translation uses only RotationFixPoint and
        /// not Location. Its rectangle table also gives slightly different X positions and widths
        /// for each text length.
        /// </summary>
        void AnbietenAnnehmenVoranzeigefeld_EventPaintObject(Object sender, PaintEventArgs e)
        {
            var g = e.Graphics;
            // GDI+ prepends each call, so a local point is first scaled, then rotated, then moved
            // to the fix point.
            g.ResetTransform();
            g.TranslateTransform(RotationFixPoint.X, RotationFixPoint.Y);
            g.RotateTransform(RotationAngle);
            g.ScaleTransform(ScaleFactor, ScaleFactor);

            // A train number takes precedence over the field label.
            if (string.IsNullOrEmpty(m_Zugnummer))
            {
                m_strTextGleisInnen = Text;
            }
            else
            {
                m_strTextGleisInnen = m_Zugnummer;
            }
            // When both are empty, six spaces give length 6. That selects the widest box, so an
            // empty field still shows a full-sized black box.
            if (string.IsNullOrEmpty(m_strTextGleisInnen))
            {
                m_strTextGleisInnen = "      ";
            }

            // The box widens by about 9 units per character, and X moves left to keep it roughly
            // centred. For length 3: (3,8,33,16), shifted below to (-15,-8,33,16), which spans x
            // -15..18 and y -8..8.
            switch (m_strTextGleisInnen.Length)
            {
                case 0:
                    m_rcGleisInnen = new Rectangle(3, 8, 12, 16);
                    break;

                case 1:
                    m_rcGleisInnen = new Rectangle(13, 8, 15, 16);
                    break;

                case 2:
                    m_rcGleisInnen = new Rectangle(9, 8, 24, 16);
                    break;

                case 3:
                    m_rcGleisInnen = new Rectangle(3, 8, 33, 16);
                    break;

                case 4:
                    m_rcGleisInnen = new Rectangle(-3, 8, 42, 16);
                    break;

                case 5:
                    m_rcGleisInnen = new Rectangle(-7, 8, 51, 16);
                    break;

                default:
                    m_rcGleisInnen = new Rectangle(-11, 8, 59, 16);
                    break;
            }
            // These shifts centre the 16-unit-high box vertically on the fix point: Y becomes 8-16
            // = -8.
            m_rcGleisInnen.X = m_rcGleisInnen.X - 18;
            m_rcGleisInnen.Y = m_rcGleisInnen.Y - 16;

            var matrix = g.Transform;
            // Bottom-right corner of the box. For length 3 this is (18,8) before the transform
            // maps it to device space.
            m_pts[0] = new System.Drawing.Point(m_rcGleisInnen.X + m_rcGleisInnen.Width, m_rcGleisInnen.Y + m_rcGleisInnen.Height);
            matrix.TransformPoints(m_pts);

            // The hit area is filled in only while it is still empty, so the first paint fixes it.
            // A later change of text length does not resize it.
            if (TextHitOffsetPoint == Point.Empty) m_textHitOffsetPoint = new Point(m_rcGleisInnen.X, m_rcGleisInnen.Y);
            if (TextHitSize == Size.Empty) m_textHitSize = new Size(m_rcGleisInnen.Width, m_rcGleisInnen.Height);

            // PaintText depends on m_rcGleisInnen and m_pts computed just above, so it must run
            // after them.
            PaintText(g);

            // Subscription follows m_bTextBlinking at paint time. The stored handler makes
            // repeated paints idempotent.
            if (m_bTextBlinking)
            {
                if (m_BlinkEventHandler == null)
                {
                    m_BlinkEventHandler = AnbietenAnnehmenVoranzeigefeld_EventBlink;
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

            // Diagnostic view that fills the text hit rectangle with a pink hatch.
            if (ShowHitAreas)
            {
                using (var hb = new HatchBrush(HatchStyle.Percent50, Color.Pink))
                {
                    var rc = new Rectangle(TextHitOffsetPoint, TextHitSize);
                    g.FillRectangle(hb, rc);
                }
            }
        }

        /// <summary>
        /// Draws the black background box under the current transform, then the text in white or
        /// yellow. When the symbol is rotated past vertical, it temporarily replaces the transform
        /// so the text reads upright.
        /// </summary>
        void PaintText(Graphics g)
        {
            var textColor = GetTextColorGleisInnen();
            var bkColor = EstwColor.BlackColor;

            using (var b = new SolidBrush(bkColor))
            {
                var rc2 = m_rcGleisInnen;
                // One extra unit of height on the background.
                rc2.Height = rc2.Height + 1;
                g.FillRectangle(b, rc2);
            }

            GraphicsState state = null;
            // For angles strictly between 90 and 270 the text would be upside down, so the
            // transform is saved and rebuilt. It is anchored at the transformed corner m_pts[0]
            // and rotated by RotationAngle-180. For example, at 180 degrees: sin is 0 and cos is
            // -1, so fix1 is 0 and fix2 is -(SignalFont.Size-1)*ScaleFactor. The origin becomes
            // (m_pts[0].X, m_pts[0].Y - fix2 offset), with no rotation. Exactly 90 and 270 are not
            // flipped.
            if (RotationAngle > 90 && RotationAngle < 270)
            {
                state = g.Save();
                g.ResetTransform();
                double angle1 = Math.Sin(Math.PI * RotationAngle / 180);
                double angle2 = Math.Cos(Math.PI * RotationAngle / 180);

                int fix1 = (int)((SignalFont.Size - 1) * angle1 * ScaleFactor);
                int fix2 = (int)((SignalFont.Size - 1) * angle2 * ScaleFactor);

                g.TranslateTransform(m_pts[0].X - (fix1), m_pts[0].Y + (fix2));
                // (180 - angle) * -1 equals angle - 180; for example, 135 degrees gives -45.
                g.RotateTransform((180 - RotationAngle) * -1);
                g.ScaleTransform(ScaleFactor, ScaleFactor);

                // X is overwritten only for this draw. The next paint recomputes the rectangle
                // from the table.
                m_rcGleisInnen.X = 1;
            }

            // && binds tighter than ||. Text is drawn when there is no train number, when the
            // number is accepted, or when it is unaccepted and the blink phase is on. So only an
            // offered, not yet accepted number disappears in the off phase.
            if (m_bBlinkState && !IsAngenommen && !string.IsNullOrEmpty(Zugnummer) ||
                    IsAngenommen && !string.IsNullOrEmpty(Zugnummer) ||
                    string.IsNullOrEmpty(Zugnummer))
            {
                using (SolidBrush b = new SolidBrush(textColor))
                {
                    using (Font f = SignalFont)
                    {
                        g.DrawString(m_strTextGleisInnen, f, b, m_rcGleisInnen, StringFormat.GenericDefault);
                    }
                }
            }

            // Restores the saved transform only in the flipped case, where a state was saved.
            if (RotationAngle > 90 && RotationAngle < 270)
            {
                if (state != null)
                {
                    g.Restore(state);
                }
            }
        }

        /// <summary>
        /// The track layer draws nothing for this field. It sets the same layer transform,
        /// including Location, and keeps the EventBlink subscription in step with m_bTextBlinking
        /// on this layer's repaint too.
        /// </summary>
        public override void OnPaint_Tracks(object sender, PaintEventArgs eventArgs)
        {
            var g = eventArgs.Graphics;
            g.ResetTransform();
            g.TranslateTransform(RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y);
            g.RotateTransform(RotationAngle);
            g.ScaleTransform(ScaleFactor, ScaleFactor);

            if (m_bTextBlinking)
            {
                if (m_BlinkEventHandler == null)
                {
                    m_BlinkEventHandler = AnbietenAnnehmenVoranzeigefeld_EventBlink;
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
        /// White for the plain field label, yellow whenever a train number is present, whether or
        /// not it is accepted.
        /// </summary>
        private EstwColor GetTextColorGleisInnen()
        {
            if (string.IsNullOrEmpty(m_Zugnummer))
            {
                return EstwColor.WhiteColor;
            }
            return EstwColor.YellowColor;
        }
        /// <summary>
        /// Stores the phase and invalidates the whole object, so the next paint shows or hides the
        /// text.
        /// </summary>
        void AnbietenAnnehmenVoranzeigefeld_EventBlink(object sender, BlinkEventArgs e)
        {
            m_bBlinkState = e.BlinkStateOn;
            Invalidate();   //ganzes Objekt Paint
        }




        #region "Properties"


        /// <summary>
        /// Hidden from designer serialization; the provider is assigned at run time.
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
                // The base value is set first, so the IsAnbietenAnnehmenFeld setter below sees the
                // new provider when it rewrites Stellbefehl.
                base.DataProvider = value;
                if (DataProvider is IZnDataProvider)
                {
                    IZnDataProvider ZnProvider = (IZnDataProvider)DataProvider;
                    // A ZN provider decides whether this is an offering/accepting field or an
                    // advance-notice field. A change rewrites A and V in Text and in the
                    // provider's Stellbefehl.
                    IsAnbietenAnnehmenFeld = ZnProvider.IsAnbietefeld;
                }

                // Self-assignment runs the Text setter, which resets the arrange-railway hit
                // fields to zero.
                Text = Text;
            }
        }

        //! <summary>
        //!  Offset Point: Offset Punkt zur bildlichen Auswahl
        //! </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsable(false)]
        [Browsable(false)]
        public override Point SelectStateOffsetPoint
        {
            // Always returns the fixed default. The empty setter ignores designer or code
            // assignments.
            get
            {
                return new Point(-32, -13);
            }
            set
            {
            }
        }

        //!<summary>
        //!  Reset OffsetPoint
        //!</summary>
        //!<remarks>
        //!  Damit kann man im Designer den Standartwert wieder herstellen (Einträge .designer.cs und resx löschen).
        //!</remarks>
        public override void ResetSelectStateOffsetPoint()
        {
            // Has no visible effect because the setter is empty. The getter already returns this
            // value.
            SelectStateOffsetPoint = new Point(-32, -13);
        }

        //!<summary>
        //!  Prüfung ob der StandartWert für OffsetPoint geändert wurde (Einträge im .designer.cs bzw. resx löschen)
        //!</summary>
        public override bool ShouldSerializeSelectStateOffsetPoint()
        {
            // Always false, because the getter is constant, so the value is never written to
            // designer files.
            return !SelectStateOffsetPoint.Equals(new Point(-32, -13));
        }

        //! <summary>
        //!  Offset Point: Offset Punkt zur bildlichen Auswahl
        //! </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsable(false)]
        [Browsable(false)]
        public override Point OverlayOffsetPoint
        {
            get
            {
                // Fixed to the same top-left corner used for the overlay rectangle in MouseDown's
                // field m_overlayOffsetPoint.
                return new Point(-32, -13);
            }
            set
            {
            }
        }

        //!<summary>
        //!  Reset OffsetPoint
        //!</summary>
        //!<remarks>
        //!  Damit kann man im Designer den Standartwert wieder herstellen (Einträge .designer.cs und resx löschen).
        //!</remarks>
        public override void ResetOverlayOffsetPoint()
        {
            // No effect; the setter ignores it and the getter already returns the default.
            OverlayOffsetPoint = new Point(-32, -13);
        }

        //!<summary>
        //!  Prüfung ob der StandartWert für OffsetPoint geändert wurde (Einträge im .designer.cs bzw. resx löschen)
        //!</summary>
        public override bool ShouldSerializeOverlayOffsetPoint()
        {
            // Always false, since the getter never deviates from the default.
            return !OverlayOffsetPoint.Equals(new Point(-32, -13));
        }

        //! <summary>
        //!  Size: Größe des Mauspickbereichs
        //! </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsable(false)]
        [Browsable(false)]
        public override Size OverlaySize
        {
            get
            {
                // Fixed 65 by 26 overlay, matching the constructor's m_overlaySize.
                return new Size(65, 26);
            }
            set
            {
            }
        }

        //! <summary>
        //!  Reset Size
        //! </summary>
        //!<remarks>
        //!  Damit kann man im Designer den Standartwert wieder herstellen (Einträge .designer.cs und resx löschen).
        //!</remarks>
        public override void ResetOverlaySize()
        {
            // No effect for the same reason as the other reset methods here.
            OverlaySize = new Size(65, 26);
        }

        //!<summary>
        //!  Prüfung ob der StandartWert für Size geändert wurde (Einträge im .designer.cs bzw. resx löschen)
        //!</summary>
        public override bool ShouldSerializeOverlaySize()
        {
            // Always false; the constant getter equals the default.
            return !OverlaySize.Equals(new Size(65, 26));
        }

        //! <summary>
        //!  Size: Größe des Mauspickbereichs
        //! </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsable(false)]
        [Browsable(false)]
        public override Size SelectStateSize
        {
            get
            {
                // Fixed 65 by 26, the same area as the overlay.
                return new Size(65, 26);
            }
            set
            {
            }
        }

        //! <summary>
        //!  Reset Size
        //! </summary>
        //!<remarks>
        //!  Damit kann man im Designer den Standartwert wieder herstellen (Einträge .designer.cs und resx löschen).
        //!</remarks>
        public override void ResetSelectStateSize()
        {
            // No effect; the setter is empty.
            SelectStateSize = new Size(65, 26);
        }

        //!<summary>
        //!  Prüfung ob der StandartWert für Size geändert wurde (Einträge im .designer.cs bzw. resx löschen)
        //!</summary>
        public override bool ShouldSerializeSelectStateSize()
        {
            // Always false, so nothing is serialized.
            return !SelectStateSize.Equals(new Size(65, 26));
        }

        //! <summary>
        //!  Offset Point: Offset Punkt zur Symbolmitte
        //! </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsable(false)]
        [Browsable(false)]
        public override Point SymbolHitOffsetPoint
        {
            get
            {
                // The symbol hit area is pinned to zero, so mouse hits come only from the text,
                // arrange and overlay rectangles.
                return new Point(0, 0);
            }
            set
            {
            }
        }

        //! <summary>
        //!  Size: Größe des Mauspickbereich inclusive des unpickbaren Schrifbereichs
        //! </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsable(false)]
        [Browsable(false)]
        public override Size SymbolHitSize
        {
            get
            {
                // Zero size, matching the zero offset above.
                return new Size(0, 0);
            }
            set
            {
            }
        }

        /// <summary>
        /// The field label shown when there is no train number.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue("XXX")]
        [Category("ESTWDesigner")]
        [Description("Gleis Nummer (default = XXX)")]
        [DisplayName("Gleisbezeichnung")]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                // Every assignment, even of the same value, clears the arrange-railway hit area
                // before storing the text.
                m_arrangeRailwayHitSize = new Size(0, 0);
                m_arrangeRailwayHitOffsetPoint = new Point(0, 0);
                base.Text = value;
            }
        }

        /// <summary>
        /// Train number currently shown in the field; empty or null means none.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue("")]
        [Category("ESTWDesigner")]
        [Description("Zug Nummer (default = Leerstring)")]
        [DisplayName("Zugnummer")]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        public string Zugnummer
        {
            get { return m_Zugnummer; }
            set
            {
                // Only a real change has side effects, so repeated assignments of the same number
                // do not restart blinking.
                if (m_Zugnummer != value)
                {
                    m_arrangeRailwayHitSize = new Size(0, 0);
                    m_arrangeRailwayHitOffsetPoint = new Point(0, 0);
                    m_Zugnummer = value;
                    // An offering/accepting field blinks while the number is not accepted. An
                    // advance-notice field never blinks. Clearing the number on an unaccepted
                    // offering field also starts blinking, but PaintText always draws when there
                    // is no number, so nothing visibly flashes.
                    if (!IsAngenommen && IsAnbietenAnnehmenFeld)
                    {
                        m_bTextBlinking = true;
                        // Starting in the on phase makes the new number appear immediately.
                        m_bBlinkState = true;
                    }
                    else
                    {
                        m_bTextBlinking = false;
                        m_bBlinkState = true;
                    }
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Whether the offered train number has been accepted.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        [Category("ESTWDesigner")]
        [Description("Zugnummer ist vom Fdl angenommen (default = false)")]
        [DisplayName("Zugnummer angenommen")]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        public bool IsAngenommen
        {
            get { return m_bIsAngenommen; }
            set
            {
                if (m_bIsAngenommen != value)
                {
                    m_bIsAngenommen = value;
                    // Same rule as the Zugnummer setter. It does not check whether a train number
                    // is present.
                    if (!m_bIsAngenommen && IsAnbietenAnnehmenFeld)
                    {
                        m_bTextBlinking = true;
                        m_bBlinkState = true;
                    }
                    else
                    {
                        m_bTextBlinking = false;
                        m_bBlinkState = true;
                    }
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Hidden from the ESTW property browser only. PaintText takes its colour from
        /// GetTextColorGleisInnen, not from this property.
        /// </summary>
        [ESTWBrowsable(false)]
        public new EstwColor TextColor
        {
            get { return base.TextColor; }
            set { base.TextColor = value; }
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
            get { return m_bShowHitAreas; }
            set
            {
                // Repaints only on change; the pink hit-area overlay is drawn by the text paint
                // methods.
                if (m_bShowHitAreas != value)
                {
                    m_bShowHitAreas = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// True for an offering/accepting field, false for an advance-notice field.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(true)]
        [Category("ESTWDesigner")]
        [Description("Anbieten/Annehmen Feld = true bzw. Voranzeigefeld = false  (default = true)")]
        [DisplayName("Anbieten/Annehmen Feld ja/nein")]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        public bool IsAnbietenAnnehmenFeld
        {
            get { return m_bIsAnbietenAnnehmenFeld; }
            set
            {
                // Only a change acts. This setter does not touch m_bTextBlinking, so the blink
                // state stays as last set by Zugnummer or IsAngenommen.
                if (m_bIsAnbietenAnnehmenFeld != value)
                {
                    m_bIsAnbietenAnnehmenFeld = value;
                    // With an empty Text nothing is rewritten, and the provider's Stellbefehl
                    // stays unchanged as well.
                    if (!string.IsNullOrEmpty(Text))
                    {
                        if (m_bIsAnbietenAnnehmenFeld)
                        {
                            // Replace changes every occurrence, not just the first: "V12" becomes
                            // "A12", and any other V in the label changes too.
                            Text = Text.Replace("V", "A");

                            if (DataProvider is IZnDataProvider)
                            {
                                var prov = (IZnDataProvider)DataProvider;
                                // The provider command is rewritten the same way, so clicks and
                                // menu items produce the matching A or V command.
                                prov.Stellbefehl = prov.Stellbefehl.Replace("V", "A");
                            }
                        }
                        else
                        {
                            // The reverse rewrite, every A to V.
                            Text = Text.Replace("A", "V");

                            if (DataProvider is IZnDataProvider)
                            {
                                var prov = (IZnDataProvider)DataProvider;
                                prov.Stellbefehl = prov.Stellbefehl.Replace("A", "V");
                            }
                        }
                    }
                    Invalidate();
                }
            }
        }

        #endregion



        #region "Mouse"

        /// <summary>
        /// Maps the click through the same translate, rotate and scale as the paint layers,
        /// including Location. It uses TransformPoints from World to Device space, then tests the
        /// text or arrange rectangle first and the overlay second. Both regions trigger the same
        /// actions.
        /// </summary>
        void AnbietenAnnehmenVoranzeigefeld_MouseDown(Object sender, MouseEventArgs e)
        {
            MouseButtons mButton = e.Button;

            // These hit rectangles are in local symbol coordinates. The text hit area stays
            // zero-sized until the first text paint.
            var rcText = new Rectangle(TextHitOffsetPoint, TextHitSize);
            var rcArrange = new Rectangle(ArrangeRailwayHitOffsetPoint, ArrangeRailwayHitSize);
            var rcOverlay = new Rectangle(m_overlayOffsetPoint, m_overlaySize);
            var pts = new System.Drawing.Point[1];

            // A temporary Graphics supplies the transform; the using block disposes it.
            using (var g = CreateGraphics())
            {
                g.ResetTransform();
                g.TranslateTransform(RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y);
                g.RotateTransform(RotationAngle);
                g.ScaleTransform(ScaleFactor, ScaleFactor);
                pts[0] = e.Location;
                g.TransformPoints(CoordinateSpace.World, CoordinateSpace.Device, pts);
            }
            IDataProvider prov = DataProvider;

            // Without both providers a click does nothing.
            if (DataProvider != null && StateProvider != null)
            {
                if (rcText.Contains(pts[0]) || rcArrange.Contains(pts[0]))
                {
                    if (mButton == MouseButtons.Right)
                    {
                        // A right click marks the field with a hatched select state and opens the
                        // menu at the raw control-relative click position.
                        SelectStateBrush = SelectStateBrushType.Hatch;
                        ShowSelectState = true;
                        ShowContextMenue(e.Location);
                    }
                    else if (mButton == MouseButtons.Left)
                    {
                        // A left click appends the field's full command, EstwStellbefehl followed
                        // by Stellbefehl, to whatever is already in the input line.
                        StateProvider.InputLine += prov.EstwStellbefehl + prov.Stellbefehl;
                    }
                }
                else if (rcOverlay.Contains(pts[0]))
                {
                    if (mButton == MouseButtons.Right)
                    {
                        SelectStateBrush = SelectStateBrushType.Hatch;
                        ShowSelectState = true;
                        ShowContextMenue(e.Location);
                    }
                    else if (mButton == MouseButtons.Left)
                    {
                        StateProvider.InputLine += prov.EstwStellbefehl + prov.Stellbefehl;
                    }
                }

            }
        }

        /// <summary>
        /// Rebuilds the menu on every call. The first item is always the field's own command. ZN
        /// items follow only when the current context-menu type allows them and the input line is
        /// empty. Which ZN items appear depends on IsAnbietenAnnehmenFeld, and their enabled state
        /// depends on Zugnummer, IsAngenommen and IsAnbieter.
        /// </summary>
        public void ShowContextMenue(Point pt)
        {
            if (DataProvider != null && StateProvider != null)
            {
                IDataProvider prov = DataProvider;
                m_menu.Items.Clear();
                m_menu.Closed += OnContextmenueClosed;

                // Clicking this item is recognised in OnContextmenueClick by comparing its text
                // with the command string.
                ToolStripItem it = m_menu.Items.Add(prov.EstwStellbefehl + prov.Stellbefehl, null, OnContextmenueClick);
                it.DisplayStyle = ToolStripItemDisplayStyle.Text;
                it.BackColor = Color.DarkGray;
                it.ToolTipText = "Stellbefehl";

                // && binds tighter than ||, giving three alternatives that are then combined with
                // an empty input line. The alternatives are: a complete-railway start without an
                // end, an arrange-railway start without an end, or no menu type at all. For
                // example, a type of only CompleteRailwayStartpoint satisfies the first
                // alternative.
                if (((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayEndpoint) == 0 &&
                    (StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayStartpoint) == ContextMenuTypes.CompleteRailwayStartpoint ||
                    (StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayEndpoint) == 0 &&
                    (StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayStartpoint) == ContextMenuTypes.ArrangeRailwayStartpoint ||
                    StateProvider.GetCurrentContextMenuType() == ContextMenuTypes.None) &&
                    string.IsNullOrEmpty(StateProvider.InputLine))
                {
                    if (IsAnbietenAnnehmenFeld)
                    {
                        // This is the only item routed to OnZnContextmenueClick, which opens the
                        // offer dialog.
                        it = m_menu.Items.Add("ANB ...", null, OnZnContextmenueClick);
                        it.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        it.BackColor = Color.LightGray;
                        it.ToolTipText = "Zugnummer anbieten durch Zugnummernfeld Auswahl";
                        it.Tag = "ZN,";
                        // Offering is possible only while the field holds no train number.
                        if (string.IsNullOrEmpty(Zugnummer))
                        {
                            it.Enabled = true;
                        }
                        else {
                            it.Enabled = false;
                        }

                        it = m_menu.Items.Add("ANN", null, OnContextmenueClick);
                        it.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        it.BackColor = Color.LightGray;
                        it.ToolTipText = "Zugnummer annehmen";
                        it.Tag = "ZN,";
                        // Accept and reject both need a number that is not yet accepted and was
                        // not offered by this side.
                        if (!string.IsNullOrEmpty(Zugnummer) && !IsAngenommen && !IsAnbieter)
                        {
                            it.Enabled = true;
                        }
                        else
                        {
                            it.Enabled = false;
                        }

                        it = m_menu.Items.Add("ANN W", null, OnContextmenueClick);
                        it.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        it.BackColor = Color.LightGray;
                        it.ToolTipText = "Zugnummer Annahme verweigern";
                        it.Tag = "ZN,";
                        if (!string.IsNullOrEmpty(Zugnummer) && !IsAngenommen && !IsAnbieter)
                        {
                            it.Enabled = true;
                        }
                        else {
                            it.Enabled = false;
                        }

                        it = m_menu.Items.Add("ANB R", null, OnContextmenueClick);
                        it.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        it.BackColor = Color.LightGray;
                        it.ToolTipText = "Angebotene Zugnummer zurücknehmen";
                        it.Tag = "ZN,";
                        // Withdrawal only needs a number, regardless of acceptance or of who
                        // offered it.
                        if (!string.IsNullOrEmpty(Zugnummer))
                        {
                            it.Enabled = true;
                        }
                        else {
                            it.Enabled = false;
                        }

                    }
                    else
                    {
                        // An advance-notice field offers only deletion of its train number.
                        it = m_menu.Items.Add("LOE", null, OnContextmenueClick);
                        it.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        it.BackColor = Color.LightGray;
                        it.ToolTipText = "Zugnummer im Voranzeigefeld löschen";
                        it.Tag = "ZN,";
                        if (!string.IsNullOrEmpty(Zugnummer))
                        {
                            it.Enabled = true;
                        }
                        else
                        {
                            it.Enabled = false;
                        }
                    }
                }


                // The menu is shown on the layer control at a point taken from this control's
                // mouse event. The flag tells the state provider that a context menu is open.
                m_menu.Show(m_layerControl, pt);
                StateProvider.ContextMenuVisible = true;
            }
        }

        #endregion

        //!<summary>
        //!  Liefert die Rechteckkoordinaten für die Gleis- oder die Textblinkanteile am Symbol.
        //!</summary>
        public override Rectangle GetRectangleTexts
        {
            // Texts use the same bounds as the tracks.
            get
            {
                return GetRectangleTracks;
            }    
        }

        //!<summary>
        //!  Liefert die Rechteckkoordinaten die neugezeichnet werden sollen
        //!</summary>
        public override Rectangle GetInvalidateRectangle()
        {
            // Invalidation also uses the track bounds, which cover the whole text box area.
            return GetRectangleTracks;
        }

        //!<summary>
        //!  Liefert die Rechteckkoordinaten für die SelectionGrids
        //!</summary>
        public override Rectangle GetRectangleSelectionGrids
        {
            get
            {
                return GetRectangleTracks;
            }
        }

        //!<summary>
        //!  Liefert die Rechteckkoordinaten für die SelectionStates
        //!</summary>
        public override Rectangle GetRectangleObjectSelectionBorderAndConnectionBlocks
        {
            get
            {
                return GetRectangleTracks;
            }
        }

        //!<summary>
        //!  Liefert die Rechteckkoordinaten für die Gleiseanteile am Symbol
        //!</summary>
        public override Rectangle GetRectangleTracks
        {
            get
            {
                // Once computed and non-empty, the cached rectangle is returned without
                // recomputing it, even if rotation, scale or location changes.
                if (!m_rectTrack.IsEmpty)
                    return m_rectTrack;

                // Stays empty if the layer control is disposed. The empty result is cached and so
                // recomputed on the next call.
                Rectangle totalrect = new Rectangle();

                if (!Layercontrol.IsDisposed)
                {
                    Rectangle rect1;
                    var g = Layercontrol.CreateGraphics();

                    // transformiert
                    g.ResetTransform();
                    g.TranslateTransform(RotationFixPoint.X, RotationFixPoint.Y);
                    g.RotateTransform(RotationAngle);
                    g.ScaleTransform(ScaleFactor, ScaleFactor);
                    var m = g.Transform;
                    // Two diagonals of the box x -36..55, y -7..11. Under rotation each diagonal
                    // alone can miss the other corners, so both are transformed and their bounds
                    // are united.
                    System.Drawing.Point[] pts1 = {
                        new System.Drawing.Point(-36, -7),new System.Drawing.Point(55, 11),
                        new System.Drawing.Point(-36, 11),new System.Drawing.Point(55, -7)
                    };
                    m.TransformPoints(pts1);
                    m.Dispose();
                    g.Dispose();

                    // FromLTRB needs left ≤ right and top ≤ bottom, so the four branches order the
                    // two corners of each diagonal. At 0 degrees, scale 1 and fix point (100,50),
                    // diagonal 0 maps to (64,43) and (155,61), giving 64..155 by 43..61.
                    if (pts1[0].X <= pts1[1].X && pts1[0].Y <= pts1[1].Y)
                    {
                        totalrect = Rectangle.FromLTRB(pts1[0].X, pts1[0].Y, pts1[1].X, pts1[1].Y);
                    }
                    else if (pts1[0].X <= pts1[1].X && pts1[0].Y > pts1[1].Y)
                    {
                        totalrect = Rectangle.FromLTRB(pts1[0].X, pts1[1].Y, pts1[1].X, pts1[0].Y);
                    }
                    else if (pts1[0].X > pts1[1].X && pts1[0].Y <= pts1[1].Y)
                    {
                        totalrect = Rectangle.FromLTRB(pts1[1].X, pts1[0].Y, pts1[0].X, pts1[1].Y);
                    }
                    else
                    {
                        totalrect = Rectangle.FromLTRB(pts1[1].X, pts1[1].Y, pts1[0].X, pts1[0].Y);
                    }

                    if (pts1[2].X <= pts1[3].X && pts1[2].Y <= pts1[3].Y)
                    {
                        rect1 = Rectangle.FromLTRB(pts1[2].X, pts1[2].Y, pts1[3].X, pts1[3].Y);
                    }
                    else if (pts1[2].X <= pts1[3].X && pts1[2].Y > pts1[3].Y)
                    {
                        rect1 = Rectangle.FromLTRB(pts1[2].X, pts1[3].Y, pts1[3].X, pts1[2].Y);
                    }
                    else if (pts1[2].X > pts1[3].X && pts1[2].Y <= pts1[3].Y)
                    {
                        rect1 = Rectangle.FromLTRB(pts1[3].X, pts1[2].Y, pts1[2].X, pts1[3].Y);
                    }
                    else
                    {
                        rect1 = Rectangle.FromLTRB(pts1[3].X, pts1[3].Y, pts1[2].X, pts1[2].Y);
                    }

                    totalrect = Rectangle.Union(totalrect, rect1);
                    // The transform left out Location, so the result is moved into layer
                    // coordinates here.
                    totalrect.X = totalrect.X + Location.X;
                    totalrect.Y = totalrect.Y + Location.Y;
                }
                m_rectTrack = totalrect;
                return m_rectTrack;
            }
        }

        //! <summary>
        //!  Anbietefeld durch eigenen ZN Eintrag gefüllt
        //! </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        [Category("ESTWDesigner")]
        [Description("Anbietefeld durch eigenen ZN Eintrag gefüllt (default = false)")]
        [DisplayName("Zugnummern Anbieter")]
        [ESTWBrowsable(true)]
        [Browsable(true)]
        public bool IsAnbieter
        {
            // Plain flag with no repaint. It is read only when the menu enables ANN and ANN W.
            get { return m_bIsAnbieter; }
            set { m_bIsAnbieter = value; }
        }

        /// <summary>
        /// Paints the text layer.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="eventArgs">The <see cref="PaintEventArgs"/> instance containing the event data.</param>
        public override void OnPaint_Texts(object sender, PaintEventArgs eventArgs)
        {
            // Main text paint on the layer, using the full transform including Location and
            // anti-aliasing. The layout steps match EventPaintObject, but the rectangle table
            // below differs.
            var g = eventArgs.Graphics;
            g.ResetTransform();
            g.TranslateTransform(RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y);
            g.RotateTransform(RotationAngle);
            g.ScaleTransform(ScaleFactor, ScaleFactor);
            g.SmoothingMode = SmoothingMode.AntiAlias;

            if (string.IsNullOrEmpty(m_Zugnummer))
            {
                m_strTextGleisInnen = Text;
            }
            else
            {
                m_strTextGleisInnen = m_Zugnummer;
            }
            if (string.IsNullOrEmpty(m_strTextGleisInnen))
            {
                m_strTextGleisInnen = "      ";
            }

            // About 9 units per extra character. For length 2: (17,8,27,16), shifted to
            // (-1,-8,27,16), whose bottom-right corner is (26,8). Six or more characters give
            // (-3,8,63,16), shifted to (-21,-8,63,16).
            switch (m_strTextGleisInnen.Length)
            {
                case 0:
                    m_rcGleisInnen = new Rectangle(11, 8, 12, 16);
                    break;

                case 1:
                    m_rcGleisInnen = new Rectangle(21, 8, 18, 16);
                    break;

                case 2:
                    m_rcGleisInnen = new Rectangle(17, 8, 27, 16);
                    break;

                case 3:
                    m_rcGleisInnen = new Rectangle(11, 8, 36, 16);
                    break;

                case 4:
                    m_rcGleisInnen = new Rectangle(5, 8, 45, 16);
                    break;

                case 5:
                    m_rcGleisInnen = new Rectangle(1, 8, 54, 16);
                    break;

                default:
                    m_rcGleisInnen = new Rectangle(-3, 8, 63, 16);
                    break;
            }
            m_rcGleisInnen.X = m_rcGleisInnen.X - 18;
            m_rcGleisInnen.Y = m_rcGleisInnen.Y - 16;

            var matrix = g.Transform;
            m_pts[0] = new System.Drawing.Point(m_rcGleisInnen.X + m_rcGleisInnen.Width, m_rcGleisInnen.Y + m_rcGleisInnen.Height);
            matrix.TransformPoints(m_pts);

            // The first text paint fixes the hit area, and MouseDown then uses it.
            if (TextHitOffsetPoint == Point.Empty) m_textHitOffsetPoint = new Point(m_rcGleisInnen.X, m_rcGleisInnen.Y);
            if (TextHitSize == Size.Empty) m_textHitSize = new Size(m_rcGleisInnen.Width, m_rcGleisInnen.Height);

            PaintText(g);

            // Blink subscription is kept in step here as on the other paint paths; the stored
            // delegate prevents duplicate handlers.
            if (m_bTextBlinking)
            {
                if (m_BlinkEventHandler == null)
                {
                    m_BlinkEventHandler = AnbietenAnnehmenVoranzeigefeld_EventBlink;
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

            if (ShowHitAreas)
            {
                using (var hb = new HatchBrush(HatchStyle.Percent50, Color.Pink))
                {
                    var rc = new Rectangle(TextHitOffsetPoint, TextHitSize);
                    g.FillRectangle(hb, rc);
                }
            }
        }

        /// <summary>
        /// Handles every menu item except ANB .... The command item appends the field command to
        /// InputLine. A ZN-tagged item sets ZnInputLine to its text, a comma and the command; for
        /// example, "ANN W" gives "ANN W,"+command with the space kept. Other tagged items build
        /// tag+text+","+command into InputLine with all spaces removed.
        /// </summary>
        void OnContextmenueClick(Object sender, EventArgs args)
        {
            IDataProvider prov = DataProvider;
            // Items added through ContextMenuStrip.Items.Add are menu items derived from
            // ToolStripDropDownItem, so this test passes for them.
            if (sender is ToolStripDropDownItem)
            {
                ToolStripDropDownItem item = (ToolStripDropDownItem)sender;
                if (item.Text == prov.EstwStellbefehl + prov.Stellbefehl)
                {
                    StateProvider.InputLine += prov.EstwStellbefehl + prov.Stellbefehl;
                }
                else if (item.Tag != null)
                {
                    if (((string)item.Tag).StartsWith("ZN,"))
                    {
                        StateProvider.ZnInputLine = item.Text + "," + prov.EstwStellbefehl + prov.Stellbefehl;
                    }
                    else
                    {
                        string strText = (string)item.Tag + item.Text + "," + prov.EstwStellbefehl + prov.Stellbefehl;
                        StateProvider.InputLine = strText.Replace(" ", "");
                    }
                }
            }
            // Clears the visible flag and the select state after any click.
            ContextMenuClosed();
        }

        /// <summary>
        /// Opens the ZugnummerAnbieten dialog, preselected with this field's command. On OK it
        /// writes "ZN,ANB,&lt;train number&gt;,&lt;offering field&gt;" into InputLine, replacing
        /// what was there. The dialog is disposed in finally even if showing it throws. Without a
        /// layer control no dialog appears.
        /// </summary>
        void OnZnContextmenueClick(Object sender, EventArgs args)
        {
            if (sender is ToolStripDropDownItem)
            {
                ToolStripDropDownItem item = (ToolStripDropDownItem)sender;
                // Keeps the field highlighted while the dialog is open; DisableSelectState at the
                // end removes the highlight.
                SelectStateBrush = SelectStateBrushType.Hatch;
                ShowSelectState = true;
                if (item.Text == "ANB ...")
                {
                    ZugnummerAnbieten zugnummerAnbieten = null;
                    try
                    {
                        zugnummerAnbieten = new ZugnummerAnbieten();
                        zugnummerAnbieten.AnbietefeldAuswahl = StateProvider.AnbietefeldAuswahl;
                        zugnummerAnbieten.SelectEntry(DataProvider.EstwStellbefehl + DataProvider.Stellbefehl);

                        if (m_layerControl != null)
                        {
                            System.Windows.Forms.DialogResult result = zugnummerAnbieten.ShowDialog(m_layerControl);
                            if (result == System.Windows.Forms.DialogResult.OK)
                            {
                                var Anbietefeld = zugnummerAnbieten.Anbietefeld;
                                var Zugnummer = zugnummerAnbieten.Zugnummer;
                                StateProvider.InputLine = "ZN,ANB," + Zugnummer + "," + Anbietefeld;
                            }
                        }
                    }
                    finally
                    {
                        if (zugnummerAnbieten != null)
                        {
                            zugnummerAnbieten.Dispose();
                        }
                    }
                }
            }
            DisableSelectState();
        }

        void OnContextmenueClosed(Object sender, ToolStripDropDownClosedEventArgs args)
        {
            // Also runs when the menu closes without a click, so the visible flag is always reset.
            ContextMenuClosed();
        }

        private void ContextMenuClosed()
        {
            // Tells the state provider the menu is gone and removes the hatch highlight.
            StateProvider.ContextMenuVisible = false;
            DisableSelectState();
        }

        private void DisableSelectState()
        {
            ShowSelectState = false;
        }

        /// <summary>
        /// Base disposal runs first. On explicit disposal the blink handler is detached, so
        /// EventBlink no longer calls Invalidate on this control.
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

        public void Dispose()
        {
            // The guard makes repeated calls do nothing once the control is disposed.
            if (!m_bDisposed)
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// Wires only MouseDown; painting reaches this control through the overridden layer
        /// methods.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            MouseDown += AnbietenAnnehmenVoranzeigefeld_MouseDown;
            ResumeLayout(false);
        }
    }
}
