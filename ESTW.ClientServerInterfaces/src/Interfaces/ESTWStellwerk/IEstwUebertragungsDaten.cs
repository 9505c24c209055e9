using System;
using ESTW.ClientServerInterfaces;
using ESTW.ClientServerInterfaces.ESTWStellwerk;


namespace ESTW.Interfaces.ESTWStellwerk
{
	/// <summary>
	/// Interface fuer Datentransferdaten zwischen Estws
    /// 
    /// um den Wert anzufordern,
    /// MessageData aufbauen --> Estw Adressen, TransferType mit passendem RequestWert 
    /// und Senden
    /// callbackF mit Daten vom Typ IEstwTransferDataBase
    /// der transferType identifiziert die passenden Daten
	/// </summary>
	public interface IEstwUebertragungsDaten
	{
		/// <summary>
		/// Richtung der Datenübertragung
		/// </summary>
	    EstwTransferDataDirection TransferDirection { get; set; }

	    /// <summary>
	    /// Zieladresse für den Wert vom Nachbarn
	    /// </summary>
	    int EstwDestinationAdr { get; }

	    /// <summary>
	    /// Quelladresse für den Wert vom Nachbarn
	    /// </summary>
	    int EstwSourceAdr { get; }

	    /// <summary>
	    /// Identifiziert die angeforderten Daten
	    /// </summary>
		EstwUebertragungsDaten.EstwTransportDatenTyp TransferData { get; set; }

	    /// <summary>
	    /// Unique-Id für Identifizierung Antwort Message
	    /// </summary>
	    long MsgUniqueId { get; set; }

        /// <summary>
        /// These identify the neighbouring interlocking and this interlocking by Guid, each
        /// together with its own Fahrstrassengruppe id.
        /// </summary>
        Guid NachbarEstw { get; set; }
        string NachbarFahrstrassengruppenId { get; set; }
        Guid EigenesEstw { get; set; }
        string EigeneFahrstrassengruppenId { get; set; }

		string ToString();

		/// <summary>
		/// This builds the reply message for a request, carrying the given answer data type. The
		/// reply can be matched to the request through MsgUniqueId.
		/// </summary>
		IEstwUebertragungsDaten CreateAnwer(EstwUebertragungsDaten.EstwTransportDatenTyp answerData);

        /// <summary>
        /// Data is typed as object, so the receiver has to cast it according to TransferData.
        /// </summary>
        Guid DistributedTransactionId { get; set; }
           object Data{get; set;}

	}
}
