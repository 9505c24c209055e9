using System;

namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
	/// <summary>
	/// Serialization stores these private fields by name, not the properties, so renaming or
	/// retyping a field changes the serialized form.
	/// </summary>
	[Serializable]
	public sealed class ZnDataProvider : IZnDataProvider 	
	{
		#region Private-Members
		/// <summary>
		/// Setters store values unchecked; strings left unset stay null, and flags default to
		/// false.
		/// </summary>
		private string	m_Stellbefehl;
		private string  m_Name;
		private int     m_xPos;
		private int     m_yPos;
		/// <summary>
		/// Winkel accepts any int, including negative values, since no range is enforced here.
		/// </summary>
		private int		m_Winkel;
		private string	m_strEstwStellbefehl;
		private bool	m_bIsEstwSimulation;
		private bool	m_bIsAnbietefeld;
		#endregion Private-Members

		#region Properties
		/// <summary>Gets or sets the Stellbefehl (ID).</summary>
		public string Stellbefehl
		{
			get { return m_Stellbefehl; }
			set { m_Stellbefehl = value; }
		}
		/// <summary>Gets or sets the Name.</summary>
		public string Name
		{
			get { return m_Name; }
			set { m_Name = value; }
		}
		/// <summary>Gets or sets the xPos.</summary>
		public int XPos
		{
			get { return m_xPos; }
			set { m_xPos = value; }
		}
		/// <summary>Gets or sets the yPos.</summary>
		public int YPos
		{
			get { return m_yPos; }
			set { m_yPos = value; }
		}
		/// <summary>Gets or sets the Winkel.</summary>
		public int Winkel
		{
			get { return m_Winkel; }
			set { m_Winkel = value; }
		}
		/// <summary>Gets or sets the Estw-Stellbefehl.</summary>
		public string EstwStellbefehl
		{
			get { return m_strEstwStellbefehl; }
			set { m_strEstwStellbefehl = value; }
		}
		/// <summary>Gets or sets the IsEstwSimulation-Flag.</summary>
		public bool IsEstwSimulation
		{
			get { return m_bIsEstwSimulation; }
			set { m_bIsEstwSimulation = value; }
		}
		/// <summary>Gets or sets the Flag for an Anbietefeld.</summary>
		public bool IsAnbietefeld
		{
			get { return m_bIsAnbietefeld; }
			set { m_bIsAnbietefeld = value; }
		}
		#endregion Properties
	}
}
