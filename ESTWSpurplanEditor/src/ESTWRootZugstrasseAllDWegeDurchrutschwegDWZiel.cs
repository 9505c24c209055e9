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
    public class ESTWRootZugstrasseAllDWegeDurchrutschwegDWZiel: IDurchrutschwegelement, IValidate
    {

        private bool belegtpruefungField;


        private string valueField;
        public ESTWRootZugstrasseAllDWegeDurchrutschwegDWZiel()
        {
            this.belegtpruefungField = true;
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool Belegtpruefung
        {
            get
            {
                return this.belegtpruefungField;
            }
            set
            {
                this.belegtpruefungField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute(DataType="IDREF")]
        public string Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }

        public ESTWRootZugstrasseAllDWegeDurchrutschwegDWZiel(string strValue, bool bBelegtpruefung)
        {
            Value = strValue;
            Belegtpruefung = bBelegtpruefung;
        }

        public IDurchrutschwegelement Copy()
        {
            ESTWRootZugstrasseAllDWegeDurchrutschwegDWZiel copy = new ESTWRootZugstrasseAllDWegeDurchrutschwegDWZiel(Value, Belegtpruefung);
            return copy;
        }

        public bool IsValid(object enclosingObject)
        {
            if(Value == null)
            {
                return false;
            }

            if (Form1.EstwExist == false)
            {
                return false;
            }

            if (Form1.m_estwRoot.FindFahrstrGruppe(Value) < 0)
                return false;

            return true;
        }


        #region interface implementation for solving corruption on different ESTW generations
        [XmlIgnore]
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

        public bool ImplementsBelegtpruefung()
        {
            return true;
        }


        public bool ImplementsKeinVerschluss()
        {
            return false;
        }

        public bool ImplementsVerwendungsrichtung()
        {
            return false;
        }

        [XmlIgnore]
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

        public bool ImplementsFlankenSchutzFuerWeiche()
        {
            return false;
        }

        public string FlankenSchutzFuerWeiche
        {
            get
            {
                return null;
            }
            set
            {
            }
        }
 
        public bool ImplementsRequiredState()
        {
            return false;
        }

        [XmlIgnore]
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

        public bool ImplementsExt_DWegID()
        {
            return false;
        }

        public string ExtDWegId
        {
            get
            {
                return null;
            }
            set
            {
            }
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
        #endregion
    }
}
