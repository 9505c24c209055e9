namespace ESTWSpurplanEditor
{
	using System.Xml.Serialization;

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	public class ESTWRootMonitorbildBilddatei : IValidate
	{
		private string xField;
		private string yField;
		private string dateinameField;
		private string textField;
		private string refField;

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
		public string X
		{
			get {
				return this.xField;
			}
			set {
				this.xField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
		public string Y
		{
			get {
				return this.yField;
			}
			set {
				this.yField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(DataType="anyURI")]
		public string Dateiname
		{
			get {
				return this.dateinameField;
			}
			set {
				this.dateinameField = value;
			}
		}
		
		/// <remarks/>
		public string Text
		{
			get {
				return this.textField;
			}
			set {
				this.textField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public string Ref
		{
			get {
				return this.refField;
			}
			set {
				this.refField = value;
			}
		}

		public bool IsValid(object enclosingObject)
		{
			if (this.X == null)
			{
				return false;
			}
			if (this.X.Length == 0)
			{
				return false ;
			}
			if (IsValidKoordinate(this.X) == false)
			{
				return false;
			}
			if (this.Y == null)
			{
				return false;
			}
			if (this.Y.Length == 0)
			{
				return false ;
			}
			if (IsValidKoordinate(this.Y) == false)
			{
				return false;
			}

			if (this.Dateiname != null && this.Dateiname.Length != 0)
			{
				if(System.IO.File.Exists(this.Dateiname) == false)
				{
					return false;
				}
			}
			return true;
		}
	
		private bool IsValidKoordinate(string k)
		{
			if (null == k)
			{
				throw new System.ArgumentNullException();
			}
			if(k.Length == 0)
			{
				return false;
			}
			try 
			{
				int i = int.Parse(k);
			}
			catch (System.Exception)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Validiert einen String, ob dieser einen gültigen Winkel darstellt.
		/// </summary>
		/// <param name="strWinkel">Der zu prüfende String</param>
		/// <returns>false bei einem ungültigen String. Andernfalls true.</returns>
		private bool IsValidWinkel(string strWinkel)
		{
			if (null == strWinkel)
			{
				throw new System.ArgumentNullException();
			}
			
			if(strWinkel.Length == 0)
			{
				return false;
			}
			try 
			{
				int i = int.Parse(strWinkel);
				if(i >= 0 && i <= 360)
				{
					return true;
				}
			}
			catch (System.Exception)
			{
			}
			return false;
		}
	}
}
