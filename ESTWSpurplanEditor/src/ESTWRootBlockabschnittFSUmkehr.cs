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
  public class ESTWRootBlockabschnittFSUmkehr : IFlankenschutz, IValidate, ITeilaufloesungFs
  {

    private string teilaufloesungField;

    private string flankenSchutzFuerWeicheField;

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

    public ESTWRootBlockabschnittFSUmkehr()
    {
    }

    public ESTWRootBlockabschnittFSUmkehr(
      string strTeilaufloesung,
      string strFlankenSchutzFuerWeiche )
    {
      this.Teilaufloesung = strTeilaufloesung;
      this.FlankenSchutzFuerWeiche = strFlankenSchutzFuerWeiche;
    }

    /// <summary>
    /// Implementation of IFlankenSchutz
    /// </summary>
    /// <returns></returns>
    public IFlankenschutz Copy()
    {
      ESTWRootBlockabschnittFSUmkehr m = new ESTWRootBlockabschnittFSUmkehr(null, this.FlankenSchutzFuerWeiche );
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

      //ParameterReference überprüfen auf  gültigkeit
      if (this.Teilaufloesung == null)
        return false;
      if (blockabschnitt.FindAufloseung(this.Teilaufloesung) < 0)
        return false;

      //FlankenSchutzFuerWeiche überprüfen auf  gültigkeit
      if (!Form1.EstwExist)
        return false;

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

    //siehe ESTWRootBlockabschnittFSWeichenelement
    /// <summary>
    /// 
    /// Gets or sets the value of the Value-Property
    /// </summary>
    public string Value
    {
      get
      {
        return null;
      }
      set
      {
      }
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

    // siehe ESTWRootBlockabschnittFSWeichenelement
    /// <summary>
    /// 
    /// Requests if the IFlankenschutz-Object matches for using the RequiredState-Property
    /// </summary>
    /// <returns>Returns true if the IFlankenschutz-Object matches for using the RequiredState-Property</returns>
    public bool ImplementsRequiredState()
    {
      return false;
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
        return null;
      }
      set
      {
      }
    }

    public string[] GetAllStates()
    {
      return null;
    }
    // Neue Eigenschaften für Software-Flankenschutz
    /// <summary>
    /// Gibt zurück ob es die Eigenschaft FlankenschutzID gibt
    /// </summary>
    /// <returns></returns>
    public bool ImplementsExt_FlankenschutzID()
    {
      return false; // Für FSUmkehr noch nicht implementiert
    }
    /// <summary>
    /// 
    /// Gets or sets the value of the FlankenschutzID-Property (Ext_Flankenschutz-Konfiguration)
    /// </summary>
    public string Ext_FlankenschutzID
    {
      get
      {
        return null; // Für FSUmkehr noch nicht implementiert
      }
      set
      {
        // Für FSUmkehr noch nicht implementiert
      }
    }
    #endregion
  }
}
