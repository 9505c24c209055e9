using System;
using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace ESTWSpurplanEditor {
    
    
    // Der Quellcode wurde automatisch generiert von xsd, Version=4.7.3081.0.
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootRangierstrasseBahnuebergang : ITeilaufloesung, IFahrwegelement, IValidate, IVerwendungsrichtung{
        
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
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form= System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool Haltfallverhinderung {
            get {
                return this.haltfallverhinderungField;
            }
            set {
                this.haltfallverhinderungField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form= System.Xml.Schema.XmlSchemaForm.Qualified, DataType= "IDREF")]
        public string Teilaufloesung {
            get {
                return this.teilaufloesungField;
            }
            set {
                this.teilaufloesungField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form= System.Xml.Schema.XmlSchemaForm.Qualified)]
        public ESTWRootRangierstrasseBahnuebergangBUEZustand BUEZustand {
            get {
                return this.bUEZustandField;
            }
            set {
                this.bUEZustandField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form= System.Xml.Schema.XmlSchemaForm.Qualified)]
        public ESTWRootPrellbockgruppeEinbaurichtung Verwendungsrichtung {
            get {
                return this.verwendungsrichtungField;
            }
            set {
                this.verwendungsrichtungField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form= System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool SignalUnabhaengigLokGeschwindigkeitSenden {
            get {
                return this.signalUnabhaengigLokGeschwindigkeitSendenField;
            }
            set {
                this.signalUnabhaengigLokGeschwindigkeitSendenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form= System.Xml.Schema.XmlSchemaForm.Qualified, DataType="IDREF")]
        public string SignalAbhaengigLokGeschwindigkeitSenden {
            get {
                return this.signalAbhaengigLokGeschwindigkeitSendenField;
            }
            set {
                this.signalAbhaengigLokGeschwindigkeitSendenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form= System.Xml.Schema.XmlSchemaForm.Qualified, DataType="nonNegativeInteger")]
        public string GeschwindigkeitBeiFahrtbegriff {
            get {
                return this.geschwindigkeitBeiFahrtbegriffField;
            }
            set {
                this.geschwindigkeitBeiFahrtbegriffField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form= System.Xml.Schema.XmlSchemaForm.Qualified, DataType="nonNegativeInteger")]
        public string GeschwindigkeitBeiHaltbegriff {
            get {
                return this.geschwindigkeitBeiHaltbegriffField;
            }
            set {
                this.geschwindigkeitBeiHaltbegriffField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form= System.Xml.Schema.XmlSchemaForm.Qualified)]
        public BUEGleis BUEgleis {
            get {
                return this.bUEgleisField;
            }
            set {
                this.bUEgleisField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form= System.Xml.Schema.XmlSchemaForm.Qualified, DataType="IDREF")]
        public string EinschaltpunktGFM {
            get {
                return this.einschaltpunktGFMField;
            }
            set {
                this.einschaltpunktGFMField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form= System.Xml.Schema.XmlSchemaForm.Qualified, DataType="IDREF")]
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


        public ESTWRootRangierstrasseBahnuebergang() {
        }
        
        public ESTWRootRangierstrasseBahnuebergang(ESTWRootRangierstrasseBahnuebergangBUEZustand enumBueZustand, bool bHaltfallverhinderung, string strTeilaufloesung, string strValue, ESTWRootPrellbockgruppeEinbaurichtung enumVerwendungsrichtung, bool signalUnabhaengigLokGeschwindigkeitSenden, string signalAbhaengigLokGeschwindigkeitSenden, string geschwindigkeitBeiFahrbegriff, string geschwindigkeitBeiHaltbegriff) {
            this.BUEZustand = enumBueZustand;
            this.Haltfallverhinderung = bHaltfallverhinderung;
            this.Teilaufloesung = strTeilaufloesung;
            this.Value = strValue;
            this.Verwendungsrichtung = enumVerwendungsrichtung;
            if (Verwendungsrichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item3nach4 || Verwendungsrichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item4nach3) {
                BUEgleis = BUEGleis.Gleis2;
            }
            else {
                BUEgleis = BUEGleis.Gleis1;
            }
            this.SignalUnabhaengigLokGeschwindigkeitSenden = signalUnabhaengigLokGeschwindigkeitSenden;
            this.SignalAbhaengigLokGeschwindigkeitSenden = signalAbhaengigLokGeschwindigkeitSenden;
            this.GeschwindigkeitBeiFahrtbegriff = geschwindigkeitBeiFahrbegriff;
            this.GeschwindigkeitBeiHaltbegriff = geschwindigkeitBeiHaltbegriff;
        }
        
        public IFahrwegelement Copy() {
            ESTWRootRangierstrasseBahnuebergang neu = new ESTWRootRangierstrasseBahnuebergang(this.BUEZustand, this.Haltfallverhinderung, null, this.Value, this.Verwendungsrichtung, this.SignalUnabhaengigLokGeschwindigkeitSenden, this.SignalAbhaengigLokGeschwindigkeitSenden, this.GeschwindigkeitBeiFahrtbegriff, this.GeschwindigkeitBeiHaltbegriff);
            neu.BUEgleis = this.BUEgleis;
            neu.EinschaltpunktGFM = this.EinschaltpunktGFM;
            neu.EinschaltpunktKontakt = this.EinschaltpunktKontakt;
            return neu;
        }
        
        public bool IsValid(object enclosingObject) {
            if (enclosingObject == null) {
                throw new System.ArgumentNullException();
            }
            ESTWRootRangierstrasse ts;
            if (enclosingObject is ESTWRootRangierstrasse) {
                ts = enclosingObject as ESTWRootRangierstrasse;
            }
            else {
                throw new System.ArgumentException();
            }
            if (this.Teilaufloesung == null) {
                return false;
            }
            if (ts.FindAufloseung(Teilaufloesung) < 0) {
                return false;
            }
            if (this.Value == null) {
                return false;
            }
            if (Form1.EstwExist == false) {
                return false;
            }
            if (Form1.m_estwRoot.FindBahnuebergangGruppe(this.Value) < 0) {
                return false;
            }
            if (!this.IsValidVerwendungsrichtung()) {
                return false;
            }
            if (!String.IsNullOrEmpty(this.SignalAbhaengigLokGeschwindigkeitSenden)) {
                if (Form1.m_estwRoot.FindSignal(SignalAbhaengigLokGeschwindigkeitSenden) < 0) {
                    return false;
                }
            }
            if (!String.IsNullOrEmpty(this.GeschwindigkeitBeiHaltbegriff)) {
                if (!this.IsValidKmh(this.GeschwindigkeitBeiHaltbegriff)) {
                    return false;
                }
            }
            if (!String.IsNullOrEmpty(this.GeschwindigkeitBeiFahrtbegriff)) {
                if (!this.IsValidKmh(this.GeschwindigkeitBeiFahrtbegriff)) {
                    return false;
                }
            }
            if (!this.IsValidBueGleis(BUEgleis)) {
                return false;
            }
            if (EinschaltpunktGFM != null) {
                if (Form1.m_estwRoot.FindGfmGruppe(this.EinschaltpunktGFM) < 0) {
                    return false;
                }
            }
            if (EinschaltpunktKontakt != null) {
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
            string[] allVerwendungsrichtungen = this.GetAllVerwendungsrichtung();
            for (int i = 0, n = allVerwendungsrichtungen.Length; i < n; ++i) {
                if (allVerwendungsrichtungen[i] == Verwendungsrichtung.ToString()) {
                    return true;
                }
            }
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
                int i_kmh = Int32.Parse(kmh);
                if (!(i_kmh < 0)) {
                    return true;
                }
            }
            catch (System.Exception ) {
            }
            return false;

        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
        
        public bool ImplementsHaltfallverhinderung() {
            return true;
        }
        
        public bool ImplementsBremsabschnitt() {
            return false;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string RequiredState {
            get {
                return this.bUEZustandField.ToString();
            }
            set {
                if (value != null) {
                    this.BUEZustand = (ESTWRootRangierstrasseBahnuebergangBUEZustand)(System.Enum.Parse(typeof(ESTWRootRangierstrasseBahnuebergangBUEZustand), value));
                }
                else {
                    this.BUEZustand = ESTWRootRangierstrasseBahnuebergangBUEZustand.undef;
                }
            }
        }
        
        public string[] GetAllStates() {
            string[] allstate = { ESTWRootRangierstrasseBahnuebergangBUEZustand.undef.ToString(), ESTWRootRangierstrasseBahnuebergangBUEZustand.GefahrRaumFrei.ToString(), ESTWRootRangierstrasseBahnuebergangBUEZustand.AusfahrtSchrankenGeschlossen.ToString(), ESTWRootRangierstrasseBahnuebergangBUEZustand.EinfahrtSchrankenGeschlossen.ToString(), ESTWRootRangierstrasseBahnuebergangBUEZustand.Blinklicht.ToString(), ESTWRootRangierstrasseBahnuebergangBUEZustand.AUS.ToString()};
            return allstate;
        }
        
        public bool ImplementsTeilaufloesung() {
            return true;
        }
        
        public bool ImplementsVerwendungsrichtung() {
            return true;
        }
        
        public string[] GetAllVerwendungsrichtung() {
            string[] allVerwundungsrichtungen = {ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2.ToString(),
                                                ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1.ToString(),
                                                ESTWRootPrellbockgruppeEinbaurichtung.Item3nach4.ToString(),
                                                ESTWRootPrellbockgruppeEinbaurichtung.Item4nach3.ToString()};
            return allVerwundungsrichtungen;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string VerwendungsrichtungProperty {
            get {
                return Verwendungsrichtung.ToString();
            }
            set {
                Verwendungsrichtung = (ESTWRootPrellbockgruppeEinbaurichtung)System.Enum.Parse(typeof(ESTWRootPrellbockgruppeEinbaurichtung), value);
            }
        }
        
        public bool ImplementsGleisfreimeldung() {
            return false;
        }
        
        public string Gleisfreimeldung {
            get {
                return null;
            }
            set {
            }
        }
        
        public bool ImplementsKontakt() {
            return false;
        }
        
        public string Kontakt {
            get {
                return null;
            }
            set {
            }
        }
        
        public bool ImplementsFahrwegPosition() {
            return false;
        }
        
        public string FahrwegPosition {
            get {
                return null;
            }
            set {
            }
        }
        
        public bool ImplementsLokGeschwindigkeitSenden() {
            return true;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootRangierstrasseErlaubnis : ITeilaufloesung, IFahrwegelement, IValidate {
        
        private Erlaubnistyp erlaubnisrichtungField;
        
        private string teilaufloesungField;
        
        private string valueField;
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form= System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Erlaubnistyp Erlaubnisrichtung {
            get {
                return this.erlaubnisrichtungField;
            }
            set {
                this.erlaubnisrichtungField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form= System.Xml.Schema.XmlSchemaForm.Qualified, DataType="IDREF")]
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


        public ESTWRootRangierstrasseErlaubnis() {
        }
        
        public ESTWRootRangierstrasseErlaubnis(Erlaubnistyp enumErlaubnisrichtung, string strTeilaufloesung, string strValue) {
            this.Erlaubnisrichtung = enumErlaubnisrichtung;
            this.Teilaufloesung = strTeilaufloesung;
            this.Value = strValue;
        }
        
        public IFahrwegelement Copy() {
            ESTWRootRangierstrasseErlaubnis neu = new ESTWRootRangierstrasseErlaubnis(this.Erlaubnisrichtung, null, this.Value);
            return neu;
        }
        
        public bool IsValid(object enclosingObject) {
            if (enclosingObject == null) {
                throw new System.ArgumentNullException();
            }
            ESTWRootRangierstrasse ts;
            if (enclosingObject is ESTWRootRangierstrasse) {
                ts = enclosingObject as ESTWRootRangierstrasse;
            }
            else {
                throw new System.ArgumentException();
            }
            if (this.Erlaubnisrichtung == Erlaubnistyp.PermissionDirection_Undefined) {
                return false;
            }
            if (this.Teilaufloesung == null) {
                return false;
            }
            if (ts.FindAufloseung(Teilaufloesung) < 0) {
                return false;
            }
            if (this.Value == null) {
                return false;
            }
            if (Form1.EstwExist == false) {
                return false;
            }
            if (Form1.m_estwRoot.FindErlaubnisGruppe(this.Value) < 0) {
                return false;
            }
            return true;
        }
        
        public bool IsValidKmh(string kmh) {
            return false;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SignalUnabhaengigLokGeschwindigkeitSenden {
            get {
                return false;
            }
            set {
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string SignalAbhaengigLokGeschwindigkeitSenden {
            get {
                return null;
            }
            set {
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string GeschwindigkeitBeiFahrtbegriff {
            get {
                return null;
            }
            set {
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string RequiredState {
            get {
                return this.erlaubnisrichtungField.ToString();
            }
            set {
                if (value != null) {
                    this.Erlaubnisrichtung = (Erlaubnistyp)(System.Enum.Parse(typeof(Erlaubnistyp), value));
                }
                else {
                    this.Erlaubnisrichtung = Erlaubnistyp.PermissionDirection_Undefined;
                }
            }
        }
        
        public string[] GetAllStates() {
            string[] allstate = {Erlaubnistyp.inRichtung1.ToString(),
                                    Erlaubnistyp.inRichtung2.ToString()};
            return allstate;
        }
        
        public bool ImplementsTeilaufloesung() {
            return true;
        }
        
        public bool ImplementsVerwendungsrichtung() {
            return false;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
            get {
                return null;
            }
            set {
            }
        }
        
        public bool ImplementsKontakt() {
            return false;
        }
        
        public string Kontakt {
            get {
                return null;
            }
            set {
            }
        }
        
        public bool ImplementsFahrwegPosition() {
            return false;
        }
        
        public string FahrwegPosition {
            get {
                return null;
            }
            set {
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootRangierstrasseFWSignal : ITeilaufloesung, IFahrwegelement, IValidate, IVerwendungsrichtung{
        
        private SignalSign signalbegriffField;
        
        private bool haltpruefungField;
        
        private string teilaufloesungField;
        
        private ESTWRootPrellbockgruppeEinbaurichtung verwendungsrichtungField;
        
        private string geschwindigkeitField;
        
        private string valueField;


        
        [System.Xml.Serialization.XmlAttributeAttribute(Form= System.Xml.Schema.XmlSchemaForm.Qualified)]
        public SignalSign Signalbegriff {
            get {
                return this.signalbegriffField;
            }
            set {
                this.signalbegriffField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form= System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool Haltpruefung {
            get {
                return this.haltpruefungField;
            }
            set {
                this.haltpruefungField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form= System.Xml.Schema.XmlSchemaForm.Qualified, DataType= "IDREF")]
        public string Teilaufloesung {
            get {
                return this.teilaufloesungField;
            }
            set {
                this.teilaufloesungField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form= System.Xml.Schema.XmlSchemaForm.Qualified)]
        public ESTWRootPrellbockgruppeEinbaurichtung Verwendungsrichtung {
            get {
                return this.verwendungsrichtungField;
            }
            set {
                this.verwendungsrichtungField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form= System.Xml.Schema.XmlSchemaForm.Qualified, DataType="nonNegativeInteger")]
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


        public ESTWRootRangierstrasseFWSignal() {
        }
        
        public ESTWRootRangierstrasseFWSignal(SignalSign enumSignalbegriff, bool bHaltpruefung, string strTeilaufloesung, string strValue, ESTWRootPrellbockgruppeEinbaurichtung enumVerwendungsrichtung) {
            this.Signalbegriff = enumSignalbegriff;
            this.Haltpruefung = bHaltpruefung;
            this.Teilaufloesung = strTeilaufloesung;
            this.Value = strValue;
            this.Verwendungsrichtung = enumVerwendungsrichtung;
        }
        
        public IFahrwegelement Copy() {
            ESTWRootRangierstrasseFWSignal neu = new ESTWRootRangierstrasseFWSignal(this.Signalbegriff, this.Haltpruefung, null, this.Value, this.Verwendungsrichtung);
            neu.Geschwindigkeit = this.Geschwindigkeit;
            return neu;
        }
        
        public bool IsValid(object enclosingObject) {
            if (enclosingObject == null) {
                throw new System.ArgumentNullException();
            }
            ESTWRootRangierstrasse ts;
            if (enclosingObject is ESTWRootRangierstrasse) {
                ts = enclosingObject as ESTWRootRangierstrasse;
            }
            else {
                throw new System.ArgumentException();
            }
            if (this.Signalbegriff == SignalSign.undef) {
                return false;
            }
            if (!this.IsValidSignalbegriff()) {
                return false;
            }
            if (this.Teilaufloesung == null) {
                return false;
            }
            if (ts.FindAufloseung(Teilaufloesung) < 0) {
                return false;
            }
            if (this.Value == null) {
                return false;
            }
            if (Form1.EstwExist == false) {
                return false;
            }
            if (Form1.m_estwRoot.FindSignal(this.Value) < 0) {
                return false;
            }
            if (!this.IsValidVerwendungsrichtung()) {
                return false;
            }
            if (!String.IsNullOrEmpty(this.Geschwindigkeit)) {
                if (!this.IsValidKmh(this.Geschwindigkeit)) {
                    return false;
                }
            }
            else if (Form1.m_estwRoot.AllSignalgruppen[Form1.m_estwRoot.FindSignal(Value)].Type == ESTWRootSignalgruppeType.GeschwindigkeitsHauptanzeiger 
                || Form1.m_estwRoot.AllSignalgruppen[Form1.m_estwRoot.FindSignal(Value)].Type == ESTWRootSignalgruppeType.GeschwindigkeitsVoranzeiger) {
                    return false;
                }
            return true;
        }
        
        public bool IsValidSignalbegriff() {
            string[] signalbegriffe;
            if (this.Haltpruefung) {
                signalbegriffe = GetHaltStates();
            }
            else {
                signalbegriffe = GetRangierstrFahrtStates();

            }
            bool matchfound = false;
            if (signalbegriffe != null) {
                for (int i = 0, n = signalbegriffe.Length; i < n; ++i) {
                    if (signalbegriffe[i] == this.RequiredState) {
                        matchfound = true;
                    }
                }
            }
            return matchfound;
        }
        
        public bool IsValidVerwendungsrichtung() {
            string[] allVerwendungsrichtungen = this.GetAllVerwendungsrichtung();
            for (int i = 0, n = allVerwendungsrichtungen.Length; i < n; ++i) {
                if (allVerwendungsrichtungen[i] == Verwendungsrichtung.ToString()) {
                    return true;
                }
            }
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
                int i_kmh = Int32.Parse(kmh);
                if (!(i_kmh < 0)) {
                    return true;
                }
            }
            catch (System.Exception ) {
            }
            return false;

        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SignalUnabhaengigLokGeschwindigkeitSenden {
            get {
                return false;
            }
            set {
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string SignalAbhaengigLokGeschwindigkeitSenden {
            get {
                return null;
            }
            set {
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string GeschwindigkeitBeiFahrtbegriff {
            get {
                return null;
            }
            set {
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string RequiredState {
            get {
                return this.signalbegriffField.ToString();
            }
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
            if (!String.IsNullOrEmpty(this.Value)) {
                int index = Form1.m_estwRoot.FindSignal(Value);
                if (index >= 0) {
                    ESTWRootSignalgruppe sig = Form1.m_estwRoot.AllSignalgruppen[index];
                    return sig.GetAllStates();
                }
                else {
                    return null;
                }
            }
            else {
                return null;
            }
        }
        
        public string[] GetRangierstrFahrtStates() {
            if (!String.IsNullOrEmpty(this.Value)) {
                int index = Form1.m_estwRoot.FindSignal(Value);
                if (index >= 0) {
                    ESTWRootSignalgruppe sig = Form1.m_estwRoot.AllSignalgruppen[index];
                    return sig.GetRangierstrFahrtStates();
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
            if (!String.IsNullOrEmpty(this.Value)) {
                int index = Form1.m_estwRoot.FindSignal(Value);
                if (index >= 0) {
                    ESTWRootSignalgruppe sig = Form1.m_estwRoot.AllSignalgruppen[index];
                    return sig.GetHaltStates();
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
            string[] allVerwendungsrichtungen = { ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2.ToString(),
                                                     ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1.ToString()};
            return allVerwendungsrichtungen;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string VerwendungsrichtungProperty {
            get {
                return this.verwendungsrichtungField.ToString();
            }
            set {
                this.Verwendungsrichtung = (ESTWRootPrellbockgruppeEinbaurichtung)(System.Enum.Parse(typeof(ESTWRootPrellbockgruppeEinbaurichtung), value));
            }
        }
        
        public bool ImplementsGleisfreimeldung() {
            return false;
        }
        
        public string Gleisfreimeldung {
            get {
                return null;
            }
            set {
            }
        }
        
        public bool ImplementsKontakt() {
            return false;
        }
        
        public string Kontakt {
            get {
                return null;
            }
            set {
            }
        }
        
        public bool ImplementsFahrwegPosition() {
            return false;
        }
        
        public string FahrwegPosition {
            get {
                return null;
            }
            set {
            }
        }
    }
}
