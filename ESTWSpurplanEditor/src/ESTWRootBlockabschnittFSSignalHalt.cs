using System;
using System.Xml.Serialization;
using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace ESTWSpurplanEditor
{
  /// <remarks/>
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
  public class ESTWRootBlockabschnittFSSignalHalt : IFlankenschutz, IValidate, ITeilaufloesungFs
  {

    private SignalSign signalbegriffField;

    private string teilaufloesungField;

    private string flankenSchutzFuerWeicheField;

    private string valueField;

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
    public SignalSign Signalbegriff
    {
      get
      {
        return this.signalbegriffField;
      }
      set
      {
        this.signalbegriffField = value;
      }
    }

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

    public ESTWRootBlockabschnittFSSignalHalt()
    {
    }

    public ESTWRootBlockabschnittFSSignalHalt(
      string strTeilaufloesung,
      string strValue,
      string strFlankenSchutzFuerWeiche,
      SignalSign enumSignalbegriff )
    {
      this.Teilaufloesung = strTeilaufloesung;
      this.Value = strValue;
      this.FlankenSchutzFuerWeiche = strFlankenSchutzFuerWeiche;
      this.Signalbegriff = enumSignalbegriff;
    }

    /// <summary>
    /// Implementation of IFlankenSchutz
    /// </summary>
    /// <returns></returns>
    public IFlankenschutz Copy()
    {
      ESTWRootBlockabschnittFSSignalHalt m = new ESTWRootBlockabschnittFSSignalHalt(null, this.Value, this.FlankenSchutzFuerWeiche, this.Signalbegriff);
      return m;
    }

    #region Implementation of IValidate

    // ReSharper restore PossiblyMistakenUseOfParamsMethod
    public bool IsValid(object enclosingObject)
    {
      if (enclosingObject == null)   // Typprüfung auch null
        throw new ArgumentNullException();


      ESTWRootBlockabschnitt blockabschnitt;

      if (enclosingObject is ESTWRootBlockabschnitt)
        blockabschnitt = enclosingObject as ESTWRootBlockabschnitt;
      else     // Falscher Typ !
        throw new ArgumentException();

      //Signalbegriff überprüfen auf  gültigkeit
      if (this.Signalbegriff == SignalSign.undef)
        return false;

      //ParameterReference überprüfen auf  gültigkeit
      if (this.Teilaufloesung == null)
        return false;
      if (blockabschnitt.FindAufloseung(this.Teilaufloesung) < 0)
        return false;
      //ObjektReference überprüfen auf  gültigkeit
      if (this.Value == null)
        return false;
      if (!Form1.EstwExist)
        return false;
      if (Form1.m_estwRoot.FindSignal(this.Value) < 0)
        return false;

      //FlankenSchutzFuerWeiche überprüfen auf  gültigkeit
      if (this.FlankenSchutzFuerWeiche == null)
        return false;
      if (this.FlankenSchutzFuerWeiche.Length == 0)
        return false;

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
      return true;
    }

    //wird dieses Flankenschutzelement für durch eine Fahrstrasse benötigte Belegtprüfungen verwendet?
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
        return this.Signalbegriff.ToString();
      }
      set
      {
        if (value != null)
          this.Signalbegriff = (SignalSign)Enum.Parse(typeof(SignalSign), value);
        else
          this.Signalbegriff = SignalSign.undef;
      }
    }

    public string[] GetAllStates()
    {
      if (!string.IsNullOrEmpty(Value))
      {
        int nIdx = Form1.m_estwRoot.FindSignal(Value);
        if (nIdx >= 0)
        {
          ESTWRootSignalgruppe sg = Form1.m_estwRoot.AllSignalgruppen[nIdx];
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
    // Neue Eigenschaften für Software-Flankenschutz
    /// <summary>
    /// Gibt zurück ob es die Eigenschaft FlankenschutzID gibt
    /// </summary>
    /// <returns></returns>
    public bool ImplementsExt_FlankenschutzID()
    {
      return false; // Für FSSignalHalt noch nicht implementiert
    }
    /// <summary>
    /// 
    /// Gets or sets the value of the FlankenschutzID-Property (Ext_Flankenschutz-Konfiguration)
    /// </summary>
    public string Ext_FlankenschutzID
    {
      get
      {
        return null; // Für FSSignalHalt noch nicht implementiert
      }
      set
      {
        // Für FSSignalHalt noch nicht implementiert
      }
    }

    #endregion
  }
}
