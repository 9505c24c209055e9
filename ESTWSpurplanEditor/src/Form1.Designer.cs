namespace ESTWSpurplanEditor
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Menu on top; left the plan tree, right the caption, the panel of the selected node and under
        /// it the SpurGruppenAnsicht of track elements.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.menuItemDatei = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemNeu = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemOeffnen = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemSpeichern = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemSpeichernUnter = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemBeenden = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemBearbeiten = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemAusschneiden = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemKopieren = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemEinfuegen = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemAnsicht = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemZurueck = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemVor = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemExtras = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemPruefen = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemFahrstrassenAssistent = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.treeView = new System.Windows.Forms.TreeView();
            this.imageList32 = new System.Windows.Forms.ImageList(this.components);
            this.panelEdit = new System.Windows.Forms.Panel();
            this.spurGruppenAnsicht = new ESTWSpurplanEditor.SpurGruppenAnsicht();
            this.labelEditObjectType = new System.Windows.Forms.Label();
            this.contextMenuKategorie = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.menuStrip.SuspendLayout();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.panelEdit.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemDatei,
            this.menuItemBearbeiten,
            this.menuItemAnsicht,
            this.menuItemExtras});
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.MenuActivate += new System.EventHandler(this.menuStrip_MenuActivate);
            // 
            // menuItemDatei
            // 
            this.menuItemDatei.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemNeu,
            this.menuItemOeffnen,
            this.menuItemSpeichern,
            this.menuItemSpeichernUnter,
            this.menuItemBeenden});
            this.menuItemDatei.Name = "menuItemDatei";
            this.menuItemDatei.Text = "&Datei";
            this.menuItemNeu.Name = "menuItemNeu";
            this.menuItemNeu.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N;
            this.menuItemNeu.Text = "&Neu";
            this.menuItemNeu.Click += new System.EventHandler(this.menuItemNeu_Click);
            this.menuItemOeffnen.Name = "menuItemOeffnen";
            this.menuItemOeffnen.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O;
            this.menuItemOeffnen.Text = "Ö&ffnen...";
            this.menuItemOeffnen.Click += new System.EventHandler(this.menuItemOeffnen_Click);
            this.menuItemSpeichern.Name = "menuItemSpeichern";
            this.menuItemSpeichern.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S;
            this.menuItemSpeichern.Text = "&Speichern";
            this.menuItemSpeichern.Click += new System.EventHandler(this.menuItemSpeichern_Click);
            this.menuItemSpeichernUnter.Name = "menuItemSpeichernUnter";
            this.menuItemSpeichernUnter.Text = "Speichern &unter...";
            this.menuItemSpeichernUnter.Click += new System.EventHandler(this.menuItemSpeichernUnter_Click);
            this.menuItemBeenden.Name = "menuItemBeenden";
            this.menuItemBeenden.Text = "&Beenden";
            this.menuItemBeenden.Click += new System.EventHandler(this.menuItemBeenden_Click);
            // 
            // menuItemBearbeiten
            // 
            this.menuItemBearbeiten.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemAusschneiden,
            this.menuItemKopieren,
            this.menuItemEinfuegen});
            this.menuItemBearbeiten.Name = "menuItemBearbeiten";
            this.menuItemBearbeiten.Text = "&Bearbeiten";
            this.menuItemAusschneiden.Name = "menuItemAusschneiden";
            this.menuItemAusschneiden.Text = "ESTW-Kopfdaten aus&schneiden";
            this.menuItemAusschneiden.Click += new System.EventHandler(this.menuItemAusschneiden_Click);
            this.menuItemKopieren.Name = "menuItemKopieren";
            this.menuItemKopieren.Text = "ESTW-Kopfdaten &kopieren";
            this.menuItemKopieren.Click += new System.EventHandler(this.menuItemKopieren_Click);
            this.menuItemEinfuegen.Name = "menuItemEinfuegen";
            this.menuItemEinfuegen.Text = "ESTW-Kopfdaten &einfügen";
            this.menuItemEinfuegen.Click += new System.EventHandler(this.menuItemEinfuegen_Click);
            // 
            // menuItemAnsicht
            // 
            this.menuItemAnsicht.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemZurueck,
            this.menuItemVor});
            this.menuItemAnsicht.Name = "menuItemAnsicht";
            this.menuItemAnsicht.Text = "&Ansicht";
            this.menuItemZurueck.Name = "menuItemZurueck";
            this.menuItemZurueck.ShortcutKeys = System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Left;
            this.menuItemZurueck.Text = "&Zurück";
            this.menuItemZurueck.Click += new System.EventHandler(this.menuItemZurueck_Click);
            this.menuItemVor.Name = "menuItemVor";
            this.menuItemVor.ShortcutKeys = System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Right;
            this.menuItemVor.Text = "&Vor";
            this.menuItemVor.Click += new System.EventHandler(this.menuItemVor_Click);
            // 
            // menuItemExtras
            // 
            this.menuItemExtras.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemPruefen,
            this.menuItemFahrstrassenAssistent});
            this.menuItemExtras.Name = "menuItemExtras";
            this.menuItemExtras.Text = "E&xtras";
            this.menuItemPruefen.Name = "menuItemPruefen";
            this.menuItemPruefen.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.menuItemPruefen.Text = "ESTW &prüfen";
            this.menuItemPruefen.Click += new System.EventHandler(this.menuItemPruefen_Click);
            this.menuItemFahrstrassenAssistent.Name = "menuItemFahrstrassenAssistent";
            this.menuItemFahrstrassenAssistent.Text = "&Fahrstrassen-Assistent...";
            this.menuItemFahrstrassenAssistent.Click += new System.EventHandler(this.menuItemFahrstrassenAssistent_Click);
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Panel1.Controls.Add(this.treeView);
            this.splitContainer.Panel2.Controls.Add(this.panelEdit);
            this.splitContainer.Panel2.Controls.Add(this.labelEditObjectType);
            this.splitContainer.Size = new System.Drawing.Size(1100, 776);
            this.splitContainer.SplitterDistance = 340;
            // 
            // treeView
            // 
            this.treeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView.HideSelection = false;
            this.treeView.ImageList = this.imageList32;
            this.treeView.Name = "treeView";
            this.treeView.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeView_BeforeSelect);
            this.treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
            this.treeView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.treeView_ItemDrag);
            this.treeView.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView_NodeMouseClick);
            this.treeView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeView_MouseDown);
            // 
            // imageList32
            // 
            this.imageList32.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList32.ImageSize = new System.Drawing.Size(32, 32);
            // 
            // panelEdit
            // 
            this.panelEdit.AutoScroll = true;
            this.panelEdit.Controls.Add(this.spurGruppenAnsicht);
            this.panelEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEdit.Name = "panelEdit";
            // 
            // spurGruppenAnsicht
            // 
            this.spurGruppenAnsicht.Name = "spurGruppenAnsicht";
            this.spurGruppenAnsicht.Visible = false;
            // 
            // labelEditObjectType
            // 
            this.labelEditObjectType.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelEditObjectType.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.labelEditObjectType.Name = "labelEditObjectType";
            this.labelEditObjectType.Size = new System.Drawing.Size(756, 28);
            // 
            // contextMenuKategorie
            // 
            this.contextMenuKategorie.Name = "contextMenuKategorie";
            // 
            // openFileDialog, saveFileDialog
            // 
            this.openFileDialog.Filter = "ESTW-Spurplan (*.xml)|*.xml|Alle Dateien (*.*)|*.*";
            this.saveFileDialog.Filter = "ESTW-Spurplan (*.xml)|*.xml|Alle Dateien (*.*)|*.*";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 800);
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.Name = "Form1";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.panelEdit.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem menuItemDatei;
        private System.Windows.Forms.ToolStripMenuItem menuItemNeu;
        private System.Windows.Forms.ToolStripMenuItem menuItemOeffnen;
        private System.Windows.Forms.ToolStripMenuItem menuItemSpeichern;
        private System.Windows.Forms.ToolStripMenuItem menuItemSpeichernUnter;
        private System.Windows.Forms.ToolStripMenuItem menuItemBeenden;
        private System.Windows.Forms.ToolStripMenuItem menuItemBearbeiten;
        private System.Windows.Forms.ToolStripMenuItem menuItemAusschneiden;
        private System.Windows.Forms.ToolStripMenuItem menuItemKopieren;
        private System.Windows.Forms.ToolStripMenuItem menuItemEinfuegen;
        private System.Windows.Forms.ToolStripMenuItem menuItemAnsicht;
        private System.Windows.Forms.ToolStripMenuItem menuItemZurueck;
        private System.Windows.Forms.ToolStripMenuItem menuItemVor;
        private System.Windows.Forms.ToolStripMenuItem menuItemExtras;
        private System.Windows.Forms.ToolStripMenuItem menuItemPruefen;
        private System.Windows.Forms.ToolStripMenuItem menuItemFahrstrassenAssistent;
        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.TreeView treeView;
        private System.Windows.Forms.ImageList imageList32;
        private System.Windows.Forms.Panel panelEdit;
        /// <summary>The track-plan neighbourhood of the selected element; the panels bind it to their object.</summary>
        public SpurGruppenAnsicht spurGruppenAnsicht;
        /// <summary>Caption over the panel; the panels set it to the type they edit.</summary>
        public System.Windows.Forms.Label labelEditObjectType;
        private System.Windows.Forms.ContextMenuStrip contextMenuKategorie;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
    }
}
