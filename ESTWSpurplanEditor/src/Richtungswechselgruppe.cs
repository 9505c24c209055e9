/*
 * A user control that edits the name and Stellbefehl of a direction-change group object on the
 * main form. SetObjRef binds the object and GetValuesFromObj loads its values into the text boxes.
 * TextChanged handlers set the change flag, which turns the Apply button on, and show errors for
 * empty, badly cased or non-unique input. Apply writes the values back through SetValuesToObj, and
 * Cancel reloads them from the object. Both then refresh the main form's list with m_bGuiUpdate
 * set, so CheckValueChanged does not prompt during that refresh. Init must be called with the main
 * form before any load or apply, because both use it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace ESTWSpurplanEditor
{
    public class Richtungswechselgruppe : System.Windows.Forms.UserControl, IGuiChangeObj
	{
        private System.Windows.Forms.ErrorProvider errorProvider;
        private GroupBox groupBoxStellbefehl;
        private LinkLabel linkLabelStellbefehl;
        private TextBox textBoxStellbefehl;
        private Button buttonCancel;
        private Button buttonApply;
        private GroupBox groupBoxName;
        private LinkLabel linkLabelName;
        private TextBox textBoxName;

        /// <summary>
        /// Holds the bound object; SetObjRef casts with "as", so an object of another type leaves
        /// this null.
        /// </summary>
        private ESTWRootRichtungswechselgruppe m_objRef;

        private bool m_bValueChanged;

        //Aktuelles Mainform
        private Form1 m_frmForm1;
        /// <summary>
        /// True only while UpdateRichtungswechselgruppen runs from this control; CheckValueChanged
        /// skips its question while it is set. The two regexes below use "*", so an empty text
        /// matches them; emptiness is flagged by the error provider instead.
        /// </summary>
        private bool m_bGuiUpdate = false;
        // Definition der erlaubten Eingabezeichen im Editfeld Richtwechselnamen
        readonly Regex m_ValidateInputs = new Regex("^[0-9A-Za-z_]*$");
        // Definition der erlaubten Eingabezeichen im Editfeld Stellbefehl
        readonly Regex m_ValidateInputsGr = new Regex("^[0-9A-Z_]*$");
        private System.ComponentModel.IContainer components = null;


		public Richtungswechselgruppe()
		{
			//
			// Erforderlich für die Windows Form-Designerunterstützung
			//
			InitializeComponent();
		}

        public void Init(Form1 frmForm1)
		{
            m_frmForm1 = frmForm1;
		}


        /// <summary>
        /// The setter keeps the Apply button's Enabled state equal to the flag.
        /// </summary>
        public bool ValueChanged
		{
			set
			{
				m_bValueChanged = value;
				if( m_bValueChanged )
				{
					buttonApply.Enabled = true;
				}
				else
				{
					buttonApply.Enabled = false;
				}
			}

			get
			{
				return m_bValueChanged;
			}
		}

        public void SetObjRef(IIconSelection obj)
		{
            // Compared before the cast by reference, so passing the already bound object again
            // keeps unsaved edits in the text boxes.
            bool bNewObj = (m_objRef != obj);

			if( obj != null )
			{
                m_objRef = obj as ESTWRootRichtungswechselgruppe;
				if( bNewObj )
				{
					//Nur bei echter Änderung neue Werte einlesen
					this.GetValuesFromObj();

                    // Binds the shared track-group view to this control after the values are
                    // loaded.
                    Program.m_mainForm.spurGruppenAnsicht.SetParent(this);
				}
			}
			else
			{
				m_objRef = null;
                // With no object, the shared view is detached and its object cleared as well.
                Program.m_mainForm.spurGruppenAnsicht.SetParent(null);
                Program.m_mainForm.spurGruppenAnsicht.SetObjRef(null);
			}

		}


		/// <summary>
		/// es wurden el. Werte geändert
		/// prüfen ob Werte übernommen werden sollen
		/// </summary>
		public bool CheckValueChanged()
		{
			// Returns true only if there are unsaved edits, no refresh is running, and the user
			// answers Yes; it returns false without asking otherwise.
			bool bValueChanged = false;

			if ( ValueChanged && !m_bGuiUpdate )
			{
				if (MessageBox.Show("Änderungen übernehmen?",
					                "Werte wurden geändert",
					                MessageBoxButtons.YesNo,
					                MessageBoxIcon.Question) == DialogResult.Yes)
				{
					bValueChanged = true;
				}
			}
			return bValueChanged;
		}


		/// <summary>
		/// Werte aus dem Objekt lesen und Änderungsflag löschen
		/// </summary>
		private void GetValuesFromObj()
		{
			if (m_objRef != null)
			{
				//Werte las String hinzufügen
				this.textBoxName.Text = m_objRef.Name;
				this.textBoxStellbefehl.Text = m_objRef.Stellbefehl;

				// Name checks run in order: empty, then not unique; an empty string sets the error
				// text back to "".
				if (this.textBoxName.Text.Length == 0)
				{errorProvider.SetError(this.textBoxName, "Eingabewert fehlt");}
				else if (!m_objRef.IsUniqueName(this.textBoxName.Text))
				{errorProvider.SetError(this.textBoxName, "Name ist nicht eindeutig");}
				else
				{errorProvider.SetError(this.textBoxName, "");}

				// Stellbefehl checks run in order: empty, not all upper case, not unique. For
				// example, "Ab1" fails the second check because ToUpper gives "AB1".
				if (this.textBoxStellbefehl.Text.Length == 0)
				{errorProvider.SetError(this.textBoxStellbefehl, "Eingabewert fehlt");}
				else if (this.textBoxStellbefehl.Text != this.textBoxStellbefehl.Text.ToUpper())
				{errorProvider.SetError(this.textBoxStellbefehl, "Nur Großschreibung für Stellbefehl erlaubt");}
				else if (!m_objRef.IsUniqueStellbefehl(this.textBoxStellbefehl.Text))
				{errorProvider.SetError(this.textBoxStellbefehl, "Stellbefehl ist nicht eindeutig");}
				else
				{errorProvider.SetError(this.textBoxStellbefehl, "");}

				// Filling the text boxes above fired both TextChanged handlers, which set
				// ValueChanged; it is cleared below so a freshly loaded object starts with Apply
				// disabled.
				m_frmForm1.labelEditObjectType.Text = "Spurgruppe Richtungswechsel";


				//Änderungsflag löschen
				this.ValueChanged = false;

                Program.m_mainForm.spurGruppenAnsicht.SetObjRef(m_objRef);
			}
		}


		/// <summary>
		/// es wurden el. Werte geändert
		/// übernehmen
		/// </summary>
		public void SetValuesToObj(bool bGuiUpdate)
		{
			if (m_objRef != null)
			{
				// Marks the project as modified before any field is written.
				Form1.EstwChanged = true;

				m_objRef.Name = this.textBoxName.Text;
				// An ID is generated only when the object has none, so renaming keeps an existing
				// ID.
				if( m_objRef.ID == null )
				{
					m_objRef.ID = m_objRef.CreateRichtungswechselId();
				}
				m_objRef.Stellbefehl = this.textBoxStellbefehl.Text;
                // The installation direction is taken from the icon currently chosen in the shared
                // track-group view.
                m_objRef.Einbaurichtung = Program.m_mainForm.spurGruppenAnsicht.CurrentIcon;

				// The flag guards the refresh so that CheckValueChanged does not ask during it.
				if (bGuiUpdate)
				{
					m_bGuiUpdate = true;
					m_frmForm1.UpdateRichtungswechselgruppen();
					m_bGuiUpdate = false;
				}

				{
					if (m_objRef != null)
					{
						// Checked after the ID is written; this error replaces any name error
						// shown before.
						if (!m_objRef.IsUniqueID())
							errorProvider.SetError(this.textBoxName, "ID ist nicht eindeutig");
					}
				}
			}

			//Änderungsflag löschen
			this.ValueChanged = false;
		}


		/// <summary>
		/// Wert wurde verändert
		/// Änderungsflag setzen und 
		/// Lable ändern?
		/// </summary>
		private void textBoxName_TextChanged(object sender, System.EventArgs e)
		{
			// The Apply button turns on with any edit, even one that leaves an error.
			this.ValueChanged = true;

			// Same checks as in GetValuesFromObj.
			if (this.textBoxName.Text.Length == 0)
			{errorProvider.SetError(this.textBoxName, "Eingabewert fehlt");}
			else if (!m_objRef.IsUniqueName(this.textBoxName.Text))
			{errorProvider.SetError(this.textBoxName, "Name ist nicht eindeutig");}
			else
			{errorProvider.SetError(this.textBoxName, "");}
		}


		/// <summary>
		/// Wert wurde verändert
		/// Änderungsflag setzen und 
		/// Lable ändern?
		/// </summary>
		private void textBoxStellbefehl_TextChanged(object sender, System.EventArgs e)
		{
			//Änderungsflag setzen 
			this.ValueChanged = true;

			// Same three checks as in GetValuesFromObj, in the same order.
			if (this.textBoxStellbefehl.Text.Length == 0)
			{errorProvider.SetError(this.textBoxStellbefehl, "Eingabewert fehlt");}
			else if (this.textBoxStellbefehl.Text != this.textBoxStellbefehl.Text.ToUpper())
			{errorProvider.SetError(this.textBoxStellbefehl, "Nur Großschreibung für Stellbefehl erlaubt");}
			else if (!m_objRef.IsUniqueStellbefehl(this.textBoxStellbefehl.Text))
			{errorProvider.SetError(this.textBoxStellbefehl, "Stellbefehl ist nicht eindeutig");}
			else
			{errorProvider.SetError(this.textBoxStellbefehl, "");}
		}


		/// <summary>
		/// Parameter anwenden
		/// </summary>
		private void buttonApply_Click( object sender, System.EventArgs e )
		{
			// Passes false and refreshes below, so the main form's list is updated once with the
			// guard set.
			SetValuesToObj(false);

			m_bGuiUpdate = true;
			m_frmForm1.UpdateRichtungswechselgruppen();
			m_bGuiUpdate = false;
		}


		/// <summary>
		/// Abbrechen
		/// Alle geänderten Parameter wiederherstellen
		/// </summary>
		private void buttonCancel_Click( object sender, System.EventArgs e )
		{
			// Discards edits by reloading from the bound object, which also clears the change
			// flag.
			GetValuesFromObj();
			
			m_bGuiUpdate = true;
			m_frmForm1.UpdateRichtungswechselgruppen();
			m_bGuiUpdate = false;
		}

		/// <summary>
		/// Hilfe für Feld Name
		/// </summary>
		private void linkLabelName_LinkClicked( object sender, LinkLabelLinkClickedEventArgs e )
		{
			// Opened modeless with this control as owner, keyed by this type and the field name.
			HelpDialog dlg = new HelpDialog(typeof(Richtungswechselgruppe), "Name" );
			dlg.Show(this);
		}

        private void linkLabelStellbefehl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			HelpDialog dlg = new HelpDialog(typeof(Richtungswechselgruppe), "Stellbefehl" );
			dlg.Show(this);
		}

       
        /// <summary>
        /// Prüft ob nur folgende Zeichen 0-9 A-Z a-z im Richtungswechselnamen eingegeben wurden
        /// </summary>
        private void ValidatingEditfelder(Object sender, CancelEventArgs e)
        {
            // Allows only digits, ASCII letters and "_": "Weiche_1" passes, while "W-1" or "Ä"
            // fail. Setting Cancel keeps focus in the field until the text is valid.
            if (!m_ValidateInputs.IsMatch(((Control)sender).Text))
            {
                MessageBox.Show(this, "Es sind nur folgende Zeichen erlaubt 0-9 A-Z a-z und das _ Zeichen!!!", "Ungültige Zeichen", MessageBoxButtons.OK);
                e.Cancel = true;
            }
        }
        /// <summary>
        /// Prüft ob nur folgende Zeichen 0-9 A-Z im Stellbefehl eingegeben wurden
        /// </summary>
        private void ValidatingEditfelderGr(Object sender, CancelEventArgs e)
        {
            // Like ValidatingEditfelder but without lower-case letters, so "ab" fails here.
            if (!m_ValidateInputsGr.IsMatch(((Control)sender).Text))
            {
                MessageBox.Show(this, "Es sind nur folgende Zeichen erlaubt 0-9 A-Z und das _ Zeichen!!!", "Ungültige Zeichen", MessageBoxButtons.OK);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Die verwendeten Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the container that holds the error provider only on an explicit dispose.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.textBoxStellbefehl = new System.Windows.Forms.TextBox();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.groupBoxStellbefehl = new System.Windows.Forms.GroupBox();
            this.linkLabelStellbefehl = new System.Windows.Forms.LinkLabel();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.groupBoxName = new System.Windows.Forms.GroupBox();
            this.linkLabelName = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBoxStellbefehl.SuspendLayout();
            this.groupBoxName.SuspendLayout();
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
            this.textBoxStellbefehl.Validating += new System.ComponentModel.CancelEventHandler(ValidatingEditfelderGr);
            // 
            // textBoxName
            // 
            this.textBoxName.AcceptsReturn = true;
            this.textBoxName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)); 
            this.errorProvider.SetError(this.textBoxName, "Eingabewert fehlt");
            this.textBoxName.Location = new System.Drawing.Point(6, 20);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(64, 20);
            this.textBoxName.TabIndex = 0;
            this.textBoxName.TextChanged += new System.EventHandler(this.textBoxName_TextChanged);
            this.textBoxName.Validating += new System.ComponentModel.CancelEventHandler(ValidatingEditfelder);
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
            this.linkLabelName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)); 
            this.linkLabelName.AutoSize = true;
            this.linkLabelName.Location = new System.Drawing.Point(89, 23);
            this.linkLabelName.Name = "linkLabelName";
            this.linkLabelName.Size = new System.Drawing.Size(35, 13);
            this.linkLabelName.TabIndex = 1;
            this.linkLabelName.TabStop = true;
            this.linkLabelName.Text = "Name";
            this.linkLabelName.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelName_LinkClicked);
            // 
            // Richtungswechselgruppe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.groupBoxStellbefehl);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.groupBoxName);
            this.Name = "Richtungswechselgruppe";
            this.Size = new System.Drawing.Size(729, 385);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBoxStellbefehl.ResumeLayout(false);
            this.groupBoxStellbefehl.PerformLayout();
            this.groupBoxName.ResumeLayout(false);
            this.groupBoxName.PerformLayout();
            this.ResumeLayout(false);
        }
                #endregion

	}
}
