namespace ESTWSpurplanEditor
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootZNGruppe : IValidate, IUniqueHwPort, IUniqueName, IUniqueStellbefehl, IIconSelection, IUniqueID {

        private string hWPortField;

        private ESTWRootZNGruppeExt_ZN_GruppeID ext_ZN_GruppeIDField;

        private string idField;

        private string nameField;

        private string stellbefehlField;

        private bool isAnbietefeldField;

        private bool isExtZnGruppeField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="IDREF")]
        public string HWPort {
            get { return this.hWPortField; }
            set { this.hWPortField = value; }
        }

        /// <remarks/>
        public ESTWRootZNGruppeExt_ZN_GruppeID ext_ZN_GruppeID {
            get { return this.ext_ZN_GruppeIDField; }
            set { this.ext_ZN_GruppeIDField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="ID")]
        public string ID {
            get { return this.idField; }
            set { this.idField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Name {
            get { return this.nameField; }
            set { this.nameField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Stellbefehl {
            get { return this.stellbefehlField; }
            set { this.stellbefehlField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool IsAnbietefeld {
            get { return this.isAnbietefeldField; }
            set { this.isAnbietefeldField = value; }
        }

        /// <summary>
        /// True while a foreign or ZN-only track group shows this field; ESTWRootGleisgruppe.IsValid
        /// sets it. Such fields count neither for the unique names nor for the unique Stellbefehle.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsExtZnGruppe {
            get { return this.isExtZnGruppeField; }
            set { this.isExtZnGruppeField = value; }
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
            if (string.IsNullOrEmpty(this.Name)) return false;
            if (this.IsUniqueName(this.Name) == false) return false;
            if (string.IsNullOrEmpty(this.ID)) return false;
            if (this.IsUniqueID() == false) return false;
            if (string.IsNullOrEmpty(this.Stellbefehl) || this.Stellbefehl == "ZN") return false;
            if (this.Stellbefehl != this.Stellbefehl.ToUpper()) return false;
            if (this.IsUniqueStellbefehl(this.Stellbefehl) == false) return false;
            if (this.HWPort != null && Form1.m_estwRoot.FindHwPort(this.HWPort) < 0) return false;
            if (this.HWPort != null && this.IsUniqueHwPort(this.HWPort) == false) return false;
            if (this.IsAnbietefeld)
            {
                // An offering field names the foreign field (ZNnnn) and the own interlocking transition.
                if (this.ext_ZN_GruppeID == null) return false;
                if (this.ext_ZN_GruppeID.Value == null || this.ext_ZN_GruppeID.Value.Length != 5 || !this.ext_ZN_GruppeID.Value.StartsWith("ZN")) return false;
                if (string.IsNullOrEmpty(this.ext_ZN_GruppeID.OwnESTWChangeDeviceID)) return false;
                if (Form1.m_estwRoot.FindFahrstrGruppe(this.ext_ZN_GruppeID.OwnESTWChangeDeviceID) < 0) return false;
            }
            return true;
        }

        public bool IsUniqueStellbefehl(string strStellbefehl)
        {
            return Form1.m_estwRoot.IsUniqueStellbefehl(strStellbefehl);
        }

        public bool IsUniqueName(string strName)
        {
            return Form1.m_estwRoot.IsUniqueName(strName);
        }

        public bool IsUniqueHwPort(string strHwPort)
        {
            return Form1.m_estwRoot.IsUniqueHwPort(strHwPort);
        }

        public bool IsEingang(string strHwPort)
        {
            return false;
        }

        public bool IsUniqueID()
        {
            int result = 0;
            foreach (var elem in Form1.m_estwRoot.AllZNGruppen)
            {
                if (elem.ID == this.ID)
                {
                    result++;
                }
            }
            return result <= 1;
        }

        public string CreateZugnummernId()
        {
            string result = "ZN999";
            for (int i = 1; i <= 999; i++)
            {
                int anzahl = 0;
                string tmp = "ZN" + i.ToString("000");
                foreach (var elem in Form1.m_estwRoot.AllZNGruppen)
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

        public bool IsChangeable()
        {
            return false;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public ESTWRootPrellbockgruppeEinbaurichtung Einbaurichtung
        {
            get { return ESTWRootPrellbockgruppeEinbaurichtung.Undefined; }
            set { }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootZNGruppeExt_ZN_GruppeID {

        private string ownESTWChangeDeviceIDField;

        private string valueField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string OwnESTWChangeDeviceID {
            get { return this.ownESTWChangeDeviceIDField; }
            set { this.ownESTWChangeDeviceIDField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get { return this.valueField; }
            set { this.valueField = value; }
        }
    }
}
