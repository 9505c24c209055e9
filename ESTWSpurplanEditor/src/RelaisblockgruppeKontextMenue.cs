/*
 * A borderless, taskbar-hidden form that shows a MenuStrip stacked vertically as a context menu
 * for a relay block group. The menu has two top entries, "Anfangsfeld" and "Endfeld", each with an
 * icon from the form's resources and a drop-down holding "Neu" and "Löschen".
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace ESTWSpurplanEditor
{
    //Relaisblockgruppe

    [DebuggerDisplay("RelaisblockgruppeKontextMenue")]
    public class RelaisblockgruppeKontextMenue : System.Windows.Forms.Form
	{
		/// <summary>
		/// The only control on the form; its two items open the new/delete sub-entries below.
		/// </summary>
		private MenuStrip contextmenuStripRelaisblock;
		private ToolStripMenuItem MenuItemAnfangsfeld;
        private ToolStripMenuItem toolStripMenuItemAnfangsfeldNeu;
        private ToolStripMenuItem toolStripMenuItemAnfangsfeldLoeschen;
        private ToolStripMenuItem MenuItemEndfeld;
        private ToolStripMenuItem toolStripMenuItemEndfeldNeu;
        private ToolStripMenuItem toolStripMenuItemEndfeldLoeschen;


        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


		public RelaisblockgruppeKontextMenue()
		{
			//
			// Erforderlich für die Windows Form-Designerunterstützung
			//
			InitializeComponent();
		}



		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Frees the designer container only on an explicit dispose, then lets the base form
			// release its own resources.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RelaisblockgruppeKontextMenue));
			this.MenuItemAnfangsfeld = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemAnfangsfeldNeu = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemAnfangsfeldLoeschen = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuItemEndfeld = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemEndfeldNeu = new System.Windows.Forms.ToolStripMenuItem();
			this.contextmenuStripRelaisblock = new System.Windows.Forms.MenuStrip();
			this.toolStripMenuItemEndfeldLoeschen = new System.Windows.Forms.ToolStripMenuItem();
			this.contextmenuStripRelaisblock.SuspendLayout();
			this.SuspendLayout();
			// 
			// contextmenuStripRelaisblock
			// 
			this.contextmenuStripRelaisblock.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemAnfangsfeld,
            this.MenuItemEndfeld});
			this.contextmenuStripRelaisblock.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
			this.contextmenuStripRelaisblock.Location = new System.Drawing.Point(0, 0);
			this.contextmenuStripRelaisblock.Name = "contextmenuStripRelaisblock";
			this.contextmenuStripRelaisblock.Size = new System.Drawing.Size(292, 97);
			this.contextmenuStripRelaisblock.TabIndex = 2;
			this.contextmenuStripRelaisblock.Text = "contextmenuStripRelaisblock";
			// 
			// MenuItemAnfangsfeld
			// 
			this.MenuItemAnfangsfeld.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
			this.MenuItemAnfangsfeld.AutoToolTip = true;
			this.MenuItemAnfangsfeld.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemAnfangsfeldNeu,
            this.toolStripMenuItemAnfangsfeldLoeschen});
			this.MenuItemAnfangsfeld.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemAnfangsfeld.Image")));
			this.MenuItemAnfangsfeld.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.MenuItemAnfangsfeld.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.MenuItemAnfangsfeld.Name = "MenuItemAnfangsfeld";
			this.MenuItemAnfangsfeld.Size = new System.Drawing.Size(285, 36);
			this.MenuItemAnfangsfeld.Text = "Anfangsfeld";
			// 
			// toolStripMenuItemAnfangsfeldNeu
			// 
			this.toolStripMenuItemAnfangsfeldNeu.Name = "toolStripMenuItemAnfangsfeldNeu";
			this.toolStripMenuItemAnfangsfeldNeu.Size = new System.Drawing.Size(124, 22);
			this.toolStripMenuItemAnfangsfeldNeu.Text = "Neu";
			// 
			// toolStripMenuItemAnfangsfeldLoeschen
			// 
			this.toolStripMenuItemAnfangsfeldLoeschen.Name = "toolStripMenuItemAnfangsfeldLoeschen";
			this.toolStripMenuItemAnfangsfeldLoeschen.Size = new System.Drawing.Size(124, 22);
			this.toolStripMenuItemAnfangsfeldLoeschen.Text = "Löschen";
			// 
			// MenuItemEndfeld
			// 
			this.MenuItemEndfeld.AutoToolTip = true;
			this.MenuItemEndfeld.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemEndfeldNeu,
            this.toolStripMenuItemEndfeldLoeschen});
			this.MenuItemEndfeld.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemEndfeld.Image")));
			this.MenuItemEndfeld.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.MenuItemEndfeld.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.MenuItemEndfeld.Name = "MenuItemEndfeld";
			this.MenuItemEndfeld.Size = new System.Drawing.Size(285, 36);
			this.MenuItemEndfeld.Text = "Endfeld";
			// 
			// toolStripMenuItemEndfeldNeu
			// 
			this.toolStripMenuItemEndfeldNeu.Name = "toolStripMenuItemEndfeldNeu";
			this.toolStripMenuItemEndfeldNeu.Size = new System.Drawing.Size(124, 22);
			this.toolStripMenuItemEndfeldNeu.Text = "Neu";
			// 
			// toolStripMenuItemEndfeldLoeschen
			// 
			this.toolStripMenuItemEndfeldLoeschen.Name = "toolStripMenuItemEndfeldLoeschen";
			this.toolStripMenuItemEndfeldLoeschen.Size = new System.Drawing.Size(124, 22);
			this.toolStripMenuItemEndfeldLoeschen.Text = "Löschen";
			// 
			// RelaisblockgruppeKontextMenue
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.ClientSize = new System.Drawing.Size(292, 273);
			this.Controls.Add(this.contextmenuStripRelaisblock);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "RelaisblockgruppeKontextMenue";
			this.ShowInTaskbar = false;
			this.Text = "RelaisblockgruppeKontextMenue";
			this.contextmenuStripRelaisblock.ResumeLayout(false);
			this.contextmenuStripRelaisblock.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

    }
}
