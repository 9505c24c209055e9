using ESTW.ClientServerInterfaces.ESTWStellwerk;
namespace ESTWSpurplanEditor {
    
    
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.7.3081.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    public class ESTWRootBahnuebergangsgruppe : IValidate, IUniqueName, IUniqueStellbefehl, IUniqueHwPort, IRemoveNextGruppe, IIconSelection, IUniqueID {
        
        private string hWPortStrassensignal1Field;
        
        private string hWPortStrassensignal2Field;
        
        private string hWPortSchranke1Field;
        
        private string hWPortSchranke2Field;
        
        private string hWPortAusfahrtSchranke1Field;
        
        private string hWPortAusfahrtSchranke2Field;
        
        private string gleislaengeField;
        
        private string gleisfreimeldungField;
        
        private string gleisfreimeldungGleis2Field;
        
        private string kmhMaxGeradeField;
        
        private string kmhMaxGeradeGleis2Field;
        
        private string maxStellzeitField;
        
        private string[] transmitSignalbegriffField;
        
        private string[] bUEEinschaltungGFMField;
        
        private string[] bUEEinschaltungGFMGleis2Field;
        
        private string[] bUEEinschaltungKontaktField;
        
        private string[] bUEEinschaltungKontaktGleis2Field;
        
        private BUEType bueType1nach2Field;
        
        private BUEType bueType2nach1Field;
        
        private BUEType bueType3nach4Field;
        
        private bool bueType3nach4FieldSpecified;
        
        private BUEType bueType4nach3Field;
        
        private bool bueType4nach3FieldSpecified;
        
        private SchrankenType schrankenField;
        
        private string kmTextField;
        
        private NextGruppeType nextGruppe1Field;
        
        private NextGruppeType nextGruppe2Field;
        
        private NextGruppeType nextGruppe3Field;
        
        private NextGruppeType nextGruppe4Field;
        
        private GleisParameterLoksteuerung lOKSteuerungGleis1Field;
        
        private GleisParameterLoksteuerung lOKSteuerungGleis2Field;
        
        private string idField;
        
        private string nameField;
        
        private string stellbefehlField;
        
        private ESTWRootPrellbockgruppeEinbaurichtung einbaurichtungField;
        
        private string stellbefehlGleis1Field;
        
        private string stellbefehlGleis2Field;
        
        private bool isSelbstblockGleis1Field;
        
        private bool isSelbstblockGleis2Field;
        
        private bool isStreckeField;
        
        private bool automatischFreimeldenField;
        
        private bool automatischFreimeldenFieldSpecified;
        
        public ESTWRootBahnuebergangsgruppe() {
            this.einbaurichtungField = ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2;
        }
        
        [System.Xml.Serialization.XmlElement(DataType = "IDREF")]
        public string HWPortStrassensignal1 {
            get {
                return this.hWPortStrassensignal1Field;
            }
            set {
                this.hWPortStrassensignal1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement(DataType = "IDREF")]
        public string HWPortStrassensignal2 {
            get {
                return this.hWPortStrassensignal2Field;
            }
            set {
                this.hWPortStrassensignal2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement(DataType = "IDREF")]
        public string HWPortSchranke1 {
            get {
                return this.hWPortSchranke1Field;
            }
            set {
                this.hWPortSchranke1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement(DataType = "IDREF")]
        public string HWPortSchranke2 {
            get {
                return this.hWPortSchranke2Field;
            }
            set {
                this.hWPortSchranke2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement(DataType = "IDREF")]
        public string HWPortAusfahrtSchranke1 {
            get {
                return this.hWPortAusfahrtSchranke1Field;
            }
            set {
                this.hWPortAusfahrtSchranke1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement(DataType = "IDREF")]
        public string HWPortAusfahrtSchranke2 {
            get {
                return this.hWPortAusfahrtSchranke2Field;
            }
            set {
                this.hWPortAusfahrtSchranke2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement(DataType = "nonNegativeInteger")]
        public string Gleislaenge {
            get {
                return this.gleislaengeField;
            }
            set {
                this.gleislaengeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement(DataType = "IDREF")]
        public string Gleisfreimeldung {
            get {
                return this.gleisfreimeldungField;
            }
            set {
                this.gleisfreimeldungField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement(DataType = "IDREF")]
        public string GleisfreimeldungGleis2 {
            get {
                return this.gleisfreimeldungGleis2Field;
            }
            set {
                this.gleisfreimeldungGleis2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement(DataType = "nonNegativeInteger")]
        public string KmhMaxGerade {
            get {
                return this.kmhMaxGeradeField;
            }
            set {
                this.kmhMaxGeradeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement(DataType = "nonNegativeInteger")]
        public string KmhMaxGeradeGleis2 {
            get {
                return this.kmhMaxGeradeGleis2Field;
            }
            set {
                this.kmhMaxGeradeGleis2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement(DataType = "nonNegativeInteger")]
        public string MaxStellzeit {
            get {
                return this.maxStellzeitField;
            }
            set {
                this.maxStellzeitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("TransmitSignalbegriff", DataType = "IDREF")]
        public string[] TransmitSignalbegriff {
            get {
                return this.transmitSignalbegriffField;
            }
            set {
                this.transmitSignalbegriffField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("BUEEinschaltungGFM", DataType = "IDREF")]
        public string[] BUEEinschaltungGFM {
            get {
                return this.bUEEinschaltungGFMField;
            }
            set {
                this.bUEEinschaltungGFMField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("BUEEinschaltungGFMGleis2", DataType = "IDREF")]
        public string[] BUEEinschaltungGFMGleis2 {
            get {
                return this.bUEEinschaltungGFMGleis2Field;
            }
            set {
                this.bUEEinschaltungGFMGleis2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("BUEEinschaltungKontakt", DataType = "IDREF")]
        public string[] BUEEinschaltungKontakt {
            get {
                return this.bUEEinschaltungKontaktField;
            }
            set {
                this.bUEEinschaltungKontaktField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("BUEEinschaltungKontaktGleis2", DataType = "IDREF")]
        public string[] BUEEinschaltungKontaktGleis2 {
            get {
                return this.bUEEinschaltungKontaktGleis2Field;
            }
            set {
                this.bUEEinschaltungKontaktGleis2Field = value;
            }
        }
        
        public BUEType BueType1nach2 {
            get {
                return this.bueType1nach2Field;
            }
            set {
                this.bueType1nach2Field = value;
            }
        }
        
        public BUEType BueType2nach1 {
            get {
                return this.bueType2nach1Field;
            }
            set {
                this.bueType2nach1Field = value;
            }
        }
        
        public BUEType BueType3nach4 {
            get {
                return this.bueType3nach4Field;
            }
            set {
                this.bueType3nach4Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool BueType3nach4Specified {
            get {
                return this.bueType3nach4FieldSpecified;
            }
            set {
                this.bueType3nach4FieldSpecified = value;
            }
        }
        
        public BUEType BueType4nach3 {
            get {
                return this.bueType4nach3Field;
            }
            set {
                this.bueType4nach3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool BueType4nach3Specified {
            get {
                return this.bueType4nach3FieldSpecified;
            }
            set {
                this.bueType4nach3FieldSpecified = value;
            }
        }
        
        public SchrankenType Schranken {
            get {
                return this.schrankenField;
            }
            set {
                this.schrankenField = value;
            }
        }
        
        public string KmText {
            get {
                return this.kmTextField;
            }
            set {
                this.kmTextField = value;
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
        
        public NextGruppeType NextGruppe3 {
            get {
                return this.nextGruppe3Field;
            }
            set {
                this.nextGruppe3Field = value;
            }
        }
        
        public NextGruppeType NextGruppe4 {
            get {
                return this.nextGruppe4Field;
            }
            set {
                this.nextGruppe4Field = value;
            }
        }
        
        public GleisParameterLoksteuerung LOKSteuerungGleis1 {
            get {
                return this.lOKSteuerungGleis1Field;
            }
            set {
                this.lOKSteuerungGleis1Field = value;
            }
        }
        
        public GleisParameterLoksteuerung LOKSteuerungGleis2 {
            get {
                return this.lOKSteuerungGleis2Field;
            }
            set {
                this.lOKSteuerungGleis2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "ID")]
        public string ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Stellbefehl {
            get {
                return this.stellbefehlField;
            }
            set {
                this.stellbefehlField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public ESTWRootPrellbockgruppeEinbaurichtung Einbaurichtung {
            get {
                return this.einbaurichtungField;
            }
            set {
                this.einbaurichtungField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string StellbefehlGleis1 {
            get {
                return this.stellbefehlGleis1Field;
            }
            set {
                this.stellbefehlGleis1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string StellbefehlGleis2 {
            get {
                return this.stellbefehlGleis2Field;
            }
            set {
                this.stellbefehlGleis2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool IsSelbstblockGleis1 {
            get {
                return this.isSelbstblockGleis1Field;
            }
            set {
                this.isSelbstblockGleis1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool IsSelbstblockGleis2 {
            get {
                return this.isSelbstblockGleis2Field;
            }
            set {
                this.isSelbstblockGleis2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool IsStrecke {
            get {
                return this.isStreckeField;
            }
            set {
                this.isStreckeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool AutomatischFreimelden {
            get {
                return this.automatischFreimeldenField;
            }
            set {
                this.automatischFreimeldenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool AutomatischFreimeldenSpecified {
            get {
                return this.automatischFreimeldenFieldSpecified;
            }
            set {
                this.automatischFreimeldenFieldSpecified = value;
            }
        }
        
        public bool IsZweigleisig() {
            if (NextGruppe3 != null) {
                return true;
            }
            if (NextGruppe4 != null) {
                return true;
            }
            return false;
        }

        public void RemoveNextGruppe(ConnectionPoint vbtyp, Form1 form1) {
            if (vbtyp == ConnectionPoint.CP1) {
                NextGruppeType ng = NextGruppe1;
                NextGruppe1 = null;
                if (ng != null) {
                    if (!string.IsNullOrEmpty(ng.Item)) {
                        if (!ng.VerbindungMit.Equals(null)) {
                            IRemoveNextGruppe m_iRemNG = Form1.m_estwRoot.GetObjFRomId(ng.Item) as IRemoveNextGruppe;
                            if (m_iRemNG != null) {
                                form1.RemoveConnection(m_iRemNG, ng.VerbindungMit);
                            }
                        }
                    }
                }
                return;
            }
            if (vbtyp == ConnectionPoint.CP2) {
                NextGruppeType ng = NextGruppe2;
                NextGruppe2 = null;
                if (ng != null) {
                    if (!string.IsNullOrEmpty(ng.Item)) {
                        if (!ng.VerbindungMit.Equals(null)) {
                            IRemoveNextGruppe m_iRemNG = Form1.m_estwRoot.GetObjFRomId(ng.Item) as IRemoveNextGruppe;
                            if (m_iRemNG != null) {
                                form1.RemoveConnection(m_iRemNG, ng.VerbindungMit);
                            }
                        }
                    }
                }
                return;
            }
            if (vbtyp == ConnectionPoint.CP3) {
                NextGruppeType ng = NextGruppe3;
                NextGruppe3 = null;
                if (ng != null) {
                    if (!string.IsNullOrEmpty(ng.Item)) {
                        if (!ng.VerbindungMit.Equals(null)) {
                            IRemoveNextGruppe m_iRemNG = Form1.m_estwRoot.GetObjFRomId(ng.Item) as IRemoveNextGruppe;
                            if (m_iRemNG != null) {
                                form1.RemoveConnection(m_iRemNG, ng.VerbindungMit);
                            }
                        }
                    }
                }
                return;
            }
            if (vbtyp == ConnectionPoint.CP4) {
                NextGruppeType ng = NextGruppe4;
                NextGruppe4 = null;
                if (ng != null) {
                    if (!string.IsNullOrEmpty(ng.Item)) {
                        if (!ng.VerbindungMit.Equals(null)) {
                            IRemoveNextGruppe m_iRemNG = Form1.m_estwRoot.GetObjFRomId(ng.Item) as IRemoveNextGruppe;
                            if (m_iRemNG != null) {
                                form1.RemoveConnection(m_iRemNG, ng.VerbindungMit);
                            }
                        }
                    }
                }
                return;
            }
        }
        
        public string CreateBahnuebergangsId() {
            string id = "BUE999";
            
            for (uint i = 1; i <= 999; i++) {
                uint cnt = 0;
                string validId = "BUE" + i.ToString("000");
                for (int ist = 0; ist < Form1.m_estwRoot.AllBahnuebergangsgruppen.Length; ist++) {
                    if (Form1.m_estwRoot.AllBahnuebergangsgruppen[ist].ID == validId) {
                        cnt++;
                    }
                }
                if (cnt == 0) {
                    // gültige id gefunden
                    if (this.ID == null) {
                        this.ID = validId;
                    }
                    id = validId;
                    break;
                }
            }
            
            return id;
        }
        
        /// <summary>
        /// Verifies that all settings of this element are complete and refer to existing objects
        /// </summary>
        /// <param name="enclosingObject">pointer to the root objet ESTWRoot</param>
        /// <returns></returns>
        public bool IsValid(object enclosingObject) {
            if (null == enclosingObject) {
                throw new System.ArgumentNullException();
            }
            if (!(enclosingObject is ESTWRoot)) {
                throw new System.ArgumentException();
            }
            
            if (false == Form1.EstwExist) {
                return false;
            }
            if (this.Name == null) {
                return false;
            }
            if (this.Name.Length == 0) {
                return false;
            }
            if (false == this.IsUniqueName(this.Name)) {
                return false;
            }
            
            if (this.ID == null) {
                return false;
            }
            if (this.ID.Length == 0) {
                return false;
            }
            if (false == IsUniqueID()) {
                return false;
            }
            
            if (this.Stellbefehl == null) {
                return false;
            }
            if (this.Stellbefehl.Length == 0) {
                return false;
            }
            if (this.Stellbefehl != this.Stellbefehl.ToUpper()) {
                return false;
            }
            if (false == this.IsUniqueStellbefehl(this.Stellbefehl)) {
                return false;
            }

            if (string.IsNullOrEmpty(this.StellbefehlGleis1)) {
                return false;
            }
            if (this.StellbefehlGleis1 != this.StellbefehlGleis1.ToUpper()) {
                return false;
            }
            if (this.StellbefehlGleis1 == this.Stellbefehl) {
                return false;
            }
            
            if (this.IsZweigleisig() && string.IsNullOrEmpty(this.StellbefehlGleis2)) {
                return false;
            }
            if (this.IsZweigleisig() && this.StellbefehlGleis2 != this.StellbefehlGleis2.ToUpper()) {
                return false;
            }
            if (this.IsZweigleisig() && this.StellbefehlGleis2 == this.Stellbefehl) {
                return false;
            }
            if (this.IsZweigleisig() && this.StellbefehlGleis1 == this.StellbefehlGleis2) {
                return false;
            }

            if (this.HWPortStrassensignal1 != null) {
                if (Form1.m_estwRoot.FindHwPort(this.HWPortStrassensignal1) < 0) {
                    return false;
                }
            }
            if (this.HWPortStrassensignal2 != null) {
                if (Form1.m_estwRoot.FindHwPort(this.HWPortStrassensignal2) < 0) {
                    return false;
                }
            }
            if (this.HWPortSchranke1 != null) {
                if (Form1.m_estwRoot.FindHwPort(this.HWPortSchranke1) < 0) {
                    return false;
                }
            }
            if (this.HWPortSchranke2 != null) {
                if (Form1.m_estwRoot.FindHwPort(this.HWPortSchranke2) < 0) {
                    return false;
                }
            }
            if (this.HWPortAusfahrtSchranke1 != null) {
                if (Form1.m_estwRoot.FindHwPort(this.HWPortAusfahrtSchranke1) < 0) {
                    return false;
                }
            }
            if (this.HWPortAusfahrtSchranke2 != null) {
                if (Form1.m_estwRoot.FindHwPort(this.HWPortAusfahrtSchranke2) < 0) {
                    return false;
                }
            }

            if (this.HWPortStrassensignal1 != null) {
                if (!this.IsUniqueHwPort(this.HWPortStrassensignal1)) {
                    return false;
                }
            }
            if (this.HWPortStrassensignal2 != null) {
                if (!this.IsUniqueHwPort(this.HWPortStrassensignal2)) {
                    return false;
                }
            }
            if (this.HWPortSchranke1 != null) {
                if (!this.IsUniqueHwPort(this.HWPortSchranke1)) {
                    return false;
                }
            }
            if (this.HWPortSchranke2 != null) {
                if (!this.IsUniqueHwPort(this.HWPortSchranke2)) {
                    return false;
                }
            }
            if (this.HWPortAusfahrtSchranke1 != null) {
                if (!this.IsUniqueHwPort(this.HWPortAusfahrtSchranke1)) {
                    return false;
                }
            }
            if (this.HWPortAusfahrtSchranke2 != null) {
                if (!this.IsUniqueHwPort(this.HWPortAusfahrtSchranke2)) {
                    return false;
                }
            }

            if (this.Gleislaenge == null) {
                return false;
            }
            if (this.Gleislaenge.Length == 0) {
                return false;
            }
            if (false == this.IsValidGleisLength(this.Gleislaenge)) {
                return false;
            }

            if (this.BUEEinschaltungGFM != null) {
                if (false == IsValidBueEinschaltungGfm(BUEEinschaltungGFM)) {
                    return false;
                }
            }
            if (this.BUEEinschaltungGFMGleis2 != null) {
                if (false == IsValidBueEinschaltungGfm(BUEEinschaltungGFMGleis2)) {
                    return false;
                }
            }
            if (this.BUEEinschaltungKontakt != null) {
                if (false == IsValidBueEinschaltungKontakt(BUEEinschaltungKontakt)) {
                    return false;
                }
            }
            if (this.BUEEinschaltungKontaktGleis2 != null) {
                if (false == IsValidBueEinschaltungKontakt(BUEEinschaltungKontaktGleis2)) {
                    return false;
                }
            }
            
            if (this.Gleisfreimeldung == null) {
                return false;
            }
            if (Form1.m_estwRoot.FindGfmGruppe(this.Gleisfreimeldung) < 0) {
                return false;
            }
            if ((this.NextGruppe3 != null || this.NextGruppe4 != null) && this.GleisfreimeldungGleis2 == null) {
                return false;
            }
            if (this.GleisfreimeldungGleis2 != null && Form1.m_estwRoot.FindGfmGruppe(this.GleisfreimeldungGleis2) < 0) {
                return false;
            }
            
            if (this.KmhMaxGerade != null) {
                if (false == this.IsValidKmhMax(this.KmhMaxGerade)) {
                    return false;
                }
            }
            if ((this.NextGruppe3 != null || this.NextGruppe4 != null) && this.KmhMaxGeradeGleis2 == null) {
                return false;
            }
            if (this.KmhMaxGeradeGleis2 != null) {
                if (false == this.IsValidKmhMax(this.KmhMaxGeradeGleis2)) {
                    return false;
                }
            }
            
            if (this.MaxStellzeit == null) {
                return false;
            }
            if (false == this.IsValidMaxStellzeit(this.MaxStellzeit)) {
                return false;
            }
            
            if (this.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Undefined) {
                return false;
            }

            if (null != this.TransmitSignalbegriff) {
                if (!this.IsValidTransmitSignalbegriff(this.TransmitSignalbegriff)) {
                    return false;
                }
            }
            
            if (!this.IsValidBueTyp(this.BueType1nach2)) {
                return false;
            }
            if (!this.IsValidBueTyp(this.BueType2nach1)) {
                return false;
            }
            if ((this.NextGruppe3 != null || this.NextGruppe4 != null) && !this.BueType3nach4Specified) {
                return false;
            }
            if ((this.NextGruppe3 != null || this.NextGruppe4 != null) && !this.BueType4nach3Specified) {
                return false;
            }
            if (this.BueType3nach4Specified && !this.IsValidBueTyp(this.BueType3nach4)) {
                return false;
            }
            if (this.BueType4nach3Specified && !this.IsValidBueTyp(this.BueType4nach3)) {
                return false;
            }
            
            if (string.IsNullOrEmpty(this.KmText)) {
                return false;
            }
            
            if (this.NextGruppe1 == null) {
                return false;
            }
            if (this.NextGruppe2 == null) {
                return false;
            }
            if (this.NextGruppe3 == null && this.NextGruppe4 != null) {
                return false;
            }
            if (this.NextGruppe4 == null && this.NextGruppe3 != null) {
                return false;
            }
            if (this.NextGruppe1.ItemElementName == ItemChoiceType.BahnuebergangsgruppeREF && this.NextGruppe1.Item == null) {
                return false; // error
            }
            if (this.NextGruppe1.ItemElementName == ItemChoiceType.BahnuebergangsgruppeREF && Form1.m_estwRoot.FindBahnuebergangGruppe(this.NextGruppe1.Item) < 0) {
                return false; // error
            }
            if (this.NextGruppe1.ItemElementName == ItemChoiceType.FahrstrassengruppeREF && this.NextGruppe1.Item == null) {
                return false; // error
            }
            if (this.NextGruppe1.ItemElementName == ItemChoiceType.FahrstrassengruppeREF && Form1.m_estwRoot.FindFahrstrGruppe(this.NextGruppe1.Item) < 0) {
                return false; // error
            }
            if (this.NextGruppe1.ItemElementName == ItemChoiceType.GleisgruppeREF && this.NextGruppe1.Item == null) {
                return false; // error
            }
            if (this.NextGruppe1.ItemElementName == ItemChoiceType.GleisgruppeREF && Form1.m_estwRoot.FindGleisGruppe(this.NextGruppe1.Item) < 0) {
                return false; // error
            }
            if (this.NextGruppe1.ItemElementName == ItemChoiceType.GleiskontaktREF && this.NextGruppe1.Item == null) {
                return false; // error
            }
            if (this.NextGruppe1.ItemElementName == ItemChoiceType.GleiskontaktREF && Form1.m_estwRoot.FindGleiskontaktGruppe(this.NextGruppe1.Item) < 0) {
                return false; // error
            }
            if (this.NextGruppe1.ItemElementName == ItemChoiceType.PrellbockREF && this.NextGruppe1.Item == null) {
                return false; // error
            }
            if (this.NextGruppe1.ItemElementName == ItemChoiceType.PrellbockREF && Form1.m_estwRoot.FindPrellbockGruppe(this.NextGruppe1.Item) < 0) {
                return false; // error
            }
            if (this.NextGruppe1.ItemElementName == ItemChoiceType.RichtungswechselREF && this.NextGruppe1.Item == null) {
                return false; // error
            }
            if (this.NextGruppe1.ItemElementName == ItemChoiceType.RichtungswechselREF && Form1.m_estwRoot.FindRichtungswechselGruppe(this.NextGruppe1.Item) < 0) {
                return false; // error
            }
            if (this.NextGruppe1.ItemElementName == ItemChoiceType.SchaltmittelREF && this.NextGruppe1.Item == null) {
                return false; // error
            }
            if (this.NextGruppe1.ItemElementName == ItemChoiceType.SchaltmittelREF && Form1.m_estwRoot.FindSchaltmittelGruppe(this.NextGruppe1.Item) < 0) {
                return false; // error
            }
            if (this.NextGruppe1.ItemElementName == ItemChoiceType.StreckengruppeREF && this.NextGruppe1.Item == null) {
                return false; // error
            }
            if (this.NextGruppe1.ItemElementName == ItemChoiceType.StreckengruppeREF && Form1.m_estwRoot.FindStreckenGruppe(this.NextGruppe1.Item) < 0) {
                return false; // error
            }
            if (this.NextGruppe1.ItemElementName == ItemChoiceType.WeichengruppeREF && this.NextGruppe1.Item == null) {
                return false; // error
            }
            if (this.NextGruppe1.ItemElementName == ItemChoiceType.WeichengruppeREF && Form1.m_estwRoot.FindWeiche(this.NextGruppe1.Item) < 0) {
                return false; // error
            }

            if (this.NextGruppe2.ItemElementName == ItemChoiceType.BahnuebergangsgruppeREF && this.NextGruppe2.Item == null) {
                return false; // error
            }
            if (this.NextGruppe2.ItemElementName == ItemChoiceType.BahnuebergangsgruppeREF && Form1.m_estwRoot.FindBahnuebergangGruppe(this.NextGruppe2.Item) < 0) {
                return false; // error
            }
            if (this.NextGruppe2.ItemElementName == ItemChoiceType.FahrstrassengruppeREF && this.NextGruppe2.Item == null) {
                return false; // error
            }
            if (this.NextGruppe2.ItemElementName == ItemChoiceType.FahrstrassengruppeREF && Form1.m_estwRoot.FindFahrstrGruppe(this.NextGruppe2.Item) < 0) {
                return false; // error
            }
            if (this.NextGruppe2.ItemElementName == ItemChoiceType.GleisgruppeREF && this.NextGruppe2.Item == null) {
                return false; // error
            }
            if (this.NextGruppe2.ItemElementName == ItemChoiceType.GleisgruppeREF && Form1.m_estwRoot.FindGleisGruppe(this.NextGruppe2.Item) < 0) {
                return false; // error
            }
            if (this.NextGruppe2.ItemElementName == ItemChoiceType.GleiskontaktREF && this.NextGruppe2.Item == null) {
                return false; // error
            }
            if (this.NextGruppe2.ItemElementName == ItemChoiceType.GleiskontaktREF && Form1.m_estwRoot.FindGleiskontaktGruppe(this.NextGruppe2.Item) < 0) {
                return false; // error
            }
            if (this.NextGruppe2.ItemElementName == ItemChoiceType.PrellbockREF && this.NextGruppe2.Item == null) {
                return false; // error
            }
            if (this.NextGruppe2.ItemElementName == ItemChoiceType.PrellbockREF && Form1.m_estwRoot.FindPrellbockGruppe(this.NextGruppe2.Item) < 0) {
                return false; // error
            }
            if (this.NextGruppe2.ItemElementName == ItemChoiceType.RichtungswechselREF && this.NextGruppe2.Item == null) {
                return false; // error
            }
            if (this.NextGruppe2.ItemElementName == ItemChoiceType.RichtungswechselREF && Form1.m_estwRoot.FindRichtungswechselGruppe(this.NextGruppe2.Item) < 0) {
                return false; // error
            }
            if (this.NextGruppe2.ItemElementName == ItemChoiceType.SchaltmittelREF && this.NextGruppe2.Item == null) {
                return false; // error
            }
            if (this.NextGruppe2.ItemElementName == ItemChoiceType.SchaltmittelREF && Form1.m_estwRoot.FindSchaltmittelGruppe(this.NextGruppe2.Item) < 0) {
                return false; // error
            }
            if (this.NextGruppe2.ItemElementName == ItemChoiceType.StreckengruppeREF && this.NextGruppe2.Item == null) {
                return false; // error
            }
            if (this.NextGruppe2.ItemElementName == ItemChoiceType.StreckengruppeREF && Form1.m_estwRoot.FindStreckenGruppe(this.NextGruppe2.Item) < 0) {
                return false; // error
            }
            if (this.NextGruppe2.ItemElementName == ItemChoiceType.WeichengruppeREF && this.NextGruppe2.Item == null) {
                return false; // error
            }
            if (this.NextGruppe2.ItemElementName == ItemChoiceType.WeichengruppeREF && Form1.m_estwRoot.FindWeiche(this.NextGruppe2.Item) < 0) {
                return false; // error
            }
            
            if (this.NextGruppe3 != null && this.NextGruppe3.ItemElementName == ItemChoiceType.BahnuebergangsgruppeREF && this.NextGruppe3.Item == null) {
                return false; // error
            }
            if (this.NextGruppe3 != null && this.NextGruppe3.ItemElementName == ItemChoiceType.BahnuebergangsgruppeREF && Form1.m_estwRoot.FindBahnuebergangGruppe(this.NextGruppe3.Item) < 0) {
                return false; // error
            }
            if (this.NextGruppe3 != null && this.NextGruppe3.ItemElementName == ItemChoiceType.FahrstrassengruppeREF && this.NextGruppe3.Item == null) {
                return false; // error
            }
            if (this.NextGruppe3 != null && this.NextGruppe3.ItemElementName == ItemChoiceType.FahrstrassengruppeREF && Form1.m_estwRoot.FindFahrstrGruppe(this.NextGruppe3.Item) < 0) {
                return false; // error
            }
            if (this.NextGruppe3 != null && this.NextGruppe3.ItemElementName == ItemChoiceType.GleisgruppeREF && this.NextGruppe3.Item == null) {
                return false; // error
            }
            if (this.NextGruppe3 != null && this.NextGruppe3.ItemElementName == ItemChoiceType.GleisgruppeREF && Form1.m_estwRoot.FindGleisGruppe(this.NextGruppe3.Item) < 0) {
                return false; // error
            }
            if (this.NextGruppe3 != null && this.NextGruppe3.ItemElementName == ItemChoiceType.GleiskontaktREF && this.NextGruppe3.Item == null) {
                return false; // error
            }
            if (this.NextGruppe3 != null && this.NextGruppe3.ItemElementName == ItemChoiceType.GleiskontaktREF && Form1.m_estwRoot.FindGleiskontaktGruppe(this.NextGruppe3.Item) < 0) {
                return false; // error
            }
            if (this.NextGruppe3 != null && this.NextGruppe3.ItemElementName == ItemChoiceType.PrellbockREF && this.NextGruppe3.Item == null) {
                return false; // error
            }
            if (this.NextGruppe3 != null && this.NextGruppe3.ItemElementName == ItemChoiceType.PrellbockREF && Form1.m_estwRoot.FindPrellbockGruppe(this.NextGruppe3.Item) < 0) {
                return false; // error
            }
            if (this.NextGruppe3 != null && this.NextGruppe3.ItemElementName == ItemChoiceType.RichtungswechselREF && this.NextGruppe3.Item == null) {
                return false; // error
            }
            if (this.NextGruppe3 != null && this.NextGruppe3.ItemElementName == ItemChoiceType.RichtungswechselREF && Form1.m_estwRoot.FindRichtungswechselGruppe(this.NextGruppe3.Item) < 0) {
                return false; // error
            }
            if (this.NextGruppe3 != null && this.NextGruppe3.ItemElementName == ItemChoiceType.SchaltmittelREF && this.NextGruppe3.Item == null) {
                return false; // error
            }
            if (this.NextGruppe3 != null && this.NextGruppe3.ItemElementName == ItemChoiceType.SchaltmittelREF && Form1.m_estwRoot.FindSchaltmittelGruppe(this.NextGruppe3.Item) < 0) {
                return false; // error
            }
            if (this.NextGruppe3 != null && this.NextGruppe3.ItemElementName == ItemChoiceType.StreckengruppeREF && this.NextGruppe3.Item == null) {
                return false; // error
            }
            if (this.NextGruppe3 != null && this.NextGruppe3.ItemElementName == ItemChoiceType.StreckengruppeREF && Form1.m_estwRoot.FindStreckenGruppe(this.NextGruppe3.Item) < 0) {
                return false; // error
            }
            if (this.NextGruppe3 != null && this.NextGruppe3.ItemElementName == ItemChoiceType.WeichengruppeREF && this.NextGruppe3.Item == null) {
                return false; // error
            }
            if (this.NextGruppe3 != null && this.NextGruppe3.ItemElementName == ItemChoiceType.WeichengruppeREF && Form1.m_estwRoot.FindWeiche(this.NextGruppe3.Item) < 0) {
                return false; // error
            }

            if (this.NextGruppe4 != null && this.NextGruppe4.ItemElementName == ItemChoiceType.BahnuebergangsgruppeREF && this.NextGruppe4.Item == null) {
                return false; // error
            }
            if (this.NextGruppe4 != null && this.NextGruppe4.ItemElementName == ItemChoiceType.BahnuebergangsgruppeREF && Form1.m_estwRoot.FindBahnuebergangGruppe(this.NextGruppe4.Item) < 0) {
                return false; // error
            }
            if (this.NextGruppe4 != null && this.NextGruppe4.ItemElementName == ItemChoiceType.FahrstrassengruppeREF && this.NextGruppe4.Item == null) {
                return false; // error
            }
            if (this.NextGruppe4 != null && this.NextGruppe4.ItemElementName == ItemChoiceType.FahrstrassengruppeREF && Form1.m_estwRoot.FindFahrstrGruppe(this.NextGruppe4.Item) < 0) {
                return false; // error
            }
            if (this.NextGruppe4 != null && this.NextGruppe4.ItemElementName == ItemChoiceType.GleisgruppeREF && this.NextGruppe4.Item == null) {
                return false; // error
            }
            if (this.NextGruppe4 != null && this.NextGruppe4.ItemElementName == ItemChoiceType.GleisgruppeREF && Form1.m_estwRoot.FindGleisGruppe(this.NextGruppe4.Item) < 0) {
                return false; // error
            }
            if (this.NextGruppe4 != null && this.NextGruppe4.ItemElementName == ItemChoiceType.GleiskontaktREF && this.NextGruppe4.Item == null) {
                return false; // error
            }
            if (this.NextGruppe4 != null && this.NextGruppe4.ItemElementName == ItemChoiceType.GleiskontaktREF && Form1.m_estwRoot.FindGleiskontaktGruppe(this.NextGruppe4.Item) < 0) {
                return false; // error
            }
            if (this.NextGruppe4 != null && this.NextGruppe4.ItemElementName == ItemChoiceType.PrellbockREF && this.NextGruppe4.Item == null) {
                return false; // error
            }
            if (this.NextGruppe4 != null && this.NextGruppe4.ItemElementName == ItemChoiceType.PrellbockREF && Form1.m_estwRoot.FindPrellbockGruppe(this.NextGruppe4.Item) < 0) {
                return false; // error
            }
            if (this.NextGruppe4 != null && this.NextGruppe4.ItemElementName == ItemChoiceType.RichtungswechselREF && this.NextGruppe4.Item == null) {
                return false; // error
            }
            if (this.NextGruppe4 != null && this.NextGruppe4.ItemElementName == ItemChoiceType.RichtungswechselREF && Form1.m_estwRoot.FindRichtungswechselGruppe(this.NextGruppe4.Item) < 0) {
                return false; // error
            }
            if (this.NextGruppe4 != null && this.NextGruppe4.ItemElementName == ItemChoiceType.SchaltmittelREF && this.NextGruppe4.Item == null) {
                return false; // error
            }
            if (this.NextGruppe4 != null && this.NextGruppe4.ItemElementName == ItemChoiceType.SchaltmittelREF && Form1.m_estwRoot.FindSchaltmittelGruppe(this.NextGruppe4.Item) < 0) {
                return false; // error
            }
            if (this.NextGruppe4 != null && this.NextGruppe4.ItemElementName == ItemChoiceType.StreckengruppeREF && this.NextGruppe4.Item == null) {
                return false; // error
            }
            if (this.NextGruppe4 != null && this.NextGruppe4.ItemElementName == ItemChoiceType.StreckengruppeREF && Form1.m_estwRoot.FindStreckenGruppe(this.NextGruppe4.Item) < 0) {
                return false; // error
            }
            if (this.NextGruppe4 != null && this.NextGruppe4.ItemElementName == ItemChoiceType.WeichengruppeREF && this.NextGruppe4.Item == null) {
                return false; // error
            }
            if (this.NextGruppe4 != null && this.NextGruppe4.ItemElementName == ItemChoiceType.WeichengruppeREF && Form1.m_estwRoot.FindWeiche(this.NextGruppe4.Item) < 0) {
                return false; // error
            }

            if (this.NextGruppe1.ItemElementName == ItemChoiceType.RelaisblockgruppeREF && this.NextGruppe1.Item == null) {
                return false; // error
            }
            if (this.NextGruppe1.ItemElementName == ItemChoiceType.RelaisblockgruppeREF && Form1.m_estwRoot.FindRelaisblockGruppe(this.NextGruppe1.Item) < 0) {
                return false; // error
            }
            if (this.NextGruppe2.ItemElementName == ItemChoiceType.RelaisblockgruppeREF && this.NextGruppe2.Item == null) {
                return false; // error
            }
            if (this.NextGruppe2.ItemElementName == ItemChoiceType.RelaisblockgruppeREF && Form1.m_estwRoot.FindRelaisblockGruppe(this.NextGruppe2.Item) < 0) {
                return false; // error
            }

            return true;
        }
        
        private bool IsValidBueEinschaltungKontakt(string[] gleiskontaktgruppen) {
            if (null == gleiskontaktgruppen) {
                throw new System.ArgumentNullException();
            }
            for (int i = 0; i < gleiskontaktgruppen.Length; i++) {
                if (Form1.m_estwRoot.FindGleiskontaktGruppe(gleiskontaktgruppen[i]) < 0) {
                    // error
                    return false;
                }
            }
            return true;
        }
        
        private bool IsValidBueEinschaltungGfm(string[] gleisfreimeldegruppen) {
            if (null == gleisfreimeldegruppen) {
                throw new System.ArgumentNullException();
            }
            for (int i = 0; i < gleisfreimeldegruppen.Length; i++) {
                if (Form1.m_estwRoot.FindGfmGruppe(gleisfreimeldegruppen[i]) < 0) {
                    // error
                    return false;

                }
            }
            return true;
        }
        
        public bool IsValidBueTyp(BUEType typ) {
            if (typ == BUEType.HP) {
                return true;
            }
            if (typ == BUEType.UES) {
                return true;
            }
            if (typ == BUEType.FUE) {
                return true;
            }
            return false;
        }

        private bool IsValidTransmitSignalbegriff(string[] p) {
            if (null == p) {
                throw new System.ArgumentNullException();
            }
            for (int i = 0; i < p.Length; i++) {
                if (Form1.m_estwRoot.FindSignal(p[i]) < 0) {
                    // error
                    return false;
                }
            }
            return true;
        }
        
        /// <summary>
        /// Überprüft, ob der angegebene <code>HardwarePort</code> für dieses Element gültig ist.
        /// </summary>
        /// <param name="strHwPort">eine Hardwareport-ID aus einem 
        /// Hardwarekonfigurationsfile</param>
        /// <returns>true, wenn der eindeutig im Spurplan und in der Schnittstelle
        /// dem Element zugewiesene Hardwareport ist nur einmal benutzt wird.</returns>
        public bool IsUniqueHwPort(string strHwPort) {
            return Form1.m_estwRoot.IsUniqueHwPort(strHwPort);
        }
        
        public bool IsEingang(string strHwPort) {
            return false;
        }
        
        private bool IsValidMaxStellzeit(string strMaxStellzeit) {
            if (null == strMaxStellzeit) {
                throw new System.ArgumentNullException();
            }
            if (strMaxStellzeit.Length == 0) {
                return false;
            }
            try {
                int valMaxStellzeit = int.Parse(strMaxStellzeit);
                if (valMaxStellzeit < 0) {
                    return false;
                }
            } catch (System.Exception) {
                return false;
            }
            return true;
        }
        
        private bool IsValidKmhMax(string strKmhMax) {
            if (null == strKmhMax) {
                throw new System.ArgumentNullException();
            }
            if (strKmhMax.Length == 0) {
                return false;
            }
            try {
                int valKmhMax = int.Parse(strKmhMax);
                if (valKmhMax <= 0) {
                    return false;
                }
            } catch (System.Exception) {
                return false;
            }
            return true;
        }
        
        private bool IsValidGleisLength(string p) {
            if (null == p) {
                throw new System.ArgumentNullException();
            }
            if (p.Length == 0) {
                return false;
            }
            try {
                int valGleislaenge = int.Parse(p);
                if (valGleislaenge <= 0) {
                    return false;
                }
            } catch (System.Exception) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Überprüft ob der Name in diesem Element einzigartig im ESTW Spurplan 
        /// oder Schnittstelle ist.
        /// </summary>
        /// <param name="strName">einen Namenstring</param>
        /// <returns>true, wenn der Name einzigartig ist.</returns>
        public bool IsUniqueName(string strName) {
            return Form1.m_estwRoot.IsUniqueName(strName);
        }
        
        /// <summary>
        /// Überprüft ob der übergebene String im ESTW Spurplan einzigartig ist.
        /// </summary>
        /// <param name="strStellbefehl">beliebiger Stringparameter.</param>
        /// <returns>true, wenn der String einzigartig ist.
        /// </returns>
        public bool IsUniqueStellbefehl(string strStellbefehl) {
            return Form1.m_estwRoot.IsUniqueStellbefehl(strStellbefehl);
        }
        
        /// <summary>
        /// Überprüft die ID ob dieses einzigartig im ESTW Spurplan oder 
        /// Schnittstelle ist.
        /// </summary>
        /// <returns>true, wenn die ID einzigartig ist.</returns>
        public bool IsUniqueID() {
            int cnt = 0;
            for (int i = 0; i < Form1.m_estwRoot.AllBahnuebergangsgruppen.Length; i++) {
                if (Form1.m_estwRoot.AllBahnuebergangsgruppen[i].ID == this.ID) {
                    cnt++;
                }
            }
            // eigene Instanz eingeschlossen vergleichen
            return (cnt <= 1);
        }
        
        public bool IsChangeable()	{
            return false;
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public ESTWRootPrellbockgruppeEinbaurichtung ChangeIcon {
            get {
                return ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2;
            }
            set {
            }
        }
        
        public uint[] GetDefaultValues() {
            uint[] ret = new uint[2] {
                    0,
                    1};
            return ret;
        }
        
        public System.Drawing.Color[] GetDefaultColors() {
            System.Drawing.Color[] ret = new System.Drawing.Color[2] {
                    System.Drawing.Color.Red,
                    System.Drawing.Color.Green};
            return ret;
        }
        
        public System.Drawing.Bitmap GetStatePicture(ESTWRootRangierstrasseBahnuebergangBUEZustand bueZustand) {
            System.Drawing.Bitmap bitmap = null;
            switch (bueZustand) {
                case ESTWRootRangierstrasseBahnuebergangBUEZustand.AUS:
                    bitmap = new System.Drawing.Bitmap(Properties.Resources.BUE_AUS_2121);
                    break;
                case ESTWRootRangierstrasseBahnuebergangBUEZustand.Blinklicht:
                    bitmap = new System.Drawing.Bitmap(Properties.Resources.BUE_Blinklicht_2121);
                    break;
                case ESTWRootRangierstrasseBahnuebergangBUEZustand.EinfahrtSchrankenGeschlossen:
                case ESTWRootRangierstrasseBahnuebergangBUEZustand.AusfahrtSchrankenGeschlossen:
                    bitmap = new System.Drawing.Bitmap(Properties.Resources.BUE_SchrankenZu_2121);
                    break;
                case ESTWRootRangierstrasseBahnuebergangBUEZustand.GefahrRaumFrei:
                    bitmap = new System.Drawing.Bitmap(Properties.Resources.BUE_Frei_2121);
                    break;
                default:
                    break;
            }
            return bitmap;
        }
    }
}
