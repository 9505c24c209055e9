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
  public class ESTWRootBlockabschnittZNWeiterschaltung
  {

    private ESTWRootBlockabschnittZNWeiterschaltungWeiterschaltung[] weiterschaltungField;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("Weiterschaltung")]
    public ESTWRootBlockabschnittZNWeiterschaltungWeiterschaltung[] Weiterschaltung
    {
      get
      {
        return this.weiterschaltungField;
      }
      set
      {
        this.weiterschaltungField = value;
      }
    }
  }

  /// <remarks/>
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
  public class ESTWRootBlockabschnittZNWeiterschaltungWeiterschaltung
  {

    private string vonGleisField;

    private string nachGleisField;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType = "IDREF")]
    public string VonGleis
    {
      get
      {
        return this.vonGleisField;
      }
      set
      {
        this.vonGleisField = value;
      }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType = "IDREF")]
    public string NachGleis
    {
      get
      {
        return this.nachGleisField;
      }
      set
      {
        this.nachGleisField = value;
      }
    }
  }
}
