/*
 * Shows a modal question with one radio button per connection point, makes only the flagged ones
 * visible and maps the checked button back to a ConnectionPoint. Both public GetConnectionPoint
 * overloads only build the element's display name and pass it to Ask. Ask fills the label, sets
 * visibility, preselects a button, blocks in ShowDialog and then reads the buttons.
 */
using System;
using System.Windows.Forms;
using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace ESTWSpurplanEditor.InstallHelper
{
    /// <summary>
    /// Asks which connection point of an element a new neighbour is joined to, when the side of
    /// the drop alone does not decide it (SpurGruppenAnsicht.AddCpInNextGruppe). Only the points
    /// whose flag is set are offered, the first of them is preselected, and the dialog has no
    /// cancel: closing it answers with the point selected.
    /// </summary>
    public class VerbindungspunktNachfrageDialog : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label labelFrage;
        private RadioButton radioButtonCP1;
        private RadioButton radioButtonCP2;
        private RadioButton radioButtonCP3;
        private RadioButton radioButtonCP4;
        private Button buttonOK;

        public VerbindungspunktNachfrageDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// For a switch group, named by its type.
        /// </summary>
        public ConnectionPoint GetConnectionPoint(ESTWRootWeichengruppeType type, ESTWRootPrellbockgruppeEinbaurichtung einbaurichtung, bool bCP1, bool bCP2, bool bCP3, bool bCP4)
        {
            // Underscores in the enum member name become spaces, so a member named A_B is shown as
            // "A B".
            return Ask(type.ToString().Replace('_', ' '), einbaurichtung, bCP1, bCP2, bCP3, bCP4);
        }

        /// <summary>
        /// For any other element, named by its name when it has one, else by its ID.
        /// </summary>
        public ConnectionPoint GetConnectionPoint(IIconSelection obj, ESTWRootPrellbockgruppeEinbaurichtung einbaurichtung, bool bCP1, bool bCP2, bool bCP3, bool bCP4)
        {
            // The as-cast gives null for an object without IUniqueName, and then obj.ID is shown
            // instead.
            IUniqueName named = obj as IUniqueName;
            return Ask((named != null) ? named.Name : obj.ID, einbaurichtung, bCP1, bCP2, bCP3, bCP4);
        }

        private ConnectionPoint Ask(string strElement, ESTWRootPrellbockgruppeEinbaurichtung einbaurichtung, bool bCP1, bool bCP2, bool bCP3, bool bCP4)
        {
            // Every "Item" is removed from the mounting direction's enum name, so a member named
            // ItemX reads as X.
            labelFrage.Text = "An welchen Verbindungspunkt von " + strElement + " (Einbaurichtung "
                + einbaurichtung.ToString().Replace("Item", "") + ") wird die neue Gruppe angeschlossen?";
            radioButtonCP1.Visible = bCP1;
            radioButtonCP2.Visible = bCP2;
            radioButtonCP3.Visible = bCP3;
            radioButtonCP4.Visible = bCP4;
            bool[] flags = { bCP1, bCP2, bCP3, bCP4 };
            RadioButton[] offered = { radioButtonCP1, radioButtonCP2, radioButtonCP3, radioButtonCP4 };
            // The flags and buttons are paired by index, so index i means connection point i+1.
            // Only the first flagged button is checked, and checking it clears the other buttons
            // in the same container. If no flag is set, nothing new is checked, so a check left
            // from an earlier call on this instance stays.
            for (int i = 0; i < offered.Length; i++)
            {
                if (flags[i])
                {
                    offered[i].Checked = true;
                    break;
                }
            }
            // The DialogResult is ignored, so every way of closing goes on to reading the buttons.
            ShowDialog();
            // The buttons are tested from 1 to 3; if none of those is checked, including when
            // nothing is checked at all, the answer is CP4.
            if (radioButtonCP1.Checked)
            {
                return ConnectionPoint.CP1;
            }
            if (radioButtonCP2.Checked)
            {
                return ConnectionPoint.CP2;
            }
            if (radioButtonCP3.Checked)
            {
                return ConnectionPoint.CP3;
            }
            return ConnectionPoint.CP4;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Points 1 and 2 form the left column and 3 and 4 the right. OK is the AcceptButton, so
        /// Enter closes the dialog.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelFrage = new System.Windows.Forms.Label();
            this.radioButtonCP1 = new System.Windows.Forms.RadioButton();
            this.radioButtonCP2 = new System.Windows.Forms.RadioButton();
            this.radioButtonCP3 = new System.Windows.Forms.RadioButton();
            this.radioButtonCP4 = new System.Windows.Forms.RadioButton();
            this.buttonOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelFrage
            // 
            this.labelFrage.Location = new System.Drawing.Point(12, 9);
            this.labelFrage.Name = "labelFrage";
            this.labelFrage.Size = new System.Drawing.Size(300, 45);
            this.labelFrage.TabIndex = 0;
            // 
            // radioButtonCP1
            // 
            this.radioButtonCP1.AutoSize = true;
            this.radioButtonCP1.Location = new System.Drawing.Point(15, 60);
            this.radioButtonCP1.Name = "radioButtonCP1";
            this.radioButtonCP1.TabIndex = 1;
            this.radioButtonCP1.Text = "Verbindungspunkt 1";
            // 
            // radioButtonCP2
            // 
            this.radioButtonCP2.AutoSize = true;
            this.radioButtonCP2.Location = new System.Drawing.Point(15, 83);
            this.radioButtonCP2.Name = "radioButtonCP2";
            this.radioButtonCP2.TabIndex = 2;
            this.radioButtonCP2.Text = "Verbindungspunkt 2";
            // 
            // radioButtonCP3
            // 
            this.radioButtonCP3.AutoSize = true;
            this.radioButtonCP3.Location = new System.Drawing.Point(165, 60);
            this.radioButtonCP3.Name = "radioButtonCP3";
            this.radioButtonCP3.TabIndex = 3;
            this.radioButtonCP3.Text = "Verbindungspunkt 3";
            // 
            // radioButtonCP4
            // 
            this.radioButtonCP4.AutoSize = true;
            this.radioButtonCP4.Location = new System.Drawing.Point(165, 83);
            this.radioButtonCP4.Name = "radioButtonCP4";
            this.radioButtonCP4.TabIndex = 4;
            this.radioButtonCP4.Text = "Verbindungspunkt 4";
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(262, 112);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(50, 23);
            this.buttonOK.TabIndex = 5;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // VerbindungspunktNachfrageDialog
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(324, 147);
            this.Controls.Add(this.labelFrage);
            this.Controls.Add(this.radioButtonCP1);
            this.Controls.Add(this.radioButtonCP2);
            this.Controls.Add(this.radioButtonCP3);
            this.Controls.Add(this.radioButtonCP4);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VerbindungspunktNachfrageDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Verbindungspunkt wählen";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
