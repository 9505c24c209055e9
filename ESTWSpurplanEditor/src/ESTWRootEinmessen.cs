namespace ESTWSpurplanEditor
{
	using System.Xml.Serialization;

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	public class ESTWRootEinmessen : IValidate, IIconSelection, IUniqueID
	{
		private bool einmessstreckeIstProgrammiergleisField;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public bool EinmessstreckeIstProgrammiergleis
		{
			get {
				return this.einmessstreckeIstProgrammiergleisField;
			}
			set {
				this.einmessstreckeIstProgrammiergleisField = value;
			}
		}
		
		private string haltepunkt1RefField;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="IDREF")]
		public string Haltepunkt1Ref
		{
			get {
				return this.haltepunkt1RefField;
			}
			set {
				this.haltepunkt1RefField = value;
			}
		}
		
		private string haltepunkt2RefField;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="IDREF")]
		public string Haltepunkt2Ref
		{
			get {
				return this.haltepunkt2RefField;
			}
			set {
				this.haltepunkt2RefField = value;
			}
		}
		
		private string beschleunigenBremsen1RefField;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="IDREF")]
		public string BeschleunigenBremsen1Ref
		{
			get {
				return this.beschleunigenBremsen1RefField;
			}
			set {
				this.beschleunigenBremsen1RefField = value;
			}
		}
		
		private string beschleunigenBremsen2RefField;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="IDREF")]
		public string BeschleunigenBremsen2Ref
		{
			get {
				return this.beschleunigenBremsen2RefField;
			}
			set {
				this.beschleunigenBremsen2RefField = value;
			}
		}
		
		private string messstrecke1RefField;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="IDREF")]
		public string Messstrecke1Ref
		{
			get {
				return this.messstrecke1RefField;
			}
			set {
				this.messstrecke1RefField = value;
			}
		}
		
		private string messstrecke2RefField;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="IDREF")]
		public string Messstrecke2Ref
		{
			get {
				return this.messstrecke2RefField;
			}
			set {
				this.messstrecke2RefField = value;
			}
		}
		
		private string messstrecke3RefField;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="IDREF")]
		public string Messstrecke3Ref
		{
			get {
				return this.messstrecke3RefField;
			}
			set {
				this.messstrecke3RefField = value;
			}
		}
		
		private string messstrecke4RefField;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="IDREF")]
		public string Messstrecke4Ref
		{
			get {
				return this.messstrecke4RefField;
			}
			set {
				this.messstrecke4RefField = value;
			}
		}
		
		private string messstreckenLaengeField;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="nonNegativeInteger")]
		public string MessstreckenLaenge
		{
			get {
				return this.messstreckenLaengeField;
			}
			set {
				this.messstreckenLaengeField = value;
			}
		}
		
		private string beschleunigenBremsen1LaengeField;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="nonNegativeInteger")]
		public string BeschleunigenBremsen1Laenge
		{
			get {
				return this.beschleunigenBremsen1LaengeField;
			}
			set {
				this.beschleunigenBremsen1LaengeField = value;
			}
		}
		
		private string beschleunigenBremsen2LaengeField;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="nonNegativeInteger")]
		public string BeschleunigenBremsen2Laenge
		{
			get {
				return this.beschleunigenBremsen2LaengeField;
			}
			set {
				this.beschleunigenBremsen2LaengeField = value;
			}
		}
	
		public bool IsChangeable()
		{
			return true;
		}

		[System.Xml.Serialization.XmlIgnore]
		public ESTWRootPrellbockgruppeEinbaurichtung Einbaurichtung
		{
			set 
			{
			}
			get 
			{
				return ESTWRootPrellbockgruppeEinbaurichtung.Undefined;
			}
		}

		System.Guid m_Id = System.Guid.NewGuid();

		public bool IsUniqueID()
		{
			return true;
		}

		[System.Xml.Serialization.XmlIgnore]
		public string ID
		{
			set 
			{
			}
			get 
			{
				return m_Id.ToString();
			}
		}

		public bool IsValid(object enclosingObject)
		{
			if (this.Haltepunkt1Ref == null)
			{
				return false;
			}
			if (this.Haltepunkt2Ref == null)
			{
				return false;
			}
			if (this.BeschleunigenBremsen1Ref == null)
			{
				return false;
			}
			if (this.BeschleunigenBremsen2Ref == null)
			{
				return false;
			}
			if (this.Messstrecke1Ref == null && this.Messstrecke2Ref == null &&
				this.Messstrecke3Ref == null && this.Messstrecke4Ref == null)
			{
				return false;
			}

			if (this.Haltepunkt1Ref != null && Form1.m_estwRoot.FindGfmGruppe(this.Haltepunkt1Ref) < 0)
			{
				return false;
			}
			if (this.Haltepunkt2Ref != null&& Form1.m_estwRoot.FindGfmGruppe(this.Haltepunkt2Ref) < 0)
			{
				return false;
			}
			if (this.BeschleunigenBremsen1Ref != null && Form1.m_estwRoot.FindGfmGruppe(this.BeschleunigenBremsen1Ref) < 0)
			{
				return false;
			}
			if (this.BeschleunigenBremsen2Ref != null && Form1.m_estwRoot.FindGfmGruppe(this.BeschleunigenBremsen2Ref) < 0)
			{
				return false;
			}
			if (this.Messstrecke1Ref != null && Form1.m_estwRoot.FindGfmGruppe(this.Messstrecke1Ref) < 0)
			{
				return false;
			}
			if (this.Messstrecke2Ref != null&& Form1.m_estwRoot.FindGfmGruppe(this.Messstrecke2Ref) < 0)
			{
				return false;
			}
			if (this.Messstrecke3Ref != null && Form1.m_estwRoot.FindGfmGruppe(this.Messstrecke3Ref) < 0)
			{
				return false;
			}
			if (this.Messstrecke4Ref != null && Form1.m_estwRoot.FindGfmGruppe(this.Messstrecke4Ref) < 0)
			{
				return false;
			}

			if(IsValidMessstreckenLaenge(this.MessstreckenLaenge) == false)
			{
				return false;
			}  
	
			return true;
		}
	
		private bool IsValidMessstreckenLaenge(string messstreckenLaenge)
		{
			int test = 0;
			if (int.TryParse(messstreckenLaenge ,out test))
			{
				return test >= 100 && test <= 300;
			}
			return false;
		}
	}
}
