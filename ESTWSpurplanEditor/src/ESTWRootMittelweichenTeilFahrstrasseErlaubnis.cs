namespace ESTWSpurplanEditor
{


/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class ESTWRootMittelweichenTeilFahrstrasseErlaubnis : ITeilaufloesung, IFahrwegelement, IValidate {
    
    private Erlaubnistyp erlaubnisrichtungField;
    
    private string teilaufloesungField;
    
    private string valueField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    public Erlaubnistyp Erlaubnisrichtung {
        get {
            return this.erlaubnisrichtungField;
        }
        set {
            this.erlaubnisrichtungField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="IDREF")]
    public string Teilaufloesung {
        get {
            return this.teilaufloesungField;
        }
        set {
            this.teilaufloesungField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTextAttribute(DataType="IDREF")]
    public string Value {
        get {
            return this.valueField;
        }
        set {
            this.valueField = value;
        }
    }

    public ESTWRootMittelweichenTeilFahrstrasseErlaubnis()
    {

    }

    public ESTWRootMittelweichenTeilFahrstrasseErlaubnis(Erlaubnistyp enumErlaubnisrichtung, string strTeilaufloesung, string strValue)
    {
        Erlaubnisrichtung = enumErlaubnisrichtung;
        Teilaufloesung = strTeilaufloesung;
        Value = strValue;
    }
  
    public IFahrwegelement Copy()
    {
        ESTWRootMittelweichenTeilFahrstrasseErlaubnis copy = new ESTWRootMittelweichenTeilFahrstrasseErlaubnis(Erlaubnisrichtung, null,
            Value);
        return copy;
    }

    public bool IsValid(object enclosingObject)
    {
        if (enclosingObject == null)
        {
            throw new System.ArgumentNullException();
        }

        ESTWRootMittelweichenTeilFahrstrasse enclosingFS;
        if (enclosingObject is ESTWRootMittelweichenTeilFahrstrasse)
        {
            enclosingFS = enclosingObject as ESTWRootMittelweichenTeilFahrstrasse;
        }
        else
        {
            throw new System.ArgumentException();
        }

        if (Erlaubnisrichtung == Erlaubnistyp.PermissionDirection_Undefined)
            return false;
        if (Teilaufloesung == null)
            return false;
        if (enclosingFS.FindAufloseung(Teilaufloesung) < 0)
            return false;
        if (Value == null)
            return false;
        if (Form1.EstwExist == false)
            return false;
        if (Form1.m_estwRoot.FindErlaubnisGruppe(Value) < 0)
            return false;
        return true;
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public string WeichenantriebProperty
    {
        get
        {
            return null;
        }
        set
        {

        }
    }
    public bool ImplementsWeichenantrieb()
    {
        return false;
    }
    public bool IsValidKmh(string kmh)
    {
        return false;
    }
    public bool ImplementsLokGeschwindigkeitSenden()
    {
        return false;
    }
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool SignalUnabhaengigLokGeschwindigkeitSenden
    {
        get
        {
            return false;
        }
        set
        {

        }
    }
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public string SignalAbhaengigLokGeschwindigkeitSenden
    {
        get
        {
            return null;
        }
        set
        {

        }
    }
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public string GeschwindigkeitBeiFahrtbegriff
    {
        get
        {
            return null;
        }
        set
        {

        }
    }
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public string GeschwindigkeitBeiHaltbegriff
    {
        get
        {
            return null;
        }
        set
        {

        }
    }
    public bool ImplementsHaltfallverhinderung()
    {
        return false;
    }
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool Haltfallverhinderung
    {
        get
        {
            return false;
        }
        set
        {

        }
    }
    public bool ImplementsBremsabschnitt()
    {
        return false;
    }
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool Bremsabschnitt
    {
        get
        {
            return false;
        }
        set
        {

        }
    }
    public bool ImplementsHaltabschnitt()
    {
        return false;
    }
   [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool Haltabschnitt
    {
        get
        {
            return false;
        }
        set
        {

        }
    }
    public bool ImplementsHaltpruefung()
    {
        return false;
    }
   [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool Haltpruefung
    {
        get
        {
            return false;
        }
        set
        {

        }
    }

    public bool ImplementsRequiredState()
    {
        return true;
    }
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public string RequiredState
    {
        get
        {
            return Erlaubnisrichtung.ToString();

        }
        set
        {
            if(value != null)
            Erlaubnisrichtung = (Erlaubnistyp)System.Enum.Parse(typeof(Erlaubnistyp), value);
            else
            Erlaubnisrichtung = Erlaubnistyp.PermissionDirection_Undefined;
        }
    }
    public string[] GetAllStates()
    {
        return new string[] { Erlaubnistyp.inRichtung1.ToString(), Erlaubnistyp.inRichtung2.ToString() };
    }

    public bool ImplementsTeilaufloesung()
    {
        return true;
    }

    public bool ImplementsVerwendungsrichtung()
    {
        return false;
    }
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public string VerwendungsrichtungProperty
    {
        get
        {
            return null;
        }
        set
        {
            
        }
    }
    public bool ImplementsGleisfreimeldung()
    {
        return false;
    }
    public string Gleisfreimeldung
    {
        get
        {
            return null;
        }
        set
        {

        }
    }
    public bool ImplementsKontakt()
    {
        return false;
    }
    public string Kontakt
    {
        get
        {
            return null;
        }
        set
        {

        }
    }
    public bool ImplementsFahrwegPosition()
    {
        return false;
    }
    public string FahrwegPosition
    {
        get
        {
            return null;
        }
        set
        {

        }
    }
}
}
