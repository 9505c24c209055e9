using ESTW.ClientServerInterfaces.ESTWStellwerk;
namespace ESTWSpurplanEditor {
	using System;
	using System.CodeDom.Compiler;
	using System.Xml.Serialization;
	using System.Xml.Schema;
	using System.ComponentModel;
	using System.Windows.Forms;
	
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	public class ESTWRootFahrstrassengruppe : IValidate, IRemoveNextGruppe, IIconSelection, IUniqueID, IFahrstrassengruppe, IUniqueName, IUniqueStellbefehl, IZugnummer {
		
		private bool rgStartField;
		
		private bool rgZielField;
		
		private bool zugStartField;
		
		private bool zugZielField;
		
		private string blockZustandsSpiegelungField;
		
		private string rueckblockField;
		
		private string gleisfreimeldungField;
		
		private string[] blockGleisfreimeldungenField;
		
		private string sSB1Field;
		
		private string sSB2Field;
		
		private string sSB3Field;
		
		private ESTWRootFahrstrassengruppeExt_STW_Verbindung ext_STW_VerbindungField;
		
		private string zugnummerField;
		
		private NextGruppeType nextGruppe1Field;
		
		private NextGruppeType nextGruppe2Field;
		
		private SignalgruppeType firstSignalgruppeField;
		
		private ESTWRootFahrstrassengruppeType typeField;
		
		private string idField;
		
		private string nameField;
		
		private string stellbefehlField;
		
		private bool supportSelbstStellbetriebField;
		
		private bool supportZuglenkungField;
		
		private bool akkustischeVorRueckblockMeldungField;
		
		private bool akkustischeVorRueckblockMeldungFieldSpecified;
		
		private ESTWRootPrellbockgruppeEinbaurichtung einbaurichtungField;
		
		private bool ausfahrsperrmelderField;
		
		private bool isAusfahrabschnittZielVerwendungField;
		
		private bool oberleitungExistField;
		
		private bool isLinksVomGleisField;
		
		private bool isLinksVomGleisFieldSpecified;
		
		private bool zNGegenGleisField;
		
		private bool zNGegenGleisFieldSpecified;
		
		private bool zNEinfahrtField;
		
		private bool zNEinfahrtFieldSpecified;
		
		private bool zNAusfahrtField;
		
		private bool zNAusfahrtFieldSpecified;
		
		public bool RgStart {
			get {
				return this.rgStartField;
			}
			set {
				this.rgStartField = value;
			}
		}
		
		public bool RgZiel {
			get {
				return this.rgZielField;
			}
			set {
				this.rgZielField = value;
			}
		}
		
		public bool ZugStart {
			get {
				return this.zugStartField;
			}
			set {
				this.zugStartField = value;
			}
		}
		
		public bool ZugZiel {
			get {
				return this.zugZielField;
			}
			set {
				this.zugZielField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="IDREF")]
		public string BlockZustandsSpiegelung {
			get {
				return this.blockZustandsSpiegelungField;
			}
			set {
				this.blockZustandsSpiegelungField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="IDREF")]
		public string Rueckblock {
			get {
				return this.rueckblockField;
			}
			set {
				this.rueckblockField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="IDREF")]
		public string Gleisfreimeldung {
			get {
				return this.gleisfreimeldungField;
			}
			set {
				this.gleisfreimeldungField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("BlockGleisfreimeldungen", DataType="IDREF")]
		public string[] BlockGleisfreimeldungen {
			get {
				return this.blockGleisfreimeldungenField;
			}
			set {
				this.blockGleisfreimeldungenField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
		public string SSB1 {
			get {
				return this.sSB1Field;
			}
			set {
				this.sSB1Field = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
		public string SSB2 {
			get {
				return this.sSB2Field;
			}
			set {
				this.sSB2Field = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
		public string SSB3 {
			get {
				return this.sSB3Field;
			}
			set {
				this.sSB3Field = value;
			}
		}
		
		public ESTWRootFahrstrassengruppeExt_STW_Verbindung ext_STW_Verbindung {
			get {
				return this.ext_STW_VerbindungField;
			}
			set {
				this.ext_STW_VerbindungField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="IDREF")]
		public string Zugnummer {
			get {
				return this.zugnummerField;
			}
			set {
				this.zugnummerField = value;
			}
		}
		
		public NextGruppeType NextGruppe1 {
			get {
				return this.nextGruppe1Field;
			}
			set {
				this.nextGruppe1Field = value;
			}
		}
		
		public NextGruppeType NextGruppe2 {
			get {
				return this.nextGruppe2Field;
			}
			set {
				this.nextGruppe2Field = value;
			}
		}
		
		public SignalgruppeType FirstSignalgruppe {
			get {
				return this.firstSignalgruppeField;
			}
			set {
				this.firstSignalgruppeField = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public ESTWRootFahrstrassengruppeType Type {
			get {
				return this.typeField;
			}
			set {
				this.typeField = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="ID")]
		public string ID {
			get {
				return this.idField;
			}
			set {
				this.idField = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public string Name {
			get {
				return this.nameField;
			}
			set {
				this.nameField = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public string Stellbefehl {
			get {
				return this.stellbefehlField;
			}
			set {
				this.stellbefehlField = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public bool SupportSelbstStellbetrieb {
			get {
				return this.supportSelbstStellbetriebField;
			}
			set {
				this.supportSelbstStellbetriebField = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public bool SupportZuglenkung {
			get {
				return this.supportZuglenkungField;
			}
			set {
				this.supportZuglenkungField = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public bool AkkustischeVorRueckblockMeldung {
			get {
				return this.akkustischeVorRueckblockMeldungField;
			}
			set {
				this.akkustischeVorRueckblockMeldungField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool AkkustischeVorRueckblockMeldungSpecified {
			get {
				return this.akkustischeVorRueckblockMeldungFieldSpecified;
			}
			set {
				this.akkustischeVorRueckblockMeldungFieldSpecified = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public ESTWRootPrellbockgruppeEinbaurichtung Einbaurichtung {
			get {
				return this.einbaurichtungField;
			}
			set {
				this.einbaurichtungField = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public bool Ausfahrsperrmelder {
			get {
				return this.ausfahrsperrmelderField;
			}
			set {
				this.ausfahrsperrmelderField = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public bool IsAusfahrabschnittZielVerwendung {
			get {
				return this.isAusfahrabschnittZielVerwendungField;
			}
			set {
				this.isAusfahrabschnittZielVerwendungField = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public bool OberleitungExist {
			get {
				return this.oberleitungExistField;
			}
			set {
				this.oberleitungExistField = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public bool IsLinksVomGleis {
			get {
				return this.isLinksVomGleisField;
			}
			set {
				this.isLinksVomGleisField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool IsLinksVomGleisSpecified {
			get {
				return this.isLinksVomGleisFieldSpecified;
			}
			set {
				this.isLinksVomGleisFieldSpecified = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public bool ZNGegenGleis {
			get {
				return this.zNGegenGleisField;
			}
			set {
				this.zNGegenGleisField = value;
			}
		}

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ZNGegenGleisSpecified {
            get {
                return this.zNGegenGleisFieldSpecified;
            }
            set {
                this.zNGegenGleisFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public bool ZNEinfahrt {
			get {
				return this.zNEinfahrtField;
			}
			set {
				this.zNEinfahrtField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool ZNEinfahrtSpecified {
			get {
				return this.zNEinfahrtFieldSpecified;
			}
			set {
				this.zNEinfahrtFieldSpecified = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public bool ZNAusfahrt {
			get {
				return this.zNAusfahrtField;
			}
			set {
				this.zNAusfahrtField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool ZNAusfahrtSpecified {
			get {
				return this.zNAusfahrtFieldSpecified;
			}
			set {
				this.zNAusfahrtFieldSpecified = value;
			}
		}
		
		public void RemoveNextGruppe(ConnectionPoint vbtyp, Form1 form1)
		{
			if (vbtyp == ConnectionPoint.CP1)
			{
				NextGruppeType ng = this.NextGruppe1;
				this.NextGruppe1 = null;
				if (ng != null)
				{
					if (!String.IsNullOrEmpty(ng.Item))
					{
						if (ng.VerbindungMit != null)
						{

							IRemoveNextGruppe irng = Form1.m_estwRoot.GetObjFRomId(ng.Item) as IRemoveNextGruppe;
							if (irng != null)
							{
								form1.RemoveConnection(irng, ng.VerbindungMit);
							}
						}
					}
				}
			}
			else if (vbtyp == ConnectionPoint.CP2)
			{
				NextGruppeType ng = this.NextGruppe2;
				this.NextGruppe2 = null;
				if (ng != null)
				{
					if (!String.IsNullOrEmpty(ng.Item))
					{
						if (ng.VerbindungMit != null)
						{

							IRemoveNextGruppe irng = Form1.m_estwRoot.GetObjFRomId(ng.Item) as IRemoveNextGruppe;
							if (irng != null)
							{
								form1.RemoveConnection(irng, ng.VerbindungMit);
							}
						}
					}
				}
			}
		}

		public string CreateFahrstrassenId()
		{
			string ID = "F999";
			//first find the next free number for bel fahrstrassen
			for (int i = 1; i <= 999; i++)
			{
				int myID = 0;
				string m_strMin = "F" + i.ToString("000");
				int total = Form1.m_estwRoot.AllFahrstrassengruppen.Length;
				for (int BelVz = 0; BelVz < total; BelVz++)
				{
					if (Form1.m_estwRoot.AllFahrstrassengruppen[BelVz].ID == m_strMin)
					{
						myID = myID + 1;
					}
				}
				if (myID == 0)
				{
					if (this.ID == null)
					{
						this.ID = m_strMin;
					}
					ID = m_strMin;
					break;
				}
			}
			return ID;
		}

		public bool IsUniqueName(string strName)
		{
			bool bisUnique = Form1.m_estwRoot.IsUniqueName(strName);
			return bisUnique;
		}

		public bool IsUniqueStellbefehl(string strStellbefehl)
		{
			bool bisUnique = Form1.m_estwRoot.IsUniqueStellbefehl(strStellbefehl);
			return bisUnique;
		}

		public bool IsValid(object enclosingObject)
		{
			if (enclosingObject == null)
				throw new ArgumentNullException();

			if (!(enclosingObject is ESTWRoot))
				throw new ArgumentException();

            if (!Form1.EstwExist)
            {
                return false;
            }

            if (this.Name == null)
            {
                return false;
            }
            if (this.Name.Length == 0)
            {
                return false;
            }
            if (this.IsUniqueName(this.Name) == false)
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


            if (this.Stellbefehl == null)
            {
                return false;
            }
            if (this.Stellbefehl.Length == 0)
            {
                return false;
            }
            if (Stellbefehl != Stellbefehl.ToUpper())
            {
                return false;
            }
            if (this.IsUniqueStellbefehl(this.Stellbefehl) == false)
            {
                return false;
            }
            if (IsValidFahrstrId(SSB1) == false)
            {
                return false;
            }
            if (IsValidFahrstrId(SSB2) == false)
            {
                return false;
            }
            if (IsValidFahrstrId(this.SSB3) == false)
            {
                return false;
            }

            if (BlockGleisfreimeldungen != null)
            {
                if (IsValidBlockGleisfreimeldungen(BlockGleisfreimeldungen) == false)
                {
                    return false;
                }
            }
            if (BlockZustandsSpiegelung != null)
            {
                if (BlockZustandsSpiegelung.Length == 0)
                {
                    return false;
                }
                if (Form1.m_estwRoot.FindErlaubnisGruppe(BlockZustandsSpiegelung) < 0)
                {
                    return false;
                }
            }
            if (!String.IsNullOrEmpty(Gleisfreimeldung))
            {
                if (Form1.m_estwRoot.FindGfmGruppe(Gleisfreimeldung) < 0)
                {
                    return false; 
                }
            }
            if (this.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Undefined)
            {
                return false;
            }



            if (FirstSignalgruppe != null)
            {
                if (FirstSignalgruppe.ItemElementName == ItemChoiceType2.SignalGruppeREF)
                {
                    if (Form1.m_estwRoot.FindSignal((string)FirstSignalgruppe.Item) < 0)
                    {
                        return false;
                    }
                }
            }

            if (NextGruppe1 == null)
            {
                return false;
            }
            if (NextGruppe2 == null)
            {
                return false;
            }

            //**********************************************************************************
            //	CP 1
            //
            if (NextGruppe1.ItemElementName == ItemChoiceType.BahnuebergangsgruppeREF)
            {
                if (NextGruppe1.Item == null)
                {
                    return false;
                }
                if (Form1.m_estwRoot.FindBahnuebergangGruppe(NextGruppe1.Item) < 0)
                {
                    return false;
                }
            }
            if (NextGruppe1.ItemElementName == ItemChoiceType.FahrstrassengruppeREF)
            {
                if (NextGruppe1.Item == null)
                {
                    return false;
                }
                if (Form1.m_estwRoot.FindFahrstrGruppe(NextGruppe1.Item) < 0)
                {
                    return false;
                }
            }
            if (NextGruppe1.ItemElementName == ItemChoiceType.GleisgruppeREF)
            {
                if (NextGruppe1.Item == null)
                {
                    return false;
                }
                if (Form1.m_estwRoot.FindGleisGruppe(NextGruppe1.Item) < 0)
                {
                    return false;
                }
            }
            if (NextGruppe1.ItemElementName == ItemChoiceType.GleiskontaktREF)
            {
                if (NextGruppe1.Item == null)
                {
                    return false;
                }
                if (Form1.m_estwRoot.FindGleiskontaktGruppe(NextGruppe1.Item) < 0)
                {
                    return false;
                }
            }
            if (NextGruppe1.ItemElementName == ItemChoiceType.PrellbockREF)
            {
                if (NextGruppe1.Item == null)
                {
                    return false;
                }
                if (Form1.m_estwRoot.FindPrellbockGruppe(NextGruppe1.Item) < 0)
                {
                    return false;
                }
            }
            if (NextGruppe1.ItemElementName == ItemChoiceType.RichtungswechselREF)
            {
                if (NextGruppe1.Item == null)
                {
                    return false;
                }
                if (Form1.m_estwRoot.FindRichtungswechselGruppe(NextGruppe1.Item) < 0)
                {
                    return false;
                }
            }
            if (NextGruppe1.ItemElementName == ItemChoiceType.SchaltmittelREF)
            {
                if (NextGruppe1.Item == null)
                {
                    return false;
                }
                if (Form1.m_estwRoot.FindSchaltmittelGruppe(NextGruppe1.Item) < 0)
                {
                    return false;
                }
            }
            if (NextGruppe1.ItemElementName == ItemChoiceType.StreckengruppeREF)
            {
                if (NextGruppe1.Item == null)
                {
                    return false;
                }
                if (Form1.m_estwRoot.FindStreckenGruppe(NextGruppe1.Item) < 0)
                {
                    return false;
                }
            }
            if (NextGruppe1.ItemElementName == ItemChoiceType.WeichengruppeREF)
            {
                if (NextGruppe1.Item == null)
                {
                    return false;
                }
                if (Form1.m_estwRoot.FindWeiche(NextGruppe1.Item) < 0)
                {
                    return false;
                }
            }
            
            
            
            //**********************************************************************************
            //	CP 2
            //
            if (NextGruppe2.ItemElementName == ItemChoiceType.BahnuebergangsgruppeREF)
            {
                if (NextGruppe2.Item == null)
                {
                    return false;
                }
                if (Form1.m_estwRoot.FindBahnuebergangGruppe(NextGruppe2.Item) < 0)
                {
                    return false;
                }
            }
            if (NextGruppe2.ItemElementName == ItemChoiceType.FahrstrassengruppeREF)
            {
                if (NextGruppe2.Item == null)
                {
                    return false;
                }
                if (Form1.m_estwRoot.FindFahrstrGruppe((string)NextGruppe2.Item) < 0)
                {
                    return false;
                }
            }
            if (NextGruppe2.ItemElementName == ItemChoiceType.GleisgruppeREF)
            {
                if (NextGruppe2.Item == null)
                {
                    return false;
                }
                if (Form1.m_estwRoot.FindGleisGruppe((string)NextGruppe2.Item) < 0)
                {
                    return false;
                }
            }
            if (NextGruppe2.ItemElementName == ItemChoiceType.GleiskontaktREF)
            {
                if (NextGruppe2.Item == null)
                {
                    return false;
                }
                if (Form1.m_estwRoot.FindGleiskontaktGruppe((string)NextGruppe2.Item) < 0)
                {
                    return false;
                }
            }
            if (NextGruppe2.ItemElementName == ItemChoiceType.PrellbockREF)
            {
                if (NextGruppe2.Item == null)
                {
                    return false;
                }
                if (Form1.m_estwRoot.FindPrellbockGruppe((string)NextGruppe2.Item) < 0)
                {
                    return false;
                }
            }
            if (NextGruppe2.ItemElementName == ItemChoiceType.RichtungswechselREF)
            {
                if (NextGruppe2.Item == null)
                {
                    return false;
                }
                if (Form1.m_estwRoot.FindRichtungswechselGruppe((string)NextGruppe2.Item) < 0)
                {
                    return false;
                }
            }
            if (NextGruppe2.ItemElementName == ItemChoiceType.SchaltmittelREF)
            {
                if (NextGruppe2.Item == null)
                {
                    return false;
                }
                if (Form1.m_estwRoot.FindSchaltmittelGruppe((string)NextGruppe2.Item) < 0)
                {
                    return false;
                }
            }
            if (NextGruppe2.ItemElementName == ItemChoiceType.StreckengruppeREF)
            {
                if (NextGruppe2.Item == null)
                {
                    return false;
                }
                if (Form1.m_estwRoot.FindStreckenGruppe((string)NextGruppe2.Item) < 0)
                {
                    return false;
                }
            }
            if (NextGruppe2.ItemElementName == ItemChoiceType.WeichengruppeREF)
            {
                if (NextGruppe2.Item == null)
                {
                    return false;
                }
                if (Form1.m_estwRoot.FindWeiche((string)NextGruppe2.Item) < 0)
                {
                    return false;
                }
            }

            if (ext_STW_Verbindung != null)
            {
                if (!IsValidext_STW_Verbindung(ext_STW_Verbindung))
                {
                    return false;
                }
            }



            //**********************************************************************************
            //	CP 1
            //
            if (NextGruppe1.ItemElementName == ItemChoiceType.RelaisblockgruppeREF)
            {
                if (NextGruppe1.Item == null)
                {
                    return false;
                }
                if (Form1.m_estwRoot.FindRelaisblockGruppe((string)NextGruppe1.Item) < 0)
                {
                    return false;
                }
            }
            //**********************************************************************************
            //	CP 2
            //

            if (NextGruppe2.ItemElementName == ItemChoiceType.RelaisblockgruppeREF)
            {
                if (NextGruppe2.Item == null)
                {
                    return false;
                }
                if (Form1.m_estwRoot.FindRelaisblockGruppe((string)NextGruppe2.Item) < 0)
                {
                    return false;
                }
            }


            return true;
		}

        private bool IsValidBlockGleisfreimeldungen(string[] gleisfreimeldungen)
        {
			foreach (var item in gleisfreimeldungen)
			{
                if (Form1.m_estwRoot.FindGfmGruppe(item) < 0)
                {
                    return false;
                }
			}
			return true;
        }

		public bool IsValidFahrstrId(string id)
		{
		    bool ret = true;
		    if (String.IsNullOrEmpty(id))
		    {
		        return ret;
		    }

		    if (id.StartsWith("Z"))
		    {
		        if (Form1.m_estwRoot.FindZugstrasse(id) < 0)
		        {
		            ret = false;
		        }
		    }
		    else if (id.StartsWith("BA"))
		    {
		        if (Form1.m_estwRoot.FindBlockabschnitt(id) < 0)
		        {
		            ret = false;
		        }
		    }
		    else if (id.StartsWith("R"))
		    {
		        if (Form1.m_estwRoot.FindRangierstrasse(id) < 0)
		        {
		            ret = false;
		        }
		    }
		    else
		    {
		        ret = false;
		    }

		    return ret;
		}

		public bool IsValidGuid(string p)
        {
            try
            {
                Guid newguid = new Guid(p);
                if (newguid != Guid.Empty)
                {
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private bool IsValidext_STW_Verbindung(ESTWRootFahrstrassengruppeExt_STW_Verbindung cExtStwVerbindung)
        {
            if (cExtStwVerbindung == null)
            {
                throw new ArgumentNullException();
            }
            if (String.IsNullOrEmpty(cExtStwVerbindung.Value))
            {
                return false;
            }
            if (IsValidGuid(cExtStwVerbindung.Value) == false)
            {
                return false;
            }
            if (String.IsNullOrEmpty(cExtStwVerbindung.ext_FahrstrassengruppenID))
            {
                return false;
            }
            if (cExtStwVerbindung.ext_FahrstrassengruppenID.Length != 4)
            {
                return false;
            }
            
            if (!String.IsNullOrEmpty(cExtStwVerbindung.int_ZugstrassenIDREF) && cExtStwVerbindung.Direction == ESTWRootFahrstrassengruppeExt_STW_VerbindungDirection.IN && Form1.m_estwRoot.FindZugstrasse(cExtStwVerbindung.int_ZugstrassenIDREF)<0)
            {
                return false;
            }
            if (!String.IsNullOrEmpty(cExtStwVerbindung.int_BlockabschnittIDREF) && cExtStwVerbindung.Direction == ESTWRootFahrstrassengruppeExt_STW_VerbindungDirection.IN && Form1.m_estwRoot.FindBlockabschnitt(cExtStwVerbindung.int_BlockabschnittIDREF) < 0)
            {
                return false;
            }
            if (!String.IsNullOrEmpty(cExtStwVerbindung.int_RangierstrassenIDREF) && cExtStwVerbindung.Direction == ESTWRootFahrstrassengruppeExt_STW_VerbindungDirection.IN && Form1.m_estwRoot.FindRangierstrasse(cExtStwVerbindung.int_RangierstrassenIDREF) < 0)
            {
                return false;
            }

            if (!String.IsNullOrEmpty(cExtStwVerbindung.int_FlankenschutzIDREF) && cExtStwVerbindung.Direction == ESTWRootFahrstrassengruppeExt_STW_VerbindungDirection.IN && Form1.m_estwRoot.FindExtFlankenschutz(cExtStwVerbindung.int_FlankenschutzIDREF) < 0)
            {
                return false;
            }

            if (!String.IsNullOrEmpty(cExtStwVerbindung.int_DWegIDREF) && cExtStwVerbindung.Direction == ESTWRootFahrstrassengruppeExt_STW_VerbindungDirection.IN && Form1.m_estwRoot.FindExtDWeg(cExtStwVerbindung.int_DWegIDREF) < 0)
            {
                return false;
            }




            if (!String.IsNullOrEmpty(cExtStwVerbindung.int_SignalHalt1) && cExtStwVerbindung.Direction == ESTWRootFahrstrassengruppeExt_STW_VerbindungDirection.IN && Form1.m_estwRoot.FindSignal(cExtStwVerbindung.int_SignalHalt1) < 0)
            {
                return false;
            }
            if (!String.IsNullOrEmpty(cExtStwVerbindung.int_SignalHalt2) && cExtStwVerbindung.Direction == ESTWRootFahrstrassengruppeExt_STW_VerbindungDirection.IN && Form1.m_estwRoot.FindSignal(cExtStwVerbindung.int_SignalHalt2) < 0)
            {
                return false;
            }
            if (!String.IsNullOrEmpty(cExtStwVerbindung.int_SignalHalt3) && cExtStwVerbindung.Direction == ESTWRootFahrstrassengruppeExt_STW_VerbindungDirection.IN && Form1.m_estwRoot.FindSignal(cExtStwVerbindung.int_SignalHalt3) < 0)
            {
                return false;
            }
            if (!String.IsNullOrEmpty(cExtStwVerbindung.int_SignalHalt4) && cExtStwVerbindung.Direction == ESTWRootFahrstrassengruppeExt_STW_VerbindungDirection.IN && Form1.m_estwRoot.FindSignal(cExtStwVerbindung.int_SignalHalt4) < 0)
            {
                return false;
            }
            if (!String.IsNullOrEmpty(cExtStwVerbindung.int_SignalHalt5) && cExtStwVerbindung.Direction == ESTWRootFahrstrassengruppeExt_STW_VerbindungDirection.IN && Form1.m_estwRoot.FindSignal(cExtStwVerbindung.int_SignalHalt5) < 0)
            {
                return false;
            }


            
            return true;
        }

        
		public bool IsUniqueID()
		{
			int myCounter = 0;
			int total = Form1.m_estwRoot.AllFahrstrassengruppen.Length;
			for (int i = 0; i < total; i++)
			{
				if (Form1.m_estwRoot.AllFahrstrassengruppen[i].ID == this.ID)
				{
					myCounter++;
				}
			}
			if (myCounter <= 1)
				return true;
			else
				return false;
		}

		public bool IsChangeable()
		{
			return true;
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public ESTWRootPrellbockgruppeEinbaurichtung ChangeIcon
		{
			set
			{               
				this.Einbaurichtung = value;
			}
			get
			{
				return Einbaurichtung;
			}
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	public class ESTWRootFahrstrassengruppeExt_STW_Verbindung {
		
		private ESTWRootFahrstrassengruppeExt_STW_VerbindungDirection directionField;
		
		private string ext_FahrstrassengruppenIDField;
		
		private string int_ZugstrassenIDREFField;
		
		private string int_BlockabschnittIDREFField;
		
		private string int_RangierstrassenIDREFField;
		
		private string int_FlankenschutzIDREFField;
		
		private string int_DWegIDREFField;
		
		private string int_SignalHalt1Field;
		
		private string int_SignalHalt2Field;
		
		private string int_SignalHalt3Field;
		
		private string int_SignalHalt4Field;
		
		private string int_SignalHalt5Field;
		
		private string valueField;
		
		[System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public ESTWRootFahrstrassengruppeExt_STW_VerbindungDirection Direction {
			get {
				return this.directionField;
			}
			set {
				this.directionField = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public string ext_FahrstrassengruppenID {
			get {
				return this.ext_FahrstrassengruppenIDField;
			}
			set {
				this.ext_FahrstrassengruppenIDField = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="IDREF")]
		public string int_ZugstrassenIDREF {
			get {
				return this.int_ZugstrassenIDREFField;
			}
			set {
				this.int_ZugstrassenIDREFField = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="IDREF")]
		public string int_BlockabschnittIDREF {
			get {
				return this.int_BlockabschnittIDREFField;
			}
			set {
				this.int_BlockabschnittIDREFField = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="IDREF")]
		public string int_RangierstrassenIDREF {
			get {
				return this.int_RangierstrassenIDREFField;
			}
			set {
				this.int_RangierstrassenIDREFField = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="IDREF")]
		public string int_FlankenschutzIDREF {
			get {
				return this.int_FlankenschutzIDREFField;
			}
			set {
				this.int_FlankenschutzIDREFField = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="IDREF")]
		public string int_DWegIDREF {
			get {
				return this.int_DWegIDREFField;
			}
			set {
				this.int_DWegIDREFField = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="IDREF")]
		public string int_SignalHalt1 {
			get {
				return this.int_SignalHalt1Field;
			}
			set {
				this.int_SignalHalt1Field = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="IDREF")]
		public string int_SignalHalt2 {
			get {
				return this.int_SignalHalt2Field;
			}
			set {
				this.int_SignalHalt2Field = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="IDREF")]
		public string int_SignalHalt3 {
			get {
				return this.int_SignalHalt3Field;
			}
			set {
				this.int_SignalHalt3Field = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="IDREF")]
		public string int_SignalHalt4 {
			get {
				return this.int_SignalHalt4Field;
			}
			set {
				this.int_SignalHalt4Field = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="IDREF")]
		public string int_SignalHalt5 {
			get {
				return this.int_SignalHalt5Field;
			}
			set {
				this.int_SignalHalt5Field = value;
			}
		}
		
		[System.Xml.Serialization.XmlTextAttribute()]
		public string Value {
			get {
				return this.valueField;
			}
			set {
				this.valueField = value;
			}
		}
	}
}
