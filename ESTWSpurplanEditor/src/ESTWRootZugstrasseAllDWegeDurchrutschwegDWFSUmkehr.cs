using System;
using System.Xml.Serialization;

namespace ESTWSpurplanEditor
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class ESTWRootZugstrasseAllDWegeDurchrutschwegDWFSUmkehr : IDurchrutschwegelement, IValidate, IFlankenschutzFuerWeiche
    {
        private string flankenSchutzFuerWeicheField;

        [XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "IDREF")]
        public string FlankenSchutzFuerWeiche
        {
            get
            {
                return this.flankenSchutzFuerWeicheField;
            }
            set
            {
                this.flankenSchutzFuerWeicheField = value;
            }
        }

        public ESTWRootZugstrasseAllDWegeDurchrutschwegDWFSUmkehr()
        {
        }

        public ESTWRootZugstrasseAllDWegeDurchrutschwegDWFSUmkehr(string strFlankenSchutzFuerWeiche)
        {
            FlankenSchutzFuerWeiche = strFlankenSchutzFuerWeiche;
        }

        public IDurchrutschwegelement Copy()
        {
            ESTWRootZugstrasseAllDWegeDurchrutschwegDWFSUmkehr item = new ESTWRootZugstrasseAllDWegeDurchrutschwegDWFSUmkehr(this.FlankenSchutzFuerWeiche);
            return item;
        }

        public bool IsValid(object enclosingObject)
        {
            if (Form1.EstwExist == false)
                return false;
            if (FlankenSchutzFuerWeiche == null)
                return false;
            if (FlankenSchutzFuerWeiche.Length == 0)
                return false;
            if (FlankenSchutzFuerWeiche != null)
            {
                if (Form1.m_estwRoot.FindWeiche(FlankenSchutzFuerWeiche) < 0)
                    return false;
            }
            return true;
        }

        public bool ImplementsVerwendungsrichtung()
        {
            return false;
        }

        [XmlIgnoreAttribute()]
        public string VerwendungsrichtungProperty
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        [XmlIgnoreAttribute()]
        public string WeichenantriebProperty
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public bool ImplementsWeichenantrieb()
        {
            return false;
        }

        public bool ImplementsTeilaufloesung()
        {
            return true;
        }

        public string Value
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public bool ImplementsBelegtpruefung()
        {
            return false;
        }

        public bool ImplementsKeinVerschluss()
        {
            return false;
        }

        [XmlIgnoreAttribute()]
        public bool Belegtpruefung
        {
            get
            {
                return false;
            }
            set
            {
            }
        }

        public bool ImplementsFlankenSchutzFuerWeiche()
        {
            return true;
        }

        public bool ImplementsRequiredState()
        {
            return false;
        }

        [XmlIgnoreAttribute()]
        public string RequiredState
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public string[] GetAllStates()
        {
            return null;
        }

        public bool ImplementsExt_FlankenschutzID()
        {
            return false;
        }

        public string ExtFlankenschutzId
        {
            get
            {
                return null;
            }
            set
            {
            }
        }
    }
}
