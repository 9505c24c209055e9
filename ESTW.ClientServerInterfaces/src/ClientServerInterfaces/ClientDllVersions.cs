using System;

namespace ESTW.ClientServerInterfaces
{
	#region VersionClass
	/// <summary>
	/// Summary description for ClientDllVersions.
	/// </summary>
	[Serializable]
	public sealed class ClientDllVersions : IClientDllVersions
	{
		/// <summary>
		/// Readonly and assigned only in the constructor, so ClientDLLVersion has no setter and
		/// every instance reports 1.0.0.0.
		/// </summary>
		readonly Version m_clientDllVersion;
		private Version m_estwClient;
		private Version m_estwClientDll;
		private Version m_estwClientServerInterfaces;
		private Version m_estwAdminInterface;
		private Version m_estwAdmin;

		#region Initialisierung

		/// <summary>
		/// creates instance of class ClientDllVersions
		/// </summary>
		public ClientDllVersions()
		{
			// Versionsnummer der ClientDLL
			m_clientDllVersion = new Version("1.0.0.0");
		}

		#endregion

		#region Properties

        /// <summary>
        /// Version der ClientDLL
        /// </summary>
        public Version ClientDLLVersion
		{
			get { return m_clientDllVersion; }
		}

        /// <summary>
        /// ESTW-Client-Version
        /// </summary>
        public Version ESTWClient
		{
			get { return m_estwClient; }
			set { m_estwClient = value; }
		}

        /// <summary>
        /// ESTW-ClientDll-Version
        /// </summary>
        public Version ESTWClientDll
		{
			get { return m_estwClientDll; }
			set { m_estwClientDll = value; }
		}

        /// <summary>
        /// ESTW-ClientServerInterface-Version
        /// </summary>
        public Version ESTWClientServerInterfaces
		{
			get { return m_estwClientServerInterfaces; }
			set { m_estwClientServerInterfaces = value; }
		}

        /// <summary>
        /// ESTW-Admin-Interface-Version
        /// </summary>
        public Version ESTWAdminInterface
		{
			get { return m_estwAdminInterface; }
			set { m_estwAdminInterface = value; }
		}

        /// <summary>
        /// ESTW-Admin-Version
        /// </summary>
        public Version ESTWAdmin
		{
			get { return m_estwAdmin; }
			set { m_estwAdmin = value; }
		}

        /// <summary>
        /// liefert textuell die Information über die verschiedenen Versionen
        /// </summary>
        /// <returns>Versionsinformation</returns>
        public override string ToString()
		{
			string s = "ClientDLLVersion: " + m_clientDllVersion;

			if (m_estwClient != null)
				s = s + "; ESTWClient: " + m_estwClient;
			if (m_estwClientDll != null)
				s = s + "; ESTWClientDll: " + m_estwClientDll;
			if (m_estwClientServerInterfaces != null)
				s = s + "; ESTWClientServerInterfaces: " + m_estwClientServerInterfaces;
			// ESTWAdmin is appended before ESTWAdminInterface, the reverse of the order in which
			// the properties are declared.
			if (m_estwAdmin != null)
				s = s + "; ESTWAdmin: " + m_estwAdmin;
			if (m_estwAdminInterface != null)
				s = s + "; ESTWAdminInterface: " + m_estwAdminInterface;
			return s;				
		}
		#endregion
	}
	#endregion
}
