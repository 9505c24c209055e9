/*
 * Borderless form, kept out of the taskbar, that hosts a vertical menu strip with a single Fahrweg
 * Element entry whose drop-down lists Neu, Löschen and the two Richtung verschieben items. The
 * form has no control box and AutoSize on, so it grows to fit the strip.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace ESTWSpurplanEditor
{
	[System.Diagnostics.DebuggerDisplay("FahrwegelementKontextMenue")]
	public class FahrwegelementKontextMenue : Form
	{
		private System.ComponentModel.IContainer components = null;
		private MenuStrip contextmenuStripFahrwegelement;
		private ToolStripMenuItem MenuItemFahrwegelement;
		private ToolStripMenuItem toolStripMenuItemFahrwegelementNeu;
		private ToolStripMenuItem toolStripMenuItemFahrwegelementLoeschen;
		private ToolStripMenuItem toolStripMenuItemFahrwegelementRichtungStart;
		private ToolStripMenuItem toolStripMenuItemFahrwegelementRichtungZiel;

		public FahrwegelementKontextMenue()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Disposes the designer container if present, then lets Form release the menu strip as a
		/// child control.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.contextmenuStripFahrwegelement = new System.Windows.Forms.MenuStrip();
			this.MenuItemFahrwegelement = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemFahrwegelementNeu = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemFahrwegelementLoeschen = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemFahrwegelementRichtungStart = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemFahrwegelementRichtungZiel = new System.Windows.Forms.ToolStripMenuItem();
			this.contextmenuStripFahrwegelement.SuspendLayout();
			this.SuspendLayout();
			// 
			// contextmenuStripFahrwegelement
			// 
			this.contextmenuStripFahrwegelement.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemFahrwegelement});
			this.contextmenuStripFahrwegelement.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
			this.contextmenuStripFahrwegelement.Location = new System.Drawing.Point(0, 0);
			this.contextmenuStripFahrwegelement.Name = "contextmenuStripFahrwegelement";
			this.contextmenuStripFahrwegelement.Size = new System.Drawing.Size(115, 42);
			this.contextmenuStripFahrwegelement.TabIndex = 4;
			this.contextmenuStripFahrwegelement.Text = "contextmenuStripGleiskontaktgruppe";
			// 
			// MenuItemFahrwegelement
			// 
			this.MenuItemFahrwegelement.AutoToolTip = true;
			this.MenuItemFahrwegelement.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemFahrwegelementNeu,
            this.toolStripMenuItemFahrwegelementLoeschen,
            this.toolStripMenuItemFahrwegelementRichtungStart,
            this.toolStripMenuItemFahrwegelementRichtungZiel});
			this.MenuItemFahrwegelement.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.MenuItemFahrwegelement.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.MenuItemFahrwegelement.Name = "MenuItemFahrwegelement";
			this.MenuItemFahrwegelement.Size = new System.Drawing.Size(108, 17);
			this.MenuItemFahrwegelement.Text = "Fahrweg Element";
			// 
			// toolStripMenuItemFahrwegelementNeu
			// 
			this.toolStripMenuItemFahrwegelementNeu.Name = "toolStripMenuItemFahrwegelementNeu";
			this.toolStripMenuItemFahrwegelementNeu.Size = new System.Drawing.Size(215, 22);
			this.toolStripMenuItemFahrwegelementNeu.Text = "Neu";
			// 
			// toolStripMenuItemFahrwegelementLoeschen
			// 
			this.toolStripMenuItemFahrwegelementLoeschen.Name = "toolStripMenuItemFahrwegelementLoeschen";
			this.toolStripMenuItemFahrwegelementLoeschen.Size = new System.Drawing.Size(215, 22);
			this.toolStripMenuItemFahrwegelementLoeschen.Text = "Löschen";
			// 
			// toolStripMenuItemFahrwegelementRichtungStart
			// 
			this.toolStripMenuItemFahrwegelementRichtungStart.Name = "toolStripMenuItemFahrwegelementRichtungStart";
			this.toolStripMenuItemFahrwegelementRichtungStart.Size = new System.Drawing.Size(215, 22);
			this.toolStripMenuItemFahrwegelementRichtungStart.Text = "Richtung Start verschieben";
			// 
			// toolStripMenuItemFahrwegelementRichtungZiel
			// 
			this.toolStripMenuItemFahrwegelementRichtungZiel.Name = "toolStripMenuItemFahrwegelementRichtungZiel";
			this.toolStripMenuItemFahrwegelementRichtungZiel.Size = new System.Drawing.Size(215, 22);
			this.toolStripMenuItemFahrwegelementRichtungZiel.Text = "Richtung Ziel verschieben";
			// 
			// FahrwegelementKontextMenue
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.ClientSize = new System.Drawing.Size(115, 51);
			this.ControlBox = false;
			this.Controls.Add(this.contextmenuStripFahrwegelement);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "FahrwegelementKontextMenue";
			this.ShowInTaskbar = false;
			this.Text = "FahrwegelementKontextMenue";
			this.contextmenuStripFahrwegelement.ResumeLayout(false);
			this.contextmenuStripFahrwegelement.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}

}
