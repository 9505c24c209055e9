namespace ESTWSpurplanEditor
{
    partial class Fahrstrassengruppe
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.linkLabelIntSignalhaltID4 = new System.Windows.Forms.LinkLabel();
            this.linkErlaubnisGruppe = new System.Windows.Forms.LinkLabel();
            this.linkLabelGleisfreimeldung = new System.Windows.Forms.LinkLabel();
            this.linkLabelStellbefehl = new System.Windows.Forms.LinkLabel();
            this.linkLabelName = new System.Windows.Forms.LinkLabel();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.listBoxGleisfreimeldung = new System.Windows.Forms.ListBox();
            this.textBoxStellbefehl = new System.Windows.Forms.TextBox();
            this.listBoxSignalgruppe = new System.Windows.Forms.ListBox();
            this.listBoxBlockGleisfreimeldungen = new System.Windows.Forms.ListBox();
            this.groupBoxName = new System.Windows.Forms.GroupBox();
            this.groupBoxGleisfreimeldung = new System.Windows.Forms.GroupBox();
            this.buttonGoto3 = new System.Windows.Forms.Button();
            this.groupBoxStellbefehl = new System.Windows.Forms.GroupBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.groupBoxSelbststellbetrieb = new System.Windows.Forms.GroupBox();
            this.checkBoxSelbststellbetrieb = new System.Windows.Forms.CheckBox();
            this.linkLabelSelbststellbetrieb = new System.Windows.Forms.LinkLabel();
            this.groupBoxZuglenkung = new System.Windows.Forms.GroupBox();
            this.checkBoxZuglenkung = new System.Windows.Forms.CheckBox();
            this.linkLabelZuglenkung = new System.Windows.Forms.LinkLabel();
            this.groupBoxRangierstrasseStartpunkt = new System.Windows.Forms.GroupBox();
            this.checkBoxRangierstrasseStartpunkt = new System.Windows.Forms.CheckBox();
            this.linkLabelRangierstrasseStartpunkt = new System.Windows.Forms.LinkLabel();
            this.groupBoxRangierstrasseZielpunkt = new System.Windows.Forms.GroupBox();
            this.checkBoxRangierstrasseZielpunkt = new System.Windows.Forms.CheckBox();
            this.linkLabelRangierstrasseZielpunkt = new System.Windows.Forms.LinkLabel();
            this.groupBoxZugstrasseZielpunkt = new System.Windows.Forms.GroupBox();
            this.checkBoxZugstrasseZielpunkt = new System.Windows.Forms.CheckBox();
            this.linkLabelZugstrasseZielpunkt = new System.Windows.Forms.LinkLabel();
            this.groupBoxZugstrasseStartpunkt = new System.Windows.Forms.GroupBox();
            this.checkBoxZugstrasseStartpunkt = new System.Windows.Forms.CheckBox();
            this.linkLabelZugstrasseStartpunkt = new System.Windows.Forms.LinkLabel();
            this.groupBoxExtStellwerk = new System.Windows.Forms.GroupBox();
            this.groupBoxBlockGleisfreimeldungen = new System.Windows.Forms.GroupBox();
            this.linkLabelBlockGleisfreimeldungen = new System.Windows.Forms.LinkLabel();
            this.groupBoxRueckblock = new System.Windows.Forms.GroupBox();
            this.buttonRueckblock = new System.Windows.Forms.Button();
            this.linkLabelRueckblock = new System.Windows.Forms.LinkLabel();
            this.listBoxRueckblock = new System.Windows.Forms.ListBox();
            this.groupBoxAkkustischeVorRueckblockmeldung = new System.Windows.Forms.GroupBox();
            this.checkBoxAkkustischeVorRueckblockmeldung = new System.Windows.Forms.CheckBox();
            this.linkLabelAkkustischeVorRueckblockmeldung = new System.Windows.Forms.LinkLabel();
            this.groupBoxBlockZustandsSpiegelung = new System.Windows.Forms.GroupBox();
            this.buttonGoto2 = new System.Windows.Forms.Button();
            this.listBoxBoxBlockZustandsSpiegelung = new System.Windows.Forms.ListBox();
            this.groupBoxExtStellwerkGUID = new System.Windows.Forms.GroupBox();
            this.linkLabelExtStellwerkGUID = new System.Windows.Forms.LinkLabel();
            this.textBoxExtStellwerkGUID = new System.Windows.Forms.TextBox();
            this.groupBoxIntSignalhaltID5 = new System.Windows.Forms.GroupBox();
            this.linkLabelIntSignalhaltID5 = new System.Windows.Forms.LinkLabel();
            this.textBoxIntSignalhaltID5 = new System.Windows.Forms.TextBox();
            this.groupBoxIntSignalhaltID4 = new System.Windows.Forms.GroupBox();
            this.textBoxIntSignalhaltID4 = new System.Windows.Forms.TextBox();
            this.groupBoxIntSignalhaltID3 = new System.Windows.Forms.GroupBox();
            this.linkLabelIntSignalhaltID3 = new System.Windows.Forms.LinkLabel();
            this.textBoxIntSignalhaltID3 = new System.Windows.Forms.TextBox();
            this.groupBoxIntSignalhaltID2 = new System.Windows.Forms.GroupBox();
            this.linkLabelIntSignalhaltID2 = new System.Windows.Forms.LinkLabel();
            this.textBoxIntSignalhaltID2 = new System.Windows.Forms.TextBox();
            this.groupBoxIntSignalhaltID1 = new System.Windows.Forms.GroupBox();
            this.linkLabelIntSignalhaltID1 = new System.Windows.Forms.LinkLabel();
            this.textBoxIntSignalhaltID1 = new System.Windows.Forms.TextBox();
            this.groupBoxIntDWegAnfID = new System.Windows.Forms.GroupBox();
            this.linkLabelIntDWegAnfID = new System.Windows.Forms.LinkLabel();
            this.textBoxIntDWegAnfID = new System.Windows.Forms.TextBox();
            this.groupBoxIntFlankschutzAnfID = new System.Windows.Forms.GroupBox();
            this.linkLabelIntFlankschutzAnfID = new System.Windows.Forms.LinkLabel();
            this.textBoxIntFlankschutzAnfID = new System.Windows.Forms.TextBox();
            this.groupBoxIntRangierstrID = new System.Windows.Forms.GroupBox();
            this.linkLabelIntRangierstrID = new System.Windows.Forms.LinkLabel();
            this.textBoxIntRangierstrID = new System.Windows.Forms.TextBox();
            this.groupBoxIntBlockabschnittID = new System.Windows.Forms.GroupBox();
            this.linkLabelIntBlockabschnittID = new System.Windows.Forms.LinkLabel();
            this.textBoxIntBlockabschnittID = new System.Windows.Forms.TextBox();
            this.groupBoxIntZugstrID = new System.Windows.Forms.GroupBox();
            this.linkLabelIntZugstrID = new System.Windows.Forms.LinkLabel();
            this.textBoxIntZugstrID = new System.Windows.Forms.TextBox();
            this.groupBoxExtFahrstrGrpID = new System.Windows.Forms.GroupBox();
            this.linkLabelExtFahrstrGrpID = new System.Windows.Forms.LinkLabel();
            this.textBoxExtFahrstrGrpID = new System.Windows.Forms.TextBox();
            this.groupBoxRichtung = new System.Windows.Forms.GroupBox();
            this.radioButtonOut = new System.Windows.Forms.RadioButton();
            this.radioButtonIn = new System.Windows.Forms.RadioButton();
            this.groupBoxOberleitungExist = new System.Windows.Forms.GroupBox();
            this.checkBoxOberleitungExist = new System.Windows.Forms.CheckBox();
            this.linkLabelOberleitungExist = new System.Windows.Forms.LinkLabel();
            this.groupBoxAusfahrsperrmelder = new System.Windows.Forms.GroupBox();
            this.checkBoxAusfahrsperrmelder = new System.Windows.Forms.CheckBox();
            this.linkLabelAusfahrsperrmelder = new System.Windows.Forms.LinkLabel();
            this.groupBoxAusfahrabschnittZielVerwendung = new System.Windows.Forms.GroupBox();
            this.checkBoxAusfahrabschnittZielVerwendung = new System.Windows.Forms.CheckBox();
            this.linkLabelAusfahrabschnitt = new System.Windows.Forms.LinkLabel();
            this.groupBoxSignalgruppe = new System.Windows.Forms.GroupBox();
            this.buttonGoto = new System.Windows.Forms.Button();
            this.linkLabelSignalgruppe = new System.Windows.Forms.LinkLabel();
            this.groupBoxLupensymbol = new System.Windows.Forms.GroupBox();
            this.checkBoxLinksVomGleis = new System.Windows.Forms.CheckBox();
            this.linkLabelLinksVomGleis = new System.Windows.Forms.LinkLabel();
            this.groupBoxSelbststellFahrstrassen = new System.Windows.Forms.GroupBox();
            this.groupBoxSSB3 = new System.Windows.Forms.GroupBox();
            this.linkLabelSSB3 = new System.Windows.Forms.LinkLabel();
            this.textBoxSSB3 = new System.Windows.Forms.TextBox();
            this.groupBoxSSB2 = new System.Windows.Forms.GroupBox();
            this.linkLabelSSB2 = new System.Windows.Forms.LinkLabel();
            this.textBoxSSB2 = new System.Windows.Forms.TextBox();
            this.groupBoxSSB1 = new System.Windows.Forms.GroupBox();
            this.linkLabelSSB1 = new System.Windows.Forms.LinkLabel();
            this.textBoxSSB1 = new System.Windows.Forms.TextBox();
            this.groupBoxZugnummer = new System.Windows.Forms.GroupBox();
            this.linkLabelZugnummer = new System.Windows.Forms.LinkLabel();
            this.checkBoxGegengleis = new System.Windows.Forms.CheckBox();
            this.checkBoxAusfahrt = new System.Windows.Forms.CheckBox();
            this.checkBoxEinfahrt = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBoxName.SuspendLayout();
            this.groupBoxGleisfreimeldung.SuspendLayout();
            this.groupBoxStellbefehl.SuspendLayout();
            this.groupBoxSelbststellbetrieb.SuspendLayout();
            this.groupBoxZuglenkung.SuspendLayout();
            this.groupBoxRangierstrasseStartpunkt.SuspendLayout();
            this.groupBoxRangierstrasseZielpunkt.SuspendLayout();
            this.groupBoxZugstrasseZielpunkt.SuspendLayout();
            this.groupBoxZugstrasseStartpunkt.SuspendLayout();
            this.groupBoxExtStellwerk.SuspendLayout();
            this.groupBoxBlockGleisfreimeldungen.SuspendLayout();
            this.groupBoxRueckblock.SuspendLayout();
            this.groupBoxAkkustischeVorRueckblockmeldung.SuspendLayout();
            this.groupBoxBlockZustandsSpiegelung.SuspendLayout();
            this.groupBoxExtStellwerkGUID.SuspendLayout();
            this.groupBoxIntSignalhaltID5.SuspendLayout();
            this.groupBoxIntSignalhaltID4.SuspendLayout();
            this.groupBoxIntSignalhaltID3.SuspendLayout();
            this.groupBoxIntSignalhaltID2.SuspendLayout();
            this.groupBoxIntSignalhaltID1.SuspendLayout();
            this.groupBoxIntDWegAnfID.SuspendLayout();
            this.groupBoxIntFlankschutzAnfID.SuspendLayout();
            this.groupBoxIntRangierstrID.SuspendLayout();
            this.groupBoxIntBlockabschnittID.SuspendLayout();
            this.groupBoxIntZugstrID.SuspendLayout();
            this.groupBoxExtFahrstrGrpID.SuspendLayout();
            this.groupBoxRichtung.SuspendLayout();
            this.groupBoxOberleitungExist.SuspendLayout();
            this.groupBoxAusfahrsperrmelder.SuspendLayout();
            this.groupBoxAusfahrabschnittZielVerwendung.SuspendLayout();
            this.groupBoxSignalgruppe.SuspendLayout();
            this.groupBoxLupensymbol.SuspendLayout();
            this.groupBoxSelbststellFahrstrassen.SuspendLayout();
            this.groupBoxSSB3.SuspendLayout();
            this.groupBoxSSB2.SuspendLayout();
            this.groupBoxSSB1.SuspendLayout();
            this.groupBoxZugnummer.SuspendLayout();
            this.SuspendLayout();
            // 
            // linkLabelIntSignalhaltID4
            // 
            this.linkLabelIntSignalhaltID4.AutoSize = true;
            this.linkLabelIntSignalhaltID4.Location = new System.Drawing.Point(73, 22);
            this.linkLabelIntSignalhaltID4.Name = "linkLabelIntSignalhaltID4";
            this.linkLabelIntSignalhaltID4.Size = new System.Drawing.Size(57, 13);
            this.linkLabelIntSignalhaltID4.TabIndex = 1;
            this.linkLabelIntSignalhaltID4.TabStop = true;
            this.linkLabelIntSignalhaltID4.Text = "IntSig. ID4";
            this.linkLabelIntSignalhaltID4.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelIntSignalhaltID4_LinkClicked);
            // 
            // linkErlaubnisGruppe
            // 
            this.linkErlaubnisGruppe.AutoSize = true;
            this.linkErlaubnisGruppe.Location = new System.Drawing.Point(146, 46);
            this.linkErlaubnisGruppe.Name = "linkErlaubnisGruppe";
            this.linkErlaubnisGruppe.Size = new System.Drawing.Size(85, 13);
            this.linkErlaubnisGruppe.TabIndex = 1;
            this.linkErlaubnisGruppe.TabStop = true;
            this.linkErlaubnisGruppe.Text = "ErlaubnisGruppe";
            this.linkErlaubnisGruppe.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkErlaubnisGruppe_LinkClicked);
            // 
            // linkLabelGleisfreimeldung
            // 
            this.linkLabelGleisfreimeldung.AutoSize = true;
            this.linkLabelGleisfreimeldung.Location = new System.Drawing.Point(165, 53);
            this.linkLabelGleisfreimeldung.Name = "linkLabelGleisfreimeldung";
            this.linkLabelGleisfreimeldung.Size = new System.Drawing.Size(30, 13);
            this.linkLabelGleisfreimeldung.TabIndex = 1;
            this.linkLabelGleisfreimeldung.TabStop = true;
            this.linkLabelGleisfreimeldung.Text = "GFM";
            this.linkLabelGleisfreimeldung.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelGleisfreimeldung_LinkClicked);
            // 
            // linkLabelStellbefehl
            // 
            this.linkLabelStellbefehl.AutoSize = true;
            this.linkLabelStellbefehl.Location = new System.Drawing.Point(91, 23);
            this.linkLabelStellbefehl.Name = "linkLabelStellbefehl";
            this.linkLabelStellbefehl.Size = new System.Drawing.Size(56, 13);
            this.linkLabelStellbefehl.TabIndex = 1;
            this.linkLabelStellbefehl.TabStop = true;
            this.linkLabelStellbefehl.Text = "Stellbefehl";
            this.linkLabelStellbefehl.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelStellbefehl_LinkClicked);
            // 
            // linkLabelName
            // 
            this.linkLabelName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.linkLabelName.AutoSize = true;
            this.linkLabelName.Location = new System.Drawing.Point(81, 23);
            this.linkLabelName.Name = "linkLabelName";
            this.linkLabelName.Size = new System.Drawing.Size(35, 13);
            this.linkLabelName.TabIndex = 1;
            this.linkLabelName.TabStop = true;
            this.linkLabelName.Text = "Name";
            this.linkLabelName.Click += new System.EventHandler(this.linkLabelName_Click);
            // 
            // textBoxName
            // 
            this.textBoxName.AcceptsReturn = true;
            this.textBoxName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.errorProvider.SetError(this.textBoxName, "Eingabewert fehlt");
            this.textBoxName.Location = new System.Drawing.Point(6, 20);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(55, 20);
            this.textBoxName.TabIndex = 0;
            this.textBoxName.TextChanged += new System.EventHandler(this.textBoxName_TextChanged);
            this.textBoxName.Leave += new System.EventHandler(this.textBoxName_Leave);
            this.textBoxName.Validating += new System.ComponentModel.CancelEventHandler(this.ValidatingEditfelder);
            // 
            // errorProvider
            // 
            this.errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider.ContainerControl = this;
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
            // textBoxStellbefehl
            // 
            this.textBoxStellbefehl.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.errorProvider.SetError(this.textBoxStellbefehl, "Eingabewert fehlt");
            this.textBoxStellbefehl.Location = new System.Drawing.Point(6, 20);
            this.textBoxStellbefehl.Name = "textBoxStellbefehl";
            this.textBoxStellbefehl.Size = new System.Drawing.Size(64, 20);
            this.textBoxStellbefehl.TabIndex = 0;
            this.textBoxStellbefehl.TextChanged += new System.EventHandler(this.textBoxStellbefehl_TextChanged);
            this.textBoxStellbefehl.Leave += new System.EventHandler(this.textBoxStellbefehl_Leave);
            this.textBoxStellbefehl.Validating += new System.ComponentModel.CancelEventHandler(this.ValidatingEditfelderGr);
            // 
            // listBoxSignalgruppe
            // 
            this.errorProvider.SetError(this.listBoxSignalgruppe, "Auswahl fehlt");
            this.listBoxSignalgruppe.FormattingEnabled = true;
            this.listBoxSignalgruppe.HorizontalScrollbar = true;
            this.listBoxSignalgruppe.Location = new System.Drawing.Point(5, 19);
            this.listBoxSignalgruppe.Name = "listBoxSignalgruppe";
            this.listBoxSignalgruppe.Size = new System.Drawing.Size(140, 82);
            this.listBoxSignalgruppe.TabIndex = 0;
            this.listBoxSignalgruppe.SelectedValueChanged += new System.EventHandler(this.listBoxSignalgruppe_SelectedValueChanged);
            // 
            // listBoxBlockGleisfreimeldungen
            // 
            this.errorProvider.SetError(this.listBoxBlockGleisfreimeldungen, "Auswahl fehlt");
            this.listBoxBlockGleisfreimeldungen.FormattingEnabled = true;
            this.listBoxBlockGleisfreimeldungen.HorizontalScrollbar = true;
            this.listBoxBlockGleisfreimeldungen.Location = new System.Drawing.Point(5, 19);
            this.listBoxBlockGleisfreimeldungen.Name = "listBoxBlockGleisfreimeldungen";
            this.listBoxBlockGleisfreimeldungen.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.listBoxBlockGleisfreimeldungen.Size = new System.Drawing.Size(140, 69);
            this.listBoxBlockGleisfreimeldungen.TabIndex = 0;
            this.listBoxBlockGleisfreimeldungen.SelectedValueChanged += new System.EventHandler(this.listBoxBlockGleisfreimeldungen_SelectedValueChanged);
            // 
            // groupBoxName
            // 
            this.groupBoxName.Controls.Add(this.linkLabelName);
            this.groupBoxName.Controls.Add(this.textBoxName);
            this.groupBoxName.Location = new System.Drawing.Point(3, 5);
            this.groupBoxName.Name = "groupBoxName";
            this.groupBoxName.Size = new System.Drawing.Size(122, 45);
            this.groupBoxName.TabIndex = 0;
            this.groupBoxName.TabStop = false;
            this.groupBoxName.Text = "Name";
            // 
            // groupBoxGleisfreimeldung
            // 
            this.groupBoxGleisfreimeldung.Controls.Add(this.buttonGoto3);
            this.groupBoxGleisfreimeldung.Controls.Add(this.linkLabelGleisfreimeldung);
            this.groupBoxGleisfreimeldung.Controls.Add(this.listBoxGleisfreimeldung);
            this.groupBoxGleisfreimeldung.Location = new System.Drawing.Point(209, 50);
            this.groupBoxGleisfreimeldung.Name = "groupBoxGleisfreimeldung";
            this.groupBoxGleisfreimeldung.Size = new System.Drawing.Size(200, 114);
            this.groupBoxGleisfreimeldung.TabIndex = 5;
            this.groupBoxGleisfreimeldung.TabStop = false;
            this.groupBoxGleisfreimeldung.Text = "Gleisfreimeldung";
            // 
            // buttonGoto3
            // 
            this.buttonGoto3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonGoto3.BackColor = System.Drawing.SystemColors.Control;
            this.buttonGoto3.BackgroundImage = global::ESTWSpurplanEditor.Properties.Resources.GoLtrHS;
            this.buttonGoto3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonGoto3.Location = new System.Drawing.Point(168, 19);
            this.buttonGoto3.Name = "buttonGoto3";
            this.buttonGoto3.Size = new System.Drawing.Size(25, 20);
            this.buttonGoto3.TabIndex = 7;
            this.buttonGoto3.UseVisualStyleBackColor = false;
            this.buttonGoto3.EnabledChanged += new System.EventHandler(this.buttonGoto3_EnabledChanged);
            this.buttonGoto3.Click += new System.EventHandler(this.buttonGoto3_Click);
            // 
            // groupBoxStellbefehl
            // 
            this.groupBoxStellbefehl.Controls.Add(this.linkLabelStellbefehl);
            this.groupBoxStellbefehl.Controls.Add(this.textBoxStellbefehl);
            this.groupBoxStellbefehl.Location = new System.Drawing.Point(131, 5);
            this.groupBoxStellbefehl.Name = "groupBoxStellbefehl";
            this.groupBoxStellbefehl.Size = new System.Drawing.Size(154, 45);
            this.groupBoxStellbefehl.TabIndex = 1;
            this.groupBoxStellbefehl.TabStop = false;
            this.groupBoxStellbefehl.Text = "Stellbefehl";
            // 
            // buttonCancel
            // 
            this.buttonCancel.BackColor = System.Drawing.SystemColors.Control;
            this.buttonCancel.Location = new System.Drawing.Point(594, 46);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(94, 23);
            this.buttonCancel.TabIndex = 12;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = false;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonApply
            // 
            this.buttonApply.BackColor = System.Drawing.SystemColors.Control;
            this.buttonApply.Enabled = false;
            this.buttonApply.Location = new System.Drawing.Point(594, 11);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(94, 23);
            this.buttonApply.TabIndex = 11;
            this.buttonApply.Text = "Übernehmen";
            this.buttonApply.UseVisualStyleBackColor = false;
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // groupBoxSelbststellbetrieb
            // 
            this.groupBoxSelbststellbetrieb.Controls.Add(this.checkBoxSelbststellbetrieb);
            this.groupBoxSelbststellbetrieb.Controls.Add(this.linkLabelSelbststellbetrieb);
            this.groupBoxSelbststellbetrieb.Location = new System.Drawing.Point(417, 8);
            this.groupBoxSelbststellbetrieb.Name = "groupBoxSelbststellbetrieb";
            this.groupBoxSelbststellbetrieb.Size = new System.Drawing.Size(163, 48);
            this.groupBoxSelbststellbetrieb.TabIndex = 2;
            this.groupBoxSelbststellbetrieb.TabStop = false;
            this.groupBoxSelbststellbetrieb.Text = "Selbststellbetrieb";
            // 
            // checkBoxSelbststellbetrieb
            // 
            this.checkBoxSelbststellbetrieb.AutoSize = true;
            this.checkBoxSelbststellbetrieb.Location = new System.Drawing.Point(7, 20);
            this.checkBoxSelbststellbetrieb.Name = "checkBoxSelbststellbetrieb";
            this.checkBoxSelbststellbetrieb.Size = new System.Drawing.Size(62, 17);
            this.checkBoxSelbststellbetrieb.TabIndex = 0;
            this.checkBoxSelbststellbetrieb.Text = "möglich";
            this.checkBoxSelbststellbetrieb.UseVisualStyleBackColor = true;
            this.checkBoxSelbststellbetrieb.CheckedChanged += new System.EventHandler(this.checkBoxSelbststellbetrieb_CheckedChanged);
            // 
            // linkLabelSelbststellbetrieb
            // 
            this.linkLabelSelbststellbetrieb.AutoSize = true;
            this.linkLabelSelbststellbetrieb.Location = new System.Drawing.Point(70, 22);
            this.linkLabelSelbststellbetrieb.Name = "linkLabelSelbststellbetrieb";
            this.linkLabelSelbststellbetrieb.Size = new System.Drawing.Size(86, 13);
            this.linkLabelSelbststellbetrieb.TabIndex = 1;
            this.linkLabelSelbststellbetrieb.TabStop = true;
            this.linkLabelSelbststellbetrieb.Text = "Selbststellbetrieb";
            this.linkLabelSelbststellbetrieb.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelSelbststellbetrieb_LinkClicked);
            // 
            // groupBoxZuglenkung
            // 
            this.groupBoxZuglenkung.Controls.Add(this.checkBoxZuglenkung);
            this.groupBoxZuglenkung.Controls.Add(this.linkLabelZuglenkung);
            this.groupBoxZuglenkung.Location = new System.Drawing.Point(417, 62);
            this.groupBoxZuglenkung.Name = "groupBoxZuglenkung";
            this.groupBoxZuglenkung.Size = new System.Drawing.Size(163, 48);
            this.groupBoxZuglenkung.TabIndex = 3;
            this.groupBoxZuglenkung.TabStop = false;
            this.groupBoxZuglenkung.Text = "Zuglenkung";
            // 
            // checkBoxZuglenkung
            // 
            this.checkBoxZuglenkung.AutoSize = true;
            this.checkBoxZuglenkung.Location = new System.Drawing.Point(7, 20);
            this.checkBoxZuglenkung.Name = "checkBoxZuglenkung";
            this.checkBoxZuglenkung.Size = new System.Drawing.Size(62, 17);
            this.checkBoxZuglenkung.TabIndex = 0;
            this.checkBoxZuglenkung.Text = "möglich";
            this.checkBoxZuglenkung.UseVisualStyleBackColor = true;
            this.checkBoxZuglenkung.CheckedChanged += new System.EventHandler(this.checkBoxZuglenkung_CheckedChanged);
            // 
            // linkLabelZuglenkung
            // 
            this.linkLabelZuglenkung.AutoSize = true;
            this.linkLabelZuglenkung.Location = new System.Drawing.Point(92, 21);
            this.linkLabelZuglenkung.Name = "linkLabelZuglenkung";
            this.linkLabelZuglenkung.Size = new System.Drawing.Size(64, 13);
            this.linkLabelZuglenkung.TabIndex = 1;
            this.linkLabelZuglenkung.TabStop = true;
            this.linkLabelZuglenkung.Text = "Zuglenkung";
            this.linkLabelZuglenkung.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelZuglenkung_LinkClicked);
            // 
            // groupBoxRangierstrasseStartpunkt
            // 
            this.groupBoxRangierstrasseStartpunkt.Controls.Add(this.checkBoxRangierstrasseStartpunkt);
            this.groupBoxRangierstrasseStartpunkt.Controls.Add(this.linkLabelRangierstrasseStartpunkt);
            this.groupBoxRangierstrasseStartpunkt.Location = new System.Drawing.Point(3, 170);
            this.groupBoxRangierstrasseStartpunkt.Name = "groupBoxRangierstrasseStartpunkt";
            this.groupBoxRangierstrasseStartpunkt.Size = new System.Drawing.Size(163, 45);
            this.groupBoxRangierstrasseStartpunkt.TabIndex = 6;
            this.groupBoxRangierstrasseStartpunkt.TabStop = false;
            this.groupBoxRangierstrasseStartpunkt.Text = "Rangierstrasse Startpunkt";
            // 
            // checkBoxRangierstrasseStartpunkt
            // 
            this.checkBoxRangierstrasseStartpunkt.AutoSize = true;
            this.checkBoxRangierstrasseStartpunkt.Location = new System.Drawing.Point(7, 20);
            this.checkBoxRangierstrasseStartpunkt.Name = "checkBoxRangierstrasseStartpunkt";
            this.checkBoxRangierstrasseStartpunkt.Size = new System.Drawing.Size(58, 17);
            this.checkBoxRangierstrasseStartpunkt.TabIndex = 0;
            this.checkBoxRangierstrasseStartpunkt.Text = "erlaubt";
            this.checkBoxRangierstrasseStartpunkt.UseVisualStyleBackColor = true;
            this.checkBoxRangierstrasseStartpunkt.CheckedChanged += new System.EventHandler(this.checkBoxRangierstrasseStartpunkt_CheckedChanged);
            // 
            // linkLabelRangierstrasseStartpunkt
            // 
            this.linkLabelRangierstrasseStartpunkt.AutoSize = true;
            this.linkLabelRangierstrasseStartpunkt.Location = new System.Drawing.Point(71, 21);
            this.linkLabelRangierstrasseStartpunkt.Name = "linkLabelRangierstrasseStartpunkt";
            this.linkLabelRangierstrasseStartpunkt.Size = new System.Drawing.Size(83, 13);
            this.linkLabelRangierstrasseStartpunkt.TabIndex = 1;
            this.linkLabelRangierstrasseStartpunkt.TabStop = true;
            this.linkLabelRangierstrasseStartpunkt.Text = "Rangierstr. Start";
            this.linkLabelRangierstrasseStartpunkt.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelRangierstrasseStartpunkt_LinkClicked);
            // 
            // groupBoxRangierstrasseZielpunkt
            // 
            this.groupBoxRangierstrasseZielpunkt.Controls.Add(this.checkBoxRangierstrasseZielpunkt);
            this.groupBoxRangierstrasseZielpunkt.Controls.Add(this.linkLabelRangierstrasseZielpunkt);
            this.groupBoxRangierstrasseZielpunkt.Location = new System.Drawing.Point(172, 170);
            this.groupBoxRangierstrasseZielpunkt.Name = "groupBoxRangierstrasseZielpunkt";
            this.groupBoxRangierstrasseZielpunkt.Size = new System.Drawing.Size(163, 45);
            this.groupBoxRangierstrasseZielpunkt.TabIndex = 7;
            this.groupBoxRangierstrasseZielpunkt.TabStop = false;
            this.groupBoxRangierstrasseZielpunkt.Text = "Rangierstrasse Zielpunkt";
            // 
            // checkBoxRangierstrasseZielpunkt
            // 
            this.checkBoxRangierstrasseZielpunkt.AutoSize = true;
            this.checkBoxRangierstrasseZielpunkt.Location = new System.Drawing.Point(7, 20);
            this.checkBoxRangierstrasseZielpunkt.Name = "checkBoxRangierstrasseZielpunkt";
            this.checkBoxRangierstrasseZielpunkt.Size = new System.Drawing.Size(58, 17);
            this.checkBoxRangierstrasseZielpunkt.TabIndex = 0;
            this.checkBoxRangierstrasseZielpunkt.Text = "erlaubt";
            this.checkBoxRangierstrasseZielpunkt.UseVisualStyleBackColor = true;
            this.checkBoxRangierstrasseZielpunkt.CheckedChanged += new System.EventHandler(this.checkBoxRangierstrasseZielpunkt_CheckedChanged);
            // 
            // linkLabelRangierstrasseZielpunkt
            // 
            this.linkLabelRangierstrasseZielpunkt.AutoSize = true;
            this.linkLabelRangierstrasseZielpunkt.Location = new System.Drawing.Point(71, 21);
            this.linkLabelRangierstrasseZielpunkt.Name = "linkLabelRangierstrasseZielpunkt";
            this.linkLabelRangierstrasseZielpunkt.Size = new System.Drawing.Size(78, 13);
            this.linkLabelRangierstrasseZielpunkt.TabIndex = 1;
            this.linkLabelRangierstrasseZielpunkt.TabStop = true;
            this.linkLabelRangierstrasseZielpunkt.Text = "Rangierstr. Ziel";
            this.linkLabelRangierstrasseZielpunkt.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelRangierstrasseZielpunkt_LinkClicked);
            // 
            // groupBoxZugstrasseZielpunkt
            // 
            this.groupBoxZugstrasseZielpunkt.Controls.Add(this.checkBoxZugstrasseZielpunkt);
            this.groupBoxZugstrasseZielpunkt.Controls.Add(this.linkLabelZugstrasseZielpunkt);
            this.groupBoxZugstrasseZielpunkt.Location = new System.Drawing.Point(486, 170);
            this.groupBoxZugstrasseZielpunkt.Name = "groupBoxZugstrasseZielpunkt";
            this.groupBoxZugstrasseZielpunkt.Size = new System.Drawing.Size(140, 45);
            this.groupBoxZugstrasseZielpunkt.TabIndex = 9;
            this.groupBoxZugstrasseZielpunkt.TabStop = false;
            this.groupBoxZugstrasseZielpunkt.Text = "Zugstrasse Zielpunkt";
            // 
            // checkBoxZugstrasseZielpunkt
            // 
            this.checkBoxZugstrasseZielpunkt.AutoSize = true;
            this.checkBoxZugstrasseZielpunkt.Location = new System.Drawing.Point(7, 20);
            this.checkBoxZugstrasseZielpunkt.Name = "checkBoxZugstrasseZielpunkt";
            this.checkBoxZugstrasseZielpunkt.Size = new System.Drawing.Size(58, 17);
            this.checkBoxZugstrasseZielpunkt.TabIndex = 0;
            this.checkBoxZugstrasseZielpunkt.Text = "erlaubt";
            this.checkBoxZugstrasseZielpunkt.UseVisualStyleBackColor = true;
            this.checkBoxZugstrasseZielpunkt.CheckedChanged += new System.EventHandler(this.checkBoxZugstrasseZielpunkt_CheckedChanged);
            // 
            // linkLabelZugstrasseZielpunkt
            // 
            this.linkLabelZugstrasseZielpunkt.AutoSize = true;
            this.linkLabelZugstrasseZielpunkt.Location = new System.Drawing.Point(71, 21);
            this.linkLabelZugstrasseZielpunkt.Name = "linkLabelZugstrasseZielpunkt";
            this.linkLabelZugstrasseZielpunkt.Size = new System.Drawing.Size(60, 13);
            this.linkLabelZugstrasseZielpunkt.TabIndex = 1;
            this.linkLabelZugstrasseZielpunkt.TabStop = true;
            this.linkLabelZugstrasseZielpunkt.Text = "Zugstr. Ziel";
            this.linkLabelZugstrasseZielpunkt.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelZugstrasseZielpunkt_LinkClicked);
            // 
            // groupBoxZugstrasseStartpunkt
            // 
            this.groupBoxZugstrasseStartpunkt.Controls.Add(this.checkBoxZugstrasseStartpunkt);
            this.groupBoxZugstrasseStartpunkt.Controls.Add(this.linkLabelZugstrasseStartpunkt);
            this.groupBoxZugstrasseStartpunkt.Location = new System.Drawing.Point(341, 170);
            this.groupBoxZugstrasseStartpunkt.Name = "groupBoxZugstrasseStartpunkt";
            this.groupBoxZugstrasseStartpunkt.Size = new System.Drawing.Size(139, 45);
            this.groupBoxZugstrasseStartpunkt.TabIndex = 8;
            this.groupBoxZugstrasseStartpunkt.TabStop = false;
            this.groupBoxZugstrasseStartpunkt.Text = "Zugstrasse Startpunkt";
            // 
            // checkBoxZugstrasseStartpunkt
            // 
            this.checkBoxZugstrasseStartpunkt.AutoSize = true;
            this.checkBoxZugstrasseStartpunkt.Location = new System.Drawing.Point(7, 20);
            this.checkBoxZugstrasseStartpunkt.Name = "checkBoxZugstrasseStartpunkt";
            this.checkBoxZugstrasseStartpunkt.Size = new System.Drawing.Size(58, 17);
            this.checkBoxZugstrasseStartpunkt.TabIndex = 0;
            this.checkBoxZugstrasseStartpunkt.Text = "erlaubt";
            this.checkBoxZugstrasseStartpunkt.UseVisualStyleBackColor = true;
            this.checkBoxZugstrasseStartpunkt.CheckedChanged += new System.EventHandler(this.checkBoxZugstrasseStartpunkt_CheckedChanged);
            // 
            // linkLabelZugstrasseStartpunkt
            // 
            this.linkLabelZugstrasseStartpunkt.AutoSize = true;
            this.linkLabelZugstrasseStartpunkt.Location = new System.Drawing.Point(71, 21);
            this.linkLabelZugstrasseStartpunkt.Name = "linkLabelZugstrasseStartpunkt";
            this.linkLabelZugstrasseStartpunkt.Size = new System.Drawing.Size(65, 13);
            this.linkLabelZugstrasseStartpunkt.TabIndex = 1;
            this.linkLabelZugstrasseStartpunkt.TabStop = true;
            this.linkLabelZugstrasseStartpunkt.Text = "Zugstr. Start";
            this.linkLabelZugstrasseStartpunkt.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelZugstrasseStartpunkt_LinkClicked);
            // 
            // groupBoxExtStellwerk
            // 
            this.groupBoxExtStellwerk.Controls.Add(this.groupBoxBlockGleisfreimeldungen);
            this.groupBoxExtStellwerk.Controls.Add(this.groupBoxRueckblock);
            this.groupBoxExtStellwerk.Controls.Add(this.groupBoxAkkustischeVorRueckblockmeldung);
            this.groupBoxExtStellwerk.Controls.Add(this.groupBoxBlockZustandsSpiegelung);
            this.groupBoxExtStellwerk.Controls.Add(this.groupBoxExtStellwerkGUID);
            this.groupBoxExtStellwerk.Controls.Add(this.groupBoxIntSignalhaltID5);
            this.groupBoxExtStellwerk.Controls.Add(this.groupBoxIntSignalhaltID4);
            this.groupBoxExtStellwerk.Controls.Add(this.groupBoxIntSignalhaltID3);
            this.groupBoxExtStellwerk.Controls.Add(this.groupBoxIntSignalhaltID2);
            this.groupBoxExtStellwerk.Controls.Add(this.groupBoxIntSignalhaltID1);
            this.groupBoxExtStellwerk.Controls.Add(this.groupBoxIntDWegAnfID);
            this.groupBoxExtStellwerk.Controls.Add(this.groupBoxIntFlankschutzAnfID);
            this.groupBoxExtStellwerk.Controls.Add(this.groupBoxIntRangierstrID);
            this.groupBoxExtStellwerk.Controls.Add(this.groupBoxIntBlockabschnittID);
            this.groupBoxExtStellwerk.Controls.Add(this.groupBoxIntZugstrID);
            this.groupBoxExtStellwerk.Controls.Add(this.groupBoxExtFahrstrGrpID);
            this.groupBoxExtStellwerk.Controls.Add(this.groupBoxRichtung);
            this.groupBoxExtStellwerk.Location = new System.Drawing.Point(3, 221);
            this.groupBoxExtStellwerk.Name = "groupBoxExtStellwerk";
            this.groupBoxExtStellwerk.Size = new System.Drawing.Size(711, 322);
            this.groupBoxExtStellwerk.TabIndex = 10;
            this.groupBoxExtStellwerk.TabStop = false;
            this.groupBoxExtStellwerk.Text = "Kommunikation mit externem Stellwerk und Block Informationen";
            this.groupBoxExtStellwerk.Visible = false;
            // 
            // groupBoxBlockGleisfreimeldungen
            // 
            this.groupBoxBlockGleisfreimeldungen.Controls.Add(this.linkLabelBlockGleisfreimeldungen);
            this.groupBoxBlockGleisfreimeldungen.Controls.Add(this.listBoxBlockGleisfreimeldungen);
            this.groupBoxBlockGleisfreimeldungen.Location = new System.Drawing.Point(482, 13);
            this.groupBoxBlockGleisfreimeldungen.Name = "groupBoxBlockGleisfreimeldungen";
            this.groupBoxBlockGleisfreimeldungen.Size = new System.Drawing.Size(224, 96);
            this.groupBoxBlockGleisfreimeldungen.TabIndex = 19;
            this.groupBoxBlockGleisfreimeldungen.TabStop = false;
            this.groupBoxBlockGleisfreimeldungen.Text = "Gleisfreimeldungen (mehrf. Auswahl)";
            // 
            // linkLabelBlockGleisfreimeldungen
            // 
            this.linkLabelBlockGleisfreimeldungen.AutoSize = true;
            this.linkLabelBlockGleisfreimeldungen.Location = new System.Drawing.Point(165, 53);
            this.linkLabelBlockGleisfreimeldungen.Name = "linkLabelBlockGleisfreimeldungen";
            this.linkLabelBlockGleisfreimeldungen.Size = new System.Drawing.Size(30, 13);
            this.linkLabelBlockGleisfreimeldungen.TabIndex = 1;
            this.linkLabelBlockGleisfreimeldungen.TabStop = true;
            this.linkLabelBlockGleisfreimeldungen.Text = "GFM";
            this.linkLabelBlockGleisfreimeldungen.Click += new System.EventHandler(this.linkLabelBlockGleisfreimeldungen_Click);
            // 
            // groupBoxRueckblock
            // 
            this.groupBoxRueckblock.Controls.Add(this.buttonRueckblock);
            this.groupBoxRueckblock.Controls.Add(this.linkLabelRueckblock);
            this.groupBoxRueckblock.Controls.Add(this.listBoxRueckblock);
            this.groupBoxRueckblock.Location = new System.Drawing.Point(250, 13);
            this.groupBoxRueckblock.Name = "groupBoxRueckblock";
            this.groupBoxRueckblock.Size = new System.Drawing.Size(226, 96);
            this.groupBoxRueckblock.TabIndex = 18;
            this.groupBoxRueckblock.TabStop = false;
            this.groupBoxRueckblock.Text = "Rückblocken zu";
            // 
            // buttonRueckblock
            // 
            this.buttonRueckblock.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonRueckblock.BackColor = System.Drawing.SystemColors.Control;
            this.buttonRueckblock.BackgroundImage = global::ESTWSpurplanEditor.Properties.Resources.GoLtrHS;
            this.buttonRueckblock.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonRueckblock.Location = new System.Drawing.Point(165, 19);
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
            this.linkLabelRueckblock.Location = new System.Drawing.Point(162, 52);
            this.linkLabelRueckblock.Name = "linkLabelRueckblock";
            this.linkLabelRueckblock.Size = new System.Drawing.Size(59, 13);
            this.linkLabelRueckblock.TabIndex = 1;
            this.linkLabelRueckblock.TabStop = true;
            this.linkLabelRueckblock.Text = "Rückblock";
            this.linkLabelRueckblock.Click += new System.EventHandler(this.linkLabelRueckblock_Click);
            // 
            // listBoxRueckblock
            // 
            this.listBoxRueckblock.FormattingEnabled = true;
            this.listBoxRueckblock.HorizontalScrollbar = true;
            this.listBoxRueckblock.Location = new System.Drawing.Point(5, 19);
            this.listBoxRueckblock.Name = "listBoxRueckblock";
            this.listBoxRueckblock.Size = new System.Drawing.Size(140, 69);
            this.listBoxRueckblock.TabIndex = 0;
            this.listBoxRueckblock.SelectedValueChanged += new System.EventHandler(this.listBoxRueckblock_SelectedValueChanged);
            // 
            // groupBoxAkkustischeVorRueckblockmeldung
            // 
            this.groupBoxAkkustischeVorRueckblockmeldung.Controls.Add(this.checkBoxAkkustischeVorRueckblockmeldung);
            this.groupBoxAkkustischeVorRueckblockmeldung.Controls.Add(this.linkLabelAkkustischeVorRueckblockmeldung);
            this.groupBoxAkkustischeVorRueckblockmeldung.Location = new System.Drawing.Point(171, 166);
            this.groupBoxAkkustischeVorRueckblockmeldung.Name = "groupBoxAkkustischeVorRueckblockmeldung";
            this.groupBoxAkkustischeVorRueckblockmeldung.Size = new System.Drawing.Size(135, 45);
            this.groupBoxAkkustischeVorRueckblockmeldung.TabIndex = 14;
            this.groupBoxAkkustischeVorRueckblockmeldung.TabStop = false;
            this.groupBoxAkkustischeVorRueckblockmeldung.Text = "Vor/Rückblockmeld.";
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
            this.linkLabelAkkustischeVorRueckblockmeldung.Location = new System.Drawing.Point(76, 22);
            this.linkLabelAkkustischeVorRueckblockmeldung.Name = "linkLabelAkkustischeVorRueckblockmeldung";
            this.linkLabelAkkustischeVorRueckblockmeldung.Size = new System.Drawing.Size(48, 13);
            this.linkLabelAkkustischeVorRueckblockmeldung.TabIndex = 1;
            this.linkLabelAkkustischeVorRueckblockmeldung.TabStop = true;
            this.linkLabelAkkustischeVorRueckblockmeldung.Text = "Akkustik";
            this.linkLabelAkkustischeVorRueckblockmeldung.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelAkkustischeVorRueckblockmeldung_LinkClicked);
            // 
            // groupBoxBlockZustandsSpiegelung
            // 
            this.groupBoxBlockZustandsSpiegelung.Controls.Add(this.buttonGoto2);
            this.groupBoxBlockZustandsSpiegelung.Controls.Add(this.linkErlaubnisGruppe);
            this.groupBoxBlockZustandsSpiegelung.Controls.Add(this.listBoxBoxBlockZustandsSpiegelung);
            this.groupBoxBlockZustandsSpiegelung.Location = new System.Drawing.Point(5, 13);
            this.groupBoxBlockZustandsSpiegelung.Name = "groupBoxBlockZustandsSpiegelung";
            this.groupBoxBlockZustandsSpiegelung.Size = new System.Drawing.Size(239, 96);
            this.groupBoxBlockZustandsSpiegelung.TabIndex = 3;
            this.groupBoxBlockZustandsSpiegelung.TabStop = false;
            this.groupBoxBlockZustandsSpiegelung.Text = "Fahrsperre durch Erlaubnisgruppe";
            // 
            // buttonGoto2
            // 
            this.buttonGoto2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonGoto2.BackColor = System.Drawing.SystemColors.Control;
            this.buttonGoto2.BackgroundImage = global::ESTWSpurplanEditor.Properties.Resources.GoLtrHS;
            this.buttonGoto2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonGoto2.Location = new System.Drawing.Point(176, 19);
            this.buttonGoto2.Name = "buttonGoto2";
            this.buttonGoto2.Size = new System.Drawing.Size(25, 20);
            this.buttonGoto2.TabIndex = 6;
            this.buttonGoto2.UseVisualStyleBackColor = false;
            this.buttonGoto2.EnabledChanged += new System.EventHandler(this.buttonGoto2_EnabledChanged);
            this.buttonGoto2.Click += new System.EventHandler(this.buttonGoto2_Click);
            // 
            // listBoxBoxBlockZustandsSpiegelung
            // 
            this.listBoxBoxBlockZustandsSpiegelung.FormattingEnabled = true;
            this.listBoxBoxBlockZustandsSpiegelung.HorizontalScrollbar = true;
            this.listBoxBoxBlockZustandsSpiegelung.Location = new System.Drawing.Point(5, 19);
            this.listBoxBoxBlockZustandsSpiegelung.Name = "listBoxBoxBlockZustandsSpiegelung";
            this.listBoxBoxBlockZustandsSpiegelung.Size = new System.Drawing.Size(135, 69);
            this.listBoxBoxBlockZustandsSpiegelung.TabIndex = 0;
            this.listBoxBoxBlockZustandsSpiegelung.SelectedValueChanged += new System.EventHandler(this.listBoxBoxBlockZustandsSpiegelung_SelectedValueChanged);
            // 
            // groupBoxExtStellwerkGUID
            // 
            this.groupBoxExtStellwerkGUID.Controls.Add(this.linkLabelExtStellwerkGUID);
            this.groupBoxExtStellwerkGUID.Controls.Add(this.textBoxExtStellwerkGUID);
            this.groupBoxExtStellwerkGUID.Location = new System.Drawing.Point(216, 115);
            this.groupBoxExtStellwerkGUID.Name = "groupBoxExtStellwerkGUID";
            this.groupBoxExtStellwerkGUID.Size = new System.Drawing.Size(347, 45);
            this.groupBoxExtStellwerkGUID.TabIndex = 1;
            this.groupBoxExtStellwerkGUID.TabStop = false;
            this.groupBoxExtStellwerkGUID.Text = "Ext. Stellwerk 12345678-1234-1234-1234-123456789ABC";
            // 
            // linkLabelExtStellwerkGUID
            // 
            this.linkLabelExtStellwerkGUID.AutoSize = true;
            this.linkLabelExtStellwerkGUID.Location = new System.Drawing.Point(285, 22);
            this.linkLabelExtStellwerkGUID.Name = "linkLabelExtStellwerkGUID";
            this.linkLabelExtStellwerkGUID.Size = new System.Drawing.Size(40, 13);
            this.linkLabelExtStellwerkGUID.TabIndex = 1;
            this.linkLabelExtStellwerkGUID.TabStop = true;
            this.linkLabelExtStellwerkGUID.Text = "ExtStw";
            this.linkLabelExtStellwerkGUID.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelExtStellwerkGUID_LinkClicked);
            // 
            // textBoxExtStellwerkGUID
            // 
            this.textBoxExtStellwerkGUID.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBoxExtStellwerkGUID.Location = new System.Drawing.Point(6, 19);
            this.textBoxExtStellwerkGUID.Name = "textBoxExtStellwerkGUID";
            this.textBoxExtStellwerkGUID.Size = new System.Drawing.Size(255, 20);
            this.textBoxExtStellwerkGUID.TabIndex = 0;
            this.textBoxExtStellwerkGUID.Text = "XXXXXXXX-XXXX-XXXX-XXXX-XXXXXXXXXXXX";
            this.textBoxExtStellwerkGUID.TextChanged += new System.EventHandler(this.textBoxExtStellwerkGUID_TextChanged);
            this.textBoxExtStellwerkGUID.Validating += new System.ComponentModel.CancelEventHandler(this.ValidatingGuiDfelder);
            // 
            // groupBoxIntSignalhaltID5
            // 
            this.groupBoxIntSignalhaltID5.Controls.Add(this.linkLabelIntSignalhaltID5);
            this.groupBoxIntSignalhaltID5.Controls.Add(this.textBoxIntSignalhaltID5);
            this.groupBoxIntSignalhaltID5.Location = new System.Drawing.Point(569, 214);
            this.groupBoxIntSignalhaltID5.Name = "groupBoxIntSignalhaltID5";
            this.groupBoxIntSignalhaltID5.Size = new System.Drawing.Size(135, 45);
            this.groupBoxIntSignalhaltID5.TabIndex = 13;
            this.groupBoxIntSignalhaltID5.TabStop = false;
            this.groupBoxIntSignalhaltID5.Text = "Interne Signalhalt ID 5";
            // 
            // linkLabelIntSignalhaltID5
            // 
            this.linkLabelIntSignalhaltID5.AutoSize = true;
            this.linkLabelIntSignalhaltID5.Location = new System.Drawing.Point(73, 22);
            this.linkLabelIntSignalhaltID5.Name = "linkLabelIntSignalhaltID5";
            this.linkLabelIntSignalhaltID5.Size = new System.Drawing.Size(57, 13);
            this.linkLabelIntSignalhaltID5.TabIndex = 1;
            this.linkLabelIntSignalhaltID5.TabStop = true;
            this.linkLabelIntSignalhaltID5.Text = "IntSig. ID5";
            this.linkLabelIntSignalhaltID5.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelIntSignalhaltID5_LinkClicked);
            // 
            // textBoxIntSignalhaltID5
            // 
            this.textBoxIntSignalhaltID5.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBoxIntSignalhaltID5.Location = new System.Drawing.Point(6, 19);
            this.textBoxIntSignalhaltID5.Name = "textBoxIntSignalhaltID5";
            this.textBoxIntSignalhaltID5.Size = new System.Drawing.Size(48, 20);
            this.textBoxIntSignalhaltID5.TabIndex = 0;
            this.textBoxIntSignalhaltID5.TextChanged += new System.EventHandler(this.textBoxIntSignalhaltID5_TextChanged);
            this.textBoxIntSignalhaltID5.Validating += new System.ComponentModel.CancelEventHandler(this.ValidatingEditfelderGr);
            // 
            // groupBoxIntSignalhaltID4
            // 
            this.groupBoxIntSignalhaltID4.Controls.Add(this.linkLabelIntSignalhaltID4);
            this.groupBoxIntSignalhaltID4.Controls.Add(this.textBoxIntSignalhaltID4);
            this.groupBoxIntSignalhaltID4.Location = new System.Drawing.Point(428, 214);
            this.groupBoxIntSignalhaltID4.Name = "groupBoxIntSignalhaltID4";
            this.groupBoxIntSignalhaltID4.Size = new System.Drawing.Size(135, 45);
            this.groupBoxIntSignalhaltID4.TabIndex = 12;
            this.groupBoxIntSignalhaltID4.TabStop = false;
            this.groupBoxIntSignalhaltID4.Text = "Interne Signalhalt ID 4";
            // 
            // textBoxIntSignalhaltID4
            // 
            this.textBoxIntSignalhaltID4.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBoxIntSignalhaltID4.Location = new System.Drawing.Point(6, 19);
            this.textBoxIntSignalhaltID4.Name = "textBoxIntSignalhaltID4";
            this.textBoxIntSignalhaltID4.Size = new System.Drawing.Size(48, 20);
            this.textBoxIntSignalhaltID4.TabIndex = 0;
            this.textBoxIntSignalhaltID4.TextChanged += new System.EventHandler(this.textBoxIntSignalhaltID4_TextChanged);
            this.textBoxIntSignalhaltID4.Validating += new System.ComponentModel.CancelEventHandler(this.ValidatingEditfelderGr);
            // 
            // groupBoxIntSignalhaltID3
            // 
            this.groupBoxIntSignalhaltID3.Controls.Add(this.linkLabelIntSignalhaltID3);
            this.groupBoxIntSignalhaltID3.Controls.Add(this.textBoxIntSignalhaltID3);
            this.groupBoxIntSignalhaltID3.Location = new System.Drawing.Point(287, 214);
            this.groupBoxIntSignalhaltID3.Name = "groupBoxIntSignalhaltID3";
            this.groupBoxIntSignalhaltID3.Size = new System.Drawing.Size(135, 45);
            this.groupBoxIntSignalhaltID3.TabIndex = 11;
            this.groupBoxIntSignalhaltID3.TabStop = false;
            this.groupBoxIntSignalhaltID3.Text = "Interne Signalhalt ID 3";
            // 
            // linkLabelIntSignalhaltID3
            // 
            this.linkLabelIntSignalhaltID3.AutoSize = true;
            this.linkLabelIntSignalhaltID3.Location = new System.Drawing.Point(73, 22);
            this.linkLabelIntSignalhaltID3.Name = "linkLabelIntSignalhaltID3";
            this.linkLabelIntSignalhaltID3.Size = new System.Drawing.Size(57, 13);
            this.linkLabelIntSignalhaltID3.TabIndex = 1;
            this.linkLabelIntSignalhaltID3.TabStop = true;
            this.linkLabelIntSignalhaltID3.Text = "IntSig. ID3";
            this.linkLabelIntSignalhaltID3.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelIntSignalhaltID3_LinkClicked);
            // 
            // textBoxIntSignalhaltID3
            // 
            this.textBoxIntSignalhaltID3.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBoxIntSignalhaltID3.Location = new System.Drawing.Point(6, 19);
            this.textBoxIntSignalhaltID3.Name = "textBoxIntSignalhaltID3";
            this.textBoxIntSignalhaltID3.Size = new System.Drawing.Size(48, 20);
            this.textBoxIntSignalhaltID3.TabIndex = 0;
            this.textBoxIntSignalhaltID3.TextChanged += new System.EventHandler(this.textBoxIntSignalhaltID3_TextChanged);
            this.textBoxIntSignalhaltID3.Validating += new System.ComponentModel.CancelEventHandler(this.ValidatingEditfelderGr);
            // 
            // groupBoxIntSignalhaltID2
            // 
            this.groupBoxIntSignalhaltID2.Controls.Add(this.linkLabelIntSignalhaltID2);
            this.groupBoxIntSignalhaltID2.Controls.Add(this.textBoxIntSignalhaltID2);
            this.groupBoxIntSignalhaltID2.Location = new System.Drawing.Point(146, 214);
            this.groupBoxIntSignalhaltID2.Name = "groupBoxIntSignalhaltID2";
            this.groupBoxIntSignalhaltID2.Size = new System.Drawing.Size(135, 45);
            this.groupBoxIntSignalhaltID2.TabIndex = 10;
            this.groupBoxIntSignalhaltID2.TabStop = false;
            this.groupBoxIntSignalhaltID2.Text = "Interne Signalhalt ID 2";
            // 
            // linkLabelIntSignalhaltID2
            // 
            this.linkLabelIntSignalhaltID2.AutoSize = true;
            this.linkLabelIntSignalhaltID2.Location = new System.Drawing.Point(73, 22);
            this.linkLabelIntSignalhaltID2.Name = "linkLabelIntSignalhaltID2";
            this.linkLabelIntSignalhaltID2.Size = new System.Drawing.Size(57, 13);
            this.linkLabelIntSignalhaltID2.TabIndex = 1;
            this.linkLabelIntSignalhaltID2.TabStop = true;
            this.linkLabelIntSignalhaltID2.Text = "IntSig. ID2";
            this.linkLabelIntSignalhaltID2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelIntSignalhaltID2_LinkClicked);
            // 
            // textBoxIntSignalhaltID2
            // 
            this.textBoxIntSignalhaltID2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBoxIntSignalhaltID2.Location = new System.Drawing.Point(6, 19);
            this.textBoxIntSignalhaltID2.Name = "textBoxIntSignalhaltID2";
            this.textBoxIntSignalhaltID2.Size = new System.Drawing.Size(48, 20);
            this.textBoxIntSignalhaltID2.TabIndex = 0;
            this.textBoxIntSignalhaltID2.TextChanged += new System.EventHandler(this.textBoxIntSignalhaltID2_TextChanged);
            this.textBoxIntSignalhaltID2.Validating += new System.ComponentModel.CancelEventHandler(this.ValidatingEditfelderGr);
            // 
            // groupBoxIntSignalhaltID1
            // 
            this.groupBoxIntSignalhaltID1.Controls.Add(this.linkLabelIntSignalhaltID1);
            this.groupBoxIntSignalhaltID1.Controls.Add(this.textBoxIntSignalhaltID1);
            this.groupBoxIntSignalhaltID1.Location = new System.Drawing.Point(5, 214);
            this.groupBoxIntSignalhaltID1.Name = "groupBoxIntSignalhaltID1";
            this.groupBoxIntSignalhaltID1.Size = new System.Drawing.Size(135, 45);
            this.groupBoxIntSignalhaltID1.TabIndex = 9;
            this.groupBoxIntSignalhaltID1.TabStop = false;
            this.groupBoxIntSignalhaltID1.Text = "Interne Signalhalt ID 1";
            // 
            // linkLabelIntSignalhaltID1
            // 
            this.linkLabelIntSignalhaltID1.AutoSize = true;
            this.linkLabelIntSignalhaltID1.Location = new System.Drawing.Point(73, 22);
            this.linkLabelIntSignalhaltID1.Name = "linkLabelIntSignalhaltID1";
            this.linkLabelIntSignalhaltID1.Size = new System.Drawing.Size(57, 13);
            this.linkLabelIntSignalhaltID1.TabIndex = 1;
            this.linkLabelIntSignalhaltID1.TabStop = true;
            this.linkLabelIntSignalhaltID1.Text = "IntSig. ID1";
            this.linkLabelIntSignalhaltID1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelIntSignalhaltID1_LinkClicked);
            // 
            // textBoxIntSignalhaltID1
            // 
            this.textBoxIntSignalhaltID1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBoxIntSignalhaltID1.Location = new System.Drawing.Point(6, 19);
            this.textBoxIntSignalhaltID1.Name = "textBoxIntSignalhaltID1";
            this.textBoxIntSignalhaltID1.Size = new System.Drawing.Size(48, 20);
            this.textBoxIntSignalhaltID1.TabIndex = 0;
            this.textBoxIntSignalhaltID1.TextChanged += new System.EventHandler(this.textBoxIntSignalhaltID1_TextChanged);
            this.textBoxIntSignalhaltID1.Validating += new System.ComponentModel.CancelEventHandler(this.ValidatingEditfelderGr);
            // 
            // groupBoxIntDWegAnfID
            // 
            this.groupBoxIntDWegAnfID.Controls.Add(this.linkLabelIntDWegAnfID);
            this.groupBoxIntDWegAnfID.Controls.Add(this.textBoxIntDWegAnfID);
            this.groupBoxIntDWegAnfID.Location = new System.Drawing.Point(428, 265);
            this.groupBoxIntDWegAnfID.Name = "groupBoxIntDWegAnfID";
            this.groupBoxIntDWegAnfID.Size = new System.Drawing.Size(135, 45);
            this.groupBoxIntDWegAnfID.TabIndex = 8;
            this.groupBoxIntDWegAnfID.TabStop = false;
            this.groupBoxIntDWegAnfID.Text = "Interne DWeg ID";
            // 
            // linkLabelIntDWegAnfID
            // 
            this.linkLabelIntDWegAnfID.AutoSize = true;
            this.linkLabelIntDWegAnfID.Location = new System.Drawing.Point(72, 22);
            this.linkLabelIntDWegAnfID.Name = "linkLabelIntDWegAnfID";
            this.linkLabelIntDWegAnfID.Size = new System.Drawing.Size(61, 13);
            this.linkLabelIntDWegAnfID.TabIndex = 1;
            this.linkLabelIntDWegAnfID.TabStop = true;
            this.linkLabelIntDWegAnfID.Text = "IntDWegID";
            this.linkLabelIntDWegAnfID.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelIntDWegAnfID_LinkClicked);
            // 
            // textBoxIntDWegAnfID
            // 
            this.textBoxIntDWegAnfID.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBoxIntDWegAnfID.Location = new System.Drawing.Point(6, 19);
            this.textBoxIntDWegAnfID.Name = "textBoxIntDWegAnfID";
            this.textBoxIntDWegAnfID.Size = new System.Drawing.Size(48, 20);
            this.textBoxIntDWegAnfID.TabIndex = 0;
            this.textBoxIntDWegAnfID.TextChanged += new System.EventHandler(this.textBoxIntDWegAnfID_TextChanged);
            this.textBoxIntDWegAnfID.Validating += new System.ComponentModel.CancelEventHandler(this.ValidatingEditfelderGr);
            // 
            // groupBoxIntFlankschutzAnfID
            // 
            this.groupBoxIntFlankschutzAnfID.Controls.Add(this.linkLabelIntFlankschutzAnfID);
            this.groupBoxIntFlankschutzAnfID.Controls.Add(this.textBoxIntFlankschutzAnfID);
            this.groupBoxIntFlankschutzAnfID.Location = new System.Drawing.Point(569, 265);
            this.groupBoxIntFlankschutzAnfID.Name = "groupBoxIntFlankschutzAnfID";
            this.groupBoxIntFlankschutzAnfID.Size = new System.Drawing.Size(135, 45);
            this.groupBoxIntFlankschutzAnfID.TabIndex = 7;
            this.groupBoxIntFlankschutzAnfID.TabStop = false;
            this.groupBoxIntFlankschutzAnfID.Text = "Interne Flankschutz ID";
            // 
            // linkLabelIntFlankschutzAnfID
            // 
            this.linkLabelIntFlankschutzAnfID.AutoSize = true;
            this.linkLabelIntFlankschutzAnfID.Location = new System.Drawing.Point(73, 22);
            this.linkLabelIntFlankschutzAnfID.Name = "linkLabelIntFlankschutzAnfID";
            this.linkLabelIntFlankschutzAnfID.Size = new System.Drawing.Size(56, 13);
            this.linkLabelIntFlankschutzAnfID.TabIndex = 1;
            this.linkLabelIntFlankschutzAnfID.TabStop = true;
            this.linkLabelIntFlankschutzAnfID.Text = "IntFlankID";
            this.linkLabelIntFlankschutzAnfID.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelIntFlankschutzAnfID_LinkClicked);
            // 
            // textBoxIntFlankschutzAnfID
            // 
            this.textBoxIntFlankschutzAnfID.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBoxIntFlankschutzAnfID.Location = new System.Drawing.Point(6, 19);
            this.textBoxIntFlankschutzAnfID.Name = "textBoxIntFlankschutzAnfID";
            this.textBoxIntFlankschutzAnfID.Size = new System.Drawing.Size(48, 20);
            this.textBoxIntFlankschutzAnfID.TabIndex = 0;
            this.textBoxIntFlankschutzAnfID.TextChanged += new System.EventHandler(this.textBoxIntFlankschutzAnfID_TextChanged);
            this.textBoxIntFlankschutzAnfID.Validating += new System.ComponentModel.CancelEventHandler(this.ValidatingEditfelderGr);
            // 
            // groupBoxIntRangierstrID
            // 
            this.groupBoxIntRangierstrID.Controls.Add(this.linkLabelIntRangierstrID);
            this.groupBoxIntRangierstrID.Controls.Add(this.textBoxIntRangierstrID);
            this.groupBoxIntRangierstrID.Location = new System.Drawing.Point(146, 265);
            this.groupBoxIntRangierstrID.Name = "groupBoxIntRangierstrID";
            this.groupBoxIntRangierstrID.Size = new System.Drawing.Size(135, 45);
            this.groupBoxIntRangierstrID.TabIndex = 5;
            this.groupBoxIntRangierstrID.TabStop = false;
            this.groupBoxIntRangierstrID.Text = "Interne Rangierstr. ID";
            // 
            // linkLabelIntRangierstrID
            // 
            this.linkLabelIntRangierstrID.AutoSize = true;
            this.linkLabelIntRangierstrID.Location = new System.Drawing.Point(72, 22);
            this.linkLabelIntRangierstrID.Name = "linkLabelIntRangierstrID";
            this.linkLabelIntRangierstrID.Size = new System.Drawing.Size(61, 13);
            this.linkLabelIntRangierstrID.TabIndex = 1;
            this.linkLabelIntRangierstrID.TabStop = true;
            this.linkLabelIntRangierstrID.Text = "IntRngstrID";
            this.linkLabelIntRangierstrID.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelIntRangierstrID_LinkClicked);
            // 
            // textBoxIntRangierstrID
            // 
            this.textBoxIntRangierstrID.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBoxIntRangierstrID.Location = new System.Drawing.Point(6, 19);
            this.textBoxIntRangierstrID.Name = "textBoxIntRangierstrID";
            this.textBoxIntRangierstrID.Size = new System.Drawing.Size(48, 20);
            this.textBoxIntRangierstrID.TabIndex = 0;
            this.textBoxIntRangierstrID.TextChanged += new System.EventHandler(this.textBoxIntRangierstrID_TextChanged);
            this.textBoxIntRangierstrID.Validating += new System.ComponentModel.CancelEventHandler(this.ValidatingEditfelderGr);
            // 
            // groupBoxIntBlockabschnittID
            // 
            this.groupBoxIntBlockabschnittID.Controls.Add(this.linkLabelIntBlockabschnittID);
            this.groupBoxIntBlockabschnittID.Controls.Add(this.textBoxIntBlockabschnittID);
            this.groupBoxIntBlockabschnittID.Location = new System.Drawing.Point(287, 265);
            this.groupBoxIntBlockabschnittID.Name = "groupBoxIntBlockabschnittID";
            this.groupBoxIntBlockabschnittID.Size = new System.Drawing.Size(135, 45);
            this.groupBoxIntBlockabschnittID.TabIndex = 6;
            this.groupBoxIntBlockabschnittID.TabStop = false;
            this.groupBoxIntBlockabschnittID.Text = "Interne Blockabs. ID";
            // 
            // linkLabelIntBlockabschnittID
            // 
            this.linkLabelIntBlockabschnittID.AutoSize = true;
            this.linkLabelIntBlockabschnittID.Location = new System.Drawing.Point(76, 22);
            this.linkLabelIntBlockabschnittID.Name = "linkLabelIntBlockabschnittID";
            this.linkLabelIntBlockabschnittID.Size = new System.Drawing.Size(57, 13);
            this.linkLabelIntBlockabschnittID.TabIndex = 1;
            this.linkLabelIntBlockabschnittID.TabStop = true;
            this.linkLabelIntBlockabschnittID.Text = "IntBlockID";
            this.linkLabelIntBlockabschnittID.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.linkLabelIntBlockabschnittID.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelIntBlockabschnittID_LinkClicked);
            // 
            // textBoxIntBlockabschnittID
            // 
            this.textBoxIntBlockabschnittID.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBoxIntBlockabschnittID.Location = new System.Drawing.Point(6, 19);
            this.textBoxIntBlockabschnittID.Name = "textBoxIntBlockabschnittID";
            this.textBoxIntBlockabschnittID.Size = new System.Drawing.Size(48, 20);
            this.textBoxIntBlockabschnittID.TabIndex = 0;
            this.textBoxIntBlockabschnittID.TextChanged += new System.EventHandler(this.textBoxIntBlockabschnittID_TextChanged);
            this.textBoxIntBlockabschnittID.Validating += new System.ComponentModel.CancelEventHandler(this.ValidatingEditfelderGr);
            // 
            // groupBoxIntZugstrID
            // 
            this.groupBoxIntZugstrID.Controls.Add(this.linkLabelIntZugstrID);
            this.groupBoxIntZugstrID.Controls.Add(this.textBoxIntZugstrID);
            this.groupBoxIntZugstrID.Location = new System.Drawing.Point(5, 265);
            this.groupBoxIntZugstrID.Name = "groupBoxIntZugstrID";
            this.groupBoxIntZugstrID.Size = new System.Drawing.Size(135, 45);
            this.groupBoxIntZugstrID.TabIndex = 4;
            this.groupBoxIntZugstrID.TabStop = false;
            this.groupBoxIntZugstrID.Text = "Interne Zugstr. ID";
            // 
            // linkLabelIntZugstrID
            // 
            this.linkLabelIntZugstrID.AutoSize = true;
            this.linkLabelIntZugstrID.Location = new System.Drawing.Point(73, 22);
            this.linkLabelIntZugstrID.Name = "linkLabelIntZugstrID";
            this.linkLabelIntZugstrID.Size = new System.Drawing.Size(60, 13);
            this.linkLabelIntZugstrID.TabIndex = 1;
            this.linkLabelIntZugstrID.TabStop = true;
            this.linkLabelIntZugstrID.Text = "IntZugstrID";
            this.linkLabelIntZugstrID.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelIntZugstrID_LinkClicked);
            // 
            // textBoxIntZugstrID
            // 
            this.textBoxIntZugstrID.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBoxIntZugstrID.Location = new System.Drawing.Point(6, 19);
            this.textBoxIntZugstrID.Name = "textBoxIntZugstrID";
            this.textBoxIntZugstrID.Size = new System.Drawing.Size(48, 20);
            this.textBoxIntZugstrID.TabIndex = 0;
            this.textBoxIntZugstrID.TextChanged += new System.EventHandler(this.textBoxIntZugstrID_TextChanged);
            this.textBoxIntZugstrID.Validating += new System.ComponentModel.CancelEventHandler(this.ValidatingEditfelderGr);
            // 
            // groupBoxExtFahrstrGrpID
            // 
            this.groupBoxExtFahrstrGrpID.Controls.Add(this.linkLabelExtFahrstrGrpID);
            this.groupBoxExtFahrstrGrpID.Controls.Add(this.textBoxExtFahrstrGrpID);
            this.groupBoxExtFahrstrGrpID.Location = new System.Drawing.Point(5, 166);
            this.groupBoxExtFahrstrGrpID.Name = "groupBoxExtFahrstrGrpID";
            this.groupBoxExtFahrstrGrpID.Size = new System.Drawing.Size(160, 45);
            this.groupBoxExtFahrstrGrpID.TabIndex = 0;
            this.groupBoxExtFahrstrGrpID.TabStop = false;
            this.groupBoxExtFahrstrGrpID.Text = "Externe Fahrstr. GruppenID";
            // 
            // linkLabelExtFahrstrGrpID
            // 
            this.linkLabelExtFahrstrGrpID.AutoSize = true;
            this.linkLabelExtFahrstrGrpID.Location = new System.Drawing.Point(71, 22);
            this.linkLabelExtFahrstrGrpID.Name = "linkLabelExtFahrstrGrpID";
            this.linkLabelExtFahrstrGrpID.Size = new System.Drawing.Size(82, 13);
            this.linkLabelExtFahrstrGrpID.TabIndex = 1;
            this.linkLabelExtFahrstrGrpID.TabStop = true;
            this.linkLabelExtFahrstrGrpID.Text = "ExtFahrstrGrpID";
            this.linkLabelExtFahrstrGrpID.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelExtFahrstrGrpID_LinkClicked);
            // 
            // textBoxExtFahrstrGrpID
            // 
            this.textBoxExtFahrstrGrpID.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBoxExtFahrstrGrpID.Location = new System.Drawing.Point(6, 19);
            this.textBoxExtFahrstrGrpID.Name = "textBoxExtFahrstrGrpID";
            this.textBoxExtFahrstrGrpID.Size = new System.Drawing.Size(48, 20);
            this.textBoxExtFahrstrGrpID.TabIndex = 0;
            this.textBoxExtFahrstrGrpID.TextChanged += new System.EventHandler(this.textBoxExtFahrstrGrpID_TextChanged);
            this.textBoxExtFahrstrGrpID.Validating += new System.ComponentModel.CancelEventHandler(this.ValidatingEditfelderGr);
            // 
            // groupBoxRichtung
            // 
            this.groupBoxRichtung.Controls.Add(this.radioButtonOut);
            this.groupBoxRichtung.Controls.Add(this.radioButtonIn);
            this.groupBoxRichtung.Location = new System.Drawing.Point(5, 115);
            this.groupBoxRichtung.Name = "groupBoxRichtung";
            this.groupBoxRichtung.Size = new System.Drawing.Size(206, 45);
            this.groupBoxRichtung.TabIndex = 2;
            this.groupBoxRichtung.TabStop = false;
            this.groupBoxRichtung.Text = "Verwendung für Richtung";
            // 
            // radioButtonOut
            // 
            this.radioButtonOut.AutoSize = true;
            this.radioButtonOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonOut.ForeColor = System.Drawing.Color.Blue;
            this.radioButtonOut.Location = new System.Drawing.Point(112, 20);
            this.radioButtonOut.Name = "radioButtonOut";
            this.radioButtonOut.Size = new System.Drawing.Size(74, 17);
            this.radioButtonOut.TabIndex = 1;
            this.radioButtonOut.Text = "Abgehend";
            this.radioButtonOut.UseVisualStyleBackColor = true;
            this.radioButtonOut.CheckedChanged += new System.EventHandler(this.radioButtonIn_CheckedChanged);
            this.radioButtonOut.MouseDown += new System.Windows.Forms.MouseEventHandler(this.radioButtonOut_MouseDown);
            // 
            // radioButtonIn
            // 
            this.radioButtonIn.AutoSize = true;
            this.radioButtonIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonIn.ForeColor = System.Drawing.Color.Blue;
            this.radioButtonIn.Location = new System.Drawing.Point(5, 20);
            this.radioButtonIn.Name = "radioButtonIn";
            this.radioButtonIn.Size = new System.Drawing.Size(84, 17);
            this.radioButtonIn.TabIndex = 0;
            this.radioButtonIn.Text = "Ankommend";
            this.radioButtonIn.UseVisualStyleBackColor = true;
            this.radioButtonIn.CheckedChanged += new System.EventHandler(this.radioButtonIn_CheckedChanged);
            this.radioButtonIn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.radioButtonIn_MouseDown);
            // 
            // groupBoxOberleitungExist
            // 
            this.groupBoxOberleitungExist.Controls.Add(this.checkBoxOberleitungExist);
            this.groupBoxOberleitungExist.Controls.Add(this.linkLabelOberleitungExist);
            this.groupBoxOberleitungExist.Location = new System.Drawing.Point(550, 549);
            this.groupBoxOberleitungExist.Name = "groupBoxOberleitungExist";
            this.groupBoxOberleitungExist.Size = new System.Drawing.Size(164, 45);
            this.groupBoxOberleitungExist.TabIndex = 24;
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
            // groupBoxAusfahrsperrmelder
            // 
            this.groupBoxAusfahrsperrmelder.Controls.Add(this.checkBoxAusfahrsperrmelder);
            this.groupBoxAusfahrsperrmelder.Controls.Add(this.linkLabelAusfahrsperrmelder);
            this.groupBoxAusfahrsperrmelder.Location = new System.Drawing.Point(201, 629);
            this.groupBoxAusfahrsperrmelder.Name = "groupBoxAusfahrsperrmelder";
            this.groupBoxAusfahrsperrmelder.Size = new System.Drawing.Size(193, 45);
            this.groupBoxAusfahrsperrmelder.TabIndex = 2;
            this.groupBoxAusfahrsperrmelder.TabStop = false;
            this.groupBoxAusfahrsperrmelder.Text = "Ausfahrsperrmelder";
            this.groupBoxAusfahrsperrmelder.Visible = false;
            // 
            // checkBoxAusfahrsperrmelder
            // 
            this.checkBoxAusfahrsperrmelder.AutoSize = true;
            this.checkBoxAusfahrsperrmelder.Location = new System.Drawing.Point(7, 20);
            this.checkBoxAusfahrsperrmelder.Name = "checkBoxAusfahrsperrmelder";
            this.checkBoxAusfahrsperrmelder.Size = new System.Drawing.Size(69, 17);
            this.checkBoxAusfahrsperrmelder.TabIndex = 0;
            this.checkBoxAusfahrsperrmelder.Text = "anzeigen";
            this.checkBoxAusfahrsperrmelder.UseVisualStyleBackColor = true;
            this.checkBoxAusfahrsperrmelder.CheckedChanged += new System.EventHandler(this.checkBoxAusfahrsperrmelder_CheckedChanged);
            // 
            // linkLabelAusfahrsperrmelder
            // 
            this.linkLabelAusfahrsperrmelder.AutoSize = true;
            this.linkLabelAusfahrsperrmelder.Location = new System.Drawing.Point(86, 22);
            this.linkLabelAusfahrsperrmelder.Name = "linkLabelAusfahrsperrmelder";
            this.linkLabelAusfahrsperrmelder.Size = new System.Drawing.Size(97, 13);
            this.linkLabelAusfahrsperrmelder.TabIndex = 1;
            this.linkLabelAusfahrsperrmelder.TabStop = true;
            this.linkLabelAusfahrsperrmelder.Text = "Ausfahrsperrmelder";
            this.linkLabelAusfahrsperrmelder.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelAusfahrsperrmelder_LinkClicked);
            // 
            // groupBoxAusfahrabschnittZielVerwendung
            // 
            this.groupBoxAusfahrabschnittZielVerwendung.Controls.Add(this.checkBoxAusfahrabschnittZielVerwendung);
            this.groupBoxAusfahrabschnittZielVerwendung.Controls.Add(this.linkLabelAusfahrabschnitt);
            this.groupBoxAusfahrabschnittZielVerwendung.Location = new System.Drawing.Point(3, 629);
            this.groupBoxAusfahrabschnittZielVerwendung.Name = "groupBoxAusfahrabschnittZielVerwendung";
            this.groupBoxAusfahrabschnittZielVerwendung.Size = new System.Drawing.Size(192, 45);
            this.groupBoxAusfahrabschnittZielVerwendung.TabIndex = 2;
            this.groupBoxAusfahrabschnittZielVerwendung.TabStop = false;
            this.groupBoxAusfahrabschnittZielVerwendung.Text = "Ausfahrabschnitt Ziel";
            this.groupBoxAusfahrabschnittZielVerwendung.Visible = false;
            // 
            // checkBoxAusfahrabschnittZielVerwendung
            // 
            this.checkBoxAusfahrabschnittZielVerwendung.AutoSize = true;
            this.checkBoxAusfahrabschnittZielVerwendung.Location = new System.Drawing.Point(7, 20);
            this.checkBoxAusfahrabschnittZielVerwendung.Name = "checkBoxAusfahrabschnittZielVerwendung";
            this.checkBoxAusfahrabschnittZielVerwendung.Size = new System.Drawing.Size(86, 17);
            this.checkBoxAusfahrabschnittZielVerwendung.TabIndex = 0;
            this.checkBoxAusfahrabschnittZielVerwendung.Text = "Verwendung";
            this.checkBoxAusfahrabschnittZielVerwendung.UseVisualStyleBackColor = true;
            this.checkBoxAusfahrabschnittZielVerwendung.CheckedChanged += new System.EventHandler(this.checkBoxAusfahrabschnittZielVerwendung_CheckedChanged);
            // 
            // linkLabelAusfahrabschnitt
            // 
            this.linkLabelAusfahrabschnitt.AutoSize = true;
            this.linkLabelAusfahrabschnitt.Location = new System.Drawing.Point(98, 22);
            this.linkLabelAusfahrabschnitt.Name = "linkLabelAusfahrabschnitt";
            this.linkLabelAusfahrabschnitt.Size = new System.Drawing.Size(86, 13);
            this.linkLabelAusfahrabschnitt.TabIndex = 1;
            this.linkLabelAusfahrabschnitt.TabStop = true;
            this.linkLabelAusfahrabschnitt.Text = "Ausfahrabschnitt";
            this.linkLabelAusfahrabschnitt.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelAusfahrabschnitt_LinkClicked);
            // 
            // groupBoxSignalgruppe
            // 
            this.groupBoxSignalgruppe.Controls.Add(this.buttonGoto);
            this.groupBoxSignalgruppe.Controls.Add(this.linkLabelSignalgruppe);
            this.groupBoxSignalgruppe.Controls.Add(this.listBoxSignalgruppe);
            this.groupBoxSignalgruppe.Location = new System.Drawing.Point(3, 50);
            this.groupBoxSignalgruppe.Name = "groupBoxSignalgruppe";
            this.groupBoxSignalgruppe.Size = new System.Drawing.Size(200, 114);
            this.groupBoxSignalgruppe.TabIndex = 4;
            this.groupBoxSignalgruppe.TabStop = false;
            this.groupBoxSignalgruppe.Text = "Signalgruppe";
            // 
            // buttonGoto
            // 
            this.buttonGoto.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonGoto.BackColor = System.Drawing.SystemColors.Control;
            this.buttonGoto.BackgroundImage = global::ESTWSpurplanEditor.Properties.Resources.GoLtrHS;
            this.buttonGoto.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonGoto.Location = new System.Drawing.Point(165, 19);
            this.buttonGoto.Name = "buttonGoto";
            this.buttonGoto.Size = new System.Drawing.Size(25, 20);
            this.buttonGoto.TabIndex = 5;
            this.buttonGoto.UseVisualStyleBackColor = false;
            this.buttonGoto.EnabledChanged += new System.EventHandler(this.buttonGoto_EnabledChanged);
            this.buttonGoto.Click += new System.EventHandler(this.buttonGoto_Click);
            // 
            // linkLabelSignalgruppe
            // 
            this.linkLabelSignalgruppe.AutoSize = true;
            this.linkLabelSignalgruppe.Location = new System.Drawing.Point(162, 52);
            this.linkLabelSignalgruppe.Name = "linkLabelSignalgruppe";
            this.linkLabelSignalgruppe.Size = new System.Drawing.Size(36, 13);
            this.linkLabelSignalgruppe.TabIndex = 1;
            this.linkLabelSignalgruppe.TabStop = true;
            this.linkLabelSignalgruppe.Text = "Signal";
            this.linkLabelSignalgruppe.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelSignalgruppe_LinkClicked);
            // 
            // groupBoxLupensymbol
            // 
            this.groupBoxLupensymbol.Controls.Add(this.checkBoxLinksVomGleis);
            this.groupBoxLupensymbol.Controls.Add(this.linkLabelLinksVomGleis);
            this.groupBoxLupensymbol.Location = new System.Drawing.Point(417, 116);
            this.groupBoxLupensymbol.Name = "groupBoxLupensymbol";
            this.groupBoxLupensymbol.Size = new System.Drawing.Size(163, 48);
            this.groupBoxLupensymbol.TabIndex = 3;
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
            this.linkLabelLinksVomGleis.Location = new System.Drawing.Point(124, 20);
            this.linkLabelLinksVomGleis.Name = "linkLabelLinksVomGleis";
            this.linkLabelLinksVomGleis.Size = new System.Drawing.Size(32, 13);
            this.linkLabelLinksVomGleis.TabIndex = 1;
            this.linkLabelLinksVomGleis.TabStop = true;
            this.linkLabelLinksVomGleis.Text = "Links";
            this.linkLabelLinksVomGleis.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelLinksVomGleis_LinkClicked);
            // 
            // groupBoxSelbststellFahrstrassen
            // 
            this.groupBoxSelbststellFahrstrassen.Controls.Add(this.groupBoxSSB3);
            this.groupBoxSelbststellFahrstrassen.Controls.Add(this.groupBoxSSB2);
            this.groupBoxSelbststellFahrstrassen.Controls.Add(this.groupBoxSSB1);
            this.groupBoxSelbststellFahrstrassen.Location = new System.Drawing.Point(3, 549);
            this.groupBoxSelbststellFahrstrassen.Name = "groupBoxSelbststellFahrstrassen";
            this.groupBoxSelbststellFahrstrassen.Size = new System.Drawing.Size(432, 74);
            this.groupBoxSelbststellFahrstrassen.TabIndex = 13;
            this.groupBoxSelbststellFahrstrassen.TabStop = false;
            this.groupBoxSelbststellFahrstrassen.Text = "Selbststellbetrieb Fahrstrassendefinitionen";
            // 
            // groupBoxSSB3
            // 
            this.groupBoxSSB3.Controls.Add(this.linkLabelSSB3);
            this.groupBoxSSB3.Controls.Add(this.textBoxSSB3);
            this.groupBoxSSB3.Location = new System.Drawing.Point(287, 19);
            this.groupBoxSSB3.Name = "groupBoxSSB3";
            this.groupBoxSSB3.Size = new System.Drawing.Size(135, 45);
            this.groupBoxSSB3.TabIndex = 4;
            this.groupBoxSSB3.TabStop = false;
            this.groupBoxSSB3.Text = "Interne Fahrstr. ID 3";
            // 
            // linkLabelSSB3
            // 
            this.linkLabelSSB3.AutoSize = true;
            this.linkLabelSSB3.Location = new System.Drawing.Point(73, 22);
            this.linkLabelSSB3.Name = "linkLabelSSB3";
            this.linkLabelSSB3.Size = new System.Drawing.Size(50, 13);
            this.linkLabelSSB3.TabIndex = 1;
            this.linkLabelSSB3.TabStop = true;
            this.linkLabelSSB3.Text = "FahrstrID";
            this.linkLabelSSB3.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelSSB3_LinkClicked);
            // 
            // textBoxSSB3
            // 
            this.textBoxSSB3.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBoxSSB3.Location = new System.Drawing.Point(6, 19);
            this.textBoxSSB3.Name = "textBoxSSB3";
            this.textBoxSSB3.Size = new System.Drawing.Size(48, 20);
            this.textBoxSSB3.TabIndex = 0;
            this.textBoxSSB3.TextChanged += new System.EventHandler(this.textBoxSSB3_TextChanged);
            this.textBoxSSB3.Validating += new System.ComponentModel.CancelEventHandler(this.ValidatingEditfelderGr);
            // 
            // groupBoxSSB2
            // 
            this.groupBoxSSB2.Controls.Add(this.linkLabelSSB2);
            this.groupBoxSSB2.Controls.Add(this.textBoxSSB2);
            this.groupBoxSSB2.Location = new System.Drawing.Point(146, 19);
            this.groupBoxSSB2.Name = "groupBoxSSB2";
            this.groupBoxSSB2.Size = new System.Drawing.Size(135, 45);
            this.groupBoxSSB2.TabIndex = 4;
            this.groupBoxSSB2.TabStop = false;
            this.groupBoxSSB2.Text = "Interne Fahrstr. ID 2";
            // 
            // linkLabelSSB2
            // 
            this.linkLabelSSB2.AutoSize = true;
            this.linkLabelSSB2.Location = new System.Drawing.Point(73, 22);
            this.linkLabelSSB2.Name = "linkLabelSSB2";
            this.linkLabelSSB2.Size = new System.Drawing.Size(50, 13);
            this.linkLabelSSB2.TabIndex = 1;
            this.linkLabelSSB2.TabStop = true;
            this.linkLabelSSB2.Text = "FahrstrID";
            this.linkLabelSSB2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelSSB2_LinkClicked);
            // 
            // textBoxSSB2
            // 
            this.textBoxSSB2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBoxSSB2.Location = new System.Drawing.Point(6, 19);
            this.textBoxSSB2.Name = "textBoxSSB2";
            this.textBoxSSB2.Size = new System.Drawing.Size(48, 20);
            this.textBoxSSB2.TabIndex = 0;
            this.textBoxSSB2.TextChanged += new System.EventHandler(this.textBoxSSB2_TextChanged);
            this.textBoxSSB2.Validating += new System.ComponentModel.CancelEventHandler(this.ValidatingEditfelderGr);
            // 
            // groupBoxSSB1
            // 
            this.groupBoxSSB1.Controls.Add(this.linkLabelSSB1);
            this.groupBoxSSB1.Controls.Add(this.textBoxSSB1);
            this.groupBoxSSB1.Location = new System.Drawing.Point(5, 19);
            this.groupBoxSSB1.Name = "groupBoxSSB1";
            this.groupBoxSSB1.Size = new System.Drawing.Size(135, 45);
            this.groupBoxSSB1.TabIndex = 4;
            this.groupBoxSSB1.TabStop = false;
            this.groupBoxSSB1.Text = "Interne Fahrstr. ID 1";
            // 
            // linkLabelSSB1
            // 
            this.linkLabelSSB1.AutoSize = true;
            this.linkLabelSSB1.Location = new System.Drawing.Point(73, 22);
            this.linkLabelSSB1.Name = "linkLabelSSB1";
            this.linkLabelSSB1.Size = new System.Drawing.Size(50, 13);
            this.linkLabelSSB1.TabIndex = 1;
            this.linkLabelSSB1.TabStop = true;
            this.linkLabelSSB1.Text = "FahrstrID";
            this.linkLabelSSB1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelSSB1_LinkClicked);
            // 
            // textBoxSSB1
            // 
            this.textBoxSSB1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBoxSSB1.Location = new System.Drawing.Point(6, 19);
            this.textBoxSSB1.Name = "textBoxSSB1";
            this.textBoxSSB1.Size = new System.Drawing.Size(48, 20);
            this.textBoxSSB1.TabIndex = 0;
            this.textBoxSSB1.TextChanged += new System.EventHandler(this.textBoxSSB1_TextChanged);
            this.textBoxSSB1.Validating += new System.ComponentModel.CancelEventHandler(this.ValidatingEditfelderGr);
            // 
            // groupBoxZugnummer
            // 
            this.groupBoxZugnummer.Controls.Add(this.linkLabelZugnummer);
            this.groupBoxZugnummer.Controls.Add(this.checkBoxGegengleis);
            this.groupBoxZugnummer.Controls.Add(this.checkBoxAusfahrt);
            this.groupBoxZugnummer.Controls.Add(this.checkBoxEinfahrt);
            this.groupBoxZugnummer.Location = new System.Drawing.Point(441, 549);
            this.groupBoxZugnummer.Name = "groupBoxZugnummer";
            this.groupBoxZugnummer.Size = new System.Drawing.Size(103, 125);
            this.groupBoxZugnummer.TabIndex = 14;
            this.groupBoxZugnummer.TabStop = false;
            this.groupBoxZugnummer.Text = "Zugnummer";
            // 
            // linkLabelZugnummer
            // 
            this.linkLabelZugnummer.AutoSize = true;
            this.linkLabelZugnummer.Location = new System.Drawing.Point(23, 92);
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
            this.checkBoxGegengleis.Location = new System.Drawing.Point(6, 65);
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
            this.checkBoxAusfahrt.Location = new System.Drawing.Point(6, 42);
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
            this.checkBoxEinfahrt.Location = new System.Drawing.Point(6, 19);
            this.checkBoxEinfahrt.Name = "checkBoxEinfahrt";
            this.checkBoxEinfahrt.Size = new System.Drawing.Size(62, 17);
            this.checkBoxEinfahrt.TabIndex = 0;
            this.checkBoxEinfahrt.Text = "Einfahrt";
            this.checkBoxEinfahrt.UseVisualStyleBackColor = true;
            this.checkBoxEinfahrt.CheckedChanged += new System.EventHandler(this.checkBoxEinfahrt_CheckedChanged);
            // 
            // Fahrstrassengruppe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.groupBoxOberleitungExist);
            this.Controls.Add(this.groupBoxZugnummer);
            this.Controls.Add(this.groupBoxSelbststellFahrstrassen);
            this.Controls.Add(this.groupBoxAusfahrsperrmelder);
            this.Controls.Add(this.groupBoxAusfahrabschnittZielVerwendung);
            this.Controls.Add(this.groupBoxSignalgruppe);
            this.Controls.Add(this.groupBoxExtStellwerk);
            this.Controls.Add(this.groupBoxZugstrasseZielpunkt);
            this.Controls.Add(this.groupBoxZugstrasseStartpunkt);
            this.Controls.Add(this.groupBoxRangierstrasseZielpunkt);
            this.Controls.Add(this.groupBoxRangierstrasseStartpunkt);
            this.Controls.Add(this.groupBoxLupensymbol);
            this.Controls.Add(this.groupBoxZuglenkung);
            this.Controls.Add(this.groupBoxSelbststellbetrieb);
            this.Controls.Add(this.groupBoxName);
            this.Controls.Add(this.groupBoxGleisfreimeldung);
            this.Controls.Add(this.groupBoxStellbefehl);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonApply);
            this.DoubleBuffered = true;
            this.Name = "Fahrstrassengruppe";
            this.Size = new System.Drawing.Size(729, 698);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBoxName.ResumeLayout(false);
            this.groupBoxName.PerformLayout();
            this.groupBoxGleisfreimeldung.ResumeLayout(false);
            this.groupBoxGleisfreimeldung.PerformLayout();
            this.groupBoxStellbefehl.ResumeLayout(false);
            this.groupBoxStellbefehl.PerformLayout();
            this.groupBoxSelbststellbetrieb.ResumeLayout(false);
            this.groupBoxSelbststellbetrieb.PerformLayout();
            this.groupBoxZuglenkung.ResumeLayout(false);
            this.groupBoxZuglenkung.PerformLayout();
            this.groupBoxRangierstrasseStartpunkt.ResumeLayout(false);
            this.groupBoxRangierstrasseStartpunkt.PerformLayout();
            this.groupBoxRangierstrasseZielpunkt.ResumeLayout(false);
            this.groupBoxRangierstrasseZielpunkt.PerformLayout();
            this.groupBoxZugstrasseZielpunkt.ResumeLayout(false);
            this.groupBoxZugstrasseZielpunkt.PerformLayout();
            this.groupBoxZugstrasseStartpunkt.ResumeLayout(false);
            this.groupBoxZugstrasseStartpunkt.PerformLayout();
            this.groupBoxExtStellwerk.ResumeLayout(false);
            this.groupBoxBlockGleisfreimeldungen.ResumeLayout(false);
            this.groupBoxBlockGleisfreimeldungen.PerformLayout();
            this.groupBoxRueckblock.ResumeLayout(false);
            this.groupBoxRueckblock.PerformLayout();
            this.groupBoxAkkustischeVorRueckblockmeldung.ResumeLayout(false);
            this.groupBoxAkkustischeVorRueckblockmeldung.PerformLayout();
            this.groupBoxBlockZustandsSpiegelung.ResumeLayout(false);
            this.groupBoxBlockZustandsSpiegelung.PerformLayout();
            this.groupBoxExtStellwerkGUID.ResumeLayout(false);
            this.groupBoxExtStellwerkGUID.PerformLayout();
            this.groupBoxIntSignalhaltID5.ResumeLayout(false);
            this.groupBoxIntSignalhaltID5.PerformLayout();
            this.groupBoxIntSignalhaltID4.ResumeLayout(false);
            this.groupBoxIntSignalhaltID4.PerformLayout();
            this.groupBoxIntSignalhaltID3.ResumeLayout(false);
            this.groupBoxIntSignalhaltID3.PerformLayout();
            this.groupBoxIntSignalhaltID2.ResumeLayout(false);
            this.groupBoxIntSignalhaltID2.PerformLayout();
            this.groupBoxIntSignalhaltID1.ResumeLayout(false);
            this.groupBoxIntSignalhaltID1.PerformLayout();
            this.groupBoxIntDWegAnfID.ResumeLayout(false);
            this.groupBoxIntDWegAnfID.PerformLayout();
            this.groupBoxIntFlankschutzAnfID.ResumeLayout(false);
            this.groupBoxIntFlankschutzAnfID.PerformLayout();
            this.groupBoxIntRangierstrID.ResumeLayout(false);
            this.groupBoxIntRangierstrID.PerformLayout();
            this.groupBoxIntBlockabschnittID.ResumeLayout(false);
            this.groupBoxIntBlockabschnittID.PerformLayout();
            this.groupBoxIntZugstrID.ResumeLayout(false);
            this.groupBoxIntZugstrID.PerformLayout();
            this.groupBoxExtFahrstrGrpID.ResumeLayout(false);
            this.groupBoxExtFahrstrGrpID.PerformLayout();
            this.groupBoxRichtung.ResumeLayout(false);
            this.groupBoxRichtung.PerformLayout();
            this.groupBoxOberleitungExist.ResumeLayout(false);
            this.groupBoxOberleitungExist.PerformLayout();
            this.groupBoxAusfahrsperrmelder.ResumeLayout(false);
            this.groupBoxAusfahrsperrmelder.PerformLayout();
            this.groupBoxAusfahrabschnittZielVerwendung.ResumeLayout(false);
            this.groupBoxAusfahrabschnittZielVerwendung.PerformLayout();
            this.groupBoxSignalgruppe.ResumeLayout(false);
            this.groupBoxSignalgruppe.PerformLayout();
            this.groupBoxLupensymbol.ResumeLayout(false);
            this.groupBoxLupensymbol.PerformLayout();
            this.groupBoxSelbststellFahrstrassen.ResumeLayout(false);
            this.groupBoxSSB3.ResumeLayout(false);
            this.groupBoxSSB3.PerformLayout();
            this.groupBoxSSB2.ResumeLayout(false);
            this.groupBoxSSB2.PerformLayout();
            this.groupBoxSSB1.ResumeLayout(false);
            this.groupBoxSSB1.PerformLayout();
            this.groupBoxZugnummer.ResumeLayout(false);
            this.groupBoxZugnummer.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxName;
        private System.Windows.Forms.LinkLabel linkLabelName;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.GroupBox groupBoxGleisfreimeldung;
        public System.Windows.Forms.ListBox listBoxGleisfreimeldung;
        private System.Windows.Forms.TextBox textBoxStellbefehl;
        private System.Windows.Forms.LinkLabel linkLabelStellbefehl;
        private System.Windows.Forms.GroupBox groupBoxStellbefehl;
        public System.Windows.Forms.ListBox listBoxSignalgruppe;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.GroupBox groupBoxSelbststellbetrieb;
        private System.Windows.Forms.GroupBox groupBoxZuglenkung;
        private System.Windows.Forms.CheckBox checkBoxSelbststellbetrieb;
        private System.Windows.Forms.LinkLabel linkLabelSelbststellbetrieb;
        private System.Windows.Forms.CheckBox checkBoxZuglenkung;
        private System.Windows.Forms.LinkLabel linkLabelZuglenkung;
        private System.Windows.Forms.GroupBox groupBoxRangierstrasseStartpunkt;
        private System.Windows.Forms.CheckBox checkBoxRangierstrasseStartpunkt;
        private System.Windows.Forms.LinkLabel linkLabelRangierstrasseStartpunkt;
        private System.Windows.Forms.GroupBox groupBoxRangierstrasseZielpunkt;
        private System.Windows.Forms.CheckBox checkBoxRangierstrasseZielpunkt;
        private System.Windows.Forms.LinkLabel linkLabelRangierstrasseZielpunkt;
        private System.Windows.Forms.GroupBox groupBoxZugstrasseZielpunkt;
        private System.Windows.Forms.CheckBox checkBoxZugstrasseZielpunkt;
        private System.Windows.Forms.LinkLabel linkLabelZugstrasseZielpunkt;
        private System.Windows.Forms.GroupBox groupBoxZugstrasseStartpunkt;
        private System.Windows.Forms.CheckBox checkBoxZugstrasseStartpunkt;
        private System.Windows.Forms.LinkLabel linkLabelZugstrasseStartpunkt;
        private System.Windows.Forms.GroupBox groupBoxExtStellwerk;
        private System.Windows.Forms.GroupBox groupBoxBlockZustandsSpiegelung;
        private System.Windows.Forms.GroupBox groupBoxExtStellwerkGUID;
        private System.Windows.Forms.LinkLabel linkLabelExtStellwerkGUID;
        private System.Windows.Forms.TextBox textBoxExtStellwerkGUID;
        private System.Windows.Forms.GroupBox groupBoxIntSignalhaltID5;
        private System.Windows.Forms.LinkLabel linkLabelIntSignalhaltID5;
        private System.Windows.Forms.TextBox textBoxIntSignalhaltID5;
        private System.Windows.Forms.GroupBox groupBoxIntSignalhaltID4;
        private System.Windows.Forms.LinkLabel linkLabelIntSignalhaltID4;
        private System.Windows.Forms.TextBox textBoxIntSignalhaltID4;
        private System.Windows.Forms.GroupBox groupBoxIntSignalhaltID3;
        private System.Windows.Forms.LinkLabel linkLabelIntSignalhaltID3;
        private System.Windows.Forms.TextBox textBoxIntSignalhaltID3;
        private System.Windows.Forms.GroupBox groupBoxIntSignalhaltID2;
        private System.Windows.Forms.LinkLabel linkLabelIntSignalhaltID2;
        private System.Windows.Forms.TextBox textBoxIntSignalhaltID2;
        private System.Windows.Forms.GroupBox groupBoxIntSignalhaltID1;
        private System.Windows.Forms.LinkLabel linkLabelIntSignalhaltID1;
        private System.Windows.Forms.TextBox textBoxIntSignalhaltID1;
        private System.Windows.Forms.GroupBox groupBoxIntDWegAnfID;
        private System.Windows.Forms.LinkLabel linkLabelIntDWegAnfID;
        private System.Windows.Forms.TextBox textBoxIntDWegAnfID;
        private System.Windows.Forms.GroupBox groupBoxIntFlankschutzAnfID;
        private System.Windows.Forms.LinkLabel linkLabelIntFlankschutzAnfID;
        private System.Windows.Forms.TextBox textBoxIntFlankschutzAnfID;
        private System.Windows.Forms.GroupBox groupBoxIntRangierstrID;
        private System.Windows.Forms.LinkLabel linkLabelIntRangierstrID;
        private System.Windows.Forms.TextBox textBoxIntRangierstrID;
        private System.Windows.Forms.GroupBox groupBoxIntBlockabschnittID;
        private System.Windows.Forms.LinkLabel linkLabelIntBlockabschnittID;
        private System.Windows.Forms.TextBox textBoxIntBlockabschnittID;
        private System.Windows.Forms.GroupBox groupBoxIntZugstrID;
        private System.Windows.Forms.LinkLabel linkLabelIntZugstrID;
        private System.Windows.Forms.TextBox textBoxIntZugstrID;
        private System.Windows.Forms.GroupBox groupBoxExtFahrstrGrpID;
        private System.Windows.Forms.LinkLabel linkLabelExtFahrstrGrpID;
        private System.Windows.Forms.TextBox textBoxExtFahrstrGrpID;
        private System.Windows.Forms.GroupBox groupBoxRichtung;
        private System.Windows.Forms.RadioButton radioButtonOut;
        private System.Windows.Forms.RadioButton radioButtonIn;
        private System.Windows.Forms.GroupBox groupBoxOberleitungExist;
        private System.Windows.Forms.CheckBox checkBoxOberleitungExist;
        private System.Windows.Forms.LinkLabel linkLabelOberleitungExist;
        private System.Windows.Forms.GroupBox groupBoxAusfahrsperrmelder;
        private System.Windows.Forms.CheckBox checkBoxAusfahrsperrmelder;
        private System.Windows.Forms.LinkLabel linkLabelAusfahrsperrmelder;
        private System.Windows.Forms.GroupBox groupBoxAusfahrabschnittZielVerwendung;
        private System.Windows.Forms.CheckBox checkBoxAusfahrabschnittZielVerwendung;
        private System.Windows.Forms.LinkLabel linkLabelAusfahrabschnitt;
        private System.Windows.Forms.GroupBox groupBoxSignalgruppe;
        private System.Windows.Forms.LinkLabel linkLabelSignalgruppe;
        private System.Windows.Forms.GroupBox groupBoxLupensymbol;
        private System.Windows.Forms.CheckBox checkBoxLinksVomGleis;
        private System.Windows.Forms.LinkLabel linkLabelLinksVomGleis;
        private System.Windows.Forms.GroupBox groupBoxSelbststellFahrstrassen;
        private System.Windows.Forms.GroupBox groupBoxSSB3;
        private System.Windows.Forms.LinkLabel linkLabelSSB3;
        private System.Windows.Forms.TextBox textBoxSSB3;
        private System.Windows.Forms.GroupBox groupBoxSSB2;
        private System.Windows.Forms.LinkLabel linkLabelSSB2;
        private System.Windows.Forms.TextBox textBoxSSB2;
        private System.Windows.Forms.GroupBox groupBoxSSB1;
        private System.Windows.Forms.LinkLabel linkLabelSSB1;
        private System.Windows.Forms.TextBox textBoxSSB1;
        private System.Windows.Forms.GroupBox groupBoxZugnummer;
        private System.Windows.Forms.LinkLabel linkLabelZugnummer;
        private System.Windows.Forms.CheckBox checkBoxGegengleis;
        private System.Windows.Forms.CheckBox checkBoxAusfahrt;
        private System.Windows.Forms.CheckBox checkBoxEinfahrt;
        private System.Windows.Forms.GroupBox groupBoxAkkustischeVorRueckblockmeldung;
        private System.Windows.Forms.CheckBox checkBoxAkkustischeVorRueckblockmeldung;
        private System.Windows.Forms.LinkLabel linkLabelAkkustischeVorRueckblockmeldung;
        private System.Windows.Forms.GroupBox groupBoxRueckblock;
        private System.Windows.Forms.Button buttonRueckblock;
        private System.Windows.Forms.LinkLabel linkLabelRueckblock;
        private System.Windows.Forms.ListBox listBoxRueckblock;
        public System.Windows.Forms.ListBox listBoxBoxBlockZustandsSpiegelung;
        public System.Windows.Forms.ListBox listBoxBlockGleisfreimeldungen;
        private System.Windows.Forms.GroupBox groupBoxBlockGleisfreimeldungen;
        private System.Windows.Forms.LinkLabel linkLabelBlockGleisfreimeldungen;
        private System.Windows.Forms.Button buttonGoto;
        private System.Windows.Forms.Button buttonGoto2;
        private System.Windows.Forms.Button buttonGoto3;
    }
}
