namespace ESTWSpurplanEditor {
    using System;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Xml;
    using System.Windows.Forms;

    


    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootZugstrasseTeilaufloesung : IAufloesung, IValidate, IUniqueID {
        
        private string itemField;

        private ItemChoiceType5 itemElementNameField;

        private string idField;

        private bool restaufloesungField;

        private bool gesamtaufloesungDurchZielBelegungField;

        private bool gesamtaufloesungDurchZielBelegungUndFreifahrenField;

        private string vorliegenderGFMField;

        private string nachfolgenderGFMField;

        private string aufloeseZeitverzoegerungField;

        public ESTWRootZugstrasseTeilaufloesung() {
            this.gesamtaufloesungDurchZielBelegungField = false;
            this.gesamtaufloesungDurchZielBelegungUndFreifahrenField = false;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("TAGleisfreimeldung", typeof(string), DataType="IDREF")]
        [System.Xml.Serialization.XmlElementAttribute("TAKontakt", typeof(string), DataType="IDREF")]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public string Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType5 ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="ID")]
        public string ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool Restaufloesung {
            get {
                return this.restaufloesungField;
            }
            set {
                this.restaufloesungField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool GesamtaufloesungDurchZielBelegung {
            get {
                return this.gesamtaufloesungDurchZielBelegungField;
            }
            set {
                this.gesamtaufloesungDurchZielBelegungField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool GesamtaufloesungDurchZielBelegungUndFreifahren {
            get {
                return this.gesamtaufloesungDurchZielBelegungUndFreifahrenField;
            }
            set {
                this.gesamtaufloesungDurchZielBelegungUndFreifahrenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="IDREF")]
        public string VorliegenderGFM {
            get {
                return this.vorliegenderGFMField;
            }
            set {
                this.vorliegenderGFMField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="IDREF")]
        public string NachfolgenderGFM {
            get {
                return this.nachfolgenderGFMField;
            }
            set {
                this.nachfolgenderGFMField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="nonNegativeInteger")]
        public string AufloeseZeitverzoegerung {
            get {
                return this.aufloeseZeitverzoegerungField;
            }
            set {
                this.aufloeseZeitverzoegerungField = value;
            }
        }
        


        
        public ESTWRootZugstrasseTeilaufloesung(bool bGesamtaufloesungDurchZielBelegung,bool bGesamtaufloesungDurchZielBelegungUndFreifahren, bool bRestaufloesung,string strVorliegenderGfm,string strNachfolgenderGfm,string strValue,int[] idIgnorelist) {
			this.GesamtaufloesungDurchZielBelegung=bGesamtaufloesungDurchZielBelegung;
			this.GesamtaufloesungDurchZielBelegungUndFreifahren=bGesamtaufloesungDurchZielBelegungUndFreifahren;
			this.Restaufloesung=bRestaufloesung;
			this.VorliegenderGFM=strVorliegenderGfm;
			this.NachfolgenderGFM=strNachfolgenderGfm;
			if (strValue != null && strValue.Length >0 && strValue.StartsWith("K")) {
				this.ItemElementName=ItemChoiceType5.TAKontakt;
			}//if
			else if (strValue != null && strValue.Length >0 && strValue.StartsWith("B")) {
				this.ItemElementName=ItemChoiceType5.TAGleisfreimeldung;
			}//else if
			this.Item=strValue;
			CreateId(idIgnorelist);
		}//constructor

		public ESTWRootZugstrasseTeilaufloesung Copy() {
			return new ESTWRootZugstrasseTeilaufloesung(this.GesamtaufloesungDurchZielBelegung, this.GesamtaufloesungDurchZielBelegungUndFreifahren, this.Restaufloesung,this.VorliegenderGFM,this.NachfolgenderGFM,this.Item,null) { AufloeseZeitverzoegerung = this.AufloeseZeitverzoegerung };
		}//copy

		public bool IsValid(object enclosingObject) {
			//Check params
			if (enclosingObject==null) {
				throw new ArgumentNullException();
			}//if
			if (!(enclosingObject is ESTWRootZugstrasse)) {
				throw new ArgumentException();
			}//if

			
			if (this.Item==null) {
				return false;
			}//if

			//ab hier: fahrstrassenobjekte müssen existieren
			if (!Form1.EstwExist) {
				return false;
			}//if	

			if (this.Item==null) {
				return false;
			}//if	

			if (this.ItemElementName==ItemChoiceType5.TAGleisfreimeldung && Form1.m_estwRoot.FindGfmGruppe(this.Item)<0) {
				return false;
			}//if	

			if (this.ItemElementName==ItemChoiceType5.TAKontakt && Form1.m_estwRoot.FindGleiskontaktGruppe(this.Item)<0) {
				return false;
			}//if	

			if (this.ID==null) {
				return false;
			}//if

			if (this.ID.Length==0) {
				return false;
			}//if

			//id must be unique
			if (!IsUniqueID()){
				return false;
			}//if

			//for gleisfreimeldung: vorliegender GFM required, except for Gesamtauflösung; nachfolgender GFM required, except for Restauflösung
			if (this.ItemElementName==ItemChoiceType5.TAGleisfreimeldung && this.GesamtaufloesungDurchZielBelegung==false && this.GesamtaufloesungDurchZielBelegungUndFreifahren==false && this.VorliegenderGFM==null) {
				return false;
			}//if
			if (this.ItemElementName==ItemChoiceType5.TAGleisfreimeldung && this.Restaufloesung==false && this.NachfolgenderGFM==null) {
				return false;
			}//if
			//vorliegender gfm must exist
			if (this.ItemElementName==ItemChoiceType5.TAGleisfreimeldung && this.GesamtaufloesungDurchZielBelegung==false && this.GesamtaufloesungDurchZielBelegungUndFreifahren==false && Form1.m_estwRoot.FindGfmGruppe(this.VorliegenderGFM)<0) {
				return false;
			}//if
			if (this.ItemElementName==ItemChoiceType5.TAGleisfreimeldung && this.Restaufloesung==false && Form1.m_estwRoot.FindGfmGruppe(this.NachfolgenderGFM)<0) {
				return false;
			}//if

			//aufloesezeitverzoegerung								
			if (!string.IsNullOrEmpty(this.AufloeseZeitverzoegerung) && ESTWRootRangierstrasseTeilaufloesung.IsValidAufloesezeit(this.AufloeseZeitverzoegerung)==false){								
				return false;
			}//if

            //all ok
            return true;
		}//isvalid

		public bool IsUniqueID() {
			return Form1.m_estwRoot.IsUniqueTeilaufloesungId(this.idField);
		}//isunique

		public void CreateId(int[] ignorelist) {
			string noFreeId = "TA9999";
			for (int i=1;i<=9999;i++) {
				// check if id is value to ignore
				bool ignoredId = false;
				if (null != ignorelist) {
					foreach (int ig in ignorelist) {
						if (ig == i) {
							ignoredId = true;
							break;
						}
					}
				}
				if (ignoredId) {
					continue;
				}
				int cnt = 0;
				string strTemp = "TA" + i.ToString("0000");

                // rangierstrassen
                int maxStrassen = Form1.m_estwRoot.AllRangierstrassen.Length;
				for (int j = 0; j < maxStrassen; j++) {
					ESTWRootRangierstrasseTeilaufloesung[] aufloesen = Form1.m_estwRoot.AllRangierstrassen[j].Fahrwegaufloesung;
					foreach (ESTWRootRangierstrasseTeilaufloesung aufloesung in aufloesen ?? new ESTWRootRangierstrasseTeilaufloesung[0]) {
						if (aufloesung.ID == strTemp) {
							cnt++;
							break;
						}
					}
				}
                // zugstrassen
                if (cnt == 0) {
                    maxStrassen = Form1.m_estwRoot.AllZugstrassen.Length;
                    for (int j = 0; j < maxStrassen; j++) {
                        ESTWRootZugstrasseTeilaufloesung[] aufloesen = Form1.m_estwRoot.AllZugstrassen[j].Fahrwegaufloesung;
                        foreach (ESTWRootZugstrasseTeilaufloesung aufloesung in aufloesen ?? new ESTWRootZugstrasseTeilaufloesung[0]) {
                            if (aufloesung.ID == strTemp) {
                                cnt++;
                            }
                        }
                    }
                }
                // blockabschnitte
                if (cnt == 0) {
                    maxStrassen = Form1.m_estwRoot.AllBlockabschnitte.Length;
                    for (int j = 0; j < maxStrassen; j++) {
                        ESTWRootBlockabschnittTeilaufloesung[] aufloesen = Form1.m_estwRoot.AllBlockabschnitte[j].Fahrwegaufloesung;
                        foreach (ESTWRootBlockabschnittTeilaufloesung aufloesung in aufloesen ?? new ESTWRootBlockabschnittTeilaufloesung[0]) {
                            if (aufloesung.ID == strTemp) {
                                cnt++;
                            }
                        }
                    }
                }
                // mittelweichenteilfahrstrassen
                if (cnt == 0) {
                    maxStrassen = Form1.m_estwRoot.AllMittelweichenTeilFahrstrassen.Length;
                    for (int j = 0; j < maxStrassen; j++) {
                        ESTWRootMittelweichenTeilFahrstrasseTeilaufloesung[] aufloesen = Form1.m_estwRoot.AllMittelweichenTeilFahrstrassen[j].Fahrwegaufloesung;
                        foreach (ESTWRootMittelweichenTeilFahrstrasseTeilaufloesung aufloesung in aufloesen ?? new ESTWRootMittelweichenTeilFahrstrasseTeilaufloesung[0]) {
                            if (aufloesung.ID == strTemp) {
                                cnt++;
                            }
                        }
                    }
                }
                if (cnt == 0) {
                    if (ID == null) {
                        //if no id was specified yet, set new id
                        ID = strTemp;
                    }
                    noFreeId = strTemp;
				    break;
				}
			}//for

            ID = noFreeId;
		}//createid

		[XmlIgnore()]
		public string ItemElementNameProperty {
			get {
				return this.ItemElementName.ToString();
			}
			set {
				this.ItemElementName=(ItemChoiceType5)Enum.Parse(typeof(ItemChoiceType5),value);
			}
		}//wert x

		


		public bool IsZugstrasseAufloesung() {
			return true;
		}
		public bool IsRangierstrasseAufloesung() {
			return false;
		}
        public bool IsMittelweichenteilfahrstrasseAufloesung() {
            return false;
        }
        public bool IsBlockabschnittAufloesung() {
            return false;
        }
    }
}//estw
