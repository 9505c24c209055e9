using ESTW.ClientServerInterfaces.ESTWStellwerk;
namespace ESTWSpurplanEditor {
    using System;
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootBlockabschnittFWSignal : ITeilaufloesung, IFahrwegelement, IValidate, IVerwendungsrichtung {
        
        private SignalSign signalbegriffField;
        
        private bool haltpruefungField;
        
        private string teilaufloesungField;
        
        private ESTWRootPrellbockgruppeEinbaurichtung verwendungsrichtungField;
        
        private string geschwindigkeitField;

        private string valueField;
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public SignalSign Signalbegriff {
            get {
                return this.signalbegriffField;
            }
            set {
                this.signalbegriffField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool Haltpruefung {
            get {
                return this.haltpruefungField;
            }
            set {
                this.haltpruefungField = value;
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
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="nonNegativeInteger")]
        public string Geschwindigkeit {
            get {
                return this.geschwindigkeitField;
            }
            set {
                this.geschwindigkeitField = value;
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

        public ESTWRootBlockabschnittFWSignal() {
        }

        public ESTWRootBlockabschnittFWSignal(SignalSign enumSignalbegriff, bool bHaltpruefung, string strTeilaufloesung, string strValue,
            ESTWRootPrellbockgruppeEinbaurichtung enumVerwendungsrichtung) {
            this.Signalbegriff = enumSignalbegriff;
            this.Haltpruefung = bHaltpruefung;
            this.Teilaufloesung = strTeilaufloesung;
            this.Value = strValue;
            this.Verwendungsrichtung = enumVerwendungsrichtung;
        }
        public IFahrwegelement Copy() {
            ESTWRootBlockabschnittFWSignal copy = new ESTWRootBlockabschnittFWSignal(this.Signalbegriff, this.Haltpruefung, null, this.Value, this.Verwendungsrichtung);
            copy.Geschwindigkeit = this.Geschwindigkeit;
            return copy;
        }
        public bool IsValid(object enclosingObject) {
            if(enclosingObject == null) {
                throw new System.ArgumentNullException();
            }
            ESTWRootBlockabschnitt blockabschnitt;
            if(enclosingObject is ESTWRootBlockabschnitt) {
                blockabschnitt = enclosingObject as ESTWRootBlockabschnitt;
            } else {
                throw new System.ArgumentException();
            }
            if(this.Signalbegriff == SignalSign.undef) {
                return false;
            }
            if(!IsValidSignalbegriff()) {
                return false;
            }
            if(!IsValidZs3Kmh()) {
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
            if(!IsValidVerwendungsrichtung()) {
                return false;
            }
            return true;
        }
        public bool IsValidSignalbegriff() {
            string[] signalbegriffArray;
            if(this.Haltpruefung) {
                signalbegriffArray = GetHaltStates();
            } else {
                signalbegriffArray = GetFahrtStates();
            }
            bool bSignalbegriffFound = false;
            if(signalbegriffArray != null) {
                for(int i=0; i < signalbegriffArray.Length; ++i) {
                    if(signalbegriffArray[i] == this.RequiredState) {
                        bSignalbegriffFound = true;
                    }
                }
            }
            return bSignalbegriffFound;
        }
        public bool IsValidVerwendungsrichtung() {
            string[] arrayVerwendungsrichtung = GetAllVerwendungsrichtung();
            for(int i = 0; i < arrayVerwendungsrichtung.Length; ++i) {
                if(arrayVerwendungsrichtung[i] == Verwendungsrichtung.ToString()) {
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
            if(kmh == null) {
                throw new System.ArgumentNullException();
            }
            if(kmh.Length == 0) {
                return false;
            }
            try {
                int kmhInt = Int32.Parse(kmh);
                if(kmhInt >= 0) {
                    return true;
                }
            } catch(Exception) {}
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
            return true;
        }

        public bool ImplementsRequiredState() {
            return true;
        }

        [XmlIgnore]
        public string RequiredState {
            get {
                return this.Signalbegriff.ToString();
            }
            set {
                if (value != null) {
                    Signalbegriff = (SignalSign)Enum.Parse(typeof(SignalSign), value);
                } else {
                    Signalbegriff = SignalSign.undef;
                }
            }
        }
        public string[] GetAllStates() {
            // Get states from signal
            if (!string.IsNullOrEmpty(this.Value)) { 
                int iPos = Form1.m_estwRoot.FindSignal(this.Value);
                if (iPos >= 0) {
                    ESTWRootSignalgruppe signal = Form1.m_estwRoot.AllSignalgruppen[iPos];
                    return signal.GetAllStates();
                }
                
            }
            return null;
        }
        
        public bool IsValidZs3Kmh() {
            if (!string.IsNullOrEmpty(this.Value)) {
                int iPos = Form1.m_estwRoot.FindSignal(this.Value);
                if (iPos >= 0) {
                    ESTWRootSignalgruppe signal = Form1.m_estwRoot.AllSignalgruppen[iPos];
                    if (signal.Type == ESTWRootSignalgruppeType.GeschwindigkeitsHauptanzeiger && !this.Haltpruefung) {
                        if (!string.IsNullOrEmpty(this.Geschwindigkeit)) {
                            try {
                                Int32.Parse(this.Geschwindigkeit);
                                return true;
                            } catch (FormatException) {
                                return false;
                            }
                        } else {
                            return false;
                        }
                    }
                    return true;
                }
            } 
            return false;
        }

        public string[] GetFahrtStates() {
            if(!string.IsNullOrEmpty(this.Value)) {
                int iPos = Form1.m_estwRoot.FindSignal(this.Value);
                if(iPos >= 0) {
                    ESTWRootSignalgruppe signal = Form1.m_estwRoot.AllSignalgruppen[iPos];
                    return signal.GetFahrtStates();
                }
            } 
            return null;
        }
        public string[] GetHaltStates() {
            if(!string.IsNullOrEmpty(this.Value)) {
                int iPos = Form1.m_estwRoot.FindSignal(this.Value);
                if(iPos >= 0) {
                    ESTWRootSignalgruppe signal = Form1.m_estwRoot.AllSignalgruppen[iPos];
                    return signal.GetHaltStates();
                }
            } 
            return null;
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
                ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1.ToString()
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
