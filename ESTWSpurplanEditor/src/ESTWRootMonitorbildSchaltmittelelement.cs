namespace ESTWSpurplanEditor
{
	using System.Xml.Serialization;
	
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	public class ESTWRootMonitorbildSchaltmittelelement : IValidate
	{
		private string xField;
		private string yField;
		private string winkelField;
		private ESTWRootPrellbockgruppeEinbaurichtung darstellungField;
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
		[System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
		public string Winkel
		{
			get {
				return this.winkelField;
			}
			set {
				this.winkelField = value;
			}
		}

		/// <remarks/>
		public ESTWRootPrellbockgruppeEinbaurichtung Darstellung
		{
			get {
				return this.darstellungField;
			}
			set {
				this.darstellungField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="IDREF")]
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
			if (this.Winkel == null)
			{
				return false;
			}
			if (this.Winkel.Length == 0)
			{
				return false;
			}
			if (IsValidWinkel(this.Winkel) == false)
			{
				return false;
			}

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

			if (this.Ref == null)
			{
				return false;
			}
			if (this.Ref.Length == 0)
			{
				return false ;
			}
			if(Form1.m_estwRoot.FindSchaltmittelGruppe(this.Ref) < 0)
			{
				return false;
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
