/*
 * Edits one ESTWRootGleisfreimeldegruppe: SetObjRef loads its Stellbefehl, Name and HWPort into
 * two text boxes and a list built from the HW ports in Form1.m_estwRoot that have a non-empty ID.
 * Each edit sets ValueChanged, which enables the apply button, and checks that field again at
 * once, showing missing, non-unique or wrongly cased values through the error provider. Apply
 * writes the fields back through SetValuesToObj and has Form1 refresh its group list, while Cancel
 * reloads from the object. Init must run before loading, because loading and saving use the stored
 * Form1. m_bGuiUpdate is true while this control makes Form1 refresh, so CheckValueChanged does
 * not prompt during that refresh.
 */
using System;
using System.Text.RegularExpressions;
using System.ComponentModel;
using System.Windows.Forms;

namespace ESTWSpurplanEditor
{
	/// <summary>
	/// Summary description for Gleisfreimeldung.
	/// </summary>
	public class Gleisfreimeldung : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// The object being edited; it stays null when SetObjRef gets null or an object that is not
		/// an ESTWRootGleisfreimeldegruppe, and then loading and saving do nothing.
		/// </summary>
		private ESTWRootGleisfreimeldegruppe m_objRef = null;
		private bool m_bValueChanged = false;
		private Form1 m_frmForm1 = null;
		/// <summary>
		/// True only while Form1.UpdateGleisfreimeldegruppen runs from within this control.
		/// </summary>
		private bool m_bGuiUpdate = false;
		/// <summary>
		/// Allows digits, letters of either case and underscore; because of the star an empty text
		/// matches, so emptiness is reported by the error provider and not here.
		/// </summary>
		private readonly Regex m_ValidateInputs = new Regex("^[0-9A-Za-z_]*$");
		/// <summary>
		/// Allows uppercase letters only; used for the Stellbefehl box.
		/// </summary>
		private readonly Regex m_ValidateInputsGr = new Regex("^[0-9A-Z_]*$");

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.GroupBox groupBoxHWPort;
		private System.Windows.Forms.ListBox listBoxHWPort;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonApply;
		private System.Windows.Forms.GroupBox groupBoxName;
		private System.Windows.Forms.TextBox textBoxName;
		private System.Windows.Forms.ErrorProvider errorProvider;
		private System.Windows.Forms.LinkLabel linkLabelName;
		private System.Windows.Forms.LinkLabel linkLabelHWPort;
		private System.Windows.Forms.GroupBox groupBoxStellbefehl;
		private System.Windows.Forms.TextBox textBoxStellbefehl;
		private System.Windows.Forms.LinkLabel linkLabelStellbefehl;
		private System.Windows.Forms.Button buttonGoto;

