using System;
using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace ESTWSpurplanEditor
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class ESTWRootRangierstrasseLOKKommandoAusfuehren : object, ITeilaufloesung, IFahrwegelement, IValidate
    {
        private string gleisfreimeldungField;

        private string kontaktField;

        private string teilaufloesungField;

        private bool signalUnabhaengigLokGeschwindigkeitSendenField;

        private string signalAbhaengigLokGeschwindigkeitSendenField;

        private string geschwindigkeitBeiFahrtbegriffField;

        private string geschwindigkeitBeiHaltbegriffField;

        private string valueField;

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "IDREF")]
        public string Gleisfreimeldung
        {
            get
            {
                return this.gleisfreimeldungField;
            }
            set
            {
                this.gleisfreimeldungField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "IDREF")]
        public string Kontakt
        {
            get
            {
                return this.kontaktField;
            }
            set
            {
                this.kontaktField = value;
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

        public ESTWRootRangierstrasseLOKKommandoAusfuehren()
        {
        }

        public ESTWRootRangierstrasseLOKKommandoAusfuehren(string strGleisfreimeldung, string strKontakt, string strTeilaufloesung, string strValue, bool signalUnabhaengigLokGeschwindigkeitSenden, string signalAbhaengigLokGeschwindigkeitSenden, string geschwindigkeitBeiFahrbegriff, string geschwindigkeitBeiHaltbegriff)
        {
            Gleisfreimeldung = strGleisfreimeldung;
            Kontakt = strKontakt;
            Teilaufloesung = strTeilaufloesung;
            Value = strValue; // Lok cmd group
            SignalUnabhaengigLokGeschwindigkeitSenden = signalUnabhaengigLokGeschwindigkeitSenden;
            SignalAbhaengigLokGeschwindigkeitSenden = signalAbhaengigLokGeschwindigkeitSenden;
            GeschwindigkeitBeiFahrtbegriff = geschwindigkeitBeiFahrbegriff;
            GeschwindigkeitBeiHaltbegriff = geschwindigkeitBeiHaltbegriff;
        }

        public IFahrwegelement Copy()
        {
            var copy = new ESTWRootRangierstrasseLOKKommandoAusfuehren(Gleisfreimeldung, Kontakt, null, Value, SignalUnabhaengigLokGeschwindigkeitSenden, SignalAbhaengigLokGeschwindigkeitSenden, GeschwindigkeitBeiFahrtbegriff, GeschwindigkeitBeiHaltbegriff);
            return copy;
        }

        public bool IsValid(object enclosingObject)
        {
            if (enclosingObject is null) throw new ArgumentNullException();
            ESTWRootRangierstrasse? enclosingRangierstrasse;
            if (enclosingObject is ESTWRootRangierstrasse)
                enclosingRangierstrasse = enclosingObject as ESTWRootRangierstrasse;
            else
                throw new ArgumentException();
            if (Teilaufloesung is null)
                return false;
            if (enclosingRangierstrasse!.FindAufloseung(Teilaufloesung) < 0)
                return false;
            if (Value is null)
                return false;
            if (!Form1.EstwExist)
                return false;
            if (Form1.m_estwRoot.FindLokCmdGruppe(Value) < 0)
                return false;
            if (Gleisfreimeldung != null && Form1.m_estwRoot.FindGfmGruppe(Gleisfreimeldung) < 0)
                return false;
            if (Kontakt != null && Form1.m_estwRoot.FindGleiskontaktGruppe(Kontakt) < 0)
                return false;
            if (!string.IsNullOrEmpty(SignalAbhaengigLokGeschwindigkeitSenden) && Form1.m_estwRoot.FindSignal(SignalAbhaengigLokGeschwindigkeitSenden) < 0)
                return false;
            if (!string.IsNullOrEmpty(GeschwindigkeitBeiHaltbegriff) && !IsValidKmh(GeschwindigkeitBeiHaltbegriff))
                return false;
            if (!string.IsNullOrEmpty(GeschwindigkeitBeiFahrtbegriff) && !IsValidKmh(GeschwindigkeitBeiFahrtbegriff))
                return false;
            return true;
        }

        public bool IsValidKmh(string? kmh)
        {
            if (kmh is null) throw new ArgumentNullException();
            if (kmh.Length == 0)
                return false;
			try
			{
				int val = int.Parse(kmh);
				if (val >= 0)
					return true;
			}
			catch (Exception) { }
            return false;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string? WeichenantriebProperty
        {
            get => null;
            set { }
        }

        public bool ImplementsWeichenantrieb()
        {
            return false;
        }

        public bool ImplementsLokGeschwindigkeitSenden()
        {
            return true;
        }

        public bool ImplementsHaltfallverhinderung()
        {
            return false;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Haltfallverhinderung
        {
            get => false;
            set { }
        }

        public bool ImplementsBremsabschnitt()
        {
            return false;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Bremsabschnitt
        {
            get => false;
            set { }
        }

        public bool ImplementsHaltabschnitt()
        {
            return false;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Haltabschnitt
        {
            get => false;
            set { }
        }

        public bool ImplementsHaltpruefung()
        {
            return false;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Haltpruefung
        {
            get => false;
            set { }
        }

        public bool ImplementsRequiredState()
        {
            return false;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string? RequiredState
        {
            get => null;
            set { }
        }

        public string[]? GetAllStates()
        {
            return null;
        }

        public bool ImplementsTeilaufloesung()
        {
            return true;
        }

        public bool ImplementsVerwendungsrichtung()
        {
            return false;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string? VerwendungsrichtungProperty
        {
            get => null;
            set { }
        }

        public bool ImplementsGleisfreimeldung()
        {
            return true;
        }

        public bool ImplementsKontakt()
        {
            return true;
        }

        public bool ImplementsFahrwegPosition()
        {
            return false;
        }

        public string? FahrwegPosition
        {
            get => null;
            set { }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class ESTWRootRangierstrasseRichtungswechsel : object, ITeilaufloesung, IFahrwegelement, IValidate, IVerwendungsrichtung
    {
        private ESTWRootPrellbockgruppeEinbaurichtung verwendungsrichtungField;

        private string teilaufloesungField;

        private string valueField;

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

        public ESTWRootRangierstrasseRichtungswechsel()
        {
        }

        public ESTWRootRangierstrasseRichtungswechsel(string strTeilaufloesung, string strValue, ESTWRootPrellbockgruppeEinbaurichtung enumVerwendungsrichtung)
        {
            Teilaufloesung = strTeilaufloesung;
            Value = strValue;
            Verwendungsrichtung = enumVerwendungsrichtung;
        }

        public IFahrwegelement Copy()
        {
            var copy = new ESTWRootRangierstrasseRichtungswechsel(null, Value, Verwendungsrichtung);
            return copy;
        }

        public bool IsValid(object enclosingObject)
        {
            if (enclosingObject is null) throw new ArgumentNullException();
            ESTWRootRangierstrasse? enclosingRangierstrasse;
            if (enclosingObject is ESTWRootRangierstrasse)
                enclosingRangierstrasse = enclosingObject as ESTWRootRangierstrasse;
            else
                throw new ArgumentException();
            if (Teilaufloesung is null)
                return false;
            if (enclosingRangierstrasse!.FindAufloseung(Teilaufloesung) < 0)
                return false;
            if (Value is null)
                return false;
            if (!Form1.EstwExist)
                return false;
            if (!IsValidVerwendungsrichtung())
                return false;
            return true;
        }

        public bool IsValidVerwendungsrichtung()
        {
            var names = GetAllVerwendungsrichtung();
            for (int i = 0, x = names.Length; i < x; ++i)
            {
                if (names[i] == Verwendungsrichtung.ToString())
                {
                    return true;
                }
            }
            return false;
        }

        public bool IsValidKmh(string? kmh)
        {
            return false;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string? WeichenantriebProperty
        {
            get => null;
            set { }
        }

        public bool ImplementsWeichenantrieb()
        {
            return false;
        }

        public bool ImplementsLokGeschwindigkeitSenden()
        {
            return false;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SignalUnabhaengigLokGeschwindigkeitSenden
        {
            get => false;
            set { }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string? SignalAbhaengigLokGeschwindigkeitSenden
        {
            get => null;
            set { }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string? GeschwindigkeitBeiFahrtbegriff
        {
            get => null;
            set { }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string? GeschwindigkeitBeiHaltbegriff
        {
            get => null;
            set { }
        }

        public bool ImplementsHaltfallverhinderung()
        {
            return false;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Haltfallverhinderung
        {
            get => false;
            set { }
        }

        public bool ImplementsBremsabschnitt()
        {
            return false;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Bremsabschnitt
        {
            get => false;
            set { }
        }

        public bool ImplementsHaltabschnitt()
        {
            return false;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Haltabschnitt
        {
            get => false;
            set { }
        }

        public bool ImplementsHaltpruefung()
        {
            return false;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Haltpruefung
        {
            get => false;
            set { }
        }

        public bool ImplementsRequiredState()
        {
            return false;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string? RequiredState
        {
            get => null;
            set { }
        }

        public string[]? GetAllStates()
        {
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
            return new string[] { Enum.GetName(typeof(ESTWRootPrellbockgruppeEinbaurichtung), ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2)!,
                                  Enum.GetName(typeof(ESTWRootPrellbockgruppeEinbaurichtung), ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1)! };
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string? VerwendungsrichtungProperty
        {
            get => Verwendungsrichtung.ToString();
            set => Verwendungsrichtung = (ESTWRootPrellbockgruppeEinbaurichtung)Enum.Parse(typeof(ESTWRootPrellbockgruppeEinbaurichtung), value!);
        }

        public bool ImplementsGleisfreimeldung()
        {
            return false;
        }

        public string? Gleisfreimeldung
        {
            get => null;
            set { }
        }

        public bool ImplementsKontakt()
        {
            return false;
        }

        public string? Kontakt
        {
            get => null;
            set { }
        }

        public bool ImplementsFahrwegPosition()
        {
            return false;
        }

        public string? FahrwegPosition
        {
            get => null;
            set { }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class ESTWRootRangierstrasseSchaltmittelStellen : object, ITeilaufloesung, IFahrwegelement, IValidate, IVerwendungsrichtung, ISchaltmittelWaehrendFahrstrasse
    {
        private string schaltmittelField;

        private SchaltmittelParameterFahrstrasse waehrendDerFahrtField;

        private SwitchState zustandField;

        private string gleisfreimeldungField;

        private string kontaktField;

        private string teilaufloesungField;

        private ESTWRootPrellbockgruppeEinbaurichtung verwendungsrichtungField;

        private bool signalUnabhaengigLokGeschwindigkeitSendenField;

        private string signalAbhaengigLokGeschwindigkeitSendenField;

        private string geschwindigkeitBeiFahrtbegriffField;

        private string geschwindigkeitBeiHaltbegriffField;

        [System.Xml.Serialization.XmlElementAttribute(DataType = "IDREF")]
        public string Schaltmittel
        {
            get
            {
                return this.schaltmittelField;
            }
            set
            {
                this.schaltmittelField = value;
            }
        }

        public SchaltmittelParameterFahrstrasse WaehrendDerFahrt
        {
            get
            {
                return this.waehrendDerFahrtField;
            }
            set
            {
                this.waehrendDerFahrtField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public SwitchState Zustand
        {
            get
            {
                return this.zustandField;
            }
            set
            {
                this.zustandField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "IDREF")]
        public string Gleisfreimeldung
        {
            get
            {
                return this.gleisfreimeldungField;
            }
            set
            {
                this.gleisfreimeldungField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "IDREF")]
        public string Kontakt
        {
            get
            {
                return this.kontaktField;
            }
            set
            {
                this.kontaktField = value;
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

        public ESTWRootRangierstrasseSchaltmittelStellen()
        {
        }

        public ESTWRootRangierstrasseSchaltmittelStellen(SwitchState enumZustand, string strGleisfreimeldung, string strKontakt, string strTeilaufloesung, string strValue, ESTWRootPrellbockgruppeEinbaurichtung enumVerwendungsrichtung, bool signalUnabhaengigLokGeschwindigkeitSenden, string signalAbhaengigLokGeschwindigkeitSenden, string geschwindigkeitBeiFahrbegriff, string geschwindigkeitBeiHaltbegriff)
        {
            Zustand = enumZustand;
            Gleisfreimeldung = strGleisfreimeldung;
            Kontakt = strKontakt;
            Teilaufloesung = strTeilaufloesung;
            Value = strValue; // Schaltmittel group
            Verwendungsrichtung = enumVerwendungsrichtung;
            SignalUnabhaengigLokGeschwindigkeitSenden = signalUnabhaengigLokGeschwindigkeitSenden;
            SignalAbhaengigLokGeschwindigkeitSenden = signalAbhaengigLokGeschwindigkeitSenden;
            GeschwindigkeitBeiFahrtbegriff = geschwindigkeitBeiFahrbegriff;
            GeschwindigkeitBeiHaltbegriff = geschwindigkeitBeiHaltbegriff;
        }

        public IFahrwegelement Copy()
        {
            var copy = new ESTWRootRangierstrasseSchaltmittelStellen(Zustand, Gleisfreimeldung, Kontakt, null, Value, Verwendungsrichtung, SignalUnabhaengigLokGeschwindigkeitSenden, SignalAbhaengigLokGeschwindigkeitSenden, GeschwindigkeitBeiFahrtbegriff, GeschwindigkeitBeiHaltbegriff);
            copy.WaehrendDerFahrt = WaehrendDerFahrt;
            return copy;
        }

        public bool IsValid(object enclosingObject)
        {
            if (enclosingObject is null) throw new ArgumentNullException();
            ESTWRootRangierstrasse? enclosingRangierstrasse;
            if (enclosingObject is ESTWRootRangierstrasse)
                enclosingRangierstrasse = enclosingObject as ESTWRootRangierstrasse;
            else
                throw new ArgumentException();
            if (Teilaufloesung is null)
                return false;
            if (enclosingRangierstrasse!.FindAufloseung(Teilaufloesung) < 0)
                return false;
            if (Value is null)
                return false;
            if (!Form1.EstwExist)
                return false;
            if (Form1.m_estwRoot.FindSchaltmittelGruppe(Value) < 0)
                return false;
            if (Gleisfreimeldung != null && Form1.m_estwRoot.FindGfmGruppe(Gleisfreimeldung) < 0)
                return false;
            if (Kontakt != null && Form1.m_estwRoot.FindGleiskontaktGruppe(Kontakt) < 0)
                return false;
            if (Gleisfreimeldung == null && Kontakt == null && Zustand is not SwitchState.AUS
                                                                  and not SwitchState.Impulsausgabe
                                                                  and not SwitchState.Umschalter_Pos2
                                                                  and not SwitchState.Umschalter_Pos3
                                                                  and not SwitchState.Umschalter_Pos4)
                return false;
            if (Zustand is SwitchState.Undefined)
                return false;
            if (!IsValidVerwendungsrichtung())
                return false;
            if (!string.IsNullOrEmpty(SignalAbhaengigLokGeschwindigkeitSenden) && Form1.m_estwRoot.FindSignal(SignalAbhaengigLokGeschwindigkeitSenden) < 0)
                return false;
            if (!string.IsNullOrEmpty(GeschwindigkeitBeiHaltbegriff) && !IsValidKmh(GeschwindigkeitBeiHaltbegriff))
                return false;
            if (!string.IsNullOrEmpty(GeschwindigkeitBeiFahrtbegriff) && !IsValidKmh(GeschwindigkeitBeiFahrtbegriff))
                return false;
            if (WaehrendDerFahrt != null && !WaehrendDerFahrt.IsValid())
                return false;
            return true;
        }

        public bool IsValidVerwendungsrichtung()
        {
            var names = GetAllVerwendungsrichtung();
            for (int i = 0, x = names.Length; i < x; ++i)
            {
                if (names[i] == Verwendungsrichtung.ToString())
                {
                    return true;
                }
            }
            return false;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string? Value
        {
            get => Schaltmittel;
            set => Schaltmittel = value;
        }

        public bool IsValidKmh(string? kmh)
        {
            if (kmh is null) throw new ArgumentNullException();
            if (kmh.Length == 0)
                return false;
			try
			{
				int val = int.Parse(kmh);
				if (val >= 0)
					return true;
			}
			catch (Exception) { }
            return false;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string? WeichenantriebProperty
        {
            get => null;
            set { }
        }

        public bool ImplementsWeichenantrieb()
        {
            return false;
        }

        public bool ImplementsLokGeschwindigkeitSenden()
        {
            return true;
        }

        public bool ImplementsHaltfallverhinderung()
        {
            return false;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Haltfallverhinderung
        {
            get => false;
            set { }
        }

        public bool ImplementsBremsabschnitt()
        {
            return false;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Bremsabschnitt
        {
            get => false;
            set { }
        }

        public bool ImplementsHaltabschnitt()
        {
            return false;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Haltabschnitt
        {
            get => false;
            set { }
        }

        public bool ImplementsHaltpruefung()
        {
            return false;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Haltpruefung
        {
            get => false;
            set { }
        }

        public bool ImplementsRequiredState()
        {
            return true;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string? RequiredState
        {
            get => Zustand.ToString();
            set
            {
                if (value is not null)
                {
                    Zustand = (SwitchState)Enum.Parse(typeof(SwitchState), value);
                }
                else
                    Zustand = SwitchState.Undefined;
            }
        }

        public string[]? GetAllStates()
        {
            return new string[] { Enum.GetName(typeof(SwitchState), SwitchState.AUS)!,
                                  Enum.GetName(typeof(SwitchState), SwitchState.Impulsausgabe)!,
                                  Enum.GetName(typeof(SwitchState), SwitchState.Umschalter_Pos1)!,
                                  Enum.GetName(typeof(SwitchState), SwitchState.Umschalter_Pos2)!,
                                  Enum.GetName(typeof(SwitchState), SwitchState.Umschalter_Pos3)!,
                                  Enum.GetName(typeof(SwitchState), SwitchState.Umschalter_Pos4)!};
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
            return new string[] { Enum.GetName(typeof(ESTWRootPrellbockgruppeEinbaurichtung), ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2)!,
                                  Enum.GetName(typeof(ESTWRootPrellbockgruppeEinbaurichtung), ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1)! };
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string? VerwendungsrichtungProperty
        {
            get => Verwendungsrichtung.ToString();
            set => Verwendungsrichtung = (ESTWRootPrellbockgruppeEinbaurichtung)Enum.Parse(typeof(ESTWRootPrellbockgruppeEinbaurichtung), value!);
        }

        public bool ImplementsGleisfreimeldung()
        {
            return true;
        }

        public bool ImplementsKontakt()
        {
            return true;
        }

        public bool ImplementsFahrwegPosition()
        {
            return false;
        }

        public string? FahrwegPosition
        {
            get => null;
            set { }
        }
    }
}
