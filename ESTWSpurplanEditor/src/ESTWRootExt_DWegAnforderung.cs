namespace ESTWSpurplanEditor {
    using System;
    using System.Xml.Serialization;

    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootExt_DWegAnforderung : IValidate, IUniqueID, IDWeg, IUniqueName, IUniqueStellbefehl  {
        private object[] fahrwegField;

        private string[] lupenbilderField;

        private string bereichsuebersichtField;

        private string idField;

        private string nameField;

        private string stellbefehlField;

        [System.Xml.Serialization.XmlArrayItemAttribute("DWBahnuebergang", typeof(ESTWRootExt_DWegAnforderungDWBahnuebergang), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("DWErlaubnis", typeof(ESTWRootExt_DWegAnforderungDWErlaubnis), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("DWFSUmkehr", typeof(ESTWRootExt_DWegAnforderungDWFSUmkehr), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("DWFahrstrassenelement", typeof(ESTWRootExt_DWegAnforderungDWFahrstrassenelement), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("DWGleis", typeof(ESTWRootExt_DWegAnforderungDWGleis), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("DWKontakt", typeof(ESTWRootExt_DWegAnforderungDWKontakt), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("DWSignalHalt", typeof(ESTWRootExt_DWegAnforderungDWSignalHalt), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("DWWeichenelement", typeof(ESTWRootExt_DWegAnforderungDWWeichenelement), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("DWZiel", typeof(ESTWRootExt_DWegAnforderungDWZiel), IsNullable=false)]
        public object[] Fahrweg {
            get {
                return this.fahrwegField;
            }
            set {
                this.fahrwegField = value;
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

        #region IValidate Members
        
        public bool IsValid(System.Object enclosingObject) {
            if (Stellbefehl == null) {
                return false;
            }
            if (Stellbefehl.Length == 0) {
                return false;
            }

            if (IsUniqueStellbefehl(Stellbefehl)==false) {
                return false;
            }
            // attribute 'Name' tests
            if (this.Name == null) {
                return false;
            }
            if (this.Name.Length == 0) {
                return false;
            }

            // eindeutigen Namen testen
            if (IsUniqueName(this.Name) == false) {
                return false;
            }

            // attribute 'ID' tests
            if (this.ID == null) {
                return false;
            }
            if (this.ID.Length == 0) {
                return false;
            }

            // eindeutigen ID-String testen
            if (IsUniqueID() == false) {
                return false;
            }

            // Fahrstrassenelemente muessen vorhanden sein and 
            if (this.Fahrweg == null) {
                return false;
            }

            if (this.Fahrweg.Length == 0) {
                return false;
            }

            if ( this.Bereichsuebersicht == null ) {
                return false;
            }

            // Lupenbilder auch
            if (this.Lupenbilder == null) {
                return false;
            }
            if (this.Lupenbilder.Length == 0) {
                return false;
            }
            return true;
        }
        public bool IsUniqueStellbefehl(string strStellbefehl) {

            return Form1.m_estwRoot.IsUniqueStellbefehl(strStellbefehl);
        }
        #endregion

        #region IUniqueID Members
        public bool IsUniqueName(string strName) {
            return Form1.m_estwRoot.IsUniqueName(strName);
        }
        // in dieser Methode wird nachgesehen, ob die ID des fahverl. Elements eindeutig ist
        public bool IsUniqueID() {
            int nCount = 0;
            int arrayLength = Form1.m_estwRoot.All_Ext_DWegAnforderungen.Length;
            for (int i = 0; i < arrayLength; i++) {
                if (Form1.m_estwRoot.All_Ext_DWegAnforderungen[i].ID == this.ID) {
                    nCount++;
                }
            }
            return nCount <= 1;
        }
        #endregion

        #region IDWeg Members

        [XmlIgnore]
        public byte Auflosezeit {
            get {
                return 0;
            }
            set {
                ;//dummy
            }
        }

        public string CreateId() {
            // setzt die ID nur dann, wenn this.ID == null
            string strReturn = "DW999";

            for (int i = 1; i <= 999; i++) {
                string str = "DW" + i.ToString("000");
                int nCount = 0;
                int arrayLength = Form1.m_estwRoot.All_Ext_DWegAnforderungen.Length;
                for (int ix = 0; ix < arrayLength; ix++) {
                    if (Form1.m_estwRoot.All_Ext_DWegAnforderungen[ix].ID == str) {
                        nCount++;
                    }
                }

                if (nCount == 0) {
                    if (this.ID == null) {
                        this.ID = str;
                    }
                    strReturn = str;
                    break;
                }
            }
            return strReturn;
        }

        public void ExchangeDWegElement(IDurchrutschwegelement oldinstance, IDurchrutschwegelement newinstance) {
            if (oldinstance == null) {
                throw new ArgumentNullException("oldinstance", "oldinstance must be != null");
            }
            if (newinstance == null) {
                throw new ArgumentNullException("newinstance", "newinstance must be != null");
            }

            int arrayLength = this.Fahrweg.Length;
            for (int i = 0; i < arrayLength; i++) {
                if (this.Fahrweg[i] == (object)oldinstance) {
                    this.Fahrweg[i] = newinstance;
                    // diese Methode exchanged nur das erste gefundene Vorkommen
                    // der ID des zu wechselnden ESTW-Item
                    return;
                }
            }
        }

        #endregion

        #region Sonstige Konstruktoren
        public ESTWRootExt_DWegAnforderung() { }
        #endregion
    }

}
