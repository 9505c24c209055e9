/*
 * Edits one permission group record (ESTWRootErlaubnisgruppe) in a user control. GetValuesFromObj
 * copies the record, plus the program-wide lists of track-clear groups and signal groups, into the
 * controls; SetValuesToObj writes the controls back into the record. Init must be called first,
 * because loading writes to a label on the stored Form1; SetObjRef then selects the record and
 * reloads the controls only when a different reference arrives. Every edit handler sets
 * ValueChanged, which enables the apply button, and re-runs the same field check that loading
 * performs, showing the result through the shared ErrorProvider. Apply writes back and refreshes
 * the group list on Form1, Cancel reloads from the record, and the m_bGuiUpdate flag keeps
 * CheckValueChanged from prompting during those refreshes.
 */
using System.Windows.Forms;

namespace ESTWSpurplanEditor
{
    public partial class Erlaubnisgruppe : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Record being edited; null when nothing is loaded or when the object passed to SetObjRef
        /// was of another type.
        /// </summary>
        private ESTWRootErlaubnisgruppe m_objRef = null;
        /// <summary>
        /// Main form set by Init; used for the object type label and for refreshing the group list
        /// after apply or cancel.
        /// </summary>
        private Form1 m_frmForm1 = null;
        /// <summary>
        /// Backing field of ValueChanged; true means the controls hold edits not yet written to
        /// m_objRef.
        /// </summary>
        private bool m_bValueChanged = false;
        /// <summary>
        /// True only while Form1.UpdateErlaubnisgruppen runs on behalf of this control, so
        /// CheckValueChanged stays silent during that refresh.
        /// </summary>
        private bool m_bGuiUpdate = false;

        public Erlaubnisgruppe()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Stores the main form. It has to run before any record is loaded, since GetValuesFromObj
        /// writes to its labelEditObjectType.
        /// </summary>
        public void Init(Form1 frmForm1)
        {
            m_frmForm1 = frmForm1;
        }

        /// <summary>
        /// Takes the record chosen elsewhere. A repeated call with the same reference leaves the
        /// controls and any pending edits untouched, while a new reference reloads everything.
        /// </summary>
        public void SetObjRef(IUniqueID obj)
        {
            // Compared before m_objRef is overwritten, so the check sees the previously loaded
            // record.
            bool newObj = !ReferenceEquals(m_objRef, obj);

            if (obj != null)
            {
                // The as cast yields null for any other IUniqueID type; GetValuesFromObj then does
                // nothing because of its own null check.
                m_objRef = obj as ESTWRootErlaubnisgruppe;

                if (newObj)
                {
                    GetValuesFromObj();
                }
            }
            else
            {
                // Clearing the reference does not clear the controls; they keep showing the last
                // record.
                m_objRef = null;
            }
        }

        /// <summary>
        /// Setting this also switches the apply button, so the button is enabled exactly when edits
        /// are pending. Every TextChanged, SelectedValueChanged and CheckedChanged handler sets it
        /// to true, and both loading and write-back reset it to false.
        /// </summary>
        public bool ValueChanged
        {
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
            get { return m_bValueChanged; }
        }

