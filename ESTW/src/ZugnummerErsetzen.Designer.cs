namespace ESTW
{
    partial class ZugnummerErsetzen
    {
        //Wird vom Windows Form-Designer benötigt.
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.buttonAbbrechen = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.textBoxZugnummerVorhanden = new System.Windows.Forms.TextBox();
            this.textBoxZugnummerNeu = new System.Windows.Forms.TextBox();
            this.labelVorhanden = new System.Windows.Forms.Label();
            this.labelNeu = new System.Windows.Forms.Label();
            this.buttonZugAuswaehlen = new System.Windows.Forms.Button();
            this.labelHinweistext = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // buttonAbbrechen
            // 
            this.buttonAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonAbbrechen.Location = new System.Drawing.Point(139, 96);
            this.buttonAbbrechen.Name = "buttonAbbrechen";
            this.buttonAbbrechen.Size = new System.Drawing.Size(90, 35);
            this.buttonAbbrechen.TabIndex = 2;
            this.buttonAbbrechen.Text = "Abbrechen";
            this.buttonAbbrechen.UseVisualStyleBackColor = true;
            this.buttonAbbrechen.Click += new System.EventHandler(this.buttonAbbrechen_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Enabled = false;
            this.buttonOK.Location = new System.Drawing.Point(33, 96);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(90, 35);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "Übernehmen";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // textBoxZugnummerVorhanden
            // 
            this.textBoxZugnummerVorhanden.Location = new System.Drawing.Point(12, 36);
            this.textBoxZugnummerVorhanden.Name = "textBoxZugnummerVorhanden";
            this.textBoxZugnummerVorhanden.ReadOnly = true;
            this.textBoxZugnummerVorhanden.Size = new System.Drawing.Size(111, 20);
            this.textBoxZugnummerVorhanden.TabIndex = 4;
            // 
            // textBoxZugnummerNeu
            // 
            this.textBoxZugnummerNeu.Location = new System.Drawing.Point(139, 36);
            this.textBoxZugnummerNeu.Name = "textBoxZugnummerNeu";
            this.textBoxZugnummerNeu.Size = new System.Drawing.Size(111, 20);
            this.textBoxZugnummerNeu.TabIndex = 0;
            this.textBoxZugnummerNeu.TextChanged += new System.EventHandler(this.textBoxZugnummerNeu_TextChanged);
            this.textBoxZugnummerNeu.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxZugnummerNeu_KeyPress);
            // 
            // labelVorhanden
            // 
            this.labelVorhanden.AutoSize = true;
            this.labelVorhanden.Location = new System.Drawing.Point(16, 9);
            this.labelVorhanden.Name = "labelVorhanden";
            this.labelVorhanden.Size = new System.Drawing.Size(105, 13);
            this.labelVorhanden.TabIndex = 5;
            this.labelVorhanden.Text = "vorhandene Anzeige";
            // 
            // labelNeu
            // 
            this.labelNeu.AutoSize = true;
            this.labelNeu.Location = new System.Drawing.Point(158, 9);
            this.labelNeu.Name = "labelNeu";
            this.labelNeu.Size = new System.Drawing.Size(72, 13);
            this.labelNeu.TabIndex = 6;
            this.labelNeu.Text = "neue Anzeige";
            // 
            // buttonZugAuswaehlen
            // 
            this.buttonZugAuswaehlen.Enabled = false;
            this.buttonZugAuswaehlen.Location = new System.Drawing.Point(261, 28);
            this.buttonZugAuswaehlen.Name = "buttonZugAuswaehlen";
            this.buttonZugAuswaehlen.Size = new System.Drawing.Size(90, 35);
            this.buttonZugAuswaehlen.TabIndex = 7;
            this.buttonZugAuswaehlen.Text = "Zug aus Liste auswählen";
            this.buttonZugAuswaehlen.UseVisualStyleBackColor = true;
            this.buttonZugAuswaehlen.Click += new System.EventHandler(this.buttonZugAuswaehlen_Click);
            // 
            // labelHinweistext
            // 
            this.labelHinweistext.AutoSize = true;
            this.labelHinweistext.ForeColor = System.Drawing.Color.Red;
            this.labelHinweistext.Location = new System.Drawing.Point(10, 70);
            this.labelHinweistext.Name = "labelHinweistext";
            this.labelHinweistext.Size = new System.Drawing.Size(218, 13);
            this.labelHinweistext.TabIndex = 8;
            this.labelHinweistext.Text = "Keine Verbindung zum Triebfahrzeug Server!";
            // 
            // ZugnummerErsetzen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(363, 143);
            this.ControlBox = false;
            this.Controls.Add(this.labelHinweistext);
            this.Controls.Add(this.buttonZugAuswaehlen);
            this.Controls.Add(this.labelNeu);
            this.Controls.Add(this.labelVorhanden);
            this.Controls.Add(this.textBoxZugnummerNeu);
            this.Controls.Add(this.textBoxZugnummerVorhanden);
            this.Controls.Add(this.buttonAbbrechen);
            this.Controls.Add(this.buttonOK);
            this.Name = "ZugnummerErsetzen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Zugnummer ersetzen";
            this.Load += new System.EventHandler(this.ZugnummerErsetzen_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button buttonAbbrechen;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.TextBox textBoxZugnummerVorhanden;
        private System.Windows.Forms.TextBox textBoxZugnummerNeu;
        private System.Windows.Forms.Label labelVorhanden;
        private System.Windows.Forms.Label labelNeu;
        private System.Windows.Forms.Button buttonZugAuswaehlen;
        private System.Windows.Forms.Label labelHinweistext;
    }
}
