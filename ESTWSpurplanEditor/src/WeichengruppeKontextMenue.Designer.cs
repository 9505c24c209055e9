namespace ESTWSpurplanEditor
{
    using System.Diagnostics;

    [DebuggerDisplay("WeichengruppeKontextMenue")]
    public class WeichengruppeKontextMenue : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Constructor
        /// </summary>
        public WeichengruppeKontextMenue()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WeichengruppeKontextMenue));
            this.contextmenuStripWeichengruppe = new System.Windows.Forms.MenuStrip();
            this.MenuItemWeiche = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemWeicheNeu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemWeicheLoeschen = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemKreuzungsweiche = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemKreuzungsweicheNeu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemKreuzungsweicheLoeschen = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemKreuzung = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemKreuzungNeu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemKreuzungLoeschen = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDreiwegeweiche = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDreiwegeweicheNeu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDreiwegeweicheLoeschen = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDrehscheibe = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDrehscheibeNeu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDrehscheibeLoeschen = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemSchiebebuehne = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSchiebebuehneNeu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSchiebebuehneLoeschen = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemGleissperre = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemGleissperreNeu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemGleissperreLoeschen = new System.Windows.Forms.ToolStripMenuItem();
            this.contextmenuStripWeichengruppe.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextmenuStripWeichengruppe
            // 
            this.contextmenuStripWeichengruppe.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemWeiche,
            this.MenuItemKreuzungsweiche,
            this.MenuItemKreuzung,
            this.MenuItemDreiwegeweiche,
            this.MenuItemDrehscheibe,
            this.MenuItemSchiebebuehne,
            this.MenuItemGleissperre});
            this.contextmenuStripWeichengruppe.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.contextmenuStripWeichengruppe.Location = new System.Drawing.Point(0, 0);
            this.contextmenuStripWeichengruppe.Name = "contextmenuStripWeichengruppe";
            this.contextmenuStripWeichengruppe.Size = new System.Drawing.Size(152, 258);
            this.contextmenuStripWeichengruppe.TabIndex = 0;
            this.contextmenuStripWeichengruppe.Text = "contextmenuStripWeichengruppe";
            // 
            // MenuItemWeiche
            // 
            this.MenuItemWeiche.AutoToolTip = true;
            this.MenuItemWeiche.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemWeicheNeu,
            this.toolStripMenuItemWeicheLoeschen});
            this.MenuItemWeiche.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemWeiche.Image")));
            this.MenuItemWeiche.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.MenuItemWeiche.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.MenuItemWeiche.Name = "MenuItemWeiche";
            this.MenuItemWeiche.Size = new System.Drawing.Size(145, 36);
            this.MenuItemWeiche.Text = "Weiche";
            // 
            // toolStripMenuItemWeicheNeu
            // 
            this.toolStripMenuItemWeicheNeu.Name = "toolStripMenuItemWeicheNeu";
            this.toolStripMenuItemWeicheNeu.Size = new System.Drawing.Size(124, 22);
            this.toolStripMenuItemWeicheNeu.Text = "Neu";
            // 
            // toolStripMenuItemWeicheLoeschen
            // 
            this.toolStripMenuItemWeicheLoeschen.Name = "toolStripMenuItemWeicheLoeschen";
            this.toolStripMenuItemWeicheLoeschen.Size = new System.Drawing.Size(124, 22);
            this.toolStripMenuItemWeicheLoeschen.Text = "Löschen";
            // 
            // MenuItemKreuzungsweiche
            // 
            this.MenuItemKreuzungsweiche.AutoToolTip = true;
            this.MenuItemKreuzungsweiche.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemKreuzungsweicheNeu,
            this.toolStripMenuItemKreuzungsweicheLoeschen});
            this.MenuItemKreuzungsweiche.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemKreuzungsweiche.Image")));
            this.MenuItemKreuzungsweiche.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.MenuItemKreuzungsweiche.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.MenuItemKreuzungsweiche.Name = "MenuItemKreuzungsweiche";
            this.MenuItemKreuzungsweiche.Size = new System.Drawing.Size(145, 36);
            this.MenuItemKreuzungsweiche.Text = "Kreuzungsweiche";
            // 
            // toolStripMenuItemKreuzungsweicheNeu
            // 
            this.toolStripMenuItemKreuzungsweicheNeu.Name = "toolStripMenuItemKreuzungsweicheNeu";
            this.toolStripMenuItemKreuzungsweicheNeu.Size = new System.Drawing.Size(124, 22);
            this.toolStripMenuItemKreuzungsweicheNeu.Text = "Neu";
            // 
            // toolStripMenuItemKreuzungsweicheLoeschen
            // 
            this.toolStripMenuItemKreuzungsweicheLoeschen.Name = "toolStripMenuItemKreuzungsweicheLoeschen";
            this.toolStripMenuItemKreuzungsweicheLoeschen.Size = new System.Drawing.Size(124, 22);
            this.toolStripMenuItemKreuzungsweicheLoeschen.Text = "Löschen";
            // 
            // MenuItemKreuzung
            // 
            this.MenuItemKreuzung.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemKreuzungNeu,
            this.toolStripMenuItemKreuzungLoeschen});
            this.MenuItemKreuzung.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemKreuzung.Image")));
            this.MenuItemKreuzung.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.MenuItemKreuzung.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.MenuItemKreuzung.Name = "MenuItemKreuzung";
            this.MenuItemKreuzung.Size = new System.Drawing.Size(145, 36);
            this.MenuItemKreuzung.Text = "Kreuzung";
            this.MenuItemKreuzung.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripMenuItemKreuzungNeu
            // 
            this.toolStripMenuItemKreuzungNeu.Name = "toolStripMenuItemKreuzungNeu";
            this.toolStripMenuItemKreuzungNeu.Size = new System.Drawing.Size(124, 22);
            this.toolStripMenuItemKreuzungNeu.Text = "Neu";
            // 
            // toolStripMenuItemKreuzungLoeschen
            // 
            this.toolStripMenuItemKreuzungLoeschen.Name = "toolStripMenuItemKreuzungLoeschen";
            this.toolStripMenuItemKreuzungLoeschen.Size = new System.Drawing.Size(124, 22);
            this.toolStripMenuItemKreuzungLoeschen.Text = "Löschen";
            // 
            // MenuItemDreiwegeweiche
            // 
            this.MenuItemDreiwegeweiche.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemDreiwegeweicheNeu,
            this.toolStripMenuItemDreiwegeweicheLoeschen});
            this.MenuItemDreiwegeweiche.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemDreiwegeweiche.Image")));
            this.MenuItemDreiwegeweiche.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.MenuItemDreiwegeweiche.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.MenuItemDreiwegeweiche.Name = "MenuItemDreiwegeweiche";
            this.MenuItemDreiwegeweiche.Size = new System.Drawing.Size(145, 36);
            this.MenuItemDreiwegeweiche.Text = "Dreiwegeweiche";
            // 
            // toolStripMenuItemDreiwegeweicheNeu
            // 
            this.toolStripMenuItemDreiwegeweicheNeu.Name = "toolStripMenuItemDreiwegeweicheNeu";
            this.toolStripMenuItemDreiwegeweicheNeu.Size = new System.Drawing.Size(124, 22);
            this.toolStripMenuItemDreiwegeweicheNeu.Text = "Neu";
            // 
            // toolStripMenuItemDreiwegeweicheLoeschen
            // 
            this.toolStripMenuItemDreiwegeweicheLoeschen.Name = "toolStripMenuItemDreiwegeweicheLoeschen";
            this.toolStripMenuItemDreiwegeweicheLoeschen.Size = new System.Drawing.Size(124, 22);
            this.toolStripMenuItemDreiwegeweicheLoeschen.Text = "Löschen";
            // 
            // MenuItemDrehscheibe
            // 
            this.MenuItemDrehscheibe.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemDrehscheibeNeu,
            this.toolStripMenuItemDrehscheibeLoeschen});
            this.MenuItemDrehscheibe.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemDrehscheibe.Image")));
            this.MenuItemDrehscheibe.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.MenuItemDrehscheibe.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.MenuItemDrehscheibe.Name = "MenuItemDrehscheibe";
            this.MenuItemDrehscheibe.Size = new System.Drawing.Size(145, 36);
            this.MenuItemDrehscheibe.Text = "Drehscheibe";
            // 
            // toolStripMenuItemDrehscheibeNeu
            // 
            this.toolStripMenuItemDrehscheibeNeu.Name = "toolStripMenuItemDrehscheibeNeu";
            this.toolStripMenuItemDrehscheibeNeu.Size = new System.Drawing.Size(124, 22);
            this.toolStripMenuItemDrehscheibeNeu.Text = "Neu";
            // 
            // toolStripMenuItemDrehscheibeLoeschen
            // 
            this.toolStripMenuItemDrehscheibeLoeschen.Name = "toolStripMenuItemDrehscheibeLoeschen";
            this.toolStripMenuItemDrehscheibeLoeschen.Size = new System.Drawing.Size(124, 22);
            this.toolStripMenuItemDrehscheibeLoeschen.Text = "Löschen";
            // 
            // MenuItemSchiebebuehne
            // 
            this.MenuItemSchiebebuehne.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemSchiebebuehneNeu,
            this.toolStripMenuItemSchiebebuehneLoeschen});
            this.MenuItemSchiebebuehne.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemSchiebebuehne.Image")));
            this.MenuItemSchiebebuehne.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.MenuItemSchiebebuehne.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.MenuItemSchiebebuehne.Name = "MenuItemSchiebebuehne";
            this.MenuItemSchiebebuehne.Size = new System.Drawing.Size(145, 36);
            this.MenuItemSchiebebuehne.Text = "Schiebebuehne";
            // 
            // toolStripMenuItemSchiebebuehneNeu
            // 
            this.toolStripMenuItemSchiebebuehneNeu.Name = "toolStripMenuItemSchiebebuehneNeu";
            this.toolStripMenuItemSchiebebuehneNeu.Size = new System.Drawing.Size(124, 22);
            this.toolStripMenuItemSchiebebuehneNeu.Text = "Neu";
            // 
            // toolStripMenuItemSchiebebuehneLoeschen
            // 
            this.toolStripMenuItemSchiebebuehneLoeschen.Name = "toolStripMenuItemSchiebebuehneLoeschen";
            this.toolStripMenuItemSchiebebuehneLoeschen.Size = new System.Drawing.Size(124, 22);
            this.toolStripMenuItemSchiebebuehneLoeschen.Text = "Löschen";
            // 
            // MenuItemGleissperre
            // 
            this.MenuItemGleissperre.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemGleissperreNeu,
            this.toolStripMenuItemGleissperreLoeschen});
            this.MenuItemGleissperre.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemGleissperre.Image")));
            this.MenuItemGleissperre.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.MenuItemGleissperre.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.MenuItemGleissperre.Name = "MenuItemGleissperre";
            this.MenuItemGleissperre.Size = new System.Drawing.Size(145, 36);
            this.MenuItemGleissperre.Text = "Gleissperre";
            // 
            // toolStripMenuItemGleissperreNeu
            // 
            this.toolStripMenuItemGleissperreNeu.Name = "toolStripMenuItemGleissperreNeu";
            this.toolStripMenuItemGleissperreNeu.Size = new System.Drawing.Size(124, 22);
            this.toolStripMenuItemGleissperreNeu.Text = "Neu";
            // 
            // toolStripMenuItemGleissperreLoeschen
            // 
            this.toolStripMenuItemGleissperreLoeschen.Name = "toolStripMenuItemGleissperreLoeschen";
            this.toolStripMenuItemGleissperreLoeschen.Size = new System.Drawing.Size(124, 22);
            this.toolStripMenuItemGleissperreLoeschen.Text = "Löschen";
            // 
            // WeichengruppeKontextMenue
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(152, 273);
            this.ControlBox = false;
            this.Controls.Add(this.contextmenuStripWeichengruppe);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MainMenuStrip = this.contextmenuStripWeichengruppe;
            this.Name = "WeichengruppeKontextMenue";
            this.ShowInTaskbar = false;
            this.Text = "WeichengruppeKontextMenue";
            this.contextmenuStripWeichengruppe.ResumeLayout(false);
            this.contextmenuStripWeichengruppe.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip contextmenuStripWeichengruppe;
        private System.Windows.Forms.ToolStripMenuItem MenuItemWeiche;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemWeicheNeu;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemWeicheLoeschen;
        private System.Windows.Forms.ToolStripMenuItem MenuItemKreuzungsweiche;
        private System.Windows.Forms.ToolStripMenuItem MenuItemKreuzung;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemKreuzungsweicheNeu;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemKreuzungsweicheLoeschen;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemKreuzungNeu;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemKreuzungLoeschen;
        private System.Windows.Forms.ToolStripMenuItem MenuItemDreiwegeweiche;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDreiwegeweicheNeu;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDreiwegeweicheLoeschen;
        private System.Windows.Forms.ToolStripMenuItem MenuItemDrehscheibe;
        private System.Windows.Forms.ToolStripMenuItem MenuItemSchiebebuehne;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSchiebebuehneNeu;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSchiebebuehneLoeschen;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemGleissperreNeu;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemGleissperreLoeschen;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDrehscheibeNeu;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDrehscheibeLoeschen;
        private System.Windows.Forms.ToolStripMenuItem MenuItemGleissperre;

        #endregion
    }
}
