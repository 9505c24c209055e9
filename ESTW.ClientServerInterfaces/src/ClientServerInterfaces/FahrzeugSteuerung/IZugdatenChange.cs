namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung 
{

  /// <summary>
  /// Changes the vehicle list by train id. Both methods report their outcome as a string.
  /// </summary>
  public interface IZugdatenChange {

    /// <summary>
    /// fahrzeugIDs and richtungsInfos are parallel arrays, one direction per vehicle id.
    /// </summary>
    string AddFahrzeuge(string zugId, string[] fahrzeugIDs, FahrzeugRichtungType[] richtungsInfos, int fahrzeugHinzufuegen);

    string RemoveFahrzeug(string zugId, string fahrzeugID);
  }


  /// <summary>
  /// Die Zugdaten werden verschoben (Umhaengen an anderes Stellwerk) oder geloescht
  /// </summary>
  public interface IZugdatenVerschieben : IGlobalInterface {
    /// <summary>
    /// wird vom Zugrouter aufgerufen (MoveFahrzeug)
    /// </summary>
    void AbgekuppelteFahrzeugeInNeuesZugdatenObjektVerschieben(IZugdaten zugdaten);
  }
}
