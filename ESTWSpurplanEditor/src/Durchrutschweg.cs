/*
 * A WinForms user control edits one slip-path object: its name, its setting command and its
 * release time, plus Lupenbild and Bereichsuebersicht choices when the object is an
 * ESTWRootExt_DWegAnforderung. Init must supply the host Form1 before SetObjRef hands over an
 * object, because loading writes to a label on that form. GetValuesFromObj copies the object into
 * the controls and marks missing or duplicate input with the error provider. The TextChanged and
 * selection handlers set ValueChanged and recheck their field. SetValuesToObj writes the controls
 * back, and Apply or Cancel then asks the host form to refresh its route lists.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ESTWSpurplanEditor
{
	/// <summary>
	/// Zusammenfassung für Durchrutschweg.
	/// </summary>
	public class Durchrutschweg : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// The object being edited. Besides IDWeg it is cast to IUniqueName and IUniqueStellbefehl,
		/// so any object passed in must implement both.
		/// </summary>
		private	IDWeg			m_objRef;
		/// <summary>
		/// Backing field of ValueChanged; the setter also keeps the Apply button in step with it.
		/// </summary>
		private	bool			m_bValueChanged;
		/// <summary>
		/// Host form: it supplies labelEditObjectType and UpdateFahrstrassen. Set only by Init.
		/// </summary>
		private	Form1			m_frmForm1;
		/// <summary>
		/// True only while this control has asked the host form to refresh; during that time
		/// CheckValueChanged returns false without asking the user.
		/// </summary>
		private	bool			m_bGuiUpdate;
		private System.Windows.Forms.ErrorProvider errorProvider;

		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.GroupBox groupBoxStellbefehl;
		private System.Windows.Forms.LinkLabel linkLabelStellbefehl;
		private System.Windows.Forms.TextBox textBoxStellbefehl;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonApply;
		private System.Windows.Forms.GroupBox groupBoxName;
		private System.Windows.Forms.LinkLabel linkLabelName;
		/// <summary>
		/// Name characters: digits, letters of either case and underscore. The * quantifier lets an
		/// empty string match, so an empty field passes Validating and is flagged by the error
		/// provider instead.
		/// </summary>
		private	System.Text.RegularExpressions.Regex	m_ValidateInputs = new Regex("^[0-9A-Za-z_]*$");
		/// <summary>
		/// Digits only; the 0 to 255 range is checked by IsValidAufloesezeit in the TextChanged
		/// handler, not by this pattern.
		/// </summary>
		private	System.Text.RegularExpressions.Regex	m_ValidateZahlen = new Regex("^[0-9]*$");
		/// <summary>
		/// Same as m_ValidateInputs but upper case only; textBoxStellbefehl has
		/// CharacterCasing.Upper, so typed lower case letters are converted before this check runs.
		/// </summary>
		private	System.Text.RegularExpressions.Regex	m_ValidateInputsGr = new Regex("^[0-9A-Z_]*$");
		private System.Windows.Forms.TextBox textBoxName;
		private System.Windows.Forms.LinkLabel linkLabelAufloesezeit;
		private System.Windows.Forms.TextBox textBoxAufloesezeit;
		private System.Windows.Forms.GroupBox groupBoxAufloesezeit;
		private System.Windows.Forms.Label labelStellbefehl;
		private System.Windows.Forms.GroupBox groupBoxBereichsuebersichten;
		private System.Windows.Forms.LinkLabel linkLabelBereichsuebersichten;
		private System.Windows.Forms.ListBox listBoxBereichsuebersicht;
		private System.Windows.Forms.GroupBox groupBoxLupenbilder;
		private System.Windows.Forms.LinkLabel linkLabelLupenbilder;
		private System.Windows.Forms.ListBox listBoxLupenbilder;

		/// <summary>
		/// InitializeComponent also places the initial "Eingabewert fehlt" and "Auswahl fehlt"
		/// errors on the empty fields.
		/// </summary>
		public Durchrutschweg()
		{
			// Dieser Aufruf ist für den Windows.Forms-Formular-Designer erforderlich.
			InitializeComponent();
		}	// public Durchrutschweg()

		/// <summary>
		/// Must run before any non-null SetObjRef, since GetValuesFromObj writes to
		/// m_frmForm1.labelEditObjectType.
		/// </summary>
		public void Init(Form1 frmForm1)
		{
			m_frmForm1	 = frmForm1;
		} // public void Init(Form1 frmForm1)

		/// <summary>
		/// Every edit handler sets this to true; loading and saving reset it to false.
		/// </summary>
		public bool ValueChanged
		{
			get { return m_bValueChanged; }
			set 
				{
				m_bValueChanged = value;
				// Apply is enabled exactly while there are unsaved edits.
				if (m_bValueChanged == true)
					{
					this.buttonApply.Enabled = true;
					}	// if (m_bValueChanged == true)
				else
					{
					this.buttonApply.Enabled = false;
					}	// if (m_bValueChanged == false)
				}	// set (Valuechanged)
		} // public bool ValueChanged

		/// <summary>
		/// Reloads the controls only when a different instance arrives; passing the same object
		/// again keeps the user's pending edits. Null drops the reference and leaves the controls
		/// as they are.
		/// </summary>
		public void	SetObjRef(IDWeg obj)
		{
            bool	bNewObjRef = !object.ReferenceEquals(m_objRef, obj);
			if (obj != null)
			{
				m_objRef = obj;
				if (bNewObjRef == true)
					{
					this.GetValuesFromObj();
					}	// if (bNewObjRef == true)
			}	// if (obj != null)
			else
				{
				m_objRef = null;
				}	// if (obj == null)
		}	// public void	SetObjRef(IDWeg obj)

		/// <summary>
		/// Fills every control from m_objRef, with a different layout for each kind of object:
		/// route slip paths show a release time and no picture lists, while
		/// ESTWRootExt_DWegAnforderung shows both picture lists and no release time. Filling the
		/// controls fires their change handlers, which is why ValueChanged is reset at the end.
		/// </summary>
		private void GetValuesFromObj()
		{
			if (m_objRef != null)
				{
				this.textBoxName.Text = ((IUniqueName)m_objRef).Name;

				// Either slip-path type held inside a route's AllDWege.
				if ((m_objRef is ESTWRootZugstrasseAllDWegeDurchrutschweg) || 
					(m_objRef is ESTWRootZugstrasseAllDWegeDurchrutschweg0))
					{
					this.groupBoxLupenbilder.Visible	 = false;
					this.groupBoxBereichsuebersichten.Visible	 = false;
					this.linkLabelLupenbilder.Visible	 = false;
					this.linkLabelBereichsuebersichten.Visible	 = false;

					// Looks for the route that holds this object, by reference identity, either as
					// Durchrutschweg0 or inside the Durchrutschweg array, and shows that route's
					// Stellbefehl plus "#" as the fixed prefix. For example, a route with
					// Stellbefehl "A12" gives the label "A12#". If no route holds the object, the
					// label keeps its previous text.
					int	nAnzZugstrassen = Form1.m_estwRoot.AllZugstrassen.Length;
					bool	bEnd = false;
					for (int m=0; m < nAnzZugstrassen; m++)
						{
						ESTWRootZugstrasse	objZugstrasse = Form1.m_estwRoot.AllZugstrassen[m];
						ESTWRootZugstrasseAllDWege allDWege = objZugstrasse.AllDWege;
						if (allDWege != null)
							{
							if (object.ReferenceEquals(allDWege.Durchrutschweg0, this.m_objRef))
								{
								this.labelStellbefehl.Text = objZugstrasse.Stellbefehl + "#";
								bEnd = true;
								}	// if (object.ReferenceEquals(objZugstrasse.AllDWege.Durchrutschweg0, 
							else
								{
								ESTWRootZugstrasseAllDWegeDurchrutschweg[] allDurchrutschweg = allDWege.Durchrutschweg;
								if (allDurchrutschweg != null)
									{
									foreach (ESTWRootZugstrasseAllDWegeDurchrutschweg durchrutschweg in allDurchrutschweg)
										{
										if (object.ReferenceEquals(durchrutschweg, this.m_objRef))
											{
											this.labelStellbefehl.Text = objZugstrasse.Stellbefehl + "#";
											bEnd = true;
											}	// if (object.ReferenceEquals(durchrutschweg, this.m_objRef))
										}	// foreach (ESTWRootZugstrasseAllDWegeDurchrutschweg durchrutschweg in allDurchrutschweg)
									}	// if (allDurchrutschweg != null)
								}	// if (object.ReferenceEquals(allDWege.Durchrutschweg0, this.m_objRef))
							}	// if (allDWege != null)

						// Stops scanning routes after the first match.
						if (bEnd == true)
							{
							break;
							}	// if (bEnd == true)
						}	//  for (int m=0; m < nAnzZugstrassen; m++)

					// For route slip paths the object's Stellbefehl is shown whole; the label
					// prefix is not part of it.
					if (!string.IsNullOrEmpty(((IUniqueStellbefehl)this.m_objRef).Stellbefehl))
						{
						this.textBoxStellbefehl.Text = ((IUniqueStellbefehl)this.m_objRef).Stellbefehl;
						}	// if (textBoxStellbefehl.Text != "")
						else
						{
						this.textBoxStellbefehl.Text = "";
						}	// if (textBoxStellbefehl.Text != "")
					}	// if ((m_objRef is ESTWRootZugstrasseAllDWegeDurchrutschweg) || ...
				else
					if (m_objRef is ESTWRootExt_DWegAnforderung)
					{
					ESTWRootExt_DWegAnforderung	objDWeg = (ESTWRootExt_DWegAnforderung)m_objRef;
					// Prefix for this kind: the root Stellbefehl followed by "DW". SetValuesToObj
					// prepends the same prefix when saving.
					this.labelStellbefehl.Text = Form1.m_estwRoot.Stellbefehl + "DW";

					this.groupBoxLupenbilder.Visible	 = true;
					this.groupBoxBereichsuebersichten.Visible	 = true;
					this.linkLabelLupenbilder.Visible	 = true;
					this.linkLabelBereichsuebersichten.Visible	 = true;

					// The list is rebuilt from all monitor pictures on each load. The error is set
					// first and cleared only if a stored ID is found below.
					this.listBoxLupenbilder.Items.Clear();
					this.errorProvider.SetError(this.listBoxLupenbilder, "Auswahl fehlt");
					int	nAnzMonitorbilder = Form1.m_estwRoot.AllMonitorbilder.Length;
					int	nIndex;
					for (int m=0; m < nAnzMonitorbilder; m++)
						{
						ESTWRootMonitorbild objMonitorbild = Form1.m_estwRoot.AllMonitorbilder[m];
						if ((objMonitorbild != null) && (!string.IsNullOrEmpty(objMonitorbild.ID)))
							{
							// A picture counts as a Lupenbild when the first character of its ID
							// equals the first character of the enum name, that is "L". Entries
							// are written as "[ID] Name" so the ID can be found and cut out again.
							if (objMonitorbild.ID.Substring(0, 1) == ESTWRoot.MonitorbildTyp.Lupenbild.ToString().Substring(0, 1))
								{
								this.listBoxLupenbilder.Items.Add("[" + objMonitorbild.ID + "] " + objMonitorbild.Name);
								}	// if (...ID.Substring(0, 1) == 
							}	// if ((objMonitorbild != null) && ...
						}	// for (int m=0; m < nAnzMonitorbilder; m++)
			
					// setze vorhandene Lupenbilder
					if (objDWeg.Lupenbilder != null)
						{
						foreach (string monitorbildID in objDWeg.Lupenbilder)
							{
							// FindString matches the start of an item, and including the closing
							// bracket keeps "[ab]" from matching an entry "[abc] ...". Stored IDs
							// that no longer exist are skipped silently.
							nIndex = this.listBoxLupenbilder.FindString("[" + monitorbildID + "]");
							if (nIndex != -1)
								{
								// The list is MultiSimple, so each call adds to the selection
								// instead of replacing it.
								this.listBoxLupenbilder.SetSelected(nIndex, true);
								this.errorProvider.SetError(this.listBoxLupenbilder, "");
								}	// if (nIndex != -1)
							}	// foreach (string monitorbildID in objDWeg.Lupenbilder)
						}	// if (objDWeg.Lupenbilder != null)

					// favorisiere Uebersichtsbereich
					this.listBoxBereichsuebersicht.Items.Clear();
					// Same rebuild as for Lupenbilder, keeping pictures whose ID starts with the
					// first character of "Bereichsuebersicht", that is "B". Only one can be
					// selected.
					this.errorProvider.SetError(this.listBoxBereichsuebersicht, "Auswahl fehlt");
					for (int m=0; m < nAnzMonitorbilder; m++)
						{
						ESTWRootMonitorbild objMonitorbild = Form1.m_estwRoot.AllMonitorbilder[m];
						if ((objMonitorbild != null) && (!string.IsNullOrEmpty(objMonitorbild.ID)))
							{
							if (objMonitorbild.ID.Substring(0, 1) == ESTWRoot.MonitorbildTyp.Bereichsuebersicht.ToString().Substring(0, 1))
								{
								this.listBoxBereichsuebersicht.Items.Add("[" + objMonitorbild.ID + "] " + objMonitorbild.Name);
								}	// if (...ID.Substring(0, 1) == 
							}	// if ((objMonitorbild != null) && ...
						}	// for (int m=0; m < nAnzMonitorbilder; m++)

					// setze den Uebersichtsbereich, falls vorhanden.
					if (objDWeg.Bereichsuebersicht != null)
						{
						nIndex = this.listBoxBereichsuebersicht.FindString("[" + objDWeg.Bereichsuebersicht + "]");
						if (nIndex != -1)
							{
							this.listBoxBereichsuebersicht.SelectedIndex = nIndex;
							this.errorProvider.SetError(this.listBoxBereichsuebersicht, "");
							}	// if (nIndex != -1)
						}	// if (objDWeg.Bereichsuebersicht != null)
					// falls vorhanden Stellbefehl setzen
					if ((!string.IsNullOrEmpty(((IUniqueStellbefehl)this.m_objRef).Stellbefehl)) && 
						(((IUniqueStellbefehl)this.m_objRef).Stellbefehl.Length >= 4))
						{
						// Drops the first four characters of the stored command so that only the
						// user's part is edited. For a stored value of "ABDW07" with a
						// two-character root prefix the box shows "07", and saving rebuilds
						// "ABDW07".
						this.textBoxStellbefehl.Text = ((IUniqueStellbefehl)this.m_objRef).Stellbefehl.Substring(4);
						}	// if (ESTWRootExt_DWeg.Stellbefehl != "")
						else
						{
						this.textBoxStellbefehl.Text = "";
						}	// if (ESTWRootExt_DWeg.Stellbefehl != "")
					}	// if (m_objRef is ESTWRootExt_DWegAnforderung)

				// Shown for both kinds, but the group is hidden further down for
				// ESTWRootExt_DWegAnforderung.
				this.textBoxAufloesezeit.Text = this.m_objRef.Auflosezeit.ToString();

				// überprüfe  Eingabewerte
				if (this.textBoxName.Text.Length == 0)
					{
					this.errorProvider.SetError(this.textBoxName, "Eingabewert fehlt");
					}	// if (this.textBoxName.Text.Length == 0)
					else
					if (((IUniqueName)this.m_objRef).IsUniqueName(this.textBoxName.Text) == false)
					{
					this.errorProvider.SetError(this.textBoxName, "Name ist nicht eindeutig");
					}	// if (((IUniqueName)this.m_objRef).IsUniqueName(
					else
						{
						this.errorProvider.SetError(this.textBoxName, "");
						}	// if (this.errorProvider.GetError(this.textBoxName) != null)

				// Uniqueness is checked on the text in the box, which for
				// ESTWRootExt_DWegAnforderung is only the part after the four-character prefix.
				if (this.textBoxStellbefehl.Text.Length == 0)
					{
					this.errorProvider.SetError(this.textBoxStellbefehl, "Eingabewert fehlt");
					}	// if (this.textBoxStellbefehl.Text.Length == 0)
					else
					if (((IUniqueStellbefehl)this.m_objRef).IsUniqueStellbefehl(this.textBoxStellbefehl.Text) == false)
					{
					this.errorProvider.SetError(this.textBoxStellbefehl, "Stellbefehl ist nicht eindeutig");
					}	// if (((IUniqueStellbefehl)this.m_objRef).IsUniqueStellbefehl(
					else
						{
						this.errorProvider.SetError(this.textBoxStellbefehl, "");
						}	// if (this.errorProvider.GetError(this.textBoxStellbefehl) != null)

				// Shows the release-time group only for route slip paths and validates it only in
				// that case.
				if (m_objRef is ESTWRootExt_DWegAnforderung)
					{
					this.groupBoxAufloesezeit.Visible = false;
					this.linkLabelAufloesezeit.Visible = false;
					}	// if (m_objRef is ESTWRootExt_DWegAnforderung)
				else
					{
					this.groupBoxAufloesezeit.Visible = true;
					this.linkLabelAufloesezeit.Visible = true;

					if (this.textBoxAufloesezeit.Text.Length == 0)
						{
						this.errorProvider.SetError(this.textBoxAufloesezeit, "Eingabewert fehlt");
						}	// if (this.textBoxAufloesezeit.Text.Length == 0)
						else
						if (ESTWRootZugstrasseAllDWegeDurchrutschweg.IsValidAufloesezeit(this.textBoxAufloesezeit.Text) == false)
						{
						this.errorProvider.SetError(this.textBoxAufloesezeit, "Ungültiger Zahlenwert (richtig n >= 0 und n <= 255)");
						}	// if (ESTWRootZugstrasseAllDWegeDurchrutschweg.IsValidAufloesezeit(this.textBoxAufloesezeit.Text) == false)
						else
							{
							this.errorProvider.SetError(this.textBoxAufloesezeit, "");
							}	// if (this.errorProvider.GetError(this.textBoxAufloesezeit) != null)
					}	// if (m_objRef is ESTWRootExt_DWegAnforderung)

				this.m_frmForm1.labelEditObjectType.Text = "";
	
				// Filling the controls above fired their TextChanged and selection handlers, which
				// set ValueChanged; resetting it here keeps a freshly loaded object from counting
				// as edited.
				this.ValueChanged = false;
				}	// if (m_objRef != null)
		}	// private void GetValuesFromObj()

		/// <summary>
		/// Writes the controls back into m_objRef without checking the error provider first, so
		/// invalid input is stored as typed. With bGuiUpdate true it also refreshes the host form's
		/// route lists afterwards.
		/// </summary>
		public void SetValuesToObj(bool bGuiUpdate)
		{
			if (m_objRef != null)
				{
				// Marks the whole document as modified on every save, whether or not any value
				// differs.
				Form1.EstwChanged	 = true;

				((IUniqueName)m_objRef).Name	 = textBoxName.Text;

				// The request kind stores root Stellbefehl + "DW" + the typed text; for example
				// root "AB" and text "07" give "ABDW07".
				if (m_objRef is ESTWRootExt_DWegAnforderung)
				{
				((IUniqueStellbefehl)m_objRef).Stellbefehl	= Form1.m_estwRoot.Stellbefehl + "DW" + textBoxStellbefehl.Text;
				}	// if (m_objRef is ESTWRootExt_DWegAnforderung)
				else
					{
					((IUniqueStellbefehl)m_objRef).Stellbefehl	= this.textBoxStellbefehl.Text;
					}	// if (m_objRef is ESTWRootZugstrasseAllDWegeDurchrutschweg)

				// Aufloseverzoegerung
				try
					{
					// byte.Parse throws on empty text, non-digits or values above 255, and the
					// catch then stores 0. For example "300" is saved as 0.
					byte	aufloesezeit = byte.Parse(this.textBoxAufloesezeit.Text);
					if (aufloesezeit >= 0)
						{
						this.m_objRef.Auflosezeit	 = aufloesezeit;
						}	// if (aufloesezeit >= 0)
					}	// try
				catch (Exception)
					{
					this.m_objRef.Auflosezeit	 = 0;
					}	// catch

				// Picture choices exist only for ESTWRootExt_DWegAnforderung; route slip paths
				// skip this block.
				if (m_objRef is ESTWRootExt_DWegAnforderung)
					{
					ESTWRootExt_DWegAnforderung	objDWeg = (ESTWRootExt_DWegAnforderung)m_objRef;
					System.Windows.Forms.ListBox.SelectedObjectCollection selectedItems = this.listBoxLupenbilder.SelectedItems;
					if (selectedItems != null)
						{
						int	 nAnzMonitorbild = selectedItems.Count;
						if (nAnzMonitorbild > 0)
							{
							string[] items = new string[nAnzMonitorbild];
							for (int m=0; m < nAnzMonitorbild; m++)
								{
								// Each entry reads "[ID] Name", and the text between the opening
								// and the closing bracket is stored. For example, "[abcd] Nord"
								// stores "abcd".
								string	item = (string)selectedItems[m];
								items[m] = item.Substring(1, item.IndexOf("]") - 1);
								}	// for (int m=0;m < nAnzMonitorbild; m++)
							// A fresh array of the selected IDs, in list order, replaces the
							// previous Lupenbilder.
							objDWeg.Lupenbilder = items;
							}	// if (nAnzMonitorbild > 0)
						else
							{
							// No selection stores an empty array, not null.
							objDWeg.Lupenbilder = new string[0];
							}	// if (nAnzMonitorbild > 0)
						}	// if (selectedItems != null)
					else
						{
						objDWeg.Lupenbilder = new string[0];
						}	// if (selectedItems != null)

					// setze den Uebersichtsbereich
					if (this.listBoxBereichsuebersicht.SelectedIndex >= 0)
						{
						// Cuts the ID out of "[ID] Name" the same way as for the Lupenbilder.
						string bereichsuebersicht	= this.listBoxBereichsuebersicht.SelectedItem.ToString();
						int	nIndex = bereichsuebersicht.IndexOf("]");
						objDWeg.Bereichsuebersicht = bereichsuebersicht.Substring(1, nIndex-1);
						}	// if (this.listBoxBereichsuebersicht.SelectedIndex >= 0)
					else
						{
						// No selection clears the stored Bereichsuebersicht.
						objDWeg.Bereichsuebersicht = null;
						}	// if (this.listBoxBereichsuebersicht.SelectedIndex >= 0)
					}	// if (m_objRef is ESTWRootExt_DWegAnforderung)

				// zeige aktualisierte Daten
				if (bGuiUpdate == true)
					{
					// m_bGuiUpdate stays set during the refresh so that any CheckValueChanged call
					// made meanwhile does not ask the user.
					m_bGuiUpdate	 = true;
					this.m_frmForm1.UpdateFahrstrassen(false);
					this.m_bGuiUpdate	= false;
					}	// if (bGuiUpdate == true)
				}	// if (m_objRef != null)

			// Runs even when m_objRef is null, so Apply is disabled in either case.
			this.ValueChanged	 = false;
		}	// public void SetValuesToObj(bool bGuiUpdate)

		/// <summary>
		/// Returns true only when there are unsaved edits, no refresh started by this control is
		/// running, and the user answers Yes. It does not save anything itself.
		/// </summary>
		public bool CheckValueChanged()	
		{
			DialogResult	result;
			bool	bChanged = false;
			if ((this.ValueChanged) && (!this.m_bGuiUpdate))
				{
				result = MessageBox.Show(
					"Änderungen übernehmen?", "Werte wurden geändert", 
					MessageBoxButtons.YesNo, 
					MessageBoxIcon.Question);

				if (result == DialogResult.Yes)
					{
					bChanged	 = true;
					}	// if (result == DialogResult.Yes)
				}	// if ((this.ValueChanged) && (!this.m_bGuiUpdate))

			return(bChanged);
		}	// public bool CheckValueChanged()	

		/// <summary>
		/// Rechecks the name on each keystroke: empty first, then uniqueness through the object's
		/// own IsUniqueName, otherwise the error is cleared.
		/// </summary>
		private void textBoxName_TextChanged(object sender, System.EventArgs e)
		{
			this.ValueChanged = true;

			if (this.textBoxName.Text.Length == 0)
				{
				this.errorProvider.SetError(this.textBoxName, "Eingabewert fehlt");
				}	// if (this.textBoxName.Text.Length == 0)
				else
				if (((IUniqueName)this.m_objRef).IsUniqueName(this.textBoxName.Text) == false)
				{
				this.errorProvider.SetError(this.textBoxName, "Name ist nicht eindeutig");
				}	// if (((IUniqueName)this.m_objRef).IsUniqueName(
				else
					{
					this.errorProvider.SetError(this.textBoxName, "");
					}	// if (this.errorProvider.GetError(this.textBoxName) != null)
		}	// private void textBoxName_TextChanged(object sender, System.EventArgs e)

		/// <summary>
		/// Same three-step check as for the name, using IsUniqueStellbefehl on the text as typed.
		/// </summary>
		private void textBoxStellbefehl_TextChanged(object sender, System.EventArgs e)
		{
			this.ValueChanged = true;

			if (this.textBoxStellbefehl.Text.Length == 0)
				{
				this.errorProvider.SetError(this.textBoxStellbefehl, "Eingabewert fehlt");
				}	// if (this.textBoxStellbefehl.Text.Length == 0)
				else
				if (((IUniqueStellbefehl)this.m_objRef).IsUniqueStellbefehl(this.textBoxStellbefehl.Text) == false)
				{
				this.errorProvider.SetError(this.textBoxStellbefehl, "Stellbefehl ist nicht eindeutig");
				}	// if (((IUniqueStellbefehl)this.m_objRef).IsUniqueStellbefehl(
				else
					{
					this.errorProvider.SetError(this.textBoxStellbefehl, "");
					}	// if (this.errorProvider.GetError(this.textBoxStellbefehl) != null)
		}	// private void textBoxStellbefehl_TextChanged(object sender, System.EventArgs e)

		/// <summary>
		/// Validating handler for textBoxName. Setting Cancel keeps the focus in the box until the
		/// text matches.
		/// </summary>
		private void ValidatingEditfelder(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (!this.m_ValidateInputs.IsMatch(((TextBox)sender).Text))
			{
				MessageBox.Show(this, "Es sind nur folgende Zeichen erlaubt 0-9 A-Z a-z und das _ Zeichen!!!", "Ungültige Zeichen", MessageBoxButtons.OK);
				e.Cancel = true;
			}	// if (!this.m_ValidateInputs.IsMatch(((TextBox)sender).Text))
		}	// private void ValidatingEditfelder(object sender, System.ComponentModel.CancelEventArgs e)

		/// <summary>
		/// Validating handler for textBoxStellbefehl, upper-case characters only.
		/// </summary>
		private void ValidatingEditfelderGr(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (!this.m_ValidateInputsGr.IsMatch(((TextBox)sender).Text))
			{
				MessageBox.Show(this, "Es sind nur folgende Zeichen erlaubt 0-9 A-Z und das _ Zeichen!!!", "Ungültige Zeichen", MessageBoxButtons.OK);
				e.Cancel = true;
			}	// if (!this.m_ValidateInputsGr.IsMatch(((TextBox)sender).Text))
		}	// private void ValidatingEditfelderGr(object sender, System.ComponentModel.CancelEventArgs e)

		/// <summary>
		/// Validating handler for textBoxAufloesezeit; it rejects any non-digit, and an empty box
		/// passes.
		/// </summary>
		private void ValidatingZahlenfelder(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (!this.m_ValidateZahlen.IsMatch(((TextBox)sender).Text))
			{
				MessageBox.Show(this, "Es sind nur Zahlen zwischen 0 und 255 erlaubt!!!", "Ungültige Zeichen", MessageBoxButtons.OK);
				e.Cancel = true;
			}	// if (!this.m_ValidateZahlen.IsMatch(((TextBox)sender).Text))
		}	// private void ValidatingZahlenfelder(object sender, System.ComponentModel.CancelEventArgs e)

		/// <summary>
		/// Range check: the text must pass IsValidAufloesezeit, which the error text describes as 0
		/// to 255.
		/// </summary>
		private void textBoxAufloesezeit_TextChanged(object sender, System.EventArgs e)
		{
			this.ValueChanged = true;

			if (this.textBoxAufloesezeit.Text.Length == 0)
				{
				this.errorProvider.SetError(this.textBoxAufloesezeit, "Eingabewert fehlt");
				}	// if (this.textBoxAufloesezeit.Text.Length == 0)
				else
				if (ESTWRootZugstrasseAllDWegeDurchrutschweg.IsValidAufloesezeit(this.textBoxAufloesezeit.Text) == false)
				{
				this.errorProvider.SetError(this.textBoxAufloesezeit, "Ungültiger Zahlenwert (richtig n >= 0 und n <= 255)");
				}	// if (ESTWRootZugstrasseAllDWegeDurchrutschweg.IsValidAufloesezeit(this.textBoxAufloesezeit.Text) == false)
				else
					{
					this.errorProvider.SetError(this.textBoxAufloesezeit, "");
					}	// if (this.errorProvider.GetError(this.textBoxAufloesezeit) != null)
		}	// private void textBoxAufloesezeit_TextChanged(object sender, System.EventArgs e)

		/// <summary>
		/// SetValuesToObj(false) followed by a refresh guarded by m_bGuiUpdate, which has the same
		/// effect as SetValuesToObj(true).
		/// </summary>
		private void buttonApply_Click(object sender, System.EventArgs e)
		{
			this.SetValuesToObj(false);

			this.m_bGuiUpdate	 = true;
			this.m_frmForm1.UpdateFahrstrassen(false);
			this.m_bGuiUpdate	 = false;
		}	// private void buttonApply_Click(object sender, System.EventArgs e)

		/// <summary>
		/// Discards the edits by reloading from the object, which also resets ValueChanged, and
		/// then refreshes the host form.
		/// </summary>
		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			this.GetValuesFromObj();

			this.m_bGuiUpdate	= true;
			this.m_frmForm1.UpdateFahrstrassen(false);
			this.m_bGuiUpdate	 = false;
		}	// private void buttonCancel_Click(object sender, System.EventArgs e)

		/// <summary>
		/// Opens the help dialog non-modally with this control's type and the key "Name".
		/// </summary>
		private void linkLabelName_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			HelpDialog	helpDing = new HelpDialog(typeof(ESTWSpurplanEditor.Durchrutschweg), "Name");
			helpDing.Show(this);
		}	// private void linkLabelName_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)

		private void linkLabelStellbefehl_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			HelpDialog	helpDing = new HelpDialog(typeof(ESTWSpurplanEditor.Durchrutschweg), "Stellbefehl");
			helpDing.Show(this);
		}	// private void linkLabelStellbefehl_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)

		private void linkLabelAufloesezeit_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			HelpDialog	helpDing = new HelpDialog(typeof(ESTWSpurplanEditor.Durchrutschweg), "Aufloesung");
			helpDing.Show(this);
		}	// private void linkLabelAufloesezeit_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)

		/// <summary>
		/// SelectedIndex is -1 only when nothing at all is selected, so one selected Lupenbild is
		/// enough to clear the error.
		/// </summary>
		private void listBoxLupenbilder_SelectedValueChanged(object sender, System.EventArgs e)
		{
			this.ValueChanged = true;

			if (this.listBoxLupenbilder.SelectedIndex >= 0)
				{
				this.errorProvider.SetError(this.listBoxLupenbilder, "");
				}	// if (this.listBoxLupenbilder.SelectedIndex >= 0)
			else
				{
				this.errorProvider.SetError(this.listBoxLupenbilder, "Auswahl fehlt");
				}	// if (this.listBoxLupenbilder.SelectedIndex >= 0)
		}	// private void listBoxLupenbilder_SelectedValueChanged(object sender, System.EventArgs e)

		/// <summary>
		/// Marks the edit and sets or clears the missing-selection error, as for the Lupenbilder.
		/// </summary>
		private void listBoxBereichsuebersicht_SelectedValueChanged(object sender, System.EventArgs e)
		{
			this.ValueChanged = true;

			if (this.listBoxBereichsuebersicht.SelectedIndex >= 0)
				{
				this.errorProvider.SetError(this.listBoxBereichsuebersicht, "");
				}	// if (this.listBoxBereichsuebersicht.SelectedIndex >= 0)
			else
				{
				this.errorProvider.SetError(this.listBoxBereichsuebersicht, "Auswahl fehlt");
				}	// if (this.listBoxBereichsuebersicht.SelectedIndex >= 0)
		}	// private void listBoxBereichsuebersicht_SelectedValueChanged(object sender, System.EventArgs e)

		/// <summary>
		/// This help topic and the Bereichsuebersicht topic are looked up under the Fahrstrasse
		/// type, not under this control's type.
		/// </summary>
		private void linkLabelLupenbilder_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			HelpDialog	helpDing = new HelpDialog(typeof(Fahrstrasse), "Lupenbilder");
			helpDing.Show(this);
		}	// private void linkLabelLupenbilder_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)

		private void linkLabelBereichsuebersichten_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			HelpDialog	helpDing = new HelpDialog(typeof(Fahrstrasse), "Bereichsuebersicht");
			helpDing.Show(this);
		}	// private void linkLabelBereichsuebersichten_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)

		/// <summary>
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes the designer container only for explicit disposal; the container also owns
			// the error provider.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Vom Komponenten-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.groupBoxBereichsuebersichten = new System.Windows.Forms.GroupBox();
			this.linkLabelBereichsuebersichten = new System.Windows.Forms.LinkLabel();
			this.listBoxBereichsuebersicht = new System.Windows.Forms.ListBox();
			this.groupBoxLupenbilder = new System.Windows.Forms.GroupBox();
			this.linkLabelLupenbilder = new System.Windows.Forms.LinkLabel();
			this.listBoxLupenbilder = new System.Windows.Forms.ListBox();
			this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.textBoxStellbefehl = new System.Windows.Forms.TextBox();
			this.textBoxName = new System.Windows.Forms.TextBox();
			this.textBoxAufloesezeit = new System.Windows.Forms.TextBox();
			this.groupBoxStellbefehl = new System.Windows.Forms.GroupBox();
			this.labelStellbefehl = new System.Windows.Forms.Label();
			this.linkLabelStellbefehl = new System.Windows.Forms.LinkLabel();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonApply = new System.Windows.Forms.Button();
			this.groupBoxName = new System.Windows.Forms.GroupBox();
			this.linkLabelName = new System.Windows.Forms.LinkLabel();
			this.groupBoxAufloesezeit = new System.Windows.Forms.GroupBox();
			this.linkLabelAufloesezeit = new System.Windows.Forms.LinkLabel();
			this.groupBoxBereichsuebersichten.SuspendLayout();
			this.groupBoxLupenbilder.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.groupBoxStellbefehl.SuspendLayout();
			this.groupBoxName.SuspendLayout();
			this.groupBoxAufloesezeit.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxBereichsuebersichten
			// 
			this.groupBoxBereichsuebersichten.Controls.Add(this.linkLabelBereichsuebersichten);
			this.groupBoxBereichsuebersichten.Controls.Add(this.listBoxBereichsuebersicht);
			this.groupBoxBereichsuebersichten.Location = new System.Drawing.Point(3, 142);
			this.groupBoxBereichsuebersichten.Name = "groupBoxBereichsuebersichten";
			this.groupBoxBereichsuebersichten.Size = new System.Drawing.Size(280, 81);
			this.groupBoxBereichsuebersichten.TabIndex = 34;
			this.groupBoxBereichsuebersichten.TabStop = false;
			this.groupBoxBereichsuebersichten.Text = "Bereichsübersicht";
			// 
			// linkLabelBereichsuebersichten
			// 
			this.linkLabelBereichsuebersichten.AutoSize = true;
			this.linkLabelBereichsuebersichten.Location = new System.Drawing.Point(198, 41);
			this.linkLabelBereichsuebersichten.Name = "linkLabelBereichsuebersichten";
			this.linkLabelBereichsuebersichten.Size = new System.Drawing.Size(29, 13);
			this.linkLabelBereichsuebersichten.TabIndex = 1;
			this.linkLabelBereichsuebersichten.TabStop = true;
			this.linkLabelBereichsuebersichten.Text = "Berü";
			this.linkLabelBereichsuebersichten.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelBereichsuebersichten_LinkClicked);
			// 
			// listBoxBereichsuebersicht
			// 
			this.errorProvider.SetError(this.listBoxBereichsuebersicht, "Auswahl fehlt");
			this.listBoxBereichsuebersicht.FormattingEnabled = true;
			this.listBoxBereichsuebersicht.HorizontalScrollbar = true;
			this.listBoxBereichsuebersicht.Location = new System.Drawing.Point(5, 19);
			this.listBoxBereichsuebersicht.Name = "listBoxBereichsuebersicht";
			this.listBoxBereichsuebersicht.Size = new System.Drawing.Size(168, 56);
			this.listBoxBereichsuebersicht.TabIndex = 0;
			this.listBoxBereichsuebersicht.SelectedValueChanged += new System.EventHandler(this.listBoxBereichsuebersicht_SelectedValueChanged);
			// 
			// groupBoxLupenbilder
			// 
			this.groupBoxLupenbilder.Controls.Add(this.linkLabelLupenbilder);
			this.groupBoxLupenbilder.Controls.Add(this.listBoxLupenbilder);
			this.groupBoxLupenbilder.Location = new System.Drawing.Point(3, 59);
			this.groupBoxLupenbilder.Name = "groupBoxLupenbilder";
			this.groupBoxLupenbilder.Size = new System.Drawing.Size(280, 81);
			this.groupBoxLupenbilder.TabIndex = 33;
			this.groupBoxLupenbilder.TabStop = false;
			this.groupBoxLupenbilder.Text = "Lupenbilder (mehrf. Auswahl)";
			// 
			// linkLabelLupenbilder
			// 
			this.linkLabelLupenbilder.AutoSize = true;
			this.linkLabelLupenbilder.Location = new System.Drawing.Point(198, 41);
			this.linkLabelLupenbilder.Name = "linkLabelLupenbilder";
			this.linkLabelLupenbilder.Size = new System.Drawing.Size(62, 13);
			this.linkLabelLupenbilder.TabIndex = 1;
			this.linkLabelLupenbilder.TabStop = true;
			this.linkLabelLupenbilder.Text = "Lupenbilder";
			this.linkLabelLupenbilder.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelLupenbilder_LinkClicked);
			// 
			// listBoxLupenbilder
			// 
			this.errorProvider.SetError(this.listBoxLupenbilder, "Auswahl fehlt");
			this.listBoxLupenbilder.FormattingEnabled = true;
			this.listBoxLupenbilder.HorizontalScrollbar = true;
			this.listBoxLupenbilder.Location = new System.Drawing.Point(5, 19);
			this.listBoxLupenbilder.Name = "listBoxLupenbilder";
			this.listBoxLupenbilder.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
			this.listBoxLupenbilder.Size = new System.Drawing.Size(168, 56);
			this.listBoxLupenbilder.TabIndex = 0;
			this.listBoxLupenbilder.SelectedValueChanged += new System.EventHandler(this.listBoxLupenbilder_SelectedValueChanged);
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
			this.textBoxStellbefehl.Location = new System.Drawing.Point(129, 20);
			this.textBoxStellbefehl.Name = "textBoxStellbefehl";
			this.textBoxStellbefehl.Size = new System.Drawing.Size(60, 20);
			this.textBoxStellbefehl.TabIndex = 0;
			this.textBoxStellbefehl.TextChanged += new System.EventHandler(this.textBoxStellbefehl_TextChanged);
			this.textBoxStellbefehl.Validating += new System.ComponentModel.CancelEventHandler(this.ValidatingEditfelderGr);
			// 
			// textBoxName
			// 
			this.textBoxName.AcceptsReturn = true;
			this.textBoxName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.errorProvider.SetError(this.textBoxName, "Eingabewert fehlt");
			this.textBoxName.Location = new System.Drawing.Point(6, 20);
			this.textBoxName.Name = "textBoxName";
			this.textBoxName.Size = new System.Drawing.Size(66, 20);
			this.textBoxName.TabIndex = 0;
			this.textBoxName.TextChanged += new System.EventHandler(this.textBoxName_TextChanged);
			this.textBoxName.Validating += new System.ComponentModel.CancelEventHandler(this.ValidatingEditfelder);
			// 
			// textBoxAufloesezeit
			// 
			this.errorProvider.SetError(this.textBoxAufloesezeit, "Eingabewert fehlt");
			this.textBoxAufloesezeit.Location = new System.Drawing.Point(6, 20);
			this.textBoxAufloesezeit.Name = "textBoxAufloesezeit";
			this.textBoxAufloesezeit.Size = new System.Drawing.Size(48, 20);
			this.textBoxAufloesezeit.TabIndex = 0;
			this.textBoxAufloesezeit.TextChanged += new System.EventHandler(this.textBoxAufloesezeit_TextChanged);
			this.textBoxAufloesezeit.Validating += new System.ComponentModel.CancelEventHandler(this.ValidatingZahlenfelder);
			// 
			// groupBoxStellbefehl
			// 
			this.groupBoxStellbefehl.Controls.Add(this.labelStellbefehl);
			this.groupBoxStellbefehl.Controls.Add(this.linkLabelStellbefehl);
			this.groupBoxStellbefehl.Controls.Add(this.textBoxStellbefehl);
			this.groupBoxStellbefehl.Location = new System.Drawing.Point(151, 3);
			this.groupBoxStellbefehl.Name = "groupBoxStellbefehl";
			this.groupBoxStellbefehl.Size = new System.Drawing.Size(278, 50);
			this.groupBoxStellbefehl.TabIndex = 25;
			this.groupBoxStellbefehl.TabStop = false;
			this.groupBoxStellbefehl.Text = "Stellbefehl";
			// 
			// labelStellbefehl
			// 
			this.labelStellbefehl.Location = new System.Drawing.Point(17, 22);
			this.labelStellbefehl.Name = "labelStellbefehl";
			this.labelStellbefehl.Size = new System.Drawing.Size(100, 17);
			this.labelStellbefehl.TabIndex = 2;
			this.labelStellbefehl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// linkLabelStellbefehl
			// 
			this.linkLabelStellbefehl.AutoSize = true;
			this.linkLabelStellbefehl.Location = new System.Drawing.Point(211, 20);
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
			this.buttonCancel.Location = new System.Drawing.Point(617, 61);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(94, 23);
			this.buttonCancel.TabIndex = 26;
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
			this.buttonApply.TabIndex = 24;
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
			this.groupBoxName.Size = new System.Drawing.Size(142, 50);
			this.groupBoxName.TabIndex = 23;
			this.groupBoxName.TabStop = false;
			this.groupBoxName.Text = "Name";
			// 
			// linkLabelName
			// 
			this.linkLabelName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.linkLabelName.AutoSize = true;
			this.linkLabelName.Location = new System.Drawing.Point(95, 21);
			this.linkLabelName.Name = "linkLabelName";
			this.linkLabelName.Size = new System.Drawing.Size(35, 13);
			this.linkLabelName.TabIndex = 1;
			this.linkLabelName.TabStop = true;
			this.linkLabelName.Text = "Name";
			this.linkLabelName.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelName_LinkClicked);
			// 
			// groupBoxAufloesezeit
			// 
			this.groupBoxAufloesezeit.Controls.Add(this.linkLabelAufloesezeit);
			this.groupBoxAufloesezeit.Controls.Add(this.textBoxAufloesezeit);
			this.groupBoxAufloesezeit.Location = new System.Drawing.Point(435, 3);
			this.groupBoxAufloesezeit.Name = "groupBoxAufloesezeit";
			this.groupBoxAufloesezeit.Size = new System.Drawing.Size(150, 50);
			this.groupBoxAufloesezeit.TabIndex = 27;
			this.groupBoxAufloesezeit.TabStop = false;
			this.groupBoxAufloesezeit.Text = "Auflösezeit in sek";
			// 
			// linkLabelAufloesezeit
			// 
			this.linkLabelAufloesezeit.AutoSize = true;
			this.linkLabelAufloesezeit.Location = new System.Drawing.Point(76, 23);
			this.linkLabelAufloesezeit.Name = "linkLabelAufloesezeit";
			this.linkLabelAufloesezeit.Size = new System.Drawing.Size(64, 13);
			this.linkLabelAufloesezeit.TabIndex = 1;
			this.linkLabelAufloesezeit.TabStop = true;
			this.linkLabelAufloesezeit.Text = "Aufloesezeit";
			this.linkLabelAufloesezeit.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelAufloesezeit_LinkClicked);
			// 
			// Durchrutschweg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Controls.Add(this.groupBoxBereichsuebersichten);
			this.Controls.Add(this.groupBoxLupenbilder);
			this.Controls.Add(this.groupBoxAufloesezeit);
			this.Controls.Add(this.groupBoxStellbefehl);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonApply);
			this.Controls.Add(this.groupBoxName);
			this.Name = "Durchrutschweg";
			this.Size = new System.Drawing.Size(729, 385);
			this.groupBoxBereichsuebersichten.ResumeLayout(false);
			this.groupBoxBereichsuebersichten.PerformLayout();
			this.groupBoxLupenbilder.ResumeLayout(false);
			this.groupBoxLupenbilder.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.groupBoxStellbefehl.ResumeLayout(false);
			this.groupBoxStellbefehl.PerformLayout();
			this.groupBoxName.ResumeLayout(false);
			this.groupBoxName.PerformLayout();
			this.groupBoxAufloesezeit.ResumeLayout(false);
			this.groupBoxAufloesezeit.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
