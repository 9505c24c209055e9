/*
 * Fixed-value result: every getter returns a constant and every setter discards its value. The
 * constants match the defaults of TabfensterAktualisierenResult, except that MesswerteFehlen reads
 * true here.
 */
using System;

namespace ESTW.ClientServerInterfaces.Einmessen
{
	[Serializable]
	public class EinmessenActionEmptyResult : IEinmessenActionResults
	{
		#region public Properties

		#region IEinmessenActionResults Member

		public string StatusText
		{
			get { return "";}
			set { ; }
		}


		public EinmessenLokPosition LokPosition
		{
			get { return EinmessenLokPosition.KeinGfmBelegt;}
			set { ; }
		}
		public byte AnzahlMesswerte
		{
			get { return 127; }
			set { ;}
		}
		public bool EnableStartEinmessenButton
		{
			get { return false; }
			set { ;}
		}
		public bool PauseAmMessEndeAktiv
		{
			get { return false; }
			set { ; }
		}

		public byte MessungFahrstufeProzentFertig
		{
			get { return 0;}
			set {;}
		}
		public bool MessergebnisseAnzeigenButtonEnabled
		{
			get { return false;}
			set { ;}
		}
		public byte[] FehlendeMessungen
		{
			// Each read allocates a new empty array, so callers never share or alter stored state.
			get { return new byte[0];  } 
			set { ;}
		}
		public int SelectedMesssung
		{
			get { return -1;}
			set { ;}
		}
		public bool MesswerteFehlen
		{
			get { return true;} 
			set { ;}
		}

		public bool AlleMesswerteVorhanden
		{
			get { return false;}
			set { ;}
		}
		public int SekundenBisTimeout
		{
			get { return -1; } 
			set { ;}
		}

		#endregion

		#endregion
	}
}
