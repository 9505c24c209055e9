namespace ESTWSpurplanEditor
{
    using System.Xml.Serialization;
    using ESTW.ClientServerInterfaces.ESTWStellwerk;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class ESTWRootRangierstrasseWeichenelement : ITeilaufloesung, IFahrwegelement, IValidate, IVerwendungsrichtung

    {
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

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public ESTWRootWeichengruppeVorzugslage Weichenlage
        {
            get
            {
                return this.weichenlageField;
            }
            set
            {
                this.weichenlageField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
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

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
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

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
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

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "IDREF")]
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

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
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

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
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

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "IDREF")]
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

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "nonNegativeInteger")]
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

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "nonNegativeInteger")]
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

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Weichenantriebtyp Weichenantrieb
        {
            get
            {
                return this.weichenantriebField;
            }
            set
            {
                this.weichenantriebField = value;
            }
        }

        [System.Xml.Serialization.XmlTextAttribute(DataType = "IDREF")]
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


        public ESTWRootRangierstrasseWeichenelement()
        {
        }

        public ESTWRootRangierstrasseWeichenelement(bool bBremsabschnitt,
                                                           ESTWRootWeichengruppeVorzugslage enumWeichenlage,
                                                           bool bHaltabschnitt,
                                                           bool bHaltfallverhinderung,
                                                           string strTeilaufloesung,
                                                           string strValue,
                                                           ESTWRootPrellbockgruppeEinbaurichtung enumVerwendungsrichtung,
                                                           bool signalUnabhaengigLokGeschwindigkeitSenden,
                                                           string signalAbhaengigLokGeschwindigkeitSenden,
                                                           string geschwindigkeitBeiFahrbegriff,
                                                           string geschwindigkeitBeiHaltbegriff,
                                                           Weichenantriebtyp antrieb)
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
            ESTWRootRangierstrasseWeichenelement ret = new ESTWRootRangierstrasseWeichenelement(this.Bremsabschnitt, this.Weichenlage, this.Haltabschnitt, this.Haltfallverhinderung, null, this.Value, this.Verwendungsrichtung, this.SignalUnabhaengigLokGeschwindigkeitSenden, this.SignalAbhaengigLokGeschwindigkeitSenden, this.GeschwindigkeitBeiFahrtbegriff, this.GeschwindigkeitBeiHaltbegriff, this.Weichenantrieb);

            return ret;
        }

        public bool IsValid(object enclosingObject)
        {
            if (null == enclosingObject)
            {
                throw new System.ArgumentNullException();
            }
            ESTWRootRangierstrasse enclosingRangierstrasse;
            if (enclosingObject is ESTWRootRangierstrasse)
            {
                enclosingRangierstrasse = enclosingObject as ESTWRootRangierstrasse;
            }
            else
            {
                throw new System.ArgumentException();
            }

            if (this.Weichenlage == ESTWRootWeichengruppeVorzugslage.undef)
            {
                return false;
            }
            if (this.Weichenlage == ESTWRootWeichengruppeVorzugslage.Kreuzung_Abzweig)
            {
                return false;
            }
            if (this.Weichenlage == ESTWRootWeichengruppeVorzugslage.Kreuzung_Diagonal)
            {
                return false;
            }
            if (null == this.Teilaufloesung)
            {
                return false;
            }
            if (enclosingRangierstrasse.FindAufloseung(this.Teilaufloesung) < 0)
            {
                return false;
            }
            if (null == this.Value)
            {
                return false;
            }

            if (!Form1.EstwExist)
            {
                return false;
            }
            if (Form1.m_estwRoot.FindWeiche(this.Value) < 0)
            {
                return false;
            }

            if (!IsValidVerwendungsrichtung())
            {
                return false;
            }

            if (!string.IsNullOrEmpty(this.SignalAbhaengigLokGeschwindigkeitSenden))
            {
                if (Form1.m_estwRoot.FindSignal(this.SignalAbhaengigLokGeschwindigkeitSenden) < 0)
                {
                    return false;
                }
            }

            if (!string.IsNullOrEmpty(this.GeschwindigkeitBeiHaltbegriff))
            {
                if (!IsValidKmh(this.GeschwindigkeitBeiHaltbegriff))
                {
                    return false;
                }
            }

            if (!string.IsNullOrEmpty(this.GeschwindigkeitBeiFahrtbegriff))
            {
                if (!IsValidKmh(this.GeschwindigkeitBeiFahrtbegriff))
                {
                    return false;
                }
            }

            return true;
        }

        public bool IsValidVerwendungsrichtung()
        {
            string[] arrVerwendungsrichtungen = GetAllVerwendungsrichtung();
            for (int i = 0; i < arrVerwendungsrichtungen.Length; ++i)
            {
                if (arrVerwendungsrichtungen[i] == this.Verwendungsrichtung.ToString())
                {
                    return true;
                }
            }

            return false;
        }

        public bool IsValidKmh(string kmh)
        {
            if (null == kmh)
            {
                throw new System.ArgumentNullException();
            }
            if (kmh.Length == 0)
            {
                return false;
            }
            try
            {
                int v = int.Parse(kmh);

                if (v >= 0)
                {
                    return true;
                }
            }
            catch (System.Exception)
            {
            }

            return false;
        }

        [XmlIgnore]
        public string WeichenantriebProperty
        {
            get
            {
                return Weichenantrieb.ToString();
            }
            set
            {
                if (null != value)
                {
                    Weichenantrieb = (Weichenantriebtyp)(System.Enum.Parse(typeof(Weichenantriebtyp), value));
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

        [XmlIgnore]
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

        [XmlIgnore]
        public string RequiredState
        {
            get
            {
                return Weichenlage.ToString();
            }
            set
            {
                if (null != value)
                {
                    Weichenlage = (ESTWRootWeichengruppeVorzugslage)(System.Enum.Parse(typeof(ESTWRootWeichengruppeVorzugslage), value));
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
                int idx = Form1.m_estwRoot.FindWeiche(this.Value);
                if (idx >= 0)
                {
                    ESTWRootWeichengruppe weichengruppe = Form1.m_estwRoot.AllWeichengruppen[idx];
                    return weichengruppe.GetAllStates();
                }
            }

            return null;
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
            if (!string.IsNullOrEmpty(this.Value))
            {
                int idx = Form1.m_estwRoot.FindWeiche(this.Value);
                if (idx >= 0)
                {
                    ESTWRootWeichengruppe weichengruppe = Form1.m_estwRoot.AllWeichengruppen[idx];
                    return weichengruppe.GetAllVerwendungsrichtung();
                }
            }
            return null;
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
                this.Verwendungsrichtung = (ESTWRootPrellbockgruppeEinbaurichtung)(System.Enum.Parse(typeof(ESTWRootPrellbockgruppeEinbaurichtung), value));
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

    }
}
