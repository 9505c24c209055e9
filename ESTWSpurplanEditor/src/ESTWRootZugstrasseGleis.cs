namespace ESTWSpurplanEditor {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootZugstrasseGleis : ITeilaufloesung, IFahrwegelement, IValidate, IVerwendungsrichtung {
        
        private bool haltfallverhinderungField;
        
        private bool bremsabschnittField;
        
        private bool haltabschnittField;
        
        private string teilaufloesungField;
        
        private ESTWRootPrellbockgruppeEinbaurichtung verwendungsrichtungField;
        
        private bool signalUnabhaengigLokGeschwindigkeitSendenField;
        
        private string signalAbhaengigLokGeschwindigkeitSendenField;
        
        private string geschwindigkeitBeiFahrtbegriffField;
        
        private string geschwindigkeitBeiHaltbegriffField;
        
        private string valueField;
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool Haltfallverhinderung {
            get {
                return this.haltfallverhinderungField;
            }
            set {
                this.haltfallverhinderungField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool Bremsabschnitt {
            get {
                return this.bremsabschnittField;
            }
            set {
                this.bremsabschnittField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool Haltabschnitt {
            get {
                return this.haltabschnittField;
            }
            set {
                this.haltabschnittField = value;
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
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public ESTWRootPrellbockgruppeEinbaurichtung Verwendungsrichtung {
            get {
                return this.verwendungsrichtungField;
            }
            set {
                this.verwendungsrichtungField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool SignalUnabhaengigLokGeschwindigkeitSenden {
            get {
                return this.signalUnabhaengigLokGeschwindigkeitSendenField;
            }
            set {
                this.signalUnabhaengigLokGeschwindigkeitSendenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="IDREF")]
        public string SignalAbhaengigLokGeschwindigkeitSenden {
            get {
                return this.signalAbhaengigLokGeschwindigkeitSendenField;
            }
            set {
                this.signalAbhaengigLokGeschwindigkeitSendenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="nonNegativeInteger")]
        public string GeschwindigkeitBeiFahrtbegriff {
            get {
                return this.geschwindigkeitBeiFahrtbegriffField;
            }
            set {
                this.geschwindigkeitBeiFahrtbegriffField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="nonNegativeInteger")]
        public string GeschwindigkeitBeiHaltbegriff {
            get {
                return this.geschwindigkeitBeiHaltbegriffField;
            }
            set {
                this.geschwindigkeitBeiHaltbegriffField = value;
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

        public ESTWRootZugstrasseGleis() {
        }

        public ESTWRootZugstrasseGleis(bool bBremsabschnitt, bool bHaltabschnitt, bool bHaltfallverhinderung, string strTeilaufloesung, string strValue, ESTWRootPrellbockgruppeEinbaurichtung enumVerwendungsrichtung, bool signalUnabhaengigLokGeschwindigkeitSenden, string signalAbhaengigLokGeschwindigkeitSenden, string geschwindigkeitBeiFahrbegriff, string geschwindigkeitBeiHaltbegriff) {
            this.Bremsabschnitt = bBremsabschnitt;
            this.Haltabschnitt = bHaltabschnitt;
            this.Haltfallverhinderung = bHaltfallverhinderung;
            this.Teilaufloesung = strTeilaufloesung;
            this.Value = strValue;
            this.Verwendungsrichtung = enumVerwendungsrichtung;
            this.SignalUnabhaengigLokGeschwindigkeitSenden = signalUnabhaengigLokGeschwindigkeitSenden;
            this.SignalAbhaengigLokGeschwindigkeitSenden = signalAbhaengigLokGeschwindigkeitSenden;
            this.GeschwindigkeitBeiFahrtbegriff = geschwindigkeitBeiFahrbegriff;
            this.GeschwindigkeitBeiHaltbegriff = geschwindigkeitBeiHaltbegriff;
        }

        public IFahrwegelement Copy() {
            ESTWRootZugstrasseGleis ergebnis = new ESTWRootZugstrasseGleis(this.Bremsabschnitt, this.Haltabschnitt, this.Haltfallverhinderung, null, this.Value, this.Verwendungsrichtung, this.SignalUnabhaengigLokGeschwindigkeitSenden, this.SignalAbhaengigLokGeschwindigkeitSenden, this.GeschwindigkeitBeiFahrtbegriff, this.GeschwindigkeitBeiHaltbegriff);
            return ergebnis;
        }

        public bool IsValid(object enclosingObject) {
            if (enclosingObject == null) throw new System.ArgumentNullException();

            ESTWRootZugstrasse enclosing;

            if (enclosingObject is ESTWRootZugstrasse) enclosing = enclosingObject as ESTWRootZugstrasse;
            else throw new System.ArgumentException();

            // Teilaufloesung
            if (this.Teilaufloesung == null) return false;
            if (enclosing.FindAufloseung(this.Teilaufloesung) < 0) return false;

            if (this.Value == null) return false;

            // Estw
            if (!Form1.EstwExist) return false;
            if (Form1.m_estwRoot.FindGleisGruppe(this.Value) < 0) return false;

            // Verwendungsrichtung
            if (!this.IsValidVerwendungsrichtung()) return false;

            if (!string.IsNullOrEmpty(this.SignalAbhaengigLokGeschwindigkeitSenden)) {
                if (Form1.m_estwRoot.FindSignal(this.SignalAbhaengigLokGeschwindigkeitSenden) < 0) return false;
            }
            if (!string.IsNullOrEmpty(this.GeschwindigkeitBeiHaltbegriff)) {
                if (!this.IsValidKmh(this.GeschwindigkeitBeiHaltbegriff)) return false;
            }
            if (!string.IsNullOrEmpty(this.GeschwindigkeitBeiFahrtbegriff)) {
                if (!this.IsValidKmh(this.GeschwindigkeitBeiFahrtbegriff)) return false;
            }

            return true;
        }

        public bool IsValidVerwendungsrichtung() {
            string[] erwarteteverwendungsrichtungen = this.GetAllVerwendungsrichtung();
            int icntfahrt = erwarteteverwendungsrichtungen.Length;
            for (int verwendungsrichtung = 0; verwendungsrichtung < icntfahrt; verwendungsrichtung++) {
                if (erwarteteverwendungsrichtungen[verwendungsrichtung] == this.Verwendungsrichtung.ToString()) return true;
            }
            return false;
        }

        public bool IsValidKmh(string kmh) {
            if (kmh == null) throw new System.ArgumentNullException();
            if (kmh.Length == 0) return false;

            try {
                int kmh_int = int.Parse(kmh);
                if (kmh_int >= 0) return true;
            }
            catch (System.Exception) {
            }
            return false;
        }

        [System.Xml.Serialization.XmlIgnore]
        public string WeichenantriebProperty {
            get { return null; }
            set { }
        }
        public bool ImplementsWeichenantrieb() {
            return false;
        }

        public bool ImplementsLokGeschwindigkeitSenden() {
            return true;
        }

        public bool ImplementsHaltfallverhinderung() {
            return true;
        }

        public bool ImplementsBremsabschnitt() {
            return true;
        }

        public bool ImplementsHaltabschnitt() {
            return true;
        }

        public bool ImplementsHaltpruefung() {
            return false;
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool Haltpruefung {
            get { return false; }
            set { }
        }

        public bool ImplementsRequiredState() {
            return false;
        }

        [System.Xml.Serialization.XmlIgnore]
        public string RequiredState {
            get { return null; }
            set { }
        }

        public string[] GetAllStates() {
            return null;
        }

        public bool ImplementsTeilaufloesung() {
            return true;
        }

        public bool ImplementsVerwendungsrichtung() {
            return true;
        }

        public string[] GetAllVerwendungsrichtung() {
            return new string[] { ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2.ToString(), ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1.ToString() };
        }

        [System.Xml.Serialization.XmlIgnore]
        public string VerwendungsrichtungProperty {
            get { return this.Verwendungsrichtung.ToString(); }
            set { this.Verwendungsrichtung = (ESTWRootPrellbockgruppeEinbaurichtung)(System.Enum.Parse(typeof(ESTWRootPrellbockgruppeEinbaurichtung), value)); }
        }

        public bool ImplementsGleisfreimeldung() {
            return false;
        }
        public string Gleisfreimeldung {
            get { return null; }
            set { }
        }

        public bool ImplementsKontakt() {
            return false;
        }
        public string Kontakt {
            get { return null; }
            set { }
        }

        public bool ImplementsFahrwegPosition() {
            return false;
        }
        public string FahrwegPosition {
            get { return null; }
            set { }
        }
    }
}
