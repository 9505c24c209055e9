using System;
using System.Xml.Serialization;
using ESTWSpurplanEditor;

#pragma warning disable 1591

namespace ESTWSpurplanEditor {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootMittelweichenTeilFahrstrasseKontakt : ITeilaufloesung, IFahrwegelement, IValidate, IVerwendungsrichtung {
        
        private bool haltfallverhinderungField;
        
        private bool bremsabschnittField;
        
        private bool haltabschnittField;
        
        private string teilaufloesungField;
        
        private ESTWRootPrellbockgruppeEinbaurichtung verwendungsrichtungField;
        
        private bool signalUnabhaengigLokGeschwindigkeitSendenField;
        
        private string signalAbhaengigLokGeschwindigkeitSendenField;
        
        private string geschwindigkeitBeiFahrtbegriffField;
        
        private string geschwindigkeitBeiHaltbegriffField;
        
        private string valueField;
        

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool Haltfallverhinderung {
            get {
                return this.haltfallverhinderungField;
            }
            set {
                this.haltfallverhinderungField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool Bremsabschnitt {
            get {
                return this.bremsabschnittField;
            }
            set {
                this.bremsabschnittField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool Haltabschnitt {
            get {
                return this.haltabschnittField;
            }
            set {
                this.haltabschnittField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="IDREF")]
        public string Teilaufloesung {
            get {
                return this.teilaufloesungField;
            }
            set {
                this.teilaufloesungField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public ESTWRootPrellbockgruppeEinbaurichtung Verwendungsrichtung {
            get {
                return this.verwendungsrichtungField;
            }
            set {
                this.verwendungsrichtungField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool SignalUnabhaengigLokGeschwindigkeitSenden {
            get {
                return this.signalUnabhaengigLokGeschwindigkeitSendenField;
            }
            set {
                this.signalUnabhaengigLokGeschwindigkeitSendenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="IDREF")]
        public string SignalAbhaengigLokGeschwindigkeitSenden {
            get {
                return this.signalAbhaengigLokGeschwindigkeitSendenField;
            }
            set {
                this.signalAbhaengigLokGeschwindigkeitSendenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="nonNegativeInteger")]
        public string GeschwindigkeitBeiFahrtbegriff {
            get {
                return this.geschwindigkeitBeiFahrtbegriffField;
            }
            set {
                this.geschwindigkeitBeiFahrtbegriffField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="nonNegativeInteger")]
        public string GeschwindigkeitBeiHaltbegriff {
            get {
                return this.geschwindigkeitBeiHaltbegriffField;
            }
            set {
                this.geschwindigkeitBeiHaltbegriffField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute(DataType="IDREF")]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }

		public ESTWRootMittelweichenTeilFahrstrasseKontakt() {}

		public ESTWRootMittelweichenTeilFahrstrasseKontakt(bool bHaltfallverhinderung, string strTeilaufloesung,
			string strValue, ESTWRootPrellbockgruppeEinbaurichtung enumVerwendungsrichtung,
			bool signalUnabhaengigLokGeschwindigkeitSenden, string signalAbhaengigLokGeschwindigkeitSenden,
			string geschwindigkeitBeiFahrbegriff, string geschwindigkeitBeiHaltbegriff) {
			Haltfallverhinderung = bHaltfallverhinderung;
			Teilaufloesung = strTeilaufloesung;
			Value = strValue;
			Verwendungsrichtung = enumVerwendungsrichtung;
			SignalUnabhaengigLokGeschwindigkeitSenden = signalUnabhaengigLokGeschwindigkeitSenden;
			SignalAbhaengigLokGeschwindigkeitSenden = signalAbhaengigLokGeschwindigkeitSenden;
			GeschwindigkeitBeiFahrtbegriff = geschwindigkeitBeiFahrbegriff;
			GeschwindigkeitBeiHaltbegriff = geschwindigkeitBeiHaltbegriff;
		}

		public IFahrwegelement Copy() {
			return new ESTWRootMittelweichenTeilFahrstrasseKontakt(Haltfallverhinderung, null, Value, Verwendungsrichtung,
				SignalUnabhaengigLokGeschwindigkeitSenden, SignalAbhaengigLokGeschwindigkeitSenden,
				GeschwindigkeitBeiFahrtbegriff, GeschwindigkeitBeiHaltbegriff) {
				Bremsabschnitt = this.Bremsabschnitt, Haltabschnitt = this.Haltabschnitt };
		}

		public bool IsValid(object enclosingObject) {
			if (enclosingObject == null) throw new ArgumentNullException();
			ESTWRootMittelweichenTeilFahrstrasse parent;
			if (enclosingObject is ESTWRootMittelweichenTeilFahrstrasse) {
				parent = enclosingObject as ESTWRootMittelweichenTeilFahrstrasse;
			}
			else throw new ArgumentException();

			if (Teilaufloesung == null) return false;
			if (parent.FindAufloseung(Teilaufloesung) < 0) return false;
			if (Value == null) return false;
			if (!Form1.EstwExist) return false;
			if (Form1.m_estwRoot.FindGleiskontaktGruppe(Value) < 0) return false;
			if (!IsValidVerwendungsrichtung()) return false;
			if (!string.IsNullOrEmpty(SignalAbhaengigLokGeschwindigkeitSenden) && Form1.m_estwRoot.FindSignal(SignalAbhaengigLokGeschwindigkeitSenden) < 0) return false;
			if (!string.IsNullOrEmpty(GeschwindigkeitBeiHaltbegriff) && !IsValidKmh(GeschwindigkeitBeiHaltbegriff)) return false;
			if (!string.IsNullOrEmpty(GeschwindigkeitBeiFahrtbegriff) && !IsValidKmh(GeschwindigkeitBeiFahrtbegriff)) return false;
			return true;
		}

		public bool IsValidVerwendungsrichtung() {
			var strings = GetAllVerwendungsrichtung();
			for (int i = 0, a = strings.Length; i < a; i++) {
				if (strings[i] == Verwendungsrichtung.ToString()) return true;
			}
			return false;
		}

		[XmlIgnore]
		public string WeichenantriebProperty {
			get { return null; }
			set {  }
		}

		public bool ImplementsWeichenantrieb() {
			return false;
		}

		public bool IsValidKmh(string kmh) {
			if (kmh == null) throw new ArgumentNullException();
			if (kmh.Length == 0) return false;
			try {
				var i = int.Parse(kmh);
				if (i >= 0) return true;
			}
			catch (Exception) { }
			return false;
		}

		public bool ImplementsLokGeschwindigkeitSenden() {
			return true;
		}

		public bool ImplementsHaltfallverhinderung() {
			return true;
		}

		public bool ImplementsBremsabschnitt() {
			return true;
		}

		public bool ImplementsHaltabschnitt() {
			return true;
		}

		public bool ImplementsHaltpruefung() {
			return false;
		}

		[XmlIgnore]
		public bool Haltpruefung {
			get { return false; }
			set {  }
		}

		public bool ImplementsRequiredState() {
			return false;
		}

		[XmlIgnore]
		public string RequiredState {
			get { return null; }
			set {  }
		}

		public string[] GetAllStates() {
			return null;
		}

		public bool ImplementsTeilaufloesung() {
			return true;
		}

		public bool ImplementsVerwendungsrichtung() {
			return true;
		}

		public string[] GetAllVerwendungsrichtung() {
			return new string[2] { ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2.ToString(), ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1.ToString() };
		}

		[XmlIgnore]
		public string VerwendungsrichtungProperty {
			get { return Verwendungsrichtung.ToString(); }
			set { Verwendungsrichtung = (ESTWRootPrellbockgruppeEinbaurichtung)Enum.Parse(typeof(ESTWRootPrellbockgruppeEinbaurichtung), value); }
		}

		public bool ImplementsGleisfreimeldung() {
			return false;
		}

		public string Gleisfreimeldung {
			get { return null; }
			set {  }
		}

		public bool ImplementsKontakt() {
			return false;
		}

		public string Kontakt {
			get { return null; }
			set {  }
		}

		public bool ImplementsFahrwegPosition() {
			return false;
		}

		public string FahrwegPosition {
			get { return null; }
			set {  }
		}
    }
}
