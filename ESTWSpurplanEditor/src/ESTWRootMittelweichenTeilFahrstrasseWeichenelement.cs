namespace ESTWSpurplanEditor {
    using System.Xml.Serialization;
    using ESTW.ClientServerInterfaces.ESTWStellwerk;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootMittelweichenTeilFahrstrasseWeichenelement : ITeilaufloesung, IFahrwegelement, IValidate, IVerwendungsrichtung {
        
        private ESTWRootWeichengruppeVorzugslage weichenlageField;

        private bool haltfallverhinderungField;

        private bool bremsabschnittField;

        private bool haltabschnittField;

        private string teilaufloesungField;

        private ESTWRootPrellbockgruppeEinbaurichtung verwendungsrichtungField;

        private bool signalUnabhaengigLokGeschwindigkeitSendenField;

        private string signalAbhaengigLokGeschwindigkeitSendenField;

        private string geschwindigkeitBeiFahrtbegriffField;

        private string geschwindigkeitBeiHaltbegriffField;

        private Weichenantriebtyp weichenantriebField;

        private string valueField;

        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public ESTWRootWeichengruppeVorzugslage Weichenlage {
            get {
                return this.weichenlageField;
            }
            set {
                this.weichenlageField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool Haltfallverhinderung {
            get {
                return this.haltfallverhinderungField;
            }
            set {
                this.haltfallverhinderungField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool Bremsabschnitt {
            get {
                return this.bremsabschnittField;
            }
            set {
                this.bremsabschnittField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool Haltabschnitt {
            get {
                return this.haltabschnittField;
            }
            set {
                this.haltabschnittField = value;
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

        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool SignalUnabhaengigLokGeschwindigkeitSenden {
            get {
                return this.signalUnabhaengigLokGeschwindigkeitSendenField;
            }
            set {
                this.signalUnabhaengigLokGeschwindigkeitSendenField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="IDREF")]
        public string SignalAbhaengigLokGeschwindigkeitSenden {
            get {
                return this.signalAbhaengigLokGeschwindigkeitSendenField;
            }
            set {
                this.signalAbhaengigLokGeschwindigkeitSendenField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="nonNegativeInteger")]
        public string GeschwindigkeitBeiFahrtbegriff {
            get {
                return this.geschwindigkeitBeiFahrtbegriffField;
            }
            set {
                this.geschwindigkeitBeiFahrtbegriffField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="nonNegativeInteger")]
        public string GeschwindigkeitBeiHaltbegriff {
            get {
                return this.geschwindigkeitBeiHaltbegriffField;
            }
            set {
                this.geschwindigkeitBeiHaltbegriffField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Weichenantriebtyp Weichenantrieb {
            get {
                return this.weichenantriebField;
            }
            set {
                this.weichenantriebField = value;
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


        public ESTWRootMittelweichenTeilFahrstrasseWeichenelement()
        {
        }

        public ESTWRootMittelweichenTeilFahrstrasseWeichenelement(bool bBremsabschnitt,
                                                                   ESTWRootWeichengruppeVorzugslage enumWeichenlage,
                                                                   bool bHaltabschnitt,
                                                                   bool bHaltfallverhinderung,
                                                                   string strTeilaufloesung,
                                                                   string strValue,
                                                                   ESTWRootPrellbockgruppeEinbaurichtung enumVerwendungsrichtung,
                                                                   bool signalUnabhaengigLokGeschwindigkeitSenden,
                                                                   string signalAbhaengigLokGeschwindigkeitSenden,
                                                                   string geschwindigkeitBeiFahrbegriff,
                                                                   string geschwindigkeitBeiHaltbegriff,
                                                                   Weichenantriebtyp antrieb)
        {
            this.Bremsabschnitt = bBremsabschnitt;
            this.Weichenlage = enumWeichenlage;
            this.Haltabschnitt = bHaltabschnitt;
            this.Haltfallverhinderung = bHaltfallverhinderung;
            this.Teilaufloesung = strTeilaufloesung;
            this.Value = strValue;
            this.Verwendungsrichtung = enumVerwendungsrichtung;
            this.SignalUnabhaengigLokGeschwindigkeitSenden = signalUnabhaengigLokGeschwindigkeitSenden;
            this.SignalAbhaengigLokGeschwindigkeitSenden = signalAbhaengigLokGeschwindigkeitSenden;
            this.GeschwindigkeitBeiFahrtbegriff = geschwindigkeitBeiFahrbegriff;
            this.GeschwindigkeitBeiHaltbegriff = geschwindigkeitBeiHaltbegriff;
            this.Weichenantrieb = antrieb;
        }

        public IFahrwegelement Copy()
        {
            ESTWRootMittelweichenTeilFahrstrasseWeichenelement element
                = new ESTWRootMittelweichenTeilFahrstrasseWeichenelement(
                    this.Bremsabschnitt,
                    this.Weichenlage,
                    this.Haltabschnitt,
                    this.Haltfallverhinderung,
                    null,
                    this.Value,
                    this.Verwendungsrichtung,
                    this.SignalUnabhaengigLokGeschwindigkeitSenden,
                    this.SignalAbhaengigLokGeschwindigkeitSenden,
                    this.GeschwindigkeitBeiFahrtbegriff,
                    this.GeschwindigkeitBeiHaltbegriff,
                    this.Weichenantrieb);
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
            if (this.Weichenlage == ESTWRootWeichengruppeVorzugslage.undef)
            {
                return false;
            }
            if (this.Weichenlage == ESTWRootWeichengruppeVorzugslage.Kreuzung_Abzweig)
            {
                return false;
            }
            if (this.Weichenlage == ESTWRootWeichengruppeVorzugslage.Kreuzung_Diagonal)
            {
                return false;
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
            if (Form1.m_estwRoot.FindWeiche(this.Value) < 0)
            {
                return false;
            }
            if (IsValidVerwendungsrichtung() == false)
            {
                return false;
            }
            if (string.IsNullOrEmpty(this.SignalAbhaengigLokGeschwindigkeitSenden) == false)
            {
                if (Form1.m_estwRoot.FindSignal(this.SignalAbhaengigLokGeschwindigkeitSenden) < 0)
                {
                    return false;
                }
            }
            if (string.IsNullOrEmpty(this.GeschwindigkeitBeiHaltbegriff) == false)
            {
                if (IsValidKmh(this.GeschwindigkeitBeiHaltbegriff) == false)
                {
                    return false;
                }
            }
            if (string.IsNullOrEmpty(this.GeschwindigkeitBeiFahrtbegriff) == false)
            {
                if (IsValidKmh(this.GeschwindigkeitBeiFahrtbegriff) == false)
                {
                    return false;
                }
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
            get
            {
                return Weichenantrieb.ToString();
            }
            set
            {
                if (value != null)
                {
                    Weichenantrieb = (Weichenantriebtyp)System.Enum.Parse(
                        typeof(Weichenantriebtyp), value);
                }
                else
                {
                    Weichenantrieb = Weichenantriebtyp.Antrieb1;
                }
            }
        }

        public bool ImplementsWeichenantrieb()
        {
            return true;
        }

        public bool IsValidKmh(string kmh)
        {
            if (kmh == null)
            {
                throw new System.ArgumentNullException();
            }
            if (kmh.Length == 0)
            {
                return false;
            }
            try
            {
                int iKmh = int.Parse(kmh);

                if (iKmh >= 0)
                {
                    return true;
                }
            }
            catch (System.Exception)
            {
            }
            return false;
        }

        public bool ImplementsLokGeschwindigkeitSenden()
        {
            return true;
        }

        public bool ImplementsHaltfallverhinderung()
        {
            return true;
        }

        public bool ImplementsBremsabschnitt()
        {
            return true;
        }

        public bool ImplementsHaltabschnitt()
        {
            return true;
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
            return true;
        }

        [XmlIgnore()]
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
                    Weichenlage = (ESTWRootWeichengruppeVorzugslage)System.Enum.Parse(
                                    typeof(ESTWRootWeichengruppeVorzugslage), value);
                }
                else
                {
                    Weichenlage = ESTWRootWeichengruppeVorzugslage.undef;
                }
            }
        }

        public string[] GetAllStates()
        {
            if (string.IsNullOrEmpty(this.Value) == false)
            {
                int iW = Form1.m_estwRoot.FindWeiche(this.Value);
                if (iW >= 0)
                {
                    ESTWRootWeichengruppe weichengruppe = Form1.m_estwRoot.AllWeichengruppen[iW];
                    return weichengruppe.GetAllStates();
                }
                else return null;
            }
            else return null;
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
            if (string.IsNullOrEmpty(this.Value) == false)
            {
                int iW = Form1.m_estwRoot.FindWeiche(this.Value);
                if (iW >= 0)
                {
                    ESTWRootWeichengruppe weichengruppe = Form1.m_estwRoot.AllWeichengruppen[iW];
                    return weichengruppe.GetAllVerwendungsrichtung();
                }
                else return null;
            }
            else return null;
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

        public string Gleisfreimeldung
        {
            get { return null; }
            set { }
        }

        public bool ImplementsKontakt()
        {
            return false;
        }

        public string Kontakt
        {
            get { return null; }
            set { }
        }

        public bool ImplementsFahrwegPosition()
        {
            return false;
        }

        public string FahrwegPosition
        {
            get { return null; }
            set { }
        }
    }
}
