/*
 * Named data channel that registers and unregisters addresses per ESTW id, device, IO address and
 * bit offset. It also receives changes of direction, speed step, function keys and the NotAus
 * state.
 */
using System;
using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace ESTW.ClientServerInterfaces
{
	public interface IDigitalzentraleDatenkanal
	{
		string KanalName { get; set; }

		void RegisterDccAdresse(string estwid, string deviceId, UInt16 ioAdresse, byte bitOffset, HwPortType hwPorttype, HwPortWertebereich  wertebereich);

		/// <summary>
		/// Unregistering takes the bit offset as UInt32, where registering takes a byte, and it
		/// needs no port type or value range.
		/// </summary>
		void UnRegisterDccAdresse(string estwid, string deviceId, UInt16 ioAdresse, UInt32 bitOffset);

		// received methods
		void FahrtrichtungChanged(ESTW.ClientServerInterfaces.FahrzeugSteuerung.ITriebfahrzeug triebfahrzeug);

		void FahrstufeChanged(ESTW.ClientServerInterfaces.FahrzeugSteuerung.ITriebfahrzeug triebfahrzeug, int value);

		void SetNotAusState(bool newState);
		void FunktionstasteChanged(ESTW.ClientServerInterfaces.FahrzeugSteuerung.ITriebfahrzeug triebfahrzeug);
		void RegisterExternalEvents();
	}
}
