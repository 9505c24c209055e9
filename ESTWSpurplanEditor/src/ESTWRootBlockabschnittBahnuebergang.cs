namespace ESTWSpurplanEditor {
    using System;
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootBlockabschnittBahnuebergang : ITeilaufloesung, IFahrwegelement, IValidate, IVerwendungsrichtung {
        
        private bool haltfallverhinderungField;
        
        private string teilaufloesungField;
        
        private ESTWRootRangierstrasseBahnuebergangBUEZustand bUEZustandField;
        
        private ESTWRootPrellbockgruppeEinbaurichtung verwendungsrichtungField;
        
        private bool signalUnabhaengigLokGeschwindigkeitSendenField;
        
        private string signalAbhaengigLokGeschwindigkeitSendenField;
        
        private string geschwindigkeitBeiFahrtbegriffField;
        
        private string geschwindigkeitBeiHaltbegriffField;
        
        private BUEGleis bUEgleisField;
        
        private string einschaltpunktGFMField;
        
        private string einschaltpunktKontaktField;
        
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
        public ESTWRootRangierstrasseBahnuebergangBUEZustand BUEZustand {
            get {
                return this.bUEZustandField;
            }
            set {
                this.bUEZustandField = value;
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
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public BUEGleis BUEgleis {
            get {
                return this.bUEgleisField;
            }
            set {
                this.bUEgleisField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="IDREF")]
        public string EinschaltpunktGFM {
            get {
                return this.einschaltpunktGFMField;
            }
            set {
                this.einschaltpunktGFMField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="IDREF")]
        public string EinschaltpunktKontakt {
            get {
                return this.einschaltpunktKontaktField;
            }
            set {
                this.einschaltpunktKontaktField = value;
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

        public ESTWRootBlockabschnittBahnuebergang() {
        }

        public ESTWRootBlockabschnittBahnuebergang(ESTWRootRangierstrasseBahnuebergangBUEZustand enumBueZustand, bool bHaltfallverhinderung, string strTeilaufloesung, string strValue,
            ESTWRootPrellbockgruppeEinbaurichtung enumVerwendungsrichtung, bool signalUnabhaengigLokGeschwindigkeitSenden,
            string signalAbhaengigLokGeschwindigkeitSenden, string geschwindigkeitBeiFahrbegriff, string geschwindigkeitBeiHaltbegriff) {
            this.BUEZustand = enumBueZustand;
            this.Haltfallverhinderung = bHaltfallverhinderung;
            this.Teilaufloesung = strTeilaufloesung;
            this.Value = strValue;
            this.Verwendungsrichtung = enumVerwendungsrichtung;
            if (this.Verwendungsrichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item3nach4 || this.Verwendungsrichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item4nach3) {
                this.BUEgleis = BUEGleis.Gleis2;
            } else {
                this.BUEgleis = BUEGleis.Gleis1;
            }
            this.SignalUnabhaengigLokGeschwindigkeitSenden = signalUnabhaengigLokGeschwindigkeitSenden;
            this.SignalAbhaengigLokGeschwindigkeitSenden = signalAbhaengigLokGeschwindigkeitSenden;
            this.GeschwindigkeitBeiFahrtbegriff = geschwindigkeitBeiFahrbegriff;
            this.GeschwindigkeitBeiHaltbegriff = geschwindigkeitBeiHaltbegriff;
        }
        public IFahrwegelement Copy() {
            ESTWRootBlockabschnittBahnuebergang copy = new ESTWRootBlockabschnittBahnuebergang(this.BUEZustand, this.Haltfallverhinderung, null, this.Value, this.Verwendungsrichtung, this.SignalUnabhaengigLokGeschwindigkeitSenden, this.SignalAbhaengigLokGeschwindigkeitSenden, this.GeschwindigkeitBeiFahrtbegriff, this.GeschwindigkeitBeiHaltbegriff);
            copy.BUEgleis = this.BUEgleis;
            copy.EinschaltpunktGFM = this.EinschaltpunktGFM;
            copy.EinschaltpunktKontakt = this.EinschaltpunktKontakt;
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
            if(this.Teilaufloesung == null) {
                return false;
            }
            if(blockabschnitt.FindAufloseung(this.Teilaufloesung) < 0) {
                return false;
            }
            if(this.Value==null) {
                return false;
            }
            if(!Form1.EstwExist) {
                return false;
            }
            if(Form1.m_estwRoot.FindBahnuebergangGruppe(this.Value) < 0) {
                return false;
            }
            if(!IsValidVerwendungsrichtung()) {
                return false;
            }

            if(!String.IsNullOrEmpty(this.SignalAbhaengigLokGeschwindigkeitSenden)) { 
                if (Form1.m_estwRoot.FindSignal(this.SignalAbhaengigLokGeschwindigkeitSenden) < 0) {
                    return false;
                }
            }
            if (!string.IsNullOrEmpty(this.GeschwindigkeitBeiHaltbegriff)) {
                if (!IsValidKmh(this.GeschwindigkeitBeiHaltbegriff)) {
                    return false;
                }
            }

            if (!string.IsNullOrEmpty(this.GeschwindigkeitBeiFahrtbegriff)) {
                if (!IsValidKmh(this.GeschwindigkeitBeiFahrtbegriff)) {
                    return false;
                }
            }

            if(!IsValidBueGleis(this.BUEgleis)) {
                return false;
            }
            if(this.EinschaltpunktGFM != null) {
                if(Form1.m_estwRoot.FindGfmGruppe(this.EinschaltpunktGFM) < 0) {
                    return false;
                }
            }
            if (this.EinschaltpunktKontakt != null) {
                if (Form1.m_estwRoot.FindGleiskontaktGruppe(this.EinschaltpunktKontakt) < 0) {
                    return false;
                }
            }
            return true;
        }

        private bool IsValidBueGleis(BUEGleis gleis) {
            if (gleis == BUEGleis.Gleis1) {
                return true;
            }
            if (gleis == BUEGleis.Gleis2) {
                return true;
            }
            return false;
        }

        public bool IsValidVerwendungsrichtung() {
            string[] arrayVerwendungsrichtung = GetAllVerwendungsrichtung();
            for (int i = 0; i < arrayVerwendungsrichtung.Length; ++i) {
                if (arrayVerwendungsrichtung[i] == Verwendungsrichtung.ToString()) {
                    return true;
                }
            }
            return false;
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

        public bool IsValidKmh(string kmh) {
            if (kmh == null) {
                throw new System.ArgumentNullException();
            }
            if (kmh.Length == 0) {
                return false;
            }
            try {
                int kmhInt = Int32.Parse(kmh);
                if (kmhInt >= 0) {
                    return true;
                }
            } catch (Exception) {
                
            }
            return false;
        }

        public bool ImplementsLokGeschwindigkeitSenden() {
            return true;
        }

        public bool ImplementsHaltfallverhinderung() {
            return true;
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
                return this.BUEZustand.ToString();
            }
            set {
                if (value != null) {
                    this.BUEZustand = (ESTWRootRangierstrasseBahnuebergangBUEZustand)Enum.Parse(typeof(ESTWRootRangierstrasseBahnuebergangBUEZustand), value);
                } else {
                    this.BUEZustand = ESTWRootRangierstrasseBahnuebergangBUEZustand.undef;
                }
            }
        }
        public string[] GetAllStates() {
            return new string[] {
                ESTWRootRangierstrasseBahnuebergangBUEZustand.undef.ToString(),
                ESTWRootRangierstrasseBahnuebergangBUEZustand.GefahrRaumFrei.ToString(),
                ESTWRootRangierstrasseBahnuebergangBUEZustand.AusfahrtSchrankenGeschlossen.ToString(),
                ESTWRootRangierstrasseBahnuebergangBUEZustand.EinfahrtSchrankenGeschlossen.ToString(),
                ESTWRootRangierstrasseBahnuebergangBUEZustand.Blinklicht.ToString(),
                ESTWRootRangierstrasseBahnuebergangBUEZustand.AUS.ToString()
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
                ESTWRootPrellbockgruppeEinbaurichtung.Item3nach4.ToString(),
                ESTWRootPrellbockgruppeEinbaurichtung.Item4nach3.ToString()
            };
        }
        [XmlIgnore]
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
