using System;

namespace ESTWSpurplanEditor {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootRangierstrasse : IFahrstrasse, IValidate, IUniqueID, IUniqueName, IUniqueStellbefehl, IZugnummerWeiterschaltung {
        
        private string startField;
        
        private string zielField;

        private string umfahrelementField;
        
        private ESTWRootRangierstrasseTeilaufloesung[] fahrwegaufloesungField;
        
        private object[] fahrwegField;
        
        private ESTWRootRangierstrasseZNWeiterschaltung zNWeiterschaltungField;
        
        private string[] lupenbilderField;
        
        private string bereichsuebersichtField;
        
        private string idField;
        
        private string nameField;
        
        private string stellbefehlField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="IDREF")]
        public string Start {
            get {
                return this.startField;
            }
            set {
                this.startField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="IDREF")]
        public string Ziel {
            get {
                return this.zielField;
            }
            set {
                this.zielField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="IDREF")]
        public string Umfahrelement {
            get {
                return this.umfahrelementField;
            }
            set {
                this.umfahrelementField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("Teilaufloesung", IsNullable=false)]
        public ESTWRootRangierstrasseTeilaufloesung[] Fahrwegaufloesung {
            get {
                return this.fahrwegaufloesungField;
            }
            set {
                this.fahrwegaufloesungField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Bahnuebergang", typeof(ESTWRootRangierstrasseBahnuebergang), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Erlaubnis", typeof(ESTWRootRangierstrasseErlaubnis), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("FWSignal", typeof(ESTWRootRangierstrasseFWSignal), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Fahrstrassenelement", typeof(ESTWRootRangierstrasseFahrstrassenelement), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Gleis", typeof(ESTWRootRangierstrasseGleis), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Kontakt", typeof(ESTWRootRangierstrasseKontakt), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("LOKKommandoAusfuehren", typeof(ESTWRootRangierstrasseLOKKommandoAusfuehren), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Richtungswechsel", typeof(ESTWRootRangierstrasseRichtungswechsel), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("SchaltmittelStellen", typeof(ESTWRootRangierstrasseSchaltmittelStellen), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Streckengruppenelement", typeof(ESTWRootRangierstrasseStreckengruppenelement), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Weichenelement", typeof(ESTWRootRangierstrasseWeichenelement), IsNullable=false)]
        public object[] Fahrweg {
            get {
                return this.fahrwegField;
            }
            set {
                this.fahrwegField = value;
            }
        }
        
        public ESTWRootRangierstrasseZNWeiterschaltung ZNWeiterschaltung {
            get {
                return this.zNWeiterschaltungField;
            }
            set {
                this.zNWeiterschaltungField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Lupenbild", DataType="IDREF", IsNullable=false)]
        public string[] Lupenbilder {
            get {
                return this.lupenbilderField;
            }
            set {
                this.lupenbilderField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="IDREF")]
        public string Bereichsuebersicht {
            get {
                return this.bereichsuebersichtField;
            }
            set {
                this.bereichsuebersichtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="ID")]
        public string ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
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

        #region Members

        public bool IsValid(object enclosingObject) {
            if (this.Fahrweg == null) {
                return false;
            } else if (this.Fahrweg.Length == 0) {
                return false;
            } else if (this.Fahrwegaufloesung == null) {
                return false;
            } else if (this.Fahrwegaufloesung.Length == 0) {
                return false;
            } else if (this.Bereichsuebersicht == null) {
                return false;
            } else if (this.Lupenbilder == null) {
                return false;
            } else if (this.Lupenbilder.Length == 0) {
                return false;
            } else if (this.Start == null) {
                return false;
            } else if (this.Start.Length == 0) {
                return false;
            } else if (!this.IsValidStartZiel(this.Start) == true) {
                return false;
            } else if (this.Ziel == null) {
                return false;
            } else if (this.Ziel.Length == 0) {
                return false;
            } else if (!this.IsValidStartZiel(this.Ziel) == true) {
                return false;
            } else if (this.ZNWeiterschaltung != null && IsValidZnWeiterschaltung() == false) {
                return false;
            } else if (this.Umfahrelement != null && this.Umfahrelement.Length == 0) {
                return false;
            } else if (this.Umfahrelement != null && !IsValidUmfahrelement(this.Umfahrelement)) {
                return false;
            } else if (this.Stellbefehl == null) {
                return false;
            } else if (this.Stellbefehl.Length == 0) {
                return false;
            } else if (this.Stellbefehl != this.Stellbefehl.ToUpper()) {
                return false;
            } else if (!this.IsUniqueStellbefehl(Stellbefehl)) {
                return false;
            } else if (!this.m_ValidateStellbefehl.IsMatch(Stellbefehl)) {
                return false;
            } else if (this.ID == null) {
                return false;
            } else if (this.ID.Length == 0) {
                return false;
            } else if (!this.IsUniqueID()) {
                return false;
            } else if (this.Name == null) {
                return false;
            } else if (this.Name.Length == 0) {
                return false;
            } else if (!this.IsUniqueName(this.Name)) {
                return false;
            } else return true;
        }

        public bool IsValidZnWeiterschaltung() {
            bool bResult = true;
            ESTWRootRangierstrasseZNWeiterschaltungWeiterschaltung[] Weiterschaltung = this.ZNWeiterschaltung.Weiterschaltung;

            if (Weiterschaltung != null) {
                foreach (ESTWRootRangierstrasseZNWeiterschaltungWeiterschaltung curr in Weiterschaltung) {
                    if (String.IsNullOrEmpty(curr.VonGleis)) {
                        bResult = false;
                        break;
                    }

                    if (String.IsNullOrEmpty(curr.NachGleis)) {
                        bResult = false;
                        break;
                    }
                }
            }

            return bResult;
        }

        private bool IsValidUmfahrelement(string p) {
            if (p == null) {
                throw new System.ArgumentNullException();
            }

            if (p.Length == 0) { 
                return false;
            } else if ((Form1.m_estwRoot.FindWeiche(p)<0) && (Form1.m_estwRoot.FindGleisGruppe(p) < 0)) {
                return false;
            } else return true;
        }

        private bool IsValidStartZiel(string p) {
            if (p == null) {
                throw new System.ArgumentNullException();
            }

            if (p.Length == 0) { 
                return false;
            } else if ((Form1.m_estwRoot.FindFahrstrGruppe(p) < 0) && (Form1.m_estwRoot.FindStreckenGruppe(p) < 0)) {
                return false;
            } else return true;
        }

        public bool IsUniqueName(string strName) {
            return Form1.m_estwRoot.IsUniqueName(strName);
        }

        public bool IsUniqueStellbefehl(string strStellbefehl) {
            return Form1.m_estwRoot.IsUniqueStellbefehl(strStellbefehl);
        }

        public bool IsUniqueID() {
            int iCounter = 0;

            foreach (ESTWRootRangierstrasse curr in Form1.m_estwRoot.AllRangierstrassen) {
                if (curr.ID == this.ID) {
                    iCounter++;
                }
            }

            return iCounter <= 1;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public object[] Flankenschutz {
            get {
                return null;
            }
            set {
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string RegelDurchrutschweg {
            get {
                return "";
            }
            set {
            }
        }

        public bool RegelDWegStellbefehlExist(string text) {
            return false;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public object[] FahrwegaufloesungProperty {
            get {
                object[] result = this.Fahrwegaufloesung as object[];
                return result;
            }
            set {
                this.Fahrwegaufloesung = value as ESTWRootRangierstrasseTeilaufloesung[];
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string[] MittelweichenTeilfahrstr {
            get {
                return null;
            }
            set {}
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string AnrueckabschnittProperty {
            get {
                return null;
            }
            set {}
        }

        #endregion

        private readonly System.Text.RegularExpressions.Regex m_ValidateStellbefehl = new System.Text.RegularExpressions.Regex("^[0-9]{2,2}[0-9A-Za-z]+\\-[W]{0,1}[G]{0,1}[0-9 ]{0,3}[ ]{0,1}[0-9]{2,2}[0-9A-Za-z]+$");

        #region Members

        public bool IsZugstrasse() {
            return false;
        }

        public bool IsRangierstrasse() {
            return true;
        }

        public bool IsMittelweichenteilfahrstrasse() {
            return false;
        }

        public bool IsBlockabschnitt() {
            return false;
        }

        public string CreateId() {
            string result = "R9999";
            for(int i = 1; i <= 9999; i++) {
                int iCounter = 0;
                string createdId = "R"+i.ToString("0000");
                foreach(ESTWRootRangierstrasse curr in Form1.m_estwRoot.AllRangierstrassen) {
                    if(curr.ID == createdId) {
                        iCounter++;
                    }
                }
                if(iCounter == 0) {
                    if (this.ID == null)
                        this.ID = createdId;
                    result = createdId;
                    break;
                }
            }
            return result;
        }

        public void ExchangeFahrwegElement(IFahrwegelement oldinstance, IFahrwegelement newinstance) {
            if(oldinstance==null)
                throw new ArgumentNullException("oldinstance", "oldinstance must be != null");

            if(newinstance==null)
                throw new ArgumentNullException("newinstance", "newinstance must be != null");

            int iCount = this.Fahrweg.Length;
            for (int i = 0; i < iCount; i++) { 
                if(Fahrweg[i]==oldinstance) {
                    Fahrweg[i]=newinstance;
                    return;
                }
            }
        }

        public int FindAufloseung(string strId) {
            if(this.Fahrwegaufloesung==null)
                return -1;

            int iCount = this.Fahrwegaufloesung.Length;
            for(int i=0;i<iCount;i++) {
                if(this.Fahrwegaufloesung[i].ID==strId)
                    return i;
            }

            return -1;
        }

        public void SetZugnummerWeiterschaltung(int index, string strVonGleis, string strNachGleis) {
            if((this.ZNWeiterschaltung==null)||(this.ZNWeiterschaltung.Weiterschaltung==null) || (index<0) || (index>=this.ZNWeiterschaltung.Weiterschaltung.Length))
                throw new System.IndexOutOfRangeException();

            ((ESTWRootRangierstrasseZNWeiterschaltungWeiterschaltung)this.ZNWeiterschaltung.Weiterschaltung[index]).VonGleis=strVonGleis;
            ((ESTWRootRangierstrasseZNWeiterschaltungWeiterschaltung)this.ZNWeiterschaltung.Weiterschaltung[index]).NachGleis=strNachGleis;
        }

        public void GetZugnummerWeiterschaltung(int index, out string strVonGleis, out string strNachGleis) {
            if((this.ZNWeiterschaltung==null)||(this.ZNWeiterschaltung.Weiterschaltung==null) || (index<0) || (index>=this.ZNWeiterschaltung.Weiterschaltung.Length))
                throw new System.IndexOutOfRangeException();

            strVonGleis = ((ESTWRootRangierstrasseZNWeiterschaltungWeiterschaltung)this.ZNWeiterschaltung.Weiterschaltung[index]).VonGleis;
            strNachGleis = ((ESTWRootRangierstrasseZNWeiterschaltungWeiterschaltung)this.ZNWeiterschaltung.Weiterschaltung[index]).NachGleis;
        }

        public int GetZugnummerWeiterschaltungCount() {
            int iCount = 0;

            if(this.ZNWeiterschaltung!=null) {
                if(this.ZNWeiterschaltung.Weiterschaltung!=null) {
                    if(this.ZNWeiterschaltung.Weiterschaltung.Length!=0) {
                        iCount = this.ZNWeiterschaltung.Weiterschaltung.Length;
                    }
                }
            }

            return iCount;
        }

        public void AddZugnummerWeiterschaltung(string strVonGleis, string strNachGleis) {
            if(this.ZNWeiterschaltung==null) {
                this.ZNWeiterschaltung = new ESTWRootRangierstrasseZNWeiterschaltung();
            }
            ESTWRootRangierstrasseZNWeiterschaltungWeiterschaltung[] oldNachbarlupenelement = this.ZNWeiterschaltung.Weiterschaltung;

            if(oldNachbarlupenelement==null) {
                oldNachbarlupenelement = new ESTWRootRangierstrasseZNWeiterschaltungWeiterschaltung[0];
            }

            ESTWRootRangierstrasseZNWeiterschaltungWeiterschaltung[] newNachbarlupenelement = new ESTWRootRangierstrasseZNWeiterschaltungWeiterschaltung[oldNachbarlupenelement.Length+1];
            
            // Alle alten Elemente müssen in das neu Array kopiert werden
            int iCount = oldNachbarlupenelement.Length;
            for(int i=0;i<iCount;i++) {
                newNachbarlupenelement[i] = oldNachbarlupenelement[i];
            }
            newNachbarlupenelement[newNachbarlupenelement.Length-1] = new ESTWRootRangierstrasseZNWeiterschaltungWeiterschaltung();
            newNachbarlupenelement[newNachbarlupenelement.Length-1].VonGleis=strVonGleis;
            newNachbarlupenelement[newNachbarlupenelement.Length-1].NachGleis=strNachGleis;

            // Neues Array an Stelle des alten setzen
            this.ZNWeiterschaltung.Weiterschaltung = newNachbarlupenelement;
        }

        public void RemoveZugnummerWeiterschaltung(int index) {
            if((this.ZNWeiterschaltung==null)||(this.ZNWeiterschaltung.Weiterschaltung==null) || (index<0) || (index>=this.ZNWeiterschaltung.Weiterschaltung.Length))
                 throw new System.IndexOutOfRangeException();

            ESTWRootRangierstrasseZNWeiterschaltungWeiterschaltung[] oldNachbarlupenelement = this.ZNWeiterschaltung.Weiterschaltung;
            oldNachbarlupenelement[index] = null;

            ESTWRootRangierstrasseZNWeiterschaltungWeiterschaltung[] newNachbarlupenelement = new ESTWRootRangierstrasseZNWeiterschaltungWeiterschaltung[oldNachbarlupenelement.Length-1];
            
            // Alle übrigen Elemente kopieren
            int iCount = oldNachbarlupenelement.Length;
            for(int i=0, countNew=0; i<iCount; i++) {
                if(oldNachbarlupenelement[i]!=null) {
                    newNachbarlupenelement[countNew++] = oldNachbarlupenelement[i];
                }
            }

            // Neues Array an Stelle des alten setzen
            this.ZNWeiterschaltung.Weiterschaltung = newNachbarlupenelement;
        }

        #endregion
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootRangierstrasseTeilaufloesung : IAufloesung, IValidate, IUniqueID {
        private string itemField;
        
        private ItemChoiceType3 itemElementNameField;
        
        private string idField;

        private bool restaufloesungField;

        private bool gesamtaufloesungDurchZielBelegungField;
        
        private bool gesamtaufloesungDurchZielBelegungUndFreifahrenField;
        
        private string vorliegenderGFMField;
        
        private string nachfolgenderGFMField;
        
        private string aufloeseZeitverzoegerungField;

        public ESTWRootRangierstrasseTeilaufloesung() {
            this.gesamtaufloesungDurchZielBelegungField = false;
            this.gesamtaufloesungDurchZielBelegungUndFreifahrenField = false;
        }

        [System.Xml.Serialization.XmlElementAttribute("TAGleisfreimeldung", typeof(string), DataType="IDREF")]
        [System.Xml.Serialization.XmlElementAttribute("TAKontakt", typeof(string), DataType="IDREF")]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public string Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType3 ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="ID")]
        public string ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool Restaufloesung {
            get {
                return this.restaufloesungField;
            }
            set {
                this.restaufloesungField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool GesamtaufloesungDurchZielBelegung {
            get {
                return this.gesamtaufloesungDurchZielBelegungField;
            }
            set {
                this.gesamtaufloesungDurchZielBelegungField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool GesamtaufloesungDurchZielBelegungUndFreifahren {
            get {
                return this.gesamtaufloesungDurchZielBelegungUndFreifahrenField;
            }
            set {
                this.gesamtaufloesungDurchZielBelegungUndFreifahrenField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="IDREF")]
        public string VorliegenderGFM {
            get {
                return this.vorliegenderGFMField;
            }
            set {
                this.vorliegenderGFMField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="IDREF")]
        public string NachfolgenderGFM {
            get {
                return this.nachfolgenderGFMField;
            }
            set {
                this.nachfolgenderGFMField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="nonNegativeInteger")]
        public string AufloeseZeitverzoegerung {
            get {
                return this.aufloeseZeitverzoegerungField;
            }
            set {
                this.aufloeseZeitverzoegerungField = value;
            }
        }

        #region Overloaded Constructor

        public ESTWRootRangierstrasseTeilaufloesung(bool bGesamtaufloesungDurchZielBelegung, bool bGesamtaufloesungDurchZielBelegungUndFreifahren, bool bRestaufloesung, string strVorliegenderGfm, string strNachfolgenderGfm, string strValue, int[] idIgnorelist) {
            this.GesamtaufloesungDurchZielBelegung = bGesamtaufloesungDurchZielBelegung;
            this.GesamtaufloesungDurchZielBelegungUndFreifahren = bGesamtaufloesungDurchZielBelegungUndFreifahren;
            this.Restaufloesung = bRestaufloesung;
            this.VorliegenderGFM = strVorliegenderGfm;
            this.NachfolgenderGFM = strNachfolgenderGfm;

            if((!String.IsNullOrEmpty(strValue)) && (strValue.StartsWith("K"))) {
                this.ItemElementName = ItemChoiceType3.TAKontakt;
            } else if((!String.IsNullOrEmpty(strValue)) && (strValue.StartsWith("B"))) {
                this.ItemElementName = ItemChoiceType3.TAGleisfreimeldung;
            }

            this.Item = strValue;
            
            this.CreateId(idIgnorelist);
        }

        public ESTWRootRangierstrasseTeilaufloesung Copy() {
            return new ESTWRootRangierstrasseTeilaufloesung(this.GesamtaufloesungDurchZielBelegung, this.GesamtaufloesungDurchZielBelegungUndFreifahren, this.Restaufloesung, this.VorliegenderGFM, this.NachfolgenderGFM, this.Item, null) { AufloeseZeitverzoegerung = this.AufloeseZeitverzoegerung };
        }

        #endregion
    
        #region Validate
        
        public bool IsValid(object enclosingObject) {
            if (enclosingObject == null)
                throw new System.ArgumentNullException();

            if (!(enclosingObject is ESTWRootRangierstrasse))
                throw new System.ArgumentException();

            if (this.Item == null) {
                return false;
            } else if (!Form1.EstwExist) {
                return false;
            } else if (this.Item == null) {
                return false;
            } else if (this.ItemElementName == ItemChoiceType3.TAGleisfreimeldung && Form1.m_estwRoot.FindGfmGruppe(this.Item) < 0) {
                return false;
            } else if (this.ItemElementName == ItemChoiceType3.TAKontakt && Form1.m_estwRoot.FindGleiskontaktGruppe(this.Item) < 0) {
                return false;
            } else if (this.ID == null) {
                return false;
            } else if (this.ID.Length == 0) {
                return false;
            } else if (!this.IsUniqueID()) {
                return false;
            } else if (this.ItemElementName == ItemChoiceType3.TAGleisfreimeldung && (this.GesamtaufloesungDurchZielBelegung==false) && (this.GesamtaufloesungDurchZielBelegungUndFreifahren==false) && (this.vorliegenderGFMField==null)) {
                return false;
            } else if (this.ItemElementName == ItemChoiceType3.TAGleisfreimeldung && (this.Restaufloesung == false) && (this.nachfolgenderGFMField==null)) {
                return false;
            } else if (this.ItemElementName == ItemChoiceType3.TAGleisfreimeldung && (this.GesamtaufloesungDurchZielBelegung==false) && (this.GesamtaufloesungDurchZielBelegungUndFreifahren==false) && Form1.m_estwRoot.FindGfmGruppe(this.vorliegenderGFMField) < 0) {
                return false;
            } else if (this.ItemElementName == ItemChoiceType3.TAGleisfreimeldung && (this.Restaufloesung == false) && Form1.m_estwRoot.FindGfmGruppe(this.nachfolgenderGFMField) < 0) {
                return false;
            } else if (!String.IsNullOrEmpty(this.AufloeseZeitverzoegerung) && !IsValidAufloesezeit(this.AufloeseZeitverzoegerung)) {
                    return false;
            } else return true;
        }

        public bool IsUniqueID() {
            return Form1.m_estwRoot.IsUniqueTeilaufloesungId(this.idField);
        }

        public void CreateId(int[] ignorelist) {
            string result = "TA9999";
            for (int i = 1; i <= 9999; i++) {
                bool ignore = false;

                if(ignorelist!=null) {
                    foreach (int curr in ignorelist) {
                        if(curr == i) {
                            ignore=true;
                        }
                    }
                }

                if(ignore) {
                    continue;
                }

                int iCounter = 0;
                string createdId = "TA"+i.ToString("0000");

                foreach(ESTWRootRangierstrasse curr in Form1.m_estwRoot.AllRangierstrassen) {
                    foreach(ESTWRootRangierstrasseTeilaufloesung currTa in curr.Fahrwegaufloesung ?? new ESTWRootRangierstrasseTeilaufloesung[0]) {
                        if(currTa.ID == createdId) {
                            iCounter++;
                            break;
                        }
                    }
                }

                if(iCounter==0) {
                    foreach (ESTWRootZugstrasse curr in Form1.m_estwRoot.AllZugstrassen) {
                        foreach (ESTWRootZugstrasseTeilaufloesung currTa in curr.Fahrwegaufloesung ?? new ESTWRootZugstrasseTeilaufloesung[0]) {
                            if (currTa.ID == createdId) {
                                iCounter++;
                            }
                        }
                    }
                }

                if(iCounter==0) {
                    foreach (ESTWRootBlockabschnitt curr in Form1.m_estwRoot.AllBlockabschnitte) {
                        foreach (ESTWRootBlockabschnittTeilaufloesung currTa in curr.Fahrwegaufloesung ?? new ESTWRootBlockabschnittTeilaufloesung[0]) {
                            if (currTa.ID == createdId) {
                                iCounter++;
                            }
                        }
                    }
                }

                if(iCounter==0) {
                    foreach (ESTWRootMittelweichenTeilFahrstrasse curr in Form1.m_estwRoot.AllMittelweichenTeilFahrstrassen) {
                        foreach (ESTWRootMittelweichenTeilFahrstrasseTeilaufloesung currTa in curr.Fahrwegaufloesung ?? new ESTWRootMittelweichenTeilFahrstrasseTeilaufloesung[0]) {
                            if (currTa.ID == createdId) {
                                iCounter++;
                            }
                        }
                    }
                }

                if(iCounter==0) {
                    if(this.ID == null)
                        this.ID = createdId;
                    result = createdId;
                    break;
                }
            }

            this.ID = result;
        }
        
        #endregion

        #region Abstractization

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string ItemElementNameProperty {
            get {
                return this.ItemElementName.ToString();
            }
            set {
                this.ItemElementName = (ItemChoiceType3)System.Enum.Parse(typeof(ItemChoiceType3), value);
            }
        }

        public bool IsZugstrasseAufloesung() {
            return false;
        }

        public bool IsRangierstrasseAufloesung() {
            return true;
        }

        public bool IsMittelweichenteilfahrstrasseAufloesung() {
            return false;
        }

        public bool IsBlockabschnittAufloesung() {
            return false;
        }

        public static bool IsValidAufloesezeit(string strAufloesezeit) {
            if (strAufloesezeit == null)
                throw new ArgumentNullException();

            if (strAufloesezeit.Length == 0) {
                return false;
            } else {
                try {
                    int iValue = Int32.Parse(strAufloesezeit);

                    if (iValue >= 0)
                        return true;
                }
                catch (Exception) { }

                return false;
            }
        }

        #endregion
    }
}
