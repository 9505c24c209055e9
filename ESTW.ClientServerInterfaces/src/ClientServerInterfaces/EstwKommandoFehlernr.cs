/*
 * Numeric result codes for commands; KommandoOk is 0 and every member carries an explicit fixed
 * number.
 */
namespace ESTW.ClientServerInterfaces
{
	public enum EstwKommandoFehlernr
	{
		KommandoOk = 0,
		KommandoTimeout = 1,
		KommandoNichtImplementiert = 2,
		KomandoServerDown = 3,
		KommandoUnbekanntesEstw = 4,
		KommandoUnbekannt = 5,
		KommandoFatalerFehler = 6,
		KommandoFehler = 7,
		KommandoKf1MitZaehlung = 8,
		KommandoKf1OhneZaehlung = 9,
		KommandoKf2Bedienen = 10,
		KommandoKeinKfZustand = 11,
		KommandoKf2ZuSpaet = 12,
		KommandoEstwDown = 13,
		KommandoKeinKf2 = 14,
		KommandoNichtMoeglich = 15,
		KommandoKfZuFrueh = 16,
		/// <summary>
		/// KommandoMax (17) is not the highest value: 18 and 19 follow it.
		/// </summary>
		KommandoMax = 17,
		KommandoLoginNichtErlaubt = 18,
		KommandoLoginTimedout = 19,
	}
}
