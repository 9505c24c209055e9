using System;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace ESTWSpurplanEditor
{
    /// <summary>
    /// Panel for one ESTWRootSignalgruppe. Fields are loaded by GetValuesFromObj and written back
    /// by SetValuesToObj. ValueChanged tracks unsaved edits and enables the Apply button.
    /// </summary>
    public class Signalgruppe : UserControl, IGuiChangeObj
    {
        private ESTWRootSignalgruppe m_objRef;
        private bool m_bValueChanged;
        private Form1 m_frmForm1;
        /// <summary>
        /// Index of the "[nicht vorhanden]" entry in listBoxSignalgruppe; it stays -1 until the
        /// first load.
        /// </summary>
        private int m_nVhSignalIndex = -1;
        /// <summary>
        /// True while the tree is rebuilt after saving or discarding; CheckValueChanged stays
        /// silent during that time.
        /// </summary>
        private bool m_bGuiUpdate;

        private GroupBox groupBoxMaxStellzeit;
        private LinkLabel linkLabelMaxStellzeit;
        private TextBox textBoxMaxStellzeit;
        private GroupBox groupBoxHWPort;
        private LinkLabel linkLabelHWPort;
        private ListBox listBoxHWPort;
        private GroupBox groupBoxStellbefehl;
        private LinkLabel linkLabelStellbefehl;
        private TextBox textBoxStellbefehl;
        private Button buttonCancel;
        private Button buttonApply;
        private GroupBox groupBoxName;
        private LinkLabel linkLabelName;
        private TextBox textBoxName;
        private GroupBox groupBoxVorSignalgruppe;
        private LinkLabel linkLabelSignalgruppe;
        private ListBox listBoxSignalgruppe;
        private ErrorProvider errorProvider;
        private Button buttonGoto;
        private GroupBox groupBoxSignalbildEigenschaften;
        private CheckBox checkBoxKennlicht;
        private CheckBox checkBoxHauptsperrsignal;
        private LinkLabel linkLabelSignalbild;
        private CheckBox checkBoxGruppenAusfahrLs;
        private CheckBox checkBoxIsSignalLinksVomGleis;
        private CheckBox checkBoxSupportZs8a;
        private CheckBox checkBoxIsZentralblocksignal;
        private CheckBox checkBoxIsSelbstblocksignal;
        private GroupBox groupBoxSbkSignalbegriff;
        private LinkLabel linkLabelSbkFahrtbegriff;
        private ListBox listBoxSbkFahrtbegriff;
        private CheckBox checkBoxIsMehrabschnittsignal;
        private CheckBox checkBoxIndusi500Hz;
        private CheckBox checkBoxIsVerkuerzterBWAbstand;
        private CheckBox checkBoxIsVorsignalWiederholer;
        private CheckBox checkBoxIsVorsignalAmMastEinesHP;

        private IContainer components = null;

        public Signalgruppe()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must be called before Apply or Cancel, which refresh through this form.
        /// </summary>
        public void Init(Form1 frmForm1)
        {
            m_frmForm1 = frmForm1;
        }

        public bool ValueChanged
        {
            get
            {
                return m_bValueChanged;
            }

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
        /// All three patterns accept the empty string. Empty input is reported by the TextChanged
        /// handlers, not by validation.
        /// </summary>
        private readonly Regex m_ValidateInputs = new Regex("^[0-9A-Za-z_]*$");
        private readonly Regex m_ValidateZahlen = new Regex("^[0-9]*$");
        private readonly Regex m_ValidateInputsGr = new Regex("^[0-9A-Z_]*$");

        public void SetObjRef(IIconSelection obj)
        {
            // True only when a different object arrives. Re-selecting the same object keeps
            // unsaved edits in the fields instead of reloading them.
            bool bOrgObj = !ReferenceEquals(m_objRef, obj);

            if (obj != null)
            {
                // Anything other than an ESTWRootSignalgruppe becomes null here, and
                // GetValuesFromObj then leaves the fields as they are.
                m_objRef = obj as ESTWRootSignalgruppe;

                if (bOrgObj)
                {
                    GetValuesFromObj();

                    Program.m_mainForm.spurGruppenAnsicht.SetParent(this);
                }
            }
            else
            {
                // Clearing the object also detaches and empties the group view.
                m_objRef = null;

                Program.m_mainForm.spurGruppenAnsicht.SetParent(null);
                Program.m_mainForm.spurGruppenAnsicht.SetObjRef(null);
            }

        }

        /// <summary>
        /// Returns true only when the user answers Yes; saving is left to the caller.
        /// </summary>
        public bool CheckValueChanged()
        {
            bool bRet = false;

            // m_bGuiUpdate is set while Apply, Cancel or SetValuesToObj rebuild the tree, so that
            // rebuild does not ask about changes that are being saved or discarded.
            if (ValueChanged && !m_bGuiUpdate)
            {
                //Werte wurden geaendert. Nach einer Bestaetigung fragen

                if (MessageBox.Show("Änderungen übernehmen?", "Werte wurden geändert",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                    DialogResult.Yes)
                {
                    // Werte uebernehmen und zurueck
                    bRet = true;
                }
            }

            return bRet;
        }

        /// <summary>
        /// The change handlers use m_objRef for the uniqueness checks, so they need a loaded
        /// object.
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

        private void textBoxStellbefehl_TextChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
            if (textBoxStellbefehl.Text.Length == 0)
            {
                errorProvider.SetError(textBoxStellbefehl, "Eingabewert fehlt");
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

        private void listBoxHWPort_SelectedValueChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
            // Goto reads the selected item, so it is disabled when nothing is selected.
            if (listBoxHWPort.SelectedIndex == -1)
            {
                errorProvider.SetError(listBoxHWPort, "Auswahl fehlt");
                buttonGoto.Enabled = false;
            }
            else if (listBoxHWPort.SelectedIndex >= 0 &&
                     !m_objRef.IsUniqueHwPort(listBoxHWPort.SelectedItem.ToString().Substring(1, 6)))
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
        /// The field counts tenths of a second, as the group box label says, so 25 means 2.5 s.
        /// </summary>
        private void textBoxMaxStellzeit_TextChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
            if (textBoxMaxStellzeit.Text.Length == 0)
            {
                errorProvider.SetError(textBoxMaxStellzeit, "Eingabewert fehlt");
            }
            else if (!ESTWRootWeichengruppe.IsValidMaxStellzeit(textBoxMaxStellzeit.Text))
            {
                errorProvider.SetError(textBoxMaxStellzeit, "Ungültiger Zahlenwert (richtig n >= 0)");
            }
            else
            {
                errorProvider.SetError(textBoxMaxStellzeit, "");
            }
        }

        private void buttonApply_Click(object sender, EventArgs e)
        {
            SetValuesToObj(false);
            //und noch Gui neu aufbauen
            m_bGuiUpdate = true;
            m_frmForm1.UpdateSignalgruppen();
            m_bGuiUpdate = false;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Discards the edits by reloading all fields from the object.
            GetValuesFromObj();
            //und noch Gui neu aufbauen
            m_bGuiUpdate = true;
            m_frmForm1.UpdateSignalgruppen();
            m_bGuiUpdate = false;
        }

        private void GetValuesFromObj()
        {
            if (m_objRef != null)
            {
                //nun bestimmen welche Anzeige angezeigt werden soll und welche ausgeblendet werden ollen.
                //Vorsignal Signalgruppen nur anzeigen wenn es sich um ein Vorsignal Signal handelt
                if ((m_objRef.Type == ESTWRootSignalgruppeType.GeschwindigkeitsHauptanzeiger ||
                     m_objRef.Type == ESTWRootSignalgruppeType.Hauptsignal ||
                     m_objRef.Type == ESTWRootSignalgruppeType.Hauptsperrsignal ||
                     m_objRef.Type == ESTWRootSignalgruppeType.HLSignal ||
                     m_objRef.Type == ESTWRootSignalgruppeType.KSsignal ||
                     m_objRef.Type == ESTWRootSignalgruppeType.Richtungsanzeiger ||
                     m_objRef.IsSelbstblocksignal) || m_objRef.IsZentralblocksignal)
                {
                    groupBoxVorSignalgruppe.Visible = true;
                }
                else
                {
                    groupBoxVorSignalgruppe.Visible = false;
                }
                //Signalbild Eigenschaften
                if ((m_objRef.Type == ESTWRootSignalgruppeType.KSsignal ||
                    m_objRef.Type == ESTWRootSignalgruppeType.Hauptsignal ||
                    m_objRef.Type == ESTWRootSignalgruppeType.Hauptsperrsignal ||
                    m_objRef.Type == ESTWRootSignalgruppeType.HLSignal ||
                    m_objRef.Type == default(ESTWRootSignalgruppeType) ||
                    m_objRef.Type == ESTWRootSignalgruppeType.Zugdeckungssignal ||
                     m_objRef.Type == ESTWRootSignalgruppeType.Ersatzsignal ||
                     m_objRef.Type == ESTWRootSignalgruppeType.KSVorsignal ||
                     m_objRef.Type == ESTWRootSignalgruppeType.Vorsignal_alleinstehend ||
                     m_objRef.Type == ESTWRootSignalgruppeType.Vorsignal_am_Mast ||
                     m_objRef.Type == ESTWRootSignalgruppeType.HLVorsignal ||
                    m_objRef.IsSelbstblocksignal) || m_objRef.IsZentralblocksignal)
                {
                    groupBoxSignalbildEigenschaften.Visible = true;
                    // A Hauptsperrsignal type is always shown as Hauptsperrsignal and cannot be
                    // unticked. KS and HL signals may carry the flag as an option.
                    if (m_objRef.Type == ESTWRootSignalgruppeType.Hauptsperrsignal)
                    {
                        checkBoxHauptsperrsignal.Checked = true;
                        checkBoxHauptsperrsignal.Enabled = false;
                    }
                    else if (m_objRef.Type == ESTWRootSignalgruppeType.KSsignal)
                    {
                        checkBoxHauptsperrsignal.Enabled = true;
                        checkBoxHauptsperrsignal.Checked = m_objRef.IsHauptsperrsignal;
                    }
                    else if (m_objRef.Type == ESTWRootSignalgruppeType.HLSignal)
                    {
                        checkBoxHauptsperrsignal.Enabled = true;
                        checkBoxHauptsperrsignal.Checked = m_objRef.IsHauptsperrsignal;
                    }
                    else
                    {
                        checkBoxHauptsperrsignal.Checked = false;
                        checkBoxHauptsperrsignal.Enabled = false;
                    }

                    // For these types the box is locked unchecked. SetValuesToObj then stores
                    // SupportKennlicht as false wherever it writes that flag.
                    if (m_objRef.IsSelbstblocksignal ||
                        m_objRef.IsZentralblocksignal ||
                        m_objRef.Type == ESTWRootSignalgruppeType.HLSignal ||
                        m_objRef.Type == ESTWRootSignalgruppeType.Ersatzsignal) //Am Selbstblocksignal nicht zulässig
                    {
                        checkBoxKennlicht.Checked = false;
                        checkBoxKennlicht.Enabled = false;
                    }
                    else
                    {
                        checkBoxKennlicht.Enabled = true;
                        checkBoxKennlicht.Checked = m_objRef.SupportKennlicht;
                    }

                    if (m_objRef.Type == ESTWRootSignalgruppeType.Lichtsperrsignal)
                    {
                        checkBoxGruppenAusfahrLs.Enabled = true;
                        checkBoxGruppenAusfahrLs.Checked = m_objRef.IsGruppenAusfahrtLs;
                    }

                    else
                    {
                        checkBoxGruppenAusfahrLs.Enabled = false;
                        checkBoxGruppenAusfahrLs.Checked = false;
                    }

                    // The Zs8a box state set here is overridden by the Zs8a block further down,
                    // which decides for Ersatzsignal and HLSignal.
                    if (m_objRef.Type == ESTWRootSignalgruppeType.Ersatzsignal)
                    {
                        checkBoxSupportZs8a.Enabled = true;
                        checkBoxKennlicht.Checked = false;
                        checkBoxKennlicht.Enabled = false;
                        checkBoxIsSignalLinksVomGleis.Checked = false;
                        checkBoxIsSignalLinksVomGleis.Enabled = false;
                    }
                    else
                    {
                        checkBoxSupportZs8a.Enabled = false;
                        checkBoxIsSignalLinksVomGleis.Enabled = true;
                        checkBoxIsSignalLinksVomGleis.Checked = m_objRef.IsLinksVomGleis;
                    }
                }
                else
                {
                    groupBoxSignalbildEigenschaften.Visible = false;
                }

                if (m_objRef.Type == ESTWRootSignalgruppeType.KSsignal ||
                    m_objRef.Type == ESTWRootSignalgruppeType.Hauptsignal ||
                    m_objRef.Type == ESTWRootSignalgruppeType.Hauptsperrsignal
                    || m_objRef.Type == ESTWRootSignalgruppeType.HLSignal)
                {
                    checkBoxIsSelbstblocksignal.Enabled = true;
                    checkBoxIsZentralblocksignal.Enabled = true;
                    checkBoxIsMehrabschnittsignal.Enabled = true;
                    checkBoxIndusi500Hz.Enabled = true;

                    // A box shows as checked only when the value and its Specified flag are both
                    // true.
                    checkBoxIsSelbstblocksignal.Checked = m_objRef.IsSelbstblocksignal && m_objRef.IsSelbstblocksignalSpecified;
                    if (checkBoxIsSelbstblocksignal.Checked)
                    {
                        groupBoxSbkSignalbegriff.Visible = true;
                    }
                    else
                    {
                        groupBoxSbkSignalbegriff.Visible = false;
                    }
                    // Zentralblock is assigned after Selbstblock. Checking it runs its handler,
                    // which unchecks Selbstblock, so if both flags are stored only Zentralblock
                    // shows as checked.
                    checkBoxIsZentralblocksignal.Checked = m_objRef.IsZentralblocksignal && m_objRef.IsZentralblocksignalSpecified;
                    checkBoxIsMehrabschnittsignal.Checked = m_objRef.IsMehrabschnittsignal && m_objRef.IsMehrabschnittsignalSpecified;
                    checkBoxIndusi500Hz.Checked = m_objRef.Indusi500HzVorhanden && m_objRef.Indusi500HzVorhandenSpecified;
                }
                else
                {
                    checkBoxIsSelbstblocksignal.Enabled = false;
                    checkBoxIsZentralblocksignal.Enabled = false;
                    checkBoxIsMehrabschnittsignal.Enabled = false;
                    checkBoxIndusi500Hz.Enabled = false;
                    groupBoxSbkSignalbegriff.Visible = false;
                }

                // The distant-signal options depend on the type. On the mast the "am Mast" flag is
                // fixed, standalone ones are never "am Mast", and KS and HL distant signals may
                // set all three.
                if (m_objRef.Type == ESTWRootSignalgruppeType.Vorsignal_am_Mast)
                {
                    checkBoxIsVerkuerzterBWAbstand.Enabled = true;
                    checkBoxIsVerkuerzterBWAbstand.Checked = m_objRef.IsVerkuerzterBremswegAbstandSpecified && m_objRef.IsVerkuerzterBremswegAbstand;

                    checkBoxIsVorsignalAmMastEinesHP.Checked = true;
                    checkBoxIsVorsignalAmMastEinesHP.Enabled = false;
                    checkBoxIsVorsignalWiederholer.Enabled = false;
                    checkBoxIsVorsignalWiederholer.Checked = false;
                }
                else if (m_objRef.Type == ESTWRootSignalgruppeType.KSVorsignal ||
                         m_objRef.Type == ESTWRootSignalgruppeType.HLVorsignal)
                {
                    checkBoxIsVerkuerzterBWAbstand.Enabled = true;
                    checkBoxIsVerkuerzterBWAbstand.Checked = m_objRef.IsVerkuerzterBremswegAbstandSpecified && m_objRef.IsVerkuerzterBremswegAbstand;

                    checkBoxIsVorsignalAmMastEinesHP.Checked = m_objRef.IsVorsignalAmMastSpecified && m_objRef.IsVorsignalAmMast;
                    checkBoxIsVorsignalAmMastEinesHP.Enabled = true;
                    checkBoxIsVorsignalWiederholer.Enabled = true;
                    checkBoxIsVorsignalWiederholer.Checked = m_objRef.IsVorsignalWiederholerSpecified && m_objRef.IsVorsignalWiederholer;
                }
                else if (m_objRef.Type == ESTWRootSignalgruppeType.Vorsignal_alleinstehend)
                {
                    checkBoxIsVerkuerzterBWAbstand.Enabled = true;
                    checkBoxIsVerkuerzterBWAbstand.Checked = m_objRef.IsVerkuerzterBremswegAbstandSpecified && m_objRef.IsVerkuerzterBremswegAbstand;

                    checkBoxIsVorsignalAmMastEinesHP.Checked = false;
                    checkBoxIsVorsignalAmMastEinesHP.Enabled = false;
                    checkBoxIsVorsignalWiederholer.Enabled = true;
                    checkBoxIsVorsignalWiederholer.Checked = m_objRef.IsVorsignalWiederholerSpecified && m_objRef.IsVorsignalWiederholer;
                }
                else
                {
                    checkBoxIsVerkuerzterBWAbstand.Enabled = false;
                    checkBoxIsVerkuerzterBWAbstand.Checked = false;

                    checkBoxIsVorsignalAmMastEinesHP.Enabled = false;
                    checkBoxIsVorsignalAmMastEinesHP.Checked = false;
                    checkBoxIsVorsignalWiederholer.Enabled = false;
                    checkBoxIsVorsignalWiederholer.Checked = false;
                }

                //SbkFahrtbegriff
                listBoxSbkFahrtbegriff.Items.Clear();
                string[] sFahrtbegriff = m_objRef.GetFahrtStates();
                if (sFahrtbegriff != null)
                {
                    foreach (string s in sFahrtbegriff)
                    {
                        listBoxSbkFahrtbegriff.Items.Add(s);
                    }
                }
                if (m_objRef.SbkFahrtbegriffSpecified && !string.IsNullOrEmpty(m_objRef.SbkFahrtbegriff.ToString()))
                {
                    // Selects the first item that starts with the stored aspect name, ignoring
                    // case.
                    int nIndex = listBoxSbkFahrtbegriff.FindString(m_objRef.SbkFahrtbegriff.ToString());
                    if (nIndex >= 0)
                    {
                        listBoxSbkFahrtbegriff.SelectedIndex = nIndex;
                    }
                }
                if (checkBoxIsSelbstblocksignal.Checked)
                {
                    if (listBoxSbkFahrtbegriff.SelectedIndex < 0)
                    {
                        errorProvider.SetError(listBoxSbkFahrtbegriff, "Auswahl fehlt");
                    }
                    else
                    {
                        errorProvider.SetError(listBoxSbkFahrtbegriff, "");
                    }
                }
                else
                {
                    errorProvider.SetError(listBoxSbkFahrtbegriff, "");
                }

                textBoxName.Text = m_objRef.Name;
                textBoxStellbefehl.Text = m_objRef.Stellbefehl;
                textBoxMaxStellzeit.Text = m_objRef.MaxStellzeit;

                //hw ports laden
                listBoxHWPort.Items.Clear();
                int n = Form1.m_estwRoot.AllHWPorts.Length;
                for (int i = 0; i < n; i++)
                {
                    ESTWRootHWPortGruppe signal = Form1.m_estwRoot.AllHWPorts[i];
                    // Ports without an ID are not listed, because the port is stored by ID.
                    if (!string.IsNullOrEmpty(signal.ID))
                    {
                        listBoxHWPort.Items.Add("[" + signal.ID + "] " + signal.Name);
                    }
                }
                if (!string.IsNullOrEmpty(m_objRef.HWPort))
                {
                    // FindString matches by prefix and ignores case. Including the closing "]"
                    // keeps a stored ID from matching a longer ID that begins with it.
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

                // TextChanged does not fire when the new text equals the old one. After switching
                // between two objects with the same text, the handlers above would not run, so
                // validation is repeated here to refresh the error marks.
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

                if (listBoxHWPort.SelectedIndex == -1)
                {
                    errorProvider.SetError(listBoxHWPort, "Auswahl fehlt");
                }
                else if (listBoxHWPort.SelectedIndex >= 0 &&
                         !m_objRef.IsUniqueHwPort(listBoxHWPort.SelectedItem.ToString().Substring(1, 6)))
                {
                    errorProvider.SetError(listBoxHWPort, "HWPort wird mehrfach verwendet");
                }
                else
                {
                    errorProvider.SetError(listBoxHWPort, "");
                }

                if (textBoxStellbefehl.Text.Length == 0)
                {
                    errorProvider.SetError(textBoxStellbefehl, "Eingabewert fehlt");
                }
                else if (!m_objRef.IsUniqueStellbefehl(textBoxStellbefehl.Text))
                {
                    errorProvider.SetError(textBoxStellbefehl, "Stellbefehl ist nicht eindeutig");
                }
                else
                {
                    errorProvider.SetError(textBoxStellbefehl, "");
                }

                if (textBoxMaxStellzeit.Text.Length == 0)
                {
                    errorProvider.SetError(textBoxMaxStellzeit, "Eingabewert fehlt");
                }
                else if (!ESTWRootWeichengruppe.IsValidMaxStellzeit(textBoxMaxStellzeit.Text))
                {
                    errorProvider.SetError(textBoxMaxStellzeit, "Ungültiger Zahlenwert (richtig n >= 0)");
                }
                else
                {
                    errorProvider.SetError(textBoxMaxStellzeit, "");
                }

                //voraussigell bestimmen
                listBoxSignalgruppe.Items.Clear();
                // The list was just cleared, so the placeholder always lands at index 0.
                m_nVhSignalIndex = listBoxSignalgruppe.Items.Add("[nicht vorhanden]");
                errorProvider.SetError(listBoxSignalgruppe, "");
                n = Form1.m_estwRoot.AllSignalgruppen.Length;
                for (int i = 0; i < n; i++)
                {
                    ESTWRootSignalgruppe sig = Form1.m_estwRoot.AllSignalgruppen[i];
                    // Entries without an ID are skipped, since links are stored by ID.
                    if (!string.IsNullOrEmpty(sig.ID))
                    {
                        // Main and block signals may link to any distant or pre-indicator type and
                        // to KS signals. Speed and direction indicators may link only to their own
                        // pre-indicator type.
                        if ((m_objRef.Type == ESTWRootSignalgruppeType.Hauptsignal ||
                             m_objRef.Type == ESTWRootSignalgruppeType.Hauptsperrsignal ||
                             m_objRef.Type == ESTWRootSignalgruppeType.HLSignal ||
                             m_objRef.Type == ESTWRootSignalgruppeType.KSsignal ||
                             m_objRef.IsSelbstblocksignal) || m_objRef.IsZentralblocksignal)
                        {
                            if (sig.Type == ESTWRootSignalgruppeType.GeschwindigkeitsVoranzeiger ||
                                sig.Type == ESTWRootSignalgruppeType.Vorsignal_alleinstehend ||
                                sig.Type == ESTWRootSignalgruppeType.Vorsignal_am_Mast ||
                                sig.Type == ESTWRootSignalgruppeType.Richtungsvoranzeiger ||
                                sig.Type == ESTWRootSignalgruppeType.HLVorsignal ||
                                sig.Type == ESTWRootSignalgruppeType.KSVorsignal ||
                                sig.Type == ESTWRootSignalgruppeType.KSsignal)
                            {
                                listBoxSignalgruppe.Items.Add("[" + sig.ID + "] " + sig.Name);
                            }
                        }
                        else if (m_objRef.Type == ESTWRootSignalgruppeType.GeschwindigkeitsHauptanzeiger)
                        {
                            if (sig.Type == ESTWRootSignalgruppeType.GeschwindigkeitsVoranzeiger)
                            {
                                listBoxSignalgruppe.Items.Add("[" + sig.ID + "] " + sig.Name);
                            }
                        }
                        else if (m_objRef.Type == ESTWRootSignalgruppeType.Richtungsanzeiger)
                        {
                            if (sig.Type == ESTWRootSignalgruppeType.Richtungsvoranzeiger)
                            {
                                listBoxSignalgruppe.Items.Add("[" + sig.ID + "] " + sig.Name);
                            }
                        }
                    }
                }
                //Vorsignal Signalgruppe auwählen !!!!!
                if ((m_objRef.TransmitSignalbegriff != null) && (m_objRef.TransmitSignalbegriff.Length > 0))
                {
                    bool bFound = false;
                    for (int nCnt = 0; nCnt < m_objRef.TransmitSignalbegriff.Length; nCnt++)
                    {
                        int nIndex = listBoxSignalgruppe.FindString("[" + m_objRef.TransmitSignalbegriff[nCnt] + "]");
                        // Index 0 is the "[nicht vorhanden]" placeholder, so only hits above 0
                        // count as a real distant signal. A stored ID that is not in the list
                        // selects nothing.
                        if (nIndex > 0)
                        {
                            listBoxSignalgruppe.SetSelected(nIndex, true);
                            bFound = true;
                        }
                    }
                    // The placeholder and the error mark are set only when none of the stored IDs
                    // was found in the list.
                    if (!bFound)
                    {
                        listBoxSignalgruppe.SelectedIndex = m_nVhSignalIndex;
                        errorProvider.SetError(listBoxSignalgruppe, "Auswahl fehlt");
                    }
                }
                else
                {
                    listBoxSignalgruppe.SelectedIndex = m_nVhSignalIndex; //nichts
                }

                //Verkürzter Bremswegabstand (Zs8a) unterstützt
                if (((m_objRef.Type == ESTWRootSignalgruppeType.Ersatzsignal) || (m_objRef.Type == ESTWRootSignalgruppeType.HLSignal)))
                {
                    checkBoxSupportZs8a.Enabled = true;
                    checkBoxSupportZs8a.Checked = ((m_objRef.SupportZs8a) && (m_objRef.SupportZs8aSpecified));
                }
                else
                {
                    checkBoxSupportZs8a.Checked = false;
                    checkBoxSupportZs8a.Enabled = false;
                }


                if (m_objRef != null)
                {
                    // This is only a warning on the Max Stellzeit box and does not block saving.
                    // Level-crossing monitoring signals are checked against a BÜ group, all others
                    // against a route group.
                    if (string.IsNullOrEmpty(m_objRef.GetPreviousSignalspurgruppe()) && m_objRef.Type != ESTWRootSignalgruppeType.BUEUeberwachungssignal)
                    {
                        errorProvider.SetError(groupBoxMaxStellzeit, "Keine Fahrstrassengruppe verwendet dieses Signal");
                    }
                    else if (string.IsNullOrEmpty(m_objRef.GetBuEgruppe()) && m_objRef.Type == ESTWRootSignalgruppeType.BUEUeberwachungssignal)
                    {
                        errorProvider.SetError(groupBoxMaxStellzeit, "Keine Bahnübergangsgruppe verwendet dieses Signal");
                    }
                    else
                    {
                        errorProvider.SetError(groupBoxMaxStellzeit, "");
                    }
                }

                // Underscores in the type name become spaces, e.g. Vorsignal_am_Mast shows as
                // "Spurgruppe Vorsignal am Mast".
                m_frmForm1.labelEditObjectType.Text = "Spurgruppe " + m_objRef.Type.ToString().Replace('_', ' ');

                // Setting Text, Items and selections above fires the change handlers, which set
                // ValueChanged to true. Resetting it last keeps a freshly loaded object from
                // counting as edited.
                ValueChanged = false;

                //Update im Grid machen des Objects
                Program.m_mainForm.spurGruppenAnsicht.SetObjRef(m_objRef);
            }


        }

        public void SetValuesToObj(bool bGuiUpdate)
        {
            if (m_objRef != null)
            {
                // The plan is flagged as changed before any field is written.
                Form1.EstwChanged = true;

                //auf eindeutigkeit pruefen und ID evtl neu erzeugen
                m_objRef.Name = textBoxName.Text;
                // An ID is generated only once, and later renames keep it.
                if (m_objRef.ID == null)
                {
                    m_objRef.ID = m_objRef.CreateSignalId();
                }

                m_objRef.Stellbefehl = textBoxStellbefehl.Text;

                m_objRef.MaxStellzeit = textBoxMaxStellzeit.Text;

                m_objRef.IsLinksVomGleis = checkBoxIsSignalLinksVomGleis.Checked;

                // Gruppenausfahrt LS

                if (m_objRef.Type == ESTWRootSignalgruppeType.Lichtsperrsignal)
                {
                    m_objRef.IsGruppenAusfahrtLs = checkBoxGruppenAusfahrLs.Checked;
                }


                // normale Hauptsperrsignale zulässig
                if ((m_objRef.Type == ESTWRootSignalgruppeType.KSsignal ||
                     m_objRef.Type == ESTWRootSignalgruppeType.Hauptsignal ||
                     m_objRef.Type == ESTWRootSignalgruppeType.Hauptsperrsignal ||
                     m_objRef.Type == ESTWRootSignalgruppeType.HLSignal ||
                     m_objRef.Type == default(ESTWRootSignalgruppeType) ||
                     m_objRef.Type == ESTWRootSignalgruppeType.Zugdeckungssignal ||
                    m_objRef.IsSelbstblocksignal) || m_objRef.IsZentralblocksignal)
                {
                    m_objRef.IsHauptsperrsignal = checkBoxHauptsperrsignal.Checked;
                }

                // normale Hauptsignale zulässig
                if ((m_objRef.Type == ESTWRootSignalgruppeType.KSsignal ||
                     m_objRef.Type == ESTWRootSignalgruppeType.Hauptsignal ||
                     m_objRef.Type == ESTWRootSignalgruppeType.Hauptsperrsignal ||
                     m_objRef.Type == ESTWRootSignalgruppeType.HLSignal ||
                     m_objRef.Type == default(ESTWRootSignalgruppeType) ||
                     m_objRef.Type == ESTWRootSignalgruppeType.Zugdeckungssignal ||
                     m_objRef.Type == ESTWRootSignalgruppeType.KSVorsignal ||
                     m_objRef.Type == ESTWRootSignalgruppeType.Vorsignal_alleinstehend ||
                     m_objRef.Type == ESTWRootSignalgruppeType.Vorsignal_am_Mast ||
                    m_objRef.IsSelbstblocksignal) || m_objRef.IsZentralblocksignal)
                {
                    m_objRef.SupportKennlicht = checkBoxKennlicht.Checked;
                }

                //KS-Signal, Ks-Hauptsignal, Hauptsperrsignal, Selbstblocksignal, Zentralblocksignal
                if (m_objRef.Type == ESTWRootSignalgruppeType.KSsignal ||
                    m_objRef.Type == ESTWRootSignalgruppeType.Hauptsignal ||
                    m_objRef.Type == ESTWRootSignalgruppeType.Hauptsperrsignal
                    || m_objRef.Type == ESTWRootSignalgruppeType.HLSignal)
                {
                    // The Specified flags are set before the values. GetValuesFromObj shows a box
                    // as checked only when both the value and its flag are true. For other types
                    // the flags are cleared and the old values stay untouched.
                    m_objRef.IsSelbstblocksignalSpecified = true;
                    m_objRef.IsZentralblocksignalSpecified = true;
                    m_objRef.IsMehrabschnittsignalSpecified = true;
                    m_objRef.Indusi500HzVorhandenSpecified = true;

                    m_objRef.IsSelbstblocksignal = checkBoxIsSelbstblocksignal.Checked;
                    m_objRef.IsZentralblocksignal = checkBoxIsZentralblocksignal.Checked;
                    m_objRef.IsMehrabschnittsignal = checkBoxIsMehrabschnittsignal.Checked;
                    m_objRef.Indusi500HzVorhanden = checkBoxIndusi500Hz.Checked;

                }
                else
                {
                    m_objRef.IsSelbstblocksignalSpecified = false;
                    m_objRef.IsZentralblocksignalSpecified = false;
                    m_objRef.IsMehrabschnittsignalSpecified = false;
                    m_objRef.Indusi500HzVorhandenSpecified = false;

                }

                SignalSign cEnum;
                //Fahrtbegriff bei Selbstblocksignal
                if (m_objRef.IsSelbstblocksignalSpecified && checkBoxIsSelbstblocksignal.Checked)
                {
                    if (listBoxSbkFahrtbegriff.SelectedIndex >= 0)
                    {
                        m_objRef.SbkFahrtbegriffSpecified = true;
                        // If the item text is no SignalSign name, TryParse fails and cEnum
                        // holds the enum's default value, which is then stored.
                        Enum.TryParse((string) listBoxSbkFahrtbegriff.SelectedItem, out cEnum);
                        m_objRef.SbkFahrtbegriff = cEnum;
                    }
                    else
                    {
                        m_objRef.SbkFahrtbegriffSpecified = false;
                        m_objRef.SbkFahrtbegriff = SignalSign.undef;
                    }
                }
                else
                {
                    m_objRef.SbkFahrtbegriffSpecified = false;
                    m_objRef.SbkFahrtbegriff = SignalSign.undef;
                }

                //verkürzter Bremswegabstand (Zs8a) unterstuetzt
                if (((m_objRef.Type == ESTWRootSignalgruppeType.Ersatzsignal) || (m_objRef.Type == ESTWRootSignalgruppeType.HLSignal)))
                {
                    // The chained assignment gives the value and its Specified flag the same bool.
                    // An unchecked or disabled box is therefore stored as not specified rather
                    // than as a specified false.
                    m_objRef.SupportZs8a = m_objRef.SupportZs8aSpecified = checkBoxSupportZs8a.Checked && checkBoxSupportZs8a.Enabled;
                }
                else
                {
                    // Types without this option store an explicit false with Specified set.
                    m_objRef.SupportZs8aSpecified = true;
                    m_objRef.SupportZs8a = false;
                }

                //Vorsignal (Zs3)
                if (m_objRef.Type == ESTWRootSignalgruppeType.Vorsignal_am_Mast)
                {
                    // A distant signal on the mast is always stored as "am Mast" and never as a
                    // repeater, matching the locked boxes shown for this type.
                    m_objRef.IsVerkuerzterBremswegAbstand = m_objRef.IsVerkuerzterBremswegAbstandSpecified = checkBoxIsVerkuerzterBWAbstand.Checked && checkBoxIsVerkuerzterBWAbstand.Enabled;
                    m_objRef.IsVorsignalAmMastSpecified = true;
                    m_objRef.IsVorsignalAmMast = true;
                    m_objRef.IsVorsignalWiederholerSpecified = false;
                    m_objRef.IsVorsignalWiederholer = false;
                }
                else if (m_objRef.Type == ESTWRootSignalgruppeType.KSVorsignal ||
                         m_objRef.Type == ESTWRootSignalgruppeType.HLVorsignal)
                {
                    m_objRef.IsVerkuerzterBremswegAbstand = m_objRef.IsVerkuerzterBremswegAbstandSpecified = checkBoxIsVerkuerzterBWAbstand.Checked && checkBoxIsVerkuerzterBWAbstand.Enabled;
                    // As with Zs8a, a disabled box always yields false, and false also clears the
                    // Specified flag.
                    m_objRef.IsVorsignalAmMast = m_objRef.IsVorsignalAmMastSpecified = checkBoxIsVorsignalAmMastEinesHP.Checked && checkBoxIsVorsignalAmMastEinesHP.Enabled;
                    m_objRef.IsVorsignalWiederholer = m_objRef.IsVorsignalWiederholerSpecified = checkBoxIsVorsignalWiederholer.Checked && checkBoxIsVorsignalWiederholer.Enabled;
                }
                else if (m_objRef.Type == ESTWRootSignalgruppeType.Vorsignal_alleinstehend)
                {
                    m_objRef.IsVerkuerzterBremswegAbstand = m_objRef.IsVerkuerzterBremswegAbstandSpecified = checkBoxIsVerkuerzterBWAbstand.Checked && checkBoxIsVerkuerzterBWAbstand.Enabled;
                    m_objRef.IsVorsignalAmMast = m_objRef.IsVorsignalAmMastSpecified = false;
                    m_objRef.IsVorsignalWiederholer = m_objRef.IsVorsignalWiederholerSpecified = checkBoxIsVorsignalWiederholer.Checked && checkBoxIsVorsignalWiederholer.Enabled;
                }
                else
                {
                    m_objRef.IsVerkuerzterBremswegAbstandSpecified = m_objRef.IsVerkuerzterBremswegAbstandSpecified = false;
                    m_objRef.IsVorsignalAmMast = m_objRef.IsVorsignalAmMastSpecified = false;
                    m_objRef.IsVorsignalWiederholer = m_objRef.IsVorsignalWiederholerSpecified = false;
                }

                //hw port auswaehlen
                if (listBoxHWPort.SelectedIndex >= 0)
                {
                    string s = listBoxHWPort.SelectedItem.ToString();
                    // The items have the same "[ID] Name" format as the signal list, but six
                    // characters are taken, so "[123456] Port" gives "123456". IsUniqueHwPort is
                    // given the same six characters.
                    m_objRef.HWPort = s.Substring(1, 6);
                }

                // In a multi-select list SelectedIndex is the lowest selected index. Whenever the
                // placeholder at index 0 is selected, even together with real entries, no link is
                // stored.
                if (listBoxSignalgruppe.SelectedIndex != m_nVhSignalIndex)
                {
                    ListBox.SelectedObjectCollection selSignale = listBoxSignalgruppe.SelectedItems;
                    int n = selSignale.Count;
                    if (n > 0)
                    {
                        string[] sigs = new string[n];
                        for (int i = 0; i < n; i++)
                        {
                            // Each item reads "[ID] Name", and the four characters after "[" are
                            // taken as the ID, e.g. "[1234] Name" gives "1234". An item shorter
                            // than five characters makes Substring throw.
                            sigs[i] = ((string) selSignale[i]).Substring(1, 4);
                        }

                        m_objRef.TransmitSignalbegriff = sigs;
                    }
                    else
                    {
                        m_objRef.TransmitSignalbegriff = null;
                    }
                }
                else
                {
                    m_objRef.TransmitSignalbegriff = null; //nicht vorhanden
                }

                // Pass true to rebuild the tree. The flag suppresses the change prompt while the
                // rebuild runs.
                if (bGuiUpdate)
                {
                    m_bGuiUpdate = true;
                    m_frmForm1.UpdateSignalgruppen();
                    m_bGuiUpdate = false;
                }


                // The ID uniqueness error is shown on the name box, since the panel has no ID
                // field.
                if (m_objRef != null && !m_objRef.IsUniqueID())
                {
                    errorProvider.SetError(textBoxName, "ID ist nicht eindeutig");
                }
            }

            // This is cleared even when no object is loaded, so Apply is disabled again.
            ValueChanged = false;
        }

        private void linkLabelStellbefehl_Click(object sender, EventArgs e)
        {
            HelpDialog dlg = new HelpDialog(GetType(), "Stellbefehl");
            dlg.Show(this);
        }

        private void linkLabelMaxStellzeit_Click(object sender, EventArgs e)
        {
            HelpDialog dlg = new HelpDialog(GetType(), "MaxStellzeit");
            dlg.Show(this);
        }

        private void linkLabelHWPort_Click(object sender, EventArgs e)
        {
            HelpDialog dlg = new HelpDialog(GetType(), "HWPort");
            dlg.Show(this);
        }

        private void linkLabelSignalgruppe_Click(object sender, EventArgs e)
        {
            HelpDialog dlg = new HelpDialog(GetType(), "Signal");
            dlg.Show(this);
        }

        private void listBoxSignalgruppe_SelectedValueChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
            // The placeholder at index 0 is a valid answer meaning no distant signal. Only an
            // empty selection, -1, is an error.
            if (listBoxSignalgruppe.SelectedIndex == 0)
            {
                errorProvider.SetError(listBoxSignalgruppe, "");
            }
            else if (listBoxSignalgruppe.SelectedIndex > 0)
            {
                errorProvider.SetError(listBoxSignalgruppe, "");
            }
            else
            {
                errorProvider.SetError(listBoxSignalgruppe, "Auswahl fehlt");
            }
        }

        private void linkLabelName_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog dlg = new HelpDialog(GetType(), "Name");
            dlg.Show(this);
        }

        /// <summary>
        /// Setting Cancel keeps the focus in the field until the text matches.
        /// </summary>
        private void ValidatingEditfelder(object sender, CancelEventArgs e)
        {
            if (!m_ValidateInputs.IsMatch(((Control)sender).Text))
            {
                MessageBox.Show(this, "Es sind nur folgende Zeichen erlaubt 0-9 A-Z a-z und das _ Zeichen!!!",
                    "Ungültige Zeichen", MessageBoxButtons.OK);
                e.Cancel = true;
            }

        }

        /// <summary>
        /// Only upper-case letters are allowed. The Stellbefehl box converts typed letters to upper
        /// case, so mainly other characters trip this check.
        /// </summary>
        private void ValidatingEditfelderGr(object sender, CancelEventArgs e)
        {
            if (!m_ValidateInputsGr.IsMatch(((Control)sender).Text))
            {
                MessageBox.Show(this, "Es sind nur folgende Zeichen erlaubt 0-9 A-Z und das _ Zeichen!!!",
                    "Ungültige Zeichen", MessageBoxButtons.OK);
                e.Cancel = true;
            }

        }

        /// <summary>
        /// Only digits are allowed, so no sign or decimal point. An empty field passes here and is
        /// flagged by the TextChanged check instead.
        /// </summary>
        private void ValidatingZahlenfelder(object sender, CancelEventArgs e)
        {
            if (!m_ValidateZahlen.IsMatch(((Control)sender).Text))
            {
                MessageBox.Show(this, "Es sind nur Zahlen >= 0 erlaubt!!!", "Ungültige Zeichen", MessageBoxButtons.OK);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// A disabled button does not grey out its background image, so a separate image marks the
        /// state.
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

        private void buttonGoto_Click(object sender, EventArgs e)
        {
            string s = listBoxHWPort.SelectedItem.ToString();
            int nIndex = s.IndexOf("]");
            // Takes everything between "[" and the first "]", so IDs of any length work here. The
            // button is disabled whenever the list has no selection.
            m_frmForm1.SelectTreeView(s.Substring(1, nIndex - 1));
        }

        private void checkBoxHauptsperrsignal_CheckedChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
        }

        private void checkBoxKennlicht_CheckedChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
        }

        private void linkLabelSignalbild_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog dlg = new HelpDialog(GetType(), "Signalbilder");
            dlg.Show(this);
        }

        private void checkBoxGruppenAusfahrLs_CheckedChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
        }

        private void checkBoxIsSignalLinksVomGleis_CheckedChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
        }

        private void checkBoxSupportZs8a_CheckedChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
        }

        private void checkBoxIsSelbstblocksignal_CheckedChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
            if (checkBoxIsSelbstblocksignal.Checked)
            {
                // Selbstblock and Zentralblock exclude each other. The other box's handler then
                // only sees an unchecked box, so the two handlers do not call each other in a
                // loop.
                checkBoxIsZentralblocksignal.Checked = false;
                groupBoxSbkSignalbegriff.Visible = true;
            }
            else
            {
                groupBoxSbkSignalbegriff.Visible = false;
            }
            if (checkBoxIsSelbstblocksignal.Checked)
            {
                if (listBoxSbkFahrtbegriff.SelectedIndex < 0)
                {
                    errorProvider.SetError(listBoxSbkFahrtbegriff, "Auswahl fehlt");
                }
                else
                {
                    errorProvider.SetError(listBoxSbkFahrtbegriff, "");
                }
            }
            else
            {
                errorProvider.SetError(listBoxSbkFahrtbegriff, "");
            }
        }

        /// <summary>
        /// This handler is also wired to the Mehrabschnittsignal box. It reads the Zentralblock
        /// box, not the sender, so for both boxes it marks the panel as changed.
        /// </summary>
        private void checkBoxIsZentralblocksignal_CheckedChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
            if (checkBoxIsZentralblocksignal.Checked)
            {
                checkBoxIsSelbstblocksignal.Checked = false;
            }
        }

        private void listBoxSbkFahrtbegriff_SelectedIndexChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
        }

        private void linkLabelSbkFahrtbegriff_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog dlg = new HelpDialog(GetType(), "SbkFahrtbegriff");
            dlg.Show(this);
        }

        /// <summary>
        /// This handler also serves the Vorsignal am Mast, Vorsignal Wiederholer and verkürzter
        /// Bremswegabstand boxes, which only need to mark the panel as changed.
        /// </summary>
        private void checkBoxIndusi500Hz_CheckedChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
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
            this.components = new System.ComponentModel.Container();
            this.groupBoxMaxStellzeit = new System.Windows.Forms.GroupBox();
            this.linkLabelMaxStellzeit = new System.Windows.Forms.LinkLabel();
            this.textBoxMaxStellzeit = new System.Windows.Forms.TextBox();
            this.groupBoxHWPort = new System.Windows.Forms.GroupBox();
            this.buttonGoto = new System.Windows.Forms.Button();
            this.linkLabelHWPort = new System.Windows.Forms.LinkLabel();
            this.listBoxHWPort = new System.Windows.Forms.ListBox();
            this.groupBoxStellbefehl = new System.Windows.Forms.GroupBox();
            this.linkLabelStellbefehl = new System.Windows.Forms.LinkLabel();
            this.textBoxStellbefehl = new System.Windows.Forms.TextBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.groupBoxName = new System.Windows.Forms.GroupBox();
            this.linkLabelName = new System.Windows.Forms.LinkLabel();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.groupBoxVorSignalgruppe = new System.Windows.Forms.GroupBox();
            this.linkLabelSignalgruppe = new System.Windows.Forms.LinkLabel();
            this.listBoxSignalgruppe = new System.Windows.Forms.ListBox();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBoxSignalbildEigenschaften = new System.Windows.Forms.GroupBox();
            this.checkBoxIndusi500Hz = new System.Windows.Forms.CheckBox();
            this.checkBoxIsMehrabschnittsignal = new System.Windows.Forms.CheckBox();
            this.checkBoxIsZentralblocksignal = new System.Windows.Forms.CheckBox();
            this.checkBoxIsSelbstblocksignal = new System.Windows.Forms.CheckBox();
            this.checkBoxSupportZs8a = new System.Windows.Forms.CheckBox();
            this.checkBoxIsSignalLinksVomGleis = new System.Windows.Forms.CheckBox();
            this.checkBoxGruppenAusfahrLs = new System.Windows.Forms.CheckBox();
            this.linkLabelSignalbild = new System.Windows.Forms.LinkLabel();
            this.checkBoxKennlicht = new System.Windows.Forms.CheckBox();
            this.checkBoxHauptsperrsignal = new System.Windows.Forms.CheckBox();
            this.groupBoxSbkSignalbegriff = new System.Windows.Forms.GroupBox();
            this.linkLabelSbkFahrtbegriff = new System.Windows.Forms.LinkLabel();
            this.listBoxSbkFahrtbegriff = new System.Windows.Forms.ListBox();
            this.checkBoxIsVorsignalAmMastEinesHP = new System.Windows.Forms.CheckBox();
            this.checkBoxIsVorsignalWiederholer = new System.Windows.Forms.CheckBox();
            this.checkBoxIsVerkuerzterBWAbstand = new System.Windows.Forms.CheckBox();
            this.groupBoxMaxStellzeit.SuspendLayout();
            this.groupBoxHWPort.SuspendLayout();
            this.groupBoxStellbefehl.SuspendLayout();
            this.groupBoxName.SuspendLayout();
            this.groupBoxVorSignalgruppe.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBoxSignalbildEigenschaften.SuspendLayout();
            this.groupBoxSbkSignalbegriff.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxMaxStellzeit
            // 
            this.groupBoxMaxStellzeit.Controls.Add(this.linkLabelMaxStellzeit);
            this.groupBoxMaxStellzeit.Controls.Add(this.textBoxMaxStellzeit);
            this.groupBoxMaxStellzeit.Location = new System.Drawing.Point(550, 9);
            this.groupBoxMaxStellzeit.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxMaxStellzeit.Name = "groupBoxMaxStellzeit";
            this.groupBoxMaxStellzeit.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxMaxStellzeit.Size = new System.Drawing.Size(222, 78);
            this.groupBoxMaxStellzeit.TabIndex = 11;
            this.groupBoxMaxStellzeit.TabStop = false;
            this.groupBoxMaxStellzeit.Text = "max Stellzeit x 0,1sek";
            // 
            // linkLabelMaxStellzeit
            // 
            this.linkLabelMaxStellzeit.AutoSize = true;
            this.linkLabelMaxStellzeit.Location = new System.Drawing.Point(114, 35);
            this.linkLabelMaxStellzeit.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.linkLabelMaxStellzeit.Name = "linkLabelMaxStellzeit";
            this.linkLabelMaxStellzeit.Size = new System.Drawing.Size(94, 20);
            this.linkLabelMaxStellzeit.TabIndex = 1;
            this.linkLabelMaxStellzeit.TabStop = true;
            this.linkLabelMaxStellzeit.Text = "MaxStellzeit";
            this.linkLabelMaxStellzeit.Click += new System.EventHandler(this.linkLabelMaxStellzeit_Click);
            // 
            // textBoxMaxStellzeit
            // 
            this.errorProvider.SetError(this.textBoxMaxStellzeit, "Eingabewert fehlt");
            this.textBoxMaxStellzeit.Location = new System.Drawing.Point(9, 31);
            this.textBoxMaxStellzeit.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.textBoxMaxStellzeit.Name = "textBoxMaxStellzeit";
            this.textBoxMaxStellzeit.Size = new System.Drawing.Size(70, 26);
            this.textBoxMaxStellzeit.TabIndex = 0;
            this.textBoxMaxStellzeit.TextChanged += new System.EventHandler(this.textBoxMaxStellzeit_TextChanged);
            this.textBoxMaxStellzeit.Validating += new System.ComponentModel.CancelEventHandler(this.ValidatingZahlenfelder);
            // 
            // groupBoxHWPort
            // 
            this.groupBoxHWPort.Controls.Add(this.buttonGoto);
            this.groupBoxHWPort.Controls.Add(this.linkLabelHWPort);
            this.groupBoxHWPort.Controls.Add(this.listBoxHWPort);
            this.groupBoxHWPort.Location = new System.Drawing.Point(417, 102);
            this.groupBoxHWPort.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxHWPort.Name = "groupBoxHWPort";
            this.groupBoxHWPort.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxHWPort.Size = new System.Drawing.Size(442, 175);
            this.groupBoxHWPort.TabIndex = 12;
            this.groupBoxHWPort.TabStop = false;
            this.groupBoxHWPort.Text = "Hardware Port";
            // 
            // buttonGoto
            // 
            this.buttonGoto.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonGoto.BackColor = System.Drawing.SystemColors.Control;
            this.buttonGoto.BackgroundImage = global::ESTWSpurplanEditor.Properties.Resources.GoLtrHS;
            this.buttonGoto.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonGoto.Location = new System.Drawing.Point(302, 29);
            this.buttonGoto.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonGoto.Name = "buttonGoto";
            this.buttonGoto.Size = new System.Drawing.Size(38, 31);
            this.buttonGoto.TabIndex = 5;
            this.buttonGoto.UseVisualStyleBackColor = false;
            this.buttonGoto.EnabledChanged += new System.EventHandler(this.buttonGoto_EnabledChanged);
            this.buttonGoto.Click += new System.EventHandler(this.buttonGoto_Click);
            // 
            // linkLabelHWPort
            // 
            this.linkLabelHWPort.AutoSize = true;
            this.linkLabelHWPort.Location = new System.Drawing.Point(297, 74);
            this.linkLabelHWPort.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.linkLabelHWPort.Name = "linkLabelHWPort";
            this.linkLabelHWPort.Size = new System.Drawing.Size(65, 20);
            this.linkLabelHWPort.TabIndex = 1;
            this.linkLabelHWPort.TabStop = true;
            this.linkLabelHWPort.Text = "HWPort";
            this.linkLabelHWPort.Click += new System.EventHandler(this.linkLabelHWPort_Click);
            // 
            // listBoxHWPort
            // 
            this.errorProvider.SetError(this.listBoxHWPort, "Auswahl fehlt");
            this.listBoxHWPort.FormattingEnabled = true;
            this.listBoxHWPort.HorizontalScrollbar = true;
            this.listBoxHWPort.ItemHeight = 20;
            this.listBoxHWPort.Location = new System.Drawing.Point(8, 29);
            this.listBoxHWPort.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.listBoxHWPort.Name = "listBoxHWPort";
            this.listBoxHWPort.Size = new System.Drawing.Size(250, 124);
            this.listBoxHWPort.TabIndex = 0;
            this.listBoxHWPort.SelectedValueChanged += new System.EventHandler(this.listBoxHWPort_SelectedValueChanged);
            // 
            // groupBoxStellbefehl
            // 
            this.groupBoxStellbefehl.Controls.Add(this.linkLabelStellbefehl);
            this.groupBoxStellbefehl.Controls.Add(this.textBoxStellbefehl);
            this.groupBoxStellbefehl.Location = new System.Drawing.Point(280, 11);
            this.groupBoxStellbefehl.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxStellbefehl.Name = "groupBoxStellbefehl";
            this.groupBoxStellbefehl.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxStellbefehl.Size = new System.Drawing.Size(261, 77);
            this.groupBoxStellbefehl.TabIndex = 9;
            this.groupBoxStellbefehl.TabStop = false;
            this.groupBoxStellbefehl.Text = "Stellbefehl";
            // 
            // linkLabelStellbefehl
            // 
            this.linkLabelStellbefehl.AutoSize = true;
            this.linkLabelStellbefehl.Location = new System.Drawing.Point(165, 35);
            this.linkLabelStellbefehl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.linkLabelStellbefehl.Name = "linkLabelStellbefehl";
            this.linkLabelStellbefehl.Size = new System.Drawing.Size(84, 20);
            this.linkLabelStellbefehl.TabIndex = 1;
            this.linkLabelStellbefehl.TabStop = true;
            this.linkLabelStellbefehl.Text = "Stellbefehl";
            this.linkLabelStellbefehl.Click += new System.EventHandler(this.linkLabelStellbefehl_Click);
            // 
            // textBoxStellbefehl
            // 
            this.textBoxStellbefehl.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.errorProvider.SetError(this.textBoxStellbefehl, "Eingabewert fehlt");
            this.textBoxStellbefehl.Location = new System.Drawing.Point(9, 31);
            this.textBoxStellbefehl.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.textBoxStellbefehl.Name = "textBoxStellbefehl";
            this.textBoxStellbefehl.Size = new System.Drawing.Size(116, 26);
            this.textBoxStellbefehl.TabIndex = 0;
            this.textBoxStellbefehl.TextChanged += new System.EventHandler(this.textBoxStellbefehl_TextChanged);
            this.textBoxStellbefehl.Validating += new System.ComponentModel.CancelEventHandler(this.ValidatingEditfelderGr);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.BackColor = System.Drawing.SystemColors.Control;
            this.buttonCancel.Location = new System.Drawing.Point(932, 98);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(141, 35);
            this.buttonCancel.TabIndex = 10;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = false;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonApply
            // 
            this.buttonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonApply.BackColor = System.Drawing.SystemColors.Control;
            this.buttonApply.Enabled = false;
            this.buttonApply.Location = new System.Drawing.Point(932, 37);
            this.buttonApply.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(141, 35);
            this.buttonApply.TabIndex = 8;
            this.buttonApply.Text = "Übernehmen";
            this.buttonApply.UseVisualStyleBackColor = false;
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // groupBoxName
            // 
            this.groupBoxName.Controls.Add(this.linkLabelName);
            this.groupBoxName.Controls.Add(this.textBoxName);
            this.groupBoxName.Location = new System.Drawing.Point(10, 9);
            this.groupBoxName.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxName.Name = "groupBoxName";
            this.groupBoxName.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxName.Size = new System.Drawing.Size(261, 77);
            this.groupBoxName.TabIndex = 7;
            this.groupBoxName.TabStop = false;
            this.groupBoxName.Text = "Name";
            // 
            // linkLabelName
            // 
            this.linkLabelName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.linkLabelName.AutoSize = true;
            this.linkLabelName.Location = new System.Drawing.Point(188, 35);
            this.linkLabelName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.linkLabelName.Name = "linkLabelName";
            this.linkLabelName.Size = new System.Drawing.Size(51, 20);
            this.linkLabelName.TabIndex = 1;
            this.linkLabelName.TabStop = true;
            this.linkLabelName.Text = "Name";
            this.linkLabelName.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelName_LinkClicked);
            // 
            // textBoxName
            // 
            this.textBoxName.AcceptsReturn = true;
            this.textBoxName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.errorProvider.SetError(this.textBoxName, "Eingabewert fehlt");
            this.textBoxName.Location = new System.Drawing.Point(9, 31);
            this.textBoxName.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(139, 26);
            this.textBoxName.TabIndex = 0;
            this.textBoxName.TextChanged += new System.EventHandler(this.textBoxName_TextChanged);
            this.textBoxName.Validating += new System.ComponentModel.CancelEventHandler(this.ValidatingEditfelder);
            // 
            // groupBoxVorSignalgruppe
            // 
            this.groupBoxVorSignalgruppe.Controls.Add(this.linkLabelSignalgruppe);
            this.groupBoxVorSignalgruppe.Controls.Add(this.listBoxSignalgruppe);
            this.groupBoxVorSignalgruppe.Location = new System.Drawing.Point(417, 287);
            this.groupBoxVorSignalgruppe.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxVorSignalgruppe.Name = "groupBoxVorSignalgruppe";
            this.groupBoxVorSignalgruppe.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxVorSignalgruppe.Size = new System.Drawing.Size(442, 175);
            this.groupBoxVorSignalgruppe.TabIndex = 13;
            this.groupBoxVorSignalgruppe.TabStop = false;
            this.groupBoxVorSignalgruppe.Text = "Vorsignal/Voranzeiger Signalgruppe (mehrf. Auswahl)";
            // 
            // linkLabelSignalgruppe
            // 
            this.linkLabelSignalgruppe.AutoSize = true;
            this.linkLabelSignalgruppe.Location = new System.Drawing.Point(352, 80);
            this.linkLabelSignalgruppe.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.linkLabelSignalgruppe.Name = "linkLabelSignalgruppe";
            this.linkLabelSignalgruppe.Size = new System.Drawing.Size(53, 20);
            this.linkLabelSignalgruppe.TabIndex = 1;
            this.linkLabelSignalgruppe.TabStop = true;
            this.linkLabelSignalgruppe.Text = "Signal";
            this.linkLabelSignalgruppe.Click += new System.EventHandler(this.linkLabelSignalgruppe_Click);
            // 
            // listBoxSignalgruppe
            // 
            this.listBoxSignalgruppe.FormattingEnabled = true;
            this.listBoxSignalgruppe.HorizontalScrollbar = true;
            this.listBoxSignalgruppe.ItemHeight = 20;
            this.listBoxSignalgruppe.Location = new System.Drawing.Point(9, 29);
            this.listBoxSignalgruppe.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.listBoxSignalgruppe.Name = "listBoxSignalgruppe";
            this.listBoxSignalgruppe.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.listBoxSignalgruppe.Size = new System.Drawing.Size(250, 124);
            this.listBoxSignalgruppe.TabIndex = 0;
            this.listBoxSignalgruppe.SelectedValueChanged += new System.EventHandler(this.listBoxSignalgruppe_SelectedValueChanged);
            // 
            // errorProvider
            // 
            this.errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider.ContainerControl = this;
            // 
            // groupBoxSignalbildEigenschaften
            // 
            this.groupBoxSignalbildEigenschaften.Controls.Add(this.checkBoxIsVerkuerzterBWAbstand);
            this.groupBoxSignalbildEigenschaften.Controls.Add(this.checkBoxIsVorsignalWiederholer);
            this.groupBoxSignalbildEigenschaften.Controls.Add(this.checkBoxIsVorsignalAmMastEinesHP);
            this.groupBoxSignalbildEigenschaften.Controls.Add(this.checkBoxIndusi500Hz);
            this.groupBoxSignalbildEigenschaften.Controls.Add(this.checkBoxIsMehrabschnittsignal);
            this.groupBoxSignalbildEigenschaften.Controls.Add(this.checkBoxIsZentralblocksignal);
            this.groupBoxSignalbildEigenschaften.Controls.Add(this.checkBoxIsSelbstblocksignal);
            this.groupBoxSignalbildEigenschaften.Controls.Add(this.checkBoxSupportZs8a);
            this.groupBoxSignalbildEigenschaften.Controls.Add(this.checkBoxIsSignalLinksVomGleis);
            this.groupBoxSignalbildEigenschaften.Controls.Add(this.checkBoxGruppenAusfahrLs);
            this.groupBoxSignalbildEigenschaften.Controls.Add(this.linkLabelSignalbild);
            this.groupBoxSignalbildEigenschaften.Controls.Add(this.checkBoxKennlicht);
            this.groupBoxSignalbildEigenschaften.Controls.Add(this.checkBoxHauptsperrsignal);
            this.groupBoxSignalbildEigenschaften.Location = new System.Drawing.Point(12, 102);
            this.groupBoxSignalbildEigenschaften.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxSignalbildEigenschaften.Name = "groupBoxSignalbildEigenschaften";
            this.groupBoxSignalbildEigenschaften.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxSignalbildEigenschaften.Size = new System.Drawing.Size(396, 539);
            this.groupBoxSignalbildEigenschaften.TabIndex = 14;
            this.groupBoxSignalbildEigenschaften.TabStop = false;
            this.groupBoxSignalbildEigenschaften.Text = "Signalbilder";
            // 
            // checkBoxIndusi500Hz
            // 
            this.checkBoxIndusi500Hz.AutoSize = true;
            this.checkBoxIndusi500Hz.Location = new System.Drawing.Point(10, 303);
            this.checkBoxIndusi500Hz.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkBoxIndusi500Hz.Name = "checkBoxIndusi500Hz";
            this.checkBoxIndusi500Hz.Size = new System.Drawing.Size(337, 24);
            this.checkBoxIndusi500Hz.TabIndex = 3;
            this.checkBoxIndusi500Hz.Text = "Signal besitzt 500 Hz Indusi Beeinflussung";
            this.checkBoxIndusi500Hz.UseVisualStyleBackColor = true;
            this.checkBoxIndusi500Hz.CheckedChanged += new System.EventHandler(this.checkBoxIndusi500Hz_CheckedChanged);
            // 
            // checkBoxIsMehrabschnittsignal
            // 
            this.checkBoxIsMehrabschnittsignal.AutoSize = true;
            this.checkBoxIsMehrabschnittsignal.Location = new System.Drawing.Point(10, 269);
            this.checkBoxIsMehrabschnittsignal.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkBoxIsMehrabschnittsignal.Name = "checkBoxIsMehrabschnittsignal";
            this.checkBoxIsMehrabschnittsignal.Size = new System.Drawing.Size(270, 24);
            this.checkBoxIsMehrabschnittsignal.TabIndex = 3;
            this.checkBoxIsMehrabschnittsignal.Text = "Signal ist ein Mehrabschnittsignal";
            this.checkBoxIsMehrabschnittsignal.UseVisualStyleBackColor = true;
            this.checkBoxIsMehrabschnittsignal.CheckedChanged += new System.EventHandler(this.checkBoxIsZentralblocksignal_CheckedChanged);
            // 
            // checkBoxIsZentralblocksignal
            // 
            this.checkBoxIsZentralblocksignal.AutoSize = true;
            this.checkBoxIsZentralblocksignal.Location = new System.Drawing.Point(10, 235);
            this.checkBoxIsZentralblocksignal.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkBoxIsZentralblocksignal.Name = "checkBoxIsZentralblocksignal";
            this.checkBoxIsZentralblocksignal.Size = new System.Drawing.Size(256, 24);
            this.checkBoxIsZentralblocksignal.TabIndex = 3;
            this.checkBoxIsZentralblocksignal.Text = "Signal ist ein Zentralblocksignal";
            this.checkBoxIsZentralblocksignal.UseVisualStyleBackColor = true;
            this.checkBoxIsZentralblocksignal.CheckedChanged += new System.EventHandler(this.checkBoxIsZentralblocksignal_CheckedChanged);
            // 
            // checkBoxIsSelbstblocksignal
            // 
            this.checkBoxIsSelbstblocksignal.AutoSize = true;
            this.checkBoxIsSelbstblocksignal.Location = new System.Drawing.Point(10, 201);
            this.checkBoxIsSelbstblocksignal.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkBoxIsSelbstblocksignal.Name = "checkBoxIsSelbstblocksignal";
            this.checkBoxIsSelbstblocksignal.Size = new System.Drawing.Size(251, 24);
            this.checkBoxIsSelbstblocksignal.TabIndex = 3;
            this.checkBoxIsSelbstblocksignal.Text = "Signal ist ein Selbstblocksignal";
            this.checkBoxIsSelbstblocksignal.UseVisualStyleBackColor = true;
            this.checkBoxIsSelbstblocksignal.CheckedChanged += new System.EventHandler(this.checkBoxIsSelbstblocksignal_CheckedChanged);
            // 
            // checkBoxSupportZs8a
            // 
            this.checkBoxSupportZs8a.AutoSize = true;
            this.checkBoxSupportZs8a.Location = new System.Drawing.Point(10, 167);
            this.checkBoxSupportZs8a.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkBoxSupportZs8a.Name = "checkBoxSupportZs8a";
            this.checkBoxSupportZs8a.Size = new System.Drawing.Size(331, 24);
            this.checkBoxSupportZs8a.TabIndex = 3;
            this.checkBoxSupportZs8a.Text = "Signal unterstützt blinkendes Ersatzsignal";
            this.checkBoxSupportZs8a.UseVisualStyleBackColor = true;
            this.checkBoxSupportZs8a.CheckedChanged += new System.EventHandler(this.checkBoxSupportZs8a_CheckedChanged);
            // 
            // checkBoxIsSignalLinksVomGleis
            // 
            this.checkBoxIsSignalLinksVomGleis.AutoSize = true;
            this.checkBoxIsSignalLinksVomGleis.Location = new System.Drawing.Point(10, 133);
            this.checkBoxIsSignalLinksVomGleis.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkBoxIsSignalLinksVomGleis.Name = "checkBoxIsSignalLinksVomGleis";
            this.checkBoxIsSignalLinksVomGleis.Size = new System.Drawing.Size(227, 24);
            this.checkBoxIsSignalLinksVomGleis.TabIndex = 3;
            this.checkBoxIsSignalLinksVomGleis.Text = "Signal steht links vom Gleis";
            this.checkBoxIsSignalLinksVomGleis.UseVisualStyleBackColor = true;
            this.checkBoxIsSignalLinksVomGleis.CheckedChanged += new System.EventHandler(this.checkBoxIsSignalLinksVomGleis_CheckedChanged);
            // 
            // checkBoxGruppenAusfahrLs
            // 
            this.checkBoxGruppenAusfahrLs.AutoSize = true;
            this.checkBoxGruppenAusfahrLs.Location = new System.Drawing.Point(10, 99);
            this.checkBoxGruppenAusfahrLs.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkBoxGruppenAusfahrLs.Name = "checkBoxGruppenAusfahrLs";
            this.checkBoxGruppenAusfahrLs.Size = new System.Drawing.Size(360, 24);
            this.checkBoxGruppenAusfahrLs.TabIndex = 3;
            this.checkBoxGruppenAusfahrLs.Text = "Signal ist ein Gruppenausfahr Lichtsperrsignal";
            this.checkBoxGruppenAusfahrLs.UseVisualStyleBackColor = true;
            this.checkBoxGruppenAusfahrLs.CheckedChanged += new System.EventHandler(this.checkBoxGruppenAusfahrLs_CheckedChanged);
            // 
            // linkLabelSignalbild
            // 
            this.linkLabelSignalbild.AutoSize = true;
            this.linkLabelSignalbild.Location = new System.Drawing.Point(279, 437);
            this.linkLabelSignalbild.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.linkLabelSignalbild.Name = "linkLabelSignalbild";
            this.linkLabelSignalbild.Size = new System.Drawing.Size(91, 20);
            this.linkLabelSignalbild.TabIndex = 2;
            this.linkLabelSignalbild.TabStop = true;
            this.linkLabelSignalbild.Text = "Signalbilder";
            this.linkLabelSignalbild.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelSignalbild_LinkClicked);
            // 
            // checkBoxKennlicht
            // 
            this.checkBoxKennlicht.AutoSize = true;
            this.checkBoxKennlicht.Location = new System.Drawing.Point(10, 337);
            this.checkBoxKennlicht.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkBoxKennlicht.Name = "checkBoxKennlicht";
            this.checkBoxKennlicht.Size = new System.Drawing.Size(256, 24);
            this.checkBoxKennlicht.TabIndex = 1;
            this.checkBoxKennlicht.Text = "Signal kann Kennlicht anzeigen";
            this.checkBoxKennlicht.UseVisualStyleBackColor = true;
            this.checkBoxKennlicht.CheckedChanged += new System.EventHandler(this.checkBoxKennlicht_CheckedChanged);
            // 
            // checkBoxHauptsperrsignal
            // 
            this.checkBoxHauptsperrsignal.AutoSize = true;
            this.checkBoxHauptsperrsignal.Location = new System.Drawing.Point(10, 31);
            this.checkBoxHauptsperrsignal.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkBoxHauptsperrsignal.Name = "checkBoxHauptsperrsignal";
            this.checkBoxHauptsperrsignal.Size = new System.Drawing.Size(249, 24);
            this.checkBoxHauptsperrsignal.TabIndex = 0;
            this.checkBoxHauptsperrsignal.Text = "Signal ist ein Hauptsperrsignal";
            this.checkBoxHauptsperrsignal.UseVisualStyleBackColor = true;
            this.checkBoxHauptsperrsignal.CheckedChanged += new System.EventHandler(this.checkBoxHauptsperrsignal_CheckedChanged);
            // 
            // groupBoxSbkSignalbegriff
            // 
            this.groupBoxSbkSignalbegriff.Controls.Add(this.linkLabelSbkFahrtbegriff);
            this.groupBoxSbkSignalbegriff.Controls.Add(this.listBoxSbkFahrtbegriff);
            this.groupBoxSbkSignalbegriff.Location = new System.Drawing.Point(417, 465);
            this.groupBoxSbkSignalbegriff.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxSbkSignalbegriff.Name = "groupBoxSbkSignalbegriff";
            this.groupBoxSbkSignalbegriff.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxSbkSignalbegriff.Size = new System.Drawing.Size(442, 175);
            this.groupBoxSbkSignalbegriff.TabIndex = 15;
            this.groupBoxSbkSignalbegriff.TabStop = false;
            this.groupBoxSbkSignalbegriff.Text = "Fahrtbegriff bei Selbstblocksignal";
            // 
            // linkLabelSbkFahrtbegriff
            // 
            this.linkLabelSbkFahrtbegriff.AutoSize = true;
            this.linkLabelSbkFahrtbegriff.Location = new System.Drawing.Point(288, 74);
            this.linkLabelSbkFahrtbegriff.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.linkLabelSbkFahrtbegriff.Name = "linkLabelSbkFahrtbegriff";
            this.linkLabelSbkFahrtbegriff.Size = new System.Drawing.Size(120, 20);
            this.linkLabelSbkFahrtbegriff.TabIndex = 3;
            this.linkLabelSbkFahrtbegriff.TabStop = true;
            this.linkLabelSbkFahrtbegriff.Text = "SbkFahrtbegriff";
            this.linkLabelSbkFahrtbegriff.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelSbkFahrtbegriff_LinkClicked);
            // 
            // listBoxSbkFahrtbegriff
            // 
            this.listBoxSbkFahrtbegriff.FormattingEnabled = true;
            this.listBoxSbkFahrtbegriff.HorizontalScrollbar = true;
            this.listBoxSbkFahrtbegriff.ItemHeight = 20;
            this.listBoxSbkFahrtbegriff.Location = new System.Drawing.Point(9, 31);
            this.listBoxSbkFahrtbegriff.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.listBoxSbkFahrtbegriff.Name = "listBoxSbkFahrtbegriff";
            this.listBoxSbkFahrtbegriff.Size = new System.Drawing.Size(250, 124);
            this.listBoxSbkFahrtbegriff.TabIndex = 2;
            this.listBoxSbkFahrtbegriff.SelectedIndexChanged += new System.EventHandler(this.listBoxSbkFahrtbegriff_SelectedIndexChanged);
            // 
            // checkBoxIsVorsignalAmMastEinesHP
            // 
            this.checkBoxIsVorsignalAmMastEinesHP.AutoSize = true;
            this.checkBoxIsVorsignalAmMastEinesHP.Location = new System.Drawing.Point(10, 65);
            this.checkBoxIsVorsignalAmMastEinesHP.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkBoxIsVorsignalAmMastEinesHP.Name = "checkBoxIsVorsignalAmMastEinesHP";
            this.checkBoxIsVorsignalAmMastEinesHP.Size = new System.Drawing.Size(376, 24);
            this.checkBoxIsVorsignalAmMastEinesHP.TabIndex = 3;
            this.checkBoxIsVorsignalAmMastEinesHP.Text = "Signal ist ein Vorsignal am Mast eine HP-Signals";
            this.checkBoxIsVorsignalAmMastEinesHP.UseVisualStyleBackColor = true;
            this.checkBoxIsVorsignalAmMastEinesHP.CheckedChanged += new System.EventHandler(this.checkBoxIndusi500Hz_CheckedChanged);
            // 
            // checkBoxIsVorsignalWiederholer
            // 
            this.checkBoxIsVorsignalWiederholer.AutoSize = true;
            this.checkBoxIsVorsignalWiederholer.Location = new System.Drawing.Point(10, 371);
            this.checkBoxIsVorsignalWiederholer.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkBoxIsVorsignalWiederholer.Name = "checkBoxIsVorsignalWiederholer";
            this.checkBoxIsVorsignalWiederholer.Size = new System.Drawing.Size(283, 24);
            this.checkBoxIsVorsignalWiederholer.TabIndex = 3;
            this.checkBoxIsVorsignalWiederholer.Text = "Signal ist ein Vorsignal Wiederholer";
            this.checkBoxIsVorsignalWiederholer.UseVisualStyleBackColor = true;
            this.checkBoxIsVorsignalWiederholer.CheckedChanged += new System.EventHandler(this.checkBoxIndusi500Hz_CheckedChanged);
            // 
            // checkBoxIsVerkuerzterBWAbstand
            // 
            this.checkBoxIsVerkuerzterBWAbstand.AutoSize = true;
            this.checkBoxIsVerkuerzterBWAbstand.Location = new System.Drawing.Point(10, 405);
            this.checkBoxIsVerkuerzterBWAbstand.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkBoxIsVerkuerzterBWAbstand.Name = "checkBoxIsVerkuerzterBWAbstand";
            this.checkBoxIsVerkuerzterBWAbstand.Size = new System.Drawing.Size(354, 24);
            this.checkBoxIsVerkuerzterBWAbstand.TabIndex = 3;
            this.checkBoxIsVerkuerzterBWAbstand.Text = "Signal steht im verkürzten Bremswegabstand";
            this.checkBoxIsVerkuerzterBWAbstand.UseVisualStyleBackColor = true;
            this.checkBoxIsVerkuerzterBWAbstand.CheckedChanged += new System.EventHandler(this.checkBoxIndusi500Hz_CheckedChanged);
            // 
            // Signalgruppe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.groupBoxSbkSignalbegriff);
            this.Controls.Add(this.groupBoxSignalbildEigenschaften);
            this.Controls.Add(this.groupBoxVorSignalgruppe);
            this.Controls.Add(this.groupBoxMaxStellzeit);
            this.Controls.Add(this.groupBoxHWPort);
            this.Controls.Add(this.groupBoxStellbefehl);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.groupBoxName);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "Signalgruppe";
            this.Size = new System.Drawing.Size(1094, 655);
            this.groupBoxMaxStellzeit.ResumeLayout(false);
            this.groupBoxMaxStellzeit.PerformLayout();
            this.groupBoxHWPort.ResumeLayout(false);
            this.groupBoxHWPort.PerformLayout();
            this.groupBoxStellbefehl.ResumeLayout(false);
            this.groupBoxStellbefehl.PerformLayout();
            this.groupBoxName.ResumeLayout(false);
            this.groupBoxName.PerformLayout();
            this.groupBoxVorSignalgruppe.ResumeLayout(false);
            this.groupBoxVorSignalgruppe.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBoxSignalbildEigenschaften.ResumeLayout(false);
            this.groupBoxSignalbildEigenschaften.PerformLayout();
            this.groupBoxSbkSignalbegriff.ResumeLayout(false);
            this.groupBoxSbkSignalbegriff.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
