using System;

namespace ESTWSpurplanEditor
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class ESTWRootGleisgruppeKmhPrfg
    {

        private string maxKmhField;

        private string zielAbschnittField;

        private ESTWRootPrellbockgruppeEinbaurichtung pruefrichtungField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "nonNegativeInteger")]
        public string MaxKmh
        {
            get
            {
                return this.maxKmhField;
            }
            set
            {
                this.maxKmhField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "IDREF")]
        public string ZielAbschnitt
        {
            get
            {
                return this.zielAbschnittField;
            }
            set
            {
                this.zielAbschnittField = value;
            }
        }

        /// <remarks/>
        public ESTWRootPrellbockgruppeEinbaurichtung Pruefrichtung
        {
            get
            {
                return this.pruefrichtungField;
            }
            set
            {
                this.pruefrichtungField = value;
            }
        }
    }
}
