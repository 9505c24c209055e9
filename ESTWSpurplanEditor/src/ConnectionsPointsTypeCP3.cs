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
    public class ConnectionsPointsTypeCP3 : IConnectionPointType
    {
        private string xPosField;

        private string yPosField;
        [XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="positiveInteger")]
        public string xPos {
            get {
                return this.xPosField;
            }
            set {
                this.xPosField = value;
            }
        }

        [XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="positiveInteger")]
        public string yPos {
            get {
                return this.yPosField;
            }
            set {
                this.yPosField = value;
            }
        }
    }
}
