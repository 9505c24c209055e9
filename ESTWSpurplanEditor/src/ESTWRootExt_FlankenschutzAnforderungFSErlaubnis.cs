using System;
using System.Xml.Serialization;

namespace ESTWSpurplanEditor
{
  /// <remarks/>
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
  public class ESTWRootExt_FlankenschutzAnforderungFSErlaubnis : IFlankenschutz, IValidate
  {

    private string teilaufloesungField;

    private string flankenSchutzFuerWeicheField;

    private Erlaubnistyp erlaubnisrichtungField;

    private string valueField;

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "IDREF")]
    public string Teilaufloesung
    {
      get
      {
        return this.teilaufloesungField;
      }
      set
      {
        this.teilaufloesungField = value;
      }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "IDREF")]
    public string FlankenSchutzFuerWeiche
    {
      get
      {
        return this.flankenSchutzFuerWeicheField;
      }
      set
      {
        this.flankenSchutzFuerWeicheField = value;
      }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
    public Erlaubnistyp Erlaubnisrichtung
    {
      get
      {
        return this.erlaubnisrichtungField;
      }
      set
      {
        this.erlaubnisrichtungField = value;
      }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTextAttribute(DataType = "IDREF")]
    public string Value
    {
      get
      {
        return this.valueField;
      }
      set
      {
        this.valueField = value;
      }
    }

    public ESTWRootExt_FlankenschutzAnforderungFSErlaubnis()
    {
    }

    public ESTWRootExt_FlankenschutzAnforderungFSErlaubnis(
      string strTeilaufloesung,
      string strValue,
      string strFlankenSchutzFuerWeiche,
      Erlaubnistyp enumErlaubnisrichtung )
    {
      this.Teilaufloesung = strTeilaufloesung;
      this.Value = strValue;
      this.FlankenSchutzFuerWeiche = strFlankenSchutzFuerWeiche;
      this.Erlaubnisrichtung = enumErlaubnisrichtung;
    }

    /// <summary>
    /// Implementation of IFlankenSchutz
    /// </summary>
    /// <returns></returns>
    public IFlankenschutz Copy()
    {
      ESTWRootExt_FlankenschutzAnforderungFSErlaubnis m = new ESTWRootExt_FlankenschutzAnforderungFSErlaubnis(null, this.Value, this.FlankenSchutzFuerWeiche, this.Erlaubnisrichtung);
      return m;
    }

    #region Implementation of IValidate

    // ReSharper restore PossiblyMistakenUseOfParamsMethod
    public bool IsValid(object enclosingObject)
    {

      //Erlaubnisrichtung überprüfen auf  gültigkeit
      if (this.Erlaubnisrichtung == Erlaubnistyp.PermissionDirection_Undefined)
        return false;

      //ObjektReference überprüfen auf  gültigkeit
      if (this.Value == null)
        return false;
      if (!Form1.EstwExist)
        return false;
      if (Form1.m_estwRoot.FindErlaubnisGruppe(this.Value) < 0)
        return false;

      //FlankenSchutzFuerWeiche überprüfen auf  gültigkeit
      if (this.FlankenSchutzFuerWeiche != null)
        if (Form1.m_estwRoot.FindWeiche(this.FlankenSchutzFuerWeiche) < 0)
          return false;

      return true;
    }

    #endregion

    #region Implementation of IFlankenschutz

    /// <summary>
    /// Gibt zurück ob es die Eigenschaft WeichenantriebProperty gibt
    /// </summary>
    [XmlIgnore]
    public string WeichenantriebProperty
    {
      get
      {
        return null;
      }
      set
      {
      }
    }

    /// <summary>
    /// Gibt zurück ob es die Eigenschaft WeichenantriebProperty gibt
    /// </summary>
    /// <returns></returns>
    public bool ImplementsWeichenantrieb()
    {
      return false;
    }


    //wird dieses Flankenschutzelement für durch eine Fahrstrasse benötigte Teilauflösungen verwendet?
    /// <summary>
    /// Gibt zurück ob es die Eigenschaft Teilaufloesung gibt
    /// </summary>
    /// <returns></returns>
    public bool ImplementsTeilaufloesung()
    {
      return false;
    }

    //siehe ESTWRootExt_FlankenschutzAnforderungFSGleis
    /// <summary>
    /// 
    /// Requests if the IFlankenschutz-Object matches for being used on Belegtpruefungen
    /// </summary>
    /// <returns>Returns true if the IFlankenschutz-Object matches for being used on Belegtpruefungen</returns>
    public bool ImplementsBelegtpruefung()
    {
      return false;
    }

    /// <summary>
    /// 
    /// Gets or sets the value of the Belegtpruefung-Property
    /// </summary>
    [XmlIgnore]
    public bool Belegtpruefung
    {
      get
      {
        return false;
      }
      set
      {
      }
    }

    //wird dieses Flankenschutzelement zusätzlich auf die Weiche geschaltet, also benötigt es sowohl in der Fahrstrasse als auch dem Element ein teilaufloesung-Attribute?
    /// <summary>
    /// Gibt zurück ob es die Eigenschaft FlankenSchutzFuerWeiche gibt
    /// </summary>
    /// <returns></returns>
    public bool ImplementsFlankenSchutzFuerWeiche()
    {
      return true;
    }

    //Schalter der im ESTW angeben muss ob in Falsch- oder Richtigphase geschaltet werden soll
    /// <summary>
    /// 
    /// Requests if the IFlankenschutz-Object matches for using the RequiredState-Property
    /// </summary>
    /// <returns>Returns true if the IFlankenschutz-Object matches for using the RequiredState-Property</returns>
    public bool ImplementsRequiredState()
    {
      return true;
    }

    /// <summary>
    /// 
    /// Gets or sets the value of the RequiredState-Property
    /// </summary>
    [XmlIgnore]
    public string RequiredState
    {
      get
      {
        return this.Erlaubnisrichtung.ToString();
      }
      set
      {
        if (value != null)
          this.Erlaubnisrichtung = (Erlaubnistyp)Enum.Parse(typeof(Erlaubnistyp), value);
        else
          this.Erlaubnisrichtung = Erlaubnistyp.PermissionDirection_Undefined;
      }
    }

    public string[] GetAllStates()
    {
      if (!string.IsNullOrEmpty(Value))
      {
        int nIdx = Form1.m_estwRoot.FindErlaubnisGruppe(Value);
        if (nIdx >= 0)
        {
          ESTWRootErlaubnisgruppe sg = Form1.m_estwRoot.AllErlaubnisgruppen[nIdx];
          return sg.GetAllStates();
        }
        else
        {
          return null;
        }
      }
      else
      {
        return null;
      }
    }

    // IFlankenschutz:
    // Neue Eigenschaften für Software-Flankenschtz mit Ext_Flankenschutz
    /// <summary>
    /// Gibt zurück ob es die Eigenschaft FlankenschutzID gibt
    /// </summary>
    /// <returns></returns>
    public bool ImplementsExt_FlankenschutzID()
    {
      return false; // Für FSErlaubnis noch nicht implementiert
    }
    /// <summary>
    /// 
    /// Gets or sets the value of the ExtFlankenschutzId-Property (Ext_Flankenschutz-Konfiguration)
    /// </summary>
    public string ExtFlankenschutzId
    {
        get
        {
            return null; // Für FSErlaubnis noch nicht implemntiert
        }
        set
        {
          // Für FSErlaubnis noch nicht implemntiert
        }
    }
    #endregion
  }
}
