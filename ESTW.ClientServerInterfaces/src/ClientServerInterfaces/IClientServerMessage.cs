/*
 * Message contracts: every IClientServerMessage is cloneable and carries a timestamp and a
 * FailureReason success state. The ack/nak variant adds an error text, and the data-provider
 * variant adds a provider array with a separately settable entry count. IClientDllVersions groups
 * component versions; ClientDLLVersion is read-only and the others are settable.
 */
using System;
using ESTW.ClientServerInterfaces.ESTWStellwerk;
using ESTW.ClientServerInterfaces.ESTWServer;

namespace ESTW.ClientServerInterfaces
{
	public interface IAckNakMessage : IClientServerMessage
	{
		/// <summary>
		/// Fehlertext
		/// </summary>
		string ErrorText
		{
			get;
			set;
		}
	}

	public interface IClientDllVersions
	{
		Version ClientDLLVersion { get; }

		Version ESTWClient { get; set; }

		Version ESTWClientDll { get; set; }

		Version ESTWClientServerInterfaces { get; set; }

		Version ESTWAdminInterface { get; set; }

		Version ESTWAdmin { get; set; }
	}

	public interface IClientServerDataproviderMessage : IClientServerMessage
	{
		IDataProvider[] AllDataProvider
		{
			get;
			set;
		}

		int DataEntryCount
		{
			get;
			set;
		}

	}

	public interface IClientServerMessage : ICloneable
	{
		long Timestamp
		{
			get;
			set;
		}

		FailureReason SuccessState
		{
			get;
			set;
		}
	}
}
