using System;
using System.Xml;
using System.Xml.Serialization;
using System.ComponentModel;

#pragma warning disable 1591

namespace ESTWSpurplanEditor
{
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootRangierstrasseGleis : System.Object, ITeilaufloesung, IFahrwegelement, IValidate, IVerwendungsrichtung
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

        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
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

        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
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

        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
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

        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="IDREF")]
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

        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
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

        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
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

        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="IDREF")]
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

        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="nonNegativeInteger")]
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

        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="nonNegativeInteger")]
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

        public ESTWRootRangierstrasseGleis()
        {
        }

        public ESTWRootRangierstrasseGleis(bool bBremsabschnitt, bool bHaltabschnitt,
                                           bool bHaltfallverhinderung, string strTeilaufloesung,
                                           string strValue, ESTWRootPrellbockgruppeEinbaurichtung enumVerwendungsrichtung,
                                           bool signalUnabhaengigLokGeschwindigkeitSenden,
                                           string signalAbhaengigLokGeschwindigkeitSenden,
                                           string geschwindigkeitBeiFahrbegriff,
                                           string geschwindigkeitBeiHaltbegriff)
        {
            this.Bremsabschnitt = bBremsabschnitt;
            this.Haltabschnitt = bHaltabschnitt;
            this.Haltfallverhinderung = bHaltfallverhinderung;
            Teilaufloesung = strTeilaufloesung;
            Value = strValue;
            Verwendungsrichtung = enumVerwendungsrichtung;
            this.SignalUnabhaengigLokGeschwindigkeitSenden = signalUnabhaengigLokGeschwindigkeitSenden;
            this.SignalAbhaengigLokGeschwindigkeitSenden = signalAbhaengigLokGeschwindigkeitSenden;
            this.GeschwindigkeitBeiFahrtbegriff = geschwindigkeitBeiFahrbegriff;
            this.GeschwindigkeitBeiHaltbegriff = geschwindigkeitBeiHaltbegriff;


        }

        #region Test
        public IFahrwegelement Copy()
        {
            ESTWRootRangierstrasseGleis signal = new ESTWRootRangierstrasseGleis(Bremsabschnitt,
                                                           Haltabschnitt,
                                                           Haltfallverhinderung,
                                                           null,
                                                           Value,
                                                           Verwendungsrichtung,
                                                           SignalUnabhaengigLokGeschwindigkeitSenden,
                                                           SignalAbhaengigLokGeschwindigkeitSenden,
                                                           GeschwindigkeitBeiFahrtbegriff,
                                                           GeschwindigkeitBeiHaltbegriff);

            return signal;
        }


        public bool IsValid(object enclosingObject)
        {
            if (enclosingObject == null)
            {
                throw new ArgumentNullException();
            }

            ESTWRootRangierstrasse fahrstrasse;
            if (enclosingObject is ESTWRootRangierstrasse)
            {
                fahrstrasse = enclosingObject as ESTWRootRangierstrasse;
            }
            else
            {
                throw new ArgumentException();
            }

            if (Teilaufloesung == null)
            {
                return false;
            }
            if (fahrstrasse.FindAufloseung(this.Teilaufloesung) < 0)
            {
                return false;
            }

            if (Value == null)
            {
                return false;
            }
            if (!Form1.EstwExist)
            {
                return false;
            }
            if (Form1.m_estwRoot.FindGleisGruppe(Value) < 0)
            {
                return false;
            }

            if (!IsValidVerwendungsrichtung())
            {
                return false;
            }

            if (!String.IsNullOrEmpty(SignalAbhaengigLokGeschwindigkeitSenden) &&
               Form1.m_estwRoot.FindSignal(SignalAbhaengigLokGeschwindigkeitSenden) < 0)
            {
                return false;
            }

            if (!String.IsNullOrEmpty(GeschwindigkeitBeiHaltbegriff) &&
                !IsValidKmh(GeschwindigkeitBeiHaltbegriff))
            {
                return false;
            }

            if (!String.IsNullOrEmpty(GeschwindigkeitBeiFahrtbegriff) &&
                !IsValidKmh(GeschwindigkeitBeiFahrtbegriff))
            {
                return false;
            }

            return true;
        }

        public bool IsValidVerwendungsrichtung()
        {
            string[] allEinRichtungen = GetAllVerwendungsrichtung();

            int count = allEinRichtungen.Length;
            for (int i = 0; i < count; ++i)
            {
                if (allEinRichtungen[i] == Verwendungsrichtung.ToString())
                {
                    return true;
                }
            }

            return false;
        }

        public bool IsValidKmh(string kmh)
        {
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
                int val;
                val = Int32.Parse(kmh);
                if (val >= 0)
                {
                    return true;
                }

            }
            catch (Exception)
            {
                // ignore
            }

            return false;
        }

        #endregion

        #region IWeichenantrieb Members
        [XmlIgnoreAttribute()]
        public string WeichenantriebProperty
        {
            get { return null; }
            set { }
        }
        public bool ImplementsWeichenantrieb()
        {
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
            return false;
        }

        [XmlIgnoreAttribute()]
        public bool Haltpruefung
        {
            get { return false; }
            set { }
        }

        #endregion

        #region IRequiredState Members

        public bool ImplementsRequiredState()
        {
            return false;
        }


        [XmlIgnoreAttribute()]
        public string RequiredState
        {
            get { return null; }
            set { }
        }

        public string[] GetAllStates()
        {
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
            return new string[] { ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2.ToString(), ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1.ToString() };
        }

        [XmlIgnoreAttribute()]
        public string VerwendungsrichtungProperty
        {
            get
            {
                return Verwendungsrichtung.ToString();
            }
            set
            {
                Verwendungsrichtung = (ESTWRootPrellbockgruppeEinbaurichtung)Enum.Parse(typeof(ESTWRootPrellbockgruppeEinbaurichtung), value);
            }
        }


        #endregion

        #region IGleisfreimeldung
        public bool ImplementsGleisfreimeldung()
        {
            return false;
        }
        public string Gleisfreimeldung
        {
            get { return null; }
            set { }
        }
        #endregion

        #region IKontakt
        public bool ImplementsKontakt()
        {
            return false;
        }
        public string Kontakt
        {
            get { return null; }
            set { }
        }
        #endregion
        #region IFahrwegPosition
        public bool ImplementsFahrwegPosition()
        {
            return false;
        }
        public string FahrwegPosition
        {
            get { return null; }
            set { }
        }
        #endregion
    }

}
#pragma warning restore 1591
