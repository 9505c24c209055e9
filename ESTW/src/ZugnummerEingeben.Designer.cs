namespace ESTW
{
    partial class ZugnummerEingeben
    {
        //Wird vom Windows Form-Designer benötigt.
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.textBoxZugnummer = new System.Windows.Forms.TextBox();
            this.labelZN = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonAbbrechen = new System.Windows.Forms.Button();
            this.buttonZugAuswaehlen = new System.Windows.Forms.Button();
            this.labelHinweistext = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // textBoxZugnummer
            // 
            this.textBoxZugnummer.Location = new System.Drawing.Point(93, 17);
            this.textBoxZugnummer.Name = "textBoxZugnummer";
            this.textBoxZugnummer.Size = new System.Drawing.Size(121, 20);
            this.textBoxZugnummer.TabIndex = 0;
            this.textBoxZugnummer.TextChanged += new System.EventHandler(this.textBoxZugnummer_TextChanged);
            this.textBoxZugnummer.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxZugnummer_KeyPress);
            // 
            // labelZN
            // 
            this.labelZN.AutoSize = true;
            this.labelZN.Location = new System.Drawing.Point(12, 20);
            this.labelZN.Name = "labelZN";
            this.labelZN.Size = new System.Drawing.Size(66, 13);
            this.labelZN.TabIndex = 4;
            this.labelZN.Text = "Zugnummer:";
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Enabled = false;
            this.buttonOK.Location = new System.Drawing.Point(15, 74);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(90, 35);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "Übernehmen";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonAbbrechen
            // 
            this.buttonAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonAbbrechen.Location = new System.Drawing.Point(124, 74);
            this.buttonAbbrechen.Name = "buttonAbbrechen";
            this.buttonAbbrechen.Size = new System.Drawing.Size(90, 35);
            this.buttonAbbrechen.TabIndex = 2;
            this.buttonAbbrechen.Text = "Abbrechen";
            this.buttonAbbrechen.UseVisualStyleBackColor = true;
            this.buttonAbbrechen.Click += new System.EventHandler(this.buttonAbbrechen_Click);
            // 
            // buttonZugAuswaehlen
            // 
            this.buttonZugAuswaehlen.Enabled = false;
            this.buttonZugAuswaehlen.Location = new System.Drawing.Point(236, 10);
            this.buttonZugAuswaehlen.Name = "buttonZugAuswaehlen";
            this.buttonZugAuswaehlen.Size = new System.Drawing.Size(90, 35);
            this.buttonZugAuswaehlen.TabIndex = 5;
            this.buttonZugAuswaehlen.Text = "Zug aus Liste auswählen";
            this.buttonZugAuswaehlen.UseVisualStyleBackColor = true;
            this.buttonZugAuswaehlen.Click += new System.EventHandler(this.buttonZugAuswaehlen_Click);
            // 
            // labelHinweistext
            // 
            this.labelHinweistext.AutoSize = true;
            this.labelHinweistext.ForeColor = System.Drawing.Color.Red;
            this.labelHinweistext.Location = new System.Drawing.Point(12, 50);
            this.labelHinweistext.Name = "labelHinweistext";
            this.labelHinweistext.Size = new System.Drawing.Size(218, 13);
            this.labelHinweistext.TabIndex = 6;
            this.labelHinweistext.Text = "Keine Verbindung zum Triebfahrzeug Server!";
            // 
            // ZugnummerEingeben
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(340, 122);
            this.ControlBox = false;
            this.Controls.Add(this.labelHinweistext);
            this.Controls.Add(this.buttonZugAuswaehlen);
            this.Controls.Add(this.buttonAbbrechen);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.labelZN);
            this.Controls.Add(this.textBoxZugnummer);
            this.Name = "ZugnummerEingeben";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Zugnummer eingeben";
            this.Load += new System.EventHandler(this.ZugnummerEingeben_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox textBoxZugnummer;
        private System.Windows.Forms.Label labelZN;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonAbbrechen;
        private System.Windows.Forms.Button buttonZugAuswaehlen;
        private System.Windows.Forms.Label labelHinweistext;
    }
}
