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
  public class ESTWRootBlockabschnittFSWeichenelement : IFlankenschutz, IValidate, ITeilaufloesungFs
  {

    private ESTWRootWeichengruppeVorzugslage weichenlageField;

    private string teilaufloesungField;

    private bool belegtpruefungField;

    private string flankenSchutzFuerWeicheField;

    private Weichenantriebtyp weichenantriebField;

    private string valueField;

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
    public ESTWRootWeichengruppeVorzugslage Weichenlage
    {
      get
      {
        return this.weichenlageField;
      }
      set
      {
        this.weichenlageField = value;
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
    [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
    public bool Belegtpruefung
    {
      get
      {
        return this.belegtpruefungField;
      }
      set
      {
        this.belegtpruefungField = value;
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
    public Weichenantriebtyp Weichenantrieb
    {
      get
      {
        return this.weichenantriebField;
      }
      set
      {
        this.weichenantriebField = value;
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

    public ESTWRootBlockabschnittFSWeichenelement()
    {
    }

    public ESTWRootBlockabschnittFSWeichenelement(
      string strTeilaufloesung,
      string strValue,
      string strFlankenSchutzFuerWeiche,
      ESTWRootWeichengruppeVorzugslage enumWeichenlage,
      bool bBelegtpruefung,
      Weichenantriebtyp antrieb )
    {
      this.Teilaufloesung = strTeilaufloesung;
      this.Value = strValue;
      this.FlankenSchutzFuerWeiche = strFlankenSchutzFuerWeiche;
      this.Weichenlage = enumWeichenlage;
      this.Belegtpruefung = bBelegtpruefung;
      this.Weichenantrieb = antrieb;
    }

    /// <summary>
    /// Implementation of IFlankenSchutz
    /// </summary>
    /// <returns></returns>
    public IFlankenschutz Copy()
    {
      ESTWRootBlockabschnittFSWeichenelement m = new ESTWRootBlockabschnittFSWeichenelement(null, this.Value, this.FlankenSchutzFuerWeiche, this.Weichenlage, this.Belegtpruefung, this.Weichenantrieb);
      return m;
    }

    //Flankenschutzelement für eine Weiche im ESTW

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



      //Weichenlage überprüfen auf  gültigkeit
      if (this.Weichenlage == ESTWRootWeichengruppeVorzugslage.Kreuzung_Abzweig)
        return false;

      //Weichenlage überprüfen auf  gültigkeit
      if (this.Weichenlage == ESTWRootWeichengruppeVorzugslage.Kreuzung_Diagonal)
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
      if (Form1.m_estwRoot.FindWeiche(this.Value) < 0)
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
        return this.Weichenantrieb.ToString();
      }
      set
      {
        if (value != null)
          this.Weichenantrieb = (Weichenantriebtyp)Enum.Parse(typeof(Weichenantriebtyp), value);
        else
          this.Weichenantrieb = Weichenantriebtyp.Antrieb1;
      }
    }

    /// <summary>
    /// Gibt zurück ob es die Eigenschaft WeichenantriebProperty gibt
    /// </summary>
    /// <returns></returns>
    public bool ImplementsWeichenantrieb()
    {
      return true;
    }

    //Schalter der im ESTW angeben muss ob in Falsch- oder Richtigphase geschaltet werden soll
    /// <summary>
    /// Gibt den benötigten Zustand des Flankenschutzes an
    /// </summary>
    /// <returns>Returns true if the IFlankenschutz-Object matches for using the RequiredState-Property</returns>
    public bool ImplementsRequiredState()
    {
      return true;
    }

    [XmlIgnore]
    public string RequiredState
    {
      get
      {
        return this.Weichenlage.ToString();
      }
      set
      {
        if (value != null)
          this.Weichenlage = (ESTWRootWeichengruppeVorzugslage)Enum.Parse(typeof(ESTWRootWeichengruppeVorzugslage), value);
        else
          this.Weichenlage = ESTWRootWeichengruppeVorzugslage.undef;
      }
    }

    public string[] GetAllStates()
    {
      if (!string.IsNullOrEmpty(Value))
      {
        int nIdx = Form1.m_estwRoot.FindWeiche(Value);
        if (nIdx >= 0)
        {
          ESTWRootWeichengruppe sg = Form1.m_estwRoot.AllWeichengruppen[nIdx];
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
    #endregion

    //wird dieses Flankenschutzelement für durch eine Fahrstrasse benötigte Teilauflösungen verwendet?
    /// <summary>
    /// Gibt zurück ob es die Proverty Teilaufloesung gibt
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
      return true;
    }

    //wird dieses Flankenschutzelement zusätzlich auf die Weiche geschaltet, also benötigt es sowohl in der Fahrstrasse als auch dem Element ein teilaufloesung-Attribute?
    /// <summary>
    /// Gibt zurück ob es die Property FlankenSchutzFuerWeiche gibt
    /// </summary>
    /// <returns></returns>
    public bool ImplementsFlankenSchutzFuerWeiche()
    {
      return true;
    }

    // IFlankenschutz.ImplementsExt_FlankenschutzID: 
    /// <summary>
    /// Gibt zurück ob es die Eigenschaft FlankenschutzID gibt
    /// </summary>
    /// <returns></returns>
    public bool ImplementsExt_FlankenschutzID()
    {
        return false;   // Für WeichenFlankenschutz noch nicht implemntiert
    }
    // IFlankenschutz.Ext_FlankenschutzID
    public string Ext_FlankenschutzID
    {
      get
      {
        return null;        // Für WeichenFlankenschutz noch nicht implemntiert
      }
      set
      {
        // Für WeichenFlankenschutz noch nicht implemntiert
      }
    }
  }

  // Ende class ESTWRootBlockabschnittFSWeichenelement
}
