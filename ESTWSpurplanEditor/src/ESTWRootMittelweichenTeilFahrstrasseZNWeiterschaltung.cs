using System;
using System.Xml.Serialization;
namespace ESTWSpurplanEditor
{
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class ESTWRootMittelweichenTeilFahrstrasseZNWeiterschaltung
    {
        private ESTWRootMittelweichenTeilFahrstrasseZNWeiterschaltungWeiterschaltung[] weiterschaltungField;

        [System.Xml.Serialization.XmlElementAttribute("Weiterschaltung")]
        public ESTWRootMittelweichenTeilFahrstrasseZNWeiterschaltungWeiterschaltung[] Weiterschaltung
        {
            get
            {
                return this.weiterschaltungField;
            }
            set
            {
                this.weiterschaltungField = value;
            }
        }
    }
}
