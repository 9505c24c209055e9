namespace ESTWSpurplanEditor
{
    partial class SpurGruppenAnsicht
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SpurGruppenAnsicht));
            this.domainUpDown = new System.Windows.Forms.DomainUpDown();
            this.groupBoxNavigate = new System.Windows.Forms.GroupBox();
            this.buttonRightDown = new System.Windows.Forms.Button();
            this.buttonLeftDown = new System.Windows.Forms.Button();
            this.buttonLeftUp = new System.Windows.Forms.Button();
            this.buttonRightUp = new System.Windows.Forms.Button();
            this.pictureBoxSelection = new System.Windows.Forms.PictureBox();
            this.buttonRight = new System.Windows.Forms.Button();
            this.buttonLeft = new System.Windows.Forms.Button();
            this.buttonDown = new System.Windows.Forms.Button();
            this.buttonUp = new System.Windows.Forms.Button();
            this.pictureBoxLinks = new System.Windows.Forms.PictureBox();
            this.pictureBoxLinksUnten = new System.Windows.Forms.PictureBox();
            this.pictureBoxLinksOben = new System.Windows.Forms.PictureBox();
            this.pictureBoxRechtsUnten = new System.Windows.Forms.PictureBox();
            this.pictureBoxRechtsOben = new System.Windows.Forms.PictureBox();
            this.pictureBoxRechts = new System.Windows.Forms.PictureBox();
            this.pictureBoxUnten = new System.Windows.Forms.PictureBox();
            this.pictureBoxOben = new System.Windows.Forms.PictureBox();
            this.pictureBoxEditObject = new System.Windows.Forms.PictureBox();
            this.toolTipNavigate = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipUpDown = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipVerbindungsPunkte = new System.Windows.Forms.ToolTip(this.components);
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.buttonCPRechtsOben = new System.Windows.Forms.Button();
            this.buttonCPLinksOben = new System.Windows.Forms.Button();
            this.buttonCPLinksUnten = new System.Windows.Forms.Button();
            this.buttonCPRechtsUnten = new System.Windows.Forms.Button();
            this.buttonCPRechts = new System.Windows.Forms.Button();
            this.buttonCPLinks = new System.Windows.Forms.Button();
            this.labellinksoben = new System.Windows.Forms.Label();
            this.labellinksmitte = new System.Windows.Forms.Label();
            this.labellinksunten = new System.Windows.Forms.Label();
            this.labelmitteoben = new System.Windows.Forms.Label();
            this.labelmitte = new System.Windows.Forms.Label();
            this.labelmitteunten = new System.Windows.Forms.Label();
            this.labelrechtsoben = new System.Windows.Forms.Label();
            this.labelrechtsmitte = new System.Windows.Forms.Label();
            this.labelrechtsunten = new System.Windows.Forms.Label();
            this.groupBoxNavigate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSelection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLinks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLinksUnten)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLinksOben)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRechtsUnten)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRechtsOben)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRechts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxUnten)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxOben)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEditObject)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // domainUpDown
            // 
            this.domainUpDown.AccessibleDescription = "Icon ändern";
            this.domainUpDown.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.domainUpDown.Enabled = false;
            this.domainUpDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.domainUpDown.Items.Add("value1");
            this.domainUpDown.Items.Add("value2");
            this.domainUpDown.Location = new System.Drawing.Point(370, 109);
            this.domainUpDown.Name = "domainUpDown";
            this.domainUpDown.Size = new System.Drawing.Size(21, 38);
            this.domainUpDown.TabIndex = 10;
            this.domainUpDown.Text = "Icon ändern";
            this.toolTipUpDown.SetToolTip(this.domainUpDown, "Icon Symbol (rosa umrandet) ändern");
            this.domainUpDown.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.domainUpDown.Visible = false;
            this.domainUpDown.Click += new System.EventHandler(this.domainUpDown_Click);
            this.domainUpDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SpurGruppenAnsicht_MouseDown);
            // 
            // groupBoxNavigate
            // 
            this.groupBoxNavigate.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBoxNavigate.Controls.Add(this.buttonRightDown);
            this.groupBoxNavigate.Controls.Add(this.buttonLeftDown);
            this.groupBoxNavigate.Controls.Add(this.buttonLeftUp);
            this.groupBoxNavigate.Controls.Add(this.buttonRightUp);
            this.groupBoxNavigate.Controls.Add(this.pictureBoxSelection);
            this.groupBoxNavigate.Controls.Add(this.buttonRight);
            this.groupBoxNavigate.Controls.Add(this.buttonLeft);
            this.groupBoxNavigate.Location = new System.Drawing.Point(546, 21);
            this.groupBoxNavigate.Name = "groupBoxNavigate";
            this.groupBoxNavigate.Size = new System.Drawing.Size(166, 206);
            this.groupBoxNavigate.TabIndex = 0;
            this.groupBoxNavigate.TabStop = false;
            this.groupBoxNavigate.Text = "Im Spurplan navigieren";
            this.groupBoxNavigate.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SpurGruppenAnsicht_MouseDown);
            // 
            // buttonRightDown
            // 
            this.buttonRightDown.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonRightDown.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.buttonRightDown.Enabled = false;
            this.buttonRightDown.Image = ((System.Drawing.Image)(resources.GetObject("buttonRightDown.Image")));
            this.buttonRightDown.Location = new System.Drawing.Point(116, 156);
            this.buttonRightDown.Name = "buttonRightDown";
            this.buttonRightDown.Size = new System.Drawing.Size(32, 32);
            this.buttonRightDown.TabIndex = 9;
            this.toolTipNavigate.SetToolTip(this.buttonRightDown, "Zum nächsten Spurplanelement RECHTS UNTEN wechseln");
            this.buttonRightDown.UseVisualStyleBackColor = false;
            this.buttonRightDown.Click += new System.EventHandler(this.buttonRightDown_Click);
            this.buttonRightDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SpurGruppenAnsicht_MouseDown);
            // 
            // buttonUp
            // 
            this.buttonUp.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonUp.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.buttonUp.Enabled = false;
            this.buttonUp.Image = ((System.Drawing.Image)(resources.GetObject("buttonUp.Image")));
            this.buttonUp.Location = new System.Drawing.Point(613, 44);
            this.buttonUp.Name = "buttonUp";
            this.buttonUp.Size = new System.Drawing.Size(32, 32);
            this.buttonUp.TabIndex = 2;
            this.toolTipNavigate.SetToolTip(this.buttonUp, "Zum nächsten Spurplanelement OBEN wechseln");
            this.buttonUp.UseVisualStyleBackColor = false;
            this.buttonUp.Click += new System.EventHandler(this.buttonUp_Click);
            this.buttonUp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SpurGruppenAnsicht_MouseDown);            
            // 
            // buttonLeftDown
            // 
            this.buttonLeftDown.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonLeftDown.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.buttonLeftDown.Enabled = false;
            this.buttonLeftDown.Image = ((System.Drawing.Image)(resources.GetObject("buttonLeftDown.Image")));
            this.buttonLeftDown.Location = new System.Drawing.Point(17, 156);
            this.buttonLeftDown.Name = "buttonLeftDown";
            this.buttonLeftDown.Size = new System.Drawing.Size(32, 32);
            this.buttonLeftDown.TabIndex = 7;
            this.toolTipNavigate.SetToolTip(this.buttonLeftDown, "Zum nächsten Spurplanelement LINKS UNTEN wechseln");
            this.buttonLeftDown.UseVisualStyleBackColor = false;
            this.buttonLeftDown.Click += new System.EventHandler(this.buttonLeftDown_Click);
            this.buttonLeftDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SpurGruppenAnsicht_MouseDown);            
            // 
            // buttonDown
            // 
            this.buttonDown.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonDown.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.buttonDown.Enabled = false;
            this.buttonDown.Image = ((System.Drawing.Image)(resources.GetObject("buttonDown.Image")));
            this.buttonDown.Location = new System.Drawing.Point(613, 177);
            this.buttonDown.Name = "buttonDown";
            this.buttonDown.Size = new System.Drawing.Size(32, 32);
            this.buttonDown.TabIndex = 8;
            this.toolTipNavigate.SetToolTip(this.buttonDown, "Zum nächsten Spurplanelement UNTEN wechseln");
            this.buttonDown.UseVisualStyleBackColor = false;
            this.buttonDown.Click += new System.EventHandler(this.buttonDown_Click);
            this.buttonDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SpurGruppenAnsicht_MouseDown);
            // 
            // buttonLeftUp
            // 
            this.buttonLeftUp.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonLeftUp.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.buttonLeftUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonLeftUp.Enabled = false;
            this.buttonLeftUp.Image = ((System.Drawing.Image)(resources.GetObject("buttonLeftUp.Image")));
            this.buttonLeftUp.Location = new System.Drawing.Point(17, 23);
            this.buttonLeftUp.Name = "buttonLeftUp";
            this.buttonLeftUp.Size = new System.Drawing.Size(32, 32);
            this.buttonLeftUp.TabIndex = 1;
            this.toolTipNavigate.SetToolTip(this.buttonLeftUp, "Zum nächsten Spurplanelement LINKS OBEN wechseln");
            this.buttonLeftUp.UseVisualStyleBackColor = false;
            this.buttonLeftUp.Click += new System.EventHandler(this.buttonLeftUp_Click);
            this.buttonLeftUp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SpurGruppenAnsicht_MouseDown);
            // 
            // buttonRightUp
            // 
            this.buttonRightUp.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonRightUp.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.buttonRightUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonRightUp.Enabled = false;
            this.buttonRightUp.Image = ((System.Drawing.Image)(resources.GetObject("buttonRightUp.Image")));
            this.buttonRightUp.Location = new System.Drawing.Point(116, 23);
            this.buttonRightUp.Name = "buttonRightUp";
            this.buttonRightUp.Size = new System.Drawing.Size(32, 32);
            this.buttonRightUp.TabIndex = 3;
            this.toolTipNavigate.SetToolTip(this.buttonRightUp, "Zum nächsten Spurplanelement RECHTS OBEN wechseln");
            this.buttonRightUp.UseVisualStyleBackColor = false;
            this.buttonRightUp.Click += new System.EventHandler(this.buttonRightUp_Click);
            this.buttonRightUp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SpurGruppenAnsicht_MouseDown);
            // 
            // pictureBoxSelection
            // 
            this.pictureBoxSelection.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pictureBoxSelection.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.pictureBoxSelection.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxSelection.Location = new System.Drawing.Point(66, 88);
            this.pictureBoxSelection.Name = "pictureBoxSelection";
            this.pictureBoxSelection.Size = new System.Drawing.Size(32, 32);
            this.pictureBoxSelection.TabIndex = 28;
            this.pictureBoxSelection.TabStop = false;
            this.pictureBoxSelection.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SpurGruppenAnsicht_MouseDown);
            // 
            // buttonRight
            // 
            this.buttonRight.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonRight.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.buttonRight.Enabled = false;
            this.buttonRight.Image = ((System.Drawing.Image)(resources.GetObject("buttonRight.Image")));
            this.buttonRight.Location = new System.Drawing.Point(116, 88);
            this.buttonRight.Name = "buttonRight";
            this.buttonRight.Size = new System.Drawing.Size(32, 32);
            this.buttonRight.TabIndex = 6;
            this.toolTipNavigate.SetToolTip(this.buttonRight, "Zum nächsten Spurplanelement RECHTS wechseln");
            this.buttonRight.UseVisualStyleBackColor = false;
            this.buttonRight.Click += new System.EventHandler(this.buttonRight_Click);
            this.buttonRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SpurGruppenAnsicht_MouseDown);
            // 
            // buttonLeft
            // 
            this.buttonLeft.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonLeft.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.buttonLeft.Enabled = false;
            this.buttonLeft.Image = ((System.Drawing.Image)(resources.GetObject("buttonLeft.Image")));
            this.buttonLeft.Location = new System.Drawing.Point(17, 88);
            this.buttonLeft.Name = "buttonLeft";
            this.buttonLeft.Size = new System.Drawing.Size(32, 32);
            this.buttonLeft.TabIndex = 4;
            this.toolTipNavigate.SetToolTip(this.buttonLeft, "Zum nächsten Spurplanelement LINKS wechseln");
            this.buttonLeft.UseVisualStyleBackColor = false;
            this.buttonLeft.Click += new System.EventHandler(this.buttonLeft_Click);
            this.buttonLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SpurGruppenAnsicht_MouseDown);
            // 
            // pictureBoxLinks
            // 
            this.pictureBoxLinks.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pictureBoxLinks.BackColor = System.Drawing.SystemColors.Window;
            this.pictureBoxLinks.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBoxLinks.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxLinks.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.pictureBoxLinks.Location = new System.Drawing.Point(117, 102);
            this.pictureBoxLinks.Name = "pictureBoxLinks";
            this.pictureBoxLinks.Size = new System.Drawing.Size(100, 50);
            this.pictureBoxLinks.TabIndex = 14;
            this.pictureBoxLinks.TabStop = false;
            this.pictureBoxLinks.Visible = false;
            this.pictureBoxLinks.WaitOnLoad = true;
            this.pictureBoxLinks.DoubleClick += new System.EventHandler(this.pictureBoxLinks_DoubleClick);
            this.pictureBoxLinks.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseMove);
            this.pictureBoxLinks.DragDrop += new System.Windows.Forms.DragEventHandler(this.pictureBoxLinks_DragDrop);
            this.pictureBoxLinks.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBoxLinks_MouseClick);
            this.pictureBoxLinks.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SpurGruppenAnsicht_MouseDown);
            this.pictureBoxLinks.DragLeave += new System.EventHandler(this.pictureBoxLinks_DragLeave);
            // 
            // pictureBoxLinksUnten
            // 
            this.pictureBoxLinksUnten.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pictureBoxLinksUnten.BackColor = System.Drawing.SystemColors.Window;
            this.pictureBoxLinksUnten.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBoxLinksUnten.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.errorProvider.SetIconAlignment(this.pictureBoxLinksUnten, System.Windows.Forms.ErrorIconAlignment.TopRight);
            this.pictureBoxLinksUnten.Location = new System.Drawing.Point(117, 177);
            this.pictureBoxLinksUnten.Name = "pictureBoxLinksUnten";
            this.pictureBoxLinksUnten.Size = new System.Drawing.Size(100, 50);
            this.pictureBoxLinksUnten.TabIndex = 17;
            this.pictureBoxLinksUnten.TabStop = false;
            this.pictureBoxLinksUnten.Visible = false;
            this.pictureBoxLinksUnten.WaitOnLoad = true;
            this.pictureBoxLinksUnten.DoubleClick += new System.EventHandler(this.pictureBoxLinksUnten_DoubleClick);
            this.pictureBoxLinksUnten.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseMove);
            this.pictureBoxLinksUnten.DragDrop += new System.Windows.Forms.DragEventHandler(this.pictureBoxLinksUnten_DragDrop);
            this.pictureBoxLinksUnten.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SpurGruppenAnsicht_MouseDown);
            this.pictureBoxLinksUnten.DragLeave += new System.EventHandler(this.pictureBoxLinksUnten_DragLeave);
            // 
            // pictureBoxLinksOben
            // 
            this.pictureBoxLinksOben.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pictureBoxLinksOben.BackColor = System.Drawing.SystemColors.Window;
            this.pictureBoxLinksOben.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBoxLinksOben.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.errorProvider.SetIconAlignment(this.pictureBoxLinksOben, System.Windows.Forms.ErrorIconAlignment.BottomRight);
            this.pictureBoxLinksOben.Location = new System.Drawing.Point(117, 26);
            this.pictureBoxLinksOben.Name = "pictureBoxLinksOben";
            this.pictureBoxLinksOben.Size = new System.Drawing.Size(100, 50);
            this.pictureBoxLinksOben.TabIndex = 11;
            this.pictureBoxLinksOben.TabStop = false;
            this.pictureBoxLinksOben.Visible = false;
            this.pictureBoxLinksOben.WaitOnLoad = true;
            this.pictureBoxLinksOben.DoubleClick += new System.EventHandler(this.pictureBoxLinksOben_DoubleClick);
            this.pictureBoxLinksOben.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseMove);
            this.pictureBoxLinksOben.DragDrop += new System.Windows.Forms.DragEventHandler(this.pictureBoxLinksOben_DragDrop);
            this.pictureBoxLinksOben.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SpurGruppenAnsicht_MouseDown);
            this.pictureBoxLinksOben.DragLeave += new System.EventHandler(this.pictureBoxLinksOben_DragLeave);
            // 
            // pictureBoxRechtsUnten
            // 
            this.pictureBoxRechtsUnten.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pictureBoxRechtsUnten.BackColor = System.Drawing.SystemColors.Window;
            this.pictureBoxRechtsUnten.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBoxRechtsUnten.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.errorProvider.SetIconAlignment(this.pictureBoxRechtsUnten, System.Windows.Forms.ErrorIconAlignment.TopLeft);
            this.pictureBoxRechtsUnten.Location = new System.Drawing.Point(430, 177);
            this.pictureBoxRechtsUnten.Name = "pictureBoxRechtsUnten";
            this.pictureBoxRechtsUnten.Size = new System.Drawing.Size(100, 50);
            this.pictureBoxRechtsUnten.TabIndex = 19;
            this.pictureBoxRechtsUnten.TabStop = false;
            this.pictureBoxRechtsUnten.Visible = false;
            this.pictureBoxRechtsUnten.WaitOnLoad = true;
            this.pictureBoxRechtsUnten.DoubleClick += new System.EventHandler(this.pictureBoxRechtsUnten_DoubleClick);
            this.pictureBoxRechtsUnten.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseMove);
            this.pictureBoxRechtsUnten.DragDrop += new System.Windows.Forms.DragEventHandler(this.pictureBoxRechtsUnten_DragDrop);
            this.pictureBoxRechtsUnten.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SpurGruppenAnsicht_MouseDown);
            this.pictureBoxRechtsUnten.DragLeave += new System.EventHandler(this.pictureBoxRechtsUnten_DragLeave);
            // 
            // pictureBoxRechtsOben
            // 
            this.pictureBoxRechtsOben.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pictureBoxRechtsOben.BackColor = System.Drawing.SystemColors.Window;
            this.pictureBoxRechtsOben.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBoxRechtsOben.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.errorProvider.SetIconAlignment(this.pictureBoxRechtsOben, System.Windows.Forms.ErrorIconAlignment.BottomLeft);
            this.pictureBoxRechtsOben.Location = new System.Drawing.Point(430, 26);
            this.pictureBoxRechtsOben.Name = "pictureBoxRechtsOben";
            this.pictureBoxRechtsOben.Size = new System.Drawing.Size(100, 50);
            this.pictureBoxRechtsOben.TabIndex = 13;
            this.pictureBoxRechtsOben.TabStop = false;
            this.pictureBoxRechtsOben.Visible = false;
            this.pictureBoxRechtsOben.WaitOnLoad = true;
            this.pictureBoxRechtsOben.DoubleClick += new System.EventHandler(this.pictureBoxRechtsOben_DoubleClick);
            this.pictureBoxRechtsOben.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseMove);
            this.pictureBoxRechtsOben.DragDrop += new System.Windows.Forms.DragEventHandler(this.pictureBoxRechtsOben_DragDrop);
            this.pictureBoxRechtsOben.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SpurGruppenAnsicht_MouseDown);
            this.pictureBoxRechtsOben.DragLeave += new System.EventHandler(this.pictureBoxRechtsOben_DragLeave);
            // 
            // pictureBoxRechts
            // 
            this.pictureBoxRechts.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pictureBoxRechts.BackColor = System.Drawing.SystemColors.Window;
            this.pictureBoxRechts.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBoxRechts.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.errorProvider.SetIconAlignment(this.pictureBoxRechts, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.pictureBoxRechts.Location = new System.Drawing.Point(430, 102);
            this.pictureBoxRechts.Name = "pictureBoxRechts";
            this.pictureBoxRechts.Size = new System.Drawing.Size(100, 50);
            this.pictureBoxRechts.TabIndex = 16;
            this.pictureBoxRechts.TabStop = false;
            this.pictureBoxRechts.Visible = false;
            this.pictureBoxRechts.WaitOnLoad = true;
            this.pictureBoxRechts.DoubleClick += new System.EventHandler(this.pictureBoxRechts_DoubleClick);
            this.pictureBoxRechts.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseMove);
            this.pictureBoxRechts.DragDrop += new System.Windows.Forms.DragEventHandler(this.pictureBoxRechts_DragDrop);
            this.pictureBoxRechts.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBoxRechts_MouseClick);
            this.pictureBoxRechts.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SpurGruppenAnsicht_MouseDown);
            this.pictureBoxRechts.DragLeave += new System.EventHandler(this.pictureBoxRechts_DragLeave);
            // 
            // pictureBoxUnten
            // 
            this.pictureBoxUnten.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pictureBoxUnten.BackColor = System.Drawing.SystemColors.Window;
            this.pictureBoxUnten.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBoxUnten.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.errorProvider.SetIconAlignment(this.pictureBoxUnten, System.Windows.Forms.ErrorIconAlignment.TopLeft);
            this.errorProvider.SetIconPadding(this.pictureBoxUnten, -59);
            this.pictureBoxUnten.Location = new System.Drawing.Point(264, 177);
            this.pictureBoxUnten.Name = "pictureBoxUnten";
            this.pictureBoxUnten.Size = new System.Drawing.Size(100, 50);
            this.pictureBoxUnten.TabIndex = 18;
            this.pictureBoxUnten.TabStop = false;
            this.pictureBoxUnten.Visible = false;
            this.pictureBoxUnten.WaitOnLoad = true;
            this.pictureBoxUnten.DragDrop += new System.Windows.Forms.DragEventHandler(this.pictureBoxUnten_DragDrop);
            this.pictureBoxUnten.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBoxUnten_MouseClick);
            this.pictureBoxUnten.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SpurGruppenAnsicht_MouseDown);
            // 
            // pictureBoxOben
            // 
            this.pictureBoxOben.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pictureBoxOben.BackColor = System.Drawing.SystemColors.Window;
            this.pictureBoxOben.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBoxOben.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.errorProvider.SetIconAlignment(this.pictureBoxOben, System.Windows.Forms.ErrorIconAlignment.BottomLeft);
            this.errorProvider.SetIconPadding(this.pictureBoxOben, -59);
            this.pictureBoxOben.Location = new System.Drawing.Point(264, 26);
            this.pictureBoxOben.Name = "pictureBoxOben";
            this.pictureBoxOben.Size = new System.Drawing.Size(100, 50);
            this.pictureBoxOben.TabIndex = 12;
            this.pictureBoxOben.TabStop = false;
            this.pictureBoxOben.Visible = false;
            this.pictureBoxOben.WaitOnLoad = true;
            this.pictureBoxOben.DragDrop += new System.Windows.Forms.DragEventHandler(this.pictureBoxOben_DragDrop);
            this.pictureBoxOben.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBoxOben_MouseClick);
            this.pictureBoxOben.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SpurGruppenAnsicht_MouseDown);
            // 
            // pictureBoxEditObject
            // 
            this.pictureBoxEditObject.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pictureBoxEditObject.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.pictureBoxEditObject.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBoxEditObject.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxEditObject.Location = new System.Drawing.Point(259, 97);
            this.pictureBoxEditObject.Name = "pictureBoxEditObject";
            this.pictureBoxEditObject.Size = new System.Drawing.Size(110, 60);
            this.pictureBoxEditObject.TabIndex = 15;
            this.pictureBoxEditObject.TabStop = false;
            this.toolTipNavigate.SetToolTip(this.pictureBoxEditObject, "Aktuelles Spurplanelement");
            this.pictureBoxEditObject.Visible = false;
            this.pictureBoxEditObject.WaitOnLoad = true;
            this.pictureBoxEditObject.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SpurGruppenAnsicht_MouseDown);
            // 
            // toolTipNavigate
            // 
            this.toolTipNavigate.AutoPopDelay = 10000;
            this.toolTipNavigate.InitialDelay = 500;
            this.toolTipNavigate.ReshowDelay = 100;
            this.toolTipNavigate.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTipNavigate.ToolTipTitle = "Verbindung zwischen den Spurplan Gruppen";
            // 
            // toolTipUpDown
            // 
            this.toolTipUpDown.AutoPopDelay = 10000;
            this.toolTipUpDown.InitialDelay = 500;
            this.toolTipUpDown.ReshowDelay = 100;
            this.toolTipUpDown.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTipUpDown.ToolTipTitle = "Aktuelle Spurplan Gruppe (Per Up/Down änderbar)";
            // 
            // toolTipVerbindungsPunkte
            // 
            this.toolTipVerbindungsPunkte.AutoPopDelay = 10000;
            this.toolTipVerbindungsPunkte.InitialDelay = 500;
            this.toolTipVerbindungsPunkte.ReshowDelay = 100;
            this.toolTipVerbindungsPunkte.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTipVerbindungsPunkte.ToolTipTitle = "Verbindung zur nächsten Spurplan Gruppe (Per Drag/Drop änderbar)";
            // 
            // errorProvider
            // 
            this.errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider.ContainerControl = this;
            // 
            // buttonCPRechtsOben
            // 
            this.buttonCPRechtsOben.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonCPRechtsOben.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.buttonCPRechtsOben.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonCPRechtsOben.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCPRechtsOben.Location = new System.Drawing.Point(407, 76);
            this.buttonCPRechtsOben.Margin = new System.Windows.Forms.Padding(0);
            this.buttonCPRechtsOben.Name = "buttonCPRechtsOben";
            this.buttonCPRechtsOben.Size = new System.Drawing.Size(24, 17);
            this.buttonCPRechtsOben.TabIndex = 22;
            this.buttonCPRechtsOben.UseVisualStyleBackColor = false;
            this.buttonCPRechtsOben.Visible = false;
            this.buttonCPRechtsOben.Click += new System.EventHandler(this.buttonCPRechtsOben_Click);
            this.buttonCPRechtsOben.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SpurGruppenAnsicht_MouseDown);
            // 
            // buttonCPLinksOben
            // 
            this.buttonCPLinksOben.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonCPLinksOben.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.buttonCPLinksOben.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonCPLinksOben.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCPLinksOben.Location = new System.Drawing.Point(218, 76);
            this.buttonCPLinksOben.Margin = new System.Windows.Forms.Padding(0);
            this.buttonCPLinksOben.Name = "buttonCPLinksOben";
            this.buttonCPLinksOben.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.buttonCPLinksOben.Size = new System.Drawing.Size(24, 17);
            this.buttonCPLinksOben.TabIndex = 21;
            this.buttonCPLinksOben.UseVisualStyleBackColor = false;
            this.buttonCPLinksOben.Visible = false;
            this.buttonCPLinksOben.Click += new System.EventHandler(this.buttonCPLinksOben_Click);
            this.buttonCPLinksOben.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SpurGruppenAnsicht_MouseDown);
            // 
            // buttonCPLinksUnten
            // 
            this.buttonCPLinksUnten.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonCPLinksUnten.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.buttonCPLinksUnten.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonCPLinksUnten.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCPLinksUnten.Location = new System.Drawing.Point(218, 161);
            this.buttonCPLinksUnten.Margin = new System.Windows.Forms.Padding(0);
            this.buttonCPLinksUnten.Name = "buttonCPLinksUnten";
            this.buttonCPLinksUnten.Size = new System.Drawing.Size(24, 17);
            this.buttonCPLinksUnten.TabIndex = 25;
            this.buttonCPLinksUnten.UseVisualStyleBackColor = false;
            this.buttonCPLinksUnten.Visible = false;
            this.buttonCPLinksUnten.Click += new System.EventHandler(this.buttonCPLinksUnten_Click);
            this.buttonCPLinksUnten.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SpurGruppenAnsicht_MouseDown);
            // 
            // buttonCPRechtsUnten
            // 
            this.buttonCPRechtsUnten.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonCPRechtsUnten.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.buttonCPRechtsUnten.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonCPRechtsUnten.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCPRechtsUnten.Location = new System.Drawing.Point(407, 161);
            this.buttonCPRechtsUnten.Margin = new System.Windows.Forms.Padding(0);
            this.buttonCPRechtsUnten.Name = "buttonCPRechtsUnten";
            this.buttonCPRechtsUnten.Size = new System.Drawing.Size(24, 17);
            this.buttonCPRechtsUnten.TabIndex = 26;
            this.buttonCPRechtsUnten.UseVisualStyleBackColor = false;
            this.buttonCPRechtsUnten.Visible = false;
            this.buttonCPRechtsUnten.Click += new System.EventHandler(this.buttonCPRechtsUnten_Click);
            this.buttonCPRechtsUnten.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SpurGruppenAnsicht_MouseDown);
            // 
            // buttonCPRechts
            // 
            this.buttonCPRechts.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonCPRechts.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.buttonCPRechts.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonCPRechts.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCPRechts.Location = new System.Drawing.Point(407, 119);
            this.buttonCPRechts.Margin = new System.Windows.Forms.Padding(0);
            this.buttonCPRechts.Name = "buttonCPRechts";
            this.buttonCPRechts.Size = new System.Drawing.Size(24, 17);
            this.buttonCPRechts.TabIndex = 24;
            this.buttonCPRechts.UseVisualStyleBackColor = false;
            this.buttonCPRechts.Visible = false;
            this.buttonCPRechts.Click += new System.EventHandler(this.buttonCPRechts_Click);
            this.buttonCPRechts.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SpurGruppenAnsicht_MouseDown);
            // 
            // buttonCPLinks
            // 
            this.buttonCPLinks.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonCPLinks.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.buttonCPLinks.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonCPLinks.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCPLinks.Location = new System.Drawing.Point(218, 118);
            this.buttonCPLinks.Margin = new System.Windows.Forms.Padding(0);
            this.buttonCPLinks.Name = "buttonCPLinks";
            this.buttonCPLinks.Size = new System.Drawing.Size(24, 17);
            this.buttonCPLinks.TabIndex = 23;
            this.buttonCPLinks.UseVisualStyleBackColor = false;
            this.buttonCPLinks.Visible = false;
            this.buttonCPLinks.Click += new System.EventHandler(this.buttonCPLinks_Click);
            this.buttonCPLinks.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SpurGruppenAnsicht_MouseDown);
            // 
            // labellinksoben
            // 
            this.labellinksoben.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labellinksoben.AutoSize = true;
            this.labellinksoben.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labellinksoben.ForeColor = System.Drawing.Color.Blue;
            this.labellinksoben.Location = new System.Drawing.Point(120, 9);
            this.labellinksoben.Name = "labellinksoben";
            this.labellinksoben.Size = new System.Drawing.Size(65, 13);
            this.labellinksoben.TabIndex = 27;
            this.labellinksoben.Text = "links oben";
            this.labellinksoben.Visible = false;
            // 
            // labellinksmitte
            // 
            this.labellinksmitte.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labellinksmitte.AutoSize = true;
            this.labellinksmitte.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labellinksmitte.ForeColor = System.Drawing.Color.Blue;
            this.labellinksmitte.Location = new System.Drawing.Point(120, 85);
            this.labellinksmitte.Name = "labellinksmitte";
            this.labellinksmitte.Size = new System.Drawing.Size(64, 13);
            this.labellinksmitte.TabIndex = 27;
            this.labellinksmitte.Text = "links mitte";
            this.labellinksmitte.Visible = false;
            // 
            // labellinksunten
            // 
            this.labellinksunten.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labellinksunten.AutoSize = true;
            this.labellinksunten.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labellinksunten.ForeColor = System.Drawing.Color.Blue;
            this.labellinksunten.Location = new System.Drawing.Point(120, 160);
            this.labellinksunten.Name = "labellinksunten";
            this.labellinksunten.Size = new System.Drawing.Size(69, 13);
            this.labellinksunten.TabIndex = 27;
            this.labellinksunten.Text = "links unten";
            this.labellinksunten.Visible = false;
            // 
            // labelmitteoben
            // 
            this.labelmitteoben.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelmitteoben.AutoSize = true;
            this.labelmitteoben.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelmitteoben.ForeColor = System.Drawing.Color.Blue;
            this.labelmitteoben.Location = new System.Drawing.Point(267, 9);
            this.labelmitteoben.Name = "labelmitteoben";
            this.labelmitteoben.Size = new System.Drawing.Size(66, 13);
            this.labelmitteoben.TabIndex = 27;
            this.labelmitteoben.Text = "mitte oben";
            this.labelmitteoben.Visible = false;
            // 
            // labelmitte
            // 
            this.labelmitte.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelmitte.AutoSize = true;
            this.labelmitte.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelmitte.ForeColor = System.Drawing.Color.Blue;
            this.labelmitte.Location = new System.Drawing.Point(267, 80);
            this.labelmitte.Name = "labelmitte";
            this.labelmitte.Size = new System.Drawing.Size(34, 13);
            this.labelmitte.TabIndex = 27;
            this.labelmitte.Text = "mitte";
            this.labelmitte.Visible = false;
            // 
            // labelmitteunten
            // 
            this.labelmitteunten.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelmitteunten.AutoSize = true;
            this.labelmitteunten.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelmitteunten.ForeColor = System.Drawing.Color.Blue;
            this.labelmitteunten.Location = new System.Drawing.Point(267, 160);
            this.labelmitteunten.Name = "labelmitteunten";
            this.labelmitteunten.Size = new System.Drawing.Size(70, 13);
            this.labelmitteunten.TabIndex = 27;
            this.labelmitteunten.Text = "mitte unten";
            this.labelmitteunten.Visible = false;
            // 
            // labelrechtsoben
            // 
            this.labelrechtsoben.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelrechtsoben.AutoSize = true;
            this.labelrechtsoben.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelrechtsoben.ForeColor = System.Drawing.Color.Blue;
            this.labelrechtsoben.Location = new System.Drawing.Point(433, 9);
            this.labelrechtsoben.Name = "labelrechtsoben";
            this.labelrechtsoben.Size = new System.Drawing.Size(74, 13);
            this.labelrechtsoben.TabIndex = 27;
            this.labelrechtsoben.Text = "rechts oben";
            this.labelrechtsoben.Visible = false;
            // 
            // labelrechtsmitte
            // 
            this.labelrechtsmitte.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelrechtsmitte.AutoSize = true;
            this.labelrechtsmitte.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelrechtsmitte.ForeColor = System.Drawing.Color.Blue;
            this.labelrechtsmitte.Location = new System.Drawing.Point(433, 85);
            this.labelrechtsmitte.Name = "labelrechtsmitte";
            this.labelrechtsmitte.Size = new System.Drawing.Size(73, 13);
            this.labelrechtsmitte.TabIndex = 27;
            this.labelrechtsmitte.Text = "rechts mitte";
            this.labelrechtsmitte.Visible = false;
            // 
            // labelrechtsunten
            // 
            this.labelrechtsunten.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelrechtsunten.AutoSize = true;
            this.labelrechtsunten.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelrechtsunten.ForeColor = System.Drawing.Color.Blue;
            this.labelrechtsunten.Location = new System.Drawing.Point(433, 160);
            this.labelrechtsunten.Name = "labelrechtsunten";
            this.labelrechtsunten.Size = new System.Drawing.Size(78, 13);
            this.labelrechtsunten.TabIndex = 27;
            this.labelrechtsunten.Text = "rechts unten";
            this.labelrechtsunten.Visible = false;
            // 
            // SpurGruppenAnsicht
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CausesValidation = false;
            this.Controls.Add(this.labelrechtsunten);
            this.Controls.Add(this.labelrechtsmitte);
            this.Controls.Add(this.labelmitteunten);
            this.Controls.Add(this.labelmitte);
            this.Controls.Add(this.labelrechtsoben);
            this.Controls.Add(this.labellinksunten);
            this.Controls.Add(this.labelmitteoben);
            this.Controls.Add(this.labellinksmitte);
            this.Controls.Add(this.labellinksoben);
            this.Controls.Add(this.buttonCPLinks);
            this.Controls.Add(this.buttonCPRechts);
            this.Controls.Add(this.buttonCPRechtsUnten);
            this.Controls.Add(this.buttonCPLinksUnten);
            this.Controls.Add(this.buttonCPLinksOben);
            this.Controls.Add(this.buttonCPRechtsOben);
            this.Controls.Add(this.buttonDown);
            this.Controls.Add(this.buttonUp);
            this.Controls.Add(this.domainUpDown);
            this.Controls.Add(this.pictureBoxLinks);
            this.Controls.Add(this.pictureBoxLinksUnten);
            this.Controls.Add(this.pictureBoxLinksOben);
            this.Controls.Add(this.pictureBoxRechtsUnten);
            this.Controls.Add(this.pictureBoxRechtsOben);
            this.Controls.Add(this.pictureBoxRechts);
            this.Controls.Add(this.pictureBoxUnten);
            this.Controls.Add(this.pictureBoxOben);
            this.Controls.Add(this.pictureBoxEditObject);
            this.Controls.Add(this.groupBoxNavigate);
            this.DoubleBuffered = true;
            this.Name = "SpurGruppenAnsicht";
            this.Size = new System.Drawing.Size(731, 264);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SpurGruppenAnsicht_MouseDown);
            this.SizeChanged += new System.EventHandler(this.SpurGruppenAnsicht_SizeChanged);
            this.groupBoxNavigate.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSelection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLinks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLinksUnten)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLinksOben)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRechtsUnten)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRechtsOben)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRechts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxUnten)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxOben)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEditObject)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
