/*
 * Shows a form in which the user types a train number and picks an offering station from a list
 * the caller supplies. The caller fills the list through AnbietefeldAuswahl and can preselect an
 * entry with SelectEntry. After the form closes, the caller reads Zugnummer, Anbietefeld and
 * DialogResult. Both change handlers apply the same test, so the OK button is enabled only while
 * the text box is non-empty and a list entry is selected.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ESTW
{
	/// <summary>
	/// Anzeigeformular zum Anbieten einer Zugnummer von einem anderen Stellwerk im ESTW.
	/// </summary>
	public class ZugnummerAnbieten : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelZN;
		private System.Windows.Forms.TextBox textBoxZugnummer;
		private System.Windows.Forms.ListBox listBoxAnbietestation;
		private System.Windows.Forms.Button buttonHilfe;
		private System.Windows.Forms.Button buttonAbbrechen;
		private System.Windows.Forms.Button buttonOK;
		
		private string m_Zugnummer;
		private string[] m_AnbietefeldAuswahl;
		private string m_Auswahl;
		/// <summary>
		/// -1 means no entry is chosen, which keeps OK disabled until the list reports a valid
		/// index.
		/// </summary>
		private int m_SelectedIndex =-1;

		protected bool m_bDisposed = false;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		public ZugnummerAnbieten()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		public string Zugnummer
		{
			get{ return m_Zugnummer; }
			set{ m_Zugnummer = value; }
		}
		
		public string[] AnbietefeldAuswahl
		{
			get{ return m_AnbietefeldAuswahl; }
			set
			{
				m_AnbietefeldAuswahl = value;

				// Liste Anbietestation füllen
				if (m_AnbietefeldAuswahl != null )
				{
					this.listBoxAnbietestation.Items.Clear();
					// The items keep the array's order, so a list index can be used directly as an
					// index into m_AnbietefeldAuswahl.
					this.listBoxAnbietestation.Items.AddRange( m_AnbietefeldAuswahl );
				}
			}
		}

		public string Anbietefeld
		{
			get{ return m_Auswahl; }
			set{ m_Auswahl = value; }
		}
		
		private void textBoxZugnummer_TextChanged(object sender, System.EventArgs e)
		{
			if ( String.IsNullOrEmpty(textBoxZugnummer.Text) || m_SelectedIndex < 0 )
			{
				buttonOK.Enabled = false;
			}
			else
			{
				buttonOK.Enabled = true;
			}
		}

		private void listBoxAnbietestation_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.m_SelectedIndex = listBoxAnbietestation.SelectedIndex;
			// If the selection drops to -1, Anbietefeld keeps its previous value.
			if ( m_SelectedIndex >= 0 )
				Anbietefeld = m_AnbietefeldAuswahl[m_SelectedIndex];
			// Okbutton aktivieren
			if ( string.IsNullOrEmpty(textBoxZugnummer.Text) || m_SelectedIndex < 0 )
			{
				buttonOK.Enabled = false;
			}
			else
			{
				buttonOK.Enabled = true;
			}
		}


		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			// The typed number is copied out only on confirmation; cancelling sets Zugnummer to an
			// empty string instead.
			Zugnummer = textBoxZugnummer.Text;
			this.DialogResult = buttonOK.DialogResult;
			// Fenster schließen
			Close();
		}

		private void buttonAbbrechen_Click(object sender, System.EventArgs e)
		{
			Zugnummer = "";
			this.DialogResult = buttonAbbrechen.DialogResult;
			// Fenster schließen
			Close();
		}

		public void SelectEntry( string entry)
		{
			// FindStringExact ignores case; if the entry is not found, the current selection
			// stays. Setting SelectedIndex raises SelectedIndexChanged, which updates Anbietefeld
			// and the OK state.
			int index = this.listBoxAnbietestation.FindStringExact(entry);
			if ( index >= 0 ) 
			{
				this.listBoxAnbietestation.SelectedIndex = index;
			}
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( !this.m_bDisposed )
			{
				// The flag is set before the controls are released, so a second call does nothing.
				this.m_bDisposed = true;			//	in this method we check this flag to avoid multiple disposing
				if( disposing )
				{
					/* dispose all resources here
					 */
					this.labelZN.Dispose();
					this.textBoxZugnummer.Dispose();
					this.listBoxAnbietestation.Dispose();
					this.buttonHilfe.Dispose();
					this.buttonAbbrechen.Dispose();
					this.buttonOK.Dispose();

					if(components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			} // if
		} // Dispose
		
		public void Dispose()
		{
			// GC.SuppressFinalize runs only on the first call, together with the actual cleanup.
			if( !this.m_bDisposed )
			{
				this.Dispose( true );
				System.GC.SuppressFinalize( this );
			} // if
		} // Dispose

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.labelZN = new System.Windows.Forms.Label();
			this.textBoxZugnummer = new System.Windows.Forms.TextBox();
			this.listBoxAnbietestation = new System.Windows.Forms.ListBox();
			this.buttonHilfe = new System.Windows.Forms.Button();
			this.buttonAbbrechen = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelZN
			// 
			this.labelZN.AutoSize = true;
			this.labelZN.Location = new System.Drawing.Point(12, 21);
			this.labelZN.Name = "labelZN";
			this.labelZN.Size = new System.Drawing.Size(66, 13);
			this.labelZN.TabIndex = 6;
			this.labelZN.Text = "Zugnummer:";
			// 
			// textBoxZugnummer
			// 
			this.textBoxZugnummer.Location = new System.Drawing.Point(93, 18);
			this.textBoxZugnummer.Name = "textBoxZugnummer";
			this.textBoxZugnummer.Size = new System.Drawing.Size(121, 20);
			this.textBoxZugnummer.TabIndex = 5;
			this.textBoxZugnummer.TextChanged += new System.EventHandler(this.textBoxZugnummer_TextChanged);
			// 
			// listBoxAnbietestation
			// 
			this.listBoxAnbietestation.FormattingEnabled = true;
			this.listBoxAnbietestation.Location = new System.Drawing.Point(15, 53);
			this.listBoxAnbietestation.Name = "listBoxAnbietestation";
			this.listBoxAnbietestation.Size = new System.Drawing.Size(238, 95);
			this.listBoxAnbietestation.TabIndex = 7;
			this.listBoxAnbietestation.SelectedIndexChanged += new System.EventHandler(this.listBoxAnbietestation_SelectedIndexChanged);
			// 
			// buttonHilfe
			// 
			this.buttonHilfe.Enabled = false;
			this.buttonHilfe.Location = new System.Drawing.Point(178, 165);
			this.buttonHilfe.Name = "buttonHilfe";
			this.buttonHilfe.Size = new System.Drawing.Size(75, 23);
			this.buttonHilfe.TabIndex = 10;
			this.buttonHilfe.Text = "Hilfe";
			this.buttonHilfe.UseVisualStyleBackColor = true;
			// 
			// buttonAbbrechen
			// 
			this.buttonAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonAbbrechen.Location = new System.Drawing.Point(96, 166);
			this.buttonAbbrechen.Name = "buttonAbbrechen";
			this.buttonAbbrechen.Size = new System.Drawing.Size(75, 23);
			this.buttonAbbrechen.TabIndex = 9;
			this.buttonAbbrechen.Text = "Abbrechen";
			this.buttonAbbrechen.UseVisualStyleBackColor = true;
			this.buttonAbbrechen.Click += new System.EventHandler(this.buttonAbbrechen_Click);
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Enabled = false;
			this.buttonOK.Location = new System.Drawing.Point(15, 166);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 8;
			this.buttonOK.Text = "Übernehmen";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// ZugnummerAnbieten
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(269, 205);
			this.ControlBox = false;
			this.Controls.Add(this.buttonHilfe);
			this.Controls.Add(this.buttonAbbrechen);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.listBoxAnbietestation);
			this.Controls.Add(this.labelZN);
			this.Controls.Add(this.textBoxZugnummer);
			this.Name = "ZugnummerAnbieten";
			this.Text = "Zugnummer anbieten";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
