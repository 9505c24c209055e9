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
    public class ESTWRootMittelweichenTeilFahrstrasseFSUmkehr : IFlankenschutz, IValidate, ITeilaufloesungFs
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


        public ESTWRootMittelweichenTeilFahrstrasseFSUmkehr() { }
        public ESTWRootMittelweichenTeilFahrstrasseFSUmkehr(string strTeilaufloesung,string strFlankenSchutzFuerWeiche)
        {
            this.Teilaufloesung = strTeilaufloesung;
            this.FlankenSchutzFuerWeiche = strFlankenSchutzFuerWeiche;

        }

        public IFlankenschutz Copy()
        {
            ESTWRootMittelweichenTeilFahrstrasseFSUmkehr copyThis = new ESTWRootMittelweichenTeilFahrstrasseFSUmkehr(null,this.FlankenSchutzFuerWeiche);
            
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

            if (Form1.EstwExist == false) { return false; }

            if (this.FlankenSchutzFuerWeiche == null) { return false; }
            if (this.FlankenSchutzFuerWeiche.Length == 0) { return false; }
            if ((this.FlankenSchutzFuerWeiche != null) && Form1.m_estwRoot.FindWeiche(this.FlankenSchutzFuerWeiche) < 0) { return false; }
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
        public bool ImplementsTeilaufloesung() { return true; }
        public string Value
        {
            get
            {
                return null;
            }
            set
            {
            }
        }
        public bool ImplementsBelegtpruefung() { return false; }
        [System.Xml.Serialization.XmlIgnoreAttribute]
        public bool Belegtpruefung
        {
            get { return false; }
            set { }
        }

        public bool ImplementsFlankenSchutzFuerWeiche() { return true; }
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
