/*
 * Edits one Weichengruppe element (Type Weiche, Dreiwegeweiche, Kreuzung, Kreuzungsweiche,
 * Gleissperre or another) in a WinForms panel. SetObjRef binds an ESTWRootWeichengruppe, and
 * GetValuesFromObj copies its fields into the controls, shows or enables only the controls that
 * fit its Type, and validates every input through one shared ErrorProvider. After that, the change
 * handlers revalidate single fields and set ValueChanged, which enables the apply button.
 * SetValuesToObj writes the controls back to the object and flags the whole plan as changed, while
 * Cancel reloads from the object. Port, vacancy group and switch lists come from the static
 * Form1.m_estwRoot as "[ID] Name" text, and the IDs are cut out again on save. The m_bGuiUpdate
 * flag is raised around each Form1.UpdateWeichengruppen call.
 */
using ESTW.ClientServerInterfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Windows.Forms;
using System.Xml.Serialization;
using ESTW.ClientServerInterfaces.FahrzeugSteuerung;

namespace ESTWSpurplanEditor
{
    /// <summary>
    /// Panel that holds at most one bound element in m_objRef and shows one error icon per invalid
    /// input. Init must supply the main form before the apply, cancel or goto buttons are used,
    /// because their handlers call m_frmForm1.
    /// </summary>
    public class Weichengruppe : UserControl, IGuiChangeObj
    {
        /// <summary>
        /// Index of the "[nicht vorhanden]" placeholder in listBoxGleisfreimeldung. It is -1 until
        /// the first load and then 0, because the placeholder is always the first item added to the
        /// cleared list. SetValuesToObj compares the selection with it to store no vacancy group.
        /// </summary>
        private int m_nVhIndex = -1;
        /// <summary>
        /// The element being edited. It is null when nothing is bound or when an object of another
        /// class was passed to SetObjRef; GetValuesFromObj and SetValuesToObj then leave the object
        /// side alone.
        /// </summary>
        private ESTWRootWeichengruppe m_objRef;
        /// <summary>
        /// Backing field of ValueChanged. True means the controls hold edits that have not yet been
        /// written to m_objRef.
        /// </summary>
        private bool m_bValueChanged;
        private Form1 m_frmForm1;
        /// <summary>
        /// Raised only while Form1.UpdateWeichengruppen runs after apply, cancel or a save with
        /// refresh. While it is up, CheckValueChanged answers false instead of showing its question
        /// box.
        /// </summary>
        private bool m_bGuiUpdate;
        private GroupBox groupBoxName;
        private TextBox textBoxName;
        private ErrorProvider errorProvider;
        private LinkLabel linkLabelName;
        private Button buttonApply;
        private Button buttonCancel;
        private GroupBox groupBoxStellbefehl;
        private LinkLabel linkLabelStellbefehl;
        private TextBox textBoxStellbefehl;
        private GroupBox groupBoxHWPort;
        private ListBox listBoxHWPort;
        private LinkLabel linkLabelHWPort;
        private GroupBox groupBoxGleislaenge;
        private TextBox textBoxGleislaenge;
        private LinkLabel linkLabelGleislaenge;
        private GroupBox groupBoxGleisfreimeldung;
        private LinkLabel linkLabelGleisfreimeldung;
        private ListBox listBoxGleisfreimeldung;
        private GroupBox groupBoxKmhMaxGerade;
        private LinkLabel linkLabelKmhMaxGerade;
        private TextBox textBoxKmhMaxGerade;
        private LinkLabel linkLabelKmhMaxAbzweig;
        private TextBox textBoxKmhMaxAbzweig;
        private GroupBox groupBoxMaxStellzeit;
        private LinkLabel linkLabelMaxStellzeit;
        private TextBox textBoxMaxStellzeit;
        private GroupBox groupBoxVorzugslage;
        private ListBox listBoxVorzugslage;
        private LinkLabel linkLabelVorzugslage;
        /// <summary>
        /// Allowed characters for the name box are digits, ASCII letters, '*' and '_'. The '*'
        /// quantifier lets the empty string match, so an empty name passes here and is reported by
        /// the TextChanged check instead.
        /// </summary>
        private readonly System.Text.RegularExpressions.Regex m_ValidateInputs = new System.Text.RegularExpressions.Regex("^[0-9A-Za-z\\*_]*$");
        private LinkLabel linkLabelWeichenabhaengigkeit;
        private ListBox listBoxWeichenabhaengigkeit;
        private GroupBox groupBoxAbhaengigkeitsStellung;
        private LinkLabel linkLabelAbhaengigkeitsStellung;
        private ListBox listBoxAbhaengigkeitsStellung;
        private GroupBox groupBoxWeichenabhaengigkeit;
        private Button buttonGoto;
        private Button buttonGoto2;
        private GroupBox groupBoxLupenDarstellung;
        private LinkLabel linkLabelLupenDarstellung;
        private CheckBox checkBoxIsStrecke;
        private CheckBox checkBoxIsSelbstblock;
        private GroupBox groupBoxCrossingSwitchtype;
        private LinkLabel linkLabelKreuzungsweichentyp;
        private RadioButton radioButtonEKWA;
        private RadioButton radioButtonDKW;
        private GroupBox groupBoxDriveCount;
        private LinkLabel linkLabelAnz;
        private RadioButton radioButtonAnz2;
        private RadioButton radioButtonAnz1;
        private CheckBox checkBoxSupportGFMWeichenSpitze;
        private CheckBox checkBoxSupportGFMWeichenVorSchenkelLinks;
        private CheckBox checkBoxSupportGFMWeichenVorMittellage;
        private CheckBox checkBoxSupportGFMWeichenVorSchenkelRechts;
        private CheckBox checkBoxSupportGFMStrang2;
        private CheckBox checkBoxSupportGFMStrang1;
        private CheckBox checkBoxSupportGFMStrang4;
        private CheckBox checkBoxSupportGFMStrang3;
        private CheckBox checkBoxShowWeichenVorMittellageGFMSymbol;
        private CheckBox checkBoxShowWeichenVorSchenkelRechtsGFMSymbol;
        private CheckBox checkBoxShowWeichenVorSchenkelLinksGFMSymbol;
        private CheckBox checkBoxShowWeichenVorspitzeGFMSymbol;
        private CheckBox checkBoxShowWeichenVorSchenkel4GFMSymbol;
        private CheckBox checkBoxShowWeichenVorSchenkel3GFMSymbol;
        private CheckBox checkBoxShowWeichenVorSchenkel2GFMSymbol;
        private CheckBox checkBoxShowWeichenVorSchenkel1GFMSymbol;
        private RadioButton radioButtonEKWB;
        private GroupBox groupBoxKmhMaxAbzweig;
        private GroupBox groupBox2;
        private Button buttonGoto4;
        private LinkLabel linkLabelHWPort4;
        private ListBox listBoxRechtsAbzweigPosErreicht;
        private GroupBox groupBox1;
        private Button buttonGoto3;
        private LinkLabel linkLabelHWPort3;
        private ListBox listBoxLinksKreuzungPosErreicht;
        private GroupBox groupBoxSpurbreite;
        private RadioButton radioButtonSpur1;
        private RadioButton radioButtonSpurNull;
        private RadioButton radioButtonSpurH0;
        private RadioButton radioButtonSpurTT;
        private RadioButton radioButtonSpurN;
        private RadioButton radioButtonSpurZ;
        private GroupBox groupBoxLoksteuerung;
        private Button buttonLoksteuerung1;
        private Button buttonLoksteuerung4;
        private Button buttonLoksteuerung3;
        private Button buttonLoksteuerung2;
        private Label labelLoksteuerung;
        private GroupBox groupBoxVorzugslageCdB;
        private LinkLabel linkLabel1;
        private ListBox listBoxVorzugslageCdB;
        /// <summary>
        /// Digits only, and empty is allowed. Used for the length, speed and switching time boxes,
        /// so "12" passes while "-1" or "1.5" are rejected.
        /// </summary>
        private readonly System.Text.RegularExpressions.Regex m_ValidateZahlen = new System.Text.RegularExpressions.Regex("^[0-9]*$");
        /// <summary>
        /// Digits, upper case ASCII letters and '_' only, and empty is allowed. Used for the
        /// Stellbefehl box, so "W1_A" passes and "w1" does not.
        /// </summary>
        private readonly System.Text.RegularExpressions.Regex m_ValidateInputsGr = new System.Text.RegularExpressions.Regex("^[0-9A-Z_]*$");

        /// <summary>
        /// Builds the child controls only. The panel stays unbound until SetObjRef is called.
        /// </summary>
        public Weichengruppe()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Stores the main form, which is used to refresh the element lists, to show the type
        /// caption in GetValuesFromObj and to select tree nodes from the goto buttons. Call it once
        /// before binding an object.
        /// </summary>
        public void Init(Form1 frmForm1)
        {
            this.m_frmForm1 = frmForm1;
        }

