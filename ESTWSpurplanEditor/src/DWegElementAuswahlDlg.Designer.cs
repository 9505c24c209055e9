using System.ComponentModel;
using System.Windows.Forms;

namespace ESTWSpurplanEditor
{
    partial class DWegElementAuswahlDlg
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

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
            this.groupBox = new System.Windows.Forms.GroupBox();
            this.radioButtonErlaubnisgruppe = new System.Windows.Forms.RadioButton();
            this.radioButtonFlankenschutzumkehr = new System.Windows.Forms.RadioButton();
            this.radioButtonExt_FlankenschutzAnforderung = new System.Windows.Forms.RadioButton();
            this.radioButtonExt_DWegAnforderung = new System.Windows.Forms.RadioButton();
            this.radioButtonSignalgruppe = new System.Windows.Forms.RadioButton();
            this.radioButtonBahnuebergangsgruppe = new System.Windows.Forms.RadioButton();
            this.radioButtonKontaktgruppe = new System.Windows.Forms.RadioButton();
            this.radioButtonGleisgruppe = new System.Windows.Forms.RadioButton();
            this.radioButtonFahrstrassengruppe = new System.Windows.Forms.RadioButton();
            this.radioButtonWeichengruppe = new System.Windows.Forms.RadioButton();
            this.groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.radioButtonErlaubnisgruppe);
            this.groupBox.Controls.Add(this.radioButtonFlankenschutzumkehr);
            this.groupBox.Controls.Add(this.radioButtonExt_FlankenschutzAnforderung);
            this.groupBox.Controls.Add(this.radioButtonExt_DWegAnforderung);
            this.groupBox.Controls.Add(this.radioButtonSignalgruppe);
            this.groupBox.Controls.Add(this.radioButtonBahnuebergangsgruppe);
            this.groupBox.Controls.Add(this.radioButtonKontaktgruppe);
            this.groupBox.Controls.Add(this.radioButtonGleisgruppe);
            this.groupBox.Controls.Add(this.radioButtonFahrstrassengruppe);
            this.groupBox.Controls.Add(this.radioButtonWeichengruppe);
            this.groupBox.Location = new System.Drawing.Point(12, 12);
            this.groupBox.Name = "groupBox";
            this.groupBox.Size = new System.Drawing.Size(347, 259);
            this.groupBox.TabIndex = 1;
            this.groupBox.TabStop = false;
            this.groupBox.Text = "Auswahl Durchrutschwegelement Typ";
            // 
            // radioButtonErlaubnisgruppe
            // 
            this.radioButtonErlaubnisgruppe.AutoCheck = false;
            this.radioButtonErlaubnisgruppe.AutoSize = true;
            this.radioButtonErlaubnisgruppe.Location = new System.Drawing.Point(6, 231);
            this.radioButtonErlaubnisgruppe.Name = "radioButtonErlaubnisgruppe";
            this.radioButtonErlaubnisgruppe.Size = new System.Drawing.Size(101, 17);
            this.radioButtonErlaubnisgruppe.TabIndex = 15;
            this.radioButtonErlaubnisgruppe.TabStop = true;
            this.radioButtonErlaubnisgruppe.Text = "Erlaubnisgruppe";
            this.radioButtonErlaubnisgruppe.UseVisualStyleBackColor = true;
            this.radioButtonErlaubnisgruppe.Click += new System.EventHandler(this.radioButtonErlaubnisgruppe_Click);
            // 
            // radioButtonFlankenschutzumkehr
            // 
            this.radioButtonFlankenschutzumkehr.AutoCheck = false;
            this.radioButtonFlankenschutzumkehr.AutoSize = true;
            this.radioButtonFlankenschutzumkehr.Location = new System.Drawing.Point(6, 208);
            this.radioButtonFlankenschutzumkehr.Name = "radioButtonFlankenschutzumkehr";
            this.radioButtonFlankenschutzumkehr.Size = new System.Drawing.Size(129, 17);
            this.radioButtonFlankenschutzumkehr.TabIndex = 14;
            this.radioButtonFlankenschutzumkehr.TabStop = true;
            this.radioButtonFlankenschutzumkehr.Text = "Flankenschutzumkehr";
            this.radioButtonFlankenschutzumkehr.UseVisualStyleBackColor = true;
            this.radioButtonFlankenschutzumkehr.Click += new System.EventHandler(this.radioButtonFlankenschutzumkehr_Click);
            // 
            // radioButtonExt_FlankenschutzAnforderung
            // 
            this.radioButtonExt_FlankenschutzAnforderung.AutoCheck = false;
            this.radioButtonExt_FlankenschutzAnforderung.AutoSize = true;
            this.radioButtonExt_FlankenschutzAnforderung.Location = new System.Drawing.Point(6, 185);
            this.radioButtonExt_FlankenschutzAnforderung.Name = "radioButtonExt_FlankenschutzAnforderung";
            this.radioButtonExt_FlankenschutzAnforderung.Size = new System.Drawing.Size(194, 17);
            this.radioButtonExt_FlankenschutzAnforderung.TabIndex = 13;
            this.radioButtonExt_FlankenschutzAnforderung.TabStop = true;
            this.radioButtonExt_FlankenschutzAnforderung.Text = "Externe Flankenschutz Anforderung";
            this.radioButtonExt_FlankenschutzAnforderung.UseVisualStyleBackColor = true;
            this.radioButtonExt_FlankenschutzAnforderung.Click += new System.EventHandler(this.radioButtonExt_FlankenschutzAnforderung_Click);
            // 
            // radioButtonExt_DWegAnforderung
            // 
            this.radioButtonExt_DWegAnforderung.AutoCheck = false;
            this.radioButtonExt_DWegAnforderung.AutoSize = true;
            this.radioButtonExt_DWegAnforderung.Location = new System.Drawing.Point(7, 162);
            this.radioButtonExt_DWegAnforderung.Name = "radioButtonExt_DWegAnforderung";
            this.radioButtonExt_DWegAnforderung.Size = new System.Drawing.Size(203, 17);
            this.radioButtonExt_DWegAnforderung.TabIndex = 12;
            this.radioButtonExt_DWegAnforderung.TabStop = true;
            this.radioButtonExt_DWegAnforderung.Text = "Externe Durchrutschweg Anforderung";
            this.radioButtonExt_DWegAnforderung.UseVisualStyleBackColor = true;
            this.radioButtonExt_DWegAnforderung.Click += new System.EventHandler(this.radioButtonExt_DWegAnforderung_Click);
            // 
            // radioButtonSignalgruppe
            // 
            this.radioButtonSignalgruppe.AutoCheck = false;
            this.radioButtonSignalgruppe.AutoSize = true;
            this.radioButtonSignalgruppe.Location = new System.Drawing.Point(7, 139);
            this.radioButtonSignalgruppe.Name = "radioButtonSignalgruppe";
            this.radioButtonSignalgruppe.Size = new System.Drawing.Size(87, 17);
            this.radioButtonSignalgruppe.TabIndex = 5;
            this.radioButtonSignalgruppe.TabStop = true;
            this.radioButtonSignalgruppe.Text = "Signalgruppe";
            this.radioButtonSignalgruppe.UseVisualStyleBackColor = true;
            this.radioButtonSignalgruppe.Click += new System.EventHandler(this.radioButtonSignalgruppe_Click);
            // 
            // radioButtonBahnuebergangsgruppe
            // 
            this.radioButtonBahnuebergangsgruppe.AutoCheck = false;
            this.radioButtonBahnuebergangsgruppe.AutoSize = true;
            this.radioButtonBahnuebergangsgruppe.Location = new System.Drawing.Point(7, 115);
            this.radioButtonBahnuebergangsgruppe.Name = "radioButtonBahnuebergangsgruppe";
            this.radioButtonBahnuebergangsgruppe.Size = new System.Drawing.Size(133, 17);
            this.radioButtonBahnuebergangsgruppe.TabIndex = 4;
            this.radioButtonBahnuebergangsgruppe.TabStop = true;
            this.radioButtonBahnuebergangsgruppe.Text = "Bahnübergangsgruppe";
            this.radioButtonBahnuebergangsgruppe.UseVisualStyleBackColor = true;
            this.radioButtonBahnuebergangsgruppe.Click += new System.EventHandler(this.radioButtonBahnuebergangsgruppe_Click);
            // 
            // radioButtonKontaktgruppe
            // 
            this.radioButtonKontaktgruppe.AutoCheck = false;
            this.radioButtonKontaktgruppe.AutoSize = true;
            this.radioButtonKontaktgruppe.Location = new System.Drawing.Point(7, 91);
            this.radioButtonKontaktgruppe.Name = "radioButtonKontaktgruppe";
            this.radioButtonKontaktgruppe.Size = new System.Drawing.Size(117, 17);
            this.radioButtonKontaktgruppe.TabIndex = 3;
            this.radioButtonKontaktgruppe.TabStop = true;
            this.radioButtonKontaktgruppe.Text = "Gleiskontaktgruppe";
            this.radioButtonKontaktgruppe.UseVisualStyleBackColor = true;
            this.radioButtonKontaktgruppe.Click += new System.EventHandler(this.radioButtonKontaktgruppe_Click);
            // 
            // radioButtonGleisgruppe
            // 
            this.radioButtonGleisgruppe.AutoCheck = false;
            this.radioButtonGleisgruppe.AutoSize = true;
            this.radioButtonGleisgruppe.Location = new System.Drawing.Point(7, 67);
            this.radioButtonGleisgruppe.Name = "radioButtonGleisgruppe";
            this.radioButtonGleisgruppe.Size = new System.Drawing.Size(81, 17);
            this.radioButtonGleisgruppe.TabIndex = 2;
            this.radioButtonGleisgruppe.TabStop = true;
            this.radioButtonGleisgruppe.Text = "Gleisgruppe";
            this.radioButtonGleisgruppe.UseVisualStyleBackColor = true;
            this.radioButtonGleisgruppe.Click += new System.EventHandler(this.radioButtonGleisgruppe_Click);
            // 
            // radioButtonFahrstrassengruppe
            // 
            this.radioButtonFahrstrassengruppe.AutoCheck = false;
            this.radioButtonFahrstrassengruppe.AutoSize = true;
            this.radioButtonFahrstrassengruppe.Location = new System.Drawing.Point(7, 44);
            this.radioButtonFahrstrassengruppe.Name = "radioButtonFahrstrassengruppe";
            this.radioButtonFahrstrassengruppe.Size = new System.Drawing.Size(118, 17);
            this.radioButtonFahrstrassengruppe.TabIndex = 1;
            this.radioButtonFahrstrassengruppe.TabStop = true;
            this.radioButtonFahrstrassengruppe.Text = "Fahrstrassengruppe";
            this.radioButtonFahrstrassengruppe.UseVisualStyleBackColor = true;
            this.radioButtonFahrstrassengruppe.Click += new System.EventHandler(this.radioButtonFahrstrassengruppe_Click);
            // 
            // radioButtonWeichengruppe
            // 
            this.radioButtonWeichengruppe.AutoCheck = false;
            this.radioButtonWeichengruppe.AutoSize = true;
            this.radioButtonWeichengruppe.Location = new System.Drawing.Point(7, 20);
            this.radioButtonWeichengruppe.Name = "radioButtonWeichengruppe";
            this.radioButtonWeichengruppe.Size = new System.Drawing.Size(101, 17);
            this.radioButtonWeichengruppe.TabIndex = 0;
            this.radioButtonWeichengruppe.TabStop = true;
            this.radioButtonWeichengruppe.Text = "Weichengruppe";
            this.radioButtonWeichengruppe.UseVisualStyleBackColor = true;
            this.radioButtonWeichengruppe.Click += new System.EventHandler(this.radioButtonWeichengruppe_Click);
            // 
            // DWegElementAuswahlDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(374, 282);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "DWegElementAuswahlDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Welcher Durchrutschwegelement Typ soll eingefügt werden?";
            this.groupBox.ResumeLayout(false);
            this.groupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        private GroupBox groupBox;
        private RadioButton radioButtonSignalgruppe;
        private RadioButton radioButtonBahnuebergangsgruppe;
        private RadioButton radioButtonKontaktgruppe;
        private RadioButton radioButtonGleisgruppe;
        private RadioButton radioButtonFahrstrassengruppe;
        private RadioButton radioButtonWeichengruppe;
        private RadioButton radioButtonExt_DWegAnforderung;
        private RadioButton radioButtonExt_FlankenschutzAnforderung;
        private RadioButton radioButtonErlaubnisgruppe;
        private RadioButton radioButtonFlankenschutzumkehr;

        #endregion
    }
}
