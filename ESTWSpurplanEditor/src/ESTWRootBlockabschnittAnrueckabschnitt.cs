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
  public class ESTWRootBlockabschnittAnrueckabschnitt
  {

    private string itemField;

    private ItemChoiceType8 itemElementNameField;

    private ESTWRootPrellbockgruppeEinbaurichtung verwendungsrichtungField;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("AAGleisfreimeldung", typeof(string), DataType = "IDREF")]
    [System.Xml.Serialization.XmlElementAttribute("AAKontakt", typeof(string), DataType = "IDREF")]
    [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
    public string Item
    {
      get
      {
        return this.itemField;
      }
      set
      {
        this.itemField = value;
      }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public ItemChoiceType8 ItemElementName
    {
      get
      {
        return this.itemElementNameField;
      }
      set
      {
        this.itemElementNameField = value;
      }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
    public ESTWRootPrellbockgruppeEinbaurichtung Verwendungsrichtung
    {
      get
      {
        return this.verwendungsrichtungField;
      }
      set
      {
        this.verwendungsrichtungField = value;
      }
    }
  }

}