        /// <summary>
        /// Dirty flag of the panel. Every control change handler sets it, and GetValuesFromObj and
        /// SetValuesToObj clear it as their last step. The setter mirrors it into
        /// buttonApply.Enabled, so apply can be clicked only while edits are pending.
        /// </summary>
        public bool ValueChanged
        {
            get
            {
                return this.m_bValueChanged;
            }
            set
            {
                this.m_bValueChanged = value;
                if (this.m_bValueChanged)
                {
                    this.buttonApply.Enabled = true;
                }
                else
                {
                    this.buttonApply.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Runs on each keystroke and also when GetValuesFromObj fills the box. It first checks for
        /// empty text, then checks uniqueness as judged by m_objRef.IsUniqueName. The first failing
        /// rule sets the error text, and passing both clears the icon with an empty string.
        /// </summary>
        private void textBoxName_TextChanged(object sender, EventArgs e)
        {
            this.ValueChanged = true;
            if (this.textBoxName.Text.Length == 0)
            {
                this.errorProvider.SetError(this.textBoxName, "Eingabewert fehlt");
            }
            else if (!this.m_objRef.IsUniqueName(this.textBoxName.Text))
            {
                this.errorProvider.SetError(this.textBoxName, "Name ist nicht eindeutig");
            }
            else
            {
                this.errorProvider.SetError(this.textBoxName, "");
            }
        }

        /// <summary>
        /// Binds the element selected elsewhere. The comparison is made before the cast, and values
        /// are reloaded only when the reference differs, so selecting the same object again keeps
        /// unsaved edits in the controls. A null argument unbinds both this panel and the shared
        /// track view.
        /// </summary>
        public void SetObjRef(IIconSelection obj)
        {
            bool bObjChanged = m_objRef != obj;
            if (obj != null)
            {
                // An IIconSelection of another class yields null here. GetValuesFromObj then
                // leaves the controls untouched, but the track view is still parented to this
                // panel.
                m_objRef = obj as ESTWRootWeichengruppe;
                if (bObjChanged)
                {
                    this.GetValuesFromObj();
                    // Parenting happens after loading. GetValuesFromObj has already passed
                    // m_objRef to the same view through its SetObjRef.
                    Program.m_mainForm.spurGruppenAnsicht.SetParent(this);
                }
            }
            else
            {
                // Unbinding also clears the track view's parent and object, so the view no longer
                // shows the last element.
                this.m_objRef = null;
                Program.m_mainForm.spurGruppenAnsicht.SetParent(null);
                Program.m_mainForm.spurGruppenAnsicht.SetObjRef(null);
            }
        }

        /// <summary>
        /// Returns true only when edits are pending, no list refresh is in progress and the user
        /// answers Yes in the question box. No, or no pending edits, gives false. The method itself
        /// writes nothing to the object.
        /// </summary>
        public bool CheckValueChanged()
        {
            bool result = false;
            if (this.ValueChanged && !this.m_bGuiUpdate)
            {
                if (System.Windows.Forms.MessageBox.Show("Änderungen übernehmen?", "Werte wurden geändert", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// Writes the controls back without the refresh inside SetValuesToObj. It then refreshes
        /// the element lists itself with m_bGuiUpdate raised, so the refresh cannot bring up the
        /// save question.
        /// </summary>
        private void buttonApply_Click(object sender, EventArgs e)
        {
            this.SetValuesToObj(false);
            this.m_bGuiUpdate = true;
            this.m_frmForm1.UpdateWeichengruppen();
            this.m_bGuiUpdate = false;
        }

        /// <summary>
        /// Discards edits by reloading every control from the bound object, which also resets
        /// ValueChanged. It then refreshes the element lists under the same guard as apply.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.GetValuesFromObj();
            this.m_bGuiUpdate = true;
            this.m_frmForm1.UpdateWeichengruppen();
            this.m_bGuiUpdate = false;
        }

        /// <summary>
        /// Copies the bound object into the controls in this order: crossing-switch fields,
        /// visibility and enabled state by Type, check boxes and text boxes, the four ID lists, the
        /// preferred position lists, the Gleissperre dependency lists, the gauge, and a full
        /// validation pass. Filling controls raises their change handlers, which set ValueChanged,
        /// so it is cleared as the final step. Does nothing while no object is bound.
        /// </summary>
        private void GetValuesFromObj()
        {
            if (this.m_objRef != null)
            {
                // The crossing type, drive count and second preferred position apply only to
                // Kreuzungsweiche. Other types hide these groups and empty the second list.
                if (this.m_objRef.Type == ESTWRootWeichengruppeType.Kreuzungsweiche)
                {
                    groupBoxCrossingSwitchtype.Visible = true;
                    groupBoxDriveCount.Visible = true;
                    groupBoxVorzugslageCdB.Visible = true;
                    // Type names are compared without regard to case against the enum names, so a
                    // stored "dkw" selects the DKW button just as "DKW" does.
                    if (!String.IsNullOrEmpty(m_objRef.CrossingSwitchtype))
                    {
                        if (m_objRef.CrossingSwitchtype.ToLower() == ESTW.ClientServerInterfaces.ESTWStellwerk.KreuzungsweichenTyp.DKW.ToString().ToLower())
                        {
                            this.radioButtonDKW.Checked = true;
                            // Both buttons' errors are cleared, because either one may still carry
                            // a missing-choice error from an earlier object.
                            errorProvider.SetError(this.radioButtonDKW, "");
                            errorProvider.SetError(this.radioButtonEKWA, "");
                        }
                        else
                        {
                            errorProvider.SetError(this.radioButtonDKW, "");
                            // Any crossing type other than DKW is treated as EKW. A missing EKW
                            // type leaves the radio buttons as they were and flags the EKW A
                            // button.
                            if (!string.IsNullOrEmpty(m_objRef.EKWType))
                            {
                                // Any EKW type other than AbzweigA, compared without regard to
                                // case, selects the B button.
                                if (m_objRef.EKWType.ToLower() == ESTW.ClientServerInterfaces.ESTWStellwerk.EkwType.AbzweigA.ToString().ToLower())
                                {
                                    radioButtonEKWA.Checked = true;
                                    errorProvider.SetError(this.radioButtonEKWA, "");
                                }
                                else
                                {
                                    radioButtonEKWB.Checked = true;
                                    errorProvider.SetError(this.radioButtonEKWA, "");
                                }
                            }
                            else
                            {
                                errorProvider.SetError(this.radioButtonEKWA, "Auswahl fehlt");
                            }
                        }
                    }
                    else
                    {
                        // With no stored crossing type the radio buttons keep their current state
                        // (DKW is checked at start), and the DKW button shows the missing choice.
                        this.errorProvider.SetError(this.radioButtonDKW, "Auswahl fehlt");
                        this.errorProvider.SetError(this.radioButtonEKWA, "");
                    }
                    // Only the exact string "2" selects two drives. Any other value, null
                    // included, ends with the single-drive button checked. The two buttons share a
                    // group, so Anz1 needs checking only when Anz2 is still checked from an
                    // earlier object.
                    if (this.m_objRef.DriveCount == "2")
                    {
                        this.radioButtonAnz2.Checked = true;
                    }
                    else if (this.radioButtonAnz2.Checked)
                    {
                        this.radioButtonAnz1.Checked = true;
                    }
                    // Rebuilt for each load: "undef" comes first, then the states the element
                    // reports through GetAllStates.
                    listBoxVorzugslageCdB.Items.Clear();
                    string[] tabEnumNames = this.m_objRef.GetAllStates();
                    listBoxVorzugslageCdB.Items.Add(ESTWRootWeichengruppeVorzugslage.undef.ToString());
                    for (int i = 0; i < tabEnumNames.Length; i++)
                    {
                        string item = tabEnumNames[i];
                        this.listBoxVorzugslageCdB.Items.Add(item);
                    }
                    // ListBox.FindString matches the start of an item without regard to case and
                    // returns the first match, so a stored position selects the first listed state
                    // whose text begins with its name. If nothing matches, Clear has already
                    // dropped the old selection, so the list stays unselected and the check below
                    // reports it.
                    if (m_objRef.VorzugslageCdBSpecified)
                    {
                        int index = listBoxVorzugslageCdB.FindString(this.m_objRef.VorzugslageCdB.ToString());
                        if (index >= 0)
                        {
                            listBoxVorzugslageCdB.SelectedIndex = index;
                        }
                    }
                    else
                    {
                        int index = listBoxVorzugslageCdB.FindString(ESTWRootWeichengruppeVorzugslage.undef.ToString());
                        if (index >= 0)
                        {
                            listBoxVorzugslageCdB.SelectedIndex = index;
                        }
                    }
                    // After a failed search the list has no selection and shows the missing-choice
                    // error.
                    if (this.listBoxVorzugslageCdB.SelectedIndex == -1)
                    {
                        this.errorProvider.SetError(this.listBoxVorzugslageCdB, "Auswahl fehlt");
                    }
                    else
                    {
                        this.errorProvider.SetError(this.listBoxVorzugslageCdB, "");
                    }
                }
                else
                {
                    // Hidden groups keep no stale error: the second list is emptied and its error
                    // cleared. SetValuesToObj stores this position as unspecified for these types.
                    groupBoxCrossingSwitchtype.Visible = false;
                    groupBoxDriveCount.Visible = false;
                    groupBoxVorzugslageCdB.Visible = false;
                    listBoxVorzugslageCdB.Items.Clear();
                    errorProvider.SetError(this.listBoxVorzugslageCdB, "");
                }
                // Each Type gets its own set of route buttons for the Loksteuerung segments and
                // its own set of enabled vacancy check boxes. The number of visible route buttons
                // is two for Weiche, three for Dreiwegeweiche, two for Kreuzung, four for
                // Kreuzungsweiche and one otherwise. TeilGleiseEditieren expects that many
                // segments.
                if (this.m_objRef.Type == ESTWRootWeichengruppeType.Weiche)
                {
                    this.buttonLoksteuerung1.Visible = true;
                    this.buttonLoksteuerung2.Visible = true;
                    this.buttonLoksteuerung3.Visible = false;
                    this.buttonLoksteuerung4.Visible = false;
                    this.buttonLoksteuerung1.Text = "1 nach 3";
                    this.buttonLoksteuerung2.Text = "1 nach 2";
                    this.groupBoxKmhMaxAbzweig.Visible = true;
                    this.groupBoxVorzugslage.Visible = true;
                    this.groupBoxMaxStellzeit.Visible = true;
                    this.groupBoxHWPort.Visible = true;
                    this.groupBoxLupenDarstellung.Visible = true;
                    this.checkBoxIsSelbstblock.Enabled = true;
                    this.checkBoxIsStrecke.Enabled = true;
                    this.checkBoxSupportGFMWeichenSpitze.Enabled = true;
                    this.checkBoxSupportGFMWeichenVorSchenkelLinks.Enabled = true;
                    this.checkBoxSupportGFMWeichenVorSchenkelRechts.Enabled = true;
                    this.checkBoxSupportGFMWeichenVorMittellage.Enabled = false;
                    this.checkBoxSupportGFMStrang1.Enabled = false;
                    this.checkBoxSupportGFMStrang2.Enabled = false;
                    this.checkBoxSupportGFMStrang3.Enabled = false;
                    this.checkBoxSupportGFMStrang4.Enabled = false;
                    this.checkBoxShowWeichenVorspitzeGFMSymbol.Enabled = true;
                    this.checkBoxShowWeichenVorSchenkelLinksGFMSymbol.Enabled = true;
                    this.checkBoxShowWeichenVorSchenkelRechtsGFMSymbol.Enabled = true;
                    this.checkBoxShowWeichenVorMittellageGFMSymbol.Enabled = false;
                    this.checkBoxShowWeichenVorSchenkel1GFMSymbol.Enabled = false;
                    this.checkBoxShowWeichenVorSchenkel2GFMSymbol.Enabled = false;
                    this.checkBoxShowWeichenVorSchenkel3GFMSymbol.Enabled = false;
                    this.checkBoxShowWeichenVorSchenkel4GFMSymbol.Enabled = false;
                }
                else if (this.m_objRef.Type == ESTWRootWeichengruppeType.Dreiwegeweiche)
                {
                    // Dreiwegeweiche adds the middle position: a third route button, "1 nach 4",
                    // and the two middle-position check boxes.
                    this.buttonLoksteuerung1.Visible = true;
                    this.buttonLoksteuerung2.Visible = true;
                    this.buttonLoksteuerung3.Visible = true;
                    this.buttonLoksteuerung4.Visible = false;
                    this.buttonLoksteuerung1.Text = "1 nach 3";
                    this.buttonLoksteuerung2.Text = "1 nach 2";
                    this.buttonLoksteuerung3.Text = "1 nach 4";
                    this.groupBoxKmhMaxAbzweig.Visible = true;
                    this.groupBoxVorzugslage.Visible = true;
                    this.groupBoxMaxStellzeit.Visible = true;
                    this.groupBoxHWPort.Visible = true;
                    this.groupBoxLupenDarstellung.Visible = true;
                    this.checkBoxIsSelbstblock.Enabled = true;
                    this.checkBoxIsStrecke.Enabled = true;
                    this.checkBoxSupportGFMWeichenSpitze.Enabled = true;
                    this.checkBoxSupportGFMWeichenVorSchenkelLinks.Enabled = true;
                    this.checkBoxSupportGFMWeichenVorSchenkelRechts.Enabled = true;
                    this.checkBoxSupportGFMWeichenVorMittellage.Enabled = true;
                    this.checkBoxSupportGFMStrang1.Enabled = false;
                    this.checkBoxSupportGFMStrang2.Enabled = false;
                    this.checkBoxSupportGFMStrang3.Enabled = false;
                    this.checkBoxSupportGFMStrang4.Enabled = false;
                    this.checkBoxShowWeichenVorspitzeGFMSymbol.Enabled = true;
                    this.checkBoxShowWeichenVorSchenkelLinksGFMSymbol.Enabled = true;
                    this.checkBoxShowWeichenVorSchenkelRechtsGFMSymbol.Enabled = true;
                    this.checkBoxShowWeichenVorMittellageGFMSymbol.Enabled = true;
                    this.checkBoxShowWeichenVorSchenkel1GFMSymbol.Enabled = false;
                    this.checkBoxShowWeichenVorSchenkel2GFMSymbol.Enabled = false;
                    this.checkBoxShowWeichenVorSchenkel3GFMSymbol.Enabled = false;
                    this.checkBoxShowWeichenVorSchenkel4GFMSymbol.Enabled = false;
                }
                else if (this.m_objRef.Type == ESTWRootWeichengruppeType.Kreuzung)
                {
                    // Kreuzung has no switching. The abzweig speed, preferred position, switching
                    // time and hardware port groups are hidden, and the four per-strand vacancy
                    // boxes replace the switch-part boxes.
                    this.buttonLoksteuerung1.Visible = true;
                    this.buttonLoksteuerung2.Visible = true;
                    this.buttonLoksteuerung3.Visible = false;
                    this.buttonLoksteuerung4.Visible = false;
                    this.buttonLoksteuerung1.Text = "1 nach 2";
                    this.buttonLoksteuerung2.Text = "3 nach 4";
                    this.groupBoxKmhMaxAbzweig.Visible = false;
                    this.groupBoxVorzugslage.Visible = false;
                    this.groupBoxMaxStellzeit.Visible = false;
                    this.groupBoxHWPort.Visible = false;
                    this.groupBoxLupenDarstellung.Visible = true;
                    this.checkBoxIsSelbstblock.Enabled = true;
                    this.checkBoxIsStrecke.Enabled = true;
                    this.checkBoxSupportGFMWeichenSpitze.Enabled = false;
                    this.checkBoxSupportGFMWeichenVorSchenkelLinks.Enabled = false;
                    this.checkBoxSupportGFMWeichenVorSchenkelRechts.Enabled = false;
                    this.checkBoxSupportGFMWeichenVorMittellage.Enabled = false;
                    this.checkBoxSupportGFMStrang1.Enabled = true;
                    this.checkBoxSupportGFMStrang2.Enabled = true;
                    this.checkBoxSupportGFMStrang3.Enabled = true;
                    this.checkBoxSupportGFMStrang4.Enabled = true;
                    this.checkBoxShowWeichenVorspitzeGFMSymbol.Enabled = false;
                    this.checkBoxShowWeichenVorSchenkelLinksGFMSymbol.Enabled = false;
                    this.checkBoxShowWeichenVorSchenkelRechtsGFMSymbol.Enabled = false;
                    this.checkBoxShowWeichenVorMittellageGFMSymbol.Enabled = false;
                    this.checkBoxShowWeichenVorSchenkel1GFMSymbol.Enabled = true;
                    this.checkBoxShowWeichenVorSchenkel2GFMSymbol.Enabled = true;
                    this.checkBoxShowWeichenVorSchenkel3GFMSymbol.Enabled = true;
                    this.checkBoxShowWeichenVorSchenkel4GFMSymbol.Enabled = true;
                }
                else if (this.m_objRef.Type == ESTWRootWeichengruppeType.Kreuzungsweiche)
                {
                    // Kreuzungsweiche shows all four route buttons and, like Kreuzung, uses the
                    // four per-strand vacancy boxes.
                    this.buttonLoksteuerung1.Visible = true;
                    this.buttonLoksteuerung2.Visible = true;
                    this.buttonLoksteuerung3.Visible = true;
                    this.buttonLoksteuerung4.Visible = true;
                    this.buttonLoksteuerung1.Text = "1 nach 3";
                    this.buttonLoksteuerung2.Text = "1 nach 2";
                    this.buttonLoksteuerung3.Text = "3 nach 4";
                    this.buttonLoksteuerung4.Text = "2 nach 4";
                    this.groupBoxKmhMaxAbzweig.Visible = true;
                    this.groupBoxVorzugslage.Visible = true;
                    this.groupBoxMaxStellzeit.Visible = true;
                    this.groupBoxHWPort.Visible = true;
                    this.groupBoxLupenDarstellung.Visible = true;
                    this.checkBoxIsSelbstblock.Enabled = true;
                    this.checkBoxIsStrecke.Enabled = true;
                    this.checkBoxSupportGFMWeichenSpitze.Enabled = false;
                    this.checkBoxSupportGFMWeichenVorSchenkelLinks.Enabled = false;
                    this.checkBoxSupportGFMWeichenVorSchenkelRechts.Enabled = false;
                    this.checkBoxSupportGFMWeichenVorMittellage.Enabled = false;
                    this.checkBoxSupportGFMStrang1.Enabled = true;
                    this.checkBoxSupportGFMStrang2.Enabled = true;
                    this.checkBoxSupportGFMStrang3.Enabled = true;
                    this.checkBoxSupportGFMStrang4.Enabled = true;
                    this.checkBoxShowWeichenVorspitzeGFMSymbol.Enabled = false;
                    this.checkBoxShowWeichenVorSchenkelLinksGFMSymbol.Enabled = false;
                    this.checkBoxShowWeichenVorSchenkelRechtsGFMSymbol.Enabled = false;
                    this.checkBoxShowWeichenVorMittellageGFMSymbol.Enabled = false;
                    this.checkBoxShowWeichenVorSchenkel1GFMSymbol.Enabled = true;
                    this.checkBoxShowWeichenVorSchenkel2GFMSymbol.Enabled = true;
                    this.checkBoxShowWeichenVorSchenkel3GFMSymbol.Enabled = true;
                    this.checkBoxShowWeichenVorSchenkel4GFMSymbol.Enabled = true;
                }
                else if (this.m_objRef.Type == ESTWRootWeichengruppeType.Gleissperre)
                {
                    // Gleissperre has one route, no abzweig speed and no Selbstblock or Strecke
                    // flag. Of the vacancy boxes, only the tip pair and the middle-position pair
                    // stay enabled.
                    this.buttonLoksteuerung1.Visible = true;
                    this.buttonLoksteuerung2.Visible = false;
                    this.buttonLoksteuerung3.Visible = false;
                    this.buttonLoksteuerung4.Visible = false;
                    this.buttonLoksteuerung1.Text = "1 nach 2";
                    groupBoxKmhMaxAbzweig.Visible = false;
                    this.groupBoxVorzugslage.Visible = true;
                    this.groupBoxMaxStellzeit.Visible = true;
                    this.groupBoxHWPort.Visible = true;
                    this.groupBoxLupenDarstellung.Visible = true;
                    this.checkBoxIsSelbstblock.Enabled = false;
                    this.checkBoxIsStrecke.Enabled = false;
                    this.checkBoxSupportGFMWeichenSpitze.Enabled = true;
                    this.checkBoxSupportGFMWeichenVorSchenkelLinks.Enabled = false;
                    this.checkBoxSupportGFMWeichenVorSchenkelRechts.Enabled = false;
                    this.checkBoxSupportGFMWeichenVorMittellage.Enabled = true;
                    this.checkBoxSupportGFMStrang1.Enabled = false;
                    this.checkBoxSupportGFMStrang2.Enabled = false;
                    this.checkBoxSupportGFMStrang3.Enabled = false;
                    this.checkBoxSupportGFMStrang4.Enabled = false;
                    this.checkBoxShowWeichenVorspitzeGFMSymbol.Enabled = true;
                    this.checkBoxShowWeichenVorSchenkelLinksGFMSymbol.Enabled = false;
                    this.checkBoxShowWeichenVorSchenkelRechtsGFMSymbol.Enabled = false;
                    this.checkBoxShowWeichenVorMittellageGFMSymbol.Enabled = true;
                    this.checkBoxShowWeichenVorSchenkel1GFMSymbol.Enabled = false;
                    this.checkBoxShowWeichenVorSchenkel2GFMSymbol.Enabled = false;
                    this.checkBoxShowWeichenVorSchenkel3GFMSymbol.Enabled = false;
                    this.checkBoxShowWeichenVorSchenkel4GFMSymbol.Enabled = false;
                }
                else
                {
                    // Any other type shows a single route and hides the Lupen group. The Enabled
                    // state of the check boxes is not set in this branch and stays as the
                    // previously shown object left it.
                    this.buttonLoksteuerung1.Visible = true;
                    this.buttonLoksteuerung2.Visible = false;
                    this.buttonLoksteuerung3.Visible = false;
                    this.buttonLoksteuerung4.Visible = false;
                    this.buttonLoksteuerung1.Text = "1 nach 2";
                    this.groupBoxKmhMaxAbzweig.Visible = true;
                    this.groupBoxVorzugslage.Visible = true;
                    this.groupBoxMaxStellzeit.Visible = true;
                    this.groupBoxHWPort.Visible = true;
                    this.groupBoxLupenDarstellung.Visible = false;
                }
                // All check boxes are loaded from the object whatever the Type, so disabled boxes
                // still show their stored value.
                checkBoxIsSelbstblock.Checked = m_objRef.IsSelbstblock;
                checkBoxIsStrecke.Checked = m_objRef.IsStrecke;
                checkBoxSupportGFMWeichenSpitze.Checked = m_objRef.SupportGFMWeichenSpitze;
                checkBoxSupportGFMWeichenVorSchenkelLinks.Checked = m_objRef.SupportGFMWeichenVorSchenkelLinks;
                checkBoxSupportGFMWeichenVorSchenkelRechts.Checked = m_objRef.SupportGFMWeichenVorSchenkelRechts;
                checkBoxSupportGFMWeichenVorMittellage.Checked = m_objRef.SupportGFMWeichenVorMittellage;
                checkBoxSupportGFMStrang1.Checked = m_objRef.SupportGFMStrang1;
                checkBoxSupportGFMStrang2.Checked = m_objRef.SupportGFMStrang2;
                checkBoxSupportGFMStrang3.Checked = m_objRef.SupportGFMStrang3;
                checkBoxSupportGFMStrang4.Checked = m_objRef.SupportGFMStrang4;
                checkBoxShowWeichenVorspitzeGFMSymbol.Checked = m_objRef.ShowWeichenVorspitzeGFMSymbol;
                checkBoxShowWeichenVorSchenkelLinksGFMSymbol.Checked = m_objRef.ShowWeichenVorSchenkelLinksGFMSymbol;
                checkBoxShowWeichenVorSchenkelRechtsGFMSymbol.Checked = m_objRef.ShowWeichenVorSchenkelRechtsGFMSymbol;
                checkBoxShowWeichenVorMittellageGFMSymbol.Checked = m_objRef.ShowWeichenVorMittellageGFMSymbol;
                checkBoxShowWeichenVorSchenkel1GFMSymbol.Checked = m_objRef.ShowWeichenVorSchenkel1GFMSymbol;
                checkBoxShowWeichenVorSchenkel2GFMSymbol.Checked = m_objRef.ShowWeichenVorSchenkel2GFMSymbol;
                checkBoxShowWeichenVorSchenkel3GFMSymbol.Checked = m_objRef.ShowWeichenVorSchenkel3GFMSymbol;
                checkBoxShowWeichenVorSchenkel4GFMSymbol.Checked = m_objRef.ShowWeichenVorSchenkel4GFMSymbol;
                this.textBoxName.Text = this.m_objRef.Name;
                this.textBoxStellbefehl.Text = this.m_objRef.Stellbefehl;
                this.textBoxGleislaenge.Text = this.m_objRef.Gleislaenge;
                this.textBoxKmhMaxGerade.Text = this.m_objRef.KmhMaxGerade;
                this.textBoxKmhMaxAbzweig.Text = this.m_objRef.KmhMaxAbzweig;
                this.textBoxMaxStellzeit.Text = this.m_objRef.MaxStellzeit;
                // Ports without an ID are left out. Items read "[ID] Name", and the save path cuts
                // the ID back out as the six characters after the opening bracket.
                this.listBoxHWPort.Items.Clear();
                int allHWPortsCount = Form1.m_estwRoot.AllHWPorts.Length;
                for (int i = 0; i < allHWPortsCount; i++)
                {
                    ESTWRootHWPortGruppe estwRootHWPortGruppe = Form1.m_estwRoot.AllHWPorts[i];
                    if (!string.IsNullOrEmpty(estwRootHWPortGruppe.ID))
                    {
                        this.listBoxHWPort.Items.Add("[" + estwRootHWPortGruppe.ID + "] " + estwRootHWPortGruppe.Name);
                    }
                }
                if (!string.IsNullOrEmpty(this.m_objRef.HWPort))
                {
                    // The prefix search uses "[ID]" with its closing bracket, so "[P1]" does not
                    // match an item starting "[P12]". This list has no placeholder, so index 0 is
                    // a real port.
                    int index = this.listBoxHWPort.FindString("[" + this.m_objRef.HWPort + "]");
                    if (index >= 0)
                    {
                        this.listBoxHWPort.SelectedIndex = index;
                        this.buttonGoto.Enabled = true;
                    }
                    else
                    {
                        // A stored port that is not in the list leaves no selection, and the
                        // validation below reports that as a missing choice.
                        this.buttonGoto.Enabled = false;
                    }
                }
                else
                {
                    this.buttonGoto.Enabled = false;
                }

                // Both end-position port lists start with the placeholder "Keine Verwendung" at
                // index 0. Only an index above 0 counts as a match, and a missing or unknown port
                // falls back to the placeholder with the goto button disabled.
                this.listBoxLinksKreuzungPosErreicht.Items.Clear();
                this.listBoxLinksKreuzungPosErreicht.Items.Add("Keine Verwendung");
                for (int i = 0; i < allHWPortsCount; i++)
                {
                    ESTWRootHWPortGruppe estwRootHWPortGruppe = Form1.m_estwRoot.AllHWPorts[i];
                    if (!string.IsNullOrEmpty(estwRootHWPortGruppe.ID))
                    {
                        this.listBoxLinksKreuzungPosErreicht.Items.Add("[" + estwRootHWPortGruppe.ID + "] " + estwRootHWPortGruppe.Name);
                    }
                }
                if (!string.IsNullOrEmpty(this.m_objRef.HWPortEndlageLinksKreuzungPosErreicht))
                {
                    int index = listBoxLinksKreuzungPosErreicht.FindString("[" + this.m_objRef.HWPortEndlageLinksKreuzungPosErreicht + "]");
                    if (index > 0)
                    {
                        listBoxLinksKreuzungPosErreicht.SelectedIndex = index;
                        buttonGoto3.Enabled = true;
                    }
                    else
                    {
                        listBoxLinksKreuzungPosErreicht.SelectedIndex = 0;
                        buttonGoto3.Enabled = false;
                    }
                }
                else
                {
                    listBoxLinksKreuzungPosErreicht.SelectedIndex = 0;
                    this.buttonGoto3.Enabled = false;
                }

                // Same layout and fallback as the list above, here for the right/branch
                // end-position port and its goto button.
                this.listBoxRechtsAbzweigPosErreicht.Items.Clear();
                this.listBoxRechtsAbzweigPosErreicht.Items.Add("Keine Verwendung");
                for (int i = 0; i < allHWPortsCount; i++)
                {
                    ESTWRootHWPortGruppe estwRootHWPortGruppe = Form1.m_estwRoot.AllHWPorts[i];
                    if (!string.IsNullOrEmpty(estwRootHWPortGruppe.ID))
                    {
                        this.listBoxRechtsAbzweigPosErreicht.Items.Add("[" + estwRootHWPortGruppe.ID + "] " + estwRootHWPortGruppe.Name);
                    }
                }
                if (!string.IsNullOrEmpty(m_objRef.HWPortRechtsAbzweigPosErreicht))
                {
                    int index = listBoxRechtsAbzweigPosErreicht.FindString("[" + m_objRef.HWPortRechtsAbzweigPosErreicht + "]");
                    if (index > 0)
                    {
                        listBoxRechtsAbzweigPosErreicht.SelectedIndex = index;
                        buttonGoto4.Enabled = true;
                    }
                    else
                    {
                        listBoxRechtsAbzweigPosErreicht.SelectedIndex = 0;
                        buttonGoto4.Enabled = false;
                    }
                }
                else
                {
                    listBoxRechtsAbzweigPosErreicht.SelectedIndex = 0;
                    buttonGoto4.Enabled = false;
                }

                this.listBoxGleisfreimeldung.Items.Clear();
                // The placeholder is added first, so m_nVhIndex becomes 0, and real groups follow
                // as "[ID] Name".
                this.m_nVhIndex = this.listBoxGleisfreimeldung.Items.Add("[nicht vorhanden]");
                int allGleisfreimeldegruppen = Form1.m_estwRoot.AllGleisfreimeldegruppen.Length;
                for (int j = 0; j < allGleisfreimeldegruppen; j++)
                {
                    ESTWRootGleisfreimeldegruppe estwRootGleisfreimeldegruppe = Form1.m_estwRoot.AllGleisfreimeldegruppen[j];
                    if (!string.IsNullOrEmpty(estwRootGleisfreimeldegruppe.ID))
                    {
                        this.listBoxGleisfreimeldung.Items.Add("[" + estwRootGleisfreimeldegruppe.ID + "] " + estwRootGleisfreimeldegruppe.Name);
                    }
                }
                // Only an index above 0 counts as found. An unknown or empty stored group selects
                // the placeholder and disables the goto button.
                if (!string.IsNullOrEmpty(this.m_objRef.Gleisfreimeldung))
                {
                    int index = this.listBoxGleisfreimeldung.FindString("[" + this.m_objRef.Gleisfreimeldung + "]");
                    if (index > 0)
                    {
                        this.listBoxGleisfreimeldung.SelectedIndex = index;
                        this.buttonGoto2.Enabled = true;
                    }
                    else
                    {
                        this.listBoxGleisfreimeldung.SelectedIndex = this.m_nVhIndex;
                        this.buttonGoto2.Enabled = false;
                    }
                }
                else
                {
                    this.listBoxGleisfreimeldung.SelectedIndex = this.m_nVhIndex;
                    this.buttonGoto2.Enabled = false;
                }
                // Same scheme as the second preferred position list: "undef" at index 0, then the
                // element's own states, selected by prefix search.
                this.listBoxVorzugslage.Items.Clear();
                string[] allStates = this.m_objRef.GetAllStates();
                this.listBoxVorzugslage.Items.Add(ESTWRootWeichengruppeVorzugslage.undef.ToString());
                for (int j = 0; j < allStates.Length; j++)
                {
                    string item = allStates[j];
                    this.listBoxVorzugslage.Items.Add(item);
                }
                if (this.m_objRef.VorzugslageSpecified)
                {
                    int index = this.listBoxVorzugslage.FindString(this.m_objRef.Vorzugslage.ToString());
                    if (index >= 0)
                    {
                        this.listBoxVorzugslage.SelectedIndex = index;
                    }
                }
                else
                {
                    int index = this.listBoxVorzugslage.FindString(ESTWRootWeichengruppeVorzugslage.undef.ToString());
                    if (index >= 0)
                    {
                        this.listBoxVorzugslage.SelectedIndex = index;
                    }
                }
                // Only Gleissperre has a dependency on another switch. The states list is filled
                // from the switch named by the stored dependency, because the state to select
                // belongs to that switch and not to this element.
                if (this.m_objRef.Type == ESTWRootWeichengruppeType.Gleissperre)
                {
                    this.groupBoxWeichenabhaengigkeit.Visible = true;
                    this.groupBoxAbhaengigkeitsStellung.Visible = true;
                    this.linkLabelWeichenabhaengigkeit.Visible = true;
                    this.linkLabelAbhaengigkeitsStellung.Visible = true;
                    this.listBoxAbhaengigkeitsStellung.Items.Clear();
                    this.listBoxAbhaengigkeitsStellung.Items.Add(ESTWRootWeichengruppeVorzugslage.undef.ToString());
                    if (!string.IsNullOrEmpty(this.m_objRef.Weichenabhaengigkeit))
                    {
                        // FindWeiche returns an index into AllWeichengruppen, or a negative value
                        // when the ID is unknown; in that case only "undef" stays in the states
                        // list.
                        int weicheIndex = Form1.m_estwRoot.FindWeiche(this.m_objRef.Weichenabhaengigkeit);
                        if (weicheIndex >= 0 && Form1.m_estwRoot.AllWeichengruppen != null)
                        {
                            ESTWRootWeichengruppe estwRootWeichengruppe = Form1.m_estwRoot.AllWeichengruppen[weicheIndex];
                            string[] abhaengigeStates = estwRootWeichengruppe.GetAllStates();
                            for (int k = 0; k < abhaengigeStates.Length; k++)
                            {
                                string item = abhaengigeStates[k];
                                this.listBoxAbhaengigkeitsStellung.Items.Add(item);
                            }
                        }
                    }
                    if (this.m_objRef.AbhaengigkeitsStellungSpecified)
                    {
                        int index = this.listBoxAbhaengigkeitsStellung.FindString(this.m_objRef.AbhaengigkeitsStellung.ToString());
                        if (index >= 0)
                        {
                            this.listBoxAbhaengigkeitsStellung.SelectedIndex = index;
                        }
                    }
                    else
                    {
                        // With no stored state, "undef" at index 0 is selected.
                        this.listBoxAbhaengigkeitsStellung.SelectedIndex = 0;
                    }
                    // The states list's selection and error text are saved here. Filling and
                    // selecting the switch list below can run
                    // listBoxWeichenabhaengigkeit_SelectedValueChanged, which clears the states
                    // list, reselects index 0 and sets "Auswahl fehlt". Both are restored
                    // afterwards.
                    int selectedIndex = this.listBoxAbhaengigkeitsStellung.SelectedIndex;
                    string error = this.errorProvider.GetError(this.listBoxAbhaengigkeitsStellung);
                    this.listBoxWeichenabhaengigkeit.Items.Clear();
                    this.listBoxWeichenabhaengigkeit.Items.Add("Keine Verwendung");
                    if (Form1.m_estwRoot.AllWeichengruppen != null)
                    {
                        for (int l = 0; l < Form1.m_estwRoot.AllWeichengruppen.Length; l++)
                        {
                            ESTWRootWeichengruppe weichengruppe = Form1.m_estwRoot.AllWeichengruppen[l];
                            // The element itself is not offered, so a Gleissperre cannot be made
                            // dependent on itself.
                            if (m_objRef.ID != weichengruppe.ID)
                            {
                                this.listBoxWeichenabhaengigkeit.Items.Add("[" + weichengruppe.ID + "] " + weichengruppe.Name);
                            }
                        }
                    }
                    // Prefix search on "[ID]" as for the ports. An unknown stored switch falls
                    // back to the "Keine Verwendung" entry.
                    if (!string.IsNullOrEmpty(m_objRef.Weichenabhaengigkeit))
                    {
                        int index = listBoxWeichenabhaengigkeit.FindString("[" + m_objRef.Weichenabhaengigkeit + "]");
                        if (index >= 0)
                        {
                            listBoxWeichenabhaengigkeit.SelectedIndex = index;
                        }
                        else
                        {
                            listBoxWeichenabhaengigkeit.SelectedIndex = 0;
                        }
                    }
                    else
                    {
                        this.listBoxWeichenabhaengigkeit.SelectedIndex = 0;
                    }
                    // Restores the saved state selection. The handler refilled the list from the
                    // same switch, so the index still names the same state.
                    this.listBoxAbhaengigkeitsStellung.SelectedIndex = selectedIndex;
                    this.errorProvider.SetError(this.listBoxAbhaengigkeitsStellung, error);
                    if (this.listBoxWeichenabhaengigkeit.SelectedIndex == -1)
                    {
                        this.errorProvider.SetError(this.listBoxWeichenabhaengigkeit, "Auswahl fehlt");
                    }
                    else
                    {
                        this.errorProvider.SetError(this.listBoxWeichenabhaengigkeit, "");
                    }
                    // A state is required only when a real switch is chosen. Index 0 of the states
                    // list is "undef" and counts as missing.
                    if (this.listBoxWeichenabhaengigkeit.SelectedIndex > 0)
                    {
                        if (this.listBoxAbhaengigkeitsStellung.SelectedIndex <= 0)
                        {
                            this.errorProvider.SetError(this.listBoxAbhaengigkeitsStellung, "Auswahl fehlt");
                        }
                        else
                        {
                            this.errorProvider.SetError(this.listBoxAbhaengigkeitsStellung, "");
                        }
                    }
                    else
                    {
                        this.errorProvider.SetError(this.listBoxAbhaengigkeitsStellung, "");
                    }
                }
                else
                {
                    // Other types hide the dependency controls. Their list contents stay as they
                    // were, and SetValuesToObj does not write them because it checks the group's
                    // visibility.
                    this.groupBoxWeichenabhaengigkeit.Visible = false;
                    this.groupBoxAbhaengigkeitsStellung.Visible = false;
                    this.linkLabelWeichenabhaengigkeit.Visible = false;
                    this.linkLabelAbhaengigkeitsStellung.Visible = false;
                }

                // The six gauge buttons share one group. A stored gauge outside these six leaves
                // the currently checked button as it is.
                if (m_objRef.LOKSteuerung.Spurbreite == SpurbreiteType.SpurZ)
                {
                    this.radioButtonSpurZ.Checked = true;
                }
                else if (m_objRef.LOKSteuerung.Spurbreite == SpurbreiteType.SpurN)
                {
                    this.radioButtonSpurN.Checked = true;
                }
                else if (m_objRef.LOKSteuerung.Spurbreite == SpurbreiteType.SpurTT)
                {
                    this.radioButtonSpurTT.Checked = true;
                }
                else if (m_objRef.LOKSteuerung.Spurbreite == SpurbreiteType.SpurH0)
                {
                    this.radioButtonSpurH0.Checked = true;
                }
                else if (m_objRef.LOKSteuerung.Spurbreite == SpurbreiteType.SpurNull)
                {
                    this.radioButtonSpurNull.Checked = true;
                }
                else if (m_objRef.LOKSteuerung.Spurbreite == SpurbreiteType.SpurEins)
                {
                    this.radioButtonSpur1.Checked = true;
                }
                // Full validation pass. It applies the same rules as the single change handlers,
                // once, so every error icon matches the loaded values, including the error texts
                // preset by InitializeComponent.
                if (this.textBoxName.Text.Length == 0)
                {
                    this.errorProvider.SetError(textBoxName, "Eingabewert fehlt");
                }
                else if (!this.m_objRef.IsUniqueName(this.textBoxName.Text))
                {
                    this.errorProvider.SetError(this.textBoxName, "Name ist nicht eindeutig");
                }
                else
                {
                    this.errorProvider.SetError(this.textBoxName, "");
                }
                // Uniqueness is checked on the six characters after the opening bracket; for
                // example, "[ABC123] Weiche 1" gives "ABC123".
                if (this.listBoxHWPort.SelectedIndex == -1)
                {
                    this.errorProvider.SetError(this.listBoxHWPort, "Auswahl fehlt");
                }
                else if (this.listBoxHWPort.SelectedIndex >= 0 && !this.m_objRef.IsUniqueHwPort(this.listBoxHWPort.SelectedItem.ToString().Substring(1, 6)))
                {
                    this.errorProvider.SetError(this.listBoxHWPort, "HWPort wird mehrfach verwendet");
                }
                else
                {
                    this.errorProvider.SetError(this.listBoxHWPort, "");
                }

                // Index 0 is the placeholder and needs no uniqueness check; only a real port is
                // checked for double use.
                if (this.listBoxLinksKreuzungPosErreicht.SelectedIndex == -1)
                {
                    this.errorProvider.SetError(this.listBoxLinksKreuzungPosErreicht, "Auswahl fehlt");
                }
                else if (this.listBoxLinksKreuzungPosErreicht.SelectedIndex > 0 && !this.m_objRef.IsUniqueHwPort(this.listBoxLinksKreuzungPosErreicht.SelectedItem.ToString().Substring(1, 6)))
                {
                    this.errorProvider.SetError(this.listBoxLinksKreuzungPosErreicht, "HWPort wird mehrfach verwendet");
                }
                else if (this.listBoxLinksKreuzungPosErreicht.SelectedIndex == 0)
                {
                    this.errorProvider.SetError(this.listBoxLinksKreuzungPosErreicht, "");
                }
                else
                {
                    this.errorProvider.SetError(this.listBoxLinksKreuzungPosErreicht, "");
                }

                if (this.listBoxRechtsAbzweigPosErreicht.SelectedIndex == -1)
                {
                    this.errorProvider.SetError(this.listBoxRechtsAbzweigPosErreicht, "Auswahl fehlt");
                }
                else if (this.listBoxRechtsAbzweigPosErreicht.SelectedIndex > 0 && !this.m_objRef.IsUniqueHwPort(this.listBoxRechtsAbzweigPosErreicht.SelectedItem.ToString().Substring(1, 6)))
                {
                    this.errorProvider.SetError(this.listBoxRechtsAbzweigPosErreicht, "HWPort wird mehrfach verwendet");
                }
                else if (this.listBoxRechtsAbzweigPosErreicht.SelectedIndex == 0)
                {
                    this.errorProvider.SetError(this.listBoxRechtsAbzweigPosErreicht, "");
                }
                else
                {
                    this.errorProvider.SetError(this.listBoxRechtsAbzweigPosErreicht, "");
                }

                // A conflict is reported when the placeholder at index 0 is selected while any of
                // the eight vacancy support boxes is checked. No selection at all gives the
                // missing-choice error.
                if (this.listBoxGleisfreimeldung.SelectedIndex >= 0)
                {
                    if (this.listBoxGleisfreimeldung.SelectedIndex == 0 && (this.checkBoxSupportGFMWeichenSpitze.Checked || this.checkBoxSupportGFMWeichenVorSchenkelLinks.Checked || this.checkBoxSupportGFMWeichenVorSchenkelRechts.Checked || this.checkBoxSupportGFMWeichenVorMittellage.Checked || this.checkBoxSupportGFMStrang1.Checked ||
                        this.checkBoxSupportGFMStrang2.Checked || this.checkBoxSupportGFMStrang3.Checked || this.checkBoxSupportGFMStrang4.Checked))
                    {
                        this.errorProvider.SetError(this.listBoxGleisfreimeldung, "Lupendarstellung und GFM Gruppe nicht konsistent");
                    }
                    else
                    {
                        this.errorProvider.SetError(this.listBoxGleisfreimeldung, "");
                    }
                }
                else
                {
                    this.errorProvider.SetError(this.listBoxGleisfreimeldung, "Auswahl fehlt");
                }
                // Stellbefehl must be non-empty, entirely upper case and unique as reported by
                // IsUniqueStellbefehl; the first failing rule decides the message.
                if (this.textBoxStellbefehl.Text.Length == 0)
                {
                    this.errorProvider.SetError(this.textBoxStellbefehl, "Eingabewert fehlt");
                }
                else if (this.textBoxStellbefehl.Text != this.textBoxStellbefehl.Text.ToUpper())
                {
                    this.errorProvider.SetError(this.textBoxStellbefehl, "Nur Großschreibung für Stellbefehl erlaubt");
                }
                else if (!this.m_objRef.IsUniqueStellbefehl(this.textBoxStellbefehl.Text))
                {
                    this.errorProvider.SetError(this.textBoxStellbefehl, "Stellbefehl ist nicht eindeutig");
                }
                else
                {
                    this.errorProvider.SetError(this.textBoxStellbefehl, "");
                }
                // Length, speeds and switching time are kept as strings. Their numeric rules are
                // in the static IsValid methods of ESTWRootWeichengruppe, and empty text is
                // reported before those run.
                if (this.textBoxGleislaenge.Text.Length == 0)
                {
                    this.errorProvider.SetError(this.textBoxGleislaenge, "Eingabewert fehlt");
                }
                else if (!ESTWRootWeichengruppe.IsValidGleisLength(this.textBoxGleislaenge.Text))
                {
                    this.errorProvider.SetError(this.textBoxGleislaenge, "Ungültiger Zahlenwert (richtig n >= 0)");
                }
                else
                {
                    this.errorProvider.SetError(this.textBoxGleislaenge, "");
                }
                if (this.textBoxKmhMaxGerade.Text.Length == 0)
                {
                    this.errorProvider.SetError(this.textBoxKmhMaxGerade, "Eingabewert fehlt");
                }
                else if (!ESTWRootWeichengruppe.IsValidKmhMax(this.textBoxKmhMaxGerade.Text))
                {
                    this.errorProvider.SetError(this.textBoxKmhMaxGerade, "Ungültiger Zahlenwert (richtig n >= 0)");
                }
                else
                {
                    this.errorProvider.SetError(this.textBoxKmhMaxGerade, "");
                }
                if (this.textBoxKmhMaxAbzweig.Text.Length == 0)
                {
                    this.errorProvider.SetError(this.textBoxKmhMaxAbzweig, "Eingabewert fehlt");
                }
                else if (!ESTWRootWeichengruppe.IsValidKmhMax(this.textBoxKmhMaxAbzweig.Text))
                {
                    this.errorProvider.SetError(this.textBoxKmhMaxAbzweig, "Ungültiger Zahlenwert (richtig n >= 0)");
                }
                else
                {
                    this.errorProvider.SetError(this.textBoxKmhMaxAbzweig, "");
                }
                if (this.textBoxMaxStellzeit.Text.Length == 0)
                {
                    this.errorProvider.SetError(this.textBoxMaxStellzeit, "Eingabewert fehlt");
                }
                else if (!ESTWRootWeichengruppe.IsValidMaxStellzeit(this.textBoxMaxStellzeit.Text))
                {
                    this.errorProvider.SetError(this.textBoxMaxStellzeit, "Ungültiger Zahlenwert (richtig n >= 0)");
                }
                else
                {
                    this.errorProvider.SetError(this.textBoxMaxStellzeit, "");
                }
                if (this.listBoxVorzugslage.SelectedIndex == -1)
                {
                    this.errorProvider.SetError(this.listBoxVorzugslage, "Auswahl fehlt");
                }
                else
                {
                    this.errorProvider.SetError(this.listBoxVorzugslage, "");
                }
                // The shared track view gets the object after all values are loaded. The main
                // form's caption shows the Type with underscores turned into spaces, so a type
                // named "A_B" becomes "Spurgruppe A B".
                Program.m_mainForm.spurGruppenAnsicht.SetObjRef(m_objRef);
                m_frmForm1.labelEditObjectType.Text = "Spurgruppe " + m_objRef.Type.ToString().Replace('_', ' ');

                // Every assignment above raised change handlers that set ValueChanged, so it is
                // reset here to show that the controls now match the object.
                this.ValueChanged = false;
            }
        }

        /// <summary>
        /// Writes the controls into the bound object field by field. Fields the current Type does
        /// not use keep their stored values, except the second preferred position, which is cleared
        /// for every type but Kreuzungsweiche. With bGuiUpdate true the element lists are refreshed
        /// under the guard flag. ValueChanged always ends false, even with no object bound.
        /// </summary>
        public void SetValuesToObj(bool bGuiUpdate)
        {
            if (m_objRef != null)
            {
                // Set first, so the plan counts as changed even when no value differs or a later
                // step throws.
                Form1.EstwChanged = true;
                if (this.m_objRef.Type == ESTWRootWeichengruppeType.Kreuzungsweiche)
                {
                    // DKW leaves EKWType as stored. Each EKW button writes both the crossing type
                    // and the branch side, and with no button checked nothing is written.
                    if (radioButtonDKW.Checked)
                    {
                        this.m_objRef.CrossingSwitchtype = ESTW.ClientServerInterfaces.ESTWStellwerk.KreuzungsweichenTyp.DKW.ToString();
                    }
                    else if (radioButtonEKWA.Checked)
                    {
                        this.m_objRef.CrossingSwitchtype = ESTW.ClientServerInterfaces.ESTWStellwerk.KreuzungsweichenTyp.EKW.ToString();
                        this.m_objRef.EKWType = ESTW.ClientServerInterfaces.ESTWStellwerk.EkwType.AbzweigA.ToString();

                    }
                    else if (radioButtonEKWB.Checked)
                    {
                        this.m_objRef.CrossingSwitchtype = ESTW.ClientServerInterfaces.ESTWStellwerk.KreuzungsweichenTyp.EKW.ToString();
                        this.m_objRef.EKWType = ESTW.ClientServerInterfaces.ESTWStellwerk.EkwType.AbzweigB.ToString();
                    }

                    // The drive count is stored as the string "1" or "2", which matches the "2"
                    // test in GetValuesFromObj.
                    if (radioButtonAnz1.Checked)
                    {
                        this.m_objRef.DriveCount = "1";
                    }
                    else if (radioButtonAnz2.Checked)
                    {
                        this.m_objRef.DriveCount = "2";
                    }
                    if (listBoxVorzugslageCdB.SelectedIndex >= 0)
                    {
                        // The list items are enum names ("undef" plus the GetAllStates names), so
                        // Enum.Parse turns the selected text back into
                        // ESTWRootWeichengruppeVorzugslage. "undef" is stored with its Specified
                        // flag false.
                        ESTWRootWeichengruppeVorzugslage vl = (ESTWRootWeichengruppeVorzugslage)Enum.Parse(typeof(ESTWRootWeichengruppeVorzugslage), this.listBoxVorzugslageCdB.SelectedItem.ToString());
                        if (vl != ESTWRootWeichengruppeVorzugslage.undef)
                        {
                            m_objRef.VorzugslageCdBSpecified = true;
                            m_objRef.VorzugslageCdB = vl;
                        }
                        else
                        {
                            m_objRef.VorzugslageCdBSpecified = false;
                            m_objRef.VorzugslageCdB = ESTWRootWeichengruppeVorzugslage.undef;
                        }
                    }
                    else
                    {
                        m_objRef.VorzugslageCdBSpecified = false;
                        m_objRef.VorzugslageCdB = ESTWRootWeichengruppeVorzugslage.undef;
                    }
                }
                else
                {
                    m_objRef.VorzugslageCdBSpecified = false;
                    m_objRef.VorzugslageCdB = ESTWRootWeichengruppeVorzugslage.undef;
                }
                // Only the flags enabled for the Type are written. For Weiche, for example, the
                // middle position and the four strand boxes keep their stored values. Gleissperre
                // writes no Selbstblock or Strecke flag, and other types write no flags at all.
                if (this.m_objRef.Type == ESTWRootWeichengruppeType.Weiche)
                {
                    this.m_objRef.IsSelbstblock = checkBoxIsSelbstblock.Checked;
                    this.m_objRef.IsStrecke = checkBoxIsStrecke.Checked;
                    this.m_objRef.SupportGFMWeichenSpitze = checkBoxSupportGFMWeichenSpitze.Checked;
                    this.m_objRef.SupportGFMWeichenVorSchenkelLinks = checkBoxSupportGFMWeichenVorSchenkelLinks.Checked;
                    this.m_objRef.SupportGFMWeichenVorSchenkelRechts = checkBoxSupportGFMWeichenVorSchenkelRechts.Checked;
                    this.m_objRef.ShowWeichenVorspitzeGFMSymbol = checkBoxShowWeichenVorspitzeGFMSymbol.Checked;
                    this.m_objRef.ShowWeichenVorSchenkelLinksGFMSymbol = checkBoxShowWeichenVorSchenkelLinksGFMSymbol.Checked;
                    this.m_objRef.ShowWeichenVorSchenkelRechtsGFMSymbol = checkBoxShowWeichenVorSchenkelRechtsGFMSymbol.Checked;
                }
                else if (m_objRef.Type == ESTWRootWeichengruppeType.Dreiwegeweiche)
                {
                    this.m_objRef.IsSelbstblock = checkBoxIsSelbstblock.Checked;
                    this.m_objRef.IsStrecke = checkBoxIsStrecke.Checked;
                    this.m_objRef.SupportGFMWeichenSpitze = checkBoxSupportGFMWeichenSpitze.Checked;
                    this.m_objRef.SupportGFMWeichenVorSchenkelLinks = checkBoxSupportGFMWeichenVorSchenkelLinks.Checked;
                    this.m_objRef.SupportGFMWeichenVorSchenkelRechts = checkBoxSupportGFMWeichenVorSchenkelRechts.Checked;
                    this.m_objRef.SupportGFMWeichenVorMittellage = checkBoxSupportGFMWeichenVorMittellage.Checked;
                    this.m_objRef.ShowWeichenVorspitzeGFMSymbol = checkBoxShowWeichenVorspitzeGFMSymbol.Checked;
                    this.m_objRef.ShowWeichenVorSchenkelLinksGFMSymbol = checkBoxShowWeichenVorSchenkelLinksGFMSymbol.Checked;
                    this.m_objRef.ShowWeichenVorSchenkelRechtsGFMSymbol = checkBoxShowWeichenVorSchenkelRechtsGFMSymbol.Checked;
                    this.m_objRef.ShowWeichenVorMittellageGFMSymbol = checkBoxShowWeichenVorMittellageGFMSymbol.Checked;
                }
                else if (m_objRef.Type == ESTWRootWeichengruppeType.Kreuzung)
                {
                    this.m_objRef.IsSelbstblock = checkBoxIsSelbstblock.Checked;
                    this.m_objRef.IsStrecke = checkBoxIsStrecke.Checked;
                    this.m_objRef.SupportGFMStrang1 = checkBoxSupportGFMStrang1.Checked;
                    this.m_objRef.SupportGFMStrang2 = checkBoxSupportGFMStrang2.Checked;
                    this.m_objRef.SupportGFMStrang3 = checkBoxSupportGFMStrang3.Checked;
                    this.m_objRef.SupportGFMStrang4 = checkBoxSupportGFMStrang4.Checked;
                    this.m_objRef.ShowWeichenVorSchenkel1GFMSymbol = checkBoxShowWeichenVorSchenkel1GFMSymbol.Checked;
                    this.m_objRef.ShowWeichenVorSchenkel2GFMSymbol = checkBoxShowWeichenVorSchenkel2GFMSymbol.Checked;
                    this.m_objRef.ShowWeichenVorSchenkel3GFMSymbol = checkBoxShowWeichenVorSchenkel3GFMSymbol.Checked;
                    this.m_objRef.ShowWeichenVorSchenkel4GFMSymbol = checkBoxShowWeichenVorSchenkel4GFMSymbol.Checked;
                }
                else if (m_objRef.Type == ESTWRootWeichengruppeType.Kreuzungsweiche)
                {
                    this.m_objRef.IsSelbstblock = checkBoxIsSelbstblock.Checked;
                    this.m_objRef.IsStrecke = checkBoxIsStrecke.Checked;
                    this.m_objRef.SupportGFMStrang1 = checkBoxSupportGFMStrang1.Checked;
                    this.m_objRef.SupportGFMStrang2 = checkBoxSupportGFMStrang2.Checked;
                    this.m_objRef.SupportGFMStrang3 = checkBoxSupportGFMStrang3.Checked;
                    this.m_objRef.SupportGFMStrang4 = checkBoxSupportGFMStrang4.Checked;
                    this.m_objRef.ShowWeichenVorSchenkel1GFMSymbol = checkBoxShowWeichenVorSchenkel1GFMSymbol.Checked;
                    this.m_objRef.ShowWeichenVorSchenkel2GFMSymbol = checkBoxShowWeichenVorSchenkel2GFMSymbol.Checked;
                    this.m_objRef.ShowWeichenVorSchenkel3GFMSymbol = checkBoxShowWeichenVorSchenkel3GFMSymbol.Checked;
                    this.m_objRef.ShowWeichenVorSchenkel4GFMSymbol = checkBoxShowWeichenVorSchenkel4GFMSymbol.Checked;
                }
                else if (this.m_objRef.Type == ESTWRootWeichengruppeType.Gleissperre)
                {
                    this.m_objRef.SupportGFMWeichenSpitze = checkBoxSupportGFMWeichenSpitze.Checked;
                    this.m_objRef.SupportGFMWeichenVorMittellage = checkBoxSupportGFMWeichenVorMittellage.Checked;
                    this.m_objRef.ShowWeichenVorspitzeGFMSymbol = checkBoxShowWeichenVorspitzeGFMSymbol.Checked;
                    this.m_objRef.ShowWeichenVorMittellageGFMSymbol = checkBoxShowWeichenVorMittellageGFMSymbol.Checked;
                }
                this.m_objRef.Name = this.textBoxName.Text;
                // An ID is generated once, on the first save of an element that has none. Later
                // saves keep it even when the name changes.
                if (this.m_objRef.ID == null)
                {
                    this.m_objRef.ID = this.m_objRef.CreateWeichenId();
                }
                this.m_objRef.Stellbefehl = this.textBoxStellbefehl.Text;
                this.m_objRef.Gleislaenge = this.textBoxGleislaenge.Text;
                this.m_objRef.KmhMaxGerade = this.textBoxKmhMaxGerade.Text;
                // Gleissperre hides the abzweig speed box, so a fixed "0" is stored instead of its
                // text.
                if (this.m_objRef.Type == ESTWRootWeichengruppeType.Gleissperre)
                {
                    this.m_objRef.KmhMaxAbzweig = "0";
                }
                else
                {
                    this.m_objRef.KmhMaxAbzweig = this.textBoxKmhMaxAbzweig.Text;
                }
                this.m_objRef.MaxStellzeit = this.textBoxMaxStellzeit.Text;
                // With no port selected, the stored HWPort is kept rather than cleared. The ID is
                // taken as the six characters after "[".
                if (this.listBoxHWPort.SelectedIndex >= 0)
                {
                    string strItem = this.listBoxHWPort.SelectedItem.ToString();
                    this.m_objRef.HWPort = strItem.Substring(1, 6);
                }
                // The placeholder at index 0, or no selection, stores null, meaning no
                // end-position port.
                if (listBoxLinksKreuzungPosErreicht.SelectedIndex > 0)
                {
                    var strItem = listBoxLinksKreuzungPosErreicht.SelectedItem.ToString();
                    m_objRef.HWPortEndlageLinksKreuzungPosErreicht = strItem.Substring(1, 6);
                }
                else
                {
                    m_objRef.HWPortEndlageLinksKreuzungPosErreicht = null;
                }
                if (listBoxRechtsAbzweigPosErreicht.SelectedIndex > 0)
                {
                    var strItem = listBoxRechtsAbzweigPosErreicht.SelectedItem.ToString();
                    m_objRef.HWPortRechtsAbzweigPosErreicht = strItem.Substring(1, 6);
                }
                else
                {
                    m_objRef.HWPortRechtsAbzweigPosErreicht = null;
                }
                // Both the placeholder and no selection store null. A real group is stored as the
                // four characters after "[", so "[G001] Gleis" gives "G001".
                if (this.listBoxGleisfreimeldung.SelectedIndex != this.m_nVhIndex)
                {
                    if (this.listBoxGleisfreimeldung.SelectedIndex > 0)
                    {
                        string strItem = this.listBoxGleisfreimeldung.SelectedItem.ToString();
                        this.m_objRef.Gleisfreimeldung = strItem.Substring(1, 4);
                    }
                    else
                    {
                        this.m_objRef.Gleisfreimeldung = null;
                    }
                }
                else
                {
                    this.m_objRef.Gleisfreimeldung = null;
                }
                // Same parse and "undef" rule as for the second preferred position above.
                if (this.listBoxVorzugslage.SelectedIndex >= 0)
                {
                    ESTWRootWeichengruppeVorzugslage vl = (ESTWRootWeichengruppeVorzugslage)Enum.Parse(typeof(ESTWRootWeichengruppeVorzugslage), this.listBoxVorzugslage.SelectedItem.ToString());
                    if (vl != ESTWRootWeichengruppeVorzugslage.undef)
                    {
                        this.m_objRef.VorzugslageSpecified = true;
                        this.m_objRef.Vorzugslage = vl;
                    }
                    else
                    {
                        this.m_objRef.VorzugslageSpecified = false;
                        this.m_objRef.Vorzugslage = ESTWRootWeichengruppeVorzugslage.undef;
                    }
                }
                else
                {
                    this.m_objRef.VorzugslageSpecified = false;
                    this.m_objRef.Vorzugslage = ESTWRootWeichengruppeVorzugslage.undef;
                }
                // The installation direction comes from the icon currently shown in the shared
                // track view, not from a control on this panel.
                m_objRef.Einbaurichtung = Program.m_mainForm.spurGruppenAnsicht.CurrentIcon;
                // With no gauge radio button checked, the stored gauge stays.
                if (this.radioButtonSpurZ.Checked)
                {
                    m_objRef.LOKSteuerung.Spurbreite = SpurbreiteType.SpurZ;
                }
                else if (this.radioButtonSpurN.Checked)
                {
                    m_objRef.LOKSteuerung.Spurbreite = SpurbreiteType.SpurN;
                }
                else if (this.radioButtonSpurTT.Checked)
                {
                    m_objRef.LOKSteuerung.Spurbreite = SpurbreiteType.SpurTT;
                }
                else if (this.radioButtonSpurH0.Checked)
                {
                    m_objRef.LOKSteuerung.Spurbreite = SpurbreiteType.SpurH0;
                }
                else if (this.radioButtonSpurNull.Checked)
                {
                    m_objRef.LOKSteuerung.Spurbreite = SpurbreiteType.SpurNull;
                }
                else if (this.radioButtonSpur1.Checked)
                {
                    m_objRef.LOKSteuerung.Spurbreite = SpurbreiteType.SpurEins;
                }
                // The dependency is written only while its group is visible, which is the case for
                // Gleissperre only. It is reset first, so choosing "Keine Verwendung" or "undef"
                // clears the stored values.
                if (groupBoxWeichenabhaengigkeit.Visible)
                {
                    this.m_objRef.Weichenabhaengigkeit = null;
                    this.m_objRef.AbhaengigkeitsStellungSpecified = false;
                    this.m_objRef.AbhaengigkeitsStellung = ESTWRootWeichengruppeVorzugslage.undef;
                    if (this.listBoxWeichenabhaengigkeit.SelectedIndex > 0)
                    {
                        // The switch ID is cut up to the first "]", unlike the fixed-length port
                        // IDs, so "[W12] Nord" gives "W12".
                        string strItem = this.listBoxWeichenabhaengigkeit.SelectedItem.ToString();
                        int strPos = strItem.IndexOf("]");
                        this.m_objRef.Weichenabhaengigkeit = strItem.Substring(1, strPos - 1);
                    }
                    // Index 0 is "undef", so only a real state is stored and marked as specified.
                    if (this.listBoxAbhaengigkeitsStellung.SelectedIndex > 0)
                    {
                        string strItem = this.listBoxAbhaengigkeitsStellung.SelectedItem.ToString();
                        ESTWRootWeichengruppeVorzugslage abhaengigkeitsStellung = (ESTWRootWeichengruppeVorzugslage)Enum.Parse(typeof(ESTWRootWeichengruppeVorzugslage), strItem);
                        this.m_objRef.AbhaengigkeitsStellung = abhaengigkeitsStellung;
                        this.m_objRef.AbhaengigkeitsStellungSpecified = true;
                    }
                }
                if (bGuiUpdate)
                {
                    // Raised around the refresh as in the apply and cancel handlers.
                    this.m_bGuiUpdate = true;
                    this.m_frmForm1.UpdateWeichengruppen();
                    this.m_bGuiUpdate = false;
                }
                // ID uniqueness is checked after writing. A clash is shown on the name box because
                // the ID has no control of its own.
                if (m_objRef != null && !m_objRef.IsUniqueID())
                {
                    this.errorProvider.SetError(this.textBoxName, "ID ist nicht eindeutig");
                }
            }
            this.ValueChanged = false;
        }

        /// <summary>
        /// Same three rules as in the validation pass, checked again on each keystroke. The box
        /// uses upper-case character casing, so typed letters already arrive in upper case.
        /// </summary>
        private void textBoxStellbefehl_TextChanged(object sender, EventArgs e)
        {
            this.ValueChanged = true;
            if (this.textBoxStellbefehl.Text.Length == 0)
            {
                this.errorProvider.SetError(this.textBoxStellbefehl, "Eingabewert fehlt");
            }
            else if (this.textBoxStellbefehl.Text != this.textBoxStellbefehl.Text.ToUpper())
            {
                this.errorProvider.SetError(this.textBoxStellbefehl, "Nur Großschreibung für Stellbefehl erlaubt");
            }
            else if (!this.m_objRef.IsUniqueStellbefehl(this.textBoxStellbefehl.Text))
            {
                this.errorProvider.SetError(this.textBoxStellbefehl, "Stellbefehl ist nicht eindeutig");
            }
            else
            {
                this.errorProvider.SetError(this.textBoxStellbefehl, "");
            }
        }

        /// <summary>
        /// Each help link opens a non-modal HelpDialog keyed by this control type and a topic name;
        /// here the topic is "Stellbefehl".
        /// </summary>
        private void linkLabelStellbefehl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog helpDialog = new HelpDialog(typeof(Weichengruppe), "Stellbefehl");
            helpDialog.Show(this);
        }

        /// <summary>
        /// The goto button stays enabled for a port that is used twice, so the user can still jump
        /// to it; only no selection disables it.
        /// </summary>
        private void listBoxHWPort_SelectedValueChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
            if (listBoxHWPort.SelectedIndex == -1)
            {
                errorProvider.SetError(this.listBoxHWPort, "Auswahl fehlt");
                buttonGoto.Enabled = false;
            }
            else if (this.listBoxHWPort.SelectedIndex >= 0 && !this.m_objRef.IsUniqueHwPort(this.listBoxHWPort.SelectedItem.ToString().Substring(1, 6)))
            {
                errorProvider.SetError(this.listBoxHWPort, "HWPort wird mehrfach verwendet");
                buttonGoto.Enabled = true;
            }
            else
            {
                errorProvider.SetError(this.listBoxHWPort, "");
                buttonGoto.Enabled = true;
            }
        }

        /// <summary>
        /// Shared by the three port help links (the main port and both end-position ports), which
        /// all show the "HWPort" topic.
        /// </summary>
        private void linkLabelHWPort_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog helpDialog = new HelpDialog(typeof(Weichengruppe), "HWPort");
            helpDialog.Show(this);
        }

        /// <summary>
        /// Runs on each keystroke, while the digit-only check in ValidatingZahlenfelder runs when
        /// focus leaves the box.
        /// </summary>
        private void textBoxGleislaenge_TextChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
            if (this.textBoxGleislaenge.Text.Length == 0)
            {
                errorProvider.SetError(this.textBoxGleislaenge, "Eingabewert fehlt");
            }
            else if (!ESTWRootWeichengruppe.IsValidGleisLength(this.textBoxGleislaenge.Text))
            {
                errorProvider.SetError(this.textBoxGleislaenge, "Ungültiger Zahlenwert (richtig n >= 0)");
            }
            else
            {
                errorProvider.SetError(this.textBoxGleislaenge, "");
            }
        }

        private void linkLabelGleislaenge_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog helpDialog = new HelpDialog(typeof(Weichengruppe), "Gleislaenge");
            helpDialog.Show(this);
        }

        /// <summary>
        /// Index 0 is the placeholder: it has no jump target and gives an error only while a
        /// vacancy support box is checked. Any real group clears the error, and -1 means nothing is
        /// chosen.
        /// </summary>
        private void listBoxGleisfreimeldung_SelectedValueChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
            if (listBoxGleisfreimeldung.SelectedIndex == 0)
            {
                if (listBoxGleisfreimeldung.SelectedIndex == 0 && (checkBoxSupportGFMWeichenSpitze.Checked || checkBoxSupportGFMWeichenVorSchenkelLinks.Checked || checkBoxSupportGFMWeichenVorSchenkelRechts.Checked || checkBoxSupportGFMWeichenVorMittellage.Checked || checkBoxSupportGFMStrang1.Checked ||
                    checkBoxSupportGFMStrang2.Checked || checkBoxSupportGFMStrang3.Checked || checkBoxSupportGFMStrang4.Checked))
                {
                    errorProvider.SetError(this.listBoxGleisfreimeldung, "Lupendarstellung und GFM Gruppe nicht konsistent");
                }
                else
                {
                    errorProvider.SetError(this.listBoxGleisfreimeldung, "");
                }
                buttonGoto2.Enabled = false;
            }
            else if (listBoxGleisfreimeldung.SelectedIndex > 0)
            {
                errorProvider.SetError(this.listBoxGleisfreimeldung, "");
                buttonGoto2.Enabled = true;
            }
            else
            {
                errorProvider.SetError(this.listBoxGleisfreimeldung, "Auswahl fehlt");
                buttonGoto2.Enabled = false;
            }
        }

