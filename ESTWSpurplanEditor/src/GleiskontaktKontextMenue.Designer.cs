namespace ESTWSpurplanEditor
{
    partial class GleiskontaktKontextMenue
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GleiskontaktKontextMenue));
            this.contextmenuStripGleiskontaktgruppe = new System.Windows.Forms.MenuStrip();
            this.MenuItemGleiskontaktgruppe = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemGleiskontaktgruppeNeu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemGleiskontaktgruppeLoeschen = new System.Windows.Forms.ToolStripMenuItem();
            this.contextmenuStripGleiskontaktgruppe.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextmenuStripGleiskontaktgruppe
            // 
            this.contextmenuStripGleiskontaktgruppe.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemGleiskontaktgruppe});
            this.contextmenuStripGleiskontaktgruppe.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.contextmenuStripGleiskontaktgruppe.Location = new System.Drawing.Point(0, 0);
            this.contextmenuStripGleiskontaktgruppe.Name = "contextmenuStripGleiskontaktgruppe";
            this.contextmenuStripGleiskontaktgruppe.Size = new System.Drawing.Size(119, 42);
            this.contextmenuStripGleiskontaktgruppe.TabIndex = 3;
            this.contextmenuStripGleiskontaktgruppe.Text = "contextmenuStripGleiskontaktgruppe";
            // 
            // MenuItemGleiskontaktgruppe
            // 
            this.MenuItemGleiskontaktgruppe.AutoToolTip = true;
            this.MenuItemGleiskontaktgruppe.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemGleiskontaktgruppeNeu,
            this.toolStripMenuItemGleiskontaktgruppeLoeschen});
            this.MenuItemGleiskontaktgruppe.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemGleiskontaktgruppe.Image")));
            this.MenuItemGleiskontaktgruppe.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.MenuItemGleiskontaktgruppe.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.MenuItemGleiskontaktgruppe.Name = "MenuItemGleiskontaktgruppe";
            this.MenuItemGleiskontaktgruppe.Size = new System.Drawing.Size(112, 36);
            this.MenuItemGleiskontaktgruppe.Text = "Gleiskontakt";
            // 
            // toolStripMenuItemGleiskontaktgruppeNeu
            // 
            this.toolStripMenuItemGleiskontaktgruppeNeu.Name = "toolStripMenuItemGleiskontaktgruppeNeu";
            this.toolStripMenuItemGleiskontaktgruppeNeu.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemGleiskontaktgruppeNeu.Text = "Neu";
            // 
            // toolStripMenuItemGleiskontaktgruppeLoeschen
            // 
            this.toolStripMenuItemGleiskontaktgruppeLoeschen.Name = "toolStripMenuItemGleiskontaktgruppeLoeschen";
            this.toolStripMenuItemGleiskontaktgruppeLoeschen.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemGleiskontaktgruppeLoeschen.Text = "Löschen";
            // 
            // GleiskontaktKontextMenue
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(119, 60);
            this.ControlBox = false;
            this.Controls.Add(this.contextmenuStripGleiskontaktgruppe);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "GleiskontaktKontextMenue";
            this.ShowInTaskbar = false;
            this.Text = "GleiskontaktKontextMenue";
            this.contextmenuStripGleiskontaktgruppe.ResumeLayout(false);
            this.contextmenuStripGleiskontaktgruppe.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip contextmenuStripGleiskontaktgruppe;
        private System.Windows.Forms.ToolStripMenuItem MenuItemGleiskontaktgruppe;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemGleiskontaktgruppeNeu;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemGleiskontaktgruppeLoeschen;
    }
}
