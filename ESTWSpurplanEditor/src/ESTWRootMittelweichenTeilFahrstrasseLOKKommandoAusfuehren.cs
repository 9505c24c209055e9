namespace ESTWSpurplanEditor {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootMittelweichenTeilFahrstrasseLOKKommandoAusfuehren: ITeilaufloesung, IFahrwegelement, IValidate {

        private string gleisfreimeldungField;

        private string kontaktField;

        private string teilaufloesungField;

        private bool signalUnabhaengigLokGeschwindigkeitSendenField;

        private string signalAbhaengigLokGeschwindigkeitSendenField;

        private string geschwindigkeitBeiFahrtbegriffField;

        private string geschwindigkeitBeiHaltbegriffField;

        private string valueField;

		[System.Xml.Serialization.XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="IDREF")]
        public string Gleisfreimeldung {
            get {
                return this.gleisfreimeldungField;
            }
            set {
                this.gleisfreimeldungField = value;
            }
        }

		[System.Xml.Serialization.XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="IDREF")]
        public string Kontakt {
            get {
                return this.kontaktField;
            }
            set {
                this.kontaktField = value;
            }
        }

		[System.Xml.Serialization.XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="IDREF")]
        public string Teilaufloesung {
            get {
                return this.teilaufloesungField;
            }
            set {
                this.teilaufloesungField = value;
            }
        }

		[System.Xml.Serialization.XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool SignalUnabhaengigLokGeschwindigkeitSenden {
            get {
                return this.signalUnabhaengigLokGeschwindigkeitSendenField;
            }
            set {
                this.signalUnabhaengigLokGeschwindigkeitSendenField = value;
            }
        }

		[System.Xml.Serialization.XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="IDREF")]
        public string SignalAbhaengigLokGeschwindigkeitSenden {
            get {
                return this.signalAbhaengigLokGeschwindigkeitSendenField;
            }
            set {
                this.signalAbhaengigLokGeschwindigkeitSendenField = value;
            }
        }

		[System.Xml.Serialization.XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="nonNegativeInteger")]
        public string GeschwindigkeitBeiFahrtbegriff {
            get {
                return this.geschwindigkeitBeiFahrtbegriffField;
            }
            set {
                this.geschwindigkeitBeiFahrtbegriffField = value;
            }
        }

		[System.Xml.Serialization.XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="nonNegativeInteger")]
        public string GeschwindigkeitBeiHaltbegriff
        {
            get {
                return this.geschwindigkeitBeiHaltbegriffField;
            }
            set {
                this.geschwindigkeitBeiHaltbegriffField = value;
            }
        }

		[System.Xml.Serialization.XmlText(DataType="IDREF")]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }

        public ESTWRootMittelweichenTeilFahrstrasseLOKKommandoAusfuehren() { }

        public ESTWRootMittelweichenTeilFahrstrasseLOKKommandoAusfuehren(string strGleisfreimeldung, string strKontakt,
           string strTeilaufloesung, string strValue, bool signalUnabhaengigLokGeschwindigkeitSenden, string signalAbhaengigLokGeschwindigkeitSenden,
           string geschwindigkeitBeiFahrbegriff, string geschwindigkeitBeiHaltbegriff) {
            this.Gleisfreimeldung = strGleisfreimeldung;
            this.Kontakt = strKontakt;
            this.Teilaufloesung = strTeilaufloesung;
            this.Value = strValue;
            this.SignalUnabhaengigLokGeschwindigkeitSenden = signalUnabhaengigLokGeschwindigkeitSenden;
            this.SignalAbhaengigLokGeschwindigkeitSenden = signalAbhaengigLokGeschwindigkeitSenden;
            this.GeschwindigkeitBeiFahrtbegriff = geschwindigkeitBeiFahrbegriff;
            this.GeschwindigkeitBeiHaltbegriff = geschwindigkeitBeiHaltbegriff;
        }

        public IFahrwegelement Copy() {
            ESTWRootMittelweichenTeilFahrstrasseLOKKommandoAusfuehren other = new ESTWRootMittelweichenTeilFahrstrasseLOKKommandoAusfuehren(
                this.Gleisfreimeldung,
                Kontakt, null,
                Value, SignalUnabhaengigLokGeschwindigkeitSenden,
                SignalAbhaengigLokGeschwindigkeitSenden,
                GeschwindigkeitBeiFahrtbegriff, GeschwindigkeitBeiHaltbegriff
                );
            return other;
        }

        public bool IsValid(object enclosingObject) {
            if(enclosingObject == null)
                throw new System.ArgumentNullException();
            ESTWRootMittelweichenTeilFahrstrasse _ref;
            if(enclosingObject is ESTWRootMittelweichenTeilFahrstrasse) {
                _ref = enclosingObject as ESTWRootMittelweichenTeilFahrstrasse;
            }
            else
                throw new System.ArgumentException();
            if(this.Teilaufloesung == null)
                return false;
            if(_ref.FindAufloseung(this.Teilaufloesung) < 0)
                return false;
            if(this.Value == null)
                return false;
            if(!Form1.EstwExist)
                return false;
            if(Form1.m_estwRoot.FindLokCmdGruppe(this.Value) < 0)
                return false;
            if(this.Gleisfreimeldung != null && Form1.m_estwRoot.FindGfmGruppe(this.Gleisfreimeldung) < 0)
                return false;
            if(this.Kontakt != null && Form1.m_estwRoot.FindGleiskontaktGruppe(this.Kontakt) < 0)
                return false;
            if(!string.IsNullOrEmpty(this.SignalAbhaengigLokGeschwindigkeitSenden) && Form1.m_estwRoot.FindSignal(this.SignalAbhaengigLokGeschwindigkeitSenden) < 0)
                return false;
            if(!string.IsNullOrEmpty(this.GeschwindigkeitBeiHaltbegriff) && !this.IsValidKmh(this.GeschwindigkeitBeiHaltbegriff))
                return false;
            if(!string.IsNullOrEmpty(this.GeschwindigkeitBeiFahrtbegriff) && !this.IsValidKmh(this.GeschwindigkeitBeiFahrtbegriff))
                return false;
            return true;
        }
        [System.Xml.Serialization.XmlIgnore]
        public string WeichenantriebProperty
        {
            get { return null; }
            set { }
        }
        public bool ImplementsWeichenantrieb() {
            return false;
        }

        public bool IsValidKmh(string kmh) {
            if(kmh == null)
                throw new System.ArgumentNullException();
            if(kmh.Length == 0)
                return false;
            // try to convert the string to a number
            try {
                int zahl = int.Parse(kmh);
                if(zahl >= 0)
                    return true;
            }
            catch(System.Exception) { }
            return false;
        }

        public bool ImplementsLokGeschwindigkeitSenden() {
            return true;
        }
        public bool ImplementsHaltfallverhinderung() {
            return false;
        }
        [System.Xml.Serialization.XmlIgnore]
        public bool Haltfallverhinderung { get { return false; } set { } }
        public bool ImplementsBremsabschnitt()
        {
            return false;
        }
        public bool ImplementsHaltabschnitt() {
            return false;
        }
        public bool ImplementsHaltpruefung()
        {
            return false;
        }
        [System.Xml.Serialization.XmlIgnore]
        public bool Bremsabschnitt { get { return false; } set { } }
        [System.Xml.Serialization.XmlIgnore]
        public bool Haltabschnitt { get { return false; } set { } }
        [System.Xml.Serialization.XmlIgnore]
        public bool Haltpruefung { get { return false; } set { } }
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
            return false;
        }
        [System.Xml.Serialization.XmlIgnore]
        public string VerwendungsrichtungProperty
        {
            get { return null; }
            set { }
        }
        public bool ImplementsGleisfreimeldung() {
            return true;
        }
        public bool ImplementsKontakt() {
            return true;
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
