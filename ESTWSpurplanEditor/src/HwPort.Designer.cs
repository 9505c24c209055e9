namespace ESTWSpurplanEditor
{
    using System;
    using System.Windows.Forms;
    /// <summary>
    /// 
    /// </summary>
    public partial class HwPort : System.Windows.Forms.UserControl
    {
        private ESTWRootHWPortGruppe m_objRef = null;
        private bool m_bValueChanged = false;
        private Form1 m_frmForm1 = null;
        private bool m_bGuiUpdate = false;
        private object m_RefObject = null;
        private bool m_bIgnoreSelection = false;

        // Locale Variable vom Designer
        private System.Windows.Forms.GroupBox groupBoxName;
        private System.Windows.Forms.LinkLabel linkLabelName;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.GroupBox groupBoxHWDLL;
        private System.Windows.Forms.Button buttonGoto;
        private System.Windows.Forms.LinkLabel linkLabelHardwareDLL;
        private System.Windows.Forms.ListBox listBoxHWDLL;
        private System.Windows.Forms.GroupBox groupBoxType;
        private System.Windows.Forms.RadioButton radioButtonAusgang;
        private System.Windows.Forms.LinkLabel linkLabelTyp;
        private System.Windows.Forms.RadioButton radioButtonEingang;
        private System.Windows.Forms.GroupBox groupBoxAdresse;
        private System.Windows.Forms.NumericUpDown numericUpDown1Adresse;
        private System.Windows.Forms.LinkLabel linkLabelAdresse;
        private System.Windows.Forms.GroupBox groupBoxBit;
        private System.Windows.Forms.NumericUpDown numericUpDown1Bit;
        private System.Windows.Forms.LinkLabel linkLabelBit;
        private System.Windows.Forms.Label labelError;
        private System.Windows.Forms.GroupBox groupBoxDCCWertebereich;
        private System.Windows.Forms.ListBox listBoxDCCWertebereich;
        private System.Windows.Forms.LinkLabel linkLabelWertebereich;
        private System.Windows.Forms.GroupBox groupBoxBit2;
        private System.Windows.Forms.NumericUpDown numericUpDown2Bit;
        private System.Windows.Forms.LinkLabel linkLabel2;
        private System.Windows.Forms.GroupBox groupBoxAdresse2;
        private System.Windows.Forms.NumericUpDown numericUpDown2Adresse;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.GroupBox groupBoxHerstellerspezifisch;
        private System.Windows.Forms.Button buttonStateMapping;
        private System.Windows.Forms.Label labelUserDefined;
        private System.Windows.Forms.Label labelGeraeteID;
        private System.Windows.Forms.Label labelVersion;
        private System.Windows.Forms.LinkLabel linkLabelHersteller;
        private System.Windows.Forms.ListBox listBoxDeviceID;
        private System.Windows.Forms.ListBox listBoxHersteller;
        private System.Windows.Forms.GroupBox groupBoxInvertStateAdresse2;
        private System.Windows.Forms.LinkLabel linkLabelInvertStateAdresse2;
        private System.Windows.Forms.CheckBox checkBoxInvertStateAdresse2;
        private System.Windows.Forms.GroupBox groupBoxInvertStateAdresse1;
        private System.Windows.Forms.LinkLabel linkLabelInvertStateAdresse1;
        private System.Windows.Forms.CheckBox checkBoxInvertStateAdresse1;
        private System.Windows.Forms.ListBox listBoxVersion;
        private readonly System.Text.RegularExpressions.Regex m_ValidateInputs = new System.Text.RegularExpressions.Regex("^[0-9A-Za-z_]*$");
        private System.Windows.Forms.Label labelHinweis;
        private System.Windows.Forms.NumericUpDown numericUpDownAnzBits1;
        private System.Windows.Forms.GroupBox groupBoxAusgangszustaende;
        private System.Windows.Forms.GroupBox groupBoxAnzBits;
        private System.Windows.Forms.GroupBox groupBoxMehrfachAdressen;
        private System.Windows.Forms.Button buttonVorAdressieren;
        private System.Windows.Forms.CheckBox checkBoxVorAdressieren;
        private System.Windows.Forms.GroupBox groupBoxProtokoll;
        private System.Windows.Forms.Label labelErrorProtokoll;
        private System.Windows.Forms.LinkLabel linkLabelProtokoll;
        private System.Windows.Forms.RadioButton radioButtonRS;
        private System.Windows.Forms.RadioButton radioButtonZimo;
        private System.Windows.Forms.RadioButton radioButtonDCC;
        private System.Windows.Forms.RadioButton radioButtonS88;
        private System.Windows.Forms.RadioButton radioButtonSelectrix;
        private System.Windows.Forms.Button buttonGoto2;
        private System.Windows.Forms.Label labelHinweis2;
        private int m_nVhHwdllIndex = -1;
        private System.ComponentModel.IContainer components = null;
        private const int CONST_HSI_USB = 4; // Anzahl der erlaubten HSI-USB Ports ( nur bei Selectrix und S88 !!!)

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if( components != null )
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBoxName = new System.Windows.Forms.GroupBox();
            this.linkLabelName = new System.Windows.Forms.LinkLabel();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.listBoxHWDLL = new System.Windows.Forms.ListBox();
            this.listBoxDCCWertebereich = new System.Windows.Forms.ListBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.groupBoxHWDLL = new System.Windows.Forms.GroupBox();
            this.buttonGoto = new System.Windows.Forms.Button();
            this.linkLabelHardwareDLL = new System.Windows.Forms.LinkLabel();
            this.groupBoxType = new System.Windows.Forms.GroupBox();
            this.buttonGoto2 = new System.Windows.Forms.Button();
            this.labelError = new System.Windows.Forms.Label();
            this.radioButtonAusgang = new System.Windows.Forms.RadioButton();
            this.linkLabelTyp = new System.Windows.Forms.LinkLabel();
            this.radioButtonEingang = new System.Windows.Forms.RadioButton();
            this.groupBoxAdresse = new System.Windows.Forms.GroupBox();
            this.numericUpDown1Adresse = new System.Windows.Forms.NumericUpDown();
            this.linkLabelAdresse = new System.Windows.Forms.LinkLabel();
            this.groupBoxBit = new System.Windows.Forms.GroupBox();
            this.numericUpDown1Bit = new System.Windows.Forms.NumericUpDown();
            this.linkLabelBit = new System.Windows.Forms.LinkLabel();
            this.groupBoxDCCWertebereich = new System.Windows.Forms.GroupBox();
            this.labelHinweis = new System.Windows.Forms.Label();
            this.linkLabelWertebereich = new System.Windows.Forms.LinkLabel();
            this.groupBoxAdresse2 = new System.Windows.Forms.GroupBox();
            this.numericUpDown2Adresse = new System.Windows.Forms.NumericUpDown();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.groupBoxBit2 = new System.Windows.Forms.GroupBox();
            this.numericUpDown2Bit = new System.Windows.Forms.NumericUpDown();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.groupBoxInvertStateAdresse1 = new System.Windows.Forms.GroupBox();
            this.linkLabelInvertStateAdresse1 = new System.Windows.Forms.LinkLabel();
            this.checkBoxInvertStateAdresse1 = new System.Windows.Forms.CheckBox();
            this.groupBoxInvertStateAdresse2 = new System.Windows.Forms.GroupBox();
            this.linkLabelInvertStateAdresse2 = new System.Windows.Forms.LinkLabel();
            this.checkBoxInvertStateAdresse2 = new System.Windows.Forms.CheckBox();
            this.groupBoxHerstellerspezifisch = new System.Windows.Forms.GroupBox();
            this.groupBoxAusgangszustaende = new System.Windows.Forms.GroupBox();
            this.buttonStateMapping = new System.Windows.Forms.Button();
            this.labelUserDefined = new System.Windows.Forms.Label();
            this.groupBoxAnzBits = new System.Windows.Forms.GroupBox();
            this.numericUpDownAnzBits1 = new System.Windows.Forms.NumericUpDown();
            this.groupBoxMehrfachAdressen = new System.Windows.Forms.GroupBox();
            this.buttonVorAdressieren = new System.Windows.Forms.Button();
            this.checkBoxVorAdressieren = new System.Windows.Forms.CheckBox();
            this.listBoxVersion = new System.Windows.Forms.ListBox();
            this.labelGeraeteID = new System.Windows.Forms.Label();
            this.labelVersion = new System.Windows.Forms.Label();
            this.linkLabelHersteller = new System.Windows.Forms.LinkLabel();
            this.listBoxDeviceID = new System.Windows.Forms.ListBox();
            this.listBoxHersteller = new System.Windows.Forms.ListBox();
            this.errorProvider = new System.Windows.Forms.ErrorProvider( this.components );
            this.labelErrorProtokoll = new System.Windows.Forms.Label();
            this.groupBoxProtokoll = new System.Windows.Forms.GroupBox();
            this.linkLabelProtokoll = new System.Windows.Forms.LinkLabel();
            this.radioButtonSelectrix = new System.Windows.Forms.RadioButton();
            this.radioButtonRS = new System.Windows.Forms.RadioButton();
            this.radioButtonZimo = new System.Windows.Forms.RadioButton();
            this.radioButtonDCC = new System.Windows.Forms.RadioButton();
            this.radioButtonS88 = new System.Windows.Forms.RadioButton();
            this.labelHinweis2 = new System.Windows.Forms.Label();
            this.groupBoxName.SuspendLayout();
            this.groupBoxHWDLL.SuspendLayout();
            this.groupBoxType.SuspendLayout();
            this.groupBoxAdresse.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)(this.numericUpDown1Adresse) ).BeginInit();
            this.groupBoxBit.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)(this.numericUpDown1Bit) ).BeginInit();
            this.groupBoxDCCWertebereich.SuspendLayout();
            this.groupBoxAdresse2.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)(this.numericUpDown2Adresse) ).BeginInit();
            this.groupBoxBit2.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)(this.numericUpDown2Bit) ).BeginInit();
            this.groupBoxInvertStateAdresse1.SuspendLayout();
            this.groupBoxInvertStateAdresse2.SuspendLayout();
            this.groupBoxHerstellerspezifisch.SuspendLayout();
            this.groupBoxAusgangszustaende.SuspendLayout();
            this.groupBoxAnzBits.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)(this.numericUpDownAnzBits1) ).BeginInit();
            this.groupBoxMehrfachAdressen.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)(this.errorProvider) ).BeginInit();
            this.groupBoxProtokoll.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxName
            // 
            this.groupBoxName.Controls.Add( this.linkLabelName );
            this.groupBoxName.Controls.Add( this.textBoxName );
            this.groupBoxName.Location = new System.Drawing.Point( 3, 3 );
            this.groupBoxName.Name = "groupBoxName";
            this.groupBoxName.Size = new System.Drawing.Size( 305, 52 );
            this.groupBoxName.TabIndex = 0;
            this.groupBoxName.TabStop = false;
            this.groupBoxName.Text = "Name";
            // 
            // linkLabelName
            // 
            this.linkLabelName.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
                        | System.Windows.Forms.AnchorStyles.Left ) ) );
            this.linkLabelName.AutoSize = true;
            this.linkLabelName.Location = new System.Drawing.Point( 254, 23 );
            this.linkLabelName.Name = "linkLabelName";
            this.linkLabelName.Size = new System.Drawing.Size( 35, 13 );
            this.linkLabelName.TabIndex = 1;
            this.linkLabelName.TabStop = true;
            this.linkLabelName.Text = "Name";
            this.linkLabelName.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler( this.linkLabelName_LinkClicked );
            // 
            // textBoxName
            // 
            this.textBoxName.AcceptsReturn = true;
            this.textBoxName.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
                        | System.Windows.Forms.AnchorStyles.Left ) ) );
            this.errorProvider.SetError( this.textBoxName, "Eingabewert fehlt" );
            this.textBoxName.Location = new System.Drawing.Point( 6, 20 );
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size( 220, 20 );
            this.textBoxName.TabIndex = 0;
            this.textBoxName.TextChanged += new System.EventHandler( this.textBoxName_TextChanged );
            this.textBoxName.Validating += new System.ComponentModel.CancelEventHandler( this.ValidatingEditfelder );
            // 
            // listBoxHWDLL
            // 
            this.errorProvider.SetError( this.listBoxHWDLL, "Auswahl fehlt" );
            this.listBoxHWDLL.FormattingEnabled = true;
            this.listBoxHWDLL.HorizontalScrollbar = true;
            this.listBoxHWDLL.Location = new System.Drawing.Point( 5, 19 );
            this.listBoxHWDLL.Name = "listBoxHWDLL";
            this.listBoxHWDLL.Size = new System.Drawing.Size( 221, 82 );
            this.listBoxHWDLL.TabIndex = 0;
            this.listBoxHWDLL.SelectedValueChanged += new System.EventHandler( this.listBoxHWDLL_SelectedValueChanged );
            // 
            // listBoxDCCWertebereich
            // 
            this.errorProvider.SetError( this.listBoxDCCWertebereich, "Auswahl fehlt" );
            this.listBoxDCCWertebereich.FormattingEnabled = true;
            this.listBoxDCCWertebereich.Location = new System.Drawing.Point( 7, 25 );
            this.listBoxDCCWertebereich.Name = "listBoxDCCWertebereich";
            this.listBoxDCCWertebereich.Size = new System.Drawing.Size( 176, 134 );
            this.listBoxDCCWertebereich.TabIndex = 0;
            this.listBoxDCCWertebereich.SelectedValueChanged += new System.EventHandler( this.listBoxDCCWertebereich_SelectedValueChanged );
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.buttonCancel.BackColor = System.Drawing.SystemColors.Control;
            this.buttonCancel.Location = new System.Drawing.Point( 619, 61 );
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size( 94, 23 );
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = false;
            this.buttonCancel.Click += new System.EventHandler( this.buttonCancel_Click );
            // 
            // buttonApply
            // 
            this.buttonApply.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.buttonApply.BackColor = System.Drawing.SystemColors.Control;
            this.buttonApply.Enabled = false;
            this.buttonApply.Location = new System.Drawing.Point( 619, 21 );
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size( 94, 23 );
            this.buttonApply.TabIndex = 1;
            this.buttonApply.Text = "Übernehmen";
            this.buttonApply.UseVisualStyleBackColor = false;
            this.buttonApply.Click += new System.EventHandler( this.buttonApply_Click );
            // 
            // groupBoxHWDLL
            // 
            this.groupBoxHWDLL.Controls.Add( this.buttonGoto );
            this.groupBoxHWDLL.Controls.Add( this.linkLabelHardwareDLL );
            this.groupBoxHWDLL.Controls.Add( this.listBoxHWDLL );
            this.groupBoxHWDLL.Location = new System.Drawing.Point( 3, 61 );
            this.groupBoxHWDLL.Name = "groupBoxHWDLL";
            this.groupBoxHWDLL.Size = new System.Drawing.Size( 305, 114 );
            this.groupBoxHWDLL.TabIndex = 5;
            this.groupBoxHWDLL.TabStop = false;
            this.groupBoxHWDLL.Text = "Hardware DLL (bei Simulation nicht benötigt)";
            // 
            // buttonGoto
            // 
            this.buttonGoto.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonGoto.BackColor = System.Drawing.SystemColors.Control;
            this.buttonGoto.BackgroundImage = global::ESTWSpurplanEditor.Properties.Resources.GoLtrHS;
            this.buttonGoto.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonGoto.Location = new System.Drawing.Point( 250, 19 );
            this.buttonGoto.Name = "buttonGoto";
            this.buttonGoto.Size = new System.Drawing.Size( 25, 20 );
            this.buttonGoto.TabIndex = 5;
            this.buttonGoto.UseVisualStyleBackColor = false;
            this.buttonGoto.EnabledChanged += new System.EventHandler( this.buttonGoto_EnabledChanged );
            this.buttonGoto.Click += new System.EventHandler( this.buttonGoto_Click );
            // 
            // linkLabelHardwareDLL
            // 
            this.linkLabelHardwareDLL.AutoSize = true;
            this.linkLabelHardwareDLL.Location = new System.Drawing.Point( 246, 52 );
            this.linkLabelHardwareDLL.Name = "linkLabelHardwareDLL";
            this.linkLabelHardwareDLL.Size = new System.Drawing.Size( 46, 13 );
            this.linkLabelHardwareDLL.TabIndex = 1;
            this.linkLabelHardwareDLL.TabStop = true;
            this.linkLabelHardwareDLL.Text = "HWDLL";
            this.linkLabelHardwareDLL.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler( this.linkLabelHardwareDLL_LinkClicked );
            // 
            // groupBoxType
            // 
            this.groupBoxType.Controls.Add( this.buttonGoto2 );
            this.groupBoxType.Controls.Add( this.labelError );
            this.groupBoxType.Controls.Add( this.radioButtonAusgang );
            this.groupBoxType.Controls.Add( this.linkLabelTyp );
            this.groupBoxType.Controls.Add( this.radioButtonEingang );
            this.groupBoxType.Location = new System.Drawing.Point( 3, 181 );
            this.groupBoxType.Name = "groupBoxType";
            this.groupBoxType.Size = new System.Drawing.Size( 91, 106 );
            this.groupBoxType.TabIndex = 6;
            this.groupBoxType.TabStop = false;
            this.groupBoxType.Text = "Typ";
            // 
            // buttonGoto2
            // 
            this.buttonGoto2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonGoto2.BackColor = System.Drawing.SystemColors.Control;
            this.buttonGoto2.BackgroundImage = global::ESTWSpurplanEditor.Properties.Resources.GoLtrHS;
            this.buttonGoto2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonGoto2.Location = new System.Drawing.Point( 25, 64 );
            this.buttonGoto2.Name = "buttonGoto2";
            this.buttonGoto2.Size = new System.Drawing.Size( 25, 20 );
            this.buttonGoto2.TabIndex = 6;
            this.buttonGoto2.UseVisualStyleBackColor = false;
            this.buttonGoto2.EnabledChanged += new System.EventHandler( this.buttonGoto2_EnabledChanged );
            this.buttonGoto2.Click += new System.EventHandler( this.buttonGoto2_Click );
            // 
            // labelError
            // 
            this.labelError.AutoSize = true;
            this.errorProvider.SetError( this.labelError, "Keine Gruppe referenziert diesen HWPort!!! " );
            this.labelError.Location = new System.Drawing.Point( 5, 86 );
            this.labelError.Name = "labelError";
            this.labelError.Size = new System.Drawing.Size( 0, 13 );
            this.labelError.TabIndex = 2;
            // 
            // radioButtonAusgang
            // 
            this.radioButtonAusgang.AutoSize = true;
            this.radioButtonAusgang.Location = new System.Drawing.Point( 7, 45 );
            this.radioButtonAusgang.Name = "radioButtonAusgang";
            this.radioButtonAusgang.Size = new System.Drawing.Size( 67, 17 );
            this.radioButtonAusgang.TabIndex = 0;
            this.radioButtonAusgang.TabStop = true;
            this.radioButtonAusgang.Text = "Ausgang";
            this.radioButtonAusgang.UseVisualStyleBackColor = true;
            this.radioButtonAusgang.CheckedChanged += new System.EventHandler( this.radioButtonAusgang_CheckedChanged );
            // 
            // linkLabelTyp
            // 
            this.linkLabelTyp.AutoSize = true;
            this.linkLabelTyp.Location = new System.Drawing.Point( 22, 87 );
            this.linkLabelTyp.Name = "linkLabelTyp";
            this.linkLabelTyp.Size = new System.Drawing.Size( 53, 13 );
            this.linkLabelTyp.TabIndex = 1;
            this.linkLabelTyp.TabStop = true;
            this.linkLabelTyp.Text = "HW Type";
            this.linkLabelTyp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler( this.linkLabelTyp_LinkClicked );
            // 
            // radioButtonEingang
            // 
            this.radioButtonEingang.AutoSize = true;
            this.radioButtonEingang.Location = new System.Drawing.Point( 7, 19 );
            this.radioButtonEingang.Name = "radioButtonEingang";
            this.radioButtonEingang.Size = new System.Drawing.Size( 64, 17 );
            this.radioButtonEingang.TabIndex = 0;
            this.radioButtonEingang.TabStop = true;
            this.radioButtonEingang.Text = "Eingang";
            this.radioButtonEingang.UseVisualStyleBackColor = true;
            this.radioButtonEingang.CheckedChanged += new System.EventHandler( this.radioButtonEingang_CheckedChanged );
            // 
            // groupBoxAdresse
            // 
            this.groupBoxAdresse.Controls.Add( this.numericUpDown1Adresse );
            this.groupBoxAdresse.Controls.Add( this.linkLabelAdresse );
            this.groupBoxAdresse.Location = new System.Drawing.Point( 216, 181 );
            this.groupBoxAdresse.Name = "groupBoxAdresse";
            this.groupBoxAdresse.Size = new System.Drawing.Size( 143, 50 );
            this.groupBoxAdresse.TabIndex = 7;
            this.groupBoxAdresse.TabStop = false;
            this.groupBoxAdresse.Text = "Dekoder Adresse 1";
            // 
            // numericUpDown1Adresse
            // 
            this.numericUpDown1Adresse.Location = new System.Drawing.Point( 7, 20 );
            this.numericUpDown1Adresse.Maximum = new decimal( new int[] {
            2047,
            0,
            0,
            0} );
            this.numericUpDown1Adresse.Name = "numericUpDown1Adresse";
            this.numericUpDown1Adresse.Size = new System.Drawing.Size( 55, 20 );
            this.numericUpDown1Adresse.TabIndex = 0;
            this.numericUpDown1Adresse.ValueChanged += new System.EventHandler( this.numericUpDownAdresse_ValueChanged );
            this.numericUpDown1Adresse.KeyPress += new KeyPressEventHandler( this.numericUpDownAdresse_ValueChanged );
            // 
            // linkLabelAdresse
            // 
            this.linkLabelAdresse.AutoSize = true;
            this.linkLabelAdresse.Location = new System.Drawing.Point( 69, 22 );
            this.linkLabelAdresse.Name = "linkLabelAdresse";
            this.linkLabelAdresse.Size = new System.Drawing.Size( 67, 13 );
            this.linkLabelAdresse.TabIndex = 1;
            this.linkLabelAdresse.TabStop = true;
            this.linkLabelAdresse.Text = "HW Adresse";
            this.linkLabelAdresse.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler( this.linkLabelAdresse_LinkClicked );
            // 
            // groupBoxBit
            // 
            this.groupBoxBit.Controls.Add( this.numericUpDown1Bit );
            this.groupBoxBit.Controls.Add( this.linkLabelBit );
            this.groupBoxBit.Location = new System.Drawing.Point( 365, 181 );
            this.groupBoxBit.Name = "groupBoxBit";
            this.groupBoxBit.Size = new System.Drawing.Size( 113, 50 );
            this.groupBoxBit.TabIndex = 7;
            this.groupBoxBit.TabStop = false;
            this.groupBoxBit.Text = "Unterstes Dek. Bit";
            // 
            // numericUpDown1Bit
            // 
            this.numericUpDown1Bit.Location = new System.Drawing.Point( 7, 20 );
            this.numericUpDown1Bit.Maximum = new decimal( new int[] {
            31,
            0,
            0,
            0} );
            this.numericUpDown1Bit.Name = "numericUpDown1Bit";
            this.numericUpDown1Bit.Size = new System.Drawing.Size( 47, 20 );
            this.numericUpDown1Bit.TabIndex = 0;
            this.numericUpDown1Bit.ValueChanged += new System.EventHandler( this.numericUpDownBit_ValueChanged );
            this.numericUpDown1Bit.KeyPress += new KeyPressEventHandler( this.numericUpDownBit_ValueChanged );
            // 
            // linkLabelBit
            // 
            this.linkLabelBit.AutoSize = true;
            this.linkLabelBit.Location = new System.Drawing.Point( 64, 22 );
            this.linkLabelBit.Name = "linkLabelBit";
            this.linkLabelBit.Size = new System.Drawing.Size( 41, 13 );
            this.linkLabelBit.TabIndex = 1;
            this.linkLabelBit.TabStop = true;
            this.linkLabelBit.Text = "HW Bit";
            this.linkLabelBit.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler( this.linkLabelBit_LinkClicked );
            // 
            // groupBoxDCCWertebereich
            // 
            this.groupBoxDCCWertebereich.Controls.Add( this.labelHinweis );
            this.groupBoxDCCWertebereich.Controls.Add( this.listBoxDCCWertebereich );
            this.groupBoxDCCWertebereich.Controls.Add( this.linkLabelWertebereich );
            this.groupBoxDCCWertebereich.Location = new System.Drawing.Point( 314, 3 );
            this.groupBoxDCCWertebereich.Name = "groupBoxDCCWertebereich";
            this.groupBoxDCCWertebereich.Size = new System.Drawing.Size( 299, 172 );
            this.groupBoxDCCWertebereich.TabIndex = 8;
            this.groupBoxDCCWertebereich.TabStop = false;
            this.groupBoxDCCWertebereich.Text = "Dekoder Wertebereich (Anzahl Bits)";
            // 
            // labelHinweis
            // 
            this.labelHinweis.ForeColor = System.Drawing.Color.Green;
            this.labelHinweis.Location = new System.Drawing.Point( 211, 81 );
            this.labelHinweis.Name = "labelHinweis";
            this.labelHinweis.Size = new System.Drawing.Size( 80, 78 );
            this.labelHinweis.TabIndex = 2;
            this.labelHinweis.Text = "Wenn Sie den Wertebereich ändern, so ändern sich die Ausgangs- zustände mit.";
            // 
            // linkLabelWertebereich
            // 
            this.linkLabelWertebereich.AutoSize = true;
            this.linkLabelWertebereich.Location = new System.Drawing.Point( 215, 42 );
            this.linkLabelWertebereich.Name = "linkLabelWertebereich";
            this.linkLabelWertebereich.Size = new System.Drawing.Size( 71, 13 );
            this.linkLabelWertebereich.TabIndex = 1;
            this.linkLabelWertebereich.TabStop = true;
            this.linkLabelWertebereich.Text = "Wertebereich";
            this.linkLabelWertebereich.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler( this.linkLabelWertebereich_LinkClicked );
            // 
            // groupBoxAdresse2
            // 
            this.groupBoxAdresse2.Controls.Add( this.numericUpDown2Adresse );
            this.groupBoxAdresse2.Controls.Add( this.linkLabel1 );
            this.groupBoxAdresse2.Enabled = false;
            this.groupBoxAdresse2.Location = new System.Drawing.Point( 216, 237 );
            this.groupBoxAdresse2.Name = "groupBoxAdresse2";
            this.groupBoxAdresse2.Size = new System.Drawing.Size( 143, 50 );
            this.groupBoxAdresse2.TabIndex = 7;
            this.groupBoxAdresse2.TabStop = false;
            this.groupBoxAdresse2.Text = "Dekoder Adresse 2";
            // 
            // numericUpDown2Adresse
            // 
            this.numericUpDown2Adresse.Location = new System.Drawing.Point( 7, 20 );
            this.numericUpDown2Adresse.Maximum = new decimal( new int[] {
            2047,
            0,
            0,
            0} );
            this.numericUpDown2Adresse.Name = "numericUpDown2Adresse";
            this.numericUpDown2Adresse.Size = new System.Drawing.Size( 55, 20 );
            this.numericUpDown2Adresse.TabIndex = 0;
            this.numericUpDown2Adresse.ValueChanged += new System.EventHandler( this.numericUpDownAdresse_ValueChanged );
            this.numericUpDown2Adresse.KeyPress += new KeyPressEventHandler( this.numericUpDownAdresse_ValueChanged );
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point( 69, 22 );
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size( 67, 13 );
            this.linkLabel1.TabIndex = 1;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "HW Adresse";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler( this.linkLabelAdresse_LinkClicked );
            // 
            // groupBoxBit2
            // 
            this.groupBoxBit2.Controls.Add( this.numericUpDown2Bit );
            this.groupBoxBit2.Controls.Add( this.linkLabel2 );
            this.groupBoxBit2.Enabled = false;
            this.groupBoxBit2.Location = new System.Drawing.Point( 365, 237 );
            this.groupBoxBit2.Name = "groupBoxBit2";
            this.groupBoxBit2.Size = new System.Drawing.Size( 113, 50 );
            this.groupBoxBit2.TabIndex = 7;
            this.groupBoxBit2.TabStop = false;
            this.groupBoxBit2.Text = "Unterstes Dek. Bit";
            // 
            // numericUpDown2Bit
            // 
            this.numericUpDown2Bit.Location = new System.Drawing.Point( 7, 20 );
            this.numericUpDown2Bit.Maximum = new decimal( new int[] {
            31,
            0,
            0,
            0} );
            this.numericUpDown2Bit.Name = "numericUpDown2Bit";
            this.numericUpDown2Bit.Size = new System.Drawing.Size( 47, 20 );
            this.numericUpDown2Bit.TabIndex = 0;
            this.numericUpDown2Bit.ValueChanged += new System.EventHandler( this.numericUpDownBit_ValueChanged );
            this.numericUpDown2Bit.KeyPress += new KeyPressEventHandler( this.numericUpDownBit_ValueChanged );
            // 
            // linkLabel2
            // 
            this.linkLabel2.AutoSize = true;
            this.linkLabel2.Location = new System.Drawing.Point( 64, 22 );
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Size = new System.Drawing.Size( 41, 13 );
            this.linkLabel2.TabIndex = 1;
            this.linkLabel2.TabStop = true;
            this.linkLabel2.Text = "HW Bit";
            this.linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler( this.linkLabelBit_LinkClicked );
            // 
            // groupBoxInvertStateAdresse1
            // 
            this.groupBoxInvertStateAdresse1.Controls.Add( this.linkLabelInvertStateAdresse1 );
            this.groupBoxInvertStateAdresse1.Controls.Add( this.checkBoxInvertStateAdresse1 );
            this.groupBoxInvertStateAdresse1.Location = new System.Drawing.Point( 484, 181 );
            this.groupBoxInvertStateAdresse1.Name = "groupBoxInvertStateAdresse1";
            this.groupBoxInvertStateAdresse1.Size = new System.Drawing.Size( 129, 50 );
            this.groupBoxInvertStateAdresse1.TabIndex = 9;
            this.groupBoxInvertStateAdresse1.TabStop = false;
            this.groupBoxInvertStateAdresse1.Text = "Dekoder Ausgänge";
            this.groupBoxInvertStateAdresse1.Visible = false;
            // 
            // linkLabelInvertStateAdresse1
            // 
            this.linkLabelInvertStateAdresse1.AutoSize = true;
            this.linkLabelInvertStateAdresse1.Location = new System.Drawing.Point( 88, 24 );
            this.linkLabelInvertStateAdresse1.Name = "linkLabelInvertStateAdresse1";
            this.linkLabelInvertStateAdresse1.Size = new System.Drawing.Size( 34, 13 );
            this.linkLabelInvertStateAdresse1.TabIndex = 1;
            this.linkLabelInvertStateAdresse1.TabStop = true;
            this.linkLabelInvertStateAdresse1.Text = "Invert";
            this.linkLabelInvertStateAdresse1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler( this.linkLabelInvertStateAdresse1_LinkClicked );
            // 
            // checkBoxInvertStateAdresse1
            // 
            this.checkBoxInvertStateAdresse1.AutoSize = true;
            this.checkBoxInvertStateAdresse1.Location = new System.Drawing.Point( 7, 23 );
            this.checkBoxInvertStateAdresse1.Name = "checkBoxInvertStateAdresse1";
            this.checkBoxInvertStateAdresse1.Size = new System.Drawing.Size( 75, 17 );
            this.checkBoxInvertStateAdresse1.TabIndex = 0;
            this.checkBoxInvertStateAdresse1.Text = "invertieren";
            this.checkBoxInvertStateAdresse1.UseVisualStyleBackColor = true;
            this.checkBoxInvertStateAdresse1.CheckedChanged += new System.EventHandler( this.checkBoxInvertStateAdresse1_CheckedChanged );
            // 
            // groupBoxInvertStateAdresse2
            // 
            this.groupBoxInvertStateAdresse2.Controls.Add( this.linkLabelInvertStateAdresse2 );
            this.groupBoxInvertStateAdresse2.Controls.Add( this.checkBoxInvertStateAdresse2 );
            this.groupBoxInvertStateAdresse2.Location = new System.Drawing.Point( 484, 237 );
            this.groupBoxInvertStateAdresse2.Name = "groupBoxInvertStateAdresse2";
            this.groupBoxInvertStateAdresse2.Size = new System.Drawing.Size( 129, 50 );
            this.groupBoxInvertStateAdresse2.TabIndex = 10;
            this.groupBoxInvertStateAdresse2.TabStop = false;
            this.groupBoxInvertStateAdresse2.Text = "Dekoder Ausgänge";
            this.groupBoxInvertStateAdresse2.Visible = false;
            // 
            // linkLabelInvertStateAdresse2
            // 
            this.linkLabelInvertStateAdresse2.AutoSize = true;
            this.linkLabelInvertStateAdresse2.Location = new System.Drawing.Point( 88, 24 );
            this.linkLabelInvertStateAdresse2.Name = "linkLabelInvertStateAdresse2";
            this.linkLabelInvertStateAdresse2.Size = new System.Drawing.Size( 34, 13 );
            this.linkLabelInvertStateAdresse2.TabIndex = 1;
            this.linkLabelInvertStateAdresse2.TabStop = true;
            this.linkLabelInvertStateAdresse2.Text = "Invert";
            this.linkLabelInvertStateAdresse2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler( this.linkLabelInvertStateAdresse1_LinkClicked );
            // 
            // checkBoxInvertStateAdresse2
            // 
            this.checkBoxInvertStateAdresse2.AutoSize = true;
            this.checkBoxInvertStateAdresse2.Location = new System.Drawing.Point( 7, 23 );
            this.checkBoxInvertStateAdresse2.Name = "checkBoxInvertStateAdresse2";
            this.checkBoxInvertStateAdresse2.Size = new System.Drawing.Size( 75, 17 );
            this.checkBoxInvertStateAdresse2.TabIndex = 0;
            this.checkBoxInvertStateAdresse2.Text = "invertieren";
            this.checkBoxInvertStateAdresse2.UseVisualStyleBackColor = true;
            this.checkBoxInvertStateAdresse2.CheckedChanged += new System.EventHandler( this.checkBoxInvertStateAdresse2_CheckedChanged );
            // 
            // groupBoxHerstellerspezifisch
            // 
            this.groupBoxHerstellerspezifisch.Controls.Add( this.groupBoxAusgangszustaende );
            this.groupBoxHerstellerspezifisch.Controls.Add( this.labelUserDefined );
            this.groupBoxHerstellerspezifisch.Controls.Add( this.groupBoxAnzBits );
            this.groupBoxHerstellerspezifisch.Controls.Add( this.groupBoxMehrfachAdressen );
            this.groupBoxHerstellerspezifisch.Controls.Add( this.listBoxVersion );
            this.groupBoxHerstellerspezifisch.Controls.Add( this.labelGeraeteID );
            this.groupBoxHerstellerspezifisch.Controls.Add( this.labelVersion );
            this.groupBoxHerstellerspezifisch.Controls.Add( this.linkLabelHersteller );
            this.groupBoxHerstellerspezifisch.Controls.Add( this.listBoxDeviceID );
            this.groupBoxHerstellerspezifisch.Controls.Add( this.listBoxHersteller );
            this.groupBoxHerstellerspezifisch.Location = new System.Drawing.Point( 3, 293 );
            this.groupBoxHerstellerspezifisch.Name = "groupBoxHerstellerspezifisch";
            this.groupBoxHerstellerspezifisch.Size = new System.Drawing.Size( 720, 88 );
            this.groupBoxHerstellerspezifisch.TabIndex = 11;
            this.groupBoxHerstellerspezifisch.TabStop = false;
            this.groupBoxHerstellerspezifisch.Text = "Dekoder Hersteller spezifisch";
            // 
            // groupBoxAusgangszustaende
            // 
            this.groupBoxAusgangszustaende.Controls.Add( this.buttonStateMapping );
            this.groupBoxAusgangszustaende.Location = new System.Drawing.Point( 481, 16 );
            this.groupBoxAusgangszustaende.Name = "groupBoxAusgangszustaende";
            this.groupBoxAusgangszustaende.Size = new System.Drawing.Size( 112, 47 );
            this.groupBoxAusgangszustaende.TabIndex = 14;
            this.groupBoxAusgangszustaende.TabStop = false;
            this.groupBoxAusgangszustaende.Text = "Ausgangszustände";
            // 
            // buttonStateMapping
            // 
            this.buttonStateMapping.Location = new System.Drawing.Point( 10, 17 );
            this.buttonStateMapping.Name = "buttonStateMapping";
            this.buttonStateMapping.Size = new System.Drawing.Size( 75, 23 );
            this.buttonStateMapping.TabIndex = 8;
            this.buttonStateMapping.Text = "Ändern";
            this.buttonStateMapping.UseVisualStyleBackColor = true;
            this.buttonStateMapping.Click += new System.EventHandler( this.buttonStateMapping_Click );
            // 
            // labelUserDefined
            // 
            this.labelUserDefined.AutoSize = true;
            this.labelUserDefined.ForeColor = System.Drawing.Color.Red;
            this.labelUserDefined.Location = new System.Drawing.Point( 385, 68 );
            this.labelUserDefined.Name = "labelUserDefined";
            this.labelUserDefined.Size = new System.Drawing.Size( 76, 13 );
            this.labelUserDefined.TabIndex = 9;
            this.labelUserDefined.Text = "User defined !!";
            // 
            // groupBoxAnzBits
            // 
            this.groupBoxAnzBits.Controls.Add( this.numericUpDownAnzBits1 );
            this.groupBoxAnzBits.Location = new System.Drawing.Point( 385, 16 );
            this.groupBoxAnzBits.Name = "groupBoxAnzBits";
            this.groupBoxAnzBits.Size = new System.Drawing.Size( 90, 49 );
            this.groupBoxAnzBits.TabIndex = 13;
            this.groupBoxAnzBits.TabStop = false;
            this.groupBoxAnzBits.Text = "Max. Bitbreite";
            // 
            // numericUpDownAnzBits1
            // 
            this.numericUpDownAnzBits1.Location = new System.Drawing.Point( 6, 19 );
            this.numericUpDownAnzBits1.Maximum = new decimal( new int[] {
            32,
            0,
            0,
            0} );
            this.numericUpDownAnzBits1.Minimum = new decimal( new int[] {
            1,
            0,
            0,
            0} );
            this.numericUpDownAnzBits1.Name = "numericUpDownAnzBits1";
            this.numericUpDownAnzBits1.Size = new System.Drawing.Size( 70, 20 );
            this.numericUpDownAnzBits1.TabIndex = 0;
            this.numericUpDownAnzBits1.Value = new decimal( new int[] {
            1,
            0,
            0,
            0} );
            this.numericUpDownAnzBits1.ValueChanged += new System.EventHandler( this.numericUpDownAnzBits1_ValueChanged );
            this.numericUpDownAnzBits1.KeyPress += new KeyPressEventHandler( this.numericUpDownBit_ValueChanged );
            // 
            // groupBoxMehrfachAdressen
            // 
            this.groupBoxMehrfachAdressen.Controls.Add( this.buttonVorAdressieren );
            this.groupBoxMehrfachAdressen.Controls.Add( this.checkBoxVorAdressieren );
            this.groupBoxMehrfachAdressen.Location = new System.Drawing.Point( 599, 16 );
            this.groupBoxMehrfachAdressen.Name = "groupBoxMehrfachAdressen";
            this.groupBoxMehrfachAdressen.Size = new System.Drawing.Size( 114, 47 );
            this.groupBoxMehrfachAdressen.TabIndex = 12;
            this.groupBoxMehrfachAdressen.TabStop = false;
            this.groupBoxMehrfachAdressen.Text = "Mehrfach-Adressen";
            // 
            // buttonVorAdressieren
            // 
            this.buttonVorAdressieren.Enabled = false;
            this.buttonVorAdressieren.Location = new System.Drawing.Point( 28, 17 );
            this.buttonVorAdressieren.Name = "buttonVorAdressieren";
            this.buttonVorAdressieren.Size = new System.Drawing.Size( 75, 23 );
            this.buttonVorAdressieren.TabIndex = 2;
            this.buttonVorAdressieren.Text = "Ändern";
            this.buttonVorAdressieren.UseVisualStyleBackColor = true;
            this.buttonVorAdressieren.Click += new System.EventHandler( this.MehrfachAdressen_Click );
            // 
            // checkBoxVorAdressieren
            // 
            this.checkBoxVorAdressieren.AutoSize = true;
            this.checkBoxVorAdressieren.Location = new System.Drawing.Point( 7, 22 );
            this.checkBoxVorAdressieren.Name = "checkBoxVorAdressieren";
            this.checkBoxVorAdressieren.Size = new System.Drawing.Size( 15, 14 );
            this.checkBoxVorAdressieren.TabIndex = 0;
            this.checkBoxVorAdressieren.UseVisualStyleBackColor = true;
            this.checkBoxVorAdressieren.CheckedChanged += new System.EventHandler( this.checkBoxVorAdressieren_CheckedChanged );
            // 
            // listBoxVersion
            // 
            this.listBoxVersion.Enabled = false;
            this.listBoxVersion.FormattingEnabled = true;
            this.listBoxVersion.HorizontalScrollbar = true;
            this.listBoxVersion.Location = new System.Drawing.Point( 311, 37 );
            this.listBoxVersion.Name = "listBoxVersion";
            this.listBoxVersion.Size = new System.Drawing.Size( 68, 43 );
            this.listBoxVersion.TabIndex = 10;
            // 
            // labelGeraeteID
            // 
            this.labelGeraeteID.AutoSize = true;
            this.labelGeraeteID.Location = new System.Drawing.Point( 160, 16 );
            this.labelGeraeteID.Name = "labelGeraeteID";
            this.labelGeraeteID.Size = new System.Drawing.Size( 116, 13 );
            this.labelGeraeteID.TabIndex = 6;
            this.labelGeraeteID.Text = "Dekoder Bezeichnung:";
            // 
            // labelVersion
            // 
            this.labelVersion.AutoSize = true;
            this.labelVersion.Location = new System.Drawing.Point( 310, 16 );
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new System.Drawing.Size( 45, 13 );
            this.labelVersion.TabIndex = 5;
            this.labelVersion.Text = "Version:";
            // 
            // linkLabelHersteller
            // 
            this.linkLabelHersteller.AutoSize = true;
            this.linkLabelHersteller.Location = new System.Drawing.Point( 597, 68 );
            this.linkLabelHersteller.Name = "linkLabelHersteller";
            this.linkLabelHersteller.Size = new System.Drawing.Size( 100, 13 );
            this.linkLabelHersteller.TabIndex = 4;
            this.linkLabelHersteller.TabStop = true;
            this.linkLabelHersteller.Text = "Hersteller spezifisch";
            this.linkLabelHersteller.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler( this.linkLabelHersteller_LinkClicked );
            // 
            // listBoxDeviceID
            // 
            this.listBoxDeviceID.FormattingEnabled = true;
            this.listBoxDeviceID.HorizontalScrollbar = true;
            this.listBoxDeviceID.Location = new System.Drawing.Point( 162, 37 );
            this.listBoxDeviceID.Name = "listBoxDeviceID";
            this.listBoxDeviceID.Size = new System.Drawing.Size( 138, 43 );
            this.listBoxDeviceID.TabIndex = 2;
            this.listBoxDeviceID.SelectedIndexChanged += new System.EventHandler( this.listBoxDeviceID_SelectedIndexChanged );
            // 
            // listBoxHersteller
            // 
            this.listBoxHersteller.FormattingEnabled = true;
            this.listBoxHersteller.HorizontalScrollbar = true;
            this.listBoxHersteller.Location = new System.Drawing.Point( 12, 24 );
            this.listBoxHersteller.Name = "listBoxHersteller";
            this.listBoxHersteller.Size = new System.Drawing.Size( 137, 56 );
            this.listBoxHersteller.TabIndex = 1;
            this.listBoxHersteller.SelectedIndexChanged += new System.EventHandler( this.listBoxHersteller_SelectedIndexChanged );
            // 
            // errorProvider
            // 
            this.errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider.ContainerControl = this;
            // 
            // labelErrorProtokoll
            // 
            this.labelErrorProtokoll.AutoSize = true;
            this.errorProvider.SetError( this.labelErrorProtokoll, "Auswahl fehlt" );
            this.labelErrorProtokoll.Location = new System.Drawing.Point( 68, 24 );
            this.labelErrorProtokoll.Name = "labelErrorProtokoll";
            this.labelErrorProtokoll.Size = new System.Drawing.Size( 0, 13 );
            this.labelErrorProtokoll.TabIndex = 3;
            // 
            // groupBoxProtokoll
            // 
            this.groupBoxProtokoll.Controls.Add( this.labelErrorProtokoll );
            this.groupBoxProtokoll.Controls.Add( this.linkLabelProtokoll );
            this.groupBoxProtokoll.Controls.Add( this.radioButtonSelectrix );
            this.groupBoxProtokoll.Controls.Add( this.radioButtonRS );
            this.groupBoxProtokoll.Controls.Add( this.radioButtonZimo );
            this.groupBoxProtokoll.Controls.Add( this.radioButtonDCC );
            this.groupBoxProtokoll.Controls.Add( this.radioButtonS88 );
            this.groupBoxProtokoll.Location = new System.Drawing.Point( 100, 181 );
            this.groupBoxProtokoll.Name = "groupBoxProtokoll";
            this.groupBoxProtokoll.Size = new System.Drawing.Size( 110, 106 );
            this.groupBoxProtokoll.TabIndex = 12;
            this.groupBoxProtokoll.TabStop = false;
            this.groupBoxProtokoll.Text = "Protokoll";
            // 
            // linkLabelProtokoll
            // 
            this.linkLabelProtokoll.AutoSize = true;
            this.linkLabelProtokoll.Location = new System.Drawing.Point( 56, 51 );
            this.linkLabelProtokoll.Name = "linkLabelProtokoll";
            this.linkLabelProtokoll.Size = new System.Drawing.Size( 48, 13 );
            this.linkLabelProtokoll.TabIndex = 1;
            this.linkLabelProtokoll.TabStop = true;
            this.linkLabelProtokoll.Text = "Protokoll";
            this.linkLabelProtokoll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler( this.linkLabelProtokoll_LinkClicked );
            // 
            // radioButtonSelectrix
            // 
            this.radioButtonSelectrix.AutoSize = true;
            this.radioButtonSelectrix.Location = new System.Drawing.Point( 6, 83 );
            this.radioButtonSelectrix.Name = "radioButtonSelectrix";
            this.radioButtonSelectrix.Size = new System.Drawing.Size( 65, 17 );
            this.radioButtonSelectrix.TabIndex = 0;
            this.radioButtonSelectrix.TabStop = true;
            this.radioButtonSelectrix.Text = "Selectrix";
            this.radioButtonSelectrix.UseVisualStyleBackColor = true;
            this.radioButtonSelectrix.CheckedChanged += new System.EventHandler( this.radioButtonProtokoll_CheckedChanged );
            // 
            // radioButtonRS
            // 
            this.radioButtonRS.AutoSize = true;
            this.radioButtonRS.Location = new System.Drawing.Point( 6, 66 );
            this.radioButtonRS.Name = "radioButtonRS";
            this.radioButtonRS.Size = new System.Drawing.Size( 40, 17 );
            this.radioButtonRS.TabIndex = 0;
            this.radioButtonRS.TabStop = true;
            this.radioButtonRS.Text = "RS";
            this.radioButtonRS.UseVisualStyleBackColor = true;
            this.radioButtonRS.CheckedChanged += new System.EventHandler( this.radioButtonProtokoll_CheckedChanged );
            // 
            // radioButtonZimo
            // 
            this.radioButtonZimo.AutoSize = true;
            this.radioButtonZimo.Location = new System.Drawing.Point( 6, 49 );
            this.radioButtonZimo.Name = "radioButtonZimo";
            this.radioButtonZimo.Size = new System.Drawing.Size( 48, 17 );
            this.radioButtonZimo.TabIndex = 0;
            this.radioButtonZimo.TabStop = true;
            this.radioButtonZimo.Text = "Zimo";
            this.radioButtonZimo.UseVisualStyleBackColor = true;
            this.radioButtonZimo.CheckedChanged += new System.EventHandler( this.radioButtonProtokoll_CheckedChanged );
            // 
            // radioButtonDCC
            // 
            this.radioButtonDCC.AutoSize = true;
            this.radioButtonDCC.Location = new System.Drawing.Point( 6, 32 );
            this.radioButtonDCC.Name = "radioButtonDCC";
            this.radioButtonDCC.Size = new System.Drawing.Size( 47, 17 );
            this.radioButtonDCC.TabIndex = 0;
            this.radioButtonDCC.TabStop = true;
            this.radioButtonDCC.Text = "DCC";
            this.radioButtonDCC.UseVisualStyleBackColor = true;
            this.radioButtonDCC.CheckedChanged += new System.EventHandler( this.radioButtonProtokoll_CheckedChanged );
            // 
            // radioButtonS88
            // 
            this.radioButtonS88.AutoSize = true;
            this.radioButtonS88.Location = new System.Drawing.Point( 6, 15 );
            this.radioButtonS88.Name = "radioButtonS88";
            this.radioButtonS88.Size = new System.Drawing.Size( 44, 17 );
            this.radioButtonS88.TabIndex = 0;
            this.radioButtonS88.TabStop = true;
            this.radioButtonS88.Text = "S88";
            this.radioButtonS88.UseVisualStyleBackColor = true;
            this.radioButtonS88.CheckedChanged += new System.EventHandler( this.radioButtonProtokoll_CheckedChanged );
            // 
            // labelHinweis2
            // 
            this.labelHinweis2.Font = new System.Drawing.Font( "Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.labelHinweis2.ForeColor = System.Drawing.Color.Red;
            this.labelHinweis2.Location = new System.Drawing.Point( 8, 393 );
            this.labelHinweis2.Name = "labelHinweis2";
            this.labelHinweis2.Size = new System.Drawing.Size( 711, 41 );
            this.labelHinweis2.TabIndex = 13;
            this.labelHinweis2.Text = "Eine Änderung der Eingabefelder wird nur dann gespeichert, wenn dieser Hardware" +
                "Port von EINER!! anderen Gruppe (z.B. Weichengruppe) verwendet wird! (Diese lege" +
                "t einige der geforderten Features fest)";
            // 
            // HwPort
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add( this.labelHinweis2 );
            this.Controls.Add( this.groupBoxProtokoll );
            this.Controls.Add( this.groupBoxHerstellerspezifisch );
            this.Controls.Add( this.groupBoxInvertStateAdresse2 );
            this.Controls.Add( this.groupBoxInvertStateAdresse1 );
            this.Controls.Add( this.groupBoxDCCWertebereich );
            this.Controls.Add( this.groupBoxBit2 );
            this.Controls.Add( this.groupBoxBit );
            this.Controls.Add( this.groupBoxAdresse2 );
            this.Controls.Add( this.groupBoxAdresse );
            this.Controls.Add( this.groupBoxType );
            this.Controls.Add( this.groupBoxHWDLL );
            this.Controls.Add( this.buttonCancel );
            this.Controls.Add( this.buttonApply );
            this.Controls.Add( this.groupBoxName );
            this.Name = "HwPort";
            this.Size = new System.Drawing.Size( 729, 435 );
            this.groupBoxName.ResumeLayout( false );
            this.groupBoxName.PerformLayout();
            this.groupBoxHWDLL.ResumeLayout( false );
            this.groupBoxHWDLL.PerformLayout();
            this.groupBoxType.ResumeLayout( false );
            this.groupBoxType.PerformLayout();
            this.groupBoxAdresse.ResumeLayout( false );
            this.groupBoxAdresse.PerformLayout();
            ( (System.ComponentModel.ISupportInitialize)(this.numericUpDown1Adresse) ).EndInit();
            this.groupBoxBit.ResumeLayout( false );
            this.groupBoxBit.PerformLayout();
            ( (System.ComponentModel.ISupportInitialize)(this.numericUpDown1Bit) ).EndInit();
            this.groupBoxDCCWertebereich.ResumeLayout( false );
            this.groupBoxDCCWertebereich.PerformLayout();
            this.groupBoxAdresse2.ResumeLayout( false );
            this.groupBoxAdresse2.PerformLayout();
            ( (System.ComponentModel.ISupportInitialize)(this.numericUpDown2Adresse) ).EndInit();
            this.groupBoxBit2.ResumeLayout( false );
            this.groupBoxBit2.PerformLayout();
            ( (System.ComponentModel.ISupportInitialize)(this.numericUpDown2Bit) ).EndInit();
            this.groupBoxInvertStateAdresse1.ResumeLayout( false );
            this.groupBoxInvertStateAdresse1.PerformLayout();
            this.groupBoxInvertStateAdresse2.ResumeLayout( false );
            this.groupBoxInvertStateAdresse2.PerformLayout();
            this.groupBoxHerstellerspezifisch.ResumeLayout( false );
            this.groupBoxHerstellerspezifisch.PerformLayout();
            this.groupBoxAusgangszustaende.ResumeLayout( false );
            this.groupBoxAnzBits.ResumeLayout( false );
            ( (System.ComponentModel.ISupportInitialize)(this.numericUpDownAnzBits1) ).EndInit();
            this.groupBoxMehrfachAdressen.ResumeLayout( false );
            this.groupBoxMehrfachAdressen.PerformLayout();
            ( (System.ComponentModel.ISupportInitialize)(this.errorProvider) ).EndInit();
            this.groupBoxProtokoll.ResumeLayout( false );
            this.groupBoxProtokoll.PerformLayout();
            this.ResumeLayout( false );

        }
        #endregion
    }
}
