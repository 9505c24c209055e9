namespace ESTWSpurplanEditor {
    using System;
    using System.Linq;
    using ESTW.ClientServerInterfaces.ESTWStellwerk;

    // The elements of an external overlap request (ESTWRootExt_DWegAnforderung.Fahrweg). They mirror
    // the elements of a route overlap (ESTWRootZugstrasseAllDWegeDurchrutschwegDW*).

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootExt_DWegAnforderungDWBahnuebergang : IVerwendungsrichtungDWeg, IDurchrutschwegelement, IValidate {

        private ESTWRootRangierstrasseBahnuebergangBUEZustand bUEZustandField;
        private bool belegtpruefungField;
        private ESTWRootPrellbockgruppeEinbaurichtung verwendungsrichtungField;
        private BUEGleis bUEgleisField;
        private string einschaltpunktGFMField;
        private string einschaltpunktKontaktField;
        private string valueField;

        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public ESTWRootRangierstrasseBahnuebergangBUEZustand BUEZustand {
            get { return this.bUEZustandField; }
            set { this.bUEZustandField = value; }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool Belegtpruefung {
            get { return this.belegtpruefungField; }
            set { this.belegtpruefungField = value; }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public ESTWRootPrellbockgruppeEinbaurichtung Verwendungsrichtung {
            get { return this.verwendungsrichtungField; }
            set { this.verwendungsrichtungField = value; }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public BUEGleis BUEgleis {
            get { return this.bUEgleisField; }
            set { this.bUEgleisField = value; }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="IDREF")]
        public string EinschaltpunktGFM {
            get { return this.einschaltpunktGFMField; }
            set { this.einschaltpunktGFMField = value; }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="IDREF")]
        public string EinschaltpunktKontakt {
            get { return this.einschaltpunktKontaktField; }
            set { this.einschaltpunktKontaktField = value; }
        }

        [System.Xml.Serialization.XmlTextAttribute(DataType="IDREF")]
        public string Value {
            get { return this.valueField; }
            set { this.valueField = value; }
        }

        public ESTWRootExt_DWegAnforderungDWBahnuebergang() {
            this.bUEZustandField = ESTWRootRangierstrasseBahnuebergangBUEZustand.undef;
        }

        public IDurchrutschwegelement Copy() {
            return new ESTWRootExt_DWegAnforderungDWBahnuebergang() { BUEZustand = BUEZustand, Belegtpruefung = Belegtpruefung, Verwendungsrichtung = Verwendungsrichtung, BUEgleis = BUEgleis, EinschaltpunktGFM = EinschaltpunktGFM, EinschaltpunktKontakt = EinschaltpunktKontakt, Value = Value };
        }

        public bool IsValid(object enclosingObject) {
            if (Value == null) return false;
            if (Form1.EstwExist == false) return false;
            if (Form1.m_estwRoot.FindBahnuebergangGruppe(Value) < 0) return false;
            if (BUEgleis != BUEGleis.Gleis1 && BUEgleis != BUEGleis.Gleis2) return false;
            if (EinschaltpunktGFM != null && Form1.m_estwRoot.FindGfmGruppe(EinschaltpunktGFM) < 0) return false;
            if (EinschaltpunktKontakt != null && Form1.m_estwRoot.FindGleiskontaktGruppe(EinschaltpunktKontakt) < 0) return false;
            return true;
        }

        [System.Xml.Serialization.XmlIgnore]
        public string WeichenantriebProperty { get { return null; } set { } }
        public bool ImplementsWeichenantrieb() { return false; }
        public bool ImplementsBelegtpruefung() { return true; }
        public bool ImplementsKeinVerschluss() { return false; }

        public bool ImplementsVerwendungsrichtung() { return true; }
        [System.Xml.Serialization.XmlIgnore]
        public string VerwendungsrichtungProperty {
            get { return Verwendungsrichtung.ToString(); }
            set { Verwendungsrichtung = (ESTWRootPrellbockgruppeEinbaurichtung)Enum.Parse(typeof(ESTWRootPrellbockgruppeEinbaurichtung), value); }
        }
        public string[] GetAllVerwendungsrichtung() { return new string[] { ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2.ToString(), ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1.ToString(), ESTWRootPrellbockgruppeEinbaurichtung.Item3nach4.ToString(), ESTWRootPrellbockgruppeEinbaurichtung.Item4nach3.ToString() }; }
        public bool ImplementsFlankenSchutzFuerWeiche() { return false; }
        [System.Xml.Serialization.XmlIgnore]
        public string FlankenSchutzFuerWeiche { get { return null; } set { } }
        public bool ImplementsRequiredState() { return true; }
        [System.Xml.Serialization.XmlIgnore]
        public string RequiredState {
            get { return BUEZustand.ToString(); }
            set { BUEZustand = value != null ? (ESTWRootRangierstrasseBahnuebergangBUEZustand)Enum.Parse(typeof(ESTWRootRangierstrasseBahnuebergangBUEZustand), value) : ESTWRootRangierstrasseBahnuebergangBUEZustand.undef; }
        }
        public string[] GetAllStates() { return new string[] {
                ESTWRootRangierstrasseBahnuebergangBUEZustand.undef.ToString(),
                ESTWRootRangierstrasseBahnuebergangBUEZustand.GefahrRaumFrei.ToString(),
                ESTWRootRangierstrasseBahnuebergangBUEZustand.AusfahrtSchrankenGeschlossen.ToString(),
                ESTWRootRangierstrasseBahnuebergangBUEZustand.EinfahrtSchrankenGeschlossen.ToString(),
                ESTWRootRangierstrasseBahnuebergangBUEZustand.Blinklicht.ToString(),
                ESTWRootRangierstrasseBahnuebergangBUEZustand.AUS.ToString()
            }; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootExt_DWegAnforderungDWErlaubnis : IDurchrutschwegelement, IValidate {

        private string flankenSchutzFuerWeicheField;
        private Erlaubnistyp erlaubnisrichtungField;
        private string valueField;

        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="IDREF")]
        public string FlankenSchutzFuerWeiche {
            get { return this.flankenSchutzFuerWeicheField; }
            set { this.flankenSchutzFuerWeicheField = value; }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Erlaubnistyp Erlaubnisrichtung {
            get { return this.erlaubnisrichtungField; }
            set { this.erlaubnisrichtungField = value; }
        }

        [System.Xml.Serialization.XmlTextAttribute(DataType="IDREF")]
        public string Value {
            get { return this.valueField; }
            set { this.valueField = value; }
        }

        public IDurchrutschwegelement Copy() {
            return new ESTWRootExt_DWegAnforderungDWErlaubnis() { FlankenSchutzFuerWeiche = FlankenSchutzFuerWeiche, Erlaubnisrichtung = Erlaubnisrichtung, Value = Value };
        }

        public bool IsValid(object enclosingObject) {
            if (Erlaubnisrichtung == Erlaubnistyp.PermissionDirection_Undefined) return false;
            if (Value == null) return false;
            if (Form1.EstwExist == false) return false;
            if (Form1.m_estwRoot.FindErlaubnisGruppe(Value) < 0) return false;
            if (string.IsNullOrEmpty(FlankenSchutzFuerWeiche)) return false;
            if (Form1.m_estwRoot.FindWeiche(FlankenSchutzFuerWeiche) < 0) return false;
            return true;
        }

        public bool ImplementsVerwendungsrichtung() { return false; }
        [System.Xml.Serialization.XmlIgnore]
        public string VerwendungsrichtungProperty { get { return null; } set { } }
        [System.Xml.Serialization.XmlIgnore]
        public string WeichenantriebProperty { get { return null; } set { } }
        public bool ImplementsWeichenantrieb() { return false; }
        public bool ImplementsBelegtpruefung() { return false; }
        [System.Xml.Serialization.XmlIgnore]
        public bool Belegtpruefung { get { return false; } set { } }
        public bool ImplementsKeinVerschluss() { return false; }
        public bool ImplementsFlankenSchutzFuerWeiche() { return true; }
        public bool ImplementsRequiredState() { return true; }
        [System.Xml.Serialization.XmlIgnore]
        public string RequiredState {
            get { return Erlaubnisrichtung.ToString(); }
            set { Erlaubnisrichtung = value != null ? (Erlaubnistyp)Enum.Parse(typeof(Erlaubnistyp), value) : Erlaubnistyp.PermissionDirection_Undefined; }
        }
        public string[] GetAllStates() {
            int i = string.IsNullOrEmpty(Value) ? -1 : Form1.m_estwRoot.FindErlaubnisGruppe(Value);
            return i >= 0 ? Form1.m_estwRoot.AllErlaubnisgruppen[i].GetAllStates() : null;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootExt_DWegAnforderungDWFSUmkehr : IDurchrutschwegelement, IValidate, IFlankenschutzFuerWeiche {

        private string flankenSchutzFuerWeicheField;

        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="IDREF")]
        public string FlankenSchutzFuerWeiche {
            get { return this.flankenSchutzFuerWeicheField; }
            set { this.flankenSchutzFuerWeicheField = value; }
        }

        public IDurchrutschwegelement Copy() {
            return new ESTWRootExt_DWegAnforderungDWFSUmkehr() { FlankenSchutzFuerWeiche = FlankenSchutzFuerWeiche };
        }

        public bool IsValid(object enclosingObject) {
            if (Form1.EstwExist == false) return false;
            if (string.IsNullOrEmpty(FlankenSchutzFuerWeiche)) return false;
            if (Form1.m_estwRoot.FindWeiche(FlankenSchutzFuerWeiche) < 0) return false;
            return true;
        }

        public bool ImplementsVerwendungsrichtung() { return false; }
        [System.Xml.Serialization.XmlIgnore]
        public string VerwendungsrichtungProperty { get { return null; } set { } }
        [System.Xml.Serialization.XmlIgnore]
        public string WeichenantriebProperty { get { return null; } set { } }
        public bool ImplementsWeichenantrieb() { return false; }
        [System.Xml.Serialization.XmlIgnore]
        public string Value { get { return null; } set { } }
        public bool ImplementsBelegtpruefung() { return false; }
        [System.Xml.Serialization.XmlIgnore]
        public bool Belegtpruefung { get { return false; } set { } }
        public bool ImplementsKeinVerschluss() { return false; }
        public bool ImplementsFlankenSchutzFuerWeiche() { return true; }
        public bool ImplementsRequiredState() { return false; }
        [System.Xml.Serialization.XmlIgnore]
        public string RequiredState { get { return null; } set { } }
        public string[] GetAllStates() { return null; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootExt_DWegAnforderungDWFahrstrassenelement : IVerwendungsrichtungDWeg, IDurchrutschwegelement, IValidate {

        private bool belegtpruefungField;
        private ESTWRootPrellbockgruppeEinbaurichtung verwendungsrichtungField;
        private string valueField;

        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool Belegtpruefung {
            get { return this.belegtpruefungField; }
            set { this.belegtpruefungField = value; }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public ESTWRootPrellbockgruppeEinbaurichtung Verwendungsrichtung {
            get { return this.verwendungsrichtungField; }
            set { this.verwendungsrichtungField = value; }
        }

        [System.Xml.Serialization.XmlTextAttribute(DataType="IDREF")]
        public string Value {
            get { return this.valueField; }
            set { this.valueField = value; }
        }

        public IDurchrutschwegelement Copy() {
            return new ESTWRootExt_DWegAnforderungDWFahrstrassenelement() { Belegtpruefung = Belegtpruefung, Verwendungsrichtung = Verwendungsrichtung, Value = Value };
        }

        public bool IsValid(object enclosingObject) {
            if (Value == null) return false;
            if (Form1.EstwExist == false) return false;
            if (Form1.m_estwRoot.FindFahrstrGruppe(Value) < 0) return false;
            return true;
        }

        [System.Xml.Serialization.XmlIgnore]
        public string WeichenantriebProperty { get { return null; } set { } }
        public bool ImplementsWeichenantrieb() { return false; }
        public bool ImplementsBelegtpruefung() { return true; }
        public bool ImplementsKeinVerschluss() { return false; }

        public bool ImplementsVerwendungsrichtung() { return true; }
        [System.Xml.Serialization.XmlIgnore]
        public string VerwendungsrichtungProperty {
            get { return Verwendungsrichtung.ToString(); }
            set { Verwendungsrichtung = (ESTWRootPrellbockgruppeEinbaurichtung)Enum.Parse(typeof(ESTWRootPrellbockgruppeEinbaurichtung), value); }
        }
        public string[] GetAllVerwendungsrichtung() { return new string[] { ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2.ToString(), ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1.ToString() }; }
        public bool ImplementsFlankenSchutzFuerWeiche() { return false; }
        [System.Xml.Serialization.XmlIgnore]
        public string FlankenSchutzFuerWeiche { get { return null; } set { } }
        public bool ImplementsRequiredState() { return false; }
        [System.Xml.Serialization.XmlIgnore]
        public string RequiredState { get { return null; } set { } }
        public string[] GetAllStates() { return null; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootExt_DWegAnforderungDWGleis : IVerwendungsrichtungDWeg, IDurchrutschwegelement, IValidate, IFlankenschutzFuerWeiche {

        private bool belegtpruefungField;
        private string flankenSchutzFuerWeicheField;
        private ESTWRootPrellbockgruppeEinbaurichtung verwendungsrichtungField;
        private string valueField;

        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool Belegtpruefung {
            get { return this.belegtpruefungField; }
            set { this.belegtpruefungField = value; }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="IDREF")]
        public string FlankenSchutzFuerWeiche {
            get { return this.flankenSchutzFuerWeicheField; }
            set { this.flankenSchutzFuerWeicheField = value; }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public ESTWRootPrellbockgruppeEinbaurichtung Verwendungsrichtung {
            get { return this.verwendungsrichtungField; }
            set { this.verwendungsrichtungField = value; }
        }

        [System.Xml.Serialization.XmlTextAttribute(DataType="IDREF")]
        public string Value {
            get { return this.valueField; }
            set { this.valueField = value; }
        }

        public IDurchrutschwegelement Copy() {
            return new ESTWRootExt_DWegAnforderungDWGleis() { Belegtpruefung = Belegtpruefung, FlankenSchutzFuerWeiche = FlankenSchutzFuerWeiche, Verwendungsrichtung = Verwendungsrichtung, Value = Value };
        }

        public bool IsValid(object enclosingObject) {
            if (Value == null) return false;
            if (Form1.EstwExist == false) return false;
            if (Form1.m_estwRoot.FindGleisGruppe(Value) < 0) return false;
            if (FlankenSchutzFuerWeiche != null && Form1.m_estwRoot.FindWeiche(FlankenSchutzFuerWeiche) < 0) return false;
            return true;
        }

        [System.Xml.Serialization.XmlIgnore]
        public string WeichenantriebProperty { get { return null; } set { } }
        public bool ImplementsWeichenantrieb() { return false; }
        public bool ImplementsBelegtpruefung() { return true; }
        public bool ImplementsKeinVerschluss() { return false; }

        public bool ImplementsVerwendungsrichtung() { return true; }
        [System.Xml.Serialization.XmlIgnore]
        public string VerwendungsrichtungProperty {
            get { return Verwendungsrichtung.ToString(); }
            set { Verwendungsrichtung = (ESTWRootPrellbockgruppeEinbaurichtung)Enum.Parse(typeof(ESTWRootPrellbockgruppeEinbaurichtung), value); }
        }
        public string[] GetAllVerwendungsrichtung() { return new string[] { ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2.ToString(), ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1.ToString() }; }
        public bool ImplementsFlankenSchutzFuerWeiche() { return true; }
        public bool ImplementsRequiredState() { return false; }
        [System.Xml.Serialization.XmlIgnore]
        public string RequiredState { get { return null; } set { } }
        public string[] GetAllStates() { return null; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootExt_DWegAnforderungDWKontakt : IVerwendungsrichtungDWeg, IDurchrutschwegelement, IValidate {

        private ESTWRootPrellbockgruppeEinbaurichtung verwendungsrichtungField;
        private string valueField;

        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public ESTWRootPrellbockgruppeEinbaurichtung Verwendungsrichtung {
            get { return this.verwendungsrichtungField; }
            set { this.verwendungsrichtungField = value; }
        }

        [System.Xml.Serialization.XmlTextAttribute(DataType="IDREF")]
        public string Value {
            get { return this.valueField; }
            set { this.valueField = value; }
        }

        public IDurchrutschwegelement Copy() {
            return new ESTWRootExt_DWegAnforderungDWKontakt() { Verwendungsrichtung = Verwendungsrichtung, Value = Value };
        }

        public bool IsValid(object enclosingObject) {
            if (Value == null) return false;
            if (Form1.EstwExist == false) return false;
            if (Form1.m_estwRoot.FindGleiskontaktGruppe(Value) < 0) return false;
            if (Verwendungsrichtung == ESTWRootPrellbockgruppeEinbaurichtung.Undefined) return false;
            return true;
        }

        [System.Xml.Serialization.XmlIgnore]
        public string WeichenantriebProperty { get { return null; } set { } }
        public bool ImplementsWeichenantrieb() { return false; }
        public bool ImplementsBelegtpruefung() { return false; }
        [System.Xml.Serialization.XmlIgnore]
        public bool Belegtpruefung { get { return false; } set { } }
        public bool ImplementsKeinVerschluss() { return false; }

        public bool ImplementsVerwendungsrichtung() { return true; }
        [System.Xml.Serialization.XmlIgnore]
        public string VerwendungsrichtungProperty {
            get { return Verwendungsrichtung.ToString(); }
            set { Verwendungsrichtung = (ESTWRootPrellbockgruppeEinbaurichtung)Enum.Parse(typeof(ESTWRootPrellbockgruppeEinbaurichtung), value); }
        }
        public string[] GetAllVerwendungsrichtung() { return new string[] { ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2.ToString(), ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1.ToString() }; }
        public bool ImplementsFlankenSchutzFuerWeiche() { return false; }
        [System.Xml.Serialization.XmlIgnore]
        public string FlankenSchutzFuerWeiche { get { return null; } set { } }
        public bool ImplementsRequiredState() { return false; }
        [System.Xml.Serialization.XmlIgnore]
        public string RequiredState { get { return null; } set { } }
        public string[] GetAllStates() { return null; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootExt_DWegAnforderungDWSignalHalt : IDurchrutschwegelement, IValidate, IFlankenschutzFuerWeiche {

        private SignalSign signalbegriffField;
        private string flankenSchutzFuerWeicheField;
        private string valueField;

        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public SignalSign Signalbegriff {
            get { return this.signalbegriffField; }
            set { this.signalbegriffField = value; }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="IDREF")]
        public string FlankenSchutzFuerWeiche {
            get { return this.flankenSchutzFuerWeicheField; }
            set { this.flankenSchutzFuerWeicheField = value; }
        }

        [System.Xml.Serialization.XmlTextAttribute(DataType="IDREF")]
        public string Value {
            get { return this.valueField; }
            set { this.valueField = value; }
        }

        public ESTWRootExt_DWegAnforderungDWSignalHalt() {
            this.signalbegriffField = SignalSign.undef;
        }

        public IDurchrutschwegelement Copy() {
            return new ESTWRootExt_DWegAnforderungDWSignalHalt() { Signalbegriff = Signalbegriff, FlankenSchutzFuerWeiche = FlankenSchutzFuerWeiche, Value = Value };
        }

        public bool IsValid(object enclosingObject) {
            if (FlankenSchutzFuerWeiche == null) return false;
            if (Signalbegriff == SignalSign.undef) return false;
            if (Value == null) return false;
            if (Form1.EstwExist == false) return false;
            if (Form1.m_estwRoot.FindSignal(Value) < 0) return false;
            if (FlankenSchutzFuerWeiche.Length > 0 && Form1.m_estwRoot.FindWeiche(FlankenSchutzFuerWeiche) < 0) return false;
            return true;
        }

        public bool ImplementsVerwendungsrichtung() { return false; }
        [System.Xml.Serialization.XmlIgnore]
        public string VerwendungsrichtungProperty { get { return null; } set { } }
        [System.Xml.Serialization.XmlIgnore]
        public string WeichenantriebProperty { get { return null; } set { } }
        public bool ImplementsWeichenantrieb() { return false; }
        public bool ImplementsBelegtpruefung() { return false; }
        [System.Xml.Serialization.XmlIgnore]
        public bool Belegtpruefung { get { return false; } set { } }
        public bool ImplementsKeinVerschluss() { return false; }
        public bool ImplementsFlankenSchutzFuerWeiche() { return true; }
        public bool ImplementsRequiredState() { return true; }
        [System.Xml.Serialization.XmlIgnore]
        public string RequiredState {
            get { return Signalbegriff.ToString(); }
            set { Signalbegriff = value != null ? (SignalSign)Enum.Parse(typeof(SignalSign), value) : SignalSign.undef; }
        }
        public string[] GetAllStates() {
            int i = string.IsNullOrEmpty(Value) ? -1 : Form1.m_estwRoot.FindSignal(Value);
            return i >= 0 ? Form1.m_estwRoot.AllSignalgruppen[i].GetAllStates() : null;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootExt_DWegAnforderungDWWeichenelement : IVerwendungsrichtungDWeg, IDurchrutschwegelement, IValidate, IValidateExistingFlankenschutz, IFlankenschutzFuerWeiche {

        private ESTWRootWeichengruppeVorzugslage weichenlageField;
        private bool belegtpruefungField;
        private bool keinVerschlussField;
        private bool keinVerschlussFieldSpecified;
        private string flankenSchutzFuerWeicheField;
        private ESTWRootPrellbockgruppeEinbaurichtung verwendungsrichtungField;
        private Weichenantriebtyp weichenantriebField;
        private string valueField;

        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public ESTWRootWeichengruppeVorzugslage Weichenlage {
            get { return this.weichenlageField; }
            set { this.weichenlageField = value; }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool Belegtpruefung {
            get { return this.belegtpruefungField; }
            set { this.belegtpruefungField = value; }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool KeinVerschluss {
            get { return this.keinVerschlussField; }
            set { this.keinVerschlussField = value; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KeinVerschlussSpecified {
            get { return this.keinVerschlussFieldSpecified; }
            set { this.keinVerschlussFieldSpecified = value; }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="IDREF")]
        public string FlankenSchutzFuerWeiche {
            get { return this.flankenSchutzFuerWeicheField; }
            set { this.flankenSchutzFuerWeicheField = value; }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public ESTWRootPrellbockgruppeEinbaurichtung Verwendungsrichtung {
            get { return this.verwendungsrichtungField; }
            set { this.verwendungsrichtungField = value; }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Weichenantriebtyp Weichenantrieb {
            get { return this.weichenantriebField; }
            set { this.weichenantriebField = value; }
        }

        [System.Xml.Serialization.XmlTextAttribute(DataType="IDREF")]
        public string Value {
            get { return this.valueField; }
            set { this.valueField = value; }
        }

        public ESTWRootExt_DWegAnforderungDWWeichenelement() {
            weichenlageField = ESTWRootWeichengruppeVorzugslage.undef;
        }

        public IDurchrutschwegelement Copy() {
            return new ESTWRootExt_DWegAnforderungDWWeichenelement() { Weichenlage = Weichenlage, Belegtpruefung = Belegtpruefung, KeinVerschluss = KeinVerschluss, KeinVerschlussSpecified = KeinVerschlussSpecified, FlankenSchutzFuerWeiche = FlankenSchutzFuerWeiche, Verwendungsrichtung = Verwendungsrichtung, Weichenantrieb = Weichenantrieb, Value = Value };
        }

        public bool IsValid(object enclosingObject) {
            if (Value == null) return false;
            if (Form1.EstwExist == false) return false;
            if (Form1.m_estwRoot.FindWeiche(Value) < 0) return false;
            if (FlankenSchutzFuerWeiche != null && Form1.m_estwRoot.FindWeiche(FlankenSchutzFuerWeiche) < 0) return false;
            if (IsValidExistingFlankenschutz() == false) return false;
            return true;
        }

        [System.Xml.Serialization.XmlIgnore]
        public string WeichenantriebProperty {
            get { return this.Weichenantrieb.ToString(); }
            set { this.Weichenantrieb = value != null ? (Weichenantriebtyp)Enum.Parse(typeof(Weichenantriebtyp), value) : Weichenantriebtyp.Antrieb1; }
        }
        public bool ImplementsWeichenantrieb() { return true; }
        public bool ImplementsBelegtpruefung() { return true; }
        public bool ImplementsKeinVerschluss() { return true; }

        public bool ImplementsVerwendungsrichtung() { return true; }
        [System.Xml.Serialization.XmlIgnore]
        public string VerwendungsrichtungProperty {
            get { return Verwendungsrichtung.ToString(); }
            set { Verwendungsrichtung = (ESTWRootPrellbockgruppeEinbaurichtung)Enum.Parse(typeof(ESTWRootPrellbockgruppeEinbaurichtung), value); }
        }
        public string[] GetAllVerwendungsrichtung() {
            int i = string.IsNullOrEmpty(Value) ? -1 : Form1.m_estwRoot.FindWeiche(Value);
            return i >= 0 ? Form1.m_estwRoot.AllWeichengruppen[i].GetAllVerwendungsrichtung() : null;
        }
        public bool ImplementsFlankenSchutzFuerWeiche() { return true; }
        public bool ImplementsRequiredState() { return true; }
        [System.Xml.Serialization.XmlIgnore]
        public string RequiredState {
            get { return Weichenlage.ToString(); }
            set { Weichenlage = value != null ? (ESTWRootWeichengruppeVorzugslage)Enum.Parse(typeof(ESTWRootWeichengruppeVorzugslage), value) : ESTWRootWeichengruppeVorzugslage.undef; }
        }
        public string[] GetAllStates() {
            int i = string.IsNullOrEmpty(Value) ? -1 : Form1.m_estwRoot.FindWeiche(Value);
            return i >= 0 ? Form1.m_estwRoot.AllWeichengruppen[i].GetAllStates() : null;
        }

        /// <summary>
        /// A switch without FlankenSchutzFuerWeiche must be protected by elements of the same
        /// request that name it: one, or two for a crossing (switch).
        /// </summary>
        public bool IsValidExistingFlankenschutz() {
            ESTWRootExt_DWegAnforderung found = Form1.m_estwRoot.All_Ext_DWegAnforderungen.FirstOrDefault(
                a => a.Fahrweg != null && a.Fahrweg.Contains(this) && string.IsNullOrEmpty(FlankenSchutzFuerWeiche));
            if (found == null) {
                return true;
            }
            int numActFlankenschutzFuerWeiche = found.Fahrweg.OfType<IFlankenschutzFuerWeiche>().Count(f => !string.IsNullOrEmpty(f.FlankenSchutzFuerWeiche) && f.FlankenSchutzFuerWeiche == Value);
            int maxFlankenschutzFuerWeiche = 1;
            int nIndex = Form1.m_estwRoot.FindWeiche(Value);
            if (nIndex >= 0) {
                ESTWRootWeichengruppe theWeichengruppe = Form1.m_estwRoot.AllWeichengruppen[nIndex];
                if (theWeichengruppe.Type == ESTWRootWeichengruppeType.Kreuzung || theWeichengruppe.Type == ESTWRootWeichengruppeType.Kreuzungsweiche) {
                    maxFlankenschutzFuerWeiche = 2;
                }
            }
            return numActFlankenschutzFuerWeiche >= maxFlankenschutzFuerWeiche;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootExt_DWegAnforderungDWZiel : IDurchrutschwegelement, IValidate {

        private bool belegtpruefungField;
        private string valueField;

        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool Belegtpruefung {
            get { return this.belegtpruefungField; }
            set { this.belegtpruefungField = value; }
        }

        [System.Xml.Serialization.XmlTextAttribute(DataType="IDREF")]
        public string Value {
            get { return this.valueField; }
            set { this.valueField = value; }
        }

        public ESTWRootExt_DWegAnforderungDWZiel() {
            this.belegtpruefungField = true;
        }

        public IDurchrutschwegelement Copy() {
            return new ESTWRootExt_DWegAnforderungDWZiel() { Belegtpruefung = Belegtpruefung, Value = Value };
        }

        public bool IsValid(object enclosingObject) {
            if (Value == null) return false;
            if (Form1.EstwExist == false) return false;
            if (Form1.m_estwRoot.FindFahrstrGruppe(Value) < 0) return false;
            return true;
        }

        [System.Xml.Serialization.XmlIgnore]
        public string WeichenantriebProperty { get { return null; } set { } }
        public bool ImplementsWeichenantrieb() { return false; }
        public bool ImplementsBelegtpruefung() { return true; }
        public bool ImplementsKeinVerschluss() { return false; }

        public bool ImplementsVerwendungsrichtung() { return false; }
        [System.Xml.Serialization.XmlIgnore]
        public string VerwendungsrichtungProperty { get { return null; } set { } }
        public bool ImplementsFlankenSchutzFuerWeiche() { return false; }
        [System.Xml.Serialization.XmlIgnore]
        public string FlankenSchutzFuerWeiche { get { return null; } set { } }
        public bool ImplementsRequiredState() { return false; }
        [System.Xml.Serialization.XmlIgnore]
        public string RequiredState { get { return null; } set { } }
        public string[] GetAllStates() { return null; }
    }
}
