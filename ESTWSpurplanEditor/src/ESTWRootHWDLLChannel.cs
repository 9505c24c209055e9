using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml;
using System.Xml.Serialization;

namespace ESTWSpurplanEditor
{

    
    [GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootHWDLLChannel {
        
        private string nameField;
        
        private PCChannelType pCChannelField;
        
        private bool isTfzKommunikationField;

        [XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="ID")]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public PCChannelType PCChannel {
            get {
                return this.pCChannelField;
            }
            set {
                this.pCChannelField = value;
            }
        }
        
        [XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool IsTfzKommunikation {
            get {
                return this.isTfzKommunikationField;
            }
            set {
                this.isTfzKommunikationField = value;
            }
        }
    }
}
