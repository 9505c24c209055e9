namespace ESTWSpurplanEditor {
    using System;
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootExt_FlankenschutzAnforderungFSFahrstrassenelement : IFlankenschutz, IValidate {
        private bool belegtpruefungField;

        private Erlaubnistyp erlaubnisrichtungField;

        private string valueField;

        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool Belegtpruefung {
            get {
                return this.belegtpruefungField;
            }
            set {
                this.belegtpruefungField = value;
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
        #region Sonstige Konstruktoren
        public ESTWRootExt_FlankenschutzAnforderungFSFahrstrassenelement() { }
        public ESTWRootExt_FlankenschutzAnforderungFSFahrstrassenelement(string strValue, Erlaubnistyp erlaubnisrichtung) {
            this.Value = strValue;
            this.Erlaubnisrichtung = erlaubnisrichtung;
        }
        #endregion
        #region IFlankenschutz Members
        public IFlankenschutz Copy() {
            var copyObject = new ESTWRootExt_FlankenschutzAnforderungFSFahrstrassenelement(this.Value, this.Erlaubnisrichtung);
            copyObject.Belegtpruefung = this.Belegtpruefung;
            return copyObject;
        }
        #endregion

        #region IValidate Members
        public bool IsValid(System.Object enclosingObject) {
            // IFlankenschutz line has to be valid
            if (Value == null) {
                return false;
            }

            // Form1.m_estwRoot muss existieren
            if (Form1.EstwExist == false) {
                return false;
            }

            //
            // FIND FAHRSTRASSEN-GRUPPE oder "-STAMM" 
            //
            if (Form1.m_estwRoot.FindFahrstrGruppe(Value) < 0) {
                return false;
            }

            //
            //  Fahrstrassenstamm.Erlaubnisrichtung != undefined
            //
            if (Erlaubnisrichtung == Erlaubnistyp.PermissionDirection_Undefined) {
                return false;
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
        public string Teilaufloesung {
            get {
                return null;
            }
            set {
            }
        }
        #endregion
        #region IRequiredState Members
        public bool ImplementsRequiredState() {
            return true;
        }


        [System.Xml.Serialization.XmlIgnore]
        public string RequiredState {
            get {
                return Erlaubnisrichtung.ToString();
            }
            set {
                if (value != null) {
                    Erlaubnisrichtung = (Erlaubnistyp)Enum.Parse(typeof(Erlaubnistyp), value);
                } else {
                    Erlaubnisrichtung = Erlaubnistyp.PermissionDirection_Undefined;
                }
            }
        }

        public string[] GetAllStates() {
            if (string.IsNullOrEmpty(this.Value) == false) {
                //
                //  FIND (1) FAHRSTRASSENGRUPPE und
                //       (2) FAHRSTRASSNENSTAMM
                //
                int index = Form1.m_estwRoot.FindFahrstrGruppe(this.Value);
                if (index >= 0) {
                    ESTWRootFahrstrassengruppe fahrstrGrp = Form1.m_estwRoot.AllFahrstrassengruppen[index];
                    //
                    //  ZUSTANDS-SPIEGELUNG ZUM HINTERGRUNDBLOCK (= ERLAUBNIS-GRUPPE) ERMITTELN
                    //
                    string erlaubnisGrpId = fahrstrGrp.BlockZustandsSpiegelung;
                    if (string.IsNullOrEmpty(erlaubnisGrpId) == false) {
                        index = Form1.m_estwRoot.FindErlaubnisGruppe(erlaubnisGrpId);
                        if (index >= 0) {
                            ESTWRootErlaubnisgruppe erlaubnisGrp = Form1.m_estwRoot.AllErlaubnisgruppen[index];
                            return erlaubnisGrp.GetAllStates();
                        } else {
                            return null;
                        }
                    } else {
                        return null;
                    }
                } else {
                    return null;
                }
            } else {
                return null;
            }
        }
        #endregion
        #region IS_Belegtpruefung Members
        public bool ImplementsTeilaufloesung() {
            return false;
        }

        public bool ImplementsBelegtpruefung() {
            return true;
        }
        #endregion
        #region IFlankenschutzFuerWeiche Members
        public bool ImplementsFlankenSchutzFuerWeiche() {
            return false; // FlankenSchutzFuerWeiche im Anforderungselement wird hier nicht ausgewertet
        }

        public string FlankenSchutzFuerWeiche {
            get {
                return null; // es wird extern gar nichts b_ge_setzt an derartige Anforderungselemente!!!
            }
            set {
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
