using ESTW.ClientServerInterfaces.ESTWStellwerk;
namespace ESTWSpurplanEditor {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootMittelweichenTeilFahrstrasseSchaltmittelStellen: ITeilaufloesung, IFahrwegelement, IValidate, IVerwendungsrichtung, ISchaltmittelWaehrendFahrstrasse {
        private string schaltmittelField;

        private SchaltmittelParameterFahrstrasse waehrendDerFahrtField;

        private SwitchState zustandField;

        private string gleisfreimeldungField;

        private string kontaktField;

        private string teilaufloesungField;

        private ESTWRootPrellbockgruppeEinbaurichtung verwendungsrichtungField;

        private bool signalUnabhaengigLokGeschwindigkeitSendenField;

        private string signalAbhaengigLokGeschwindigkeitSendenField;

        private string geschwindigkeitBeiFahrtbegriffField;

        private string geschwindigkeitBeiHaltbegriffField;

		[System.Xml.Serialization.XmlElementAttribute(DataType="IDREF")]
        public string Schaltmittel {
            get {
                return this.schaltmittelField;
            }
            set {
                this.schaltmittelField = value;
            }
        }

        public SchaltmittelParameterFahrstrasse WaehrendDerFahrt {
            get {
                return this.waehrendDerFahrtField;
            }
            set {
                this.waehrendDerFahrtField = value;
            }
        }

