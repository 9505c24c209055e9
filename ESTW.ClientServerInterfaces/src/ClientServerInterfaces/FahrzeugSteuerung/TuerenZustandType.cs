/*
 * Door states; Offen_Rechts is 1, while TuerenFreigabe.Rechts is 2.
 */
namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
	using System;

	[Serializable]
	public enum TuerenZustandType
	{
		Geschlossen,
		Offen_Rechts,
		Offen_Links,
		Offen_Links_Rechts,

	}
}
