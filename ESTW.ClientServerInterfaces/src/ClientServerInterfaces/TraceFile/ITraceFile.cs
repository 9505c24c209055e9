using ESTW.ClientServerInterfaces;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace ESTW.ClientServerInterfaces.TraceFile
{
	/// <summary>
	/// Interface fuer Tracedatei
    /// Datei ist in 3 Bereiche aufgeteilt, die Tracebereiche Verbindung/Programm/Bedienung
    /// Info/Warning/BedFehler/Fehler stehen in der jeweiligen Datei
	/// </summary>
	public interface ITraceFile : IGlobalInterface
	{
        /// <summary>
        /// Agent wird beendet, da kein Dongle vorhanden
        /// </summary>
	    void ShutdownWireless();

	    #region Tracingmethoden

	    /// <summary>
		/// Logt in File den übergebenen Wert
		/// </summary>
		/// <param name="traceKategorie">Kategorie, in die Datei geschrieben wird</param>
		/// <param name="level">Trace-Level: Info/Warning/BedFehler/Fehler</param>
        /// <param name="dtTimeStamp">Zeitstempel</param>
        /// <param name="strComponentName">Name der Komponente (z.B. Klasse)</param>
		/// <param name="strTraceInfo">Zu Tracender Text</param>
        void TraceToFile(TraceKategorie traceKategorie, TraceLevel level, DateTime dtTimeStamp, string strComponentName, string strTraceInfo);

		/// <summary>
		/// Logt in File die übergebene Exception
		/// </summary>
        /// <param name="dtTimeStamp">Zeitstempel</param>
        /// <param name="strComponentName">Name der Komponente (z.B. Klasse)</param>
		/// <param name="strTraceInfo">Zu Tracender Text mit Exception</param>
        void TraceToFileException(DateTime dtTimeStamp, string strComponentName, string strTraceInfo);

		#endregion

		#region Datenthema

        /// <summary>
        /// Liefert die letzten 10000 Einträge aus der Datei zurück
        /// </summary>
        /// <returns>String-Array mit Zeitstempel + Eintrag</returns>
	    string[] GetStoredLast10000Entries();

        /// <summary>
        /// Liefert den Namen der TraceDatei
        /// </summary>
		string GetTraceFileName();

        /// <summary>
        /// Gibt und setzt die benutzten Kategorien
        /// --> beim Trace
        /// </summary>
	    TraceKategorie TraceKategorie{get; set;}

		#endregion
	}

	/// <summary>
	/// Unterteilung der Trace-Stufen
	/// </summary>
	public enum TraceLevel
	{
		/// <summary>
		/// The order gives the members their integer values, from Information = 0 to Exception = 5.
		/// Inserting or reordering entries changes those numbers.
		/// </summary>
		Information, Warning, BedienungsFehler, Fehler, FatalerFehler, Exception
	}
}
