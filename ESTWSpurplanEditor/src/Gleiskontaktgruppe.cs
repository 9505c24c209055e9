/*
 * Edits one ESTWRootGleiskontakt in a panel of the main form. SetObjRef binds an object, and
 * GetValuesFromObj copies its fields into the text boxes and the two list boxes, whose entries are
 * built from Form1.m_estwRoot as "[ID] Name". Each edit sets ValueChanged, which enables the Apply
 * button, and updates the ErrorProvider hint for that field. SetValuesToObj writes the fields
 * back, taking each reference ID from the bracketed part of the selected entry. Init must run
 * before an object is bound, because loading and refreshing go through the stored Form1, and
 * m_bGuiUpdate marks the refreshes this control starts itself.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace ESTWSpurplanEditor
{
    public partial class Gleiskontaktgruppe : UserControl, IGuiChangeObj
    {
        /// <summary>
        /// Contact being edited, or null when nothing is bound; the change handlers call its
        /// uniqueness checks.
        /// </summary>
        private ESTWRootGleiskontakt	m_objRef  = null;
        /// <summary>
        /// Backing field of ValueChanged; set it through the property so the Apply button stays in
        /// step.
        /// </summary>
        private bool                    m_bValueChanged = false;
        /// <summary>
        /// Main form set by Init; used for the type label, the group refresh and tree navigation.
        /// </summary>
        private Form1                   m_frmForm1 = null;
        /// <summary>
        /// True only while this control runs UpdateGleiskontaktgruppen, so CheckValueChanged
        /// returns false without asking during that refresh.
        /// </summary>
        private bool                    m_bGuiUpdate = false;

        /// <summary>
        /// Wir prüfen die Eingabefelder auf die zulässigen Zeichen.
        /// </summary>
        readonly Regex m_ValidateInputs = new Regex("^[0-9A-Za-z_]*$");

        /// <summary>
        /// List index of the "[nicht vorhanden]" entry; it is 0 after each load because that entry
        /// is added right after Clear, and -1 before the first load.
        /// </summary>
        int m_nVhKontaktIndex = -1;

        public Gleiskontaktgruppe()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Call before SetObjRef, since GetValuesFromObj writes m_frmForm1.labelEditObjectType.
        /// </summary>
        public void Init(Form1 frmForm1)
        {
            m_frmForm1 = frmForm1;
        }

      
        /// <summary>
        /// The setter mirrors the flag onto buttonApply.Enabled, so Apply is clickable exactly
        /// while edits are pending.
        /// </summary>
        public bool ValueChanged
        {
            get => m_bValueChanged;
            set
            {
                m_bValueChanged = value;
                if (m_bValueChanged)
                {
                    buttonApply.Enabled = true;
                }
                else
                {
                    buttonApply.Enabled = false;
                }
            }
        }

        /// <summary>
        /// bPos is computed before m_objRef changes, so fields are reloaded only for a different
        /// object, and rebinding the same object keeps unsaved edits. A null argument unbinds and
        /// clears the group view.
        /// </summary>
        public void SetObjRef(IIconSelection obj)
        {
            bool bPos = m_objRef != obj;

            if (obj != null)
            {
                m_objRef = obj as ESTWRootGleiskontakt;
                if (bPos)
                {
                    GetValuesFromObj();
                    Program.m_mainForm.spurGruppenAnsicht.SetParent(this);
                }
            }
            else
            {
                m_objRef = null;
                Program.m_mainForm.spurGruppenAnsicht.SetParent(null);
                Program.m_mainForm.spurGruppenAnsicht.SetObjRef(null);
            }
        }


        /// <summary>
        /// Returns true only when edits are pending, the call is not part of a self-started
        /// refresh, and the user answers Yes; this method itself writes nothing to the object.
        /// </summary>
        public bool CheckValueChanged()
        {
            bool bPos = false;

            if (ValueChanged && !m_bGuiUpdate)
            {
                if (MessageBox.Show("Änderungen übernehmen?", "Werte wurden geändert", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    bPos = true;
                }
            }

            return bPos;
        }

      
        private void GetValuesFromObj()
        {
            if (m_objRef != null)
            {
                textBoxStellbefehl.Text = m_objRef.Stellbefehl;
                textBoxName.Text = m_objRef.Name;

                listBoxHWPort.Items.Clear();
                // Ports with an empty ID are skipped, so list indices need not match AllHWPorts
                // indices; entries are later found by their text instead.
                int itemcnt = Form1.m_estwRoot.AllHWPorts.Length;
                for (int i = 0; i < itemcnt; i++)
                {
                    if (!string.IsNullOrEmpty(Form1.m_estwRoot.AllHWPorts[i].ID))
                    {                
                        listBoxHWPort.Items.Add("[" + Form1.m_estwRoot.AllHWPorts[i].ID + "] " + Form1.m_estwRoot.AllHWPorts[i].Name);
                    }
                }

                if (!string.IsNullOrEmpty(m_objRef.HWPort))
                {
                    // The closing bracket is part of the search prefix, so ID "12" finds "[12]
                    // ..." but not "[123] ...". If nothing matches, no entry is selected and the
                    // port check below reports "Auswahl fehlt".
                    int nIndex = listBoxHWPort.FindString("[" + m_objRef.HWPort + "]");
                    if (nIndex >= 0)
                    {
                        listBoxHWPort.SelectedIndex = nIndex;
                        buttonGoto.Enabled = true;
                    }
                    else
                    {
                       
                        buttonGoto.Enabled = false;
                    }
                }
                else 
                {
                    
                    buttonGoto.Enabled = false;
                }

                // DoppelKontakt
                listBoxDoppelKontakt.Items.Clear();
                // The placeholder is added first, so index 0 always means "no double contact".
                m_nVhKontaktIndex = listBoxDoppelKontakt.Items.Add("[nicht vorhanden]");


                // The contact's own entry is left out by comparing IDs.
                itemcnt = Form1.m_estwRoot.AllGleiskontakte.Length;
                for (int i = 0; i < itemcnt; i++)
                {
                    ESTWRootGleiskontakt RefDoppelKontakt = Form1.m_estwRoot.AllGleiskontakte[i];
                    // Eigenreferenz ausblenden
                    if (!string.IsNullOrEmpty(RefDoppelKontakt.ID) && m_objRef.ID != RefDoppelKontakt.ID)
                    {
                        listBoxDoppelKontakt.Items.Add("[" + RefDoppelKontakt.ID + "] " + RefDoppelKontakt.Name);
                    }
                }
                // Referenziertes Element auswählen Wenn nicht vorhanden -
                // darf nicht passieren, aber wer weiß was der USER  (= fast Anwendung) macht....
                if (!string.IsNullOrEmpty(m_objRef.Doppelkontakt))
                {
                    int nIndex = listBoxDoppelKontakt.FindString("[" + m_objRef.Doppelkontakt + "]");
                    // The test is > 0 and not >= 0 because index 0 is the placeholder; a missing
                    // reference also falls back to selecting the placeholder.
                    if (nIndex > 0)
                    {
                        listBoxDoppelKontakt.SelectedIndex = nIndex;
                        buttonGoto2.Enabled = true;
                    }
                    else
                    {
                        buttonGoto2.Enabled = false;
                        listBoxDoppelKontakt.SelectedIndex = m_nVhKontaktIndex;
                    }
                }
                else
                {
                    buttonGoto2.Enabled = false;
                    listBoxDoppelKontakt.SelectedIndex = m_nVhKontaktIndex;
                }


                // Name
                if (textBoxName.Text.Length == 0)
                {
                    // Repeats the check of textBoxName_TextChanged, because assigning a Text equal
                    // to the old one raises no TextChanged, which would leave a stale hint.
                    errorProvider.SetError(textBoxName, "Eingabewert fehlt");
                }
                else if (!m_objRef.IsUniqueName(textBoxName.Text))
                {
                    errorProvider.SetError(textBoxName, "Name ist nicht eindeutig");
                }
                else
                {
                    errorProvider.SetError(textBoxName, "");
                }

                // Stellbefehl
                if (textBoxStellbefehl.Text.Length == 0)
                {
                    errorProvider.SetError(textBoxStellbefehl, "Eingabewert fehlt");
                }
                else if (textBoxStellbefehl.Text != textBoxStellbefehl.Text.ToUpper())
                {
                    // Comparing with ToUpper flags any lower-case letter: "ab1" becomes "AB1",
                    // differs, and is rejected, while digits and '_' are unaffected.
                    errorProvider.SetError(textBoxStellbefehl, "Nur Großschreibung für Stellbefehl erlaubt");
                }
                else if (!m_objRef.IsUniqueStellbefehl(textBoxStellbefehl.Text))
                {
                    errorProvider.SetError(textBoxStellbefehl, "Stellbefehl ist nicht eindeutig");
                }
                else
                {
                    errorProvider.SetError(textBoxStellbefehl, "");
                }

                // HWPort
                if (listBoxHWPort.SelectedIndex == -1)
                {
                    // The port ID is taken with Substring(1).Split(']')[0]; for example "[P7]
                    // Nord" gives "P7".
                    errorProvider.SetError(listBoxHWPort, "Auswahl fehlt");
                }
                else if (listBoxHWPort.SelectedIndex >= 0 
                       && !m_objRef.IsUniqueHwPort(listBoxHWPort.SelectedItem.ToString().Substring(1).Split(']')[0]))
                {
                    errorProvider.SetError(listBoxHWPort, "HWPort wird mehrfach verwendet");
                }
                else
                {
                    errorProvider.SetError(listBoxHWPort, "");
                }
                // anzeige in Anzeigenelement (bzw. refresh

                Program.m_mainForm.spurGruppenAnsicht.SetObjRef(m_objRef);

                // Shows the edited type in the main form's header label.
                m_frmForm1.labelEditObjectType.Text = "Spurgruppe Gleiskontakt";

                // Loading the fields fired the change handlers, which set ValueChanged; resetting
                // it leaves a freshly loaded object with no pending edits.
                ValueChanged = false;
            }
        }


        /// <summary>
        /// Writes every field back and marks the model changed; with bGuiUpdate true it also
        /// refreshes the groups under the m_bGuiUpdate guard. ValueChanged is cleared even when no
        /// object is bound.
        /// </summary>
        public void SetValuesToObj(bool bGuiUpdate)
        {
            if (m_objRef != null)
            {
                // Sets the model-wide modified flag before any field is written.
                Form1.EstwChanged = true;
                m_objRef.Stellbefehl = textBoxStellbefehl.Text;
                m_objRef.Name = textBoxName.Text;
               
                if (m_objRef.ID == null)
                {
                    // An ID is created only when none exists, so an existing ID is never replaced
                    // here.
                    m_objRef.ID = m_objRef.CreateKontaktId();
                }
                // ID wird automatisch zugewiesen und verändert sich NICHT !!

                // Werte nehmen ohne zu prüfen. Es ist denkbar im Falle von Anwendungen mal noch keine Zuordnung 
                // zu haben. 
                if (listBoxHWPort.SelectedIndex >= 0)
                {
                    string str = listBoxHWPort.SelectedItem.ToString();
                    // The list entry has the form "[ID] Name", so the text between "[" and the
                    // first "]" is the stored port ID. For
                    // example, "[ABCDEF] Port" gives "ABCDEF".
                    int idx = str.IndexOf("]");
                    m_objRef.HWPort = str.Substring(1, idx - 1);
                }
                else
                {
                    m_objRef.HWPort = null;
                }

                // Index 0 is the placeholder, so choosing it removes the reference.
                if (listBoxDoppelKontakt.SelectedIndex == 0)
                {
                    m_objRef.Doppelkontakt = null;
                }
                else if (listBoxDoppelKontakt.SelectedIndex > 0)
                {
                    string str = listBoxDoppelKontakt.SelectedItem.ToString();
                    // The contact ID is taken as the text between "[" and the first "]", as for
                    // ports.
                    int idx = str.IndexOf("]");
                    m_objRef.Doppelkontakt = str.Substring(1, idx - 1);
                }
                else
                {
                     // Index -1 (no selection) also clears the reference.
                     m_objRef.Doppelkontakt = null;
                }


                if (bGuiUpdate)
                {
                    // Guard set around the refresh so CheckValueChanged calls during it return
                    // false without a dialog.
                    m_bGuiUpdate = true;
                    m_frmForm1.UpdateGleiskontaktgruppen();
                    m_bGuiUpdate = false;
                }
                
                if (m_objRef != null && !m_objRef.IsUniqueID())
                {
                    // There is no ID field, so a duplicate ID is reported on the name box.
                    errorProvider.SetError(textBoxName, "ID ist nicht eindeutig");
                }
            }
            ValueChanged = false;
        }

        /// <summary>
        /// Any typing counts as a pending edit, even when the text ends up invalid; the hint then
        /// shows why.
        /// </summary>
        private void textBoxName_TextChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
            if (textBoxName.Text.Length == 0)
            {
                errorProvider.SetError(textBoxName, "Eingabewert fehlt");
            }
            else if (!m_objRef.IsUniqueName(textBoxName.Text))
            {
                errorProvider.SetError(textBoxName, "Name ist nicht eindeutig");
            }
            else
            {
                errorProvider.SetError(textBoxName, "");
            }
        }


        /// <summary>
        /// Opens the help text for "Name" as a non-modal window owned by this control.
        /// </summary>
        private void linkLabelName_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {

            HelpDialog hlpd = new HelpDialog(this.GetType(), "Name");
            hlpd.Show(this);

        }

        /// <summary>
        /// Goto stays enabled for a port that is used more than once, because the port itself
        /// exists; it is disabled only when nothing is selected.
        /// </summary>
        private void listBoxHWPort_SelectedValueChanged(object sender, EventArgs e)
        {
            ValueChanged = true;

            if (listBoxHWPort.SelectedIndex == -1)
            {
                errorProvider.SetError(listBoxHWPort, "Auswahl fehlt");
                buttonGoto.Enabled = false;
            }
            else if (listBoxHWPort.SelectedIndex >= 0
                   && !m_objRef.IsUniqueHwPort(listBoxHWPort.SelectedItem.ToString().Substring(1).Split(']')[0]))
            {
                errorProvider.SetError(listBoxHWPort, "HWPort wird mehrfach verwendet");
                buttonGoto.Enabled = true;
            }
            else
            {
                errorProvider.SetError(listBoxHWPort, "");
                buttonGoto.Enabled = true;
            }
        }

        /// <summary>
        /// Non-modal help for the "HWPort" topic.
        /// </summary>
        private void linkLabelHWPort_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {

            HelpDialog hlpd = new HelpDialog(this.GetType(), "HWPort");
            hlpd.Show(this);
        }

        /// <summary>
        /// Writes the values without a refresh, then refreshes once with m_bGuiUpdate set, so the
        /// refresh does not trigger the save prompt.
        /// </summary>
        private void buttonApply_Click(object sender, EventArgs e)
        {
            SetValuesToObj(false);
            m_bGuiUpdate = true;
            m_frmForm1.UpdateGleiskontaktgruppen();
            m_bGuiUpdate = false;
        }

        /// <summary>
        /// Reloads from the object, which discards edits and clears ValueChanged, then refreshes
        /// under the same guard as Apply.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            GetValuesFromObj();
            m_bGuiUpdate = true;
            m_frmForm1.UpdateGleiskontaktgruppen();
            m_bGuiUpdate = false;
        }

      

        /// <summary>
        /// Same checks as in GetValuesFromObj, in the same order: empty, lower case, then
        /// uniqueness against other contacts.
        /// </summary>
        private void textBoxStellbefehl_TextChanged(object sender, EventArgs e)
        {
            ValueChanged = true;

            // Stellbefehl
            if (textBoxStellbefehl.Text.Length == 0)
            {
                errorProvider.SetError(textBoxStellbefehl, "Eingabewert fehlt");
            }
            else if (textBoxStellbefehl.Text != textBoxStellbefehl.Text.ToUpper())
            {
                errorProvider.SetError(textBoxStellbefehl, "Nur Großschreibung für Stellbefehl erlaubt");
            }
            else if (!m_objRef.IsUniqueStellbefehl(textBoxStellbefehl.Text))
            {
                errorProvider.SetError(textBoxStellbefehl, "Stellbefehl ist nicht eindeutig");
            }
            else
            {
                errorProvider.SetError(textBoxStellbefehl, "");
            }

        }

        /// <summary>
        /// Non-modal help for the "Stellbefehl" topic.
        /// </summary>
        private void linkLabelStellbefehl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog hlpd = new HelpDialog(this.GetType(), "Stellbefehl");
            hlpd.Show(this);
        }

        /// <summary>
        /// Shared Validating handler for both text boxes, so sender is always a TextBox. The
        /// pattern allows only ASCII letters, digits and '_': "A-1" fails on '-'. Setting e.Cancel
        /// keeps focus in the field. Because of '*', empty text passes here and is reported by the
        /// ErrorProvider instead.
        /// </summary>
        private void ValidatingEditfelder(object sender, System.ComponentModel.CancelEventArgs e)
        {
            string Eingabe = ((System.Windows.Forms.TextBox)sender).Text;

            if (!m_ValidateInputs.IsMatch(Eingabe))
            {
                MessageBox.Show(this, "Es sind nur folgende Zeichen erlaubt 0-9 A-Z a-z und das _ Zeichen!!!", "Ungültige Zeichen", MessageBoxButtons.OK);
                e.Cancel = true;
            }
        }


        /// <summary>
        /// Swaps in the greyed image when disabled, since a button with a background image does not
        /// grey out its image by itself.
        /// </summary>
        private void buttonGoto_EnabledChanged(object sender, EventArgs e)
        {
            if (buttonGoto.Enabled)
            {
                buttonGoto.BackgroundImage = global::ESTWSpurplanEditor.Properties.Resources.GoLtrHS;
            }
            else
            {
                buttonGoto.BackgroundImage = global::ESTWSpurplanEditor.Properties.Resources.GoLtrHSDiabled;
            }
        }

        /// <summary>
        /// Takes the ID between "[" and the first "]" of the selected entry and selects that port
        /// in the main form's tree.
        /// </summary>
        private void buttonGoto_Click(object sender, EventArgs e)
        {
            //          [ 009178300] Kilometrierung
            string str = listBoxHWPort.SelectedItem.ToString();

            int idx = str.IndexOf("]");
            m_frmForm1.SelectTreeView(str.Substring(1, idx - 1));
        }

        /// <summary>
        /// Index 0 clears the reference and &gt; 0 sets it, both without a hint; only -1 (no
        /// selection) shows "Auswahl fehlt". Goto is enabled only for a real contact.
        /// </summary>
        private void listBoxDoppelKontakt_SelectedValueChanged(object sender, EventArgs e)
        {
            ValueChanged = true;

            if (listBoxDoppelKontakt.SelectedIndex == 0)
            {
                // Referenz gelöscht
                errorProvider.SetError(listBoxDoppelKontakt, "");
                buttonGoto2.Enabled = false;
            }
            else if (listBoxDoppelKontakt.SelectedIndex > 0 )
            {
                // Referenz gesetzt
                errorProvider.SetError(listBoxDoppelKontakt, "");
                buttonGoto2.Enabled = true;
            }
            else
            {
                // unerlaubt ...
                errorProvider.SetError(listBoxDoppelKontakt, "Auswahl fehlt");
                buttonGoto2.Enabled = false;
            }
        }


        /// <summary>
        /// Navigates to the paired contact's tree node by the ID parsed from the "[ID] Name" entry,
        /// in the same way as buttonGoto_Click.
        /// </summary>
        private void buttonGoto2_Click(object sender, EventArgs e)
        {
            string str = listBoxDoppelKontakt.SelectedItem.ToString();

            int idx = str.IndexOf("]");
            m_frmForm1.SelectTreeView(str.Substring(1, idx - 1));
        }

        /// <summary>
        /// Same image swap as buttonGoto_EnabledChanged.
        /// </summary>
        private void buttonGoto2_EnabledChanged(object sender, EventArgs e)
        {
            if (buttonGoto2.Enabled)
            {
                buttonGoto2.BackgroundImage = global::ESTWSpurplanEditor.Properties.Resources.GoLtrHS;
            }
            else
            {
                buttonGoto2.BackgroundImage = global::ESTWSpurplanEditor.Properties.Resources.GoLtrHSDiabled;
            }
        }

        /// <summary>
        /// Non-modal help for the "Doppelkontakt" topic.
        /// </summary>
        private void linkLabelDoppelkontakt_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog hlpd = new HelpDialog(this.GetType(), "Doppelkontakt");
            hlpd.Show(this);
        }
    }
}
