namespace ESTWSpurplanEditor
{
    partial class HinweistextFenster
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
            this.labelHinweisText = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.checkBoxDialogNichtMehrAnzeigen = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // labelHinweisText
            // 
            this.labelHinweisText.Location = new System.Drawing.Point(12, 9);
            this.labelHinweisText.Name = "labelHinweisText";
            this.labelHinweisText.Size = new System.Drawing.Size(431, 65);
            this.labelHinweisText.TabIndex = 0;
            this.labelHinweisText.Text = "Hinweistext";
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(460, 12);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(50, 23);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // checkBoxDialogNichtMehrAnzeigen
            // 
            this.checkBoxDialogNichtMehrAnzeigen.AutoSize = true;
            this.checkBoxDialogNichtMehrAnzeigen.Location = new System.Drawing.Point(12, 88);
            this.checkBoxDialogNichtMehrAnzeigen.Name = "checkBoxDialogNichtMehrAnzeigen";
            this.checkBoxDialogNichtMehrAnzeigen.Size = new System.Drawing.Size(190, 17);
            this.checkBoxDialogNichtMehrAnzeigen.TabIndex = 2;
            this.checkBoxDialogNichtMehrAnzeigen.Text = "Diesen Dialog nicht mehr anzeigen";
            this.checkBoxDialogNichtMehrAnzeigen.UseVisualStyleBackColor = true;
            // 
            // HinweistextFenster
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(522, 117);
            this.ControlBox = false;
            this.Controls.Add(this.checkBoxDialogNichtMehrAnzeigen);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.labelHinweisText);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HinweistextFenster";
            this.Text = "Hinweis";
            this.Load += new System.EventHandler(this.HinweistextFenster_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelHinweisText;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.CheckBox checkBoxDialogNichtMehrAnzeigen;
    }
}
