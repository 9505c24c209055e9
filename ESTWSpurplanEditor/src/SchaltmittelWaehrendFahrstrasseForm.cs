/*
 * Edits how a switching element behaves during a route: the required state, the release delay in
 * tenths of a second, one or two track-vacancy groups (GFM), how each group reacts and how the two
 * are linked. Init must run before the form loads, because Load reads the stored settings from the
 * object Init supplies. Load fills the lists from Form1.m_estwRoot.AllGleisfreimeldegruppen and
 * selects the stored values. Apply writes the selections back into that same object and closes the
 * form. Group entries are shown as "[ID] Name", and Apply and both Goto buttons recover the ID by
 * cutting out the text between the first character and the first "]".
 */
using ESTWSpurplanEditor.Properties;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace ESTWSpurplanEditor
{
    public partial class SchaltmittelWaehrendFahrstrasseForm : Form
    {
        /// <summary>
        /// Set by Init and shared by Load, which only reads it, and Apply, which changes it in
        /// place. Cancel therefore leaves the caller's object as it was.
        /// </summary>
        private ISchaltmittelWaehrendFahrstrasse m_schaltmittelWaehrendFahrstrasse;
        /// <summary>
        /// Assigned from outside; the Goto buttons call SelectTreeView on it, so it must be set
        /// before either Goto button is clicked.
        /// </summary>
        public Form1 m_frmForm1;
        /// <summary>
        /// Matches strings made only of the digits 0-9. Because of the "*" the empty string also
        /// matches, so Validating lets an empty box through and TextChanged reports that case
        /// instead.
        /// </summary>
        private readonly System.Text.RegularExpressions.Regex m_ValidateZahlen = new System.Text.RegularExpressions.Regex("^[0-9]*$");
        /// <summary>
        /// Index of the "[nicht vorhanden]" entry in the second list. Load adds it first after
        /// clearing, so it becomes 0; it stays -1 until Load runs.
        /// </summary>
        private int m_gfMnVhIndex = -1;

        public SchaltmittelWaehrendFahrstrasseForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only stores the reference and does not copy it; call this before Show/ShowDialog so Load
        /// finds the object.
        /// </summary>
        public void Init(ISchaltmittelWaehrendFahrstrasse schaltmittelWaehrendFahrstrasse)
        {
            m_schaltmittelWaehrendFahrstrasse = schaltmittelWaehrendFahrstrasse;
        }

        /// <summary>
        /// Copies the dialog state back into the object. The required state is parsed from the
        /// selected list text, which works because Load fills that list with the enum's own names
        /// and selects the stored one.
        /// </summary>
        private void buttonApply_Click(object sender, EventArgs e)
        {
            // Zeitwert in 100 Millisekunden
            m_schaltmittelWaehrendFahrstrasse.WaehrendDerFahrt.Aktivitaet.NeuerZustand = (SwitchState)Enum.Parse(typeof(SwitchState), (string)listBoxRequiredState.SelectedItem);
            // Reset to "0" first so an empty text box stores "0" rather than an empty string.
            // Otherwise the text is stored unparsed, in steps of 100 ms: for example "15" means
            // 1.5 seconds.
            m_schaltmittelWaehrendFahrstrasse.WaehrendDerFahrt.Aktivitaet.Zeitverzoegerung = "0";
            if (!string.IsNullOrEmpty(textBoxAusloeseVerzoegerung.Text))
            {
                m_schaltmittelWaehrendFahrstrasse.WaehrendDerFahrt.Aktivitaet.Zeitverzoegerung = textBoxAusloeseVerzoegerung.Text;
            }

            // GFM 1
            if (listBoxGleisfreimeldung1.SelectedIndex >= 0)
            {
                // Extracts the ID from the display text: for "[A12] Name", IndexOf("]") is 4 and
                // Substring(1, 3) gives "A12".
                string strGFM = listBoxGleisfreimeldung1.SelectedItem.ToString();
                int index = strGFM.IndexOf("]");
                m_schaltmittelWaehrendFahrstrasse.WaehrendDerFahrt.GFM1.Value = strGFM.Substring(1, (index - 1));
            }
            else
            {
                // With no selection, only Value is cleared; the GFM1 object stays, so its reaction
                // setting below is still written.
                m_schaltmittelWaehrendFahrstrasse.WaehrendDerFahrt.GFM1.Value = null;
            }

            // GFM 2
            if (listBoxGleisfreimeldung2.SelectedIndex != m_gfMnVhIndex)
            {
                // Index 0 is the placeholder and -1 means no selection; both reach the else branch
                // and remove GFM2 entirely.
                if (listBoxGleisfreimeldung2.SelectedIndex > 0)
                {
                    if (m_schaltmittelWaehrendFahrstrasse.WaehrendDerFahrt.GFM2 == null)
                    {
                        // Created only when a real group is chosen and none existed before.
                        m_schaltmittelWaehrendFahrstrasse.WaehrendDerFahrt.GFM2 = new SchaltmittelParameterFahrstrasseGFM2();
                    }

                    string strGFM = listBoxGleisfreimeldung2.SelectedItem.ToString();
                    int index = strGFM.IndexOf("]");
                    m_schaltmittelWaehrendFahrstrasse.WaehrendDerFahrt.GFM2.Value = strGFM.Substring(1, (index - 1));
                }
                else
                {
                    m_schaltmittelWaehrendFahrstrasse.WaehrendDerFahrt.GFM2 = null;
                }
            }
            else
            {
                // Choosing the placeholder removes the second group, so the following GFM2
                // settings are skipped because of their null checks.
                m_schaltmittelWaehrendFahrstrasse.WaehrendDerFahrt.GFM2 = null;
            }

            // Load always checks one radio button of this pair, so exactly one of the two
            // reactions is written.
            if (radioButtonBesetztFrei1.Checked)
            {
                m_schaltmittelWaehrendFahrstrasse.WaehrendDerFahrt.GFM1.BesetztZustand = BesetztFlankenType.BesetztNachFrei;
            }
            else
            {
                m_schaltmittelWaehrendFahrstrasse.WaehrendDerFahrt.GFM1.BesetztZustand = BesetztFlankenType.FreiNachBesetzt;
            }

            // (schaltmittelWaehrendFahrstrasse.WaehrendDerFahrt.GFM2 == null) => keine weiteren Einstellungen übernehmen
            if (radioButtonBesetztFrei2.Checked)
            {
                // The radio button labelled "Frei" is radioButtonBesetztFrei2 and maps to
                // BesetztNachFrei; the one labelled "Besetzt" maps to FreiNachBesetzt.
                if (m_schaltmittelWaehrendFahrstrasse.WaehrendDerFahrt.GFM2 != null)
                {
                    m_schaltmittelWaehrendFahrstrasse.WaehrendDerFahrt.GFM2.BesetztZustand = BesetztFlankenType.BesetztNachFrei;
                }
            }
            else
            {
                if (m_schaltmittelWaehrendFahrstrasse.WaehrendDerFahrt.GFM2 != null)
                {
                    m_schaltmittelWaehrendFahrstrasse.WaehrendDerFahrt.GFM2.BesetztZustand = BesetztFlankenType.FreiNachBesetzt;
                }
            }

            // The UND/ODER choice is only kept while a second group exists; otherwise it is
            // discarded.
            if (radioButtonUND.Checked)
            {
                if (m_schaltmittelWaehrendFahrstrasse.WaehrendDerFahrt.GFM2 != null)
                {
                    m_schaltmittelWaehrendFahrstrasse.WaehrendDerFahrt.GFM2.Verknuepfung = ESTW.Verknuepfung.UND;
                }
            }
            else
            {
                if (m_schaltmittelWaehrendFahrstrasse.WaehrendDerFahrt.GFM2 != null)
                {
                    m_schaltmittelWaehrendFahrstrasse.WaehrendDerFahrt.GFM2.Verknuepfung = ESTW.Verknuepfung.ODER;
                }
            }

            // The Apply button's DialogResult is OK, so a modal caller sees OK after this close.
            this.Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Closes without writing anything; the button's DialogResult is Cancel.
            this.Close();
        }

        private void SchaltmittelWaehrendFahrstrasseForm_Load(object sender, EventArgs e)
        {
            //***********************************
            // Aktivität
            //***********************************
            listBoxRequiredState.Items.Clear();

            // The list holds the enum names as strings; Apply converts the selected one back with
            // Enum.Parse.
            string[] strZustaende = Enum.GetNames(typeof(SwitchState));
            listBoxRequiredState.Items.AddRange(strZustaende);

            // Info: Init wird vor dem Laden aufgerufen wird, danach steht 'm_schaltmittelWaehrendFahrstrasse' zur verfügung
            SwitchState zustand = m_schaltmittelWaehrendFahrstrasse.WaehrendDerFahrt.Aktivitaet.NeuerZustand;
            // Selects the entry by string equality with the stored state's name.
            listBoxRequiredState.SelectedItem = zustand.ToString();

            // Zeitwert ist immer vorhanden
            textBoxAusloeseVerzoegerung.Text = m_schaltmittelWaehrendFahrstrasse.WaehrendDerFahrt.Aktivitaet.Zeitverzoegerung;

            //***********************************
            // GFM 1
            //***********************************
            listBoxGleisfreimeldung1.Items.Clear();
            // Groups with an empty ID are left out of the list. Each remaining entry is formatted
            // "[ID] Name" so the ID can be cut out again later.
            int gleisanzahl = Form1.m_estwRoot.AllGleisfreimeldegruppen.Length;
            for (int i = 0; i < gleisanzahl; ++i)
            {
                ESTWRootGleisfreimeldegruppe gleis = Form1.m_estwRoot.AllGleisfreimeldegruppen[i];
                if (!string.IsNullOrEmpty(gleis.ID))
                {
                    listBoxGleisfreimeldung1.Items.Add("[" + gleis.ID + "] " + gleis.Name);
                }
            }

            if (!string.IsNullOrEmpty(m_schaltmittelWaehrendFahrstrasse.WaehrendDerFahrt.GFM1.Value))
            {
                // FindString does a case-insensitive prefix search and returns -1 when nothing
                // matches. Including the closing "]" stops an ID like "A1" from matching "[A12]
                // ...".
                int index = listBoxGleisfreimeldung1.FindString("[" + m_schaltmittelWaehrendFahrstrasse.WaehrendDerFahrt.GFM1.Value + "]");

                if (index >= 0)
                {
                    // Setting SelectedIndex also raises SelectedValueChanged, which sets the same
                    // error and button state as the next lines.
                    listBoxGleisfreimeldung1.SelectedIndex = index;

                    buttonGoto1.Enabled = true;
                    this.errorProvider.SetError(listBoxGleisfreimeldung1, "");
                }
                else
                {
                    buttonGoto1.Enabled = false;
                    // The stored ID is not among the current groups, so nothing is selected.
                    // Unless the user picks a group, Apply will then clear GFM1.Value.
                    this.errorProvider.SetError(listBoxGleisfreimeldung1, "Auswahl fehlt");
                }
            }
            else
            {
                buttonGoto1.Enabled = false;
                this.errorProvider.SetError(listBoxGleisfreimeldung1, "Auswahl fehlt");
            }

            //***********************************
            // GFM 2
            //***********************************
            listBoxGleisfreimeldung2.Items.Clear();
            // Items.Add returns the new index. Because the list was just cleared, the placeholder
            // is 0 and every real group follows it.
            m_gfMnVhIndex = listBoxGleisfreimeldung2.Items.Add("[nicht vorhanden]");
            gleisanzahl = Form1.m_estwRoot.AllGleisfreimeldegruppen.Length;
            for (int i = 0; i < gleisanzahl; ++i)
            {
                ESTWRootGleisfreimeldegruppe gleis = Form1.m_estwRoot.AllGleisfreimeldegruppen[i];
                if (!string.IsNullOrEmpty(gleis.ID))
                {
                    listBoxGleisfreimeldung2.Items.Add("[" + gleis.ID + "] " + gleis.Name);
                }
            }

            // GFM2.Valve kann null sein, oder auch GFM2.value = string.Empty
            if (m_schaltmittelWaehrendFahrstrasse.WaehrendDerFahrt.GFM2 != null && !string.IsNullOrEmpty(m_schaltmittelWaehrendFahrstrasse.WaehrendDerFahrt.GFM2.Value))
            {
                int index = listBoxGleisfreimeldung2.FindString("[" + m_schaltmittelWaehrendFahrstrasse.WaehrendDerFahrt.GFM2.Value + "]");

                // Uses "> 0" rather than ">= 0" so the placeholder is never treated as a found
                // group. An unknown ID falls back to the placeholder, and Apply would then drop
                // GFM2.
                if (index > 0)
                {
                    listBoxGleisfreimeldung2.SelectedIndex = index;
                    buttonGoto2.Enabled = true;
                }
                else
                {
                    listBoxGleisfreimeldung2.SelectedIndex = m_gfMnVhIndex;
                    buttonGoto2.Enabled = false;
                }
            }
            else
            {
                listBoxGleisfreimeldung2.SelectedIndex = m_gfMnVhIndex;
                buttonGoto2.Enabled = false;
            }

            // Any value other than FreiNachBesetzt selects the "Besetzt -> Frei" button.
            if (m_schaltmittelWaehrendFahrstrasse.WaehrendDerFahrt.GFM1.BesetztZustand == BesetztFlankenType.FreiNachBesetzt)
            {
                radioButtonFreiBesetzt1.Checked = true;
            }
            else
            {
                radioButtonBesetztFrei1.Checked = true;
            }

            // With no GFM2, this defaults to the "Frei" button, and the link below defaults to
            // ODER.
            if (m_schaltmittelWaehrendFahrstrasse.WaehrendDerFahrt.GFM2 != null && m_schaltmittelWaehrendFahrstrasse.WaehrendDerFahrt.GFM2.BesetztZustand == BesetztFlankenType.FreiNachBesetzt)
            {
                radioButtonFreiBesetzt2.Checked = true;
            }
            else
            {
                radioButtonBesetztFrei2.Checked = true;
            }

            if (m_schaltmittelWaehrendFahrstrasse.WaehrendDerFahrt.GFM2 != null && m_schaltmittelWaehrendFahrstrasse.WaehrendDerFahrt.GFM2.Verknuepfung == ESTW.Verknuepfung.UND)
            {
                radioButtonUND.Checked = true;
            }
            else
            {
                radioButtonODER.Checked = true;
            }
        }

        /// <summary>
        /// Updates the error icon on every edit without blocking input. The empty case is handled
        /// here, and any other text is checked by ESTWRootSchaltmittel.IsValidAusloeseVerzoegerung.
        /// </summary>
        private void textBoxAusloeseVerzoegerung_TextChanged(object sender, EventArgs e)
        {
            if (textBoxAusloeseVerzoegerung.Text.Length == 0)
            {
                this.errorProvider.SetError(textBoxAusloeseVerzoegerung, "Eingabewert fehlt");
            }
            else if (!ESTWRootSchaltmittel.IsValidAusloeseVerzoegerung(textBoxAusloeseVerzoegerung.Text))
            {
                this.errorProvider.SetError(textBoxAusloeseVerzoegerung, "Ungültiger Zahlenwert (richtig n >= 0)");
            }
            else
            {
                this.errorProvider.SetError(textBoxAusloeseVerzoegerung, "");
            }
        }

        private void textBoxAusloeseVerzoegerung_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Rejects any character other than a digit: for example "1.5" and "-3" fail, while
            // "15" and "" pass.
            System.Text.RegularExpressions.Match m = m_ValidateZahlen.Match(((TextBox)sender).Text);

            if (m.Success == false)
            {
                MessageBox.Show(this, "Es sind nur Zahlen >= 0 erlaubt!!!", "Ungültige Zeichen", MessageBoxButtons.OK);
                // Cancelling keeps focus in the text box until the text contains only digits.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// SelectedIndex is -1 when nothing is selected; any real selection enables Goto.
        /// </summary>
        private void listBoxGleisfreimeldung1_SelectedValueChanged(object sender, EventArgs e)
        {
            if (listBoxGleisfreimeldung1.SelectedIndex >= 0)
            {
                errorProvider.SetError(listBoxGleisfreimeldung1, "");
                buttonGoto1.Enabled = true;
            }
            else
            {
                errorProvider.SetError(listBoxGleisfreimeldung1, "Auswahl fehlt");
                buttonGoto1.Enabled = false;
            }
        }

        /// <summary>
        /// There are three cases: the placeholder (0) is a valid choice but has no element to jump
        /// to, a real group (&gt;0) enables Goto, and no selection (-1) shows an error.
        /// </summary>
        private void listBoxGleisfreimeldung2_SelectedValueChanged(object sender, EventArgs e)
        {
            if (listBoxGleisfreimeldung2.SelectedIndex == 0)
            {
                errorProvider.SetError(listBoxGleisfreimeldung2, "");
                buttonGoto2.Enabled = false;
            }
            else if (listBoxGleisfreimeldung2.SelectedIndex > 0)
            {
                errorProvider.SetError(listBoxGleisfreimeldung2, "");
                buttonGoto2.Enabled = true;
            }
            else
            {
                errorProvider.SetError(listBoxGleisfreimeldung2, "Auswahl fehlt");
                buttonGoto2.Enabled = false;
            }
        }

        /// <summary>
        /// Uses the same ID slicing as Apply. The button is enabled only while an item is selected,
        /// so SelectedItem is set in normal use.
        /// </summary>
        private void buttonGoto1_Click(object sender, EventArgs e)
        {
            string strGFM = listBoxGleisfreimeldung1.SelectedItem.ToString();
            int index = strGFM.IndexOf("]");
            m_frmForm1.SelectTreeView(strGFM.Substring(1, (index - 1)));
        }

        /// <summary>
        /// Swaps between the normal and the disabled image whenever Enabled changes, so the picture
        /// follows the button's state.
        /// </summary>
        private void buttonGoto1_EnabledChanged(object sender, EventArgs e)
        {
            if (buttonGoto1.Enabled)
            {
                this.buttonGoto1.BackgroundImage = global::ESTWSpurplanEditor.Properties.Resources.GoLtrHS;
            }
            else
            {
                this.buttonGoto1.BackgroundImage = global::ESTWSpurplanEditor.Properties.Resources.GoLtrHSDiabled;
            }
        }

        /// <summary>
        /// Enabled only for indices above 0, so the placeholder entry never reaches this slicing.
        /// </summary>
        private void buttonGoto2_Click(object sender, EventArgs e)
        {
            string strGFM = listBoxGleisfreimeldung2.SelectedItem.ToString();
            int index = strGFM.IndexOf("]");
            m_frmForm1.SelectTreeView(strGFM.Substring(1, (index - 1)));
        }

        private void buttonGoto2_EnabledChanged(object sender, EventArgs e)
        {
            if (buttonGoto2.Enabled)
            {
                this.buttonGoto2.BackgroundImage = global::ESTWSpurplanEditor.Properties.Resources.GoLtrHS;
            }
            else
            {
                this.buttonGoto2.BackgroundImage = global::ESTWSpurplanEditor.Properties.Resources.GoLtrHSDiabled;
            }
        }

        /// <summary>
        /// Each help link opens a modeless HelpDialog owned by this form, chosen by the
        /// Fahrwegelement type and a topic key.
        /// </summary>
        private void linkLabelRequiredState_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog requiredState = new HelpDialog(typeof(Fahrwegelement), "RequiredStateWaehrendDerFahrstrasse");
            requiredState.Show(this);
        }

        /// <summary>
        /// The second group's "GFM" link (linkLabel1) is also wired to this handler, so both open
        /// the same topic.
        /// </summary>
        private void linkLabelGleisfreimeldung_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog gleisfreimeldung = new HelpDialog(typeof(Fahrwegelement), "GleisfreimeldungWaehrendDerFahrstrasse");
            gleisfreimeldung.Show(this);
        }

        private void linkLabelAusloeseVerzoegerung_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog verzoegerung = new HelpDialog(typeof(Fahrwegelement), "AusloeseVerzoegerung");
            verzoegerung.Show(this);
        }

        private void linkLabelReagieren1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog reagieren = new HelpDialog(typeof(Fahrwegelement), "Reagieren");
            reagieren.Show(this);
        }

        /// <summary>
        /// Opens the same "Reagieren" topic as the first group's link.
        /// </summary>
        private void linkLabelReagieren2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog reagieren = new HelpDialog(typeof(Fahrwegelement), "Reagieren");
            reagieren.Show(this);
        }

        private void linkLabelVKN_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog vkn = new HelpDialog(typeof(Fahrwegelement), "VKN");
            vkn.Show(this);
        }
    }
}
