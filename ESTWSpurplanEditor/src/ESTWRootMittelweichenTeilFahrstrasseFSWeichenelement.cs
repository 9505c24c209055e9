using System;
using System.Xml.Serialization;
using ESTW.ClientServerInterfaces.ESTWStellwerk;
using ESTWSpurplanEditor;

namespace ESTWSpurplanEditor
{
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class ESTWRootMittelweichenTeilFahrstrasseFSWeichenelement : IFlankenschutz, IValidate, ITeilaufloesungFs
    {
        
        private ESTWRootWeichengruppeVorzugslage weichenlageField;
        private string teilaufloesungField;
        private bool belegtpruefungField;
        private string flankenSchutzFuerWeicheField;
        private Weichenantriebtyp weichenantriebField ;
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
                return weichenantriebField;
            }
            set
            {
                weichenantriebField = value;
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
        
        public ESTWRootMittelweichenTeilFahrstrasseFSWeichenelement() { }
        public ESTWRootMittelweichenTeilFahrstrasseFSWeichenelement(string strTeilaufloesung, string strValue, string strFlankenSchutzFuerWeiche, ESTWRootWeichengruppeVorzugslage enumWeichenlage, bool bBelegtpruefung,Weichenantriebtyp antrieb)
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
            ESTWRootMittelweichenTeilFahrstrasseFSWeichenelement copyThis = new ESTWRootMittelweichenTeilFahrstrasseFSWeichenelement(null, this.Value,this.FlankenSchutzFuerWeiche,this.Weichenlage,this.Belegtpruefung,this.Weichenantrieb);
            return copyThis;
        }

        public bool IsValid(object enclosingObject)
        {
            if (enclosingObject == null) { throw new ArgumentNullException(); }
            ESTWRootMittelweichenTeilFahrstrasse tfs;
            if (enclosingObject is ESTWRootMittelweichenTeilFahrstrasse)
            {
                tfs = enclosingObject as ESTWRootMittelweichenTeilFahrstrasse;
            }
            else { throw new ArgumentException(); }
            
            if (this.Weichenlage == ESTWRootWeichengruppeVorzugslage.Kreuzung_Abzweig) { return false; }
            if (this.Weichenlage == ESTWRootWeichengruppeVorzugslage.Kreuzung_Diagonal) { return false; }
            if (this.Teilaufloesung == null) { return false; }
            if (tfs.FindAufloseung(this.Teilaufloesung) < 0) { return false; }
            if (this.Value == null) { return false; }
            if (Form1.EstwExist == false) { return false; }
            if (Form1.m_estwRoot.FindWeiche(this.Value) < 0) { return false; }
            if (this.FlankenSchutzFuerWeiche == null) { return false; }
            if (this.FlankenSchutzFuerWeiche.Length == 0) { return false; }
            if ((this.FlankenSchutzFuerWeiche != null) && Form1.m_estwRoot.FindWeiche(this.FlankenSchutzFuerWeiche) < 0) { return false; }
            return true;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute]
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
                    this.Weichenantrieb = (Weichenantriebtyp)Enum.Parse(typeof(Weichenantriebtyp), value);
                }
                else { this.Weichenantrieb = Weichenantriebtyp.Antrieb1; }
            }
        }

        public bool ImplementsWeichenantrieb() { return true; }
        public bool ImplementsRequiredState() { return true; }
        [System.Xml.Serialization.XmlIgnoreAttribute]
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
                    this.Weichenlage = (ESTWRootWeichengruppeVorzugslage)Enum.Parse(typeof(ESTWRootWeichengruppeVorzugslage), value);
                }
                else { this.Weichenlage = ESTWRootWeichengruppeVorzugslage.undef; }
            }
        }

        public string[] GetAllStates()
        {
            if (string.IsNullOrEmpty(this.Value) == false)
            {
                int i = Form1.m_estwRoot.FindWeiche(this.Value);
                if (i >= 0)
                {
                    ESTWRootWeichengruppe wg = Form1.m_estwRoot.AllWeichengruppen[i];
                    return wg.GetAllStates();
                }
                else { return null; }
            }
            else { return null; }
        }

        public bool ImplementsTeilaufloesung() { return true; }
        public bool ImplementsBelegtpruefung() { return true; }
        public bool ImplementsFlankenSchutzFuerWeiche() { return true; }
        public bool ImplementsExt_FlankenschutzID() { return false; }
        public string ExtFlankenschutzId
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
