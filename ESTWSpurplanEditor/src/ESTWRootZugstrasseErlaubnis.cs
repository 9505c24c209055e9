namespace ESTWSpurplanEditor {
    using System;
    using System.Diagnostics;
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootZugstrasseErlaubnis : ITeilaufloesung, IFahrwegelement, IValidate {
        
        private Erlaubnistyp erlaubnisrichtungField;

        private string teilaufloesungField;

        private string valueField;



        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Erlaubnistyp Erlaubnisrichtung {
            get {
                return this.erlaubnisrichtungField;
            }
            set {
                this.erlaubnisrichtungField = value;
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
        
        [System.Xml.Serialization.XmlTextAttribute(DataType="IDREF")]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }

        public ESTWRootZugstrasseErlaubnis() {
        }

        public ESTWRootZugstrasseErlaubnis(Erlaubnistyp enumErlaubnisrichtung, string strTeilaufloesung, string strValue) {
			this.Erlaubnisrichtung=enumErlaubnisrichtung;
			this.Teilaufloesung=strTeilaufloesung;
			this.Value=strValue;
		}//constructor

		public IFahrwegelement Copy() {
			ESTWRootZugstrasseErlaubnis newErlaubnis=new ESTWRootZugstrasseErlaubnis(this.Erlaubnisrichtung, null,this.Value);
			return newErlaubnis;
		}//copy

        public bool IsValid(object enclosingObject) {
			//Check params
			if (enclosingObject==null) {
				throw new ArgumentNullException();
			}//if
			ESTWRootZugstrasse fahrstr;
			if (enclosingObject is ESTWRootZugstrasse) {
				fahrstr=(enclosingObject as ESTWRootZugstrasse);
			}//if
			else {
				throw new ArgumentException();
			}//else	

			//erlaubnisrichtung required
			if (this.Erlaubnisrichtung==Erlaubnistyp.PermissionDirection_Undefined) {
				return false;
			}//if
			//Teilaufloesung must exist
			if (this.Teilaufloesung==null) {
				return false;
			}//if			
			if (fahrstr.FindAufloseung(this.Teilaufloesung)<0) {
				return false;
			}//if		

				
			if (this.Value==null) {
				return false;
			}//if
			//ab hier: fahrstrassenobjekte müssen existieren
			if (!Form1.EstwExist) {
				return false;
			}//if	
			if (Form1.m_estwRoot.FindErlaubnisGruppe(this.Value)<0) {
				return false;
			}//if
				

            //all ok
            return true;
		}//isvalid

		public bool IsValidKmh(string kmh) {
			return false;
		}//member

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string WeichenantriebProperty {
			get {
				return null;
			}
			set {
			}
		}//member

        // IFahrwegelement
        public bool ImplementsWeichenantrieb() {
			return false;
		}//member
		public bool ImplementsLokGeschwindigkeitSenden() {
			return false;
		}//member
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool SignalUnabhaengigLokGeschwindigkeitSenden {
			get {
				return false;
			}
			set {
			}
		}//member
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string SignalAbhaengigLokGeschwindigkeitSenden {
			get {
				return null;
			}
			set {
			}
		}//member
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string GeschwindigkeitBeiFahrtbegriff {
			get {
				return null;
			}
			set {
			}
		}//member
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string GeschwindigkeitBeiHaltbegriff {
			get {
				return null;
			}
			set {
			}
		}//member
		public bool ImplementsHaltfallverhinderung() {
			return false;
		}//member
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool Haltfallverhinderung {
			get {
				return false;
			}
			set {
			}
		}//member
		public bool ImplementsBremsabschnitt() {
			return false;
		}//member
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool Bremsabschnitt {
			get {
				return false;
			}
			set {
			}
		}//member
		public bool ImplementsHaltabschnitt() {
			return false;
		}//member
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool Haltabschnitt {
			get {
				return false;
			}
			set {
			}
		}//member
		public bool ImplementsHaltpruefung() {
			return false;
		}//member
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool Haltpruefung {
			get {
				return false;
			}
			set {
			}
		}//member
		public bool ImplementsRequiredState() {
			return true;
		}//member
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string RequiredState {
			get {
				return this.Erlaubnisrichtung.ToString();
			}
			set {
				if (value!=null) {
					this.Erlaubnisrichtung=(Erlaubnistyp)Enum.Parse(typeof(Erlaubnistyp),value);
				} else {
					this.Erlaubnisrichtung=Erlaubnistyp.PermissionDirection_Undefined;
				}
			}
		}//member
		public string[] GetAllStates() {
			string[] all={Erlaubnistyp.inRichtung1.ToString(),
							  Erlaubnistyp.inRichtung2.ToString()};
			return all;
		}//member

		public bool ImplementsTeilaufloesung() {
			return true;
		}//member

		public bool ImplementsVerwendungsrichtung() {
			return false;
		}//member
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string VerwendungsrichtungProperty {
			get {
				return null;
			}
			set {
			}
		}//member

		public bool ImplementsGleisfreimeldung() {
			return false;
		}//member
		public string Gleisfreimeldung {
			get {
				return null;
			}
			set {
			}
		}//member

		public bool ImplementsKontakt() {
			return false;
		}//member
		public string Kontakt {
			get {
				return null;
			}
			set {
			}
		}//member

		public bool ImplementsFahrwegPosition() {
			return false;
		}//member
		public string FahrwegPosition {
			get {
				return null;
			}
			set {
			}
		}//member



	
	}//class
}//estw
