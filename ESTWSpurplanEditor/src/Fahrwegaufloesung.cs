/*
 * Provides a WinForms panel that edits the release settings held by an IAufloesung object: contact
 * or GFM release, the chosen contact or groups, two target-occupation options and a release delay.
 * Init supplies the main form, and SetObjRef loads an object through GetValuesFromObj, which fills
 * the lists from Form1.m_estwRoot. Every edit handler sets ValueChanged, and that enables Apply.
 * Apply writes the values back through SetValuesToObj and then asks the main form to redraw its
 * routes, while Cancel reloads the values from the object. List entries read '[ID] text', and IDs
 * are recovered by cutting out the part between the brackets. m_bGuiUpdate is set while the main
 * form refreshes, so CheckValueChanged stays quiet during that refresh.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace ESTWSpurplanEditor
{
    /// <summary>
    /// Derives from UserControl so the main form can host it; the child controls are built in
    /// InitializeComponent and wired to the handlers below.
    /// </summary>
    public class Fahrwegaufloesung : UserControl
    {
        /// <summary>
        /// Draws markers next to invalid controls; setting an empty message removes a marker, and
        /// every validation branch here clears its marker that way.
        /// </summary>
        private System.Windows.Forms.ErrorProvider errorProvider;
        /// <summary>
        /// Object being edited; null means nothing is loaded. Several handlers read its
        /// Restaufloesung flag, so they expect it to be set whenever they fire.
        /// </summary>
        private IAufloesung m_objRef;
        /// <summary>
        /// Backing field for ValueChanged; true while the controls hold edits that have not yet
        /// been written to m_objRef.
        /// </summary>
        private bool m_bValueChanged = false;
        private GroupBox groupBoxRestaufloesung;
        private RadioButton radioButtonTeil;
        private RadioButton radioButtonGesamt;
        private Button buttonCancel;
        private Button buttonApply;
        private GroupBox groupBoxKontaktGFM;
        private RadioButton radioButtonKontakt;
        private RadioButton radioButtonGFM;
        private ListBox listBoxGFMVorher;
        private ListBox listBoxKontakt;
        private LinkLabel linkLabelGFMNachher;
        private ListBox listBoxGFMNachher;
        private LinkLabel linkLabelGFM;
        private ListBox listBoxGFM;
        /// <summary>
        /// Index of the '[nicht vorhanden]' placeholder in listBoxGFMNachher. It is always 0 after
        /// a reload, because the placeholder is added right after Clear, so real entries start at
        /// index 1.
        /// </summary>
        private int m_nVhGfmNachherIndex = -1;
        private CheckBox checkBoxAufloesungNurDurchZielbelegung;
        private LinkLabel linkLabelAufloesungNurDurchZielbelegung;
        private GroupBox groupBoxGFM;
        private GroupBox groupBoxVorliegenderGFM;
        private GroupBox groupBoxKontakt;
        private GroupBox groupBoxNachfolgenderGFM;
        private Button buttonGoto;
        private Button buttonGoto2;
        private Button buttonGoto3;
        private Button buttonGoto4;
        private System.ComponentModel.IContainer components = null;
        private CheckBox checkBoxAufloesungNurDurchZielbelegungUndFreifahren;
        /// <summary>
        /// Main form passed to Init. It is used for the status label, tree navigation and route
        /// refresh, so Init must run before any object is loaded.
        /// </summary>
        private Form1 m_frmForm1;
        private LinkLabel linkLabelKontakt;
        private LinkLabel linkLabelGFMVorher;
        /// <summary>
        /// True only while the main form refreshes its routes from this control; CheckValueChanged
        /// returns false during that time so the refresh cannot raise the save prompt.
        /// </summary>
        private bool m_bGuiUpdate = false;
        private LinkLabel linkLabelGFMKontakt;
        private GroupBox groupBoxAusloeseVerzoegerung;
        private LinkLabel linkLabelAusloeseVerzoegerung;
        private TextBox textBoxAusloeseVerzoegerung;
        /// <summary>
        /// Accepts only ASCII digits. The empty string also matches, so an empty box passes
        /// Validating and SetValuesToObj later stores it as '0'.
        /// </summary>
        private readonly Regex m_ValidateZahlen = new Regex("^[0-9]*$");

        /// <summary>
        /// Only builds the controls; the main form must still be passed to Init and an object to
        /// SetObjRef.
        /// </summary>
        public Fahrwegaufloesung()
        {
            InitializeComponent();
        }
        public void Init(Form1 frmForm1)
        {
            m_frmForm1 = frmForm1;
        }
        /// <summary>
        /// The setter also drives the Apply button, so Apply is enabled exactly while this is true.
        /// Edit handlers set it to true, and SetValuesToObj and GetValuesFromObj set it again at
        /// their end.
        /// </summary>
        public bool ValueChanged
        {
            get { return m_bValueChanged; }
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
        /// Asks whether to keep edits. Returns true only when there are unsaved edits, no route
        /// refresh from this control is running, and the user answers Yes. No edits, or the answer
        /// No, give false, and the caller acts on the result.
        /// </summary>
        public bool CheckValueChanged()
        {
            bool bRet = false;
            if (ValueChanged && !m_bGuiUpdate)
            {
                if (MessageBox.Show("Änderungen übernehmen?", "Werte wurden geändert", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    bRet = true;
                }
            }
            return bRet;
        }
        public void SetObjRef(IAufloesung obj)
        {
            // The comparison runs before the assignment. Passing the same object again keeps the
            // current edits instead of reloading over them.
            bool bObjChanged = (m_objRef != obj);
            // A null argument only drops the reference and leaves the controls showing the last
            // values.
            if (obj != null)
            {
                m_objRef = obj;
                // nur wenn es ein neues Object ist
                if (bObjChanged)
                {
                    GetValuesFromObj();
                }
            }
            else m_objRef = null;
        }
        /// <summary>
        /// Copies the object's values into the controls and rebuilds all four lists from
        /// Form1.m_estwRoot. Setting Checked and SelectedIndex here fires the change handlers,
        /// which set ValueChanged to true. That is why ValueChanged is set last, once all controls
        /// are filled.
        /// </summary>
        private void GetValuesFromObj()
        {
            if (m_objRef != null)
            {
                // The group holding these two radio buttons is disabled in InitializeComponent, so
                // this shows the mode but the user cannot change it.
                if (m_objRef.Restaufloesung)
                {
                    radioButtonGesamt.Checked = true;
                }
                else
                {
                    radioButtonTeil.Checked = true;
                }
                // An element name other than the two known ones leaves the radio buttons as they
                // were, and the check further down then decides the error marker.
                if (m_objRef.ItemElementNameProperty != null)
                {
                    if (m_objRef.ItemElementNameProperty == "TAGleisfreimeldung")
                    {
                        radioButtonGFM.Checked = true;
                    }
                    else if (m_objRef.ItemElementNameProperty == "TAKontakt")
                    {
                        radioButtonKontakt.Checked = true;
                    }
                }
                if (m_objRef.Restaufloesung) // bei Resträumung wird die Zielbelegung/Freifahren eingestellt
                {
                    checkBoxAufloesungNurDurchZielbelegung.Checked = m_objRef.GesamtaufloesungDurchZielBelegung;
                    checkBoxAufloesungNurDurchZielbelegungUndFreifahren.Checked = m_objRef.GesamtaufloesungDurchZielBelegungUndFreifahren;
                    groupBoxAusloeseVerzoegerung.Visible = true;
                    // Preset to '0' so that an object with no stored delay shows zero rather than
                    // the previous object's value.
                    textBoxAusloeseVerzoegerung.Text = "0";
                    if (!string.IsNullOrEmpty(m_objRef.AufloeseZeitverzoegerung))
                    {
                        textBoxAusloeseVerzoegerung.Text = m_objRef.AufloeseZeitverzoegerung;
                    }
                    // Uses the same three-way check as textBoxAusloeseVerzoegerung_TextChanged;
                    // IsValidAufloesezeit decides the numeric rule.
                    if (textBoxAusloeseVerzoegerung.Text.Length == 0)
                    {
                        errorProvider.SetError(textBoxAusloeseVerzoegerung, "Eingabewert fehlt");
                    }
                    else if (!ESTWRootRangierstrasseTeilaufloesung.IsValidAufloesezeit(textBoxAusloeseVerzoegerung.Text))
                    {
                        errorProvider.SetError(textBoxAusloeseVerzoegerung, "Ungültiger Zahlenwert (richtig n >= 0)");
                    }
                    else
                    {
                        errorProvider.SetError(textBoxAusloeseVerzoegerung, "");
                    }
                    // The two target-occupation boxes are offered only for GFM release in
                    // whole-release mode.
                    if (radioButtonGFM.Checked)
                    {
                        checkBoxAufloesungNurDurchZielbelegung.Visible = true;
                        linkLabelAufloesungNurDurchZielbelegung.Visible = true;
                        checkBoxAufloesungNurDurchZielbelegungUndFreifahren.Visible = true;
                    }
                    else
                    {
                        checkBoxAufloesungNurDurchZielbelegung.Visible = false;
                        linkLabelAufloesungNurDurchZielbelegung.Visible = false;
                        checkBoxAufloesungNurDurchZielbelegungUndFreifahren.Visible = false;
                    }
                }
                else
                {
                    // In partial-release mode the delay and both option boxes are hidden and
                    // unchecked. Unchecking fires their handlers, which set ValueChanged; the
                    // final assignment below overrides it.
                    groupBoxAusloeseVerzoegerung.Visible = false;
                    checkBoxAufloesungNurDurchZielbelegung.Checked = false;
                    checkBoxAufloesungNurDurchZielbelegung.Visible = false;
                    linkLabelAufloesungNurDurchZielbelegung.Visible = false;
                    checkBoxAufloesungNurDurchZielbelegungUndFreifahren.Checked = false;
                    checkBoxAufloesungNurDurchZielbelegungUndFreifahren.Visible = false;
                }

                if ((!radioButtonGFM.Checked) && (!radioButtonKontakt.Checked))
                {
                    errorProvider.SetError(radioButtonGFM, "Auswahl fehlt");
                }
                else
                {
                    errorProvider.SetError(radioButtonGFM, "");
                }
                // Entries are written as '[ID] Stellbefehl', and groups with an empty ID are
                // skipped. SetValuesToObj and the Goto handlers rely on this format to read the ID
                // back.
                listBoxGFM.Items.Clear();
                int nAnzGFM = Form1.m_estwRoot.AllGleisfreimeldegruppen.Length;
                for (int i = 0; i < nAnzGFM; i++)
                {
                    ESTWRootGleisfreimeldegruppe objGFM = Form1.m_estwRoot.AllGleisfreimeldegruppen[i];
                    if (!string.IsNullOrEmpty(objGFM.ID))
                    {
                        listBoxGFM.Items.Add("[" + objGFM.ID + "] " + objGFM.Stellbefehl);
                    }
                }
                if (!string.IsNullOrEmpty(m_objRef.Item))
                {
                    // FindString matches a prefix, so including the closing bracket stops ID 1
                    // from matching '[12] ...', because '[1]' is not a prefix of '[12]'.
                    int nIndex = listBoxGFM.FindString("[" + m_objRef.Item + "]");
                    if (nIndex >= 0)
                    {
                        listBoxGFM.SelectedIndex = nIndex;
                        buttonGoto2.Enabled = true;
                    }
                    else
                    {
                        buttonGoto2.Enabled = false;
                    }
                }
                else
                {
                    buttonGoto2.Enabled = false;
                }
                // Called directly so that the error marker and the Goto button match the final
                // selection, whether or not a selection event fired above.
                listBoxGFM_SelectedValueChanged(null, null);

                // The 'vorher' list holds the same groups. After Clear nothing is selected, so a
                // stored ID that is not found leaves the list empty-handed and Goto disabled.
                listBoxGFMVorher.Items.Clear();
                for (int i = 0; i < nAnzGFM; i++)
                {
                    ESTWRootGleisfreimeldegruppe objGFM = Form1.m_estwRoot.AllGleisfreimeldegruppen[i];
                    if (!string.IsNullOrEmpty(objGFM.ID))
                    {
                        listBoxGFMVorher.Items.Add("[" + objGFM.ID + "] " + objGFM.Stellbefehl);
                    }
                }
                if (!string.IsNullOrEmpty(m_objRef.VorliegenderGFM))
                {
                    int nIndex = listBoxGFMVorher.FindString("[" + m_objRef.VorliegenderGFM + "]");
                    if (nIndex >= 0)
                    {
                        listBoxGFMVorher.SelectedIndex = nIndex;
                        buttonGoto3.Enabled = true;
                    }
                    else
                    {
                        buttonGoto3.Enabled = false;
                    }
                }
                else
                {
                    buttonGoto3.Enabled = false;
                }

                listBoxGFMNachher.Items.Clear();
                // The placeholder goes in first so it gets index 0; selecting it means there is no
                // following group.
                m_nVhGfmNachherIndex = listBoxGFMNachher.Items.Add("[nicht vorhanden]");
                for (int i = 0; i < nAnzGFM; i++)
                {
                    ESTWRootGleisfreimeldegruppe objGFM = Form1.m_estwRoot.AllGleisfreimeldegruppen[i];
                    if (!string.IsNullOrEmpty(objGFM.ID))
                    {
                        listBoxGFMNachher.Items.Add("[" + objGFM.ID + "] " + objGFM.Stellbefehl);
                    }
                }
                if (!string.IsNullOrEmpty(m_objRef.NachfolgenderGFM))
                {
                    int nIndex = listBoxGFMNachher.FindString("[" + m_objRef.NachfolgenderGFM + "]");
                    // The test is greater than 0, not >= 0, so the placeholder can never count as
                    // a found ID. A miss falls back to selecting the placeholder.
                    if (nIndex > 0)
                    {
                        listBoxGFMNachher.SelectedIndex = nIndex;
                        buttonGoto4.Enabled = true;
                    }
                    else
                    {
                        buttonGoto4.Enabled = false;
                        listBoxGFMNachher.SelectedIndex = m_nVhGfmNachherIndex;
                    }
                }
                else
                {
                    buttonGoto4.Enabled = false;
                    listBoxGFMNachher.SelectedIndex = m_nVhGfmNachherIndex;
                }

                // Contacts share the Item property with the GFM list, so the one stored ID is
                // looked up in both lists. Each list's Goto button follows its own lookup result.
                listBoxKontakt.Items.Clear();
                int nAnzK = Form1.m_estwRoot.AllGleiskontakte.Length;
                for (int i = 0; i < nAnzK; i++)
                {
                    ESTWRootGleiskontakt objK = Form1.m_estwRoot.AllGleiskontakte[i];
                    if (!string.IsNullOrEmpty(objK.ID))
                    {
                        listBoxKontakt.Items.Add("[" + objK.ID + "] " + objK.Stellbefehl);
                    }
                }
                if (!string.IsNullOrEmpty(m_objRef.Item))
                {
                    int nIndex = listBoxKontakt.FindString("[" + m_objRef.Item + "]");
                    if (nIndex >= 0)
                    {
                        listBoxKontakt.SelectedIndex = nIndex;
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
                // In whole-release mode with GFM, the 'vorher' group is hidden as soon as either
                // option box is ticked. With contact release, both GFM side groups are hidden in
                // either mode.
                if (m_objRef.Restaufloesung)
                {
                    if (radioButtonGFM.Checked)
                    {
                        if ((checkBoxAufloesungNurDurchZielbelegung.Checked) || (checkBoxAufloesungNurDurchZielbelegungUndFreifahren.Checked))
                        {
                            groupBoxVorliegenderGFM.Visible = false;
                        }
                        else
                        {
                            groupBoxVorliegenderGFM.Visible = true;
                        }
                        groupBoxNachfolgenderGFM.Visible = true;
                    }
                    else
                    {
                        groupBoxVorliegenderGFM.Visible = false;
                        groupBoxNachfolgenderGFM.Visible = false;
                    }
                }
                else
                {
                    if (radioButtonGFM.Checked)
                    {
                        groupBoxVorliegenderGFM.Visible = true;
                        groupBoxNachfolgenderGFM.Visible = true;
                    }
                    else
                    {
                        groupBoxVorliegenderGFM.Visible = false;
                        groupBoxNachfolgenderGFM.Visible = false;
                    }
                }
                // Leaves Apply enabled only when the object has the drive-off flag together with a
                // preceding GFM. SetValuesToObj clears VorliegenderGFM in that case, so applying
                // would change the object.
                if (m_objRef.GesamtaufloesungDurchZielBelegungUndFreifahren && m_objRef.VorliegenderGFM != null)
                {
                    ValueChanged = true;
                }
                else
                {
                    ValueChanged = false;
                }
            }
            // Requires Init to have run, because m_frmForm1 is dereferenced here even when no
            // object is loaded.
            m_frmForm1.labelEditObjectType.Text = "";
        }
        /// <summary>
        /// Writes the controls back into m_objRef. IDs are cut from the list text between '[' and
        /// the first ']': for '[17] abc', IndexOf returns 3 and Substring(1, 2) gives '17'. When
        /// bGuiUpdate is true, the main form redraws its routes afterwards. ValueChanged is reset
        /// even when no object is loaded.
        /// </summary>
        public void SetValuesToObj(bool bGuiUpdate)
        {
            if (m_objRef != null)
            {
                // Set on every call that has an object, whether or not any value actually differs.
                Form1.EstwChanged = true;

                if (radioButtonGFM.Checked)
                {
                    m_objRef.ItemElementNameProperty = "TAGleisfreimeldung";
                    if (listBoxGFM.SelectedIndex >= 0)
                    {
                        String strSel = listBoxGFM.SelectedItem.ToString();
                        int nIndex = strSel.IndexOf("]");
                        m_objRef.Item = strSel.Substring(1, nIndex - 1);
                    }
                    else
                    {
                        m_objRef.Item = null;
                    }
                    if (listBoxGFMVorher.SelectedIndex >= 0)
                    {
                        String strSel = listBoxGFMVorher.SelectedItem.ToString();
                        int nIndex = strSel.IndexOf("]");
                        m_objRef.VorliegenderGFM = strSel.Substring(1, nIndex - 1);
                    }
                    else
                    {
                        m_objRef.VorliegenderGFM = null;
                    }
                    // Index 0 is the placeholder, so selecting it stores null instead of the
                    // placeholder text.
                    if (listBoxGFMNachher.SelectedIndex > 0)
                    {
                        String strSel = listBoxGFMNachher.SelectedItem.ToString();
                        int nIndex = strSel.IndexOf("]");
                        m_objRef.NachfolgenderGFM = strSel.Substring(1, nIndex - 1);
                    }
                    else
                    {
                        m_objRef.NachfolgenderGFM = null;
                    }
                    // The delay and the two options are stored only in whole-release mode; an
                    // empty delay box is stored as '0'.
                    if (m_objRef.Restaufloesung)
                    {
                        m_objRef.GesamtaufloesungDurchZielBelegung = checkBoxAufloesungNurDurchZielbelegung.Checked;
                        m_objRef.GesamtaufloesungDurchZielBelegungUndFreifahren = checkBoxAufloesungNurDurchZielbelegungUndFreifahren.Checked;
                        if (String.IsNullOrEmpty(textBoxAusloeseVerzoegerung.Text))
                        {
                            m_objRef.AufloeseZeitverzoegerung = "0";
                        }
                        else
                        {
                            m_objRef.AufloeseZeitverzoegerung = textBoxAusloeseVerzoegerung.Text;
                        }
                    }
                    else
                    {
                        m_objRef.AufloeseZeitverzoegerung = "0";
                        m_objRef.GesamtaufloesungDurchZielBelegung = false;
                    }
                    // Runs after the flag has been written, so the current checkbox state decides
                    // whether the preceding GFM chosen above is discarded.
                    if (m_objRef.GesamtaufloesungDurchZielBelegungUndFreifahren) // entweder VGFM oder Zielbelegung
                    {
                        m_objRef.VorliegenderGFM = null;
                    }
                }
                // Contact release clears every GFM-only field so no leftover GFM data stays on the
                // object. If neither radio button is checked, ItemElementNameProperty and Item
                // keep their old values.
                if (radioButtonKontakt.Checked)
                {
                    m_objRef.ItemElementNameProperty = "TAKontakt";
                    if (listBoxKontakt.SelectedIndex >= 0)
                    {
                        String strSel = listBoxKontakt.SelectedItem.ToString();
                        int nIndex = strSel.IndexOf("]");
                        m_objRef.Item = strSel.Substring(1, nIndex - 1);
                    }
                    else
                    {
                        m_objRef.Item = null;
                    }
                    m_objRef.GesamtaufloesungDurchZielBelegung = false;
                    m_objRef.GesamtaufloesungDurchZielBelegungUndFreifahren = false;
                    m_objRef.NachfolgenderGFM = null;
                    m_objRef.VorliegenderGFM = null;
                }
                // die Oberfläche nach der Änderung aktualisieren (Fahrstraßenweg)
                if (bGuiUpdate)
                {
                    // m_bGuiUpdate brackets the refresh so CheckValueChanged stays silent while
                    // the main form rebuilds its routes.
                    m_bGuiUpdate = true;
                    m_frmForm1.UpdateFahrstrassen(false);
                    m_bGuiUpdate = false;
                }
            }
            ValueChanged = false;
        }
        /// <summary>
        /// Saves without the built-in refresh, then runs the same refresh itself under
        /// m_bGuiUpdate.
        /// </summary>
        private void buttonApply_Click(object sender, EventArgs e)
        {
            SetValuesToObj(false);
            m_bGuiUpdate = true;
            m_frmForm1.UpdateFahrstrassen(false);
            m_bGuiUpdate = false;
        }
        /// <summary>
        /// Discards edits by reloading from m_objRef, which also resets ValueChanged, then
        /// refreshes the routes the same way Apply does.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            GetValuesFromObj();
            m_bGuiUpdate = true;
            m_frmForm1.UpdateFahrstrassen(false);
            m_bGuiUpdate = false;
        }
        /// <summary>
        /// Switching modes unchecks one radio button and checks the other, so this handler and
        /// radioButtonKontakt_CheckedChanged both run and compute visibility from the final state.
        /// When GFM is checked it reads m_objRef.Restaufloesung, so an object must be loaded.
        /// </summary>
        private void radioButtonGFM_CheckedChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
            if ((!radioButtonGFM.Checked) && (!radioButtonKontakt.Checked))
            {
                errorProvider.SetError(radioButtonGFM, "Auswahl fehlt");
            }
            else
            {
                errorProvider.SetError(radioButtonGFM, "");
            }
            if (radioButtonKontakt.Checked)
            {
                groupBoxKontakt.Visible = true;
            }
            else
            {
                groupBoxKontakt.Visible = false;
            }
            if (radioButtonGFM.Checked)
            {
                groupBoxGFM.Visible = true;
                // In whole-release mode this hides the following-GFM group and shows the preceding
                // group only while neither option box is ticked.
                if (m_objRef.Restaufloesung)
                {
                    checkBoxAufloesungNurDurchZielbelegung.Visible = true;
                    linkLabelAufloesungNurDurchZielbelegung.Visible = true;
                    checkBoxAufloesungNurDurchZielbelegungUndFreifahren.Visible = true;
                    if ((checkBoxAufloesungNurDurchZielbelegung.Checked) || (checkBoxAufloesungNurDurchZielbelegungUndFreifahren.Checked))
                    {
                        groupBoxVorliegenderGFM.Visible = false;
                    }
                    else
                    {
                        groupBoxVorliegenderGFM.Visible = true;
                    }
                    groupBoxNachfolgenderGFM.Visible = false;
                }
                else
                {
                    if (radioButtonGFM.Checked)
                    {
                        groupBoxVorliegenderGFM.Visible = true;
                        groupBoxNachfolgenderGFM.Visible = true;
                    }
                    else
                    {
                        groupBoxVorliegenderGFM.Visible = false;
                        groupBoxNachfolgenderGFM.Visible = false;
                    }
                }
            }
            else
            {
                groupBoxGFM.Visible = false;
                groupBoxVorliegenderGFM.Visible = false;
                groupBoxNachfolgenderGFM.Visible = false;
                checkBoxAufloesungNurDurchZielbelegung.Visible = false;
                linkLabelAufloesungNurDurchZielbelegung.Visible = false;
                checkBoxAufloesungNurDurchZielbelegungUndFreifahren.Visible = false;
            }
        }

        /// <summary>
        /// Same logic as radioButtonGFM_CheckedChanged, so the resulting layout does not depend on
        /// which of the two events fires last.
        /// </summary>
        private void radioButtonKontakt_CheckedChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
            if ((!radioButtonGFM.Checked) && (!radioButtonKontakt.Checked))
            {
                errorProvider.SetError(radioButtonGFM, "Auswahl fehlt");
            }
            else
            {
                errorProvider.SetError(radioButtonGFM, "");
            }
            if (radioButtonKontakt.Checked)
            {
                groupBoxKontakt.Visible = true;
            }
            else
            {
                groupBoxKontakt.Visible = false;
            }
            if (radioButtonGFM.Checked)
            {
                groupBoxGFM.Visible = true;
                if (m_objRef.Restaufloesung)
                {
                    checkBoxAufloesungNurDurchZielbelegung.Visible = true;
                    linkLabelAufloesungNurDurchZielbelegung.Visible = true;
                    checkBoxAufloesungNurDurchZielbelegungUndFreifahren.Visible = true;
                    if ((checkBoxAufloesungNurDurchZielbelegung.Checked) || (checkBoxAufloesungNurDurchZielbelegungUndFreifahren.Checked))
                    {
                        groupBoxVorliegenderGFM.Visible = false;
                    }
                    else
                    {
                        groupBoxVorliegenderGFM.Visible = true;
                    }
                    groupBoxNachfolgenderGFM.Visible = false;
                }
                else
                {
                    if (radioButtonGFM.Checked)
                    {
                        groupBoxVorliegenderGFM.Visible = true;
                        groupBoxNachfolgenderGFM.Visible = true;
                    }
                    else
                    {
                        groupBoxVorliegenderGFM.Visible = false;
                        groupBoxNachfolgenderGFM.Visible = false;
                    }
                }
            }
            else
            {
                groupBoxGFM.Visible = false;
                groupBoxVorliegenderGFM.Visible = false;
                groupBoxNachfolgenderGFM.Visible = false;
                checkBoxAufloesungNurDurchZielbelegung.Visible = false;
                linkLabelAufloesungNurDurchZielbelegung.Visible = false;
                checkBoxAufloesungNurDurchZielbelegungUndFreifahren.Visible = false;
            }
        }

        /// <summary>
        /// Any selection change marks edits, including changes made while loading. The Goto button
        /// is usable only while something is selected.
        /// </summary>
        private void listBoxGFM_SelectedValueChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
            if (listBoxGFM.SelectedIndex >= 0)
            {
                errorProvider.SetError(listBoxGFM, "");
                buttonGoto2.Enabled = true;
            }
            else
            {
                errorProvider.SetError(listBoxGFM, "Auswahl fehlt");
                buttonGoto2.Enabled = false;
            }
        }

        /// <summary>
        /// Same pattern for the preceding-group list and its Goto button.
        /// </summary>
        private void listBoxGFMVorher_SelectedValueChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
            if (listBoxGFMVorher.SelectedIndex >= 0)
            {
                errorProvider.SetError(listBoxGFMVorher, "");
                buttonGoto3.Enabled = true;
            }
            else
            {
                errorProvider.SetError(listBoxGFMVorher, "Auswahl fehlt");
                buttonGoto3.Enabled = false;
            }
        }

        /// <summary>
        /// The placeholder at index 0 counts as a selection here, so the error marker clears and
        /// Goto stays enabled for it.
        /// </summary>
        private void listBoxGFMNachher_SelectedValueChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
            if (listBoxGFMNachher.SelectedIndex >= 0)
            {
                errorProvider.SetError(listBoxGFMNachher, "");
                buttonGoto4.Enabled = true;
            }
            else
            {
                errorProvider.SetError(listBoxGFMNachher, "Auswahl fehlt");
                buttonGoto4.Enabled = false;
            }
        }

        /// <summary>
        /// Same pattern for contacts; its Goto button sends the selected contact ID to the tree
        /// view.
        /// </summary>
        private void listBoxKontakt_SelectedValueChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
            if (listBoxKontakt.SelectedIndex >= 0)
            {
                errorProvider.SetError(listBoxKontakt, "");
                buttonGoto.Enabled = true;
            }
            else
            {
                errorProvider.SetError(listBoxKontakt, "Auswahl fehlt");
                buttonGoto.Enabled = false;
            }
        }

        /// <summary>
        /// Opens a non-modal help window owned by this control; the string selects the topic shown
        /// for this control type.
        /// </summary>
        private void linkLabelGFM_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog dlg = new HelpDialog(typeof(Fahrwegaufloesung), "GFM");
            dlg.Show(this);
        }

        private void linkLabelGFMVorher_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog dlg = new HelpDialog(typeof(Fahrwegaufloesung), "GFMVorher");
            dlg.Show(this);
        }

        private void linkLabelGFMNachher_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog dlg = new HelpDialog(typeof(Fahrwegaufloesung), "GFMNachher");
            dlg.Show(this);
        }

        private void linkLabelKontakt_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog dlg = new HelpDialog(typeof(Fahrwegaufloesung), "Kontakt");
            dlg.Show(this);
        }

        private void linkLabelAufloesungNurDurchZielbelegung_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog dlg = new HelpDialog(typeof(Fahrwegaufloesung), "Zielbelegung");
            dlg.Show(this);
        }

        /// <summary>
        /// Help topic for the choice between contact and GFM release.
        /// </summary>
        private void linkLabelGFMKontakt_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog dlg = new HelpDialog(typeof(Fahrwegaufloesung), "Aufloesungstyp");
            dlg.Show(this);
        }

        /// <summary>
        /// Swaps the arrow image so a disabled Goto button also looks disabled; the other three
        /// Goto buttons do the same for their own state.
        /// </summary>
        private void buttonGoto_EnabledChanged(object sender, EventArgs e)
        {
            if (buttonGoto.Enabled)
            {
                buttonGoto.BackgroundImage = Properties.Resources.GoLtrHS;
            }
            else
            {
                buttonGoto.BackgroundImage = Properties.Resources.GoLtrHSDiabled;
            }
        }

        /// <summary>
        /// Passes the selected contact ID to the main form's tree view. This needs a selected item,
        /// and the list handler disables the button when nothing is selected.
        /// </summary>
        private void buttonGoto_Click(object sender, EventArgs e)
        {
            String strSel = listBoxKontakt.SelectedItem.ToString();
            int nIndex = strSel.IndexOf("]");
            m_frmForm1.SelectTreeView(strSel.Substring(1, nIndex - 1));
        }

        private void buttonGoto2_EnabledChanged(object sender, EventArgs e)
        {
            if (buttonGoto2.Enabled)
            {
                buttonGoto2.BackgroundImage = Properties.Resources.GoLtrHS;
            }
            else
            {
                buttonGoto2.BackgroundImage = Properties.Resources.GoLtrHSDiabled;
            }
        }

        /// <summary>
        /// Same ID extraction for the selected GFM entry.
        /// </summary>
        private void buttonGoto2_Click(object sender, EventArgs e)
        {
            String strSel = listBoxGFM.SelectedItem.ToString();
            int nIndex = strSel.IndexOf("]");
            m_frmForm1.SelectTreeView(strSel.Substring(1, nIndex - 1));
        }

        private void buttonGoto3_EnabledChanged(object sender, EventArgs e)
        {
            if (buttonGoto3.Enabled)
            {
                buttonGoto3.BackgroundImage = Properties.Resources.GoLtrHS;
            }
            else
            {
                buttonGoto3.BackgroundImage = Properties.Resources.GoLtrHSDiabled;
            }
        }

        private void buttonGoto3_Click(object sender, EventArgs e)
        {
            String strSel = listBoxGFMVorher.SelectedItem.ToString();
            int nIndex = strSel.IndexOf("]");
            m_frmForm1.SelectTreeView(strSel.Substring(1, nIndex - 1));
        }

        private void buttonGoto4_EnabledChanged(object sender, EventArgs e)
        {
            if (buttonGoto4.Enabled)
            {
                buttonGoto4.BackgroundImage = Properties.Resources.GoLtrHS;
            }
            else
            {
                buttonGoto4.BackgroundImage = Properties.Resources.GoLtrHSDiabled;
            }
        }

        private void buttonGoto4_Click(object sender, EventArgs e)
        {
            String strSel = listBoxGFMNachher.SelectedItem.ToString();
            int nIndex = strSel.IndexOf("]");
            m_frmForm1.SelectTreeView(strSel.Substring(1, nIndex - 1));
        }

        /// <summary>
        /// Keeps the two option boxes mutually exclusive. Unchecking the other box fires its
        /// handler, which sees its own box unchecked and leaves this one alone, so there is no
        /// loop. For example, ticking this box while the drive-off box is ticked clears that box,
        /// and because this box is ticked the preceding-GFM group is hidden.
        /// </summary>
        private void checkBoxAufloesungNurDurchZielbelegung_CheckedChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
            if (m_objRef.Restaufloesung)
            {
                if (checkBoxAufloesungNurDurchZielbelegung.Checked)
                {
                    checkBoxAufloesungNurDurchZielbelegungUndFreifahren.Checked = false;
                }
                if ((checkBoxAufloesungNurDurchZielbelegung.Checked) || (checkBoxAufloesungNurDurchZielbelegungUndFreifahren.Checked))
                {
                    groupBoxVorliegenderGFM.Visible = false;
                }
                else
                {
                    groupBoxVorliegenderGFM.Visible = true;
                }
                // In whole-release mode the following-GFM group is hidden regardless of the boxes.
                groupBoxNachfolgenderGFM.Visible = false;
            }
            else
            {
                if (radioButtonGFM.Checked)
                {
                    groupBoxVorliegenderGFM.Visible = true;
                    groupBoxNachfolgenderGFM.Visible = true;
                }
                else
                {
                    groupBoxVorliegenderGFM.Visible = false;
                    groupBoxNachfolgenderGFM.Visible = false;
                }
            }
        }

        /// <summary>
        /// Mirror image of checkBoxAufloesungNurDurchZielbelegung_CheckedChanged for the drive-off
        /// option.
        /// </summary>
        private void checkBox1AufloesungNurDurchZielbelegungUndFreifahren_CheckedChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
            if (m_objRef.Restaufloesung)
            {
                if (checkBoxAufloesungNurDurchZielbelegungUndFreifahren.Checked)
                {
                    checkBoxAufloesungNurDurchZielbelegung.Checked = false;
                }
                if ((checkBoxAufloesungNurDurchZielbelegung.Checked) || (checkBoxAufloesungNurDurchZielbelegungUndFreifahren.Checked))
                {
                    groupBoxVorliegenderGFM.Visible = false;
                }
                else
                {
                    groupBoxVorliegenderGFM.Visible = true;
                }
                groupBoxNachfolgenderGFM.Visible = false;
            }
            else
            {
                if (radioButtonGFM.Checked)
                {
                    groupBoxVorliegenderGFM.Visible = true;
                    groupBoxNachfolgenderGFM.Visible = true;
                }
                else
                {
                    groupBoxVorliegenderGFM.Visible = false;
                    groupBoxNachfolgenderGFM.Visible = false;
                }
            }
        }

        /// <summary>
        /// Checks the text live while typing. It only sets markers and never blocks input, unlike
        /// the Validating handler below.
        /// </summary>
        private void textBoxAusloeseVerzoegerung_TextChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
            if (textBoxAusloeseVerzoegerung.Text.Length == 0)
            {
                errorProvider.SetError(textBoxAusloeseVerzoegerung, "Eingabewert fehlt");
            }
            else if (!ESTWRootRangierstrasseTeilaufloesung.IsValidAufloesezeit(textBoxAusloeseVerzoegerung.Text))
            {
                errorProvider.SetError(textBoxAusloeseVerzoegerung, "Ungültiger Zahlenwert (richtig n >= 0)");
            }
            else
            {
                errorProvider.SetError(textBoxAusloeseVerzoegerung, "");
            }
        }

        /// <summary>
        /// Runs when focus leaves the box. Anything other than digits shows a message and sets
        /// Cancel, which keeps focus in the box until the text is corrected. For example, '12a' is
        /// rejected, while '' and '007' pass.
        /// </summary>
        private void textBoxAusloeseVerzoegerung_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!m_ValidateZahlen.IsMatch(((TextBox)sender).Text))
            {
                MessageBox.Show(this,"Es sind nur Zahlen >= 0 erlaubt!!!","Ungültige Zeichen",MessageBoxButtons.OK);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// The group caption gives the delay unit as tenths of a second, so a value of 15 means 1.5
        /// seconds.
        /// </summary>
        private void linkLabelAusloeseVerzoegerung_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog dlg = new HelpDialog(typeof(Fahrwegaufloesung), "Verzoegerung");
            dlg.Show(this);
        }

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds the ErrorProvider created in InitializeComponent, so disposing the
            // container releases it as well.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion Dispose

        #region InitializeComponent
        /// <summary>
        /// InitializeComponent
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.linkLabelGFMKontakt = new System.Windows.Forms.LinkLabel();
            this.linkLabelKontakt = new System.Windows.Forms.LinkLabel();
            this.linkLabelGFMVorher = new System.Windows.Forms.LinkLabel();
            this.groupBoxGFM = new System.Windows.Forms.GroupBox();
            this.buttonGoto2 = new System.Windows.Forms.Button();
            this.linkLabelGFM = new System.Windows.Forms.LinkLabel();
            this.listBoxGFM = new System.Windows.Forms.ListBox();
            this.groupBoxNachfolgenderGFM = new System.Windows.Forms.GroupBox();
            this.buttonGoto4 = new System.Windows.Forms.Button();
            this.linkLabelGFMNachher = new System.Windows.Forms.LinkLabel();
            this.listBoxGFMNachher = new System.Windows.Forms.ListBox();
            this.groupBoxKontakt = new System.Windows.Forms.GroupBox();
            this.buttonGoto = new System.Windows.Forms.Button();
            this.listBoxKontakt = new System.Windows.Forms.ListBox();
            this.groupBoxVorliegenderGFM = new System.Windows.Forms.GroupBox();
            this.buttonGoto3 = new System.Windows.Forms.Button();
            this.listBoxGFMVorher = new System.Windows.Forms.ListBox();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.radioButtonGFM = new System.Windows.Forms.RadioButton();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.groupBoxRestaufloesung = new System.Windows.Forms.GroupBox();
            this.radioButtonTeil = new System.Windows.Forms.RadioButton();
            this.radioButtonGesamt = new System.Windows.Forms.RadioButton();
            this.groupBoxKontaktGFM = new System.Windows.Forms.GroupBox();
            this.checkBoxAufloesungNurDurchZielbelegungUndFreifahren = new System.Windows.Forms.CheckBox();
            this.checkBoxAufloesungNurDurchZielbelegung = new System.Windows.Forms.CheckBox();
            this.linkLabelAufloesungNurDurchZielbelegung = new System.Windows.Forms.LinkLabel();
            this.radioButtonKontakt = new System.Windows.Forms.RadioButton();
            this.groupBoxAusloeseVerzoegerung = new System.Windows.Forms.GroupBox();
            this.linkLabelAusloeseVerzoegerung = new System.Windows.Forms.LinkLabel();
            this.textBoxAusloeseVerzoegerung = new System.Windows.Forms.TextBox();
            this.groupBoxGFM.SuspendLayout();
            this.groupBoxNachfolgenderGFM.SuspendLayout();
            this.groupBoxKontakt.SuspendLayout();
            this.groupBoxVorliegenderGFM.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBoxRestaufloesung.SuspendLayout();
            this.groupBoxKontaktGFM.SuspendLayout();
            this.groupBoxAusloeseVerzoegerung.SuspendLayout();
            this.SuspendLayout();
            // 
            // linkLabelGFMKontakt
            // 
            this.linkLabelGFMKontakt.AutoSize = true;
            this.linkLabelGFMKontakt.Location = new System.Drawing.Point(208, 20);
            this.linkLabelGFMKontakt.Name = "linkLabelGFMKontakt";
            this.linkLabelGFMKontakt.Size = new System.Drawing.Size(79, 13);
            this.linkLabelGFMKontakt.TabIndex = 35;
            this.linkLabelGFMKontakt.TabStop = true;
            this.linkLabelGFMKontakt.Text = "Aufloesungstyp";
            this.linkLabelGFMKontakt.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelGFMKontakt_LinkClicked);
            // 
            // linkLabelKontakt
            // 
            this.linkLabelKontakt.AutoSize = true;
            this.linkLabelKontakt.Location = new System.Drawing.Point(200, 40);
            this.linkLabelKontakt.Name = "linkLabelKontakt";
            this.linkLabelKontakt.Size = new System.Drawing.Size(44, 13);
            this.linkLabelKontakt.TabIndex = 1;
            this.linkLabelKontakt.TabStop = true;
            this.linkLabelKontakt.Text = "Kontakt";
            this.linkLabelKontakt.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelKontakt_LinkClicked);
            // 
            // linkLabelGFMVorher
            // 
            this.linkLabelGFMVorher.AutoSize = true;
            this.linkLabelGFMVorher.Location = new System.Drawing.Point(200, 41);
            this.linkLabelGFMVorher.Name = "linkLabelGFMVorher";
            this.linkLabelGFMVorher.Size = new System.Drawing.Size(63, 13);
            this.linkLabelGFMVorher.TabIndex = 1;
            this.linkLabelGFMVorher.TabStop = true;
            this.linkLabelGFMVorher.Text = "GFM vorher";
            this.linkLabelGFMVorher.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelGFMVorher_LinkClicked);
            // 
            // groupBoxGFM
            // 
            this.groupBoxGFM.Controls.Add(this.buttonGoto2);
            this.groupBoxGFM.Controls.Add(this.linkLabelGFM);
            this.groupBoxGFM.Controls.Add(this.listBoxGFM);
            this.groupBoxGFM.Location = new System.Drawing.Point(8, 43);
            this.groupBoxGFM.Name = "groupBoxGFM";
            this.groupBoxGFM.Size = new System.Drawing.Size(285, 81);
            this.groupBoxGFM.TabIndex = 29;
            this.groupBoxGFM.TabStop = false;
            this.groupBoxGFM.Text = "Gleisfreimeldeabschnitt";
            // 
            // buttonGoto2
            // 
            this.buttonGoto2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonGoto2.BackColor = System.Drawing.SystemColors.Control;
            this.buttonGoto2.BackgroundImage = global::ESTWSpurplanEditor.Properties.Resources.GoLtrHS;
            this.buttonGoto2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonGoto2.Location = new System.Drawing.Point(205, 14);
            this.buttonGoto2.Name = "buttonGoto2";
            this.buttonGoto2.Size = new System.Drawing.Size(25, 20);
            this.buttonGoto2.TabIndex = 6;
            this.buttonGoto2.UseVisualStyleBackColor = false;
            this.buttonGoto2.EnabledChanged += new System.EventHandler(this.buttonGoto2_EnabledChanged);
            this.buttonGoto2.Click += new System.EventHandler(this.buttonGoto2_Click);
            // 
            // linkLabelGFM
            // 
            this.linkLabelGFM.AutoSize = true;
            this.linkLabelGFM.Location = new System.Drawing.Point(200, 40);
            this.linkLabelGFM.Name = "linkLabelGFM";
            this.linkLabelGFM.Size = new System.Drawing.Size(30, 13);
            this.linkLabelGFM.TabIndex = 1;
            this.linkLabelGFM.TabStop = true;
            this.linkLabelGFM.Text = "GFM";
            this.linkLabelGFM.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelGFM_LinkClicked);
            // 
            // listBoxGFM
            // 
            this.errorProvider.SetError(this.listBoxGFM, "Auswahl fehlt");
            this.listBoxGFM.FormattingEnabled = true;
            this.listBoxGFM.HorizontalScrollbar = true;
            this.listBoxGFM.Location = new System.Drawing.Point(5, 19);
            this.listBoxGFM.Name = "listBoxGFM";
            this.listBoxGFM.Size = new System.Drawing.Size(168, 56);
            this.listBoxGFM.TabIndex = 0;
            this.listBoxGFM.SelectedValueChanged += new System.EventHandler(this.listBoxGFM_SelectedValueChanged);
            // 
            // groupBoxNachfolgenderGFM
            // 
            this.groupBoxNachfolgenderGFM.Controls.Add(this.buttonGoto4);
            this.groupBoxNachfolgenderGFM.Controls.Add(this.linkLabelGFMNachher);
            this.groupBoxNachfolgenderGFM.Controls.Add(this.listBoxGFMNachher);
            this.groupBoxNachfolgenderGFM.Location = new System.Drawing.Point(301, 179);
            this.groupBoxNachfolgenderGFM.Name = "groupBoxNachfolgenderGFM";
            this.groupBoxNachfolgenderGFM.Size = new System.Drawing.Size(285, 81);
            this.groupBoxNachfolgenderGFM.TabIndex = 30;
            this.groupBoxNachfolgenderGFM.TabStop = false;
            this.groupBoxNachfolgenderGFM.Text = "Gleisfreimeldeabschnitt nachher";
            // 
            // buttonGoto4
            // 
            this.buttonGoto4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonGoto4.BackColor = System.Drawing.SystemColors.Control;
            this.buttonGoto4.BackgroundImage = global::ESTWSpurplanEditor.Properties.Resources.GoLtrHS;
            this.buttonGoto4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonGoto4.Location = new System.Drawing.Point(205, 15);
            this.buttonGoto4.Name = "buttonGoto4";
            this.buttonGoto4.Size = new System.Drawing.Size(25, 20);
            this.buttonGoto4.TabIndex = 8;
            this.buttonGoto4.UseVisualStyleBackColor = false;
            this.buttonGoto4.EnabledChanged += new System.EventHandler(this.buttonGoto4_EnabledChanged);
            this.buttonGoto4.Click += new System.EventHandler(this.buttonGoto4_Click);
            // 
            // linkLabelGFMNachher
            // 
            this.linkLabelGFMNachher.AutoSize = true;
            this.linkLabelGFMNachher.Location = new System.Drawing.Point(200, 41);
            this.linkLabelGFMNachher.Name = "linkLabelGFMNachher";
            this.linkLabelGFMNachher.Size = new System.Drawing.Size(72, 13);
            this.linkLabelGFMNachher.TabIndex = 1;
            this.linkLabelGFMNachher.TabStop = true;
            this.linkLabelGFMNachher.Text = "GFM nachher";
            this.linkLabelGFMNachher.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelGFMNachher_LinkClicked);
            // 
            // listBoxGFMNachher
            // 
            this.listBoxGFMNachher.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.errorProvider.SetError(this.listBoxGFMNachher, "Auswahl fehlt");
            this.listBoxGFMNachher.FormattingEnabled = true;
            this.listBoxGFMNachher.HorizontalScrollbar = true;
            this.listBoxGFMNachher.Location = new System.Drawing.Point(5, 19);
            this.listBoxGFMNachher.Name = "listBoxGFMNachher";
            this.listBoxGFMNachher.Size = new System.Drawing.Size(168, 56);
            this.listBoxGFMNachher.TabIndex = 0;
            this.listBoxGFMNachher.SelectedValueChanged += new System.EventHandler(this.listBoxGFMNachher_SelectedValueChanged);
            // 
            // groupBoxKontakt
            // 
            this.groupBoxKontakt.Controls.Add(this.buttonGoto);
            this.groupBoxKontakt.Controls.Add(this.linkLabelKontakt);
            this.groupBoxKontakt.Controls.Add(this.listBoxKontakt);
            this.groupBoxKontakt.Location = new System.Drawing.Point(301, 43);
            this.groupBoxKontakt.Name = "groupBoxKontakt";
            this.groupBoxKontakt.Size = new System.Drawing.Size(270, 81);
            this.groupBoxKontakt.TabIndex = 31;
            this.groupBoxKontakt.TabStop = false;
            this.groupBoxKontakt.Text = "Kontakt";
            // 
            // buttonGoto
            // 
            this.buttonGoto.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonGoto.BackColor = System.Drawing.SystemColors.Control;
            this.buttonGoto.BackgroundImage = global::ESTWSpurplanEditor.Properties.Resources.GoLtrHS;
            this.buttonGoto.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonGoto.Location = new System.Drawing.Point(203, 14);
            this.buttonGoto.Name = "buttonGoto";
            this.buttonGoto.Size = new System.Drawing.Size(25, 20);
            this.buttonGoto.TabIndex = 5;
            this.buttonGoto.UseVisualStyleBackColor = false;
            this.buttonGoto.EnabledChanged += new System.EventHandler(this.buttonGoto_EnabledChanged);
            this.buttonGoto.Click += new System.EventHandler(this.buttonGoto_Click);
            // 
            // listBoxKontakt
            // 
            this.listBoxKontakt.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.errorProvider.SetError(this.listBoxKontakt, "Auswahl fehlt");
            this.listBoxKontakt.FormattingEnabled = true;
            this.listBoxKontakt.HorizontalScrollbar = true;
            this.listBoxKontakt.Location = new System.Drawing.Point(5, 19);
            this.listBoxKontakt.Name = "listBoxKontakt";
            this.listBoxKontakt.Size = new System.Drawing.Size(168, 56);
            this.listBoxKontakt.TabIndex = 0;
            this.listBoxKontakt.SelectedValueChanged += new System.EventHandler(this.listBoxKontakt_SelectedValueChanged);
            // 
            // groupBoxVorliegenderGFM
            // 
            this.groupBoxVorliegenderGFM.Controls.Add(this.buttonGoto3);
            this.groupBoxVorliegenderGFM.Controls.Add(this.linkLabelGFMVorher);
            this.groupBoxVorliegenderGFM.Controls.Add(this.listBoxGFMVorher);
            this.groupBoxVorliegenderGFM.Location = new System.Drawing.Point(8, 179);
            this.groupBoxVorliegenderGFM.Name = "groupBoxVorliegenderGFM";
            this.groupBoxVorliegenderGFM.Size = new System.Drawing.Size(285, 81);
            this.groupBoxVorliegenderGFM.TabIndex = 32;
            this.groupBoxVorliegenderGFM.TabStop = false;
            this.groupBoxVorliegenderGFM.Text = "Gleisfreimeldeabschnitt vorher";
            // 
            // buttonGoto3
            // 
            this.buttonGoto3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonGoto3.BackColor = System.Drawing.SystemColors.Control;
            this.buttonGoto3.BackgroundImage = global::ESTWSpurplanEditor.Properties.Resources.GoLtrHS;
            this.buttonGoto3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonGoto3.Location = new System.Drawing.Point(205, 15);
            this.buttonGoto3.Name = "buttonGoto3";
            this.buttonGoto3.Size = new System.Drawing.Size(25, 20);
            this.buttonGoto3.TabIndex = 7;
            this.buttonGoto3.UseVisualStyleBackColor = false;
            this.buttonGoto3.EnabledChanged += new System.EventHandler(this.buttonGoto3_EnabledChanged);
            this.buttonGoto3.Click += new System.EventHandler(this.buttonGoto3_Click);
            // 
            // listBoxGFMVorher
            // 
            this.listBoxGFMVorher.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.errorProvider.SetError(this.listBoxGFMVorher, "Auswahl fehlt");
            this.listBoxGFMVorher.FormattingEnabled = true;
            this.listBoxGFMVorher.HorizontalScrollbar = true;
            this.listBoxGFMVorher.Location = new System.Drawing.Point(5, 19);
            this.listBoxGFMVorher.Name = "listBoxGFMVorher";
            this.listBoxGFMVorher.Size = new System.Drawing.Size(168, 56);
            this.listBoxGFMVorher.TabIndex = 0;
            this.listBoxGFMVorher.SelectedValueChanged += new System.EventHandler(this.listBoxGFMVorher_SelectedValueChanged);
            // 
            // errorProvider
            // 
            this.errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider.ContainerControl = this;
            // 
            // radioButtonGFM
            // 
            this.radioButtonGFM.AutoSize = true;
            this.errorProvider.SetError(this.radioButtonGFM, "Auswahl fehlt");
            this.radioButtonGFM.Location = new System.Drawing.Point(8, 20);
            this.radioButtonGFM.Name = "radioButtonGFM";
            this.radioButtonGFM.Size = new System.Drawing.Size(102, 17);
            this.radioButtonGFM.TabIndex = 0;
            this.radioButtonGFM.TabStop = true;
            this.radioButtonGFM.Text = "Gleisfreimeldung";
            this.radioButtonGFM.UseVisualStyleBackColor = true;
            this.radioButtonGFM.CheckedChanged += new System.EventHandler(this.radioButtonGFM_CheckedChanged);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.BackColor = System.Drawing.SystemColors.Control;
            this.buttonCancel.Location = new System.Drawing.Point(618, 55);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(94, 23);
            this.buttonCancel.TabIndex = 27;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = false;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonApply
            // 
            this.buttonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonApply.BackColor = System.Drawing.SystemColors.Control;
            this.buttonApply.Enabled = false;
            this.buttonApply.Location = new System.Drawing.Point(618, 15);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(94, 23);
            this.buttonApply.TabIndex = 26;
            this.buttonApply.Text = "Übernehmen";
            this.buttonApply.UseVisualStyleBackColor = false;
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // groupBoxRestaufloesung
            // 
            this.groupBoxRestaufloesung.Controls.Add(this.radioButtonTeil);
            this.groupBoxRestaufloesung.Controls.Add(this.radioButtonGesamt);
            this.groupBoxRestaufloesung.Enabled = false;
            this.groupBoxRestaufloesung.Location = new System.Drawing.Point(4, 4);
            this.groupBoxRestaufloesung.Name = "groupBoxRestaufloesung";
            this.groupBoxRestaufloesung.Size = new System.Drawing.Size(219, 39);
            this.groupBoxRestaufloesung.TabIndex = 30;
            this.groupBoxRestaufloesung.TabStop = false;
            this.groupBoxRestaufloesung.Text = "Gesamt- oder Teilauflösung";
            // 
            // radioButtonTeil
            // 
            this.radioButtonTeil.AutoSize = true;
            this.radioButtonTeil.Location = new System.Drawing.Point(123, 17);
            this.radioButtonTeil.Name = "radioButtonTeil";
            this.radioButtonTeil.Size = new System.Drawing.Size(88, 17);
            this.radioButtonTeil.TabIndex = 1;
            this.radioButtonTeil.TabStop = true;
            this.radioButtonTeil.Text = "Teilauflösung";
            this.radioButtonTeil.UseVisualStyleBackColor = true;
            // 
            // radioButtonGesamt
            // 
            this.radioButtonGesamt.AutoSize = true;
            this.radioButtonGesamt.Location = new System.Drawing.Point(8, 17);
            this.radioButtonGesamt.Name = "radioButtonGesamt";
            this.radioButtonGesamt.Size = new System.Drawing.Size(107, 17);
            this.radioButtonGesamt.TabIndex = 0;
            this.radioButtonGesamt.TabStop = true;
            this.radioButtonGesamt.Text = "Gesamtauflösung";
            this.radioButtonGesamt.UseVisualStyleBackColor = true;
            // 
            // groupBoxKontaktGFM
            // 
            this.groupBoxKontaktGFM.Controls.Add(this.checkBoxAufloesungNurDurchZielbelegungUndFreifahren);
            this.groupBoxKontaktGFM.Controls.Add(this.linkLabelGFMKontakt);
            this.groupBoxKontaktGFM.Controls.Add(this.checkBoxAufloesungNurDurchZielbelegung);
            this.groupBoxKontaktGFM.Controls.Add(this.linkLabelAufloesungNurDurchZielbelegung);
            this.groupBoxKontaktGFM.Controls.Add(this.groupBoxVorliegenderGFM);
            this.groupBoxKontaktGFM.Controls.Add(this.groupBoxKontakt);
            this.groupBoxKontaktGFM.Controls.Add(this.groupBoxNachfolgenderGFM);
            this.groupBoxKontaktGFM.Controls.Add(this.groupBoxGFM);
            this.groupBoxKontaktGFM.Controls.Add(this.radioButtonKontakt);
            this.groupBoxKontaktGFM.Controls.Add(this.radioButtonGFM);
            this.groupBoxKontaktGFM.Location = new System.Drawing.Point(4, 50);
            this.groupBoxKontaktGFM.Name = "groupBoxKontaktGFM";
            this.groupBoxKontaktGFM.Size = new System.Drawing.Size(608, 332);
            this.groupBoxKontaktGFM.TabIndex = 31;
            this.groupBoxKontaktGFM.TabStop = false;
            this.groupBoxKontaktGFM.Text = "Auflösung durch Gleiskontakt oder Gleisfreimeldung";
            // 
            // checkBoxAufloesungNurDurchZielbelegungUndFreifahren
            // 
            this.checkBoxAufloesungNurDurchZielbelegungUndFreifahren.AutoSize = true;
            this.checkBoxAufloesungNurDurchZielbelegungUndFreifahren.Location = new System.Drawing.Point(8, 156);
            this.checkBoxAufloesungNurDurchZielbelegungUndFreifahren.Name = "checkBoxAufloesungNurDurchZielbelegungUndFreifahren";
            this.checkBoxAufloesungNurDurchZielbelegungUndFreifahren.Size = new System.Drawing.Size(299, 17);
            this.checkBoxAufloesungNurDurchZielbelegungUndFreifahren.TabIndex = 36;
            this.checkBoxAufloesungNurDurchZielbelegungUndFreifahren.Text = "Gesamtaufl. nur durch Zielbelegung und wieder Freifahren";
            this.checkBoxAufloesungNurDurchZielbelegungUndFreifahren.UseVisualStyleBackColor = true;
            this.checkBoxAufloesungNurDurchZielbelegungUndFreifahren.CheckedChanged += new System.EventHandler(this.checkBox1AufloesungNurDurchZielbelegungUndFreifahren_CheckedChanged);
            // 
            // checkBoxAufloesungNurDurchZielbelegung
            // 
            this.checkBoxAufloesungNurDurchZielbelegung.AutoSize = true;
            this.checkBoxAufloesungNurDurchZielbelegung.Location = new System.Drawing.Point(8, 133);
            this.checkBoxAufloesungNurDurchZielbelegung.Name = "checkBoxAufloesungNurDurchZielbelegung";
            this.checkBoxAufloesungNurDurchZielbelegung.Size = new System.Drawing.Size(194, 17);
            this.checkBoxAufloesungNurDurchZielbelegung.TabIndex = 34;
            this.checkBoxAufloesungNurDurchZielbelegung.Text = "Gesamtaufl. nur durch Zielbelegung";
            this.checkBoxAufloesungNurDurchZielbelegung.UseVisualStyleBackColor = true;
            this.checkBoxAufloesungNurDurchZielbelegung.CheckedChanged += new System.EventHandler(this.checkBoxAufloesungNurDurchZielbelegung_CheckedChanged);
            // 
            // linkLabelAufloesungNurDurchZielbelegung
            // 
            this.linkLabelAufloesungNurDurchZielbelegung.AutoSize = true;
            this.linkLabelAufloesungNurDurchZielbelegung.Location = new System.Drawing.Point(310, 143);
            this.linkLabelAufloesungNurDurchZielbelegung.Name = "linkLabelAufloesungNurDurchZielbelegung";
            this.linkLabelAufloesungNurDurchZielbelegung.Size = new System.Drawing.Size(68, 13);
            this.linkLabelAufloesungNurDurchZielbelegung.TabIndex = 33;
            this.linkLabelAufloesungNurDurchZielbelegung.TabStop = true;
            this.linkLabelAufloesungNurDurchZielbelegung.Text = "Zielbelegung";
            this.linkLabelAufloesungNurDurchZielbelegung.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelAufloesungNurDurchZielbelegung_LinkClicked);
            // 
            // radioButtonKontakt
            // 
            this.radioButtonKontakt.AutoSize = true;
            this.radioButtonKontakt.Location = new System.Drawing.Point(302, 20);
            this.radioButtonKontakt.Name = "radioButtonKontakt";
            this.radioButtonKontakt.Size = new System.Drawing.Size(106, 17);
            this.radioButtonKontakt.TabIndex = 1;
            this.radioButtonKontakt.TabStop = true;
            this.radioButtonKontakt.Text = "Kontaktbelegung";
            this.radioButtonKontakt.UseVisualStyleBackColor = true;
            this.radioButtonKontakt.CheckedChanged += new System.EventHandler(this.radioButtonKontakt_CheckedChanged);
            // 
            // groupBoxAusloeseVerzoegerung
            // 
            this.groupBoxAusloeseVerzoegerung.Controls.Add(this.linkLabelAusloeseVerzoegerung);
            this.groupBoxAusloeseVerzoegerung.Controls.Add(this.textBoxAusloeseVerzoegerung);
            this.groupBoxAusloeseVerzoegerung.Location = new System.Drawing.Point(229, 4);
            this.groupBoxAusloeseVerzoegerung.Name = "groupBoxAusloeseVerzoegerung";
            this.groupBoxAusloeseVerzoegerung.Size = new System.Drawing.Size(216, 40);
            this.groupBoxAusloeseVerzoegerung.TabIndex = 32;
            this.groupBoxAusloeseVerzoegerung.TabStop = false;
            this.groupBoxAusloeseVerzoegerung.Text = "Verzögerung der Auflösung x 0,1 sek";
            // 
            // linkLabelAusloeseVerzoegerung
            // 
            this.linkLabelAusloeseVerzoegerung.AutoSize = true;
            this.linkLabelAusloeseVerzoegerung.Location = new System.Drawing.Point(116, 19);
            this.linkLabelAusloeseVerzoegerung.Name = "linkLabelAusloeseVerzoegerung";
            this.linkLabelAusloeseVerzoegerung.Size = new System.Drawing.Size(67, 13);
            this.linkLabelAusloeseVerzoegerung.TabIndex = 3;
            this.linkLabelAusloeseVerzoegerung.TabStop = true;
            this.linkLabelAusloeseVerzoegerung.Text = "Verzögerung";
            this.linkLabelAusloeseVerzoegerung.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelAusloeseVerzoegerung_LinkClicked);
            // 
            // textBoxAusloeseVerzoegerung
            // 
            this.textBoxAusloeseVerzoegerung.Location = new System.Drawing.Point(6, 14);
            this.textBoxAusloeseVerzoegerung.Name = "textBoxAusloeseVerzoegerung";
            this.textBoxAusloeseVerzoegerung.Size = new System.Drawing.Size(48, 20);
            this.textBoxAusloeseVerzoegerung.TabIndex = 2;
            this.textBoxAusloeseVerzoegerung.Text = "0";
            this.textBoxAusloeseVerzoegerung.TextChanged += new System.EventHandler(this.textBoxAusloeseVerzoegerung_TextChanged);
            this.textBoxAusloeseVerzoegerung.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxAusloeseVerzoegerung_Validating);
            // 
            // Fahrwegaufloesung
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.groupBoxAusloeseVerzoegerung);
            this.Controls.Add(this.groupBoxKontaktGFM);
            this.Controls.Add(this.groupBoxRestaufloesung);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonApply);
            this.Name = "Fahrwegaufloesung";
            this.Size = new System.Drawing.Size(729, 385);
            this.groupBoxGFM.ResumeLayout(false);
            this.groupBoxGFM.PerformLayout();
            this.groupBoxNachfolgenderGFM.ResumeLayout(false);
            this.groupBoxNachfolgenderGFM.PerformLayout();
            this.groupBoxKontakt.ResumeLayout(false);
            this.groupBoxKontakt.PerformLayout();
            this.groupBoxVorliegenderGFM.ResumeLayout(false);
            this.groupBoxVorliegenderGFM.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBoxRestaufloesung.ResumeLayout(false);
            this.groupBoxRestaufloesung.PerformLayout();
            this.groupBoxKontaktGFM.ResumeLayout(false);
            this.groupBoxKontaktGFM.PerformLayout();
            this.groupBoxAusloeseVerzoegerung.ResumeLayout(false);
            this.groupBoxAusloeseVerzoegerung.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion InitializeComponent
    }
}
