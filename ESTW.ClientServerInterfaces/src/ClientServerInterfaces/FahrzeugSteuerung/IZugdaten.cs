namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung {
  using System;
  using System.Collections.Generic;
  using System.Threading;
  using ESTW.ClientServerInterfaces.ESTWStellwerk;

  /// <summary>
  /// Schnittstelle des Zuges. Das Objekt selber ist atomar (wegen Locking usw).
  /// </summary>
  public interface IZugdaten : ICloneable
  {
    /// <summary>
    /// 1 oder 50566 ==&gt; Zuggattung *und* Nummer in einem Objekt
    /// </summary>
    /// <remarks>
    /// Nur vom Editor reingeschrieben
    /// </remarks>
    string Id { get; set; }

    /// <summary>
    /// Adds a wagon at the given track position and vehicle direction. bAddSequencial is optional
    /// and defaults to false, so existing callers that leave it out keep the false behaviour.
    /// </summary>
    void AddWagen(string wagenId, Guid estWguid, string strPositionId, int iTrackPosition,
        FahrzeugRichtungType fahrzeugRichtung, bool bAddSequencial = false);

    /// <summary>
    /// Adds a traction unit at the front of the train. Its counterpart below adds one at the rear;
    /// check IsAddTfzVorneErlaubt before calling this.
    /// </summary>
    void AddTfzAmZuganfang(string tfzId, Guid estWguid, string strPositionId, int iTrackPosition,
           FahrzeugRichtungType fahrzeugRichtung, bool bAddSequencial = false);
    /// <summary>
    /// Adds a traction unit at the rear of the train; check IsAddTfzHintenErlaubt before calling
    /// this.
    /// </summary>
    void AddTfzAmZugende(string tfzId, Guid estWguid, string strPositionId, int iTrackPosition,
            FahrzeugRichtungType fahrzeugRichtung, bool bAddSequencial = false);

    /// <summary>
    /// Returns the track guid for the vehicle with this id. Compare with Estwguid, which holds the
    /// track of the front vehicle.
    /// </summary>
    Guid GetEstwguid(string id);


    /// <summary>
    /// Position am ESTW Gleisplan, am Anfang des Fahrzeugs, unabhängig von der Fahrtrichtung.
    /// </summary>

    string GetPositionId(string fahrzeugId);


    /// <summary>
    /// Per-vehicle counterpart of GleisPosition, looked up by vehicle id.
    /// </summary>
    int GetTrackPosition(string id);

    /// <summary>
    /// Ausrichtung der Wagen im Zug zum ESTW Gleisplan, unabhängig von der Fahrtrichtung (Fahrzeugrichtung zum Gleis).
    /// </summary>
    /// <param name="id">irgendeine FahrzeugId</param>
    FahrzeugRichtungType GetFahrzeugRichtung(string id);
    /// <summary>
    /// Dampfer und Diesel: vorwaerts fahrend, wenn aktueller Standort Lok vorne ist
    /// Elektro: vorwaerts fahrend, wenn aktueller Standort Vorne ist (egal ob Lok ganz vorne)
    /// </summary>
    FahrtRichtung FahrtRichtung { get; }

    /// <summary>
    /// Aktuelles Gleis des Vorderwagens.
    /// </summary>
    Guid Estwguid { get; set; }
    /// <summary>
    /// The Next* members hold the same kind of data as Estwguid, PositionId and GleisPosition, but
    /// for the next track. Keep all four pairs consistent with each other.
    /// </summary>
    Guid NextEstwguid { get; set; }

    /// <summary>
    /// Position am ESTW Gleisplan, am Anfang (Kupplung) der Lok unabhängig von der Fahrtrichtung.
    /// </summary>
    string PositionId { get; set; }
    /// <summary>
    /// Position am ESTW Gleisplan, am Anfang (Kupplung) des nächsten Gleises unabhängig von der Fahrtrichtung.
    /// </summary>
    string NextEstwPositionId { get; set; }

    /// <summary>
    /// Ausrichtung am ESTW Gleisplan, am Gleis des PositionId am Anfang (Kupplung) der Fahrzeugs unabhängig von der Fahrtrichtung.
    /// </summary>
    int GleisPosition { get; set; }
    /// <summary>
    /// Ausrichtung am ESTW Gleisplan, am Gleis des NextEstwPositionId am Anfang (Kupplung) der Fahrzeugs unabhängig von der Fahrtrichtung.
    /// </summary>
    int NextEstwGleisPosition { get; set; }

    //Infos zum Zug
    ulong AenderungsNr { get; set; }
    /// <summary>
    /// Bumps AenderungsNr. The number is a ulong, so it will not realistically wrap in practice.
    /// </summary>
    void IncAenderungsNr();
    string ZugNr { get; set; }
    /// <summary>
    /// Count of vehicles. Valid indices for GetFahrzeugPositionsdaten run from 0 to FahrzeugCount()
    /// - 1.
    /// </summary>
    int FahrzeugCount();
    IFahrzeugPosition GetFahrzeugPositionsdaten(int iIndex);

    /// <summary>
    /// The two arrays split the vehicles into traction units and wagons; GetAllFahrzeugIds returns
    /// all of them.
    /// </summary>
    string[] GetAllTfzIds();
    string[] GetAllWagenIds();

    Zuggattung ZugGattung { get; set; }
    string EstwName { get; set; }

    double OldBeschleunigungsBremsfaktor { get; set; }


    /// <summary>
    /// The two flags choose which vehicle kinds appear in the result. With both false, nothing is
    /// asked for.
    /// </summary>
    FahrzeugRichtungType[] GetAllFahrzeugRichtungen(bool retvalueEnthaeltTfz, bool retvalueEnthaeltWagen);
    void SetFahrtRichtung(FahrtRichtung neueFahrtRichtung);

    /// <summary>
    /// Kräfte müssen immer hier mittendrin stattfinden (Änderung für Neigezugkennlinie)
    /// </summary>
    /// <param name="v">Geschwindigkeit. Empfohlen ist geglättete Geschwindigkeit. Aber aufpassen, keine "V_R" der anderen (geradeaus) fahrenden Zuege</param>
    double CalculateZugWiderstandskraft(ITriebfahrzeug[] triebfahrzeuge, List<IWagen> wagen, double v);
    /// <summary>
    /// A long value; the interface does not say what unit it is in, so check the implementation
    /// before comparing it.
    /// </summary>
    long LastClientParameterTransfer { get; set; }

    BewegungsUeberwachungsType BewegungsUeberwachung { get; set; }
    /// <summary>
    /// Unsigned, so the free running distance can never be negative. Zero is its lower bound.
    /// </summary>
    ulong FreierFahrweg { get; set; }
    GeschwindigkeitsregelungType Geschwindigkeitsregelung { get; set; }
    /// <summary>
    /// Freiwillig verminderte Höchstgeschwindigkeit
    /// </summary>
    int VMax { get; set; }


    string[] GetAllFahrzeugIds();

    FahrprofilType Fahrprofil { get; set; }

    /// <summary>
    /// Info zu allen weiteren Fahrzeugen, Runtime. Kann null sein.
    /// </summary>
    IZugInstanz Instanz { get; set; }

    /// <summary>
    /// Die Sperrobjekte für ein Zug (Prioritätsschlüssel-Manager)
    /// </summary>
    ReaderWriterLockSlim SyncObj { get; }

    /// <summary>
    /// Reports its result through ref parameters. Callers must pass initialised variables, and the
    /// method may overwrite both.
    /// </summary>
    bool CheckServerEnding(bool bNotStop, ref string strTrainErrorText, ref bool bRequireTrainStop);
    /// <summary>
    /// Name des Kommunikationskanals oder leer, wenn keine Kommunikation möglich ist
    /// </summary>
    string Kommunikationskanal { get; set; }

    /// <summary>
    /// TfzWagenGruppe and TfzGruppe expose the train as one of the ZugType groupings.
    /// </summary>
    ITfzWagenGruppe TfzWagenGruppe { get; }

    ITfzGruppe TfzGruppe { get; }
    /// <summary>
    /// Read-only here. Change it only through SetStandort.
    /// </summary>
    StandortType Standort { get; }

    /// <summary>
    /// A plain int with no range given by this interface.
    /// </summary>
    int Richtungsinfo { get; set; }

    /// <summary>
    /// Für TFZ1 im Quellcode des GFT....
    /// </summary>
    string WeiteresZugObjektImGleichenGleisTfz1 { get; set; }

    /// <summary>
    /// Für TFZ2 im Quellcode des GFT....
    /// </summary>
    string WeiteresZugObjektImGleichenGleisTfz2 { get; set; }

    /// <summary>
    /// Derived value with no setter. It follows Standort rather than being stored on its own.
    /// </summary>
    bool IsAufAnlage { get; }
    MountDirection FahrstrassenGruppeStartMountDirection { get; set; }

    /// <summary>
    /// Bereit für das erste Anfahren
    /// </summary>
    bool IsFahrbereit { get; }

    /// <summary>
    /// Each of these calculations takes the array of uncoupled vehicle ids as input. Pass the same
    /// array to all of them so the length, load, axle and coupling figures describe the same set of
    /// vehicles.
    /// </summary>
    int GetZuglaenge(String[] abgekuppelteFahrzeuge);
    int GetMaxAnhaengelast(String[] abgekuppelteFahrzeuge);
    int GetAktuelleAnhaengelast(String[] abgekuppelteFahrzeuge);
    int GetAchsenImZug(String[] abgekuppelteFahrzeuge);
    int GetMaxKupplung_kn(String[] abgekuppelteFahrzeuge);
    /// <summary>
    /// The only way to change Standort from outside the implementation.
    /// </summary>
    void SetStandort(StandortType value);
    void ActualizeZugPosition();
    void SetFahrzeugRichtung(String fahrzeugId, FahrzeugRichtungType fahrzeugRichtung);
    /// <summary>
    /// Expects one direction per vehicle, in the same shape that GetAllFahrzeugRichtungen returns.
    /// </summary>
    void ActualizeFahrzeugRichtungen(FahrzeugRichtungType[] fahrzeugRichtungen);
    void AlleFahrzeugeSymbolChange();
    FahrzeugRichtungType GetFahrzeugRichtungsType(IFahrzeug existingFahrzeug);
    /// <summary>
    /// Guard queries for the Add* methods. Ask the one matching the end and vehicle kind before
    /// adding.
    /// </summary>
    bool IsAddTfzVorneErlaubt();
    bool IsAddWagenVorneErlaubt();
    bool IsAddTfzHintenErlaubt();
    bool IsAddWagenHintenErlaubt();
    /// <summary>
    /// Returns a string result, in the same style as IZugdatenChange.RemoveFahrzeug.
    /// </summary>
    String RemoveFahrzeug(string fahrzeugId);
    /// <summary>
    /// Free distance measured from the given position. It is unsigned, like FreierFahrweg.
    /// </summary>
    ulong GetFreierFahrwegLaenge(string positionId);
  }
}
