using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics;
using ESTW;



namespace ESTWSpurplanEditor
{
    public partial class SpurGruppenAnsicht : UserControl
    {

        /// <summary>
        /// Anschlusspunkte für Haltepunkte in Canvas zur Auswahl
        /// </summary>
        private enum ConnectionPointPosition
        {
            /// <summary> Anschlusspunkt links </summary>
            CpLinks = 0,
            /// <summary> Anschlusspunkt links oben </summary>
            CpLinksOben = 1,
            /// <summary> Anschlusspunkt links unten </summary>
            CpLinksUnten = 2,
            /// <summary> Anschlusspunkt Rechts </summary>
            CpRechts = 3,
            /// <summary> Anschlusspunkt Rechts oben </summary>
            CpRechtsOben = 4,
            /// <summary> Anschlusspunkt  Rechts unten</summary>
            CpRechtsUnten = 5,
            /// <summary> Anschlusspunkt Mitte </summary>
            CpMitte = 6
        }
    }

    #region Kontextmenue_Spurgruppe

    /// <summary>
    /// @brief Kontextmenü
    /// 
    /// die verschiedene Menüpunkte für den Stellwerksübergang und für die Signalgruppe
    /// StellwerksübergangNeu, StellwerksübergangLoeschen, SignalgruppeLoeschen
    ///
    /// </summary>
    [DebuggerDisplay("SpurgruppenAnsichtKontextMenue")]
    public class SpurgruppenAnsichtKontextMenue : Form
    {
        /// <summary>
        /// Menupunkte
        /// </summary>
        public enum SelectedMenueItem
        {
            /// <summary>
            /// Menupunkt: Stellwerksübergang neu hinzufügen
            /// </summary>
            StellwerksuebergangNeu = 0,
            /// <summary>
            /// Menupunkt: Stellwerksübergang löschen
            /// </summary>
            StellwerksuebergangLoeschen = 1,
            /// <summary>
            /// Menupunkt: Signalgruppe loeschen
            /// </summary>
            SignalgruppeLoeschen = 2
        }

        /// <summary>
        /// aktuell ausgewählter Menupunkt
        /// </summary>
        public SelectedMenueItem m_selectedMenueItem;
        /// <summary>
        /// Menuflaeche
        /// bildet die Menueoberflaeche zu Darstellung des Kontextmenues
        /// </summary>
        public MenuStrip menuStripContextMenueSpurgruppenAnsicht;
        /// <summary>
        /// Menupunkt fuer die Neuerstellung eines hinzufügen von einem Stellwerksübergang
        /// </summary>
        public ToolStripMenuItem MenuItemStellwerksuebergangNeu;
        /// <summary>
        /// Menupunkte zur Löschung des Stellwerksübergangs
        /// </summary>
        public ToolStripMenuItem MenuItemStellwerksuebergangLoeschen;
        /// <summary>
        /// Menupunkt zur Löschung eine ganze Signalspur
        /// </summary>
        public ToolStripMenuItem MenuItemSignalgruppeLoeschen;

        /// <summary>
        /// Komponentenverwaltung
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Inhalte des Kontextmenues
        /// </summary>
        public SpurgruppenAnsichtKontextMenue()
        {

            // All three menu items start disabled in InitializeComponent, so the caller must
            // enable the ones it wants to offer before showing the menu.
            InitializeComponent();

            // This must follow InitializeComponent, because the menu strip is only created there.
            MainMenuStrip = this.menuStripContextMenueSpurgruppenAnsicht;
        }

        /// <summary>
        /// Wird aufgerufen, wenn der Menupunkt "StellwerksübergangNeu" angeclickt wird
        /// 
        /// setzt den Status des Kontextmenues auf MenuItemStellwerksuebergangNeu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemStellwerksuebergangNeu_Click(object sender, EventArgs e)
        {
            // When the menu is shown with ShowDialog, setting DialogResult closes it only after
            // this handler returns, so the selection set below is still in place when the caller
            // reads it.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            // The field defaults to 0, which is StellwerksuebergangNeu. The caller must therefore
            // check for DialogResult.OK before it trusts this value.
            this.m_selectedMenueItem = SelectedMenueItem.StellwerksuebergangNeu;
        }

        /// <summary>
        /// Wird aufgerufen, wenn der Menupunkt "StellwerksübergangLoeschen" angeclickt wird
        /// 
        /// setzt den Status des Kontextmenues auf MenuItemStellwerksuebergangLoeschen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemStellwerksuebergangLoeschen_Click(object sender, EventArgs e)
        {
            // As above, the dialog closes with OK after the handler returns.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_selectedMenueItem = SelectedMenueItem.StellwerksuebergangLoeschen;
        }

        /// <summary>
        /// Wird aufgerufen, wenn der Menupunkt "Signalgruppegeloescht" angeclickt wird
        /// 
        /// setzt den Status des Kontextmenues auf SignalgruppeLoeschen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemSignalgruppeLoeschen_Click(object sender, EventArgs e)
        {
            // As above, the dialog closes with OK after the handler returns.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_selectedMenueItem = SelectedMenueItem.SignalgruppeLoeschen;
        }

