/*
 * Holds a relay block's configuration: XPos, YPos, Winkel, the two names, the Stellbefehl, an
 * ErlaubnisRichtung and three bool switches for the fields it shows or supports. Every property is
 * a plain read-write wrapper with no checks or derived values, so callers must fill each one
 * themselves.
 */
using System;

namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
	#region public RelaisblockDataprovider
	[Serializable]
	public sealed class RelaisblockDataprovider : IRelaisblockDataprovider
	{
		#region IRelaisblockDataprovider Members
		/// <summary>
		/// Unlike the attribute classes, the flags here are stored as bool fields. Every field
		/// starts at its type's default: strings null, coordinates and Winkel zero, flags false.
		/// </summary>
		private string m_Stellbefehl;
		private int m_xPos;
		private int m_yPos;
		private int m_Winkel;
		private string m_strEstwStellbefehl;		// Pendant-Name im ESTW

		private string m_strName;
		private bool m_ShowErlaubnisfeld;
		private bool m_SupportAnfangsfeld;
		private bool m_SupportEndfeld;
		private ErlaubnisRichtung m_OwnErlaubnisRichtung;

		public string Stellbefehl
		{
			get { return m_Stellbefehl; }
			set { m_Stellbefehl = value; }
		}

		public int XPos
		{
			get { return m_xPos; }
			set { m_xPos = value; }
		}

		public int YPos
		{
			get { return m_yPos; }
			set { m_yPos = value; }
		}

		public int Winkel
		{
			get { return m_Winkel; }
			set { m_Winkel = value; }
		}

		public bool ShowErlaubnisfeld
		{
			get { return m_ShowErlaubnisfeld; }
			set { m_ShowErlaubnisfeld = value; }
		}

		public bool SupportAnfangsfeld
		{
			get { return m_SupportAnfangsfeld; }
			set { m_SupportAnfangsfeld = value; }
		}

		public bool SupportEndfeld
		{
			get { return m_SupportEndfeld; }
			set { m_SupportEndfeld = value; }
		}

		public ErlaubnisRichtung OwnErlaubnisRichtung
		{
			get { return m_OwnErlaubnisRichtung; }
			set { m_OwnErlaubnisRichtung = value; }
		}
		#endregion

		#region IDataProvider Members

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
	#endregion
}
