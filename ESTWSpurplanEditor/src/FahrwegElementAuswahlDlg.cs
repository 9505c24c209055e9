/*
 * Lets the user pick one route element type to insert: fourteen radio buttons, one per FwSelection
 * value, sit in a single group box, and each has its own Click handler. The Enable methods switch
 * buttons on or off and so decide which values can come back. A click on an enabled button stores
 * its value in m_fwSelection and closes the form at once, after which ActualFwSelection reports
 * the choice. The form has no control box and a fixed dialog border, and opens centred on its
 * parent.
 */
using System;
using System.Windows.Forms;

namespace ESTWSpurplanEditor
{
	/// <summary>
	/// Dialog zum Auswählen eines Fahrweg Elements
	/// </summary>
	[System.Diagnostics.DebuggerDisplay("FahrwegElementAuswahlDlg")]
	public class FahrwegElementAuswahlDlg : Form
	{
		/// <summary>
		/// Choice reported through ActualFwSelection; each member matches one radio button and one
		/// Click handler below, so a new member also needs a button, a handler that sets it, and a
		/// line in every Enable method.
		/// </summary>
		public enum FwSelection
		{
			Weichengruppe, Fahrstrassengruppe, Signalgruppe, Bahnuebergangsgruppe, Kontaktgruppe,
			Gleisgruppe, Rueckblockspiegelung, Vorblockspiegelung, Richtungswechselgruppe, Streckengruppe,
			LokSichtobject, LokKommando, SchaltmittelStellen, Erlaubnisgruppe

		}


		#region Private Felder
		/// <summary>
		/// Container for all fourteen radio buttons; every button has AutoCheck off, so a click
		/// never changes its Checked state and the choice lives only in m_fwSelection.
		/// </summary>
		private System.Windows.Forms.GroupBox groupBox;
		private System.Windows.Forms.RadioButton radioButtonWeichengruppe;
		private System.Windows.Forms.RadioButton radioButtonFahrstrassengruppe;
		private System.Windows.Forms.RadioButton radioButtonSignalgruppe;
		private System.Windows.Forms.RadioButton radioButtonBahnuebergangsgruppe;
		private System.Windows.Forms.RadioButton radioButtonKontaktgruppe;
		private System.Windows.Forms.RadioButton radioButtonGleisgruppe;
		private System.Windows.Forms.RadioButton radioButtonRueckblockspiegelung;
		private System.Windows.Forms.RadioButton radioButtonVorblockspiegelung;
		private System.Windows.Forms.RadioButton radioButtonRichtungswechselgruppe;
		private System.Windows.Forms.RadioButton radioButtonStreckengruppe;
		private System.Windows.Forms.RadioButton radioButtonLOKSichtobject;
		private System.Windows.Forms.RadioButton radioButtonLOKKommando;
		private System.Windows.Forms.RadioButton radioButtonSchaltmittelStellen;
		/// <summary>
		/// Shown with the text Erlaubnisgruppe and handled by radioButtonErlaubnisgruppe_Click.
		/// </summary>
		private System.Windows.Forms.RadioButton radioButtonErlaugnisgruppe;
		/// <summary>
		/// Result of the dialog; starts as Weichengruppe and keeps that value if the form closes
		/// without any handler running, so that case reads the same as a click on Weichengruppe.
		/// </summary>
		private FwSelection m_fwSelection = FwSelection.Weichengruppe;
		private System.ComponentModel.IContainer components = null;
		#endregion

		/// <summary>
		/// Read-only; returns what the last handled click stored, or the initial Weichengruppe.
		/// </summary>
		public FwSelection ActualFwSelection
		{
			get { return m_fwSelection; }
		}
		public FahrwegElementAuswahlDlg()
		{
			InitializeComponent();
		}

		#region Public Methods

