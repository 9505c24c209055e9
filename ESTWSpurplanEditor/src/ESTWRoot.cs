#pragma warning disable 1591

namespace ESTWSpurplanEditor
{
    using System.Xml.Serialization;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Collections.Generic;
    using System.Windows.Forms;

    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    [XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class ESTWRoot : IValidate, IIconSelection, IUniqueID
    {
        private ESTWRootHWDLL[] allHWDLLsField;

        private ESTWRootHWPortGruppe[] allHWPortsField;

        private ESTWRootLOKPortGruppe[] allLOKPortsField;

        private ESTWRootZNGruppe[] allZNGruppenField;

        private ESTWRootPrellbockgruppe[] allPrellbockGruppenField;

        private ESTWRootRichtungswechselgruppe[] allRichtungswechselGruppenField;

        private ESTWRootSignalgruppe[] allSignalgruppenField;

        private ESTWRootGleisfreimeldegruppe[] allGleisfreimeldegruppenField;

        private ESTWRootGleisgruppe[] allGleisgruppenField;

        private ESTWRootGleiskontakt[] allGleiskontakteField;

        private ESTWRootWeichengruppe[] allWeichengruppenField;

        private ESTWRootErlaubnisgruppe[] allErlaubnisgruppenField;

        private ESTWRootRelaisBlockgruppe[] allRelaisBlockgruppenField;

        private ESTWRootFahrstrassengruppe[] allFahrstrassengruppenField;

        private ESTWRootStreckengruppe[] allStreckengruppenField;

        private ESTWRootBahnuebergangsgruppe[] allBahnuebergangsgruppenField;

        private ESTWRootSchaltmittel[] allSchaltmittelField;

        private ESTWRootLOKkommando[] allLOKKommandoField;

        private ESTWRootRangierstrasse[] allRangierstrassenField;

        private ESTWRootMittelweichenTeilFahrstrasse[] allMittelweichenTeilFahrstrassenField;

        private ESTWRootZugstrasse[] allZugstrassenField;

        private ESTWRootBlockabschnitt[] allBlockabschnitteField;

        private ESTWRootExt_FlankenschutzAnforderung[] all_Ext_FlankenschutzAnforderungenField;

        private ESTWRootExt_DWegAnforderung[] all_Ext_DWegAnforderungenField;

        private ESTWRootMonitorbild[] allMonitorbilderField;

        private ESTWRootEinmessen einmessenField;

        private bool eSTWSimulationField;

        private string stellbefehlField;

        private string nameField;

        private string gUIDField;

        private string kurzbezeichnungField;

        private bool supportSelbstStellbetriebField;

        private bool supportZuglenkungField;

        private bool oberleitungExistField;

        /// <remarks/>
        [XmlArrayItemAttribute("HWDLL", IsNullable = false)]
        public ESTWRootHWDLL[] AllHWDLLs {
            get {
                return this.allHWDLLsField;
            }
            set {
                this.allHWDLLsField = value;
            }
        }

        /// <remarks/>
        [XmlArrayItemAttribute("HWPortGruppe", IsNullable = false)]
        public ESTWRootHWPortGruppe[] AllHWPorts {
            get {
                return this.allHWPortsField;
            }
            set {
                this.allHWPortsField = value;
            }
        }

        /// <remarks/>
        [XmlArrayItemAttribute("LOKPortGruppe", IsNullable = false)]
        public ESTWRootLOKPortGruppe[] AllLOKPorts {
            get {
                return this.allLOKPortsField;
            }
            set {
                this.allLOKPortsField = value;
            }
        }

        /// <remarks/>
        [XmlArrayItemAttribute("ZNGruppe", IsNullable = false)]
        public ESTWRootZNGruppe[] AllZNGruppen {
            get {
                return this.allZNGruppenField;
            }
            set {
                this.allZNGruppenField = value;
            }
        }

        /// <remarks/>
        [XmlArrayItemAttribute("Prellbockgruppe", IsNullable = false)]
        public ESTWRootPrellbockgruppe[] AllPrellbockGruppen {
            get {
                return this.allPrellbockGruppenField;
            }
            set {
                this.allPrellbockGruppenField = value;
            }
        }

        /// <remarks/>
        [XmlArrayItemAttribute("Richtungswechselgruppe", IsNullable = false)]
        public ESTWRootRichtungswechselgruppe[] AllRichtungswechselGruppen {
            get {
                return this.allRichtungswechselGruppenField;
            }
            set {
                this.allRichtungswechselGruppenField = value;
            }
        }

        /// <remarks/>
        [XmlArrayItemAttribute("Signalgruppe", IsNullable = false)]
        public ESTWRootSignalgruppe[] AllSignalgruppen {
            get {
                return this.allSignalgruppenField;
            }
            set {
                this.allSignalgruppenField = value;
            }
        }

        /// <remarks/>
        [XmlArrayItemAttribute("Gleisfreimeldegruppe", IsNullable = false)]
        public ESTWRootGleisfreimeldegruppe[] AllGleisfreimeldegruppen {
            get {
                return this.allGleisfreimeldegruppenField;
            }
            set {
                this.allGleisfreimeldegruppenField = value;
            }
        }

        /// <remarks/>
        [XmlArrayItemAttribute("Gleisgruppe", IsNullable = false)]
        public ESTWRootGleisgruppe[] AllGleisgruppen {
            get {
                return this.allGleisgruppenField;
            }
            set {
                this.allGleisgruppenField = value;
            }
        }

        /// <remarks/>
        [XmlArrayItemAttribute("Gleiskontakt", IsNullable = false)]
        public ESTWRootGleiskontakt[] AllGleiskontakte {
            get {
                return this.allGleiskontakteField;
            }
            set {
                this.allGleiskontakteField = value;
            }
        }

        /// <remarks/>
        [XmlArrayItemAttribute("Weichengruppe", IsNullable = false)]
        public ESTWRootWeichengruppe[] AllWeichengruppen {
            get {
                return this.allWeichengruppenField;
            }
            set {
                this.allWeichengruppenField = value;
            }
        }

        /// <remarks/>
        [XmlArrayItemAttribute("Erlaubnisgruppe", IsNullable = false)]
        public ESTWRootErlaubnisgruppe[] AllErlaubnisgruppen {
            get {
                return this.allErlaubnisgruppenField;
            }
            set {
                this.allErlaubnisgruppenField = value;
            }
        }

        /// <remarks/>
        [XmlArrayItemAttribute("RelaisBlockgruppe", IsNullable = false)]
        public ESTWRootRelaisBlockgruppe[] AllRelaisBlockgruppen {
            get {
                return this.allRelaisBlockgruppenField;
            }
            set {
                this.allRelaisBlockgruppenField = value;
            }
        }

        /// <remarks/>
        [XmlArrayItemAttribute("Fahrstrassengruppe", IsNullable = false)]
        public ESTWRootFahrstrassengruppe[] AllFahrstrassengruppen {
            get {
                return this.allFahrstrassengruppenField;
            }
            set {
                this.allFahrstrassengruppenField = value;
            }
        }

        /// <remarks/>
        [XmlArrayItemAttribute("Streckengruppe", IsNullable = false)]
        public ESTWRootStreckengruppe[] AllStreckengruppen {
            get {
                return this.allStreckengruppenField;
            }
            set {
                this.allStreckengruppenField = value;
            }
        }

        /// <remarks/>
        [XmlArrayItemAttribute("Bahnuebergangsgruppe", IsNullable = false)]
        public ESTWRootBahnuebergangsgruppe[] AllBahnuebergangsgruppen {
            get {
                return this.allBahnuebergangsgruppenField;
            }
            set {
                this.allBahnuebergangsgruppenField = value;
            }
        }

        /// <remarks/>
        [XmlArrayItemAttribute("Schaltmittel", IsNullable = false)]
        public ESTWRootSchaltmittel[] AllSchaltmittel {
            get {
                return this.allSchaltmittelField;
            }
            set {
                this.allSchaltmittelField = value;
            }
        }

        /// <remarks/>
        [XmlArrayItemAttribute("LOKkommando", IsNullable = false)]
        public ESTWRootLOKkommando[] AllLOKKommando {
            get {
                return this.allLOKKommandoField;
            }
            set {
                this.allLOKKommandoField = value;
            }
        }

        /// <remarks/>
        [XmlArrayItemAttribute("Rangierstrasse", IsNullable = false)]
        public ESTWRootRangierstrasse[] AllRangierstrassen {
            get {
                return this.allRangierstrassenField;
            }
            set {
                this.allRangierstrassenField = value;
            }
        }

        /// <remarks/>
        [XmlArrayItemAttribute("MittelweichenTeilFahrstrasse", IsNullable = false)]
        public ESTWRootMittelweichenTeilFahrstrasse[] AllMittelweichenTeilFahrstrassen {
            get {
                return this.allMittelweichenTeilFahrstrassenField;
            }
            set {
                this.allMittelweichenTeilFahrstrassenField = value;
            }
        }

        /// <remarks/>
        [XmlArrayItemAttribute("Zugstrasse", IsNullable = false)]
        public ESTWRootZugstrasse[] AllZugstrassen {
            get {
                return this.allZugstrassenField;
            }
            set {
                this.allZugstrassenField = value;
            }
        }

        /// <remarks/>
        [XmlArrayItemAttribute("Blockabschnitt", IsNullable = false)]
        public ESTWRootBlockabschnitt[] AllBlockabschnitte {
            get {
                return this.allBlockabschnitteField;
            }
            set {
                this.allBlockabschnitteField = value;
            }
        }


        /// <remarks/>
        [XmlArrayItemAttribute("Ext_FlankenschutzAnforderung", IsNullable = false)]
        public ESTWRootExt_FlankenschutzAnforderung[] All_Ext_FlankenschutzAnforderungen {
            get {
                return this.all_Ext_FlankenschutzAnforderungenField;
            }
            set {
                this.all_Ext_FlankenschutzAnforderungenField = value;
            }
        }

        /// <remarks/>
        [XmlArrayItemAttribute("Ext_DWegAnforderung", IsNullable = false)]
        public ESTWRootExt_DWegAnforderung[] All_Ext_DWegAnforderungen {
            get {
                return this.all_Ext_DWegAnforderungenField;
            }
            set {
                this.all_Ext_DWegAnforderungenField = value;
            }
        }

        /// <remarks/>
        [XmlArrayItemAttribute("Monitorbild", IsNullable = false)]
        public ESTWRootMonitorbild[] AllMonitorbilder {
            get {
                return this.allMonitorbilderField;
            }
            set {
                this.allMonitorbilderField = value;
            }
        }

        /// <remarks/>
        public ESTWRootEinmessen Einmessen {
            get {
                return this.einmessenField;
            }
            set {
                this.einmessenField = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool ESTWSimulation {
            get {
                return this.eSTWSimulationField;
            }
            set {
                this.eSTWSimulationField = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "positiveInteger")]
        public string Stellbefehl {
            get {
                return this.stellbefehlField;
            }
            set {
                this.stellbefehlField = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string GUID {
            get {
                return this.gUIDField;
            }
            set {
                this.gUIDField = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Kurzbezeichnung {
            get {
                return this.kurzbezeichnungField;
            }
            set {
                this.kurzbezeichnungField = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool SupportSelbstStellbetrieb {
            get {
                return this.supportSelbstStellbetriebField;
            }
            set {
                this.supportSelbstStellbetriebField = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool SupportZuglenkung {
            get {
                return this.supportZuglenkungField;
            }
            set {
                this.supportZuglenkungField = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool OberleitungExist {
            get {
                return this.oberleitungExistField;
            }
            set {
                this.oberleitungExistField = value;
            }
        }

        public ESTWRoot()
        {
            Default();

            AllHWDLLs = new ESTWRootHWDLL[0];
            AllHWPorts = new ESTWRootHWPortGruppe[0];
            AllLOKPorts= new ESTWRootLOKPortGruppe[0];
            AllZNGruppen = new ESTWRootZNGruppe[0];
            AllPrellbockGruppen = new ESTWRootPrellbockgruppe[0];
            AllRichtungswechselGruppen = new ESTWRootRichtungswechselgruppe[0];
            AllSignalgruppen = new ESTWRootSignalgruppe[0];
            AllGleisfreimeldegruppen = new ESTWRootGleisfreimeldegruppe[0];
            AllGleisgruppen = new ESTWRootGleisgruppe[0];
            AllGleiskontakte = new ESTWRootGleiskontakt[0];
            AllWeichengruppen = new ESTWRootWeichengruppe[0];
            AllErlaubnisgruppen = new ESTWRootErlaubnisgruppe[0];
            AllRelaisBlockgruppen = new ESTWRootRelaisBlockgruppe[0];
            AllFahrstrassengruppen = new ESTWRootFahrstrassengruppe[0];
            AllStreckengruppen = new ESTWRootStreckengruppe[0];
            AllBahnuebergangsgruppen = new ESTWRootBahnuebergangsgruppe[0];
            AllSchaltmittel = new ESTWRootSchaltmittel[0];
            AllLOKKommando = new ESTWRootLOKkommando[0];
            AllRangierstrassen = new ESTWRootRangierstrasse[0];
            AllMittelweichenTeilFahrstrassen = new ESTWRootMittelweichenTeilFahrstrasse[0];
            AllZugstrassen = new ESTWRootZugstrasse[0];
            AllBlockabschnitte = new ESTWRootBlockabschnitt[0];
            All_Ext_FlankenschutzAnforderungen = new ESTWRootExt_FlankenschutzAnforderung[0];
            All_Ext_DWegAnforderungen = new ESTWRootExt_DWegAnforderung[0];
            AllMonitorbilder = new ESTWRootMonitorbild[0];
        }

        private void Default()
        {
            Name = "Ohne Name";
            Stellbefehl = "99";
            GUID = System.Guid.NewGuid().ToString();
            ESTWSimulation = true;
            OberleitungExist = true;
        }

        public ESTWRoot(string strName, string strStellbefehl, bool bEstwSimulation, bool bOberleitungExist) : this()
        {
            Name = strName;
            Stellbefehl = strStellbefehl;
            GUID = System.Guid.NewGuid().ToString();
            ESTWSimulation = bEstwSimulation;
            OberleitungExist = bOberleitungExist;
        }

        public void Paste(string strName, string strStellbefehl, bool bEstwSimulation, bool bOberleitungExist)
        {
            Name = strName;
            Stellbefehl = strStellbefehl;
            GUID = System.Guid.NewGuid().ToString();
            ESTWSimulation = bEstwSimulation;
            OberleitungExist = bOberleitungExist;
        }

        /*
         * Gibt die vorherige Signalspurengruppeid zurück; null wenn nicht gefunden.
         * Sucht per:
         * 1. FS-Gruppe -> Vorsignal = signalspurgruppe -> SignalspurgruppeREF != null
         * 2. Streckengruppe -> 1.Signal = Signalspur -> SignalGruppeREF != null
         * 3. Signalgruppe -> NextSignalgruppe != null
         */
        public string GetPreviousSignalspurgruppe(string strSignalgruppenId)
        {
            string strReturn = null;
            bool bFound = false;

            // FS-Gruppe -> Vorsignal = signalspurgruppe
            for (int n = 0, noLimit2 = ESTWSpurplanEditor.Form1.m_estwRoot.AllFahrstrassengruppen.Length; n < noLimit2 && bFound == false; n++)
            {
                if (ESTWSpurplanEditor.Form1.m_estwRoot.AllFahrstrassengruppen[n].FirstSignalgruppe != null &&
                    ESTWSpurplanEditor.Form1.m_estwRoot.AllFahrstrassengruppen[n].FirstSignalgruppe.ItemElementName == ItemChoiceType2.SignalGruppeREF)
                {
                    string strGefundeneId = (string)ESTWSpurplanEditor.Form1.m_estwRoot.AllFahrstrassengruppen[n].FirstSignalgruppe.Item;

                    if (strGefundeneId != null && strGefundeneId != "")
                    {
                        if (strGefundeneId == strSignalgruppenId)
                        {
                            bFound = true;
                            strReturn = ESTWSpurplanEditor.Form1.m_estwRoot.AllFahrstrassengruppen[n].ID;
                        }
                        else
                        {
                            // Ist es eine Ersatzsignalgruppe
                            int nMaxSuchtiefe = 0;
                            int noLimit3 = ESTWSpurplanEditor.Form1.m_estwRoot.AllSignalgruppen.Length;
                            do
                            {
                                string strSignalsgruppenId = null;
                                for (int o = 0; o < noLimit3; o++)
                                {
                                    if (ESTWSpurplanEditor.Form1.m_estwRoot.AllSignalgruppen[o].ID == strGefundeneId &&
                                        ESTWSpurplanEditor.Form1.m_estwRoot.AllSignalgruppen[o].NextSignalGruppe != null &&
                                        ESTWSpurplanEditor.Form1.m_estwRoot.AllSignalgruppen[o].NextSignalGruppe.ItemElementName == ItemChoiceType1.SignalGruppeREF)
                                    {
                                        strGefundeneId = (string)ESTWSpurplanEditor.Form1.m_estwRoot.AllSignalgruppen[o].NextSignalGruppe.Item;
                                        strSignalsgruppenId = ESTWSpurplanEditor.Form1.m_estwRoot.AllSignalgruppen[o].ID;
                                        break;
                                    }
                                }

                                if (strGefundeneId != null && strGefundeneId != "" && strGefundeneId == strSignalgruppenId)
                                {
                                    bFound = true;
                                    strReturn = strSignalsgruppenId;
                                }

                                nMaxSuchtiefe++;
                            }
                            while (strGefundeneId != null && strGefundeneId != "" && bFound == false && nMaxSuchtiefe < 3);
                        }
                    }
                }
            }

            // Streckengruppen -> 1.Signal = Signalspur
            for (int n = 0, noLimit5 = ESTWSpurplanEditor.Form1.m_estwRoot.AllStreckengruppen.Length; n < noLimit5 && bFound == false; n++)
            {
                if (ESTWSpurplanEditor.Form1.m_estwRoot.AllStreckengruppen[n].FirstSignalgruppe != null &&
                    ESTWSpurplanEditor.Form1.m_estwRoot.AllStreckengruppen[n].FirstSignalgruppe.ItemElementName == ItemChoiceType2.SignalGruppeREF)
                {
                    string strGefundeneId = (string)ESTWSpurplanEditor.Form1.m_estwRoot.AllStreckengruppen[n].FirstSignalgruppe.Item;

                    if (strGefundeneId != null && strGefundeneId != "")
                    {
                        if (strGefundeneId == strSignalgruppenId)
                        {
                            bFound = true;
                            strReturn = ESTWSpurplanEditor.Form1.m_estwRoot.AllStreckengruppen[n].ID;
                        }
                        else
                        {
                            // Ist es eine Ersatzsignalgruppe
                            int nMaxSuchtiefe = 0;
                            int noLimit6 = ESTWSpurplanEditor.Form1.m_estwRoot.AllSignalgruppen.Length;
                            do
                            {
                                string strSignalsgruppenId = null;
                                for (int o = 0; o < noLimit6; o++)
                                {
                                    if (ESTWSpurplanEditor.Form1.m_estwRoot.AllSignalgruppen[o].ID == strGefundeneId &&
                                        ESTWSpurplanEditor.Form1.m_estwRoot.AllSignalgruppen[o].NextSignalGruppe != null &&
                                        ESTWSpurplanEditor.Form1.m_estwRoot.AllSignalgruppen[o].NextSignalGruppe.ItemElementName == ItemChoiceType1.SignalGruppeREF)
                                    {
                                        strGefundeneId = (string)ESTWSpurplanEditor.Form1.m_estwRoot.AllSignalgruppen[o].NextSignalGruppe.Item;
                                        strSignalsgruppenId = ESTWSpurplanEditor.Form1.m_estwRoot.AllSignalgruppen[o].ID;
                                        break;
                                    }
                                }

                                if (strGefundeneId != null && strGefundeneId != "" && strGefundeneId == strSignalgruppenId)
                                {
                                    bFound = true;
                                    strReturn = strSignalsgruppenId;
                                }

                                nMaxSuchtiefe++;
                            }
                            while (strGefundeneId != null && strGefundeneId != "" && bFound == false && nMaxSuchtiefe < 3);
                        }
                    }
                }
            }

            // Signalgruppe -> NextSignalgruppe
            if (bFound == false)
            {
                for (int n = 0, noLimit8 = ESTWSpurplanEditor.Form1.m_estwRoot.AllSignalgruppen.Length; n < noLimit8; n++)
                {
                    if (ESTWSpurplanEditor.Form1.m_estwRoot.AllSignalgruppen[n].NextSignalGruppe != null &&
                        ESTWSpurplanEditor.Form1.m_estwRoot.AllSignalgruppen[n].NextSignalGruppe.ItemElementName == ItemChoiceType1.SignalGruppeREF &&
                        (string)ESTWSpurplanEditor.Form1.m_estwRoot.AllSignalgruppen[n].NextSignalGruppe.Item == strSignalgruppenId)
                    {
                        strReturn = ESTWSpurplanEditor.Form1.m_estwRoot.AllSignalgruppen[n].ID;
                        break;
                    }
                }
            }

            return strReturn;
        }

        public bool IsUniqueStellbefehlMittelweichenteilfahrstrasse(string strStellbefehl)
        {
            int nCount = 0;

            //1.
            for (int n = 0, noLimit = ESTWSpurplanEditor.Form1.m_estwRoot.AllMittelweichenTeilFahrstrassen.Length; n < noLimit; n++)
            {
                if (ESTWSpurplanEditor.Form1.m_estwRoot.AllMittelweichenTeilFahrstrassen[n].Stellbefehl == strStellbefehl)
                {
                    nCount++;
                }
            }

            return (nCount <= 1);
        }

        public bool IsUniqueStellbefehl(string strStellbefehl)
        {
            int nCount = 0;

            //1.
            if (ESTWSpurplanEditor.Form1.m_estwRoot.Stellbefehl == strStellbefehl)
            {
                nCount++;
            }

            //2.
            int count = ESTWSpurplanEditor.Form1.m_estwRoot.AllWeichengruppen.Length;
            for (int n = 0,noLimit=count; n < noLimit; n++)
            {
                if (ESTWSpurplanEditor.Form1.m_estwRoot.AllWeichengruppen[n].Stellbefehl == strStellbefehl)
                {
                    nCount++;
                }
            }

            //3.
            count = ESTWSpurplanEditor.Form1.m_estwRoot.All_Ext_DWegAnforderungen.Length;
            for (int n = 0, noLimit2 = count; n < noLimit2; n++)
            {
                if (ESTWSpurplanEditor.Form1.m_estwRoot.All_Ext_DWegAnforderungen[n].Stellbefehl == strStellbefehl)
                {
                    nCount++;
                }
            }

            //4.
            count = ESTWSpurplanEditor.Form1.m_estwRoot.All_Ext_FlankenschutzAnforderungen.Length;
            for (int n = 0, noLimit2 = count; n < noLimit2; n++)
            {
                if (ESTWSpurplanEditor.Form1.m_estwRoot.All_Ext_FlankenschutzAnforderungen[n].Stellbefehl == strStellbefehl)
                {
                    nCount++;
                }
            }

            //5.
            count = ESTWSpurplanEditor.Form1.m_estwRoot.AllBahnuebergangsgruppen.Length;
            for (int n = 0, noLimit2 = count; n < noLimit2; n++)
            {
                if (ESTWSpurplanEditor.Form1.m_estwRoot.AllBahnuebergangsgruppen[n].Stellbefehl == strStellbefehl)
                {
                    nCount++;
                }
            }

            //6.
            count = ESTWSpurplanEditor.Form1.m_estwRoot.AllBlockabschnitte.Length;
            for (int n = 0, noLimit2 = count; n < noLimit2; n++)
            {
                if (ESTWSpurplanEditor.Form1.m_estwRoot.AllBlockabschnitte[n].Stellbefehl == strStellbefehl)
                {
                    nCount++;
                }
            }

            //7.
            count = ESTWSpurplanEditor.Form1.m_estwRoot.AllGleiskontakte.Length;
            for (int n = 0, noLimit2 = count; n < noLimit2; n++)
            {
                if (ESTWSpurplanEditor.Form1.m_estwRoot.AllGleiskontakte[n].Stellbefehl == strStellbefehl)
                {
                    nCount++;
                }
            }

            //9.
            count = ESTWSpurplanEditor.Form1.m_estwRoot.AllLOKKommando.Length;
            for (int n = 0, noLimit2 = count; n < noLimit2; n++)
            {
                if (ESTWSpurplanEditor.Form1.m_estwRoot.AllLOKKommando[n].Stellbefehl == strStellbefehl)
                {
                    nCount++;
                }
            }

            //10.
            count = ESTWSpurplanEditor.Form1.m_estwRoot.AllMonitorbilder.Length;
            for (int n = 0, noLimit2 = count; n < noLimit2; n++)
            {
                if (ESTWSpurplanEditor.Form1.m_estwRoot.AllMonitorbilder[n].Stellbefehl == strStellbefehl)
                {
                    nCount++;
                }
            }

            int nCount2 = 0;

            //11.
            count = ESTWSpurplanEditor.Form1.m_estwRoot.AllRangierstrassen.Length;
            for (int n = 0, noLimit2 = count; n < noLimit2; n++)
            {
                if (ESTWSpurplanEditor.Form1.m_estwRoot.AllRangierstrassen[n].Stellbefehl == strStellbefehl)
                {
                    nCount2++;
                }
            }

            //12.
            count = ESTWSpurplanEditor.Form1.m_estwRoot.AllRelaisBlockgruppen.Length;
            for (int n = 0, noLimit2 = count; n < noLimit2; n++)
            {
                if (ESTWSpurplanEditor.Form1.m_estwRoot.AllRelaisBlockgruppen[n].Stellbefehl == strStellbefehl)
                {
                    nCount++;
                }
            }

            //13.
            count = ESTWSpurplanEditor.Form1.m_estwRoot.AllRichtungswechselGruppen.Length;
            for (int n = 0, noLimit2 = count; n < noLimit2; n++)
            {
                if (ESTWSpurplanEditor.Form1.m_estwRoot.AllRichtungswechselGruppen[n].Stellbefehl == strStellbefehl)
                {
                    nCount++;
                }
            }

            //14.
            count = ESTWSpurplanEditor.Form1.m_estwRoot.AllZugstrassen.Length;
            for (int n = 0, noLimit2 = count; n < noLimit2; n++)
            {
                if (ESTWSpurplanEditor.Form1.m_estwRoot.AllZugstrassen[n].Stellbefehl == strStellbefehl)
                {
                    nCount++;
                }
            }

            //15.
            int nCount3 = 0;
            for (int n = 0, noLimit2 = ESTWSpurplanEditor.Form1.m_estwRoot.AllMittelweichenTeilFahrstrassen.Length; n < noLimit2; n++)
            {
                if (ESTWSpurplanEditor.Form1.m_estwRoot.AllMittelweichenTeilFahrstrassen[n].Stellbefehl == strStellbefehl)
                {
                    nCount3++;
                }
            }

            //16
            int nCount4 = 0;
            int nCount5 = 0;
            int nCount6 = 0;
            int nCount7 = 0;
            int nCount8 = 0;
            int nCount9 = 0;
            int nCount10 = 0;
            for (int n = 0, noLimit2 = ESTWSpurplanEditor.Form1.m_estwRoot.AllSignalgruppen.Length; n < noLimit2; n++)
            {
                if (ESTWSpurplanEditor.Form1.m_estwRoot.AllSignalgruppen[n].Type != ESTWRootSignalgruppeType.Vorsichtsignal &&
                    ESTWSpurplanEditor.Form1.m_estwRoot.AllSignalgruppen[n].Type != ESTWRootSignalgruppeType.Ersatzsignal)
                {
                    if (ESTWSpurplanEditor.Form1.m_estwRoot.AllSignalgruppen[n].Stellbefehl == strStellbefehl)
                    {
                        nCount4++;
                    }
                }
            }

            //17.
            for (int n = 0, noLimit2 = ESTWSpurplanEditor.Form1.m_estwRoot.AllFahrstrassengruppen.Length; n < noLimit2; n++)
            {
                if (ESTWSpurplanEditor.Form1.m_estwRoot.AllFahrstrassengruppen[n].Stellbefehl == strStellbefehl)
                {
                    nCount5++;
                }
            }

            //18.
            for (int n = 0, noLimit2 = ESTWSpurplanEditor.Form1.m_estwRoot.AllStreckengruppen.Length; n < noLimit2; n++)
            {
                if (ESTWSpurplanEditor.Form1.m_estwRoot.AllStreckengruppen[n].Stellbefehl == strStellbefehl)
                {
                    nCount6++;
                }
            }

            //19.
            for (int n = 0, noLimit2 = ESTWSpurplanEditor.Form1.m_estwRoot.AllErlaubnisgruppen.Length; n < noLimit2; n++)
            {
                if (ESTWSpurplanEditor.Form1.m_estwRoot.AllErlaubnisgruppen[n].Stellbefehl == strStellbefehl)
                {
                    nCount7++;
                }
            }

            //20.
            for (int n = 0, noLimit2 = ESTWSpurplanEditor.Form1.m_estwRoot.AllZNGruppen.Length; n < noLimit2; n++)
            {
                if (!ESTWSpurplanEditor.Form1.m_estwRoot.AllZNGruppen[n].IsExtZnGruppe)
                {
                    if (ESTWSpurplanEditor.Form1.m_estwRoot.AllZNGruppen[n].Stellbefehl == strStellbefehl)
                    {
                        nCount8++;
                    }
                }
            }

            //21
            for (int n = 0, noLimit2 = ESTWSpurplanEditor.Form1.m_estwRoot.AllGleisgruppen.Length; n < noLimit2; n++)
            {
                if (!ESTWSpurplanEditor.Form1.m_estwRoot.AllGleisgruppen[n].IsForeignESTW && !ESTWSpurplanEditor.Form1.m_estwRoot.AllGleisgruppen[n].OnlyShowZN)
                {
                    if (ESTWSpurplanEditor.Form1.m_estwRoot.AllGleisgruppen[n].Stellbefehl == strStellbefehl)
                    {
                        nCount9++;
                    }
                }
            }

            //22.
            for (int n = 0, noLimit2 = ESTWSpurplanEditor.Form1.m_estwRoot.AllGleisfreimeldegruppen.Length; n < noLimit2; n++)
            {
                if (ESTWSpurplanEditor.Form1.m_estwRoot.AllGleisfreimeldegruppen[n].Stellbefehl == strStellbefehl)
                {
                    nCount10++;
                }
            }

            //Prüfkalkulation
            if (nCount <= 0 && nCount3 <= 0 && nCount8 <= 0 && nCount10 <= 0 && nCount5 <= 0 &&
                                (nCount6 <= 1 && nCount7 <= 1 && nCount4 <= 1 && nCount2 <= 0 && nCount9 <= 0)

                         || nCount <= 0 && nCount3 <= 0 && nCount8 <= 0 && nCount10 <= 0 && nCount5 <= 1 &&
                                (nCount6 <= 0 && nCount7 <= 1 && nCount4 <= 1 && nCount2 <= 0 && nCount9 <= 0)

                         || nCount <= 1 && nCount3 <= 0 && nCount8 <= 0 && nCount10 <= 0 && nCount5 <= 0 &&
                                (nCount6 <= 0 && nCount7 <= 0 && nCount4 <= 0 && nCount2 <= 0 && nCount9 <= 0)

                         || nCount <= 0 && nCount3 <= 0 && nCount8 <= 1 && nCount10 <= 1 && nCount5 <= 0 &&
                                (nCount6 <= 0 && nCount7 <= 0 && nCount4 <= 0 && nCount2 <= 0 && nCount9 <= 1)

                         || nCount2 <= 1 && nCount3 <= 1 && nCount <= 0 && nCount8 <= 0 && nCount10 <= 0 && nCount5 <= 0 &&
                                (nCount6 <= 0 && nCount7 <= 0 && nCount4 <= 0 && nCount9 <= 0))
            {
                return true;
            }

            return false;
        }

        public bool IsChannelNameExist(string name)
        {
            ESTWRootHWDLL[] allHwDlls = ESTWSpurplanEditor.Form1.m_estwRoot.AllHWDLLs;
            if (allHwDlls != null)
            {
                for (int i = 0, noLimit = allHwDlls.Length; i < noLimit; i++)
                {
                    ESTWRootHWDLLChannel[] channels = allHwDlls[i].Channels;
                    if (channels != null)
                    {
                        for (int j = 0, noLimit2 = channels.Length; j < noLimit2; j++)
                        {
                            if (channels[j].Name == name)
                            {
                                return true;
                            }
                        }
                    }
                }
            }

            return false;
        }

        public bool IsUniqueNameMittelweichenteilfahrstrasse(string strName)
        {
            int nCount = 0;

            //1.
            int count = ESTWSpurplanEditor.Form1.m_estwRoot.AllMittelweichenTeilFahrstrassen.Length;
            for (int n = 0, noLimit = count; n < noLimit; n++)
            {
                if (ESTWSpurplanEditor.Form1.m_estwRoot.AllMittelweichenTeilFahrstrassen[n].Name == strName)
                {
                    nCount++;
                }
            }

            return (nCount <= 1);
        }

        public bool IsUniqueName(string strName)
        {
            int nCount = 0;

            //1.
            if (ESTWSpurplanEditor.Form1.m_estwRoot.Name == strName)
            {
                nCount++;
            }

            //2.
            int count = ESTWSpurplanEditor.Form1.m_estwRoot.All_Ext_DWegAnforderungen.Length;
            for (int n = 0, noLimit = count; n < noLimit; n++)
            {
                if (ESTWSpurplanEditor.Form1.m_estwRoot.All_Ext_DWegAnforderungen[n].Name == strName)
                {
                    nCount++;
                }
            }

            //3.
            count = ESTWSpurplanEditor.Form1.m_estwRoot.All_Ext_FlankenschutzAnforderungen.Length;
            for (int n = 0, noLimit = count; n < noLimit; n++)
            {
                if (ESTWSpurplanEditor.Form1.m_estwRoot.All_Ext_FlankenschutzAnforderungen[n].Name == strName)
                {
                    nCount++;
                }
            }

            //4.
            count = ESTWSpurplanEditor.Form1.m_estwRoot.AllBahnuebergangsgruppen.Length;
            for (int n = 0, noLimit = count; n < noLimit; n++)
            {
                if (ESTWSpurplanEditor.Form1.m_estwRoot.AllBahnuebergangsgruppen[n].Name == strName)
                {
                    nCount++;
                }
            }

            //5.
            count = ESTWSpurplanEditor.Form1.m_estwRoot.AllBlockabschnitte.Length;
            for (int n = 0, noLimit = count; n < noLimit; n++)
            {
                if (ESTWSpurplanEditor.Form1.m_estwRoot.AllBlockabschnitte[n].Name == strName)
                {
                    nCount++;
                }
            }

            //6.
            count = ESTWSpurplanEditor.Form1.m_estwRoot.AllGleisfreimeldegruppen.Length;
            for (int n = 0, noLimit = count; n < noLimit; n++)
            {
                if (ESTWSpurplanEditor.Form1.m_estwRoot.AllGleisfreimeldegruppen[n].Name == strName)
                {
                    nCount++;
                }
            }

            //7.
            count = ESTWSpurplanEditor.Form1.m_estwRoot.AllGleiskontakte.Length;
            for (int n = 0, noLimit = count; n < noLimit; n++)
            {
                if (ESTWSpurplanEditor.Form1.m_estwRoot.AllGleiskontakte[n].Name == strName)
                {
                    nCount++;
                }
            }

            //8
            count = ESTWSpurplanEditor.Form1.m_estwRoot.AllHWPorts.Length;
            for (int n = 0, noLimit = count; n < noLimit; n++)
            {
                if (ESTWSpurplanEditor.Form1.m_estwRoot.AllHWPorts[n].Name == strName)
                {
                    nCount++;
                }
            }

            //9.
            count = ESTWSpurplanEditor.Form1.m_estwRoot.AllLOKKommando.Length;
            for (int n = 0, noLimit = count; n < noLimit; n++)
            {
                if (ESTWSpurplanEditor.Form1.m_estwRoot.AllLOKKommando[n].Name == strName)
                {
                    nCount++;
                }
            }
            //10
            count = ESTWSpurplanEditor.Form1.m_estwRoot.AllLOKPorts.Length;
            for (int n = 0; n < count; n++)
            {
                if (ESTWSpurplanEditor.Form1.m_estwRoot.AllLOKPorts[n].Name == strName)
                {
                    nCount++;
                }
            }
            //11.
            count = ESTWSpurplanEditor.Form1.m_estwRoot.AllMonitorbilder.Length;
            for (int n = 0, noLimit = count; n < noLimit; n++)
            {
                if (ESTWSpurplanEditor.Form1.m_estwRoot.AllMonitorbilder[n].Name == strName)
                {
                    nCount++;
                }
            }

            int nCount2 = 0;

            //12.
            count = ESTWSpurplanEditor.Form1.m_estwRoot.AllRangierstrassen.Length;
            for (int n = 0, noLimit = count; n < noLimit; n++)
            {
                if (ESTWSpurplanEditor.Form1.m_estwRoot.AllRangierstrassen[n].Name == strName)
                {
                    nCount2++;
                }
            }

            //13.
            count = ESTWSpurplanEditor.Form1.m_estwRoot.AllRelaisBlockgruppen.Length;
            for (int n = 0, noLimit = count; n < noLimit; n++)
            {
                if (ESTWSpurplanEditor.Form1.m_estwRoot.AllRelaisBlockgruppen[n].Name == strName)
                {
                    nCount++;
                }
            }

            //14.
            count = ESTWSpurplanEditor.Form1.m_estwRoot.AllRichtungswechselGruppen.Length;
            for (int n = 0, noLimit = count; n < noLimit; n++)
            {
                if (ESTWSpurplanEditor.Form1.m_estwRoot.AllRichtungswechselGruppen[n].Name == strName)
                {
                    nCount++;
                }
            }

            //15.
            count = ESTWSpurplanEditor.Form1.m_estwRoot.AllSchaltmittel.Length;
            for (int n = 0, noLimit = count; n < noLimit; n++)
            {
                if (ESTWSpurplanEditor.Form1.m_estwRoot.AllSchaltmittel[n].Name == strName)
                {
                    nCount++;
                }
            }

            //16.
            count = ESTWSpurplanEditor.Form1.m_estwRoot.AllZugstrassen.Length;
            for (int n = 0, noLimit = count; n < noLimit; n++)
            {
                if (ESTWSpurplanEditor.Form1.m_estwRoot.AllZugstrassen[n].Name == strName)
                {
                    nCount++;
                }
            }

            //17.
            int nCount3 = 0;
            count = ESTWSpurplanEditor.Form1.m_estwRoot.AllMittelweichenTeilFahrstrassen.Length;
            for (int n = 0, noLimit = count; n < noLimit; n++)
            {
                if (ESTWSpurplanEditor.Form1.m_estwRoot.AllMittelweichenTeilFahrstrassen[n].Name == strName)
                {
                    nCount3++;
                }
            }

            //18
            int nCount4 = 0;
            int nCount5 = 0;
            int nCount6 = 0;
            int nCount7 = 0;
            int nCount8 = 0;
            int nCount9 = 0;
            int nCount10 = 0;
            int nCount11 = 0;

            //19.
            count = ESTWSpurplanEditor.Form1.m_estwRoot.AllErlaubnisgruppen.Length;
            for (int n = 0, noLimit = count; n < noLimit; n++)
            {
                if (ESTWSpurplanEditor.Form1.m_estwRoot.AllErlaubnisgruppen[n].Name == strName)
                {
                    nCount11++;
                }
            }

            //20.
            count = ESTWSpurplanEditor.Form1.m_estwRoot.AllPrellbockGruppen.Length;
            for (int n = 0, noLimit = count; n < noLimit; n++)
            {
                if (ESTWSpurplanEditor.Form1.m_estwRoot.AllPrellbockGruppen[n].Name == strName)
                {
                    nCount5++;
                }
            }

            //21.
            count = ESTWSpurplanEditor.Form1.m_estwRoot.AllWeichengruppen.Length;
            for (int n = 0, noLimit = count; n < noLimit; n++)
            {
                if (ESTWSpurplanEditor.Form1.m_estwRoot.AllWeichengruppen[n].Name == strName)
                {
                    nCount4++;
                }
            }

            //22.
            count = ESTWSpurplanEditor.Form1.m_estwRoot.AllGleisgruppen.Length;
            for (int n = 0, noLimit = count; n < noLimit; n++)
            {
                if (!ESTWSpurplanEditor.Form1.m_estwRoot.AllGleisgruppen[n].IsForeignESTW && !ESTWSpurplanEditor.Form1.m_estwRoot.AllGleisgruppen[n].OnlyShowZN)
                {
                    if (ESTWSpurplanEditor.Form1.m_estwRoot.AllGleisgruppen[n].Name == strName)
                    {
                        nCount6++;
                    }
                }
            }

            //23.
            count = ESTWSpurplanEditor.Form1.m_estwRoot.AllZNGruppen.Length;
            for (int n = 0, noLimit = count; n < noLimit; n++)
            {
                if (!ESTWSpurplanEditor.Form1.m_estwRoot.AllZNGruppen[n].IsExtZnGruppe)
                {
                    if (ESTWSpurplanEditor.Form1.m_estwRoot.AllZNGruppen[n].Name == strName)
                    {
                        nCount7++;
                    }
                }
            }

            //24.
            count = ESTWSpurplanEditor.Form1.m_estwRoot.AllFahrstrassengruppen.Length;
            for (int n = 0, noLimit = count; n < noLimit; n++)
            {
                if (ESTWSpurplanEditor.Form1.m_estwRoot.AllFahrstrassengruppen[n].Name == strName)
                {
                    nCount8++;
                }
            }

            //25.
            count = ESTWSpurplanEditor.Form1.m_estwRoot.AllStreckengruppen.Length;
            for (int n = 0, noLimit = count; n < noLimit; n++)
            {
                if (ESTWSpurplanEditor.Form1.m_estwRoot.AllStreckengruppen[n].Name == strName)
                {
                    nCount9++;
                }
            }

            //26.
            count = ESTWSpurplanEditor.Form1.m_estwRoot.AllSignalgruppen.Length;
            for (int n = 0, noLimit = count; n < noLimit; n++)
            {
                if (ESTWSpurplanEditor.Form1.m_estwRoot.AllSignalgruppen[n].Type != ESTWRootSignalgruppeType.Vorsichtsignal &&
                    ESTWSpurplanEditor.Form1.m_estwRoot.AllSignalgruppen[n].Type != ESTWRootSignalgruppeType.Ersatzsignal)
                {
                    if (ESTWSpurplanEditor.Form1.m_estwRoot.AllSignalgruppen[n].Name == strName)
                    {
                        nCount10++;
                    }
                }
            }

            //Prüfkalkulation
            if (nCount10 <= 1 && nCount9 <= 0 && nCount8 <= 1 && nCount7 <= 1 && nCount6 <= 1 && nCount4 <= 1 && nCount5 <= 1 && nCount11 <= 1 && nCount <= 0 && nCount2 <= 0 && nCount3 <= 0
                || nCount10 <= 1 && nCount9 <= 1 && nCount8 <= 0 && nCount7 <= 1 && nCount6 <= 1 && nCount4 <= 1 && nCount5 <= 1 && nCount11 <= 1 && nCount <= 0 && nCount2 <= 0 && nCount3 <= 0
                || nCount10 <= 0 && nCount9 <= 0 && nCount8 <= 0 && nCount7 <= 0 && nCount6 <= 0 && nCount4 <= 0 && nCount5 <= 0 && nCount11 <= 0 && nCount <= 1 && nCount2 <= 0 && nCount3 <= 0)
            {
                return true;
            }

            if (nCount2 <= 1 && nCount3 <= 1 && nCount <= 0 && nCount10 <= 0 && nCount9 <= 0 && nCount8 <= 0 && nCount7 <= 0 && nCount6 <= 0 && nCount4 <= 0 && nCount5 <= 0 && nCount11 <= 0)
            {
                return true;
            }

            return false;
        }

        public bool IsUniqueHwPort(string strHwPort)
        {
            int nSum = 0;

            //1.
            int count = ESTWSpurplanEditor.Form1.m_estwRoot.AllWeichengruppen.Length;
            for (int n = 0,noLimit=count; n < noLimit; n++)
            {
                if (ESTWSpurplanEditor.Form1.m_estwRoot.AllWeichengruppen[n].HWPort == strHwPort)
                {
                    nSum++;
                }
                if (ESTWSpurplanEditor.Form1.m_estwRoot.AllWeichengruppen[n].HWPortEndlageLinksKreuzungPosErreicht == strHwPort)
                {
                    nSum++;
                }
                if (ESTWSpurplanEditor.Form1.m_estwRoot.AllWeichengruppen[n].HWPortRechtsAbzweigPosErreicht == strHwPort)
                {
                    nSum++;
                }
            }

            //2.
            count = ESTWSpurplanEditor.Form1.m_estwRoot.AllBahnuebergangsgruppen.Length;
            for (int n = 0, noLimit = count; n < noLimit; n++)
            {
                if (ESTWSpurplanEditor.Form1.m_estwRoot.AllBahnuebergangsgruppen[n].HWPortStrassensignal1 == strHwPort)
                {
                    nSum++;
                }
                if (ESTWSpurplanEditor.Form1.m_estwRoot.AllBahnuebergangsgruppen[n].HWPortAusfahrtSchranke1 == strHwPort) { nSum++; }
                if (ESTWSpurplanEditor.Form1.m_estwRoot.AllBahnuebergangsgruppen[n].HWPortAusfahrtSchranke2 == strHwPort) { nSum++; }
                if (ESTWSpurplanEditor.Form1.m_estwRoot.AllBahnuebergangsgruppen[n].HWPortSchranke1 == strHwPort) { nSum++; }
                if (ESTWSpurplanEditor.Form1.m_estwRoot.AllBahnuebergangsgruppen[n].HWPortSchranke2 == strHwPort) { nSum++; }
                if (ESTWSpurplanEditor.Form1.m_estwRoot.AllBahnuebergangsgruppen[n].HWPortStrassensignal2 == strHwPort) { nSum++; }
            }

            //3.
            count = ESTWSpurplanEditor.Form1.m_estwRoot.AllGleisfreimeldegruppen.Length;
            for (int n = 0, noLimit = count; n < noLimit; n++)
            {
                if (ESTWSpurplanEditor.Form1.m_estwRoot.AllGleisfreimeldegruppen[n].HWPort == strHwPort) { nSum++; }
            }

            //4.
            count = ESTWSpurplanEditor.Form1.m_estwRoot.AllGleiskontakte.Length;
            for (int n = 0, noLimit = count; n < noLimit; n++)
            {
                if (ESTWSpurplanEditor.Form1.m_estwRoot.AllGleiskontakte[n].HWPort == strHwPort) { nSum++; }
            }

            //5.
            count = ESTWSpurplanEditor.Form1.m_estwRoot.AllSchaltmittel.Length;
            for (int n = 0, noLimit = count; n < noLimit; n++)
            {
                if (ESTWSpurplanEditor.Form1.m_estwRoot.AllSchaltmittel[n].HWPort == strHwPort) { nSum++; }
            }

            //6.
            count = ESTWSpurplanEditor.Form1.m_estwRoot.AllSignalgruppen.Length;
            for (int n = 0, noLimit = count; n < noLimit; n++)
            {
                if (ESTWSpurplanEditor.Form1.m_estwRoot.AllSignalgruppen[n].HWPort == strHwPort) { nSum++; }
            }

            //7.
            bool bHwPortUsedSzIn7 = (nSum > 0 ? true : false);

            //8.
            count = ESTWSpurplanEditor.Form1.m_estwRoot.AllZNGruppen.Length;
            for (int n = 0, noLimit = count; n < noLimit; n++)
            {
                if (ESTWSpurplanEditor.Form1.m_estwRoot.AllZNGruppen[n].HWPort == strHwPort)
                {
                    if (bHwPortUsedSzIn7)
                    {
                        nSum++;
                    } // bei Zählwerk wird HWPort nur vergeben, wenn auch Melder an der gleichen HW angeklemmt wird,
                }
            } //  -> das bedeutet, dass alle ZugnZahlGroups ausserhalb von 7 kein HWPORT setzen dürfen

            if (nSum <= 1)
            {
                return true;
            }

            return false;
        }

        public string[] AllTeilaufloesungen {
            get {
                IsUniqueTeilaufloesungId("");
                return ExistingTeilaufloesungId.ToArray();
            }
        }

        public bool IsChangeable()
        {
            return false;
        }

        [XmlIgnoreAttribute]
        public ESTWRootPrellbockgruppeEinbaurichtung Einbaurichtung
        {
            get
            {
                return ESTWRootPrellbockgruppeEinbaurichtung.Undefined;
            }
            set
            {
            }
        }

        public bool IsUniqueID()
        {
            return true;
        }

        [XmlIgnoreAttribute]
        public string ID
        {
            get
            {
                return "0";
            }
            set
            {
            }
        }

        //private list of all existing ids
        [XmlIgnoreAttribute]
        private static List<string> ms_arrExistingTeilaufloesungId;

        [XmlIgnoreAttribute]
        public static List<string> ExistingTeilaufloesungId {
            get {
                return ms_arrExistingTeilaufloesungId;
            }

            set {
                ms_arrExistingTeilaufloesungId = value;
            }
        }

        public bool IsUniqueTeilaufloesungId(string id)
        {
            // Nur beim ersten Start oder wenn die Liste gelöscht wurde
            if (ExistingTeilaufloesungId == null)
            {
                ExistingTeilaufloesungId = new List<string>();

                // Daten sammeln (kompakt)
                if (AllRangierstrassen != null) for (int i = 0, noLimit = AllRangierstrassen.Length; i < noLimit; i++) { ESTWRootRangierstrasse r = AllRangierstrassen[i]; if (r.Fahrwegaufloesung != null) for (int j=0, noLimit2= r.Fahrwegaufloesung.Length; j < noLimit2; j++) ExistingTeilaufloesungId.Add(r.Fahrwegaufloesung[j].ID); }
                if (AllZugstrassen != null) for (int i =0, noLimit=AllZugstrassen.Length; i < noLimit; i++) { ESTWRootZugstrasse z = AllZugstrassen[i]; if (z.Fahrwegaufloesung != null) for (int j =0,noLimit2= z.Fahrwegaufloesung.Length; j < noLimit2; j++) ExistingTeilaufloesungId.Add(z.Fahrwegaufloesung[j].ID); }
                if (AllBlockabschnitte != null) for (int i=0,noLimit=AllBlockabschnitte.Length; i < noLimit; i++) { ESTWRootBlockabschnitt b = AllBlockabschnitte[i]; if (b.Fahrwegaufloesung != null) for (int j=0,noLimit2= b.Fahrwegaufloesung.Length; j < noLimit2; j++) ExistingTeilaufloesungId.Add(b.Fahrwegaufloesung[j].ID); }
                if (AllMittelweichenTeilFahrstrassen != null) for (int i=0,noLimit=AllMittelweichenTeilFahrstrassen.Length; i < noLimit; i++) { ESTWRootMittelweichenTeilFahrstrasse m = AllMittelweichenTeilFahrstrassen[i]; if (m.Fahrwegaufloesung != null) for (int j=0,noLimit2= m.Fahrwegaufloesung.Length; j < noLimit2; j++) ExistingTeilaufloesungId.Add(m.Fahrwegaufloesung[j].ID); }
            }

            // Prüfung: Kommt die ID höchstens einmal vor?
            int firstIndex = ExistingTeilaufloesungId.IndexOf(id);
            if (firstIndex == ExistingTeilaufloesungId.LastIndexOf(id))
            {
                return true;
            }
            return false;
        }

        public void CopyClipboard()
        {
            DataFormats.Format format = DataFormats.GetFormat(GetType().ToString());
            var cl = new ESTWRoot(Name, Stellbefehl, ESTWSimulation, OberleitungExist);
            DataObject dataObj = new DataObject(format.Name, cl);
            Clipboard.SetDataObject(dataObj);
        }

        public void CutClipboard()
        {
            CopyClipboard();
            Default();
        }

        public void PasteClipboard()
        {
            DataFormats.Format format = DataFormats.GetFormat(GetType().ToString());
            IDataObject dataObj = Clipboard.GetDataObject();
            if (dataObj != null)
            {
                string[] formats = dataObj.GetFormats(false);
                for (int i = 0, noLimit = formats.Length; i < noLimit; i++)
                {
                    if (formats[i] == GetType().ToString())
                    {
                        var cl = (ESTWRoot)dataObj.GetData(format.Name);
                        Paste(cl.Name, cl.Stellbefehl, cl.ESTWSimulation, cl.OberleitungExist);
                        break;
                    }
                }
            }
        }

        public bool IsValid(Object enclosingObject)
        {
            if (ESTWSpurplanEditor.Form1.EstwExist == false)
            {
                return false;
            }

            if (Name == null)
            {
                return false;
            }

            if (Name.Length == 0)
            {
                return false;
            }

            if (IsUniqueName(Name) == false)
            {
                return false;
            }

            if (GUID == null)
            {
                return false;
            }

            if (GUID.Length == 0)
            {
                return false;
            }

            if (IsValidGuid(GUID) == false)
            {
                return false;
            }

            if (Kurzbezeichnung == null)
            {
                return false;
            }

            if (Kurzbezeichnung.Length == 0)
            {
                return false;
            }

            if (Stellbefehl == null)
            {
                return false;
            }

            if (Stellbefehl.Length == 0)
            {
                return false;
            }

            if (IsValidStellbefehl(Stellbefehl) == false)
            {
                return false;
            }

            return true;
        }

        private bool IsValidStellbefehl(string strStellbefehl)
        {
            if (strStellbefehl == null)
            {
                throw new ArgumentNullException();
            }
            if (strStellbefehl.Length == 0)
            {
                return false;
            }
            try
            {
                int n = int.Parse(strStellbefehl);
                if (n > 0 && n <= 99)
                {
                    return true;
                }
            }
            catch (Exception)
            {
                // User paste invalid data
            }
            return false;
        }

        private bool IsValidGuid(string p)
        {
            try
            {
                System.Guid guid = new System.Guid(p);
                if (guid != System.Guid.Empty)
                {
                    return true;
                }
            }
            catch (Exception)
            {
                // User paste invalid data
            }
            return false;
        }

        public bool IsValidUri(string strValidUri)
        {
            if (strValidUri == null)
            {
                throw new ArgumentNullException();
            }

            if (strValidUri.Length == 0)
            {
                return false;
            }

            try
            {
                string strUri = "http://www." + strValidUri + "/";

                Uri myUri1 = new Uri(strUri);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool IsValidIpPort(string strIpPort)
        {
            if (strIpPort == null)
            {
                throw new ArgumentNullException();
            }

            if (strIpPort.Length == 0)
            {
                return false;
            }

            try
            {
                int n = int.Parse(strIpPort);
                if (n >= 1024 && n <= 65535)
                {
                    return true;
                }
            }
            catch (Exception)
            {
                // User paste invalid data
            }
            return false;
        }

        /*
         * Section "getter" 
         */

        public int FindHwPort(string hwPortId)
        {
            if (AllHWPorts == null)
            {
                return -1;
            }

            int count = AllHWPorts.Length;
            for (int n = 0; n < count; n++)
            {
                if (AllHWPorts[n].ID == hwPortId)
                {
                    return n;
                }
            }
            return -1;
        }

        //strHWDLLId = Anzegieger_SHP_1.Kanal_1
        public int FindHwDll(string hwdllid)
        {
            if (AllHWDLLs == null)
            {
                return -1;
            }

            int count = AllHWDLLs.Length;
            for (int n = 0; n < count; n++)
            {
                ESTWRootHWDLLChannel[] channels = AllHWDLLs[n].Channels;
                if (channels != null)
                {
                    for (int i = 0, noLimit = channels.Length; i < noLimit; i++)
                    {
                        ESTWRootHWDLLChannel chl = channels[i];
                        if (chl.Name == hwdllid)
                        {
                            return n;
                        }
                    }
                }
            }
            return -1;
        }

        public int FindMittelweichenTeilfahrstr(string mittelweichenTeilfahrstrId)
        {
            if (AllMittelweichenTeilFahrstrassen == null)
            {
                return -1;
            }

            int count = AllMittelweichenTeilFahrstrassen.Length;
            for (int n = 0; n < count; n++)
            {
                if (AllMittelweichenTeilFahrstrassen[n].ID == mittelweichenTeilfahrstrId)
                {
                    return n;
                }
            }
            return -1;
        }

        public int FindZugnummerngruppe(string zugnummerngruppenId)
        {
            if (AllZNGruppen == null)
            {
                return -1;
            }

            int count = AllZNGruppen.Length;
            for (int n = 0; n < count; n++)
            {
                if (AllZNGruppen[n].ID == zugnummerngruppenId)
                {
                    return n;
                }
            }
            return -1;
        }
        
        public int FindWeiche(string weichengruppenId)
        {
            if (AllWeichengruppen == null)
            {
                return -1;
            }

            int count = AllWeichengruppen.Length;
            for (int n = 0; n < count; n++)
            {
                if (AllWeichengruppen[n].ID == weichengruppenId)
                {
                    return n;
                }
            }
            return -1;
        }


        public int FindZugstrasse(string zugstrassenId)
        {
            if (AllZugstrassen == null)
            {
                return -1;
            }

            int count = AllZugstrassen.Length;
            for (int n = 0; n < count; n++)
            {
                if (AllZugstrassen[n].ID == zugstrassenId)
                {
                    return n;
                }
            }
            return -1;
        }

        public int FindRangierstrasse(string rangierstrassenId)
        {
            if (AllRangierstrassen == null)
            {
                return -1;
            }

            int count = AllRangierstrassen.Length;
            for (int n = 0; n < count; n++)
            {
                if (AllRangierstrassen[n].ID == rangierstrassenId)
                {
                    return n;
                }
            }
            return -1;
        }

        public int FindBlockabschnitt(string blockabschnittId)
        {
            if (AllBlockabschnitte == null)
            {
                return -1;
            }

            int count = AllBlockabschnitte.Length;
            for (int n = 0; n < count; n++)
            {
                if (AllBlockabschnitte[n].ID == blockabschnittId)
                {
                    return n;
                }
            }
            return -1;
        }

        public int FindExtFlankenschutz(string extFlankenschutzId)
        {
            if (All_Ext_FlankenschutzAnforderungen == null)
            {
                return -1;
            }

            int count = All_Ext_FlankenschutzAnforderungen.Length;
            for (int n = 0; n < count; n++)
            {
                if (All_Ext_FlankenschutzAnforderungen[n].ID == extFlankenschutzId)
                {
                    return n;
                }
            }
            return -1;
        }

        public int FindExtDWeg(string extDWegId)
        {
            if (All_Ext_DWegAnforderungen == null)
            {
                return -1;
            }

            int count = All_Ext_DWegAnforderungen.Length;
            for (int n = 0; n < count; n++)
            {
                if (All_Ext_DWegAnforderungen[n].ID == extDWegId)
                {
                    return n;
                }
            }
            return -1;
        }

        public int FindSignal(string signalId)
        {
            if (AllSignalgruppen == null)
            {
                return -1;
            }

            int count = AllSignalgruppen.Length;
            for (int n = 0; n < count; n++)
            {
                if (AllSignalgruppen[n].ID == signalId)
                {
                    return n;
                }
            }
            return -1;
        }

        public int FindRelaisblockGruppe(string relaisblockgruppenId)
        {
            if (AllRelaisBlockgruppen == null)
            {
                return -1;
            }

            int count = AllRelaisBlockgruppen.Length;
            for (int n = 0; n < count; n++)
            {
                if (AllRelaisBlockgruppen[n].ID == relaisblockgruppenId)
                {
                    return n;
                }
            }
            return -1;
        }

        public int FindErlaubnisGruppe(string erlaubnisId)
        {
            if (AllErlaubnisgruppen == null)
            {
                return -1;
            }

            int count = AllErlaubnisgruppen.Length;
            for (int n = 0; n < count; n++)
            {
                if (AllErlaubnisgruppen[n].ID == erlaubnisId)
                {
                    return n;
                }
            }
            return -1;
        }

        public int FindBahnuebergangGruppe(string bahnuebergangId)
        {
            if (AllBahnuebergangsgruppen == null)
            {
                return -1;
            }

            int count = AllBahnuebergangsgruppen.Length;
            for (int n = 0; n < count; n++)
            {
                if (AllBahnuebergangsgruppen[n].ID == bahnuebergangId)
                {
                    return n;
                }
            }
            return -1;
        }

        public int FindLokPort(string lokPortId)
        {
            if (AllLOKPorts == null)
            {
                return -1;
            }

            int count = AllLOKPorts.Length;
            for (int n = 0; n < count; n++)
            {
                if (AllLOKPorts[n].ID == lokPortId)
                {
                    return n;
                }
            }
            return -1;
        }

        public int FindFahrstrGruppe(string fahrstrId)
        {
            if (AllFahrstrassengruppen == null)
            {
                return -1;
            }

            int count = AllFahrstrassengruppen.Length;
            for (int n = 0; n < count; n++)
            {
                if (AllFahrstrassengruppen[n].ID == fahrstrId)
                {
                    return n;
                }
            }
            return -1;
        }

        public int FindGleisGruppe(string gleisgruppenId)
        {
            if (AllGleisgruppen == null)
            {
                return -1;
            }

            int count = AllGleisgruppen.Length;
            for (int n = 0; n < count; n++)
            {
                if (AllGleisgruppen[n].ID == gleisgruppenId)
                {
                    return n;
                }
            }
            return -1;
        }

        public int FindPrellbockGruppe(string prellbockgruppenId)
        {
            if (AllPrellbockGruppen == null)
            {
                return -1;
            }

            int count = AllPrellbockGruppen.Length;
            for (int n = 0; n < count; n++)
            {
                if (AllPrellbockGruppen[n].ID == prellbockgruppenId)
                {
                    return n;
                }
            }
            return -1;
        }


        public int FindGleiskontaktGruppe(string gleiskontaktgruppenId)
        {
            if (AllGleiskontakte == null)
            {
                return -1;
            }

            int count = AllGleiskontakte.Length;
            for (int n = 0; n < count; n++)
            {
                if (AllGleiskontakte[n].ID == gleiskontaktgruppenId)
                {
                    return n;
                }
            }
            return -1;
        }

        public int FindStreckenGruppe(string streckengruppenId)
        {
            if (AllStreckengruppen == null)
            {
                return -1;
            }

            int count = AllStreckengruppen.Length;
            for (int n = 0; n < count; n++)
            {
                if (AllStreckengruppen[n].ID == streckengruppenId)
                {
                    return n;
                }
            }
            return -1;
        }


        public int FindBerueLupenbild(string id)
        {
            if (AllMonitorbilder == null)
            {
                return -1;
            }

            int count = AllMonitorbilder.Length;
            for (int n = 0; n < count; n++)
            {
                if (AllMonitorbilder[n].ID == id)
                {
                    return n;
                }
            }
            return -1;
        }

        public int FindLokCmdGruppe(string lokCmdgruppenId)
        {
            if (AllLOKKommando == null)
            {
                return -1;
            }

            int count = AllLOKKommando.Length;
            for (int n = 0; n < count; n++)
            {
                if (AllLOKKommando[n].ID == lokCmdgruppenId)
                {
                    return n;
                }
            }
            return -1;
        }

        public int FindGfmGruppe(string gfmGruppenId)
        {
            if (AllGleisfreimeldegruppen == null)
            {
                return -1;
            }

            int count = AllGleisfreimeldegruppen.Length;
            for (int n = 0; n < count; n++)
            {
                if (AllGleisfreimeldegruppen[n].ID == gfmGruppenId)
                {
                    return n;
                }
            }
            return -1;
        }

        public int FindRichtungswechselGruppe(string richtungswechselgruppenId)
        {
            if (AllRichtungswechselGruppen == null)
            {
                return -1;
            }

            int count = AllRichtungswechselGruppen.Length;
            for (int n = 0; n < count; n++)
            {
                if (AllRichtungswechselGruppen[n].ID == richtungswechselgruppenId)
                {
                    return n;
                }
            }
            return -1;
        }

        public int FindSchaltmittelGruppe(string schaltmittelgruppenId)
        {
            if (AllSchaltmittel == null)
            {
                return -1;
            }

            int count = AllSchaltmittel.Length;
            for (int n = 0; n < count; n++)
            {
                if (AllSchaltmittel[n].ID == schaltmittelgruppenId)
                {
                    return n;
                }
            }
            return -1;
        }

        public string GetTreeviewStringFromTeilaufloesungId(string teilaufloesungId)
        {
            if (AllBlockabschnitte != null)
            {
                for (int k = 0, noLimit = AllBlockabschnitte.Length; k < noLimit; k++)
                {
                    ESTWRootBlockabschnitt tmpAbschn = AllBlockabschnitte[k];
                    ESTWRootBlockabschnittTeilaufloesung[] tmpAArr = tmpAbschn.Fahrwegaufloesung;
                    if(tmpAArr!=null)

                    for (int l = 0, noLimit2 = tmpAArr.Length; l < noLimit2; l++)
                    {
                        ESTWRootBlockabschnittTeilaufloesung tmpAufloe = tmpAArr[l];
                        if (tmpAufloe.ID == teilaufloesungId)
                        {
                            return "BA" + k + "BAAufloesung" + l;
                        }
                    }
                }
            }

            if (AllRangierstrassen != null)
            {
                for (int k = 0, noLimit = AllRangierstrassen.Length; k < noLimit; k++)
                {
                    ESTWRootRangierstrasse tmpRangierstrasse = AllRangierstrassen[k];
                    ESTWRootRangierstrasseTeilaufloesung[] tmpAArr = tmpRangierstrasse.Fahrwegaufloesung;
                    if (tmpAArr != null)
                        for (int l = 0, noLimit2 = tmpAArr.Length; l < noLimit2; l++)
                        {
                            ESTWRootRangierstrasseTeilaufloesung tmpAufloe = tmpAArr[l];
                            if (tmpAufloe.ID == teilaufloesungId)
                            {
                                return "Rg" + k + "RgAufloesung" + l;
                            }
                        }
                }
            }

            if (AllMittelweichenTeilFahrstrassen != null)
            {
                for (int k = 0, noLimit = AllMittelweichenTeilFahrstrassen.Length; k < noLimit; k++)
                {
                    ESTWRootMittelweichenTeilFahrstrasse tmpMWTF = AllMittelweichenTeilFahrstrassen[k];
                    ESTWRootMittelweichenTeilFahrstrasseTeilaufloesung[] tmpAArr = tmpMWTF.Fahrwegaufloesung;
                    if (tmpAArr != null)
                        for (int l = 0, noLimit2 = tmpAArr.Length; l < noLimit2; l++)
                        {
                            ESTWRootMittelweichenTeilFahrstrasseTeilaufloesung tmpAufloe = tmpAArr[l];
                            if (tmpAufloe.ID == teilaufloesungId)
                            {
                                return "MWTF" + k + "MWTFAufloesung" + l;
                            }
                        }
                }
            }

            if (AllZugstrassen != null)
            {
                for (int k = 0, noLimit = AllZugstrassen.Length; k < noLimit; k++)
                {
                    ESTWRootZugstrasse tmpZug = AllZugstrassen[k];
                    ESTWRootZugstrasseTeilaufloesung[] tmpAArr = tmpZug.Fahrwegaufloesung;
                    if (tmpAArr != null)
                        for (int l = 0, noLimit2 = tmpAArr.Length; l < noLimit2; l++)
                        {
                            ESTWRootZugstrasseTeilaufloesung tmpAufloe = tmpAArr[l];
                            if (tmpAufloe.ID == teilaufloesungId)
                            {
                                return "Zug" + k + "ZugAufloesung" + l;
                            }
                        }
                }
            }

            return null;
        }

        public string[] FindTeilaufloesungen(string teilaufloesungId)
        {
            if (AllBlockabschnitte != null)
            {
                for (int k = 0, noLimit = AllBlockabschnitte.Length; k < noLimit; k++)
                {
                    ESTWRootBlockabschnitt tmpAbschn = AllBlockabschnitte[k];
                    ESTWRootBlockabschnittTeilaufloesung[] tmpAArr = tmpAbschn.Fahrwegaufloesung;
                    if (tmpAArr != null)
                    {
                        for (int l = 0, count = tmpAArr.Length; l < count; l++)
                        {
                            ESTWRootBlockabschnittTeilaufloesung tmpAufloe = tmpAArr[l];
                            if (tmpAufloe.ID == teilaufloesungId)
                            {
                                string[] strReturn = new string[tmpAArr.Length];
                                for (int n = 0; n < count; n++)
                                {
                                    strReturn[n] = "[" + tmpAArr[n].ID + "] " + tmpAArr[n].Item;
                                }
                                return strReturn;
                            }
                        }
                    }
                }
            }

            if (AllRangierstrassen != null)
            {
                for (int k = 0, noLimit = AllRangierstrassen.Length; k < noLimit; k++)
                {
                    ESTWRootRangierstrasse tmpRangierstrasse = AllRangierstrassen[k];
                    ESTWRootRangierstrasseTeilaufloesung[] tmpAArr = tmpRangierstrasse.Fahrwegaufloesung;
                    if (tmpAArr != null)
                    {
                        for (int l = 0, count = tmpAArr.Length; l < count; l++)
                        {
                            ESTWRootRangierstrasseTeilaufloesung tmpAufloe = tmpAArr[l];
                            if (tmpAufloe.ID == teilaufloesungId)
                            {
                                string[] strReturn = new string[tmpAArr.Length];
                                for (int n = 0; n < count; n++)
                                {
                                    strReturn[n] = "[" + tmpAArr[n].ID + "] " + tmpAArr[n].Item;
                                }
                                return strReturn;
                            }
                        }
                    }
                }
            }

            if (AllMittelweichenTeilFahrstrassen != null)
            {
                for (int k = 0, noLimit = AllMittelweichenTeilFahrstrassen.Length; k < noLimit; k++)
                {
                    ESTWRootMittelweichenTeilFahrstrasse tmpMWTF = AllMittelweichenTeilFahrstrassen[k];
                    ESTWRootMittelweichenTeilFahrstrasseTeilaufloesung[] tmpAArr = tmpMWTF.Fahrwegaufloesung;
                    if (tmpAArr != null)
                    {
                        for (int l = 0, count = tmpAArr.Length; l < count; l++)
                        {
                            ESTWRootMittelweichenTeilFahrstrasseTeilaufloesung tmpAufloe = tmpAArr[l];
                            if (tmpAufloe.ID == teilaufloesungId)
                            {
                                string[] strReturn = new string[tmpAArr.Length];
                                for (int n = 0; n < count; n++)
                                {
                                    strReturn[n] = "[" + tmpAArr[n].ID + "] " + tmpAArr[n].Item;
                                }
                                return strReturn;
                            }
                        }
                    }
                }
            }

            if (AllZugstrassen != null)
            {
                for (int k = 0, noLimit = AllZugstrassen.Length; k < noLimit; k++)
                {
                    ESTWRootZugstrasse tmpZug = AllZugstrassen[k];
                    ESTWRootZugstrasseTeilaufloesung[] tmpAArr = tmpZug.Fahrwegaufloesung;
                    if (tmpAArr != null)
                    {
                        for (int l = 0, count = tmpAArr.Length; l < count; l++)
                        {
                            ESTWRootZugstrasseTeilaufloesung tmpAufloe = tmpAArr[l];
                            if (tmpAufloe.ID == teilaufloesungId)
                            {
                                string[] strReturn = new string[tmpAArr.Length];
                                for (int n = 0; n < count; n++)
                                {
                                    strReturn[n] = "[" + tmpAArr[n].ID + "] " + tmpAArr[n].Item;
                                }
                                return strReturn;
                            }
                        }
                    }
                }
            }
            return null;
        }

        public object GetObjFRomId(string strId)
        {
            object tmp = null;
            if (strId.StartsWith("ZN"))
            {
                int i = FindZugnummerngruppe(strId);

                if (i >= 0)
                {
                    tmp = AllZNGruppen[i];
                }
            }
            else if (strId.StartsWith("LK"))
            {
                int i = FindLokCmdGruppe(strId);

                if (i >= 0)
                {
                    tmp = AllLOKKommando[i];
                }
            }
            else if (strId.StartsWith("PB"))
            {
                int i = FindPrellbockGruppe(strId);

                if (i >= 0)
                {
                    tmp = AllPrellbockGruppen[i];
                }
            }
            else if (strId.StartsWith("RW"))
            {
                int i = FindRichtungswechselGruppe(strId);

                if (i >= 0)
                {
                    tmp = AllRichtungswechselGruppen[i];
                }
            }
            else if (strId.StartsWith("SM"))
            {
                int i = FindSchaltmittelGruppe(strId);

                if (i >= 0)
                {
                    tmp = AllSchaltmittel[i];
                }
            }
            else if (strId.StartsWith("ST"))
            {
                int i = FindStreckenGruppe(strId);

                if (i >= 0)
                {
                    tmp = AllStreckengruppen[i];
                }
            }
            else if (strId.StartsWith("LB"))
            {
                int i = FindBerueLupenbild(strId);

                if (i >= 0)
                {
                    tmp = AllMonitorbilder[i];
                }
            }
            else if (strId.StartsWith("BB"))
            {
                int i = FindBerueLupenbild(strId);

                if (i >= 0)
                {
                    tmp = AllMonitorbilder[i];
                }
            }
            else if (strId.StartsWith("TA"))
            {
                bool bFound = false;
                if (AllBlockabschnitte != null && AllBlockabschnitte.Length > 0)
                {
                    for (int i = 0, count1 = AllBlockabschnitte.Length; i < count1; i++)
                    {
                        if (AllBlockabschnitte[i].Fahrwegaufloesung != null && AllBlockabschnitte[i].Fahrwegaufloesung.Length > 0)
                        {
                            for (int j = 0, count2 = AllBlockabschnitte[i].Fahrwegaufloesung.Length; j < count2; j++)
                            {
                                if (AllBlockabschnitte[i].Fahrwegaufloesung[j].ID == strId)
                                {
                                    tmp = AllBlockabschnitte[i].Fahrwegaufloesung[j];
                                    bFound = true;
                                    break;
                                }
                            }
                        }
                        if (bFound)
                        {
                            break;
                        }
                    }
                }
                if (!bFound && AllMittelweichenTeilFahrstrassen != null && AllMittelweichenTeilFahrstrassen.Length > 0)
                {
                    for (int i = 0, count1 = AllMittelweichenTeilFahrstrassen.Length; i < count1; i++)
                    {
                        if (AllMittelweichenTeilFahrstrassen[i].Fahrwegaufloesung != null && AllMittelweichenTeilFahrstrassen[i].Fahrwegaufloesung.Length > 0)
                        {
                            for (int j = 0, count2 = AllMittelweichenTeilFahrstrassen[i].Fahrwegaufloesung.Length; j < count2; j++)
                            {
                                if (AllMittelweichenTeilFahrstrassen[i].Fahrwegaufloesung[j].ID == strId)
                                {
                                    tmp = AllMittelweichenTeilFahrstrassen[i].Fahrwegaufloesung[j];
                                    bFound = true;
                                    break;
                                }
                            }
                        }
                        if (bFound)
                        {
                            break;
                        }
                    }
                }

                if (!bFound && AllRangierstrassen != null && AllRangierstrassen.Length > 0)
                {
                    for (int i = 0, count1 = AllRangierstrassen.Length; i < count1; i++)
                    {
                        if (AllRangierstrassen[i].Fahrwegaufloesung != null && AllRangierstrassen[i].Fahrwegaufloesung.Length > 0)
                        {
                            for (int j = 0, count2 = AllRangierstrassen[i].Fahrwegaufloesung.Length; j < count2; j++)
                            {
                                if (AllRangierstrassen[i].Fahrwegaufloesung[j].ID == strId)
                                {
                                    tmp = AllRangierstrassen[i].Fahrwegaufloesung[j];
                                    bFound = true;
                                    break;
                                }
                            }
                        }
                        if (bFound)
                        {
                            break;
                        }
                    }
                }

                if (!bFound && AllZugstrassen != null && AllZugstrassen.Length > 0)
                {
                    for (int i = 0, count1 = AllZugstrassen.Length; i < count1; i++)
                    {
                        if (AllZugstrassen[i].Fahrwegaufloesung != null && AllZugstrassen[i].Fahrwegaufloesung.Length > 0)
                        {
                            for (int j = 0, count2 = AllZugstrassen[i].Fahrwegaufloesung.Length; j < count2; j++)
                            {
                                if (AllZugstrassen[i].Fahrwegaufloesung[j].ID == strId)
                                {
                                    tmp = AllZugstrassen[i].Fahrwegaufloesung[j];
                                    bFound = true;
                                    break;
                                }
                            }
                        }
                        if (bFound)
                        {
                            break;
                        }
                    }
                }
            }
            else if (strId.StartsWith("BLG"))
            {
                int i = FindRelaisblockGruppe(strId);

                if (i >= 0)
                {
                    tmp = AllRelaisBlockgruppen[i];
                }
            }
            else if (strId.StartsWith("BUE"))
            {
                int i = FindBahnuebergangGruppe(strId);

                if (i >= 0)
                {
                    tmp = AllBahnuebergangsgruppen[i];
                }
            }
            else if (strId.StartsWith("ERL"))
            {
                int i = FindErlaubnisGruppe(strId);

                if (i >= 0)
                {
                    tmp = AllErlaubnisgruppen[i];
                }
            }
            else if (strId.StartsWith("BA"))
            {
                int i = FindBlockabschnitt(strId);

                if (i >= 0)
                {
                    tmp = AllBlockabschnitte[i];
                }
            }
            else if (strId.StartsWith("DW"))
            {
                int i = FindExtDWeg(strId);

                if (i >= 0)
                {
                    tmp = All_Ext_DWegAnforderungen[i];
                }
            }
            else if (strId.StartsWith("FL"))
            {
                int i = FindExtFlankenschutz(strId);

                if (i >= 0)
                {
                    tmp = All_Ext_FlankenschutzAnforderungen[i];
                }
            }
            else if (strId.StartsWith("R"))
            {
                int i = FindRangierstrasse(strId);

                if (i >= 0)
                {
                    tmp = AllRangierstrassen[i];
                }
            }
            else if (strId.StartsWith("M"))
            {
                int i = FindMittelweichenTeilfahrstr(strId);

                if (i >= 0)
                {
                    tmp = AllMittelweichenTeilFahrstrassen[i];
                }
            }
            else if (strId.StartsWith("Z"))
            {
                int i = FindZugstrasse(strId);

                if (i >= 0)
                {
                    tmp = AllZugstrassen[i];
                }
            }
            else if (strId.StartsWith("B"))
            {
                int i = FindGfmGruppe(strId);

                if (i >= 0)
                {
                    tmp = AllGleisfreimeldegruppen[i];
                }
            }
            else if (strId.StartsWith("F"))
            {
                int i = FindFahrstrGruppe(strId);

                if (i >= 0)
                {
                    tmp = AllFahrstrassengruppen[i];
                }
            }
            else if (strId.StartsWith("W"))
            {
                int i = FindWeiche(strId);

                if (i >= 0)
                {
                    tmp = AllWeichengruppen[i];
                }
            }
            else if (strId.StartsWith("G"))
            {
                int i = FindGleisGruppe(strId);

                if (i >= 0)
                {
                    tmp = AllGleisgruppen[i];
                }
            }
            else if (strId.StartsWith("K"))
            {
                int i = FindGleiskontaktGruppe(strId);

                if (i >= 0)
                {
                    tmp = AllGleiskontakte[i];
                }
            }
            else if (strId.StartsWith("S"))
            {
                int i = FindSignal(strId);

                if (i >= 0)
                {
                    tmp = AllSignalgruppen[i];
                }
            }
            return tmp;
        }

        public string GetTreeviewStringFRomId(string strId)
        {
            string strTreeStr = null;
            if (strId.StartsWith("TA"))
            {
                strTreeStr = GetTreeviewStringFromTeilaufloesungId(strId);
            }
            else if (strId.StartsWith("ZN"))
            {
                int i = FindZugnummerngruppe(strId);

                if (i >= 0)
                {
                    strTreeStr = "ZNGruppen" + i;
                }
            }
            else if (strId.StartsWith("HW"))
            {
                int i = FindHwPort(strId);

                if (i >= 0)
                {
                    strTreeStr = "HWPorts" + i;
                }
            }
            else if (strId.StartsWith("PB"))
            {
                int i = FindPrellbockGruppe(strId);

                if (i >= 0)
                {
                    strTreeStr = "Prellbockgruppen" + i;
                }
            }
            else if (strId.StartsWith("RW"))
            {
                int i = FindRichtungswechselGruppe(strId);

                if (i >= 0)
                {
                    strTreeStr = "Richtungswechselgruppen" + i;
                }
            }
            else if (strId.StartsWith("SM"))
            {
                int i = FindSchaltmittelGruppe(strId);

                if (i >= 0)
                {
                    strTreeStr = "Schaltmittel" + i;
                }
            }
            else if (strId.StartsWith("ST"))
            {
                int i = FindStreckenGruppe(strId);

                if (i >= 0)
                {
                    strTreeStr = "Streckengruppen" + i;
                }
            }
            else if (strId.StartsWith("BLG"))
            {
                int i = FindRelaisblockGruppe(strId);

                if (i >= 0)
                {
                    strTreeStr = "RelaisBlockgruppen" + i;
                }
            }
            else if (strId.StartsWith("BUE"))
            {
                int i = FindBahnuebergangGruppe(strId);

                if (i >= 0)
                {
                    strTreeStr = "Bahnuebergang" + i;
                }
            }
            else if (strId.StartsWith("ERL"))
            {
                int i = FindErlaubnisGruppe(strId);

                if (i >= 0)
                {
                    strTreeStr = "Erlaubnisgruppen" + i;
                }
            }
            else if (strId.StartsWith("BA"))
            {
                int i = FindBlockabschnitt(strId);

                if (i >= 0)
                {
                    strTreeStr = "Blockabschnitt" + i;
                }
            }
            else if (strId.StartsWith("R"))
            {
                int i = FindRangierstrasse(strId);

                if (i >= 0)
                {
                    strTreeStr = "Rangierstrassen" + i;
                }
            }
            else if (strId.StartsWith("M"))
            {
                int i = FindMittelweichenTeilfahrstr(strId);

                if (i >= 0)
                {
                    strTreeStr = "MWTF" + i;
                }
            }
            else if (strId.StartsWith("Z"))
            {
                int i = FindZugstrasse(strId);

                if (i >= 0)
                {
                    strTreeStr = "Zugstrassen" + i;
                }
            }
            else if (strId.StartsWith("B"))
            {
                int i = FindGfmGruppe(strId);

                if (i >= 0)
                {
                    strTreeStr = "Gleisfreimeldegruppen" + i;
                }
            }
            else if (strId.StartsWith("F"))
            {
                int i = FindFahrstrGruppe(strId);

                if (i >= 0)
                {
                    strTreeStr = "Fahrstrassenelement" + i;
                }
            }
            else if (strId.StartsWith("W"))
            {
                int i = FindWeiche(strId);

                if (i >= 0)
                {
                    strTreeStr = "Weiche" + i;
                }
            }
            else if (strId.StartsWith("G"))
            {
                int i = FindGleisGruppe(strId);

                if (i >= 0)
                {
                    strTreeStr = "Gleis" + i;
                }
            }
            else if (strId.StartsWith("K"))
            {
                int i = FindGleiskontaktGruppe(strId);

                if (i >= 0)
                {
                    strTreeStr = "Gleiskontaktgruppen" + i;
                }
            }
            else if (strId.StartsWith("S"))
            {
                int i = FindSignal(strId);

                if (i >= 0)
                {
                    strTreeStr = "Signale" + i;
                }
            }
            else if (strId.StartsWith("LK"))
            {
                int i = FindLokCmdGruppe(strId);

                if (i >= 0)
                {
                    strTreeStr = "LOKKommando" + i;
                }
            }
            else if (strId.StartsWith("DLL"))
            {
                int i = FindHwDll(strId);

                if (i >= 0)
                {
                    strTreeStr = "HWDLL" + i;
                }
            }
            return strTreeStr;
        }

        // Returns an array of references to this hwport
        public object[] GetReferencesHwPort(string hwPortId)
        {
            List<IValidate> lstValidate = new List<IValidate>();

            if (AllWeichengruppen != null)
            {
                int noLimit = AllWeichengruppen.Length;
                for (int i = 0; i < noLimit; i++)
                {
                    ESTWRootWeichengruppe tmp = AllWeichengruppen[i];
                    if (tmp.HWPort == hwPortId || tmp.HWPortEndlageLinksKreuzungPosErreicht == hwPortId || tmp.HWPortRechtsAbzweigPosErreicht == hwPortId)
                    {
                        lstValidate.Add(tmp);
                    }
                }
            }

            if (AllSignalgruppen != null)
            {
                int noLimit = AllSignalgruppen.Length;
                for (int i = 0; i < noLimit; i++)
                {
                    ESTWRootSignalgruppe tmp = AllSignalgruppen[i];
                    if (tmp.HWPort == hwPortId)
                    {
                        lstValidate.Add(tmp);
                    }
                }
            }

            if (AllSchaltmittel != null)
            {
                int noLimit = AllSchaltmittel.Length;
                for (int i = 0; i < noLimit; i++)
                {
                    ESTWRootSchaltmittel tmp = AllSchaltmittel[i];
                    if (tmp.HWPort == hwPortId)
                    {
                        lstValidate.Add(tmp);
                    }
                }
            }

            if (AllBahnuebergangsgruppen != null)
            {
                int noLimit = AllBahnuebergangsgruppen.Length;
                for (int i = 0; i < noLimit; i++)
                {
                    ESTWRootBahnuebergangsgruppe tmp = AllBahnuebergangsgruppen[i];
                    if (tmp.HWPortStrassensignal1 == hwPortId || tmp.HWPortAusfahrtSchranke1 == hwPortId || tmp.HWPortAusfahrtSchranke2 == hwPortId || tmp.HWPortSchranke1 == hwPortId || tmp.HWPortSchranke2 == hwPortId || tmp.HWPortStrassensignal2 == hwPortId)
                    {
                        lstValidate.Add(tmp);
                    }
                }
            }

            if (AllGleisfreimeldegruppen != null)
            {
                int noLimit = AllGleisfreimeldegruppen.Length;
                for (int i = 0; i < noLimit; i++)
                {
                    ESTWRootGleisfreimeldegruppe tmp = AllGleisfreimeldegruppen[i];
                    if (tmp.HWPort == hwPortId)
                    {
                        lstValidate.Add(tmp);
                    }
                }
            }

            if (AllZNGruppen != null)
            {
                int noLimit = AllZNGruppen.Length;
                for (int i = 0; i < noLimit; i++)
                {
                    ESTWRootZNGruppe tmp = AllZNGruppen[i];
                    if (tmp.HWPort == hwPortId)
                    {
                        lstValidate.Add(tmp);
                    }
                }
            }

            if (AllRelaisBlockgruppen != null)
            {
                int noLimit = AllRelaisBlockgruppen.Length;
                for (int i = 0; i < noLimit; i++)
                {
                    ESTWRootRelaisBlockgruppe tmp = AllRelaisBlockgruppen[i];
                    if (tmp.HWPort == hwPortId)
                    {
                        lstValidate.Add(tmp);
                    }
                }
            }

            if (AllGleiskontakte != null)
            {
                int noLimit = AllGleiskontakte.Length;
                for (int i = 0; i < noLimit; i++)
                {
                    ESTWRootGleiskontakt tmp = AllGleiskontakte[i];
                    if (tmp.HWPort == hwPortId)
                    {
                        lstValidate.Add(tmp);
                    }
                }
            }

            return lstValidate.ToArray();
        }

        public enum MonitorbildTyp
        {
            Lupenbild = 0,
            Bereichsuebersicht = 1,
        }
    }

}

#pragma warning restore 1591
