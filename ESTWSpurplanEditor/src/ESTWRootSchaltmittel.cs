using System;
using System.Drawing;
using System.Xml.Serialization;
using ESTW.ClientServerInterfaces.ESTWStellwerk;

// Dieser Quellcode wurde automatisch generiert von xsd, Version=4.7.3081.0.

namespace ESTWSpurplanEditor
{
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class ESTWRootSchaltmittel : IValidate, IUniqueName, IRemoveNextGruppe, IIconSelection, IUniqueID, IUniqueHwPort, IUniqueStellbefehl
{

    private string maxStellzeitField;

    private string hWPortField;

    private NextGruppeType nextGruppe1Field;

    private NextGruppeType nextGruppe2Field;

    private ESTWRootSchaltmittelType typeField;

    private string idField;

    private string nameField;

    private ESTWRootPrellbockgruppeEinbaurichtung einbaurichtungField;

    private string stellbefehlField;

    public ESTWRootSchaltmittel()
    {
        this.einbaurichtungField = ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2;
    }

    [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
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

    [System.Xml.Serialization.XmlElementAttribute(DataType="IDREF")]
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

    [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    public ESTWRootSchaltmittelType Type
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

	public void RemoveNextGruppe(ConnectionPoint vbtyp, Form1 form1)
	{

		if (vbtyp == ConnectionPoint.CP1)
		{
			NextGruppeType _nexttype = NextGruppe1;
			NextGruppe1 = null;
			if (_nexttype != null)
			{
				if (!String.IsNullOrEmpty(_nexttype.Item))
				{
					if (!_nexttype.VerbindungMit.Equals(null))
					{
						IRemoveNextGruppe _obj = Form1.m_estwRoot.GetObjFRomId(_nexttype.Item) as IRemoveNextGruppe;
						if (_obj != null)
						{
							form1.RemoveConnection(_obj, _nexttype.VerbindungMit);
						}
					}
				}
			}

		}
		else if (vbtyp == ConnectionPoint.CP2)
		{
			NextGruppeType _nexttype = NextGruppe2;
			NextGruppe2 = null;
			if (_nexttype != null)
			{
				if (!String.IsNullOrEmpty(_nexttype.Item))
				{
					if (!_nexttype.VerbindungMit.Equals(null))
					{
						IRemoveNextGruppe _obj = Form1.m_estwRoot.GetObjFRomId(_nexttype.Item) as IRemoveNextGruppe;
						if (_obj != null)
						{
							form1.RemoveConnection(_obj, _nexttype.VerbindungMit);
						}
					}
				}
			}
		}
	}
	public string CreateSchaltmittelId()
	{
		string _strBefehl = "SM9999";
		for (int count = 1; count <= 9999; count++)
		{
			int cnt = 0;

			string _id = "SM" + count.ToString("0000");

			for (int co = Form1.m_estwRoot.AllSchaltmittel.Length, i = 0; i < co; i++)
			{
				if (Form1.m_estwRoot.AllSchaltmittel[i].ID == _id)
				{
					cnt++;
				}
			}
			if (cnt == 0)
			{
				if (this.ID is null) this.ID = _id;
				_strBefehl = _id;
				break;
			}
		}
		return _strBefehl;
	}
	public bool IsValid(object enclosingObject)
	{
		if (enclosingObject == null)
		{
			throw new ArgumentNullException();
		}

		if (!(enclosingObject is ESTWRoot))
		{
			throw new ArgumentException();
		}

		if (!Form1.EstwExist)
		{
			return false;
		}
		if (Name == null)
		{
			return false;
		}
		if (Name.Length == 0)
		{
			return false;
		}
		if (!IsUniqueName(Name))
		{
			return false;
		}

		if (Stellbefehl == null)
		{
			return false;
		}
		if (Stellbefehl.Length == 0)
		{
			return false;
		}
		if (Stellbefehl != Stellbefehl.ToUpper())
		{
			return false;
		}
		if (!IsUniqueStellbefehl(Stellbefehl))
		{
			return false;
		}
		if (HWPort == null)
		{
			return false;
		}
		if (Form1.m_estwRoot.FindHwPort(this.HWPort) < 0)
		{
			return false;
		}
		if (!this.IsUniqueHwPort(this.HWPort))
		{
			return false;
		}

		if (MaxStellzeit == null)
		{
			return false;
		}
		if (MaxStellzeit.Length == 0)
		{
			return false;
		}
		if (!IsValidMaxStellzeit(MaxStellzeit))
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
		if (!IsUniqueID())
		{
			return false;
		}


		if (this.Einbaurichtung != ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2)
		{
			return false;
		}

		if (this.NextGruppe1 == null)
		{
			return false;
		}
		if (this.NextGruppe2 == null)
		{
			return false;
		}

		if (this.NextGruppe1.ItemElementName == ItemChoiceType.BahnuebergangsgruppeREF)
		{
			if (this.NextGruppe1.Item == null)
			{
				return false;
			}
			if (Form1.m_estwRoot.FindBahnuebergangGruppe(this.NextGruppe1.Item) < 0)
			{
				return false;
			}
		}
		if (this.NextGruppe1.ItemElementName == ItemChoiceType.FahrstrassengruppeREF)
		{
			if (this.NextGruppe1.Item == null)
			{
				return false;
			}
			if (Form1.m_estwRoot.FindFahrstrGruppe(this.NextGruppe1.Item) < 0)
			{
				return false;
			}
		}
		if (this.NextGruppe1.ItemElementName == ItemChoiceType.GleisgruppeREF)
		{
			if (this.NextGruppe1.Item == null)
			{
				return false;
			}
			if (Form1.m_estwRoot.FindGleisGruppe(this.NextGruppe1.Item) < 0)
			{
				return false;
			}
		}
		if (this.NextGruppe1.ItemElementName == ItemChoiceType.GleiskontaktREF)
		{
			if (this.NextGruppe1.Item == null)
			{
				return false;
			}
			if (Form1.m_estwRoot.FindGleiskontaktGruppe(this.NextGruppe1.Item) < 0)
			{
				return false;
			}
		}
		if (this.NextGruppe1.ItemElementName == ItemChoiceType.PrellbockREF)
		{
			if (this.NextGruppe1.Item == null)
			{
				return false;
			}
			if (Form1.m_estwRoot.FindPrellbockGruppe(this.NextGruppe1.Item) < 0)
			{
				return false;
			}
		}
		if (this.NextGruppe1.ItemElementName == ItemChoiceType.RichtungswechselREF)
		{
			if (this.NextGruppe1.Item == null)
			{
				return false;
			}
			if (Form1.m_estwRoot.FindRichtungswechselGruppe(this.NextGruppe1.Item) < 0)
			{
				return false;
			}
		}
		if (this.NextGruppe1.ItemElementName == ItemChoiceType.SchaltmittelREF)
		{
			if (this.NextGruppe1.Item == null)
			{
				return false;
			}
			if (Form1.m_estwRoot.FindSchaltmittelGruppe(this.NextGruppe1.Item) < 0)
			{
				return false;
			}
		}
		if (this.NextGruppe1.ItemElementName == ItemChoiceType.StreckengruppeREF)
		{
			if (this.NextGruppe1.Item == null)
			{
				return false;
			}
			if (Form1.m_estwRoot.FindStreckenGruppe(this.NextGruppe1.Item) < 0)
			{
				return false;
			}
		}

		if (this.NextGruppe1.ItemElementName == ItemChoiceType.WeichengruppeREF)
		{
			if (this.NextGruppe1.Item == null)
			{
				return false;
			}
			if (Form1.m_estwRoot.FindWeiche(this.NextGruppe1.Item) < 0)
			{
				return false;
			}
		}

		if (this.NextGruppe2.ItemElementName == ItemChoiceType.BahnuebergangsgruppeREF)
		{
			if (this.NextGruppe2.Item == null)
			{
				return false;
			}
			if (Form1.m_estwRoot.FindBahnuebergangGruppe(this.NextGruppe2.Item) < 0)
			{
				return false;
			}
		}

		if (this.NextGruppe2.ItemElementName == ItemChoiceType.FahrstrassengruppeREF)
		{
			if (this.NextGruppe2.Item == null)
			{
				return false;
			}
			if (Form1.m_estwRoot.FindFahrstrGruppe(this.NextGruppe2.Item) < 0)
			{
				return false;
			}
		}
		if (this.NextGruppe2.ItemElementName == ItemChoiceType.GleisgruppeREF)
		{
			if (this.NextGruppe2.Item == null)
			{
				return false;
			}
			if (Form1.m_estwRoot.FindGleisGruppe(this.NextGruppe2.Item) < 0)
			{
				return false;
			}
		}
		if (this.NextGruppe2.ItemElementName == ItemChoiceType.GleiskontaktREF)
		{
			if (this.NextGruppe2.Item == null)
			{
				return false;
			}
			if (Form1.m_estwRoot.FindGleiskontaktGruppe(this.NextGruppe2.Item) < 0)
			{
				return false;
			}
		}
		if (this.NextGruppe2.ItemElementName == ItemChoiceType.PrellbockREF)
		{
			if (this.NextGruppe2.Item == null)
			{
				return false;
			}
			if (Form1.m_estwRoot.FindPrellbockGruppe(this.NextGruppe2.Item) < 0)
			{
				return false;
			}
		}
		if (this.NextGruppe2.ItemElementName == ItemChoiceType.RichtungswechselREF)
		{
			if (this.NextGruppe2.Item == null)
			{
				return false;
			}
			if (Form1.m_estwRoot.FindRichtungswechselGruppe(this.NextGruppe2.Item) < 0)
			{
				return false;
			}
		}
		if (this.NextGruppe2.ItemElementName == ItemChoiceType.SchaltmittelREF)
		{
			if (this.NextGruppe2.Item == null)
			{
				return false;
			}
			if (Form1.m_estwRoot.FindSchaltmittelGruppe(this.NextGruppe2.Item) < 0)
			{
				return false;
			}
		}
		if (this.NextGruppe2.ItemElementName == ItemChoiceType.StreckengruppeREF)
		{
			if (this.NextGruppe2.Item == null)
			{
				return false;
			}
			if (Form1.m_estwRoot.FindStreckenGruppe(this.NextGruppe2.Item) < 0)
			{
				return false;
			}
		}

		if (this.NextGruppe2.ItemElementName == ItemChoiceType.WeichengruppeREF)
		{
			if (this.NextGruppe2.Item == null)
			{
				return false;
			}
			if (Form1.m_estwRoot.FindWeiche(this.NextGruppe2.Item) < 0)
			{
				return false;
			}
		}

		if (this.NextGruppe1.ItemElementName == ItemChoiceType.RelaisblockgruppeREF)
		{
			if (this.NextGruppe1.Item == null)
			{
				return false;
			}
			if (Form1.m_estwRoot.FindRelaisblockGruppe(this.NextGruppe1.Item) < 0)
			{
				return false;
			}
		}
		if (this.NextGruppe2.ItemElementName == ItemChoiceType.RelaisblockgruppeREF)
		{
			if (this.NextGruppe2.Item == null)
			{
				return false;
			}
			if (Form1.m_estwRoot.FindRelaisblockGruppe(this.NextGruppe2.Item) < 0)
			{
				return false;
			}
		}

		return true;
	}
	public static bool IsValidMaxStellzeit(string strMaxStellzeit)
	{
		if (strMaxStellzeit == null)
		{
			throw new ArgumentNullException();
		}
		if (strMaxStellzeit.Length == 0)
		{
			return false;
		}

		try
		{
			int wert = int.Parse(strMaxStellzeit);
			if (wert >= 0)
			{
				return true;
			}
		}
		catch (Exception)
		{
		}
		return false;
	}
	public bool IsUniqueName(string strName)
	{
		return Form1.m_estwRoot.IsUniqueName(strName);
	}

	public bool IsUniqueID()
	{
		int cnt = 0;
		for (int co = Form1.m_estwRoot.AllSchaltmittel.Length, i = 0; i < co; i++)
		{
			if (Form1.m_estwRoot.AllSchaltmittel[i].ID == this.ID)
			{
				cnt++;
			}
		}
		return cnt <= 1;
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
		return true;
	}

	[System.Xml.Serialization.XmlIgnoreAttribute()]
	public ESTWRootPrellbockgruppeEinbaurichtung ChangeIcon
	{
		get
		{
			return this.Einbaurichtung;
		}
		set
		{
			this.Einbaurichtung = value;
		}
	}
	public bool IsUniqueStellbefehl(string strStellbefehl)
	{
		return Form1.m_estwRoot.IsUniqueStellbefehl(strStellbefehl);
	}

	public static bool IsValidAusloeseVerzoegerung(string strAufloesezeit)
	{
		if (strAufloesezeit == null)
		{
			throw new ArgumentNullException();
		}
		if (strAufloesezeit.Length == 0)
		{
			return false;
		}

		try
		{
			int wert = int.Parse(strAufloesezeit);
			if (wert >= 0)
			{
				return true;
			}
		}
		catch (Exception)
		{
		}
		return false;
	}

	public uint[] GetDefaultValues()
	{
		return new uint[] { 1, 0, 2, 3 };
	}

	public System.Drawing.Color[] GetDefaultColors()
	{
		return new System.Drawing.Color[] { System.Drawing.Color.Red, System.Drawing.Color.LimeGreen, System.Drawing.Color.Yellow, System.Drawing.Color.Orange };
	}

	public System.Drawing.Bitmap GetStatePicture(SwitchState schaltmittelStellenZustand)
	{
		if (this.Type == ESTWRootSchaltmittelType.Impulsausgabe)
		{
			if (schaltmittelStellenZustand == SwitchState.Impulsausgabe)
			{
				return new Bitmap(ESTWSpurplanEditor.Properties.Resources.Impulsausgabe_2121);
			}
		}
		else if (this.Type == ESTWRootSchaltmittelType.Umschalter)
		{
			if (schaltmittelStellenZustand == SwitchState.Umschalter_Pos1)
			{
				return new Bitmap(ESTWSpurplanEditor.Properties.Resources.Schaltmittel_POS1_2121);
			}
			else if (schaltmittelStellenZustand == SwitchState.Umschalter_Pos2)
			{
				return new Bitmap(ESTWSpurplanEditor.Properties.Resources.Schaltmittel_POS2_2121);
			}
			else if (schaltmittelStellenZustand == SwitchState.Umschalter_Pos3)
			{
				return new Bitmap(ESTWSpurplanEditor.Properties.Resources.Schaltmittel_POS3_2121);
			}
			else if (schaltmittelStellenZustand == SwitchState.Umschalter_Pos4)
			{
				return new Bitmap(ESTWSpurplanEditor.Properties.Resources.Schaltmittel_POS4_2121);
			}
		}
		return null;
	}
}
}
