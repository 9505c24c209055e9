namespace ESTWSpurplanEditor {
    using System;
    using System.Xml.Serialization;
    using ESTW.ClientServerInterfaces.ESTWStellwerk;

    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootExt_FlankenschutzAnforderungFSWeichenelement : IFlankenschutz, IValidate {
        private ESTWRootWeichengruppeVorzugslage weichenlageField;

        private bool belegtpruefungField;

        private string flankenSchutzFuerWeicheField;

        private Weichenantriebtyp weichenantriebField;

        private string valueField;

        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public ESTWRootWeichengruppeVorzugslage Weichenlage {
            get {
                return this.weichenlageField;
            }
            set {
                this.weichenlageField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool Belegtpruefung {
            get {
                return this.belegtpruefungField;
            }
            set {
                this.belegtpruefungField = value;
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
        public Weichenantriebtyp Weichenantrieb {
            get {
                return this.weichenantriebField;
            }
            set {
                this.weichenantriebField = value;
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
        public ESTWRootExt_FlankenschutzAnforderungFSWeichenelement() { }
        public ESTWRootExt_FlankenschutzAnforderungFSWeichenelement(string strValue,
                                                                    string strFlankenSchutzFuerWeiche,
                                                                    ESTWRootWeichengruppeVorzugslage enumWeichenlage,
                                                                    bool bBelegtpruefung,
                                                                    Weichenantriebtyp antrieb)  {
            this.Value = strValue;
            this.FlankenSchutzFuerWeiche = strFlankenSchutzFuerWeiche;
            this.Weichenlage = enumWeichenlage;
            this.Belegtpruefung = bBelegtpruefung;
            this.Weichenantrieb = antrieb;
        }
        #endregion
        #region IFlankenschutz Members
        public IFlankenschutz Copy() {
            var copyObject = new ESTWRootExt_FlankenschutzAnforderungFSWeichenelement(this.Value,
                                                                                      this.FlankenSchutzFuerWeiche,
                                                                                      this.Weichenlage,
                                                                                      this.Belegtpruefung,
                                                                                      this.Weichenantrieb);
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
            // FIND WEICHE
            //
            if (Form1.m_estwRoot.FindWeiche(Value) < 0) {
                return false;
            }

            if (Weichenlage == ESTWRootWeichengruppeVorzugslage.Kreuzung_Abzweig) {
                return false;
            }
            if (Weichenlage == ESTWRootWeichengruppeVorzugslage.Kreuzung_Diagonal) {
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
        #region IW_Weichenantrieb Members
        [System.Xml.Serialization.XmlIgnore]
        public string WeichenantriebProperty {
            get {
                return this.Weichenantrieb.ToString();
            }
            set {
                if (value != null) {
                    this.Weichenantrieb = (Weichenantriebtyp)Enum.Parse(typeof(Weichenantriebtyp), value);
                } else {
                    this.Weichenantrieb = Weichenantriebtyp.Antrieb1;
                }
            }
        }

        /// <summary>
        /// Diese Methode gibt 'true' zurück, wenn die einzelnen Anforderungsklassen eigentlich
        /// auch an der Eigenschaftsvorgabe für den Weichenantrieb teilnehmen OBWOHL das Element
        /// eine einzelne Weiche betraefft
        /// </summary>
        /// <returns>true = Teilnahme</returns>
        public bool ImplementsWeichenantrieb() {
            return true;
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
        #region IRequiredState Members
        public bool ImplementsRequiredState() {
            return true;
        }

        // MANCHMAL muss ein Zerlegezustand der Weiche gefordert werden,
        //          z.B für BC oder EC-Weichen, die in der 
        // Fahrstrassenweiche fehlen mussen
        // Wird die Eigenschaft nich genutzt, wird sie auf Weichenlage gesetzt

        [System.Xml.Serialization.XmlIgnore]
        public string RequiredState {
            get {
                return this.Weichenlage.ToString();
            }
            set {
                if (value != null) {
                    this.Weichenlage = (ESTWRootWeichengruppeVorzugslage)Enum.Parse(typeof(ESTWRootWeichengruppeVorzugslage), value);
                } else {
                    this.Weichenlage = ESTWRootWeichengruppeVorzugslage.undef;
                }
            }
        }

        public string[] GetAllStates() {
            if ( string.IsNullOrEmpty( this.Value ) == false ) {
                int index = Form1.m_estwRoot.FindWeiche(this.Value);
                if ( index >= 0 ) {
                    ESTWRootWeichengruppe weichenGrp = Form1.m_estwRoot.AllWeichengruppen[index];
                    return weichenGrp.GetAllStates();
                } else {
                    return null;
                }
            } else {
                return null;
            }
        }
        #endregion
        #region IS_Belegtpruefung Members
        /// <summary>
        /// Diese Methode gibt 'true' zurück, wenn die einzelnen Anforderungsklassen eigentlich
        /// auch an der Eigenschaft 'Belegtpruefung' OBWOHL das Element eine einzelne Weiche betraefft
        /// </summary>
        /// <returns>true = Teilnahme</returns>
        public bool ImplementsBelegtpruefung() {
            return true;
        }
        #endregion
        #region IFlankenschutzFuerWeiche Members
        public bool ImplementsFlankenSchutzFuerWeiche() {
            return true;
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