        /// <summary>
        /// Asks whether pending edits should be applied. Returns true only when edits are pending,
        /// no refresh from this control is running and the user answers Yes. In every other case it
        /// returns false without writing anything, and the caller decides what follows.
        /// </summary>
        public bool CheckValueChanged()
        {
            bool bContinue = false;

            if (ValueChanged && (!m_bGuiUpdate))
            {
                if (MessageBox.Show("Änderungen übernehmen?", "Werte wurden geändert",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    bContinue = true;
                }
            }

            return bContinue;
        }

        /// <summary>
        /// Any mix of digits, letters and underscore, including the empty string since the pattern
        /// uses *; used for the name box. Example: "Abc_1" matches, "Ab-1" does not.
        /// </summary>
        private readonly System.Text.RegularExpressions.Regex m_ValidateInputs = new System.Text.RegularExpressions.Regex("^[0-9A-Za-z_]*$");
        /// <summary>
        /// Same as above but with upper case letters only, for the command box and the external ID
        /// boxes: "ERL012" matches, "erl012" does not.
        /// </summary>
        private readonly System.Text.RegularExpressions.Regex m_ValidateInputsGr = new System.Text.RegularExpressions.Regex("^[0-9A-Z_]*$");
        /// <summary>
        /// Only hex digits and hyphens, in any order and count. It checks the characters, not the
        /// GUID layout; the layout is judged by IsValidGuid in the TextChanged handlers.
        /// </summary>
        private readonly System.Text.RegularExpressions.Regex m_validateGuid = new System.Text.RegularExpressions.Regex("^[0-9A-Fa-f-]*$");

        /// <summary>
        /// Record to controls. Fills every control from m_objRef, rebuilds both selection lists
        /// from Form1.m_estwRoot and sets the error icons with the same rules as the edit handlers.
        /// Setting the controls raises their change events, which set ValueChanged, so the flag is
        /// cleared only at the end.
        /// </summary>
        private void GetValuesFromObj()
        {
            if (m_objRef != null)
            {
                textBoxName.Text = m_objRef.Name;
                textBoxStellbefehl.Text = m_objRef.Stellbefehl;
                // Only the button that should be on is set; the two radio buttons share a group
                // box, so checking one unchecks the other.
                if (m_objRef.Bahnhofsblock)
                    radioButtonBhfBlock.Checked = m_objRef.Bahnhofsblock;
                if (!m_objRef.Bahnhofsblock)
                    radioButtonStreckenBlock.Checked = !m_objRef.Bahnhofsblock;

                // Any value other than the two directions leaves both buttons off, and the check
                // below then marks the pair as missing.
                if (m_objRef.OwnDrivePermission == Erlaubnistyp.inRichtung1)
                { radioButtonRichtung1.Checked = true; }
                else if (m_objRef.OwnDrivePermission == Erlaubnistyp.inRichtung2)
                { radioButtonRichtung2.Checked = true; }
                else
                { radioButtonRichtung1.Checked = false; radioButtonRichtung2.Checked = false; }

                // The error for the direction pair is always attached to the first button.
                if (radioButtonRichtung1.Checked == false && radioButtonRichtung2.Checked == false)
                {                    
                    errorProvider.SetError(radioButtonRichtung1, "Auswahl fehlt");
                }
                else
                {
                    errorProvider.SetError(radioButtonRichtung1, "");
                }

                int nIndex;
                int iMax;
                int i;

                // The list is rebuilt on each load, so it reflects the current set of track-clear
                // groups.
                listBoxGleisfreimeldung.Items.Clear();
                // Added to the emptied list, so this index is 0. The entry stands for no group and
                // is what SelectedValueChanged falls back to.
                m_nVhGfmIndex = listBoxGleisfreimeldung.Items.Add("[nicht vorhanden]");

                iMax = Form1.m_estwRoot.AllGleisfreimeldegruppen.Length;
                for (i = 0; i < iMax; i++)
                {
                    ESTWRootGleisfreimeldegruppe objGleisfreimeldegruppe = Form1.m_estwRoot.AllGleisfreimeldegruppen[i];
                    // Groups without an ID are not offered. Each entry reads "[ID] Name", the form
                    // that FindString and SetValuesToObj rely on.
                    if ((!string.IsNullOrEmpty(objGleisfreimeldegruppe.ID)))
                    {
                        listBoxGleisfreimeldung.Items.Add("[" + objGleisfreimeldegruppe.ID + "] " + objGleisfreimeldegruppe.Name);
                    }
                }
                if (m_objRef.EAGleisfreimeldung != null)
                {
                    if (m_objRef.EAGleisfreimeldung.Length != 0)
                    {
                        foreach (string strGleisFreiGrpId in m_objRef.EAGleisfreimeldung)
                        {
                            // FindString matches the start of an item. Because the search includes
                            // the closing bracket, "[AB]" cannot match an item for a longer ID
                            // such as "[ABC] ...".
                            nIndex = listBoxGleisfreimeldung.FindString("[" + strGleisFreiGrpId + "]");
                            // Requiring an index above 0 excludes both the no-match result -1 and
                            // the placeholder at index 0.
                            if (nIndex > 0)
                            {
                                listBoxGleisfreimeldung.SetSelected(nIndex, true);
                            }
                            else  // Gleisfreimeldergruppe nicht gefunden, dann [nicht vorhanden] setzen
                            {
                                // A stored ID that is not in the list causes the placeholder to be
                                // selected.
                                listBoxGleisfreimeldung.SelectedIndex = m_nVhGfmIndex;
                            }
                        }
                    }
                    else
                    {
                        // An empty stored array is shown the same way as a null one, with the
                        // placeholder selected.
                        listBoxGleisfreimeldung.SelectedIndex = m_nVhGfmIndex;
                    }
                }
                else
                {
                    listBoxGleisfreimeldung.SelectedIndex = m_nVhGfmIndex;
                }

                // Same rebuild for the signal list, with its own placeholder at index 0.
                listBoxSignalgruppe.Items.Clear();
                m_nVhSignalIndex = listBoxSignalgruppe.Items.Add("[nicht vorhanden]");

                iMax = Form1.m_estwRoot.AllSignalgruppen.Length;
                for (i = 0; i < iMax; i++)
                {
                    ESTWRootSignalgruppe objSignalgruppe = Form1.m_estwRoot.AllSignalgruppen[i];
                    // Only signal groups with an ID and one of the six listed types are offered.
                    // Any other type never appears in the list and so cannot be chosen for the
                    // stop check.
                    if ((!string.IsNullOrEmpty(objSignalgruppe.ID)) && ((objSignalgruppe.Type == ESTWRootSignalgruppeType.Hauptsignal) || (objSignalgruppe.Type == ESTWRootSignalgruppeType.Hauptsperrsignal) || (objSignalgruppe.Type == ESTWRootSignalgruppeType.HLSignal) || (objSignalgruppe.Type == ESTWRootSignalgruppeType.KSsignal) || (objSignalgruppe.Type == ESTWRootSignalgruppeType.Ersatzsignal)  || (objSignalgruppe.Type == ESTWRootSignalgruppeType.Vorsichtsignal)))
                    {
                        listBoxSignalgruppe.Items.Add("[" + objSignalgruppe.ID + "] " + objSignalgruppe.Name);
                    }
                }
                if (m_objRef.EASignalHalt != null)
                {
                    if (m_objRef.EASignalHalt.Length != 0)
                    {
                        foreach (string strSignalGruppenId in m_objRef.EASignalHalt)
                        {
                            nIndex = listBoxSignalgruppe.FindString("[" + strSignalGruppenId + "]");
                            if (nIndex > 0)
                            {
                                listBoxSignalgruppe.SetSelected(nIndex, true);
                            }
                            else  // Signalgruppe nicht gefunden, dann [nicht vorhanden] setzen
                            {
                                listBoxSignalgruppe.SelectedIndex = m_nVhSignalIndex;
                            }
                        }
                    }
                    else
                    {
                        listBoxSignalgruppe.SelectedIndex = m_nVhSignalIndex;
                    }
                }
                else
                {
                    listBoxSignalgruppe.SelectedIndex = m_nVhSignalIndex;
                }

                // The name must be non-empty and unique according to the record; the text box
                // handler applies the same order of checks.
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
                // A list counts as filled when anything is selected, the placeholder included.
                if (listBoxGleisfreimeldung.SelectedItems != null && listBoxGleisfreimeldung.SelectedItems.Count > 0)
                {
                    errorProvider.SetError(listBoxGleisfreimeldung, "");
                }
                else
                {
                    errorProvider.SetError(listBoxGleisfreimeldung, "Auswahl fehlt");
                }
                if (listBoxSignalgruppe.SelectedItems != null && listBoxSignalgruppe.SelectedItems.Count > 0)
                {
                    errorProvider.SetError(listBoxSignalgruppe, "");
                }
                else
                {
                    errorProvider.SetError(listBoxSignalgruppe, "Auswahl fehlt");
                }
                // The command is checked in order for missing, not all upper case, and not unique.
                // For example, "Ab" gets the upper case message before uniqueness is tested.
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
                // The first external connection is mandatory: when it is absent, both of its boxes
                // are marked as missing.
                if (m_objRef.EAext_STW_Verbindung != null)
                {
                    ESTWRootErlaubnisgruppeEAext_STW_Verbindung objESTWExternWeichenzweigung = m_objRef.EAext_STW_Verbindung;
                    textBoxExtErlaubnisGrp1ID.Text = objESTWExternWeichenzweigung.ext_ErlaubnisgruppenID;
                    // An ID passes only with length 6 and the prefix ERL. The remaining three
                    // characters are not tested here, only by the character filter when focus
                    // leaves the box. "ERL012" passes, "ERL12" fails on length and "ABC012" fails
                    // on prefix.
                    if (textBoxExtErlaubnisGrp1ID.Text.Length == 0)
                    {
                        errorProvider.SetError(textBoxExtErlaubnisGrp1ID, "Eingabewert fehlt");
                    }
                    else if (textBoxExtErlaubnisGrp1ID.Text.Length != 6)
                    {
                        errorProvider.SetError(textBoxExtErlaubnisGrp1ID, "ID ungültig. ERLnnn erwartet. n = 0-9");
                    }
                    else if (textBoxExtErlaubnisGrp1ID.Text.Substring(0, 3) != "ERL")
                    {
                        errorProvider.SetError(textBoxExtErlaubnisGrp1ID, "ID ungültig. ERLnnn erwartet. n = 0-9");
                    }
                    else
                    {
                        errorProvider.SetError(textBoxExtErlaubnisGrp1ID, "");
                    }
                    // The GUID box is filled from the connection's Value, and IsValidGuid on the
                    // record decides whether it is well formed.
                    textBoxExtStellwerk1GUID.Text = objESTWExternWeichenzweigung.Value;
                    if (textBoxExtStellwerk1GUID.Text.Length == 0)
                    {
                        errorProvider.SetError(textBoxExtStellwerk1GUID, "Eingabewert fehlt");
                    }
                    else if (!m_objRef.IsValidGuid(textBoxExtStellwerk1GUID.Text))
                    {
                        errorProvider.SetError(textBoxExtStellwerk1GUID, "Wert oder Format der GUID ungültig.");
                    }
                    else
                    {
                        errorProvider.SetError(textBoxExtStellwerk1GUID, "");
                    }
                }
                else
                {
                    // This pattern text stands for no GUID; SetValuesToObj treats it like an empty
                    // box.
                    textBoxExtStellwerk1GUID.Text = "XXXXXXXX-XXXX-XXXX-XXXX-XXXXXXXXXXXX";
                    textBoxExtErlaubnisGrp1ID.Text = "";
                    errorProvider.SetError(textBoxExtStellwerk1GUID, "Eingabewert fehlt");
                    errorProvider.SetError(textBoxExtErlaubnisGrp1ID, "Eingabewert fehlt");
                }

                // The second external connection is optional: when its ID box is empty and its
                // GUID box is empty or still shows the placeholder, no error is shown.
                if (m_objRef.EAext_STW_Verbindung2 != null)
                {
                    ESTWRootErlaubnisgruppeEAext_STW_Verbindung2 objESTWExternWeichenzweigung2 = m_objRef.EAext_STW_Verbindung2;
                    textBoxExtErlaubnisGrp2ID.Text = objESTWExternWeichenzweigung2.ext_ErlaubnisgruppenID;
                    if (textBoxExtErlaubnisGrp2ID.Text.Length == 0 && (textBoxExtStellwerk2GUID.Text.Length == 0 || textBoxExtStellwerk2GUID.Text == "XXXXXXXX-XXXX-XXXX-XXXX-XXXXXXXXXXXX"))
                    {
                        errorProvider.SetError(textBoxExtErlaubnisGrp2ID, "");
                    }
                    else if (textBoxExtErlaubnisGrp2ID.Text.Length != 6)
                    {
                        errorProvider.SetError(textBoxExtErlaubnisGrp2ID, "ID ungültig. ERLnnn erwartet. n = 0-9");
                    }
                    else if (textBoxExtErlaubnisGrp2ID.Text.Substring(0, 3) != "ERL")
                    {
                        errorProvider.SetError(textBoxExtErlaubnisGrp2ID, "ID ungültig. ERLnnn erwartet. n = 0-9");
                    }
                    else
                    {
                        errorProvider.SetError(textBoxExtErlaubnisGrp2ID, "");
                    }
                    textBoxExtStellwerk2GUID.Text = objESTWExternWeichenzweigung2.Value;
                    if (textBoxExtErlaubnisGrp2ID.Text.Length == 0 && (textBoxExtStellwerk2GUID.Text.Length == 0 || textBoxExtStellwerk2GUID.Text == "XXXXXXXX-XXXX-XXXX-XXXX-XXXXXXXXXXXX"))
                    {
                        errorProvider.SetError(textBoxExtStellwerk2GUID, "");
                    }
                    else if (!m_objRef.IsValidGuid(textBoxExtStellwerk2GUID.Text))
                    {
                        errorProvider.SetError(textBoxExtStellwerk2GUID, "Wert oder Format der GUID ungültig.");
                    }
                    else
                    {
                        errorProvider.SetError(textBoxExtStellwerk2GUID, "");
                    }
                }
                else
                {
                    // Without a second connection, both boxes are reset and cleared of errors,
                    // unlike the first connection.
                    textBoxExtStellwerk2GUID.Text = "XXXXXXXX-XXXX-XXXX-XXXX-XXXXXXXXXXXX";
                    textBoxExtErlaubnisGrp2ID.Text = "";
                    errorProvider.SetError(textBoxExtStellwerk2GUID, "");
                    errorProvider.SetError(textBoxExtErlaubnisGrp2ID, "");
                }
                // Tells the main form which kind of object is being edited.
                m_frmForm1.labelEditObjectType.Text = "Spurgruppe Erlaubnis";
                // Cleared last, after all the control assignments whose change events set it to
                // true. Moving this up would leave the apply button enabled right after loading.
                ValueChanged = false;

                // Hands the same record to the track group view on the main form, so that view
                // shows the group being edited.
                Program.m_mainForm.spurGruppenAnsicht.SetObjRef(m_objRef);
            }
        }

        //	Object-Gui -> Object-Data
        public void SetValuesToObj(bool bGuiUpdate)
        {
            // Controls to record. Skipped without a record, but ValueChanged is reset either way.
            if (m_objRef != null)
            {
                // Sets Form1.EstwChanged on every write-back, even when no field actually differs.
                Form1.EstwChanged = true;
                m_objRef.Name = textBoxName.Text;
                // An ID is generated only for a record that has none yet; an existing ID is never
                // replaced here.
                if (m_objRef.ID == null)
                {
                    m_objRef.ID = m_objRef.CreateErlaubnisId();
                }
                m_objRef.Stellbefehl = textBoxStellbefehl.Text;
                // If neither block button is checked, Bahnhofsblock keeps its previous value; the
                // same holds for the direction below.
                if (radioButtonBhfBlock.Checked)
                    m_objRef.Bahnhofsblock = true;
                if (radioButtonStreckenBlock.Checked)
                    m_objRef.Bahnhofsblock = false;

                if (radioButtonRichtung1.Checked)
                    m_objRef.OwnDrivePermission = Erlaubnistyp.inRichtung1;
                if (radioButtonRichtung2.Checked)
                    m_objRef.OwnDrivePermission = Erlaubnistyp.inRichtung2;

                // Selected items are turned back into the ID list stored on the record; when
                // nothing is selected, null is stored.
                if (listBoxGleisfreimeldung.SelectedItems != null && listBoxGleisfreimeldung.SelectedItems.Count > 0)
                {
                    System.Windows.Forms.ListBox.SelectedObjectCollection selectedItems = listBoxGleisfreimeldung.SelectedItems;
                    // Deselects the placeholder, found by its text "[nicht vorhanden]", so it does
                    // not end up in the stored list. The count is read afterwards, so choosing
                    // only the placeholder yields an empty array.
                    selectedItems.Remove(listBoxSignalgruppe.Items[0]);

                    string[] strListe = new string[selectedItems.Count];
                    int selectedItemsCount = selectedItems.Count;
                    for (int i = 0; i < selectedItemsCount; i++)
                    {
                        // Takes the four characters after the opening bracket, so IDs are expected
                        // to be exactly four characters long: "[AB12] Name" gives "AB12".
                        strListe[i] = ((string)selectedItems[i]).Substring(1, 4);
                    }
                    if ((strListe.Length == 1) && (strListe[0] == null))
                    {
                        m_objRef.EAGleisfreimeldung = null; // keine Auswahl getroffen
                    }
                    else
                    {
                        m_objRef.EAGleisfreimeldung = strListe;
                    }
                }
                else
                {
                    m_objRef.EAGleisfreimeldung = null;
                }

                // The signal list is written back with the same placeholder removal and
                // four-character ID extraction.
                if (listBoxSignalgruppe.SelectedItems != null && listBoxSignalgruppe.SelectedItems.Count > 0)
                {
                    System.Windows.Forms.ListBox.SelectedObjectCollection selectedItems = listBoxSignalgruppe.SelectedItems;
                    selectedItems.Remove(listBoxSignalgruppe.Items[0]);

                    string[] strListe = new string[selectedItems.Count];
                    int selectedItemsCount = selectedItems.Count;
                    for (int i = 0; i < selectedItemsCount; i++)
                    {
                        strListe[i] = ((string)selectedItems[i]).Substring(1, 4);
                    }
                    if ((strListe.Length == 1) && (strListe[0] == null))
                    {
                        m_objRef.EASignalHalt = null; // keine Auswahl getroffen
                    }
                    else
                    {
                        m_objRef.EASignalHalt = strListe;
                    }
                }
                else
                {
                    m_objRef.EASignalHalt = null;
                }

                // The connection object is created on demand, and each of its two fields is either
                // copied from its box or set to null.
                if (!string.IsNullOrEmpty(textBoxExtErlaubnisGrp1ID.Text))
                {
                    if (m_objRef.EAext_STW_Verbindung == null)
                    {
                        m_objRef.EAext_STW_Verbindung = new ESTWRootErlaubnisgruppeEAext_STW_Verbindung();
                    }
                    m_objRef.EAext_STW_Verbindung.ext_ErlaubnisgruppenID = textBoxExtErlaubnisGrp1ID.Text;
                }
                else
                {
                    if (m_objRef.EAext_STW_Verbindung == null)
                    {
                        m_objRef.EAext_STW_Verbindung = new ESTWRootErlaubnisgruppeEAext_STW_Verbindung();
                    }
                    m_objRef.EAext_STW_Verbindung.ext_ErlaubnisgruppenID = null;
                }
                // An empty box and the placeholder pattern both store null as the GUID.
                if (!string.IsNullOrEmpty(textBoxExtStellwerk1GUID.Text) && (textBoxExtStellwerk1GUID.Text != "XXXXXXXX-XXXX-XXXX-XXXX-XXXXXXXXXXXX"))
                {
                    if (m_objRef.EAext_STW_Verbindung == null)
                    {
                        m_objRef.EAext_STW_Verbindung = new ESTWRootErlaubnisgruppeEAext_STW_Verbindung();
                    }
                    m_objRef.EAext_STW_Verbindung.Value = textBoxExtStellwerk1GUID.Text;
                }
                else
                {
                    if (m_objRef.EAext_STW_Verbindung == null)
                    {
                        m_objRef.EAext_STW_Verbindung = new ESTWRootErlaubnisgruppeEAext_STW_Verbindung();
                    }
                    m_objRef.EAext_STW_Verbindung.Value = null;
                }

                // A connection whose ID and GUID are both null is removed, so an all-empty
                // connection is not kept on the record.
                if (m_objRef.EAext_STW_Verbindung.ext_ErlaubnisgruppenID == null && m_objRef.EAext_STW_Verbindung.Value == null)
                {
                    m_objRef.EAext_STW_Verbindung = null;
                }

                if (!string.IsNullOrEmpty(textBoxExtErlaubnisGrp2ID.Text))
                {
                    if (m_objRef.EAext_STW_Verbindung2 == null)
                    {
                        m_objRef.EAext_STW_Verbindung2 = new ESTWRootErlaubnisgruppeEAext_STW_Verbindung2();
                    }
                    m_objRef.EAext_STW_Verbindung2.ext_ErlaubnisgruppenID = textBoxExtErlaubnisGrp2ID.Text;
                }
                else
                {
                    if (m_objRef.EAext_STW_Verbindung2 == null)
                    {
                        m_objRef.EAext_STW_Verbindung2 = new ESTWRootErlaubnisgruppeEAext_STW_Verbindung2();
                    }
                    m_objRef.EAext_STW_Verbindung2.ext_ErlaubnisgruppenID = null;
                }
                if (!string.IsNullOrEmpty(textBoxExtStellwerk2GUID.Text) && (textBoxExtStellwerk2GUID.Text != "XXXXXXXX-XXXX-XXXX-XXXX-XXXXXXXXXXXX"))
                {
                    if (m_objRef.EAext_STW_Verbindung2 == null)
                    {
                        m_objRef.EAext_STW_Verbindung2 = new ESTWRootErlaubnisgruppeEAext_STW_Verbindung2();
                    }
                    m_objRef.EAext_STW_Verbindung2.Value = textBoxExtStellwerk2GUID.Text;
                }
                else
                {
                    if (m_objRef.EAext_STW_Verbindung2 == null)
                    {
                        m_objRef.EAext_STW_Verbindung2 = new ESTWRootErlaubnisgruppeEAext_STW_Verbindung2();
                    }
                    m_objRef.EAext_STW_Verbindung2.Value = null;
                }
                // Same removal rule for the second connection.
                if (m_objRef.EAext_STW_Verbindung2.ext_ErlaubnisgruppenID == null && m_objRef.EAext_STW_Verbindung2.Value == null)
                {
                    m_objRef.EAext_STW_Verbindung2 = null;
                }
                // With bGuiUpdate, the group list on Form1 is refreshed. m_bGuiUpdate is raised
                // around the call, so CheckValueChanged returns false instead of prompting during
                // the refresh.
                if (bGuiUpdate)
                {
                    m_bGuiUpdate = true;
                    m_frmForm1.UpdateErlaubnisgruppen();
                    m_bGuiUpdate = false;
                }
                // A duplicate ID is reported on the name box after any refresh, replacing whatever
                // error text the box showed before.
                if ((m_objRef != null) && !m_objRef.IsUniqueID())
                {
                    errorProvider.SetError(textBoxName, "ID ist nicht eindeutig");
                }
            }
            // Reset even when no record is loaded, which also disables the apply button.
            ValueChanged = false;
        }

        /// <summary>
        /// Repeats the name check from GetValuesFromObj on every change and marks the edit as
        /// pending.
        /// </summary>
        private void textBoxName_TextChanged(System.Object sender, System.EventArgs e)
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
        /// Same three-step command check as on load: missing, not upper case, not unique.
        /// </summary>
        private void textBoxStellbefehl_TextChanged(System.Object sender, System.EventArgs e)
        {
            ValueChanged = true;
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
        /// Same check as on load; an empty ID is an error because the first connection is
        /// mandatory.
        /// </summary>
        private void textBoxExtErlaubnisGrp1ID_TextChanged(object sender, System.EventArgs e)
        {
            ValueChanged = true;
            if (textBoxExtErlaubnisGrp1ID.Text.Length == 0)
            {
                errorProvider.SetError(textBoxExtErlaubnisGrp1ID, "Eingabewert fehlt");
            }
            else if (textBoxExtErlaubnisGrp1ID.Text.Length != 6)
            {
                errorProvider.SetError(textBoxExtErlaubnisGrp1ID, "ID ungültig. ERLnnn erwartet. n = 0-9");
            }
            else if (textBoxExtErlaubnisGrp1ID.Text.Substring(0, 3) != "ERL")
            {
                errorProvider.SetError(textBoxExtErlaubnisGrp1ID, "ID ungültig. ERLnnn erwartet. n = 0-9");
            }
            else
            {
                errorProvider.SetError(textBoxExtErlaubnisGrp1ID, "");
            }
        }

        /// <summary>
        /// An empty GUID is an error here; any other text, the placeholder included, goes to
        /// IsValidGuid.
        /// </summary>
        private void textBoxExtStellwerk1GUID_TextChanged(object sender, System.EventArgs e)
        {
            ValueChanged = true;
            if (textBoxExtStellwerk1GUID.Text.Length == 0)
            {
                errorProvider.SetError(textBoxExtStellwerk1GUID, "Eingabewert fehlt");
            }
            else if (!m_objRef.IsValidGuid(textBoxExtStellwerk1GUID.Text))
            {
                errorProvider.SetError(textBoxExtStellwerk1GUID, "Wert oder Format der GUID ungültig.");
            }
            else
            {
                errorProvider.SetError(textBoxExtStellwerk1GUID, "");
            }
        }

        /// <summary>
        /// Keeps the placeholder from being mixed with real signal groups, then updates the
        /// missing-selection error.
        /// </summary>
        private void listBoxSignalgruppe_SelectedValueChanged(object sender, System.EventArgs e)
        {
            ValueChanged = true;
            System.Windows.Forms.ListBox.SelectedObjectCollection selectedItems = listBoxSignalgruppe.SelectedItems;
            if (selectedItems != null)
            {
                // When more than one item is selected and the first one is the placeholder, the
                // selection is reduced to the placeholder alone. Example: with the placeholder
                // first and two groups also selected, only the placeholder stays selected. A lone
                // placeholder, or real groups without it, are kept as they are.
                if ((selectedItems.Count > 1) && ("[nicht vorhanden]".Equals(selectedItems[0])))
                {
                    listBoxSignalgruppe.SelectedItems.Clear();
                    listBoxSignalgruppe.SelectedIndex = m_nVhSignalIndex;
                }
            }
            if (listBoxSignalgruppe.SelectedItems != null && listBoxSignalgruppe.SelectedItems.Count > 0)
            {
                errorProvider.SetError(listBoxSignalgruppe, "");
            }
            else
            {
                errorProvider.SetError(listBoxSignalgruppe, "Auswahl fehlt");
            }
        }

        /// <summary>
        /// Same placeholder rule and error update for the track-clear list.
        /// </summary>
        private void listBoxGleisfreimeldung_SelectedValueChanged(object sender, System.EventArgs e)
        {
            ValueChanged = true;
            System.Windows.Forms.ListBox.SelectedObjectCollection selectedItems = listBoxGleisfreimeldung.SelectedItems;
            if (selectedItems != null)
            {
                if ((selectedItems.Count > 1) && ("[nicht vorhanden]".Equals(selectedItems[0])))
                {
                    listBoxGleisfreimeldung.SelectedItems.Clear();
                    listBoxGleisfreimeldung.SelectedIndex = m_nVhGfmIndex;

                }
            }
            if (listBoxGleisfreimeldung.SelectedItems != null && listBoxGleisfreimeldung.SelectedItems.Count > 0)
            {
                errorProvider.SetError(listBoxGleisfreimeldung, "");
            }
            else
            {
                errorProvider.SetError(listBoxGleisfreimeldung, "Auswahl fehlt");
            }
        }

        /// <summary>
        /// Opens a HelpDialog for the topic "Name", shown with this control as owner. The other
        /// link handlers differ only in the topic string.
        /// </summary>
        private void linkLabelName_Click(object sender, System.EventArgs e)
        {
            HelpDialog helpDialog = new HelpDialog(typeof(Erlaubnisgruppe), "Name");
            helpDialog.Show(this);
        }

        private void linkLabelStellbefehl_Click(object sender, System.EventArgs e)
        {
            HelpDialog helpDialog = new HelpDialog(typeof(Erlaubnisgruppe), "Stellbefehl");
            helpDialog.Show(this);
        }

        private void linkLabelSignalgruppe_Click(object sender, System.EventArgs e)
        {
            HelpDialog helpDialog = new HelpDialog(typeof(Erlaubnisgruppe), "Signal");
            helpDialog.Show(this);
        }

        private void linkLabelGleisfreimeldung_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog helpDialog = new HelpDialog(typeof(Erlaubnisgruppe), "Gleisfreimeldung");
            helpDialog.Show(this);
        }

        private void linkLabelExtErlaubnisGrp1ID_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog helpDialog = new HelpDialog(typeof(Erlaubnisgruppe), "ExtErlaubnisGrpID");
            helpDialog.Show(this);
        }

