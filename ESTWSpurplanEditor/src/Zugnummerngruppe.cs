/*
 * A panel that edits one ESTWRootZNGruppe: SetObjRef loads the object into the controls through
 * GetValuesFromObj, which also runs the same checks the change handlers use and marks problems
 * with the ErrorProvider. Each edit sets ValueChanged, which enables the Apply button; Apply
 * writes the controls back through SetValuesToObj and Cancel reloads them from the object. Both
 * then ask the main form to refresh its list of groups while m_bGuiUpdate is set, so
 * CheckValueChanged does not prompt during that refresh. Init must be called before an object is
 * loaded, because loading, applying and cancelling all use the stored form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using ESTWSpurplanEditor.Properties;

namespace ESTWSpurplanEditor
{
    public class Zugnummerngruppe : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// The group being edited, or null. It is set with an "as" cast, so an object of another
        /// type also leaves it null and the panel then shows nothing new.
        /// </summary>
        private ESTWRootZNGruppe m_objRef = null;
        /// <summary>
        /// Set only by Init; GetValuesFromObj, Apply, Cancel and the goto buttons dereference it.
        /// </summary>
        private Form1 m_frmForm1 = null;
        /// <summary>
        /// Backing field of ValueChanged; true while the controls hold edits that are not yet
        /// written to m_objRef.
        /// </summary>
        private bool m_bValueChanged = false;
        /// <summary>
        /// True only while this panel triggers UpdateZugnummerngruppen; CheckValueChanged then
        /// returns false without showing its question.
        /// </summary>
        private bool m_bGuiUpdate = false;
        /// <summary>
        /// Prüfung des Wertebereiches
        /// </summary>
        private readonly Regex m_ValidateInputs = new Regex("^[0-9A-Za-z_]*$");
        /// <summary>
        /// Only the digits and the letters Z and N, in any order and any count, including the empty
        /// string; the ZNnnn layout itself is checked in textBoxExtZNGrpID_TextChanged.
        /// </summary>
        private readonly Regex m_validateInputsId = new Regex("^[0-9ZN]*$");
        /// <summary>
        /// Like m_ValidateInputs but without lower-case letters; used for the Stellbefehl box.
        /// </summary>
        private readonly Regex m_ValidateInputsGr = new Regex("^[0-9A-Z_]*$");
        // end of RegEx

        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.GroupBox groupBoxName;
        private System.Windows.Forms.LinkLabel linkLabelName;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.GroupBox groupBoxStellbefehl;
        private System.Windows.Forms.LinkLabel linkLabelStellbefehl;
        private System.Windows.Forms.TextBox textBoxStellbefehl;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.GroupBox groupBoxExt_ESTW;
        private System.Windows.Forms.CheckBox checkBoxIsAnbieteFeld;
        private System.Windows.Forms.GroupBox groupBoxExtZNGrpID;
        private System.Windows.Forms.LinkLabel linkLabelExtZNGrpID;
        private System.Windows.Forms.TextBox textBoxExtZNGrpID;
        private System.Windows.Forms.GroupBox groupBoxOwnESTWChangeDevice;
        private System.Windows.Forms.Button buttonGoto;
        private System.Windows.Forms.ListBox listBoxOwnESTWChangeDevice;
        private System.Windows.Forms.LinkLabel linkLabelIsAnbietefeld;
        private System.Windows.Forms.LinkLabel linkOwnESTWChangeDevice;
        private System.Windows.Forms.GroupBox groupBoxBoosterAbschaltung;
        private System.Windows.Forms.GroupBox groupBoxHWPort;
        private System.Windows.Forms.Button buttonGoto2;
        private System.Windows.Forms.LinkLabel linkLabelHWPort;
        private System.Windows.Forms.ListBox listBoxHWPort;
        private System.ComponentModel.IContainer components = null;

        public Zugnummerngruppe()
        {
            InitializeComponent();
        }

        public void Init(Form1 frmForm1)
        {
            m_frmForm1 = frmForm1;
        }

        /// <summary>
        /// Reloads the controls only when a different object reference arrives, so passing the same
        /// object again keeps unsaved edits in the boxes. Passing null just clears the reference
        /// and leaves the controls as they are.
        /// </summary>
        public void SetObjRef(IUniqueID obj)
        {
            bool bReload = (m_objRef != obj);

            if (obj != null)
            {
                m_objRef = obj as ESTWRootZNGruppe;
                if (bReload)
                {
                    GetValuesFromObj();
                }
            }
            else
            {
                m_objRef = null;
            }
        }

        /// <summary>
        /// Setting the flag also switches the Apply button, so the button state always matches the
        /// flag.
        /// </summary>
        public bool ValueChanged
        {
            get { return m_bValueChanged; }
            set
            {
                m_bValueChanged = value;
                if (m_bValueChanged)
                    buttonApply.Enabled = true;
                else
                    buttonApply.Enabled = false;
            }
        }

        /// <summary>
        /// Returns true only when there are edits, no panel-triggered refresh is running, and the
        /// user answers Yes; it writes nothing itself, and a No answer leaves the flag set.
        /// </summary>
        public bool CheckValueChanged()
        {
            bool bApplyReturn = false;
            if (ValueChanged && !m_bGuiUpdate)
            {
                if (MessageBox.Show("Änderungen übernehmen?", "Werte wurden geändert", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    bApplyReturn = true;
                }
            }
            return (bApplyReturn);
        }

        /// <summary>
        /// Fills every control from m_objRef, then validates, then clears ValueChanged. The clear
        /// comes after the assignments because setting Text and SelectedIndex fires the change
        /// handlers, which set the flag to true. Does nothing when m_objRef is null.
        /// </summary>
        private void GetValuesFromObj()
        {
            if (m_objRef != null)
            {
                textBoxName.Text = m_objRef.Name;
                textBoxStellbefehl.Text = m_objRef.Stellbefehl;

                // HWPort
                listBoxHWPort.Items.Clear();
                // Index 0 is always the "none" placeholder, so real ports start at index 1; every
                // check below uses "> 0" for a real selection, and SetValuesToObj stores null for
                // index 0.
                listBoxHWPort.Items.Add("[nicht vorhanden]");
                for (int i = 0, iCount = Form1.m_estwRoot.AllHWPorts.Length; i < iCount; i++)
                {
                    ESTWRootHWPortGruppe hWPort = Form1.m_estwRoot.AllHWPorts[i];
                    // Ports without an ID are not offered and so can never be selected here.
                    if (!string.IsNullOrEmpty(hWPort.ID))
                    {
                        listBoxHWPort.Items.Add("[" + hWPort.ID + "] " + hWPort.Name);
                    }
                }

                if (!string.IsNullOrEmpty(m_objRef.HWPort))
                {
                    // FindString matches the start of an entry, so the bracketed ID prefix finds
                    // the line "[ID] Name"; it returns -1 when no entry matches.
                    int idx = listBoxHWPort.FindString("[" + m_objRef.HWPort + "]");
                    if (listBoxHWPort.SelectedIndex > 0 && !m_objRef.IsUniqueHwPort(listBoxHWPort.SelectedItem.ToString().Substring(1, 6)))
                    {
                        listBoxHWPort.SelectedIndex = idx;
                        buttonGoto2.Enabled = false;
                    }
                    else if (idx > 0)
                    {

                        listBoxHWPort.SelectedIndex = idx;
                        buttonGoto2.Enabled = true;
                    }
                    else
                    {
                        // The stored port is not in the list, e.g. it was deleted. FindString gave
                        // -1 and nothing was selected after Items.Clear, so SelectedIndex stays -1
                        // and the check below reports "Auswahl fehlt".
                        buttonGoto2.Enabled = false;
                    }
                }
                else
                {
                    // No port stored: select the placeholder, which counts as a valid choice.
                    listBoxHWPort.SelectedIndex = 0;
                    buttonGoto2.Enabled = false;
                }
                // Validate
                if (listBoxHWPort.SelectedIndex == -1)
                {
                    errorProvider.SetError(listBoxHWPort, "Auswahl fehlt");
                }
                else if (listBoxHWPort.SelectedIndex > 0 && !m_objRef.IsUniqueHwPort(listBoxHWPort.SelectedItem.ToString().Substring(1, 6)))
                {
                    errorProvider.SetError(listBoxHWPort, "HWPort wird mehrfach verwendet");
                }
                else
                {
                    errorProvider.SetError(listBoxHWPort, "");
                }

                // Anbietefeld
                if (m_objRef.IsAnbietefeld)
                {
                    checkBoxIsAnbieteFeld.Checked = true;
                }
                else
                {
                    checkBoxIsAnbieteFeld.Checked = false;
                }

                // externe Zugnummern Gruppen ID
                if (m_objRef.ext_ZN_GruppeID != null)
                {
                    // Shows the stored external group ID; with no ext_ZN_GruppeID object the box
                    // is emptied.
                    textBoxExtZNGrpID.Text = m_objRef.ext_ZN_GruppeID.Value;
                }
                else
                {
                    textBoxExtZNGrpID.Text = "";
                }

                // eigene Stellwerksübergangsgruppe
                listBoxOwnESTWChangeDevice.Items.Clear();
                listBoxOwnESTWChangeDevice.Items.Add("[nicht vorhanden]");
                // The transition groups are listed only when ext_ZN_GruppeID exists; otherwise
                // only the placeholder is offered and selected.
                if (m_objRef.ext_ZN_GruppeID != null)
                {
                    for (int i = 0, iCount = Form1.m_estwRoot.AllFahrstrassengruppen.Length; i < iCount; i++)
                    {
                        ESTWRootFahrstrassengruppe so = Form1.m_estwRoot.AllFahrstrassengruppen[i];
                        // Only Fahrstrassengruppen of type Stellwerksuebergang are candidates.
                        if (so.Type == ESTWRootFahrstrassengruppeType.Stellwerksuebergang)
                        {
                            listBoxOwnESTWChangeDevice.Items.Add("[" + so.ID + "] " + so.Name);
                        }
                    }

                    if (!string.IsNullOrEmpty(m_objRef.ext_ZN_GruppeID.OwnESTWChangeDeviceID))
                    {
                        int idx = listBoxOwnESTWChangeDevice.FindString("[" + m_objRef.ext_ZN_GruppeID.OwnESTWChangeDeviceID + "]");
                        // idx 0 would be the placeholder, so only a match at 1 or above counts. An
                        // ID that is not found falls back to the placeholder, and the goto button
                        // is disabled.
                        if (idx > 0)
                        {
                            listBoxOwnESTWChangeDevice.SelectedIndex = idx;
                            buttonGoto.Enabled = true;
                        }
                        else
                        {
                            listBoxOwnESTWChangeDevice.SelectedIndex = 0;
                            buttonGoto.Enabled = false;
                        }
                    }
                    else
                    {
                        listBoxOwnESTWChangeDevice.SelectedIndex = 0;
                        buttonGoto.Enabled = false;
                    }
                }
                else
                {
                    listBoxOwnESTWChangeDevice.SelectedIndex = 0;
                    buttonGoto.Enabled = false;
                }

                // Validate
                if (m_objRef.IsAnbietefeld)
                {
                    // An Anbietefeld needs both an external group ID and a real transition group.
                    // Without the flag both errors are cleared, because the two fields are
                    // optional.
                    if (!string.IsNullOrEmpty(textBoxExtZNGrpID.Text))
                    {
                        errorProvider.SetError(textBoxExtZNGrpID, "");
                        if (listBoxOwnESTWChangeDevice.SelectedIndex > 0)
                        {
                            errorProvider.SetError(listBoxOwnESTWChangeDevice, "");
                        }
                        else
                        {
                            errorProvider.SetError(listBoxOwnESTWChangeDevice, "Auswahl fehlt");
                        }
                    }
                    else
                    {
                        errorProvider.SetError(textBoxExtZNGrpID, "Eingabewert fehlt");
                    }
                }
                else
                {
                    errorProvider.SetError(textBoxExtZNGrpID, "");
                    errorProvider.SetError(listBoxOwnESTWChangeDevice, "");
                }

                if (textBoxName.Text.Length == 0)
                {
                    errorProvider.SetError(this.textBoxName, "Eingabewert fehlt");
                }
                else
                {
                    if (!m_objRef.IsUniqueName(textBoxName.Text))
                    {
                        errorProvider.SetError(textBoxName, "Name ist nicht eindeutig");
                    }
                    else
                    {
                        errorProvider.SetError(textBoxName, "");
                    }
                }

                // "ZN" counts as missing because it is the prefill set at the end of this method.
                // The other tests run in order: upper case first, then uniqueness through
                // m_objRef.
                if (textBoxStellbefehl.Text.Length == 0 || textBoxStellbefehl.Text == "ZN")
                {
                    errorProvider.SetError(this.textBoxStellbefehl, "Eingabewert fehlt");
                }
                else
                {
                    if (textBoxStellbefehl.Text != textBoxStellbefehl.Text.ToUpper())
                    {
                        errorProvider.SetError(textBoxStellbefehl, "Nur Großschreibung für Stellbefehl erlaubt");
                    }
                    else
                    {
                        if (!m_objRef.IsUniqueStellbefehl(textBoxStellbefehl.Text))
                        {
                            errorProvider.SetError(textBoxStellbefehl, "Stellbefehl ist nicht eindeutig"); 
                        }
                        else
                        {
                            errorProvider.SetError(textBoxStellbefehl, "");
                        }
                    }
                }

                // Labels the main form's edit area with the kind of object being shown.
                m_frmForm1.labelEditObjectType.Text = "Spurgruppe Zugnummernfeld";
                ValueChanged = false;
                // Passes the same object to the track group view so both panels show it.
                Program.m_mainForm.spurGruppenAnsicht.SetObjRef(m_objRef);

                if (String.IsNullOrEmpty(textBoxStellbefehl.Text))
                {
                    // Runs after the checks above, so an empty Stellbefehl is shown as "ZN", which
                    // those checks already treat as missing.
                    textBoxStellbefehl.Text = "ZN";
                }
            }
        }

        /// <summary>
        /// Copies every control into m_objRef and marks the whole document as changed. The flag is
        /// cleared even when m_objRef is null. With bGuiUpdate true it also refreshes the main
        /// form's group list itself.
        /// </summary>
        public void SetValuesToObj(bool bGuiUpdate)
        {
            if (m_objRef != null)
            {
                Form1.EstwChanged = true;
                m_objRef.Name = textBoxName.Text;

                // An ID is created only once, on the first save of an object that has none; later
                // saves keep it.
                if (m_objRef.ID == null)
                {
                    m_objRef.ID = m_objRef.CreateZugnummernId();
                }

                m_objRef.Stellbefehl = textBoxStellbefehl.Text;

                // HWPort
                if (listBoxHWPort.SelectedIndex > 0)
                {
                    // Entries read "[ID] Name", and Substring(1, 6) takes the six characters after
                    // the bracket. For example, "[AB12CD] Port" gives "AB12CD".
                    string selectedHWPort = listBoxHWPort.SelectedItem.ToString();
                    m_objRef.HWPort = selectedHWPort.Substring(1, 6);
                }
                else
                {
                    // Placeholder or no selection: the object keeps no port.
                    m_objRef.HWPort = null;
                }

                // Anbietefeld
                m_objRef.IsAnbietefeld = checkBoxIsAnbieteFeld.Checked;

                // externe Zugnummern Gruppen ID
                if (!string.IsNullOrEmpty(textBoxExtZNGrpID.Text) || listBoxOwnESTWChangeDevice.SelectedIndex > 0)
                {
                    // The external ID object is created on demand, and Value is copied even when
                    // empty if only a transition group is chosen.
                    if (m_objRef.ext_ZN_GruppeID == null) { m_objRef.ext_ZN_GruppeID = new ESTWRootZNGruppeExt_ZN_GruppeID(); }
                    m_objRef.ext_ZN_GruppeID.Value = textBoxExtZNGrpID.Text;

                    if (listBoxOwnESTWChangeDevice.SelectedIndex > 0)
                    {
                        string selectedAbzweigendeHWPorts = listBoxOwnESTWChangeDevice.SelectedItem.ToString();
                        // Takes the four characters after "[" as the transition group ID, e.g.
                        // "[AB12] Name" gives "AB12".
                        m_objRef.ext_ZN_GruppeID.OwnESTWChangeDeviceID = selectedAbzweigendeHWPorts.Substring(1, 4);
                    }
                    else
                    {
                        m_objRef.ext_ZN_GruppeID.OwnESTWChangeDeviceID = "";
                    }
                }
                else
                {
                    // Even with no external data, an empty ext_ZN_GruppeID object is created, so
                    // after any save GetValuesFromObj lists the transition groups for this object.
                    if (m_objRef.ext_ZN_GruppeID == null) { m_objRef.ext_ZN_GruppeID = new ESTWRootZNGruppeExt_ZN_GruppeID(); }
                    m_objRef.ext_ZN_GruppeID.Value = "";
                    m_objRef.ext_ZN_GruppeID.OwnESTWChangeDeviceID = "";
                }

                if (bGuiUpdate)
                {
                    // The flag keeps CheckValueChanged from prompting while the list is rebuilt.
                    m_bGuiUpdate = true;
                    m_frmForm1.UpdateZugnummerngruppen();
                    m_bGuiUpdate = false;
                }

                if (m_objRef != null)
                {
                    // Checked after the ID may have been created above; the error is attached to
                    // the Name box because the ID has no control of its own.
                    if (!m_objRef.IsUniqueID())
                    {
                        errorProvider.SetError(textBoxName, "ID ist nicht eindeutig");
                    }
                }
            }
            ValueChanged = false;
        }

        /// <summary>
        /// Repeats the name rules from GetValuesFromObj on each keystroke: empty gives "Eingabewert
        /// fehlt", a duplicate gives "Name ist nicht eindeutig", otherwise the error is cleared.
        /// </summary>
        private void textBoxName_TextChanged(object sender, EventArgs e)
        {
            ValueChanged = true;

            if (textBoxName.Text.Length == 0)
            {
                errorProvider.SetError(this.textBoxName, "Eingabewert fehlt");
            }
            else
            {
                if (!m_objRef.IsUniqueName(textBoxName.Text))
                {
                    errorProvider.SetError(textBoxName, "Name ist nicht eindeutig");
                }
                else
                {
                    errorProvider.SetError(textBoxName, "");
                }
            }
        }

        /// <summary>
        /// Same Stellbefehl rules and order as in GetValuesFromObj: empty or "ZN", then not upper
        /// case, then not unique.
        /// </summary>
        private void textBoxStellbefehl_TextChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
            if (textBoxStellbefehl.Text.Length == 0 || textBoxStellbefehl.Text == "ZN")
            {
                errorProvider.SetError(this.textBoxStellbefehl, "Eingabewert fehlt");
            }
            else
            {
                if (textBoxStellbefehl.Text != textBoxStellbefehl.Text.ToUpper())
                {
                    errorProvider.SetError(textBoxStellbefehl, "Nur Großschreibung für Stellbefehl erlaubt");
                }
                else
                {
                    if (!m_objRef.IsUniqueStellbefehl(textBoxStellbefehl.Text))
                    {
                        errorProvider.SetError(textBoxStellbefehl, "Stellbefehl ist nicht eindeutig");
                    }
                    else
                    {
                        errorProvider.SetError(textBoxStellbefehl, "");
                    }
                }
            }
        }

        /// <summary>
        /// Opens a non-modal help window for the "Name" topic; each click opens a new window.
        /// </summary>
        private void linkLabelName_Click(object sender, EventArgs e)
        {
            HelpDialog helpDialog = new HelpDialog(typeof(Zugnummerngruppe), "Name");
            helpDialog.Show(this);
        }

        private void linkLabelStellbefehl_Click(object sender, EventArgs e)
        {
            HelpDialog helpDialog = new HelpDialog(typeof(Zugnummerngruppe), "Stellbefehl");
            helpDialog.Show(this);
        }

        /// <summary>
        /// Writes with false so the refresh happens only once, here, inside the m_bGuiUpdate guard.
        /// </summary>
        private void buttonApply_Click(object sender, EventArgs e)
        {
            SetValuesToObj(false);
            m_bGuiUpdate = true;
            m_frmForm1.UpdateZugnummerngruppen();
            m_bGuiUpdate = false;
        }

        /// <summary>
        /// Discards edits by reloading the controls from the unchanged object, which also clears
        /// ValueChanged.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            GetValuesFromObj();
            m_bGuiUpdate = true;
            m_frmForm1.UpdateZugnummerngruppen();
            m_bGuiUpdate = false;
        }

        /// <summary>
        /// Setting e.Cancel keeps the focus in the box until only the allowed characters remain. An
        /// empty box passes, because the pattern uses "*"; emptiness is reported by the TextChanged
        /// checks instead.
        /// </summary>
        private void ValidatingEditfelder(object sender, CancelEventArgs e)
        {
            if (m_ValidateInputs.IsMatch(((TextBox)sender).Text) == false)
            {
                MessageBox.Show(this, "Es sind nur folgende Zeichen erlaubt 0-9 A-Z a-z und das _ Zeichen!!!", "Ungültige Zeichen", MessageBoxButtons.OK);
                e.Cancel = true;
            }
        }

        // Feld auf Buchstaben
        private void ValidatingEditfelderGr(object sender, CancelEventArgs e)
        {
            // Wired to the Stellbefehl box; the box already converts typed letters to upper case,
            // and this check also rejects any other character outside 0-9, A-Z and _.
            if (m_ValidateInputsGr.IsMatch(((TextBox)sender).Text) == false)
            {
                MessageBox.Show(this, "Es sind nur folgende Zeichen erlaubt 0-9 A-Z und das _ Zeichen!!!", "Ungültige Zeichen", MessageBoxButtons.OK);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Only marks the panel as changed; the Anbietefeld checks run again when the object is
        /// loaded.
        /// </summary>
        private void checkBoxIsAnbieteFeld_CheckedChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
        }

        private void linkLabelIsAnbietefeld_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog helpDialog = new HelpDialog(typeof(Zugnummerngruppe), "IsAnbietefeld");
            helpDialog.Show(this);
        }

        private void linkLabelExtZNGrpID_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog helpDialog = new HelpDialog(typeof(Zugnummerngruppe), "ExtZNGrpID");
            helpDialog.Show(this);
        }

        private void linkOwnESTWChangeDevice_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog helpDialog = new HelpDialog(typeof(Zugnummerngruppe), "ESTWChangeDevice");
            helpDialog.Show(this);
        }

        /// <summary>
        /// An empty box is allowed. Otherwise the text must be five characters starting with "ZN":
        /// "ZN012" passes, while "ZN12" (four characters) or "AB012" gets the error.
        /// </summary>
        private void textBoxExtZNGrpID_TextChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
            if (textBoxExtZNGrpID.Text.Length == 0)
            {
                errorProvider.SetError(textBoxExtZNGrpID, "");
            }
            else
            {
                if (textBoxExtZNGrpID.Text.Length != 5 || textBoxExtZNGrpID.Text.Substring(0, 2) != "ZN")
                {
                    errorProvider.SetError(textBoxExtZNGrpID, "ID ungültig. ZNnnn erwartet. n = 0-9");
                }
                else
                {
                    errorProvider.SetError(textBoxExtZNGrpID, "");
                }
            }
        }

        /// <summary>
        /// Blocks leaving the box while it holds characters other than digits, Z and N; the box
        /// turns typed letters into upper case first.
        /// </summary>
        private void textBoxExtZNGrpID_Validating(object sender, CancelEventArgs e)
        {
            if (m_validateInputsId.IsMatch(((TextBox)sender).Text) == false)
            {
                MessageBox.Show(this, "Es sind nur folgende Zeichen erlaubt ZN 0-9 0-9 0-9", "Ungültige Zeichen", MessageBoxButtons.OK);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Any selection, including the placeholder at index 0, clears the error and enables the
        /// goto button; only -1 (nothing selected) reports "Auswahl fehlt".
        /// </summary>
        private void listBoxOwnESTWChangeDevice_SelectedValueChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
            if (listBoxOwnESTWChangeDevice.SelectedIndex >= 0)
            {
                errorProvider.SetError(listBoxOwnESTWChangeDevice, "");
                buttonGoto.Enabled = true;
            }
            else
            {
                errorProvider.SetError(listBoxOwnESTWChangeDevice, "Auswahl fehlt");
                buttonGoto.Enabled = false;
            }
        }

        /// <summary>
        /// Takes the text between "[" and the first "]": for "[AB12] Name", IndexOf gives 5 and
        /// Substring(1, 4) gives "AB12". Assumes an item is selected.
        /// </summary>
        private void buttonGoto_Click(object sender, EventArgs e)
        {
            string selected = listBoxOwnESTWChangeDevice.SelectedItem.ToString();
            int endIndex = selected.IndexOf("]");
            m_frmForm1.SelectTreeView(selected.Substring(1, endIndex - 1));
        }

        /// <summary>
        /// Swaps the button image so the disabled state is visible.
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
        /// Same three-way check as in GetValuesFromObj, but the goto button follows it: enabled for
        /// the placeholder or a unique port, disabled for no selection or a port used more than
        /// once.
        /// </summary>
        private void listBoxHWPort_SelectedValueChanged(object sender, EventArgs e)
        {
            ValueChanged = true;

            // Validate
            if (listBoxHWPort.SelectedIndex == -1)
            {
                errorProvider.SetError(listBoxHWPort, "Auswahl fehlt");
                buttonGoto2.Enabled = false;
            }
            else if (listBoxHWPort.SelectedIndex > 0 && !m_objRef.IsUniqueHwPort(listBoxHWPort.SelectedItem.ToString().Substring(1, 6)))
            {
                errorProvider.SetError(listBoxHWPort, "HWPort wird mehrfach verwendet");
                buttonGoto2.Enabled = false;
            }
            else
            {
                errorProvider.SetError(listBoxHWPort, "");
                buttonGoto2.Enabled = true;
            }
        }

        /// <summary>
        /// Extracts the port ID up to the first "]" and lets the main form select it in its tree.
        /// </summary>
        private void buttonGoto2_Click(object sender, EventArgs e)
        {
            string selected = listBoxHWPort.SelectedItem.ToString();
            int endIndex = selected.IndexOf("]");
            m_frmForm1.SelectTreeView(selected.Substring(1, endIndex - 1));
        }

        private void linkLabelHWPort_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog helpDialog = new HelpDialog(typeof(Zugnummerngruppe), "HWPort");
            helpDialog.Show(this);
        }

        /// <summary>
        /// Shows the disabled image whenever the port goto button is turned off.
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

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Disposes the designer container, which holds the ErrorProvider, and then the base
        /// control.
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
        /// Creates the child controls, applies their layout, wires every event handler used above,
        /// and sets the first "Eingabewert fehlt" marks before any object is loaded.
        /// </summary>
        private void InitializeComponent()
        {

            this.components = new System.ComponentModel.Container();
            this.linkOwnESTWChangeDevice = new System.Windows.Forms.LinkLabel();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.textBoxStellbefehl = new System.Windows.Forms.TextBox();
            this.groupBoxName = new System.Windows.Forms.GroupBox();
            this.linkLabelName = new System.Windows.Forms.LinkLabel();
            this.groupBoxStellbefehl = new System.Windows.Forms.GroupBox();
            this.linkLabelStellbefehl = new System.Windows.Forms.LinkLabel();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.groupBoxExt_ESTW = new System.Windows.Forms.GroupBox();
            this.linkLabelIsAnbietefeld = new System.Windows.Forms.LinkLabel();
            this.groupBoxOwnESTWChangeDevice = new System.Windows.Forms.GroupBox();
            this.buttonGoto = new System.Windows.Forms.Button();
            this.listBoxOwnESTWChangeDevice = new System.Windows.Forms.ListBox();
            this.groupBoxExtZNGrpID = new System.Windows.Forms.GroupBox();
            this.linkLabelExtZNGrpID = new System.Windows.Forms.LinkLabel();
            this.textBoxExtZNGrpID = new System.Windows.Forms.TextBox();
            this.checkBoxIsAnbieteFeld = new System.Windows.Forms.CheckBox();
            this.groupBoxBoosterAbschaltung = new System.Windows.Forms.GroupBox();
            this.groupBoxHWPort = new System.Windows.Forms.GroupBox();
            this.buttonGoto2 = new System.Windows.Forms.Button();
            this.linkLabelHWPort = new System.Windows.Forms.LinkLabel();
            this.listBoxHWPort = new System.Windows.Forms.ListBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBoxName.SuspendLayout();
            this.groupBoxStellbefehl.SuspendLayout();
            this.groupBoxExt_ESTW.SuspendLayout();
            this.groupBoxOwnESTWChangeDevice.SuspendLayout();
            this.groupBoxExtZNGrpID.SuspendLayout();
            this.groupBoxBoosterAbschaltung.SuspendLayout();
            this.groupBoxHWPort.SuspendLayout();
            this.SuspendLayout();
            // 
            // linkOwnESTWChangeDevice
            // 
            this.linkOwnESTWChangeDevice.AutoSize = true;
            this.linkOwnESTWChangeDevice.Location = new System.Drawing.Point(180, 51);
            this.linkOwnESTWChangeDevice.Name = "linkOwnESTWChangeDevice";
            this.linkOwnESTWChangeDevice.Size = new System.Drawing.Size(138, 13);
            this.linkOwnESTWChangeDevice.TabIndex = 1;
            this.linkOwnESTWChangeDevice.TabStop = true;
            this.linkOwnESTWChangeDevice.Text = "Stellwerksübergangsgruppe";
            this.linkOwnESTWChangeDevice.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkOwnESTWChangeDevice_LinkClicked);
            // 
            // errorProvider
            // 
            this.errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider.ContainerControl = this;
            // 
            // textBoxName
            // 
            this.textBoxName.AcceptsReturn = true;
            this.textBoxName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.errorProvider.SetError(this.textBoxName, "Eingabewert fehlt");
            this.textBoxName.Location = new System.Drawing.Point(6, 20);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(80, 20);
            this.textBoxName.TabIndex = 0;
            this.textBoxName.TextChanged += new System.EventHandler(this.textBoxName_TextChanged);
            this.textBoxName.Validating += new System.ComponentModel.CancelEventHandler(this.ValidatingEditfelder);
            // 
            // textBoxStellbefehl
            // 
            this.textBoxStellbefehl.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.errorProvider.SetError(this.textBoxStellbefehl, "Eingabewert fehlt");
            this.textBoxStellbefehl.Location = new System.Drawing.Point(6, 20);
            this.textBoxStellbefehl.Name = "textBoxStellbefehl";
            this.textBoxStellbefehl.Size = new System.Drawing.Size(80, 20);
            this.textBoxStellbefehl.TabIndex = 0;
            this.textBoxStellbefehl.TextChanged += new System.EventHandler(this.textBoxStellbefehl_TextChanged);
            this.textBoxStellbefehl.Validating += new System.ComponentModel.CancelEventHandler(this.ValidatingEditfelderGr);
            // 
            // groupBoxName
            // 
            this.groupBoxName.Controls.Add(this.linkLabelName);
            this.groupBoxName.Controls.Add(this.textBoxName);
            this.groupBoxName.Location = new System.Drawing.Point(3, 3);
            this.groupBoxName.Name = "groupBoxName";
            this.groupBoxName.Size = new System.Drawing.Size(157, 45);
            this.groupBoxName.TabIndex = 13;
            this.groupBoxName.TabStop = false;
            this.groupBoxName.Text = "Name";
            // 
            // linkLabelName
            // 
            this.linkLabelName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.linkLabelName.AutoSize = true;
            this.linkLabelName.Location = new System.Drawing.Point(110, 23);
            this.linkLabelName.Name = "linkLabelName";
            this.linkLabelName.Size = new System.Drawing.Size(35, 13);
            this.linkLabelName.TabIndex = 1;
            this.linkLabelName.TabStop = true;
            this.linkLabelName.Text = "Name";
            this.linkLabelName.Click += new System.EventHandler(this.linkLabelName_Click);
            // 
            // groupBoxStellbefehl
            // 
            this.groupBoxStellbefehl.Controls.Add(this.linkLabelStellbefehl);
            this.groupBoxStellbefehl.Controls.Add(this.textBoxStellbefehl);
            this.groupBoxStellbefehl.Location = new System.Drawing.Point(169, 3);
            this.groupBoxStellbefehl.Name = "groupBoxStellbefehl";
            this.groupBoxStellbefehl.Size = new System.Drawing.Size(178, 45);
            this.groupBoxStellbefehl.TabIndex = 14;
            this.groupBoxStellbefehl.TabStop = false;
            this.groupBoxStellbefehl.Text = "Stellbefehl";
            // 
            // linkLabelStellbefehl
            // 
            this.linkLabelStellbefehl.AutoSize = true;
            this.linkLabelStellbefehl.Location = new System.Drawing.Point(112, 23);
            this.linkLabelStellbefehl.Name = "linkLabelStellbefehl";
            this.linkLabelStellbefehl.Size = new System.Drawing.Size(56, 13);
            this.linkLabelStellbefehl.TabIndex = 1;
            this.linkLabelStellbefehl.TabStop = true;
            this.linkLabelStellbefehl.Text = "Stellbefehl";
            this.linkLabelStellbefehl.Click += new System.EventHandler(this.linkLabelStellbefehl_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.BackColor = System.Drawing.SystemColors.Control;
            this.buttonCancel.Location = new System.Drawing.Point(621, 41);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(94, 23);
            this.buttonCancel.TabIndex = 16;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = false;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonApply
            // 
            this.buttonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonApply.BackColor = System.Drawing.SystemColors.Control;
            this.buttonApply.Enabled = false;
            this.buttonApply.Location = new System.Drawing.Point(621, 6);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(94, 23);
            this.buttonApply.TabIndex = 15;
            this.buttonApply.Text = "Übernehmen";
            this.buttonApply.UseVisualStyleBackColor = false;
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // groupBoxExt_ESTW
            // 
            this.groupBoxExt_ESTW.Controls.Add(this.linkLabelIsAnbietefeld);
            this.groupBoxExt_ESTW.Controls.Add(this.groupBoxOwnESTWChangeDevice);
            this.groupBoxExt_ESTW.Controls.Add(this.groupBoxExtZNGrpID);
            this.groupBoxExt_ESTW.Controls.Add(this.checkBoxIsAnbieteFeld);
            this.groupBoxExt_ESTW.Location = new System.Drawing.Point(3, 49);
            this.groupBoxExt_ESTW.Name = "groupBoxExt_ESTW";
            this.groupBoxExt_ESTW.Size = new System.Drawing.Size(344, 213);
            this.groupBoxExt_ESTW.TabIndex = 17;
            this.groupBoxExt_ESTW.TabStop = false;
            this.groupBoxExt_ESTW.Text = "externe Stellwerk Kommunikation";
            // 
            // linkLabelIsAnbietefeld
            // 
            this.linkLabelIsAnbietefeld.AutoSize = true;
            this.linkLabelIsAnbietefeld.Location = new System.Drawing.Point(260, 21);
            this.linkLabelIsAnbietefeld.Name = "linkLabelIsAnbietefeld";
            this.linkLabelIsAnbietefeld.Size = new System.Drawing.Size(60, 13);
            this.linkLabelIsAnbietefeld.TabIndex = 1;
            this.linkLabelIsAnbietefeld.TabStop = true;
            this.linkLabelIsAnbietefeld.Text = "Anbietefeld";
            this.linkLabelIsAnbietefeld.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelIsAnbietefeld_LinkClicked);
            // 
            // groupBoxOwnESTWChangeDevice
            // 
            this.groupBoxOwnESTWChangeDevice.Controls.Add(this.buttonGoto);
            this.groupBoxOwnESTWChangeDevice.Controls.Add(this.linkOwnESTWChangeDevice);
            this.groupBoxOwnESTWChangeDevice.Controls.Add(this.listBoxOwnESTWChangeDevice);
            this.groupBoxOwnESTWChangeDevice.Location = new System.Drawing.Point(7, 94);
            this.groupBoxOwnESTWChangeDevice.Name = "groupBoxOwnESTWChangeDevice";
            this.groupBoxOwnESTWChangeDevice.Size = new System.Drawing.Size(327, 113);
            this.groupBoxOwnESTWChangeDevice.TabIndex = 4;
            this.groupBoxOwnESTWChangeDevice.TabStop = false;
            this.groupBoxOwnESTWChangeDevice.Text = "Eigene Stellwerksübergangsgruppe";
            // 
            // buttonGoto
            // 
            this.buttonGoto.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonGoto.BackColor = System.Drawing.SystemColors.Control;
            this.buttonGoto.BackgroundImage = global::ESTWSpurplanEditor.Properties.Resources.GoLtrHS;
            this.buttonGoto.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonGoto.Location = new System.Drawing.Point(220, 19);
            this.buttonGoto.Name = "buttonGoto";
            this.buttonGoto.Size = new System.Drawing.Size(25, 20);
            this.buttonGoto.TabIndex = 6;
            this.buttonGoto.UseVisualStyleBackColor = false;
            this.buttonGoto.EnabledChanged += new System.EventHandler(this.buttonGoto_EnabledChanged);
            this.buttonGoto.Click += new System.EventHandler(this.buttonGoto_Click);
            // 
            // listBoxOwnESTWChangeDevice
            // 
            this.listBoxOwnESTWChangeDevice.FormattingEnabled = true;
            this.listBoxOwnESTWChangeDevice.HorizontalScrollbar = true;
            this.listBoxOwnESTWChangeDevice.Location = new System.Drawing.Point(5, 19);
            this.listBoxOwnESTWChangeDevice.Name = "listBoxOwnESTWChangeDevice";
            this.listBoxOwnESTWChangeDevice.Size = new System.Drawing.Size(135, 82);
            this.listBoxOwnESTWChangeDevice.TabIndex = 0;
            this.listBoxOwnESTWChangeDevice.SelectedValueChanged += new System.EventHandler(this.listBoxOwnESTWChangeDevice_SelectedValueChanged);
            // 
            // groupBoxExtZNGrpID
            // 
            this.groupBoxExtZNGrpID.Controls.Add(this.linkLabelExtZNGrpID);
            this.groupBoxExtZNGrpID.Controls.Add(this.textBoxExtZNGrpID);
            this.groupBoxExtZNGrpID.Location = new System.Drawing.Point(7, 43);
            this.groupBoxExtZNGrpID.Name = "groupBoxExtZNGrpID";
            this.groupBoxExtZNGrpID.Size = new System.Drawing.Size(327, 45);
            this.groupBoxExtZNGrpID.TabIndex = 1;
            this.groupBoxExtZNGrpID.TabStop = false;
            this.groupBoxExtZNGrpID.Text = "Externe Zugnummern GruppenID";
            // 
            // linkLabelExtZNGrpID
            // 
            this.linkLabelExtZNGrpID.AutoSize = true;
            this.linkLabelExtZNGrpID.Location = new System.Drawing.Point(253, 22);
            this.linkLabelExtZNGrpID.Name = "linkLabelExtZNGrpID";
            this.linkLabelExtZNGrpID.Size = new System.Drawing.Size(65, 13);
            this.linkLabelExtZNGrpID.TabIndex = 1;
            this.linkLabelExtZNGrpID.TabStop = true;
            this.linkLabelExtZNGrpID.Text = "ExtZNGrpID";
            this.linkLabelExtZNGrpID.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelExtZNGrpID_LinkClicked);
            // 
            // textBoxExtZNGrpID
            // 
            this.textBoxExtZNGrpID.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBoxExtZNGrpID.Location = new System.Drawing.Point(6, 19);
            this.textBoxExtZNGrpID.Name = "textBoxExtZNGrpID";
            this.textBoxExtZNGrpID.Size = new System.Drawing.Size(48, 20);
            this.textBoxExtZNGrpID.TabIndex = 0;
            this.textBoxExtZNGrpID.TextChanged += new System.EventHandler(this.textBoxExtZNGrpID_TextChanged);
            this.textBoxExtZNGrpID.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxExtZNGrpID_Validating);
            // 
            // checkBoxIsAnbieteFeld
            // 
            this.checkBoxIsAnbieteFeld.AutoSize = true;
            this.checkBoxIsAnbieteFeld.Location = new System.Drawing.Point(14, 20);
            this.checkBoxIsAnbieteFeld.Name = "checkBoxIsAnbieteFeld";
            this.checkBoxIsAnbieteFeld.Size = new System.Drawing.Size(158, 17);
            this.checkBoxIsAnbieteFeld.TabIndex = 0;
            this.checkBoxIsAnbieteFeld.Text = "Verwendung als Anbietefeld";
            this.checkBoxIsAnbieteFeld.UseVisualStyleBackColor = true;
            this.checkBoxIsAnbieteFeld.CheckedChanged += new System.EventHandler(this.checkBoxIsAnbieteFeld_CheckedChanged);
            // 
            // groupBoxBoosterAbschaltung
            // 
            this.groupBoxBoosterAbschaltung.Controls.Add(this.groupBoxHWPort);
            this.groupBoxBoosterAbschaltung.Location = new System.Drawing.Point(353, 92);
            this.groupBoxBoosterAbschaltung.Name = "groupBoxBoosterAbschaltung";
            this.groupBoxBoosterAbschaltung.Size = new System.Drawing.Size(362, 170);
            this.groupBoxBoosterAbschaltung.TabIndex = 18;
            this.groupBoxBoosterAbschaltung.TabStop = false;
            this.groupBoxBoosterAbschaltung.Text = "Booster Abschaltung mit 0F0F0 melden";
            // 
            // groupBoxHWPort
            // 
            this.groupBoxHWPort.Controls.Add(this.buttonGoto2);
            this.groupBoxHWPort.Controls.Add(this.linkLabelHWPort);
            this.groupBoxHWPort.Controls.Add(this.listBoxHWPort);
            this.groupBoxHWPort.Location = new System.Drawing.Point(6, 22);
            this.groupBoxHWPort.Name = "groupBoxHWPort";
            this.groupBoxHWPort.Size = new System.Drawing.Size(264, 134);
            this.groupBoxHWPort.TabIndex = 3;
            this.groupBoxHWPort.TabStop = false;
            this.groupBoxHWPort.Text = "Hardware Port";
            // 
            // buttonGoto2
            // 
            this.buttonGoto2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonGoto2.BackColor = System.Drawing.SystemColors.Control;
            this.buttonGoto2.BackgroundImage = global::ESTWSpurplanEditor.Properties.Resources.GoLtrHS;
            this.buttonGoto2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonGoto2.Location = new System.Drawing.Point(204, 33);
            this.buttonGoto2.Name = "buttonGoto2";
            this.buttonGoto2.Size = new System.Drawing.Size(25, 20);
            this.buttonGoto2.TabIndex = 5;
            this.buttonGoto2.UseVisualStyleBackColor = false;
            this.buttonGoto2.EnabledChanged += new System.EventHandler(this.buttonGoto2_EnabledChanged);
            this.buttonGoto2.Click += new System.EventHandler(this.buttonGoto2_Click);
            // 
            // linkLabelHWPort
            // 
            this.linkLabelHWPort.AutoSize = true;
            this.linkLabelHWPort.Location = new System.Drawing.Point(201, 66);
            this.linkLabelHWPort.Name = "linkLabelHWPort";
            this.linkLabelHWPort.Size = new System.Drawing.Size(45, 13);
            this.linkLabelHWPort.TabIndex = 1;
            this.linkLabelHWPort.TabStop = true;
            this.linkLabelHWPort.Text = "HWPort";
            this.linkLabelHWPort.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelHWPort_LinkClicked);
            // 
            // listBoxHWPort
            // 
            this.errorProvider.SetError(this.listBoxHWPort, "Eingabewert fehlt");
            this.listBoxHWPort.FormattingEnabled = true;
            this.listBoxHWPort.HorizontalScrollbar = true;
            this.listBoxHWPort.Location = new System.Drawing.Point(5, 19);
            this.listBoxHWPort.Name = "listBoxHWPort";
            this.listBoxHWPort.Size = new System.Drawing.Size(168, 108);
            this.listBoxHWPort.TabIndex = 0;
            this.listBoxHWPort.SelectedValueChanged += new System.EventHandler(this.listBoxHWPort_SelectedValueChanged);
            // 
            // Zugnummerngruppe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.groupBoxBoosterAbschaltung);
            this.Controls.Add(this.groupBoxExt_ESTW);
            this.Controls.Add(this.groupBoxName);
            this.Controls.Add(this.groupBoxStellbefehl);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonApply);
            this.Name = "Zugnummerngruppe";
            this.Size = new System.Drawing.Size(729, 385);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBoxName.ResumeLayout(false);
            this.groupBoxName.PerformLayout();
            this.groupBoxStellbefehl.ResumeLayout(false);
            this.groupBoxStellbefehl.PerformLayout();
            this.groupBoxExt_ESTW.ResumeLayout(false);
            this.groupBoxExt_ESTW.PerformLayout();
            this.groupBoxOwnESTWChangeDevice.ResumeLayout(false);
            this.groupBoxOwnESTWChangeDevice.PerformLayout();
            this.groupBoxExtZNGrpID.ResumeLayout(false);
            this.groupBoxExtZNGrpID.PerformLayout();
            this.groupBoxBoosterAbschaltung.ResumeLayout(false);
            this.groupBoxHWPort.ResumeLayout(false);
            this.groupBoxHWPort.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
