using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml;
using System.Xml.Serialization;
using ESTW.ClientServerInterfaces.ESTWStellwerk;


namespace ESTWSpurplanEditor
{
    [GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true)]
    public class SchaltmittelParameterFahrstrasseAktivitaet
    {
        private SwitchState neuerZustandField;

        private string zeitverzoegerungField;

        [XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public SwitchState NeuerZustand
        {
            get
            {
                return this.neuerZustandField;
            }
            set
            {
                this.neuerZustandField = value;
            }
        }

        [XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="nonNegativeInteger")]
        public string Zeitverzoegerung
        {
            get
            {
                return this.zeitverzoegerungField;
            }
            set
            {
                this.zeitverzoegerungField = value;
            }
        }
    }
}