		public Gleisfreimeldung()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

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
            this.components = new System.ComponentModel.Container();
            this.groupBoxHWPort = new System.Windows.Forms.GroupBox();
            this.buttonGoto = new System.Windows.Forms.Button();
            this.linkLabelHWPort = new System.Windows.Forms.LinkLabel();
            this.listBoxHWPort = new System.Windows.Forms.ListBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.groupBoxName = new System.Windows.Forms.GroupBox();
            this.linkLabelName = new System.Windows.Forms.LinkLabel();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.textBoxStellbefehl = new System.Windows.Forms.TextBox();
            this.groupBoxStellbefehl = new System.Windows.Forms.GroupBox();
            this.linkLabelStellbefehl = new System.Windows.Forms.LinkLabel();
            this.groupBoxHWPort.SuspendLayout();
            this.groupBoxName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBoxStellbefehl.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxHWPort
            // 
            this.groupBoxHWPort.Controls.Add(this.buttonGoto);
            this.groupBoxHWPort.Controls.Add(this.linkLabelHWPort);
            this.groupBoxHWPort.Controls.Add(this.listBoxHWPort);
            this.groupBoxHWPort.Location = new System.Drawing.Point(4, 62);
            this.groupBoxHWPort.Name = "groupBoxHWPort";
            this.groupBoxHWPort.Size = new System.Drawing.Size(264, 134);
            this.groupBoxHWPort.TabIndex = 2;
            this.groupBoxHWPort.TabStop = false;
            this.groupBoxHWPort.Text = "Hardware Port";
            // 
            // buttonGoto
            // 
            this.buttonGoto.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonGoto.BackColor = System.Drawing.SystemColors.Control;
            this.buttonGoto.BackgroundImage = global::ESTWSpurplanEditor.Properties.Resources.GoLtrHS;
            this.buttonGoto.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonGoto.Location = new System.Drawing.Point(204, 33);
            this.buttonGoto.Name = "buttonGoto";
            this.buttonGoto.Size = new System.Drawing.Size(25, 20);
            this.buttonGoto.TabIndex = 5;
            this.buttonGoto.UseVisualStyleBackColor = false;
            this.buttonGoto.Click += new System.EventHandler(this.buttonGoto_Click);
            this.buttonGoto.EnabledChanged += new System.EventHandler(this.buttonGoto_EnabledChanged);
            // 
            // linkLabelHWPort
            // 
            this.linkLabelHWPort.AutoSize = true;
            this.linkLabelHWPort.Location = new System.Drawing.Point(201, 66);
            this.linkLabelHWPort.Name = "linkLabelHWPort";
            this.linkLabelHWPort.Size = new System.Drawing.Size(45, 13);
            this.linkLabelHWPort.TabIndex = 1;
            this.linkLabelHWPort.TabStop = true;
            this.linkLabelHWPort.Text = "HWPort";
            this.linkLabelHWPort.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelHWPort_LinkClicked);
            // 
            // listBoxHWPort
            // 
            this.errorProvider.SetError(this.listBoxHWPort, "Eingabewert fehlt");
            this.listBoxHWPort.FormattingEnabled = true;
            this.listBoxHWPort.HorizontalScrollbar = true;
            this.listBoxHWPort.Location = new System.Drawing.Point(5, 19);
            this.listBoxHWPort.Name = "listBoxHWPort";
            this.listBoxHWPort.Size = new System.Drawing.Size(168, 108);
            this.listBoxHWPort.TabIndex = 0;
            this.listBoxHWPort.SelectedValueChanged += new System.EventHandler(this.listBoxHWPort_SelectedValueChanged);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.BackColor = System.Drawing.SystemColors.Control;
            this.buttonCancel.Location = new System.Drawing.Point(617, 61);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(94, 23);
            this.buttonCancel.TabIndex = 4;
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
            this.buttonApply.TabIndex = 3;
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
            this.groupBoxName.Size = new System.Drawing.Size(174, 50);
            this.groupBoxName.TabIndex = 0;
            this.groupBoxName.TabStop = false;
            this.groupBoxName.Text = "Name";
            // 
            // linkLabelName
            // 
            this.linkLabelName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.linkLabelName.AutoSize = true;
            this.linkLabelName.Location = new System.Drawing.Point(131, 23);
            this.linkLabelName.Name = "linkLabelName";
            this.linkLabelName.Size = new System.Drawing.Size(35, 13);
            this.linkLabelName.TabIndex = 1;
            this.linkLabelName.TabStop = true;
            this.linkLabelName.Text = "Name";
            this.linkLabelName.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelName_LinkClicked);
            // 
            // textBoxName
            // 
            this.textBoxName.AcceptsReturn = true;
            this.textBoxName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.errorProvider.SetError(this.textBoxName, "Eingabewert fehlt");
            this.textBoxName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxName.Location = new System.Drawing.Point(6, 20);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(103, 20);
            this.textBoxName.TabIndex = 0;
            this.textBoxName.TextChanged += new System.EventHandler(this.textBoxName_TextChanged);
            this.textBoxName.Validating += new System.ComponentModel.CancelEventHandler(this.ValidatingEditfelder);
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
            this.textBoxStellbefehl.Size = new System.Drawing.Size(79, 20);
            this.textBoxStellbefehl.TabIndex = 1;
            this.textBoxStellbefehl.TextChanged += new System.EventHandler(this.textBoxStellbefehl_TextChanged);
            this.textBoxStellbefehl.Validating += new System.ComponentModel.CancelEventHandler(this.ValidatingEditfelderGr);
            // 
            // groupBoxStellbefehl
            // 
            this.groupBoxStellbefehl.Controls.Add(this.linkLabelStellbefehl);
            this.groupBoxStellbefehl.Controls.Add(this.textBoxStellbefehl);
            this.groupBoxStellbefehl.Location = new System.Drawing.Point(183, 3);
            this.groupBoxStellbefehl.Name = "groupBoxStellbefehl";
            this.groupBoxStellbefehl.Size = new System.Drawing.Size(187, 50);
            this.groupBoxStellbefehl.TabIndex = 1;
            this.groupBoxStellbefehl.TabStop = false;
            this.groupBoxStellbefehl.Text = "Stellbefehl";
            // 
            // linkLabelStellbefehl
            // 
            this.linkLabelStellbefehl.AutoSize = true;
            this.linkLabelStellbefehl.Location = new System.Drawing.Point(112, 23);
            this.linkLabelStellbefehl.Name = "linkLabelStellbefehl";
            this.linkLabelStellbefehl.Size = new System.Drawing.Size(56, 13);
            this.linkLabelStellbefehl.TabIndex = 1;
            this.linkLabelStellbefehl.TabStop = true;
            this.linkLabelStellbefehl.Text = "Stellbefehl";
            this.linkLabelStellbefehl.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelStellbefehl_LinkClicked);
            // 
            // Gleisfreimeldung
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.groupBoxStellbefehl);
            this.Controls.Add(this.groupBoxHWPort);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.groupBoxName);
            this.Name = "Gleisfreimeldung";
            this.Size = new System.Drawing.Size(729, 385);
            this.groupBoxHWPort.ResumeLayout(false);
            this.groupBoxHWPort.PerformLayout();
            this.groupBoxName.ResumeLayout(false);
            this.groupBoxName.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBoxStellbefehl.ResumeLayout(false);
            this.groupBoxStellbefehl.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
		#region Properties
		/// <summary>
		/// Stores the main form, which loading, saving, Apply, Cancel and Goto all use.
		/// </summary>
		public void Init(Form1 frmForm1)
		{
			m_frmForm1 = frmForm1;
		}

		public bool ValueChanged
		{
			get 
			{
				return m_bValueChanged;
			}
			// Keeps buttonApply.Enabled equal to the flag.
			set 
			{
				m_bValueChanged = value;
				if (m_bValueChanged)
				{
					buttonApply.Enabled = true;
				}
				else
				{
					buttonApply.Enabled = false;
				}
			}
		}
		#endregion
		/// <summary>
		/// SetObjRef ist verantwortlich die Daten aus einem ESTWObjekt ins Form zu laden und alle notwendigen Initalisierungen für die GUI 
		/// vorzubereiten
		/// </summary>
		/// <param name="obj">Referenz auf ein Datenobjekt vom Typ ESTWRootGleisfreimeldegruppe </param>
		public void SetObjRef(IUniqueID obj)
		{
			// Passing the same object again does not reload it, so unsaved edits in the controls
			// stay.
			if (m_objRef != obj)
			{
				if (obj != null)
				{
					m_objRef = obj as ESTWRootGleisfreimeldegruppe;
					GetValuesFromObj();
				}
				else
				{
					m_objRef = null;
				}
			}
		}

		/// <summary>
		/// Returns true only when there are unsaved edits, no refresh started here is running, and
		/// the user answers Yes; the caller decides what to do then.
		/// </summary>
		public bool CheckValueChanged()
		{
			bool bCancel = false;
		
			if (ValueChanged && !m_bGuiUpdate)
			{//Geändert 
				if (MessageBox.Show("Änderungen übernehmen?", "Werte wurden geändert", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) 
				{
					bCancel = true;
				}
			}
			return bCancel;
		}


		private void GetValuesFromObj()
		{
			if (m_objRef != null)
			{
				textBoxStellbefehl.Text = m_objRef.Stellbefehl;
				textBoxName.Text = m_objRef.Name;
				#region FK-Felder
				listBoxHWPort.Items.Clear();
				// The list is rebuilt on every load, one entry per port, in the form "[ID] Name",
				// e.g. "[ABC123] Port".
				for (int i= 0; i<Form1.m_estwRoot.AllHWPorts.Length;i++)
				{
					if (Form1.m_estwRoot.AllHWPorts[i].ID != null && Form1.m_estwRoot.AllHWPorts[i].ID != "")
					{
						listBoxHWPort.Items.Add("["+ Form1.m_estwRoot.AllHWPorts[i].ID +"] "+ Form1.m_estwRoot.AllHWPorts[i].Name);
					}
				}

				if (m_objRef.HWPort != null && m_objRef.HWPort != "")
				{
					// FindString looks for the first entry that starts with this text, ignoring
					// case; the closing bracket stops an ID from also matching a longer ID that
					// starts with it. Setting SelectedIndex raises SelectedValueChanged, which
					// sets ValueChanged.
					int iID = listBoxHWPort.FindString("["+ m_objRef.HWPort+"]");
					if (iID >= 0)
					{
						listBoxHWPort.SelectedIndex = iID;
						buttonGoto.Enabled = true;
					}
					else
					{
						buttonGoto.Enabled = false;
					}
				}
				else
					buttonGoto.Enabled = false;
				#endregion
				// The placeholder "GFM_" counts as a missing name.
				if ((textBoxName.Text.Length == 0) || (textBoxName.Text == "GFM_"))
				{
					errorProvider.SetError(textBoxName, "Eingabewert fehlt");
				}
				else if (!m_objRef.IsUniqueName(textBoxName.Text))
				{
					errorProvider.SetError(textBoxName, "Name ist nicht eindeutig");
				}
				else
				{
					errorProvider.SetError(textBoxName, "");
				}			
				
				if ((textBoxStellbefehl.Text.Length == 0) || (textBoxStellbefehl.Text == "GFM"))
				{
					errorProvider.SetError(textBoxStellbefehl, "Eingabewert fehlt");
				}
				else if (textBoxStellbefehl.Text != textBoxStellbefehl.Text.ToUpper())
				{
					errorProvider.SetError(textBoxStellbefehl, "Nur Großschreibung für Stellbefehl erlaubt");
				}
				else if (!m_objRef.IsUniqueStellbefehl(textBoxStellbefehl.Text))
				{
					errorProvider.SetError(textBoxStellbefehl, "Stellbefehl ist nicht eindeutig");
				}
				else
				{
					errorProvider.SetError(textBoxStellbefehl, "");
				}
				if ((listBoxHWPort.SelectedIndex == -1))
				{
					errorProvider.SetError(listBoxHWPort, "Auswahl fehlt");
				}
				else if ((listBoxHWPort.SelectedIndex >=0) && (!m_objRef.IsUniqueHwPort(listBoxHWPort.SelectedItem.ToString().Substring(1,6))))
				{
					errorProvider.SetError(listBoxHWPort, "HWPort wird mehrfach verwendet");
				}
				else
				{
					errorProvider.SetError(listBoxHWPort, "");
				}

                // Sets the main form's caption by group type; any other type shows its enum name
                // with '_' replaced by spaces, so a value A_B gives "Spurgruppe A B".
                if (m_objRef.Type == ESTWRootGleisfreimeldegruppeType.Dauerueberwachung)
                {
                    m_frmForm1.labelEditObjectType.Text = "Gleisfreimeldegruppe Strommessung";
                }
                else if (m_objRef.Type == ESTWRootGleisfreimeldegruppeType.Achszaehlung)
                {
                    m_frmForm1.labelEditObjectType.Text = "Spurgruppe Achszählung";
                }
                else
                    m_frmForm1.labelEditObjectType.Text = "Spurgruppe " + m_objRef.Type.ToString().Replace('_',' ');
				// Reset here because filling the controls above raised TextChanged and
				// SelectedValueChanged, which set the flag.
				ValueChanged = false;
				
				// The placeholders are written after the reset, so their TextChanged sets
				// ValueChanged again, which enables apply and flags the value as missing.
				if (textBoxName.Text == null || textBoxName.Text.Equals(""))
				{
					textBoxName.Text = "GFM_";
				}
				if (textBoxStellbefehl.Text == null || textBoxStellbefehl.Text.Equals(""))
				{
					textBoxStellbefehl.Text = "GFM";
				}
			}
		}

		/// <summary>
		/// Copies the control values into the object; with bGuiUpdate true it also refreshes
		/// Form1's group list.
		/// </summary>
		public void SetValuesToObj(bool bGuiUpdate)
		{
			if (m_objRef != null)
			{	
				// Marks the whole document as modified.
				Form1.EstwChanged = true;
				m_objRef.Stellbefehl = textBoxStellbefehl.Text;
				m_objRef.Name = textBoxName.Text;
				// An ID is created only once, on the first save of an object that has none.
				if (m_objRef.ID == null)
					m_objRef.ID = m_objRef.CreateGfmid();
				if (listBoxHWPort.SelectedIndex >= 0)
				{
					string strItem = listBoxHWPort.SelectedItem.ToString();
					// Same six-character extraction as in the checks; with no selection the port
					// is cleared to null.
					m_objRef.HWPort = strItem.Substring(1,6);
				}
				else
					m_objRef.HWPort = null;

				if (bGuiUpdate)
				{
					// The flag is raised around the refresh so that CheckValueChanged does not
					// prompt while it runs.
					m_bGuiUpdate = true;
					m_frmForm1.UpdateGleisfreimeldegruppen();
					m_bGuiUpdate = false;
				}
				// ID uniqueness is checked after the write and shown on the name box; the next
				// name edit replaces this message.
				if (m_objRef != null && !m_objRef.IsUniqueID())
				{
					errorProvider.SetError(textBoxName, "ID ist nicht eindeutig");
				}
			}
			// Cleared even when no object is loaded.
			ValueChanged = false;
		}

		/// <summary>
		/// Uses the same checks, in the same order, as GetValuesFromObj.
		/// </summary>
		private void textBoxName_TextChanged(object sender, System.EventArgs e)
		{
			ValueChanged = true;
			if ((textBoxName.Text.Length == 0) || (textBoxName.Text == "GFM_"))
			{
				errorProvider.SetError(textBoxName, "Eingabewert fehlt");
			}
			else if (!m_objRef.IsUniqueName(textBoxName.Text))
			{
				errorProvider.SetError(textBoxName, "Name ist nicht eindeutig");
			}
			else
			{
				errorProvider.SetError(textBoxName, "");
			}			
		}

		private void linkLabelName_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			HelpDialog dlg = new HelpDialog(typeof(Gleisfreimeldung), "Name");
			dlg.Show(this);
		}

		/// <summary>
		/// Goto is enabled whenever a port is selected, even one that is used more than once.
		/// </summary>
		private void listBoxHWPort_SelectedValueChanged(object sender, System.EventArgs e)
		{
			ValueChanged = true;
			if ((listBoxHWPort.SelectedIndex == -1))
			{
				errorProvider.SetError(listBoxHWPort, "Auswahl fehlt");
				buttonGoto.Enabled = false;
			}
			else if ((listBoxHWPort.SelectedIndex >=0) && (!m_objRef.IsUniqueHwPort(listBoxHWPort.SelectedItem.ToString().Substring(1,6))))
			{
				errorProvider.SetError(listBoxHWPort, "HWPort wird mehrfach verwendet");
				buttonGoto.Enabled = true;
			}
			else
			{
				errorProvider.SetError(listBoxHWPort, "");
				buttonGoto.Enabled = true;
			}
		}

		private void linkLabelHWPort_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			HelpDialog dlg = new HelpDialog(typeof(Gleisfreimeldung), "HWPort");
			dlg.Show(this);
		}

		/// <summary>
		/// Saves without the refresh inside SetValuesToObj and then refreshes here, so the refresh
		/// runs after ValueChanged has been cleared.
		/// </summary>
		private void buttonApply_Click(object sender, System.EventArgs e)
		{
			SetValuesToObj(false);
			m_bGuiUpdate = true;
			m_frmForm1.UpdateGleisfreimeldegruppen();
			m_bGuiUpdate = false;
		}

		/// <summary>
		/// Discards the edits by reloading from the object; if no object is loaded the controls
		/// stay as they are.
		/// </summary>
		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			GetValuesFromObj();
			m_bGuiUpdate = true;
			m_frmForm1.UpdateGleisfreimeldegruppen();
			m_bGuiUpdate = false;
		}

		private void textBoxStellbefehl_TextChanged(object sender, System.EventArgs e)
		{
			ValueChanged = true;
			// Checks run in order: missing or placeholder, then casing, then uniqueness; with
			// CharacterCasing.Upper typed text is already uppercase.
			if ((textBoxStellbefehl.Text.Length == 0) || (textBoxStellbefehl.Text == "GFM"))
			{
				errorProvider.SetError(textBoxStellbefehl, "Eingabewert fehlt");
			}
			else if (textBoxStellbefehl.Text != textBoxStellbefehl.Text.ToUpper())
			{
				errorProvider.SetError(textBoxStellbefehl, "Nur Großschreibung für Stellbefehl erlaubt");
			}
			else if (!m_objRef.IsUniqueStellbefehl(textBoxStellbefehl.Text))
			{
				errorProvider.SetError(textBoxStellbefehl, "Stellbefehl ist nicht eindeutig");
			}
			else
			{
				errorProvider.SetError(textBoxStellbefehl, "");
			}			
		}

		private void linkLabelStellbefehl_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			HelpDialog dlg = new HelpDialog(typeof(Gleisfreimeldung), "Stellbefehl");
			dlg.Show(this);
		}

		/// <summary>
		/// Setting Cancel keeps focus in the box until the text matches.
		/// </summary>
		private void ValidatingEditfelder(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (!m_ValidateInputs.IsMatch(((Control)sender).Text))
			{
				MessageBox.Show(this, "Es sind nur folgende Zeichen erlaubt 0-9 A-Z a-z und das _ Zeichen!!!",
					"Ungültige Zeichen", MessageBoxButtons.OK);
				e.Cancel	=	true;
			}
		}
		
		private void ValidatingEditfelderGr(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (!m_ValidateInputsGr.IsMatch(((Control)sender).Text))
			{
				MessageBox.Show(this, "Es sind nur folgende Zeichen erlaubt 0-9 A-Z und das _ Zeichen!!!",
					"Ungültige Zeichen", MessageBoxButtons.OK);
				e.Cancel	=	true;
			}
		}

		/// <summary>
		/// Swaps the image so the button also looks disabled.
		/// </summary>
		private void buttonGoto_EnabledChanged(object sender, System.EventArgs e)
		{
			if (buttonGoto.Enabled)
			{
				buttonGoto.BackgroundImage = Properties.Resources.GoLtrHS;
			}
			else
			{
				buttonGoto.BackgroundImage = Properties.Resources.GoLtrHSDiabled;
			}
		}

		private void buttonGoto_Click(object sender, System.EventArgs e)
		{
			//Hole aus listBox die ID und suche dann im Baum das passende Objekt
			string strHWPort = listBoxHWPort.SelectedItem.ToString();
			// Takes the text between "[" and the first "]", so "[AB12] X" selects "AB12" in the
			// tree.
			int iStop = strHWPort.IndexOf("]");
			m_frmForm1.SelectTreeView(strHWPort.Substring(1,iStop-1));
		}
	}
}
