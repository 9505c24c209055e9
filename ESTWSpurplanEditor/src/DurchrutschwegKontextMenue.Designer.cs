namespace ESTWSpurplanEditor
{
    partial class DurchrutschwegKontextMenue
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.contextmenuStripDurchrutschwegelement = new System.Windows.Forms.MenuStrip();
            this.MenuItemDurchrutschwegelement = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDurchrutschwegelementNeu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDurchrutschwegelementLoeschen = new System.Windows.Forms.ToolStripMenuItem();
            this.contextmenuStripDurchrutschwegelement.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextmenuStripDurchrutschwegelement
            // 
            this.contextmenuStripDurchrutschwegelement.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemDurchrutschwegelement});
            this.contextmenuStripDurchrutschwegelement.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.contextmenuStripDurchrutschwegelement.Location = new System.Drawing.Point(0, 0);
            this.contextmenuStripDurchrutschwegelement.Name = "contextmenuStripDurchrutschwegelement";
            this.contextmenuStripDurchrutschwegelement.Size = new System.Drawing.Size(136, 42);
            this.contextmenuStripDurchrutschwegelement.TabIndex = 5;
            this.contextmenuStripDurchrutschwegelement.Text = "contextmenuStripGleiskontaktgruppe";
            // 
            // MenuItemDurchrutschwegelement
            // 
            this.MenuItemDurchrutschwegelement.AutoToolTip = true;
            this.MenuItemDurchrutschwegelement.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemDurchrutschwegelementNeu,
            this.toolStripMenuItemDurchrutschwegelementLoeschen});
            this.MenuItemDurchrutschwegelement.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.MenuItemDurchrutschwegelement.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.MenuItemDurchrutschwegelement.Name = "MenuItemDurchrutschwegelement";
            this.MenuItemDurchrutschwegelement.Size = new System.Drawing.Size(129, 17);
            this.MenuItemDurchrutschwegelement.Text = "Durchrutschweg Element";
            // 
            // toolStripMenuItemDurchrutschwegelementNeu
            // 
            this.toolStripMenuItemDurchrutschwegelementNeu.Name = "toolStripMenuItemDurchrutschwegelementNeu";
            this.toolStripMenuItemDurchrutschwegelementNeu.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemDurchrutschwegelementNeu.Text = "Neu";
            // 
            // toolStripMenuItemDurchrutschwegelementLoeschen
            // 
            this.toolStripMenuItemDurchrutschwegelementLoeschen.Name = "toolStripMenuItemDurchrutschwegelementLoeschen";
            this.toolStripMenuItemDurchrutschwegelementLoeschen.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemDurchrutschwegelementLoeschen.Text = "Löschen";
            // 
            // DurchrutschwegKontextMenue
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(136, 51);
            this.ControlBox = false;
            this.Controls.Add(this.contextmenuStripDurchrutschwegelement);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "DurchrutschwegKontextMenue";
            this.ShowInTaskbar = false;
            this.Text = "DurchrutschwegKontextMenue";
            this.contextmenuStripDurchrutschwegelement.ResumeLayout(false);
            this.contextmenuStripDurchrutschwegelement.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.MenuStrip contextmenuStripDurchrutschwegelement;
        private System.Windows.Forms.ToolStripMenuItem MenuItemDurchrutschwegelement;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDurchrutschwegelementLoeschen;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDurchrutschwegelementNeu;

        #endregion
    }
}
