namespace ESTWSpurplanEditor {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootMittelweichenTeilFahrstrasseStreckengruppenelement : ITeilaufloesung, IFahrwegelement, IValidate, IVerwendungsrichtung {
        
        private bool haltfallverhinderungField;

        private string teilaufloesungField;

        private ESTWRootPrellbockgruppeEinbaurichtung verwendungsrichtungField;

        private string valueField;

        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool Haltfallverhinderung {
            get {
                return this.haltfallverhinderungField;
            }
            set {
                this.haltfallverhinderungField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="IDREF")]
        public string Teilaufloesung {
            get {
                return this.teilaufloesungField;
            }
            set {
                this.teilaufloesungField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public ESTWRootPrellbockgruppeEinbaurichtung Verwendungsrichtung {
            get {
                return this.verwendungsrichtungField;
            }
            set {
                this.verwendungsrichtungField = value;
            }
        }

        [System.Xml.Serialization.XmlTextAttribute(DataType="IDREF")]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }


        public ESTWRootMittelweichenTeilFahrstrasseStreckengruppenelement()
        {
        }

        public ESTWRootMittelweichenTeilFahrstrasseStreckengruppenelement(bool bHaltfallverhinderung, string strTeilaufloesung,
                                                                          string strValue, ESTWRootPrellbockgruppeEinbaurichtung enumVerwendungsrichtung)
        {
            this.Haltfallverhinderung = bHaltfallverhinderung;
            this.Teilaufloesung = strTeilaufloesung;
            this.Value = strValue;
            this.Verwendungsrichtung = enumVerwendungsrichtung;
        }

        public IFahrwegelement Copy()
        {
            ESTWRootMittelweichenTeilFahrstrasseStreckengruppenelement element
                = new ESTWRootMittelweichenTeilFahrstrasseStreckengruppenelement(
                    this.Haltfallverhinderung, null,
                    this.Value, this.Verwendungsrichtung);
            return element;
        }

        public bool IsValid(object enclosingObject)
        {
            if (enclosingObject == null)
            {
                throw new System.ArgumentNullException();
            }
            ESTWRootMittelweichenTeilFahrstrasse myEnclosingObject;
            if (enclosingObject is ESTWRootMittelweichenTeilFahrstrasse)
            {
                myEnclosingObject = enclosingObject as ESTWRootMittelweichenTeilFahrstrasse;
            }
            else
            {
                throw new System.ArgumentException();
            }
            if (this.Teilaufloesung == null)
            {
                return false;
            }
            if (myEnclosingObject.FindAufloseung(this.Teilaufloesung) < 0)
            {
                return false;
            }
            if (this.Value == null)
            {
                return false;
            }
            if (Form1.EstwExist == false)
            {
                return false;
            }
            if (Form1.m_estwRoot.FindStreckenGruppe(this.Value) < 0)
            {
                return false;
            }
            if (IsValidVerwendungsrichtung() == false)
            {
                return false;
            }
            return true;
        }

        public bool IsValidVerwendungsrichtung()
        {
            string[] vurichtungen = GetAllVerwendungsrichtung();

            for (int iVeri = 0, count = vurichtungen.Length; iVeri < count; iVeri++)
            {
                if (vurichtungen[iVeri] == this.Verwendungsrichtung.ToString())
                {
                    return true;
                }
            }

            return false;
        }

        [XmlIgnore()]
        public string WeichenantriebProperty
        {
            get { return null; }
            set { }
        }

        public bool ImplementsWeichenantrieb()
        {
            return false;
        }

        public bool IsValidKmh(string kmh)
        {
            return false;
        }

        public bool ImplementsLokGeschwindigkeitSenden()
        {
            return false;
        }

        [XmlIgnore()]
        public bool SignalUnabhaengigLokGeschwindigkeitSenden
        {
            get { return false; }
            set { }
        }

        [XmlIgnore()]
        public string SignalAbhaengigLokGeschwindigkeitSenden
        {
            get { return null; }
            set { }
        }

        [XmlIgnore()]
        public string GeschwindigkeitBeiFahrtbegriff
        {
            get { return null; }
            set { }
        }

        [XmlIgnore()]
        public string GeschwindigkeitBeiHaltbegriff
        {
            get { return null; }
            set { }
        }

        public bool ImplementsHaltfallverhinderung()
        {
            return true;
        }

        public bool ImplementsBremsabschnitt()
        {
            return false;
        }

        [XmlIgnore()]
        public bool Bremsabschnitt
        {
            get { return false; }
            set { }
        }

        public bool ImplementsHaltabschnitt()
        {
            return false;
        }

        [XmlIgnore()]
        public bool Haltabschnitt
        {
            get { return false; }
            set { }
        }

        public bool ImplementsHaltpruefung()
        {
            return false;
        }

        [XmlIgnore()]
        public bool Haltpruefung
        {
            get { return false; }
            set { }
        }

        public bool ImplementsRequiredState()
        {
            return false;
        }

        [XmlIgnore()]
        public string RequiredState
        {
            get { return null; }
            set { }
        }

        public string[] GetAllStates()
        {
            return null;
        }

        public bool ImplementsTeilaufloesung()
        {
            return true;
        }

        public bool ImplementsVerwendungsrichtung()
        {
            return true;
        }

        public string[] GetAllVerwendungsrichtung()
        {
            string[] vurichtungen;

            vurichtungen = new string[2];
            vurichtungen[0] = ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2.ToString();
            vurichtungen[1] = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1.ToString();

            return vurichtungen;
        }

        [XmlIgnore()]
        public string VerwendungsrichtungProperty
        {
            get
            {
                return this.Verwendungsrichtung.ToString();
            }
            set
            {
                this.Verwendungsrichtung = (ESTWRootPrellbockgruppeEinbaurichtung)System.Enum.Parse(
                    typeof(ESTWRootPrellbockgruppeEinbaurichtung), value);
            }
        }

        public bool ImplementsGleisfreimeldung()
        {
            return false;
        }

        [XmlIgnore()]
        public string Gleisfreimeldung
        {
            get { return null; }
            set { }
        }

        public bool ImplementsKontakt()
        {
            return false;
        }

        [XmlIgnore()]
        public string Kontakt
        {
            get { return null; }
            set { }
        }

        public bool ImplementsFahrwegPosition()
        {
            return false;
        }

        [XmlIgnore()]
        public string FahrwegPosition
        {
            get { return null; }
            set { }
        }
    }
}
