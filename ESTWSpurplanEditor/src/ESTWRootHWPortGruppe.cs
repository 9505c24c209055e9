using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace ESTWSpurplanEditor
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootHWPortGruppe : IValidate, IUniqueID, IUniqueName {

        private object itemField;

        private string idField;

        private string nameField;

        private string channelNameField;

        private HWPortType typeField;

        private bool typeFieldSpecified;

        private HwPortProtokoll protokollField;

        private bool protokollFieldSpecified;

        /// <summary>The input or output details; their class follows Type.</summary>
        [System.Xml.Serialization.XmlElementAttribute("HWAusgang", typeof(ESTWRootHWPortGruppeHWAusgang))]
        [System.Xml.Serialization.XmlElementAttribute("HWEingang", typeof(ESTWRootHWPortGruppeHWEingang))]
        public object Item {
            get { return this.itemField; }
            set { this.itemField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="ID")]
        public string ID {
            get { return this.idField; }
            set { this.idField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Name {
            get { return this.nameField; }
            set { this.nameField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string ChannelName {
            get { return this.channelNameField; }
            set { this.channelNameField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public HWPortType Type {
            get { return this.typeField; }
            set { this.typeField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TypeSpecified {
            get { return this.typeFieldSpecified; }
            set { this.typeFieldSpecified = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public HwPortProtokoll Protokoll {
            get { return this.protokollField; }
            set { this.protokollField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ProtokollSpecified {
            get { return this.protokollFieldSpecified; }
            set { this.protokollFieldSpecified = value; }
        }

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
            if (Form1.EstwExist == false) return false;
            if (string.IsNullOrEmpty(this.Name) || this.Name == "HW_") return false;
            if (this.IsUniqueName(this.Name) == false) return false;
            if (string.IsNullOrEmpty(this.ID)) return false;
            if (this.IsUniqueID() == false) return false;
            // Without a channel the port works only in the stand-alone simulation. The HSI-USB
            // channels are built in; every other channel must be one of the HW-DLLs.
            if (string.IsNullOrEmpty(this.ChannelName) && !Form1.m_estwRoot.ESTWSimulation) return false;
            if (!string.IsNullOrEmpty(this.ChannelName) && !this.ChannelName.StartsWith("HSI-USB ") && !Form1.m_estwRoot.IsChannelNameExist(this.ChannelName)) return false;
            return true;
        }

        public bool IsUniqueName(string strName)
        {
            return Form1.m_estwRoot.IsUniqueName(strName);
        }

        public bool IsUniqueID()
        {
            int result = 0;
            foreach (var elem in Form1.m_estwRoot.AllHWPorts)
            {
                if (elem.ID == this.ID)
                {
                    result++;
                }
            }
            return result <= 1;
        }

        public string CreateHwPortId()
        {
            string result = "HW9999";
            for (int i = 1; i <= 9999; i++)
            {
                int anzahl = 0;
                string tmp = "HW" + i.ToString("0000");
                foreach (var elem in Form1.m_estwRoot.AllHWPorts)
                {
                    if (elem.ID == tmp)
                    {
                        anzahl++;
                    }
                }

                if (anzahl == 0)
                {
                    if (this.ID == null)
                        this.ID = tmp;
                    result = tmp;
                    break;
                }
            }
            return result;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootHWPortGruppeHWEingang {

        private string adresseField;

        private string bitField;

        private string anzEingaengeField;

        private HerstellerID herstellerField;

        private bool herstellerFieldSpecified;

        private string deviceIDField;

        /// <remarks/>
        public string Adresse {
            get { return this.adresseField; }
            set { this.adresseField = value; }
        }

        /// <remarks/>
        public string Bit {
            get { return this.bitField; }
            set { this.bitField = value; }
        }

        /// <remarks/>
        public string AnzEingaenge {
            get { return this.anzEingaengeField; }
            set { this.anzEingaengeField = value; }
        }

        /// <remarks/>
        public HerstellerID Hersteller {
            get { return this.herstellerField; }
            set { this.herstellerField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HerstellerSpecified {
            get { return this.herstellerFieldSpecified; }
            set { this.herstellerFieldSpecified = value; }
        }

        /// <remarks/>
        public string DeviceID {
            get { return this.deviceIDField; }
            set { this.deviceIDField = value; }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootHWPortGruppeHWAusgang {

        private string adresseField;

        private string bitField;

        private string adresse2Field;

        private string bit2Field;

        private string anzAusgaengeField;

        private HWPortWertebereich wertebereichField;

        private bool invertBitStateField;

        private bool invertBitStateFieldSpecified;

        private bool invertBit2StateField;

        private bool invertBit2StateFieldSpecified;

        private HerstellerID herstellerField;

        private bool herstellerFieldSpecified;

        private string deviceIDField;

        private string deviceVersionField;

        private ESTWRootHWPortGruppeHWAusgangStateMapping[] stateMappingField;
        private ESTWRootHWPortGruppeHWAusgangVorAdressierung1 vorAdressierung1Field;
        private ESTWRootHWPortGruppeHWAusgangVorAdressierung2 vorAdressierung2Field;
        private ESTWRootHWPortGruppeHWAusgangVorAdressierung3 vorAdressierung3Field;
        private ESTWRootHWPortGruppeHWAusgangVorAdressierung4 vorAdressierung4Field;
        private ESTWRootHWPortGruppeHWAusgangVorAdressierung5 vorAdressierung5Field;
        private ESTWRootHWPortGruppeHWAusgangVorAdressierung6 vorAdressierung6Field;
        private ESTWRootHWPortGruppeHWAusgangVorAdressierung7 vorAdressierung7Field;
        private ESTWRootHWPortGruppeHWAusgangVorAdressierung8 vorAdressierung8Field;
        private ESTWRootHWPortGruppeHWAusgangVorAdressierung9 vorAdressierung9Field;
        private ESTWRootHWPortGruppeHWAusgangVorAdressierung10 vorAdressierung10Field;
        private ESTWRootHWPortGruppeHWAusgangVorAdressierung11 vorAdressierung11Field;
        private ESTWRootHWPortGruppeHWAusgangVorAdressierung12 vorAdressierung12Field;
        private ESTWRootHWPortGruppeHWAusgangVorAdressierung13 vorAdressierung13Field;
        private ESTWRootHWPortGruppeHWAusgangVorAdressierung14 vorAdressierung14Field;
        private ESTWRootHWPortGruppeHWAusgangVorAdressierung15 vorAdressierung15Field;
        private ESTWRootHWPortGruppeHWAusgangVorAdressierung16 vorAdressierung16Field;
        private ESTWRootHWPortGruppeHWAusgangVorAdressierung17 vorAdressierung17Field;
        private ESTWRootHWPortGruppeHWAusgangVorAdressierung18 vorAdressierung18Field;
        private ESTWRootHWPortGruppeHWAusgangVorAdressierung19 vorAdressierung19Field;
        private ESTWRootHWPortGruppeHWAusgangVorAdressierung20 vorAdressierung20Field;
        private ESTWRootHWPortGruppeHWAusgangVorAdressierung21 vorAdressierung21Field;
        private ESTWRootHWPortGruppeHWAusgangVorAdressierung22 vorAdressierung22Field;
        private ESTWRootHWPortGruppeHWAusgangVorAdressierung23 vorAdressierung23Field;
        private ESTWRootHWPortGruppeHWAusgangVorAdressierung24 vorAdressierung24Field;
        private ESTWRootHWPortGruppeHWAusgangVorAdressierung25 vorAdressierung25Field;
        private ESTWRootHWPortGruppeHWAusgangVorAdressierung26 vorAdressierung26Field;
        private ESTWRootHWPortGruppeHWAusgangVorAdressierung27 vorAdressierung27Field;
        private ESTWRootHWPortGruppeHWAusgangVorAdressierung28 vorAdressierung28Field;
        private ESTWRootHWPortGruppeHWAusgangVorAdressierung29 vorAdressierung29Field;
        private ESTWRootHWPortGruppeHWAusgangVorAdressierung30 vorAdressierung30Field;
        private ESTWRootHWPortGruppeHWAusgangVorAdressierung31 vorAdressierung31Field;

        /// <remarks/>
        public string Adresse {
            get { return this.adresseField; }
            set { this.adresseField = value; }
        }

        /// <remarks/>
        public string Bit {
            get { return this.bitField; }
            set { this.bitField = value; }
        }

        /// <remarks/>
        public string Adresse2 {
            get { return this.adresse2Field; }
            set { this.adresse2Field = value; }
        }

        /// <remarks/>
        public string Bit2 {
            get { return this.bit2Field; }
            set { this.bit2Field = value; }
        }

        /// <remarks/>
        public string AnzAusgaenge {
            get { return this.anzAusgaengeField; }
            set { this.anzAusgaengeField = value; }
        }

        /// <remarks/>
        public HWPortWertebereich Wertebereich {
            get { return this.wertebereichField; }
            set { this.wertebereichField = value; }
        }

        /// <remarks/>
        public bool InvertBitState {
            get { return this.invertBitStateField; }
            set { this.invertBitStateField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InvertBitStateSpecified {
            get { return this.invertBitStateFieldSpecified; }
            set { this.invertBitStateFieldSpecified = value; }
        }

        /// <remarks/>
        public bool InvertBit2State {
            get { return this.invertBit2StateField; }
            set { this.invertBit2StateField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InvertBit2StateSpecified {
            get { return this.invertBit2StateFieldSpecified; }
            set { this.invertBit2StateFieldSpecified = value; }
        }

        /// <remarks/>
        public HerstellerID Hersteller {
            get { return this.herstellerField; }
            set { this.herstellerField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HerstellerSpecified {
            get { return this.herstellerFieldSpecified; }
            set { this.herstellerFieldSpecified = value; }
        }

        /// <remarks/>
        public string DeviceID {
            get { return this.deviceIDField; }
            set { this.deviceIDField = value; }
        }

        /// <remarks/>
        public string DeviceVersion {
            get { return this.deviceVersionField; }
            set { this.deviceVersionField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("StateMapping")]
        public ESTWRootHWPortGruppeHWAusgangStateMapping[] StateMapping {
            get { return this.stateMappingField; }
            set { this.stateMappingField = value; }
        }

        public ESTWRootHWPortGruppeHWAusgangVorAdressierung1 VorAdressierung1 { get { return this.vorAdressierung1Field; } set { this.vorAdressierung1Field = value; } }
        public ESTWRootHWPortGruppeHWAusgangVorAdressierung2 VorAdressierung2 { get { return this.vorAdressierung2Field; } set { this.vorAdressierung2Field = value; } }

        public ESTWRootHWPortGruppeHWAusgangVorAdressierung3 VorAdressierung3 { get { return this.vorAdressierung3Field; } set { this.vorAdressierung3Field = value; } }
        public ESTWRootHWPortGruppeHWAusgangVorAdressierung4 VorAdressierung4 { get { return this.vorAdressierung4Field; } set { this.vorAdressierung4Field = value; } }

        public ESTWRootHWPortGruppeHWAusgangVorAdressierung5 VorAdressierung5 { get { return this.vorAdressierung5Field; } set { this.vorAdressierung5Field = value; } }
        public ESTWRootHWPortGruppeHWAusgangVorAdressierung6 VorAdressierung6 { get { return this.vorAdressierung6Field; } set { this.vorAdressierung6Field = value; } }

        public ESTWRootHWPortGruppeHWAusgangVorAdressierung7 VorAdressierung7 { get { return this.vorAdressierung7Field; } set { this.vorAdressierung7Field = value; } }
        public ESTWRootHWPortGruppeHWAusgangVorAdressierung8 VorAdressierung8 { get { return this.vorAdressierung8Field; } set { this.vorAdressierung8Field = value; } }

        public ESTWRootHWPortGruppeHWAusgangVorAdressierung9 VorAdressierung9 { get { return this.vorAdressierung9Field; } set { this.vorAdressierung9Field = value; } }
        public ESTWRootHWPortGruppeHWAusgangVorAdressierung10 VorAdressierung10 { get { return this.vorAdressierung10Field; } set { this.vorAdressierung10Field = value; } }

        public ESTWRootHWPortGruppeHWAusgangVorAdressierung11 VorAdressierung11 { get { return this.vorAdressierung11Field; } set { this.vorAdressierung11Field = value; } }
        public ESTWRootHWPortGruppeHWAusgangVorAdressierung12 VorAdressierung12 { get { return this.vorAdressierung12Field; } set { this.vorAdressierung12Field = value; } }

        public ESTWRootHWPortGruppeHWAusgangVorAdressierung13 VorAdressierung13 { get { return this.vorAdressierung13Field; } set { this.vorAdressierung13Field = value; } }
        public ESTWRootHWPortGruppeHWAusgangVorAdressierung14 VorAdressierung14 { get { return this.vorAdressierung14Field; } set { this.vorAdressierung14Field = value; } }

        public ESTWRootHWPortGruppeHWAusgangVorAdressierung15 VorAdressierung15 { get { return this.vorAdressierung15Field; } set { this.vorAdressierung15Field = value; } }
        public ESTWRootHWPortGruppeHWAusgangVorAdressierung16 VorAdressierung16 { get { return this.vorAdressierung16Field; } set { this.vorAdressierung16Field = value; } }

        public ESTWRootHWPortGruppeHWAusgangVorAdressierung17 VorAdressierung17 { get { return this.vorAdressierung17Field; } set { this.vorAdressierung17Field = value; } }
        public ESTWRootHWPortGruppeHWAusgangVorAdressierung18 VorAdressierung18 { get { return this.vorAdressierung18Field; } set { this.vorAdressierung18Field = value; } }

        public ESTWRootHWPortGruppeHWAusgangVorAdressierung19 VorAdressierung19 { get { return this.vorAdressierung19Field; } set { this.vorAdressierung19Field = value; } }
        public ESTWRootHWPortGruppeHWAusgangVorAdressierung20 VorAdressierung20 { get { return this.vorAdressierung20Field; } set { this.vorAdressierung20Field = value; } }

        public ESTWRootHWPortGruppeHWAusgangVorAdressierung21 VorAdressierung21 { get { return this.vorAdressierung21Field; } set { this.vorAdressierung21Field = value; } }
        public ESTWRootHWPortGruppeHWAusgangVorAdressierung22 VorAdressierung22 { get { return this.vorAdressierung22Field; } set { this.vorAdressierung22Field = value; } }

        public ESTWRootHWPortGruppeHWAusgangVorAdressierung23 VorAdressierung23 { get { return this.vorAdressierung23Field; } set { this.vorAdressierung23Field = value; } }
        public ESTWRootHWPortGruppeHWAusgangVorAdressierung24 VorAdressierung24 { get { return this.vorAdressierung24Field; } set { this.vorAdressierung24Field = value; } }

        public ESTWRootHWPortGruppeHWAusgangVorAdressierung25 VorAdressierung25 { get { return this.vorAdressierung25Field; } set { this.vorAdressierung25Field = value; } }
        public ESTWRootHWPortGruppeHWAusgangVorAdressierung26 VorAdressierung26 { get { return this.vorAdressierung26Field; } set { this.vorAdressierung26Field = value; } }

        public ESTWRootHWPortGruppeHWAusgangVorAdressierung27 VorAdressierung27 { get { return this.vorAdressierung27Field; } set { this.vorAdressierung27Field = value; } }
        public ESTWRootHWPortGruppeHWAusgangVorAdressierung28 VorAdressierung28 { get { return this.vorAdressierung28Field; } set { this.vorAdressierung28Field = value; } }

        public ESTWRootHWPortGruppeHWAusgangVorAdressierung29 VorAdressierung29 { get { return this.vorAdressierung29Field; } set { this.vorAdressierung29Field = value; } }
        public ESTWRootHWPortGruppeHWAusgangVorAdressierung30 VorAdressierung30 { get { return this.vorAdressierung30Field; } set { this.vorAdressierung30Field = value; } }

        public ESTWRootHWPortGruppeHWAusgangVorAdressierung31 VorAdressierung31 { get { return this.vorAdressierung31Field; } set { this.vorAdressierung31Field = value; } }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootHWPortGruppeHWAusgangStateMapping {

        private string stateField;

        private string valueField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string State {
            get { return this.stateField; }
            set { this.stateField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get { return this.valueField; }
            set { this.valueField = value; }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootHWPortGruppeHWAusgangVorAdressierung1 {
        private string adresseField;
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Adresse { get { return this.adresseField; } set { this.adresseField = value; } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootHWPortGruppeHWAusgangVorAdressierung2 {
        private string adresseField;
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Adresse { get { return this.adresseField; } set { this.adresseField = value; } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootHWPortGruppeHWAusgangVorAdressierung3 {
        private string adresseField;
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Adresse { get { return this.adresseField; } set { this.adresseField = value; } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootHWPortGruppeHWAusgangVorAdressierung4 {
        private string adresseField;
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Adresse { get { return this.adresseField; } set { this.adresseField = value; } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootHWPortGruppeHWAusgangVorAdressierung5 {
        private string adresseField;
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Adresse { get { return this.adresseField; } set { this.adresseField = value; } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootHWPortGruppeHWAusgangVorAdressierung6 {
        private string adresseField;
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Adresse { get { return this.adresseField; } set { this.adresseField = value; } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootHWPortGruppeHWAusgangVorAdressierung7 {
        private string adresseField;
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Adresse { get { return this.adresseField; } set { this.adresseField = value; } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootHWPortGruppeHWAusgangVorAdressierung8 {
        private string adresseField;
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Adresse { get { return this.adresseField; } set { this.adresseField = value; } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootHWPortGruppeHWAusgangVorAdressierung9 {
        private string adresseField;
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Adresse { get { return this.adresseField; } set { this.adresseField = value; } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootHWPortGruppeHWAusgangVorAdressierung10 {
        private string adresseField;
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Adresse { get { return this.adresseField; } set { this.adresseField = value; } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootHWPortGruppeHWAusgangVorAdressierung11 {
        private string adresseField;
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Adresse { get { return this.adresseField; } set { this.adresseField = value; } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootHWPortGruppeHWAusgangVorAdressierung12 {
        private string adresseField;
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Adresse { get { return this.adresseField; } set { this.adresseField = value; } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootHWPortGruppeHWAusgangVorAdressierung13 {
        private string adresseField;
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Adresse { get { return this.adresseField; } set { this.adresseField = value; } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootHWPortGruppeHWAusgangVorAdressierung14 {
        private string adresseField;
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Adresse { get { return this.adresseField; } set { this.adresseField = value; } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootHWPortGruppeHWAusgangVorAdressierung15 {
        private string adresseField;
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Adresse { get { return this.adresseField; } set { this.adresseField = value; } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootHWPortGruppeHWAusgangVorAdressierung16 {
        private string adresseField;
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Adresse { get { return this.adresseField; } set { this.adresseField = value; } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootHWPortGruppeHWAusgangVorAdressierung17 {
        private string adresseField;
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Adresse { get { return this.adresseField; } set { this.adresseField = value; } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootHWPortGruppeHWAusgangVorAdressierung18 {
        private string adresseField;
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Adresse { get { return this.adresseField; } set { this.adresseField = value; } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootHWPortGruppeHWAusgangVorAdressierung19 {
        private string adresseField;
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Adresse { get { return this.adresseField; } set { this.adresseField = value; } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootHWPortGruppeHWAusgangVorAdressierung20 {
        private string adresseField;
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Adresse { get { return this.adresseField; } set { this.adresseField = value; } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootHWPortGruppeHWAusgangVorAdressierung21 {
        private string adresseField;
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Adresse { get { return this.adresseField; } set { this.adresseField = value; } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootHWPortGruppeHWAusgangVorAdressierung22 {
        private string adresseField;
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Adresse { get { return this.adresseField; } set { this.adresseField = value; } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootHWPortGruppeHWAusgangVorAdressierung23 {
        private string adresseField;
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Adresse { get { return this.adresseField; } set { this.adresseField = value; } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootHWPortGruppeHWAusgangVorAdressierung24 {
        private string adresseField;
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Adresse { get { return this.adresseField; } set { this.adresseField = value; } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootHWPortGruppeHWAusgangVorAdressierung25 {
        private string adresseField;
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Adresse { get { return this.adresseField; } set { this.adresseField = value; } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootHWPortGruppeHWAusgangVorAdressierung26 {
        private string adresseField;
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Adresse { get { return this.adresseField; } set { this.adresseField = value; } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootHWPortGruppeHWAusgangVorAdressierung27 {
        private string adresseField;
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Adresse { get { return this.adresseField; } set { this.adresseField = value; } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootHWPortGruppeHWAusgangVorAdressierung28 {
        private string adresseField;
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Adresse { get { return this.adresseField; } set { this.adresseField = value; } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootHWPortGruppeHWAusgangVorAdressierung29 {
        private string adresseField;
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Adresse { get { return this.adresseField; } set { this.adresseField = value; } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootHWPortGruppeHWAusgangVorAdressierung30 {
        private string adresseField;
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Adresse { get { return this.adresseField; } set { this.adresseField = value; } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootHWPortGruppeHWAusgangVorAdressierung31 {
        private string adresseField;
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Adresse { get { return this.adresseField; } set { this.adresseField = value; } }
    }
}
