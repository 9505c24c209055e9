namespace ESTWSpurplanEditor
{
    partial class Relaisblockgruppe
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.textBoxStellbefehl = new System.Windows.Forms.TextBox();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.listBoxBlockGleisfreimeldungen = new System.Windows.Forms.ListBox();
            this.listBoxGleisfreimeldung = new System.Windows.Forms.ListBox();
            this.radioButtonVbAuswahlCOMSchnittstelle = new System.Windows.Forms.RadioButton();
            this.radioButtonVbAuswahlGleisfreimeldung = new System.Windows.Forms.RadioButton();
            this.radioButtonRbAuswahlCOMSchnittstelle = new System.Windows.Forms.RadioButton();
            this.radioButtonRbAuswahlGleisfreimeldung = new System.Windows.Forms.RadioButton();
            this.listBoxFahrstrassengruppe = new System.Windows.Forms.ListBox();
            this.listBoxHWPort = new System.Windows.Forms.ListBox();
            this.listBoxSignalgruppe = new System.Windows.Forms.ListBox();
            this.listBoxZugnummerngruppe = new System.Windows.Forms.ListBox();
            this.groupBoxStellbefehl = new System.Windows.Forms.GroupBox();
            this.linkLabelStellbefehl = new System.Windows.Forms.LinkLabel();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.groupBoxName = new System.Windows.Forms.GroupBox();
            this.linkLabelName = new System.Windows.Forms.LinkLabel();
            this.groupBoxAkkustischeVorRueckblockmeldung = new System.Windows.Forms.GroupBox();
            this.checkBoxAkkustischeVorRueckblockmeldung = new System.Windows.Forms.CheckBox();
            this.linkLabelAkkustischeVorRueckblockmeldung = new System.Windows.Forms.LinkLabel();
            this.groupBoxGleisfreimeldung = new System.Windows.Forms.GroupBox();
            this.buttonGoto3 = new System.Windows.Forms.Button();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.groupBoxZugnummer = new System.Windows.Forms.GroupBox();
            this.linkLabelZugnummer = new System.Windows.Forms.LinkLabel();
            this.checkBoxGegengleis = new System.Windows.Forms.CheckBox();
            this.checkBoxAusfahrt = new System.Windows.Forms.CheckBox();
            this.checkBoxEinfahrt = new System.Windows.Forms.CheckBox();
            this.groupBoxExtStellwerk = new System.Windows.Forms.GroupBox();
            this.groupBoxOwnDrivePermission = new System.Windows.Forms.GroupBox();
            this.linkLabelOwnDrivePermission = new System.Windows.Forms.LinkLabel();
            this.radioButtonRichtung2 = new System.Windows.Forms.RadioButton();
            this.radioButtonRichtung1 = new System.Windows.Forms.RadioButton();
            this.groupBoxSignalgruppe = new System.Windows.Forms.GroupBox();
            this.linkLabelSignalgruppe = new System.Windows.Forms.LinkLabel();
            this.groupBoxBlockZustandsSpiegelung = new System.Windows.Forms.GroupBox();
            this.buttonGoto2 = new System.Windows.Forms.Button();
            this.linkErlaubnisGruppe = new System.Windows.Forms.LinkLabel();
            this.listBoxBoxBlockZustandsSpiegelung = new System.Windows.Forms.ListBox();
            this.groupBoxBlockGleisfreimeldungen = new System.Windows.Forms.GroupBox();
            this.linkLabelBlockGleisfreimeldungen = new System.Windows.Forms.LinkLabel();
            this.groupBoxRueckblock = new System.Windows.Forms.GroupBox();
            this.buttonRueckblock = new System.Windows.Forms.Button();
            this.linkLabelRueckblock = new System.Windows.Forms.LinkLabel();
            this.listBoxRueckblock = new System.Windows.Forms.ListBox();
            this.groupBoxFahrstrassengruppe = new System.Windows.Forms.GroupBox();
            this.buttonGoto = new System.Windows.Forms.Button();
            this.linkLabelFahrstrassengruppe = new System.Windows.Forms.LinkLabel();
            this.groupBoxRueckblockenGfmInput = new System.Windows.Forms.GroupBox();
            this.linkLabelGfmRbAuswahl = new System.Windows.Forms.LinkLabel();
            this.groupBoxVorblockenGfmInput = new System.Windows.Forms.GroupBox();
            this.linkLabelGfmVbAuswahl = new System.Windows.Forms.LinkLabel();
            this.groupBoxShowErlaubnisfeld = new System.Windows.Forms.GroupBox();
            this.checkBoxShowErlaubnisfeld = new System.Windows.Forms.CheckBox();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.groupBoxHWPort = new System.Windows.Forms.GroupBox();
            this.buttonHwPortGoto = new System.Windows.Forms.Button();
            this.linkLabelHWPort = new System.Windows.Forms.LinkLabel();
            this.groupBoxLupensymbol = new System.Windows.Forms.GroupBox();
            this.checkBoxLinksVomGleis = new System.Windows.Forms.CheckBox();
            this.linkLabelLinksVomGleis = new System.Windows.Forms.LinkLabel();
            this.groupBoxZugnummerngruppe = new System.Windows.Forms.GroupBox();
            this.buttonZugnummerngruppe = new System.Windows.Forms.Button();
            this.linkLabelZugnummerngruppe = new System.Windows.Forms.LinkLabel();
            this.groupBoxOberleitungExist = new System.Windows.Forms.GroupBox();
            this.checkBoxOberleitungExist = new System.Windows.Forms.CheckBox();
            this.linkLabelOberleitungExist = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBoxStellbefehl.SuspendLayout();
            this.groupBoxName.SuspendLayout();
            this.groupBoxAkkustischeVorRueckblockmeldung.SuspendLayout();
            this.groupBoxGleisfreimeldung.SuspendLayout();
            this.groupBoxZugnummer.SuspendLayout();
            this.groupBoxExtStellwerk.SuspendLayout();
            this.groupBoxOwnDrivePermission.SuspendLayout();
            this.groupBoxSignalgruppe.SuspendLayout();
            this.groupBoxBlockZustandsSpiegelung.SuspendLayout();
            this.groupBoxBlockGleisfreimeldungen.SuspendLayout();
            this.groupBoxRueckblock.SuspendLayout();
            this.groupBoxFahrstrassengruppe.SuspendLayout();
            this.groupBoxRueckblockenGfmInput.SuspendLayout();
            this.groupBoxVorblockenGfmInput.SuspendLayout();
            this.groupBoxShowErlaubnisfeld.SuspendLayout();
            this.groupBoxHWPort.SuspendLayout();
            this.groupBoxLupensymbol.SuspendLayout();
            this.groupBoxZugnummerngruppe.SuspendLayout();
            this.groupBoxOberleitungExist.SuspendLayout();
            this.SuspendLayout();
            // 
            // errorProvider
            // 
            this.errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider.ContainerControl = this;
            // 
            // textBoxStellbefehl
            // 
            this.textBoxStellbefehl.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.errorProvider.SetError(this.textBoxStellbefehl, "Eingabewert fehlt");
            this.textBoxStellbefehl.Location = new System.Drawing.Point(6, 20);
            this.textBoxStellbefehl.Name = "textBoxStellbefehl";
            this.textBoxStellbefehl.Size = new System.Drawing.Size(40, 20);
            this.textBoxStellbefehl.TabIndex = 0;
            this.textBoxStellbefehl.TextChanged += new System.EventHandler(this.textBoxStellbefehl_TextChanged);
            this.textBoxStellbefehl.Validating += new System.ComponentModel.CancelEventHandler(this.ValidatingEditfelderGr);
            // 
            // textBoxName
            // 
            this.textBoxName.AcceptsReturn = true;
            this.textBoxName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.errorProvider.SetError(this.textBoxName, "Eingabewert fehlt");
            this.textBoxName.Location = new System.Drawing.Point(6, 20);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(40, 20);
            this.textBoxName.TabIndex = 0;
            this.textBoxName.TextChanged += new System.EventHandler(this.textBoxName_TextChanged);
            this.textBoxName.Validating += new System.ComponentModel.CancelEventHandler(this.ValidatingEditfelder);
            // 
            // listBoxBlockGleisfreimeldungen
            // 
            this.errorProvider.SetError(this.listBoxBlockGleisfreimeldungen, "Auswahl fehlt");
            this.listBoxBlockGleisfreimeldungen.FormattingEnabled = true;
            this.listBoxBlockGleisfreimeldungen.HorizontalScrollbar = true;
            this.listBoxBlockGleisfreimeldungen.Location = new System.Drawing.Point(5, 19);
            this.listBoxBlockGleisfreimeldungen.Name = "listBoxBlockGleisfreimeldungen";
            this.listBoxBlockGleisfreimeldungen.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.listBoxBlockGleisfreimeldungen.Size = new System.Drawing.Size(140, 82);
            this.listBoxBlockGleisfreimeldungen.TabIndex = 0;
            this.listBoxBlockGleisfreimeldungen.SelectedValueChanged += new System.EventHandler(this.listBoxBlockGleisfreimeldungen_SelectedValueChanged);
            // 
            // listBoxGleisfreimeldung
            // 
            this.errorProvider.SetError(this.listBoxGleisfreimeldung, "Auswahl fehlt");
            this.listBoxGleisfreimeldung.FormattingEnabled = true;
            this.listBoxGleisfreimeldung.HorizontalScrollbar = true;
            this.listBoxGleisfreimeldung.Location = new System.Drawing.Point(5, 19);
            this.listBoxGleisfreimeldung.Name = "listBoxGleisfreimeldung";
            this.listBoxGleisfreimeldung.Size = new System.Drawing.Size(140, 82);
            this.listBoxGleisfreimeldung.TabIndex = 0;
            this.listBoxGleisfreimeldung.SelectedValueChanged += new System.EventHandler(this.listBoxGleisfreimeldung_SelectedValueChanged);
            // 
            // radioButtonVbAuswahlCOMSchnittstelle
            // 
            this.radioButtonVbAuswahlCOMSchnittstelle.AutoSize = true;
            this.errorProvider.SetError(this.radioButtonVbAuswahlCOMSchnittstelle, "Auswahl fehlt");
            this.radioButtonVbAuswahlCOMSchnittstelle.Location = new System.Drawing.Point(250, 23);
            this.radioButtonVbAuswahlCOMSchnittstelle.Name = "radioButtonVbAuswahlCOMSchnittstelle";
            this.radioButtonVbAuswahlCOMSchnittstelle.Size = new System.Drawing.Size(165, 17);
            this.radioButtonVbAuswahlCOMSchnittstelle.TabIndex = 2;
            this.radioButtonVbAuswahlCOMSchnittstelle.TabStop = true;
            this.radioButtonVbAuswahlCOMSchnittstelle.Text = "COM Schnittstelle Telegram 8";
            this.radioButtonVbAuswahlCOMSchnittstelle.UseVisualStyleBackColor = true;
            this.radioButtonVbAuswahlCOMSchnittstelle.CheckedChanged += new System.EventHandler(this.radioButtonVbAuswahlCOMSchnittstelle_CheckedChanged);
            // 
            // radioButtonVbAuswahlGleisfreimeldung
            // 
            this.radioButtonVbAuswahlGleisfreimeldung.AutoSize = true;
            this.errorProvider.SetError(this.radioButtonVbAuswahlGleisfreimeldung, "Auswahl fehlt");
            this.radioButtonVbAuswahlGleisfreimeldung.Location = new System.Drawing.Point(11, 21);
            this.radioButtonVbAuswahlGleisfreimeldung.Name = "radioButtonVbAuswahlGleisfreimeldung";
            this.radioButtonVbAuswahlGleisfreimeldung.Size = new System.Drawing.Size(199, 17);
            this.radioButtonVbAuswahlGleisfreimeldung.TabIndex = 3;
            this.radioButtonVbAuswahlGleisfreimeldung.TabStop = true;
            this.radioButtonVbAuswahlGleisfreimeldung.Text = "Gleisfreimeldung Listbox (siehe oben)";
            this.radioButtonVbAuswahlGleisfreimeldung.UseVisualStyleBackColor = true;
            this.radioButtonVbAuswahlGleisfreimeldung.CheckedChanged += new System.EventHandler(this.radioButtonVbAuswahlGleisfreimeldung_CheckedChanged);
            // 
            // radioButtonRbAuswahlCOMSchnittstelle
            // 
            this.radioButtonRbAuswahlCOMSchnittstelle.AutoSize = true;
            this.errorProvider.SetError(this.radioButtonRbAuswahlCOMSchnittstelle, "Auswahl fehlt");
            this.radioButtonRbAuswahlCOMSchnittstelle.Location = new System.Drawing.Point(250, 21);
            this.radioButtonRbAuswahlCOMSchnittstelle.Name = "radioButtonRbAuswahlCOMSchnittstelle";
            this.radioButtonRbAuswahlCOMSchnittstelle.Size = new System.Drawing.Size(171, 17);
            this.radioButtonRbAuswahlCOMSchnittstelle.TabIndex = 4;
            this.radioButtonRbAuswahlCOMSchnittstelle.TabStop = true;
            this.radioButtonRbAuswahlCOMSchnittstelle.Text = "COM Schnittstelle Telegram 15";
            this.radioButtonRbAuswahlCOMSchnittstelle.UseVisualStyleBackColor = true;
            this.radioButtonRbAuswahlCOMSchnittstelle.CheckedChanged += new System.EventHandler(this.radioButtonRbAuswahlCOMSchnittstelle_CheckedChanged);
            // 
            // radioButtonRbAuswahlGleisfreimeldung
            // 
            this.radioButtonRbAuswahlGleisfreimeldung.AutoSize = true;
            this.errorProvider.SetError(this.radioButtonRbAuswahlGleisfreimeldung, "Auswahl fehlt");
            this.radioButtonRbAuswahlGleisfreimeldung.Location = new System.Drawing.Point(11, 21);
            this.radioButtonRbAuswahlGleisfreimeldung.Name = "radioButtonRbAuswahlGleisfreimeldung";
            this.radioButtonRbAuswahlGleisfreimeldung.Size = new System.Drawing.Size(199, 17);
            this.radioButtonRbAuswahlGleisfreimeldung.TabIndex = 5;
            this.radioButtonRbAuswahlGleisfreimeldung.TabStop = true;
            this.radioButtonRbAuswahlGleisfreimeldung.Text = "Gleisfreimeldung Listbox (siehe oben)";
            this.radioButtonRbAuswahlGleisfreimeldung.UseVisualStyleBackColor = true;
            this.radioButtonRbAuswahlGleisfreimeldung.CheckedChanged += new System.EventHandler(this.radioButtonRbAuswahlGleisfreimeldung_CheckedChanged);
            // 
            // listBoxFahrstrassengruppe
            // 
            this.errorProvider.SetError(this.listBoxFahrstrassengruppe, "Auswahl fehlt");
            this.listBoxFahrstrassengruppe.FormattingEnabled = true;
            this.listBoxFahrstrassengruppe.HorizontalScrollbar = true;
            this.listBoxFahrstrassengruppe.Location = new System.Drawing.Point(5, 19);
            this.listBoxFahrstrassengruppe.Name = "listBoxFahrstrassengruppe";
            this.listBoxFahrstrassengruppe.Size = new System.Drawing.Size(140, 108);
            this.listBoxFahrstrassengruppe.TabIndex = 0;
            this.listBoxFahrstrassengruppe.SelectedValueChanged += new System.EventHandler(this.listBoxFahrstrassengruppe_SelectedValueChanged);
            // 
            // listBoxHWPort
            // 
            this.errorProvider.SetError(this.listBoxHWPort, "Eingabewert fehlt");
            this.listBoxHWPort.FormattingEnabled = true;
            this.listBoxHWPort.HorizontalScrollbar = true;
            this.listBoxHWPort.Location = new System.Drawing.Point(5, 19);
            this.listBoxHWPort.Name = "listBoxHWPort";
            this.listBoxHWPort.Size = new System.Drawing.Size(161, 82);
            this.listBoxHWPort.TabIndex = 0;
            this.listBoxHWPort.SelectedValueChanged += new System.EventHandler(this.listBoxHWPort_SelectedValueChanged);
            // 
            // listBoxSignalgruppe
            // 
            this.errorProvider.SetError(this.listBoxSignalgruppe, "Auswahl fehlt");
            this.listBoxSignalgruppe.FormattingEnabled = true;
            this.listBoxSignalgruppe.HorizontalScrollbar = true;
            this.listBoxSignalgruppe.Location = new System.Drawing.Point(5, 32);
            this.listBoxSignalgruppe.Name = "listBoxSignalgruppe";
            this.listBoxSignalgruppe.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.listBoxSignalgruppe.Size = new System.Drawing.Size(155, 69);
            this.listBoxSignalgruppe.TabIndex = 0;
            this.listBoxSignalgruppe.SelectedValueChanged += new System.EventHandler(this.listBoxSignalgruppe_SelectedValueChanged);
            // 
            // listBoxZugnummerngruppe
            // 
            this.errorProvider.SetError(this.listBoxZugnummerngruppe, "Auswahl fehlt");
            this.listBoxZugnummerngruppe.FormattingEnabled = true;
            this.listBoxZugnummerngruppe.HorizontalScrollbar = true;
            this.listBoxZugnummerngruppe.Location = new System.Drawing.Point(5, 19);
            this.listBoxZugnummerngruppe.Name = "listBoxZugnummerngruppe";
            this.listBoxZugnummerngruppe.Size = new System.Drawing.Size(119, 82);
            this.listBoxZugnummerngruppe.TabIndex = 0;
            this.listBoxZugnummerngruppe.SelectedValueChanged += new System.EventHandler(this.listBoxZugnummerngruppe_SelectedValueChanged);
            // 
            // groupBoxStellbefehl
            // 
            this.groupBoxStellbefehl.Controls.Add(this.linkLabelStellbefehl);
            this.groupBoxStellbefehl.Controls.Add(this.textBoxStellbefehl);
            this.groupBoxStellbefehl.Location = new System.Drawing.Point(148, 3);
            this.groupBoxStellbefehl.Name = "groupBoxStellbefehl";
            this.groupBoxStellbefehl.Size = new System.Drawing.Size(141, 50);
            this.groupBoxStellbefehl.TabIndex = 15;
            this.groupBoxStellbefehl.TabStop = false;
            this.groupBoxStellbefehl.Text = "Stellbefehl";
            // 
            // linkLabelStellbefehl
            // 
            this.linkLabelStellbefehl.AutoSize = true;
            this.linkLabelStellbefehl.Location = new System.Drawing.Point(71, 23);
            this.linkLabelStellbefehl.Name = "linkLabelStellbefehl";
            this.linkLabelStellbefehl.Size = new System.Drawing.Size(56, 13);
            this.linkLabelStellbefehl.TabIndex = 1;
            this.linkLabelStellbefehl.TabStop = true;
            this.linkLabelStellbefehl.Text = "Stellbefehl";
            this.linkLabelStellbefehl.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelStellbefehl_LinkClicked);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.BackColor = System.Drawing.SystemColors.Control;
            this.buttonCancel.Location = new System.Drawing.Point(507, 21);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(94, 23);
            this.buttonCancel.TabIndex = 16;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = false;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonApply
            // 
            this.buttonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonApply.BackColor = System.Drawing.SystemColors.Control;
            this.buttonApply.Enabled = false;
            this.buttonApply.Location = new System.Drawing.Point(617, 21);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(94, 23);
            this.buttonApply.TabIndex = 14;
            this.buttonApply.Text = "Übernehmen";
            this.buttonApply.UseVisualStyleBackColor = false;
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // groupBoxName
            // 
            this.groupBoxName.Controls.Add(this.linkLabelName);
            this.groupBoxName.Controls.Add(this.textBoxName);
            this.groupBoxName.Location = new System.Drawing.Point(3, 3);
            this.groupBoxName.Name = "groupBoxName";
            this.groupBoxName.Size = new System.Drawing.Size(135, 50);
            this.groupBoxName.TabIndex = 13;
            this.groupBoxName.TabStop = false;
            this.groupBoxName.Text = "Name";
            // 
            // linkLabelName
            // 
            this.linkLabelName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.linkLabelName.AutoSize = true;
            this.linkLabelName.Location = new System.Drawing.Point(72, 23);
            this.linkLabelName.Name = "linkLabelName";
            this.linkLabelName.Size = new System.Drawing.Size(35, 13);
            this.linkLabelName.TabIndex = 1;
            this.linkLabelName.TabStop = true;
            this.linkLabelName.Text = "Name";
            this.linkLabelName.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelName_LinkClicked);
            // 
            // groupBoxAkkustischeVorRueckblockmeldung
            // 
            this.groupBoxAkkustischeVorRueckblockmeldung.Controls.Add(this.checkBoxAkkustischeVorRueckblockmeldung);
            this.groupBoxAkkustischeVorRueckblockmeldung.Controls.Add(this.linkLabelAkkustischeVorRueckblockmeldung);
            this.groupBoxAkkustischeVorRueckblockmeldung.Location = new System.Drawing.Point(547, 377);
            this.groupBoxAkkustischeVorRueckblockmeldung.Name = "groupBoxAkkustischeVorRueckblockmeldung";
            this.groupBoxAkkustischeVorRueckblockmeldung.Size = new System.Drawing.Size(171, 45);
            this.groupBoxAkkustischeVorRueckblockmeldung.TabIndex = 18;
            this.groupBoxAkkustischeVorRueckblockmeldung.TabStop = false;
            this.groupBoxAkkustischeVorRueckblockmeldung.Text = "Akkust. Vor/Rückblockmeld.";
            // 
            // checkBoxAkkustischeVorRueckblockmeldung
            // 
            this.checkBoxAkkustischeVorRueckblockmeldung.AutoSize = true;
            this.checkBoxAkkustischeVorRueckblockmeldung.Location = new System.Drawing.Point(9, 19);
            this.checkBoxAkkustischeVorRueckblockmeldung.Name = "checkBoxAkkustischeVorRueckblockmeldung";
            this.checkBoxAkkustischeVorRueckblockmeldung.Size = new System.Drawing.Size(49, 17);
            this.checkBoxAkkustischeVorRueckblockmeldung.TabIndex = 2;
            this.checkBoxAkkustischeVorRueckblockmeldung.Text = "aktiv";
            this.checkBoxAkkustischeVorRueckblockmeldung.UseVisualStyleBackColor = true;
            this.checkBoxAkkustischeVorRueckblockmeldung.CheckedChanged += new System.EventHandler(this.checkBoxAkkustischeVorRueckblockmeldung_CheckedChanged);
            // 
            // linkLabelAkkustischeVorRueckblockmeldung
            // 
            this.linkLabelAkkustischeVorRueckblockmeldung.AutoSize = true;
            this.linkLabelAkkustischeVorRueckblockmeldung.Location = new System.Drawing.Point(119, 19);
            this.linkLabelAkkustischeVorRueckblockmeldung.Name = "linkLabelAkkustischeVorRueckblockmeldung";
            this.linkLabelAkkustischeVorRueckblockmeldung.Size = new System.Drawing.Size(48, 13);
            this.linkLabelAkkustischeVorRueckblockmeldung.TabIndex = 1;
            this.linkLabelAkkustischeVorRueckblockmeldung.TabStop = true;
            this.linkLabelAkkustischeVorRueckblockmeldung.Text = "Akkustik";
            this.linkLabelAkkustischeVorRueckblockmeldung.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelAkkustischeVorRueckblockmeldung_LinkClicked);
            // 
            // groupBoxGleisfreimeldung
            // 
            this.groupBoxGleisfreimeldung.Controls.Add(this.buttonGoto3);
            this.groupBoxGleisfreimeldung.Controls.Add(this.linkLabel1);
            this.groupBoxGleisfreimeldung.Controls.Add(this.listBoxGleisfreimeldung);
            this.groupBoxGleisfreimeldung.Location = new System.Drawing.Point(260, 61);
            this.groupBoxGleisfreimeldung.Name = "groupBoxGleisfreimeldung";
            this.groupBoxGleisfreimeldung.Size = new System.Drawing.Size(224, 109);
            this.groupBoxGleisfreimeldung.TabIndex = 20;
            this.groupBoxGleisfreimeldung.TabStop = false;
            this.groupBoxGleisfreimeldung.Text = "Gfm (Vor/Rückblock)";
            // 
            // buttonGoto3
            // 
            this.buttonGoto3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonGoto3.BackColor = System.Drawing.SystemColors.Control;
            this.buttonGoto3.BackgroundImage = global::ESTWSpurplanEditor.Properties.Resources.GoLtrHS;
            this.buttonGoto3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonGoto3.Location = new System.Drawing.Point(185, 19);
            this.buttonGoto3.Name = "buttonGoto3";
            this.buttonGoto3.Size = new System.Drawing.Size(25, 20);
            this.buttonGoto3.TabIndex = 5;
            this.buttonGoto3.UseVisualStyleBackColor = false;
            this.buttonGoto3.EnabledChanged += new System.EventHandler(this.buttonGoto3_EnabledChanged);
            this.buttonGoto3.Click += new System.EventHandler(this.buttonGoto3_Click);
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(182, 53);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(30, 13);
            this.linkLabel1.TabIndex = 1;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "GFM";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // groupBoxZugnummer
            // 
            this.groupBoxZugnummer.Controls.Add(this.linkLabelZugnummer);
            this.groupBoxZugnummer.Controls.Add(this.checkBoxGegengleis);
            this.groupBoxZugnummer.Controls.Add(this.checkBoxAusfahrt);
            this.groupBoxZugnummer.Controls.Add(this.checkBoxEinfahrt);
            this.groupBoxZugnummer.Location = new System.Drawing.Point(547, 528);
            this.groupBoxZugnummer.Name = "groupBoxZugnummer";
            this.groupBoxZugnummer.Size = new System.Drawing.Size(171, 87);
            this.groupBoxZugnummer.TabIndex = 33;
            this.groupBoxZugnummer.TabStop = false;
            this.groupBoxZugnummer.Text = "Zugnummer";
            // 
            // linkLabelZugnummer
            // 
            this.linkLabelZugnummer.AutoSize = true;
            this.linkLabelZugnummer.Location = new System.Drawing.Point(94, 44);
            this.linkLabelZugnummer.Name = "linkLabelZugnummer";
            this.linkLabelZugnummer.Size = new System.Drawing.Size(71, 13);
            this.linkLabelZugnummer.TabIndex = 1;
            this.linkLabelZugnummer.TabStop = true;
            this.linkLabelZugnummer.Text = "ZN Drucktext";
            this.linkLabelZugnummer.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelZugnummer_LinkClicked);
            // 
            // checkBoxGegengleis
            // 
            this.checkBoxGegengleis.AutoSize = true;
            this.checkBoxGegengleis.Location = new System.Drawing.Point(9, 63);
            this.checkBoxGegengleis.Name = "checkBoxGegengleis";
            this.checkBoxGegengleis.Size = new System.Drawing.Size(79, 17);
            this.checkBoxGegengleis.TabIndex = 0;
            this.checkBoxGegengleis.Text = "Gegengleis";
            this.checkBoxGegengleis.UseVisualStyleBackColor = true;
            this.checkBoxGegengleis.CheckedChanged += new System.EventHandler(this.checkBoxGegengleis_CheckedChanged);
            // 
            // checkBoxAusfahrt
            // 
            this.checkBoxAusfahrt.AutoSize = true;
            this.checkBoxAusfahrt.Location = new System.Drawing.Point(9, 41);
            this.checkBoxAusfahrt.Name = "checkBoxAusfahrt";
            this.checkBoxAusfahrt.Size = new System.Drawing.Size(65, 17);
            this.checkBoxAusfahrt.TabIndex = 0;
            this.checkBoxAusfahrt.Text = "Ausfahrt";
            this.checkBoxAusfahrt.UseVisualStyleBackColor = true;
            this.checkBoxAusfahrt.CheckedChanged += new System.EventHandler(this.checkBoxAusfahrt_CheckedChanged);
            // 
            // checkBoxEinfahrt
            // 
            this.checkBoxEinfahrt.AutoSize = true;
            this.checkBoxEinfahrt.Location = new System.Drawing.Point(9, 19);
            this.checkBoxEinfahrt.Name = "checkBoxEinfahrt";
            this.checkBoxEinfahrt.Size = new System.Drawing.Size(62, 17);
            this.checkBoxEinfahrt.TabIndex = 0;
            this.checkBoxEinfahrt.Text = "Einfahrt";
            this.checkBoxEinfahrt.UseVisualStyleBackColor = true;
            this.checkBoxEinfahrt.CheckedChanged += new System.EventHandler(this.checkBoxEinfahrt_CheckedChanged);
            // 
            // groupBoxExtStellwerk
            // 
            this.groupBoxExtStellwerk.Controls.Add(this.groupBoxOwnDrivePermission);
            this.groupBoxExtStellwerk.Controls.Add(this.groupBoxSignalgruppe);
            this.groupBoxExtStellwerk.Controls.Add(this.groupBoxBlockZustandsSpiegelung);
            this.groupBoxExtStellwerk.Controls.Add(this.groupBoxBlockGleisfreimeldungen);
            this.groupBoxExtStellwerk.Location = new System.Drawing.Point(3, 171);
            this.groupBoxExtStellwerk.Name = "groupBoxExtStellwerk";
            this.groupBoxExtStellwerk.Size = new System.Drawing.Size(723, 202);
            this.groupBoxExtStellwerk.TabIndex = 34;
            this.groupBoxExtStellwerk.TabStop = false;
            this.groupBoxExtStellwerk.Text = "Erlaubnisfeld Informationen";
            // 
            // groupBoxOwnDrivePermission
            // 
            this.groupBoxOwnDrivePermission.Controls.Add(this.linkLabelOwnDrivePermission);
            this.groupBoxOwnDrivePermission.Controls.Add(this.radioButtonRichtung2);
            this.groupBoxOwnDrivePermission.Controls.Add(this.radioButtonRichtung1);
            this.groupBoxOwnDrivePermission.Location = new System.Drawing.Point(6, 125);
            this.groupBoxOwnDrivePermission.Name = "groupBoxOwnDrivePermission";
            this.groupBoxOwnDrivePermission.Size = new System.Drawing.Size(243, 72);
            this.groupBoxOwnDrivePermission.TabIndex = 40;
            this.groupBoxOwnDrivePermission.TabStop = false;
            this.groupBoxOwnDrivePermission.Text = "Eigene Fahr-Erlaubnis bei";
            // 
            // linkLabelOwnDrivePermission
            // 
            this.linkLabelOwnDrivePermission.AutoSize = true;
            this.linkLabelOwnDrivePermission.Location = new System.Drawing.Point(159, 35);
            this.linkLabelOwnDrivePermission.Name = "linkLabelOwnDrivePermission";
            this.linkLabelOwnDrivePermission.Size = new System.Drawing.Size(71, 13);
            this.linkLabelOwnDrivePermission.TabIndex = 2;
            this.linkLabelOwnDrivePermission.TabStop = true;
            this.linkLabelOwnDrivePermission.Text = "FahrErlaubnis";
            this.linkLabelOwnDrivePermission.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelOwnDrivePermission_LinkClicked);
            // 
            // radioButtonRichtung2
            // 
            this.radioButtonRichtung2.AutoSize = true;
            this.radioButtonRichtung2.Location = new System.Drawing.Point(7, 44);
            this.radioButtonRichtung2.Name = "radioButtonRichtung2";
            this.radioButtonRichtung2.Size = new System.Drawing.Size(77, 17);
            this.radioButtonRichtung2.TabIndex = 1;
            this.radioButtonRichtung2.TabStop = true;
            this.radioButtonRichtung2.Text = "Richtung 2";
            this.radioButtonRichtung2.UseVisualStyleBackColor = true;
            this.radioButtonRichtung2.CheckedChanged += new System.EventHandler(this.radioButtonRichtung2_CheckedChanged);
            // 
            // radioButtonRichtung1
            // 
            this.radioButtonRichtung1.AutoSize = true;
            this.radioButtonRichtung1.Location = new System.Drawing.Point(7, 20);
            this.radioButtonRichtung1.Name = "radioButtonRichtung1";
            this.radioButtonRichtung1.Size = new System.Drawing.Size(77, 17);
            this.radioButtonRichtung1.TabIndex = 0;
            this.radioButtonRichtung1.TabStop = true;
            this.radioButtonRichtung1.Text = "Richtung 1";
            this.radioButtonRichtung1.UseVisualStyleBackColor = true;
            this.radioButtonRichtung1.CheckedChanged += new System.EventHandler(this.radioButtonRichtung1_CheckedChanged);
            // 
            // groupBoxSignalgruppe
            // 
            this.groupBoxSignalgruppe.Controls.Add(this.linkLabelSignalgruppe);
            this.groupBoxSignalgruppe.Controls.Add(this.listBoxSignalgruppe);
            this.groupBoxSignalgruppe.Location = new System.Drawing.Point(5, 13);
            this.groupBoxSignalgruppe.Name = "groupBoxSignalgruppe";
            this.groupBoxSignalgruppe.Size = new System.Drawing.Size(244, 106);
            this.groupBoxSignalgruppe.TabIndex = 39;
            this.groupBoxSignalgruppe.TabStop = false;
            this.groupBoxSignalgruppe.Text = "Signalhalt Prüfung bei Erl-Wechsel (mehrf. Auswahl)";
            // 
            // linkLabelSignalgruppe
            // 
            this.linkLabelSignalgruppe.AutoSize = true;
            this.linkLabelSignalgruppe.Location = new System.Drawing.Point(196, 52);
            this.linkLabelSignalgruppe.Name = "linkLabelSignalgruppe";
            this.linkLabelSignalgruppe.Size = new System.Drawing.Size(36, 13);
            this.linkLabelSignalgruppe.TabIndex = 1;
            this.linkLabelSignalgruppe.TabStop = true;
            this.linkLabelSignalgruppe.Text = "Signal";
            this.linkLabelSignalgruppe.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelSignalgruppe_LinkClicked);
            // 
            // groupBoxBlockZustandsSpiegelung
            // 
            this.groupBoxBlockZustandsSpiegelung.Controls.Add(this.buttonGoto2);
            this.groupBoxBlockZustandsSpiegelung.Controls.Add(this.linkErlaubnisGruppe);
            this.groupBoxBlockZustandsSpiegelung.Controls.Add(this.listBoxBoxBlockZustandsSpiegelung);
            this.groupBoxBlockZustandsSpiegelung.Location = new System.Drawing.Point(495, 13);
            this.groupBoxBlockZustandsSpiegelung.Name = "groupBoxBlockZustandsSpiegelung";
            this.groupBoxBlockZustandsSpiegelung.Size = new System.Drawing.Size(223, 106);
            this.groupBoxBlockZustandsSpiegelung.TabIndex = 38;
            this.groupBoxBlockZustandsSpiegelung.TabStop = false;
            this.groupBoxBlockZustandsSpiegelung.Text = "Erlaubnisfeld";
            // 
            // buttonGoto2
            // 
            this.buttonGoto2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonGoto2.BackColor = System.Drawing.SystemColors.Control;
            this.buttonGoto2.BackgroundImage = global::ESTWSpurplanEditor.Properties.Resources.GoLtrHS;
            this.buttonGoto2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonGoto2.Location = new System.Drawing.Point(187, 19);
            this.buttonGoto2.Name = "buttonGoto2";
            this.buttonGoto2.Size = new System.Drawing.Size(25, 20);
            this.buttonGoto2.TabIndex = 6;
            this.buttonGoto2.UseVisualStyleBackColor = false;
            this.buttonGoto2.EnabledChanged += new System.EventHandler(this.buttonGoto2_EnabledChanged);
            this.buttonGoto2.Click += new System.EventHandler(this.buttonGoto2_Click);
            // 
            // linkErlaubnisGruppe
            // 
            this.linkErlaubnisGruppe.AutoSize = true;
            this.linkErlaubnisGruppe.Location = new System.Drawing.Point(133, 52);
            this.linkErlaubnisGruppe.Name = "linkErlaubnisGruppe";
            this.linkErlaubnisGruppe.Size = new System.Drawing.Size(85, 13);
            this.linkErlaubnisGruppe.TabIndex = 1;
            this.linkErlaubnisGruppe.TabStop = true;
            this.linkErlaubnisGruppe.Text = "ErlaubnisGruppe";
            this.linkErlaubnisGruppe.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkErlaubnisGruppe_LinkClicked_1);
            // 
            // listBoxBoxBlockZustandsSpiegelung
            // 
            this.listBoxBoxBlockZustandsSpiegelung.FormattingEnabled = true;
            this.listBoxBoxBlockZustandsSpiegelung.HorizontalScrollbar = true;
            this.listBoxBoxBlockZustandsSpiegelung.Location = new System.Drawing.Point(5, 19);
            this.listBoxBoxBlockZustandsSpiegelung.Name = "listBoxBoxBlockZustandsSpiegelung";
            this.listBoxBoxBlockZustandsSpiegelung.Size = new System.Drawing.Size(119, 82);
            this.listBoxBoxBlockZustandsSpiegelung.TabIndex = 0;
            this.listBoxBoxBlockZustandsSpiegelung.SelectedIndexChanged += new System.EventHandler(this.listBoxBoxBlockZustandsSpiegelung_SelectedIndexChanged);
            // 
            // groupBoxBlockGleisfreimeldungen
            // 
            this.groupBoxBlockGleisfreimeldungen.Controls.Add(this.linkLabelBlockGleisfreimeldungen);
            this.groupBoxBlockGleisfreimeldungen.Controls.Add(this.listBoxBlockGleisfreimeldungen);
            this.groupBoxBlockGleisfreimeldungen.Location = new System.Drawing.Point(257, 13);
            this.groupBoxBlockGleisfreimeldungen.Name = "groupBoxBlockGleisfreimeldungen";
            this.groupBoxBlockGleisfreimeldungen.Size = new System.Drawing.Size(224, 106);
            this.groupBoxBlockGleisfreimeldungen.TabIndex = 18;
            this.groupBoxBlockGleisfreimeldungen.TabStop = false;
            this.groupBoxBlockGleisfreimeldungen.Text = "Erl. Gleisfreimeldungen (mehrf. Auswahl)";
            // 
            // linkLabelBlockGleisfreimeldungen
            // 
            this.linkLabelBlockGleisfreimeldungen.AutoSize = true;
            this.linkLabelBlockGleisfreimeldungen.Location = new System.Drawing.Point(180, 52);
            this.linkLabelBlockGleisfreimeldungen.Name = "linkLabelBlockGleisfreimeldungen";
            this.linkLabelBlockGleisfreimeldungen.Size = new System.Drawing.Size(30, 13);
            this.linkLabelBlockGleisfreimeldungen.TabIndex = 1;
            this.linkLabelBlockGleisfreimeldungen.TabStop = true;
            this.linkLabelBlockGleisfreimeldungen.Text = "GFM";
            this.linkLabelBlockGleisfreimeldungen.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelBlockGleisfreimeldungen_LinkClicked);
            // 
            // groupBoxRueckblock
            // 
            this.groupBoxRueckblock.Controls.Add(this.buttonRueckblock);
            this.groupBoxRueckblock.Controls.Add(this.linkLabelRueckblock);
            this.groupBoxRueckblock.Controls.Add(this.listBoxRueckblock);
            this.groupBoxRueckblock.Location = new System.Drawing.Point(3, 480);
            this.groupBoxRueckblock.Name = "groupBoxRueckblock";
            this.groupBoxRueckblock.Size = new System.Drawing.Size(249, 136);
            this.groupBoxRueckblock.TabIndex = 17;
            this.groupBoxRueckblock.TabStop = false;
            this.groupBoxRueckblock.Text = "Endfeld Rückblocken zu";
            // 
            // buttonRueckblock
            // 
            this.buttonRueckblock.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonRueckblock.BackColor = System.Drawing.SystemColors.Control;
            this.buttonRueckblock.BackgroundImage = global::ESTWSpurplanEditor.Properties.Resources.GoLtrHS;
            this.buttonRueckblock.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonRueckblock.Location = new System.Drawing.Point(211, 22);
            this.buttonRueckblock.Name = "buttonRueckblock";
            this.buttonRueckblock.Size = new System.Drawing.Size(25, 20);
            this.buttonRueckblock.TabIndex = 5;
            this.buttonRueckblock.UseVisualStyleBackColor = false;
            this.buttonRueckblock.EnabledChanged += new System.EventHandler(this.buttonRueckblock_EnabledChanged);
            this.buttonRueckblock.Click += new System.EventHandler(this.buttonRueckblock_Click);
            // 
            // linkLabelRueckblock
            // 
            this.linkLabelRueckblock.AutoSize = true;
            this.linkLabelRueckblock.Location = new System.Drawing.Point(181, 68);
            this.linkLabelRueckblock.Name = "linkLabelRueckblock";
            this.linkLabelRueckblock.Size = new System.Drawing.Size(59, 13);
            this.linkLabelRueckblock.TabIndex = 1;
            this.linkLabelRueckblock.TabStop = true;
            this.linkLabelRueckblock.Text = "Rückblock";
            this.linkLabelRueckblock.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelRueckblock_LinkClicked);
            // 
            // listBoxRueckblock
            // 
            this.listBoxRueckblock.FormattingEnabled = true;
            this.listBoxRueckblock.HorizontalScrollbar = true;
            this.listBoxRueckblock.Location = new System.Drawing.Point(5, 19);
            this.listBoxRueckblock.Name = "listBoxRueckblock";
            this.listBoxRueckblock.Size = new System.Drawing.Size(161, 108);
            this.listBoxRueckblock.TabIndex = 0;
            this.listBoxRueckblock.SelectedValueChanged += new System.EventHandler(this.listBoxRueckblock_SelectedValueChanged);
            // 
            // groupBoxFahrstrassengruppe
            // 
            this.groupBoxFahrstrassengruppe.Controls.Add(this.buttonGoto);
            this.groupBoxFahrstrassengruppe.Controls.Add(this.linkLabelFahrstrassengruppe);
            this.groupBoxFahrstrassengruppe.Controls.Add(this.listBoxFahrstrassengruppe);
            this.groupBoxFahrstrassengruppe.Location = new System.Drawing.Point(260, 480);
            this.groupBoxFahrstrassengruppe.Name = "groupBoxFahrstrassengruppe";
            this.groupBoxFahrstrassengruppe.Size = new System.Drawing.Size(274, 136);
            this.groupBoxFahrstrassengruppe.TabIndex = 37;
            this.groupBoxFahrstrassengruppe.TabStop = false;
            this.groupBoxFahrstrassengruppe.Text = "Endfeld Fahrstrassengruppe (Signalhalt)";
            // 
            // buttonGoto
            // 
            this.buttonGoto.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonGoto.BackColor = System.Drawing.SystemColors.Control;
            this.buttonGoto.BackgroundImage = global::ESTWSpurplanEditor.Properties.Resources.GoLtrHS;
            this.buttonGoto.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonGoto.Location = new System.Drawing.Point(233, 22);
            this.buttonGoto.Name = "buttonGoto";
            this.buttonGoto.Size = new System.Drawing.Size(25, 20);
            this.buttonGoto.TabIndex = 5;
            this.buttonGoto.UseVisualStyleBackColor = false;
            this.buttonGoto.EnabledChanged += new System.EventHandler(this.buttonGoto_EnabledChanged);
            this.buttonGoto.Click += new System.EventHandler(this.buttonGoto_Click);
            // 
            // linkLabelFahrstrassengruppe
            // 
            this.linkLabelFahrstrassengruppe.AutoSize = true;
            this.linkLabelFahrstrassengruppe.Location = new System.Drawing.Point(179, 68);
            this.linkLabelFahrstrassengruppe.Name = "linkLabelFahrstrassengruppe";
            this.linkLabelFahrstrassengruppe.Size = new System.Drawing.Size(77, 13);
            this.linkLabelFahrstrassengruppe.TabIndex = 1;
            this.linkLabelFahrstrassengruppe.TabStop = true;
            this.linkLabelFahrstrassengruppe.Text = "Fahrstr Gruppe";
            this.linkLabelFahrstrassengruppe.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelFahrstrassengruppe_LinkClicked);
            // 
            // groupBoxRueckblockenGfmInput
            // 
            this.groupBoxRueckblockenGfmInput.Controls.Add(this.radioButtonRbAuswahlCOMSchnittstelle);
            this.groupBoxRueckblockenGfmInput.Controls.Add(this.radioButtonRbAuswahlGleisfreimeldung);
            this.groupBoxRueckblockenGfmInput.Controls.Add(this.linkLabelGfmRbAuswahl);
            this.groupBoxRueckblockenGfmInput.Location = new System.Drawing.Point(3, 428);
            this.groupBoxRueckblockenGfmInput.Name = "groupBoxRueckblockenGfmInput";
            this.groupBoxRueckblockenGfmInput.Size = new System.Drawing.Size(531, 45);
            this.groupBoxRueckblockenGfmInput.TabIndex = 36;
            this.groupBoxRueckblockenGfmInput.TabStop = false;
            this.groupBoxRueckblockenGfmInput.Text = "Gfm Info fürs Rückblocken kommt durch";
            // 
            // linkLabelGfmRbAuswahl
            // 
            this.linkLabelGfmRbAuswahl.AutoSize = true;
            this.linkLabelGfmRbAuswahl.Location = new System.Drawing.Point(445, 23);
            this.linkLabelGfmRbAuswahl.Name = "linkLabelGfmRbAuswahl";
            this.linkLabelGfmRbAuswahl.Size = new System.Drawing.Size(80, 13);
            this.linkLabelGfmRbAuswahl.TabIndex = 1;
            this.linkLabelGfmRbAuswahl.TabStop = true;
            this.linkLabelGfmRbAuswahl.Text = "Gfm Info Quelle";
            this.linkLabelGfmRbAuswahl.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelGfmRbAuswahl_LinkClicked);
            // 
            // groupBoxVorblockenGfmInput
            // 
            this.groupBoxVorblockenGfmInput.Controls.Add(this.radioButtonVbAuswahlCOMSchnittstelle);
            this.groupBoxVorblockenGfmInput.Controls.Add(this.radioButtonVbAuswahlGleisfreimeldung);
            this.groupBoxVorblockenGfmInput.Controls.Add(this.linkLabelGfmVbAuswahl);
            this.groupBoxVorblockenGfmInput.Location = new System.Drawing.Point(3, 377);
            this.groupBoxVorblockenGfmInput.Name = "groupBoxVorblockenGfmInput";
            this.groupBoxVorblockenGfmInput.Size = new System.Drawing.Size(531, 45);
            this.groupBoxVorblockenGfmInput.TabIndex = 35;
            this.groupBoxVorblockenGfmInput.TabStop = false;
            this.groupBoxVorblockenGfmInput.Text = "Gfm Info fürs Vorblocken kommt durch";
            // 
            // linkLabelGfmVbAuswahl
            // 
            this.linkLabelGfmVbAuswahl.AutoSize = true;
            this.linkLabelGfmVbAuswahl.Location = new System.Drawing.Point(445, 25);
            this.linkLabelGfmVbAuswahl.Name = "linkLabelGfmVbAuswahl";
            this.linkLabelGfmVbAuswahl.Size = new System.Drawing.Size(80, 13);
            this.linkLabelGfmVbAuswahl.TabIndex = 1;
            this.linkLabelGfmVbAuswahl.TabStop = true;
            this.linkLabelGfmVbAuswahl.Text = "Gfm Info Quelle";
            this.linkLabelGfmVbAuswahl.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelGfmVbAuswahl_LinkClicked);
            // 
            // groupBoxShowErlaubnisfeld
            // 
            this.groupBoxShowErlaubnisfeld.Controls.Add(this.checkBoxShowErlaubnisfeld);
            this.groupBoxShowErlaubnisfeld.Controls.Add(this.linkLabel2);
            this.groupBoxShowErlaubnisfeld.Location = new System.Drawing.Point(547, 428);
            this.groupBoxShowErlaubnisfeld.Name = "groupBoxShowErlaubnisfeld";
            this.groupBoxShowErlaubnisfeld.Size = new System.Drawing.Size(171, 45);
            this.groupBoxShowErlaubnisfeld.TabIndex = 37;
            this.groupBoxShowErlaubnisfeld.TabStop = false;
            this.groupBoxShowErlaubnisfeld.Text = "Erlaubnisfeld";
            // 
            // checkBoxShowErlaubnisfeld
            // 
            this.checkBoxShowErlaubnisfeld.AutoSize = true;
            this.checkBoxShowErlaubnisfeld.Location = new System.Drawing.Point(9, 19);
            this.checkBoxShowErlaubnisfeld.Name = "checkBoxShowErlaubnisfeld";
            this.checkBoxShowErlaubnisfeld.Size = new System.Drawing.Size(69, 17);
            this.checkBoxShowErlaubnisfeld.TabIndex = 2;
            this.checkBoxShowErlaubnisfeld.Text = "anzeigen";
            this.checkBoxShowErlaubnisfeld.UseVisualStyleBackColor = true;
            this.checkBoxShowErlaubnisfeld.CheckedChanged += new System.EventHandler(this.checkBoxShowErlaubnisfeld_CheckedChanged);
            // 
            // linkLabel2
            // 
            this.linkLabel2.AutoSize = true;
            this.linkLabel2.Location = new System.Drawing.Point(95, 20);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Size = new System.Drawing.Size(67, 13);
            this.linkLabel2.TabIndex = 1;
            this.linkLabel2.TabStop = true;
            this.linkLabel2.Text = "Erlaubnisfeld";
            this.linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
            // 
            // groupBoxHWPort
            // 
            this.groupBoxHWPort.Controls.Add(this.buttonHwPortGoto);
            this.groupBoxHWPort.Controls.Add(this.linkLabelHWPort);
            this.groupBoxHWPort.Controls.Add(this.listBoxHWPort);
            this.groupBoxHWPort.Location = new System.Drawing.Point(3, 60);
            this.groupBoxHWPort.Name = "groupBoxHWPort";
            this.groupBoxHWPort.Size = new System.Drawing.Size(249, 110);
            this.groupBoxHWPort.TabIndex = 38;
            this.groupBoxHWPort.TabStop = false;
            this.groupBoxHWPort.Text = "Hardware Port";
            // 
            // buttonHwPortGoto
            // 
            this.buttonHwPortGoto.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonHwPortGoto.BackColor = System.Drawing.SystemColors.Control;
            this.buttonHwPortGoto.BackgroundImage = global::ESTWSpurplanEditor.Properties.Resources.GoLtrHS;
            this.buttonHwPortGoto.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonHwPortGoto.Location = new System.Drawing.Point(211, 21);
            this.buttonHwPortGoto.Name = "buttonHwPortGoto";
            this.buttonHwPortGoto.Size = new System.Drawing.Size(25, 20);
            this.buttonHwPortGoto.TabIndex = 5;
            this.buttonHwPortGoto.UseVisualStyleBackColor = false;
            this.buttonHwPortGoto.EnabledChanged += new System.EventHandler(this.buttonHwPortGoto_EnabledChanged);
            this.buttonHwPortGoto.Click += new System.EventHandler(this.buttonHwPortGoto_Click);
            // 
            // linkLabelHWPort
            // 
            this.linkLabelHWPort.AutoSize = true;
            this.linkLabelHWPort.Location = new System.Drawing.Point(193, 56);
            this.linkLabelHWPort.Name = "linkLabelHWPort";
            this.linkLabelHWPort.Size = new System.Drawing.Size(45, 13);
            this.linkLabelHWPort.TabIndex = 1;
            this.linkLabelHWPort.TabStop = true;
            this.linkLabelHWPort.Text = "HWPort";
            this.linkLabelHWPort.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelHWPort_LinkClicked);
            // 
            // groupBoxLupensymbol
            // 
            this.groupBoxLupensymbol.Controls.Add(this.checkBoxLinksVomGleis);
            this.groupBoxLupensymbol.Controls.Add(this.linkLabelLinksVomGleis);
            this.groupBoxLupensymbol.Location = new System.Drawing.Point(301, 3);
            this.groupBoxLupensymbol.Name = "groupBoxLupensymbol";
            this.groupBoxLupensymbol.Size = new System.Drawing.Size(183, 50);
            this.groupBoxLupensymbol.TabIndex = 39;
            this.groupBoxLupensymbol.TabStop = false;
            this.groupBoxLupensymbol.Text = "Lupensymbol";
            // 
            // checkBoxLinksVomGleis
            // 
            this.checkBoxLinksVomGleis.AutoSize = true;
            this.checkBoxLinksVomGleis.Location = new System.Drawing.Point(7, 20);
            this.checkBoxLinksVomGleis.Name = "checkBoxLinksVomGleis";
            this.checkBoxLinksVomGleis.Size = new System.Drawing.Size(96, 17);
            this.checkBoxLinksVomGleis.TabIndex = 0;
            this.checkBoxLinksVomGleis.Text = "links vom Gleis";
            this.checkBoxLinksVomGleis.UseVisualStyleBackColor = true;
            this.checkBoxLinksVomGleis.CheckedChanged += new System.EventHandler(this.checkBoxLinksVomGleis_CheckedChanged);
            // 
            // linkLabelLinksVomGleis
            // 
            this.linkLabelLinksVomGleis.AutoSize = true;
            this.linkLabelLinksVomGleis.Location = new System.Drawing.Point(138, 22);
            this.linkLabelLinksVomGleis.Name = "linkLabelLinksVomGleis";
            this.linkLabelLinksVomGleis.Size = new System.Drawing.Size(32, 13);
            this.linkLabelLinksVomGleis.TabIndex = 1;
            this.linkLabelLinksVomGleis.TabStop = true;
            this.linkLabelLinksVomGleis.Text = "Links";
            this.linkLabelLinksVomGleis.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelLinksVomGleis_LinkClicked);
            // 
            // groupBoxZugnummerngruppe
            // 
            this.groupBoxZugnummerngruppe.Controls.Add(this.buttonZugnummerngruppe);
            this.groupBoxZugnummerngruppe.Controls.Add(this.linkLabelZugnummerngruppe);
            this.groupBoxZugnummerngruppe.Controls.Add(this.listBoxZugnummerngruppe);
            this.groupBoxZugnummerngruppe.Location = new System.Drawing.Point(497, 60);
            this.groupBoxZugnummerngruppe.Name = "groupBoxZugnummerngruppe";
            this.groupBoxZugnummerngruppe.Size = new System.Drawing.Size(223, 110);
            this.groupBoxZugnummerngruppe.TabIndex = 40;
            this.groupBoxZugnummerngruppe.TabStop = false;
            this.groupBoxZugnummerngruppe.Text = "Zugnummerngruppe";
            // 
            // buttonZugnummerngruppe
            // 
            this.buttonZugnummerngruppe.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonZugnummerngruppe.BackColor = System.Drawing.SystemColors.Control;
            this.buttonZugnummerngruppe.BackgroundImage = global::ESTWSpurplanEditor.Properties.Resources.GoLtrHS;
            this.buttonZugnummerngruppe.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonZugnummerngruppe.Location = new System.Drawing.Point(187, 21);
            this.buttonZugnummerngruppe.Name = "buttonZugnummerngruppe";
            this.buttonZugnummerngruppe.Size = new System.Drawing.Size(25, 20);
            this.buttonZugnummerngruppe.TabIndex = 5;
            this.buttonZugnummerngruppe.UseVisualStyleBackColor = false;
            this.buttonZugnummerngruppe.EnabledChanged += new System.EventHandler(this.buttonZugnummerngruppe_EnabledChanged);
            this.buttonZugnummerngruppe.Click += new System.EventHandler(this.buttonZugnummerngruppe_Click);
            // 
            // linkLabelZugnummerngruppe
            // 
            this.linkLabelZugnummerngruppe.AutoSize = true;
            this.linkLabelZugnummerngruppe.Location = new System.Drawing.Point(174, 55);
            this.linkLabelZugnummerngruppe.Name = "linkLabelZugnummerngruppe";
            this.linkLabelZugnummerngruppe.Size = new System.Drawing.Size(39, 13);
            this.linkLabelZugnummerngruppe.TabIndex = 1;
            this.linkLabelZugnummerngruppe.TabStop = true;
            this.linkLabelZugnummerngruppe.Text = "ZNGrp";
            this.linkLabelZugnummerngruppe.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelZugnummerngruppe_LinkClicked);
            // 
            // groupBoxOberleitungExist
            // 
            this.groupBoxOberleitungExist.Controls.Add(this.checkBoxOberleitungExist);
            this.groupBoxOberleitungExist.Controls.Add(this.linkLabelOberleitungExist);
            this.groupBoxOberleitungExist.Location = new System.Drawing.Point(547, 477);
            this.groupBoxOberleitungExist.Name = "groupBoxOberleitungExist";
            this.groupBoxOberleitungExist.Size = new System.Drawing.Size(171, 45);
            this.groupBoxOberleitungExist.TabIndex = 41;
            this.groupBoxOberleitungExist.TabStop = false;
            this.groupBoxOberleitungExist.Text = "Oberleitung";
            // 
            // checkBoxOberleitungExist
            // 
            this.checkBoxOberleitungExist.AutoSize = true;
            this.checkBoxOberleitungExist.Location = new System.Drawing.Point(6, 18);
            this.checkBoxOberleitungExist.Name = "checkBoxOberleitungExist";
            this.checkBoxOberleitungExist.Size = new System.Drawing.Size(77, 17);
            this.checkBoxOberleitungExist.TabIndex = 3;
            this.checkBoxOberleitungExist.Text = "vorhanden";
            this.checkBoxOberleitungExist.UseVisualStyleBackColor = true;
            this.checkBoxOberleitungExist.CheckedChanged += new System.EventHandler(this.checkBoxOberleitungExist_CheckedChanged);
            // 
            // linkLabelOberleitungExist
            // 
            this.linkLabelOberleitungExist.AutoSize = true;
            this.linkLabelOberleitungExist.Location = new System.Drawing.Point(97, 20);
            this.linkLabelOberleitungExist.Name = "linkLabelOberleitungExist";
            this.linkLabelOberleitungExist.Size = new System.Drawing.Size(61, 13);
            this.linkLabelOberleitungExist.TabIndex = 1;
            this.linkLabelOberleitungExist.TabStop = true;
            this.linkLabelOberleitungExist.Text = "Oberleitung";
            this.linkLabelOberleitungExist.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelOberleitungExist_LinkClicked);
            // 
            // Relaisblockgruppe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.groupBoxOberleitungExist);
            this.Controls.Add(this.groupBoxZugnummerngruppe);
            this.Controls.Add(this.groupBoxRueckblock);
            this.Controls.Add(this.groupBoxLupensymbol);
            this.Controls.Add(this.groupBoxHWPort);
            this.Controls.Add(this.groupBoxFahrstrassengruppe);
            this.Controls.Add(this.groupBoxShowErlaubnisfeld);
            this.Controls.Add(this.groupBoxRueckblockenGfmInput);
            this.Controls.Add(this.groupBoxZugnummer);
            this.Controls.Add(this.groupBoxVorblockenGfmInput);
            this.Controls.Add(this.groupBoxExtStellwerk);
            this.Controls.Add(this.groupBoxGleisfreimeldung);
            this.Controls.Add(this.groupBoxAkkustischeVorRueckblockmeldung);
            this.Controls.Add(this.groupBoxStellbefehl);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.groupBoxName);
            this.Name = "Relaisblockgruppe";
            this.Size = new System.Drawing.Size(729, 625);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBoxStellbefehl.ResumeLayout(false);
            this.groupBoxStellbefehl.PerformLayout();
            this.groupBoxName.ResumeLayout(false);
            this.groupBoxName.PerformLayout();
            this.groupBoxAkkustischeVorRueckblockmeldung.ResumeLayout(false);
            this.groupBoxAkkustischeVorRueckblockmeldung.PerformLayout();
            this.groupBoxGleisfreimeldung.ResumeLayout(false);
            this.groupBoxGleisfreimeldung.PerformLayout();
            this.groupBoxZugnummer.ResumeLayout(false);
            this.groupBoxZugnummer.PerformLayout();
            this.groupBoxExtStellwerk.ResumeLayout(false);
            this.groupBoxOwnDrivePermission.ResumeLayout(false);
            this.groupBoxOwnDrivePermission.PerformLayout();
            this.groupBoxSignalgruppe.ResumeLayout(false);
            this.groupBoxSignalgruppe.PerformLayout();
            this.groupBoxBlockZustandsSpiegelung.ResumeLayout(false);
            this.groupBoxBlockZustandsSpiegelung.PerformLayout();
            this.groupBoxBlockGleisfreimeldungen.ResumeLayout(false);
            this.groupBoxBlockGleisfreimeldungen.PerformLayout();
            this.groupBoxRueckblock.ResumeLayout(false);
            this.groupBoxRueckblock.PerformLayout();
            this.groupBoxFahrstrassengruppe.ResumeLayout(false);
            this.groupBoxFahrstrassengruppe.PerformLayout();
            this.groupBoxRueckblockenGfmInput.ResumeLayout(false);
            this.groupBoxRueckblockenGfmInput.PerformLayout();
            this.groupBoxVorblockenGfmInput.ResumeLayout(false);
            this.groupBoxVorblockenGfmInput.PerformLayout();
            this.groupBoxShowErlaubnisfeld.ResumeLayout(false);
            this.groupBoxShowErlaubnisfeld.PerformLayout();
            this.groupBoxHWPort.ResumeLayout(false);
            this.groupBoxHWPort.PerformLayout();
            this.groupBoxLupensymbol.ResumeLayout(false);
            this.groupBoxLupensymbol.PerformLayout();
            this.groupBoxZugnummerngruppe.ResumeLayout(false);
            this.groupBoxZugnummerngruppe.PerformLayout();
            this.groupBoxOberleitungExist.ResumeLayout(false);
            this.groupBoxOberleitungExist.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.GroupBox groupBoxStellbefehl;
        private System.Windows.Forms.LinkLabel linkLabelStellbefehl;
        private System.Windows.Forms.TextBox textBoxStellbefehl;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.GroupBox groupBoxName;
        private System.Windows.Forms.LinkLabel linkLabelName;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.GroupBox groupBoxAkkustischeVorRueckblockmeldung;
        private System.Windows.Forms.CheckBox checkBoxAkkustischeVorRueckblockmeldung;
        private System.Windows.Forms.LinkLabel linkLabelAkkustischeVorRueckblockmeldung;
        private System.Windows.Forms.GroupBox groupBoxGleisfreimeldung;
        private System.Windows.Forms.Button buttonGoto3;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.ListBox listBoxGleisfreimeldung;
        private System.Windows.Forms.GroupBox groupBoxZugnummer;
        private System.Windows.Forms.LinkLabel linkLabelZugnummer;
        private System.Windows.Forms.CheckBox checkBoxGegengleis;
        private System.Windows.Forms.CheckBox checkBoxAusfahrt;
        private System.Windows.Forms.CheckBox checkBoxEinfahrt;
        private System.Windows.Forms.GroupBox groupBoxExtStellwerk;
        private System.Windows.Forms.GroupBox groupBoxRueckblock;
        private System.Windows.Forms.Button buttonRueckblock;
        private System.Windows.Forms.LinkLabel linkLabelRueckblock;
        private System.Windows.Forms.ListBox listBoxRueckblock;
        private System.Windows.Forms.GroupBox groupBoxBlockGleisfreimeldungen;
        private System.Windows.Forms.LinkLabel linkLabelBlockGleisfreimeldungen;
        private System.Windows.Forms.ListBox listBoxBlockGleisfreimeldungen;
        private System.Windows.Forms.GroupBox groupBoxRueckblockenGfmInput;
        private System.Windows.Forms.LinkLabel linkLabelGfmRbAuswahl;
        private System.Windows.Forms.GroupBox groupBoxVorblockenGfmInput;
        private System.Windows.Forms.LinkLabel linkLabelGfmVbAuswahl;
        private System.Windows.Forms.RadioButton radioButtonVbAuswahlCOMSchnittstelle;
        private System.Windows.Forms.RadioButton radioButtonVbAuswahlGleisfreimeldung;
        private System.Windows.Forms.RadioButton radioButtonRbAuswahlCOMSchnittstelle;
        private System.Windows.Forms.RadioButton radioButtonRbAuswahlGleisfreimeldung;
        private System.Windows.Forms.GroupBox groupBoxFahrstrassengruppe;
        private System.Windows.Forms.Button buttonGoto;
        private System.Windows.Forms.LinkLabel linkLabelFahrstrassengruppe;
        private System.Windows.Forms.ListBox listBoxFahrstrassengruppe;
        private System.Windows.Forms.GroupBox groupBoxShowErlaubnisfeld;
        private System.Windows.Forms.CheckBox checkBoxShowErlaubnisfeld;
        private System.Windows.Forms.LinkLabel linkLabel2;
        private System.Windows.Forms.GroupBox groupBoxBlockZustandsSpiegelung;
        private System.Windows.Forms.Button buttonGoto2;
        private System.Windows.Forms.LinkLabel linkErlaubnisGruppe;
        private System.Windows.Forms.ListBox listBoxBoxBlockZustandsSpiegelung;
        private System.Windows.Forms.GroupBox groupBoxHWPort;
        private System.Windows.Forms.Button buttonHwPortGoto;
        private System.Windows.Forms.LinkLabel linkLabelHWPort;
        private System.Windows.Forms.ListBox listBoxHWPort;
        private System.Windows.Forms.GroupBox groupBoxLupensymbol;
        private System.Windows.Forms.CheckBox checkBoxLinksVomGleis;
        private System.Windows.Forms.LinkLabel linkLabelLinksVomGleis;
        private System.Windows.Forms.GroupBox groupBoxSignalgruppe;
        private System.Windows.Forms.LinkLabel linkLabelSignalgruppe;
        private System.Windows.Forms.ListBox listBoxSignalgruppe;
        private System.Windows.Forms.GroupBox groupBoxOwnDrivePermission;
        private System.Windows.Forms.LinkLabel linkLabelOwnDrivePermission;
        private System.Windows.Forms.RadioButton radioButtonRichtung2;
        private System.Windows.Forms.RadioButton radioButtonRichtung1;
        private System.Windows.Forms.GroupBox groupBoxZugnummerngruppe;
        private System.Windows.Forms.Button buttonZugnummerngruppe;
        private System.Windows.Forms.LinkLabel linkLabelZugnummerngruppe;
        private System.Windows.Forms.ListBox listBoxZugnummerngruppe;
        private System.Windows.Forms.GroupBox groupBoxOberleitungExist;
        private System.Windows.Forms.CheckBox checkBoxOberleitungExist;
        private System.Windows.Forms.LinkLabel linkLabelOberleitungExist;
    }
}
