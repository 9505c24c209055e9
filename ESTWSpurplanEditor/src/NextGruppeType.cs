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
    public class NextGruppeType : INextGruppe
    {
        private string itemField;
        private ItemChoiceType itemElementNameField;
        private ConnectionPoint verbindungMitField;

        [XmlElementAttribute("BahnuebergangsgruppeREF", typeof(string), DataType="IDREF")]
        [XmlElementAttribute("ESTWwechsel", typeof(string))]
        [XmlElementAttribute("FahrstrassengruppeREF", typeof(string), DataType="IDREF")]
        [XmlElementAttribute("GleisgruppeREF", typeof(string), DataType="IDREF")]
        [XmlElementAttribute("GleiskontaktREF", typeof(string), DataType="IDREF")]
        [XmlElementAttribute("PrellbockREF", typeof(string), DataType="IDREF")]
        [XmlElementAttribute("RelaisblockgruppeREF", typeof(string), DataType="IDREF")]
        [XmlElementAttribute("RichtungswechselREF", typeof(string), DataType="IDREF")]
        [XmlElementAttribute("SchaltmittelREF", typeof(string), DataType="IDREF")]
        [XmlElementAttribute("StreckengruppeREF", typeof(string), DataType="IDREF")]
        [XmlElementAttribute("WeichengruppeREF", typeof(string), DataType="IDREF")]
        [XmlChoiceIdentifierAttribute("ItemElementName")]
        public string Item
        {
            get { return this.itemField; }
            set { this.itemField = value; }
        }

        [XmlIgnoreAttribute()]
        public ItemChoiceType ItemElementName
        {
            get { return this.itemElementNameField; }
            set { this.itemElementNameField = value; }
        }

        [XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public ConnectionPoint VerbindungMit
        {
            get { return this.verbindungMitField; }
            set { this.verbindungMitField = value; }
        }
    }
}
