namespace ESTWSpurplanEditor {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootExt_FlankenschutzAnforderungFSUmkehr : IFlankenschutz, IValidate {
        private string teilaufloesungField;

        private string flankenSchutzFuerWeicheField;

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

        #region Sonstige Konstruktoren
        public ESTWRootExt_FlankenschutzAnforderungFSUmkehr() { }
        public ESTWRootExt_FlankenschutzAnforderungFSUmkehr(string strTeilaufloesung, string strFlankenSchutzFuerWeiche) {
            this.Teilaufloesung = strTeilaufloesung;
            this.FlankenSchutzFuerWeiche = strFlankenSchutzFuerWeiche;
        }
        #endregion
        #region IFlankenschutz Members
        public IFlankenschutz Copy() {
            var copyObject = new ESTWRootExt_FlankenschutzAnforderungFSUmkehr(null, this.FlankenSchutzFuerWeiche);
            return copyObject;
        }
        #endregion

        #region IValidate Members
        public bool IsValid(System.Object enclosingObject) {
            // IFlankenschutz line has to be valid

            // Form1.m_estwRoot muss existieren
            if (Form1.EstwExist == false) {
                return false;
            }

            // FIND WEICHE
            if (FlankenSchutzFuerWeiche != null) {
                if (Form1.m_estwRoot.FindWeiche(FlankenSchutzFuerWeiche) < 0) {
                    return false;
                }
            }
            return true;
        }
        #endregion
        #region IWeichenabhaengig Members
        [System.Xml.Serialization.XmlIgnore]
        public string WeichenantriebProperty {
            get {
                return null;
            }
            set {
                ; // dummy
            }
        }

        public bool ImplementsWeichenantrieb() {
            return false;
        }
        #endregion
        #region ITeilaufloesung Members
        public bool ImplementsTeilaufloesung() {
            return false;
        }


        public string Value {
            get {
                return null;
            }
            set {
            }
        }
        #endregion
        #region IS_Belegtpruefung Members
        public bool ImplementsBelegtpruefung() {
            return false;
        }


        [System.Xml.Serialization.XmlIgnore]
        public bool Belegtpruefung {
            get {
                return false;
            }
            set {
            }
        }
        #endregion
        #region IFlankenschutzFuerWeiche Members
        public bool ImplementsFlankenSchutzFuerWeiche() {
            return true;
        }

        #endregion

        #region IRequiredState Members
        public bool ImplementsRequiredState() {
            return false;
        }


        [System.Xml.Serialization.XmlIgnore]
        public string RequiredState {
            get {
                return null;
            }
            set {
            }
        }

        public string[] GetAllStates() {
            return null;
        }
        #endregion
        #region IF_Flankenschutz_mit_Ext_FlankenschutzID  Members
        public bool ImplementsExt_FlankenschutzID() {
            return false;
        }



        public string ExtFlankenschutzId {
            get {
                return null;
            }
            set {
            }
        }
        #endregion
    }
}
