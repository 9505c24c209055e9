using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.XPath;
using ESTWSpurplanEditor;
using ESTW.ClientServerInterfaces.ESTWStellwerk;


namespace ESTWSpurplanEditor
{
        /// <summary>
        /// Flankenschutz_Extern
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
        [System.SerializableAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
        public class ESTWRootZugstrasseFSExt_FlankenschutzAnforderung: IFlankenschutz, IValidate, ITeilaufloesungFs
        {

    
    
    private string teilaufloesungField;
    
    private string flankenSchutzFuerWeicheField;
    
    private Erlaubnistyp erlaubnisrichtungField;
    
    private string valueField;
         
    [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="IDREF")]
    public string Teilaufloesung {
        get {
            return this.teilaufloesungField;
        }
        set {
            this.teilaufloesungField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="IDREF")]
    public string FlankenSchutzFuerWeiche {
        get {
            return this.flankenSchutzFuerWeicheField;
        }
        set {
            this.flankenSchutzFuerWeicheField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    public Erlaubnistyp Erlaubnisrichtung {
        get {
            return this.erlaubnisrichtungField;
        }
        set {
            this.erlaubnisrichtungField = value;
        }
    }
    
    [System.Xml.Serialization.XmlTextAttribute(DataType="IDREF")]
    public string Value {
        get {
            return this.valueField;
        }
        set {
            this.valueField = value;
        }
    }
    public ESTWRootZugstrasseFSExt_FlankenschutzAnforderung()
    {

    }

    public ESTWRootZugstrasseFSExt_FlankenschutzAnforderung(string strTeilaufloesung, string strValue, string strFlankenSchutzFuerWeiche, Erlaubnistyp erlaubnisrichtung)
    {
        this.Teilaufloesung = strTeilaufloesung;
        this.Value = strValue;
        this.FlankenSchutzFuerWeiche = strFlankenSchutzFuerWeiche;
        this.Erlaubnisrichtung = erlaubnisrichtung;
    }

    public IFlankenschutz Copy()
    {
        ESTWRootZugstrasseFSExt_FlankenschutzAnforderung copy;
        copy = new ESTWRootZugstrasseFSExt_FlankenschutzAnforderung(null, this.Value, this.FlankenSchutzFuerWeiche, this.Erlaubnisrichtung);
        return copy;
    }

    [System.Xml.Serialization.XmlIgnore]
    public string WeichenantriebProperty
    {
        get
        {
            return null; /*do nothing*/
        }
        set
        {
            /*do nothing*/
        }
    }

    public bool ImplementsWeichenantrieb()
    {
        return false;
    }

    public bool IsValid(object enclosingObject)
    {
        if (enclosingObject == null)
        {
            throw new System.ArgumentNullException();
        }

        ESTWRootZugstrasse tmpEnclosingObject;
        if (enclosingObject is ESTWRootZugstrasse)
        {
            tmpEnclosingObject = enclosingObject as ESTWRootZugstrasse;
        }
        else
        {
            throw new System.ArgumentException();
        }

        if (this.Teilaufloesung == null)
        {
            return false;
        }
        if (tmpEnclosingObject.FindAufloseung(this.Teilaufloesung) < 0)
        {
            return false;
        }

        if (this.Value == null)
        {
            return false;
        }
        if (Form1.EstwExist == false)
        {
            return false;
        }
        if (Form1.m_estwRoot.FindFahrstrGruppe(this.Value) < 0)
        {
            return false;
        }

        if (this.FlankenSchutzFuerWeiche != null) //property is optional
        {
            if (Form1.m_estwRoot.FindWeiche(this.FlankenSchutzFuerWeiche) < 0)
            {
                return false;
            }
        }

        if (this.Erlaubnisrichtung == Erlaubnistyp.PermissionDirection_Undefined)
        {
            return false;
        }

        return true;
    }

    public bool ImplementsRequiredState()
    {
        return true;
    }

    [System.Xml.Serialization.XmlIgnore]
    public string RequiredState
    {
        get
        {
            return this.Erlaubnisrichtung.ToString();
        }
        set
        {
            if (value != null)
            {
                this.Erlaubnisrichtung = (ESTWSpurplanEditor.Erlaubnistyp)System.Enum.Parse(typeof(ESTWSpurplanEditor.Erlaubnistyp), value);
            }
            else
            {
                Erlaubnisrichtung = Erlaubnistyp.PermissionDirection_Undefined;
            }
        }
    }

    public string[] GetAllStates()
    {
        if (!(string.IsNullOrEmpty(Value)))
        {
            int pos = Form1.m_estwRoot.FindFahrstrGruppe(Value);
            if (pos >= 0)
            {
                ESTWRootFahrstrassengruppe group = Form1.m_estwRoot.AllFahrstrassengruppen[pos];

                string blockGroupName = group.BlockZustandsSpiegelung;
                if (!(string.IsNullOrEmpty(blockGroupName)))
                {
                    pos = Form1.m_estwRoot.FindErlaubnisGruppe(blockGroupName);
                    if (pos >= 0)
                    {
                        ESTWRootErlaubnisgruppe blockGroup = Form1.m_estwRoot.AllErlaubnisgruppen[pos];
                        return blockGroup.GetAllStates();
                    }
                    else
                        return null;
                }
                else
                    return null;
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

    public bool ImplementsBelegtpruefung()
    {
        return false;
    }
    [System.Xml.Serialization.XmlIgnore]
    public bool Belegtpruefung
    {
        get
        {
            return false;
        }
        set
        {
            /*do nothing*/
        }
    }
    public bool ImplementsFlankenSchutzFuerWeiche()
    {
        return true;
    }

    public bool ImplementsExt_FlankenschutzID()
    {
        return true;
    }
}

/// <summary>
/// Flankenschutz_Gleis
/// </summary>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
public class ESTWRootZugstrasseFSGleis : IFlankenschutz, IValidate, ITeilaufloesungFs
{

    private string teilaufloesungField;

    private string flankenSchutzFuerWeicheField;

    private string valueField;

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

    [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "IDREF")]
    public string FlankenSchutzFuerWeiche
    {
        get
        {
            return this.flankenSchutzFuerWeicheField;
        }
        set
        {
            this.flankenSchutzFuerWeicheField = value;
        }
    }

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
    public ESTWRootZugstrasseFSGleis()
    {
    }

    public ESTWRootZugstrasseFSGleis(string strTeilaufloesung, string strValue, string strFlankenSchutzFuerWeiche)
    {
        this.Teilaufloesung = strTeilaufloesung;
        this.Value = strValue;
        this.FlankenSchutzFuerWeiche = strFlankenSchutzFuerWeiche;
    }

    public IFlankenschutz Copy()
    {
        ESTWRootZugstrasseFSGleis copy;
        copy = new ESTWRootZugstrasseFSGleis(null, this.Value, this.FlankenSchutzFuerWeiche);
        return copy;
    }

    [System.Xml.Serialization.XmlIgnore]
    public string WeichenantriebProperty
    {
        get
        {
            return null; /*do nothing*/
        }
        set
        {
            /*do nothing*/
        }
    }

    public bool ImplementsWeichenantrieb()
    {
        return false;
    }

    public bool IsValid(object enclosingObject)
    {
        if (enclosingObject == null)
        {
            throw new System.ArgumentNullException();
        }

        ESTWRootZugstrasse tmpEnclosingObject;
        if (enclosingObject is ESTWRootZugstrasse)
        {
            tmpEnclosingObject = enclosingObject as ESTWRootZugstrasse;
        }
        else
        {
            throw new System.ArgumentException();
        }

        if (this.Teilaufloesung == null)
        {
            return false;
        }
        if (tmpEnclosingObject.FindAufloseung(this.Teilaufloesung) < 0)
        {
            return false;
        }

        if (this.Value == null)
        {
            return false;
        }
        if (Form1.EstwExist == false)
        {
            return false;
        }
        if (Form1.m_estwRoot.FindGleisGruppe(this.Value) < 0)
        {
            return false;
        }

        if (this.FlankenSchutzFuerWeiche != null) //property is optional
        {
            if (Form1.m_estwRoot.FindWeiche(this.FlankenSchutzFuerWeiche) < 0)
            {
                return false;
            }
        }

        return true;
    }

    public bool ImplementsRequiredState()
    {
        return false;
    }

    [System.Xml.Serialization.XmlIgnore]
    public string RequiredState
    {
        get
        {
            /*do nothing*/
            return null;
        }
        set
        {
            /*do nothing*/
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

    public bool ImplementsBelegtpruefung()
    {
        return true;
    }
    [System.Xml.Serialization.XmlIgnore]
    public bool Belegtpruefung
    {
        get
        {
            return true;
        }
        set
        {
            /*do nothing*/
        }
    }

    public bool ImplementsFlankenSchutzFuerWeiche()
    {
        return true;
    }

    public bool ImplementsExt_FlankenschutzID()
    {
        return false;
    }
    public string ExtFlankenschutzId
    {
        get
        {
            return null; /*do nothing*/
        }
        set
        {
            /*do nothing*/
        }
    }
}

/// <summary>
/// Flankenschutz_Signal_Halt
/// </summary>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
public class ESTWRootZugstrasseFSSignalHalt : IFlankenschutz, IValidate, ITeilaufloesungFs
{

    private SignalSign signalbegriffField;

    private string teilaufloesungField;

    private string flankenSchutzFuerWeicheField;

    private string valueField;

    [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
    public SignalSign Signalbegriff
    {
        get
        {
            return this.signalbegriffField;
        }
        set
        {
            this.signalbegriffField = value;
        }
    }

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

    [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "IDREF")]
    public string FlankenSchutzFuerWeiche
    {
        get
        {
            return this.flankenSchutzFuerWeicheField;
        }
        set
        {
            this.flankenSchutzFuerWeicheField = value;
        }
    }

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
    public ESTWRootZugstrasseFSSignalHalt()
    {

    }

    public ESTWRootZugstrasseFSSignalHalt(string strTeilaufloesung, string strValue, string strFlankenSchutzFuerWeiche, SignalSign enumSignalbegriff)
    {
        this.Teilaufloesung = strTeilaufloesung;
        this.Value = strValue;
        this.FlankenSchutzFuerWeiche = strFlankenSchutzFuerWeiche;
        this.Signalbegriff = enumSignalbegriff;
    }

    public IFlankenschutz Copy()
    {
        ESTWRootZugstrasseFSSignalHalt copy;
        copy = new ESTWRootZugstrasseFSSignalHalt(null, this.Value, this.FlankenSchutzFuerWeiche, this.Signalbegriff);
        return copy;
    }

    [System.Xml.Serialization.XmlIgnore]
    public string WeichenantriebProperty
    {
        get
        {
            return null; /*do nothing*/
        }
        set
        {
            /*do nothing*/
        }
    }

    public bool ImplementsWeichenantrieb()
    {
        return false;
    }

    public bool IsValid(object enclosingObject)
    {
        if (enclosingObject == null)
        {
            throw new System.ArgumentNullException();
        }

        ESTWRootZugstrasse tmpEnclosingObject;
        if (enclosingObject is ESTWRootZugstrasse)
        {
            tmpEnclosingObject = enclosingObject as ESTWRootZugstrasse;
        }
        else
        {
            throw new System.ArgumentException();
        }

        if (this.FlankenSchutzFuerWeiche != null && this.Signalbegriff == SignalSign.undef)
        {
            return false;
        }

        if (this.Teilaufloesung == null)
        {
            return false;
        }
        if (tmpEnclosingObject.FindAufloseung(this.Teilaufloesung) < 0)
        {
            return false;
        }

        if (this.Value == null)
        {
            return false;
        }
        if (Form1.EstwExist == false)
        {
            return false;
        }
        if (Form1.m_estwRoot.FindSignal(this.Value) < 0)
        {
            return false;
        }

        if (this.FlankenSchutzFuerWeiche != null) //property is optional
        {
            if (Form1.m_estwRoot.FindWeiche(this.FlankenSchutzFuerWeiche) < 0)
            {
                return false;
            }
        }

        return true;
    }

    public bool ImplementsTeilaufloesung()
    {
        return true;
    }

    public bool ImplementsBelegtpruefung()
    {
        return false;
    }
    [System.Xml.Serialization.XmlIgnore]
    public bool Belegtpruefung
    {
        get
        {
            return false;
        }
        set
        {
            /*do nothing*/
        }
    }
    public bool ImplementsFlankenSchutzFuerWeiche()
    {
        return true;
    }

    public bool ImplementsRequiredState()
    {
        return true;
    }

    [System.Xml.Serialization.XmlIgnore]
    public string RequiredState
    {
        get
        {
            return this.Signalbegriff.ToString();
        }
        set
        {
            if (value != null)
            {
                this.Signalbegriff = (SignalSign)System.Enum.Parse(typeof(SignalSign), value);
            }
            else
            {
                Signalbegriff = SignalSign.undef;
            }
        }
    }

    public string[] GetAllStates()
    {
        if (!(string.IsNullOrEmpty(Value)))
        {
            int pos = Form1.m_estwRoot.FindSignal(Value);
            if (pos >= 0)
            {
                ESTWRootSignalgruppe group;
                group = Form1.m_estwRoot.AllSignalgruppen[pos];

                return group.GetAllStates();
            }
            else
                return null;
        }
        else
            return null;
    }

    public bool ImplementsExt_FlankenschutzID()
    {
        return false;
    }
    public string ExtFlankenschutzId
    {
        get
        {
            return null; /*do nothing*/
        }
        set
        {
            /*do nothing*/
        }
    }
}

/// <summary>
/// Flankenschutz_Umkehr
/// </summary>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
public class ESTWRootZugstrasseFSUmkehr : IFlankenschutz, IValidate, ITeilaufloesungFs
{

    private string teilaufloesungField;

    private string flankenSchutzFuerWeicheField;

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

    [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "IDREF")]
    public string FlankenSchutzFuerWeiche
    {
        get
        {
            return this.flankenSchutzFuerWeicheField;
        }
        set
        {
            this.flankenSchutzFuerWeicheField = value;
        }
    }

    public ESTWRootZugstrasseFSUmkehr()
    {
    }

    public ESTWRootZugstrasseFSUmkehr(string strTeilaufloesung, string strFlankenSchutzFuerWeiche)
    {
        this.Teilaufloesung = strTeilaufloesung;
        this.FlankenSchutzFuerWeiche = strFlankenSchutzFuerWeiche;
    }

    public IFlankenschutz Copy()
    {
        ESTWRootZugstrasseFSUmkehr copy;
        copy = new ESTWRootZugstrasseFSUmkehr(null, this.FlankenSchutzFuerWeiche);
        return copy;
    }

    public bool IsValid(object enclosingObject)
    {
        if (enclosingObject == null)
        {
            throw new System.ArgumentNullException();
        }

        ESTWRootZugstrasse tmpEnclosingObject;
        if (enclosingObject is ESTWRootZugstrasse)
        {
            tmpEnclosingObject = enclosingObject as ESTWRootZugstrasse;
        }
        else
        {
            throw new System.ArgumentException();
        }

        if (this.Teilaufloesung == null)
        {
            return false;
        }
        if (tmpEnclosingObject.FindAufloseung(this.Teilaufloesung) < 0)
        {
            return false;
        }

        if (Form1.EstwExist == false)
        {
            return false;
        }

        if (this.FlankenSchutzFuerWeiche == null)
        {
            return false;
        }
        if (this.FlankenSchutzFuerWeiche.Length == 0)
        {
            return false;
        }
        if (this.FlankenSchutzFuerWeiche != null)
        {
            if (Form1.m_estwRoot.FindWeiche(this.FlankenSchutzFuerWeiche) < 0)
            {
                return false;
            }
        }

        return true;
    }

    [System.Xml.Serialization.XmlIgnore]
    public string WeichenantriebProperty
    {
        get
        {
            return null; /*do nothing*/
        }
        set
        {
            /*do nothing*/
        }
    }

    public bool ImplementsWeichenantrieb()
    {
        return false;
    }

    public bool ImplementsTeilaufloesung()
    {
        return true;
    }

    public string Value
    {
        get
        {
            return null;  /*do nothing*/
        }
        set
        {
            /*do nothing*/
        }
    }

    public bool ImplementsBelegtpruefung()
    {
        return false;
    }
    [System.Xml.Serialization.XmlIgnore]
    public bool Belegtpruefung
    {
        get
        {
            return false;
        }
        set
        {
            /*do nothing*/
        }
    }

    public bool ImplementsFlankenSchutzFuerWeiche()
    {
        return true;
    }

    public bool ImplementsRequiredState()
    {
        return false;
    }

    [System.Xml.Serialization.XmlIgnore]
    public string RequiredState
    {
        get
        {
            /*do nothing*/
            return null;
        }
        set
        {
            /*do nothing*/
        }
    }

    public string[] GetAllStates()
    {
        return null;
    }

    public bool ImplementsExt_FlankenschutzID()
    {
        return false;
    }
    public string ExtFlankenschutzId
    {
        get
        {
            return null; /*do nothing*/
        }
        set
        {
            /*do nothing*/
        }
    }
}

/// <summary>
/// Flankenschutz_Weichenelement
/// </summary>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
public class ESTWRootZugstrasseFSWeichenelement : IFlankenschutz, IValidate, ITeilaufloesungFs
{

    private ESTWRootWeichengruppeVorzugslage weichenlageField;

    private string teilaufloesungField;

    private bool belegtpruefungField;

    private string flankenSchutzFuerWeicheField;

    private Weichenantriebtyp weichenantriebField;

    private string valueField;

    [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
    public ESTWRootWeichengruppeVorzugslage Weichenlage
    {
        get
        {
            return this.weichenlageField;
        }
        set
        {
            this.weichenlageField = value;
        }
    }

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

    [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
    public bool Belegtpruefung
    {
        get
        {
            return this.belegtpruefungField;
        }
        set
        {
            this.belegtpruefungField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "IDREF")]
    public string FlankenSchutzFuerWeiche
    {
        get
        {
            return this.flankenSchutzFuerWeicheField;
        }
        set
        {
            this.flankenSchutzFuerWeicheField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
    public Weichenantriebtyp Weichenantrieb
    {
        get
        {
            return this.weichenantriebField;
        }
        set
        {
            this.weichenantriebField = value;
        }
    }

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
    public ESTWRootZugstrasseFSWeichenelement()
    {

    }

    public ESTWRootZugstrasseFSWeichenelement(string strTeilaufloesung, string strValue, string strFlankenSchutzFuerWeiche, ESTWRootWeichengruppeVorzugslage enumWeichenlage, bool bBelegtpruefung, Weichenantriebtyp antrieb)
    {
        this.Teilaufloesung = strTeilaufloesung;
        this.Value = strValue;
        this.FlankenSchutzFuerWeiche = strFlankenSchutzFuerWeiche;
        this.Weichenlage = enumWeichenlage;
        this.Belegtpruefung = bBelegtpruefung;
        this.Weichenantrieb = antrieb;
    }

    public IFlankenschutz Copy()
    {
        ESTWRootZugstrasseFSWeichenelement copy;
        copy = new ESTWRootZugstrasseFSWeichenelement(null, this.Value, this.FlankenSchutzFuerWeiche, this.Weichenlage, this.Belegtpruefung, this.Weichenantrieb);
        return copy;
    }

    [System.Xml.Serialization.XmlIgnore]
    public string WeichenantriebProperty
    {
        get
        {
            return this.Weichenantrieb.ToString();
        }
        set
        {
            if (value != null)
            {
                this.Weichenantrieb = (Weichenantriebtyp)System.Enum.Parse(typeof(Weichenantriebtyp), value);
            }
            else
            {
                Weichenantrieb = Weichenantriebtyp.Antrieb1;
            }
        }
    }

    public bool ImplementsWeichenantrieb()
    {
        return true;
    }

    public bool IsValid(object enclosingObject)
    {
        if (enclosingObject == null)
        {
            throw new System.ArgumentNullException();
        }

        ESTWRootZugstrasse tmpEnclosingObject;
        if (enclosingObject is ESTWRootZugstrasse)
        {
            tmpEnclosingObject = enclosingObject as ESTWRootZugstrasse;
        }
        else
        {
            throw new System.ArgumentException();
        }

        if (this.Weichenlage == ESTWRootWeichengruppeVorzugslage.Kreuzung_Abzweig)
        {
            return false;
        }
        if (this.Weichenlage == ESTWRootWeichengruppeVorzugslage.Kreuzung_Diagonal)
        {
            return false;
        }

        if (this.Teilaufloesung == null)
        {
            return false;
        }
        if (tmpEnclosingObject.FindAufloseung(this.Teilaufloesung) < 0)
        {
            return false;
        }

        if (this.Value == null)
        {
            return false;
        }
        if (Form1.EstwExist == false)
        {
            return false;
        }
        if (Form1.m_estwRoot.FindWeiche(this.Value) < 0)
        {
            return false;
        }

        if (this.FlankenSchutzFuerWeiche == null)
        {
            return false;
        }
        if (this.FlankenSchutzFuerWeiche.Length == 0)
        {
            return false;
        }
        if (this.FlankenSchutzFuerWeiche != null)
        {
            if (Form1.m_estwRoot.FindWeiche(this.FlankenSchutzFuerWeiche) < 0)
            {
                return false;
            }
        }

        return true;
    }

    public bool ImplementsRequiredState()
    {
        return true;
    }

    [System.Xml.Serialization.XmlIgnore]
    public string RequiredState
    {
        get
        {
            return this.Weichenlage.ToString();
        }
        set
        {
            if (value != null)
            {
                this.Weichenlage = (ESTWSpurplanEditor.ESTWRootWeichengruppeVorzugslage)System.Enum.Parse(typeof(ESTWSpurplanEditor.ESTWRootWeichengruppeVorzugslage), value);
            }
            else
            {
                Weichenlage = ESTWRootWeichengruppeVorzugslage.undef;
            }
        }
    }

    public string[] GetAllStates()
    {
        if (!(string.IsNullOrEmpty(Value)))
        {
            int pos = Form1.m_estwRoot.FindWeiche(Value);
            ESTWRootWeichengruppe group;
            if (pos >= 0)
            {
                group = Form1.m_estwRoot.AllWeichengruppen[pos];
                return group.GetAllStates();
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

    public bool ImplementsBelegtpruefung()
    {
        return true;
    }

    public bool ImplementsFlankenSchutzFuerWeiche()
    {
        return true;
    }

    public bool ImplementsExt_FlankenschutzID()
    {
        return false;
    }
    public string ExtFlankenschutzId
    {
        get
        {
            return null; /*do nothing*/
        }
        set
        {
            /*do nothing*/
        }
    }
}

/// <summary>
/// Durchrutschwege
/// </summary>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
public class ESTWRootZugstrasseAllDWege
{

    private ESTWRootZugstrasseAllDWegeDurchrutschweg0 durchrutschweg0Field;

    private ESTWRootZugstrasseAllDWegeDurchrutschweg[] durchrutschwegField;

    public ESTWRootZugstrasseAllDWegeDurchrutschweg0 Durchrutschweg0
    {
        get
        {
            return this.durchrutschweg0Field;
        }
        set
        {
            this.durchrutschweg0Field = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute("Durchrutschweg")]
    public ESTWRootZugstrasseAllDWegeDurchrutschweg[] Durchrutschweg
    {
        get
        {
            return this.durchrutschwegField;
        }
        set
        {
            this.durchrutschwegField = value;
        }
    }
}

/// <summary>
/// Durchrutschweg0
/// </summary>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
public class ESTWRootZugstrasseAllDWegeDurchrutschweg0 : IValidate, IDWeg, IUniqueName, IUniqueStellbefehl
{
    private string nameField;

    private string stellbefehlField;

    private byte auflosezeitField;

    [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
    public string Name
    {
        get
        {
            return this.nameField;
        }
        set
        {
            this.nameField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
    public string Stellbefehl
    {
        get
        {
            return this.stellbefehlField;
        }
        set
        {
            this.stellbefehlField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
    public byte Auflosezeit
    {
        get
        {
            return this.auflosezeitField;
        }
        set
        {
            this.auflosezeitField = value;
        }
    }

    public bool IsValid(object enclosingObject)
    {
        if (this.Stellbefehl == null)
        {
            return false;
        }
        if (this.Stellbefehl.Length == 0)
        {
            return false;
        }
        if (IsUniqueStellbefehl(this.Stellbefehl) == false)
        {
            return false;
        }

        if (this.Name == null)
        {
            return false;
        }
        if (this.Name.Length == 0)
        {
            return false;
        }
        if (IsUniqueName(this.Name) == false)
        {
            return false;
        }

        return true;
    }

    public bool IsUniqueStellbefehl(string strStellbefehl)
    {
        return Form1.m_estwRoot.IsUniqueStellbefehl(strStellbefehl);
    }

    public bool IsUniqueName(string strName)
    {
        return Form1.m_estwRoot.IsUniqueName(strName);
    }
}
}
