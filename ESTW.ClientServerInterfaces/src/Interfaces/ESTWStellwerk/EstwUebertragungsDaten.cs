namespace ESTW.Interfaces.ESTWStellwerk
{
	/// <summary>
	/// Datentransferdaten zwischen Estws
	/// </summary>
	public class EstwUebertragungsDaten
	{
		/// <summary>
		/// Identifiziert die angeforderten Daten und die Antwortdaten
		/// </summary>
		public enum EstwTransportDatenTyp
		{
		}
	}
}
