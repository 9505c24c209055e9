using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace ESTWSpurplanEditor {
    #region Components
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootBlockabschnittWeichenelement : ITeilaufloesung, IFahrwegelement, IValidate, IVerwendungsrichtung, IValidateExistingFlankenschutz {
    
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

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public ESTWRootWeichengruppeVorzugslage Weichenlage {
            get {
                return this.weichenlageField;
            }
            set {
                this.weichenlageField = value;
            }
        }
        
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
        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool SignalUnabhaengigLokGeschwindigkeitSenden {
            get {
                return signalUnabhaengigLokGeschwindigkeitSendenField;
            }
            set {
                signalUnabhaengigLokGeschwindigkeitSendenField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "IDREF")]
        public string SignalAbhaengigLokGeschwindigkeitSenden {
            get {
                return signalAbhaengigLokGeschwindigkeitSendenField;
            }
            set {
                signalAbhaengigLokGeschwindigkeitSendenField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "nonNegativeInteger")]
        public string GeschwindigkeitBeiFahrtbegriff {
            get {
                return geschwindigkeitBeiFahrtbegriffField;
            }
            set {
                geschwindigkeitBeiFahrtbegriffField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "nonNegativeInteger")]
        public string GeschwindigkeitBeiHaltbegriff {
            get {
                return geschwindigkeitBeiHaltbegriffField;
            }
            set {
                geschwindigkeitBeiHaltbegriffField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Weichenantriebtyp Weichenantrieb {
            get {
                return this.weichenantriebField;
            }
            set {
                this.weichenantriebField = value;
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
    #region ESTWEditor-Extensions
        public ESTWRootBlockabschnittWeichenelement() {
        }
        
        public ESTWRootBlockabschnittWeichenelement(Boolean bBremsabschnitt, ESTWRootWeichengruppeVorzugslage enumWeichenlage, Boolean bHaltabschnitt, Boolean bHaltfallverhinderung, string strTeilaufloesung, string strValue, ESTWRootPrellbockgruppeEinbaurichtung enumVerwendungsrichtung,
                                                    bool signalUnabhaengigLokGeschwindigkeitSenden, string signalAbhaengigLokGeschwindigkeitSenden, 
                                                    string geschwindigkeitBeiFahrbegriff, string geschwindigkeitBeiHaltbegriff, Weichenantriebtyp antrieb) {
            Bremsabschnitt = bBremsabschnitt;
            Weichenlage = enumWeichenlage;
            Haltabschnitt = bHaltabschnitt;
            Haltfallverhinderung = bHaltfallverhinderung;
            Teilaufloesung = strTeilaufloesung;
            Value = strValue;
            Verwendungsrichtung = enumVerwendungsrichtung;
            SignalUnabhaengigLokGeschwindigkeitSenden = signalUnabhaengigLokGeschwindigkeitSenden;
            SignalAbhaengigLokGeschwindigkeitSenden = signalAbhaengigLokGeschwindigkeitSenden;
            GeschwindigkeitBeiFahrtbegriff = geschwindigkeitBeiFahrbegriff;
            GeschwindigkeitBeiHaltbegriff = geschwindigkeitBeiHaltbegriff;
            Weichenantrieb = antrieb;
        }

        public IFahrwegelement Copy() {
            ESTWRootBlockabschnittWeichenelement copy = new ESTWRootBlockabschnittWeichenelement(Bremsabschnitt, Weichenlage, Haltabschnitt, Haltfallverhinderung, null, Value, Verwendungsrichtung, SignalUnabhaengigLokGeschwindigkeitSenden, SignalAbhaengigLokGeschwindigkeitSenden, GeschwindigkeitBeiFahrtbegriff, GeschwindigkeitBeiHaltbegriff, Weichenantrieb);
            return copy;
        }



        public bool IsValid(object enclosingObject) {
            if (enclosingObject==null) {
                throw new ArgumentNullException();
            }
            ESTWRootBlockabschnitt blockabschnitt;
            if (enclosingObject is ESTWRootBlockabschnitt) {
                blockabschnitt = enclosingObject as ESTWRootBlockabschnitt;
            } else {
                throw new ArgumentException();
            }

            if (Weichenlage == ESTWRootWeichengruppeVorzugslage.undef) {
                // Weichenlage nicht initialisiert
                return false;
            }
            if (Weichenlage == ESTWRootWeichengruppeVorzugslage.Kreuzung_Abzweig) {
                // Weichenlage der Kreuzung nicht initialisiert
                return false;
            }
            if (Weichenlage == ESTWRootWeichengruppeVorzugslage.Kreuzung_Diagonal) {
                // Weichenlage der Kreuzung nicht initialisiert
                return false;
            }
            if (Teilaufloesung == null) {
                // Teilaufloesung muss initialisiert sein
                return false;
            }
            if (blockabschnitt.FindAufloseung(Teilaufloesung) < 0) {
                // Teilaufloesung unbekannt
                return false;
            }
            if (Value == null) {
                // Value muss initialisiert sein
                return false;
            }
            if (Form1.EstwExist == false) {
                return false;
            }
            if (Form1.m_estwRoot.FindWeiche(Value) < 0) {
                // Weiche unbekannt
                return false;
            }

            if (IsValidVerwendungsrichtung() == false) {
                // Wert nicht gefunden
                return false;
            }

            if(!string.IsNullOrEmpty(SignalAbhaengigLokGeschwindigkeitSenden) && Form1.m_estwRoot.FindSignal(SignalAbhaengigLokGeschwindigkeitSenden)<0) {
                // Signal unbekant
                return false;
            }

            if(!string.IsNullOrEmpty(GeschwindigkeitBeiHaltbegriff) && !IsValidKmh(GeschwindigkeitBeiHaltbegriff)) {
                // Geschwindigkeit bei Haltbegriff ist nicht gültig
                return false;
            }

            if(!string.IsNullOrEmpty(GeschwindigkeitBeiFahrtbegriff) && !IsValidKmh(GeschwindigkeitBeiFahrtbegriff)) {
                // Geschwindigkeit bei Fahrtbegriff ist nicht gültig
                return false;
            }

            if (IsValidExistingFlankenschutz() == false) {
                // Flankenschutz für diese Weiche fehlt
                return false;
            }

            return true;
        }

        public bool IsValidVerwendungsrichtung() {
            string[] strVerwendungsrichtung = GetAllVerwendungsrichtung();
            int nCount = strVerwendungsrichtung.Length;
            for (int i = 0; i < nCount; i++) {
                if (strVerwendungsrichtung[i] == Verwendungsrichtung.ToString()) {
                    return true;
                }
            }
            return false;
        }



        [XmlIgnore]
        // Methode des Interfaces Weichenantrieb
        public string WeichenantriebProperty {
            get {
                return Weichenantrieb.ToString();
            }
            set {
                if (value != null) {
                    Weichenantrieb = (Weichenantriebtyp)Enum.Parse(typeof(Weichenantriebtyp), value);
                } else {
                    Weichenantrieb = Weichenantriebtyp.Antrieb1;
                }
            }
        }
        public bool ImplementsWeichenantrieb() {
            return true;
        }

        public bool IsValidKmh(string kmh) {
            if (kmh == null) {
                throw new ArgumentNullException();
            } else if (kmh.Length == 0) {
                return false;
            } else {
                try {
                    // parse can fail leading to an exception
                    int nKmh = System.Int32.Parse(kmh);
                    if (nKmh >= 0) {
                        return true;
                    }
                } catch (Exception) {
                }
                return false;
            }
        }

        public bool ImplementsLokGeschwindigkeitSenden()     {return true;}
        public bool ImplementsHaltfallverhinderung()         {return true;}
        public bool ImplementsBremsabschnitt()               {return true;}
        public bool ImplementsHaltabschnitt()                {return true;}
        public bool ImplementsHaltpruefung()                 {return false;}
        [XmlIgnore]
        public bool   Haltpruefung                           { get {return false;} set {} }
        public bool ImplementsRequiredState()                {return true;}
        [XmlIgnore]
        public string RequiredState {
            get {
                return Weichenlage.ToString();
            }
            set {
                if (value != null) {
                    Weichenlage = (ESTWRootWeichengruppeVorzugslage)Enum.Parse(typeof(ESTWRootWeichengruppeVorzugslage), value);
                } else {
                    Weichenlage = ESTWRootWeichengruppeVorzugslage.undef;
                }
            }
        }
        public string[] GetAllStates() {
            if (!string.IsNullOrEmpty(Value)) {
                // Value contains a valid reference
                int nGruppe = Form1.m_estwRoot.FindWeiche(Value);
                if (nGruppe >= 0) {
                    // ok reference is vaild
                    ESTWRootWeichengruppe gruppe = Form1.m_estwRoot.AllWeichengruppen[nGruppe];
                    return gruppe.GetAllStates();
                } else {
                    return null;
                }
            } else {
                // gruppe does not reference a vaild weichengruppe 
                return null;
            }
        }
        public bool ImplementsTeilaufloesung()               {return true;}
        public bool ImplementsVerwendungsrichtung()          {return true;  }
        public string[] GetAllVerwendungsrichtung() {
            if (!string.IsNullOrEmpty(Value)) {
                // Value contains a valid reference
                int nGruppe = Form1.m_estwRoot.FindWeiche(Value);
                if (nGruppe >= 0) {
                    // ok reference is vaild
                    ESTWRootWeichengruppe gruppe = Form1.m_estwRoot.AllWeichengruppen[nGruppe];
                    return gruppe.GetAllVerwendungsrichtung();
                } else {
                    return null;
                }
            } else {
                // gruppe does not reference a vaild weichengruppe 
                return null;
            }
        }
        [XmlIgnore]
        public string VerwendungsrichtungProperty {
            get {
                return Verwendungsrichtung.ToString();
            }
            set {
                Verwendungsrichtung = (ESTWRootPrellbockgruppeEinbaurichtung)Enum.Parse(typeof(ESTWRootPrellbockgruppeEinbaurichtung), value);
            }
        }
        public bool ImplementsGleisfreimeldung()             {return false;}
        public string Gleisfreimeldung {
            get { return null; }
            set {}
        }
        public bool ImplementsKontakt()                      {return false;}
        public string Kontakt {
            get { return null; }
            set {}
        }
        public bool ImplementsFahrwegPosition()              {return false;}
        public string FahrwegPosition {
            get { return null; }
            set {}
        }

        public bool IsValidExistingFlankenschutz() {
            ITeilaufloesung thisTeilaufloesung = this;

            // blockabschnitt dieser teilaufloesungsteil gehört
            ESTWRootBlockabschnitt teilaufloesungsBlockabschnitt = null;
            foreach (ESTWRootBlockabschnitt blockabschnitt in Form1.m_estwRoot.AllBlockabschnitte.Where(x => x.Fahrwegaufloesung != null)) {
                if(blockabschnitt.Fahrwegaufloesung.Any(teilaufloesung => teilaufloesung.ID == thisTeilaufloesung.Teilaufloesung)) {
                    teilaufloesungsBlockabschnitt = blockabschnitt;
                }
                if (teilaufloesungsBlockabschnitt != null) {
                    break;
                }
            }

            if (teilaufloesungsBlockabschnitt != null) {
                IFlankenschutz[] flankenschutzImBlockabschnitt = teilaufloesungsBlockabschnitt.Flankenschutz.OfType<IFlankenschutz>().ToArray();
                int flankenschutzDenDieseWeicheBenoetigtAnzahl = 0;
                foreach (IFlankenschutz flankenschutz in flankenschutzImBlockabschnitt) {
                    if (!string.IsNullOrEmpty(flankenschutz.FlankenSchutzFuerWeiche) && this.Value == flankenschutz.FlankenSchutzFuerWeiche) {
                        flankenschutzDenDieseWeicheBenoetigtAnzahl++;
                    }
                }

                // Wenn diese Weiche eine Kreuzung ist, braucht sie 2 Flankenschutzelemente.
                int flankenschutzRequiredeAnzahl = 1;
                int nGruppe = Form1.m_estwRoot.FindWeiche(Value);
                if (nGruppe >= 0) {
                    ESTWRootWeichengruppe weichengruppe = Form1.m_estwRoot.AllWeichengruppen[nGruppe];
                    if (weichengruppe.Type == ESTWRootWeichengruppeType.Kreuzungsweiche || weichengruppe.Type == ESTWRootWeichengruppeType.Kreuzung) {
                        flankenschutzRequiredeAnzahl = 2;
                    }
                }

                if (flankenschutzDenDieseWeicheBenoetigtAnzahl < flankenschutzRequiredeAnzahl) {
                    // weiche ist nicht ausreichend abgesichert.
                    return false;
                }
            }
            return true;
        }
    #endregion
        }
        
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootBlockabschnittFSErlaubnis : IFlankenschutz, IValidate, ITeilaufloesungFs {
    
        private string teilaufloesungField;
        
        private string flankenSchutzFuerWeicheField;
        
        private Erlaubnistyp erlaubnisrichtungField;

        private string valueField;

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
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="IDREF")]
        public string FlankenSchutzFuerWeiche {
            get {
                return this.flankenSchutzFuerWeicheField;
            }
            set {
                this.flankenSchutzFuerWeicheField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Erlaubnistyp Erlaubnisrichtung {
            get {
                return this.erlaubnisrichtungField;
            }
            set {
                this.erlaubnisrichtungField = value;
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
    #region ESTWEditor-Extensions
        public ESTWRootBlockabschnittFSErlaubnis() {
        }

        public ESTWRootBlockabschnittFSErlaubnis(string strTeilaufloesung, string strValue, string strFlankenSchutzFuerWeiche, Erlaubnistyp enumErlaubnisrichtung) {
            Teilaufloesung = strTeilaufloesung;
            Value = strValue;
            FlankenSchutzFuerWeiche = strFlankenSchutzFuerWeiche;
            Erlaubnisrichtung = enumErlaubnisrichtung;
        }

        public IFlankenschutz Copy() {
            ESTWRootBlockabschnittFSErlaubnis copy = new ESTWRootBlockabschnittFSErlaubnis(null, Value, FlankenSchutzFuerWeiche, Erlaubnisrichtung);
            return copy;
        }
        public bool IsValid(object enclosingObject) {
            if (enclosingObject==null) {
                throw new ArgumentNullException();
            }
            ESTWRootBlockabschnitt blockabschnitt;
            if (enclosingObject is ESTWRootBlockabschnitt) {
                blockabschnitt = enclosingObject as ESTWRootBlockabschnitt;
            } else {
                throw new ArgumentException();
            }

            if (Erlaubnisrichtung == Erlaubnistyp.PermissionDirection_Undefined) {
                // Erlaubnisrichtung muss initialisiert sein
                return false;
            }
            if (Teilaufloesung == null) {
                // Teilaufloesung muss initialisiert sein
                return false;
            }
            if (blockabschnitt.FindAufloseung(Teilaufloesung) < 0) {
                // Teilaufloesung unbekannt
                return false;
            }
            if (Value == null) {
                // Value muss initialisiert sein
                return false;
            }
            if (Form1.EstwExist == false) {
                return false;
            }
            if (Form1.m_estwRoot.FindErlaubnisGruppe(Value) < 0) {
                // Erlaubnisgruppe unbekannt
                return false;
            }
            if (FlankenSchutzFuerWeiche == null) {
                // FlankenSchutzFuerWeiche muss initialisiert sein
                return false;
            }
            if (FlankenSchutzFuerWeiche.Length == 0) {
                // FlankenSchutzFuerWeiche muss initialisiert sein
                return false;
            }
            if (FlankenSchutzFuerWeiche != null && Form1.m_estwRoot.FindWeiche(FlankenSchutzFuerWeiche) < 0) {
                // Weiche unbekannt
                return false;
            }

            return true;
        }
        
        [XmlIgnore]
        // Methode des Interfaces Weichenantrieb
        public string WeichenantriebProperty {
            get {
                return null;
            }
            set {
            }
        }
        public bool ImplementsWeichenantrieb()                          {return false;}
        public bool ImplementsTeilaufloesung()                          {return true;}
        public bool ImplementsBelegtpruefung()                          {return false;}
        [XmlIgnore]
        public bool Belegtpruefung {get{return false;} set{} }
        public bool ImplementsFlankenSchutzFuerWeiche()                 {return true;}
        public bool ImplementsRequiredState()                           {return true;}
        [XmlIgnore]
        public string RequiredState {
            get {
                return Erlaubnisrichtung.ToString();
            }
            set {
                if (value != null) {
                    Erlaubnisrichtung = (Erlaubnistyp)Enum.Parse(typeof(Erlaubnistyp), value);
                } else {
                    Erlaubnisrichtung = Erlaubnistyp.PermissionDirection_Undefined;
                }
            }
        }
        public string[] GetAllStates() {
            if (!string.IsNullOrEmpty(Value)) {
                // Value contains a valid reference
                int nGruppe = Form1.m_estwRoot.FindErlaubnisGruppe(Value);
                if (nGruppe >= 0) {
                    // ok reference is vaild
                    ESTWRootErlaubnisgruppe gruppe = Form1.m_estwRoot.AllErlaubnisgruppen[nGruppe];
                    return gruppe.GetAllStates();
                } else {
                    return null;
                }
            } else {
                // gruppe does not reference a vaild erlaubnisgruppe 
                return null;
            }
        }
        public bool ImplementsExt_FlankenschutzID()                     {return false;}
        public string Ext_FlankenschutzID {get {return null;} set{}}
        #endregion
    }


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootBlockabschnittFSExt_FlankenschutzAnforderung : IFlankenschutz, IValidate, ITeilaufloesungFs {
    
        private string teilaufloesungField;
        
        private string flankenSchutzFuerWeicheField;
        
        private Erlaubnistyp erlaubnisrichtungField;

        private string valueField;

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
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="IDREF")]
        public string FlankenSchutzFuerWeiche {
            get {
                return this.flankenSchutzFuerWeicheField;
            }
            set {
                this.flankenSchutzFuerWeicheField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Erlaubnistyp Erlaubnisrichtung {
            get {
                return this.erlaubnisrichtungField;
            }
            set {
                this.erlaubnisrichtungField = value;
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
    #region ESTWEditor-Extensions
        public ESTWRootBlockabschnittFSExt_FlankenschutzAnforderung() {
        }

        public ESTWRootBlockabschnittFSExt_FlankenschutzAnforderung(string strTeilaufloesung, string strValue, string strFlankenSchutzFuerWeiche, Erlaubnistyp erlaubnisrichtung) {
            Teilaufloesung = strTeilaufloesung;
            Value = strValue;
            FlankenSchutzFuerWeiche = strFlankenSchutzFuerWeiche;
            Erlaubnisrichtung = erlaubnisrichtung;
        }

        public IFlankenschutz Copy() {
            ESTWRootBlockabschnittFSExt_FlankenschutzAnforderung copy = new ESTWRootBlockabschnittFSExt_FlankenschutzAnforderung(null, Value, FlankenSchutzFuerWeiche, Erlaubnisrichtung);
            return copy;
        }
        public bool IsValid(object enclosingObject) {
            if (enclosingObject==null) {
                throw new ArgumentNullException();
            }
            ESTWRootBlockabschnitt blockabschnitt;
            if (enclosingObject is ESTWRootBlockabschnitt) {
                blockabschnitt = enclosingObject as ESTWRootBlockabschnitt;
            } else {
                throw new ArgumentException();
            }
            if (Teilaufloesung == null) {
                // Teilaufloesung muss initialisiert sein
                return false;
            }
            if (blockabschnitt.FindAufloseung(Teilaufloesung) < 0) {
                // Teilaufloesung unbekannt
                return false;
            }
            if (Value == null) {
                // Value muss initialisiert sein
                return false;
            }
            if (Form1.EstwExist == false) {
                return false;
            }
            if (Form1.m_estwRoot.FindFahrstrGruppe(Value) < 0) {
                // Fahrstrassengruppe unbekannt
                return false;
            }
            if (FlankenSchutzFuerWeiche == null) {
                // FlankenSchutzFuerWeiche muss initialisiert sein
                return false;
            }
            if (FlankenSchutzFuerWeiche != null && Form1.m_estwRoot.FindWeiche(FlankenSchutzFuerWeiche) < 0) {
                // Weiche unbekannt
                return false;
            }
            if (Erlaubnisrichtung == Erlaubnistyp.PermissionDirection_Undefined) {
                // Erlaubnisrichtung muss initialisiert sein
                return false;
            }
            return true;
        }
        
        [XmlIgnore]
        // Methode des Interfaces Weichenantrieb
        public string WeichenantriebProperty {
            get {
                return null;
            }
            set {
            }
        }
        public bool ImplementsWeichenantrieb()                          {return false;}
        public bool ImplementsRequiredState()                           {return true;}
        
        [XmlIgnore]
        public string RequiredState {
            get {
                return Erlaubnisrichtung.ToString();
            }
            set {
                if (value != null) {
                    Erlaubnisrichtung = (Erlaubnistyp)Enum.Parse(typeof(Erlaubnistyp), value);
                } else {
                    Erlaubnisrichtung = Erlaubnistyp.PermissionDirection_Undefined;
                }
            }
        }
        public string[] GetAllStates() {
            if (!string.IsNullOrEmpty(Value)) {
                // Value contains a valid reference
                int nGruppe = Form1.m_estwRoot.FindFahrstrGruppe(Value);
                if (nGruppe >= 0) {
                    // ok reference is vaild
                    ESTWRootFahrstrassengruppe gruppe = Form1.m_estwRoot.AllFahrstrassengruppen[nGruppe];
                    string blockZustandsSpiegelung = gruppe.BlockZustandsSpiegelung;
                    if (!string.IsNullOrEmpty(blockZustandsSpiegelung)) {
                        nGruppe = Form1.m_estwRoot.FindErlaubnisGruppe(blockZustandsSpiegelung);
                        if (nGruppe >= 0) {
                            ESTWRootErlaubnisgruppe erlaubnisGruppe = Form1.m_estwRoot.AllErlaubnisgruppen[nGruppe];
                            return erlaubnisGruppe.GetAllStates();
                        } else {
                            return null;
                        }
                    } else {
                        // Fahrstr referenziert keine Erlaubnisgruppe über Blockzustandsspiegelung
                        return null;
                    }
                } else {
                    return null;
                }
            } else {
                // gruppe does not reference a vaild fahrstrassengruppe 
                return null;
            }
        }
        public bool ImplementsTeilaufloesung()                          {return true;}
        public bool ImplementsBelegtpruefung()                          {return false;}
        [XmlIgnore]
        public bool Belegtpruefung {get{return false;} set{} }
        public bool ImplementsFlankenSchutzFuerWeiche()                 {return true;}
        public bool ImplementsExt_FlankenschutzID()                     {return true;}
        #endregion
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootBlockabschnittFSGleis : IFlankenschutz, IValidate, ITeilaufloesungFs {
    
        private string teilaufloesungField;
        
        private string flankenSchutzFuerWeicheField;
        
        private string valueField;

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
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="IDREF")]
        public string FlankenSchutzFuerWeiche {
            get {
                return this.flankenSchutzFuerWeicheField;
            }
            set {
                this.flankenSchutzFuerWeicheField = value;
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
    #region ESTWEditor-Extensions
        public ESTWRootBlockabschnittFSGleis() {
        }

        public ESTWRootBlockabschnittFSGleis(string strTeilaufloesung, string strValue, string strFlankenSchutzFuerWeiche) {
            Teilaufloesung = strTeilaufloesung;
            Value = strValue;
            FlankenSchutzFuerWeiche = strFlankenSchutzFuerWeiche;
        }

        public IFlankenschutz Copy() {
            ESTWRootBlockabschnittFSGleis copy = new ESTWRootBlockabschnittFSGleis(null, Value, FlankenSchutzFuerWeiche);
            return copy;
        }
        public bool IsValid(object enclosingObject) {
            if (enclosingObject==null) {
                throw new ArgumentNullException();
            }
            ESTWRootBlockabschnitt blockabschnitt;
            if (enclosingObject is ESTWRootBlockabschnitt) {
                blockabschnitt = enclosingObject as ESTWRootBlockabschnitt;
            } else {
                throw new ArgumentException();
            }

            if (Teilaufloesung == null) {
                // Teilaufloesung muss initialisiert sein
                return false;
            }
            if (blockabschnitt.FindAufloseung(Teilaufloesung) < 0) {
                // Teilaufloesung unbekannt
                return false;
            }
            if (Value == null) {
                // Value muss initialisiert sein
                return false;
            }
            if (Form1.EstwExist == false) {
                return false;
            }
            if (Form1.m_estwRoot.FindGleisGruppe(Value) < 0) {
                // GleisGruppe unbekannt
                return false;
            }
            if (FlankenSchutzFuerWeiche == null) {
                // FlankenSchutzFuerWeiche muss initialisiert sein
                return false;
            }
            if (FlankenSchutzFuerWeiche.Length == 0) {
                // FlankenSchutzFuerWeiche muss initialisiert sein
                return false;
            }
            if (FlankenSchutzFuerWeiche != null && Form1.m_estwRoot.FindWeiche(FlankenSchutzFuerWeiche) < 0) {
                // Weiche unbekannt
                return false;
            }
            return true;
        }
        
        [XmlIgnore]
        // Methode des Interfaces Weichenantrieb
        public string WeichenantriebProperty {
            get {
                return null;
            }
            set {
            }
        }

        public bool ImplementsWeichenantrieb()                          {return false;}
        public bool ImplementsRequiredState()                           {return false;}
        [XmlIgnore]
        public string RequiredState {get{return null;} set{} }
        public string[] GetAllStates()                                  {return null;}
        public bool ImplementsTeilaufloesung()                          {return true;}
        public bool ImplementsBelegtpruefung()                          {return true;}
        [XmlIgnore]
        public bool Belegtpruefung {get{return true;}  set{} }
        public bool ImplementsFlankenSchutzFuerWeiche()                 {return true;}

        public bool ImplementsExt_FlankenschutzID()                      { return false; }
        public string Ext_FlankenschutzID                                { get { return null; } set { } }

        #endregion
    }
    #endregion


}
