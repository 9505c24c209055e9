using ESTW.ClientServerInterfaces.ESTWStellwerk;
namespace ESTWSpurplanEditor {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootZugstrasseFWSignal : ITeilaufloesung, IFahrwegelement, IValidate, IVerwendungsrichtung {
        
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

        public ESTWRootZugstrasseFWSignal() {
        }

        public ESTWRootZugstrasseFWSignal(SignalSign enumSignalbegriff, bool bHaltpruefung, string strTeilaufloesung, string strValue, ESTWRootPrellbockgruppeEinbaurichtung enumVerwendungsrichtung) {
            this.Signalbegriff = enumSignalbegriff;
            this.Haltpruefung = bHaltpruefung;
            this.Teilaufloesung = strTeilaufloesung;
            this.Value = strValue;
            this.Verwendungsrichtung = enumVerwendungsrichtung;
        }

        public IFahrwegelement Copy() {
            ESTWRootZugstrasseFWSignal ergebnis = new ESTWRootZugstrasseFWSignal(this.Signalbegriff, this.Haltpruefung, null, this.Value, this.Verwendungsrichtung);
            ergebnis.Geschwindigkeit = this.Geschwindigkeit;
            return ergebnis;
        }

        public bool IsValid(object enclosingObject) {
            if (enclosingObject == null) throw new System.ArgumentNullException();

            ESTWRootZugstrasse enclosing;

            if (enclosingObject is ESTWRootZugstrasse) enclosing = enclosingObject as ESTWRootZugstrasse;
            else throw new System.ArgumentException();

            // SignalSign
            if (this.Signalbegriff == SignalSign.undef) return false;

            if (!this.IsValidSignalbegriff()) return false;

            // Geschwindigkeit
            if (!this.IsValidZs3Kmh()) return false;

            // Teilaufloesung
            if (this.Teilaufloesung == null) return false;
            if (enclosing.FindAufloseung(this.Teilaufloesung) < 0) return false;

            // Signalname
            if (this.Value == null) return false;

            // Estw
            if (!Form1.EstwExist) return false;

            // Verwendungsrichtung
            if (!this.IsValidVerwendungsrichtung()) return false;

            return true;
        }

        public bool IsValidSignalbegriff() {
            System.Collections.Generic.List<string> allefahrt = new System.Collections.Generic.List<string>();

            if (this.Haltpruefung) {
                string[] haltStates = this.GetHaltStates();
                if (haltStates != null) allefahrt.AddRange(haltStates);
            }
            else {
                string[] haltStates = this.GetHaltStates();
                if (haltStates != null) allefahrt.AddRange(this.GetHaltStates());

                haltStates = this.GetFahrtStates();
                if (haltStates != null) allefahrt.AddRange(haltStates);
            }

            bool fundendgueltigenfahrtbegriff = false;
            int icntfahrt = allefahrt.Count;
            for (int fahrtbegriffe = 0; fahrtbegriffe < icntfahrt; fahrtbegriffe++) {
                if (allefahrt[fahrtbegriffe] == this.RequiredState) fundendgueltigenfahrtbegriff = true;
            }
            if (!fundendgueltigenfahrtbegriff) return false;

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
            return false;
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool Haltfallverhinderung {
            get { return false; }
            set { }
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
            return true;
        }

        public bool ImplementsRequiredState() {
            return true;
        }

        [System.Xml.Serialization.XmlIgnore]
        public string RequiredState {
            get { return this.Signalbegriff.ToString(); }
            set {
                if (value != null) {
                    this.Signalbegriff = (SignalSign)(System.Enum.Parse(typeof(SignalSign), value));
                }
                else {
                    this.Signalbegriff = SignalSign.undef;
                }
            }
        }

        public string[] GetAllStates() {
            if (!string.IsNullOrEmpty(this.Value)) {
                int signalIndex = Form1.m_estwRoot.FindSignal(this.Value);
                if (signalIndex >= 0) {
                    ESTWRootSignalgruppe signalgruppe = Form1.m_estwRoot.AllSignalgruppen[signalIndex];
                    return signalgruppe.GetAllStates();
                }
                else {
                    return null;
                }
            }
            else {
                return null;
            }
        }

        public bool IsValidZs3Kmh() {
            if (!string.IsNullOrEmpty(this.Value)) {
                int signalIndex = Form1.m_estwRoot.FindSignal(this.Value);
                if (signalIndex >= 0) {
                    ESTWRootSignalgruppe signalgruppe = Form1.m_estwRoot.AllSignalgruppen[signalIndex];
                    if (signalgruppe.Type == ESTWRootSignalgruppeType.GeschwindigkeitsHauptanzeiger
                        && !this.Haltpruefung) {
                        if (!string.IsNullOrEmpty(this.Geschwindigkeit)) {
                            try {
                                int.Parse(this.Geschwindigkeit);
                                return true;
                            }
                            catch (System.FormatException) {
                                return false;
                            }
                        }
                        else {
                            return false;
                        }
                    }
                    else {
                        return true;
                    }
                }
                else {
                    return false;
                }
            }
            else {
                return false;
            }
        }

        public string[] GetFahrtStates() {
            if (!string.IsNullOrEmpty(this.Value)) {
                int signalIndex = Form1.m_estwRoot.FindSignal(this.Value);
                if (signalIndex >= 0) {
                    ESTWRootSignalgruppe signalgruppe = Form1.m_estwRoot.AllSignalgruppen[signalIndex];
                    return signalgruppe.GetFahrtStates();
                }
                else {
                    return null;
                }
            }
            else {
                return null;
            }
        }

        public string[] GetHaltStates() {
            if (!string.IsNullOrEmpty(this.Value)) {
                int signalIndex = Form1.m_estwRoot.FindSignal(this.Value);
                if (signalIndex >= 0) {
                    ESTWRootSignalgruppe signalgruppe = Form1.m_estwRoot.AllSignalgruppen[signalIndex];
                    return signalgruppe.GetHaltStates();
                }
                else {
                    return null;
                }
            }
            else {
                return null;
            }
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
