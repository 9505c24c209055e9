namespace ESTWSpurplanEditor {
    using System;
    using System.Diagnostics;
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootZugstrasseBahnuebergang : ITeilaufloesung, IFahrwegelement, IValidate, IVerwendungsrichtung {
        
        private bool haltfallverhinderungField;

        private string teilaufloesungField;

        private ESTWRootRangierstrasseBahnuebergangBUEZustand bUEZustandField;

        private ESTWRootPrellbockgruppeEinbaurichtung verwendungsrichtungField;

        private bool signalUnabhaengigLokGeschwindigkeitSendenField;

        private string signalAbhaengigLokGeschwindigkeitSendenField;

        private string geschwindigkeitBeiFahrtbegriffField;

        private string geschwindigkeitBeiHaltbegriffField;

        private BUEGleis bUEgleisField;

        private string einschaltpunktGFMField;

        private string einschaltpunktKontaktField;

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
        public ESTWRootRangierstrasseBahnuebergangBUEZustand BUEZustand {
            get {
                return this.bUEZustandField;
            }
            set {
                this.bUEZustandField = value;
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
        public BUEGleis BUEgleis {
            get {
                return this.bUEgleisField;
            }
            set {
                this.bUEgleisField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="IDREF")]
        public string EinschaltpunktGFM {
            get {
                return this.einschaltpunktGFMField;
            }
            set {
                this.einschaltpunktGFMField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="IDREF")]
        public string EinschaltpunktKontakt {
            get {
                return this.einschaltpunktKontaktField;
            }
            set {
                this.einschaltpunktKontaktField = value;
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

        public ESTWRootZugstrasseBahnuebergang() {
		}

		public ESTWRootZugstrasseBahnuebergang(ESTWRootRangierstrasseBahnuebergangBUEZustand enumBueZustand, bool bHaltfallverhinderung, string strTeilaufloesung, string strValue,ESTWRootPrellbockgruppeEinbaurichtung enumVerwendungsrichtung,bool signalUnabhaengigLokGeschwindigkeitSenden, string signalAbhaengigLokGeschwindigkeitSenden, string geschwindigkeitBeiFahrbegriff, string geschwindigkeitBeiHaltbegriff) {
			this.BUEZustand=enumBueZustand;
			this.Haltfallverhinderung=bHaltfallverhinderung;
			this.Teilaufloesung=strTeilaufloesung;
			this.Value=strValue;
			this.Verwendungsrichtung=enumVerwendungsrichtung;
			if (Verwendungsrichtung==ESTWRootPrellbockgruppeEinbaurichtung.Item3nach4 || Verwendungsrichtung==ESTWRootPrellbockgruppeEinbaurichtung.Item4nach3) {
				this.BUEgleis=BUEGleis.Gleis2;
			}//if
			else {
				this.BUEgleis=BUEGleis.Gleis1;
			}//else
			this.SignalUnabhaengigLokGeschwindigkeitSenden=signalUnabhaengigLokGeschwindigkeitSenden;
			this.SignalAbhaengigLokGeschwindigkeitSenden=signalAbhaengigLokGeschwindigkeitSenden;
			this.GeschwindigkeitBeiFahrtbegriff=geschwindigkeitBeiFahrbegriff;
			this.GeschwindigkeitBeiHaltbegriff=geschwindigkeitBeiHaltbegriff;
		}//constructor

		public IFahrwegelement Copy() {
			ESTWRootZugstrasseBahnuebergang newBue=new ESTWRootZugstrasseBahnuebergang(this.BUEZustand, this.Haltfallverhinderung, null,this.Value,this.Verwendungsrichtung,
																					this.SignalUnabhaengigLokGeschwindigkeitSenden, this.SignalAbhaengigLokGeschwindigkeitSenden,
																					this.GeschwindigkeitBeiFahrtbegriff, this.GeschwindigkeitBeiHaltbegriff);
			newBue.BUEgleis=this.BUEgleis;
			newBue.EinschaltpunktGFM=this.EinschaltpunktGFM;
			newBue.EinschaltpunktKontakt=this.EinschaltpunktKontakt;
			return newBue;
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
			if (Form1.m_estwRoot.FindBahnuebergangGruppe(this.Value)<0) {
				return false;
			}//if
				
			//verwendungsrichtung in allowed list
			if (IsValidVerwendungsrichtung()==false) {
				return false;
			}//if
			
			//loksignal existiert
			if (!string.IsNullOrEmpty(this.SignalAbhaengigLokGeschwindigkeitSenden) && Form1.m_estwRoot.FindSignal(this.SignalAbhaengigLokGeschwindigkeitSenden)<0) {
				return false;
			}//if
			//kmh
			if (!string.IsNullOrEmpty(this.GeschwindigkeitBeiHaltbegriff) && IsValidKmh(this.GeschwindigkeitBeiHaltbegriff)==false) {
				return false;
			}//if
			if (!string.IsNullOrEmpty(this.GeschwindigkeitBeiFahrtbegriff) && IsValidKmh(this.GeschwindigkeitBeiFahrtbegriff)==false) {
				return false;
			}//if
			//bue gleis
			if (IsValidBueGleis(this.BUEgleis)==false) {
				return false;
			}//if

			//gfmgruppe must exist
			if (this.EinschaltpunktGFM!=null && Form1.m_estwRoot.FindGfmGruppe(this.EinschaltpunktGFM)<0) {
				return false;
			}//if
			if (this.EinschaltpunktKontakt!=null && Form1.m_estwRoot.FindGleiskontaktGruppe(this.EinschaltpunktKontakt)<0) {
				return false;
			}//if

            //all ok
            return true;
		}//isvalid

		private bool IsValidBueGleis(BUEGleis gleis) {
            if (gleis==BUEGleis.Gleis1) {
                return true;
            }//if
            else if (gleis==BUEGleis.Gleis2) {
                return true;
            }//else if
            return false;
        }//member


		public bool IsValidVerwendungsrichtung() {
			string[] arrAllowed=GetAllVerwendungsrichtung();
			foreach (string strVal in arrAllowed) {
				if (strVal==this.Verwendungsrichtung.ToString()) {
					return true;
				}//if
			}//foreach

			return false;
		}//isvalid

		public bool IsValidKmh(string kmh) {
			if (kmh==null) {
				throw new System.ArgumentNullException();
			}//if
			if (kmh.Length==0) {
				return false;
			}//if
			try {
				int i1=Int32.Parse(kmh);
				if (i1>=0) {
					return true;
				}//if
			}
			catch (System.Exception) {}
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
			return true;
		}//member

		public bool ImplementsHaltfallverhinderung() {
			return true;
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
				return this.BUEZustand.ToString();
			}
			set {
				if (value!=null) {
					this.BUEZustand=(ESTWRootRangierstrasseBahnuebergangBUEZustand)Enum.Parse(typeof(ESTWRootRangierstrasseBahnuebergangBUEZustand),value);
				} else {
					this.BUEZustand=ESTWRootRangierstrasseBahnuebergangBUEZustand.undef;
				}
			}
		}//member
		public string[] GetAllStates() {
			string[] all={ESTWRootRangierstrasseBahnuebergangBUEZustand.undef.ToString(),
							  ESTWRootRangierstrasseBahnuebergangBUEZustand.GefahrRaumFrei.ToString(),
							  ESTWRootRangierstrasseBahnuebergangBUEZustand.AusfahrtSchrankenGeschlossen.ToString(),
							  ESTWRootRangierstrasseBahnuebergangBUEZustand.EinfahrtSchrankenGeschlossen.ToString(),
							  ESTWRootRangierstrasseBahnuebergangBUEZustand.Blinklicht.ToString(),
							  ESTWRootRangierstrasseBahnuebergangBUEZustand.AUS.ToString()};
			return all;
		}//member

		public bool ImplementsTeilaufloesung() {
			return true;
		}//member

		public bool ImplementsVerwendungsrichtung() {
			return true;
		}//member
		public string[] GetAllVerwendungsrichtung() {
			string[] all={ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2.ToString(),
							  ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1.ToString(),
							  ESTWRootPrellbockgruppeEinbaurichtung.Item3nach4.ToString(),
							  ESTWRootPrellbockgruppeEinbaurichtung.Item4nach3.ToString()};
			return all;
		}//member
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string VerwendungsrichtungProperty {
			get {
				return this.Verwendungsrichtung.ToString();
			}
			set {
				this.Verwendungsrichtung=(ESTWRootPrellbockgruppeEinbaurichtung)Enum.Parse(typeof(ESTWRootPrellbockgruppeEinbaurichtung),value);
			}
		}//wert x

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
