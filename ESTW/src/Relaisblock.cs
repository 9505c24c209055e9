/*
 * Draws a rotatable, scalable line-block and permission symbol and turns mouse clicks on it into
 * command text. Property setters store the display state, keep dependent flags consistent and call
 * Invalidate. OnPaint_ZfmFuemGwb then draws every element from that state in the symbol's local
 * coordinates. Two handlers on the static UiBase.EventBlink supply the blink phases: one is
 * subscribed in the constructor, the other is added or removed at the end of each paint according
 * to m_bTextBlinking. Left clicks append a command to StateProvider.InputLine, right clicks open a
 * menu of prefixed commands, and Dispose removes both blink subscriptions.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;
using ESTW.ClientServerInterfaces.ESTWStellwerk;
using ESTWStellwerk = ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace ESTW
{
	/// <summary>
	/// Every setter below that changes visible state ends in Invalidate. Drawing and the text blink
	/// subscription therefore catch up on the next paint, not inside the setter.
	/// </summary>
	[DesignTimeVisible(true)]
	[DescriptionAttribute("Relaisblock")]
	[CategoryAttribute("Appearance")]
	[DesignerAttribute(typeof(UiBaseDesigner))]
	public sealed class Relaisblock : UiBase
	{
		#region Text blinking optics

		#region Delegates

		/// <summary>
		/// Written by ActualErlaubnisRichtung, RequestedErlaubnisRichtung and Fuemstate, so
		/// whichever of them ran last decides it. It is read only at the end of OnPaint_ZfmFuemGwb,
		/// where it adds or removes the text blink handler.
		/// </summary>
		private bool m_bTextBlinking = false;
		/// <summary>
		/// On/off phase of the permission and FÜM blink, written by FuemZfmMelder_EventBlink.
		/// Whenever a setter stops the blinking it is forced back to true, so the blinking parts
		/// stay drawn instead of freezing in an off phase.
		/// </summary>
		private bool m_bBlinkState = true;
		/// <summary>
		/// Set when FuemZfmMelder_EventBlink is subscribed and nulled when it is removed, so paint
		/// and Dispose use it as the subscription flag.
		/// </summary>
		private UiBase.BlinkEventHandler m_TextBlinkEventHandler = null;

		#endregion

		#endregion

		#region Other

		/// <summary>
		/// Created once and reused; ShowContextMenue clears and refills its items on each right
		/// click.
		/// </summary>
		private readonly ContextMenuStrip m_menu;

		#endregion

		#region attributes

		#region Relaisblock

		#region Delegates

		/// <summary>
		/// Phase of the constructor-subscribed Räumungsmelder blink. Besides the yellow lamp, it
		/// also gates both block arrows while the direction is PermissionDirection_Undefined.
		/// </summary>
		private bool m_bRaeumungsmelderBlinkState = true;
		private bool m_bShowErlaubnisfeld = false;
		/// <summary>
		/// Starting values: actual and requested inRichtung2 while own is inRichtung1, so a new
		/// control shows the neighbour holding a settled permission.
		/// </summary>
		private ESTWStellwerk.ErlaubnisRichtung m_ActualErlaubnisRichtung = ESTWStellwerk.ErlaubnisRichtung.inRichtung2;
		private ESTWStellwerk.ErlaubnisRichtung m_OwnErlaubnisRichtung = ESTWStellwerk.ErlaubnisRichtung.inRichtung1;
		private ESTWStellwerk.ErlaubnisRichtung m_RequestedErlaubnisRichtung = ESTWStellwerk.ErlaubnisRichtung.inRichtung2;
		private ESTWStellwerk.FuemState m_FuemState = ESTWStellwerk.FuemState.Aus;
		private bool m_bAnfangsfeldGeblockt = false;
		private bool m_bEndfeldGeblockt = false;
		private bool m_bShowRaeumungsmelder = true;
		private bool m_bShowRueckblocksperre = true;
		private bool m_bRaeumungsmelderBlinkend = false;
		private bool m_bSupportAnfangsfeld = false;
		private bool m_bSupportEndfeld = false;
		/// <summary>
		/// Subscribed in the constructor and removed only in Dispose.
		/// </summary>
		private UiBase.BlinkEventHandler m_RaeumungsmelderBlinkEventHandler = null;

		#endregion

		#endregion

		#region Block occupation

		/// <summary>
		/// Read only by the two permission colour helpers, where it turns the triangle of the side
		/// holding the permission red.
		/// </summary>
		private bool m_bStreckeBesetzt = false;

		#endregion
		#endregion

		#region delegators

		/// <summary>
		/// Runs on every global blink tick for the control's lifetime and repaints each time,
		/// whether or not a Räumungsmelder is blinking.
		/// </summary>
		private void RaeumungsmelderBlinkEventHandler(object sender, BlinkEventArgs e)
		{
			m_bRaeumungsmelderBlinkState = e.BlinkStateOn;
			this.Invalidate();
		}

		#endregion

		public Relaisblock()
		{
			InitializeComponent();

			// The sizes and offsets below are in unscaled local units around the symbol origin.
			// For example, the arrange-railway hit box set here spans (-15,-10) to (15,10).
			m_overlaySize = new Size(37, 45);
			m_overlayOffsetPoint = new Point(18, -11);
			m_overlayColor = ESTWStellwerk.EstwColor.ArrangeRailway;
			
			m_selectStateSize = new Size(69, 20);
			m_arrangeRailwayHitOffsetPoint = new Point(-15, -10);
			m_arrangeRailwayHitSize = new Size(30, 20);
			m_symbolHitOffsetPoint = new Point(0, 0);
			m_symbolHitSize = new Size(0, 0);

			m_menu = new ContextMenuStrip();

			// The field is still null here, so each new control subscribes once. The static event
			// holds a reference to this instance until Dispose removes the handler.
			if (m_RaeumungsmelderBlinkEventHandler == null)
			{
				m_RaeumungsmelderBlinkEventHandler = new UiBase.BlinkEventHandler(RaeumungsmelderBlinkEventHandler);
				UiBase.EventBlink += m_RaeumungsmelderBlinkEventHandler;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public override IDataProvider DataProvider
		{
			get { return base.DataProvider; }
			set
			{
				// The base provider is assigned first so the type test and cast below see the new
				// value.
				base.DataProvider = value;
				if (DataProvider is IRelaisblockDataprovider)
				{
					IRelaisblockDataprovider tmp = (IRelaisblockDataprovider)this.DataProvider;

					// Order matters: the support flags are copied first, then ShowErlaubnisfeld,
					// whose setter forces both supports on when true. Example: a provider with
					// SupportAnfangsfeld false, SupportEndfeld true and ShowErlaubnisfeld true
					// ends with both supports true and the field shown. A provider of another type
					// leaves the previous flags as they were.
					this.SupportAnfangsfeld = tmp.SupportAnfangsfeld;
					this.SupportEndfeld = tmp.SupportEndfeld;
					this.ShowErlaubnisfeld = tmp.ShowErlaubnisfeld;
				}
			}
		}

		#region Relaisblock

		#region Getter / Setter

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(ESTWStellwerk.ErlaubnisRichtung.inRichtung1)]
		[Category("ESTWDesigner")]
		[Description("Eigene Erlaubnisrichtung (default = Erlaubnisrichtung_InRichtung1)")]
		[DisplayName("Eigene Erlaubnisrichtung")]
		[Browsable(true), ESTWBrowsable(true)]
		public ESTWStellwerk.ErlaubnisRichtung OwnErlaubnisRichtung
		{
			get { return m_OwnErlaubnisRichtung; }
			set
			{
				// The own direction does not touch blinking; it only selects which Erlaubnisfeld
				// branch is painted and which colour helper branch applies.
				if (m_OwnErlaubnisRichtung == value)
					return;
				m_OwnErlaubnisRichtung = value;
				this.Invalidate();
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(ESTWStellwerk.ErlaubnisRichtung.inRichtung1)]
		[Category("ESTWDesigner")]
		[Description("Aktuelle Erlaubnisrichtung ändern (default = Erlaubnisrichtung_InRichtung1)")]
		[DisplayName("Aktuelle Erlaubnisrichtung")]
		[Browsable(true), ESTWBrowsable(true)]
		public ESTWStellwerk.ErlaubnisRichtung ActualErlaubnisRichtung
		{
			get { return m_ActualErlaubnisRichtung; }
			set
			{
				if (m_ActualErlaubnisRichtung == value)
					return;

				m_ActualErlaubnisRichtung = value;

				// Once the actual direction becomes inRichtung1 or inRichtung2, the requested
				// direction follows it. After this, only PermissionDirection_Undefined leaves the check below true, so a
				// settled direction stops the blinking. Example: actual inRichtung1, requested
				// inRichtung2 → requested becomes inRichtung1 and blinking ends.
				if (this.ActualErlaubnisRichtung == ESTWStellwerk.ErlaubnisRichtung.inRichtung2)
				{
					m_RequestedErlaubnisRichtung = ESTWStellwerk.ErlaubnisRichtung.inRichtung2;
				}

				if (this.ActualErlaubnisRichtung == ESTWStellwerk.ErlaubnisRichtung.inRichtung1)
				{
					m_RequestedErlaubnisRichtung = ESTWStellwerk.ErlaubnisRichtung.inRichtung1;
				}

				if ((this.RequestedErlaubnisRichtung != this.ActualErlaubnisRichtung) || (this.ActualErlaubnisRichtung == ESTWStellwerk.ErlaubnisRichtung.PermissionDirection_Undefined))
				{
					// Blinking is only requested here; the handler is subscribed during the
					// repaint that Invalidate triggers.
					m_bTextBlinking = true;
				}
				else
				{
					// Forcing the phase on makes arrows and lamp reappear steadily, even if the
					// blinking stopped during an off phase.
					m_bTextBlinking = false;
					m_bBlinkState = true;
				}

				this.Invalidate();
				return;

			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(ESTWStellwerk.ErlaubnisRichtung.inRichtung1)]
		[Category("ESTWDesigner")]
		[Description("Benötigte Erlaubnisrichtung ändern (default = Erlaubnisrichtung_InRichtung1)")]
		[DisplayName("Benötigte Erlaubnisrichtung")]
		[Browsable(true), ESTWBrowsable(true)]
		public ESTWStellwerk.ErlaubnisRichtung RequestedErlaubnisRichtung
		{
			get { return m_RequestedErlaubnisRichtung; }
			set
			{
				if (m_RequestedErlaubnisRichtung == value)
					return;

				m_RequestedErlaubnisRichtung = value;

				// Unlike ActualErlaubnisRichtung, no PermissionDirection_Undefined check is made
				// here. Example: own and actual inRichtung1, requested set to inRichtung2 starts
				// blinking, and the neighbour triangle blinks yellow. Once the actual direction is
				// set to inRichtung2, requested already matches and the blinking stops.
				if (this.RequestedErlaubnisRichtung != this.ActualErlaubnisRichtung)
				{
					m_bTextBlinking = true;
				}
				else
				{
					m_bTextBlinking = false;
					m_bBlinkState = true;
				}

				this.Invalidate();
				return;

			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(false)]
		[Category("ESTWDesigner")]
		[Description("Erlaubnisfeld anzeigen (default = false)")]
		[DisplayName("ShowErlaubnisfeld")]
		[Browsable(true), ESTWBrowsable(true)]
		public bool ShowErlaubnisfeld
		{
			get { return m_bShowErlaubnisfeld; }
			set
			{
				if (m_bShowErlaubnisfeld == value)
					return;
				// The field is stored before the supports are set, and the nested setters only
				// call back here with false, so setting true cannot recurse. Setting false leaves
				// both support flags unchanged.
				m_bShowErlaubnisfeld = value;
				if (m_bShowErlaubnisfeld)
				{
					this.SupportAnfangsfeld = true;
					this.SupportEndfeld = true;
				}
				this.Invalidate();
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(false)]
		[Category("ESTWDesigner")]
		[Description("Anfangsfeld anzeigen (default = false)")]
		[DisplayName("SupportAnfangsfeld")]
		[Browsable(true), ESTWBrowsable(true)]
		public bool SupportAnfangsfeld
		{
			get { return m_bSupportAnfangsfeld; }
			set
			{
				// There is no early return, so assigning false again still clears
				// ShowErlaubnisfeld, and every assignment repaints. Clearing either support hides
				// the permission field, keeping the rule that a shown Erlaubnisfeld implies both
				// fields are supported.
				if (m_bSupportAnfangsfeld != value)
					m_bSupportAnfangsfeld = value;
				if (m_bSupportAnfangsfeld == false)
				{
					this.ShowErlaubnisfeld = false;
				}
				this.Invalidate();
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(false)]
		[Category("ESTWDesigner")]
		[Description("Endfeld anzeigen (default = false)")]
		[DisplayName("SupportEndfeld")]
		[Browsable(true), ESTWBrowsable(true)]
		public bool SupportEndfeld
		{
			get { return m_bSupportEndfeld; }
			set
			{
				// Same rule as SupportAnfangsfeld: clearing the end field also hides the
				// permission field.
				if (m_bSupportEndfeld != value)
					m_bSupportEndfeld = value;
				if (m_bSupportEndfeld == false)
				{
					this.ShowErlaubnisfeld = false;
				}
				this.Invalidate();
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(false)]
		[Category("ESTWDesigner")]
		[Description("Anfangsfeld ist vorgeblockt (default = false)")]
		[DisplayName("AnfangsfeldGeblockt")]
		[Browsable(true), ESTWBrowsable(true)]
		public bool AnfangsfeldGeblockt
		{
			get { return m_bAnfangsfeldGeblockt; }
			set
			{
				if (m_bAnfangsfeldGeblockt == value)
					return;

				// Read by GetBlockmelderColorVorblock, where a blocked start field turns the lower
				// arrow red instead of yellow.
				m_bAnfangsfeldGeblockt = value;
				this.Invalidate();
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(false)]
		[Category("ESTWDesigner")]
		[Description("Endfeld ist vorgeblockt (default = false)")]
		[DisplayName("EndfeldGeblockt")]
		[Browsable(true), ESTWBrowsable(true)]
		public bool EndfeldGeblockt
		{
			get { return m_bEndfeldGeblockt; }
			set
			{
				if (m_bEndfeldGeblockt == value)
					return;

				// Read by GetBlockmelderColorRueckblock, where a blocked end field turns the upper
				// arrow red instead of yellow.
				m_bEndfeldGeblockt = value;
				this.Invalidate();
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(false)]
		[Category("ESTWDesigner")]
		[Description("Räumungsmelder anzeigen (default = false)")]
		[DisplayName("ShowRaeumungsmelder")]
		[Browsable(true), ESTWBrowsable(true)]
		public bool ShowRaeumungsmelder
		{
			get { return m_bShowRaeumungsmelder; }
			set
			{
				if (m_bShowRaeumungsmelder == value)
					return;

				// Takes effect only with SupportEndfeld and a defined direction. While
				// RaeumungsmelderBlinkend is true, this flag no longer decides whether the lamp
				// shows.
				m_bShowRaeumungsmelder = value;
				this.Invalidate();
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(false)]
		[Category("ESTWDesigner")]
		[Description("Rückblocksperre aktiv (default = false)")]
		[DisplayName("ShowRueckblocksperre")]
		[Browsable(true), ESTWBrowsable(true)]
		public bool ShowRueckblocksperre
		{
			get { return m_bShowRueckblocksperre; }
			set
			{
				if (m_bShowRueckblocksperre == value)
					return;

				// The red Rückblocksperre dot is drawn only with SupportEndfeld and a direction
				// other than PermissionDirection_Undefined.
				m_bShowRueckblocksperre = value;
				this.Invalidate();
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(false)]
		[Category("ESTWDesigner")]
		[Description("Rückblocksperre aktiv (default = false)")]
		[DisplayName("RaeumungsmelderBlinkend")]
		[Browsable(true), ESTWBrowsable(true)]
		public bool RaeumungsmelderBlinkend
		{
			get { return m_bRaeumungsmelderBlinkend; }
			set
			{
				if (m_bRaeumungsmelderBlinkend == value)
					return;

				m_bRaeumungsmelderBlinkend = value;

				// Forcing ShowRaeumungsmelder on means that switching the blinking off later
				// leaves a steady yellow lamp, because the paint condition then falls back to
				// ShowRaeumungsmelder.
				if (m_bRaeumungsmelderBlinkend)
				{
					this.ShowRaeumungsmelder = true;
				}

				this.Invalidate();
			}
		}

		#endregion

		#endregion

		#region block occupation

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(false)]
		[Category("ESTWDesigner")]
		[Description("Strecke besetzt Zustand ändern (default = false)")]
		[DisplayName("Strecke besetzt")]
		[Browsable(true), ESTWBrowsable(true)]
		public bool StreckeBesetzt
		{
			get { return m_bStreckeBesetzt; }
			set
			{
				if (m_bStreckeBesetzt == value)
					return;

				// Only the permission colour helpers read this flag.
				m_bStreckeBesetzt = value;
				this.Invalidate();
			}
		}


		#endregion

		#region FÜM

		#region Getter / Setter

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(ESTWStellwerk.FuemState.Aus)]
		[Category("ESTWDesigner")]
		[Description("FÜM Zustand ändern (default = AUS)")]
		[DisplayName("FÜM Zustand")]
		[Browsable(true), ESTWBrowsable(true)]
		public ESTWStellwerk.FuemState Fuemstate
		{
			get { return m_FuemState; }
			set
			{
				if (m_FuemState == value)
					return;

				// m_bTextBlinking is shared with the permission logic, so a FÜM change can
				// override it. Example: actual inRichtung1 and requested inRichtung2 make the
				// neighbour triangle blink. Setting Fuemstate to Dauerlicht then clears the flag
				// and fixes the phase on, so that triangle is drawn steadily.
				m_FuemState = value;

				// With direction PermissionDirection_Undefined the blinking set by ActualErlaubnisRichtung is left as it
				// is, so a FÜM change cannot stop it.
				if (ActualErlaubnisRichtung != ESTWStellwerk.ErlaubnisRichtung.PermissionDirection_Undefined)
				{
					// Only the transitional FÜM states blink; Aus and Dauerlicht are shown steadily.
					if ((this.Fuemstate == ESTWStellwerk.FuemState.Aus) || this.Fuemstate == ESTWStellwerk.FuemState.Dauerlicht)
					{
						m_bTextBlinking = false;
						m_bBlinkState = true;
					}
					else
					{
						m_bTextBlinking = true;
					}
				}

				this.Invalidate();
			}
		}

		#endregion

		#endregion

		#region Position / location

		#region Getter / Setter

		/// <summary>
		/// Readonly selbstständig auf 'TRUE' zwangsgesetzt.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(true)]
		[Category("ESTWDesigner")]
		[Browsable(false), ESTWBrowsable(false)]
		public override bool ShowOverlay
		{
			// Reports true on every read and ignores assignments.
			get { return true; }
			set { }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false), ESTWBrowsable(false)]
		[ReadOnly(true)]
		public override PointF[] ConnectionPoints
		{
			// Builds a new one-element array on each call; the only connection point is the symbol
			// origin.
			get { return new PointF[] {this.ConnectionPoint1}; }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false), ESTWBrowsable(false)]
		public PointF ConnectionPoint1
		{
			get
			{
				return new PointF(0, 0);
			}
		}

		public override Rectangle GetRectangleObjectSelectionBorderAndConnectionBlocks
		{
			get
			{
				return this.GetRectangleZfmFuemGwb;
			}
		}

		public override Rectangle GetRectangleSelectionGrids
		{
			get
			{
				return this.GetRectangleZfmFuemGwb;
			}
		}

		public override Rectangle GetRectangleZfmFuemGwb
		{
			get
			{
				// The cached rectangle is returned while it is non-empty, and this getter never
				// clears it. An empty result, such as after the layer control was disposed, is
				// recomputed on the next call because IsEmpty sends it through the calculation
				// again.
				if (!m_rectZfmFuemGwbSymbol.IsEmpty)
					return m_rectZfmFuemGwbSymbol;

				Rectangle r1 = new Rectangle(0, 0, 0, 0);

				if (!Layercontrol.IsDisposed)
				{
					// The Graphics object only supplies the same translate, rotate and scale
					// matrix that painting uses, without Location. Translation is applied last, so
					// adding Location afterwards gives the same result.
					using (Graphics g = Layercontrol.CreateGraphics())
					{
						g.ResetTransform();
						g.TranslateTransform(RotationFixPoint.X, RotationFixPoint.Y);
						g.RotateTransform(RotationAngle);
						g.ScaleTransform(ScaleFactor, ScaleFactor);

						Matrix matrix = g.Transform;
						// These are the two diagonals of the local box (-28,-18) to (16,19). After
						// rotation, one diagonal alone can miss corners, so both are turned into
						// rectangles and united.
						Point[] points = new[] { new Point(-28, -18), new Point(16, 19),
												 new Point(-28, 19) , new Point(16, -18)};
						matrix.TransformPoints(points);

						// The four branches order each pair so FromLTRB gets left ≤ right and top
						// ≤ bottom. Example at 90° with scale 1 and fix point (0,0): (-28,-18)
						// maps to (18,-28) and (16,19) to (-19,16), so the third branch gives left
						// -19, top -28, right 18, bottom 16.
						if (points[0].X <= points[1].X && points[0].Y <= points[1].Y)
							r1 = Rectangle.FromLTRB(points[0].X, points[0].Y, points[1].X, points[1].Y);
						else if (points[0].X <= points[1].X && points[0].Y > points[1].Y)
							r1 = Rectangle.FromLTRB(points[0].X, points[1].Y, points[1].X, points[0].Y);
						else if (points[0].X > points[1].X && points[0].Y <= points[1].Y)
							r1 = Rectangle.FromLTRB(points[1].X, points[0].Y, points[0].X, points[1].Y);
						else
							r1 = Rectangle.FromLTRB(points[1].X, points[1].Y, points[0].X, points[0].Y);

						Rectangle r2;
						if (points[2].X <= points[3].X && points[2].Y <= points[3].Y)
							r2 = Rectangle.FromLTRB(points[2].X, points[2].Y, points[3].X, points[3].Y);
						else if (points[2].X <= points[3].X && points[2].Y > points[3].Y)
							r2 = Rectangle.FromLTRB(points[2].X, points[3].Y, points[3].X, points[2].Y);
						else if (points[2].X > points[3].X && points[2].Y <= points[3].Y)
							r2 = Rectangle.FromLTRB(points[3].X, points[2].Y, points[2].X, points[3].Y);
						else
							r2 = Rectangle.FromLTRB(points[3].X, points[3].Y, points[2].X, points[2].Y);

						r1 = Rectangle.Union(r1, r2);

						// Location is added after the union because the matrix above leaves it
						// out.
						r1.X += this.Location.X;
						r1.Y += this.Location.Y;

					}
				}

				m_rectZfmFuemGwbSymbol = r1;
				return m_rectZfmFuemGwbSymbol;
			}
		}

		#endregion

		#endregion

		#region Delegators

		/// <summary>
		/// Subscribed only while m_bTextBlinking is set. It drives the Blinklicht lamp and the
		/// blinking Erlaubnisfeld triangles.
		/// </summary>
		private void FuemZfmMelder_EventBlink(object sender, BlinkEventArgs e)
		{
			m_bBlinkState = e.BlinkStateOn;
			this.Invalidate();
		}

		#endregion

		#region Drawing

		/// <summary>
		/// The selection rectangle (-32,-22) with size 52×44 is wider than the box
		/// GetRectangleZfmFuemGwb computes. The hatch mixes SelectStateColor with BackColor;
		/// otherwise the rectangle is filled solid.
		/// </summary>
		public override void OnPaint_SelectionGrids(object sender, PaintEventArgs eventArgs)
		{
			if (this.ShowSelectState)
			{
				Graphics g = eventArgs.Graphics;

				g.ResetTransform();
				// Same transform as OnPaint_ZfmFuemGwb, so the rectangle rotates and scales with
				// the symbol.
				g.TranslateTransform(RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y);
				g.RotateTransform(RotationAngle);
				g.ScaleTransform(ScaleFactor, ScaleFactor);

				Rectangle rect = new Rectangle(-32, -22, 52, 44);

				if (SelectStateBrush == ESTWStellwerk.SelectStateBrushType.Hatch && ShowSelectState == true)
				{
					using (HatchBrush brush = new HatchBrush(HatchStyle.Percent50, SelectStateColor, BackColor))
					{
						g.FillRectangle(brush, rect);
					}
				}
				else
				{
					using (SolidBrush brush = new SolidBrush(SelectStateColor))
					{
						g.FillRectangle(brush, rect);
					}
				}


			}
		}

		/// <summary>
		/// Draws in a fixed order: FÜM lamp, Rückblocksperre and Räumungsmelder dots, lower and
		/// upper block arrows, permission triangles, then updates the blink subscription. Later
		/// elements cover earlier ones where they overlap, such as the permission cells over the
		/// right edge of the lamp square.
		/// </summary>
		public override void OnPaint_ZfmFuemGwb(object sender, PaintEventArgs eventArgs)
		{
			Graphics g = eventArgs.Graphics;

			g.ResetTransform();
			// Fix point plus Location is translated first, then rotation and scale, so all
			// coordinates below are unscaled local units.
			g.TranslateTransform(RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y);
			g.RotateTransform(RotationAngle);
			g.ScaleTransform(ScaleFactor, ScaleFactor);

			// The lamp square is drawn only with a supported start field, a FÜM state other than
			// Aus, and a defined direction.
			if (this.SupportAnfangsfeld && (Fuemstate != ESTWStellwerk.FuemState.Aus && ActualErlaubnisRichtung != ESTWStellwerk.ErlaubnisRichtung.PermissionDirection_Undefined))
			{
				ESTWStellwerk.EstwColor color = GetFuemFarbe();

				ESTWStellwerk.EstwColor eraseColor = ESTWStellwerk.EstwColor.BlackColor;

				// The erase colour is white only while a solid selection is shown, and black
				// otherwise.
				if (this.ShowSelectState && this.SelectStateBrush == ESTWStellwerk.SelectStateBrushType.Solid)
				{
					eraseColor = ESTWStellwerk.EstwColor.WhiteColor;
				}

				// The square is cleared first, so Blinklicht's off phase leaves an empty cell
				// instead of the previous lamp.
				using (SolidBrush brush = new SolidBrush(eraseColor))
				{
					g.FillRectangle(brush, new Rectangle(new Point(-28, -9), new Size(16, 18)));
				}

				// Blinklicht shows the lamp only in the on phase; Dauerlicht shows it steadily.
				if (this.Fuemstate == ESTWStellwerk.FuemState.Dauerlicht || (this.Fuemstate == ESTWStellwerk.FuemState.Blinklicht && m_bBlinkState))
				{
					using (SolidBrush brush = new SolidBrush(color))
					{
						g.FillRectangle(brush, new Rectangle(new Point(-25, -4), new Size(10, 9)));
					}
				}
			}

			if (this.SupportEndfeld && this.ShowRueckblocksperre)
			{
				if (ActualErlaubnisRichtung != ESTWStellwerk.ErlaubnisRichtung.PermissionDirection_Undefined)
				{
					ESTWStellwerk.EstwColor colorRueckblocksperre = ESTWStellwerk.EstwColor.RedColor;
					using (SolidBrush brush = new SolidBrush(colorRueckblocksperre))
					{
						g.SmoothingMode = SmoothingMode.AntiAlias;
						g.FillEllipse(brush, new RectangleF(10, -15.5f, 6, 6));
						g.SmoothingMode = SmoothingMode.None;
					}
				}
			}

			if (this.SupportEndfeld && (ShowRaeumungsmelder || RaeumungsmelderBlinkend))
			{
				if (ActualErlaubnisRichtung != ESTWStellwerk.ErlaubnisRichtung.PermissionDirection_Undefined)
				{
					ESTWStellwerk.EstwColor colorRaeumungsmelder = ESTWStellwerk.EstwColor.YellowColor;

					// While blinking, the lamp follows m_bRaeumungsmelderBlinkState regardless of
					// ShowRaeumungsmelder. Without blinking, it shows steadily only if
					// ShowRaeumungsmelder is set.
					if ((RaeumungsmelderBlinkend && m_bRaeumungsmelderBlinkState) || (ShowRaeumungsmelder && !RaeumungsmelderBlinkend))
					{
						using (SolidBrush brush = new SolidBrush(colorRaeumungsmelder))
						{
							g.SmoothingMode = SmoothingMode.AntiAlias;
							g.FillEllipse(brush, new RectangleF(-18, -15.5f, 6, 6));
							g.SmoothingMode = SmoothingMode.None;
						}
					}
				}
			}

			// With direction PermissionDirection_Undefined the block arrows are drawn only in the on phase of the clearance
			// indicator's blink. They then blink red, since the colour helpers return red for
			// PermissionDirection_Undefined.
			if (this.SupportAnfangsfeld && (this.ActualErlaubnisRichtung != ESTWStellwerk.ErlaubnisRichtung.PermissionDirection_Undefined || m_bRaeumungsmelderBlinkState == true))
			{
				ESTWStellwerk.EstwColor fillColor = GetBlockmelderColorVorblock();

				using (GraphicsPath path = new GraphicsPath())
				{
					// The lower arrow points towards +x with its tip at (10,12.5); its colour
					// comes from GetBlockmelderColorVorblock.
					PointF[] pts = new[] {new PointF(-8f,11f),  new PointF(-8f,14f),
					new PointF(5f,14f),    new PointF(5f,16f),
					new PointF(10f,12.5f), new PointF(5f,9f),
					new PointF(5f,11f),    new PointF(-8f,11f) };

					path.AddPolygon(pts);
					using (SolidBrush brush = new SolidBrush(fillColor))
					{
						g.SmoothingMode = SmoothingMode.AntiAlias;
						g.FillPath(brush, path);
						g.SmoothingMode = SmoothingMode.None;
					}
				}
			}

			// The upper arrow mirrors the lower one, pointing towards -x with its tip at
			// (-10,-12.5). It is drawn when either flag is set.
			if (this.ShowErlaubnisfeld || this.SupportEndfeld)
			{
				// The same PermissionDirection_Undefined blink rule as for the lower arrow
				// applies, with the colour from GetBlockmelderColorRueckblock.
				if (this.ActualErlaubnisRichtung != ESTWStellwerk.ErlaubnisRichtung.PermissionDirection_Undefined || m_bRaeumungsmelderBlinkState == true)
				{
					ESTWStellwerk.EstwColor fillColor = GetBlockmelderColorRueckblock();

					using (GraphicsPath path = new GraphicsPath())
					{
						PointF[] pts = new[] { new PointF(8,-11) , new PointF(8,-14),
						new PointF(-5,-14) , new PointF(-5,-16),
						new PointF(-10,-12.5f) , new PointF(-5,-9),
						new PointF(-5,-11) , new PointF(8,-11) };

						path.AddPolygon(pts);
						using (SolidBrush brush = new SolidBrush(fillColor))
						{
							g.SmoothingMode = SmoothingMode.AntiAlias;
							g.FillPath(brush, path);
							g.SmoothingMode = SmoothingMode.None;
						}
					}
				}
			}

			// The left triangle uses the own colour and the right triangle the neighbour colour,
			// both pointing at the origin. The branches below decide which one stays steady and
			// which one blinks.
			if (this.ShowErlaubnisfeld)
			{
				ESTWStellwerk.EstwColor ownColor = GetGwbOwnPermissionColor();
				ESTWStellwerk.EstwColor neighborColor = GetGwbNeighborPermissionColor();

				// The own side holds the permission. The own triangle stays steady, yellow or red
				// when the line is occupied. The neighbour triangle is transparent when settled
				// and blinks yellow while a different direction is requested. The right cell is
				// cleared only in that blinking case.
				if (this.ActualErlaubnisRichtung == this.OwnErlaubnisRichtung && (this.ActualErlaubnisRichtung == ESTWStellwerk.ErlaubnisRichtung.inRichtung1 || this.ActualErlaubnisRichtung == ESTWStellwerk.ErlaubnisRichtung.inRichtung2))
				{
					using (SolidBrush brush = new SolidBrush(this.BackColor))
					{
						g.FillRectangle(brush , new Rectangle(new Point(-16, -9), new Size(19, 18)));
						if (this.ActualErlaubnisRichtung != this.RequestedErlaubnisRichtung)
						{
							g.FillRectangle(brush, new Rectangle(new Point(-3, -9), new Size(19, 18)));
						}
					}
					using (GraphicsPath path = new GraphicsPath())
					{
						Point[] pts = new[] { new Point(-13, -7), new Point(-13, 7), new Point(0, 0) };
						path.AddPolygon(pts);
						using (SolidBrush brush = new SolidBrush(ownColor))
						{
							g.SmoothingMode = SmoothingMode.AntiAlias;
							g.FillPath(brush, path);
							g.SmoothingMode = SmoothingMode.None;
						}
					}
					using (GraphicsPath path = new GraphicsPath())
					{
						Point[] pts = new[] { new Point(13, -7), new Point(13, 7), new Point(0, 0) };
						path.AddPolygon(pts);

						if (this.ActualErlaubnisRichtung == this.RequestedErlaubnisRichtung || (this.ActualErlaubnisRichtung != this.RequestedErlaubnisRichtung && m_bBlinkState == true))
						{
							using (SolidBrush brush = new SolidBrush(neighborColor))
							{
								g.SmoothingMode = SmoothingMode.AntiAlias;
								g.FillPath(brush, path);
								g.SmoothingMode = SmoothingMode.None;
							}
						}
					}
				}
				else if (this.ActualErlaubnisRichtung != this.OwnErlaubnisRichtung && (this.ActualErlaubnisRichtung == ESTWStellwerk.ErlaubnisRichtung.inRichtung1 || this.ActualErlaubnisRichtung == ESTWStellwerk.ErlaubnisRichtung.inRichtung2))
				{
					using (SolidBrush brush = new SolidBrush(this.BackColor))
					{
						if (this.ActualErlaubnisRichtung != this.RequestedErlaubnisRichtung)
						{
							g.FillRectangle(brush, new Rectangle(new Point(-16, -9), new Size(19, 18)));
						}
						g.FillRectangle(brush, new Rectangle(new Point(-3, -9), new Size(19, 18)));
					}
					using (GraphicsPath path = new GraphicsPath())
					{
						Point[] pts = new[] { new Point(-13, -7), new Point(-13, 7), new Point(0, 0) };
						path.AddPolygon(pts);

						if (this.ActualErlaubnisRichtung == this.RequestedErlaubnisRichtung || (this.ActualErlaubnisRichtung != this.RequestedErlaubnisRichtung && m_bBlinkState == true))
						{
							using (SolidBrush brush = new SolidBrush(ownColor))
							{
								g.SmoothingMode = SmoothingMode.AntiAlias;
								g.FillPath(brush, path);
								g.SmoothingMode = SmoothingMode.None;
							}
						}
					}
					using (GraphicsPath path = new GraphicsPath())
					{
						Point[] pts = new[] { new Point(13, -7), new Point(13, 7), new Point(0, 0) };
						path.AddPolygon(pts);
						using (SolidBrush brush = new SolidBrush(neighborColor))
						{
							g.SmoothingMode = SmoothingMode.AntiAlias;
							g.FillPath(brush, path);
							g.SmoothingMode = SmoothingMode.None;
						}
					}
				}
				else
				{
					// Any other direction, such as PermissionDirection_Undefined: both cells are
					// cleared, and both triangles appear only in the on phase. They are red,
					// because both helpers return red for PermissionDirection_Undefined.
					using (SolidBrush brush = new SolidBrush(this.BackColor))
					{
						g.FillRectangle(brush, new Rectangle(new Point(-16, -9), new Size(19, 18)));
						g.FillRectangle(brush, new Rectangle(new Point(-3, -9), new Size(19, 18)));
					}
					using (GraphicsPath path = new GraphicsPath())
					{
						Point[] pts = new[] { new Point(-13, -7), new Point(-13, 7), new Point(0, 0) };
						path.AddPolygon(pts);

						if (m_bBlinkState == true)
						{
							using (SolidBrush brush = new SolidBrush(ownColor))
							{
								g.SmoothingMode = SmoothingMode.AntiAlias;
								g.FillPath(brush, path);
								g.SmoothingMode = SmoothingMode.None;
							}
						}
					}
					using (GraphicsPath path = new GraphicsPath())
					{
						Point[] pts = new[] { new Point(13, -7), new Point(13, 7), new Point(0, 0) };
						path.AddPolygon(pts);

						if (m_bBlinkState == true)
						{
							using (SolidBrush brush = new SolidBrush(neighborColor))
							{
								g.SmoothingMode = SmoothingMode.AntiAlias;
								g.FillPath(brush, path);
								g.SmoothingMode = SmoothingMode.None;
							}
						}
					}
				}
			}

			// The subscription follows m_bTextBlinking with the delay of one paint. The null
			// checks keep the handler from being added twice or removed when absent.
			if (m_bTextBlinking)
			{
				if (m_TextBlinkEventHandler == null)
				{
					m_TextBlinkEventHandler = new UiBase.BlinkEventHandler(FuemZfmMelder_EventBlink);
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

		#region helping Methods

		/// <summary>
		/// Upper arrow colour: red when the end field is blocked or the direction is
		/// PermissionDirection_Undefined, yellow otherwise.
		/// </summary>
		private ESTWStellwerk.EstwColor GetBlockmelderColorRueckblock()
		{
			ESTWStellwerk.EstwColor color;

			if (this.EndfeldGeblockt == true || this.ActualErlaubnisRichtung == ESTWStellwerk.ErlaubnisRichtung.PermissionDirection_Undefined)
				color = ESTWStellwerk.EstwColor.RedColor;
			else
				color = ESTWStellwerk.EstwColor.YellowColor;

			return color;
		}

		/// <summary>
		/// Lower arrow colour, by the same rule with the start field.
		/// </summary>
		private ESTWStellwerk.EstwColor GetBlockmelderColorVorblock()
		{
			ESTWStellwerk.EstwColor color;

			if (this.AnfangsfeldGeblockt == true || this.ActualErlaubnisRichtung == ESTWStellwerk.ErlaubnisRichtung.PermissionDirection_Undefined)
				color = ESTWStellwerk.EstwColor.RedColor;
			else
				color = ESTWStellwerk.EstwColor.YellowColor;

			return color;
		}

		private ESTWStellwerk.EstwColor GetFuemFarbe()
		{
			ESTWStellwerk.EstwColor color;

			// Aus is never drawn, since painting skips the lamp in that state.
			if (this.Fuemstate == ESTWStellwerk.FuemState.Aus)
				color = ESTWStellwerk.EstwColor.TransparentColor;
			else
				color = ESTWStellwerk.EstwColor.ArrangeRailway;

			return color;
		}

		/// <summary>
		/// Example: own and actual inRichtung1, requested inRichtung2, line free. Neither red test
		/// matches, and the transparent test fails on the requested direction, so the result is
		/// yellow.
		/// </summary>
		private ESTWStellwerk.EstwColor GetGwbNeighborPermissionColor()
		{
			ESTWStellwerk.EstwColor color;

			// The order of these checks matters: PermissionDirection_Undefined and an occupied line with the neighbour
			// holding the permission both give red before the transparent or yellow cases are
			// considered.
			if (this.ActualErlaubnisRichtung == ESTWStellwerk.ErlaubnisRichtung.PermissionDirection_Undefined)
				color = ESTWStellwerk.EstwColor.RedColor;
			else if (StreckeBesetzt == true && this.ActualErlaubnisRichtung != this.OwnErlaubnisRichtung)
				color = ESTWStellwerk.EstwColor.RedColor;
			else if (this.ActualErlaubnisRichtung == this.OwnErlaubnisRichtung && this.ActualErlaubnisRichtung == this.RequestedErlaubnisRichtung)
				color = ESTWStellwerk.EstwColor.TransparentColor;
			else
				color = ESTWStellwerk.EstwColor.YellowColor;

			return color;
		}

		/// <summary>
		/// Example: own inRichtung1, actual and requested inRichtung2. The result is transparent
		/// even with the line occupied, because the occupied-red test needs the actual direction to
		/// equal the own one.
		/// </summary>
		private ESTWStellwerk.EstwColor GetGwbOwnPermissionColor()
		{
			ESTWStellwerk.EstwColor color;

			// This mirrors the neighbour colour: red for PermissionDirection_Undefined or when the line is occupied while
			// the own side holds the permission. It is transparent only when the neighbour holds a
			// settled permission.
			if (this.ActualErlaubnisRichtung == ESTWStellwerk.ErlaubnisRichtung.PermissionDirection_Undefined)
				color = ESTWStellwerk.EstwColor.RedColor;
			else if (StreckeBesetzt == true && this.ActualErlaubnisRichtung == this.OwnErlaubnisRichtung)
				color = ESTWStellwerk.EstwColor.RedColor;
			else if (this.ActualErlaubnisRichtung != this.OwnErlaubnisRichtung && this.ActualErlaubnisRichtung == this.RequestedErlaubnisRichtung)
				color = ESTWStellwerk.EstwColor.TransparentColor;
			else
				color = ESTWStellwerk.EstwColor.YellowColor;

			return color;
		}

		#endregion

		#endregion

		#region mouse handling

		private void Erlaubnisfeld_MouseDown(object sender, MouseEventArgs e)
		{
			MouseButtons mb = e.Button;
			Rectangle hitRect = new Rectangle(ArrangeRailwayHitOffsetPoint, ArrangeRailwayHitSize);

			Point[] points = new Point[1];

			// Rebuilds the paint transform. TransformPoints from Device to World inverts it, so
			// the click point lands in local coordinates comparable with hitRect.
			using (Graphics g = CreateGraphics())
			{
				g.ResetTransform();
				g.TranslateTransform(RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y);
				g.RotateTransform(RotationAngle);
				g.ScaleTransform(ScaleFactor, ScaleFactor);

				points[0] = e.Location;
				g.TransformPoints(CoordinateSpace.World, CoordinateSpace.Device, points);
			}

			// Clicks do nothing without a relay-block data provider and a state provider, and
			// clicks outside the hit rectangle are ignored.
			if (DataProvider is IRelaisblockDataprovider && StateProvider != null)
			{
				if (true == hitRect.Contains(points[0]))
				{
					if (mb == MouseButtons.Right)
					{
						ShowSelectState = true;
						ShowContextMenue(e.Location);
					}
					else if (mb == MouseButtons.Left)
					{
						// A left click appends the plain command to whatever the input line
						// already holds.
						StateProvider.InputLine += this.DataProvider.EstwStellbefehl + this.DataProvider.Stellbefehl;
					}
				}
			}
		}

		private void ShowContextMenue(Point pt)
		{
			if (this.DataProvider is IRelaisblockDataprovider && this.StateProvider != null)
			{
				IRelaisblockDataprovider dataProvider = (IRelaisblockDataprovider)this.DataProvider;

				m_menu.Items.Clear();
				m_menu.Closed += OnContextmenueClosed;

				// The first entry carries the same plain command text that a left click appends,
				// and OnContextmenueClick recognises it by that text.
				var hmenu = m_menu.Items.Add(dataProvider.EstwStellbefehl + dataProvider.Stellbefehl, null, OnContextmenueClick);
				hmenu.DisplayStyle = ToolStripItemDisplayStyle.Text;
				hmenu.BackColor = System.Drawing.Color.DarkGray;
				hmenu.ToolTipText = "Stellbefehl";

				// The prefixed commands are offered only on an empty input line, because choosing
				// one replaces the line instead of appending to it.
				if (String.IsNullOrEmpty(this.StateProvider.InputLine))
				{
					// EA and ES follow the provider's ShowErlaubnisfeld, not this control's
					// property, and the two can differ once the property is set directly.
					if (dataProvider.ShowErlaubnisfeld == true)
					{
						var ea = m_menu.Items.Add("EA", null, OnContextmenueClick) as ToolStripMenuItem;
						ea.DisplayStyle = ToolStripItemDisplayStyle.Text;
						ea.BackColor = System.Drawing.Color.LightGray;
						ea.ToolTipText = "Erlaubnis abgeben";

						var es = m_menu.Items.Add("ES", null, OnContextmenueClick) as ToolStripMenuItem;
						es.DisplayStyle = ToolStripItemDisplayStyle.Text;
						es.BackColor = System.Drawing.Color.LightGray;
						es.ToolTipText = "Erlaubnis synchronisieren";
					}

					// RB, RMA, RML and HRB need a supported end field or a provider-side
					// permission field; HVB below needs the start field instead.
					if (this.SupportEndfeld == true || dataProvider.ShowErlaubnisfeld == true)
					{
						var rb = m_menu.Items.Add("RB", null, OnContextmenueClick) as ToolStripMenuItem;
						rb.DisplayStyle = ToolStripItemDisplayStyle.Text;
						rb.BackColor = System.Drawing.Color.LightGray;
						rb.ToolTipText = "Rückblocken";

						var rma = m_menu.Items.Add("RMA", null, OnContextmenueClick) as ToolStripMenuItem;
						rma.DisplayStyle = ToolStripItemDisplayStyle.Text;
						rma.BackColor = System.Drawing.Color.LightGray;
						rma.ToolTipText = "Räumungsmelder anschalten";

						var rml = m_menu.Items.Add("RML", null, OnContextmenueClick) as ToolStripMenuItem;
						rml.DisplayStyle = ToolStripItemDisplayStyle.Text;
						rml.BackColor = System.Drawing.Color.LightGray;
						rml.ToolTipText = "Räumungsmelder löschen";

						var hrb = m_menu.Items.Add("HRB", null, OnContextmenueClick) as ToolStripMenuItem;
						hrb.DisplayStyle = ToolStripItemDisplayStyle.Text;
						hrb.BackColor = System.Drawing.Color.LightGray;
						hrb.ToolTipText = "Hilfsweise Rückblocken";
					}

					if (this.SupportAnfangsfeld == true || dataProvider.ShowErlaubnisfeld == true)
					{
						var hvb = m_menu.Items.Add("HVB", null, OnContextmenueClick) as ToolStripMenuItem;
						hvb.DisplayStyle = ToolStripItemDisplayStyle.Text;
						hvb.BackColor = System.Drawing.Color.LightGray;
						hvb.ToolTipText = "Hilfsweise Vorblocken";
					}

					if (this.SupportEndfeld == true || dataProvider.ShowErlaubnisfeld == true)
					{
						var rbs = m_menu.Items.Add("RBS", null, OnContextmenueClick) as ToolStripMenuItem;
						rbs.DisplayStyle = ToolStripItemDisplayStyle.Text;
						rbs.BackColor = System.Drawing.Color.LightGray;
						rbs.ToolTipText = "Rückblock sperren";

						var rbe = m_menu.Items.Add("RBE", null, OnContextmenueClick) as ToolStripMenuItem;
						rbe.DisplayStyle = ToolStripItemDisplayStyle.Text;
						rbe.BackColor = System.Drawing.Color.LightGray;
						rbe.ToolTipText = "Rückblock entsperren";
					}
				}

				// The menu opens at the click point on the layer control. ContextMenuVisible stays
				// true until OnContextmenueClosed resets it.
				m_menu.Show(this.m_layerControl, pt);
				this.StateProvider.ContextMenuVisible = true;
			}
		}

		private void OnContextmenueClick(object sender, EventArgs args)
		{
			// Items exist only when ShowContextMenue found an IRelaisblockDataprovider, so the
			// cast assumes that provider is still set.
			var dataProvider = (IRelaisblockDataprovider)this.DataProvider;

			if (sender is ToolStripDropDownItem)
			{
				var menu = (ToolStripDropDownItem)sender;
				if (menu.Text == (dataProvider.EstwStellbefehl + dataProvider.Stellbefehl))
				{
					// The plain entry appends, while every prefixed entry below overwrites the
					// line. Example: for a combined command S, choosing RB sets the line to
					// "RB,S".
					this.StateProvider.InputLine += dataProvider.EstwStellbefehl + dataProvider.Stellbefehl;
				}
				else if (menu.Text == "EA")
				{
					this.StateProvider.InputLine = "EA," + dataProvider.EstwStellbefehl + dataProvider.Stellbefehl;
				}
				else if (menu.Text == "ES")
				{
					this.StateProvider.InputLine = "ES," + dataProvider.EstwStellbefehl + dataProvider.Stellbefehl;
				}
				else if (menu.Text == "RB")
				{
					this.StateProvider.InputLine = "RB," + dataProvider.EstwStellbefehl + dataProvider.Stellbefehl;
				}
				else if (menu.Text == "RMA")
				{
					this.StateProvider.InputLine = "RMA," + dataProvider.EstwStellbefehl + dataProvider.Stellbefehl;
				}
				else if (menu.Text == "RML")
				{
					this.StateProvider.InputLine = "RML," + dataProvider.EstwStellbefehl + dataProvider.Stellbefehl;
				}
				else if (menu.Text == "HRB")
				{
					this.StateProvider.InputLine = "HRB," + dataProvider.EstwStellbefehl + dataProvider.Stellbefehl;
				}
				else if (menu.Text == "HVB")
				{
					this.StateProvider.InputLine = "HVB," + dataProvider.EstwStellbefehl + dataProvider.Stellbefehl;
				}
				else if (menu.Text == "RBS")
				{
					this.StateProvider.InputLine = "RBS," + dataProvider.EstwStellbefehl + dataProvider.Stellbefehl;
				}
				else if (menu.Text == "RBE")
				{
					this.StateProvider.InputLine = "RBE," + dataProvider.EstwStellbefehl + dataProvider.Stellbefehl;
				}

				// The selection highlight set by the right click is cleared after any choice.
				this.ShowSelectState = false;
			}
		}

		private void OnContextmenueClosed(object sender, ToolStripDropDownClosedEventArgs args)
		{
			// Runs on every close, whether or not an item was chosen, and resets both the menu
			// flag and the highlight.
			this.StateProvider.ContextMenuVisible = false;
			this.ShowSelectState = false;
		}

		#endregion

		#region Destructor

		/// <summary>
		/// The base is disposed first, then both blink handlers are removed, so the static event no
		/// longer calls into or holds this control. Once m_bDisposed is set, further calls do
		/// nothing.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (!m_bDisposed)
			{
                base.Dispose(disposing);
				if (disposing)
				{
					if (m_TextBlinkEventHandler != null)
					{
						UiBase.EventBlink -= m_TextBlinkEventHandler;
						m_TextBlinkEventHandler = null;
					}

					if (m_RaeumungsmelderBlinkEventHandler != null)
					{
						UiBase.EventBlink -= m_RaeumungsmelderBlinkEventHandler;
						m_RaeumungsmelderBlinkEventHandler = null;
					}
				}
			}
		}

		/// <summary>
		/// Hides the base Dispose, runs the full disposal once and suppresses finalization.
		/// </summary>
		public new void Dispose()
		{
			if (!m_bDisposed)
			{
				this.Dispose(true);
                GC.SuppressFinalize(this);
			}
		}

		#endregion

		#region Designer Support

		/// <summary>
		/// Wires the only input handler, MouseDown, between a layout suspend and resume.
		/// </summary>
		private void InitializeComponent()
		{
            this.SuspendLayout();
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Erlaubnisfeld_MouseDown);
            this.ResumeLayout(false);

		}

		#endregion

	}

}
