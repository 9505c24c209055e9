/*
 * A borderless form, kept out of the taskbar, that hosts a vertical MenuStrip with one
 * "Erlaubnisgruppe" entry whose dropdown offers "Neu" and "Löschen". The constructor builds
 * everything through InitializeComponent, and Dispose releases the designer container before the
 * base form.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

namespace ESTWSpurplanEditor
{
    /// <summary>Kontextmenü für das Anlegen und Löschen von Erlaubnisgruppen</summary>
    [DebuggerDisplay("ErlaubnisgruppeKontextMenue")]
    public class ErlaubnisgruppeKontextMenue : Form
    {
        #region öffentliche Methoden

        /// <summary>Standardkonstruktor</summary>
        public ErlaubnisgruppeKontextMenue()
        {
            // This call must run first, since it creates all four menu objects and loads the top
            // entry's image from the form's resources.
            this.InitializeComponent();
        }
        #endregion

        #region Formular-Code

        #region Komponentendesignervariablen

        private System.Windows.Forms.MenuStrip contextmenuStripErlaubnisgruppe;
        /// <summary>
        /// The top entry holds the two items below as its dropdown and shows its image unscaled.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem MenuItemErlaubnisgruppe;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemErlaubnisgruppeNeu;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemErlaubnisgruppeLoeschen;

        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private IContainer components = null;
        #endregion

        #region Bereinigung aller verwendeten Ressourcen
        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            // The components field is only non-null if container-backed components were created,
            // so this check avoids a null dereference.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base form is disposed on both the disposing and finalizer paths.
            base.Dispose(disposing);
        }
        #endregion

        #region Vom Windows Form-Designer generierter Code
        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ErlaubnisgruppeKontextMenue));
            this.contextmenuStripErlaubnisgruppe = new System.Windows.Forms.MenuStrip();
            this.MenuItemErlaubnisgruppe = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemErlaubnisgruppeNeu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemErlaubnisgruppeLoeschen = new System.Windows.Forms.ToolStripMenuItem();
            this.contextmenuStripErlaubnisgruppe.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextmenuStripErlaubnisgruppe
            // 
            this.contextmenuStripErlaubnisgruppe.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemErlaubnisgruppe});
            this.contextmenuStripErlaubnisgruppe.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.contextmenuStripErlaubnisgruppe.Location = new System.Drawing.Point(0, 0);
            this.contextmenuStripErlaubnisgruppe.Name = "contextmenuStripErlaubnisgruppe";
            this.contextmenuStripErlaubnisgruppe.Size = new System.Drawing.Size(152, 42);
            this.contextmenuStripErlaubnisgruppe.TabIndex = 2;
            this.contextmenuStripErlaubnisgruppe.Text = "contextmenuStripErlaubnisgruppe";
            // 
            // MenuItemErlaubnisgruppe
            // 
            this.MenuItemErlaubnisgruppe.AutoToolTip = true;
            this.MenuItemErlaubnisgruppe.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemErlaubnisgruppeNeu,
            this.toolStripMenuItemErlaubnisgruppeLoeschen});
            this.MenuItemErlaubnisgruppe.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemErlaubnisgruppe.Image")));
            this.MenuItemErlaubnisgruppe.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.MenuItemErlaubnisgruppe.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.MenuItemErlaubnisgruppe.Name = "MenuItemErlaubnisgruppe";
            this.MenuItemErlaubnisgruppe.Size = new System.Drawing.Size(145, 36);
            this.MenuItemErlaubnisgruppe.Text = "Erlaubnisgruppe";
            // 
            // toolStripMenuItemErlaubnisgruppeNeu
            // 
            this.toolStripMenuItemErlaubnisgruppeNeu.Name = "toolStripMenuItemErlaubnisgruppeNeu";
            this.toolStripMenuItemErlaubnisgruppeNeu.Size = new System.Drawing.Size(124, 22);
            this.toolStripMenuItemErlaubnisgruppeNeu.Text = "Neu";
            // 
            // toolStripMenuItemErlaubnisgruppeLoeschen
            // 
            this.toolStripMenuItemErlaubnisgruppeLoeschen.Name = "toolStripMenuItemErlaubnisgruppeLoeschen";
            this.toolStripMenuItemErlaubnisgruppeLoeschen.Size = new System.Drawing.Size(124, 22);
            this.toolStripMenuItemErlaubnisgruppeLoeschen.Text = "Löschen";
            // 
            // ErlaubnisgruppeKontextMenue
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(152, 61);
            this.ControlBox = false;
            this.Controls.Add(this.contextmenuStripErlaubnisgruppe);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ErlaubnisgruppeKontextMenue";
            this.ShowInTaskbar = false;
            this.Text = "ErlaubnisgruppeKontextMenue";
            this.contextmenuStripErlaubnisgruppe.ResumeLayout(false);
            this.contextmenuStripErlaubnisgruppe.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion
    }
}
