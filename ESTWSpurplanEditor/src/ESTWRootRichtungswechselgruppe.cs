using ESTW.ClientServerInterfaces.ESTWStellwerk;
namespace ESTWSpurplanEditor
{
	using System;
	using System.Xml.Serialization;

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	public class ESTWRootRichtungswechselgruppe : IValidate, IUniqueName, IUniqueStellbefehl, IRemoveNextGruppe, IIconSelection, IUniqueID, INextGruppe1, INextGruppe2
	{
		private NextGruppeType nextGruppe1Field;

		private NextGruppeType nextGruppe2Field;

		private string idField;

		private string nameField;

		private string stellbefehlField;

		private ESTWRootPrellbockgruppeEinbaurichtung einbaurichtungField;
        public NextGruppeType NextGruppe1
        {
            get
            {
                return nextGruppe1Field;
            }
            set
            {
                nextGruppe1Field = value;
            }
        }

        public NextGruppeType NextGruppe2
        {
            get
            {
                return nextGruppe2Field;
            }
            set
            {
                nextGruppe2Field = value;
            }
        }
		[System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="ID")]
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

		[System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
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

		[System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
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

		[System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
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

        [XmlIgnoreAttribute()]
        private bool m_bShowConnector1 = true;
        [XmlIgnoreAttribute()]
        public bool IsShowConnector1
        {
            get
            {
                return m_bShowConnector1;
            }
            set
            {
                m_bShowConnector1 = value;
            }
        }

        public void RemoveNextGruppe(ConnectionPoint vbtyp, Form1 form1)
        {
            switch (vbtyp)
            {
                case ConnectionPoint.CP1:
                    {
                        NextGruppeType ngt = NextGruppe1;
                        NextGruppe1 = null;
                        if(ngt != null)
                            if((ngt.Item != null) && (String.IsNullOrEmpty(ngt.Item) == false))
                                if(ngt.VerbindungMit.Equals(null) == false)
                                {
                                    IRemoveNextGruppe irng = Form1.m_estwRoot.GetObjFRomId(ngt.Item) as IRemoveNextGruppe;
                                    if (irng != null)
                                        form1.RemoveConnection(irng, ngt.VerbindungMit);
                                }
                    }
                    break;
                case ConnectionPoint.CP2:
                    {
                        NextGruppeType ngt = NextGruppe2;
                        NextGruppe2 = null;
                        if (ngt != null)
                            if ((ngt.Item != null) && (String.IsNullOrEmpty(ngt.Item) == false))
                                if (ngt.VerbindungMit.Equals(null) == false)
                                {
                                    IRemoveNextGruppe irng = Form1.m_estwRoot.GetObjFRomId(ngt.Item) as IRemoveNextGruppe;
                                    if (irng != null)
                                        form1.RemoveConnection(irng, ngt.VerbindungMit);
                                }
                    }
                    break;
            }
        }

        public string CreateRichtungswechselId()
        {
            string strResult = "RW999";
            for (int CountID = 1; CountID <= 999; CountID++)
            {
                int iCountIDMatch = 0;
                string strTest = "RW" + CountID.ToString("000");
                for (int GKCount = 0, GKMax = Form1.m_estwRoot.AllRichtungswechselGruppen.Length; GKCount < GKMax; GKCount++)
                    if (Form1.m_estwRoot.AllRichtungswechselGruppen[GKCount].ID == strTest)
                        iCountIDMatch++;
                if (iCountIDMatch == 0)
                {
                    if (ID == null)
                        ID = strTest;
                    strResult = strTest;
                    break;
                }
            }
            return strResult;
        }

        public bool IsValid(object enclosingObject)
        {
            if (enclosingObject == null)
                throw new ArgumentNullException();
            if (enclosingObject is ESTWRoot == false)
                throw new ArgumentException();
            if (Form1.EstwExist == false)
                return false;
            if (Name == null)
                return false;
            if (Name.Length == 0)
                return false;
            if (IsUniqueName(Name) == false)
                return false;
            if (ID == null)
                return false;
            if (ID.Length == 0)
                return false;
            if (IsUniqueID() == false)
                return false;
            if (Stellbefehl == null)
                return false;
            if (Stellbefehl.Length == 0)
                return false;
            if (Stellbefehl != Stellbefehl.ToUpper())
                return false;
            if (IsUniqueStellbefehl(Stellbefehl) == false)
                return false;
            if (NextGruppe1 == null)
                return false;
            if (NextGruppe2 == null)
                return false;
            if (NextGruppe1.ItemElementName == ItemChoiceType.BahnuebergangsgruppeREF)
                if (NextGruppe1.Item == null)
                    return false;
            if (NextGruppe1.ItemElementName == ItemChoiceType.BahnuebergangsgruppeREF)
                if (Form1.m_estwRoot.FindBahnuebergangGruppe(NextGruppe1.Item) < 0)
                    return false;
            if (NextGruppe1.ItemElementName == ItemChoiceType.FahrstrassengruppeREF)
                if (NextGruppe1.Item == null)
                    return false;
            if (NextGruppe1.ItemElementName == ItemChoiceType.FahrstrassengruppeREF)
                if (Form1.m_estwRoot.FindFahrstrGruppe(NextGruppe1.Item) < 0)
                    return false;
            if (NextGruppe1.ItemElementName == ItemChoiceType.GleisgruppeREF)
                if (NextGruppe1.Item == null)
                    return false;
            if (NextGruppe1.ItemElementName == ItemChoiceType.GleisgruppeREF)
                if (Form1.m_estwRoot.FindGleisGruppe(NextGruppe1.Item) < 0)
                    return false;
            if (NextGruppe1.ItemElementName == ItemChoiceType.GleiskontaktREF)
                if (NextGruppe1.Item == null)
                    return false;
            if (NextGruppe1.ItemElementName == ItemChoiceType.GleiskontaktREF)
                if (Form1.m_estwRoot.FindGleiskontaktGruppe(NextGruppe1.Item) < 0)
                    return false;
            if (NextGruppe1.ItemElementName == ItemChoiceType.PrellbockREF)
                if (NextGruppe1.Item == null)
                    return false;
            if (NextGruppe1.ItemElementName == ItemChoiceType.PrellbockREF)
                if (Form1.m_estwRoot.FindPrellbockGruppe(NextGruppe1.Item) < 0)
                    return false;
            if (NextGruppe1.ItemElementName == ItemChoiceType.RichtungswechselREF)
                if (NextGruppe1.Item == null)
                    return false;
            if (NextGruppe1.ItemElementName == ItemChoiceType.RichtungswechselREF)
                if (Form1.m_estwRoot.FindRichtungswechselGruppe(NextGruppe1.Item) < 0)
                    return false;
            if (NextGruppe1.ItemElementName == ItemChoiceType.SchaltmittelREF)
                if (NextGruppe1.Item == null)
                    return false;
            if (NextGruppe1.ItemElementName == ItemChoiceType.SchaltmittelREF)
                if (Form1.m_estwRoot.FindSchaltmittelGruppe(NextGruppe1.Item) < 0)
                    return false;
            if (NextGruppe1.ItemElementName == ItemChoiceType.StreckengruppeREF)
                if (NextGruppe1.Item == null)
                    return false;
            if (NextGruppe1.ItemElementName == ItemChoiceType.StreckengruppeREF)
                if (Form1.m_estwRoot.FindStreckenGruppe(NextGruppe1.Item) < 0)
                    return false;
            if (NextGruppe1.ItemElementName == ItemChoiceType.WeichengruppeREF)
                if (NextGruppe1.Item == null)
                    return false;
            if (NextGruppe1.ItemElementName == ItemChoiceType.WeichengruppeREF)
                if (Form1.m_estwRoot.FindWeiche(NextGruppe1.Item) < 0)
                    return false;
            if (NextGruppe2.ItemElementName == ItemChoiceType.BahnuebergangsgruppeREF)
                if (NextGruppe2.Item == null)
                    return false;
            if (NextGruppe2.ItemElementName == ItemChoiceType.BahnuebergangsgruppeREF)
                if (Form1.m_estwRoot.FindBahnuebergangGruppe(NextGruppe2.Item) < 0)
                    return false;
            if (NextGruppe2.ItemElementName == ItemChoiceType.FahrstrassengruppeREF)
                if (NextGruppe2.Item == null)
                    return false;
            if (NextGruppe2.ItemElementName == ItemChoiceType.FahrstrassengruppeREF)
                if (Form1.m_estwRoot.FindFahrstrGruppe(NextGruppe2.Item) < 0)
                    return false;
            if (NextGruppe2.ItemElementName == ItemChoiceType.GleisgruppeREF)
                if (NextGruppe2.Item == null)
                    return false;
            if (NextGruppe2.ItemElementName == ItemChoiceType.GleisgruppeREF)
                if (Form1.m_estwRoot.FindGleisGruppe(NextGruppe2.Item) < 0)
                    return false;
            if (NextGruppe2.ItemElementName == ItemChoiceType.GleiskontaktREF)
                if (NextGruppe2.Item == null)
                    return false;
            if (NextGruppe2.ItemElementName == ItemChoiceType.GleiskontaktREF)
                if (Form1.m_estwRoot.FindGleiskontaktGruppe(NextGruppe2.Item) < 0)
                    return false;
            if (NextGruppe2.ItemElementName == ItemChoiceType.PrellbockREF)
                if (NextGruppe2.Item == null)
                    return false;
            if (NextGruppe2.ItemElementName == ItemChoiceType.PrellbockREF)
                if (Form1.m_estwRoot.FindPrellbockGruppe(NextGruppe2.Item) < 0)
                    return false;
            if (NextGruppe2.ItemElementName == ItemChoiceType.RichtungswechselREF)
                if (NextGruppe2.Item == null)
                    return false;
            if (NextGruppe2.ItemElementName == ItemChoiceType.RichtungswechselREF)
                if (Form1.m_estwRoot.FindRichtungswechselGruppe(NextGruppe2.Item) < 0)
                    return false;
            if (NextGruppe2.ItemElementName == ItemChoiceType.SchaltmittelREF)
                if (NextGruppe2.Item == null)
                    return false;
            if (NextGruppe2.ItemElementName == ItemChoiceType.SchaltmittelREF)
                if (Form1.m_estwRoot.FindSchaltmittelGruppe(NextGruppe2.Item) < 0)
                    return false;
            if (NextGruppe2.ItemElementName == ItemChoiceType.StreckengruppeREF)
                if (NextGruppe2.Item == null)
                    return false;
            if (NextGruppe2.ItemElementName == ItemChoiceType.StreckengruppeREF)
                if (Form1.m_estwRoot.FindStreckenGruppe(NextGruppe2.Item) < 0)
                    return false;
            if (NextGruppe2.ItemElementName == ItemChoiceType.WeichengruppeREF)
                if (NextGruppe2.Item == null)
                    return false;
            if (NextGruppe2.ItemElementName == ItemChoiceType.WeichengruppeREF)
                if (Form1.m_estwRoot.FindWeiche(NextGruppe2.Item) < 0)
                    return false;
            if (NextGruppe1.ItemElementName == ItemChoiceType.RelaisblockgruppeREF)
                if (NextGruppe1.Item == null)
                    return false;
            if (NextGruppe1.ItemElementName == ItemChoiceType.RelaisblockgruppeREF)
                if (Form1.m_estwRoot.FindRelaisblockGruppe(NextGruppe1.Item) < 0)
                    return false;
            if (NextGruppe2.ItemElementName == ItemChoiceType.RelaisblockgruppeREF)
                if (NextGruppe2.Item == null)
                    return false;
            if (NextGruppe2.ItemElementName == ItemChoiceType.RelaisblockgruppeREF)
                if (Form1.m_estwRoot.FindRelaisblockGruppe(NextGruppe2.Item) < 0)
                    return false;
            return true;
        }
        public bool IsUniqueName(string strName)
        {
            return Form1.m_estwRoot.IsUniqueName(strName);
        }

        public bool IsUniqueStellbefehl(string strStellbefehl)
        {
            return Form1.m_estwRoot.IsUniqueStellbefehl(strStellbefehl);
        }

        public bool IsUniqueID()
        {
            int countID = 0;
            for (int GKCount = 0, GKMax = Form1.m_estwRoot.AllRichtungswechselGruppen.Length; GKCount < GKMax; GKCount++)
            {
                if (Form1.m_estwRoot.AllRichtungswechselGruppen[GKCount].ID == ID)
                    countID++;
            }

            return (countID <= 1);
        }
        public bool IsChangeable()
        {
            return true;
        }
        [XmlIgnoreAttribute()]
        public ESTWRootPrellbockgruppeEinbaurichtung ChangeIcon
        {
            get
            {
                return Einbaurichtung;
            }
            set
            {
                Einbaurichtung = value;
            }
        }
        public bool NextGruppe1Exist()
        {
            return true;
        }
        INextGruppe INextGruppe1.NextGruppe1
        {
            get
            {
                return NextGruppe1;
            }
            set
            {
                NextGruppe1 = value as NextGruppeType;
            }
        }
        public bool NextGruppe2Exist()
        {
            return true;
        }
        INextGruppe INextGruppe2.NextGruppe2
        {
            get
            {
                return NextGruppe2;
            }
            set
            {
                NextGruppe2 = value as NextGruppeType;
            }
        }
    }
}
