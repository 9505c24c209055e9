/*
 * Edits the metadata of one ESTWRoot object. GetValuesFromObj copies the object's values into the
 * text boxes and check boxes, and the ErrorProvider marks fields that are empty or not unique.
 * Every edit sets ValueChanged, which enables the Apply button. Apply writes the fields back
 * through SetValuesToObj, and Cancel reloads them from the object; both then ask Form1 to refresh
 * with m_bGuiUpdate set. Init must run before SetObjRef is given a non-null object, because
 * loading uses m_frmForm1.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ESTWSpurplanEditor
{
    public partial class EstwMetadaten : UserControl
    {
        /// <summary>
        /// Holds null when SetObjRef receives null or an object that is not an ESTWRoot, since the
        /// "as" cast yields null in that case.
        /// </summary>
        private ESTWRoot m_objRef;
        private Form1 m_frmForm1;
        private bool m_bValueChanged;
        /// <summary>
        /// True only while this control's own call to Form1.UpdateEstw is running;
        /// CheckValueChanged returns false during that time.
        /// </summary>
        private bool m_bGuiUpdate;

        /// <summary>
        /// The star also matches an empty string, so an empty name passes this check; emptiness is
        /// flagged by the error provider instead. For example "Bf (alt)" matches, while "Bf-1" does
        /// not.
        /// </summary>
        private readonly Regex m_ValidateInputs = new Regex("^[0-9A-Za-z_äöüÄÖÜß ()]*$"); // für alle Namen
        /// <summary>
        /// Requires exactly two digits: "07" matches, "7" and "100" do not. "00" also matches here
        /// and is rejected separately in textBoxStellbefehl_Validating.
        /// </summary>
        private readonly Regex m_ValidateStellbefehl = new Regex("^[0-9][0-9]$"); // für Stellbefehle 01 - 99
        /// <summary>
        /// Uses the same characters as the name pattern minus the space and the parentheses, so "AB
        /// C" is rejected.
        /// </summary>
        private readonly Regex m_ValidateKurzbezeichnung = new Regex("^[0-9A-Za-z_äöüÄÖÜß]*$");

        public EstwMetadaten()
        {
            InitializeComponent();
        }

        public void Init(Form1 frmForm1)
        {
            m_frmForm1 = frmForm1;
        }

        /// <summary>
        /// bNewRef is computed before m_objRef is reassigned, so fields are reloaded only when a
        /// different object is passed. Passing the same object again keeps unsaved edits in the
        /// fields. Passing null clears the reference but leaves the displayed values as they are.
        /// </summary>
        public void SetObjRef(IUniqueID obj)
        {
            bool bNewRef = !(m_objRef == obj);

            if (obj != null)
            {
                m_objRef = obj as ESTWRoot;

                if (bNewRef)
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
        /// The setter keeps buttonApply.Enabled equal to the flag.
        /// </summary>
        public bool ValueChanged
        {
            get => m_bValueChanged; set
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
        /// Returns true only if there are pending edits, no update started by this control is
        /// running, and the user answers Yes. It never writes anything itself; the caller acts on
        /// the result.
        /// </summary>
        public bool CheckValueChanged()
        {
            bool bRet = false;

            if (ValueChanged && !m_bGuiUpdate)
            {
                if (MessageBox.Show("Änderungen übernehmen?", "Werte wurden geändert", MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                    DialogResult.Yes)
                {
                    bRet = true;
                }
            }

            return bRet;
        }

        /// <summary>
        /// Assigning Text and Checked below fires the change handlers, which set ValueChanged to
        /// true. That is why ValueChanged is reset only after every field is filled.
        /// </summary>
        private void GetValuesFromObj()
        {
            if (m_objRef != null)
            {
                textBoxName.Text = m_objRef.Name;
                textBoxStellbefehl.Text = m_objRef.Stellbefehl;
                textBoxKurzbezeichnung.Text = m_objRef.Kurzbezeichnung;
                textBoxStellwerkGUID.Text = m_objRef.GUID;
                checkBoxESTWSimulation.Checked = m_objRef.ESTWSimulation;
                checkBoxSelbststellbetrieb.Checked = m_objRef.SupportSelbstStellbetrieb;
                checkBoxZuglenkung.Checked = m_objRef.SupportZuglenkung;
                checkBoxOberleitungExist.Checked = m_objRef.OberleitungExist;

                // The error states are set here as well, because TextChanged fires only when the
                // new text differs from the old one. Loading an object with the same text would
                // otherwise leave a stale error marker.
                if (String.IsNullOrEmpty(textBoxKurzbezeichnung.Text))
                {
                    errorProvider.SetError(textBoxKurzbezeichnung, "Eingabewert fehlt");
                }
                else
                {
                    errorProvider.SetError(textBoxKurzbezeichnung, "");
                }

                if (textBoxName.Text.Length == 0)
                {
                    errorProvider.SetError(textBoxName, "Eingabewert fehlt");
                }
                else if (m_objRef.IsUniqueName(textBoxName.Text) == false)
                {
                    errorProvider.SetError(textBoxName, "Name ist nicht eindeutig");
                }
                else
                {
                    errorProvider.SetError(textBoxName, "");
                }

                if (textBoxStellbefehl.Text.Length == 0)
                {
                    errorProvider.SetError(textBoxStellbefehl, "Eingabewert fehlt");
                }
                else if (m_objRef.IsUniqueStellbefehl(textBoxStellbefehl.Text) == false)
                {
                    errorProvider.SetError(textBoxStellbefehl, "Stellbefehl ist nicht eindeutig");
                }
                else
                {
                    errorProvider.SetError(textBoxStellbefehl, "");
                }
                m_frmForm1.labelEditObjectType.Text = "ESTW Metadaten";
                // Must come after all field assignments, or the change events raised by loading
                // would leave the control marked as edited.
                ValueChanged = false;
                // Passes the same object to the main form's group view, so both views show the
                // same ESTW.
                Program.m_mainForm.spurGruppenAnsicht.SetObjRef(m_objRef);
            }
        }

        /// <summary>
        /// Copies every field to the object and sets Form1.EstwChanged. With bGuiUpdate true it
        /// also refreshes Form1 while m_bGuiUpdate is set. ValueChanged is cleared even when no
        /// object is set.
        /// </summary>
        public void SetValuesToObj(bool bGuiUpdate)
        {
            if (m_objRef != null)
            {
                Form1.EstwChanged = true;
                m_objRef.Name = textBoxName.Text;
                m_objRef.Stellbefehl = textBoxStellbefehl.Text;
                m_objRef.Kurzbezeichnung = textBoxKurzbezeichnung.Text;
                m_objRef.GUID = textBoxStellwerkGUID.Text;
                m_objRef.ESTWSimulation = checkBoxESTWSimulation.Checked;
                m_objRef.SupportSelbstStellbetrieb = checkBoxSelbststellbetrieb.Checked;
                m_objRef.SupportZuglenkung = checkBoxZuglenkung.Checked;
                m_objRef.OberleitungExist = checkBoxOberleitungExist.Checked;

                if (bGuiUpdate)
                {
                    m_bGuiUpdate = true;
                    m_frmForm1.UpdateEstw();
                    m_bGuiUpdate = false;
                }
            }

            ValueChanged = false;
        }

        /// <summary>
        /// Also reached during GetValuesFromObj. The uniqueness check is delegated to
        /// m_objRef.IsUniqueName on every keystroke.
        /// </summary>
        private void textBoxName_TextChanged(object sender, EventArgs e)
        {
            ValueChanged = true;

            if (textBoxName.Text.Length == 0)
            {
                errorProvider.SetError(textBoxName, "Eingabewert fehlt");
            }
            else if (m_objRef.IsUniqueName(textBoxName.Text) == false)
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
            else if (m_objRef.IsUniqueStellbefehl(textBoxStellbefehl.Text) == false)
            {
                errorProvider.SetError(textBoxStellbefehl, "Stellbefehl ist nicht eindeutig");
            }
            else
            {
                errorProvider.SetError(textBoxStellbefehl, "");
            }
        }

        /// <summary>
        /// Each check box handler only marks the control as edited; its value is copied when the
        /// user applies.
        /// </summary>
        private void checkBoxESTWSimulation_CheckedChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
        }

        /// <summary>
        /// Each help link opens a HelpDialog for this type with a topic key and shows it modeless,
        /// owned by this control.
        /// </summary>
        private void linkLabelName_Click(object sender, EventArgs e)
        {
            HelpDialog hd = new HelpDialog(typeof(EstwMetadaten), "Name");
            hd.Show(this);
        }

        private void linkLabelStellbefehl_Click(object sender, EventArgs e)
        {
            HelpDialog hd = new HelpDialog(typeof(EstwMetadaten), "Stellbefehl");
            hd.Show(this);
        }

        private void linkLabelESTWSimulation_Click(object sender, EventArgs e)
        {
            HelpDialog hd = new HelpDialog(typeof(EstwMetadaten), "Simulation");
            hd.Show(this);
        }

        /// <summary>
        /// Passes false so that SetValuesToObj does not refresh; the refresh below is then done
        /// once, with m_bGuiUpdate set.
        /// </summary>
        private void buttonApply_Click(object sender, EventArgs e)
        {
            SetValuesToObj(false);
            m_bGuiUpdate = true;
            m_frmForm1.UpdateEstw();
            m_bGuiUpdate = false;
        }

        /// <summary>
        /// Discards the edits by reloading from the object, which also resets ValueChanged, and
        /// then refreshes Form1.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            GetValuesFromObj();
            m_bGuiUpdate = true;
            m_frmForm1.UpdateEstw();
            m_bGuiUpdate = false;
        }

        /// <summary>
        /// Wired to textBoxName. Setting e.Cancel keeps the focus in the box until the text matches
        /// m_ValidateInputs.
        /// </summary>
        private void ValidatingEditfelder(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!m_ValidateInputs.IsMatch(((TextBox)sender).Text))
            {
                MessageBox.Show(this, "Es sind nur folgende Zeichen erlaubt 0-9 A-Z a-z und die Zeichen ( _äöüÄÖÜß) !!!", "Ungültige Zeichen",
                    MessageBoxButtons.OK);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Accepts only 01 to 99: "5" fails the pattern, and "00" passes the pattern but is refused
        /// by the second test.
        /// </summary>
        private void textBoxStellbefehl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!m_ValidateStellbefehl.IsMatch(((TextBox)sender).Text) || ((TextBox)sender).Text == "00")
            {
                MessageBox.Show(this, "Eingabewerte 01 bis 99", "Ungültige Zeichen", MessageBoxButtons.OK);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Unlike the name and the Stellbefehl, the Kurzbezeichnung is only checked for being
        /// empty, not for being unique.
        /// </summary>
        private void textBoxKurzbezeichnung_TextChanged(object sender, EventArgs e)
        {
            ValueChanged = true;

            if (String.IsNullOrEmpty(textBoxKurzbezeichnung.Text))
            {
                errorProvider.SetError(textBoxKurzbezeichnung, "Eingabewert fehlt");
            }
            else
            {
                errorProvider.SetError(textBoxKurzbezeichnung, "");
            }
        }

        private void textBoxKurzbezeichnung_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!m_ValidateKurzbezeichnung.IsMatch(((TextBox)sender).Text))
            {
                MessageBox.Show(this, "Gültige Eingabewerte: 0-9 A-Z a-z _ äöüÄÖÜß", "Ungültige Zeichen", MessageBoxButtons.OK);
                e.Cancel = true;
            }
        }

        private void linkLabelKurzbezeichnung_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog hd = new HelpDialog(typeof(EstwMetadaten), "Kurzbezeichnung");
            hd.Show(this);
        }

        private void checkBoxSelbststellbetrieb_CheckedChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
        }

        private void checkBoxZuglenkung_CheckedChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
        }

        private void linkLabelSelbststellbetrieb_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog hd = new HelpDialog(typeof(EstwMetadaten), "Selbststellbetrieb");
            hd.Show(this);
        }

        private void linkLabelZuglenkung_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog hd = new HelpDialog(typeof(EstwMetadaten), "Zuglenkung");
            hd.Show(this);
        }

        private void linkLabelOberleitungExist_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog hd = new HelpDialog(typeof(EstwMetadaten), "OberleitungExist");
            hd.Show(this);
        }

        private void checkBoxOberleitungExist_CheckedChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
        }
    }
}
