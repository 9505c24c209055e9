/*
 * Edits one flank protection request object: its name, a Stellbefehl suffix, a set of Lupenbild
 * IDs and one Bereichsuebersicht ID. SetObjRef binds the object, and GetValuesFromObj fills the
 * controls from it and from the monitor pictures listed in Form1.m_estwRoot. The edit handlers set
 * ValueChanged, which enables the apply button. SetValuesToObj writes the values back: it rebuilds
 * the full Stellbefehl from the root prefix, "FL" and the text box, and cuts the IDs out of the
 * "[ID] Name" list entries. Init must run before an object is loaded, because loading and both
 * buttons use the stored Form1.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ESTWSpurplanEditor
{
    public class ExtFlankenschutz : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// The object being edited. While it is null, SetValuesToObj writes nothing and only clears
        /// ValueChanged.
        /// </summary>
        private ESTWRootExt_FlankenschutzAnforderung m_objRef;
        private bool m_bValueChanged;
        private Form1 m_frmForm1;
        /// <summary>
        /// True only while this control's own UpdateFahrstrassen call is running, so that
        /// CheckValueChanged, if called in that span, does not prompt.
        /// </summary>
        private bool m_bGuiUpdate;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.GroupBox groupBoxStellbefehl;
        private System.Windows.Forms.Label labelStellbefehl;
        private System.Windows.Forms.LinkLabel linkLabelStellbefehl;
        private System.Windows.Forms.TextBox textBoxStellbefehl;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.GroupBox groupBoxName;
        private System.Windows.Forms.LinkLabel linkLabelName;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.LinkLabel linkLabelBereichsuebersichten;
        private System.Windows.Forms.ListBox listBoxBereichsuebersicht;
        private System.Windows.Forms.LinkLabel linkLabelLupenbilder;
        private System.Windows.Forms.ListBox listBoxLupenbilder;
        private System.Windows.Forms.GroupBox groupBoxBereichsuebersichten;
        private System.Windows.Forms.GroupBox groupBoxLupenbilder;
        /// <summary>
        /// Pattern for the name box. The '*' lets an empty string pass, so a missing value is
        /// reported through the error provider instead of this check.
        /// </summary>
        private readonly Regex m_ValidateInputs = new Regex("^[0-9A-Za-z_]*$");
        /// <summary>
        /// Pattern for the Stellbefehl box, with no lowercase letters. The box sets
        /// CharacterCasing.Upper, so typed input is already uppercased.
        /// </summary>
        private readonly Regex m_ValidateInputsGr = new Regex("^[0-9A-Z_]*$");
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public ExtFlankenschutz()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Must be called before any object is loaded, since GetValuesFromObj writes to
        /// m_frmForm1.labelEditObjectType and both buttons call m_frmForm1.
        /// </summary>
        public void Init(Form1 frmForm1)
        {
            m_frmForm1 = frmForm1;
        }

        /// <summary>
        /// The setter keeps the apply button's Enabled state in step with the flag, so apply is
        /// only possible after an edit.
        /// </summary>
        public bool ValueChanged
        {
            get { return m_bValueChanged; }
            set
            {
                m_bValueChanged = value;
                if (m_bValueChanged)
                {
                    this.buttonApply.Enabled = true;
                }
                else
                {
                    this.buttonApply.Enabled = false;
                }

            }
        }
        public void SetObjRef(ESTWRootExt_FlankenschutzAnforderung obj)
        {
            // Reference comparison. If the already bound object is passed again, the controls are
            // not reloaded, and unsaved edits in them stay.
            bool bCrtl = m_objRef != obj ? true : false;
            if (obj != null)
            {
                m_objRef = obj;
                if (bCrtl)
                {
                    GetValuesFromObj();
                }
            }
            else
            {
                // Unbinding leaves the controls showing the last object's values.
                m_objRef = null;
            }
        }
        /// <summary>
        /// Setting Text and selections here fires the TextChanged and SelectedValueChanged
        /// handlers, which set ValueChanged to true. The reset to false at the end undoes that, so
        /// it must stay last.
        /// </summary>
        private void GetValuesFromObj()
        {
            if (m_objRef != null)
            {
                this.textBoxName.Text = m_objRef.Name;
                // The fixed prefix, the root Stellbefehl plus "FL", is shown as a label, and only
                // the suffix is editable.
                this.labelStellbefehl.Text = Form1.m_estwRoot.Stellbefehl+"FL";
                if (!string.IsNullOrEmpty(m_objRef.Stellbefehl))
                {
                    // Substring(4) drops the first four characters and keeps the rest as the
                    // editable suffix. For example, a stored "XYFL7" shows "7", and a stored value
                    // of exactly four characters shows "".
                    if (m_objRef.Stellbefehl.Length >= 4)
                    {
                        this.textBoxStellbefehl.Text = m_objRef.Stellbefehl.Substring(4);
                    }
                    else
                    {
                        this.textBoxStellbefehl.Text = "";
                    }
                }
                else
                {
                    this.textBoxStellbefehl.Text = "";
                }
               
                //Name
                if (this.textBoxName.Text.Length == 0)
                {
                    // The same three-way check as textBoxName_TextChanged, repeated so the error
                    // icons match the loaded values.
                    this.errorProvider.SetError(this.textBoxName, "Eingabewert fehlt");
                }
                else if (!m_objRef.IsUniqueName(this.textBoxName.Text))
                {
                    this.errorProvider.SetError(this.textBoxName, "Name ist nicht eindeutig");
                }
                else
                {
                    this.errorProvider.SetError(this.textBoxName, "");
                }
                //Stellbefehl
                if (this.textBoxStellbefehl.Text.Length == 0)
                {
                    this.errorProvider.SetError(this.textBoxStellbefehl, "Eingabewert fehlt");
                }
                else if (!m_objRef.IsUniqueStellbefehl(this.textBoxStellbefehl.Text))
                {
                    this.errorProvider.SetError(this.textBoxStellbefehl, "Stellbefehl ist nicht eindeutig");
                }
                else
                {
                    this.errorProvider.SetError(this.textBoxStellbefehl, "");
                }
                //Lupenbild
                listBoxLupenbilder.Items.Clear();
                // The error is set first and cleared only when at least one stored Lupenbild ID is
                // found in the rebuilt list.
                errorProvider.SetError(this.listBoxLupenbilder, "Auswahl fehlt");
                // Both list boxes are filled from the same root array, so this count serves both
                // loops.
                int iCount = Form1.m_estwRoot.AllMonitorbilder.Length;
                for (int i = 0; i < iCount; i++)
                {
					ESTWRootMonitorbild objMB = Form1.m_estwRoot.AllMonitorbilder[i];
					if (objMB != null && !string.IsNullOrEmpty(objMB.ID))
					{
						// The type is taken from the first character of the ID, compared with the
						// first letter of the enum member's name. Lupenbild gives "L", so "[L3]
						// ..." entries land in this list.
						if (objMB.ID.Substring(0, 1) == ESTWRoot.MonitorbildTyp.Lupenbild.ToString().Substring(0, 1))
						{
							listBoxLupenbilder.Items.Add("[" + objMB.ID + "] " + objMB.Name);
						}
					}
				}
                if (m_objRef.Lupenbilder != null && m_objRef.Lupenbilder.Length > 0)
                {
                    int iCountLp = m_objRef.Lupenbilder.Length;
                    for (int i = 0; i < iCountLp; i++)
                    {
                        // FindString matches the start of an item. The closing bracket in the
                        // search text keeps ID "L1" from matching "[L10] ...". Stored IDs that
                        // have no list entry are skipped, and the next SetValuesToObj drops them.
                        var iLowpos = listBoxLupenbilder.FindString("[" + m_objRef.Lupenbilder[i] + "]");
                        if (iLowpos >= 0)
                        {
                            // The list uses MultiSimple, so each call adds to the selection
                            // instead of replacing it.
                            this.listBoxLupenbilder.SetSelected(iLowpos, true);
                            errorProvider.SetError(this.listBoxLupenbilder, "");
                        }
                    }
                }
                //Bereichsübersicht
                listBoxBereichsuebersicht.Items.Clear();
                errorProvider.SetError(this.listBoxBereichsuebersicht, "Auswahl fehlt");
                for (int i = 0; i < iCount; i++)
                {
                    ESTWRootMonitorbild objMB = Form1.m_estwRoot.AllMonitorbilder[i];
                    if (objMB != null && !string.IsNullOrEmpty(objMB.ID))
                    {
                        // Bereichsuebersicht gives "B" by the same first-letter rule.
                        if (objMB.ID.Substring(0, 1) == ESTWRoot.MonitorbildTyp.Bereichsuebersicht.ToString().Substring(0, 1))
                        {
                            listBoxBereichsuebersicht.Items.Add("[" + objMB.ID + "] " + objMB.Name);
                        }
                    }
                }
                if (!string.IsNullOrEmpty(m_objRef.Bereichsuebersicht))
                {
                    // This list allows only one selection, so one stored ID is matched and
                    // selected by index.
                    var iLowpos = listBoxBereichsuebersicht.FindString("[" + m_objRef.Bereichsuebersicht + "]");
                    if (iLowpos >= 0)
                    {
                        this.listBoxBereichsuebersicht.SelectedIndex = iLowpos;
                        errorProvider.SetError(this.listBoxBereichsuebersicht, "");
                    }
                }
                m_frmForm1.labelEditObjectType.Text = "";
                // Clears the flag that the programmatic changes above set through the event
                // handlers.
                this.ValueChanged = false;

            }
        }

        /// <summary>
        /// With bGuiUpdate true, the main form's Fahrstrassen view is refreshed after writing,
        /// under the m_bGuiUpdate guard.
        /// </summary>
        public void SetValuesToObj(bool bGuiUpdate)
        {
            if (m_objRef != null)
            {
                // Marks the whole project as modified on every call, even if no value differs.
                Form1.EstwChanged = true;
                m_objRef.Name = this.textBoxName.Text;
                // The full command is rebuilt by joining the root prefix, "FL" and the suffix
                // typed by the user.
                m_objRef.Stellbefehl = Form1.m_estwRoot.Stellbefehl + "FL" + this.textBoxStellbefehl.Text;
                var objSel = this.listBoxLupenbilder.SelectedItems;
                if (objSel != null)
                {
                    int iCount = objSel.Count;
                    if (iCount > 0)
                    {
                        string[] arrLupenbilder = new string[iCount];
                        for (int i = 0; i < iCount; i++)
                        {
                            // Items are strings of the form "[ID] Name" built by GetValuesFromObj,
                            // so this cast holds for them.
                            var sTmp = (string)objSel[i];
                            // Cuts between the brackets of an item built as "[ID] Name",
                            // whatever the ID length. "[L001] Gleis" gives "L001".
                            arrLupenbilder[i] = sTmp.Substring(1, sTmp.IndexOf("]") - 1);
                        }
                        m_objRef.Lupenbilder = arrLupenbilder;
                    }
                    else
                    {
                        // With nothing selected, an empty array is stored rather than null.
                        m_objRef.Lupenbilder = new string[0];
                    }
                }
                else
                {
                    m_objRef.Lupenbilder = new string[0];
                }
                if (this.listBoxBereichsuebersicht.SelectedIndex >= 0)
                {
                    string strSel = this.listBoxBereichsuebersicht.SelectedItem.ToString();
                    int iIndex = strSel.IndexOf("]");
                    // The same bracket cut as for Lupenbilder: "[B2] Nord" gives "B2".
                    m_objRef.Bereichsuebersicht = strSel.Substring(1, iIndex - 1);
                }
                else
                {
                    // With no selection the field becomes null, and GetValuesFromObj then shows
                    // the "Auswahl fehlt" error.
                    m_objRef.Bereichsuebersicht = null;
                }
                if (bGuiUpdate)
                {
                    m_bGuiUpdate = true;
                    m_frmForm1.UpdateFahrstrassen(false);
                    m_bGuiUpdate = false;
                }
            }
            // This runs outside the null check, so the apply button is disabled even when no
            // object is bound.
            this.ValueChanged = false;
        }
        /// <summary>
        /// Returns true only when there are unsaved edits, no guarded refresh is running, and the
        /// user answers Yes. It saves nothing itself, so the caller must act on the result.
        /// </summary>
        public bool CheckValueChanged()
        {
            bool bCancel = false;
            if (this.ValueChanged && !m_bGuiUpdate)
            {
                if (MessageBox.Show("Änderungen übernehmen?", "Werte wurden geändert", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    bCancel = true;
                }
            }
            return bCancel;
        }


        /// <summary>
        /// Also fires for programmatic Text changes during loading. It dereferences m_objRef, so an
        /// object must be bound by then.
        /// </summary>
        private void textBoxName_TextChanged(object sender, System.EventArgs e)
        {
            this.ValueChanged = true;
            if (this.textBoxName.Text.Length == 0)
            {
                this.errorProvider.SetError(this.textBoxName, "Eingabewert fehlt");
            }
            else if (!m_objRef.IsUniqueName(this.textBoxName.Text))
            {
                this.errorProvider.SetError(this.textBoxName, "Name ist nicht eindeutig");
            }
            else
            {
                this.errorProvider.SetError(this.textBoxName, "");
            }
        }
        private void textBoxStellbefehl_TextChanged(object sender, System.EventArgs e)
        {
            this.ValueChanged = true;
            if (this.textBoxStellbefehl.Text.Length == 0)
            {
                this.errorProvider.SetError(this.textBoxStellbefehl, "Eingabewert fehlt");
            }
            else if (!m_objRef.IsUniqueStellbefehl(this.textBoxStellbefehl.Text))
            {
                this.errorProvider.SetError(this.textBoxStellbefehl, "Stellbefehl ist nicht eindeutig");
            }
            else
            {
                this.errorProvider.SetError(this.textBoxStellbefehl, "");
            }
        }
        /// <summary>
        /// Validating handler for the name. Setting e.Cancel keeps the focus in the box until the
        /// text matches m_ValidateInputs.
        /// </summary>
        private void ValidatingEditfelder(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!m_ValidateInputs.IsMatch(((TextBox)sender).Text))
            {
                MessageBox.Show(this, "Es sind nur folgende Zeichen erlaubt 0-9 A-Z a-z und das _ Zeichen!!!", "Ungültige Zeichen", MessageBoxButtons.OK);
                e.Cancel = true; // Force the focus back to the text box.
            }
        }
        /// <summary>
        /// Validating handler for the Stellbefehl suffix, using the uppercase-only pattern.
        /// </summary>
        private void ValidatingEditfelderGr(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!m_ValidateInputsGr.IsMatch(((TextBox)sender).Text))
            {
                MessageBox.Show(this, "Es sind nur folgende Zeichen erlaubt 0-9 A-Z und das _ Zeichen!!!", "Ungültige Zeichen", MessageBoxButtons.OK);
                e.Cancel = true; // Force the focus back to the text box.
            }
        }

        private void buttonApply_Click(object sender, System.EventArgs e)
        {
            // Writing without the internal refresh and then refreshing here does the same work as
            // SetValuesToObj(true).
            this.SetValuesToObj(false);
            m_bGuiUpdate = true;
            m_frmForm1.UpdateFahrstrassen(false);
            m_bGuiUpdate = false;
        }

        private void buttonCancel_Click(object sender, System.EventArgs e)
        {
            // Discards the edits by reloading from the bound object. The reload ends with
            // ValueChanged false, which disables the apply button.
            this.GetValuesFromObj();
            m_bGuiUpdate = true;
            m_frmForm1.UpdateFahrstrassen(false);
            m_bGuiUpdate = false;
        }
        private void linkLabelName_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            var frmHelpDialog = new HelpDialog(typeof(ExtFlankenschutz), "Name");
            frmHelpDialog.Show(this);
        }
        private void linkLabelStellbefehl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            var frmHelpDialog = new HelpDialog(typeof(ExtFlankenschutz), "Stellbefehl");
            frmHelpDialog.Show(this);
        }

        private void listBoxLupenbilder_SelectedValueChanged(object sender, System.EventArgs e)
        {
            this.ValueChanged = true;
            // In MultiSimple mode, SelectedIndex is -1 only when no item at all is selected.
            if (this.listBoxLupenbilder.SelectedIndex >= 0)
            {
                this.errorProvider.SetError(this.listBoxLupenbilder, "");
            }
            else
            {
                this.errorProvider.SetError(this.listBoxLupenbilder, "Auswahl fehlt");
            }
        }

        private void listBoxBereichsuebersicht_SelectedValueChanged(object sender, System.EventArgs e)
        {
            this.ValueChanged = true;
            if (this.listBoxBereichsuebersicht.SelectedIndex >= 0)
            {
                this.errorProvider.SetError(this.listBoxBereichsuebersicht, "");
            }
            else
            {
                this.errorProvider.SetError(this.listBoxBereichsuebersicht, "Auswahl fehlt");
            }
        }
        private void linkLabelLupenbilder_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The help topic is looked up under the Fahrstrasse type, not this control's type.
            var frmHelpDialog = new HelpDialog(typeof(Fahrstrasse), "Lupenbilder");
            frmHelpDialog.Show(this);
        }
        private void linkLabelBereichsuebersichten_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            var frmHelpDialog = new HelpDialog(typeof(Fahrstrasse), "Bereichsuebersicht");
            frmHelpDialog.Show(this);
        }
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are disposed only on an explicit Dispose, not when finalizing.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBoxBereichsuebersichten = new System.Windows.Forms.GroupBox();
            this.linkLabelBereichsuebersichten = new System.Windows.Forms.LinkLabel();
            this.listBoxBereichsuebersicht = new System.Windows.Forms.ListBox();
            this.groupBoxLupenbilder = new System.Windows.Forms.GroupBox();
            this.linkLabelLupenbilder = new System.Windows.Forms.LinkLabel();
            this.listBoxLupenbilder = new System.Windows.Forms.ListBox();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.textBoxStellbefehl = new System.Windows.Forms.TextBox();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.groupBoxStellbefehl = new System.Windows.Forms.GroupBox();
            this.labelStellbefehl = new System.Windows.Forms.Label();
            this.linkLabelStellbefehl = new System.Windows.Forms.LinkLabel();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.groupBoxName = new System.Windows.Forms.GroupBox();
            this.linkLabelName = new System.Windows.Forms.LinkLabel();
            this.groupBoxBereichsuebersichten.SuspendLayout();
            this.groupBoxLupenbilder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBoxStellbefehl.SuspendLayout();
            this.groupBoxName.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxBereichsuebersichten
            // 
            this.groupBoxBereichsuebersichten.Controls.Add(this.linkLabelBereichsuebersichten);
            this.groupBoxBereichsuebersichten.Controls.Add(this.listBoxBereichsuebersicht);
            this.groupBoxBereichsuebersichten.Location = new System.Drawing.Point(9, 145);
            this.groupBoxBereichsuebersichten.Name = "groupBoxBereichsuebersichten";
            this.groupBoxBereichsuebersichten.Size = new System.Drawing.Size(280, 81);
            this.groupBoxBereichsuebersichten.TabIndex = 32;
            this.groupBoxBereichsuebersichten.TabStop = false;
            this.groupBoxBereichsuebersichten.Text = "Bereichsübersicht";
            // 
            // linkLabelBereichsuebersichten
            // 
            this.linkLabelBereichsuebersichten.AutoSize = true;
            this.linkLabelBereichsuebersichten.Location = new System.Drawing.Point(198, 41);
            this.linkLabelBereichsuebersichten.Name = "linkLabelBereichsuebersichten";
            this.linkLabelBereichsuebersichten.Size = new System.Drawing.Size(29, 13);
            this.linkLabelBereichsuebersichten.TabIndex = 1;
            this.linkLabelBereichsuebersichten.TabStop = true;
            this.linkLabelBereichsuebersichten.Text = "Berü";
            this.linkLabelBereichsuebersichten.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelBereichsuebersichten_LinkClicked);
            // 
            // listBoxBereichsuebersicht
            // 
            this.errorProvider.SetError(this.listBoxBereichsuebersicht, "Auswahl fehlt");
            this.listBoxBereichsuebersicht.FormattingEnabled = true;
            this.listBoxBereichsuebersicht.HorizontalScrollbar = true;
            this.listBoxBereichsuebersicht.Location = new System.Drawing.Point(5, 19);
            this.listBoxBereichsuebersicht.Name = "listBoxBereichsuebersicht";
            this.listBoxBereichsuebersicht.Size = new System.Drawing.Size(168, 56);
            this.listBoxBereichsuebersicht.TabIndex = 0;
            this.listBoxBereichsuebersicht.SelectedValueChanged += new System.EventHandler(this.listBoxBereichsuebersicht_SelectedValueChanged);
            // 
            // groupBoxLupenbilder
            // 
            this.groupBoxLupenbilder.Controls.Add(this.linkLabelLupenbilder);
            this.groupBoxLupenbilder.Controls.Add(this.listBoxLupenbilder);
            this.groupBoxLupenbilder.Location = new System.Drawing.Point(9, 62);
            this.groupBoxLupenbilder.Name = "groupBoxLupenbilder";
            this.groupBoxLupenbilder.Size = new System.Drawing.Size(280, 81);
            this.groupBoxLupenbilder.TabIndex = 31;
            this.groupBoxLupenbilder.TabStop = false;
            this.groupBoxLupenbilder.Text = "Lupenbilder (mehrf. Auswahl)";
            // 
            // linkLabelLupenbilder
            // 
            this.linkLabelLupenbilder.AutoSize = true;
            this.linkLabelLupenbilder.Location = new System.Drawing.Point(198, 41);
            this.linkLabelLupenbilder.Name = "linkLabelLupenbilder";
            this.linkLabelLupenbilder.Size = new System.Drawing.Size(62, 13);
            this.linkLabelLupenbilder.TabIndex = 1;
            this.linkLabelLupenbilder.TabStop = true;
            this.linkLabelLupenbilder.Text = "Lupenbilder";
            this.linkLabelLupenbilder.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelLupenbilder_LinkClicked);
            // 
            // listBoxLupenbilder
            // 
            this.errorProvider.SetError(this.listBoxLupenbilder, "Auswahl fehlt");
            this.listBoxLupenbilder.FormattingEnabled = true;
            this.listBoxLupenbilder.HorizontalScrollbar = true;
            this.listBoxLupenbilder.Location = new System.Drawing.Point(5, 19);
            this.listBoxLupenbilder.Name = "listBoxLupenbilder";
            this.listBoxLupenbilder.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.listBoxLupenbilder.Size = new System.Drawing.Size(168, 56);
            this.listBoxLupenbilder.TabIndex = 0;
            this.listBoxLupenbilder.SelectedValueChanged += new System.EventHandler(this.listBoxLupenbilder_SelectedValueChanged);
            // 
            // errorProvider
            // 
            this.errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider.ContainerControl = this;
            // 
            // textBoxStellbefehl
            // 
            this.textBoxStellbefehl.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.errorProvider.SetError(this.textBoxStellbefehl, "Eingabewert fehlt");
            this.textBoxStellbefehl.Location = new System.Drawing.Point(129, 20);
            this.textBoxStellbefehl.Name = "textBoxStellbefehl";
            this.textBoxStellbefehl.Size = new System.Drawing.Size(60, 20);
            this.textBoxStellbefehl.TabIndex = 0;
            this.textBoxStellbefehl.TextChanged += new System.EventHandler(this.textBoxStellbefehl_TextChanged);
            this.textBoxStellbefehl.Validating += new System.ComponentModel.CancelEventHandler(this.ValidatingEditfelderGr);
            // 
            // textBoxName
            // 
            this.textBoxName.AcceptsReturn = true;
            this.textBoxName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.errorProvider.SetError(this.textBoxName, "Eingabewert fehlt");
            this.textBoxName.Location = new System.Drawing.Point(6, 20);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(66, 20);
            this.textBoxName.TabIndex = 0;
            this.textBoxName.TextChanged += new System.EventHandler(this.textBoxName_TextChanged);
            this.textBoxName.Validating += new System.ComponentModel.CancelEventHandler(this.ValidatingEditfelder);
            // 
            // groupBoxStellbefehl
            // 
            this.groupBoxStellbefehl.Controls.Add(this.labelStellbefehl);
            this.groupBoxStellbefehl.Controls.Add(this.linkLabelStellbefehl);
            this.groupBoxStellbefehl.Controls.Add(this.textBoxStellbefehl);
            this.groupBoxStellbefehl.Location = new System.Drawing.Point(157, 6);
            this.groupBoxStellbefehl.Name = "groupBoxStellbefehl";
            this.groupBoxStellbefehl.Size = new System.Drawing.Size(278, 50);
            this.groupBoxStellbefehl.TabIndex = 29;
            this.groupBoxStellbefehl.TabStop = false;
            this.groupBoxStellbefehl.Text = "Stellbefehl";
            // 
            // labelStellbefehl
            // 
            this.labelStellbefehl.Location = new System.Drawing.Point(17, 22);
            this.labelStellbefehl.Name = "labelStellbefehl";
            this.labelStellbefehl.Size = new System.Drawing.Size(100, 17);
            this.labelStellbefehl.TabIndex = 2;
            this.labelStellbefehl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // linkLabelStellbefehl
            // 
            this.linkLabelStellbefehl.AutoSize = true;
            this.linkLabelStellbefehl.Location = new System.Drawing.Point(211, 20);
            this.linkLabelStellbefehl.Name = "linkLabelStellbefehl";
            this.linkLabelStellbefehl.Size = new System.Drawing.Size(56, 13);
            this.linkLabelStellbefehl.TabIndex = 1;
            this.linkLabelStellbefehl.TabStop = true;
            this.linkLabelStellbefehl.Text = "Stellbefehl";
            this.linkLabelStellbefehl.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelStellbefehl_LinkClicked);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.BackColor = System.Drawing.SystemColors.Control;
            this.buttonCancel.Location = new System.Drawing.Point(617, 61);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(94, 23);
            this.buttonCancel.TabIndex = 30;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = false;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonApply
            // 
            this.buttonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonApply.BackColor = System.Drawing.SystemColors.Control;
            this.buttonApply.Enabled = false;
            this.buttonApply.Location = new System.Drawing.Point(617, 21);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(94, 23);
            this.buttonApply.TabIndex = 28;
            this.buttonApply.Text = "Übernehmen";
            this.buttonApply.UseVisualStyleBackColor = false;
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // groupBoxName
            // 
            this.groupBoxName.Controls.Add(this.linkLabelName);
            this.groupBoxName.Controls.Add(this.textBoxName);
            this.groupBoxName.Location = new System.Drawing.Point(9, 6);
            this.groupBoxName.Name = "groupBoxName";
            this.groupBoxName.Size = new System.Drawing.Size(142, 50);
            this.groupBoxName.TabIndex = 27;
            this.groupBoxName.TabStop = false;
            this.groupBoxName.Text = "Name";
            // 
            // linkLabelName
            // 
            this.linkLabelName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.linkLabelName.AutoSize = true;
            this.linkLabelName.Location = new System.Drawing.Point(95, 21);
            this.linkLabelName.Name = "linkLabelName";
            this.linkLabelName.Size = new System.Drawing.Size(35, 13);
            this.linkLabelName.TabIndex = 1;
            this.linkLabelName.TabStop = true;
            this.linkLabelName.Text = "Name";
            this.linkLabelName.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelName_LinkClicked);
            // 
            // ExtFlankenschutz
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.groupBoxBereichsuebersichten);
            this.Controls.Add(this.groupBoxLupenbilder);
            this.Controls.Add(this.groupBoxStellbefehl);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.groupBoxName);
            this.Name = "ExtFlankenschutz";
            this.Size = new System.Drawing.Size(729, 385);
            this.groupBoxBereichsuebersichten.ResumeLayout(false);
            this.groupBoxBereichsuebersichten.PerformLayout();
            this.groupBoxLupenbilder.ResumeLayout(false);
            this.groupBoxLupenbilder.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBoxStellbefehl.ResumeLayout(false);
            this.groupBoxStellbefehl.PerformLayout();
            this.groupBoxName.ResumeLayout(false);
            this.groupBoxName.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
