/*
 * A borderless form, kept out of the taskbar, hosts one vertically stacked menu strip whose six
 * top-level entries each open a "Neu" and a "Löschen" subitem. The constructor builds the whole
 * menu through InitializeComponent, and Dispose releases the component container.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace ESTWSpurplanEditor
{
    /// <summary>
    /// The debugger shows this fixed text for every instance instead of calling ToString.
    /// </summary>
    [DebuggerDisplay("FahrstrasseKontextMenue")]
    /** Darstellung des Kontextmenüs für die Strassen im Spurplan */
    public class FahrstrasseKontextMenue : Form
    {
        private System.Windows.Forms.ToolStripMenuItem MenuItemRangierstrasse;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemRangierstrasseNeu;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemRangierstrasseLoeschen;
        private System.Windows.Forms.ToolStripMenuItem MenuItemZugstrasse;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemZugstrasseNeu;
        private System.Windows.Forms.MenuStrip contextmenuStripFahrstrasse;
        private System.Windows.Forms.ToolStripMenuItem MenuItemBlockabschnitt;
        private System.Windows.Forms.ToolStripMenuItem MenuItemMittelweichenteilfahrstrasse;        
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemBlockabschnittNeu;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemBlockabschnittLoeschen;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemMWTeilfahrstrasseNeu;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemMWTeilfahrstrasseLoeschen;
        private System.Windows.Forms.ToolStripMenuItem MenuItemDurchrutschweg;
        private System.Windows.Forms.ToolStripMenuItem MenuItemTeilaufloesung;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDurchrutschwegNeu;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDurchrutschwegLoeschen;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemTeilaufloesungNeu;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemTeilaufloesungLoeschen;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemZugstrasseLoeschen;
        private System.ComponentModel.IContainer components = null;

        public FahrstrasseKontextMenue()
        {
            // The menu fields stay null until this call creates them, so it must run before any of
            // them is used.
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // The container is disposed only when disposing is true and one exists; otherwise just
            // the base form cleans up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended while items are configured and resumed at the end, so sizes are
        /// computed once; images load from resources under each item's name and draw unscaled.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FahrstrasseKontextMenue));
            this.contextmenuStripFahrstrasse = new System.Windows.Forms.MenuStrip();
            this.MenuItemRangierstrasse = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemRangierstrasseNeu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemRangierstrasseLoeschen = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemZugstrasse = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemZugstrasseNeu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemZugstrasseLoeschen = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemBlockabschnitt = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemMittelweichenteilfahrstrasse = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemBlockabschnittNeu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemBlockabschnittLoeschen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemMWTeilfahrstrasseNeu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemMWTeilfahrstrasseLoeschen = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDurchrutschweg = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemTeilaufloesung = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDurchrutschwegNeu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDurchrutschwegLoeschen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemTeilaufloesungNeu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemTeilaufloesungLoeschen = new System.Windows.Forms.ToolStripMenuItem();
            this.contextmenuStripFahrstrasse.SuspendLayout();
            this.SuspendLayout();
            //
            // contextmenuStripFahrstrasse
            //
            this.contextmenuStripFahrstrasse.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemRangierstrasse,
            this.MenuItemZugstrasse,
            this.MenuItemBlockabschnitt,
            this.MenuItemMittelweichenteilfahrstrasse,
            this.MenuItemDurchrutschweg,
            this.MenuItemTeilaufloesung});
            this.contextmenuStripFahrstrasse.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.contextmenuStripFahrstrasse.Location = new System.Drawing.Point(0, 0);
            this.contextmenuStripFahrstrasse.Name = "contextmenuStripFahrstrasse";
            this.contextmenuStripFahrstrasse.Size = new System.Drawing.Size(292, 227);
            this.contextmenuStripFahrstrasse.TabIndex = 2;
            this.contextmenuStripFahrstrasse.Text = "contextmenuStripFahrstrasse";
            //
            // MenuItemRangierstrasse
            //
            this.MenuItemRangierstrasse.AccessibleRole= System.Windows.Forms.AccessibleRole.TitleBar;
            this.MenuItemRangierstrasse.AutoToolTip = true;
            this.MenuItemRangierstrasse.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemRangierstrasseNeu,
            this.toolStripMenuItemRangierstrasseLoeschen});
            this.MenuItemRangierstrasse.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemRangierstrasse.Image")));
            this.MenuItemRangierstrasse.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.MenuItemRangierstrasse.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.MenuItemRangierstrasse.Name = "MenuItemRangierstrasse";
            this.MenuItemRangierstrasse.Size = new System.Drawing.Size(285, 36);
            this.MenuItemRangierstrasse.Text = "Rangierstrasse";
            //
            // toolStripMenuItemRangierstrasseNeu
            //
            this.toolStripMenuItemRangierstrasseNeu.Name = "toolStripMenuItemRangierstrasseNeu";
            this.toolStripMenuItemRangierstrasseNeu.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemRangierstrasseNeu.Text = "Neu";
            //
            // toolStripMenuItemRangierstrasseLoeschen
            //
            this.toolStripMenuItemRangierstrasseLoeschen.Name = "toolStripMenuItemRangierstrasseLoeschen";
            this.toolStripMenuItemRangierstrasseLoeschen.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemRangierstrasseLoeschen.Text = "Löschen";
            //
            // MenuItemZugstrasse
            //
            this.MenuItemZugstrasse.AutoToolTip = true;
            this.MenuItemZugstrasse.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemZugstrasseNeu,
            this.toolStripMenuItemZugstrasseLoeschen});
            this.MenuItemZugstrasse.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemZugstrasse.Image")));
            this.MenuItemZugstrasse.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.MenuItemZugstrasse.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.MenuItemZugstrasse.Name = "MenuItemZugstrasse";
            this.MenuItemZugstrasse.Size = new System.Drawing.Size(285, 36);
            this.MenuItemZugstrasse.Text = "Zugstrasse";
            //
            // toolStripMenuItemZugstrasseNeu
            //
            this.toolStripMenuItemZugstrasseNeu.Name = "toolStripMenuItemZugstrasseNeu";
            this.toolStripMenuItemZugstrasseNeu.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemZugstrasseNeu.Text = "Neu";
            //
            // toolStripMenuItemZugstrasseLoeschen
            //
            this.toolStripMenuItemZugstrasseLoeschen.Name = "toolStripMenuItemZugstrasseLoeschen";
            this.toolStripMenuItemZugstrasseLoeschen.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemZugstrasseLoeschen.Text = "Löschen";
            //
            // MenuItemBlockabschnitt
            //
            this.MenuItemBlockabschnitt.AutoToolTip = true;
            this.MenuItemBlockabschnitt.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemBlockabschnittNeu,
            this.toolStripMenuItemBlockabschnittLoeschen});
            this.MenuItemBlockabschnitt.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemBlockabschnitt.Image")));
            this.MenuItemBlockabschnitt.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.MenuItemBlockabschnitt.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.MenuItemBlockabschnitt.Name = "MenuItemBlockabschnitt";
            this.MenuItemBlockabschnitt.Size = new System.Drawing.Size(285, 36);
            this.MenuItemBlockabschnitt.Text = "Blockabschnitt";
            //
            // MenuItemMittelweichenteilfahrstrasse
            //
            this.MenuItemMittelweichenteilfahrstrasse.AutoToolTip = true;
            this.MenuItemMittelweichenteilfahrstrasse.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemMWTeilfahrstrasseNeu,
            this.toolStripMenuItemMWTeilfahrstrasseLoeschen});
            this.MenuItemMittelweichenteilfahrstrasse.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemMittelweichenteilfahrstrasse.Image")));
            this.MenuItemMittelweichenteilfahrstrasse.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.MenuItemMittelweichenteilfahrstrasse.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.MenuItemMittelweichenteilfahrstrasse.Name = "MenuItemMittelweichenteilfahrstrasse";
            this.MenuItemMittelweichenteilfahrstrasse.Size = new System.Drawing.Size(285, 36);
            this.MenuItemMittelweichenteilfahrstrasse.Text = "Mittelweichenteilfahrstrasse";
            //
            // toolStripMenuItemBlockabschnittNeu
            //
            this.toolStripMenuItemBlockabschnittNeu.Name = "toolStripMenuItemBlockabschnittNeu";
            this.toolStripMenuItemBlockabschnittNeu.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemBlockabschnittNeu.Text = "Neu";
            //
            // toolStripMenuItemBlockabschnittLoeschen
            //
            this.toolStripMenuItemBlockabschnittLoeschen.Name = "toolStripMenuItemBlockabschnittLoeschen";
            this.toolStripMenuItemBlockabschnittLoeschen.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemBlockabschnittLoeschen.Text = "Löschen";
            //
            // toolStripMenuItemMWTeilfahrstrasseNeu
            //
            this.toolStripMenuItemMWTeilfahrstrasseNeu.Name = "toolStripMenuItemMWTeilfahrstrasseNeu";
            this.toolStripMenuItemMWTeilfahrstrasseNeu.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemMWTeilfahrstrasseNeu.Text = "Neu";
            //
            // toolStripMenuItemMWTeilfahrstrasseLoeschen
            //
            this.toolStripMenuItemMWTeilfahrstrasseLoeschen.Name = "toolStripMenuItemMWTeilfahrstrasseLoeschen";
            this.toolStripMenuItemMWTeilfahrstrasseLoeschen.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemMWTeilfahrstrasseLoeschen.Text = "Löschen";
            //
            // MenuItemDurchrutschweg
            //
            this.MenuItemDurchrutschweg.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemDurchrutschwegNeu,
            this.toolStripMenuItemDurchrutschwegLoeschen});
            this.MenuItemDurchrutschweg.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemDurchrutschweg.Image")));
            this.MenuItemDurchrutschweg.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.MenuItemDurchrutschweg.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.MenuItemDurchrutschweg.Name = "MenuItemDurchrutschweg";
            this.MenuItemDurchrutschweg.Size = new System.Drawing.Size(285, 36);
            this.MenuItemDurchrutschweg.Text = "Durchrutschweg";
            //
            // MenuItemTeilaufloesung
            //
            this.MenuItemTeilaufloesung.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemTeilaufloesungNeu,
            this.toolStripMenuItemTeilaufloesungLoeschen});
            this.MenuItemTeilaufloesung.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemTeilaufloesung.Image")));
            this.MenuItemTeilaufloesung.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.MenuItemTeilaufloesung.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.MenuItemTeilaufloesung.Name = "MenuItemTeilaufloesung";
            this.MenuItemTeilaufloesung.Size = new System.Drawing.Size(285, 36);
            this.MenuItemTeilaufloesung.Text = "Teilauflösung";
            //
            // toolStripMenuItemDurchrutschwegNeu
            //
            this.toolStripMenuItemDurchrutschwegNeu.Name = "toolStripMenuItemDurchrutschwegNeu";
            this.toolStripMenuItemDurchrutschwegNeu.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemDurchrutschwegNeu.Text = "Neu";
            //
            // toolStripMenuItemDurchrutschwegLoeschen
            //
            this.toolStripMenuItemDurchrutschwegLoeschen.Name = "toolStripMenuItemDurchrutschwegLoeschen";
            this.toolStripMenuItemDurchrutschwegLoeschen.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemDurchrutschwegLoeschen.Text = "Löschen";
            //
            // toolStripMenuItemTeilaufloesungNeu
            //
            this.toolStripMenuItemTeilaufloesungNeu.Name = "toolStripMenuItemTeilaufloesungNeu";
            this.toolStripMenuItemTeilaufloesungNeu.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemTeilaufloesungNeu.Text = "Neu";
            //
            // toolStripMenuItemTeilaufloesungLoeschen
            //
            this.toolStripMenuItemTeilaufloesungLoeschen.Name = "toolStripMenuItemTeilaufloesungLoeschen";
            this.toolStripMenuItemTeilaufloesungLoeschen.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemTeilaufloesungLoeschen.Text = "Löschen";
            //
            // FahrstrasseKontextMenue
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(292, 273);
            this.Controls.Add(this.contextmenuStripFahrstrasse);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FahrstrasseKontextMenue";
            this.ShowInTaskbar = false;
            this.Text = "FahrstrasseKontextMenue";
            this.contextmenuStripFahrstrasse.ResumeLayout(false);
            this.contextmenuStripFahrstrasse.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
