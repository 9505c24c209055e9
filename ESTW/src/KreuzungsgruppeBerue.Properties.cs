/*
 * Defines the properties of a four-leg crossing symbol, used both by the designer and at runtime.
 * Setting DataProvider does three things: it takes the old lead-in paint objects off the layer
 * control, builds up to four new ones, and copies the provider's switch settings into the
 * properties below. Each new paint object is a path that starts at a leg's connection point and
 * continues along points from a crossing data provider. The leg connection points depend only on
 * the mount direction, and they also feed ConnectionPoints. Most setters store a value only when
 * it changes and then repaint this control, the layer control or both. The overlay, selection and
 * hit geometry is fixed, and its setters discard assignments.
 */
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace ESTW
{
	public sealed partial class KreuzungsgruppeBerue : UiBase
	{
		/// <summary>
		/// The setter assigns the base provider first, because the code below reads it back through
		/// base.DataProvider to decide whether it is a crossing provider.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public override ESTW.ClientServerInterfaces.ESTWStellwerk.IDataProvider DataProvider
		{
			get
			{
				return base.DataProvider;
			}
			set
			{
				base.DataProvider = value;
				// Existing lead-in paint objects are removed from the layer control before any new
				// ones are built. A leg that the new provider leaves null or empty is not rebuilt
				// here.
				if (m_PaintObjectKreuzungVorSchenkel1 != null && Layercontrol != null)
				{
					Layercontrol.RemovePaintObject(m_PaintObjectKreuzungVorSchenkel1);
				}
				if (m_PaintObjectKreuzungVorSchenkel2 != null && Layercontrol != null)
				{
					Layercontrol.RemovePaintObject(m_PaintObjectKreuzungVorSchenkel2);
				}
				if (m_PaintObjectKreuzungVorSchenkel3 != null && Layercontrol != null)
				{
					Layercontrol.RemovePaintObject(m_PaintObjectKreuzungVorSchenkel3);
				}
				if (m_PaintObjectKreuzungVorSchenkel4 != null && Layercontrol != null)
				{
					Layercontrol.RemovePaintObject(m_PaintObjectKreuzungVorSchenkel4);
				}
				// Only an IKreuzungsDataprovider supplies lead-in paths and switch settings. With
				// any other provider, or null, the old paint objects are only removed and the
				// settings below keep their values.
				if (base.DataProvider is IKreuzungsDataprovider iKreuzungsDataprovider)
				{
					if (iKreuzungsDataprovider.KreuzungVorSchenkel1 != null && iKreuzungsDataprovider.KreuzungVorSchenkel1.Length != 0)
					{
						// The path has one more point than the provider array. Index 0 is the
						// leg's connection point, rotated and shifted into layer coordinates by
						// Location plus 100 on each axis, and the provider points follow
						// unchanged. For example, if GetRotatedPoint returned (16, 0) and Location
						// were (200, 300), the path would start at (316, 400).
						m_PaintObjectKreuzungVorSchenkel1 = LayerControl.CreatePaintObject(this, Name + "KreuzungVorSchenkel1");
						PointF[] vorSchenkel1Path = new PointF[iKreuzungsDataprovider.KreuzungVorSchenkel1.Length + 1];
						vorSchenkel1Path[0] = GetRotatedPoint(Weichenschenkel1Point);
						vorSchenkel1Path[0].X += (float)Location.X + 100f;
						vorSchenkel1Path[0].Y += (float)Location.Y + 100f;
						for (int i = 0; i < iKreuzungsDataprovider.KreuzungVorSchenkel1.Length; i++)
						{
							vorSchenkel1Path[i + 1] = iKreuzungsDataprovider.KreuzungVorSchenkel1[i];
						}
						m_PaintObjectKreuzungVorSchenkel1.AddGraphicPath(vorSchenkel1Path);
						// The paint object always receives its path, but it is registered only
						// when a layer control exists.
						if (Layercontrol != null)
						{
							Layercontrol.AddPaintObject(m_PaintObjectKreuzungVorSchenkel1);
						}
					}
					// Leg 2 goes through the same steps as leg 1, starting from
					// Weichenschenkel2Point.
					if (iKreuzungsDataprovider.KreuzungVorSchenkel2 != null && iKreuzungsDataprovider.KreuzungVorSchenkel2.Length != 0)
					{
						m_PaintObjectKreuzungVorSchenkel2 = LayerControl.CreatePaintObject(this, Name + "KreuzungVorSchenkel2");
						PointF[] vorSchenkel2Path = new PointF[iKreuzungsDataprovider.KreuzungVorSchenkel2.Length + 1];
						vorSchenkel2Path[0] = GetRotatedPoint(Weichenschenkel2Point);
						vorSchenkel2Path[0].X += (float)Location.X + 100f;
						vorSchenkel2Path[0].Y += (float)Location.Y + 100f;
						for (int i = 0; i < iKreuzungsDataprovider.KreuzungVorSchenkel2.Length; i++)
						{
							vorSchenkel2Path[i + 1] = iKreuzungsDataprovider.KreuzungVorSchenkel2[i];
						}
						m_PaintObjectKreuzungVorSchenkel2.AddGraphicPath(vorSchenkel2Path);
						if (Layercontrol != null)
						{
							Layercontrol.AddPaintObject(m_PaintObjectKreuzungVorSchenkel2);
						}
					}
					// Leg 3 goes through the same steps, starting from Weichenschenkel3Point.
					if (iKreuzungsDataprovider.KreuzungVorSchenkel3 != null && iKreuzungsDataprovider.KreuzungVorSchenkel3.Length != 0)
					{
						m_PaintObjectKreuzungVorSchenkel3 = LayerControl.CreatePaintObject(this, Name + "KreuzungVorSchenkel3");
						PointF[] vorSchenkel3Path = new PointF[iKreuzungsDataprovider.KreuzungVorSchenkel3.Length + 1];
						vorSchenkel3Path[0] = GetRotatedPoint(Weichenschenkel3Point);
						vorSchenkel3Path[0].X += (float)Location.X + 100f;
						vorSchenkel3Path[0].Y += (float)Location.Y + 100f;
						for (int i = 0; i < iKreuzungsDataprovider.KreuzungVorSchenkel3.Length; i++)
						{
							vorSchenkel3Path[i + 1] = iKreuzungsDataprovider.KreuzungVorSchenkel3[i];
						}
						m_PaintObjectKreuzungVorSchenkel3.AddGraphicPath(vorSchenkel3Path);
						if (Layercontrol != null)
						{
							Layercontrol.AddPaintObject(m_PaintObjectKreuzungVorSchenkel3);
						}
					}
					// Leg 4 goes through the same steps, starting from Weichenschenkel4Point.
					if (iKreuzungsDataprovider.KreuzungVorSchenkel4 != null && iKreuzungsDataprovider.KreuzungVorSchenkel4.Length != 0)
					{
						m_PaintObjectKreuzungVorSchenkel4 = LayerControl.CreatePaintObject(this, Name + "KreuzungVorSchenkel4");
						PointF[] vorSchenkel4Path = new PointF[iKreuzungsDataprovider.KreuzungVorSchenkel4.Length + 1];
						vorSchenkel4Path[0] = GetRotatedPoint(Weichenschenkel4Point);
						vorSchenkel4Path[0].X += (float)Location.X + 100f;
						vorSchenkel4Path[0].Y += (float)Location.Y + 100f;
						for (int i = 0; i < iKreuzungsDataprovider.KreuzungVorSchenkel4.Length; i++)
						{
							vorSchenkel4Path[i + 1] = iKreuzungsDataprovider.KreuzungVorSchenkel4[i];
						}
						m_PaintObjectKreuzungVorSchenkel4.AddGraphicPath(vorSchenkel4Path);
						if (Layercontrol != null)
						{
							Layercontrol.AddPaintObject(m_PaintObjectKreuzungVorSchenkel4);
						}
					}
					// A provider that is not a crossing switch gives a DriveCount of 0, whatever
					// drive count it reports.
					DriveCount = (iKreuzungsDataprovider.IsKreuzungsweiche ? iKreuzungsDataprovider.DriveCount : 0);
					CrossingSwitchtype = iKreuzungsDataprovider.CrossingSwitchtype;
					ShowTextOnRightSide = iKreuzungsDataprovider.ShowTextOnRightSide;
					SupportGfmStrang1 = iKreuzungsDataprovider.SupportGfmStrang1;
					SupportGfmStrang2 = iKreuzungsDataprovider.SupportGfmStrang2;
					SupportGfmStrang3 = iKreuzungsDataprovider.SupportGfmStrang3;
					SupportGfmStrang4 = iKreuzungsDataprovider.SupportGfmStrang4;
					EkwType = iKreuzungsDataprovider.EkwTyp;
					// For a crossing switch whose drive count is not 1, the leg command string is
					// "AB" for a DKW and "A" for every other type. In all other cases it keeps its
					// previous value.
					if (DriveCount != 1 && iKreuzungsDataprovider.IsKreuzungsweiche)
					{
						m_strSchenkelStellbefehl = ((CrossingSwitchtype == KreuzungsweichenTyp.DKW) ? "AB" : "A");
					}
				}
				// Assigning the property to itself runs its setter again with its current value,
				// after the drive count and the other settings above have been updated.
				WeichenueberwachungAB_A = WeichenueberwachungAB_A;
			}
		}

		/// <summary>
		/// Leg 4 connection point, relative to the symbol: (7, 14) for Mount_linksobenrechtsunten
		/// and (-7, 14) for every other mount direction.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[ESTWBrowsable(false)]
		public PointF Weichenschenkel4Point => Mountdirection switch
		{
			MountDirection.Mount_linksobenrechtsunten => new PointF(7f, 14f), 
			_ => new PointF(-7f, 14f), 
		};

		/// <summary>
		/// Leg 3 sits 14 units above the centre, at X -7 for Mount_linksobenrechtsunten and X 7
		/// otherwise.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ESTWBrowsable(false)]
		[Browsable(false)]
		public PointF Weichenschenkel3Point => Mountdirection switch
		{
			MountDirection.Mount_linksobenrechtsunten => new PointF(-7f, -14f), 
			_ => new PointF(7f, -14f), 
		};

		/// <summary>
		/// Leg 2 lies on the horizontal axis: (-17, 0) for Mount_linksobenrechtsunten and (16, 0)
		/// otherwise.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ESTWBrowsable(false)]
		[Browsable(false)]
		public PointF Weichenschenkel2Point => Mountdirection switch
		{
			MountDirection.Mount_linksobenrechtsunten => new PointF(-17f, 0f), 
			_ => new PointF(16f, 0f), 
		};

		/// <summary>
		/// A new array is built on each read, in leg order 1 to 4, so index i pairs with the
		/// provider's KreuzungVorSchenkel(i+1).
		/// </summary>
		[ReadOnly(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[ESTWBrowsable(false)]
		public override PointF[] ConnectionPoints => new PointF[4] { Weichenschenkel1Point, Weichenschenkel2Point, Weichenschenkel3Point, Weichenschenkel4Point };

		/// <summary>
		/// Leg 1 lies on the horizontal axis, opposite leg 2: (16, 0) for
		/// Mount_linksobenrechtsunten and (-16, 0) otherwise.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[ESTWBrowsable(false)]
		public PointF Weichenschenkel1Point => Mountdirection switch
		{
			MountDirection.Mount_linksobenrechtsunten => new PointF(16f, 0f), 
			_ => new PointF(-16f, 0f), 
		};

		/// <summary>
		/// Fixed at (-15, -28). Assignments are ignored, so the reset below changes nothing and
		/// ShouldSerializeSelectStateOffsetPoint always returns false.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[ESTWBrowsable(false)]
		public override Point SelectStateOffsetPoint
		{
			get
			{
				return new Point(-15, -28);
			}
			set
			{
			}
		}

		public override void ResetSelectStateOffsetPoint()
		{
			SelectStateOffsetPoint = new Point(-15, -28);
		}

		public override bool ShouldSerializeSelectStateOffsetPoint()
		{
			return !SelectStateOffsetPoint.Equals(new Point(-15, -28));
		}

		/// <summary>
		/// Fixed in the same way as SelectStateOffsetPoint: (-15, -28), assignments discarded, and
		/// never serialized.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[ESTWBrowsable(false)]
		public override Point OverlayOffsetPoint
		{
			get
			{
				return new Point(-15, -28);
			}
			set
			{
			}
		}

		public override void ResetOverlayOffsetPoint()
		{
			OverlayOffsetPoint = new Point(-15, -28);
		}

		public override bool ShouldSerializeOverlayOffsetPoint()
		{
			return !OverlayOffsetPoint.Equals(new Point(-15, -28));
		}

		/// <summary>
		/// The overlay and selection areas share a fixed 32 by 56 size. Their setters discard
		/// values, so both ShouldSerialize methods always return false.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[ESTWBrowsable(false)]
		public override Size OverlaySize
		{
			get
			{
				return new Size(32, 56);
			}
			set
			{
			}
		}

		public override void ResetOverlaySize()
		{
			OverlaySize = new Size(32, 56);
		}

		public override bool ShouldSerializeOverlaySize()
		{
			return !OverlaySize.Equals(new Size(32, 56));
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[ESTWBrowsable(false)]
		public override Size SelectStateSize
		{
			get
			{
				return new Size(32, 56);
			}
			set
			{
			}
		}

		public override void ResetSelectStateSize()
		{
			SelectStateSize = new Size(32, 56);
		}

		public override bool ShouldSerializeSelectStateSize()
		{
			return !SelectStateSize.Equals(new Size(32, 56));
		}

		/// <summary>
		/// The symbol hit offset and size are both fixed at zero, and their setters discard values.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[ESTWBrowsable(false)]
		public override Point SymbolHitOffsetPoint
		{
			get
			{
				return new Point(0, 0);
			}
			set
			{
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[ESTWBrowsable(false)]
		public override Size SymbolHitSize
		{
			get
			{
				return new Size(0, 0);
			}
			set
			{
			}
		}

		/// <summary>
		/// Changing the lock repaints both this control and the layer control. Assigning the same
		/// value does nothing.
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
			get
			{
				return m_bChangePositionProtection;
			}
			set
			{
				if (m_bChangePositionProtection != value)
				{
					m_bChangePositionProtection = value;
					Invalidate();
					m_layerControl.Invalidate();
				}
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue("")]
		[Category("ESTWDesigner")]
		[Description("Merker Text z.B. OB=Oberleitung fehlt (default = Leertext)")]
		[DisplayName("Merker")]
		[ESTWBrowsable(true)]
		[Browsable(true)]
		public string Merker
		{
			get
			{
				return m_Merker;
			}
			set
			{
				if (!(m_Merker != value))
				{
					return;
				}
				// When the marker changes, the railway hit size and offset are zeroed before the
				// new text is stored.
				m_arrangeRailwayHitSize = new Size(0, 0);
				m_arrangeRailwayHitOffsetPoint = new Point(0, 0);
				m_Merker = value;
				// Each existing lead-in paint object gets OberleitungOff from whether the new
				// marker contains "OB". Legs without a paint object are skipped.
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

		/// <summary>
		/// Returns the marker with every "OB " and then every remaining "OB" removed. If something
		/// was removed and text is left, a trailing space is added. For example, "OB Gs" gives "Gs
		/// ", "OB" gives "", "Gs" stays "Gs", and null or empty is returned unchanged.
		/// </summary>
		private string MerkerText
		{
			get
			{
				string text = Merker;
				if (!string.IsNullOrEmpty(Merker))
				{
					text = Merker.Replace("OB ", "");
					text = text.Replace("OB", "");
					if (text != Merker && text != "")
					{
						text += " ";
					}
				}
				return text;
			}
		}

		/// <summary>
		/// True when the cleaned text differs from Merker, which means "OB" appears anywhere, even
		/// inside a longer word: "XOBY" becomes "XY " and counts.
		/// </summary>
		private bool MerkerTextObExist => MerkerText != Merker;

		/// <summary>
		/// The four GFM strand flags are also copied from the data provider when it is set. Each
		/// one repaints both surfaces only when it changes.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(true)]
		[Category("ESTWDesigner")]
		[Description("Kreuzung hat Gleisfreimeldung am Strang 1 (default = true)")]
		[DisplayName("GFM Strang 1 vorhanden")]
		[ESTWBrowsable(true)]
		[Browsable(true)]
		public bool SupportGfmStrang1
		{
			get
			{
				return m_SupportGfmStrang1;
			}
			set
			{
				if (m_SupportGfmStrang1 != value)
				{
					m_SupportGfmStrang1 = value;
					Invalidate();
					m_layerControl.Invalidate();
				}
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(true)]
		[Category("ESTWDesigner")]
		[Description("Kreuzung hat Gleisfreimeldung am Strang 2 (default = true)")]
		[DisplayName("GFM Strang 2 vorhanden")]
		[ESTWBrowsable(true)]
		[Browsable(true)]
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

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(true)]
		[Category("ESTWDesigner")]
		[Description("Kreuzung hat Gleisfreimeldung am Strang 3 (default = true)")]
		[DisplayName("GFM Strang 3 vorhanden")]
		[ESTWBrowsable(true)]
		[Browsable(true)]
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

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(true)]
		[Category("ESTWDesigner")]
		[Description("Kreuzung hat Gleisfreimeldung am Strang 4 (default = true)")]
		[DisplayName("GFM Strang 4 vorhanden")]
		[ESTWBrowsable(true)]
		[Browsable(true)]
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
		/// The drive lock repaints both this control and the layer control, and only on change.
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
			get
			{
				return m_bRoadProtection;
			}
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
		/// Also sets the AB/A lock blinking flag to the same value. It repaints only this control,
		/// not the layer control.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(false)]
		[Category("ESTWDesigner")]
		[Description("Aufforderung zum Umstellen A/B oder A (default = false)")]
		[DisplayName("Umstellaufforderung A/B oder A")]
		[ESTWBrowsable(true)]
		[Browsable(true)]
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
					m_bVerschlussBlinkingAB_A = value;
					Invalidate();
				}
			}
		}

		/// <summary>
		/// Counterpart for C/D or B: it sets the CD/B lock blinking flag to the same value and
		/// repaints only this control.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(false)]
		[Category("ESTWDesigner")]
		[Description("Aufforderung zum Umstellen C/D oder B (default = false)")]
		[DisplayName("Umstellaufforderung C/D oder B")]
		[ESTWBrowsable(true)]
		[Browsable(true)]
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
					m_bVerschlussBlinkingCD_B = value;
					Invalidate();
				}
			}
		}

		/// <summary>
		/// A change in occupancy repaints both this control and the layer control.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(false)]
		[Category("ESTWDesigner")]
		[Description("Weiche durch Zug/Lok besetzt (default = false)")]
		[DisplayName("Besetzt")]
		[ESTWBrowsable(true)]
		[Browsable(true)]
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
					m_bOccupyStatus = value;
					Invalidate();
					m_layerControl.Invalidate();
				}
			}
		}

		/// <summary>
		/// A new type zeroes the cached text and railway hit areas and repaints only this control.
		/// When DataProvider is set, DKW also selects the "AB" command string.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(KreuzungsweichenTyp.DKW)]
		[Category("ESTWDesigner")]
		[Description("Umstellmöglichkeiten der Kreuzungsweiche (default = DKW)")]
		[DisplayName("Kreuzungsweichen Typ")]
		[ESTWBrowsable(true)]
		[Browsable(true)]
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
		/// Hidden from the ESTW property list. Reads and writes pass straight to the base property.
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
				base.TextColor = value;
			}
		}

		/// <summary>
		/// Unlike most setters here, this one runs in full on every assignment, even when the text
		/// is unchanged.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue("XXX")]
		[Category("ESTWDesigner")]
		[Description("Text (default = XXX)")]
		[DisplayName("Symbol Text")]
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
				m_arrangeRailwayHitSize = new Size(0, 0);
				m_arrangeRailwayHitOffsetPoint = new Point(0, 0);
				base.Text = value;
				// While initializing, only the base text is set. Afterwards the cached text
				// rectangle is cleared and the layer control is repainted.
				if (!m_bInitializing)
				{
					m_rectText = default(Rectangle);
					m_layerControl.Invalidate();
				}
			}
		}

		/// <summary>
		/// A changed brush is pushed to each existing lead-in paint object before it is stored on
		/// the base, so the legs and the symbol use the same selection fill.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(SelectStateBrushType.Hatch)]
		[Category("ESTWDesigner")]
		[Description("SelectState Brush (default = Hatch) für den ESTW SelectState")]
		[DisplayName("Selektion Füllmuster")]
		[ESTWBrowsable(true)]
		[Browsable(true)]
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
		/// Switching sides zeroes the cached text and railway hit areas, as a type change does, and
		/// repaints only this control.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(false)]
		[Category("ESTWDesigner")]
		[Description("Symbol Text Anordnung rechts/links bei Anzahl Antriebe = 1 auswählen (default = false)")]
		[DisplayName("Symbol Text Anordnung Rechts")]
		[ESTWBrowsable(true)]
		[Browsable(true)]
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
		/// This toggle repaints only this control.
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
			get
			{
				return m_bShowHitAreas;
			}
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
		/// Always reads false, and assignments are discarded.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(false)]
		[Category("ESTWDesigner")]
		[Description("Weichenlaufkette Ausleuchtung anzeigen (default = false)")]
		[DisplayName("Weichenlaufkette ein/aus")]
		[ESTWBrowsable(true)]
		[Browsable(true)]
		public bool ShowWeichenlaufkette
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
		/// A change in illumination repaints both this control and the layer control.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(KreuzungsweichenAusleuchtung.Kreuzung1und2waagrecht)]
		[Category("ESTWDesigner")]
		[Description("Farbrahmensymbol ändern (default = Kreuzung1und2waagrecht)")]
		[DisplayName("Farbrahmen Weichenlage")]
		[ESTWBrowsable(true)]
		[Browsable(true)]
		public KreuzungsweichenAusleuchtung OverlaySwitchIllumination
		{
			get
			{
				return m_OverlaySwitchIllumination;
			}
			set
			{
				if (m_OverlaySwitchIllumination != value)
				{
					m_OverlaySwitchIllumination = value;
					Invalidate();
					m_layerControl.Invalidate();
				}
			}
		}

		/// <summary>
		/// Trailed state of drive AB/A. When DriveCount is 1, setting it also writes
		/// AufgefahrenCD_B, and setting AufgefahrenCD_B also writes this one.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(false)]
		[Category("ESTWDesigner")]
		[Description("Auffahr Status A/B oder A ändern (default = false)")]
		[DisplayName("Auffahr Status A/B oder A")]
		[ESTWBrowsable(true)]
		[Browsable(true)]
		public bool AufgefahrenAB_A
		{
			get
			{
				return m_AufgefahrenAB_A;
			}
			set
			{
				// Blinking is worked out on every assignment, even when the value is unchanged.
				// The symbol stops blinking only when both trailed flags are false and both
				// monitoring flags are set; with a single drive the other trailed flag only mirrors
				// this one and is skipped. The blink phase is always restarted at the on state.
				if (!(!value && (DriveCount == 1 || !AufgefahrenCD_B) && WeichenueberwachungAB_A) || !WeichenueberwachungCD_B)
				{
					// Example: DriveCount 2, AufgefahrenCD_B true, both monitoring flags true,
					// value false. The middle test fails, so the symbol keeps blinking until CD_B
					// is also cleared.
					m_bSymbolBlinking = true;
					m_bBlinkState = true;
				}
				else
				{
					m_bSymbolBlinking = false;
					m_bBlinkState = true;
				}
				// The blink decision above uses the AufgefahrenCD_B stored before this call. The
				// new value is written only when it differs, and only then is the control
				// repainted, even though the blink flags were already set.
				if (m_AufgefahrenAB_A != value)
				{
					m_AufgefahrenAB_A = value;
					if (DriveCount == 1)
					{
						m_AufgefahrenCD_B = value;
					}
					Invalidate();
				}
			}
		}

		/// <summary>
		/// Counterpart for drive CD/B. Its blink test mirrors the one in AufgefahrenAB_A, with
		/// AufgefahrenAB_A as the other trailed flag, and it still requires both monitoring flags.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(false)]
		[Category("ESTWDesigner")]
		[Description("Auffahr Status C/D oder B ändern (default = false)")]
		[DisplayName("Auffahr Status C/D oder B")]
		[ESTWBrowsable(true)]
		[Browsable(true)]
		public bool AufgefahrenCD_B
		{
			get
			{
				return m_AufgefahrenCD_B;
			}
			set
			{
				// Example: DriveCount 1, value false, both monitoring flags true. The other flag
				// is not checked, so blinking stops even if AufgefahrenAB_A is still true. If the
				// value changed, the code below then writes it to AufgefahrenAB_A as well.
				if (!(!value && (DriveCount == 1 || !AufgefahrenAB_A) && WeichenueberwachungAB_A) || !WeichenueberwachungCD_B)
				{
					m_bSymbolBlinking = true;
					m_bBlinkState = true;
				}
				else
				{
					m_bSymbolBlinking = false;
					m_bBlinkState = true;
				}
				if (m_AufgefahrenCD_B != value)
				{
					m_AufgefahrenCD_B = value;
					if (DriveCount == 1)
					{
						m_AufgefahrenAB_A = value;
					}
					Invalidate();
				}
			}
		}
	}
}
