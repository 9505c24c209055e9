using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml;
using System.Xml.Serialization;
using ESTW.ClientServerInterfaces.FahrzeugSteuerung;

namespace ESTWSpurplanEditor
{

    [GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class GleisParameterLoksteuerung
    {

        private GleisParameterLoksteuerungTeilgleis[] teilgleisField;
        private SpurbreiteType spurbreiteField;

        [XmlElementAttribute("Teilgleis")]
        public GleisParameterLoksteuerungTeilgleis[] Teilgleis
        {
            get
            {
                return this.teilgleisField;
            }
            set
            {
                this.teilgleisField = value;
            }
        }

        [XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public SpurbreiteType Spurbreite
        {
            get
            {
                return this.spurbreiteField;
            }
            set
            {
                this.spurbreiteField = value;
            }
        }
    }
}
