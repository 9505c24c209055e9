using System;
using System.Xml.Serialization;
using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace ESTWSpurplanEditor
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class ESTWRootZugstrasseAllDWegeDurchrutschwegDWSignalHalt : IDurchrutschwegelement, IValidate, IFlankenschutzFuerWeiche
    {
        private SignalSign signalbegriffField;
        private string flankenSchutzFuerWeicheField;
        private string valueField;

        [XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public SignalSign Signalbegriff
        {
            get
            {
                return this.signalbegriffField;
            }
            set
            {
                this.signalbegriffField = value;
            }
        }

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

        [XmlTextAttribute(DataType = "IDREF")]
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

        public ESTWRootZugstrasseAllDWegeDurchrutschwegDWSignalHalt(string strValue, string strFlankenSchutzFuerWeiche, SignalSign enumSignalbegriff)
        {
            Value = strValue;
            FlankenSchutzFuerWeiche = strFlankenSchutzFuerWeiche;
            Signalbegriff = enumSignalbegriff;
        }

        public IDurchrutschwegelement Copy()
        {
            ESTWRootZugstrasseAllDWegeDurchrutschwegDWSignalHalt item = new ESTWRootZugstrasseAllDWegeDurchrutschwegDWSignalHalt(this.Value, this.FlankenSchutzFuerWeiche, this.Signalbegriff);
            return item;
        }

        public ESTWRootZugstrasseAllDWegeDurchrutschwegDWSignalHalt()
        {
            this.signalbegriffField = SignalSign.undef;
        }

        public bool IsValid(object enclosingObject)
        {
            if (FlankenSchutzFuerWeiche == null)
                return false;
            if (Signalbegriff == SignalSign.undef)
                return false;
            if (Value == null)
                return false;
            if (Form1.EstwExist == false)
                return false;
            if (Form1.m_estwRoot.FindSignal(Value) < 0)
                return false;
            if (String.IsNullOrEmpty(FlankenSchutzFuerWeiche) == false)
            {
                if (Form1.m_estwRoot.FindWeiche(FlankenSchutzFuerWeiche) < 0)
                    return false;
            }

            return true;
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

        public bool ImplementsFlankenSchutzFuerWeiche()
        {
            return true;
        }

        public bool ImplementsRequiredState()
        {
            return true;
        }

        [XmlIgnoreAttribute()]
        public string RequiredState
        {
            get
            {
                return Signalbegriff.ToString();
            }
            set
            {
                if (value != null)
                {
                    Signalbegriff = (SignalSign)Enum.Parse(typeof(SignalSign), value);
                }
                else
                {
                    Signalbegriff = SignalSign.undef;
                }
            }
        }

        public string[] GetAllStates()
        {
            if (String.IsNullOrEmpty(Value) == false)
            {
                int signal = Form1.m_estwRoot.FindSignal(Value);
                if (signal >= 0)
                {
                    ESTWRootSignalgruppe sg = Form1.m_estwRoot.AllSignalgruppen[signal];
                    return sg.GetAllStates();
                }
            }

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
    }
}
