namespace ESTWSpurplanEditor
{
    partial class HwdllKontextMenue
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

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HwdllKontextMenue));
            this.contextmenuStripHWDLL = new System.Windows.Forms.MenuStrip();
            this.MenuItemECoS = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemECoSNeu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemECoSLoeschen = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemIntellibox = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemIntelliboxNeu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemIntelliboxLoeschen = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemuPCBoard = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemuPCBoardNeu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemuPCBoardLoeschen = new System.Windows.Forms.ToolStripMenuItem();
            this.contextmenuStripHWDLL.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextmenuStripHWDLL
            // 
            this.contextmenuStripHWDLL.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemECoS,
            this.MenuItemIntellibox,
            this.MenuItemuPCBoard});
            this.contextmenuStripHWDLL.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.contextmenuStripHWDLL.Location = new System.Drawing.Point(0, 0);
            this.contextmenuStripHWDLL.Name = "contextmenuStripHWDLL";
            this.contextmenuStripHWDLL.Size = new System.Drawing.Size(172, 133);
            this.contextmenuStripHWDLL.TabIndex = 3;
            this.contextmenuStripHWDLL.Text = "contextmenuStripHWDLL";
            // 
            // MenuItemECoS
            // 
            this.MenuItemECoS.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.MenuItemECoS.AutoToolTip = true;
            this.MenuItemECoS.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemECoSNeu,
            this.toolStripMenuItemECoSLoeschen});
            this.MenuItemECoS.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemECoS.Image")));
            this.MenuItemECoS.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.MenuItemECoS.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.MenuItemECoS.Name = "MenuItemECoS";
            this.MenuItemECoS.Size = new System.Drawing.Size(165, 36);
            this.MenuItemECoS.Text = "ECoS Digitalzentrale";
            // 
            // toolStripMenuItemECoSNeu
            // 
            this.toolStripMenuItemECoSNeu.Name = "toolStripMenuItemECoSNeu";
            this.toolStripMenuItemECoSNeu.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemECoSNeu.Text = "Neu";
            // 
            // toolStripMenuItemECoSLoeschen
            // 
            this.toolStripMenuItemECoSLoeschen.Name = "toolStripMenuItemECoSLoeschen";
            this.toolStripMenuItemECoSLoeschen.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemECoSLoeschen.Text = "Löschen";
            // 
            // MenuItemIntellibox
            // 
            this.MenuItemIntellibox.AutoToolTip = true;
            this.MenuItemIntellibox.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemIntelliboxNeu,
            this.toolStripMenuItemIntelliboxLoeschen});
            this.MenuItemIntellibox.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemIntellibox.Image")));
            this.MenuItemIntellibox.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.MenuItemIntellibox.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.MenuItemIntellibox.Name = "MenuItemIntellibox";
            this.MenuItemIntellibox.Size = new System.Drawing.Size(165, 36);
            this.MenuItemIntellibox.Text = "Intellibox";
            // 
            // toolStripMenuItemIntelliboxNeu
            // 
            this.toolStripMenuItemIntelliboxNeu.Name = "toolStripMenuItemIntelliboxNeu";
            this.toolStripMenuItemIntelliboxNeu.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemIntelliboxNeu.Text = "Neu";
            // 
            // toolStripMenuItemIntelliboxLoeschen
            // 
            this.toolStripMenuItemIntelliboxLoeschen.Name = "toolStripMenuItemIntelliboxLoeschen";
            this.toolStripMenuItemIntelliboxLoeschen.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemIntelliboxLoeschen.Text = "Löschen";
            // 
            // MenuItemuPCBoard
            // 
            this.MenuItemuPCBoard.AutoToolTip = true;
            this.MenuItemuPCBoard.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemuPCBoardNeu,
            this.toolStripMenuItemuPCBoardLoeschen});
            this.MenuItemuPCBoard.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemuPCBoard.Image")));
            this.MenuItemuPCBoard.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.MenuItemuPCBoard.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.MenuItemuPCBoard.Name = "MenuItemuPCBoard";
            this.MenuItemuPCBoard.Size = new System.Drawing.Size(165, 36);
            this.MenuItemuPCBoard.Text = "Microprozessorboard";
            // 
            // toolStripMenuItemuPCBoardNeu
            // 
            this.toolStripMenuItemuPCBoardNeu.Name = "toolStripMenuItemuPCBoardNeu";
            this.toolStripMenuItemuPCBoardNeu.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemuPCBoardNeu.Text = "Neu";
            // 
            // toolStripMenuItemuPCBoardLoeschen
            // 
            this.toolStripMenuItemuPCBoardLoeschen.Name = "toolStripMenuItemuPCBoardLoeschen";
            this.toolStripMenuItemuPCBoardLoeschen.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemuPCBoardLoeschen.Text = "Löschen";
            // 
            // HwdllKontextMenue
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(172, 134);
            this.Controls.Add(this.contextmenuStripHWDLL);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "HwdllKontextMenue";
            this.ShowInTaskbar = false;
            this.Text = "HWDLLKontextMenue";
            this.contextmenuStripHWDLL.ResumeLayout(false);
            this.contextmenuStripHWDLL.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.MenuStrip contextmenuStripHWDLL;
        private System.Windows.Forms.ToolStripMenuItem MenuItemECoS;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemECoSNeu;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemECoSLoeschen;
        private System.Windows.Forms.ToolStripMenuItem MenuItemIntellibox;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemIntelliboxNeu;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemIntelliboxLoeschen;
        private System.Windows.Forms.ToolStripMenuItem MenuItemuPCBoard;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemuPCBoardNeu;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemuPCBoardLoeschen;
    }
}
