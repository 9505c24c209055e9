using System;

namespace ESTW
{
	/// <summary>
	/// Vor allem für ClusterServer Funktionalitäten verwenden.
	/// Ob es für int-Funktionen zB "retVal"-Parameter für Plugins gibt,
	///  wird erst noch festgelegt.
	/// </summary>
	[Serializable]
	public enum RegisterPluginEvent
	{
		/// <summary>
		/// The order of the members sets their numeric values, so add new events only at the end.
		/// </summary>
		GetAllAvailableEstw,
		GetCurrentVersion,
		GetServerAutoLoadAllEstw,
		SetServerAutoLoadAllEstw,
		GetAllClusterServerUrls,
		RestartServer,
		RestartClusterServer
	}
}
