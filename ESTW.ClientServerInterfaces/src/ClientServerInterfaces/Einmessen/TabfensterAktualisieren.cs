/*
 * Serializable request carrying a train number id, a Tfz id and a measurement count, all set
 * through the properties in the constructor. There is no parameterless constructor, so derived
 * classes must pass all three values to this one.
 */
using System;

namespace ESTW.ClientServerInterfaces.Einmessen
{
	[Serializable]
	public class TabfensterAktualisieren : ITabfensterAktualisieren
	{
		private string m_ZugnummerId;
		private string m_TfzId;
		private byte m_einmessenMesswertAnzahl;
		public TabfensterAktualisieren (string zugnummerId, string tfzId, byte einmessenMesswertAnzahl)
		{
			ZugnummerId = zugnummerId;
			TfzId = tfzId;
			MesswertAnzahl = einmessenMesswertAnzahl;
		}


		#region ISendEinmessenAction Member

		public string ZugnummerId
		{
			get { return m_ZugnummerId; }
			set { m_ZugnummerId = value; }
		}

		public string TfzId
		{
			get { return m_TfzId; }
			set { m_TfzId = value; }
		
		}

		public byte MesswertAnzahl
		{
			get { return m_einmessenMesswertAnzahl; }
			set { m_einmessenMesswertAnzahl = value; }
		}

		#endregion
	}
}
