using ESTW.ClientServerInterfaces.ESTWStellwerk;
namespace ESTWSpurplanEditor {
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootZugstrasseSchaltmittelStellen : ITeilaufloesung, IFahrwegelement, IValidate, IVerwendungsrichtung, ISchaltmittelWaehrendFahrstrasse {
        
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

        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public SwitchState Zustand {
            get {
                return this.zustandField;
            }
            set {
                this.zustandField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="IDREF")]
        public string Gleisfreimeldung {
            get {
                return this.gleisfreimeldungField;
            }
            set {
                this.gleisfreimeldungField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="IDREF")]
        public string Kontakt {
            get {
                return this.kontaktField;
            }
            set {
                this.kontaktField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="IDREF")]
        public string Teilaufloesung {
            get {
                return this.teilaufloesungField;
            }
            set {
                this.teilaufloesungField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public ESTWRootPrellbockgruppeEinbaurichtung Verwendungsrichtung {
            get {
                return this.verwendungsrichtungField;
            }
            set {
                this.verwendungsrichtungField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool SignalUnabhaengigLokGeschwindigkeitSenden {
            get {
                return this.signalUnabhaengigLokGeschwindigkeitSendenField;
            }
            set {
                this.signalUnabhaengigLokGeschwindigkeitSendenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="IDREF")]
        public string SignalAbhaengigLokGeschwindigkeitSenden {
            get {
                return this.signalAbhaengigLokGeschwindigkeitSendenField;
            }
            set {
                this.signalAbhaengigLokGeschwindigkeitSendenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="nonNegativeInteger")]
        public string GeschwindigkeitBeiFahrtbegriff {
            get {
                return this.geschwindigkeitBeiFahrtbegriffField;
            }
            set {
                this.geschwindigkeitBeiFahrtbegriffField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="nonNegativeInteger")]
        public string GeschwindigkeitBeiHaltbegriff {
            get {
                return this.geschwindigkeitBeiHaltbegriffField;
            }
            set {
                this.geschwindigkeitBeiHaltbegriffField = value;
            }
        }

        #region Methods

        /// <summary>
        /// Standardkonstruktor.
        /// Für die Serialisierung notwendig.
        /// </summary>
        public ESTWRootZugstrasseSchaltmittelStellen() {
        }

        /// <summary>
        /// Parameterkonstruktor
        /// </summary>
        /// <param name="enumZustand">Gibt den zu schaltenden Zustand an.</param>
        /// <param name="strGleisfreimeldung">Gibt den Namen der Gfm an. (Anhand von diesem wird die GfmGruppe nachgeschlagen)</param>
        /// <param name="strKontakt">Gibt den Namen des Kontakts an. (Anhand von diesem wird die GleiskontaktGruppe nachgeschlagen)</param>
        /// <param name="strTeilaufloesung">Gibt den Zeigername an. (Anhand von diesem wird die TeilaufloesungsZeigerGruppe nachgeschlagen)</param>
        /// <param name="strValue">Gibt den Schaltmittelname an. (Anhand von diesem wird die SchaltmittelGruppe nachgeschlagen)</param>
        /// <param name="enumVerwendungsrichtung">Gibt die Verwendungsrichtung an.</param>
        /// <param name="signalUnabhaengigLokGeschwindigkeitSenden">Gibt an, ob die Geschwindigkeit signalunabhängig gesendet wird.</param>
        /// <param name="signalAbhaengigLokGeschwindigkeitSenden">Gibt den Namen des Signals für die Geschwindigkeitsausgabe an.</param>
        /// <param name="geschwindigkeitBeiFahrbegriff">Gibt die zu sendende Geschwindigkeit bei einem Fahrbegriff an.</param>
        /// <param name="geschwindigkeitBeiHaltbegriff">Gibt die zu sendende Geschwindigkeit bei einem Haltbegriff an.</param>
        public ESTWRootZugstrasseSchaltmittelStellen(SwitchState enumZustand, string strGleisfreimeldung, string strKontakt, string strTeilaufloesung, string strValue, ESTWRootPrellbockgruppeEinbaurichtung enumVerwendungsrichtung, bool signalUnabhaengigLokGeschwindigkeitSenden, string signalAbhaengigLokGeschwindigkeitSenden, string geschwindigkeitBeiFahrbegriff, string geschwindigkeitBeiHaltbegriff) {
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
            ESTWRootZugstrasseSchaltmittelStellen retValue = new ESTWRootZugstrasseSchaltmittelStellen(this.Zustand, this.Gleisfreimeldung, this.Kontakt, null, this.Value, this.Verwendungsrichtung, this.SignalUnabhaengigLokGeschwindigkeitSenden, this.SignalAbhaengigLokGeschwindigkeitSenden, this.GeschwindigkeitBeiFahrtbegriff, this.GeschwindigkeitBeiHaltbegriff);
            retValue.WaehrendDerFahrt = this.WaehrendDerFahrt;
            return retValue;
        }


        public bool IsValid(object enclosingObject) {
            if (enclosingObject == null) {
                throw new ArgumentNullException();
            }
            ESTWRootZugstrasse e;
            if (enclosingObject is ESTWRootZugstrasse) {
                e = enclosingObject as ESTWRootZugstrasse;
            }
            else {
                throw new ArgumentException();
            }

            // Ist der Zeiger angegeben?
            if (this.Teilaufloesung == null) {
                return false;
            }
            // Ist der Zeiger mit diesem Namen vorhanden?
            if (e.FindAufloseung(this.Teilaufloesung) < 0) {
                return false;
            }
            // Ist ein Schaltmittelname angegeben worden?
            if (this.Value == null) {
                return false;
            }
            if (Form1.EstwExist == false) {
                // Estw nicht definiert.
                return false;
            }
            // gibt es die SchaltmittelGruppe mit diesem Namen?
            if (Form1.m_estwRoot.FindSchaltmittelGruppe(this.Value) < 0) {
                return false;
            }
            // gibt es eine von den GFM-Gruppen mit diesem Namen?
            if (this.Gleisfreimeldung != null) {
                if (Form1.m_estwRoot.FindGfmGruppe(this.Gleisfreimeldung) < 0) {
                    return false;
                }
            }
            // gibt es eine von den Gleiskontakt-Gruppen mit diesem Namen?
            if (this.Kontakt != null) {
                if (Form1.m_estwRoot.FindGleiskontaktGruppe(this.Kontakt) < 0) {
                    return false;
                }
            }
            // weder GFM noch Kontakt, dann dürfen die Zustände nur AUS, Impuls oder Umschalter Pos2 bis Pos4 sein
            if ((this.Gleisfreimeldung == null) && (this.Kontakt == null)) {
                if ((Zustand != SwitchState.AUS) && (Zustand != SwitchState.Impulsausgabe) && (Zustand != SwitchState.Umschalter_Pos2) && (Zustand != SwitchState.Umschalter_Pos3) && (Zustand != SwitchState.Umschalter_Pos4)) {
                    return false;
                }
            }
            if (this.Zustand == SwitchState.Undefined) {
                return false;
            }
            // ist die Verwendungsrichtung in Ordnung?
            if (IsValidVerwendungsrichtung() == false) {
                return false;
            }
            // gibt es das Signal mit dem diesem Namen?
            if (string.IsNullOrEmpty(this.SignalAbhaengigLokGeschwindigkeitSenden) == false) {
                if (Form1.m_estwRoot.FindSignal(this.SignalAbhaengigLokGeschwindigkeitSenden) < 0) {
                    return false;
                }
            }
            // kann der Haltbegriff in Zahl umgesetzt werden?
            if (string.IsNullOrEmpty(this.GeschwindigkeitBeiHaltbegriff) == false) {
                if (IsValidKmh(this.GeschwindigkeitBeiHaltbegriff) == false) {
                    return false;
                }
            }
            // kann der Fahrtbegriff in Zahl umgesetzt werden?
            if (string.IsNullOrEmpty(this.GeschwindigkeitBeiFahrtbegriff) == false) {
                if (IsValidKmh(this.GeschwindigkeitBeiFahrtbegriff) == false) {
                    return false;
                }
            }
            // ist alle in Ornung bei der Fahrt
            if (this.WaehrendDerFahrt != null) {
                if (this.WaehrendDerFahrt.IsValid() == false) {
                    return false;
                }
            }
            return true;
        }

        public bool IsValidVerwendungsrichtung() {
            string[] allowedRichtungenStrings = GetAllVerwendungsrichtung();
            int i;
            int nMax = allowedRichtungenStrings.Length;
            string tempRequiredState;
            for (i = 0; i < nMax; i++) {
                tempRequiredState = allowedRichtungenStrings[i];
                if (tempRequiredState == this.Verwendungsrichtung.ToString()) {
                    return true;
                }
            }
            return false;
        }

        [XmlIgnore()]
        public string Value {
            get {
                return this.Schaltmittel;
            }
            set {
                this.Schaltmittel = value;
            }
        }

        public bool IsValidKmh(string kmh) {
            if (kmh == null) throw new ArgumentNullException();
            if (kmh.Length == 0) {
                return false;
            }
            try {
                int temp = int.Parse(kmh);
                if (temp >= 0)
                    return true;
            }
            catch (Exception) {
            }
            return false;
        }

        #endregion

        #region IFahrwegelement Members


        [XmlIgnore()]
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
            return false;
        }
        [XmlIgnore()]
        public bool Haltfallverhinderung {
            get { return false; }
            set { }
        }
        public bool ImplementsBremsabschnitt() {
            return false;
        }
        [XmlIgnore()]
        public bool Bremsabschnitt {
            get { return false; }
            set { }
        }
        public bool ImplementsHaltabschnitt() {
            return false;
        }
        [XmlIgnore()]
        public bool Haltabschnitt {
            get { return false; }
            set { }
        }
        public bool ImplementsHaltpruefung() {
            return false;
        }
        [XmlIgnore()]
        public bool Haltpruefung {
            get { return false; }
            set { }
        }
        public bool ImplementsRequiredState() {
            return true;
        }
        [XmlIgnore()]
        public string RequiredState {
            get {
                return this.Zustand.ToString();
            }
            set {
                if (value != null) {
                    this.Zustand = (SwitchState)Enum.Parse(typeof(SwitchState), value);
                }
                else {
                    this.Zustand = SwitchState.Undefined;
                }
            }
        }
        public string[] GetAllStates() {
            string[] allStates = new string[] { SwitchState.AUS.ToString(), SwitchState.Impulsausgabe.ToString(), SwitchState.Umschalter_Pos1.ToString(), SwitchState.Umschalter_Pos2.ToString(), SwitchState.Umschalter_Pos3.ToString(), SwitchState.Umschalter_Pos4.ToString() };
            return allStates;
        }
        public bool ImplementsTeilaufloesung() {
            return true;
        }
        public bool ImplementsVerwendungsrichtung() {
            return true;
        }
        public string[] GetAllVerwendungsrichtung() {
            string[] allowedRichtungen = { ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2.ToString(), ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1.ToString() };
            return allowedRichtungen;
        }
        [XmlIgnore()]
        public string VerwendungsrichtungProperty {
            get {
                return this.Verwendungsrichtung.ToString();
            }
            set {
                this.Verwendungsrichtung = (ESTWRootPrellbockgruppeEinbaurichtung)Enum.Parse(typeof(ESTWRootPrellbockgruppeEinbaurichtung), value);
            }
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
        [XmlIgnore()]
        public string FahrwegPosition {
            get { return null; }
            set { }
        }

        #endregion
    }
}
