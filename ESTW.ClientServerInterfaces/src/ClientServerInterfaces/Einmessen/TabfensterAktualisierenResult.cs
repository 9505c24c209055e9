/*
 * Mutable result whose constructor sets starting values: empty text, KeinGfmBelegt, 127 values,
 * and -1 for selected measurement and timeout. Booleans stay false and the percent value stays 0.
 */
using System;

namespace ESTW.ClientServerInterfaces.Einmessen
{
	[Serializable]
	public class TabfensterAktualisierenResult : IEinmessenActionResults
	{
		public TabfensterAktualisierenResult( )
		{
			StatusText = "";
			LokPosition = EinmessenLokPosition.KeinGfmBelegt;
			AnzahlMesswerte = 127;
			SelectedMesssung = - 1;
			// An empty array rather than null lets readers use Length without a null check.
			FehlendeMessungen = new byte [ 0 ];
			SekundenBisTimeout = - 1;
		}

		#region IEinmessenActionResults Member

		public string StatusText { get; set; }

		public EinmessenLokPosition LokPosition { get; set; }

		public byte AnzahlMesswerte { get; set; }

		public bool EnableStartEinmessenButton { get; set; }

		public bool PauseAmMessEndeAktiv { get; set; }

		public byte MessungFahrstufeProzentFertig { get; set; }

		public bool MessergebnisseAnzeigenButtonEnabled { get; set; }

		public byte [ ] FehlendeMessungen { get; set; }

		public int SelectedMesssung { get; set; }

		public bool MesswerteFehlen { get; set; }

		public bool AlleMesswerteVorhanden { get; set; }

		public int SekundenBisTimeout { get; set; }

		#endregion
	}
}
