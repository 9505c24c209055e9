namespace ESTWSpurplanEditor {
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;

    [System.Diagnostics.DebuggerDisplayAttribute("ZugnummerngruppeKontextMenue")]
    public class ZugnummerngruppeKontextMenue : System.Windows.Forms.Form
    {
        private System.Windows.Forms.MenuStrip contextmenuStripZugnummerngruppe;
        private System.Windows.Forms.ToolStripMenuItem MenuItemZugnummerngruppe;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemZugnummerngruppeNeu;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemZugnummerngruppeLoeschen;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public ZugnummerngruppeKontextMenue() {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZugnummerngruppeKontextMenue));
            this.contextmenuStripZugnummerngruppe = new System.Windows.Forms.MenuStrip();
            this.MenuItemZugnummerngruppe = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemZugnummerngruppeNeu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemZugnummerngruppeLoeschen = new System.Windows.Forms.ToolStripMenuItem();
            this.contextmenuStripZugnummerngruppe.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextmenuStripZugnummerngruppe
            // 
            this.contextmenuStripZugnummerngruppe.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemZugnummerngruppe});
            this.contextmenuStripZugnummerngruppe.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.contextmenuStripZugnummerngruppe.Location = new System.Drawing.Point(0, 0);
            this.contextmenuStripZugnummerngruppe.Name = "contextmenuStripZugnummerngruppe";
            this.contextmenuStripZugnummerngruppe.Size = new System.Drawing.Size(153, 61);
            this.contextmenuStripZugnummerngruppe.TabIndex = 3;
            this.contextmenuStripZugnummerngruppe.Text = "contextmenuStripZugnummerngruppe";
            // 
            // MenuItemZugnummerngruppe
            // 
            this.MenuItemZugnummerngruppe.AutoToolTip = true;
            this.MenuItemZugnummerngruppe.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemZugnummerngruppeNeu,
            this.toolStripMenuItemZugnummerngruppeLoeschen});
            this.MenuItemZugnummerngruppe.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemZugnummerngruppe.Image")));
            this.MenuItemZugnummerngruppe.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.MenuItemZugnummerngruppe.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.MenuItemZugnummerngruppe.Name = "MenuItemZugnummerngruppe";
            this.MenuItemZugnummerngruppe.Size = new System.Drawing.Size(146, 36);
            this.MenuItemZugnummerngruppe.Text = "Zugnummerngruppe";
            // 
            // toolStripMenuItemZugnummerngruppeNeu
            // 
            this.toolStripMenuItemZugnummerngruppeNeu.Name = "toolStripMenuItemZugnummerngruppeNeu";
            this.toolStripMenuItemZugnummerngruppeNeu.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemZugnummerngruppeNeu.Text = "Neu";
            // 
            // toolStripMenuItemZugnummerngruppeLoeschen
            // 
            this.toolStripMenuItemZugnummerngruppeLoeschen.Name = "toolStripMenuItemZugnummerngruppeLoeschen";
            this.toolStripMenuItemZugnummerngruppeLoeschen.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemZugnummerngruppeLoeschen.Text = "Löschen";
            // 
            // ZugnummerngruppeKontextMenue
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(153, 56);
            this.ControlBox = false;
            this.Controls.Add(this.contextmenuStripZugnummerngruppe);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ZugnummerngruppeKontextMenue";
            this.ShowInTaskbar = false;
            this.Text = "ZugnummerngruppeKontextMenue";
            this.contextmenuStripZugnummerngruppe.ResumeLayout(false);
            this.contextmenuStripZugnummerngruppe.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
