/*
 * Lays out a control with name, command and fifty scrollable ID fields, each text box starting
 * with an error mark.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ESTWSpurplanEditor
{
   public partial class Monitorbild : UserControl
   {
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
         this.textBoxStellbefehl = new System.Windows.Forms.TextBox();
         this.textBoxName = new System.Windows.Forms.TextBox();
         this.textBoxStellwerkGUID1 = new System.Windows.Forms.TextBox();
         this.textBoxStellwerkGUID2 = new System.Windows.Forms.TextBox();
         this.textBoxStellwerkGUID3 = new System.Windows.Forms.TextBox();
         this.groupBoxStellbefehl = new System.Windows.Forms.GroupBox();
         this.linkLabelStellbefehl = new System.Windows.Forms.LinkLabel();
         this.buttonCancel = new System.Windows.Forms.Button();
         this.buttonApply = new System.Windows.Forms.Button();
         this.groupBoxName = new System.Windows.Forms.GroupBox();
         this.linkLabelName = new System.Windows.Forms.LinkLabel();
         this.groupBoxStellwerkGUID1 = new System.Windows.Forms.GroupBox();
         this.buttonCopyOwnESTW1 = new System.Windows.Forms.Button();
         this.groupBoxStellwerkGUID2 = new System.Windows.Forms.GroupBox();
         this.buttonCopyOwnESTW2 = new System.Windows.Forms.Button();
         this.groupBoxStellwerkGUID3 = new System.Windows.Forms.GroupBox();
         this.buttonCopyOwnESTW3 = new System.Windows.Forms.Button();
         this.panel1 = new System.Windows.Forms.Panel();
         this.groupBoxStellwerkGUID4 = new System.Windows.Forms.GroupBox();
         this.buttonCopyOwnESTW4 = new System.Windows.Forms.Button();
         this.textBoxStellwerkGUID4 = new System.Windows.Forms.TextBox();
         this.groupBoxStellwerkGUID5 = new System.Windows.Forms.GroupBox();
         this.buttonCopyOwnESTW5 = new System.Windows.Forms.Button();
         this.textBoxStellwerkGUID5 = new System.Windows.Forms.TextBox();
         this.groupBoxStellwerkGUID6 = new System.Windows.Forms.GroupBox();
         this.buttonCopyOwnESTW6 = new System.Windows.Forms.Button();
         this.textBoxStellwerkGUID6 = new System.Windows.Forms.TextBox();
         this.groupBoxStellwerkGUID50 = new System.Windows.Forms.GroupBox();
         this.buttonCopyOwnESTW50 = new System.Windows.Forms.Button();
         this.textBoxStellwerkGUID50 = new System.Windows.Forms.TextBox();
         this.groupBoxStellwerkGUID7 = new System.Windows.Forms.GroupBox();
         this.buttonCopyOwnESTW7 = new System.Windows.Forms.Button();
         this.textBoxStellwerkGUID7 = new System.Windows.Forms.TextBox();
         this.groupBoxStellwerkGUID8 = new System.Windows.Forms.GroupBox();
         this.buttonCopyOwnESTW8 = new System.Windows.Forms.Button();
         this.textBoxStellwerkGUID8 = new System.Windows.Forms.TextBox();
         this.groupBoxStellwerkGUID9 = new System.Windows.Forms.GroupBox();
         this.buttonCopyOwnESTW9 = new System.Windows.Forms.Button();
         this.textBoxStellwerkGUID9 = new System.Windows.Forms.TextBox();
         this.groupBoxStellwerkGUID10 = new System.Windows.Forms.GroupBox();
         this.buttonCopyOwnESTW10 = new System.Windows.Forms.Button();
         this.textBoxStellwerkGUID10 = new System.Windows.Forms.TextBox();
         this.groupBoxStellwerkGUID11 = new System.Windows.Forms.GroupBox();
         this.buttonCopyOwnESTW11 = new System.Windows.Forms.Button();
         this.textBoxStellwerkGUID11 = new System.Windows.Forms.TextBox();
         this.groupBoxStellwerkGUID12 = new System.Windows.Forms.GroupBox();
         this.buttonCopyOwnESTW12 = new System.Windows.Forms.Button();
         this.textBoxStellwerkGUID12 = new System.Windows.Forms.TextBox();
         this.groupBoxStellwerkGUID13 = new System.Windows.Forms.GroupBox();
         this.buttonCopyOwnESTW13 = new System.Windows.Forms.Button();
         this.textBoxStellwerkGUID13 = new System.Windows.Forms.TextBox();
         this.groupBoxStellwerkGUID14 = new System.Windows.Forms.GroupBox();
         this.buttonCopyOwnESTW14 = new System.Windows.Forms.Button();
         this.textBoxStellwerkGUID14 = new System.Windows.Forms.TextBox();
         this.groupBoxStellwerkGUID15 = new System.Windows.Forms.GroupBox();
         this.buttonCopyOwnESTW15 = new System.Windows.Forms.Button();
         this.textBoxStellwerkGUID15 = new System.Windows.Forms.TextBox();
         this.groupBoxStellwerkGUID16 = new System.Windows.Forms.GroupBox();
         this.buttonCopyOwnESTW16 = new System.Windows.Forms.Button();
         this.textBoxStellwerkGUID16 = new System.Windows.Forms.TextBox();
         this.groupBoxStellwerkGUID17 = new System.Windows.Forms.GroupBox();
         this.buttonCopyOwnESTW17 = new System.Windows.Forms.Button();
         this.textBoxStellwerkGUID17 = new System.Windows.Forms.TextBox();
         this.groupBoxStellwerkGUID18 = new System.Windows.Forms.GroupBox();
         this.buttonCopyOwnESTW18 = new System.Windows.Forms.Button();
         this.textBoxStellwerkGUID18 = new System.Windows.Forms.TextBox();
         this.groupBoxStellwerkGUID19 = new System.Windows.Forms.GroupBox();
         this.buttonCopyOwnESTW19 = new System.Windows.Forms.Button();
         this.textBoxStellwerkGUID19 = new System.Windows.Forms.TextBox();
         this.groupBoxStellwerkGUID20 = new System.Windows.Forms.GroupBox();
         this.buttonCopyOwnESTW20 = new System.Windows.Forms.Button();
         this.textBoxStellwerkGUID20 = new System.Windows.Forms.TextBox();
         this.groupBoxStellwerkGUID21 = new System.Windows.Forms.GroupBox();
         this.buttonCopyOwnESTW21 = new System.Windows.Forms.Button();
         this.textBoxStellwerkGUID21 = new System.Windows.Forms.TextBox();
         this.groupBoxStellwerkGUID22 = new System.Windows.Forms.GroupBox();
         this.buttonCopyOwnESTW22 = new System.Windows.Forms.Button();
         this.textBoxStellwerkGUID22 = new System.Windows.Forms.TextBox();
         this.groupBoxStellwerkGUID23 = new System.Windows.Forms.GroupBox();
         this.buttonCopyOwnESTW23 = new System.Windows.Forms.Button();
         this.textBoxStellwerkGUID23 = new System.Windows.Forms.TextBox();
         this.groupBoxStellwerkGUID24 = new System.Windows.Forms.GroupBox();
         this.buttonCopyOwnESTW24 = new System.Windows.Forms.Button();
         this.textBoxStellwerkGUID24 = new System.Windows.Forms.TextBox();
         this.groupBoxStellwerkGUID25 = new System.Windows.Forms.GroupBox();
         this.buttonCopyOwnESTW25 = new System.Windows.Forms.Button();
         this.textBoxStellwerkGUID25 = new System.Windows.Forms.TextBox();
         this.groupBoxStellwerkGUID26 = new System.Windows.Forms.GroupBox();
         this.buttonCopyOwnESTW26 = new System.Windows.Forms.Button();
         this.textBoxStellwerkGUID26 = new System.Windows.Forms.TextBox();
         this.groupBoxStellwerkGUID27 = new System.Windows.Forms.GroupBox();
         this.buttonCopyOwnESTW27 = new System.Windows.Forms.Button();
         this.textBoxStellwerkGUID27 = new System.Windows.Forms.TextBox();
         this.groupBoxStellwerkGUID28 = new System.Windows.Forms.GroupBox();
         this.buttonCopyOwnESTW28 = new System.Windows.Forms.Button();
         this.textBoxStellwerkGUID28 = new System.Windows.Forms.TextBox();
         this.groupBoxStellwerkGUID29 = new System.Windows.Forms.GroupBox();
         this.buttonCopyOwnESTW29 = new System.Windows.Forms.Button();
         this.textBoxStellwerkGUID29 = new System.Windows.Forms.TextBox();
         this.groupBoxStellwerkGUID30 = new System.Windows.Forms.GroupBox();
         this.buttonCopyOwnESTW30 = new System.Windows.Forms.Button();
         this.textBoxStellwerkGUID30 = new System.Windows.Forms.TextBox();
         this.groupBoxStellwerkGUID31 = new System.Windows.Forms.GroupBox();
         this.buttonCopyOwnESTW31 = new System.Windows.Forms.Button();
         this.textBoxStellwerkGUID31 = new System.Windows.Forms.TextBox();
         this.groupBoxStellwerkGUID32 = new System.Windows.Forms.GroupBox();
         this.buttonCopyOwnESTW32 = new System.Windows.Forms.Button();
         this.textBoxStellwerkGUID32 = new System.Windows.Forms.TextBox();
         this.groupBoxStellwerkGUID33 = new System.Windows.Forms.GroupBox();
         this.buttonCopyOwnESTW33 = new System.Windows.Forms.Button();
         this.textBoxStellwerkGUID33 = new System.Windows.Forms.TextBox();
         this.groupBoxStellwerkGUID34 = new System.Windows.Forms.GroupBox();
         this.buttonCopyOwnESTW34 = new System.Windows.Forms.Button();
         this.textBoxStellwerkGUID34 = new System.Windows.Forms.TextBox();
         this.groupBoxStellwerkGUID35 = new System.Windows.Forms.GroupBox();
         this.buttonCopyOwnESTW35 = new System.Windows.Forms.Button();
         this.textBoxStellwerkGUID35 = new System.Windows.Forms.TextBox();
         this.groupBoxStellwerkGUID36 = new System.Windows.Forms.GroupBox();
         this.buttonCopyOwnESTW36 = new System.Windows.Forms.Button();
         this.textBoxStellwerkGUID36 = new System.Windows.Forms.TextBox();
         this.groupBoxStellwerkGUID37 = new System.Windows.Forms.GroupBox();
         this.buttonCopyOwnESTW37 = new System.Windows.Forms.Button();
         this.textBoxStellwerkGUID37 = new System.Windows.Forms.TextBox();
         this.groupBoxStellwerkGUID38 = new System.Windows.Forms.GroupBox();
         this.buttonCopyOwnESTW38 = new System.Windows.Forms.Button();
         this.textBoxStellwerkGUID38 = new System.Windows.Forms.TextBox();
         this.groupBoxStellwerkGUID39 = new System.Windows.Forms.GroupBox();
         this.buttonCopyOwnESTW39 = new System.Windows.Forms.Button();
         this.textBoxStellwerkGUID39 = new System.Windows.Forms.TextBox();
         this.groupBoxStellwerkGUID40 = new System.Windows.Forms.GroupBox();
         this.buttonCopyOwnESTW40 = new System.Windows.Forms.Button();
         this.textBoxStellwerkGUID40 = new System.Windows.Forms.TextBox();
         this.groupBoxStellwerkGUID41 = new System.Windows.Forms.GroupBox();
         this.buttonCopyOwnESTW41 = new System.Windows.Forms.Button();
         this.textBoxStellwerkGUID41 = new System.Windows.Forms.TextBox();
         this.groupBoxStellwerkGUID42 = new System.Windows.Forms.GroupBox();
         this.buttonCopyOwnESTW42 = new System.Windows.Forms.Button();
         this.textBoxStellwerkGUID42 = new System.Windows.Forms.TextBox();
         this.groupBoxStellwerkGUID43 = new System.Windows.Forms.GroupBox();
         this.buttonCopyOwnESTW43 = new System.Windows.Forms.Button();
         this.textBoxStellwerkGUID43 = new System.Windows.Forms.TextBox();
         this.groupBoxStellwerkGUID44 = new System.Windows.Forms.GroupBox();
         this.buttonCopyOwnESTW44 = new System.Windows.Forms.Button();
         this.textBoxStellwerkGUID44 = new System.Windows.Forms.TextBox();
         this.groupBoxStellwerkGUID45 = new System.Windows.Forms.GroupBox();
         this.buttonCopyOwnESTW45 = new System.Windows.Forms.Button();
         this.textBoxStellwerkGUID45 = new System.Windows.Forms.TextBox();
         this.groupBoxStellwerkGUID46 = new System.Windows.Forms.GroupBox();
         this.buttonCopyOwnESTW46 = new System.Windows.Forms.Button();
         this.textBoxStellwerkGUID46 = new System.Windows.Forms.TextBox();
         this.groupBoxStellwerkGUID47 = new System.Windows.Forms.GroupBox();
         this.buttonCopyOwnESTW47 = new System.Windows.Forms.Button();
         this.textBoxStellwerkGUID47 = new System.Windows.Forms.TextBox();
         this.groupBoxStellwerkGUID48 = new System.Windows.Forms.GroupBox();
         this.buttonCopyOwnESTW48 = new System.Windows.Forms.Button();
         this.textBoxStellwerkGUID48 = new System.Windows.Forms.TextBox();
         this.groupBoxStellwerkGUID49 = new System.Windows.Forms.GroupBox();
         this.buttonCopyOwnESTW49 = new System.Windows.Forms.Button();
         this.textBoxStellwerkGUID49 = new System.Windows.Forms.TextBox();
         ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
         this.groupBoxStellbefehl.SuspendLayout();
         this.groupBoxName.SuspendLayout();
         this.groupBoxStellwerkGUID1.SuspendLayout();
         this.groupBoxStellwerkGUID2.SuspendLayout();
         this.groupBoxStellwerkGUID3.SuspendLayout();
         this.panel1.SuspendLayout();
         this.groupBoxStellwerkGUID4.SuspendLayout();
         this.groupBoxStellwerkGUID5.SuspendLayout();
         this.groupBoxStellwerkGUID6.SuspendLayout();
         this.groupBoxStellwerkGUID50.SuspendLayout();
         this.groupBoxStellwerkGUID7.SuspendLayout();
         this.groupBoxStellwerkGUID8.SuspendLayout();
         this.groupBoxStellwerkGUID9.SuspendLayout();
         this.groupBoxStellwerkGUID10.SuspendLayout();
         this.groupBoxStellwerkGUID11.SuspendLayout();
         this.groupBoxStellwerkGUID12.SuspendLayout();
         this.groupBoxStellwerkGUID13.SuspendLayout();
         this.groupBoxStellwerkGUID14.SuspendLayout();
         this.groupBoxStellwerkGUID15.SuspendLayout();
         this.groupBoxStellwerkGUID16.SuspendLayout();
         this.groupBoxStellwerkGUID17.SuspendLayout();
         this.groupBoxStellwerkGUID18.SuspendLayout();
         this.groupBoxStellwerkGUID19.SuspendLayout();
         this.groupBoxStellwerkGUID20.SuspendLayout();
         this.groupBoxStellwerkGUID21.SuspendLayout();
         this.groupBoxStellwerkGUID22.SuspendLayout();
         this.groupBoxStellwerkGUID23.SuspendLayout();
         this.groupBoxStellwerkGUID24.SuspendLayout();
         this.groupBoxStellwerkGUID25.SuspendLayout();
         this.groupBoxStellwerkGUID26.SuspendLayout();
         this.groupBoxStellwerkGUID27.SuspendLayout();
         this.groupBoxStellwerkGUID28.SuspendLayout();
         this.groupBoxStellwerkGUID29.SuspendLayout();
         this.groupBoxStellwerkGUID30.SuspendLayout();
         this.groupBoxStellwerkGUID31.SuspendLayout();
         this.groupBoxStellwerkGUID32.SuspendLayout();
         this.groupBoxStellwerkGUID33.SuspendLayout();
         this.groupBoxStellwerkGUID34.SuspendLayout();
         this.groupBoxStellwerkGUID35.SuspendLayout();
         this.groupBoxStellwerkGUID36.SuspendLayout();
         this.groupBoxStellwerkGUID37.SuspendLayout();
         this.groupBoxStellwerkGUID38.SuspendLayout();
         this.groupBoxStellwerkGUID39.SuspendLayout();
         this.groupBoxStellwerkGUID40.SuspendLayout();
         this.groupBoxStellwerkGUID41.SuspendLayout();
         this.groupBoxStellwerkGUID42.SuspendLayout();
         this.groupBoxStellwerkGUID43.SuspendLayout();
         this.groupBoxStellwerkGUID44.SuspendLayout();
         this.groupBoxStellwerkGUID45.SuspendLayout();
         this.groupBoxStellwerkGUID46.SuspendLayout();
         this.groupBoxStellwerkGUID47.SuspendLayout();
         this.groupBoxStellwerkGUID48.SuspendLayout();
         this.groupBoxStellwerkGUID49.SuspendLayout();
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
         this.textBoxStellbefehl.Size = new System.Drawing.Size(65, 20);
         this.textBoxStellbefehl.TabIndex = 0;
         this.textBoxStellbefehl.TextChanged += new System.EventHandler(this.textBoxStellbefehl_TextChanged);
         // 
         // textBoxName
         // 
         this.textBoxName.AcceptsReturn = true;
         this.textBoxName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
         this.errorProvider.SetError(this.textBoxName, "Eingabewert fehlt");
         this.textBoxName.Location = new System.Drawing.Point(6, 20);
         this.textBoxName.Name = "textBoxName";
         this.textBoxName.Size = new System.Drawing.Size(64, 20);
         this.textBoxName.TabIndex = 0;
         this.textBoxName.TextChanged += new System.EventHandler(this.textBoxName_TextChanged);
         // 
         // textBoxStellwerkGUID1
         // 
         this.textBoxStellwerkGUID1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
         this.errorProvider.SetError(this.textBoxStellwerkGUID1, "Mindestens eine Stellwerks-ID muss definiert sein");
         this.textBoxStellwerkGUID1.Location = new System.Drawing.Point(6, 19);
         this.textBoxStellwerkGUID1.Name = "textBoxStellwerkGUID1";
         this.textBoxStellwerkGUID1.Size = new System.Drawing.Size(332, 20);
         this.textBoxStellwerkGUID1.TabIndex = 0;
         this.textBoxStellwerkGUID1.TextChanged += new System.EventHandler(this.textBoxStellwerkGUID1_TextChanged);
         // 
         // textBoxStellwerkGUID2
         // 
         this.textBoxStellwerkGUID2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
         this.errorProvider.SetError(this.textBoxStellwerkGUID2, "Mindestens eine Stellwerks-ID muss definiert sein");
         this.textBoxStellwerkGUID2.Location = new System.Drawing.Point(6, 19);
         this.textBoxStellwerkGUID2.Name = "textBoxStellwerkGUID2";
         this.textBoxStellwerkGUID2.Size = new System.Drawing.Size(332, 20);
         this.textBoxStellwerkGUID2.TabIndex = 0;
         this.textBoxStellwerkGUID2.TextChanged += new System.EventHandler(this.textBoxStellwerkGUID2_TextChanged);
         // 
         // textBoxStellwerkGUID3
         // 
         this.textBoxStellwerkGUID3.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
         this.errorProvider.SetError(this.textBoxStellwerkGUID3, "Mindestens eine Stellwerks-ID muss definiert sein");
         this.textBoxStellwerkGUID3.Location = new System.Drawing.Point(6, 19);
         this.textBoxStellwerkGUID3.Name = "textBoxStellwerkGUID3";
         this.textBoxStellwerkGUID3.Size = new System.Drawing.Size(332, 20);
         this.textBoxStellwerkGUID3.TabIndex = 0;
         this.textBoxStellwerkGUID3.TextChanged += new System.EventHandler(this.textBoxStellwerkGUID3_TextChanged);
         // 
         // groupBoxStellbefehl
         // 
         this.groupBoxStellbefehl.Controls.Add(this.linkLabelStellbefehl);
         this.groupBoxStellbefehl.Controls.Add(this.textBoxStellbefehl);
         this.groupBoxStellbefehl.Location = new System.Drawing.Point(142, 3);
         this.groupBoxStellbefehl.Name = "groupBoxStellbefehl";
         this.groupBoxStellbefehl.Size = new System.Drawing.Size(156, 50);
         this.groupBoxStellbefehl.TabIndex = 13;
         this.groupBoxStellbefehl.TabStop = false;
         this.groupBoxStellbefehl.Text = "Stellbefehl";
         // 
         // linkLabelStellbefehl
         // 
         this.linkLabelStellbefehl.AutoSize = true;
         this.linkLabelStellbefehl.Location = new System.Drawing.Point(93, 23);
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
         this.buttonCancel.Location = new System.Drawing.Point(613, 55);
         this.buttonCancel.Name = "buttonCancel";
         this.buttonCancel.Size = new System.Drawing.Size(94, 23);
         this.buttonCancel.TabIndex = 15;
         this.buttonCancel.Text = "Cancel";
         this.buttonCancel.UseVisualStyleBackColor = false;
         this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
         // 
         // buttonApply
         // 
         this.buttonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this.buttonApply.BackColor = System.Drawing.SystemColors.Control;
         this.buttonApply.Enabled = false;
         this.buttonApply.Location = new System.Drawing.Point(613, 15);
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
         this.groupBoxName.Location = new System.Drawing.Point(4, 2);
         this.groupBoxName.Name = "groupBoxName";
         this.groupBoxName.Size = new System.Drawing.Size(132, 50);
         this.groupBoxName.TabIndex = 12;
         this.groupBoxName.TabStop = false;
         this.groupBoxName.Text = "Name";
         // 
         // linkLabelName
         // 
         this.linkLabelName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
         this.linkLabelName.AutoSize = true;
         this.linkLabelName.Location = new System.Drawing.Point(89, 23);
         this.linkLabelName.Name = "linkLabelName";
         this.linkLabelName.Size = new System.Drawing.Size(35, 13);
         this.linkLabelName.TabIndex = 1;
         this.linkLabelName.TabStop = true;
         this.linkLabelName.Text = "Name";
         this.linkLabelName.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelName_LinkClicked);
         // 
         // groupBoxStellwerkGUID1
         // 
         this.groupBoxStellwerkGUID1.Controls.Add(this.buttonCopyOwnESTW1);
         this.groupBoxStellwerkGUID1.Controls.Add(this.textBoxStellwerkGUID1);
         this.groupBoxStellwerkGUID1.Location = new System.Drawing.Point(3, 3);
         this.groupBoxStellwerkGUID1.Name = "groupBoxStellwerkGUID1";
         this.groupBoxStellwerkGUID1.Size = new System.Drawing.Size(528, 49);
         this.groupBoxStellwerkGUID1.TabIndex = 24;
         this.groupBoxStellwerkGUID1.TabStop = false;
         this.groupBoxStellwerkGUID1.Text = "ESTW1 Stellwerks-ID 12345678-1234-1234-1234-123456789ABC";
         // 
         // buttonCopyOwnESTW1
         // 
         this.buttonCopyOwnESTW1.Location = new System.Drawing.Point(368, 16);
         this.buttonCopyOwnESTW1.Name = "buttonCopyOwnESTW1";
         this.buttonCopyOwnESTW1.Size = new System.Drawing.Size(143, 23);
         this.buttonCopyOwnESTW1.TabIndex = 1;
         this.buttonCopyOwnESTW1.Text = "Aus Metadaten kopieren";
         this.buttonCopyOwnESTW1.UseVisualStyleBackColor = true;
         this.buttonCopyOwnESTW1.Click += new System.EventHandler(this.buttonCopyOwnESTW1_Click);
         // 
         // groupBoxStellwerkGUID2
         // 
         this.groupBoxStellwerkGUID2.Controls.Add(this.buttonCopyOwnESTW2);
         this.groupBoxStellwerkGUID2.Controls.Add(this.textBoxStellwerkGUID2);
         this.groupBoxStellwerkGUID2.Location = new System.Drawing.Point(3, 58);
         this.groupBoxStellwerkGUID2.Name = "groupBoxStellwerkGUID2";
         this.groupBoxStellwerkGUID2.Size = new System.Drawing.Size(528, 49);
         this.groupBoxStellwerkGUID2.TabIndex = 24;
         this.groupBoxStellwerkGUID2.TabStop = false;
         this.groupBoxStellwerkGUID2.Text = "ESTW2 Stellwerks-ID 12345678-1234-1234-1234-123456789ABC (optional)";
         // 
         // buttonCopyOwnESTW2
         // 
         this.buttonCopyOwnESTW2.Location = new System.Drawing.Point(368, 16);
         this.buttonCopyOwnESTW2.Name = "buttonCopyOwnESTW2";
         this.buttonCopyOwnESTW2.Size = new System.Drawing.Size(143, 23);
         this.buttonCopyOwnESTW2.TabIndex = 1;
         this.buttonCopyOwnESTW2.Text = "Aus Metadaten kopieren";
         this.buttonCopyOwnESTW2.UseVisualStyleBackColor = true;
         this.buttonCopyOwnESTW2.Click += new System.EventHandler(this.buttonCopyOwnESTW2_Click);
         // 
         // groupBoxStellwerkGUID3
         // 
         this.groupBoxStellwerkGUID3.Controls.Add(this.buttonCopyOwnESTW3);
         this.groupBoxStellwerkGUID3.Controls.Add(this.textBoxStellwerkGUID3);
         this.groupBoxStellwerkGUID3.Location = new System.Drawing.Point(3, 113);
         this.groupBoxStellwerkGUID3.Name = "groupBoxStellwerkGUID3";
         this.groupBoxStellwerkGUID3.Size = new System.Drawing.Size(528, 49);
         this.groupBoxStellwerkGUID3.TabIndex = 24;
         this.groupBoxStellwerkGUID3.TabStop = false;
         this.groupBoxStellwerkGUID3.Text = "ESTW3 Stellwerks-ID 12345678-1234-1234-1234-123456789ABC (optional)";
         // 
         // buttonCopyOwnESTW3
         // 
         this.buttonCopyOwnESTW3.Location = new System.Drawing.Point(368, 16);
         this.buttonCopyOwnESTW3.Name = "buttonCopyOwnESTW3";
         this.buttonCopyOwnESTW3.Size = new System.Drawing.Size(143, 23);
         this.buttonCopyOwnESTW3.TabIndex = 1;
         this.buttonCopyOwnESTW3.Text = "Aus Metadaten kopieren";
         this.buttonCopyOwnESTW3.UseVisualStyleBackColor = true;
         this.buttonCopyOwnESTW3.Click += new System.EventHandler(this.buttonCopyOwnESTW3_Click);
         // 
         // panel1
         // 
         this.panel1.AutoScroll = true;
         this.panel1.Controls.Add(this.groupBoxStellwerkGUID1);
         this.panel1.Controls.Add(this.groupBoxStellwerkGUID50);
         this.panel1.Controls.Add(this.groupBoxStellwerkGUID49);
         this.panel1.Controls.Add(this.groupBoxStellwerkGUID48);
         this.panel1.Controls.Add(this.groupBoxStellwerkGUID47);
         this.panel1.Controls.Add(this.groupBoxStellwerkGUID46);
         this.panel1.Controls.Add(this.groupBoxStellwerkGUID45);
         this.panel1.Controls.Add(this.groupBoxStellwerkGUID44);
         this.panel1.Controls.Add(this.groupBoxStellwerkGUID43);
         this.panel1.Controls.Add(this.groupBoxStellwerkGUID42);
         this.panel1.Controls.Add(this.groupBoxStellwerkGUID41);
         this.panel1.Controls.Add(this.groupBoxStellwerkGUID40);
         this.panel1.Controls.Add(this.groupBoxStellwerkGUID39);
         this.panel1.Controls.Add(this.groupBoxStellwerkGUID38);
         this.panel1.Controls.Add(this.groupBoxStellwerkGUID37);
         this.panel1.Controls.Add(this.groupBoxStellwerkGUID36);
         this.panel1.Controls.Add(this.groupBoxStellwerkGUID35);
         this.panel1.Controls.Add(this.groupBoxStellwerkGUID34);
         this.panel1.Controls.Add(this.groupBoxStellwerkGUID33);
         this.panel1.Controls.Add(this.groupBoxStellwerkGUID32);
         this.panel1.Controls.Add(this.groupBoxStellwerkGUID31);
         this.panel1.Controls.Add(this.groupBoxStellwerkGUID30);
         this.panel1.Controls.Add(this.groupBoxStellwerkGUID29);
         this.panel1.Controls.Add(this.groupBoxStellwerkGUID28);
         this.panel1.Controls.Add(this.groupBoxStellwerkGUID27);
         this.panel1.Controls.Add(this.groupBoxStellwerkGUID26);
         this.panel1.Controls.Add(this.groupBoxStellwerkGUID25);
         this.panel1.Controls.Add(this.groupBoxStellwerkGUID24);
         this.panel1.Controls.Add(this.groupBoxStellwerkGUID23);
         this.panel1.Controls.Add(this.groupBoxStellwerkGUID22);
         this.panel1.Controls.Add(this.groupBoxStellwerkGUID21);
         this.panel1.Controls.Add(this.groupBoxStellwerkGUID20);
         this.panel1.Controls.Add(this.groupBoxStellwerkGUID19);
         this.panel1.Controls.Add(this.groupBoxStellwerkGUID18);
         this.panel1.Controls.Add(this.groupBoxStellwerkGUID17);
         this.panel1.Controls.Add(this.groupBoxStellwerkGUID16);
         this.panel1.Controls.Add(this.groupBoxStellwerkGUID15);
         this.panel1.Controls.Add(this.groupBoxStellwerkGUID14);
         this.panel1.Controls.Add(this.groupBoxStellwerkGUID13);
         this.panel1.Controls.Add(this.groupBoxStellwerkGUID12);
         this.panel1.Controls.Add(this.groupBoxStellwerkGUID11);
         this.panel1.Controls.Add(this.groupBoxStellwerkGUID10);
         this.panel1.Controls.Add(this.groupBoxStellwerkGUID9);
         this.panel1.Controls.Add(this.groupBoxStellwerkGUID8);
         this.panel1.Controls.Add(this.groupBoxStellwerkGUID7);
         this.panel1.Controls.Add(this.groupBoxStellwerkGUID6);
         this.panel1.Controls.Add(this.groupBoxStellwerkGUID5);
         this.panel1.Controls.Add(this.groupBoxStellwerkGUID4);
         this.panel1.Controls.Add(this.groupBoxStellwerkGUID3);
         this.panel1.Controls.Add(this.groupBoxStellwerkGUID2);
         this.panel1.Location = new System.Drawing.Point(3, 59);
         this.panel1.Name = "panel1";
         this.panel1.Size = new System.Drawing.Size(586, 323);
         this.panel1.TabIndex = 25;
         // 
         // groupBoxStellwerkGUID4
         // 
         this.groupBoxStellwerkGUID4.Controls.Add(this.buttonCopyOwnESTW4);
         this.groupBoxStellwerkGUID4.Controls.Add(this.textBoxStellwerkGUID4);
         this.groupBoxStellwerkGUID4.Location = new System.Drawing.Point(3, 168);
         this.groupBoxStellwerkGUID4.Name = "groupBoxStellwerkGUID4";
         this.groupBoxStellwerkGUID4.Size = new System.Drawing.Size(528, 49);
         this.groupBoxStellwerkGUID4.TabIndex = 24;
         this.groupBoxStellwerkGUID4.TabStop = false;
         this.groupBoxStellwerkGUID4.Text = "ESTW4 Stellwerks-ID 12345678-1234-1234-1234-123456789ABC (optional)";
         // 
         // buttonCopyOwnESTW4
         // 
         this.buttonCopyOwnESTW4.Location = new System.Drawing.Point(368, 16);
         this.buttonCopyOwnESTW4.Name = "buttonCopyOwnESTW4";
         this.buttonCopyOwnESTW4.Size = new System.Drawing.Size(143, 23);
         this.buttonCopyOwnESTW4.TabIndex = 1;
         this.buttonCopyOwnESTW4.Text = "Aus Metadaten kopieren";
         this.buttonCopyOwnESTW4.UseVisualStyleBackColor = true;
         this.buttonCopyOwnESTW4.Click += new System.EventHandler(this.buttonCopyOwnESTW4_Click);
         // 
         // textBoxStellwerkGUID4
         // 
         this.textBoxStellwerkGUID4.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
         this.errorProvider.SetError(this.textBoxStellwerkGUID4, "Mindestens eine Stellwerks-ID muss definiert sein");
         this.textBoxStellwerkGUID4.Location = new System.Drawing.Point(6, 19);
         this.textBoxStellwerkGUID4.Name = "textBoxStellwerkGUID4";
         this.textBoxStellwerkGUID4.Size = new System.Drawing.Size(332, 20);
         this.textBoxStellwerkGUID4.TabIndex = 0;
         this.textBoxStellwerkGUID4.TextChanged += new System.EventHandler(this.textBoxStellwerkGUID4_TextChanged);
         // 
         // groupBoxStellwerkGUID5
         // 
         this.groupBoxStellwerkGUID5.Controls.Add(this.buttonCopyOwnESTW5);
         this.groupBoxStellwerkGUID5.Controls.Add(this.textBoxStellwerkGUID5);
         this.groupBoxStellwerkGUID5.Location = new System.Drawing.Point(3, 223);
         this.groupBoxStellwerkGUID5.Name = "groupBoxStellwerkGUID5";
         this.groupBoxStellwerkGUID5.Size = new System.Drawing.Size(528, 49);
         this.groupBoxStellwerkGUID5.TabIndex = 24;
         this.groupBoxStellwerkGUID5.TabStop = false;
         this.groupBoxStellwerkGUID5.Text = "ESTW5 Stellwerks-ID 12345678-1234-1234-1234-123456789ABC (optional)";
         // 
         // buttonCopyOwnESTW5
         // 
         this.buttonCopyOwnESTW5.Location = new System.Drawing.Point(368, 16);
         this.buttonCopyOwnESTW5.Name = "buttonCopyOwnESTW5";
         this.buttonCopyOwnESTW5.Size = new System.Drawing.Size(143, 23);
         this.buttonCopyOwnESTW5.TabIndex = 1;
         this.buttonCopyOwnESTW5.Text = "Aus Metadaten kopieren";
         this.buttonCopyOwnESTW5.UseVisualStyleBackColor = true;
         this.buttonCopyOwnESTW5.Click += new System.EventHandler(this.buttonCopyOwnESTW5_Click);
         // 
         // textBoxStellwerkGUID5
         // 
         this.textBoxStellwerkGUID5.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
         this.errorProvider.SetError(this.textBoxStellwerkGUID5, "Mindestens eine Stellwerks-ID muss definiert sein");
         this.textBoxStellwerkGUID5.Location = new System.Drawing.Point(6, 19);
         this.textBoxStellwerkGUID5.Name = "textBoxStellwerkGUID5";
         this.textBoxStellwerkGUID5.Size = new System.Drawing.Size(332, 20);
         this.textBoxStellwerkGUID5.TabIndex = 0;
         this.textBoxStellwerkGUID5.TextChanged += new System.EventHandler(this.textBoxStellwerkGUID5_TextChanged);
         // 
         // groupBoxStellwerkGUID6
         // 
         this.groupBoxStellwerkGUID6.Controls.Add(this.buttonCopyOwnESTW6);
         this.groupBoxStellwerkGUID6.Controls.Add(this.textBoxStellwerkGUID6);
         this.groupBoxStellwerkGUID6.Location = new System.Drawing.Point(3, 278);
         this.groupBoxStellwerkGUID6.Name = "groupBoxStellwerkGUID6";
         this.groupBoxStellwerkGUID6.Size = new System.Drawing.Size(528, 49);
         this.groupBoxStellwerkGUID6.TabIndex = 24;
         this.groupBoxStellwerkGUID6.TabStop = false;
         this.groupBoxStellwerkGUID6.Text = "ESTW6 Stellwerks-ID 12345678-1234-1234-1234-123456789ABC (optional)";
         // 
         // buttonCopyOwnESTW6
         // 
         this.buttonCopyOwnESTW6.Location = new System.Drawing.Point(368, 16);
         this.buttonCopyOwnESTW6.Name = "buttonCopyOwnESTW6";
         this.buttonCopyOwnESTW6.Size = new System.Drawing.Size(143, 23);
         this.buttonCopyOwnESTW6.TabIndex = 1;
         this.buttonCopyOwnESTW6.Text = "Aus Metadaten kopieren";
         this.buttonCopyOwnESTW6.UseVisualStyleBackColor = true;
         this.buttonCopyOwnESTW6.Click += new System.EventHandler(this.buttonCopyOwnESTW6_Click);
         // 
         // textBoxStellwerkGUID6
         // 
         this.textBoxStellwerkGUID6.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
         this.errorProvider.SetError(this.textBoxStellwerkGUID6, "Mindestens eine Stellwerks-ID muss definiert sein");
         this.textBoxStellwerkGUID6.Location = new System.Drawing.Point(6, 19);
         this.textBoxStellwerkGUID6.Name = "textBoxStellwerkGUID6";
         this.textBoxStellwerkGUID6.Size = new System.Drawing.Size(332, 20);
         this.textBoxStellwerkGUID6.TabIndex = 0;
         this.textBoxStellwerkGUID6.TextChanged += new System.EventHandler(this.textBoxStellwerkGUID6_TextChanged);
         // 
         // groupBoxStellwerkGUID50
         // 
         this.groupBoxStellwerkGUID50.Controls.Add(this.buttonCopyOwnESTW50);
         this.groupBoxStellwerkGUID50.Controls.Add(this.textBoxStellwerkGUID50);
         this.groupBoxStellwerkGUID50.Location = new System.Drawing.Point(1, 2698);
         this.groupBoxStellwerkGUID50.Name = "groupBoxStellwerkGUID50";
         this.groupBoxStellwerkGUID50.Size = new System.Drawing.Size(528, 49);
         this.groupBoxStellwerkGUID50.TabIndex = 24;
         this.groupBoxStellwerkGUID50.TabStop = false;
         this.groupBoxStellwerkGUID50.Text = "ESTW50 Stellwerks-ID 12345678-1234-1234-1234-123456789ABC (optional)";
         // 
         // buttonCopyOwnESTW50
         // 
         this.buttonCopyOwnESTW50.Location = new System.Drawing.Point(368, 16);
         this.buttonCopyOwnESTW50.Name = "buttonCopyOwnESTW50";
         this.buttonCopyOwnESTW50.Size = new System.Drawing.Size(143, 23);
         this.buttonCopyOwnESTW50.TabIndex = 1;
         this.buttonCopyOwnESTW50.Text = "Aus Metadaten kopieren";
         this.buttonCopyOwnESTW50.UseVisualStyleBackColor = true;
         this.buttonCopyOwnESTW50.Click += new System.EventHandler(this.buttonCopyOwnESTW50_Click);
         // 
         // textBoxStellwerkGUID50
         // 
         this.textBoxStellwerkGUID50.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
         this.errorProvider.SetError(this.textBoxStellwerkGUID50, "Mindestens eine Stellwerks-ID muss definiert sein");
         this.textBoxStellwerkGUID50.Location = new System.Drawing.Point(6, 19);
         this.textBoxStellwerkGUID50.Name = "textBoxStellwerkGUID50";
         this.textBoxStellwerkGUID50.Size = new System.Drawing.Size(332, 20);
         this.textBoxStellwerkGUID50.TabIndex = 0;
         this.textBoxStellwerkGUID50.TextChanged += new System.EventHandler(this.textBoxStellwerkGUID50_TextChanged);
         // 
         // groupBoxStellwerkGUID7
         // 
         this.groupBoxStellwerkGUID7.Controls.Add(this.buttonCopyOwnESTW7);
         this.groupBoxStellwerkGUID7.Controls.Add(this.textBoxStellwerkGUID7);
         this.groupBoxStellwerkGUID7.Location = new System.Drawing.Point(3, 333);
         this.groupBoxStellwerkGUID7.Name = "groupBoxStellwerkGUID7";
         this.groupBoxStellwerkGUID7.Size = new System.Drawing.Size(528, 49);
         this.groupBoxStellwerkGUID7.TabIndex = 24;
         this.groupBoxStellwerkGUID7.TabStop = false;
         this.groupBoxStellwerkGUID7.Text = "ESTW7 Stellwerks-ID 12345678-1234-1234-1234-123456789ABC (optional)";
         // 
         // buttonCopyOwnESTW7
         // 
         this.buttonCopyOwnESTW7.Location = new System.Drawing.Point(368, 16);
         this.buttonCopyOwnESTW7.Name = "buttonCopyOwnESTW7";
         this.buttonCopyOwnESTW7.Size = new System.Drawing.Size(143, 23);
         this.buttonCopyOwnESTW7.TabIndex = 1;
         this.buttonCopyOwnESTW7.Text = "Aus Metadaten kopieren";
         this.buttonCopyOwnESTW7.UseVisualStyleBackColor = true;
         this.buttonCopyOwnESTW7.Click += new System.EventHandler(this.buttonCopyOwnESTW7_Click);
         // 
         // textBoxStellwerkGUID7
         // 
         this.textBoxStellwerkGUID7.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
         this.errorProvider.SetError(this.textBoxStellwerkGUID7, "Mindestens eine Stellwerks-ID muss definiert sein");
         this.textBoxStellwerkGUID7.Location = new System.Drawing.Point(6, 19);
         this.textBoxStellwerkGUID7.Name = "textBoxStellwerkGUID7";
         this.textBoxStellwerkGUID7.Size = new System.Drawing.Size(332, 20);
         this.textBoxStellwerkGUID7.TabIndex = 0;
         this.textBoxStellwerkGUID7.TextChanged += new System.EventHandler(this.textBoxStellwerkGUID7_TextChanged);
         // 
         // groupBoxStellwerkGUID8
         // 
         this.groupBoxStellwerkGUID8.Controls.Add(this.buttonCopyOwnESTW8);
         this.groupBoxStellwerkGUID8.Controls.Add(this.textBoxStellwerkGUID8);
         this.groupBoxStellwerkGUID8.Location = new System.Drawing.Point(3, 388);
         this.groupBoxStellwerkGUID8.Name = "groupBoxStellwerkGUID8";
         this.groupBoxStellwerkGUID8.Size = new System.Drawing.Size(528, 49);
         this.groupBoxStellwerkGUID8.TabIndex = 24;
         this.groupBoxStellwerkGUID8.TabStop = false;
         this.groupBoxStellwerkGUID8.Text = "ESTW8 Stellwerks-ID 12345678-1234-1234-1234-123456789ABC (optional)";
         // 
         // buttonCopyOwnESTW8
         // 
         this.buttonCopyOwnESTW8.Location = new System.Drawing.Point(368, 16);
         this.buttonCopyOwnESTW8.Name = "buttonCopyOwnESTW8";
         this.buttonCopyOwnESTW8.Size = new System.Drawing.Size(143, 23);
         this.buttonCopyOwnESTW8.TabIndex = 1;
         this.buttonCopyOwnESTW8.Text = "Aus Metadaten kopieren";
         this.buttonCopyOwnESTW8.UseVisualStyleBackColor = true;
         this.buttonCopyOwnESTW8.Click += new System.EventHandler(this.buttonCopyOwnESTW8_Click);
         // 
         // textBoxStellwerkGUID8
         // 
         this.textBoxStellwerkGUID8.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
         this.errorProvider.SetError(this.textBoxStellwerkGUID8, "Mindestens eine Stellwerks-ID muss definiert sein");
         this.textBoxStellwerkGUID8.Location = new System.Drawing.Point(6, 19);
         this.textBoxStellwerkGUID8.Name = "textBoxStellwerkGUID8";
         this.textBoxStellwerkGUID8.Size = new System.Drawing.Size(332, 20);
         this.textBoxStellwerkGUID8.TabIndex = 0;
         this.textBoxStellwerkGUID8.TextChanged += new System.EventHandler(this.textBoxStellwerkGUID8_TextChanged);
         // 
         // groupBoxStellwerkGUID9
         // 
         this.groupBoxStellwerkGUID9.Controls.Add(this.buttonCopyOwnESTW9);
         this.groupBoxStellwerkGUID9.Controls.Add(this.textBoxStellwerkGUID9);
         this.groupBoxStellwerkGUID9.Location = new System.Drawing.Point(3, 443);
         this.groupBoxStellwerkGUID9.Name = "groupBoxStellwerkGUID9";
         this.groupBoxStellwerkGUID9.Size = new System.Drawing.Size(528, 49);
         this.groupBoxStellwerkGUID9.TabIndex = 24;
         this.groupBoxStellwerkGUID9.TabStop = false;
         this.groupBoxStellwerkGUID9.Text = "ESTW9 Stellwerks-ID 12345678-1234-1234-1234-123456789ABC (optional)";
         // 
         // buttonCopyOwnESTW9
         // 
         this.buttonCopyOwnESTW9.Location = new System.Drawing.Point(368, 16);
         this.buttonCopyOwnESTW9.Name = "buttonCopyOwnESTW9";
         this.buttonCopyOwnESTW9.Size = new System.Drawing.Size(143, 23);
         this.buttonCopyOwnESTW9.TabIndex = 1;
         this.buttonCopyOwnESTW9.Text = "Aus Metadaten kopieren";
         this.buttonCopyOwnESTW9.UseVisualStyleBackColor = true;
         this.buttonCopyOwnESTW9.Click += new System.EventHandler(this.buttonCopyOwnESTW9_Click);
         // 
         // textBoxStellwerkGUID9
         // 
         this.textBoxStellwerkGUID9.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
         this.errorProvider.SetError(this.textBoxStellwerkGUID9, "Mindestens eine Stellwerks-ID muss definiert sein");
         this.textBoxStellwerkGUID9.Location = new System.Drawing.Point(6, 19);
         this.textBoxStellwerkGUID9.Name = "textBoxStellwerkGUID9";
         this.textBoxStellwerkGUID9.Size = new System.Drawing.Size(332, 20);
         this.textBoxStellwerkGUID9.TabIndex = 0;
         this.textBoxStellwerkGUID9.TextChanged += new System.EventHandler(this.textBoxStellwerkGUID9_TextChanged);
         // 
         // groupBoxStellwerkGUID10
         // 
         this.groupBoxStellwerkGUID10.Controls.Add(this.buttonCopyOwnESTW10);
         this.groupBoxStellwerkGUID10.Controls.Add(this.textBoxStellwerkGUID10);
         this.groupBoxStellwerkGUID10.Location = new System.Drawing.Point(3, 498);
         this.groupBoxStellwerkGUID10.Name = "groupBoxStellwerkGUID10";
         this.groupBoxStellwerkGUID10.Size = new System.Drawing.Size(528, 49);
         this.groupBoxStellwerkGUID10.TabIndex = 24;
         this.groupBoxStellwerkGUID10.TabStop = false;
         this.groupBoxStellwerkGUID10.Text = "ESTW10 Stellwerks-ID 12345678-1234-1234-1234-123456789ABC (optional)";
         // 
         // buttonCopyOwnESTW10
         // 
         this.buttonCopyOwnESTW10.Location = new System.Drawing.Point(368, 16);
         this.buttonCopyOwnESTW10.Name = "buttonCopyOwnESTW10";
         this.buttonCopyOwnESTW10.Size = new System.Drawing.Size(143, 23);
         this.buttonCopyOwnESTW10.TabIndex = 1;
         this.buttonCopyOwnESTW10.Text = "Aus Metadaten kopieren";
         this.buttonCopyOwnESTW10.UseVisualStyleBackColor = true;
         this.buttonCopyOwnESTW10.Click += new System.EventHandler(this.buttonCopyOwnESTW10_Click);
         // 
         // textBoxStellwerkGUID10
         // 
         this.textBoxStellwerkGUID10.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
         this.errorProvider.SetError(this.textBoxStellwerkGUID10, "Mindestens eine Stellwerks-ID muss definiert sein");
         this.textBoxStellwerkGUID10.Location = new System.Drawing.Point(6, 19);
         this.textBoxStellwerkGUID10.Name = "textBoxStellwerkGUID10";
         this.textBoxStellwerkGUID10.Size = new System.Drawing.Size(332, 20);
         this.textBoxStellwerkGUID10.TabIndex = 0;
         this.textBoxStellwerkGUID10.TextChanged += new System.EventHandler(this.textBoxStellwerkGUID10_TextChanged);
         // 
         // groupBoxStellwerkGUID11
         // 
         this.groupBoxStellwerkGUID11.Controls.Add(this.buttonCopyOwnESTW11);
         this.groupBoxStellwerkGUID11.Controls.Add(this.textBoxStellwerkGUID11);
         this.groupBoxStellwerkGUID11.Location = new System.Drawing.Point(3, 553);
         this.groupBoxStellwerkGUID11.Name = "groupBoxStellwerkGUID11";
         this.groupBoxStellwerkGUID11.Size = new System.Drawing.Size(528, 49);
         this.groupBoxStellwerkGUID11.TabIndex = 24;
         this.groupBoxStellwerkGUID11.TabStop = false;
         this.groupBoxStellwerkGUID11.Text = "ESTW11 Stellwerks-ID 12345678-1234-1234-1234-123456789ABC (optional)";
         // 
         // buttonCopyOwnESTW11
         // 
         this.buttonCopyOwnESTW11.Location = new System.Drawing.Point(368, 16);
         this.buttonCopyOwnESTW11.Name = "buttonCopyOwnESTW11";
         this.buttonCopyOwnESTW11.Size = new System.Drawing.Size(143, 23);
         this.buttonCopyOwnESTW11.TabIndex = 1;
         this.buttonCopyOwnESTW11.Text = "Aus Metadaten kopieren";
         this.buttonCopyOwnESTW11.UseVisualStyleBackColor = true;
         this.buttonCopyOwnESTW11.Click += new System.EventHandler(this.buttonCopyOwnESTW11_Click);
         // 
         // textBoxStellwerkGUID11
         // 
         this.textBoxStellwerkGUID11.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
         this.errorProvider.SetError(this.textBoxStellwerkGUID11, "Mindestens eine Stellwerks-ID muss definiert sein");
         this.textBoxStellwerkGUID11.Location = new System.Drawing.Point(6, 19);
         this.textBoxStellwerkGUID11.Name = "textBoxStellwerkGUID11";
         this.textBoxStellwerkGUID11.Size = new System.Drawing.Size(332, 20);
         this.textBoxStellwerkGUID11.TabIndex = 0;
         this.textBoxStellwerkGUID11.TextChanged += new System.EventHandler(this.textBoxStellwerkGUID11_TextChanged);
         // 
         // groupBoxStellwerkGUID12
         // 
         this.groupBoxStellwerkGUID12.Controls.Add(this.buttonCopyOwnESTW12);
         this.groupBoxStellwerkGUID12.Controls.Add(this.textBoxStellwerkGUID12);
         this.groupBoxStellwerkGUID12.Location = new System.Drawing.Point(3, 608);
         this.groupBoxStellwerkGUID12.Name = "groupBoxStellwerkGUID12";
         this.groupBoxStellwerkGUID12.Size = new System.Drawing.Size(528, 49);
         this.groupBoxStellwerkGUID12.TabIndex = 24;
         this.groupBoxStellwerkGUID12.TabStop = false;
         this.groupBoxStellwerkGUID12.Text = "ESTW12 Stellwerks-ID 12345678-1234-1234-1234-123456789ABC (optional)";
         // 
         // buttonCopyOwnESTW12
         // 
         this.buttonCopyOwnESTW12.Location = new System.Drawing.Point(368, 16);
         this.buttonCopyOwnESTW12.Name = "buttonCopyOwnESTW12";
         this.buttonCopyOwnESTW12.Size = new System.Drawing.Size(143, 23);
         this.buttonCopyOwnESTW12.TabIndex = 1;
         this.buttonCopyOwnESTW12.Text = "Aus Metadaten kopieren";
         this.buttonCopyOwnESTW12.UseVisualStyleBackColor = true;
         this.buttonCopyOwnESTW12.Click += new System.EventHandler(this.buttonCopyOwnESTW12_Click);
         // 
         // textBoxStellwerkGUID12
         // 
         this.textBoxStellwerkGUID12.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
         this.errorProvider.SetError(this.textBoxStellwerkGUID12, "Mindestens eine Stellwerks-ID muss definiert sein");
         this.textBoxStellwerkGUID12.Location = new System.Drawing.Point(6, 19);
         this.textBoxStellwerkGUID12.Name = "textBoxStellwerkGUID12";
         this.textBoxStellwerkGUID12.Size = new System.Drawing.Size(332, 20);
         this.textBoxStellwerkGUID12.TabIndex = 0;
         this.textBoxStellwerkGUID12.TextChanged += new System.EventHandler(this.textBoxStellwerkGUID12_TextChanged);
         // 
         // groupBoxStellwerkGUID13
         // 
         this.groupBoxStellwerkGUID13.Controls.Add(this.buttonCopyOwnESTW13);
         this.groupBoxStellwerkGUID13.Controls.Add(this.textBoxStellwerkGUID13);
         this.groupBoxStellwerkGUID13.Location = new System.Drawing.Point(3, 663);
         this.groupBoxStellwerkGUID13.Name = "groupBoxStellwerkGUID13";
         this.groupBoxStellwerkGUID13.Size = new System.Drawing.Size(528, 49);
         this.groupBoxStellwerkGUID13.TabIndex = 24;
         this.groupBoxStellwerkGUID13.TabStop = false;
         this.groupBoxStellwerkGUID13.Text = "ESTW13 Stellwerks-ID 12345678-1234-1234-1234-123456789ABC (optional)";
         // 
         // buttonCopyOwnESTW13
         // 
         this.buttonCopyOwnESTW13.Location = new System.Drawing.Point(368, 16);
         this.buttonCopyOwnESTW13.Name = "buttonCopyOwnESTW13";
         this.buttonCopyOwnESTW13.Size = new System.Drawing.Size(143, 23);
         this.buttonCopyOwnESTW13.TabIndex = 1;
         this.buttonCopyOwnESTW13.Text = "Aus Metadaten kopieren";
         this.buttonCopyOwnESTW13.UseVisualStyleBackColor = true;
         this.buttonCopyOwnESTW13.Click += new System.EventHandler(this.buttonCopyOwnESTW13_Click);
         // 
         // textBoxStellwerkGUID13
         // 
         this.textBoxStellwerkGUID13.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
         this.errorProvider.SetError(this.textBoxStellwerkGUID13, "Mindestens eine Stellwerks-ID muss definiert sein");
         this.textBoxStellwerkGUID13.Location = new System.Drawing.Point(6, 19);
         this.textBoxStellwerkGUID13.Name = "textBoxStellwerkGUID13";
         this.textBoxStellwerkGUID13.Size = new System.Drawing.Size(332, 20);
         this.textBoxStellwerkGUID13.TabIndex = 0;
         this.textBoxStellwerkGUID13.TextChanged += new System.EventHandler(this.textBoxStellwerkGUID13_TextChanged);
         // 
         // groupBoxStellwerkGUID14
         // 
         this.groupBoxStellwerkGUID14.Controls.Add(this.buttonCopyOwnESTW14);
         this.groupBoxStellwerkGUID14.Controls.Add(this.textBoxStellwerkGUID14);
         this.groupBoxStellwerkGUID14.Location = new System.Drawing.Point(3, 718);
         this.groupBoxStellwerkGUID14.Name = "groupBoxStellwerkGUID14";
         this.groupBoxStellwerkGUID14.Size = new System.Drawing.Size(528, 49);
         this.groupBoxStellwerkGUID14.TabIndex = 24;
         this.groupBoxStellwerkGUID14.TabStop = false;
         this.groupBoxStellwerkGUID14.Text = "ESTW14 Stellwerks-ID 12345678-1234-1234-1234-123456789ABC (optional)";
         // 
         // buttonCopyOwnESTW14
         // 
         this.buttonCopyOwnESTW14.Location = new System.Drawing.Point(368, 16);
         this.buttonCopyOwnESTW14.Name = "buttonCopyOwnESTW14";
         this.buttonCopyOwnESTW14.Size = new System.Drawing.Size(143, 23);
         this.buttonCopyOwnESTW14.TabIndex = 1;
         this.buttonCopyOwnESTW14.Text = "Aus Metadaten kopieren";
         this.buttonCopyOwnESTW14.UseVisualStyleBackColor = true;
         this.buttonCopyOwnESTW14.Click += new System.EventHandler(this.buttonCopyOwnESTW14_Click);
         // 
         // textBoxStellwerkGUID14
         // 
         this.textBoxStellwerkGUID14.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
         this.errorProvider.SetError(this.textBoxStellwerkGUID14, "Mindestens eine Stellwerks-ID muss definiert sein");
         this.textBoxStellwerkGUID14.Location = new System.Drawing.Point(6, 19);
         this.textBoxStellwerkGUID14.Name = "textBoxStellwerkGUID14";
         this.textBoxStellwerkGUID14.Size = new System.Drawing.Size(332, 20);
         this.textBoxStellwerkGUID14.TabIndex = 0;
         this.textBoxStellwerkGUID14.TextChanged += new System.EventHandler(this.textBoxStellwerkGUID14_TextChanged);
         // 
         // groupBoxStellwerkGUID15
         // 
         this.groupBoxStellwerkGUID15.Controls.Add(this.buttonCopyOwnESTW15);
         this.groupBoxStellwerkGUID15.Controls.Add(this.textBoxStellwerkGUID15);
         this.groupBoxStellwerkGUID15.Location = new System.Drawing.Point(3, 773);
         this.groupBoxStellwerkGUID15.Name = "groupBoxStellwerkGUID15";
         this.groupBoxStellwerkGUID15.Size = new System.Drawing.Size(528, 49);
         this.groupBoxStellwerkGUID15.TabIndex = 24;
         this.groupBoxStellwerkGUID15.TabStop = false;
         this.groupBoxStellwerkGUID15.Text = "ESTW15 Stellwerks-ID 12345678-1234-1234-1234-123456789ABC (optional)";
         // 
         // buttonCopyOwnESTW15
         // 
         this.buttonCopyOwnESTW15.Location = new System.Drawing.Point(368, 16);
         this.buttonCopyOwnESTW15.Name = "buttonCopyOwnESTW15";
         this.buttonCopyOwnESTW15.Size = new System.Drawing.Size(143, 23);
         this.buttonCopyOwnESTW15.TabIndex = 1;
         this.buttonCopyOwnESTW15.Text = "Aus Metadaten kopieren";
         this.buttonCopyOwnESTW15.UseVisualStyleBackColor = true;
         this.buttonCopyOwnESTW15.Click += new System.EventHandler(this.buttonCopyOwnESTW15_Click);
         // 
         // textBoxStellwerkGUID15
         // 
         this.textBoxStellwerkGUID15.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
         this.errorProvider.SetError(this.textBoxStellwerkGUID15, "Mindestens eine Stellwerks-ID muss definiert sein");
         this.textBoxStellwerkGUID15.Location = new System.Drawing.Point(6, 19);
         this.textBoxStellwerkGUID15.Name = "textBoxStellwerkGUID15";
         this.textBoxStellwerkGUID15.Size = new System.Drawing.Size(332, 20);
         this.textBoxStellwerkGUID15.TabIndex = 0;
         this.textBoxStellwerkGUID15.TextChanged += new System.EventHandler(this.textBoxStellwerkGUID15_TextChanged);
         // 
         // groupBoxStellwerkGUID16
         // 
         this.groupBoxStellwerkGUID16.Controls.Add(this.buttonCopyOwnESTW16);
         this.groupBoxStellwerkGUID16.Controls.Add(this.textBoxStellwerkGUID16);
         this.groupBoxStellwerkGUID16.Location = new System.Drawing.Point(3, 828);
         this.groupBoxStellwerkGUID16.Name = "groupBoxStellwerkGUID16";
         this.groupBoxStellwerkGUID16.Size = new System.Drawing.Size(528, 49);
         this.groupBoxStellwerkGUID16.TabIndex = 24;
         this.groupBoxStellwerkGUID16.TabStop = false;
         this.groupBoxStellwerkGUID16.Text = "ESTW16 Stellwerks-ID 12345678-1234-1234-1234-123456789ABC (optional)";
         // 
         // buttonCopyOwnESTW16
         // 
         this.buttonCopyOwnESTW16.Location = new System.Drawing.Point(368, 16);
         this.buttonCopyOwnESTW16.Name = "buttonCopyOwnESTW16";
         this.buttonCopyOwnESTW16.Size = new System.Drawing.Size(143, 23);
         this.buttonCopyOwnESTW16.TabIndex = 1;
         this.buttonCopyOwnESTW16.Text = "Aus Metadaten kopieren";
         this.buttonCopyOwnESTW16.UseVisualStyleBackColor = true;
         this.buttonCopyOwnESTW16.Click += new System.EventHandler(this.buttonCopyOwnESTW16_Click);
         // 
         // textBoxStellwerkGUID16
         // 
         this.textBoxStellwerkGUID16.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
         this.errorProvider.SetError(this.textBoxStellwerkGUID16, "Mindestens eine Stellwerks-ID muss definiert sein");
         this.textBoxStellwerkGUID16.Location = new System.Drawing.Point(6, 19);
         this.textBoxStellwerkGUID16.Name = "textBoxStellwerkGUID16";
         this.textBoxStellwerkGUID16.Size = new System.Drawing.Size(332, 20);
         this.textBoxStellwerkGUID16.TabIndex = 0;
         this.textBoxStellwerkGUID16.TextChanged += new System.EventHandler(this.textBoxStellwerkGUID16_TextChanged);
         // 
         // groupBoxStellwerkGUID17
         // 
         this.groupBoxStellwerkGUID17.Controls.Add(this.buttonCopyOwnESTW17);
         this.groupBoxStellwerkGUID17.Controls.Add(this.textBoxStellwerkGUID17);
         this.groupBoxStellwerkGUID17.Location = new System.Drawing.Point(3, 883);
         this.groupBoxStellwerkGUID17.Name = "groupBoxStellwerkGUID17";
         this.groupBoxStellwerkGUID17.Size = new System.Drawing.Size(528, 49);
         this.groupBoxStellwerkGUID17.TabIndex = 24;
         this.groupBoxStellwerkGUID17.TabStop = false;
         this.groupBoxStellwerkGUID17.Text = "ESTW17 Stellwerks-ID 12345678-1234-1234-1234-123456789ABC (optional)";
         // 
         // buttonCopyOwnESTW17
         // 
         this.buttonCopyOwnESTW17.Location = new System.Drawing.Point(368, 16);
         this.buttonCopyOwnESTW17.Name = "buttonCopyOwnESTW17";
         this.buttonCopyOwnESTW17.Size = new System.Drawing.Size(143, 23);
         this.buttonCopyOwnESTW17.TabIndex = 1;
         this.buttonCopyOwnESTW17.Text = "Aus Metadaten kopieren";
         this.buttonCopyOwnESTW17.UseVisualStyleBackColor = true;
         this.buttonCopyOwnESTW17.Click += new System.EventHandler(this.buttonCopyOwnESTW17_Click);
         // 
         // textBoxStellwerkGUID17
         // 
         this.textBoxStellwerkGUID17.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
         this.errorProvider.SetError(this.textBoxStellwerkGUID17, "Mindestens eine Stellwerks-ID muss definiert sein");
         this.textBoxStellwerkGUID17.Location = new System.Drawing.Point(6, 19);
         this.textBoxStellwerkGUID17.Name = "textBoxStellwerkGUID17";
         this.textBoxStellwerkGUID17.Size = new System.Drawing.Size(332, 20);
         this.textBoxStellwerkGUID17.TabIndex = 0;
         this.textBoxStellwerkGUID17.TextChanged += new System.EventHandler(this.textBoxStellwerkGUID17_TextChanged);
         // 
         // groupBoxStellwerkGUID18
         // 
         this.groupBoxStellwerkGUID18.Controls.Add(this.buttonCopyOwnESTW18);
         this.groupBoxStellwerkGUID18.Controls.Add(this.textBoxStellwerkGUID18);
         this.groupBoxStellwerkGUID18.Location = new System.Drawing.Point(3, 938);
         this.groupBoxStellwerkGUID18.Name = "groupBoxStellwerkGUID18";
         this.groupBoxStellwerkGUID18.Size = new System.Drawing.Size(528, 49);
         this.groupBoxStellwerkGUID18.TabIndex = 24;
         this.groupBoxStellwerkGUID18.TabStop = false;
         this.groupBoxStellwerkGUID18.Text = "ESTW18 Stellwerks-ID 12345678-1234-1234-1234-123456789ABC (optional)";
         // 
         // buttonCopyOwnESTW18
         // 
         this.buttonCopyOwnESTW18.Location = new System.Drawing.Point(368, 16);
         this.buttonCopyOwnESTW18.Name = "buttonCopyOwnESTW18";
         this.buttonCopyOwnESTW18.Size = new System.Drawing.Size(143, 23);
         this.buttonCopyOwnESTW18.TabIndex = 1;
         this.buttonCopyOwnESTW18.Text = "Aus Metadaten kopieren";
         this.buttonCopyOwnESTW18.UseVisualStyleBackColor = true;
         this.buttonCopyOwnESTW18.Click += new System.EventHandler(this.buttonCopyOwnESTW18_Click);
         // 
         // textBoxStellwerkGUID18
         // 
         this.textBoxStellwerkGUID18.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
         this.errorProvider.SetError(this.textBoxStellwerkGUID18, "Mindestens eine Stellwerks-ID muss definiert sein");
         this.textBoxStellwerkGUID18.Location = new System.Drawing.Point(6, 19);
         this.textBoxStellwerkGUID18.Name = "textBoxStellwerkGUID18";
         this.textBoxStellwerkGUID18.Size = new System.Drawing.Size(332, 20);
         this.textBoxStellwerkGUID18.TabIndex = 0;
         this.textBoxStellwerkGUID18.TextChanged += new System.EventHandler(this.textBoxStellwerkGUID18_TextChanged);
         // 
         // groupBoxStellwerkGUID19
         // 
         this.groupBoxStellwerkGUID19.Controls.Add(this.buttonCopyOwnESTW19);
         this.groupBoxStellwerkGUID19.Controls.Add(this.textBoxStellwerkGUID19);
         this.groupBoxStellwerkGUID19.Location = new System.Drawing.Point(3, 993);
         this.groupBoxStellwerkGUID19.Name = "groupBoxStellwerkGUID19";
         this.groupBoxStellwerkGUID19.Size = new System.Drawing.Size(528, 49);
         this.groupBoxStellwerkGUID19.TabIndex = 24;
         this.groupBoxStellwerkGUID19.TabStop = false;
         this.groupBoxStellwerkGUID19.Text = "ESTW19 Stellwerks-ID 12345678-1234-1234-1234-123456789ABC (optional)";
         // 
         // buttonCopyOwnESTW19
         // 
         this.buttonCopyOwnESTW19.Location = new System.Drawing.Point(368, 16);
         this.buttonCopyOwnESTW19.Name = "buttonCopyOwnESTW19";
         this.buttonCopyOwnESTW19.Size = new System.Drawing.Size(143, 23);
         this.buttonCopyOwnESTW19.TabIndex = 1;
         this.buttonCopyOwnESTW19.Text = "Aus Metadaten kopieren";
         this.buttonCopyOwnESTW19.UseVisualStyleBackColor = true;
         this.buttonCopyOwnESTW19.Click += new System.EventHandler(this.buttonCopyOwnESTW19_Click);
         // 
         // textBoxStellwerkGUID19
         // 
         this.textBoxStellwerkGUID19.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
         this.errorProvider.SetError(this.textBoxStellwerkGUID19, "Mindestens eine Stellwerks-ID muss definiert sein");
         this.textBoxStellwerkGUID19.Location = new System.Drawing.Point(6, 19);
         this.textBoxStellwerkGUID19.Name = "textBoxStellwerkGUID19";
         this.textBoxStellwerkGUID19.Size = new System.Drawing.Size(332, 20);
         this.textBoxStellwerkGUID19.TabIndex = 0;
         this.textBoxStellwerkGUID19.TextChanged += new System.EventHandler(this.textBoxStellwerkGUID19_TextChanged);
         // 
         // groupBoxStellwerkGUID20
         // 
         this.groupBoxStellwerkGUID20.Controls.Add(this.buttonCopyOwnESTW20);
         this.groupBoxStellwerkGUID20.Controls.Add(this.textBoxStellwerkGUID20);
         this.groupBoxStellwerkGUID20.Location = new System.Drawing.Point(3, 1048);
         this.groupBoxStellwerkGUID20.Name = "groupBoxStellwerkGUID20";
         this.groupBoxStellwerkGUID20.Size = new System.Drawing.Size(528, 49);
         this.groupBoxStellwerkGUID20.TabIndex = 24;
         this.groupBoxStellwerkGUID20.TabStop = false;
         this.groupBoxStellwerkGUID20.Text = "ESTW20 Stellwerks-ID 12345678-1234-1234-1234-123456789ABC (optional)";
         // 
         // buttonCopyOwnESTW20
         // 
         this.buttonCopyOwnESTW20.Location = new System.Drawing.Point(368, 16);
         this.buttonCopyOwnESTW20.Name = "buttonCopyOwnESTW20";
         this.buttonCopyOwnESTW20.Size = new System.Drawing.Size(143, 23);
         this.buttonCopyOwnESTW20.TabIndex = 1;
         this.buttonCopyOwnESTW20.Text = "Aus Metadaten kopieren";
         this.buttonCopyOwnESTW20.UseVisualStyleBackColor = true;
         this.buttonCopyOwnESTW20.Click += new System.EventHandler(this.buttonCopyOwnESTW20_Click);
         // 
         // textBoxStellwerkGUID20
         // 
         this.textBoxStellwerkGUID20.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
         this.errorProvider.SetError(this.textBoxStellwerkGUID20, "Mindestens eine Stellwerks-ID muss definiert sein");
         this.textBoxStellwerkGUID20.Location = new System.Drawing.Point(6, 19);
         this.textBoxStellwerkGUID20.Name = "textBoxStellwerkGUID20";
         this.textBoxStellwerkGUID20.Size = new System.Drawing.Size(332, 20);
         this.textBoxStellwerkGUID20.TabIndex = 0;
         this.textBoxStellwerkGUID20.TextChanged += new System.EventHandler(this.textBoxStellwerkGUID20_TextChanged);
         // 
         // groupBoxStellwerkGUID21
         // 
         this.groupBoxStellwerkGUID21.Controls.Add(this.buttonCopyOwnESTW21);
         this.groupBoxStellwerkGUID21.Controls.Add(this.textBoxStellwerkGUID21);
         this.groupBoxStellwerkGUID21.Location = new System.Drawing.Point(3, 1103);
         this.groupBoxStellwerkGUID21.Name = "groupBoxStellwerkGUID21";
         this.groupBoxStellwerkGUID21.Size = new System.Drawing.Size(528, 49);
         this.groupBoxStellwerkGUID21.TabIndex = 24;
         this.groupBoxStellwerkGUID21.TabStop = false;
         this.groupBoxStellwerkGUID21.Text = "ESTW21 Stellwerks-ID 12345678-1234-1234-1234-123456789ABC (optional)";
         // 
         // buttonCopyOwnESTW21
         // 
         this.buttonCopyOwnESTW21.Location = new System.Drawing.Point(368, 16);
         this.buttonCopyOwnESTW21.Name = "buttonCopyOwnESTW21";
         this.buttonCopyOwnESTW21.Size = new System.Drawing.Size(143, 23);
         this.buttonCopyOwnESTW21.TabIndex = 1;
         this.buttonCopyOwnESTW21.Text = "Aus Metadaten kopieren";
         this.buttonCopyOwnESTW21.UseVisualStyleBackColor = true;
         this.buttonCopyOwnESTW21.Click += new System.EventHandler(this.buttonCopyOwnESTW21_Click);
         // 
         // textBoxStellwerkGUID21
         // 
         this.textBoxStellwerkGUID21.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
         this.errorProvider.SetError(this.textBoxStellwerkGUID21, "Mindestens eine Stellwerks-ID muss definiert sein");
         this.textBoxStellwerkGUID21.Location = new System.Drawing.Point(6, 19);
         this.textBoxStellwerkGUID21.Name = "textBoxStellwerkGUID21";
         this.textBoxStellwerkGUID21.Size = new System.Drawing.Size(332, 20);
         this.textBoxStellwerkGUID21.TabIndex = 0;
         this.textBoxStellwerkGUID21.TextChanged += new System.EventHandler(this.textBoxStellwerkGUID21_TextChanged);
         // 
         // groupBoxStellwerkGUID22
         // 
         this.groupBoxStellwerkGUID22.Controls.Add(this.buttonCopyOwnESTW22);
         this.groupBoxStellwerkGUID22.Controls.Add(this.textBoxStellwerkGUID22);
         this.groupBoxStellwerkGUID22.Location = new System.Drawing.Point(3, 1158);
         this.groupBoxStellwerkGUID22.Name = "groupBoxStellwerkGUID22";
         this.groupBoxStellwerkGUID22.Size = new System.Drawing.Size(528, 49);
         this.groupBoxStellwerkGUID22.TabIndex = 24;
         this.groupBoxStellwerkGUID22.TabStop = false;
         this.groupBoxStellwerkGUID22.Text = "ESTW22 Stellwerks-ID 12345678-1234-1234-1234-123456789ABC (optional)";
         // 
         // buttonCopyOwnESTW22
         // 
         this.buttonCopyOwnESTW22.Location = new System.Drawing.Point(368, 16);
         this.buttonCopyOwnESTW22.Name = "buttonCopyOwnESTW22";
         this.buttonCopyOwnESTW22.Size = new System.Drawing.Size(143, 23);
         this.buttonCopyOwnESTW22.TabIndex = 1;
         this.buttonCopyOwnESTW22.Text = "Aus Metadaten kopieren";
         this.buttonCopyOwnESTW22.UseVisualStyleBackColor = true;
         this.buttonCopyOwnESTW22.Click += new System.EventHandler(this.buttonCopyOwnESTW22_Click);
         // 
         // textBoxStellwerkGUID22
         // 
         this.textBoxStellwerkGUID22.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
         this.errorProvider.SetError(this.textBoxStellwerkGUID22, "Mindestens eine Stellwerks-ID muss definiert sein");
         this.textBoxStellwerkGUID22.Location = new System.Drawing.Point(6, 19);
         this.textBoxStellwerkGUID22.Name = "textBoxStellwerkGUID22";
         this.textBoxStellwerkGUID22.Size = new System.Drawing.Size(332, 20);
         this.textBoxStellwerkGUID22.TabIndex = 0;
         this.textBoxStellwerkGUID22.TextChanged += new System.EventHandler(this.textBoxStellwerkGUID22_TextChanged);
         // 
         // groupBoxStellwerkGUID23
         // 
         this.groupBoxStellwerkGUID23.Controls.Add(this.buttonCopyOwnESTW23);
         this.groupBoxStellwerkGUID23.Controls.Add(this.textBoxStellwerkGUID23);
         this.groupBoxStellwerkGUID23.Location = new System.Drawing.Point(3, 1213);
         this.groupBoxStellwerkGUID23.Name = "groupBoxStellwerkGUID23";
         this.groupBoxStellwerkGUID23.Size = new System.Drawing.Size(528, 49);
         this.groupBoxStellwerkGUID23.TabIndex = 24;
         this.groupBoxStellwerkGUID23.TabStop = false;
         this.groupBoxStellwerkGUID23.Text = "ESTW23 Stellwerks-ID 12345678-1234-1234-1234-123456789ABC (optional)";
         // 
         // buttonCopyOwnESTW23
         // 
         this.buttonCopyOwnESTW23.Location = new System.Drawing.Point(368, 16);
         this.buttonCopyOwnESTW23.Name = "buttonCopyOwnESTW23";
         this.buttonCopyOwnESTW23.Size = new System.Drawing.Size(143, 23);
         this.buttonCopyOwnESTW23.TabIndex = 1;
         this.buttonCopyOwnESTW23.Text = "Aus Metadaten kopieren";
         this.buttonCopyOwnESTW23.UseVisualStyleBackColor = true;
         this.buttonCopyOwnESTW23.Click += new System.EventHandler(this.buttonCopyOwnESTW23_Click);
         // 
         // textBoxStellwerkGUID23
         // 
         this.textBoxStellwerkGUID23.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
         this.errorProvider.SetError(this.textBoxStellwerkGUID23, "Mindestens eine Stellwerks-ID muss definiert sein");
         this.textBoxStellwerkGUID23.Location = new System.Drawing.Point(6, 19);
         this.textBoxStellwerkGUID23.Name = "textBoxStellwerkGUID23";
         this.textBoxStellwerkGUID23.Size = new System.Drawing.Size(332, 20);
         this.textBoxStellwerkGUID23.TabIndex = 0;
         this.textBoxStellwerkGUID23.TextChanged += new System.EventHandler(this.textBoxStellwerkGUID23_TextChanged);
         // 
         // groupBoxStellwerkGUID24
         // 
         this.groupBoxStellwerkGUID24.Controls.Add(this.buttonCopyOwnESTW24);
         this.groupBoxStellwerkGUID24.Controls.Add(this.textBoxStellwerkGUID24);
         this.groupBoxStellwerkGUID24.Location = new System.Drawing.Point(3, 1268);
         this.groupBoxStellwerkGUID24.Name = "groupBoxStellwerkGUID24";
         this.groupBoxStellwerkGUID24.Size = new System.Drawing.Size(528, 49);
         this.groupBoxStellwerkGUID24.TabIndex = 24;
         this.groupBoxStellwerkGUID24.TabStop = false;
         this.groupBoxStellwerkGUID24.Text = "ESTW24 Stellwerks-ID 12345678-1234-1234-1234-123456789ABC (optional)";
         // 
         // buttonCopyOwnESTW24
         // 
         this.buttonCopyOwnESTW24.Location = new System.Drawing.Point(368, 16);
         this.buttonCopyOwnESTW24.Name = "buttonCopyOwnESTW24";
         this.buttonCopyOwnESTW24.Size = new System.Drawing.Size(143, 23);
         this.buttonCopyOwnESTW24.TabIndex = 1;
         this.buttonCopyOwnESTW24.Text = "Aus Metadaten kopieren";
         this.buttonCopyOwnESTW24.UseVisualStyleBackColor = true;
         this.buttonCopyOwnESTW24.Click += new System.EventHandler(this.buttonCopyOwnESTW24_Click);
         // 
         // textBoxStellwerkGUID24
         // 
         this.textBoxStellwerkGUID24.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
         this.errorProvider.SetError(this.textBoxStellwerkGUID24, "Mindestens eine Stellwerks-ID muss definiert sein");
         this.textBoxStellwerkGUID24.Location = new System.Drawing.Point(6, 19);
         this.textBoxStellwerkGUID24.Name = "textBoxStellwerkGUID24";
         this.textBoxStellwerkGUID24.Size = new System.Drawing.Size(332, 20);
         this.textBoxStellwerkGUID24.TabIndex = 0;
         this.textBoxStellwerkGUID24.TextChanged += new System.EventHandler(this.textBoxStellwerkGUID24_TextChanged);
         // 
         // groupBoxStellwerkGUID25
         // 
         this.groupBoxStellwerkGUID25.Controls.Add(this.buttonCopyOwnESTW25);
         this.groupBoxStellwerkGUID25.Controls.Add(this.textBoxStellwerkGUID25);
         this.groupBoxStellwerkGUID25.Location = new System.Drawing.Point(3, 1323);
         this.groupBoxStellwerkGUID25.Name = "groupBoxStellwerkGUID25";
         this.groupBoxStellwerkGUID25.Size = new System.Drawing.Size(528, 49);
         this.groupBoxStellwerkGUID25.TabIndex = 24;
         this.groupBoxStellwerkGUID25.TabStop = false;
         this.groupBoxStellwerkGUID25.Text = "ESTW25 Stellwerks-ID 12345678-1234-1234-1234-123456789ABC (optional)";
         // 
         // buttonCopyOwnESTW25
         // 
         this.buttonCopyOwnESTW25.Location = new System.Drawing.Point(368, 16);
         this.buttonCopyOwnESTW25.Name = "buttonCopyOwnESTW25";
         this.buttonCopyOwnESTW25.Size = new System.Drawing.Size(143, 23);
         this.buttonCopyOwnESTW25.TabIndex = 1;
         this.buttonCopyOwnESTW25.Text = "Aus Metadaten kopieren";
         this.buttonCopyOwnESTW25.UseVisualStyleBackColor = true;
         this.buttonCopyOwnESTW25.Click += new System.EventHandler(this.buttonCopyOwnESTW25_Click);
         // 
         // textBoxStellwerkGUID25
         // 
         this.textBoxStellwerkGUID25.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
         this.errorProvider.SetError(this.textBoxStellwerkGUID25, "Mindestens eine Stellwerks-ID muss definiert sein");
         this.textBoxStellwerkGUID25.Location = new System.Drawing.Point(6, 19);
         this.textBoxStellwerkGUID25.Name = "textBoxStellwerkGUID25";
         this.textBoxStellwerkGUID25.Size = new System.Drawing.Size(332, 20);
         this.textBoxStellwerkGUID25.TabIndex = 0;
         this.textBoxStellwerkGUID25.TextChanged += new System.EventHandler(this.textBoxStellwerkGUID25_TextChanged);
         // 
         // groupBoxStellwerkGUID26
         // 
         this.groupBoxStellwerkGUID26.Controls.Add(this.buttonCopyOwnESTW26);
         this.groupBoxStellwerkGUID26.Controls.Add(this.textBoxStellwerkGUID26);
         this.groupBoxStellwerkGUID26.Location = new System.Drawing.Point(3, 1378);
         this.groupBoxStellwerkGUID26.Name = "groupBoxStellwerkGUID26";
         this.groupBoxStellwerkGUID26.Size = new System.Drawing.Size(528, 49);
         this.groupBoxStellwerkGUID26.TabIndex = 24;
         this.groupBoxStellwerkGUID26.TabStop = false;
         this.groupBoxStellwerkGUID26.Text = "ESTW26 Stellwerks-ID 12345678-1234-1234-1234-123456789ABC (optional)";
         // 
         // buttonCopyOwnESTW26
         // 
         this.buttonCopyOwnESTW26.Location = new System.Drawing.Point(368, 16);
         this.buttonCopyOwnESTW26.Name = "buttonCopyOwnESTW26";
         this.buttonCopyOwnESTW26.Size = new System.Drawing.Size(143, 23);
         this.buttonCopyOwnESTW26.TabIndex = 1;
         this.buttonCopyOwnESTW26.Text = "Aus Metadaten kopieren";
         this.buttonCopyOwnESTW26.UseVisualStyleBackColor = true;
         this.buttonCopyOwnESTW26.Click += new System.EventHandler(this.buttonCopyOwnESTW26_Click);
         // 
         // textBoxStellwerkGUID26
         // 
         this.textBoxStellwerkGUID26.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
         this.errorProvider.SetError(this.textBoxStellwerkGUID26, "Mindestens eine Stellwerks-ID muss definiert sein");
         this.textBoxStellwerkGUID26.Location = new System.Drawing.Point(6, 19);
         this.textBoxStellwerkGUID26.Name = "textBoxStellwerkGUID26";
         this.textBoxStellwerkGUID26.Size = new System.Drawing.Size(332, 20);
         this.textBoxStellwerkGUID26.TabIndex = 0;
         this.textBoxStellwerkGUID26.TextChanged += new System.EventHandler(this.textBoxStellwerkGUID26_TextChanged);
         // 
         // groupBoxStellwerkGUID27
         // 
         this.groupBoxStellwerkGUID27.Controls.Add(this.buttonCopyOwnESTW27);
         this.groupBoxStellwerkGUID27.Controls.Add(this.textBoxStellwerkGUID27);
         this.groupBoxStellwerkGUID27.Location = new System.Drawing.Point(3, 1433);
         this.groupBoxStellwerkGUID27.Name = "groupBoxStellwerkGUID27";
         this.groupBoxStellwerkGUID27.Size = new System.Drawing.Size(528, 49);
         this.groupBoxStellwerkGUID27.TabIndex = 24;
         this.groupBoxStellwerkGUID27.TabStop = false;
         this.groupBoxStellwerkGUID27.Text = "ESTW27 Stellwerks-ID 12345678-1234-1234-1234-123456789ABC (optional)";
         // 
         // buttonCopyOwnESTW27
         // 
         this.buttonCopyOwnESTW27.Location = new System.Drawing.Point(368, 16);
         this.buttonCopyOwnESTW27.Name = "buttonCopyOwnESTW27";
         this.buttonCopyOwnESTW27.Size = new System.Drawing.Size(143, 23);
         this.buttonCopyOwnESTW27.TabIndex = 1;
         this.buttonCopyOwnESTW27.Text = "Aus Metadaten kopieren";
         this.buttonCopyOwnESTW27.UseVisualStyleBackColor = true;
         this.buttonCopyOwnESTW27.Click += new System.EventHandler(this.buttonCopyOwnESTW27_Click);
         // 
         // textBoxStellwerkGUID27
         // 
         this.textBoxStellwerkGUID27.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
         this.errorProvider.SetError(this.textBoxStellwerkGUID27, "Mindestens eine Stellwerks-ID muss definiert sein");
         this.textBoxStellwerkGUID27.Location = new System.Drawing.Point(6, 19);
         this.textBoxStellwerkGUID27.Name = "textBoxStellwerkGUID27";
         this.textBoxStellwerkGUID27.Size = new System.Drawing.Size(332, 20);
         this.textBoxStellwerkGUID27.TabIndex = 0;
         this.textBoxStellwerkGUID27.TextChanged += new System.EventHandler(this.textBoxStellwerkGUID27_TextChanged);
         // 
         // groupBoxStellwerkGUID28
         // 
         this.groupBoxStellwerkGUID28.Controls.Add(this.buttonCopyOwnESTW28);
         this.groupBoxStellwerkGUID28.Controls.Add(this.textBoxStellwerkGUID28);
         this.groupBoxStellwerkGUID28.Location = new System.Drawing.Point(3, 1488);
         this.groupBoxStellwerkGUID28.Name = "groupBoxStellwerkGUID28";
         this.groupBoxStellwerkGUID28.Size = new System.Drawing.Size(528, 49);
         this.groupBoxStellwerkGUID28.TabIndex = 24;
         this.groupBoxStellwerkGUID28.TabStop = false;
         this.groupBoxStellwerkGUID28.Text = "ESTW28 Stellwerks-ID 12345678-1234-1234-1234-123456789ABC (optional)";
         // 
         // buttonCopyOwnESTW28
         // 
         this.buttonCopyOwnESTW28.Location = new System.Drawing.Point(368, 16);
         this.buttonCopyOwnESTW28.Name = "buttonCopyOwnESTW28";
         this.buttonCopyOwnESTW28.Size = new System.Drawing.Size(143, 23);
         this.buttonCopyOwnESTW28.TabIndex = 1;
         this.buttonCopyOwnESTW28.Text = "Aus Metadaten kopieren";
         this.buttonCopyOwnESTW28.UseVisualStyleBackColor = true;
         this.buttonCopyOwnESTW28.Click += new System.EventHandler(this.buttonCopyOwnESTW28_Click);
         // 
         // textBoxStellwerkGUID28
         // 
         this.textBoxStellwerkGUID28.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
         this.errorProvider.SetError(this.textBoxStellwerkGUID28, "Mindestens eine Stellwerks-ID muss definiert sein");
         this.textBoxStellwerkGUID28.Location = new System.Drawing.Point(6, 19);
         this.textBoxStellwerkGUID28.Name = "textBoxStellwerkGUID28";
         this.textBoxStellwerkGUID28.Size = new System.Drawing.Size(332, 20);
         this.textBoxStellwerkGUID28.TabIndex = 0;
         this.textBoxStellwerkGUID28.TextChanged += new System.EventHandler(this.textBoxStellwerkGUID28_TextChanged);
         // 
         // groupBoxStellwerkGUID29
         // 
         this.groupBoxStellwerkGUID29.Controls.Add(this.buttonCopyOwnESTW29);
         this.groupBoxStellwerkGUID29.Controls.Add(this.textBoxStellwerkGUID29);
         this.groupBoxStellwerkGUID29.Location = new System.Drawing.Point(3, 1543);
         this.groupBoxStellwerkGUID29.Name = "groupBoxStellwerkGUID29";
         this.groupBoxStellwerkGUID29.Size = new System.Drawing.Size(528, 49);
         this.groupBoxStellwerkGUID29.TabIndex = 24;
         this.groupBoxStellwerkGUID29.TabStop = false;
         this.groupBoxStellwerkGUID29.Text = "ESTW29 Stellwerks-ID 12345678-1234-1234-1234-123456789ABC (optional)";
         // 
         // buttonCopyOwnESTW29
         // 
         this.buttonCopyOwnESTW29.Location = new System.Drawing.Point(368, 16);
         this.buttonCopyOwnESTW29.Name = "buttonCopyOwnESTW29";
         this.buttonCopyOwnESTW29.Size = new System.Drawing.Size(143, 23);
         this.buttonCopyOwnESTW29.TabIndex = 1;
         this.buttonCopyOwnESTW29.Text = "Aus Metadaten kopieren";
         this.buttonCopyOwnESTW29.UseVisualStyleBackColor = true;
         this.buttonCopyOwnESTW29.Click += new System.EventHandler(this.buttonCopyOwnESTW29_Click);
         // 
         // textBoxStellwerkGUID29
         // 
         this.textBoxStellwerkGUID29.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
         this.errorProvider.SetError(this.textBoxStellwerkGUID29, "Mindestens eine Stellwerks-ID muss definiert sein");
         this.textBoxStellwerkGUID29.Location = new System.Drawing.Point(6, 19);
         this.textBoxStellwerkGUID29.Name = "textBoxStellwerkGUID29";
         this.textBoxStellwerkGUID29.Size = new System.Drawing.Size(332, 20);
         this.textBoxStellwerkGUID29.TabIndex = 0;
         this.textBoxStellwerkGUID29.TextChanged += new System.EventHandler(this.textBoxStellwerkGUID29_TextChanged);
         // 
         // groupBoxStellwerkGUID30
         // 
         this.groupBoxStellwerkGUID30.Controls.Add(this.buttonCopyOwnESTW30);
         this.groupBoxStellwerkGUID30.Controls.Add(this.textBoxStellwerkGUID30);
         this.groupBoxStellwerkGUID30.Location = new System.Drawing.Point(3, 1598);
         this.groupBoxStellwerkGUID30.Name = "groupBoxStellwerkGUID30";
         this.groupBoxStellwerkGUID30.Size = new System.Drawing.Size(528, 49);
         this.groupBoxStellwerkGUID30.TabIndex = 24;
         this.groupBoxStellwerkGUID30.TabStop = false;
         this.groupBoxStellwerkGUID30.Text = "ESTW30 Stellwerks-ID 12345678-1234-1234-1234-123456789ABC (optional)";
         // 
         // buttonCopyOwnESTW30
         // 
         this.buttonCopyOwnESTW30.Location = new System.Drawing.Point(368, 16);
         this.buttonCopyOwnESTW30.Name = "buttonCopyOwnESTW30";
         this.buttonCopyOwnESTW30.Size = new System.Drawing.Size(143, 23);
         this.buttonCopyOwnESTW30.TabIndex = 1;
         this.buttonCopyOwnESTW30.Text = "Aus Metadaten kopieren";
         this.buttonCopyOwnESTW30.UseVisualStyleBackColor = true;
         this.buttonCopyOwnESTW30.Click += new System.EventHandler(this.buttonCopyOwnESTW30_Click);
         // 
         // textBoxStellwerkGUID30
         // 
         this.textBoxStellwerkGUID30.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
         this.errorProvider.SetError(this.textBoxStellwerkGUID30, "Mindestens eine Stellwerks-ID muss definiert sein");
         this.textBoxStellwerkGUID30.Location = new System.Drawing.Point(6, 19);
         this.textBoxStellwerkGUID30.Name = "textBoxStellwerkGUID30";
         this.textBoxStellwerkGUID30.Size = new System.Drawing.Size(332, 20);
         this.textBoxStellwerkGUID30.TabIndex = 0;
         this.textBoxStellwerkGUID30.TextChanged += new System.EventHandler(this.textBoxStellwerkGUID30_TextChanged);
         // 
         // groupBoxStellwerkGUID31
         // 
         this.groupBoxStellwerkGUID31.Controls.Add(this.buttonCopyOwnESTW31);
         this.groupBoxStellwerkGUID31.Controls.Add(this.textBoxStellwerkGUID31);
         this.groupBoxStellwerkGUID31.Location = new System.Drawing.Point(3, 1653);
         this.groupBoxStellwerkGUID31.Name = "groupBoxStellwerkGUID31";
         this.groupBoxStellwerkGUID31.Size = new System.Drawing.Size(528, 49);
         this.groupBoxStellwerkGUID31.TabIndex = 24;
         this.groupBoxStellwerkGUID31.TabStop = false;
         this.groupBoxStellwerkGUID31.Text = "ESTW31 Stellwerks-ID 12345678-1234-1234-1234-123456789ABC (optional)";
         // 
         // buttonCopyOwnESTW31
         // 
         this.buttonCopyOwnESTW31.Location = new System.Drawing.Point(368, 16);
         this.buttonCopyOwnESTW31.Name = "buttonCopyOwnESTW31";
         this.buttonCopyOwnESTW31.Size = new System.Drawing.Size(143, 23);
         this.buttonCopyOwnESTW31.TabIndex = 1;
         this.buttonCopyOwnESTW31.Text = "Aus Metadaten kopieren";
         this.buttonCopyOwnESTW31.UseVisualStyleBackColor = true;
         this.buttonCopyOwnESTW31.Click += new System.EventHandler(this.buttonCopyOwnESTW31_Click);
         // 
         // textBoxStellwerkGUID31
         // 
         this.textBoxStellwerkGUID31.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
         this.errorProvider.SetError(this.textBoxStellwerkGUID31, "Mindestens eine Stellwerks-ID muss definiert sein");
         this.textBoxStellwerkGUID31.Location = new System.Drawing.Point(6, 19);
         this.textBoxStellwerkGUID31.Name = "textBoxStellwerkGUID31";
         this.textBoxStellwerkGUID31.Size = new System.Drawing.Size(332, 20);
         this.textBoxStellwerkGUID31.TabIndex = 0;
         this.textBoxStellwerkGUID31.TextChanged += new System.EventHandler(this.textBoxStellwerkGUID31_TextChanged);
         // 
         // groupBoxStellwerkGUID32
         // 
         this.groupBoxStellwerkGUID32.Controls.Add(this.buttonCopyOwnESTW32);
         this.groupBoxStellwerkGUID32.Controls.Add(this.textBoxStellwerkGUID32);
         this.groupBoxStellwerkGUID32.Location = new System.Drawing.Point(3, 1708);
         this.groupBoxStellwerkGUID32.Name = "groupBoxStellwerkGUID32";
         this.groupBoxStellwerkGUID32.Size = new System.Drawing.Size(528, 49);
         this.groupBoxStellwerkGUID32.TabIndex = 24;
         this.groupBoxStellwerkGUID32.TabStop = false;
         this.groupBoxStellwerkGUID32.Text = "ESTW32 Stellwerks-ID 12345678-1234-1234-1234-123456789ABC (optional)";
         // 
         // buttonCopyOwnESTW32
         // 
         this.buttonCopyOwnESTW32.Location = new System.Drawing.Point(368, 16);
         this.buttonCopyOwnESTW32.Name = "buttonCopyOwnESTW32";
         this.buttonCopyOwnESTW32.Size = new System.Drawing.Size(143, 23);
         this.buttonCopyOwnESTW32.TabIndex = 1;
         this.buttonCopyOwnESTW32.Text = "Aus Metadaten kopieren";
         this.buttonCopyOwnESTW32.UseVisualStyleBackColor = true;
         this.buttonCopyOwnESTW32.Click += new System.EventHandler(this.buttonCopyOwnESTW32_Click);
         // 
         // textBoxStellwerkGUID32
         // 
         this.textBoxStellwerkGUID32.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
         this.errorProvider.SetError(this.textBoxStellwerkGUID32, "Mindestens eine Stellwerks-ID muss definiert sein");
         this.textBoxStellwerkGUID32.Location = new System.Drawing.Point(6, 19);
         this.textBoxStellwerkGUID32.Name = "textBoxStellwerkGUID32";
         this.textBoxStellwerkGUID32.Size = new System.Drawing.Size(332, 20);
         this.textBoxStellwerkGUID32.TabIndex = 0;
         this.textBoxStellwerkGUID32.TextChanged += new System.EventHandler(this.textBoxStellwerkGUID32_TextChanged);
         // 
         // groupBoxStellwerkGUID33
         // 
         this.groupBoxStellwerkGUID33.Controls.Add(this.buttonCopyOwnESTW33);
         this.groupBoxStellwerkGUID33.Controls.Add(this.textBoxStellwerkGUID33);
         this.groupBoxStellwerkGUID33.Location = new System.Drawing.Point(3, 1763);
         this.groupBoxStellwerkGUID33.Name = "groupBoxStellwerkGUID33";
         this.groupBoxStellwerkGUID33.Size = new System.Drawing.Size(528, 49);
         this.groupBoxStellwerkGUID33.TabIndex = 24;
         this.groupBoxStellwerkGUID33.TabStop = false;
         this.groupBoxStellwerkGUID33.Text = "ESTW33 Stellwerks-ID 12345678-1234-1234-1234-123456789ABC (optional)";
         // 
         // buttonCopyOwnESTW33
         // 
         this.buttonCopyOwnESTW33.Location = new System.Drawing.Point(368, 16);
         this.buttonCopyOwnESTW33.Name = "buttonCopyOwnESTW33";
         this.buttonCopyOwnESTW33.Size = new System.Drawing.Size(143, 23);
         this.buttonCopyOwnESTW33.TabIndex = 1;
         this.buttonCopyOwnESTW33.Text = "Aus Metadaten kopieren";
         this.buttonCopyOwnESTW33.UseVisualStyleBackColor = true;
         this.buttonCopyOwnESTW33.Click += new System.EventHandler(this.buttonCopyOwnESTW33_Click);
         // 
         // textBoxStellwerkGUID33
         // 
         this.textBoxStellwerkGUID33.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
         this.errorProvider.SetError(this.textBoxStellwerkGUID33, "Mindestens eine Stellwerks-ID muss definiert sein");
         this.textBoxStellwerkGUID33.Location = new System.Drawing.Point(6, 19);
         this.textBoxStellwerkGUID33.Name = "textBoxStellwerkGUID33";
         this.textBoxStellwerkGUID33.Size = new System.Drawing.Size(332, 20);
         this.textBoxStellwerkGUID33.TabIndex = 0;
         this.textBoxStellwerkGUID33.TextChanged += new System.EventHandler(this.textBoxStellwerkGUID33_TextChanged);
         // 
         // groupBoxStellwerkGUID34
         // 
         this.groupBoxStellwerkGUID34.Controls.Add(this.buttonCopyOwnESTW34);
         this.groupBoxStellwerkGUID34.Controls.Add(this.textBoxStellwerkGUID34);
         this.groupBoxStellwerkGUID34.Location = new System.Drawing.Point(3, 1818);
         this.groupBoxStellwerkGUID34.Name = "groupBoxStellwerkGUID34";
         this.groupBoxStellwerkGUID34.Size = new System.Drawing.Size(528, 49);
         this.groupBoxStellwerkGUID34.TabIndex = 24;
         this.groupBoxStellwerkGUID34.TabStop = false;
         this.groupBoxStellwerkGUID34.Text = "ESTW34 Stellwerks-ID 12345678-1234-1234-1234-123456789ABC (optional)";
         // 
         // buttonCopyOwnESTW34
         // 
         this.buttonCopyOwnESTW34.Location = new System.Drawing.Point(368, 16);
         this.buttonCopyOwnESTW34.Name = "buttonCopyOwnESTW34";
         this.buttonCopyOwnESTW34.Size = new System.Drawing.Size(143, 23);
         this.buttonCopyOwnESTW34.TabIndex = 1;
         this.buttonCopyOwnESTW34.Text = "Aus Metadaten kopieren";
         this.buttonCopyOwnESTW34.UseVisualStyleBackColor = true;
         this.buttonCopyOwnESTW34.Click += new System.EventHandler(this.buttonCopyOwnESTW34_Click);
         // 
         // textBoxStellwerkGUID34
         // 
         this.textBoxStellwerkGUID34.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
         this.errorProvider.SetError(this.textBoxStellwerkGUID34, "Mindestens eine Stellwerks-ID muss definiert sein");
         this.textBoxStellwerkGUID34.Location = new System.Drawing.Point(6, 19);
         this.textBoxStellwerkGUID34.Name = "textBoxStellwerkGUID34";
         this.textBoxStellwerkGUID34.Size = new System.Drawing.Size(332, 20);
         this.textBoxStellwerkGUID34.TabIndex = 0;
         this.textBoxStellwerkGUID34.TextChanged += new System.EventHandler(this.textBoxStellwerkGUID34_TextChanged);
         // 
         // groupBoxStellwerkGUID35
         // 
         this.groupBoxStellwerkGUID35.Controls.Add(this.buttonCopyOwnESTW35);
         this.groupBoxStellwerkGUID35.Controls.Add(this.textBoxStellwerkGUID35);
         this.groupBoxStellwerkGUID35.Location = new System.Drawing.Point(3, 1873);
         this.groupBoxStellwerkGUID35.Name = "groupBoxStellwerkGUID35";
         this.groupBoxStellwerkGUID35.Size = new System.Drawing.Size(528, 49);
         this.groupBoxStellwerkGUID35.TabIndex = 24;
         this.groupBoxStellwerkGUID35.TabStop = false;
         this.groupBoxStellwerkGUID35.Text = "ESTW35 Stellwerks-ID 12345678-1234-1234-1234-123456789ABC (optional)";
         // 
         // buttonCopyOwnESTW35
         // 
         this.buttonCopyOwnESTW35.Location = new System.Drawing.Point(368, 16);
         this.buttonCopyOwnESTW35.Name = "buttonCopyOwnESTW35";
         this.buttonCopyOwnESTW35.Size = new System.Drawing.Size(143, 23);
         this.buttonCopyOwnESTW35.TabIndex = 1;
         this.buttonCopyOwnESTW35.Text = "Aus Metadaten kopieren";
         this.buttonCopyOwnESTW35.UseVisualStyleBackColor = true;
         this.buttonCopyOwnESTW35.Click += new System.EventHandler(this.buttonCopyOwnESTW35_Click);
         // 
         // textBoxStellwerkGUID35
         // 
         this.textBoxStellwerkGUID35.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
         this.errorProvider.SetError(this.textBoxStellwerkGUID35, "Mindestens eine Stellwerks-ID muss definiert sein");
         this.textBoxStellwerkGUID35.Location = new System.Drawing.Point(6, 19);
         this.textBoxStellwerkGUID35.Name = "textBoxStellwerkGUID35";
         this.textBoxStellwerkGUID35.Size = new System.Drawing.Size(332, 20);
         this.textBoxStellwerkGUID35.TabIndex = 0;
         this.textBoxStellwerkGUID35.TextChanged += new System.EventHandler(this.textBoxStellwerkGUID35_TextChanged);
         // 
         // groupBoxStellwerkGUID36
         // 
         this.groupBoxStellwerkGUID36.Controls.Add(this.buttonCopyOwnESTW36);
         this.groupBoxStellwerkGUID36.Controls.Add(this.textBoxStellwerkGUID36);
         this.groupBoxStellwerkGUID36.Location = new System.Drawing.Point(3, 1928);
         this.groupBoxStellwerkGUID36.Name = "groupBoxStellwerkGUID36";
         this.groupBoxStellwerkGUID36.Size = new System.Drawing.Size(528, 49);
         this.groupBoxStellwerkGUID36.TabIndex = 24;
         this.groupBoxStellwerkGUID36.TabStop = false;
         this.groupBoxStellwerkGUID36.Text = "ESTW36 Stellwerks-ID 12345678-1234-1234-1234-123456789ABC (optional)";
         // 
         // buttonCopyOwnESTW36
         // 
         this.buttonCopyOwnESTW36.Location = new System.Drawing.Point(368, 16);
         this.buttonCopyOwnESTW36.Name = "buttonCopyOwnESTW36";
         this.buttonCopyOwnESTW36.Size = new System.Drawing.Size(143, 23);
         this.buttonCopyOwnESTW36.TabIndex = 1;
         this.buttonCopyOwnESTW36.Text = "Aus Metadaten kopieren";
         this.buttonCopyOwnESTW36.UseVisualStyleBackColor = true;
         this.buttonCopyOwnESTW36.Click += new System.EventHandler(this.buttonCopyOwnESTW36_Click);
         // 
         // textBoxStellwerkGUID36
         // 
         this.textBoxStellwerkGUID36.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
         this.errorProvider.SetError(this.textBoxStellwerkGUID36, "Mindestens eine Stellwerks-ID muss definiert sein");
         this.textBoxStellwerkGUID36.Location = new System.Drawing.Point(6, 19);
         this.textBoxStellwerkGUID36.Name = "textBoxStellwerkGUID36";
         this.textBoxStellwerkGUID36.Size = new System.Drawing.Size(332, 20);
         this.textBoxStellwerkGUID36.TabIndex = 0;
         this.textBoxStellwerkGUID36.TextChanged += new System.EventHandler(this.textBoxStellwerkGUID36_TextChanged);
         // 
         // groupBoxStellwerkGUID37
         // 
         this.groupBoxStellwerkGUID37.Controls.Add(this.buttonCopyOwnESTW37);
         this.groupBoxStellwerkGUID37.Controls.Add(this.textBoxStellwerkGUID37);
         this.groupBoxStellwerkGUID37.Location = new System.Drawing.Point(3, 1983);
         this.groupBoxStellwerkGUID37.Name = "groupBoxStellwerkGUID37";
         this.groupBoxStellwerkGUID37.Size = new System.Drawing.Size(528, 49);
         this.groupBoxStellwerkGUID37.TabIndex = 24;
         this.groupBoxStellwerkGUID37.TabStop = false;
         this.groupBoxStellwerkGUID37.Text = "ESTW37 Stellwerks-ID 12345678-1234-1234-1234-123456789ABC (optional)";
         // 
         // buttonCopyOwnESTW37
         // 
         this.buttonCopyOwnESTW37.Location = new System.Drawing.Point(368, 16);
         this.buttonCopyOwnESTW37.Name = "buttonCopyOwnESTW37";
         this.buttonCopyOwnESTW37.Size = new System.Drawing.Size(143, 23);
         this.buttonCopyOwnESTW37.TabIndex = 1;
         this.buttonCopyOwnESTW37.Text = "Aus Metadaten kopieren";
         this.buttonCopyOwnESTW37.UseVisualStyleBackColor = true;
         this.buttonCopyOwnESTW37.Click += new System.EventHandler(this.buttonCopyOwnESTW37_Click);
         // 
         // textBoxStellwerkGUID37
         // 
         this.textBoxStellwerkGUID37.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
         this.errorProvider.SetError(this.textBoxStellwerkGUID37, "Mindestens eine Stellwerks-ID muss definiert sein");
         this.textBoxStellwerkGUID37.Location = new System.Drawing.Point(6, 19);
         this.textBoxStellwerkGUID37.Name = "textBoxStellwerkGUID37";
         this.textBoxStellwerkGUID37.Size = new System.Drawing.Size(332, 20);
         this.textBoxStellwerkGUID37.TabIndex = 0;
         this.textBoxStellwerkGUID37.TextChanged += new System.EventHandler(this.textBoxStellwerkGUID37_TextChanged);
         // 
         // groupBoxStellwerkGUID38
         // 
         this.groupBoxStellwerkGUID38.Controls.Add(this.buttonCopyOwnESTW38);
         this.groupBoxStellwerkGUID38.Controls.Add(this.textBoxStellwerkGUID38);
         this.groupBoxStellwerkGUID38.Location = new System.Drawing.Point(3, 2038);
         this.groupBoxStellwerkGUID38.Name = "groupBoxStellwerkGUID38";
         this.groupBoxStellwerkGUID38.Size = new System.Drawing.Size(528, 49);
         this.groupBoxStellwerkGUID38.TabIndex = 24;
         this.groupBoxStellwerkGUID38.TabStop = false;
         this.groupBoxStellwerkGUID38.Text = "ESTW38 Stellwerks-ID 12345678-1234-1234-1234-123456789ABC (optional)";
         // 
         // buttonCopyOwnESTW38
         // 
         this.buttonCopyOwnESTW38.Location = new System.Drawing.Point(368, 16);
         this.buttonCopyOwnESTW38.Name = "buttonCopyOwnESTW38";
         this.buttonCopyOwnESTW38.Size = new System.Drawing.Size(143, 23);
         this.buttonCopyOwnESTW38.TabIndex = 1;
         this.buttonCopyOwnESTW38.Text = "Aus Metadaten kopieren";
         this.buttonCopyOwnESTW38.UseVisualStyleBackColor = true;
         this.buttonCopyOwnESTW38.Click += new System.EventHandler(this.buttonCopyOwnESTW38_Click);
         // 
         // textBoxStellwerkGUID38
         // 
         this.textBoxStellwerkGUID38.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
         this.errorProvider.SetError(this.textBoxStellwerkGUID38, "Mindestens eine Stellwerks-ID muss definiert sein");
         this.textBoxStellwerkGUID38.Location = new System.Drawing.Point(6, 19);
         this.textBoxStellwerkGUID38.Name = "textBoxStellwerkGUID38";
         this.textBoxStellwerkGUID38.Size = new System.Drawing.Size(332, 20);
         this.textBoxStellwerkGUID38.TabIndex = 0;
         this.textBoxStellwerkGUID38.TextChanged += new System.EventHandler(this.textBoxStellwerkGUID38_TextChanged);
         // 
         // groupBoxStellwerkGUID39
         // 
         this.groupBoxStellwerkGUID39.Controls.Add(this.buttonCopyOwnESTW39);
         this.groupBoxStellwerkGUID39.Controls.Add(this.textBoxStellwerkGUID39);
         this.groupBoxStellwerkGUID39.Location = new System.Drawing.Point(3, 2093);
         this.groupBoxStellwerkGUID39.Name = "groupBoxStellwerkGUID39";
         this.groupBoxStellwerkGUID39.Size = new System.Drawing.Size(528, 49);
         this.groupBoxStellwerkGUID39.TabIndex = 24;
         this.groupBoxStellwerkGUID39.TabStop = false;
         this.groupBoxStellwerkGUID39.Text = "ESTW39 Stellwerks-ID 12345678-1234-1234-1234-123456789ABC (optional)";
         // 
         // buttonCopyOwnESTW39
         // 
         this.buttonCopyOwnESTW39.Location = new System.Drawing.Point(368, 16);
         this.buttonCopyOwnESTW39.Name = "buttonCopyOwnESTW39";
         this.buttonCopyOwnESTW39.Size = new System.Drawing.Size(143, 23);
         this.buttonCopyOwnESTW39.TabIndex = 1;
         this.buttonCopyOwnESTW39.Text = "Aus Metadaten kopieren";
         this.buttonCopyOwnESTW39.UseVisualStyleBackColor = true;
         this.buttonCopyOwnESTW39.Click += new System.EventHandler(this.buttonCopyOwnESTW39_Click);
         // 
         // textBoxStellwerkGUID39
         // 
         this.textBoxStellwerkGUID39.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
         this.errorProvider.SetError(this.textBoxStellwerkGUID39, "Mindestens eine Stellwerks-ID muss definiert sein");
         this.textBoxStellwerkGUID39.Location = new System.Drawing.Point(6, 19);
         this.textBoxStellwerkGUID39.Name = "textBoxStellwerkGUID39";
         this.textBoxStellwerkGUID39.Size = new System.Drawing.Size(332, 20);
         this.textBoxStellwerkGUID39.TabIndex = 0;
         this.textBoxStellwerkGUID39.TextChanged += new System.EventHandler(this.textBoxStellwerkGUID39_TextChanged);
         // 
         // groupBoxStellwerkGUID40
         // 
         this.groupBoxStellwerkGUID40.Controls.Add(this.buttonCopyOwnESTW40);
         this.groupBoxStellwerkGUID40.Controls.Add(this.textBoxStellwerkGUID40);
         this.groupBoxStellwerkGUID40.Location = new System.Drawing.Point(3, 2148);
         this.groupBoxStellwerkGUID40.Name = "groupBoxStellwerkGUID40";
         this.groupBoxStellwerkGUID40.Size = new System.Drawing.Size(528, 49);
         this.groupBoxStellwerkGUID40.TabIndex = 24;
         this.groupBoxStellwerkGUID40.TabStop = false;
         this.groupBoxStellwerkGUID40.Text = "ESTW40 Stellwerks-ID 12345678-1234-1234-1234-123456789ABC (optional)";
         // 
         // buttonCopyOwnESTW40
         // 
         this.buttonCopyOwnESTW40.Location = new System.Drawing.Point(368, 16);
         this.buttonCopyOwnESTW40.Name = "buttonCopyOwnESTW40";
         this.buttonCopyOwnESTW40.Size = new System.Drawing.Size(143, 23);
         this.buttonCopyOwnESTW40.TabIndex = 1;
         this.buttonCopyOwnESTW40.Text = "Aus Metadaten kopieren";
         this.buttonCopyOwnESTW40.UseVisualStyleBackColor = true;
         this.buttonCopyOwnESTW40.Click += new System.EventHandler(this.buttonCopyOwnESTW40_Click);
         // 
         // textBoxStellwerkGUID40
         // 
         this.textBoxStellwerkGUID40.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
         this.errorProvider.SetError(this.textBoxStellwerkGUID40, "Mindestens eine Stellwerks-ID muss definiert sein");
         this.textBoxStellwerkGUID40.Location = new System.Drawing.Point(6, 19);
         this.textBoxStellwerkGUID40.Name = "textBoxStellwerkGUID40";
         this.textBoxStellwerkGUID40.Size = new System.Drawing.Size(332, 20);
         this.textBoxStellwerkGUID40.TabIndex = 0;
         this.textBoxStellwerkGUID40.TextChanged += new System.EventHandler(this.textBoxStellwerkGUID40_TextChanged);
         // 
         // groupBoxStellwerkGUID41
         // 
         this.groupBoxStellwerkGUID41.Controls.Add(this.buttonCopyOwnESTW41);
         this.groupBoxStellwerkGUID41.Controls.Add(this.textBoxStellwerkGUID41);
         this.groupBoxStellwerkGUID41.Location = new System.Drawing.Point(3, 2203);
         this.groupBoxStellwerkGUID41.Name = "groupBoxStellwerkGUID41";
         this.groupBoxStellwerkGUID41.Size = new System.Drawing.Size(528, 49);
         this.groupBoxStellwerkGUID41.TabIndex = 24;
         this.groupBoxStellwerkGUID41.TabStop = false;
         this.groupBoxStellwerkGUID41.Text = "ESTW41 Stellwerks-ID 12345678-1234-1234-1234-123456789ABC (optional)";
         // 
         // buttonCopyOwnESTW41
         // 
         this.buttonCopyOwnESTW41.Location = new System.Drawing.Point(368, 16);
         this.buttonCopyOwnESTW41.Name = "buttonCopyOwnESTW41";
         this.buttonCopyOwnESTW41.Size = new System.Drawing.Size(143, 23);
         this.buttonCopyOwnESTW41.TabIndex = 1;
         this.buttonCopyOwnESTW41.Text = "Aus Metadaten kopieren";
         this.buttonCopyOwnESTW41.UseVisualStyleBackColor = true;
         this.buttonCopyOwnESTW41.Click += new System.EventHandler(this.buttonCopyOwnESTW41_Click);
         // 
         // textBoxStellwerkGUID41
         // 
         this.textBoxStellwerkGUID41.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
         this.errorProvider.SetError(this.textBoxStellwerkGUID41, "Mindestens eine Stellwerks-ID muss definiert sein");
         this.textBoxStellwerkGUID41.Location = new System.Drawing.Point(6, 19);
         this.textBoxStellwerkGUID41.Name = "textBoxStellwerkGUID41";
         this.textBoxStellwerkGUID41.Size = new System.Drawing.Size(332, 20);
         this.textBoxStellwerkGUID41.TabIndex = 0;
         this.textBoxStellwerkGUID41.TextChanged += new System.EventHandler(this.textBoxStellwerkGUID41_TextChanged);
         // 
         // groupBoxStellwerkGUID42
         // 
         this.groupBoxStellwerkGUID42.Controls.Add(this.buttonCopyOwnESTW42);
         this.groupBoxStellwerkGUID42.Controls.Add(this.textBoxStellwerkGUID42);
         this.groupBoxStellwerkGUID42.Location = new System.Drawing.Point(3, 2258);
         this.groupBoxStellwerkGUID42.Name = "groupBoxStellwerkGUID42";
         this.groupBoxStellwerkGUID42.Size = new System.Drawing.Size(528, 49);
         this.groupBoxStellwerkGUID42.TabIndex = 24;
         this.groupBoxStellwerkGUID42.TabStop = false;
         this.groupBoxStellwerkGUID42.Text = "ESTW42 Stellwerks-ID 12345678-1234-1234-1234-123456789ABC (optional)";
         // 
         // buttonCopyOwnESTW42
         // 
         this.buttonCopyOwnESTW42.Location = new System.Drawing.Point(368, 16);
         this.buttonCopyOwnESTW42.Name = "buttonCopyOwnESTW42";
         this.buttonCopyOwnESTW42.Size = new System.Drawing.Size(143, 23);
         this.buttonCopyOwnESTW42.TabIndex = 1;
         this.buttonCopyOwnESTW42.Text = "Aus Metadaten kopieren";
         this.buttonCopyOwnESTW42.UseVisualStyleBackColor = true;
         this.buttonCopyOwnESTW42.Click += new System.EventHandler(this.buttonCopyOwnESTW42_Click);
         // 
         // textBoxStellwerkGUID42
         // 
         this.textBoxStellwerkGUID42.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
         this.errorProvider.SetError(this.textBoxStellwerkGUID42, "Mindestens eine Stellwerks-ID muss definiert sein");
         this.textBoxStellwerkGUID42.Location = new System.Drawing.Point(6, 19);
         this.textBoxStellwerkGUID42.Name = "textBoxStellwerkGUID42";
         this.textBoxStellwerkGUID42.Size = new System.Drawing.Size(332, 20);
         this.textBoxStellwerkGUID42.TabIndex = 0;
         this.textBoxStellwerkGUID42.TextChanged += new System.EventHandler(this.textBoxStellwerkGUID42_TextChanged);
         // 
         // groupBoxStellwerkGUID43
         // 
         this.groupBoxStellwerkGUID43.Controls.Add(this.buttonCopyOwnESTW43);
         this.groupBoxStellwerkGUID43.Controls.Add(this.textBoxStellwerkGUID43);
         this.groupBoxStellwerkGUID43.Location = new System.Drawing.Point(3, 2313);
         this.groupBoxStellwerkGUID43.Name = "groupBoxStellwerkGUID43";
         this.groupBoxStellwerkGUID43.Size = new System.Drawing.Size(528, 49);
         this.groupBoxStellwerkGUID43.TabIndex = 24;
         this.groupBoxStellwerkGUID43.TabStop = false;
         this.groupBoxStellwerkGUID43.Text = "ESTW43 Stellwerks-ID 12345678-1234-1234-1234-123456789ABC (optional)";
         // 
         // buttonCopyOwnESTW43
         // 
         this.buttonCopyOwnESTW43.Location = new System.Drawing.Point(368, 16);
         this.buttonCopyOwnESTW43.Name = "buttonCopyOwnESTW43";
         this.buttonCopyOwnESTW43.Size = new System.Drawing.Size(143, 23);
         this.buttonCopyOwnESTW43.TabIndex = 1;
         this.buttonCopyOwnESTW43.Text = "Aus Metadaten kopieren";
         this.buttonCopyOwnESTW43.UseVisualStyleBackColor = true;
         this.buttonCopyOwnESTW43.Click += new System.EventHandler(this.buttonCopyOwnESTW43_Click);
         // 
         // textBoxStellwerkGUID43
         // 
         this.textBoxStellwerkGUID43.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
         this.errorProvider.SetError(this.textBoxStellwerkGUID43, "Mindestens eine Stellwerks-ID muss definiert sein");
         this.textBoxStellwerkGUID43.Location = new System.Drawing.Point(6, 19);
         this.textBoxStellwerkGUID43.Name = "textBoxStellwerkGUID43";
         this.textBoxStellwerkGUID43.Size = new System.Drawing.Size(332, 20);
         this.textBoxStellwerkGUID43.TabIndex = 0;
         this.textBoxStellwerkGUID43.TextChanged += new System.EventHandler(this.textBoxStellwerkGUID43_TextChanged);
         // 
         // groupBoxStellwerkGUID44
         // 
         this.groupBoxStellwerkGUID44.Controls.Add(this.buttonCopyOwnESTW44);
         this.groupBoxStellwerkGUID44.Controls.Add(this.textBoxStellwerkGUID44);
         this.groupBoxStellwerkGUID44.Location = new System.Drawing.Point(3, 2368);
         this.groupBoxStellwerkGUID44.Name = "groupBoxStellwerkGUID44";
         this.groupBoxStellwerkGUID44.Size = new System.Drawing.Size(528, 49);
         this.groupBoxStellwerkGUID44.TabIndex = 24;
         this.groupBoxStellwerkGUID44.TabStop = false;
         this.groupBoxStellwerkGUID44.Text = "ESTW44 Stellwerks-ID 12345678-1234-1234-1234-123456789ABC (optional)";
         // 
         // buttonCopyOwnESTW44
         // 
         this.buttonCopyOwnESTW44.Location = new System.Drawing.Point(368, 16);
         this.buttonCopyOwnESTW44.Name = "buttonCopyOwnESTW44";
         this.buttonCopyOwnESTW44.Size = new System.Drawing.Size(143, 23);
         this.buttonCopyOwnESTW44.TabIndex = 1;
         this.buttonCopyOwnESTW44.Text = "Aus Metadaten kopieren";
         this.buttonCopyOwnESTW44.UseVisualStyleBackColor = true;
         this.buttonCopyOwnESTW44.Click += new System.EventHandler(this.buttonCopyOwnESTW44_Click);
         // 
         // textBoxStellwerkGUID44
         // 
         this.textBoxStellwerkGUID44.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
         this.errorProvider.SetError(this.textBoxStellwerkGUID44, "Mindestens eine Stellwerks-ID muss definiert sein");
         this.textBoxStellwerkGUID44.Location = new System.Drawing.Point(6, 19);
         this.textBoxStellwerkGUID44.Name = "textBoxStellwerkGUID44";
         this.textBoxStellwerkGUID44.Size = new System.Drawing.Size(332, 20);
         this.textBoxStellwerkGUID44.TabIndex = 0;
         this.textBoxStellwerkGUID44.TextChanged += new System.EventHandler(this.textBoxStellwerkGUID44_TextChanged);
         // 
         // groupBoxStellwerkGUID45
         // 
         this.groupBoxStellwerkGUID45.Controls.Add(this.buttonCopyOwnESTW45);
         this.groupBoxStellwerkGUID45.Controls.Add(this.textBoxStellwerkGUID45);
         this.groupBoxStellwerkGUID45.Location = new System.Drawing.Point(3, 2423);
         this.groupBoxStellwerkGUID45.Name = "groupBoxStellwerkGUID45";
         this.groupBoxStellwerkGUID45.Size = new System.Drawing.Size(528, 49);
         this.groupBoxStellwerkGUID45.TabIndex = 24;
         this.groupBoxStellwerkGUID45.TabStop = false;
         this.groupBoxStellwerkGUID45.Text = "ESTW45 Stellwerks-ID 12345678-1234-1234-1234-123456789ABC (optional)";
         // 
         // buttonCopyOwnESTW45
         // 
         this.buttonCopyOwnESTW45.Location = new System.Drawing.Point(368, 16);
         this.buttonCopyOwnESTW45.Name = "buttonCopyOwnESTW45";
         this.buttonCopyOwnESTW45.Size = new System.Drawing.Size(143, 23);
         this.buttonCopyOwnESTW45.TabIndex = 1;
         this.buttonCopyOwnESTW45.Text = "Aus Metadaten kopieren";
         this.buttonCopyOwnESTW45.UseVisualStyleBackColor = true;
         this.buttonCopyOwnESTW45.Click += new System.EventHandler(this.buttonCopyOwnESTW45_Click);
         // 
         // textBoxStellwerkGUID45
         // 
         this.textBoxStellwerkGUID45.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
         this.errorProvider.SetError(this.textBoxStellwerkGUID45, "Mindestens eine Stellwerks-ID muss definiert sein");
         this.textBoxStellwerkGUID45.Location = new System.Drawing.Point(6, 19);
         this.textBoxStellwerkGUID45.Name = "textBoxStellwerkGUID45";
         this.textBoxStellwerkGUID45.Size = new System.Drawing.Size(332, 20);
         this.textBoxStellwerkGUID45.TabIndex = 0;
         this.textBoxStellwerkGUID45.TextChanged += new System.EventHandler(this.textBoxStellwerkGUID45_TextChanged);
         // 
         // groupBoxStellwerkGUID46
         // 
         this.groupBoxStellwerkGUID46.Controls.Add(this.buttonCopyOwnESTW46);
         this.groupBoxStellwerkGUID46.Controls.Add(this.textBoxStellwerkGUID46);
         this.groupBoxStellwerkGUID46.Location = new System.Drawing.Point(3, 2478);
         this.groupBoxStellwerkGUID46.Name = "groupBoxStellwerkGUID46";
         this.groupBoxStellwerkGUID46.Size = new System.Drawing.Size(528, 49);
         this.groupBoxStellwerkGUID46.TabIndex = 24;
         this.groupBoxStellwerkGUID46.TabStop = false;
         this.groupBoxStellwerkGUID46.Text = "ESTW46 Stellwerks-ID 12345678-1234-1234-1234-123456789ABC (optional)";
         // 
         // buttonCopyOwnESTW46
         // 
         this.buttonCopyOwnESTW46.Location = new System.Drawing.Point(368, 16);
         this.buttonCopyOwnESTW46.Name = "buttonCopyOwnESTW46";
         this.buttonCopyOwnESTW46.Size = new System.Drawing.Size(143, 23);
         this.buttonCopyOwnESTW46.TabIndex = 1;
         this.buttonCopyOwnESTW46.Text = "Aus Metadaten kopieren";
         this.buttonCopyOwnESTW46.UseVisualStyleBackColor = true;
         this.buttonCopyOwnESTW46.Click += new System.EventHandler(this.buttonCopyOwnESTW46_Click);
         // 
         // textBoxStellwerkGUID46
         // 
         this.textBoxStellwerkGUID46.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
         this.errorProvider.SetError(this.textBoxStellwerkGUID46, "Mindestens eine Stellwerks-ID muss definiert sein");
         this.textBoxStellwerkGUID46.Location = new System.Drawing.Point(6, 19);
         this.textBoxStellwerkGUID46.Name = "textBoxStellwerkGUID46";
         this.textBoxStellwerkGUID46.Size = new System.Drawing.Size(332, 20);
         this.textBoxStellwerkGUID46.TabIndex = 0;
         this.textBoxStellwerkGUID46.TextChanged += new System.EventHandler(this.textBoxStellwerkGUID46_TextChanged);
         // 
         // groupBoxStellwerkGUID47
         // 
         this.groupBoxStellwerkGUID47.Controls.Add(this.buttonCopyOwnESTW47);
         this.groupBoxStellwerkGUID47.Controls.Add(this.textBoxStellwerkGUID47);
         this.groupBoxStellwerkGUID47.Location = new System.Drawing.Point(3, 2533);
         this.groupBoxStellwerkGUID47.Name = "groupBoxStellwerkGUID47";
         this.groupBoxStellwerkGUID47.Size = new System.Drawing.Size(528, 49);
         this.groupBoxStellwerkGUID47.TabIndex = 24;
         this.groupBoxStellwerkGUID47.TabStop = false;
         this.groupBoxStellwerkGUID47.Text = "ESTW47 Stellwerks-ID 12345678-1234-1234-1234-123456789ABC (optional)";
         // 
         // buttonCopyOwnESTW47
         // 
         this.buttonCopyOwnESTW47.Location = new System.Drawing.Point(368, 16);
         this.buttonCopyOwnESTW47.Name = "buttonCopyOwnESTW47";
         this.buttonCopyOwnESTW47.Size = new System.Drawing.Size(143, 23);
         this.buttonCopyOwnESTW47.TabIndex = 1;
         this.buttonCopyOwnESTW47.Text = "Aus Metadaten kopieren";
         this.buttonCopyOwnESTW47.UseVisualStyleBackColor = true;
         this.buttonCopyOwnESTW47.Click += new System.EventHandler(this.buttonCopyOwnESTW47_Click);
         // 
         // textBoxStellwerkGUID47
         // 
         this.textBoxStellwerkGUID47.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
         this.errorProvider.SetError(this.textBoxStellwerkGUID47, "Mindestens eine Stellwerks-ID muss definiert sein");
         this.textBoxStellwerkGUID47.Location = new System.Drawing.Point(6, 19);
         this.textBoxStellwerkGUID47.Name = "textBoxStellwerkGUID47";
         this.textBoxStellwerkGUID47.Size = new System.Drawing.Size(332, 20);
         this.textBoxStellwerkGUID47.TabIndex = 0;
         this.textBoxStellwerkGUID47.TextChanged += new System.EventHandler(this.textBoxStellwerkGUID47_TextChanged);
         // 
         // groupBoxStellwerkGUID48
         // 
         this.groupBoxStellwerkGUID48.Controls.Add(this.buttonCopyOwnESTW48);
         this.groupBoxStellwerkGUID48.Controls.Add(this.textBoxStellwerkGUID48);
         this.groupBoxStellwerkGUID48.Location = new System.Drawing.Point(3, 2588);
         this.groupBoxStellwerkGUID48.Name = "groupBoxStellwerkGUID48";
         this.groupBoxStellwerkGUID48.Size = new System.Drawing.Size(528, 49);
         this.groupBoxStellwerkGUID48.TabIndex = 24;
         this.groupBoxStellwerkGUID48.TabStop = false;
         this.groupBoxStellwerkGUID48.Text = "ESTW48 Stellwerks-ID 12345678-1234-1234-1234-123456789ABC (optional)";
         // 
         // buttonCopyOwnESTW48
         // 
         this.buttonCopyOwnESTW48.Location = new System.Drawing.Point(368, 16);
         this.buttonCopyOwnESTW48.Name = "buttonCopyOwnESTW48";
         this.buttonCopyOwnESTW48.Size = new System.Drawing.Size(143, 23);
         this.buttonCopyOwnESTW48.TabIndex = 1;
         this.buttonCopyOwnESTW48.Text = "Aus Metadaten kopieren";
         this.buttonCopyOwnESTW48.UseVisualStyleBackColor = true;
         this.buttonCopyOwnESTW48.Click += new System.EventHandler(this.buttonCopyOwnESTW48_Click);
         // 
         // textBoxStellwerkGUID48
         // 
         this.textBoxStellwerkGUID48.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
         this.errorProvider.SetError(this.textBoxStellwerkGUID48, "Mindestens eine Stellwerks-ID muss definiert sein");
         this.textBoxStellwerkGUID48.Location = new System.Drawing.Point(6, 19);
         this.textBoxStellwerkGUID48.Name = "textBoxStellwerkGUID48";
         this.textBoxStellwerkGUID48.Size = new System.Drawing.Size(332, 20);
         this.textBoxStellwerkGUID48.TabIndex = 0;
         this.textBoxStellwerkGUID48.TextChanged += new System.EventHandler(this.textBoxStellwerkGUID48_TextChanged);
         // 
         // groupBoxStellwerkGUID49
         // 
         this.groupBoxStellwerkGUID49.Controls.Add(this.buttonCopyOwnESTW49);
         this.groupBoxStellwerkGUID49.Controls.Add(this.textBoxStellwerkGUID49);
         this.groupBoxStellwerkGUID49.Location = new System.Drawing.Point(3, 2643);
         this.groupBoxStellwerkGUID49.Name = "groupBoxStellwerkGUID49";
         this.groupBoxStellwerkGUID49.Size = new System.Drawing.Size(528, 49);
         this.groupBoxStellwerkGUID49.TabIndex = 24;
         this.groupBoxStellwerkGUID49.TabStop = false;
         this.groupBoxStellwerkGUID49.Text = "ESTW49 Stellwerks-ID 12345678-1234-1234-1234-123456789ABC (optional)";
         // 
         // buttonCopyOwnESTW49
         // 
         this.buttonCopyOwnESTW49.Location = new System.Drawing.Point(368, 16);
         this.buttonCopyOwnESTW49.Name = "buttonCopyOwnESTW49";
         this.buttonCopyOwnESTW49.Size = new System.Drawing.Size(143, 23);
         this.buttonCopyOwnESTW49.TabIndex = 1;
         this.buttonCopyOwnESTW49.Text = "Aus Metadaten kopieren";
         this.buttonCopyOwnESTW49.UseVisualStyleBackColor = true;
         this.buttonCopyOwnESTW49.Click += new System.EventHandler(this.buttonCopyOwnESTW49_Click);
         // 
         // textBoxStellwerkGUID49
         // 
         this.textBoxStellwerkGUID49.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
         this.errorProvider.SetError(this.textBoxStellwerkGUID49, "Mindestens eine Stellwerks-ID muss definiert sein");
         this.textBoxStellwerkGUID49.Location = new System.Drawing.Point(6, 19);
         this.textBoxStellwerkGUID49.Name = "textBoxStellwerkGUID49";
         this.textBoxStellwerkGUID49.Size = new System.Drawing.Size(332, 20);
         this.textBoxStellwerkGUID49.TabIndex = 0;
         this.textBoxStellwerkGUID49.TextChanged += new System.EventHandler(this.textBoxStellwerkGUID49_TextChanged);
         // 
         // Monitorbild
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.BackColor = System.Drawing.SystemColors.Window;
         this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.Controls.Add(this.panel1);
         this.Controls.Add(this.groupBoxStellbefehl);
         this.Controls.Add(this.buttonCancel);
         this.Controls.Add(this.buttonApply);
         this.Controls.Add(this.groupBoxName);
         this.Name = "Monitorbild";
         this.Size = new System.Drawing.Size(729, 385);
         ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
         this.groupBoxStellbefehl.ResumeLayout(false);
         this.groupBoxStellbefehl.PerformLayout();
         this.groupBoxName.ResumeLayout(false);
         this.groupBoxName.PerformLayout();
         this.groupBoxStellwerkGUID1.ResumeLayout(false);
         this.groupBoxStellwerkGUID1.PerformLayout();
         this.groupBoxStellwerkGUID2.ResumeLayout(false);
         this.groupBoxStellwerkGUID2.PerformLayout();
         this.groupBoxStellwerkGUID3.ResumeLayout(false);
         this.groupBoxStellwerkGUID3.PerformLayout();
         this.panel1.ResumeLayout(false);
         this.groupBoxStellwerkGUID4.ResumeLayout(false);
         this.groupBoxStellwerkGUID4.PerformLayout();
         this.groupBoxStellwerkGUID5.ResumeLayout(false);
         this.groupBoxStellwerkGUID5.PerformLayout();
         this.groupBoxStellwerkGUID6.ResumeLayout(false);
         this.groupBoxStellwerkGUID6.PerformLayout();
         this.groupBoxStellwerkGUID50.ResumeLayout(false);
         this.groupBoxStellwerkGUID50.PerformLayout();
         this.groupBoxStellwerkGUID7.ResumeLayout(false);
         this.groupBoxStellwerkGUID7.PerformLayout();
         this.groupBoxStellwerkGUID8.ResumeLayout(false);
         this.groupBoxStellwerkGUID8.PerformLayout();
         this.groupBoxStellwerkGUID9.ResumeLayout(false);
         this.groupBoxStellwerkGUID9.PerformLayout();
         this.groupBoxStellwerkGUID10.ResumeLayout(false);
         this.groupBoxStellwerkGUID10.PerformLayout();
         this.groupBoxStellwerkGUID11.ResumeLayout(false);
         this.groupBoxStellwerkGUID11.PerformLayout();
         this.groupBoxStellwerkGUID12.ResumeLayout(false);
         this.groupBoxStellwerkGUID12.PerformLayout();
         this.groupBoxStellwerkGUID13.ResumeLayout(false);
         this.groupBoxStellwerkGUID13.PerformLayout();
         this.groupBoxStellwerkGUID14.ResumeLayout(false);
         this.groupBoxStellwerkGUID14.PerformLayout();
         this.groupBoxStellwerkGUID15.ResumeLayout(false);
         this.groupBoxStellwerkGUID15.PerformLayout();
         this.groupBoxStellwerkGUID16.ResumeLayout(false);
         this.groupBoxStellwerkGUID16.PerformLayout();
         this.groupBoxStellwerkGUID17.ResumeLayout(false);
         this.groupBoxStellwerkGUID17.PerformLayout();
         this.groupBoxStellwerkGUID18.ResumeLayout(false);
         this.groupBoxStellwerkGUID18.PerformLayout();
         this.groupBoxStellwerkGUID19.ResumeLayout(false);
         this.groupBoxStellwerkGUID19.PerformLayout();
         this.groupBoxStellwerkGUID20.ResumeLayout(false);
         this.groupBoxStellwerkGUID20.PerformLayout();
         this.groupBoxStellwerkGUID21.ResumeLayout(false);
         this.groupBoxStellwerkGUID21.PerformLayout();
         this.groupBoxStellwerkGUID22.ResumeLayout(false);
         this.groupBoxStellwerkGUID22.PerformLayout();
         this.groupBoxStellwerkGUID23.ResumeLayout(false);
         this.groupBoxStellwerkGUID23.PerformLayout();
         this.groupBoxStellwerkGUID24.ResumeLayout(false);
         this.groupBoxStellwerkGUID24.PerformLayout();
         this.groupBoxStellwerkGUID25.ResumeLayout(false);
         this.groupBoxStellwerkGUID25.PerformLayout();
         this.groupBoxStellwerkGUID26.ResumeLayout(false);
         this.groupBoxStellwerkGUID26.PerformLayout();
         this.groupBoxStellwerkGUID27.ResumeLayout(false);
         this.groupBoxStellwerkGUID27.PerformLayout();
         this.groupBoxStellwerkGUID28.ResumeLayout(false);
         this.groupBoxStellwerkGUID28.PerformLayout();
         this.groupBoxStellwerkGUID29.ResumeLayout(false);
         this.groupBoxStellwerkGUID29.PerformLayout();
         this.groupBoxStellwerkGUID30.ResumeLayout(false);
         this.groupBoxStellwerkGUID30.PerformLayout();
         this.groupBoxStellwerkGUID31.ResumeLayout(false);
         this.groupBoxStellwerkGUID31.PerformLayout();
         this.groupBoxStellwerkGUID32.ResumeLayout(false);
         this.groupBoxStellwerkGUID32.PerformLayout();
         this.groupBoxStellwerkGUID33.ResumeLayout(false);
         this.groupBoxStellwerkGUID33.PerformLayout();
         this.groupBoxStellwerkGUID34.ResumeLayout(false);
         this.groupBoxStellwerkGUID34.PerformLayout();
         this.groupBoxStellwerkGUID35.ResumeLayout(false);
         this.groupBoxStellwerkGUID35.PerformLayout();
         this.groupBoxStellwerkGUID36.ResumeLayout(false);
         this.groupBoxStellwerkGUID36.PerformLayout();
         this.groupBoxStellwerkGUID37.ResumeLayout(false);
         this.groupBoxStellwerkGUID37.PerformLayout();
         this.groupBoxStellwerkGUID38.ResumeLayout(false);
         this.groupBoxStellwerkGUID38.PerformLayout();
         this.groupBoxStellwerkGUID39.ResumeLayout(false);
         this.groupBoxStellwerkGUID39.PerformLayout();
         this.groupBoxStellwerkGUID40.ResumeLayout(false);
         this.groupBoxStellwerkGUID40.PerformLayout();
         this.groupBoxStellwerkGUID41.ResumeLayout(false);
         this.groupBoxStellwerkGUID41.PerformLayout();
         this.groupBoxStellwerkGUID42.ResumeLayout(false);
         this.groupBoxStellwerkGUID42.PerformLayout();
         this.groupBoxStellwerkGUID43.ResumeLayout(false);
         this.groupBoxStellwerkGUID43.PerformLayout();
         this.groupBoxStellwerkGUID44.ResumeLayout(false);
         this.groupBoxStellwerkGUID44.PerformLayout();
         this.groupBoxStellwerkGUID45.ResumeLayout(false);
         this.groupBoxStellwerkGUID45.PerformLayout();
         this.groupBoxStellwerkGUID46.ResumeLayout(false);
         this.groupBoxStellwerkGUID46.PerformLayout();
         this.groupBoxStellwerkGUID47.ResumeLayout(false);
         this.groupBoxStellwerkGUID47.PerformLayout();
         this.groupBoxStellwerkGUID48.ResumeLayout(false);
         this.groupBoxStellwerkGUID48.PerformLayout();
         this.groupBoxStellwerkGUID49.ResumeLayout(false);
         this.groupBoxStellwerkGUID49.PerformLayout();
         this.ResumeLayout(false);
      }
   }
}
