namespace Wizard
{
	public partial class FahrwegsuchePage7
	{
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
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
			this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
			this.checkedListBoxFahrwege = new System.Windows.Forms.CheckedListBox();
			this.labelFahrwege = new System.Windows.Forms.Label();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.buttonStart = new System.Windows.Forms.Button();
			this.backgroundWorkerWeiterButton = new System.ComponentModel.BackgroundWorker();
			((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).BeginInit();
			this.SuspendLayout();
			// 
			// m_titleLabel
			// 
			this.m_titleLabel.Text = "Fahrweg suchen";
			// 
			// m_subtitleLabel
			// 
			this.m_subtitleLabel.Text = "Alle möglichen Fahrwege zwischen Startpunkt und Zielpunkt auflisten und einen davon auswählen.";
			// 
			// backgroundWorker
			// 
			this.backgroundWorker.WorkerReportsProgress = true;
			this.backgroundWorker.WorkerSupportsCancellation = true;
			this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
			this.backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
			this.backgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_ProgressChanged);
			// 
			// checkedListBoxFahrwege
			// 
			this.checkedListBoxFahrwege.CheckOnClick = true;
			this.checkedListBoxFahrwege.FormattingEnabled = true;
			this.checkedListBoxFahrwege.HorizontalScrollbar = true;
			this.checkedListBoxFahrwege.Location = new System.Drawing.Point(118, 112);
			this.checkedListBoxFahrwege.Name = "checkedListBoxFahrwege";
			this.checkedListBoxFahrwege.Size = new System.Drawing.Size(499, 274);
			this.checkedListBoxFahrwege.TabIndex = 24;
			// 
			// labelFahrwege
			// 
			this.labelFahrwege.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelFahrwege.Location = new System.Drawing.Point(118, 77);
			this.labelFahrwege.Name = "labelFahrwege";
			this.labelFahrwege.Size = new System.Drawing.Size(499, 24);
			this.labelFahrwege.TabIndex = 23;
			this.labelFahrwege.Text = "Mögliche Fahrwege";
			this.labelFahrwege.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// progressBar
			// 
			this.progressBar.Location = new System.Drawing.Point(15, 153);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(87, 23);
			this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
			this.progressBar.TabIndex = 22;
			this.progressBar.Visible = false;
			// 
			// buttonStart
			// 
			this.buttonStart.Location = new System.Drawing.Point(15, 77);
			this.buttonStart.Name = "buttonStart";
			this.buttonStart.Size = new System.Drawing.Size(87, 59);
			this.buttonStart.TabIndex = 21;
			this.buttonStart.Text = "Aktualisiere Fahrwegsuche";
			this.buttonStart.UseVisualStyleBackColor = true;
			this.buttonStart.Click += new System.EventHandler(this.buttonStartStop_Click);
			// 
			// backgroundWorkerWeiterButton
			// 
			this.backgroundWorkerWeiterButton.WorkerReportsProgress = true;
			this.backgroundWorkerWeiterButton.WorkerSupportsCancellation = true;
			this.backgroundWorkerWeiterButton.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerWeiterButton_DoWork);
			this.backgroundWorkerWeiterButton.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorkerWeiterButton_ProgressChanged);
			// 
			// FahrwegsuchePage7
			// 
			this.Controls.Add(this.checkedListBoxFahrwege);
			this.Controls.Add(this.labelFahrwege);
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.buttonStart);
			this.Name = "FahrwegsuchePage7";
			this.Controls.SetChildIndex(this.m_headerPanel, 0);
			this.Controls.SetChildIndex(this.m_headerSeparator, 0);
			this.Controls.SetChildIndex(this.m_titleLabel, 0);
			this.Controls.SetChildIndex(this.m_subtitleLabel, 0);
			this.Controls.SetChildIndex(this.m_headerPicture, 0);
			this.Controls.SetChildIndex(this.buttonStart, 0);
			this.Controls.SetChildIndex(this.progressBar, 0);
			this.Controls.SetChildIndex(this.labelFahrwege, 0);
			this.Controls.SetChildIndex(this.checkedListBoxFahrwege, 0);
			((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
