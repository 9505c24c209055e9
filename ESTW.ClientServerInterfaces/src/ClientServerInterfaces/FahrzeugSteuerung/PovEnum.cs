namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
	using System;

	/// <summary>
	/// Richtung des POV-Schalters (Joystick), Aus = nicht betätigt.
	/// </summary>
	[Serializable]
	public enum PovEnum
	{
		/// <summary>nicht betätigt , aus</summary>
		Aus = 8,
		/// <summary>oben</summary>
		Oben = 0,
		/// <summary>oben rechts</summary>
		ObenRechts = 1,
		/// <summary>rechts</summary>
		Rechts,
		/// <summary>unten rechts</summary>
		UntenRechts,
		/// <summary>unten</summary>
		Unten,
		/// <summary>unten links</summary>
		UntenLinks,
		/// <summary>links</summary>
		Links,
		/// <summary>links oben</summary>
		ObenLinks,
	}

}
