using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace ESTWSpurplanEditor
{
    [GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class NextSignalGruppeType {

        private object itemField;

        private ItemChoiceType1 itemElementNameField;

        [XmlElementAttribute("SignalGruppeREF", typeof(string), DataType="IDREF")]
        [XmlElementAttribute("SignalGruppenEnde", typeof(string), IsNullable=true)]
        [XmlChoiceIdentifierAttribute("ItemElementName")]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public ItemChoiceType1 ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }
    }
}