        /// <summary>
        /// Wird aufgerufen, wenn das Kontextmenu den Fokus verliert
        /// 
        /// das Kontextmenü wird geschlossen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuStripContextMenueSpurgruppenAnsicht_Leave(object sender, EventArgs e)
        {
            // Closing without a click leaves DialogResult other than OK (Cancel under ShowDialog),
            // so the caller can tell that nothing was chosen.
            this.Close();
        }

        /// <summary>
        /// Wird aufgerufen, wenn der Mauscursor aus dem Kontextmenu wieder herausgeht
        /// 
        /// das Kontextmenü wird geschlossen, wenn die Maus nicht mehr im Bereich des Menüs ist
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuStripContextMenueSpurgruppenAnsicht_MouseLeave(object sender, EventArgs e)
        {
            // Items are ToolStripItems rather than child controls, so this fires when the pointer
            // leaves the whole strip, not when it moves between items. The result is the same as
            // Leave: no OK.
            this.Close();
        }

        /// <see cref="Form.Dispose(bool)"/>>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in the shown code and stays null, so the guard is what
            // keeps this from throwing.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call disposes the menu strip and its items as child controls.
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStripContextMenueSpurgruppenAnsicht = new System.Windows.Forms.MenuStrip();
            this.MenuItemStellwerksuebergangNeu = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemStellwerksuebergangLoeschen = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemSignalgruppeLoeschen = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStripContextMenueSpurgruppenAnsicht.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStripContextMenueSpurgruppenAnsicht
            // 
            this.menuStripContextMenueSpurgruppenAnsicht.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemStellwerksuebergangNeu,
            this.MenuItemStellwerksuebergangLoeschen,
            this.MenuItemSignalgruppeLoeschen});
            this.menuStripContextMenueSpurgruppenAnsicht.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.menuStripContextMenueSpurgruppenAnsicht.Location = new System.Drawing.Point(0, 0);
            this.menuStripContextMenueSpurgruppenAnsicht.Name = "menuStripContextMenueSpurgruppenAnsicht";
            this.menuStripContextMenueSpurgruppenAnsicht.Size = new System.Drawing.Size(209, 76);
            this.menuStripContextMenueSpurgruppenAnsicht.TabIndex = 0;
            this.menuStripContextMenueSpurgruppenAnsicht.Text = "menuStrip1";
            this.menuStripContextMenueSpurgruppenAnsicht.MouseLeave += new System.EventHandler(this.menuStripContextMenueSpurgruppenAnsicht_MouseLeave);
            this.menuStripContextMenueSpurgruppenAnsicht.Leave += new System.EventHandler(this.menuStripContextMenueSpurgruppenAnsicht_Leave);
            // 
            // MenuItemStellwerksuebergangNeu
            // 
            this.MenuItemStellwerksuebergangNeu.Enabled = false;
            this.MenuItemStellwerksuebergangNeu.Name = "MenuItemStellwerksuebergangNeu";
            this.MenuItemStellwerksuebergangNeu.Size = new System.Drawing.Size(202, 17);
            this.MenuItemStellwerksuebergangNeu.Text = "Stellwerksübergang hinzufügen";
            this.MenuItemStellwerksuebergangNeu.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.MenuItemStellwerksuebergangNeu.Click += new System.EventHandler(this.MenuItemStellwerksuebergangNeu_Click);
            // 
            // MenuItemStellwerksuebergangLoeschen
            // 
            this.MenuItemStellwerksuebergangLoeschen.Enabled = false;
            this.MenuItemStellwerksuebergangLoeschen.Name = "MenuItemStellwerksuebergangLoeschen";
            this.MenuItemStellwerksuebergangLoeschen.Size = new System.Drawing.Size(202, 17);
            this.MenuItemStellwerksuebergangLoeschen.Text = "Stellwerksübergang löschen";
            this.MenuItemStellwerksuebergangLoeschen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.MenuItemStellwerksuebergangLoeschen.Click += new System.EventHandler(this.MenuItemStellwerksuebergangLoeschen_Click);
            // 
            // MenuItemSignalgruppeLoeschen
            // 
            this.MenuItemSignalgruppeLoeschen.Enabled = false;
            this.MenuItemSignalgruppeLoeschen.Name = "MenuItemSignalgruppeLoeschen";
            this.MenuItemSignalgruppeLoeschen.Size = new System.Drawing.Size(202, 17);
            this.MenuItemSignalgruppeLoeschen.Text = "Signalgruppe aus Signalspur entfernen";
            this.MenuItemSignalgruppeLoeschen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.MenuItemSignalgruppeLoeschen.Click += new System.EventHandler(this.MenuItemSignalgruppeLoeschen_Click);
            // 
            // SpurgruppenAnsichtKontextMenue
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(209, 59);
            this.Controls.Add(this.menuStripContextMenueSpurgruppenAnsicht);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MainMenuStrip = this.menuStripContextMenueSpurgruppenAnsicht;
            this.Name = "SpurgruppenAnsichtKontextMenue";
            this.ShowInTaskbar = false;
            this.Text = "SpurgruppenAnsichtKontextMenue";
            this.menuStripContextMenueSpurgruppenAnsicht.ResumeLayout(false);
            this.menuStripContextMenueSpurgruppenAnsicht.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion

    }
}
