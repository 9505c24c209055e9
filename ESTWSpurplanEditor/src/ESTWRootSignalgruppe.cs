using ESTW.ClientServerInterfaces.ESTWStellwerk;
namespace ESTWSpurplanEditor
{
    using System.Linq;
    using System.Xml.Serialization;

    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    public class ESTWRootSignalgruppe : IValidate, IUniqueName, IUniqueStellbefehl, IUniqueHwPort, IIconSelection, IUniqueID
    {
        /// <remarks/>
        [XmlElement(DataType = "IDREF")]
        public string HWPort
        {
            get
            {
                return this.hWPortField;
            }
            set
            {
                this.hWPortField = value;
            }
        }

        /// <remarks/>
        [XmlElement("TransmitSignalbegriff", DataType = "IDREF")]
        public string[] TransmitSignalbegriff
        {
            get
            {
                return this.transmitSignalbegriffField;
            }
            set
            {
                this.transmitSignalbegriffField = value;
            }
        }

        /// <remarks/>
        [XmlElement(DataType = "nonNegativeInteger")]
        public string MaxStellzeit
        {
            get
            {
                return this.maxStellzeitField;
            }
            set
            {
                this.maxStellzeitField = value;
            }
        }

        /// <remarks/>
        public NextSignalGruppeType NextSignalGruppe
        {
            get
            {
                return this.nextSignalGruppeField;
            }
            set
            {
                this.nextSignalGruppeField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public ESTWRootSignalgruppeType Type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "ID")]
        public string ID
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Stellbefehl
        {
            get
            {
                return this.stellbefehlField;
            }
            set
            {
                this.stellbefehlField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool IsHauptsperrsignal
        {
            get
            {
                return this.isHauptsperrsignalField;
            }
            set
            {
                this.isHauptsperrsignalField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool SupportKennlicht
        {
            get
            {
                return this.supportKennlichtField;
            }
            set
            {
                this.supportKennlichtField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool IsGruppenAusfahrtLs
        {
            get
            {
                return this.isGruppenAusfahrtLsField;
            }
            set
            {
                this.isGruppenAusfahrtLsField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool IsLinksVomGleis
        {
            get
            {
                return this.isLinksVomGleisField;
            }
            set
            {
                this.isLinksVomGleisField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool SupportZs8a
        {
            get
            {
                return this.supportZs8aField;
            }
            set
            {
                this.supportZs8aField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool SupportZs8aSpecified
        {
            get
            {
                return this.supportZs8aFieldSpecified;
            }
            set
            {
                this.supportZs8aFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool IsSelbstblocksignal
        {
            get
            {
                return this.isSelbstblocksignalField;
            }
            set
            {
                this.isSelbstblocksignalField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool IsSelbstblocksignalSpecified
        {
            get
            {
                return this.isSelbstblocksignalFieldSpecified;
            }
            set
            {
                this.isSelbstblocksignalFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool IsVorsignalAmMast
        {
            get
            {
                return this.isVorsignalAmMastField;
            }
            set
            {
                this.isVorsignalAmMastField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool IsVorsignalAmMastSpecified
        {
            get
            {
                return this.isVorsignalAmMastFieldSpecified;
            }
            set
            {
                this.isVorsignalAmMastFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool IsVorsignalWiederholer
        {
            get
            {
                return this.isVorsignalWiederholerField;
            }
            set
            {
                this.isVorsignalWiederholerField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool IsVorsignalWiederholerSpecified
        {
            get
            {
                return this.isVorsignalWiederholerFieldSpecified;
            }
            set
            {
                this.isVorsignalWiederholerFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool IsVerkuerzterBremswegAbstand
        {
            get
            {
                return this.isVerkuerzterBremswegAbstandField;
            }
            set
            {
                this.isVerkuerzterBremswegAbstandField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool IsVerkuerzterBremswegAbstandSpecified
        {
            get
            {
                return this.isVerkuerzterBremswegAbstandFieldSpecified;
            }
            set
            {
                this.isVerkuerzterBremswegAbstandFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool IsZentralblocksignal
        {
            get
            {
                return this.isZentralblocksignalField;
            }
            set
            {
                this.isZentralblocksignalField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool IsZentralblocksignalSpecified
        {
            get
            {
                return this.isZentralblocksignalFieldSpecified;
            }
            set
            {
                this.isZentralblocksignalFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool IsMehrabschnittsignal
        {
            get
            {
                return this.isMehrabschnittsignalField;
            }
            set
            {
                this.isMehrabschnittsignalField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool IsMehrabschnittsignalSpecified
        {
            get
            {
                return this.isMehrabschnittsignalFieldSpecified;
            }
            set
            {
                this.isMehrabschnittsignalFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public SignalSign SbkFahrtbegriff
        {
            get
            {
                return this.sbkFahrtbegriffField;
            }
            set
            {
                this.sbkFahrtbegriffField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool SbkFahrtbegriffSpecified
        {
            get
            {
                return this.sbkFahrtbegriffFieldSpecified;
            }
            set
            {
                this.sbkFahrtbegriffFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool Indusi500HzVorhanden
        {
            get
            {
                return this.indusi500HzVorhandenField;
            }
            set
            {
                this.indusi500HzVorhandenField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool Indusi500HzVorhandenSpecified
        {
            get
            {
                return this.indusi500HzVorhandenFieldSpecified;
            }
            set
            {
                this.indusi500HzVorhandenFieldSpecified = value;
            }
        }

        private string hWPortField;

        private string[] transmitSignalbegriffField;

        private string maxStellzeitField;

        private NextSignalGruppeType nextSignalGruppeField;

        private ESTWRootSignalgruppeType typeField;

        private string idField;

        private string nameField;

        private string stellbefehlField;

        private bool isHauptsperrsignalField;

        private bool supportKennlichtField;

        private bool isGruppenAusfahrtLsField;

        private bool isLinksVomGleisField;

        private bool supportZs8aField;

        private bool supportZs8aFieldSpecified;

        private bool isSelbstblocksignalField;

        private bool isSelbstblocksignalFieldSpecified;

        private bool isVorsignalAmMastField;

        private bool isVorsignalAmMastFieldSpecified;

        private bool isVorsignalWiederholerField;

        private bool isVorsignalWiederholerFieldSpecified;

        private bool isVerkuerzterBremswegAbstandField;

        private bool isVerkuerzterBremswegAbstandFieldSpecified;

        private bool isZentralblocksignalField;

        private bool isZentralblocksignalFieldSpecified;

        private bool isMehrabschnittsignalField;

        private bool isMehrabschnittsignalFieldSpecified;

        private SignalSign sbkFahrtbegriffField;

        private bool sbkFahrtbegriffFieldSpecified;

        private bool indusi500HzVorhandenField;

        private bool indusi500HzVorhandenFieldSpecified;

        public bool IsValid(object enclosingObject)
        {
            if (enclosingObject == null)
            {
                throw new System.ArgumentNullException();
            }
            if (!(enclosingObject is ESTWRoot))
            {
                throw new System.ArgumentException();
            }

            //NextSignalgruppe.Item == null wird bei reinem laden der Signalplan Datei auf null gesetzt, nach Reservierung von BÜ aber nicht wieder auf das vorhandene Item gesetzt. 
            if (this.NextSignalGruppe != null && this.NextSignalGruppe.ItemElementName == ItemChoiceType1.SignalGruppeREF && this.NextSignalGruppe.Item == null)
            {
                this.NextSignalGruppe.ItemElementName = ItemChoiceType1.SignalGruppenEnde;
            }

            if (!Form1.EstwExist)
                return false;

            if ((this.Name == null) || (this.Name.Length == 0) || !IsUniqueName(this.Name))
            {
                return false;
            }

            if ((this.ID == null) || (this.ID.Length == 0) || !IsUniqueID())
            {
                return false;
            }

            if ((this.Stellbefehl == null) || (this.Stellbefehl.Length == 0) || !IsUniqueStellbefehl(this.Stellbefehl))
            {
                return false;
            }

            if ((this.HWPort == null) || (Form1.m_estwRoot.FindHwPort(this.HWPort) < 0) || !IsUniqueHwPort(this.HWPort))
            {
                return false;
            }

            if ((this.MaxStellzeit == null) || !IsValidMaxStellzeit(this.MaxStellzeit))
            {
                return false;
            }

            if (this.Type != ESTWRootSignalgruppeType.BUEUeberwachungssignal && string.IsNullOrEmpty(GetPreviousSignalspurgruppe()))
            {
                return false;
            }

            if (this.Type == ESTWRootSignalgruppeType.BUEUeberwachungssignal && this.GetBuEgruppe() == null)
            {
                return false;
            }

            if ((this.NextSignalGruppe != null) && (this.NextSignalGruppe.ItemElementName == ItemChoiceType1.SignalGruppeREF) && (Form1.m_estwRoot.FindSignal((string)this.NextSignalGruppe.Item) < 0))
            {
                return false;
            }

            if ((this.TransmitSignalbegriff != null) && !IsValidTransmitSignalbegriff(this.TransmitSignalbegriff))
            {
                return false;
            }

            if (IsSelbstblocksignalSpecified && IsSelbstblocksignal && !SbkFahrtbegriffSpecified)
            {
                return false;
            }

            if (SbkFahrtbegriffSpecified && (string.IsNullOrEmpty(SbkFahrtbegriff.ToString())))
            {
                return false;
            }

            return true;
        }

        private bool IsValidTransmitSignalbegriff(string[] p)
        {
            if (p == null)
            {
                throw new System.ArgumentNullException();
            }
            int nCount = p.Length;
            for (int i = 0; i < nCount; i++)
            {
                if (Form1.m_estwRoot.FindSignal(p[i]) < 0)
                {
                    return false;
                }
            }
            return true;
        }

        private bool IsValidMaxStellzeit(string strMaxStellzeit)
        {
            if (strMaxStellzeit == null)
            {
                throw new System.ArgumentNullException();
            }
            if (strMaxStellzeit.Length == 0)
            {
                return false;
            }
            else
            {
                try
                {
                    int iMaxStellzeit = int.Parse(strMaxStellzeit);
                    if (iMaxStellzeit >= 0)
                    {
                        return true;
                    }
                }
                catch (System.Exception) { }
                return false;
            }
        }

        public string[] GetHaltStates()
        {
            switch (Type)
            {
                case ESTWRootSignalgruppeType.Abdruecksignal:
                    return new string[]{
							SignalSign.RA_6.ToString()
						};
                case ESTWRootSignalgruppeType.Abfahrauftragsanzeiger:
                    return new string[]{
							SignalSign.ZP_9_AUS.ToString()
						};
                case ESTWRootSignalgruppeType.Ersatzsignal:
                    return new string[] { SignalSign.ZS_1_AUS.ToString() };
                case ESTWRootSignalgruppeType.Richtungsanzeiger:
                    return new string[]{
							SignalSign.ZS_2_AUS.ToString()
						};
                case ESTWRootSignalgruppeType.Richtungsvoranzeiger:
                    return new string[]{SignalSign.ZS_2V_AUS.ToString()};
                case ESTWRootSignalgruppeType.GeschwindigkeitsHauptanzeiger:
                    return new string[]{
							SignalSign.ZS_3_AUS.ToString()
						};
                case ESTWRootSignalgruppeType.GeschwindigkeitsVoranzeiger:
                    return new string[]{SignalSign.ZS_3V_AUS.ToString()};
                case ESTWRootSignalgruppeType.Gleiswechselanzeiger:
                    return new string[]{SignalSign.ZS_6_AUS.ToString()};
                case ESTWRootSignalgruppeType.Hauptsignal:
                    return new string[]{SignalSign.HP_0.ToString()};
                case ESTWRootSignalgruppeType.Hauptsperrsignal:
                    return new string[]{SignalSign.HP_00.ToString()};
                case ESTWRootSignalgruppeType.HLSignal:
                    return new string[]{SignalSign.HL_13.ToString()};
                case ESTWRootSignalgruppeType.HLVorsignal:
                    return new string[]{SignalSign.HL_10.ToString()};
                case ESTWRootSignalgruppeType.KSsignal:
                    return new string[]{SignalSign.HP_0.ToString()};
                case ESTWRootSignalgruppeType.KSVorsignal:
                    System.Collections.Generic.List<string> listKsVorsignalHaltBegriffe = new System.Collections.Generic.List<string>();
                    if(IsVerkuerzterBremswegAbstandSpecified && IsVerkuerzterBremswegAbstand)
                    {
                        listKsVorsignalHaltBegriffe.Add(SignalSign.KS_2_Zusatzlicht_oben.ToString());
                    }
                    else if (IsVorsignalWiederholerSpecified && IsVorsignalWiederholer)
                    {
                        listKsVorsignalHaltBegriffe.Add(SignalSign.KS_2_Zusatzlicht_unten.ToString());
                    }
                    else
                    {
                        listKsVorsignalHaltBegriffe.Add(SignalSign.KS_2.ToString());
                    }
                    return listKsVorsignalHaltBegriffe.ToArray();
                case ESTWRootSignalgruppeType.Lichtsperrsignal:
                    return new string[]{SignalSign.SH_0.ToString()};
                case ESTWRootSignalgruppeType.Vorsichtsignal:
                    return new string[]{SignalSign.ZS_7_AUS.ToString()};
                case ESTWRootSignalgruppeType.Vorsignal_alleinstehend:
                    System.Collections.Generic.List<string> listVorsignal_alleinstehend = new System.Collections.Generic.List<string>();
                    listVorsignal_alleinstehend.Add(SignalSign.VR_0.ToString());
                    if((IsVorsignalWiederholerSpecified && IsVorsignalWiederholer) || (IsVerkuerzterBremswegAbstandSpecified && IsVerkuerzterBremswegAbstand))
                    {
                        listVorsignal_alleinstehend.Add(SignalSign.VR_0_Zusatzlicht.ToString());
                    }
                    return listVorsignal_alleinstehend.ToArray();
                case ESTWRootSignalgruppeType.Vorsignal_am_Mast:
                    System.Collections.Generic.List<string> listVorsignal_am_Mast = new System.Collections.Generic.List<string>();

                    if ((IsVorsignalWiederholerSpecified && IsVorsignalWiederholer) || (IsVerkuerzterBremswegAbstandSpecified && IsVerkuerzterBremswegAbstand))
                    {
                        listVorsignal_am_Mast.Add(SignalSign.VR_0_Zusatzlicht.ToString());
                    }
                    else
                    {
                        listVorsignal_am_Mast.Add(SignalSign.VR_0.ToString());
                    }
                    return listVorsignal_am_Mast.ToArray();
                case ESTWRootSignalgruppeType.Wartezeichen:
                    return new string[]{SignalSign.RA_11.ToString()};
                case ESTWRootSignalgruppeType.Zugdeckungssignal:
                    return new string[]{SignalSign.SH_0.ToString()};
                case ESTWRootSignalgruppeType.Zusatzlicht_VS_Wiederholer:
                    return new string[]{SignalSign.VR_AUS.ToString(), SignalSign.VR_EIN.ToString()};
                case ESTWRootSignalgruppeType.BUEUeberwachungssignal:
                    return new string[]{SignalSign.BUE_0.ToString()};
            }
            return null;
        }

        public string[] GetFahrtStates()
        {
            switch (Type)
            {
                case ESTWRootSignalgruppeType.Abdruecksignal:
                    return new string[]{SignalSign.RA_7.ToString()};
                case ESTWRootSignalgruppeType.Abfahrauftragsanzeiger:
                    return new string[]{
							SignalSign.ZP_9.ToString(),
							SignalSign.ZP_9_Tueren.ToString(), 
							SignalSign.ZP_9_AUS.ToString()
						};
                case ESTWRootSignalgruppeType.Ersatzsignal:
                    return new string[] { 
                            SignalSign.ZS_1.ToString(), 
                        SignalSign.ZS_1_blinkend.ToString()};
                case ESTWRootSignalgruppeType.Richtungsanzeiger:
                    return new string[]{
							SignalSign.ZS_2.ToString(),
							SignalSign.ZS_2_AUS.ToString()
						};
                case ESTWRootSignalgruppeType.Richtungsvoranzeiger:
                    return new string[]{
							SignalSign.ZS_2V.ToString(),
							SignalSign.ZS_2V_AUS.ToString()
						};
                case ESTWRootSignalgruppeType.GeschwindigkeitsHauptanzeiger:
                    return new string[]{
							SignalSign.ZS_3.ToString(),
							SignalSign.ZS_3_AUS.ToString()
						};
                case ESTWRootSignalgruppeType.GeschwindigkeitsVoranzeiger:
                    return new string[]{
							SignalSign.ZS_3V.ToString(),
							SignalSign.ZS_3V_AUS.ToString()
						};
                case ESTWRootSignalgruppeType.Gleiswechselanzeiger:
                    return new string[]{
							SignalSign.ZS_6.ToString(),
							SignalSign.ZS_6_AUS.ToString()
						};
                case ESTWRootSignalgruppeType.Hauptsignal:
                    System.Collections.Generic.List<string> listHpFahrBegriff = new System.Collections.Generic.List<string>();
                    listHpFahrBegriff.Add(SignalSign.HP_1.ToString());
                    listHpFahrBegriff.Add(SignalSign.HP_2.ToString());
                    if (SupportKennlicht)
                    {
                        listHpFahrBegriff.Add(SignalSign.HP_Kennlicht.ToString());
                    }
                    return listHpFahrBegriff.ToArray();
                case ESTWRootSignalgruppeType.Hauptsperrsignal:

                    System.Collections.Generic.List<string> listHpsFahrBegriff = new System.Collections.Generic.List<string>();
                    listHpsFahrBegriff.Add(SignalSign.HP_1.ToString());
                    listHpsFahrBegriff.Add(SignalSign.HP_2.ToString());
                    listHpsFahrBegriff.Add(SignalSign.HP_0_SH1.ToString());
                    if (SupportKennlicht)
                    {
                        listHpsFahrBegriff.Add(SignalSign.HP_Kennlicht.ToString());
                    }
                    return listHpsFahrBegriff.ToArray();
                case ESTWRootSignalgruppeType.HLSignal:
                    return new string[] { 
                            SignalSign.HL_1.ToString(),
                            SignalSign.HL_2.ToString(), 
                            SignalSign.HL_3A.ToString(), 
                            SignalSign.HL_3B.ToString(),
                            SignalSign.HL_4.ToString(), 
                            SignalSign.HL_5.ToString(), 
                            SignalSign.HL_6A.ToString(),
                            SignalSign.HL_6B.ToString(),
                            SignalSign.HL_7.ToString(),
                            SignalSign.HL_8.ToString(),
                            SignalSign.HL_9A.ToString(), 
                            SignalSign.HL_9B.ToString(), 
                            SignalSign.HL_11.ToString(), 
                            SignalSign.HL_12A.ToString(),
                            SignalSign.HL_12B.ToString(), 
                            SignalSign.HL_13_RA12.ToString(),
                            SignalSign.HL_13_ZS1.ToString()
                        };
                case ESTWRootSignalgruppeType.HLVorsignal:
                    return new string[] { 
                            SignalSign.HL_1.ToString(),
                            SignalSign.HL_4.ToString(),
                            SignalSign.HL_7.ToString()
                        };
                case ESTWRootSignalgruppeType.KSsignal:
                    System.Collections.Generic.List<string> listKsFahrBegriff = new System.Collections.Generic.List<string>();
                    if (IsVerkuerzterBremswegAbstand)
                    {
                        listKsFahrBegriff.Add(SignalSign.KS_1_Zusatzlicht_oben.ToString());
                        listKsFahrBegriff.Add(SignalSign.KS_1_blinkend_Zusatzlicht_oben.ToString());
                        listKsFahrBegriff.Add(SignalSign.KS_2_Zusatzlicht_oben.ToString());
                    }
                    else if(IsVorsignalWiederholer)
                    {
                        listKsFahrBegriff.Add(SignalSign.KS_1_Zusatzlicht_unten.ToString());
                        listKsFahrBegriff.Add(SignalSign.KS_1_blinkend_Zusatzlicht_unten.ToString());
                        listKsFahrBegriff.Add(SignalSign.KS_2_Zusatzlicht_unten.ToString());
                    }
                    else
                    {
                        listKsFahrBegriff.Add(SignalSign.KS_1.ToString());
                        listKsFahrBegriff.Add(SignalSign.KS_2.ToString());
                        listKsFahrBegriff.Add(SignalSign.KS_1_blinkend.ToString());
                    }
                    if (IsHauptsperrsignal)
                    {
                        listKsFahrBegriff.Add(SignalSign.HP_0_SH1.ToString());
                    }
                    if (SupportKennlicht)
                    {
                        listKsFahrBegriff.Add(SignalSign.HP_Kennlicht.ToString());
                    }
                    return listKsFahrBegriff.ToArray();
                case ESTWRootSignalgruppeType.KSVorsignal:
                    System.Collections.Generic.List<string> listKsVrFahrBegriff = new System.Collections.Generic.List<string>();
                    if (IsVorsignalAmMastSpecified)
                    {

                    }
                    if (IsVerkuerzterBremswegAbstandSpecified && IsVerkuerzterBremswegAbstand)
                    {
                        listKsVrFahrBegriff.Add(SignalSign.KS_1_Zusatzlicht_oben.ToString());
                        listKsVrFahrBegriff.Add(SignalSign.KS_1_blinkend_Zusatzlicht_oben.ToString());
                        listKsVrFahrBegriff.Add(SignalSign.KS_2_Zusatzlicht_oben.ToString());
                    }
                    else if (IsVorsignalWiederholerSpecified && IsVorsignalWiederholer)
                    {
                        listKsVrFahrBegriff.Add(SignalSign.KS_1_Zusatzlicht_unten.ToString());
                        listKsVrFahrBegriff.Add(SignalSign.KS_1_blinkend_Zusatzlicht_unten.ToString());
                        listKsVrFahrBegriff.Add(SignalSign.KS_2_Zusatzlicht_unten.ToString());
                    }
                    else
                    {
                        listKsVrFahrBegriff.Add(SignalSign.KS_1.ToString());
                        listKsVrFahrBegriff.Add(SignalSign.KS_1_blinkend.ToString());
                        listKsVrFahrBegriff.Add(SignalSign.KS_2.ToString());
                    }

                    if (SupportKennlicht)
                    {
                        listKsVrFahrBegriff.Add(SignalSign.VR_Kennlicht.ToString());
                    }
                    return listKsVrFahrBegriff.ToArray();
                case ESTWRootSignalgruppeType.Lichtsperrsignal:
                    return new string[]{SignalSign.SH_1.ToString(), 
							SignalSign.SH_Kennlicht.ToString()
						};
                case ESTWRootSignalgruppeType.Vorsichtsignal:
                    return new string[]{SignalSign.ZS_7.ToString()};
                case ESTWRootSignalgruppeType.Vorsignal_alleinstehend:
                    System.Collections.Generic.List<string> listVsRaFahrBegriff = new System.Collections.Generic.List<string>();
                    if ((IsVorsignalWiederholerSpecified && IsVorsignalWiederholer) || (IsVerkuerzterBremswegAbstandSpecified && IsVerkuerzterBremswegAbstand))
                    {
                        listVsRaFahrBegriff.Add(SignalSign.VR_1_Zusatzlicht.ToString());
                        listVsRaFahrBegriff.Add(SignalSign.VR_2_Zusatzlicht.ToString());
                    }
                    else
                    {
                        listVsRaFahrBegriff.Add(SignalSign.VR_1.ToString());
                        listVsRaFahrBegriff.Add(SignalSign.VR_2.ToString());
                    }
                    if (SupportKennlicht)
                    {
                        listVsRaFahrBegriff.Add(SignalSign.VR_Kennlicht.ToString());
                    }
                    return listVsRaFahrBegriff.ToArray();
                case ESTWRootSignalgruppeType.Vorsignal_am_Mast:
                    System.Collections.Generic.List<string> listVsAmMastRaFahrBegriff = new System.Collections.Generic.List<string>();
                    if ((IsVorsignalWiederholerSpecified && IsVorsignalWiederholer) || (IsVerkuerzterBremswegAbstandSpecified && IsVerkuerzterBremswegAbstand))
                    {
                        listVsAmMastRaFahrBegriff.Add(SignalSign.VR_1_Zusatzlicht.ToString());
                        listVsAmMastRaFahrBegriff.Add(SignalSign.VR_2_Zusatzlicht.ToString());
                    }
                    else
                    {
                        listVsAmMastRaFahrBegriff.Add(SignalSign.VR_1.ToString());
                        listVsAmMastRaFahrBegriff.Add(SignalSign.VR_2.ToString());
                    }
                    if (SupportKennlicht)
                    {
                        listVsAmMastRaFahrBegriff.Add(SignalSign.VR_Kennlicht.ToString());
                    }
                    return listVsAmMastRaFahrBegriff.ToArray();
                case ESTWRootSignalgruppeType.Wartezeichen:
                    return new string[] { 
                            SignalSign.RA_11_SH1.ToString(), 
                            SignalSign.RA_12.ToString(),
                            SignalSign.VE_6.ToString()
                        };
                case ESTWRootSignalgruppeType.Zugdeckungssignal:
                    return new string[]{SignalSign.SH_1.ToString(), 
                         SignalSign.SH_Kennlicht.ToString()
						};
                case ESTWRootSignalgruppeType.Zusatzlicht_VS_Wiederholer:
                    return new string[]{SignalSign.VR_EIN.ToString(), 
                        SignalSign.VR_AUS.ToString()};
                case ESTWRootSignalgruppeType.BUEUeberwachungssignal:
                    return new string[]{SignalSign.BUE_1.ToString()};
            }
            return null;
        }

        public string[] GetRangierstrFahrtStates()
        {
            switch (Type)
            {
                case ESTWRootSignalgruppeType.Abdruecksignal:
                    return new string[]{SignalSign.RA_7.ToString()};
                case ESTWRootSignalgruppeType.Abfahrauftragsanzeiger:
                    return new string[]{
							SignalSign.ZP_9_AUS.ToString()
						};
                case ESTWRootSignalgruppeType.Ersatzsignal:
                    return new string[] { SignalSign.ZS_1_AUS.ToString() };
                case ESTWRootSignalgruppeType.Richtungsanzeiger:
                    return new string[]{
							SignalSign.ZS_2_AUS.ToString()
						};
                case ESTWRootSignalgruppeType.Richtungsvoranzeiger:
                    return new string[]{SignalSign.ZS_2V_AUS.ToString()};
                case ESTWRootSignalgruppeType.GeschwindigkeitsHauptanzeiger:
                    return new string[]{
							SignalSign.ZS_3_AUS.ToString()
						};
                case ESTWRootSignalgruppeType.GeschwindigkeitsVoranzeiger:
                    return new string[]{SignalSign.ZS_3V_AUS.ToString()};
                case ESTWRootSignalgruppeType.Gleiswechselanzeiger:
                    return new string[]{SignalSign.ZS_6_AUS.ToString()};
                case ESTWRootSignalgruppeType.Hauptsignal:
                    return new string[]{SignalSign.HP_Kennlicht.ToString()};
                case ESTWRootSignalgruppeType.Hauptsperrsignal:
                    return new string[]{
							SignalSign.HP_0_SH1.ToString(),
							SignalSign.HP_Kennlicht.ToString()
						};
                case ESTWRootSignalgruppeType.HLSignal:
                    return new string[] { SignalSign.HL_13_RA12.ToString() };
                case ESTWRootSignalgruppeType.HLVorsignal:
                    return new string[] { SignalSign.HL_10.ToString() };
                case ESTWRootSignalgruppeType.KSsignal:
                    return new string[]{
							SignalSign.HP_0_SH1.ToString(),
							SignalSign.HP_Kennlicht.ToString()
						};
                case ESTWRootSignalgruppeType.KSVorsignal:
                    System.Collections.Generic.List<string> listKsVorsignalHaltBegriffe = new System.Collections.Generic.List<string>();
                    if(IsVerkuerzterBremswegAbstandSpecified && IsVerkuerzterBremswegAbstand)
                    {
                        listKsVorsignalHaltBegriffe.Add(SignalSign.KS_2_Zusatzlicht_oben.ToString());
                    }
                    else if (IsVorsignalWiederholerSpecified && IsVorsignalWiederholer)
                    {
                        listKsVorsignalHaltBegriffe.Add(SignalSign.KS_2_Zusatzlicht_unten.ToString());
                    }
                    else
                    {
                        listKsVorsignalHaltBegriffe.Add(SignalSign.KS_2.ToString());
                    }
                    if (SupportKennlicht)
                    {
                        listKsVorsignalHaltBegriffe.Add(SignalSign.VR_Kennlicht.ToString());
                    }
                    return listKsVorsignalHaltBegriffe.ToArray();
                case ESTWRootSignalgruppeType.Lichtsperrsignal:
                    return new string[]{SignalSign.SH_1.ToString(), 
							SignalSign.SH_Kennlicht.ToString()
						};
                case ESTWRootSignalgruppeType.Vorsichtsignal:
                    return new string[]{SignalSign.ZS_7_AUS.ToString()};
                case ESTWRootSignalgruppeType.Vorsignal_alleinstehend:
                    System.Collections.Generic.List<string> listVsAlleinstehendHaltBegriff = new System.Collections.Generic.List<string>();
                    if ((IsVorsignalWiederholerSpecified && IsVorsignalWiederholer) || (IsVerkuerzterBremswegAbstandSpecified && IsVerkuerzterBremswegAbstand))
                    {
                        listVsAlleinstehendHaltBegriff.Add(SignalSign.VR_0_Zusatzlicht.ToString());
                    }
                    else
                    {
                        listVsAlleinstehendHaltBegriff.Add(SignalSign.VR_0.ToString());
                    }
                    if (SupportKennlicht)
                    {
                        listVsAlleinstehendHaltBegriff.Add(SignalSign.VR_Kennlicht.ToString());
                    }
                    return listVsAlleinstehendHaltBegriff.ToArray();
                case ESTWRootSignalgruppeType.Vorsignal_am_Mast:
                    System.Collections.Generic.List<string> listVsAmMastHaltBegriff = new System.Collections.Generic.List<string>();
                    if ((IsVorsignalWiederholerSpecified && IsVorsignalWiederholer) || (IsVerkuerzterBremswegAbstandSpecified && IsVerkuerzterBremswegAbstand))
                    {
                        listVsAmMastHaltBegriff.Add(SignalSign.VR_0_Zusatzlicht.ToString());
                    }
                    else
                    {
                        listVsAmMastHaltBegriff.Add(SignalSign.VR_0.ToString());
                    }
                    if (SupportKennlicht)
                    {
                        listVsAmMastHaltBegriff.Add(SignalSign.VR_Kennlicht.ToString());
                    }
                    return listVsAmMastHaltBegriff.ToArray();
                case ESTWRootSignalgruppeType.Wartezeichen:
                    return new string[] { 
                            SignalSign.RA_11_SH1.ToString(), 
                            SignalSign.RA_12.ToString(),
                            SignalSign.VE_6.ToString()
                        };
                case ESTWRootSignalgruppeType.Zugdeckungssignal:
                    return new string[]{SignalSign.SH_1.ToString(), 
							SignalSign.SH_Kennlicht.ToString()
						};
                case ESTWRootSignalgruppeType.Zusatzlicht_VS_Wiederholer:
                    return new string[]{SignalSign.VR_EIN.ToString(), 
                        SignalSign.VR_AUS.ToString()};
                case ESTWRootSignalgruppeType.BUEUeberwachungssignal:
                    return new string[]{SignalSign.BUE_1.ToString()};
            }
            return null;
        }

        public string[] GetAllStates()
        {
            switch (Type)
            {
                case ESTWRootSignalgruppeType.Abdruecksignal:
                    return new string[]{SignalSign.RA_6.ToString(),
							SignalSign.RA_7.ToString()
						};
                case ESTWRootSignalgruppeType.Abfahrauftragsanzeiger:
                    return new string[]{
							SignalSign.ZP_9_AUS.ToString(),
							SignalSign.ZP_9.ToString(),
							SignalSign.ZP_9_Tueren.ToString()
						};
                case ESTWRootSignalgruppeType.Ersatzsignal:
                    return new string[] { 
                            SignalSign.ZS_1.ToString(), 
                            SignalSign.ZS_1_AUS.ToString(),
                        SignalSign.ZS_1_blinkend.ToString()};
                case ESTWRootSignalgruppeType.Richtungsanzeiger:
                    return new string[]{
							SignalSign.ZS_2.ToString(),
							SignalSign.ZS_2_AUS.ToString()
						};
                case ESTWRootSignalgruppeType.Richtungsvoranzeiger:
                    return new string[]{
							SignalSign.ZS_2V.ToString(),
							SignalSign.ZS_2V_AUS.ToString()
						};
                case ESTWRootSignalgruppeType.GeschwindigkeitsHauptanzeiger:
                    return new string[]{
							SignalSign.ZS_3.ToString(),
							SignalSign.ZS_3_AUS.ToString()
						};
                case ESTWRootSignalgruppeType.GeschwindigkeitsVoranzeiger:
                    return new string[]{
							SignalSign.ZS_3V.ToString(),
							SignalSign.ZS_3V_AUS.ToString()
						};
                case ESTWRootSignalgruppeType.Gleiswechselanzeiger:
                    return new string[]{SignalSign.ZS_6.ToString(),SignalSign.ZS_6_AUS.ToString()};
                case ESTWRootSignalgruppeType.Hauptsignal:
                    return new string[]{SignalSign.HP_0.ToString(), 
							SignalSign.HP_1.ToString(),
							SignalSign.HP_2.ToString(),
                            SignalSign.HP_Kennlicht.ToString()
						};
                case ESTWRootSignalgruppeType.Hauptsperrsignal:
                    return new string[]{SignalSign.HP_00.ToString(), 
							SignalSign.HP_0_SH1.ToString(),
							SignalSign.HP_1.ToString(),
							SignalSign.HP_2.ToString(),
                            SignalSign.HP_Kennlicht.ToString()
						};
                case ESTWRootSignalgruppeType.HLSignal:
                    return new string[] { 
                            SignalSign.HL_1.ToString(),
                            SignalSign.HL_2.ToString(), 
                            SignalSign.HL_3A.ToString(), 
                            SignalSign.HL_3B.ToString(),
                            SignalSign.HL_4.ToString(), 
                            SignalSign.HL_5.ToString(), 
                            SignalSign.HL_6A.ToString(),
                            SignalSign.HL_6B.ToString(),
                            SignalSign.HL_7.ToString(),
                            SignalSign.HL_8.ToString(),
                            SignalSign.HL_9A.ToString(), 
                            SignalSign.HL_9B.ToString(),
                            SignalSign.HL_11.ToString(), 
                            SignalSign.HL_12A.ToString(),
                            SignalSign.HL_12B.ToString(), 
                            SignalSign.HL_13.ToString(), 
                            SignalSign.HL_13_RA12.ToString(),
                            SignalSign.HL_13_ZS1.ToString()
                        };
                case ESTWRootSignalgruppeType.HLVorsignal:
                    return new string[] { 
                            SignalSign.HL_1.ToString(),
                            SignalSign.HL_4.ToString(),
                            SignalSign.HL_7.ToString(),
                            SignalSign.HL_10.ToString()
                        };
                case ESTWRootSignalgruppeType.KSsignal:
                    System.Collections.Generic.List<string> listKs = new System.Collections.Generic.List<string>();
                    listKs.Add(SignalSign.HP_0.ToString());
                    listKs.Add(SignalSign.KS_1.ToString());
                    listKs.Add(SignalSign.KS_2.ToString());
                    listKs.Add(SignalSign.KS_1_blinkend.ToString());
                    listKs.Add(SignalSign.KS_1_Zusatzlicht_oben.ToString());
                    listKs.Add(SignalSign.KS_1_blinkend_Zusatzlicht_oben.ToString());
                    listKs.Add(SignalSign.KS_2_Zusatzlicht_oben.ToString());
                    listKs.Add(SignalSign.KS_1_Zusatzlicht_unten.ToString());
                    listKs.Add(SignalSign.KS_1_blinkend_Zusatzlicht_unten.ToString());
                    listKs.Add(SignalSign.KS_2_Zusatzlicht_unten.ToString());
                    listKs.Add(SignalSign.ZS_1.ToString());
                    listKs.Add(SignalSign.ZS_1_blinkend.ToString());
                    listKs.Add(SignalSign.ZS_7.ToString());
                    listKs.Add(SignalSign.ZS_3.ToString());
                    listKs.Add(SignalSign.ZS_3V.ToString());
                    if (IsHauptsperrsignal)
                    {
                        listKs.Add(SignalSign.HP_0_SH1.ToString());
                    }
                    if (SupportKennlicht)
                    {
                        listKs.Add(SignalSign.HP_Kennlicht.ToString());
                    }
                    return listKs.ToArray();
                case ESTWRootSignalgruppeType.KSVorsignal:
                    System.Collections.Generic.List<string> listKsVr = new System.Collections.Generic.List<string>();
                    if (IsVerkuerzterBremswegAbstandSpecified && IsVerkuerzterBremswegAbstand)
                    {
                        listKsVr.Add(SignalSign.KS_1_Zusatzlicht_oben.ToString());
                        listKsVr.Add(SignalSign.KS_1_blinkend_Zusatzlicht_oben.ToString());
                        listKsVr.Add(SignalSign.KS_2_Zusatzlicht_oben.ToString());
                    }
                    else if (IsVorsignalWiederholerSpecified && IsVorsignalWiederholer)
                    {
                        listKsVr.Add(SignalSign.KS_1_Zusatzlicht_unten.ToString());
                        listKsVr.Add(SignalSign.KS_1_blinkend_Zusatzlicht_unten.ToString());
                        listKsVr.Add(SignalSign.KS_2_Zusatzlicht_unten.ToString());
                    }
                    else
                    {
                        listKsVr.Add(SignalSign.KS_1.ToString());
                        listKsVr.Add(SignalSign.KS_1_blinkend.ToString());
                        listKsVr.Add(SignalSign.KS_2.ToString());
                    }

                    if (SupportKennlicht)
                    {
                        listKsVr.Add(SignalSign.VR_Kennlicht.ToString());
                    }
                    return listKsVr.ToArray();
                case ESTWRootSignalgruppeType.Lichtsperrsignal:
                    return new string[]{SignalSign.SH_0.ToString(), 
							SignalSign.SH_1.ToString(), 
							SignalSign.SH_Kennlicht.ToString()
						};
                case ESTWRootSignalgruppeType.Vorsichtsignal:
                    return new string[]{SignalSign.ZS_7.ToString(),SignalSign.ZS_7_AUS.ToString()};
                case ESTWRootSignalgruppeType.Vorsignal_alleinstehend:
                    System.Collections.Generic.List<string> listVsRa = new System.Collections.Generic.List<string>();
                    if ((IsVorsignalWiederholerSpecified && IsVorsignalWiederholer) || (IsVerkuerzterBremswegAbstandSpecified && IsVerkuerzterBremswegAbstand))
                    {
                        listVsRa.Add(SignalSign.VR_1_Zusatzlicht.ToString());
                        listVsRa.Add(SignalSign.VR_2_Zusatzlicht.ToString());
                        listVsRa.Add(SignalSign.VR_0_Zusatzlicht.ToString());
                    }
                    else
                    {
                        listVsRa.Add(SignalSign.VR_1.ToString());
                        listVsRa.Add(SignalSign.VR_2.ToString());
                        listVsRa.Add(SignalSign.VR_0.ToString());
                    }
                    if (SupportKennlicht)
                    {
                        listVsRa.Add(SignalSign.VR_Kennlicht.ToString());
                    }
                    return listVsRa.ToArray();
                case ESTWRootSignalgruppeType.Vorsignal_am_Mast:
                    System.Collections.Generic.List<string> listVsAmMast = new System.Collections.Generic.List<string>();
                    if ((IsVorsignalWiederholerSpecified && IsVorsignalWiederholer) || (IsVerkuerzterBremswegAbstandSpecified && IsVerkuerzterBremswegAbstand))
                    {
                        listVsAmMast.Add(SignalSign.VR_1_Zusatzlicht.ToString());
                        listVsAmMast.Add(SignalSign.VR_2_Zusatzlicht.ToString());
                        listVsAmMast.Add(SignalSign.VR_0_Zusatzlicht.ToString());
                    }
                    else
                    {
                        listVsAmMast.Add(SignalSign.VR_1.ToString());
                        listVsAmMast.Add(SignalSign.VR_2.ToString());
                        listVsAmMast.Add(SignalSign.VR_0.ToString());
                    }
                    if (SupportKennlicht)
                    {
                        listVsAmMast.Add(SignalSign.VR_Kennlicht.ToString());
                    }
                    return listVsAmMast.ToArray();
                case ESTWRootSignalgruppeType.Wartezeichen:
                    return new string[] { 
                            SignalSign.RA_11.ToString(), 
                            SignalSign.RA_11_SH1.ToString(),
                            SignalSign.RA_12.ToString(),
                            SignalSign.VE_6.ToString()
                        };
                case ESTWRootSignalgruppeType.Zugdeckungssignal:
                    return new string[]{  SignalSign.SH_0.ToString(),SignalSign.SH_1.ToString(), 
                         SignalSign.SH_Kennlicht.ToString()
						};
                case ESTWRootSignalgruppeType.Zusatzlicht_VS_Wiederholer:
                    return new string[]{SignalSign.VR_EIN.ToString(), 
                        SignalSign.VR_AUS.ToString()};
                case ESTWRootSignalgruppeType.BUEUeberwachungssignal:
                    return new string[]{SignalSign.BUE_0.ToString(), SignalSign.BUE_1.ToString()};
            }
            return null;
        }

        public System.Drawing.Bitmap GetStatePicture(SignalSign signalbegriff, bool showMechSignalbilder)
        {
            System.Drawing.Bitmap state = null;
            switch (Type)
            {
                case ESTWRootSignalgruppeType.Abdruecksignal:
                    switch (signalbegriff)
                    {
                        case SignalSign.RA_6:
                            state = new System.Drawing.Bitmap(Properties.Resources.RA6_2121);
                            break;
                        case SignalSign.RA_7:
                            state = new System.Drawing.Bitmap(Properties.Resources.RA7_2121);
                            break;
                    }
                    break;
                case ESTWRootSignalgruppeType.Abfahrauftragsanzeiger:
                    switch (signalbegriff)
                    {
                        case SignalSign.ZP_9_AUS:
                            state = new System.Drawing.Bitmap(Properties.Resources.ZP9_AUS_2121);
                            break;
                        case SignalSign.ZP_9:
                            state = new System.Drawing.Bitmap(Properties.Resources.ZP9_EIN_2121);
                            break;
                        case SignalSign.ZP_9_Tueren:
                            state = new System.Drawing.Bitmap(Properties.Resources.ZP9_Tueren_2121);
                            break;
                    }
                    break;
                case ESTWRootSignalgruppeType.Ersatzsignal:
                    switch (signalbegriff)
                    {
                        case SignalSign.ZS_1:
                            state = new System.Drawing.Bitmap(Properties.Resources.ZS1_EIN_2121);
                            break;
                        case SignalSign.ZS_1_AUS:
                            state = new System.Drawing.Bitmap(Properties.Resources.ZS1_AUS_2121);
                            break;
                        case SignalSign.ZS_1_blinkend:
                            state = new System.Drawing.Bitmap(Properties.Resources.ZS1_EIN_2121_blinkend);
                            break;
                    }
                    break;
                case ESTWRootSignalgruppeType.Richtungsanzeiger:
                    switch (signalbegriff)
                    {
                        case SignalSign.ZS_2:
                            state = new System.Drawing.Bitmap(Properties.Resources.ZS2_EIN_2121);
                            break;
                        case SignalSign.ZS_2_AUS:
                            state = new System.Drawing.Bitmap(Properties.Resources.ZS2_AUS_2121);
                            break;
                    }
                    break;
                case ESTWRootSignalgruppeType.Richtungsvoranzeiger:
                    switch (signalbegriff)
                    {
                        case SignalSign.ZS_2V:
                            state = new System.Drawing.Bitmap(Properties.Resources.ZS2V_EIN_2121);
                            break;
                        case SignalSign.ZS_2V_AUS:
                            state = new System.Drawing.Bitmap(Properties.Resources.ZS2V_AUS_2121);
                            break;
                    }
                    break;
                case ESTWRootSignalgruppeType.GeschwindigkeitsHauptanzeiger:
                    switch (signalbegriff)
                    {
                        case SignalSign.ZS_3:
                            state = new System.Drawing.Bitmap(Properties.Resources.ZS3_EIN_2121);
                            break;
                        case SignalSign.ZS_3_AUS:
                            state = new System.Drawing.Bitmap(Properties.Resources.ZS3_AUS_2121);
                            break;
                    }
                    break;
                case ESTWRootSignalgruppeType.GeschwindigkeitsVoranzeiger:
                    switch (signalbegriff)
                    {
                        case SignalSign.ZS_3V:
                            state = new System.Drawing.Bitmap(Properties.Resources.ZS3V_EIN_2121);
                            break;
                        case SignalSign.ZS_3V_AUS:
                            state = new System.Drawing.Bitmap(Properties.Resources.ZS3V_AUS_2121
                                );
                            break;
                    }
                    break;
                case ESTWRootSignalgruppeType.Gleiswechselanzeiger:
                    switch (signalbegriff)
                    {
                        case SignalSign.ZS_6:
                            state = new System.Drawing.Bitmap(Properties.Resources.ZS6_EIN_2121);
                            break;
                        case SignalSign.ZS_6_AUS:
                            state = new System.Drawing.Bitmap(Properties.Resources.ZS6_AUS_2121);
                            break;
                    }
                    break;
                case ESTWRootSignalgruppeType.Hauptsignal:
                    switch (signalbegriff)
                    {
                        case SignalSign.HP_0:
                            {
                                if (showMechSignalbilder)
                                {
                                    state = new System.Drawing.Bitmap(Properties.Resources.HauptsignalHP_0_mech_2121);
                                }
                                else
                                {
                                    state = new System.Drawing.Bitmap(Properties.Resources.HauptsignalHP_0_2121);
                                }
                            }
                            break;
                        case SignalSign.HP_1:
                            {
                                if (showMechSignalbilder)
                                {
                                    state = new System.Drawing.Bitmap(Properties.Resources.HauptsignalHP_1_mech_2121);
                                }
                                else
                                {
                                    state = new System.Drawing.Bitmap(Properties.Resources.HauptsignalHP_1_2121);
                                }
                            }
                            break;
                        case SignalSign.HP_2:
                            {
                                if (showMechSignalbilder)
                                {
                                    state = new System.Drawing.Bitmap(Properties.Resources.HauptsignalHP_2_mech_2121);
                                }
                                else
                                {
                                    state = new System.Drawing.Bitmap(Properties.Resources.HauptsignalHP_2_2121);
                                }
                            }
                            break;
                        case SignalSign.HP_Kennlicht:
                            {
                                if (showMechSignalbilder)
                                {
                                    state = new System.Drawing.Bitmap(Properties.Resources.HauptsignalHP_Kennlicht_mech_2121);
                                }
                                else
                                {
                                    state = new System.Drawing.Bitmap(Properties.Resources.HauptsignalHP_Kennlicht_2121);
                                }
                            }
                            break;

                    }
                    break;
                case ESTWRootSignalgruppeType.Hauptsperrsignal:
                    switch (signalbegriff)
                    {
                        case SignalSign.HP_00:
                            {
                                if (showMechSignalbilder)
                                {
                                    state = new System.Drawing.Bitmap(Properties.Resources.HauptsignalHP_00_mech_2121);
                                }
                                else
                                {
                                    state = new System.Drawing.Bitmap(Properties.Resources.HauptsperrsignalHP00_2121);
                                }
                            }
                            break;
                        case SignalSign.HP_0_SH1:
                            {
                                if (showMechSignalbilder)
                                {
                                    state = new System.Drawing.Bitmap(Properties.Resources.HauptsperrsignalHP_0_SH1_mech_2121);
                                }
                                else
                                {
                                    state = new System.Drawing.Bitmap(Properties.Resources.HauptsperrsignalHP_0_SH1_2121);
                                }
                            }
                            break;
                        case SignalSign.HP_1:
                            {
                                if (showMechSignalbilder)
                                {
                                    state = new System.Drawing.Bitmap(Properties.Resources.HauptsperrsignalHP_1_mech_2121);
                                }
                                else
                                {
                                    state = new System.Drawing.Bitmap(Properties.Resources.HauptsperrsignalHP_1_2121);
                                }
                            }
                            break;
                        case SignalSign.HP_2:
                            {
                                if (showMechSignalbilder)
                                {
                                    state = new System.Drawing.Bitmap(Properties.Resources.HauptsperrsignalHP_2_mech_2121);
                                }
                                else
                                {
                                    state = new System.Drawing.Bitmap(Properties.Resources.HauptsperrsignalHP_2_2121);
                                }
                            }
                            break;
                        case SignalSign.HP_Kennlicht:
                            {
                                if (showMechSignalbilder)
                                {
                                    state = new System.Drawing.Bitmap(Properties.Resources.HauptsignalHP_Kennlicht_mech_2121);
                                }
                                else
                                {
                                    state = new System.Drawing.Bitmap(Properties.Resources.HauptsperrsignalHP_Kennlicht_2121);
                                }
                            }
                            break;
                    }
                    break;
                case ESTWRootSignalgruppeType.KSsignal:
                    switch (signalbegriff)
                    {
                        case SignalSign.HP_0:
                            state = new System.Drawing.Bitmap(Properties.Resources.KssignalHP_0_2121);
                            break;
                        case SignalSign.KS_1:
                            state = new System.Drawing.Bitmap(Properties.Resources.KssignalKS_1_2121);
                            break;
                        case SignalSign.KS_2:
                            state = new System.Drawing.Bitmap(Properties.Resources.KssignalKS_2_2121);
                            break;
                        case SignalSign.KS_1_blinkend:
                            state = new System.Drawing.Bitmap(Properties.Resources.KssignalKS_1_blinkend_2121);
                            break;
                        case SignalSign.HP_0_SH1:
                            state = new System.Drawing.Bitmap(Properties.Resources.KssignalHP_0_SH1_2121);
                            break;
                        case SignalSign.HP_Kennlicht:
                            state = new System.Drawing.Bitmap(Properties.Resources.KssignalHP_Kennlicht_2121);
                            break;
                        case SignalSign.KS_1_Zusatzlicht_oben:
                            state = new System.Drawing.Bitmap(Properties.Resources.KssignalKS_1_Zlicht_oben_2121);
                            break;
                        case SignalSign.KS_1_Zusatzlicht_unten:
                            state = new System.Drawing.Bitmap(Properties.Resources.KssignalKS_1_Zlicht_unten_2121);
                            break;
                        case SignalSign.KS_1_blinkend_Zusatzlicht_oben:
                            state = new System.Drawing.Bitmap(Properties.Resources.KssignalKS_1_bliZlicht_oben_2121);
                            break;
                        case SignalSign.KS_1_blinkend_Zusatzlicht_unten:
                            state = new System.Drawing.Bitmap(Properties.Resources.KssignalKS_1_bliZlicht_unten_2121);
                            break;
                        case SignalSign.KS_2_Zusatzlicht_oben:
                            state = new System.Drawing.Bitmap(Properties.Resources.KssignalKS_2_Zlicht_oben_2121);
                            break;
                        case SignalSign.KS_2_Zusatzlicht_unten:
                            state = new System.Drawing.Bitmap(Properties.Resources.KssignalKS_2_Zlicht_unten_2121);
                            break;
                        case SignalSign.ZS_1:
                            state = new System.Drawing.Bitmap(Properties.Resources.ZS1_EIN_2121);
                            break;
                        case SignalSign.ZS_1_blinkend:
                            state = new System.Drawing.Bitmap(Properties.Resources.ZS1_EIN_2121_blinkend);
                            break;
                        case SignalSign.ZS_7:
                            state = new System.Drawing.Bitmap(Properties.Resources.ZS7_EIN_2121);
                            break;
                        case SignalSign.ZS_3:
                            state = new System.Drawing.Bitmap(Properties.Resources.ZS3_EIN_2121);
                            break;
                        case SignalSign.ZS_3V:
                            state = new System.Drawing.Bitmap(Properties.Resources.ZS3V_EIN_2121);
                            break;
                    }
                    break; ;
                case ESTWRootSignalgruppeType.KSVorsignal:
                    switch (signalbegriff)
                    {
                        case SignalSign.KS_1:
                            state = new System.Drawing.Bitmap(Properties.Resources.KssignalKS_1_2121);
                            break;
                        case SignalSign.KS_2:
                            state = new System.Drawing.Bitmap(Properties.Resources.KssignalKS_2_2121);
                            break;
                        case SignalSign.KS_1_blinkend:
                            state = new System.Drawing.Bitmap(Properties.Resources.KssignalKS_1_blinkend_2121);
                            break;
                        case SignalSign.KS_1_Zusatzlicht_oben:
                            state = new System.Drawing.Bitmap(Properties.Resources.KssignalKS_1_Zlicht_oben_2121);
                            break;
                        case SignalSign.KS_1_Zusatzlicht_unten:
                            state = new System.Drawing.Bitmap(Properties.Resources.KssignalKS_1_Zlicht_unten_2121);
                            break;
                        case SignalSign.KS_1_blinkend_Zusatzlicht_oben:
                            state = new System.Drawing.Bitmap(Properties.Resources.KssignalKS_1_bliZlicht_oben_2121);
                            break;
                        case SignalSign.KS_1_blinkend_Zusatzlicht_unten:
                            state = new System.Drawing.Bitmap(Properties.Resources.KssignalKS_1_bliZlicht_unten_2121);
                            break;
                        case SignalSign.KS_2_Zusatzlicht_oben:
                            state = new System.Drawing.Bitmap(Properties.Resources.KssignalKS_2_Zlicht_oben_2121);
                            break;
                        case SignalSign.KS_2_Zusatzlicht_unten:
                            state = new System.Drawing.Bitmap(Properties.Resources.KssignalKS_2_Zlicht_unten_2121);
                            break;
                        case SignalSign.VR_Kennlicht:
                            state = new System.Drawing.Bitmap(Properties.Resources.VorssignalVR_Kennlicht_2121);
                            break;
                    }
                    break; ;
                case ESTWRootSignalgruppeType.HLSignal:
                    switch (signalbegriff)
                    {
                        case SignalSign.HL_1:
                            state = new System.Drawing.Bitmap(Properties.Resources.HLsignalHL_1_2121);
                            break;
                        case SignalSign.HL_2:
                            state = new System.Drawing.Bitmap(Properties.Resources.HLsignalHL_2_2121);
                            break;
                        case SignalSign.HL_3A:
                            state = new System.Drawing.Bitmap(Properties.Resources.HLsignalHL_3A_2121);
                            break;
                        case SignalSign.HL_3B:
                            state = new System.Drawing.Bitmap(Properties.Resources.HLsignalHL_3B_2121);
                            break;
                        case SignalSign.HL_4:
                            state = new System.Drawing.Bitmap(Properties.Resources.HLsignalHL_4_2121);
                            break;
                        case SignalSign.HL_5:
                            state = new System.Drawing.Bitmap(Properties.Resources.HLsignalHL_5_2121);
                            break;
                        case SignalSign.HL_6A:
                            state = new System.Drawing.Bitmap(Properties.Resources.HLsignalHL_6A_2121);
                            break;
                        case SignalSign.HL_6B:
                            state = new System.Drawing.Bitmap(Properties.Resources.HLsignalHL_6B_2121);
                            break;
                        case SignalSign.HL_7:
                            state = new System.Drawing.Bitmap(Properties.Resources.HLsignalHL_7_2121);
                            break;
                        case SignalSign.HL_8:
                            state = new System.Drawing.Bitmap(Properties.Resources.HLsignalHL_8_2121);
                            break;
                        case SignalSign.HL_9A:
                            state = new System.Drawing.Bitmap(Properties.Resources.HLsignalHL_9A_2121);
                            break;
                        case SignalSign.HL_9B:
                            state = new System.Drawing.Bitmap(Properties.Resources.HLsignalHL_9B_2121);
                            break;
                        case SignalSign.HL_11:
                            state = new System.Drawing.Bitmap(Properties.Resources.HLsignalHL_11_2121);
                            break;
                        case SignalSign.HL_12A:
                            state = new System.Drawing.Bitmap(Properties.Resources.HLsignalHL_12A_2121);
                            break;
                        case SignalSign.HL_12B:
                            state = new System.Drawing.Bitmap(Properties.Resources.HLsignalHL_12B_2121);
                            break;
                        case SignalSign.HL_13:
                            state = new System.Drawing.Bitmap(Properties.Resources.HLsignalHL_13_2121);
                            break;
                        case SignalSign.HL_13_RA12:
                            state = new System.Drawing.Bitmap(Properties.Resources.HLsignalHL_13_RA_12_2121);
                            break;
                        case SignalSign.HL_13_ZS1:
                            state = new System.Drawing.Bitmap(Properties.Resources.HLsignalHL_13_ZS_1_2121);
                            break;
                    }
                    break;
                case ESTWRootSignalgruppeType.HLVorsignal:
                    switch (signalbegriff)
                    {
                        case SignalSign.HL_1:
                            state = new System.Drawing.Bitmap(Properties.Resources.HLsignalHL_1_2121);
                            break;
                        case SignalSign.HL_4:
                            state = new System.Drawing.Bitmap(Properties.Resources.HLsignalHL_4_2121);
                            break;
                        case SignalSign.HL_7:
                            state = new System.Drawing.Bitmap(Properties.Resources.HLsignalHL_7_2121);
                            break;
                        case SignalSign.HL_10:
                            state = new System.Drawing.Bitmap(Properties.Resources.HLsignalHL_10_2121);
                            break;
                    }
                    break;
                case ESTWRootSignalgruppeType.Lichtsperrsignal:
                    switch (signalbegriff)
                    {
                        case SignalSign.SH_0:
                            {
                                if (showMechSignalbilder)
                                {
                                    state = new System.Drawing.Bitmap(Properties.Resources.HS0_mech_2121);
                                }
                                else
                                {
                                    state = new System.Drawing.Bitmap(Properties.Resources.LssignalSH_0_2121);
                                }
                            }
                            break;
                        case SignalSign.SH_1:
                            {
                                if (showMechSignalbilder)
                                {
                                    state = new System.Drawing.Bitmap(Properties.Resources.HS1_mech_2121);
                                }
                                else
                                {
                                    state = new System.Drawing.Bitmap(Properties.Resources.LssignalSH_1_2121);
                                }
                            }
                            break;
                        case SignalSign.SH_Kennlicht:
                            {
                                if (showMechSignalbilder)
                                {
                                    state = new System.Drawing.Bitmap(Properties.Resources.HS0_Kennlicht_mech_2121);
                                }
                                else
                                {
                                    state = new System.Drawing.Bitmap(Properties.Resources.LssignalSH_Kennlicht_2121);
                                }
                            }
                            break;
                    }
                    break;
                case ESTWRootSignalgruppeType.Vorsichtsignal:
                    switch (signalbegriff)
                    {
                        case SignalSign.ZS_7:
                            state = new System.Drawing.Bitmap(Properties.Resources.ZS7_EIN_2121);
                            break;
                        case SignalSign.ZS_7_AUS:
                            state = new System.Drawing.Bitmap(Properties.Resources.ZS7_AUS_2121);
                            break;
                    }
                    break;
                case ESTWRootSignalgruppeType.Vorsignal_alleinstehend:
                    switch (signalbegriff)
                    {
                        case SignalSign.VR_0:
                            {
                                if (showMechSignalbilder)
                                {
                                    state = new System.Drawing.Bitmap(Properties.Resources.VorssignalVR0_mech_2121);
                                }
                                else
                                {
                                    state = new System.Drawing.Bitmap(Properties.Resources.VorssignalVR0_2121);
                                }
                            }
                            break;
                        case SignalSign.VR_1:
                            {
                                if (showMechSignalbilder)
                                {
                                    state = new System.Drawing.Bitmap(Properties.Resources.VorssignalVR1_mech_2121);
                                }
                                else
                                {
                                    state = new System.Drawing.Bitmap(Properties.Resources.VorssignalVR1_2121);
                                }
                            }
                            break;
                        case SignalSign.VR_2:
                            {
                                if (showMechSignalbilder)
                                {
                                    state = new System.Drawing.Bitmap(Properties.Resources.VorssignalVR2_mech_2121);
                                }
                                else
                                {
                                    state = new System.Drawing.Bitmap(Properties.Resources.VorssignalVR2_2121);
                                }
                            }
                            break;
                        case SignalSign.VR_Kennlicht:
                            state = new System.Drawing.Bitmap(Properties.Resources.VorssignalVR_Kennlicht_2121);
                            break;
                        case SignalSign.VR_0_Zusatzlicht:
                            state = new System.Drawing.Bitmap(Properties.Resources.VorssignalVR_0_Zusatzlicht_2121);
                            break;
                        case SignalSign.VR_1_Zusatzlicht:
                            state = new System.Drawing.Bitmap(Properties.Resources.VorssignalVR_1_Zusatzlicht_2121);
                            break;
                        case SignalSign.VR_2_Zusatzlicht:
                            state = new System.Drawing.Bitmap(Properties.Resources.VorssignalVR_2_Zusatzlicht_2121);
                            break;
                    }
                    break;
                case ESTWRootSignalgruppeType.Vorsignal_am_Mast:
                    switch (signalbegriff)
                    {
                        case SignalSign.VR_0:
                            {
                                if (showMechSignalbilder)
                                {
                                    state = new System.Drawing.Bitmap(Properties.Resources.VorssignalVR0_mech_2121);
                                }
                                else
                                {
                                    state = new System.Drawing.Bitmap(Properties.Resources.VorssignalVR0_2121);
                                }
                            }
                            break;
                        case SignalSign.VR_1:
                            {
                                if (showMechSignalbilder)
                                {
                                    state = new System.Drawing.Bitmap(Properties.Resources.VorssignalVR1_mech_2121);
                                }
                                else
                                {
                                    state = new System.Drawing.Bitmap(Properties.Resources.VorssignalVR1_2121);
                                }

                            }
                            break;
                        case SignalSign.VR_2:
                            {
                                if (showMechSignalbilder)
                                {
                                    state = new System.Drawing.Bitmap(Properties.Resources.VorssignalVR2_mech_2121);
                                }
                                else
                                {
                                    state = new System.Drawing.Bitmap(Properties.Resources.VorssignalVR2_2121);
                                }
                            }
                            break;
                        case SignalSign.VR_Kennlicht:
                            state = new System.Drawing.Bitmap(Properties.Resources.VorssignalVR_Kennlicht_2121);
                            break;
                        case SignalSign.VR_0_Zusatzlicht:
                            state = new System.Drawing.Bitmap(Properties.Resources.VorssignalVR_0_Zusatzlicht_2121);
                            break;
                        case SignalSign.VR_1_Zusatzlicht:
                            state = new System.Drawing.Bitmap(Properties.Resources.VorssignalVR_1_Zusatzlicht_2121);
                            break;
                        case SignalSign.VR_2_Zusatzlicht:
                            state = new System.Drawing.Bitmap(Properties.Resources.VorssignalVR_2_Zusatzlicht_2121);
                            break;
                    }
                    break;
                case ESTWRootSignalgruppeType.Wartezeichen:
                    switch (signalbegriff)
                    {
                        case SignalSign.RA_11:
                            state = new System.Drawing.Bitmap(Properties.Resources.RA11_2121);
                            break;
                        case SignalSign.RA_11_SH1:
                            state = new System.Drawing.Bitmap(Properties.Resources.RA11_SH_0_2121);
                            break;
                        case SignalSign.VE_6:
                            state = new System.Drawing.Bitmap(Properties.Resources.VE6_2121);
                            break;
                    }
                    break;
                case ESTWRootSignalgruppeType.Zugdeckungssignal:
                    switch (signalbegriff)
                    {
                        case SignalSign.SH_0:
                            {
                                if (showMechSignalbilder)
                                {
                                    state = new System.Drawing.Bitmap(Properties.Resources.HS0_mech_2121);
                                }
                                else
                                {
                                    state = new System.Drawing.Bitmap(Properties.Resources.LssignalSH_0_2121);
                                }
                            }
                            break;
                        case SignalSign.SH_1:
                            {
                                if (showMechSignalbilder)
                                {
                                    state = new System.Drawing.Bitmap(Properties.Resources.HS1_mech_2121);
                                }
                                else
                                {
                                    state = new System.Drawing.Bitmap(Properties.Resources.LssignalSH_1_2121);
                                }
                            }
                            break;
                        case SignalSign.SH_Kennlicht:
                            {
                                if (showMechSignalbilder)
                                {
                                    state = new System.Drawing.Bitmap(Properties.Resources.HS0_Kennlicht_mech_2121);
                                }
                                else
                                {
                                    state = new System.Drawing.Bitmap(Properties.Resources.LssignalSH_Kennlicht_2121);
                                }
                            }
                            break;
                    }
                    break;
                case ESTWRootSignalgruppeType.Zusatzlicht_VS_Wiederholer:
                    switch (signalbegriff)
                    {
                        case SignalSign.VR_EIN:
                            state = new System.Drawing.Bitmap(Properties.Resources.VR_EIN_Zusatzlicht_2121);
                            break;
                        case SignalSign.VR_AUS:
                            state = new System.Drawing.Bitmap(Properties.Resources.VR_AUS_Zusatzlicht_2121);
                            break;
                    }
                    break;
                case ESTWRootSignalgruppeType.BUEUeberwachungssignal:
                    switch (signalbegriff)
                    {
                        case SignalSign.BUE_0:
                            state = new System.Drawing.Bitmap(Properties.Resources.BUE_0_2121);
                            break;
                        case SignalSign.BUE_1:
                            state = new System.Drawing.Bitmap(Properties.Resources.BUE_1_2121);
                            break;
                    }
                    break;

            }
            return state;
        }

        public bool IsNextSignalgruppeAllowed(string strSignalgruppeId,
            ref string strErrorText)
        {
            strErrorText = "";
            // Signalgruppen dürfen nur einmalig vorkommen
            bool bIsAlreadyInSignalspur = 
                IsSignalgruppeIdAlreadyInSignalspur(strSignalgruppeId);

            if (bIsAlreadyInSignalspur)
            {
                strErrorText =
                    "Die einzufügende Signalgruppe ist in " +
                        "IRGENDEINER Signalspur bereits vorhanden.";
            }

            return (!bIsAlreadyInSignalspur);
        }

        public bool IsSignalgruppeIdAlreadyInSignalspur(
            string strSignalgruppeId)
        {
            bool bIsAlreadyInSignalspur = false;

            int nCountSignalgruppen =
                Form1.m_estwRoot.AllSignalgruppen.Length;
            
            // Suche die Signalgruppe in allen "NextSignalGruppe" - Elementen
            for (int i = 0; i < nCountSignalgruppen; i++)
            {
                // Ist die NextSignalGruppe belegt und handelt es sich 
                // um eine andere Signalgruppe (nicht "SignalGruppenEnde")
                if (
                    (Form1.m_estwRoot.AllSignalgruppen[i].NextSignalGruppe 
                        != null)
                    && (Form1.m_estwRoot.AllSignalgruppen[i]
                        .NextSignalGruppe.ItemElementName
                        == ItemChoiceType1.SignalGruppeREF)
                    && (!string.IsNullOrEmpty(
                        (string)Form1.m_estwRoot.AllSignalgruppen[i]
                            .NextSignalGruppe.Item
                        )
                    )

                )
                {
                    // Existiert eine Signalgruppe bereits in einer 
                    // Signalspur, dann ist ein Anhängen nicht erlaubt.
                    // (Strukturfehler)
                    if (Form1.m_estwRoot.AllSignalgruppen[i]
                            .NextSignalGruppe.Item.ToString()
                        == strSignalgruppeId)
                    {
                        bIsAlreadyInSignalspur = true;
                    }
                }
            }

            return bIsAlreadyInSignalspur;
        }

        public string CreateSignalId()
        {
            string id = "S999";
            int i = 1;
            for (; i <= 999; i++)
            {
                int nCount = 0;
                string check_id = "S" + i.ToString("000");
                
                //count all ids with same name
                int nCountSignalGruppen =
                    Form1.m_estwRoot.AllSignalgruppen.Length;
                for (int j = 0; j < nCountSignalGruppen; j++)
                {
                    if (Form1.m_estwRoot.AllSignalgruppen[j].ID == check_id)
                    {
                        nCount++;
                    }
                }
                // id is unique
                if (nCount == 0)
                {
                    if (this.ID == null)
                    {
                        this.ID = check_id;
                    }
                    id = check_id;
                    break;
                }
            }
            return id;
        }

        public string GetPreviousSignalspurgruppe()
        {
            return Form1.m_estwRoot.GetPreviousSignalspurgruppe(this.ID);
        }

        public string GetBuEgruppe()
        {
            var buegruppen = Form1.m_estwRoot.AllBahnuebergangsgruppen;
            if (buegruppen != null)
            {
                return buegruppen
                   .Select(bahnuebergangsgruppe => new 
                   { 
                       bahnuebergangsgruppe, 
                       alleUeSignale = bahnuebergangsgruppe.TransmitSignalbegriff 
                   })
                   .Where(d => d.alleUeSignale != null)
                   .Where(d => d.alleUeSignale.Any(t => t == this.ID))
                   .Select(d => d.bahnuebergangsgruppe.ID)
                   .FirstOrDefault();
            }
            return null;
        } 

        public bool IsUniqueName(string strName)
        {
            if(Type == ESTWRootSignalgruppeType.Vorsichtsignal || Type == ESTWRootSignalgruppeType.Ersatzsignal)
            {
                return true; // Vorsichtsignal/Ersatzsignal is noth saved in the ESTW
            }
            return Form1.m_estwRoot.IsUniqueName(strName);
        }

        public bool IsUniqueStellbefehl(string strStellbefehl)
        {
            if (Type == ESTWRootSignalgruppeType.Vorsichtsignal || Type == ESTWRootSignalgruppeType.Ersatzsignal)
            {
                return true; // Vorsichtsignal/Ersatzsignal is noth saved in the ESTW
            }
            return Form1.m_estwRoot.IsUniqueStellbefehl(strStellbefehl);
        }

        public bool IsUniqueID()
        {
            int iCount = 0;
            int nCountSignalgruppen = Form1.m_estwRoot.AllSignalgruppen.Length;
            for (int i = 0; i < nCountSignalgruppen; i++)
            {
                if (Form1.m_estwRoot.AllSignalgruppen[i].ID == this.ID)
                {
                    iCount++;
                }
            }

            return iCount <= 1;
        }

        public bool IsUniqueHwPort(string strHwPort)
        {
            return Form1.m_estwRoot.IsUniqueHwPort(strHwPort);
        }

        public bool IsEingang(string strHwPort)
        {
            return false;
        }

        public bool IsChangeable()
        {
            return false;
        }

        /// <remarks/>
        [XmlIgnore()]
        public ESTWRootPrellbockgruppeEinbaurichtung Einbaurichtung
        {
            get
            {
                bool bFound = false;
                ESTWRootPrellbockgruppeEinbaurichtung richtung =
                    ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2;

                //search first signal in ziel fahrstrasse
                int nCountFahrstrassengruppen =
                    Form1.m_estwRoot.AllFahrstrassengruppen.Length;
                for (int j = 0; j < nCountFahrstrassengruppen && !bFound; j++)
                {
                    ESTWRootFahrstrassengruppe fahrstrassengruppe = 
                        Form1.m_estwRoot.AllFahrstrassengruppen[j];
                    // Ist die FirstSignalgruppe belegt 
                    // und handelt es sich um ein Signal
                    if ((fahrstrassengruppe.FirstSignalgruppe != null) &&
                        (fahrstrassengruppe.FirstSignalgruppe.ItemElementName ==
                        ItemChoiceType2.SignalGruppeREF))
                    {
                        string firstSignal = (string)fahrstrassengruppe.FirstSignalgruppe.Item;
                        if (!string.IsNullOrEmpty(firstSignal))
                        {
                            //FS startet am eigenen Signal
                            if (firstSignal == this.ID)
                            {
                                bFound = true;
                                richtung = fahrstrassengruppe.Einbaurichtung;
                            }
                            //FS startet an einem vorher liegendem Signal
                            else
                            {
                                int nCount = 0;
                                int nCountSignalgruppen = Form1.m_estwRoot.AllSignalgruppen.Length;
                                do
                                {
                                    for (int i = 0; i < nCountSignalgruppen; i++)
                                    {
                                        if (Form1.m_estwRoot.AllSignalgruppen[i].ID == firstSignal)
                                        {
                                            if ((Form1.m_estwRoot.AllSignalgruppen[i].NextSignalGruppe != null) &&
                                                (Form1.m_estwRoot.AllSignalgruppen[i].NextSignalGruppe.ItemElementName ==
                                                ItemChoiceType1.SignalGruppeREF))
                                            {
                                                firstSignal =
                                                    (string)Form1.m_estwRoot.AllSignalgruppen[i].NextSignalGruppe.Item;
                                                break;
                                            }
                                        }
                                    }
                                    if(!string.IsNullOrEmpty(firstSignal))
                                    {
                                        if (firstSignal == this.ID)
                                        {
                                            bFound = true;
                                            richtung = fahrstrassengruppe.Einbaurichtung;
                                        }
                                    }
                                    nCount++;
                                } while (!string.IsNullOrEmpty(firstSignal) && !bFound && nCount < 20);
                            }
                        }
                    }
                }

                if (!bFound)
                {
                    //search first signal in streckengruppe
                    int nCountStreckengruppen =
                        Form1.m_estwRoot.AllStreckengruppen.Length;
                    for (int j = 0; j < nCountStreckengruppen && !bFound; j++)
                    {
                        ESTWRootStreckengruppe streckengruppe =
                            Form1.m_estwRoot.AllStreckengruppen[j];
                        // Ist die FirstSignalgruppe belegt 
                        // und handelt es sich um ein Signal
                        if ((streckengruppe.FirstSignalgruppe != null) &&
                            (streckengruppe.FirstSignalgruppe.ItemElementName ==
                            ItemChoiceType2.SignalGruppeREF))
                        {
                            string firstSignal = (string)streckengruppe.FirstSignalgruppe.Item;
                            if (!string.IsNullOrEmpty(firstSignal))
                            {
                                //FS startet am eigenen Signal
                                if (firstSignal == this.ID)
                                {
                                    bFound = true;
                                    richtung = streckengruppe.Einbaurichtung;
                                }
                                //FS startet an einem vorher liegendem Signal
                                else
                                {
                                    int nCount = 0;
                                    int nCountSignalgruppen = Form1.m_estwRoot.AllSignalgruppen.Length;
                                    do
                                    {
                                        for (int i = 0; i < nCountSignalgruppen; i++)
                                        {
                                            if (Form1.m_estwRoot.AllSignalgruppen[i].ID == firstSignal)
                                            {
                                                if ((Form1.m_estwRoot.AllSignalgruppen[i].NextSignalGruppe != null) &&
                                                    (Form1.m_estwRoot.AllSignalgruppen[i].NextSignalGruppe.ItemElementName ==
                                                    ItemChoiceType1.SignalGruppeREF))
                                                {
                                                    firstSignal =
                                                        (string)Form1.m_estwRoot.AllSignalgruppen[i].NextSignalGruppe.Item;
                                                    break;
                                                }
                                            }
                                        }
                                        if (!string.IsNullOrEmpty(firstSignal))
                                        {
                                            if (firstSignal == this.ID)
                                            {
                                                bFound = true;
                                                richtung = streckengruppe.Einbaurichtung;
                                            }
                                        }
                                        nCount++;
                                    } while (!string.IsNullOrEmpty(firstSignal) && !bFound && nCount < 20);
                                }
                            }
                        }
                    }
                }
                return richtung;
            }
            set { ; }
        }

        public uint[] GetDefaultValues(bool showMechSignalbilder)
        {
            uint[] values = new uint[0];
            switch (Type)
            {
                case ESTWRootSignalgruppeType.Abdruecksignal:
                    values = new uint[] { 1, 2 };
                    break;
                case ESTWRootSignalgruppeType.Abfahrauftragsanzeiger:
                    values = new uint[] { 0, 1, 2 };
                    break;
                case ESTWRootSignalgruppeType.Ersatzsignal:
                    values = new uint[] { 1, 0 };
                    break;
                case ESTWRootSignalgruppeType.Richtungsanzeiger:
                    values = new uint[] { 1, 0 };
                    break;
                case ESTWRootSignalgruppeType.Richtungsvoranzeiger:
                    values = new uint[] { 1, 0 };
                    break;
                case ESTWRootSignalgruppeType.GeschwindigkeitsHauptanzeiger:
                    values = new uint[] { 1, 0 };
                    break;
                case ESTWRootSignalgruppeType.GeschwindigkeitsVoranzeiger:
                    values = new uint[] { 1, 0 };
                    break;
                case ESTWRootSignalgruppeType.Gleiswechselanzeiger:
                    values = new uint[] { 1, 0 };
                    break;
                case ESTWRootSignalgruppeType.Hauptsignal:
                    if (showMechSignalbilder)
                    {
                        values = new uint[] { 0x00, 0x01, 0x03, 0x00 };
                    }
                    else
                    {
                        values = new uint[] { 0x01, 0x02, 0x06, 0x08 };
                    }
                    break;
                case ESTWRootSignalgruppeType.Hauptsperrsignal:
                    if (showMechSignalbilder)
                    {
                        values = new uint[] { 0x00, 0x04, 0x05, 0x07, 0x00 };
                    }
                    else
                    {
                        values = new uint[] { 0x0003, 0x000D, 0x0010, 0x0030, 0x004 };
                    }
                    break;
                case ESTWRootSignalgruppeType.KSsignal:
                    values = new uint[] { 
							0x01, 
							0x02, 
							0x03, 
							0x04, 
							0x05, 
							0x06, 
							0x07, 
							0x08,
                            0x09,
                            0x0a,
                            0x0b,
                            0x0c,
                            0x0d,
                            0x0e,
                            0x0f,
                            0x10
						};
                    break;
                case ESTWRootSignalgruppeType.KSVorsignal:
                    values = new uint[] { 0x01, 0x02, 0x03 };
                    break;
                case ESTWRootSignalgruppeType.HLSignal:
                    values = new uint[]{
							0x02, 
							0x86, 
							0x06, 
							0x46,
							0x02, 
							0x86, 
							0x06, 
							0x44,
							0x08,
							0x8c, 
							0x0C,
							0x4C,
							0x0C,
							0x0C,
							0x4C,
							0x01,
							0x31,
							0x11
						};
                    break;
                case ESTWRootSignalgruppeType.HLVorsignal:
                    values = new uint[]{
							0x02, 
							0x02, 
							0x01,
							0x01
						};
                    break;
                case ESTWRootSignalgruppeType.Lichtsperrsignal:
                    if (showMechSignalbilder)
                    {
                        values = new uint[] { 0x00, 0x01, 0x00 };
                    }
                    else
                    {
                        values = new uint[] { 0x09, 0x06, 0x04 };
                    }
                    break;
                case ESTWRootSignalgruppeType.Vorsichtsignal:
                    values = new uint[] { 0x01,0x00 };
                    break;
                case ESTWRootSignalgruppeType.Vorsignal_alleinstehend:
                    if (showMechSignalbilder)
                    {
                        values = new uint[] { 0x00, 0x01, 0x02,0x00,0x00,0x00,0x00 };
                    }
                    else
                    {
                        values = new uint[]{ 
							0x0005, 
							0x000A, 
							0x0003, 
							0x0010,
							0x0015,
							0x001A,
							0x0013
						};
                    }
                    break;
                case ESTWRootSignalgruppeType.Vorsignal_am_Mast:
                    if (showMechSignalbilder)
                    {
                        values = new uint[] { 0x00, 0x01, 0x02, 0x00, 0x00, 0x00, 0x00 };
                    }
                    else
                    {
                        values = new uint[]{ 
							0x0005, 
							0x000A, 
							0x0003, 
							0x0010,
							0x0015,
							0x001A,
							0x0013
						};
                    }
                    break;
                case ESTWRootSignalgruppeType.Wartezeichen:
                    values = new uint[] { 0x00, 0x01, 0x03 };
                    break;
                case ESTWRootSignalgruppeType.Zugdeckungssignal:
                    if (showMechSignalbilder)
                    {
                        values = new uint[] { 0x00, 0x01, 0x00 };
                    }
                    else
                    {
                        values = new uint[] { 0x0009, 0x0006, 0x0004 };
                    }
                    break;
                case ESTWRootSignalgruppeType.Zusatzlicht_VS_Wiederholer:
                    values = new uint[] { 0x01, 0x00 };
                    break;
                case ESTWRootSignalgruppeType.BUEUeberwachungssignal:
                    values = new uint[] { 0x00, 0x01 };
                    break;
                default:
                    break;
            }
            return values;
        }

        public System.Drawing.Color[] GetDefaultColors()
        {
            System.Drawing.Color[] colors = new System.Drawing.Color[] { };
            switch (Type)
            {
                case ESTWRootSignalgruppeType.Abdruecksignal:
                    colors = new System.Drawing.Color[] { System.Drawing.Color.FloralWhite };
                    break;
                case ESTWRootSignalgruppeType.Abfahrauftragsanzeiger:
                    colors = new System.Drawing.Color[] { System.Drawing.Color.LimeGreen, System.Drawing.Color.FloralWhite };
                    break;
                case ESTWRootSignalgruppeType.Ersatzsignal:
                    colors = new System.Drawing.Color[] { System.Drawing.Color.FloralWhite };
                    break;
                case ESTWRootSignalgruppeType.Richtungsanzeiger:
                    colors = new System.Drawing.Color[] { System.Drawing.Color.FloralWhite };
                    break;
                case ESTWRootSignalgruppeType.Richtungsvoranzeiger:
                    colors = new System.Drawing.Color[] { System.Drawing.Color.Yellow };
                    break;
                case ESTWRootSignalgruppeType.GeschwindigkeitsHauptanzeiger:
                    colors = new System.Drawing.Color[] { System.Drawing.Color.FloralWhite };
                    break;
                case ESTWRootSignalgruppeType.GeschwindigkeitsVoranzeiger:
                    colors = new System.Drawing.Color[] { System.Drawing.Color.Yellow };
                    break;
                case ESTWRootSignalgruppeType.Gleiswechselanzeiger:
                    colors = new System.Drawing.Color[] { System.Drawing.Color.FloralWhite };
                    break;
                case ESTWRootSignalgruppeType.Hauptsignal:
                    colors = new System.Drawing.Color[] { System.Drawing.Color.Red,System.Drawing.Color.LimeGreen,System.Drawing.Color.Yellow,System.Drawing.Color.FloralWhite };
                    break;
                case ESTWRootSignalgruppeType.Hauptsperrsignal:
                    colors = new System.Drawing.Color[] { System.Drawing.Color.Red, System.Drawing.Color.Red, System.Drawing.Color.FloralWhite, System.Drawing.Color.FloralWhite, System.Drawing.Color.LimeGreen, System.Drawing.Color.Yellow };
                    break;
                case ESTWRootSignalgruppeType.KSsignal:
                    colors = new System.Drawing.Color[] { System.Drawing.Color.Red, System.Drawing.Color.LimeGreen, System.Drawing.Color.Yellow, System.Drawing.Color.FloralWhite, System.Drawing.Color.FloralWhite, System.Drawing.Color.FloralWhite, System.Drawing.Color.LimeGreen };
                    break;
                case ESTWRootSignalgruppeType.KSVorsignal:
                    colors = new System.Drawing.Color[] { System.Drawing.Color.LimeGreen, System.Drawing.Color.Yellow, System.Drawing.Color.LimeGreen, System.Drawing.Color.FloralWhite, System.Drawing.Color.FloralWhite };
                    break;
                case ESTWRootSignalgruppeType.Lichtsperrsignal:
                    colors = new System.Drawing.Color[] { System.Drawing.Color.Red,System.Drawing.Color.FloralWhite,System.Drawing.Color.FloralWhite,System.Drawing.Color.Red };
                    break;
                case ESTWRootSignalgruppeType.Vorsichtsignal:
                    colors = new System.Drawing.Color[] { System.Drawing.Color.Yellow };
                    break;
                case ESTWRootSignalgruppeType.Vorsignal_alleinstehend:
                    colors = new System.Drawing.Color[] { System.Drawing.Color.Yellow, System.Drawing.Color.LimeGreen, System.Drawing.Color.Yellow, System.Drawing.Color.LimeGreen, System.Drawing.Color.FloralWhite };
                    break;
                case ESTWRootSignalgruppeType.Vorsignal_am_Mast:
                    colors = new System.Drawing.Color[] { System.Drawing.Color.Yellow, System.Drawing.Color.LimeGreen, System.Drawing.Color.Yellow, System.Drawing.Color.LimeGreen, System.Drawing.Color.FloralWhite };
                    break;
                case ESTWRootSignalgruppeType.Wartezeichen:
                    colors = new System.Drawing.Color[] { System.Drawing.Color.FloralWhite};
                    break;
                case ESTWRootSignalgruppeType.Zugdeckungssignal:
                    colors = new System.Drawing.Color[] { System.Drawing.Color.Red, System.Drawing.Color.FloralWhite, System.Drawing.Color.FloralWhite, System.Drawing.Color.Red };
                    break;
                case ESTWRootSignalgruppeType.Zusatzlicht_VS_Wiederholer:
                    colors = new System.Drawing.Color[] { System.Drawing.Color.FloralWhite };
                    break;
                case ESTWRootSignalgruppeType.BUEUeberwachungssignal:
                    colors = new System.Drawing.Color[] { System.Drawing.Color.FloralWhite };
                    break;
                case ESTWRootSignalgruppeType.HLSignal:
                    colors = new System.Drawing.Color[] { System.Drawing.Color.Red, System.Drawing.Color.LimeGreen, System.Drawing.Color.Yellow, System.Drawing.Color.Yellow, System.Drawing.Color.FloralWhite, System.Drawing.Color.FloralWhite, System.Drawing.Color.Yellow, System.Drawing.Color.LimeGreen };
                    break;
                case ESTWRootSignalgruppeType.HLVorsignal:
                    colors = new System.Drawing.Color[] { System.Drawing.Color.Yellow, System.Drawing.Color.LimeGreen };
                    break;
            }
            return colors;
        }
    }
}
