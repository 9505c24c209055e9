/*
 * Request that extends TabfensterAktualisieren with the speed steps to measure and an UndoPause
 * flag, which defaults to false.
 */
namespace ESTW.ClientServerInterfaces.Einmessen
{
	[System.Serializable]
	public class EinmessenParametrierungLiveAction : TabfensterAktualisieren, IEinmessenParametrierungLiveAction
	{
		private readonly byte[] m_ZuMessendeFahrstufen;
		public EinmessenParametrierungLiveAction(string zugnummerId, string tfzId, byte einmessenMesswertAnzahl, byte[] zuMessendeFahrstufen)
			: base(zugnummerId, tfzId, einmessenMesswertAnzahl)
		{
			// Keeps the caller's array reference, so later changes by the caller are visible
			// through the property.
			m_ZuMessendeFahrstufen = zuMessendeFahrstufen;
		}

		public byte[] ZuMessendeFahrstufen
		{
			get { return m_ZuMessendeFahrstufen; }
		}
		public bool UndoPause {
			get;
			set;
		}

	}
}
