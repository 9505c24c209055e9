/*
 * A wizard page asks whether the new route has a bypass element and, if so, lets the user pick one
 * from the switch groups and track groups that have both an ID and a Stellbefehl. Each list entry
 * has the form "[ID] Stellbefehl: ..."; on Next, the ID between the brackets is cut out and
 * resolved through Form1.m_estwRoot into the wizard's Umfahrelement. The stored selection and the
 * wizard's Umfahrweg flag are compared with the controls to detect edits, and the user may be
 * asked to discard data on later pages. Navigation returns page names as strings:
 * "FahrwegsuchePage7" to advance, this page's own name to stay.
 */
using System;
using System.Windows.Forms;
using FahrstrWizardLibrary.Windows.Forms;
using ESTWSpurplanEditor;

namespace Wizard
{
    /// <summary>
    /// Class UmfahrelementWaehlenPage6 (siehe class AnsteuerndeElementeWaehlenPage5)
    /// </summary>
    public class UmfahrelementWaehlenPage6 : InteriorFahrstrWizardPage
    {
        /// <summary>
        /// Constructor for UmfahrelementWaehlenPage6
        /// </summary>
        public UmfahrelementWaehlenPage6( )
        {
            // This call is required by the Win Form Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Attribute für Page6
        /// </summary>
        private string m_strUmfahrelementSelection;
        /// <summary>
        /// Set to true by StorePageContents and to false by ResetContents; IsChangeDetected reports
        /// a change only once values have been stored, so the first pass through the page does not
        /// prompt.
        /// </summary>
        private bool   m_bValuesStored;

        #region Eigenschaften der Klasse

        /// <summary>
        /// Null while the page has no FahrstrWizard parent, which is why the callers check it
        /// first.
        /// </summary>
        protected FahrstrWizard FahrstrWizard { get { return Parent as FahrstrWizard; } }
        /// <summary>
        /// Forwards to the parent wizard so the flag is shared by all pages; without a parent,
        /// reads return false and writes are dropped.
        /// </summary>
        public override bool ChangesDetected 
        { 
            get 
            { 
                if ( FahrstrWizard != null )
                    return this.FahrstrWizard.ChangesDetected; 
                return false;
            } 
            set 
            { 
                if ( FahrstrWizard != null )
                    this.FahrstrWizard.ChangesDetected = value; 
            } 
        }
        #endregion Eigenschaften der Klasse

        /// <summary>
        /// Gibt an ob Änderungen auf einer Seite vorliegen (z.B. Textbox, Combobox, etc.)
        /// </summary>
        /// <returns>true wegen Änderungen auf der Seite, false ansonsten</returns>
        private bool IsChangeDetected( )
        {
            string strCurrentUmfahrelementSelection;
            bool   bJa;

            strCurrentUmfahrelementSelection = (string)listBoxUmfahrelement.SelectedItem;

            // The parentheses make the two comparisons one alternative, and both conditions after
            // it must also hold. Example: stored "[W1] Stellbefehl: a", current "[G2] Stellbefehl:
            // b" gives a difference, but if ChangesDetected is already true the result is false
            // and the question is not asked again.
            bJa = ( m_strUmfahrelementSelection != strCurrentUmfahrelementSelection
                || ((FahrstrWizard)FahrstrWizard).Umfahrweg != checkBoxUmfahrwegElementExist.Checked )
                && ChangesDetected == false && m_bValuesStored;

            return bJa;
        }

        /// <summary>
        /// Setzen der Wizard-Buttons
        /// </summary>
        /// <param name="direction"></param>
        /// <returns>true Finish-Button aktiv, false sonst</returns>
        protected override bool OnSetActive (FahrstrWizardPage.NavigationDirection direction)
        {
            try
            {
                // If the base class refuses activation, the buttons are left untouched and false
                // is returned.
                if ( base.OnSetActive( direction ) == false )
                    return false;

                SetWizardButtons( );
                return true;
            }
            catch ( Exception excep )
            {
                MessageBox.Show( this, excep.ToString( ), "Fataler Fehler" );
            }

            return false;
        }

        /// <summary>
        /// Setzen der Wizard-Buttons abhängig von den Selektionen
        /// </summary>
        private void SetWizardButtons( )
        {
            if ( FahrstrWizard != null )
            {
                // Next/Finish is allowed when an entry is selected or when no bypass element is
                // wanted; a checked box with nothing selected leaves only Back.
                if ( listBoxUmfahrelement.SelectedItem != null || checkBoxUmfahrwegElementExist.Checked == false )
                    FahrstrWizard.SetWizardButtons( WizardButton.AllButtons );
                else
                    FahrstrWizard.SetWizardButtons( WizardButton.BackButton );
            }
        }

        /// <summary>
        /// Seite abstossen
        /// </summary>
        /// <returns>Nächste Seite mit Finish-Button</returns>
        protected override string OnWizardNext ()
        {
            try
            {
                // With no relevant change, the contents are stored and the wizard advances without
                // asking.
                if ( IsChangeDetected( ) == true )
                {
                    if ( AskDeleteAlreadyCreatedData( ) == true )
                    {
                        // Raises the wizard-wide flag; while it is set, IsChangeDetected returns
                        // false and the question is not repeated.
                        ChangesDetected = true;
                        StorePageContents( );
                        return "FahrwegsuchePage7";
                    }
                    else
                    {
                        // On Cancel, the list is refilled and the previously stored selection is
                        // reselected, and the page stays active.
                        RestoreContents( );
                        return "UmfahrelementWaehlenPage6";
                    }
                }
                else
                {
                    StorePageContents();
                    return "FahrwegsuchePage7";
                }
            }
            catch ( Exception excep )
            {
                MessageBox.Show( this, excep.ToString( ), "Fataler Fehler" );
            }

            // Reached only after an exception; the page is restored and stays active.
            RestoreContents( );
            return "UmfahrelementWaehlenPage6";
        }

        /// <summary>
        /// Inhalt der Seite abspeichern
        /// </summary>
        public override void StorePageContents ()
        {
            if ( checkBoxUmfahrwegElementExist.Checked )
            {
                FahrstrWizard.Umfahrweg = true;
                m_strUmfahrelementSelection = (string)listBoxUmfahrelement.SelectedItem;
                // Needs a selected entry whenever the box is checked, which SetWizardButtons
                // enforces by leaving only Back. Example: "[W12] Stellbefehl: x" becomes "W12]
                // Stellbefehl: x", IndexOf finds "]" at 3, and Substring(0, 3) yields "W12".
                string strSearchID = m_strUmfahrelementSelection.Substring(1);
                int index = strSearchID.IndexOf( "]" );
                strSearchID = strSearchID.Substring( 0, index );
                // The "as" cast stores null if the found object is not an IUniqueID.
                FahrstrWizard.Umfahrelement = Form1.m_estwRoot.GetObjFRomId( strSearchID ) as IUniqueID;
            }
            else
            {
                // Without a bypass, both wizard values are cleared so later pages see no element.
                FahrstrWizard.Umfahrweg    = false;
                FahrstrWizard.Umfahrelement = null;
            }
            m_bValuesStored = true;
        }

        /// <summary>
        /// Inhalt der Seite wiederherstellen
        /// </summary>
        public override void RestoreContents ()
        {
            // The list is rebuilt from the current model before reselecting by string, because a
            // reselection only matches entries that exist in the list.
            FillUmfahrelements();
            listBoxUmfahrelement.SelectedItem = m_strUmfahrelementSelection;
        }

        /// <summary>
        /// Inhalt der Seite initialisieren
        /// </summary>
        public override void ResetContents ()
        {
            // Setting Checked raises CheckedChanged only if the value changes; the explicit
            // UpdateContents call covers the case where it stays the same.
            checkBoxUmfahrwegElementExist.Checked = ((FahrstrWizard)FahrstrWizard).Umfahrweg;
            UpdateContents( );
            m_bValuesStored = false;
        }

        /// <summary>
        /// Auflisten aller in einer ListBox
        /// </summary>
        private void FillUmfahrelements ( )
        {
            // Clearing first keeps repeated calls from duplicating entries, but it also drops the
            // current selection.
            listBoxUmfahrelement.Items.Clear();

            // Auflisten Weichengruppen
            int nWeichengruppen = Form1.m_estwRoot.AllWeichengruppen.Length;
            for ( int inx = 0; inx < nWeichengruppen; inx++ )
            {
                ESTWRootWeichengruppe estwWeichengruppe = Form1.m_estwRoot.AllWeichengruppen[inx];
                // Groups with an empty or null ID or Stellbefehl are skipped; switch groups are
                // listed before track groups.
                if ( ( estwWeichengruppe.ID != null && estwWeichengruppe.ID != "" ) &&
                     ( estwWeichengruppe.Stellbefehl != null && estwWeichengruppe.Stellbefehl != "" ))
                {
                    listBoxUmfahrelement.Items.Add( "[" + estwWeichengruppe.ID + "] Stellbefehl: " + estwWeichengruppe.Stellbefehl );
                }
            }

            // Auflisten Gleisgruppen
            int nGleisgruppen = Form1.m_estwRoot.AllGleisgruppen.Length;
            for ( int inx = 0; inx < nGleisgruppen; inx++ )
            {
                ESTWRootGleisgruppe estwGleisgruppe = Form1.m_estwRoot.AllGleisgruppen[inx];
                if ( ( estwGleisgruppe.ID != null && estwGleisgruppe.ID != "" ) &&
                    ( estwGleisgruppe.Stellbefehl != null && estwGleisgruppe.Stellbefehl != "" ) )
                {
                    listBoxUmfahrelement.Items.Add( "[" + estwGleisgruppe.ID + "] Stellbefehl: " + estwGleisgruppe.Stellbefehl );
                }
            }
        }

        /// <summary>
        /// Fragt ob die schon erstellen Daten bzw. Objekte gelöscht werden sollen
        /// </summary>
        private bool AskDeleteAlreadyCreatedData ()
        {
            // Only OK returns true; Cancel or closing the box counts as keeping the data.
            if ( MessageBox.Show( this, "Sollen bereits bestehende Eingaben auf den Folgeseiten gelöscht werden?",
                                  "Gefahr für Datenverlust", MessageBoxButtons.OKCancel, MessageBoxIcon.Question ) != DialogResult.OK )
                return false;

            return true;
        }

        /// <summary>
        /// Setzen der Wizard-Buttons abhängig von der Selektion
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listBoxUmfahrelement_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A new selection may satisfy or break the selection requirement, so the buttons are
            // recomputed.
            SetWizardButtons();
        }

