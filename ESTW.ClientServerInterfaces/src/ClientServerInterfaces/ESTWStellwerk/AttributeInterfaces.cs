/*
 * Serializable attribute classes for display objects, plus one plain data holder. Each attribute
 * class derives from ObjectAttribute and implements Clone through a private copy constructor. That
 * constructor first hands the source's EstwStellbefehl, Stellbefehl and ObjType to SetValues, then
 * copies its own fields. The copy constructors read only through the interface, so any
 * implementation of that interface can be copied, not just the concrete class. Boolean state is
 * kept in byte fields, and strings and arrays are copied by reference.
 */
using System;

namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
	/// <summary>
	/// Track state for display: occupancy, locking, selection, overlay, route use, train number,
	/// train symbols and the Zuglenkung state.
	/// </summary>
	[Serializable]
	public sealed class TrackAttribute : ObjectAttribute, ITrackAttribute
	{
		#region private Member

		private string m_Merker;
		private  EstwColor m_OverlayColor;
		private SelectStateBrushType m_SelectStateBrush;
		/// <summary>
		/// Each byte flag holds 1 for true and 0 for false. Its property getter tests == 1, so only
		/// 1 reads as true, and the setter writes exactly 1 or 0.
		/// </summary>
		private byte m_OccupyStatus;
		private byte m_RoadProtection;
		private byte m_ShowOverlay;
		private byte m_ShowSelectState;
		private byte m_ShowWeichenlaufkette;
		private byte m_UsedByArrangeRailway;
		private byte m_UsedByCompleteRailway;
		private byte m_Verschluss;
		/// <summary>
		/// New instances start with ImBereichOhneSteuerdaten and empty, not null, train number and
		/// symbol strings. Merker, OverlayColor and the byte flags start at their type defaults.
		/// </summary>
		private ZuglenkungState m_ZuglenkungState = ZuglenkungState.ImBereichOhneSteuerdaten;
		private string m_Zugnummer = "";
		private byte m_ZugnummerBlinkend;
		private string m_ZugSymbolName = "";

		private byte m_ShowMerkerSelectState;
		private byte m_ShowText;
		private byte m_onlyShowZn;
		/// <summary>
		/// Both arrays stay null until they are set; no default array is created.
		/// </summary>
		private string[] m_zugnummernIds;
		private string[] m_ZugSymbolNames;

		#endregion

		#region public Properties

		public TrackAttribute()
		{}

		/// <summary>
		/// The constructor has no access modifier, so it is private and is reached only through
		/// Clone.
		/// </summary>
		TrackAttribute(ITrackAttribute copyObject)
		{
			// SetValues must run here because the copy constructor does not chain to a base
			// constructor that copies the base fields.
			SetValues(copyObject.EstwStellbefehl, copyObject.Stellbefehl, copyObject.ObjType);
			this.m_Merker = copyObject.Merker;
			this.m_OverlayColor = copyObject.OverlayColor;
			this.m_SelectStateBrush = copyObject.SelectStateBrush;
			// Flags are copied through the bool properties, so the copy's bytes are normalised to
			// 1 or 0 whatever the source stored.
			this.OccupyStatus = copyObject.OccupyStatus;
			this.RoadProtection = copyObject.RoadProtection;
			this.ShowOverlay = copyObject.ShowOverlay;
			this.ShowSelectState = copyObject.ShowSelectState;
			this.ShowWeichenlaufkette = copyObject.ShowWeichenlaufkette;
			this.UsedByArrangeRailway = copyObject.UsedByArrangeRailway;
			this.UsedByCompleteRailway = copyObject.UsedByCompleteRailway;
			this.Verschluss = copyObject.Verschluss;
			ShowMerkerSelectState = copyObject.ShowMerkerSelectState;
			ShowText = copyObject.ShowText;
			this.m_ZuglenkungState = copyObject.Zuglenkungstate;
			this.m_Zugnummer = copyObject.Zugnummer;
			OnlyShowZn = copyObject.OnlyShowZn;
			ZugnummerBlinkend = copyObject.ZugnummerBlinkend;
			ZugSymbolName = copyObject.ZugSymbolName;
			// These assignments share array instances, so changing an element in the clone also
			// changes it in the source.
			ZugnummernIds = copyObject.ZugnummernIds;
			ZugSymbolNames = copyObject.ZugSymbolNames;
		}

		#region neue Attribute
		public string Merker
		{
			get { return m_Merker; }
			set
			{
				m_Merker = value;
			}
		}

		public bool ShowMerkerSelectState
		{
			get { return m_ShowMerkerSelectState == 1; }
			set
			{
				if (value == true)
					m_ShowMerkerSelectState = 1;
				else
					m_ShowMerkerSelectState = 0;
			}
		}

		public bool OnlyShowZn
		{
			get { return m_onlyShowZn == 1; }
			set
			{
				if (value) m_onlyShowZn = 1;
				else m_onlyShowZn = 0;
			}
		}

		public bool ShowText
		{
			get { return m_ShowText == 1; }
			set
			{
				if (value == true)
					m_ShowText = 1;
				else
					m_ShowText = 0;
			}
		}
		#endregion

		public SelectStateBrushType SelectStateBrush
		{
			get
			{
				return m_SelectStateBrush;
			}
			set
			{
				m_SelectStateBrush = value;
			}
		}

		public EstwColor OverlayColor
		{
			get
			{
				return m_OverlayColor;
			}
			set
			{
				m_OverlayColor = value;
			}
		}

		public bool OccupyStatus
		{
			get { return m_OccupyStatus == 1; }
			set
			{
				if (value == true)
					m_OccupyStatus = 1;
				else
					m_OccupyStatus = 0;
			}
		}

		public bool RoadProtection
		{
			get { return m_RoadProtection == 1; }
			set
			{
				if (value == true)
					m_RoadProtection = 1;
				else
					m_RoadProtection = 0;
			}
		}

		public bool ShowOverlay
		{
			get { return m_ShowOverlay == 1; }
			set
			{
				if (value == true)
					m_ShowOverlay = 1;
				else
					m_ShowOverlay = 0;
			}
		}

		public bool ShowSelectState
		{
			get { return m_ShowSelectState == 1; }
			set
			{
				if (value == true)
					m_ShowSelectState = 1;
				else
					m_ShowSelectState = 0;
			}
		}

		public bool ShowWeichenlaufkette
		{
			get { return m_ShowWeichenlaufkette == 1; }
			set
			{
				if (value == true)
					m_ShowWeichenlaufkette = 1;
				else
					m_ShowWeichenlaufkette = 0;
			}
		}

		public bool UsedByArrangeRailway
		{
			get { return m_UsedByArrangeRailway == 1; }
			set
			{
				if (value == true)
					m_UsedByArrangeRailway = 1;
				else
					m_UsedByArrangeRailway = 0;
			}
		}

		public bool UsedByCompleteRailway
		{
			get { return m_UsedByCompleteRailway == 1; }
			set
			{
				if (value == true)
					m_UsedByCompleteRailway = 1;
				else
					m_UsedByCompleteRailway = 0;
			}
		}

		public bool Verschluss
		{
			get { return m_Verschluss == 1; }
			set
			{
				if (value == true)
					m_Verschluss = 1;
				else
					m_Verschluss = 0;
			}
		}

		public ZuglenkungState Zuglenkungstate
		{
			get
			{
				return m_ZuglenkungState;
			}
			set
			{
				m_ZuglenkungState = value;
			}
		}

		public string Zugnummer
		{
			get
			{
				return m_Zugnummer;
			}
			set
			{
				m_Zugnummer = value;
			}
		}

		public bool ZugnummerBlinkend
		{
			get { return m_ZugnummerBlinkend == 1; }
			set
			{
				if (value == true)
					m_ZugnummerBlinkend = 1;
				else
					m_ZugnummerBlinkend = 0;
			}
		}

		public string ZugSymbolName
		{
			get
			{
				return m_ZugSymbolName;
			}
			set
			{
				m_ZugSymbolName = value;
			}
		}

		public string[] ZugnummernIds
		{
			get { return m_zugnummernIds; }
			set { m_zugnummernIds = value; }
		}

		public string[] ZugSymbolNames
		{
			get { return m_ZugSymbolNames; }
			set { m_ZugSymbolNames = value; }
		}


		#endregion

		#region ICloneable Members

		/// <summary>
		/// Returns a new TrackAttribute built from this one. Strings and arrays are shared with the
		/// original, not duplicated.
		/// </summary>
		public override object Clone()
		{
			return new TrackAttribute(this);
		}
		#endregion
	}

	/// <summary>
	/// Holds a signal sign and a SignalstoerungState. Clone copies both after the base values.
	/// </summary>
	[Serializable]
	public sealed class VorsignalAttribute : ObjectAttribute, IVorsignalAttribute
	{
		private SignalSign m_Signalsign;
		private SignalstoerungState m_VorsignalStoerung;

		public VorsignalAttribute()
		{}
		private VorsignalAttribute(IVorsignalAttribute copyObject)
		{
			SetValues(copyObject.EstwStellbefehl, copyObject.Stellbefehl, copyObject.ObjType);
			this.m_Signalsign = copyObject.Signalsign;
			m_VorsignalStoerung = copyObject.VorsignalStoerung;
		}

		public SignalSign Signalsign
		{
			get
			{
				return m_Signalsign;
			}
			set
			{
				m_Signalsign = value;
			}
		}

		public SignalstoerungState VorsignalStoerung
		{
			get
			{
				return m_VorsignalStoerung;
			}
			set
			{
				m_VorsignalStoerung = value;
			}
		}

		#region ICloneable Members

		public override object Clone()
		{
			return new VorsignalAttribute(this);
		}
		#endregion
	}

	/// <summary>
	/// Holds an object name, a Merker and a marked Merker as plain strings, with null as the
	/// default for each.
	/// </summary>
	[Serializable]
	public sealed class VqMerkerTextAttribute : ObjectAttribute, IVqMerkerTextAttribute
	{
		private string m_ObjectName;
		private string m_Merker;
		private string m_MarkierterMerker;

		public VqMerkerTextAttribute()
		{
		}

		VqMerkerTextAttribute(IVqMerkerTextAttribute copyObject)
		{
			SetValues(copyObject.EstwStellbefehl, copyObject.Stellbefehl, copyObject.ObjType);
			this.m_ObjectName = copyObject.ObjectName;
			this.m_Merker = copyObject.Merker;
			m_MarkierterMerker = copyObject.MarkierterMerker;
		}

		public string ObjectName
		{
			get
			{
				return m_ObjectName;
			}
			set
			{
				m_ObjectName = value;
			}
		}

		public string Merker
		{
			get { return m_Merker; }
			set
			{
				m_Merker = value;
			}
		}
		public string MarkierterMerker
		{
			get { return m_MarkierterMerker; }
			set
			{
				m_MarkierterMerker = value;
			}
		}

		#region ICloneable Members

		public override object Clone()
		{
			return new VqMerkerTextAttribute(this);
		}
		#endregion
	}

	[Serializable]
	public sealed class ZfmAttribute : ObjectAttribute, IZfmAttribute
	{
		/// <summary>
		/// A new instance starts in AUS until Zfmstate is set.
		/// </summary>
		private ZfmState m_ZfmState = ZfmState.AUS;

		public ZfmAttribute()
		{}

		private ZfmAttribute(IZfmAttribute copyObject)
		{
			SetValues(copyObject.EstwStellbefehl, copyObject.Stellbefehl, copyObject.ObjType);
			this.m_ZfmState = copyObject.Zfmstate;
		}

		public ZfmState Zfmstate
		{
			get
			{
				return m_ZfmState;
			}
			set
			{
				m_ZfmState = value;
			}
		}
		#region ICloneable Members

		public override object Clone()
		{
			return new ZfmAttribute(this);
		}
		#endregion
	}

	/// <summary>
	/// Plain holder for position, angle, name and command strings. It is not an ObjectAttribute and
	/// offers no Clone. Unset ints read 0 and unset strings read null.
	/// </summary>
	[Serializable]
	public sealed class ZfmDataProvider : IZfmDataProvider
	{
		#region private Member

		private string m_Stellbefehl;
		private int m_xPos;
		private int m_yPos;
		private int m_Winkel;
		private string m_strEstwStellbefehl;
		private string m_strName;
		#endregion

		#region IZfmDataProvider Member

		public int XPos
		{
			get
			{
				return m_xPos;
			}
			set
			{
				m_xPos = value;
			}
		}

		public int YPos
		{
			get
			{
				return m_yPos;
			}
			set
			{
				m_yPos = value;
			}
		}

		public int Winkel
		{
			get
			{
				return m_Winkel;
			}
			set
			{
				m_Winkel = value;
			}
		}

		#endregion

		#region IDataProvider Member

		public string EstwStellbefehl
		{
			get
			{
				return m_strEstwStellbefehl;
			}
			set
			{
				m_strEstwStellbefehl = value;
			}
		}

		public string Stellbefehl
		{
			get
			{
				return m_Stellbefehl;
			}
			set
			{
				m_Stellbefehl = value;
			}
		}

		public string Name
		{
			get
			{
				return m_strName;
			}
			set
			{
				m_strName = value;
			}
		}
		#endregion
	}
}
