/*
 * Declares two vehicle-control enumerations: coupling types, most with a force rating in kN in the
 * name, and a flags set of reasons why tractive effort is zero.
 */
using System;


namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
	#region Enums

	/// <summary>
	/// Values run from 0 to 12; Strassenbahn_Kupplung is the only member without a force rating in
	/// its name.
	/// </summary>
	public enum ZughakenType
	{
		Schraubenkupplung_450kN = 0,
		AK69e_Kupplung_800kN = 1,
		C_AKv_Kupplung_1000kN = 2,
		GZK_Kupplung_700kN = 3,
		ScharfenbergTyp10_1000kN = 4,
		ScharfenbergTyp35_850kN = 5,
		ScharfenbergTyp140_1500kN = 6,
		ScharfenbergTyp330_600kN = 7,
		ScharfenbergTyp430_530_300kN = 8,
		Z_AK_Kupplung_500kN = 9,
		SA3_Kupplung_2500kN = 10,
		GF_Kupplung_1000kN = 11,
		Strassenbahn_Kupplung = 12
	}

	/// <summary>
	/// Each member is its own bit, so reasons combine with OR; for example, MotorAus|Notaus gives
	/// 0x3, and Kein (0) means no reason is set.
	/// </summary>
	[Flags, Serializable]

	public enum Zugkraft0Grund
	{
		Kein = 0x0,
		MotorAus = 0x1,
		Notaus = 0x2,
		NotStop = 0x4,
		HauptschalterAus = 0x8,
		BremskraftGroesser0 = 0x10,
		EBremse = 0x20,
		FbrV = 0x40,
		Zusatzbremse = 0x80,
		FahrtrichtungNeutral = 0x100,
		Feststellbremse = 0x200,
		TempomatSoll0 = 0x400,
		AutopilotSoll0 = 0x800,
		Zugkraft0 = 0x1000,
		DieseltankLeer = 0x2000,
		WassertankLeer = 0x4000,
		KohletenderLeer = 0x8000,
		KeinFreierFahrweg = 0x10000,
		VsollKleinerVmin = 0x20000,
		ZugZustand = 0x40000,
		PzbFreiFehlt = 0x80000,
		BremsprobeFehlt = 0x100000,
		KeinGekuppeltesTfz = 0x200000
	}

	#endregion
}
