using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml;
using System.Xml.Serialization;

namespace ESTWSpurplanEditor {

    
    [GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootHWDLL : IValidate , IIconSelection , IUniqueID
    {
        private ESTWRootHWDLLChannel[] channelsField;
        
        private string idField;
        
        private string nameField;
        
        private HWDLLType typeField;
        
        [XmlArrayItemAttribute("Channel", IsNullable=false)]
        public ESTWRootHWDLLChannel[] Channels {
            get {
                return this.channelsField;
            }
            set {
                this.channelsField = value;
            }
        }

        [XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="ID")]
        public string ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public HWDLLType Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }

        public string CreateHwdllid()
        {
            const string  sDefaultError = "DLL999";
            for (int i = 1; i <= 999; i++)
            {
                int count = 0;
                string sSearched = "DLL" + i.ToString("000");

                ESTWRootHWDLL[] hwdllArray1 = Form1.m_estwRoot.AllHWDLLs;
                if (hwdllArray1 != null)
                {
                    foreach (ESTWRootHWDLL hwdll in hwdllArray1)
                    {
                        if (hwdll.ID == sSearched)
                        {
                            count++;
                        }
                    }
                }
                if (count == 0)
                {
                    if (this.ID == null)
                    {
                        this.ID = sSearched;
                    }
                    return sSearched;
                }
            }
            return sDefaultError;
        }


        /// <summary>
        ///     Diese Methode gibt die Information zurueck ob eine Instanz dieser Klasse gueltig ist
        /// </summary>
        public bool IsValid(object enclosingObject )
        {
            if( enclosingObject == null )
            {
                throw new System.ArgumentNullException();
            }

            if( !(enclosingObject is ESTWRoot) )
            {
                throw new System.ArgumentException();
            }

            if (!Form1.EstwExist)
            {
                return false;
            }

            if (this.Name == null)
            {
                return false;
            }

            if( this.Name.Length == 0)
            {
                return false;
            }

            if( this.ID == null )
            {
                return false;
            }

            if( this.ID.Length == 0)
            {
                return false;
            }

            if ( !this.IsUniqueID() )
            {
                return false;
            }
            if(this.Channels == null)
            {
                return false;
            }
            if(this.Channels.Length == 0)
            {
                return false;
            }
            return true;
        }
        public bool IsChangeable()
        {
            return false;
        }
        [XmlIgnore()]
        public  ESTWRootPrellbockgruppeEinbaurichtung  Einbaurichtung
        {
            get
            {
                return ESTWRootPrellbockgruppeEinbaurichtung.Undefined;
            }
            set
            {
            }
        }

        /// <summary>
        ///     Diese Methode gibt die Information zurueck ob die ID noch nicht belegt ist
        /// </summary>
        /// <value>
        /// True: Die ID ist noch nicht belegt
        /// False: Die ID ist schon belegt
        /// </value>
        public bool IsUniqueID()
        {
            int count = 0;
            ESTWRootHWDLL[] hwdllArray1 = Form1.m_estwRoot.AllHWDLLs;
            if( hwdllArray1 != null )
            {
                foreach( ESTWRootHWDLL hwdll in hwdllArray1)
                {
                    if( hwdll.ID == this.ID )
                    {
                        count++;
                    }
                }
            }
            return count <= 1;
        }
    }
}