		/// <summary>
		/// Offers every type. Each Enable method sets all fourteen buttons explicitly, so the one
		/// called last fully decides the state, whatever was called before.
		/// </summary>
		public void EnableAllRadioButtons()
		{
			this.radioButtonWeichengruppe.Enabled = true;
			this.radioButtonFahrstrassengruppe.Enabled = true;
			this.radioButtonSignalgruppe.Enabled = true;
			this.radioButtonBahnuebergangsgruppe.Enabled = true;
			this.radioButtonKontaktgruppe.Enabled = true;
			this.radioButtonGleisgruppe.Enabled = true;
			this.radioButtonRueckblockspiegelung.Enabled = true;
			this.radioButtonVorblockspiegelung.Enabled = true;
			this.radioButtonRichtungswechselgruppe.Enabled = true;
			this.radioButtonStreckengruppe.Enabled = true;
			this.radioButtonLOKSichtobject.Enabled = true;
			this.radioButtonLOKKommando.Enabled = true;
			this.radioButtonSchaltmittelStellen.Enabled = true;
			this.radioButtonErlaugnisgruppe.Enabled = true;
		}

		/// <summary>
		/// Disabled Vor- und Rückblockspiegelung
		/// </summary>
		public void EnableRangierstrRadioButtons()
		{
			this.radioButtonWeichengruppe.Enabled = true;
			this.radioButtonFahrstrassengruppe.Enabled = true;
			this.radioButtonSignalgruppe.Enabled = true;
			this.radioButtonBahnuebergangsgruppe.Enabled = true;
			this.radioButtonKontaktgruppe.Enabled = true;
			this.radioButtonGleisgruppe.Enabled = true;
			// Only these two buttons differ from EnableAllRadioButtons.
			this.radioButtonRueckblockspiegelung.Enabled = false;
			this.radioButtonVorblockspiegelung.Enabled = false;
			this.radioButtonRichtungswechselgruppe.Enabled = true;
			this.radioButtonStreckengruppe.Enabled = true;
			this.radioButtonLOKSichtobject.Enabled = true;
			this.radioButtonLOKKommando.Enabled = true;
			this.radioButtonSchaltmittelStellen.Enabled = true;
			this.radioButtonErlaugnisgruppe.Enabled = true;
		}

		/// <summary>
		/// Nur Streckengruppe, Rückblockspiegelungsgruppe einfügen zulässig
		/// </summary>
		public void EnableStreckengruppeAuswahl()
		{
			this.radioButtonWeichengruppe.Enabled = false;
			this.radioButtonFahrstrassengruppe.Enabled = false;
			this.radioButtonSignalgruppe.Enabled = false;
			this.radioButtonBahnuebergangsgruppe.Enabled = false;
			this.radioButtonKontaktgruppe.Enabled = false;
			this.radioButtonGleisgruppe.Enabled = false;
			this.radioButtonRueckblockspiegelung.Enabled = true;
			// Differs from EnableRelaisblockAuswahl in just two buttons: here Vorblockspiegelung
			// is off and Streckengruppe is on.
			this.radioButtonVorblockspiegelung.Enabled = false;
			this.radioButtonRichtungswechselgruppe.Enabled = false;
			this.radioButtonStreckengruppe.Enabled = true;
			this.radioButtonLOKSichtobject.Enabled = false;
			this.radioButtonLOKKommando.Enabled = false;
			this.radioButtonSchaltmittelStellen.Enabled = false;
			this.radioButtonErlaugnisgruppe.Enabled = false;
		}

		/// <summary>
		/// Nur Rückblockspiegelungs- und Vorblockspiegelungsgruppe einfügen zulässig
		/// </summary>
		public void EnableRelaisblockAuswahl()
		{
			this.radioButtonWeichengruppe.Enabled = false;
			this.radioButtonFahrstrassengruppe.Enabled = false;
			this.radioButtonSignalgruppe.Enabled = false;
			this.radioButtonBahnuebergangsgruppe.Enabled = false;
			this.radioButtonKontaktgruppe.Enabled = false;
			this.radioButtonGleisgruppe.Enabled = false;
			this.radioButtonRueckblockspiegelung.Enabled = true;
			this.radioButtonVorblockspiegelung.Enabled = true;
			this.radioButtonRichtungswechselgruppe.Enabled = false;
			this.radioButtonStreckengruppe.Enabled = false;
			this.radioButtonLOKSichtobject.Enabled = false;
			this.radioButtonLOKKommando.Enabled = false;
			this.radioButtonSchaltmittelStellen.Enabled = false;
			this.radioButtonErlaugnisgruppe.Enabled = false;
		}
		#endregion


