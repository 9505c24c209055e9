namespace ESTWSpurplanEditor
{


/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class ESTWRootMittelweichenTeilFahrstrasseBahnuebergang : ITeilaufloesung, IFahrwegelement, IValidate, IVerwendungsrichtung {
    
    private bool haltfallverhinderungField;
    
    private string teilaufloesungField;
    
    private ESTWRootRangierstrasseBahnuebergangBUEZustand bUEZustandField;
    
    private ESTWRootPrellbockgruppeEinbaurichtung verwendungsrichtungField;
    
    private bool signalUnabhaengigLokGeschwindigkeitSendenField;
    
    private string signalAbhaengigLokGeschwindigkeitSendenField;
    
    private string geschwindigkeitBeiFahrtbegriffField;
    
    private string geschwindigkeitBeiHaltbegriffField;
    
    private BUEGleis bUEgleisField;
    
    private string einschaltpunktGFMField;
    
    private string einschaltpunktKontaktField;
    
    private string valueField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    public bool Haltfallverhinderung {
        get {
            return this.haltfallverhinderungField;
        }
        set {
            this.haltfallverhinderungField = value;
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
    [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    public ESTWRootRangierstrasseBahnuebergangBUEZustand BUEZustand {
        get {
            return this.bUEZustandField;
        }
        set {
            this.bUEZustandField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    public ESTWRootPrellbockgruppeEinbaurichtung Verwendungsrichtung {
        get {
            return this.verwendungsrichtungField;
        }
        set {
            this.verwendungsrichtungField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    public bool SignalUnabhaengigLokGeschwindigkeitSenden {
        get {
            return this.signalUnabhaengigLokGeschwindigkeitSendenField;
        }
        set {
            this.signalUnabhaengigLokGeschwindigkeitSendenField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="IDREF")]
    public string SignalAbhaengigLokGeschwindigkeitSenden {
        get {
            return this.signalAbhaengigLokGeschwindigkeitSendenField;
        }
        set {
            this.signalAbhaengigLokGeschwindigkeitSendenField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="nonNegativeInteger")]
    public string GeschwindigkeitBeiFahrtbegriff {
        get {
            return this.geschwindigkeitBeiFahrtbegriffField;
        }
        set {
            this.geschwindigkeitBeiFahrtbegriffField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="nonNegativeInteger")]
    public string GeschwindigkeitBeiHaltbegriff {
        get {
            return this.geschwindigkeitBeiHaltbegriffField;
        }
        set {
            this.geschwindigkeitBeiHaltbegriffField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    public BUEGleis BUEgleis {
        get {
            return this.bUEgleisField;
        }
        set {
            this.bUEgleisField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="IDREF")]
    public string EinschaltpunktGFM {
        get {
            return this.einschaltpunktGFMField;
        }
        set {
            this.einschaltpunktGFMField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="IDREF")]
    public string EinschaltpunktKontakt {
        get {
            return this.einschaltpunktKontaktField;
        }
        set {
            this.einschaltpunktKontaktField = value;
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

    public ESTWRootMittelweichenTeilFahrstrasseBahnuebergang()
    {

    }

    public ESTWRootMittelweichenTeilFahrstrasseBahnuebergang(ESTWRootRangierstrasseBahnuebergangBUEZustand enumBueZustand, bool bHaltfallverhinderung, string strTeilaufloesung, string strValue, ESTWRootPrellbockgruppeEinbaurichtung enumVerwendungsrichtung, bool signalUnabhaengigLokGeschwindigkeitSenden, string signalAbhaengigLokGeschwindigkeitSenden, string geschwindigkeitBeiFahrbegriff, string geschwindigkeitBeiHaltbegriff)
    {
        BUEZustand = enumBueZustand;
        Haltfallverhinderung = bHaltfallverhinderung;
        Teilaufloesung = strTeilaufloesung;
        Value = strValue;
        Verwendungsrichtung = enumVerwendungsrichtung;
        if ((Verwendungsrichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item3nach4) ||
            (Verwendungsrichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item4nach3))
        {
            BUEgleis = BUEGleis.Gleis2;
        }
        else
        {
            BUEgleis = BUEGleis.Gleis1;
        }
        SignalUnabhaengigLokGeschwindigkeitSenden = signalUnabhaengigLokGeschwindigkeitSenden;
        SignalAbhaengigLokGeschwindigkeitSenden = signalAbhaengigLokGeschwindigkeitSenden;
        GeschwindigkeitBeiFahrtbegriff = geschwindigkeitBeiFahrbegriff;
        GeschwindigkeitBeiHaltbegriff = geschwindigkeitBeiHaltbegriff;
    }

    public IFahrwegelement Copy()
    {
        ESTWRootMittelweichenTeilFahrstrasseBahnuebergang copy = new ESTWRootMittelweichenTeilFahrstrasseBahnuebergang(BUEZustand, Haltfallverhinderung, null,
            Value, Verwendungsrichtung, SignalUnabhaengigLokGeschwindigkeitSenden, SignalAbhaengigLokGeschwindigkeitSenden,
            GeschwindigkeitBeiFahrtbegriff, GeschwindigkeitBeiHaltbegriff);
        copy.BUEgleis = BUEgleis;
        copy.EinschaltpunktGFM = EinschaltpunktGFM;
        copy.EinschaltpunktKontakt = EinschaltpunktKontakt;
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

        if (Teilaufloesung == null)
            return false;
        if (enclosingFS.FindAufloseung(Teilaufloesung) < 0)
            return false;
        if (Value == null)
            return false;
        if (Form1.EstwExist == false)
            return false;
        if (Form1.m_estwRoot.FindBahnuebergangGruppe(Value) < 0)
            return false;
        if (IsValidVerwendungsrichtung() == false)
            return false;
        if (!string.IsNullOrEmpty(SignalAbhaengigLokGeschwindigkeitSenden))
        {
            if (Form1.m_estwRoot.FindSignal(SignalAbhaengigLokGeschwindigkeitSenden) < 0)
                return false;
        }
        if (!string.IsNullOrEmpty(GeschwindigkeitBeiHaltbegriff))
        {
            if (!IsValidKmh(GeschwindigkeitBeiHaltbegriff))
                return false;
        }
        if (!string.IsNullOrEmpty(GeschwindigkeitBeiFahrtbegriff))
        {
            if (!IsValidKmh(GeschwindigkeitBeiFahrtbegriff))
                return false;
        }
        if (!IsValidBueGleis(BUEgleis))
            return false;
        if (EinschaltpunktGFM != null)
            if (Form1.m_estwRoot.FindGfmGruppe(EinschaltpunktGFM) < 0)
                return false;
        if (EinschaltpunktKontakt != null)
            if (Form1.m_estwRoot.FindGleiskontaktGruppe(EinschaltpunktKontakt) < 0)
                return false;

        return true;
    }

    private bool IsValidBueGleis(BUEGleis gleis)
    {
        if (gleis == BUEGleis.Gleis1)
        {
            return true;
        }
        else if (gleis == BUEGleis.Gleis2)
        {
            return true;
        }
        return false;
    }

    public bool IsValidVerwendungsrichtung()
    {
        string[] strArr = GetAllVerwendungsrichtung();
        int count = strArr.Length;
        for (int i = 0; i < count; ++i)
        {
            if (strArr[i] == Verwendungsrichtung.ToString())
            {
                return true;
            }
        }
        return false;
    }

    public bool IsValidKmh(string kmh)
    {
        if (kmh == null)
        {
            throw new System.ArgumentNullException();
        }
        if (kmh.Length == 0)
            return false;
        try
        {
            int kmhInt = int.Parse(kmh);
            if (kmhInt < 0)
                return false;
            return true;
        }
        catch(System.Exception)
        {
            return false;
        }     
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
    public bool ImplementsLokGeschwindigkeitSenden()
    {
        return true;
    }
    public bool ImplementsHaltfallverhinderung()
    {
        return true;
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
            return BUEZustand.ToString();

        }
        set
        {
            if (value != null)
                BUEZustand = (ESTWRootRangierstrasseBahnuebergangBUEZustand)System.Enum.Parse(typeof(ESTWRootRangierstrasseBahnuebergangBUEZustand), value);
            else
                BUEZustand = ESTWRootRangierstrasseBahnuebergangBUEZustand.undef;
        }
    }
    public string[] GetAllStates()
    {
        return new string[] { ESTWRootRangierstrasseBahnuebergangBUEZustand.undef.ToString(),
            ESTWRootRangierstrasseBahnuebergangBUEZustand.GefahrRaumFrei.ToString(),
            ESTWRootRangierstrasseBahnuebergangBUEZustand.AusfahrtSchrankenGeschlossen.ToString(),
            ESTWRootRangierstrasseBahnuebergangBUEZustand.EinfahrtSchrankenGeschlossen.ToString(),
            ESTWRootRangierstrasseBahnuebergangBUEZustand.Blinklicht.ToString(),
            ESTWRootRangierstrasseBahnuebergangBUEZustand.AUS.ToString() };
    }

    public bool ImplementsTeilaufloesung()
    {
        return true;
    }

    public bool ImplementsVerwendungsrichtung()
    {
        return true;
    }
    public string[] GetAllVerwendungsrichtung()
    {
        return new string[] { ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2.ToString(), ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1.ToString(),
            ESTWRootPrellbockgruppeEinbaurichtung.Item3nach4.ToString(), ESTWRootPrellbockgruppeEinbaurichtung.Item4nach3.ToString() };
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public string VerwendungsrichtungProperty
    {
        get
        {
            return Verwendungsrichtung.ToString();
        }
        set
        {
            Verwendungsrichtung = (ESTWRootPrellbockgruppeEinbaurichtung)System.Enum.Parse(typeof(ESTWRootPrellbockgruppeEinbaurichtung), value);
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