        private void linkLabelKmhMaxGerade_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog helpDialog = new HelpDialog(typeof(Weichengruppe), "KmhMaxGerade");
            helpDialog.Show(this);
        }

        private void textBoxKmhMaxGerade_TextChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
            if (this.textBoxKmhMaxGerade.Text.Length == 0)
            {
                errorProvider.SetError(this.textBoxKmhMaxGerade, "Eingabewert fehlt");
            }
            else if (!ESTWRootWeichengruppe.IsValidKmhMax(this.textBoxKmhMaxGerade.Text))
            {
                errorProvider.SetError(this.textBoxKmhMaxGerade, "Ungültiger Zahlenwert (richtig n >= 0)");
            }
            else
            {
                errorProvider.SetError(this.textBoxKmhMaxGerade, "");
            }
        }

        private void textBoxKmhMaxAbzweig_TextChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
            if (this.textBoxKmhMaxAbzweig.Text.Length == 0)
            {
                errorProvider.SetError(this.textBoxKmhMaxAbzweig, "Eingabewert fehlt");
            }
            else if (!ESTWRootWeichengruppe.IsValidKmhMax(this.textBoxKmhMaxAbzweig.Text))
            {
                errorProvider.SetError(this.textBoxKmhMaxAbzweig, "Ungültiger Zahlenwert (richtig n >= 0)");
            }
            else
            {
                errorProvider.SetError(this.textBoxKmhMaxAbzweig, "");
            }
        }

        private void linkLabelKmhMaxAbzweig_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog helpDialog = new HelpDialog(typeof(Weichengruppe), "KmhMaxAbzweig");
            helpDialog.Show(this);
        }

        private void linkLabelMaxStellzeit_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog helpDialog = new HelpDialog(typeof(Weichengruppe), "MaxStellzeit");
            helpDialog.Show(this);
        }

        private void textBoxMaxStellzeit_TextChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
            if (this.textBoxMaxStellzeit.Text.Length == 0)
            {
                errorProvider.SetError(this.textBoxMaxStellzeit, "Eingabewert fehlt");
            }
            else if (!ESTWRootWeichengruppe.IsValidMaxStellzeit(this.textBoxMaxStellzeit.Text))
            {
                errorProvider.SetError(this.textBoxMaxStellzeit, "Ungültiger Zahlenwert (richtig n >= 0)");
            }
            else
            {
                errorProvider.SetError(this.textBoxMaxStellzeit, "");
            }
        }

        /// <summary>
        /// Only a missing selection is an error. "undef" at index 0 is a valid choice and is saved
        /// as unspecified.
        /// </summary>
        private void listBoxVorzugslage_SelectedValueChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
            if (this.listBoxVorzugslage.SelectedIndex == -1)
            {
                errorProvider.SetError(this.listBoxVorzugslage, "Auswahl fehlt");
            }
            else
            {
                errorProvider.SetError(this.listBoxVorzugslage, "");
            }
        }

        /// <summary>
        /// Also wired to the help link in the second preferred position group, so both links show
        /// the "Vorzugslage" topic.
        /// </summary>
        private void linkLabelVorzugslage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog helpDialog = new HelpDialog(typeof(Weichengruppe), "Vorzugslage");
            helpDialog.Show(this);
        }

        private void linkLabelGleisfreimeldung_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog helpDialog = new HelpDialog(typeof(Weichengruppe), "Gleisfreimeldung");
            helpDialog.Show(this);
        }

        private void linkLabelName_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog helpDialog = new HelpDialog(typeof(Weichengruppe), "Name");
            helpDialog.Show(this);
        }

        /// <summary>
        /// Validating handler for the name box. If the text contains a character outside the
        /// pattern, it shows a message and sets Cancel, which keeps focus in the box until the text
        /// is corrected.
        /// </summary>
        private void ValidatingEditfelder(object sender, CancelEventArgs e)
        {
            if (!m_ValidateInputs.IsMatch(((Control)sender).Text))
            {
                System.Windows.Forms.MessageBox.Show(this, "Es sind nur folgende Zeichen erlaubt 0-9 A-Z a-z * und das _ Zeichen!!!", "Ungültige Zeichen", MessageBoxButtons.OK);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Same mechanism for the Stellbefehl box, with the stricter upper-case pattern that does
        /// not allow '*'.
        /// </summary>
        private void ValidatingEditfelderGr(object sender, CancelEventArgs e)
        {
            if (!m_ValidateInputsGr.IsMatch(((Control)sender).Text))
            {
                System.Windows.Forms.MessageBox.Show(this, "Es sind nur folgende Zeichen erlaubt 0-9 A-Z und das _ Zeichen!!!", "Ungültige Zeichen", MessageBoxButtons.OK);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Same mechanism for the length, speed and switching time boxes. Empty text passes here
        /// and is reported by the TextChanged checks.
        /// </summary>
        private void ValidatingZahlenfelder(object sender, CancelEventArgs e)
        {
            if (!m_ValidateZahlen.IsMatch(((Control)sender).Text))
            {
                System.Windows.Forms.MessageBox.Show(this, "Es sind nur Zahlen >= 0 erlaubt!!!", "Ungültige Zeichen", MessageBoxButtons.OK);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// A new dependency switch makes the chosen state meaningless, so the states list is
        /// rebuilt from the newly chosen switch. The ID between "[" and the first "]" is looked up
        /// with FindWeiche, and an unknown ID, or the placeholder, leaves only "undef".
        /// </summary>
        private void listBoxWeichenabhaengigkeit_SelectedValueChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
            listBoxAbhaengigkeitsStellung.Items.Clear();
            listBoxAbhaengigkeitsStellung.Items.Add(ESTWRootWeichengruppeVorzugslage.undef.ToString());
            if (listBoxWeichenabhaengigkeit.SelectedIndex > 0)
            {
                string strItem = listBoxWeichenabhaengigkeit.SelectedItem.ToString();
                int strPos = strItem.IndexOf("]");
                string key = strItem.Substring(1, strPos - 1);
                int id = Form1.m_estwRoot.FindWeiche(key);
                if (id >= 0 && Form1.m_estwRoot.AllWeichengruppen != null)
                {
                    ESTWRootWeichengruppe estwRootWeichengruppe = Form1.m_estwRoot.AllWeichengruppen[id];
                    string[] allStates = estwRootWeichengruppe.GetAllStates();
                    for (int i = 0; i < allStates.Length; i++)
                    {
                        string item = allStates[i];
                        listBoxAbhaengigkeitsStellung.Items.Add(item);
                    }
                }
            }
            // Selecting index 0 runs listBoxAbhaengigkeitsStellung_SelectedValueChanged. The error
            // set next marks the state as still to be chosen. GetValuesFromObj restores its own
            // values after this handler has run.
            this.listBoxAbhaengigkeitsStellung.SelectedIndex = 0;
            errorProvider.SetError(this.listBoxAbhaengigkeitsStellung, "Auswahl fehlt");

            if (this.listBoxWeichenabhaengigkeit.SelectedIndex == -1)
            {
                this.errorProvider.SetError(this.listBoxWeichenabhaengigkeit, "Auswahl fehlt");
            }
            else
            {
                this.errorProvider.SetError(this.listBoxWeichenabhaengigkeit, "");
            }

        }

        /// <summary>
        /// A state is required only once a real switch (index above 0) is chosen; otherwise any
        /// state, "undef" included, is accepted.
        /// </summary>
        private void listBoxAbhaengigkeitsStellung_SelectedValueChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
            if (this.listBoxWeichenabhaengigkeit.SelectedIndex > 0)
            {
                if (this.listBoxAbhaengigkeitsStellung.SelectedIndex <= 0)
                {
                    this.errorProvider.SetError(this.listBoxAbhaengigkeitsStellung, "Auswahl fehlt");
                }
                else
                {
                    this.errorProvider.SetError(this.listBoxAbhaengigkeitsStellung, "");
                }
            }
            else
            {
                this.errorProvider.SetError(this.listBoxAbhaengigkeitsStellung, "");
            }
        }

        private void linkLabelWeichenabhaengigkeit_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog helpDialog = new HelpDialog(typeof(Weichengruppe), "Abhaengigkeit");
            helpDialog.Show(this);
        }

        private void linkLabelAbhaengigkeitsStellung_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog helpDialog = new HelpDialog(typeof(Weichengruppe), "Weichenlage");
            helpDialog.Show(this);
        }

        /// <summary>
        /// Swaps the arrow image so a disabled button looks disabled, because the button shows only
        /// a background image and no text.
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
        /// Selects the chosen port in the main tree, using the text between "[" and the first "]".
        /// The button is enabled only while a port is selected, so SelectedItem is set when this
        /// runs.
        /// </summary>
        private void buttonGoto_Click(object sender, EventArgs e)
        {
            string strItem = listBoxHWPort.SelectedItem.ToString();
            int strPos = strItem.IndexOf("]");
            m_frmForm1.SelectTreeView(strItem.Substring(1, strPos - 1));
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
        /// Same jump for the vacancy group. The button is disabled on the placeholder entry, which
        /// holds no group ID.
        /// </summary>
        private void buttonGoto2_Click(object sender, EventArgs e)
        {
            string strItem = listBoxGleisfreimeldung.SelectedItem.ToString();
            int strPos = strItem.IndexOf("]");
            m_frmForm1.SelectTreeView(strItem.Substring(1, strPos - 1));
        }

        /// <summary>
        /// The crossing-type and drive-count buttons only mark the panel dirty, and their values
        /// are read on save. EKW A and B share the EKW handler.
        /// </summary>
        private void radioButtonDKW_CheckedChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
        }

        private void radioButtonEKW_CheckedChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
        }

        private void radioButtonAnz1_CheckedChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
        }

        private void radioButtonAnz2_CheckedChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
        }

        private void checkBoxIsSelbstblock_CheckedChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
        }

        private void checkBoxIsStrecke_CheckedChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
        }

        /// <summary>
        /// Each of the eight vacancy support boxes reruns the consistency rule. Checking a box
        /// while the placeholder is selected creates the conflict just as selecting the placeholder
        /// does.
        /// </summary>
        private void checkBoxSupportGFMWeichenSpitze_CheckedChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
            if (listBoxGleisfreimeldung.SelectedIndex == 0 && (checkBoxSupportGFMWeichenSpitze.Checked || checkBoxSupportGFMWeichenVorSchenkelLinks.Checked || checkBoxSupportGFMWeichenVorSchenkelRechts.Checked || checkBoxSupportGFMWeichenVorMittellage.Checked || checkBoxSupportGFMStrang1.Checked ||
                checkBoxSupportGFMStrang2.Checked || checkBoxSupportGFMStrang3.Checked || checkBoxSupportGFMStrang4.Checked))
            {
                errorProvider.SetError(this.listBoxGleisfreimeldung, "Lupendarstellung und GFM Gruppe nicht konsistent");
            }
            else
            {
                errorProvider.SetError(this.listBoxGleisfreimeldung, "");
            }
        }

        /// <summary>
        /// Same recheck as for the tip box. The rule looks at all eight boxes, not only the one
        /// that changed.
        /// </summary>
        private void checkBoxSupportGFMWeichenVorSchenkelLinks_CheckedChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
            if (listBoxGleisfreimeldung.SelectedIndex == 0 && (checkBoxSupportGFMWeichenSpitze.Checked || checkBoxSupportGFMWeichenVorSchenkelLinks.Checked || checkBoxSupportGFMWeichenVorSchenkelRechts.Checked || checkBoxSupportGFMWeichenVorMittellage.Checked || checkBoxSupportGFMStrang1.Checked ||
                checkBoxSupportGFMStrang2.Checked || checkBoxSupportGFMStrang3.Checked || checkBoxSupportGFMStrang4.Checked))
            {
                errorProvider.SetError(this.listBoxGleisfreimeldung, "Lupendarstellung und GFM Gruppe nicht konsistent");
            }
            else
            {
                errorProvider.SetError(this.listBoxGleisfreimeldung, "");
            }
        }

        private void checkBoxSupportGFMWeichenVorSchenkelRechts_CheckedChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
            if (listBoxGleisfreimeldung.SelectedIndex == 0 && (checkBoxSupportGFMWeichenSpitze.Checked || checkBoxSupportGFMWeichenVorSchenkelLinks.Checked || checkBoxSupportGFMWeichenVorSchenkelRechts.Checked || checkBoxSupportGFMWeichenVorMittellage.Checked || checkBoxSupportGFMStrang1.Checked ||
                checkBoxSupportGFMStrang2.Checked || checkBoxSupportGFMStrang3.Checked || checkBoxSupportGFMStrang4.Checked))
            {
                errorProvider.SetError(this.listBoxGleisfreimeldung, "Lupendarstellung und GFM Gruppe nicht konsistent");
            }
            else
            {
                errorProvider.SetError(this.listBoxGleisfreimeldung, "");
            }
        }

        private void checkBoxSupportGFMWeichenVorMittellage_CheckedChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
            if (listBoxGleisfreimeldung.SelectedIndex == 0 && (checkBoxSupportGFMWeichenSpitze.Checked || checkBoxSupportGFMWeichenVorSchenkelLinks.Checked || checkBoxSupportGFMWeichenVorSchenkelRechts.Checked || checkBoxSupportGFMWeichenVorMittellage.Checked || checkBoxSupportGFMStrang1.Checked ||
                checkBoxSupportGFMStrang2.Checked || checkBoxSupportGFMStrang3.Checked || checkBoxSupportGFMStrang4.Checked))
            {
                errorProvider.SetError(this.listBoxGleisfreimeldung, "Lupendarstellung und GFM Gruppe nicht konsistent");
            }
            else
            {
                errorProvider.SetError(this.listBoxGleisfreimeldung, "");
            }
        }

        private void checkBoxSupportGFMStrang1_CheckedChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
            if (listBoxGleisfreimeldung.SelectedIndex == 0 && (checkBoxSupportGFMWeichenSpitze.Checked || checkBoxSupportGFMWeichenVorSchenkelLinks.Checked || checkBoxSupportGFMWeichenVorSchenkelRechts.Checked || checkBoxSupportGFMWeichenVorMittellage.Checked || checkBoxSupportGFMStrang1.Checked ||
                checkBoxSupportGFMStrang2.Checked || checkBoxSupportGFMStrang3.Checked || checkBoxSupportGFMStrang4.Checked))
            {
                errorProvider.SetError(this.listBoxGleisfreimeldung, "Lupendarstellung und GFM Gruppe nicht konsistent");
            }
            else
            {
                errorProvider.SetError(this.listBoxGleisfreimeldung, "");
            }
        }

        private void checkBoxSupportGFMStrang2_CheckedChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
            if (listBoxGleisfreimeldung.SelectedIndex == 0 && (checkBoxSupportGFMWeichenSpitze.Checked || checkBoxSupportGFMWeichenVorSchenkelLinks.Checked || checkBoxSupportGFMWeichenVorSchenkelRechts.Checked || checkBoxSupportGFMWeichenVorMittellage.Checked || checkBoxSupportGFMStrang1.Checked ||
                checkBoxSupportGFMStrang2.Checked || checkBoxSupportGFMStrang3.Checked || checkBoxSupportGFMStrang4.Checked))
            {
                errorProvider.SetError(this.listBoxGleisfreimeldung, "Lupendarstellung und GFM Gruppe nicht konsistent");
            }
            else
            {
                errorProvider.SetError(this.listBoxGleisfreimeldung, "");
            }
        }

        private void checkBoxSupportGFMStrang3_CheckedChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
            if (listBoxGleisfreimeldung.SelectedIndex == 0 && (checkBoxSupportGFMWeichenSpitze.Checked || checkBoxSupportGFMWeichenVorSchenkelLinks.Checked || checkBoxSupportGFMWeichenVorSchenkelRechts.Checked || checkBoxSupportGFMWeichenVorMittellage.Checked || checkBoxSupportGFMStrang1.Checked ||
                checkBoxSupportGFMStrang2.Checked || checkBoxSupportGFMStrang3.Checked || checkBoxSupportGFMStrang4.Checked))
            {
                errorProvider.SetError(this.listBoxGleisfreimeldung, "Lupendarstellung und GFM Gruppe nicht konsistent");
            }
            else
            {
                errorProvider.SetError(this.listBoxGleisfreimeldung, "");
            }
        }

        private void checkBoxSupportGFMStrang4_CheckedChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
            if (listBoxGleisfreimeldung.SelectedIndex == 0 && (checkBoxSupportGFMWeichenSpitze.Checked || checkBoxSupportGFMWeichenVorSchenkelLinks.Checked || checkBoxSupportGFMWeichenVorSchenkelRechts.Checked || checkBoxSupportGFMWeichenVorMittellage.Checked || checkBoxSupportGFMStrang1.Checked ||
                checkBoxSupportGFMStrang2.Checked || checkBoxSupportGFMStrang3.Checked || checkBoxSupportGFMStrang4.Checked))
            {
                errorProvider.SetError(this.listBoxGleisfreimeldung, "Lupendarstellung und GFM Gruppe nicht konsistent");
            }
            else
            {
                errorProvider.SetError(this.listBoxGleisfreimeldung, "");
            }
        }

        /// <summary>
        /// The symbol display boxes have no rule of their own and only mark the panel dirty.
        /// </summary>
        private void checkBoxShowWeichenVorspitzeGFMSymbol_CheckedChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
        }

        private void checkBoxShowWeichenVorSchenkelLinksGFMSymbol_CheckedChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
        }

        private void checkBoxShowWeichenVorSchenkelRechtsGFMSymbol_CheckedChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
        }

        private void checkBoxShowWeichenVorMittellageGFMSymbol_CheckedChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
        }

        private void checkBoxShowWeichenVorSchenkel1GFMSymbol_CheckedChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
        }

        private void checkBoxShowWeichenVorSchenkel2GFMSymbol_CheckedChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
        }

        private void checkBoxShowWeichenVorSchenkel3GFMSymbol_CheckedChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
        }

        private void checkBoxShowWeichenVorSchenkel4GFMSymbol_CheckedChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
        }

        private void linkLabelKreuzungsweichentyp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog helpDialog = new HelpDialog(typeof(Weichengruppe), "Kreuzungsweichentyp");
            helpDialog.Show(this);
        }

        private void linkLabelAnz_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog helpDialog = new HelpDialog(typeof(Weichengruppe), "WeichenantriebeAnzahl");
            helpDialog.Show(this);
        }

        /// <summary>
        /// Opens the "LupenDarstellung" help topic, which covers the vacancy and symbol check boxes
        /// of the Lupen group.
        /// </summary>
        private void linkLabelLupenDarstellung_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog helpDialog = new HelpDialog(typeof(Weichengruppe), "LupenDarstellung");
            helpDialog.Show(this);
        }

        /// <summary>
        /// Jumps to the left/crossing end-position port. The button is disabled while the
        /// placeholder is selected, so an ID is present.
        /// </summary>
        private void buttonGoto3_Click(object sender, EventArgs e)
        {
            string strItem = listBoxLinksKreuzungPosErreicht.SelectedItem.ToString();
            int strPos = strItem.IndexOf("]");
            m_frmForm1.SelectTreeView(strItem.Substring(1, strPos - 1));
        }

        /// <summary>
        /// Same jump for the right/branch end-position port.
        /// </summary>
        private void buttonGoto4_Click(object sender, EventArgs e)
        {
            string strItem = listBoxRechtsAbzweigPosErreicht.SelectedItem.ToString();
            int strPos = strItem.IndexOf("]");
            m_frmForm1.SelectTreeView(strItem.Substring(1, strPos - 1));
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

        /// <summary>
        /// Works like the main port handler, except that the placeholder at index 0 is a valid
        /// choice with no error and no jump target.
        /// </summary>
        private void listBoxLinksKreuzungIndex_SelectedValueChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
            if (listBoxLinksKreuzungPosErreicht.SelectedIndex == -1)
            {
                errorProvider.SetError(this.listBoxLinksKreuzungPosErreicht, "Auswahl fehlt");
                buttonGoto3.Enabled = false;
            }
            else if (this.listBoxLinksKreuzungPosErreicht.SelectedIndex > 0 && !this.m_objRef.IsUniqueHwPort(this.listBoxLinksKreuzungPosErreicht.SelectedItem.ToString().Substring(1, 6)))
            {
                errorProvider.SetError(this.listBoxLinksKreuzungPosErreicht, "HWPort wird mehrfach verwendet");
                buttonGoto3.Enabled = true;
            }
            else if (this.listBoxLinksKreuzungPosErreicht.SelectedIndex == 0)
            {
                errorProvider.SetError(this.listBoxLinksKreuzungPosErreicht, "");
                buttonGoto3.Enabled = false;
            }
            else
            {
                errorProvider.SetError(this.listBoxLinksKreuzungPosErreicht, "");
                buttonGoto3.Enabled = true;
            }
        }

        /// <summary>
        /// Same logic as the left/crossing handler, applied to the right/branch port list and its
        /// goto button.
        /// </summary>
        private void listBoxRechtsAbzweigPosErreicht_SelectedValueChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
            if (listBoxRechtsAbzweigPosErreicht.SelectedIndex == -1)
            {
                errorProvider.SetError(this.listBoxRechtsAbzweigPosErreicht, "Auswahl fehlt");
                buttonGoto4.Enabled = false;
            }
            else if (this.listBoxRechtsAbzweigPosErreicht.SelectedIndex > 0 && !this.m_objRef.IsUniqueHwPort(this.listBoxRechtsAbzweigPosErreicht.SelectedItem.ToString().Substring(1, 6)))
            {
                errorProvider.SetError(this.listBoxRechtsAbzweigPosErreicht, "HWPort wird mehrfach verwendet");
                buttonGoto4.Enabled = true;
            }
            else if (this.listBoxRechtsAbzweigPosErreicht.SelectedIndex == 0)
            {
                errorProvider.SetError(this.listBoxRechtsAbzweigPosErreicht, "");
                buttonGoto4.Enabled = false;
            }
            else
            {
                errorProvider.SetError(this.listBoxRechtsAbzweigPosErreicht, "");
                buttonGoto4.Enabled = true;
            }
        }

        /// <summary>
        /// Shared CheckedChanged handler of all six gauge buttons. It fires both for the button
        /// turning off and for the one turning on.
        /// </summary>
        private void SpurbreiteValueChanged(object sender, EventArgs e)
        {
            this.ValueChanged = true;
        }

        /// <summary>
        /// Opens the segment dialog for one travel route. The stored Teilgleis array holds all
        /// routes in one run, separated by boundary entries. It is split into segments, the segment
        /// for this button is edited, and the whole array is rebuilt.
        /// </summary>
        private void TeilGleiseEditieren(object sender, int index)
        {
            // The sender is the route button, and its caption becomes part of the dialog title,
            // for example "Teil-Längen definieren für 1 nach 3".
            Button button = (Button)sender;
            using (GleisParameterLoksteuerungDlg dlg = new GleisParameterLoksteuerungDlg())
            {
                // A Gleislaenge that is empty or not an integer gives 0, since TryParse sets its
                // out value to 0 on failure.
                int laenge = 0;
                if (!String.IsNullOrEmpty(m_objRef.Gleislaenge))
                {
                    Int32.TryParse(m_objRef.Gleislaenge, out laenge);
                }

                string strTitle = "Teil-Längen definieren für " + button.Text;
                // One segment is expected per visible route button; a Dreiwegeweiche shows three
                // buttons, so three segments are expected.
                int erwarteteAnzahlSegmente = 1;
                if (buttonLoksteuerung2.Visible)
                    erwarteteAnzahlSegmente++;
                if (buttonLoksteuerung3.Visible)
                    erwarteteAnzahlSegmente++;
                if (buttonLoksteuerung4.Visible)
                    erwarteteAnzahlSegmente++;

                // GetSegmente adds empty segments where data is missing, so an element without any
                // Teilgleis data gets one empty segment per expected route to edit.
                GleisParameterLoksteuerungTeilgleis[][] aktuelleTeilgleiseSegmente = GetSegmente(m_objRef.LOKSteuerung.Teilgleis, erwarteteAnzahlSegmente);

                var tg = aktuelleTeilgleiseSegmente[index];

                // The dialog receives the current dirty flag and returns its own, which replaces
                // ValueChanged after OK. Cancel in the dialog leaves both the object and the flag
                // unchanged.
                dlg.Init(ValueChanged, tg, laenge, strTitle);
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    // The result goes straight into m_objRef.LOKSteuerung, so this panel's Cancel
                    // button, which only reloads the controls, does not undo it.
                    aktuelleTeilgleiseSegmente[index] = dlg.GetTeilgleise;
                    m_objRef.LOKSteuerung.Teilgleis = CreateSegmente(aktuelleTeilgleiseSegmente);
                    ValueChanged = dlg.ValueChanged;
                }
            }
        }

        /// <summary>
        /// Joins the segments into one array and inserts a boundary entry (IsSegmentgrenze true,
        /// with "0" slope, radius and length) between neighbouring segments but not after the last
        /// one. For example, [A] and [B, C] give [A, boundary, B, C]. A null segment adds no
        /// entries, but its boundary is still inserted.
        /// </summary>
        GleisParameterLoksteuerungTeilgleis[] CreateSegmente(GleisParameterLoksteuerungTeilgleis[][] alleTeilgleiseSegmente)
        {
            List<GleisParameterLoksteuerungTeilgleis> tmpListe = new List<GleisParameterLoksteuerungTeilgleis>();
            for (int i = 0; i < alleTeilgleiseSegmente.Length; i++)
            {
                GleisParameterLoksteuerungTeilgleis[] arrTmp = alleTeilgleiseSegmente[i];
                for (int j = 0; arrTmp != null && j < arrTmp.Length; j++)
                {
                    GleisParameterLoksteuerungTeilgleis teilGl = arrTmp[j];
                    tmpListe.Add(teilGl);
                }
                // Segmentgrenze anhängen, wenn nicht letztes Segment
                if (i < alleTeilgleiseSegmente.Length - 1)
                {
                    tmpListe.Add(new GleisParameterLoksteuerungTeilgleis() { IsSegmentgrenze = true, Neigung = "0", GleisbogenRadius = "0", TeilgleisLaenge = "0" });
                }
            }
            return tmpListe.ToArray();
        }

        /// <summary>
        /// Inverse of CreateSegmente: splits the flat array at boundary entries, which are dropped,
        /// so [A, boundary, B] gives [[A], [B]]. The loop also runs while i is below the expected
        /// count and adds one empty list for each such step past the end of the array; a null array
        /// with 2 expected gives two empty segments.
        /// </summary>
        GleisParameterLoksteuerungTeilgleis[][] GetSegmente(GleisParameterLoksteuerungTeilgleis[] teilGleise, int erwarteteAnzahlSegmente)
        {
            List<List<GleisParameterLoksteuerungTeilgleis>> tmpListe = new List<List<GleisParameterLoksteuerungTeilgleis>>();
            for (int i = 0, nIndexSegment = 0; ((teilGleise != null) && (i < teilGleise.Length)) || (i < erwarteteAnzahlSegmente); i++)
            {
                if (teilGleise != null && i < teilGleise.Length)
                {
                    GleisParameterLoksteuerungTeilgleis teilGl = teilGleise[i];
                    // The first segment is opened on the first element, so a boundary as the first
                    // element yields an empty first segment.
                    if (i == 0)
                    {
                        tmpListe.Add(new List<GleisParameterLoksteuerungTeilgleis>());
                    }
                    // Boundary entries are not stored in any segment; they only open the next
                    // list.
                    if (teilGl.IsSegmentgrenze)
                    {
                        // nächstes Segment anfangen
                        nIndexSegment++;
                        tmpListe.Add(new List<GleisParameterLoksteuerungTeilgleis>());
                    }
                    else
                    {
                        // Ordinary entries go into the segment opened most recently.
                        tmpListe[nIndexSegment].Add(teilGl);
                    }
                }
                else
                {
                    // evtl noch nicht existente Segmenten aufbauen
                    nIndexSegment++;
                    // Padding lists are appended after the real segments; nIndexSegment is no
                    // longer read once the array is exhausted.
                    tmpListe.Add(new List<GleisParameterLoksteuerungTeilgleis>());
                }
            }
            // konvertieren in ein 2-dimensionales Array
            GleisParameterLoksteuerungTeilgleis[][] alleTeilgleiseSegmente = new GleisParameterLoksteuerungTeilgleis[tmpListe.Count][];
            // Converts the lists to a jagged array with one row per segment; a row may be empty.
            for (int i = 0; i < tmpListe.Count; i++)
            {
                List<GleisParameterLoksteuerungTeilgleis> tgList = tmpListe[i];
                alleTeilgleiseSegmente[i] = new GleisParameterLoksteuerungTeilgleis[tgList.Count];
                for (int j = 0; j < tgList.Count; j++)
                {
                    alleTeilgleiseSegmente[i][j] = tgList[j];
                }
            }
            return alleTeilgleiseSegmente;
        }

        /// <summary>
        /// The four route buttons map to segment indices 0 to 3 in button order, whatever caption
        /// the current Type gives them.
        /// </summary>
        private void buttonLoksteuerung1_Click(object sender, EventArgs e)
        {
            const int index = 0;
            TeilGleiseEditieren(sender, index);
        }

        private void buttonLoksteuerung2_Click(object sender, EventArgs e)
        {
            const int index = 1;
            TeilGleiseEditieren(sender, index);
        }

        private void buttonLoksteuerung3_Click(object sender, EventArgs e)
        {
            const int index = 2;
            TeilGleiseEditieren(sender, index);
        }

        private void buttonLoksteuerung4_Click(object sender, EventArgs e)
        {
            const int index = 3;
            TeilGleiseEditieren(sender, index);
        }
        /// <summary>
        /// Same rule as the first preferred position: only a missing selection is an error.
        /// </summary>
        private void listBoxVorzugslageCdB_SelectedValueChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
            if (this.listBoxVorzugslageCdB.SelectedIndex == -1)
            {
                this.errorProvider.SetError(this.listBoxVorzugslageCdB, "Auswahl fehlt");
            }
            else
            {
                this.errorProvider.SetError(this.listBoxVorzugslageCdB, "");
            }
        }

        /// <summary>
        /// Disposes the components container, which owns the ErrorProvider, together with the
        /// panel.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Created by InitializeComponent; holds the components that need disposing, here the
        /// ErrorProvider.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Creates, places and names every control and wires the change, Validating, link and click
        /// handlers. It presets error texts such as "Eingabewert fehlt" and "Auswahl fehlt" on the
        /// inputs, starts with apply disabled and the DKW and single-drive buttons checked, and
        /// hides the dependency and second preferred position groups. Several controls share
        /// handlers: both EKW buttons, all six gauge buttons, the three port help links and the two
        /// preferred position help links. The ErrorProvider never blinks.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBoxKmhMaxAbzweig = new System.Windows.Forms.GroupBox();
            this.linkLabelKmhMaxAbzweig = new System.Windows.Forms.LinkLabel();
            this.textBoxKmhMaxAbzweig = new System.Windows.Forms.TextBox();
            this.groupBoxWeichenabhaengigkeit = new System.Windows.Forms.GroupBox();
            this.linkLabelWeichenabhaengigkeit = new System.Windows.Forms.LinkLabel();
            this.listBoxWeichenabhaengigkeit = new System.Windows.Forms.ListBox();
            this.groupBoxName = new System.Windows.Forms.GroupBox();
            this.linkLabelName = new System.Windows.Forms.LinkLabel();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.textBoxStellbefehl = new System.Windows.Forms.TextBox();
            this.listBoxHWPort = new System.Windows.Forms.ListBox();
            this.textBoxGleislaenge = new System.Windows.Forms.TextBox();
            this.listBoxGleisfreimeldung = new System.Windows.Forms.ListBox();
            this.textBoxKmhMaxGerade = new System.Windows.Forms.TextBox();
            this.textBoxMaxStellzeit = new System.Windows.Forms.TextBox();
            this.listBoxVorzugslage = new System.Windows.Forms.ListBox();
            this.listBoxAbhaengigkeitsStellung = new System.Windows.Forms.ListBox();
            this.buttonApply = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupBoxStellbefehl = new System.Windows.Forms.GroupBox();
            this.linkLabelStellbefehl = new System.Windows.Forms.LinkLabel();
            this.groupBoxHWPort = new System.Windows.Forms.GroupBox();
            this.buttonGoto = new System.Windows.Forms.Button();
            this.linkLabelHWPort = new System.Windows.Forms.LinkLabel();
            this.groupBoxGleislaenge = new System.Windows.Forms.GroupBox();
            this.linkLabelGleislaenge = new System.Windows.Forms.LinkLabel();
            this.groupBoxGleisfreimeldung = new System.Windows.Forms.GroupBox();
            this.buttonGoto2 = new System.Windows.Forms.Button();
            this.linkLabelGleisfreimeldung = new System.Windows.Forms.LinkLabel();
            this.groupBoxKmhMaxGerade = new System.Windows.Forms.GroupBox();
            this.linkLabelKmhMaxGerade = new System.Windows.Forms.LinkLabel();
            this.groupBoxMaxStellzeit = new System.Windows.Forms.GroupBox();
            this.linkLabelMaxStellzeit = new System.Windows.Forms.LinkLabel();
            this.groupBoxVorzugslage = new System.Windows.Forms.GroupBox();
            this.linkLabelVorzugslage = new System.Windows.Forms.LinkLabel();
            this.groupBoxAbhaengigkeitsStellung = new System.Windows.Forms.GroupBox();
            this.linkLabelAbhaengigkeitsStellung = new System.Windows.Forms.LinkLabel();
            this.groupBoxLupenDarstellung = new System.Windows.Forms.GroupBox();
            this.checkBoxShowWeichenVorSchenkel4GFMSymbol = new System.Windows.Forms.CheckBox();
            this.checkBoxShowWeichenVorSchenkel3GFMSymbol = new System.Windows.Forms.CheckBox();
            this.checkBoxShowWeichenVorSchenkel2GFMSymbol = new System.Windows.Forms.CheckBox();
            this.checkBoxShowWeichenVorSchenkel1GFMSymbol = new System.Windows.Forms.CheckBox();
            this.checkBoxShowWeichenVorMittellageGFMSymbol = new System.Windows.Forms.CheckBox();
            this.checkBoxShowWeichenVorSchenkelRechtsGFMSymbol = new System.Windows.Forms.CheckBox();
            this.checkBoxShowWeichenVorSchenkelLinksGFMSymbol = new System.Windows.Forms.CheckBox();
            this.checkBoxShowWeichenVorspitzeGFMSymbol = new System.Windows.Forms.CheckBox();
            this.checkBoxSupportGFMStrang4 = new System.Windows.Forms.CheckBox();
            this.checkBoxSupportGFMStrang3 = new System.Windows.Forms.CheckBox();
            this.checkBoxSupportGFMStrang2 = new System.Windows.Forms.CheckBox();
            this.checkBoxSupportGFMStrang1 = new System.Windows.Forms.CheckBox();
            this.checkBoxSupportGFMWeichenVorMittellage = new System.Windows.Forms.CheckBox();
            this.checkBoxSupportGFMWeichenVorSchenkelRechts = new System.Windows.Forms.CheckBox();
            this.checkBoxSupportGFMWeichenVorSchenkelLinks = new System.Windows.Forms.CheckBox();
            this.checkBoxSupportGFMWeichenSpitze = new System.Windows.Forms.CheckBox();
            this.linkLabelLupenDarstellung = new System.Windows.Forms.LinkLabel();
            this.checkBoxIsStrecke = new System.Windows.Forms.CheckBox();
            this.checkBoxIsSelbstblock = new System.Windows.Forms.CheckBox();
            this.groupBoxCrossingSwitchtype = new System.Windows.Forms.GroupBox();
            this.linkLabelKreuzungsweichentyp = new System.Windows.Forms.LinkLabel();
            this.radioButtonEKWB = new System.Windows.Forms.RadioButton();
            this.radioButtonEKWA = new System.Windows.Forms.RadioButton();
            this.radioButtonDKW = new System.Windows.Forms.RadioButton();
            this.groupBoxDriveCount = new System.Windows.Forms.GroupBox();
            this.linkLabelAnz = new System.Windows.Forms.LinkLabel();
            this.radioButtonAnz2 = new System.Windows.Forms.RadioButton();
            this.radioButtonAnz1 = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.buttonGoto3 = new System.Windows.Forms.Button();
            this.linkLabelHWPort3 = new System.Windows.Forms.LinkLabel();
            this.listBoxLinksKreuzungPosErreicht = new System.Windows.Forms.ListBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.buttonGoto4 = new System.Windows.Forms.Button();
            this.linkLabelHWPort4 = new System.Windows.Forms.LinkLabel();
            this.listBoxRechtsAbzweigPosErreicht = new System.Windows.Forms.ListBox();
            this.groupBoxSpurbreite = new System.Windows.Forms.GroupBox();
            this.radioButtonSpur1 = new System.Windows.Forms.RadioButton();
            this.radioButtonSpurNull = new System.Windows.Forms.RadioButton();
            this.radioButtonSpurH0 = new System.Windows.Forms.RadioButton();
            this.radioButtonSpurTT = new System.Windows.Forms.RadioButton();
            this.radioButtonSpurN = new System.Windows.Forms.RadioButton();
            this.radioButtonSpurZ = new System.Windows.Forms.RadioButton();
            this.groupBoxLoksteuerung = new System.Windows.Forms.GroupBox();
            this.labelLoksteuerung = new System.Windows.Forms.Label();
            this.buttonLoksteuerung4 = new System.Windows.Forms.Button();
            this.buttonLoksteuerung3 = new System.Windows.Forms.Button();
            this.buttonLoksteuerung2 = new System.Windows.Forms.Button();
            this.buttonLoksteuerung1 = new System.Windows.Forms.Button();
            this.groupBoxVorzugslageCdB = new System.Windows.Forms.GroupBox();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.listBoxVorzugslageCdB = new System.Windows.Forms.ListBox();
            this.groupBoxKmhMaxAbzweig.SuspendLayout();
            this.groupBoxWeichenabhaengigkeit.SuspendLayout();
            this.groupBoxName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBoxStellbefehl.SuspendLayout();
            this.groupBoxHWPort.SuspendLayout();
            this.groupBoxGleislaenge.SuspendLayout();
            this.groupBoxGleisfreimeldung.SuspendLayout();
            this.groupBoxKmhMaxGerade.SuspendLayout();
            this.groupBoxMaxStellzeit.SuspendLayout();
            this.groupBoxVorzugslage.SuspendLayout();
            this.groupBoxAbhaengigkeitsStellung.SuspendLayout();
            this.groupBoxLupenDarstellung.SuspendLayout();
            this.groupBoxCrossingSwitchtype.SuspendLayout();
            this.groupBoxDriveCount.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBoxSpurbreite.SuspendLayout();
            this.groupBoxLoksteuerung.SuspendLayout();
            this.groupBoxVorzugslageCdB.SuspendLayout();
            this.SuspendLayout();
            //
            // groupBoxKmhMaxAbzweig
            //
            this.groupBoxKmhMaxAbzweig.Controls.Add(this.linkLabelKmhMaxAbzweig);
            this.groupBoxKmhMaxAbzweig.Controls.Add(this.textBoxKmhMaxAbzweig);
            this.groupBoxKmhMaxAbzweig.Location = new System.Drawing.Point(670, 6);
            this.groupBoxKmhMaxAbzweig.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxKmhMaxAbzweig.Name = "groupBoxKmhMaxAbzweig";
            this.groupBoxKmhMaxAbzweig.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxKmhMaxAbzweig.Size = new System.Drawing.Size(244, 78);
            this.groupBoxKmhMaxAbzweig.TabIndex = 3;
            this.groupBoxKmhMaxAbzweig.TabStop = false;
            this.groupBoxKmhMaxAbzweig.Text = "Km/h max Abzweig";
            //
            // linkLabelKmhMaxAbzweig
            //
            this.linkLabelKmhMaxAbzweig.AutoSize = true;
            this.linkLabelKmhMaxAbzweig.Location = new System.Drawing.Point(114, 34);
            this.linkLabelKmhMaxAbzweig.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.linkLabelKmhMaxAbzweig.Name = "linkLabelKmhMaxAbzweig";
            this.linkLabelKmhMaxAbzweig.Size = new System.Drawing.Size(109, 20);
            this.linkLabelKmhMaxAbzweig.TabIndex = 2;
            this.linkLabelKmhMaxAbzweig.TabStop = true;
            this.linkLabelKmhMaxAbzweig.Text = "Km/h Abzweig";
            this.linkLabelKmhMaxAbzweig.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelKmhMaxAbzweig_LinkClicked);
            //
            // textBoxKmhMaxAbzweig
            //
            this.textBoxKmhMaxAbzweig.Location = new System.Drawing.Point(9, 29);
            this.textBoxKmhMaxAbzweig.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.textBoxKmhMaxAbzweig.Name = "textBoxKmhMaxAbzweig";
            this.textBoxKmhMaxAbzweig.Size = new System.Drawing.Size(70, 26);
            this.textBoxKmhMaxAbzweig.TabIndex = 1;
            this.errorProvider.SetError(this.textBoxKmhMaxAbzweig, "Eingabewert fehlt");
            this.textBoxKmhMaxAbzweig.TextChanged += new System.EventHandler(this.textBoxKmhMaxAbzweig_TextChanged);
            this.textBoxKmhMaxAbzweig.Validating += new System.ComponentModel.CancelEventHandler(this.ValidatingZahlenfelder);
            //
            // groupBoxWeichenabhaengigkeit
            //
            this.groupBoxWeichenabhaengigkeit.Controls.Add(this.linkLabelWeichenabhaengigkeit);
            this.groupBoxWeichenabhaengigkeit.Controls.Add(this.listBoxWeichenabhaengigkeit);
            this.groupBoxWeichenabhaengigkeit.Location = new System.Drawing.Point(420, 303);
            this.groupBoxWeichenabhaengigkeit.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxWeichenabhaengigkeit.Name = "groupBoxWeichenabhaengigkeit";
            this.groupBoxWeichenabhaengigkeit.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxWeichenabhaengigkeit.Size = new System.Drawing.Size(411, 125);
            this.groupBoxWeichenabhaengigkeit.TabIndex = 9;
            this.groupBoxWeichenabhaengigkeit.TabStop = false;
            this.groupBoxWeichenabhaengigkeit.Text = "Abhängigkeit zu Weiche";
            this.groupBoxWeichenabhaengigkeit.Visible = false;
            //
            // linkLabelWeichenabhaengigkeit
            //
            this.linkLabelWeichenabhaengigkeit.AutoSize = true;
            this.linkLabelWeichenabhaengigkeit.Location = new System.Drawing.Point(284, 63);
            this.linkLabelWeichenabhaengigkeit.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.linkLabelWeichenabhaengigkeit.Name = "linkLabelWeichenabhaengigkeit";
            this.linkLabelWeichenabhaengigkeit.Size = new System.Drawing.Size(102, 20);
            this.linkLabelWeichenabhaengigkeit.TabIndex = 1;
            this.linkLabelWeichenabhaengigkeit.TabStop = true;
            this.linkLabelWeichenabhaengigkeit.Text = "Abhängigkeit";
            this.linkLabelWeichenabhaengigkeit.Visible = false;
            this.linkLabelWeichenabhaengigkeit.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelWeichenabhaengigkeit_LinkClicked);
            //
            // listBoxWeichenabhaengigkeit
            //
            this.listBoxWeichenabhaengigkeit.FormattingEnabled = true;
            this.listBoxWeichenabhaengigkeit.HorizontalScrollbar = true;
            this.listBoxWeichenabhaengigkeit.ItemHeight = 20;
            this.listBoxWeichenabhaengigkeit.Location = new System.Drawing.Point(9, 29);
            this.listBoxWeichenabhaengigkeit.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.listBoxWeichenabhaengigkeit.Name = "listBoxWeichenabhaengigkeit";
            this.listBoxWeichenabhaengigkeit.Size = new System.Drawing.Size(249, 84);
            this.listBoxWeichenabhaengigkeit.TabIndex = 0;
            this.errorProvider.SetError(this.listBoxWeichenabhaengigkeit, "Auswahl fehlt");
            this.listBoxWeichenabhaengigkeit.SelectedValueChanged += new System.EventHandler(this.listBoxWeichenabhaengigkeit_SelectedValueChanged);
            //
            // groupBoxName
            //
            this.groupBoxName.Controls.Add(this.linkLabelName);
            this.groupBoxName.Controls.Add(this.textBoxName);
            this.groupBoxName.Location = new System.Drawing.Point(4, 5);
            this.groupBoxName.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxName.Name = "groupBoxName";
            this.groupBoxName.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxName.Size = new System.Drawing.Size(165, 77);
            this.groupBoxName.TabIndex = 0;
            this.groupBoxName.TabStop = false;
            this.groupBoxName.Text = "Name";
            //
            // linkLabelName
            //
            this.linkLabelName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left)));
            this.linkLabelName.AutoSize = true;
            this.linkLabelName.Location = new System.Drawing.Point(108, 35);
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
            this.textBoxName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left)));
            this.textBoxName.Location = new System.Drawing.Point(9, 31);
            this.textBoxName.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(58, 26);
            this.textBoxName.TabIndex = 0;
            this.errorProvider.SetError(this.textBoxName, "Eingabewert fehlt");
            this.textBoxName.TextChanged += new System.EventHandler(this.textBoxName_TextChanged);
            this.textBoxName.Validating += new System.ComponentModel.CancelEventHandler(this.ValidatingEditfelder);
            //
            // errorProvider
            //
            this.errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider.ContainerControl = this;
            //
            // textBoxStellbefehl
            //
            this.textBoxStellbefehl.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBoxStellbefehl.Location = new System.Drawing.Point(9, 31);
            this.textBoxStellbefehl.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.textBoxStellbefehl.Name = "textBoxStellbefehl";
            this.textBoxStellbefehl.Size = new System.Drawing.Size(58, 26);
            this.textBoxStellbefehl.TabIndex = 0;
            this.errorProvider.SetError(this.textBoxStellbefehl, "Eingabewert fehlt");
            this.textBoxStellbefehl.TextChanged += new System.EventHandler(this.textBoxStellbefehl_TextChanged);
            this.textBoxStellbefehl.Validating += new System.ComponentModel.CancelEventHandler(this.ValidatingEditfelderGr);
            //
            // listBoxHWPort
            //
            this.listBoxHWPort.FormattingEnabled = true;
            this.listBoxHWPort.HorizontalScrollbar = true;
            this.listBoxHWPort.ItemHeight = 20;
            this.listBoxHWPort.Location = new System.Drawing.Point(8, 29);
            this.listBoxHWPort.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.listBoxHWPort.Name = "listBoxHWPort";
            this.listBoxHWPort.Size = new System.Drawing.Size(250, 84);
            this.listBoxHWPort.TabIndex = 0;
            this.errorProvider.SetError(this.listBoxHWPort, "Auswahl fehlt");
            this.listBoxHWPort.SelectedValueChanged += new System.EventHandler(this.listBoxHWPort_SelectedValueChanged);
            //
            // textBoxGleislaenge
            //
            this.textBoxGleislaenge.Location = new System.Drawing.Point(9, 31);
            this.textBoxGleislaenge.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.textBoxGleislaenge.Name = "textBoxGleislaenge";
            this.textBoxGleislaenge.Size = new System.Drawing.Size(70, 26);
            this.textBoxGleislaenge.TabIndex = 0;
            this.errorProvider.SetError(this.textBoxGleislaenge, "Eingabewert fehlt");
            this.textBoxGleislaenge.TextChanged += new System.EventHandler(this.textBoxGleislaenge_TextChanged);
            this.textBoxGleislaenge.Validating += new System.ComponentModel.CancelEventHandler(this.ValidatingZahlenfelder);
            //
            // listBoxGleisfreimeldung
            //
            this.listBoxGleisfreimeldung.FormattingEnabled = true;
            this.listBoxGleisfreimeldung.HorizontalScrollbar = true;
            this.listBoxGleisfreimeldung.ItemHeight = 20;
            this.listBoxGleisfreimeldung.Location = new System.Drawing.Point(8, 29);
            this.listBoxGleisfreimeldung.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.listBoxGleisfreimeldung.Name = "listBoxGleisfreimeldung";
            this.listBoxGleisfreimeldung.Size = new System.Drawing.Size(250, 84);
            this.listBoxGleisfreimeldung.TabIndex = 0;
            this.errorProvider.SetError(this.listBoxGleisfreimeldung, "Auswahl fehlt");
            this.listBoxGleisfreimeldung.SelectedValueChanged += new System.EventHandler(this.listBoxGleisfreimeldung_SelectedValueChanged);
            //
            // textBoxKmhMaxGerade
            //
            this.textBoxKmhMaxGerade.Location = new System.Drawing.Point(9, 29);
            this.textBoxKmhMaxGerade.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.textBoxKmhMaxGerade.Name = "textBoxKmhMaxGerade";
            this.textBoxKmhMaxGerade.Size = new System.Drawing.Size(70, 26);
            this.textBoxKmhMaxGerade.TabIndex = 1;
            this.errorProvider.SetError(this.textBoxKmhMaxGerade, "Eingabewert fehlt");
            this.textBoxKmhMaxGerade.TextChanged += new System.EventHandler(this.textBoxKmhMaxGerade_TextChanged);
            this.textBoxKmhMaxGerade.Validating += new System.ComponentModel.CancelEventHandler(this.ValidatingZahlenfelder);
            //
            // textBoxMaxStellzeit
            //
            this.textBoxMaxStellzeit.Location = new System.Drawing.Point(9, 31);
            this.textBoxMaxStellzeit.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.textBoxMaxStellzeit.Name = "textBoxMaxStellzeit";
            this.textBoxMaxStellzeit.Size = new System.Drawing.Size(70, 26);
            this.textBoxMaxStellzeit.TabIndex = 0;
            this.errorProvider.SetError(this.textBoxMaxStellzeit, "Eingabewert fehlt");
            this.textBoxMaxStellzeit.TextChanged += new System.EventHandler(this.textBoxMaxStellzeit_TextChanged);
            this.textBoxMaxStellzeit.Validating += new System.ComponentModel.CancelEventHandler(this.ValidatingZahlenfelder);
            //
            // listBoxVorzugslage
            //
            this.listBoxVorzugslage.FormattingEnabled = true;
            this.listBoxVorzugslage.HorizontalScrollbar = true;
            this.listBoxVorzugslage.ItemHeight = 20;
            this.listBoxVorzugslage.Location = new System.Drawing.Point(9, 29);
            this.listBoxVorzugslage.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.listBoxVorzugslage.Name = "listBoxVorzugslage";
            this.listBoxVorzugslage.Size = new System.Drawing.Size(250, 84);
            this.listBoxVorzugslage.TabIndex = 1;
            this.errorProvider.SetError(this.listBoxVorzugslage, "Auswahl fehlt");
            this.listBoxVorzugslage.SelectedValueChanged += new System.EventHandler(this.listBoxVorzugslage_SelectedValueChanged);
            //
            // listBoxAbhaengigkeitsStellung
            //
            this.listBoxAbhaengigkeitsStellung.FormattingEnabled = true;
            this.listBoxAbhaengigkeitsStellung.HorizontalScrollbar = true;
            this.listBoxAbhaengigkeitsStellung.ItemHeight = 20;
            this.listBoxAbhaengigkeitsStellung.Location = new System.Drawing.Point(9, 29);
            this.listBoxAbhaengigkeitsStellung.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.listBoxAbhaengigkeitsStellung.Name = "listBoxAbhaengigkeitsStellung";
            this.listBoxAbhaengigkeitsStellung.Size = new System.Drawing.Size(241, 84);
            this.listBoxAbhaengigkeitsStellung.TabIndex = 1;
            this.errorProvider.SetError(this.listBoxAbhaengigkeitsStellung, "Auswahl fehlt");
            this.listBoxAbhaengigkeitsStellung.SelectedValueChanged += new System.EventHandler(this.listBoxAbhaengigkeitsStellung_SelectedValueChanged);
            //
            // buttonApply
            //
            this.buttonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonApply.BackColor = System.Drawing.SystemColors.Control;
            this.buttonApply.Enabled = false;
            this.buttonApply.Location = new System.Drawing.Point(934, 32);
            this.buttonApply.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(141, 35);
            this.buttonApply.TabIndex = 1;
            this.buttonApply.Text = "Übernehmen";
            this.buttonApply.UseVisualStyleBackColor = false;
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            //
            // buttonCancel
            //
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.BackColor = System.Drawing.SystemColors.Control;
            this.buttonCancel.Location = new System.Drawing.Point(934, 94);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(141, 35);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = false;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            //
            // groupBoxStellbefehl
            //
            this.groupBoxStellbefehl.Controls.Add(this.linkLabelStellbefehl);
            this.groupBoxStellbefehl.Controls.Add(this.textBoxStellbefehl);
            this.groupBoxStellbefehl.Location = new System.Drawing.Point(190, 6);
            this.groupBoxStellbefehl.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxStellbefehl.Name = "groupBoxStellbefehl";
            this.groupBoxStellbefehl.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxStellbefehl.Size = new System.Drawing.Size(212, 77);
            this.groupBoxStellbefehl.TabIndex = 1;
            this.groupBoxStellbefehl.TabStop = false;
            this.groupBoxStellbefehl.Text = "Stellbefehl";
            //
            // linkLabelStellbefehl
            //
            this.linkLabelStellbefehl.AutoSize = true;
            this.linkLabelStellbefehl.Location = new System.Drawing.Point(106, 35);
            this.linkLabelStellbefehl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.linkLabelStellbefehl.Name = "linkLabelStellbefehl";
            this.linkLabelStellbefehl.Size = new System.Drawing.Size(84, 20);
            this.linkLabelStellbefehl.TabIndex = 1;
            this.linkLabelStellbefehl.TabStop = true;
            this.linkLabelStellbefehl.Text = "Stellbefehl";
            this.linkLabelStellbefehl.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelStellbefehl_LinkClicked);
            //
            // groupBoxHWPort
            //
            this.groupBoxHWPort.Controls.Add(this.buttonGoto);
            this.groupBoxHWPort.Controls.Add(this.linkLabelHWPort);
            this.groupBoxHWPort.Controls.Add(this.listBoxHWPort);
            this.groupBoxHWPort.Location = new System.Drawing.Point(6, 169);
            this.groupBoxHWPort.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxHWPort.Name = "groupBoxHWPort";
            this.groupBoxHWPort.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxHWPort.Size = new System.Drawing.Size(396, 125);
            this.groupBoxHWPort.TabIndex = 6;
            this.groupBoxHWPort.TabStop = false;
            this.groupBoxHWPort.Text = "Hardware Port";
            //
            // buttonGoto
            //
            this.buttonGoto.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonGoto.BackColor = System.Drawing.SystemColors.Control;
            this.buttonGoto.BackgroundImage = global::ESTWSpurplanEditor.Properties.Resources.GoLtrHS;
            this.buttonGoto.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonGoto.Location = new System.Drawing.Point(302, 25);
            this.buttonGoto.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonGoto.Name = "buttonGoto";
            this.buttonGoto.Size = new System.Drawing.Size(38, 31);
            this.buttonGoto.TabIndex = 4;
            this.buttonGoto.UseVisualStyleBackColor = false;
            this.buttonGoto.EnabledChanged += new System.EventHandler(this.buttonGoto_EnabledChanged);
            this.buttonGoto.Click += new System.EventHandler(this.buttonGoto_Click);
            //
            // linkLabelHWPort
            //
            this.linkLabelHWPort.AutoSize = true;
            this.linkLabelHWPort.Location = new System.Drawing.Point(297, 63);
            this.linkLabelHWPort.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.linkLabelHWPort.Name = "linkLabelHWPort";
            this.linkLabelHWPort.Size = new System.Drawing.Size(65, 20);
            this.linkLabelHWPort.TabIndex = 1;
            this.linkLabelHWPort.TabStop = true;
            this.linkLabelHWPort.Text = "HWPort";
            this.linkLabelHWPort.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelHWPort_LinkClicked);
            //
            // groupBoxGleislaenge
            //
            this.groupBoxGleislaenge.Controls.Add(this.linkLabelGleislaenge);
            this.groupBoxGleislaenge.Controls.Add(this.textBoxGleislaenge);
            this.groupBoxGleislaenge.Location = new System.Drawing.Point(672, 178);
            this.groupBoxGleislaenge.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxGleislaenge.Name = "groupBoxGleislaenge";
            this.groupBoxGleislaenge.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxGleislaenge.Size = new System.Drawing.Size(246, 78);
            this.groupBoxGleislaenge.TabIndex = 4;
            this.groupBoxGleislaenge.TabStop = false;
            this.groupBoxGleislaenge.Text = "Gleislänge in cm (CP1 - CP3)";
            //
            // linkLabelGleislaenge
            //
            this.linkLabelGleislaenge.AutoSize = true;
            this.linkLabelGleislaenge.Location = new System.Drawing.Point(114, 35);
            this.linkLabelGleislaenge.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.linkLabelGleislaenge.Name = "linkLabelGleislaenge";
            this.linkLabelGleislaenge.Size = new System.Drawing.Size(84, 20);
            this.linkLabelGleislaenge.TabIndex = 1;
            this.linkLabelGleislaenge.TabStop = true;
            this.linkLabelGleislaenge.Text = "Gleislänge";
            this.linkLabelGleislaenge.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelGleislaenge_LinkClicked);
            //
            // groupBoxGleisfreimeldung
            //
            this.groupBoxGleisfreimeldung.Controls.Add(this.buttonGoto2);
            this.groupBoxGleisfreimeldung.Controls.Add(this.linkLabelGleisfreimeldung);
            this.groupBoxGleisfreimeldung.Controls.Add(this.listBoxGleisfreimeldung);
            this.groupBoxGleisfreimeldung.Location = new System.Drawing.Point(6, 303);
            this.groupBoxGleisfreimeldung.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxGleisfreimeldung.Name = "groupBoxGleisfreimeldung";
            this.groupBoxGleisfreimeldung.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxGleisfreimeldung.Size = new System.Drawing.Size(396, 125);
            this.groupBoxGleisfreimeldung.TabIndex = 7;
            this.groupBoxGleisfreimeldung.TabStop = false;
            this.groupBoxGleisfreimeldung.Text = "Gleisfreimeldung";
            //
            // buttonGoto2
            //
            this.buttonGoto2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonGoto2.BackColor = System.Drawing.SystemColors.Control;
            this.buttonGoto2.BackgroundImage = global::ESTWSpurplanEditor.Properties.Resources.GoLtrHS;
            this.buttonGoto2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonGoto2.Location = new System.Drawing.Point(302, 25);
            this.buttonGoto2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonGoto2.Name = "buttonGoto2";
            this.buttonGoto2.Size = new System.Drawing.Size(38, 31);
            this.buttonGoto2.TabIndex = 5;
            this.buttonGoto2.UseVisualStyleBackColor = false;
            this.buttonGoto2.EnabledChanged += new System.EventHandler(this.buttonGoto2_EnabledChanged);
            this.buttonGoto2.Click += new System.EventHandler(this.buttonGoto2_Click);
            //
            // linkLabelGleisfreimeldung
            //
            this.linkLabelGleisfreimeldung.AutoSize = true;
            this.linkLabelGleisfreimeldung.Location = new System.Drawing.Point(297, 63);
            this.linkLabelGleisfreimeldung.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.linkLabelGleisfreimeldung.Name = "linkLabelGleisfreimeldung";
            this.linkLabelGleisfreimeldung.Size = new System.Drawing.Size(45, 20);
            this.linkLabelGleisfreimeldung.TabIndex = 1;
            this.linkLabelGleisfreimeldung.TabStop = true;
            this.linkLabelGleisfreimeldung.Text = "GFM";
            this.linkLabelGleisfreimeldung.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelGleisfreimeldung_LinkClicked);
            //
            // groupBoxKmhMaxGerade
            //
            this.groupBoxKmhMaxGerade.Controls.Add(this.linkLabelKmhMaxGerade);
            this.groupBoxKmhMaxGerade.Controls.Add(this.textBoxKmhMaxGerade);
            this.groupBoxKmhMaxGerade.Location = new System.Drawing.Point(420, 6);
            this.groupBoxKmhMaxGerade.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxKmhMaxGerade.Name = "groupBoxKmhMaxGerade";
            this.groupBoxKmhMaxGerade.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxKmhMaxGerade.Size = new System.Drawing.Size(234, 78);
            this.groupBoxKmhMaxGerade.TabIndex = 2;
            this.groupBoxKmhMaxGerade.TabStop = false;
            this.groupBoxKmhMaxGerade.Text = "Km/h max Gerade";
            //
            // linkLabelKmhMaxGerade
            //
            this.linkLabelKmhMaxGerade.AutoSize = true;
            this.linkLabelKmhMaxGerade.Location = new System.Drawing.Point(114, 34);
            this.linkLabelKmhMaxGerade.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.linkLabelKmhMaxGerade.Name = "linkLabelKmhMaxGerade";
            this.linkLabelKmhMaxGerade.Size = new System.Drawing.Size(103, 20);
            this.linkLabelKmhMaxGerade.TabIndex = 2;
            this.linkLabelKmhMaxGerade.TabStop = true;
            this.linkLabelKmhMaxGerade.Text = "Km/h Gerade";
            this.linkLabelKmhMaxGerade.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelKmhMaxGerade_LinkClicked);
            //
            // groupBoxMaxStellzeit
            //
            this.groupBoxMaxStellzeit.Controls.Add(this.linkLabelMaxStellzeit);
            this.groupBoxMaxStellzeit.Controls.Add(this.textBoxMaxStellzeit);
            this.groupBoxMaxStellzeit.Location = new System.Drawing.Point(672, 91);
            this.groupBoxMaxStellzeit.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxMaxStellzeit.Name = "groupBoxMaxStellzeit";
            this.groupBoxMaxStellzeit.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxMaxStellzeit.Size = new System.Drawing.Size(244, 78);
            this.groupBoxMaxStellzeit.TabIndex = 5;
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
            this.linkLabelMaxStellzeit.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelMaxStellzeit_LinkClicked);
            //
            // groupBoxVorzugslage
            //
            this.groupBoxVorzugslage.Controls.Add(this.linkLabelVorzugslage);
            this.groupBoxVorzugslage.Controls.Add(this.listBoxVorzugslage);
            this.groupBoxVorzugslage.Location = new System.Drawing.Point(4, 437);
            this.groupBoxVorzugslage.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxVorzugslage.Name = "groupBoxVorzugslage";
            this.groupBoxVorzugslage.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxVorzugslage.Size = new System.Drawing.Size(398, 128);
            this.groupBoxVorzugslage.TabIndex = 8;
            this.groupBoxVorzugslage.TabStop = false;
            this.groupBoxVorzugslage.Text = "Vorzugslage";
            //
            // linkLabelVorzugslage
            //
            this.linkLabelVorzugslage.AutoSize = true;
            this.linkLabelVorzugslage.Location = new System.Drawing.Point(292, 63);
            this.linkLabelVorzugslage.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.linkLabelVorzugslage.Name = "linkLabelVorzugslage";
            this.linkLabelVorzugslage.Size = new System.Drawing.Size(98, 20);
            this.linkLabelVorzugslage.TabIndex = 2;
            this.linkLabelVorzugslage.TabStop = true;
            this.linkLabelVorzugslage.Text = "Vorzugslage";
            this.linkLabelVorzugslage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelVorzugslage_LinkClicked);
            //
            // groupBoxAbhaengigkeitsStellung
            //
            this.groupBoxAbhaengigkeitsStellung.Controls.Add(this.linkLabelAbhaengigkeitsStellung);
            this.groupBoxAbhaengigkeitsStellung.Controls.Add(this.listBoxAbhaengigkeitsStellung);
            this.groupBoxAbhaengigkeitsStellung.Location = new System.Drawing.Point(420, 437);
            this.groupBoxAbhaengigkeitsStellung.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxAbhaengigkeitsStellung.Name = "groupBoxAbhaengigkeitsStellung";
            this.groupBoxAbhaengigkeitsStellung.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxAbhaengigkeitsStellung.Size = new System.Drawing.Size(411, 128);
            this.groupBoxAbhaengigkeitsStellung.TabIndex = 10;
            this.groupBoxAbhaengigkeitsStellung.TabStop = false;
            this.groupBoxAbhaengigkeitsStellung.Text = "Abhängigkeit bei Weichenlage";
            this.groupBoxAbhaengigkeitsStellung.Visible = false;
            //
            // linkLabelAbhaengigkeitsStellung
            //
            this.linkLabelAbhaengigkeitsStellung.AutoSize = true;
            this.linkLabelAbhaengigkeitsStellung.Location = new System.Drawing.Point(292, 63);
            this.linkLabelAbhaengigkeitsStellung.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.linkLabelAbhaengigkeitsStellung.Name = "linkLabelAbhaengigkeitsStellung";
            this.linkLabelAbhaengigkeitsStellung.Size = new System.Drawing.Size(101, 20);
            this.linkLabelAbhaengigkeitsStellung.TabIndex = 2;
            this.linkLabelAbhaengigkeitsStellung.TabStop = true;
            this.linkLabelAbhaengigkeitsStellung.Text = "Weichenlage";
            this.linkLabelAbhaengigkeitsStellung.Visible = false;
            this.linkLabelAbhaengigkeitsStellung.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelAbhaengigkeitsStellung_LinkClicked);
            //
            // groupBoxLupenDarstellung
            //
            this.groupBoxLupenDarstellung.Controls.Add(this.checkBoxShowWeichenVorSchenkel4GFMSymbol);
            this.groupBoxLupenDarstellung.Controls.Add(this.checkBoxShowWeichenVorSchenkel3GFMSymbol);
            this.groupBoxLupenDarstellung.Controls.Add(this.checkBoxShowWeichenVorSchenkel2GFMSymbol);
            this.groupBoxLupenDarstellung.Controls.Add(this.checkBoxShowWeichenVorSchenkel1GFMSymbol);
            this.groupBoxLupenDarstellung.Controls.Add(this.checkBoxShowWeichenVorMittellageGFMSymbol);
            this.groupBoxLupenDarstellung.Controls.Add(this.checkBoxShowWeichenVorSchenkelRechtsGFMSymbol);
            this.groupBoxLupenDarstellung.Controls.Add(this.checkBoxShowWeichenVorSchenkelLinksGFMSymbol);
            this.groupBoxLupenDarstellung.Controls.Add(this.checkBoxShowWeichenVorspitzeGFMSymbol);
            this.groupBoxLupenDarstellung.Controls.Add(this.checkBoxSupportGFMStrang4);
            this.groupBoxLupenDarstellung.Controls.Add(this.checkBoxSupportGFMStrang3);
            this.groupBoxLupenDarstellung.Controls.Add(this.checkBoxSupportGFMStrang2);
            this.groupBoxLupenDarstellung.Controls.Add(this.checkBoxSupportGFMStrang1);
            this.groupBoxLupenDarstellung.Controls.Add(this.checkBoxSupportGFMWeichenVorMittellage);
            this.groupBoxLupenDarstellung.Controls.Add(this.checkBoxSupportGFMWeichenVorSchenkelRechts);
            this.groupBoxLupenDarstellung.Controls.Add(this.checkBoxSupportGFMWeichenVorSchenkelLinks);
            this.groupBoxLupenDarstellung.Controls.Add(this.checkBoxSupportGFMWeichenSpitze);
            this.groupBoxLupenDarstellung.Controls.Add(this.linkLabelLupenDarstellung);
            this.groupBoxLupenDarstellung.Controls.Add(this.checkBoxIsStrecke);
            this.groupBoxLupenDarstellung.Controls.Add(this.checkBoxIsSelbstblock);
            this.groupBoxLupenDarstellung.Location = new System.Drawing.Point(6, 708);
            this.groupBoxLupenDarstellung.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxLupenDarstellung.Name = "groupBoxLupenDarstellung";
            this.groupBoxLupenDarstellung.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxLupenDarstellung.Size = new System.Drawing.Size(1070, 369);
            this.groupBoxLupenDarstellung.TabIndex = 13;
            this.groupBoxLupenDarstellung.TabStop = false;
            this.groupBoxLupenDarstellung.Text = "Lupen Darstellung";
            //
            // checkBoxShowWeichenVorSchenkel4GFMSymbol
            //
            this.checkBoxShowWeichenVorSchenkel4GFMSymbol.AutoSize = true;
            this.checkBoxShowWeichenVorSchenkel4GFMSymbol.Location = new System.Drawing.Point(394, 323);
            this.checkBoxShowWeichenVorSchenkel4GFMSymbol.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkBoxShowWeichenVorSchenkel4GFMSymbol.Name = "checkBoxShowWeichenVorSchenkel4GFMSymbol";
            this.checkBoxShowWeichenVorSchenkel4GFMSymbol.Size = new System.Drawing.Size(362, 24);
            this.checkBoxShowWeichenVorSchenkel4GFMSymbol.TabIndex = 22;
            this.checkBoxShowWeichenVorSchenkel4GFMSymbol.Text = "WeichenVorSchenkel4 GFM Symbol anzeigen";
            this.checkBoxShowWeichenVorSchenkel4GFMSymbol.UseVisualStyleBackColor = true;
            this.checkBoxShowWeichenVorSchenkel4GFMSymbol.CheckedChanged += new System.EventHandler(this.checkBoxShowWeichenVorSchenkel4GFMSymbol_CheckedChanged);
            //
            // checkBoxShowWeichenVorSchenkel3GFMSymbol
            //
            this.checkBoxShowWeichenVorSchenkel3GFMSymbol.AutoSize = true;
            this.checkBoxShowWeichenVorSchenkel3GFMSymbol.Location = new System.Drawing.Point(394, 288);
            this.checkBoxShowWeichenVorSchenkel3GFMSymbol.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkBoxShowWeichenVorSchenkel3GFMSymbol.Name = "checkBoxShowWeichenVorSchenkel3GFMSymbol";
            this.checkBoxShowWeichenVorSchenkel3GFMSymbol.Size = new System.Drawing.Size(362, 24);
            this.checkBoxShowWeichenVorSchenkel3GFMSymbol.TabIndex = 21;
            this.checkBoxShowWeichenVorSchenkel3GFMSymbol.Text = "WeichenVorSchenkel3 GFM Symbol anzeigen";
            this.checkBoxShowWeichenVorSchenkel3GFMSymbol.UseVisualStyleBackColor = true;
            this.checkBoxShowWeichenVorSchenkel3GFMSymbol.CheckedChanged += new System.EventHandler(this.checkBoxShowWeichenVorSchenkel3GFMSymbol_CheckedChanged);
            //
            // checkBoxShowWeichenVorSchenkel2GFMSymbol
            //
            this.checkBoxShowWeichenVorSchenkel2GFMSymbol.AutoSize = true;
            this.checkBoxShowWeichenVorSchenkel2GFMSymbol.Location = new System.Drawing.Point(394, 251);
            this.checkBoxShowWeichenVorSchenkel2GFMSymbol.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkBoxShowWeichenVorSchenkel2GFMSymbol.Name = "checkBoxShowWeichenVorSchenkel2GFMSymbol";
            this.checkBoxShowWeichenVorSchenkel2GFMSymbol.Size = new System.Drawing.Size(362, 24);
            this.checkBoxShowWeichenVorSchenkel2GFMSymbol.TabIndex = 20;
            this.checkBoxShowWeichenVorSchenkel2GFMSymbol.Text = "WeichenVorSchenkel2 GFM Symbol anzeigen";
            this.checkBoxShowWeichenVorSchenkel2GFMSymbol.UseVisualStyleBackColor = true;
            this.checkBoxShowWeichenVorSchenkel2GFMSymbol.CheckedChanged += new System.EventHandler(this.checkBoxShowWeichenVorSchenkel2GFMSymbol_CheckedChanged);
            //
            // checkBoxShowWeichenVorSchenkel1GFMSymbol
            //
            this.checkBoxShowWeichenVorSchenkel1GFMSymbol.AutoSize = true;
            this.checkBoxShowWeichenVorSchenkel1GFMSymbol.Location = new System.Drawing.Point(394, 214);
            this.checkBoxShowWeichenVorSchenkel1GFMSymbol.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkBoxShowWeichenVorSchenkel1GFMSymbol.Name = "checkBoxShowWeichenVorSchenkel1GFMSymbol";
            this.checkBoxShowWeichenVorSchenkel1GFMSymbol.Size = new System.Drawing.Size(362, 24);
            this.checkBoxShowWeichenVorSchenkel1GFMSymbol.TabIndex = 19;
            this.checkBoxShowWeichenVorSchenkel1GFMSymbol.Text = "WeichenVorSchenkel1 GFM Symbol anzeigen";
            this.checkBoxShowWeichenVorSchenkel1GFMSymbol.UseVisualStyleBackColor = true;
            this.checkBoxShowWeichenVorSchenkel1GFMSymbol.CheckedChanged += new System.EventHandler(this.checkBoxShowWeichenVorSchenkel1GFMSymbol_CheckedChanged);
            //
            // checkBoxShowWeichenVorMittellageGFMSymbol
            //
            this.checkBoxShowWeichenVorMittellageGFMSymbol.AutoSize = true;
            this.checkBoxShowWeichenVorMittellageGFMSymbol.Location = new System.Drawing.Point(394, 177);
            this.checkBoxShowWeichenVorMittellageGFMSymbol.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkBoxShowWeichenVorMittellageGFMSymbol.Name = "checkBoxShowWeichenVorMittellageGFMSymbol";
            this.checkBoxShowWeichenVorMittellageGFMSymbol.Size = new System.Drawing.Size(380, 24);
            this.checkBoxShowWeichenVorMittellageGFMSymbol.TabIndex = 18;
            this.checkBoxShowWeichenVorMittellageGFMSymbol.Text = "Weichen/GsVorMittellage GFM Symbol anzeigen";
            this.checkBoxShowWeichenVorMittellageGFMSymbol.UseVisualStyleBackColor = true;
            this.checkBoxShowWeichenVorMittellageGFMSymbol.CheckedChanged += new System.EventHandler(this.checkBoxShowWeichenVorMittellageGFMSymbol_CheckedChanged);
            //
            // checkBoxShowWeichenVorSchenkelRechtsGFMSymbol
            //
            this.checkBoxShowWeichenVorSchenkelRechtsGFMSymbol.AutoSize = true;
            this.checkBoxShowWeichenVorSchenkelRechtsGFMSymbol.Location = new System.Drawing.Point(394, 140);
            this.checkBoxShowWeichenVorSchenkelRechtsGFMSymbol.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkBoxShowWeichenVorSchenkelRechtsGFMSymbol.Name = "checkBoxShowWeichenVorSchenkelRechtsGFMSymbol";
            this.checkBoxShowWeichenVorSchenkelRechtsGFMSymbol.Size = new System.Drawing.Size(404, 24);
            this.checkBoxShowWeichenVorSchenkelRechtsGFMSymbol.TabIndex = 17;
            this.checkBoxShowWeichenVorSchenkelRechtsGFMSymbol.Text = "WeichenVorSchenkelRechts GFM Symbol anzeigen";
            this.checkBoxShowWeichenVorSchenkelRechtsGFMSymbol.UseVisualStyleBackColor = true;
            this.checkBoxShowWeichenVorSchenkelRechtsGFMSymbol.CheckedChanged += new System.EventHandler(this.checkBoxShowWeichenVorSchenkelRechtsGFMSymbol_CheckedChanged);
            //
            // checkBoxShowWeichenVorSchenkelLinksGFMSymbol
            //
            this.checkBoxShowWeichenVorSchenkelLinksGFMSymbol.AutoSize = true;
            this.checkBoxShowWeichenVorSchenkelLinksGFMSymbol.Location = new System.Drawing.Point(394, 105);
            this.checkBoxShowWeichenVorSchenkelLinksGFMSymbol.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkBoxShowWeichenVorSchenkelLinksGFMSymbol.Name = "checkBoxShowWeichenVorSchenkelLinksGFMSymbol";
            this.checkBoxShowWeichenVorSchenkelLinksGFMSymbol.Size = new System.Drawing.Size(390, 24);
            this.checkBoxShowWeichenVorSchenkelLinksGFMSymbol.TabIndex = 16;
            this.checkBoxShowWeichenVorSchenkelLinksGFMSymbol.Text = "WeichenVorSchenkelLinks GFM Symbol anzeigen";
            this.checkBoxShowWeichenVorSchenkelLinksGFMSymbol.UseVisualStyleBackColor = true;
            this.checkBoxShowWeichenVorSchenkelLinksGFMSymbol.CheckedChanged += new System.EventHandler(this.checkBoxShowWeichenVorSchenkelLinksGFMSymbol_CheckedChanged);
            //
            // checkBoxShowWeichenVorspitzeGFMSymbol
            //
            this.checkBoxShowWeichenVorspitzeGFMSymbol.AutoSize = true;
            this.checkBoxShowWeichenVorspitzeGFMSymbol.Location = new System.Drawing.Point(394, 68);
            this.checkBoxShowWeichenVorspitzeGFMSymbol.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkBoxShowWeichenVorspitzeGFMSymbol.Name = "checkBoxShowWeichenVorspitzeGFMSymbol";
            this.checkBoxShowWeichenVorspitzeGFMSymbol.Size = new System.Drawing.Size(354, 24);
            this.checkBoxShowWeichenVorspitzeGFMSymbol.TabIndex = 15;
            this.checkBoxShowWeichenVorspitzeGFMSymbol.Text = "Weichen/GsVorspitze GFM Symbol anzeigen";
            this.checkBoxShowWeichenVorspitzeGFMSymbol.UseVisualStyleBackColor = true;
            this.checkBoxShowWeichenVorspitzeGFMSymbol.CheckedChanged += new System.EventHandler(this.checkBoxShowWeichenVorspitzeGFMSymbol_CheckedChanged);
            //
            // checkBoxSupportGFMStrang4
            //
            this.checkBoxSupportGFMStrang4.AutoSize = true;
            this.checkBoxSupportGFMStrang4.Location = new System.Drawing.Point(10, 323);
            this.checkBoxSupportGFMStrang4.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkBoxSupportGFMStrang4.Name = "checkBoxSupportGFMStrang4";
            this.checkBoxSupportGFMStrang4.Size = new System.Drawing.Size(211, 24);
            this.checkBoxSupportGFMStrang4.TabIndex = 14;
            this.checkBoxSupportGFMStrang4.Text = "GFM Strang4 vorhanden";
            this.checkBoxSupportGFMStrang4.UseVisualStyleBackColor = true;
            this.checkBoxSupportGFMStrang4.CheckedChanged += new System.EventHandler(this.checkBoxSupportGFMStrang4_CheckedChanged);
            //
            // checkBoxSupportGFMStrang3
            //
            this.checkBoxSupportGFMStrang3.AutoSize = true;
            this.checkBoxSupportGFMStrang3.Location = new System.Drawing.Point(10, 288);
            this.checkBoxSupportGFMStrang3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkBoxSupportGFMStrang3.Name = "checkBoxSupportGFMStrang3";
            this.checkBoxSupportGFMStrang3.Size = new System.Drawing.Size(211, 24);
            this.checkBoxSupportGFMStrang3.TabIndex = 13;
            this.checkBoxSupportGFMStrang3.Text = "GFM Strang3 vorhanden";
            this.checkBoxSupportGFMStrang3.UseVisualStyleBackColor = true;
            this.checkBoxSupportGFMStrang3.CheckedChanged += new System.EventHandler(this.checkBoxSupportGFMStrang3_CheckedChanged);
            //
            // checkBoxSupportGFMStrang2
            //
            this.checkBoxSupportGFMStrang2.AutoSize = true;
            this.checkBoxSupportGFMStrang2.Location = new System.Drawing.Point(10, 251);
            this.checkBoxSupportGFMStrang2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkBoxSupportGFMStrang2.Name = "checkBoxSupportGFMStrang2";
            this.checkBoxSupportGFMStrang2.Size = new System.Drawing.Size(211, 24);
            this.checkBoxSupportGFMStrang2.TabIndex = 12;
            this.checkBoxSupportGFMStrang2.Text = "GFM Strang2 vorhanden";
            this.checkBoxSupportGFMStrang2.UseVisualStyleBackColor = true;
            this.checkBoxSupportGFMStrang2.CheckedChanged += new System.EventHandler(this.checkBoxSupportGFMStrang2_CheckedChanged);
            //
            // checkBoxSupportGFMStrang1
            //
            this.checkBoxSupportGFMStrang1.AutoSize = true;
            this.checkBoxSupportGFMStrang1.Location = new System.Drawing.Point(10, 214);
            this.checkBoxSupportGFMStrang1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkBoxSupportGFMStrang1.Name = "checkBoxSupportGFMStrang1";
            this.checkBoxSupportGFMStrang1.Size = new System.Drawing.Size(211, 24);
            this.checkBoxSupportGFMStrang1.TabIndex = 11;
            this.checkBoxSupportGFMStrang1.Text = "GFM Strang1 vorhanden";
            this.checkBoxSupportGFMStrang1.UseVisualStyleBackColor = true;
            this.checkBoxSupportGFMStrang1.CheckedChanged += new System.EventHandler(this.checkBoxSupportGFMStrang1_CheckedChanged);
            //
            // checkBoxSupportGFMWeichenVorMittellage
            //
            this.checkBoxSupportGFMWeichenVorMittellage.AutoSize = true;
            this.checkBoxSupportGFMWeichenVorMittellage.Location = new System.Drawing.Point(10, 177);
            this.checkBoxSupportGFMWeichenVorMittellage.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkBoxSupportGFMWeichenVorMittellage.Name = "checkBoxSupportGFMWeichenVorMittellage";
            this.checkBoxSupportGFMWeichenVorMittellage.Size = new System.Drawing.Size(334, 24);
            this.checkBoxSupportGFMWeichenVorMittellage.TabIndex = 10;
            this.checkBoxSupportGFMWeichenVorMittellage.Text = "GFM Weichen/GsVorMittellage vorhanden";
            this.checkBoxSupportGFMWeichenVorMittellage.UseVisualStyleBackColor = true;
            this.checkBoxSupportGFMWeichenVorMittellage.CheckedChanged += new System.EventHandler(this.checkBoxSupportGFMWeichenVorMittellage_CheckedChanged);
            //
            // checkBoxSupportGFMWeichenVorSchenkelRechts
            //
            this.checkBoxSupportGFMWeichenVorSchenkelRechts.AutoSize = true;
            this.checkBoxSupportGFMWeichenVorSchenkelRechts.Location = new System.Drawing.Point(10, 140);
            this.checkBoxSupportGFMWeichenVorSchenkelRechts.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkBoxSupportGFMWeichenVorSchenkelRechts.Name = "checkBoxSupportGFMWeichenVorSchenkelRechts";
            this.checkBoxSupportGFMWeichenVorSchenkelRechts.Size = new System.Drawing.Size(358, 24);
            this.checkBoxSupportGFMWeichenVorSchenkelRechts.TabIndex = 9;
            this.checkBoxSupportGFMWeichenVorSchenkelRechts.Text = "GFM WeichenVorSchenkelRechts vorhanden";
            this.checkBoxSupportGFMWeichenVorSchenkelRechts.UseVisualStyleBackColor = true;
            this.checkBoxSupportGFMWeichenVorSchenkelRechts.CheckedChanged += new System.EventHandler(this.checkBoxSupportGFMWeichenVorSchenkelRechts_CheckedChanged);
            //
            // checkBoxSupportGFMWeichenVorSchenkelLinks
            //
            this.checkBoxSupportGFMWeichenVorSchenkelLinks.AutoSize = true;
            this.checkBoxSupportGFMWeichenVorSchenkelLinks.Location = new System.Drawing.Point(10, 105);
            this.checkBoxSupportGFMWeichenVorSchenkelLinks.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkBoxSupportGFMWeichenVorSchenkelLinks.Name = "checkBoxSupportGFMWeichenVorSchenkelLinks";
            this.checkBoxSupportGFMWeichenVorSchenkelLinks.Size = new System.Drawing.Size(344, 24);
            this.checkBoxSupportGFMWeichenVorSchenkelLinks.TabIndex = 8;
            this.checkBoxSupportGFMWeichenVorSchenkelLinks.Text = "GFM WeichenVorSchenkelLinks vorhanden";
            this.checkBoxSupportGFMWeichenVorSchenkelLinks.UseVisualStyleBackColor = true;
            this.checkBoxSupportGFMWeichenVorSchenkelLinks.CheckedChanged += new System.EventHandler(this.checkBoxSupportGFMWeichenVorSchenkelLinks_CheckedChanged);
            //
            // checkBoxSupportGFMWeichenSpitze
            //
            this.checkBoxSupportGFMWeichenSpitze.AutoSize = true;
            this.checkBoxSupportGFMWeichenSpitze.Location = new System.Drawing.Point(10, 68);
            this.checkBoxSupportGFMWeichenSpitze.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkBoxSupportGFMWeichenSpitze.Name = "checkBoxSupportGFMWeichenSpitze";
            this.checkBoxSupportGFMWeichenSpitze.Size = new System.Drawing.Size(286, 24);
            this.checkBoxSupportGFMWeichenSpitze.TabIndex = 7;
            this.checkBoxSupportGFMWeichenSpitze.Text = "GFM Weichen/GsSpitze vorhanden";
            this.checkBoxSupportGFMWeichenSpitze.UseVisualStyleBackColor = true;
            this.checkBoxSupportGFMWeichenSpitze.CheckedChanged += new System.EventHandler(this.checkBoxSupportGFMWeichenSpitze_CheckedChanged);
            //
            // linkLabelLupenDarstellung
            //
            this.linkLabelLupenDarstellung.AutoSize = true;
            this.linkLabelLupenDarstellung.Location = new System.Drawing.Point(912, 178);
            this.linkLabelLupenDarstellung.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.linkLabelLupenDarstellung.Name = "linkLabelLupenDarstellung";
            this.linkLabelLupenDarstellung.Size = new System.Drawing.Size(139, 20);
            this.linkLabelLupenDarstellung.TabIndex = 6;
            this.linkLabelLupenDarstellung.TabStop = true;
            this.linkLabelLupenDarstellung.Text = "Lupen Darstellung";
            this.linkLabelLupenDarstellung.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelLupenDarstellung_LinkClicked);
            //
            // checkBoxIsStrecke
            //
            this.checkBoxIsStrecke.AutoSize = true;
            this.checkBoxIsStrecke.Location = new System.Drawing.Point(394, 31);
            this.checkBoxIsStrecke.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkBoxIsStrecke.Name = "checkBoxIsStrecke";
            this.checkBoxIsStrecke.Size = new System.Drawing.Size(131, 24);
            this.checkBoxIsStrecke.TabIndex = 1;
            this.checkBoxIsStrecke.Text = "Streckengleis";
            this.checkBoxIsStrecke.UseVisualStyleBackColor = true;
            this.checkBoxIsStrecke.CheckedChanged += new System.EventHandler(this.checkBoxIsStrecke_CheckedChanged);
            //
            // checkBoxIsSelbstblock
            //
            this.checkBoxIsSelbstblock.AutoSize = true;
            this.checkBoxIsSelbstblock.Location = new System.Drawing.Point(10, 31);
            this.checkBoxIsSelbstblock.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkBoxIsSelbstblock.Name = "checkBoxIsSelbstblock";
            this.checkBoxIsSelbstblock.Size = new System.Drawing.Size(157, 24);
            this.checkBoxIsSelbstblock.TabIndex = 0;
            this.checkBoxIsSelbstblock.Text = "Selbstblock Gleis";
            this.checkBoxIsSelbstblock.UseVisualStyleBackColor = true;
            this.checkBoxIsSelbstblock.CheckedChanged += new System.EventHandler(this.checkBoxIsSelbstblock_CheckedChanged);
            //
            // groupBoxCrossingSwitchtype
            //
            this.groupBoxCrossingSwitchtype.Controls.Add(this.linkLabelKreuzungsweichentyp);
            this.groupBoxCrossingSwitchtype.Controls.Add(this.radioButtonEKWB);
            this.groupBoxCrossingSwitchtype.Controls.Add(this.radioButtonEKWA);
            this.groupBoxCrossingSwitchtype.Controls.Add(this.radioButtonDKW);
            this.groupBoxCrossingSwitchtype.Location = new System.Drawing.Point(842, 303);
            this.groupBoxCrossingSwitchtype.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxCrossingSwitchtype.Name = "groupBoxCrossingSwitchtype";
            this.groupBoxCrossingSwitchtype.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxCrossingSwitchtype.Size = new System.Drawing.Size(234, 149);
            this.groupBoxCrossingSwitchtype.TabIndex = 14;
            this.groupBoxCrossingSwitchtype.TabStop = false;
            this.groupBoxCrossingSwitchtype.Text = "Kreuzungsweichen Typ";
            //
            // linkLabelKreuzungsweichentyp
            //
            this.linkLabelKreuzungsweichentyp.AutoSize = true;
            this.linkLabelKreuzungsweichentyp.Location = new System.Drawing.Point(112, 42);
            this.linkLabelKreuzungsweichentyp.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.linkLabelKreuzungsweichentyp.Name = "linkLabelKreuzungsweichentyp";
            this.linkLabelKreuzungsweichentyp.Size = new System.Drawing.Size(94, 20);
            this.linkLabelKreuzungsweichentyp.TabIndex = 1;
            this.linkLabelKreuzungsweichentyp.TabStop = true;
            this.linkLabelKreuzungsweichentyp.Text = "DKW / EKW";
            this.linkLabelKreuzungsweichentyp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelKreuzungsweichentyp_LinkClicked);
            //
            // radioButtonEKWB
            //
            this.radioButtonEKWB.AutoSize = true;
            this.radioButtonEKWB.Location = new System.Drawing.Point(9, 109);
            this.radioButtonEKWB.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.radioButtonEKWB.Name = "radioButtonEKWB";
            this.radioButtonEKWB.Size = new System.Drawing.Size(137, 24);
            this.radioButtonEKWB.TabIndex = 0;
            this.radioButtonEKWB.Text = "EKW Strang B";
            this.radioButtonEKWB.UseVisualStyleBackColor = true;
            this.radioButtonEKWB.CheckedChanged += new System.EventHandler(this.radioButtonEKW_CheckedChanged);
            //
            // radioButtonEKWA
            //
            this.radioButtonEKWA.AutoSize = true;
            this.radioButtonEKWA.Location = new System.Drawing.Point(9, 74);
            this.radioButtonEKWA.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.radioButtonEKWA.Name = "radioButtonEKWA";
            this.radioButtonEKWA.Size = new System.Drawing.Size(137, 24);
            this.radioButtonEKWA.TabIndex = 0;
            this.radioButtonEKWA.Text = "EKW Strang A";
            this.radioButtonEKWA.UseVisualStyleBackColor = true;
            this.radioButtonEKWA.CheckedChanged += new System.EventHandler(this.radioButtonEKW_CheckedChanged);
            //
            // radioButtonDKW
            //
            this.radioButtonDKW.AutoSize = true;
            this.radioButtonDKW.Checked = true;
            this.radioButtonDKW.Location = new System.Drawing.Point(9, 38);
            this.radioButtonDKW.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.radioButtonDKW.Name = "radioButtonDKW";
            this.radioButtonDKW.Size = new System.Drawing.Size(71, 24);
            this.radioButtonDKW.TabIndex = 0;
            this.radioButtonDKW.TabStop = true;
            this.radioButtonDKW.Text = "DKW";
            this.radioButtonDKW.UseVisualStyleBackColor = true;
            this.radioButtonDKW.CheckedChanged += new System.EventHandler(this.radioButtonDKW_CheckedChanged);
            //
            // groupBoxDriveCount
            //
            this.groupBoxDriveCount.Controls.Add(this.linkLabelAnz);
            this.groupBoxDriveCount.Controls.Add(this.radioButtonAnz2);
            this.groupBoxDriveCount.Controls.Add(this.radioButtonAnz1);
            this.groupBoxDriveCount.Location = new System.Drawing.Point(420, 169);
            this.groupBoxDriveCount.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxDriveCount.Name = "groupBoxDriveCount";
            this.groupBoxDriveCount.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxDriveCount.Size = new System.Drawing.Size(234, 125);
            this.groupBoxDriveCount.TabIndex = 14;
            this.groupBoxDriveCount.TabStop = false;
            this.groupBoxDriveCount.Text = "Anzahl Weichenantriebe";
            //
            // linkLabelAnz
            //
            this.linkLabelAnz.AutoSize = true;
            this.linkLabelAnz.Location = new System.Drawing.Point(112, 57);
            this.linkLabelAnz.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.linkLabelAnz.Name = "linkLabelAnz";
            this.linkLabelAnz.Size = new System.Drawing.Size(58, 20);
            this.linkLabelAnz.TabIndex = 1;
            this.linkLabelAnz.TabStop = true;
            this.linkLabelAnz.Text = "Anzahl";
            this.linkLabelAnz.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelAnz_LinkClicked);
            //
            // radioButtonAnz2
            //
            this.radioButtonAnz2.AutoSize = true;
            this.radioButtonAnz2.Location = new System.Drawing.Point(9, 74);
            this.radioButtonAnz2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.radioButtonAnz2.Name = "radioButtonAnz2";
            this.radioButtonAnz2.Size = new System.Drawing.Size(43, 24);
            this.radioButtonAnz2.TabIndex = 0;
            this.radioButtonAnz2.Text = "2";
            this.radioButtonAnz2.UseVisualStyleBackColor = true;
            this.radioButtonAnz2.CheckedChanged += new System.EventHandler(this.radioButtonAnz2_CheckedChanged);
            //
            // radioButtonAnz1
            //
            this.radioButtonAnz1.AutoSize = true;
            this.radioButtonAnz1.Checked = true;
            this.radioButtonAnz1.Location = new System.Drawing.Point(9, 38);
            this.radioButtonAnz1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.radioButtonAnz1.Name = "radioButtonAnz1";
            this.radioButtonAnz1.Size = new System.Drawing.Size(43, 24);
            this.radioButtonAnz1.TabIndex = 0;
            this.radioButtonAnz1.TabStop = true;
            this.radioButtonAnz1.Text = "1";
            this.radioButtonAnz1.UseVisualStyleBackColor = true;
            this.radioButtonAnz1.CheckedChanged += new System.EventHandler(this.radioButtonAnz1_CheckedChanged);
            //
            // groupBox1
            //
            this.groupBox1.Controls.Add(this.buttonGoto3);
            this.groupBox1.Controls.Add(this.linkLabelHWPort3);
            this.groupBox1.Controls.Add(this.listBoxLinksKreuzungPosErreicht);
            this.groupBox1.Location = new System.Drawing.Point(6, 574);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBox1.Size = new System.Drawing.Size(396, 125);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Hardware Port Links Kreuzung Endlage erreicht";
            //
            // buttonGoto3
            //
            this.buttonGoto3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonGoto3.BackColor = System.Drawing.SystemColors.Control;
            this.buttonGoto3.BackgroundImage = global::ESTWSpurplanEditor.Properties.Resources.GoLtrHS;
            this.buttonGoto3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonGoto3.Location = new System.Drawing.Point(302, 25);
            this.buttonGoto3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonGoto3.Name = "buttonGoto3";
            this.buttonGoto3.Size = new System.Drawing.Size(38, 31);
            this.buttonGoto3.TabIndex = 4;
            this.buttonGoto3.UseVisualStyleBackColor = false;
            this.buttonGoto3.EnabledChanged += new System.EventHandler(this.buttonGoto3_EnabledChanged);
            this.buttonGoto3.Click += new System.EventHandler(this.buttonGoto3_Click);
            //
            // linkLabelHWPort3
            //
            this.linkLabelHWPort3.AutoSize = true;
            this.linkLabelHWPort3.Location = new System.Drawing.Point(297, 63);
            this.linkLabelHWPort3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.linkLabelHWPort3.Name = "linkLabelHWPort3";
            this.linkLabelHWPort3.Size = new System.Drawing.Size(65, 20);
            this.linkLabelHWPort3.TabIndex = 1;
            this.linkLabelHWPort3.TabStop = true;
            this.linkLabelHWPort3.Text = "HWPort";
            this.linkLabelHWPort3.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelHWPort_LinkClicked);
            //
            // listBoxLinksKreuzungPosErreicht
            //
            this.listBoxLinksKreuzungPosErreicht.FormattingEnabled = true;
            this.listBoxLinksKreuzungPosErreicht.HorizontalScrollbar = true;
            this.listBoxLinksKreuzungPosErreicht.ItemHeight = 20;
            this.listBoxLinksKreuzungPosErreicht.Location = new System.Drawing.Point(8, 29);
            this.listBoxLinksKreuzungPosErreicht.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.listBoxLinksKreuzungPosErreicht.Name = "listBoxLinksKreuzungPosErreicht";
            this.listBoxLinksKreuzungPosErreicht.Size = new System.Drawing.Size(250, 84);
            this.listBoxLinksKreuzungPosErreicht.TabIndex = 0;
            this.listBoxLinksKreuzungPosErreicht.SelectedValueChanged += new System.EventHandler(this.listBoxLinksKreuzungIndex_SelectedValueChanged);
            //
            // groupBox2
            //
            this.groupBox2.Controls.Add(this.buttonGoto4);
            this.groupBox2.Controls.Add(this.linkLabelHWPort4);
            this.groupBox2.Controls.Add(this.listBoxRechtsAbzweigPosErreicht);
            this.groupBox2.Location = new System.Drawing.Point(420, 574);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBox2.Size = new System.Drawing.Size(411, 125);
            this.groupBox2.TabIndex = 6;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Hardware Port Rechts Abweig Endlage erreicht";
            //
            // buttonGoto4
            //
            this.buttonGoto4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonGoto4.BackColor = System.Drawing.SystemColors.Control;
            this.buttonGoto4.BackgroundImage = global::ESTWSpurplanEditor.Properties.Resources.GoLtrHS;
            this.buttonGoto4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonGoto4.Location = new System.Drawing.Point(302, 25);
            this.buttonGoto4.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonGoto4.Name = "buttonGoto4";
            this.buttonGoto4.Size = new System.Drawing.Size(38, 31);
            this.buttonGoto4.TabIndex = 4;
            this.buttonGoto4.UseVisualStyleBackColor = false;
            this.buttonGoto4.EnabledChanged += new System.EventHandler(this.buttonGoto4_EnabledChanged);
            this.buttonGoto4.Click += new System.EventHandler(this.buttonGoto4_Click);
            //
            // linkLabelHWPort4
            //
            this.linkLabelHWPort4.AutoSize = true;
            this.linkLabelHWPort4.Location = new System.Drawing.Point(297, 63);
            this.linkLabelHWPort4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.linkLabelHWPort4.Name = "linkLabelHWPort4";
            this.linkLabelHWPort4.Size = new System.Drawing.Size(65, 20);
            this.linkLabelHWPort4.TabIndex = 1;
            this.linkLabelHWPort4.TabStop = true;
            this.linkLabelHWPort4.Text = "HWPort";
            this.linkLabelHWPort4.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelHWPort_LinkClicked);
            //
            // listBoxRechtsAbzweigPosErreicht
            //
            this.listBoxRechtsAbzweigPosErreicht.FormattingEnabled = true;
            this.listBoxRechtsAbzweigPosErreicht.HorizontalScrollbar = true;
            this.listBoxRechtsAbzweigPosErreicht.ItemHeight = 20;
            this.listBoxRechtsAbzweigPosErreicht.Location = new System.Drawing.Point(8, 29);
            this.listBoxRechtsAbzweigPosErreicht.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.listBoxRechtsAbzweigPosErreicht.Name = "listBoxRechtsAbzweigPosErreicht";
            this.listBoxRechtsAbzweigPosErreicht.Size = new System.Drawing.Size(250, 84);
            this.listBoxRechtsAbzweigPosErreicht.TabIndex = 0;
            this.listBoxRechtsAbzweigPosErreicht.SelectedValueChanged += new System.EventHandler(this.listBoxRechtsAbzweigPosErreicht_SelectedValueChanged);
            //
            // groupBoxSpurbreite
            //
            this.groupBoxSpurbreite.Controls.Add(this.radioButtonSpur1);
            this.groupBoxSpurbreite.Controls.Add(this.radioButtonSpurNull);
            this.groupBoxSpurbreite.Controls.Add(this.radioButtonSpurH0);
            this.groupBoxSpurbreite.Controls.Add(this.radioButtonSpurTT);
            this.groupBoxSpurbreite.Controls.Add(this.radioButtonSpurN);
            this.groupBoxSpurbreite.Controls.Add(this.radioButtonSpurZ);
            this.groupBoxSpurbreite.Location = new System.Drawing.Point(6, 91);
            this.groupBoxSpurbreite.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxSpurbreite.Name = "groupBoxSpurbreite";
            this.groupBoxSpurbreite.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxSpurbreite.Size = new System.Drawing.Size(648, 74);
            this.groupBoxSpurbreite.TabIndex = 15;
            this.groupBoxSpurbreite.TabStop = false;
            this.groupBoxSpurbreite.Text = "Spurbreite";
            //
            // radioButtonSpur1
            //
            this.radioButtonSpur1.AutoSize = true;
            this.radioButtonSpur1.Location = new System.Drawing.Point(522, 31);
            this.radioButtonSpur1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.radioButtonSpur1.Name = "radioButtonSpur1";
            this.radioButtonSpur1.Size = new System.Drawing.Size(81, 24);
            this.radioButtonSpur1.TabIndex = 0;
            this.radioButtonSpur1.TabStop = true;
            this.radioButtonSpur1.Text = "Spur 1";
            this.radioButtonSpur1.UseVisualStyleBackColor = true;
            this.radioButtonSpur1.CheckedChanged += new System.EventHandler(this.SpurbreiteValueChanged);
            //
            // radioButtonSpurNull
            //
            this.radioButtonSpurNull.AutoSize = true;
            this.radioButtonSpurNull.Location = new System.Drawing.Point(411, 31);
            this.radioButtonSpurNull.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.radioButtonSpurNull.Name = "radioButtonSpurNull";
            this.radioButtonSpurNull.Size = new System.Drawing.Size(98, 24);
            this.radioButtonSpurNull.TabIndex = 0;
            this.radioButtonSpurNull.TabStop = true;
            this.radioButtonSpurNull.Text = "Spur Null";
            this.radioButtonSpurNull.UseVisualStyleBackColor = true;
            this.radioButtonSpurNull.CheckedChanged += new System.EventHandler(this.SpurbreiteValueChanged);
            //
            // radioButtonSpurH0
            //
            this.radioButtonSpurH0.AutoSize = true;
            this.radioButtonSpurH0.Location = new System.Drawing.Point(306, 31);
            this.radioButtonSpurH0.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.radioButtonSpurH0.Name = "radioButtonSpurH0";
            this.radioButtonSpurH0.Size = new System.Drawing.Size(93, 24);
            this.radioButtonSpurH0.TabIndex = 0;
            this.radioButtonSpurH0.TabStop = true;
            this.radioButtonSpurH0.Text = "Spur H0";
            this.radioButtonSpurH0.UseVisualStyleBackColor = true;
            this.radioButtonSpurH0.CheckedChanged += new System.EventHandler(this.SpurbreiteValueChanged);
            //
            // radioButtonSpurTT
            //
            this.radioButtonSpurTT.AutoSize = true;
            this.radioButtonSpurTT.Location = new System.Drawing.Point(201, 31);
            this.radioButtonSpurTT.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.radioButtonSpurTT.Name = "radioButtonSpurTT";
            this.radioButtonSpurTT.Size = new System.Drawing.Size(90, 24);
            this.radioButtonSpurTT.TabIndex = 0;
            this.radioButtonSpurTT.TabStop = true;
            this.radioButtonSpurTT.Text = "Spur TT";
            this.radioButtonSpurTT.UseVisualStyleBackColor = true;
            this.radioButtonSpurTT.CheckedChanged += new System.EventHandler(this.SpurbreiteValueChanged);
            //
            // radioButtonSpurN
            //
            this.radioButtonSpurN.AutoSize = true;
            this.radioButtonSpurN.Location = new System.Drawing.Point(105, 31);
            this.radioButtonSpurN.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.radioButtonSpurN.Name = "radioButtonSpurN";
            this.radioButtonSpurN.Size = new System.Drawing.Size(83, 24);
            this.radioButtonSpurN.TabIndex = 0;
            this.radioButtonSpurN.TabStop = true;
            this.radioButtonSpurN.Text = "Spur N";
            this.radioButtonSpurN.UseVisualStyleBackColor = true;
            this.radioButtonSpurN.CheckedChanged += new System.EventHandler(this.SpurbreiteValueChanged);
            //
            // radioButtonSpurZ
            //
            this.radioButtonSpurZ.AutoSize = true;
            this.radioButtonSpurZ.Location = new System.Drawing.Point(10, 31);
            this.radioButtonSpurZ.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.radioButtonSpurZ.Name = "radioButtonSpurZ";
            this.radioButtonSpurZ.Size = new System.Drawing.Size(82, 24);
            this.radioButtonSpurZ.TabIndex = 0;
            this.radioButtonSpurZ.TabStop = true;
            this.radioButtonSpurZ.Text = "Spur Z";
            this.radioButtonSpurZ.UseVisualStyleBackColor = true;
            this.radioButtonSpurZ.CheckedChanged += new System.EventHandler(this.SpurbreiteValueChanged);
            //
            // groupBoxLoksteuerung
            //
            this.groupBoxLoksteuerung.Controls.Add(this.labelLoksteuerung);
            this.groupBoxLoksteuerung.Controls.Add(this.buttonLoksteuerung4);
            this.groupBoxLoksteuerung.Controls.Add(this.buttonLoksteuerung3);
            this.groupBoxLoksteuerung.Controls.Add(this.buttonLoksteuerung2);
            this.groupBoxLoksteuerung.Controls.Add(this.buttonLoksteuerung1);
            this.groupBoxLoksteuerung.Location = new System.Drawing.Point(842, 462);
            this.groupBoxLoksteuerung.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxLoksteuerung.Name = "groupBoxLoksteuerung";
            this.groupBoxLoksteuerung.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxLoksteuerung.Size = new System.Drawing.Size(234, 237);
            this.groupBoxLoksteuerung.TabIndex = 16;
            this.groupBoxLoksteuerung.TabStop = false;
            this.groupBoxLoksteuerung.Text = "Loksteuerung";
            //
            // labelLoksteuerung
            //
            this.labelLoksteuerung.AutoSize = true;
            this.labelLoksteuerung.Location = new System.Drawing.Point(9, 25);
            this.labelLoksteuerung.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelLoksteuerung.Name = "labelLoksteuerung";
            this.labelLoksteuerung.Size = new System.Drawing.Size(161, 20);
            this.labelLoksteuerung.TabIndex = 4;
            this.labelLoksteuerung.Text = "Parameter definieren:";
            //
            // buttonLoksteuerung4
            //
            this.buttonLoksteuerung4.Location = new System.Drawing.Point(9, 189);
            this.buttonLoksteuerung4.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonLoksteuerung4.Name = "buttonLoksteuerung4";
            this.buttonLoksteuerung4.Size = new System.Drawing.Size(207, 35);
            this.buttonLoksteuerung4.TabIndex = 3;
            this.buttonLoksteuerung4.Text = "2 nach 4";
            this.buttonLoksteuerung4.UseVisualStyleBackColor = true;
            this.buttonLoksteuerung4.Click += new System.EventHandler(this.buttonLoksteuerung4_Click);
            //
            // buttonLoksteuerung3
            //
            this.buttonLoksteuerung3.Location = new System.Drawing.Point(9, 145);
            this.buttonLoksteuerung3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonLoksteuerung3.Name = "buttonLoksteuerung3";
            this.buttonLoksteuerung3.Size = new System.Drawing.Size(207, 35);
            this.buttonLoksteuerung3.TabIndex = 2;
            this.buttonLoksteuerung3.Text = "3 nach 4";
            this.buttonLoksteuerung3.UseVisualStyleBackColor = true;
            this.buttonLoksteuerung3.Click += new System.EventHandler(this.buttonLoksteuerung3_Click);
            //
            // buttonLoksteuerung2
            //
            this.buttonLoksteuerung2.Location = new System.Drawing.Point(9, 100);
            this.buttonLoksteuerung2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonLoksteuerung2.Name = "buttonLoksteuerung2";
            this.buttonLoksteuerung2.Size = new System.Drawing.Size(207, 35);
            this.buttonLoksteuerung2.TabIndex = 1;
            this.buttonLoksteuerung2.Text = "1 nach 2";
            this.buttonLoksteuerung2.UseVisualStyleBackColor = true;
            this.buttonLoksteuerung2.Click += new System.EventHandler(this.buttonLoksteuerung2_Click);
            //
            // buttonLoksteuerung1
            //
            this.buttonLoksteuerung1.Location = new System.Drawing.Point(9, 55);
            this.buttonLoksteuerung1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonLoksteuerung1.Name = "buttonLoksteuerung1";
            this.buttonLoksteuerung1.Size = new System.Drawing.Size(207, 35);
            this.buttonLoksteuerung1.TabIndex = 0;
            this.buttonLoksteuerung1.Text = "1 nach 3";
            this.buttonLoksteuerung1.UseVisualStyleBackColor = true;
            this.buttonLoksteuerung1.Click += new System.EventHandler(this.buttonLoksteuerung1_Click);
            //
            // groupBoxVorzugslageCdB
            //
            this.groupBoxVorzugslageCdB.Controls.Add(this.linkLabel1);
            this.groupBoxVorzugslageCdB.Controls.Add(this.listBoxVorzugslageCdB);
            this.groupBoxVorzugslageCdB.Location = new System.Drawing.Point(420, 438);
            this.groupBoxVorzugslageCdB.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxVorzugslageCdB.Name = "groupBoxVorzugslageCdB";
            this.groupBoxVorzugslageCdB.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxVorzugslageCdB.Size = new System.Drawing.Size(411, 128);
            this.groupBoxVorzugslageCdB.TabIndex = 17;
            this.groupBoxVorzugslageCdB.TabStop = false;
            this.groupBoxVorzugslageCdB.Text = "Vorzugslage CD_B";
            this.groupBoxVorzugslageCdB.Visible = false;
            //
            // linkLabel1
            //
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(292, 63);
            this.linkLabel1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(98, 20);
            this.linkLabel1.TabIndex = 2;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "Vorzugslage";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelVorzugslage_LinkClicked);
            //
            // listBoxVorzugslageCdB
            //
            this.listBoxVorzugslageCdB.FormattingEnabled = true;
            this.listBoxVorzugslageCdB.HorizontalScrollbar = true;
            this.listBoxVorzugslageCdB.ItemHeight = 20;
            this.listBoxVorzugslageCdB.Location = new System.Drawing.Point(9, 29);
            this.listBoxVorzugslageCdB.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.listBoxVorzugslageCdB.Name = "listBoxVorzugslageCdB";
            this.listBoxVorzugslageCdB.Size = new System.Drawing.Size(249, 84);
            this.listBoxVorzugslageCdB.TabIndex = 1;
            this.errorProvider.SetError(this.listBoxVorzugslageCdB, "Auswahl fehlt");
            this.listBoxVorzugslageCdB.SelectedValueChanged += new System.EventHandler(this.listBoxVorzugslageCdB_SelectedValueChanged);
            //
            // Weichengruppe
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.groupBoxVorzugslageCdB);
            this.Controls.Add(this.groupBoxLoksteuerung);
            this.Controls.Add(this.groupBoxSpurbreite);
            this.Controls.Add(this.groupBoxDriveCount);
            this.Controls.Add(this.groupBoxCrossingSwitchtype);
            this.Controls.Add(this.groupBoxLupenDarstellung);
            this.Controls.Add(this.groupBoxAbhaengigkeitsStellung);
            this.Controls.Add(this.groupBoxWeichenabhaengigkeit);
            this.Controls.Add(this.groupBoxVorzugslage);
            this.Controls.Add(this.groupBoxMaxStellzeit);
            this.Controls.Add(this.groupBoxKmhMaxAbzweig);
            this.Controls.Add(this.groupBoxKmhMaxGerade);
            this.Controls.Add(this.groupBoxGleisfreimeldung);
            this.Controls.Add(this.groupBoxGleislaenge);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBoxHWPort);
            this.Controls.Add(this.groupBoxStellbefehl);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.groupBoxName);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "Weichengruppe";
            this.Size = new System.Drawing.Size(1094, 1091);
            this.groupBoxKmhMaxAbzweig.ResumeLayout(false);
            this.groupBoxKmhMaxAbzweig.PerformLayout();
            this.groupBoxWeichenabhaengigkeit.ResumeLayout(false);
            this.groupBoxWeichenabhaengigkeit.PerformLayout();
            this.groupBoxName.ResumeLayout(false);
            this.groupBoxName.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBoxStellbefehl.ResumeLayout(false);
            this.groupBoxStellbefehl.PerformLayout();
            this.groupBoxHWPort.ResumeLayout(false);
            this.groupBoxHWPort.PerformLayout();
            this.groupBoxGleislaenge.ResumeLayout(false);
            this.groupBoxGleislaenge.PerformLayout();
            this.groupBoxGleisfreimeldung.ResumeLayout(false);
            this.groupBoxGleisfreimeldung.PerformLayout();
            this.groupBoxKmhMaxGerade.ResumeLayout(false);
            this.groupBoxKmhMaxGerade.PerformLayout();
            this.groupBoxMaxStellzeit.ResumeLayout(false);
            this.groupBoxMaxStellzeit.PerformLayout();
            this.groupBoxVorzugslage.ResumeLayout(false);
            this.groupBoxVorzugslage.PerformLayout();
            this.groupBoxAbhaengigkeitsStellung.ResumeLayout(false);
            this.groupBoxAbhaengigkeitsStellung.PerformLayout();
            this.groupBoxLupenDarstellung.ResumeLayout(false);
            this.groupBoxLupenDarstellung.PerformLayout();
            this.groupBoxCrossingSwitchtype.ResumeLayout(false);
            this.groupBoxCrossingSwitchtype.PerformLayout();
            this.groupBoxDriveCount.ResumeLayout(false);
            this.groupBoxDriveCount.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBoxSpurbreite.ResumeLayout(false);
            this.groupBoxSpurbreite.PerformLayout();
            this.groupBoxLoksteuerung.ResumeLayout(false);
            this.groupBoxLoksteuerung.PerformLayout();
            this.groupBoxVorzugslageCdB.ResumeLayout(false);
            this.groupBoxVorzugslageCdB.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