		#region Dialog Stuff

		private void radioButtonWeichengruppe_Click(object sender, System.EventArgs e)
		{
			// Reference comparison: a Click raised with the shared EventArgs.Empty instance is
			// ignored, so only clicks that arrive with their own argument object select and close.
			// Every handler below follows the same pattern.
			if (e != System.EventArgs.Empty)
			{	
				m_fwSelection = FwSelection.Weichengruppe;
				// One click both chooses and dismisses the dialog; there is no separate OK button.
				Close();
			}
		}

		private void radioButtonFahrstrassengruppe_Click(object sender, System.EventArgs e)
		{
			if (e != System.EventArgs.Empty)
			{	
				m_fwSelection = FwSelection.Fahrstrassengruppe;
				Close();
			}
		}

		private void radioButtonGleisgruppe_Click(object sender, System.EventArgs e)
		{
			if (e != System.EventArgs.Empty)
			{	
				m_fwSelection = FwSelection.Gleisgruppe;
				Close();
			}
		}

		private void radioButtonKontaktgruppe_Click(object sender, System.EventArgs e)
		{
			if (e != System.EventArgs.Empty)
			{	
				m_fwSelection = FwSelection.Kontaktgruppe;
				Close();
			}
		}

		private void radioButtonBahnuebergangsgruppe_Click(object sender, System.EventArgs e)
		{
			if (e != System.EventArgs.Empty)
			{	
				m_fwSelection = FwSelection.Bahnuebergangsgruppe;
				Close();
			}
		}

		private void radioButtonSignalgruppe_Click(object sender, System.EventArgs e)
		{
			if (e != System.EventArgs.Empty)
			{	
				m_fwSelection = FwSelection.Signalgruppe;
				Close();
			}
		}

		private void radioButtonStreckengruppe_Click(object sender, System.EventArgs e)
		{
			if (e != System.EventArgs.Empty)
			{	
				m_fwSelection = FwSelection.Streckengruppe;
				Close();
			}
		}

		private void radioButtonRichtungswechselgruppe_Click(object sender, System.EventArgs e)
		{
			if (e != System.EventArgs.Empty)
			{	
				m_fwSelection = FwSelection.Richtungswechselgruppe;
				Close();
			}
		}

		private void radioButtonVorblockspiegelung_Click(object sender, System.EventArgs e)
		{
			if (e != System.EventArgs.Empty)
			{	
				m_fwSelection = FwSelection.Vorblockspiegelung;
				Close();
			}
		}

		/// <summary>
		/// Despite its name this is attached to the button's Click event, not CheckedChanged, and
		/// behaves like the other click handlers.
		/// </summary>
		private void radioButtonRueckblockspiegelung_CheckedChanged(object sender, System.EventArgs e)
		{
			if (e != System.EventArgs.Empty)
			{	
				m_fwSelection = FwSelection.Rueckblockspiegelung;
				Close();
			}
		}

		private void radioButtonSchaltmittelStellen_Click(object sender, System.EventArgs e)
		{
			if (e != System.EventArgs.Empty)
			{	
				m_fwSelection = FwSelection.SchaltmittelStellen;
				Close();
			}
		}

		private void radioButtonLOKKommando_Click(object sender, System.EventArgs e)
		{
			if (e != System.EventArgs.Empty)
			{
				m_fwSelection = FwSelection.LokKommando;
				Close();
			}
		}

		private void radioButtonLOKSichtobject_Click(object sender, System.EventArgs e)
		{
			if (e != System.EventArgs.Empty)
			{
				m_fwSelection = FwSelection.LokSichtobject;
				Close();
			}
		}
		/// <summary>
		/// Attached to the Click event of radioButtonErlaugnisgruppe.
		/// </summary>
		private void radioButtonErlaubnisgruppe_Click(object sender, System.EventArgs e)
		{
			if (e != System.EventArgs.Empty)
			{
				m_fwSelection = FwSelection.Erlaubnisgruppe;
				Close();
			}
		}
		#endregion


