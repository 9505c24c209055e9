namespace ESTWSpurplanEditor
{
    using System;
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootBlockabschnittFahrstrassenelement : ITeilaufloesung, IFahrwegelement, IValidate, IVerwendungsrichtung
    {
        private bool haltfallverhinderungField;
        private string teilaufloesungField;
        private ESTWRootPrellbockgruppeEinbaurichtung verwendungsrichtungField;
        private string valueField;
        
        [XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool Haltfallverhinderung
        {
            get
            {
                return this.haltfallverhinderungField;
            }
            set
            {
                this.haltfallverhinderungField = value;
            }
        }

        [XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="IDREF")]
        public string Teilaufloesung
        {
            get
            {
                return this.teilaufloesungField;
            }
            set
            {
                this.teilaufloesungField = value;
            }
        }

        [XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public ESTWRootPrellbockgruppeEinbaurichtung Verwendungsrichtung
        {
            get
            {
                return this.verwendungsrichtungField;
            }
            set
            {
                this.verwendungsrichtungField = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute(DataType="IDREF")]
        public string Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }

        public ESTWRootBlockabschnittFahrstrassenelement() { }
        public ESTWRootBlockabschnittFahrstrassenelement(bool bHaltfallverhinderung, string strTeilaufloesung, string strValue, ESTWRootPrellbockgruppeEinbaurichtung enumVerwendungsrichtung)
        {
            this.Haltfallverhinderung = bHaltfallverhinderung;
            this.Teilaufloesung = strTeilaufloesung;
            this.Value = strValue;
            this.Verwendungsrichtung = enumVerwendungsrichtung;
        }

        #region IFahrwegelement Members

        public IFahrwegelement Copy()
        {
            ESTWRootBlockabschnittFahrstrassenelement element = new ESTWRootBlockabschnittFahrstrassenelement(Haltfallverhinderung, null, Value, Verwendungsrichtung);
            return element;
        }

        #endregion
        #region IValidate Members

        public bool IsValid(object enclosingObject)
        {
            if( enclosingObject == null ) throw new System.ArgumentNullException();
            ESTWRootBlockabschnitt test;
            if( enclosingObject is ESTWRootBlockabschnitt )
            {
                test = (ESTWRootBlockabschnitt)enclosingObject;
            }
            else throw new System.ArgumentException();

            if( this.Teilaufloesung == null ) return false;
            if( test.FindAufloseung(this.Teilaufloesung) < 0 ) return false;
            if( this.Value == null ) return false;
            if( !Form1.EstwExist ) return false;
            if( Form1.m_estwRoot.FindFahrstrGruppe(this.Value) < 0 ) return false;
            if( !IsValidVerwendungsrichtung() ) return false;
            return true;
        }

        public bool IsValidVerwendungsrichtung()
        {
            string[] directions = GetAllVerwendungsrichtung();
            int dTemp = directions.Length;
            for( int i = 0 ; i < dTemp ; ++i )
            {
                if( directions[i] == this.Verwendungsrichtung.ToString() ) return true;
            }
            return false;
        }
        #endregion

        #region IWeichenantrieb Members

        [XmlIgnore]
        public string WeichenantriebProperty
        {
            get
            {
                // dummy
                return null;
            }
            set
            {
                // dummy
            }
        }

        public bool ImplementsWeichenantrieb()
        {
            return false;
        }

        public bool IsValidKmh(string kmh)
        {
            // dummy
            return false;
        }

        #endregion

        #region ILokGeschwindigkeitSenden Members

        public bool ImplementsLokGeschwindigkeitSenden()
        {
            return false;
        }

        [XmlIgnore]
        public bool SignalUnabhaengigLokGeschwindigkeitSenden
        {
            get
            {
                // dummy
                return false;
            }
            set
            {
                // dummy
            }
        }

        [XmlIgnore]
        public string SignalAbhaengigLokGeschwindigkeitSenden
        {
            get
            {
                // dummy
                return null;
            }
            set
            {
                // dummy
            }
        }

        [XmlIgnore]
        public string GeschwindigkeitBeiFahrtbegriff
        {
            get
            {
                // dummy
                return null;
            }
            set
            {
                // dummy
            }
        }

        [XmlIgnore]
        public string GeschwindigkeitBeiHaltbegriff
        {
            get
            {
                // dummy
                return null;
            }
            set
            {
                // dummy
            }
        }

        #endregion

        #region IHaltfallverhinderung Members

        public bool ImplementsHaltfallverhinderung()
        {
            return true;
        }

        #endregion

        #region IBremsabschnitt Members

        public bool ImplementsBremsabschnitt()
        {
            // dummy
            return false;
        }

        [XmlIgnore]
        public bool Bremsabschnitt
        {
            get
            {
                // dummy
                return false;
            }
            set
            {
                // dummy
            }
        }


        #endregion

        #region IHaltabschnitt Members

        public bool ImplementsHaltabschnitt()
        {
            // dummy
            return false;
        }

        [XmlIgnore]
        public bool Haltabschnitt
        {
            get
            {
                // dummy
                return false;
            }
            set
            {
                // dummy
            }
        }

        #endregion

        #region IHaltpruefung Members

        public bool ImplementsHaltpruefung()
        {
            // dummy
            return false;
        }

        [XmlIgnore]
        public bool Haltpruefung
        {
            get
            {
                // dummy
                return false;
            }
            set
            {
                // dummy
            }
        }
        #endregion
        #region IRequiredState Members

        public bool ImplementsRequiredState()
        {
            // dummy
            return false;
        }


        [XmlIgnore]
        public string RequiredState
        {
            get
            {
                // dummy
                return null;
            }
            set
            {
                // dummy
            }
        }

        public string[] GetAllStates()
        {
            // dummy
            return null;
        }
        #endregion
        #region ITeilaufloesung Members

        public bool ImplementsTeilaufloesung()
        {
            return true;
        }

        #endregion
        #region IVerwendungsrichtung Members

        public bool ImplementsVerwendungsrichtung()
        {
            return true;
        }

        public string[] GetAllVerwendungsrichtung()
        {
            string[] directions = new string[] { ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2.ToString(),
                                                 ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1.ToString() };
            return directions;
        }

        [XmlIgnore]
        public string VerwendungsrichtungProperty
        {
            get
            {
                return this.Verwendungsrichtung.ToString();
            }
            set
            {
                this.Verwendungsrichtung = (ESTWRootPrellbockgruppeEinbaurichtung)System.Enum.Parse(typeof(ESTWRootPrellbockgruppeEinbaurichtung), value);
            }
        }
        #endregion

        #region IGleisfreimeldung Members

        public bool ImplementsGleisfreimeldung()
        {
            // dummy
            return false;
        }

        public string Gleisfreimeldung
        {
            get
            {
                // dummy
                return null;
            }
            set
            {
                // dummy
            }
        }
        #endregion

        #region IKontakt Members

        public bool ImplementsKontakt()
        {
            // dummy
            return false;
        }

        public string Kontakt
        {
            get
            {
                // dummy
                return null;
            }
            set
            {
                // dummy
            }
        }

        #endregion

        #region IFahrwegPosition Members

        public bool ImplementsFahrwegPosition()
        {
            // dummy
            return false;
        }

        public string FahrwegPosition
        {
            get
            {
                // dummy
                return null;
            }
            set
            {
                // dummy
            }
        }
        #endregion
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootBlockabschnittGleis : ITeilaufloesung, IFahrwegelement, IValidate, IVerwendungsrichtung
    {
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
        
        [XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool Haltfallverhinderung
        {
            get
            {
                return this.haltfallverhinderungField;
            }
            set
            {
                this.haltfallverhinderungField = value;
            }
        }

        [XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool Bremsabschnitt
        {
            get
            {
                return this.bremsabschnittField;
            }
            set
            {
                this.bremsabschnittField = value;
            }
        }

        [XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool Haltabschnitt
        {
            get
            {
                return this.haltabschnittField;
            }
            set
            {
                this.haltabschnittField = value;
            }
        }

        [XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="IDREF")]
        public string Teilaufloesung
        {
            get
            {
                return this.teilaufloesungField;
            }
            set
            {
                this.teilaufloesungField = value;
            }
        }

        [XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public ESTWRootPrellbockgruppeEinbaurichtung Verwendungsrichtung
        {
            get
            {
                return this.verwendungsrichtungField;
            }
            set
            {
                this.verwendungsrichtungField = value;
            }
        }

        [XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool SignalUnabhaengigLokGeschwindigkeitSenden
        {
            get
            {
                return this.signalUnabhaengigLokGeschwindigkeitSendenField;
            }
            set
            {
                this.signalUnabhaengigLokGeschwindigkeitSendenField = value;
            }
        }

        [XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="IDREF")]
        public string SignalAbhaengigLokGeschwindigkeitSenden
        {
            get
            {
                return this.signalAbhaengigLokGeschwindigkeitSendenField;
            }
            set
            {
                this.signalAbhaengigLokGeschwindigkeitSendenField = value;
            }
        }

        [XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="nonNegativeInteger")]
        public string GeschwindigkeitBeiFahrtbegriff
        {
            get
            {
                return this.geschwindigkeitBeiFahrtbegriffField;
            }
            set
            {
                this.geschwindigkeitBeiFahrtbegriffField = value;
            }
        }

        [XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="nonNegativeInteger")]
        public string GeschwindigkeitBeiHaltbegriff
        {
            get
            {
                return this.geschwindigkeitBeiHaltbegriffField;
            }
            set
            {
                this.geschwindigkeitBeiHaltbegriffField = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute(DataType="IDREF")]
        public string Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }

        public ESTWRootBlockabschnittGleis() { }

        public ESTWRootBlockabschnittGleis(bool bBremsabschnitt, bool bHaltabschnitt, bool bHaltfallverhinderung, string strTeilaufloesung, string strValue, ESTWRootPrellbockgruppeEinbaurichtung enumVerwendungsrichtung, bool signalUnabhaengigLokGeschwindigkeitSenden, string signalAbhaengigLokGeschwindigkeitSenden, string geschwindigkeitBeiFahrbegriff, string geschwindigkeitBeiHaltbegriff)
        {
            this.Bremsabschnitt = bBremsabschnitt;
            this.Haltabschnitt = bHaltabschnitt;
            this.Haltfallverhinderung = bHaltfallverhinderung;
            this.Teilaufloesung = strTeilaufloesung;
            this.Value = strValue;
            this.Verwendungsrichtung = enumVerwendungsrichtung;
            this.SignalUnabhaengigLokGeschwindigkeitSenden = signalUnabhaengigLokGeschwindigkeitSenden;
            this.SignalAbhaengigLokGeschwindigkeitSenden = signalAbhaengigLokGeschwindigkeitSenden;
            this.GeschwindigkeitBeiFahrtbegriff = geschwindigkeitBeiFahrbegriff;
            this.GeschwindigkeitBeiHaltbegriff = geschwindigkeitBeiHaltbegriff;
        }

        #region IFahrwegelement Members

        public IFahrwegelement Copy()
        {
            ESTWRootBlockabschnittGleis element = new ESTWRootBlockabschnittGleis(Bremsabschnitt, Haltabschnitt, Haltfallverhinderung, null, Value, Verwendungsrichtung, SignalUnabhaengigLokGeschwindigkeitSenden, SignalAbhaengigLokGeschwindigkeitSenden, GeschwindigkeitBeiFahrtbegriff, GeschwindigkeitBeiHaltbegriff);
            return element;
        }
        #endregion
        #region IValidate Members

        public bool IsValid(object enclosingObject)
        {
            if( enclosingObject == null ) throw new System.ArgumentNullException();
            ESTWRootBlockabschnitt test;
            if( enclosingObject is ESTWRootBlockabschnitt )
            {
                test = (ESTWRootBlockabschnitt)enclosingObject;
            }
            else throw new System.ArgumentException();

            if( this.Teilaufloesung == null ) return false;
            if( test.FindAufloseung(this.Teilaufloesung) < 0 ) return false;
            if( this.Value == null ) return false;
            if( !Form1.EstwExist ) return false;
            if( Form1.m_estwRoot.FindGleisGruppe(this.Value) < 0 ) return false;
            if( !IsValidVerwendungsrichtung() ) return false;
            if( !String.IsNullOrEmpty(this.SignalAbhaengigLokGeschwindigkeitSenden) )
            {
                if( Form1.m_estwRoot.FindSignal(this.SignalAbhaengigLokGeschwindigkeitSenden) < 0 ) return false;
            }
            if( !String.IsNullOrEmpty(this.GeschwindigkeitBeiHaltbegriff) && !IsValidKmh(this.GeschwindigkeitBeiHaltbegriff) ) return false;
            if( !String.IsNullOrEmpty(this.GeschwindigkeitBeiFahrtbegriff) && !IsValidKmh(this.GeschwindigkeitBeiFahrtbegriff) ) return false;
            return true;
        }

        public bool IsValidVerwendungsrichtung()
        {
            string[] directions = GetAllVerwendungsrichtung();
            int dTemp = directions.Length;
            for( int i = 0 ; i < dTemp ; ++i )
            {
                if( directions[i] == this.Verwendungsrichtung.ToString() ) return true;
            }
            return false;
        }
        #endregion

        #region IWeichenantrieb Members

        [XmlIgnore]
        public string WeichenantriebProperty
        {
            get
            {
                // dummy
                return null;
            }
            set
            {
                // dummy
            }
        }

        public bool ImplementsWeichenantrieb()
        {
            // dummy
            return false;
        }

        public bool IsValidKmh(string kmh)
        {
            if ( kmh == null ) throw new System.ArgumentNullException();
            if ( kmh.Length == 0 ) return false;
            try
            {
                int tempkmh = Int32.Parse(kmh);
                if ( tempkmh >= 0 ) return true;
            }
            catch (System.Exception) { /* invalid */ }
            return false;
        }
        #endregion

        #region ILokGeschwindigkeitSenden Members

        public bool ImplementsLokGeschwindigkeitSenden()
        {
            return true;
        }
        #endregion
        #region IHaltfallverhinderung Members

        public bool ImplementsHaltfallverhinderung()
        {
            return true;
        }
        #endregion

        #region IBremsabschnitt Members

        public bool ImplementsBremsabschnitt()
        {
            return true;
        }
        #endregion

        #region IHaltabschnitt Members

        public bool ImplementsHaltabschnitt()
        {
            return true;
        }
        #endregion
        #region IHaltpruefung Members

        public bool ImplementsHaltpruefung()
        {
            // dummy
            return false;
        }

        [XmlIgnore]
        public bool Haltpruefung
        {
            get
            {
                // dummy
                return false;
            }
            set
            {
                // dummy
            }
        }
        #endregion
        #region IRequiredState Members

        public bool ImplementsRequiredState()
        {
            // dummy
            return false;
        }


        [XmlIgnore]
        public string RequiredState
        {
            get
            {
                // dummy
                return null;
            }
            set
            {
                // dummy
            }
        }

        public string[] GetAllStates()
        {
            // dummy
            return null;
        }
        #endregion
        #region ITeilaufloesung Members

        public bool ImplementsTeilaufloesung()
        {
            return true;
        }
        #endregion
        #region IVerwendungsrichtung Members

        public bool ImplementsVerwendungsrichtung()
        {
            return true;
        }

        public string[] GetAllVerwendungsrichtung()
        {
            string[] directions = new string[] { ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2.ToString(),
                                                 ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1.ToString() };
            return directions;
        }

        [XmlIgnore]
        public string VerwendungsrichtungProperty
        {
            get
            {
                return this.Verwendungsrichtung.ToString();
            }
            set
            {
                this.Verwendungsrichtung = (ESTWRootPrellbockgruppeEinbaurichtung)System.Enum.Parse(typeof(ESTWRootPrellbockgruppeEinbaurichtung), value);
            }
        }
        #endregion

        #region IGleisfreimeldung Members

        public bool ImplementsGleisfreimeldung()
        {
            // dummy
            return false;
        }

        public string Gleisfreimeldung
        {
            get
            {
                // dummy
                return null;
            }
            set
            {
                // dummy
            }
        }
        #endregion

        #region IKontakt Members

        public bool ImplementsKontakt()
        {
            // dummy
            return false;
        }

        public string Kontakt
        {
            get
            {
                // dummy
                return null;
            }
            set
            {
                // dummy
            }
        }

        #endregion

        #region IFahrwegPosition Members

        public bool ImplementsFahrwegPosition()
        {
            // dummy
            return false;
        }

        public string FahrwegPosition
        {
            get
            {
                // dummy
                return null;
            }
            set
            {
                // dummy
            }
        }
        #endregion
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootBlockabschnittKontakt : ITeilaufloesung, IFahrwegelement, IValidate, IVerwendungsrichtung
    {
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
        
        [XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool Haltfallverhinderung
        {
            get
            {
                return this.haltfallverhinderungField;
            }
            set
            {
                this.haltfallverhinderungField = value;
            }
        }

        [XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool Bremsabschnitt
        {
            get
            {
                return this.bremsabschnittField;
            }
            set
            {
                this.bremsabschnittField = value;
            }
        }

        [XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool Haltabschnitt
        {
            get
            {
                return this.haltabschnittField;
            }
            set
            {
                this.haltabschnittField = value;
            }
        }

        [XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="IDREF")]
        public string Teilaufloesung
        {
            get
            {
                return this.teilaufloesungField;
            }
            set
            {
                this.teilaufloesungField = value;
            }
        }

        [XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public ESTWRootPrellbockgruppeEinbaurichtung Verwendungsrichtung
        {
            get
            {
                return this.verwendungsrichtungField;
            }
            set
            {
                this.verwendungsrichtungField = value;
            }
        }

        [XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool SignalUnabhaengigLokGeschwindigkeitSenden
        {
            get
            {
                return this.signalUnabhaengigLokGeschwindigkeitSendenField;
            }
            set
            {
                this.signalUnabhaengigLokGeschwindigkeitSendenField = value;
            }
        }

        [XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="IDREF")]
        public string SignalAbhaengigLokGeschwindigkeitSenden
        {
            get
            {
                return this.signalAbhaengigLokGeschwindigkeitSendenField;
            }
            set
            {
                this.signalAbhaengigLokGeschwindigkeitSendenField = value;
            }
        }

        [XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="nonNegativeInteger")]
        public string GeschwindigkeitBeiFahrtbegriff
        {
            get
            {
                return this.geschwindigkeitBeiFahrtbegriffField;
            }
            set
            {
                this.geschwindigkeitBeiFahrtbegriffField = value;
            }
        }

        [XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="nonNegativeInteger")]
        public string GeschwindigkeitBeiHaltbegriff
        {
            get
            {
                return this.geschwindigkeitBeiHaltbegriffField;
            }
            set
            {
                this.geschwindigkeitBeiHaltbegriffField = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute(DataType="IDREF")]
        public string Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }

        public ESTWRootBlockabschnittKontakt() { }

        public ESTWRootBlockabschnittKontakt(bool bHaltfallverhinderung, string strTeilaufloesung, string strValue, ESTWRootPrellbockgruppeEinbaurichtung enumVerwendungsrichtung, bool signalUnabhaengigLokGeschwindigkeitSenden, string signalAbhaengigLokGeschwindigkeitSenden, string geschwindigkeitBeiFahrbegriff, string geschwindigkeitBeiHaltbegriff)
        {
            this.Haltfallverhinderung = bHaltfallverhinderung;
            this.Teilaufloesung = strTeilaufloesung;
            this.Value = strValue;
            this.Verwendungsrichtung = enumVerwendungsrichtung;
            this.SignalUnabhaengigLokGeschwindigkeitSenden = signalUnabhaengigLokGeschwindigkeitSenden;
            this.SignalAbhaengigLokGeschwindigkeitSenden = signalAbhaengigLokGeschwindigkeitSenden;
            this.GeschwindigkeitBeiFahrtbegriff = geschwindigkeitBeiFahrbegriff;
            this.GeschwindigkeitBeiHaltbegriff = geschwindigkeitBeiHaltbegriff;
        }

        #region IFahrwegelement Members

        public IFahrwegelement Copy()
        {
            ESTWRootBlockabschnittKontakt element = new ESTWRootBlockabschnittKontakt(Haltfallverhinderung, null, Value, Verwendungsrichtung, SignalUnabhaengigLokGeschwindigkeitSenden, SignalAbhaengigLokGeschwindigkeitSenden, GeschwindigkeitBeiFahrtbegriff, GeschwindigkeitBeiHaltbegriff);
            element.Bremsabschnitt = Bremsabschnitt;
            element.Haltabschnitt = Haltabschnitt;
            return element;
        }
        #endregion
        #region IValidate Members

        public bool IsValid(object enclosingObject)
        {
            if( enclosingObject == null ) throw new System.ArgumentNullException();
            ESTWRootBlockabschnitt test;
            if( enclosingObject is ESTWRootBlockabschnitt )
            {
                test = (ESTWRootBlockabschnitt)enclosingObject;
            }
            else throw new System.ArgumentException();

            if( this.Teilaufloesung == null ) return false;
            if( test.FindAufloseung(this.Teilaufloesung) < 0 ) return false;
            if( this.Value == null ) return false;
            if( !Form1.EstwExist ) return false;
            if( Form1.m_estwRoot.FindGleiskontaktGruppe(this.Value) < 0 ) return false;
            if( !IsValidVerwendungsrichtung() ) return false;
            if( !String.IsNullOrEmpty(this.SignalAbhaengigLokGeschwindigkeitSenden) )
            {
                if( Form1.m_estwRoot.FindSignal(this.SignalAbhaengigLokGeschwindigkeitSenden) < 0 ) return false;
            }
            if( !String.IsNullOrEmpty(this.GeschwindigkeitBeiHaltbegriff) && !IsValidKmh(this.GeschwindigkeitBeiHaltbegriff) ) return false;
            if( !String.IsNullOrEmpty(this.GeschwindigkeitBeiFahrtbegriff) && !IsValidKmh(this.GeschwindigkeitBeiFahrtbegriff) ) return false;
            return true;
        }

        public bool IsValidVerwendungsrichtung()
        {
            string[] directions = GetAllVerwendungsrichtung();
            int dTemp = directions.Length;
            for( int i = 0 ; i < dTemp ; ++i )
            {
                if( directions[i] == this.Verwendungsrichtung.ToString() ) return true;
            }
            return false;
        }
        #endregion

        #region IWeichenantrieb Members

        [XmlIgnore]
        public string WeichenantriebProperty
        {
            get
            {
                // dummy
                return null;
            }
            set
            {
                // dummy
            }
        }

        public bool ImplementsWeichenantrieb()
        {
            // dummy
            return false;
        }

        public bool IsValidKmh(string kmh)
        {
            if ( kmh == null ) throw new System.ArgumentNullException();
            if ( kmh.Length == 0 ) return false;
            try
            {
                int tempkmh = Int32.Parse(kmh);
                if ( tempkmh >= 0 ) return true;
            }
            catch (System.Exception) { /* invalid */ }
            return false;
        }
        #endregion

        #region ILokGeschwindigkeitSenden Members

        public bool ImplementsLokGeschwindigkeitSenden()
        {
            return true;
        }
        #endregion
        #region IHaltfallverhinderung Members

        public bool ImplementsHaltfallverhinderung()
        {
            return true;
        }
        #endregion

        #region IBremsabschnitt Members

        public bool ImplementsBremsabschnitt()
        {
            return true;
        }
        #endregion

        #region IHaltabschnitt Members

        public bool ImplementsHaltabschnitt()
        {
            return true;
        }
        #endregion
        #region IHaltpruefung Members

        public bool ImplementsHaltpruefung()
        {
            // dummy
            return false;
        }

        [XmlIgnore]
        public bool Haltpruefung
        {
            get
            {
                // dummy
                return false;
            }
            set
            {
                // dummy
            }
        }
        #endregion
        #region IRequiredState Members

        public bool ImplementsRequiredState()
        {
            // dummy
            return false;
        }


        [XmlIgnore]
        public string RequiredState
        {
            get
            {
                // dummy
                return null;
            }
            set
            {
                // dummy
            }
        }

        public string[] GetAllStates()
        {
            // dummy
            return null;
        }
        #endregion
        #region ITeilaufloesung Members

        public bool ImplementsTeilaufloesung()
        {
            return true;
        }
        #endregion
        #region IVerwendungsrichtung Members

        public bool ImplementsVerwendungsrichtung()
        {
            return true;
        }

        public string[] GetAllVerwendungsrichtung()
        {
            string[] directions = new string[] { ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2.ToString(),
                                                 ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1.ToString() };
            return directions;
        }

        [XmlIgnore]
        public string VerwendungsrichtungProperty
        {
            get
            {
                return this.Verwendungsrichtung.ToString();
            }
            set
            {
                this.Verwendungsrichtung = (ESTWRootPrellbockgruppeEinbaurichtung)System.Enum.Parse(typeof(ESTWRootPrellbockgruppeEinbaurichtung), value);
            }
        }
        #endregion

        #region IGleisfreimeldung Members

        public bool ImplementsGleisfreimeldung()
        {
            // dummy
            return false;
        }

        public string Gleisfreimeldung
        {
            get
            {
                // dummy
                return null;
            }
            set
            {
                // dummy
            }
        }
        #endregion

        #region IKontakt Members

        public bool ImplementsKontakt()
        {
            // dummy
            return false;
        }

        public string Kontakt
        {
            get
            {
                // dummy
                return null;
            }
            set
            {
                // dummy
            }
        }

        #endregion

        #region IFahrwegPosition Members

        public bool ImplementsFahrwegPosition()
        {
            // dummy
            return false;
        }

        public string FahrwegPosition
        {
            get
            {
                // dummy
                return null;
            }
            set
            {
                // dummy
            }
        }
        #endregion
    }

}
