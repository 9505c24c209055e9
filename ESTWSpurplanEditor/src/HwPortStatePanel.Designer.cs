namespace ESTWSpurplanEditor
{
    partial class HwPortStatePanel
    {
        private void InitializeComponent()
        {
            this.m_pictureBox1 = new System.Windows.Forms.PictureBox();
            this.m_checkBox7 = new System.Windows.Forms.CheckBox();
            this.m_checkBox6 = new System.Windows.Forms.CheckBox();
            this.m_checkBox5 = new System.Windows.Forms.CheckBox();
            this.m_checkBox4 = new System.Windows.Forms.CheckBox();
            this.m_checkBox3 = new System.Windows.Forms.CheckBox();
            this.m_checkBox2 = new System.Windows.Forms.CheckBox();
            this.m_checkBox1 = new System.Windows.Forms.CheckBox();
            this.m_checkBox0 = new System.Windows.Forms.CheckBox();
            this.m_label0 = new System.Windows.Forms.Label();
            this.m_labelZustand = new System.Windows.Forms.Label();
            this.m_numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.m_label1 = new System.Windows.Forms.Label();
            this.m_label2 = new System.Windows.Forms.Label();
            this.m_label3 = new System.Windows.Forms.Label();
            this.m_label4 = new System.Windows.Forms.Label();
            this.m_label5 = new System.Windows.Forms.Label();
            this.m_label6 = new System.Windows.Forms.Label();
            this.m_label7 = new System.Windows.Forms.Label();
            this.m_label8 = new System.Windows.Forms.Label();
            this.m_label9 = new System.Windows.Forms.Label();
            this.m_label10 = new System.Windows.Forms.Label();
            this.m_label11 = new System.Windows.Forms.Label();
            this.m_label12 = new System.Windows.Forms.Label();
            this.m_label13 = new System.Windows.Forms.Label();
            this.m_label14 = new System.Windows.Forms.Label();
            this.m_label15 = new System.Windows.Forms.Label();
            this.m_checkBox8 = new System.Windows.Forms.CheckBox();
            this.m_checkBox9 = new System.Windows.Forms.CheckBox();
            this.m_checkBox10 = new System.Windows.Forms.CheckBox();
            this.m_checkBox11 = new System.Windows.Forms.CheckBox();
            this.m_checkBox12 = new System.Windows.Forms.CheckBox();
            this.m_checkBox13 = new System.Windows.Forms.CheckBox();
            this.m_checkBox14 = new System.Windows.Forms.CheckBox();
            this.m_checkBox15 = new System.Windows.Forms.CheckBox();
            this.m_label16 = new System.Windows.Forms.Label();
            this.m_label17 = new System.Windows.Forms.Label();
            this.m_label18 = new System.Windows.Forms.Label();
            this.m_label19 = new System.Windows.Forms.Label();
            this.m_label20 = new System.Windows.Forms.Label();
            this.m_label21 = new System.Windows.Forms.Label();
            this.m_label22 = new System.Windows.Forms.Label();
            this.m_label23 = new System.Windows.Forms.Label();
            this.m_checkBox16 = new System.Windows.Forms.CheckBox();
            this.m_checkBox17 = new System.Windows.Forms.CheckBox();
            this.m_checkBox18 = new System.Windows.Forms.CheckBox();
            this.m_checkBox19 = new System.Windows.Forms.CheckBox();
            this.m_checkBox20 = new System.Windows.Forms.CheckBox();
            this.m_checkBox21 = new System.Windows.Forms.CheckBox();
            this.m_checkBox22 = new System.Windows.Forms.CheckBox();
            this.m_checkBox23 = new System.Windows.Forms.CheckBox();
            this.m_label24 = new System.Windows.Forms.Label();
            this.m_label25 = new System.Windows.Forms.Label();
            this.m_label26 = new System.Windows.Forms.Label();
            this.m_label27 = new System.Windows.Forms.Label();
            this.m_label28 = new System.Windows.Forms.Label();
            this.m_label29 = new System.Windows.Forms.Label();
            this.m_label30 = new System.Windows.Forms.Label();
            this.m_label31 = new System.Windows.Forms.Label();
            this.m_checkBox24 = new System.Windows.Forms.CheckBox();
            this.m_checkBox25 = new System.Windows.Forms.CheckBox();
            this.m_checkBox26 = new System.Windows.Forms.CheckBox();
            this.m_checkBox27 = new System.Windows.Forms.CheckBox();
            this.m_checkBox28 = new System.Windows.Forms.CheckBox();
            this.m_checkBox29 = new System.Windows.Forms.CheckBox();
            this.m_checkBox30 = new System.Windows.Forms.CheckBox();
            this.m_checkBox31 = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.labelHex = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDown1)).BeginInit();
            this.SuspendLayout();
            // 
            // m_pictureBox1
            // 
            this.m_pictureBox1.BackColor = System.Drawing.Color.Red;
            this.m_pictureBox1.Location = new System.Drawing.Point(3, 1);
            this.m_pictureBox1.Name = "m_pictureBox1";
            this.m_pictureBox1.Size = new System.Drawing.Size(21, 21);
            this.m_pictureBox1.TabIndex = 0;
            this.m_pictureBox1.TabStop = false;
            // 
            // m_checkBox7
            // 
            this.m_checkBox7.AutoSize = true;
            this.m_checkBox7.Enabled = false;
            this.m_checkBox7.Location = new System.Drawing.Point(685, 10);
            this.m_checkBox7.Name = "m_checkBox7";
            this.m_checkBox7.Size = new System.Drawing.Size(22, 21);
            this.m_checkBox7.TabIndex = 1;
            this.m_checkBox7.UseVisualStyleBackColor = true;
            this.m_checkBox7.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // m_checkBox6
            // 
            this.m_checkBox6.AutoSize = true;
            this.m_checkBox6.Enabled = false;
            this.m_checkBox6.Location = new System.Drawing.Point(702, 10);
            this.m_checkBox6.Name = "m_checkBox6";
            this.m_checkBox6.Size = new System.Drawing.Size(22, 21);
            this.m_checkBox6.TabIndex = 1;
            this.m_checkBox6.UseVisualStyleBackColor = true;
            this.m_checkBox6.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // m_checkBox5
            // 
            this.m_checkBox5.AutoSize = true;
            this.m_checkBox5.Enabled = false;
            this.m_checkBox5.Location = new System.Drawing.Point(719, 10);
            this.m_checkBox5.Name = "m_checkBox5";
            this.m_checkBox5.Size = new System.Drawing.Size(22, 21);
            this.m_checkBox5.TabIndex = 1;
            this.m_checkBox5.UseVisualStyleBackColor = true;
            this.m_checkBox5.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // m_checkBox4
            // 
            this.m_checkBox4.AutoSize = true;
            this.m_checkBox4.Enabled = false;
            this.m_checkBox4.Location = new System.Drawing.Point(736, 10);
            this.m_checkBox4.Name = "m_checkBox4";
            this.m_checkBox4.Size = new System.Drawing.Size(22, 21);
            this.m_checkBox4.TabIndex = 1;
            this.m_checkBox4.UseVisualStyleBackColor = true;
            this.m_checkBox4.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // m_checkBox3
            // 
            this.m_checkBox3.AutoSize = true;
            this.m_checkBox3.Enabled = false;
            this.m_checkBox3.Location = new System.Drawing.Point(753, 10);
            this.m_checkBox3.Name = "m_checkBox3";
            this.m_checkBox3.Size = new System.Drawing.Size(22, 21);
            this.m_checkBox3.TabIndex = 1;
            this.m_checkBox3.UseVisualStyleBackColor = true;
            this.m_checkBox3.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // m_checkBox2
            // 
            this.m_checkBox2.AutoSize = true;
            this.m_checkBox2.Enabled = false;
            this.m_checkBox2.Location = new System.Drawing.Point(770, 10);
            this.m_checkBox2.Name = "m_checkBox2";
            this.m_checkBox2.Size = new System.Drawing.Size(22, 21);
            this.m_checkBox2.TabIndex = 1;
            this.m_checkBox2.UseVisualStyleBackColor = true;
            this.m_checkBox2.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // m_checkBox1
            // 
            this.m_checkBox1.AutoSize = true;
            this.m_checkBox1.BackColor = System.Drawing.Color.DarkGray;
            this.m_checkBox1.Enabled = false;
            this.m_checkBox1.Location = new System.Drawing.Point(787, 10);
            this.m_checkBox1.Name = "m_checkBox1";
            this.m_checkBox1.Size = new System.Drawing.Size(22, 21);
            this.m_checkBox1.TabIndex = 1;
            this.m_checkBox1.UseVisualStyleBackColor = false;
            this.m_checkBox1.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // m_checkBox0
            // 
            this.m_checkBox0.AutoSize = true;
            this.m_checkBox0.Enabled = false;
            this.m_checkBox0.Location = new System.Drawing.Point(804, 10);
            this.m_checkBox0.Name = "m_checkBox0";
            this.m_checkBox0.Size = new System.Drawing.Size(22, 21);
            this.m_checkBox0.TabIndex = 1;
            this.m_checkBox0.UseVisualStyleBackColor = true;
            this.m_checkBox0.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // m_label0
            // 
            this.m_label0.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.m_label0.Location = new System.Drawing.Point(802, -1);
            this.m_label0.Margin = new System.Windows.Forms.Padding(0);
            this.m_label0.Name = "m_label0";
            this.m_label0.Size = new System.Drawing.Size(28, 11);
            this.m_label0.TabIndex = 2;
            this.m_label0.Text = "0 Bit";
            // 
            // m_labelZustand
            // 
            this.m_labelZustand.AutoSize = true;
            this.m_labelZustand.Location = new System.Drawing.Point(27, 6);
            this.m_labelZustand.Name = "m_labelZustand";
            this.m_labelZustand.Size = new System.Drawing.Size(68, 20);
            this.m_labelZustand.TabIndex = 3;
            this.m_labelZustand.Text = "Zustand";
            // 
            // m_numericUpDown1
            // 
            this.m_numericUpDown1.Location = new System.Drawing.Point(830, 1);
            this.m_numericUpDown1.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.m_numericUpDown1.Name = "m_numericUpDown1";
            this.m_numericUpDown1.Size = new System.Drawing.Size(134, 26);
            this.m_numericUpDown1.TabIndex = 4;
            this.m_numericUpDown1.Value = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.m_numericUpDown1.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
            // 
            // m_label1
            // 
            this.m_label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.m_label1.Location = new System.Drawing.Point(788, -1);
            this.m_label1.Margin = new System.Windows.Forms.Padding(0);
            this.m_label1.Name = "m_label1";
            this.m_label1.Size = new System.Drawing.Size(11, 11);
            this.m_label1.TabIndex = 6;
            this.m_label1.Text = "1";
            // 
            // m_label2
            // 
            this.m_label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.m_label2.Location = new System.Drawing.Point(771, -1);
            this.m_label2.Margin = new System.Windows.Forms.Padding(0);
            this.m_label2.Name = "m_label2";
            this.m_label2.Size = new System.Drawing.Size(11, 11);
            this.m_label2.TabIndex = 7;
            this.m_label2.Text = "2";
            // 
            // m_label3
            // 
            this.m_label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.m_label3.Location = new System.Drawing.Point(754, -1);
            this.m_label3.Margin = new System.Windows.Forms.Padding(0);
            this.m_label3.Name = "m_label3";
            this.m_label3.Size = new System.Drawing.Size(11, 11);
            this.m_label3.TabIndex = 8;
            this.m_label3.Text = "3";
            // 
            // m_label4
            // 
            this.m_label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.m_label4.Location = new System.Drawing.Point(737, -1);
            this.m_label4.Margin = new System.Windows.Forms.Padding(0);
            this.m_label4.Name = "m_label4";
            this.m_label4.Size = new System.Drawing.Size(11, 11);
            this.m_label4.TabIndex = 9;
            this.m_label4.Text = "4";
            // 
            // m_label5
            // 
            this.m_label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.m_label5.Location = new System.Drawing.Point(720, -1);
            this.m_label5.Margin = new System.Windows.Forms.Padding(0);
            this.m_label5.Name = "m_label5";
            this.m_label5.Size = new System.Drawing.Size(11, 11);
            this.m_label5.TabIndex = 10;
            this.m_label5.Text = "5";
            // 
            // m_label6
            // 
            this.m_label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.m_label6.Location = new System.Drawing.Point(703, -1);
            this.m_label6.Margin = new System.Windows.Forms.Padding(0);
            this.m_label6.Name = "m_label6";
            this.m_label6.Size = new System.Drawing.Size(11, 11);
            this.m_label6.TabIndex = 11;
            this.m_label6.Text = "6";
            // 
            // m_label7
            // 
            this.m_label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.m_label7.Location = new System.Drawing.Point(686, -1);
            this.m_label7.Margin = new System.Windows.Forms.Padding(0);
            this.m_label7.Name = "m_label7";
            this.m_label7.Size = new System.Drawing.Size(11, 11);
            this.m_label7.TabIndex = 12;
            this.m_label7.Text = "7";
            // 
            // m_label8
            // 
            this.m_label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.m_label8.Location = new System.Drawing.Point(527, -1);
            this.m_label8.Margin = new System.Windows.Forms.Padding(0);
            this.m_label8.Name = "m_label8";
            this.m_label8.Size = new System.Drawing.Size(15, 11);
            this.m_label8.TabIndex = 28;
            this.m_label8.Text = "15";
            // 
            // m_label9
            // 
            this.m_label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.m_label9.Location = new System.Drawing.Point(544, -1);
            this.m_label9.Margin = new System.Windows.Forms.Padding(0);
            this.m_label9.Name = "m_label9";
            this.m_label9.Size = new System.Drawing.Size(15, 11);
            this.m_label9.TabIndex = 27;
            this.m_label9.Text = "14";
            // 
            // m_label10
            // 
            this.m_label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.m_label10.Location = new System.Drawing.Point(560, -1);
            this.m_label10.Margin = new System.Windows.Forms.Padding(0);
            this.m_label10.Name = "m_label10";
            this.m_label10.Size = new System.Drawing.Size(15, 11);
            this.m_label10.TabIndex = 26;
            this.m_label10.Text = "13";
            // 
            // m_label11
            // 
            this.m_label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.m_label11.Location = new System.Drawing.Point(577, -1);
            this.m_label11.Margin = new System.Windows.Forms.Padding(0);
            this.m_label11.Name = "m_label11";
            this.m_label11.Size = new System.Drawing.Size(15, 11);
            this.m_label11.TabIndex = 25;
            this.m_label11.Text = "12";
            // 
            // m_label12
            // 
            this.m_label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.m_label12.Location = new System.Drawing.Point(595, -1);
            this.m_label12.Margin = new System.Windows.Forms.Padding(0);
            this.m_label12.Name = "m_label12";
            this.m_label12.Size = new System.Drawing.Size(15, 11);
            this.m_label12.TabIndex = 24;
            this.m_label12.Text = "11";
            // 
            // m_label13
            // 
            this.m_label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.m_label13.Location = new System.Drawing.Point(611, -1);
            this.m_label13.Margin = new System.Windows.Forms.Padding(0);
            this.m_label13.Name = "m_label13";
            this.m_label13.Size = new System.Drawing.Size(15, 11);
            this.m_label13.TabIndex = 23;
            this.m_label13.Text = "10";
            // 
            // m_label14
            // 
            this.m_label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.m_label14.Location = new System.Drawing.Point(631, -1);
            this.m_label14.Margin = new System.Windows.Forms.Padding(0);
            this.m_label14.Name = "m_label14";
            this.m_label14.Size = new System.Drawing.Size(11, 11);
            this.m_label14.TabIndex = 22;
            this.m_label14.Text = "9";
            // 
            // m_label15
            // 
            this.m_label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.m_label15.Location = new System.Drawing.Point(649, -1);
            this.m_label15.Margin = new System.Windows.Forms.Padding(0);
            this.m_label15.Name = "m_label15";
            this.m_label15.Size = new System.Drawing.Size(28, 11);
            this.m_label15.TabIndex = 21;
            this.m_label15.Text = "8 Bit";
            // 
            // m_checkBox8
            // 
            this.m_checkBox8.AutoSize = true;
            this.m_checkBox8.Enabled = false;
            this.m_checkBox8.Location = new System.Drawing.Point(647, 10);
            this.m_checkBox8.Name = "m_checkBox8";
            this.m_checkBox8.Size = new System.Drawing.Size(22, 21);
            this.m_checkBox8.TabIndex = 15;
            this.m_checkBox8.UseVisualStyleBackColor = true;
            this.m_checkBox8.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // m_checkBox9
            // 
            this.m_checkBox9.AutoSize = true;
            this.m_checkBox9.Enabled = false;
            this.m_checkBox9.Location = new System.Drawing.Point(630, 10);
            this.m_checkBox9.Name = "m_checkBox9";
            this.m_checkBox9.Size = new System.Drawing.Size(22, 21);
            this.m_checkBox9.TabIndex = 16;
            this.m_checkBox9.UseVisualStyleBackColor = true;
            this.m_checkBox9.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // m_checkBox10
            // 
            this.m_checkBox10.AutoSize = true;
            this.m_checkBox10.Enabled = false;
            this.m_checkBox10.Location = new System.Drawing.Point(613, 10);
            this.m_checkBox10.Name = "m_checkBox10";
            this.m_checkBox10.Size = new System.Drawing.Size(22, 21);
            this.m_checkBox10.TabIndex = 13;
            this.m_checkBox10.UseVisualStyleBackColor = true;
            this.m_checkBox10.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // m_checkBox11
            // 
            this.m_checkBox11.AutoSize = true;
            this.m_checkBox11.Enabled = false;
            this.m_checkBox11.Location = new System.Drawing.Point(596, 10);
            this.m_checkBox11.Name = "m_checkBox11";
            this.m_checkBox11.Size = new System.Drawing.Size(22, 21);
            this.m_checkBox11.TabIndex = 14;
            this.m_checkBox11.UseVisualStyleBackColor = true;
            this.m_checkBox11.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // m_checkBox12
            // 
            this.m_checkBox12.AutoSize = true;
            this.m_checkBox12.Enabled = false;
            this.m_checkBox12.Location = new System.Drawing.Point(579, 10);
            this.m_checkBox12.Name = "m_checkBox12";
            this.m_checkBox12.Size = new System.Drawing.Size(22, 21);
            this.m_checkBox12.TabIndex = 19;
            this.m_checkBox12.UseVisualStyleBackColor = true;
            this.m_checkBox12.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // m_checkBox13
            // 
            this.m_checkBox13.AutoSize = true;
            this.m_checkBox13.Enabled = false;
            this.m_checkBox13.Location = new System.Drawing.Point(562, 10);
            this.m_checkBox13.Name = "m_checkBox13";
            this.m_checkBox13.Size = new System.Drawing.Size(22, 21);
            this.m_checkBox13.TabIndex = 20;
            this.m_checkBox13.UseVisualStyleBackColor = true;
            this.m_checkBox13.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // m_checkBox14
            // 
            this.m_checkBox14.AutoSize = true;
            this.m_checkBox14.Enabled = false;
            this.m_checkBox14.Location = new System.Drawing.Point(545, 10);
            this.m_checkBox14.Name = "m_checkBox14";
            this.m_checkBox14.Size = new System.Drawing.Size(22, 21);
            this.m_checkBox14.TabIndex = 17;
            this.m_checkBox14.UseVisualStyleBackColor = true;
            this.m_checkBox14.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // m_checkBox15
            // 
            this.m_checkBox15.AutoSize = true;
            this.m_checkBox15.Enabled = false;
            this.m_checkBox15.Location = new System.Drawing.Point(528, 10);
            this.m_checkBox15.Name = "m_checkBox15";
            this.m_checkBox15.Size = new System.Drawing.Size(22, 21);
            this.m_checkBox15.TabIndex = 18;
            this.m_checkBox15.UseVisualStyleBackColor = true;
            this.m_checkBox15.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // m_label16
            // 
            this.m_label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.m_label16.Location = new System.Drawing.Point(369, -1);
            this.m_label16.Margin = new System.Windows.Forms.Padding(0);
            this.m_label16.Name = "m_label16";
            this.m_label16.Size = new System.Drawing.Size(15, 11);
            this.m_label16.TabIndex = 44;
            this.m_label16.Text = "23";
            // 
            // m_label17
            // 
            this.m_label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.m_label17.Location = new System.Drawing.Point(386, -1);
            this.m_label17.Margin = new System.Windows.Forms.Padding(0);
            this.m_label17.Name = "m_label17";
            this.m_label17.Size = new System.Drawing.Size(15, 11);
            this.m_label17.TabIndex = 43;
            this.m_label17.Text = "22";
            // 
            // m_label18
            // 
            this.m_label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.m_label18.Location = new System.Drawing.Point(403, -1);
            this.m_label18.Margin = new System.Windows.Forms.Padding(0);
            this.m_label18.Name = "m_label18";
            this.m_label18.Size = new System.Drawing.Size(15, 11);
            this.m_label18.TabIndex = 42;
            this.m_label18.Text = "21";
            // 
            // m_label19
            // 
            this.m_label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.m_label19.Location = new System.Drawing.Point(420, -1);
            this.m_label19.Margin = new System.Windows.Forms.Padding(0);
            this.m_label19.Name = "m_label19";
            this.m_label19.Size = new System.Drawing.Size(15, 11);
            this.m_label19.TabIndex = 41;
            this.m_label19.Text = "20";
            // 
            // m_label20
            // 
            this.m_label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.m_label20.Location = new System.Drawing.Point(437, -1);
            this.m_label20.Margin = new System.Windows.Forms.Padding(0);
            this.m_label20.Name = "m_label20";
            this.m_label20.Size = new System.Drawing.Size(15, 11);
            this.m_label20.TabIndex = 40;
            this.m_label20.Text = "19";
            // 
            // m_label21
            // 
            this.m_label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.m_label21.Location = new System.Drawing.Point(454, -1);
            this.m_label21.Margin = new System.Windows.Forms.Padding(0);
            this.m_label21.Name = "m_label21";
            this.m_label21.Size = new System.Drawing.Size(15, 11);
            this.m_label21.TabIndex = 39;
            this.m_label21.Text = "18";
            // 
            // m_label22
            // 
            this.m_label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.m_label22.Location = new System.Drawing.Point(471, -1);
            this.m_label22.Margin = new System.Windows.Forms.Padding(0);
            this.m_label22.Name = "m_label22";
            this.m_label22.Size = new System.Drawing.Size(15, 11);
            this.m_label22.TabIndex = 38;
            this.m_label22.Text = "17";
            // 
            // m_label23
            // 
            this.m_label23.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.m_label23.Location = new System.Drawing.Point(488, -1);
            this.m_label23.Margin = new System.Windows.Forms.Padding(0);
            this.m_label23.Name = "m_label23";
            this.m_label23.Size = new System.Drawing.Size(28, 11);
            this.m_label23.TabIndex = 37;
            this.m_label23.Text = "16 Bit";
            // 
            // m_checkBox16
            // 
            this.m_checkBox16.AutoSize = true;
            this.m_checkBox16.Enabled = false;
            this.m_checkBox16.Location = new System.Drawing.Point(489, 10);
            this.m_checkBox16.Name = "m_checkBox16";
            this.m_checkBox16.Size = new System.Drawing.Size(22, 21);
            this.m_checkBox16.TabIndex = 31;
            this.m_checkBox16.UseVisualStyleBackColor = true;
            this.m_checkBox16.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // m_checkBox17
            // 
            this.m_checkBox17.AutoSize = true;
            this.m_checkBox17.Enabled = false;
            this.m_checkBox17.Location = new System.Drawing.Point(472, 10);
            this.m_checkBox17.Name = "m_checkBox17";
            this.m_checkBox17.Size = new System.Drawing.Size(22, 21);
            this.m_checkBox17.TabIndex = 32;
            this.m_checkBox17.UseVisualStyleBackColor = true;
            this.m_checkBox17.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // m_checkBox18
            // 
            this.m_checkBox18.AutoSize = true;
            this.m_checkBox18.Enabled = false;
            this.m_checkBox18.Location = new System.Drawing.Point(455, 10);
            this.m_checkBox18.Name = "m_checkBox18";
            this.m_checkBox18.Size = new System.Drawing.Size(22, 21);
            this.m_checkBox18.TabIndex = 29;
            this.m_checkBox18.UseVisualStyleBackColor = true;
            this.m_checkBox18.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // m_checkBox19
            // 
            this.m_checkBox19.AutoSize = true;
            this.m_checkBox19.Enabled = false;
            this.m_checkBox19.Location = new System.Drawing.Point(438, 10);
            this.m_checkBox19.Name = "m_checkBox19";
            this.m_checkBox19.Size = new System.Drawing.Size(22, 21);
            this.m_checkBox19.TabIndex = 30;
            this.m_checkBox19.UseVisualStyleBackColor = true;
            this.m_checkBox19.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // m_checkBox20
            // 
            this.m_checkBox20.AutoSize = true;
            this.m_checkBox20.Enabled = false;
            this.m_checkBox20.Location = new System.Drawing.Point(421, 10);
            this.m_checkBox20.Name = "m_checkBox20";
            this.m_checkBox20.Size = new System.Drawing.Size(22, 21);
            this.m_checkBox20.TabIndex = 35;
            this.m_checkBox20.UseVisualStyleBackColor = true;
            this.m_checkBox20.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // m_checkBox21
            // 
            this.m_checkBox21.AutoSize = true;
            this.m_checkBox21.Enabled = false;
            this.m_checkBox21.Location = new System.Drawing.Point(404, 10);
            this.m_checkBox21.Name = "m_checkBox21";
            this.m_checkBox21.Size = new System.Drawing.Size(22, 21);
            this.m_checkBox21.TabIndex = 36;
            this.m_checkBox21.UseVisualStyleBackColor = true;
            this.m_checkBox21.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // m_checkBox22
            // 
            this.m_checkBox22.AutoSize = true;
            this.m_checkBox22.Enabled = false;
            this.m_checkBox22.Location = new System.Drawing.Point(387, 10);
            this.m_checkBox22.Name = "m_checkBox22";
            this.m_checkBox22.Size = new System.Drawing.Size(22, 21);
            this.m_checkBox22.TabIndex = 33;
            this.m_checkBox22.UseVisualStyleBackColor = true;
            this.m_checkBox22.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // m_checkBox23
            // 
            this.m_checkBox23.AutoSize = true;
            this.m_checkBox23.Enabled = false;
            this.m_checkBox23.Location = new System.Drawing.Point(370, 10);
            this.m_checkBox23.Name = "m_checkBox23";
            this.m_checkBox23.Size = new System.Drawing.Size(22, 21);
            this.m_checkBox23.TabIndex = 34;
            this.m_checkBox23.UseVisualStyleBackColor = true;
            this.m_checkBox23.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // m_label24
            // 
            this.m_label24.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.m_label24.Location = new System.Drawing.Point(213, -2);
            this.m_label24.Margin = new System.Windows.Forms.Padding(0);
            this.m_label24.Name = "m_label24";
            this.m_label24.Size = new System.Drawing.Size(15, 11);
            this.m_label24.TabIndex = 60;
            this.m_label24.Text = "31";
            // 
            // m_label25
            // 
            this.m_label25.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.m_label25.Location = new System.Drawing.Point(230, -2);
            this.m_label25.Margin = new System.Windows.Forms.Padding(0);
            this.m_label25.Name = "m_label25";
            this.m_label25.Size = new System.Drawing.Size(15, 11);
            this.m_label25.TabIndex = 59;
            this.m_label25.Text = "30";
            // 
            // m_label26
            // 
            this.m_label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.m_label26.Location = new System.Drawing.Point(247, -2);
            this.m_label26.Margin = new System.Windows.Forms.Padding(0);
            this.m_label26.Name = "m_label26";
            this.m_label26.Size = new System.Drawing.Size(15, 11);
            this.m_label26.TabIndex = 58;
            this.m_label26.Text = "29";
            // 
            // m_label27
            // 
            this.m_label27.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.m_label27.Location = new System.Drawing.Point(264, -2);
            this.m_label27.Margin = new System.Windows.Forms.Padding(0);
            this.m_label27.Name = "m_label27";
            this.m_label27.Size = new System.Drawing.Size(15, 11);
            this.m_label27.TabIndex = 57;
            this.m_label27.Text = "28";
            // 
            // m_label28
            // 
            this.m_label28.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.m_label28.Location = new System.Drawing.Point(281, -2);
            this.m_label28.Margin = new System.Windows.Forms.Padding(0);
            this.m_label28.Name = "m_label28";
            this.m_label28.Size = new System.Drawing.Size(15, 11);
            this.m_label28.TabIndex = 56;
            this.m_label28.Text = "27";
            // 
            // m_label29
            // 
            this.m_label29.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.m_label29.Location = new System.Drawing.Point(298, -2);
            this.m_label29.Margin = new System.Windows.Forms.Padding(0);
            this.m_label29.Name = "m_label29";
            this.m_label29.Size = new System.Drawing.Size(15, 11);
            this.m_label29.TabIndex = 55;
            this.m_label29.Text = "26";
            // 
            // m_label30
            // 
            this.m_label30.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.m_label30.Location = new System.Drawing.Point(315, -2);
            this.m_label30.Margin = new System.Windows.Forms.Padding(0);
            this.m_label30.Name = "m_label30";
            this.m_label30.Size = new System.Drawing.Size(15, 11);
            this.m_label30.TabIndex = 54;
            this.m_label30.Text = "25";
            // 
            // m_label31
            // 
            this.m_label31.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.m_label31.Location = new System.Drawing.Point(332, -2);
            this.m_label31.Margin = new System.Windows.Forms.Padding(0);
            this.m_label31.Name = "m_label31";
            this.m_label31.Size = new System.Drawing.Size(28, 11);
            this.m_label31.TabIndex = 53;
            this.m_label31.Text = "24 Bit";
            // 
            // m_checkBox24
            // 
            this.m_checkBox24.AutoSize = true;
            this.m_checkBox24.Enabled = false;
            this.m_checkBox24.Location = new System.Drawing.Point(332, 9);
            this.m_checkBox24.Name = "m_checkBox24";
            this.m_checkBox24.Size = new System.Drawing.Size(22, 21);
            this.m_checkBox24.TabIndex = 47;
            this.m_checkBox24.UseVisualStyleBackColor = true;
            this.m_checkBox24.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // m_checkBox25
            // 
            this.m_checkBox25.AutoSize = true;
            this.m_checkBox25.Enabled = false;
            this.m_checkBox25.Location = new System.Drawing.Point(315, 9);
            this.m_checkBox25.Name = "m_checkBox25";
            this.m_checkBox25.Size = new System.Drawing.Size(22, 21);
            this.m_checkBox25.TabIndex = 48;
            this.m_checkBox25.UseVisualStyleBackColor = true;
            this.m_checkBox25.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // m_checkBox26
            // 
            this.m_checkBox26.AutoSize = true;
            this.m_checkBox26.Enabled = false;
            this.m_checkBox26.Location = new System.Drawing.Point(298, 9);
            this.m_checkBox26.Name = "m_checkBox26";
            this.m_checkBox26.Size = new System.Drawing.Size(22, 21);
            this.m_checkBox26.TabIndex = 45;
            this.m_checkBox26.UseVisualStyleBackColor = true;
            this.m_checkBox26.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // m_checkBox27
            // 
            this.m_checkBox27.AutoSize = true;
            this.m_checkBox27.Enabled = false;
            this.m_checkBox27.Location = new System.Drawing.Point(281, 9);
            this.m_checkBox27.Name = "m_checkBox27";
            this.m_checkBox27.Size = new System.Drawing.Size(22, 21);
            this.m_checkBox27.TabIndex = 46;
            this.m_checkBox27.UseVisualStyleBackColor = true;
            this.m_checkBox27.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // m_checkBox28
            // 
            this.m_checkBox28.AutoSize = true;
            this.m_checkBox28.Enabled = false;
            this.m_checkBox28.Location = new System.Drawing.Point(264, 9);
            this.m_checkBox28.Name = "m_checkBox28";
            this.m_checkBox28.Size = new System.Drawing.Size(22, 21);
            this.m_checkBox28.TabIndex = 51;
            this.m_checkBox28.UseVisualStyleBackColor = true;
            this.m_checkBox28.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // m_checkBox29
            // 
            this.m_checkBox29.AutoSize = true;
            this.m_checkBox29.Enabled = false;
            this.m_checkBox29.Location = new System.Drawing.Point(247, 9);
            this.m_checkBox29.Name = "m_checkBox29";
            this.m_checkBox29.Size = new System.Drawing.Size(22, 21);
            this.m_checkBox29.TabIndex = 52;
            this.m_checkBox29.UseVisualStyleBackColor = true;
            this.m_checkBox29.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // m_checkBox30
            // 
            this.m_checkBox30.AutoSize = true;
            this.m_checkBox30.Enabled = false;
            this.m_checkBox30.Location = new System.Drawing.Point(230, 9);
            this.m_checkBox30.Name = "m_checkBox30";
            this.m_checkBox30.Size = new System.Drawing.Size(22, 21);
            this.m_checkBox30.TabIndex = 49;
            this.m_checkBox30.UseVisualStyleBackColor = true;
            this.m_checkBox30.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // m_checkBox31
            // 
            this.m_checkBox31.AutoSize = true;
            this.m_checkBox31.Enabled = false;
            this.m_checkBox31.Location = new System.Drawing.Point(213, 9);
            this.m_checkBox31.Name = "m_checkBox31";
            this.m_checkBox31.Size = new System.Drawing.Size(22, 21);
            this.m_checkBox31.TabIndex = 50;
            this.m_checkBox31.UseVisualStyleBackColor = true;
            this.m_checkBox31.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(977, 1);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 20);
            this.label1.TabIndex = 61;
            this.label1.Text = "Hex:";
            // 
            // labelHex
            // 
            this.labelHex.AutoSize = true;
            this.labelHex.Location = new System.Drawing.Point(1018, 1);
            this.labelHex.Name = "labelHex";
            this.labelHex.Size = new System.Drawing.Size(81, 20);
            this.labelHex.TabIndex = 61;
            this.labelHex.Text = "00000000";
            // 
            // HwPortStatePanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.DarkGray;
            this.Controls.Add(this.labelHex);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.m_label24);
            this.Controls.Add(this.m_label25);
            this.Controls.Add(this.m_label26);
            this.Controls.Add(this.m_label27);
            this.Controls.Add(this.m_label28);
            this.Controls.Add(this.m_label29);
            this.Controls.Add(this.m_label30);
            this.Controls.Add(this.m_label31);
            this.Controls.Add(this.m_checkBox24);
            this.Controls.Add(this.m_checkBox25);
            this.Controls.Add(this.m_checkBox26);
            this.Controls.Add(this.m_checkBox27);
            this.Controls.Add(this.m_checkBox28);
            this.Controls.Add(this.m_checkBox29);
            this.Controls.Add(this.m_checkBox30);
            this.Controls.Add(this.m_checkBox31);
            this.Controls.Add(this.m_label16);
            this.Controls.Add(this.m_label17);
            this.Controls.Add(this.m_label18);
            this.Controls.Add(this.m_label19);
            this.Controls.Add(this.m_label20);
            this.Controls.Add(this.m_label21);
            this.Controls.Add(this.m_label22);
            this.Controls.Add(this.m_label23);
            this.Controls.Add(this.m_checkBox16);
            this.Controls.Add(this.m_checkBox17);
            this.Controls.Add(this.m_checkBox18);
            this.Controls.Add(this.m_checkBox19);
            this.Controls.Add(this.m_checkBox20);
            this.Controls.Add(this.m_checkBox21);
            this.Controls.Add(this.m_checkBox22);
            this.Controls.Add(this.m_checkBox23);
            this.Controls.Add(this.m_label8);
            this.Controls.Add(this.m_label9);
            this.Controls.Add(this.m_label10);
            this.Controls.Add(this.m_label11);
            this.Controls.Add(this.m_label12);
            this.Controls.Add(this.m_label13);
            this.Controls.Add(this.m_label14);
            this.Controls.Add(this.m_label15);
            this.Controls.Add(this.m_checkBox8);
            this.Controls.Add(this.m_checkBox9);
            this.Controls.Add(this.m_checkBox10);
            this.Controls.Add(this.m_checkBox11);
            this.Controls.Add(this.m_checkBox12);
            this.Controls.Add(this.m_checkBox13);
            this.Controls.Add(this.m_checkBox14);
            this.Controls.Add(this.m_checkBox15);
            this.Controls.Add(this.m_label7);
            this.Controls.Add(this.m_label6);
            this.Controls.Add(this.m_label5);
            this.Controls.Add(this.m_label4);
            this.Controls.Add(this.m_label3);
            this.Controls.Add(this.m_label2);
            this.Controls.Add(this.m_label1);
            this.Controls.Add(this.m_numericUpDown1);
            this.Controls.Add(this.m_labelZustand);
            this.Controls.Add(this.m_label0);
            this.Controls.Add(this.m_checkBox0);
            this.Controls.Add(this.m_checkBox1);
            this.Controls.Add(this.m_checkBox2);
            this.Controls.Add(this.m_checkBox3);
            this.Controls.Add(this.m_checkBox4);
            this.Controls.Add(this.m_checkBox5);
            this.Controls.Add(this.m_checkBox6);
            this.Controls.Add(this.m_checkBox7);
            this.Controls.Add(this.m_pictureBox1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "HwPortStatePanel";
            this.Size = new System.Drawing.Size(1100, 23);
            this.Load += new System.EventHandler(this.HWPortStatePanel_Load);
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDown1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
