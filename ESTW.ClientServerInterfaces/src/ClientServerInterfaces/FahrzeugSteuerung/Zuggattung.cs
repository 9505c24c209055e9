namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
	using System;

	/// <summary>
	/// Serializable: ordinals persist. Keine is the default at 0. Although the list is roughly
	/// alphabetical, new categories must be appended, not sorted in.
	/// </summary>
	[Serializable]
	public enum Zuggattung
	{
		Keine,
		/// <summary>
		/// Arbeitszug mit Reisezugwagen
		/// 
		/// Dieser Zug befördert die Beschäftigten der Arbeitszuges. In der Regel sind alle Wagen nach der Fahrplananordnung für den Zug vorgeordnet. Es besteht auch die Möglichkeit, Güterwagen mitlaufen zu lassen. Die Regelgeschwindigkeit bei dieser Zuggattung beträgt höchstens 80 km/h.
		/// </summary>
		Arbeitszug_ARBZ,
	Autozug_AZ,
		Autoreisezug_AS,
		Bauzug_BAUZ,
		/// <summary>
		/// Dies sind Hilfszüge der Eisenbahn, die zur Bedienung von Werkbahnen und an- gebundenen Privatgleisen zum Einsatz kommen.
		/// </summary>
		Bedienungsfahrt_CB,
		BesondereZwecke_PBZ,
		BesondereZweckeDritter_FBZ,
		Cargozug_CBZ,
    CargoLeerwagenZug_CL,
    CargoLeerwagenZugInternational_TCL,
		CISALPINO_CIS,
		CityNightLine_CNL,
		CompleteTrain_CS,
		CompleteTrainQuality_CSQ,
		Dienstgutzug_DSTG,
		DurchgangsGueterZug_DG,
		Eilzug_E,
		Eurocity_EC,
		Euronight_EN,
		EuroUnitCargo_EUC,
    ExpressCargo_EXC,
		Fernexpress_FD,
    FreightFreeway_FF,
		GanzZug_GAG,
		GrossGueterwagenzug_GDG,
		GruppenCargoZug_GGAG,
		GruppenCargoZugInternational_TGGAG,
		GueterwagenLeerzug_LG,
		Hilfszug_HILFZ,
		Intercity_IC,
    IntercityExpress_ICE,
    IntercityExpressLeerzug_LICE,
		KomplettCargo_KC,
		KomplettCargoInternational_TKC,
		Kooperationszug_KA,
    Messzug_MESS,
		Metropolitan_MET,
    MesseSchnellzug_M,
    /// <summary>
    /// Shares the _M suffix with MesseSchnellzug_M. The member names are still distinct.
    /// </summary>
    Militaerzug_M,
    MilitaerReisezug_DM,
		Nachtzug_NZ,
		NahGueterzug_NG,
    Nahverkehrszug_N,
		ParcelIntercity_PIC,
    Probezug_PRB,
    RailionBesondereZwecke_RABZ,
    Realsys_RHE,
		Regionalbahn_RB,
		RegionalCargoZug_RC,
		RegionalCargoZugInternational_TRC,
		RegionalExpress_RE,
		RegionalIntercombi_RIK,
		RegionalzugStueckfracht_RS,
		ReisezugSonderUndSpezialverkehr_DZ,
		StadtExpress_SE,
    SchadwagenZug_SCHADW,
		Schnellzug_D,
    SchnellGanzzug_SGAG,
    SchnellGueterzug_SGP,
		SBahn_S,
		Thalys_THA,
		TrainGrandeVitesse_TGV,
    Transcargo_TC,
    TransEuroCargo_TE,
    TransEuroKombizug_TEC,
    TransportkettenGueterzug_TK,
    Triebfahrzeug_TFZF,
    UBahn_U,
    UeberregionalerCargoZug_UERC,
    Uebergabezug_UEG,
    UrlaubsExpress_UEX,
		/// <summary>
		/// Last member. Append after it.
		/// </summary>
		ZuegeFuerDritte_DFG,
	}
}
