/*
 * Shows a borderless form, hidden from the taskbar, that holds a single vertical menu strip. Its
 * one image item, "Bahnübergangsgruppe", opens a dropdown with "Neu" and "Löschen".
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

namespace ESTWSpurplanEditor
{
    /// <summary>
    /// The debugger shows this fixed text for every instance instead of field values.
    /// </summary>
    [DebuggerDisplayAttribute("BahnuebergangsgruppenKontextMenue")]
    public class BahnuebergangsgruppenKontextMenue : Form
    {
        /// <summary>
        /// The form's only control; the vertical stack layout sizes it like a context menu.
        /// </summary>
        private MenuStrip contextmenuStripBahnuebergangsgruppe;
        /// <summary>
        /// Top item that holds the Neu and Löschen entries; its image is loaded from the form's
        /// resources.
        /// </summary>
        private ToolStripMenuItem MenuItemBahnuebergangsgruppe;
        private ToolStripMenuItem toolStripMenuItemBahnuebergangsgruppeNeu;
        private ToolStripMenuItem toolStripMenuItemBahnuebergangsgruppeLoeschen;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public BahnuebergangsgruppenKontextMenue()
        {
            // All four menu fields stay null until this runs.
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container stays null unless components are added to it, so the check
            // prevents a null dereference.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BahnuebergangsgruppenKontextMenue));
            this.contextmenuStripBahnuebergangsgruppe = new System.Windows.Forms.MenuStrip();
            this.MenuItemBahnuebergangsgruppe = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemBahnuebergangsgruppeNeu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemBahnuebergangsgruppeLoeschen = new System.Windows.Forms.ToolStripMenuItem();
            this.contextmenuStripBahnuebergangsgruppe.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextmenuStripBahnuebergangsgruppe
            // 
            this.contextmenuStripBahnuebergangsgruppe.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemBahnuebergangsgruppe});
            this.contextmenuStripBahnuebergangsgruppe.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.contextmenuStripBahnuebergangsgruppe.Location = new System.Drawing.Point(0, 0);
            this.contextmenuStripBahnuebergangsgruppe.Name = "contextmenuStripBahnuebergangsgruppe";
            this.contextmenuStripBahnuebergangsgruppe.Size = new System.Drawing.Size(168, 42);
            this.contextmenuStripBahnuebergangsgruppe.TabIndex = 3;
            this.contextmenuStripBahnuebergangsgruppe.Text = "contextmenuStripBahnuebergangsgruppe";
            // 
            // MenuItemBahnuebergangsgruppe
            // 
            this.MenuItemBahnuebergangsgruppe.AutoToolTip = true;
            this.MenuItemBahnuebergangsgruppe.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemBahnuebergangsgruppeNeu,
            this.toolStripMenuItemBahnuebergangsgruppeLoeschen});
            this.MenuItemBahnuebergangsgruppe.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemBahnuebergangsgruppe.Image")));
            this.MenuItemBahnuebergangsgruppe.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.MenuItemBahnuebergangsgruppe.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.MenuItemBahnuebergangsgruppe.Name = "MenuItemBahnuebergangsgruppe";
            this.MenuItemBahnuebergangsgruppe.Size = new System.Drawing.Size(161, 36);
            this.MenuItemBahnuebergangsgruppe.Text = "Bahnübergangsgruppe";
            // 
            // toolStripMenuItemBahnuebergangsgruppeNeu
            // 
            this.toolStripMenuItemBahnuebergangsgruppeNeu.Name = "toolStripMenuItemBahnuebergangsgruppeNeu";
            this.toolStripMenuItemBahnuebergangsgruppeNeu.Size = new System.Drawing.Size(124, 22);
            this.toolStripMenuItemBahnuebergangsgruppeNeu.Text = "Neu";
            // 
            // toolStripMenuItemBahnuebergangsgruppeLoeschen
            // 
            this.toolStripMenuItemBahnuebergangsgruppeLoeschen.Name = "toolStripMenuItemBahnuebergangsgruppeLoeschen";
            this.toolStripMenuItemBahnuebergangsgruppeLoeschen.Size = new System.Drawing.Size(124, 22);
            this.toolStripMenuItemBahnuebergangsgruppeLoeschen.Text = "Löschen";
            // 
            // BahnuebergangsgruppenKontextMenue
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(168, 57);
            this.ControlBox = false;
            this.Controls.Add(this.contextmenuStripBahnuebergangsgruppe);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "BahnuebergangsgruppenKontextMenue";
            this.ShowInTaskbar = false;
            this.Text = "BahnuebergangsgruppenKontextMenue";
            this.contextmenuStripBahnuebergangsgruppe.ResumeLayout(false);
            this.contextmenuStripBahnuebergangsgruppe.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion


    }
}
