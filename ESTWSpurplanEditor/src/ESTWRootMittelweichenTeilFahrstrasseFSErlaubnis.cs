namespace ESTWSpurplanEditor {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootMittelweichenTeilFahrstrasseFSErlaubnis : IFlankenschutz, IValidate, ITeilaufloesungFs {
        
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


        public ESTWRootMittelweichenTeilFahrstrasseFSErlaubnis()
        {
        }

        public ESTWRootMittelweichenTeilFahrstrasseFSErlaubnis(string strTeilaufloesung, string strValue,
                                                                string strFlankenSchutzFuerWeiche, Erlaubnistyp enumErlaubnisrichtung)
        {
            this.Teilaufloesung = strTeilaufloesung;
            this.Value = strValue;
            this.FlankenSchutzFuerWeiche = strFlankenSchutzFuerWeiche;
            this.Erlaubnisrichtung = enumErlaubnisrichtung;
        }

        public IFlankenschutz Copy()
        {
            ESTWRootMittelweichenTeilFahrstrasseFSErlaubnis element
                = new ESTWRootMittelweichenTeilFahrstrasseFSErlaubnis(
                    null, this.Value,
                    this.FlankenSchutzFuerWeiche, this.Erlaubnisrichtung);
            return element;
        }

        public bool IsValid(object enclosingObject)
        {
            if (enclosingObject == null)
            {
                throw new System.ArgumentNullException();
            }
            ESTWRootMittelweichenTeilFahrstrasse myEnclosingObject;
            if (enclosingObject is ESTWRootMittelweichenTeilFahrstrasse)
            {
                myEnclosingObject = enclosingObject as ESTWRootMittelweichenTeilFahrstrasse;
            }
            else
            {
                throw new System.ArgumentException();
            }
            if (Erlaubnisrichtung == Erlaubnistyp.PermissionDirection_Undefined)
            {
                return false;
            }
            if (this.Teilaufloesung == null)
            {
                return false;
            }
            if (myEnclosingObject.FindAufloseung(this.Teilaufloesung) < 0)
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
            if (Form1.m_estwRoot.FindErlaubnisGruppe(this.Value) < 0)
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

        [XmlIgnore()]
        public string WeichenantriebProperty
        {
            get { return null; }
            set { }
        }

        public bool ImplementsWeichenantrieb()
        {
            return false;
        }

        public bool ImplementsTeilaufloesung()
        {
            return true;
        }

        public bool ImplementsBelegtpruefung()
        {
            return false;
        }

        [XmlIgnore()]
        public bool Belegtpruefung
        {
            get { return false; }
            set { }
        }

        public bool ImplementsFlankenSchutzFuerWeiche()
        {
            return true;
        }

        public bool ImplementsRequiredState()
        {
            return true;
        }

        [XmlIgnore()]
        public string RequiredState
        {
            get
            {
                return Erlaubnisrichtung.ToString();
            }
            set
            {
                if (value != null)
                {
                    Erlaubnisrichtung = (Erlaubnistyp)System.Enum.Parse(
                                    typeof(Erlaubnistyp), value);
                }
                else
                {
                    Erlaubnisrichtung = Erlaubnistyp.PermissionDirection_Undefined;
                }
            }
        }

        public string[] GetAllStates()
        {
            if (string.IsNullOrEmpty(this.Value) == false)
            {
                int iW = Form1.m_estwRoot.FindErlaubnisGruppe(this.Value);
                if (iW >= 0)
                {
                    ESTWRootErlaubnisgruppe erlaubnisgruppe = Form1.m_estwRoot.AllErlaubnisgruppen[iW];
                    return erlaubnisgruppe.GetAllStates();
                }
                else return null;
            }
            else return null;
        }

        public bool ImplementsExt_FlankenschutzID()
        {
            return false;
        }

        public string ExtFlankenschutzId
        {
            get { return null; }
            set { }
        }
    }
}
