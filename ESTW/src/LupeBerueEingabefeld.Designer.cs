namespace ESTW
{
    partial class LupeBerueEingabefeld
    {
        private System.ComponentModel.IContainer components;

        protected bool m_bDisposed;

        protected override void Dispose(bool disposing)
        {
            if (!m_bDisposed)
            {
                m_bDisposed = true;
                if (disposing)
                {
                    labelStoertext.Dispose();
                    labelST.Dispose();
                    labelVQ.Dispose();
                    labelEIN.Dispose();
                    labelZW.Dispose();
                    labelZN.Dispose();
                    labelZaehlwerk1.Dispose();
                    timerBlinken.Dispose();
                    labelESTWName.Dispose();
                    DateTimeLabel.Dispose();
                    KF2.Dispose();
                    KF1.Dispose();
                    buttonExit.Dispose();
                    Cmd.Dispose();
                    pictureBox4.Dispose();
                    pictureBox3.Dispose();
                    pictureBox2.Dispose();
                    labelA.Dispose();
                    buttonMonitorbild1.Dispose();
                    buttonMonitorbild2.Dispose();
                    buttonMonitorbild3.Dispose();
                    buttonMonitorbild4.Dispose();
                    labelMBStellbefehl.Dispose();
                    buttonRuecknehmen.Dispose();
                    buttonAbbrechen.Dispose();
                    buttonGrundstellen.Dispose();
                    labelKFText.Dispose();
                    bsaTextFeld1.Dispose();
                    textBoxZugnummer.Dispose();
                    VQ.Dispose();
                    CmdLine.Dispose();
                    richTextBoxMerker.Dispose();
                    buttonQuittieren.Dispose();
                    buttonMonitorbild5.Dispose();
                    buttonMonitorbild6.Dispose();
                    buttonMonitorbild7.Dispose();
                    buttonMonitorbild8.Dispose();
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                base.Dispose(disposing);
            }
        }

        public new void Dispose()
        {
            if (!m_bDisposed)
            {
                Dispose(true);
                System.GC.SuppressFinalize(this);
            }
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ESTW.ClientServerInterfaces.BsaValues bsaValues1 = new ESTW.ClientServerInterfaces.BsaValues();
            this.labelStoertext = new System.Windows.Forms.Label();
            this.labelST = new System.Windows.Forms.Label();
            this.labelVQ = new System.Windows.Forms.Label();
            this.labelEIN = new System.Windows.Forms.Label();
            this.labelZW = new System.Windows.Forms.Label();
            this.labelZN = new System.Windows.Forms.Label();
            this.labelZaehlwerk1 = new System.Windows.Forms.Label();
            this.timerBlinken = new System.Windows.Forms.Timer(this.components);
            this.labelESTWName = new System.Windows.Forms.Label();
            this.DateTimeLabel = new System.Windows.Forms.Label();
            this.KF2 = new System.Windows.Forms.Button();
            this.KF1 = new System.Windows.Forms.Button();
            this.buttonExit = new System.Windows.Forms.Button();
            this.Cmd = new System.Windows.Forms.Button();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.labelA = new System.Windows.Forms.Label();
            this.buttonMonitorbild1 = new System.Windows.Forms.Button();
            this.buttonMonitorbild2 = new System.Windows.Forms.Button();
            this.buttonMonitorbild3 = new System.Windows.Forms.Button();
            this.buttonMonitorbild4 = new System.Windows.Forms.Button();
            this.labelMBStellbefehl = new System.Windows.Forms.Label();
            this.buttonRuecknehmen = new System.Windows.Forms.Button();
            this.buttonAbbrechen = new System.Windows.Forms.Button();
            this.labelKFText = new System.Windows.Forms.Label();
            this.bsaTextFeld1 = new ESTW.BsaTextFeld();
            this.textBoxZugnummer = new ESTW.EstwTextbox();
            this.VQ = new ESTW.VqTextbox();
            this.CmdLine = new ESTW.EstwTextbox();
            this.richTextBoxMerker = new System.Windows.Forms.RichTextBox();
            this.buttonQuittieren = new System.Windows.Forms.Button();
            this.buttonMonitorbild5 = new System.Windows.Forms.Button();
            this.buttonMonitorbild6 = new System.Windows.Forms.Button();
            this.buttonMonitorbild7 = new System.Windows.Forms.Button();
            this.buttonMonitorbild8 = new System.Windows.Forms.Button();
            this.buttonGrundstellen = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // labelStoertext
            // 
            this.labelStoertext.AutoSize = true;
            this.labelStoertext.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.labelStoertext.ForeColor = System.Drawing.Color.White;
            this.labelStoertext.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelStoertext.Location = new System.Drawing.Point(879, 175);
            this.labelStoertext.Name = "labelStoertext";
            this.labelStoertext.Size = new System.Drawing.Size(0, 13);
            this.labelStoertext.TabIndex = 73;
            // 
            // labelST
            // 
            this.labelST.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelST.AutoSize = true;
            this.labelST.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.labelST.ForeColor = System.Drawing.Color.White;
            this.labelST.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelST.Location = new System.Drawing.Point(849, 175);
            this.labelST.Name = "labelST";
            this.labelST.Size = new System.Drawing.Size(24, 13);
            this.labelST.TabIndex = 8;
            this.labelST.Text = "ST:";
            this.labelST.Click += new System.EventHandler(this.labelST_Click);
            this.labelST.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LupeEingabefeld_MouseMove);
            // 
            // labelVQ
            // 
            this.labelVQ.AutoSize = true;
            this.labelVQ.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.labelVQ.ForeColor = System.Drawing.Color.White;
            this.labelVQ.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelVQ.Location = new System.Drawing.Point(297, 119);
            this.labelVQ.Name = "labelVQ";
            this.labelVQ.Size = new System.Drawing.Size(25, 13);
            this.labelVQ.TabIndex = 20;
            this.labelVQ.Text = "VQ:";
            this.labelVQ.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LupeEingabefeld_MouseMove);
            // 
            // labelEIN
            // 
            this.labelEIN.AutoSize = true;
            this.labelEIN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.labelEIN.ForeColor = System.Drawing.Color.White;
            this.labelEIN.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelEIN.Location = new System.Drawing.Point(294, 99);
            this.labelEIN.Name = "labelEIN";
            this.labelEIN.Size = new System.Drawing.Size(28, 13);
            this.labelEIN.TabIndex = 18;
            this.labelEIN.Text = "EIN:";
            this.labelEIN.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LupeEingabefeld_MouseMove);
            // 
            // labelZW
            // 
            this.labelZW.AutoSize = true;
            this.labelZW.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.labelZW.ForeColor = System.Drawing.Color.White;
            this.labelZW.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelZW.Location = new System.Drawing.Point(294, 79);
            this.labelZW.Name = "labelZW";
            this.labelZW.Size = new System.Drawing.Size(28, 13);
            this.labelZW.TabIndex = 16;
            this.labelZW.Text = "ZW:";
            this.labelZW.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LupeEingabefeld_MouseMove);
            // 
            // labelZN
            // 
            this.labelZN.AutoSize = true;
            this.labelZN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.labelZN.ForeColor = System.Drawing.Color.White;
            this.labelZN.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelZN.Location = new System.Drawing.Point(297, 60);
            this.labelZN.Name = "labelZN";
            this.labelZN.Size = new System.Drawing.Size(25, 13);
            this.labelZN.TabIndex = 14;
            this.labelZN.Text = "ZN:";
            this.labelZN.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LupeEingabefeld_MouseMove);
            // 
            // labelZaehlwerk1
            // 
            this.labelZaehlwerk1.AutoSize = true;
            this.labelZaehlwerk1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.labelZaehlwerk1.ForeColor = System.Drawing.Color.White;
            this.labelZaehlwerk1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelZaehlwerk1.Location = new System.Drawing.Point(324, 79);
            this.labelZaehlwerk1.Name = "labelZaehlwerk1";
            this.labelZaehlwerk1.Size = new System.Drawing.Size(31, 13);
            this.labelZaehlwerk1.TabIndex = 17;
            this.labelZaehlwerk1.Text = "0000";
            this.labelZaehlwerk1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LupeEingabefeld_MouseMove);
            // 
            // timerBlinken
            // 
            this.timerBlinken.Enabled = true;
            this.timerBlinken.Interval = 500;
            this.timerBlinken.Tick += new System.EventHandler(this.timerBlinken_Tick);
            // 
            // labelESTWName
            // 
            this.labelESTWName.AutoSize = true;
            this.labelESTWName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelESTWName.ForeColor = System.Drawing.Color.White;
            this.labelESTWName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelESTWName.Location = new System.Drawing.Point(159, 158);
            this.labelESTWName.Name = "labelESTWName";
            this.labelESTWName.Size = new System.Drawing.Size(0, 13);
            this.labelESTWName.TabIndex = 47;
            // 
            // DateTimeLabel
            // 
            this.DateTimeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DateTimeLabel.AutoSize = true;
            this.DateTimeLabel.ForeColor = System.Drawing.Color.White;
            this.DateTimeLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.DateTimeLabel.Location = new System.Drawing.Point(849, 198);
            this.DateTimeLabel.Name = "DateTimeLabel";
            this.DateTimeLabel.Size = new System.Drawing.Size(144, 13);
            this.DateTimeLabel.TabIndex = 9;
            this.DateTimeLabel.Text = "Mi  21.02.2009    13 : 41 : 44";
            this.DateTimeLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LupeEingabefeld_MouseMove);
            // 
            // KF2
            // 
            this.KF2.BackColor = System.Drawing.SystemColors.Control;
            this.KF2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.KF2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.KF2.Location = new System.Drawing.Point(160, 85);
            this.KF2.Name = "KF2";
            this.KF2.Size = new System.Drawing.Size(114, 26);
            this.KF2.TabIndex = 2;
            this.KF2.Text = "KF 2";
            this.KF2.UseVisualStyleBackColor = false;
            this.KF2.Click += new System.EventHandler(this.KF2_Click);
            this.KF2.Paint += new System.Windows.Forms.PaintEventHandler(this.KF2_Paint);
            this.KF2.MouseLeave += new System.EventHandler(this.KF2_MouseLeave);
            this.KF2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LupeEingabefeld_MouseMove);
            this.KF2.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.KF2_PreviewKeyDown);
            // 
            // KF1
            // 
            this.KF1.BackColor = System.Drawing.SystemColors.Control;
            this.KF1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.KF1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.KF1.Location = new System.Drawing.Point(38, 48);
            this.KF1.Name = "KF1";
            this.KF1.Size = new System.Drawing.Size(114, 26);
            this.KF1.TabIndex = 1;
            this.KF1.Text = "KF 1";
            this.KF1.UseVisualStyleBackColor = false;
            this.KF1.Click += new System.EventHandler(this.KF1_Click);
            this.KF1.Paint += new System.Windows.Forms.PaintEventHandler(this.KF1_Paint);
            this.KF1.MouseLeave += new System.EventHandler(this.KF1_MouseLeave);
            this.KF1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LupeEingabefeld_MouseMove);
            this.KF1.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.KF1_PreviewKeyDown);
            // 
            // buttonExit
            // 
            this.buttonExit.AllowDrop = true;
            this.buttonExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonExit.BackColor = System.Drawing.SystemColors.Control;
            this.buttonExit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.buttonExit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonExit.Location = new System.Drawing.Point(733, 12);
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.Size = new System.Drawing.Size(114, 38);
            this.buttonExit.TabIndex = 3;
            this.buttonExit.Text = "Bild Aufschaltung beenden";
            this.buttonExit.UseVisualStyleBackColor = false;
            this.buttonExit.Click += new System.EventHandler(this.buttonLEExit_Click);
            this.buttonExit.DragEnter += new System.Windows.Forms.DragEventHandler(this.buttonExit_DragEnter);
            this.buttonExit.DragLeave += new System.EventHandler(this.buttonExit_DragLeave);
            this.buttonExit.Paint += new System.Windows.Forms.PaintEventHandler(this.buttonExit_Paint);
            this.buttonExit.MouseLeave += new System.EventHandler(this.buttonExit_MouseLeave);
            this.buttonExit.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LupeEingabefeld_MouseMove);
            this.buttonExit.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.buttonExit_PreviewKeyDown);
            // 
            // Cmd
            // 
            this.Cmd.BackColor = System.Drawing.SystemColors.Control;
            this.Cmd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.Cmd.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Cmd.Location = new System.Drawing.Point(38, 11);
            this.Cmd.Name = "Cmd";
            this.Cmd.Size = new System.Drawing.Size(114, 26);
            this.Cmd.TabIndex = 0;
            this.Cmd.Text = "Verarbeiten";
            this.Cmd.UseVisualStyleBackColor = false;
            this.Cmd.Click += new System.EventHandler(this.Cmd_Click);
            this.Cmd.Paint += new System.Windows.Forms.PaintEventHandler(this.Cmd_Paint);
            this.Cmd.MouseLeave += new System.EventHandler(this.Cmd_MouseLeave);
            this.Cmd.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LupeEingabefeld_MouseMove);
            this.Cmd.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.Cmd_PreviewKeyDown);
            // 
            // pictureBox4
            // 
            this.pictureBox4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBox4.Image = global::ESTW.Properties.Resources.ModellbahnESTW;
            this.pictureBox4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox4.Location = new System.Drawing.Point(39, 181);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(241, 30);
            this.pictureBox4.TabIndex = 50;
            this.pictureBox4.TabStop = false;
            this.pictureBox4.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox4_Paint);
            this.pictureBox4.MouseLeave += new System.EventHandler(this.pictureBox4_MouseLeave);
            this.pictureBox4.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LupeEingabefeld_MouseMove);
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.Black;
            this.pictureBox3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBox3.Image = global::ESTW.Properties.Resources.Monitorkontrollmelder;
            this.pictureBox3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox3.Location = new System.Drawing.Point(51, 99);
            this.pictureBox3.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(40, 48);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox3.TabIndex = 45;
            this.pictureBox3.TabStop = false;
            this.pictureBox3.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox3_Paint);
            this.pictureBox3.MouseLeave += new System.EventHandler(this.pictureBox3_MouseLeave);
            this.pictureBox3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LupeEingabefeld_MouseMove);
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Black;
            this.pictureBox2.Image = global::ESTW.Properties.Resources.Lebenszeichen;
            this.pictureBox2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox2.Location = new System.Drawing.Point(110, 117);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(30, 30);
            this.pictureBox2.TabIndex = 44;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox2_Paint);
            this.pictureBox2.MouseLeave += new System.EventHandler(this.pictureBox2_MouseLeave);
            this.pictureBox2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LupeEingabefeld_MouseMove);
            // 
            // labelA
            // 
            this.labelA.AutoSize = true;
            this.labelA.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelA.ForeColor = System.Drawing.Color.White;
            this.labelA.Location = new System.Drawing.Point(116, 93);
            this.labelA.Name = "labelA";
            this.labelA.Size = new System.Drawing.Size(18, 18);
            this.labelA.TabIndex = 10;
            this.labelA.Text = "A";
            // 
            // buttonMonitorbild1
            // 
            this.buttonMonitorbild1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonMonitorbild1.BackColor = System.Drawing.SystemColors.Control;
            this.buttonMonitorbild1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.buttonMonitorbild1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonMonitorbild1.Location = new System.Drawing.Point(853, 18);
            this.buttonMonitorbild1.Name = "buttonMonitorbild1";
            this.buttonMonitorbild1.Size = new System.Drawing.Size(79, 26);
            this.buttonMonitorbild1.TabIndex = 4;
            this.buttonMonitorbild1.Text = "F5 Bild 1";
            this.buttonMonitorbild1.UseVisualStyleBackColor = false;
            this.buttonMonitorbild1.Click += new System.EventHandler(this.buttonMonitorbild1_Click);
            this.buttonMonitorbild1.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.buttonMonitorbild1_PreviewKeyDown);
            // 
            // buttonMonitorbild2
            // 
            this.buttonMonitorbild2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonMonitorbild2.BackColor = System.Drawing.SystemColors.Control;
            this.buttonMonitorbild2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.buttonMonitorbild2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonMonitorbild2.Location = new System.Drawing.Point(853, 60);
            this.buttonMonitorbild2.Name = "buttonMonitorbild2";
            this.buttonMonitorbild2.Size = new System.Drawing.Size(79, 26);
            this.buttonMonitorbild2.TabIndex = 5;
            this.buttonMonitorbild2.Text = "F6 Bild 2";
            this.buttonMonitorbild2.UseVisualStyleBackColor = false;
            this.buttonMonitorbild2.Click += new System.EventHandler(this.buttonMonitorbild2_Click);
            this.buttonMonitorbild2.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.buttonMonitorbild2_PreviewKeyDown);
            // 
            // buttonMonitorbild3
            // 
            this.buttonMonitorbild3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonMonitorbild3.BackColor = System.Drawing.SystemColors.Control;
            this.buttonMonitorbild3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.buttonMonitorbild3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonMonitorbild3.Location = new System.Drawing.Point(853, 99);
            this.buttonMonitorbild3.Name = "buttonMonitorbild3";
            this.buttonMonitorbild3.Size = new System.Drawing.Size(79, 26);
            this.buttonMonitorbild3.TabIndex = 6;
            this.buttonMonitorbild3.Text = "F7 Bild 3";
            this.buttonMonitorbild3.UseVisualStyleBackColor = false;
            this.buttonMonitorbild3.Click += new System.EventHandler(this.buttonMonitorbild3_Click);
            this.buttonMonitorbild3.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.buttonMonitorbild3_PreviewKeyDown);
            // 
            // buttonMonitorbild4
            // 
            this.buttonMonitorbild4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonMonitorbild4.BackColor = System.Drawing.SystemColors.Control;
            this.buttonMonitorbild4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.buttonMonitorbild4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonMonitorbild4.Location = new System.Drawing.Point(853, 139);
            this.buttonMonitorbild4.Name = "buttonMonitorbild4";
            this.buttonMonitorbild4.Size = new System.Drawing.Size(79, 26);
            this.buttonMonitorbild4.TabIndex = 7;
            this.buttonMonitorbild4.Text = "F8 Bild 4";
            this.buttonMonitorbild4.UseVisualStyleBackColor = false;
            this.buttonMonitorbild4.Click += new System.EventHandler(this.buttonMonitorbild4_Click);
            this.buttonMonitorbild4.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.buttonMonitorbild4_PreviewKeyDown);
            // 
            // labelMBStellbefehl
            // 
            this.labelMBStellbefehl.AutoSize = true;
            this.labelMBStellbefehl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelMBStellbefehl.ForeColor = System.Drawing.Color.White;
            this.labelMBStellbefehl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelMBStellbefehl.Location = new System.Drawing.Point(107, 158);
            this.labelMBStellbefehl.Name = "labelMBStellbefehl";
            this.labelMBStellbefehl.Size = new System.Drawing.Size(0, 13);
            this.labelMBStellbefehl.TabIndex = 47;
            // 
            // buttonRuecknehmen
            // 
            this.buttonRuecknehmen.BackColor = System.Drawing.SystemColors.Control;
            this.buttonRuecknehmen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.buttonRuecknehmen.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonRuecknehmen.Location = new System.Drawing.Point(160, 11);
            this.buttonRuecknehmen.Name = "buttonRuecknehmen";
            this.buttonRuecknehmen.Size = new System.Drawing.Size(114, 26);
            this.buttonRuecknehmen.TabIndex = 2;
            this.buttonRuecknehmen.Text = "Rücknehmen";
            this.buttonRuecknehmen.UseVisualStyleBackColor = false;
            this.buttonRuecknehmen.Click += new System.EventHandler(this.buttonRuecknehmen_Click);
            this.buttonRuecknehmen.Paint += new System.Windows.Forms.PaintEventHandler(this.KF2_Paint);
            this.buttonRuecknehmen.MouseLeave += new System.EventHandler(this.KF2_MouseLeave);
            this.buttonRuecknehmen.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LupeEingabefeld_MouseMove);
            this.buttonRuecknehmen.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.KF2_PreviewKeyDown);
            // 
            // buttonAbbrechen
            // 
            this.buttonAbbrechen.BackColor = System.Drawing.SystemColors.Control;
            this.buttonAbbrechen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.buttonAbbrechen.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonAbbrechen.Location = new System.Drawing.Point(160, 48);
            this.buttonAbbrechen.Name = "buttonAbbrechen";
            this.buttonAbbrechen.Size = new System.Drawing.Size(114, 26);
            this.buttonAbbrechen.TabIndex = 2;
            this.buttonAbbrechen.Text = "Abbrechen";
            this.buttonAbbrechen.UseVisualStyleBackColor = false;
            this.buttonAbbrechen.Click += new System.EventHandler(this.buttonAbbrechen_Click);
            this.buttonAbbrechen.Paint += new System.Windows.Forms.PaintEventHandler(this.KF2_Paint);
            this.buttonAbbrechen.MouseLeave += new System.EventHandler(this.KF2_MouseLeave);
            this.buttonAbbrechen.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LupeEingabefeld_MouseMove);
            this.buttonAbbrechen.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.KF2_PreviewKeyDown);
            // 
            // labelKFText
            // 
            this.labelKFText.AutoSize = true;
            this.labelKFText.BackColor = System.Drawing.Color.OrangeRed;
            this.labelKFText.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(1)), true);
            this.labelKFText.ForeColor = System.Drawing.Color.White;
            this.labelKFText.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelKFText.Location = new System.Drawing.Point(451, 79);
            this.labelKFText.Name = "labelKFText";
            this.labelKFText.Size = new System.Drawing.Size(0, 17);
            this.labelKFText.TabIndex = 73;
            // 
            // bsaTextFeld1
            // 
            this.bsaTextFeld1.AllowDrop = true;
            this.bsaTextFeld1.BackColor = System.Drawing.Color.Black;
            bsaValues1.Bue = ESTW.ClientServerInterfaces.BsaState.Aus;
            bsaValues1.Ds = ESTW.ClientServerInterfaces.BsaState.Aus;
            bsaValues1.Eg = ESTW.ClientServerInterfaces.BsaState.Aus;
            bsaValues1.Ev = ESTW.ClientServerInterfaces.BsaState.Aus;
            bsaValues1.Gn = ESTW.ClientServerInterfaces.BsaState.Aus;
            bsaValues1.Ls = ESTW.ClientServerInterfaces.BsaState.Aus;
            bsaValues1.Sb = ESTW.ClientServerInterfaces.BsaState.Aus;
            bsaValues1.Sf = ESTW.ClientServerInterfaces.BsaState.Aus;
            bsaValues1.Sn = ESTW.ClientServerInterfaces.BsaState.Aus;
            bsaValues1.Ss = ESTW.ClientServerInterfaces.BsaState.Aus;
            bsaValues1.Ta = ESTW.ClientServerInterfaces.BsaState.Aus;
            bsaValues1.Value = ((ulong)(0ul));
            bsaValues1.Wl = ESTW.ClientServerInterfaces.BsaState.Aus;
            bsaValues1.Ws = ESTW.ClientServerInterfaces.BsaState.Aus;
            bsaValues1.Zl = ESTW.ClientServerInterfaces.BsaState.Aus;
            this.bsaTextFeld1.BsaValue = bsaValues1;
            this.bsaTextFeld1.Location = new System.Drawing.Point(287, 39);
            this.bsaTextFeld1.Name = "bsaTextFeld1";
            this.bsaTextFeld1.Size = new System.Drawing.Size(434, 22);
            this.bsaTextFeld1.TabIndex = 12;
            this.bsaTextFeld1.DragEnter += new System.Windows.Forms.DragEventHandler(this.bsaTextFeld1_DragEnter);
            this.bsaTextFeld1.DragLeave += new System.EventHandler(this.bsaTextFeld1_DragLeave);
            // 
            // textBoxZugnummer
            // 
            this.textBoxZugnummer.AllowDrop = true;
            this.textBoxZugnummer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxZugnummer.BackColor = System.Drawing.Color.Black;
            this.textBoxZugnummer.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxZugnummer.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBoxZugnummer.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxZugnummer.ForeColor = System.Drawing.Color.White;
            this.textBoxZugnummer.HideSelection = false;
            this.textBoxZugnummer.Location = new System.Drawing.Point(327, 59);
            this.textBoxZugnummer.MaxLength = 57;
            this.textBoxZugnummer.Name = "textBoxZugnummer";
            this.textBoxZugnummer.Size = new System.Drawing.Size(516, 17);
            this.textBoxZugnummer.TabIndex = 15;
            this.textBoxZugnummer.TextChanged += new System.EventHandler(this.textBoxZugnummer_TextChanged);
            this.textBoxZugnummer.DragEnter += new System.Windows.Forms.DragEventHandler(this.textBoxZugnummer_DragEnter);
            this.textBoxZugnummer.DragLeave += new System.EventHandler(this.textBoxZugnummer_DragLeave);
            this.textBoxZugnummer.Enter += new System.EventHandler(this.textBoxZugnummer_Enter);
            this.textBoxZugnummer.Leave += new System.EventHandler(this.textBoxZugnummer_Leave);
            this.textBoxZugnummer.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LupeEingabefeld_MouseMove);
            this.textBoxZugnummer.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.textBoxZugnummer_PreviewKeyDown);
            // 
            // VQ
            // 
            this.VQ.AllowDrop = true;
            this.VQ.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.VQ.BackColor = System.Drawing.Color.Black;
            this.VQ.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.VQ.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(1)), true);
            this.VQ.ForeColor = System.Drawing.Color.White;
            this.VQ.Location = new System.Drawing.Point(327, 119);
            this.VQ.MaxLength = 100000;
            this.VQ.Multiline = true;
            this.VQ.Name = "VQ";
            this.VQ.ReadOnly = true;
            this.VQ.Size = new System.Drawing.Size(516, 77);
            this.VQ.TabIndex = 21;
            this.VQ.TextChanged += new System.EventHandler(this.VQ_TextChanged);
            this.VQ.DragEnter += new System.Windows.Forms.DragEventHandler(this.VQ_DragEnter);
            this.VQ.DragLeave += new System.EventHandler(this.VQ_DragLeave);
            this.VQ.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LupeEingabefeld_MouseMove);
            this.VQ.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.VQ_PreviewKeyDown);
            // 
            // CmdLine
            // 
            this.CmdLine.AllowDrop = true;
            this.CmdLine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdLine.BackColor = System.Drawing.Color.Black;
            this.CmdLine.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.CmdLine.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.CmdLine.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdLine.ForeColor = System.Drawing.Color.White;
            this.CmdLine.HideSelection = false;
            this.CmdLine.Location = new System.Drawing.Point(327, 97);
            this.CmdLine.MaxLength = 57;
            this.CmdLine.Name = "CmdLine";
            this.CmdLine.ShortcutsEnabled = false;
            this.CmdLine.Size = new System.Drawing.Size(516, 17);
            this.CmdLine.TabIndex = 19;
            this.CmdLine.WordWrap = false;
            this.CmdLine.TextChanged += new System.EventHandler(this.CmdLine_TextChanged);
            this.CmdLine.DragEnter += new System.Windows.Forms.DragEventHandler(this.CmdLine_DragEnter);
            this.CmdLine.DragLeave += new System.EventHandler(this.CmdLine_DragLeave);
            this.CmdLine.Enter += new System.EventHandler(this.CmdLine_Enter);
            this.CmdLine.KeyUp += new System.Windows.Forms.KeyEventHandler(this.CmdLine_KeyUp);
            this.CmdLine.Leave += new System.EventHandler(this.CmdLine_Leave);
            this.CmdLine.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LupeEingabefeld_MouseMove);
            this.CmdLine.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.CmdLine_PreviewKeyDown);
            // 
            // richTextBoxMerker
            // 
            this.richTextBoxMerker.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.richTextBoxMerker.BackColor = System.Drawing.Color.Black;
            this.richTextBoxMerker.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBoxMerker.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBoxMerker.ForeColor = System.Drawing.Color.Red;
            this.richTextBoxMerker.Location = new System.Drawing.Point(327, 201);
            this.richTextBoxMerker.Multiline = false;
            this.richTextBoxMerker.Name = "richTextBoxMerker";
            this.richTextBoxMerker.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.richTextBoxMerker.Size = new System.Drawing.Size(516, 20);
            this.richTextBoxMerker.TabIndex = 74;
            this.richTextBoxMerker.Text = "";
            // 
            // buttonQuittieren
            // 
            this.buttonQuittieren.BackColor = System.Drawing.SystemColors.Control;
            this.buttonQuittieren.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.buttonQuittieren.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonQuittieren.Location = new System.Drawing.Point(160, 122);
            this.buttonQuittieren.Name = "buttonQuittieren";
            this.buttonQuittieren.Size = new System.Drawing.Size(114, 26);
            this.buttonQuittieren.TabIndex = 2;
            this.buttonQuittieren.Text = "Quittieren";
            this.buttonQuittieren.UseVisualStyleBackColor = false;
            this.buttonQuittieren.Click += new System.EventHandler(this.Quittieren_Click);
            this.buttonQuittieren.Paint += new System.Windows.Forms.PaintEventHandler(this.Quittieren_Paint);
            this.buttonQuittieren.MouseLeave += new System.EventHandler(this.Quittieren_MouseLeave);
            this.buttonQuittieren.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LupeEingabefeld_MouseMove);
            this.buttonQuittieren.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.Quittieren_PreviewKeyDown);
            // 
            // buttonMonitorbild5
            // 
            this.buttonMonitorbild5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonMonitorbild5.BackColor = System.Drawing.SystemColors.Control;
            this.buttonMonitorbild5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.buttonMonitorbild5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonMonitorbild5.Location = new System.Drawing.Point(938, 18);
            this.buttonMonitorbild5.Name = "buttonMonitorbild5";
            this.buttonMonitorbild5.Size = new System.Drawing.Size(79, 26);
            this.buttonMonitorbild5.TabIndex = 4;
            this.buttonMonitorbild5.Text = "F9 Bild 5";
            this.buttonMonitorbild5.UseVisualStyleBackColor = false;
            this.buttonMonitorbild5.Click += new System.EventHandler(this.buttonMonitorbild5_Click);
            this.buttonMonitorbild5.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.buttonMonitorbild5_PreviewKeyDown);
            // 
            // buttonMonitorbild6
            // 
            this.buttonMonitorbild6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonMonitorbild6.BackColor = System.Drawing.SystemColors.Control;
            this.buttonMonitorbild6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.buttonMonitorbild6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonMonitorbild6.Location = new System.Drawing.Point(938, 60);
            this.buttonMonitorbild6.Name = "buttonMonitorbild6";
            this.buttonMonitorbild6.Size = new System.Drawing.Size(79, 26);
            this.buttonMonitorbild6.TabIndex = 4;
            this.buttonMonitorbild6.Text = "F10 Bild 6";
            this.buttonMonitorbild6.UseVisualStyleBackColor = false;
            this.buttonMonitorbild6.Click += new System.EventHandler(this.buttonMonitorbild6_Click);
            this.buttonMonitorbild6.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.buttonMonitorbild6_PreviewKeyDown);
            // 
            // buttonMonitorbild7
            // 
            this.buttonMonitorbild7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonMonitorbild7.BackColor = System.Drawing.SystemColors.Control;
            this.buttonMonitorbild7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.buttonMonitorbild7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonMonitorbild7.Location = new System.Drawing.Point(938, 99);
            this.buttonMonitorbild7.Name = "buttonMonitorbild7";
            this.buttonMonitorbild7.Size = new System.Drawing.Size(79, 26);
            this.buttonMonitorbild7.TabIndex = 4;
            this.buttonMonitorbild7.Text = "F11 Bild 7";
            this.buttonMonitorbild7.UseVisualStyleBackColor = false;
            this.buttonMonitorbild7.Click += new System.EventHandler(this.buttonMonitorbild7_Click);
            this.buttonMonitorbild7.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.buttonMonitorbild7_PreviewKeyDown);
            // 
            // buttonMonitorbild8
            // 
            this.buttonMonitorbild8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonMonitorbild8.BackColor = System.Drawing.SystemColors.Control;
            this.buttonMonitorbild8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.buttonMonitorbild8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonMonitorbild8.Location = new System.Drawing.Point(938, 139);
            this.buttonMonitorbild8.Name = "buttonMonitorbild8";
            this.buttonMonitorbild8.Size = new System.Drawing.Size(79, 26);
            this.buttonMonitorbild8.TabIndex = 4;
            this.buttonMonitorbild8.Text = "F12 Bild 8";
            this.buttonMonitorbild8.UseVisualStyleBackColor = false;
            this.buttonMonitorbild8.Click += new System.EventHandler(this.buttonMonitorbild8_Click);
            this.buttonMonitorbild8.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.buttonMonitorbild8_PreviewKeyDown);
            // 
            // buttonGrundstellen
            // 
            this.buttonGrundstellen.BackColor = System.Drawing.SystemColors.Control;
            this.buttonGrundstellen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.buttonGrundstellen.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonGrundstellen.Location = new System.Drawing.Point(295, 11);
            this.buttonGrundstellen.Name = "buttonGrundstellen";
            this.buttonGrundstellen.Size = new System.Drawing.Size(114, 26);
            this.buttonGrundstellen.TabIndex = 76;
            this.buttonGrundstellen.Text = "Grundstellen";
            this.buttonGrundstellen.UseVisualStyleBackColor = false;
            this.buttonGrundstellen.Visible = false;
            this.buttonGrundstellen.Click += new System.EventHandler(this.buttonGrundstellen_Click);
            // 
            // LupeBerueEingabefeld
            // 
            this.AllowDrop = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.buttonGrundstellen);
            this.Controls.Add(this.richTextBoxMerker);
            this.Controls.Add(this.buttonMonitorbild4);
            this.Controls.Add(this.buttonMonitorbild3);
            this.Controls.Add(this.buttonMonitorbild2);
            this.Controls.Add(this.buttonMonitorbild8);
            this.Controls.Add(this.buttonMonitorbild7);
            this.Controls.Add(this.buttonMonitorbild6);
            this.Controls.Add(this.buttonMonitorbild5);
            this.Controls.Add(this.buttonMonitorbild1);
            this.Controls.Add(this.bsaTextFeld1);
            this.Controls.Add(this.labelA);
            this.Controls.Add(this.labelKFText);
            this.Controls.Add(this.labelStoertext);
            this.Controls.Add(this.labelST);
            this.Controls.Add(this.textBoxZugnummer);
            this.Controls.Add(this.labelVQ);
            this.Controls.Add(this.labelEIN);
            this.Controls.Add(this.labelZW);
            this.Controls.Add(this.labelZN);
            this.Controls.Add(this.pictureBox4);
            this.Controls.Add(this.labelZaehlwerk1);
            this.Controls.Add(this.labelMBStellbefehl);
            this.Controls.Add(this.labelESTWName);
            this.Controls.Add(this.DateTimeLabel);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.buttonAbbrechen);
            this.Controls.Add(this.buttonRuecknehmen);
            this.Controls.Add(this.buttonQuittieren);
            this.Controls.Add(this.KF2);
            this.Controls.Add(this.KF1);
            this.Controls.Add(this.buttonExit);
            this.Controls.Add(this.VQ);
            this.Controls.Add(this.CmdLine);
            this.Controls.Add(this.Cmd);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "LupeBerueEingabefeld";
            this.Size = new System.Drawing.Size(1024, 225);
            this.Load += new System.EventHandler(this.LupeEingabefeld_Load);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.LupeEingabefeld_DragEnter);
            this.DragLeave += new System.EventHandler(this.LupeEingabefeld_DragLeave);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.LupeEingabefeld_Paint);
            this.MouseEnter += new System.EventHandler(this.LupeEingabefeld_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.LupeEingabefeld_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LupeEingabefeld_MouseMove);
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.LupeEingabefeld_PreviewKeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public System.Windows.Forms.Label labelStoertext;
        private System.Windows.Forms.Label labelST;
        public EstwTextbox textBoxZugnummer;
        public System.Windows.Forms.Label labelVQ;
        public System.Windows.Forms.Label labelEIN;
        private System.Windows.Forms.Label labelZW;
        public System.Windows.Forms.Label labelZN;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.Timer timerBlinken;
        public System.Windows.Forms.Label labelESTWName;
        private System.Windows.Forms.Label DateTimeLabel;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox2;
        public System.Windows.Forms.Button KF2;
        public System.Windows.Forms.Button KF1;
        public System.Windows.Forms.Button buttonExit;
        public EstwTextbox CmdLine;
        public System.Windows.Forms.Button Cmd;
        private System.Windows.Forms.Label labelA;
        public BsaTextFeld bsaTextFeld1;
        public System.Windows.Forms.Button buttonMonitorbild1;
        public System.Windows.Forms.Button buttonMonitorbild2;
        public System.Windows.Forms.Button buttonMonitorbild3;
        public System.Windows.Forms.Button buttonMonitorbild4;
        public System.Windows.Forms.Button buttonMonitorbild5;
        public System.Windows.Forms.Button buttonMonitorbild6;
        public System.Windows.Forms.Button buttonMonitorbild7;
        public System.Windows.Forms.Button buttonMonitorbild8;
        public System.Windows.Forms.Label labelMBStellbefehl;
        public System.Windows.Forms.Button buttonRuecknehmen;
        public System.Windows.Forms.Button buttonAbbrechen;
        public System.Windows.Forms.Label labelKFText;
        public VqTextbox VQ;
        public System.Windows.Forms.RichTextBox richTextBoxMerker;
        public System.Windows.Forms.Button buttonQuittieren;
        public System.Windows.Forms.Label labelZaehlwerk1;
        public System.Windows.Forms.Button buttonGrundstellen;
    }
}
