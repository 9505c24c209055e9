/*
 * Shows one help text in a fixed-size dialog centred on its owner. The constructor builds the
 * controls, titles the window with the key and fills the label from the HelpTexts resources. The
 * OK button, which is also the accept button, closes the dialog.
 */
using System;
using System.Resources;
using System.Windows.Forms;

namespace ESTWSpurplanEditor
{
    /// <summary>
    /// Shows the help for one field of an editor panel; the panels open it from the link label
    /// beside the field with Show(this). The texts are the string resource HelpTexts, one entry
    /// per panel type and key, named "&lt;panel type name&gt;.&lt;key&gt;". The layout follows
    /// HinweistextFenster.
    /// </summary>
    public class HelpDialog : Form
    {
        private static readonly ResourceManager m_helpTexts = new ResourceManager("ESTWSpurplanEditor.HelpTexts", typeof(HelpDialog).Assembly);

        private System.ComponentModel.IContainer components = null;
        private Label labelHilfeText;
        private Button buttonOK;

        public HelpDialog(Type panel, string key)
        {
            InitializeComponent();
            this.Text = "Hilfe: " + key;
            // This runs after InitializeComponent, which creates the label. For panel type Foo and
            // key Bar the entry read is "Foo.Bar", and a missing entry leaves the label empty.
            labelHilfeText.Text = m_helpTexts.GetString(panel.Name + "." + key);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            Close();
        }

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
            this.labelHilfeText = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelHilfeText
            // 
            this.labelHilfeText.AutoSize = true;
            this.labelHilfeText.Location = new System.Drawing.Point(12, 9);
            this.labelHilfeText.MaximumSize = new System.Drawing.Size(431, 0);
            this.labelHilfeText.MinimumSize = new System.Drawing.Size(431, 65);
            this.labelHilfeText.Name = "labelHilfeText";
            this.labelHilfeText.TabIndex = 0;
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
            // HelpDialog
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(522, 86);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.labelHilfeText);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HelpDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Hilfe";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
