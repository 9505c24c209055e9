using System;
using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace ESTWSpurplanEditor
{
	#region Blockabschnitt
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
	public class ESTWRootBlockabschnittSchaltmittelStellen : ITeilaufloesung, IFahrwegelement, IValidate, IVerwendungsrichtung, ISchaltmittelWaehrendFahrstrasse
	{

		private string schaltmittelField;

		private SchaltmittelParameterFahrstrasse waehrendDerFahrtField;

		private SwitchState zustandField;

		private string gleisfreimeldungField;

		private string kontaktField;

		private string teilaufloesungField;

		private ESTWRootPrellbockgruppeEinbaurichtung verwendungsrichtungField;

		private bool signalUnabhaengigLokGeschwindigkeitSendenField;

		private string signalAbhaengigLokGeschwindigkeitSendenField;

		private string geschwindigkeitBeiFahrtbegriffField;

		private string geschwindigkeitBeiHaltbegriffField;

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(DataType = "IDREF")]
		public string Schaltmittel
		{
			get
			{
				return this.schaltmittelField;
			}
			set
			{
				this.schaltmittelField = value;
			}
		}

		/// <remarks/>
		public SchaltmittelParameterFahrstrasse WaehrendDerFahrt
		{
			get
			{
				return this.waehrendDerFahrtField;
			}
			set
			{
				this.waehrendDerFahrtField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public SwitchState Zustand
		{
			get
			{
				return this.zustandField;
			}
			set
			{
				this.zustandField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "IDREF")]
		public string Gleisfreimeldung
		{
			get
			{
				return this.gleisfreimeldungField;
			}
			set
			{
				this.gleisfreimeldungField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "IDREF")]
		public string Kontakt
		{
			get
			{
				return this.kontaktField;
			}
			set
			{
				this.kontaktField = value;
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

		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public bool SignalUnabhaengigLokGeschwindigkeitSenden
		{
			get
			{
				return this.signalUnabhaengigLokGeschwindigkeitSendenField;
			}
			set
			{
				this.signalUnabhaengigLokGeschwindigkeitSendenField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "IDREF")]
		public string SignalAbhaengigLokGeschwindigkeitSenden
		{
			get
			{
				return this.signalAbhaengigLokGeschwindigkeitSendenField;
			}
			set
			{
				this.signalAbhaengigLokGeschwindigkeitSendenField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "nonNegativeInteger")]
		public string GeschwindigkeitBeiFahrtbegriff
		{
			get
			{
				return this.geschwindigkeitBeiFahrtbegriffField;
			}
			set
			{
				this.geschwindigkeitBeiFahrtbegriffField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "nonNegativeInteger")]
		public string GeschwindigkeitBeiHaltbegriff
		{
			get
			{
				return this.geschwindigkeitBeiHaltbegriffField;
			}
			set
			{
				this.geschwindigkeitBeiHaltbegriffField = value;
			}
		}

		public ESTWRootBlockabschnittSchaltmittelStellen()
		{
		}

		public ESTWRootBlockabschnittSchaltmittelStellen(SwitchState enumZustand, string strGleisfreimeldung, string strKontakt, 
			string strTeilaufloesung, string strValue, ESTWRootPrellbockgruppeEinbaurichtung enumVerwendungsrichtung,
			bool signalUnabhaengigLokGeschwindigkeitSenden, string signalAbhaengigLokGeschwindigkeitSenden, 
			string geschwindigkeitBeiFahrbegriff, string geschwindigkeitBeiHaltbegriff)
		{
			this.Zustand = enumZustand;
			this.Gleisfreimeldung = strGleisfreimeldung;
			this.Kontakt = strKontakt;
			this.Teilaufloesung = strTeilaufloesung;
			this.Value = strValue;
			this.Verwendungsrichtung = enumVerwendungsrichtung;
			this.SignalUnabhaengigLokGeschwindigkeitSenden = signalUnabhaengigLokGeschwindigkeitSenden;
			this.SignalAbhaengigLokGeschwindigkeitSenden = signalAbhaengigLokGeschwindigkeitSenden;
			this.GeschwindigkeitBeiFahrtbegriff = geschwindigkeitBeiFahrbegriff;
			this.GeschwindigkeitBeiHaltbegriff = geschwindigkeitBeiHaltbegriff;
		}

		#region IFahrwegelement  Member
		public IFahrwegelement Copy()
		{
			ESTWRootBlockabschnittSchaltmittelStellen iret = new ESTWRootBlockabschnittSchaltmittelStellen(this.Zustand, this.Gleisfreimeldung, this.Kontakt,
				null, this.Value, this.Verwendungsrichtung, 
				this.SignalUnabhaengigLokGeschwindigkeitSenden, this.SignalAbhaengigLokGeschwindigkeitSenden,
				this.GeschwindigkeitBeiFahrtbegriff, this.GeschwindigkeitBeiHaltbegriff);
			iret.WaehrendDerFahrt = this.WaehrendDerFahrt;
			return iret;
		}
		#endregion
		#region IValidate Member
		public bool IsValid(object enclosingObject)
		{
			if (enclosingObject == null)
			{
				throw new ArgumentNullException();
			}
			ESTWRootBlockabschnitt bblock;
			if (enclosingObject is ESTWRootBlockabschnitt)
			{
				bblock = enclosingObject as ESTWRootBlockabschnitt;
			}
			else
			{
				throw new ArgumentException();
			}

			//Teilaufloesung muss auf eine vorhandenes<Aufloesungsfahrstrasse>verweisen.

			if (this.Teilaufloesung == null)
			{
				return false;
			}
			else if (bblock.FindAufloseung(this.Teilaufloesung) < 0)
			{
				return false;
			}

			if (this.Value == null)
			{
				return false;
			}

			if (Form1.EstwExist == false)
			{
				return false;
			}

			if (Form1.m_estwRoot.FindSchaltmittelGruppe(this.Value) < 0)
			{
				return false;
			}

			//Wenn Gleisfreimeldung gesetzt, dann muss aufvorhandene Gleisfreimeldung verwiesen werden.
			if (this.Gleisfreimeldung != null)
			{
				if (Form1.m_estwRoot.FindGfmGruppe(this.Gleisfreimeldung) < 0)
				{
					return false;
				}
			}

			//Wenn Kontakt gesetzt, dann muss auf vorhandenen Kontakt verwiesen werden.
			if (this.Kontakt != null)
			{
				if (Form1.m_estwRoot.FindGleiskontaktGruppe(this.Kontakt) < 0)
				{
					return false;
				}
			}

			if (this.Gleisfreimeldung == null && this.Kontakt == null)
			{
				if (this.Zustand != SwitchState.AUS && this.Zustand != SwitchState.Undefined &&
					this.Zustand != SwitchState.Umschalter_Pos2 && this.Zustand != SwitchState.Umschalter_Pos3 && this.Zustand != SwitchState.Umschalter_Pos4)
				{
					return false;
				}
			}

			//Der Zustand darf nicht unbestimmt sein.
			if (this.Zustand == SwitchState.Undefined)
			{
				return false;
			}

			if (IsValidVerwendungsrichtung() == false)
			{
				return false;
			}


			if (string.IsNullOrEmpty(this.SignalAbhaengigLokGeschwindigkeitSenden) == false)
			{
				if (Form1.m_estwRoot.FindSignal(this.SignalAbhaengigLokGeschwindigkeitSenden) < 0)
				{
					return false;
				}
			}
			if (string.IsNullOrEmpty(this.GeschwindigkeitBeiHaltbegriff) == false)
			{
				if (this.IsValidKmh(this.GeschwindigkeitBeiHaltbegriff) == false)
				{
					return false;
				}
			}
			if (string.IsNullOrEmpty(this.GeschwindigkeitBeiFahrtbegriff) == false)
			{
				if (this.IsValidKmh(this.GeschwindigkeitBeiFahrtbegriff) == false)
				{
					return false;
				}
			}

			if (this.WaehrendDerFahrt != null)
			{
				if (this.WaehrendDerFahrt.IsValid() == false)
				{
					return false;
				}
			}

			return true;
		}
		#endregion
		#region IVerwendungsrichtung Member
		public bool IsValidVerwendungsrichtung()
		{
			var list = GetAllVerwendungsrichtung();
			for (int c = 0; c < list.Length; ++c)
			{
				if (list[c] == this.Verwendungsrichtung.ToString())
				{
					return true;
				}
			}
			return false;
		}
		#endregion
		#region IWeichenantrieb  Member
		[System.Xml.Serialization.XmlIgnore]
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
		public bool ImplementsWeichenantrieb()
		{
			return false;
		}
		#endregion
		#region IValue Member
		[System.Xml.Serialization.XmlIgnore]
		public string Value
		{
			get
			{
				return this.Schaltmittel;
			}
			set
			{
				this.Schaltmittel = value;
			}
		}
		#endregion
		#region IHaltabschnitt Member
		public bool IsValidKmh(string kmh)
		{
			if (kmh == null)
			{
				throw new ArgumentNullException();
			}
			if (kmh.Length == 0)
			{
				return false;
			}
			try
			{
				int i = int.Parse(kmh);
				if (i >= 0)
				{
					return true;
				}
			}
			catch (Exception)
			{
			}
			return false;
		}
		#endregion
		#region IHardwareBindungen Member
		public bool ImplementsLokGeschwindigkeitSenden()
		{
			return true; ;
		}
		#endregion
		#region IBlockabschnitt Member
		public bool ImplementsHaltfallverhinderung()
		{
			return false;
		}
		[System.Xml.Serialization.XmlIgnore]
		public bool Haltfallverhinderung
		{
			get
			{
				return false;
			}
			set
			{
			}
		}
		public bool ImplementsBremsabschnitt()
		{
			return false;
		}
		[System.Xml.Serialization.XmlIgnore]
		public bool Bremsabschnitt
		{
			get
			{
				return false;
			}
			set
			{
			}
		}
		public bool ImplementsHaltabschnitt()
		{
			return false;
		}
		[System.Xml.Serialization.XmlIgnore]
		public bool Haltabschnitt
		{
			get
			{
				return false;
			}
			set
			{
			}
		}
		public bool ImplementsHaltpruefung()
		{
			return false;
		}
		[System.Xml.Serialization.XmlIgnore]
		public bool Haltpruefung
		{
			get
			{
				return false;
			}
			set
			{
			}
		}
		#endregion

		#region IRequiredState Member
		public bool ImplementsRequiredState()
		{
			return true;
		}
		[System.Xml.Serialization.XmlIgnore]
		public string RequiredState
		{
			get
			{
				return this.Zustand.ToString();
			}
			set
			{
				if (value != null)
				{		
					this.Zustand = (SwitchState)Enum.Parse(typeof(SwitchState), value);
				}
				else
				{
					this.Zustand = SwitchState.Undefined;
				}
			}
		}
		public string[] GetAllStates()
		{
			return new string[]{SwitchState.AUS.ToString(), 
				SwitchState.Impulsausgabe.ToString(),
				SwitchState.Umschalter_Pos1.ToString(), 
				SwitchState.Umschalter_Pos2.ToString(), 
				SwitchState.Umschalter_Pos3.ToString(), 
				SwitchState.Umschalter_Pos4.ToString()};
		}
		#endregion
		#region ITeilaufloesung Member
		public bool ImplementsTeilaufloesung()
		{
			return true;
		}
		#endregion
		#region IVerwendungsrichtung Member
		public bool ImplementsVerwendungsrichtung()
		{
			return true;
		}
		public string[] GetAllVerwendungsrichtung()
		{
			return new string[]{ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2.ToString(), ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1.ToString()};
		}
		[System.Xml.Serialization.XmlIgnore]
		public string VerwendungsrichtungProperty
		{
			get
			{
				return this.Verwendungsrichtung.ToString();
			}
			set
			{
				this.Verwendungsrichtung = (ESTWRootPrellbockgruppeEinbaurichtung)Enum.Parse(typeof(ESTWRootPrellbockgruppeEinbaurichtung), value);
			}
		}
		#endregion
		#region IGfmKontakt Member
		public bool ImplementsGleisfreimeldung()
		{
			return true;
		}
		public bool ImplementsKontakt()
		{
			return true;
		}
		#endregion
		#region IFahrwegPosition Member
		public bool ImplementsFahrwegPosition()
		{
			return false;
		}
		public string FahrwegPosition
		{
			get
			{
				return null;
			}
			set
			{
			}
		}
		#endregion
	}
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
	public class ESTWRootBlockabschnittStreckengruppenelement : ITeilaufloesung, IFahrwegelement, IValidate, IVerwendungsrichtung
	{

		private bool haltfallverhinderungField;

		private string teilaufloesungField;

		private ESTWRootPrellbockgruppeEinbaurichtung verwendungsrichtungField;

		private string valueField;

		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public bool Haltfallverhinderung
		{
			get
			{
				return this.haltfallverhinderungField;
			}
			set
			{
				this.haltfallverhinderungField = value;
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
		public ESTWRootBlockabschnittStreckengruppenelement()
		{
		}

		public ESTWRootBlockabschnittStreckengruppenelement(bool bHaltfallverhinderung, string strTeilaufloesung, string strValue, ESTWRootPrellbockgruppeEinbaurichtung enumVerwendungsrichtung)
		{
			this.Haltfallverhinderung = bHaltfallverhinderung;
			this.Teilaufloesung = strTeilaufloesung;
			this.Value = strValue;
			this.Verwendungsrichtung = enumVerwendungsrichtung;
		}

		#region IFahrwegelement  Member
		public IFahrwegelement Copy()
		{
			ESTWRootBlockabschnittStreckengruppenelement iret = new ESTWRootBlockabschnittStreckengruppenelement(this.Haltfallverhinderung, null, this.Value, this.Verwendungsrichtung);
			return iret;
		}
		#endregion
		#region IValidate Member
		public bool IsValid(object enclosingObject)
		{
			if (enclosingObject == null)
			{
				throw new ArgumentNullException();
			}
			ESTWRootBlockabschnitt bloc;
			if (enclosingObject is ESTWRootBlockabschnitt)
			{
				bloc = enclosingObject as ESTWRootBlockabschnitt;
			}
			else
			{
				throw new ArgumentException();
			}

			//Das Attribut Teilaufloesung muss gesetzt sein (hier ein Programmheftfehler)
			if (this.Teilaufloesung == null)
			{
				return false;
			}

			//Teilaufloesung muss auf eine vorhandenes<Aufloesungsfahrstrasse> verweisen.
			if (bloc.FindAufloseung(this.Teilaufloesung) < 0)
			{
				return false;
			}

			if (this.Value == null)
			{
				return false;
			}

			if (Form1.EstwExist == false)
			{
				return false;
			}

			//Das Attribut Value (Aufloesungsbereich) muss auf einen vorhandenen Aufloesungsbereich verweisen.
			if (Form1.m_estwRoot.FindStreckenGruppe(this.Value) < 0)
			{
				return false;
			}

			if (IsValidVerwendungsrichtung() == false)
			{
				return false;
			}

			return true;
		}
		#endregion
		#region IVerwendungsrichtung Member
		public bool IsValidVerwendungsrichtung()
		{
			var list = GetAllVerwendungsrichtung();
			for (int c = 0; c < list.Length; ++c)
			{
				if (list[c] == this.Verwendungsrichtung.ToString())
				{
					return true;
				}
			}
			return false;
		}
		#endregion
		#region IWeichenantrieb  Member
		[System.Xml.Serialization.XmlIgnore]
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
		#endregion
		#region IHaltabschnitt Member
		public bool ImplementsWeichenantrieb()
		{
			return false;
		}
		public bool IsValidKmh(string kmh)
		{
			return false;
		}
		#endregion
		#region IHardwareBindungen Member
		public bool ImplementsLokGeschwindigkeitSenden()
		{
			return false;
		}
		[System.Xml.Serialization.XmlIgnore]
		public bool SignalUnabhaengigLokGeschwindigkeitSenden
		{
			get
			{
				return false;
			}
			set
			{
			}
		}
		[System.Xml.Serialization.XmlIgnore]
		public string SignalAbhaengigLokGeschwindigkeitSenden
		{
			get
			{
				return null;
			}
			set
			{
			}
		}
		[System.Xml.Serialization.XmlIgnore]
		public string GeschwindigkeitBeiFahrtbegriff
		{
			get
			{
				return null;
			}
			set
			{
			}
		}
		[System.Xml.Serialization.XmlIgnore]
		public string GeschwindigkeitBeiHaltbegriff
		{
			get
			{
				return null;
			}
			set
			{
			}
		}
		#endregion
		#region IBlockabschnitt Member
		public bool ImplementsHaltfallverhinderung()
		{
			return true;
		}
		public bool ImplementsBremsabschnitt()
		{
			return false;
		}
		[System.Xml.Serialization.XmlIgnore]
		public bool Bremsabschnitt
		{
			get
			{
				return false;
			}
			set
			{
			}
		}
		public bool ImplementsHaltabschnitt()
		{
			return false;
		}
		[System.Xml.Serialization.XmlIgnore]
		public bool Haltabschnitt
		{
			get
			{
				return false;
			}
			set
			{
			}
		}
		public bool ImplementsHaltpruefung()
		{
			return false;
		}
		[System.Xml.Serialization.XmlIgnore]
		public bool Haltpruefung
		{
			get
			{
				return false;
			}
			set
			{
			}
		}
		#endregion

		#region IRequiredState Member
		public bool ImplementsRequiredState()
		{
			return false;
		}
		[System.Xml.Serialization.XmlIgnore]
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
		#endregion

		#region ITeilaufloesung Member
		public bool ImplementsTeilaufloesung()
		{
			return true;
		}
		#endregion

		#region IVerwendungsrichtung Member
		public bool ImplementsVerwendungsrichtung()
		{
			return true;
		}
		public string[] GetAllVerwendungsrichtung()
		{
			return new string[] { ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2.ToString(), ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1.ToString() };
		}
		[System.Xml.Serialization.XmlIgnore]
		public string VerwendungsrichtungProperty
		{
			get
			{
				return this.Verwendungsrichtung.ToString();
			}
			set
			{
				this.Verwendungsrichtung = (ESTWRootPrellbockgruppeEinbaurichtung)Enum.Parse(typeof(ESTWRootPrellbockgruppeEinbaurichtung), value);
			}
		}
		#endregion
		#region IGfmkontakt Member
		public bool ImplementsGleisfreimeldung()
		{
			return false;
		}
		public string Gleisfreimeldung
		{
			get
			{
				return null;
			}
			set
			{
			}
		}

		public bool ImplementsKontakt()
		{
			return false;
		}
		public string Kontakt
		{
			get
			{
				return null;
			}
			set
			{
			}
		}
		#endregion
		#region IFahrwegPosition Member
		public bool ImplementsFahrwegPosition()
		{
			return false;
		}
		public string FahrwegPosition
		{
			get
			{
				return null;
			}
			set
			{
			}
		}
		#endregion
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
	public class ESTWRootBlockabschnittVorblockSpiegelung : ITeilaufloesung, IFahrwegelement, IValidate
	{

		private string teilaufloesungField;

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
		public ESTWRootBlockabschnittVorblockSpiegelung()
		{
		}

		public ESTWRootBlockabschnittVorblockSpiegelung(string strTeilaufloesung, string strValue)
		{
			this.Teilaufloesung = strTeilaufloesung;
			this.Value = strValue;
		}

		#region IFahrwegelement  Member
		public IFahrwegelement Copy()
		{
			ESTWRootBlockabschnittVorblockSpiegelung iret = new ESTWRootBlockabschnittVorblockSpiegelung(null, this.Value);
			return iret;
		}
		#endregion
		#region IValidate Member
		public bool IsValid(object enclosingObject)
		{
			if (enclosingObject == null)
			{
				throw new ArgumentNullException();
			}
			ESTWRootBlockabschnitt bloc;
			if (enclosingObject is ESTWRootBlockabschnitt)
			{
				bloc = enclosingObject as ESTWRootBlockabschnitt;
			}
			else
			{
				throw new ArgumentException();
			}

			//Das Attribut Teilaufloesung muss gesetzt sein (hier ein Programmheftfehler)
			if (this.Teilaufloesung == null)
			{
				return false;
			}

			//Teilaufloesung muss auf eine vorhandenes<Aufloesungsfahrstrasse> verweisen.
			if (bloc.FindAufloseung(this.Teilaufloesung) < 0)
			{
				return false;
			}

			if (this.Value == null)
			{
				return false;
			}

			if (Form1.EstwExist == false)
			{
				return false;
			}

			return true;
		}
		#endregion
		#region IWeichenantrieb  Member
		[System.Xml.Serialization.XmlIgnore]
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
		#endregion
		#region IHaltabschnitt Member
		public bool ImplementsWeichenantrieb()
		{
			return false;
		}
		public bool IsValidKmh(string kmh)
		{
			return false;
		}
		#endregion
		#region IHardwareBindungen Member
		public bool ImplementsLokGeschwindigkeitSenden()
		{
			return false;
		}
		public bool SignalUnabhaengigLokGeschwindigkeitSenden
		{
			get
			{
				return false;
			}
			set
			{
			}
		}
		public string SignalAbhaengigLokGeschwindigkeitSenden
		{
			get
			{
				return null;
			}
			set
			{
			}
		}
		public string GeschwindigkeitBeiFahrtbegriff
		{
			get
			{
				return null;
			}
			set
			{
			}
		}
		public string GeschwindigkeitBeiHaltbegriff
		{
			get
			{
				return null;
			}
			set
			{
			}
		}
		#endregion
		#region IBlockabschnitt Member
		public bool ImplementsHaltfallverhinderung()
		{
			return false;
		}
		[System.Xml.Serialization.XmlIgnore]
		public bool Haltfallverhinderung
		{
			get
			{
				return false;
			}
			set
			{
			}
		}
		public bool ImplementsBremsabschnitt()
		{
			return false;
		}
		[System.Xml.Serialization.XmlIgnore]
		public bool Bremsabschnitt
		{
			get
			{
				return false;
			}
			set
			{
			}
		}
		public bool ImplementsHaltabschnitt()
		{
			return false;
		}
		[System.Xml.Serialization.XmlIgnore]
		public bool Haltabschnitt
		{
			get
			{
				return false;
			}
			set
			{
			}
		}
		public bool ImplementsHaltpruefung()
		{
			return false;
		}
		[System.Xml.Serialization.XmlIgnore]
		public bool Haltpruefung
		{
			get
			{
				return false;
			}
			set
			{
			}
		}
		#endregion

		#region IRequiredState Member
		public bool ImplementsRequiredState()
		{
			return false;
		}
		[System.Xml.Serialization.XmlIgnore]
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
		#endregion

		#region ITeilaufloesung Member
		public bool ImplementsTeilaufloesung()
		{
			return true;
		}
		#endregion

		#region IVerwendungsrichtung Member
		public bool ImplementsVerwendungsrichtung()
		{
			return false;
		}
		[System.Xml.Serialization.XmlIgnore]
		public string VerwendungsrichtungProperty
		{
			get
			{
				return null;
			}
			set
			{
			}
		}
		#endregion
		#region IGfmkontakt Member
		public bool ImplementsGleisfreimeldung()
		{
			return false;
		}
		public string Gleisfreimeldung
		{
			get
			{
				return null;
			}
			set
			{
			}
		}

		public bool ImplementsKontakt()
		{
			return false;
		}
		public string Kontakt
		{
			get
			{
				return null;
			}
			set
			{
			}
		}
		#endregion
		#region IFahrwegPosition Member
		public bool ImplementsFahrwegPosition()
		{
			return false;
		}
		public string FahrwegPosition
		{
			get
			{
				return null;
			}
			set
			{
			}
		}
		#endregion
	}

	#endregion

}
