using System;
using System.Xml.Serialization;
using ESTWSpurplanEditor;

namespace ESTWSpurplanEditor
{
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class ESTWRootMittelweichenTeilFahrstrasseFSGleis : IFlankenschutz, IValidate, ITeilaufloesungFs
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

        public ESTWRootMittelweichenTeilFahrstrasseFSGleis() { }
        public ESTWRootMittelweichenTeilFahrstrasseFSGleis(string strTeilaufloesung, string strValue,string strFlankenSchutzFuerWeiche)
        {
            this.Teilaufloesung = strTeilaufloesung;
            this.Value = strValue;
            this.FlankenSchutzFuerWeiche = strFlankenSchutzFuerWeiche;
        }

        public IFlankenschutz Copy()
        {
            ESTWRootMittelweichenTeilFahrstrasseFSGleis copyThis = new ESTWRootMittelweichenTeilFahrstrasseFSGleis(null, this.Value,this.FlankenSchutzFuerWeiche);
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
            if (this.Teilaufloesung == null) { return false; }
            if (tfs.FindAufloseung(this.Teilaufloesung) < 0) { return false; }
            if (this.Value == null) { return false; }
            if (Form1.EstwExist == false) { return false; }
            if (Form1.m_estwRoot.FindGleisGruppe(this.Value) < 0) { return false; }
            if (this.FlankenSchutzFuerWeiche == null) { return false; }
            if (this.FlankenSchutzFuerWeiche.Length == 0) { return false; }
            if ((this.FlankenSchutzFuerWeiche != null)  && Form1.m_estwRoot.FindWeiche(this.FlankenSchutzFuerWeiche)<0 ) { return false; }
            return true;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute]
        public string WeichenantriebProperty //hier nicht implementiert
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public bool ImplementsWeichenantrieb() { return false; }
        public bool ImplementsRequiredState() { return false; }
        [System.Xml.Serialization.XmlIgnoreAttribute]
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

        public string[] GetAllStates() { return null; }

        public bool ImplementsTeilaufloesung() { return true; }
        public bool ImplementsBelegtpruefung() { return true; }
        [System.Xml.Serialization.XmlIgnoreAttribute]
        public bool Belegtpruefung
        {
            get { return true; }
            set { }
        }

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
