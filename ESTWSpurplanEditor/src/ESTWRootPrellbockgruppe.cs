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
	public class ESTWRootPrellbockgruppe : IValidate, IUniqueName, IRemoveNextGruppe, IIconSelection, IUniqueID
	{
		private ESTWRootPrellbockgruppePrelbockObjekt prelbockObjektField;
        private NextGruppeType nextGruppe1Field;

        private string idField;

		private string nameField;

        private ESTWRootPrellbockgruppeEinbaurichtung einbaurichtungField;
        public ESTWRootPrellbockgruppePrelbockObjekt PrelbockObjekt
        {
            get
            {
                return prelbockObjektField;
            }
            set
            {
                prelbockObjektField = value;
            }
        }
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

        public void RemoveNextGruppe(ConnectionPoint vbtyp, Form1 form1)
        {
            switch (vbtyp)
            {
                case ConnectionPoint.CP1:
                    {
                        NextGruppeType ngt = NextGruppe1;
                        NextGruppe1 = null;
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

        public string CreatePrellbockId()
        {
            string strResult = "PB999";
            for (int CountID = 1; CountID <= 999; CountID++)
            {
                int iCountIDMatch = 0;
                string strTest = "PB" + CountID.ToString("000");
                for (int GKCount = 0, GKMax = Form1.m_estwRoot.AllPrellbockGruppen.Length; GKCount < GKMax; GKCount++)
                    if (Form1.m_estwRoot.AllPrellbockGruppen[GKCount].ID == strTest)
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
            if (Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Undefined)
                return false;
            if (NextGruppe1 == null)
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
            if (NextGruppe1.ItemElementName == ItemChoiceType.RelaisblockgruppeREF)
                if (NextGruppe1.Item == null)
                    return false;
            if (NextGruppe1.ItemElementName == ItemChoiceType.RelaisblockgruppeREF)
                if (Form1.m_estwRoot.FindRelaisblockGruppe(NextGruppe1.Item) < 0)
                    return false;
            return true;
        }
        public bool IsUniqueName(string strName)
        {
            return Form1.m_estwRoot.IsUniqueName(strName);
        }
        public bool IsUniqueID()
        {
            int countID = 0;
            for (int GKCount = 0, GKMax = Form1.m_estwRoot.AllPrellbockGruppen.Length; GKCount < GKMax; GKCount++)
            {
                if (Form1.m_estwRoot.AllPrellbockGruppen[GKCount].ID == ID)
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
    }
}
