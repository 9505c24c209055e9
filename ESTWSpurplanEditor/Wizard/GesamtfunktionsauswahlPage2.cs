/*
 * Shows a wizard page with two radio-button groups: the function to create (Gesamtfunktion) and,
 * for four of those functions, a copy source (CopyFrom). A choice is turned into an enum value by
 * removing the "radioButton" prefix from the checked button's Name and parsing the rest.
 * RestoreContents maps stored values back the same way, so button names and enum member names must
 * stay in step. The CheckedChanged handlers enable only the copy sources allowed for the chosen
 * function, clear any copy choice and recompute the wizard buttons. On Next the page compares the
 * buttons with the stored pair, asks before discarding later input if a stored choice has changed,
 * then stores the pair and picks the following page.
 */
using FahrstrWizardLibrary.Windows.Forms;
using System;
using System.Windows.Forms;

namespace Wizard
{
	public class GesamtfunktionsauswahlPage2 : InteriorFahrstrWizardPage
	{
		private GroupBox groupBox;
		private RadioButton radioButtonNeuerBlockabschnitt;
		private RadioButton radioButtonNeueRangierstr;
		private RadioButton radioButtonNeueZugstr;
		private RadioButton radioButtonNeueMittelweichenteilfahrstr;
		private RadioButton radioButtonNeuerFlankenschutz;
		private RadioButton radioButtonNeuerDurchrutschweg;
		private GroupBox groupBoxCopy;
		private RadioButton radioButtonCopyRangierstr;
		private RadioButton radioButtonCopyZugstr;
		private RadioButton radioButtonCopyNeu;
		private RadioButton radioButtonCopyMittelweichenteilfahrstr;
		private RadioButton radioButtonCopyBlockabschnitt;
		private RadioButton radioButtonNeueZNWeiterschaltung;

		/// <summary>
		/// Members after Undefined must equal the copy radio button names without the "radioButton"
		/// prefix, in the same case, because GetResultCopyFrom parses them and RestoreContents
		/// compares them case-sensitively.
		/// </summary>
		public enum CopyFrom
		{
			Undefined = 0,
			CopyNeu,
			CopyZugstr,
			CopyRangierstr,
			CopyBlockabschnitt,
			CopyMittelweichenteilfahrstr
		}

		/// <summary>
		/// Members after Undefined must match the function radio button names without the
		/// "radioButton" prefix. Case may differ because parsing and restoring ignore it; this is
		/// how radioButtonNeueZNWeiterschaltung maps to NeueZnWeiterschaltung.
		/// </summary>
		public enum Gesamtfunktion
		{
			Undefined = 0,
			NeueZugstr,
			NeueRangierstr,
			NeuerBlockabschnitt,
			NeueMittelweichenteilfahrstr,
			NeuerDurchrutschweg,
			NeuerFlankenschutz,
			NeueZnWeiterschaltung
		}

		/// <summary>
		/// Last stored selection, written only by StorePageContents and SetCopyFromNew. Undefined
		/// means nothing has been stored yet, which IsChangeDetected treats as no change.
		/// </summary>
		private Gesamtfunktion m_Gesamtfunktion = Gesamtfunktion.Undefined;
		private CopyFrom m_CopyFrom = CopyFrom.Undefined;
		private System.ComponentModel.IContainer components = null;

		public Gesamtfunktion GetGesamtfunktion()
		{
			return m_Gesamtfunktion;
		}

		public CopyFrom GetCopyFrom()
		{
			return m_CopyFrom;
		}

		public GesamtfunktionsauswahlPage2()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Null when the page is not hosted directly in a FahrstrWizard; every user of this
		/// property checks for that.
		/// </summary>
		protected FahrstrWizard FahrstrWizard
		{
			get { return Parent as FahrstrWizard; }
		}

		/// <summary>
		/// The flag is kept by the parent wizard and shared with it. Without a parent it reads
		/// false and assignments are dropped.
		/// </summary>
		public override bool ChangesDetected
		{
			get
			{
				if (FahrstrWizard != null)
					return FahrstrWizard.ChangesDetected;
				else
					return false;
			}
			set
			{
				if (FahrstrWizard != null)
					FahrstrWizard.ChangesDetected = value;
			}
		}

		/// <summary>
		/// Any exception is shown to the user, and the page then declines activation by returning
		/// false.
		/// </summary>
		protected override bool OnSetActive(FahrstrWizardPage.NavigationDirection direction)
		{
			try
			{
				if (!base.OnSetActive(direction))
					return false;

				SetWizardButtons();

				return true;
			}
			catch (Exception e)
			{
				MessageBox.Show(this, e.ToString(), "Fataler Fehler");
			}
			return false;
		}


