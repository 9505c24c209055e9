namespace ESTWSpurplanEditor
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootGleisfreimeldegruppe : IValidate, IUniqueHwPort, IUniqueName, IUniqueStellbefehl, IIconSelection, IUniqueID {
        
        private string hWPortField;
        
        private ESTWRootGleisfreimeldegruppeType typeField;
        
        private string idField;
        
        private string nameField;

        private string stellbefehlField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="IDREF")]
        public string HWPort {
            get {
                return this.hWPortField;
            }
            set {
                this.hWPortField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public ESTWRootGleisfreimeldegruppeType Type {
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
        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Stellbefehl
        {
            get
            {
                return this.stellbefehlField;
            }
            set
            {
                this.stellbefehlField = value;
            }
        }
        public bool IsValid(object enclosingObject)
        {
            if (enclosingObject == null)
            {
                throw new System.ArgumentNullException();
            }
            if (!(enclosingObject is ESTWRoot))
            {
                throw new System.ArgumentException();
            }
            if (Form1.EstwExist == false) return false;
            if (this.Name == null) return false;
            if (this.Name.Length == 0) return false;
            if (this.IsUniqueName(this.Name) == false) return false;
            if (this.Name == "GFM_") return false;
            if (this.ID == null) return false;
            if (this.ID.Length == 0) return false;
            if (this.IsUniqueID() == false) return false;
            if (this.Stellbefehl == null) return false;
            if (this.Stellbefehl.Length == 0) return false;
            if (this.Stellbefehl != this.Stellbefehl.ToUpper()) return false;
            if (this.IsUniqueStellbefehl(this.Stellbefehl) == false) return false;
            if (this.Stellbefehl == "GFM") return false;
            if (this.HWPort == null) return false;
            if (Form1.m_estwRoot.FindHwPort(this.HWPort) < 0) return false;
            if (this.IsUniqueHwPort(this.HWPort) == false) return false;
            return true;
        }

        public bool IsUniqueStellbefehl(string strStellbefehl)
        {
            return Form1.m_estwRoot.IsUniqueStellbefehl(strStellbefehl);
        }

        public bool IsUniqueID()
        {
            int result = 0;
            foreach (var elem in Form1.m_estwRoot.AllGleisfreimeldegruppen)
            {
                if (elem.ID == this.ID)
                {
                    result++;
                }
            }
            if (result <= 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public string CreateGfmid()
        {
            string result = "B999";
            for (int i = 1; i <= 999; i++)
            {
                int anzahl = 0;
                string tmp = "B" + i.ToString("000");
                foreach (var elem in Form1.m_estwRoot.AllGleisfreimeldegruppen)
                {
                    if (elem.ID == tmp)
                    {
                        anzahl++;
                    }
                }

                if (anzahl == 0)
                {
                    if (this.ID == null)
                        this.ID = tmp;
                    result = tmp;
                    break;
                }
            }
            return result;
        }

        public bool IsUniqueHwPort(string strHwPort)
        {
            return Form1.m_estwRoot.IsUniqueHwPort(strHwPort);
        }


        public bool IsEingang(string strHwPort)
        {
            return true;
        }
        public bool IsUniqueName(string strName)
        {
            return Form1.m_estwRoot.IsUniqueName(strName);
        }

        public bool IsChangeable()
        {
            return false;
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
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
    }
}
