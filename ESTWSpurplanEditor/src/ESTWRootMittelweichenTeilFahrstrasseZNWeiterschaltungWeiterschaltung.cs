using System;
using System.Xml.Serialization;

namespace ESTWSpurplanEditor
{
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class ESTWRootMittelweichenTeilFahrstrasseZNWeiterschaltungWeiterschaltung
    {
        
        private string vonGleisField;

        private string nachGleisField;

        [System.Xml.Serialization.XmlElementAttribute(DataType = "IDREF")]
        public string VonGleis
        {
            get
            {
                return this.vonGleisField;
            }
            set
            {
                this.vonGleisField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "IDREF")]
        public string NachGleis
        {
            get
            {
                return this.nachGleisField;
            }
            set
            {
                this.nachGleisField = value;
            }
        }
    }
}
