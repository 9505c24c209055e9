/*
 * Builds a borderless, taskbar-less form that holds one vertical menu strip. The strip's single
 * entry "abstrakter HardwarePort" has an image and opens a dropdown with "Neu" and "Löschen".
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace ESTWSpurplanEditor
{
    /// <summary>
    /// Kontextmenü für HW-Ports
    /// </summary>
    [System.Diagnostics.DebuggerDisplay("HWPortKontextMenue")]
    public class HwPortKontextMenue : Form
    {
        #region Konstruktor
        public HwPortKontextMenue()
        {
            InitializeComponent();
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components field is never assigned in this class, so it stays null, and the
            // check skips its disposal.
            if (disposing)
            {
                if (null != components)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended while the items are configured, then resumed, so the strip and the
        /// form lay out only once.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HwPortKontextMenue));
            this.toolStripMenuItemHWPortNeu = new ToolStripMenuItem();
            this.toolStripMenuItemHWPortLoeschen = new ToolStripMenuItem();
            this.contextmenuStripHWPort = new MenuStrip();
            this.MenuItemHWPort = new ToolStripMenuItem();

            this.contextmenuStripHWPort.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripMenuItemHWPortNeu
            // 
            this.toolStripMenuItemHWPortNeu.Name = "toolStripMenuItemHWPortNeu";
            this.toolStripMenuItemHWPortNeu.Size = new System.Drawing.Size(124, 22);
            this.toolStripMenuItemHWPortNeu.Text = "Neu";
            // 
            // toolStripMenuItemHWPortLoeschen
            // 
            this.toolStripMenuItemHWPortLoeschen.Name = "toolStripMenuItemHWPortLoeschen";
            this.toolStripMenuItemHWPortLoeschen.Size = new System.Drawing.Size(124, 22);
            this.toolStripMenuItemHWPortLoeschen.Text = "Löschen";
            // 
            // contextmenuStripHWPort
            //
            this.contextmenuStripHWPort.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemHWPort});
            this.contextmenuStripHWPort.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.contextmenuStripHWPort.Location = new System.Drawing.Point(0, 0);
            this.contextmenuStripHWPort.Name = "contextmenuStripHWPort";
            this.contextmenuStripHWPort.Size = new System.Drawing.Size(177, 42);
            this.contextmenuStripHWPort.TabIndex = 1;
            this.contextmenuStripHWPort.Text = "contextmenuStripHWPort";
            // 
            // MenuItemHWPort
            // 
            this.MenuItemHWPort.AutoToolTip = true;
            this.MenuItemHWPort.DropDownItems.AddRange(new ToolStripItem[] {
            this.toolStripMenuItemHWPortNeu,
            this.toolStripMenuItemHWPortLoeschen
            });
            this.MenuItemHWPort.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemHWPort.Image")));
            this.MenuItemHWPort.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.MenuItemHWPort.ImageScaling = ToolStripItemImageScaling.None;
            this.MenuItemHWPort.Name = "MenuItemHWPort";
            this.MenuItemHWPort.Size = new System.Drawing.Size(170, 36);
            this.MenuItemHWPort.Text = "abstrakter HardwarePort";
            // 
            // HwPortKontextMenue
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(177, 72);
            this.ControlBox = false;
            this.Controls.Add(this.contextmenuStripHWPort);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MainMenuStrip = this.contextmenuStripHWPort;
            this.Name = "HwPortKontextMenue";
            this.ShowInTaskbar = false;
            this.Text = "HWPortKontextMenue";

            this.contextmenuStripHWPort.ResumeLayout(false);
            this.contextmenuStripHWPort.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region private Felder
        private ToolStripMenuItem toolStripMenuItemHWPortNeu;
        private ToolStripMenuItem toolStripMenuItemHWPortLoeschen;
        /// <summary>
        /// This strip is also set as the form's MainMenuStrip.
        /// </summary>
        private MenuStrip contextmenuStripHWPort;
        private ToolStripMenuItem MenuItemHWPort;

        /// <summary>
        /// Pflichtfeld für den Designer.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

    }
}
