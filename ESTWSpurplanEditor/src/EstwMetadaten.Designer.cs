namespace ESTWSpurplanEditor
{
    partial class EstwMetadaten
    {
        private System.ComponentModel.IContainer components = null;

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
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.textBoxStellbefehl = new System.Windows.Forms.TextBox();
            this.textBoxKurzbezeichnung = new System.Windows.Forms.TextBox();
            this.textBoxStellwerkGUID = new System.Windows.Forms.TextBox();
            this.groupBoxName = new System.Windows.Forms.GroupBox();
            this.linkLabelName = new System.Windows.Forms.LinkLabel();
            this.groupBoxStellwerkGUID = new System.Windows.Forms.GroupBox();
            this.groupBoxStellbefehl = new System.Windows.Forms.GroupBox();
            this.linkLabelStellbefehl = new System.Windows.Forms.LinkLabel();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.groupBoxESTWSimulation = new System.Windows.Forms.GroupBox();
            this.checkBoxESTWSimulation = new System.Windows.Forms.CheckBox();
            this.linkLabelESTWSimulation = new System.Windows.Forms.LinkLabel();
            this.groupBoxKurzbezeichnung = new System.Windows.Forms.GroupBox();
            this.linkLabelKurzbezeichnung = new System.Windows.Forms.LinkLabel();
            this.groupBoxZuglenkung = new System.Windows.Forms.GroupBox();
            this.checkBoxZuglenkung = new System.Windows.Forms.CheckBox();
            this.linkLabelZuglenkung = new System.Windows.Forms.LinkLabel();
            this.groupBoxSelbststellbetrieb = new System.Windows.Forms.GroupBox();
            this.checkBoxSelbststellbetrieb = new System.Windows.Forms.CheckBox();
            this.linkLabelSelbststellbetrieb = new System.Windows.Forms.LinkLabel();
            this.groupBoxOberleitungExist = new System.Windows.Forms.GroupBox();
            this.checkBoxOberleitungExist = new System.Windows.Forms.CheckBox();
            this.linkLabelOberleitungExist = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBoxName.SuspendLayout();
            this.groupBoxStellwerkGUID.SuspendLayout();
            this.groupBoxStellbefehl.SuspendLayout();
            this.groupBoxESTWSimulation.SuspendLayout();
            this.groupBoxKurzbezeichnung.SuspendLayout();
            this.groupBoxZuglenkung.SuspendLayout();
            this.groupBoxSelbststellbetrieb.SuspendLayout();
            this.groupBoxOberleitungExist.SuspendLayout();
            this.SuspendLayout();
            // 
            // errorProvider
            // 
            this.errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider.ContainerControl = this;
            // 
            // textBoxName
            // 
            this.textBoxName.AcceptsReturn = true;
            this.errorProvider.SetError(this.textBoxName, "Eingabewert fehlt");
            this.textBoxName.Location = new System.Drawing.Point(6, 20);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(198, 20);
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
            this.textBoxStellbefehl.Size = new System.Drawing.Size(40, 20);
            this.textBoxStellbefehl.TabIndex = 0;
            this.textBoxStellbefehl.TextChanged += new System.EventHandler(this.textBoxStellbefehl_TextChanged);
            this.textBoxStellbefehl.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxStellbefehl_Validating);
            // 
            // textBoxKurzbezeichnung
            // 
            this.textBoxKurzbezeichnung.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.errorProvider.SetError(this.textBoxKurzbezeichnung, "Eingabewert fehlt");
            this.textBoxKurzbezeichnung.Location = new System.Drawing.Point(6, 20);
            this.textBoxKurzbezeichnung.Name = "textBoxKurzbezeichnung";
            this.textBoxKurzbezeichnung.Size = new System.Drawing.Size(50, 20);
            this.textBoxKurzbezeichnung.TabIndex = 0;
            this.textBoxKurzbezeichnung.TextChanged += new System.EventHandler(this.textBoxKurzbezeichnung_TextChanged);
            this.textBoxKurzbezeichnung.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxKurzbezeichnung_Validating);
            // 
            // textBoxStellwerkGUID
            // 
            this.textBoxStellwerkGUID.Location = new System.Drawing.Point(6, 19);
            this.textBoxStellwerkGUID.Name = "textBoxStellwerkGUID";
            this.textBoxStellwerkGUID.ReadOnly = true;
            this.textBoxStellwerkGUID.Size = new System.Drawing.Size(332, 20);
            this.textBoxStellwerkGUID.TabIndex = 0;
            this.textBoxStellwerkGUID.Text = "XXXXXXXX-XXXX-XXXX-XXXX-XXXXXXXXXXXX";
            // 
            // groupBoxName
            // 
            this.groupBoxName.Controls.Add(this.linkLabelName);
            this.groupBoxName.Controls.Add(this.textBoxName);
            this.groupBoxName.Location = new System.Drawing.Point(3, 3);
            this.groupBoxName.Name = "groupBoxName";
            this.groupBoxName.Size = new System.Drawing.Size(264, 45);
            this.groupBoxName.TabIndex = 21;
            this.groupBoxName.TabStop = false;
            this.groupBoxName.Text = "Name";
            // 
            // linkLabelName
            // 
            this.linkLabelName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.linkLabelName.AutoSize = true;
            this.linkLabelName.Location = new System.Drawing.Point(223, 23);
            this.linkLabelName.Name = "linkLabelName";
            this.linkLabelName.Size = new System.Drawing.Size(35, 13);
            this.linkLabelName.TabIndex = 1;
            this.linkLabelName.TabStop = true;
            this.linkLabelName.Text = "Name";
            this.linkLabelName.Click += new System.EventHandler(this.linkLabelName_Click);
            // 
            // groupBoxStellwerkGUID
            // 
            this.groupBoxStellwerkGUID.Controls.Add(this.textBoxStellwerkGUID);
            this.groupBoxStellwerkGUID.Location = new System.Drawing.Point(3, 54);
            this.groupBoxStellwerkGUID.Name = "groupBoxStellwerkGUID";
            this.groupBoxStellwerkGUID.Size = new System.Drawing.Size(416, 45);
            this.groupBoxStellwerkGUID.TabIndex = 23;
            this.groupBoxStellwerkGUID.TabStop = false;
            this.groupBoxStellwerkGUID.Text = "Eigene Stellwerks-ID 12345678-1234-1234-1234-123456789ABC";
            // 
            // groupBoxStellbefehl
            // 
            this.groupBoxStellbefehl.Controls.Add(this.linkLabelStellbefehl);
            this.groupBoxStellbefehl.Controls.Add(this.textBoxStellbefehl);
            this.groupBoxStellbefehl.Location = new System.Drawing.Point(273, 3);
            this.groupBoxStellbefehl.Name = "groupBoxStellbefehl";
            this.groupBoxStellbefehl.Size = new System.Drawing.Size(146, 45);
            this.groupBoxStellbefehl.TabIndex = 24;
            this.groupBoxStellbefehl.TabStop = false;
            this.groupBoxStellbefehl.Text = "Stellbefehl";
            // 
            // linkLabelStellbefehl
            // 
            this.linkLabelStellbefehl.AutoSize = true;
            this.linkLabelStellbefehl.Location = new System.Drawing.Point(71, 23);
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
            this.buttonCancel.TabIndex = 26;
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
            this.buttonApply.TabIndex = 25;
            this.buttonApply.Text = "Übernehmen";
            this.buttonApply.UseVisualStyleBackColor = false;
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // groupBoxESTWSimulation
            // 
            this.groupBoxESTWSimulation.Controls.Add(this.checkBoxESTWSimulation);
            this.groupBoxESTWSimulation.Controls.Add(this.linkLabelESTWSimulation);
            this.groupBoxESTWSimulation.Location = new System.Drawing.Point(425, 54);
            this.groupBoxESTWSimulation.Name = "groupBoxESTWSimulation";
            this.groupBoxESTWSimulation.Size = new System.Drawing.Size(174, 45);
            this.groupBoxESTWSimulation.TabIndex = 27;
            this.groupBoxESTWSimulation.TabStop = false;
            this.groupBoxESTWSimulation.Text = "ESTW Simulation";
            // 
            // checkBoxESTWSimulation
            // 
            this.checkBoxESTWSimulation.AutoSize = true;
            this.checkBoxESTWSimulation.Location = new System.Drawing.Point(7, 20);
            this.checkBoxESTWSimulation.Name = "checkBoxESTWSimulation";
            this.checkBoxESTWSimulation.Size = new System.Drawing.Size(49, 17);
            this.checkBoxESTWSimulation.TabIndex = 0;
            this.checkBoxESTWSimulation.Text = "aktiv";
            this.checkBoxESTWSimulation.UseVisualStyleBackColor = true;
            this.checkBoxESTWSimulation.CheckedChanged += new System.EventHandler(this.checkBoxESTWSimulation_CheckedChanged);
            // 
            // linkLabelESTWSimulation
            // 
            this.linkLabelESTWSimulation.AutoSize = true;
            this.linkLabelESTWSimulation.Location = new System.Drawing.Point(105, 22);
            this.linkLabelESTWSimulation.Name = "linkLabelESTWSimulation";
            this.linkLabelESTWSimulation.Size = new System.Drawing.Size(55, 13);
            this.linkLabelESTWSimulation.TabIndex = 1;
            this.linkLabelESTWSimulation.TabStop = true;
            this.linkLabelESTWSimulation.Text = "Simulation";
            this.linkLabelESTWSimulation.Click += new System.EventHandler(this.linkLabelESTWSimulation_Click);
            // 
            // groupBoxKurzbezeichnung
            // 
            this.groupBoxKurzbezeichnung.Controls.Add(this.linkLabelKurzbezeichnung);
            this.groupBoxKurzbezeichnung.Controls.Add(this.textBoxKurzbezeichnung);
            this.groupBoxKurzbezeichnung.Location = new System.Drawing.Point(425, 3);
            this.groupBoxKurzbezeichnung.Name = "groupBoxKurzbezeichnung";
            this.groupBoxKurzbezeichnung.Size = new System.Drawing.Size(174, 45);
            this.groupBoxKurzbezeichnung.TabIndex = 28;
            this.groupBoxKurzbezeichnung.TabStop = false;
            this.groupBoxKurzbezeichnung.Text = "Kurzbezeichnung";
            // 
            // linkLabelKurzbezeichnung
            // 
            this.linkLabelKurzbezeichnung.AutoSize = true;
            this.linkLabelKurzbezeichnung.Location = new System.Drawing.Point(76, 23);
            this.linkLabelKurzbezeichnung.Name = "linkLabelKurzbezeichnung";
            this.linkLabelKurzbezeichnung.Size = new System.Drawing.Size(89, 13);
            this.linkLabelKurzbezeichnung.TabIndex = 1;
            this.linkLabelKurzbezeichnung.TabStop = true;
            this.linkLabelKurzbezeichnung.Text = "Kurzbezeichnung";
            this.linkLabelKurzbezeichnung.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelKurzbezeichnung_LinkClicked);
            // 
            // groupBoxZuglenkung
            // 
            this.groupBoxZuglenkung.Controls.Add(this.checkBoxZuglenkung);
            this.groupBoxZuglenkung.Controls.Add(this.linkLabelZuglenkung);
            this.groupBoxZuglenkung.Location = new System.Drawing.Point(172, 105);
            this.groupBoxZuglenkung.Name = "groupBoxZuglenkung";
            this.groupBoxZuglenkung.Size = new System.Drawing.Size(163, 45);
            this.groupBoxZuglenkung.TabIndex = 30;
            this.groupBoxZuglenkung.TabStop = false;
            this.groupBoxZuglenkung.Text = "Zuglenkung";
            // 
            // checkBoxZuglenkung
            // 
            this.checkBoxZuglenkung.AutoSize = true;
            this.checkBoxZuglenkung.Location = new System.Drawing.Point(7, 20);
            this.checkBoxZuglenkung.Name = "checkBoxZuglenkung";
            this.checkBoxZuglenkung.Size = new System.Drawing.Size(62, 17);
            this.checkBoxZuglenkung.TabIndex = 0;
            this.checkBoxZuglenkung.Text = "möglich";
            this.checkBoxZuglenkung.UseVisualStyleBackColor = true;
            this.checkBoxZuglenkung.CheckedChanged += new System.EventHandler(this.checkBoxZuglenkung_CheckedChanged);
            // 
            // linkLabelZuglenkung
            // 
            this.linkLabelZuglenkung.AutoSize = true;
            this.linkLabelZuglenkung.Location = new System.Drawing.Point(71, 21);
            this.linkLabelZuglenkung.Name = "linkLabelZuglenkung";
            this.linkLabelZuglenkung.Size = new System.Drawing.Size(64, 13);
            this.linkLabelZuglenkung.TabIndex = 1;
            this.linkLabelZuglenkung.TabStop = true;
            this.linkLabelZuglenkung.Text = "Zuglenkung";
            this.linkLabelZuglenkung.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelZuglenkung_LinkClicked);
            // 
            // groupBoxSelbststellbetrieb
            // 
            this.groupBoxSelbststellbetrieb.Controls.Add(this.checkBoxSelbststellbetrieb);
            this.groupBoxSelbststellbetrieb.Controls.Add(this.linkLabelSelbststellbetrieb);
            this.groupBoxSelbststellbetrieb.Location = new System.Drawing.Point(3, 105);
            this.groupBoxSelbststellbetrieb.Name = "groupBoxSelbststellbetrieb";
            this.groupBoxSelbststellbetrieb.Size = new System.Drawing.Size(163, 45);
            this.groupBoxSelbststellbetrieb.TabIndex = 29;
            this.groupBoxSelbststellbetrieb.TabStop = false;
            this.groupBoxSelbststellbetrieb.Text = "Selbststellbetrieb";
            // 
            // checkBoxSelbststellbetrieb
            // 
            this.checkBoxSelbststellbetrieb.AutoSize = true;
            this.checkBoxSelbststellbetrieb.Location = new System.Drawing.Point(7, 20);
            this.checkBoxSelbststellbetrieb.Name = "checkBoxSelbststellbetrieb";
            this.checkBoxSelbststellbetrieb.Size = new System.Drawing.Size(62, 17);
            this.checkBoxSelbststellbetrieb.TabIndex = 0;
            this.checkBoxSelbststellbetrieb.Text = "möglich";
            this.checkBoxSelbststellbetrieb.UseVisualStyleBackColor = true;
            this.checkBoxSelbststellbetrieb.CheckedChanged += new System.EventHandler(this.checkBoxSelbststellbetrieb_CheckedChanged);
            // 
            // linkLabelSelbststellbetrieb
            // 
            this.linkLabelSelbststellbetrieb.AutoSize = true;
            this.linkLabelSelbststellbetrieb.Location = new System.Drawing.Point(70, 22);
            this.linkLabelSelbststellbetrieb.Name = "linkLabelSelbststellbetrieb";
            this.linkLabelSelbststellbetrieb.Size = new System.Drawing.Size(86, 13);
            this.linkLabelSelbststellbetrieb.TabIndex = 1;
            this.linkLabelSelbststellbetrieb.TabStop = true;
            this.linkLabelSelbststellbetrieb.Text = "Selbststellbetrieb";
            this.linkLabelSelbststellbetrieb.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelSelbststellbetrieb_LinkClicked);
            // 
            // groupBoxOberleitungExist
            // 
            this.groupBoxOberleitungExist.Controls.Add(this.checkBoxOberleitungExist);
            this.groupBoxOberleitungExist.Controls.Add(this.linkLabelOberleitungExist);
            this.groupBoxOberleitungExist.Location = new System.Drawing.Point(425, 105);
            this.groupBoxOberleitungExist.Name = "groupBoxOberleitungExist";
            this.groupBoxOberleitungExist.Size = new System.Drawing.Size(174, 45);
            this.groupBoxOberleitungExist.TabIndex = 31;
            this.groupBoxOberleitungExist.TabStop = false;
            this.groupBoxOberleitungExist.Text = "Oberleitung";
            // 
            // checkBoxOberleitungExist
            // 
            this.checkBoxOberleitungExist.AutoSize = true;
            this.checkBoxOberleitungExist.Location = new System.Drawing.Point(6, 18);
            this.checkBoxOberleitungExist.Name = "checkBoxOberleitungExist";
            this.checkBoxOberleitungExist.Size = new System.Drawing.Size(77, 17);
            this.checkBoxOberleitungExist.TabIndex = 3;
            this.checkBoxOberleitungExist.Text = "vorhanden";
            this.checkBoxOberleitungExist.UseVisualStyleBackColor = true;
            this.checkBoxOberleitungExist.CheckedChanged += new System.EventHandler(this.checkBoxOberleitungExist_CheckedChanged);
            // 
            // linkLabelOberleitungExist
            // 
            this.linkLabelOberleitungExist.AutoSize = true;
            this.linkLabelOberleitungExist.Location = new System.Drawing.Point(103, 21);
            this.linkLabelOberleitungExist.Name = "linkLabelOberleitungExist";
            this.linkLabelOberleitungExist.Size = new System.Drawing.Size(61, 13);
            this.linkLabelOberleitungExist.TabIndex = 1;
            this.linkLabelOberleitungExist.TabStop = true;
            this.linkLabelOberleitungExist.Text = "Oberleitung";
            this.linkLabelOberleitungExist.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelOberleitungExist_LinkClicked);
            // 
            // EstwMetadaten
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.groupBoxOberleitungExist);
            this.Controls.Add(this.groupBoxZuglenkung);
            this.Controls.Add(this.groupBoxSelbststellbetrieb);
            this.Controls.Add(this.groupBoxKurzbezeichnung);
            this.Controls.Add(this.groupBoxESTWSimulation);
            this.Controls.Add(this.groupBoxName);
            this.Controls.Add(this.groupBoxStellwerkGUID);
            this.Controls.Add(this.groupBoxStellbefehl);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonApply);
            this.Name = "EstwMetadaten";
            this.Size = new System.Drawing.Size(729, 385);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBoxName.ResumeLayout(false);
            this.groupBoxName.PerformLayout();
            this.groupBoxStellwerkGUID.ResumeLayout(false);
            this.groupBoxStellwerkGUID.PerformLayout();
            this.groupBoxStellbefehl.ResumeLayout(false);
            this.groupBoxStellbefehl.PerformLayout();
            this.groupBoxESTWSimulation.ResumeLayout(false);
            this.groupBoxESTWSimulation.PerformLayout();
            this.groupBoxKurzbezeichnung.ResumeLayout(false);
            this.groupBoxKurzbezeichnung.PerformLayout();
            this.groupBoxZuglenkung.ResumeLayout(false);
            this.groupBoxZuglenkung.PerformLayout();
            this.groupBoxSelbststellbetrieb.ResumeLayout(false);
            this.groupBoxSelbststellbetrieb.PerformLayout();
            this.groupBoxOberleitungExist.ResumeLayout(false);
            this.groupBoxOberleitungExist.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.GroupBox groupBoxName;
        private System.Windows.Forms.LinkLabel linkLabelName;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.GroupBox groupBoxStellwerkGUID;
        private System.Windows.Forms.TextBox textBoxStellwerkGUID;
        private System.Windows.Forms.GroupBox groupBoxStellbefehl;
        private System.Windows.Forms.LinkLabel linkLabelStellbefehl;
        private System.Windows.Forms.TextBox textBoxStellbefehl;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.GroupBox groupBoxESTWSimulation;
        private System.Windows.Forms.CheckBox checkBoxESTWSimulation;
        private System.Windows.Forms.LinkLabel linkLabelESTWSimulation;
        private System.Windows.Forms.GroupBox groupBoxKurzbezeichnung;
        private System.Windows.Forms.LinkLabel linkLabelKurzbezeichnung;
        private System.Windows.Forms.TextBox textBoxKurzbezeichnung;
        private System.Windows.Forms.GroupBox groupBoxZuglenkung;
        private System.Windows.Forms.CheckBox checkBoxZuglenkung;
        private System.Windows.Forms.LinkLabel linkLabelZuglenkung;
        private System.Windows.Forms.GroupBox groupBoxSelbststellbetrieb;
        private System.Windows.Forms.CheckBox checkBoxSelbststellbetrieb;
        private System.Windows.Forms.LinkLabel linkLabelSelbststellbetrieb;
        private System.Windows.Forms.GroupBox groupBoxOberleitungExist;
        private System.Windows.Forms.CheckBox checkBoxOberleitungExist;
        private System.Windows.Forms.LinkLabel linkLabelOberleitungExist;
    }
}
