namespace ESTWSpurplanEditor
{
    partial class Gleiskontaktgruppe
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.groupBoxStellbefehl = new System.Windows.Forms.GroupBox();
            this.linkLabelStellbefehl = new System.Windows.Forms.LinkLabel();
            this.textBoxStellbefehl = new System.Windows.Forms.TextBox();
            this.groupBoxHWPort = new System.Windows.Forms.GroupBox();
            this.buttonGoto = new System.Windows.Forms.Button();
            this.linkLabelHWPort = new System.Windows.Forms.LinkLabel();
            this.listBoxHWPort = new System.Windows.Forms.ListBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.buttonApply = new System.Windows.Forms.Button();
            this.groupBoxName = new System.Windows.Forms.GroupBox();
            this.linkLabelName = new System.Windows.Forms.LinkLabel();
            this.groupBoxDoppelKontakt = new System.Windows.Forms.GroupBox();
            this.linkLabelDoppelkontakt = new System.Windows.Forms.LinkLabel();
            this.listBoxDoppelKontakt = new System.Windows.Forms.ListBox();
            this.buttonGoto2 = new System.Windows.Forms.Button();
            this.groupBoxStellbefehl.SuspendLayout();
            this.groupBoxHWPort.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBoxName.SuspendLayout();
            this.groupBoxDoppelKontakt.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxStellbefehl
            // 
            this.groupBoxStellbefehl.Controls.Add(this.linkLabelStellbefehl);
            this.groupBoxStellbefehl.Controls.Add(this.textBoxStellbefehl);
            this.groupBoxStellbefehl.Location = new System.Drawing.Point(183, 3);
            this.groupBoxStellbefehl.Name = "groupBoxStellbefehl";
            this.groupBoxStellbefehl.Size = new System.Drawing.Size(187, 50);
            this.groupBoxStellbefehl.TabIndex = 6;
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
            this.linkLabelStellbefehl.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelStellbefehl_LinkClicked);
            // 
            // textBoxStellbefehl
            // 
            this.errorProvider.SetError(this.textBoxStellbefehl, "Eingabewert fehlt");
            this.textBoxStellbefehl.Location = new System.Drawing.Point(6, 20);
            this.textBoxStellbefehl.Name = "textBoxStellbefehl";
            this.textBoxStellbefehl.Size = new System.Drawing.Size(79, 20);
            this.textBoxStellbefehl.TabIndex = 1;
            this.textBoxStellbefehl.TextChanged += new System.EventHandler(this.textBoxStellbefehl_TextChanged);
            this.textBoxStellbefehl.Validating += new System.ComponentModel.CancelEventHandler(this.ValidatingEditfelder);
            // 
            // groupBoxHWPort
            // 
            this.groupBoxHWPort.Controls.Add(this.buttonGoto);
            this.groupBoxHWPort.Controls.Add(this.linkLabelHWPort);
            this.groupBoxHWPort.Controls.Add(this.listBoxHWPort);
            this.groupBoxHWPort.Location = new System.Drawing.Point(4, 62);
            this.groupBoxHWPort.Name = "groupBoxHWPort";
            this.groupBoxHWPort.Size = new System.Drawing.Size(264, 134);
            this.groupBoxHWPort.TabIndex = 7;
            this.groupBoxHWPort.TabStop = false;
            this.groupBoxHWPort.Text = "Hardware Port";
            // 
            // buttonGoto
            // 
            this.buttonGoto.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonGoto.BackColor = System.Drawing.SystemColors.Control;
            this.buttonGoto.BackgroundImage = global::ESTWSpurplanEditor.Properties.Resources.GoLtrHS;
            this.buttonGoto.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonGoto.Location = new System.Drawing.Point(204, 30);
            this.buttonGoto.Name = "buttonGoto";
            this.buttonGoto.Size = new System.Drawing.Size(25, 20);
            this.buttonGoto.TabIndex = 5;
            this.buttonGoto.UseVisualStyleBackColor = false;
            this.buttonGoto.Click += new System.EventHandler(this.buttonGoto_Click);
            this.buttonGoto.EnabledChanged += new System.EventHandler(this.buttonGoto_EnabledChanged);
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
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.BackColor = System.Drawing.SystemColors.Control;
            this.buttonCancel.Location = new System.Drawing.Point(617, 61);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(94, 23);
            this.buttonCancel.TabIndex = 9;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = false;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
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
            this.textBoxName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxName.Location = new System.Drawing.Point(6, 20);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(103, 20);
            this.textBoxName.TabIndex = 0;
            this.textBoxName.TextChanged += new System.EventHandler(this.textBoxName_TextChanged);
            this.textBoxName.Validating += new System.ComponentModel.CancelEventHandler(this.ValidatingEditfelder);
            // 
            // buttonApply
            // 
            this.buttonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonApply.BackColor = System.Drawing.SystemColors.Control;
            this.buttonApply.Enabled = false;
            this.buttonApply.Location = new System.Drawing.Point(617, 21);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(94, 23);
            this.buttonApply.TabIndex = 8;
            this.buttonApply.Text = "Übernehmen";
            this.buttonApply.UseVisualStyleBackColor = false;
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // groupBoxName
            // 
            this.groupBoxName.Controls.Add(this.linkLabelName);
            this.groupBoxName.Controls.Add(this.textBoxName);
            this.groupBoxName.Location = new System.Drawing.Point(3, 3);
            this.groupBoxName.Name = "groupBoxName";
            this.groupBoxName.Size = new System.Drawing.Size(174, 50);
            this.groupBoxName.TabIndex = 5;
            this.groupBoxName.TabStop = false;
            this.groupBoxName.Text = "Name";
            // 
            // linkLabelName
            // 
            this.linkLabelName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.linkLabelName.AutoSize = true;
            this.linkLabelName.Location = new System.Drawing.Point(131, 23);
            this.linkLabelName.Name = "linkLabelName";
            this.linkLabelName.Size = new System.Drawing.Size(35, 13);
            this.linkLabelName.TabIndex = 1;
            this.linkLabelName.TabStop = true;
            this.linkLabelName.Text = "Name";
            this.linkLabelName.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelName_LinkClicked);
            // 
            // groupBoxDoppelKontakt
            // 
            this.groupBoxDoppelKontakt.Controls.Add(this.buttonGoto2);
            this.groupBoxDoppelKontakt.Controls.Add(this.linkLabelDoppelkontakt);
            this.groupBoxDoppelKontakt.Controls.Add(this.listBoxDoppelKontakt);
            this.groupBoxDoppelKontakt.Location = new System.Drawing.Point(274, 62);
            this.groupBoxDoppelKontakt.Name = "groupBoxDoppelKontakt";
            this.groupBoxDoppelKontakt.Size = new System.Drawing.Size(279, 81);
            this.groupBoxDoppelKontakt.TabIndex = 28;
            this.groupBoxDoppelKontakt.TabStop = false;
            this.groupBoxDoppelKontakt.Text = "Doppelkontakt zur Richtungserkennung";
            // 
            // linkLabelDoppelkontakt
            // 
            this.linkLabelDoppelkontakt.AutoSize = true;
            this.linkLabelDoppelkontakt.Location = new System.Drawing.Point(195, 41);
            this.linkLabelDoppelkontakt.Name = "linkLabelDoppelkontakt";
            this.linkLabelDoppelkontakt.Size = new System.Drawing.Size(77, 13);
            this.linkLabelDoppelkontakt.TabIndex = 1;
            this.linkLabelDoppelkontakt.TabStop = true;
            this.linkLabelDoppelkontakt.Text = "Doppelkontakt";
            this.linkLabelDoppelkontakt.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelDoppelkontakt_LinkClicked);
            // 
            // listBoxDoppelKontakt
            // 
            this.errorProvider.SetError(this.listBoxDoppelKontakt, "Auswahl fehlt");
            this.listBoxDoppelKontakt.FormattingEnabled = true;
            this.listBoxDoppelKontakt.HorizontalScrollbar = true;
            this.listBoxDoppelKontakt.Location = new System.Drawing.Point(5, 19);
            this.listBoxDoppelKontakt.Name = "listBoxDoppelKontakt";
            this.listBoxDoppelKontakt.Size = new System.Drawing.Size(168, 56);
            this.listBoxDoppelKontakt.TabIndex = 0;
            this.listBoxDoppelKontakt.SelectedValueChanged += new System.EventHandler(this.listBoxDoppelKontakt_SelectedValueChanged);
            // 
            // buttonGoto2
            // 
            this.buttonGoto2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonGoto2.BackColor = System.Drawing.SystemColors.Control;
            this.buttonGoto2.BackgroundImage = global::ESTWSpurplanEditor.Properties.Resources.GoLtrHS;
            this.buttonGoto2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonGoto2.Location = new System.Drawing.Point(221, 18);
            this.buttonGoto2.Name = "buttonGoto2";
            this.buttonGoto2.Size = new System.Drawing.Size(25, 20);
            this.buttonGoto2.TabIndex = 7;
            this.buttonGoto2.UseVisualStyleBackColor = false;
            this.buttonGoto2.Click += new System.EventHandler(this.buttonGoto2_Click);
            this.buttonGoto2.EnabledChanged += new System.EventHandler(this.buttonGoto2_EnabledChanged);
            // 
            // Gleiskontaktgruppe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.groupBoxDoppelKontakt);
            this.Controls.Add(this.groupBoxStellbefehl);
            this.Controls.Add(this.groupBoxHWPort);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.groupBoxName);
            this.Name = "Gleiskontaktgruppe";
            this.Size = new System.Drawing.Size(729, 385);
            this.groupBoxStellbefehl.ResumeLayout(false);
            this.groupBoxStellbefehl.PerformLayout();
            this.groupBoxHWPort.ResumeLayout(false);
            this.groupBoxHWPort.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBoxName.ResumeLayout(false);
            this.groupBoxName.PerformLayout();
            this.groupBoxDoppelKontakt.ResumeLayout(false);
            this.groupBoxDoppelKontakt.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxStellbefehl;
        private System.Windows.Forms.LinkLabel linkLabelStellbefehl;
        private System.Windows.Forms.TextBox textBoxStellbefehl;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.GroupBox groupBoxHWPort;
        private System.Windows.Forms.LinkLabel linkLabelHWPort;
        private System.Windows.Forms.ListBox listBoxHWPort;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.GroupBox groupBoxName;
        private System.Windows.Forms.LinkLabel linkLabelName;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.Button buttonGoto;
        private System.Windows.Forms.GroupBox groupBoxDoppelKontakt;
        private System.Windows.Forms.LinkLabel linkLabelDoppelkontakt;
        private System.Windows.Forms.ListBox listBoxDoppelKontakt;
        private System.Windows.Forms.Button buttonGoto2;
    }
}
