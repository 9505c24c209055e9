using ESTW.ClientServerInterfaces.ESTWStellwerk;
namespace ESTWSpurplanEditor {
    using System;
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootExt_FlankenschutzAnforderungFSSignalHalt : IFlankenschutz, IValidate {
        private SignalSign signalbegriffField;

        private string flankenSchutzFuerWeicheField;

        private string valueField;

        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public SignalSign Signalbegriff {
            get {
                return this.signalbegriffField;
            }
            set {
                this.signalbegriffField = value;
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

        [System.Xml.Serialization.XmlTextAttribute(DataType="IDREF")]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
        #region Sonstige Konstruktoren
        public ESTWRootExt_FlankenschutzAnforderungFSSignalHalt() { }
        public ESTWRootExt_FlankenschutzAnforderungFSSignalHalt(string strValue, string strFlankenSchutzFuerWeiche, SignalSign enumSignalbegriff) {
            this.Value = strValue;
            this.FlankenSchutzFuerWeiche = strFlankenSchutzFuerWeiche;
            this.Signalbegriff = enumSignalbegriff;
        }
        #endregion
        #region IFlankenschutz Members
        public IFlankenschutz Copy() {
            var copyObject = new ESTWRootExt_FlankenschutzAnforderungFSSignalHalt(this.Value, this.FlankenSchutzFuerWeiche, this.Signalbegriff);
            return copyObject;
        }
        #endregion

        #region IValidate Members
        public bool IsValid(System.Object enclosingObject) {
            // IFlankenschutz line has to be valid
            if (Signalbegriff == SignalSign.undef) {
                return false;
            }
            if (Value == null) {
                return false;
            }

            // Form1.m_estwRoot muss existieren
            if (Form1.EstwExist == false) {
                return false;
            }

            //
            // FIND SIGNAL-GRUPPE 
            //
            if (Form1.m_estwRoot.FindSignal(Value) < 0) {
                return false;
            }

            //
            // FIND (OPTIONALE) WEICHE
            //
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


        public string Teilaufloesung {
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
            return true;
        }


        [System.Xml.Serialization.XmlIgnore]
        public string RequiredState {
            get {
                return Signalbegriff.ToString();
            }
            set {
                if (value != null) {
                    Signalbegriff = (SignalSign)Enum.Parse(typeof(SignalSign), value);
                } else {
                    Signalbegriff = SignalSign.undef;
                }
            }
        }

        public string[] GetAllStates() {
            if (string.IsNullOrEmpty(this.Value) == false) {
                int index = Form1.m_estwRoot.FindSignal(this.Value);
                if (index >= 0) {
                    ESTWRootSignalgruppe signalGrp = Form1.m_estwRoot.AllSignalgruppen[index];
                    return signalGrp.GetAllStates();
                } else {
                    return null;
                }
            } else {
                return null;
            }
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
