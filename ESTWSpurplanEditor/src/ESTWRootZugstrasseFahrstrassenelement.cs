namespace ESTWSpurplanEditor {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootZugstrasseFahrstrassenelement : ITeilaufloesung, IFahrwegelement, IValidate, IVerwendungsrichtung {
        
        private bool haltfallverhinderungField;
        
        private string teilaufloesungField;
        
        private ESTWRootPrellbockgruppeEinbaurichtung verwendungsrichtungField;
        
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
        
        [System.Xml.Serialization.XmlTextAttribute(DataType="IDREF")]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }

        public ESTWRootZugstrasseFahrstrassenelement() {
        }

        public ESTWRootZugstrasseFahrstrassenelement(bool bHaltfallverhinderung, string strTeilaufloesung, string strValue, ESTWRootPrellbockgruppeEinbaurichtung enumVerwendungsrichtung) {
            this.Haltfallverhinderung = bHaltfallverhinderung;
            this.Teilaufloesung = strTeilaufloesung;
            this.Value = strValue;
            this.Verwendungsrichtung = enumVerwendungsrichtung;
        }

        public IFahrwegelement Copy() {
            ESTWRootZugstrasseFahrstrassenelement ergebnis = new ESTWRootZugstrasseFahrstrassenelement(this.Haltfallverhinderung, null, this.Value, this.Verwendungsrichtung);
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

            int fsgruppe = Form1.m_estwRoot.FindFahrstrGruppe(this.Value);
            if (fsgruppe < 0) return false;

            // Verwendungsrichtung
            if (!this.IsValidVerwendungsrichtung()) return false;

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
            return false;
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool SignalUnabhaengigLokGeschwindigkeitSenden {
            get { return false; }
            set { }
        }
        [System.Xml.Serialization.XmlIgnore]
        public string SignalAbhaengigLokGeschwindigkeitSenden {
            get { return null; }
            set { }
        }
        [System.Xml.Serialization.XmlIgnore]
        public string GeschwindigkeitBeiFahrtbegriff {
            get { return null; }
            set { }
        }
        [System.Xml.Serialization.XmlIgnore]
        public string GeschwindigkeitBeiHaltbegriff {
            get { return null; }
            set { }
        }

        public bool ImplementsHaltfallverhinderung() {
            return true;
        }

        public bool ImplementsBremsabschnitt() {
            return false;
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool Bremsabschnitt {
            get { return false; }
            set { }
        }

        public bool ImplementsHaltabschnitt() {
            return false;
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool Haltabschnitt {
            get { return false; }
            set { }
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
