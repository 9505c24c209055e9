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
    public class ESTWRootMittelweichenTeilFahrstrasseFahrstrassenelement : ITeilaufloesung, IFahrwegelement, IValidate, IVerwendungsrichtung {
        
        private bool haltfallverhinderungField;
        
        private string teilaufloesungField;
        
        private ESTWRootPrellbockgruppeEinbaurichtung verwendungsrichtungField;
        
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
        [System.Xml.Serialization.XmlTextAttribute(DataType="IDREF")]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }

		public ESTWRootMittelweichenTeilFahrstrasseFahrstrassenelement() {}
		public ESTWRootMittelweichenTeilFahrstrasseFahrstrassenelement(bool bHaltfallverhinderung,
			string strTeilaufloesung, string strValue, ESTWRootPrellbockgruppeEinbaurichtung enumVerwendungsrichtung) {
			Haltfallverhinderung = bHaltfallverhinderung;
			Teilaufloesung = strTeilaufloesung;
			Value = strValue;
			Verwendungsrichtung = enumVerwendungsrichtung;
		}

		public IFahrwegelement Copy() {
			return new ESTWRootMittelweichenTeilFahrstrasseFahrstrassenelement(Haltfallverhinderung, null, Value,
				Verwendungsrichtung);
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
			if (Form1.m_estwRoot.FindFahrstrGruppe(Value) < 0) return false;
			if (!IsValidVerwendungsrichtung()) return false;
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
			return false;
		}

		public bool ImplementsLokGeschwindigkeitSenden() {
			return false;
		}

		[XmlIgnore]
		public bool SignalUnabhaengigLokGeschwindigkeitSenden {
			get { return false; }
			set {  }
		}

		[XmlIgnore]
		public string SignalAbhaengigLokGeschwindigkeitSenden {
			get { return null; }
			set {  }
		}

		[XmlIgnore]
		public string GeschwindigkeitBeiFahrtbegriff {
			get { return null; }
			set {  }
		}

		[XmlIgnore]
		public string GeschwindigkeitBeiHaltbegriff {
			get { return null; }
			set {  }
		}

		public bool ImplementsHaltfallverhinderung() {
			return true;
		}

		public bool ImplementsBremsabschnitt() {
			return false;
		}

		[XmlIgnore]
		public bool Bremsabschnitt {
			get { return false; }
			set {  }
		}

		public bool ImplementsHaltabschnitt() {
			return false;
		}

		[XmlIgnore]
		public bool Haltabschnitt {
			get { return false; }
			set {  }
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
			set {}
		}

		public bool ImplementsFahrwegPosition() {
			return false;
		}

		public string FahrwegPosition {
			get { return null; }
			set {}
		}
    }
}
