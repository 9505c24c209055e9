namespace ESTWSpurplanEditor
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootZugstrasseZNWeiterschaltung
    {

        private ESTWRootZugstrasseZNWeiterschaltungWeiterschaltung[] weiterschaltungField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Weiterschaltung")]
        public ESTWRootZugstrasseZNWeiterschaltungWeiterschaltung[] Weiterschaltung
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
