namespace ESTWSpurplanEditor
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Linq;
    using System.Xml.Serialization;
    using ESTW.ClientServerInterfaces.ESTWStellwerk;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootZugstrasseAllDWegeDurchrutschwegDWWeichenelement: IVerwendungsrichtungDWeg, IDurchrutschwegelement, IValidate, IValidateExistingFlankenschutz, IFlankenschutzFuerWeiche
    {
        private ESTWRootWeichengruppeVorzugslage weichenlageField;

        private bool belegtpruefungField;

        private bool keinVerschlussField;

        private bool keinVerschlussFieldSpecified;

        private string flankenSchutzFuerWeicheField;

        private ESTWRootPrellbockgruppeEinbaurichtung verwendungsrichtungField;

        private Weichenantriebtyp weichenantriebField;

        private string valueField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public ESTWRootWeichengruppeVorzugslage Weichenlage
        {
            get
            {
                return this.weichenlageField;
            }
            set
            {
                this.weichenlageField = value;
            }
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
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool KeinVerschluss
        {
            get
            {
                return this.keinVerschlussField;
            }
            set
            {
                this.keinVerschlussField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KeinVerschlussSpecified
        {
            get
            {
                return this.keinVerschlussFieldSpecified;
            }
            set
            {
                this.keinVerschlussFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="IDREF")]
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
 
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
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

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Weichenantriebtyp Weichenantrieb
        {
            get
            {
                return this.weichenantriebField;
            }
            set
            {
                this.weichenantriebField = value;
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


        public ESTWRootZugstrasseAllDWegeDurchrutschwegDWWeichenelement(ESTWRootWeichengruppeVorzugslage enumWeichenlage, string strValue, ESTWRootPrellbockgruppeEinbaurichtung enumVerwendungsrichtung, bool bBelegtpruefung, string strFlankenSchutzFuerWeiche, Weichenantriebtyp antrieb, bool bKeinVerschluss = false)
        {
            this.Weichenlage = enumWeichenlage;
            this.Value = strValue;
            this.Verwendungsrichtung = enumVerwendungsrichtung;
            this.Belegtpruefung = bBelegtpruefung;
            this.FlankenSchutzFuerWeiche = strFlankenSchutzFuerWeiche;
            this.Weichenantrieb = antrieb;
            if (bKeinVerschluss) 
            {
                KeinVerschlussSpecified = true;
                KeinVerschluss = true;
            }
            else
            {
                KeinVerschlussSpecified = false;
                KeinVerschluss = false;
            }   
        }

        public IDurchrutschwegelement Copy()
        {
            ESTWRootZugstrasseAllDWegeDurchrutschwegDWWeichenelement copy = new ESTWRootZugstrasseAllDWegeDurchrutschwegDWWeichenelement(
                Weichenlage,
                Value,
                Verwendungsrichtung,
                Belegtpruefung,
                FlankenSchutzFuerWeiche,
                Weichenantrieb,
                KeinVerschlussSpecified && KeinVerschluss);
            return copy;
        }

        public ESTWRootZugstrasseAllDWegeDurchrutschwegDWWeichenelement()
        {
            weichenlageField = ESTWRootWeichengruppeVorzugslage.undef;
        }

        public bool IsValid(object enclosingObject)
        {
            // Suche nach weiche
            if(Value == null)
            {
                return false;
            }

            if (Form1.EstwExist == false)
            {
                return false;
            }

            if (Form1.m_estwRoot.FindWeiche(Value) < 0)
                return false;

            if(FlankenSchutzFuerWeiche != null)
            {
                if (Form1.m_estwRoot.FindWeiche(FlankenSchutzFuerWeiche) < 0)
                    return false;
            }


            if (IsValidExistingFlankenschutz() == false)
                return false;

            return true;
        }

        [XmlIgnore]
        public string WeichenantriebProperty
        {
            get
            {
                return this.Weichenantrieb.ToString();
            }
            set
            {
                if(value != null) 
                {
                    this.Weichenantrieb = (Weichenantriebtyp)Enum.Parse(typeof(Weichenantriebtyp), value);
                }
                else
                {
                    this.Weichenantrieb = Weichenantriebtyp.Antrieb1;
                }
            }
        }

        public bool ImplementsWeichenantrieb() 
        {
            return true;
        }

        public bool ImplementsBelegtpruefung()
        {
            return true;
        }

        public bool ImplementsVerwendungsrichtung()
        {
            return true;
        }

        public bool ImplementsKeinVerschluss()
        {
            return true;
        }

        public string[] GetAllVerwendungsrichtung()
        {
            if(string.IsNullOrEmpty(Value) == false)
            {
                int nIndex = Form1.m_estwRoot.FindWeiche(Value);
                if(nIndex >= 0)
                {
                    ESTWRootWeichengruppe theWeichengruppe = Form1.m_estwRoot.AllWeichengruppen[nIndex];
                    return theWeichengruppe.GetAllVerwendungsrichtung();
                }
            }
            return null;
        }

        [XmlIgnore]
        public string VerwendungsrichtungProperty
        {
            get
            {
                return Verwendungsrichtung.ToString();
            }
            set
            {
                Verwendungsrichtung = (ESTWRootPrellbockgruppeEinbaurichtung)Enum.Parse(typeof(ESTWRootPrellbockgruppeEinbaurichtung), value);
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

        [XmlIgnore]
        public string RequiredState
        {
            get
            {
                return Weichenlage.ToString();
            }
            set
            {
                if (value != null)
                {
                    Weichenlage = (ESTWRootWeichengruppeVorzugslage)Enum.Parse(typeof(ESTWRootWeichengruppeVorzugslage), value);
                }
                else
                {
                    Weichenlage = ESTWRootWeichengruppeVorzugslage.undef;
                }
            }
        }
        public string[] GetAllStates()
        {
            if (string.IsNullOrEmpty(Value) == false)
            {
                int nIndex = Form1.m_estwRoot.FindWeiche(Value);
                if (nIndex >= 0)
                {
                    ESTWRootWeichengruppe theWeichengruppe = Form1.m_estwRoot.AllWeichengruppen[nIndex];
                    return theWeichengruppe.GetAllStates();
                }
            }
            return null;
        }
        public bool ImplementsExt_DWegID()
        {
            return false;
        }
        public bool ImplementsExt_FlankenschutzID()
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

        public bool IsValidExistingFlankenschutz()
        {
            ESTWRootZugstrasse foundZugstrasse = null;
            ESTWRootZugstrasseAllDWegeDurchrutschweg  foundDurchrutschweg = null;
           
            foreach(ESTWRootZugstrasse zugstrasse in Form1.m_estwRoot.AllZugstrassen.Where(x => x.AllDWege != null && x.AllDWege.Durchrutschweg != null))
            {
                ESTWRootZugstrasseAllDWegeDurchrutschweg[] durchrutschweges = zugstrasse.AllDWege.Durchrutschweg;
                
                foreach(ESTWRootZugstrasseAllDWegeDurchrutschweg durchrutschweg in durchrutschweges.Where(d => d.Items != null))
                {
                    if (durchrutschweg.Items.Any(dwegelement =>  dwegelement == this && dwegelement is ESTWRootZugstrasseAllDWegeDurchrutschwegDWWeichenelement && string.IsNullOrEmpty(((IFlankenschutzFuerWeiche)dwegelement).FlankenSchutzFuerWeiche)))
                    {
                        foundZugstrasse = zugstrasse;
                        foundDurchrutschweg = durchrutschweg;
                    }
                    if (foundZugstrasse != null) 
                        break;
                }
            }
            if (foundZugstrasse != null) 
            {
                IFlankenschutzFuerWeiche [] implFlankenSchutzWeichen = foundDurchrutschweg.Items.OfType<IFlankenschutzFuerWeiche>().Where(implementiertFlankenschutz => string.IsNullOrEmpty(implementiertFlankenschutz.FlankenSchutzFuerWeiche) == false).ToArray();
                int numActFlankenschutzFuerWeiche = 0;
                foreach(IFlankenschutzFuerWeiche flankenschutz in implFlankenSchutzWeichen) 
                {
                    if (string.IsNullOrEmpty(flankenschutz.FlankenSchutzFuerWeiche) == false)
                    {
                        if (Value == flankenschutz.FlankenSchutzFuerWeiche)
                            ++numActFlankenschutzFuerWeiche;
                    }
                }
                int maxFlankenschutzFuerWeiche = 1;
                int nIndex = Form1.m_estwRoot.FindWeiche(Value);
                if (nIndex >= 0)
                {
                    ESTWRootWeichengruppe theWeichengruppe = Form1.m_estwRoot.AllWeichengruppen[nIndex];
                    if (theWeichengruppe.Type == ESTWRootWeichengruppeType.Kreuzung || theWeichengruppe.Type == ESTWRootWeichengruppeType.Kreuzungsweiche)
                    {
                        maxFlankenschutzFuerWeiche = 2;
                    }
                }
                                
                return numActFlankenschutzFuerWeiche >= maxFlankenschutzFuerWeiche ? true : false;
            }
            return true;
        }
    }
}
