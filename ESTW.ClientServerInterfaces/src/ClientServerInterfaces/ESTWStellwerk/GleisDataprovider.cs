using System;

namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
	/// <summary>
	/// Klasse zum Übergeben von Gleisdaten
	/// </summary>
	[Serializable]
	public sealed class GleisDataprovider : IGleisDataprovider, IDataProvider
	{
		/// <summary>
		/// Kept separately from EstwStellbefehl. Nothing here copies one into the other, so each
		/// must be set on its own.
		/// </summary>
		private string m_Stellbefehl;
		/// <summary>
		/// Reads and writes m_bIsSelbstblock, which starts as false.
		/// </summary>
		public bool IsSelbstblock { get { return m_bIsSelbstblock; } set { m_bIsSelbstblock = value; } }
		public string Stellbefehl { get { return m_Stellbefehl; } set { m_Stellbefehl = value; } }
		private string m_Name;
		/// <summary>
		/// Name stays null until set, and the setter does no check.
		/// </summary>
		public string Name { get { return m_Name; } set { m_Name = value; } }
		private bool m_bIsAzGfm;
		public bool IsAzGfm { get { return m_bIsAzGfm; } set { m_bIsAzGfm = value; } }
		private bool m_bIsStrecke;
		public bool IsStrecke { get { return m_bIsStrecke; } set { m_bIsStrecke = value; } }
		private bool m_bSupportZugnummer;
		public bool SupportZugnummer { get { return m_bSupportZugnummer; } set { m_bSupportZugnummer = value; } }
		private bool m_bSupportGfm;
		public bool SupportGfm { get { return m_bSupportGfm; } set { m_bSupportGfm = value; } }
		/// <summary>
		/// Verbindungspunkt 1 des Gleisabschnitts
		/// </summary>
		private System.Drawing.PointF[] m_ConnectionPoints1; public System.Drawing.PointF[] ConnectionPoints1 { get { return m_ConnectionPoints1; } set { m_ConnectionPoints1 = value; } }
		/// <summary>
		/// Verbindungspunkt 2 des Gleisabschnitts
		/// </summary>
		private System.Drawing.PointF[] m_ConnectionPoints2; public System.Drawing.PointF[] ConnectionPoints2 { get { return m_ConnectionPoints2; } set { m_ConnectionPoints2 = value; } }
		/// <summary>
		/// Zeigt GFM Symbol bei Verbindungspunkt 1 an
		/// </summary>
		private bool m_bShowGfmSymbol1; public bool ShowGfmSymbol1 { get { return m_bShowGfmSymbol1; } set { m_bShowGfmSymbol1 = value; } }
		/// <summary>
		/// Zeigt GFM Symbol bei Verbindungspunkt 2 der Gleisachse an?
		/// </summary>
		private bool m_bShowGfmSymbol2; public bool ShowGfmSymbol2 { get { return m_bShowGfmSymbol2; } set { m_bShowGfmSymbol2 = value; } }
		/// <summary>
		/// Zeigt das Verschlusssymbol der Weichen bei Links an?
		/// </summary>
		private bool m_bShowVerschlussSymbolLinks; public bool ShowVerschlussSymbolLinks { get { return m_bShowVerschlussSymbolLinks; } set { m_bShowVerschlussSymbolLinks = value; } }
		/// <summary>
		/// Zeigt das Verschlusssymbol der Weichen bei Rechts an?
		/// </summary>
		private bool m_bShowVerschlussSymbolRechts = true; public bool ShowVerschlussSymbolRechts { get { return m_bShowVerschlussSymbolRechts; } set { m_bShowVerschlussSymbolRechts = value; } }
		/// <summary>
		/// Backing field of IsSelbstblock, declared apart from its property. Serialization writes
		/// the fields by name, so renaming this or any other field breaks reading objects stored
		/// earlier.
		/// </summary>
		private bool m_bIsSelbstblock;
		/// <summary>
		/// X Position
		/// </summary>
		private int m_xPos; public int XPos { get { return m_xPos; } set { m_xPos = value; } }
		/// <summary>
		/// Y Position
		/// </summary>
		private int m_yPos; public int YPos { get { return m_yPos; } set { m_yPos = value; } }
		/// <summary>
		/// Winkel
		/// </summary>
		private int m_Winkel; public int Winkel { get { return m_Winkel; } set { m_Winkel = value; } }
		/// <summary>
		/// Liefert den Stellbefehl zur Kommunikation mit eigenen oder fremden Estws
		/// </summary>
		private string m_strEstwStellbefehl; public string EstwStellbefehl { get { return m_strEstwStellbefehl; } set { m_strEstwStellbefehl = value; } }
		/// <summary>
		/// Plain stored flag with no logic. Like every other flag except
		/// ShowVerschlussSymbolRechts, it starts as false.
		/// </summary>
		private bool m_bIsEstwSimulation; public bool IsEstwSimulation { get { return m_bIsEstwSimulation; } set { m_bIsEstwSimulation = value; } }
		/// <summary>
		/// Ist der Stellbefehl für fremde Estws bestimmt?
		/// </summary>
		private bool m_bIsForeignEstw; public bool IsForeignEstw { get { return m_bIsForeignEstw; } set { m_bIsForeignEstw = value; } }
		/// <summary>
		/// Zeigt nur die ZN-Anzeige an
		/// </summary>
		private bool m_bOnlyShowZn; public bool OnlyShowZn { get { return m_bOnlyShowZn; } set { m_bOnlyShowZn = value; } }
	}
}
