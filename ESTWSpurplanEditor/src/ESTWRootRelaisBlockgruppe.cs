using System;
using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace ESTWSpurplanEditor {
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(AnonymousType=true)]
    public class ESTWRootRelaisBlockgruppe : IValidate, IUniqueName, IUniqueStellbefehl, IFahrstrassengruppe, IUniqueID, IRemoveNextGruppe, IIconSelection, IUniqueHwPort {

        private bool rgStartField;
        private bool rgZielField;
        private bool zugStartField;
        private bool zugZielField;
        private string hWPortField;
        private string[] eASignalHaltField;
        private string blockZustandsSpiegelungField;
        private string rueckblockField;
        private string gleisfreimeldungField;
        private string zugstrGrpField;
        private string[] blockGleisfreimeldungenField;
        private string zugnummerField;
        private NextGruppeType nextGruppe1Field;
        private NextGruppeType nextGruppe2Field;
        private ESTWRootRelaisBlockgruppeType typeField;
        private string idField;
        private string nameField;
        private string stellbefehlField;
        private bool akkustischeVorRueckblockMeldungField;
        private bool showErlaubnisfeldField;
        private Erlaubnistyp ownDrivePermissionField;
        private bool ownDrivePermissionFieldSpecified;
        private bool gfmVorblockQuelleCOMField;
        private bool gfmVorblockQuelleCOMFieldSpecified;
        private bool gfmRueckblockQuelleCOMField;
        private bool gfmRueckblockQuelleCOMFieldSpecified;
        private bool isLinksVomGleisField;
        private bool oberleitungExistField;
        private ESTWRootPrellbockgruppeEinbaurichtung einbaurichtungField;

        private bool zNGegenGleisField;

        private bool zNGegenGleisFieldSpecified;

        private bool zNEinfahrtField;

        private bool zNEinfahrtFieldSpecified;

        private bool zNAusfahrtField;

        private bool zNAusfahrtFieldSpecified;

        public bool RgStart {
            get {
                return this.rgStartField;
            }
            set {
                this.rgStartField = value;
            }
        }

        public bool RgZiel {
            get {
                return this.rgZielField;
            }
            set {
                this.rgZielField = value;
            }
        }

        public bool ZugStart {
            get {
                return this.zugStartField;
            }
            set {
                this.zugStartField = value;
            }
        }

        public bool ZugZiel {
            get {
                return this.zugZielField;
            }
            set {
                this.zugZielField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="IDREF")]
        public string HWPort {
            get {
                return this.hWPortField;
            }
            set {
                this.hWPortField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("EASignalHalt", DataType="IDREF")]
        public string[] EASignalHalt {
            get {
                return this.eASignalHaltField;
            }
            set {
                this.eASignalHaltField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="IDREF")]
        public string BlockZustandsSpiegelung {
            get {
                return this.blockZustandsSpiegelungField;
            }
            set {
                this.blockZustandsSpiegelungField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="IDREF")]
        public string Rueckblock {
            get {
                return this.rueckblockField;
            }
            set {
                this.rueckblockField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="IDREF")]
        public string Gleisfreimeldung {
            get {
                return this.gleisfreimeldungField;
            }
            set {
                this.gleisfreimeldungField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="IDREF")]
        public string ZugstrGrp {
            get {
                return this.zugstrGrpField;
            }
            set {
                this.zugstrGrpField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("BlockGleisfreimeldungen", DataType="IDREF")]
        public string[] BlockGleisfreimeldungen {
            get {
                return this.blockGleisfreimeldungenField;
            }
            set {
                this.blockGleisfreimeldungenField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="IDREF")]
        public string Zugnummer {
            get {
                return this.zugnummerField;
            }
            set {
                this.zugnummerField = value;
            }
        }

        public NextGruppeType NextGruppe1 {
            get {
                return this.nextGruppe1Field;
            }
            set {
                this.nextGruppe1Field = value;
            }
        }

        public NextGruppeType NextGruppe2 {
            get {
                return this.nextGruppe2Field;
            }
            set {
                this.nextGruppe2Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public ESTWRootRelaisBlockgruppeType Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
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

        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool AkkustischeVorRueckblockMeldung {
            get {
                return this.akkustischeVorRueckblockMeldungField;
            }
            set {
                this.akkustischeVorRueckblockMeldungField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool ShowErlaubnisfeld {
            get {
                return this.showErlaubnisfeldField;
            }
            set {
                this.showErlaubnisfeldField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Erlaubnistyp OwnDrivePermission {
            get {
                return this.ownDrivePermissionField;
            }
            set {
                this.ownDrivePermissionField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OwnDrivePermissionSpecified {
            get {
                return this.ownDrivePermissionFieldSpecified;
            }
            set {
                this.ownDrivePermissionFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool GfmVorblockQuelleCOM {
            get {
                return this.gfmVorblockQuelleCOMField;
            }
            set {
                this.gfmVorblockQuelleCOMField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GfmVorblockQuelleCOMSpecified {
            get {
                return this.gfmVorblockQuelleCOMFieldSpecified;
            }
            set {
                this.gfmVorblockQuelleCOMFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool GfmRueckblockQuelleCOM {
            get {
                return this.gfmRueckblockQuelleCOMField;
            }
            set {
                this.gfmRueckblockQuelleCOMField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GfmRueckblockQuelleCOMSpecified {
            get {
                return this.gfmRueckblockQuelleCOMFieldSpecified;
            }
            set {
                this.gfmRueckblockQuelleCOMFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool IsLinksVomGleis {
            get {
                return this.isLinksVomGleisField;
            }
            set {
                this.isLinksVomGleisField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool OberleitungExist {
            get {
                return this.oberleitungExistField;
            }
            set {
                this.oberleitungExistField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public ESTWRootPrellbockgruppeEinbaurichtung Einbaurichtung {
            get {
                return this.einbaurichtungField;
            }
            set {
                this.einbaurichtungField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool ZNGegenGleis {
            get {
                return this.zNGegenGleisField;
            }
            set {
                this.zNGegenGleisField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ZNGegenGleisSpecified {
            get {
                return this.zNGegenGleisFieldSpecified;
            }
            set {
                this.zNGegenGleisFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool ZNEinfahrt {
            get {
                return this.zNEinfahrtField;
            }
            set {
                this.zNEinfahrtField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ZNEinfahrtSpecified {
            get {
                return this.zNEinfahrtFieldSpecified;
            }
            set {
                this.zNEinfahrtFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool ZNAusfahrt {
            get {
                return this.zNAusfahrtField;
            }
            set {
                this.zNAusfahrtField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ZNAusfahrtSpecified {
            get {
                return this.zNAusfahrtFieldSpecified;
            }
            set {
                this.zNAusfahrtFieldSpecified = value;
            }
        }

        #region IRemoveNextGruppe
        /// <summary>
        /// Delete connection which is specified
        /// </summary>
        /// <param name="vbtyp">name of the connection</param>
        /// <param name="form1">Form1 form</param>
        public void RemoveNextGruppe(ConnectionPoint vbtyp, Form1 form1)
        {
            if (vbtyp == ConnectionPoint.CP1) {
                NextGruppeType ngt = this.NextGruppe1;
                this.NextGruppe1 = null;
                if (ngt != null && !string.IsNullOrEmpty(ngt.Item)) {
                    if (!ngt.VerbindungMit.Equals(null)) {
                        IRemoveNextGruppe otherItem = Form1.m_estwRoot.GetObjFRomId(ngt.Item) as IRemoveNextGruppe;
                        if (otherItem != null) {
                            form1.RemoveConnection(otherItem, ngt.VerbindungMit);
                        }
                    }
                }
            }
            else if (vbtyp == ConnectionPoint.CP2) {
                NextGruppeType ngt = this.NextGruppe2;
                this.NextGruppe2 = null;
                if (ngt != null && !string.IsNullOrEmpty(ngt.Item)) {
                    if (!ngt.VerbindungMit.Equals(null)) {
                        IRemoveNextGruppe otherItem = Form1.m_estwRoot.GetObjFRomId(ngt.Item) as IRemoveNextGruppe;
                        if (otherItem != null) {
                            form1.RemoveConnection(otherItem, ngt.VerbindungMit);
                        }
                    }
                }
            }
        }
        #endregion

        #region Erzeugen einer Relaisblock-ID
        /// <summary>
        /// Creating an ID, which is not used yet
        /// </summary>
        /// <returns>ID</returns>
        public string CreateRelaisblockId() {
            string strId = "BLG999";
            for (int iCompleteID = 1; iCompleteID <= 999; ++iCompleteID)	{
                int iIndex = 0;
                string strCompleteID = "BLG" + iCompleteID.ToString("000");
                int iCountAllElementsEsType = Form1.m_estwRoot.AllRelaisBlockgruppen.Length;
                for (int ii = 0; ii < iCountAllElementsEsType; ii++) {
                    if (Form1.m_estwRoot.AllRelaisBlockgruppen[ii].ID == strCompleteID) {
                        ++iIndex;
                    }
                }
                if (iIndex == 0) {
                    if (this.ID == null)
                        this.ID = strCompleteID;
                    strId = strCompleteID;
                    break;
                }                    
            }
            return strId;
        }
        #endregion

        #region IsValid
        /// <summary>
        /// Check is the element has compatible data
        /// </summary>
        /// <param name="enclosingObject">The Element of the xml file</param>
        /// <returns>true if element is valid</returns>
        public bool IsValid(object enclosingObject) {           
            if (enclosingObject == null)
                throw new System.ArgumentNullException();
            if (!(enclosingObject is ESTWRoot))
                throw new System.ArgumentException();
            if (!Form1.EstwExist)
                return false;
            if (Name == null)
                return false;
            if (Name.Length == 0)
                return false;
            if (!this.IsUniqueName(this.Name))
                return false;
            if (Stellbefehl == null)
                return false;
            if (Zugnummer != null && Zugnummer.Length == 0)
                return false;
            if (Zugnummer != null && (Form1.m_estwRoot.GetObjFRomId(Zugnummer) as ESTWRootZNGruppe) == null)
                return false;
            if (Stellbefehl.Length == 0)
                return false;
            if (Stellbefehl != Stellbefehl.ToUpper())
                return false;
            if (!this.IsUniqueStellbefehl(this.Stellbefehl))
                return false;
            if (this.ID == null)
                return false;
            if (this.ID.Length == 0)
                return false;
            if (!this.IsUniqueID())
                return false;
            if (this.ShowErlaubnisfeld && this.OwnDrivePermission == Erlaubnistyp.PermissionDirection_Undefined)
                return false;
            if (this.EASignalHalt != null && !IsValidEaSignalHalt(this.EASignalHalt))
                return false;
            if (this.BlockGleisfreimeldungen != null && !CheckGleisfreimeldung(this.BlockGleisfreimeldungen))
                return false;
            if (this.BlockZustandsSpiegelung != null && this.BlockZustandsSpiegelung.Length == 0)
                return false;
            if (this.BlockZustandsSpiegelung != null && Form1.m_estwRoot.FindErlaubnisGruppe(this.BlockZustandsSpiegelung) < 0)
                return false;
            if (this.Rueckblock != null && this.Rueckblock.Length == 0)
                return false;
            if (!string.IsNullOrEmpty(this.Rueckblock) && Form1.m_estwRoot.FindRelaisblockGruppe(this.Rueckblock) < 0 &&
                Form1.m_estwRoot.FindFahrstrGruppe(this.Rueckblock) < 0)
                return false;
            if (this.ZugstrGrp != null && this.ZugstrGrp.Length == 0)
                return false;
            if (!string.IsNullOrEmpty(this.ZugstrGrp) && Form1.m_estwRoot.FindFahrstrGruppe(this.ZugstrGrp) < 0)
                return false;
            if (this.HWPort != null && this.HWPort.Length == 0)
                return false;
            if (!string.IsNullOrEmpty(this.HWPort) && Form1.m_estwRoot.FindHwPort(this.HWPort) < 0)
                return false;
            if ((this.ShowErlaubnisfeld || this.Type == ESTWRootRelaisBlockgruppeType.RelaisblockAnfangsfeld) && this.NextGruppe1 == null)
                return false;
            if ((this.ShowErlaubnisfeld || this.Type == ESTWRootRelaisBlockgruppeType.RelaisblockAnfangsfeld) && this.NextGruppe2 == null)
                return false;
            if ((this.ShowErlaubnisfeld || this.Type == ESTWRootRelaisBlockgruppeType.RelaisblockAnfangsfeld) && this.NextGruppe1.ItemElementName == ItemChoiceType.BahnuebergangsgruppeREF && this.NextGruppe1.Item == null)
                return false;
            if ((this.ShowErlaubnisfeld || this.Type == ESTWRootRelaisBlockgruppeType.RelaisblockAnfangsfeld) && this.NextGruppe1.ItemElementName == ItemChoiceType.BahnuebergangsgruppeREF && Form1.m_estwRoot.FindBahnuebergangGruppe(this.NextGruppe1.Item) < 0)
                return false;
            if ((this.ShowErlaubnisfeld || this.Type == ESTWRootRelaisBlockgruppeType.RelaisblockAnfangsfeld) && this.NextGruppe1.ItemElementName == ItemChoiceType.FahrstrassengruppeREF && this.NextGruppe1.Item == null)
                return false;
            if ((this.ShowErlaubnisfeld || this.Type == ESTWRootRelaisBlockgruppeType.RelaisblockAnfangsfeld) && this.NextGruppe1.ItemElementName == ItemChoiceType.FahrstrassengruppeREF && Form1.m_estwRoot.FindFahrstrGruppe(this.NextGruppe1.Item) < 0)
                return false;
            if ((this.ShowErlaubnisfeld || this.Type == ESTWRootRelaisBlockgruppeType.RelaisblockAnfangsfeld) && this.NextGruppe1.ItemElementName == ItemChoiceType.GleisgruppeREF && this.NextGruppe1.Item == null)
                return false;
            if ((this.ShowErlaubnisfeld || this.Type == ESTWRootRelaisBlockgruppeType.RelaisblockAnfangsfeld) && this.NextGruppe1.ItemElementName == ItemChoiceType.GleisgruppeREF && Form1.m_estwRoot.FindGleisGruppe(this.NextGruppe1.Item) < 0)
                return false;
            if ((this.ShowErlaubnisfeld || this.Type == ESTWRootRelaisBlockgruppeType.RelaisblockAnfangsfeld) && this.NextGruppe1.ItemElementName == ItemChoiceType.GleiskontaktREF && this.NextGruppe1.Item == null)
                return false;
            if ((this.ShowErlaubnisfeld || this.Type == ESTWRootRelaisBlockgruppeType.RelaisblockAnfangsfeld) && this.NextGruppe1.ItemElementName == ItemChoiceType.GleiskontaktREF && Form1.m_estwRoot.FindGleiskontaktGruppe(this.NextGruppe1.Item) < 0)
                return false;
            if ((this.ShowErlaubnisfeld || this.Type == ESTWRootRelaisBlockgruppeType.RelaisblockAnfangsfeld) && this.NextGruppe1.ItemElementName == ItemChoiceType.PrellbockREF && this.NextGruppe1.Item == null)
                return false;
            if ((this.ShowErlaubnisfeld || this.Type == ESTWRootRelaisBlockgruppeType.RelaisblockAnfangsfeld) && this.NextGruppe1.ItemElementName == ItemChoiceType.PrellbockREF && Form1.m_estwRoot.FindPrellbockGruppe(this.NextGruppe1.Item) < 0)
                return false;
            if ((this.ShowErlaubnisfeld || this.Type == ESTWRootRelaisBlockgruppeType.RelaisblockAnfangsfeld) && this.NextGruppe1.ItemElementName == ItemChoiceType.RichtungswechselREF && this.NextGruppe1.Item == null)
                return false;
            if ((this.ShowErlaubnisfeld || this.Type == ESTWRootRelaisBlockgruppeType.RelaisblockAnfangsfeld) && this.NextGruppe1.ItemElementName == ItemChoiceType.RichtungswechselREF && Form1.m_estwRoot.FindRichtungswechselGruppe(this.NextGruppe1.Item) < 0)
                return false;
            if ((this.ShowErlaubnisfeld || this.Type == ESTWRootRelaisBlockgruppeType.RelaisblockAnfangsfeld) && this.NextGruppe1.ItemElementName == ItemChoiceType.SchaltmittelREF && this.NextGruppe1.Item == null)
                return false;
            if ((this.ShowErlaubnisfeld || this.Type == ESTWRootRelaisBlockgruppeType.RelaisblockAnfangsfeld) && this.NextGruppe1.ItemElementName == ItemChoiceType.SchaltmittelREF && Form1.m_estwRoot.FindSchaltmittelGruppe(this.NextGruppe1.Item) < 0)
                return false;
            if ((this.ShowErlaubnisfeld || this.Type == ESTWRootRelaisBlockgruppeType.RelaisblockAnfangsfeld) && this.NextGruppe1.ItemElementName == ItemChoiceType.StreckengruppeREF && this.NextGruppe1.Item == null)
                return false;
            if ((this.ShowErlaubnisfeld || this.Type == ESTWRootRelaisBlockgruppeType.RelaisblockAnfangsfeld) && this.NextGruppe1.ItemElementName == ItemChoiceType.StreckengruppeREF && Form1.m_estwRoot.FindStreckenGruppe(this.NextGruppe1.Item) < 0)
                return false;
            if ((this.ShowErlaubnisfeld || this.Type == ESTWRootRelaisBlockgruppeType.RelaisblockAnfangsfeld) && this.NextGruppe1.ItemElementName == ItemChoiceType.WeichengruppeREF && this.NextGruppe1.Item == null)
                return false;
            if ((this.ShowErlaubnisfeld || this.Type == ESTWRootRelaisBlockgruppeType.RelaisblockAnfangsfeld) && this.NextGruppe1.ItemElementName == ItemChoiceType.WeichengruppeREF && Form1.m_estwRoot.FindWeiche(this.NextGruppe1.Item) < 0)
                return false;
            if ((this.ShowErlaubnisfeld || this.Type == ESTWRootRelaisBlockgruppeType.RelaisblockAnfangsfeld) && this.NextGruppe2.ItemElementName == ItemChoiceType.BahnuebergangsgruppeREF && this.NextGruppe2.Item == null)
                return false;
            if ((this.ShowErlaubnisfeld || this.Type == ESTWRootRelaisBlockgruppeType.RelaisblockAnfangsfeld) && this.NextGruppe2.ItemElementName == ItemChoiceType.BahnuebergangsgruppeREF && Form1.m_estwRoot.FindBahnuebergangGruppe(this.NextGruppe2.Item) < 0)
                return false;
            if ((this.ShowErlaubnisfeld || this.Type == ESTWRootRelaisBlockgruppeType.RelaisblockAnfangsfeld) && this.NextGruppe2.ItemElementName == ItemChoiceType.FahrstrassengruppeREF && this.NextGruppe2.Item == null)
                return false;
            if ((this.ShowErlaubnisfeld || this.Type == ESTWRootRelaisBlockgruppeType.RelaisblockAnfangsfeld) && this.NextGruppe2.ItemElementName == ItemChoiceType.FahrstrassengruppeREF && Form1.m_estwRoot.FindFahrstrGruppe(this.NextGruppe2.Item) < 0)
                return false;
            if ((this.ShowErlaubnisfeld || this.Type == ESTWRootRelaisBlockgruppeType.RelaisblockAnfangsfeld) && this.NextGruppe2.ItemElementName == ItemChoiceType.GleisgruppeREF && this.NextGruppe2.Item == null)
                return false;
            if ((this.ShowErlaubnisfeld || this.Type == ESTWRootRelaisBlockgruppeType.RelaisblockAnfangsfeld) && this.NextGruppe2.ItemElementName == ItemChoiceType.GleisgruppeREF && Form1.m_estwRoot.FindGleisGruppe(this.NextGruppe2.Item) < 0)
                return false;
            if ((this.ShowErlaubnisfeld || this.Type == ESTWRootRelaisBlockgruppeType.RelaisblockAnfangsfeld) && this.NextGruppe2.ItemElementName == ItemChoiceType.GleiskontaktREF && this.NextGruppe2.Item == null)
                return false;
            if ((this.ShowErlaubnisfeld || this.Type == ESTWRootRelaisBlockgruppeType.RelaisblockAnfangsfeld) && this.NextGruppe2.ItemElementName == ItemChoiceType.GleiskontaktREF && Form1.m_estwRoot.FindGleiskontaktGruppe(this.NextGruppe2.Item) < 0)
                return false;
            if ((this.ShowErlaubnisfeld || this.Type == ESTWRootRelaisBlockgruppeType.RelaisblockAnfangsfeld) && this.NextGruppe2.ItemElementName == ItemChoiceType.PrellbockREF && this.NextGruppe2.Item == null)
                return false;
            if ((this.ShowErlaubnisfeld || this.Type == ESTWRootRelaisBlockgruppeType.RelaisblockAnfangsfeld) && this.NextGruppe2.ItemElementName == ItemChoiceType.PrellbockREF && Form1.m_estwRoot.FindPrellbockGruppe(this.NextGruppe2.Item) < 0)
                return false;
            if ((this.ShowErlaubnisfeld || this.Type == ESTWRootRelaisBlockgruppeType.RelaisblockAnfangsfeld) && this.NextGruppe2.ItemElementName == ItemChoiceType.RichtungswechselREF && this.NextGruppe2.Item == null)
                return false;
            if ((this.ShowErlaubnisfeld || this.Type == ESTWRootRelaisBlockgruppeType.RelaisblockAnfangsfeld) && this.NextGruppe2.ItemElementName == ItemChoiceType.RichtungswechselREF && Form1.m_estwRoot.FindRichtungswechselGruppe(this.NextGruppe2.Item) < 0)
                return false;
            if ((this.ShowErlaubnisfeld || this.Type == ESTWRootRelaisBlockgruppeType.RelaisblockAnfangsfeld) && this.NextGruppe2.ItemElementName == ItemChoiceType.SchaltmittelREF && this.NextGruppe2.Item == null)
                return false;
            if ((this.ShowErlaubnisfeld || this.Type == ESTWRootRelaisBlockgruppeType.RelaisblockAnfangsfeld) && this.NextGruppe2.ItemElementName == ItemChoiceType.SchaltmittelREF && Form1.m_estwRoot.FindSchaltmittelGruppe(this.NextGruppe2.Item) < 0)
                return false;
            if ((this.ShowErlaubnisfeld || this.Type == ESTWRootRelaisBlockgruppeType.RelaisblockAnfangsfeld) && this.NextGruppe2.ItemElementName == ItemChoiceType.StreckengruppeREF && this.NextGruppe2.Item == null)
                return false;
            if ((this.ShowErlaubnisfeld || this.Type == ESTWRootRelaisBlockgruppeType.RelaisblockAnfangsfeld) && this.NextGruppe2.ItemElementName == ItemChoiceType.StreckengruppeREF && Form1.m_estwRoot.FindStreckenGruppe(this.NextGruppe2.Item) < 0)
                return false;
            if ((this.ShowErlaubnisfeld || this.Type == ESTWRootRelaisBlockgruppeType.RelaisblockAnfangsfeld) && this.NextGruppe2.ItemElementName == ItemChoiceType.WeichengruppeREF && this.NextGruppe2.Item == null)
                return false;
            if ((this.ShowErlaubnisfeld || this.Type == ESTWRootRelaisBlockgruppeType.RelaisblockAnfangsfeld) && this.NextGruppe2.ItemElementName == ItemChoiceType.WeichengruppeREF && Form1.m_estwRoot.FindWeiche(this.NextGruppe2.Item) < 0)
                return false;
            if ((this.ShowErlaubnisfeld || this.Type == ESTWRootRelaisBlockgruppeType.RelaisblockAnfangsfeld) && this.Einbaurichtung != ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2 && this.Einbaurichtung != ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1)
                return false;
            if (this.ShowErlaubnisfeld && (!this.GfmRueckblockQuelleCOMSpecified || !this.GfmVorblockQuelleCOMSpecified))
                return false;
            return true;
        }
        #endregion

        #region IsValidEaSignalHalt
        private bool IsValidEaSignalHalt(string[] strEaSignalHalt) {
            if (strEaSignalHalt == null)
                throw new System.ArgumentNullException();
            int iCount = strEaSignalHalt.Length;
            for (int ii = 0; ii < iCount; ii++) {
                if (Form1.m_estwRoot.FindSignal(strEaSignalHalt[ii]) < 0)
                    return false;
            }
            return true;
        }
        #endregion

        #region CheckGleisfreimeldung
        private bool CheckGleisfreimeldung(string[] gleisfreimeldung) {
            bool bFound = true;
            int iCount = gleisfreimeldung.Length;
            for (int ii = 0; ii < iCount; ii++) {
                if (Form1.m_estwRoot.FindGfmGruppe(gleisfreimeldung[ii]) < 0) {
                    bFound = false;
                    break;
                }
            }
            return bFound;
        }
        #endregion

        #region IsUniqueName
        /// <summary>
        /// Check if the name is already used by another element
        /// </summary>
        /// <param name="strName">Name</param>
        /// <returns>True name is unique</returns>
        public bool IsUniqueName(string strName)
        {
            return Form1.m_estwRoot.IsUniqueName(strName);
        }
        #endregion

        #region IsUniqueHwPort
        /// <summary>
        /// Check if the hw-port is already used by another element
        /// </summary>
        /// <param name="strHwPort">hw-port</param>
        /// <returns>True hw-port is unique</returns>
        public bool IsUniqueHwPort(string strHwPort) {
            return Form1.m_estwRoot.IsUniqueHwPort(strHwPort);
        }
        #endregion

        #region IsEingang
        /// <summary>
        /// Check if the hw-port is a input and not a output
        /// </summary>
        /// <param name="strHwPort">hw-port</param>
        /// <returns>True if hw-port is an input</returns>
        public bool IsEingang(string strHwPort) {
            return false;
        }
        #endregion

        #region IsUniqueStellbefehl
        /// <summary>
        /// Check if the stellwort is already used by another element
        /// </summary>
        /// <returns>True if stellwort is unique</returns>
        public bool IsUniqueStellbefehl(string strStellbefehl) {
            return Form1.m_estwRoot.IsUniqueStellbefehl(strStellbefehl);
        }
        #endregion

        #region IsUniqueID
        /// <summary>
        /// Check if the ID is already used by another element
        /// </summary>
        /// <returns>True if ID is unique</returns>
        public bool IsUniqueID()
        {
            int iIndex = 0;
            int iCountAllElementsEsType = Form1.m_estwRoot.AllRelaisBlockgruppen.Length;
            for (int ii = 0; ii < iCountAllElementsEsType; ii++)
            {
                if (Form1.m_estwRoot.AllRelaisBlockgruppen[ii].ID == this.ID)
                {
                    ++iIndex;
                }
            }
            if (iIndex <= 1)
                return true;
            else
                return false;
        }
        #endregion

        #region IsChangeable
        /// <summary>
        /// The hw-port could be not changeable
        /// </summary>
        /// <returns>True hw-port is changeable</returns>
        public bool IsChangeable() {
            return true;
        }
        #endregion

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ESTWRootPrellbockgruppeEinbaurichtung ChangeIcon {
            get { return this.Einbaurichtung; }
            set { this.Einbaurichtung = value; }
        }
    }
}
