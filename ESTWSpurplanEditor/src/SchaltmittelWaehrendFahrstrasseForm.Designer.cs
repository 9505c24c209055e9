namespace ESTWSpurplanEditor
{
    partial class SchaltmittelWaehrendFahrstrasseForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.groupBoxRequiredState = new System.Windows.Forms.GroupBox();
            this.linkLabelRequiredState = new System.Windows.Forms.LinkLabel();
            this.listBoxRequiredState = new System.Windows.Forms.ListBox();
            this.groupBoxAusloeseVerzoegerung = new System.Windows.Forms.GroupBox();
            this.linkLabelAusloeseVerzoegerung = new System.Windows.Forms.LinkLabel();
            this.textBoxAusloeseVerzoegerung = new System.Windows.Forms.TextBox();
            this.groupBoxGleisfreimeldung1 = new System.Windows.Forms.GroupBox();
            this.groupBoxBesetztFlankenTyp1 = new System.Windows.Forms.GroupBox();
            this.linkLabelReagieren1 = new System.Windows.Forms.LinkLabel();
            this.radioButtonFreiBesetzt1 = new System.Windows.Forms.RadioButton();
            this.radioButtonBesetztFrei1 = new System.Windows.Forms.RadioButton();
            this.buttonGoto1 = new System.Windows.Forms.Button();
            this.linkLabelGleisfreimeldung = new System.Windows.Forms.LinkLabel();
            this.listBoxGleisfreimeldung1 = new System.Windows.Forms.ListBox();
            this.groupBoxGleisfreimeldung2 = new System.Windows.Forms.GroupBox();
            this.groupBoxVerknuepfung = new System.Windows.Forms.GroupBox();
            this.linkLabelVKN = new System.Windows.Forms.LinkLabel();
            this.radioButtonODER = new System.Windows.Forms.RadioButton();
            this.radioButtonUND = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.linkLabelReagieren2 = new System.Windows.Forms.LinkLabel();
            this.radioButtonFreiBesetzt2 = new System.Windows.Forms.RadioButton();
            this.radioButtonBesetztFrei2 = new System.Windows.Forms.RadioButton();
            this.buttonGoto2 = new System.Windows.Forms.Button();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.listBoxGleisfreimeldung2 = new System.Windows.Forms.ListBox();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBoxRequiredState.SuspendLayout();
            this.groupBoxAusloeseVerzoegerung.SuspendLayout();
            this.groupBoxGleisfreimeldung1.SuspendLayout();
            this.groupBoxBesetztFlankenTyp1.SuspendLayout();
            this.groupBoxGleisfreimeldung2.SuspendLayout();
            this.groupBoxVerknuepfung.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            //
            // buttonCancel
            //
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.BackColor = System.Drawing.SystemColors.Control;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(592, 52);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(94, 23);
            this.buttonCancel.TabIndex = 15;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = false;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            //
            // buttonApply
            //
            this.buttonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonApply.BackColor = System.Drawing.SystemColors.Control;
            this.buttonApply.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonApply.Location = new System.Drawing.Point(592, 12);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(94, 23);
            this.buttonApply.TabIndex = 14;
            this.buttonApply.Text = "Übernehmen";
            this.buttonApply.UseVisualStyleBackColor = false;
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            //
            // groupBoxRequiredState
            //
            this.groupBoxRequiredState.Controls.Add(this.linkLabelRequiredState);
            this.groupBoxRequiredState.Controls.Add(this.listBoxRequiredState);
            this.groupBoxRequiredState.Location = new System.Drawing.Point(12, 12);
            this.groupBoxRequiredState.Name = "groupBoxRequiredState";
            this.groupBoxRequiredState.Size = new System.Drawing.Size(270, 81);
            this.groupBoxRequiredState.TabIndex = 26;
            this.groupBoxRequiredState.TabStop = false;
            this.groupBoxRequiredState.Text = "benötigter Zustand";
            //
            // linkLabelRequiredState
            //
            this.linkLabelRequiredState.AutoSize = true;
            this.linkLabelRequiredState.Location = new System.Drawing.Point(219, 40);
            this.linkLabelRequiredState.Name = "linkLabelRequiredState";
            this.linkLabelRequiredState.Size = new System.Drawing.Size(46, 13);
            this.linkLabelRequiredState.TabIndex = 1;
            this.linkLabelRequiredState.TabStop = true;
            this.linkLabelRequiredState.Text = "Zustand";
            this.linkLabelRequiredState.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelRequiredState_LinkClicked);
            //
            // listBoxRequiredState
            //
            this.listBoxRequiredState.FormattingEnabled = true;
            this.listBoxRequiredState.HorizontalScrollbar = true;
            this.listBoxRequiredState.Location = new System.Drawing.Point(5, 19);
            this.listBoxRequiredState.Name = "listBoxRequiredState";
            this.listBoxRequiredState.Size = new System.Drawing.Size(197, 56);
            this.listBoxRequiredState.TabIndex = 0;
            //
            // groupBoxAusloeseVerzoegerung
            //
            this.groupBoxAusloeseVerzoegerung.Controls.Add(this.linkLabelAusloeseVerzoegerung);
            this.groupBoxAusloeseVerzoegerung.Controls.Add(this.textBoxAusloeseVerzoegerung);
            this.groupBoxAusloeseVerzoegerung.Location = new System.Drawing.Point(288, 12);
            this.groupBoxAusloeseVerzoegerung.Name = "groupBoxAusloeseVerzoegerung";
            this.groupBoxAusloeseVerzoegerung.Size = new System.Drawing.Size(200, 40);
            this.groupBoxAusloeseVerzoegerung.TabIndex = 33;
            this.groupBoxAusloeseVerzoegerung.TabStop = false;
            this.groupBoxAusloeseVerzoegerung.Text = "Verzögerung der Auflösung x 0,1sek";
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
            // groupBoxGleisfreimeldung1
            //
            this.groupBoxGleisfreimeldung1.Controls.Add(this.groupBoxBesetztFlankenTyp1);
            this.groupBoxGleisfreimeldung1.Controls.Add(this.buttonGoto1);
            this.groupBoxGleisfreimeldung1.Controls.Add(this.linkLabelGleisfreimeldung);
            this.groupBoxGleisfreimeldung1.Controls.Add(this.listBoxGleisfreimeldung1);
            this.groupBoxGleisfreimeldung1.Location = new System.Drawing.Point(7, 99);
            this.groupBoxGleisfreimeldung1.Name = "groupBoxGleisfreimeldung1";
            this.groupBoxGleisfreimeldung1.Size = new System.Drawing.Size(481, 91);
            this.groupBoxGleisfreimeldung1.TabIndex = 34;
            this.groupBoxGleisfreimeldung1.TabStop = false;
            this.groupBoxGleisfreimeldung1.Text = "Gleisfreimeldung (GFM)  1";
            //
            // groupBoxBesetztFlankenTyp1
            //
            this.groupBoxBesetztFlankenTyp1.Controls.Add(this.linkLabelReagieren1);
            this.groupBoxBesetztFlankenTyp1.Controls.Add(this.radioButtonFreiBesetzt1);
            this.groupBoxBesetztFlankenTyp1.Controls.Add(this.radioButtonBesetztFrei1);
            this.groupBoxBesetztFlankenTyp1.Location = new System.Drawing.Point(281, 13);
            this.groupBoxBesetztFlankenTyp1.Name = "groupBoxBesetztFlankenTyp1";
            this.groupBoxBesetztFlankenTyp1.Size = new System.Drawing.Size(194, 68);
            this.groupBoxBesetztFlankenTyp1.TabIndex = 5;
            this.groupBoxBesetztFlankenTyp1.TabStop = false;
            this.groupBoxBesetztFlankenTyp1.Text = "Reagieren bei GFM Änderung";
            //
            // linkLabelReagieren1
            //
            this.linkLabelReagieren1.AutoSize = true;
            this.linkLabelReagieren1.Location = new System.Drawing.Point(127, 32);
            this.linkLabelReagieren1.Name = "linkLabelReagieren1";
            this.linkLabelReagieren1.Size = new System.Drawing.Size(56, 13);
            this.linkLabelReagieren1.TabIndex = 1;
            this.linkLabelReagieren1.TabStop = true;
            this.linkLabelReagieren1.Text = "Reagieren";
            this.linkLabelReagieren1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelReagieren1_LinkClicked);
            //
            // radioButtonFreiBesetzt1
            //
            this.radioButtonFreiBesetzt1.AutoSize = true;
            this.radioButtonFreiBesetzt1.Location = new System.Drawing.Point(6, 41);
            this.radioButtonFreiBesetzt1.Name = "radioButtonFreiBesetzt1";
            this.radioButtonFreiBesetzt1.Size = new System.Drawing.Size(92, 17);
            this.radioButtonFreiBesetzt1.TabIndex = 0;
            this.radioButtonFreiBesetzt1.TabStop = true;
            this.radioButtonFreiBesetzt1.Text = "Frei -> Besetzt";
            this.radioButtonFreiBesetzt1.UseVisualStyleBackColor = true;
            //
            // radioButtonBesetztFrei1
            //
            this.radioButtonBesetztFrei1.AutoSize = true;
            this.radioButtonBesetztFrei1.Location = new System.Drawing.Point(6, 19);
            this.radioButtonBesetztFrei1.Name = "radioButtonBesetztFrei1";
            this.radioButtonBesetztFrei1.Size = new System.Drawing.Size(92, 17);
            this.radioButtonBesetztFrei1.TabIndex = 0;
            this.radioButtonBesetztFrei1.TabStop = true;
            this.radioButtonBesetztFrei1.Text = "Besetzt -> Frei";
            this.radioButtonBesetztFrei1.UseVisualStyleBackColor = true;
            //
            // buttonGoto1
            //
            this.buttonGoto1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonGoto1.BackColor = System.Drawing.SystemColors.Control;
            this.buttonGoto1.BackgroundImage = global::ESTWSpurplanEditor.Properties.Resources.GoLtrHS;
            this.buttonGoto1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonGoto1.Location = new System.Drawing.Point(222, 17);
            this.buttonGoto1.Name = "buttonGoto1";
            this.buttonGoto1.Size = new System.Drawing.Size(25, 20);
            this.buttonGoto1.TabIndex = 4;
            this.buttonGoto1.UseVisualStyleBackColor = false;
            this.buttonGoto1.EnabledChanged += new System.EventHandler(this.buttonGoto1_EnabledChanged);
            this.buttonGoto1.Click += new System.EventHandler(this.buttonGoto1_Click);
            //
            // linkLabelGleisfreimeldung
            //
            this.linkLabelGleisfreimeldung.AutoSize = true;
            this.linkLabelGleisfreimeldung.Location = new System.Drawing.Point(219, 40);
            this.linkLabelGleisfreimeldung.Name = "linkLabelGleisfreimeldung";
            this.linkLabelGleisfreimeldung.Size = new System.Drawing.Size(30, 13);
            this.linkLabelGleisfreimeldung.TabIndex = 1;
            this.linkLabelGleisfreimeldung.TabStop = true;
            this.linkLabelGleisfreimeldung.Text = "GFM";
            this.linkLabelGleisfreimeldung.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelGleisfreimeldung_LinkClicked);
            //
            // listBoxGleisfreimeldung1
            //
            this.listBoxGleisfreimeldung1.FormattingEnabled = true;
            this.listBoxGleisfreimeldung1.HorizontalScrollbar = true;
            this.listBoxGleisfreimeldung1.Location = new System.Drawing.Point(5, 19);
            this.listBoxGleisfreimeldung1.Name = "listBoxGleisfreimeldung1";
            this.listBoxGleisfreimeldung1.Size = new System.Drawing.Size(197, 56);
            this.listBoxGleisfreimeldung1.TabIndex = 0;
            this.listBoxGleisfreimeldung1.SelectedValueChanged += new System.EventHandler(this.listBoxGleisfreimeldung1_SelectedValueChanged);
            //
            // groupBoxGleisfreimeldung2
            //
            this.groupBoxGleisfreimeldung2.Controls.Add(this.groupBoxVerknuepfung);
            this.groupBoxGleisfreimeldung2.Controls.Add(this.groupBox1);
            this.groupBoxGleisfreimeldung2.Controls.Add(this.buttonGoto2);
            this.groupBoxGleisfreimeldung2.Controls.Add(this.linkLabel1);
            this.groupBoxGleisfreimeldung2.Controls.Add(this.listBoxGleisfreimeldung2);
            this.groupBoxGleisfreimeldung2.Location = new System.Drawing.Point(7, 196);
            this.groupBoxGleisfreimeldung2.Name = "groupBoxGleisfreimeldung2";
            this.groupBoxGleisfreimeldung2.Size = new System.Drawing.Size(679, 92);
            this.groupBoxGleisfreimeldung2.TabIndex = 35;
            this.groupBoxGleisfreimeldung2.TabStop = false;
            this.groupBoxGleisfreimeldung2.Text = "Gleisfreimeldung (GFM) 2";
            //
            // groupBoxVerknuepfung
            //
            this.groupBoxVerknuepfung.Controls.Add(this.linkLabelVKN);
            this.groupBoxVerknuepfung.Controls.Add(this.radioButtonODER);
            this.groupBoxVerknuepfung.Controls.Add(this.radioButtonUND);
            this.groupBoxVerknuepfung.Location = new System.Drawing.Point(481, 14);
            this.groupBoxVerknuepfung.Name = "groupBoxVerknuepfung";
            this.groupBoxVerknuepfung.Size = new System.Drawing.Size(192, 68);
            this.groupBoxVerknuepfung.TabIndex = 7;
            this.groupBoxVerknuepfung.TabStop = false;
            this.groupBoxVerknuepfung.Text = "Verknüpfung";
            //
            // linkLabelVKN
            //
            this.linkLabelVKN.AutoSize = true;
            this.linkLabelVKN.Location = new System.Drawing.Point(147, 29);
            this.linkLabelVKN.Name = "linkLabelVKN";
            this.linkLabelVKN.Size = new System.Drawing.Size(29, 13);
            this.linkLabelVKN.TabIndex = 1;
            this.linkLabelVKN.TabStop = true;
            this.linkLabelVKN.Text = "VKN";
            this.linkLabelVKN.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelVKN_LinkClicked);
            //
            // radioButtonODER
            //
            this.radioButtonODER.AutoSize = true;
            this.radioButtonODER.Location = new System.Drawing.Point(6, 41);
            this.radioButtonODER.Name = "radioButtonODER";
            this.radioButtonODER.Size = new System.Drawing.Size(130, 17);
            this.radioButtonODER.TabIndex = 0;
            this.radioButtonODER.TabStop = true;
            this.radioButtonODER.Text = "GFM1 \"ODER\" GFM2";
            this.radioButtonODER.UseVisualStyleBackColor = true;
            //
            // radioButtonUND
            //
            this.radioButtonUND.AutoSize = true;
            this.radioButtonUND.Location = new System.Drawing.Point(6, 19);
            this.radioButtonUND.Name = "radioButtonUND";
            this.radioButtonUND.Size = new System.Drawing.Size(126, 17);
            this.radioButtonUND.TabIndex = 0;
            this.radioButtonUND.TabStop = true;
            this.radioButtonUND.Text = "GFM1  \"UND\" GFM2";
            this.radioButtonUND.UseVisualStyleBackColor = true;
            //
            // groupBox1
            //
            this.groupBox1.Controls.Add(this.linkLabelReagieren2);
            this.groupBox1.Controls.Add(this.radioButtonFreiBesetzt2);
            this.groupBox1.Controls.Add(this.radioButtonBesetztFrei2);
            this.groupBox1.Location = new System.Drawing.Point(281, 14);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(194, 68);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "GFM Zustand";
            //
            // linkLabelReagieren2
            //
            this.linkLabelReagieren2.AutoSize = true;
            this.linkLabelReagieren2.Location = new System.Drawing.Point(127, 29);
            this.linkLabelReagieren2.Name = "linkLabelReagieren2";
            this.linkLabelReagieren2.Size = new System.Drawing.Size(56, 13);
            this.linkLabelReagieren2.TabIndex = 1;
            this.linkLabelReagieren2.TabStop = true;
            this.linkLabelReagieren2.Text = "Reagieren";
            this.linkLabelReagieren2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelReagieren2_LinkClicked);
            //
            // radioButtonFreiBesetzt2
            //
            this.radioButtonFreiBesetzt2.AutoSize = true;
            this.radioButtonFreiBesetzt2.Location = new System.Drawing.Point(6, 41);
            this.radioButtonFreiBesetzt2.Name = "radioButtonFreiBesetzt2";
            this.radioButtonFreiBesetzt2.Size = new System.Drawing.Size(60, 17);
            this.radioButtonFreiBesetzt2.TabIndex = 0;
            this.radioButtonFreiBesetzt2.TabStop = true;
            this.radioButtonFreiBesetzt2.Text = "Besetzt";
            this.radioButtonFreiBesetzt2.UseVisualStyleBackColor = true;
            //
            // radioButtonBesetztFrei2
            //
            this.radioButtonBesetztFrei2.AutoSize = true;
            this.radioButtonBesetztFrei2.Location = new System.Drawing.Point(6, 19);
            this.radioButtonBesetztFrei2.Name = "radioButtonBesetztFrei2";
            this.radioButtonBesetztFrei2.Size = new System.Drawing.Size(42, 17);
            this.radioButtonBesetztFrei2.TabIndex = 0;
            this.radioButtonBesetztFrei2.TabStop = true;
            this.radioButtonBesetztFrei2.Text = "Frei";
            this.radioButtonBesetztFrei2.UseVisualStyleBackColor = true;
            //
            // buttonGoto2
            //
            this.buttonGoto2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonGoto2.BackColor = System.Drawing.SystemColors.Control;
            this.buttonGoto2.BackgroundImage = global::ESTWSpurplanEditor.Properties.Resources.GoLtrHS;
            this.buttonGoto2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonGoto2.Location = new System.Drawing.Point(222, 17);
            this.buttonGoto2.Name = "buttonGoto2";
            this.buttonGoto2.Size = new System.Drawing.Size(25, 20);
            this.buttonGoto2.TabIndex = 4;
            this.buttonGoto2.UseVisualStyleBackColor = false;
            this.buttonGoto2.EnabledChanged += new System.EventHandler(this.buttonGoto2_EnabledChanged);
            this.buttonGoto2.Click += new System.EventHandler(this.buttonGoto2_Click);
            //
            // linkLabel1
            //
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(219, 40);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(30, 13);
            this.linkLabel1.TabIndex = 1;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "GFM";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelGleisfreimeldung_LinkClicked);
            //
            // listBoxGleisfreimeldung2
            //
            this.listBoxGleisfreimeldung2.FormattingEnabled = true;
            this.listBoxGleisfreimeldung2.HorizontalScrollbar = true;
            this.listBoxGleisfreimeldung2.Location = new System.Drawing.Point(5, 19);
            this.listBoxGleisfreimeldung2.Name = "listBoxGleisfreimeldung2";
            this.listBoxGleisfreimeldung2.Size = new System.Drawing.Size(197, 56);
            this.listBoxGleisfreimeldung2.TabIndex = 0;
            this.listBoxGleisfreimeldung2.SelectedValueChanged += new System.EventHandler(this.listBoxGleisfreimeldung2_SelectedValueChanged);
            //
            // errorProvider
            //
            this.errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider.ContainerControl = this;
            //
            // SchaltmittelWaehrendFahrstrasseForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(698, 300);
            this.Controls.Add(this.groupBoxGleisfreimeldung2);
            this.Controls.Add(this.groupBoxGleisfreimeldung1);
            this.Controls.Add(this.groupBoxAusloeseVerzoegerung);
            this.Controls.Add(this.groupBoxRequiredState);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonApply);
            this.Name = "SchaltmittelWaehrendFahrstrasseForm";
            this.Text = "Schaltmittel Zustand während der Fahrstrasse ändern";
            this.Load += new System.EventHandler(this.SchaltmittelWaehrendFahrstrasseForm_Load);
            this.groupBoxRequiredState.ResumeLayout(false);
            this.groupBoxRequiredState.PerformLayout();
            this.groupBoxAusloeseVerzoegerung.ResumeLayout(false);
            this.groupBoxAusloeseVerzoegerung.PerformLayout();
            this.groupBoxGleisfreimeldung1.ResumeLayout(false);
            this.groupBoxGleisfreimeldung1.PerformLayout();
            this.groupBoxBesetztFlankenTyp1.ResumeLayout(false);
            this.groupBoxBesetztFlankenTyp1.PerformLayout();
            this.groupBoxGleisfreimeldung2.ResumeLayout(false);
            this.groupBoxGleisfreimeldung2.PerformLayout();
            this.groupBoxVerknuepfung.ResumeLayout(false);
            this.groupBoxVerknuepfung.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.GroupBox groupBoxRequiredState;
        private System.Windows.Forms.LinkLabel linkLabelRequiredState;
        private System.Windows.Forms.ListBox listBoxRequiredState;
        private System.Windows.Forms.GroupBox groupBoxAusloeseVerzoegerung;
        private System.Windows.Forms.LinkLabel linkLabelAusloeseVerzoegerung;
        private System.Windows.Forms.TextBox textBoxAusloeseVerzoegerung;
        private System.Windows.Forms.GroupBox groupBoxGleisfreimeldung1;
        private System.Windows.Forms.GroupBox groupBoxBesetztFlankenTyp1;
        private System.Windows.Forms.RadioButton radioButtonFreiBesetzt1;
        private System.Windows.Forms.RadioButton radioButtonBesetztFrei1;
        private System.Windows.Forms.Button buttonGoto1;
        private System.Windows.Forms.LinkLabel linkLabelGleisfreimeldung;
        private System.Windows.Forms.ListBox listBoxGleisfreimeldung1;
        private System.Windows.Forms.GroupBox groupBoxGleisfreimeldung2;
        private System.Windows.Forms.GroupBox groupBoxVerknuepfung;
        private System.Windows.Forms.RadioButton radioButtonODER;
        private System.Windows.Forms.RadioButton radioButtonUND;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioButtonFreiBesetzt2;
        private System.Windows.Forms.RadioButton radioButtonBesetztFrei2;
        private System.Windows.Forms.Button buttonGoto2;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.ListBox listBoxGleisfreimeldung2;
        private System.Windows.Forms.LinkLabel linkLabelReagieren1;
        private System.Windows.Forms.LinkLabel linkLabelVKN;
        private System.Windows.Forms.LinkLabel linkLabelReagieren2;
        private System.Windows.Forms.ErrorProvider errorProvider;
    }
}
