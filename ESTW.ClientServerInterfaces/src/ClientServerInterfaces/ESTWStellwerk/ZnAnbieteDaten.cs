/*
 * Carries one train-number offer: the Zugnummer id, the foreign group id and the offer command.
 * ToString writes all three on one line.
 */
using System;

namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
	#region public ZnAnbieteDaten
	[Serializable]
	public class ZnAnbieteDaten : IZnAnbieteDaten
	{
		public ZnAnbieteDaten()
		{
		
		}

		/// <summary>
		/// The parameter order differs from the field order: the foreign group id comes first and
		/// the Zugnummer id second.
		/// </summary>
		public ZnAnbieteDaten(string fremdeZnGruppenId, string zugnummerId, ZnAnbieteKommando znAnbieteKommando)
		{
			m_ZugnummerId = zugnummerId;
			m_fremdeZnGruppenId = fremdeZnGruppenId;
			m_znAnbieteKommando = znAnbieteKommando;
		}

		#region IZnAnbieteDaten Members
		
		private string m_ZugnummerId;
		private string m_fremdeZnGruppenId;
		private ZnAnbieteKommando m_znAnbieteKommando;

		public string ZugnummerId
		{
			get
			{
				return m_ZugnummerId;
			}
			set
			{
				m_ZugnummerId = value;
			}
		}

		public string FremdeZnGruppenId
		{
			get
			{
				return m_fremdeZnGruppenId;
			}
			set
			{
				m_fremdeZnGruppenId = value;
			}
		}

		public ZnAnbieteKommando ZnAnbieteKommando
		{
			get
			{
				return m_znAnbieteKommando;
			}
			set
			{
				m_znAnbieteKommando = value;
			}
		}

		override public string ToString()
		{
			// With command K, group "G1" and number "42", this gives "ZNAnbieteDaten
			// ZNAnbieteKommando: K FremdeZNGruppenID: G1 ZugnummerId: 42". A null id prints as
			// nothing.
			return "ZNAnbieteDaten ZNAnbieteKommando: " + m_znAnbieteKommando
				+ " FremdeZNGruppenID: " + FremdeZnGruppenId
				+ " ZugnummerId: " + ZugnummerId;
		}

		#endregion
	}
	#endregion
}
