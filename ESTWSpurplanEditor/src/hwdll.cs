/*
 * Provides the WinForms editor panel for one hardware driver node of the model (an ESTWRootHWDLL):
 * it shows the node's name and its list of transfer channels, and it writes them back on Apply.
 * The host form calls Init once, then calls SetObjRef whenever the selection changes.
 * GetValuesFromObj copies the model into the controls and into the working list m_Channels. The
 * Add, Delete and Modify buttons change only that working copy. SetValuesToObj then writes it back
 * as a new array, and the Cancel button reloads the model. The ValueChanged flag tracks pending
 * edits and drives the Apply button, and CheckValueChanged asks the user about them before the
 * selection moves away.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;

namespace ESTWSpurplanEditor
{
	/// <summary>
	/// Eingabeformular flr einen Hardwaretreiber-Knoten
	/// </summary>
	public class Hwdll : UserControl
	{
		/// <summary>
		/// Model node being edited; null when nothing is selected or when the object passed in was
		/// not an ESTWRootHWDLL.
		/// </summary>
		private ESTWRootHWDLL m_objRef; // Zeiger auf zugehriges Model-Atom
		/// <summary>
		/// Working copy of the channels, index-parallel to listBoxChannel.Items, so the same index
		/// addresses the object and its list entry.
		/// </summary>
		private readonly ArrayList m_Channels; // Temprer Speicher fr Kanle
		private bool m_bValueChanged;   // Wurde ein Wert verndert?
		private Form1 m_frmForm1; // Zeiger auf die Hauptform
		/// <summary>
		/// Set while the main form refreshes its views from here, so CheckValueChanged does not ask
		/// about changes that are being saved at that moment.
		/// </summary>
		private bool m_bGuiUpdate; // true, wenn gerde eine Anzeigeaktualisierung luft
		private System.Windows.Forms.ErrorProvider errorProvider;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonApply;
		private System.Windows.Forms.GroupBox groupBoxName;
		private LinkLabel linkLabelName;
		private TextBox textBoxName;
		private Button buttonModifyChannel;
		private GroupBox groupBoxChannels;
		private Button buttonDeleteChannel;
		private Button buttonAddChannel;
		private ListBox listBoxChannel;
		private LinkLabel linkLabelChannel;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		public Hwdll()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// Created after InitializeComponent; GetValuesFromObj fills it from the model.
			m_Channels = new ArrayList();
		}
		/// <summary>
		/// Initialisierungsmethode. Muss unmittelbar nach dem Konstruktor durch
		/// das enthaltende Formular aufgerufen werden!
		/// </summary>
		/// <param name="frmForm1">Zeiger auf das Hauptformualar</param>
		public void Init(Form1 frmForm1)
		{
			// GetValuesFromObj and the Apply/Cancel handlers dereference this reference, so it
			// must be set before the first SetObjRef with a real object.
			m_frmForm1 = frmForm1;
		}
		/// <summary>
		/// Zeiger auf das Modellatom zuweisen und Inhalte in die GUI bertragen
		/// </summary>
		/// <param name="obj">Referenz auf das Modellatom (mu Typ ESTWRootHWDLL haben!)</param>
		public void SetObjRef(IUniqueID obj)
		{
			// Compared before the cast, so passing the same node again keeps any unsaved edits in
			// the controls instead of reloading them.
			bool bNew = (m_objRef != obj);

			if (obj != null)
			{
				// A non-matching type yields null here, and GetValuesFromObj then leaves the
				// controls untouched.
				m_objRef = obj as ESTWRootHWDLL;
				if (bNew)
				{
					GetValuesFromObj();
				};
			}
			else
			{
				m_objRef = null;
			};
		} // SetObjRef method

		/// <summary>
		/// Mehthode prft, ob es nicht bernommene nderungen gibt.
		/// noetig, bevor nach diesem Formular auf ein anderes Objekt geschaltet wird
		/// </summary>
		/// <returns>false, wenn der Anwender weitere Editierungen am aktuellen Objekt vornehmen will</returns>
		public bool CheckValueChanged()
		{
			// Returns true only when there are unsaved edits, no refresh is running, and the user
			// answers Yes; with no edits it returns false without asking.
			bool result = false;
			if ((ValueChanged) && !m_bGuiUpdate)
			{
				if (MessageBox.Show("Änderungen übernehmen?", "Werte wurden geändert", 
									MessageBoxButtons.YesNo, 
									MessageBoxIcon.Question) == DialogResult.Yes)
				{
					result = true;
				};
			};
			return result;
		} // CheckValueChanged method

		/// <summary>
		/// Accessor-Funktion fr den Datenvernderungsmerker
		/// </summary>
		public bool ValueChanged
		{
			get
			{
				return m_bValueChanged;
			}
			// Apply is enabled exactly while edits are pending, so every write of this property
			// also updates that button.
			set
			{
				m_bValueChanged = value;
				if (m_bValueChanged == true)
				{
					buttonApply.Enabled = true;
				}
				else
				{
					buttonApply.Enabled = false;
				};
			} // set accessor
		} // Value property

		/// <summary>
		/// Werte vom Node zur GUI bertragen
		/// </summary>
		private void GetValuesFromObj()
		{
			if (m_objRef != null)
			{
				// Assigning the text raises textBoxName_TextChanged, which sets ValueChanged to
				// true; the reset at the end of this method undoes that.
				textBoxName.Text = m_objRef.Name;
				if (textBoxName.Text.Length == 0)
				{
					errorProvider.SetError(textBoxName, "Eingabewert fehlt");
				}
				else
				{
					errorProvider.SetError(textBoxName, "");
				};
    			// Treiberkanle initialisieren
				listBoxChannel.Items.Clear();
				// Both lists are cleared and refilled together to keep their indices aligned; a
				// null Channels array leaves them empty.
				m_Channels.Clear();
				ESTWRootHWDLLChannel[] arr_objChannel = m_objRef.Channels;
				if (arr_objChannel != null)
				{
					foreach (ESTWRootHWDLLChannel objChannel in arr_objChannel)
					{
						m_Channels.Add(objChannel);
						listBoxChannel.Items.Add("[" + objChannel.Name + "]");
					};
				};
				// Kanle-Buttons anpassen
				m_frmForm1.labelEditObjectType.Text = "Hardware DLL zur Modellbahn";
				// Per-type channel limit: the first type tested allows 5 channels, the board type
				// tested fourth allows 1, six other types allow 4, and any remaining type allows
				// none. For example, with 4 channels under a 4-channel type, 4 < 4 is false and
				// Add is disabled.
				if (m_objRef.Type == HWDLLType.HWECoS)
  				{
					if (m_Channels.Count < 5)
  					{
						buttonAddChannel.Enabled = true;
  					}
 					else
  					{
						buttonAddChannel.Enabled = false;
  					};
  				}
				else if (m_objRef.Type == HWDLLType.HWZimoMX1)
  				{
					if (m_Channels.Count < 4)
  					{
						buttonAddChannel.Enabled = true;
  					}
					else
  					{
						buttonAddChannel.Enabled = false;
  					};
  				}
				else if (m_objRef.Type == HWDLLType.HWIntellibox)
  				{
					if (m_Channels.Count < 4)
  					{
						buttonAddChannel.Enabled = true;
  					}
					else
  					{
						buttonAddChannel.Enabled = false;
  					};
  				}
				else if (m_objRef.Type == HWDLLType.HWuPCBoard)
  				{
					if (m_Channels.Count < 1)
  					{
						buttonAddChannel.Enabled = true;
  					}
					else
  					{
						buttonAddChannel.Enabled = false;
  					};
  				}
				else if (m_objRef.Type == HWDLLType.HWZimoCAN)
  				{
					if (m_Channels.Count < 4)
  					{
						buttonAddChannel.Enabled = true;
  					}
					else
  					{
						buttonAddChannel.Enabled = false;
  					};
  				}
				else if (m_objRef.Type == HWDLLType.HWMaerklinCAN)
  				{
					if (m_Channels.Count < 4)
  					{
						buttonAddChannel.Enabled = true;
  					}
					else
  					{
						buttonAddChannel.Enabled = false;
  					};
  				}
				else if (m_objRef.Type == HWDLLType.HWLocoNet)
  				{
					if (m_Channels.Count < 4)
					{
						buttonAddChannel.Enabled = true;
					}
					else
  					{
						buttonAddChannel.Enabled = false;
  					};
  				}
				else if (m_objRef.Type == HWDLLType.HWRelaisblockCOM)
  				{
					if (m_Channels.Count < 4)
  					{
						buttonAddChannel.Enabled = true;
  					}
					else
  					{
						buttonAddChannel.Enabled = false;
  					};
  				}
				else  // Mrklin CS 2
  				{
					buttonAddChannel.Enabled = false;
  				};
				// No list entry is selected after a reload, so the buttons that act on the
				// selection start disabled.
				buttonDeleteChannel.Enabled = false;
				buttonModifyChannel.Enabled = false;
				// Clears the flag raised as a side effect of setting the name above, so a freshly
				// loaded node does not count as changed.
				ValueChanged = false;
			}; // if m_objRef prviously set
		} // GetValuesFromObj method

		/// <summary>
		/// Werte von der GUI dem Node zuweisen
		/// </summary>
		/// <param name="bGuiUpdate">true = Es mssen alle Formulare aktualisiert werden</param>
		public void SetValuesToObj(bool bGuiUpdate)
		{
			if (m_objRef != null)
			{
				// Marks the whole project as modified before any field is written.
				Form1.EstwChanged = true;
				m_objRef.Name = textBoxName.Text;
				if (m_objRef.ID == null)
				{
					// A node without an ID gets one from the model on its first save.
					m_objRef.ID = m_objRef.CreateHwdllid();
				};
				
				// Alle Channels aktualisieren
				if (listBoxChannel.Items.Count > 0)
				{
					// Stores a new array built from the working list; an empty list is stored as
					// null rather than as an empty array.
					m_objRef.Channels = (ESTWRootHWDLLChannel[])m_Channels.ToArray(typeof(ESTWRootHWDLLChannel));
				}
				else
				{
					m_objRef.Channels = null;
				};
				if (bGuiUpdate == true)
				{
					// The guard covers only the refresh call, so a selection change raised by the
					// main form during the refresh does not prompt the user again.
					m_bGuiUpdate = true;
					m_frmForm1.UpdateHwdlLs();
					m_bGuiUpdate = false;
				};
				
				if (m_objRef != null)
				{
					// The uniqueness check runs after the ID has been assigned and only marks the
					// name box; the values have already been saved.
					if (m_objRef.IsUniqueID() == false)
					{
						errorProvider.SetError(textBoxName, "ID ist nicht eindeutig");
					};
				};
			}; // if m_objRef set
			// Runs even when no node is set, so Apply is always disabled afterwards.
			ValueChanged = false;
		} // SetValuesToObj


		private void textBoxName_TextChanged(object sender, System.EventArgs e)
		{
			// Any keystroke counts as a change, even one that restores the old text.
			ValueChanged = true;
			if (textBoxName.Text.Length == 0)
			{
				errorProvider.SetError(textBoxName, "Eingabewert fehlt");
			}
			else
			{
				errorProvider.SetError(textBoxName, "");
			};
		} // textBoxName_TextChanged method

		private void linkLabelName_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			HelpDialog frm;
			// Opens help for this editor type on the topic key "Name", shown non-modally and owned
			// by this control.
			frm = new HelpDialog(typeof(Hwdll), "Name");
			frm.Show(this);
		} // linkLabelName_LinkClicked method

		private void buttonAddChannel_Click(object sender, System.EventArgs e)
		{
			ESTWRootHWDLLChannel objNewChannel;
			objNewChannel = new ESTWRootHWDLLChannel();
			// The default name joins the node ID, the type, "Kanal" and the count before adding,
			// so the third channel ends in "Kanal2".
			objNewChannel.Name = m_objRef.ID + m_objRef.Type + "Kanal" + m_Channels.Count;
			// Every new channel starts with IsTfzKommunikation set; the Modify dialog can change
			// it.
			objNewChannel.IsTfzKommunikation = true;
			// The first type tested and the one-channel board type get Ethernet. The four serial
			// types get COM1 to COM4 from the current count (0 gives COM1, 3 gives COM4). Other
			// types, or a fifth serial channel, keep the port the new object was created with.
			if (m_objRef.Type == HWDLLType.HWECoS)
			{
				objNewChannel.PCChannel = PCChannelType.Ethernet;
			}
			else if (m_objRef.Type == HWDLLType.HWZimoMX1)
			{
				if (m_Channels.Count == 0)
				{
					objNewChannel.PCChannel = PCChannelType.COM1;
				}
				else if (m_Channels.Count == 1)
				{
					objNewChannel.PCChannel = PCChannelType.COM2;
				}
				else if (m_Channels.Count == 2)
				{
					objNewChannel.PCChannel = PCChannelType.COM3;
				}
				else if (m_Channels.Count == 3)
				{
					objNewChannel.PCChannel = PCChannelType.COM4;
				};
			}
			else if (m_objRef.Type == HWDLLType.HWIntellibox)
			{
				if (m_Channels.Count == 0)
				{
					objNewChannel.PCChannel = PCChannelType.COM1;
				}
				else if (m_Channels.Count == 1)
				{
					objNewChannel.PCChannel = PCChannelType.COM2;
				}
				else if (m_Channels.Count == 2)
				{
					objNewChannel.PCChannel = PCChannelType.COM3;
				}
				else if (m_Channels.Count == 3)
				{
					objNewChannel.PCChannel = PCChannelType.COM4;
				};
			}
			else if (m_objRef.Type == HWDLLType.HWLocoNet)
			{
				if (m_Channels.Count == 0)
				{
					objNewChannel.PCChannel = PCChannelType.COM1;
				}
				else if (m_Channels.Count == 1)
				{
					objNewChannel.PCChannel = PCChannelType.COM2;
				}
				else if (m_Channels.Count == 2)
				{
					objNewChannel.PCChannel = PCChannelType.COM3;
				}
				else if (m_Channels.Count == 3)
				{
					objNewChannel.PCChannel = PCChannelType.COM4;
				};
			}
			else if (m_objRef.Type == HWDLLType.HWZimoCAN)
			{
				if (m_Channels.Count == 0)
				{
					objNewChannel.PCChannel = PCChannelType.COM1;
				}
				else if (m_Channels.Count == 1)
				{
					objNewChannel.PCChannel = PCChannelType.COM2;
				}
				else if (m_Channels.Count == 2)
				{
					objNewChannel.PCChannel = PCChannelType.COM3;
				}
				else if (m_Channels.Count == 3)
				{
					objNewChannel.PCChannel = PCChannelType.COM4;
				};
			}
			else if (m_objRef.Type == HWDLLType.HWuPCBoard)
			{
				objNewChannel.PCChannel = PCChannelType.Ethernet;
			};
			// The object and its list text are appended together so their indices stay aligned.
			m_Channels.Add(objNewChannel);
			listBoxChannel.Items.Add("[" + objNewChannel.Name + "]");
			ValueChanged = true;
			// Re-applies the same per-type limits as GetValuesFromObj, using the count after the
			// add.
			if (m_objRef.Type == HWDLLType.HWECoS)
			{
				if (m_Channels.Count < 5)
				{
					buttonAddChannel.Enabled = true;
				}
				else
				{
					buttonAddChannel.Enabled = false;
				};
			}
			else if (m_objRef.Type == HWDLLType.HWZimoMX1)
			{
				if (m_Channels.Count < 4)
				{
					buttonAddChannel.Enabled = true;
				}
				else
				{
					buttonAddChannel.Enabled = false;
				};
			}
			else if (m_objRef.Type == HWDLLType.HWIntellibox)
			{
				if (m_Channels.Count < 4)
				{
					buttonAddChannel.Enabled = true;
				}
				else
				{
					buttonAddChannel.Enabled = false;
				};
			}
			else if (m_objRef.Type == HWDLLType.HWuPCBoard)
			{
				if (m_Channels.Count < 1)
				{
					buttonAddChannel.Enabled = true;
				}
				else
				{
					buttonAddChannel.Enabled = false;
				};
			}
			else if (m_objRef.Type == HWDLLType.HWZimoCAN)
			{
				if (m_Channels.Count < 4)
				{
					buttonAddChannel.Enabled = true;
				}
				else
				{
					buttonAddChannel.Enabled = false;
				};
			}
			else if (m_objRef.Type == HWDLLType.HWMaerklinCAN)
			{
				if (m_Channels.Count < 4)
				{
					buttonAddChannel.Enabled = true;
				}
				else
				{
					buttonAddChannel.Enabled = false;
				};
			}
			else if (m_objRef.Type == HWDLLType.HWLocoNet)
			{
				if (m_Channels.Count < 4)
				{
					buttonAddChannel.Enabled = true;
				}
				else
				{
					buttonAddChannel.Enabled = false;
				};
			}
			else if (m_objRef.Type == HWDLLType.HWRelaisblockCOM)
			{
				if (m_Channels.Count < 4)
				{
					buttonAddChannel.Enabled = true;
				}
				else
				{
					buttonAddChannel.Enabled = false;
				};
			}
			else  // Mrklin CS 2
			{
				buttonAddChannel.Enabled = false;
			};
		} // buttonAddChannel_Click method

		private void buttonDeleteChannel_Click(object sender, System.EventArgs e)
		{
			// Without a selection the click does nothing.
			if (listBoxChannel.SelectedIndex >= 0)
			{
				// The working list is changed before the list box, while SelectedIndex still
				// refers to the entry being deleted.
				m_Channels.RemoveAt(listBoxChannel.SelectedIndex);
				listBoxChannel.Items.RemoveAt(listBoxChannel.SelectedIndex);
				ValueChanged = true;
			};
		} // buttonDeleteChannel_Click method

		private void buttonModifyChannel_Click(object sender, System.EventArgs e)
		{
			ESTWRootHWDLLChannel objChannel;
			HwdllChannelParameterDlg frm;

			if (listBoxChannel.SelectedIndex >= 0)
			{
				// Also guards against the list box and the working list having drifted apart in
				// length.
				if (listBoxChannel.SelectedIndex < m_Channels.Count)
				{
					objChannel = (ESTWRootHWDLLChannel)m_Channels[listBoxChannel.SelectedIndex];
					frm = new HwdllChannelParameterDlg();
					// The dialog is pre-filled from the working copy, not from the model node.
					frm.IsTfzKommunikation = objChannel.IsTfzKommunikation;
					frm.PCChannel = objChannel.PCChannel;
					DialogResult result = frm.ShowDialog(m_frmForm1);
					if (result == DialogResult.OK)
					{
						// The values go into a new channel, so the node's own one stays as it is
						// until Apply.
						objChannel = new ESTWRootHWDLLChannel { Name = objChannel.Name, IsTfzKommunikation = frm.IsTfzKommunikation, PCChannel = frm.PCChannel };
						// The name is kept, so the list box text stays correct without being
						// redrawn.
						m_Channels[listBoxChannel.SelectedIndex] = objChannel;
						ValueChanged = true;
					};
				};
			};
		} // buttonModifyChannel_Click method

		private void buttonApply_Click(object sender, System.EventArgs e)
		{
			// Together with the guarded refresh below, this does the same as SetValuesToObj(true).
			SetValuesToObj(false);
			m_bGuiUpdate = true;
			m_frmForm1.UpdateHwdlLs();
			m_bGuiUpdate = false;
		} // buttonApply_Click method

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			// Discards pending edits by reloading from the model; ValueChanged ends up false.
			GetValuesFromObj();
			m_bGuiUpdate = true;
			m_frmForm1.UpdateHwdlLs();
			m_bGuiUpdate = false;
		} // buttonCancel_Click method

		private void linkLabelChannel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			HelpDialog frm;
			// Opens help for this editor type on the topic key "Kanal".
			frm = new HelpDialog(typeof(Hwdll), "Kanal");
			frm.Show(this);
		} // linkLabelChannel_LinkClicked method

		private void listBoxChannel_SelectedValueChanged(object sender, System.EventArgs e)
		{
			// An empty list shows an error on the list box, and Add is enabled here; the per-type
			// check below can still disable it again.
			if (listBoxChannel.Items.Count == 0)
			{
				errorProvider.SetError(listBoxChannel, "Kanal fehlt");
				buttonAddChannel.Enabled = true;
			}
			else
			{
				errorProvider.SetError(listBoxChannel, "");
			};
			// Same per-type limits as in GetValuesFromObj; this assumes m_objRef is set whenever
			// the list raises this event.
			if (m_objRef.Type == HWDLLType.HWECoS)
			{
				if (m_Channels.Count < 5)
				{
					buttonAddChannel.Enabled = true;
				}
				else
				{
					buttonAddChannel.Enabled = false;
				};
			}
			else if (m_objRef.Type == HWDLLType.HWZimoMX1)
			{
				if (m_Channels.Count < 4)
				{
					buttonAddChannel.Enabled = true;
				}
				else
				{
					buttonAddChannel.Enabled = false;
				};
			}
			else if (m_objRef.Type == HWDLLType.HWIntellibox)
			{
				if (m_Channels.Count < 4)
				{
					buttonAddChannel.Enabled = true;
				}
				else
				{
					buttonAddChannel.Enabled = false;
				};
			}
			else if (m_objRef.Type == HWDLLType.HWuPCBoard)
			{
				if (m_Channels.Count < 1)
				{
					buttonAddChannel.Enabled = true;
				}
				else
				{
					buttonAddChannel.Enabled = false;
				};
			}
			else if (m_objRef.Type == HWDLLType.HWZimoCAN)
			{
				if (m_Channels.Count < 4)
				{
					buttonAddChannel.Enabled = true;
				}
				else
				{
					buttonAddChannel.Enabled = false;
				};
			}
			else if (m_objRef.Type == HWDLLType.HWMaerklinCAN)
			{
				if (m_Channels.Count < 4)
				{
					buttonAddChannel.Enabled = true;
				}
				else
				{
					buttonAddChannel.Enabled = false;
				};
			}
			else if (m_objRef.Type == HWDLLType.HWLocoNet)
			{
				if (m_Channels.Count < 4)
				{
					buttonAddChannel.Enabled = true;
				}
				else
				{
					buttonAddChannel.Enabled = false;
				};
			}
			else if (m_objRef.Type == HWDLLType.HWRelaisblockCOM)
			{
				if (m_Channels.Count < 4)
				{
					buttonAddChannel.Enabled = true;
				}
				else
				{
					buttonAddChannel.Enabled = false;
				};
			}
			else  // Mrklin CS 2
			{
				buttonAddChannel.Enabled = false;
			};
			// Delete and Modify act on the selected entry, so they are enabled only while one is
			// selected.
			if (listBoxChannel.SelectedIndex >= 0)
			{
				buttonDeleteChannel.Enabled = true;
				buttonModifyChannel.Enabled = true;
			}
			else
			{
				buttonDeleteChannel.Enabled = false;
				buttonModifyChannel.Enabled = false;
			};
		} // listBoxChannel_SelectedValueChanged method

		#region Designers-Code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose, not during
			// finalization.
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
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonApply = new System.Windows.Forms.Button();
			this.groupBoxName = new System.Windows.Forms.GroupBox();
			this.linkLabelName = new System.Windows.Forms.LinkLabel();
			this.textBoxName = new System.Windows.Forms.TextBox();
			this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.groupBoxChannels = new System.Windows.Forms.GroupBox();
			this.buttonModifyChannel = new System.Windows.Forms.Button();
			this.buttonAddChannel = new System.Windows.Forms.Button();
			this.buttonDeleteChannel = new System.Windows.Forms.Button();
			this.listBoxChannel = new System.Windows.Forms.ListBox();
			this.linkLabelChannel = new System.Windows.Forms.LinkLabel();
			this.groupBoxName.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.groupBoxChannels.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.buttonCancel.BackColor = System.Drawing.SystemColors.Control;
			this.buttonCancel.Location = new System.Drawing.Point(619, 61);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(94, 23);
			this.buttonCancel.TabIndex = 5;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = false;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// buttonApply
			// 
			this.buttonApply.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.buttonApply.BackColor = System.Drawing.SystemColors.Control;
			this.buttonApply.Enabled = false;
			this.buttonApply.Location = new System.Drawing.Point(619, 21);
			this.buttonApply.Name = "buttonApply";
			this.buttonApply.Size = new System.Drawing.Size(94, 23);
			this.buttonApply.TabIndex = 4;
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
			this.groupBoxName.Size = new System.Drawing.Size(305, 52);
			this.groupBoxName.TabIndex = 3;
			this.groupBoxName.TabStop = false;
			this.groupBoxName.Text = "Name";
			// 
			// linkLabelName
			// 
			this.linkLabelName.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left)));
			this.linkLabelName.AutoSize = true;
			this.linkLabelName.Location = new System.Drawing.Point(254, 23);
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
			this.textBoxName.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left)));
			this.errorProvider.SetError(this.textBoxName, "Eingabewert fehlt");
			this.textBoxName.Location = new System.Drawing.Point(6, 20);
			this.textBoxName.Name = "textBoxName";
			this.textBoxName.Size = new System.Drawing.Size(220, 20);
			this.textBoxName.TabIndex = 0;
			this.textBoxName.TextChanged += new System.EventHandler(this.textBoxName_TextChanged);
			// 
			// errorProvider
			// 
			this.errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
			this.errorProvider.ContainerControl = this;
			// 
			// groupBoxChannels
			// 
			this.groupBoxChannels.Controls.Add(this.linkLabelChannel);
			this.groupBoxChannels.Controls.Add(this.listBoxChannel);
			this.groupBoxChannels.Location = new System.Drawing.Point(3, 62);
			this.groupBoxChannels.Name = "groupBoxChannels";
			this.groupBoxChannels.Size = new System.Drawing.Size(305, 320);
			this.groupBoxChannels.TabIndex = 7;
			this.groupBoxChannels.TabStop = false;
			this.groupBoxChannels.Text = "Übertragungskanäle";
			// 
			// buttonModifyChannel
			// 
			this.buttonModifyChannel.BackColor = System.Drawing.SystemColors.Control;
			this.buttonModifyChannel.Enabled = false;
			this.buttonModifyChannel.Location = new System.Drawing.Point(333, 340);
			this.buttonModifyChannel.Name = "buttonModifyChannel";
			this.buttonModifyChannel.Size = new System.Drawing.Size(171, 23);
			this.buttonModifyChannel.TabIndex = 8;
			this.buttonModifyChannel.Text = "Übertragungskanal ändern ...";
			this.buttonModifyChannel.UseVisualStyleBackColor = false;
			this.buttonModifyChannel.Click += new System.EventHandler(this.buttonModifyChannel_Click);
			// 
			// buttonAddChannel
			// 
			this.buttonAddChannel.BackColor = System.Drawing.SystemColors.Control;
			this.buttonAddChannel.Location = new System.Drawing.Point(333, 95);
			this.buttonAddChannel.Name = "buttonAddChannel";
			this.buttonAddChannel.Size = new System.Drawing.Size(171, 23);
			this.buttonAddChannel.TabIndex = 9;
			this.buttonAddChannel.Text = "Übertragungskanal hinzufügen";
			this.buttonAddChannel.UseVisualStyleBackColor = false;
			this.buttonAddChannel.Click += new System.EventHandler(this.buttonAddChannel_Click);
			// 
			// buttonDeleteChannel
			// 
			this.buttonDeleteChannel.BackColor = System.Drawing.SystemColors.Control;
			this.buttonDeleteChannel.Enabled = false;
			this.buttonDeleteChannel.Location = new System.Drawing.Point(333, 133);
			this.buttonDeleteChannel.Name = "buttonDeleteChannel";
			this.buttonDeleteChannel.Size = new System.Drawing.Size(171, 23);
			this.buttonDeleteChannel.TabIndex = 10;
			this.buttonDeleteChannel.Text = "Übertragungskanal löschen";
			this.buttonDeleteChannel.UseVisualStyleBackColor = false;
			this.buttonDeleteChannel.Click += new System.EventHandler(this.buttonDeleteChannel_Click);
			// 
			// listBoxChannel
			// 
			this.errorProvider.SetError(this.listBoxChannel, "Auswahl fehlt");
			this.listBoxChannel.FormattingEnabled = true;
			this.listBoxChannel.HorizontalScrollbar = true;
			this.listBoxChannel.Location = new System.Drawing.Point(6, 19);
			this.listBoxChannel.Name = "listBoxChannel";
			this.listBoxChannel.Size = new System.Drawing.Size(220, 290);
			this.listBoxChannel.TabIndex = 1;
			this.listBoxChannel.SelectedValueChanged += new System.EventHandler(this.listBoxChannel_SelectedValueChanged);
			// 
			// linkLabelChannel
			// 
			this.linkLabelChannel.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left)));
			this.linkLabelChannel.AutoSize = true;
			this.linkLabelChannel.Location = new System.Drawing.Point(254, 159);
			this.linkLabelChannel.Name = "linkLabelChannel";
			this.linkLabelChannel.Size = new System.Drawing.Size(34, 13);
			this.linkLabelChannel.TabIndex = 2;
			this.linkLabelChannel.TabStop = true;
			this.linkLabelChannel.Text = "Kanal";
			this.linkLabelChannel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelChannel_LinkClicked);
			// 
			// Hwdll
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Controls.Add(this.buttonDeleteChannel);
			this.Controls.Add(this.buttonAddChannel);
			this.Controls.Add(this.buttonModifyChannel);
			this.Controls.Add(this.groupBoxChannels);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonApply);
			this.Controls.Add(this.groupBoxName);
			this.Name = "Hwdll";
			this.Size = new System.Drawing.Size(729, 385);
			this.groupBoxName.ResumeLayout(false);
			this.groupBoxName.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.groupBoxChannels.ResumeLayout(false);
			this.groupBoxChannels.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
	} // Hwdll class
} // ESTWSpurplanEditor namespace
