using System;
using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace ESTWSpurplanEditor
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class ESTWRootGleisgruppe : IValidate, IUniqueName, IUniqueStellbefehl, IRemoveNextGruppe, IIconSelection, IUniqueID, IZugnummer
    {

        private string gleislaengeField;

        private string gleisfreimeldungField;

        private string[] signalsicht1nach2Field;

        private string[] signalsicht2nach1Field;

        private string zugnummerField;

        private ESTWRootGleisgruppeKmhPrfg kmhPrfgField;

        private string kmhMaxGeradeField;

        private GleisParameterLoksteuerung lOKSteuerungField;

        private ESTWRootGleisgruppeExt_StwGleisgruppe ext_StwGleisgruppeField;

        private bool programmiergleisField;

        private NextGruppeType nextGruppe1Field;

        private NextGruppeType nextGruppe2Field;

        private string idField;

        private string nameField;

        private string stellbefehlField;

        private ESTWRootPrellbockgruppeEinbaurichtung einbaurichtungField;

        private bool isSelbstblockField;

        private bool isStreckeField;

        private bool showVerschlussSymbolLinksField;

        private bool showVerschlussSymbolRechtsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "nonNegativeInteger", IsNullable = true)]
        public string Gleislaenge
        {
            get
            {
                return this.gleislaengeField;
            }
            set
            {
                this.gleislaengeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "IDREF")]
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Signalsicht1nach2", DataType = "IDREF")]
        public string[] Signalsicht1nach2
        {
            get
            {
                return this.signalsicht1nach2Field;
            }
            set
            {
                this.signalsicht1nach2Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Signalsicht2nach1", DataType = "IDREF")]
        public string[] Signalsicht2nach1
        {
            get
            {
                return this.signalsicht2nach1Field;
            }
            set
            {
                this.signalsicht2nach1Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "IDREF")]
        public string Zugnummer
        {
            get
            {
                return this.zugnummerField;
            }
            set
            {
                this.zugnummerField = value;
            }
        }

        /// <remarks/>
        public ESTWRootGleisgruppeKmhPrfg KmhPrfg
        {
            get
            {
                return this.kmhPrfgField;
            }
            set
            {
                this.kmhPrfgField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "nonNegativeInteger", IsNullable = true)]
        public string KmhMaxGerade
        {
            get
            {
                return this.kmhMaxGeradeField;
            }
            set
            {
                this.kmhMaxGeradeField = value;
            }
        }

        /// <remarks/>
        public GleisParameterLoksteuerung LOKSteuerung
        {
            get
            {
                return this.lOKSteuerungField;
            }
            set
            {
                this.lOKSteuerungField = value;
            }
        }

        /// <remarks/>
        public ESTWRootGleisgruppeExt_StwGleisgruppe ext_StwGleisgruppe
        {
            get
            {
                return this.ext_StwGleisgruppeField;
            }
            set
            {
                this.ext_StwGleisgruppeField = value;
            }
        }

        /// <remarks/>
        public bool Programmiergleis
        {
            get
            {
                return this.programmiergleisField;
            }
            set
            {
                this.programmiergleisField = value;
            }
        }

        public NextGruppeType NextGruppe1
        {
            get
            {
                return this.nextGruppe1Field;
            }
            set
            {
                this.nextGruppe1Field = value;
            }
        }

        /// <remarks/>
        public NextGruppeType NextGruppe2
        {
            get
            {
                return this.nextGruppe2Field;
            }
            set
            {
                this.nextGruppe2Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "ID")]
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
        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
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
        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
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
        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public ESTWRootPrellbockgruppeEinbaurichtung Einbaurichtung
        {
            get
            {
                return this.einbaurichtungField;
            }
            set
            {
                this.einbaurichtungField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool IsSelbstblock
        {
            get
            {
                return this.isSelbstblockField;
            }
            set
            {
                this.isSelbstblockField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool IsStrecke
        {
            get
            {
                return this.isStreckeField;
            }
            set
            {
                this.isStreckeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool ShowVerschlussSymbolLinks
        {
            get
            {
                return this.showVerschlussSymbolLinksField;
            }
            set
            {
                this.showVerschlussSymbolLinksField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool ShowVerschlussSymbolRechts
        {
            get
            {
                return this.showVerschlussSymbolRechtsField;
            }
            set
            {
                this.showVerschlussSymbolRechtsField = value;
            }
        }

        private bool showGFMSymbol1Field;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool ShowGFMSymbol1
        {
            get
            {
                return this.showGFMSymbol1Field;
            }
            set
            {
                this.showGFMSymbol1Field = value;
            }
        }

        private bool showGFMSymbol2Field;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool ShowGFMSymbol2
        {
            get
            {
                return this.showGFMSymbol2Field;
            }
            set
            {
                this.showGFMSymbol2Field = value;
            }
        }

        private bool showInvertierteFahrzeugSymbolRichtungField;

        private bool showInvertierteFahrzeugSymbolRichtungFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool ShowInvertierteFahrzeugSymbolRichtung
        {
            get
            {
                return this.showInvertierteFahrzeugSymbolRichtungField;
            }
            set
            {
                this.showInvertierteFahrzeugSymbolRichtungField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ShowInvertierteFahrzeugSymbolRichtungSpecified
        {
            get
            {
                return this.showInvertierteFahrzeugSymbolRichtungFieldSpecified;
            }
            set
            {
                this.showInvertierteFahrzeugSymbolRichtungFieldSpecified = value;
            }
        }

        private bool isForeignESTWField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool IsForeignESTW
        {
            get
            {
                return this.isForeignESTWField;
            }
            set
            {
                this.isForeignESTWField = value;
            }
        }

        private bool onlyShowZNField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool OnlyShowZN
        {
            get
            {
                return this.onlyShowZNField;
            }
            set
            {
                this.onlyShowZNField = value;
            }
        }

        private string unsichtbaresTeilgleisField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "IDREF")]
        public string UnsichtbaresTeilgleis
        {
            get
            {
                return this.unsichtbaresTeilgleisField;
            }
            set
            {
                this.unsichtbaresTeilgleisField = value;
            }
        }

        public ESTWRootGleisgruppe()
        {
            this.programmiergleisField = false;
            this.einbaurichtungField = ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2;
        }

        public void RemoveNextGruppe(ConnectionPoint vbtyp, Form1 form1)
        {
            if (vbtyp == ConnectionPoint.CP1)
            {
                NextGruppeType ngrpTmp = NextGruppe1;
                NextGruppe1 = null;
                if ((ngrpTmp != null) && (!string.IsNullOrEmpty(ngrpTmp.Item)
                    && (!Equals(ngrpTmp.VerbindungMit, null))))
                {
                    IRemoveNextGruppe objNextObj = Form1.m_estwRoot.GetObjFRomId(ngrpTmp.Item) as IRemoveNextGruppe;
                    if (objNextObj != null)
                    {
                        form1.RemoveConnection(objNextObj, ngrpTmp.VerbindungMit);
                    }
                }
            }
            else if (vbtyp == ConnectionPoint.CP2)
            {
                NextGruppeType ngrpTmp = NextGruppe2;
                NextGruppe2 = null;
                if ((ngrpTmp != null) && (!string.IsNullOrEmpty(ngrpTmp.Item)
                    && (!Equals(ngrpTmp.VerbindungMit, null))))
                {
                    IRemoveNextGruppe objNextObj = Form1.m_estwRoot.GetObjFRomId(ngrpTmp.Item) as IRemoveNextGruppe;
                    if (objNextObj != null)
                    {
                        form1.RemoveConnection(objNextObj, ngrpTmp.VerbindungMit);
                    }
                }
            }
        }

        /// <summary>
        /// Creates a new, unused Gleisgruppen-ID
        /// </summary>
        public string CreateGleisgruppenId()
        {
            string strGleisId = "G999";
            for (int schleife = 1; schleife <= 999; schleife++)
            {
                int cnt = 0;
                string strGrId = "G" + schleife.ToString("000");
                for (int i = 0; i < Form1.m_estwRoot.AllGleisgruppen.Length; i++)
                {
                    if (Form1.m_estwRoot.AllGleisgruppen[i].ID == strGrId)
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
                    strGleisId = strGrId;
                    break;
                }
            }
            return strGleisId;
        }


        public bool IsUniqueStellbefehl(string strStellbefehl)
        {
            return Form1.m_estwRoot.IsUniqueStellbefehl(strStellbefehl);
        }
        public bool IsValid(Object enclosingObject)
        {
            if (enclosingObject == null)
            {
                throw new System.ArgumentNullException();
            }

            if (Zugnummer != null)
            {
                ESTWRootZNGruppe znGrp = Form1.m_estwRoot.GetObjFRomId(Zugnummer) as ESTWRootZNGruppe;
                if (znGrp != null)
                {
                    if ((IsForeignESTW == true) || (OnlyShowZN == true))
                    {
                        znGrp.IsExtZnGruppe = true;
                    }
                    else
                    {
                        znGrp.IsExtZnGruppe = false;
                    }
                }
            }


            if ((enclosingObject is ESTWRoot) == false)
            {
                throw new System.ArgumentException();
            }
            if (Form1.EstwExist == false)
            {
                return false;
            }
            if (Name == null)
            {
                return false;
            }
            if (string.IsNullOrEmpty(Name))
            {
                return false;
            }
            if (IsUniqueName(Name) == false && (IsForeignESTW == false && OnlyShowZN == false))
            {
                return false;
            }
            if (ID == null)
            {
                return false;
            }
            if (ID.Length == 0)
            {
                return false;
            }
            if (IsUniqueID() == false)
            {
                return false;
            }
            if (string.IsNullOrEmpty(Stellbefehl))
            {
                return false;
            }
            if (Stellbefehl != Stellbefehl.ToUpper())
            {
                return false;
            }

            if (IsUniqueStellbefehl(Stellbefehl) == false && (IsForeignESTW == false && OnlyShowZN == false))
            {
                return false;
            }
            
            if (Gleislaenge == null && (IsForeignESTW == false && OnlyShowZN == false))
            {
                return false;
            }
            if (Gleislaenge != null && Gleislaenge.Length == 0 && (IsForeignESTW == false && OnlyShowZN == false))
            {
                return false;
            }
            if ((IsForeignESTW == false && OnlyShowZN == false) && IsValidGleisLength(Gleislaenge) == false)
            {
                return false;
            }
            if ((IsForeignESTW == true || OnlyShowZN == true) && ext_StwGleisgruppe == null)
            {
                return false;
            }
            if ((IsForeignESTW == true || OnlyShowZN == true) && IsValidGuid(ext_StwGleisgruppe.Value) == false)
            {
                return false;
            }
            if ((IsForeignESTW == true || OnlyShowZN == true) && IsValidExtGleisId(ext_StwGleisgruppe.ext_GleisgruppenID) == false)
            {
                return false;
            }            

            if ((Gleisfreimeldung != null)
                && (Form1.m_estwRoot.FindGfmGruppe(Gleisfreimeldung) < 0) && (IsForeignESTW == false && OnlyShowZN == false))
            {
                return false;
            }

            if (string.IsNullOrEmpty(KmhMaxGerade) && (IsForeignESTW == false && OnlyShowZN == false))
            {
                return false;
            }

            if ((KmhMaxGerade != null) && (IsValidKmhMax(KmhMaxGerade) == false) && (IsForeignESTW == false && OnlyShowZN == false))
            {
                return false;
            }
            if ((Signalsicht1nach2 != null) && (IsValidSignalsicht(Signalsicht1nach2) == false) && (IsForeignESTW == false && OnlyShowZN == false))
            {
                return false;
            }
            if ((Signalsicht2nach1 != null) && (IsValidSignalsicht(Signalsicht2nach1) == false) && (IsForeignESTW == false && OnlyShowZN == false))
            {
                return false;
            }
            if ((Zugnummer != null)
                && (IsValidZugnummer(Zugnummer) == false))
            {
                return false;
            }
            if ((Zugnummer != null)
                && (IsMultipleZnUsage(Zugnummer)))
            {
                return false;
            }
            if ((KmhPrfg != null) && (IsValidKmhPruefung(KmhPrfg) == false) && (IsForeignESTW == false && OnlyShowZN == false))
            {
                return false;
            }
            if (Einbaurichtung != ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2)
            {
                return false;
            }
            if (NextGruppe1 == null && (IsForeignESTW == false && OnlyShowZN == false))
            {
                return false;
            }
            if (NextGruppe2 == null && (IsForeignESTW == false && OnlyShowZN == false))
            {
                return false;
            }
            if ((NextGruppe1 != null) && (NextGruppe1.ItemElementName == ItemChoiceType.BahnuebergangsgruppeREF) && NextGruppe1.Item == null && (IsForeignESTW == false && OnlyShowZN == false))
            {
                return false;
            }
            if ((NextGruppe1 != null) && (NextGruppe1.ItemElementName == ItemChoiceType.BahnuebergangsgruppeREF)
                && (Form1.m_estwRoot.FindBahnuebergangGruppe(NextGruppe1.Item) < 0) && (IsForeignESTW == false && OnlyShowZN == false))
            {
                return false;
            }
            if ((NextGruppe1 != null) && (NextGruppe1.ItemElementName == ItemChoiceType.FahrstrassengruppeREF) && NextGruppe1.Item == null && (IsForeignESTW == false && OnlyShowZN == false))
            {
                return false;
            }
            if ((NextGruppe1 != null) && (NextGruppe1.ItemElementName == ItemChoiceType.FahrstrassengruppeREF)
                && (Form1.m_estwRoot.FindFahrstrGruppe(NextGruppe1.Item) < 0) && (IsForeignESTW == false && OnlyShowZN == false))
            {
                return false;
            }
            if ((NextGruppe1 != null) && (NextGruppe1.ItemElementName == ItemChoiceType.GleisgruppeREF) && NextGruppe1.Item == null && (IsForeignESTW == false && OnlyShowZN == false))
            {
                return false;
            }
            if ((NextGruppe1 != null) && (NextGruppe1.ItemElementName == ItemChoiceType.GleisgruppeREF)
                && (Form1.m_estwRoot.FindGleisGruppe(NextGruppe1.Item) < 0) && (IsForeignESTW == false && OnlyShowZN == false))
            {
                return false;
            }
            if ((NextGruppe1 != null) && (NextGruppe1.ItemElementName == ItemChoiceType.GleiskontaktREF) && NextGruppe1.Item == null && (IsForeignESTW == false && OnlyShowZN == false))
            {
                return false;
            }
            if ((NextGruppe1 != null) && (NextGruppe1.ItemElementName == ItemChoiceType.GleiskontaktREF)
                && (Form1.m_estwRoot.FindGleiskontaktGruppe(NextGruppe1.Item) < 0) && (IsForeignESTW == false && OnlyShowZN == false))
            {
                return false;
            }
            if ((NextGruppe1 != null) && (NextGruppe1.ItemElementName == ItemChoiceType.PrellbockREF) && NextGruppe1.Item == null && (IsForeignESTW == false && OnlyShowZN == false))
            {
                return false;
            }
            if ((NextGruppe1 != null) && (NextGruppe1.ItemElementName == ItemChoiceType.PrellbockREF)
                && (Form1.m_estwRoot.FindPrellbockGruppe(NextGruppe1.Item) < 0) && (IsForeignESTW == false && OnlyShowZN == false))
            {
                return false;
            }
            if ((NextGruppe1 != null) && (NextGruppe1.ItemElementName == ItemChoiceType.RichtungswechselREF) && NextGruppe1.Item == null && (IsForeignESTW == false && OnlyShowZN == false))
            {
                return false;
            }
            if ((NextGruppe1 != null) && (NextGruppe1.ItemElementName == ItemChoiceType.RichtungswechselREF)
                && (Form1.m_estwRoot.FindRichtungswechselGruppe(NextGruppe1.Item) < 0) && (IsForeignESTW == false && OnlyShowZN == false))
            {
                return false;
            }
            if ((NextGruppe1 != null) && (NextGruppe1.ItemElementName == ItemChoiceType.SchaltmittelREF) && NextGruppe1.Item == null && (IsForeignESTW == false && OnlyShowZN == false))
            {
                return false;
            }
            if ((NextGruppe1 != null) && (NextGruppe1.ItemElementName == ItemChoiceType.SchaltmittelREF)
                && (Form1.m_estwRoot.FindSchaltmittelGruppe(NextGruppe1.Item) < 0) && (IsForeignESTW == false && OnlyShowZN == false))
            {
                return false;
            }
            if ((NextGruppe1 != null) && (NextGruppe1.ItemElementName == ItemChoiceType.StreckengruppeREF) && NextGruppe1.Item == null && (IsForeignESTW == false && OnlyShowZN == false))
            {
                return false;
            }
            if ((NextGruppe1 != null) && (NextGruppe1.ItemElementName == ItemChoiceType.StreckengruppeREF)
                && (Form1.m_estwRoot.FindStreckenGruppe(NextGruppe1.Item) < 0) && (IsForeignESTW == false && OnlyShowZN == false))
            {
                return false;
            }
            if ((NextGruppe1 != null) && (NextGruppe1.ItemElementName == ItemChoiceType.WeichengruppeREF) && NextGruppe1.Item == null && (IsForeignESTW == false && OnlyShowZN == false))
            {
                return false;
            }
            if ((NextGruppe1 != null) && (NextGruppe1.ItemElementName == ItemChoiceType.WeichengruppeREF)
                && (Form1.m_estwRoot.FindWeiche(NextGruppe1.Item) < 0) && (IsForeignESTW == false && OnlyShowZN == false))
            {
                return false;
            }
            if ((NextGruppe2 != null) && (NextGruppe2.ItemElementName == ItemChoiceType.BahnuebergangsgruppeREF) && NextGruppe2.Item == null && (IsForeignESTW == false && OnlyShowZN == false))
            {
                return false;
            }
            if ((NextGruppe2 != null) && (NextGruppe2.ItemElementName == ItemChoiceType.BahnuebergangsgruppeREF)
                && (Form1.m_estwRoot.FindBahnuebergangGruppe(NextGruppe2.Item) < 0) && (IsForeignESTW == false && OnlyShowZN == false))
            {
                return false;
            }
            if ((NextGruppe2 != null) && (NextGruppe2.ItemElementName == ItemChoiceType.FahrstrassengruppeREF) && NextGruppe2.Item == null && (IsForeignESTW == false && OnlyShowZN == false))
            {
                return false;
            }
            if ((NextGruppe2 != null) && (NextGruppe2.ItemElementName == ItemChoiceType.FahrstrassengruppeREF)
                && (Form1.m_estwRoot.FindFahrstrGruppe(NextGruppe2.Item) < 0) && (IsForeignESTW == false && OnlyShowZN == false))
            {
                return false;
            }
            if ((NextGruppe2 != null) && (NextGruppe2.ItemElementName == ItemChoiceType.GleisgruppeREF) && NextGruppe2.Item == null && (IsForeignESTW == false && OnlyShowZN == false))
            {
                return false;
            }
            if ((NextGruppe2 != null) && (NextGruppe2.ItemElementName == ItemChoiceType.GleisgruppeREF)
                && (Form1.m_estwRoot.FindGleisGruppe(NextGruppe2.Item) < 0) && (IsForeignESTW == false && OnlyShowZN == false))
            {
                return false;
            }
            if ((NextGruppe2 != null) && (NextGruppe2.ItemElementName == ItemChoiceType.GleiskontaktREF) && NextGruppe2.Item == null && (IsForeignESTW == false && OnlyShowZN == false))
            {
                return false;
            }
            if ((NextGruppe2 != null) && (NextGruppe2.ItemElementName == ItemChoiceType.GleiskontaktREF)
                && (Form1.m_estwRoot.FindGleiskontaktGruppe(NextGruppe2.Item) < 0) && (IsForeignESTW == false && OnlyShowZN == false))
            {
                return false;
            }
            if ((NextGruppe2 != null) && (NextGruppe2.ItemElementName == ItemChoiceType.PrellbockREF) && NextGruppe2.Item == null && (IsForeignESTW == false && OnlyShowZN == false))
            {
                return false;
            }
            if ((NextGruppe2 != null) && (NextGruppe2.ItemElementName == ItemChoiceType.PrellbockREF)
                && (Form1.m_estwRoot.FindPrellbockGruppe(NextGruppe2.Item) < 0) && (IsForeignESTW == false && OnlyShowZN == false))
            {
                return false;
            }
            if ((NextGruppe2 != null) && (NextGruppe2.ItemElementName == ItemChoiceType.RichtungswechselREF) && NextGruppe2.Item == null && (IsForeignESTW == false && OnlyShowZN == false))
            {
                return false;
            }
            if ((NextGruppe2 != null) && (NextGruppe2.ItemElementName == ItemChoiceType.RichtungswechselREF)
                && (Form1.m_estwRoot.FindRichtungswechselGruppe(NextGruppe2.Item) < 0) && (IsForeignESTW == false && OnlyShowZN == false))
            {
                return false;
            }
            if ((NextGruppe2 != null) && (NextGruppe2.ItemElementName == ItemChoiceType.SchaltmittelREF) && NextGruppe2.Item == null && (IsForeignESTW == false && OnlyShowZN == false))
            {
                return false;
            }
            if ((NextGruppe2 != null) && (NextGruppe2.ItemElementName == ItemChoiceType.SchaltmittelREF)
                && (Form1.m_estwRoot.FindSchaltmittelGruppe(NextGruppe2.Item) < 0) && (IsForeignESTW == false && OnlyShowZN == false))
            {
                return false;
            }
            if ((NextGruppe2 != null) && (NextGruppe2.ItemElementName == ItemChoiceType.StreckengruppeREF) && NextGruppe2.Item == null && (IsForeignESTW == false && OnlyShowZN == false))
            {
                return false;
            }
            if ((NextGruppe2 != null) && (NextGruppe2.ItemElementName == ItemChoiceType.StreckengruppeREF)
                && (Form1.m_estwRoot.FindStreckenGruppe(NextGruppe2.Item) < 0) && (IsForeignESTW == false && OnlyShowZN == false))
            {
                return false;
            }
            if ((NextGruppe2 != null) && (NextGruppe2.ItemElementName == ItemChoiceType.WeichengruppeREF) && NextGruppe2.Item == null && (IsForeignESTW == false && OnlyShowZN == false))
            {
                return false;
            }
            if ((NextGruppe2 != null) && (NextGruppe2.ItemElementName == ItemChoiceType.WeichengruppeREF)
                && (Form1.m_estwRoot.FindWeiche(NextGruppe2.Item) < 0) && (IsForeignESTW == false && OnlyShowZN == false))
            {
                return false;
            }

            if ((string.IsNullOrEmpty(UnsichtbaresTeilgleis) == false)
                && (Form1.m_estwRoot.FindGleisGruppe(UnsichtbaresTeilgleis) < 0))
            {
                return false;
            }

            if ((NextGruppe1 != null) && (NextGruppe1.ItemElementName == ItemChoiceType.RelaisblockgruppeREF) && NextGruppe1.Item == null)
            {
                return false;
            }
            if ((NextGruppe1 != null) && (NextGruppe1.ItemElementName == ItemChoiceType.RelaisblockgruppeREF)
                && (Form1.m_estwRoot.FindRelaisblockGruppe(NextGruppe1.Item) < 0))
            {
                return false;
            }
            if ((NextGruppe2 != null) && (NextGruppe2.ItemElementName == ItemChoiceType.RelaisblockgruppeREF) && NextGruppe2.Item == null)
            {
                return false;
            }
            if ((NextGruppe2 != null) && (NextGruppe2.ItemElementName == ItemChoiceType.RelaisblockgruppeREF)
                && (Form1.m_estwRoot.FindRelaisblockGruppe(NextGruppe2.Item) < 0))
            {
                return false;
            }
            return true;
        }

        private bool IsValidExtGleisId(string extGleisGrpId)
        {
            if (string.IsNullOrEmpty(extGleisGrpId))
            {
                return false;
            }
            else
            {
                if (extGleisGrpId.StartsWith("G"))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// Prüft die Gültigkeit der Gleisgruppe: Geschwindigkeitsprüfung
        /// </summary>
        /// <param name="cKmhPrfg">Geschwindigkeitsprüfung</param>
        /// <returns>Geschwindigkeitsprüfung gültig?</returns>
        private bool IsValidKmhPruefung(ESTWRootGleisgruppeKmhPrfg cKmhPrfg)
        {
            if (cKmhPrfg == null)
            {
                throw new System.ArgumentNullException();
            }
            if (cKmhPrfg.ZielAbschnitt == null)
            {
                return false;
            }
            if (cKmhPrfg.ZielAbschnitt.Length == 0)
            {
                return false;
            }
            if (Form1.m_estwRoot.FindGleisGruppe(cKmhPrfg.ZielAbschnitt) < 0)
            {
                return false;
            }
            if (cKmhPrfg.MaxKmh == null)
            {
                return false;
            }
            if (cKmhPrfg.MaxKmh.Length == 0)
            {
                return false;
            }
            if (IsValidKmhMax(cKmhPrfg.MaxKmh) == false)
            {
                return false;
            }
            if (cKmhPrfg.Pruefrichtung == ESTWRootPrellbockgruppeEinbaurichtung.Undefined)
            {
                return false;
            }

            return true;
        }



        /// <summary>
        /// Prüft die Gültigkeit der Gleisgruppe: Zugnummer
        /// </summary>
        /// <param name="strZugnummer">Zugnummer</param>
        /// <returns>Zugnummer gültig?</returns>
        private bool IsValidZugnummer(string strZugnummer)
        {
            if (strZugnummer == null)
            {
                throw new System.ArgumentNullException();
            }
            if (Form1.m_estwRoot.FindZugnummerngruppe(strZugnummer) < 0)
            {
                return false;
            }

            return true;
        }

        public bool IsValidGuid(string p)
        {
            System.Guid g;
            try
            {
                g = new System.Guid(p);
                if (g != System.Guid.Empty)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
            }
            return false;
        }

        /// <summary>
        /// Prüft die Gültigkeit der Gleisgruppe: Signalsichten
        /// </summary>
        /// <param name="p">Signalsichten</param>
        /// <returns>Signalsichten gültig?</returns>
        private bool IsValidSignalsicht(string[] p)
        {
            if (p == null)
            {
                throw new System.ArgumentNullException();
            }
            for (int schleife = 0; schleife < p.Length; schleife++)
            {
                if (Form1.m_estwRoot.FindSignal(p[schleife]) < 0)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Prüft die Gültigkeit der Gleisgruppe: Geschwindigkeitsprofil
        /// </summary>
        /// <param name="kmhMax">Geschwindigkeitsprofil für das Gleis in Gerade</param>
        /// <returns>Geschwindigkeitsprofil gültig?</returns>
        public static bool IsValidKmhMax(string kmhMax)
        {
            if (kmhMax == null)
            {
                throw new System.ArgumentNullException();
            }
            if (kmhMax.Length == 0)
            {
                return false;
            }
            try
            {
                int iTmpN = int.Parse(kmhMax);
                if (iTmpN > 0)
                {
                    return true;
                }
            }
            catch (System.Exception)
            {
            }

            return false;
        }


        public static bool IsValidGleisLength(string p)
        {
            if (p == null)
            {
                throw new System.ArgumentNullException();
            }
            if (p.Length == 0)
            {
                return false;
            }
            else
            {
                uint iTmpN;
                if ((uint.TryParse(p, out iTmpN) == true) && (iTmpN != 0))
                {
                    return true;
                }
                return false;
            }
        }

        public bool IsUniqueName(string strName)
        {
            return Form1.m_estwRoot.IsUniqueName(strName);
        }

        public bool IsUniqueID()
        {
            int counter = 0;
            int cnt = Form1.m_estwRoot.AllGleisgruppen.Length;
            for (int i = 0; i < cnt; i++)
            {
                if (Form1.m_estwRoot.AllGleisgruppen[i].ID == ID)
                {
                    counter++;
                }
            }
            return counter <= 1;
        }

        public bool IsChangeable()
        {
            return false;
        }

        [System.Xml.Serialization.XmlIgnore()]
        public ESTWRootPrellbockgruppeEinbaurichtung ChangeIcon
        {
            get { return Einbaurichtung; }
            set { Einbaurichtung = value; }
        }


        public bool IsMultipleZnUsage(string znId)
        {
            int cnt = 0;
            ESTWRootGleisgruppe[] arrGrp = Form1.m_estwRoot.AllGleisgruppen;
            if (arrGrp != null)
            {
                foreach (ESTWRootGleisgruppe oGrp in arrGrp)
                {
                    if (oGrp.Zugnummer == znId)
                    {
                        cnt++;
                    }
                }
            }
            if (cnt > 1)
            {
                return true;
            }

            return false;
        }
    }
}
