namespace ESTWSpurplanEditor
{
	using System.Xml.Serialization;

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	public class ESTWRootPrellbockgruppePrelbockObjekt
	{
		private string dateinameField;

		[System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="anyURI")]
		public string Dateiname
		{
			get
			{
				return this.dateinameField;
			}
			set
			{
				this.dateinameField = value;
			}
		}
	}
}
