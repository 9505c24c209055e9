namespace ESTWSpurplanEditor {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootMittelweichenTeilFahrstrasse : IFahrstrasse, IValidate, IUniqueID, IUniqueName, IUniqueStellbefehl, IZugnummerWeiterschaltung {
        
        private string startField;
        
        private string zielField;

        private string umfahrelementField;

        private ESTWRootMittelweichenTeilFahrstrasseTeilaufloesung[] fahrwegaufloesungField;

        private object[] fahrwegField;

        private object[] flankenschutzField;

        private ESTWRootMittelweichenTeilFahrstrasseZNWeiterschaltung zNWeiterschaltungField;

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
        public ESTWRootMittelweichenTeilFahrstrasseTeilaufloesung[] Fahrwegaufloesung {
            get {
                return this.fahrwegaufloesungField;
            }
            set {
                this.fahrwegaufloesungField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Bahnuebergang", typeof(ESTWRootMittelweichenTeilFahrstrasseBahnuebergang), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Erlaubnis", typeof(ESTWRootMittelweichenTeilFahrstrasseErlaubnis), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("FWSignal", typeof(ESTWRootMittelweichenTeilFahrstrasseFWSignal), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Fahrstrassenelement", typeof(ESTWRootMittelweichenTeilFahrstrasseFahrstrassenelement), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Gleis", typeof(ESTWRootMittelweichenTeilFahrstrasseGleis), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Kontakt", typeof(ESTWRootMittelweichenTeilFahrstrasseKontakt), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("LOKKommandoAusfuehren", typeof(ESTWRootMittelweichenTeilFahrstrasseLOKKommandoAusfuehren), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Richtungswechsel", typeof(ESTWRootMittelweichenTeilFahrstrasseRichtungswechsel), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("SchaltmittelStellen", typeof(ESTWRootMittelweichenTeilFahrstrasseSchaltmittelStellen), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Streckengruppenelement", typeof(ESTWRootMittelweichenTeilFahrstrasseStreckengruppenelement), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Weichenelement", typeof(ESTWRootMittelweichenTeilFahrstrasseWeichenelement), IsNullable=false)]
        public object[] Fahrweg {
            get {
                return this.fahrwegField;
            }
            set {
                this.fahrwegField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("FSErlaubnis", typeof(ESTWRootMittelweichenTeilFahrstrasseFSErlaubnis), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("FSExt_FlankenschutzAnforderung", typeof(ESTWRootMittelweichenTeilFahrstrasseFSExt_FlankenschutzAnforderung), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("FSGleis", typeof(ESTWRootMittelweichenTeilFahrstrasseFSGleis), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("FSSignalHalt", typeof(ESTWRootMittelweichenTeilFahrstrasseFSSignalHalt), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("FSUmkehr", typeof(ESTWRootMittelweichenTeilFahrstrasseFSUmkehr), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("FSWeichenelement", typeof(ESTWRootMittelweichenTeilFahrstrasseFSWeichenelement), IsNullable=false)]
        public object[] Flankenschutz {
            get {
                return this.flankenschutzField;
            }
            set {
                this.flankenschutzField = value;
            }
        }
        
        public ESTWRootMittelweichenTeilFahrstrasseZNWeiterschaltung ZNWeiterschaltung {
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

        public bool IsValid(object enclosingObject)
        {
            if(Fahrweg == null)
            {
                return false;
            }
            else if(Fahrweg.Length == 0)
            {
                return false;
            }
            else if(Fahrwegaufloesung == null)
            {
                return false;
            }
            else if(Fahrwegaufloesung.Length == 0)
            {
                return false;
            }
            else if(Bereichsuebersicht == null)
            {
                return false;
            }
            else if(Lupenbilder == null)
            {
                return false;
            }
            else if(Lupenbilder.Length == 0)
            {
                return false;
            }
            else if(Start == null)
            {
                return false;
            }
            else if(Start.Length == 0)
            {
                return false;
            }
            else if(IsValidStart(Start) == false)
            {
                return false;
            }
            else if(Ziel == null)
            {
                return false;
            }
            else if (Ziel.Length == 0)
            {
                return false;
            }
            else if(IsValidZiel(Ziel) == false)
            {
                return false;
            }
            else if( (ZNWeiterschaltung != null) && (IsValidZnWeiterschaltung() == false))
            {
                return false;
            }
            else if(Stellbefehl == null)
            {
                return false;
            }
            else if (Stellbefehl.Length == 0)
            {
                return false;
            }
            else if (Stellbefehl != Stellbefehl.ToUpper() )
            {
                return false;
            }
            else if (IsUniqueStellbefehl(Stellbefehl) == false)
            {
                return false;
            }
            else if (m_ValidateStellbefehl.IsMatch(Stellbefehl) == false)
            {
                return false;
            }
            else if (ID == null)
            {
                return false;
            }
            else if (ID.Length == 0)
            {
                return false;
            }
            else if (IsUniqueID() == false)
            {
                return false;
            }
            else if (Name == null)
            {
                return false;
            }
            else if (Name.Length == 0)
            {
                return false;
            }
            else if(IsUniqueName(Name) == false)
            {
                return false;
            }

            return true;
        }

        public bool IsValidZnWeiterschaltung()
        {
            bool bRet = true;
            ESTWRootMittelweichenTeilFahrstrasseZNWeiterschaltungWeiterschaltung[] items = ZNWeiterschaltung.Weiterschaltung;
            if ( items != null)
            {
                for(int i = 0, len = items.Length; i < len; i++)
                {
                    if(string.IsNullOrEmpty(items[i].VonGleis))
                    {
                        bRet = false;
                        break;
                    }
                    if(string.IsNullOrEmpty(items[i].NachGleis))
                    {
                        bRet = false;
                        break;
                    }
                }
            }
            return bRet;
        }

        public void ExchangeFsElement(IFlankenschutz oldinstance, IFlankenschutz newinstance)
        {
            if (oldinstance == null)
            {
                throw new System.ArgumentNullException("oldinstance", "oldinstance must be != null" );
            }
            if (newinstance == null)
            {
                throw new System.ArgumentNullException("newinstance", "newinstance must be != null");
            }

            int len = Flankenschutz.Length;
            for(int i = 0; i < len; i++)
            {
                if(Flankenschutz[i] == oldinstance)
                {
                    Flankenschutz[i] = (object)newinstance;
                    return;
                }
            }
        }
        public void ExchangeFahrwegElement(IFahrwegelement oldinstance, IFahrwegelement newinstance)
        {
            if (oldinstance == null)
            {
                throw new System.ArgumentNullException("oldinstance", "oldinstance must be != null");
            }
            if (newinstance == null)
            {
                throw new System.ArgumentNullException("newinstance", "newinstance must be != null");
            }

            int len = Fahrweg.Length;
            for (int i = 0; i < len; i++)
            {
                if (Fahrweg[i] == oldinstance)
                {
                    Fahrweg[i] = (object)newinstance;
                    return;
                }
            }
        }

        private bool IsValidZiel(string p)
        {
            if (p == null)
            {
                throw new System.ArgumentNullException();
            }
            else if(p.Length == 0)
            {
                return false;
            }
            else if ((Form1.m_estwRoot.FindFahrstrGruppe(p) < 0) && (Form1.m_estwRoot.FindStreckenGruppe(p) < 0))
            {
                return false;
            }

            return true;
        }

        private bool IsValidStart(string p)
        {
            if (p == null)
            {
                throw new System.ArgumentNullException();
            }
            else if (p.Length == 0)
            {
                return false;
            }
            else if (Form1.m_estwRoot.FindFahrstrGruppe(p) < 0)
            {
                return false;
            }

            return true;
        }

        public int FindAufloseung(string strId)
        {
            int index = -1;

            if(Fahrwegaufloesung != null)
            {
                int count = Fahrwegaufloesung.Length;
                for(int i = 0; i < count; i++)
                {
                    if(Fahrwegaufloesung[i].ID == strId)
                    {
                        index = i;
                        break;
                    }
                }
            }

            return index;
        }

        public bool IsUniqueName(string strName)
        {
            return Form1.m_estwRoot.IsUniqueName(strName);
        }

        public bool IsUniqueStellbefehl(string strStellbefehl)
        {
            return Form1.m_estwRoot.IsUniqueStellbefehl(strStellbefehl);
        }

        public bool IsUniqueID()
        {
            int iCount = 0;
            int len = Form1.m_estwRoot.AllMittelweichenTeilFahrstrassen.Length;
            for (int i = 0; i < len; i++)
            {
                if (Form1.m_estwRoot.AllMittelweichenTeilFahrstrassen[i].ID == ID)
                {
                    iCount += 1;
                }
            }

            return (iCount <= 1);
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public object[] FahrwegaufloesungProperty
        {
            get { return (object[])this.Fahrwegaufloesung; }
            set { this.Fahrwegaufloesung = value as ESTWRootMittelweichenTeilFahrstrasseTeilaufloesung[]; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string RegelDurchrutschweg
        {
            get { return ""; }
            set { }
        }
        public bool RegelDWegStellbefehlExist(string text)
        {
            return false;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string[] MittelweichenTeilfahrstr
        {
            get { return null; }
            set { }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string AnrueckabschnittProperty
        {
            get { return null; }
            set { }
        }

        private readonly System.Text.RegularExpressions.Regex m_ValidateStellbefehl = new System.Text.RegularExpressions.Regex(@"^[0-9]{2,2}[0-9A-Za-z]+\-[W]{0,1}[G]{0,1}[0-9 ]{0,3}[ ]{0,1}[0-9]{2,2}[0-9A-Za-z]+$");

        public bool IsZugstrasse()
        {
            return false;
        }
        public bool IsRangierstrasse()
        {
            return false;
        }
        public bool IsMittelweichenteilfahrstrasse()
        {
            return true;
        }
        public bool IsBlockabschnitt()
        {
            return false;
        }
        public string CreateId()
        {
            string strFStr = "M999";

            for (int i = 1; i <= 999; i++)
            {
                int iCount = 0;
                string strId = "M" + i.ToString("000");
                int len = Form1.m_estwRoot.AllMittelweichenTeilFahrstrassen.Length;
                for (int j = 0; j < len; j++)
                {
                    if (Form1.m_estwRoot.AllMittelweichenTeilFahrstrassen[j].ID == strId)
                    {
                        iCount += 1;
                    }
                }

                if (iCount == 0)
                {
                    if (ID == null)
                    {
                        ID = strId;
                    }
                    strFStr = strId;
                    break;
                }
            }
            return strFStr;
        }

        public void SetZugnummerWeiterschaltung(int index, string strVonGleis, string strNachGleis)
        {
            if ((ZNWeiterschaltung == null) || (ZNWeiterschaltung.Weiterschaltung == null) || (index < 0) || (index >= ZNWeiterschaltung.Weiterschaltung.Length))
            {
                throw new System.IndexOutOfRangeException();
            }
            ZNWeiterschaltung.Weiterschaltung[index].VonGleis = strVonGleis;
            ZNWeiterschaltung.Weiterschaltung[index].NachGleis = strNachGleis;
        }

        public void GetZugnummerWeiterschaltung(int index, out string strVonGleis, out string strNachGleis)
        {
            if ((ZNWeiterschaltung == null) || (ZNWeiterschaltung.Weiterschaltung == null) || (index < 0) || (index >= ZNWeiterschaltung.Weiterschaltung.Length))
            {
                throw new System.IndexOutOfRangeException();
            }
            strVonGleis = ZNWeiterschaltung.Weiterschaltung[index].VonGleis;
            strNachGleis = ZNWeiterschaltung.Weiterschaltung[index].NachGleis;
        }

        public int GetZugnummerWeiterschaltungCount()
        {
            int iCount = 0;
            if ((ZNWeiterschaltung != null) && (ZNWeiterschaltung.Weiterschaltung != null) && (ZNWeiterschaltung.Weiterschaltung.Length > 0))
            {
                iCount = ZNWeiterschaltung.Weiterschaltung.Length;
            }
            return iCount;
        }


        public void AddZugnummerWeiterschaltung(string strVonGleis, string strNachGleis)
        {
            if (ZNWeiterschaltung == null)
            {
                ZNWeiterschaltung = new ESTWRootMittelweichenTeilFahrstrasseZNWeiterschaltung();
            }
            ESTWRootMittelweichenTeilFahrstrasseZNWeiterschaltungWeiterschaltung[] WSListe = ZNWeiterschaltung.Weiterschaltung;
            if(WSListe == null)
            {
                WSListe = new ESTWRootMittelweichenTeilFahrstrasseZNWeiterschaltungWeiterschaltung[0];
            }


            ESTWRootMittelweichenTeilFahrstrasseZNWeiterschaltungWeiterschaltung[] WSListeNew = new ESTWRootMittelweichenTeilFahrstrasseZNWeiterschaltungWeiterschaltung[WSListe.Length + 1];

            int len = WSListe.Length;

            for(int i = 0; i < len; i++)
            {
                WSListeNew[i] = WSListe[i];
            }

            WSListeNew[WSListeNew.Length - 1] =
                        new ESTWRootMittelweichenTeilFahrstrasseZNWeiterschaltungWeiterschaltung()
                        {
                            VonGleis = strVonGleis,
                            NachGleis = strNachGleis,
                        };

            ZNWeiterschaltung.Weiterschaltung = WSListeNew;
        }

        public void RemoveZugnummerWeiterschaltung(int index)
        {
            if ((ZNWeiterschaltung == null) || (ZNWeiterschaltung.Weiterschaltung == null) || (index < 0) || (index >= ZNWeiterschaltung.Weiterschaltung.Length))
            {
                throw new System.IndexOutOfRangeException();
            }

            ESTWRootMittelweichenTeilFahrstrasseZNWeiterschaltungWeiterschaltung[] WSListe = ZNWeiterschaltung.Weiterschaltung;

            WSListe[index] = null;

            ESTWRootMittelweichenTeilFahrstrasseZNWeiterschaltungWeiterschaltung[] WSListeNew = new ESTWRootMittelweichenTeilFahrstrasseZNWeiterschaltungWeiterschaltung[WSListe.Length - 1];

            int len = WSListe.Length;
            for (int i = 0, j = 0; i < len; i++)
            {
                if (WSListe[i] != null)
                {
                    WSListeNew[j++] = WSListe[i];
                }
            }

            ZNWeiterschaltung.Weiterschaltung = WSListeNew;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootMittelweichenTeilFahrstrasseTeilaufloesung : IAufloesung, IValidate, IUniqueID {
        
        private string itemField;
        
        private ItemChoiceType4 itemElementNameField;

        private string idField;
        
        private bool restaufloesungField;
        
        private bool gesamtaufloesungDurchZielBelegungField;
        
        private bool gesamtaufloesungDurchZielBelegungUndFreifahrenField;

        private string vorliegenderGFMField;
        
        private string nachfolgenderGFMField;

        private string aufloeseZeitverzoegerungField;
        
        public ESTWRootMittelweichenTeilFahrstrasseTeilaufloesung() {
            this.gesamtaufloesungDurchZielBelegungField = false;
            gesamtaufloesungDurchZielBelegungUndFreifahrenField = false;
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
        public ItemChoiceType4 ItemElementName {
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
        
        public ESTWRootMittelweichenTeilFahrstrasseTeilaufloesung(bool bGesamtaufloesungDurchZielBelegung, bool bGesamtaufloesungDurchZielBelegungUndFreifahren,
            bool bRestaufloesung, string strVorliegenderGfm, string strNachfolgenderGfm, string strValue, int[] idIgnorelist)
        {
            GesamtaufloesungDurchZielBelegung = bGesamtaufloesungDurchZielBelegung;
            GesamtaufloesungDurchZielBelegungUndFreifahren = bGesamtaufloesungDurchZielBelegungUndFreifahren;
            Restaufloesung = bRestaufloesung;
            VorliegenderGFM = strVorliegenderGfm;
            NachfolgenderGFM = strNachfolgenderGfm;

            if((string.IsNullOrEmpty(strValue) == false) && (strValue.StartsWith("K")))
            {
                ItemElementName = ItemChoiceType4.TAKontakt;
            }
            else if ((string.IsNullOrEmpty(strValue) == false) && (strValue.StartsWith("B")))
            {
                ItemElementName = ItemChoiceType4.TAGleisfreimeldung;
            }
            Item = strValue;
            CreateId(idIgnorelist);
        }

        public ESTWRootMittelweichenTeilFahrstrasseTeilaufloesung Copy()
        {
            ESTWRootMittelweichenTeilFahrstrasseTeilaufloesung copy = new ESTWRootMittelweichenTeilFahrstrasseTeilaufloesung(GesamtaufloesungDurchZielBelegung, GesamtaufloesungDurchZielBelegungUndFreifahren, 
                Restaufloesung, VorliegenderGFM,  NachfolgenderGFM, Item, null );
            copy.AufloeseZeitverzoegerung = AufloeseZeitverzoegerung;
            return copy;
        }


        public bool IsValid(object enclosingObject)
        {
            if (enclosingObject == null)
            {
                throw new System.ArgumentNullException();
            }
            if ((enclosingObject is ESTWRootMittelweichenTeilFahrstrasse) == false)
            {
                throw new System.ArgumentException();
            }

            if (Item == null)
            {
                return false;
            }
            else if(Form1.EstwExist == false)
            {
                return false;
            }
            else if (Item == null)
            {
                return false;
            }
            else if ((ItemElementName == ItemChoiceType4.TAGleisfreimeldung) && (Form1.m_estwRoot.FindGfmGruppe(Item) < 0))
            {
                return false;
            }
            else if ((ItemElementName == ItemChoiceType4.TAKontakt) && (Form1.m_estwRoot.FindGleiskontaktGruppe(Item) < 0))
            {
                return false;
            }
            else if (ID == null)
            {
                return false;
            }
            else if (ID.Length == 0)
            {
                return false;
            }
            else if (IsUniqueID() == false)
            {
                return false;
            }
            else if ((ItemElementName == ItemChoiceType4.TAGleisfreimeldung) && (GesamtaufloesungDurchZielBelegung == false) && (GesamtaufloesungDurchZielBelegungUndFreifahren == false) && (VorliegenderGFM == null))
            {
                return false;
            }
            else if ((ItemElementName == ItemChoiceType4.TAGleisfreimeldung) && (Restaufloesung == false) && (NachfolgenderGFM == null))
            {
                return false;
            }
            else if ((ItemElementName == ItemChoiceType4.TAGleisfreimeldung) && (GesamtaufloesungDurchZielBelegung == false) && (GesamtaufloesungDurchZielBelegungUndFreifahren == false) && (Form1.m_estwRoot.FindGfmGruppe(VorliegenderGFM) < 0))
            {
                return false;
            }
            else if ((ItemElementName == ItemChoiceType4.TAGleisfreimeldung) && (Restaufloesung == false) && (Form1.m_estwRoot.FindGfmGruppe(NachfolgenderGFM) < 0))
            {
                return false;
            }
            else if ((string.IsNullOrEmpty(AufloeseZeitverzoegerung) == false) && (ESTWRootRangierstrasseTeilaufloesung.IsValidAufloesezeit(AufloeseZeitverzoegerung) == false))
            {
                return false;
            }

            return true;
        }


        public bool IsUniqueID()
        {
            return Form1.m_estwRoot.IsUniqueTeilaufloesungId(idField);
        }

        public void CreateId(int[] ignorelist)
        {
            string strFStr = "TA9999";

            for (int i = 1; i <= 9999; i++)
            {
                bool bSkip = false;
                if(ignorelist != null)
                {
                    int len = ignorelist.Length;
                    for(int j = 0; j < len; j++)
                    {
                        if(ignorelist[j] == i)
                        {
                            bSkip = true;
                        }
                    }
                }

                if(bSkip )
                {
                    continue;
                }

                int iCount = 0;
                string strId = "TA" + i.ToString("0000");

                int iLength = Form1.m_estwRoot.AllRangierstrassen.Length;
                for(int ii = 0; ii < iLength; ii++)
                {
                    ESTWRootRangierstrasseTeilaufloesung[] FA = Form1.m_estwRoot.AllRangierstrassen[ii].Fahrwegaufloesung;
                    int count = (FA != null) ? FA.Length : 0;
                    for(int j = 0; j < count; j++)
                    {
                        if(FA[j].ID == strId )
                        {
                            iCount++;
                            break;
                        }
                    }
                }
                if (iCount == 0)
                {
                    iLength = Form1.m_estwRoot.AllZugstrassen.Length;
                    for (int ii = 0; ii < iLength; ii++)
                    {
                        ESTWRootZugstrasseTeilaufloesung[] FA = Form1.m_estwRoot.AllZugstrassen[ii].Fahrwegaufloesung;
                        int count = (FA != null) ? FA.Length : 0;
                        for (int j = 0; j < count; j++)
                        {
                            if (FA[j].ID == strId)
                            {
                                iCount++;
                            }
                        }
                    }
                }

                if (iCount == 0)
                {
                    iLength = Form1.m_estwRoot.AllBlockabschnitte.Length;
                    for (int ii = 0; ii < iLength; ii++)
                    {
                        ESTWRootBlockabschnittTeilaufloesung[] FW = Form1.m_estwRoot.AllBlockabschnitte[ii].Fahrwegaufloesung;
                        int count = (FW != null) ? FW.Length : 0;
                        for (int j = 0; j < count; j++)
                        {
                            if (FW[j].ID == strId)
                            {
                                iCount++;
                            }
                        }
                    }
                }

                if (iCount == 0)
                {
                    iLength = Form1.m_estwRoot.AllMittelweichenTeilFahrstrassen.Length;
                    for (int ii = 0; ii < iLength; ii++)
                    {
                        ESTWRootMittelweichenTeilFahrstrasseTeilaufloesung[] FA = Form1.m_estwRoot.AllMittelweichenTeilFahrstrassen[ii].Fahrwegaufloesung;
                        int count = (FA != null) ? FA.Length : 0;
                        for (int j = 0; j < count; j++)
                        {
                            if (FA[j].ID == strId)
                            {
                                iCount++;
                            }
                        }
                    }
                }

                if (iCount == 0)
                {
                    if (ID == null)
                    {
                        ID = strId;
                    }
                    strFStr = strId;
                    break;
                }
            }
            ID = strFStr;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string ItemElementNameProperty
        {
            get { return ItemElementName.ToString(); }
            set { this.ItemElementName = (ItemChoiceType4)System.Enum.Parse(typeof(ItemChoiceType4), value); }
        }

        public bool IsZugstrasseAufloesung()
        {
            return false;
        }
        public bool IsRangierstrasseAufloesung()
        {
            return false;
        }
        public bool IsMittelweichenteilfahrstrasseAufloesung()
        {
            return true;
        }
        public bool IsBlockabschnittAufloesung()
        {
            return false;
        }
    }
}
