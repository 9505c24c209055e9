namespace ESTWSpurplanEditor
{
    partial class Erlaubnisgruppe
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.groupBoxSignalgruppe = new System.Windows.Forms.GroupBox();
            this.linkLabelSignalgruppe = new System.Windows.Forms.LinkLabel();
            this.listBoxSignalgruppe = new System.Windows.Forms.ListBox();
            this.groupBoxExtErlaubnisGrp1ID = new System.Windows.Forms.GroupBox();
            this.linkLabelExtErlaubnisGrp1ID = new System.Windows.Forms.LinkLabel();
            this.textBoxExtErlaubnisGrp1ID = new System.Windows.Forms.TextBox();
            this.groupBoxName = new System.Windows.Forms.GroupBox();
            this.linkLabelName = new System.Windows.Forms.LinkLabel();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.groupBoxExtStellwerk1GUID = new System.Windows.Forms.GroupBox();
            this.linkLabelExtStellwerk1GUID = new System.Windows.Forms.LinkLabel();
            this.textBoxExtStellwerk1GUID = new System.Windows.Forms.TextBox();
            this.groupBoxGleisfreimeldung = new System.Windows.Forms.GroupBox();
            this.linkLabelGleisfreimeldung = new System.Windows.Forms.LinkLabel();
            this.listBoxGleisfreimeldung = new System.Windows.Forms.ListBox();
            this.groupBoxStellbefehl = new System.Windows.Forms.GroupBox();
            this.linkLabelStellbefehl = new System.Windows.Forms.LinkLabel();
            this.textBoxStellbefehl = new System.Windows.Forms.TextBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.groupBoxExtErlaubnisGrp2ID = new System.Windows.Forms.GroupBox();
            this.linkLabelExtErlaubnisGrp2ID = new System.Windows.Forms.LinkLabel();
            this.textBoxExtErlaubnisGrp2ID = new System.Windows.Forms.TextBox();
            this.groupBoxExtStellwerk2GUID = new System.Windows.Forms.GroupBox();
            this.linkLabelExtStellwerk2GUID = new System.Windows.Forms.LinkLabel();
            this.textBoxExtStellwerk2GUID = new System.Windows.Forms.TextBox();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.radioButtonStreckenBlock = new System.Windows.Forms.RadioButton();
            this.groupBoxBahnhofsblock = new System.Windows.Forms.GroupBox();
            this.radioButtonBhfBlock = new System.Windows.Forms.RadioButton();
            this.linkLabelBhfBlock = new System.Windows.Forms.LinkLabel();
            this.groupBoxOwnDrivePermission = new System.Windows.Forms.GroupBox();
            this.linkLabelOwnDrivePermission = new System.Windows.Forms.LinkLabel();
            this.radioButtonRichtung2 = new System.Windows.Forms.RadioButton();
            this.radioButtonRichtung1 = new System.Windows.Forms.RadioButton();
            this.groupBoxSignalgruppe.SuspendLayout();
            this.groupBoxExtErlaubnisGrp1ID.SuspendLayout();
            this.groupBoxName.SuspendLayout();
            this.groupBoxExtStellwerk1GUID.SuspendLayout();
            this.groupBoxGleisfreimeldung.SuspendLayout();
            this.groupBoxStellbefehl.SuspendLayout();
            this.groupBoxExtErlaubnisGrp2ID.SuspendLayout();
            this.groupBoxExtStellwerk2GUID.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBoxBahnhofsblock.SuspendLayout();
            this.groupBoxOwnDrivePermission.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxSignalgruppe
            // 
            this.groupBoxSignalgruppe.Controls.Add(this.linkLabelSignalgruppe);
            this.groupBoxSignalgruppe.Controls.Add(this.listBoxSignalgruppe);
            this.groupBoxSignalgruppe.Location = new System.Drawing.Point(3, 48);
            this.groupBoxSignalgruppe.Name = "groupBoxSignalgruppe";
            this.groupBoxSignalgruppe.Size = new System.Drawing.Size(321, 114);
            this.groupBoxSignalgruppe.TabIndex = 17;
            this.groupBoxSignalgruppe.TabStop = false;
            this.groupBoxSignalgruppe.Text = "Signalhalt Prüfung bei Erl-Wechsel (mehrf. Auswahl)";
            // 
            // linkLabelSignalgruppe
            // 
            this.linkLabelSignalgruppe.AutoSize = true;
            this.linkLabelSignalgruppe.Location = new System.Drawing.Point(270, 49);
            this.linkLabelSignalgruppe.Name = "linkLabelSignalgruppe";
            this.linkLabelSignalgruppe.Size = new System.Drawing.Size(36, 13);
            this.linkLabelSignalgruppe.TabIndex = 1;
            this.linkLabelSignalgruppe.TabStop = true;
            this.linkLabelSignalgruppe.Text = "Signal";
            this.linkLabelSignalgruppe.Click += new System.EventHandler(this.linkLabelSignalgruppe_Click);
            // 
            // listBoxSignalgruppe
            // 
            this.errorProvider.SetError(this.listBoxSignalgruppe, "Auswahl fehlt");
            this.listBoxSignalgruppe.FormattingEnabled = true;
            this.listBoxSignalgruppe.HorizontalScrollbar = true;
            this.listBoxSignalgruppe.Location = new System.Drawing.Point(5, 19);
            this.listBoxSignalgruppe.Name = "listBoxSignalgruppe";
            this.listBoxSignalgruppe.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.listBoxSignalgruppe.Size = new System.Drawing.Size(238, 82);
            this.listBoxSignalgruppe.TabIndex = 0;
            this.listBoxSignalgruppe.SelectedValueChanged += new System.EventHandler(this.listBoxSignalgruppe_SelectedValueChanged);
            // 
            // groupBoxExtErlaubnisGrp1ID
            // 
            this.groupBoxExtErlaubnisGrp1ID.Controls.Add(this.linkLabelExtErlaubnisGrp1ID);
            this.groupBoxExtErlaubnisGrp1ID.Controls.Add(this.textBoxExtErlaubnisGrp1ID);
            this.groupBoxExtErlaubnisGrp1ID.Location = new System.Drawing.Point(3, 164);
            this.groupBoxExtErlaubnisGrp1ID.Name = "groupBoxExtErlaubnisGrp1ID";
            this.groupBoxExtErlaubnisGrp1ID.Size = new System.Drawing.Size(200, 45);
            this.groupBoxExtErlaubnisGrp1ID.TabIndex = 14;
            this.groupBoxExtErlaubnisGrp1ID.TabStop = false;
            this.groupBoxExtErlaubnisGrp1ID.Text = "Externe Erlaubnis1 GruppenID";
            // 
            // linkLabelExtErlaubnisGrp1ID
            // 
            this.linkLabelExtErlaubnisGrp1ID.AutoSize = true;
            this.linkLabelExtErlaubnisGrp1ID.Location = new System.Drawing.Point(97, 22);
            this.linkLabelExtErlaubnisGrp1ID.Name = "linkLabelExtErlaubnisGrp1ID";
            this.linkLabelExtErlaubnisGrp1ID.Size = new System.Drawing.Size(93, 13);
            this.linkLabelExtErlaubnisGrp1ID.TabIndex = 1;
            this.linkLabelExtErlaubnisGrp1ID.TabStop = true;
            this.linkLabelExtErlaubnisGrp1ID.Text = "ExtErlaubnisGrpID";
            this.linkLabelExtErlaubnisGrp1ID.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelExtErlaubnisGrp1ID_LinkClicked);
            // 
            // textBoxExtErlaubnisGrp1ID
            // 
            this.textBoxExtErlaubnisGrp1ID.AcceptsReturn = true;
            this.textBoxExtErlaubnisGrp1ID.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.errorProvider.SetError(this.textBoxExtErlaubnisGrp1ID, "Eingabewert fehlt");
            this.textBoxExtErlaubnisGrp1ID.Location = new System.Drawing.Point(6, 19);
            this.textBoxExtErlaubnisGrp1ID.Name = "textBoxExtErlaubnisGrp1ID";
            this.textBoxExtErlaubnisGrp1ID.Size = new System.Drawing.Size(48, 20);
            this.textBoxExtErlaubnisGrp1ID.TabIndex = 0;
            this.textBoxExtErlaubnisGrp1ID.TextChanged += new System.EventHandler(this.textBoxExtErlaubnisGrp1ID_TextChanged);
            this.textBoxExtErlaubnisGrp1ID.Validating += new System.ComponentModel.CancelEventHandler(this.ValidatingEditfelderGr);
            // 
            // groupBoxName
            // 
            this.groupBoxName.Controls.Add(this.linkLabelName);
            this.groupBoxName.Controls.Add(this.textBoxName);
            this.groupBoxName.Location = new System.Drawing.Point(3, 3);
            this.groupBoxName.Name = "groupBoxName";
            this.groupBoxName.Size = new System.Drawing.Size(144, 45);
            this.groupBoxName.TabIndex = 13;
            this.groupBoxName.TabStop = false;
            this.groupBoxName.Text = "Name";
            // 
            // linkLabelName
            // 
            this.linkLabelName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.linkLabelName.AutoSize = true;
            this.linkLabelName.Location = new System.Drawing.Point(100, 23);
            this.linkLabelName.Name = "linkLabelName";
            this.linkLabelName.Size = new System.Drawing.Size(35, 13);
            this.linkLabelName.TabIndex = 1;
            this.linkLabelName.TabStop = true;
            this.linkLabelName.Text = "Name";
            this.linkLabelName.Click += new System.EventHandler(this.linkLabelName_Click);
            // 
            // textBoxName
            // 
            this.textBoxName.AcceptsReturn = true;
            this.textBoxName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.errorProvider.SetError(this.textBoxName, "Eingabewert fehlt");
            this.textBoxName.Location = new System.Drawing.Point(6, 20);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(70, 20);
            this.textBoxName.TabIndex = 0;
            this.textBoxName.TextChanged += new System.EventHandler(this.textBoxName_TextChanged);
            this.textBoxName.Validating += new System.ComponentModel.CancelEventHandler(this.ValidatingEditfelder);
            // 
            // groupBoxExtStellwerk1GUID
            // 
            this.groupBoxExtStellwerk1GUID.Controls.Add(this.linkLabelExtStellwerk1GUID);
            this.groupBoxExtStellwerk1GUID.Controls.Add(this.textBoxExtStellwerk1GUID);
            this.groupBoxExtStellwerk1GUID.Location = new System.Drawing.Point(209, 164);
            this.groupBoxExtStellwerk1GUID.Name = "groupBoxExtStellwerk1GUID";
            this.groupBoxExtStellwerk1GUID.Size = new System.Drawing.Size(321, 45);
            this.groupBoxExtStellwerk1GUID.TabIndex = 15;
            this.groupBoxExtStellwerk1GUID.TabStop = false;
            this.groupBoxExtStellwerk1GUID.Text = "Ext. Stellwerk1 12345678-1234-1234-1234-123456789ABC";
            // 
            // linkLabelExtStellwerk1GUID
            // 
            this.linkLabelExtStellwerk1GUID.AutoSize = true;
            this.linkLabelExtStellwerk1GUID.Location = new System.Drawing.Point(276, 22);
            this.linkLabelExtStellwerk1GUID.Name = "linkLabelExtStellwerk1GUID";
            this.linkLabelExtStellwerk1GUID.Size = new System.Drawing.Size(40, 13);
            this.linkLabelExtStellwerk1GUID.TabIndex = 1;
            this.linkLabelExtStellwerk1GUID.TabStop = true;
            this.linkLabelExtStellwerk1GUID.Text = "ExtStw";
            this.linkLabelExtStellwerk1GUID.Click += new System.EventHandler(this.linkLabelExtStellwerk1GUID_Click);
            // 
            // textBoxExtStellwerk1GUID
            // 
            this.textBoxExtStellwerk1GUID.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.errorProvider.SetError(this.textBoxExtStellwerk1GUID, "Eingabewert fehlt");
            this.textBoxExtStellwerk1GUID.Location = new System.Drawing.Point(6, 19);
            this.textBoxExtStellwerk1GUID.Name = "textBoxExtStellwerk1GUID";
            this.textBoxExtStellwerk1GUID.Size = new System.Drawing.Size(255, 20);
            this.textBoxExtStellwerk1GUID.TabIndex = 0;
            this.textBoxExtStellwerk1GUID.Text = "XXXXXXXX-XXXX-XXXX-XXXX-XXXXXXXXXXXX";
            this.textBoxExtStellwerk1GUID.TextChanged += new System.EventHandler(this.textBoxExtStellwerk1GUID_TextChanged);
            this.textBoxExtStellwerk1GUID.Validating += new System.ComponentModel.CancelEventHandler(this.ValidatingGuiDfelder);
            // 
            // groupBoxGleisfreimeldung
            // 
            this.groupBoxGleisfreimeldung.Controls.Add(this.linkLabelGleisfreimeldung);
            this.groupBoxGleisfreimeldung.Controls.Add(this.listBoxGleisfreimeldung);
            this.groupBoxGleisfreimeldung.Location = new System.Drawing.Point(330, 48);
            this.groupBoxGleisfreimeldung.Name = "groupBoxGleisfreimeldung";
            this.groupBoxGleisfreimeldung.Size = new System.Drawing.Size(200, 114);
            this.groupBoxGleisfreimeldung.TabIndex = 18;
            this.groupBoxGleisfreimeldung.TabStop = false;
            this.groupBoxGleisfreimeldung.Text = "Gleisfreimeldung (mehrf. Auswahl)";
            // 
            // linkLabelGleisfreimeldung
            // 
            this.linkLabelGleisfreimeldung.AutoSize = true;
            this.linkLabelGleisfreimeldung.Location = new System.Drawing.Point(165, 53);
            this.linkLabelGleisfreimeldung.Name = "linkLabelGleisfreimeldung";
            this.linkLabelGleisfreimeldung.Size = new System.Drawing.Size(30, 13);
            this.linkLabelGleisfreimeldung.TabIndex = 1;
            this.linkLabelGleisfreimeldung.TabStop = true;
            this.linkLabelGleisfreimeldung.Text = "GFM";
            this.linkLabelGleisfreimeldung.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelGleisfreimeldung_LinkClicked);
            // 
            // listBoxGleisfreimeldung
            // 
            this.errorProvider.SetError(this.listBoxGleisfreimeldung, "Auswahl fehlt");
            this.listBoxGleisfreimeldung.FormattingEnabled = true;
            this.listBoxGleisfreimeldung.HorizontalScrollbar = true;
            this.listBoxGleisfreimeldung.Location = new System.Drawing.Point(5, 19);
            this.listBoxGleisfreimeldung.Name = "listBoxGleisfreimeldung";
            this.listBoxGleisfreimeldung.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.listBoxGleisfreimeldung.Size = new System.Drawing.Size(140, 82);
            this.listBoxGleisfreimeldung.TabIndex = 0;
            this.listBoxGleisfreimeldung.SelectedValueChanged += new System.EventHandler(this.listBoxGleisfreimeldung_SelectedValueChanged);
            // 
            // groupBoxStellbefehl
            // 
            this.groupBoxStellbefehl.Controls.Add(this.linkLabelStellbefehl);
            this.groupBoxStellbefehl.Controls.Add(this.textBoxStellbefehl);
            this.groupBoxStellbefehl.Location = new System.Drawing.Point(153, 3);
            this.groupBoxStellbefehl.Name = "groupBoxStellbefehl";
            this.groupBoxStellbefehl.Size = new System.Drawing.Size(171, 45);
            this.groupBoxStellbefehl.TabIndex = 16;
            this.groupBoxStellbefehl.TabStop = false;
            this.groupBoxStellbefehl.Text = "Stellbefehl";
            // 
            // linkLabelStellbefehl
            // 
            this.linkLabelStellbefehl.AutoSize = true;
            this.linkLabelStellbefehl.Location = new System.Drawing.Point(104, 23);
            this.linkLabelStellbefehl.Name = "linkLabelStellbefehl";
            this.linkLabelStellbefehl.Size = new System.Drawing.Size(56, 13);
            this.linkLabelStellbefehl.TabIndex = 1;
            this.linkLabelStellbefehl.TabStop = true;
            this.linkLabelStellbefehl.Text = "Stellbefehl";
            this.linkLabelStellbefehl.Click += new System.EventHandler(this.linkLabelStellbefehl_Click);
            // 
            // textBoxStellbefehl
            // 
            this.textBoxStellbefehl.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.errorProvider.SetError(this.textBoxStellbefehl, "Eingabewert fehlt");
            this.textBoxStellbefehl.Location = new System.Drawing.Point(6, 20);
            this.textBoxStellbefehl.Name = "textBoxStellbefehl";
            this.textBoxStellbefehl.Size = new System.Drawing.Size(70, 20);
            this.textBoxStellbefehl.TabIndex = 0;
            this.textBoxStellbefehl.TextChanged += new System.EventHandler(this.textBoxStellbefehl_TextChanged);
            this.textBoxStellbefehl.Validating += new System.ComponentModel.CancelEventHandler(this.ValidatingEditfelderGr);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.BackColor = System.Drawing.SystemColors.Control;
            this.buttonCancel.Location = new System.Drawing.Point(621, 41);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(94, 23);
            this.buttonCancel.TabIndex = 20;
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
            this.buttonApply.TabIndex = 19;
            this.buttonApply.Text = "Übernehmen";
            this.buttonApply.UseVisualStyleBackColor = false;
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // groupBoxExtErlaubnisGrp2ID
            // 
            this.groupBoxExtErlaubnisGrp2ID.Controls.Add(this.linkLabelExtErlaubnisGrp2ID);
            this.groupBoxExtErlaubnisGrp2ID.Controls.Add(this.textBoxExtErlaubnisGrp2ID);
            this.groupBoxExtErlaubnisGrp2ID.Location = new System.Drawing.Point(3, 215);
            this.groupBoxExtErlaubnisGrp2ID.Name = "groupBoxExtErlaubnisGrp2ID";
            this.groupBoxExtErlaubnisGrp2ID.Size = new System.Drawing.Size(200, 45);
            this.groupBoxExtErlaubnisGrp2ID.TabIndex = 21;
            this.groupBoxExtErlaubnisGrp2ID.TabStop = false;
            this.groupBoxExtErlaubnisGrp2ID.Text = "Externe Erlaubnis2 GruppenID";
            // 
            // linkLabelExtErlaubnisGrp2ID
            // 
            this.linkLabelExtErlaubnisGrp2ID.AutoSize = true;
            this.linkLabelExtErlaubnisGrp2ID.Location = new System.Drawing.Point(97, 22);
            this.linkLabelExtErlaubnisGrp2ID.Name = "linkLabelExtErlaubnisGrp2ID";
            this.linkLabelExtErlaubnisGrp2ID.Size = new System.Drawing.Size(93, 13);
            this.linkLabelExtErlaubnisGrp2ID.TabIndex = 1;
            this.linkLabelExtErlaubnisGrp2ID.TabStop = true;
            this.linkLabelExtErlaubnisGrp2ID.Text = "ExtErlaubnisGrpID";
            this.linkLabelExtErlaubnisGrp2ID.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelExtFahrstrGrp2ID_LinkClicked);
            // 
            // textBoxExtErlaubnisGrp2ID
            // 
            this.textBoxExtErlaubnisGrp2ID.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBoxExtErlaubnisGrp2ID.Location = new System.Drawing.Point(6, 19);
            this.textBoxExtErlaubnisGrp2ID.Name = "textBoxExtErlaubnisGrp2ID";
            this.textBoxExtErlaubnisGrp2ID.Size = new System.Drawing.Size(48, 20);
            this.textBoxExtErlaubnisGrp2ID.TabIndex = 0;
            this.textBoxExtErlaubnisGrp2ID.TextChanged += new System.EventHandler(this.textBoxExtErlaubnisGrp2ID_TextChanged);
            this.textBoxExtErlaubnisGrp2ID.Validating += new System.ComponentModel.CancelEventHandler(this.ValidatingEditfelderGr);
            // 
            // groupBoxExtStellwerk2GUID
            // 
            this.groupBoxExtStellwerk2GUID.Controls.Add(this.linkLabelExtStellwerk2GUID);
            this.groupBoxExtStellwerk2GUID.Controls.Add(this.textBoxExtStellwerk2GUID);
            this.groupBoxExtStellwerk2GUID.Location = new System.Drawing.Point(209, 215);
            this.groupBoxExtStellwerk2GUID.Name = "groupBoxExtStellwerk2GUID";
            this.groupBoxExtStellwerk2GUID.Size = new System.Drawing.Size(321, 45);
            this.groupBoxExtStellwerk2GUID.TabIndex = 22;
            this.groupBoxExtStellwerk2GUID.TabStop = false;
            this.groupBoxExtStellwerk2GUID.Text = "Ext. Stellwerk2 12345678-1234-1234-1234-123456789ABC";
            // 
            // linkLabelExtStellwerk2GUID
            // 
            this.linkLabelExtStellwerk2GUID.AutoSize = true;
            this.linkLabelExtStellwerk2GUID.Location = new System.Drawing.Point(276, 22);
            this.linkLabelExtStellwerk2GUID.Name = "linkLabelExtStellwerk2GUID";
            this.linkLabelExtStellwerk2GUID.Size = new System.Drawing.Size(40, 13);
            this.linkLabelExtStellwerk2GUID.TabIndex = 1;
            this.linkLabelExtStellwerk2GUID.TabStop = true;
            this.linkLabelExtStellwerk2GUID.Text = "ExtStw";
            this.linkLabelExtStellwerk2GUID.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelExtStellwerk2GUID_LinkClicked);
            // 
            // textBoxExtStellwerk2GUID
            // 
            this.textBoxExtStellwerk2GUID.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBoxExtStellwerk2GUID.Location = new System.Drawing.Point(6, 19);
            this.textBoxExtStellwerk2GUID.Name = "textBoxExtStellwerk2GUID";
            this.textBoxExtStellwerk2GUID.Size = new System.Drawing.Size(255, 20);
            this.textBoxExtStellwerk2GUID.TabIndex = 0;
            this.textBoxExtStellwerk2GUID.Text = "XXXXXXXX-XXXX-XXXX-XXXX-XXXXXXXXXXXX";
            this.textBoxExtStellwerk2GUID.TextChanged += new System.EventHandler(this.textBoxExtStellwerk2GUID_TextChanged);
            this.textBoxExtStellwerk2GUID.Validating += new System.ComponentModel.CancelEventHandler(this.ValidatingGuiDfelder);
            // 
            // errorProvider
            // 
            this.errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider.ContainerControl = this;
            // 
            // radioButtonStreckenBlock
            // 
            this.radioButtonStreckenBlock.AutoSize = true;
            this.radioButtonStreckenBlock.Location = new System.Drawing.Point(84, 18);
            this.radioButtonStreckenBlock.Name = "radioButtonStreckenBlock";
            this.radioButtonStreckenBlock.Size = new System.Drawing.Size(98, 17);
            this.radioButtonStreckenBlock.TabIndex = 3;
            this.radioButtonStreckenBlock.TabStop = true;
            this.radioButtonStreckenBlock.Text = "Strecken Block";
            this.radioButtonStreckenBlock.UseVisualStyleBackColor = true;
            this.radioButtonStreckenBlock.CheckedChanged += new System.EventHandler(this.radioButtonStreckenBlock_CheckedChanged);
            // 
            // groupBoxBahnhofsblock
            // 
            this.groupBoxBahnhofsblock.Controls.Add(this.radioButtonStreckenBlock);
            this.groupBoxBahnhofsblock.Controls.Add(this.radioButtonBhfBlock);
            this.groupBoxBahnhofsblock.Controls.Add(this.linkLabelBhfBlock);
            this.groupBoxBahnhofsblock.Location = new System.Drawing.Point(330, 3);
            this.groupBoxBahnhofsblock.Name = "groupBoxBahnhofsblock";
            this.groupBoxBahnhofsblock.Size = new System.Drawing.Size(272, 45);
            this.groupBoxBahnhofsblock.TabIndex = 16;
            this.groupBoxBahnhofsblock.TabStop = false;
            this.groupBoxBahnhofsblock.Text = "Verwendung";
            // 
            // radioButtonBhfBlock
            // 
            this.radioButtonBhfBlock.AutoSize = true;
            this.radioButtonBhfBlock.Location = new System.Drawing.Point(7, 18);
            this.radioButtonBhfBlock.Name = "radioButtonBhfBlock";
            this.radioButtonBhfBlock.Size = new System.Drawing.Size(71, 17);
            this.radioButtonBhfBlock.TabIndex = 2;
            this.radioButtonBhfBlock.TabStop = true;
            this.radioButtonBhfBlock.Text = "Bhf Block";
            this.radioButtonBhfBlock.UseVisualStyleBackColor = true;
            this.radioButtonBhfBlock.CheckedChanged += new System.EventHandler(this.radioButtonBhfBlock_CheckedChanged);
            // 
            // linkLabelBhfBlock
            // 
            this.linkLabelBhfBlock.AutoSize = true;
            this.linkLabelBhfBlock.Location = new System.Drawing.Point(197, 20);
            this.linkLabelBhfBlock.Name = "linkLabelBhfBlock";
            this.linkLabelBhfBlock.Size = new System.Drawing.Size(69, 13);
            this.linkLabelBhfBlock.TabIndex = 1;
            this.linkLabelBhfBlock.TabStop = true;
            this.linkLabelBhfBlock.Text = "Blocktechnik";
            this.linkLabelBhfBlock.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelBhfBlock_LinkClicked);
            // 
            // groupBoxOwnDrivePermission
            // 
            this.groupBoxOwnDrivePermission.Controls.Add(this.linkLabelOwnDrivePermission);
            this.groupBoxOwnDrivePermission.Controls.Add(this.radioButtonRichtung2);
            this.groupBoxOwnDrivePermission.Controls.Add(this.radioButtonRichtung1);
            this.groupBoxOwnDrivePermission.Location = new System.Drawing.Point(4, 267);
            this.groupBoxOwnDrivePermission.Name = "groupBoxOwnDrivePermission";
            this.groupBoxOwnDrivePermission.Size = new System.Drawing.Size(199, 73);
            this.groupBoxOwnDrivePermission.TabIndex = 23;
            this.groupBoxOwnDrivePermission.TabStop = false;
            this.groupBoxOwnDrivePermission.Text = "Eigene Fahr-Erlaubnis bei";
            // 
            // linkLabelOwnDrivePermission
            // 
            this.linkLabelOwnDrivePermission.AutoSize = true;
            this.linkLabelOwnDrivePermission.Location = new System.Drawing.Point(118, 34);
            this.linkLabelOwnDrivePermission.Name = "linkLabelOwnDrivePermission";
            this.linkLabelOwnDrivePermission.Size = new System.Drawing.Size(71, 13);
            this.linkLabelOwnDrivePermission.TabIndex = 2;
            this.linkLabelOwnDrivePermission.TabStop = true;
            this.linkLabelOwnDrivePermission.Text = "FahrErlaubnis";
            this.linkLabelOwnDrivePermission.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelOwnDrivePermission_LinkClicked);
            // 
            // radioButtonRichtung2
            // 
            this.radioButtonRichtung2.AutoSize = true;
            this.radioButtonRichtung2.Location = new System.Drawing.Point(7, 44);
            this.radioButtonRichtung2.Name = "radioButtonRichtung2";
            this.radioButtonRichtung2.Size = new System.Drawing.Size(77, 17);
            this.radioButtonRichtung2.TabIndex = 1;
            this.radioButtonRichtung2.TabStop = true;
            this.radioButtonRichtung2.Text = "Richtung 2";
            this.radioButtonRichtung2.UseVisualStyleBackColor = true;
            this.radioButtonRichtung2.CheckedChanged += new System.EventHandler(this.radioButtonRichtung2_CheckedChanged);
            // 
            // radioButtonRichtung1
            // 
            this.radioButtonRichtung1.AutoSize = true;
            this.radioButtonRichtung1.Location = new System.Drawing.Point(7, 20);
            this.radioButtonRichtung1.Name = "radioButtonRichtung1";
            this.radioButtonRichtung1.Size = new System.Drawing.Size(77, 17);
            this.radioButtonRichtung1.TabIndex = 0;
            this.radioButtonRichtung1.TabStop = true;
            this.radioButtonRichtung1.Text = "Richtung 1";
            this.radioButtonRichtung1.UseVisualStyleBackColor = true;
            this.radioButtonRichtung1.CheckedChanged += new System.EventHandler(this.radioButtonRichtung1_CheckedChanged);
            // 
            // Erlaubnisgruppe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.groupBoxOwnDrivePermission);
            this.Controls.Add(this.groupBoxExtErlaubnisGrp2ID);
            this.Controls.Add(this.groupBoxExtStellwerk2GUID);
            this.Controls.Add(this.groupBoxSignalgruppe);
            this.Controls.Add(this.groupBoxExtErlaubnisGrp1ID);
            this.Controls.Add(this.groupBoxName);
            this.Controls.Add(this.groupBoxExtStellwerk1GUID);
            this.Controls.Add(this.groupBoxGleisfreimeldung);
            this.Controls.Add(this.groupBoxBahnhofsblock);
            this.Controls.Add(this.groupBoxStellbefehl);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonApply);
            this.Name = "Erlaubnisgruppe";
            this.Size = new System.Drawing.Size(729, 385);
            this.groupBoxSignalgruppe.ResumeLayout(false);
            this.groupBoxSignalgruppe.PerformLayout();
            this.groupBoxExtErlaubnisGrp1ID.ResumeLayout(false);
            this.groupBoxExtErlaubnisGrp1ID.PerformLayout();
            this.groupBoxName.ResumeLayout(false);
            this.groupBoxName.PerformLayout();
            this.groupBoxExtStellwerk1GUID.ResumeLayout(false);
            this.groupBoxExtStellwerk1GUID.PerformLayout();
            this.groupBoxGleisfreimeldung.ResumeLayout(false);
            this.groupBoxGleisfreimeldung.PerformLayout();
            this.groupBoxStellbefehl.ResumeLayout(false);
            this.groupBoxStellbefehl.PerformLayout();
            this.groupBoxExtErlaubnisGrp2ID.ResumeLayout(false);
            this.groupBoxExtErlaubnisGrp2ID.PerformLayout();
            this.groupBoxExtStellwerk2GUID.ResumeLayout(false);
            this.groupBoxExtStellwerk2GUID.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBoxBahnhofsblock.ResumeLayout(false);
            this.groupBoxBahnhofsblock.PerformLayout();
            this.groupBoxOwnDrivePermission.ResumeLayout(false);
            this.groupBoxOwnDrivePermission.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private int m_nVhGfmIndex = -1;
        private int m_nVhSignalIndex = -1;
        private System.Windows.Forms.GroupBox groupBoxSignalgruppe;
        private System.Windows.Forms.LinkLabel linkLabelSignalgruppe;
        private System.Windows.Forms.ListBox listBoxSignalgruppe;
        private System.Windows.Forms.GroupBox groupBoxExtErlaubnisGrp1ID;
        private System.Windows.Forms.LinkLabel linkLabelExtErlaubnisGrp1ID;
        private System.Windows.Forms.TextBox textBoxExtErlaubnisGrp1ID;
        private System.Windows.Forms.GroupBox groupBoxName;
        private System.Windows.Forms.LinkLabel linkLabelName;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.GroupBox groupBoxExtStellwerk1GUID;
        private System.Windows.Forms.LinkLabel linkLabelExtStellwerk1GUID;
        private System.Windows.Forms.TextBox textBoxExtStellwerk1GUID;
        private System.Windows.Forms.GroupBox groupBoxGleisfreimeldung;
        private System.Windows.Forms.LinkLabel linkLabelGleisfreimeldung;
        private System.Windows.Forms.ListBox listBoxGleisfreimeldung;
        private System.Windows.Forms.GroupBox groupBoxStellbefehl;
        private System.Windows.Forms.LinkLabel linkLabelStellbefehl;
        private System.Windows.Forms.TextBox textBoxStellbefehl;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.GroupBox groupBoxExtErlaubnisGrp2ID;
        private System.Windows.Forms.LinkLabel linkLabelExtErlaubnisGrp2ID;
        private System.Windows.Forms.TextBox textBoxExtErlaubnisGrp2ID;
        private System.Windows.Forms.GroupBox groupBoxExtStellwerk2GUID;
        private System.Windows.Forms.LinkLabel linkLabelExtStellwerk2GUID;
        private System.Windows.Forms.TextBox textBoxExtStellwerk2GUID;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.GroupBox groupBoxBahnhofsblock;
        private System.Windows.Forms.RadioButton radioButtonStreckenBlock;
        private System.Windows.Forms.RadioButton radioButtonBhfBlock;
        private System.Windows.Forms.LinkLabel linkLabelBhfBlock;
        private System.Windows.Forms.GroupBox groupBoxOwnDrivePermission;
        private System.Windows.Forms.LinkLabel linkLabelOwnDrivePermission;
        private System.Windows.Forms.RadioButton radioButtonRichtung2;
        private System.Windows.Forms.RadioButton radioButtonRichtung1;
    }
}
