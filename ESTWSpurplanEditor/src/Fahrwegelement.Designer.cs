namespace ESTWSpurplanEditor
{
    partial class Fahrwegelement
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
            this.components = new System.ComponentModel.Container();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.listBoxRequiredState = new System.Windows.Forms.ListBox();
            this.listBoxTeilaufloesung = new System.Windows.Forms.ListBox();
            this.listBoxVerwendungsrichtung = new System.Windows.Forms.ListBox();
            this.listBoxGleisfreimeldung = new System.Windows.Forms.ListBox();
            this.listBoxKontakt = new System.Windows.Forms.ListBox();
            this.textBoxFahrwegPosition = new System.Windows.Forms.TextBox();
            this.listBoxFahrwegElement = new System.Windows.Forms.ListBox();
            this.listBoxSignalgruppe = new System.Windows.Forms.ListBox();
            this.textBoxkmhFahrtbegriff = new System.Windows.Forms.TextBox();
            this.textBoxkmhHaltbegriff = new System.Windows.Forms.TextBox();
            this.textBoxKmh = new System.Windows.Forms.TextBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.groupBoxRequiredState = new System.Windows.Forms.GroupBox();
            this.linkLabelRequiredState = new System.Windows.Forms.LinkLabel();
            this.groupBoxTeilaufloesung = new System.Windows.Forms.GroupBox();
            this.buttonGoto4 = new System.Windows.Forms.Button();
            this.linkLabelTeilaufloesung = new System.Windows.Forms.LinkLabel();
            this.groupBoxVerwendungsrichtung = new System.Windows.Forms.GroupBox();
            this.linkLabelVerwendungsrichtung = new System.Windows.Forms.LinkLabel();
            this.groupBoxGleisfreimeldung = new System.Windows.Forms.GroupBox();
            this.buttonGoto2 = new System.Windows.Forms.Button();
            this.linkLabelGleisfreimeldung = new System.Windows.Forms.LinkLabel();
            this.groupBoxKontakt = new System.Windows.Forms.GroupBox();
            this.buttonGoto3 = new System.Windows.Forms.Button();
            this.linkLabelKontakt = new System.Windows.Forms.LinkLabel();
            this.groupBoxFahrwegPosition = new System.Windows.Forms.GroupBox();
            this.linkLabelFahrwegPosition = new System.Windows.Forms.LinkLabel();
            this.groupBoxFlags = new System.Windows.Forms.GroupBox();
            this.checkBoxHaltpruefung = new System.Windows.Forms.CheckBox();
            this.linkLabelHaltpruefung = new System.Windows.Forms.LinkLabel();
            this.checkBoxHaltabschnitt = new System.Windows.Forms.CheckBox();
            this.linkLabelHaltabschnitt = new System.Windows.Forms.LinkLabel();
            this.checkBoxBremsabschnitt = new System.Windows.Forms.CheckBox();
            this.linkLabelBremsabschnitt = new System.Windows.Forms.LinkLabel();
            this.checkBoxHaltfallverhinderung = new System.Windows.Forms.CheckBox();
            this.linkLabelHaltfallverhinderung = new System.Windows.Forms.LinkLabel();
            this.groupBoxFahrwegElement = new System.Windows.Forms.GroupBox();
            this.buttonGoto = new System.Windows.Forms.Button();
            this.panelDrop = new System.Windows.Forms.Panel();
            this.labelDrop = new System.Windows.Forms.Label();
            this.linkLabelFahrwegElement = new System.Windows.Forms.LinkLabel();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.groupBoxLokGeschwindigkeitSenden = new System.Windows.Forms.GroupBox();
            this.linkLabelkmhUnabhaengig = new System.Windows.Forms.LinkLabel();
            this.checkBoxSignalbegriffUnabhaengigKmhSenden = new System.Windows.Forms.CheckBox();
            this.groupBoxKmhHaltbegriff = new System.Windows.Forms.GroupBox();
            this.linkLabelKmhHaltbegriff = new System.Windows.Forms.LinkLabel();
            this.groupBoxKmhFahrtbegriff = new System.Windows.Forms.GroupBox();
            this.linkLabelKmhFahrtbegriff = new System.Windows.Forms.LinkLabel();
            this.groupBoxSignalgruppe = new System.Windows.Forms.GroupBox();
            this.buttonGoto5 = new System.Windows.Forms.Button();
            this.linkLabelSignalgruppe = new System.Windows.Forms.LinkLabel();
            this.groupBoxKmh = new System.Windows.Forms.GroupBox();
            this.linkLabelKmh = new System.Windows.Forms.LinkLabel();
            this.groupBoxWeichenantrieb = new System.Windows.Forms.GroupBox();
            this.radioButtonCD_B = new System.Windows.Forms.RadioButton();
            this.radioButtonAB_A = new System.Windows.Forms.RadioButton();
            this.linkLabelWeichenantrieb = new System.Windows.Forms.LinkLabel();
            this.groupBoxBUE = new System.Windows.Forms.GroupBox();
            this.groupBoxBUEGleis = new System.Windows.Forms.GroupBox();
            this.linkLabelBUEGleis = new System.Windows.Forms.LinkLabel();
            this.radioButtonBUEGleis2 = new System.Windows.Forms.RadioButton();
            this.radioButtonBUEGleis1 = new System.Windows.Forms.RadioButton();
            this.checkBoxBUEEINFahrstr = new System.Windows.Forms.CheckBox();
            this.groupBoxEinschaltungKontakt = new System.Windows.Forms.GroupBox();
            this.buttonKontaktEIN = new System.Windows.Forms.Button();
            this.linkLabelKontaktEIN = new System.Windows.Forms.LinkLabel();
            this.listBoxEinschaltungKontakt = new System.Windows.Forms.ListBox();
            this.groupBoxEinschaltungGFM = new System.Windows.Forms.GroupBox();
            this.buttonGFMEIN = new System.Windows.Forms.Button();
            this.linkLabelGFMEIN = new System.Windows.Forms.LinkLabel();
            this.listBoxEinschaltungGFM = new System.Windows.Forms.ListBox();
            this.groupBoxSchaltmittelImFahrweg = new System.Windows.Forms.GroupBox();
            this.linkLabelSchaltmittelImFahrweg = new System.Windows.Forms.LinkLabel();
            this.SchaltmittelImFahrweg = new System.Windows.Forms.Button();
            this.checkBoxSchaltmittelImFahrweg = new System.Windows.Forms.CheckBox();
            this.labelFlankenschutzFehlt = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBoxRequiredState.SuspendLayout();
            this.groupBoxTeilaufloesung.SuspendLayout();
            this.groupBoxVerwendungsrichtung.SuspendLayout();
            this.groupBoxGleisfreimeldung.SuspendLayout();
            this.groupBoxKontakt.SuspendLayout();
            this.groupBoxFahrwegPosition.SuspendLayout();
            this.groupBoxFlags.SuspendLayout();
            this.groupBoxFahrwegElement.SuspendLayout();
            this.panelDrop.SuspendLayout();
            this.groupBoxLokGeschwindigkeitSenden.SuspendLayout();
            this.groupBoxKmhHaltbegriff.SuspendLayout();
            this.groupBoxKmhFahrtbegriff.SuspendLayout();
            this.groupBoxSignalgruppe.SuspendLayout();
            this.groupBoxKmh.SuspendLayout();
            this.groupBoxWeichenantrieb.SuspendLayout();
            this.groupBoxBUE.SuspendLayout();
            this.groupBoxBUEGleis.SuspendLayout();
            this.groupBoxEinschaltungKontakt.SuspendLayout();
            this.groupBoxEinschaltungGFM.SuspendLayout();
            this.groupBoxSchaltmittelImFahrweg.SuspendLayout();
            this.SuspendLayout();
            // 
            // errorProvider
            // 
            this.errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider.ContainerControl = this;
            // 
            // listBoxRequiredState
            // 
            this.errorProvider.SetError(this.listBoxRequiredState, "Auswahl fehlt");
            this.listBoxRequiredState.FormattingEnabled = true;
            this.listBoxRequiredState.HorizontalScrollbar = true;
            this.listBoxRequiredState.Location = new System.Drawing.Point(5, 19);
            this.listBoxRequiredState.Name = "listBoxRequiredState";
            this.listBoxRequiredState.Size = new System.Drawing.Size(197, 56);
            this.listBoxRequiredState.TabIndex = 0;
            this.listBoxRequiredState.SelectedValueChanged += new System.EventHandler(this.listBoxRequiredState_SelectedValueChanged);
            // 
            // listBoxTeilaufloesung
            // 
            this.errorProvider.SetError(this.listBoxTeilaufloesung, "Auswahl fehlt");
            this.listBoxTeilaufloesung.FormattingEnabled = true;
            this.listBoxTeilaufloesung.HorizontalScrollbar = true;
            this.listBoxTeilaufloesung.Location = new System.Drawing.Point(5, 19);
            this.listBoxTeilaufloesung.Name = "listBoxTeilaufloesung";
            this.listBoxTeilaufloesung.Size = new System.Drawing.Size(168, 56);
            this.listBoxTeilaufloesung.TabIndex = 0;
            this.listBoxTeilaufloesung.SelectedValueChanged += new System.EventHandler(this.listBoxTeilaufloesung_SelectedValueChanged);
            // 
            // listBoxVerwendungsrichtung
            // 
            this.errorProvider.SetError(this.listBoxVerwendungsrichtung, "Auswahl fehlt");
            this.listBoxVerwendungsrichtung.FormattingEnabled = true;
            this.listBoxVerwendungsrichtung.HorizontalScrollbar = true;
            this.listBoxVerwendungsrichtung.Location = new System.Drawing.Point(5, 19);
            this.listBoxVerwendungsrichtung.Name = "listBoxVerwendungsrichtung";
            this.listBoxVerwendungsrichtung.Size = new System.Drawing.Size(168, 56);
            this.listBoxVerwendungsrichtung.TabIndex = 0;
            this.listBoxVerwendungsrichtung.SelectedValueChanged += new System.EventHandler(this.listBoxVerwendungsrichtung_SelectedValueChanged);
            // 
            // listBoxGleisfreimeldung
            // 
            this.errorProvider.SetError(this.listBoxGleisfreimeldung, "Auswahl fehlt");
            this.listBoxGleisfreimeldung.FormattingEnabled = true;
            this.listBoxGleisfreimeldung.HorizontalScrollbar = true;
            this.listBoxGleisfreimeldung.Location = new System.Drawing.Point(5, 19);
            this.listBoxGleisfreimeldung.Name = "listBoxGleisfreimeldung";
            this.listBoxGleisfreimeldung.Size = new System.Drawing.Size(197, 56);
            this.listBoxGleisfreimeldung.TabIndex = 0;
            this.listBoxGleisfreimeldung.SelectedValueChanged += new System.EventHandler(this.listBoxGleisfreimeldung_SelectedValueChanged);
            // 
            // listBoxKontakt
            // 
            this.errorProvider.SetError(this.listBoxKontakt, "Auswahl fehlt");
            this.listBoxKontakt.FormattingEnabled = true;
            this.listBoxKontakt.HorizontalScrollbar = true;
            this.listBoxKontakt.Location = new System.Drawing.Point(5, 19);
            this.listBoxKontakt.Name = "listBoxKontakt";
            this.listBoxKontakt.Size = new System.Drawing.Size(197, 56);
            this.listBoxKontakt.TabIndex = 0;
            this.listBoxKontakt.SelectedValueChanged += new System.EventHandler(this.listBoxKontakt_SelectedValueChanged);
            // 
            // textBoxFahrwegPosition
            // 
            this.errorProvider.SetError(this.textBoxFahrwegPosition, "Eingabewert fehlt");
            this.textBoxFahrwegPosition.Location = new System.Drawing.Point(6, 20);
            this.textBoxFahrwegPosition.Name = "textBoxFahrwegPosition";
            this.textBoxFahrwegPosition.Size = new System.Drawing.Size(59, 20);
            this.textBoxFahrwegPosition.TabIndex = 0;
            this.textBoxFahrwegPosition.TextChanged += new System.EventHandler(this.textBoxFahrwegPosition_TextChanged);
            this.textBoxFahrwegPosition.Validating += new System.ComponentModel.CancelEventHandler(this.ValidatingZahlenfelder);
            // 
            // listBoxFahrwegElement
            // 
            this.errorProvider.SetError(this.listBoxFahrwegElement, "Auswahl fehlt");
            this.listBoxFahrwegElement.FormattingEnabled = true;
            this.listBoxFahrwegElement.HorizontalScrollbar = true;
            this.listBoxFahrwegElement.Location = new System.Drawing.Point(5, 19);
            this.listBoxFahrwegElement.Name = "listBoxFahrwegElement";
            this.listBoxFahrwegElement.Size = new System.Drawing.Size(168, 56);
            this.listBoxFahrwegElement.TabIndex = 0;
            this.listBoxFahrwegElement.SelectedValueChanged += new System.EventHandler(this.listBoxFahrwegElement_SelectedValueChanged);
            // 
            // listBoxSignalgruppe
            // 
            this.errorProvider.SetError(this.listBoxSignalgruppe, "Auswahl fehlt");
            this.listBoxSignalgruppe.FormattingEnabled = true;
            this.listBoxSignalgruppe.HorizontalScrollbar = true;
            this.listBoxSignalgruppe.Location = new System.Drawing.Point(6, 18);
            this.listBoxSignalgruppe.Name = "listBoxSignalgruppe";
            this.listBoxSignalgruppe.Size = new System.Drawing.Size(190, 43);
            this.listBoxSignalgruppe.TabIndex = 0;
            this.listBoxSignalgruppe.SelectedValueChanged += new System.EventHandler(this.listBoxSignalgruppe_SelectedValueChanged);
            // 
            // textBoxkmhFahrtbegriff
            // 
            this.errorProvider.SetError(this.textBoxkmhFahrtbegriff, "Eingabewert fehlt");
            this.textBoxkmhFahrtbegriff.Location = new System.Drawing.Point(6, 19);
            this.textBoxkmhFahrtbegriff.Name = "textBoxkmhFahrtbegriff";
            this.textBoxkmhFahrtbegriff.Size = new System.Drawing.Size(48, 20);
            this.textBoxkmhFahrtbegriff.TabIndex = 1;
            this.textBoxkmhFahrtbegriff.TextChanged += new System.EventHandler(this.textBoxkmhFahrtbegriff_TextChanged);
            this.textBoxkmhFahrtbegriff.Validating += new System.ComponentModel.CancelEventHandler(this.ValidatingZahlenfelder);
            // 
            // textBoxkmhHaltbegriff
            // 
            this.errorProvider.SetError(this.textBoxkmhHaltbegriff, "Eingabewert fehlt");
            this.textBoxkmhHaltbegriff.Location = new System.Drawing.Point(6, 19);
            this.textBoxkmhHaltbegriff.Name = "textBoxkmhHaltbegriff";
            this.textBoxkmhHaltbegriff.Size = new System.Drawing.Size(48, 20);
            this.textBoxkmhHaltbegriff.TabIndex = 1;
            this.textBoxkmhHaltbegriff.TextChanged += new System.EventHandler(this.textBoxkmhHaltbegriff_TextChanged);
            this.textBoxkmhHaltbegriff.Validating += new System.ComponentModel.CancelEventHandler(this.ValidatingZahlenfelder);
            // 
            // textBoxKmh
            // 
            this.errorProvider.SetError(this.textBoxKmh, "Eingabewert fehlt");
            this.textBoxKmh.Location = new System.Drawing.Point(6, 19);
            this.textBoxKmh.Name = "textBoxKmh";
            this.textBoxKmh.Size = new System.Drawing.Size(59, 20);
            this.textBoxKmh.TabIndex = 1;
            this.textBoxKmh.TextChanged += new System.EventHandler(this.textBoxKmh_TextChanged);
            this.textBoxKmh.Validating += new System.ComponentModel.CancelEventHandler(this.ValidatingZahlenfelder);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.BackColor = System.Drawing.SystemColors.Control;
            this.buttonCancel.Location = new System.Drawing.Point(622, 55);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(94, 23);
            this.buttonCancel.TabIndex = 24;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = false;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonApply
            // 
            this.buttonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonApply.BackColor = System.Drawing.SystemColors.Control;
            this.buttonApply.Enabled = false;
            this.buttonApply.Location = new System.Drawing.Point(622, 15);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(94, 23);
            this.buttonApply.TabIndex = 23;
            this.buttonApply.Text = "Übernehmen";
            this.buttonApply.UseVisualStyleBackColor = false;
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // groupBoxRequiredState
            // 
            this.groupBoxRequiredState.Controls.Add(this.linkLabelRequiredState);
            this.groupBoxRequiredState.Controls.Add(this.listBoxRequiredState);
            this.groupBoxRequiredState.Location = new System.Drawing.Point(279, 3);
            this.groupBoxRequiredState.Name = "groupBoxRequiredState";
            this.groupBoxRequiredState.Size = new System.Drawing.Size(270, 81);
            this.groupBoxRequiredState.TabIndex = 25;
            this.groupBoxRequiredState.TabStop = false;
            this.groupBoxRequiredState.Text = "benötigter Zustand";
            // 
            // linkLabelRequiredState
            // 
            this.linkLabelRequiredState.AutoSize = true;
            this.linkLabelRequiredState.Location = new System.Drawing.Point(219, 40);
            this.linkLabelRequiredState.Name = "linkLabelRequiredState";
            this.linkLabelRequiredState.Size = new System.Drawing.Size(46, 13);
            this.linkLabelRequiredState.TabIndex = 1;
            this.linkLabelRequiredState.TabStop = true;
            this.linkLabelRequiredState.Text = "Zustand";
            this.linkLabelRequiredState.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelRequiredState_LinkClicked);
            // 
            // groupBoxTeilaufloesung
            // 
            this.groupBoxTeilaufloesung.Controls.Add(this.buttonGoto4);
            this.groupBoxTeilaufloesung.Controls.Add(this.linkLabelTeilaufloesung);
            this.groupBoxTeilaufloesung.Controls.Add(this.listBoxTeilaufloesung);
            this.groupBoxTeilaufloesung.Location = new System.Drawing.Point(3, 90);
            this.groupBoxTeilaufloesung.Name = "groupBoxTeilaufloesung";
            this.groupBoxTeilaufloesung.Size = new System.Drawing.Size(270, 81);
            this.groupBoxTeilaufloesung.TabIndex = 28;
            this.groupBoxTeilaufloesung.TabStop = false;
            this.groupBoxTeilaufloesung.Text = "Teilauflösung";
            // 
            // buttonGoto4
            // 
            this.buttonGoto4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonGoto4.BackColor = System.Drawing.SystemColors.Control;
            this.buttonGoto4.BackgroundImage = global::ESTWSpurplanEditor.Properties.Resources.GoLtrHS;
            this.buttonGoto4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonGoto4.Location = new System.Drawing.Point(211, 17);
            this.buttonGoto4.Name = "buttonGoto4";
            this.buttonGoto4.Size = new System.Drawing.Size(25, 20);
            this.buttonGoto4.TabIndex = 4;
            this.buttonGoto4.UseVisualStyleBackColor = false;
            this.buttonGoto4.EnabledChanged += new System.EventHandler(this.buttonGoto4_EnabledChanged);
            this.buttonGoto4.Click += new System.EventHandler(this.buttonGoto4_Click);
            // 
            // linkLabelTeilaufloesung
            // 
            this.linkLabelTeilaufloesung.AutoSize = true;
            this.linkLabelTeilaufloesung.Location = new System.Drawing.Point(198, 40);
            this.linkLabelTeilaufloesung.Name = "linkLabelTeilaufloesung";
            this.linkLabelTeilaufloesung.Size = new System.Drawing.Size(60, 13);
            this.linkLabelTeilaufloesung.TabIndex = 1;
            this.linkLabelTeilaufloesung.TabStop = true;
            this.linkLabelTeilaufloesung.Text = "Aufloesung";
            this.linkLabelTeilaufloesung.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelTeilaufloesung_LinkClicked);
            // 
            // groupBoxVerwendungsrichtung
            // 
            this.groupBoxVerwendungsrichtung.Controls.Add(this.linkLabelVerwendungsrichtung);
            this.groupBoxVerwendungsrichtung.Controls.Add(this.listBoxVerwendungsrichtung);
            this.groupBoxVerwendungsrichtung.Location = new System.Drawing.Point(3, 177);
            this.groupBoxVerwendungsrichtung.Name = "groupBoxVerwendungsrichtung";
            this.groupBoxVerwendungsrichtung.Size = new System.Drawing.Size(270, 81);
            this.groupBoxVerwendungsrichtung.TabIndex = 29;
            this.groupBoxVerwendungsrichtung.TabStop = false;
            this.groupBoxVerwendungsrichtung.Text = "Verwendungsrichtung";
            // 
            // linkLabelVerwendungsrichtung
            // 
            this.linkLabelVerwendungsrichtung.AutoSize = true;
            this.linkLabelVerwendungsrichtung.Location = new System.Drawing.Point(198, 40);
            this.linkLabelVerwendungsrichtung.Name = "linkLabelVerwendungsrichtung";
            this.linkLabelVerwendungsrichtung.Size = new System.Drawing.Size(67, 13);
            this.linkLabelVerwendungsrichtung.TabIndex = 1;
            this.linkLabelVerwendungsrichtung.TabStop = true;
            this.linkLabelVerwendungsrichtung.Text = "Verwendung";
            this.linkLabelVerwendungsrichtung.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelVerwendungsrichtung_LinkClicked);
            // 
            // groupBoxGleisfreimeldung
            // 
            this.groupBoxGleisfreimeldung.Controls.Add(this.buttonGoto2);
            this.groupBoxGleisfreimeldung.Controls.Add(this.linkLabelGleisfreimeldung);
            this.groupBoxGleisfreimeldung.Controls.Add(this.listBoxGleisfreimeldung);
            this.groupBoxGleisfreimeldung.Location = new System.Drawing.Point(279, 90);
            this.groupBoxGleisfreimeldung.Name = "groupBoxGleisfreimeldung";
            this.groupBoxGleisfreimeldung.Size = new System.Drawing.Size(270, 81);
            this.groupBoxGleisfreimeldung.TabIndex = 30;
            this.groupBoxGleisfreimeldung.TabStop = false;
            this.groupBoxGleisfreimeldung.Text = "Gleisfreimeldung";
            // 
            // buttonGoto2
            // 
            this.buttonGoto2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonGoto2.BackColor = System.Drawing.SystemColors.Control;
            this.buttonGoto2.BackgroundImage = global::ESTWSpurplanEditor.Properties.Resources.GoLtrHS;
            this.buttonGoto2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonGoto2.Location = new System.Drawing.Point(222, 17);
            this.buttonGoto2.Name = "buttonGoto2";
            this.buttonGoto2.Size = new System.Drawing.Size(25, 20);
            this.buttonGoto2.TabIndex = 4;
            this.buttonGoto2.UseVisualStyleBackColor = false;
            this.buttonGoto2.EnabledChanged += new System.EventHandler(this.buttonGoto2_EnabledChanged);
            this.buttonGoto2.Click += new System.EventHandler(this.buttonGoto2_Click);
            // 
            // linkLabelGleisfreimeldung
            // 
            this.linkLabelGleisfreimeldung.AutoSize = true;
            this.linkLabelGleisfreimeldung.Location = new System.Drawing.Point(219, 40);
            this.linkLabelGleisfreimeldung.Name = "linkLabelGleisfreimeldung";
            this.linkLabelGleisfreimeldung.Size = new System.Drawing.Size(30, 13);
            this.linkLabelGleisfreimeldung.TabIndex = 1;
            this.linkLabelGleisfreimeldung.TabStop = true;
            this.linkLabelGleisfreimeldung.Text = "GFM";
            this.linkLabelGleisfreimeldung.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelGleisfreimeldung_LinkClicked);
            // 
            // groupBoxKontakt
            // 
            this.groupBoxKontakt.Controls.Add(this.buttonGoto3);
            this.groupBoxKontakt.Controls.Add(this.linkLabelKontakt);
            this.groupBoxKontakt.Controls.Add(this.listBoxKontakt);
            this.groupBoxKontakt.Location = new System.Drawing.Point(279, 177);
            this.groupBoxKontakt.Name = "groupBoxKontakt";
            this.groupBoxKontakt.Size = new System.Drawing.Size(270, 81);
            this.groupBoxKontakt.TabIndex = 31;
            this.groupBoxKontakt.TabStop = false;
            this.groupBoxKontakt.Text = "Kontakt";
            // 
            // buttonGoto3
            // 
            this.buttonGoto3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonGoto3.BackColor = System.Drawing.SystemColors.Control;
            this.buttonGoto3.BackgroundImage = global::ESTWSpurplanEditor.Properties.Resources.GoLtrHS;
            this.buttonGoto3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonGoto3.Location = new System.Drawing.Point(222, 17);
            this.buttonGoto3.Name = "buttonGoto3";
            this.buttonGoto3.Size = new System.Drawing.Size(25, 20);
            this.buttonGoto3.TabIndex = 5;
            this.buttonGoto3.UseVisualStyleBackColor = false;
            this.buttonGoto3.EnabledChanged += new System.EventHandler(this.buttonGoto3_EnabledChanged);
            this.buttonGoto3.Click += new System.EventHandler(this.buttonGoto3_Click);
            // 
            // linkLabelKontakt
            // 
            this.linkLabelKontakt.AutoSize = true;
            this.linkLabelKontakt.Location = new System.Drawing.Point(219, 40);
            this.linkLabelKontakt.Name = "linkLabelKontakt";
            this.linkLabelKontakt.Size = new System.Drawing.Size(44, 13);
            this.linkLabelKontakt.TabIndex = 1;
            this.linkLabelKontakt.TabStop = true;
            this.linkLabelKontakt.Text = "Kontakt";
            this.linkLabelKontakt.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelKontakt_LinkClicked);
            // 
            // groupBoxFahrwegPosition
            // 
            this.groupBoxFahrwegPosition.Controls.Add(this.linkLabelFahrwegPosition);
            this.groupBoxFahrwegPosition.Controls.Add(this.textBoxFahrwegPosition);
            this.groupBoxFahrwegPosition.Location = new System.Drawing.Point(555, 90);
            this.groupBoxFahrwegPosition.Name = "groupBoxFahrwegPosition";
            this.groupBoxFahrwegPosition.Size = new System.Drawing.Size(158, 50);
            this.groupBoxFahrwegPosition.TabIndex = 32;
            this.groupBoxFahrwegPosition.TabStop = false;
            this.groupBoxFahrwegPosition.Text = "Fahrweg Position";
            // 
            // linkLabelFahrwegPosition
            // 
            this.linkLabelFahrwegPosition.AutoSize = true;
            this.linkLabelFahrwegPosition.Location = new System.Drawing.Point(99, 23);
            this.linkLabelFahrwegPosition.Name = "linkLabelFahrwegPosition";
            this.linkLabelFahrwegPosition.Size = new System.Drawing.Size(44, 13);
            this.linkLabelFahrwegPosition.TabIndex = 1;
            this.linkLabelFahrwegPosition.TabStop = true;
            this.linkLabelFahrwegPosition.Text = "Position";
            this.linkLabelFahrwegPosition.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelFahrwegPosition_LinkClicked);
            // 
            // groupBoxFlags
            // 
            this.groupBoxFlags.Controls.Add(this.checkBoxHaltpruefung);
            this.groupBoxFlags.Controls.Add(this.linkLabelHaltpruefung);
            this.groupBoxFlags.Controls.Add(this.checkBoxHaltabschnitt);
            this.groupBoxFlags.Controls.Add(this.linkLabelHaltabschnitt);
            this.groupBoxFlags.Controls.Add(this.checkBoxBremsabschnitt);
            this.groupBoxFlags.Controls.Add(this.linkLabelBremsabschnitt);
            this.groupBoxFlags.Controls.Add(this.checkBoxHaltfallverhinderung);
            this.groupBoxFlags.Controls.Add(this.linkLabelHaltfallverhinderung);
            this.groupBoxFlags.Location = new System.Drawing.Point(3, 265);
            this.groupBoxFlags.Name = "groupBoxFlags";
            this.groupBoxFlags.Size = new System.Drawing.Size(270, 117);
            this.groupBoxFlags.TabIndex = 33;
            this.groupBoxFlags.TabStop = false;
            this.groupBoxFlags.Text = "Benötigt mit/als";
            // 
            // checkBoxHaltpruefung
            // 
            this.checkBoxHaltpruefung.AutoSize = true;
            this.checkBoxHaltpruefung.Location = new System.Drawing.Point(6, 88);
            this.checkBoxHaltpruefung.Name = "checkBoxHaltpruefung";
            this.checkBoxHaltpruefung.Size = new System.Drawing.Size(81, 17);
            this.checkBoxHaltpruefung.TabIndex = 11;
            this.checkBoxHaltpruefung.Text = "Haltprüfung";
            this.checkBoxHaltpruefung.UseVisualStyleBackColor = true;
            this.checkBoxHaltpruefung.CheckedChanged += new System.EventHandler(this.checkBoxHaltpruefung_CheckedChanged);
            // 
            // linkLabelHaltpruefung
            // 
            this.linkLabelHaltpruefung.AutoSize = true;
            this.linkLabelHaltpruefung.Location = new System.Drawing.Point(161, 89);
            this.linkLabelHaltpruefung.Name = "linkLabelHaltpruefung";
            this.linkLabelHaltpruefung.Size = new System.Drawing.Size(68, 13);
            this.linkLabelHaltpruefung.TabIndex = 10;
            this.linkLabelHaltpruefung.TabStop = true;
            this.linkLabelHaltpruefung.Text = "Haltpruefung";
            this.linkLabelHaltpruefung.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelHaltpruefung_LinkClicked);
            // 
            // checkBoxHaltabschnitt
            // 
            this.checkBoxHaltabschnitt.AutoSize = true;
            this.checkBoxHaltabschnitt.Location = new System.Drawing.Point(6, 65);
            this.checkBoxHaltabschnitt.Name = "checkBoxHaltabschnitt";
            this.checkBoxHaltabschnitt.Size = new System.Drawing.Size(88, 17);
            this.checkBoxHaltabschnitt.TabIndex = 9;
            this.checkBoxHaltabschnitt.Text = "Haltabschnitt";
            this.checkBoxHaltabschnitt.UseVisualStyleBackColor = true;
            this.checkBoxHaltabschnitt.CheckedChanged += new System.EventHandler(this.checkBoxHaltabschnitt_CheckedChanged);
            // 
            // linkLabelHaltabschnitt
            // 
            this.linkLabelHaltabschnitt.AutoSize = true;
            this.linkLabelHaltabschnitt.Location = new System.Drawing.Point(161, 66);
            this.linkLabelHaltabschnitt.Name = "linkLabelHaltabschnitt";
            this.linkLabelHaltabschnitt.Size = new System.Drawing.Size(69, 13);
            this.linkLabelHaltabschnitt.TabIndex = 8;
            this.linkLabelHaltabschnitt.TabStop = true;
            this.linkLabelHaltabschnitt.Text = "Haltabschnitt";
            this.linkLabelHaltabschnitt.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelHaltabschnitt_LinkClicked);
            // 
            // checkBoxBremsabschnitt
            // 
            this.checkBoxBremsabschnitt.AutoSize = true;
            this.checkBoxBremsabschnitt.Location = new System.Drawing.Point(6, 42);
            this.checkBoxBremsabschnitt.Name = "checkBoxBremsabschnitt";
            this.checkBoxBremsabschnitt.Size = new System.Drawing.Size(98, 17);
            this.checkBoxBremsabschnitt.TabIndex = 7;
            this.checkBoxBremsabschnitt.Text = "Bremsabschnitt";
            this.checkBoxBremsabschnitt.UseVisualStyleBackColor = true;
            this.checkBoxBremsabschnitt.CheckedChanged += new System.EventHandler(this.checkBoxBremsabschnitt_CheckedChanged);
            // 
            // linkLabelBremsabschnitt
            // 
            this.linkLabelBremsabschnitt.AutoSize = true;
            this.linkLabelBremsabschnitt.Location = new System.Drawing.Point(161, 43);
            this.linkLabelBremsabschnitt.Name = "linkLabelBremsabschnitt";
            this.linkLabelBremsabschnitt.Size = new System.Drawing.Size(79, 13);
            this.linkLabelBremsabschnitt.TabIndex = 6;
            this.linkLabelBremsabschnitt.TabStop = true;
            this.linkLabelBremsabschnitt.Text = "Bremsabschnitt";
            this.linkLabelBremsabschnitt.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelBremsabschnitt_LinkClicked);
            // 
            // checkBoxHaltfallverhinderung
            // 
            this.checkBoxHaltfallverhinderung.AutoSize = true;
            this.checkBoxHaltfallverhinderung.Location = new System.Drawing.Point(6, 19);
            this.checkBoxHaltfallverhinderung.Name = "checkBoxHaltfallverhinderung";
            this.checkBoxHaltfallverhinderung.Size = new System.Drawing.Size(120, 17);
            this.checkBoxHaltfallverhinderung.TabIndex = 5;
            this.checkBoxHaltfallverhinderung.Text = "Haltfallverhinderung";
            this.checkBoxHaltfallverhinderung.UseVisualStyleBackColor = true;
            this.checkBoxHaltfallverhinderung.CheckedChanged += new System.EventHandler(this.checkBoxHaltfallverhinderung_CheckedChanged);
            // 
            // linkLabelHaltfallverhinderung
            // 
            this.linkLabelHaltfallverhinderung.AutoSize = true;
            this.linkLabelHaltfallverhinderung.Location = new System.Drawing.Point(161, 20);
            this.linkLabelHaltfallverhinderung.Name = "linkLabelHaltfallverhinderung";
            this.linkLabelHaltfallverhinderung.Size = new System.Drawing.Size(101, 13);
            this.linkLabelHaltfallverhinderung.TabIndex = 4;
            this.linkLabelHaltfallverhinderung.TabStop = true;
            this.linkLabelHaltfallverhinderung.Text = "Haltfallverhinderung";
            this.linkLabelHaltfallverhinderung.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelHaltfallverhinderung_LinkClicked);
            // 
            // groupBoxFahrwegElement
            // 
            this.groupBoxFahrwegElement.Controls.Add(this.buttonGoto);
            this.groupBoxFahrwegElement.Controls.Add(this.panelDrop);
            this.groupBoxFahrwegElement.Controls.Add(this.linkLabelFahrwegElement);
            this.groupBoxFahrwegElement.Controls.Add(this.listBoxFahrwegElement);
            this.groupBoxFahrwegElement.Location = new System.Drawing.Point(3, 3);
            this.groupBoxFahrwegElement.Name = "groupBoxFahrwegElement";
            this.groupBoxFahrwegElement.Size = new System.Drawing.Size(270, 81);
            this.groupBoxFahrwegElement.TabIndex = 34;
            this.groupBoxFahrwegElement.TabStop = false;
            this.groupBoxFahrwegElement.Text = "Fahrweg Element";
            // 
            // buttonGoto
            // 
            this.buttonGoto.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonGoto.BackColor = System.Drawing.SystemColors.Control;
            this.buttonGoto.BackgroundImage = global::ESTWSpurplanEditor.Properties.Resources.GoLtrHS;
            this.buttonGoto.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonGoto.Location = new System.Drawing.Point(211, 56);
            this.buttonGoto.Name = "buttonGoto";
            this.buttonGoto.Size = new System.Drawing.Size(25, 20);
            this.buttonGoto.TabIndex = 3;
            this.buttonGoto.UseVisualStyleBackColor = false;
            this.buttonGoto.EnabledChanged += new System.EventHandler(this.buttonGoto_EnabledChanged);
            this.buttonGoto.Click += new System.EventHandler(this.buttonGoto_Click);
            // 
            // panelDrop
            // 
            this.panelDrop.AllowDrop = true;
            this.panelDrop.BackColor = System.Drawing.SystemColors.Control;
            this.panelDrop.Controls.Add(this.labelDrop);
            this.panelDrop.Location = new System.Drawing.Point(184, 16);
            this.panelDrop.Name = "panelDrop";
            this.panelDrop.Size = new System.Drawing.Size(77, 18);
            this.panelDrop.TabIndex = 2;
            // 
            // labelDrop
            // 
            this.labelDrop.AllowDrop = true;
            this.labelDrop.AutoSize = true;
            this.labelDrop.ForeColor = System.Drawing.Color.DarkOrange;
            this.labelDrop.Location = new System.Drawing.Point(5, 3);
            this.labelDrop.Name = "labelDrop";
            this.labelDrop.Size = new System.Drawing.Size(68, 13);
            this.labelDrop.TabIndex = 0;
            this.labelDrop.Text = "Drop  Fläche";
            this.toolTip.SetToolTip(this.labelDrop, "Um ein anderes Fahrwegelement auszuwählen, ziehen sie dieses von links auf die Dro" +
        "pfläche");
            this.labelDrop.DragDrop += new System.Windows.Forms.DragEventHandler(this.labelDrop_DragDrop);
            this.labelDrop.DragOver += new System.Windows.Forms.DragEventHandler(this.labelDrop_DragOver);
            // 
            // linkLabelFahrwegElement
            // 
            this.linkLabelFahrwegElement.AutoSize = true;
            this.linkLabelFahrwegElement.Location = new System.Drawing.Point(198, 40);
            this.linkLabelFahrwegElement.Name = "linkLabelFahrwegElement";
            this.linkLabelFahrwegElement.Size = new System.Drawing.Size(65, 13);
            this.linkLabelFahrwegElement.TabIndex = 1;
            this.linkLabelFahrwegElement.TabStop = true;
            this.linkLabelFahrwegElement.Text = "FW Element";
            this.linkLabelFahrwegElement.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelFahrwegElement_LinkClicked);
            // 
            // toolTip
            // 
            this.toolTip.AutoPopDelay = 10000;
            this.toolTip.InitialDelay = 500;
            this.toolTip.IsBalloon = true;
            this.toolTip.ReshowDelay = 100;
            this.toolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTip.ToolTipTitle = "Anderes Fahrwegelement auswählen";
            // 
            // groupBoxLokGeschwindigkeitSenden
            // 
            this.groupBoxLokGeschwindigkeitSenden.Controls.Add(this.linkLabelkmhUnabhaengig);
            this.groupBoxLokGeschwindigkeitSenden.Controls.Add(this.checkBoxSignalbegriffUnabhaengigKmhSenden);
            this.groupBoxLokGeschwindigkeitSenden.Controls.Add(this.groupBoxKmhHaltbegriff);
            this.groupBoxLokGeschwindigkeitSenden.Controls.Add(this.groupBoxKmhFahrtbegriff);
            this.groupBoxLokGeschwindigkeitSenden.Controls.Add(this.groupBoxSignalgruppe);
            this.groupBoxLokGeschwindigkeitSenden.Location = new System.Drawing.Point(279, 265);
            this.groupBoxLokGeschwindigkeitSenden.Name = "groupBoxLokGeschwindigkeitSenden";
            this.groupBoxLokGeschwindigkeitSenden.Size = new System.Drawing.Size(447, 117);
            this.groupBoxLokGeschwindigkeitSenden.TabIndex = 35;
            this.groupBoxLokGeschwindigkeitSenden.TabStop = false;
            this.groupBoxLokGeschwindigkeitSenden.Text = "LOK Geschwindigkeit senden (optional)";
            this.groupBoxLokGeschwindigkeitSenden.Visible = false;
            // 
            // linkLabelkmhUnabhaengig
            // 
            this.linkLabelkmhUnabhaengig.AutoSize = true;
            this.linkLabelkmhUnabhaengig.Location = new System.Drawing.Point(221, 23);
            this.linkLabelkmhUnabhaengig.Name = "linkLabelkmhUnabhaengig";
            this.linkLabelkmhUnabhaengig.Size = new System.Drawing.Size(32, 13);
            this.linkLabelkmhUnabhaengig.TabIndex = 9;
            this.linkLabelkmhUnabhaengig.TabStop = true;
            this.linkLabelkmhUnabhaengig.Text = "km/h";
            this.linkLabelkmhUnabhaengig.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelkmhUnabhaengig_LinkClicked);
            // 
            // checkBoxSignalbegriffUnabhaengigKmhSenden
            // 
            this.checkBoxSignalbegriffUnabhaengigKmhSenden.AutoSize = true;
            this.checkBoxSignalbegriffUnabhaengigKmhSenden.Location = new System.Drawing.Point(6, 19);
            this.checkBoxSignalbegriffUnabhaengigKmhSenden.Name = "checkBoxSignalbegriffUnabhaengigKmhSenden";
            this.checkBoxSignalbegriffUnabhaengigKmhSenden.Size = new System.Drawing.Size(209, 17);
            this.checkBoxSignalbegriffUnabhaengigKmhSenden.TabIndex = 8;
            this.checkBoxSignalbegriffUnabhaengigKmhSenden.Text = "Signalbegriff unabhängig km/h senden";
            this.checkBoxSignalbegriffUnabhaengigKmhSenden.UseVisualStyleBackColor = true;
            this.checkBoxSignalbegriffUnabhaengigKmhSenden.CheckedChanged += new System.EventHandler(this.checkBoxSignalbegriffUnabhaengigKmhSenden_CheckedChanged);
            // 
            // groupBoxKmhHaltbegriff
            // 
            this.groupBoxKmhHaltbegriff.Controls.Add(this.linkLabelKmhHaltbegriff);
            this.groupBoxKmhHaltbegriff.Controls.Add(this.textBoxkmhHaltbegriff);
            this.groupBoxKmhHaltbegriff.Location = new System.Drawing.Point(282, 8);
            this.groupBoxKmhHaltbegriff.Name = "groupBoxKmhHaltbegriff";
            this.groupBoxKmhHaltbegriff.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.groupBoxKmhHaltbegriff.Size = new System.Drawing.Size(155, 51);
            this.groupBoxKmhHaltbegriff.TabIndex = 7;
            this.groupBoxKmhHaltbegriff.TabStop = false;
            this.groupBoxKmhHaltbegriff.Text = "Km/h bei Haltbegriff";
            // 
            // linkLabelKmhHaltbegriff
            // 
            this.linkLabelKmhHaltbegriff.AutoSize = true;
            this.linkLabelKmhHaltbegriff.Location = new System.Drawing.Point(79, 22);
            this.linkLabelKmhHaltbegriff.Name = "linkLabelKmhHaltbegriff";
            this.linkLabelKmhHaltbegriff.Size = new System.Drawing.Size(55, 13);
            this.linkLabelKmhHaltbegriff.TabIndex = 2;
            this.linkLabelKmhHaltbegriff.TabStop = true;
            this.linkLabelKmhHaltbegriff.Text = "Km/h Halt";
            this.linkLabelKmhHaltbegriff.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelKmhHaltbegriff_LinkClicked);
            // 
            // groupBoxKmhFahrtbegriff
            // 
            this.groupBoxKmhFahrtbegriff.Controls.Add(this.linkLabelKmhFahrtbegriff);
            this.groupBoxKmhFahrtbegriff.Controls.Add(this.textBoxkmhFahrtbegriff);
            this.groupBoxKmhFahrtbegriff.Location = new System.Drawing.Point(282, 60);
            this.groupBoxKmhFahrtbegriff.Name = "groupBoxKmhFahrtbegriff";
            this.groupBoxKmhFahrtbegriff.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.groupBoxKmhFahrtbegriff.Size = new System.Drawing.Size(155, 51);
            this.groupBoxKmhFahrtbegriff.TabIndex = 6;
            this.groupBoxKmhFahrtbegriff.TabStop = false;
            this.groupBoxKmhFahrtbegriff.Text = "Km/h bei Fahrtbegriff";
            // 
            // linkLabelKmhFahrtbegriff
            // 
            this.linkLabelKmhFahrtbegriff.AutoSize = true;
            this.linkLabelKmhFahrtbegriff.Location = new System.Drawing.Point(79, 22);
            this.linkLabelKmhFahrtbegriff.Name = "linkLabelKmhFahrtbegriff";
            this.linkLabelKmhFahrtbegriff.Size = new System.Drawing.Size(60, 13);
            this.linkLabelKmhFahrtbegriff.TabIndex = 2;
            this.linkLabelKmhFahrtbegriff.TabStop = true;
            this.linkLabelKmhFahrtbegriff.Text = "Km/h Fahrt";
            this.linkLabelKmhFahrtbegriff.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelKmhFahrtbegriff_LinkClicked);
            // 
            // groupBoxSignalgruppe
            // 
            this.groupBoxSignalgruppe.Controls.Add(this.buttonGoto5);
            this.groupBoxSignalgruppe.Controls.Add(this.linkLabelSignalgruppe);
            this.groupBoxSignalgruppe.Controls.Add(this.listBoxSignalgruppe);
            this.groupBoxSignalgruppe.Location = new System.Drawing.Point(6, 42);
            this.groupBoxSignalgruppe.Name = "groupBoxSignalgruppe";
            this.groupBoxSignalgruppe.Size = new System.Drawing.Size(264, 69);
            this.groupBoxSignalgruppe.TabIndex = 5;
            this.groupBoxSignalgruppe.TabStop = false;
            this.groupBoxSignalgruppe.Text = "Signalbegriff abhängig LOK km/h senden";
            // 
            // buttonGoto5
            // 
            this.buttonGoto5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonGoto5.BackColor = System.Drawing.SystemColors.Control;
            this.buttonGoto5.BackgroundImage = global::ESTWSpurplanEditor.Properties.Resources.GoLtrHS;
            this.buttonGoto5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonGoto5.Location = new System.Drawing.Point(216, 17);
            this.buttonGoto5.Name = "buttonGoto5";
            this.buttonGoto5.Size = new System.Drawing.Size(25, 20);
            this.buttonGoto5.TabIndex = 5;
            this.buttonGoto5.UseVisualStyleBackColor = false;
            this.buttonGoto5.EnabledChanged += new System.EventHandler(this.buttonGoto5_EnabledChanged);
            this.buttonGoto5.Click += new System.EventHandler(this.buttonGoto5_Click);
            // 
            // linkLabelSignalgruppe
            // 
            this.linkLabelSignalgruppe.AutoSize = true;
            this.linkLabelSignalgruppe.Location = new System.Drawing.Point(213, 44);
            this.linkLabelSignalgruppe.Name = "linkLabelSignalgruppe";
            this.linkLabelSignalgruppe.Size = new System.Drawing.Size(36, 13);
            this.linkLabelSignalgruppe.TabIndex = 1;
            this.linkLabelSignalgruppe.TabStop = true;
            this.linkLabelSignalgruppe.Text = "Signal";
            this.linkLabelSignalgruppe.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelSignalgruppe_LinkClicked);
            // 
            // groupBoxKmh
            // 
            this.groupBoxKmh.Controls.Add(this.linkLabelKmh);
            this.groupBoxKmh.Controls.Add(this.textBoxKmh);
            this.groupBoxKmh.Location = new System.Drawing.Point(555, 142);
            this.groupBoxKmh.Name = "groupBoxKmh";
            this.groupBoxKmh.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.groupBoxKmh.Size = new System.Drawing.Size(158, 51);
            this.groupBoxKmh.TabIndex = 36;
            this.groupBoxKmh.TabStop = false;
            this.groupBoxKmh.Text = "Km/h";
            this.groupBoxKmh.Visible = false;
            // 
            // linkLabelKmh
            // 
            this.linkLabelKmh.AutoSize = true;
            this.linkLabelKmh.Location = new System.Drawing.Point(100, 22);
            this.linkLabelKmh.Name = "linkLabelKmh";
            this.linkLabelKmh.Size = new System.Drawing.Size(33, 13);
            this.linkLabelKmh.TabIndex = 2;
            this.linkLabelKmh.TabStop = true;
            this.linkLabelKmh.Text = "Km/h";
            this.linkLabelKmh.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelKmh_LinkClicked);
            // 
            // groupBoxWeichenantrieb
            // 
            this.groupBoxWeichenantrieb.Controls.Add(this.radioButtonCD_B);
            this.groupBoxWeichenantrieb.Controls.Add(this.radioButtonAB_A);
            this.groupBoxWeichenantrieb.Controls.Add(this.linkLabelWeichenantrieb);
            this.groupBoxWeichenantrieb.Location = new System.Drawing.Point(555, 195);
            this.groupBoxWeichenantrieb.Name = "groupBoxWeichenantrieb";
            this.groupBoxWeichenantrieb.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.groupBoxWeichenantrieb.Size = new System.Drawing.Size(158, 63);
            this.groupBoxWeichenantrieb.TabIndex = 36;
            this.groupBoxWeichenantrieb.TabStop = false;
            this.groupBoxWeichenantrieb.Text = "Weichenantrieb";
            this.groupBoxWeichenantrieb.Visible = false;
            // 
            // radioButtonCD_B
            // 
            this.radioButtonCD_B.AutoSize = true;
            this.radioButtonCD_B.Location = new System.Drawing.Point(12, 40);
            this.radioButtonCD_B.Name = "radioButtonCD_B";
            this.radioButtonCD_B.Size = new System.Drawing.Size(53, 17);
            this.radioButtonCD_B.TabIndex = 3;
            this.radioButtonCD_B.TabStop = true;
            this.radioButtonCD_B.Text = "CD_B";
            this.radioButtonCD_B.UseVisualStyleBackColor = true;
            this.radioButtonCD_B.CheckedChanged += new System.EventHandler(this.radioButtonCD_B_CheckedChanged);
            // 
            // radioButtonAB_A
            // 
            this.radioButtonAB_A.AutoSize = true;
            this.radioButtonAB_A.Location = new System.Drawing.Point(12, 18);
            this.radioButtonAB_A.Name = "radioButtonAB_A";
            this.radioButtonAB_A.Size = new System.Drawing.Size(52, 17);
            this.radioButtonAB_A.TabIndex = 3;
            this.radioButtonAB_A.TabStop = true;
            this.radioButtonAB_A.Text = "AB_A";
            this.radioButtonAB_A.UseVisualStyleBackColor = true;
            this.radioButtonAB_A.CheckedChanged += new System.EventHandler(this.radioButtonAB_A_CheckedChanged);
            // 
            // linkLabelWeichenantrieb
            // 
            this.linkLabelWeichenantrieb.AutoSize = true;
            this.linkLabelWeichenantrieb.Location = new System.Drawing.Point(112, 22);
            this.linkLabelWeichenantrieb.Name = "linkLabelWeichenantrieb";
            this.linkLabelWeichenantrieb.Size = new System.Drawing.Size(40, 13);
            this.linkLabelWeichenantrieb.TabIndex = 2;
            this.linkLabelWeichenantrieb.TabStop = true;
            this.linkLabelWeichenantrieb.Text = "Antrieb";
            this.linkLabelWeichenantrieb.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelWeichenantrieb_LinkClicked);
            // 
            // groupBoxBUE
            // 
            this.groupBoxBUE.Controls.Add(this.groupBoxBUEGleis);
            this.groupBoxBUE.Controls.Add(this.checkBoxBUEEINFahrstr);
            this.groupBoxBUE.Controls.Add(this.groupBoxEinschaltungKontakt);
            this.groupBoxBUE.Controls.Add(this.groupBoxEinschaltungGFM);
            this.groupBoxBUE.Location = new System.Drawing.Point(4, 389);
            this.groupBoxBUE.Name = "groupBoxBUE";
            this.groupBoxBUE.Size = new System.Drawing.Size(722, 103);
            this.groupBoxBUE.TabIndex = 37;
            this.groupBoxBUE.TabStop = false;
            this.groupBoxBUE.Text = "Bahnübergang";
            this.groupBoxBUE.Visible = false;
            // 
            // groupBoxBUEGleis
            // 
            this.groupBoxBUEGleis.Controls.Add(this.linkLabelBUEGleis);
            this.groupBoxBUEGleis.Controls.Add(this.radioButtonBUEGleis2);
            this.groupBoxBUEGleis.Controls.Add(this.radioButtonBUEGleis1);
            this.groupBoxBUEGleis.Location = new System.Drawing.Point(557, 37);
            this.groupBoxBUEGleis.Name = "groupBoxBUEGleis";
            this.groupBoxBUEGleis.Size = new System.Drawing.Size(155, 60);
            this.groupBoxBUEGleis.TabIndex = 30;
            this.groupBoxBUEGleis.TabStop = false;
            this.groupBoxBUEGleis.Text = "BÜ Gleis";
            // 
            // linkLabelBUEGleis
            // 
            this.linkLabelBUEGleis.AutoSize = true;
            this.linkLabelBUEGleis.Location = new System.Drawing.Point(79, 26);
            this.linkLabelBUEGleis.Name = "linkLabelBUEGleis";
            this.linkLabelBUEGleis.Size = new System.Drawing.Size(48, 13);
            this.linkLabelBUEGleis.TabIndex = 2;
            this.linkLabelBUEGleis.TabStop = true;
            this.linkLabelBUEGleis.Text = "BÜ Gleis";
            this.linkLabelBUEGleis.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelBUEGleis_LinkClicked);
            // 
            // radioButtonBUEGleis2
            // 
            this.radioButtonBUEGleis2.AutoSize = true;
            this.radioButtonBUEGleis2.Location = new System.Drawing.Point(7, 37);
            this.radioButtonBUEGleis2.Name = "radioButtonBUEGleis2";
            this.radioButtonBUEGleis2.Size = new System.Drawing.Size(57, 17);
            this.radioButtonBUEGleis2.TabIndex = 0;
            this.radioButtonBUEGleis2.TabStop = true;
            this.radioButtonBUEGleis2.Text = "Gleis 2";
            this.radioButtonBUEGleis2.UseVisualStyleBackColor = true;
            this.radioButtonBUEGleis2.CheckedChanged += new System.EventHandler(this.radioButtonBUEGleis2_CheckedChanged);
            // 
            // radioButtonBUEGleis1
            // 
            this.radioButtonBUEGleis1.AutoSize = true;
            this.radioButtonBUEGleis1.Location = new System.Drawing.Point(7, 15);
            this.radioButtonBUEGleis1.Name = "radioButtonBUEGleis1";
            this.radioButtonBUEGleis1.Size = new System.Drawing.Size(57, 17);
            this.radioButtonBUEGleis1.TabIndex = 0;
            this.radioButtonBUEGleis1.TabStop = true;
            this.radioButtonBUEGleis1.Text = "Gleis 1";
            this.radioButtonBUEGleis1.UseVisualStyleBackColor = true;
            this.radioButtonBUEGleis1.CheckedChanged += new System.EventHandler(this.radioButtonBUEGleis1_CheckedChanged);
            // 
            // checkBoxBUEEINFahrstr
            // 
            this.checkBoxBUEEINFahrstr.AutoSize = true;
            this.checkBoxBUEEINFahrstr.Location = new System.Drawing.Point(556, 16);
            this.checkBoxBUEEINFahrstr.Name = "checkBoxBUEEINFahrstr";
            this.checkBoxBUEEINFahrstr.Size = new System.Drawing.Size(161, 17);
            this.checkBoxBUEEINFahrstr.TabIndex = 29;
            this.checkBoxBUEEINFahrstr.Text = "BÜ EIN mit Einstellen Fahrstr";
            this.checkBoxBUEEINFahrstr.UseVisualStyleBackColor = true;
            this.checkBoxBUEEINFahrstr.CheckedChanged += new System.EventHandler(this.checkBoxBUEEINFahrstr_CheckedChanged);
            // 
            // groupBoxEinschaltungKontakt
            // 
            this.groupBoxEinschaltungKontakt.Controls.Add(this.buttonKontaktEIN);
            this.groupBoxEinschaltungKontakt.Controls.Add(this.linkLabelKontaktEIN);
            this.groupBoxEinschaltungKontakt.Controls.Add(this.listBoxEinschaltungKontakt);
            this.groupBoxEinschaltungKontakt.Location = new System.Drawing.Point(276, 16);
            this.groupBoxEinschaltungKontakt.Name = "groupBoxEinschaltungKontakt";
            this.groupBoxEinschaltungKontakt.Size = new System.Drawing.Size(269, 81);
            this.groupBoxEinschaltungKontakt.TabIndex = 28;
            this.groupBoxEinschaltungKontakt.TabStop = false;
            this.groupBoxEinschaltungKontakt.Text = "BÜ EIN mit Belegung von Kontakt";
            // 
            // buttonKontaktEIN
            // 
            this.buttonKontaktEIN.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonKontaktEIN.BackColor = System.Drawing.SystemColors.Control;
            this.buttonKontaktEIN.BackgroundImage = global::ESTWSpurplanEditor.Properties.Resources.GoLtrHS;
            this.buttonKontaktEIN.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonKontaktEIN.Location = new System.Drawing.Point(221, 17);
            this.buttonKontaktEIN.Name = "buttonKontaktEIN";
            this.buttonKontaktEIN.Size = new System.Drawing.Size(25, 20);
            this.buttonKontaktEIN.TabIndex = 6;
            this.buttonKontaktEIN.UseVisualStyleBackColor = false;
            this.buttonKontaktEIN.EnabledChanged += new System.EventHandler(this.buttonKontaktEIN_EnabledChanged);
            this.buttonKontaktEIN.Click += new System.EventHandler(this.buttonKontaktEIN_Click);
            // 
            // linkLabelKontaktEIN
            // 
            this.linkLabelKontaktEIN.AutoSize = true;
            this.linkLabelKontaktEIN.Location = new System.Drawing.Point(195, 41);
            this.linkLabelKontaktEIN.Name = "linkLabelKontaktEIN";
            this.linkLabelKontaktEIN.Size = new System.Drawing.Size(65, 13);
            this.linkLabelKontaktEIN.TabIndex = 1;
            this.linkLabelKontaktEIN.TabStop = true;
            this.linkLabelKontaktEIN.Text = "Kontakt EIN";
            this.linkLabelKontaktEIN.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelKontaktEIN_LinkClicked);
            // 
            // listBoxEinschaltungKontakt
            // 
            this.listBoxEinschaltungKontakt.FormattingEnabled = true;
            this.listBoxEinschaltungKontakt.HorizontalScrollbar = true;
            this.listBoxEinschaltungKontakt.Location = new System.Drawing.Point(5, 19);
            this.listBoxEinschaltungKontakt.Name = "listBoxEinschaltungKontakt";
            this.listBoxEinschaltungKontakt.Size = new System.Drawing.Size(168, 56);
            this.listBoxEinschaltungKontakt.TabIndex = 0;
            this.listBoxEinschaltungKontakt.SelectedValueChanged += new System.EventHandler(this.listBoxEinschaltungKontakt_SelectedValueChanged);
            // 
            // groupBoxEinschaltungGFM
            // 
            this.groupBoxEinschaltungGFM.Controls.Add(this.buttonGFMEIN);
            this.groupBoxEinschaltungGFM.Controls.Add(this.linkLabelGFMEIN);
            this.groupBoxEinschaltungGFM.Controls.Add(this.listBoxEinschaltungGFM);
            this.groupBoxEinschaltungGFM.Location = new System.Drawing.Point(6, 16);
            this.groupBoxEinschaltungGFM.Name = "groupBoxEinschaltungGFM";
            this.groupBoxEinschaltungGFM.Size = new System.Drawing.Size(264, 81);
            this.groupBoxEinschaltungGFM.TabIndex = 27;
            this.groupBoxEinschaltungGFM.TabStop = false;
            this.groupBoxEinschaltungGFM.Text = "BÜ EIN mit Belegung von GFM";
            // 
            // buttonGFMEIN
            // 
            this.buttonGFMEIN.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonGFMEIN.BackColor = System.Drawing.SystemColors.Control;
            this.buttonGFMEIN.BackgroundImage = global::ESTWSpurplanEditor.Properties.Resources.GoLtrHS;
            this.buttonGFMEIN.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonGFMEIN.Location = new System.Drawing.Point(204, 17);
            this.buttonGFMEIN.Name = "buttonGFMEIN";
            this.buttonGFMEIN.Size = new System.Drawing.Size(25, 20);
            this.buttonGFMEIN.TabIndex = 5;
            this.buttonGFMEIN.UseVisualStyleBackColor = false;
            this.buttonGFMEIN.EnabledChanged += new System.EventHandler(this.buttonGFMEIN_EnabledChanged);
            this.buttonGFMEIN.Click += new System.EventHandler(this.buttonGFMEIN_Click);
            // 
            // linkLabelGFMEIN
            // 
            this.linkLabelGFMEIN.AutoSize = true;
            this.linkLabelGFMEIN.Location = new System.Drawing.Point(198, 40);
            this.linkLabelGFMEIN.Name = "linkLabelGFMEIN";
            this.linkLabelGFMEIN.Size = new System.Drawing.Size(51, 13);
            this.linkLabelGFMEIN.TabIndex = 1;
            this.linkLabelGFMEIN.TabStop = true;
            this.linkLabelGFMEIN.Text = "GFM EIN";
            this.linkLabelGFMEIN.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelGFMEIN_LinkClicked);
            // 
            // listBoxEinschaltungGFM
            // 
            this.listBoxEinschaltungGFM.FormattingEnabled = true;
            this.listBoxEinschaltungGFM.HorizontalScrollbar = true;
            this.listBoxEinschaltungGFM.Location = new System.Drawing.Point(5, 19);
            this.listBoxEinschaltungGFM.Name = "listBoxEinschaltungGFM";
            this.listBoxEinschaltungGFM.Size = new System.Drawing.Size(168, 56);
            this.listBoxEinschaltungGFM.TabIndex = 0;
            this.listBoxEinschaltungGFM.SelectedValueChanged += new System.EventHandler(this.listBoxEinschaltungGFM_SelectedValueChanged);
            // 
            // groupBoxSchaltmittelImFahrweg
            // 
            this.groupBoxSchaltmittelImFahrweg.Controls.Add(this.linkLabelSchaltmittelImFahrweg);
            this.groupBoxSchaltmittelImFahrweg.Controls.Add(this.SchaltmittelImFahrweg);
            this.groupBoxSchaltmittelImFahrweg.Controls.Add(this.checkBoxSchaltmittelImFahrweg);
            this.groupBoxSchaltmittelImFahrweg.Location = new System.Drawing.Point(4, 498);
            this.groupBoxSchaltmittelImFahrweg.Name = "groupBoxSchaltmittelImFahrweg";
            this.groupBoxSchaltmittelImFahrweg.Size = new System.Drawing.Size(269, 53);
            this.groupBoxSchaltmittelImFahrweg.TabIndex = 38;
            this.groupBoxSchaltmittelImFahrweg.TabStop = false;
            this.groupBoxSchaltmittelImFahrweg.Text = "Aktivität während der Fahrt";
            // 
            // linkLabelSchaltmittelImFahrweg
            // 
            this.linkLabelSchaltmittelImFahrweg.AutoSize = true;
            this.linkLabelSchaltmittelImFahrweg.Location = new System.Drawing.Point(197, 20);
            this.linkLabelSchaltmittelImFahrweg.Name = "linkLabelSchaltmittelImFahrweg";
            this.linkLabelSchaltmittelImFahrweg.Size = new System.Drawing.Size(55, 13);
            this.linkLabelSchaltmittelImFahrweg.TabIndex = 2;
            this.linkLabelSchaltmittelImFahrweg.TabStop = true;
            this.linkLabelSchaltmittelImFahrweg.Text = "Parameter";
            this.linkLabelSchaltmittelImFahrweg.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelSchaltmittelImFahrweg_LinkClicked);
            // 
            // SchaltmittelImFahrweg
            // 
            this.SchaltmittelImFahrweg.Location = new System.Drawing.Point(63, 15);
            this.SchaltmittelImFahrweg.Name = "SchaltmittelImFahrweg";
            this.SchaltmittelImFahrweg.Size = new System.Drawing.Size(116, 23);
            this.SchaltmittelImFahrweg.TabIndex = 1;
            this.SchaltmittelImFahrweg.Text = "Parameter einstellen";
            this.SchaltmittelImFahrweg.UseVisualStyleBackColor = true;
            this.SchaltmittelImFahrweg.Click += new System.EventHandler(this.SchaltmittelImFahrweg_Click);
            // 
            // checkBoxSchaltmittelImFahrweg
            // 
            this.checkBoxSchaltmittelImFahrweg.AutoSize = true;
            this.checkBoxSchaltmittelImFahrweg.Location = new System.Drawing.Point(13, 19);
            this.checkBoxSchaltmittelImFahrweg.Name = "checkBoxSchaltmittelImFahrweg";
            this.checkBoxSchaltmittelImFahrweg.Size = new System.Drawing.Size(44, 17);
            this.checkBoxSchaltmittelImFahrweg.TabIndex = 0;
            this.checkBoxSchaltmittelImFahrweg.Text = "EIN";
            this.checkBoxSchaltmittelImFahrweg.UseVisualStyleBackColor = true;
            this.checkBoxSchaltmittelImFahrweg.CheckedChanged += new System.EventHandler(this.checkBoxSchaltmittelImFahrweg_CheckedChanged);
            // 
            // labelFlankenschutzFehlt
            // 
            this.labelFlankenschutzFehlt.ForeColor = System.Drawing.Color.Red;
            this.labelFlankenschutzFehlt.Location = new System.Drawing.Point(285, 507);
            this.labelFlankenschutzFehlt.Name = "labelFlankenschutzFehlt";
            this.labelFlankenschutzFehlt.Size = new System.Drawing.Size(428, 44);
            this.labelFlankenschutzFehlt.TabIndex = 39;
            this.labelFlankenschutzFehlt.Text = "In den Flankenschutz Elementen findet sich kein Objekt, das diesem Fahrwegobjekt" +
    " Flankenschutz bietet. Beim Einstellen der Fahrstrasse kommt das Startsignal des" +
    "shalb nicht auf Fahrt!";
            this.labelFlankenschutzFehlt.Visible = false;
            // 
            // Fahrwegelement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.labelFlankenschutzFehlt);
            this.Controls.Add(this.groupBoxSchaltmittelImFahrweg);
            this.Controls.Add(this.groupBoxBUE);
            this.Controls.Add(this.groupBoxWeichenantrieb);
            this.Controls.Add(this.groupBoxKmh);
            this.Controls.Add(this.groupBoxLokGeschwindigkeitSenden);
            this.Controls.Add(this.groupBoxFahrwegElement);
            this.Controls.Add(this.groupBoxFlags);
            this.Controls.Add(this.groupBoxFahrwegPosition);
            this.Controls.Add(this.groupBoxKontakt);
            this.Controls.Add(this.groupBoxGleisfreimeldung);
            this.Controls.Add(this.groupBoxVerwendungsrichtung);
            this.Controls.Add(this.groupBoxTeilaufloesung);
            this.Controls.Add(this.groupBoxRequiredState);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonApply);
            this.Name = "Fahrwegelement";
            this.Size = new System.Drawing.Size(732, 557);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBoxRequiredState.ResumeLayout(false);
            this.groupBoxRequiredState.PerformLayout();
            this.groupBoxTeilaufloesung.ResumeLayout(false);
            this.groupBoxTeilaufloesung.PerformLayout();
            this.groupBoxVerwendungsrichtung.ResumeLayout(false);
            this.groupBoxVerwendungsrichtung.PerformLayout();
            this.groupBoxGleisfreimeldung.ResumeLayout(false);
            this.groupBoxGleisfreimeldung.PerformLayout();
            this.groupBoxKontakt.ResumeLayout(false);
            this.groupBoxKontakt.PerformLayout();
            this.groupBoxFahrwegPosition.ResumeLayout(false);
            this.groupBoxFahrwegPosition.PerformLayout();
            this.groupBoxFlags.ResumeLayout(false);
            this.groupBoxFlags.PerformLayout();
            this.groupBoxFahrwegElement.ResumeLayout(false);
            this.groupBoxFahrwegElement.PerformLayout();
            this.panelDrop.ResumeLayout(false);
            this.panelDrop.PerformLayout();
            this.groupBoxLokGeschwindigkeitSenden.ResumeLayout(false);
            this.groupBoxLokGeschwindigkeitSenden.PerformLayout();
            this.groupBoxKmhHaltbegriff.ResumeLayout(false);
            this.groupBoxKmhHaltbegriff.PerformLayout();
            this.groupBoxKmhFahrtbegriff.ResumeLayout(false);
            this.groupBoxKmhFahrtbegriff.PerformLayout();
            this.groupBoxSignalgruppe.ResumeLayout(false);
            this.groupBoxSignalgruppe.PerformLayout();
            this.groupBoxKmh.ResumeLayout(false);
            this.groupBoxKmh.PerformLayout();
            this.groupBoxWeichenantrieb.ResumeLayout(false);
            this.groupBoxWeichenantrieb.PerformLayout();
            this.groupBoxBUE.ResumeLayout(false);
            this.groupBoxBUE.PerformLayout();
            this.groupBoxBUEGleis.ResumeLayout(false);
            this.groupBoxBUEGleis.PerformLayout();
            this.groupBoxEinschaltungKontakt.ResumeLayout(false);
            this.groupBoxEinschaltungKontakt.PerformLayout();
            this.groupBoxEinschaltungGFM.ResumeLayout(false);
            this.groupBoxEinschaltungGFM.PerformLayout();
            this.groupBoxSchaltmittelImFahrweg.ResumeLayout(false);
            this.groupBoxSchaltmittelImFahrweg.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.GroupBox groupBoxRequiredState;
        private System.Windows.Forms.LinkLabel linkLabelRequiredState;
        private System.Windows.Forms.ListBox listBoxRequiredState;
        private System.Windows.Forms.GroupBox groupBoxTeilaufloesung;
        private System.Windows.Forms.LinkLabel linkLabelTeilaufloesung;
        private System.Windows.Forms.ListBox listBoxTeilaufloesung;
        private System.Windows.Forms.GroupBox groupBoxVerwendungsrichtung;
        private System.Windows.Forms.LinkLabel linkLabelVerwendungsrichtung;
        private System.Windows.Forms.ListBox listBoxVerwendungsrichtung;
        private System.Windows.Forms.GroupBox groupBoxGleisfreimeldung;
        private System.Windows.Forms.LinkLabel linkLabelGleisfreimeldung;
        private System.Windows.Forms.ListBox listBoxGleisfreimeldung;
        private System.Windows.Forms.GroupBox groupBoxKontakt;
        private System.Windows.Forms.LinkLabel linkLabelKontakt;
        private System.Windows.Forms.ListBox listBoxKontakt;
        private System.Windows.Forms.GroupBox groupBoxFahrwegPosition;
        private System.Windows.Forms.LinkLabel linkLabelFahrwegPosition;
        private System.Windows.Forms.TextBox textBoxFahrwegPosition;
        private System.Windows.Forms.GroupBox groupBoxFlags;
        private System.Windows.Forms.CheckBox checkBoxHaltfallverhinderung;
        private System.Windows.Forms.LinkLabel linkLabelHaltfallverhinderung;
        private System.Windows.Forms.CheckBox checkBoxHaltpruefung;
        private System.Windows.Forms.LinkLabel linkLabelHaltpruefung;
        private System.Windows.Forms.CheckBox checkBoxHaltabschnitt;
        private System.Windows.Forms.LinkLabel linkLabelHaltabschnitt;
        private System.Windows.Forms.CheckBox checkBoxBremsabschnitt;
        private System.Windows.Forms.LinkLabel linkLabelBremsabschnitt;
        private System.Windows.Forms.GroupBox groupBoxFahrwegElement;
        private System.Windows.Forms.Panel panelDrop;
        private System.Windows.Forms.LinkLabel linkLabelFahrwegElement;
        private System.Windows.Forms.ListBox listBoxFahrwegElement;
        private System.Windows.Forms.Label labelDrop;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Button buttonGoto;
        private System.Windows.Forms.Button buttonGoto2;
        private System.Windows.Forms.Button buttonGoto3;
        private System.Windows.Forms.Button buttonGoto4;
        private System.Windows.Forms.GroupBox groupBoxLokGeschwindigkeitSenden;
        private System.Windows.Forms.GroupBox groupBoxSignalgruppe;
        private System.Windows.Forms.Button buttonGoto5;
        private System.Windows.Forms.LinkLabel linkLabelSignalgruppe;
        private System.Windows.Forms.ListBox listBoxSignalgruppe;
        private System.Windows.Forms.GroupBox groupBoxKmhHaltbegriff;
        private System.Windows.Forms.LinkLabel linkLabelKmhHaltbegriff;
        private System.Windows.Forms.TextBox textBoxkmhHaltbegriff;
        private System.Windows.Forms.GroupBox groupBoxKmhFahrtbegriff;
        private System.Windows.Forms.LinkLabel linkLabelKmhFahrtbegriff;
        private System.Windows.Forms.TextBox textBoxkmhFahrtbegriff;
        private System.Windows.Forms.LinkLabel linkLabelkmhUnabhaengig;
        private System.Windows.Forms.CheckBox checkBoxSignalbegriffUnabhaengigKmhSenden;
        private System.Windows.Forms.GroupBox groupBoxKmh;
        private System.Windows.Forms.LinkLabel linkLabelKmh;
        private System.Windows.Forms.TextBox textBoxKmh;
        private System.Windows.Forms.GroupBox groupBoxWeichenantrieb;
        private System.Windows.Forms.LinkLabel linkLabelWeichenantrieb;
        private System.Windows.Forms.RadioButton radioButtonCD_B;
        private System.Windows.Forms.RadioButton radioButtonAB_A;
        private System.Windows.Forms.GroupBox groupBoxBUE;
        private System.Windows.Forms.GroupBox groupBoxEinschaltungGFM;
        private System.Windows.Forms.LinkLabel linkLabelGFMEIN;
        private System.Windows.Forms.ListBox listBoxEinschaltungGFM;
        private System.Windows.Forms.GroupBox groupBoxBUEGleis;
        private System.Windows.Forms.CheckBox checkBoxBUEEINFahrstr;
        private System.Windows.Forms.GroupBox groupBoxEinschaltungKontakt;
        private System.Windows.Forms.LinkLabel linkLabelKontaktEIN;
        private System.Windows.Forms.ListBox listBoxEinschaltungKontakt;
        private System.Windows.Forms.LinkLabel linkLabelBUEGleis;
        private System.Windows.Forms.RadioButton radioButtonBUEGleis2;
        private System.Windows.Forms.RadioButton radioButtonBUEGleis1;
        private System.Windows.Forms.Button buttonKontaktEIN;
        private System.Windows.Forms.Button buttonGFMEIN;
        private System.Windows.Forms.GroupBox groupBoxSchaltmittelImFahrweg;
        private System.Windows.Forms.Button SchaltmittelImFahrweg;
        private System.Windows.Forms.CheckBox checkBoxSchaltmittelImFahrweg;
        private System.Windows.Forms.LinkLabel linkLabelSchaltmittelImFahrweg;
        private System.Windows.Forms.Label labelFlankenschutzFehlt;
    }

}