		[System.Xml.Serialization.XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public SwitchState Zustand {
            get {
                return this.zustandField;
            }
            set {
                this.zustandField = value;
            }
        }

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
        public ESTWRootPrellbockgruppeEinbaurichtung Verwendungsrichtung {
            get {
                return this.verwendungsrichtungField;
            }
            set {
                this.verwendungsrichtungField = value;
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
        public string GeschwindigkeitBeiHaltbegriff {
            get {
                return this.geschwindigkeitBeiHaltbegriffField;
            }
            set {
                this.geschwindigkeitBeiHaltbegriffField = value;
            }
        }

        public ESTWRootMittelweichenTeilFahrstrasseSchaltmittelStellen() { }

        public ESTWRootMittelweichenTeilFahrstrasseSchaltmittelStellen(SwitchState enumZustand,
                   string strGleisfreimeldung, string strKontakt, string strTeilaufloesung, string strValue,
                   ESTWRootPrellbockgruppeEinbaurichtung enumVerwendungsrichtung, bool signalUnabhaengigLokGeschwindigkeitSenden, string signalAbhaengigLokGeschwindigkeitSenden,
                   string geschwindigkeitBeiFahrbegriff, string geschwindigkeitBeiHaltbegriff) {
            this.Zustand = enumZustand;
            this.Gleisfreimeldung = strGleisfreimeldung;
            this.Kontakt = strKontakt;
            this.Teilaufloesung = strTeilaufloesung;
            this.Value = strValue;
            this.Verwendungsrichtung = enumVerwendungsrichtung;
            this.SignalUnabhaengigLokGeschwindigkeitSenden = signalUnabhaengigLokGeschwindigkeitSenden;
            this.SignalAbhaengigLokGeschwindigkeitSenden = signalAbhaengigLokGeschwindigkeitSenden;
            this.GeschwindigkeitBeiFahrtbegriff = geschwindigkeitBeiFahrbegriff;
            this.GeschwindigkeitBeiHaltbegriff = geschwindigkeitBeiHaltbegriff;
        }
        public IFahrwegelement Copy() {
            ESTWRootMittelweichenTeilFahrstrasseSchaltmittelStellen other = new ESTWRootMittelweichenTeilFahrstrasseSchaltmittelStellen(this.Zustand,
                Gleisfreimeldung, Kontakt, null, Value, Verwendungsrichtung, SignalUnabhaengigLokGeschwindigkeitSenden, SignalAbhaengigLokGeschwindigkeitSenden,
                GeschwindigkeitBeiFahrtbegriff, GeschwindigkeitBeiHaltbegriff);
            other.WaehrendDerFahrt = this.WaehrendDerFahrt;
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
            if(Form1.m_estwRoot.FindSchaltmittelGruppe(this.Value) < 0)
                return false;
            if(this.Gleisfreimeldung != null && Form1.m_estwRoot.FindGfmGruppe(this.Gleisfreimeldung) < 0)
                return false;
            if(this.Kontakt != null && Form1.m_estwRoot.FindGleiskontaktGruppe(this.Kontakt) < 0)
                return false;
            if(this.Gleisfreimeldung == null && this.Kontakt == null &&
                 this.Zustand != SwitchState.AUS &&
                 this.Zustand != SwitchState.Impulsausgabe &&
                 this.Zustand != SwitchState.Umschalter_Pos2 &&
                 this.Zustand != SwitchState.Umschalter_Pos3 &&
                 this.Zustand != SwitchState.Umschalter_Pos4)
                return false;
            if(this.Zustand == SwitchState.Undefined)
                return false;
            if(!this.IsValidVerwendungsrichtung())
                return false;
            if(!string.IsNullOrEmpty(this.SignalAbhaengigLokGeschwindigkeitSenden) && Form1.m_estwRoot.FindSignal(this.SignalAbhaengigLokGeschwindigkeitSenden) < 0)
                return false;
            if(!string.IsNullOrEmpty(this.GeschwindigkeitBeiHaltbegriff) && !this.IsValidKmh(this.GeschwindigkeitBeiHaltbegriff))
                return false;
            if(!string.IsNullOrEmpty(this.GeschwindigkeitBeiFahrtbegriff) && !this.IsValidKmh(this.GeschwindigkeitBeiFahrtbegriff))
                return false;
            if(this.WaehrendDerFahrt != null && !this.WaehrendDerFahrt.IsValid())
                return false;
            return true;
        }
        public bool IsValidVerwendungsrichtung() {
            string[] liste = this.GetAllVerwendungsrichtung();
            foreach(string l in liste) {
                if(l == this.Verwendungsrichtung.ToString())
                    return true;
            }
            return false;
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

        [System.Xml.Serialization.XmlIgnore]
        public string Value
        {
            get { return Schaltmittel; }
            set { this.Schaltmittel = value; }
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
        [System.Xml.Serialization.XmlIgnore]
        public bool Bremsabschnitt { get { return false; } set { } }
        public bool ImplementsHaltabschnitt() {
            return false;
        }
        public bool ImplementsHaltpruefung()
        {
            return false;
        }
        [System.Xml.Serialization.XmlIgnore]
        public bool Haltabschnitt { get { return false; } set { } }
        [System.Xml.Serialization.XmlIgnore]
        public bool Haltpruefung { get { return false; } set { } }
        public bool ImplementsRequiredState() {
            return true;
        }
        [System.Xml.Serialization.XmlIgnore]
        public string RequiredState {
            get { return this.Zustand.ToString(); }
            set { if(value != null) { this.Zustand = (SwitchState)System.Enum.Parse(typeof(SwitchState), value); }
                else
                    this.Zustand = SwitchState.Undefined;
            }
        }
        public string[] GetAllStates() {
            return new string[] {
              SwitchState.AUS.ToString(),
              SwitchState.Impulsausgabe.ToString(),
              SwitchState.Umschalter_Pos1.ToString(),
              SwitchState.Umschalter_Pos2.ToString(),
              SwitchState.Umschalter_Pos3.ToString(),
              SwitchState.Umschalter_Pos4.ToString(),
            };
        }
        public bool ImplementsTeilaufloesung() {
            return true;
        }
        public bool ImplementsVerwendungsrichtung() {
            return true;
        }
        public string[] GetAllVerwendungsrichtung() {
            return new string[] {
              ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2.ToString(),
              ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1.ToString(),
            };
        }
        [System.Xml.Serialization.XmlIgnore]
        public string VerwendungsrichtungProperty
        {
            get { return this.Verwendungsrichtung.ToString(); }
            set { this.Verwendungsrichtung = (ESTWRootPrellbockgruppeEinbaurichtung)System.Enum.Parse(typeof(ESTWRootPrellbockgruppeEinbaurichtung), value); }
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
