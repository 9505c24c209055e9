namespace ESTWSpurplanEditor {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootBlockabschnittRueckblockSpiegelung : ITeilaufloesung, IFahrwegelement, IValidate {
        
        private string teilaufloesungField;
        
        private string valueField;
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="IDREF")]
        public string Teilaufloesung {
            get {
                return this.teilaufloesungField;
            }
            set {
                this.teilaufloesungField = value;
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
        
        public ESTWRootBlockabschnittRueckblockSpiegelung() {
        }
        
        public ESTWRootBlockabschnittRueckblockSpiegelung(string strTeilaufloesung, string strValue) {
            this.Teilaufloesung = strTeilaufloesung;
            this.Value = strValue;
        }
        
        public IFahrwegelement Copy() {
            ESTWRootBlockabschnittRueckblockSpiegelung element = new ESTWRootBlockabschnittRueckblockSpiegelung(null, this.Value);
            return element;
        }
        
        public bool IsValid(object enclosingObject) {
            ESTWRootBlockabschnitt block;
            if(enclosingObject == null) {
                throw new System.ArgumentNullException();
            }
            if(enclosingObject is ESTWRootBlockabschnitt) {
                block = enclosingObject as ESTWRootBlockabschnitt;
            }
            else {
                throw new System.ArgumentException();
            }

            if(Teilaufloesung == null) {
                return false;
            }
            if(block.FindAufloseung(this.Teilaufloesung) < 0) {
                return false;
            }
            if(this.Value == null) {
                return false;
            }
            if (!Form1.EstwExist) {
                return false;
            }

            return true;
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string WeichenantriebProperty {
            get {
                return null;
            }
            set {
                
            }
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
        [System.Xml.Serialization.XmlIgnore()]
        public bool SignalUnabhaengigLokGeschwindigkeitSenden
        {
            get
            {
                return false;
            }
            set
            {
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public string SignalAbhaengigLokGeschwindigkeitSenden
        {
            get
            {
                return null;
            }
            set
            {
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public string GeschwindigkeitBeiFahrtbegriff
        {
            get
            {
                return null;
            }
            set
            {
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public string GeschwindigkeitBeiHaltbegriff
        {
            get
            {
                return null;
            }
            set
            {
            }
        }
        public bool ImplementsHaltfallverhinderung()
        {
            return false;
        }
        [System.Xml.Serialization.XmlIgnore()]
        public bool Haltfallverhinderung
        {
            get
            {
                return false;
            }
            set
            {
            }
        }

        public bool ImplementsBremsabschnitt()
        {
            return false;
        }
        [System.Xml.Serialization.XmlIgnore()]
        public bool Bremsabschnitt
        {
            get
            {
                return false;
            }
            set
            {
            }
        }

        public bool ImplementsHaltabschnitt()
        {
            return false;
        }
        [System.Xml.Serialization.XmlIgnore()]
        public bool Haltabschnitt
        {
            get
            {
                return false;
            }
            set
            {
            }
        }

        public bool ImplementsHaltpruefung()
        {
            return false;
        }
        [System.Xml.Serialization.XmlIgnore()]
        public bool Haltpruefung
        {
            get
            {
                return false;
            }
            set
            {
            }
        }
        public bool ImplementsRequiredState()
        {
            return false;
        }
        [System.Xml.Serialization.XmlIgnore()]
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

        public bool ImplementsTeilaufloesung()
        {
            return true;
        }

        public bool ImplementsVerwendungsrichtung()
        {
            return false;
        }
        [System.Xml.Serialization.XmlIgnore()]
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

        public bool ImplementsGleisfreimeldung()
        {
            return false;
        }
        [System.Xml.Serialization.XmlIgnore()]
        public string Gleisfreimeldung
        {
            get { return null; }
            set { }
        }

        public bool ImplementsKontakt()
        {
            return false;
        }
        [System.Xml.Serialization.XmlIgnore()]
        public string Kontakt
        {
            get { return null; }
            set { }
        }

        public bool ImplementsFahrwegPosition()
        {
            return false;
        }
        [System.Xml.Serialization.XmlIgnore()]
        public string FahrwegPosition
        {
            get { return null; }
            set { }
        }
    }
}
