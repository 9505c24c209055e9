namespace ESTWSpurplanEditor {
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Windows.Forms;
    using System.Xml;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootZugstrasseRueckblockSpiegelung : ITeilaufloesung, IFahrwegelement, IValidate, IVerwendungsrichtung {
        
        private bool haltfallverhinderungField;
        
        private string teilaufloesungField;
        
        private Erlaubnistyp erlaubnisrichtungField;
        
        private bool erlaubnisrichtungFieldSpecified;
        
        private ESTWRootPrellbockgruppeEinbaurichtung verwendungsrichtungField;
        
        private string valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool Haltfallverhinderung {
            get {
                return this.haltfallverhinderungField;
            }
            set {
                this.haltfallverhinderungField = value;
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
        public Erlaubnistyp Erlaubnisrichtung {
            get {
                return this.erlaubnisrichtungField;
            }
            set {
                this.erlaubnisrichtungField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ErlaubnisrichtungSpecified {
            get {
                return this.erlaubnisrichtungFieldSpecified;
            }
            set {
                this.erlaubnisrichtungFieldSpecified = value;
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
        [System.Xml.Serialization.XmlTextAttribute(DataType="IDREF")]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }

        #region Methods

        /// <summary>
        /// Standardkonstruktor.
        /// Für die Serialisierung notwendig.
        /// </summary>
        public ESTWRootZugstrasseRueckblockSpiegelung() {
        }

        /// <summary>
        /// Parameterkonstruktor
        /// </summary>
        /// <param name="bHaltfallverhinderung">Gibt an, ob die Haltfallverhinderung aktiv ist.</param>
        /// <param name="strTeilaufloesung">Gibt den Zeigername an. (Anhand von diesem wird die TeilaufloesungsZeigerGruppe nachgeschlagen)</param>
        /// <param name="strValue">Gibt den Mastnamen an. (Anhand von diesem wird die RelaisblockGruppe nachgeschlagen)</param>
        /// <param name="enumVerwendungsrichtung">Gibt die Verwendungsrichtung an.</param>
        public ESTWRootZugstrasseRueckblockSpiegelung(bool bHaltfallverhinderung, string strTeilaufloesung, string strValue, ESTWRootPrellbockgruppeEinbaurichtung enumVerwendungsrichtung) {
            Haltfallverhinderung = bHaltfallverhinderung;
            Teilaufloesung = strTeilaufloesung;
            this.Value = strValue;
            this.Verwendungsrichtung = enumVerwendungsrichtung;

        }

        public IFahrwegelement Copy() {
            ESTWRootZugstrasseRueckblockSpiegelung retValue = new ESTWRootZugstrasseRueckblockSpiegelung(Haltfallverhinderung, null, this.Value, Verwendungsrichtung);
            return retValue;
        }


        /// <summary>
        /// Überprüft, ob dieses Element gültig ist.
        /// </summary>
        /// <returns>Wahr, wenn dieses gültig ist, andernfalls falsch.</returns>
        /// <exception cref="ArgumentNullException" />
        /// <exception cref="ArgumentException" />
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
            // ist ein Mastname angegeben worden?
            if (this.Value == null) {
                return false;
            }
            if (Form1.EstwExist == false) {
                // Estw nicht definiert.
                return false;
            }
            // gibt es die RelaisblockGruppe mit diesem Namen?
            // kein falscher Mastname
            if (Form1.m_estwRoot.FindRelaisblockGruppe(this.Value) < 0) {
                return false;
            }
            // ist die Verwendungsrichtung in Ordnung?
            if (IsValidVerwendungsrichtung() == false) {
                return false;
            }
            // ist der RequiredState in Ordnung?
            if (CheckRequiredState() == false) {
                return false;
            }
            return true;
        }


        private bool CheckRequiredState() {
            int nindex = Form1.m_estwRoot.FindRelaisblockGruppe(this.Value);
            if (nindex >= 0) {
                ESTWRootRelaisBlockgruppe gruppe = Form1.m_estwRoot.AllRelaisBlockgruppen[nindex];
                if (gruppe.ShowErlaubnisfeld == true) {
                    return ErlaubnisrichtungSpecified;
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






        public bool IsValidKmh(string kmh) {
            return false;
        }






        [XmlIgnore()]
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
        [XmlIgnore()]
        public bool SignalUnabhaengigLokGeschwindigkeitSenden {
            get { return false; }
            set { }
        }
        [XmlIgnore()]
        public string SignalAbhaengigLokGeschwindigkeitSenden {
            get { return null; }
            set { }
        }
        [XmlIgnore()]
        public string GeschwindigkeitBeiFahrtbegriff {
            get { return null; }
            set { }
        }
        [XmlIgnore()]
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
            int nindex = Form1.m_estwRoot.FindRelaisblockGruppe(this.Value);
            if (nindex >= 0) {
                ESTWRootRelaisBlockgruppe gruppe = Form1.m_estwRoot.AllRelaisBlockgruppen[nindex];
                if (gruppe.ShowErlaubnisfeld == true) {
                    return true;
                }
            }
            return false;
        }

        [XmlIgnore()]
        public string RequiredState {
            get {
                if (this.ErlaubnisrichtungSpecified == true) {
                    return this.Erlaubnisrichtung.ToString();
                }
                else {
                    return Erlaubnistyp.PermissionDirection_Undefined.ToString();
                }
            }
            set {
                if (value != null) {
                    Erlaubnistyp erlaubnis = Erlaubnistyp.PermissionDirection_Undefined;
                    bool bret = Enum.TryParse<Erlaubnistyp>(value, out erlaubnis);
                    if (bret == true && erlaubnis != Erlaubnistyp.PermissionDirection_Undefined) {
                        this.Erlaubnisrichtung = erlaubnis;
                        this.ErlaubnisrichtungSpecified = true;
                    }
                    else {
                        this.Erlaubnisrichtung = Erlaubnistyp.PermissionDirection_Undefined;
                        this.ErlaubnisrichtungSpecified = false;
                    }
                }
                else {
                    this.Erlaubnisrichtung = Erlaubnistyp.PermissionDirection_Undefined;
                    this.ErlaubnisrichtungSpecified = false;
                }
            }
        }
        public string[] GetAllStates() {
            string[] allStates = new string[]{Erlaubnistyp.inRichtung1.ToString(), Erlaubnistyp.inRichtung2.ToString(),Erlaubnistyp.PermissionDirection_Undefined.ToString()};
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
        #endregion
    }
}
