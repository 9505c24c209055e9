/*
 * A Windows Forms control for editing an object's list of train-number forwarding pairs, each a
 * "from" and a "to" group. Calls must come in this order: Init first, so the main form is known,
 * then SetObjRef. SetObjRef loads the object's pairs into the list view. Edits stay only in the
 * list view until Apply (or SetValuesToObj) writes them back. Each row holds "[ID] Name" text, and
 * the ID between the brackets is what gets stored. m_bGuiUpdate is set while the main form
 * refreshes, so CheckValueChanged does not prompt during that refresh.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ESTWSpurplanEditor
{
	/// <summary>
	/// Summary description for ZugnummernWeiterschaltung.
	/// </summary>
	public class ZugnummernWeiterschaltung : System.Windows.Forms.UserControl
	{
		private Form1 m_frmForm1;
		private bool m_bValueChanged;
		private IZugnummerWeiterschaltung m_objRef;
		/// <summary>
		/// True only while UpdateFahrstrassen runs from this control; CheckValueChanged then skips
		/// its prompt.
		/// </summary>
		private bool m_bGuiUpdate;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonApply;
		private System.Windows.Forms.ListView listViewZNWeiterschaltung;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.GroupBox groupBoxNachGleis;
		private System.Windows.Forms.GroupBox groupBoxVonGleis;
		private System.Windows.Forms.ListBox listBoxVonGleis;
		private System.Windows.Forms.ListBox listBoxNachGleis;
		private System.Windows.Forms.Button buttonDelete;
		private System.Windows.Forms.Button buttonAdd;
		private System.Windows.Forms.Button buttonNachGleis;
		private System.Windows.Forms.Button buttonGotoVonGleis;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public ZugnummernWeiterschaltung()
		{
			InitializeComponent();
		}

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
			set
			{
				// Apply is enabled exactly when there are unsaved edits.
				m_bValueChanged = value;
				if (true == m_bValueChanged)
				{
					buttonApply.Enabled = true;
				}
				else
				{
					buttonApply.Enabled = false;
				}
			}
		}

		public void SetObjRef(IZugnummerWeiterschaltung obj)
		{
			// A null object only drops the reference; the lists keep their old contents.
			if (null != obj)
			{
				m_objRef = obj;
				GetValuesFromObj();
			}
			else
			{
				m_objRef = null;
			}
		}

		private void GetValuesFromObj()
		{
			if (null != m_objRef)
			{
				ValueChanged = false;

				// fill listbox

				this.listBoxVonGleis.Items.Clear();
				this.listBoxNachGleis.Items.Clear();
				
				// Both list boxes get the same candidates: track groups with a non-empty train
				// number, then (below) route groups of type Stellwerksuebergang with a non-empty
				// train number.
				int count = Form1.m_estwRoot.AllGleisgruppen.Length;
				
				for (int i = 0; i < count; i++)
				{
					ESTWRootGleisgruppe gruppe = Form1.m_estwRoot.AllGleisgruppen[i];
					
					if (false == (null == gruppe.Zugnummer || gruppe.Zugnummer.Length == 0))
					{
						listBoxVonGleis.Items.Add("[" + gruppe.ID + "] " + gruppe.Name);
						listBoxNachGleis.Items.Add("[" + gruppe.ID + "] " + gruppe.Name);
					}
				}

				count = Form1.m_estwRoot.AllFahrstrassengruppen.Length;

				for (int i = 0; i < count; i++)
				{
					ESTWRootFahrstrassengruppe gruppe = Form1.m_estwRoot.AllFahrstrassengruppen[i];
					if ((ESTWRootFahrstrassengruppeType.Stellwerksuebergang == gruppe.Type) && (false == (null == gruppe.Zugnummer || gruppe.Zugnummer.Length == 0)))
					{
						listBoxVonGleis.Items.Add("[" + gruppe.ID + "] " + gruppe.Name);
						listBoxNachGleis.Items.Add("[" + gruppe.ID + "] " + gruppe.Name);
					}
				}
				// Nothing is selected after the refill, so the goto buttons start disabled.
				buttonNachGleis.Enabled = false;
				buttonGotoVonGleis.Enabled = false;

				this.listViewZNWeiterschaltung.Items.Clear();

				count = m_objRef.GetZugnummerWeiterschaltungCount();

				for (int i = 0; i < count; i++)
				{
					string[] arr = new string[2];

					string strVonSubkomponente, strNachSubkomponente;
					m_objRef.GetZugnummerWeiterschaltung(i, out strVonSubkomponente, out strNachSubkomponente);
					
					if (null != strVonSubkomponente && strVonSubkomponente.Length > 0)
					{
						// If the ID does not resolve to an IUniqueName, the name part stays empty,
						// e.g. "G12" gives "[G12] ".
						IUniqueName name = Form1.m_estwRoot.GetObjFRomId(strVonSubkomponente) as IUniqueName;
						string strName = "";
						if (null != name)
						{
							strName = name.Name;
						}
						arr[0] ="[" + strVonSubkomponente + "] " + strName;
					}
					else
					{
						arr[0] ="";
					}
					if (null != strNachSubkomponente && strNachSubkomponente.Length > 0)
					{
						IUniqueName name = Form1.m_estwRoot.GetObjFRomId(strNachSubkomponente) as IUniqueName;
						string strName = "";
						if (null != name)
						{
							strName = name.Name;
						}
						arr[1] ="[" + strNachSubkomponente + "] " + strName;
					}
					else
					{
						arr[1] = "";
					}					  

					ListViewItem item = new ListViewItem(arr);
					this.listViewZNWeiterschaltung.Items.Add(item);
				}
			}
			// These run even with no object, so Init must have been called before any load.
			this.buttonDelete.Enabled = false;
			this.m_frmForm1.labelEditObjectType.Text = "";
		}

		public bool CheckValueChanged()
		{
			bool retValue = false;
			// Returns true only if there are edits, no GUI refresh is in progress and the user
			// answers Yes.
			if (true == ValueChanged && false == m_bGuiUpdate)
			{
				if (DialogResult.Yes == MessageBox.Show("Änderungen übernehmen?", "Werte wurden geändert", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
				{
					retValue = true;
				}
			}
			return retValue;
		}

		public void SetValuesToObj(bool bGuiUpdate)
		{
			if (null != m_objRef)
			{
				Form1.EstwChanged = true;

				ListView.ListViewItemCollection items = this.listViewZNWeiterschaltung.Items;
				// remove all
				int count = m_objRef.GetZugnummerWeiterschaltungCount();
				for (int i = 0; i < count; i++)
				{
					m_objRef.RemoveZugnummerWeiterschaltung(0);
				}

				count = items.Count;
				for (int i = 0; i < count; i++)
				{
					ListViewItem item = items[i];
					ListViewItem.ListViewSubItemCollection subItems = item.SubItems;

					string strVonSubkomponente = subItems[0].Text;
					if (string.IsNullOrEmpty(strVonSubkomponente))
					{
						// An empty cell becomes "[]": IndexOf gives 1, and Substring(1, 0) yields
						// an empty ID instead of throwing.
						strVonSubkomponente = "[]";
					}
					int iEnd = strVonSubkomponente.IndexOf("]");
					
					string strNachSubkomponente = subItems[1].Text;
					if (string.IsNullOrEmpty(strNachSubkomponente))
					{
						strNachSubkomponente = "[]";
					}
					int iEnd2 = strNachSubkomponente.IndexOf("]");
			
					// The ID is the text between '[' and the first ']', e.g. "[G12] Gleis 3" gives
					// iEnd 4 and Substring(1, 3) = "G12".
					m_objRef.AddZugnummerWeiterschaltung(strVonSubkomponente.Substring(1, iEnd -1), strNachSubkomponente.Substring(1, iEnd2 -1));
				}

				if (true == bGuiUpdate)
				{
					// The flag stays set for the whole refresh, so a CheckValueChanged call made
					// during it does not prompt.
					m_bGuiUpdate = true;
					m_frmForm1.UpdateFahrstrassen(false);
					m_bGuiUpdate = false;
				}
			}
			// Cleared even when no object is set, which disables Apply.
			ValueChanged = false;
		}

		#region Button ClickEvents
		private void buttonApply_Click(object sender, System.EventArgs e)
		{					
			// Passes false and refreshes itself below, so the main form is updated once.
			SetValuesToObj(false);	

			m_bGuiUpdate = true;
			m_frmForm1.UpdateFahrstrassen(false);
			m_bGuiUpdate = false;
		}

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			// Discards list-view edits by reloading from the object.
			GetValuesFromObj();		

			m_bGuiUpdate = true;
			m_frmForm1.UpdateFahrstrassen(false);
			m_bGuiUpdate = false;
		}

		#endregion ButtonClickEvents

		private void listViewZNWeiterschaltung_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			ListView.SelectedListViewItemCollection items = this.listViewZNWeiterschaltung.SelectedItems;
			if (null != items)
			{
				if (items.Count > 0)
				{
					// Delete is enabled only while at least one row is selected.
					this.buttonDelete.Enabled = true;
				}
				else
				{
					this.buttonDelete.Enabled = false;
				}
			}
			else
			{
				this.buttonDelete.Enabled = false;
			}
		}

		private void listBoxVonGleis_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Add needs a selection in both lists; the goto button needs only its own list.
			if (-1 != listBoxVonGleis.SelectedIndex && -1 != listBoxNachGleis.SelectedIndex)
			{
				this.buttonAdd.Enabled = true;
			}
			else
			{
				this.buttonAdd.Enabled = false;
			}
			if (-1 != listBoxVonGleis.SelectedIndex)
			{
				this.buttonGotoVonGleis.Enabled = true;
			}
			else
			{
				this.buttonGotoVonGleis.Enabled = false;
			}
		}

		private void listBoxNachGleis_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Mirrors the from-list handler so both orders of selecting enable Add.
			if (-1 != listBoxVonGleis.SelectedIndex && -1 != listBoxNachGleis.SelectedIndex)
			{
				this.buttonAdd.Enabled = true;
			}
			else
			{
				this.buttonAdd.Enabled = false;
			}
			if (-1 != listBoxNachGleis.SelectedIndex)
			{
				this.buttonNachGleis.Enabled = true;
			}
			else
			{
				this.buttonNachGleis.Enabled = false;
			}
		}

		private void buttonAdd_Click(object sender, System.EventArgs e)
		{
			string[] arr = new string[2];

			// The display text is copied as-is so SetValuesToObj can parse the bracketed ID back
			// out; the Add button is enabled only when both lists have a selection.
			string strVonSubkomponente = listBoxVonGleis.SelectedItem.ToString();
			string strNachSubkomponente = listBoxNachGleis.SelectedItem.ToString();

			arr[0] = strVonSubkomponente;
			arr[1] = strNachSubkomponente;

			ListViewItem item = new ListViewItem(arr);
			this.listViewZNWeiterschaltung.Items.Add(item);

			this.ValueChanged = true;
		}

		private void buttonDelete_Click(object sender, System.EventArgs e)
		{
			this.listViewZNWeiterschaltung.BeginUpdate();
			
			// Each Remove shrinks SelectedItems, so index 0 is removed count times instead of
			// indexing by i.
			ListView.SelectedListViewItemCollection items = listViewZNWeiterschaltung.SelectedItems;
			if (null != items)
			{
				int count = items.Count;
				for (int i = 0; i < count; i++)
				{
					ListViewItem item = items[0];
					item.Remove();
				}
			}
			
			// BeginUpdate/EndUpdate batch the removals into one redraw; ValueChanged is set even
			// if nothing was selected.
			this.listViewZNWeiterschaltung.EndUpdate();
			ValueChanged = true;
		}

		private void buttonGotoVonGleis_Click(object sender, System.EventArgs e)
		{
			if (null != listBoxVonGleis.SelectedItem)
			{
				string strItem = listBoxVonGleis.SelectedItem.ToString();
				// Same bracket parsing as SetValuesToObj; the ID selects the matching node in the
				// main form's tree.
				int iIndex = strItem.IndexOf("]");
				m_frmForm1.SelectTreeView(strItem.Substring(1, iIndex-1));
			}
		}

		private void buttonNachGleis_Click(object sender, System.EventArgs e)
		{
			if (null != listBoxNachGleis.SelectedItem)
			{
				string strItem = listBoxNachGleis.SelectedItem.ToString();
				int iIndex = strItem.IndexOf("]");
				m_frmForm1.SelectTreeView(strItem.Substring(1, iIndex-1));
			}
		}

		private void buttonGotoVonGleis_EnabledChanged(object sender, System.EventArgs e)
		{
			// Shows the GoLtrHS image when enabled and GoLtrHSDiabled when disabled, so the icon
			// follows the Enabled changes made by the list handlers.
			if (buttonGotoVonGleis.Enabled)
			{
				buttonGotoVonGleis.BackgroundImage = ESTWSpurplanEditor.Properties.Resources.GoLtrHS;
			}
			else
			{
				buttonGotoVonGleis.BackgroundImage = ESTWSpurplanEditor.Properties.Resources.GoLtrHSDiabled;
			}
		}

		private void buttonNachGleis_EnabledChanged(object sender, System.EventArgs e)
		{
			// Same image swap as for the from button.
			if (buttonNachGleis.Enabled)
			{
				buttonNachGleis.BackgroundImage = ESTWSpurplanEditor.Properties.Resources.GoLtrHS;
			}
			else
			{
				buttonNachGleis.BackgroundImage = ESTWSpurplanEditor.Properties.Resources.GoLtrHSDiabled;
			}
		}

		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The container is disposed only on an explicit Dispose; base cleanup runs in both
			// cases.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonApply = new System.Windows.Forms.Button();
			this.listViewZNWeiterschaltung = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.groupBoxVonGleis = new System.Windows.Forms.GroupBox();
			this.buttonGotoVonGleis = new System.Windows.Forms.Button();
			this.listBoxVonGleis = new System.Windows.Forms.ListBox();
			this.groupBoxNachGleis = new System.Windows.Forms.GroupBox();
			this.buttonNachGleis = new System.Windows.Forms.Button();
			this.listBoxNachGleis = new System.Windows.Forms.ListBox();
			this.buttonAdd = new System.Windows.Forms.Button();
			this.buttonDelete = new System.Windows.Forms.Button();
			this.groupBoxVonGleis.SuspendLayout();
			this.groupBoxNachGleis.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.BackColor = System.Drawing.SystemColors.Control;
			this.buttonCancel.Location = new System.Drawing.Point(610, 64);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(94, 23);
			this.buttonCancel.TabIndex = 13;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = false;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// buttonApply
			// 
			this.buttonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonApply.BackColor = System.Drawing.SystemColors.Control;
			this.buttonApply.Enabled = false;
			this.buttonApply.Location = new System.Drawing.Point(610, 24);
			this.buttonApply.Name = "buttonApply";
			this.buttonApply.Size = new System.Drawing.Size(94, 23);
			this.buttonApply.TabIndex = 12;
			this.buttonApply.Text = "Übernehmen";
			this.buttonApply.UseVisualStyleBackColor = false;
			this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
			// 
			// listViewZNWeiterschaltung
			// 
			this.listViewZNWeiterschaltung.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
			this.listViewZNWeiterschaltung.GridLines = true;
			this.listViewZNWeiterschaltung.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listViewZNWeiterschaltung.Location = new System.Drawing.Point(16, 14);
			this.listViewZNWeiterschaltung.Name = "listViewZNWeiterschaltung";
			this.listViewZNWeiterschaltung.Size = new System.Drawing.Size(246, 357);
			this.listViewZNWeiterschaltung.TabIndex = 14;
			this.listViewZNWeiterschaltung.UseCompatibleStateImageBehavior = false;
			this.listViewZNWeiterschaltung.View = System.Windows.Forms.View.Details;
			this.listViewZNWeiterschaltung.SelectedIndexChanged += new System.EventHandler(this.listViewZNWeiterschaltung_SelectedIndexChanged);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Von Gleis";
			this.columnHeader1.Width = 120;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Nach Gleis";
			this.columnHeader2.Width = 120;
			// 
			// groupBoxVonGleis
			// 
			this.groupBoxVonGleis.Controls.Add(this.buttonGotoVonGleis);
			this.groupBoxVonGleis.Controls.Add(this.listBoxVonGleis);
			this.groupBoxVonGleis.Location = new System.Drawing.Point(280, 14);
			this.groupBoxVonGleis.Name = "groupBoxVonGleis";
			this.groupBoxVonGleis.Size = new System.Drawing.Size(217, 130);
			this.groupBoxVonGleis.TabIndex = 15;
			this.groupBoxVonGleis.TabStop = false;
			this.groupBoxVonGleis.Text = "Auswahl VonGleis";
			// 
			// buttonGotoVonGleis
			// 
			this.buttonGotoVonGleis.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.buttonGotoVonGleis.BackColor = System.Drawing.SystemColors.Control;
			this.buttonGotoVonGleis.BackgroundImage = global::ESTWSpurplanEditor.Properties.Resources.GoLtrHS;
			this.buttonGotoVonGleis.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.buttonGotoVonGleis.Location = new System.Drawing.Point(167, 50);
			this.buttonGotoVonGleis.Name = "buttonGotoVonGleis";
			this.buttonGotoVonGleis.Size = new System.Drawing.Size(25, 20);
			this.buttonGotoVonGleis.TabIndex = 6;
			this.buttonGotoVonGleis.UseVisualStyleBackColor = false;
			this.buttonGotoVonGleis.Click += new System.EventHandler(this.buttonGotoVonGleis_Click);
			this.buttonGotoVonGleis.EnabledChanged += new System.EventHandler(this.buttonGotoVonGleis_EnabledChanged);
			// 
			// listBoxVonGleis
			// 
			this.listBoxVonGleis.FormattingEnabled = true;
			this.listBoxVonGleis.Location = new System.Drawing.Point(7, 20);
			this.listBoxVonGleis.Name = "listBoxVonGleis";
			this.listBoxVonGleis.Size = new System.Drawing.Size(142, 95);
			this.listBoxVonGleis.TabIndex = 0;
			this.listBoxVonGleis.SelectedIndexChanged += new System.EventHandler(this.listBoxVonGleis_SelectedIndexChanged);
			// 
			// groupBoxNachGleis
			// 
			this.groupBoxNachGleis.Controls.Add(this.buttonNachGleis);
			this.groupBoxNachGleis.Controls.Add(this.listBoxNachGleis);
			this.groupBoxNachGleis.Location = new System.Drawing.Point(280, 150);
			this.groupBoxNachGleis.Name = "groupBoxNachGleis";
			this.groupBoxNachGleis.Size = new System.Drawing.Size(217, 130);
			this.groupBoxNachGleis.TabIndex = 16;
			this.groupBoxNachGleis.TabStop = false;
			this.groupBoxNachGleis.Text = "Auswahl NachGleis";
			// 
			// buttonNachGleis
			// 
			this.buttonNachGleis.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.buttonNachGleis.BackColor = System.Drawing.SystemColors.Control;
			this.buttonNachGleis.BackgroundImage = global::ESTWSpurplanEditor.Properties.Resources.GoLtrHS;
			this.buttonNachGleis.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.buttonNachGleis.Location = new System.Drawing.Point(167, 53);
			this.buttonNachGleis.Name = "buttonNachGleis";
			this.buttonNachGleis.Size = new System.Drawing.Size(25, 20);
			this.buttonNachGleis.TabIndex = 7;
			this.buttonNachGleis.UseVisualStyleBackColor = false;
			this.buttonNachGleis.Click += new System.EventHandler(this.buttonNachGleis_Click);
			this.buttonNachGleis.EnabledChanged += new System.EventHandler(this.buttonNachGleis_EnabledChanged);
			// 
			// listBoxNachGleis
			// 
			this.listBoxNachGleis.FormattingEnabled = true;
			this.listBoxNachGleis.Location = new System.Drawing.Point(7, 19);
			this.listBoxNachGleis.Name = "listBoxNachGleis";
			this.listBoxNachGleis.Size = new System.Drawing.Size(142, 95);
			this.listBoxNachGleis.TabIndex = 1;
			this.listBoxNachGleis.SelectedIndexChanged += new System.EventHandler(this.listBoxNachGleis_SelectedIndexChanged);
			// 
			// buttonAdd
			// 
			this.buttonAdd.BackColor = System.Drawing.SystemColors.Control;
			this.buttonAdd.Enabled = false;
			this.buttonAdd.Location = new System.Drawing.Point(280, 286);
			this.buttonAdd.Name = "buttonAdd";
			this.buttonAdd.Size = new System.Drawing.Size(217, 38);
			this.buttonAdd.TabIndex = 17;
			this.buttonAdd.Text = "Auswahl VonGleis NachGleis übernehmen";
			this.buttonAdd.UseVisualStyleBackColor = false;
			this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
			// 
			// buttonDelete
			// 
			this.buttonDelete.BackColor = System.Drawing.SystemColors.Control;
			this.buttonDelete.Enabled = false;
			this.buttonDelete.Location = new System.Drawing.Point(280, 333);
			this.buttonDelete.Name = "buttonDelete";
			this.buttonDelete.Size = new System.Drawing.Size(217, 38);
			this.buttonDelete.TabIndex = 18;
			this.buttonDelete.Text = "Selektierte Zeilen links löschen";
			this.buttonDelete.UseVisualStyleBackColor = false;
			this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
			// 
			// ZugnummernWeiterschaltung
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Controls.Add(this.buttonDelete);
			this.Controls.Add(this.buttonAdd);
			this.Controls.Add(this.groupBoxNachGleis);
			this.Controls.Add(this.groupBoxVonGleis);
			this.Controls.Add(this.listViewZNWeiterschaltung);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonApply);
			this.Name = "ZugnummernWeiterschaltung";
			this.Size = new System.Drawing.Size(729, 385);
			this.groupBoxVonGleis.ResumeLayout(false);
			this.groupBoxNachGleis.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		#endregion Component Designer generated code
	}
}
