/*
 * Welcome page shown first in the wizard: when activated it enables only Next, and Next names the
 * function-choice page. It keeps no entries, so its store, restore and reset methods do nothing,
 * and its change flag lives in the hosting wizard.
 */
using System;
using System.Windows.Forms;
using FahrstrWizardLibrary.Windows.Forms;

namespace Wizard
{
	/// <summary>
	/// Welcome page: says what the wizard does and leads to the choice of function.
	/// </summary>
	public class BegruessungsdialogPage1 : ExteriorFahrstrWizardPage
	{
		private Label labelBeschreibung;
		private System.ComponentModel.IContainer components = null;

		public BegruessungsdialogPage1()
		{
			InitializeComponent();
		}

		protected FahrstrWizard FahrstrWizard
		{
			get { return Parent as FahrstrWizard; }
		}

		public override bool ChangesDetected
		{
			get
			{
				// Outside a hosting wizard the flag reads false and the setter drops the value.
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
		/// The first page offers only Next.
		/// </summary>
		protected override bool OnSetActive(NavigationDirection direction)
		{
			try
			{
				if (!base.OnSetActive(direction))
					return false;

				if (FahrstrWizard != null)
					FahrstrWizard.SetWizardButtons(WizardButton.Next);
				return true;
			}
			catch (Exception e)
			{
				// Any failure during activation is shown and false is returned, so the form keeps
				// the previous page.
				MessageBox.Show(this, e.ToString(), "Fataler Fehler");
			}
			return false;
		}

		protected override string OnWizardNext()
		{
			// The form looks pages up by Name, so that page's Name must equal its class name.
			return nameof(GesamtfunktionsauswahlPage2);
		}

		public override void StorePageContents()
		{
		}

		public override void RestoreContents()
		{
		}

		public override void ResetContents()
		{
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.labelBeschreibung = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.m_watermarkPicture)).BeginInit();
			this.SuspendLayout();
			// 
			// m_titleLabel
			// 
			this.m_titleLabel.Font = new System.Drawing.Font("Verdana", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
				((byte)(0)));
			this.m_titleLabel.Location = new System.Drawing.Point(203, 13);
			this.m_titleLabel.Size = new System.Drawing.Size(388, 78);
			this.m_titleLabel.Text = "Willkommen beim Assistenten zum Erstellen von Fahrstrassen";
			this.m_titleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelBeschreibung
			// 
			this.labelBeschreibung.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
				((byte)(0)));
			this.labelBeschreibung.Location = new System.Drawing.Point(208, 116);
			this.labelBeschreibung.Name = "labelBeschreibung";
			this.labelBeschreibung.Size = new System.Drawing.Size(402, 250);
			this.labelBeschreibung.TabIndex = 2;
			this.labelBeschreibung.Text = "Dieser Assistent sucht im Spurplan die Fahrwege zwischen einem Start- und einem Zielpunkt "
				+ "und erstellt daraus eine neue Zugstraße, Rangierstraße, einen Blockabschnitt oder eine "
				+ "Mittelweichenteilfahrstraße, auf Wunsch nach dem Vorbild einer vorhandenen Fahrstraße.\n\n"
				+ "Zu einer vorhandenen Fahrstraße kann er auch einen Durchrutschweg, den Flankenschutz "
				+ "oder eine Zugnummernweiterschaltung hinzufügen.\n\n"
				+ "Drücken Sie Weiter, um zu beginnen.";
			// 
			// BegruessungsdialogPage1
			// 
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.labelBeschreibung);
			this.Name = "BegruessungsdialogPage1";
			this.Controls.SetChildIndex(this.m_titleLabel, 0);
			this.Controls.SetChildIndex(this.m_watermarkPicture, 0);
			this.Controls.SetChildIndex(this.labelBeschreibung, 0);
			((System.ComponentModel.ISupportInitialize)(this.m_watermarkPicture)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
