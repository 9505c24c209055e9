namespace ESTWSpurplanEditor
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class ESTWRootRangierstrasseZNWeiterschaltung
    {
        private ESTWRootRangierstrasseZNWeiterschaltungWeiterschaltung[] weiterschaltungField;

        [System.Xml.Serialization.XmlElementAttribute("Weiterschaltung")]
        public ESTWRootRangierstrasseZNWeiterschaltungWeiterschaltung[] Weiterschaltung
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
