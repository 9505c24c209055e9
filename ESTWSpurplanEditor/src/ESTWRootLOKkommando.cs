using System;
using System.Xml.Serialization;

// Dieser Quellcode wurde automatisch generiert von xsd, Version=4.7.3081.0.

namespace ESTWSpurplanEditor
{
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class ESTWRootLOKkommando : IValidate, IUniqueID, IUniqueName, IUniqueStellbefehl
{

    private string lOKPortField;

    private ESTWRootLOKkommandoType typeField;

    private string idField;

    private string nameField;

    private string stellbefehlField;

    [System.Xml.Serialization.XmlElementAttribute(DataType="IDREF")]
    public string LOKPort
    {
        get
        {
            return this.lOKPortField;
        }
        set
        {
            this.lOKPortField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    public ESTWRootLOKkommandoType Type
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

		if (LOKPort == null)
		{
			return false;
		}
		if (LOKPort.Length == 0)
		{
			return false;
		}
		if (!IsValidLokPort(LOKPort))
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

		return true;
	}
	private bool IsValidLokPort(string strLokPort)
	{
		if (strLokPort == null)
		{
			throw new ArgumentNullException();
		}
		if (strLokPort.Length == 0)
		{
			return false;
		}

		if (Form1.m_estwRoot.FindLokPort(strLokPort) < 0)
		{
			return false;
		}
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
		int cnt = 0;
		for (int co = Form1.m_estwRoot.AllLOKKommando.Length, i = 0; i < co; i++)
		{
			if (Form1.m_estwRoot.AllLOKKommando[i].ID == this.ID)
			{
				cnt++;
			}
		}
		return cnt <= 1;
	}
}
}
