namespace ESTWSpurplanEditor {
    using System;
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootBlockabschnittErlaubnis : ITeilaufloesung, IFahrwegelement, IValidate {
        
        private Erlaubnistyp erlaubnisrichtungField;
        
        private string teilaufloesungField;
        
        private string valueField;
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Erlaubnistyp Erlaubnisrichtung {
            get {
                return this.erlaubnisrichtungField;
            }
            set {
                this.erlaubnisrichtungField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="IDREF")]
        public string Teilaufloesung {
            get {
                return this.teilaufloesungField;
            }
            set {
                this.teilaufloesungField = value;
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

        public ESTWRootBlockabschnittErlaubnis() {
        }

        public ESTWRootBlockabschnittErlaubnis(Erlaubnistyp enumErlaubnisrichtung, string strTeilaufloesung, string strValue) {
            this.Erlaubnisrichtung = enumErlaubnisrichtung;
            this.Teilaufloesung = strTeilaufloesung;
            this.Value = strValue;
        }
        public IFahrwegelement Copy() {
            ESTWRootBlockabschnittErlaubnis copy = new ESTWRootBlockabschnittErlaubnis(this.Erlaubnisrichtung, null, this.Value);
            return copy;
        }
        public bool IsValid(object enclosingObject) {
            if (enclosingObject == null) {
                throw new System.ArgumentNullException();
            }
            ESTWRootBlockabschnitt blockabschnitt;
            if (enclosingObject is ESTWRootBlockabschnitt) {
                blockabschnitt = enclosingObject as ESTWRootBlockabschnitt;
            } else {
                throw new System.ArgumentException();
            }
            if(this.Erlaubnisrichtung == Erlaubnistyp.PermissionDirection_Undefined) {
                return false;
            }
            if(this.Teilaufloesung == null) {
                return false;
            }
            if(blockabschnitt.FindAufloseung(this.Teilaufloesung) < 0) {
                return false;
            }
            if(this.Value == null) {
                return false;
            }
            if(!Form1.EstwExist) {
                return false;
            }
            if(Form1.m_estwRoot.FindErlaubnisGruppe(this.Value) < 0) {
                return false;
            }
            return true;
        }
        [XmlIgnore]
        public string WeichenantriebProperty {
            get {
                return null;
            }
            set {
                
            }
        }

        public bool ImplementsWeichenantrieb() {
            return false;
        }

        public bool ImplementsLokGeschwindigkeitSenden() {
            return false;
        }
        [XmlIgnore]
        public bool SignalUnabhaengigLokGeschwindigkeitSenden {
            get {
                return false; 
            }
            set {
                
            }
        }
        [XmlIgnore]
        public string SignalAbhaengigLokGeschwindigkeitSenden {
            get {
                return null; 
            }
            set {
                
            }
        }
        [XmlIgnore]
        public string GeschwindigkeitBeiFahrtbegriff {
            get {
                return null; 
            }
            set {
                
            }
        }
        [XmlIgnore]
        public string GeschwindigkeitBeiHaltbegriff {
            get {
                return null; 
            }
            set {
                
            }
        }

        public bool IsValidKmh(string kmh) {
            return false;
        }

        public bool ImplementsHaltfallverhinderung() {
            return false;
        }
        [XmlIgnore]
        public bool Haltfallverhinderung {
            get {
                return false; 
            }
            set {
                
            }
        }

        public bool ImplementsBremsabschnitt() {
            return false;
        }
        [XmlIgnore]
        public bool Bremsabschnitt { 
            get {
                return false;
            }
            set {
                
            }
        }

        public bool ImplementsHaltabschnitt() {
            return false;
        }
        [XmlIgnore]
        public bool Haltabschnitt {
            get {
                return false;
            }
            set {

            }
        }

        public bool ImplementsHaltpruefung() {
            return false;
        }

        [XmlIgnore]
        public bool Haltpruefung { 
            get { 
                return false;
            }
            set {
                
            }
        }

        public bool ImplementsRequiredState() {
            return true;
        }

        [XmlIgnore]
        public string RequiredState {
            get {
                return this.Erlaubnisrichtung.ToString();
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
            return new string[] { 
                Erlaubnistyp.inRichtung1.ToString(),
                Erlaubnistyp.inRichtung2.ToString(),
            };
        }
        public bool ImplementsTeilaufloesung() {
            return true;
        }

        public bool ImplementsVerwendungsrichtung() {
            return false;
        }
        [XmlIgnore]
        public string VerwendungsrichtungProperty {
            get {
                return null; 
            }
            set {
                
            }
        }

        public bool ImplementsGleisfreimeldung() {
            return false;
        }

        public string Gleisfreimeldung {
            get { return null; }
            set {
            }
        }

        public bool ImplementsKontakt() {
            return false;
        }

        public string Kontakt {
            get { return null; }
            set {
            }
        }

        public bool ImplementsFahrwegPosition() {
            return false;
        }

        public string FahrwegPosition {
            get { return null; }
            set {
            }
        }
    }
}
