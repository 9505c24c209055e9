/*
 * Shows a borderless form with no control box and no taskbar entry, filled by a vertically stacked
 * menu strip whose single image item drops down the entries "Neu" and "Löschen".
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;

namespace ESTWSpurplanEditor
{
    /// <summary>
    /// Zur Definition eines Richtungswechsels werden mehrere Elemante ausgewählt.
    /// Diese werden in einer Gruppe zusammengefasst.
    /// </summary>
    [DebuggerDisplay("RichtungswechselKontextMenue")]
    public class RichtungswechselKontextMenue : Form
    {
        private MenuStrip contextmenuStripRichtungswechselgruppe;
        private ToolStripMenuItem MenuItemRichtungswechselgruppe;

        private ToolStripMenuItem toolStripMenuItemRichtungswechselgruppeNeu;

        private ToolStripMenuItem toolStripMenuItemRichtungswechselgruppeLoeschen;

        private System.ComponentModel.IContainer components = null;

        public RichtungswechselKontextMenue()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout of the strip and the form is suspended while the items are built and resumed at
        /// the end, so sizes are computed once; the item image is loaded from the form's resource
        /// file.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RichtungswechselKontextMenue));
            this.contextmenuStripRichtungswechselgruppe = new System.Windows.Forms.MenuStrip();
            this.MenuItemRichtungswechselgruppe = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemRichtungswechselgruppeNeu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemRichtungswechselgruppeLoeschen = new System.Windows.Forms.ToolStripMenuItem();
            this.contextmenuStripRichtungswechselgruppe.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextmenuStripRichtungswechselgruppe
            // 
            this.contextmenuStripRichtungswechselgruppe.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemRichtungswechselgruppe});
            this.contextmenuStripRichtungswechselgruppe.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.contextmenuStripRichtungswechselgruppe.Location = new System.Drawing.Point(0, 0);
            this.contextmenuStripRichtungswechselgruppe.Name = "contextmenuStripRichtungswechselgruppe";
            this.contextmenuStripRichtungswechselgruppe.Size = new System.Drawing.Size(182, 61);
            this.contextmenuStripRichtungswechselgruppe.TabIndex = 4;
            this.contextmenuStripRichtungswechselgruppe.Text = "contextmenuStripRichtungswechselgruppe";
            // 
            // MenuItemRichtungswechselgruppe
            // 
            this.MenuItemRichtungswechselgruppe.AutoToolTip = true;
            this.MenuItemRichtungswechselgruppe.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemRichtungswechselgruppeNeu,
            this.toolStripMenuItemRichtungswechselgruppeLoeschen});
            this.MenuItemRichtungswechselgruppe.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemRichtungswechselgruppe.Image")));
            this.MenuItemRichtungswechselgruppe.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.MenuItemRichtungswechselgruppe.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.MenuItemRichtungswechselgruppe.Name = "MenuItemRichtungswechselgruppe";
            this.MenuItemRichtungswechselgruppe.Size = new System.Drawing.Size(175, 36);
            this.MenuItemRichtungswechselgruppe.Text = "Richtungswechselgruppe";
            // 
            // toolStripMenuItemRichtungswechselgruppeNeu
            // 
            this.toolStripMenuItemRichtungswechselgruppeNeu.Name = "toolStripMenuItemRichtungswechselgruppeNeu";
            this.toolStripMenuItemRichtungswechselgruppeNeu.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemRichtungswechselgruppeNeu.Text = "Neu";
            // 
            // toolStripMenuItemRichtungswechselgruppeLoeschen
            // 
            this.toolStripMenuItemRichtungswechselgruppeLoeschen.Name = "toolStripMenuItemRichtungswechselgruppeLoeschen";
            this.toolStripMenuItemRichtungswechselgruppeLoeschen.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemRichtungswechselgruppeLoeschen.Text = "Löschen";
            // 
            // RichtungswechselKontextMenue
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(182, 60);
            this.ControlBox = false;
            this.Controls.Add(this.contextmenuStripRichtungswechselgruppe);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "RichtungswechselKontextMenue";
            this.ShowInTaskbar = false;
            this.Text = "RichtungswechselKontextMenue";
            this.contextmenuStripRichtungswechselgruppe.ResumeLayout(false);
            this.contextmenuStripRichtungswechselgruppe.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
