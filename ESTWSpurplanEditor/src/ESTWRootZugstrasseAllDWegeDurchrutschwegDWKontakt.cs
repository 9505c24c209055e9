using System;
using System.Xml.Serialization;

namespace ESTWSpurplanEditor
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class ESTWRootZugstrasseAllDWegeDurchrutschwegDWKontakt : IVerwendungsrichtungDWeg, IDurchrutschwegelement, IValidate
    {
        private ESTWRootPrellbockgruppeEinbaurichtung verwendungsrichtungField;
        private string valueField;

        [XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public ESTWRootPrellbockgruppeEinbaurichtung Verwendungsrichtung
        {
            get
            {
                return this.verwendungsrichtungField;
            }
            set
            {
                this.verwendungsrichtungField = value;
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

        public ESTWRootZugstrasseAllDWegeDurchrutschwegDWKontakt()
        {
        }

        public ESTWRootZugstrasseAllDWegeDurchrutschwegDWKontakt(string strValue, ESTWRootPrellbockgruppeEinbaurichtung enumVerwendungsrichtung)
        {
            Value = strValue;
            Verwendungsrichtung = enumVerwendungsrichtung;
        }

        public IDurchrutschwegelement Copy()
        {
            ESTWRootZugstrasseAllDWegeDurchrutschwegDWKontakt item = new ESTWRootZugstrasseAllDWegeDurchrutschwegDWKontakt(this.Value, this.Verwendungsrichtung);
            return item;
        }

        public bool IsValid(object enclosingObject)
        {
            if (Value == null)
                return false;
            if (Form1.EstwExist == false)
                return false;
            if (Form1.m_estwRoot.FindGleiskontaktGruppe(Value) < 0)
                return false;
            if (Verwendungsrichtung == ESTWRootPrellbockgruppeEinbaurichtung.Undefined)
                return false;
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
            return true;
        }

        public string[] GetAllVerwendungsrichtung()
        {
            return new string[] { ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2.ToString(), ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1.ToString() };
        }

        [XmlIgnoreAttribute()]
        public string VerwendungsrichtungProperty
        {
            get
            {
                return Verwendungsrichtung.ToString();
            }
            set
            {
                this.Verwendungsrichtung = (ESTWRootPrellbockgruppeEinbaurichtung)Enum.Parse(typeof(ESTWRootPrellbockgruppeEinbaurichtung), value);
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