        /// <summary>
        /// Graphische Anzeige aktualisieren
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxUmfahrwegElementExist_CheckedChanged(object sender, EventArgs e)
        {
            // UpdateContents runs first because it refills or clears the list, which changes the
            // selection that SetWizardButtons tests.
            UpdateContents();
            SetWizardButtons();
        }

        /// <summary>
        /// Graphische Anzeige aktualisieren
        /// </summary>
        private void UpdateContents ()
        {
            if ( checkBoxUmfahrwegElementExist.Checked )
            {
                listBoxUmfahrelement.Visible = true;
                labelUmfahrelement.Visible   = true;
                FillUmfahrelements();
            }
            else
            {
                // Unchecking discards any selection; the list is rebuilt empty of selection if the
                // box is checked again.
                listBoxUmfahrelement.Items.Clear();
                listBoxUmfahrelement.Visible = false;
                labelUmfahrelement.Visible = false;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Managed components are released only on an explicit Dispose, not from a finalizer
            // call.
            if ( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.checkBoxUmfahrwegElementExist = new System.Windows.Forms.CheckBox();
            this.listBoxUmfahrelement = new System.Windows.Forms.ListBox();
            this.labelUmfahrelement = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).BeginInit();
            this.SuspendLayout();
            // 
            // m_titleLabel
            // 
            this.m_titleLabel.Text = "Umfahrelement auswählen";
            // 
            // m_subtitleLabel
            // 
            this.m_subtitleLabel.Text = "Der selektierte Eintrag in der Auswahl entspricht dem Umfahrelement.";
            // 
            // checkBoxUmfahrwegElementExist
            // 
            this.checkBoxUmfahrwegElementExist.AutoSize = true;
            this.checkBoxUmfahrwegElementExist.Location = new System.Drawing.Point(23, 77);
            this.checkBoxUmfahrwegElementExist.Name = "checkBoxUmfahrwegElementExist";
            this.checkBoxUmfahrwegElementExist.Size = new System.Drawing.Size(209, 17);
            this.checkBoxUmfahrwegElementExist.TabIndex = 5;
            this.checkBoxUmfahrwegElementExist.TabStop = false;
            this.checkBoxUmfahrwegElementExist.Text = "Umfahrelement neuer Fahrweg existiert";
            this.checkBoxUmfahrwegElementExist.UseVisualStyleBackColor = true;
            this.checkBoxUmfahrwegElementExist.CheckedChanged += new System.EventHandler(this.checkBoxUmfahrwegElementExist_CheckedChanged);
            // 
            // listBoxUmfahrelement
            // 
            this.listBoxUmfahrelement.FormattingEnabled = true;
            this.listBoxUmfahrelement.Location = new System.Drawing.Point(338, 120);
            this.listBoxUmfahrelement.Name = "listBoxUmfahrelement";
            this.listBoxUmfahrelement.Size = new System.Drawing.Size(260, 251);
            this.listBoxUmfahrelement.TabIndex = 8;
            this.listBoxUmfahrelement.TabStop = false;
            this.listBoxUmfahrelement.SelectedIndexChanged += new System.EventHandler(this.listBoxUmfahrelement_SelectedIndexChanged);
            // 
            // labelUmfahrelement
            // 
            this.labelUmfahrelement.AutoSize = true;
            this.labelUmfahrelement.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelUmfahrelement.Location = new System.Drawing.Point(401, 77);
            this.labelUmfahrelement.Name = "labelUmfahrelement";
            this.labelUmfahrelement.Size = new System.Drawing.Size(138, 24);
            this.labelUmfahrelement.TabIndex = 10;
            this.labelUmfahrelement.Text = "Umfahrelement";
            // 
            // UmfahrelementWaehlenPage6
            // 
            this.Controls.Add(this.labelUmfahrelement);
            this.Controls.Add(this.listBoxUmfahrelement);
            this.Controls.Add(this.checkBoxUmfahrwegElementExist);
            this.Name = "UmfahrelementWaehlenPage6";
            this.Controls.SetChildIndex(this.checkBoxUmfahrwegElementExist, 0);
            this.Controls.SetChildIndex(this.m_headerPanel, 0);
            this.Controls.SetChildIndex(this.m_headerSeparator, 0);
            this.Controls.SetChildIndex(this.m_titleLabel, 0);
            this.Controls.SetChildIndex(this.m_subtitleLabel, 0);
            this.Controls.SetChildIndex(this.m_headerPicture, 0);
            this.Controls.SetChildIndex(this.listBoxUmfahrelement, 0);
            this.Controls.SetChildIndex(this.labelUmfahrelement, 0);
            ((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Controls created in InitializeComponent; the handlers above are attached to the checkbox
        /// and list box there.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxUmfahrwegElementExist;
        private System.Windows.Forms.ListBox listBoxUmfahrelement;
        private System.Windows.Forms.Label labelUmfahrelement;

        #region Attribute
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion        
    }
}
