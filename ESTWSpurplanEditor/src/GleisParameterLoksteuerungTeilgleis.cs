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
    public class GleisParameterLoksteuerungTeilgleis
    {

        private string neigungField;

        private string teilgleisLaengeField;

        private string gleisbogenRadiusField;

        private bool bahnsteiggleisField;

        private bool zahnradgestängeField;

        private bool oberleitungVorhandenField;

        private bool isTunnelgleisField;

        private bool isBrueckengleisField;

        private bool isSegmentgrenzeField;

        [XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="integer")]
        public string Neigung
        {
            get
            {
                return this.neigungField;
            }
            set
            {
                this.neigungField = value;
            }
        }

        [XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="integer")]
        public string TeilgleisLaenge
        {
            get
            {
                return this.teilgleisLaengeField;
            }
            set
            {
                this.teilgleisLaengeField = value;
            }
        }

        [XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="integer")]
        public string GleisbogenRadius
        {
            get
            {
                return this.gleisbogenRadiusField;
            }
            set
            {
                this.gleisbogenRadiusField = value;
            }
        }

        [XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool Bahnsteiggleis
        {
            get
            {
                return this.bahnsteiggleisField;
            }
            set
            {
                this.bahnsteiggleisField = value;
            }
        }

        [XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool Zahnradgestänge
        {
            get
            {
                return this.zahnradgestängeField;
            }
            set
            {
                this.zahnradgestängeField = value;
            }
        }

        [XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool OberleitungVorhanden
        {
            get
            {
                return this.oberleitungVorhandenField;
            }
            set
            {
                this.oberleitungVorhandenField = value;
            }
        }

        [XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool IsTunnelgleis
        {
            get
            {
                return this.isTunnelgleisField;
            }
            set
            {
                this.isTunnelgleisField = value;
            }
        }

        [XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool IsBrueckengleis
        {
            get
            {
                return this.isBrueckengleisField;
            }
            set
            {
                this.isBrueckengleisField = value;
            }
        }

        [XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool IsSegmentgrenze
        {
            get
            {
                return this.isSegmentgrenzeField;
            }
            set
            {
                this.isSegmentgrenzeField = value;
            }
        }
    }
}
