/*
 * Builds a borderless, taskbar-free form whose only control is a vertically stacked MenuStrip
 * listing 19 signal types, each opening a two-entry submenu labelled "Neu" and "Löschen". The
 * constructor runs InitializeComponent, which creates every item, nests each pair under its
 * parent, loads each parent's icon from the form's resource file by a fixed key, then adds the
 * strip to the form and makes it the MainMenuStrip. Because AutoSize is on, the form can grow past
 * its 292x273 client size to fit the 709-pixel-high strip.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
namespace ESTWSpurplanEditor
{
    /// <summary>
    /// The debugger shows this fixed text for every instance instead of inspecting fields.
    /// </summary>
    [DebuggerDisplay("SignalgruppeKontextMenue")]
    public class SignalgruppeKontextMenue :Form
    {
        /// <summary>
        /// Each signal type has three fields: a parent entry with an icon and tooltip, plus its Neu
        /// and Löschen children.
        /// </summary>
        private ToolStripMenuItem MenuItemLichtsperrsignal;
        /// <summary>
        /// The strip uses VerticalStackWithOverflow, so entries that do not fit the form's height
        /// move into an overflow drop-down instead of being cut off.
        /// </summary>
        private MenuStrip contextmenuStripSignalgruppe;
        private ToolStripMenuItem MenuItemKompaktsignal;
        private ToolStripMenuItem toolStripMenuItemLichtsperrsignalNeu;
        private ToolStripMenuItem toolStripMenuItemLichtsperrsignalLoeschen;
        private ToolStripMenuItem toolStripMenuItemKompaktsignalNeu;
        private ToolStripMenuItem toolStripMenuItemKompaktsignalLoeschen;
        private ToolStripMenuItem MenuItemHauptsignal;
        private ToolStripMenuItem toolStripMenuItemHauptsignalNeu;
        private ToolStripMenuItem toolStripMenuItemHauptsignalLoeschen;
        private ToolStripMenuItem MenuItemHauptsperrsignal;
        private ToolStripMenuItem toolStripMenuItemHauptsperrsignalNeu;
        private ToolStripMenuItem toolStripMenuItemHauptsperrsignalLoeschen;
        private ToolStripMenuItem MenuItemSelbstblocksignal;
        private ToolStripMenuItem toolStripMenuItemSelbstblocksignalNeu;
        private ToolStripMenuItem toolStripMenuItemSelbstblocksignalLoeschen;
        private ToolStripMenuItem MenuItemZentralblocksignal;
        private ToolStripMenuItem toolStripMenuItemZentralblocksignalNeu;
        private ToolStripMenuItem toolStripMenuItemZentralblocksignalLoeschen;
        private ToolStripMenuItem MenuItemVorsignalAlleinstehend;
        private ToolStripMenuItem toolStripMenuItemVorsignalAlleinstehendNeu;
        private ToolStripMenuItem toolStripMenuItemVorsignalAlleinstehendLoeschen;
        private ToolStripMenuItem MenuItemVorsignalAmMast;
        private ToolStripMenuItem toolStripMenuItemVorsignalAmMastNeu;
        private ToolStripMenuItem toolStripMenuItemVorsignalAmMastLoeschen;
        private ToolStripMenuItem MenuItemZusatzlichtVSWiederholer;
        private ToolStripMenuItem toolStripMenuItemZusatzlichtVSWiederholerNeu;
        private ToolStripMenuItem toolStripMenuItemZusatzlichtVSWiederholerLoeschen;
        private ToolStripMenuItem MenuItemWartezeichen;
        private ToolStripMenuItem toolStripMenuItemWartezeichenNeu;
        private ToolStripMenuItem toolStripMenuItemWartezeichenLoeschen;
        private ToolStripMenuItem MenuItemAbdruecksignal;
        private ToolStripMenuItem toolStripMenuItemAbdruecksignalNeu;
        private ToolStripMenuItem toolStripMenuItemAbdruecksignalLoeschen;
        private ToolStripMenuItem MenuItemGleiswechselanzeiger;
        private ToolStripMenuItem toolStripMenuItemGleiswechselanzeigerNeu;
        private ToolStripMenuItem toolStripMenuItemGleiswechselanzeigerLoeschen;
        private ToolStripMenuItem MenuItemErsatzsignal;
        private ToolStripMenuItem toolStripMenuItemErsatzsignalNeu;
        private ToolStripMenuItem toolStripMenuItemErsatzsignalLoeschen;
        private ToolStripMenuItem MenuItemVorsichtsignal;
        private ToolStripMenuItem toolStripMenuItemVorsichtsignalNeu;
        private ToolStripMenuItem toolStripMenuItemVorsichtsignalLoeschen;
        private ToolStripMenuItem MenuItemGeschwindigkeitshauptanzeiger;
        private ToolStripMenuItem toolStripMenuItemGeschwindigkeitshauptanzeigerNeu;
        private ToolStripMenuItem toolStripMenuItemGeschwindigkeitshauptanzeigerLoeschen;
        private ToolStripMenuItem MenuItemGeschwindigkeitsvoranzeiger;
        private ToolStripMenuItem toolStripMenuItemGeschwindigkeitsvoranzeigerNeu;
        private ToolStripMenuItem toolStripMenuItemGeschwindigkeitsvoranzeigerLoeschen;
        private ToolStripMenuItem MenuItemAbfahrauftragsanzeiger;
        private ToolStripMenuItem toolStripMenuItemAbfahrauftragsanzeigerNeu;
        private ToolStripMenuItem toolStripMenuItemAbfahrauftragsanzeigerLoeschen;
        private ToolStripMenuItem MenuItemZugdeckungssignal;
        private ToolStripMenuItem toolStripMenuItemZugdeckungssignalNeu;
        private ToolStripMenuItem toolStripMenuItemZugdeckungssignalLoeschen;
        /// <summary>
        /// Declared last, but added to the strip third, after Kompaktsignal; the on-screen order
        /// comes from the AddRange call, not from field order.
        /// </summary>
        private ToolStripMenuItem MenuItemKompaktvorsignal;
        private ToolStripMenuItem toolStripMenuItemKompaktvorsignalNeu;
        private ToolStripMenuItem toolStripMenuItemKompaktvorsignalLoeschen;

        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// All menu structure is created here. The icons are read by string keys such as
        /// "MenuItemHauptsignal.Image", so those entries must stay in the resource file even if a
        /// field is renamed.
        /// </summary>
        public SignalgruppeKontextMenue()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            // Nothing shown ever assigns components, so this check keeps the call from failing on
            // null.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Always runs, and the base form disposes its Controls, including the menu strip and
            // its items.
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SignalgruppeKontextMenue));
            this.contextmenuStripSignalgruppe = new System.Windows.Forms.MenuStrip();
            this.MenuItemLichtsperrsignal = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemLichtsperrsignalNeu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemLichtsperrsignalLoeschen = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemKompaktsignal = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemKompaktsignalNeu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemKompaktsignalLoeschen = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemHauptsignal = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemHauptsignalNeu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemHauptsignalLoeschen = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemHauptsperrsignal = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemHauptsperrsignalNeu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemHauptsperrsignalLoeschen = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemSelbstblocksignal = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSelbstblocksignalNeu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSelbstblocksignalLoeschen = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemZentralblocksignal = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemZentralblocksignalNeu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemZentralblocksignalLoeschen = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemVorsignalAlleinstehend = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemVorsignalAlleinstehendNeu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemVorsignalAlleinstehendLoeschen = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemVorsignalAmMast = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemVorsignalAmMastNeu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemVorsignalAmMastLoeschen = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemZusatzlichtVSWiederholer = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemZusatzlichtVSWiederholerNeu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemZusatzlichtVSWiederholerLoeschen = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemWartezeichen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemWartezeichenNeu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemWartezeichenLoeschen = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemAbdruecksignal = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAbdruecksignalNeu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAbdruecksignalLoeschen = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemGleiswechselanzeiger = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemGleiswechselanzeigerNeu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemGleiswechselanzeigerLoeschen = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemErsatzsignal = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemErsatzsignalNeu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemErsatzsignalLoeschen = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemVorsichtsignal = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemVorsichtsignalNeu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemVorsichtsignalLoeschen = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemGeschwindigkeitshauptanzeiger = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemGeschwindigkeitshauptanzeigerNeu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemGeschwindigkeitshauptanzeigerLoeschen = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemGeschwindigkeitsvoranzeiger = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemGeschwindigkeitsvoranzeigerNeu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemGeschwindigkeitsvoranzeigerLoeschen = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemAbfahrauftragsanzeiger = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAbfahrauftragsanzeigerNeu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAbfahrauftragsanzeigerLoeschen = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemZugdeckungssignal = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemZugdeckungssignalNeu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemZugdeckungssignalLoeschen = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemKompaktvorsignal = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemKompaktvorsignalNeu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemKompaktvorsignalLoeschen = new System.Windows.Forms.ToolStripMenuItem();
            this.contextmenuStripSignalgruppe.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextmenuStripSignalgruppe
            // 
            this.contextmenuStripSignalgruppe.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemLichtsperrsignal,
            this.MenuItemKompaktsignal,
            this.MenuItemKompaktvorsignal,
            this.MenuItemHauptsignal,
            this.MenuItemHauptsperrsignal,
            this.MenuItemSelbstblocksignal,
            this.MenuItemZentralblocksignal,
            this.MenuItemVorsignalAlleinstehend,
            this.MenuItemVorsignalAmMast,
            this.MenuItemZusatzlichtVSWiederholer,
            this.MenuItemWartezeichen,
            this.MenuItemAbdruecksignal,
            this.MenuItemGleiswechselanzeiger,
            this.MenuItemErsatzsignal,
            this.MenuItemVorsichtsignal,
            this.MenuItemGeschwindigkeitshauptanzeiger,
            this.MenuItemGeschwindigkeitsvoranzeiger,
            this.MenuItemAbfahrauftragsanzeiger,
            this.MenuItemZugdeckungssignal});
            this.contextmenuStripSignalgruppe.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.contextmenuStripSignalgruppe.Location = new System.Drawing.Point(0, 0);
            this.contextmenuStripSignalgruppe.Name = "contextmenuStripSignalgruppe";
            this.contextmenuStripSignalgruppe.Size = new System.Drawing.Size(292, 709);
            this.contextmenuStripSignalgruppe.TabIndex = 0;
            this.contextmenuStripSignalgruppe.Text = "contextmenuStripSignalgruppe";
            // 
            // MenuItemLichtsperrsignal
            // 
            this.MenuItemLichtsperrsignal.AutoToolTip = true;
            this.MenuItemLichtsperrsignal.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemLichtsperrsignalNeu,
            this.toolStripMenuItemLichtsperrsignalLoeschen});
            this.MenuItemLichtsperrsignal.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemLichtsperrsignal.Image")));
            this.MenuItemLichtsperrsignal.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.MenuItemLichtsperrsignal.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.MenuItemLichtsperrsignal.Name = "MenuItemLichtsperrsignal";
            this.MenuItemLichtsperrsignal.Size = new System.Drawing.Size(285, 36);
            this.MenuItemLichtsperrsignal.Text = "Lichtsperrsignal";
            // 
            // toolStripMenuItemLichtsperrsignalNeu
            // 
            this.toolStripMenuItemLichtsperrsignalNeu.Name = "toolStripMenuItemLichtsperrsignalNeu";
            this.toolStripMenuItemLichtsperrsignalNeu.Size = new System.Drawing.Size(124, 22);
            this.toolStripMenuItemLichtsperrsignalNeu.Text = "Neu";
            // 
            // toolStripMenuItemLichtsperrsignalLoeschen
            // 
            this.toolStripMenuItemLichtsperrsignalLoeschen.Name = "toolStripMenuItemLichtsperrsignalLoeschen";
            this.toolStripMenuItemLichtsperrsignalLoeschen.Size = new System.Drawing.Size(124, 22);
            this.toolStripMenuItemLichtsperrsignalLoeschen.Text = "Löschen";
            // 
            // MenuItemKompaktsignal
            // 
            this.MenuItemKompaktsignal.AutoToolTip = true;
            this.MenuItemKompaktsignal.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemKompaktsignalNeu,
            this.toolStripMenuItemKompaktsignalLoeschen});
            this.MenuItemKompaktsignal.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemKompaktsignal.Image")));
            this.MenuItemKompaktsignal.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.MenuItemKompaktsignal.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.MenuItemKompaktsignal.Name = "MenuItemKompaktsignal";
            this.MenuItemKompaktsignal.Size = new System.Drawing.Size(285, 36);
            this.MenuItemKompaktsignal.Text = "Kompaktsignal";
            // 
            // toolStripMenuItemKompaktsignalNeu
            // 
            this.toolStripMenuItemKompaktsignalNeu.Name = "toolStripMenuItemKompaktsignalNeu";
            this.toolStripMenuItemKompaktsignalNeu.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemKompaktsignalNeu.Text = "Neu";
            // 
            // toolStripMenuItemKompaktsignalLoeschen
            // 
            this.toolStripMenuItemKompaktsignalLoeschen.Name = "toolStripMenuItemKompaktsignalLoeschen";
            this.toolStripMenuItemKompaktsignalLoeschen.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemKompaktsignalLoeschen.Text = "Löschen";
            // 
            // MenuItemHauptsignal
            // 
            this.MenuItemHauptsignal.AutoToolTip = true;
            this.MenuItemHauptsignal.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemHauptsignalNeu,
            this.toolStripMenuItemHauptsignalLoeschen});
            this.MenuItemHauptsignal.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemHauptsignal.Image")));
            this.MenuItemHauptsignal.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.MenuItemHauptsignal.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.MenuItemHauptsignal.Name = "MenuItemHauptsignal";
            this.MenuItemHauptsignal.Size = new System.Drawing.Size(285, 36);
            this.MenuItemHauptsignal.Text = "Hauptsignal";
            // 
            // toolStripMenuItemHauptsignalNeu
            // 
            this.toolStripMenuItemHauptsignalNeu.Name = "toolStripMenuItemHauptsignalNeu";
            this.toolStripMenuItemHauptsignalNeu.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemHauptsignalNeu.Text = "Neu";
            // 
            // toolStripMenuItemHauptsignalLoeschen
            // 
            this.toolStripMenuItemHauptsignalLoeschen.Name = "toolStripMenuItemHauptsignalLoeschen";
            this.toolStripMenuItemHauptsignalLoeschen.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemHauptsignalLoeschen.Text = "Löschen";
            // 
            // MenuItemHauptsperrsignal
            // 
            this.MenuItemHauptsperrsignal.AutoToolTip = true;
            this.MenuItemHauptsperrsignal.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemHauptsperrsignalNeu,
            this.toolStripMenuItemHauptsperrsignalLoeschen});
            this.MenuItemHauptsperrsignal.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemHauptsperrsignal.Image")));
            this.MenuItemHauptsperrsignal.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.MenuItemHauptsperrsignal.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.MenuItemHauptsperrsignal.Name = "MenuItemHauptsperrsignal";
            this.MenuItemHauptsperrsignal.Size = new System.Drawing.Size(285, 36);
            this.MenuItemHauptsperrsignal.Text = "Hauptsperrsignal";
            // 
            // toolStripMenuItemHauptsperrsignalNeu
            // 
            this.toolStripMenuItemHauptsperrsignalNeu.Name = "toolStripMenuItemHauptsperrsignalNeu";
            this.toolStripMenuItemHauptsperrsignalNeu.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemHauptsperrsignalNeu.Text = "Neu";
            // 
            // toolStripMenuItemHauptsperrsignalLoeschen
            // 
            this.toolStripMenuItemHauptsperrsignalLoeschen.Name = "toolStripMenuItemHauptsperrsignalLoeschen";
            this.toolStripMenuItemHauptsperrsignalLoeschen.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemHauptsperrsignalLoeschen.Text = "Löschen";
            // 
            // MenuItemSelbstblocksignal
            // 
            this.MenuItemSelbstblocksignal.AutoToolTip = true;
            this.MenuItemSelbstblocksignal.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemSelbstblocksignalNeu,
            this.toolStripMenuItemSelbstblocksignalLoeschen});
            this.MenuItemSelbstblocksignal.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemSelbstblocksignal.Image")));
            this.MenuItemSelbstblocksignal.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.MenuItemSelbstblocksignal.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.MenuItemSelbstblocksignal.Name = "MenuItemSelbstblocksignal";
            this.MenuItemSelbstblocksignal.Size = new System.Drawing.Size(285, 36);
            this.MenuItemSelbstblocksignal.Text = "Selbstblocksignal";
            // 
            // toolStripMenuItemSelbstblocksignalNeu
            // 
            this.toolStripMenuItemSelbstblocksignalNeu.Name = "toolStripMenuItemSelbstblocksignalNeu";
            this.toolStripMenuItemSelbstblocksignalNeu.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemSelbstblocksignalNeu.Text = "Neu";
            // 
            // toolStripMenuItemSelbstblocksignalLoeschen
            // 
            this.toolStripMenuItemSelbstblocksignalLoeschen.Name = "toolStripMenuItemSelbstblocksignalLoeschen";
            this.toolStripMenuItemSelbstblocksignalLoeschen.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemSelbstblocksignalLoeschen.Text = "Löschen";
            // 
            // MenuItemZentralblocksignal
            // 
            this.MenuItemZentralblocksignal.AutoToolTip = true;
            this.MenuItemZentralblocksignal.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemZentralblocksignalNeu,
            this.toolStripMenuItemZentralblocksignalLoeschen});
            this.MenuItemZentralblocksignal.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemZentralblocksignal.Image")));
            this.MenuItemZentralblocksignal.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.MenuItemZentralblocksignal.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.MenuItemZentralblocksignal.Name = "MenuItemZentralblocksignal";
            this.MenuItemZentralblocksignal.Size = new System.Drawing.Size(285, 36);
            this.MenuItemZentralblocksignal.Text = "Zentralblocksignal";
            // 
            // toolStripMenuItemZentralblocksignalNeu
            // 
            this.toolStripMenuItemZentralblocksignalNeu.Name = "toolStripMenuItemZentralblocksignalNeu";
            this.toolStripMenuItemZentralblocksignalNeu.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemZentralblocksignalNeu.Text = "Neu";
            // 
            // toolStripMenuItemZentralblocksignalLoeschen
            // 
            this.toolStripMenuItemZentralblocksignalLoeschen.Name = "toolStripMenuItemZentralblocksignalLoeschen";
            this.toolStripMenuItemZentralblocksignalLoeschen.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemZentralblocksignalLoeschen.Text = "Löschen";
            // 
            // MenuItemVorsignalAlleinstehend
            // 
            this.MenuItemVorsignalAlleinstehend.AutoToolTip = true;
            this.MenuItemVorsignalAlleinstehend.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemVorsignalAlleinstehendNeu,
            this.toolStripMenuItemVorsignalAlleinstehendLoeschen});
            this.MenuItemVorsignalAlleinstehend.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemVorsignalAlleinstehend.Image")));
            this.MenuItemVorsignalAlleinstehend.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.MenuItemVorsignalAlleinstehend.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.MenuItemVorsignalAlleinstehend.Name = "MenuItemVorsignalAlleinstehend";
            this.MenuItemVorsignalAlleinstehend.Size = new System.Drawing.Size(285, 36);
            this.MenuItemVorsignalAlleinstehend.Text = "Vorsignal alleinstehend";
            // 
            // toolStripMenuItemVorsignalAlleinstehendNeu
            // 
            this.toolStripMenuItemVorsignalAlleinstehendNeu.Name = "toolStripMenuItemVorsignalAlleinstehendNeu";
            this.toolStripMenuItemVorsignalAlleinstehendNeu.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemVorsignalAlleinstehendNeu.Text = "Neu";
            // 
            // toolStripMenuItemVorsignalAlleinstehendLoeschen
            // 
            this.toolStripMenuItemVorsignalAlleinstehendLoeschen.Name = "toolStripMenuItemVorsignalAlleinstehendLoeschen";
            this.toolStripMenuItemVorsignalAlleinstehendLoeschen.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemVorsignalAlleinstehendLoeschen.Text = "Löschen";
            // 
            // MenuItemVorsignalAmMast
            // 
            this.MenuItemVorsignalAmMast.AutoToolTip = true;
            this.MenuItemVorsignalAmMast.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemVorsignalAmMastNeu,
            this.toolStripMenuItemVorsignalAmMastLoeschen});
            this.MenuItemVorsignalAmMast.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemVorsignalAmMast.Image")));
            this.MenuItemVorsignalAmMast.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.MenuItemVorsignalAmMast.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.MenuItemVorsignalAmMast.Name = "MenuItemVorsignalAmMast";
            this.MenuItemVorsignalAmMast.Size = new System.Drawing.Size(285, 36);
            this.MenuItemVorsignalAmMast.Text = "Vorsignal am Mast";
            // 
            // toolStripMenuItemVorsignalAmMastNeu
            // 
            this.toolStripMenuItemVorsignalAmMastNeu.Name = "toolStripMenuItemVorsignalAmMastNeu";
            this.toolStripMenuItemVorsignalAmMastNeu.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemVorsignalAmMastNeu.Text = "Neu";
            // 
            // toolStripMenuItemVorsignalAmMastLoeschen
            // 
            this.toolStripMenuItemVorsignalAmMastLoeschen.Name = "toolStripMenuItemVorsignalAmMastLoeschen";
            this.toolStripMenuItemVorsignalAmMastLoeschen.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemVorsignalAmMastLoeschen.Text = "Löschen";
            // 
            // MenuItemZusatzlichtVSWiederholer
            // 
            this.MenuItemZusatzlichtVSWiederholer.AutoToolTip = true;
            this.MenuItemZusatzlichtVSWiederholer.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemZusatzlichtVSWiederholerNeu,
            this.toolStripMenuItemZusatzlichtVSWiederholerLoeschen});
            this.MenuItemZusatzlichtVSWiederholer.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemZusatzlichtVSWiederholer.Image")));
            this.MenuItemZusatzlichtVSWiederholer.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.MenuItemZusatzlichtVSWiederholer.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.MenuItemZusatzlichtVSWiederholer.Name = "MenuItemZusatzlichtVSWiederholer";
            this.MenuItemZusatzlichtVSWiederholer.Size = new System.Drawing.Size(285, 36);
            this.MenuItemZusatzlichtVSWiederholer.Text = "Zusatzlicht Vorsignal Wiederholer";
            // 
            // toolStripMenuItemZusatzlichtVSWiederholerNeu
            // 
            this.toolStripMenuItemZusatzlichtVSWiederholerNeu.Name = "toolStripMenuItemZusatzlichtVSWiederholerNeu";
            this.toolStripMenuItemZusatzlichtVSWiederholerNeu.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemZusatzlichtVSWiederholerNeu.Text = "Neu";
            // 
            // toolStripMenuItemZusatzlichtVSWiederholerLoeschen
            // 
            this.toolStripMenuItemZusatzlichtVSWiederholerLoeschen.Name = "toolStripMenuItemZusatzlichtVSWiederholerLoeschen";
            this.toolStripMenuItemZusatzlichtVSWiederholerLoeschen.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemZusatzlichtVSWiederholerLoeschen.Text = "Löschen";
            // 
            // MenuItemWartezeichen
            // 
            this.MenuItemWartezeichen.AutoToolTip = true;
            this.MenuItemWartezeichen.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemWartezeichenNeu,
            this.toolStripMenuItemWartezeichenLoeschen});
            this.MenuItemWartezeichen.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemWartezeichen.Image")));
            this.MenuItemWartezeichen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.MenuItemWartezeichen.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.MenuItemWartezeichen.Name = "MenuItemWartezeichen";
            this.MenuItemWartezeichen.Size = new System.Drawing.Size(285, 36);
            this.MenuItemWartezeichen.Text = "Wartezeichen";
            // 
            // toolStripMenuItemWartezeichenNeu
            // 
            this.toolStripMenuItemWartezeichenNeu.Name = "toolStripMenuItemWartezeichenNeu";
            this.toolStripMenuItemWartezeichenNeu.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemWartezeichenNeu.Text = "Neu";
            // 
            // toolStripMenuItemWartezeichenLoeschen
            // 
            this.toolStripMenuItemWartezeichenLoeschen.Name = "toolStripMenuItemWartezeichenLoeschen";
            this.toolStripMenuItemWartezeichenLoeschen.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemWartezeichenLoeschen.Text = "Löschen";
            // 
            // MenuItemAbdruecksignal
            // 
            this.MenuItemAbdruecksignal.AutoToolTip = true;
            this.MenuItemAbdruecksignal.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemAbdruecksignalNeu,
            this.toolStripMenuItemAbdruecksignalLoeschen});
            this.MenuItemAbdruecksignal.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemAbdruecksignal.Image")));
            this.MenuItemAbdruecksignal.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.MenuItemAbdruecksignal.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.MenuItemAbdruecksignal.Name = "MenuItemAbdruecksignal";
            this.MenuItemAbdruecksignal.Size = new System.Drawing.Size(285, 36);
            this.MenuItemAbdruecksignal.Text = "Abdrücksignal";
            // 
            // toolStripMenuItemAbdruecksignalNeu
            // 
            this.toolStripMenuItemAbdruecksignalNeu.Name = "toolStripMenuItemAbdruecksignalNeu";
            this.toolStripMenuItemAbdruecksignalNeu.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemAbdruecksignalNeu.Text = "Neu";
            // 
            // toolStripMenuItemAbdruecksignalLoeschen
            // 
            this.toolStripMenuItemAbdruecksignalLoeschen.Name = "toolStripMenuItemAbdruecksignalLoeschen";
            this.toolStripMenuItemAbdruecksignalLoeschen.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemAbdruecksignalLoeschen.Text = "Löschen";
            // 
            // MenuItemGleiswechselanzeiger
            // 
            this.MenuItemGleiswechselanzeiger.AutoToolTip = true;
            this.MenuItemGleiswechselanzeiger.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemGleiswechselanzeigerNeu,
            this.toolStripMenuItemGleiswechselanzeigerLoeschen});
            this.MenuItemGleiswechselanzeiger.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemGleiswechselanzeiger.Image")));
            this.MenuItemGleiswechselanzeiger.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.MenuItemGleiswechselanzeiger.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.MenuItemGleiswechselanzeiger.Name = "MenuItemGleiswechselanzeiger";
            this.MenuItemGleiswechselanzeiger.Size = new System.Drawing.Size(285, 36);
            this.MenuItemGleiswechselanzeiger.Text = "Gleiswechselanzeiger";
            // 
            // toolStripMenuItemGleiswechselanzeigerNeu
            // 
            this.toolStripMenuItemGleiswechselanzeigerNeu.Name = "toolStripMenuItemGleiswechselanzeigerNeu";
            this.toolStripMenuItemGleiswechselanzeigerNeu.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemGleiswechselanzeigerNeu.Text = "Neu";
            // 
            // toolStripMenuItemGleiswechselanzeigerLoeschen
            // 
            this.toolStripMenuItemGleiswechselanzeigerLoeschen.Name = "toolStripMenuItemGleiswechselanzeigerLoeschen";
            this.toolStripMenuItemGleiswechselanzeigerLoeschen.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemGleiswechselanzeigerLoeschen.Text = "Löschen";
            // 
            // MenuItemErsatzsignal
            // 
            this.MenuItemErsatzsignal.AutoToolTip = true;
            this.MenuItemErsatzsignal.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemErsatzsignalNeu,
            this.toolStripMenuItemErsatzsignalLoeschen});
            this.MenuItemErsatzsignal.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemErsatzsignal.Image")));
            this.MenuItemErsatzsignal.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.MenuItemErsatzsignal.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.MenuItemErsatzsignal.Name = "MenuItemErsatzsignal";
            this.MenuItemErsatzsignal.Size = new System.Drawing.Size(285, 36);
            this.MenuItemErsatzsignal.Text = "Ersatzsignal";
            // 
            // toolStripMenuItemErsatzsignalNeu
            // 
            this.toolStripMenuItemErsatzsignalNeu.Name = "toolStripMenuItemErsatzsignalNeu";
            this.toolStripMenuItemErsatzsignalNeu.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemErsatzsignalNeu.Text = "Neu";
            // 
            // toolStripMenuItemErsatzsignalLoeschen
            // 
            this.toolStripMenuItemErsatzsignalLoeschen.Name = "toolStripMenuItemErsatzsignalLoeschen";
            this.toolStripMenuItemErsatzsignalLoeschen.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemErsatzsignalLoeschen.Text = "Löschen";
            // 
            // MenuItemVorsichtsignal
            // 
            this.MenuItemVorsichtsignal.AutoToolTip = true;
            this.MenuItemVorsichtsignal.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemVorsichtsignalNeu,
            this.toolStripMenuItemVorsichtsignalLoeschen});
            this.MenuItemVorsichtsignal.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemVorsichtsignal.Image")));
            this.MenuItemVorsichtsignal.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.MenuItemVorsichtsignal.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.MenuItemVorsichtsignal.Name = "MenuItemVorsichtsignal";
            this.MenuItemVorsichtsignal.Size = new System.Drawing.Size(285, 36);
            this.MenuItemVorsichtsignal.Text = "Vorsichtsignal";
            // 
            // toolStripMenuItemVorsichtsignalNeu
            // 
            this.toolStripMenuItemVorsichtsignalNeu.Name = "toolStripMenuItemVorsichtsignalNeu";
            this.toolStripMenuItemVorsichtsignalNeu.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemVorsichtsignalNeu.Text = "Neu";
            // 
            // toolStripMenuItemVorsichtsignalLoeschen
            // 
            this.toolStripMenuItemVorsichtsignalLoeschen.Name = "toolStripMenuItemVorsichtsignalLoeschen";
            this.toolStripMenuItemVorsichtsignalLoeschen.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemVorsichtsignalLoeschen.Text = "Löschen";
            // 
            // MenuItemGeschwindigkeitshauptanzeiger
            // 
            this.MenuItemGeschwindigkeitshauptanzeiger.AutoToolTip = true;
            this.MenuItemGeschwindigkeitshauptanzeiger.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemGeschwindigkeitshauptanzeigerNeu,
            this.toolStripMenuItemGeschwindigkeitshauptanzeigerLoeschen});
            this.MenuItemGeschwindigkeitshauptanzeiger.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemGeschwindigkeitshauptanzeiger.Image")));
            this.MenuItemGeschwindigkeitshauptanzeiger.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.MenuItemGeschwindigkeitshauptanzeiger.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.MenuItemGeschwindigkeitshauptanzeiger.Name = "MenuItemGeschwindigkeitshauptanzeiger";
            this.MenuItemGeschwindigkeitshauptanzeiger.Size = new System.Drawing.Size(285, 36);
            this.MenuItemGeschwindigkeitshauptanzeiger.Text = "Geschwindigkeitshauptanzeiger";
            // 
            // toolStripMenuItemGeschwindigkeitshauptanzeigerNeu
            // 
            this.toolStripMenuItemGeschwindigkeitshauptanzeigerNeu.Name = "toolStripMenuItemGeschwindigkeitshauptanzeigerNeu";
            this.toolStripMenuItemGeschwindigkeitshauptanzeigerNeu.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemGeschwindigkeitshauptanzeigerNeu.Text = "Neu";
            // 
            // toolStripMenuItemGeschwindigkeitshauptanzeigerLoeschen
            // 
            this.toolStripMenuItemGeschwindigkeitshauptanzeigerLoeschen.Name = "toolStripMenuItemGeschwindigkeitshauptanzeigerLoeschen";
            this.toolStripMenuItemGeschwindigkeitshauptanzeigerLoeschen.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemGeschwindigkeitshauptanzeigerLoeschen.Text = "Löschen";
            // 
            // MenuItemGeschwindigkeitsvoranzeiger
            // 
            this.MenuItemGeschwindigkeitsvoranzeiger.AutoToolTip = true;
            this.MenuItemGeschwindigkeitsvoranzeiger.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemGeschwindigkeitsvoranzeigerNeu,
            this.toolStripMenuItemGeschwindigkeitsvoranzeigerLoeschen});
            this.MenuItemGeschwindigkeitsvoranzeiger.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemGeschwindigkeitsvoranzeiger.Image")));
            this.MenuItemGeschwindigkeitsvoranzeiger.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.MenuItemGeschwindigkeitsvoranzeiger.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.MenuItemGeschwindigkeitsvoranzeiger.Name = "MenuItemGeschwindigkeitsvoranzeiger";
            this.MenuItemGeschwindigkeitsvoranzeiger.Size = new System.Drawing.Size(285, 36);
            this.MenuItemGeschwindigkeitsvoranzeiger.Text = "Geschwindigkeitsvoranzeiger";
            // 
            // toolStripMenuItemGeschwindigkeitsvoranzeigerNeu
            // 
            this.toolStripMenuItemGeschwindigkeitsvoranzeigerNeu.Name = "toolStripMenuItemGeschwindigkeitsvoranzeigerNeu";
            this.toolStripMenuItemGeschwindigkeitsvoranzeigerNeu.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemGeschwindigkeitsvoranzeigerNeu.Text = "Neu";
            // 
            // toolStripMenuItemGeschwindigkeitsvoranzeigerLoeschen
            // 
            this.toolStripMenuItemGeschwindigkeitsvoranzeigerLoeschen.Name = "toolStripMenuItemGeschwindigkeitsvoranzeigerLoeschen";
            this.toolStripMenuItemGeschwindigkeitsvoranzeigerLoeschen.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemGeschwindigkeitsvoranzeigerLoeschen.Text = "Löschen";
            // 
            // MenuItemAbfahrauftragsanzeiger
            // 
            this.MenuItemAbfahrauftragsanzeiger.AutoToolTip = true;
            this.MenuItemAbfahrauftragsanzeiger.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemAbfahrauftragsanzeigerNeu,
            this.toolStripMenuItemAbfahrauftragsanzeigerLoeschen});
            this.MenuItemAbfahrauftragsanzeiger.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemAbfahrauftragsanzeiger.Image")));
            this.MenuItemAbfahrauftragsanzeiger.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.MenuItemAbfahrauftragsanzeiger.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.MenuItemAbfahrauftragsanzeiger.Name = "MenuItemAbfahrauftragsanzeiger";
            this.MenuItemAbfahrauftragsanzeiger.Size = new System.Drawing.Size(285, 36);
            this.MenuItemAbfahrauftragsanzeiger.Text = "Abfahrauftragsanzeiger";
            // 
            // toolStripMenuItemAbfahrauftragsanzeigerNeu
            // 
            this.toolStripMenuItemAbfahrauftragsanzeigerNeu.Name = "toolStripMenuItemAbfahrauftragsanzeigerNeu";
            this.toolStripMenuItemAbfahrauftragsanzeigerNeu.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemAbfahrauftragsanzeigerNeu.Text = "Neu";
            // 
            // toolStripMenuItemAbfahrauftragsanzeigerLoeschen
            // 
            this.toolStripMenuItemAbfahrauftragsanzeigerLoeschen.Name = "toolStripMenuItemAbfahrauftragsanzeigerLoeschen";
            this.toolStripMenuItemAbfahrauftragsanzeigerLoeschen.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemAbfahrauftragsanzeigerLoeschen.Text = "Löschen";
            // 
            // MenuItemZugdeckungssignal
            // 
            this.MenuItemZugdeckungssignal.AutoToolTip = true;
            this.MenuItemZugdeckungssignal.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemZugdeckungssignalNeu,
            this.toolStripMenuItemZugdeckungssignalLoeschen});
            this.MenuItemZugdeckungssignal.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemZugdeckungssignal.Image")));
            this.MenuItemZugdeckungssignal.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.MenuItemZugdeckungssignal.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.MenuItemZugdeckungssignal.Name = "MenuItemZugdeckungssignal";
            this.MenuItemZugdeckungssignal.Size = new System.Drawing.Size(285, 36);
            this.MenuItemZugdeckungssignal.Text = "Zugdeckungssignal";
            // 
            // toolStripMenuItemZugdeckungssignalNeu
            // 
            this.toolStripMenuItemZugdeckungssignalNeu.Name = "toolStripMenuItemZugdeckungssignalNeu";
            this.toolStripMenuItemZugdeckungssignalNeu.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemZugdeckungssignalNeu.Text = "Neu";
            // 
            // toolStripMenuItemZugdeckungssignalLoeschen
            // 
            this.toolStripMenuItemZugdeckungssignalLoeschen.Name = "toolStripMenuItemZugdeckungssignalLoeschen";
            this.toolStripMenuItemZugdeckungssignalLoeschen.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemZugdeckungssignalLoeschen.Text = "Löschen";
            // 
            // MenuItemKompaktvorsignal
            // 
            this.MenuItemKompaktvorsignal.AutoToolTip = true;
            this.MenuItemKompaktvorsignal.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemKompaktvorsignalNeu,
            this.toolStripMenuItemKompaktvorsignalLoeschen});
            this.MenuItemKompaktvorsignal.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemKompaktvorsignal.Image")));
            this.MenuItemKompaktvorsignal.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.MenuItemKompaktvorsignal.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.MenuItemKompaktvorsignal.Name = "MenuItemKompaktvorsignal";
            this.MenuItemKompaktvorsignal.Size = new System.Drawing.Size(285, 36);
            this.MenuItemKompaktvorsignal.Text = "Kompaktvorsignal";
            // 
            // toolStripMenuItemKompaktvorsignalNeu
            // 
            this.toolStripMenuItemKompaktvorsignalNeu.Name = "toolStripMenuItemKompaktvorsignalNeu";
            this.toolStripMenuItemKompaktvorsignalNeu.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemKompaktvorsignalNeu.Text = "Neu";
            // 
            // toolStripMenuItemKompaktvorsignalLoeschen
            // 
            this.toolStripMenuItemKompaktvorsignalLoeschen.Name = "toolStripMenuItemKompaktvorsignalLoeschen";
            this.toolStripMenuItemKompaktvorsignalLoeschen.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemKompaktvorsignalLoeschen.Text = "Löschen";
            // 
            // SignalgruppeKontextMenue
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(292, 273);
            this.Controls.Add(this.contextmenuStripSignalgruppe);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MainMenuStrip = this.contextmenuStripSignalgruppe;
            this.Name = "SignalgruppeKontextMenue";
            this.ShowInTaskbar = false;
            this.Text = "SignalgruppeKontextMenue";
            this.contextmenuStripSignalgruppe.ResumeLayout(false);
            this.contextmenuStripSignalgruppe.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
