namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
  using System;

  /// <summary>
  /// Serializable: ordinals persist. The list keeps growing at the end, as the later ICE2 and ICE3
  /// entries show. Never insert in the middle.
  /// </summary>
  [Serializable]
  public enum WagenGattungType
  {
		/// <summary>
		/// Unbekannt
		/// </summary>
		Unbekannt,
		/// <summary>
		/// ICE 1 Wagen 1.Klasse
		/// </summary>
		Ice1_Wagen_1_Klasse,
		/// <summary>
		/// ICE 1 Wagen 2.Klasse
		/// </summary>
		Ice1_Wagen_2_Klasse,
		/// <summary>
		/// IC Wagen 1.Klasse
		/// </summary>
		Intercity_Wagen_1_Klasse,
		/// <summary>
		/// IC Wagen 2.Klasse
		/// </summary>
		Intercity_Wagen_2_Klasse,
		/// <summary>
		/// IR Wagen 1.Klasse
		/// </summary>
		Interregio_Wagen_1_Klasse,
		/// <summary>
		/// IR Wagen 2.Klasse
		/// </summary>
		Interregio_Wagen_2_Klasse,
		/// <summary>
		/// IR Doppelstockwagen 1.Klasse
		/// </summary>
		Interregio_Doppelstockwagen_1_Klasse,
		/// <summary>
		/// IR Doppelstockwagen 2.Klasse
		/// </summary>
		Interregio_Doppelstockwagen_2_Klasse,
		/// <summary>
		/// IR Fahrradtransport-Wagen
		/// </summary>
		Interregio_Fahrradtransport_Wagen,
		/// <summary>
		/// IR Steuerwagen
		/// </summary>
		Interregio_Steuerwagen,
		/// <summary>
		/// RE/RB Wagen 1.Klasse
		/// </summary>
		Regional_Wagen_1_Klasse,
		/// <summary>
		/// RE/RB Wagen 2.Klasse
		/// </summary>
		Regional_Wagen_2_Klasse,
		/// <summary>
		/// RE/RB Doppelstockwagen 1.Klasse
		/// </summary>
		Regional_Doppelstockwagen_1_Klasse,
		/// <summary>
		/// RE/RB Doppelstockwagen 2.Klasse
		/// </summary>
		Regional_Doppelstockwagen_2_Klasse,
		/// <summary>
		/// RE/RB Steuerwagen
		/// </summary>
		Regional_Steuerwagen,
		/// <summary>
		/// ICE Speisewagen
		/// </summary>
		Ice_Speisewagen,
		/// <summary>
		/// IC Speisewagen
		/// </summary>
		Intercity_Speisewagen,
		/// <summary>
		/// SchlafWagen 1.Klasse
		/// </summary>
		Schlafwagen_1_Klasse,
		/// <summary>
		/// SchlafWagen 2.Klasse
		/// </summary>
		Schlafwagen_2_Klasse,
		/// <summary>
		/// S-Bahn Wagen 1.Klasse
		/// </summary>
		S_Bahn_Wagen_1_Klasse,
		/// <summary>
		/// S-Bahn Wagen 2.Klasse
		/// </summary>
		S_Bahn_Wagen_2_Klasse,
		/// <summary>
		/// U-Bahn Wagen
		/// </summary>
		U_Bahn_Wagen,
		/// <summary>
		/// Triebwagen
		/// </summary>
		Triebwagen,
		/// <summary>
		/// Tramwagen
		/// </summary>
		Tramwagen,
		/// <summary>
		/// Autoreisezugwagen
		/// </summary>
		Autoreisezugwagen,
		/// <summary>
		/// Gepäckwagen
		/// </summary>
		Gepaeckwagen,
		/// <summary>
		/// Stueckgutwagen
		/// </summary>
		Stueckgutwagen,
		/// <summary>
		/// Geschlossener Gueterwagen
		/// </summary>
		Geschlossener_Gueterwagen,
		/// <summary>
		/// Offener Gueterwagen
		/// </summary>
		Offener_Gueterwagen,
		/// <summary>
		/// Kesselwaggon
		/// </summary>
		Kesselwagen,
		/// <summary>
		/// Kohlewaggon , Kohlengondel
		/// </summary>
		Kohlewagen,
		/// <summary>
		/// Sandwaggon
		/// </summary>
		Sandwagen,
		/// <summary>
		/// Schotterwaggon
		/// </summary>
		Schotterwagen,
		/// <summary>
		/// 4-Achsen Schotterwaggon
		/// </summary>
		Schotterwagen_4Achsen,
		/// <summary>
		/// Kalkwaggon
		/// </summary>
		Kalkwagen,
		/// <summary>
		/// Getreidewaggon
		/// </summary>
		Getreidewagen,
		/// <summary>
		/// Koksgondel
		/// </summary>
		Offener_Kokswagen,
		/// <summary>
		/// Kokswaggon
		/// </summary>
		Geschlossener_Kokswagen,
		/// <summary>
		/// Selbst-Entlade-Wagen
		/// </summary>
		Selbstentladewagen,
		/// <summary>
		/// Kuehlwagen
		/// </summary>
		Kuehlwagen,
		/// <summary>
		/// Autotransportwaggon
		/// </summary>
		Autotransportzugwagen,
		/// <summary>
		/// Containerwaggon, Containertragwagen
		/// </summary>
		Containerwagen,
		/// <summary>
		/// Rungenwaggon
		/// </summary>
		Rungenwagen,
		/// <summary>
		/// Niederbordwaggon
		/// </summary>
		Niederbordwagen,
		/// <summary>
		/// TrafoWaggon
		/// </summary>
		Trafowagen,
		/// <summary>
		/// Bauzugwagen
		/// </summary>
		Bauzugwagen,
		/// <summary>
		/// Kranwaggon, Hilfszugwagen, Hilfswagen mit Kran
		/// </summary>
		Kranwagen,
		/// <summary>
		/// Castorwagen
		/// </summary>
		Castorwagen,
		/// <summary>
		/// Steuerwaggon, Steuerwagen
		/// </summary>
		Steuerwagen,
		/// <summary>
		/// Brauereiwagen
		/// </summary>
		Brauereiwagen,
		/// <summary>
		/// Werkstattwagen
		/// </summary>
		Werkstattwagen,
		/// <summary>
		/// Einhebezugwagen
		/// </summary>
		Einhebezugwagen,
		/// <summary>
		/// Ballastwaggon
		/// </summary>
		Ballastwagen,
		/// <summary>
		/// Schienenbus-Beiwagen
		/// </summary>
		SchienenbusBeiwagen,
		/// <summary>
		/// Kippwaggon
		/// </summary>
		Kippwagen,
		/// <summary>
		/// Schienenreinigungswaggon, Schienenkehrwagen
		/// </summary>
		Schienenreinigungswagen,
		/// <summary>
		/// Schwenkdachwaggon
		/// </summary>
		Schwenkdachwagen,
		/// <summary>
		/// Erzwaggon
		/// </summary>
		Erzwagen,
		/// <summary>
		/// LKW Transportwaggon
		/// </summary>
		LkwTransportwagen,
		/// <summary>
		/// Torpedopfannenwagen
		/// </summary>
		Torpedopfannenwagen,
		/// <summary>
		/// Druckgas-Kesselwaggon, Druckgas-Kesselwagen
		/// </summary>
		DruckgasKesselwagen,
		/// <summary>
		/// Klappdeckelwaggon
		/// </summary>
		Klappdeckelwagen,
		/// <summary>
		/// Säuretopfwaggon
		/// </summary>
		Saeuretopfwagen,
		/// <summary>
		/// Kohlekuebelwagen
		/// </summary>
		Kohlekuebelwagen,
		/// <summary>
		/// Hubschiebedachwagen
		/// </summary>
		Hubschiebedachwagen,
		/// <summary>
		/// Schiebewandwaggon
		/// </summary>
		Schiebewandwagen,
		/// <summary>
		/// Begleitwagen
		/// </summary>
		Begleitwagen,
		/// <summary>
		/// Heizkessel-Transportwaggon
		/// </summary>
		Heizkesselwagen,
		/// <summary>
		/// Weinkesselwagen
		/// </summary>
		Weinkesselwagen,
		/// <summary>
		/// Großraum-Selbstentladewagen
		/// </summary>
		GrossraumSelbstentladewagen,
		/// <summary>
		/// Bergwerkswagen, Grubenwagen, Bergwerkslore
		/// </summary>
		Bergwerkslore,
		/// <summary>
		/// Schiebeplanenwaggon
		/// </summary>
		Schiebeplanenwagen,
		/// <summary>
		/// Teleskop-Haubenwaggon
		/// </summary>
		TeleskopHaubenwagen,
		/// <summary>
		/// Knickkesselwaggon
		/// </summary>
		Knickkesselwagen,
		/// <summary>
		/// Gerätewagen
		/// </summary>
		Geraetewagen,
		/// <summary>
		/// Muldenkippwagen
		/// </summary>
		Muldenkippwagen,
		/// <summary>
		/// From here the members are implicit ordinals following Muldenkippwagen. Append only.
		/// </summary>
		Lazarettzugwagen,
		Bahndienstwagen,
		Silowagen,
		Schwerlastwagen,
		Schuerzenwagen,
		Bahnpostwagen,
		Salonwagen,
		Gesellschaftswagen,
		Gefangenenwagen,
		Aussichtswagen,
		Pressewagen,
		Drehschemelwagen,
		Feldbahnlore,
		Fahrradwagen,
		Rollwagen,
		Kamerawagen,
		Tachowagen,
		Muellwagen,
		Tiefladewagen,
		Behaeltertragwagen,
		Viehtransportwagen,
		Blechrollentransportwagen,
		/// <summary>
		/// Ice2 and later entries come after the freight kinds. Keep them here, because moving them
		/// would change stored values.
		/// </summary>
		Ice2_Wagen_1_Klasse,

		/// <summary>
		/// ICE2 Wagen 2. Klasse
		/// </summary>
		Ice2_Wagen_2_Klasse,

		/// <summary>
		/// ICE3 Wagen 1. Klasse
		/// </summary>
		Ice3_Wagen_1_Klasse,

		/// <summary>
		/// ICE3 Wagen 2. Klasse
		/// </summary>
		Ice3_Wagen_2_Klasse,

		/// <summary>
		/// ICE-T Wagen 1. Klasse
		/// </summary>
		IceT_Wagen_1_Klasse,

		/// <summary>
		/// ICE-T Wagen 2. Klasse
		/// </summary>
		IceT_Wagen_2_Klasse,

		/// <summary>
		/// RE/RB Plattformwagen 1. Klasse
		/// </summary>
		Regional_Plattform_Wagen_1_Klasse,

		/// <summary>
		/// RE/RB Plattformwagen 2. Klasse
		/// </summary>
		Regional_Plattform_Wagen_2_Klasse,

		/// <summary>
		/// Hochbordwagen
		/// </summary>
		Hochbordwagen,

		/// <summary>
		/// Schneeschleuder
		/// </summary>
		Schneeschleuder,

		/// <summary>
		/// Schneepflug
		/// </summary>
		Schneepflug,

		/// <summary>
		/// Tunnelprüfwagen
		/// </summary>
		Tunnelpruefwagen,

		/// <summary>
		/// Turmwagen
		/// </summary>
		Turmwagen,
		/// <summary>
		/// Eichgerätewagen
		/// </summary>
		Eichgeraetewagen

	}
}
