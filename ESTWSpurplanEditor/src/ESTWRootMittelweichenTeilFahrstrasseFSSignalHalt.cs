using System;
using System.Xml.Serialization;
using ESTWSpurplanEditor;
using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace ESTWSpurplanEditor
{
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class ESTWRootMittelweichenTeilFahrstrasseFSSignalHalt : IFlankenschutz, IValidate, ITeilaufloesungFs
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

        public ESTWRootMittelweichenTeilFahrstrasseFSSignalHalt() { }
        public ESTWRootMittelweichenTeilFahrstrasseFSSignalHalt(string strTeilaufloesung, string strValue,string strFlankenSchutzFuerWeiche, SignalSign enumSignalbegriff)
        {
            this.Teilaufloesung = strTeilaufloesung;
            this.Value = strValue;
            this.FlankenSchutzFuerWeiche = strFlankenSchutzFuerWeiche;
            this.Signalbegriff = enumSignalbegriff;
        }   

        public IFlankenschutz Copy()
        {
            ESTWRootMittelweichenTeilFahrstrasseFSSignalHalt copyThis = new ESTWRootMittelweichenTeilFahrstrasseFSSignalHalt(null, this.Value,this.FlankenSchutzFuerWeiche,this.Signalbegriff);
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
            if (this.Signalbegriff == SignalSign.undef) { return false; }
            if (this.Teilaufloesung == null) { return false; }
            if (tfs.FindAufloseung(this.Teilaufloesung) < 0) { return false; }
            if (this.Value == null) { return false; }
            if (Form1.EstwExist == false) { return false; }
            if (Form1.m_estwRoot.FindSignal(this.Value) < 0) { return false; }
            if (this.FlankenSchutzFuerWeiche == null) { return false; }
            if (this.FlankenSchutzFuerWeiche.Length == 0) { return false; }
            if ((this.FlankenSchutzFuerWeiche != null) && Form1.m_estwRoot.FindWeiche(this.FlankenSchutzFuerWeiche) < 0) { return false; }
            //die IDref ist vorhanden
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
        public bool ImplementsBelegtpruefung() { return false; }
        [System.Xml.Serialization.XmlIgnoreAttribute]
        public bool Belegtpruefung
        {
            get { return false; }
            set { }
        }

        public bool ImplementsFlankenSchutzFuerWeiche() { return true; }
        public bool ImplementsRequiredState() { return true; }
        [System.Xml.Serialization.XmlIgnoreAttribute]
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
                    this.Signalbegriff = (SignalSign)Enum.Parse(typeof(SignalSign), value);
                }
                else { this.Signalbegriff = SignalSign.undef; }
            }
        }

        public string[] GetAllStates()
        {
            if (string.IsNullOrEmpty(this.Value) == false)
            {
                int i = Form1.m_estwRoot.FindSignal(this.Value);
                if (i >= 0)
                {
                    ESTWRootSignalgruppe sg = Form1.m_estwRoot.AllSignalgruppen[i];
                    return sg.GetAllStates();
                }
                else { return null; }
            }
            else { return null; }
        }
        public bool ImplementsExt_FlankenschutzID(){return false;}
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