		/// <summary>
		/// Next is offered for one of the four copyable functions only when a copy source is also
		/// chosen. It is offered for Durchrutschweg, Flankenschutz or ZN-Weiterschaltung without
		/// one, since their handlers disable all copy buttons. Otherwise only Back is offered.
		/// </summary>
		private void SetWizardButtons()
		{
			if (FahrstrWizard != null)
			{
				if ((radioButtonNeueZugstr.Checked || radioButtonNeueRangierstr.Checked || radioButtonNeuerBlockabschnitt.Checked || radioButtonNeueMittelweichenteilfahrstr.Checked) &&
					 (radioButtonCopyNeu.Checked || radioButtonCopyZugstr.Checked || radioButtonCopyRangierstr.Checked || radioButtonCopyBlockabschnitt.Checked || radioButtonCopyMittelweichenteilfahrstr.Checked))
				{
					FahrstrWizard.SetWizardButtons(WizardButton.Back | WizardButton.Next);
				}
				else if (radioButtonNeuerDurchrutschweg.Checked || radioButtonNeuerFlankenschutz.Checked || radioButtonNeueZNWeiterschaltung.Checked)
				{
					FahrstrWizard.SetWizardButtons(WizardButton.Back | WizardButton.Next);
				}
				else
					FahrstrWizard.SetWizardButtons(WizardButton.Back);
			}
		}

		/// <summary>
		/// Returns the name of the page to show next; returning this page's own name keeps the user
		/// here.
		/// </summary>
		protected override string OnWizardNext()
		{
			try
			{
				// Example: the stored pair is NeueZugstr with CopyZugstr and the user now picks
				// NeueRangierstr. The stored function differs, so the user is asked unless the
				// wizard already carries ChangesDetected.
				if (IsChangeDetected())
				{
					if (AskDeleteAlreadyCreatedData())
					{
						ChangesDetected = true;
						StorePageContents();
						return GetNextPage();
					}

					// On Cancel the buttons are checked again from the stored values, which undoes
					// the user's new selection.
					RestoreContents();
					return nameof(GesamtfunktionsauswahlPage2);
				}
				else
				{
					StorePageContents();
					return GetNextPage();
				}
			}
			catch (Exception e)
			{
				MessageBox.Show(this, e.ToString(), "Fataler Fehler");
			}

			// restore contents of all child objects
			RestoreContents();
			return nameof(GesamtfunktionsauswahlPage2);
		}

		/// <summary>
		/// CopyNeu goes straight to StartZielpunktWaehlenPage5; all other values lead to
		/// CopyObjectAuswahlPage3.
		/// </summary>
		private string GetNextPage()
		{
			if (m_CopyFrom == CopyFrom.CopyNeu)
				return nameof(StartZielpunktWaehlenPage5);
			else
				return nameof(CopyObjectAuswahlPage3);
		}

