namespace ESTW {
    partial class ZugPositionAendern {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZugPositionAendern));
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.groupBoxStandort = new System.Windows.Forms.GroupBox();
            this.radioButtonAufDerAnlageFunktionsbereit = new System.Windows.Forms.RadioButton();
            this.radioButtonAufDerAnlageWagenuntersuchung = new System.Windows.Forms.RadioButton();
            this.radioButtonAufDerAnlageAkkuLaden = new System.Windows.Forms.RadioButton();
            this.radioButtonAufDerAnlageStreik = new System.Windows.Forms.RadioButton();
            this.radioButtonAufDerAnlageEntladen = new System.Windows.Forms.RadioButton();
            this.radioButtonAufDerAnlageBeladen = new System.Windows.Forms.RadioButton();
            this.radioButtonAufDerAnlageTanken = new System.Windows.Forms.RadioButton();
            this.radioButtonAufDerAnlageWartungOderDefekt = new System.Windows.Forms.RadioButton();
            this.groupBoxZugRichtung = new System.Windows.Forms.GroupBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.groupBoxZugAuswahl = new System.Windows.Forms.GroupBox();
            this.listViewZugAuswahl = new System.Windows.Forms.ListView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.groupBoxStandort.SuspendLayout();
            this.groupBoxZugRichtung.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBoxZugAuswahl.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(621, 62);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(90, 35);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "Abbrechen";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(621, 12);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(90, 35);
            this.buttonOK.TabIndex = 5;
            this.buttonOK.Text = "Übernehmen";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // groupBoxStandort
            // 
            this.groupBoxStandort.Controls.Add(this.radioButtonAufDerAnlageFunktionsbereit);
            this.groupBoxStandort.Controls.Add(this.radioButtonAufDerAnlageWagenuntersuchung);
            this.groupBoxStandort.Controls.Add(this.radioButtonAufDerAnlageAkkuLaden);
            this.groupBoxStandort.Controls.Add(this.radioButtonAufDerAnlageStreik);
            this.groupBoxStandort.Controls.Add(this.radioButtonAufDerAnlageEntladen);
            this.groupBoxStandort.Controls.Add(this.radioButtonAufDerAnlageBeladen);
            this.groupBoxStandort.Controls.Add(this.radioButtonAufDerAnlageTanken);
            this.groupBoxStandort.Controls.Add(this.radioButtonAufDerAnlageWartungOderDefekt);
            this.groupBoxStandort.Location = new System.Drawing.Point(12, 251);
            this.groupBoxStandort.Name = "groupBoxStandort";
            this.groupBoxStandort.Size = new System.Drawing.Size(470, 118);
            this.groupBoxStandort.TabIndex = 11;
            this.groupBoxStandort.TabStop = false;
            this.groupBoxStandort.Text = "Neuer Standort des Zuges festlegen:";
            // 
            // radioButtonAufDerAnlageFunktionsbereit
            // 
            this.radioButtonAufDerAnlageFunktionsbereit.AutoSize = true;
            this.radioButtonAufDerAnlageFunktionsbereit.Checked = true;
            this.radioButtonAufDerAnlageFunktionsbereit.ForeColor = System.Drawing.Color.Green;
            this.radioButtonAufDerAnlageFunktionsbereit.Location = new System.Drawing.Point(15, 19);
            this.radioButtonAufDerAnlageFunktionsbereit.Name = "radioButtonAufDerAnlageFunktionsbereit";
            this.radioButtonAufDerAnlageFunktionsbereit.Size = new System.Drawing.Size(167, 17);
            this.radioButtonAufDerAnlageFunktionsbereit.TabIndex = 9;
            this.radioButtonAufDerAnlageFunktionsbereit.TabStop = true;
            this.radioButtonAufDerAnlageFunktionsbereit.Text = "Auf der Anlage funktionsbereit";
            this.radioButtonAufDerAnlageFunktionsbereit.UseVisualStyleBackColor = true;
            // 
            // radioButtonAufDerAnlageWagenuntersuchung
            // 
            this.radioButtonAufDerAnlageWagenuntersuchung.AutoSize = true;
            this.radioButtonAufDerAnlageWagenuntersuchung.ForeColor = System.Drawing.Color.DarkOrange;
            this.radioButtonAufDerAnlageWagenuntersuchung.Location = new System.Drawing.Point(15, 88);
            this.radioButtonAufDerAnlageWagenuntersuchung.Name = "radioButtonAufDerAnlageWagenuntersuchung";
            this.radioButtonAufDerAnlageWagenuntersuchung.Size = new System.Drawing.Size(198, 17);
            this.radioButtonAufDerAnlageWagenuntersuchung.TabIndex = 9;
            this.radioButtonAufDerAnlageWagenuntersuchung.Text = "Auf der Anlage Wagenuntersuchung";
            this.radioButtonAufDerAnlageWagenuntersuchung.UseVisualStyleBackColor = true;
            // 
            // radioButtonAufDerAnlageAkkuLaden
            // 
            this.radioButtonAufDerAnlageAkkuLaden.AutoSize = true;
            this.radioButtonAufDerAnlageAkkuLaden.ForeColor = System.Drawing.Color.DarkOrange;
            this.radioButtonAufDerAnlageAkkuLaden.Location = new System.Drawing.Point(243, 65);
            this.radioButtonAufDerAnlageAkkuLaden.Name = "radioButtonAufDerAnlageAkkuLaden";
            this.radioButtonAufDerAnlageAkkuLaden.Size = new System.Drawing.Size(152, 17);
            this.radioButtonAufDerAnlageAkkuLaden.TabIndex = 9;
            this.radioButtonAufDerAnlageAkkuLaden.Text = "Auf der Anlage Akku laden";
            this.radioButtonAufDerAnlageAkkuLaden.UseVisualStyleBackColor = true;
            // 
            // radioButtonAufDerAnlageStreik
            // 
            this.radioButtonAufDerAnlageStreik.AutoSize = true;
            this.radioButtonAufDerAnlageStreik.ForeColor = System.Drawing.Color.DarkOrange;
            this.radioButtonAufDerAnlageStreik.Location = new System.Drawing.Point(243, 88);
            this.radioButtonAufDerAnlageStreik.Name = "radioButtonAufDerAnlageStreik";
            this.radioButtonAufDerAnlageStreik.Size = new System.Drawing.Size(125, 17);
            this.radioButtonAufDerAnlageStreik.TabIndex = 9;
            this.radioButtonAufDerAnlageStreik.Text = "Auf der Anlage Streik";
            this.radioButtonAufDerAnlageStreik.UseVisualStyleBackColor = true;
            // 
            // radioButtonAufDerAnlageEntladen
            // 
            this.radioButtonAufDerAnlageEntladen.AutoSize = true;
            this.radioButtonAufDerAnlageEntladen.ForeColor = System.Drawing.Color.DarkOrange;
            this.radioButtonAufDerAnlageEntladen.Location = new System.Drawing.Point(243, 42);
            this.radioButtonAufDerAnlageEntladen.Name = "radioButtonAufDerAnlageEntladen";
            this.radioButtonAufDerAnlageEntladen.Size = new System.Drawing.Size(158, 17);
            this.radioButtonAufDerAnlageEntladen.TabIndex = 9;
            this.radioButtonAufDerAnlageEntladen.Text = "Auf der Anlage Am Entladen";
            this.radioButtonAufDerAnlageEntladen.UseVisualStyleBackColor = true;
            // 
            // radioButtonAufDerAnlageBeladen
            // 
            this.radioButtonAufDerAnlageBeladen.AutoSize = true;
            this.radioButtonAufDerAnlageBeladen.ForeColor = System.Drawing.Color.DarkOrange;
            this.radioButtonAufDerAnlageBeladen.Location = new System.Drawing.Point(243, 19);
            this.radioButtonAufDerAnlageBeladen.Name = "radioButtonAufDerAnlageBeladen";
            this.radioButtonAufDerAnlageBeladen.Size = new System.Drawing.Size(155, 17);
            this.radioButtonAufDerAnlageBeladen.TabIndex = 9;
            this.radioButtonAufDerAnlageBeladen.Text = "Auf der Anlage Am Beladen";
            this.radioButtonAufDerAnlageBeladen.UseVisualStyleBackColor = true;
            // 
            // radioButtonAufDerAnlageTanken
            // 
            this.radioButtonAufDerAnlageTanken.AutoSize = true;
            this.radioButtonAufDerAnlageTanken.ForeColor = System.Drawing.Color.DarkOrange;
            this.radioButtonAufDerAnlageTanken.Location = new System.Drawing.Point(15, 65);
            this.radioButtonAufDerAnlageTanken.Name = "radioButtonAufDerAnlageTanken";
            this.radioButtonAufDerAnlageTanken.Size = new System.Drawing.Size(135, 17);
            this.radioButtonAufDerAnlageTanken.TabIndex = 9;
            this.radioButtonAufDerAnlageTanken.Text = "Auf der Anlage Tanken";
            this.radioButtonAufDerAnlageTanken.UseVisualStyleBackColor = true;
            // 
            // radioButtonAufDerAnlageWartungOderDefekt
            // 
            this.radioButtonAufDerAnlageWartungOderDefekt.AutoSize = true;
            this.radioButtonAufDerAnlageWartungOderDefekt.ForeColor = System.Drawing.Color.DarkOrange;
            this.radioButtonAufDerAnlageWartungOderDefekt.Location = new System.Drawing.Point(15, 42);
            this.radioButtonAufDerAnlageWartungOderDefekt.Name = "radioButtonAufDerAnlageWartungOderDefekt";
            this.radioButtonAufDerAnlageWartungOderDefekt.Size = new System.Drawing.Size(196, 17);
            this.radioButtonAufDerAnlageWartungOderDefekt.TabIndex = 9;
            this.radioButtonAufDerAnlageWartungOderDefekt.Text = "Auf der Anlage Wartung oder defekt";
            this.radioButtonAufDerAnlageWartungOderDefekt.UseVisualStyleBackColor = true;
            // 
            // groupBoxZugRichtung
            // 
            this.groupBoxZugRichtung.Controls.Add(this.pictureBox4);
            this.groupBoxZugRichtung.Controls.Add(this.pictureBox1);
            this.groupBoxZugRichtung.Controls.Add(this.radioButton2);
            this.groupBoxZugRichtung.Controls.Add(this.radioButton1);
            this.groupBoxZugRichtung.Location = new System.Drawing.Point(14, 375);
            this.groupBoxZugRichtung.Name = "groupBoxZugRichtung";
            this.groupBoxZugRichtung.Size = new System.Drawing.Size(697, 126);
            this.groupBoxZugRichtung.TabIndex = 12;
            this.groupBoxZugRichtung.TabStop = false;
            this.groupBoxZugRichtung.Text = "Richtung des Zuges auf dem Gleis festlegen:";
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = global::ESTW.Properties.Resources.db_051_019aw;
            this.pictureBox4.Location = new System.Drawing.Point(360, 48);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(322, 60);
            this.pictureBox4.TabIndex = 1;
            this.pictureBox4.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::ESTW.Properties.Resources.db_051_019awl;
            this.pictureBox1.Location = new System.Drawing.Point(14, 48);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(324, 60);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(564, 19);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.radioButton2.Size = new System.Drawing.Size(118, 17);
            this.radioButton2.TabIndex = 0;
            this.radioButton2.Text = "<-- Zugspitze rechts";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Checked = true;
            this.radioButton1.Location = new System.Drawing.Point(15, 19);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(110, 17);
            this.radioButton1.TabIndex = 0;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "<-- Zugspitze links";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // groupBoxZugAuswahl
            // 
            this.groupBoxZugAuswahl.Controls.Add(this.listViewZugAuswahl);
            this.groupBoxZugAuswahl.Location = new System.Drawing.Point(12, 12);
            this.groupBoxZugAuswahl.Name = "groupBoxZugAuswahl";
            this.groupBoxZugAuswahl.Size = new System.Drawing.Size(470, 233);
            this.groupBoxZugAuswahl.TabIndex = 13;
            this.groupBoxZugAuswahl.TabStop = false;
            this.groupBoxZugAuswahl.Text = "Zug auswählen (falls mehrere Züge im Gleis)";
            // 
            // listViewZugAuswahl
            // 
            this.listViewZugAuswahl.FullRowSelect = true;
            this.listViewZugAuswahl.HideSelection = false;
            this.listViewZugAuswahl.LargeImageList = this.imageList1;
            this.listViewZugAuswahl.Location = new System.Drawing.Point(6, 19);
            this.listViewZugAuswahl.MultiSelect = false;
            this.listViewZugAuswahl.Name = "listViewZugAuswahl";
            this.listViewZugAuswahl.ShowGroups = false;
            this.listViewZugAuswahl.Size = new System.Drawing.Size(458, 208);
            this.listViewZugAuswahl.TabIndex = 0;
            this.listViewZugAuswahl.UseCompatibleStateImageBehavior = false;
            this.listViewZugAuswahl.View = System.Windows.Forms.View.Tile;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "dr_4_382902l.gif");
            this.imageList1.Images.SetKeyName(1, "disp_es64f4_itl.gif");
            this.imageList1.Images.SetKeyName(2, "dr_4_382902l.gif");
            // 
            // ZugPositionAendern
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(723, 511);
            this.ControlBox = false;
            this.Controls.Add(this.groupBoxZugAuswahl);
            this.Controls.Add(this.groupBoxZugRichtung);
            this.Controls.Add(this.groupBoxStandort);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "ZugPositionAendern";
            this.Text = "Zugposition ändern";
            this.Load += new System.EventHandler(this.ZugPositionAendern_Load);
            this.groupBoxStandort.ResumeLayout(false);
            this.groupBoxStandort.PerformLayout();
            this.groupBoxZugRichtung.ResumeLayout(false);
            this.groupBoxZugRichtung.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBoxZugAuswahl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.GroupBox groupBoxStandort;
        private System.Windows.Forms.RadioButton radioButtonAufDerAnlageFunktionsbereit;
        private System.Windows.Forms.RadioButton radioButtonAufDerAnlageWartungOderDefekt;
        private System.Windows.Forms.GroupBox groupBoxZugRichtung;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButtonAufDerAnlageWagenuntersuchung;
        private System.Windows.Forms.RadioButton radioButtonAufDerAnlageAkkuLaden;
        private System.Windows.Forms.RadioButton radioButtonAufDerAnlageStreik;
        private System.Windows.Forms.RadioButton radioButtonAufDerAnlageEntladen;
        private System.Windows.Forms.RadioButton radioButtonAufDerAnlageBeladen;
        private System.Windows.Forms.RadioButton radioButtonAufDerAnlageTanken;
        private System.Windows.Forms.GroupBox groupBoxZugAuswahl;
        private System.Windows.Forms.ListView listViewZugAuswahl;
        private System.Windows.Forms.ImageList imageList1;
    }
}
