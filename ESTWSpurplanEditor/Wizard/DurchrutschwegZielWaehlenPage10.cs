/*
 * Wizard page that lets the user decide whether a slip route (Durchrutschweg) is defined and, if
 * so, pick its target from the Fahrstrassengruppen in Form1.m_estwRoot. FillDWegZielPoints builds
 * the list. StorePageContents writes the chosen object into the parent wizard's DWegZielPunkt and
 * takes a snapshot of the list selection and checkbox. On Next, that snapshot is compared with the
 * current controls. Unless the user cancels, the checkbox then routes to page 11 (search) or page
 * 13 (results).
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ESTWSpurplanEditor;
using FahrstrWizardLibrary.Windows.Forms;

namespace Wizard
{
    public class DurchrutschwegZielWaehlenPage10 : InteriorFahrstrWizardPage
    {
        /// <summary>
        /// List text as of the last StorePageContents. IsChangeDetected compares against it, and
        /// RestoreContents reselects it.
        /// </summary>
        private string m_strZielSelection;
        /// <summary>
        /// Stays false until the first StorePageContents, so the first pass through the page never
        /// counts as a change.
        /// </summary>
        private bool m_bValuesStored = false;
        private bool m_bDWegZielSucheStored;
        private Label labelZielpunkt;
        private ListBox listBoxZielpunkt;
        private CheckBox checkBoxDWegZielSuche;
        private IContainer components = null;

        public DurchrutschwegZielWaehlenPage10()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Null when the page is not hosted by a FahrstrWizard. The ChangesDetected getter then
        /// reports false and its setter does nothing.
        /// </summary>
        protected FahrstrWizard FahrstrWizard => this.Parent as FahrstrWizard;

        public override bool ChangesDetected
        {
          get
          {
            return this.FahrstrWizard != null && this.FahrstrWizard.ChangesDetected;
          }
          set
          {
            if (this.FahrstrWizard == null)
              return;
            this.FahrstrWizard.ChangesDetected = value;
          }
        }

        private bool IsChangeDetected()
        {
          string selectedItem = (string) this.listBoxZielpunkt.SelectedItem;
          // A change only counts if values were stored earlier and the wizard has not already been
          // flagged. Once the user has confirmed a deletion, later edits are not asked about
          // again.
          return (this.m_strZielSelection != selectedItem || this.m_bDWegZielSucheStored != this.checkBoxDWegZielSuche.Checked) && !this.ChangesDetected && this.m_bValuesStored;
        }

        protected override bool OnSetActive(
          FahrstrWizardPage.NavigationDirection direction)
        {
            try
            {
                if (!base.OnSetActive(direction))
                    return false;
                IFahrstrassengruppe startPunkt = this.FahrstrWizard.StartPunkt;
                IFahrstrassengruppe zielPunkt = this.FahrstrWizard.ZielPunkt;
                this.labelZielpunkt.Text = string.Format("Durchrutschweg-Zielpunkt {0} --> {1}", startPunkt.Name, zielPunkt.Name);
                this.SetWizardButtons();
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.ToString(), "Fataler Fehler");
                return false;
            }
        }

        private void SetWizardButtons()
        {
          if (this.FahrstrWizard == null)
            return;
          // Next is disabled only when the checkbox is checked and no target is selected.
          if (this.listBoxZielpunkt.SelectedItem != null || !this.checkBoxDWegZielSuche.Checked)
            this.FahrstrWizard.SetWizardButtons(WizardButton.Back | WizardButton.Next);
          else
            this.FahrstrWizard.SetWizardButtons(WizardButton.Back);
        }

        protected override string OnWizardNext()
        {
            try
            {
                // If something changed, the user must confirm that data on later pages may be
                // discarded. Cancel restores the stored list selection and returns this page's own
                // name, so the wizard stays here.
                if (IsChangeDetected())
                {
                    if (AskDeleteAlreadyCreatedData())
                    {
                        ChangesDetected = true;
                        StorePageContents();
                        // When the checkbox is checked, the search page follows. Otherwise the
                        // wizard skips to the results page.
                        return m_bDWegZielSucheStored ? "DurchrutschwegsuchePage11" : "ErgebnisseUebernehmenPage13";
                    }
                    RestoreContents();
                    return "DurchrutschwegZielWaehlenPage10";
                }
                StorePageContents();
                return m_bDWegZielSucheStored ? "DurchrutschwegsuchePage11" : "ErgebnisseUebernehmenPage13";
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.ToString(), "Fataler Fehler");
                // After an error, the stored selection is shown again and the wizard stays on this
                // page.
                RestoreContents();
                return "DurchrutschwegZielWaehlenPage10";
            }
        }

        public override void StorePageContents()
        {
            this.m_strZielSelection = (string) this.listBoxZielpunkt.SelectedItem;
            if (this.m_strZielSelection != null)
            {
              // Takes the text between the leading character and the first ']'. For example, "[42]
              // Stellbefehl: X" yields "42", matching the format built in FillDWegZielPoints.
              string id = this.m_strZielSelection.Substring(1).Split(']')[0];
              // The "as" cast leaves DWegZielPunkt null if the found object is not an
              // ESTWRootFahrstrassengruppe. With no selection, DWegZielPunkt keeps its previous
              // value.
              this.FahrstrWizard.DWegZielPunkt = Form1.m_estwRoot.GetObjFRomId(id) as ESTWRootFahrstrassengruppe;
            }
            this.m_bDWegZielSucheStored = this.checkBoxDWegZielSuche.Checked;
            this.m_bValuesStored = true;
        }

        public override void RestoreContents()
        {
            this.FillDWegZielPoints();
            // The list is refilled first so that the stored string is an item again. Equal strings
            // then match in the ListBox.
            this.listBoxZielpunkt.SelectedItem = this.m_strZielSelection;
        }

        public override void ResetContents()
        {
            this.m_bValuesStored = false;
            // Checking the box raises CheckedChanged if it was unchecked, which makes the list and
            // label visible again.
            this.checkBoxDWegZielSuche.Checked = true;
            if (this.FahrstrWizard.ChangesDetected)
              this.listBoxZielpunkt.Items.Clear();
            this.FillDWegZielPoints();
        }

        private void FillDWegZielPoints()
        {
            this.listBoxZielpunkt.Items.Clear();
            int length = Form1.m_estwRoot.AllFahrstrassengruppen.Length;
            for (int index = 0; index < length; ++index)
            {
                // Only entries with a non-empty Stellbefehl and of type Fahrstrasse_DWeg or
                // Stellwerksuebergang are offered.
                if (!string.IsNullOrEmpty(Form1.m_estwRoot.AllFahrstrassengruppen[index].Stellbefehl) && (Form1.m_estwRoot.AllFahrstrassengruppen[index].Type == ESTWRootFahrstrassengruppeType.Fahrstrasse_DWeg || Form1.m_estwRoot.AllFahrstrassengruppen[index].Type == ESTWRootFahrstrassengruppeType.Stellwerksuebergang))
                  this.listBoxZielpunkt.Items.Add("[" + Form1.m_estwRoot.AllFahrstrassengruppen[index].ID + "] Stellbefehl: " + Form1.m_estwRoot.AllFahrstrassengruppen[index].Stellbefehl);
            }
        }

        private bool AskDeleteAlreadyCreatedData()
        {
          // Returns true only when the user presses OK.
          return MessageBox.Show(this, "Sollen bereits bestehende Eingaben auf den Folgeseiten gelöscht werden?", "Gefahr für Datenverlust", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK;
        }

        private void listBoxZielpunkt_SelectedIndexChanged(object sender, EventArgs e)
        {
          this.SetWizardButtons();
        }

        private void checkBoxDWegZielSuche_CheckedChanged(object sender, EventArgs e)
        {
          this.SetWizardButtons();
          // The target list and label are shown only while a slip route is to be defined.
          if (this.checkBoxDWegZielSuche.Checked)
          {
            this.listBoxZielpunkt.Visible = true;
            this.labelZielpunkt.Visible = true;
          }
          else
          {
            this.listBoxZielpunkt.Visible = false;
            this.labelZielpunkt.Visible = false;
          }
        }

        protected override void Dispose(bool disposing)
        {
          if (disposing && this.components != null)
            this.components.Dispose();
          base.Dispose(disposing);
        }

        /// <summary>
        /// Each SetChildIndex(…, 0) moves that control to the front, so the checkbox, set last,
        /// ends up topmost.
        /// </summary>
        private void InitializeComponent()
        {
          this.labelZielpunkt = new Label();
          this.listBoxZielpunkt = new ListBox();
          this.checkBoxDWegZielSuche = new CheckBox();
          ((ISupportInitialize) this.m_headerPicture).BeginInit();
          this.SuspendLayout();
          this.m_titleLabel.Text = "Durchrutschweg Zielpunkt auswählen";
          this.m_subtitleLabel.Text = "Der selektierte Eintrag in der Auswahl entspricht dem Durchrutschweg-Zielpunkt.";
          this.labelZielpunkt.Font = new Font("Microsoft Sans Serif", 14f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
          this.labelZielpunkt.Location = new System.Drawing.Point(214, 81);
          this.labelZielpunkt.Name = "labelZielpunkt";
          this.labelZielpunkt.Size = new System.Drawing.Size(391, 24);
          this.labelZielpunkt.TabIndex = 11;
          this.labelZielpunkt.Text = "Durchrutschweg-Zielpunkt";
          this.labelZielpunkt.TextAlign = ContentAlignment.TopCenter;
          this.listBoxZielpunkt.FormattingEnabled = true;
          this.listBoxZielpunkt.Location = new System.Drawing.Point(345, 124);
          this.listBoxZielpunkt.Name = "listBoxZielpunkt";
          this.listBoxZielpunkt.Size = new System.Drawing.Size(260, 251);
          this.listBoxZielpunkt.TabIndex = 10;
          this.listBoxZielpunkt.TabStop = false;
          this.listBoxZielpunkt.SelectedIndexChanged += new EventHandler(this.listBoxZielpunkt_SelectedIndexChanged);
          this.checkBoxDWegZielSuche.AutoSize = true;
          this.checkBoxDWegZielSuche.Location = new System.Drawing.Point(23, 128);
          this.checkBoxDWegZielSuche.Name = "checkBoxDWegZielSuche";
          this.checkBoxDWegZielSuche.Size = new System.Drawing.Size(200, 17);
          this.checkBoxDWegZielSuche.TabIndex = 12;
          this.checkBoxDWegZielSuche.Text = "Durchrutschweg soll definiert werden";
          this.checkBoxDWegZielSuche.UseVisualStyleBackColor = true;
          this.checkBoxDWegZielSuche.CheckedChanged += new EventHandler(this.checkBoxDWegZielSuche_CheckedChanged);
          this.Controls.Add((Control) this.checkBoxDWegZielSuche);
          this.Controls.Add((Control) this.labelZielpunkt);
          this.Controls.Add((Control) this.listBoxZielpunkt);
          this.Name = nameof (DurchrutschwegZielWaehlenPage10);
          this.Controls.SetChildIndex((Control) this.m_headerPanel, 0);
          this.Controls.SetChildIndex((Control) this.m_headerSeparator, 0);
          this.Controls.SetChildIndex((Control) this.m_titleLabel, 0);
          this.Controls.SetChildIndex((Control) this.m_subtitleLabel, 0);
          this.Controls.SetChildIndex((Control) this.m_headerPicture, 0);
          this.Controls.SetChildIndex((Control) this.listBoxZielpunkt, 0);
          this.Controls.SetChildIndex((Control) this.labelZielpunkt, 0);
          this.Controls.SetChildIndex((Control) this.checkBoxDWegZielSuche, 0);
          ((ISupportInitialize) this.m_headerPicture).EndInit();
          this.ResumeLayout(false);
          this.PerformLayout();
        }
    }
}
