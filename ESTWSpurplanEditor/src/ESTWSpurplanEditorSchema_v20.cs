using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace ESTWSpurplanEditor
{

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
public class ESTWRootZugstrasseKontakt : ITeilaufloesung, IFahrwegelement, IValidate, IVerwendungsrichtung
{
    private bool haltfallverhinderungField;

    private bool bremsabschnittField;

    private bool haltabschnittField;

    private string teilaufloesungField;

    private ESTWRootPrellbockgruppeEinbaurichtung verwendungsrichtungField;

    private bool signalUnabhaengigLokGeschwindigkeitSendenField;

    private string signalAbhaengigLokGeschwindigkeitSendenField;

    private string geschwindigkeitBeiFahrtbegriffField;

    private string geschwindigkeitBeiHaltbegriffField;

    private string valueField;

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
    public bool Haltfallverhinderung
    {
        get
        {
            return this.haltfallverhinderungField;
        }
        set
        {
            this.haltfallverhinderungField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
    public bool Bremsabschnitt
    {
        get
        {
            return this.bremsabschnittField;
        }
        set
        {
            this.bremsabschnittField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
    public bool Haltabschnitt
    {
        get
        {
            return this.haltabschnittField;
        }
        set
        {
            this.haltabschnittField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "IDREF")]
    public string Teilaufloesung
    {
        get
        {
            return this.teilaufloesungField;
        }
        set
        {
            this.teilaufloesungField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
    public ESTWRootPrellbockgruppeEinbaurichtung Verwendungsrichtung
    {
        get
        {
            return this.verwendungsrichtungField;
        }
        set
        {
            this.verwendungsrichtungField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
    public bool SignalUnabhaengigLokGeschwindigkeitSenden
    {
        get
        {
            return this.signalUnabhaengigLokGeschwindigkeitSendenField;
        }
        set
        {
            this.signalUnabhaengigLokGeschwindigkeitSendenField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "IDREF")]
    public string SignalAbhaengigLokGeschwindigkeitSenden
    {
        get
        {
            return this.signalAbhaengigLokGeschwindigkeitSendenField;
        }
        set
        {
            this.signalAbhaengigLokGeschwindigkeitSendenField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "nonNegativeInteger")]
    public string GeschwindigkeitBeiFahrtbegriff
    {
        get
        {
            return this.geschwindigkeitBeiFahrtbegriffField;
        }
        set
        {
            this.geschwindigkeitBeiFahrtbegriffField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "nonNegativeInteger")]
    public string GeschwindigkeitBeiHaltbegriff
    {
        get
        {
            return this.geschwindigkeitBeiHaltbegriffField;
        }
        set
        {
            this.geschwindigkeitBeiHaltbegriffField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTextAttribute(DataType = "IDREF")]
    public string Value
    {
        get
        {
            return this.valueField;
        }
        set
        {
            this.valueField = value;
        }
    }

    // Standardkonstruktor
    public ESTWRootZugstrasseKontakt() : base()
    {
    }
    public ESTWRootZugstrasseKontakt(bool bHaltfallverhinderung, string strTeilaufloesung, string strValue, ESTWRootPrellbockgruppeEinbaurichtung enumVerwendungsrichtung, bool signalUnabhaengigLokGeschwindigkeitSenden, string signalAbhaengigLokGeschwindigkeitSenden, string geschwindigkeitBeiFahrbegriff, string geschwindigkeitBeiHaltbegriff) : base()
    {
        this.Haltfallverhinderung = bHaltfallverhinderung;
        this.Teilaufloesung = strTeilaufloesung;
        this.Value = strValue;
        this.Verwendungsrichtung = enumVerwendungsrichtung;
        this.SignalUnabhaengigLokGeschwindigkeitSenden = signalUnabhaengigLokGeschwindigkeitSenden;
        this.SignalAbhaengigLokGeschwindigkeitSenden = signalAbhaengigLokGeschwindigkeitSenden;
        this.GeschwindigkeitBeiFahrtbegriff = geschwindigkeitBeiFahrbegriff;
        this.GeschwindigkeitBeiHaltbegriff = geschwindigkeitBeiHaltbegriff;
    }

    public IFahrwegelement Copy()
    {
        ESTWRootZugstrasseKontakt newKontakt = new ESTWRootZugstrasseKontakt(this.Haltfallverhinderung, null, this.Value, this.Verwendungsrichtung, this.SignalUnabhaengigLokGeschwindigkeitSenden, this.SignalAbhaengigLokGeschwindigkeitSenden, this.GeschwindigkeitBeiFahrtbegriff, this.GeschwindigkeitBeiHaltbegriff);
        newKontakt.Bremsabschnitt = this.Bremsabschnitt;
        newKontakt.Haltabschnitt = this.Haltabschnitt;

        return newKontakt;
    }

    /// <summary>
    /// Prüft ein Element auf Gültigkeit
    /// </summary>
    /// <returns>true, falls das Element gültig ist.</returns>
    public bool IsValid(object enclosingObject)
    {
        // Parameterübergabe prüfen
        if (enclosingObject == null)
        {
            throw new System.ArgumentNullException();
        }

        ESTWRootZugstrasse cZugstrasse;

        if (enclosingObject is ESTWRootZugstrasse)
            cZugstrasse = enclosingObject as ESTWRootZugstrasse;
        else
            throw new System.ArgumentException();

        // kein Teilauflösungszeiger gesetzt
        if (Teilaufloesung == null)
        {
            return false;
        }
        // Teilauflösung in Elementliste nicht vorhanden?
        if (cZugstrasse.FindAufloseung(Teilaufloesung) < 0)
        {
            return false;
        }

        // kein Gleiskontakttaster gesetzt
        if (Value == null)
        {
            return false;
        }

        if (!Form1.EstwExist)
        {
            return false;
        }

        // Gleiskontakttaster in ESTW-Bereich nicht vorhanden?
        if (Form1.m_estwRoot.FindGleiskontaktGruppe(Value) < 0)
        {
            return false;
        }

        if (!IsValidVerwendungsrichtung())
        {
            return false;
        }

        if (!string.IsNullOrEmpty(SignalAbhaengigLokGeschwindigkeitSenden))
        {
            if (Form1.m_estwRoot.FindSignal(SignalAbhaengigLokGeschwindigkeitSenden) < 0)
            {
                return false;
            }
        }

        if (!string.IsNullOrEmpty(GeschwindigkeitBeiHaltbegriff))
        {
            if (!IsValidKmh(GeschwindigkeitBeiHaltbegriff))
            {
                return false;
            }
        }

        if (!string.IsNullOrEmpty(GeschwindigkeitBeiFahrtbegriff))
        {
            if (!IsValidKmh(GeschwindigkeitBeiFahrtbegriff))
            {
                return false;
            }
        }

        return true;
    }

    public bool IsValidVerwendungsrichtung()
    {
        string[] richtungen = GetAllVerwendungsrichtung();
        foreach (string richtungStr in richtungen)
        {
            if (richtungStr == Verwendungsrichtung.ToString())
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
            int iValue = int.Parse(kmh);
            if (iValue >= 0)
                return true;
        }
        catch (System.Exception)
        {
        }

        return false;
    }

    // ITeilaufloesung
    [System.Xml.Serialization.XmlIgnore()]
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

    // ILokGeschwindigkeitSenden
    public bool ImplementsLokGeschwindigkeitSenden()
    {
        return true;
    }

    // IHaltfallverhinderung
    public bool ImplementsHaltfallverhinderung()
    {
        return true;
    }

    // IBremsabschnitt
    public bool ImplementsBremsabschnitt()
    {
        return true;
    }

    // IHaltabschnitt
    public bool ImplementsHaltabschnitt()
    {
        return true;
    }

    // IHaltpruefung
    public bool ImplementsHaltpruefung()
    {
        return false;
    }

    [System.Xml.Serialization.XmlIgnore()]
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

    // IRequiredState IAufloesung
    public bool ImplementsRequiredState()
    {
        return false;
    }

    [System.Xml.Serialization.XmlIgnore()]
    public string RequiredState
    {
        get
        {
            return null;
        }
        set
        {
        }
    }

    public string[] GetAllStates()
    {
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

    [System.Xml.Serialization.XmlIgnore()]
    public string VerwendungsrichtungProperty
    {
        get
        {
            return Verwendungsrichtung.ToString();
        }
        set
        {
           Verwendungsrichtung = (ESTWRootPrellbockgruppeEinbaurichtung)Enum.Parse(typeof(ESTWRootPrellbockgruppeEinbaurichtung), value);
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

    // IFahrwegPosition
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



/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
public class ESTWRootZugstrasseLOKKommandoAusfuehren : ITeilaufloesung, IFahrwegelement, IValidate
{
    private string gleisfreimeldungField;

    private string kontaktField;

    private string teilaufloesungField;

    private bool signalUnabhaengigLokGeschwindigkeitSendenField;

    private string signalAbhaengigLokGeschwindigkeitSendenField;

    private string geschwindigkeitBeiFahrtbegriffField;

    private string geschwindigkeitBeiHaltbegriffField;

    private string valueField;

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "IDREF")]
    public string Gleisfreimeldung
    {
        get
        {
            return this.gleisfreimeldungField;
        }
        set
        {
            this.gleisfreimeldungField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "IDREF")]
    public string Kontakt
    {
        get
        {
            return this.kontaktField;
        }
        set
        {
            this.kontaktField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "IDREF")]
    public string Teilaufloesung
    {
        get
        {
            return this.teilaufloesungField;
        }
        set
        {
            this.teilaufloesungField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
    public bool SignalUnabhaengigLokGeschwindigkeitSenden
    {
        get
        {
            return this.signalUnabhaengigLokGeschwindigkeitSendenField;
        }
        set
        {
            this.signalUnabhaengigLokGeschwindigkeitSendenField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "IDREF")]
    public string SignalAbhaengigLokGeschwindigkeitSenden
    {
        get
        {
            return this.signalAbhaengigLokGeschwindigkeitSendenField;
        }
        set
        {
            this.signalAbhaengigLokGeschwindigkeitSendenField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "nonNegativeInteger")]
    public string GeschwindigkeitBeiFahrtbegriff
    {
        get
        {
            return this.geschwindigkeitBeiFahrtbegriffField;
        }
        set
        {
            this.geschwindigkeitBeiFahrtbegriffField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "nonNegativeInteger")]
    public string GeschwindigkeitBeiHaltbegriff
    {
        get
        {
            return this.geschwindigkeitBeiHaltbegriffField;
        }
        set
        {
            this.geschwindigkeitBeiHaltbegriffField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTextAttribute(DataType = "IDREF")]
    public string Value
    {
        get
        {
            return this.valueField;
        }
        set
        {
            this.valueField = value;
        }
    }

    // Standardkonstruktor
    public ESTWRootZugstrasseLOKKommandoAusfuehren() : base()
    {
    }
    public ESTWRootZugstrasseLOKKommandoAusfuehren(string strGleisfreimeldung, string strKontakt, string strTeilaufloesung, 
                                                   string strValue, bool signalUnabhaengigLokGeschwindigkeitSenden, string signalAbhaengigLokGeschwindigkeitSenden,
                                                   string geschwindigkeitBeiFahrbegriff, string geschwindigkeitBeiHaltbegriff) : base()
    {
        this.Gleisfreimeldung = strGleisfreimeldung;
        this.Kontakt = strKontakt;
        this.Teilaufloesung = strTeilaufloesung;
        this.Value = strValue;
        this.SignalUnabhaengigLokGeschwindigkeitSenden = signalUnabhaengigLokGeschwindigkeitSenden;
        this.SignalAbhaengigLokGeschwindigkeitSenden = signalAbhaengigLokGeschwindigkeitSenden;
        this.GeschwindigkeitBeiFahrtbegriff = geschwindigkeitBeiFahrbegriff;
        this.GeschwindigkeitBeiHaltbegriff = geschwindigkeitBeiHaltbegriff;
    }

    public IFahrwegelement Copy()
    {
        ESTWRootZugstrasseLOKKommandoAusfuehren newLokKommandoAusfuehren = new ESTWRootZugstrasseLOKKommandoAusfuehren(this.Gleisfreimeldung, this.Kontakt, null, this.Value, this.SignalUnabhaengigLokGeschwindigkeitSenden, this.SignalAbhaengigLokGeschwindigkeitSenden, this.GeschwindigkeitBeiFahrtbegriff, this.GeschwindigkeitBeiHaltbegriff);

        return newLokKommandoAusfuehren;
	}

	/// <summary>
    /// Prüft ein Element auf Gültigkeit
	/// </summary>
	/// <returns>true, falls das Element gültig ist.</returns>
	public bool IsValid(object enclosingObject)
    {
        // Parameterübergabe prüfen
        if (enclosingObject == null)
        {
            throw new System.ArgumentNullException();
        }

        ESTWRootZugstrasse cZugstrasse;

        if (enclosingObject is ESTWRootZugstrasse)
            cZugstrasse = enclosingObject as ESTWRootZugstrasse;
        else
            throw new System.ArgumentException();

        // kein Teilauflösungszeiger gesetzt
        if (Teilaufloesung == null)
        {
            return false;
        }
        // Teilauflösung in Elementliste nicht vorhanden?
        if (cZugstrasse.FindAufloseung(Teilaufloesung) < 0)
        {
            return false;
        }

        // kein LOKKommando-Taster gesetzt
        if (Value == null)
        {
            return false;
        }

        if (!Form1.EstwExist)
        {
            return false;
        }

        // LOKKommando-Taster in ESTW-Bereich nicht vorhanden?
        if (Form1.m_estwRoot.FindLokCmdGruppe(Value) < 0)
        {
            return false;
        }

        if (Gleisfreimeldung != null)
        {
            if (Form1.m_estwRoot.FindGfmGruppe(Gleisfreimeldung) < 0)
            {
                return false;
            }
        }

        if (Kontakt != null)
        {
            if (Form1.m_estwRoot.FindGleiskontaktGruppe(Kontakt) < 0)
            {
                return false;
            }
        }

        if (!string.IsNullOrEmpty(SignalAbhaengigLokGeschwindigkeitSenden))
        {
            if (Form1.m_estwRoot.FindSignal(SignalAbhaengigLokGeschwindigkeitSenden) < 0)
            {
                return false;
            }
        }

        if (!string.IsNullOrEmpty(GeschwindigkeitBeiHaltbegriff))
        {
            if (!IsValidKmh(GeschwindigkeitBeiHaltbegriff))
            {
                return false;
            }
        }

        if (!string.IsNullOrEmpty(GeschwindigkeitBeiFahrtbegriff))
        {
            if (!IsValidKmh(GeschwindigkeitBeiFahrtbegriff))
            {
                return false;
            }
        }

        return true;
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
            int iValue = int.Parse(kmh);
            if (iValue >= 0)
                return true;
        }
        catch (System.Exception)
        {
        }

        return false;
    }

    // ITeilaufloesung
    [System.Xml.Serialization.XmlIgnore()]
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

    // ILokGeschwindigkeitSenden
    public bool ImplementsLokGeschwindigkeitSenden()
    {
        return true;
    }

    // IHaltfallverhinderung
    public bool ImplementsHaltfallverhinderung()
    {
        return false;
    }

    [System.Xml.Serialization.XmlIgnore()]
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

    // IBremsabschnitt
    public bool ImplementsBremsabschnitt()
    {
        return false;
    }

    [System.Xml.Serialization.XmlIgnore()]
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

    // IHaltabschnitt
    public bool ImplementsHaltabschnitt()
    {
        return false;
    }

    [System.Xml.Serialization.XmlIgnore()]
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

    // IHaltpruefung
    public bool ImplementsHaltpruefung()
    {
        return false;
    }

    [System.Xml.Serialization.XmlIgnore()]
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

    // IRequiredState
    public bool ImplementsRequiredState()
    {
        return false;
    }

    [System.Xml.Serialization.XmlIgnore()]
    public string RequiredState
    {
        get
        {
            return null;
        }
        set
        {
        }
    }

    // IAufloesung
    public string[] GetAllStates()
    {
        return null;
    }

    public bool ImplementsTeilaufloesung()
    {
        return true;
    }
	
	public bool ImplementsVerwendungsrichtung()
    {
        return false;
    }
	
	[System.Xml.Serialization.XmlIgnore()]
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
	
    // IGleisfreimeldung
    public bool ImplementsGleisfreimeldung()
    {
        return true;
    }

    // IKontakt
    public bool ImplementsKontakt()
    {
        return true;
    }

    // IFahrwegPosition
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



/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
public class ESTWRootZugstrasseRichtungswechsel : ITeilaufloesung, IFahrwegelement, IValidate, IVerwendungsrichtung
{
    private string teilaufloesungField;

    private ESTWRootPrellbockgruppeEinbaurichtung verwendungsrichtungField;

    private string valueField;

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "IDREF")]
    public string Teilaufloesung
    {
        get
        {
            return this.teilaufloesungField;
        }
        set
        {
            this.teilaufloesungField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
    public ESTWRootPrellbockgruppeEinbaurichtung Verwendungsrichtung
    {
        get
        {
            return this.verwendungsrichtungField;
        }
        set
        {
            this.verwendungsrichtungField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTextAttribute(DataType = "IDREF")]
    public string Value
    {
        get
        {
            return this.valueField;
        }
        set
        {
            this.valueField = value;
        }
    }

    // Standardkonstruktor
    public ESTWRootZugstrasseRichtungswechsel() : base()
    {
    }
    /// <summary>
    /// Verbose-Konstruktor
    /// </summary>
    public ESTWRootZugstrasseRichtungswechsel(string strTeilaufloesung, string strValue, ESTWRootPrellbockgruppeEinbaurichtung enumVerwendungsrichtung) : base()
    {
        this.Teilaufloesung = strTeilaufloesung;
        this.Value = strValue;
        this.Verwendungsrichtung = enumVerwendungsrichtung;
    }

    public IFahrwegelement Copy()
    {
        ESTWRootZugstrasseRichtungswechsel newRichtungswechsel = new ESTWRootZugstrasseRichtungswechsel(null, this.Value, this.Verwendungsrichtung);

        return newRichtungswechsel;
	}

	/// <summary>
    /// Prüft ein Element auf Gültigkeit
	/// </summary>
	/// <returns>true, falls das Element gültig ist.</returns>
	public bool IsValid(object enclosingObject)
    {
        // Parameterübergabe prüfen
        if (enclosingObject == null)
        {
            throw new System.ArgumentNullException();
        }

        ESTWRootZugstrasse cZugstrasse;

        if (enclosingObject is ESTWRootZugstrasse)
            cZugstrasse = enclosingObject as ESTWRootZugstrasse;
        else
            throw new System.ArgumentException();

        // kein Teilauflösungszeiger gesetzt
        if (Teilaufloesung == null)
        {
            return false;
        }
        // Teilauflösung in Elementliste nicht vorhanden?
        if (cZugstrasse.FindAufloseung(Teilaufloesung) < 0)
        {
            return false;
        }

        // kein RW-Taster gesetzt
        if (Value == null)
        {
            return false;
        }

        if (!Form1.EstwExist)
        {
            return false;
        }

        if (!IsValidVerwendungsrichtung())
        {
            return false;
        }

        return true;
    }

    public bool IsValidVerwendungsrichtung()
    {
        string[] richtungen = GetAllVerwendungsrichtung();
        foreach (string richtungStr in richtungen)
        {
            if (richtungStr == Verwendungsrichtung.ToString())
            {
                return true;
            }
        }

        return false;
    }

	// hier nicht vorhanden:
	public bool IsValidKmh(string kmh)
	{
		return false;
	}

	// ITeilaufloesung
	[System.Xml.Serialization.XmlIgnore()]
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

	// ILokGeschwindigkeitSenden
	public bool ImplementsLokGeschwindigkeitSenden()
	{
		return false;
	}

	[System.Xml.Serialization.XmlIgnore()]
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

	[System.Xml.Serialization.XmlIgnore()]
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

	[System.Xml.Serialization.XmlIgnore()]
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

	[System.Xml.Serialization.XmlIgnore()]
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

	// IHaltfallverhinderung
	public bool ImplementsHaltfallverhinderung()
	{
		return false;
	}
	
	[System.Xml.Serialization.XmlIgnore()]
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

	// IBremsabschnitt
	public bool ImplementsBremsabschnitt()
	{
		return false;
	}

	[System.Xml.Serialization.XmlIgnore()]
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
	
	// IHaltabschnitt
	public bool ImplementsHaltabschnitt()
	{
		return false;
	}
	
	[System.Xml.Serialization.XmlIgnore()]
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

	// IHaltpruefung
	public bool ImplementsHaltpruefung()
	{
		return false;
	}

	[System.Xml.Serialization.XmlIgnore()]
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

	// IRequiredState
	public bool ImplementsRequiredState()
	{
		return false;
	}

	[System.Xml.Serialization.XmlIgnore()]
	public string RequiredState
	{
		get
		{
			return null;
		}
		set
		{
		}
	}

	// IAufloesung
	public string[] GetAllStates()
	{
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

    [System.Xml.Serialization.XmlIgnore()]
    public string VerwendungsrichtungProperty
    {
        get
        {
            return Verwendungsrichtung.ToString();
        }
        set
        {
           Verwendungsrichtung = (ESTWRootPrellbockgruppeEinbaurichtung)Enum.Parse(typeof(ESTWRootPrellbockgruppeEinbaurichtung), value);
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
	
	// IFahrwegPosition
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
