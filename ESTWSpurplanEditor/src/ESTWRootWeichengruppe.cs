using System;
using System.Drawing;
using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace ESTWSpurplanEditor
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class ESTWRootWeichengruppe : IValidate, IUniqueName, IUniqueStellbefehl, IUniqueHwPort, IRemoveNextGruppe, IIconSelection, IUniqueID,
        INextGruppe1, INextGruppe2, INextGruppe3, INextGruppe4, INextGruppe5, INextGruppe6, INextGruppe7, INextGruppe8, INextGruppe9, INextGruppe10, INextGruppe11, INextGruppe12, INextGruppe13, INextGruppe14, INextGruppe15, INextGruppe16, INextGruppe17, INextGruppe18, INextGruppe19, INextGruppe20, INextGruppe21, INextGruppe22, INextGruppe23, INextGruppe24,
        INextGruppe25, INextGruppe26, INextGruppe27, INextGruppe28, INextGruppe29, INextGruppe30, INextGruppe31, INextGruppe32, INextGruppe33, INextGruppe34, INextGruppe35, INextGruppe36, INextGruppe37, INextGruppe38, INextGruppe39, INextGruppe40, INextGruppe41, INextGruppe42, INextGruppe43, INextGruppe44, INextGruppe45, INextGruppe46, INextGruppe47, INextGruppe48
    {
        private string gleisfreimeldungField;

        private string hWPortField;

        private string hWPortEndlageLinksKreuzungPosErreichtField;

        private string hWPortRechtsAbzweigPosErreichtField;

        private string weichenabhaengigkeitField;

        private ESTWRootWeichengruppeVorzugslage abhaengigkeitsStellungField;

        private bool abhaengigkeitsStellungFieldSpecified;

        private ESTWRootWeichengruppeVorzugslage vorzugslageField;

        private bool vorzugslageFieldSpecified;

        private ESTWRootWeichengruppeVorzugslage vorzugslageCdBField;

        private bool vorzugslageCdBFieldSpecified;

        private string maxStellzeitField;

        private string kmhMaxGeradeField;

        private string kmhMaxAbzweigField;

        private string gleislaengeField;

        private GleisParameterLoksteuerung lOKSteuerungField;

        /// <summary>NextGruppe1..48, then NextGruppeSchlitten1 and 2: ConnectionPoint cp is slot (int)cp.</summary>
        private NextGruppeType[] nextGruppeField = new NextGruppeType[50];

        private ESTWRootWeichengruppeType typeField;

        private string idField;

        private string nameField;

        private string stellbefehlField;

        private ESTWRootPrellbockgruppeEinbaurichtung einbaurichtungField;

        private string crossingSwitchtypeField;

        private string eKWTypeField;

        private string driveCountField;

        private bool isSelbstblockField;

        private bool isStreckeField;

        private bool supportGFMStrang1Field;

        private bool supportGFMStrang2Field;

        private bool supportGFMStrang3Field;

        private bool supportGFMStrang4Field;

        private bool supportGFMWeichenSpitzeField;

        private bool supportGFMWeichenVorMittellageField;

        private bool supportGFMWeichenVorSchenkelLinksField;

        private bool supportGFMWeichenVorSchenkelRechtsField;

        private bool showWeichenVorspitzeGFMSymbolField;

        private bool showWeichenVorMittellageGFMSymbolField;

        private bool showWeichenVorSchenkel1GFMSymbolField;

        private bool showWeichenVorSchenkel2GFMSymbolField;

        private bool showWeichenVorSchenkel3GFMSymbolField;

        private bool showWeichenVorSchenkel4GFMSymbolField;

        private bool showWeichenVorSchenkelLinksGFMSymbolField;

        private bool showWeichenVorSchenkelRechtsGFMSymbolField;

        public ESTWRootWeichengruppe()
        {
            this.einbaurichtungField = ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "IDREF")]
        public string Gleisfreimeldung
        {
            get { return this.gleisfreimeldungField; }
            set { this.gleisfreimeldungField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "IDREF")]
        public string HWPort
        {
            get { return this.hWPortField; }
            set { this.hWPortField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "IDREF")]
        public string HWPortEndlageLinksKreuzungPosErreicht
        {
            get { return this.hWPortEndlageLinksKreuzungPosErreichtField; }
            set { this.hWPortEndlageLinksKreuzungPosErreichtField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "IDREF")]
        public string HWPortRechtsAbzweigPosErreicht
        {
            get { return this.hWPortRechtsAbzweigPosErreichtField; }
            set { this.hWPortRechtsAbzweigPosErreichtField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "IDREF")]
        public string Weichenabhaengigkeit
        {
            get { return this.weichenabhaengigkeitField; }
            set { this.weichenabhaengigkeitField = value; }
        }

        /// <remarks/>
        public ESTWRootWeichengruppeVorzugslage AbhaengigkeitsStellung
        {
            get { return this.abhaengigkeitsStellungField; }
            set { this.abhaengigkeitsStellungField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AbhaengigkeitsStellungSpecified
        {
            get { return this.abhaengigkeitsStellungFieldSpecified; }
            set { this.abhaengigkeitsStellungFieldSpecified = value; }
        }

        /// <remarks/>
        public ESTWRootWeichengruppeVorzugslage Vorzugslage
        {
            get { return this.vorzugslageField; }
            set { this.vorzugslageField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VorzugslageSpecified
        {
            get { return this.vorzugslageFieldSpecified; }
            set { this.vorzugslageFieldSpecified = value; }
        }

        /// <remarks/>
        public ESTWRootWeichengruppeVorzugslage VorzugslageCdB
        {
            get { return this.vorzugslageCdBField; }
            set { this.vorzugslageCdBField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VorzugslageCdBSpecified
        {
            get { return this.vorzugslageCdBFieldSpecified; }
            set { this.vorzugslageCdBFieldSpecified = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "nonNegativeInteger")]
        public string MaxStellzeit
        {
            get { return this.maxStellzeitField; }
            set { this.maxStellzeitField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "nonNegativeInteger")]
        public string KmhMaxGerade
        {
            get { return this.kmhMaxGeradeField; }
            set { this.kmhMaxGeradeField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "nonNegativeInteger")]
        public string KmhMaxAbzweig
        {
            get { return this.kmhMaxAbzweigField; }
            set { this.kmhMaxAbzweigField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "nonNegativeInteger")]
        public string Gleislaenge
        {
            get { return this.gleislaengeField; }
            set { this.gleislaengeField = value; }
        }

        /// <remarks/>
        public GleisParameterLoksteuerung LOKSteuerung
        {
            get { return this.lOKSteuerungField; }
            set { this.lOKSteuerungField = value; }
        }

        public NextGruppeType NextGruppe1 { get { return this.nextGruppeField[0]; } set { this.nextGruppeField[0] = value; } }
        public NextGruppeType NextGruppe2 { get { return this.nextGruppeField[1]; } set { this.nextGruppeField[1] = value; } }
        public NextGruppeType NextGruppe3 { get { return this.nextGruppeField[2]; } set { this.nextGruppeField[2] = value; } }
        public NextGruppeType NextGruppe4 { get { return this.nextGruppeField[3]; } set { this.nextGruppeField[3] = value; } }
        public NextGruppeType NextGruppe5 { get { return this.nextGruppeField[4]; } set { this.nextGruppeField[4] = value; } }
        public NextGruppeType NextGruppe6 { get { return this.nextGruppeField[5]; } set { this.nextGruppeField[5] = value; } }
        public NextGruppeType NextGruppe7 { get { return this.nextGruppeField[6]; } set { this.nextGruppeField[6] = value; } }
        public NextGruppeType NextGruppe8 { get { return this.nextGruppeField[7]; } set { this.nextGruppeField[7] = value; } }
        public NextGruppeType NextGruppe9 { get { return this.nextGruppeField[8]; } set { this.nextGruppeField[8] = value; } }
        public NextGruppeType NextGruppe10 { get { return this.nextGruppeField[9]; } set { this.nextGruppeField[9] = value; } }
        public NextGruppeType NextGruppe11 { get { return this.nextGruppeField[10]; } set { this.nextGruppeField[10] = value; } }
        public NextGruppeType NextGruppe12 { get { return this.nextGruppeField[11]; } set { this.nextGruppeField[11] = value; } }
        public NextGruppeType NextGruppe13 { get { return this.nextGruppeField[12]; } set { this.nextGruppeField[12] = value; } }
        public NextGruppeType NextGruppe14 { get { return this.nextGruppeField[13]; } set { this.nextGruppeField[13] = value; } }
        public NextGruppeType NextGruppe15 { get { return this.nextGruppeField[14]; } set { this.nextGruppeField[14] = value; } }
        public NextGruppeType NextGruppe16 { get { return this.nextGruppeField[15]; } set { this.nextGruppeField[15] = value; } }
        public NextGruppeType NextGruppe17 { get { return this.nextGruppeField[16]; } set { this.nextGruppeField[16] = value; } }
        public NextGruppeType NextGruppe18 { get { return this.nextGruppeField[17]; } set { this.nextGruppeField[17] = value; } }
        public NextGruppeType NextGruppe19 { get { return this.nextGruppeField[18]; } set { this.nextGruppeField[18] = value; } }
        public NextGruppeType NextGruppe20 { get { return this.nextGruppeField[19]; } set { this.nextGruppeField[19] = value; } }
        public NextGruppeType NextGruppe21 { get { return this.nextGruppeField[20]; } set { this.nextGruppeField[20] = value; } }
        public NextGruppeType NextGruppe22 { get { return this.nextGruppeField[21]; } set { this.nextGruppeField[21] = value; } }
        public NextGruppeType NextGruppe23 { get { return this.nextGruppeField[22]; } set { this.nextGruppeField[22] = value; } }
        public NextGruppeType NextGruppe24 { get { return this.nextGruppeField[23]; } set { this.nextGruppeField[23] = value; } }
        public NextGruppeType NextGruppe25 { get { return this.nextGruppeField[24]; } set { this.nextGruppeField[24] = value; } }
        public NextGruppeType NextGruppe26 { get { return this.nextGruppeField[25]; } set { this.nextGruppeField[25] = value; } }
        public NextGruppeType NextGruppe27 { get { return this.nextGruppeField[26]; } set { this.nextGruppeField[26] = value; } }
        public NextGruppeType NextGruppe28 { get { return this.nextGruppeField[27]; } set { this.nextGruppeField[27] = value; } }
        public NextGruppeType NextGruppe29 { get { return this.nextGruppeField[28]; } set { this.nextGruppeField[28] = value; } }
        public NextGruppeType NextGruppe30 { get { return this.nextGruppeField[29]; } set { this.nextGruppeField[29] = value; } }
        public NextGruppeType NextGruppe31 { get { return this.nextGruppeField[30]; } set { this.nextGruppeField[30] = value; } }
        public NextGruppeType NextGruppe32 { get { return this.nextGruppeField[31]; } set { this.nextGruppeField[31] = value; } }
        public NextGruppeType NextGruppe33 { get { return this.nextGruppeField[32]; } set { this.nextGruppeField[32] = value; } }
        public NextGruppeType NextGruppe34 { get { return this.nextGruppeField[33]; } set { this.nextGruppeField[33] = value; } }
        public NextGruppeType NextGruppe35 { get { return this.nextGruppeField[34]; } set { this.nextGruppeField[34] = value; } }
        public NextGruppeType NextGruppe36 { get { return this.nextGruppeField[35]; } set { this.nextGruppeField[35] = value; } }
        public NextGruppeType NextGruppe37 { get { return this.nextGruppeField[36]; } set { this.nextGruppeField[36] = value; } }
        public NextGruppeType NextGruppe38 { get { return this.nextGruppeField[37]; } set { this.nextGruppeField[37] = value; } }
        public NextGruppeType NextGruppe39 { get { return this.nextGruppeField[38]; } set { this.nextGruppeField[38] = value; } }
        public NextGruppeType NextGruppe40 { get { return this.nextGruppeField[39]; } set { this.nextGruppeField[39] = value; } }
        public NextGruppeType NextGruppe41 { get { return this.nextGruppeField[40]; } set { this.nextGruppeField[40] = value; } }
        public NextGruppeType NextGruppe42 { get { return this.nextGruppeField[41]; } set { this.nextGruppeField[41] = value; } }
        public NextGruppeType NextGruppe43 { get { return this.nextGruppeField[42]; } set { this.nextGruppeField[42] = value; } }
        public NextGruppeType NextGruppe44 { get { return this.nextGruppeField[43]; } set { this.nextGruppeField[43] = value; } }
        public NextGruppeType NextGruppe45 { get { return this.nextGruppeField[44]; } set { this.nextGruppeField[44] = value; } }
        public NextGruppeType NextGruppe46 { get { return this.nextGruppeField[45]; } set { this.nextGruppeField[45] = value; } }
        public NextGruppeType NextGruppe47 { get { return this.nextGruppeField[46]; } set { this.nextGruppeField[46] = value; } }
        public NextGruppeType NextGruppe48 { get { return this.nextGruppeField[47]; } set { this.nextGruppeField[47] = value; } }
        public NextGruppeType NextGruppeSchlitten1 { get { return this.nextGruppeField[48]; } set { this.nextGruppeField[48] = value; } }
        public NextGruppeType NextGruppeSchlitten2 { get { return this.nextGruppeField[49]; } set { this.nextGruppeField[49] = value; } }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public ESTWRootWeichengruppeType Type
        {
            get { return this.typeField; }
            set { this.typeField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "ID")]
        public string ID
        {
            get { return this.idField; }
            set { this.idField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Name
        {
            get { return this.nameField; }
            set { this.nameField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Stellbefehl
        {
            get { return this.stellbefehlField; }
            set { this.stellbefehlField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public ESTWRootPrellbockgruppeEinbaurichtung Einbaurichtung
        {
            get { return this.einbaurichtungField; }
            set { this.einbaurichtungField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string CrossingSwitchtype
        {
            get { return this.crossingSwitchtypeField; }
            set { this.crossingSwitchtypeField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string EKWType
        {
            get { return this.eKWTypeField; }
            set { this.eKWTypeField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string DriveCount
        {
            get { return this.driveCountField; }
            set { this.driveCountField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool IsSelbstblock
        {
            get { return this.isSelbstblockField; }
            set { this.isSelbstblockField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool IsStrecke
        {
            get { return this.isStreckeField; }
            set { this.isStreckeField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool SupportGFMStrang1
        {
            get { return this.supportGFMStrang1Field; }
            set { this.supportGFMStrang1Field = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool SupportGFMStrang2
        {
            get { return this.supportGFMStrang2Field; }
            set { this.supportGFMStrang2Field = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool SupportGFMStrang3
        {
            get { return this.supportGFMStrang3Field; }
            set { this.supportGFMStrang3Field = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool SupportGFMStrang4
        {
            get { return this.supportGFMStrang4Field; }
            set { this.supportGFMStrang4Field = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool SupportGFMWeichenSpitze
        {
            get { return this.supportGFMWeichenSpitzeField; }
            set { this.supportGFMWeichenSpitzeField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool SupportGFMWeichenVorMittellage
        {
            get { return this.supportGFMWeichenVorMittellageField; }
            set { this.supportGFMWeichenVorMittellageField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool SupportGFMWeichenVorSchenkelLinks
        {
            get { return this.supportGFMWeichenVorSchenkelLinksField; }
            set { this.supportGFMWeichenVorSchenkelLinksField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool SupportGFMWeichenVorSchenkelRechts
        {
            get { return this.supportGFMWeichenVorSchenkelRechtsField; }
            set { this.supportGFMWeichenVorSchenkelRechtsField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool ShowWeichenVorspitzeGFMSymbol
        {
            get { return this.showWeichenVorspitzeGFMSymbolField; }
            set { this.showWeichenVorspitzeGFMSymbolField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool ShowWeichenVorMittellageGFMSymbol
        {
            get { return this.showWeichenVorMittellageGFMSymbolField; }
            set { this.showWeichenVorMittellageGFMSymbolField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool ShowWeichenVorSchenkel1GFMSymbol
        {
            get { return this.showWeichenVorSchenkel1GFMSymbolField; }
            set { this.showWeichenVorSchenkel1GFMSymbolField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool ShowWeichenVorSchenkel2GFMSymbol
        {
            get { return this.showWeichenVorSchenkel2GFMSymbolField; }
            set { this.showWeichenVorSchenkel2GFMSymbolField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool ShowWeichenVorSchenkel3GFMSymbol
        {
            get { return this.showWeichenVorSchenkel3GFMSymbolField; }
            set { this.showWeichenVorSchenkel3GFMSymbolField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool ShowWeichenVorSchenkel4GFMSymbol
        {
            get { return this.showWeichenVorSchenkel4GFMSymbolField; }
            set { this.showWeichenVorSchenkel4GFMSymbolField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool ShowWeichenVorSchenkelLinksGFMSymbol
        {
            get { return this.showWeichenVorSchenkelLinksGFMSymbolField; }
            set { this.showWeichenVorSchenkelLinksGFMSymbolField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool ShowWeichenVorSchenkelRechtsGFMSymbol
        {
            get { return this.showWeichenVorSchenkelRechtsGFMSymbolField; }
            set { this.showWeichenVorSchenkelRechtsGFMSymbolField = value; }
        }

        /// <summary>
        /// Empties the slot joined at vbtyp and unlinks the neighbour it named from this group.
        /// </summary>
        public void RemoveNextGruppe(ConnectionPoint vbtyp, Form1 form1)
        {
            if ((int)vbtyp < 0 || (int)vbtyp >= this.nextGruppeField.Length)
            {
                return;
            }
            NextGruppeType ngrpTmp = this.nextGruppeField[(int)vbtyp];
            this.nextGruppeField[(int)vbtyp] = null;
            if ((ngrpTmp != null) && (!string.IsNullOrEmpty(ngrpTmp.Item)))
            {
                IRemoveNextGruppe objNextObj = Form1.m_estwRoot.GetObjFRomId(ngrpTmp.Item) as IRemoveNextGruppe;
                if (objNextObj != null)
                {
                    form1.RemoveConnection(objNextObj, ngrpTmp.VerbindungMit);
                }
            }
        }

        /// <summary>
        /// Creates a new, unused Weichengruppen-ID
        /// </summary>
        public string CreateWeichenId()
        {
            string strWeichenId = "W999";
            for (int schleife = 1; schleife <= 999; schleife++)
            {
                int cnt = 0;
                string strGrId = "W" + schleife.ToString("000");
                for (int i = 0; i < Form1.m_estwRoot.AllWeichengruppen.Length; i++)
                {
                    if (Form1.m_estwRoot.AllWeichengruppen[i].ID == strGrId)
                    {
                        cnt++;
                    }
                }
                if (cnt == 0)
                {
                    if (this.ID == null)
                    {
                        this.ID = strGrId;
                    }
                    strWeichenId = strGrId;
                    break;
                }
            }
            return strWeichenId;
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
            if (string.IsNullOrEmpty(Name)) return false;
            if (IsUniqueName(Name) == false) return false;
            if (string.IsNullOrEmpty(ID)) return false;
            if (IsUniqueID() == false) return false;
            if (string.IsNullOrEmpty(Stellbefehl)) return false;
            if (Stellbefehl != Stellbefehl.ToUpper()) return false;
            if (IsUniqueStellbefehl(Stellbefehl) == false) return false;
            if (Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Undefined) return false;
            // A plain crossing has no drive: no port, no position, no switching time.
            if (Type != ESTWRootWeichengruppeType.Kreuzung)
            {
                if (string.IsNullOrEmpty(HWPort)) return false;
                if (MaxStellzeit == null || IsValidMaxStellzeit(MaxStellzeit) == false) return false;
                if (KmhMaxAbzweig == null || IsValidKmhMax(KmhMaxAbzweig) == false) return false;
                if (VorzugslageSpecified && Array.IndexOf(GetAllStates(), Vorzugslage.ToString()) < 0) return false;
            }
            if (HWPort != null && (Form1.m_estwRoot.FindHwPort(HWPort) < 0 || IsUniqueHwPort(HWPort) == false)) return false;
            if (HWPortEndlageLinksKreuzungPosErreicht != null && (Form1.m_estwRoot.FindHwPort(HWPortEndlageLinksKreuzungPosErreicht) < 0 || IsUniqueHwPort(HWPortEndlageLinksKreuzungPosErreicht) == false)) return false;
            if (HWPortRechtsAbzweigPosErreicht != null && (Form1.m_estwRoot.FindHwPort(HWPortRechtsAbzweigPosErreicht) < 0 || IsUniqueHwPort(HWPortRechtsAbzweigPosErreicht) == false)) return false;
            if (Gleisfreimeldung != null && Form1.m_estwRoot.FindGfmGruppe(Gleisfreimeldung) < 0) return false;
            // The GFM symbols of the Lupe need the GFM group.
            if (Gleisfreimeldung == null && (SupportGFMWeichenSpitze || SupportGFMWeichenVorSchenkelLinks || SupportGFMWeichenVorSchenkelRechts || SupportGFMWeichenVorMittellage
                || SupportGFMStrang1 || SupportGFMStrang2 || SupportGFMStrang3 || SupportGFMStrang4)) return false;
            if (Gleislaenge == null || IsValidGleisLength(Gleislaenge) == false) return false;
            if (KmhMaxGerade == null || IsValidKmhMax(KmhMaxGerade) == false) return false;
            if (Type == ESTWRootWeichengruppeType.Kreuzungsweiche)
            {
                if (string.IsNullOrEmpty(CrossingSwitchtype)) return false;
                if (CrossingSwitchtype.ToLower() != KreuzungsweichenTyp.DKW.ToString().ToLower() && string.IsNullOrEmpty(EKWType)) return false;
                if (VorzugslageCdBSpecified && Array.IndexOf(GetAllStates(), VorzugslageCdB.ToString()) < 0) return false;
            }
            if (Type == ESTWRootWeichengruppeType.Gleissperre && !string.IsNullOrEmpty(Weichenabhaengigkeit))
            {
                int nIndex = Form1.m_estwRoot.FindWeiche(Weichenabhaengigkeit);
                if (nIndex < 0) return false;
                if (!AbhaengigkeitsStellungSpecified) return false;
                if (Array.IndexOf(Form1.m_estwRoot.AllWeichengruppen[nIndex].GetAllStates(), AbhaengigkeitsStellung.ToString()) < 0) return false;
            }
            // Every connection point of the type must be joined, to a group that exists.
            int nRequired = 0;
            if (Type == ESTWRootWeichengruppeType.Weiche) nRequired = 3;
            else if (Type == ESTWRootWeichengruppeType.Dreiwegeweiche || Type == ESTWRootWeichengruppeType.Kreuzung || Type == ESTWRootWeichengruppeType.Kreuzungsweiche) nRequired = 4;
            else if (Type == ESTWRootWeichengruppeType.Gleissperre) nRequired = 2;
            for (int i = 0; i < this.nextGruppeField.Length; i++)
            {
                if (this.nextGruppeField[i] == null && i < nRequired) return false;
                if (this.nextGruppeField[i] != null && IsValidNextGruppe(this.nextGruppeField[i]) == false) return false;
            }
            return true;
        }

        private static bool IsValidNextGruppe(NextGruppeType ng)
        {
            switch (ng.ItemElementName)
            {
                case ItemChoiceType.BahnuebergangsgruppeREF: return ng.Item != null && Form1.m_estwRoot.FindBahnuebergangGruppe(ng.Item) >= 0;
                case ItemChoiceType.FahrstrassengruppeREF: return ng.Item != null && Form1.m_estwRoot.FindFahrstrGruppe(ng.Item) >= 0;
                case ItemChoiceType.GleisgruppeREF: return ng.Item != null && Form1.m_estwRoot.FindGleisGruppe(ng.Item) >= 0;
                case ItemChoiceType.GleiskontaktREF: return ng.Item != null && Form1.m_estwRoot.FindGleiskontaktGruppe(ng.Item) >= 0;
                case ItemChoiceType.PrellbockREF: return ng.Item != null && Form1.m_estwRoot.FindPrellbockGruppe(ng.Item) >= 0;
                case ItemChoiceType.RichtungswechselREF: return ng.Item != null && Form1.m_estwRoot.FindRichtungswechselGruppe(ng.Item) >= 0;
                case ItemChoiceType.SchaltmittelREF: return ng.Item != null && Form1.m_estwRoot.FindSchaltmittelGruppe(ng.Item) >= 0;
                case ItemChoiceType.StreckengruppeREF: return ng.Item != null && Form1.m_estwRoot.FindStreckenGruppe(ng.Item) >= 0;
                case ItemChoiceType.WeichengruppeREF: return ng.Item != null && Form1.m_estwRoot.FindWeiche(ng.Item) >= 0;
                default: return true;
            }
        }

        /// <summary>A length in whole units, n >= 0.</summary>
        public static bool IsValidGleisLength(string p)
        {
            return IsValidMaxStellzeit(p);
        }

        /// <summary>A speed in km/h, n >= 0.</summary>
        public static bool IsValidKmhMax(string strKmhMax)
        {
            return IsValidMaxStellzeit(strKmhMax);
        }

        /// <summary>A switching time, n >= 0.</summary>
        public static bool IsValidMaxStellzeit(string strMaxStellzeit)
        {
            if (strMaxStellzeit == null)
            {
                throw new System.ArgumentNullException();
            }
            int value;
            return int.TryParse(strMaxStellzeit, out value) && value >= 0;
        }

        public bool IsUniqueName(string strName)
        {
            return Form1.m_estwRoot.IsUniqueName(strName);
        }

        public bool IsUniqueStellbefehl(string strStellbefehl)
        {
            return Form1.m_estwRoot.IsUniqueStellbefehl(strStellbefehl);
        }

        public bool IsUniqueHwPort(string strHwPort)
        {
            return Form1.m_estwRoot.IsUniqueHwPort(strHwPort);
        }

        /// <summary>The drive is an output; the two end-position reports are inputs.</summary>
        public bool IsEingang(string strHwPort)
        {
            return strHwPort != null && (strHwPort == HWPortEndlageLinksKreuzungPosErreicht || strHwPort == HWPortRechtsAbzweigPosErreicht);
        }

        public bool IsUniqueID()
        {
            int counter = 0;
            foreach (ESTWRootWeichengruppe grp in Form1.m_estwRoot.AllWeichengruppen)
            {
                if (grp.ID == this.ID)
                {
                    counter++;
                }
            }
            return counter <= 1;
        }

        public bool IsChangeable()
        {
            return true;
        }

        [System.Xml.Serialization.XmlIgnore()]
        public ESTWRootPrellbockgruppeEinbaurichtung ChangeIcon
        {
            get { return Einbaurichtung; }
            set { Einbaurichtung = value; }
        }

        /// <summary>
        /// The positions a route, flank protection or preferred position may ask for. A crossing
        /// (switch) is set per drive (Weichenantrieb), so it has the two positions of each drive.
        /// </summary>
        public string[] GetAllStates()
        {
            switch (Type)
            {
                case ESTWRootWeichengruppeType.Dreiwegeweiche:
                    return new string[] { ESTWRootWeichengruppeVorzugslage.Rechtslage.ToString(), ESTWRootWeichengruppeVorzugslage.Linkslage.ToString(), ESTWRootWeichengruppeVorzugslage.Mittellage.ToString() };
                case ESTWRootWeichengruppeType.Gleissperre:
                    return new string[] { ESTWRootWeichengruppeVorzugslage.GS_aufgelegt.ToString(), ESTWRootWeichengruppeVorzugslage.GS_abgelegt.ToString() };
                case ESTWRootWeichengruppeType.Drehscheibe:
                case ESTWRootWeichengruppeType.Schiebebuehne:
                    int nCount = (Type == ESTWRootWeichengruppeType.Drehscheibe) ? 24 : 12;
                    string[] positions = new string[nCount];
                    for (int i = 0; i < nCount; i++)
                    {
                        positions[i] = (ESTWRootWeichengruppeVorzugslage.Verfahrposition1 + i).ToString();
                    }
                    return positions;
                default:
                    return new string[] { ESTWRootWeichengruppeVorzugslage.Rechtslage.ToString(), ESTWRootWeichengruppeVorzugslage.Linkslage.ToString() };
            }
        }

        /// <summary>The directions a route can pass the group in, from its connection points.</summary>
        public string[] GetAllVerwendungsrichtung()
        {
            ESTWRootPrellbockgruppeEinbaurichtung[] richtungen;
            switch (Type)
            {
                case ESTWRootWeichengruppeType.Weiche:
                    richtungen = new ESTWRootPrellbockgruppeEinbaurichtung[] { ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2, ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1, ESTWRootPrellbockgruppeEinbaurichtung.Item1nach3, ESTWRootPrellbockgruppeEinbaurichtung.Item3nach1 };
                    break;
                case ESTWRootWeichengruppeType.Dreiwegeweiche:
                    richtungen = new ESTWRootPrellbockgruppeEinbaurichtung[] { ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2, ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1, ESTWRootPrellbockgruppeEinbaurichtung.Item1nach3, ESTWRootPrellbockgruppeEinbaurichtung.Item3nach1, ESTWRootPrellbockgruppeEinbaurichtung.Item1nach4, ESTWRootPrellbockgruppeEinbaurichtung.Item4nach1 };
                    break;
                case ESTWRootWeichengruppeType.Kreuzung:
                    richtungen = new ESTWRootPrellbockgruppeEinbaurichtung[] { ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2, ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1, ESTWRootPrellbockgruppeEinbaurichtung.Item3nach4, ESTWRootPrellbockgruppeEinbaurichtung.Item4nach3 };
                    break;
                case ESTWRootWeichengruppeType.Kreuzungsweiche:
                    richtungen = new ESTWRootPrellbockgruppeEinbaurichtung[] { ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2, ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1, ESTWRootPrellbockgruppeEinbaurichtung.Item1nach3, ESTWRootPrellbockgruppeEinbaurichtung.Item3nach1,
                        ESTWRootPrellbockgruppeEinbaurichtung.Item3nach4, ESTWRootPrellbockgruppeEinbaurichtung.Item4nach3, ESTWRootPrellbockgruppeEinbaurichtung.Item2nach4, ESTWRootPrellbockgruppeEinbaurichtung.Item4nach2 };
                    break;
                default:
                    richtungen = new ESTWRootPrellbockgruppeEinbaurichtung[] { ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2, ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1 };
                    break;
            }
            return Array.ConvertAll(richtungen, r => r.ToString());
        }

        /// <summary>The default output value of each state of the HW port: its own number.</summary>
        public uint[] GetDefaultValues()
        {
            uint[] ret = new uint[32];
            for (uint i = 0; i < ret.Length; i++)
            {
                ret[i] = i;
            }
            return ret;
        }

        public System.Drawing.Color[] GetDefaultColors()
        {
            return new System.Drawing.Color[] { System.Drawing.Color.Red, System.Drawing.Color.LimeGreen, System.Drawing.Color.Yellow, System.Drawing.Color.Orange };
        }

        /// <summary>
        /// The picture of a switch position. Crossing switches are drawn as DKW or as EKW with
        /// branch A or B (strDrive, the drive count, follows from the position).
        /// </summary>
        public System.Drawing.Bitmap GetStatePicture(ESTWRootWeichengruppeVorzugslage lage, string strDrive, string strEkw, string strCrossing)
        {
            bool bEkw = strCrossing != null && strCrossing.ToLower() == KreuzungsweichenTyp.EKW.ToString().ToLower();
            bool bEkwB = bEkw && strEkw != null && strEkw.ToLower() == EkwType.AbzweigB.ToString().ToLower();
            switch (lage)
            {
                case ESTWRootWeichengruppeVorzugslage.Rechtslage: return new Bitmap(Properties.Resources.Dreiwegeweiche_rechts_2121);
                case ESTWRootWeichengruppeVorzugslage.Linkslage: return new Bitmap(Properties.Resources.Dreiwegeweiche_links_2121);
                case ESTWRootWeichengruppeVorzugslage.Mittellage: return new Bitmap(Properties.Resources.Dreiwegeweiche_mitte_2121);
                case ESTWRootWeichengruppeVorzugslage.GS_aufgelegt: return new Bitmap(Properties.Resources.Gs_aufgelegt_2121);
                case ESTWRootWeichengruppeVorzugslage.GS_abgelegt: return new Bitmap(Properties.Resources.Gs_abgelegt_2121);
                case ESTWRootWeichengruppeVorzugslage.Aufgefahren:
                    if (Type == ESTWRootWeichengruppeType.Gleissperre) return new Bitmap(Properties.Resources.Gs_Aufgefahren_2121);
                    if (bEkw) return new Bitmap(Properties.Resources.EKW_Kreuzung_Aufgefahren_2121);
                    return new Bitmap(Properties.Resources.Dreiwegeweiche_Aufgefahren_2121);
                case ESTWRootWeichengruppeVorzugslage.Kreuzung_Diagonal:
                    return new Bitmap(!bEkw ? Properties.Resources.DKW_Kreuzung_2121 : bEkwB ? Properties.Resources.EKW_Kreuzung_B_2121 : Properties.Resources.EKW_Kreuzung_A_2121);
                case ESTWRootWeichengruppeVorzugslage.Kreuzung_Abzweig:
                    return new Bitmap(!bEkw ? Properties.Resources.DKW_Abzweig_2121 : bEkwB ? Properties.Resources.EKW_Abzweig_B_2121 : Properties.Resources.EKW_Abzweig_A_2121);
                case ESTWRootWeichengruppeVorzugslage.KreuzungCD_B_Stellung1:
                    return new Bitmap(!bEkw ? Properties.Resources.DKW_1_2121 : bEkwB ? Properties.Resources.EKW_1_B_2121 : Properties.Resources.EKW_1_A_2121);
                case ESTWRootWeichengruppeVorzugslage.KreuzungAB_A_Stellung2:
                    return new Bitmap(!bEkw ? Properties.Resources.DKW_2_2121 : bEkwB ? Properties.Resources.EKW_2_B_2121 : Properties.Resources.EKW_2_A_2121);
                case ESTWRootWeichengruppeVorzugslage.KreuzungAB_A_Stellung3:
                    return new Bitmap(!bEkw ? Properties.Resources.DKW_3_2121 : bEkwB ? Properties.Resources.EKW_3_B_2121 : Properties.Resources.EKW_3_A_2121);
                case ESTWRootWeichengruppeVorzugslage.KreuzungCD_B_Stellung4:
                    return new Bitmap(!bEkw ? Properties.Resources.DKW_4_2121 : bEkwB ? Properties.Resources.EKW_4_B_2121 : Properties.Resources.EKW_4_A_2121);
                default:
                    return null;
            }
        }

        public bool NextGruppe1Exist() { return true; }
        INextGruppe INextGruppe1.NextGruppe1 { get { return NextGruppe1; } set { NextGruppe1 = value as NextGruppeType; } }
        public bool NextGruppe2Exist() { return true; }
        INextGruppe INextGruppe2.NextGruppe2 { get { return NextGruppe2; } set { NextGruppe2 = value as NextGruppeType; } }
        public bool NextGruppe3Exist() { return true; }
        INextGruppe INextGruppe3.NextGruppe3 { get { return NextGruppe3; } set { NextGruppe3 = value as NextGruppeType; } }
        public bool NextGruppe4Exist() { return true; }
        INextGruppe INextGruppe4.NextGruppe4 { get { return NextGruppe4; } set { NextGruppe4 = value as NextGruppeType; } }
        public bool NextGruppe5Exist() { return true; }
        INextGruppe INextGruppe5.NextGruppe5 { get { return NextGruppe5; } set { NextGruppe5 = value as NextGruppeType; } }
        public bool NextGruppe6Exist() { return true; }
        INextGruppe INextGruppe6.NextGruppe6 { get { return NextGruppe6; } set { NextGruppe6 = value as NextGruppeType; } }
        public bool NextGruppe7Exist() { return true; }
        INextGruppe INextGruppe7.NextGruppe7 { get { return NextGruppe7; } set { NextGruppe7 = value as NextGruppeType; } }
        public bool NextGruppe8Exist() { return true; }
        INextGruppe INextGruppe8.NextGruppe8 { get { return NextGruppe8; } set { NextGruppe8 = value as NextGruppeType; } }
        public bool NextGruppe9Exist() { return true; }
        INextGruppe INextGruppe9.NextGruppe9 { get { return NextGruppe9; } set { NextGruppe9 = value as NextGruppeType; } }
        public bool NextGruppe10Exist() { return true; }
        INextGruppe INextGruppe10.NextGruppe10 { get { return NextGruppe10; } set { NextGruppe10 = value as NextGruppeType; } }
        public bool NextGruppe11Exist() { return true; }
        INextGruppe INextGruppe11.NextGruppe11 { get { return NextGruppe11; } set { NextGruppe11 = value as NextGruppeType; } }
        public bool NextGruppe12Exist() { return true; }
        INextGruppe INextGruppe12.NextGruppe12 { get { return NextGruppe12; } set { NextGruppe12 = value as NextGruppeType; } }
        public bool NextGruppe13Exist() { return true; }
        INextGruppe INextGruppe13.NextGruppe13 { get { return NextGruppe13; } set { NextGruppe13 = value as NextGruppeType; } }
        public bool NextGruppe14Exist() { return true; }
        INextGruppe INextGruppe14.NextGruppe14 { get { return NextGruppe14; } set { NextGruppe14 = value as NextGruppeType; } }
        public bool NextGruppe15Exist() { return true; }
        INextGruppe INextGruppe15.NextGruppe15 { get { return NextGruppe15; } set { NextGruppe15 = value as NextGruppeType; } }
        public bool NextGruppe16Exist() { return true; }
        INextGruppe INextGruppe16.NextGruppe16 { get { return NextGruppe16; } set { NextGruppe16 = value as NextGruppeType; } }
        public bool NextGruppe17Exist() { return true; }
        INextGruppe INextGruppe17.NextGruppe17 { get { return NextGruppe17; } set { NextGruppe17 = value as NextGruppeType; } }
        public bool NextGruppe18Exist() { return true; }
        INextGruppe INextGruppe18.NextGruppe18 { get { return NextGruppe18; } set { NextGruppe18 = value as NextGruppeType; } }
        public bool NextGruppe19Exist() { return true; }
        INextGruppe INextGruppe19.NextGruppe19 { get { return NextGruppe19; } set { NextGruppe19 = value as NextGruppeType; } }
        public bool NextGruppe20Exist() { return true; }
        INextGruppe INextGruppe20.NextGruppe20 { get { return NextGruppe20; } set { NextGruppe20 = value as NextGruppeType; } }
        public bool NextGruppe21Exist() { return true; }
        INextGruppe INextGruppe21.NextGruppe21 { get { return NextGruppe21; } set { NextGruppe21 = value as NextGruppeType; } }
        public bool NextGruppe22Exist() { return true; }
        INextGruppe INextGruppe22.NextGruppe22 { get { return NextGruppe22; } set { NextGruppe22 = value as NextGruppeType; } }
        public bool NextGruppe23Exist() { return true; }
        INextGruppe INextGruppe23.NextGruppe23 { get { return NextGruppe23; } set { NextGruppe23 = value as NextGruppeType; } }
        public bool NextGruppe24Exist() { return true; }
        INextGruppe INextGruppe24.NextGruppe24 { get { return NextGruppe24; } set { NextGruppe24 = value as NextGruppeType; } }
        public bool NextGruppe25Exist() { return true; }
        INextGruppe INextGruppe25.NextGruppe25 { get { return NextGruppe25; } set { NextGruppe25 = value as NextGruppeType; } }
        public bool NextGruppe26Exist() { return true; }
        INextGruppe INextGruppe26.NextGruppe26 { get { return NextGruppe26; } set { NextGruppe26 = value as NextGruppeType; } }
        public bool NextGruppe27Exist() { return true; }
        INextGruppe INextGruppe27.NextGruppe27 { get { return NextGruppe27; } set { NextGruppe27 = value as NextGruppeType; } }
        public bool NextGruppe28Exist() { return true; }
        INextGruppe INextGruppe28.NextGruppe28 { get { return NextGruppe28; } set { NextGruppe28 = value as NextGruppeType; } }
        public bool NextGruppe29Exist() { return true; }
        INextGruppe INextGruppe29.NextGruppe29 { get { return NextGruppe29; } set { NextGruppe29 = value as NextGruppeType; } }
        public bool NextGruppe30Exist() { return true; }
        INextGruppe INextGruppe30.NextGruppe30 { get { return NextGruppe30; } set { NextGruppe30 = value as NextGruppeType; } }
        public bool NextGruppe31Exist() { return true; }
        INextGruppe INextGruppe31.NextGruppe31 { get { return NextGruppe31; } set { NextGruppe31 = value as NextGruppeType; } }
        public bool NextGruppe32Exist() { return true; }
        INextGruppe INextGruppe32.NextGruppe32 { get { return NextGruppe32; } set { NextGruppe32 = value as NextGruppeType; } }
        public bool NextGruppe33Exist() { return true; }
        INextGruppe INextGruppe33.NextGruppe33 { get { return NextGruppe33; } set { NextGruppe33 = value as NextGruppeType; } }
        public bool NextGruppe34Exist() { return true; }
        INextGruppe INextGruppe34.NextGruppe34 { get { return NextGruppe34; } set { NextGruppe34 = value as NextGruppeType; } }
        public bool NextGruppe35Exist() { return true; }
        INextGruppe INextGruppe35.NextGruppe35 { get { return NextGruppe35; } set { NextGruppe35 = value as NextGruppeType; } }
        public bool NextGruppe36Exist() { return true; }
        INextGruppe INextGruppe36.NextGruppe36 { get { return NextGruppe36; } set { NextGruppe36 = value as NextGruppeType; } }
        public bool NextGruppe37Exist() { return true; }
        INextGruppe INextGruppe37.NextGruppe37 { get { return NextGruppe37; } set { NextGruppe37 = value as NextGruppeType; } }
        public bool NextGruppe38Exist() { return true; }
        INextGruppe INextGruppe38.NextGruppe38 { get { return NextGruppe38; } set { NextGruppe38 = value as NextGruppeType; } }
        public bool NextGruppe39Exist() { return true; }
        INextGruppe INextGruppe39.NextGruppe39 { get { return NextGruppe39; } set { NextGruppe39 = value as NextGruppeType; } }
        public bool NextGruppe40Exist() { return true; }
        INextGruppe INextGruppe40.NextGruppe40 { get { return NextGruppe40; } set { NextGruppe40 = value as NextGruppeType; } }
        public bool NextGruppe41Exist() { return true; }
        INextGruppe INextGruppe41.NextGruppe41 { get { return NextGruppe41; } set { NextGruppe41 = value as NextGruppeType; } }
        public bool NextGruppe42Exist() { return true; }
        INextGruppe INextGruppe42.NextGruppe42 { get { return NextGruppe42; } set { NextGruppe42 = value as NextGruppeType; } }
        public bool NextGruppe43Exist() { return true; }
        INextGruppe INextGruppe43.NextGruppe43 { get { return NextGruppe43; } set { NextGruppe43 = value as NextGruppeType; } }
        public bool NextGruppe44Exist() { return true; }
        INextGruppe INextGruppe44.NextGruppe44 { get { return NextGruppe44; } set { NextGruppe44 = value as NextGruppeType; } }
        public bool NextGruppe45Exist() { return true; }
        INextGruppe INextGruppe45.NextGruppe45 { get { return NextGruppe45; } set { NextGruppe45 = value as NextGruppeType; } }
        public bool NextGruppe46Exist() { return true; }
        INextGruppe INextGruppe46.NextGruppe46 { get { return NextGruppe46; } set { NextGruppe46 = value as NextGruppeType; } }
        public bool NextGruppe47Exist() { return true; }
        INextGruppe INextGruppe47.NextGruppe47 { get { return NextGruppe47; } set { NextGruppe47 = value as NextGruppeType; } }
        public bool NextGruppe48Exist() { return true; }
        INextGruppe INextGruppe48.NextGruppe48 { get { return NextGruppe48; } set { NextGruppe48 = value as NextGruppeType; } }
    }
}
