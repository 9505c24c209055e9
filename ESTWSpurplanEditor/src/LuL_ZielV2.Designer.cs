namespace ESTWSpurplanEditor
{
    using System;
    using System.Linq;
    using System.Xml.Serialization;
    using ESTW.ClientServerInterfaces.ESTWStellwerk;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootZugstrasseVorblockSpiegelung : ITeilaufloesung, IFahrwegelement, IValidate, IVerwendungsrichtung {
        
        private bool haltfallverhinderungField;
        
        private string teilaufloesungField;
        
        private Erlaubnistyp erlaubnisrichtungField;
        
        private bool erlaubnisrichtungFieldSpecified;
        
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
        public Erlaubnistyp Erlaubnisrichtung {
            get {
                return this.erlaubnisrichtungField;
            }
            set {
                this.erlaubnisrichtungField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ErlaubnisrichtungSpecified {
            get {
                return this.erlaubnisrichtungFieldSpecified;
            }
            set {
                this.erlaubnisrichtungFieldSpecified = value;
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

        public ESTWRootZugstrasseVorblockSpiegelung()
        {
        }

        public ESTWRootZugstrasseVorblockSpiegelung(bool bHaltfallverhinderung, string strTeilaufloesung, string strValue, ESTWRootPrellbockgruppeEinbaurichtung enumVerwendungsrichtung)
        {
            this.Haltfallverhinderung = bHaltfallverhinderung;
            this.Teilaufloesung = strTeilaufloesung;
            this.Value = strValue;
            this.Verwendungsrichtung = enumVerwendungsrichtung;
        }

        public IFahrwegelement Copy()
        {
            ESTWRootZugstrasseVorblockSpiegelung newFahrwegelement = new ESTWRootZugstrasseVorblockSpiegelung(this.Haltfallverhinderung, null /* Teilaufloesung is not copied */, this.Value, this.Verwendungsrichtung);
            return newFahrwegelement;
        }
        #region IValidate
        public bool IsValid(object enclosingObject)
        {
            if (enclosingObject == null)
            {
                throw new ArgumentNullException();
            }

            ESTWRootZugstrasse parentZugstrasse;
            if (enclosingObject is ESTWRootZugstrasse)
            { parentZugstrasse = enclosingObject as ESTWRootZugstrasse; }
            else
            {
                throw new ArgumentException();
            }

            // Teilaufloesung
            if (Teilaufloesung == null)
            {
                return false;
            }
            if (parentZugstrasse.FindAufloseung(Teilaufloesung) < 0)
            {
                return false;
            }

            // Value
            if (Value == null)
            {
                return false;
            }

            // is EstW loaded?
            if (!Form1.EstwExist)
            {
                return false;
            }
            // EstW.Relaisblockgruppe exists?
            if (Form1.m_estwRoot.FindRelaisblockGruppe(Value) < 0)
            {
                return false;
            }

            // VErwendungsrichtung
            if (!IsValidVerwendungsrichtung())
            {
                return false;
            }

            // RequiredState
            if (!CheckRequiredState())
            {
                return false;
            }

            return true;
        }

        private bool CheckRequiredState()
        {
            int ixRBG = Form1.m_estwRoot.FindRelaisblockGruppe(Value);
            if (ixRBG >= 0)
            {
                ESTWRootRelaisBlockgruppe rbg = Form1.m_estwRoot.AllRelaisBlockgruppen[ixRBG];
                if (rbg.ShowErlaubnisfeld)
                {
                    return ErlaubnisrichtungSpecified;
                }
            }
            return true;
        }

        public bool IsValidVerwendungsrichtung()
        {
            string[] axes = GetAllVerwendungsrichtung();
            for (int i = 0, imax = axes.Length; i < imax; ++i)
            {
                if (axes[i] == Verwendungsrichtung.ToString())
                {
                    return true;
                }
            }

            return false;
        }

        public bool IsValidKmh(string kmh)
        {
            // no geschindigkeit allowed, always false
            return false;
        }
        #endregion

        #region IFahrwegelement
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string WeichenantriebProperty
        {
            get
            {
                return null;
            }
            set
            {
                
            }
        }


        public bool ImplementsWeichenantrieb()
        {
            return false;
        }
        public bool ImplementsLokGeschwindigkeitSenden()
        {
            return false;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
            return true;
        }


        public bool ImplementsBremsabschnitt()
        {
            return false;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
            // show required state if the Relaisblockgruppe shows an Erlaubnisfeld
            int ixRBG = Form1.m_estwRoot.FindRelaisblockGruppe(Value);
            if (ixRBG >= 0)
            {
                ESTWRootRelaisBlockgruppe rbg = Form1.m_estwRoot.AllRelaisBlockgruppen[ixRBG];
                if (rbg.ShowErlaubnisfeld)
                {
                    return true;
                }
            }
            return false;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string RequiredState
        {
            get 
            {
                if (ErlaubnisrichtungSpecified)
                {
                    return Erlaubnisrichtung.ToString();
                }
                else
                {
                    return Erlaubnistyp.PermissionDirection_Undefined.ToString();
                }
            }
            set 
            {
                if (value != null)
                {
                    Erlaubnistyp val = Erlaubnistyp.PermissionDirection_Undefined;
                    bool ok = Enum.TryParse(value, out val);
                    if (ok && val != Erlaubnistyp.PermissionDirection_Undefined)
                    {
                        Erlaubnisrichtung = val;
                        ErlaubnisrichtungSpecified = true;
                    }
                    else
                    {
                        Erlaubnisrichtung = Erlaubnistyp.PermissionDirection_Undefined;
                        ErlaubnisrichtungSpecified = false;
                    }
                }
                else
                {
                    Erlaubnisrichtung = Erlaubnistyp.PermissionDirection_Undefined;
                    ErlaubnisrichtungSpecified = false;
                }
            }
        }

        public string[] GetAllStates()
        {
            return new string[]{Erlaubnistyp.inRichtung1.ToString(), Erlaubnistyp.inRichtung2.ToString(), Erlaubnistyp.PermissionDirection_Undefined.ToString()};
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
            return new string[]{ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2.ToString(), 
                                ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1.ToString()};
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string VerwendungsrichtungProperty
        {
            get
            {
                return Verwendungsrichtung.ToString();
            }
            set
            {
                Verwendungsrichtung = ((ESTWRootPrellbockgruppeEinbaurichtung)(Enum.Parse(typeof(ESTWRootPrellbockgruppeEinbaurichtung), value)));
            }
        }

        public bool ImplementsGleisfreimeldung()
        {
            return false;
        }

        public string Gleisfreimeldung
        {
            get
            {
                return null;
            }
            set
            {
                
            }
        }

        public bool ImplementsKontakt()
        {
            return false;
        }

        public string Kontakt
        {
            get
            {
                return null;
            }
            set
            {
                
            }
        }

        public bool ImplementsFahrwegPosition()
        {
            return false;
        }

        public string FahrwegPosition
        {
            get
            {
                return null;
            }
            set
            {
                
            }
        }
        #endregion
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootZugstrasseWeichenelement : ITeilaufloesung, IFahrwegelement, IValidate, IVerwendungsrichtung, IValidateExistingFlankenschutz {
        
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
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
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

        public ESTWRootZugstrasseWeichenelement()
        {
        }

        public ESTWRootZugstrasseWeichenelement(bool bBremsabschnitt, ESTWRootWeichengruppeVorzugslage enumWeichenlage,
                                                bool bHaltabschnitt, bool bHaltfallverhinderung, string strTeilaufloesung, string strValue, 
                                                ESTWRootPrellbockgruppeEinbaurichtung enumVerwendungsrichtung, bool signalUnabhaengigLokGeschwindigkeitSenden,
                                                string     signalAbhaengigLokGeschwindigkeitSenden, string geschwindigkeitBeiFahrbegriff,
                                                string geschwindigkeitBeiHaltbegriff, Weichenantriebtyp antrieb)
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
            ESTWRootZugstrasseWeichenelement newFahrwegelement= new ESTWRootZugstrasseWeichenelement( Bremsabschnitt,  Weichenlage,
                                                    Haltabschnitt,  Haltfallverhinderung, null /* Teilaufloesung is not copied */, Value,  Verwendungsrichtung,
                                                    SignalUnabhaengigLokGeschwindigkeitSenden,  SignalAbhaengigLokGeschwindigkeitSenden, 
                                                    GeschwindigkeitBeiFahrtbegriff, GeschwindigkeitBeiHaltbegriff,  Weichenantrieb);
            return newFahrwegelement;
        }
        #region IValidate
        public bool IsValid(object enclosingObject)
        {
            if (enclosingObject == null)
            {
                throw new ArgumentNullException();
            }

            ESTWRootZugstrasse parentZugstrasse;
            if (enclosingObject is ESTWRootZugstrasse)
            { parentZugstrasse = enclosingObject as ESTWRootZugstrasse; }
            else
            {
                throw new ArgumentException();
            }
            
            // Weichenlage
            if (Weichenlage == ESTWRootWeichengruppeVorzugslage.undef)
            {
                return false;
            }
            if (Weichenlage == ESTWRootWeichengruppeVorzugslage.Kreuzung_Abzweig)
            {
                return false;
            }
            if (Weichenlage == ESTWRootWeichengruppeVorzugslage.Kreuzung_Diagonal)
            {
                return false;
            }

            // Teilaufloesung
            if (Teilaufloesung == null)
            {
                return false;
            }
            if (parentZugstrasse.FindAufloseung(Teilaufloesung) < 0)
            {
                return false;
            }

            // Value
            if (Value == null)
            {
                return false;
            }

            // is EstW loaded?
            if (!Form1.EstwExist)
            {
                return false;
            }
            // EstW.Weichengruppe exists?
            if (Form1.m_estwRoot.FindWeiche(Value) < 0)
            {
                return false;
            }

            // VErwendungsrichtung
            if (!IsValidVerwendungsrichtung())
            {
                return false;
            }

            // SignalAbhaengigLokGeschwindigkeitSenden
            if (!string.IsNullOrEmpty(SignalAbhaengigLokGeschwindigkeitSenden) && Form1.m_estwRoot.FindSignal(SignalAbhaengigLokGeschwindigkeitSenden) < 0)
            {
                return false;
            }
            if (!string.IsNullOrEmpty(GeschwindigkeitBeiHaltbegriff) && !this.IsValidKmh(GeschwindigkeitBeiHaltbegriff))
            {
                return false;
            }
            if (!string.IsNullOrEmpty(GeschwindigkeitBeiFahrtbegriff) && !this.IsValidKmh(GeschwindigkeitBeiFahrtbegriff))
            {
                return false;
            }

            if (!this.IsValidExistingFlankenschutz())
            {
                return false;
            }

            return true;
        }

        public bool IsValidVerwendungsrichtung()
        {
            string[] axes = GetAllVerwendungsrichtung();
            for (int i = 0, imax = axes.Length; i < imax; ++i)
            {
                if (axes[i] == Verwendungsrichtung.ToString())
                {
                    return true;
                }
            }

            return false;
        }

        public bool IsValidKmh(string kmh)
        {
            // is non-negative number
            if (kmh == null)
            {
                throw new ArgumentNullException();
            }
            if (kmh.Length == 0)
            {
                return false;
            }
            try
            {
                int number = Int32.Parse(kmh);
                if (number >= 0)
                {
                    return true;
                }
            }
            catch (Exception)
            {}
            return false;
        }
        #endregion

        #region IFahrwegelement
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
                    Weichenantrieb = ((Weichenantriebtyp)(Enum.Parse(typeof(Weichenantriebtyp), value)));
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

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
            return true;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
                    Weichenlage = ((ESTWRootWeichengruppeVorzugslage)(Enum.Parse(typeof(ESTWRootWeichengruppeVorzugslage), value)));
                }
                else
                {
                    Weichenlage = ESTWRootWeichengruppeVorzugslage.undef;
                }
            }
        }
        public string[] GetAllStates()
        {
            if (!string.IsNullOrEmpty(this.Value))
            {
                int ix = Form1.m_estwRoot.FindWeiche(Value);
                if (ix >= 0)
                {
                    ESTWRootWeichengruppe wgrp = Form1.m_estwRoot.AllWeichengruppen[ix];
                    return wgrp.GetAllStates();
                }
                return null;
            }
            else
            {
                return null;
            }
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
            if (!string.IsNullOrEmpty(Value))
            {
                int ix = Form1.m_estwRoot.FindWeiche(Value);
                if (ix >= 0)
                {
                    ESTWRootWeichengruppe wgrp = Form1.m_estwRoot.AllWeichengruppen[ix];
                    return wgrp.GetAllVerwendungsrichtung();
                }
                return null;
            }
            else
            {
                return null;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string VerwendungsrichtungProperty
        {
            get
            {
                return Verwendungsrichtung.ToString();
            }
            set
            {
                Verwendungsrichtung = ((ESTWRootPrellbockgruppeEinbaurichtung)(Enum.Parse(typeof(ESTWRootPrellbockgruppeEinbaurichtung), value)));
            }
        }

        public bool ImplementsGleisfreimeldung()
        {
            return false;
        }

        public string Gleisfreimeldung
        {
            get
            {
                return null;
            }
            set
            {
                
            }
        }

        public bool ImplementsKontakt()
        {
            return false;
        }

        public string Kontakt
        {
            get
            {
                return null;
            }
            set
            {
                
            }
        }

        public bool ImplementsFahrwegPosition()
        {
            return false;
        }

        public string FahrwegPosition
        {
            get
            {
                return null;
            }
            set
            {
                
            }
        }
        #endregion

        #region IValidateExistingFlankenschutz
        public bool IsValidExistingFlankenschutz()
        {
            // get flankenschutzelements from Flankenschutz
            ITeilaufloesung teilaufloesung = this;
            ESTWRootZugstrasse fahrstrasse = null;
            foreach (ESTWRootZugstrasse fs in Form1.m_estwRoot.AllZugstrassen.Where(x => x.Fahrwegaufloesung != null))
            {
                if (fs.Fahrwegaufloesung.Any(teilaufloesungsElement => teilaufloesungsElement.ID == ((IFahrwegelement)teilaufloesung).Teilaufloesung))
                {
                    fahrstrasse = fs;
                }
                if (fahrstrasse != null)
                {
                    // found, no more loop needed
                    break;
                }
            }

            if (fahrstrasse != null)
            {
                IFlankenschutz[] flankenschutzelements = fahrstrasse.Flankenschutz.OfType<IFlankenschutz>().ToArray();
                int nrOfFp = 0;
                foreach (IFlankenschutz fp in flankenschutzelements)
                {
                    if (!string.IsNullOrEmpty(fp.FlankenSchutzFuerWeiche) && Value == fp.FlankenSchutzFuerWeiche)
                    {
                        nrOfFp += 1;
                    }
                }

                int anzahlFpAny = 1;
                // at least one Flankenschutz must reference this Weiche,
                // Kreuzungen and Kreuzungsweichen need at least two
                int ixW = Form1.m_estwRoot.FindWeiche(Value);
                if (ixW >= 0)
                {
                    ESTWRootWeichengruppe wgrp = Form1.m_estwRoot.AllWeichengruppen[ixW];
                    if (wgrp.Type == ESTWRootWeichengruppeType.Kreuzung || wgrp.Type == ESTWRootWeichengruppeType.Kreuzungsweiche)
                    {
                        // Kreuzung or Kreuzungsweiche
                        anzahlFpAny = 2;
                    }
                }

                if (!(nrOfFp < anzahlFpAny))
                {
                    return true;
                }
                return false;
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
    public class ESTWRootZugstrasseFSErlaubnis : IFlankenschutz, IValidate, ITeilaufloesungFs {
        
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

        public ESTWRootZugstrasseFSErlaubnis()
        {
        }

        public ESTWRootZugstrasseFSErlaubnis(string strTeilaufloesung, string strValue, string strFlankenSchutzFuerWeiche, Erlaubnistyp enumErlaubnisrichtung)
        {
            this.Teilaufloesung = strTeilaufloesung;
            this.Value = strValue;
            this.FlankenSchutzFuerWeiche = strFlankenSchutzFuerWeiche;
            this.Erlaubnisrichtung = enumErlaubnisrichtung;
        }

        public IFlankenschutz Copy()
        {
            ESTWRootZugstrasseFSErlaubnis newFlankenschutz = new ESTWRootZugstrasseFSErlaubnis(null /* Teilaufloesung is not copied */, Value, FlankenSchutzFuerWeiche, Erlaubnisrichtung);
            return newFlankenschutz;
        }
        #region IValidate
        public bool IsValid(object enclosingObject)
        {
            if (enclosingObject == null)
            {
                throw new ArgumentNullException();
            }

            ESTWRootZugstrasse parentZugstrasse;
            if (enclosingObject is ESTWRootZugstrasse)
            { parentZugstrasse = enclosingObject as ESTWRootZugstrasse; }
            else
            {
                throw new ArgumentException();
            }

            // Erlaubnisrichtung
            if (Erlaubnisrichtung == Erlaubnistyp.PermissionDirection_Undefined)
            {
                return false;
            }

            // Teilaufloesung
            if (Teilaufloesung == null)
            {
                return false;
            }
            if (parentZugstrasse.FindAufloseung(Teilaufloesung) < 0)
            {
                return false;
            }

            // Value
            if (Value == null)
            {
                return false;
            }

            // is EstW loaded?
            if (!Form1.EstwExist)
            {
                return false;
            }
            // EstW.Erlaubnisgruppe exists?
            if (Form1.m_estwRoot.FindErlaubnisGruppe(Value) < 0)
            {
                return false;
            }

            // FlankenSchutzFuerWeiche
            if (FlankenSchutzFuerWeiche == null)
            {
                return false;
            }
            if (FlankenSchutzFuerWeiche.Length == 0)
            {
                return false;
            }
            if (FlankenSchutzFuerWeiche != null && Form1.m_estwRoot.FindWeiche(FlankenSchutzFuerWeiche) < 0)
            {
                return false;
            }
            return true;
        }
        #endregion

        #region IFlankenschutz
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
        public bool ImplementsTeilaufloesung()
        {
            return true;
        }

        public bool ImplementsBelegtpruefung()
        {
            return false;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Belegtpruefung
        {
            get
            {
                return false;
            }
            set
            {
                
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

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string RequiredState
        {
            get 
            {
                return Erlaubnisrichtung.ToString();
            }
            set 
            {
                if (value != null)
                {
                    Erlaubnisrichtung = ((Erlaubnistyp)(Enum.Parse(typeof(Erlaubnistyp), value)));
                }
                else
                {
                    Erlaubnisrichtung = Erlaubnistyp.PermissionDirection_Undefined;
                }
            }
        }

        public string[] GetAllStates()
        {
            if (!string.IsNullOrEmpty(this.Value))
            {
                int ix = Form1.m_estwRoot.FindErlaubnisGruppe(Value);
                if (ix >= 0)
                {
                    ESTWRootErlaubnisgruppe egrp = Form1.m_estwRoot.AllErlaubnisgruppen[ix];
                    return egrp.GetAllStates();
                }
                return null;
            }
            else
            {
                return null;
            }
        }

        public bool ImplementsExt_FlankenschutzID()
        {
            return false;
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
        #endregion
    }
}
