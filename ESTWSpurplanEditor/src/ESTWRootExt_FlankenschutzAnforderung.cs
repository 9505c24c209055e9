using System;
using ESTWSpurplanEditor;
using System.Xml.Serialization;

namespace ESTWSpurplanEditor
{
  /// <remarks/>
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
  public class ESTWRootExt_FlankenschutzAnforderung : IValidate, IUniqueID, IUniqueName, IUniqueStellbefehl
  {

    private object[] flankenschutzField;

    private string[] lupenbilderField;

    private string bereichsuebersichtField;

    private string idField;

    private string nameField;

    private string stellbefehlField;

    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("FSErlaubnis", typeof(ESTWRootExt_FlankenschutzAnforderungFSErlaubnis), IsNullable = false)]
    [System.Xml.Serialization.XmlArrayItemAttribute("FSFahrstrassenelement", typeof(ESTWRootExt_FlankenschutzAnforderungFSFahrstrassenelement), IsNullable = false)]
    [System.Xml.Serialization.XmlArrayItemAttribute("FSGleis", typeof(ESTWRootExt_FlankenschutzAnforderungFSGleis), IsNullable = false)]
    [System.Xml.Serialization.XmlArrayItemAttribute("FSSignalHalt", typeof(ESTWRootExt_FlankenschutzAnforderungFSSignalHalt), IsNullable = false)]
    [System.Xml.Serialization.XmlArrayItemAttribute("FSUmkehr", typeof(ESTWRootExt_FlankenschutzAnforderungFSUmkehr), IsNullable = false)]
    [System.Xml.Serialization.XmlArrayItemAttribute("FSWeichenelement", typeof(ESTWRootExt_FlankenschutzAnforderungFSWeichenelement), IsNullable = false)]
    public object[] Flankenschutz
    {
      get
      {
        return this.flankenschutzField;
      }
      set
      {
        this.flankenschutzField = value;
      }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("Lupenbild", DataType = "IDREF", IsNullable = false)]
    public string[] Lupenbilder
    {
      get
      {
        return this.lupenbilderField;
      }
      set
      {
        this.lupenbilderField = value;
      }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType = "IDREF")]
    public string Bereichsuebersicht
    {
      get
      {
        return this.bereichsuebersichtField;
      }
      set
      {
        this.bereichsuebersichtField = value;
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


    // ReSharper restore PossiblyMistakenUseOfParamsMethod

    /// <summary>
    /// 
    /// Requests if the object is valid.
    /// </summary>
    /// <param name="enclosingObject">The parent (enclosing) object used for checking/validating the filling of required references.</param>
    /// <returns>Returns true if the object seems to be valid</returns>
    public bool IsValid(object enclosingObject)
    {
      // 22.02.18; Rev 4.5: Plausibilitätsprüung entsprechend Bearbeitungsvorgabe  angepasst
      if (this.Stellbefehl == null)
        return false;
      if (this.Stellbefehl.Length == 0)
        return false;
      if (!this.IsUniqueStellbefehl(this.Stellbefehl))
        return false;
      if (this.Name == null)
        return false;
      if (this.Name.Length == 0)
        return false;
      if (!this.IsUniqueName(this.Name))
        return false;
      if (this.ID == null)
        return false;
      if (this.ID.Length == 0)
        return false;
      if (!this.IsUniqueID())
        return false;
      if (this.Bereichsuebersicht == null)
        return false;
      if (this.Lupenbilder == null)
        return false;
      if (this.Lupenbilder.Length == 0)
        return false;

      return true;
    }

    // Prüfung, ob andere EXT_FlankenschutzAnforderungDaten mit derselben Stellbefehlsnamen in der Konfig vorhanden sind.
    public bool IsUniqueStellbefehl(string strStellbefehl)
    {
      return Form1.m_estwRoot.IsUniqueStellbefehl(strStellbefehl);
    }

    // Prüfung, ob andere EXT_FlankenschutzAnforderungDaten mit demselben Namen in der Konfig vorhanden sind.
    public bool IsUniqueName(string strName)
    {
      return Form1.m_estwRoot.IsUniqueName(strName);
    }

    // Überprüfung der eindeutigen Id 
    public bool IsUniqueID()
    {
      int iCnt = 0;
      foreach (ESTWRootExt_FlankenschutzAnforderung extFlankenschutzAnforderung in Form1.m_estwRoot.All_Ext_FlankenschutzAnforderungen)
        if (extFlankenschutzAnforderung.ID == this.ID)
          iCnt += 1;
      return iCnt <= 1;
    }

    // Erzeugen einer eindeutigen Id im Format FLxxx
    public string CreateId()
    {
      string strID = "FL999";
      for (int i = 1; i <= 999; i++)
      {
        int iCnt = 0;
        string strFlId = "FL" + i.ToString("000");
        foreach (ESTWRootExt_FlankenschutzAnforderung extFlankenschutzAnforderung in Form1.m_estwRoot.All_Ext_FlankenschutzAnforderungen)
          if (extFlankenschutzAnforderung.ID == strFlId)
            iCnt += 1;
        if (iCnt == 0)
        {
          if (this.ID == null) this.ID = strFlId;
          strID = strFlId;
          break;
        }
      }
      return strID;
    }

    // Einen IFlankenschutz-Instanz durch eine andere IFlankenschutz-Instanz ersetzen
    // Verwendung beim Wechsel des IFlankenschutz-Typs im Dialog
    public void ExchangeFsElement(IFlankenschutz oldinstance, IFlankenschutz newinstance)
    {
      if (oldinstance == null)
        throw new ArgumentNullException("oldinstance", "oldinstance must be != null");
      if (newinstance == null)
        throw new ArgumentNullException("newinstance", "newinstance must be != null");
      int nflenschutzelemente = this.Flankenschutz.Length;
      for (int i = 0; i < nflenschutzelemente; i++)
      {
        if (this.Flankenschutz[i] == oldinstance)
        {
          this.Flankenschutz[i] = newinstance;
          break;
        }
      }
    }

  }
}
