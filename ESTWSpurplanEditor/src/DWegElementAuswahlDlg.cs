/*
 * Shows the slip-path element types as radio buttons and reports which one the user picked.
 * AutoCheck is off, so a button never toggles itself. Instead, its Click handler stores the
 * matching DwSelection in m_dwSelection and closes the form at once. A caller can first use one of
 * the three Enable methods to limit which types are offered, then show the dialog and read
 * ActualDwSelection after it closes. None of the Enable methods touch the Flankenschutzumkehr and
 * Erlaubnisgruppe buttons, so those keep the enabled state the designer gave them.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using ESTWSpurplanEditor.Properties;

namespace ESTWSpurplanEditor
{
    [DebuggerDisplay("DWegElementAuswahlDlg")]
    public partial class DWegElementAuswahlDlg : Form
    {
        /// <summary>
        /// Each member belongs to exactly one radio button, whose handler assigns it, so a new type
        /// needs a member, a button and a handler together.
        /// </summary>
        public enum DwSelection
        {
            Weichengruppe,
            Fahrstrassengruppe,
            Signalgruppe,
            Bahnuebergangsgruppe,
            Kontaktgruppe,
            Gleisgruppe,
            ExtDWeg,
            ExtFlankenschutz,
            Flankenschutzumkehr,
            Erlaubnisgruppe
        }

        /// <summary>
        /// Starts as Weichengruppe, so if the form closes without an accepted click,
        /// ActualDwSelection still reports Weichengruppe.
        /// </summary>
        DwSelection m_dwSelection = DwSelection.Weichengruppe;
        
        public DWegElementAuswahlDlg()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Read-only; only the Click handlers change this value, and it holds the user's choice
        /// once the dialog has closed.
        /// </summary>
        public DwSelection ActualDwSelection
        {
            get { return m_dwSelection; }
        }
        /// <summary>
        /// Offers the six group types and disables both external request choices.
        /// </summary>
        public void EnableExtDWegRadioButtons()
        {
            radioButtonSignalgruppe.Enabled = true;
            radioButtonBahnuebergangsgruppe.Enabled = true;
            radioButtonKontaktgruppe.Enabled = true;
            radioButtonGleisgruppe.Enabled = true;
            radioButtonFahrstrassengruppe.Enabled = true;
            radioButtonWeichengruppe.Enabled = true;
            radioButtonExt_DWegAnforderung.Enabled = false;
            radioButtonExt_FlankenschutzAnforderung.Enabled = false;
        }
        /// <summary>
        /// Re-enables all eight buttons that the other two Enable methods switch, because a
        /// restriction set earlier on this instance stays in place.
        /// </summary>
        public void EnableAllRadioButtons()
        {
            radioButtonSignalgruppe.Enabled = true;
            radioButtonBahnuebergangsgruppe.Enabled = true;
            radioButtonKontaktgruppe.Enabled = true;
            radioButtonGleisgruppe.Enabled = true;
            radioButtonFahrstrassengruppe.Enabled = true;
            radioButtonWeichengruppe.Enabled = true;
            radioButtonExt_DWegAnforderung.Enabled = true;
            radioButtonExt_FlankenschutzAnforderung.Enabled = true;
        }
        /// <summary>
        /// Opposite of EnableExtDWegRadioButtons: of the eight buttons, only the two external
        /// request choices stay enabled.
        /// </summary>
        public void EnableExtRadioButtons()
        {
            radioButtonSignalgruppe.Enabled = false;
            radioButtonBahnuebergangsgruppe.Enabled = false;
            radioButtonKontaktgruppe.Enabled = false;
            radioButtonGleisgruppe.Enabled = false;
            radioButtonFahrstrassengruppe.Enabled = false;
            radioButtonWeichengruppe.Enabled = false;
            radioButtonExt_DWegAnforderung.Enabled = true;
            radioButtonExt_FlankenschutzAnforderung.Enabled = true;
        }

        private void radioButtonWeichengruppe_Click(object sender, EventArgs e)
        {
            // A click raised with EventArgs.Empty, rather than with an event object of its own
            // such as a mouse click's, is ignored and neither changes the selection nor closes the
            // dialog; every handler below has the same guard.
            if (e == EventArgs.Empty)
                return;
            m_dwSelection = DwSelection.Weichengruppe;
            // Closing straight after the assignment makes one accepted click both the choice and
            // its confirmation, since the form has no OK button.
            this.Close();
        }

        private void radioButtonFahrstrassengruppe_Click(object sender, EventArgs e)
        {
            if (e == EventArgs.Empty)
                return;
            m_dwSelection = DwSelection.Fahrstrassengruppe;
            this.Close();
        }

        private void radioButtonGleisgruppe_Click(object sender, EventArgs e)
        {
            if (e == EventArgs.Empty)
                return;
            m_dwSelection = DwSelection.Gleisgruppe;
            this.Close();
        }

        private void radioButtonKontaktgruppe_Click(object sender, EventArgs e)
        {
            if (e == EventArgs.Empty)
                return;
            m_dwSelection = DwSelection.Kontaktgruppe;
            this.Close();
        }

        private void radioButtonBahnuebergangsgruppe_Click(object sender, EventArgs e)
        {
            if (e == EventArgs.Empty)
                return;
            m_dwSelection = DwSelection.Bahnuebergangsgruppe;
            this.Close();
        }

        private void radioButtonSignalgruppe_Click(object sender, EventArgs e)
        {
            if (e == EventArgs.Empty)
                return;
            m_dwSelection = DwSelection.Signalgruppe;
            this.Close();
        }

        private void radioButtonExt_DWegAnforderung_Click(object sender, EventArgs e)
        {
            if (e == EventArgs.Empty)
                return;
            // After EnableExtRadioButtons, this and ExtFlankenschutz are the only two choices left
            // among the eight switched buttons.
            m_dwSelection = DwSelection.ExtDWeg;
            this.Close();
        }

        private void radioButtonExt_FlankenschutzAnforderung_Click(object sender, EventArgs e)
        {
            if (e == EventArgs.Empty)
                return;
            m_dwSelection = DwSelection.ExtFlankenschutz;
            this.Close();
        }

        private void radioButtonFlankenschutzumkehr_Click(object sender, EventArgs e)
        {
            if (e == EventArgs.Empty)
                return;
            m_dwSelection = DwSelection.Flankenschutzumkehr;
            this.Close();
        }

        private void radioButtonErlaubnisgruppe_Click(object sender, EventArgs e)
        {
            if (e == EventArgs.Empty)
                return;
            // Like the other handlers, it leaves the previous m_dwSelection unchanged when the
            // guard returns early.
            m_dwSelection = DwSelection.Erlaubnisgruppe;
            this.Close();
        }
    }
}