		/// <summary>
		/// Testet, ob noch im aktuellen Status enthaltene Daten überschrieben werden können oder
		/// die Wizardstruktur für die neu zu eingebenden Daten umgebaut werden muss.
		/// Bei einer Änderung der durch die Wizardstuktur definierten Ausgangsgrößen (ChangesDetected) kann
		/// durch abweichende Eingaben das Objekt nicht in eine valide Datenstruktur überführt werden.
		/// Dies entspricht dann keiner Änderung der Objektdaten, sondern einer Modifikation der Objektstruktur
		/// </summary>
		private bool IsChangeDetected()
		{

			// A stored Undefined never counts as a change, so the first Next on a fresh page
			// stores the selection without asking.
			bool changesDetected =
				((m_CopyFrom != CopyFrom.Undefined) && (m_CopyFrom != GetResultCopyFrom()))
				|| ((m_Gesamtfunktion != Gesamtfunktion.Undefined) && (m_Gesamtfunktion != GetResultGesamtfunktion()));
			// Once the wizard already carries ChangesDetected, a further change is not asked about
			// again.
			if (changesDetected && !ChangesDetected)
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Reads both selections from the radio buttons into the m_ fields, which later calls to
		/// RestoreContents and IsChangeDetected compare against.
		/// </summary>
		public override void StorePageContents()
		{
			m_CopyFrom = GetResultCopyFrom();
			m_Gesamtfunktion = GetResultGesamtfunktion();
		}

		/// <summary>
		/// Scans each GroupBox placed directly on the page for checked radio buttons. Names without
		/// "Copy" are parsed as Gesamtfunktion, ignoring case. A name that matches no member throws
		/// inside the try and is ignored. If several checked buttons qualify, the last one scanned
		/// wins.
		/// </summary>
		private Gesamtfunktion GetResultGesamtfunktion()
		{
			if (Controls != null)
			{
				Gesamtfunktion gesamtFunc = Gesamtfunktion.Undefined;

				int n1 = Controls.Count;
				bool bGefunden = false;
				for (int i1 = 0; i1 < n1; i1++)
				{
					if (Controls[i1] is GroupBox)
					{
						GroupBox groupBox = Controls[i1] as GroupBox;
						if (groupBox != null && groupBox.Controls != null)
						{
							int n2 = groupBox.Controls.Count;
							for (int i2 = 0; i2 < n2; i2++)
							{
								if (groupBox.Controls[i2] is RadioButton)
								{
									RadioButton rBtn = (RadioButton)groupBox.Controls[i2];
									if (rBtn != null && rBtn.Checked)
									{
										// Set for a checked button in either group, so a checked
										// copy button alone also counts as found; the function
										// result then stays Undefined.
										bGefunden = true;
										string sEnum = rBtn.Name.Replace("radioButton", "");
										if (sEnum.LastIndexOf("Copy") < 0)
										{
											try
											{
												gesamtFunc = (Gesamtfunktion)Enum.Parse(typeof(Gesamtfunktion), sEnum, true);
											}
											catch (Exception)
											{
												// Ungültige Enumeration!!
											}
										}
									}
								}
							}
						}
					}
				}

				if (!bGefunden)
				{
					gesamtFunc = Gesamtfunktion.Undefined;
				}

				return gesamtFunc;
			}
			else
			{
				return Gesamtfunktion.Undefined;
			}
		}

		/// <summary>
		/// Mirrors GetResultGesamtfunktion for names that contain "Copy", except that Enum.Parse is
		/// case-sensitive here.
		/// </summary>
		private CopyFrom GetResultCopyFrom()
		{
			if (Controls != null)
			{
				CopyFrom copyFrom = CopyFrom.Undefined;

				int n1 = Controls.Count;
				bool bGefunden = false;
				for (int i1 = 0; i1 < n1; i1++)
				{
					if (Controls[i1] is GroupBox)
					{
						GroupBox groupBox = Controls[i1] as GroupBox;
						if (groupBox != null && groupBox.Controls != null)
						{
							int n2 = groupBox.Controls.Count;
							for (int i2 = 0; i2 < n2; i2++)
							{
								if (groupBox.Controls[i2] is RadioButton)
								{
									RadioButton rBtn = (RadioButton)groupBox.Controls[i2];
									if (rBtn != null && rBtn.Checked)
									{
										bGefunden = true;
										string sEnum = rBtn.Name.Replace("radioButton", "");
										if (sEnum.LastIndexOf("Copy") >= 0)
										{
											try
											{
												copyFrom = (CopyFrom)Enum.Parse(typeof(CopyFrom), sEnum);
											}
											catch (Exception)
											{
												// Ungültige Enumeration!!
											}
										}
									}
								}
							}
						}
					}
				}

				if (!bGefunden)
				{
					copyFrom = CopyFrom.Undefined;
				}

				return copyFrom;
			}
			else
			{
				return CopyFrom.Undefined;
			}
		}

		/// <summary>
		/// Stores CopyNeu without touching the radio buttons and raises the wizard's change flag.
		/// The value holds only until the next StorePageContents reads the buttons again.
		/// </summary>
		public void SetCopyFromNew()
		{
			m_CopyFrom = CopyFrom.CopyNeu;
			ChangesDetected = true;
		}

		/// <summary>
		/// Checks each button whose prefix-stripped name equals a stored value. Checking a radio
		/// button unchecks its siblings in the same group box, so each group ends up showing the
		/// stored choice. A stored Undefined matches no button and leaves that group unchanged.
		/// </summary>
		public override void RestoreContents()
		{
			// restore contents of all child objects
			if (Controls != null)
			{
				int n1 = Controls.Count;
				for (int i1 = 0; i1 < n1; i1++)
				{
					if (Controls[i1] is GroupBox)
					{
						GroupBox groupBox = Controls[i1] as GroupBox;
						if (groupBox != null && groupBox.Controls != null)
						{
							int n2 = groupBox.Controls.Count;
							for (int i2 = 0; i2 < n2; i2++)
							{
								if (groupBox.Controls[i2] is RadioButton)
								{
									RadioButton rBtn = (RadioButton)groupBox.Controls[i2];
									if (rBtn != null)
									{
										string sEnum = rBtn.Name.Replace("radioButton", "");
										string sGesamtfunc = m_Gesamtfunktion.ToString();
										string sCopyFrom = m_CopyFrom.ToString();
										// The function name is compared ignoring case and the copy
										// name exactly, matching how the two GetResult methods
										// parse them.
										if (string.Equals(sEnum, sGesamtfunc, StringComparison.OrdinalIgnoreCase))
										{
											rBtn.Checked = true;
										}
										else if (sEnum == sCopyFrom)
										{
											rBtn.Checked = true;
										}
									}
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Unchecks every radio button in both group boxes; the stored m_ fields are left
		/// unchanged.
		/// </summary>
		public override void ResetContents()
		{
			// reset contents of all child objects
			if (Controls != null)
			{
				int n1 = Controls.Count;
				for (int i1 = 0; i1 < n1; i1++)
				{
					if (Controls[i1] is GroupBox)
					{
						GroupBox groupBox = Controls[i1] as GroupBox;
						if (groupBox != null && groupBox.Controls != null)
						{
							int n2 = groupBox.Controls.Count;
							for (int i2 = 0; i2 < n2; i2++)
							{
								if (groupBox.Controls[i2] is RadioButton)
								{
									RadioButton rBtn = (RadioButton)groupBox.Controls[i2];
									if (rBtn != null)
										rBtn.Checked = false;
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Clears the copy selection so that a copy source chosen for a previous function cannot
		/// carry over to the new one.
		/// </summary>
		private void UncheckCopyButtons()
		{
			radioButtonCopyNeu.Checked = false;
			radioButtonCopyZugstr.Checked = false;
			radioButtonCopyRangierstr.Checked = false;
			radioButtonCopyBlockabschnitt.Checked = false;
			radioButtonCopyMittelweichenteilfahrstr.Checked = false;
		}

		/// <summary>
		/// CheckedChanged also fires when this button is unchecked, so this enable pattern is
		/// applied whenever the selection moves to or away from this button.
		/// </summary>
		private void radioButtonNeueZugstr_CheckedChanged(object sender, EventArgs e)
		{
			// Zugstrasse: Enable all except Blockabschnitt
			radioButtonCopyNeu.Enabled = true;
			radioButtonCopyZugstr.Enabled = true;
			radioButtonCopyRangierstr.Enabled = true;
			radioButtonCopyBlockabschnitt.Enabled = false;
			radioButtonCopyMittelweichenteilfahrstr.Enabled = true;
			UncheckCopyButtons();
			SetWizardButtons();
		}

		private void radioButtonNeueRangierstr_CheckedChanged(object sender, EventArgs e)
		{
			// Rangierstrasse: Enable all except Blockabschnitt
			radioButtonCopyNeu.Enabled = true;
			radioButtonCopyZugstr.Enabled = true;
			radioButtonCopyRangierstr.Enabled = true;
			radioButtonCopyBlockabschnitt.Enabled = false;
			radioButtonCopyMittelweichenteilfahrstr.Enabled = true;
			UncheckCopyButtons();
			SetWizardButtons();
		}

		/// <summary>
		/// A block section may only be built new or copied from another block section.
		/// </summary>
		private void radioButtonNeuerBlockabschnitt_CheckedChanged(object sender, EventArgs e)
		{
			// Blockabschnitte: Enable only Komplett neu, Blockabschnitt
			radioButtonCopyNeu.Enabled = true;
			radioButtonCopyZugstr.Enabled = false;
			radioButtonCopyRangierstr.Enabled = false;
			radioButtonCopyBlockabschnitt.Enabled = true;
			radioButtonCopyMittelweichenteilfahrstr.Enabled = false;
			UncheckCopyButtons();
			SetWizardButtons();
		}

		private void radioButtonNeueMittelweichenteilfahrstr_CheckedChanged(object sender, EventArgs e)
		{
			// Mittelweichenteilfahrstrasse: Enable all except Blockabschnitt
			radioButtonCopyNeu.Enabled = true;
			radioButtonCopyZugstr.Enabled = true;
			radioButtonCopyRangierstr.Enabled = true;
			radioButtonCopyBlockabschnitt.Enabled = false;
			radioButtonCopyMittelweichenteilfahrstr.Enabled = true;
			UncheckCopyButtons();
			SetWizardButtons();
		}

		/// <summary>
		/// Durchrutschweg has no copy source: all copy buttons are disabled and cleared, and
		/// SetWizardButtons enables Next for it directly.
		/// </summary>
		private void radioButtonNeuerDurchrutschweg_CheckedChanged(object sender, EventArgs e)
		{
			radioButtonCopyNeu.Enabled = false;
			radioButtonCopyZugstr.Enabled = false;
			radioButtonCopyRangierstr.Enabled = false;
			radioButtonCopyBlockabschnitt.Enabled = false;
			radioButtonCopyMittelweichenteilfahrstr.Enabled = false;
			UncheckCopyButtons();
			SetWizardButtons();
		}

		private void radioButtonNeuerFlankenschutz_CheckedChanged(object sender, EventArgs e)
		{
			radioButtonCopyNeu.Enabled = false;
			radioButtonCopyZugstr.Enabled = false;
			radioButtonCopyRangierstr.Enabled = false;
			radioButtonCopyBlockabschnitt.Enabled = false;
			radioButtonCopyMittelweichenteilfahrstr.Enabled = false;
			UncheckCopyButtons();
			SetWizardButtons();
		}

		private void radioButtonCopyNeu_CheckedChanged(object sender, EventArgs e)
		{
			SetWizardButtons();
		}

		private void radioButtonCopyZugstr_CheckedChanged(object sender, EventArgs e)
		{
			SetWizardButtons();
		}

		private void radioButtonCopyRangierstr_CheckedChanged(object sender, EventArgs e)
		{
			SetWizardButtons();
		}

		private void radioButtonCopyBlockabschnitt_CheckedChanged(object sender, EventArgs e)
		{
			SetWizardButtons();
		}

		private void radioButtonCopyMittelweichenteilfahrstr_CheckedChanged(object sender, EventArgs e)
		{
			SetWizardButtons();
		}

		/// <summary>
		/// True only when the user confirms with OK; Cancel or closing the box keeps the earlier
		/// input.
		/// </summary>
		private bool AskDeleteAlreadyCreatedData()
		{
			return MessageBox.Show(this, "Sollen bereits bestehende Eingaben auf den Folgeseiten gelöscht werden?", "Gefahr für Datenverlust", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK;
		}

		/// <summary>
		/// Wired to radioButtonNeueZNWeiterschaltung. Like Durchrutschweg and Flankenschutz, this
		/// function offers no copy source.
		/// </summary>
		private void radioButtonZNWeiterschaltung_CheckedChanged(object sender, EventArgs e)
		{
			radioButtonCopyNeu.Enabled = false;
			radioButtonCopyZugstr.Enabled = false;
			radioButtonCopyRangierstr.Enabled = false;
			radioButtonCopyBlockabschnitt.Enabled = false;
			radioButtonCopyMittelweichenteilfahrstr.Enabled = false;
			UncheckCopyButtons();
			SetWizardButtons();
		}

		/// <summary>
		/// Disposes the designer component container when disposing, then lets the base class
		/// dispose the page.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds both group boxes and sets each button's Name, which the enum mapping reads. Every
		/// CheckedChanged event is wired to its handler; the ZN button uses
		/// radioButtonZNWeiterschaltung_CheckedChanged. The header controls m_headerPicture,
		/// m_titleLabel and others are inherited from the base page.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox = new System.Windows.Forms.GroupBox();
			this.radioButtonNeuerFlankenschutz = new System.Windows.Forms.RadioButton();
			this.radioButtonNeuerDurchrutschweg = new System.Windows.Forms.RadioButton();
			this.radioButtonNeueMittelweichenteilfahrstr = new System.Windows.Forms.RadioButton();
			this.radioButtonNeuerBlockabschnitt = new System.Windows.Forms.RadioButton();
			this.radioButtonNeueRangierstr = new System.Windows.Forms.RadioButton();
			this.radioButtonNeueZugstr = new System.Windows.Forms.RadioButton();
			this.groupBoxCopy = new System.Windows.Forms.GroupBox();
			this.radioButtonCopyMittelweichenteilfahrstr = new System.Windows.Forms.RadioButton();
			this.radioButtonCopyBlockabschnitt = new System.Windows.Forms.RadioButton();
			this.radioButtonCopyRangierstr = new System.Windows.Forms.RadioButton();
			this.radioButtonCopyZugstr = new System.Windows.Forms.RadioButton();
			this.radioButtonCopyNeu = new System.Windows.Forms.RadioButton();
			this.radioButtonNeueZNWeiterschaltung = new System.Windows.Forms.RadioButton();
			((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).BeginInit();
			this.groupBox.SuspendLayout();
			this.groupBoxCopy.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_titleLabel
			// 
			this.m_titleLabel.Text = "Auswahl der Funktion";
			// 
			// m_subtitleLabel
			// 
			this.m_subtitleLabel.Text = "Wählen Sie mit Hilfe des Radiobuttons die gewünschte Funktionalität aus.";
			// 
			// groupBox
			// 
			this.groupBox.Controls.Add(this.radioButtonNeueZNWeiterschaltung);
			this.groupBox.Controls.Add(this.radioButtonNeuerFlankenschutz);
			this.groupBox.Controls.Add(this.radioButtonNeuerDurchrutschweg);
			this.groupBox.Controls.Add(this.radioButtonNeueMittelweichenteilfahrstr);
			this.groupBox.Controls.Add(this.radioButtonNeuerBlockabschnitt);
			this.groupBox.Controls.Add(this.radioButtonNeueRangierstr);
			this.groupBox.Controls.Add(this.radioButtonNeueZugstr);
			this.groupBox.Location = new System.Drawing.Point(35, 142);
			this.groupBox.Name = "groupBox";
			this.groupBox.Size = new System.Drawing.Size(207, 196);
			this.groupBox.TabIndex = 5;
			this.groupBox.TabStop = false;
			this.groupBox.Text = "Auswahl";
			// 
			// radioButtonNeuerFlankenschutz
			// 
			this.radioButtonNeuerFlankenschutz.AutoSize = true;
			this.radioButtonNeuerFlankenschutz.Location = new System.Drawing.Point(7, 140);
			this.radioButtonNeuerFlankenschutz.Name = "radioButtonNeuerFlankenschutz";
			this.radioButtonNeuerFlankenschutz.Size = new System.Drawing.Size(126, 17);
			this.radioButtonNeuerFlankenschutz.TabIndex = 5;
			this.radioButtonNeuerFlankenschutz.Text = "Neuer Flankenschutz";
			this.radioButtonNeuerFlankenschutz.UseVisualStyleBackColor = true;
			this.radioButtonNeuerFlankenschutz.CheckedChanged += new System.EventHandler(this.radioButtonNeuerFlankenschutz_CheckedChanged);
			// 
			// radioButtonNeuerDurchrutschweg
			// 
			this.radioButtonNeuerDurchrutschweg.AutoSize = true;
			this.radioButtonNeuerDurchrutschweg.Location = new System.Drawing.Point(7, 116);
			this.radioButtonNeuerDurchrutschweg.Name = "radioButtonNeuerDurchrutschweg";
			this.radioButtonNeuerDurchrutschweg.Size = new System.Drawing.Size(135, 17);
			this.radioButtonNeuerDurchrutschweg.TabIndex = 4;
			this.radioButtonNeuerDurchrutschweg.Text = "Neuer Durchrutschweg";
			this.radioButtonNeuerDurchrutschweg.UseVisualStyleBackColor = true;
			this.radioButtonNeuerDurchrutschweg.CheckedChanged += new System.EventHandler(this.radioButtonNeuerDurchrutschweg_CheckedChanged);
			// 
			// radioButtonNeueMittelweichenteilfahrstr
			// 
			this.radioButtonNeueMittelweichenteilfahrstr.AutoSize = true;
			this.radioButtonNeueMittelweichenteilfahrstr.Location = new System.Drawing.Point(7, 92);
			this.radioButtonNeueMittelweichenteilfahrstr.Name = "radioButtonNeueMittelweichenteilfahrstr";
			this.radioButtonNeueMittelweichenteilfahrstr.Size = new System.Drawing.Size(183, 17);
			this.radioButtonNeueMittelweichenteilfahrstr.TabIndex = 3;
			this.radioButtonNeueMittelweichenteilfahrstr.Text = "Neue Mittelweichenteilfahrstrasse";
			this.radioButtonNeueMittelweichenteilfahrstr.UseVisualStyleBackColor = true;
			this.radioButtonNeueMittelweichenteilfahrstr.CheckedChanged += new System.EventHandler(this.radioButtonNeueMittelweichenteilfahrstr_CheckedChanged);
			// 
			// radioButtonNeuerBlockabschnitt
			// 
			this.radioButtonNeuerBlockabschnitt.AutoSize = true;
			this.radioButtonNeuerBlockabschnitt.Location = new System.Drawing.Point(7, 68);
			this.radioButtonNeuerBlockabschnitt.Name = "radioButtonNeuerBlockabschnitt";
			this.radioButtonNeuerBlockabschnitt.Size = new System.Drawing.Size(127, 17);
			this.radioButtonNeuerBlockabschnitt.TabIndex = 2;
			this.radioButtonNeuerBlockabschnitt.Text = "Neuer Blockabschnitt";
			this.radioButtonNeuerBlockabschnitt.UseVisualStyleBackColor = true;
			this.radioButtonNeuerBlockabschnitt.CheckedChanged += new System.EventHandler(this.radioButtonNeuerBlockabschnitt_CheckedChanged);
			// 
			// radioButtonNeueRangierstr
			// 
			this.radioButtonNeueRangierstr.AutoSize = true;
			this.radioButtonNeueRangierstr.Location = new System.Drawing.Point(7, 44);
			this.radioButtonNeueRangierstr.Name = "radioButtonNeueRangierstr";
			this.radioButtonNeueRangierstr.Size = new System.Drawing.Size(124, 17);
			this.radioButtonNeueRangierstr.TabIndex = 1;
			this.radioButtonNeueRangierstr.Text = "Neue Rangierstrasse";
			this.radioButtonNeueRangierstr.UseVisualStyleBackColor = true;
			this.radioButtonNeueRangierstr.CheckedChanged += new System.EventHandler(this.radioButtonNeueRangierstr_CheckedChanged);
			// 
			// radioButtonNeueZugstr
			// 
			this.radioButtonNeueZugstr.AutoSize = true;
			this.radioButtonNeueZugstr.Location = new System.Drawing.Point(7, 20);
			this.radioButtonNeueZugstr.Name = "radioButtonNeueZugstr";
			this.radioButtonNeueZugstr.Size = new System.Drawing.Size(106, 17);
			this.radioButtonNeueZugstr.TabIndex = 0;
			this.radioButtonNeueZugstr.Text = "Neue Zugstrasse";
			this.radioButtonNeueZugstr.UseVisualStyleBackColor = true;
			this.radioButtonNeueZugstr.CheckedChanged += new System.EventHandler(this.radioButtonNeueZugstr_CheckedChanged);
			// 
			// groupBoxCopy
			// 
			this.groupBoxCopy.Controls.Add(this.radioButtonCopyMittelweichenteilfahrstr);
			this.groupBoxCopy.Controls.Add(this.radioButtonCopyBlockabschnitt);
			this.groupBoxCopy.Controls.Add(this.radioButtonCopyRangierstr);
			this.groupBoxCopy.Controls.Add(this.radioButtonCopyZugstr);
			this.groupBoxCopy.Controls.Add(this.radioButtonCopyNeu);
			this.groupBoxCopy.Location = new System.Drawing.Point(268, 142);
			this.groupBoxCopy.Name = "groupBoxCopy";
			this.groupBoxCopy.Size = new System.Drawing.Size(326, 196);
			this.groupBoxCopy.TabIndex = 6;
			this.groupBoxCopy.TabStop = false;
			this.groupBoxCopy.Text = "Kopiervorlage";
			// 
			// radioButtonCopyMittelweichenteilfahrstr
			// 
			this.radioButtonCopyMittelweichenteilfahrstr.AutoSize = true;
			this.radioButtonCopyMittelweichenteilfahrstr.Location = new System.Drawing.Point(7, 116);
			this.radioButtonCopyMittelweichenteilfahrstr.Name = "radioButtonCopyMittelweichenteilfahrstr";
			this.radioButtonCopyMittelweichenteilfahrstr.Size = new System.Drawing.Size(294, 17);
			this.radioButtonCopyMittelweichenteilfahrstr.TabIndex = 4;
			this.radioButtonCopyMittelweichenteilfahrstr.Text = "Mittelweichenteilfahrstrasse als Kopiervorlage verwenden";
			this.radioButtonCopyMittelweichenteilfahrstr.UseVisualStyleBackColor = true;
			this.radioButtonCopyMittelweichenteilfahrstr.CheckedChanged += new System.EventHandler(this.radioButtonCopyMittelweichenteilfahrstr_CheckedChanged);
			// 
			// radioButtonCopyBlockabschnitt
			// 
			this.radioButtonCopyBlockabschnitt.AutoSize = true;
			this.radioButtonCopyBlockabschnitt.Location = new System.Drawing.Point(7, 92);
			this.radioButtonCopyBlockabschnitt.Name = "radioButtonCopyBlockabschnitt";
			this.radioButtonCopyBlockabschnitt.Size = new System.Drawing.Size(235, 17);
			this.radioButtonCopyBlockabschnitt.TabIndex = 3;
			this.radioButtonCopyBlockabschnitt.Text = "Blockabschnitt als Kopiervorlage verwenden";
			this.radioButtonCopyBlockabschnitt.UseVisualStyleBackColor = true;
			this.radioButtonCopyBlockabschnitt.CheckedChanged += new System.EventHandler(this.radioButtonCopyBlockabschnitt_CheckedChanged);
			// 
			// radioButtonCopyRangierstr
			// 
			this.radioButtonCopyRangierstr.AutoSize = true;
			this.radioButtonCopyRangierstr.Location = new System.Drawing.Point(7, 68);
			this.radioButtonCopyRangierstr.Name = "radioButtonCopyRangierstr";
			this.radioButtonCopyRangierstr.Size = new System.Drawing.Size(235, 17);
			this.radioButtonCopyRangierstr.TabIndex = 2;
			this.radioButtonCopyRangierstr.Text = "Rangierstrasse als Kopiervorlage verwenden";
			this.radioButtonCopyRangierstr.UseVisualStyleBackColor = true;
			this.radioButtonCopyRangierstr.CheckedChanged += new System.EventHandler(this.radioButtonCopyRangierstr_CheckedChanged);
			// 
			// radioButtonCopyZugstr
			// 
			this.radioButtonCopyZugstr.AutoSize = true;
			this.radioButtonCopyZugstr.Location = new System.Drawing.Point(7, 44);
			this.radioButtonCopyZugstr.Name = "radioButtonCopyZugstr";
			this.radioButtonCopyZugstr.Size = new System.Drawing.Size(217, 17);
			this.radioButtonCopyZugstr.TabIndex = 1;
			this.radioButtonCopyZugstr.Text = "Zugstrasse als Kopiervorlage verwenden";
			this.radioButtonCopyZugstr.UseVisualStyleBackColor = true;
			this.radioButtonCopyZugstr.CheckedChanged += new System.EventHandler(this.radioButtonCopyZugstr_CheckedChanged);
			// 
			// radioButtonCopyNeu
			// 
			this.radioButtonCopyNeu.AutoSize = true;
			this.radioButtonCopyNeu.Location = new System.Drawing.Point(7, 20);
			this.radioButtonCopyNeu.Name = "radioButtonCopyNeu";
			this.radioButtonCopyNeu.Size = new System.Drawing.Size(87, 17);
			this.radioButtonCopyNeu.TabIndex = 0;
			this.radioButtonCopyNeu.Text = "Komplett neu";
			this.radioButtonCopyNeu.UseVisualStyleBackColor = true;
			this.radioButtonCopyNeu.CheckedChanged += new System.EventHandler(this.radioButtonCopyNeu_CheckedChanged);
			// 
			// radioButtonNeueZNWeiterschaltung
			// 
			this.radioButtonNeueZNWeiterschaltung.AutoSize = true;
			this.radioButtonNeueZNWeiterschaltung.Location = new System.Drawing.Point(7, 163);
			this.radioButtonNeueZNWeiterschaltung.Name = "radioButtonNeueZNWeiterschaltung";
			this.radioButtonNeueZNWeiterschaltung.Size = new System.Drawing.Size(190, 17);
			this.radioButtonNeueZNWeiterschaltung.TabIndex = 6;
			this.radioButtonNeueZNWeiterschaltung.Text = "Neue Zugnummernweiterschaltung";
			this.radioButtonNeueZNWeiterschaltung.UseVisualStyleBackColor = true;
			this.radioButtonNeueZNWeiterschaltung.CheckedChanged += new System.EventHandler(this.radioButtonZNWeiterschaltung_CheckedChanged);
			// 
			// GesamtfunktionsauswahlPage2
			// 
			this.Controls.Add(this.groupBox);
			this.Controls.Add(this.groupBoxCopy);
			this.Name = "GesamtfunktionsauswahlPage2";
			this.Controls.SetChildIndex(this.groupBoxCopy, 0);
			this.Controls.SetChildIndex(this.groupBox, 0);
			this.Controls.SetChildIndex(this.m_headerPanel, 0);
			this.Controls.SetChildIndex(this.m_headerSeparator, 0);
			this.Controls.SetChildIndex(this.m_titleLabel, 0);
			this.Controls.SetChildIndex(this.m_subtitleLabel, 0);
			this.Controls.SetChildIndex(this.m_headerPicture, 0);
			((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).EndInit();
			this.groupBox.ResumeLayout(false);
			this.groupBox.PerformLayout();
			this.groupBoxCopy.ResumeLayout(false);
			this.groupBoxCopy.PerformLayout();
			this.ResumeLayout(false);

		}
	}
}
