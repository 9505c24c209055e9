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
    public class SchaltmittelParameterFahrstrasseGFM2
    {
        private BesetztFlankenType besetztZustandField;

        private ESTW.Verknuepfung verknuepfungField;

        private string valueField;

        [XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public BesetztFlankenType BesetztZustand
        {
            get
            {
                return this.besetztZustandField;
            }
            set
            {
                this.besetztZustandField = value;
            }
        }

        [XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public ESTW.Verknuepfung Verknuepfung
        {
            get
            {
                return this.verknuepfungField;
            }
            set
            {
                this.verknuepfungField = value;
            }
        }

        [XmlTextAttribute(DataType="IDREF")]
        public string Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }
    }
}
