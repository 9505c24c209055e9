using ESTW.ClientServerInterfaces.ESTWStellwerk;
namespace ESTWSpurplanEditor
{


/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class ESTWRootMittelweichenTeilFahrstrasseFWSignal : ITeilaufloesung, IFahrwegelement, IValidate, IVerwendungsrichtung {
    
    private SignalSign signalbegriffField;
    
    private bool haltpruefungField;
    
    private string teilaufloesungField;
    
    private ESTWRootPrellbockgruppeEinbaurichtung verwendungsrichtungField;
    
    private string geschwindigkeitField;
    
    private string valueField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    public SignalSign Signalbegriff {
        get {
            return this.signalbegriffField;
        }
        set {
            this.signalbegriffField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    public bool Haltpruefung {
        get {
            return this.haltpruefungField;
        }
        set {
            this.haltpruefungField = value;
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
    public ESTWRootPrellbockgruppeEinbaurichtung Verwendungsrichtung {
        get {
            return this.verwendungsrichtungField;
        }
        set {
            this.verwendungsrichtungField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="nonNegativeInteger")]
    public string Geschwindigkeit {
        get {
            return this.geschwindigkeitField;
        }
        set {
            this.geschwindigkeitField = value;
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

    public ESTWRootMittelweichenTeilFahrstrasseFWSignal()
    {

    }

    public ESTWRootMittelweichenTeilFahrstrasseFWSignal(SignalSign enumSignalbegriff, bool bHaltpruefung, string strTeilaufloesung, string strValue, ESTWRootPrellbockgruppeEinbaurichtung enumVerwendungsrichtung)
    {
        Signalbegriff = enumSignalbegriff;
        Haltpruefung = bHaltpruefung;
        Teilaufloesung = strTeilaufloesung;
        Value = strValue;
        Verwendungsrichtung = enumVerwendungsrichtung;
    }

    public IFahrwegelement Copy()
    {
        ESTWRootMittelweichenTeilFahrstrasseFWSignal copy = new ESTWRootMittelweichenTeilFahrstrasseFWSignal(Signalbegriff, Haltpruefung, null,
            Value, Verwendungsrichtung);
        copy.Geschwindigkeit = Geschwindigkeit;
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

        if (Signalbegriff == SignalSign.undef)
            return false;
        if (IsValidSignalbegriff() == false)
            return false;
        if (IsValidZs3Kmh() == false)
            return false;
        if (Teilaufloesung == null)
            return false;
        if (enclosingFS.FindAufloseung(Teilaufloesung) < 0)
            return false;
        if (Value == null)
            return false;
        if (Form1.EstwExist == false)
            return false;
        if (IsValidVerwendungsrichtung() == false)
            return false;
        return true;
    }

    public bool IsValidZs3Kmh()
    {
        if(!string.IsNullOrEmpty(Value))
        {
            int index = Form1.m_estwRoot.FindSignal(Value);
            if (index >= 0)
            {
                ESTWRootSignalgruppe gruppe = Form1.m_estwRoot.AllSignalgruppen[index];
                if (gruppe.Type == ESTWRootSignalgruppeType.GeschwindigkeitsHauptanzeiger && !Haltpruefung)
                {
                    if (!string.IsNullOrEmpty(Geschwindigkeit))
                    {
                        try
                        {
                            int.Parse(Geschwindigkeit);
                            return true;
                        }
                        catch (System.FormatException)
                        {
                            return false;
                        }                      
                    }
                    else
                        return false;
                }
                else
                    return true;
            }
            else
                return false;
        }
        else
            return false;
    }

    public bool IsValidSignalbegriff()
    {
        string[] strArr;
        if(Haltpruefung)
        {
            strArr = GetHaltStates();
        }
        else
        {
            strArr = GetRangierstrFahrtStates();
        }
        bool bIsValid = false;
        if (strArr != null)
        {
            foreach (string str in strArr)
            {
                if (str == RequiredState)
                {
                    bIsValid = true;
                }
            }
        }
        return bIsValid;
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
        return true;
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
            return Signalbegriff.ToString();

        }
        set
        {
            if(value != null)
                Signalbegriff = (SignalSign)System.Enum.Parse(typeof(SignalSign), value);
            else
                Signalbegriff = SignalSign.undef;
        }
    }
    public string[] GetAllStates()
    {
        if (!string.IsNullOrEmpty(Value))
        {
            int index = Form1.m_estwRoot.FindSignal(Value);
            if (index >= 0)
            {
                ESTWRootSignalgruppe gruppe = Form1.m_estwRoot.AllSignalgruppen[index];
                return gruppe.GetAllStates();
            }
            else
                return null;
        }
        else
            return null;
    }
    public string[] GetRangierstrFahrtStates()
    {
        if (!string.IsNullOrEmpty(Value))
        {
            int index = Form1.m_estwRoot.FindSignal(Value);
            if (index >= 0)
            {
                ESTWRootSignalgruppe gruppe = Form1.m_estwRoot.AllSignalgruppen[index];
                return gruppe.GetRangierstrFahrtStates();
            }
            else
                return null;
        }
        else
            return null;
    }
    public string[] GetHaltStates()
    {
        if (!string.IsNullOrEmpty(Value))
        {
            int index = Form1.m_estwRoot.FindSignal(Value);
            if (index >= 0)
            {
                ESTWRootSignalgruppe gruppe = Form1.m_estwRoot.AllSignalgruppen[index];
                return gruppe.GetHaltStates();
            }
            else
                return null;
        }
        else
            return null;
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
        return new string[] { ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2.ToString(), ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1.ToString() };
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
