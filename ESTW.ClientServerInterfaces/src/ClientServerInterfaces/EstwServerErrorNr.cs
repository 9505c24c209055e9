/*
 * Serializable server error codes: NoError is 0, general errors run 1 to 9, and 10 is unused.
 */
using System;

namespace ESTW.ClientServerInterfaces
{
	[Serializable]
	public enum EstwServerErrorNr
	{
		NoError = 0,
		//Allgemeine Fehler-Nummern
		InvalidHandle = 1,
		ConnectFailed = 2,
		InvalidServerVersion = 3,
		AccessToSessionDataDenied = 4, 
		InvalidPrecondition = 5,
		Timeout = 6,
		Exception = 7,
		NotInRunningState = 8,
		LogOut = 9,

		/// <summary>
		/// InvalidParameterN equals 10 + N; for example, InvalidParameter3 is 13 and
		/// InvalidParameter10 is 20.
		/// </summary>
		InvalidParameter1			= 11,
		InvalidParameter2			= 12, 
		InvalidParameter3			= 13,
		InvalidParameter4			= 14,
		InvalidParameter5			= 15,
		InvalidParameter6			= 16,
		InvalidParameter7			= 17,
		InvalidParameter8			= 18,
		InvalidParameter9			= 19,
		InvalidParameter10		= 20,
	}
}
