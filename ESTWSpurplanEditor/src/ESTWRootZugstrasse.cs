namespace ESTWSpurplanEditor
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Text.RegularExpressions;
    using System.Xml.Serialization;

    [Serializable()]
    [GeneratedCode("xsd", "4.7.3081.0")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(AnonymousType=true)]
    public class ESTWRootZugstrasse : IFahrstrasse, IValidate, IUniqueID, IUniqueName, IUniqueStellbefehl, IZugnummerWeiterschaltung {
        private string startField;

        private string zielField;

        private string[] mittelweichenTeilfahrstrField;

        private string umfahrelementField;

        private ESTWRootZugstrasseTeilaufloesung[] fahrwegaufloesungField;

        private object[] fahrwegField;

        private object[] flankenschutzField;

        private ESTWRootZugstrasseAllDWege allDWegeField;

        private ESTWRootZugstrasseAnrueckabschnitt anrueckabschnittField;

        private ESTWRootZugstrasseZNWeiterschaltung zNWeiterschaltungField;

        private string[] lupenbilderField;

        private string bereichsuebersichtField;

        private string idField;

        private string nameField;

        private string stellbefehlField;

        private string regelDurchrutschwegField;

        [XmlElement(DataType="IDREF")]
        public string Start {
            get {
                return this.startField;
            }
            set {
                this.startField = value;
            }
        }

        [XmlElement(DataType="IDREF")]
        public string Ziel {
            get {
                return this.zielField;
            }
            set {
                this.zielField = value;
            }
        }

        [XmlElement("MittelweichenTeilfahrstr", DataType="IDREF")]
        public string[] MittelweichenTeilfahrstr {
            get {
                return this.mittelweichenTeilfahrstrField;
            }
            set {
                this.mittelweichenTeilfahrstrField = value;
            }
        }

        [XmlElement(DataType="IDREF")]
        public string Umfahrelement {
            get {
                return this.umfahrelementField;
            }
            set {
                this.umfahrelementField = value;
            }
        }

        [XmlArrayItem("Teilaufloesung", IsNullable=false)]
        public ESTWRootZugstrasseTeilaufloesung[] Fahrwegaufloesung {
            get {
                return this.fahrwegaufloesungField;
            }
            set {
                this.fahrwegaufloesungField = value;
            }
        }

        [XmlArrayItem("Bahnuebergang", typeof(ESTWRootZugstrasseBahnuebergang), IsNullable=false)]
        [XmlArrayItem("Erlaubnis", typeof(ESTWRootZugstrasseErlaubnis), IsNullable=false)]
        [XmlArrayItem("FWSignal", typeof(ESTWRootZugstrasseFWSignal), IsNullable=false)]
        [XmlArrayItem("Fahrstrassenelement", typeof(ESTWRootZugstrasseFahrstrassenelement), IsNullable=false)]
        [XmlArrayItem("Gleis", typeof(ESTWRootZugstrasseGleis), IsNullable=false)]
        [XmlArrayItem("Kontakt", typeof(ESTWRootZugstrasseKontakt), IsNullable=false)]
        [XmlArrayItem("LOKKommandoAusfuehren", typeof(ESTWRootZugstrasseLOKKommandoAusfuehren), IsNullable=false)]
        [XmlArrayItem("Richtungswechsel", typeof(ESTWRootZugstrasseRichtungswechsel), IsNullable=false)]
        [XmlArrayItem("RueckblockSpiegelung", typeof(ESTWRootZugstrasseRueckblockSpiegelung), IsNullable=false)]
        [XmlArrayItem("SchaltmittelStellen", typeof(ESTWRootZugstrasseSchaltmittelStellen), IsNullable=false)]
        [XmlArrayItem("Streckengruppenelement", typeof(ESTWRootZugstrasseStreckengruppenelement), IsNullable=false)]
        [XmlArrayItem("VorblockSpiegelung", typeof(ESTWRootZugstrasseVorblockSpiegelung), IsNullable=false)]
        [XmlArrayItem("Weichenelement", typeof(ESTWRootZugstrasseWeichenelement), IsNullable=false)]
        public object[] Fahrweg {
            get {
                return this.fahrwegField;
            }
            set {
                this.fahrwegField = value;
            }
        }

        [XmlArrayItem("FSErlaubnis", typeof(ESTWRootZugstrasseFSErlaubnis), IsNullable=false)]
        [XmlArrayItem("FSExt_FlankenschutzAnforderung", typeof(ESTWRootZugstrasseFSExt_FlankenschutzAnforderung), IsNullable=false)]
        [XmlArrayItem("FSGleis", typeof(ESTWRootZugstrasseFSGleis), IsNullable=false)]
        [XmlArrayItem("FSSignalHalt", typeof(ESTWRootZugstrasseFSSignalHalt), IsNullable=false)]
        [XmlArrayItem("FSUmkehr", typeof(ESTWRootZugstrasseFSUmkehr), IsNullable=false)]
        [XmlArrayItem("FSWeichenelement", typeof(ESTWRootZugstrasseFSWeichenelement), IsNullable=false)]
        public object[] Flankenschutz {
            get {
                return this.flankenschutzField;
            }
            set {
                this.flankenschutzField = value;
            }
        }

        public ESTWRootZugstrasseAllDWege AllDWege {
            get {
                return this.allDWegeField;
            }
            set {
                this.allDWegeField = value;
            }
        }

        public ESTWRootZugstrasseAnrueckabschnitt Anrueckabschnitt {
            get {
                return this.anrueckabschnittField;
            }
            set {
                this.anrueckabschnittField = value;
            }
        }

        public ESTWRootZugstrasseZNWeiterschaltung ZNWeiterschaltung {
            get {
                return this.zNWeiterschaltungField;
            }
            set {
                this.zNWeiterschaltungField = value;
            }
        }

        [XmlArrayItem("Lupenbild", DataType="IDREF", IsNullable=false)]
        public string[] Lupenbilder {
            get {
                return this.lupenbilderField;
            }
            set {
                this.lupenbilderField = value;
            }
        }

        [XmlElement(DataType="IDREF")]
        public string Bereichsuebersicht {
            get {
                return this.bereichsuebersichtField;
            }
            set {
                this.bereichsuebersichtField = value;
            }
        }

        [XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="ID")]
        public string ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }

        [XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        [XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Stellbefehl {
            get {
                return this.stellbefehlField;
            }
            set {
                this.stellbefehlField = value;
            }
        }

        [XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string RegelDurchrutschweg {
            get {
                return this.regelDurchrutschwegField;
            }
            set {
                this.regelDurchrutschwegField = value;
            }
        }
        #region Statics
        readonly Regex m_ValidateStellbefehl = new Regex("^[0-9]{2,2}[0-9A-Za-z]+\\.[W]{0,1}[G]{0,1}[0-9 ]{0,3}[ ]{0,1}[0-9]{2,2}[0-9A-Za-z]+$");
        #endregion
        #region IValidate Member
        public bool IsValid(object enclosingObject)
        {
            if (Fahrweg == null)
                return false;
            if (Fahrweg.Length == 0)
                return false;
            if (this.Fahrwegaufloesung == null)
                return false;
            if (this.Fahrwegaufloesung.Length == 0)
                return false;
            if (Bereichsuebersicht == null)
                return false;

            if (Lupenbilder == null)
                return false;
            if (Lupenbilder.Length == 0)
                return false;

            if (Start == null)
                return false;
            if (Start.Length == 0)
                return false;
            if (!IsValidStart(Start))
                return false;

            if (Ziel == null)
                return false;
            if (Ziel.Length == 0)
                return false;
            if (!IsValidZiel(Ziel))
                return false;

            if (ZNWeiterschaltung != null)
                if (!IsValidZnWeiterschaltung())
                    return false;

            if (Umfahrelement != null)
                if (Umfahrelement.Length == 0)
                    return false;

            if (Umfahrelement != null)
                if (!IsValidUmfahrelement(Umfahrelement))
                    return false;

            if (Stellbefehl == null)
                return false;
            if (Stellbefehl.Length == 0)
                return false;
            if (Stellbefehl != Stellbefehl.ToUpper())
                return false;
            if (!IsUniqueStellbefehl(Stellbefehl))
                return false;
            if (!m_ValidateStellbefehl.IsMatch(Stellbefehl))
                return false;

            if (ID == null)
                return false;
            if (ID.Length == 0)
                return false;
            if (!IsUniqueID())
                return false;

            if (Name == null)
                return false;
            if (Name.Length == 0)
                return false;
            if (!IsUniqueName(Name))
                return false;

            if (AllDWege == null)
                return false;
            if (AllDWege.Durchrutschweg0 == null)
                return false;

            if (Anrueckabschnitt != null)
                if (!IsValidAnrueckabschnitt(Anrueckabschnitt))
                    return false;
            if (MittelweichenTeilfahrstr != null)
                if (!IsValidMittelweichenTeilfahrstr(MittelweichenTeilfahrstr))
                    return false;

            if (string.IsNullOrEmpty(RegelDurchrutschweg))
                return false;
            if (!RegelDWegStellbefehlExist(RegelDurchrutschweg))
                return false;

            return true;
        }
        public bool IsValidZnWeiterschaltung()
        {
            bool resValue = true;
            ESTWRootZugstrasseZNWeiterschaltungWeiterschaltung[] weiterschaltungs = ZNWeiterschaltung.Weiterschaltung;
            if (weiterschaltungs != null)
            {
                for (int i = 0, j = weiterschaltungs.Length; i < j; i++)
                {
                    if (string.IsNullOrEmpty(weiterschaltungs[i].VonGleis))
                    {
                        resValue = false;
                        break;
                    }
                    if (string.IsNullOrEmpty(weiterschaltungs[i].NachGleis))
                    {
                        resValue = false;
                        break;
                    }
                }
            }
            return resValue;
        }
        private bool IsValidMittelweichenTeilfahrstr(string[] strMittelweichenTeilfahrstr)
        {
            if (strMittelweichenTeilfahrstr == null)
                throw new System.ArgumentNullException();

            int j = strMittelweichenTeilfahrstr.Length;
            for (int i = 0; i < j; i++)
            {
                string strMittelweichenTeilfahrstrItem = strMittelweichenTeilfahrstr[i];
                if (strMittelweichenTeilfahrstrItem == null)
                    return false;
                if (strMittelweichenTeilfahrstrItem.Length == 0)
                    return false;

                if (Form1.m_estwRoot.FindMittelweichenTeilfahrstr(strMittelweichenTeilfahrstrItem) < 0)
                    return false;
            }

            return true;
        }
        private bool IsValidAnrueckabschnitt(ESTWRootZugstrasseAnrueckabschnitt cAnrueckabschnitt)
        {
            if (cAnrueckabschnitt == null)
                throw new System.ArgumentNullException();

            if (string.IsNullOrEmpty(cAnrueckabschnitt.Item))
                return false;
            if (cAnrueckabschnitt.ItemElementName == ItemChoiceType6.AAKontakt && !IsValidGleiskontakt(cAnrueckabschnitt.Item))
                return false;
            if (cAnrueckabschnitt.ItemElementName == ItemChoiceType6.AAGleisfreimeldung && !IsValidGfm(cAnrueckabschnitt.Item))
                return false;

            return true;
        }
        private bool IsValidGfm(string p)
        {
            if (p == null)
                throw new System.ArgumentNullException();

            if (p.Length == 0)
                return false;

            if (Form1.m_estwRoot.FindGfmGruppe(p) < 0)
                return false;

            return true;
        }
        private bool IsValidGleiskontakt(string p)
        {
            if (p == null)
                throw new System.ArgumentNullException();

            if (p.Length == 0)
                return false;

            if (Form1.m_estwRoot.FindGleiskontaktGruppe(p) < 0)
                return false;

            return true;
        }
        public bool IsUniqueName(string strName)
        {
            return Form1.m_estwRoot.IsUniqueName(strName);
        }
        public bool IsUniqueStellbefehl(string strStellbefehl)
        {
            return Form1.m_estwRoot.IsUniqueStellbefehl(strStellbefehl);
        }
        /// <summary> 
        /// Ersetzt eine vorhandene Komponente des Flankenschutzes </summary>
        /// <param name="oldinstance">Alte Instanz, darf nicht null sein</param>
        /// <param name="newinstance">Neue Instanz, darf nicht null sein</param>
        /// <exception cref="ArgumentNullException">Ausnahme wird ausgelöst, wenn newinstance oder oldinstance null sind</exception>
        public void ExchangeFsElement(IFlankenschutz oldinstance, IFlankenschutz newinstance)
        {
            if (oldinstance == null)
                throw new System.ArgumentNullException("oldinstance", "oldinstance must be != null");
            if (newinstance == null)
                throw new System.ArgumentNullException("newinstance", "newinstance must be != null");

            int j = this.Flankenschutz.Length;
            for (int i = 0; i < j; i++)
            {
                if (this.Flankenschutz[i] == oldinstance)
                {
                    this.Flankenschutz[i] = newinstance;
                    return;
                }
            }
        }
        /// <summary>
        /// Ersetzt vorhandenes Fahrwegelement.
        /// </summary>
        /// <param name="oldinstance">Alte Instanz, darf nicht null sein</param>
        /// <param name="newinstance">Neue Instanz, darf nicht null sein</param>
        /// <exception cref="ArgumentNullException">Ausnahme wird ausgelöst, wenn newinstance oder oldinstance null sind</exception>
        public void ExchangeFahrwegElement(IFahrwegelement oldinstance, IFahrwegelement newinstance)
        {
            if (oldinstance == null)
                throw new System.ArgumentNullException("oldinstance", "oldinstance must be != null");
            if (newinstance == null)
                throw new System.ArgumentNullException("newinstance", "newinstance must be != null");

            int j = Fahrweg.Length;
            for (int i = 0; i < j; i++)
            {
                if (Fahrweg[i] == oldinstance)
                {
                    Fahrweg[i] = newinstance;
                    return;
                }
            }
        }
        /// <summary>
        /// Ersetzt ein vorhandenes Durchrutschwegelement.
        /// </summary>
        /// <param name="dweg">Pass by ref. instance of dweg</param>
        /// <param name="oldinstance">Alte Instanz, darf nicht null sein</param>
        /// <param name="newinstance">Neue Instanz, darf nicht null sein</param>
        /// <exception cref="ArgumentNullException">Ausnahme wird ausgelöst, wenn newinstance oder oldinstance null sind</exception>
        public void ExchangeDWegElement(ref IDWeg dweg, IDurchrutschwegelement oldinstance, IDurchrutschwegelement newinstance)
        {
            if (oldinstance == null)
                throw new System.ArgumentNullException("oldinstance", "oldinstance must be != null");
            if (newinstance == null)
                throw new System.ArgumentNullException("newinstance", "newinstance must be != null");
            if (dweg == null)
                throw new System.ArgumentNullException("dweg", "dweg must be != null");

            int j = AllDWege.Durchrutschweg.Length;
            ESTWRootZugstrasseAllDWegeDurchrutschweg dw = null;
            for (int i = 0; i < j; i++)
            {
                if (AllDWege.Durchrutschweg[i] == dweg)
                {
                    dw = (ESTWRootZugstrasseAllDWegeDurchrutschweg)dweg;
                    break;
                }
            }
            if (dw != null)
            {
                for (int k = 0, l = dw.Items.Length; k < l; k++)
                {
                    if (dw.Items[k] == oldinstance)
                    {
                        dw.Items[k] = newinstance;
                        break;
                    }
                }
                dweg = dw;
            }
        }
        private bool IsValidUmfahrelement(string p)
        {
            if (p == null)
                throw new System.ArgumentNullException();

            if (p.Length == 0)
                return false;

            if (Form1.m_estwRoot.FindWeiche(p) < 0)
                if (Form1.m_estwRoot.FindGleisGruppe(p) < 0)
                    return false;

            return true;
        }
        private bool IsValidStart(string p)
        {
            if (p == null)
                throw new System.ArgumentNullException();

            if (p.Length == 0)
                return false;

            if (Form1.m_estwRoot.FindFahrstrGruppe(p) < 0)
                if (Form1.m_estwRoot.FindRelaisblockGruppe(p) < 0)
                    return false;

            return true;
        }
        private bool IsValidZiel(string p)
        {
            if (p == null)
                throw new System.ArgumentNullException();

            if (p.Length == 0)
                return false;

            if (Form1.m_estwRoot.FindFahrstrGruppe(p) < 0)
                if (Form1.m_estwRoot.FindStreckenGruppe(p) < 0)
                    if (Form1.m_estwRoot.FindRelaisblockGruppe(p) < 0)
                        return false;

            return true;
        }
        public int FindAufloseung(string strId)
        {
            if (this.Fahrwegaufloesung == null)
                return -1;

            int j = this.Fahrwegaufloesung.Length;

            for (int i = 0; i < j; i++)
            {
                if (this.Fahrwegaufloesung[i].ID == strId)
                {
                    return i;
                }
            }
            return -1;
        }
        public bool IsUniqueID()
        {
            int iCount = 0;
            int j = Form1.m_estwRoot.AllZugstrassen.Length;
            for (int i = 0; i < j; i++)
            {
                if (Form1.m_estwRoot.AllZugstrassen[i].ID == this.ID)
                    iCount++;
            }
            return iCount <= 1;
        }
        #endregion
        #region Properties
        [XmlIgnore()]
        public object[] FahrwegaufloesungProperty
        {
            get
            {
                object[] fh = this.Fahrwegaufloesung;
                return fh;
            }
            set
            {
                this.Fahrwegaufloesung = value as ESTWRootZugstrasseTeilaufloesung[];
            }
        }
        #endregion
        #region Methods
        public bool RegelDWegStellbefehlExist(string text)
        {
            if (string.IsNullOrEmpty(text))
                return false;
            if (text == "D0")
                return true;

            if (AllDWege != null)
            {
                ESTWRootZugstrasseAllDWegeDurchrutschweg[] dws = AllDWege.Durchrutschweg;
                if(dws != null)
                {
                    for (int i = 0, j = dws.Length; i < j; i++)
                    {
                        if (dws[i].Stellbefehl == text)
                            return true;
                    }
                }
                return false;
            }
            else
                return false;
        }
        [XmlIgnore()]
        public string AnrueckabschnittProperty
        {
            get
            {
                if (Anrueckabschnitt != null)
                    return Anrueckabschnitt.Item;
                else
                    return null;
            }
            set
            {
                if (string.IsNullOrEmpty(value))
                    this.Anrueckabschnitt = null;
                else
                {
                    ESTWRootZugstrasseAnrueckabschnitt anrueckabschnitt = new ESTWRootZugstrasseAnrueckabschnitt { Item = value };
                    if (value.Substring(0, 1) == "B")
                        anrueckabschnitt.ItemElementName = ItemChoiceType6.AAGleisfreimeldung;
                    else
                        anrueckabschnitt.ItemElementName = ItemChoiceType6.AAKontakt;

                    anrueckabschnitt.Verwendungsrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2;
                    this.Anrueckabschnitt = anrueckabschnitt;
                }
            }
        }
        public bool IsZugstrasse()
        {
            return true;
        }
        public bool IsRangierstrasse()
        {
            return false;
        }
        public bool IsMittelweichenteilfahrstrasse()
        {
            return false;
        }
        public bool IsBlockabschnitt()
        {
            return false;
        }
        public string CreateId()
        {
            string resValue = "Z9999";
            for (int i = 1; i <= 9999; i++)
            {
                int j = 0;
                string str = "Z" + i.ToString("0000");
                for (int k = 0, l = Form1.m_estwRoot.AllZugstrassen.Length; k < l; k++)
                {
                    if (Form1.m_estwRoot.AllZugstrassen[k].ID == str)
                        j++;
                }
                if (j == 0)
                {
                    if(this.ID == null) 
                        this.ID = str;
                    resValue = str;
                    break;
                }
            }
            return resValue;
        }
        public void SetZugnummerWeiterschaltung(int index, string strVonGleis, string strNachGleis)
        {
            if (((ZNWeiterschaltung == null) || (ZNWeiterschaltung.Weiterschaltung == null)) || ((index < 0) || (index >= ZNWeiterschaltung.Weiterschaltung.Length)))
                throw new System.IndexOutOfRangeException();

            ZNWeiterschaltung.Weiterschaltung[index].VonGleis = strVonGleis;
            ZNWeiterschaltung.Weiterschaltung[index].NachGleis = strNachGleis;
        }
        public void GetZugnummerWeiterschaltung(int index, out string strVonGleis, out string strNachGleis)
        {
            if (((ZNWeiterschaltung == null) || (ZNWeiterschaltung.Weiterschaltung == null)) || ((index < 0) || (index >= ZNWeiterschaltung.Weiterschaltung.Length)))
                throw new System.IndexOutOfRangeException();

            strVonGleis = ZNWeiterschaltung.Weiterschaltung[index].VonGleis;
            strNachGleis = ZNWeiterschaltung.Weiterschaltung[index].NachGleis;
        }
        public int GetZugnummerWeiterschaltungCount()
        {
            int iLen = 0;
            if ((ZNWeiterschaltung != null) && (ZNWeiterschaltung.Weiterschaltung != null) && (ZNWeiterschaltung.Weiterschaltung.Length > 0))
                iLen = ZNWeiterschaltung.Weiterschaltung.Length;

            return iLen;
        }
        public void AddZugnummerWeiterschaltung(string strVonGleis, string strNachGleis)
        {
            ESTWRootZugstrasseZNWeiterschaltungWeiterschaltung[] originalValue = null;
            ESTWRootZugstrasseZNWeiterschaltungWeiterschaltung[] arrayValue = null;

            if (ZNWeiterschaltung == null)
                ZNWeiterschaltung = new ESTWRootZugstrasseZNWeiterschaltung();

            originalValue = ZNWeiterschaltung.Weiterschaltung;

            if (originalValue == null)
                originalValue = new ESTWRootZugstrasseZNWeiterschaltungWeiterschaltung[] { };

            arrayValue = new ESTWRootZugstrasseZNWeiterschaltungWeiterschaltung[originalValue.Length + 1];

            int j = originalValue.Length;
            for (int i = 0; i < j; i++)
            {
                arrayValue[i] = originalValue[i];
            }
            arrayValue[arrayValue.Length - 1] = new ESTWRootZugstrasseZNWeiterschaltungWeiterschaltung { VonGleis = strVonGleis, NachGleis = strNachGleis };
            ZNWeiterschaltung.Weiterschaltung = arrayValue;
        }
        public void RemoveZugnummerWeiterschaltung(int index)
        {
            if (((ZNWeiterschaltung == null) || (ZNWeiterschaltung.Weiterschaltung == null)) || ((index < 0) || (index >= ZNWeiterschaltung.Weiterschaltung.Length)))
                throw new System.IndexOutOfRangeException();

            ESTWRootZugstrasseZNWeiterschaltungWeiterschaltung[] originalValue = ZNWeiterschaltung.Weiterschaltung;
            originalValue[index] = null;
            ESTWRootZugstrasseZNWeiterschaltungWeiterschaltung[] arrayValue = new ESTWRootZugstrasseZNWeiterschaltungWeiterschaltung[originalValue.Length - 1];
            int iCount = 0;
            int j = originalValue.Length;
            for (int i = 0; i < j; i++)
            {
                if (originalValue[i] != null)
                    arrayValue[iCount++] = originalValue[i];
            }
            ZNWeiterschaltung.Weiterschaltung = arrayValue;
        }
        #endregion
    }
}
