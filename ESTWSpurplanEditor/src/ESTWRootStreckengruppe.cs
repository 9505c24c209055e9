using ESTW.ClientServerInterfaces.ESTWStellwerk;
namespace ESTWSpurplanEditor
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Windows.Forms;
    using System.Xml.Serialization;

    // 
    // Dieser Quellcode wurde automatisch generiert von xsd, Version=4.7.3081.0.
    // 


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootStreckengruppe : IValidate, IRemoveNextGruppe, IIconSelection, IUniqueID, IFahrstrassengruppe, IUniqueName, IUniqueStellbefehl{
        
        private bool rgStartField;
        
        private bool rgZielField;
        
        private bool zugStartField;
        
        private bool zugZielField;
        
        private string blockZustandsSpiegelungField;
        
        private string rueckblockField;
        
        private string gleisfreimeldungField;
        
        private string[] blockGleisfreimeldungenField;
        
        private string sSB1Field;
        
        private string sSB2Field;
        
        private string sSB3Field;
        
        private SignalgruppeType firstSignalgruppeField;
        
        private NextGruppeType nextGruppe1Field;
        
        private NextGruppeType nextGruppe2Field;
        
        private ESTWRootStreckengruppeType typeField;
        
        private string idField;
        
        private string nameField;
        
        private string stellbefehlField;
        
        private bool akkustischeVorRueckblockMeldungField;
        
        private ESTWRootPrellbockgruppeEinbaurichtung einbaurichtungField;
        
        private bool ausfahrsperrmelderField;
        
        private bool isAusfahrabschnittZielVerwendungField;
        
        private bool supportSelbstStellbetriebField;
        
        private bool supportZuglenkungField;
        
        private bool oberleitungExistField;

        private bool isLinksVomGleisField;

        private bool isLinksVomGleisFieldSpecified;

        private bool zNGegenGleisField;

        private bool zNGegenGleisFieldSpecified;

        private bool zNEinfahrtField;

        private bool zNEinfahrtFieldSpecified;

        private bool zNAusfahrtField;

        private bool zNAusfahrtFieldSpecified;

        private bool weichenImFahrwegExistField;

        private bool weichenImFahrwegExistFieldSpecified;

        /// <remarks/>
        public bool RgStart {
            get {
                return this.rgStartField;
            }
            set {
                this.rgStartField = value;
            }
        }
        
        /// <remarks/>
        public bool RgZiel {
            get {
                return this.rgZielField;
            }
            set {
                this.rgZielField = value;
            }
        }
        
        /// <remarks/>
        public bool ZugStart {
            get {
                return this.zugStartField;
            }
            set {
                this.zugStartField = value;
            }
        }
        
        /// <remarks/>
        public bool ZugZiel {
            get {
                return this.zugZielField;
            }
            set {
                this.zugZielField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="IDREF")]
        public string BlockZustandsSpiegelung {
            get {
                return this.blockZustandsSpiegelungField;
            }
            set {
                this.blockZustandsSpiegelungField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="IDREF")]
        public string Rueckblock {
            get {
                return this.rueckblockField;
            }
            set {
                this.rueckblockField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="IDREF")]
        public string Gleisfreimeldung {
            get {
                return this.gleisfreimeldungField;
            }
            set {
                this.gleisfreimeldungField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("BlockGleisfreimeldungen", DataType="IDREF")]
        public string[] BlockGleisfreimeldungen {
            get {
                return this.blockGleisfreimeldungenField;
            }
            set {
                this.blockGleisfreimeldungenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SSB1 {
            get {
                return this.sSB1Field;
            }
            set {
                this.sSB1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SSB2 {
            get {
                return this.sSB2Field;
            }
            set {
                this.sSB2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SSB3 {
            get {
                return this.sSB3Field;
            }
            set {
                this.sSB3Field = value;
            }
        }
        
        /// <remarks/>
        public SignalgruppeType FirstSignalgruppe {
            get {
                return this.firstSignalgruppeField;
            }
            set {
                this.firstSignalgruppeField = value;
            }
        }
        
        /// <remarks/>
        public NextGruppeType NextGruppe1 {
            get {
                return this.nextGruppe1Field;
            }
            set {
                this.nextGruppe1Field = value;
            }
        }
        
        /// <remarks/>
        public NextGruppeType NextGruppe2 {
            get {
                return this.nextGruppe2Field;
            }
            set {
                this.nextGruppe2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public ESTWRootStreckengruppeType Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="ID")]
        public string ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Stellbefehl {
            get {
                return this.stellbefehlField;
            }
            set {
                this.stellbefehlField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool AkkustischeVorRueckblockMeldung {
            get {
                return this.akkustischeVorRueckblockMeldungField;
            }
            set {
                this.akkustischeVorRueckblockMeldungField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public ESTWRootPrellbockgruppeEinbaurichtung Einbaurichtung {
            get {
                return this.einbaurichtungField;
            }
            set {
                this.einbaurichtungField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool Ausfahrsperrmelder {
            get {
                return this.ausfahrsperrmelderField;
            }
            set {
                this.ausfahrsperrmelderField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool IsAusfahrabschnittZielVerwendung {
            get {
                return this.isAusfahrabschnittZielVerwendungField;
            }
            set {
                this.isAusfahrabschnittZielVerwendungField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool SupportSelbstStellbetrieb {
            get {
                return this.supportSelbstStellbetriebField;
            }
            set {
                this.supportSelbstStellbetriebField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool SupportZuglenkung {
            get {
                return this.supportZuglenkungField;
            }
            set {
                this.supportZuglenkungField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool OberleitungExist {
            get {
                return this.oberleitungExistField;
            }
            set {
                this.oberleitungExistField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool IsLinksVomGleis {
            get {
                return this.isLinksVomGleisField;
            }
            set {
                this.isLinksVomGleisField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsLinksVomGleisSpecified {
            get {
                return this.isLinksVomGleisFieldSpecified;
            }
            set {
                this.isLinksVomGleisFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool ZNGegenGleis {
            get {
                return this.zNGegenGleisField;
            }
            set {
                this.zNGegenGleisField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ZNGegenGleisSpecified {
            get {
                return this.zNGegenGleisFieldSpecified;
            }
            set {
                this.zNGegenGleisFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool ZNEinfahrt {
            get {
                return this.zNEinfahrtField;
            }
            set {
                this.zNEinfahrtField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ZNEinfahrtSpecified {
            get {
                return this.zNEinfahrtFieldSpecified;
            }
            set {
                this.zNEinfahrtFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool ZNAusfahrt {
            get {
                return this.zNAusfahrtField;
            }
            set {
                this.zNAusfahrtField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ZNAusfahrtSpecified {
            get {
                return this.zNAusfahrtFieldSpecified;
            }
            set {
                this.zNAusfahrtFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool WeichenImFahrwegExist {
            get {
                return this.weichenImFahrwegExistField;
            }
            set {
                this.weichenImFahrwegExistField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WeichenImFahrwegExistSpecified {
            get {
                return this.weichenImFahrwegExistFieldSpecified;
            }
            set {
                this.weichenImFahrwegExistFieldSpecified = value;
            }
        }
        /// <summary>
        /// Funktion entfernt die Verbindung zur Nachbargruppe aus dem Estw-Objekt. Diese Funktion wird zpaarallel zum Löschen aufgerufen
        /// </summary>
        /// <param name="vbtyp">Connector-Typ der gelöscht werden soll</param>
        public void RemoveNextGruppe(ConnectionPoint vbtyp, Form1 form1)
        {
            if (vbtyp == ConnectionPoint.CP1)
            {
                NextGruppeType nextGrp = this.NextGruppe1;
                this.NextGruppe1 = null;
                if (nextGrp != null && !string.IsNullOrEmpty(nextGrp.Item) && !nextGrp.VerbindungMit.Equals(null))
                {
                    IRemoveNextGruppe obj = Form1.m_estwRoot.GetObjFRomId(nextGrp.Item) as IRemoveNextGruppe;
                    if (obj != null)
                    {
                        form1.RemoveConnection(obj, nextGrp.VerbindungMit);
                    }
                }
                return;
            }
            if (vbtyp == ConnectionPoint.CP2)
            {
                NextGruppeType nextGrp = this.NextGruppe2;
                this.NextGruppe2 = null;
                if (nextGrp != null && !string.IsNullOrEmpty(nextGrp.Item) && !nextGrp.VerbindungMit.Equals(null))
                {
                    IRemoveNextGruppe obj = Form1.m_estwRoot.GetObjFRomId(nextGrp.Item) as IRemoveNextGruppe;
                    if (obj != null)
                    {
                        form1.RemoveConnection(obj, nextGrp.VerbindungMit);
                    }
                }
                return;
            }
        }
        /// <summary>
        /// Erzeugt die Strecken gruppen Id für das EStellwerk-Objekt, wenn noch keine ID gesetzt ist
        /// </summary>
        /// <returns>Die kleinste freie Id</returns>
        public string CreateStreckengruppenId()
        {
            string Last = "ST999";
            //suche die kleinste freie Streckengruppen ID im esatellwerk
            for (int i = 1; i <= 999; i++)
            {
                int amount = 0;
                string isNew = "ST" + i.ToString("000");
                for (int j = 0, cnt = Form1.m_estwRoot.AllStreckengruppen.Length; j < cnt; j++)
                {
                    if (Form1.m_estwRoot.AllStreckengruppen[j].ID == isNew)
                    {
                        amount++;
                    }
                }
                if (amount == 0)
                {
                    if (this.ID == null)
                    {
                        this.ID = isNew;
                        Last = isNew;
                        break;
                    }
                    else
                    {
                        Last = isNew;
                        break;
                    }
                }
            }
            return Last;
        }

        public bool IsValid(object enclosingObject)
        {
            if (enclosingObject == null)
            {
                throw new ArgumentNullException();
            }
            if (!(enclosingObject is ESTWRoot))
            {
                throw new ArgumentException();
            }

            if (!ESTWSpurplanEditor.Form1.EstwExist)
            {
                return false;
            }

            if (this.Name == null)
            {
                return false;
            }
            if (this.Name.Length == 0)
            {
                return false;
            }
            if (!this.IsUniqueName(this.Name))
            {
                return false;
            }
            if (this.ID == null)
            {
                return false;
            }
            if (this.ID.Length == 0)
            {
                return false;
            }
            if (!this.IsUniqueID())
            {
                return false;
            }
            if (this.Stellbefehl == null)
            {
                return false;
            }
            if (this.Stellbefehl.Length == 0)
            {
                return false;
            }
            if (this.Stellbefehl != this.Stellbefehl.ToUpper())
            {
                return false;
            }
            if (!this.IsUniqueStellbefehl(this.Stellbefehl))
            {
                return false;
            }
            if (this.Gleisfreimeldung == null)
            {
                return false;
            }
            if (this.Gleisfreimeldung.Length == 0)
            {
                return false;
            }
            if (Form1.m_estwRoot.FindGfmGruppe(this.Gleisfreimeldung) < 0)
            {
                return false;
            }
            if (!this.IsValidFahrstrId(this.SSB1))
            {
                return false;
            }
            if (!this.IsValidFahrstrId(this.SSB2))
            {
                return false;
            }
            if (!this.IsValidFahrstrId(this.SSB3))
            {
                return false;
            }
            if (this.BlockGleisfreimeldungen != null)
            {
                if (!this.CheckGleisfreimeldung(this.BlockGleisfreimeldungen))
                {
                    return false;
                }
            }
            if (this.BlockZustandsSpiegelung != null)
            {
                if (this.BlockZustandsSpiegelung.Length == 0)
                {
                    return false;
                }
            }
            if (this.BlockZustandsSpiegelung != null)
            {
                if (Form1.m_estwRoot.FindErlaubnisGruppe(this.BlockZustandsSpiegelung) < 0)
                {
                    return false;
                }
            }
            if (this.Rueckblock != null)
            {
                if (this.Rueckblock.Length == 0)
                {
                    return false;
                }
            }
            if (this.Rueckblock != null)
            {
                if (!this.CheckRueckblock(this.Rueckblock))
                {
                    return false;
                }
            }
            if (this.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Undefined)
            {
                return false;
            }
            if (this.FirstSignalgruppe == null)
            {
                return false;
            }
            if (this.FirstSignalgruppe.ItemElementName == ItemChoiceType2.SignalGruppeREF && Form1.m_estwRoot.FindSignal((string)this.FirstSignalgruppe.Item) < 0)
            {
                return false;
            }

            if (this.NextGruppe1 == null)
            {
                return false;
            }
            if (this.NextGruppe2 == null)
            {
                return false;
            }

            if (this.NextGruppe1.ItemElementName == ItemChoiceType.BahnuebergangsgruppeREF && this.NextGruppe1.Item == null)
            {
                return false;
            }
            if (this.NextGruppe1.ItemElementName == ItemChoiceType.BahnuebergangsgruppeREF && Form1.m_estwRoot.FindBahnuebergangGruppe(this.NextGruppe1.Item) < 0)
            {
                return false;
            }
            if (this.NextGruppe1.ItemElementName == ItemChoiceType.FahrstrassengruppeREF && this.NextGruppe1.Item == null)
            {
                return false;
            }
            if (this.NextGruppe1.ItemElementName == ItemChoiceType.FahrstrassengruppeREF && Form1.m_estwRoot.FindFahrstrGruppe(this.NextGruppe1.Item) < 0)
            {
                return false;
            }
            if (this.NextGruppe1.ItemElementName == ItemChoiceType.GleisgruppeREF && this.NextGruppe1.Item == null)
            {
                return false;
            }
            if (this.NextGruppe1.ItemElementName == ItemChoiceType.GleisgruppeREF && Form1.m_estwRoot.FindGleisGruppe(this.NextGruppe1.Item) < 0)
            {
                return false;
            }
            if (this.NextGruppe1.ItemElementName == ItemChoiceType.GleiskontaktREF && this.NextGruppe1.Item == null)
            {
                return false;
            }
            if (this.NextGruppe1.ItemElementName == ItemChoiceType.GleiskontaktREF && Form1.m_estwRoot.FindGleiskontaktGruppe(this.NextGruppe1.Item) < 0)
            {
                return false;
            }
            if (this.NextGruppe1.ItemElementName == ItemChoiceType.PrellbockREF && this.NextGruppe1.Item == null)
            {
                return false;
            }
            if (this.NextGruppe1.ItemElementName == ItemChoiceType.PrellbockREF && Form1.m_estwRoot.FindPrellbockGruppe(this.NextGruppe1.Item) < 0)
            {
                return false;
            }
            if (this.NextGruppe1.ItemElementName == ItemChoiceType.RichtungswechselREF && this.NextGruppe1.Item == null)
            {
                return false;
            }
            if (this.NextGruppe1.ItemElementName == ItemChoiceType.RichtungswechselREF && Form1.m_estwRoot.FindRichtungswechselGruppe(this.NextGruppe1.Item) < 0)
            {
                return false;
            }
            if (this.NextGruppe1.ItemElementName == ItemChoiceType.SchaltmittelREF && this.NextGruppe1.Item == null)
            {
                return false;
            }
            if (this.NextGruppe1.ItemElementName == ItemChoiceType.SchaltmittelREF && Form1.m_estwRoot.FindSchaltmittelGruppe(this.NextGruppe1.Item) < 0)
            {
                return false;
            }
            if (this.NextGruppe1.ItemElementName == ItemChoiceType.StreckengruppeREF && this.NextGruppe1.Item == null)
            {
                return false;
            }
            if (this.NextGruppe1.ItemElementName == ItemChoiceType.StreckengruppeREF && Form1.m_estwRoot.FindStreckenGruppe(this.NextGruppe1.Item) < 0)
            {
                return false;
            }
            if (this.NextGruppe1.ItemElementName == ItemChoiceType.WeichengruppeREF && this.NextGruppe1.Item == null)
            {
                return false;
            }
            if (this.NextGruppe1.ItemElementName == ItemChoiceType.WeichengruppeREF && Form1.m_estwRoot.FindWeiche(this.NextGruppe1.Item) < 0)
            {
                return false;
            }


            if (this.NextGruppe2.ItemElementName == ItemChoiceType.BahnuebergangsgruppeREF && this.NextGruppe2.Item == null)
            {
                return false;
            }
            if (this.NextGruppe2.ItemElementName == ItemChoiceType.BahnuebergangsgruppeREF && Form1.m_estwRoot.FindBahnuebergangGruppe(this.NextGruppe2.Item) < 0)
            {
                return false;
            }
            if (this.NextGruppe2.ItemElementName == ItemChoiceType.FahrstrassengruppeREF && this.NextGruppe2.Item == null)
            {
                return false;
            }
            if (this.NextGruppe2.ItemElementName == ItemChoiceType.FahrstrassengruppeREF && Form1.m_estwRoot.FindFahrstrGruppe(this.NextGruppe2.Item) < 0)
            {
                return false;
            }
            if (this.NextGruppe2.ItemElementName == ItemChoiceType.GleisgruppeREF && this.NextGruppe2.Item == null)
            {
                return false;
            }
            if (this.NextGruppe2.ItemElementName == ItemChoiceType.GleisgruppeREF && Form1.m_estwRoot.FindGleisGruppe(this.NextGruppe2.Item) < 0)
            {
                return false;
            }
            if (this.NextGruppe2.ItemElementName == ItemChoiceType.GleiskontaktREF && this.NextGruppe2.Item == null)
            {
                return false;
            }
            if (this.NextGruppe2.ItemElementName == ItemChoiceType.GleiskontaktREF && Form1.m_estwRoot.FindGleiskontaktGruppe(this.NextGruppe2.Item) < 0)
            {
                return false;
            }
            if (this.NextGruppe2.ItemElementName == ItemChoiceType.PrellbockREF && this.NextGruppe2.Item == null)
            {
                return false;
            }
            if (this.NextGruppe2.ItemElementName == ItemChoiceType.PrellbockREF && Form1.m_estwRoot.FindPrellbockGruppe(this.NextGruppe2.Item) < 0)
            {
                return false;
            }
            if (this.NextGruppe2.ItemElementName == ItemChoiceType.RichtungswechselREF && this.NextGruppe2.Item == null)
            {
                return false;
            }
            if (this.NextGruppe2.ItemElementName == ItemChoiceType.RichtungswechselREF && Form1.m_estwRoot.FindRichtungswechselGruppe(this.NextGruppe2.Item) < 0)
            {
                return false;
            }
            if (this.NextGruppe2.ItemElementName == ItemChoiceType.SchaltmittelREF && this.NextGruppe2.Item == null)
            {
                return false;
            }
            if (this.NextGruppe2.ItemElementName == ItemChoiceType.SchaltmittelREF && Form1.m_estwRoot.FindSchaltmittelGruppe(this.NextGruppe2.Item) < 0)
            {
                return false;
            }
            if (this.NextGruppe2.ItemElementName == ItemChoiceType.StreckengruppeREF && this.NextGruppe2.Item == null)
            {
                return false;
            }
            if (this.NextGruppe2.ItemElementName == ItemChoiceType.StreckengruppeREF && Form1.m_estwRoot.FindStreckenGruppe(this.NextGruppe2.Item) < 0)
            {
                return false;
            }
            if (this.NextGruppe2.ItemElementName == ItemChoiceType.WeichengruppeREF && this.NextGruppe2.Item == null)
            {
                return false;
            }
            if (this.NextGruppe2.ItemElementName == ItemChoiceType.WeichengruppeREF && Form1.m_estwRoot.FindWeiche(this.NextGruppe2.Item) < 0)
            {
                return false;
            }

            if (this.NextGruppe1.ItemElementName == ItemChoiceType.RelaisblockgruppeREF && this.NextGruppe1.Item == null)
            {
                return false;
            }
            if (this.NextGruppe1.ItemElementName == ItemChoiceType.RelaisblockgruppeREF &&  Form1.m_estwRoot.FindRelaisblockGruppe(this.NextGruppe1.Item) < 0)
            {
                return false;
            }

            if (this.NextGruppe2.ItemElementName == ItemChoiceType.RelaisblockgruppeREF && this.NextGruppe2.Item == null)
            {
                return false;
            }
            if (this.NextGruppe2.ItemElementName == ItemChoiceType.RelaisblockgruppeREF && Form1.m_estwRoot.FindRelaisblockGruppe(this.NextGruppe2.Item) < 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Prüft ob das übergebene Ojekt vorhanden ist und der Id passt
        /// </summary>
        /// <param name="id">Id des Objektes das überprüft wird</param>
        /// <returns>true, wenn Objekt vorhanden ist</returns>
        public bool IsValidFahrstrId(string id)
        {
            bool retValue = true;

            if (string.IsNullOrEmpty(id))
            {
            }
            else
            {
                if (id.StartsWith("Z"))
                {
                    if (Form1.m_estwRoot.FindZugstrasse(id) < 0)
                    {
                        retValue = false;
                    }
                }
                else if (id.StartsWith("BA"))
                {
                    if (Form1.m_estwRoot.FindBlockabschnitt(id) < 0)
                    {
                        retValue = false;
                    }
                }
                else
                {
                    retValue = false;
                }
            }
            return retValue;
        }
        /// <summary>
        /// Prüft, ob das übergebene Objekt in der estwRoot als Fahrstraßen- oder Streckengruppe vorhanden ist
        /// </summary>
        /// <param name="spiegelung"></param>
        /// <returns></returns>
        private bool CheckRueckblock(string spiegelung)
        {
            bool retValue = Form1.m_estwRoot.FindFahrstrGruppe(spiegelung) >= 0;
            
            if (!retValue)
            {
                if (Form1.m_estwRoot.FindStreckenGruppe(spiegelung) >= 0)
                {
                    retValue = true;
                }
            }
            return retValue;
        }
        /// <summary>
        /// Prüft, ob das übergebene Objekt in der estwRoot als gfm vorhanden ist
        /// </summary>
        /// <param name="gleisfreimeldung"></param>
        /// <returns></returns>
        private bool CheckGleisfreimeldung(string[] gleisfreimeldung)
        {
            bool retValue = true;

            for (int i = 0, cnt = gleisfreimeldung.Length; i < cnt; i++)
            {
                if (Form1.m_estwRoot.FindGfmGruppe(gleisfreimeldung[i]) < 0)
                {
                    retValue = false;
                    break;
                }
            }


            return retValue;
        }

        public bool IsUniqueName(string strName)
        {
            return ESTWSpurplanEditor.Form1.m_estwRoot.IsUniqueName(strName);
        }
        public bool IsUniqueStellbefehl(string strStellbefehl)
        {
            return ESTWSpurplanEditor.Form1.m_estwRoot.IsUniqueStellbefehl(strStellbefehl);

        }
        public bool IsUniqueID()
        {
            int numberOfId = 0;
            for (int i = 0, cnt = Form1.m_estwRoot.AllStreckengruppen.Length; i < cnt; i++)
            {
                if (Form1.m_estwRoot.AllStreckengruppen[i].ID == this.ID)
                {
                    numberOfId++;
                }
            }
            return numberOfId <= 1;
        }
        public bool IsChangeable()
        {
            //dreh direkt als icon an , es gibt keinen Dialog
            return true;
        }
        [XmlIgnore]
        public ESTWRootPrellbockgruppeEinbaurichtung ChangeIcon
        {
            get
            {
                return this.Einbaurichtung;
            }
            set
            {
                this.Einbaurichtung = value;
            }
        }
    }
}
