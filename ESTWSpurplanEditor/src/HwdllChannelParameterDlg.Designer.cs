namespace ESTWSpurplanEditor
{
    partial class HwdllChannelParameterDlg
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
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.checkBoxTfzKommunikation = new System.Windows.Forms.CheckBox();
            this.groupBoxCOMSelection = new System.Windows.Forms.GroupBox();
            this.radioButtonCOM1 = new System.Windows.Forms.RadioButton();
            this.radioButtonCOM2 = new System.Windows.Forms.RadioButton();
            this.radioButtonCOM3 = new System.Windows.Forms.RadioButton();
            this.radioButtonCOM4 = new System.Windows.Forms.RadioButton();
            this.groupBoxCOMSelection.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(471, 18);
            this.buttonOK.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(112, 35);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(471, 77);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(112, 35);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // checkBoxTfzKommunikation
            // 
            this.checkBoxTfzKommunikation.AutoSize = true;
            this.checkBoxTfzKommunikation.Location = new System.Drawing.Point(18, 25);
            this.checkBoxTfzKommunikation.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkBoxTfzKommunikation.Name = "checkBoxTfzKommunikation";
            this.checkBoxTfzKommunikation.Size = new System.Drawing.Size(387, 24);
            this.checkBoxTfzKommunikation.TabIndex = 2;
            this.checkBoxTfzKommunikation.Text = "Zur Kommunikation für Triebfahrzeuge verwenden";
            this.checkBoxTfzKommunikation.UseVisualStyleBackColor = true;
            this.checkBoxTfzKommunikation.CheckedChanged += new System.EventHandler(this.checkBoxTfzKommunikation_CheckedChanged);
            // 
            // groupBoxCOMSelection
            // 
            this.groupBoxCOMSelection.Controls.Add(this.radioButtonCOM4);
            this.groupBoxCOMSelection.Controls.Add(this.radioButtonCOM3);
            this.groupBoxCOMSelection.Controls.Add(this.radioButtonCOM2);
            this.groupBoxCOMSelection.Controls.Add(this.radioButtonCOM1);
            this.groupBoxCOMSelection.Location = new System.Drawing.Point(18, 77);
            this.groupBoxCOMSelection.Name = "groupBoxCOMSelection";
            this.groupBoxCOMSelection.Size = new System.Drawing.Size(399, 174);
            this.groupBoxCOMSelection.TabIndex = 3;
            this.groupBoxCOMSelection.TabStop = false;
            this.groupBoxCOMSelection.Text = "COM Auswahl";
            // 
            // radioButtonCOM1
            // 
            this.radioButtonCOM1.AutoSize = true;
            this.radioButtonCOM1.Location = new System.Drawing.Point(21, 37);
            this.radioButtonCOM1.Name = "radioButtonCOM1";
            this.radioButtonCOM1.Size = new System.Drawing.Size(79, 24);
            this.radioButtonCOM1.TabIndex = 0;
            this.radioButtonCOM1.TabStop = true;
            this.radioButtonCOM1.Text = "COM1";
            this.radioButtonCOM1.UseVisualStyleBackColor = true;
            this.radioButtonCOM1.CheckedChanged += new System.EventHandler(this.radioButtonCOM1_CheckedChanged);
            // 
            // radioButtonCOM2
            // 
            this.radioButtonCOM2.AutoSize = true;
            this.radioButtonCOM2.Location = new System.Drawing.Point(21, 67);
            this.radioButtonCOM2.Name = "radioButtonCOM2";
            this.radioButtonCOM2.Size = new System.Drawing.Size(79, 24);
            this.radioButtonCOM2.TabIndex = 0;
            this.radioButtonCOM2.TabStop = true;
            this.radioButtonCOM2.Text = "COM2";
            this.radioButtonCOM2.UseVisualStyleBackColor = true;
            this.radioButtonCOM2.CheckedChanged += new System.EventHandler(this.radioButtonCOM2_CheckedChanged);
            // 
            // radioButtonCOM3
            // 
            this.radioButtonCOM3.AutoSize = true;
            this.radioButtonCOM3.Location = new System.Drawing.Point(21, 97);
            this.radioButtonCOM3.Name = "radioButtonCOM3";
            this.radioButtonCOM3.Size = new System.Drawing.Size(79, 24);
            this.radioButtonCOM3.TabIndex = 0;
            this.radioButtonCOM3.TabStop = true;
            this.radioButtonCOM3.Text = "COM3";
            this.radioButtonCOM3.UseVisualStyleBackColor = true;
            this.radioButtonCOM3.CheckedChanged += new System.EventHandler(this.radioButtonCOM3_CheckedChanged);
            // 
            // radioButtonCOM4
            // 
            this.radioButtonCOM4.AutoSize = true;
            this.radioButtonCOM4.Location = new System.Drawing.Point(21, 127);
            this.radioButtonCOM4.Name = "radioButtonCOM4";
            this.radioButtonCOM4.Size = new System.Drawing.Size(79, 24);
            this.radioButtonCOM4.TabIndex = 0;
            this.radioButtonCOM4.TabStop = true;
            this.radioButtonCOM4.Text = "COM4";
            this.radioButtonCOM4.UseVisualStyleBackColor = true;
            this.radioButtonCOM4.CheckedChanged += new System.EventHandler(this.radioButtonCOM4_CheckedChanged);
            // 
            // HwdllChannelParameterDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(602, 387);
            this.Controls.Add(this.groupBoxCOMSelection);
            this.Controls.Add(this.checkBoxTfzKommunikation);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "HwdllChannelParameterDlg";
            this.Text = "HWDLL Kommunikations Parameter";
            this.Load += new System.EventHandler(this.HWDLLChannelParameterDlg_Load);
            this.groupBoxCOMSelection.ResumeLayout(false);
            this.groupBoxCOMSelection.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.CheckBox checkBoxTfzKommunikation;
        private System.Windows.Forms.GroupBox groupBoxCOMSelection;
        private System.Windows.Forms.RadioButton radioButtonCOM4;
        private System.Windows.Forms.RadioButton radioButtonCOM3;
        private System.Windows.Forms.RadioButton radioButtonCOM2;
        private System.Windows.Forms.RadioButton radioButtonCOM1;
    }
}
