namespace ESTWSpurplanEditor {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootZugstrasseAllDWegeDurchrutschweg : IValidate, IDWeg, IUniqueName, IUniqueStellbefehl {
        
        private object[] itemsField;
        
        private string nameField;
        
        private string stellbefehlField;
        
        private byte auflosezeitField;
        
        [System.Xml.Serialization.XmlElementAttribute("DWBahnuebergang", typeof(ESTWRootZugstrasseAllDWegeDurchrutschwegDWBahnuebergang))]
        [System.Xml.Serialization.XmlElementAttribute("DWErlaubnis", typeof(ESTWRootZugstrasseAllDWegeDurchrutschwegDWErlaubnis))]
        [System.Xml.Serialization.XmlElementAttribute("DWExt_DWegAnforderung", typeof(ESTWRootZugstrasseAllDWegeDurchrutschwegDWExt_DWegAnforderung))]
        [System.Xml.Serialization.XmlElementAttribute("DWExt_FlankenschutzAnforderung", typeof(ESTWRootZugstrasseAllDWegeDurchrutschwegDWExt_FlankenschutzAnforderung))]
        [System.Xml.Serialization.XmlElementAttribute("DWFSUmkehr", typeof(ESTWRootZugstrasseAllDWegeDurchrutschwegDWFSUmkehr))]
        [System.Xml.Serialization.XmlElementAttribute("DWFahrstrassenelement", typeof(ESTWRootZugstrasseAllDWegeDurchrutschwegDWFahrstrassenelement))]
        [System.Xml.Serialization.XmlElementAttribute("DWGleis", typeof(ESTWRootZugstrasseAllDWegeDurchrutschwegDWGleis))]
        [System.Xml.Serialization.XmlElementAttribute("DWKontakt", typeof(ESTWRootZugstrasseAllDWegeDurchrutschwegDWKontakt))]
        [System.Xml.Serialization.XmlElementAttribute("DWSignalHalt", typeof(ESTWRootZugstrasseAllDWegeDurchrutschwegDWSignalHalt))]
        [System.Xml.Serialization.XmlElementAttribute("DWWeichenelement", typeof(ESTWRootZugstrasseAllDWegeDurchrutschwegDWWeichenelement))]
        [System.Xml.Serialization.XmlElementAttribute("DWZiel", typeof(ESTWRootZugstrasseAllDWegeDurchrutschwegDWZiel))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Stellbefehl {
            get {
                return this.stellbefehlField;
            }
            set {
                this.stellbefehlField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public byte Auflosezeit {
            get {
                return this.auflosezeitField;
            }
            set {
                this.auflosezeitField = value;
            }
        }

        /// <summary>
        /// Prueft ob der Durchrutschweg mit allen Elementen gueltig ist
        /// </summary>
        /// <param name="enclosingObject">umschliessendes Objekt</param>
        /// <returns>true wenn gueltig, false wenn nicht</returns>
        public bool IsValid(object enclosingObject) {
            if (Stellbefehl == null) return false;
            if (Stellbefehl.Length == 0) return false;
            if (IsUniqueStellbefehl(Stellbefehl) == false) return false;
            if (Name == null) return false;
            if (Name.Length == 0) return false;
            if (IsUniqueName(Name) == false) return false;
            if (IsValidAufloesezeit(Auflosezeit.ToString()) == false) return false;
            if (Items == null) return false;
            if (Items.Length == 0) return false;
            if (IsValidDWegElement(Items) == false) return false;

            return true;
        }

        /// <summary>
        /// Prueft ob der String fuer die Aufloesezeit einen gueltigen Integer enthaelt
        /// </summary>
        /// <param name="strAufloesezeit">String mit der Aufloesezeit</param>
        /// <returns>true / false</returns>
        public static bool IsValidAufloesezeit(string strAufloesezeit) {
            if (strAufloesezeit == null) throw new System.ArgumentNullException();
            /// Leerer String nicht erlaubt
            if (strAufloesezeit.Length == 0) return false;

            try {
                byte iResult = byte.Parse(strAufloesezeit);
            }
            catch (System.Exception) {
                return false;
            }
            return true;
        }

        private bool IsValidDWegElement(object[] objItems) {
            if (objItems == null) {
                throw new System.ArgumentNullException();
            }
            if (objItems.Length == 0) {
                return false;
            }
            for (int i = 0; i < objItems.Length; i++) {
                if (objItems[i] is ESTWRootZugstrasseAllDWegeDurchrutschwegDWBahnuebergang) {
                    if (((ESTWRootZugstrasseAllDWegeDurchrutschwegDWBahnuebergang)(objItems[i])).IsValid(null) == false) {
                        return false;
                    }
                }
                else if (objItems[i] is ESTWRootZugstrasseAllDWegeDurchrutschwegDWExt_DWegAnforderung) {
                    if (((ESTWRootZugstrasseAllDWegeDurchrutschwegDWExt_DWegAnforderung)(objItems[i])).IsValid(null) == false) {
                        return false;
                    }
                }
                else if (objItems[i] is ESTWRootZugstrasseAllDWegeDurchrutschwegDWFahrstrassenelement) {
                    if (((ESTWRootZugstrasseAllDWegeDurchrutschwegDWFahrstrassenelement)(objItems[i])).IsValid(null) == false) {
                        return false;
                    }
                }
                else if (objItems[i] is ESTWRootZugstrasseAllDWegeDurchrutschwegDWGleis) {
                    if (((ESTWRootZugstrasseAllDWegeDurchrutschwegDWGleis)(objItems[i])).IsValid(null) == false) {
                        return false;
                    }
                }
                else if (objItems[i] is ESTWRootZugstrasseAllDWegeDurchrutschwegDWKontakt) {
                    if (((ESTWRootZugstrasseAllDWegeDurchrutschwegDWKontakt)(objItems[i])).IsValid(null) == false) {
                        return false;
                    }
                }
                else if (objItems[i] is ESTWRootZugstrasseAllDWegeDurchrutschwegDWSignalHalt) {
                    if (((ESTWRootZugstrasseAllDWegeDurchrutschwegDWSignalHalt)(objItems[i])).IsValid(null) == false) {
                        return false;
                    }
                }
                else if (objItems[i] is ESTWRootZugstrasseAllDWegeDurchrutschwegDWErlaubnis) {
                    if (((ESTWRootZugstrasseAllDWegeDurchrutschwegDWErlaubnis)(objItems[i])).IsValid(null) == false) {
                        return false;
                    }
                }
                else if (objItems[i] is ESTWRootZugstrasseAllDWegeDurchrutschwegDWFSUmkehr) {
                    if (((ESTWRootZugstrasseAllDWegeDurchrutschwegDWFSUmkehr)(objItems[i])).IsValid(null) == false) {
                        return false;
                    }
                }
                else if (objItems[i] is ESTWRootZugstrasseAllDWegeDurchrutschwegDWWeichenelement) {
                    if (((ESTWRootZugstrasseAllDWegeDurchrutschwegDWWeichenelement)(objItems[i])).IsValid(null) == false) {
                        return false;
                    }
                }
                else if (objItems[i] is ESTWRootZugstrasseAllDWegeDurchrutschwegDWZiel) {
                    if (((ESTWRootZugstrasseAllDWegeDurchrutschwegDWZiel)(objItems[i])).IsValid(null) == false) {
                        return false;
                    }
                }
                else if (objItems[i] is ESTWRootZugstrasseAllDWegeDurchrutschwegDWExt_FlankenschutzAnforderung) {
                    if (((ESTWRootZugstrasseAllDWegeDurchrutschwegDWExt_FlankenschutzAnforderung)(objItems[i])).IsValid(null) == false) {
                        return false;
                    }
                }
                else {
                    throw new System.NotImplementedException();
                }
            }
            return true;
        }
        /// <summary>
        /// Prueft ob der uebergebene String im XML einzigartig ist.
        /// es darf kein Fahrstrassenelement mit dem Namen vorkommen.
        /// Neuer Name noch nicht im XML.
        /// </summary>
        /// <param name="strName">Name der Fahrstrassengruppe die gefunden werden soll</param>
        /// <returns>true / false</returns>
        public bool IsUniqueName(string strName) {
            return Form1.m_estwRoot.IsUniqueName(strName);
        }
        public bool IsUniqueStellbefehl(string strStellbefehl) {
            return Form1.m_estwRoot.IsUniqueStellbefehl(strStellbefehl);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootZugstrasseAllDWegeDurchrutschwegDWBahnuebergang : IVerwendungsrichtungDWeg , IDurchrutschwegelement, IValidate {
        
        private ESTWRootRangierstrasseBahnuebergangBUEZustand bUEZustandField;
        
        private bool belegtpruefungField;
        
        private ESTWRootPrellbockgruppeEinbaurichtung verwendungsrichtungField;
        
        private BUEGleis bUEgleisField;

        private string einschaltpunktGFMField;

        private string einschaltpunktKontaktField;

        private string valueField;
        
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
        public bool Belegtpruefung {
            get {
                return this.belegtpruefungField;
            }
            set {
                this.belegtpruefungField = value;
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

        [System.Xml.Serialization.XmlIgnore]
        public string WeichenantriebProperty { get { return null; } set { } }
        public bool ImplementsWeichenantrieb() { return false; }
        public bool ImplementsBelegtpruefung() { return true; }
        public bool ImplementsKeinVerschluss() { return false; }

        public bool ImplementsVerwendungsrichtung() { return true; }
        public string[] GetAllVerwendungsrichtung() { return new string[] { ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2.ToString(), ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1.ToString(), ESTWRootPrellbockgruppeEinbaurichtung.Item3nach4.ToString(), ESTWRootPrellbockgruppeEinbaurichtung.Item4nach3.ToString() }; }
        [System.Xml.Serialization.XmlIgnore]
        public string VerwendungsrichtungProperty {  
            get {
                return Verwendungsrichtung.ToString();
            }
            set {
                Verwendungsrichtung = (ESTWRootPrellbockgruppeEinbaurichtung)System.Enum.Parse(typeof(ESTWRootPrellbockgruppeEinbaurichtung), value);
            }
        }

        public bool ImplementsFlankenSchutzFuerWeiche() { return false; }
        public string FlankenSchutzFuerWeiche { get { return null; } set { } }

        public bool ImplementsRequiredState() { return true; }
        [System.Xml.Serialization.XmlIgnore]
        public string RequiredState {
            get {
                return BUEZustand.ToString();
            }
            set {
                if (value != null) {
                    BUEZustand = (ESTWRootRangierstrasseBahnuebergangBUEZustand)System.Enum.Parse(typeof(ESTWRootRangierstrasseBahnuebergangBUEZustand), value);
                } else {
                    BUEZustand = ESTWRootRangierstrasseBahnuebergangBUEZustand.undef;
                }
            }
        }
        public string[] GetAllStates() { return new string[] {
                ESTWRootRangierstrasseBahnuebergangBUEZustand.undef.ToString(),
                ESTWRootRangierstrasseBahnuebergangBUEZustand.GefahrRaumFrei.ToString(),
                ESTWRootRangierstrasseBahnuebergangBUEZustand.AusfahrtSchrankenGeschlossen.ToString(),
                ESTWRootRangierstrasseBahnuebergangBUEZustand.EinfahrtSchrankenGeschlossen.ToString(),
                ESTWRootRangierstrasseBahnuebergangBUEZustand.Blinklicht.ToString(),
                ESTWRootRangierstrasseBahnuebergangBUEZustand.AUS.ToString()
            }; }

        public bool ImplementsExt_DWegID() { return false; }
        public string ExtDWegId { get { return null; } set { } }
        public bool ImplementsExt_FlankenschutzID() { return false; }
        public string ExtFlankenschutzId { get { return null; } set { } }

        /// <summary>
        /// Initialisiert das BahnuebergangDWegelement
        /// </summary>
        /// <param name="enumBueZustand">Sollzustand des BUE</param>
        /// <param name="strValue">Name der Bahnuebergangsgruppe</param>
        /// <param name="enumVerwendungsrichtung">Verwendungsrichtung</param>
        /// <param name="bBelegtpruefung">Belegtpruefung aktiv</param>
        public ESTWRootZugstrasseAllDWegeDurchrutschwegDWBahnuebergang(ESTWRootRangierstrasseBahnuebergangBUEZustand enumBueZustand, string strValue, ESTWRootPrellbockgruppeEinbaurichtung enumVerwendungsrichtung, bool bBelegtpruefung) {
            BUEZustand                  = enumBueZustand;
            Value                       = strValue;
            Verwendungsrichtung         = enumVerwendungsrichtung;
            if (Verwendungsrichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item3nach4 || Verwendungsrichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item4nach3) {
                BUEgleis                = BUEGleis.Gleis2;
            }
            else {
                BUEgleis                = BUEGleis.Gleis1;
            }
            Belegtpruefung              = bBelegtpruefung;
        }

        /// <summary>
        /// Erstellt eine Kopie des aktuellen Objektes
        /// </summary>
        public IDurchrutschwegelement Copy() {
            ESTWRootZugstrasseAllDWegeDurchrutschwegDWBahnuebergang objReturn = new ESTWRootZugstrasseAllDWegeDurchrutschwegDWBahnuebergang(BUEZustand, Value, Verwendungsrichtung, Belegtpruefung);
            objReturn.BUEgleis = BUEgleis;
            objReturn.EinschaltpunktGFM = EinschaltpunktGFM;
            objReturn.EinschaltpunktKontakt = EinschaltpunktKontakt;
            return objReturn;
        }
        public ESTWRootZugstrasseAllDWegeDurchrutschwegDWBahnuebergang() {
            this.bUEZustandField = ESTWRootRangierstrasseBahnuebergangBUEZustand.undef;
        }
        public bool IsValid(object enclosingObject) {
            if (Value == null) return false;
            if (Form1.EstwExist == false) return false;
            if (Form1.m_estwRoot.FindBahnuebergangGruppe(Value) < 0) return false;
            if (IsValidBueGleis(BUEgleis) == false) return false;
            if (EinschaltpunktGFM != null && Form1.m_estwRoot.FindGfmGruppe(EinschaltpunktGFM) < 0) return false;
            if (EinschaltpunktKontakt != null && Form1.m_estwRoot.FindGleiskontaktGruppe(EinschaltpunktKontakt) < 0) return false;
            return true;
        }
        private bool IsValidBueGleis(BUEGleis gleis) {
            if (gleis == BUEGleis.Gleis1) {
                return true;
            }
            else if (gleis == BUEGleis.Gleis2) {
                return true;
            }
            return false;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootZugstrasseAllDWegeDurchrutschwegDWErlaubnis : IDurchrutschwegelement, IValidate {
        
        private string flankenSchutzFuerWeicheField;
        
        private Erlaubnistyp erlaubnisrichtungField;
        
        private string valueField;
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="IDREF")]
        public string FlankenSchutzFuerWeiche {
            get {
                return this.flankenSchutzFuerWeicheField;
            }
            set {
                this.flankenSchutzFuerWeicheField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Erlaubnistyp Erlaubnisrichtung {
            get {
                return this.erlaubnisrichtungField;
            }
            set {
                this.erlaubnisrichtungField = value;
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

        public ESTWRootZugstrasseAllDWegeDurchrutschwegDWErlaubnis() { }

        public ESTWRootZugstrasseAllDWegeDurchrutschwegDWErlaubnis(string strValue, string strFlankenSchutzFuerWeiche, Erlaubnistyp enumErlaubnisrichtung) {
            Value = strValue;
            FlankenSchutzFuerWeiche = strFlankenSchutzFuerWeiche;
            Erlaubnisrichtung = enumErlaubnisrichtung;
        }

        /// <summary>
        /// Erstellt eine Kopie des aktuellen Objektes
        /// </summary>
        public IDurchrutschwegelement Copy() {
            ESTWRootZugstrasseAllDWegeDurchrutschwegDWErlaubnis objReturn = new ESTWRootZugstrasseAllDWegeDurchrutschwegDWErlaubnis(Value, FlankenSchutzFuerWeiche, Erlaubnisrichtung);
            return objReturn;
        }

        public bool IsValid(object enclosingObject) {
            if (Erlaubnisrichtung == Erlaubnistyp.PermissionDirection_Undefined) return false;
            if (Value == null) return false;
            if (Form1.EstwExist == false) return false;
            if (Form1.m_estwRoot.FindErlaubnisGruppe(Value) < 0) return false;
            if (FlankenSchutzFuerWeiche == null) return false;
            if (FlankenSchutzFuerWeiche.Length == 0) return false;
            if (FlankenSchutzFuerWeiche != null && Form1.m_estwRoot.FindWeiche(FlankenSchutzFuerWeiche) < 0) return false;

            return true;
        }

        public bool ImplementsVerwendungsrichtung() { return false; }
        [System.Xml.Serialization.XmlIgnore]
        public string VerwendungsrichtungProperty { get { return null; } set { } }
        [System.Xml.Serialization.XmlIgnore]
        public string WeichenantriebProperty { get { return null; } set { } }
        public bool ImplementsWeichenantrieb() { return false; }

        public bool ImplementsTeilaufloesung() { return true; }
        public bool ImplementsBelegtpruefung() { return false; }
        public bool ImplementsKeinVerschluss() { return false; }
        [System.Xml.Serialization.XmlIgnore]
        public bool Belegtpruefung { get { return false; } set { } }
        public bool ImplementsFlankenSchutzFuerWeiche() { return true; }

        public bool ImplementsRequiredState() { return true; }
        [System.Xml.Serialization.XmlIgnore]
        public string RequiredState {
            get {
                return Erlaubnisrichtung.ToString();
            }
            set {
                if (value != null) {
                    Erlaubnisrichtung = (Erlaubnistyp)System.Enum.Parse(typeof(Erlaubnistyp), value);
                } else {
                    Erlaubnisrichtung = Erlaubnistyp.PermissionDirection_Undefined;
                }
            }
        }
        public string[] GetAllStates() {
            if (string.IsNullOrEmpty(Value) == false) {
                int i = Form1.m_estwRoot.FindErlaubnisGruppe(Value);
                if (i >= 0) {
                    ESTWRootErlaubnisgruppe grp = Form1.m_estwRoot.AllErlaubnisgruppen[i];
                    return grp.GetAllStates();
                }
                else {
                    return null;
                }
            }
            else {
                return null;
            }
        }

        public bool ImplementsExt_FlankenschutzID() { return false; }
        public string ExtFlankenschutzId { get { return null; } set { } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootZugstrasseAllDWegeDurchrutschwegDWExt_DWegAnforderung : IDurchrutschwegelement, IValidate {
        
        private Erlaubnistyp erlaubnisrichtungField;
        
        private string valueField;
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Erlaubnistyp Erlaubnisrichtung {
            get {
                return this.erlaubnisrichtungField;
            }
            set {
                this.erlaubnisrichtungField = value;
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

        public ESTWRootZugstrasseAllDWegeDurchrutschwegDWExt_DWegAnforderung() { }

        public ESTWRootZugstrasseAllDWegeDurchrutschwegDWExt_DWegAnforderung(string strValue, Erlaubnistyp erlaubnisrichtung) {
            Value = strValue;
            Erlaubnisrichtung = erlaubnisrichtung;
        }

        /// <summary>
        /// Erstellt eine Kopie des aktuellen Objektes
        /// </summary>
        public IDurchrutschwegelement Copy() {
            ESTWRootZugstrasseAllDWegeDurchrutschwegDWExt_DWegAnforderung objReturn = new ESTWRootZugstrasseAllDWegeDurchrutschwegDWExt_DWegAnforderung(Value, Erlaubnisrichtung);
            return objReturn;
        }

        public bool IsValid(object enclosingObject) {
            if (Value == null) return false;
            if (Form1.EstwExist == false) return false;
            if (Form1.m_estwRoot.FindFahrstrGruppe(Value) < 0) return false;
            if (Erlaubnisrichtung == Erlaubnistyp.PermissionDirection_Undefined) return false;

            return true;
        }

        [System.Xml.Serialization.XmlIgnore]
        public string WeichenantriebProperty { get { return null; } set { } }
        public bool ImplementsWeichenantrieb() { return false; }
        public bool ImplementsBelegtpruefung() { return true; }
        public bool ImplementsKeinVerschluss() { return false; }
        [System.Xml.Serialization.XmlIgnore]
        public bool Belegtpruefung { get { return true; } set { } }
        public bool ImplementsVerwendungsrichtung() { return false; }
        [System.Xml.Serialization.XmlIgnore]
        public string VerwendungsrichtungProperty { get { return null; } set { } }
        public bool ImplementsFlankenSchutzFuerWeiche() { return false; }
        public string FlankenSchutzFuerWeiche { get { return null; } set { } }

        public bool ImplementsRequiredState() { return true; }
        [System.Xml.Serialization.XmlIgnore]
        public string RequiredState {
            get {  
                return Erlaubnisrichtung.ToString();
            }
            set {
                if (value != null) {
                    Erlaubnisrichtung = (Erlaubnistyp)System.Enum.Parse(typeof(Erlaubnistyp), value);
                } else {
                    Erlaubnisrichtung = Erlaubnistyp.PermissionDirection_Undefined;
                }
            }
        }
        public string[] GetAllStates() {
            if (string.IsNullOrEmpty(Value) == false) {
                int i_fs = Form1.m_estwRoot.FindFahrstrGruppe(Value);
                if (i_fs >= 0) {
                    ESTWRootFahrstrassengruppe fs = Form1.m_estwRoot.AllFahrstrassengruppen[i_fs];
                    string BlockZustandsSpiegelung = fs.BlockZustandsSpiegelung;
                    if (string.IsNullOrEmpty(BlockZustandsSpiegelung) == false) {
                        int i_er = Form1.m_estwRoot.FindErlaubnisGruppe(BlockZustandsSpiegelung);
                        if (i_er >= 0) {
                            ESTWRootErlaubnisgruppe er = Form1.m_estwRoot.AllErlaubnisgruppen[i_er];
                            return er.GetAllStates();
                        }
                        else {
                            return null;
                        }
                    }
                    else {
                        return null;
                    }
                }
                else {
                    return null;
                }
            }
            else {
                return null;
            }
        }

        public bool ImplementsExt_DWegID() { return true; }
        public bool ImplementsExt_FlankenschutzID() { return false; }
        public string ExtFlankenschutzId { get { return null; } set { } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootZugstrasseAllDWegeDurchrutschwegDWExt_FlankenschutzAnforderung : IDurchrutschwegelement, IValidate, IFlankenschutzFuerWeiche {
        private string flankenSchutzFuerWeicheField;
        
        private Erlaubnistyp erlaubnisrichtungField;
        
        private string valueField;
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="IDREF")]
        public string FlankenSchutzFuerWeiche {
            get {
                return this.flankenSchutzFuerWeicheField;
            }
            set {
                this.flankenSchutzFuerWeicheField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Erlaubnistyp Erlaubnisrichtung {
            get {
                return this.erlaubnisrichtungField;
            }
            set {
                this.erlaubnisrichtungField = value;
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

        public ESTWRootZugstrasseAllDWegeDurchrutschwegDWExt_FlankenschutzAnforderung() { }

        public ESTWRootZugstrasseAllDWegeDurchrutschwegDWExt_FlankenschutzAnforderung(string strValue, string strFlankenSchutzFuerWeiche, Erlaubnistyp erlaubnisrichtung) {
            Value = strValue;
            FlankenSchutzFuerWeiche = strFlankenSchutzFuerWeiche;
            Erlaubnisrichtung = erlaubnisrichtung;
        }

        /// <summary>
        /// Erstellt eine Kopie des aktuellen Objektes
        /// </summary>
        public IDurchrutschwegelement Copy() {
            ESTWRootZugstrasseAllDWegeDurchrutschwegDWExt_FlankenschutzAnforderung objReturn = new ESTWRootZugstrasseAllDWegeDurchrutschwegDWExt_FlankenschutzAnforderung(Value, FlankenSchutzFuerWeiche, Erlaubnisrichtung);
            return objReturn;
        }

        public bool IsValid(object enclosingObject) {
            if (Value == null) return false;
            if (Form1.EstwExist == false) return false;
            if (Form1.m_estwRoot.FindFahrstrGruppe(Value) < 0) return false;
            if (FlankenSchutzFuerWeiche == null) return false;
            if (FlankenSchutzFuerWeiche != null && Form1.m_estwRoot.FindWeiche(FlankenSchutzFuerWeiche) < 0) return false;
            if (Erlaubnisrichtung == Erlaubnistyp.PermissionDirection_Undefined) return false;

            return true;
        }

        [System.Xml.Serialization.XmlIgnore]
        public string WeichenantriebProperty { get { return null; } set { } }
        public bool ImplementsWeichenantrieb() { return false; }
        public bool ImplementsBelegtpruefung() { return true; }
        public bool ImplementsKeinVerschluss() { return false; }
        [System.Xml.Serialization.XmlIgnore]
        public bool Belegtpruefung { get { return true; } set { } }
        public bool ImplementsVerwendungsrichtung() { return false; }
        [System.Xml.Serialization.XmlIgnore]
        public string VerwendungsrichtungProperty { get { return null; } set { } }

        public bool ImplementsFlankenSchutzFuerWeiche() { return true; }

        public bool ImplementsRequiredState() { return true; }
        [System.Xml.Serialization.XmlIgnore]
        public string RequiredState {
            get {
                return Erlaubnisrichtung.ToString();
            }
            set {
                if (value != null) {
                    Erlaubnisrichtung = (Erlaubnistyp)System.Enum.Parse(typeof(Erlaubnistyp), value);
                } else {
                    Erlaubnisrichtung = Erlaubnistyp.PermissionDirection_Undefined;
                }
            }
        }
        public string[] GetAllStates() {
            if (string.IsNullOrEmpty(Value) == false) {
                int i_fs = Form1.m_estwRoot.FindFahrstrGruppe(Value);
                if (i_fs >= 0) {
                    ESTWRootFahrstrassengruppe fs = Form1.m_estwRoot.AllFahrstrassengruppen[i_fs];
                    string BlockZustandsSpiegelung = fs.BlockZustandsSpiegelung;
                    if (string.IsNullOrEmpty(BlockZustandsSpiegelung) == false) {
                        int i_er = Form1.m_estwRoot.FindErlaubnisGruppe(BlockZustandsSpiegelung);
                        if (i_er >= 0) {
                            ESTWRootErlaubnisgruppe er = Form1.m_estwRoot.AllErlaubnisgruppen[i_er];
                            return er.GetAllStates();
                        }
                        else {
                            return null;
                        }
                    }
                    else {
                        return null;
                    }
                }
                else {
                    return null;
                }
            }
            else {
                return null;
            }
        }

        public bool ImplementsExt_DWegID() { return false; }
        public string ExtDWegId { get { return null; } set { } }
        public bool ImplementsExt_FlankenschutzID() { return true; }
    }
}