		/// <summary>
		/// Disposes the designer container if present; the base Form disposal then releases the
		/// group box and its radio buttons as child controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}


		#region Vom Windows Form Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.radioButtonErlaugnisgruppe = new System.Windows.Forms.RadioButton();
			this.groupBox = new System.Windows.Forms.GroupBox();
			this.radioButtonLOKSichtobject = new System.Windows.Forms.RadioButton();
			this.radioButtonLOKKommando = new System.Windows.Forms.RadioButton();
			this.radioButtonSchaltmittelStellen = new System.Windows.Forms.RadioButton();
			this.radioButtonRueckblockspiegelung = new System.Windows.Forms.RadioButton();
			this.radioButtonVorblockspiegelung = new System.Windows.Forms.RadioButton();
			this.radioButtonRichtungswechselgruppe = new System.Windows.Forms.RadioButton();
			this.radioButtonStreckengruppe = new System.Windows.Forms.RadioButton();
			this.radioButtonSignalgruppe = new System.Windows.Forms.RadioButton();
			this.radioButtonBahnuebergangsgruppe = new System.Windows.Forms.RadioButton();
			this.radioButtonKontaktgruppe = new System.Windows.Forms.RadioButton();
			this.radioButtonGleisgruppe = new System.Windows.Forms.RadioButton();
			this.radioButtonFahrstrassengruppe = new System.Windows.Forms.RadioButton();
			this.radioButtonWeichengruppe = new System.Windows.Forms.RadioButton();
			this.groupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// radioButtonErlaugnisgruppe
			// 
			this.radioButtonErlaugnisgruppe.AutoCheck = false;
			this.radioButtonErlaugnisgruppe.AutoSize = true;
			this.radioButtonErlaugnisgruppe.Location = new System.Drawing.Point(7, 163);
			this.radioButtonErlaugnisgruppe.Name = "radioButtonErlaugnisgruppe";
			this.radioButtonErlaugnisgruppe.Size = new System.Drawing.Size(101, 17);
			this.radioButtonErlaugnisgruppe.TabIndex = 6;
			this.radioButtonErlaugnisgruppe.TabStop = true;
			this.radioButtonErlaugnisgruppe.Text = "Erlaubnisgruppe";
			this.radioButtonErlaugnisgruppe.UseVisualStyleBackColor = true;
			this.radioButtonErlaugnisgruppe.Click += new System.EventHandler(this.radioButtonErlaubnisgruppe_Click);
			// 
			// groupBox
			// 
			this.groupBox.Controls.Add(this.radioButtonLOKSichtobject);
			this.groupBox.Controls.Add(this.radioButtonLOKKommando);
			this.groupBox.Controls.Add(this.radioButtonSchaltmittelStellen);
			this.groupBox.Controls.Add(this.radioButtonRueckblockspiegelung);
			this.groupBox.Controls.Add(this.radioButtonVorblockspiegelung);
			this.groupBox.Controls.Add(this.radioButtonRichtungswechselgruppe);
			this.groupBox.Controls.Add(this.radioButtonStreckengruppe);
			this.groupBox.Controls.Add(this.radioButtonErlaugnisgruppe);
			this.groupBox.Controls.Add(this.radioButtonSignalgruppe);
			this.groupBox.Controls.Add(this.radioButtonBahnuebergangsgruppe);
			this.groupBox.Controls.Add(this.radioButtonKontaktgruppe);
			this.groupBox.Controls.Add(this.radioButtonGleisgruppe);
			this.groupBox.Controls.Add(this.radioButtonFahrstrassengruppe);
			this.groupBox.Controls.Add(this.radioButtonWeichengruppe);
			this.groupBox.Location = new System.Drawing.Point(12, 12);
			this.groupBox.Name = "groupBox";
			this.groupBox.Size = new System.Drawing.Size(339, 240);
			this.groupBox.TabIndex = 0;
			this.groupBox.TabStop = false;
			this.groupBox.Text = "Auswahl Fahrwegelement Typ";
			// 
			// radioButtonLOKSichtobject
			// 
			this.radioButtonLOKSichtobject.AutoCheck = false;
			this.radioButtonLOKSichtobject.AutoSize = true;
			this.radioButtonLOKSichtobject.Location = new System.Drawing.Point(176, 115);
			this.radioButtonLOKSichtobject.Name = "radioButtonLOKSichtobject";
			this.radioButtonLOKSichtobject.Size = new System.Drawing.Size(107, 17);
			this.radioButtonLOKSichtobject.TabIndex = 13;
			this.radioButtonLOKSichtobject.TabStop = true;
			this.radioButtonLOKSichtobject.Text = "LOK-Sicht Objekt";
			this.radioButtonLOKSichtobject.UseVisualStyleBackColor = true;
			this.radioButtonLOKSichtobject.Click += new System.EventHandler(this.radioButtonLOKSichtobject_Click);
			// 
			// radioButtonLOKKommando
			// 
			this.radioButtonLOKKommando.AutoCheck = false;
			this.radioButtonLOKKommando.AutoSize = true;
			this.radioButtonLOKKommando.Location = new System.Drawing.Point(176, 91);
			this.radioButtonLOKKommando.Name = "radioButtonLOKKommando";
			this.radioButtonLOKKommando.Size = new System.Drawing.Size(152, 17);
			this.radioButtonLOKKommando.TabIndex = 12;
			this.radioButtonLOKKommando.TabStop = true;
			this.radioButtonLOKKommando.Text = "LOK-Kommando ausführen";
			this.radioButtonLOKKommando.UseVisualStyleBackColor = true;
			this.radioButtonLOKKommando.Click += new System.EventHandler(this.radioButtonLOKKommando_Click);
			// 
			// radioButtonSchaltmittelStellen
			// 
			this.radioButtonSchaltmittelStellen.AutoCheck = false;
			this.radioButtonSchaltmittelStellen.AutoSize = true;
			this.radioButtonSchaltmittelStellen.Location = new System.Drawing.Point(176, 68);
			this.radioButtonSchaltmittelStellen.Name = "radioButtonSchaltmittelStellen";
			this.radioButtonSchaltmittelStellen.Size = new System.Drawing.Size(112, 17);
			this.radioButtonSchaltmittelStellen.TabIndex = 11;
			this.radioButtonSchaltmittelStellen.TabStop = true;
			this.radioButtonSchaltmittelStellen.Text = "Schaltmittelgruppe";
			this.radioButtonSchaltmittelStellen.UseVisualStyleBackColor = true;
			this.radioButtonSchaltmittelStellen.Click += new System.EventHandler(this.radioButtonSchaltmittelStellen_Click);
			// 
			// radioButtonRueckblockspiegelung
			// 
			this.radioButtonRueckblockspiegelung.AutoCheck = false;
			this.radioButtonRueckblockspiegelung.AutoSize = true;
			this.radioButtonRueckblockspiegelung.Location = new System.Drawing.Point(176, 44);
			this.radioButtonRueckblockspiegelung.Name = "radioButtonRueckblockspiegelung";
			this.radioButtonRueckblockspiegelung.Size = new System.Drawing.Size(128, 17);
			this.radioButtonRueckblockspiegelung.TabIndex = 10;
			this.radioButtonRueckblockspiegelung.TabStop = true;
			this.radioButtonRueckblockspiegelung.Text = "Rückblockspiegelung";
			this.radioButtonRueckblockspiegelung.UseVisualStyleBackColor = true;
			this.radioButtonRueckblockspiegelung.Click += new System.EventHandler(this.radioButtonRueckblockspiegelung_CheckedChanged);
			// 
			// radioButtonVorblockspiegelung
			// 
			this.radioButtonVorblockspiegelung.AutoCheck = false;
			this.radioButtonVorblockspiegelung.AutoSize = true;
			this.radioButtonVorblockspiegelung.Location = new System.Drawing.Point(176, 20);
			this.radioButtonVorblockspiegelung.Name = "radioButtonVorblockspiegelung";
			this.radioButtonVorblockspiegelung.Size = new System.Drawing.Size(118, 17);
			this.radioButtonVorblockspiegelung.TabIndex = 9;
			this.radioButtonVorblockspiegelung.TabStop = true;
			this.radioButtonVorblockspiegelung.Text = "Vorblockspiegelung";
			this.radioButtonVorblockspiegelung.UseVisualStyleBackColor = true;
			this.radioButtonVorblockspiegelung.Click += new System.EventHandler(this.radioButtonVorblockspiegelung_Click);
			// 
			// radioButtonRichtungswechselgruppe
			// 
			this.radioButtonRichtungswechselgruppe.AutoCheck = false;
			this.radioButtonRichtungswechselgruppe.AutoSize = true;
			this.radioButtonRichtungswechselgruppe.Location = new System.Drawing.Point(7, 211);
			this.radioButtonRichtungswechselgruppe.Name = "radioButtonRichtungswechselgruppe";
			this.radioButtonRichtungswechselgruppe.Size = new System.Drawing.Size(145, 17);
			this.radioButtonRichtungswechselgruppe.TabIndex = 8;
			this.radioButtonRichtungswechselgruppe.TabStop = true;
			this.radioButtonRichtungswechselgruppe.Text = "Richtungswechselgruppe";
			this.radioButtonRichtungswechselgruppe.UseVisualStyleBackColor = true;
			this.radioButtonRichtungswechselgruppe.Click += new System.EventHandler(this.radioButtonRichtungswechselgruppe_Click);
			// 
			// radioButtonStreckengruppe
			// 
			this.radioButtonStreckengruppe.AutoCheck = false;
			this.radioButtonStreckengruppe.AutoSize = true;
			this.radioButtonStreckengruppe.Location = new System.Drawing.Point(7, 187);
			this.radioButtonStreckengruppe.Name = "radioButtonStreckengruppe";
			this.radioButtonStreckengruppe.Size = new System.Drawing.Size(101, 17);
			this.radioButtonStreckengruppe.TabIndex = 7;
			this.radioButtonStreckengruppe.TabStop = true;
			this.radioButtonStreckengruppe.Text = "Streckengruppe";
			this.radioButtonStreckengruppe.UseVisualStyleBackColor = true;
			this.radioButtonStreckengruppe.Click += new System.EventHandler(this.radioButtonStreckengruppe_Click);
			// 
			// radioButtonSignalgruppe
			// 
			this.radioButtonSignalgruppe.AutoCheck = false;
			this.radioButtonSignalgruppe.AutoSize = true;
			this.radioButtonSignalgruppe.Location = new System.Drawing.Point(7, 139);
			this.radioButtonSignalgruppe.Name = "radioButtonSignalgruppe";
			this.radioButtonSignalgruppe.Size = new System.Drawing.Size(87, 17);
			this.radioButtonSignalgruppe.TabIndex = 5;
			this.radioButtonSignalgruppe.TabStop = true;
			this.radioButtonSignalgruppe.Text = "Signalgruppe";
			this.radioButtonSignalgruppe.UseVisualStyleBackColor = true;
			this.radioButtonSignalgruppe.Click += new System.EventHandler(this.radioButtonSignalgruppe_Click);
			// 
			// radioButtonBahnuebergangsgruppe
			// 
			this.radioButtonBahnuebergangsgruppe.AutoCheck = false;
			this.radioButtonBahnuebergangsgruppe.AutoSize = true;
			this.radioButtonBahnuebergangsgruppe.Location = new System.Drawing.Point(7, 115);
			this.radioButtonBahnuebergangsgruppe.Name = "radioButtonBahnuebergangsgruppe";
			this.radioButtonBahnuebergangsgruppe.Size = new System.Drawing.Size(133, 17);
			this.radioButtonBahnuebergangsgruppe.TabIndex = 4;
			this.radioButtonBahnuebergangsgruppe.TabStop = true;
			this.radioButtonBahnuebergangsgruppe.Text = "Bahnübergangsgruppe";
			this.radioButtonBahnuebergangsgruppe.UseVisualStyleBackColor = true;
			this.radioButtonBahnuebergangsgruppe.Click += new System.EventHandler(this.radioButtonBahnuebergangsgruppe_Click);
			// 
			// radioButtonKontaktgruppe
			// 
			this.radioButtonKontaktgruppe.AutoCheck = false;
			this.radioButtonKontaktgruppe.AutoSize = true;
			this.radioButtonKontaktgruppe.Location = new System.Drawing.Point(7, 91);
			this.radioButtonKontaktgruppe.Name = "radioButtonKontaktgruppe";
			this.radioButtonKontaktgruppe.Size = new System.Drawing.Size(117, 17);
			this.radioButtonKontaktgruppe.TabIndex = 3;
			this.radioButtonKontaktgruppe.TabStop = true;
			this.radioButtonKontaktgruppe.Text = "Gleiskontaktgruppe";
			this.radioButtonKontaktgruppe.UseVisualStyleBackColor = true;
			this.radioButtonKontaktgruppe.Click += new System.EventHandler(this.radioButtonKontaktgruppe_Click);
			// 
			// radioButtonGleisgruppe
			// 
			this.radioButtonGleisgruppe.AutoCheck = false;
			this.radioButtonGleisgruppe.AutoSize = true;
			this.radioButtonGleisgruppe.Location = new System.Drawing.Point(7, 67);
			this.radioButtonGleisgruppe.Name = "radioButtonGleisgruppe";
			this.radioButtonGleisgruppe.Size = new System.Drawing.Size(81, 17);
			this.radioButtonGleisgruppe.TabIndex = 2;
			this.radioButtonGleisgruppe.TabStop = true;
			this.radioButtonGleisgruppe.Text = "Gleisgruppe";
			this.radioButtonGleisgruppe.UseVisualStyleBackColor = true;
			this.radioButtonGleisgruppe.Click += new System.EventHandler(this.radioButtonGleisgruppe_Click);
			// 
			// radioButtonFahrstrassengruppe
			// 
			this.radioButtonFahrstrassengruppe.AutoCheck = false;
			this.radioButtonFahrstrassengruppe.AutoSize = true;
			this.radioButtonFahrstrassengruppe.Location = new System.Drawing.Point(7, 44);
			this.radioButtonFahrstrassengruppe.Name = "radioButtonFahrstrassengruppe";
			this.radioButtonFahrstrassengruppe.Size = new System.Drawing.Size(118, 17);
			this.radioButtonFahrstrassengruppe.TabIndex = 1;
			this.radioButtonFahrstrassengruppe.TabStop = true;
			this.radioButtonFahrstrassengruppe.Text = "Fahrstrassengruppe";
			this.radioButtonFahrstrassengruppe.UseVisualStyleBackColor = true;
			this.radioButtonFahrstrassengruppe.Click += new System.EventHandler(this.radioButtonFahrstrassengruppe_Click);
			// 
			// radioButtonWeichengruppe
			// 
			this.radioButtonWeichengruppe.AutoCheck = false;
			this.radioButtonWeichengruppe.AutoSize = true;
			this.radioButtonWeichengruppe.Location = new System.Drawing.Point(7, 20);
			this.radioButtonWeichengruppe.Name = "radioButtonWeichengruppe";
			this.radioButtonWeichengruppe.Size = new System.Drawing.Size(101, 17);
			this.radioButtonWeichengruppe.TabIndex = 0;
			this.radioButtonWeichengruppe.TabStop = true;
			this.radioButtonWeichengruppe.Text = "Weichengruppe";
			this.radioButtonWeichengruppe.UseVisualStyleBackColor = true;
			this.radioButtonWeichengruppe.Click += new System.EventHandler(this.radioButtonWeichengruppe_Click);
			// 
			// FahrwegElementAuswahlDlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(365, 263);
			this.ControlBox = false;
			this.Controls.Add(this.groupBox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "FahrwegElementAuswahlDlg";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Welcher Fahrwegelement Typ soll eingefügt werden?";
			this.groupBox.ResumeLayout(false);
			this.groupBox.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
