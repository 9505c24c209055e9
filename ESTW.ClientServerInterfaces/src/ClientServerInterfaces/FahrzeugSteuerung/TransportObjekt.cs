using System;

namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
  /// <summary>
  /// Klasse mit den Daten eines Transportobjektes
  /// </summary>
  [Serializable]
  public class TransportObjekt : ITransportObjekt
  {
    Guid m_id;
    string m_name;
    string m_symbolFileName;
    int m_gewichtKg;
    double m_width;
    double m_abstandZumVorherigenObjekt;
    double m_abstandZumNaechstenObjekt;
    TransportObjektTyp m_objektTyp;

    /// <summary>
    /// Konstruktor
    /// </summary>
    public TransportObjekt()
    {
      // Each new object gets its own Guid. Only the copy constructor or the Id setter can make two
      // objects share one.
      m_id = Guid.NewGuid();

    }

    /// <summary>
    /// Copy-Konstruktor
    /// </summary>
    /// <param name="copyObject">Objekt, von dem kopiert wird</param>
    public TransportObjekt(ITransportObjekt copyObject)
    {
      // The Id is copied, not regenerated, so a clone compares equal to its source.
      m_id = copyObject.Id;
      m_name = copyObject.Name;
      m_symbolFileName = copyObject.SymbolFileName;
      m_gewichtKg = copyObject.GewichtKg;
      m_width = copyObject.Width;
      m_abstandZumVorherigenObjekt = copyObject.AbstandZumVorherigenObjekt;
      m_abstandZumNaechstenObjekt = copyObject.AbstandZumNaechstenObjekt;
      m_objektTyp = copyObject.ObjektTyp;
    }

    #region ICloneable Member

    /// <summary>
    /// Clone
    /// </summary>
    /// <returns>Objektkopie</returns>
    public object Clone()
    {
      // The clone is a separate object with equal field values, so Equals returns true for it
      // until one of them is changed.
      return new TransportObjekt(this as ITransportObjekt);
    }

    #endregion

    /// <summary>
    /// Eindeutige Id
    /// </summary>
    public Guid Id
    {
      get { return m_id; }
      set { m_id = value; }
    }

    /// <summary>
    /// Name
    /// </summary>
    public string Name
    {
      get { return m_name; }
      set { m_name = value; }
    }

    /// <summary>
    /// Das Bild/Symbol für die Grafik
    /// </summary>
    public string SymbolFileName
    {
      get { return m_symbolFileName; }
      set { m_symbolFileName = value; }
    }

    /// <summary>
    /// Das Gewicht in Kilogramm
    /// </summary>
    public int GewichtKg
    {
      get { return m_gewichtKg; }
      set { m_gewichtKg = value; }
    }

    /// <summary>
    /// Die Breite auf der Strecke in Millimeter
    /// </summary>
    public double Width
    {
      get { return m_width; }
      set { m_width = value; }
    }

    /// <summary>
    /// Der xmin Abstand in Millimeter zum vorherigen Objekt (Frachtpalettentyp oder Hindernis)
    /// </summary>
    public double AbstandZumVorherigenObjekt
    {
      get { return m_abstandZumVorherigenObjekt; }
      set { m_abstandZumVorherigenObjekt = value; }
    }

    /// <summary>
    /// Der xmin Abstand in Millimeter zum nächsten Objekt (Frachtpalettentyp oder Hindernis)
    /// </summary>
    public double AbstandZumNaechstenObjekt
    {
      get { return m_abstandZumNaechstenObjekt; }
      set { m_abstandZumNaechstenObjekt = value; }
    }

    /// <summary>
    /// Der Typ des Objektes
    /// </summary>
    public TransportObjektTyp ObjektTyp
    {
      get { return m_objektTyp; }
      set { m_objektTyp = value; }
    }

    /// <summary>
    /// Equal Methode
    /// </summary>
    /// <param name="obj">Vergelichsobjekt</param>
    /// <returns>Ergebnis</returns>
    public override bool Equals(object obj)
    {
      if (obj == null)
        return false;
      // Any ITransportObjekt implementation can be equal to this one. Only the interface members
      // are compared, not the concrete type.
      if (obj is ITransportObjekt)
      {
        ITransportObjekt loc = (ITransportObjekt)obj;
        // All eight values must match. Double.Equals treats NaN as equal to NaN, whereas == would
        // not.
        if (Id.Equals(loc.Id) &&
            Name == loc.Name &&
            SymbolFileName == loc.SymbolFileName &&
            GewichtKg == loc.GewichtKg &&
            Width.Equals(loc.Width) &&
            AbstandZumVorherigenObjekt.Equals(loc.AbstandZumVorherigenObjekt) &&
            AbstandZumNaechstenObjekt.Equals(loc.AbstandZumNaechstenObjekt) &&
            ObjektTyp == loc.ObjektTyp)
        {
          return true;
        }
        return false;
      }
      return false;
    }

    /// <summary>
    /// Hash-Code
    /// </summary>
    /// <returns></returns>
    public override int GetHashCode()
    {
      // The hash is built from the same fields Equals compares, so equal objects give equal
      // hashes. All fields are settable, so changing one after adding the object to a hashed
      // collection moves its hash. Numbers are formatted with the current culture here.
      string strsdgfdfh = m_id + m_name + m_symbolFileName + m_gewichtKg + m_width + m_abstandZumVorherigenObjekt + m_abstandZumNaechstenObjekt + m_objektTyp;
      return strsdgfdfh.GetHashCode();
    }
  }
}