        private void linkLabelExtStellwerk1GUID_Click(object sender, System.EventArgs e)
        {
            HelpDialog helpDialog = new HelpDialog(typeof(Erlaubnisgruppe), "ExtStellwerkGUID");
            helpDialog.Show(this);
        }

        /// <summary>
        /// The link for the second external ID uses the same help topic as the first.
        /// </summary>
        private void linkLabelExtFahrstrGrp2ID_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog helpDialog = new HelpDialog(typeof(Erlaubnisgruppe), "ExtErlaubnisGrpID");
            helpDialog.Show(this);
        }

        private void linkLabelExtStellwerk2GUID_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog helpDialog = new HelpDialog(typeof(Erlaubnisgruppe), "ExtStellwerkGUID");
            helpDialog.Show(this);
        }

        /// <summary>
        /// Writes the controls to the record without the refresh inside SetValuesToObj, then
        /// refreshes the group list itself with m_bGuiUpdate raised.
        /// </summary>
        private void buttonApply_Click(object sender, System.EventArgs e)
        {
            SetValuesToObj(false);
            m_bGuiUpdate = true;
            m_frmForm1.UpdateErlaubnisgruppen();
            m_bGuiUpdate = false;
        }

        /// <summary>
        /// Discards edits by reloading from the record, which also resets ValueChanged, then
        /// refreshes the group list with prompting suppressed.
        /// </summary>
        private void buttonCancel_Click(object sender, System.EventArgs e)
        {
            GetValuesFromObj();
            m_bGuiUpdate = true;
            m_frmForm1.UpdateErlaubnisgruppen();
            m_bGuiUpdate = false;
        }

        /// <summary>
        /// Optional second ID: no error while both boxes of the second connection are empty;
        /// otherwise the ERLnnn length and prefix rule applies.
        /// </summary>
        private void textBoxExtErlaubnisGrp2ID_TextChanged(object sender, System.EventArgs e)
        {
            ValueChanged = true;
            if (textBoxExtErlaubnisGrp2ID.Text.Length == 0 && (textBoxExtStellwerk2GUID.Text.Length == 0 || textBoxExtStellwerk2GUID.Text == "XXXXXXXX-XXXX-XXXX-XXXX-XXXXXXXXXXXX"))
            {
                errorProvider.SetError(textBoxExtErlaubnisGrp2ID, "");
            }
            else if (textBoxExtErlaubnisGrp2ID.Text.Length != 6)
            {
                errorProvider.SetError(textBoxExtErlaubnisGrp2ID, "ID ungültig. ERLnnn erwartet. n = 0-9");
            }
            else if (textBoxExtErlaubnisGrp2ID.Text.Substring(0, 3) != "ERL")
            {
                errorProvider.SetError(textBoxExtErlaubnisGrp2ID, "ID ungültig. ERLnnn erwartet. n = 0-9");
            }
            else
            {
                errorProvider.SetError(textBoxExtErlaubnisGrp2ID, "");
            }
        }

        /// <summary>
        /// Optional second GUID: no error while both boxes of the second connection are empty;
        /// otherwise IsValidGuid decides. Each handler sets only its own box's error, so typing in
        /// one box does not refresh the other box's error.
        /// </summary>
        private void textBoxExtStellwerk2GUID_TextChanged(object sender, System.EventArgs e)
        {
            ValueChanged = true;
            if (textBoxExtErlaubnisGrp2ID.Text.Length == 0 && (textBoxExtStellwerk2GUID.Text.Length == 0 || textBoxExtStellwerk2GUID.Text == "XXXXXXXX-XXXX-XXXX-XXXX-XXXXXXXXXXXX"))
            {
                errorProvider.SetError(textBoxExtStellwerk2GUID, "");
            }
            else if (!m_objRef.IsValidGuid(textBoxExtStellwerk2GUID.Text))
            {
                errorProvider.SetError(textBoxExtStellwerk2GUID, "Wert oder Format der GUID ungültig.");
            }
            else
            {
                errorProvider.SetError(textBoxExtStellwerk2GUID, "");
            }

        }

        /// <summary>
        /// Runs when focus leaves the name box. On a character outside the pattern, it shows a
        /// message and sets Cancel, which keeps focus in the box until the text is corrected.
        /// </summary>
        private void ValidatingEditfelder(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!m_ValidateInputs.IsMatch(((System.Windows.Forms.Control)sender).Text))
            {
                MessageBox.Show(this, "Es sind nur folgende Zeichen erlaubt 0-9 A-Z a-z und das _ Zeichen!!!", "Ungültige Zeichen", MessageBoxButtons.OK);
                // Cancelling the Validating event is what keeps focus in the offending box.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Upper case variant for the command box and the external ID boxes; those boxes convert
        /// typed letters to upper case.
        /// </summary>
        private void ValidatingEditfelderGr(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!m_ValidateInputsGr.IsMatch(((System.Windows.Forms.Control)sender).Text))
            {
                MessageBox.Show(this, "Es sind nur folgende Zeichen erlaubt 0-9 A-Z und das _ Zeichen!!!", "Ungültige Zeichen", MessageBoxButtons.OK);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Character filter for both GUID boxes; the layout is checked separately by IsValidGuid.
        /// </summary>
        private void ValidatingGuiDfelder(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!m_validateGuid.IsMatch(((System.Windows.Forms.Control)sender).Text))
            {
                MessageBox.Show(this, "Es sind nur folgende Zeichen erlaubt 0-9 A-F a-f und das - Zeichen!!!", "Ungültige Zeichen", MessageBoxButtons.OK);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// The block choice only marks an edit. It has no error state, because loading always
        /// checks one of the two buttons.
        /// </summary>
        private void radioButtonBhfBlock_CheckedChanged(object sender, System.EventArgs e)
        {
            ValueChanged = true;
        }

        private void radioButtonStreckenBlock_CheckedChanged(object sender, System.EventArgs e)
        {
            ValueChanged = true;
        }

        private void linkLabelBhfBlock_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog helpDialog = new HelpDialog(typeof(Erlaubnisgruppe), "Blocktechnik");
            helpDialog.Show(this);
        }

        /// <summary>
        /// Either direction button rechecks the pair and puts the result on the first button, where
        /// GetValuesFromObj also puts it.
        /// </summary>
        private void radioButtonRichtung1_CheckedChanged(object sender, System.EventArgs e)
        {
            ValueChanged = true;
            if ((radioButtonRichtung1.Checked == false) && (radioButtonRichtung2.Checked == false))
            {
                errorProvider.SetError(radioButtonRichtung1, "Auswahl fehlt");
            }
            else
            {
                errorProvider.SetError(radioButtonRichtung1, "");
            }
        }

        /// <summary>
        /// Same pair check as for the first button, so the error clears no matter which direction
        /// is picked.
        /// </summary>
        private void radioButtonRichtung2_CheckedChanged(object sender, System.EventArgs e)
        {
            ValueChanged = true;
            if ((radioButtonRichtung1.Checked == false) && (radioButtonRichtung2.Checked == false))
            {
                errorProvider.SetError(radioButtonRichtung1, "Auswahl fehlt");
            }
            else
            {
                errorProvider.SetError(radioButtonRichtung1, "");
            }
        }

        /// <summary>
        /// Help for the own drive permission direction.
        /// </summary>
        private void linkLabelOwnDrivePermission_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog helpDialog = new HelpDialog(typeof(Erlaubnisgruppe), "FahrErlaubnis");
            helpDialog.Show(this);
        }
    }
}
